/*
 * Shows a node dialog whose rule text box, found after the base load, is made multiline and
 * word-wrapping, fills the dialog and gets focus.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CRulesDialog : CNodeDialog
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Creates only the empty designer container; the controls come from the base load.
		/// </summary>
		public CRulesDialog(BRATEZA.PanelConfig.Common.CEnvironmentClass Env):base (Env)
		{
			InitializeComponent();
		}
		/// <summary> 
		/// Clean up any resources being used.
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

		}
		#endregion

		#region "Standard Methods"

		protected override void CNodeDialog_Load(object sender,EventArgs e)
		{
			System.Windows.Forms.TextBox m_otxt_Rule;
			// Runs first because the rule control is looked up only after the base load.
			base.CNodeDialog_Load (sender, e);
			// Any exception here, such as a failed cast when the control isn't a TextBox, is
			// swallowed, so the dialog opens with its default layout.
			try 
			{
				m_otxt_Rule=(TextBox)m_oControlList["m_otxt_rr20097"];
				if (m_otxt_Rule!=null)
				{
					m_otxt_Rule.Multiline=true;
					m_otxt_Rule.WordWrap=true;
					m_otxt_Rule.Dock=DockStyle.Fill;
					m_otxt_Rule.Focus();
					this.Refresh();
				}
			}
			catch (Exception) { }
		}

		#endregion
	}
}
