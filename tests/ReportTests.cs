using System.IO;
using System.Resources;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelReports;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 015 reports, built by the first commit's report dialogs and shown in the (stand-in) report
	/// viewer: the customizable report's comprehensive report, as its tree double-click shows it,
	/// and the sensor checklist, as its Load shows it.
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
	}
}
