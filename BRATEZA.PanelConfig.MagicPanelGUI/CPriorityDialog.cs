using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CPriorityDialog.
	/// </summary>
	public class CPriorityDialog : CDefaultDialog
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private TextBox m_otxt_Priority = null;

		public CPriorityDialog(CEnvironmentClass Env) : base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Runs the base load first so that m_oControlList is filled before the priority text box
		/// is looked up by name.
		/// </summary>
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load(sender, e);

			//Get the dialoge control
			m_otxt_Priority = (TextBox)m_oControlList["m_otxtr_rrPriority"];

			//Get priority for node selected
			GetNodePriority();

		}

		private void GetNodePriority()
		{
			// The layout may not have this text box. In that case nothing is shown and the node
			// text is not read.
			if(m_otxt_Priority != null)
				m_otxt_Priority.Text = m_oTreeNode.NodeText;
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

		/// <summary>
		/// The base handler commits the edits. The form is then closed without checking the dialog
		/// result.
		/// </summary>
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			base.cmdOK_Click (sender, e);
			Close();
		}
		#region  Designer Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "PriorityDilaog";
		}

		#endregion
	}
}
