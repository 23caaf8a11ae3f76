/*
 * Edits a trigger or condition node whose subject is addressed by net, panel, number and
 * sub-number, and whose compound state is picked as an administrative/logical pair. The
 * constructor loads resource strings and default states. The load handler looks up the controls by
 * name, links each administrative combo to its logical combo through Tag, hooks the events and
 * resolves the addressed tree node. It then fills the state combos and prepares the shared
 * activation/administration helper dialog. Changes to the subject type, the number fields or Pick
 * One rebuild the allowed state list, which is kept in the subject combo's Tag. OK saves the
 * activation first, replaces the node if its type was switched, then writes each pair as
 * "admin/logical".
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelGUI {
	/// <summary>
	/// The control-name fields start empty, and CNodeDialog_Load only resolves a control whose name
	/// field is non-empty. The subject combo is looked up through SubjectTypeControlName. All of
	/// these must therefore be set before the dialog loads, or the subject-related fields stay
	/// null.
	/// </summary>
	public class CTriggerConditionBaseDialog : CDefaultDialog {
		/// <summary>
		/// While true, FillUpValuesInLists selects the values stored in the node. While false, it
		/// selects the defaults from m_oDefaultValueForOldState or m_oDefaultValueForNewState. The
		/// load handler keeps it true for the first population only, then turns it off, so later
		/// subject changes fall back to defaults.
		/// </summary>
		protected bool m_bSetSelectedItems;
		protected string m_sSubjectTypeControlName;
		public string SubjectTypeControlName {
			get { return (m_sSubjectTypeControlName);}
			set { m_sSubjectTypeControlName = value;}
		}
		protected ComboBox m_ocmb_SubjectType;
		protected ComboBox m_ocmb_OldAmin;
		protected ComboBox m_ocmb_OldLogical;
		protected ComboBox m_ocmb_NewAmin;
		protected ComboBox m_ocmb_NewLogical;
        protected ComboBox m_ocmb_Command;
		protected Label m_oLblSiNumber;
		protected Label m_oLblSubNumber;
		protected CEnumsTranslater m_oEnumTranslator;
		/// <summary>
		/// Supplies, through GetList, the list of allowed compound states for an internal subject
		/// type value; PopulateCompoundCombo filters that list further.
		/// </summary>
		protected CSubjectCompoundStateRelation m_oSubjectCompundStateRelation;
		protected CMagicPanelSpecificHelperClass m_oSpecificHelperClass;

		protected string m_sSiTypeEnumList;
		protected string m_sStateEnumList;
		/// <summary>
		/// Hold the node's stored "admin/logical" value split on '/', so index 0 is the
		/// administrative part and index 1 the logical part; FillUpComboBoxs refreshes them before
		/// each fill.
		/// </summary>
		protected string[] m_oOldStateValues;
		protected string[] m_oNewStateValues;
		/// <summary>
		/// Property names the two pairs are read from and written to; they are empty until set, for
		/// example by the LoadDialog methods for a TriggerState node.
		/// </summary>
		protected string m_sOldCompoundStatePropertyName;
		protected string m_sNewCompoundStatePropertyName;
		public string OldCompoundStatePropertyName {
			get { return (m_sOldCompoundStatePropertyName);}
			set { m_sOldCompoundStatePropertyName = value;}
		}
		public string NewCompoundStatePropertyName {
			get { return (m_sNewCompoundStatePropertyName);}
			set { m_sNewCompoundStatePropertyName = value;}
		}
		private string m_sGeneralError;
		/// <summary>
		/// Both start as the general state error and are replaced by separate old and new messages
		/// for TriggerState; cmdOK joins them with ". " when both pairs are invalid.
		/// </summary>
		protected string m_sOldErrorString;
		protected string m_sNewErrorString;

		/// <summary>
		/// Name of the node type the dialog edits. When it differs from the current tree node's
		/// name, the combos are filled from that type's default node and cmdOK replaces the node
		/// with a new one of that type.
		/// </summary>
		protected string m_sSelectedNode = null;

		protected TextBox m_otxt_Net;
		protected TextBox m_otxt_Panel;
		protected TextBox m_otxt_Number;
		protected TextBox m_otxt_SubNumber;
		protected Button m_obtn_Validate;
		protected Button m_obtn_PickOne;
		protected TextBox m_otxti_Threshold = null;

		protected string m_sNetControlName;
		protected string m_sPanelControlName;
		protected string m_sNumberControlName;
		protected string m_sSubNumberControlName;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Existing activation sibling under the parent of the edited node, found in
        /// InitActivation; null when there is none.
        /// </summary>
        protected CTreeNode m_oActivationNode = null;
		/// <summary>
		/// Working copy of a Nac_Action node, created on demand by the Advanced button or by the
		/// action handler and edited in the generic node dialog.
		/// </summary>
		protected CTreeNode m_oNacTempNode = null;
		protected ComboBox m_ocmb_Action = null;
		protected CheckBox m_ochk_Activation = null;
		protected TextBox m_otxti_Duration = null;
		protected CheckBox m_ochk_steady = null;
		protected CheckBox m_ochk_Administration = null;
		protected ComboBox m_ocmb_Direction = null;
		protected Button m_obtn_Advanced = null;
		/// <summary>
		/// Default-node types allowed under the parent that count as activation nodes; they decide
		/// which of the two checkboxes can be enabled.
		/// </summary>
		protected ArrayList m_oPossibleActivation = null;
		/// <summary>
		/// Cleared under a Delay parent or when activation setup throws; cmdOK saves activation
		/// only while this is true.
		/// </summary>
		protected bool m_bActivationEnabled = true;
        /// <summary>
        /// Property name to control name mapping built by the LoadDialog methods; cmdOK installs it
        /// as the base mapping when it swaps in a node of another type.
        /// </summary>
        protected SortedList m_oTempControlPropertyMapping = null;

		protected bool m_bWildCardsPermitted;

		protected bool m_bNodeNameChecking;
		protected string m_sNodeName;

		/// <summary>
		/// Default compound states keyed by internal subject type, with DefaultProperties.All as
		/// the fallback key. The constructor only adds the All key: All for the old state and
		/// MP_ET_NORMAL for the new one.
		/// </summary>
		protected SortedList m_oDefaultValueForOldState = null;
		protected SortedList m_oDefaultValueForNewState = null;

		/// <summary>
		/// Internal (untranslated) subject type value. The Validate handler may turn it into a
		/// colon-joined list of types when the any-type entry is chosen.
		/// </summary>
		protected string m_sSiType;
		protected string m_sNormalKeyWord;

		/// <summary>
		/// Tree node addressed by the number fields or chosen in Pick One; PopulateCompoundCombo
		/// removes states from the allowed list based on this node's type and properties.
		/// </summary>
		private CTreeNode m_oSelectedTreeNode = null;

		/// <summary>
		/// Enum list name passed to the helper dialog for the action combo and used to translate
		/// stored action values.
		/// </summary>
		private string m_sActivationAdminEnum = "";

		protected CActivationAdministrationCommonDailog m_oActAdmDialog = null;

		private string m_sUsageType;
		private string m_sBypass;
		private string m_sBlocked;
		private string m_sDay;
		/// <summary>
		/// Display form of ST_YES; property values are compared against it, so those comparisons
		/// are on display text, not on enum codes.
		/// </summary>
		private string m_sYes;
		private readonly string m_sWalkTest;

        /// <summary>
        /// Number and sub-number texts at the time the addressed node was last resolved; the
        /// focus-loss handler compares against them to avoid resolving again when nothing changed.
        /// </summary>
        private string m_sTempSiNumber = "";
        private string m_sTempSubNumber = "";

		public CTriggerConditionBaseDialog(CEnvironmentClass Env): base(Env)
			{
				m_sNormalKeyWord = "Normal";
				m_oDefaultValueForOldState = new SortedList();
				m_oDefaultValueForNewState = new SortedList();
				// Defaults for any subject type: the old state falls back to All, the new state to
				// MP_ET_NORMAL.
				m_oDefaultValueForOldState.Add(DefaultProperties.All,COtherEnums.All);
				m_oDefaultValueForNewState.Add(DefaultProperties.All,COtherEnums.MP_ET_NORMAL);
                
				m_bNodeNameChecking = false;
				m_sNodeName = "";
				m_bWildCardsPermitted = true;

				m_bSetSelectedItems = true;
				m_oOldStateValues = null;
				m_oNewStateValues = null;

				m_sSiTypeEnumList = Env.GetResource(91052);
				m_sStateEnumList = Env.GetResource(91053);
				m_sGeneralError = Env.GetResource(10274);
				m_sOldErrorString = Env.GetResource(10274);
				m_sNewErrorString = Env.GetResource(10274);
				m_sUsageType = m_oEnv.GetResource(20059);
				m_sBypass = m_oEnv.GetResource(62554);
				m_sBlocked = m_oEnv.GetResource(62555);
				m_sDay = m_oEnv.GetResource(20078);
				CEnumList oEnum = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
				m_sYes = oEnum.GetDisplayValue(COtherEnums.ST_YES);
				
				m_sOldCompoundStatePropertyName = "";
				m_sNewCompoundStatePropertyName = "";
				m_sSubjectTypeControlName = "";

				m_ocmb_SubjectType = null;
				m_oSpecificHelperClass = null;
				m_oSubjectCompundStateRelation = null;
				m_oEnumTranslator = null;
        
				m_ocmb_OldAmin = null;
				m_ocmb_OldLogical = null;
				m_ocmb_NewAmin = null;
				m_ocmb_NewLogical = null;

				m_otxt_Net = null;
				m_otxt_Panel = null;
				m_otxt_Number = null;
				m_otxt_SubNumber = null;
				m_obtn_Validate = null;
				m_obtn_PickOne = null;

				m_sNetControlName = "";
				m_sPanelControlName = "";
				m_sNumberControlName = "";
				m_sSubNumberControlName = "";

				m_sWalkTest = oEnum.GetDisplayValue(CAllSiTypes.MP_SI_WT_GROUP);

				// Gives m_oActAdmDialog a non-null value before loading; InitActivation may
				// replace it with a dialog built for the activation node's actual type.
				m_oActAdmDialog = new CActivationAdministrationCommonDailog(Env);

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			}

		/// <summary>
		/// Called once from the load handler after the control lookups. Each hook is guarded
		/// because a failed lookup leaves its field null. Both administrative combos share one
		/// handler, which finds its logical partner through the sender's Tag. The number and
		/// sub-number boxes share one focus-loss handler.
		/// </summary>
		private void RegisterEventHandlers() {
			if (m_ocmb_SubjectType != null) {
				m_ocmb_SubjectType.SelectedIndexChanged+=new EventHandler(m_ocmb_SubjectType_SelectedIndexChanged);
			}
			if (m_ocmb_OldAmin != null) {
				m_ocmb_OldAmin.SelectedIndexChanged+=new EventHandler(m_ocmb_Administrative_SelectedIndexChanged);
			}
			if (m_ocmb_NewAmin != null) {
				m_ocmb_NewAmin.SelectedIndexChanged+=new EventHandler(m_ocmb_Administrative_SelectedIndexChanged);
			}
			if (m_otxt_Number != null) {
				if (m_bWildCardsPermitted) {
					m_otxt_Number.KeyPress+=new KeyPressEventHandler(WildCardTest);
				}
				m_otxt_Number.LostFocus+=new EventHandler(m_otxt_Number_Leave);
			}
			if (m_otxt_SubNumber != null) {
				if (m_bWildCardsPermitted) {
					m_otxt_SubNumber.KeyPress+=new KeyPressEventHandler(WildCardTest);
				}
				m_otxt_SubNumber.LostFocus+=new EventHandler(m_otxt_Number_Leave);
			}
			if (m_obtn_Validate != null) {
				m_obtn_Validate.Click+=new EventHandler(m_obtn_Validate_Click);
			}
			if (m_obtn_PickOne != null) {
				m_obtn_PickOne.Click+=new EventHandler(m_obtn_PickOne_Click);
			}
		}

		/// <summary>
		/// The enum translator, the state relation and the helper class are created before the base
		/// load and before any control is used. Making every combo sorted means index 0, the
		/// fallback selection used elsewhere, is the alphabetically first entry.
		/// </summary>
		protected override void CNodeDialog_Load(object sender, EventArgs e) {
			m_oPossibleActivation = new ArrayList();
			m_sSelectedNode = m_oTreeNode.GetNodeName();
			m_oEnumTranslator = new CEnumsTranslater(m_oEnv);
			m_oSubjectCompundStateRelation = new CSubjectCompoundStateRelation();
			m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
			m_bSetSelectedItems = true;
			foreach (object val in m_oControlList.Values) {
				if (val is ComboBox) {
					((ComboBox)val).Sorted = true;
				}
			}

			// The threshold key filter is hooked after the base load, so only typing done after
			// loading is filtered.
			base.CNodeDialog_Load(sender, e);

			if (m_otxti_Threshold != null) {
				m_otxti_Threshold.KeyPress+=new KeyPressEventHandler(m_otxti_Threshold_KeyPress);
			}

			// Any failed cast in this block resets every subject-related field to null, so the
			// rest of the dialog treats the subject section as absent.
			try {
				m_ocmb_SubjectType = (ComboBox)m_oControlList[m_sSubjectTypeControlName];
				if (m_ocmb_SubjectType != null) {
					if (m_sNetControlName != "") {
						m_otxt_Net = (TextBox)m_oControlList[m_sNetControlName];
					}
					if (m_sPanelControlName != "") {
						m_otxt_Panel = (TextBox)m_oControlList[m_sPanelControlName];
					}
					if (m_sNumberControlName != "") {
						m_otxt_Number = (TextBox)m_oControlList[m_sNumberControlName];
					}
					if (m_sSubNumberControlName != "") {
						m_otxt_SubNumber = (TextBox)m_oControlList[m_sSubNumberControlName];
					}
					m_obtn_Validate = (Button)m_oControlList["m_obtn_Validate"];
					m_obtn_PickOne = (Button)m_oControlList["m_obtn_PickOne"];
					try {
						m_ocmb_OldAmin = (ComboBox)m_oControlList["m_ocmb_OldAmin"];
						m_ocmb_OldAmin.Sorted = true;
						m_ocmb_OldLogical = (ComboBox)m_oControlList["m_ocmb_OldLogical"];
						m_ocmb_OldLogical.Sorted = true;
						// Cross-links each pair through Tag: the administrative combo points to
						// its logical combo and back. m_ocmb_Administrative_SelectedIndexChanged
						// relies on this link.
						m_ocmb_OldAmin.Tag = m_ocmb_OldLogical;
						m_ocmb_OldLogical.Tag = m_ocmb_OldAmin;
					}
					catch (Exception) {
						if (m_ocmb_OldAmin != null) {
							m_ocmb_OldAmin.Tag = null;
						}
						m_ocmb_OldAmin = null;
						if (m_ocmb_OldLogical != null) {
							m_ocmb_OldLogical.Tag = null;
						}
						m_ocmb_OldLogical = null;
					}
					try {
						m_ocmb_NewLogical = (ComboBox)m_oControlList["m_ocmb_NewLogical"];
						m_ocmb_NewLogical.Sorted = true;
						m_ocmb_NewAmin = (ComboBox)m_oControlList["m_ocmb_NewAmin"];
						m_ocmb_NewAmin.Sorted = true;
						m_ocmb_NewLogical.Tag = m_ocmb_NewAmin;
						m_ocmb_NewAmin.Tag = m_ocmb_NewLogical;
					}
					catch (Exception) {
						if (m_ocmb_NewAmin != null) {
							m_ocmb_NewAmin.Tag = null;
						}
						m_ocmb_NewAmin = null;
						if (m_ocmb_NewLogical != null) {
							m_ocmb_NewLogical.Tag = null;
						}
						m_ocmb_NewLogical = null;
					}
				}
			}
			catch (Exception) {
				m_ocmb_SubjectType = null;
				m_otxt_Net = null;
				m_otxt_Panel = null;
				m_otxt_Number = null;
				m_otxt_SubNumber = null;
				m_obtn_Validate = null;
				m_obtn_PickOne = null;
			}

			RegisterEventHandlers();

			// Runs on the first load only: it records the number texts and resolves the addressed
			// node before the state lists are built, so the node-specific filtering applies from
			// the start.
			if (m_oSelectedTreeNode == null) {
                m_sTempSiNumber = m_otxt_Number.Text;
                m_sTempSubNumber = m_otxt_SubNumber.Text;
                m_oSelectedTreeNode = GetSelectedTreeNode(m_otxt_Number.Text, m_otxt_SubNumber.Text);
			}
			// Calling the subject handler directly fills the combos while m_bSetSelectedItems is
			// still true, so the node's stored pair is selected. Turning the flag off afterwards
			// makes later subject changes select defaults instead.
			m_ocmb_SubjectType_SelectedIndexChanged(null,null);
			m_bSetSelectedItems = false;

			try	{
				// Entries under the delay node have no linked activation; any failure while
				// setting up activation drops the helper dialog and the activation with it.
				if (m_oTreeNode.m_oParent.GetNodeName() != CMagicPanelNodeNames.Delay) {
					m_bActivationEnabled = true;
					InitActivation();
					m_oActAdmDialog.WorkNode = m_oActivationNode;
                }
				else {
					m_bActivationEnabled = false;
				}
			}
			catch {
				m_oActAdmDialog = null;
				m_oActivationNode = null;
				m_bActivationEnabled = false;
			}

			// Fills the action, duration and direction controls from the existing node, then
			// replays the action change so the Advanced button and the duration box match the
			// loaded action.
			if (m_oActivationNode != null) {
				LoadActivationProperties(m_oActivationNode,null);
				m_ocmb_Action_SelectionChangeCommitted(null,null);
			}

			// Converts the stored raw direction to its display text and selects it only if the
			// combo offers it; otherwise the selection made by LoadActivationProperties stays.
			if (m_ocmb_Direction != null	&& m_oActivationNode != null) {
				string sactDirPropName = m_oEnv.GetResource(20092);

				string sValue = m_oActivationNode.GetPropertyValue(sactDirPropName);
				sValue =  m_oSpecificHelperClass.GetDispValue(sactDirPropName,m_oActivationNode, sValue);

				if (m_ocmb_Direction.Items.Contains(sValue)) {
					m_ocmb_Direction.SelectedItem = sValue;
				}
			}

			// A duration of "0" on an enabled duration box is shown as steady: the steady box is
			// checked and the duration box is disabled.
			if (m_otxti_Duration != null && m_otxti_Duration.Enabled && m_otxti_Duration.Text == "0" && m_ochk_steady !=null && m_ochk_steady.Enabled) {
				m_ochk_steady.Checked = true;
                m_otxti_Duration.Enabled = false;
        	}
			
			// The command handler is hooked last, so none of the loading above triggers it.
			m_ocmb_Command = (ComboBox)m_oControlList["m_ocmb_rr64563"];
			if (m_ocmb_Command != null) {
                m_ocmb_Command.SelectedValueChanged += new EventHandler(m_ocmb_Command_SelectedValueChanged);
			}
		}

		/// <summary>
		/// Finds the activation sibling and builds the helper dialog for its type. It then collects
		/// the activation types allowed under the parent, binds the activation controls to the
		/// helper and sets the checkboxes to match the existing node. The lookups cast without null
		/// checks, so the load handler's surrounding try turns a missing control into disabled
		/// activation.
		/// </summary>
		protected virtual void InitActivation() {
			if (m_oActivationNode == null) {
				m_oActivationNode = m_oSpecificHelperClass.SetSelectedPPTypeNode(m_oTreeNode.m_oParent,CMagicPanelNodeNames.AllActivationNodes,false);
			}

			CTreeNode oActivationCorrectTypeNode;
			CDefaultNode oDefaultActivationNode;
            try
			{
				oActivationCorrectTypeNode = null;
				// A general administration node is wrapped in a new tree node built from the
				// helper's default activation node, given the same parent. GUIManager then returns
				// the dialog for that concrete type, while the linked tree node still comes from
				// the original.
				if (m_oActivationNode.GetNodeName() == CMagicPanelNodeNames.GenerallAdministration) {
					oDefaultActivationNode = m_oSpecificHelperClass.GetActivationNode(m_oActivationNode);						
					oActivationCorrectTypeNode = new CTreeNode(oDefaultActivationNode);
					oActivationCorrectTypeNode.m_oParent = m_oActivationNode.m_oParent;
				}
				else {
					oActivationCorrectTypeNode = m_oActivationNode;
				}
				m_oActAdmDialog = (CActivationAdministrationCommonDailog)GUIManager.ReturnGUI(oActivationCorrectTypeNode,m_oActivationNode.LinkedTreeNode,(string)null);
			}
			catch {
				if (m_oActAdmDialog == null) {
					m_oActAdmDialog = new CActivationAdministrationCommonDailog(m_oEnv);
				}
			}
			// Only subnode types that count as activation nodes are kept; the loop adds to
			// m_oPossibleActivation, which the load handler recreates before each call.
			ArrayList paList = new ArrayList();
			m_oTreeNode.m_oParent.m_oDefaultNode.GetAllPossibleSubNodes(m_oTreeNode.m_oParent,paList);
			foreach (object onode in paList) {
				if (((CDefaultNode)onode).IsType(CMagicPanelNodeNames.AllActivationNodes)) {
					m_oPossibleActivation.Add((CDefaultNode)onode);
				}
			}

			m_ocmb_Action = (ComboBox)m_oControlList["m_ocmb_Action"];
			if (m_ocmb_Action != null) {
				m_oActAdmDialog.ActionOrActivation = m_ocmb_Action;
				m_sActivationAdminEnum = m_oSpecificHelperClass.ActivationAndAdministrationEnum(m_oActivationNode,m_oEnv);
				m_oActAdmDialog.ActionEnum = m_sActivationAdminEnum;
				m_oActAdmDialog.ParentNode = m_oTreeNode.m_oParent;
				m_oActAdmDialog.FillUpActionComboBox(m_oActivationNode,true);
				m_ocmb_Action.SelectionChangeCommitted+=new EventHandler(m_ocmb_Action_SelectionChangeCommitted);
			}

			m_ochk_Activation = (CheckBox) m_oControlList["m_ochk_Activation"];
			m_ochk_Activation.CheckedChanged+=new EventHandler(m_ochk_Activation_CheckedChanged);
			m_otxti_Duration = (TextBox) m_oControlList["m_otxti_Duration"];
			m_oActAdmDialog.Duration = m_otxti_Duration;
			m_ochk_steady = (CheckBox) m_oControlList["m_ochk_Steady"];
			m_oActAdmDialog.Steady = m_ochk_steady;
			if (m_oActAdmDialog.Steady != null) {
				m_oActAdmDialog.Steady.CheckedChanged+=new EventHandler(Steady_CheckedChanged);
			}
			// The duration box is emptied here; LoadActivationProperties fills it afterwards from
			// the node or from the type's default.
			m_otxti_Duration.Text = "";
			m_otxti_Duration.Visible = true;
			((Control)m_oControlList["m_olbl_rr64667"]).Visible = true;
			m_ochk_Administration = (CheckBox) m_oControlList["m_ochk_Administration"];
			m_ochk_Administration.CheckedChanged+=new EventHandler(m_ochk_Administration_CheckedChanged);
			m_ocmb_Direction = (ComboBox) m_oControlList["m_ocmb_Direction"];
			m_oActAdmDialog.Direction = m_ocmb_Direction;
			m_obtn_Advanced = (Button) m_oControlList["m_obtn_Advanced"];
			m_obtn_Advanced.Visible = false;
			m_obtn_Advanced.Enabled = false;
			m_obtn_Advanced.Click+=new EventHandler(m_obtn_Advanced_Click);

			// Both checkboxes start disabled and are enabled per available type. Administration
			// types are tested first, and the else keeps them from also enabling the activation
			// box. The Advanced button becomes visible only when Nac_Action is allowed.
			m_ochk_Administration.Enabled = false;
			m_ochk_Activation.Enabled = false;
			foreach (object obj in m_oPossibleActivation) {
				if (((CDefaultNode)obj).IsType(CMagicPanelNodeNames.AllAdministration_Activation)) {
					m_ochk_Administration.Enabled = true;
				}
				else if (((CDefaultNode)obj).IsType(CMagicPanelNodeNames.AllActivationNodes)) {
					m_ochk_Activation.Enabled = true;
				}
				if (((CDefaultNode)obj).m_sNodeName == CMagicPanelNodeNames.Nac_Action) {
					m_obtn_Advanced.Visible = true;
				}
				else {
					m_otxti_Duration.Visible = true;
					((Control)m_oControlList["m_olbl_rr64667"]).Visible = true;
					m_ocmb_Direction.Visible = true;
				}
			}
			// Checks the box matching the existing node's type when that box is enabled, and
			// disables the control that type does not use. With no activation node, both boxes are
			// unchecked and duration, direction and action are disabled. An existing node whose
			// box is disabled leaves both boxes unchanged.
			if (m_oActivationNode != null) {
				if (m_oActivationNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation)) {
					if (m_ochk_Administration.Enabled) {
						m_ochk_Administration.Checked = true;
						m_ochk_Activation.Checked = false;
						m_otxti_Duration.Enabled = false;
						return;
					}
				}
				else {
					if (m_ochk_Activation.Enabled) {
						m_ochk_Administration.Checked = false;
						m_ochk_Activation.Checked = true;
						m_ocmb_Direction.Enabled = false;
						return;
					}
				}
			}
			else {
				m_ochk_Administration.Checked = false;
				m_ochk_Activation.Checked = false;
				m_otxti_Duration.Enabled = false;
				m_ocmb_Direction.Enabled = false;
				m_ocmb_Action.Enabled = false;
			}
		}

		/// <summary>
		/// The helper dialog handles the new selection first and may change its WorkNode. A
		/// Nac_Action work node is copied into m_oNacTempNode with the same parent. An
		/// administration work node ends the handler with Advanced disabled. For a Nac action, only
		/// the action whose text equals resource 88614 enables Advanced and disables the duration
		/// box; any other action lets the helper decide the duration state.
		/// </summary>
		public void m_ocmb_Action_SelectionChangeCommitted(object sender, EventArgs e) {
			/// [Add:ActAdm/StartIt:13.09.11:NEW_OBJ] Activation Administration
			m_oActAdmDialog.ActionComboBoxSelectedIndexChange(sender, e);
			m_obtn_Advanced.Enabled = false;

			if (m_oActAdmDialog.WorkNode.GetNodeName() == CMagicPanelNodeNames.Nac_Action) {
				m_oNacTempNode = new CTreeNode(m_oActAdmDialog.WorkNode);
				m_oNacTempNode.m_oParent = m_oActAdmDialog.WorkNode.m_oParent;
			}
			else if (m_oActAdmDialog.WorkNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation)) {
				return;
			}
			
			if (((m_oActivationNode != null) && (m_oActivationNode.GetNodeName() == CMagicPanelNodeNames.Nac_Action))
				|| ((m_oNacTempNode != null) && (m_oNacTempNode.GetNodeName() == CMagicPanelNodeNames.Nac_Action))) {
				if (m_ocmb_Action.SelectedItem != null && m_ocmb_Action.SelectedItem.ToString() == m_oEnv.GetResource(88614)) {
					m_obtn_Advanced.Enabled = true;
					m_otxti_Duration.Enabled = false;
				}
				else {
					m_obtn_Advanced.Enabled = false;
					m_oActAdmDialog.DurationRelated(m_oActAdmDialog.WorkNode);
				}
			}
		}

		/// <summary>
		/// With oDefNode null, the type comes from oNode. With oNode null, every value comes from
		/// the type's property defaults, which is how the checkbox handlers load a type that does
		/// not exist yet. The action is set only when nothing is selected, so a user choice
		/// survives a reload.
		/// </summary>
		protected void LoadActivationProperties(CTreeNode oNode,CDefaultNode oDefNode) {
			if (oDefNode == null) {
				oDefNode = oNode.m_oDefaultNode;
			}
			if (oDefNode != null) {
				// Administration types use direction but not duration; the direction combo is
				// refilled from that property's enum before its value is selected.
				if (oDefNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation)) {
					m_otxti_Duration.Enabled = false;
					m_ocmb_Direction.Enabled = true;
					m_ocmb_Action.Enabled = true;
					string sProperty = m_oEnv.GetResource(20091);
					CPropertyModifiers oModif = oDefNode.GetDefaultPropertyModifier(sProperty);	
					if (m_ocmb_Action.SelectedItem == null) {
						if (oNode != null) {
							m_ocmb_Action.SelectedItem = m_oEnumTranslator.TranslateEnums(oNode.GetPropertyValue(sProperty),m_sActivationAdminEnum,true);
						}
						else {
							m_ocmb_Action.SelectedItem = m_oEnumTranslator.TranslateEnums(oModif.DefaultValue,m_sActivationAdminEnum,true);
						}
					}
					sProperty = m_oEnv.GetResource(20092);
					oModif = oDefNode.GetDefaultPropertyModifier(sProperty);
					m_ocmb_Direction.Items.Clear();
					m_oEnumTranslator.PopulateComboBox(m_ocmb_Direction,oModif.Enum,true);
					if (oNode != null) {
						m_ocmb_Direction.SelectedItem = m_oEnumTranslator.TranslateEnums(oNode.GetPropertyValue(sProperty),oModif.Enum,true);
					}
					else {
						m_ocmb_Direction.SelectedItem = m_oEnumTranslator.TranslateEnums(oModif.DefaultValue,oModif.Enum,true);
					}
				}
				else {
					m_ocmb_Direction.Enabled = false;
					m_otxti_Duration.Enabled = true;					
					m_ocmb_Action.Enabled = true;					
					string sProperty = m_oEnv.GetResource(20091);
					CPropertyModifiers oModif = oDefNode.GetDefaultPropertyModifier(sProperty);	
					if (oModif != null) {
						if (m_ocmb_Action.SelectedItem == null) {
							if (oNode != null) {
								m_ocmb_Action.SelectedItem = m_oEnumTranslator.TranslateEnums(oNode.GetPropertyValue(sProperty),m_sActivationAdminEnum,true);
							}
							else {
								m_ocmb_Action.SelectedItem = m_oEnumTranslator.TranslateEnums(oModif.DefaultValue,m_sActivationAdminEnum,true);
							}
						}
					}
					else {
						if (oDefNode.m_sNodeName == CMagicPanelNodeNames.Nac_Action) {
							m_ocmb_Action.Enabled = true;
						}
						else {
							m_ocmb_Action.Enabled = false;
						}
					}
					sProperty = m_oEnv.GetResource(20093);							
					oModif = oDefNode.GetDefaultPropertyModifier(sProperty);	
					if (oNode != null && oModif !=null) {
						m_otxti_Duration.Text = oNode.GetPropertyValue(sProperty);
					}
					else if(oModif !=null){
						m_otxti_Duration.Text = oModif.DefaultValue;
					}
					if(oModif == null)
					{
						m_otxti_Duration.Enabled = false;
					}
				}
			}
		}
        
		/// <summary>
		/// Unchecking the administration box re-enters m_ochk_Administration_CheckedChanged, which
		/// sees this box checked and disables direction, so the two boxes act as one choice. When
		/// no node exists or the node is an administration type, the defaults of the first allowed
		/// non-administration activation type are loaded; otherwise the node's own values are
		/// loaded.
		/// </summary>
		private void m_ochk_Activation_CheckedChanged(object sender, EventArgs e) {

			if (m_ochk_Activation.Checked) {
				m_ochk_Administration.Checked = false;
				if (m_oActivationNode == null || m_oActivationNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation)) {
					foreach (object obj in m_oPossibleActivation) {
						CDefaultNode oDef = (CDefaultNode) obj;
						if (oDef.IsType(CMagicPanelNodeNames.AllActivationNodes) && !oDef.IsType(CMagicPanelNodeNames.AllAdministration_Activation)) {
							LoadActivationProperties(null,oDef);
							break;
						}
					}
				}
				else if (m_oActivationNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllActivationNodes)) {
					LoadActivationProperties(m_oActivationNode,null);
					return;
				}
			}
			else if (m_ochk_Administration.Checked) {
				m_otxti_Duration.Enabled = false;
				m_obtn_Advanced.Enabled = false;
			}
		}
		/// <summary>
		/// Mirror of the activation handler. Unchecking the activation box re-enters that handler,
		/// which disables duration and Advanced. The first allowed administration type supplies
		/// defaults unless the existing node is already of that kind.
		/// </summary>
		private void m_ochk_Administration_CheckedChanged(object sender, EventArgs e) {
        
			if (m_ochk_Administration.Checked) {
				m_ochk_Activation.Checked = false;
				if (m_oActivationNode == null	|| !m_oActivationNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation)) {
					CDefaultNode oDef;
					foreach (object obj in m_oPossibleActivation) {
						oDef = (CDefaultNode) obj;
						if (oDef.IsType(CMagicPanelNodeNames.AllAdministration_Activation)) {
							LoadActivationProperties(null,oDef);
							break;
						}
					}
				}
				else if (m_oActivationNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation)) {
					LoadActivationProperties(m_oActivationNode,null);
					return;
				}
			}
			else if (m_ochk_Activation.Checked) {
				m_ocmb_Direction.Enabled = false;
			}
		}

		/// <summary>
		/// Translates an enum state value into its display text through m_sStateEnumList and splits
		/// it: a display text "A/L" gives sAdmin "A" and sLogical "L". The text must contain a '/',
		/// since index 1 is read. Only FillUpValuesInLists catches the exception when it does not.
		/// </summary>
		private void GetAdminLogicalStates(string sPropertyToConvert, ref string sAdmin, ref string sLogical) {
			string sTempString = "";
			string [] arrayOfStrings = null;
			sTempString = m_oEnumTranslator.TranslateEnums(sPropertyToConvert, m_sStateEnumList, true);
			arrayOfStrings = sTempString.Split('/');
			sAdmin = arrayOfStrings[0];
			sLogical = arrayOfStrings[1];
		}

		/// <summary>
		/// Rebuilds the logical combo with only the logical parts paired with the given
		/// administrative part, skipping duplicates. For allowed states "A/X", "A/Y" and "B/X" with
		/// admin "A", it lists X and Y. A null list leaves the combo untouched.
		/// </summary>
		private void TrimLogicalList(ArrayList oListToUse, string sCurrentAdminState, ComboBox oLogicalSelection) {
			int iIndex = 0;
			string sTempString = "";
			string sTempAdminString = "";
			string sTempLogicalString = "";
			if (oListToUse != null) {
				oLogicalSelection.Items.Clear();
				for (iIndex=0;iIndex<oListToUse.Count;iIndex++) {
					sTempAdminString = "";
					sTempLogicalString = "";
					sTempString = oListToUse[iIndex].ToString();
					GetAdminLogicalStates(sTempString,ref sTempAdminString,ref sTempLogicalString);
					if (sTempAdminString == sCurrentAdminState) {
						if (!oLogicalSelection.Items.Contains(sTempLogicalString)) {
							oLogicalSelection.Items.Add(sTempLogicalString);
						}
					}
				}
			}
		}
		/// <summary>
		/// The sender's Tag gives the paired logical combo, which is refilled from the allowed list
		/// in the subject combo's Tag. Its selection then prefers the logical part of the default
		/// for the current subject type, or of the All default. Without a default list it prefers
		/// m_sNormalKeyWord, and when neither is offered it takes the first item. An invalid pair
		/// only raises a message; the selection is kept.
		/// </summary>
		private void m_ocmb_Administrative_SelectedIndexChanged(object sender, System.EventArgs e) {
			ComboBox oCtlAdmin = ((ComboBox)sender);
			ComboBox oCtlLogical = (ComboBox)oCtlAdmin.Tag;
			string sPropertyToConvert = "";
			string sTempAdminString = "";
			string sTempLogicalString = "";
			SortedList oDefaultListToUse = null;
			// The default list is chosen by the sender's identity; a sender that is neither known
			// combo leaves it null.
			if (oCtlAdmin == m_ocmb_NewAmin) {
				if (m_ocmb_NewAmin != null) {
					oDefaultListToUse = m_oDefaultValueForNewState;
				}
			}
			else if (oCtlAdmin == m_ocmb_OldAmin) {
				if (m_ocmb_OldAmin != null) {
					oDefaultListToUse = m_oDefaultValueForOldState;
				}
			}
			TrimLogicalList((ArrayList)m_ocmb_SubjectType.Tag,oCtlAdmin.SelectedItem.ToString(),(ComboBox)oCtlAdmin.Tag);
			if (oDefaultListToUse != null) {
				if (oDefaultListToUse.Contains(m_sSiType)) {
					sPropertyToConvert = oDefaultListToUse[m_sSiType].ToString();
				}
				else {
					sPropertyToConvert = oDefaultListToUse[DefaultProperties.All].ToString();
				}
				GetAdminLogicalStates(sPropertyToConvert,ref sTempAdminString,ref sTempLogicalString);
			}
			else {
				sTempLogicalString = m_sNormalKeyWord;
			}
			if (oCtlLogical.Items.Count > 0) {
				if (oCtlLogical.Items.Contains(sTempLogicalString)) {
					oCtlLogical.SelectedItem = sTempLogicalString;
				}
				else {
					oCtlLogical.SelectedIndex = 0;
				}
			}
			if (oCtlAdmin.SelectedIndex >=0) {
				if (!IsValidState(oCtlAdmin, (ComboBox)oCtlAdmin.Tag)) {
					CMessageBox.Show(m_sGeneralError,m_oEnv.m_sGeneralCaption);
				}
			}
		}

		/// <summary>
		/// Returns true when either combo is missing or has no selection, so an absent or empty
		/// pair never blocks OK. Otherwise the helper checks the pair against the selected
		/// subject's display text, using the same enum-list resource id the constructor loads into
		/// m_sSiTypeEnumList.
		/// </summary>
		public bool IsValidState(ComboBox oAdmin, ComboBox oLogical) {
			if ((oAdmin != null) && (oLogical != null) && (oAdmin.SelectedItem != null) && (oLogical.SelectedItem != null)) {
				string sAdmin = oAdmin.SelectedItem.ToString();
				string sLogical = oLogical.SelectedItem.ToString();
				return m_oSpecificHelperClass.IsValidState(sAdmin,
					sLogical,
					m_ocmb_SubjectType.SelectedItem.ToString(),
					91052,m_oEnv,m_oSubjectCompundStateRelation);
			}
			else {
				return true;
			}
		}

		/// <summary>
		/// Only the administrative combo is filled here. The logical combo is refilled by the
		/// administrative selection-change handler each time an administrative item is selected, so
		/// every logical selection below depends on an administrative selection having been made
		/// first. The previous selections are read first, and the try swallows the case where
		/// nothing was selected.
		/// </summary>
		private void FillUpValuesInLists(ArrayList oListToUse, ComboBox oAdmin, ComboBox oLogical, string sSubjectTypeProperty, SortedList oDefaultListToUse, string[] oCurrentValues) {
			int iIndex = 0;
			string sTempString = "";
			string sTempAdminString = "";
			string sTempLogicalString = "";
			string sOldAdmin = "";
			string sOldLogical = "";

			try {
				sOldAdmin = oAdmin.SelectedItem.ToString();
				sOldLogical = oLogical.SelectedItem.ToString();
			}
			catch {}

			oAdmin.BeginUpdate();
			oLogical.BeginUpdate();

			oAdmin.Items.Clear();
			oLogical.Items.Clear();
			oAdmin.Enabled = false;
			oLogical.Enabled = false;

			for (iIndex=0;iIndex<oListToUse.Count;iIndex++) {
				try {
					sTempAdminString = "";
					sTempLogicalString = "";
					sTempString = oListToUse[iIndex].ToString();
					GetAdminLogicalStates(sTempString,ref sTempAdminString,ref sTempLogicalString);
					if (!oAdmin.Items.Contains(sTempAdminString)) {
						oAdmin.Items.Add(sTempAdminString);
					}
				}
				catch (Exception e) {
					CExceptionLogger.WriteException(this.ToString(),e,false);
				}
			}
			// Selection priority: the node's stored pair on first load, otherwise the default for
			// the subject type or the All default. A selection that existed before the refill then
			// overrides either. The first item is taken when nothing matched. Example: old
			// selection "A" still offered, default "B" → "A" ends selected.
			if (m_bSetSelectedItems) {
				if (oAdmin.Items.Count > 0 && oAdmin.Items.Contains(oCurrentValues[0])) {
					oAdmin.SelectedItem = oCurrentValues[0];
				}
				if (oLogical.Items.Count > 0 && oLogical.Items.Contains(oCurrentValues[1])) {
					oLogical.SelectedItem = oCurrentValues[1];
				}
			}
			else {
				string sPropertyToConvert = "";
				sTempAdminString = "";
				sTempLogicalString = "";
				if (oDefaultListToUse.Contains(sSubjectTypeProperty)) {
					sPropertyToConvert = oDefaultListToUse[sSubjectTypeProperty].ToString();
				}
				else {
					sPropertyToConvert = oDefaultListToUse[DefaultProperties.All].ToString();
				}
				GetAdminLogicalStates(sPropertyToConvert,ref sTempAdminString,ref sTempLogicalString);

				if (oAdmin.Items.Contains(sTempAdminString)) {
					oAdmin.SelectedItem = sTempAdminString;
				}
			}
			if (oAdmin.Items.Contains(sOldAdmin)) {
				oAdmin.SelectedItem = sOldAdmin;
			}
			if (oLogical.Items.Contains(sOldLogical)) {
				oLogical.SelectedItem = sOldLogical;
			}
			if (oAdmin.SelectedIndex == -1 && oAdmin.Items.Count > 0) {
				oAdmin.SelectedIndex = 0;
			}
			if (oLogical.SelectedIndex == -1 && oLogical.Items.Count > 0) {
				oLogical.SelectedIndex = 0;
			}
			oAdmin.EndUpdate();
			oLogical.EndUpdate();
			oAdmin.Enabled = true;
			oLogical.Enabled = true;
		}

		/// <summary>
		/// The property's position comes from the node, or from the default node when only a type
		/// is known; a missing property (-1) leaves the pair untouched. When the subject has a
		/// state list, the stored or default value is split into the old or new value array and the
		/// property is enabled in the tree node. The combos' enabled state follows write
		/// permission, and they are filled only with read permission. Without a state list, the
		/// property is disabled in the tree node.
		/// </summary>
		private void FillUpComboBoxs(ComboBox oAdmin, ComboBox oLogical, string sProperty, string sSubjectPropertyValue, SortedList oDefaultList, ArrayList oListToUse, bool bValueFound, bool bOld, CTreeNode oNode, CDefaultNode oDefNode) {

			string[] oStateValues = null;
			int iIndex = 0;
			if (oNode != null) {
				iIndex = oNode.GetPropertyPosition(sProperty);
			}
			else if (oDefNode != null) {
				iIndex = oDefNode.m_oPropertyNames.IndexOf(sProperty);
			}
			if (iIndex >= 0) {
				if (oAdmin != null && oLogical != null) {
					if (bValueFound) {
						string st = "";
						if(oNode != null){
							st = oNode.GetPropertyValue(sProperty);
						}
						else if (oDefNode != null) {
							st = oDefNode.GetDefaultPropertyModifier(sProperty).DefaultValue;
						}
						else {
							return;
						}
						if (bOld) {
							m_oOldStateValues = st.Split('/');
							oStateValues = m_oOldStateValues;
						}
						else {
							m_oNewStateValues = st.Split('/');
							oStateValues = m_oNewStateValues;
						}
						m_oTreeNode.SetDisableStatus(iIndex,false);

						if (CheckForWritePermission(sProperty)) {
							if (oAdmin != null) {
								oAdmin.Enabled = true;
							}
							if (oLogical != null) {
								oLogical.Enabled = true;
							}
						}
						else {
							if (oAdmin != null) {
								oAdmin.Enabled = false;
							}
							if (oLogical != null) {
								oLogical.Enabled = false;
							}
						}
						if (CheckForReadPermission(sProperty)) {
							FillUpValuesInLists(oListToUse,oAdmin,oLogical,sSubjectPropertyValue,oDefaultList,oStateValues);
						}
					}
					else {
						m_oTreeNode.SetDisableStatus(iIndex,true);
					}
				}
			}
		}

		/// <summary>
		/// Translates the selected display text to the internal subject type and lets the helper
		/// adjust the number and sub-number controls and labels. This is skipped when nothing is
		/// selected, when the combo is hidden or for ConditionCounter. The state combos are rebuilt
		/// in every case.
		/// </summary>
		protected virtual void m_ocmb_SubjectType_SelectedIndexChanged(object sender, System.EventArgs e)	{
			if (m_ocmb_SubjectType.SelectedItem != null && m_ocmb_SubjectType.Visible && m_sSelectedNode != CMagicPanelNodeNames.ConditionCounter) {
				string sCurrentType = m_ocmb_SubjectType.SelectedItem.ToString();
				m_sSiType = m_oEnumTranslator.TranslateEnums(sCurrentType,m_sSiTypeEnumList,false);
				m_oSpecificHelperClass.SetupCntrls4LogicalAddr(m_sSiType, m_otxt_Number, m_otxt_SubNumber, m_oLblSiNumber, m_oLblSubNumber, m_oEnv);
			}
			PopulateCompoundCombo();
		}

		/// <summary>
		/// Typing '*' replaces the whole text with "*" and swallows the key. Typing a digit while
		/// the trimmed text equals the all-wildcard value clears the box first, so the digit
		/// replaces the wildcard. Any other key passes through unchanged.
		/// </summary>
		protected void WildCardTest(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			TextBox otxtNumber = (TextBox)sender;
			string sNumber = otxtNumber.Text;
			CBasicHelperClass oTempHelper = new CBasicHelperClass();

			sNumber = oTempHelper.SafeTrim(sNumber);

			if (Char.IsDigit(e.KeyChar)) {
				if (sNumber == DefaultProperties.AllWildCard) {
					otxtNumber.Text = "";
				}
			}
			else if (e.KeyChar == '*') {
				otxtNumber.Text = "*";
				e.Handled = true;
			}
		}

		/// <summary>
		/// Derives the internal subject type and the lookup mode before validating. Counter and
		/// derived-counter subjects are matched by node name. The any-type entry is expanded into
		/// every other type in the combo joined with ':', for example entries Any, A and B give
		/// "A:B".
		/// </summary>
		protected virtual void m_obtn_Validate_Click(object sender, System.EventArgs e) {
			string sNet = "";
			string sPanel = "";
			string sNumber = "";
			string sSubNumber = "";
			bool bPermittedExt = false;

			if (m_ocmb_SubjectType != null) {
				m_sSiType = m_ocmb_SubjectType.SelectedItem.ToString();
				m_sSiType = m_oSpecificHelperClass.SafeTrim(m_sSiType);
				m_sSiType = m_oEnumTranslator.TranslateEnums(m_sSiType,m_sSiTypeEnumList,false);
				if (m_sSiType == COtherEnums.COUNTER || m_sSiType == COtherEnums.DEVCOUNTER) {
					m_bNodeNameChecking = true;
					if (m_sSiType == COtherEnums.COUNTER) {
						m_sNodeName = CMagicPanelNodeNames.Counter;
					}
					else {
						m_sNodeName = CMagicPanelNodeNames.DerivedCounter;
					}
				}
				else {
					m_bNodeNameChecking = false;
					if (m_sSiType == CAllSiTypes.MP_SI_ANY) {
						m_sSiType = "";
						for (int i=0;i<m_ocmb_SubjectType.Items.Count;i++) {
							string sValue = m_oEnumTranslator.TranslateEnums(m_ocmb_SubjectType.Items[i].ToString(),m_sSiTypeEnumList,false);
							if (sValue != CAllSiTypes.MP_SI_ANY) {
								if (m_sSiType == "") {
									m_sSiType = sValue;
								}
								else {
									m_sSiType = m_sSiType + ":" + sValue;
								}
							}
						}
					}
				}
			}

			if (m_otxt_Net != null) {
				sNet = m_oSpecificHelperClass.SafeTrim(m_otxt_Net.Text);
			}

			if (m_otxt_Panel != null) {
				sPanel = m_oSpecificHelperClass.SafeTrim(m_otxt_Panel.Text);
			}

			// An empty number or sub-number counts as "0"; a zero net, panel or number is rejected
			// with an error message before any lookup.
			if (m_otxt_Number != null) {
				sNumber = m_oSpecificHelperClass.SafeTrim(m_otxt_Number.Text);
				if (sNumber == "") {
					sNumber = "0";
				}
			}

			if (m_otxt_SubNumber != null) {
				sSubNumber = m_oSpecificHelperClass.SafeTrim(m_otxt_SubNumber.Text);
				if (sSubNumber == "") {
					sSubNumber = "0";
				}
			}
			if (sNet == "0" || sPanel == "0" || sNumber == "0")
			{
				/// [Mod:TriCond/BugFix:13.09.10:BUG_FIX] Compound state - Cannot select zero for "Pan", "Net" and "Node no".
				CMessageBox.Show(m_oEnv.GetResource(ResourceStringValues.InvalidValueForZero), m_oEnv.m_sGeneralCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			if (m_obtn_Validate != null) {
				bool bResult = false;

	            // For the user subject type no presence lookup is made, and bResult keeps its
	            // initial false.
	            if (m_sSiType == CAllSiTypes.MP_SI_USER)
	            {
					if((sNumber == ((int)CAllSiTypes.PseudoNodeNumberSMMUser).ToString())||
					   (sNumber == ((int)CAllSiTypes.PseudoNodeNumberGeneral).ToString())){
	            	
		            	bResult = false;
	            	}
	            }
	            else
	            {
					// The ground subject type sets the extension-permitted flag for the lookup.
					// IsPresent may rewrite net and sub-number through ref, and on success the
					// returned sub-number is written back into its box.
					if (m_sSiType == CAllSiTypes.MP_SI_GROUND)
					{
						bPermittedExt = true;
					}
	            	bResult = m_oSpecificHelperClass.IsPresent(ref sNet, 
	                                                        sPanel, 
	                                                        sNumber, 
	                                                        true,
	                                                        ref sSubNumber, 
	                                                        !m_bNodeNameChecking, 
	                                                        m_sSiType, 
	                                                        m_sNodeName, 
	                                                        m_oEnv,
	                                                        bPermittedExt);
            	}
				if (bResult) {
					if (m_otxt_SubNumber != null) {
						m_otxt_SubNumber.Text = sSubNumber;
					}
					CMessageBox.Show(m_oEnv.GetResource(ResourceStringValues.MsgValidationSucceed),m_oEnv.m_sGeneralCaption,MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				else {
					CMessageBox.Show(m_oEnv.GetResource(ResourceStringValues.MsgValidationFailed),m_oEnv.m_sGeneralCaption,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Counter types restrict the picker to their node name. FBF is searched as a coupler
		/// limited to FBF100 nodes. The picker's UseEnum lists every non-any subject type in the
		/// combo joined with ',', for example entries Any, A and B give "A,B".
		/// </summary>
		protected virtual void m_obtn_PickOne_Click(object sender, System.EventArgs e) {
			int i;
			string [] Node = null;
			string sNet = "";
			string sPanel = "";
			string sNumber = "";
			string sSubNumber = "";
			if (m_ocmb_SubjectType != null) {
				m_sSiType = m_ocmb_SubjectType.SelectedItem.ToString();
				m_sSiType = m_oSpecificHelperClass.SafeTrim(m_sSiType);
				m_sSiType = m_oEnumTranslator.TranslateEnums(m_sSiType,m_sSiTypeEnumList,false);
				if (m_sSiType == COtherEnums.COUNTER || m_sSiType == COtherEnums.DEVCOUNTER) {
					m_bNodeNameChecking = true;
					if (m_sSiType == COtherEnums.COUNTER) {
						m_sNodeName = CMagicPanelNodeNames.Counter;
					}
					else {
						m_sNodeName = CMagicPanelNodeNames.DerivedCounter;
					}
					Node = new string[1];
					Node[0] = m_sNodeName;
				}
				else if (m_sSiType == CAllSiTypes.MP_SI_FBF) {
					m_sSiType = CAllSiTypes.MP_SI_COUPLER;
					m_bNodeNameChecking = true;
					m_sNodeName = CMagicPanelNodeNames.FBF100;
					Node = new string[1];
					Node[0] = m_sNodeName;
				}
				else {
					m_bNodeNameChecking = false;
				}
			}

			CPickOne oChose = new CPickOne(m_oEnv, m_sSiType, m_bNodeNameChecking, Node,false,false,m_oTreeNode);
			oChose.UseEnum = "";
			for (i=0; i<m_ocmb_SubjectType.Items.Count; i++) {
				string sValue = m_oEnumTranslator.TranslateEnums(m_ocmb_SubjectType.Items[i].ToString(),m_sSiTypeEnumList,false);
				if (sValue != CAllSiTypes.MP_SI_ANY) {
					if (oChose.UseEnum == "") {
						oChose.UseEnum = sValue;
					}
					else {
						oChose.UseEnum = oChose.UseEnum + "," + sValue;
					}
				}
			}

			// The net box is overwritten only while it is disabled. The picked numbers are
			// recorded as the last resolved texts, so the focus-loss handler does not look the
			// node up again, and the picked node drives the state filtering.
			if (oChose.GetValues(ref sNet, ref sPanel, ref sNumber, ref sSubNumber) == DialogResult.OK) {
				if (m_otxt_Net != null) {
					if (!m_otxt_Net.Enabled) {
						m_otxt_Net.Text = sNet;
					}
				}
				if (m_otxt_Panel != null) {
					m_otxt_Panel.Text = sPanel;
				}
				if (m_otxt_Number != null) {
                    m_otxt_Number.Text = sNumber;
                    m_sTempSiNumber = sNumber;
				}
				if (m_otxt_SubNumber != null) {
                    m_otxt_SubNumber.Text = sSubNumber;
                    m_sTempSubNumber = sSubNumber;
				}
                m_oSelectedTreeNode = oChose.SelectedTreeNode;
                PopulateCompoundCombo();
			}
		}

        /// <summary>
        /// Detaches the handlers attached in the load handler and in InitActivation. Removing a
        /// newly created delegate works because delegates compare equal by target and method. It
        /// also empties the allowed-state list in the subject combo's Tag and the default lists,
        /// then drops the references.
        /// </summary>
        public override void DisposeDialogEvents() {
            base.DisposeDialogEvents();

            if (m_ocmb_Command != null) {
                m_ocmb_Command.SelectedValueChanged -= new EventHandler(m_ocmb_Command_SelectedValueChanged);
            }

            if (m_oDefaultValueForNewState != null) {
                m_oDefaultValueForNewState.Clear();
                m_oDefaultValueForNewState = null;
            }
            if (m_oDefaultValueForOldState != null) {
                m_oDefaultValueForOldState.Clear();
                m_oDefaultValueForOldState = null;
            }
            if (m_ocmb_SubjectType != null) {
                m_ocmb_SubjectType.SelectedIndexChanged-=new EventHandler(m_ocmb_SubjectType_SelectedIndexChanged);
                if (m_ocmb_SubjectType.Tag != null) {
                    try {
                        ((ArrayList)m_ocmb_SubjectType.Tag).Clear();
                    }
                    catch (Exception) { }
                    m_ocmb_SubjectType.Tag = null;
                }
            }
            if (m_ocmb_OldAmin != null) {
                m_ocmb_OldAmin.SelectedIndexChanged-=new EventHandler(m_ocmb_Administrative_SelectedIndexChanged);
                m_ocmb_OldAmin.Tag = null;
            }
            if (m_ocmb_OldLogical != null) {
                m_ocmb_OldLogical.Tag = null;
            }
            if (m_ocmb_NewAmin != null) {
                m_ocmb_NewAmin.SelectedIndexChanged-=new EventHandler(m_ocmb_Administrative_SelectedIndexChanged);
                m_ocmb_NewAmin.Tag = null;
            }
            if (m_ocmb_NewLogical != null) {
                m_ocmb_NewLogical.Tag = null;
            }
            if (m_otxt_Number != null) {
                if (m_bWildCardsPermitted) {
                    m_otxt_Number.KeyPress-=new KeyPressEventHandler(WildCardTest);
                }
                m_otxt_Number.LostFocus-=new EventHandler(m_otxt_Number_Leave);
            }
            if (m_otxt_SubNumber != null) {
                if (m_bWildCardsPermitted) {
                    m_otxt_SubNumber.KeyPress-=new KeyPressEventHandler(WildCardTest);
                }
            }
            if (m_obtn_Validate != null) {
                m_obtn_Validate.Click-=new EventHandler(m_obtn_Validate_Click);
                m_otxt_SubNumber.LostFocus-=new EventHandler(m_otxt_Number_Leave);
            }
            if (m_obtn_PickOne != null) {
                m_obtn_PickOne.Click-=new EventHandler(m_obtn_PickOne_Click);
            }
            if (m_otxti_Threshold != null) {
                m_otxti_Threshold.KeyPress-=new KeyPressEventHandler(m_otxti_Threshold_KeyPress);
            }

            if (m_ochk_Activation != null) {
                m_ochk_Activation.CheckedChanged-=new EventHandler(m_ochk_Activation_CheckedChanged);
            }
            if (m_ochk_Administration != null) {
                m_ochk_Administration.CheckedChanged-=new EventHandler(m_ochk_Administration_CheckedChanged);
            }

            if (m_obtn_Advanced != null) {
                m_obtn_Advanced.Click-=new EventHandler(m_obtn_Advanced_Click);
            }
            if (m_ocmb_Action != null) {
                m_ocmb_Action.SelectionChangeCommitted-=new EventHandler(m_ocmb_Action_SelectionChangeCommitted);
            }
            if (m_oActAdmDialog != null && m_oActAdmDialog.Steady != null) {
                m_oActAdmDialog.Steady.CheckedChanged-=new EventHandler(Steady_CheckedChanged);
            }

            if (m_oSubjectCompundStateRelation != null) {
                m_oSubjectCompundStateRelation.Dispose();
            }
            m_oSubjectCompundStateRelation = null;
            m_oSpecificHelperClass = null;
            m_oEnumTranslator = null;
            m_ocmb_SubjectType = null;

            m_ocmb_OldAmin = null;
            m_ocmb_OldLogical = null;
            m_ocmb_NewAmin = null;
            m_ocmb_NewLogical = null;

            m_oOldStateValues = null;
            m_oNewStateValues = null;

            m_otxt_Net = null;
            m_otxt_Panel = null;
            m_otxt_Number = null;
            m_otxt_SubNumber = null;
            m_obtn_Validate = null;
            m_obtn_PickOne = null;
        }

		/// <summary>
		/// The threshold is normalised as an unsigned 64-bit number, so "007" becomes "7" and text
		/// that does not parse becomes "0". The activation is saved first, and a failed save
		/// returns with the dialog still open. Only then is the node replaced if its type was
		/// switched, and the state pairs are checked and written.
		/// </summary>
		protected override void cmdOK_Click(object sender, System.EventArgs e) {
			string sState = "";
			string sErrorString = "";
			bool bValid = true;
			string sdata;
			if (m_otxti_Threshold != null && m_otxti_Threshold.Enabled) {
                sdata = m_otxti_Threshold.Text;
            	try {
                	sdata = UInt64.Parse(sdata).ToString();
            	}
            	catch {
                	sdata = "0";
            	}
				m_otxti_Threshold.Text = sdata;
			}
			if (m_bActivationEnabled) {
				if(!UpdateActivationNode()) 
					return;
				m_oEnv.m_bConfigFileChanged = true;
			}

			if (m_sSelectedNode != m_oTreeNode.GetNodeName()) {
				// THis code executes only when the selected node changes
				bool bAllCondition = false;
				CAllConditionsDependency oAllConditionDependency =null;
				ArrayList oNodes = new ArrayList();
				
				CDefaultNode oDefNode =(CDefaultNode) m_oEnv.m_oDefaultNodesTable[m_sSelectedNode];
				CTreeNode oLinkNode = null;

				/// [Chg:TrgCond:09.09.29:BUG_FIX]All_Conditionを跨いでTriggerCondition⇔ConditionStateと変更するとエラー
				CDeletion oDeletion = (CDeletion) m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
				CAddition oAddition = (CAddition) m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
				CGenericFrmPanelView m_oPanelView = (CGenericFrmPanelView) m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
				
				// Position and parent are read before the forced delete, so the new node is added
				// at the same index under the same parent.
				int index = m_oTreeNode.m_iIndex;
				CTreeNode thisParent = m_oTreeNode.m_oParent;
				
				oDeletion.ForcedDeleteNode(m_oTreeNode, m_oTreeNode.LinkedTreeNode);
				// For condition types, the dependency object is kept in replace mode for the
				// duration of the add and switched back afterwards.
				if (oDefNode.IsType(CMagicPanelNodeNames.AllConditions)) {
					bAllCondition =true;
					oAllConditionDependency = (CAllConditionsDependency) GUIManager.DependencyManager.GetDependencyObject(CMagicPanelNodeNames.AllConditions);
					oAllConditionDependency.ReplaceMode = true;
				}
				oAddition.AddNodes(thisParent, thisParent.LinkedTreeNode, oDefNode, 1, true, index, false, oNodes);
				
				oLinkNode = (CTreeNode) oNodes[0];
				// Installs the mapping built for the new node type, so the base OK writes the
				// controls into the properties of the replacement node, which from here on is
				// m_oTreeNode.
				m_oControlPropertyMapping = m_oTempControlPropertyMapping;
				m_oTreeNode = oLinkNode;
				m_oEnv.AttachObject(CEnvironmentClassKeys.ReplacedWithCTreeNode, oLinkNode);
				
				m_oPanelView.m_otvMainTreeView.SelectedNode = oLinkNode.LinkedTreeNode;
				if (bAllCondition) {
					oAllConditionDependency.ReplaceMode = false;
				}
			}

	        // Each pair is written as "admin/logical" only when it is complete and valid. When a
	        // pair is invalid, the base OK is skipped and the collected messages are shown
	        // instead, though a valid other pair has already been written to the node.
	        if (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.TriggerState || m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.ConditionState) {
				if (!IsValidState(m_ocmb_OldAmin, m_ocmb_OldLogical)) {
					bValid = false;
					sErrorString = m_sOldErrorString;
				}
				else if (m_ocmb_OldAmin != null && m_ocmb_OldLogical != null && m_ocmb_OldAmin.SelectedItem != null && m_ocmb_OldLogical.SelectedItem != null) {
					sState = m_ocmb_OldAmin.SelectedItem.ToString()+"/"+ m_ocmb_OldLogical.SelectedItem.ToString();
					m_oTreeNode.SetPropertyValue(OldCompoundStatePropertyName,sState);
				}

				if (!IsValidState(m_ocmb_NewAmin, m_ocmb_NewLogical)) {
					bValid = false;
					if (sErrorString == "") {
						sErrorString = m_sNewErrorString;
					}
					else {
						sErrorString = sErrorString + ". " + m_sNewErrorString;
					}
				}
				else if (m_ocmb_NewAmin != null && m_ocmb_NewLogical != null && m_ocmb_NewAmin.SelectedItem != null && m_ocmb_NewLogical.SelectedItem != null) {
					sState = m_ocmb_NewAmin.SelectedItem.ToString()+"/"+ m_ocmb_NewLogical.SelectedItem.ToString();
					m_oTreeNode.SetPropertyValue(NewCompoundStatePropertyName,sState);
				}

				if (bValid) {
					base.cmdOK_Click(sender,e);
					return;
				}
				else {
					CMessageBox.Show(sErrorString,m_oEnv.m_sGeneralCaption);
					return;
				}
			}
			base.cmdOK_Click(sender,e);
		}

        protected override void Dispose( bool disposing ) {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Saves the shared dialog into its work node. When the action type changed, the old
		/// activation node is deleted and the work node is added at its place under the parent.
		/// </summary>
		protected bool UpdateActivationNode() {
			ArrayList InvalidList = new ArrayList();
			// Each entry the helper reports as invalid becomes one line of the message, shown
			// under the work node's display name.
			bool succeeded = m_oActAdmDialog.SaveToWorkNode(true,InvalidList);
			if (!succeeded) {
				string sErrorString ="";
				foreach (object obj in InvalidList) {
					sErrorString = sErrorString+obj.ToString()+"\n";
				}
				if (sErrorString !="") {
					CMessageBox.Show(sErrorString,m_oActAdmDialog.WorkNode.m_sDisplayName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				return succeeded;
			}
			DependencyManager.UpdateDisplayNameOfNode(m_oActAdmDialog.WorkNode,m_oActAdmDialog.WorkNode.LinkedTreeNode);
			// A different work node means the action type changed: the old activation node is
			// force-deleted and the work node is added at the old index in both the node model and
			// the tree. It then becomes the dialog's activation node.
			if (m_oActAdmDialog.WorkNode != m_oActivationNode)	{
				int position = m_oActivationNode.m_iIndex;
				CDeletion oUpper = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
				oUpper.ForcedDeleteNode(m_oActivationNode,m_oActivationNode.LinkedTreeNode);
				m_oSpecificHelperClass.AddNode(m_oActAdmDialog.ParentNode,m_oActAdmDialog.WorkNode,position);
				m_oSpecificHelperClass.AddToTree(m_oActAdmDialog.ParentNode.LinkedTreeNode,m_oActAdmDialog.WorkNode,position);
				m_oActivationNode = m_oActAdmDialog.WorkNode;
				DependencyManager.SetFont(m_oActivationNode,false);

			}
			return true;
		}

		/// <summary>
		/// Reuses or creates the Nac_Action working copy; with no activation node it is built from
		/// the default Nac_Action type under the edited node's parent. The current duration and
		/// action are pushed into it before the generic node dialog opens. On OK they are read
		/// back, the copy becomes the helper's work node and the action handler is replayed.
		/// </summary>
		private void m_obtn_Advanced_Click(object sender, System.EventArgs e) {
			CDefaultNode oDef;
			if (m_oActivationNode != null) {
				if(m_oNacTempNode == null)
				{
					if (m_oActivationNode.GetNodeName() == CMagicPanelNodeNames.Nac_Action) {
						m_oNacTempNode = new CTreeNode(m_oActivationNode);
					}
				}
			}
			else {
				if(m_oNacTempNode == null)
				{
					oDef = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Nac_Action];
					m_oNacTempNode = new CTreeNode(oDef);
					m_oNacTempNode.m_oParent = m_oTreeNode.m_oParent;
				}
			}
			CGenericNodeControl oDialog = (CGenericNodeControl) m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
			m_oNacTempNode.SetPropertyValue(m_oEnv.GetResource(20093),m_otxti_Duration.Text);
			if (m_ocmb_Action.SelectedItem != null) {
				m_oNacTempNode.SetPropertyValue(m_oEnv.GetResource(68601),m_ocmb_Action.SelectedItem.ToString());
			}
			if (oDialog.ShowDialogFor(m_oNacTempNode,null,true)== DialogResult.OK) {
				m_otxti_Duration.Text = m_oNacTempNode.GetPropertyValue(m_oEnv.GetResource(20093));
				m_ocmb_Action.SelectedItem = m_oNacTempNode.GetPropertyValue(m_oEnv.GetResource(68601));
				m_oActAdmDialog.WorkNode = m_oNacTempNode;
				m_ocmb_Action_SelectionChangeCommitted(null,null);
			}
		}

        /// <summary>
        /// Called with a node type other than the current one: it sets the type-specific property
        /// names, error messages and subject enum, then fills each enabled, visible control from
        /// that type's default values. With the current type's name, it loads the node's own values
        /// instead.
        /// </summary>
        protected virtual void LoadDialogDefaultProperties(string sNodeName) {
			if (sNodeName != m_oTreeNode.GetNodeName()) {
				m_oTempControlPropertyMapping = new SortedList();
				CDefaultNode oNode = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[sNodeName];

				if (sNodeName == CMagicPanelNodeNames.TriggerState) {
					m_sOldCompoundStatePropertyName = m_oEnv.GetResource(64560);
					m_sNewCompoundStatePropertyName = m_oEnv.GetResource(64561);
					m_sOldErrorString = m_oEnv.GetResource(10276);
					m_sNewErrorString = m_oEnv.GetResource(10277);
					m_sSiTypeEnumList = m_oEnv.GetResource(91052);

				}
				else if (sNodeName == CMagicPanelNodeNames.TriggerCounter) {
					m_sSiTypeEnumList = m_oEnv.GetResource(91056);
				}
				else if (oNode.IsType(CMagicPanelNodeNames.AllConditions)) {
					CPropertyModifiers oModif = oNode.GetDefaultPropertyModifier(m_oEnv.GetResource(64604));
					if (oModif != null) {
						m_sSiTypeEnumList = oModif.Enum;
					}
				}

				foreach (object oItem in m_oControlList.Values) {
					try	{
						Control oControl = (Control)oItem;
						if (oControl.Enabled && oControl.Visible) {
							int iProperty = 0;
							string sProperty = "";
							try {
								// The property id is taken from the control name. For
								// "m_ocmb_rr64563", splitting on '_' gives "rr64563", and removing
								// two characters gives 64563, which is looked up as a resource.
								// Names without that shape map to an empty property name.
								iProperty = CBasicHelperClass.ConvertToInt((oControl.Name.Split('_')[2]).Remove(0,2));
								sProperty = m_oEnv.GetResource(iProperty);
							}
							catch {
								iProperty = 0;
								sProperty = "";
							}
							// Check boxes are ticked when the value equals the ST_YES display
							// text. Combo boxes are refilled from the property's enum before the
							// value is selected. Entries that are not controls raise
							// InvalidCastException and are skipped.
							if (oControl.Name.StartsWith(ControlNameFormats.CheckBox)) {
								if (sProperty != General.PropertyNotFound && oNode.m_oPropertyNames.Contains(sProperty)) {
									m_oTempControlPropertyMapping.Add(sProperty,oControl.Name);
									string sValue = (string)oNode.m_oProperties[oNode.m_oPropertyNames.IndexOf(sProperty)];
									CEnumList oGlobalEnums = (CEnumList) m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
									if (sValue == oGlobalEnums.GetDisplayValue(COtherEnums.ST_YES)) {
										((CheckBox)oControl).Checked = true;
									}
									else {
										((CheckBox)oControl).Checked = false;
									}
								}
							}
							else if (oControl.Name.StartsWith(ControlNameFormats.TextBox)) {
								if (sProperty != General.PropertyNotFound && oNode.m_oPropertyNames.Contains(sProperty)) {
									m_oTempControlPropertyMapping.Add(sProperty,oControl.Name);
									string sValue = (string)oNode.m_oProperties[oNode.m_oPropertyNames.IndexOf(sProperty)];
									oControl.Text = sValue;
								}
							}
							else if (oControl.Name.StartsWith(ControlNameFormats.ComboBox)) {
								if (sProperty != General.PropertyNotFound && oNode.m_oPropertyNames.Contains(sProperty)) {
									m_oTempControlPropertyMapping.Add(sProperty,oControl.Name);
									string sValue = (string)oNode.m_oProperties[oNode.m_oPropertyNames.IndexOf(sProperty)];
									CPropertyModifiers oModif = oNode.GetDefaultPropertyModifier(oNode.m_oPropertyNames.IndexOf(sProperty));
									((ComboBox)oControl).Items.Clear();
									m_oEnumTranslator.PopulateComboBox((ComboBox)oControl,oModif.Enum,true);
									((ComboBox)oControl).SelectedItem = sValue;
								}
							}
						}
					}
					catch (InvalidCastException) {
						continue;
					}
				}
			}
			else {
				LoadDialogOriginalProperties(m_oTreeNode);
			}
		}
		/// <summary>
		/// Same filling as LoadDialogDefaultProperties but with the values stored in the given
		/// node, and it always rebuilds the property-to-control mapping for that node's type.
		/// </summary>
		protected virtual void LoadDialogOriginalProperties(CTreeNode oNode) {
			string sNodeName = oNode.GetNodeName();
			m_oTempControlPropertyMapping = new SortedList();					
			CDefaultNode oDefNode = oNode.m_oDefaultNode;

			if (sNodeName == CMagicPanelNodeNames.TriggerState) {
				m_sOldCompoundStatePropertyName = m_oEnv.GetResource(64560);
				m_sNewCompoundStatePropertyName = m_oEnv.GetResource(64561);
				m_sOldErrorString = m_oEnv.GetResource(10276);
				m_sNewErrorString = m_oEnv.GetResource(10277);
				m_sSiTypeEnumList = m_oEnv.GetResource(91052);

			}
			else if (sNodeName == CMagicPanelNodeNames.TriggerCounter) {
				m_sSiTypeEnumList = m_oEnv.GetResource(91056);
			}
			else if (oDefNode.IsType(CMagicPanelNodeNames.AllConditions)) {
				CPropertyModifiers oModif = oDefNode.GetDefaultPropertyModifier(m_oEnv.GetResource(64604));
				if (oModif != null) {
					m_sSiTypeEnumList = oModif.Enum;
				}
			}

			foreach (object oItem in m_oControlList.Values) {
				try	{
					Control oControl = (Control)oItem;
					if (oControl.Enabled && oControl.Visible) {
						int iProperty = 0;
						string sProperty = "";
						try {
							iProperty = CBasicHelperClass.ConvertToInt((oControl.Name.Split('_')[2]).Remove(0,2));
							sProperty = m_oEnv.GetResource(iProperty);
						}
						catch {
							iProperty = 0;
							sProperty = "";
						}
						if (oControl.Name.StartsWith(ControlNameFormats.CheckBox)) {
							if (sProperty != General.PropertyNotFound && oDefNode.m_oPropertyNames.Contains(sProperty)) {
								m_oTempControlPropertyMapping.Add(sProperty,oControl.Name);
								string sValue = oNode.GetPropertyValue(sProperty);
								CEnumList oGlobalEnums = (CEnumList) m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
								if (sValue == oGlobalEnums.GetDisplayValue(COtherEnums.ST_YES)) {
									((CheckBox)oControl).Checked = true;
								}
								else {
									((CheckBox)oControl).Checked = false;
								}
							}
						}
						else if (oControl.Name.StartsWith(ControlNameFormats.TextBox)) {
							if (sProperty != General.PropertyNotFound && oDefNode.m_oPropertyNames.Contains(sProperty)) {
								m_oTempControlPropertyMapping.Add(sProperty,oControl.Name);
								string sValue = oNode.GetPropertyValue(sProperty);
								oControl.Text = sValue;
							}
						}
						else if (oControl.Name.StartsWith(ControlNameFormats.ComboBox)) {
							if (sProperty != General.PropertyNotFound && oDefNode.m_oPropertyNames.Contains(sProperty)) {
								m_oTempControlPropertyMapping.Add(sProperty,oControl.Name);
								string sValue = oNode.GetPropertyValue(sProperty);
								CPropertyModifiers oModif = oDefNode.GetDefaultPropertyModifier(oDefNode.m_oPropertyNames.IndexOf(sProperty));
								((ComboBox)oControl).Items.Clear();
								m_oEnumTranslator.PopulateComboBox((ComboBox)oControl,oModif.Enum,true);
								((ComboBox)oControl).SelectedItem = sValue;
							}
						}
					}
				}
				catch (InvalidCastException) {
					continue;
				}
			}

		}
		/// <summary>
		/// Translates the selected command through the enum list in resource 91057. The companion
		/// combo gets the OOT_ON entry if it lacks one. Reset and configuration commands force that
		/// entry and lock the combo; other commands leave it enabled. Any exception is swallowed.
		/// </summary>
		protected void m_ocmb_Command_SelectedValueChanged(object sender, System.EventArgs e) {
            string utilizerenum = m_oEnv.GetResource(91057);
            string sTemp = m_oEnumTranslator.TranslateEnums(m_ocmb_Command.SelectedItem.ToString(),utilizerenum,false);
            CEnumList oGlobalEnums = (CEnumList) m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            try {
                ComboBox otemp = (ComboBox)m_oControlList["m_ocmb_rr64562"];
                if (otemp != null) {
                    otemp.Enabled = true;
                    if (!otemp.Items.Contains(oGlobalEnums.GetDisplayValue(COtherEnums.OOT_ON))) {
                        otemp.Items.Add(oGlobalEnums.GetDisplayValue(COtherEnums.OOT_ON));
                    }
                    if (sTemp == COtherEnums.MP_CMD_RESET || sTemp == COtherEnums.MP_CMD_CONFIG) {
                        if (otemp.Items.Contains(oGlobalEnums.GetDisplayValue(COtherEnums.OOT_ON))) {
                            otemp.SelectedItem = oGlobalEnums.GetDisplayValue(COtherEnums.OOT_ON);
                        }
                        otemp.Enabled = false;
                    }
                }
            }
            catch { }            
		}

		/// <summary>
		/// Rebuilds the allowed compound-state list for the selected subject type, narrows it by
		/// the addressed node and stores it in the subject combo's Tag for TrimLogicalList. It then
		/// refills both pairs, from the node when the type is unchanged or from the chosen type's
		/// defaults. The previous Tag list is emptied first.
		/// </summary>
		private void PopulateCompoundCombo() {
			string sCompoundUseSubjectValue = "";
			string sSubjectType = "";
			ArrayList oTemp = new ArrayList();
			bool bValueFound = false;
			if (m_ocmb_SubjectType != null) {
				if (m_ocmb_SubjectType.Tag != null) {
					((ArrayList)m_ocmb_SubjectType.Tag).Clear();
					m_ocmb_SubjectType.Tag = null;
				}
				if(m_ocmb_SubjectType.SelectedItem != null){
					sSubjectType = m_ocmb_SubjectType.SelectedItem.ToString();
					sCompoundUseSubjectValue = m_oEnumTranslator.TranslateEnums(sSubjectType,m_sSiTypeEnumList,false);
					m_sSiType = sCompoundUseSubjectValue;
					bValueFound = m_oSubjectCompundStateRelation.GetList(sCompoundUseSubjectValue,oTemp);
					if (bValueFound) {
						CTreeNode oNode = m_oSpecificHelperClass.SetSelectedTreeNode(m_oTreeNode.m_oParent,CMagicPanelNodeNames.Panel,true);
						// The trouble-bypass state is kept only when the panel's save value for
						// resource 20004 is the USA country name.
						if (m_oSpecificHelperClass.GetSaveValue(m_oEnv.GetResource(20004),oNode) != CountrySaveNames.USA) {
							if (oTemp.Contains(COtherEnums.MP_ET_TROUBLE_BYPASS)) {
								oTemp.Remove(COtherEnums.MP_ET_TROUBLE_BYPASS);
							}
						}
						if(m_sSiType != CAllSiTypes.MP_SI_ANY){
							string sSubTypeName;
							string psubtype="";
							if(m_oSelectedTreeNode != null){
								// Node-based filtering applies to point-type nodes and zones. For
								// a point subject, the usage-type value comes from the node itself
								// or, for a zone, from its connected nodes. The zone loop stops at
								// the first found value that is not trouble, so a zone whose nodes
								// are all trouble ends with the last value read.
								if(m_oSelectedTreeNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.Point) || m_oSelectedTreeNode.GetNodeName()==CMagicPanelNodeNames.Zone){
									if(sCompoundUseSubjectValue == CAllSiTypes.MP_SI_POINT){
										if(m_oSelectedTreeNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.Point)){
											psubtype = m_oSpecificHelperClass.GetSaveValue(m_oEnv.GetResource(20059),m_oSelectedTreeNode);
										}else if(m_oSelectedTreeNode.GetNodeName() == CMagicPanelNodeNames.Zone){
											ArrayList plist1 = new ArrayList();
											m_oSpecificHelperClass.GetConnectedNodes(m_oSelectedTreeNode,plist1,m_oEnv);
											foreach(CTreeNode item in plist1){
												psubtype = m_oSpecificHelperClass.GetSaveValue(m_oEnv.GetResource(20059),item);
												if(psubtype != General.PropertyNotFound){
													if(psubtype != COtherEnums.MP_UT_TROUBLE){
														break;
													}
												}
											}
										}
										// For input nodes, the list is replaced by the one
										// registered for the usage type, as long as that list
										// exists and is not empty.
										if(m_oSelectedTreeNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.Input)){
											ArrayList temp = new ArrayList();
											if(m_oSubjectCompundStateRelation.GetList(psubtype,temp) && temp.Count>0){
												oTemp = temp;
											}
										}
									}
									if (m_oSelectedTreeNode.GetNodeName()==CMagicPanelNodeNames.UnlockAppliance){
										oTemp.Remove(COtherEnums.MP_ET_WARNING);
										oTemp.Remove(COtherEnums.MP_ET_POLLUTION);
										oTemp.Remove(COtherEnums.MP_ET_FIRE_PRE);
										oTemp.Remove(COtherEnums.MP_ET_POLLUTION_LIGHT);
									}
									if (m_oSelectedTreeNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors) && !m_oSelectedTreeNode.m_oDefaultNode.IsType("CHEMICAL")) {
										oTemp.Remove(COtherEnums.MP_ET_TROUBLE_LIGHT);
									}
									// A fire, heat, smoke, supervisory, water or fire-int usage
									// type removes the alarm states of the other five, so only its
									// own alarm kind stays.
									sSubTypeName = psubtype;
									if (sSubTypeName == COtherEnums.MP_UT_FIRE) {
										oTemp.Remove(COtherEnums.MP_ET_WATER);
										oTemp.Remove(COtherEnums.MP_ET_HEAT);
										oTemp.Remove(COtherEnums.MP_ET_SMOKE);
										oTemp.Remove(COtherEnums.MP_ET_SUPERVISORY);
										oTemp.Remove(COtherEnums.MP_ET_FIRE_INT);
									}
									else if (sSubTypeName == COtherEnums.MP_UT_HEAT) {
										oTemp.Remove(COtherEnums.MP_ET_WATER);
										oTemp.Remove(COtherEnums.MP_ET_FIRE);
										oTemp.Remove(COtherEnums.MP_ET_SMOKE);
										oTemp.Remove(COtherEnums.MP_ET_SUPERVISORY);
										oTemp.Remove(COtherEnums.MP_ET_FIRE_INT);
									}
									else if (sSubTypeName == COtherEnums.MP_UT_SMOKE) {
										oTemp.Remove(COtherEnums.MP_ET_WATER);
										oTemp.Remove(COtherEnums.MP_ET_HEAT);
										oTemp.Remove(COtherEnums.MP_ET_FIRE);
										oTemp.Remove(COtherEnums.MP_ET_SUPERVISORY);
										oTemp.Remove(COtherEnums.MP_ET_FIRE_INT);
									}
									else if (sSubTypeName == COtherEnums.MP_UT_SUPERVISORY) {
										oTemp.Remove(COtherEnums.MP_ET_WATER);
										oTemp.Remove(COtherEnums.MP_ET_HEAT);
										oTemp.Remove(COtherEnums.MP_ET_SMOKE);
										oTemp.Remove(COtherEnums.MP_ET_FIRE);
										oTemp.Remove(COtherEnums.MP_ET_FIRE_INT);
									}
									else if (sSubTypeName == COtherEnums.MP_UT_WATER) {
										oTemp.Remove(COtherEnums.MP_ET_HEAT);
										oTemp.Remove(COtherEnums.MP_ET_SMOKE);
										oTemp.Remove(COtherEnums.MP_ET_FIRE);
										oTemp.Remove(COtherEnums.MP_ET_SUPERVISORY);
										oTemp.Remove(COtherEnums.MP_ET_FIRE_INT);
									}
									else if (sSubTypeName == COtherEnums.MP_UT_FIRE_INT) {
										oTemp.Remove(COtherEnums.MP_ET_HEAT);
										oTemp.Remove(COtherEnums.MP_ET_SMOKE);
										oTemp.Remove(COtherEnums.MP_ET_FIRE);
										oTemp.Remove(COtherEnums.MP_ET_SUPERVISORY);
										oTemp.Remove(COtherEnums.MP_ET_WATER);
									}

									sSubTypeName = "";
									// Bypass, blocked and day states are removed when the node has
									// the property and its value is not the yes text; a node
									// without the property keeps them.
									sSubTypeName = m_oSelectedTreeNode.GetPropertyValue(m_sBypass);
									if (sSubTypeName != General.PropertyNotFound && sSubTypeName != m_sYes) {
										oTemp.Remove(COtherEnums.MP_ET_NORMAL_BYPASS);
										oTemp.Remove(COtherEnums.MP_ET_TROUBLE_BYPASS);
										oTemp.Remove(COtherEnums.MP_ET_ALARM_BYPASS);
									}
									sSubTypeName = "";
									sSubTypeName = m_oSelectedTreeNode.GetPropertyValue(m_sBlocked);
									if (sSubTypeName != General.PropertyNotFound && sSubTypeName != m_sYes) {
										oTemp.Remove(COtherEnums.MP_ET_NORMAL_BLOCKED);
										oTemp.Remove(COtherEnums.MP_ET_TROUBLE_BLOCKED);
										oTemp.Remove(COtherEnums.MP_ET_ALARM_BLOCKED);
									}
									sSubTypeName = "";
									sSubTypeName = m_oSelectedTreeNode.GetPropertyValue(m_sDay);
									if (sSubTypeName != General.PropertyNotFound && sSubTypeName != m_sYes) {
										oTemp.Remove(COtherEnums.MP_ET_NORMAL_DAY);
										oTemp.Remove(COtherEnums.MP_ET_ALARM_DAY);
									}

								}
								else if(m_oSelectedTreeNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.Nacs)) {
									// For NAC nodes the yes check has no property-missing guard,
									// so a missing property also removes the bypass and blocked
									// states.
									sSubTypeName = "";
									sSubTypeName = m_oSelectedTreeNode.GetPropertyValue(m_sBypass);
									if (sSubTypeName != m_sYes) {
										oTemp.Remove(COtherEnums.MP_ET_NORMAL_BYPASS);
										oTemp.Remove(COtherEnums.MP_ET_TROUBLE_BYPASS);
									}
									sSubTypeName = "";
									sSubTypeName = m_oSelectedTreeNode.GetPropertyValue(m_sBlocked);
									if (sSubTypeName != m_sYes) {
										oTemp.Remove(COtherEnums.MP_ET_NORMAL_BLOCKED);
										oTemp.Remove(COtherEnums.MP_ET_TROUBLE_BLOCKED);
									}
								}
							}
						}
					}
					m_ocmb_SubjectType.Tag = (ArrayList)oTemp;
					if (m_sSelectedNode == m_oTreeNode.GetNodeName()) {
						FillUpComboBoxs(m_ocmb_OldAmin,
							m_ocmb_OldLogical,
							m_sOldCompoundStatePropertyName,
							sCompoundUseSubjectValue,
							m_oDefaultValueForOldState,
							oTemp,
							bValueFound,
							true,
							m_oTreeNode,null);
						FillUpComboBoxs(m_ocmb_NewAmin,
							m_ocmb_NewLogical,
							m_sNewCompoundStatePropertyName,
							sCompoundUseSubjectValue,
							m_oDefaultValueForNewState,
							oTemp,
							bValueFound,
							false,
							m_oTreeNode,null);
					}
					else {
						FillUpComboBoxs(m_ocmb_OldAmin,
							m_ocmb_OldLogical,
							m_sOldCompoundStatePropertyName,
							sCompoundUseSubjectValue,
							m_oDefaultValueForOldState,
							oTemp,
							bValueFound,
							true,
							null,(CDefaultNode)m_oEnv.m_oDefaultNodesTable[m_sSelectedNode]);
						FillUpComboBoxs(m_ocmb_NewAmin,
							m_ocmb_NewLogical,
							m_sNewCompoundStatePropertyName,
							sCompoundUseSubjectValue,
							m_oDefaultValueForNewState,
							oTemp,
							bValueFound,
							false,
							null,(CDefaultNode)m_oEnv.m_oDefaultNodesTable[m_sSelectedNode]);
					}
				}
			}
		}

		/// <summary>
		/// Returns null for an empty number, "0" or the All value. Otherwise it searches the panel
		/// for nodes whose resource 20010 property equals the selected subject type, plus zones
		/// under the logical grouping when the subject is a point. The first node whose number
		/// matches wins if its sub-number also matches or it has no sub-number property.
		/// </summary>
		private CTreeNode GetSelectedTreeNode(string siNumber, string subNumber) {
			if (siNumber == "" || siNumber == "0" || siNumber == COtherEnums.All) {
				return null;
			}
			ArrayList allNodes = new ArrayList();
			ArrayList tempList = new ArrayList();
			CTreeNode oSelectedNode;
			string sSelectedUtilizer = "";
			if (m_ocmb_SubjectType.SelectedItem != null) {
				string sTemp = m_ocmb_SubjectType.SelectedItem.ToString();
				sSelectedUtilizer = m_oEnumTranslator.TranslateEnums(sTemp,m_sSiTypeEnumList,false);
			}
			CTreeNode oBase = m_oSpecificHelperClass.SetSelectedTreeNode(m_oTreeNode,CMagicPanelNodeNames.Panel,true);
			m_oSpecificHelperClass.GetAllNoddeOfSpecificPropValue(allNodes,oBase,m_oEnv.GetResource(20010),sSelectedUtilizer,true); 
			if (sSelectedUtilizer == CAllSiTypes.MP_SI_POINT) {
				CTreeNode oTempNode = m_oSpecificHelperClass.SetSelectedTreeNode(oBase,CMagicPanelNodeNames.LogicalGrouping,false);
				m_oSpecificHelperClass.GetAllOfSpecificName(allNodes, oTempNode, CMagicPanelNodeNames.Zone, true);
			}
			foreach (object obj in allNodes) {
				oSelectedNode = (CTreeNode) obj;
				if (oSelectedNode.GetPropertyValue(m_oEnv.GetResource(20005)) == siNumber) {
					if (oSelectedNode.GetPropertyValue(m_oEnv.GetResource(20012)) == subNumber) {
						return oSelectedNode;
					}
					else if (oSelectedNode.GetPropertyValue(m_oEnv.GetResource(20012)) == General.DefaultPropertyNotFound) {
						return oSelectedNode;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Builds the selected node's address key as subject type, number and sub-number joined
		/// with '.', using ".0" when there is no sub-number, for example "T.5.0". A zone is keyed
		/// with the point type. The key is looked for in the multi-value list of every area whose
		/// resource 20010 property equals the walk-test display text.
		/// </summary>
		private bool CanOfferWalkTest() {
			string sNet="";
			CTreeNode oNode;
			ArrayList zoneList = new ArrayList();
			ArrayList multiple = new ArrayList();
			ArrayList temp = new ArrayList();
			ArrayList zones = new ArrayList();

			CTreeNode oPanel = m_oSpecificHelperClass.SetSelectedTreeNode(m_oTreeNode,CMagicPanelNodeNames.Panel,true);
			if (m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(20010)) != General.DefaultPropertyNotFound) {
				sNet = m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(20010))+"."+
					m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(20005));
				if (m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(20012)) != General.DefaultPropertyNotFound) {
					sNet += "."+m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(20012));
				}
				else {
					sNet +=".0";					
				}
			}
			else if (m_oSelectedTreeNode.GetNodeName() == CMagicPanelNodeNames.Zone) {
				sNet = CAllSiTypes.MP_SI_POINT+"."+m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(20005))+".0";
			}
			m_oSpecificHelperClass.GetAllOfSpecificName(zoneList,oPanel,CMagicPanelNodeNames.Area,true);
			foreach (object obj in zoneList) {
				CTreeNode oTemp = (CTreeNode) obj;
				if (oTemp.GetPropertyValue(m_oEnv.GetResource(20010)) == m_sWalkTest) {
					zones.Add(oTemp);
				}
			}

			foreach (object node in zones) {
				oNode = (CTreeNode) node;
				oNode.GetMultiplePropertyValues(m_oEnv.GetResource(63902), multiple);
				foreach (object obj in multiple) {
					if (obj.ToString() == sNet) {
						return true;
					}
					else if(obj.ToString() != ""){
						string [] onet = obj.ToString().Split('.');
						m_oSpecificHelperClass.GetAllNoddeOfSpecificPropValue(temp,oPanel,"siType", onet[0].ToString(),true);
						foreach(object ontmp in temp) {
							oNode = (CTreeNode)ontmp;
							if(oNode.GetPropertyValue(m_oEnv.GetResource(20005))== onet[1].ToString()){							
								if(onet[1].ToString() == m_oSelectedTreeNode.GetPropertyValue(m_oEnv.GetResource(20005))){
									return true;
								}
							}
						}
					}
				}
			}
			zones.Clear();
			zoneList.Clear();
			temp.Clear();
			multiple.Clear();
			return false;
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.Size=new Size(300, 300);
			this.Text = "LogicalStateBaseDialog";
		}

		/// <summary>
		/// A digit is rejected when appending it would no longer parse as an int, for example
		/// "2147483647" followed by '1'. Non-digits, and digits typed while text is selected, are
		/// not checked here.
		/// </summary>
		private void m_otxti_Threshold_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if (m_otxti_Threshold.Text != null && m_otxti_Threshold.SelectedText == "" && Char.IsDigit(e.KeyChar)) {
            	string snumber = (m_otxti_Threshold.Text + e.KeyChar.ToString());
            	try {
                	int.Parse(snumber);
            	}
            	catch {
                	e.Handled = true;
            	}
			}
		}

		/// <summary>
		/// Forwards to the helper dialog, which owns the steady/duration logic.
		/// </summary>
		private void Steady_CheckedChanged(object sender, EventArgs e) {
			m_oActAdmDialog.m_ochk_Steady_CheckedChanged(sender,e);
		}
		/// <summary>
		/// Looks the addressed node up again and rebuilds the state lists only when the number or
		/// sub-number text changed since the last lookup, then records the new texts.
		/// </summary>
		private void m_otxt_Number_Leave(object sender, EventArgs e)
		{
            if (m_sTempSiNumber != m_otxt_Number.Text || m_sTempSubNumber != m_otxt_SubNumber.Text) {
                m_oSelectedTreeNode = GetSelectedTreeNode(m_otxt_Number.Text, m_otxt_SubNumber.Text);
                PopulateCompoundCombo();
                m_sTempSiNumber = m_otxt_Number.Text;
                m_sTempSubNumber = m_otxt_SubNumber.Text;
            }
		}
	}
}
