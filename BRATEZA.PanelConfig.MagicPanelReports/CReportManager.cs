/*
 * Lists four reports and opens the chosen one. The constructor fills the list from resource texts
 * and selects the first entry. OK, Enter through AcceptButton, and a double-click on the list all
 * run one handler, which maps the list index to a report class, shows that report modally,
 * disposes it and then closes this dialog with OK. Cancel closes it through the button's
 * DialogResult.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// The way into the reports: lists the overview, sensor checklist, non-blockable items and
	/// customizable reports; OK or a double-click opens the selected one.
	/// </summary>
	public class CReportManager : CGeneralForm
	{
		private ListBox		m_olst_Reports;
		private Button		m_obtn_OK;
		private Button		m_obtn_Cancel;

		public CReportManager( CEnvironmentClass oEnv ) : base( oEnv )
		{
			InitializeComponent();
			// The item order is the order OpenReport creates the reports in.
			m_olst_Reports.Items.Add( m_oEnv.GetResource( 92800 ) );
			m_olst_Reports.Items.Add( m_oEnv.GetResource( 92803 ) );
			m_olst_Reports.Items.Add( m_oEnv.GetResource( 92807 ) );
			m_olst_Reports.Items.Add( m_oEnv.GetResource( 92801 ) );
			m_olst_Reports.SelectedIndex = 0;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_olst_Reports = new System.Windows.Forms.ListBox();
			this.m_obtn_OK = new System.Windows.Forms.Button();
			this.m_obtn_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_olst_Reports
			// 
			this.m_olst_Reports.Location = new System.Drawing.Point(8, 8);
			this.m_olst_Reports.Name = "m_olst_Reports";
			this.m_olst_Reports.Size = new System.Drawing.Size(276, 108);
			this.m_olst_Reports.TabIndex = 0;
			this.m_olst_Reports.DoubleClick += new System.EventHandler(this.m_obtn_OK_Click);
			// 
			// m_obtn_OK
			// 
			this.m_obtn_OK.Location = new System.Drawing.Point(128, 124);
			this.m_obtn_OK.Name = "m_obtn_OK";
			this.m_obtn_OK.TabIndex = 1;
			this.m_obtn_OK.Text = "%rr90004";
			this.m_obtn_OK.Click += new System.EventHandler(this.m_obtn_OK_Click);
			// 
			// m_obtn_Cancel
			// 
			this.m_obtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_Cancel.Location = new System.Drawing.Point(209, 124);
			this.m_obtn_Cancel.Name = "m_obtn_Cancel";
			this.m_obtn_Cancel.TabIndex = 2;
			this.m_obtn_Cancel.Text = "%rr90003";
			// 
			// CReportManager
			// 
			this.AcceptButton = this.m_obtn_OK;
			this.CancelButton = this.m_obtn_Cancel;
			this.ClientSize = new System.Drawing.Size(292, 155);
			this.Controls.Add(this.m_olst_Reports);
			this.Controls.Add(this.m_obtn_OK);
			this.Controls.Add(this.m_obtn_Cancel);
			this.Name = "CReportManager";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "%rr92041";
			this.ResumeLayout(false);
		}
		#endregion

		private void m_obtn_OK_Click(object sender, System.EventArgs e)
		{
			// With no item selected, nothing opens and this dialog stays open.
			if( m_olst_Reports.SelectedIndex < 0 )
			{
				return;
			}
			CStandardReport oReport;
			switch( m_olst_Reports.SelectedIndex )
			{
				case 0:  oReport = new COverviewReport( m_oEnv ); break;
				case 1:  oReport = new CSensorChecklistRptDialog( m_oEnv ); break;
				case 2:  oReport = new CNonBlobkableReportDlg( m_oEnv ); break;
				// Any index past 2 opens the customizable report, so an extra list item would also
				// open it unless a case is added.
				default: oReport = new CCustomizableReport( m_oEnv ); break;
			}
			// CCustomizableReport.ShowReport shows nothing; its dialog is opened directly.
			if( oReport is CCustomizableReport )
			{
				oReport.ShowDialog();
			}
			else
			{
				oReport.ShowReport();
			}
			oReport.Dispose();
			// Runs only after the report dialog has closed, and setting DialogResult then closes
			// this modal form.
			this.DialogResult = DialogResult.OK;
		}
	}
}
