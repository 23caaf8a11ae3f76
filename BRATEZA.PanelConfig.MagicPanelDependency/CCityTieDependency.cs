using System;
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.Common;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CCitytieDependency.
	/// </summary>
	public class CCitytieDependency : CStatusNodeDependency
	{
        /// <summary>
        /// This is the name of the auto-increment dependency that is suppressed when a duplicate
        /// city tie is added.
        /// </summary>
        const string AutoIncrDependency = "Auto_INCR_rr20005";
        /// <summary>
        /// The wildcard value written into an FBF to remove its city tie assignment.
        /// </summary>
        const string InValid = "MP_SI_INVALID.*.*";
        const int VALUE_FOR_CTIE_CFG_LOCAL_ENERGY = 275;
        const int VALUE_FOR_CTIE_CFG_REVERSE_POLARITY = 35;
        const int ENUM_VALUE_TO_USE = 91033;
        /// <summary>
        /// Both fields stay null until the constructor fills them, either from the resource or from
        /// the enum list.
        /// </summary>
        string m_sCTIE_CFG_LOCAL_ENERGY = null;
        string m_sCTIE_CFG_REVERSE_POLARITY = null;

        //It so happens that there are different enums mentioned in the new and old 
        //RES files.
        //So the code picks up these two values from the RES file instead
        //of fetching them from the nodes themselves.
		public CCitytieDependency(CEnvironmentClass Env) : base(Env)
		{

            string[] values;            
            CEnumList oSiTypes;
            try
            {
                //The assumption made here is that the resource has the format of
                //'<text>;<reverse polarity>,<local energy>' always.
                string toSearch = m_oEnv.GetResource(ENUM_VALUE_TO_USE);
                char[] delimit1 = { ';' };
                // For example, "x;A,B" gives A for reverse polarity and B for local energy. A
                // missing ';' or ',' throws an IndexOutOfRangeException, which leads to the
                // fallback below.
                string subtring1 = (toSearch.Split(delimit1))[1];
                char[] delimit2 = { ',' };
                values = subtring1.Split(delimit2);
                m_sCTIE_CFG_REVERSE_POLARITY = values[0];
                m_sCTIE_CFG_LOCAL_ENERGY = values[1];
            }
            catch (Exception)
            {
                //The resource does not have the expected format,
                //so the values are taken from the enum list instead.
                oSiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
                // The fallback uses the display values from the SI type enum list.
                m_sCTIE_CFG_REVERSE_POLARITY = oSiTypes.GetDisplayValue(COtherEnums.CTIE_CFG_REVERSE_POLARITY);
                m_sCTIE_CFG_LOCAL_ENERGY = oSiTypes.GetDisplayValue(COtherEnums.CTIE_CFG_LOCAL_ENERGY);
            }
		}

        /// <summary>
        /// Takes care that a citytie is only added once and the FBFs are correctly updated if there is a conflict
        /// </summary>
        /// <param name="oNewAddedNode"></param>
        public override bool OnBeforeAddition(CTreeNode oNewAddedNode)
        {
            CTreeNode oPanel = oNewAddedNode.m_oParent;
            

            if (oPanel != null)
            {
                

                
                //For fixing No:BPGlobalIssues_51.
                // This function basically takes care of the fact that
                //when a CityTie(say Number 3) is copied and all of its
                //assignments are removed and the CityTie is deleted
                //from the Hardware Tree, if a new CityTie of the same 
                //number(3) is added then for the new City Tie added all
                //the assignments would be exactly duplicated from the 
                //previously deleted CityTie 3.This is fine since we have not
                //copied with the assignments but the new City Tie added would 
                //have all the assignments of the old one to F-BF-100. This 
                //function avoids that by surpressing the Auto incrementing 
                //the FBF dependency function, OnUpdateOfDependency of 
                //Auto_INCR_source_3_0.It now returns false saying no need 
                //of autoincrement if the new CityTie number were to match
                //a preexisitng CityTie number!.

                //The final fix would lead to it having no assigments which
                //is the desirable behavior and at least the code wont crash 
                //displaying the property change dialog box since the FBF 
                //combobox's Text field would be empty now as the node selected.
                CTreeNode oExistingCT = oPanel.GetNode(oNewAddedNode.GetNodeName());
                
                 // The new node is already in the panel's collection at this point, so GetNode can
                 // return the node itself. Only a different node with the same name counts as a
                 // duplicate.
                 if( oExistingCT!= null 
                     && oExistingCT != oNewAddedNode)//we kind of need the
                                                     //condition which checks for this 
                                                     //since 'oNewAddedNode' is already
                                                     //added to the collection when the 
                                                     //function exactly executes...

                 {
                     // Suppressing auto-increment keeps the new city tie from taking over the old
                     // tie's FBF assignments, so it starts with none.
                     oNewAddedNode.m_oDefaultNode.SupressExecution(AutoIncrDependency);
                 }
                
                

            }

 	        base.OnBeforeAddition(oNewAddedNode);
            return true;
        }

        public override bool OnAfterAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
        {
            // Suppression is lifted once the node is added, so later edits auto-increment again.
            oNewAddedNode.m_oDefaultNode.ClearSurpressedProperties();

            base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
            return true;
        }

        /// <summary>
        /// Finds the FBFs that point at this city tie. When bUpdatePropertiesAlso is set, it
        /// repoints them to the tie's current number or, on deletion, to the invalid wildcard.
        /// </summary>
        public void GetUsingFBFs(CTreeNode oCityTie, ArrayList oProperties, ArrayList oAllFBFs, bool bUpdatePropertiesAlso, bool bDeletion)
        {
            string sNewCTIE = CAllSiTypes.MP_SI_CITYTIE + ".";
            string sOldCTIE = CAllSiTypes.MP_SI_CITYTIE + ".";
            string sOldCTIE2 = CAllSiTypes.MP_SI_CITYTIE + ".0.0";
            int iCTIEPropertyPos = oCityTie.GetPropertyPosition(m_oEnv.GetResource(20005));
            int iNewCTNumber = 0;
            string sFBFProperty = m_oEnv.GetResource(60909);
            CTreeNode oPanel = m_oHelperClass.SetSelectedTreeNode(oCityTie, CMagicPanelNodeNames.Panel, true);

            if (iCTIEPropertyPos >= 0 && oPanel != null)
            {
                if (bDeletion)
                {
                    // On deletion the number comes from the live node. On update it comes from the
                    // old property list.
                    iNewCTNumber = CBasicHelperClass.ConvertToInt(oCityTie.GetPropertyValue(iCTIEPropertyPos));
                }
                else
                {
                    iNewCTNumber = CBasicHelperClass.ConvertToInt(oProperties[iCTIEPropertyPos].ToString());
                }

                // Number 0 or an unparsable number means the tie has no assignments to follow.
                if (iNewCTNumber > 0)
                {
                    ArrayList oFBFs = new ArrayList();
                    

                    if (bDeletion)
                    {
                        // For example, deleting tie 3 turns matches on "<citytie>.3.0" into
                        // InValid.
                        sNewCTIE = sOldCTIE + iNewCTNumber.ToString() + ".0";
                        sOldCTIE = InValid;
                    }
                    else
                    {
                        
                        sNewCTIE = sNewCTIE + iNewCTNumber + ".0";
                        // On update the old number is matched and replaced with the current one.
                        // For example, renumbering from 3 to 5 repoints FBFs from ".3.0" to
                        // ".5.0".
                        sOldCTIE = sOldCTIE + oCityTie.GetPropertyValue(iCTIEPropertyPos) + ".0";
                    }
                    // A target of tie number 0 is not a real tie, so the FBFs are set to the
                    // invalid wildcard instead.
                    if (sOldCTIE == sOldCTIE2)
                    {
                        sOldCTIE = InValid;
                    }

                    //go through all FBFs and find out if they use the old city tie
                    m_oHelperClass.GetAllOfSpecificName(oFBFs, oPanel, CMagicPanelNodeNames.FBF100, true);

                    foreach (CTreeNode oFBF in oFBFs)
                    {
                        if (oFBF.IsEqualTo(sFBFProperty, sNewCTIE, true))
                        {
                            if (oAllFBFs != null)
                            {
                                oAllFBFs.Add(oFBF);
                            }

                            if (bUpdatePropertiesAlso)
                            {
                                oFBF.SetPropertyValue(sFBFProperty, sOldCTIE);
                            }
                        }
                    }
                }
            }
        }

        public override bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            // FBFs are cleared before the base deletion runs, while the node still holds its
            // number.
            GetUsingFBFs(oNodeToBeDeleted, null, null, true, true);
            base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
            return true;
        }

        public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            // The base update runs first, so any group reprocessing is done before the FBFs are
            // repointed.
            base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            if (oOldProperties != null)
            {
                GetUsingFBFs(oCurrentNode, oOldProperties, null, true, false);
            }
            
            return true;
        }
	}
}
