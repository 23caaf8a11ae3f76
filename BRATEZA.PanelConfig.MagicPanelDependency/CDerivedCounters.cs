using System;
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using ConsistencyCheck = BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelConstants;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// This class is the dependency class for the derived counter object, and it extends the CNodeDependency class for realizing the same.
	/// A derived counter is a collection of counters, generally containing a logic i.e. AND, OR, NOT.
	/// </summary>
	public class CDerivedCounters : CNodeDependency
	{
		private string m_CounterPropertyName;

		/// <summary>
		/// The property name of the "Counter" property.
		/// </summary>
		public string CounterPropertyName
		{
			get
			{
				return m_CounterPropertyName;
			}
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="T:CDerivedCounters"/> class.
		/// </summary>
		/// <param name="Env">The CEnvironmentClass object handle.</param>
		public CDerivedCounters(CEnvironmentClass Env):base(Env)
		{
			// Resource id of the multi-valued property that lists the contained counters.
			m_CounterPropertyName = m_oEnv.GetResource(67803);
		}//end of function
		//-------------------------------------------------------------

		/// <summary>
		/// Converts the list CTreeNode node references contained under a counter 
		/// to NodeID references using the positional mapping between the counter and derived counter
		/// The node references are converted to NodeID using <see href="CMagicPanelSpecificHelperClass.cs:GetNodeReferenceOf">GetReferenceOf() in CMagicPanelSpecificHelperClass.</see> method.
		/// </summary>
		public void ConvertToNodeIDs(CTreeNode oDerivedCounter, 
			ArrayList oAllContainedCounters)
		{
			int iteLoop = 0;
			// The list is copied first because it is cleared and refilled in place with strings.
			ArrayList oTempCopy = new ArrayList(oAllContainedCounters);

			string sNodeID = null;
			CTreeNode oCTreeNode = null;
			CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();
			string netID = "";
			string panelID = "";
			string pindetID = m_oEnv.GetResource(20005);
			
			oAllContainedCounters.Clear();
			for(iteLoop = 0; iteLoop < oTempCopy.Count; iteLoop++)
			{
				netID = "";
				panelID = "";
				oCTreeNode = (CTreeNode)(oTempCopy[iteLoop]);
				oHelper.GetNetID(oCTreeNode, ref netID);

				oHelper.GetPanelID(oCTreeNode, ref panelID);
				// Each id is net, panel and counter number joined by dots, e.g. net "2", panel
				// "5", number "17" gives "2.5.17".
				sNodeID = netID + "." + panelID + "." + oCTreeNode.GetPropertyValue(pindetID);
				oAllContainedCounters.Add(sNodeID);				
			}
			oAllContainedCounters.TrimToSize();
		}//end of function
		//---------------------------------------------------------

		/// <summary>
		/// Converts the list NodeIDs into the CTreeNode object references in the context of the input derived counter
		/// NodeIDs are converted using the <see href="CBasicHelperClass.cs:SearchForNode">SearchForNode() from CBasicHelperClass</see> method.
		/// </summary>
		/// <param name="oDerivedCounter">CTreeNode object handle of the derived counter node.</param>
		/// <param name="oAllContainedCounters">The list of "Counter" object containedb in the derived counter. </param>
		public void ConvertToNodeReferences(CTreeNode oDerivedCounter, ArrayList oAllContainedCounters)
		{
			int i = 0;
			CTreeNode oTempCTreeNode = null;
			ArrayList oTempCopy = new ArrayList(oAllContainedCounters);
			CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();
			string netID = "";
			string nodeID = "";
			string pindetID = "";
			string[] sAllowedNodes = {CMagicPanelNodeNames.Counter, CMagicPanelNodeNames.DerivedCounter};
			string[] sNamesOfProperties = {m_oEnv.GetResource(20005)};
			string[] sValuesOfProperties = new string[1];
						
			// Ids that resolve to no node are dropped, so the output can be shorter than the input
			// and positions may shift.
			oAllContainedCounters.Clear();

			for (i = 0; i < oTempCopy.Count; i++)
			{
				netID = "";
				nodeID = "";
				pindetID = "";
				// Only the third part is used for the search; net and panel parts are parsed but
				// ignored, and the search is confined to the derived counter's parent.
				oHelper.BreakUpIds(oTempCopy[i].ToString(), ref netID, ref nodeID, ref pindetID, '.');
				sValuesOfProperties[0] = pindetID;
				oTempCTreeNode =  oHelper.SearchForNode(true, false, false, sAllowedNodes, null,
									oDerivedCounter.m_oParent , sNamesOfProperties, sValuesOfProperties);
				if (oTempCTreeNode != null)
				{
					oAllContainedCounters.Add(oTempCTreeNode);
				}//end of if
			}//end of for

			oAllContainedCounters.TrimToSize();
		}//end of function
		//--------------------------------------------------------------

		/// <summary>
		/// Checks if the input counter is present in the input drived counter.
		/// </summary>
		/// <param name="oCheckIn">CTreeNode object handle of the derived counter node.</param>
		/// <param name="oCounterNodeToCheckFor">CTreeNode object handle of the counter.</param>
		/// <param name="bRemove">If the input counter is present and the boolean is true then the input counter is removed from the derived counter.</param>
		/// <returns></returns>
		public bool Contains(CTreeNode oCheckIn, CTreeNode oCounterNodeToCheckFor, bool bRemove)
		{
			bool bRetVal = false;
			ArrayList oRawCounterList = new ArrayList();

			ArrayList oCounterRef = new ArrayList();
			oCheckIn.GetMultiplePropertyValues(CounterPropertyName, oRawCounterList);
			// oRawCounterList is kept unchanged so the stored id that resolves to the counter can
			// be removed from the stored values.
			oCounterRef.AddRange(oRawCounterList);
			this.ConvertToNodeReferences(oCheckIn, oCounterRef);			
			bRetVal = oCounterRef.Contains(oCounterNodeToCheckFor);
			if (bRemove)
			{
				if (bRetVal)
				{
					// Each stored id is resolved on its own, so an unresolved id earlier in the
					// list does not shift the position of the one removed.
					int iIndex = -1;
					ArrayList oOneCounter = new ArrayList();
					while (!oOneCounter.Contains(oCounterNodeToCheckFor))
					{
						oOneCounter.Clear();
						oOneCounter.Add(oRawCounterList[++iIndex]);
						this.ConvertToNodeReferences(oCheckIn, oOneCounter);
					}
					oRawCounterList.RemoveAt(iIndex);
					// The property is cleared before being rewritten, so the stored list becomes
					// exactly the remaining entries.
					oCheckIn.ClearMultipleProperties(CounterPropertyName);
					oCheckIn.SetMultiplePropertyValues(CounterPropertyName, oRawCounterList);
				}
			}
			return bRetVal;
		}//end of function			
		//--------------------------------------------------------
		
		/// <summary>Controls the flow of execution in case of deletion of any node from the tree. 
		/// i.e. the base class implemntation will be executed + all dependent nodes will be deleted automatically.
		/// Eg: Now, the Counter is used to derive other Derived counter i.e. the derived counter object is attached to Counter's "Derived By" property and
		/// counter object is attached to derived counter's "Counter" property thus, if Counter object is going to be deleted then the Derived counter
		/// should also be deleted and this will be exuected by this funcntion if the derived counter derives dependency
		/// also extends the <see href="CCounterDependency.cs:OnDeletion">OnDeletion()</see> method from <see href="CCounterDependency.cs">CCounterDependency</see> class.
		/// </summary>
		/// <param name="oNodeToBeDeleted">CTreeNode object handle of the Derived Counter node that is going to be deleted.</param>
		/// <param name="oTreeNodeToBeDeleted">TreeNode object handle of the Derived Counter tree node that is goig to be deleted.</param>
		/// <returns>true</returns>
		public override bool OnDeletion(CTreeNode oNodeToBeDeleted, System.Windows.Forms.TreeNode oTreeNodeToBeDeleted)
		{
			CCounterDependency oCounterDependency = new CCounterDependency(m_oEnv);
			// The counter handler is used only for its dependent-node cleanup; base deletion runs
			// once, through this class's own base call.
			oCounterDependency.SkipBaseDeletionExecution = true;
			base.OnDeletion (oNodeToBeDeleted, oTreeNodeToBeDeleted);
			oCounterDependency.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
			return true;
		}//end of function
		//--------------------------------------------------------------

		/// <summary>Realizes the abstract base version.
		/// For the derived counter, the nodes are grouped by node name within the parent node,
		/// so a node wise consistency check is not required.
		/// </summary>
		/// <param name="oNodeInQuestion">CTreeNode object handle of the Derived Counter node in question.</param>
		/// <param name="sGroupNodesOn">Node type of the Derived Counter node.</param>
		/// <param name="sGroupType">The group type i.e. "NN" NodeName, "NT" NodeType</param>
		/// <param name="sScope">The scope of the Derived Counter i.e. Panel Node</param>
		/// <returns>false</returns>
		public override bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, 
			ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
		{
			// Derived counters are grouped by node name within their parent node, so the check
			// runs per group.
			sScope = oNodeInQuestion.m_oParent.GetNodeName();

			sGroupType = DefaultProperties.NN;
			sGroupNodesOn = oNodeInQuestion.GetNodeName();
			return false;
		}//end of function
		//--------------------------------------------------------------

		/// <summary>
		/// Function checks if the input Derived Counter is empty or not.
		/// A derived counter is empty if there is no counter 
		/// defined under the input derived counter node.
		/// </summary>
		/// <param name="oDerivedCounter">CTreeNode object handle of the Derived Counter node in question.</param>
		/// <param name="oReturnValue">If passed, then it will contain any error encounterd while executing this function.</param>
		/// <returns>true/ false.</returns>
		public bool IsDerivedCounterEmpty(CTreeNode oDerivedCounter, CConsistencyCheckResult oReturnValue)
		{
			int iteLoop = 0;
			ArrayList oRessList = new ArrayList();
			bool bRetVal = false;
			CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();

			oDerivedCounter.GetMultiplePropertyValues(CounterPropertyName, oRessList);

            // Blank or whitespace entries are removed so that a list holding only empty values
            // counts as empty.
            while (iteLoop < oRessList.Count)
            {
                if (oHelper.SafeTrim(oRessList[iteLoop].ToString()) == "")
                {
                    oRessList.RemoveAt(iteLoop);
                    continue;
                }
                ++iteLoop;
            }
			
			if (oRessList.Count == 0)
			{
				//empty derived counter
				bRetVal = true;
				if (oReturnValue != null)
				{
					// An empty derived counter is reported with automatic deletion as its
					// correction.
					oReturnValue.AddError(ConsistencyCheck.AutoCorrectionType.CheckQForAdditionsWithAutoCorrection, 
						ConsistencyCheck.Result.ERROR_RULE_NO_ACTION, 
						ConsistencyCheck.AutoCorrection.DELETE_AUTOMATICALLY, 
						m_oEnv.GetResource(10357), 
						oDerivedCounter);
				}			
			}//end of if
			return bRetVal;
		}//end of function

		/// <summary>Really executes the consistency check routine.
		/// </summary>
		/// <param name="bPerNodeConsistencyCheckRequired">If true, per node consistency is required else per group consistency is required.</param>
		/// <param name = "oCTreeNodeObject">The CTreeNode Object of the node</param>
		/// <param name = "oGroupedNodes">The group of nodes identified, of the same type, like say all Rules</param>
		/// <param name = "sNodesGroupedOn">    The property on which the nodes are grouped, NodeType or NodeName</param>
		/// <param name = "sGroupType">    NT/ NN depicting the node type or node name has been used for grouping</param>
		/// <param name = "oConsistencyCheckResults">The test results are added to this list. Each entry contains a result for a given node. The entry will be of type CConsistencyCheckResult. </param>
		/// <param name = "oProgressBar">    An optional handle to a progress bar. Used to show progress during the checking</param>
		public override CConsistencyCheckResult ExecuteConsistencyCheck(
			bool bPerNodeConsistencyCheckRequired, CTreeNode oCTreeNodeObject, 
			ArrayList oGroupedNodes, string sNodesGroupedOn, string sGroupType,
			ArrayList oConsistencyCheckResults, System.Windows.Forms.ProgressBar oProgressBar)
		{
			int iteLoop = 0;
			CConsistencyCheckResult oReturnValue = null;
			if (bPerNodeConsistencyCheckRequired)
			{
				CConsistencyCheckResult oResult = new CConsistencyCheckResult(oCTreeNodeObject, this);
				//optional parameter...
				IsDerivedCounterEmpty(oCTreeNodeObject, oResult);

				// Only results that hold errors are collected; the result is still returned either
				// way.
				if (oResult.ErrorsDefined && oConsistencyCheckResults != null)
				{
					oConsistencyCheckResults.Add(oResult);
				}//end of if

				oReturnValue = oResult;
			}//end of if
			else
			{
				for (iteLoop = 0; iteLoop < oGroupedNodes.Count; iteLoop++)
				{
					CTreeNode oDerivedCounterNode = (CTreeNode)(oGroupedNodes[iteLoop]);
					CConsistencyCheckResult oResult = new CConsistencyCheckResult(oDerivedCounterNode, this);
					//optional parameter...
					IsDerivedCounterEmpty(oDerivedCounterNode, oResult);

					if (oResult.ErrorsDefined && oConsistencyCheckResults != null)
					{
						oConsistencyCheckResults.Add(oResult);
					}//end of if
					if (oProgressBar != null)
					{
						oProgressBar.Increment(1);
					}//end of if
					// In group mode only the last node's result is returned; all errors are in
					// oConsistencyCheckResults, and an empty group returns null.
					oReturnValue = oResult;
				}//end of for
			}//end of else
			return oReturnValue;
		}//end of function
	}//end of class
}//end of namespace
