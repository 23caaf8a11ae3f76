using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// This is the dependency class for object Counter in Schutzlogic. This will 
	/// take care of the deletion of the derived counters when the Counter gets deleted
	/// and consistency checking of the derived counter names.
	/// </summary>
	public class CCounterDependency : CGenericSIDependency
	{

		/// <summary>
		/// Looked up lazily on first use, so the dependency manager need not have it at
		/// construction.
		/// </summary>
		private CDerivedCounters m_oDerivedCounters;
		
		private bool m_bSkipBaseDeletionExecution;
		
		//This constant should be equal to the total number of default counters
		private const int DefaultCounter = 3;
		
		/// <summary>
		/// This function will return the dependency class of derived counters
		/// </summary>
		public CDerivedCounters DerivedCountersDependency
		{
			get
			{
				if(m_oDerivedCounters == null)
					m_oDerivedCounters = (CDerivedCounters) 
						DependencyManager.GetDependencyObject(CMagicPanelNodeNames.DerivedCounter);
				return m_oDerivedCounters;
			}
		}
		
		/// <summary>
		/// This is set when the execution of the base class (for deleting the corr nodes
		/// in other manager classes) is not desirable
		/// </summary>
		public bool SkipBaseDeletionExecution
		{
			set
			{
				m_bSkipBaseDeletionExecution = value;
			}
			get
			{
				return m_bSkipBaseDeletionExecution;
			}
		}
		
		public CCounterDependency(CEnvironmentClass Env) : base(Env)
		{
			m_oDerivedCounters = null;
			m_bSkipBaseDeletionExecution = false;
		}

		/// <summary>
		/// This function will take care of the deletion of the derived counter nodes whose
		/// left and right hand counters are the same as this node.
		/// </summary>
		public override bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
			
			int i=0;
			CTreeNode oCurrentNode = null;
			ArrayList oArrayOfNodes = new ArrayList();
			CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();
			
			// Callers set this when the matching nodes in other managers must not be deleted as
			// well.
			if(!SkipBaseDeletionExecution)
				base.OnDeletion(oNodeToBeDeleted,oTreeNodeToBeDeleted);
			
			//Get all the derived counter objects from the node passed
			((CBasicHelperClass)oHelper).GetAllOfSpecificName(oArrayOfNodes, oNodeToBeDeleted.m_oParent, 
				CMagicPanelNodeNames.DerivedCounter,true);
			
			for(i=0;i<oArrayOfNodes.Count;i++) 
			{
				oCurrentNode = (CTreeNode) oArrayOfNodes[i];
				//If the left or right operand of the derived counter node has the same
				//index as that of oNodeToBeDeleted, then call the deletion function of the
				//derived counter instance
				DerivedCountersDependency.Contains(oCurrentNode, oNodeToBeDeleted, true);
			}
			oArrayOfNodes.Clear();
			oArrayOfNodes = null;
			return true;
		}
		
		/// <summary>
		/// Returning false makes the check run once over all counters grouped by node name within
		/// the parent's scope.
		/// </summary>
		public override bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, 
			ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
		{
			sScope = oNodeInQuestion.m_oParent.GetNodeName();
			sGroupType = DefaultProperties.NN;
			sGroupNodesOn = oNodeInQuestion.GetNodeName();
			return false;
        }

        public override CConsistencyCheckResult ExecuteConsistencyCheck(
			bool bPerNodeConsistencyCheckRequired, CTreeNode oCTreeNodeObject, 
			ArrayList oGroupedNodes, string sNodesGroupedOn, string sGroupType, 
			ArrayList oConsistencyCheckResults, System.Windows.Forms.ProgressBar oProgressBar)
		{
			CConsistencyCheckResult oCConsistencyCheckResult = null;
			CAdminNodesDependency oTriggerClass = new CAdminNodesDependency(m_oEnv);
			int iCount = 0;
			CMagicPanelSpecificHelperClass oHelperClassObject = new CMagicPanelSpecificHelperClass();

			oTriggerClass.CounterMode = true;
			
			if(bPerNodeConsistencyCheckRequired)
			{				
				CConsistencyCheckResult oCConsistencyCheckResult1 = null;

				oCConsistencyCheckResult1 = new CConsistencyCheckResult(oCTreeNodeObject, (CNodeDependency)this);
				oTriggerClass.ValidateTrigger(oCTreeNodeObject, oHelperClassObject, oCConsistencyCheckResult1);
				
				if(oCConsistencyCheckResult1.ErrorsDefined && oConsistencyCheckResults != null)
					oConsistencyCheckResults.Add(oCConsistencyCheckResult1);

				oCConsistencyCheckResult = oCConsistencyCheckResult1;
			}
			else
			{
				CTreeNode oTreeNodeObject=null;

				//consistency check for all the sub nodes
				for(iCount=0;iCount<oGroupedNodes.Count;iCount++)
				{
					oTreeNodeObject = (CTreeNode)oGroupedNodes[iCount];				
			
					CConsistencyCheckResult oTempCConsistencyCheckResult = new CConsistencyCheckResult(oTreeNodeObject, (CNodeDependency)this);

					//Dont validate the default counters
					if(!IsDefaultCounter(oTreeNodeObject))
						oTriggerClass.ValidateTrigger(oTreeNodeObject, oHelperClassObject, oTempCConsistencyCheckResult);
					
					if(oTempCConsistencyCheckResult.ErrorsDefined && oConsistencyCheckResults != null)
						oConsistencyCheckResults.Add(oTempCConsistencyCheckResult);
					
					if(oProgressBar != null)
						oProgressBar.Increment(1);

					oCConsistencyCheckResult = oTempCConsistencyCheckResult;
				}				
			}
			//Release the memory
			((CBaseDependency)oTriggerClass).Dispose();

			// Only the last result is returned; every result with errors is gathered in
			// oConsistencyCheckResults.
			return oCConsistencyCheckResult;
		}
	
		public override bool IsDeletionCheckingOverridden(CTreeNode CurrentNode, TreeNode CurrentTreeNode)
		{
			return true;
		}

		public override bool DeletionPossible(CTreeNode CurrentNode, TreeNode CurrentTreeNode)
		{
			return (!IsDefaultCounter(CurrentNode));
		}

		/// <summary>
		/// This function will determine is the counter passed is the default counter
		/// As counter names are fixed from 1 onwards, the names are always counter1..
		/// the function will make use of this constant
		/// </summary>
		public bool IsDefaultCounter(CTreeNode oTreeNode)
		{
			int iVal = 0;
			
			iVal = CBasicHelperClass.ConvertToInt(
				oTreeNode.GetPropertyValue(m_oEnv.GetResource(20005)));
			
			// Counters numbered 1 to DefaultCounter are built in; 0 or a value that does not
			// convert is not.
			return (iVal > 0 && iVal <= DefaultCounter);
		}
	}
}
