using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
	/// <summary>
	/// Summary description for CRS232SecurityDlg.
	/// </summary>
	public class CRS232SecurityDlg: CGenericSecurityDlg
	{
		public CRS232SecurityDlg():base()
		{
		}

		public CRS232SecurityDlg(CEnvironmentClass oEnv):base(oEnv)
		{
		}
		/// <summary>
		/// Event handler for Setting up the crs232 Security dialog
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void SetSecurityDlg_Load(System.Object sender, System.EventArgs e)
		{
				
			// This adds nothing to the generic load, so this dialog behaves like the generic one.
			base.SetSecurityDlg_Load(sender, e);
		}
	}
}
