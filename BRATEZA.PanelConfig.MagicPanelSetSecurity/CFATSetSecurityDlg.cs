using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
	/// <summary>
	/// Summary description for CFATSetSecurityDlg.
	/// </summary>
	public class CFATSetSecurityDlg: CAdvDlgSetSecurityBaseClass
	{
		public CFATSetSecurityDlg():base()
		{

		}

		public CFATSetSecurityDlg(CEnvironmentClass oEnv):base(oEnv)
		{
		}
		/// <summary>
		/// Event handler that is called, when the dialog is shown
		/// </summary>
		/// <param name="sender">the sender of this event, Not used</param>
		/// <param name="e">Event args, Not used</param>
		protected override void SetSecurityDlg_Load(System.Object sender, System.EventArgs e)
		{
			// The file names are set on every load, before the base class reads them to choose the
			// field list.
			this.m_sMainDlgFileName = "FAT.resx";
			this.m_sAdvDlgFileName = "FATLD.resx";
			base.SetSecurityDlg_Load(sender, e);
		}

	}
}
