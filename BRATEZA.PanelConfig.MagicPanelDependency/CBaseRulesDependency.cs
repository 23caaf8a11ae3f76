/*
 * Extends the base node dependency with extra handling for deletion, for moved or copied nodes,
 * for the sub-nodes offered under Area parents and for display names. On deletion from a Zone,
 * StatusGroup or NacGroupModule parent, it stores a flag in the shared environment that keeps
 * empty groups from being deleted. After a move or copy it removes sub-nodes the node no longer
 * accepts, adds any required defaults, then revalidates activation children against the SI types.
 * Display names take the node's note as a suffix.
 */
using System;
using System.Collections;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CBaseRulesDependency : CNodeDependency
	{
        #region Private Member Variables...
        /// <summary>
        /// Shared helper used for reading saved values, trimming note text and validating
        /// activations.
        /// </summary>
        private CMagicPanelSpecificHelperClass m_oHelperClass;
        #endregion
        #region Constructor...
		public CBaseRulesDependency(CEnvironmentClass Env) : base(Env)
		{
            m_oHelperClass = new CMagicPanelSpecificHelperClass();
		}
        #endregion
		public override bool OnDeletion(CTreeNode oNodeToBeDeleted, System.Windows.Forms.TreeNode oTreeNodeToBeDeleted)
		{
            //Get the parent before the actual deletion.
            CTreeNode oParent = oNodeToBeDeleted.m_oParent;
			// The base result is not used; this override always reports the deletion as handled.
			base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
			
			if(oParent != null)
            {
                // The constant is attached as both key and value, so any code holding the
                // environment can look it up by that key.
                if(oParent.GetNodeName() == CMagicPanelNodeNames.Zone ||
                    oParent.GetNodeName() == CMagicPanelNodeNames.StatusGroup ||
                    oParent.GetNodeName() == CMagicPanelNodeNames.NacGroupModule)
                    {
                        //Deleted from these nodes.Attach DoNotDeleteEmptyGroups to EnvironClass.
                        m_oEnv.AttachObject(CManagementDependencyBaseClass.DoNotDeleteEmptyGroups,
                                            CManagementDependencyBaseClass.DoNotDeleteEmptyGroups);
                    }
            }

			return true;
		}
		/// <summary>
		/// Does nothing when the node or its parent is null.
		/// </summary>
		public virtual void NormalizeMovedOrCopiedNode(CTreeNode oNodeInQuestion)
		{
			if(oNodeInQuestion != null && oNodeInQuestion.m_oParent != null)
			{
				int iLoop = 0;
				CTreeNode oNodeForTesting = null;
				CDeletion oDeletionObj		= (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
				CAddition oAdditionObj		= (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
				
				// The index advances only when a child is kept, because a forced deletion shifts
				// the next child into the same slot. For example, with children A, B and C and B
				// rejected: A is kept, B is deleted, and C, now at index 1, is tested next. The
				// loop ends only if the sub-node count drops after each deletion.
				while(iLoop < oNodeInQuestion.m_iNoOfSubNodes)
				{
					oNodeForTesting = oNodeInQuestion.GetNode(iLoop);
					if(oNodeInQuestion.CanBeSubNode(oNodeForTesting.m_oDefaultNode) == false)
					{
						oDeletionObj.ForcedDeleteNode(oNodeForTesting, oNodeForTesting.LinkedTreeNode);
					}
					else
					{
						iLoop ++;
					}
				}

				// Defaults are added after pruning and before the activation pass, so newly added
				// activation children are validated too.
				oAdditionObj.AddDefaultSubNodesIfRequired(oNodeInQuestion, null, true);
				
				iLoop = 0;
				for(;iLoop < oNodeInQuestion.m_iNoOfSubNodes; iLoop ++)
				{
					oNodeForTesting = oNodeInQuestion.GetNode(iLoop);
					////Normalize the activations also based on the SI and Point.
					if(oNodeForTesting.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllActivationNodes))
					{
						CEnumList oSiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
						m_oHelperClass.CheckAndSetValidActivation(oNodeForTesting, this.DependencyManager, m_oEnv, oSiTypes);
					}
				}
			}
		}
		/// <summary>
		/// Appends candidate sub-node definitions to the list, skipping any name missing from the
		/// default nodes table.
		/// </summary>
		public override void GetConditionalSubNodes(CTreeNode oNodeInQuestion, ArrayList oConditionalSubNodes)
		{
			CDefaultNode oNodeForInsertion = null;
			CTreeNode oParentNode = null;
			string sValue = "";
			String SI_TYPE_OUTPUT_GROUP = CAllSiTypes.MP_SI_OUTPUT_GROUP;
			if(oNodeInQuestion != null)
			{
				oParentNode = oNodeInQuestion.m_oParent;
			}

			// A null node gives the full set: five triggers, two conditions, and, since there is
			// no parent, SetAction and GenerallAdministration.
			if(oNodeInQuestion == null || 
				oParentNode.GetNodeName() == CMagicPanelNodeNames.Area)
			{
				// Trigger nodes are offered only for RuleEvent nodes or when no node is given;
				// conditions and actions are offered for every node under an Area.
				if(oNodeInQuestion == null || oNodeInQuestion.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.RuleEvent)
				{
					// Append Admin Trigger Event
					oNodeForInsertion = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.TriggerAdmin];
					if(oNodeForInsertion != null)
					{
						oConditionalSubNodes.Add(oNodeForInsertion);
					}
					// Append Counter Trigger Event
					oNodeForInsertion = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.TriggerCounter];
					if(oNodeForInsertion != null)
					{
						oConditionalSubNodes.Add(oNodeForInsertion);
					}
					// Append State Trigger Event
					oNodeForInsertion = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.TriggerState];
					if(oNodeForInsertion != null)
					{
						oConditionalSubNodes.Add(oNodeForInsertion);
					}
					// Append User Trigger Event
					oNodeForInsertion = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.TriggerUser];
					if(oNodeForInsertion != null)
					{
						oConditionalSubNodes.Add(oNodeForInsertion);
					}
					// Append Download Trigger Event
					oNodeForInsertion = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.TriggerDownload];
					if(oNodeForInsertion != null)
					{
						oConditionalSubNodes.Add(oNodeForInsertion);
					}
				}
				// Append Counter Condition
				oNodeForInsertion = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.ConditionCounter];
				if(oNodeForInsertion != null)
				{
					oConditionalSubNodes.Add(oNodeForInsertion);
				}
				// Append State Condition
				oNodeForInsertion = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.ConditionState];
				if(oNodeForInsertion != null)
				{
					oConditionalSubNodes.Add(oNodeForInsertion);
				}

				////Need to check the si type of the parent.
				if(oParentNode != null)
				{
					// The parent's saved value under resource 20010 is compared with the
					// output-group SI type to choose between the action sets.
					sValue = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20010), oParentNode);
				}
				// An output-group parent, or no parent, gets SetAction plus
				// GenerallAdministration. Any other SI type gets PointAction only.
				if (oParentNode == null ||
					sValue == SI_TYPE_OUTPUT_GROUP)
				{
					oNodeForInsertion = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.SetAction];
					CDefaultNode oResetNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.GenerallAdministration];
					if (oNodeForInsertion != null)
					{
						oConditionalSubNodes.Add(oNodeForInsertion);
					}
					if (oResetNode != null)
					{
						oConditionalSubNodes.Add(oResetNode);
					}
				}
				else
					{
						// Append Point Action
						oNodeForInsertion = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.PointAction];
						if(oNodeForInsertion != null)
						{
							oConditionalSubNodes.Add(oNodeForInsertion);
						}
					}
				oConditionalSubNodes.TrimToSize();
			}
			else
			{
				// Nodes whose parent is not an Area use the base rules.
				base.GetConditionalSubNodes(oNodeInQuestion, oConditionalSubNodes);
			}
		}
		/// <summary>
		/// Leaves sValue unchanged when the node is null. A missing note property becomes an empty
		/// string.
		/// </summary>
		protected void GetNote(ref string sValue, CTreeNode oCurrentNode)
		{
			if (oCurrentNode != null )
			{ 
				sValue = m_oHelperClass.SafeTrim(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20097)));
				if (sValue == General.PropertyNotFound) sValue = "";
			}
		}
		public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
		{
            string sNote = "";
			GetNote(ref sNote, oCurrentNode);
			// A blank or missing note falls back to the default name and to the base display rules.
			if(sNote != "" && sNote != General.PropertyNotFound)
			{
				// For example, a default display name "Rule" with the note "Night" becomes "Rule -
				// Night".
				oCurrentNode.m_sDisplayName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName + " - " +sNote;
                // Only the linked tree node is updated here. The oCurrentTreeNode argument is
                // passed on only in the fallback branch.
                if(oCurrentNode.LinkedTreeNode != null)
				{
					oCurrentNode.LinkedTreeNode.Text  = oCurrentNode.m_sDisplayName ;
				}
				return true;
			}
			else
			{
				// The name is reset to the default before the base rules run, so a previously
				// added note suffix does not remain.
				oCurrentNode.m_sDisplayName	= oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
				return base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
			}
		}
		
	}
}
