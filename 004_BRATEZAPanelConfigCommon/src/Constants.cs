using System;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Summary description for DialogBindingValues.
	/// </summary>
	public class DialogBindingValues
	{
		/// <summary>
		/// Binding values for dialog input, marking digit-only or letter-only fields.
		/// </summary>
		public static string NumeralsOnly
		{
			get
			{
				return "INT";
			}
		}
		public static string AlphabetsOnly
		{
			get
			{
				return "ALPHA";
			}
		}
	}
	/// <summary>
	/// Summary description for CMessageBoxIconFileNames.
	/// </summary>
	public class CMessageBoxIconFileNames
	{
		/// <summary>
		/// Bitmap file names for message box icons, resolved by the caller.
		/// </summary>
		public static string Information
		{
			get
			{
				return "info.bmp";
			}
		}
		public static string Error
		{
			get
			{
				return "error.bmp";
			}
		}
		public static string Saved
		{
			get
			{
				return "saved.bmp";
			}
		}
	}

	internal class DateTimeDefaultValues
	{
		/// <summary>
		/// String form of DateTime.MinValue, used as the default date and time.
		/// </summary>
		public static string DateTimeDefaultValueFromMain
		{
			get
			{
				return "0001-01-01 00:00:00";
			}
		}
	}
	/// <summary>
	/// Summary description for General.
	/// </summary>
	public class General
	{
		/// <summary>
		/// Both properties return the same text, so results compared against either one match.
		/// </summary>
		public static string DefaultPropertyNotFound
		{
			get
			{
				return "NOT_FOUND";
			}
		}
		public static string PropertyNotFound
		{
			get
			{
				return "NOT_FOUND";
			}
		}
		/// <summary>
		/// Suffixes that show whether a view is read-only or editable.
		/// </summary>
		public static string ReadOnlyMode
		{
			get
			{
				return "(Read only mode)";
			}
		}
		public static string ModifyMode
		{
			get
			{
				return "(Modify mode)";
			}
		}
	}
	public class CEnvironmentClassKeys
	{
		/// <summary>
		/// Keys for objects stored in the environment. Each value must stay unique, or two stored
		/// objects would overwrite each other.
		/// </summary>
		public static string ColorSettings
		{
			get
			{
				return "ColorSettings";
			}
		}
		public static string AskForCMSFileName
		{
			get
			{
				return "AskForCMSFileName";
			}
		}
		public static string CMSOptionsParserObject
		{
			get
			{
				return "CMSOptionsParserObject";
			}
		}
		public static string ConfigHeaderObject
		{
			get
			{
				return "ConfigHeaderObject";
			}
		}
		public static string CopiedMovedTreeNodes
		{
			get
			{
				return "CopiedMovedTreeNodes";
			}
		}
		public static string CopiedMovedCTreeNodes
		{
			get
			{
				return "CopiedMovedCTreeNodes";
			}
		}
		/// <summary>
		/// The CTreeNode and TreeNode keys differ only in their text. Keep them distinct.
		/// </summary>
		public static string NewSelectedCTreeNode
		{
			get
			{
				return "NEW_SELECTED_CTREENODE";
			}
		}
		public static string NewSelectedTreeNode
		{
			get
			{
				return "NEW_SELECTED_TREENODE";
			}
		}
		public static string MessagesObject
		{
			get
			{
				return "MESSAGES_OBJECT";
			}
		}
		public static string InitState
		{
			get
			{
				return "INIT_STATE";
			}
		}
		public static string NodeControl
		{
			get
			{
				return "NODE_CONTROL";
			}
		}
		public static string TreeViewKey
		{
			get
			{
				return "TREE_VIEW";
			}
		}
		public static string PanelViewKey
		{
			get
			{
				return "PANEL_VIEW";
			}
		}
		public static string GUIManagerKey
		{
			get
			{
				return "GUI_MANAGER";
			}
		}
		public static string DependencyManagerKey
		{
			get
			{
				return "DEPENDENCY_MANAGER";
			}
		}
		public static string SelectNewAddedNode
		{
			get
			{
				return "SELECT_NEW_ADDED_NODE";
			}
		}
		public static string OperationsManagerKey
		{
			get
			{
				return "OPERATIONS_MANAGER";
			}
		}
		public static string XMLReadWrite
		{
			get
			{
				return "XML_READ_WRITE";
			}
		}
		public static string AdditionObject
		{
			get
			{
				return "ADDITION_OBJECT";
			}
		}
		public static string DeletionObject
		{
			get
			{
				return "DELETION_OBJECT";
			}
		}
		public static string NoNeedToShowConfirmation
		{
			get
			{
				return "NoNeedToShowConfirmation";
			}
		}
		public static string CommunicationObject
		{
			get
			{
				return "COMMUNICATION_OBJECT";
			}
		}
		public static string ReplacedWithCTreeNode
		{
			get
			{
				return "REPLACED_WITH_CTREENODE";
			}
		}		
		/// <summary>
		/// Key under which the element-type list is stored.
		/// </summary>
		public static string SiTypes
		{
			get
			{
				return "SI_TYPES";
			}
		}
		public static string NewOutputs
		{
			get
			{
				return "NEW_OUTPUTS";
			}
		}
		public static string SensorTypesClass
		{
			get
			{
				return "SensorTypesClass";
			}
		}
	}
	public class CKeys
	{
		/// <summary>
		/// Keys used for dependency and validation data passed between components. Their values
		/// must stay unique within this class.
		/// </summary>
		public static string General
		{
			get
			{
				return "GENERAL";
			}
		}
		public static string SecurityDependency
		{
			get
			{
				return "SECURITY";
			}
		}
		public static string ConsistencyCheck
		{
			get
			{
				return "CONSISTENCY_CHECK";
			}
		}
		public static string MainMenu
		{
			get
			{
				return "MAIN_MENU";
			}
		}
		public static string ToolBar
		{
			get
			{
				return "TOOL_BAR";
			}
		}
		public static string DefaultDependency
		{
			get
			{
				return "DEFAULT_DEPENDENCY";
			}
		}
		public static string ParentCTreeNodeObject
		{
			get
			{
				return "PARENT_CTREENODE_OBJECT";
			}
		}
		public static string ParentTreeNodeObject
		{
			get
			{
				return "PARENT_TREENODE_OBJECT";
			}
		}
		public static string PositionToInsert
		{
			get
			{
				return "POSITION_TO_INSERT";
			}
		}
		/// <summary>
		/// Keep this value's case as it is, since it is matched as text.
		/// </summary>
		public static string SpecialProcessingInCaseOfppAlsoRefer
		{
			get
			{
				return "SPECIAL_PROCESSING_IN_CASE_OF_ppAlsoRefer";
			}
		}
		public static string NewNodeNameToUse
		{
			get
			{
				return "NEW_NODE_NAME_TO_USE";
			}
		}
		public static string NodeUnderConsideration
		{
			get
			{
				return "NODE_UNDER_CONSIDERATION";
			}
		}
		public static string NodeNameUnderConsideration
		{
			get
			{
				return "NODE_NAME_UNDER_CONSIDERATION";
			}
		}
		public static string GeneratedErrorMessage
		{
			get
			{
				return "GENERATED_ERROR_MESSAGE";
			}
		}
		public static string PropertyNumberThatProducedAnError
		{
			get
			{
				return "PROPERTY_NUMBER_THAT_PRODUCED_AN_ERROR";
			}
		}
		public static string LowerBound
		{
			get
			{
				return "LOWER_BOUND";
			}
		}
		public static string UpperBound
		{
			get
			{
				return "UPPER_BOUND";
			}
		}
		public static string ControlPropertyMapping
		{
			get
			{
				return "CONTROL_PROPERTY_MAPPING";
			}
		}
		public static string PropertyValue
		{
			get
			{
				return "PROPERTY_VALUE";
			}
		}
		public static string ControlList
		{
			get
			{
				return "CONTROL_LIST";
			}
		}
		public static string PropertyNames
		{
			get
			{
				return "PROPERTY_NAMES";
			}
		}
		public static string Exception
		{
			get
			{
				return "EXCEPTION";
			}
		}
		public static string ConnectedNode
		{
			get
			{
				return "CONNECTED_NODE";
			}
		}
		
	}
	public class CLanguageId
	{
		/// <summary>
		/// Language ids. ReadSiTypes compares them with the language in use and also uses them as
		/// subfolder names, so a value must match the folder name exactly.
		/// </summary>
		public static string EN
		{
			get
			{
				return "EN";
			}
		}
		public static string FR
		{
			get
			{
				return "FR";
			}
		}
		public static string ES
		{
			get
			{
				return "ES";
			}
		}
		public static string IT
		{
			get
			{
				return "IT";
			}
		}
		public static string SV
		{
			get
			{
				return "RU";
			}
		}
		public static string RU
		{
			get
			{
				return "RU";
			}
		}
		public static string EL
		{
			get
			{
				return "EL";
			}
		}
		public static string PL
		{
			get
			{
				return "PL";
			}
		}
		public static string PT
		{
			get
			{
				return "PT";
			}
		}
		public static string NL
		{
			get
			{
				return "NL";
			}
		}
		public static string TR
		{
			get
			{
				return "TR";
			}
		}
		public static string CS
		{
			get
			{
				return "CS";
			}
		}
		public static string HU
		{
			get
			{
				return "HU";
			}
		}
		public static string DA
		{
			get
			{
				return "DA";
			}
		}
		public static string DE
		{
			get
			{
				return "DE";
			}
		}
	}
	public class InterfaceModifiers
	{
		/// <summary>
		/// Keys for settings the host passes to the tool at start.
		/// </summary>
		public static string IsInCMSMode
		{
			get
			{
				return "IsInCMSMode";
			}
		}
		public static string CMSAddr
		{
			get
			{
				return "CMSAddr";
			}
		}
		public static string CMSDataDirectory
		{
			get
			{
				return "CMSDataDirectory";
			}
		}
		public static string CMSOptionsFile
		{
			get
			{
				return "CMSOptionsFile";
			}
		}
		public static string AboutBox
		{
			get
			{
				return "ABOUT_BOX";
			}
		}
		public static string ReadWriteModeOfOperation
		{
			get
			{
				return "READ_WRITE_MODE_OF_OPERATION";
			}
		}
		public static string Init
		{
			get
			{
				return "INIT";
			}
		}
		public static string Delegate
		{
			get
			{
				return "DELEGATE";
			}
		}
		public static string InitOver
		{
			get
			{
				return "INIT_OVER";
			}
		}
		public static string DatabaseObject
		{
			get
			{
				return "DATABASE_OBJECT";
			}
		}
		public static string Resources
		{
			get
			{
				return "RESOURCES";
			}
		}
		public static string AccountInformation
		{
			get
			{
				return "ACCOUNT_INFORMATION";
			}
		}
		public static string InputFileName
		{
			get
			{
				return "INPUT_FILE_NAME";
			}
		}
		public static string DefaultXMLFileName
		{
			get
			{
				return "DEFAULT_XML_FILE_NAME";
			}
		}
		public static string ModeOfOperation
		{
			get
			{
				return "MODE_OF_OPERATION";
			}
		}
		public static string CallbackBrateZaMain
		{
			get
			{
				return "CallbackBrateZaMain";
			}
		}
		/// <summary>
		/// Single-letter codes that tell a panel from a template. Stored data may depend on these
		/// exact letters.
		/// </summary>
		public static string Panel
		{
			get
			{
				return "U";
			}
		}
		public static string Template
		{
			get
			{
				return "T";
			}
		}
		public static string LanguageId
		{
			get
			{
				return "LANGUAGE_ID";
			}
		}
		public static string SaveAsDelegate
		{
			get
			{
				return "SaveAsDelegate";
			}
		}
	}
	public class DefaultPropertyCompareConditions
	{
		/// <summary>
		/// Comparison operator keywords used in property conditions.
		/// </summary>
		public static string GT
		{
			get
			{
				return "GT";
			}
		}
		public static string LT
		{
			get
			{
				return "LT";
			}
		}
		public static string GE
		{
			get
			{
				return "GE";
			}
		}
		public static string LE
		{
			get
			{
				return "LE";
			}
		}
		public static string EQ
		{
			get
			{
				return "EQ";
			}
		}
	}
	public class DefaultProperties
	{
		/// <summary>
		/// Property names read from the configuration data. The match is on exact text, so renaming
		/// a value breaks existing files.
		/// </summary>
		public static string HideFromValidation
		{
			get
			{
				return "HideFromValidation";
			}
		}
		public static string HideChildrenFromValidation
		{
			get
			{
				return "HideChildrenFromValidation";
			}
		}
		public static string VisibleControl
		{
			get
			{
				return "VisibleControl";
			}
		}
		public static string UserAdd
		{
			get
			{
				return "UserAdd";
			}
		}
		/// <summary>
		/// Same text as DefaultPropertyCompareConditions.EQ.
		/// </summary>
		public static string EqualKeyword
		{
			get
			{
				return "EQ";
			}
		}
		public static string NotEqualKeyword
		{
			get
			{
				return "NEQ";
			}
		}
		public static string ppIcoName
		{
			get
			{
				return "IcoName";
			}
		}
		public static string ppType
		{
			get
			{
				return "Type";
			}
		}
		public static string ppDeletable
		{
			get
			{
				return "Deletable";
			}
		}
		public static string ppAlsoUseList
		{
			get
			{
				return "AlsoUseList";
			}
		}
		public static string ParentKeyWord
		{
			get
			{
				return "PARENT";
			}
		}
		public static string ppMax
		{
			get
			{
				return "Max";
			}
		}
		public static string ppDefault
		{
			get
			{
				return "Default";
			}
		}
		public static string ppDefaultControl
		{
			get
			{
				return "DefaultControl";
			}
		}
		public static string ppSubNodesPossible
		{
			get
			{
				return "SubNodesPossible";
			}
		}
		public static string ppMaintainPosition
		{
			get
			{
				return "MaintainPosition";
			}
		}
		public static string ppNoOfTimes
		{
			get
			{
				return "NoOfTimes";
			}
		}
		public static string ppCheckDateUpdate
		{
			get
			{
				return "CheckDateUpdate";
			}
		}
		public static string ppCompute
		{
			get
			{
				return "Compute";
			}
		}
		public static string ppDisplayName
		{
			get
			{
				return "DisplayName";
			}
		}
		public static string ppSaveName
		{
			get
			{
				return "SaveName";
			}
		}
		public static string ppOnAddition
		{
			get
			{
				return "OnAddition";
			}
		}
		public static string ppOnDeletion
		{
			get
			{
				return "OnDeletion";
			}
		}
		public static string ppOnUpdation
		{
			get
			{
				return "OnUpdation";
			}
		}
		public static string ppOnLoad
		{
			get
			{
				return "OnLoad";
			}
		}
		/// <summary>
		/// Upper case after the underscore is part of the stored name.
		/// </summary>
		public static string ppAutoIncr
		{
			get
			{
				return "Auto_INCR";
			}
		}
		public static string ppAutoFill
		{
			get
			{
				return "Auto_FILL";
			}
		}
		public static string ppDialogFile
		{
			get
			{
				return "DialogFile";
			}
		}
		public static string ppAdvDialogFiles
		{
			get
			{
				return "AdvDialogFiles";
			}
		}
		public static string ppVerify
		{
			get
			{
				return "Verify";
			}
		}
		public static string ppAlsoRefer
		{
			get
			{
				return "AlsoRefer";
			}
		}
		public static string ppAddSubNodes
		{
			get
			{
				return "AddSubNodes";
			}
		}
		public static string ppConditionalAddSubNodes
		{
			get
			{
				return "ConditionalAddSubNodes";
			}
		}
		public static string ppOverwrite
		{
			get
			{
				return "Overwrite";
			}
		}
		public static string ppDialogCaption
		{
			get
			{
				return "DialogCaption";
			}
		}
		public static string ppHelpIndex
		{
			get
			{
				return "HelpIndex";
			}
		}
		public static string ppDialogBinding
		{
			get
			{
				return "DialogBinding";
			}
		}
		
			
		public static string AllowCharacters
		{
			get
			{
				return "AllowChar";
			}
		}
		public static string Enable
		{
			get
			{
				return "Enable";
			}
		}
		public static string Visible
		{
			get
			{
				return "Visible";
			}
		}
		public static string NodeName
		{
			get
			{
				return "NodeName";
			}
		}
		public static string spCheckDate
		{
			get
			{
				return "Checkdate";
			}
		}
		public static string FillUpWithFirstAvailable
		{
			get
			{
				return "FillUpWithFirstAvailable";
			}
		}
		public static string NTM
		{
			get
			{
				return "NTM";
			}
		}
		public static string NN
		{
			get
			{
				return "NN";
			}
		}
		public static string ppOnMove_AllowExecution
		{
			get
			{
				return "OnMove_AllowExecution";
			}
		}
		public static string ppOnMove_BlockExecution
		{
			get
			{
				return "OnMove_BlockExecution";
			}
		}
		public static string ppOnCopy_Set
		{
			get
			{
				return "OnCopy_Set";
			}
		}
		public static string ppCutCopyType
		{
			get
			{
				return "CutCopyType";
			}
		}
		public static string ppAutoSortOn
		{
			get
			{
				return "AutoSortOn";
			}
		}
		public static string ppAutoSortCriteria
		{
			get
			{
				return "AutoSortCriteria";
			}
		}
		public static string ppOnDoubleClick
		{
			get
			{
				return "OnDoubleClick";
			}
		}
		public static string ppConnectedWith
		{
			get
			{
				return "ConnectedWith";
			}
		}
		public static string ppConnectedWithControl
		{
			get
			{
				return "ConnectedWithControl";
			}
		}
		public static string ReadOnly
		{
			get
			{
				return "ReadOnly";
			}
		}
		public static string Scope
		{
			get
			{
				return "Scope";
			}
		}
		public static string SearchFor
		{
			get
			{
				return "SearchFor";
			}
		}
		public static string All
		{
			get
			{
				return "All";
			}
		}
		/// <summary>
		/// Wildcard that stands for all values in searches.
		/// </summary>
		public static string AllWildCard
		{
			get
			{
				return "*";
			}
		}
		public static string SearchQualifier
		{
			get
			{
				return "SearchQualifier";
			}
		}
		public static string PropertyNames
		{
			get
			{
				return "PropertyNames";
			}
		}
		public static string EqualTo
		{
			get
			{
				return "EqualTo";
			}
		}
		public static string StartKeyword
		{
			get
			{
				return "Start";
			}
		}
		public static string EndKeyword
		{
			get
			{
				return "End";
			}
		}
		public static string UniqueForKeyword
		{
			get
			{
				return "UniqueFor";
			}
		}
		public static string ScopeOfUniquenessKeyword
		{
			get
			{
				return "ScopeOfUniqueness";
			}
		}
		public static string LeaveOutKeyword
		{
			get
			{
				return "LeaveOut";
			}
		}
		public static string VerifyBelow
		{
			get
			{
				return "VerifyBelow";
			}
		}
		public static string VerifyType
		{
			get
			{
				return "VerifyType";
			}
		}
		public static string VerifyScope
		{
			get
			{
				return "VerifyScope";
			}
		}
		public static string Property
		{
			get
			{
				return "Property";
			}
		}
		public static string ErrorIfValueIsEqualTo_CurrentNodes
		{
			get
			{
				return "ErrorIfValueIsEqualTo_CurrentNodes";
			}
		}
		public static string CombinationPropertyName
		{
			get
			{
				return "CombinationPropertyName";
			}
		}
		public static string MaxModulesWithRedundency
		{
			get
			{
				return "MaxModulesWithRedundency";
			}
		}
		public static string RedundencyCondition
		{
			get
			{
				return "RedundencyCondition";
			}
		}		
	}
	public class DefaultPropertyValues
	{
		/// <summary>
		/// Flag values are kept as the strings "1" and "0", not as booleans.
		/// </summary>
		public static string YES
		{
			get
			{
				return "1";
			}
		}
		public static string NO
		{
			get
			{
				return "0";
			}
		}
		public static string None
		{
			get
			{
				return "none";
			}
		}
		public static string Copy
		{
			get
			{
				return "copy";
			}
		}
		public static string Move
		{
			get
			{
				return "move";
			}
		}
		public static string All
		{
			get
			{
				return "all";
			}
		}
		
	}
	
	public class CXMLReadWriteKeys
	{
		/// <summary>
		/// Attribute and element names for reading and writing XML. They are case-sensitive as
		/// written.
		/// </summary>
		public static string RPSLanguageSetting
		{
			get
			{
				return "rpsLanguage";
			}
		}
		public static string RPSDisplayName
		{
			get
			{
				return "rpsDisplayName";
			}
		}
		public static string Verify_rr20008
		{
			get
			{
				return "Verify_rr20008";
			}
		}
		public static string Verify_rr20012
		{
			get
			{
				return "Verify_rr20012";
			}
		}		
		public static string SortedComboBox
		{
			get
			{
				return "sortedComboBox";
			}
		}
		public static string AlwaysEnabled
		{
			get
			{
				return "alwaysEnabled";
			}
		}
		public static string SetToDefaultOnNull
		{
			get
			{
				return "setToDefaultOnNull";
			}
		}
		public static string neverSave
		{
			get
			{
				return "neverSave";
			}
		}
		public static string Node
		{
			get
			{
				return "Node";
			}
		}
		public static string Enable
		{
			get
			{
				return "Enable";
			}
		}
		public static string Visible
		{
			get
			{
				return "Visible";
			}
		}
		public static string Save
		{
			get
			{
				return "Save";
			}
		}
		public static string multiple
		{
			get
			{
				return "multiple";
			}
		}
		public static string resetOnDisable
		{
			get
			{
				return "resetOnDisable";
			}
		}
		public static string CopyDisabledPropertiesTo
		{
			get
			{
				return "CopyDisabledPropertiesTo";
			}
		}
		/// <summary>
		/// Boolean attributes are compared as the lower-case text "true" and "false".
		/// </summary>
		public static string falseKey
		{
			get
			{
				return "false";
			}
		}
		public static string trueKey
		{
			get
			{
				return "true";
			}
		}
		public static string FieldLevelSecurities
		{
			get
			{
				return "fieldSecurity";
			}
		}
		public static string EnumAttribute
		{
			get
			{
				return "enum";
			}
		}
		public static string ResourceNumberAttribute
		{
			get
			{
				return "resourceNumber";
			}
		}
		public static string AlwaysSaveAttribute
		{
			get
			{
				return "alwaysSave";
			}
		}
		public static string IgnoreAttribute
		{
			get
			{
				return "ignoreEnumConversion";
			}
		}
		public static string ReadOnlyAttribute
		{
			get
			{
				return "readOnly";
			}
		}
		public static string DisplayNameAttribute
		{
			get
			{
				return "displayName";
			}
		}
		/// <summary>
		/// Default value written when no field-level security is given.
		/// </summary>
		public static string FLSDefaultValue
		{
			get
			{
				return "5,5";
			}
		}
		public static string DEFAULT_PROPERTIES
		{
			get
			{
				return "DEFAULT_PROPERTIES";
			}
		}
		public static string SPECIAL_PROPERTIES
		{
			get
			{
				return "SPECIAL_PROPERTIES";
			}
		}
		public static string COMPUTATIONAL_PROPERTIES
		{
			get
			{
				return "COMPUTATIONAL_PROPERTIES";
			}
		}
		public static string DISABLED_PROPERTIES
		{
			get
			{
				return "DISABLED_PROPERTIES";
			}
		}
		public static string TEMPLATES
		{
			get
			{
				return "TEMPLATES";
			}
		}
	}
	
	public class MoveDependencyKeys
	{
		/// <summary>
		/// Keys for the checks run when a node is moved.
		/// </summary>
		public static string CountChecking
		{
			get
			{
				return "COUNT_CHECKING";
			}
		}
		public static string UpdateProperties
		{
			get
			{
				return "UPDATE_PROPERTIES";
			}
		}
	}
	public class ButtonTags
	{
		/// <summary>
		/// Tag texts for buttons. OK and CANCEL match CNodeDialogButtonTags, so either set can test
		/// the same tag.
		/// </summary>
		public static string Ok
		{
			get
			{
				return "OK";
			}
		}
		public static string Cancel
		{
			get
			{
				return "CANCEL";
			}
		}
		public static string Save
		{
			get
			{
				return "SAVE";
			}
		}
	}
	public class ControlNameFormats
	{
		/// <summary>
		/// Name prefixes that identify a control's kind from its name. Each read-only prefix starts
		/// with its base prefix, so a StartsWith test on the base prefix also matches read-only
		/// controls. Test the longer prefix first.
		/// </summary>
		public static string TextBox
		{
			get
			{
				return "m_otxt";
			}
		}
		public static string ReadOnlyTextBox
		{
			get
			{
				return "m_otxtr";
			}
		}
		public static string IntegerTextBox
		{
			get
			{
				return "m_otxti";
			}
		}
		public static string Label
		{
			get
			{
				return "m_olbl";
			}
		}
		public static string Button
		{
			get
			{
				return "m_obtn";
			}
		}
		public static string GroupBox
		{
			get
			{
				return "m_ogrp";
			}
		}
		public static string ComboBox
		{
			get
			{
				return "m_ocmb";
			}
		}
		public static string ReadOnlyComboBox
		{
			get
			{
				return "m_ocmbr";
			}
		}
		public static string CheckBox
		{
			get
			{
				return "m_ochk";
			}
		}
		public static string ReadOnlyCheckBox
		{
			get
			{
				return "m_ochkr";
			}
		}
		public static string ListBox
		{
			get
			{
				return "m_olst";
			}
		}
		/// <summary>
		/// Names for the form itself. "this" appears twice, under different meanings.
		/// </summary>
		public static string TheCurrentForm
		{
			get
			{
				return "$this";
			}
		}
		/// <summary>
		/// Marks a control name that is handled specially rather than as a plain control.
		/// </summary>
		public static string SpecialControlNameStart
		{
			get
			{
				return ">>";
			}
		}
		public static string SortedListForTheCurrentForm
		{
			get
			{
				return "this";
			}
		}
		public static string SortedListForExclusionOfControls
		{
			get
			{
				return "Exclude";
			}
		}
		public static string This
		{
			get
			{
				return "this";
			}
		}
		public static string Locked
		{
			get
			{
				return "Locked";
			}
		}
	}
	public class SplitControlNameFormats
	{
		/// <summary>
		/// The same prefixes as ControlNameFormats without the leading "m_", for names that have
		/// already been split.
		/// </summary>
		public static string TextBox
		{
			get
			{
				return "otxt";
			}
		}
		public static string ReadOnlyTextBox
		{
			get
			{
				return "otxtr";
			}
		}
		public static string IntegerTextBox
		{
			get
			{
				return "otxti";
			}
		}
		public static string Label
		{
			get
			{
				return "olbl";
			}
		}
		public static string Button
		{
			get
			{
				return "obtn";
			}
		}
		public static string GroupBox
		{
			get
			{
				return "ogrp";
			}
		}
		public static string ComboBox
		{
			get
			{
				return "ocmb";
			}
		}
		public static string ReadOnlyComboBox
		{
			get
			{
				return "ocmbr";
			}
		}
		public static string CheckBox
		{
			get
			{
				return "ochk";
			}
		}
		public static string ReadOnlyCheckBox
		{
			get
			{
				return "ochkr";
			}
		}
		public static string ListBox
		{
			get
			{
				return "olst";
			}
		}
	}
	public class CNodeDialogButtonTags
	{
		public static string TagForOKButton
		{
			get
			{
				return "OK";
			}
		}
		public static string TagForCancelButton
		{
			get
			{
				return "CANCEL";
			}
		}
		public static string TagForHelpButton
		{
			get
			{
				return "HELP";
			}
		}
		public static string TagForSetSecurityButton
		{
			get
			{
				return "SET_SECURITY";
			}
		}
	}
}
