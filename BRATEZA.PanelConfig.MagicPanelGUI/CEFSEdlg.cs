/*
 * Runs a node dialog with no behaviour of its own: load, OK and event cleanup all defer to
 * CDefaultDialog.
 */
#define __DEFINE_DONTHAVEALL_MIT__
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CEFSEdlg.
	/// </summary>
	public class CEFSEdlg : CDefaultDialog
	{


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CEFSEdlg(BRATEZA.PanelConfig.Common.CEnvironmentClass Env):
			base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load( sender,  e);
		}

		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			base.cmdOK_Click(sender, e);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Releases the designer container, only when called with disposing true, before the base
		/// class disposes.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents ();			
		}
		
	}
}
