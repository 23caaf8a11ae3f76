/*
 * Drives a dialog for editing one channel tree node: its target (a type, number and sub-number
 * held as one dot-separated string) and its On and Off actions. The load handler reads the stored
 * target, picks up controls by name from the base dialog's control list, and wires the handlers.
 * Each change of type rebuilds two action helpers, which take over the action combo boxes and edit
 * a work node per action. OK writes the target, then saves or replaces each action's activation
 * node under its parent. A day-mode command may appear only once among the actions of sibling
 * channels and within this one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Keeps the On and Off halves in parallel: each has a helper, a parent node, an original
	/// activation node and matching controls, and every step below is done once per half.
	/// </summary>
	public class CChannelDlg : CDefaultDialog
	{
        /// <summary>
        /// Created anew on every type change by m_oCmbSiType_SelectedIndexChanged, so they are null
        /// until the load handler first calls it.
        /// </summary>
        private CActivationAdministrationCommonDailog m_oOnAction;
        private CActivationAdministrationCommonDailog m_oOffAction;
        private System.Windows.Forms.ComboBox m_oOnActionActivation;
        private System.Windows.Forms.ComboBox m_oOnActionDirection;
		private System.Windows.Forms.GroupBox m_oGrpOnActionDirection;
		private System.Windows.Forms.TextBox m_oOnActionDuration;
		private System.Windows.Forms.CheckBox m_oOnActionSteady;
        private System.Windows.Forms.ComboBox m_oOffActionActivation;
		private System.Windows.Forms.ComboBox m_oOffActionDirection;
		private System.Windows.Forms.GroupBox m_oGrpOffActionDirection;
		private System.Windows.Forms.TextBox m_oOffActionDuration;
		private System.Windows.Forms.CheckBox m_oOffActionSteady;
		private System.Windows.Forms.GroupBox m_oGrpOnAction;
		private System.Windows.Forms.GroupBox m_oGrpOffAction;
		private System.Windows.Forms.GroupBox m_oGrpMain;
		
		/// <summary>
		/// The On/Off action nodes are children of the edited channel, and the activation nodes are
		/// the stored ones found under them at load; these are null when the channel has none yet.
		/// </summary>
		private	CTreeNode	m_oOnActionNode;
		private	CTreeNode	m_oOffActionNode;
        private CTreeNode m_oOnActionActivationNode;
		private CTreeNode	m_oOffActionActivationNode;

	    private MagicPanelDependency.CMagicPanelSpecificHelperClass m_oSpecificHelperClass;
	    private CChannelActivity m_oChannelActivityClass;
	    private CEnumsTranslater m_oEnumTranslator;
	    private CPropertyModifiers m_oPropertyModifier;
	    
	    private string m_sSiTypeEnumList;
	    private string m_sTarget;
	    private string m_sYesNoEnum;
		/// <summary>
		/// True from construction until the end of the load handler, so the first forced
		/// type-change call does not clear the address or overwrite the stored target.
		/// </summary>
		private bool m_bInit;
        private string m_sSiType = null;
				
		private System.Windows.Forms.TextBox m_oTxtNumber;
		private System.Windows.Forms.TextBox m_oTxtSubNumber;
		private System.Windows.Forms.Label m_olbl_SiNumber;
		private System.Windows.Forms.Label m_olbl_SubNumber;
		private System.Windows.Forms.ComboBox m_oCmbSiType;
		private System.Windows.Forms.Button m_oBtnSelect;
		private System.Windows.Forms.Button m_oBtnValidate;
        
        /// <summary>
        /// Type part of the target as read at load, before translation; a type change compares
        /// against it to decide whether the stored activation nodes can be reused.
        /// </summary>
        private string m_sOriginalSiType;
        /// <summary>
        /// Display text of the day-mode command, matched against combo box items rather than the
        /// saved enum value.
        /// </summary>
        private string m_sDayMode;
        /// <summary>
        /// Set at load to the first sibling channel whose actions use day mode; when non-null, day
        /// mode is removed from both action lists.
        /// </summary>
        private CTreeNode m_oChannelWithDayModeOff;
		private string UsingDayModeKey { get { return "UsingDayModeKey"; } }

        private System.ComponentModel.Container components = null;

        public static string NoActionOrAdministration = "-";

        /// <summary>
        /// The type list is read from the environment before InitializeComponent so the day-mode
        /// display text is ready before any control exists; the action node fields are only filled
        /// later by the load handler.
        /// </summary>
        public CChannelDlg(CEnvironmentClass Env) 
			: base(Env)
		{
            CEnumList oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            m_sDayMode = oEnumList.GetDisplayValue(MagicPanelConstants.COtherEnums.MP_CMD_DAYMODE);

		    InitializeComponent();

		    m_oSpecificHelperClass = new MagicPanelDependency.CMagicPanelSpecificHelperClass();
		    m_oChannelActivityClass = new CChannelActivity(m_oEnv);
		    m_oEnumTranslator = new CEnumsTranslater(m_oEnv);

		    // Resource keys for the type enum list, the target property name and the yes/no enum;
		    // they are passed straight to the helpers and the tree node.
		    m_sSiTypeEnumList = m_oEnv.GetResource(91098);
		    m_sTarget = m_oEnv.GetResource(69603);
		    m_sYesNoEnum = m_oEnv.GetResource(91000);
            m_sOriginalSiType = null;

            m_oOnActionNode = null;
            m_oOffActionNode = null;
            m_oOnActionActivationNode = null;
            m_oOffActionActivationNode = null;
            
            // Cleared again at the end of CNodeDialog_Load.
            m_bInit = true;
		}


        /// <summary>
        /// Builds a fresh, unsaved activation node from the default template for the type; only the
        /// back reference to the parent is set here, and the node joins the parent's children in
        /// SaveWorkNodes once OK succeeds.
        /// </summary>
        private CTreeNode CreateNewWorkNode(string sSiType, CTreeNode oParent)
        {
            CTreeNode oWorkNode = new CTreeNode(GetDefaultNodeObject(sSiType));
                
            oWorkNode.m_oParent = oParent;

            return oWorkNode;
        }


        /// <summary>
        /// Maps a translated type value to a template in the environment's default node table; a
        /// type not listed leaves the result null.
        /// </summary>
        private CDefaultNode GetDefaultNodeObject(string sSiType)
        {
            CDefaultNode defaultNode = null;

            switch (sSiType)
            {
                case "MP_SI_POINT":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable["POINT_ACTION"];
                    break;

                case "MP_SI_PANEL":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable["PANEL_ACTION"];
                    break;

                // All these group types share the point template, while the output group below
                // uses the set template.
                case "MP_SI_SET":
                case "MP_SI_BLOCK_GROUP":
                case "MP_SI_BYPASS_GROUP":
                case "MP_SI_INPUT_GROUP":
                case "MP_SI_WT_GROUP":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable["POINT_ACTION"];
                    break;

                case "MP_SI_OUTPUT_GROUP":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable["SET_ACTION"];
                    break;

                case "MP_SI_STATUS":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[MagicPanelConstants.CMagicPanelNodeNames.Status_Action];
                    break;

                case "MP_SI_HVAC":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[MagicPanelConstants.CMagicPanelNodeNames.HVAC_Action];
                    break;

                case "MP_SI_CONTROL":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[MagicPanelConstants.CMagicPanelNodeNames.Control_Action];
                    break;

                case "MP_SI_DOORHOLDER":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[MagicPanelConstants.CMagicPanelNodeNames.Door_Action];
                    break;

                case "MP_SI_NAC":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[MagicPanelConstants.CMagicPanelNodeNames.Nac_Action];
                    break;

                case "MP_SI_FIREEXTINGUISHER":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[MagicPanelConstants.CMagicPanelNodeNames.Fire_Action];
                    break;

                case "MP_SI_CITYTIE":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[MagicPanelConstants.CMagicPanelNodeNames.Citytie_Action];
                    break;

                case "MP_SI_KEYDEPOT":
                    defaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[MagicPanelConstants.CMagicPanelNodeNames.Keydepot_Action];
                    break;
            }

            return defaultNode;
        }


        /// <summary>
        /// Returns true when the first non-visible node under either the On or the Off action holds
        /// the day-mode command as its saved value; despite the name, both actions are checked. Any
        /// exception raised while reading these nodes is swallowed and reported as false.
        /// </summary>
        private bool IsDayModeOffUsed(CTreeNode oChannel, CBasicHelperClass oHelperClass)
        {
            bool bFound = false;

            try
            {
                // Resource key of the property whose saved value is compared with the day-mode
                // enum.
                string sEnumKey = m_oEnv.GetResource(20091);
                
                CTreeNode nonVisAction = oChannel.GetNode(MagicPanelConstants.CMagicPanelNodeNames.OnAction).GetNonVisibleNode(0);
                CTreeNode offAction = oChannel.GetNode(MagicPanelConstants.CMagicPanelNodeNames.OffAction).GetNonVisibleNode(0);

                if (nonVisAction != null)
                {
                    if (oHelperClass.GetSaveValue(sEnumKey, nonVisAction) == MagicPanelConstants.COtherEnums.MP_CMD_DAYMODE)
                    {
                        return true;
                    }
                }

                if (offAction != null)
                {
                    if (oHelperClass.GetSaveValue(sEnumKey, offAction) == MagicPanelConstants.COtherEnums.MP_CMD_DAYMODE)
                    {
                        return true;
                    }
                }
            }
            catch
            {
            }

            return bFound;
        }


        /// <summary>
        /// Runs the base load first, then does the channel-specific setup; the order of the steps
        /// below matters because several handlers must not fire during setup.
        /// </summary>
        protected override void CNodeDialog_Load(object sender, System.EventArgs e)
        {
            string sSiType = "";
            string sNumber = "";
            string sSbnumber = "";
            string sTarget = null;

            CTreeNode oChannel = null;

            int iIndex = 0;

            CBasicHelperClass oHelper = new CBasicHelperClass();

            // The controls and the edited tree node are only read after this base call.
            base.CNodeDialog_Load(sender, e);

            m_oChannelWithDayModeOff = null;

            // Scans the siblings of the edited channel, skipping the channel itself, and stops at
            // the first one that already uses day mode.
            for (iIndex = 0; iIndex < m_oTreeNode.m_oParent.m_iNoOfSubNodes; iIndex++)
            {
                oChannel = m_oTreeNode.m_oParent.GetNode(iIndex);

                if (oChannel != m_oTreeNode && IsDayModeOffUsed(oChannel, oHelper))
                {
                    m_oChannelWithDayModeOff = oChannel;
                    break;
                }
            }

            // Controls are looked up by name in the base dialog's control list and are not created
            // by this class.
            m_oCmbSiType = (ComboBox)m_oControlList["m_ocmb_SiType"];
            m_oTxtNumber = (TextBox)m_oControlList["m_otxti_Number"];
            m_oTxtSubNumber = (TextBox)m_oControlList["m_otxti_SubNumber"];
            m_olbl_SiNumber = (Label)m_oControlList["m_olbl_Number"];
            m_olbl_SubNumber = (Label)m_oControlList["m_olbl_Subnumber"];
            m_oBtnSelect = (Button)m_oControlList["m_obtn_Select"];
            m_oBtnValidate = (Button)m_oControlList["m_obtn_Validate"];

            sTarget = m_oTreeNode.GetPropertyValue(m_sTarget);

            m_oPropertyModifier = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(m_sTarget);

            // Splits the stored target at '.' into type, number and sub-number; cmdOK_Click writes
            // it in the same form, so a channel of some type with number 12 and a blank sub-number
            // is stored as "<type>.12.0".
            m_oSpecificHelperClass.BreakUpConnectedWith(sTarget, ref sSiType, ref sNumber, ref sSbnumber, '.');

            // Kept untranslated so later comparisons with translated values from the combo box
            // match the stored enum form.
            m_sOriginalSiType = sSiType;

            // Converts the stored enum value into the display text that the combo box shows.
            sSiType = m_oEnumTranslator.TranslateEnums(sSiType, m_oPropertyModifier.Enum, true);

            m_oCmbSiType.Items.Clear();
            // Fills the type list from the target property's enum and sorts it, so SelectedItem
            // must be matched by text, not index.
            m_oEnumTranslator.PopulateComboBox(m_oCmbSiType, m_oPropertyModifier.Enum, true);
            m_oCmbSiType.Sorted = true;

            //On Action Dialog items
            m_oOnActionNode = m_oTreeNode.GetNode(MagicPanelConstants.CMagicPanelNodeNames.OnAction);
            // These lookups assume the channel always has On and Off action children; the
            // activation nodes may still be null.
            m_oOffActionNode = m_oTreeNode.GetNode(MagicPanelConstants.CMagicPanelNodeNames.OffAction);
            m_oOnActionActivationNode =
                   m_oOnActionNode.GetNonVisibleNodeByType(MagicPanelConstants.CMagicPanelNodeNames.AllActivationNodes);
            m_oOffActionActivationNode =
                   m_oOffActionNode.GetNonVisibleNodeByType(MagicPanelConstants.CMagicPanelNodeNames.AllActivationNodes);
            
            m_oOnActionActivation = (ComboBox)m_oControlList["m_ocmb_Action"];
            m_oOnActionDirection = (ComboBox)m_oControlList["m_ocmb_Direction"];
            m_oGrpOnActionDirection = (GroupBox)m_oControlList["m_ogrp_Direction"];
            m_oOnActionDuration = (TextBox)m_oControlList["m_otxti_Duration"];

            m_oOnActionSteady = (CheckBox)m_oControlList["m_ochk_Steady1"];
            
            // The steady check boxes are optional, so each subscription is guarded.
            if (m_oOnActionSteady != null)
            {
                m_oOnActionSteady.CheckedChanged += new System.EventHandler(m_oOnActionSteady_CheckedChanged);
            }

            //Off Action Dialog items
            m_oOffActionActivation = (ComboBox)m_oControlList["m_ocmb_Action2"];
            m_oOffActionDirection = (ComboBox)m_oControlList["m_ocmb_Direction2"];
            m_oGrpOffActionDirection = (GroupBox)m_oControlList["m_ogrp_Direction2"];
            m_oOffActionDuration = (TextBox)m_oControlList["m_otxti_Duration2"];

            m_oOffActionSteady = (CheckBox)m_oControlList["m_ochk_Steady2"];
            
            if (m_oOffActionSteady != null)
            {
                m_oOffActionSteady.CheckedChanged += new System.EventHandler(m_oOffActionSteady_CheckedChanged);
            }
			
            if (m_oBtnSelect != null)
            {
            	m_oBtnSelect.Click += new EventHandler(m_oBtnSelect_Click);
            }

            if(m_oBtnValidate != null)
            {
            	m_oBtnValidate.Click += new EventHandler(m_oBtnValidate_Click);
            }

           // The type is selected before the SelectedIndexChanged handler is attached, and the
           // handler is then run by hand with m_bInit still true, so it builds the action helpers
           // without clearing the address.
           m_oCmbSiType.SelectedItem = sSiType;
           m_oCmbSiType_SelectedIndexChanged(null, null);

           // Written after the forced handler call so the stored address replaces the fixed 1/0
           // that the handler puts in for a panel type; the TextChanged handlers are not attached
           // yet, so these writes do not rebuild the target.
           m_oTxtNumber.Text = sNumber;
           m_oTxtSubNumber.Text = sSbnumber;           

           if (m_oCmbSiType != null)
           {
                m_oCmbSiType.SelectedIndexChanged += new System.EventHandler(m_oCmbSiType_SelectedIndexChanged);
           }

           if (m_oTxtNumber != null)
           {
        	   m_oTxtNumber.TextChanged += new EventHandler(m_oTxtNumber_TextChanged);
           }

           if (m_oTxtSubNumber != null)
           {
        	   m_oTxtSubNumber.TextChanged += new EventHandler(m_oTxtSubNumber_TextChanged);
           }

            // From here on a type change clears the address and resets the target.
            m_bInit = false;

            // A stored duration of "0" on an enabled field means steady: the box is checked and
            // the duration field locked. The CheckedChanged handler is already attached, so
            // checking the box also passes the change on to the action helper.
            if (m_oOnActionDuration != null && m_oOnActionDuration.Enabled == true && m_oOnActionDuration.Text == "0" && m_oOnActionSteady != null && m_oOnActionSteady.Enabled == true)
            {
                m_oOnActionSteady.Checked = true;
                m_oOnActionDuration.Enabled = false;
            }

            if (m_oOffActionDuration != null && m_oOffActionDuration.Enabled == true && m_oOffActionDuration.Text == "0" && m_oOffActionSteady != null && m_oOffActionSteady.Enabled == true)
            {
                m_oOffActionSteady.Checked = true;
                m_oOffActionDuration.Enabled = false;
            }

            // The dependency manager decides whether the channel may be edited; if not, all three
            // group boxes are disabled, and DisposeDialogEvents re-enables them.
            CChannelDependency oDependencyObject = (CChannelDependency)DependencyManager.GetDependencyObject(MagicPanelConstants.CMagicPanelNodeNames.Channel);

            bool bIsChannelReadOnly = oDependencyObject.IsChannelReadOnly(m_oTreeNode);

            if (bIsChannelReadOnly == true)
            {
                m_oGrpOnAction = (GroupBox)m_oControlList["m_ogrp_OnAction"];
                m_oGrpOffAction = (GroupBox)m_oControlList["m_ogrp_OffAction"];
                m_oGrpMain = (GroupBox)m_oControlList["m_ogrp_Main"];

                m_oGrpOnAction.Enabled = false;
                m_oGrpOffAction.Enabled = false;
                m_oGrpMain.Enabled = false;
            }
        }
		
		/// <summary>
		/// Opens the pick dialog for the currently selected type with all categories allowed, and
		/// copies the chosen address into the two text boxes on OK.
		/// </summary>
		private void m_oBtnSelect_Click(object sender, EventArgs e)
        {
			string[] sSelectedCategory = new string[1];
			string sCategory = "";
			string sLongDesc = "";	//Long description of the selected object
			string sSiAddress = "";
			string sSubAddress = "";
			
			sSelectedCategory[0] = DefaultProperties.All;

			// Display text is trimmed and translated back to the enum value that the pick dialog
			// expects.
			m_sSiType = m_oSpecificHelperClass.SafeTrim(m_oCmbSiType.SelectedItem.ToString());
			
			m_sSiType = m_oEnumTranslator.TranslateEnums(m_sSiType, m_sSiTypeEnumList, false);

			CPickOne oPickOneDialog = new CPickOne(
				m_oEnv, m_sSiType, false, 
				sSelectedCategory, 
				false, 
                false,
				m_oTreeNode);

            // The text box writes already raise TextChanged, because its handler is attached after
            // load.
            if (oPickOneDialog.GetValues(ref sCategory, ref sLongDesc, ref sSiAddress, ref sSubAddress) == System.Windows.Forms.DialogResult.OK)
			{
                if (m_oTxtNumber != null)
				    m_oTxtNumber.Text = sSiAddress;

                if (m_oTxtSubNumber != null)
				    m_oTxtSubNumber.Text = sSubAddress;
			}

            // Runs whatever the dialog result, so for the address-dependent types the target and
            // action lists are rebuilt even after a cancel.
            this.m_oTxtNumber_TextChanged(null, null);
		}
		
		/// <summary>
		/// Checks the typed address against the configuration and shows a message either way; it
		/// does not change the target.
		/// </summary>
		private void m_oBtnValidate_Click(object sender, EventArgs e)
		{
			// Address mode "1" means a single address; both categories are passed to IsPresent.
			string sCategory = "1";  //set the address mode to one address for a Channel
			string sCategory2 = "1";
			string sNumber = "";
			string sSubNumber = "";
			string sPeg = "";
			
			//get the selected channel type
			m_sSiType = m_oSpecificHelperClass.SafeTrim(m_oCmbSiType.SelectedItem.ToString());
			m_sSiType = m_oEnumTranslator.TranslateEnums(m_sSiType, m_sSiTypeEnumList, false);
			//get the current address of the Channel
			sNumber = m_oSpecificHelperClass.SafeTrim(m_oTxtNumber.Text);
			sSubNumber = m_oSpecificHelperClass.SafeTrim(m_oTxtSubNumber.Text);

			// Number "0" is rejected before the lookup with the same error as a failed lookup.
			if(sNumber == "0")
			{
				CMessageBox.Show(m_oEnv.GetResource(10278), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

            // IsPresent takes the sub-number by reference, so a match can return a corrected
            // sub-number, which is written back to the text box.
            if (m_oSpecificHelperClass.IsPresent(ref sCategory,
                                                 sCategory2,
                                                 sNumber,
                                                 true,
                                                 ref sSubNumber,
                                                 true,
                                                 m_sSiType,
                                                 sPeg,
                                                 m_oEnv, false))
            {
                if (m_oTxtSubNumber != null)
                    m_oTxtSubNumber.Text = sSubNumber;

                CMessageBox.Show(m_oEnv.GetResource(90228), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                CMessageBox.Show(m_oEnv.GetResource(10278), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
		}

        /// <summary>
        /// Shared by both action combo boxes: if the box just changed and the other box both show
        /// day mode, the other box is reset to its first item, so the channel never uses day mode
        /// in both actions.
        /// </summary>
        private void CheckForDayMode(Object sender, EventArgs e)
        {
            ComboBox currentBox = (ComboBox)sender;
            ComboBox contraryBox;

            // The sender decides which box is the other one; any box other than the On box is
            // treated as the Off box.
            if (currentBox == m_oOnActionActivation)
            {
                contraryBox = m_oOffActionActivation;
            }
            else
            {
                contraryBox = m_oOnActionActivation;
            }

            // Null selections are skipped so an empty box never matches.
            if (currentBox.SelectedItem != null && currentBox.SelectedItem.ToString() == m_sDayMode &&
                contraryBox.SelectedItem != null && contraryBox.SelectedItem.ToString() == m_sDayMode)
            {
                contraryBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds everything that depends on the type: the address fields, both action helpers,
        /// their work nodes and the day-mode filtering.
        /// </summary>
        private void m_oCmbSiType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sSiType = null;
            string sActivationOrAdminEnum = null;

            // The selection is translated back to the enum value used for all comparisons below
            // and stored in m_sSiType for the TextChanged handlers.
            sSiType = m_oCmbSiType.SelectedItem.ToString();

            sSiType = m_oEnumTranslator.TranslateEnums(sSiType, m_sSiTypeEnumList, false);

            m_sSiType = sSiType;

            // The old helper's handlers are removed before it is dropped; delegates built from the
            // same method and instance compare equal, so the removal works, and without it a
            // discarded helper would keep reacting to the shared combo box.
            if (m_oOnAction != null)
            {
                m_oOnActionActivation.SelectedIndexChanged -= new EventHandler(m_oOnAction.ActionComboBoxSelectedIndexChange);
                m_oOnActionActivation.SelectedIndexChanged -= new EventHandler(CheckForDayMode);

                m_oOnAction = null;
            }

            if (m_oOffAction != null)
            {
                m_oOffActionActivation.SelectedIndexChanged -= new EventHandler(m_oOffAction.ActionComboBoxSelectedIndexChange);
                m_oOffActionActivation.SelectedIndexChanged -= new EventHandler(CheckForDayMode);

                m_oOffAction = null;
            }

            // After load, a type change makes the old address meaningless, so the fields are
            // emptied and the target reset to the new type with address ".0.0".
            if (!m_bInit)
            {
                if (m_oTxtNumber != null)
                    m_oTxtNumber.Clear();

                if (m_oTxtSubNumber != null)
                    m_oTxtSubNumber.Clear();

                m_oTreeNode.SetPropertyValue(m_sTarget, sSiType + ".0.0");
            }

            // A panel type always has address 1/0, so the fields and both address buttons are
            // locked.
            if (sSiType == MagicPanelConstants.CAllSiTypes.MP_SI_PANEL)
            {
                m_oTxtNumber.Text = "1";
                m_oTxtNumber.Enabled = false;
                m_oTxtSubNumber.Text = "0";
                m_oTxtSubNumber.Enabled = false;
                m_oBtnSelect.Enabled = false;	//disable the select btn
                m_oBtnValidate.Enabled = false; //disable the validate btn
            }
            else
            {
                m_oTxtNumber.Enabled = true;
                m_oTxtSubNumber.Enabled = true;
                m_oBtnSelect.Enabled = true;
                m_oBtnValidate.Enabled = true;
                // For other types the helper sets up the address fields and labels to suit the
                // type.
                m_oSpecificHelperClass.SetupCntrls4LogicalAddr(m_sSiType, m_oTxtNumber, m_oTxtSubNumber, m_olbl_SiNumber, m_olbl_SubNumber, m_oEnv);
            }

            // NAC and city-tie types get their own helper classes, and every other type uses the
            // common one; the On and Off helpers are always of the same class.
            if (sSiType == MagicPanelConstants.CAllSiTypes.MP_SI_NAC)
            {
                m_oOnAction = new CNACActivation(m_oEnv); ;
                m_oOffAction = new CNACActivation(m_oEnv); ;
            }
            else if (sSiType == MagicPanelConstants.CAllSiTypes.MP_SI_CITYTIE)
            {
                m_oOnAction = new CCityTieAct(m_oEnv); ;
                m_oOffAction = new CCityTieAct(m_oEnv); ;
            }
            else
            {
                m_oOnAction = new CActivationAdministrationCommonDailog(m_oEnv); ;
                m_oOffAction = new CActivationAdministrationCommonDailog(m_oEnv); ;
            }

            // On Action 
            m_oOnAction.AggregationMode = true;
			// Both helpers run in aggregation mode and allow a "none" choice; choosing none makes
			// SaveWorkNodes delete the stored activation node.
			m_oOnAction.NoneAllowedforActivation = true;
            m_oOnAction.ParentNode = m_oOnActionNode;
            m_oOnAction.ActionOrActivation = m_oOnActionActivation;
            m_oOnAction.Duration = m_oOnActionDuration;
            m_oOnAction.Steady = m_oOnActionSteady;
            m_oOnAction.Direction = m_oOnActionDirection;
            m_oOnAction.DirectionLblCntrl = m_oGrpOnActionDirection;
            // The helper's handler is attached before the day-mode check, so both run on every
            // selection change of the On box.
            m_oOnActionActivation.SelectedIndexChanged += new EventHandler(m_oOnAction.ActionComboBoxSelectedIndexChange);
            m_oOnActionActivation.SelectedIndexChanged += new EventHandler(CheckForDayMode);

            // Off Action
            m_oOffAction.AggregationMode = true;
			m_oOffAction.NoneAllowedforActivation = true;
            m_oOffAction.ParentNode = m_oOffActionNode;
            m_oOffAction.ActionOrActivation = m_oOffActionActivation;
            m_oOffAction.Direction = m_oOffActionDirection;
            m_oOffAction.DirectionLblCntrl = m_oGrpOffActionDirection;
            m_oOffAction.Duration = m_oOffActionDuration;
            m_oOffAction.Steady = m_oOffActionSteady;
            m_oOffActionActivation.SelectedIndexChanged += new EventHandler(m_oOffAction.ActionComboBoxSelectedIndexChange);
            m_oOffActionActivation.SelectedIndexChanged += new EventHandler(CheckForDayMode);

			// While the type is still the stored one and an activation node exists, that node is
			// edited in place; the false flag is passed for an existing node and true for a new
			// one.
			if (sSiType == m_sOriginalSiType && m_oOnActionActivationNode != null)
			{
				m_oOnAction.WorkNode = m_oOnActionActivationNode;
                sActivationOrAdminEnum = m_oSpecificHelperClass.ActivationAndAdministrationEnum(m_oOnAction.WorkNode, m_oEnv);                
				m_oOnAction.ActionEnum = sActivationOrAdminEnum;
				m_oOnAction.FillUpActionComboBox(m_oOnAction.WorkNode, false);
			}
			else
			{
				// Otherwise a fresh template node is used, and the stored node stays in the tree
				// until SaveWorkNodes replaces it on OK.
				m_oOnAction.WorkNode = CreateNewWorkNode(sSiType, m_oOnAction.ParentNode);
                sActivationOrAdminEnum = m_oSpecificHelperClass.ActivationAndAdministrationEnum(m_oOnAction.WorkNode, m_oEnv);                
				m_oOnAction.ActionEnum = sActivationOrAdminEnum;
				m_oOnAction.FillUpActionComboBox(m_oOnAction.WorkNode, true);
			}
			
			if (sSiType == m_sOriginalSiType && m_oOffActionActivationNode != null)
			{
				m_oOffAction.WorkNode = m_oOffActionActivationNode;
                sActivationOrAdminEnum = m_oSpecificHelperClass.ActivationAndAdministrationEnum(m_oOffAction.WorkNode, m_oEnv);                
				m_oOffAction.ActionEnum = sActivationOrAdminEnum;
				m_oOffAction.FillUpActionComboBox(m_oOffAction.WorkNode, false);
			}
			else
			{
		        m_oOffAction.WorkNode = CreateNewWorkNode(sSiType, m_oOffAction.ParentNode);
                sActivationOrAdminEnum = m_oSpecificHelperClass.ActivationAndAdministrationEnum(m_oOffAction.WorkNode, m_oEnv);                
		        m_oOffAction.ActionEnum = sActivationOrAdminEnum;
		        m_oOffAction.FillUpActionComboBox(m_oOffAction.WorkNode, true);
			}

            // When a sibling channel already uses day mode, the item is removed from both lists;
            // if the removed item was the selection, the first item is selected instead.
            if (m_oChannelWithDayModeOff != null)
            {
                if (m_oOnActionActivation.Items.Contains(m_sDayMode) == true)
                {
                    m_oOnActionActivation.Items.Remove(m_sDayMode);

                    if (m_oOnActionActivation.SelectedItem == null)
                    {
                        m_oOnActionActivation.SelectedIndex = 0;
                    }
                }

                if (m_oOffActionActivation.Items.Contains(m_sDayMode) == true)
                {
                    m_oOffActionActivation.Items.Remove(m_sDayMode);

                    if (m_oOffActionActivation.SelectedItem == null)
                    {
                        m_oOffActionActivation.SelectedIndex = 0;
                    }
                }
            }
        }


        /// <summary>
        /// Saves one helper's work node and brings the tree in line with it; oCheckAgainst is the
        /// activation node found at load, or null. Returns false only when the helper's own save
        /// fails.
        /// </summary>
        private bool SaveWorkNodes(CActivationAdministrationCommonDailog oDialog, CTreeNode oCheckAgainst, ArrayList oError)
        {
            // On failure the tree is left as it was.
            if (oDialog.SaveToWorkNode(true, oError) == false)
            {
                return false;
            }

            // With "none" chosen, the stored node is deleted and the node count reduced by what
            // DeleteNode returns.
            if (oDialog.NoSelection_Selected == true)
            {
                if (oCheckAgainst != null)
                {
                    m_oEnv.m_iNoOfNodes = m_oEnv.m_iNoOfNodes - oDialog.ParentNode.DeleteNode(oCheckAgainst);
                }
            }
            else if (oDialog.WorkNode != oCheckAgainst)
            {
                // A new work node replaces the stored one: if DeleteNode removes 3 nodes, the
                // count drops by 3 and then rises by 1 for the added node. When the work node is
                // the stored node it was edited in place and the count is unchanged.
                if (oCheckAgainst != null)
                {
                    m_oEnv.m_iNoOfNodes = m_oEnv.m_iNoOfNodes - oDialog.ParentNode.DeleteNode(oCheckAgainst);
                }

                oDialog.ParentNode.AddNode(oDialog.WorkNode);
                m_oEnv.m_iNoOfNodes++;
            }

            return true;
        }


        /// <summary>
        /// The base OK logic is run without letting it close the form, so the form stays open when
        /// the action nodes fail to save.
        /// </summary>
        protected override void cmdOK_Click(object sender, EventArgs e)
        {
            string sTarget = "";
            string sSiType = "";
            string sSiAddress = "";
            string sSubAddress = "";

            m_bDoNotCloseFormOnOK = true;

            base.cmdOK_Click(sender, e);

            m_bDoNotCloseFormOnOK = false;

            // Nothing is written unless the base validation accepted the input.
            if (m_oDialogResult == DialogResult.OK)
            {
                string sTmpValue = null;

                // The target is rebuilt from the controls, the same way m_oTxtNumber_TextChanged
                // builds it.
                sTmpValue = m_oCmbSiType.SelectedItem.ToString();
                sTmpValue = m_oEnumTranslator.TranslateEnums(sTmpValue, m_sSiTypeEnumList, false);
                sSiType = sTmpValue;
                sTarget = sSiType;

                sSiAddress = m_oSpecificHelperClass.SafeTrim(m_oTxtNumber.Text);
                sSubAddress = m_oSpecificHelperClass.SafeTrim(m_oTxtSubNumber.Text);

                // A blank number or sub-number is stored as 0, so the target always has three
                // parts.
                if (sSiAddress != "")
                {
                    sTarget = sTarget + "." + sSiAddress;
                }
                else
                {
                    sTarget = sTarget + ".0";
                }
                if (sSubAddress != "")
                {
                    sTarget = sTarget + "." + sSubAddress;
                }
                else
                {
                    sTarget = sTarget + ".0";
                }

                m_oTreeNode.SetPropertyValue(m_sTarget, sTarget);

                bool bResult = true;
                ArrayList oError = new ArrayList();

                // The compound &= evaluates its right side every time, so the Off action is saved
                // even when the On action failed, and errors from both are gathered in one list.
                bResult = SaveWorkNodes(m_oOnAction, m_oOnActionActivationNode, oError);
                bResult &= SaveWorkNodes(m_oOffAction, m_oOffActionActivationNode, oError);

                // Errors are joined one per line under a caption naming both action nodes; the
                // form stays open.
                if (bResult == false)
                {
                    string sError = "";

                    foreach (Object oObject in oError)
                    {
                        sError += oObject.ToString() + "\n";
                    }

                    if (sError != "")
                    {
                        CMessageBox.Show(sError, m_oOnActionNode.m_sDisplayName + "/" + m_oOffActionNode.m_sDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // Only on full success are the display names refreshed, the configuration marked
                // as changed and the form closed.
                if (bResult == true)
                {
                    DependencyManager.UpdateDisplayNameOfNode(m_oOnActionNode, m_oOnActionNode.LinkedTreeNode);
                    DependencyManager.UpdateDisplayNameOfNode(m_oOffActionNode, m_oOffActionNode.LinkedTreeNode);

                    m_oEnv.m_bConfigFileChanged = true;

                    Close();
                }
            }
        }

        /// <summary>
        /// Detaches every handler this class added and drops its references to controls and nodes;
        /// it expects the load handler to have run, since it uses both helpers and text boxes
        /// without null checks.
        /// </summary>
        public override void DisposeDialogEvents()
        {
            base.DisposeDialogEvents();

            // Handlers are removed from the combo boxes before the helpers dispose of their own
            // events and before the box references are cleared.
            m_oOnActionActivation.SelectedIndexChanged -= new EventHandler(m_oOnAction.ActionComboBoxSelectedIndexChange);
            m_oOffActionActivation.SelectedIndexChanged -= new EventHandler(m_oOffAction.ActionComboBoxSelectedIndexChange);

            m_oOnActionActivation.SelectedIndexChanged -= new EventHandler(CheckForDayMode);
            m_oOffActionActivation.SelectedIndexChanged -= new EventHandler(CheckForDayMode);
            
            m_oOnAction.DisposeDialogEvents();
            m_oOnActionActivation = null;
            m_oOnActionDirection = null;
            m_oOnActionDuration = null;

            m_oOffAction.DisposeDialogEvents();
            m_oOffActionActivation = null;
            m_oOffActionDirection = null;
            m_oOffActionDuration = null;

            m_oOnActionNode = null;
            m_oOffActionNode = null;
            m_oOnActionActivationNode = null;
            m_oOffActionActivationNode = null;

            if (m_oBtnSelect != null)
            {
                m_oBtnSelect.Click -= new EventHandler(m_oBtnSelect_Click);
            }

            if (m_oBtnValidate != null)
            {
                m_oBtnValidate.Click -= new EventHandler(m_oBtnValidate_Click);
            }

            if (m_oCmbSiType != null)
            {
                m_oCmbSiType.SelectedIndexChanged -= new EventHandler(m_oCmbSiType_SelectedIndexChanged);
            }

            m_oTxtNumber.TextChanged -= new EventHandler(m_oTxtNumber_TextChanged);
            m_oTxtSubNumber.TextChanged -= new EventHandler(m_oTxtSubNumber_TextChanged);
            
            m_sSiTypeEnumList = null;

            m_oTxtNumber = null;
            m_oTxtSubNumber = null;
            m_oCmbSiType = null;
            m_oBtnSelect = null;
            m_oBtnValidate = null;
            m_sSiType = null;

            if (m_oOnActionSteady != null)
            {
                m_oOnActionSteady.CheckedChanged -= new EventHandler(m_oOnActionSteady_CheckedChanged);
            }

            if (m_oOffActionSteady != null)
            {
                m_oOffActionSteady.CheckedChanged -= new EventHandler(m_oOffActionSteady_CheckedChanged);
            }

            // Re-enables the group boxes disabled for a read-only channel; they are only fetched
            // in that case, so otherwise they stay null and this is skipped.
            if (m_oGrpOnAction != null && m_oGrpOffAction != null && m_oGrpMain != null)
            {
                m_oGrpOnAction.Enabled = true;
                m_oGrpOffAction.Enabled = true; ;
                m_oGrpMain.Enabled = true; ;
            }
        }


        #region Vom Designer erzeugt

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base class release the
        /// rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode fr die Designerhnterttzung.
        /// Der Inhalt der Methode mit dem Code-Editor nicht ndern.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "ChannelDlg";
        }
        #endregion

        #endregion

		/// <summary>
		/// For NAC, status and city-tie types the target is rewritten on every edit of the number,
		/// and both action lists are refilled, because the choices on offer depend on the address;
		/// other types only write the target on OK.
		/// </summary>
		private void m_oTxtNumber_TextChanged(object sender, EventArgs e)
		{
			// Compares with m_sSiType, which the type-change handler and the button handlers set.
			if(m_sSiType == MagicPanelConstants.CAllSiTypes.MP_SI_NAC 
				|| m_sSiType == MagicPanelConstants.CAllSiTypes.MP_SI_STATUS 
                || m_sSiType == MagicPanelConstants.CAllSiTypes.MP_SI_CITYTIE)
			{
				string sTarget = null;
				string sSiTypeItem = null;
				string sSiAddress = null;
				string sSubAddress = null;
				string sPeg = null;
			
				// sPeg here holds the translated type and is the first part of the target.
				sSiTypeItem = m_oCmbSiType.SelectedItem.ToString();
				sPeg = m_oEnumTranslator.TranslateEnums(sSiTypeItem, m_sSiTypeEnumList, false);
				sTarget = sPeg;

				sSiAddress = m_oSpecificHelperClass.SafeTrim(m_oTxtNumber.Text);
				sSubAddress = m_oSpecificHelperClass.SafeTrim(m_oTxtSubNumber.Text);

				// Empty parts become 0, so number "12" with a blank sub-number gives
				// "<type>.12.0".
				if(sSiAddress != "")
				{
					sTarget = sTarget + "." + sSiAddress;
				}
				else
				{
					sTarget = sTarget + ".0";
				}
				if(sSubAddress != "")
				{
					sTarget = sTarget + "." + sSubAddress;
				}
				else
				{
					sTarget = sTarget + ".0";
				}

				m_oTreeNode.SetPropertyValue(m_sTarget, sTarget);

                // The existing work nodes are refilled with the false flag, as for stored nodes.
                if (m_oOnAction != null)
                {
                    m_oOnAction.FillUpActionComboBox(m_oOnAction.WorkNode, false);
                }

                if (m_oOffAction != null)
                {
                    m_oOffAction.FillUpActionComboBox(m_oOffAction.WorkNode, false);
                }
			}
		}

        /// <summary>
        /// Only NAC rebuilds the target on sub-number edits; status and city-tie react to number
        /// edits alone.
        /// </summary>
        private void m_oTxtSubNumber_TextChanged(object sender, EventArgs e)
        {
            // Make sure the NAC Subnumber field is not the odd one out
            if (m_sSiType == MagicPanelConstants.CAllSiTypes.MP_SI_NAC)
            {
                m_oTxtNumber_TextChanged(null, null);
            }
        }


		/// <summary>
		/// Finds the channel-type node under the panel whose number and sub-number match the given
		/// address, after the address has passed IsPresent; returns null otherwise. It also sets
		/// m_sSiType as a side effect.
		/// </summary>
		private CTreeNode GetNodeWithAddress(string sSiType, string sNumber, string sSubnumber)
		{
			string sCategory = "1";  //set the address mode to one address for a Point
			string sCategory2 = "1";
			string sPeg = "";

			ArrayList oResult = new ArrayList();

			m_sSiType = m_oEnumTranslator.TranslateEnums(sSiType, m_sSiTypeEnumList, false);

			// The variables are reused: sPeg now holds the number and sNumber the sub-number,
			// which IsPresent may rewrite by reference before the comparison below.
			sPeg = sNumber;
			sNumber = sSubnumber;
			// Candidates are all nodes under the panel node whose property (resource key 20010)
			// equals the type.
			if (m_oSpecificHelperClass.IsPresent(ref sCategory,
				sCategory2, sPeg, true, ref sNumber,
				true, m_sSiType, "",
				m_oEnv, false) == true)
			{
				//get all of the Channel for the Panel that have this type
				CTreeNode oNode = m_oSpecificHelperClass.SetSelectedTreeNode(
				m_oTreeNode, MagicPanelConstants.CMagicPanelNodeNames.Panel, true);

				if (oNode != null)
				{
					   m_oSpecificHelperClass.GetAllNoddeOfSpecificPropValue(
							oResult, oNode, m_oEnv.GetResource(20010),
							m_sSiType, true);
				}

				// The first candidate whose number matches wins if its sub-number also matches, or
				// if it has no sub-number property at all.
				if (oResult.Count != 0)
				{
					   for(int iIndex = 0; iIndex < oResult.Count; iIndex++)
					   {
						   CTreeNode oTmpNode = (CTreeNode)oResult[iIndex];
						   if(oTmpNode.GetPropertyValue(m_oEnv.GetResource(20005)) !=
							   General.DefaultPropertyNotFound)
						   {
							   //get the node with the passed number
							   if(oTmpNode.GetPropertyValue(m_oEnv.GetResource(20005)) == sPeg)
							   {
								   //check the sub address
								   if(oTmpNode.GetPropertyValue(m_oEnv.GetResource(20012))!=
									   General.DefaultPropertyNotFound)
								   {
					   					//found the right node
					   					if(oTmpNode.GetPropertyValue(m_oEnv.GetResource(20012)) == sNumber)
										{
						   					return oTmpNode;
										}
									}
									else
									{
										//cannot have both peg and sub addresses so return node
										return oTmpNode;
									}
							   }
						   }
					   }
				   }
			}
			// Reached when the address is not present, no panel node is found, or no candidate
			// matches.
			return null;
		}

        /// <summary>
        /// Both steady handlers pass the event on to the helper currently in use, which is replaced
        /// on every type change.
        /// </summary>
        private void m_oOnActionSteady_CheckedChanged(object sender, EventArgs e)
        {
            m_oOnAction.m_ochk_Steady_CheckedChanged(sender, e);
        }

        private void m_oOffActionSteady_CheckedChanged(object sender, EventArgs e)
        {
            m_oOffAction.m_ochk_Steady_CheckedChanged(sender, e);
        }


        /// <summary>
        /// Key-press filter for an address box: typing a digit over the wildcard text clears it
        /// first, so the digit starts a fresh number.
        /// </summary>
        private void WildCardTest(Object sender, KeyPressEventArgs e)
        {
            TextBox txtCtrl = (TextBox)sender;
            string sInText = txtCtrl.Text;
            CBasicHelperClass oHelper = new CBasicHelperClass();

            sInText = oHelper.SafeTrim(sInText);

            if (char.IsDigit(e.KeyChar) == true)
            {
                if (sInText == DefaultProperties.AllWildCard)
                {
                    txtCtrl.Text = "";
                }
            }
            else if (e.KeyChar == '*')
            {
                // A '*' replaces the whole text with the wildcard, and marking the key handled
                // stops the box from inserting a second '*'.
                txtCtrl.Text = "*";
                e.Handled = true;
            }
        }
	}
}
