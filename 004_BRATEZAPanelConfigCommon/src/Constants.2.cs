using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	#region Defined Delegates
	public enum Delegates
	{
		/// <summary>
		/// Delegate identifiers start at 100 and the others are offsets from it, so changing this
		/// base moves all three together.
		/// </summary>
		OnExitDelegate = 100,
		ViewHistoryDelegate = OnExitDelegate + 1,
		SelectionDelegate = OnExitDelegate + 2,
	}
	#endregion

	#region Data Length and Position
	public enum DataPositions
	{
		LastSavedDate,
		LastConnectedDate,
		DefaultXMLFileName,
	}
	#endregion
	
	#region General Enums

	public enum PanelConfigurationModeOfOperation		
	{				
		/// <summary>
		/// Starting at 1 leaves zero unnamed; the remaining modes follow as 2, 3 and 4.
		/// </summary>
		Normal = 1,	
		NormalButUseTemplateForCreation,				
		Template,							
		ReportAdapter
	}			
	
	public enum TypeOfOperationPerformed
	{
		Addition =1,
		Deletion =2,
		DoubleClick =3,
		DragAndDrop =4
	}

	public enum BuildInformation
	{
		Text,
		Date
	}

	public enum SensorCountryType
	{
		/// <summary>
		/// NotDefined is -1 and None is 1, so zero is not a named sensor type.
		/// </summary>
		NotDefined = -1,
		None = 1,
		ENSensor = 2,
		ULSensor = 3,
		ENandULSensor = 4
	}
	#endregion

	#region Security Related
	public enum SecurityValues
	{
		/// <summary>
		/// Administrator is the sum of four bit values, 15, so it equals all four flags combined.
		/// </summary>
		Administrator		= 1 + 2 + 4 + 8
	}

	#endregion


	public enum OperationState
	{
		Developer = 0,
		Developer1 = 1,
		Developer2 = 2,
		Developer3 = 3,
		Normal = 4
	}

	public enum GeneralEnums
	{
		LengthOfPP = 2,
		LengthOfRR = 3,
		LengthOfSimpleRR = 2,
		LengthOfQuote = 2,
		PositionAfterPP = 2,
		PositionAfterRR = 3,
		PositionAfterQuote = 1,
		/// <summary>
		/// This is int.MinValue; Error shares the same value, so the two cannot be told apart by
		/// value.
		/// </summary>
		NoRestriction = -2147483648,
		Error = NoRestriction,
		NotFound = -1
	}

	public enum InitialSize
	{ 
		InitialSizeOne = 1, 
		InitialSizeFive = 5 
	}

	public enum DateTimeFormatsToBeUsed
	{
		General,
		ForConfiguration
	}

	public enum GUIRelated
	{
		MaxDetailsInContextMenu = 5, /// If a drop down is needed to type the facility name, it must be visible. It can accomodate MaxDetail entries.
		ActionPosition = 0,						// Position of action in Action List
		ActionOnStart = 1,						// Action that causes start
		ToShowProgressBarFor = 5				// To Show Progressbar when number of nodes in a file is greater than this 
	}

	public enum CMessageBoxModeOfCreation
	{
		Ok = 1,
		OkCancel,
		AbortRetryIgnore,
		YesNo,
		YesNoCancel
	}

	public enum CMessageBoxIconToUse
	{
		NoneSpecified,
		Information,
		Error,
		Saved
	}

	#region Predefined property modifiers
	public enum PropertyModifiers: byte
	{
		CurrentNode = 1,
		ParentReferenceSet,
		AnotherNodeReferenceSet,		
		/// <summary>
		/// Property types start at 10, leaving room after the reference-set modifiers 1 to 3; later
		/// members run 11 to 16.
		/// </summary>
		PropertyType_Dollar = 10,				
		PropertyType_Percentage,
		PropertyType_Direct_rr,
		PropertyType_Direct_rr_or_Percentage,
		PropertyType_Quote,
		PropertyType_NN,
		PropertyType_NTM,
		/// <summary>
		/// Stored in a byte, so the range for undefined types is 200 to 255.
		/// </summary>
		PropertyType_UnDefined = 200 //any value greater than 200 or equal to 200
	}

	#endregion
	public enum ReadWriteOptions: short
	{
		All =0,
		ReadOnly=1,
		Modify=2		
	}

	public enum ErrorType
	{
		[Description("Severe")]
		Severe= 1,
		[Description("Moderate")]
		Moderate=2
	}

	public enum AdditionType
	{
		NotDefined = 0,
		DirectlyViaCode =1,
		InsertDialog =2,
		DragAndDrop =3,
		ContextMenu =4
	}

	public enum AdditionOptions
	{
		/// <summary>
		/// Values repeat across the DragAndDrop, InsertDialog and ContextMenu groups, so a value
		/// alone does not tell which group it came from; compare only within one group.
		/// </summary>
		DargAndDrop_InsertBeforeCurrentNode =1,
		DargAndDrop_InsertAfterCurrentNode =2,
		/// <summary>
		/// Starts at 11 so top and bottom insertion never equal the before/after values 1 and 2;
		/// the next member is 12.
		/// </summary>
		DargAndDrop_InsertAtTopOfTree =11, //This is added because only a faulty setting of DargAndDrop_InsertAfterCurrentNode will cause a wrong flow
		DargAndDrop_InsertAtBottomOfTree,
		InsertDialog_InsertAtTopOfTree =1,
		InsertDialog_InsertAtBottomOfTree,
		InsertDialog_InsertBeforeCurrentPosition,
		InsertDialog_InsertAfterCurrentPosition,
		ContextMenu_InsertAtTopOfTree=1,
		ContextMenu_InsertAtBottomOfTree
	}

	#region Other

	public enum CompareConditions:byte
	{
		Equal=1,
		NotEqual
	}
	#endregion
}
