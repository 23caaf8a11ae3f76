/*
 * Adds panel-level behaviour to the generic node dependency. It blocks deletion based on a numeric
 * property, and it runs a per-panel consistency check that compares counted point nodes with a
 * comma-separated limit list. It also caps how many sub nodes may still be added, using name and
 * module-type limits from default properties. When panel properties change or a file loads,
 * CountrySpecificAdditions toggles which default nodes the user may add, and
 * UpdateDisplayNameOfNode pushes a redundancy-dependent text into the possible panel modules. When
 * the country changes to or from USA, walk-test and diagnostic nodes under RightManagement are
 * copied into another diagnostic node and the originals are force-deleted.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using BRATEZA.PanelConfig.Common;
using ConsistencyCheck = BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CNetworkPanelDependency : CNodeDependency
	{
        /// <summary>
        /// Shared helper for tree searches and saved-value lookups; it is created once in the
        /// constructor and used by the overrides here.
        /// </summary>
        protected CMagicPanelSpecificHelperClass m_oHelperClass;
        /// <summary>
        /// Key under which UpdateDisplayNameOfNode writes the redundancy text into each module's
        /// default properties; it is fixed at construction.
        /// </summary>
        protected readonly string m_sVerify_rr20008;
		public 	CNetworkPanelDependency(CEnvironmentClass Env)
            : base(Env)
		{
            // Created here, so m_oHelperClass is never null after construction.
            m_oHelperClass = new CMagicPanelSpecificHelperClass();
            m_sVerify_rr20008 = CXMLReadWriteKeys.Verify_rr20008;
        }
        #region Deletion Related Checks and Overrides

		/// <summary>
		/// Overriden the function to return true so that the dependencyClass's DeletionPossible function will be called
        /// </summary>

		public override bool IsDeletionCheckingOverridden(CTreeNode CurrentNode,TreeNode CurrentTreeNode)
		{
			return true;
		}

		public override bool DeletionPossible(CTreeNode CurrentNode,TreeNode CurrentTreeNode)
		// Returns false if the search mode of the node is 1
		{
			// The property is read through ConvertToInt, so only text that converts to exactly 1
			// blocks deletion; any other converted value allows it.
			int iSearchMode = CBasicHelperClass.ConvertToInt(CurrentNode.GetPropertyValue(m_oEnv.GetResource(20005)));
			if(iSearchMode == 1)
			{
				return false;
			}
			return  true;
		}
        public override bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion,ref string sGroupNodesOn,ref string sGroupType, ref string sScope)
        {
            // Panel nodes always need a per-node check and return true without touching the ref
            // grouping arguments; all other nodes defer to the base rule.
            if (oNodeInQuestion.GetNodeName() == CMagicPanelNodeNames.Panel)
            {
                return true;
            }
            else
            {
                return base.IsPerNodeConsistencyCheckRequired(oNodeInQuestion, ref sGroupNodesOn, ref sGroupType, ref sScope);
            }
        }
        public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, CTreeNode oCTreeNodeObject,
            ArrayList oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, System.Windows.Forms.ProgressBar oProgressBar)
        {
            // Only Panel nodes are checked. For any other node an empty result is returned and
            // nothing is added to oConsistencyCheckResults. The grouping and progress bar
            // arguments are not used here.
            CConsistencyCheckResult CheckResult = new CConsistencyCheckResult(oCTreeNodeObject, this);
           
            if (oCTreeNodeObject.GetNodeName() == CMagicPanelNodeNames.Panel)
            {
                int iExpectedVerifyValue = 0;
                int iActualVerifyValue = 0;
                int iSumOfAllNodes = 0;
                // Comma-separated list of values whose sum is the allowed node count, e.g. "8,8,4"
                // gives 20.
                string sMaxNoOfNodesConsistOfValue = oCTreeNodeObject.GetPropertyValue(m_oEnv.GetResource(60508));

                string[] sExpectedVerifyValues = sMaxNoOfNodesConsistOfValue.Split(',');

                CTreeNode oActualNode = null;
                CExtendedHelperClass oHelperClass = new CExtendedHelperClass();
                ArrayList oActualNodes = new ArrayList();
                string sNumIndexPropKey = m_oEnv.GetResource(20005);

                // Fills oActualNodes from a helper search that starts at the panel, using the
                // property key from resource 20010 and the MP_SI_POINT type.
                oHelperClass.SearchForNode(false, true, false, (string[])null, oActualNodes, oCTreeNodeObject, new string[] { m_oEnv.GetResource(20010) }, new string[] { CAllSiTypes.MP_SI_POINT }, true);
                // Filters in place, removing nodes whose property at resource 20005 converts to a
                // value outside 1..60000. The counter advances only when a node is kept, because
                // Remove shifts the next node into the current slot. For example, with values [5,
                // 0, 7], the 0 is removed at position 1 and the 7 is then examined at position 1.
                while (iActualVerifyValue < oActualNodes.Count)
                {
                    oActualNode = (CTreeNode)oActualNodes[iActualVerifyValue];
                    iExpectedVerifyValue = CExtendedHelperClass.ConvertToInt(oActualNode.GetPropertyValue(sNumIndexPropKey));
                    if (iExpectedVerifyValue <= 0 || iExpectedVerifyValue > 60000)
                    {
                        oActualNodes.Remove(oActualNode);
                        continue;
                    }
                    iActualVerifyValue++;
                }

                // Each list entry goes through ConvertToInt on its own before being added to the
                // sum.
                for (int iElement = 0; iElement < sExpectedVerifyValues.Length; iElement++)
                {
                    iSumOfAllNodes = iSumOfAllNodes + CBasicHelperClass.ConvertToInt(sExpectedVerifyValues[iElement]);
                }
                // Only an excess is reported, not a shortfall. For example, 21 kept nodes against
                // a limit of 20 adds one error whose message shows both numbers, with a DELETE
                // auto-correction of the REVERSING type.
                if (oActualNodes.Count > iSumOfAllNodes)
                {
                    CheckResult.AddError
                        (
                            ConsistencyCheck.AutoCorrectionType.REVERSING,
                            ConsistencyCheck.Result.ERROR,
                            ConsistencyCheck.AutoCorrection.DELETE,
                            m_oEnv.GetResource(93590) + "( " + m_oEnv.GetResource(93591) + " " + iSumOfAllNodes.ToString() + ". " + m_oEnv.GetResource(93592) + " " + oActualNodes.Count.ToString() + ". )",
                            oCTreeNodeObject
                        );
                }
                
            }


            // Results are collected only when the caller supplied a list and an error was
            // recorded; the result is returned either way.
            if (oConsistencyCheckResults != null && CheckResult.ErrorsDefined == true)
            {
                oConsistencyCheckResults.Add(CheckResult);
                oConsistencyCheckResults.TrimToSize();
            }
            return CheckResult;

        }

		#endregion

		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode,TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			ArrayList oWalkTests = new ArrayList();
			ArrayList oDiags = new ArrayList();
			ArrayList oOldWalkTestDiags = new ArrayList();
			CTreeNode oDiagTest = null;
			CTreeNode oOldDiagTest = null;
			CTreeNode oDiag;
			int iOldDiagTotal = 0;
			// Key of the country property; its position indexes oOldProperties to get the value
			// from before the change.
			string sPanelType = m_oEnv.GetResource(20004);
			int iPanelTypePos = oCurrentNode.GetPropertyPosition(sPanelType); 
			string sCountryEnumValue;
			CEnumsTranslater oConverter = new CEnumsTranslater(m_oEnv);
			string sCountryPostloadMethod = m_oEnv.GetResource(91004);
								
			// The base result is what this method returns; the steps below do not change it.
			bool result = base.OnUpdateOfProperties(oCurrentNode,oCurrentTreeNode,oOldProperties);
            // Add rights of country-dependent default nodes are refreshed before the list view is
            // redrawn.
            CountrySpecificAdditions(oCurrentNode);
            m_oPanelView.RefreshListView();
			CTreeNode oRightMgmt = m_oHelperClass.SetSelectedTreeNode(oCurrentNode,CMagicPanelNodeNames.RightManagement,false);

/*			walktests with No SI are moved to a different level and regular tests are visible
*/
			m_oHelperClass.GetAllNoddeOfSpecificPropValue(oWalkTests,oRightMgmt,m_oEnv.GetResource(69455),COtherEnums.OPM_ACT_WALKTEST,true);
			// oWalkTests holds nodes under RightManagement whose property at 69455 is
			// OPM_ACT_WALKTEST, and oDiags holds those whose property at 69454 is OPM_CDT_DIAG.
			// Both searches run for any node, but their results are used only for a Panel.
			m_oHelperClass.GetAllNoddeOfSpecificPropValue(oDiags,oRightMgmt,m_oEnv.GetResource(69454),COtherEnums.OPM_CDT_DIAG,true);
						
			// Picks the first diagnostic whose saved values are OPM_ACT_VIEW and OPM_SI_MATCHALL
			// and copies it at once, because the original is force-deleted later while the copy is
			// re-added under the target diagnostic.
			for(int i = 0; i < oDiags.Count; i++)
			{
				CTreeNode oDiag1 = (CTreeNode)oDiags[i];
                if ((m_oHelperClass.GetSaveValue(m_oEnv.GetResource(69455), oDiag1) == COtherEnums.OPM_ACT_VIEW) && (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(69456), oDiag1) == COtherEnums.OPM_SI_MATCHALL))
				{
					oDiagTest = oDiag1;
					oOldDiagTest = new CTreeNode(oDiagTest);
					break;
				}
			}
			
/*			remove all the visible walk tests and old total
*/
			if(oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Panel)
			{
				// The current country is USA, so walk tests are copied into the diagnostic whose
				// id is "2".
				if(m_oHelperClass.GetSaveValue(sPanelType,oCurrentNode) == CountrySaveNames.USA)
				{
					if(oWalkTests.Count != 0)
					{
						// Only the first node with the id is used as the target; if none is found,
						// nothing is copied, but the deletions below still run.
						m_oHelperClass.GetAllNoddeOfSpecificPropValue(oOldWalkTestDiags,oRightMgmt,"id","2",true);
						if(oOldWalkTestDiags.Count != 0)
						{
							CTreeNode oRetrievedDiag = (CTreeNode)oOldWalkTestDiags[0];
							int iNoOfNodesAdded;
							// Each walk test is added as a new copy after the target's existing
							// sub nodes. AddNode gets the count before the increment and AddToTree
							// the count after it; e.g. with 3 sub nodes, AddNode receives 3 and
							// AddToTree receives 4.
							for(int i = 0; i < oWalkTests.Count; i++)
							{
								iNoOfNodesAdded = oRetrievedDiag.m_iNoOfSubNodes;
								oDiag = new CTreeNode((CTreeNode)oWalkTests[i]);
								m_oHelperClass.AddNode(oRetrievedDiag,oDiag,iNoOfNodesAdded++);
								m_oHelperClass.AddToTree(oRetrievedDiag.LinkedTreeNode,oDiag,iNoOfNodesAdded);
								DependencyManager.UpdateDisplayNameOfNode(oDiag,oDiag.LinkedTreeNode);
							}
							// The saved diagnostic-test copy goes after all walk-test copies, at
							// the updated sub node count.
							iOldDiagTotal = oRetrievedDiag.m_iNoOfSubNodes;
							if(oOldDiagTest != null)
							{
								m_oHelperClass.AddNode(oRetrievedDiag,oOldDiagTest,iOldDiagTotal);
								m_oHelperClass.AddToTree(oRetrievedDiag.LinkedTreeNode,oOldDiagTest,iOldDiagTotal);
								DependencyManager.UpdateDisplayNameOfNode(oOldDiagTest,oOldDiagTest.LinkedTreeNode);
							}
						}
					}
										
					// Originals are force-deleted only after their copies exist; the copies were
					// made with the CTreeNode copy constructor, so the moved data stays in the
					// tree. Deletion runs whether or not copies were made.
					CDeletion oDeletionObj = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
					for(int i = 0; i < oWalkTests.Count; i++)
					{
						CTreeNode oDelete = (CTreeNode)oWalkTests[i];
						oDeletionObj.ForcedDeleteNode(oDelete,oDelete.LinkedTreeNode);
					}
					if(oDiagTest != null)
					{
						oDeletionObj.ForcedDeleteNode(oDiagTest,oDiagTest.LinkedTreeNode);
					}
				}
				else
				{
					 // The country is not USA now. The old value, translated through the post-load
					 // method from resource 91004, tells whether it was USA; if so, the same move
					 // targets the diagnostic whose id is "3".
					 sCountryEnumValue = oOldProperties[iPanelTypePos].ToString();
					string sTranslatedEnumValue = oConverter.TranslateEnums(sCountryEnumValue,sCountryPostloadMethod,false);
					if(sTranslatedEnumValue == CountrySaveNames.USA)
					{
						if(oWalkTests.Count != 0)
						{
							// Same sequence as the USA branch but with a different target id; keep
							// both branches in step when changing either.
							m_oHelperClass.GetAllNoddeOfSpecificPropValue(oOldWalkTestDiags,oRightMgmt,"id","3",true);
							if(oOldWalkTestDiags.Count != 0)
							{
								CTreeNode oRetrievedDiag = (CTreeNode)oOldWalkTestDiags[0];
								int iNoOfNodesAdded;
								for(int i = 0; i < oWalkTests.Count; i++)
								{
									iNoOfNodesAdded = oRetrievedDiag.m_iNoOfSubNodes;
									oDiag = new CTreeNode((CTreeNode)oWalkTests[i]);
									m_oHelperClass.AddNode(oRetrievedDiag,oDiag,iNoOfNodesAdded++);
									m_oHelperClass.AddToTree(oRetrievedDiag.LinkedTreeNode,oDiag,iNoOfNodesAdded);
									DependencyManager.UpdateDisplayNameOfNode(oDiag,oDiag.LinkedTreeNode);
								}
								iOldDiagTotal = oRetrievedDiag.m_iNoOfSubNodes;
								if(oOldDiagTest != null)
								{
									m_oHelperClass.AddNode(oRetrievedDiag,oOldDiagTest,iOldDiagTotal);
									m_oHelperClass.AddToTree(oRetrievedDiag.LinkedTreeNode,oOldDiagTest,iOldDiagTotal);
									DependencyManager.UpdateDisplayNameOfNode(oOldDiagTest,oOldDiagTest.LinkedTreeNode);
								}
							}
						}
										
						CDeletion oDeletionObj = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
						for(int i = 0; i < oWalkTests.Count; i++)
						{
							CTreeNode oDelete = (CTreeNode)oWalkTests[i];
							oDeletionObj.ForcedDeleteNode(oDelete,oDelete.LinkedTreeNode);
						}
						if(oDiagTest != null)
						{
							oDeletionObj.ForcedDeleteNode(oDiagTest,oDiagTest.LinkedTreeNode);
						}
					}
				}

                /******** Logical Grp list is changed as per selected country  ********/

                CCountrySpecificSensors oCountrySpecificSensors = (CCountrySpecificSensors)m_oEnv.GetObject(CEnvironmentClassKeys.SensorTypesClass);

                // Old and current countries are compared after translation. The selected country
                // in the sensor types object is cleared only when the change crosses USA, e.g. USA
                // to another country or the reverse, not between two non-USA countries.
                string sTempPanelClassVal = (string)oOldProperties[iPanelTypePos];
                string sTempPanelVal = oConverter.TranslateEnums(sTempPanelClassVal, sCountryPostloadMethod, false);
                string sCurrPanelVal = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20004), oCurrentNode);

                if (sTempPanelVal != sCurrPanelVal)
                {
                    if (sTempPanelVal == CountrySaveNames.USA || sCurrPanelVal == CountrySaveNames.USA)
                    {
                        oCountrySpecificSensors.ClearSelectedCountry();
                    }
                }

                /**********************************************************************/
            }
			return result;
		}
		#region Executable functions

		/// <summary>
		/// Return's the Panel's Max MODULES Allowed by checking for redundancy
		/// </summary>
		/// <param name="oPanel">Current Panel Node</param>
		/// <returns>"Max_NTM_PANELMODULES". 
		/// </returns>
		public int GetMaxNoOfModules(CTreeNode oPanel)
		{
			int iMaxModules = CBasicHelperClass.ConvertToInt(oPanel.m_oDefaultNode.GetProperty("Max_NTM_PANELMODULES"));
			// Redundancy is on when the saved value of the property at resource 60501 is ST_YES;
			// the limit then comes from MaxModulesWithRedundency instead.
			if(m_oHelperClass.GetSaveValue(m_oEnv.GetResource(60501),oPanel) == COtherEnums.ST_YES)
			{
				iMaxModules = CBasicHelperClass.ConvertToInt(oPanel.m_oDefaultNode.GetProperty(DefaultProperties.MaxModulesWithRedundency));
			}
			return iMaxModules;
		}

		/// <summary>
		/// Gets the number of instances of a given node that can still be added.
		/// The module type limit is taken from the redundancy setting if redundancy is selected.
		/// </summary>
		/// <param name="oBelow">the node below which the node is to be added.</param>
		/// <param name="oNodeToAdd">Node to be added/checked.</param>
		/// <param name="oAllNodesOfTheSameType">Nodes of the same type added so far.</param>
		/// <param name="oAllNodesOfTheSameName">Nodes of the same name added so far.</param>
		/// <param name="oAlreadyAddedNodes">Additional Nodes to check for validity.</param>
		/// <returns>The Number of instances left for the node oNodeToAdd to be added</returns>


		public override int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, ArrayList oAllNodesOfTheSameType,ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			int iReturnValue = int.MinValue;
			// Starts from the base result. A result of 0 is returned unchanged, with no further
			// limits applied.
			iReturnValue = base.GetAvailable(oBelow,oNodeToAdd,oAllNodesOfTheSameType,oAllNodesOfTheSameName,oAlreadyAddedNodes);
			if(iReturnValue != 0)
			{
				string sType;
				string sMax;
				string sClearAndset;
				int iMaxRestriction = int.MinValue;
				int iModuleTypeRestriction = int.MinValue;
				int iNodesRemaining = 0;


				ArrayList oAlreadyAddedNodesOfTheSameType;
				// When the caller passes no list, a local one is used and cleared at the end; a
				// caller's list is handed to the helper searches and left as they leave it.
				if(oAllNodesOfTheSameType != null)
				{
					oAlreadyAddedNodesOfTheSameType = oAllNodesOfTheSameType;
				}
				else
				{
					oAlreadyAddedNodesOfTheSameType = new ArrayList();
				}
				ArrayList oAlreadyAddedNodesOfTheSameName;
				if(oAllNodesOfTheSameName != null)
				{
					oAlreadyAddedNodesOfTheSameName = oAllNodesOfTheSameName;
				}
				else
				{
					oAlreadyAddedNodesOfTheSameName = new ArrayList();
				}
				// The name-limit key is built from ppMax, NN and the node name. When the parent's
				// default node defines it, the limit is parsed and nodes of that name under oBelow
				// are gathered.
				sMax = DefaultProperties.ppMax+"_"+DefaultProperties.NN+"_"+oNodeToAdd.m_sNodeName;
				
				sClearAndset = oBelow.m_oDefaultNode.GetProperty(sMax);
				if(sClearAndset != General.DefaultPropertyNotFound )
				{
					try
					{
						// A value that int.Parse rejects is logged and converted through
						// ConvertToInt instead, so a malformed entry does not end the calculation.
						iMaxRestriction = int.Parse(sClearAndset);
					}
					catch(Exception ex)
                    {
                        iMaxRestriction = CBasicHelperClass.ConvertToInt(sClearAndset);
                        CExceptionLogger.WriteException(this.ToString()+"::GetAvailable(...)",ex,sMax,false);
					}
					m_oHelperClass.GetAllOfSpecificName(oAlreadyAddedNodesOfTheSameName,oBelow,oNodeToAdd.m_sNodeName, true);
				}
				
				// The module-type limit applies only when the node to add has an NTM type.
				sType = oNodeToAdd.GetType(DefaultProperties.NTM);
				if(sType != General.DefaultPropertyNotFound)
				{
					sMax = DefaultProperties.ppMax+"_"+DefaultProperties.NTM+"_"+sType;

                    // With redundancy on, the parent's MaxModulesWithRedundency value replaces the
                    // per-type ppMax key, matching GetMaxNoOfModules.
                    if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(60501), oBelow) == COtherEnums.ST_YES)
                    {
                        sClearAndset = oBelow.m_oDefaultNode.GetProperty(DefaultProperties.MaxModulesWithRedundency);
                    }
                    else
                    {
                        sClearAndset = oBelow.m_oDefaultNode.GetProperty(sMax);
                    }	
				
					if(sClearAndset != General.DefaultPropertyNotFound)
					{
						try
						{
							iModuleTypeRestriction = int.Parse(sClearAndset);
						}
						catch(Exception ex)
                        {
                            iModuleTypeRestriction = CBasicHelperClass.ConvertToInt(sClearAndset);
                            CExceptionLogger.WriteException(this.ToString()+"::GetAvailable(...)",ex,sMax,false);
						}
						m_oHelperClass.GetAllOfSpecificType(oAlreadyAddedNodesOfTheSameType,oBelow,sType, true);
					}
				}
				if(iModuleTypeRestriction != int.MinValue)
				{
					// The type limit minus existing nodes of that type, minus pending entries in
					// oAlreadyAddedNodes of the same type. For example, a limit of 10 with 7
					// existing and 1 pending gives 2.
					iReturnValue = iModuleTypeRestriction - oAlreadyAddedNodesOfTheSameType.Count;
					if(oAlreadyAddedNodes != null)
					{
						for(int i = 0; i < oAlreadyAddedNodes.Count; i++)
						{
							CDefaultNode oChecking;
							
							string sRetrievedType;
							try
							{
								// Each pending entry may be a key into the default nodes table or
								// a CDefaultNode itself. If the lookup or cast throws, the entry
								// is cast directly, and a null result is skipped.
								sRetrievedType = oAlreadyAddedNodes[i].ToString();
								oChecking = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[sRetrievedType];
							}
							catch(Exception)
							{
								oChecking = (CDefaultNode)oAlreadyAddedNodes[i];
							}
							if(oChecking != null)
							{
								sRetrievedType = oChecking.GetType(DefaultProperties.NTM);
								if(sType == sRetrievedType)
								{
									iReturnValue--;
								}
							}
						}
					}
				}
				// The name limit works the same way, and the smaller remaining count wins. For
				// example, if the type check leaves 2 and a name limit of 5 with 4 existing leaves
				// 1, then 1 is returned. Without a type limit, the name remainder is compared with
				// the base result, or used directly if the result is still int.MinValue.
				if(iMaxRestriction != int.MinValue)
				{
					iNodesRemaining = iMaxRestriction - oAlreadyAddedNodesOfTheSameName.Count;
					if(oAlreadyAddedNodes != null)
					{
						for(int i = 0; i < oAlreadyAddedNodes.Count; i++)
						{
							CDefaultNode oChecking;
							
							string sRetrievedName;
							try
							{
								sRetrievedName = oAlreadyAddedNodes[i].ToString();
								oChecking = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[sRetrievedName];
							}
							catch(Exception)
							{
								oChecking = (CDefaultNode)oAlreadyAddedNodes[i];
							}
							if(oChecking != null)
							{
								sRetrievedName = oChecking.m_sNodeName;
								if(sRetrievedName == oNodeToAdd.m_sNodeName)
								{
									iNodesRemaining--;
								}
							}
						}
					}
					if(iReturnValue != int.MinValue)
					{
						if(iNodesRemaining < iReturnValue)
						{
							iReturnValue = iNodesRemaining;
						}
					}
					else
					{
						iReturnValue = iNodesRemaining;
					}
				}
				// Only local lists are cleared; caller lists keep whatever the searches put in
				// them.
				if(oAllNodesOfTheSameType == null)
				{
					oAlreadyAddedNodesOfTheSameType.Clear();
				}

				if(oAllNodesOfTheSameName == null)
				{
					oAlreadyAddedNodesOfTheSameName.Clear();
				}
			}
			return iReturnValue;
		}

		public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode,TreeNode oCurrentTreeNode)
		{
			// After the base update, a Panel's redundancy choice is pushed into each possible
			// panel module default node.
			bool result = base.UpdateDisplayNameOfNode(oCurrentNode,oCurrentTreeNode);
			ArrayList oOccurrences = new ArrayList();
			CDefaultNode oOcccurance;

			string sNo = "";
            string sYes = "";
			// RedundencyCondition holds the "no" and "yes" texts separated by ';', e.g. "A;B"
			// gives sNo "A" and sYes "B"; with fewer than two parts, both stay empty.
			string sPostLoadRedundancyData = oCurrentNode.m_oDefaultNode.GetProperty(DefaultProperties.RedundencyCondition);

            string[] RedundancyConditionSplit = sPostLoadRedundancyData.Split(';');
            if (RedundancyConditionSplit.Length > 1)
            {
                sNo = RedundancyConditionSplit[0];
                sYes = RedundancyConditionSplit[1];
			}

			string sClearAndSet = m_oEnv.GetResource(60501);
			string sVerifyText = sNo;
			if(oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Panel)
			{
				if(m_oHelperClass.GetSaveValue(sClearAndSet,oCurrentNode) == COtherEnums.ST_YES)
				{
					sVerifyText = sYes;
				}

				// The chosen text is written under key m_sVerify_rr20008 into each CDefaultNode
				// returned by GetPossibleSubNodesOfPPType for AllPanelModules.
				m_oHelperClass.GetPossibleSubNodesOfPPType(oCurrentNode,oOccurrences,CMagicPanelNodeNames.AllPanelModules,m_oEnv);
				foreach(object oLoopVariable in oOccurrences)
				{
					oOcccurance = (CDefaultNode) oLoopVariable;
                    oOcccurance.m_oDefaultProperties[m_sVerify_rr20008] = sVerifyText;
				}
			}
			return result;
        }

        public override bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
        {
            CExtendedHelperClass oClass = new CExtendedHelperClass();
            bool result = base.OnLoadFromSavedFile(oCurrentNode);
            // The base load result is overwritten by UpdateDisplayNameOfNode's result, which is
            // what gets returned.
            result = UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);
            // Country-dependent add rights are restored from the loaded country, in the same way
            // as after a property update.
            CountrySpecificAdditions(oCurrentNode);
            if (oCurrentNode.LinkedTreeNode != null)
            {
                // DoNotExpandCollapse is reset to false before each Expand call, once for the node
                // and again for a Panel's LogicalGrouping node.
                PanelView.m_otvMainTreeView.DoNotExpandCollapse = false;
                oCurrentNode.LinkedTreeNode.Expand();
                if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Panel)
                {
                    CTreeNode oLogicalGrouping = oClass.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.LogicalGrouping, false);
                    if (oLogicalGrouping != null && oLogicalGrouping.LinkedTreeNode != null)
                    {
                        PanelView.m_otvMainTreeView.DoNotExpandCollapse = false;
                        oLogicalGrouping.LinkedTreeNode.Expand();
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Add rights are set on entries of the environment's default nodes table, not on oPanel,
        /// and only when oPanel is a Panel node.
        /// </summary>
        protected void CountrySpecificAdditions(CTreeNode oPanel)
        {
            string sVerify = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20004), oPanel);

            if (oPanel.GetNodeName() == CMagicPanelNodeNames.Panel)
            {
                // USA enables CITYTIE_MODULE, COMMUNICATION_DEVICES and DIALER and disables ENOT;
                // every other country does the reverse.
                if (sVerify == CountrySaveNames.USA)
                {
                    ((CDefaultNode)m_oEnv.m_oDefaultNodesTable["CITYTIE_MODULE"]).IsUserAddPossible = true;
                    ((CDefaultNode)m_oEnv.m_oDefaultNodesTable["ENOT"]).IsUserAddPossible = false;
                    ((CDefaultNode)m_oEnv.m_oDefaultNodesTable["COMMUNICATION_DEVICES"]).IsUserAddPossible = true;
                    ((CDefaultNode)m_oEnv.m_oDefaultNodesTable["DIALER"]).IsUserAddPossible = true;
                }
                else
                {
                    ((CDefaultNode)m_oEnv.m_oDefaultNodesTable["CITYTIE_MODULE"]).IsUserAddPossible = false;
                    ((CDefaultNode)m_oEnv.m_oDefaultNodesTable["ENOT"]).IsUserAddPossible = true;
                    ((CDefaultNode)m_oEnv.m_oDefaultNodesTable["COMMUNICATION_DEVICES"]).IsUserAddPossible = false;
                    ((CDefaultNode)m_oEnv.m_oDefaultNodesTable["DIALER"]).IsUserAddPossible = false;
                }
            }
        }
		#endregion

	}
}
