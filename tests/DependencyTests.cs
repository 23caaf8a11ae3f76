/*
 * Builds small configuration trees in code and checks what CMagicPanelDependencyManager reports
 * about them: whether a level or a right may be deleted, how many rights may be added below a
 * level, and what the consistency check finds. The constructor gives each test an environment from
 * CProgramEnvironment with SiTypes and a messages object attached, then builds the manager on it.
 * DefaultNode registers a node type in that environment, and Node builds instances of it.
 */
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Xunit;

namespace Tests
{
	/// <summary>
	/// MagicPanelDependency node rules, reached through CMagicPanelDependencyManager the way the editor reaches them,
	/// on the editor's environment with its shipped string table and SiTypes; the tree is built in code.
	/// </summary>
	public class DependencyTests
	{
		CEnvironmentClass m_oEnv;
		CMagicPanelDependencyManager m_oManager;
		/// <summary>
		/// Property names read from the environment's string table; the tests give nodes their
		/// properties under these names.
		/// </summary>
		string m_sId, m_sTransmit;

		public DependencyTests()
		{
			m_oEnv = CProgramEnvironment.Create();
			m_sId = m_oEnv.GetResource(69459);				// level number
			m_sTransmit = m_oEnv.GetResource(67051);		// communication element in use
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

		/// <summary>
		/// A null sProperty leaves the node's properties unset, and a null oParent leaves the node
		/// without a parent.
		/// </summary>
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
			CDefaultNode oLevel = DefaultNode(CMagicPanelNodeNames.Level, m_sId);
			CDefaultNode oRight = DefaultNode(CMagicPanelNodeNames.Right);
			oLevel.AddSubNode(oRight);
			// The test expects level number 2 to be a level with fixed rights, and 5 to be one
			// that can be freely edited.
			CTreeNode oFixed = Node(oLevel, null, m_sId, "2");
			CTreeNode oOwn = Node(oLevel, null, m_sId, "5");
			CTreeNode oRightOfFixed = Node(oRight, oFixed, null, null);

			Assert.False(m_oManager.DeletionPossible(oFixed, null));
			Assert.False(m_oManager.DeletionPossible(oRightOfFixed, null));
			Assert.True(m_oManager.DeletionPossible(oOwn, null));
			// With empty lists, the test expects 0 rights to be available below the fixed level
			// and int.MinValue below the editable one.
			Assert.Equal(0, m_oManager.GetAvailable(oFixed, oRight, new ArrayList(), new ArrayList(), new ArrayList()));
			Assert.Equal(int.MinValue, m_oManager.GetAvailable(oOwn, oRight, new ArrayList(), new ArrayList(), new ArrayList()));
		}

		[Fact]
		public void PanelCommunicationWithoutTransmittingElementIsInconsistent()
		{
			CDefaultNode oPanelCommunication = DefaultNode(CMagicPanelNodeNames.Panel_Communication);
			CDefaultNode oTransfer = DefaultNode(CMagicPanelNodeNames.Transfer, m_sTransmit);
			oTransfer.AddDefaultNodeProperty(DefaultProperties.ppType, CMagicPanelNodeNames.AllCommunicationObjects);
			oPanelCommunication.AddSubNode(oTransfer);
			CTreeNode oCommunication = Node(oPanelCommunication, null, null, null);
			// The only transfer element is set not to transmit, so no element of the communication
			// node transmits.
			CTreeNode oElement = Node(oTransfer, oCommunication, m_sTransmit, "No");
			ArrayList oResults = new ArrayList();

			CConsistencyCheckResult oResult = m_oManager.ExecuteConsistencyCheck(true, oCommunication, null, "", "", oResults, null);
			Assert.True(oResult.ErrorsDefined);
			Assert.Single(oResults);
			AutoCorrectionType eType = AutoCorrectionType.None;
			Result eResult = Result.NoError;
			AutoCorrection eCorrection = AutoCorrection.Possible;
			string sMessage = "";
			CTreeNode oParent = null;
			// The ref variables start at values other than the expected ones, so the asserts below
			// show that GetError(0) filled them from the single finding.
			oResult.GetError(0, ref eType, ref eResult, ref eCorrection, ref sMessage, ref oParent);
			Assert.Equal(Result.Error, eResult);
			Assert.Equal(m_oEnv.GetResource(90203), sMessage);

			// Switching the element to Yes must clear the error; the second check passes no
			// results list.
			oElement.SetPropertyValue(m_sTransmit, "Yes");
			Assert.False(m_oManager.ExecuteConsistencyCheck(true, oCommunication, null, "", "", null, null).ErrorsDefined);
		}
	}
}
