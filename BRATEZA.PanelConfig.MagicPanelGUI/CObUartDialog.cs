/*
 * Adjusts the base node dialog after it loads by looking up two controls by name, locking the
 * optical thresholds combo and hiding the ISOP address checkbox.
 */
namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.MagicPanelConstants;
    using BRATEZA.PanelConfig.MagicPanelDependency;
using System;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for CObUartDialog.
	/// </summary>
	public class CObUartDialog : CDefaultDialog
	{
		#region Variables
		CCommunicationElementDependency m_oNodeDependency;
		#endregion

		#region Konstruktor
		public CObUartDialog(CEnvironmentClass Env) : base(Env)
		{
		}

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			ComboBox oComboBoxOpticalThresholds = null;
			CheckBox oCheckBoxAddrISOP = null;
			
			base.CNodeDialog_Load(sender, e);

			oComboBoxOpticalThresholds = (ComboBox) m_oControlList["m_ocmb_rr20074"]; 
			oCheckBoxAddrISOP          = (CheckBox) m_oControlList["m_ochk_rr67072"];

			if (oComboBoxOpticalThresholds != null)
			{
				oComboBoxOpticalThresholds.Enabled = false;
				// Both controls are tagged AlwaysSaveThisProperty once made uneditable. The local
				// references are cleared because nothing uses them after Load.
				oComboBoxOpticalThresholds.Tag = AlwaysSaveThisProperty;
				oComboBoxOpticalThresholds = null;
			}

			if (oCheckBoxAddrISOP != null)
			{
				oCheckBoxAddrISOP.Visible = false;
				oCheckBoxAddrISOP.Tag = AlwaysSaveThisProperty; 
				oCheckBoxAddrISOP = null;
			}
		}
		#endregion
	}
}
