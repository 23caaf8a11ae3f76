/*
 * Handles status nodes: it reacts to property changes and checks NAC nodes against the NAC group
 * they are assigned to. OnUpdateOfProperties compares two property values with the snapshot taken
 * before the edit. If either changed, it runs the inherited StartProcessing for this node with the
 * old values, then passes on to the base class. CheckForCorrectValues finds the NAC group module
 * in the same panel whose address property matches the node's, compares the node with the first
 * other node assigned there, and adds one error text on a mismatch. Property names come from
 * resources cached in the constructor.
 */
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency.NACMgmtRelated;
using BRATEZA.PanelConfig.Common;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CStatusNodeDependency.
	/// </summary>
	public class CStatusNodeDependency : CSingleLogicalClassDependency
	{
        /// <summary>
        /// Property names read once from resources at construction: the node's SI type property and
        /// the master slot property of a node's parent module.
        /// </summary>
        string m_sSiType;
        string m_sMasterSlotPropery;
		public CStatusNodeDependency(CEnvironmentClass Env) : base(Env)
		{
            m_sSiType = m_oEnv.GetResource(20010);
            m_sMasterSlotPropery = m_oEnv.GetResource(62504);
		}

        /// <summary>
        /// This function is called when properties are updated.
        /// </summary>
        /// <param name="oCurrentNode">Node whose properties are updated</param>
        /// <param name="oCurrentTreeNode">TreeNode whose properties are updated</param>
        /// <param name="oOldProperties">Copy of property values before updation</param>
        public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            bool bRetval = true;
            // Property named by resource 20005; CheckForCorrectValues reads the same resource as
            // the group address.
            string sRemote485Property = m_oEnv.GetResource(20005);
            int iRemote485Pos = 0;
            int iSiTypePos = 0;
            iRemote485Pos = oCurrentNode.GetPropertyPosition(sRemote485Property);
            iSiTypePos = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20010));
            // Without an old snapshot nothing is compared, and m_bSkipDependency keeps whatever
            // value it had.
            if (oOldProperties != null)
            {
                // The values at the same positions are compared as strings, so any textual
                // difference counts as a change.
                if (oCurrentNode.GetPropertyValue(iRemote485Pos) != oOldProperties[iRemote485Pos].ToString() ||
                    oCurrentNode.GetPropertyValue(iSiTypePos) != oOldProperties[iSiTypePos].ToString())
                {
                    // m_oNodeInQuestion is set only for the duration of StartProcessing and
                    // cleared afterwards, while m_bSkipDependency stays true after a change until
                    // an update with unchanged values sets it back to false.
                    m_bSkipDependency = true;
                    m_oNodeInQuestion = oCurrentNode;
                    StartProcessing(oOldProperties, true, true);
                    m_oNodeInQuestion = null;
                }
                else
                {
                    m_bSkipDependency = false;
                }
            }
            base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            // The result is true whatever the outcome of the comparison or of the base call.
            return bRetval;
        }

        /// <summary>
        /// Verifies that a NAC is compatible with the other nodes assigned to the same NAC group
        /// </summary>
        /// <param name="oCurrentNode">The node against which the verification is performed</param>
        /// <param name="oCurrentTreeNode">The tree node related to oCurrentNode</param>
        /// <param name="oErrors">The error to be returned</param>
        public override bool CheckForCorrectValues(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oErrors, SortedList oControlPropertyMapping, SortedList oControlList)
        {
            bool bRetVal = false;
            // Only nodes whose saved SI type is NAC are checked here; all others go straight to
            // the base check.
            if (m_oSpecificHelperClass.GetSaveValue(m_sSiType, oCurrentNode) == CAllSiTypes.MP_SI_NAC)
            {
                ArrayList allNodes = new ArrayList();
                ArrayList assignedNodes = new ArrayList();
                CTreeNode oNACZone;
                CTreeNode oAssignedNode;
                bool bTreeViewIsNotCorrect = false;
                string sGeoAddr = m_oEnv.GetResource(20005);
                string sTargetValue = "";
                string sMasterSlot;
                string sMasterSlot2;
                NACGroupType currentGroupType;
                NACGroupType assignedGroupType;


                CNACGroupDependency oNACGroupClass = (CNACGroupDependency)m_oDependencyManager.GetDependencyObject(CMagicPanelNodeNames.NacGroupModule);

                sTargetValue = oCurrentNode.GetPropertyValue(sGeoAddr);
                currentGroupType = m_oSpecificHelperClass.GetNACType(oCurrentNode, m_oEnv);

                // An empty or "0" address means the node is not assigned to a group, so there is
                // nothing to compare.
                if (sTargetValue != "" && sTargetValue != "0")
                {
                    string[] whereFields = { CMagicPanelNodeNames.NacGroupModule };
                    string[] names = { sGeoAddr };
                    string[] values = { sTargetValue };
                    // Despite its name, oNACZone holds the panel ancestor here and serves as the
                    // root of the group search.
                    oNACZone = m_oSpecificHelperClass.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel, true);

                    //	find the NAC zone
                    CTreeNode assignedZone = ((CBasicHelperClass)m_oSpecificHelperClass).SearchForNode(true, false, false, whereFields, null, oNACZone, names, values);

                    // get all assigned nodes and all nodes, that are not assigned, of this type.
                    //	(The free nodes cannot be used for the check)
                    if (assignedZone != null)
                    {
                        // Free nodes are collected into allNodes but are not used; only assigned
                        // nodes take part in the check.
                        oNACGroupClass.GetAssignedAndFreeNodes(assignedNodes, allNodes, assignedZone);

                        // The node itself is removed so that it is compared with another member;
                        // if it is the only member, the check passes.
                        assignedNodes.Remove(oCurrentNode);

                        if (assignedNodes.Count > 0)
                        {
                            // Only the first remaining assigned node decides the group type used
                            // in the comparison.
                            oAssignedNode = (CTreeNode)assignedNodes[0];
                            assignedGroupType = m_oSpecificHelperClass.GetNACType(oAssignedNode, m_oEnv);

                            //First check if both types are MSS40X(Fire/Police/Halon)
                            if (currentGroupType == NACGroupType.MSS40x && assignedGroupType == NACGroupType.MSS40x)
                            {
                                // Two MSS40x nodes must sit under the same LSN module ancestor.
                                CTreeNode currentLSN = m_oHelperClass.SetSelectedPPTypeNode(oCurrentNode, CMagicPanelNodeNames.AllLSNModules, true);
                                CTreeNode assignedLSN= m_oHelperClass.SetSelectedPPTypeNode(oAssignedNode, CMagicPanelNodeNames.AllLSNModules, true);
                                
                                //If they do not belong to the same LSN Module, error case
                                if (currentLSN != assignedLSN)
                                {
                                    bTreeViewIsNotCorrect = true;
                                }
                                
                            }                           
                            else if (currentGroupType == NACGroupType.NACZone && assignedGroupType == NACGroupType.NACZone)
                            {
                                // Two NAC zones must have parent modules whose master slot numbers
                                // are equal as integers, and then a matching protocol.
                                sMasterSlot = oCurrentNode.m_oParent.GetPropertyValue(m_sMasterSlotPropery);
                                sMasterSlot2 = oAssignedNode.m_oParent.GetPropertyValue(m_sMasterSlotPropery);

                                // Check for master slot number match
                                if (CBasicHelperClass.ConvertToInt(sMasterSlot) != CBasicHelperClass.ConvertToInt(sMasterSlot2))
                                {
                                    bTreeViewIsNotCorrect = true;
                                }

                                // Check Protocol App version
                                else if (!m_oSpecificHelperClass.CompareProtocolForNACZones(m_oEnv, oCurrentNode, oAssignedNode))
                                {
                                    bTreeViewIsNotCorrect = true;
                                }
                            }
                            //Current group: LSN NAC Zone ; assigned group: NAC Zone
                            else if (currentGroupType == NACGroupType.LsnNACZone && assignedGroupType == NACGroupType.NACZone)
                            {
                                // Every assigned node's parent, not only the first one, must have
                                // master slot 0 before the protocol is compared.
                                foreach (CTreeNode iterNode in assignedNodes)
                                {
                                    CTreeNode lsnModule = iterNode.m_oParent;
                                    sMasterSlot = lsnModule.GetPropertyValue(m_sMasterSlotPropery);

                                    if (CBasicHelperClass.ConvertToInt(sMasterSlot) != 0)
                                    {
                                        bTreeViewIsNotCorrect = true;
                                        break;
                                    }
                                }

                                if (!bTreeViewIsNotCorrect)
                                {
                                    // Check Protocol App version
                                    if (!m_oSpecificHelperClass.CompareProtocolForNACZones(m_oEnv, oCurrentNode, oAssignedNode))
                                    {
                                        bTreeViewIsNotCorrect = true;
                                    }
                                }

                            }
                            //Current group: NAC Zone ; assigned group: LSN NAC Zone
                            else if (currentGroupType == NACGroupType.NACZone && assignedGroupType == NACGroupType.LsnNACZone)
                            {
                                // Reverse case: here it is the current node's parent that must
                                // have master slot 0.
                                sMasterSlot = oCurrentNode.m_oParent.GetPropertyValue(m_sMasterSlotPropery);

                                if (CBasicHelperClass.ConvertToInt(sMasterSlot) != 0)
                                {
                                    bTreeViewIsNotCorrect = true;
                                }
                                else
                                {
                                    // Check Protocol App version
                                    if (!m_oSpecificHelperClass.CompareProtocolForNACZones(m_oEnv, oCurrentNode, oAssignedNode))
                                    {
                                        bTreeViewIsNotCorrect = true;
                                    }

                                }
                            }
                            //Current group: LSN NAC Zone ; assiged group: LSN NAC Zone
                            else if (currentGroupType == NACGroupType.LsnNACZone && assignedGroupType == NACGroupType.LsnNACZone)
                            {
                                // Check Protocol App version
                                if (!m_oSpecificHelperClass.CompareProtocolForNACZones(m_oEnv, oCurrentNode, oAssignedNode))
                                {
                                    bTreeViewIsNotCorrect = true;
                                }
                            }
                                
                            //All other combinations
                            else if (currentGroupType != assignedGroupType)
                            {
                                // Any other pair of differing types is an error, while equal types
                                // not handled above pass.
                                bTreeViewIsNotCorrect = true;
                            }
                            
                        }
                    }

                    // One error text is added however many rules failed.
                    if (bTreeViewIsNotCorrect == true)
                    {
                        oErrors.Add(m_oEnv.GetResource(10292));
                        bRetVal = true;
                    }
                }
            }
            // Because of the short-circuit, the base check runs only when no NAC error was found
            // here; when this method itself returns true, an error text has been added.
            return bRetVal || base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, oErrors, oControlPropertyMapping, oControlList);
        }
        
    }
}
