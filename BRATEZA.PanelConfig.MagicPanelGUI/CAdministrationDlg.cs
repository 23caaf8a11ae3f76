/*
 * Keeps the direction combo box of an administration node in step with the chosen action. When the
 * user commits a new action, the direction list is rebuilt from the enum of the default property,
 * keeping the earlier choice when it is still listed. The action's save value then decides
 * further: login and logoff replace the list with values taken from non-default user nodes under
 * the logical grouping, reset disables the box, and any other code enables it. The handler is
 * attached in CNodeDialog_Load only when the action box exists and is removed in
 * DisposeDialogEvents under the same check.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Summary description for CAdministrationDlg.
    /// </summary>
    public class CAdministrationDlg : CActivationAdministrationCommonDailog
    {
        protected ComboBox m_oCmb_Action = null;
        protected ComboBox m_oCmb_Direction = null;
        protected Label m_olbl_DirectionOrOperator = null;

        private CMagicPanelSpecificHelperClass m_oMPHelper = null;

        public CAdministrationDlg(CEnvironmentClass Env)
            : base(Env)
        {
            m_oMPHelper = new CMagicPanelSpecificHelperClass();
        }


        protected override void CNodeDialog_Load(object sender, EventArgs e)
        {
            base.CNodeDialog_Load(sender, e);

            // Controls are fetched by key after the base load. The subscription below needs the
            // action box, and the handler checks the direction box before using it.
            m_oCmb_Action = (ComboBox)m_oControlList["m_ocmb_rr20091"];
            if (m_oCmb_Action != null)
            {
                m_oCmb_Action.SelectionChangeCommitted += new EventHandler(m_oCmb_Action_SelectionChangeCommitted);
            }
            m_oCmb_Direction = (ComboBox)m_oControlList["m_ocmb_rr20092"];
            m_olbl_DirectionOrOperator = (Label)m_oControlList["m_olbl_rr20092"];
        }

        /// <summary>
        /// Runs on a change the user commits, not on selections set from code. The direction text
        /// chosen before the change is kept so it can be restored after each rebuild.
        /// </summary>
        private void m_oCmb_Action_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Fill combobox with all of the text from xml enum control = local
            CEnumsTranslater EnumsTranslater;
            string sPropertyName;
            CPropertyModifiers DefPropMod;

            string sCurrentSelection = "";
            if ((m_oCmb_Direction != null) && (m_oCmb_Direction.SelectedItem != null))
            {
                sCurrentSelection = m_oCmb_Direction.SelectedItem.ToString();
            }

            // Without a direction combo box the rebuild is skipped, and so is the opcode handling
            // further down.
            if (m_oCmb_Direction != null)
            {
                m_oCmb_Direction.Items.Clear();

                EnumsTranslater = new CEnumsTranslater(m_oEnv);

                sPropertyName = m_oEnv.GetResource(20092);
                // The enum held by the default node's property modifier supplies the direction
                // items.
                DefPropMod = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sPropertyName);
                EnumsTranslater.PopulateComboBox(m_oCmb_Direction, DefPropMod.Enum, true);

                if (m_oCmb_Direction.Items.Count > 0)
                {
                    // Example: with 'X' selected before and 'X' still among the new items, 'X'
                    // stays selected; otherwise the first item is taken. An empty list selects
                    // nothing.
                    if (m_oCmb_Direction.Items.Contains(sCurrentSelection))
                    {
                        m_oCmb_Direction.SelectedItem = sCurrentSelection;
                    }
                    else
                    {
                        m_oCmb_Direction.SelectedIndex = 0;
                    }
                }
            }

            // The save value of the committed action item decides how the direction box behaves. A
            // null result leaves the box as rebuilt above.
            string sAACOpCode = ((CBasicHelperClass)m_oMPHelper).GetSaveValue(
                m_oEnv.GetResource(20091), m_oTreeNode, 
                m_oCmb_Action.SelectedItem.ToString());

            if ((sAACOpCode != null) && (m_oCmb_Direction != null))
            {
                m_oCmb_Direction.Enabled = true;
                // For login and logoff, the box lists the value of the property named by resource
                // 69403 from each user node found, skipping default users.
                if ((sAACOpCode == COtherEnums.MP_CMD_LOGIN) || (sAACOpCode == COtherEnums.MP_CMD_LOGOFF))
                {
                    CUserDependency UserMultipleIds = (CUserDependency)GUIManager.DependencyManager.GetDependencyObject(
                        CMagicPanelNodeNames.User);
                    CTreeNode oAllUsersNode;

                    m_oCmb_Direction.Items.Clear();

                    // All Users
                    oAllUsersNode = ((CExtendedHelperClass)m_oMPHelper).SetSelectedTreeNode (m_oTreeNode, CMagicPanelNodeNames.LogicalGrouping, true);
                    ArrayList oUserList = new ArrayList();
                    ((CBasicHelperClass)m_oMPHelper).GetAllOfSpecificName ( oUserList, oAllUsersNode, CMagicPanelNodeNames.User, true);
                    foreach (object obj in oUserList)
                    {
                        if (!(UserMultipleIds.IsDefaultUser((CTreeNode)obj)))
                        {
                            m_oCmb_Direction.Items.Add(((CTreeNode)obj).GetPropertyValue(m_oEnv.GetResource(69403)));
                        }
                    }

                    // Pls don't move it, if deleted than recreated then default = text = clear also action changed
                    if ((m_oCmb_Direction != null) && (m_oCmb_Direction.Items.Count > 0))
                    {
                        // Same restore rule as above: the previous text if it is listed, otherwise
                        // the first entry.
                        if (m_oCmb_Direction.Items.Contains(sCurrentSelection))
                        {
                            m_oCmb_Direction.SelectedItem = sCurrentSelection;
                        }
                        else
                        {
                            m_oCmb_Direction.SelectedIndex = 0;
                        }
                    }
                }
                else if (sAACOpCode == COtherEnums.MP_CMD_RESET)
                {
                    // Reset disables the direction box. Every other action code enables it again,
                    // which undoes an earlier reset.
                    m_oCmb_Direction.Enabled = false;
                }
                else
                {                    
                    m_oCmb_Direction.Enabled = true;
                }
            }
        }
        public override void DisposeDialogEvents()
        {
            base.DisposeDialogEvents();
            if (m_oCmb_Action != null)
            {
                m_oCmb_Action.SelectionChangeCommitted -= new EventHandler(m_oCmb_Action_SelectionChangeCommitted);
            }
        }
    }
}
