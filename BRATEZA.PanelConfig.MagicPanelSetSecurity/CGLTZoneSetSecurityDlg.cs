using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
	/// <summary>
	/// Summary description for CGLTZoneSetSecurityDlg.
	/// </summary>
	public class CGLTZoneSetSecurityDlg: CAdvDlgSetSecurityBaseClass
	{
		public CGLTZoneSetSecurityDlg():base()
		{

		}

		public CGLTZoneSetSecurityDlg(CEnvironmentClass oEnv):base(oEnv)
		{
		}
		/// <summary>
		/// Event handler that is called, when the dialog is shown
		/// </summary>
		/// <param name="sender">the sender of this event, Not used</param>
		/// <param name="e">Event args, Not used</param>
		protected override void SetSecurityDlg_Load(System.Object sender, System.EventArgs e)
		{
			// The file names must be set before calling the base load, which compares them with
			// the node's form file to pick the fields.
			this.m_sMainDlgFileName = "GltPortDlg.resx";
			this.m_sAdvDlgFileName = "GltPortAdvDlg.resx";
			base.SetSecurityDlg_Load(sender, e);
		}

	}
}
