/*
 * Drives the properties dialog of an I/O module input element. It switches the form between an
 * input layout and a zone layout by the chosen usage type, and on OK it checks whether another
 * point under the same panel already uses the entered SI number. CNodeDialog_Load looks up the
 * controls from the base control list, hooks the usage type combo and applies the first layout,
 * and later combo changes re-run the same layout step. On OK the node's element type is written
 * from the usage type first, and only a node that then reads as a point goes through the duplicate
 * check before the base OK handler saves and closes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;


namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// This class is designed to handle logic of CIOModuleInput element form.
    /// </summary>
    public class CIOModuleInput : CDefaultDialog
    {
        private System.Windows.Forms.Label m_olbl_SiNumber;
        private System.Windows.Forms.TextBox m_otxt_SubNumber;
        private System.Windows.Forms.TextBox m_otxt_SiNumber;
        private System.Windows.Forms.CheckBox m_ochk_Bypass;
        private System.Windows.Forms.CheckBox m_ochk_Block;
        private System.Windows.Forms.ComboBox m_ocmb_UsageType;
        /// <summary>
        /// Display texts for the SI number label, read once in the constructor: m_sNumber for the
        /// input layout and m_sZone for the other layout.
        /// </summary>
        private string m_sNumber;
        private string m_sZone;
        private string m_sSiNumber;
        private string m_sSubNumber;
        /// <summary>
        /// Property name used to read the SI number of any tree node, so the duplicate check
        /// compares the same property on every sensor.
        /// </summary>
        private string m_sSiNumStr;
        protected CMagicPanelSpecificHelperClass m_oHelper;
        private CEnumList m_oEnumList;
        public string InputType
        {
            get
            {
                // Takes the third comma-separated entry of the second semicolon-separated segment
                // of resource 91091, so a layout "a;b,c,d" gives "d". A resource with fewer
                // segments or entries throws here, and the result is matched against the combo's
                // item text, so both must read the same.
                string[] sArray = m_oEnv.GetResource(91091).Split(';');
                return sArray[1].Split(',')[2];
            }
        }
        /// <summary>
        /// Text of the usage type selected when OK is pressed, or empty when nothing is selected.
        /// </summary>
        private string m_sSelectedUsageType = "";
        /// <summary>
        /// Property name used to read a node's usage type, compared against m_sSelectedUsageType.
        /// </summary>
        private string m_sUsageType = "";

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Env">Module Environment.</param>
        public CIOModuleInput(BRATEZA.PanelConfig.Common.CEnvironmentClass Env) : base(Env)
        {
            m_sNumber = m_oEnv.GetResource(40004);
            m_sZone = m_oEnv.GetResource(40142);
            m_oHelper = new CMagicPanelSpecificHelperClass();
            m_sSiNumStr = m_oEnv.GetResource(20005);
            m_sUsageType = m_oEnv.GetResource(20059);
            // Kept so the duplicate check can look up the display text of the Trouble usage type.
            m_oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            
        }

        /// <summary>
        /// Function that removes specific event handlers.
        /// </summary>
        public override void DisposeDialogEvents()
        {
            base.DisposeDialogEvents();
            // Guarded because the combo may be absent from the control list or already released by
            // an earlier call.
            if(m_ocmb_UsageType != null)
            {
                m_ocmb_UsageType.SelectedIndexChanged -= new EventHandler(m_ocmb_UsageType_SelectedIndexChanged);
                m_ocmb_UsageType = null;
            }
        }

        /// <summary>
        /// Function that performs general settings for the dialog. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CNodeDialog_Load(object sender, System.EventArgs e)
        {
            base.CNodeDialog_Load(sender, e); // Important!!!!!!!!!!!!!
           
            m_olbl_SiNumber = (Label)m_oControlList["m_olbl_rr20005"];
            m_otxt_SubNumber = (TextBox)m_oControlList["m_otxti_rr20012"];
            m_ochk_Bypass = (CheckBox)m_oControlList["m_ochk_rr20077"];
            m_ochk_Block = (CheckBox)m_oControlList["m_ochk_rr20079"];
            m_otxt_SiNumber = (TextBox)m_oControlList["m_otxti_rr20005"];
            m_ocmb_UsageType = (ComboBox)m_oControlList["m_ocmb_rr20059"];
            if (m_ocmb_UsageType != null)
            {
                m_ocmb_UsageType.SelectedIndexChanged += new System.EventHandler(m_ocmb_UsageType_SelectedIndexChanged);
            }
            // Sets the starting layout from the value already selected when the form opens,
            // because SelectedIndexChanged fires only on later changes.
            EnableDisableControls();

        }
        /// <summary>
        /// To enable or disable controls based on Usage type.
        /// </summary>
        private void EnableDisableControls()
        {
            // With no selection the controls keep whatever state they already have.
            if (m_ocmb_UsageType.SelectedItem != null)
            {
                if (m_ocmb_UsageType.SelectedItem.ToString() == InputType)
                {
                    // The input layout has no sub-number, so the field is pinned to "0" as well as
                    // disabled, and the saved value stays zero.
                    m_otxt_SubNumber.Text = "0";
                    m_otxt_SubNumber.Enabled = false;
                    m_ochk_Bypass.Enabled = false;
                    m_ochk_Block.Enabled = false;
                    m_olbl_SiNumber.Text = m_sNumber;
                }
                else
                {
                    m_otxt_SubNumber.Enabled = true;
                    m_ochk_Bypass.Enabled = true;
                    m_ochk_Block.Enabled = true;
                    m_olbl_SiNumber.Text = m_sZone;
                }
            }
        }
        /// <summary>
        /// Invoked when the selected index is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_ocmb_UsageType_SelectedIndexChanged(object sender, EventArgs e)
        {
           EnableDisableControls();
        }
        /// <summary>
        /// On OK click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void cmdOK_Click(object sender, System.EventArgs e)
        {

            // Writes the element type before the check below, so that check and the base save see
            // the type that matches the current usage type.
            if (m_ocmb_UsageType != null && m_ocmb_UsageType.SelectedItem != null)
            {
                if (m_ocmb_UsageType.SelectedItem.ToString() == InputType)
                {
                    m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(20010), CAllSiTypes.MP_SI_INPUT);
                }
                else
                {
                    m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(20010), CAllSiTypes.MP_SI_POINT);
                }
            }
            CEnumList oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

            // Only points go through the duplicate SI number check; any other type goes straight
            // to the base OK handler.
            if (m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(20010)) == oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_POINT))
            {

                ArrayList saSensorList = new ArrayList();
                ArrayList numberDuplicateSi = new ArrayList();
                string sPropName = m_oEnv.GetResource(20010);
                string sPropValue = m_oHelper.GetSaveValue(sPropName, m_oTreeNode);
                m_sSiNumber = m_otxt_SiNumber.Text;
                m_sSubNumber = m_otxt_SubNumber.Text;
                // Finds the panel node above this one, then gathers every node under it whose
                // element type property saves the same value as this node.
                CTreeNode oPanel = m_oHelper.SetSelectedTreeNode(m_oTreeNode, CMagicPanelNodeNames.Panel, true);
                m_oHelper.GetAllNoddeOfSpecificPropValue(saSensorList, oPanel, sPropName, sPropValue, true);

                foreach (CTreeNode oSensorNode in saSensorList)
                {
                    // Keeps only other nodes whose SI number text matches the entered text
                    // exactly, so "05" and "5" count as different.
                    if ((oSensorNode.GetPropertyValue(m_sSiNumStr) == m_sSiNumber) && (oSensorNode != m_oTreeNode))
                    {
                        numberDuplicateSi.Add(oSensorNode);
                    }
                }
                // With no clash, clears the keep-open flag and lets the base handler save and
                // close.
                if (numberDuplicateSi.Count == 0)
                {
                    m_bDoNotCloseFormOnOK = false;
                    base.cmdOK_Click(sender, e);
                    return;
                }
                if (m_ocmb_UsageType != null && m_ocmb_UsageType.SelectedItem != null)
                {
                    m_sSelectedUsageType = m_ocmb_UsageType.SelectedItem.ToString();
                }
                else
                {
                    m_sSelectedUsageType = "";
                }
                // Counts the duplicates visited so the Trouble rule can tell when it has reached
                // the last one.
                int i = 0;
                foreach (CTreeNode oSensorNode in numberDuplicateSi)
                {
                    i++;
                    if (oSensorNode != m_oTreeNode)
                    {
                        string resultXMLObj = oSensorNode.GetPropertyValue(m_sUsageType);
                        string sTrouble = m_oEnumList.GetDisplayValue(COtherEnums.MP_UT_TROUBLE);
                        if (m_sSelectedUsageType != "")
                        {
                             // A clash where either side uses the Trouble usage type is allowed,
                             // but the form closes only once the last duplicate is reached. With
                             // two duplicates whose first is Trouble, i is 1 of 2, so the loop
                             // moves on to check the second.
                             if (resultXMLObj == sTrouble || m_sSelectedUsageType == sTrouble)
                             {
                                 if (i != numberDuplicateSi.Count)
                                 {
                                     continue;
                                 }
                                m_bDoNotCloseFormOnOK = false;
                                base.cmdOK_Click(sender, e);
                                return;
                            }
                            // An SI number of "0" never raises the prompt, and a matching usage
                            // type is accepted at once without checking the remaining duplicates.
                            if (resultXMLObj != m_sSelectedUsageType && m_sSiNumber != "0")
                            {
                                string sMessage = m_oEnv.GetResource(10399) + oSensorNode.m_sDisplayName;
                                sMessage = sMessage + " " + m_oEnv.GetResource(10400);
                                // Yes clears the SI number to "0" and keeps the form open without
                                // saving, showing the cleared number. No restores the node's
                                // stored SI number and usage type into the controls, then saves
                                // and closes.
                                if (CMessageBox.Show(sMessage, m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                                {
                                    m_otxt_SiNumber.Text = "0";
                                    m_bDoNotCloseFormOnOK = true;
                                }
                                else
                                {
                                  
                                    m_otxt_SiNumber.Text = m_oTreeNode.GetPropertyValue(m_sSiNumStr);
                                    // When this changes the selection, SelectedIndexChanged
                                    // re-applies the layout before the base save.
                                    m_ocmb_UsageType.SelectedItem = m_oTreeNode.GetPropertyValue(m_sUsageType);
                                    m_bDoNotCloseFormOnOK = false;
                                    base.cmdOK_Click(sender, e);
                                   
                                }
                                // Only the first clashing duplicate with a different usage type is
                                // reported.
                                break;
                            }
                            else
                            {
                                m_bDoNotCloseFormOnOK = false;
                                base.cmdOK_Click(sender, e);
                                return;
                            }
                        }
                    }
                }
                // Reached after a Yes answer or when no usage type is selected, and in both cases
                // the base OK handler is not called in this pass.
                saSensorList.Clear();
                numberDuplicateSi.Clear();
            }
            else
            {
                base.cmdOK_Click(sender, e);
            }

        }
    }
}
