/*
 * Builds one configuration with Configure and checks the text that each report puts in its viewer,
 * read from the first child control of a visible CrystalReportViewer. Reports, report managers and
 * file or print dialogs opened modally are driven by UI-thread timers (When, SaveAs and one for
 * the print dialog) that are started before the blocking call and stopped after it returns.
 * Expected strings are CRLF lines with tab-separated fields, table names and column headers,
 * matched in part with Contains, StartsWith or EndsWith.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.ConfigControl;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelReports;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The report jobs on a configuration built as the editor builds it (CEditorRun): a second
	/// panel pasted beside the first, an LSN module with a bus, an input and a sensor, a zone, a
	/// set, a user and the customer information. Each report is read from the (stand-in) viewer.
	/// </summary>
	public class ReportTests
	{
		/// <summary>
		/// Null when no viewer is visible, so a report that showed nothing fails the later string
		/// asserts.
		/// </summary>
		private static string Shown(Control oForm)
		{
			foreach(Control oControl in oForm.Controls)
				if(oControl is CrystalReportViewer && oControl.Visible)
					return oControl.Controls[0].Text;
			return null;
		}

		/// <summary>Runs fAct on the first open form of type T, once.</summary>
		private static Timer When<T>(Action<T> fAct) where T : Form
		{
			Timer oTimer = new Timer();
			oTimer.Interval = 100;
			oTimer.Tick += delegate
			{
				foreach(Form oForm in Application.OpenForms)
				{
					if(oForm is T && oForm.Visible)
					{
						// Stopped before fAct runs, because fAct may open a modal dialog whose
						// message loop would keep ticking this timer and act on the same form
						// again.
						oTimer.Stop();
						fAct((T)oForm);
						return;
					}
				}
			};
			oTimer.Start();
			return oTimer;
		}

		/// <summary>Answers the next "Save As" file dialog with sFile.</summary>
		private static Timer SaveAs(string sFile)
		{
			Timer oTimer = new Timer();
			oTimer.Interval = 100;
			oTimer.Tick += delegate
			{
				foreach(Form oForm in Application.OpenForms)
				{
					// Only a visible form titled "Save As" counts, and only if an editable combo
					// box is found inside it.
					ComboBox oName = oForm.Visible && oForm.Text == "Save As" ? FileNameBox(oForm) : null;
					if(oName != null)
					{
						oTimer.Stop();
						oName.Text = sFile;
						((Button)oForm.AcceptButton).PerformClick();
						return;
					}
				}
			};
			oTimer.Start();
			return oTimer;
		}

		/// <summary>
		/// Depth-first search: the first control of the given type in the tree of child controls,
		/// or null.
		/// </summary>
		private static Control Find(Control oParent, Type oType)
		{
			foreach(Control oControl in oParent.Controls)
			{
				Control oFound = oType.IsInstanceOfType(oControl) ? oControl : Find(oControl, oType);
				if(oFound != null)
					return oFound;
			}
			return null;
		}

		/// <summary>
		/// Depth-first search for the first editable (DropDown style) combo box, which the tests
		/// take as the file name box of the Save As dialog.
		/// </summary>
		private static ComboBox FileNameBox(Control oParent)
		{
			foreach(Control oControl in oParent.Controls)
			{
				ComboBox oBox = oControl as ComboBox;
				if(oBox != null && oBox.DropDownStyle == ComboBoxStyle.DropDown)
					return oBox;
				oBox = FileNameBox(oControl);
				if(oBox != null)
					return oBox;
			}
			return null;
		}

		/// <summary>The run's configuration; returns the first panel.</summary>
		private static CTreeNode Configure(CEditorRun oRun)
		{
			CTreeNode oNetwork = oRun.Node("NETWORK");
			oRun.View.m_otvMainTreeView.SelectedNode = oRun.Node("NETWORK/PANEL").LinkedTreeNode;
			// Copy on the panel and Paste on the network give a second panel, added as the
			// network's last sub node.
			CEditorRun.Click(oRun.View, "mnuEdit_Copy");
			oRun.View.m_otvMainTreeView.SelectedNode = oNetwork.LinkedTreeNode;
			CEditorRun.Click(oRun.View, "mnuEdit_Paste");
			// Of the two panels, the first in the tree gets the modules.
			CTreeNode oPanel = oRun.Node("NETWORK/PANEL");
			string sCaption = oRun.Env.GetResource(DefaultProperties.spDialogCaption);
			// The network caption "7" comes back at the end of each panel row of the overview, as
			// in "K_Panel1\t-\t\t1024\t7".
			oNetwork.SetPropertyValue(sCaption, "7");
			oPanel.SetPropertyValue(sCaption, "K_Panel1");
			oNetwork.GetNode(oNetwork.m_iNoOfSubNodes - 1).SetPropertyValue(sCaption, "K_Panel2");
			CTreeNode oBus = oRun.Add(oRun.Add(oPanel, "LSN1500_MODULE", 1), "LSN_BUS", 1);
			// This input is the item the non-blockable reports list; the sensor's text "Hall
			// smoke" shows in the sensor checklist.
			oRun.Add(oBus, "INPUT", 1).SetPropertyValue(oRun.Env.GetResource(20079), "ST_NO");
			oRun.Add(oBus, "EN_SENSOR", 1).SetPropertyValue(oRun.Env.GetResource(20003), "Hall smoke");
			CTreeNode oGrouping = oPanel.GetNode("Logical_Grouping");
			oRun.Add(oGrouping.GetNode("Zones_Admin"), "Zone", 1).SetPropertyValue(sCaption, "Zone North");
			oRun.Add(oGrouping.GetNode("Areas_Admin"), "Area", 1).SetPropertyValue(sCaption, "Set A");
			oRun.Add(oGrouping, "USER", 1).SetPropertyValue(oRun.Env.GetResource(69403), "5");
			// The overview joins PD-A1 and PD-A2 into "Street = Main St 1 Building B"; the
			// customizable report lists the address parts joined by commas.
			oPanel.GetNode("CUSTOMER_INFO").SetPropertyValue(oRun.Env.GetResource(Resources.CustomerDialogX400Property),
				"PD-O=ACME Corp;PD-A1=Main St 1;PD-A2=Building B;PD-A4=Springfield;PD-PC=12345;PD-C=US");
			return oPanel;
		}

		[Fact]
		public void ReportMenuOpensTheOverviewOfBothPanels()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				Configure(oRun);
				string sShown = null;
				// Both timers are set before the menu click, which blocks in the modal report
				// manager; its OK opens the overview, which the second timer reads and closes.
				Timer oPick = When<CReportManager>(delegate(CReportManager oManager)
				{
					((Button)CEditorRun.Field(oManager, "m_obtn_OK")).PerformClick();
				});
				Timer oRead = When<COverviewReport>(delegate(COverviewReport oReport)
				{
					sShown = Shown(oReport);
					oReport.Close();
				});
				CEditorRun.Click(oRun.View, "mnuReport_Report");
				oPick.Stop();
				oRead.Stop();

				Assert.Contains("CustomerName = ACME Corp\r\nStreet = Main St 1 Building B\r\n", sShown);
				Assert.Contains("\r\nK_Panel1\t-\t\t1024\t7\r\nK_Panel2\t-\t\t1024\t7\r\n", sShown);
				Assert.Contains("LSNBus\r\nBusId\tName\tModuleId\r\n1\tLSN BUS\t1\r\n\r\n", sShown);
				Assert.Contains("\r\n1\t1\t\t1\tEN Sensor\t\t\t1\r\n2\t2\t\t1\tInput\t\t\t1\r\n", sShown);
				Assert.Contains("\r\nSet A\t-\t0\tK_Panel1\r\n", sShown);
				Assert.Contains("\r\nZone North\t-\t1\t--\tK_Panel1\tZone\t\r\n", sShown);
				Assert.Contains("\r\nUser5\t", sShown);
			}
		}

		[Fact]
		public void SensorChecklistListsEverySensorWithItsTypeAndText()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				Configure(oRun);
				using(CSensorChecklistRptDialog oReport = new CSensorChecklistRptDialog(oRun.Env))
				{
					// Shown without a modal loop, so the viewer text can be read right after Show
					// without any timer.
					oReport.Show();

					Assert.Contains("\r\nPoint\t1\tTopot Loop\tEN Sensor\t1\t2\tHall smoke\r\nPoint\t2\tTopot Loop\tInput\t1\t1\t-\r\n\r\n", Shown(oReport));
				}
			}
		}

		[Fact]
		public void NonBlockableItemsListTheInputThatCannotBeBlocked()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				Configure(oRun);
				using(CNonBlobkableReportDlg oReport = new CNonBlobkableReportDlg(oRun.Env))
				{
					oReport.Show();

					Assert.EndsWith("NonBlockablePoints\r\nName\tType\tNumber\tGroup\tAddress\tText\tPanel\tModule\r\n"
						+ "Input\tPoint\t1\t1\t2\t-\tLSN1500 Module\tLSN BUS - Topot Loop\r\n", Shown(oReport));
				}
			}
		}

		[Fact]
		public void DoubleClickOnATreeNodeShowsItsSubtreeAndTheWaitWindowCloses()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oPanel = Configure(oRun);
				using(CCustomizableReport oReport = new CCustomizableReport(oRun.Env))
				{
					oReport.Show();
					TreeView oTree = (TreeView)CEditorRun.Field(oReport, "m_otreeView");
					// The third level of the report's tree holds the first panel, as the Tag check
					// below confirms.
					oTree.SelectedNode = oTree.Nodes[0].Nodes[0].Nodes[0];
					CEditorRun.Call(oReport, "m_otreeView_DoubleClick");
					string sShown = oReport.m_oReportViewer.Controls[0].Text;
					// No visible CBlankMessage may remain once the double-click has built the
					// report.
					bool bWaiting = false;
					foreach(Form oForm in Application.OpenForms)
						bWaiting |= oForm is CBlankMessage && oForm.Visible;

					Assert.Same(oPanel, oTree.SelectedNode.Tag);
					Assert.False(bWaiting);
					Assert.Contains("ContractNumber = -\r\nCustomerName = ACME Corp\r\n", sShown);
					Assert.Contains("NodeInfo\r\nName\tNodeId\tParentId\tIndex\r\nPanel\t0\t0\t1\r\nCustomer Information\t1\t0\t1.1\r\n"
						+ "LSN1500 Module\t2\t0\t1.2\r\nLSN BUS\t3\t2\t1.2.1\r\nEN Sensor\t4\t3\t1.2.1.1\r\n", sShown);
					Assert.Contains("\r\nAddress\t Main St 1, Building B, Springfield, US, ACME Corp, 12345\t\t\t1\r\n", sShown);

					// The special list's one entry shows the non-blockable items in the same viewer.
					((ListBox)CEditorRun.Field(oReport, "m_olst_SpecialReport")).SelectedIndex = 0;
					CEditorRun.Call(oReport, "m_olst_SpecialReport_DoubleClick");
					Assert.EndsWith("\r\nInput\tPoint\t1\t1\t2\t-\tLSN1500 Module\tLSN BUS - Topot Loop\r\n", oReport.m_oReportViewer.Controls[0].Text);
				}
			}
		}

		/// <summary>The table a table dialog shows: one LSN1500 module in slot 1.</summary>
		static DataTable ModuleTable()
		{
			DataTable oTable = new DataTable("Module list");
			oTable.Columns.Add("Slot");
			oTable.Columns.Add("Module");
			oTable.Rows.Add("1", "LSN1500 Module");
			return oTable;
		}

		[Fact]
		public void PrintToFileFromATableDialogWritesTheTable()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				DataTable oTable = ModuleTable();
				string sFile = Path.Combine(oRun.Scratch, "modules.txt");
				Timer oName = null;
				Timer oPrinter = null;
				// Inside the table display, the print dialog timer must be running before m_oPrint
				// is pressed, because that click blocks in the modal print dialog.
				Timer oPrint = When<CTabularDisplayWithReport>(delegate(CTabularDisplayWithReport oDisplay)
				{
					// The print dialog: "Print to file", OK; then the file name.
					oPrinter = new Timer();
					oPrinter.Interval = 100;
					oPrinter.Tick += delegate
					{
						foreach(Form oForm in Application.OpenForms)
						{
							CheckBox oToFile = oForm.Visible && oForm.Text == "Print" ? (CheckBox)Find(oForm, typeof(CheckBox)) : null;
							if(oToFile != null)
							{
								oPrinter.Stop();
								oToFile.Checked = true;
								// The Save As timer is set before the print dialog is accepted,
								// since printing to file then asks for a file name.
								oName = SaveAs(sFile);
								((Button)oForm.AcceptButton).PerformClick();
								return;
							}
						}
					};
					oPrinter.Start();
					((Button)CEditorRun.Field(oDisplay, "m_oPrint")).PerformClick();
					oDisplay.Close();
				});
				oRun.NodeControl.ShowDataTable(oTable, "");
				// Any of the timers may never have been created if a dialog did not appear, so
				// each is stopped only when it exists.
				foreach(Timer oTimer in new Timer[] { oPrint, oPrinter, oName })
					if(oTimer != null)
						oTimer.Stop();

				// The file starts with the report name (the table's name) and the empty account
				// name, then the table's name, columns and rows.
				Assert.Equal("Report_Name = Module list\r\nAccount_Name = \r\n\r\nModule list\r\nSlot\tModule\r\n1\tLSN1500 Module\r\n", File.ReadAllText(sFile));
			}
		}

		[Fact]
		public void SaveAsAgainAfterTheTableChangedSavesTheChangedRows()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				DataTable oTable = ModuleTable();
				string sFile = Path.Combine(oRun.Scratch, "modules2.txt");
				Timer oName = null;
				Timer oSave = When<CTabularDisplayWithReport>(delegate(CTabularDisplayWithReport oDisplay)
				{
					Button oSaveAs = (Button)CEditorRun.Field(oDisplay, "m_oSaveAs");
					oName = SaveAs(Path.Combine(oRun.Scratch, "modules1.txt"));
					oSaveAs.PerformClick();
					// Changed between the two saves, so the second file must show "IO Module"
					// rather than the row saved first.
					oTable.Rows[0][1] = "IO Module";
					oName = SaveAs(sFile);
					oSaveAs.PerformClick();
					oDisplay.Close();
				});
				oRun.NodeControl.ShowDataTable(oTable, "");
				oSave.Stop();
				// Each SaveAs timer stops itself once it has answered, so only the last one
				// assigned is stopped here.
				if(oName != null)
					oName.Stop();

				Assert.EndsWith("\r\n1\tIO Module\r\n", File.ReadAllText(sFile));
			}
		}

		[Fact]
		public void ConsistencyCheckResultsSaveTheShownFieldsUnderTheDialogCaption()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				Configure(oRun);
				// The account name is written into the saved file's Account_Name line.
				oRun.Env.m_sAccountName = "K_Site";
				string sFile = Path.Combine(oRun.Scratch, "check.txt");
				Timer oName = null;
				Timer oSave = When<CMagicPanelConsistencyCheckResults>(delegate(CMagicPanelConsistencyCheckResults oResults)
				{
					oName = SaveAs(sFile);
					((Button)CEditorRun.Field(oResults, "m_oSave")).PerformClick();
					((Button)CEditorRun.Field(oResults, "m_oCancel")).PerformClick();
				});
				CEditorRun.Click(oRun.View, "mnuOp_ConsistencyCheck_Config");
				oSave.Stop();
				if(oName != null)
					oName.Stop();

				Assert.StartsWith("Report_Name = Consistency check results\r\nAccount_Name = K_Site\r\n\r\nm_oMainTable\r\n"
					+ "Node\tParent\tError/Warning\tError\tAuto Correction Possible\r\n", File.ReadAllText(sFile));
			}
		}
	}
}
