using System.Data;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Prints or saves a table of a tabular display through the GridViewDialogReport, with the
	/// display's caption as Report_Name and the account as Account_Name.
	/// </summary>
	public class CTabularInfoReportDlg : CStandardReport
	{
		private DataTable	m_oTable;
		private string		m_sCaption;

		public CTabularInfoReportDlg( CEnvironmentClass oEnv ) : base( oEnv )
		{
		}

		public void SetDataSource( DataTable oTable, string sCaption )
		{
			m_oTable	= oTable;
			m_sCaption	= sCaption;
			this.Text	= sCaption;
			m_oCrystalReportViewer.ReportSource = GetReport();
		}

		public void PrintReport()
		{
			m_oCrystalReportViewer.PrintReport();
		}

		public void SaveReport()
		{
			m_oCrystalReportViewer.ExportReport();
		}

		protected override object GetReport()
		{
			GridViewDialogReport oReport = new GridViewDialogReport();
			oReport.SetDataSource( GetData() );
			UpdateReportResources( oReport.ReportDefinition.Sections, oReport );
			SetCutomerInfo( oReport );
			oReport.SetParameterValue( "Report_Name", m_sCaption );
			return oReport;
		}

		protected override DataSet GetData()
		{
			DataSet oData = new DataSet();
			if( m_oTable != null )
			{
				// The grid's own fields only: columns that hold objects (e.g. the tree node a
				// row stands for) are not shown and not printed.
				DataTable oTable = m_oTable.Copy();
				for( int i = oTable.Columns.Count - 1; i >= 0; i-- )
				{
					if( System.Type.GetTypeCode( oTable.Columns[i].DataType ) == System.TypeCode.Object )
					{
						oTable.Columns.RemoveAt( i );
					}
				}
				oData.Tables.Add( oTable );
			}
			return oData;
		}
	}
}
