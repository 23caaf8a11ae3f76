/*
 * Base for action dialogs that adds a no-action entry to their action or administration combo box.
 * On load, for nodes under an on-action or off-action parent, the node name picks the combo box
 * that gets the entry at index 0, selected when NoDefaultValues is set. On OK, choosing that entry
 * sets NoDefaultValues and returns without the base OK handling, while any other choice clears it
 * and proceeds.
 */
using System;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;


namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Summary description for CBasicActionDialog.
    /// </summary>
    public class CBasicActionDialog : CDefaultDialog
    {
        /// <summary>
        /// Stays null unless the load step finds a combo box for the node name; OK then skips the
        /// no-action check entirely.
        /// </summary>
        private ComboBox m_oActionOrAdmin;
        private bool m_bNoDefaultValues;        
        /// <summary>
        /// Callers can set this before load to have the no-action entry preselected, and OK sets it
        /// again from the user's choice.
        /// </summary>
        public bool NoDefaultValues
        {
            get
            {
                return m_bNoDefaultValues;
            }
            set
            {
                m_bNoDefaultValues = value;
            }
        }

        public CBasicActionDialog(CEnvironmentClass Env)
            : base(Env)
        {
            m_oActionOrAdmin = null;
            m_bNoDefaultValues = false;
        }


        protected override void cmdOK_Click(object sender, EventArgs e)
        {
            if (m_oActionOrAdmin != null)
            {
                if (m_oActionOrAdmin.SelectedItem.ToString() == CChannelDlg.NoActionOrAdministration)
                {
                    m_bNoDefaultValues = true;
                    return;
                }
                m_bNoDefaultValues = false;
            }
            base.cmdOK_Click(sender, e);
        }


        protected override void CNodeDialog_Load(object sender, EventArgs e)
        {
            base.CNodeDialog_Load (sender, e);

            // Only nodes under an on-action or off-action parent get the entry; for any other
            // parent the combo box reference stays null.
            if ((m_oTreeNode.m_oParent.GetNodeName() == BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.OnAction) ||
                (m_oTreeNode.m_oParent.GetNodeName() == BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.OffAction) )
            {
                switch (m_oTreeNode.GetNodeName())
                {
                    case "NAC_ACTION":
                        m_oActionOrAdmin = (ComboBox)m_oControlList["m_ocmb_rr68601"];
                        break;
                    case "DOORHOLDER_ACTION":
                    case "HVAC_ACTION":
                    case "CONTROL_ACTION":
                    case "STATUS_ACTION":
                        m_oActionOrAdmin = (ComboBox)m_oControlList["m_ocmb_rr20091"];
                        break;
                    case "CHANNEL_ADMINISTRATION":
                        m_oActionOrAdmin = (ComboBox)m_oControlList["m_ocmb_rr20091"];
                        break;
                    default:
                        m_oActionOrAdmin = null;
                        break;
                }                
            
                // An empty combo box gets no entry, so the dialog then offers no no-action choice.
                if ((m_oActionOrAdmin != null) &&
                    (m_oActionOrAdmin.Items.Count > 0))
                {
                    m_oActionOrAdmin.Items.Insert(0, CChannelDlg.NoActionOrAdministration);

                    if (NoDefaultValues)
                    {
                        m_oActionOrAdmin.SelectedIndex = 0;
                    }
                }
            }               
        }
    }
}
