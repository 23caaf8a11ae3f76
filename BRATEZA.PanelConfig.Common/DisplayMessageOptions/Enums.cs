using System;

namespace BRATEZA.PanelConfig.Common.DisplayMessageOptions
{
	/// <summary>
	/// Enum for OperationPerformed as described in Program Specification
	/// </summary>
	public enum OperationPerformed
	{				
		/// <summary>
		/// Members after None take implicit consecutive values, so inserting or reordering a member
		/// renumbers every later one.
		/// </summary>
		None = 0,				
		Addition,		
		Deletion,			
		Move,			
		Copy,			
		DragDropFromListView,	
		DependencyExecution,	
		PropertiesUpdated,		
		PanelView,				
		FileReadingWriting,		
		General,			
		Exception,		
	}

	/// <summary>
	/// Enum for OperationErrorType as described in Program Specification
	/// </summary>
	public enum OperationErrorType
	{
		/// <summary>
		/// Values are implicit and consecutive from zero; add new error types only at the end to
		/// keep existing numbers stable.
		/// </summary>
		None = 0,				
		NotPossible,			
		ParentsNotFound,		
		MaxLimitReached,		
		ValueNotUnique,			
		LowerBoundBreach,		
		UpperBoundBreach,		
		Problem,				
		LoadProblem,			
		FileNotFound,			
		FileReadOnly,			
		FileNotSaved,			
		ConfigReadOnlyError,	
		ValueNotPresent,		
		ValueSameAsCurrentNodesProperty
	}

	/// <summary>
	/// Enum for Modifiers as described in Program Specification
	/// </summary>
	public enum Modifier
	{
		/// <summary>
		/// Numbering is implicit from zero, so a new modifier belongs after
		/// ConsistencyCheck_Question to keep earlier values unchanged.
		/// </summary>
		None = 0,							
		AdditionDependency,					
		DeletionDependency,					
		CheckDependency,					
		UpdateDependency,					
		Question,							
		Question_Exit,						
		Init_Failure,						
		Dialog,								
		DialogRESXFiles,					
		DialogLoading,						
		DialogShowing,						
		DefaultXMLFile,						
		DefaultXMLFile_Question,			
		ConfigurationFile,					
		ConfigurationFile_Question,			
		DefaultXMLFile_Saving,				
		ConfigurationFile_Saving,			
		Information,						
		ConsistencyCheck_Question			
	}

	/// <summary>
	/// Enum for SpecialMessages as described in Program Specification
	/// </summary>
	public enum SpecialMessages
	{
		/// <summary>
		/// Values are explicit, so reordering members does not change their numbers.
		/// </summary>
		PleaseWait = 0,					
		SavingConfigurationFiles = 1,	
		MoveOperation = 2,				
		CopyOperation = 3,				
	}

	/// <summary>
	/// Enum for Display Message Control as described in Program Specification
	/// </summary>
	public enum DisplayMessageControl
	{
		/// <summary>
		/// Numbering starts at 1, so a default (zero) value of this type matches no member.
		/// </summary>
		FormMessage = 1,			
		GetMessageFromEnvironmentClass = 2,	
		SaveMessageToEnvironmentClass = 3,	
	}
}
