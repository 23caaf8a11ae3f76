/*
 * Gathers the fixed strings, numbers and enums the panel configuration code shares: keys for
 * objects kept in the environment, property and XML names, control name prefixes, language ids,
 * and message codes for CDisplayMessages. Most values are static get-only string properties, which
 * compare at run time but cannot serve as case labels; SplitControlNameFormats and the message
 * code classes use const instead. The message code classes give DisplayMessageOptions enum values
 * further names, so several names share one number.
 */
using System;
using System.ComponentModel;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Summary description for DialogBindingValues.
	/// </summary>
	public class DialogBindingValues
	{
		/// <summary>
		/// Compared as exact text, so "int" or "Int" would not match NumeralsOnly.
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
		/// Bare file names with no directory part; Information, Error and Saved are also member
		/// names of CMessageBoxIconToUse.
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

	/// <summary>
	/// Declared internal, so only code in this assembly sees it.
	/// </summary>
	internal class DateTimeDefaultValues
	{
		public static string DateTimeDefaultValueFromMain
		{
			get
			{
				// The text form of DateTime.MinValue in year-month-day, 24-hour layout.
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
		/// Both this and PropertyNotFound return NOT_FOUND, the text CEnumList lookups give on a
		/// miss, so a check against either one matches.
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
		/// Fixed English texts; nothing here looks them up per language.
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
	/// <summary>
	/// Keys under which objects are stored in and read from the environment. They mix styles
	/// ("ColorSettings", "MESSAGES_OBJECT"), so each must be used through its property, exactly as
	/// written.
	/// </summary>
	public class CEnvironmentClassKeys
	{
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
		/// <summary>
		/// CopiedMovedTreeNodes and CopiedMovedCTreeNodes differ only by the C, as do the two
		/// NewSelected keys; each pair names two separate entries.
		/// </summary>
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
		/// <summary>
		/// CEnumsTranslater reads this entry and casts it to CDisplayMessages, so the object stored
		/// here must be of that type or the cast throws.
		/// </summary>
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
	/// <summary>
	/// Inside this class, the property names General and Exception hide the class General and
	/// System.Exception, so code placed here must qualify those types.
	/// </summary>
	public class CKeys
	{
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
		/// The key holds a lower-case "pp" inside otherwise upper-case text, so it must be used
		/// exactly as written.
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
	/// <summary>
	/// CEnumList compares the language in use with EN. Any other text, including "en" in lower
	/// case, makes it look for a subfolder with that exact name beside the base file.
	/// </summary>
	public class CLanguageId
	{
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
				return "SV";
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
		/// Single upper-case letters, compared exactly, so "u" or "t" will not match.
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
	/// <summary>
	/// EQ has the same text as DefaultProperties.EqualKeyword, so a value matches both.
	/// </summary>
	public class DefaultPropertyCompareConditions
	{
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
	/// <summary>
	/// Most pp members return their name without the pp prefix, but ppIcoName, ppAutoIncr,
	/// ppAutoFill, AllowCharacters and spCheckDate do not follow that pattern, so names must be
	/// taken from these properties, never retyped.
	/// </summary>
	public class DefaultProperties
	{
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
		/// Mixed case with an underscore: Auto_INCR and Auto_FILL, unlike the other pp names.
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
		/// <summary>
		/// Lower-case d: "Checkdate" differs from the "CheckDate" inside ppCheckDateUpdate.
		/// </summary>
		public static string spCheckDate
		{
			get
			{
				return "Checkdate";
			}
		}
		/// <summary>
		/// Resource ids of the caption and comment properties (read by the reports).
		/// </summary>
		public static int spDialogCaption = 20013;
		/// <summary>
		/// Unlike the other members, these two are plain static fields, neither const nor readonly,
		/// so any code can change them for the whole process.
		/// </summary>
		public static int spComment = 20014;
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
		/// <summary>
		/// All gives "All" here but DefaultPropertyValues.All gives "all"; the two do not compare
		/// equal.
		/// </summary>
		public static string All
		{
			get
			{
				return "All";
			}
		}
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
		/// <summary>
		/// Differs from CKeys.PropertyNames, which returns PROPERTY_NAMES.
		/// </summary>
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
	/// <summary>
	/// YES and NO are the strings "1" and "0", so a stored "true" or "yes" matches neither.
	/// </summary>
	public class DefaultPropertyValues
	{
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
		/// Lower-case, like XML boolean text, so bool.ToString output ("False", "True") does not
		/// equal these under exact comparison.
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
		public static string FLSDefaultValue
		{
			get
			{
				return "5,5";
			}
		}
		/// <summary>
		/// Section names in upper case, unlike the camel-case attribute names above.
		/// </summary>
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
	/// <summary>
	/// Several prefixes begin others: m_otxt begins m_otxtr and m_otxti, m_ocmb begins m_ocmbr, and
	/// m_ochk begins m_ochkr. A StartsWith test must try the longer prefix first, or e.g.
	/// m_otxtrName is taken for a plain text box.
	/// </summary>
	public class ControlNameFormats
	{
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
		/// TheCurrentForm carries a leading $, while SortedListForTheCurrentForm and This are both
		/// plain "this".
		/// </summary>
		public static string TheCurrentForm
		{
			get
			{
				return "$this";
			}
		}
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
		/// already been split. Constants, as the node dialog uses them as case labels.
		/// </summary>
		public const string TextBox = "otxt";
		/// <summary>
		/// Matched whole in a switch these are distinct, but as prefixes they overlap just as the
		/// m_ forms do.
		/// </summary>
		public const string ReadOnlyTextBox = "otxtr";
		public const string IntegerTextBox = "otxti";
		public const string Label = "olbl";
		public const string Button = "obtn";
		public const string GroupBox = "ogrp";
		public const string ComboBox = "ocmb";
		public const string ReadOnlyComboBox = "ocmbr";
		public const string CheckBox = "ochk";
		public const string ReadOnlyCheckBox = "ochkr";
		public const string ListBox = "olst";
	}
	/// <summary>
	/// OK and CANCEL match ButtonTags.Ok and ButtonTags.Cancel, so a tag set from either class
	/// compares equal.
	/// </summary>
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

	#region Defined Delegates
	/// <summary>
	/// OnExitDelegate is 100, so ViewHistoryDelegate is 101 and SelectionDelegate 102.
	/// </summary>
	public enum Delegates
	{
		OnExitDelegate = 100,
		ViewHistoryDelegate = OnExitDelegate + 1,
		SelectionDelegate = OnExitDelegate + 2,
	}
	#endregion

	#region Data Length and Position
	/// <summary>
	/// No explicit values: LastSavedDate is 0, LastConnectedDate 1 and DefaultXMLFileName 2.
	/// </summary>
	public enum DataPositions
	{
		LastSavedDate,
		LastConnectedDate,
		DefaultXMLFileName,
	}
	#endregion
	
	#region General Enums

	/// <summary>
	/// Normal is 1 and the rest follow as 2, 3 and 4; the default value 0 is none of the members.
	/// </summary>
	public enum PanelConfigurationModeOfOperation		
	{				
		Normal = 1,	
		NormalButUseTemplateForCreation,				
		Template,							
		ReportAdapter
	}			
	
	/// <summary>
	/// As in the enum above, 0 is not a member, so an unset field holds no defined operation.
	/// </summary>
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

	/// <summary>
	/// NotDefined is -1 and None is 1, so 0 names nothing. eNorthAmerica equals ULSensor (3) and
	/// NoCountry equals NotDefined; Enum.ToString on those values may give either name.
	/// </summary>
	public enum SensorCountryType
	{
		NotDefined = -1,
		None = 1,
		ENSensor = 2,
		ULSensor = 3,
		ENandULSensor = 4,
		eNorthAmerica = ULSensor,
		NoCountry = NotDefined
	}
	#endregion

	#region Security Related
	public enum SecurityValues
	{
		/// <summary>
		/// 1 + 2 + 4 + 8 = 15, the four lowest bits set.
		/// </summary>
		Administrator		= 1 + 2 + 4 + 8
	}

	#endregion


	/// <summary>
	/// Explicit values 0 to 4; a default (0) value is Developer.
	/// </summary>
	public enum OperationState
	{
		Developer = 0,
		Developer1 = 1,
		Developer2 = 2,
		Developer3 = 3,
		Normal = 4
	}

	/// <summary>
	/// Several members share values: LengthOfPP, LengthOfSimpleRR, LengthOfQuote and
	/// PositionAfterPP are 2; LengthOfRR and PositionAfterRR are 3; NoRestriction and Error are
	/// int.MinValue. A switch cannot hold two of these as labels, since duplicate case values do
	/// not compile.
	/// </summary>
	public enum GeneralEnums
	{
		LengthOfPP = 2,
		LengthOfRR = 3,
		LengthOfSimpleRR = 2,
		LengthOfQuote = 2,
		PositionAfterPP = 2,
		PositionAfterRR = 3,
		PositionAfterQuote = 1,
		NoRestriction = -2147483648,
		Error = NoRestriction,
		NotFound = -1
	}

	public enum InitialSize
	{ 
		InitialSizeOne = 1, 
		InitialSizeFive = 5 
	}

	/// <summary>
	/// Implicit values 0 to 5 in order; General is the default.
	/// </summary>
	public enum DateTimeFormatsToBeUsed
	{
		General,
		ForConfiguration,
		DTF_TIME24_HOURS,
		ErrorDateTimeFormat,
		UTCErrorDateTimeFormat,
		MagicPanel
	}

	/// <summary>
	/// MaxDetailsInContextMenu and ToShowProgressBarFor are both 5, so one number stands for two
	/// limits.
	/// </summary>
	public enum GUIRelated
	{
		MaxDetailsInContextMenu = 5, /// If a drop down is needed to type the facility name, it must be visible. It can accomodate MaxDetail entries.
		ActionPosition = 0,						// Position of action in Action List
		ActionOnStart = 1,						// Action that causes start
		ToShowProgressBarFor = 5				// To Show Progressbar when number of nodes in a file is greater than this 
	}

	/// <summary>
	/// Ok is 1, then OkCancel is 2, up to YesNoCancel at 5.
	/// </summary>
	public enum CMessageBoxModeOfCreation
	{
		Ok = 1,
		OkCancel,
		AbortRetryIgnore,
		YesNo,
		YesNoCancel
	}

	/// <summary>
	/// NoneSpecified is 0 and Critical equals Error (2). An implicit value follows the member just
	/// above it, so MB_ICONEXCLAMATION takes Critical + 1 = 3, the same value as Saved.
	/// </summary>
	public enum CMessageBoxIconToUse
	{
		NoneSpecified,
		Information,
		Error,
		Saved,
		Critical = Error,
		MB_ICONEXCLAMATION
	}

	#region Predefined property modifiers
	/// <summary>
	/// Stored as a byte (0 to 255). CurrentNode is 1, ParentReferenceSet 2 and
	/// AnotherNodeReferenceSet 3; PropertyType_Dollar is 10, up to PropertyType_NTM at 16; Assign
	/// shares 10 with PropertyType_Dollar.
	/// </summary>
	public enum PropertyModifiers: byte
	{
		CurrentNode = 1,
		ParentReferenceSet,
		AnotherNodeReferenceSet,		
		PropertyType_Dollar = 10,				
		PropertyType_Percentage,
		PropertyType_Direct_rr,
		PropertyType_Direct_rr_or_Percentage,
		PropertyType_Quote,
		PropertyType_NN,
		PropertyType_NTM,
		PropertyType_UnDefined = 200, //any value greater than 200 or equal to 200
		/// <summary>
		/// A "$" entry names the property whose value is assigned.
		/// </summary>
		Assign = PropertyType_Dollar
	}

	#endregion
	/// <summary>
	/// Stored as a short; All is 0, so an unset value means All.
	/// </summary>
	public enum ReadWriteOptions: short
	{
		All =0,
		ReadOnly=1,
		Modify=2		
	}

	/// <summary>
	/// Critical equals Severe (1), so Error, which follows it, is 2 like Moderate;
	/// ProgrammerMistakeException is 3 and enumGUIError 4. Only Severe and Moderate carry a
	/// Description attribute.
	/// </summary>
	public enum ErrorType
	{
		[Description("Severe")]
		Severe= 1,
		[Description("Moderate")]
		Moderate=2,
		Critical = Severe,
		Error,
		ProgrammerMistakeException,
		enumGUIError
	}

	/// <summary>
	/// NotDefined is 0, the value of an unset field.
	/// </summary>
	public enum AdditionType
	{
		NotDefined = 0,
		DirectlyViaCode =1,
		InsertDialog =2,
		DragAndDrop =3,
		ContextMenu =4,
		RequiredDefaultElseBranch =5
	}

	/// <summary>
	/// Each group restarts its numbers, so a value has meaning only within its group.
	/// DargAndDrop_InsertBeforeCurrentNode, InsertDialog_InsertAtTopOfTree and
	/// ContextMenu_InsertAtTopOfTree are all 1, and InsertDialog_InsertAtBottomOfTree (2) equals
	/// DargAndDrop_InsertAfterCurrentNode. DargAndDrop_InsertAtBottomOfTree is 12, and
	/// pbInsertBefore and pbInsertAfter are 3 and 4.
	/// </summary>
	public enum AdditionOptions
	{
		DargAndDrop_InsertBeforeCurrentNode =1,
		DargAndDrop_InsertAfterCurrentNode =2,
		DargAndDrop_InsertAtTopOfTree =11, //This is added because only a faulty setting of DargAndDrop_InsertAfterCurrentNode will cause a wrong flow
		DargAndDrop_InsertAtBottomOfTree,
		InsertDialog_InsertAtTopOfTree =1,
		InsertDialog_InsertAtBottomOfTree,
		InsertDialog_InsertBeforeCurrentPosition,
		InsertDialog_InsertAfterCurrentPosition,
		ContextMenu_InsertAtTopOfTree=1,
		ContextMenu_InsertAtBottomOfTree,
		pbInsertBefore = InsertDialog_InsertBeforeCurrentPosition,
		pbInsertAfter = InsertDialog_InsertAfterCurrentPosition
	}

	#region Other

	/// <summary>
	/// Byte-based: Equal is 1 and NotEqual 2, so 0 is neither.
	/// </summary>
	public enum CompareConditions:byte
	{
		Equal=1,
		NotEqual
	}
	#endregion

	#region Message codes
	// The int codes CDisplayMessages takes (operation, modifier, error, control), under the names
	// the callers use; the values are those of the enums in DisplayMessageOptions.

	public class CDisplayMessageClassOperations
	{
		/// <summary>
		/// const values are copied into calling code when it is compiled, so after a change to the
		/// DisplayMessageOptions enums every assembly that uses these must be rebuilt.
		/// </summary>
		public const int NODE_ADDITION			= (int)DisplayMessageOptions.OperationPerformed.Addition;
		public const int NODE_DELETION			= (int)DisplayMessageOptions.OperationPerformed.Deletion;
		public const int NODE_MOVE				= (int)DisplayMessageOptions.OperationPerformed.Move;
		public const int NODE_COPY				= (int)DisplayMessageOptions.OperationPerformed.Copy;
		public const int NODE_DRAGGING			= (int)DisplayMessageOptions.OperationPerformed.DragDropFromListView;
		public const int DEPENDENCY_PROPAGATION	= (int)DisplayMessageOptions.OperationPerformed.DependencyExecution;
		public const int NODE_UNIQUENESS		= (int)DisplayMessageOptions.OperationPerformed.PropertiesUpdated;
		public const int PANEL_VIEW				= (int)DisplayMessageOptions.OperationPerformed.PanelView;
		public const int FILE_READ_WRITE		= (int)DisplayMessageOptions.OperationPerformed.FileReadingWriting;
		public const int GENERAL				= (int)DisplayMessageOptions.OperationPerformed.General;
		public const int EXCEPTION				= (int)DisplayMessageOptions.OperationPerformed.Exception;
	}

	public class CDisplayStore
	{
		/// <summary>
		/// The three display modes; MessageType and MessagePriorities reuse these numbers.
		/// </summary>
		public const int DIALOGBOX		= (int)DisplayMessageOptions.DisplayMessageControl.FormMessage;
		public const int LIST			= (int)DisplayMessageOptions.DisplayMessageControl.GetMessageFromEnvironmentClass;
		public const int DISPLAY_ALL	= (int)DisplayMessageOptions.DisplayMessageControl.SaveMessageToEnvironmentClass;
	}

	public class CDependencyKeys
	{
		public const int NodeDeletion = CDisplayMessageClassOperations.NODE_DELETION;
	}

	public class SpecialMessageImportance
	{
		public const int SM_OPENING_PROJECT					= (int)DisplayMessageOptions.SpecialMessages.PleaseWait;
		public const int SM_CUSTOM_CONFIG_FILE_WRITEBACK	= (int)DisplayMessageOptions.SpecialMessages.SavingConfigurationFiles;
		/// <summary>
		/// Plain numbers 4 and 5, not taken from DisplayMessageOptions.SpecialMessages, so they
		/// keep these values if that enum changes.
		/// </summary>
		public const int SM_ConfigFileChanged				= 4;
		public const int SM_LOADING_PANEL_BACKGROUNDS		= 5;
	}

	public class SpecialMessages
	{
		/// <summary>
		/// MoveOperation and CopyOperation come from DisplayMessageOptions.SpecialMessages, a
		/// different set from the NODE_MOVE and NODE_COPY operation codes.
		/// </summary>
		public const int PasteOnMove = (int)DisplayMessageOptions.SpecialMessages.MoveOperation;
		public const int PasteOnCopy = (int)DisplayMessageOptions.SpecialMessages.CopyOperation;
	}

	public class DisplayMessagesType
	{
		/// <summary>
		/// Operation codes with the same numbers as NODE_MOVE and NODE_COPY, not the
		/// SpecialMessages values above.
		/// </summary>
		public const int MessageOnMoveAddition = CDisplayMessageClassOperations.NODE_MOVE;
		public const int MessageOnCopyAddition = CDisplayMessageClassOperations.NODE_COPY;
	}

	/// <summary>
	/// MessageBox shares MaxLimitReached with ValidationMessages.ERROR_SUB_NODE_MAX_COUNT_EXCEEDED.
	/// </summary>
	public class ControlType
	{
		/// <summary>
		/// Error code of a paste refused because the target holds its maximum of such nodes.
		/// </summary>
		public const int MessageBox = (int)DisplayMessageOptions.OperationErrorType.MaxLimitReached;
	}

	public class MessageModifiers
	{
		/// <summary>
		/// PropertiesUpdated by way of NODE_UNIQUENESS; PanelConfigModelActions.EditDelete has the
		/// same number.
		/// </summary>
		public const int Value_errorneous = CDisplayMessageClassOperations.NODE_UNIQUENESS;
	}

	public class MessageOperations
	{
		/// <summary>
		/// Modifier.None comes from a different DisplayMessageOptions enum than the operation codes
		/// above.
		/// </summary>
		public const int Verification = (int)DisplayMessageOptions.Modifier.None;
	}

	public class MessageErrors
	{
		/// <summary>
		/// Error codes from DisplayMessageOptions.OperationErrorType. Go by the enum member each
		/// takes, as some names differ from it; for example, Value_not_falling_in_desired_range is
		/// ValueSameAsCurrentNodesProperty.
		/// </summary>
		public const int Value_already_present_Verify				= (int)DisplayMessageOptions.OperationErrorType.ValueNotUnique;
		public const int Value_breaches_the_lower_limit				= (int)DisplayMessageOptions.OperationErrorType.LowerBoundBreach;
		public const int Value_breaches_the_upper_limit				= (int)DisplayMessageOptions.OperationErrorType.UpperBoundBreach;
		public const int Value_not_specified_in_specified_scope		= (int)DisplayMessageOptions.OperationErrorType.ValueNotPresent;
		public const int Value_not_falling_in_desired_range			= (int)DisplayMessageOptions.OperationErrorType.ValueSameAsCurrentNodesProperty;
	}

	public class MessagePriorities
	{
		/// <summary>
		/// DIALOGBOX, the same number as MessageType.Critical.
		/// </summary>
		public const int Normal = CDisplayStore.DIALOGBOX;
	}

	public class MessageIndexes
	{
		/// <summary>
		/// NODE_ADDITION, which UserLevel.ARTIST also equals.
		/// </summary>
		public const int VALIDATION_ERRORS = CDisplayMessageClassOperations.NODE_ADDITION;
	}

	public class ValidationMessages
	{
		public const int ERROR_SUB_NODE_MAX_COUNT_EXCEEDED = (int)DisplayMessageOptions.OperationErrorType.MaxLimitReached;
	}

	public class MessageType
	{
		/// <summary>Shown at once from the texts built for the call.</summary>
		public const int Critical	= CDisplayStore.DIALOGBOX;
		/// <summary>Shows the texts attached to the environment under CKeys.GeneratedErrorMessage.</summary>
		public const int Error		= CDisplayStore.LIST;
	}

	/// <summary>
	/// Operation codes checked by CEnvironmentClass.GetReadWritePermission.
	/// </summary>
	public class PanelConfigModelActions
	{
		public const int EditDelete = (int)DisplayMessageOptions.OperationPerformed.PropertiesUpdated;
	}

	public class UserLevel
	{
		public const int ARTIST = (int)DisplayMessageOptions.OperationPerformed.Addition;
	}

	/// <summary>
	/// Each member takes the number of the CMessageBoxModeOfCreation member it names, 1 to 5;
	/// YesNoCancelWithIcon is AbortRetryIgnore, 3.
	/// </summary>
	public enum CMessageBoxSpecification
	{
		OkWithIcon				= CMessageBoxModeOfCreation.Ok,
		OkCancelWithIcon		= CMessageBoxModeOfCreation.OkCancel,
		YesNoCancelWithIcon		= CMessageBoxModeOfCreation.AbortRetryIgnore,
		YesNoWithIcon			= CMessageBoxModeOfCreation.YesNo,
		YesNoCancelHorizontal	= CMessageBoxModeOfCreation.YesNoCancel
	}
	#endregion
}
