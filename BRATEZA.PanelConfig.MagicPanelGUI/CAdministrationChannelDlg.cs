/*
 * Fills the action and direction combo boxes of a channel-administration node. The type part of
 * the connected-with value on the node's grandparent selects the list of allowed actions. The
 * stored values are translated to their display texts, and each box selects its stored value,
 * falling back to its first item when nothing matches. Node values are read before the base load,
 * and the combo boxes are taken from the control list only after it.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;


namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Summary description for CAdministrationChannelDlg.
    /// </summary>
    public class CAdministrationChannelDlg : CBasicActionDialog
    {
        protected ComboBox m_oCmb_Action = null;
        protected ComboBox m_oCmb_Direction = null;

        private CMagicPanelSpecificHelperClass m_oSpecificHelperClass;
        private CEnumsTranslater m_oEnumTranslator;

        public CAdministrationChannelDlg(CEnvironmentClass Env)
            : base(Env)
        {
            m_oEnumTranslator = new CEnumsTranslater(m_oEnv);
            m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
        }



        protected override void CNodeDialog_Load(object sender, EventArgs e)
        {
            ArrayList oActionList = new ArrayList();
            string sType = "";
            string sNAC = "";
            string sAAC = "";
            string sFullType = m_oTreeNode.m_oParent.m_oParent.GetPropertyValue(m_oEnv.GetResource((UInt32)EPanelConfigProperties.eConnectedWith));
            string sDirection = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource((UInt32)EPanelConfigProperties.eAction));
            string sAction = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource((UInt32)EPanelConfigProperties.eChannelOrActivity));
            CChannelActtivityRel oActivityRel = new CChannelActtivityRel();

            // The connected-with value is split at '.', and only the type part is used below, to
            // pick the action list.
            m_oSpecificHelperClass.BreakUpConnectedWith(sFullType, ref sType, ref sNAC, ref sAAC, '.');


            base.CNodeDialog_Load (sender, e);

            m_oCmb_Action = (ComboBox)m_oControlList[CProjectInfoConstants.rr63822];
            m_oCmb_Direction = (ComboBox)m_oControlList[CProjectInfoConstants.rr63823];
            
            // Action head
            oActionList.Clear ();
            // oActionList receives the actions the channel-activity relation allows for this type.
            oActivityRel.GetList(sType, oActionList);
            m_oCmb_Action.Items.Clear();
            m_oEnumTranslator.PopulateComboBox (
                m_oCmb_Action, 
                oActionList,
                m_oEnv.GetResource ((UInt32)EIds.StatusAction), true);
            // The no-action entry goes in at index 0, but sorting is switched on right after,
            // which re-sorts every item. The entry is therefore later chosen by value rather than
            // by index.
            m_oCmb_Action.Items.Insert (0, CChannelDlg.NoActionOrAdministration);
            // Translate enums since items are from definition list type = "channel.status"
            sAction = m_oEnumTranslator.TranslateEnums(sAction, 
                m_oEnv.GetResource((UInt32)EIds.StatusAction), true);
            m_oCmb_Action.Sorted = true;
            
            // With NoDefaultValues set, the no-action entry is selected regardless of the stored
            // action.
            if (NoDefaultValues)
            {
                m_oCmb_Action.SelectedItem = CChannelDlg.NoActionOrAdministration;
            }
            else
            {
                // Assigning a text that is not in the list leaves SelectedItem null, which the
                // check below catches.
                m_oCmb_Action.SelectedItem = sAction;
                // Pls Action was wrong set to first item
                if (m_oCmb_Action.SelectedItem == null)
                {
                    m_oCmb_Action.SelectedIndex = 0;
                }
            }

            // Direction head
            m_oCmb_Direction.Items.Clear();
            m_oEnumTranslator.PopulateComboBox(m_oCmb_Direction,
                m_oEnv.GetResource ((UInt32)EIds.Direction), true);
            m_oCmb_Action.Sorted = true;
            // Translate enums since items are from definition list type = "general.direction"
            sDirection = m_oEnumTranslator.TranslateEnums(sDirection, 
                m_oEnv.GetResource((UInt32)EIds.Direction), true);
            // The translated direction is matched the same way, with the first item as the
            // fallback.
            m_oCmb_Direction.SelectedItem = sDirection;
            // Pls Direction was wrong set to first item
            if (m_oCmb_Direction.SelectedItem == null)
            {
                m_oCmb_Direction.SelectedIndex = 0;
            }
        }
    }
}
