// A plain stand-in for the outside report engine (Crystal Reports): the Windows Forms viewer.
// For the report it is given it shows the texts of the report's sections, each parameter as
// "name = value", then each table of the bound DataSet with its column headers and rows.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : UserControl
	{
		private object m_oReportSource;
		private TextBox m_oText;

		public int ActiveViewIndex { get; set; }
		public bool DisplayGroupTree { get; set; }
		public bool EnableDrillDown { get; set; }
		public bool ShowCloseButton { get; set; }
		public bool ShowGroupTreeButton { get; set; }
		public bool ShowRefreshButton { get; set; }

		public CrystalReportViewer()
		{
			m_oText = new TextBox();
			m_oText.Multiline = true;
			m_oText.ReadOnly = true;
			m_oText.WordWrap = false;
			m_oText.ScrollBars = ScrollBars.Both;
			m_oText.Dock = DockStyle.Fill;
			m_oText.Font = new Font(FontFamily.GenericMonospace, 9);
			m_oText.GotFocus += delegate { m_oText.Select(0, 0); };
			Controls.Add(m_oText);
		}

		/// <summary>The report shown; anything that is not a report shows nothing.</summary>
		public object ReportSource
		{
			get { return m_oReportSource; }
			set { m_oReportSource = value; RefreshReport(); }
		}

		public void RefreshReport()
		{
			StringBuilder sb = new StringBuilder();
			ReportDocument oReport = m_oReportSource as ReportDocument;
			if (oReport != null)
			{
				foreach (Section oSection in oReport.ReportDefinition.Sections)
					foreach (ReportObject oObject in oSection.ReportObjects)
						if (oObject is TextObject)
							sb.Append(((TextObject)oObject).Text).Append("\r\n");
				foreach (ParameterFieldDefinition oField in oReport.DataDefinition.ParameterFields)
					sb.Append(oField.Name).Append(" = ").Append(oField.m_oValue).Append("\r\n");
				if (oReport.m_oDataSource != null)
				{
					foreach (DataTable oTable in oReport.m_oDataSource.Tables)
					{
						sb.Append("\r\n").Append(oTable.TableName).Append("\r\n");
						string[] sCells = new string[oTable.Columns.Count];
						for (int i = 0; i < sCells.Length; i++)
							sCells[i] = oTable.Columns[i].Caption;
						sb.Append(string.Join("\t", sCells)).Append("\r\n");
						foreach (DataRow oRow in oTable.Rows)
						{
							// A multi-line field is shown on its row, its lines joined by " / ".
							for (int i = 0; i < sCells.Length; i++)
								sCells[i] = oRow[i].ToString().TrimEnd('\n').Replace("\r\n", "\n").Replace("\n", " / ");
							sb.Append(string.Join("\t", sCells)).Append("\r\n");
						}
					}
				}
			}
			m_oText.Text = sb.ToString();
		}

		/// <summary>
		/// Prints the shown text on the printer the user picks; "Print to file" writes it to the
		/// file the user picks, as ExportReport. A printer error is shown to the user.
		/// </summary>
		public void PrintReport()
		{
			string[] sLines = m_oText.Lines;
			int iLine = 0;
			PrintDocument oDocument = new PrintDocument();
			oDocument.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				float fY = e.MarginBounds.Top;
				float fHeight = m_oText.Font.GetHeight(e.Graphics);
				while (iLine < sLines.Length && fY + fHeight <= e.MarginBounds.Bottom)
				{
					e.Graphics.DrawString(sLines[iLine++].Replace("\t", "    "), m_oText.Font, Brushes.Black, e.MarginBounds.Left, fY);
					fY += fHeight;
				}
				e.HasMorePages = iLine < sLines.Length;
			};
			PrintDialog oDialog = new PrintDialog();
			oDialog.Document = oDocument;
			if (oDialog.ShowDialog() != DialogResult.OK)
				return;
			if (oDocument.PrinterSettings.PrintToFile)
			{
				ExportReport();
				return;
			}
			try
			{
				oDocument.Print();
			}
			catch (InvalidPrinterException oEx)
			{
				MessageBox.Show(oEx.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>Writes the shown text (tab-separated tables) to the file the user picks.</summary>
		public void ExportReport()
		{
			SaveFileDialog oDialog = new SaveFileDialog();
			oDialog.Filter = "Text (*.txt)|*.txt|All files (*.*)|*.*";
			if (oDialog.ShowDialog() == DialogResult.OK)
				File.WriteAllText(oDialog.FileName, m_oText.Text);
		}
	}
}
