using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Summary description for CFileViewer.
	/// </summary>
	public class CFileViewer : System.Windows.Forms.Form
	{
		private BRATEZA.PanelConfig.Common.CEnvironmentClass m_oEnv;
		private System.Windows.Forms.GroupBox m_oMainGroupBox;
		private System.Windows.Forms.RichTextBox m_oRichTextBox;

		/// <summary>
		/// file name to be viewer
		/// </summary>
		private string m_sFileName;

		/// <summary>
		/// Must be set before the form is shown, as it is read only once, in Load.
		/// </summary>
		public string FileName
		{
			get
			{
				return m_sFileName; 
			}
			set
			{
				m_sFileName = value;
			}
		}		 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// CTOR
		/// </summary>
		public CFileViewer(BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_oEnv = oEnv;
			
		}

		public CFileViewer()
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
				if (components != null) 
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
			this.m_oMainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_oRichTextBox = new System.Windows.Forms.RichTextBox();
			this.m_oMainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oMainGroupBox
			// 
			this.m_oMainGroupBox.Controls.Add(this.m_oRichTextBox);
			this.m_oMainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_oMainGroupBox.Location = new System.Drawing.Point(0, 0);
			this.m_oMainGroupBox.Name = "m_oMainGroupBox";
			this.m_oMainGroupBox.Size = new System.Drawing.Size(544, 389);
			this.m_oMainGroupBox.TabIndex = 0;
			this.m_oMainGroupBox.TabStop = false;
			// 
			// m_oRichTextBox
			// 
			this.m_oRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_oRichTextBox.Location = new System.Drawing.Point(3, 16);
			this.m_oRichTextBox.Name = "m_oRichTextBox";
			this.m_oRichTextBox.Size = new System.Drawing.Size(538, 370);
			this.m_oRichTextBox.TabIndex = 0;
			this.m_oRichTextBox.Text = "";
			// 
			// CFileViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 389);
			this.Controls.Add(this.m_oMainGroupBox);
			this.MinimumSize = new System.Drawing.Size(552, 416);
			this.Name = "CFileViewer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.CFileViewer_Load);
			this.m_oMainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Requires the form to be built with an environment, because the parameterless constructor
		/// leaves m_oEnv unset. The panel view stored under PanelViewKey must be a
		/// CGenericFrmPanelView or the cast throws.
		/// </summary>
		private void CFileViewer_Load(object sender, System.EventArgs e)
		{
			//get the data from the Environment
			BRATEZA.PanelConfig.Common.CGenericFrmPanelView oFrmPanelView = (BRATEZA.PanelConfig.Common.CGenericFrmPanelView)m_oEnv.GetObject(BRATEZA.PanelConfig.Common.CEnvironmentClassKeys.PanelViewKey);

			// The icon is taken from the panel view so both windows match.
			this.Icon = oFrmPanelView.Icon;

			//set caption
			this.Text = m_oEnv.m_sGeneralCaption;

			// PlainText keeps the contents from being parsed as RTF. A missing or unreadable file
			// throws here.
			m_oRichTextBox.LoadFile(m_sFileName, RichTextBoxStreamType.PlainText);

			this.Refresh();
		}
	}
}
