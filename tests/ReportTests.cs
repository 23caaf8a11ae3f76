using System.Data;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.ConfigControl;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelReports;
using BRATEZA.PanelConfig.MagicPanelToolbar;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 015 reports, built by the first commit's report dialogs and shown in the (stand-in) report
	/// viewer: the customizable report's comprehensive report, as its tree double-click shows it,
	/// and the sensor checklist, as its Load shows it; the report manager, the overview, the
	/// non-blockable items and the tabular display's report.
	/// </summary>
	public class ReportTests
	{
		class CTestEnvironment : CEnvironmentClass
		{
			protected override void ReadRegistryKeys()
			{
				base.ReadRegistryKeys();
				string sResx = Path.Combine(Path.GetTempPath(), "ReportTests.resx");
				using (ResXResourceWriter oWriter = new ResXResourceWriter(sResx))
				{
					oWriter.AddResource("92807", "Non-blockable items");
					oWriter.AddResource("20010", "Type");
					oWriter.AddResource("20011", "Address");
					oWriter.AddResource("20012", "Group");
					oWriter.AddResource("20005", "Number");
					oWriter.AddResource("20003", "Text");
					oWriter.AddResource("20045", "ModuleName");
					oWriter.AddResource(Resources.CustomerDialogX400Property.ToString(), "X400");
					oWriter.AddResource("20013", "Caption");
					oWriter.AddResource("60508", "Systems");
					oWriter.AddResource("20079", "Active");
					oWriter.AddResource("40020", "Address line");
					oWriter.AddResource("91007", "MP_SI_POINT;Point");
					oWriter.AddResource("92800", "Overview");
					oWriter.AddResource("92801", "Customizable report");
					oWriter.AddResource("92803", "Sensor checklist");
				}
				m_oApplicationResourcesFile = new string[] { sResx };
				m_sSiTypesFile = Path.Combine(Path.GetTempPath(), "ReportTestsSiTypes.resx");
				using (ResXResourceWriter oWriter = new ResXResourceWriter(m_sSiTypesFile))
				{
					oWriter.AddResource(COtherEnums.ST_NO, "No");
					oWriter.AddResource("SMOKE", "Smoke detector");
				}
			}
		}

		CEnvironmentClass m_oEnv = new CTestEnvironment();

		public ReportTests()
		{
			CEnumList oSiTypes = new CEnumList(m_oEnv);
			oSiTypes.ReadSiTypes();
			m_oEnv.AttachObject(CEnvironmentClassKeys.SiTypes, oSiTypes);
			m_oEnv.AttachObject(CEnvironmentClassKeys.MessagesObject, new CDisplayMessages(m_oEnv));
			new CMagicPanelDependencyManager(m_oEnv);
		}

		CDefaultNode DefaultNode(string sName, params CDefaultNode[] oSubNodes)
		{
			CDefaultNode oDefault = new CDefaultNode(m_oEnv);
			oDefault.m_sNodeName = sName;
			foreach (CDefaultNode oSubNode in oSubNodes)
				oDefault.AddSubNode(oSubNode);
			m_oEnv.m_oDefaultNodesTable.Add(sName, oDefault);
			return oDefault;
		}

		void AddProperties(CDefaultNode oDefault, params string[] oProperties)
		{
			foreach (string sProperty in oProperties)
			{
				CPropertyModifiers oModifier = new CPropertyModifiers(sProperty);
				oModifier.PropertyName = sProperty;
				oDefault.AddProperty(oModifier);
			}
		}

		static string Shown(Form oDialog)
		{
			foreach (Control oControl in oDialog.Controls)
				if (oControl is CrystalReportViewer)
					return oControl.Controls[0].Text;
			return null;
		}

		CTreeNode Node(CDefaultNode oDefault, string sDisplayName, CTreeNode oParent)
		{
			CTreeNode oNode = new CTreeNode(oDefault);
			oNode.m_sDisplayName = sDisplayName;
			if (oParent != null)
				oParent.AddNode(oNode);
			return oNode;
		}

		[Fact]
		public void ComprehensiveReportShowsSubtreeInOutlineOrderWithCustomerInfo()
		{
			CDefaultNode oZone = DefaultNode(CMagicPanelNodeNames.Zone);
			CDefaultNode oPanel = DefaultNode(CMagicPanelNodeNames.Panel, oZone);
			CDefaultNode oCluster = DefaultNode(CMagicPanelNodeNames.Panel_Cluster, oPanel);
			CDefaultNode oCustomer = DefaultNode(CMagicPanelNodeNames.CustomerInformation);
			AddProperties(oCustomer, "X400");
			CTreeNode oProject = Node(DefaultNode("PROJECT", oCustomer, oCluster), "Project", null);
			Node(oCustomer, "Customer", oProject).SetPropertyValue("X400", "PD-O=ACME;PD-A1=Main St 1;PD-A4=Springfield");
			CTreeNode oClusterNode = Node(oCluster, "Cluster", oProject);
			Node(oZone, "Zone 1", Node(oPanel, "Panel A", oClusterNode));
			Node(oPanel, "Panel B", oClusterNode);
			m_oEnv.m_oSubNodes.Add(oProject);
			m_oEnv.m_sAccountName = "Account 7";

			using (CCustomizableReport oDialog = new CCustomizableReport(m_oEnv))
			{
				oDialog.m_oReportViewer.ReportSource = oDialog.GetReport(oClusterNode);
				string sShown = oDialog.m_oReportViewer.Controls[0].Text;

				Assert.Contains("HeaderPrint = True", sShown);
				Assert.Contains("CustomerName = ACME", sShown);
				Assert.Contains("Street = Main St 1", sShown);
				Assert.Contains("City = Springfield", sShown);
				Assert.Contains("AccountName = Account 7", sShown);
				Assert.Contains("NodeInfo\r\nName\tNodeId\tParentId\tIndex\r\n"
					+ "Cluster\t0\t0\t1\r\n"
					+ "Panel A\t1\t0\t1.1\r\n"
					+ "Zone 1\t2\t1\t1.1.1\r\n"
					+ "Panel B\t3\t0\t1.2\r\n", sShown);
			}
		}

		[Fact]
		public void SensorChecklistListsEachSensorWithItsTypeTextAndBusModule()
		{
			CDefaultNode oSensor = DefaultNode("SENSOR");
			oSensor.AddDefaultNodeProperty(DefaultProperties.ppType, CMagicPanelNodeNames.AllSensors);
			oSensor.m_sDefaultDisplayName = "Detector";
			AddProperties(oSensor, "Type", "Address", "Group", "Number", "Text");
			CDefaultNode oBus = DefaultNode(CMagicPanelNodeNames.LsnBus, oSensor);
			CDefaultNode oModule = DefaultNode("LSN_MODULE", oBus);
			AddProperties(oModule, "ModuleName");
			CTreeNode oProject = Node(DefaultNode("PROJECT", oModule), "Project", null);
			CTreeNode oModuleNode = Node(oModule, "LSN module", oProject);
			oModuleNode.SetPropertyValue("ModuleName", "M1");
			CTreeNode oSensorNode = Node(oSensor, "S1", Node(oBus, "Bus 1", oModuleNode));
			oSensorNode.SetPropertyValue("Type", "SMOKE");
			oSensorNode.SetPropertyValue("Address", "3");
			oSensorNode.SetPropertyValue("Group", "2");
			oSensorNode.SetPropertyValue("Number", "7");
			oSensorNode.SetPropertyValue("Text", "Hall");
			m_oEnv.m_oSubNodes.Add(oProject);

			using (CSensorChecklistRptDialog oDialog = new CSensorChecklistRptDialog(m_oEnv))
			{
				oDialog.Show();
				CrystalReportViewer oViewer = null;
				foreach (Control oControl in oDialog.Controls)
					oViewer = oControl as CrystalReportViewer ?? oViewer;

				Assert.Contains("SensorCheckList\r\nType\tAddress\tBus\tName\tGroup\tNumber\tText\r\n"
					+ "Smoke detector\t3\tM1\tDetector\t2\t7\tHall\r\n\r\n", oViewer.Controls[0].Text);
			}
		}

		[Fact]
		public void ReportButtonOpensTheManagerWithTheFourReports()
		{
			string sItems = null;
			Timer oTimer = new Timer();
			oTimer.Interval = 200;
			oTimer.Tick += delegate
			{
				foreach (Form oForm in Application.OpenForms)
					foreach (Control oControl in oForm.Controls)
						if (oForm is CReportManager && oControl is ListBox)
						{
							oTimer.Stop();
							sItems = string.Join("|", new System.Collections.ArrayList(((ListBox)oControl).Items).ToArray());
							oForm.Close();
							return;
						}
			};
			oTimer.Start();

			Assert.True(new CReport(m_oEnv).ProcessButton("REPORT", null));
			Assert.Equal("Overview|Sensor checklist|Non-blockable items|Customizable report", sItems);
		}

		[Fact]
		public void OverviewNumbersModulesBusesAndSensorsAcrossPanels()
		{
			CDefaultNode oSensor = DefaultNode("SENSOR");
			oSensor.AddDefaultNodeProperty(DefaultProperties.ppType, CMagicPanelNodeNames.AllSensors);
			AddProperties(oSensor, "Address");
			CDefaultNode oBus = DefaultNode(CMagicPanelNodeNames.LsnBus, oSensor);
			oBus.m_sDefaultDisplayName = oSensor.m_sDefaultDisplayName = "LSN";
			CDefaultNode oModule = DefaultNode("LSN_MODULE", oBus);
			oModule.AddDefaultNodeProperty(DefaultProperties.ppType, CMagicPanelNodeNames.AllPanelModules + ";" + CMagicPanelNodeNames.AllLSNModules);
			CDefaultNode oPanel = DefaultNode(CMagicPanelNodeNames.Panel, oModule);
			AddProperties(oPanel, "Caption", "Systems");
			CDefaultNode oNetwork = DefaultNode(CMagicPanelNodeNames.Network, oPanel);
			AddProperties(oNetwork, "Caption");
			CTreeNode oProject = Node(DefaultNode("PROJECT", oNetwork), "Project", null);
			CTreeNode oNetworkNode = Node(oNetwork, "Network", oProject);
			oNetworkNode.SetPropertyValue("Caption", "3");
			// Neither panel has a logical grouping; the network has no check date.
			foreach (string sPanel in new string[] { "A", "B" })
			{
				CTreeNode oPanelNode = Node(oPanel, "Panel " + sPanel, oNetworkNode);
				oPanelNode.SetPropertyValue("Caption", "Panel " + sPanel);
				oPanelNode.SetPropertyValue("Systems", "1,4");
				CTreeNode oBusNode = Node(oBus, "Bus " + sPanel, Node(oModule, "Module " + sPanel, oPanelNode));
				Node(oSensor, "S" + sPanel, oBusNode).SetPropertyValue("Address", "5");
			}
			m_oEnv.m_oSubNodes.Add(oProject);

			using (COverviewReport oDialog = new COverviewReport(m_oEnv))
			{
				oDialog.Show();
				string sShown = Shown(oDialog);

				Assert.Contains("Network\r\nNetworkNo\tComment\tSupervised\tCheckDate\r\n3\t\t\t\r\n", sShown);
				Assert.Contains("\r\nPanel A\t\t\t5\t3\r\nPanel B\t\t\t5\t3\r\n", sShown);
				Assert.Contains("LSNBus\r\nBusId\tName\tModuleId\r\n1\tBus A\t1\r\n2\tBus B\t2\r\n", sShown);
				Assert.Contains("\r\n1\t5\t\t\t\t\t\t1\r\n2\t5\t\t\t\t\t\t2\r\n", sShown);
			}
		}

		[Fact]
		public void NonBlockableItemsListOnlyInactivePoints()
		{
			CDefaultNode oSensor = DefaultNode("SENSOR");
			oSensor.AddDefaultNodeProperty(DefaultProperties.ppType, CMagicPanelNodeNames.AllSensors);
			AddProperties(oSensor, "Type", "Active", "Number", "Address", "Text");
			CDefaultNode oBus = DefaultNode(CMagicPanelNodeNames.LsnBus, oSensor);
			CDefaultNode oModule = DefaultNode("LSN_MODULE", oBus);
			AddProperties(oModule, "ModuleName");
			CTreeNode oProject = Node(DefaultNode("PROJECT", oModule), "Project", null);
			CTreeNode oModuleNode = Node(oModule, "LSN module", oProject);
			oModuleNode.SetPropertyValue("ModuleName", "M1");
			CTreeNode oBusNode = Node(oBus, "Bus 1", oModuleNode);
			foreach (string sActive in new string[] { COtherEnums.ST_NO, "ST_YES" })
			{
				CTreeNode oPoint = Node(oSensor, "Point " + sActive, oBusNode);
				oPoint.SetPropertyValue("Type", CAllSiTypes.MP_SI_POINT);
				oPoint.SetPropertyValue("Active", sActive);
				oPoint.SetPropertyValue("Number", "4");
				oPoint.SetPropertyValue("Address", "9");
				oPoint.SetPropertyValue("Text", "Hall");
			}
			m_oEnv.m_oSubNodes.Add(oProject);

			using (CNonBlobkableReportDlg oDialog = new CNonBlobkableReportDlg(m_oEnv))
			{
				oDialog.Show();

				Assert.EndsWith("NonBlockablePoints\r\nName\tType\tNumber\tGroup\tAddress\tText\tPanel\tModule\r\n"
					+ "Point ST_NO\tPoint\t4\t0\t9\tHall\tLSN module\tBus 1 - M1\r\n", Shown(oDialog));
			}
		}

		[Fact]
		public void ComprehensiveReportJoinsEveryCustomerAddressValue()
		{
			new CGUIManager(m_oEnv);
			CDefaultNode oCustomer = DefaultNode(CMagicPanelNodeNames.CustomerInformation);
			AddProperties(oCustomer, "X400");
			CTreeNode oProject = Node(DefaultNode("PROJECT", oCustomer), "Project", null);
			CTreeNode oCustomerNode = Node(oCustomer, "Customer", oProject);
			oCustomerNode.SetPropertyValue("X400", "PD-O=ACME;PD-A1=Main St 1;PD-A4=Springfield;PD-PC=12345");
			m_oEnv.m_oSubNodes.Add(oProject);

			using (CCustomizableReport oDialog = new CCustomizableReport(m_oEnv))
			{
				oDialog.m_oReportViewer.ReportSource = oDialog.GetReport(oCustomerNode);

				Assert.EndsWith("NodeProperty\r\nName1\tValue1\tName2\tValue2\tNodeId\r\n"
					+ "Address line\t Main St 1, Springfield, ACME, 12345\t\t\t0\r\n", oDialog.m_oReportViewer.Controls[0].Text);
			}
		}

		[Fact]
		public void TabularDisplayReportsItsTableUnderItsCaption()
		{
			DataTable oTable = new DataTable("Modules");
			oTable.Columns.Add("Slot");
			oTable.Columns.Add("Module");
			oTable.Rows.Add("1", "LSN 300");
			m_oEnv.m_sAccountName = "Account 7";
			m_oEnv.m_oSubNodes.Add(Node(DefaultNode("PROJECT"), "Project", null));

			using (CTabularDisplayWithReport oDisplay = new CTabularDisplayWithReport(m_oEnv))
			{
				oDisplay.DialogCaption = "Module list";
				oDisplay.DataGridDisp.DataSource = oTable;
				typeof(CTabularDisplayWithReport).GetMethod("CreateReport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oDisplay, null);
				Form oReport = (Form)typeof(CTabularDisplayWithReport).GetField("oReportDlg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oDisplay);

				Assert.Equal("Report_Name = Module list\r\nAccount_Name = Account 7\r\n\r\nModules\r\nSlot\tModule\r\n1\tLSN 300\r\n", Shown(oReport));
			}
		}
	}
}
