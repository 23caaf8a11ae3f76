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
		Warning
	}

	/// <summary>
	/// Enum for Auto Correction as described in Program Specification
	/// </summary>
	public enum AutoCorrection
	{
		Possible = 1,	
		NotPossible,	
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
		NodeSpecific = int.MaxValue	
	}
}
