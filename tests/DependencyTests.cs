using System.Collections;
using System.IO;
using System.Resources;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 005 node rules, reached through CMagicPanelDependencyManager the way the editor reaches them.
	/// The editor's data (string table, SiTypes, default configuration) is not shipped yet, so the
	/// environment reads a small string table and SiTypes file, and the tree is built in code.
	/// </summary>
	public class DependencyTests
	{
		class CTestEnvironment : CEnvironmentClass
		{
			protected override void ReadRegistryKeys()
			{
				base.ReadRegistryKeys();
				string sResx = Path.Combine(Path.GetTempPath(), "DependencyTests.resx");
				using (ResXResourceWriter oWriter = new ResXResourceWriter(sResx))
				{
					oWriter.AddResource("69459", "ID");					// level number
					oWriter.AddResource("67051", "Transmit");			// communication element in use
					oWriter.AddResource("90203", "No communication element of the cluster transmits.");
				}
				m_oApplicationResourcesFile = new string[] { sResx };
				m_sSiTypesFile = Path.Combine(Path.GetTempPath(), "DependencyTestsSiTypes.resx");
				using (ResXResourceWriter oWriter = new ResXResourceWriter(m_sSiTypesFile))
				{
					oWriter.AddResource(COtherEnums.ST_YES, "Yes");
					oWriter.AddResource(COtherEnums.ST_NO, "No");
				}
			}
		}

		CEnvironmentClass m_oEnv;
		CMagicPanelDependencyManager m_oManager;

		public DependencyTests()
		{
			m_oEnv = new CTestEnvironment();
			CEnumList oSiTypes = new CEnumList(m_oEnv);
			oSiTypes.ReadSiTypes();
			m_oEnv.AttachObject(CEnvironmentClassKeys.SiTypes, oSiTypes);
			m_oEnv.AttachObject(CEnvironmentClassKeys.MessagesObject, new CDisplayMessages(m_oEnv));
			m_oManager = new CMagicPanelDependencyManager(m_oEnv);
		}

		CDefaultNode DefaultNode(string sName, params string[] oProperties)
		{
			CDefaultNode oDefault = new CDefaultNode(m_oEnv);
			oDefault.m_sNodeName = sName;
			foreach (string sProperty in oProperties)
			{
				CPropertyModifiers oModifier = new CPropertyModifiers(sProperty);
				oModifier.PropertyName = sProperty;
				oDefault.AddProperty(oModifier);
			}
			m_oEnv.m_oDefaultNodesTable.Add(sName, oDefault);
			return oDefault;
		}

		CTreeNode Node(CDefaultNode oDefault, CTreeNode oParent, string sProperty, string sValue)
		{
			CTreeNode oNode = new CTreeNode(oDefault);
			if (sProperty != null)
				oNode.SetPropertyValue(sProperty, sValue);
			if (oParent != null)
				oParent.AddNode(oNode);
			return oNode;
		}

		[Fact]
		public void FixedRightsLevelsRefuseDeletionAndNewRights()
		{
			CDefaultNode oLevel = DefaultNode(CMagicPanelNodeNames.Level, "ID");
			CDefaultNode oRight = DefaultNode(CMagicPanelNodeNames.Right);
			oLevel.AddSubNode(oRight);
			CTreeNode oFixed = Node(oLevel, null, "ID", "2");
			CTreeNode oOwn = Node(oLevel, null, "ID", "5");
			CTreeNode oRightOfFixed = Node(oRight, oFixed, null, null);

			Assert.False(m_oManager.DeletionPossible(oFixed, null));
			Assert.False(m_oManager.DeletionPossible(oRightOfFixed, null));
			Assert.True(m_oManager.DeletionPossible(oOwn, null));
			Assert.Equal(0, m_oManager.GetAvailable(oFixed, oRight, new ArrayList(), new ArrayList(), new ArrayList()));
			Assert.Equal(int.MinValue, m_oManager.GetAvailable(oOwn, oRight, new ArrayList(), new ArrayList(), new ArrayList()));
		}

		[Fact]
		public void PanelCommunicationWithoutTransmittingElementIsInconsistent()
		{
			CDefaultNode oPanelCommunication = DefaultNode(CMagicPanelNodeNames.Panel_Communication);
			CDefaultNode oTransfer = DefaultNode(CMagicPanelNodeNames.Transfer, "Transmit");
			oTransfer.AddDefaultNodeProperty(DefaultProperties.ppType, CMagicPanelNodeNames.AllCommunicationObjects);
			oPanelCommunication.AddSubNode(oTransfer);
			CTreeNode oCommunication = Node(oPanelCommunication, null, null, null);
			CTreeNode oElement = Node(oTransfer, oCommunication, "Transmit", "No");
			ArrayList oResults = new ArrayList();

			CConsistencyCheckResult oResult = m_oManager.ExecuteConsistencyCheck(true, oCommunication, null, "", "", oResults, null);
			Assert.True(oResult.ErrorsDefined);
			Assert.Single(oResults);
			AutoCorrectionType eType = AutoCorrectionType.None;
			Result eResult = Result.NoError;
			AutoCorrection eCorrection = AutoCorrection.Possible;
			string sMessage = "";
			CTreeNode oParent = null;
			oResult.GetError(0, ref eType, ref eResult, ref eCorrection, ref sMessage, ref oParent);
			Assert.Equal(Result.Error, eResult);
			Assert.Equal("No communication element of the cluster transmits.", sMessage);

			oElement.SetPropertyValue("Transmit", "Yes");
			Assert.False(m_oManager.ExecuteConsistencyCheck(true, oCommunication, null, "", "", null, null).ErrorsDefined);
		}
	}
}
