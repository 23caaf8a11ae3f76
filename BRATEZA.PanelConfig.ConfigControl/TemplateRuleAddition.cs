/*
 * Shows a modal dialog with two radio buttons and returns the picked option as a CTemplateEnums
 * value. GetValues puts the environment's general caption on the window, blocks in ShowDialog,
 * then reads the radio state. The OK button's DialogResult ends the modal loop and becomes the
 * returned result.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Summary description for TemplateRuleAddition.
	/// </summary>
	public class TemplateRuleAddition : CGeneralForm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton m_ordo2;
		private System.Windows.Forms.RadioButton m_ordo1;
		private System.Windows.Forms.Button m_obtn_ok;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TemplateRuleAddition(CEnvironmentClass oEnv)
			:base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_ordo2 = new System.Windows.Forms.RadioButton();
			this.m_ordo1 = new System.Windows.Forms.RadioButton();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_ordo2);
			this.groupBox1.Controls.Add(this.m_ordo1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(208, 104);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// m_ordo2
			// 
			this.m_ordo2.Location = new System.Drawing.Point(5, 64);
			this.m_ordo2.Name = "m_ordo2";
			this.m_ordo2.Size = new System.Drawing.Size(195, 32);
			this.m_ordo2.TabIndex = 1;
			this.m_ordo2.Text = "%rr93671";
			// 
			// m_ordo1
			// 
			this.m_ordo1.Checked = true;
			this.m_ordo1.Location = new System.Drawing.Point(6, 24);
			this.m_ordo1.Name = "m_ordo1";
			this.m_ordo1.Size = new System.Drawing.Size(194, 32);
			this.m_ordo1.TabIndex = 0;
			this.m_ordo1.TabStop = true;
			this.m_ordo1.Tag = "";
			this.m_ordo1.Text = "%rr93670";
			// 
			// m_obtn_ok
			// 
			this.m_obtn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_obtn_ok.Location = new System.Drawing.Point(88, 120);
			this.m_obtn_ok.Name = "m_obtn_ok";
			this.m_obtn_ok.TabIndex = 1;
			this.m_obtn_ok.Text = "&OK";
			// 
			// TemplateRuleAddition
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(226, 147);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.groupBox1);
			this.Name = "TemplateRuleAddition";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public DialogResult GetValues(ref int radioselected)
		{
			Text = m_oEnv.m_sGeneralCaption;
			DialogResult oRet = ShowDialog();
			// radioselected is set even when the dialog is cancelled, so only the returned result
			// shows whether the user confirmed. The first button starts checked, so an untouched
			// dialog yields AddtoOldConfiguration.
			if(m_ordo1.Checked)
			{
				radioselected = CTemplateEnums.AddtoOldConfiguration;
			}
			else
			{
				radioselected = CTemplateEnums.DeleteOldConfiguration;
			}

			if(oRet == DialogResult.OK)
			{
				Close();
			}

			return oRet;
		}
	}
}
