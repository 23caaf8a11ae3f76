/*
 * Adds area and zone behaviour on top of the management dependency base. It takes over the
 * deletion check for certain area sets, prunes dead panel addresses when an area is saved,
 * rebuilds rule activation nodes when the SI type changes, and finds the area with set number 32.
 * OnSave does its area work first and then calls the base class, while OnUpdateOfProperties calls
 * the base class first and then does its own work. The rebuild path gets the deletion and addition
 * objects from the environment and uses the dependency manager for display refreshes. Every tree
 * search goes through one shared helper instance.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelConstants;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for ZoneAreaDependency.
	/// </summary>
	public class CZoneAreaDependency : CManagementDependencyBaseClass
	{
        /// <summary>
        /// Area set numbers up to and including this value, together with sets 32 and 33, are the
        /// ones for which IsDeletionCheckingOverridden reports true.
        /// </summary>
        private const int ReadOnlySets = 2;
        private const int SiNumberofSet32 = 32;
        private const int SiNumberofSet33 = 33;
        
        #region Variables
        /// <summary>
        /// Shared helper used for the tree searches in this class: climbing to the panel, resolving
        /// panel addresses, collecting rules and activation nodes, and locating set 32.
        /// </summary>
        protected CMagicPanelSpecificHelperClass m_oMagicPanelHelperClass;
		private CEnumList m_oEnumList;
        #endregion Variables


        #region Constructors
		public CZoneAreaDependency(CEnvironmentClass Env) : base(Env)
		{
			m_oMagicPanelHelperClass = new CMagicPanelSpecificHelperClass();
			m_oEnumList = new CEnumList(m_oEnv);
		}
        #endregion Constructors

        /// <summary>
        /// Returns true only for Area nodes whose set number (resource 20005) is 2 or less, 32 or
        /// 33; for example set 1 or set 33 gives true, set 5 gives false, and any node that is not
        /// an Area gives false.
        /// </summary>
        public override bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Area)
            {
                int iSetNumber = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20005)));
                if ((iSetNumber <= ReadOnlySets) || (iSetNumber == SiNumberofSet32) || (iSetNumber == SiNumberofSet33))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// For an Area node, drops each panel address that is blank after trimming or that does not
        /// resolve to a panel under the area's panel branch, and writes the pruned list back only
        /// if something was removed; the base save then runs for every node.
        /// </summary>
        public override bool OnSave(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            bool bRetVal = false;
            
            // To take care of the deletion of panels.
            if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Area)
            {
                bool bToBeReset = false;
                int iNodeCount = 0;
                string sResourceKey = m_oEnv.GetResource(0063902);
                ArrayList oPanelAddress = new ArrayList();
                // The panel above the area is passed as the scope in which each address is
                // resolved.
                CTreeNode oMagicPanelLogical = m_oMagicPanelHelperClass.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel, true);

                bRetVal = true;     // To make sure that all saves are fine. So if no panels are mentioned then its fine .
                oPanelAddress.Clear();
                oCurrentNode.GetMultiplePropertyValues(sResourceKey, oPanelAddress);

                // The index advances only when an entry is kept, because RemoveAt shifts the later
                // entries down; for addresses A, blank, B with B unresolved, A is kept, the blank
                // is removed at index 1, then B, now at index 1, is removed too, leaving one
                // entry.
                while (iNodeCount < oPanelAddress.Count)
                {
                    CTreeNode oFoundPanel = null;
                    string sPanelAddress = oPanelAddress[iNodeCount].ToString();
                    sPanelAddress = m_oMagicPanelHelperClass.SafeTrim(sPanelAddress);
                    if (sPanelAddress == "")
                    {
                        bToBeReset = true;
                        oPanelAddress.RemoveAt(iNodeCount);
                    }
                    else
                    {
                        try
                        {
                            // A lookup that throws is treated the same as an address with no
                            // matching panel, so that entry is removed as well.
                            oFoundPanel = m_oMagicPanelHelperClass.GetNodeFromAddr(sPanelAddress, m_oEnv, true, oMagicPanelLogical);
                        }
                        catch (Exception)
                        {
                            oFoundPanel = null;
                        }
                        if (oFoundPanel == null)
                        {
                            bToBeReset = true;
                            oPanelAddress.RemoveAt(iNodeCount);
                        }
                        else
                        {
                            iNodeCount++;
                        }
                    }
                }

                // Clearing before setting replaces the whole multi-valued property instead of
                // appending to it; when every address resolved, the property is left untouched.
                if (bToBeReset == true)
                {
                    oCurrentNode.ClearMultipleProperties(sResourceKey);
                    oCurrentNode.SetMultiplePropertyValues(sResourceKey, oPanelAddress);
                }
                oPanelAddress.Clear();
            }
            // OR-ing keeps the true set in the area branch even if the base save returns false, so
            // an Area node always reports success here.
            bRetVal |= base.OnSave(oCurrentNode, oCurrentTreeNode);

            return bRetVal;
        }
        

        /// <summary>
        /// When the SI type property (resource 20010) differs from its old value, rebuilds the
        /// activation nodes of the rules found under this node to fit the new type; the base result
        /// is discarded and the method always returns true.
        /// </summary>
        public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			base.OnUpdateOfProperties(oCurrentNode,oCurrentTreeNode,oOldProperties);
			int iPos =oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20010));
			// oOldProperties is read at the position the type property has among the node's
			// current properties, which is how its old value is found.
			string sType = oOldProperties[iPos].ToString();

			ArrayList oAllRules = new ArrayList();
			ArrayList oAllActivationNodes = new ArrayList();
			CDefaultNode oDefaultSetNode = null;
			CDefaultNode oDefaultAdministrationNode = null;

			if(sType != oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20010)))
			{
				// We change it in the other - if SI type is output group, then set action else point action.
				string sSiType = m_oSpecificHelperClass.GetSaveValue(m_oEnv.GetResource(20010),oCurrentNode);
				// Output groups use set actions, with general administration as the replacement
				// for existing point actions; other types use point actions and leave the
				// administration default null, which is only read when the target is a set action.
				if(sSiType == CAllSiTypes.MP_SI_OUTPUT_GROUP)
				{
					oDefaultSetNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.SetAction];
					oDefaultAdministrationNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.GenerallAdministration];
				}
				else
				{
					oDefaultSetNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.PointAction];
				}

				oAllRules.Clear();
				
				// In this case we need to handle it in Rules also.
				m_oMagicPanelHelperClass.GetAllOfSpecificType(oAllRules,oCurrentNode,CMagicPanelNodeNames.AllRules, true);
				
				if(oAllRules.Count != 0)
				{
					for(int i=0; i<oAllRules.Count; i++)
					{
						CTreeNode oCurrentRule = (CTreeNode)oAllRules[i];
						oAllActivationNodes.Clear();

						// The activation list is cleared for each rule so that nodes from an
						// earlier rule are not processed again.
						m_oMagicPanelHelperClass.GetAllOfSpecificType(oAllActivationNodes, oCurrentRule,CMagicPanelNodeNames.AllActivationNodes, false); 
						if(oAllActivationNodes.Count != 0)
						{
							int iIndex;
							bool bMatched = true; 
							for (int j=0; j< oAllActivationNodes.Count; j++)
							{
								CTreeNode oCurrentActivationNode = (CTreeNode)oAllActivationNodes[j];
								// The position is taken before the node is deleted so that its
								// replacement is inserted in the same place among the rule's
								// children.
								iIndex = oCurrentActivationNode.m_iIndex;
								// In this case if everything remains the same then igone the changes.
								if(oDefaultSetNode == oCurrentActivationNode.m_oDefaultNode)
								{
									// This case even if mismatch is not found no setting can be made.
									bMatched = false;
									// An activation node that already uses the target default node
									// stops replacement for this rule; the loop after this one
									// then updates the admin state of the collected nodes instead.
									break;
								}
								else
								{
									// For point activation if changed then update the values
									bool bSetLoaded = false;
									// The chosen default node is the replacement unless the
									// point-action case below switches it to the administration
									// node.
									CDefaultNode oNodeToAdd = oDefaultSetNode;
									string sFailAdmin="", sFailActivation="";

									if(oCurrentActivationNode.GetNodeName() == CMagicPanelNodeNames.PointAction)
									{
										sFailActivation = m_oSpecificHelperClass.GetSaveValue(m_oEnv.GetResource(20091),oCurrentActivationNode);
										sFailAdmin = m_oSpecificHelperClass.GetSaveValue(m_oEnv.GetResource(20092),oCurrentActivationNode);
										// A point action being replaced under a set-action type
										// becomes an administration node, and its failure
										// activation and administration values (resources 20091
										// and 20092), read before deletion, are offered to the new
										// node.
										if(oDefaultSetNode.m_sNodeName == CMagicPanelNodeNames.SetAction)
										{
											oNodeToAdd = oDefaultAdministrationNode;
											bSetLoaded = true;

										}
									}
									
									// The point actions cannot be changed to "area/zone actions. Actions can only
									// be added one level down based on block, walktest and bypass groups.

									// Being more careful while deleting and modifing nodes
									CDeletion oDelete = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
									// Deletion comes before addition so that the saved index still
									// refers to the slot the old node occupied.
									oDelete.ForcedDeleteNode(oCurrentActivationNode, oCurrentActivationNode.LinkedTreeNode);

									CAddition oAdd = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
									// Adds one node at the saved index; LastAddedCtreeNode then
									// refers to it for the property copy below.
									oAdd.AddNodes(oCurrentRule, oCurrentRule.LinkedTreeNode, oNodeToAdd, 1, false, iIndex);

									if(bSetLoaded)
									{
										// The allowed activation and administration values of the
										// new node decide whether the old failure values are
										// copied back or the node keeps its defaults.
										string sList= m_oSpecificHelperClass.ActivationAndAdministrationEnum( oAdd.LastAddedCtreeNode, m_oEnv);
									
										// If present then only change it else keep it default.
										if(sList.IndexOf(sFailActivation)>0)
										{
											// Update property in newly created node.
											if(oAdd.LastAddedCtreeNode.GetPropertyPosition(m_oEnv.GetResource(20091)) >=0)
											{
												// Each value is written only when the new node has
												// that property, meaning its position is 0 or more.
												oAdd.LastAddedCtreeNode.SetPropertyValue(m_oEnv.GetResource(20091),sFailActivation);
											}
											if(oAdd.LastAddedCtreeNode.GetPropertyPosition(m_oEnv.GetResource(20092)) >=0)
											{
												oAdd.LastAddedCtreeNode.SetPropertyValue(m_oEnv.GetResource(20092),sFailAdmin);
											}
											base.DependencyManager.UpdateDisplayNameOfNode(oAdd.LastAddedCtreeNode, oAdd.LastAddedCtreeNode.LinkedTreeNode);
										}
									}
								}
							}
							
							// So update all other properties.
							if(bMatched == false)
							{
								// Walk-test, block and bypass group types set the activation admin
								// state (resource 20091) to the matching command; for any other
								// type the value is left as it is and only the display name is
								// refreshed.
								foreach(CTreeNode oCurrentActivationNode in oAllActivationNodes)
								{
									// its wt, block or bypass
									if(sSiType == CAllSiTypes.MP_SI_WT_GROUP)
									{
										oCurrentActivationNode.SetPropertyValue(m_oEnv.GetResource(20091),
													COtherEnums.MP_CMD_WALKTEST);
									}
									else if(sSiType == CAllSiTypes.MP_SI_BLOCK_GROUP)
									{
										oCurrentActivationNode.SetPropertyValue(m_oEnv.GetResource(20091),
													COtherEnums.MP_CMD_BLOCKED);
									}
									else if(sSiType == CAllSiTypes.MP_SI_BYPASS_GROUP)
									{
										oCurrentActivationNode.SetPropertyValue(m_oEnv.GetResource(20091),
													COtherEnums.MP_CMD_BYPASS);
									}
									UpdateDisplayNameOfNode(oCurrentActivationNode, oCurrentActivationNode.LinkedTreeNode);
								}
							}
						}
					}
				}
			}
			return true;
		}

        /// <summary>
        /// This method returns the mentioned node that exists in Area-32.
        /// </summary>
        /// <param name="oNode">Reference node.</param>
        /// <returns>Null if reference node is null, if panel is notfound,
        /// if logical-grouping is notfound, or if set-32 is not mentioned.
        /// Required node otherwise.
        /// </returns>
        public CTreeNode GetSet32Node(CTreeNode oNode)
        {
            CTreeNode oPanel = m_oMagicPanelHelperClass.SetSelectedTreeNode(oNode, CMagicPanelNodeNames.Panel, true);
            CTreeNode oZoneSet32 = null;

            if (oPanel != null)
            {
                CTreeNode oLogicalGroup = m_oMagicPanelHelperClass.SetSelectedTreeNode(oPanel, CMagicPanelNodeNames.LogicalGrouping, false);
                if (oLogicalGroup != null)
                {
                    // The area is matched by node name and by its set-number property (resource
                    // 20005) holding the string "32".
                    oZoneSet32 = m_oMagicPanelHelperClass.SearchForNode(true, false, false, new string[] { CMagicPanelNodeNames.Area },
                                                    null, oLogicalGroup, new string[] { m_oEnv.GetResource(20005) }, new string[] {"32"});
                }
            }

            return oZoneSet32;
        }
    }
}
