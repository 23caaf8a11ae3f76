using System;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CMSIntegration;

namespace BRATEZA.PanelConfig.PanelView
{
	/// <summary>
	/// Modeless window that lists the messages exchanged with the CMS (the CMS handler's log),
	/// adding new entries as they are recorded.
	/// </summary>
	public class CMSStatus : CGeneralForm
	{
		private static bool m_bDialogShown = false;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox m_olstLog;
		private System.Windows.Forms.Button m_obtnOK;
		private System.Windows.Forms.Timer m_oTimer;

		/// <summary>
		/// True from the moment the window is created until it is closed.
		/// </summary>
		public static bool DialogShown
		{
			get { return m_bDialogShown; }
		}

		public CMSStatus(CEnvironmentClass oEnv) : base(oEnv)
		{
			InitializeComponent();
			m_bDialogShown = true;

			// The whole log is shown again in a new window, not only the entries never seen.
			CMagicPanelCMSHandler oCMSHandler = (CMagicPanelCMSHandler)m_oEnv.GetObject(CMagicPanelCMSHandler.MagicPanelCMSCommHandler);
			if (oCMSHandler != null)
			{
				oCMSHandler.MessagesLog.ResetLog(false);
			}
			this.Text = m_oEnv.GetResource(93643);
			ShowNewEntries();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_olstLog = new System.Windows.Forms.ListBox();
			this.m_obtnOK = new System.Windows.Forms.Button();
			this.m_oTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// m_olstLog
			// 
			this.m_olstLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_olstLog.HorizontalScrollbar = true;
			this.m_olstLog.Location = new System.Drawing.Point(8, 8);
			this.m_olstLog.Name = "m_olstLog";
			this.m_olstLog.Size = new System.Drawing.Size(476, 264);
			this.m_olstLog.TabIndex = 0;
			// 
			// m_obtnOK
			// 
			this.m_obtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_obtnOK.Location = new System.Drawing.Point(404, 280);
			this.m_obtnOK.Name = "m_obtnOK";
			this.m_obtnOK.TabIndex = 1;
			this.m_obtnOK.Text = "%rr90004";
			this.m_obtnOK.Click += new System.EventHandler(this.m_obtnOK_Click);
			// 
			// m_oTimer
			// 
			this.m_oTimer.Interval = 1000;
			this.m_oTimer.Enabled = true;
			this.m_oTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);
			// 
			// CMSStatus
			// 
			this.ClientSize = new System.Drawing.Size(492, 312);
			this.Controls.Add(this.m_olstLog);
			this.Controls.Add(this.m_obtnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Name = "CMSStatus";
			this.ShowInTaskbar = false;
			this.Closed += new System.EventHandler(this.CMSStatus_Closed);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Appends the log entries recorded since the last call and scrolls to the newest.
		/// </summary>
		private void ShowNewEntries()
		{
			CMagicPanelCMSHandler oCMSHandler = (CMagicPanelCMSHandler)m_oEnv.GetObject(CMagicPanelCMSHandler.MagicPanelCMSCommHandler);
			if (oCMSHandler == null)
			{
				return;
			}
			string[] sNewEntries = oCMSHandler.MessagesLog.GetUnSeenLogs();
			if (sNewEntries != null)
			{
				m_olstLog.Items.AddRange(sNewEntries);
				m_olstLog.TopIndex = m_olstLog.Items.Count - 1;
			}
		}

		private void m_oTimer_Tick(object sender, EventArgs e)
		{
			ShowNewEntries();
		}

		private void m_obtnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void CMSStatus_Closed(object sender, EventArgs e)
		{
			m_oTimer.Stop();
			m_bDialogShown = false;
		}
	}
}
