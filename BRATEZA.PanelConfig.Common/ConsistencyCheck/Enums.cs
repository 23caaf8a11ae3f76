namespace BRATEZA.PanelConfig.Common.ConsistencyCheck
{
	/// <summary>
	/// Enum for Result as described in Program Specification
	/// </summary>
	public enum Result
	{
		/// <summary>
		/// NoError is zero, so an unset result reads as no error.
		/// </summary>
		NoError = 0,	
		Error,			
		Warning,
		// Other names the dependency classes use: one of the three above, or plain information.
		Info,
		Information = Info,
		ERROR = Error,
		INVALID_NODE = Error,
		INVALID_CONFIG = Error,
		Inconsistent = Error,
		Unresolvable = Error,
		Failure = Error,
		ERROR_RULE_NO_ACTION = Error,
		AnInconsistencyHasBeenDetected = Error,
		WARNING = Warning,
		WARN = Warning
	}

	/// <summary>
	/// Enum for Auto Correction as described in Program Specification
	/// </summary>
	public enum AutoCorrection
	{
		Possible = 1,	
		NotPossible,	
		// Other names: the results dialog offers a correction only for AutoCorrect (Possible).
		AutoCorrect = Possible,
		PROVIDES_AUTO_CORRECTION = Possible,
		DELETE_NODE = Possible,
		DELETE = Possible,
		DELETE_AUTOMATICALLY = Possible,
		WithReference = Possible,
		Addressed = Possible,
		NoAutoCorrection = NotPossible,
		// Reported without a node, and AutoCorrectError acts only on a connected node.
		WithoutReference = NotPossible,
		AutoCorrectionNotPossible = NotPossible,
		None = NotPossible,
		USER_INTERVENTION_REQUIRED_OK = NotPossible,
		ADD_NODES_REQUIRED = NotPossible,
		Server_NotInitialised = NotPossible,
		NoClusterLocElemCouldBeFound = NotPossible,
	}

	/// <summary>
	/// Enum for Auto Correction Type as described in Program Specification
	/// </summary>
	public enum AutoCorrectionType
	{
		None = 0,			
		Delete,				
		/// <summary>
		/// NodeSpecific is int.MaxValue, well above the consecutive values 0 and 1, so new types
		/// can sit between them.
		/// </summary>
		NodeSpecific = int.MaxValue,
		// Other names: Delete removes the node, NodeSpecific calls the dependency's AutoCorrectError.
		AutoCorrectionByDeletion = Delete,
		ERROR = Delete,
		REVERSING = Delete,
		CheckQForAdditionsWithAutoCorrection = Delete,
		NoAutoCorrectionByDeletion = NodeSpecific,
		AutoCorrectionVisibleToUser = NodeSpecific,
		AutoCorrectionInvisibleToUser = NodeSpecific,
		Unknown = NodeSpecific,
		NoAutoCorrection = None,
		Common = None,
		INTERNAL_CONSISTENCY_CHECK = None,
		ADDTIONAL_NODES_REQUIRED = None,
		NotFixable = None,
		NotValid = None,
		NotApplicable = None
	}
}
