/*
 * Counter dialog that, after the base counter load, disables text box m_otxti_rr20005 when the
 * node's resource-20005 property converts to 1 through 3, and enables it otherwise. It always
 * re-enables the box before the base OK handler runs.
 */
using System;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    public class CCounter : CCountersBaseDialog
    {
        /// <summary>
        /// Stays null when the layout has no m_otxti_rr20005 or when the cast fails, since that
        /// failure is caught.
        /// </summary>
        protected TextBox m_oSiNumber = null;		

        public CCounter(CEnvironmentClass Env) : base(Env) {}

        // this handles the dialog's loading event
        protected override void CNodeDialog_Load(System.Object sender, System.EventArgs e) 
        {		
            base.CNodeDialog_Load(sender, e);

            if (m_oControlList["m_otxti_rr20005"] != null)
            {
                try 
                {
                    this.m_oSiNumber = (TextBox) m_oControlList["m_otxti_rr20005"];
                }
                catch
                {
                }
            }
            // this should be done by the Dependency Management ...
            if (this.m_oSiNumber != null)
            {
                int liTemp = 0;

                // Examples: a stored value of "2" gives 2, so the box is disabled; "0" or "5"
                // leave it enabled.
                liTemp = CBasicHelperClass.ConvertToInt(m_oTreeNode.GetPropertyValue(this.m_oEnv.GetResource(20005)));
                if ((liTemp > 0) && (liTemp <= 3))
                {
                    this.m_oSiNumber.Enabled = false;
                }
                else
                {
                    this.m_oSiNumber.Enabled = true;
                }
            }

        }

        // overrides the OK Button
        protected override void cmdOK_Click(System.Object sender, System.EventArgs e) 
        {
            // this should be done by the Dependency Management ...
            if (this.m_oSiNumber != null)
            {
                // Enabled whatever the stored value is, before the base handler runs.
                this.m_oSiNumber.Enabled = true;
            }

            base.cmdOK_Click(sender, e);
        }
	}
}
