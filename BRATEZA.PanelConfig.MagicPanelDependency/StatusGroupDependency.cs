/*
 * Controls status groups and their status children: a group whose SI number is 60001 or more is
 * read-only, so GetAvailable allows nothing to be added below it and its deletion goes through a
 * check that DeletionPossible answers with false. Deleting a group resets the nodes it had
 * assigned. The group's kind decides whether its rule activation nodes are switched on after a
 * property change, and the kind depends on whether its assigned nodes are LED ports. OnDeletion
 * and GetStatusGroupType both get the assigned nodes through GetAssignedAndFreeNodes. The
 * StatusGroupType enumeration at the end holds the kinds that GetStatusGroupType returns.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;



namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for StatusGroupDependency.
	/// </summary>
	public class CStatusGroupDependency : CManagementDependencyBaseClass
	{
        /// <summary>
        /// SI number threshold for read-only groups: 60001 is read-only and 60000 is not.
        /// </summary>
        private const int ReadOnlySiNumbers = 60001;

        #region Constructor

		public CStatusGroupDependency(CEnvironmentClass Env) : base(Env)
		{
            m_bSkipDeletionDependency = true;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Delegates unchanged to the base class; OnDeletion and GetStatusGroupType both get their
        /// assigned nodes through this override.
        /// </summary>
        public override void GetAssignedAndFreeNodes(ArrayList oAssignedNodes, ArrayList oFreeNodes, CTreeNode oMangementNode)
        {
            base.GetAssignedAndFreeNodes(oAssignedNodes, oFreeNodes, oMangementNode);
        }

        /// <summary>
        /// A Status node is judged by its parent group, so a status under a read-only group is
        /// read-only too; a node that is neither a Status nor a StatusGroup gives false.
        /// oCurrentNode must not be null, since it is dereferenced at once.
        /// </summary>
        public bool IsReadOnlyStatusGroup(CTreeNode oCurrentNode)            
        {
            bool bReturn = false;
            CTreeNode oCurrentGrpNode = oCurrentNode;

            if (oCurrentGrpNode.GetNodeName() == CMagicPanelNodeNames.Status)
            {
                oCurrentGrpNode = oCurrentGrpNode.m_oParent;
            }

            if (oCurrentGrpNode.GetNodeName() == CMagicPanelNodeNames.StatusGroup)
            {
                int iSiNueber = CBasicHelperClass.ConvertToInt(oCurrentGrpNode.GetPropertyValue(m_sSiNumber));

                if (iSiNueber >= ReadOnlySiNumbers)
                {
                    bReturn = true;
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Deletion checking is taken over only for read-only groups and their statuses, and
        /// DeletionPossible below returns false for every node.
        /// </summary>
        public override bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            return IsReadOnlyStatusGroup(oCurrentNode);
        }

        public override bool DeletionPossible(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            return false;
        }
        
        /// <summary>
        /// Returns 0 for a read-only group, or for a status under one, so nothing can be added
        /// beneath it; other groups use the base count.
        /// </summary>
        public override int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
        {
            if (IsReadOnlyStatusGroup(oBelow))
            {
                return 0;
            }
            return base.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
        }

        public override bool OnDeletion(CTreeNode oNodeToBeDeleted,TreeNode oTreeNodeToBeDeleted)
		{
			int i=0;
			bool bOldClearConnections = false;
			CTreeNode oCurrentNode = null;

            String sDefaultState = m_oEnv.GetResource(20005);
            String sLocallyAssignedLogicalState = m_oEnv.GetResource(20012);
           
            ArrayList m_oAssigned=new ArrayList();
			ArrayList m_oFree=new ArrayList();
			
			m_oAssigned.Clear();
			m_oFree.Clear();
			
			// Clearing of connected nodes is switched off during the base deletion and restored
			// afterwards, while the assigned nodes are reset explicitly in the loop below.
			bOldClearConnections = m_bClearConnectedNodes;
			m_bClearConnectedNodes = false;

		
			// The dependency manager is fetched from the environment on first use because the
			// display refresh below needs it.
			if(m_oDependencyManager == null)
			{
				m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			}

			base.OnDeletion(oNodeToBeDeleted,oTreeNodeToBeDeleted);

			// The assigned nodes are gathered from the deleted node after the base deletion has
			// run.
			GetAssignedAndFreeNodes(m_oAssigned,m_oFree,oNodeToBeDeleted);

			for(i=0;i<m_oAssigned.Count;i++)
			{
				// if Status is deleted then we cannot connect the node again
				oCurrentNode = (CTreeNode)m_oAssigned[i];
				// Both the default state (resource 20005) and the locally assigned logical state
				// (resource 20012) are set to "0", and the display name is refreshed to show the
				// reset.
				oCurrentNode.SetPropertyValue(sDefaultState, "0");
                oCurrentNode.SetPropertyValue(sLocallyAssignedLogicalState, "0");
				m_oDependencyManager.UpdateDisplayNameOfNode(oCurrentNode,oCurrentNode.LinkedTreeNode);
			}
			// Restoring the saved flag before FreeResources leaves the instance as it was for the
			// next deletion; the method returns true whatever the base call returned.
			m_bClearConnectedNodes = bOldClearConnections;
			FreeResources();
			return true;
		}

        /// <summary>
        /// The first assigned node sets LED_ONLY or NO_LED, and the first later node of the other
        /// kind returns MIXED at once; for LED, LED, then a non-LED node, the result goes LED_ONLY,
        /// LED_ONLY, then MIXED on the third. No assigned nodes gives Empty. Only LED module ports
        /// and ATX100 LED ports count as LED.
        /// </summary>
        public StatusMgmtRelated.StatusGroupType GetStatusGroupType(CTreeNode oGroupNode)
        {
            StatusMgmtRelated.StatusGroupType oStatusGrpType = StatusMgmtRelated.StatusGroupType.Empty;
            ArrayList oAssigned = new ArrayList();
            GetAssignedAndFreeNodes(oAssigned, new ArrayList(), oGroupNode);

            foreach (Object oTempNode in oAssigned)
            {
                CTreeNode oCurrentNode = (CTreeNode)oTempNode;
                if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.LedPortLedModule ||
                    oCurrentNode.GetNodeName() == CMagicPanelNodeNames.ATX100LEDPort)
                {
                    if (oStatusGrpType == StatusMgmtRelated.StatusGroupType.Empty)
                    {
                        oStatusGrpType = StatusMgmtRelated.StatusGroupType.LED_ONLY;
                    }
                    else if (oStatusGrpType == StatusMgmtRelated.StatusGroupType.NO_LED)
                    {
                        oStatusGrpType = StatusMgmtRelated.StatusGroupType.MIXED;
                        return oStatusGrpType;
                    }
                }
                else
                {
                    if (oStatusGrpType == StatusMgmtRelated.StatusGroupType.Empty)
                    {
                        oStatusGrpType = StatusMgmtRelated.StatusGroupType.NO_LED;
                    }
                    else if (oStatusGrpType == StatusMgmtRelated.StatusGroupType.LED_ONLY)
                    {
                        oStatusGrpType = StatusMgmtRelated.StatusGroupType.MIXED;
                        return oStatusGrpType;
                    }
                }
            }

            return oStatusGrpType;            
        }

        /// <summary>
        /// This overridden method activates the activation node of a status group if the 
        /// status group was modified to no-led-only.
        /// </summary>
        /// <param name="oCurrentNode">Status group node that was modified.</param>
        /// <param name="oCurrentTreeNode">Linked tree node of status group that was modified.</param>
        /// <param name="oOldProperties">List of old properties.</param>
        /// <returns>True if some thing was done, else false.</returns>
        public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            bool bRetVal = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            // Runs after the base update so that the group type reflects the properties just
            // changed.
            UpdateActivationNodes(oCurrentNode);
            return bRetVal;
        }

        /// <summary>
        /// Acts only on a NO_LED group: every activation node of each rule found under the group,
        /// except administration nodes, gets the activation admin state (resource 20091) SDL_AT_ON.
        /// Returns true if at least one node was changed.
        /// </summary>
        public bool UpdateActivationNodes(CTreeNode oStatusGrpNode)
        {
            bool bRetVal = false;

            // Any exception ends the pass and returns what bRetVal held at that point, so nodes
            // changed before the failure stay changed.
            try
            {
                if (GetStatusGroupType(oStatusGrpNode) == StatusMgmtRelated.StatusGroupType.NO_LED)
                {
                    ArrayList oRules = new ArrayList();
                    ArrayList oNodes = new ArrayList();

                    String sActivationAdminStateResource = m_oEnv.GetResource(20091);

                    m_oSpecificHelperClass.GetAllOfSpecificType(oRules, oStatusGrpNode, CMagicPanelNodeNames.AllRules, false);
                    foreach (CTreeNode oRule in oRules)
                    {
                        oNodes.Clear();
                        m_oSpecificHelperClass.GetAllOfSpecificType(oNodes, oRule, CMagicPanelNodeNames.AllActivationNodes, false);

                        foreach (CTreeNode oActivationNode in oNodes)
                        {
                            // skip the administration nodes.
                            if (!oActivationNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation))
                            {
                                String sSavedValue = m_oSpecificHelperClass.GetSaveValue(sActivationAdminStateResource, oActivationNode);
                                if (sSavedValue != COtherEnums.SDL_AT_ON || sSavedValue != COtherEnums.SDL_AT_OFF)
                                {
                                    // There is a chance that it has a WT, Block, Bypass state value instead of SDL-AT-off.
                                    // So always update the value.
                                    oActivationNode.SetPropertyValue(sActivationAdminStateResource, COtherEnums.SDL_AT_ON);
                                    // Each changed node's display name is refreshed so that the
                                    // tree shows the new state.
                                    DependencyManager.UpdateDisplayNameOfNode(oActivationNode, oActivationNode.LinkedTreeNode);
                                    bRetVal = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            { 
            }
            return bRetVal;
        }

        #endregion Methods
    }
}

namespace BRATEZA.PanelConfig.MagicPanelDependency.StatusMgmtRelated
{
    /// <summary>
    /// Kind of nodes assigned to a status group.
    /// </summary>
    public enum StatusGroupType
    {
        /// <summary>
        /// Empty means nothing is assigned, LED_ONLY means only LED ports are assigned, NO_LED
        /// means none are, and MIXED means both kinds are present.
        /// </summary>
        Empty,
        LED_ONLY,
        NO_LED,
        MIXED
    }
}
