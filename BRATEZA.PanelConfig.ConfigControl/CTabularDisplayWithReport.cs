using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.ConfigControl
{
	public class CTabularDisplayWithReport : CTabularInfoDisplay
	{
		private CDisplayMessages m_oDiplayMessage;
		MagicPanelReports.CTabularInfoReportDlg oReportDlg;

		public CTabularDisplayWithReport(CEnvironmentClass oEnv)
			: base(oEnv)
		{
			oReportDlg = null;

			InitializeComponent();

			// The Print and SaveAs handlers are attached only when the base class created both
			// buttons. Without them, clicks on either button do nothing here.
			if (m_oPrint != null && m_oSaveAs != null)
			{
				//
				// attach
				//
				m_oPrint.Click += new System.EventHandler(this.m_oPrint_Click);
				m_oSaveAs.Click += new System.EventHandler(this.m_oSaveAs_Click);
			}

			m_oDiplayMessage = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			Size = new Size(300, 300);
			Text = "TabularDisplayWithReport";
		}

		protected override void CTabularInfoDisplay_Load(System.Object sender, System.EventArgs e)
		{
			m_oPrint.Enabled = true;
			m_oSaveAs.Enabled = true;
		}

		public override void m_oPrint_Click(Object sender, System.EventArgs e)
		{
			// The report dialog is built on the first Print or SaveAs click and then reused; each
			// click gives it the grid's current data.
			CreateReport();

			if (oReportDlg != null)
			{
				oReportDlg.PrintReport();
			}
		}

		public override void m_oSaveAs_Click(System.Object sender, System.EventArgs e)
		{
			CreateReport();

			if (oReportDlg != null)
			{
				oReportDlg.SaveReport();
			}
		}

		void CreateReport()
		{
			//
			// lets first indicate that we are doing something
			//
			m_oDiplayMessage.DisplaySpecialMessage(CMessagesInfo.MESSAGE_PLEASE_WAIT);

			//
			// get the datatable from the datagrid
			//
			DataTable ds = null;

			// The cast throws when the grid's source is not a DataTable. Then no dialog is
			// created, and the caller skips printing or saving. A null DataSource casts to null
			// without throwing.
			try
			{
				ds = (DataTable)m_oDataGrid.DataSource;
			}
			catch
			{
				return;
			}

			if (oReportDlg == null)
			{
				oReportDlg = new MagicPanelReports.CTabularInfoReportDlg(m_oEnv);
			}

			oReportDlg.SetDataSource(ds, DialogCaption);
			m_oDiplayMessage.EndSpecialMessage();
		}
	} // public class CTabularDisplayWithReport : CTabularInfoDisplay
} // namespace BRATEZA.PanelConfig.ConfigControl
