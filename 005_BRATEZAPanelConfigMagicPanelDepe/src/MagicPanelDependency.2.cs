using System;
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CNSBRelaySpecificDependencies : CStatusNodeDependency
    {
        private const string m_sSecondRelay = "2";
        const string m_oDefaultNameForFirstNode = "KA";
        const string m_oDefaultNameForSecondNode = "SA";
        const string m_oDefaultDisplayNameForFirstNode = "KA1-KA2/KR-R-RR";
        const string m_oDefaultDisplayNameForSecondNode = "SA-SB";
        private string m_sNoKeyword;
 
        public CNSBRelaySpecificDependencies(CEnvironmentClass Env): base(Env) 
        {
			CEnumList SiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            // The value stored here is the display text of ST_YES, used as the keyword written
            // into the secondary relay property.
            m_sNoKeyword = SiTypes.GetDisplayValue(COtherEnums.ST_YES);
        }

        public override bool OnAddition(CTreeNode NewAddedNode, TreeNode NewAddedTreeNode)
        {
            bool bRetVal = false;
            string sNodeNameProv = m_oEnv.GetResource(20016);
            string sSecondaryRelay = m_oEnv.GetResource(61802);
            // Only the second relay gets the secondary relay property set on addition; the first
            // relay is left to the base class defaults.
            if (NewAddedNode.IsEqualTo(sNodeNameProv, m_sSecondRelay, true))
            {
                NewAddedNode.SetPropertyValue(sSecondaryRelay, m_sNoKeyword);
                bRetVal = true;
            }

            // The base addition always runs, and its result is OR-ed in, so true is returned if
            // either step changed the node.
            bRetVal |= base.OnAddition(NewAddedNode, NewAddedTreeNode);

            return bRetVal;
        }

        public override bool UpdateDisplayNameOfNode(CTreeNode CurrentNode, TreeNode CurrentTreeNode)
        {
            bool bRetVal = false;
            string sDisplayName;
            string sObjectNumberProv = m_oEnv.GetResource(20005);
            string sObjectNo = m_oEnv.GetResource(20012);
            string sLabel = m_oEnv.GetResource(20003);
            string sNodeNameProv = m_oEnv.GetResource(20016);
            string sObjectNum = CurrentNode.GetPropertyValue(sObjectNumberProv);
            string sObjNo = CurrentNode.GetPropertyValue(sObjectNo);
            string sLabelCheck = CurrentNode.GetPropertyValue(sLabel);
            string sNodeNameProvValue = CurrentNode.GetPropertyValue(sNodeNameProv);
            // A node name value of "1" selects the first-node text; every other value, including
            // empty, falls back to the second-node text. Example: value "2", object number "5",
            // object no "3", label "Door" gives "2 SA-SB - 5/3 - Door".
            if (sNodeNameProvValue == 1.ToString())
            {
                sDisplayName = m_oDefaultDisplayNameForFirstNode;
            }
            else
            {
                sDisplayName = m_oDefaultDisplayNameForSecondNode;
            }
            sDisplayName = sNodeNameProvValue + " " + sDisplayName;
            // The object number part is added only when it is neither "0" nor empty, and the
            // object no part is only ever appended after it.
            if ((sObjectNum != "0") && (sObjectNum != ""))
            {
                sDisplayName = sDisplayName + " - " + sObjectNum;
                if ((sObjNo != "0") && (sObjNo != ""))
                {
                    sDisplayName = sDisplayName + "/" + sObjNo;
                }
                bRetVal = true;
            }

            if (sLabelCheck != "")
            {
                sDisplayName = sDisplayName + " - " + sLabelCheck;
                bRetVal = true;
            }

            // The tree text is only reassigned when it differs, avoiding a needless redraw; a null
            // tree node is allowed and only the stored name changes.
            CurrentNode.m_sDisplayName = sDisplayName;
            if (CurrentTreeNode != null)
            {
                if (CurrentTreeNode.Text != sDisplayName)
                {
                    CurrentTreeNode.Text = sDisplayName;
                }
            }

            // Returns true only when an object number or label was appended; the plain default
            // name returns false even though it is still stored.
            return bRetVal;
        }
        public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            // The base update runs first and its result is what this method returns; the RAS
            // handling below never changes the return value.
            bool bRetVal = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            string sObjectNumber;
            string sCardPortLabel;
            CTreeNode oResults;
            string sPhysicalAddress;
            CDeletion oDeletionProcess;
            string sNodeNameProv = m_oEnv.GetResource(20016);
            string sRASNodeIdentifier = oCurrentNode.GetPropertyValue(sNodeNameProv);
            if (sRASNodeIdentifier == 1.ToString())
            {
                sObjectNumber = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20010));
                sCardPortLabel = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(61803));
                oResults = m_oHelperClass.SetSelectedTreeNode(oCurrentNode.m_oParent, CMagicPanelNodeNames.RAS, false);
                // The RAS sibling exists only while object number and card port label, joined with
                // a dot, equal this one combination; any other value removes an existing RAS node.
                if (sObjectNumber + "." + sCardPortLabel == CAllSiTypes.MP_SI_INVALID_MP_ST_RAS)
                {
                    // A RAS node already present under the parent is kept as is, so repeated
                    // property updates never add a second one.
                    if (oResults == null)
                    {
                        oResults = new CTreeNode((CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.RAS]);
                        // The node is added to the data tree first and then to the visible tree
                        // under the parent's linked tree node, both with the same argument 2, so
                        // the two trees stay in step.
                        m_oHelperClass.AddNode(oCurrentNode.m_oParent, oResults, 2);
                        m_oHelperClass.AddToTree(oCurrentNode.m_oParent.LinkedTreeNode, oResults, 2);
                        // The address and the value "3" are filled only when a physical address is
                        // found; both properties are made read-only in either case, so a missing
                        // address leaves them empty and locked.
                        sPhysicalAddress = m_oHelperClass.GetPhysicalAddress(oCurrentNode, m_oEnv);
                        if (sPhysicalAddress != null)
                        {
                            oResults.SetPropertyValue(m_oEnv.GetResource(62466), sPhysicalAddress);
                            oResults.SetPropertyValue(m_oEnv.GetResource(62471), "3");
                        }
                        oResults.SetReadOnly(m_oEnv.GetResource(62466), true);
                        oResults.SetReadOnly(m_oEnv.GetResource(62471), true);
                        m_oDependencyManager.SetFont(oResults, false);
                    }
                }
                else if (oResults != null)
                {
                    oDeletionProcess = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                    oDeletionProcess.ForcedDeleteNode(oResults, oResults.LinkedTreeNode);
                }
            }

            return bRetVal;
        }
        override public bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            CTreeNode oResults;
            CDeletion oDeletionProcess;
            string sNodeNameProv = m_oEnv.GetResource(20016);
            string sRASNodeIdentifier = oNodeToBeDeleted.GetPropertyValue(sNodeNameProv);
            // Only the first relay owns the RAS sibling, so deleting it force-deletes that sibling
            // before the base deletion runs.
            if (sRASNodeIdentifier == 1.ToString())
            {
                oResults = m_oHelperClass.SetSelectedTreeNode(oNodeToBeDeleted.m_oParent, CMagicPanelNodeNames.RAS, false);
                if (oResults != null)
                {
                    oDeletionProcess = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                    oDeletionProcess.ForcedDeleteNode(oResults, oResults.LinkedTreeNode);
                }
            }
            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }
    }
    public class COutputDependency : CNodeDependency
    {
        private int m_iMaxPortNumberSwitchable;
        private string m_sPortPropertyName;
        private string m_sUsedForPropertyName;
        private string m_sUsedForDefaultValue;
        private string m_sObjectNumber;
        private string m_sBatteryBackup;
        private string m_sLabel;
        private CExtendedHelperClass m_oHelperClass;

        public COutputDependency(CEnvironmentClass Env) : base(Env)
        {
            m_iMaxPortNumberSwitchable = 3;
            m_sPortPropertyName = m_oEnv.GetResource(20016);
            m_sUsedForPropertyName = m_oEnv.GetResource(66751);
            m_sUsedForDefaultValue = m_oEnv.GetResource(90174);
            m_sObjectNumber = m_oEnv.GetResource(20005);
            m_sBatteryBackup = m_oEnv.GetResource(66752);
            m_sLabel = m_oEnv.GetResource(20003);
            m_oHelperClass = new CExtendedHelperClass();
        }
        override public bool OnBeforeAddition(CTreeNode oNewAddedNode)
        {
            ArrayList oSameNodesFound = new ArrayList();
            base.OnBeforeAddition(oNewAddedNode);
            CTreeNode oResults;

            string sPortNumber = oNewAddedNode.GetPropertyValue(m_sPortPropertyName);
            int iPortNumber;
            try
            {
                // Non-numeric port values fall back to ConvertToInt instead of throwing, so a bad
                // port value never stops the addition.
                iPortNumber = int.Parse(sPortNumber);
            }
            catch (Exception)
            {
                iPortNumber = CBasicHelperClass.ConvertToInt(sPortNumber);
            }

            int iPropIndex = oNewAddedNode.GetPropertyPosition(m_sBatteryBackup);
            // Battery backup is disabled for every output, whatever its port number.
            oNewAddedNode.SetDisableStatus(iPropIndex, true);
            // Ports above 3 get the default "used for" value and the first free object number from
            // 1 up to 60000 among same-named nodes under the panel; ports 1 to 3 instead have
            // object number and label disabled.
            if (iPortNumber > m_iMaxPortNumberSwitchable)
            {
                oNewAddedNode.SetPropertyValue(m_sUsedForPropertyName, m_sUsedForDefaultValue);
                iPropIndex = oNewAddedNode.GetPropertyPosition(m_sBatteryBackup);

                oSameNodesFound.Clear();
                oResults = m_oHelperClass.SetSelectedTreeNode(oNewAddedNode, CMagicPanelNodeNames.Panel, true);
                if (oResults != null)
                {
                    m_oHelperClass.GetAllOfSpecificName(oSameNodesFound, oResults, oNewAddedNode.GetNodeName(), true);
                    // When no panel ancestor is found, the object number is left unassigned.
                    m_oHelperClass.FillUpWithFirstAvailable(oNewAddedNode, oSameNodesFound, m_sObjectNumber, 60000, 1);
                }
                oSameNodesFound.Clear();
            }
            else
            {
                iPropIndex = oNewAddedNode.GetPropertyPosition(m_sObjectNumber);
                oNewAddedNode.SetDisableStatus(iPropIndex, true);

                iPropIndex = oNewAddedNode.GetPropertyPosition(m_sLabel);
                oNewAddedNode.SetDisableStatus(iPropIndex, true);
            }

            return true;
        }
    }
    public class CPanelClusterDependency : CNodeDependency
    {
        public CPanelClusterDependency(CEnvironmentClass Env) : base(Env)
        {
        }
		
		override public bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
		{
			if (oCurrentNode.LinkedTreeNode != null) 
			{
				// Expansion must be allowed on the main tree view before Expand, otherwise the
				// cluster node would not open after loading.
				PanelView.m_otvMainTreeView.DoNotExpandCollapse = false;
				oCurrentNode.LinkedTreeNode.Expand();
			}

			return base.OnLoadFromSavedFile(oCurrentNode);
		}

        override public bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            CBasicHelperClass BasicHelper = new CBasicHelperClass();
            string sAccountName = m_oEnv.m_sAccountName;
            string sDisplayName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
            string sDescription = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20003));
            sAccountName = BasicHelper.SafeTrim(sAccountName);
            if (sAccountName != "")
            {
                sDisplayName = sDisplayName + " - " + sAccountName;
            }

            // The description is skipped both when empty and when the property is absent, so the
            // marker text is never shown.
            if (sDescription != "" && sDescription != General.PropertyNotFound)
            {
                sDisplayName = sDisplayName + " - " + sDescription;
            }
           
            oCurrentNode.m_sDisplayName = sDisplayName;
            oCurrentNode.m_sDialogCaption = sDisplayName;
            if (oCurrentTreeNode != null)
            {
                oCurrentTreeNode.Text = sDisplayName;
            }

            return true;
        }

    }
    public class CPanelCommunicationDependency : CNodeDependency
    {

        public CPanelCommunicationDependency(CEnvironmentClass Env)
            : base(Env)
        {
        }
        override public bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
        {

            sGroupNodesOn = "";
            sGroupType = "";
            sScope = "";
            return true;
        }


        override public CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, CTreeNode oCTreeNodeObject, ArrayList oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
        {
            CExtendedHelperClass HelperClass = new CExtendedHelperClass();
            CConsistencyCheckResult oRetVal = new CConsistencyCheckResult(oCTreeNodeObject, this);
            if (bPerNodeConsistencyCheckRequired)
            {
                if (oCTreeNodeObject != null)
                {
                    CEnumList SiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
                    int iIndex = 0;
                    string sNoProp = m_oEnv.GetResource(67051);
                    string sNoKeyword = SiTypes.GetDisplayValue(COtherEnums.ST_YES);
                    CTreeNode oCommLoc = null;
                    ArrayList oCommLocs = new ArrayList();
                    // The check fails unless at least one communication object below the node has
                    // the property set to the ST_YES display value; no communication objects at
                    // all is also an error.
                    bool bError = true;

                    oCommLocs.Clear();
                    HelperClass.GetAllOfSpecificType(oCommLocs, oCTreeNodeObject, CMagicPanelNodeNames.AllCommunicationObjects, true);
                    for (iIndex = 0; iIndex < oCommLocs.Count; iIndex++)
                    {
                        oCommLoc = (CTreeNode)oCommLocs[iIndex];
                        if (oCommLoc.IsEqualTo(sNoProp, sNoKeyword, true))
                        {
                            bError = false;
                            break;
                        }
                    }
                    if (bError)
                    {
                        oRetVal.AddError(AutoCorrectionType.NotValid,
                                    Result.AnInconsistencyHasBeenDetected,
                                    AutoCorrection.NoClusterLocElemCouldBeFound,
                                    m_oEnv.GetResource(90203),
                                    null );
                    }
                    oCommLocs.Clear();
                    oCommLocs = null;
                }

            }
            // The result is always returned, but added to the shared list only when it holds an
            // error and the list is given.
            if (oConsistencyCheckResults != null)
            {
                if (oRetVal.ErrorsDefined == true)
                {
                    oConsistencyCheckResults.Add(oRetVal);
                }
            }
            return oRetVal;
        }
    }

    public class CRelayHVDependency : CStatusNodeDependency
    {
        private const string Two = "2";
        public CRelayHVDependency(CEnvironmentClass Env) : base(Env)
        {
        }
        override public bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
        {
            CEnumList SiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            bool bRetVal = base.OnLoadFromSavedFile(oCurrentNode);
            string sType = m_oEnv.GetResource(20010);
            string sSecRelay = m_oEnv.GetResource(20016);
            string sHVAC = SiTypes.GetDisplayValue(CAllSiTypes.MP_SI_HVAC);

            string sBoard = oCurrentNode.GetPropertyValue(sType);
            string sSecRelayTmp = oCurrentNode.GetPropertyValue(sSecRelay);

            // A second relay on an HVAC board is excluded from all validation checks; every other
            // relay is included again, so a reload resets a changed flag.
            if (sBoard==sHVAC && sSecRelayTmp == Two )
            {
                oCurrentNode.IncludeNodeInAllValidationChecks = false;                
            }
            else
            {
                oCurrentNode.IncludeNodeInAllValidationChecks = true;
            }

            return bRetVal;
        }
    }

    public class CRelayMagicSensorsDependency : CStatusNodeDependency
    {
        private string m_sLEDPresent;
        private string m_sLP_STEADY;

        public CRelayMagicSensorsDependency(CEnvironmentClass oEnv) : base(oEnv)
        {
            CEnumList SiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            m_sLEDPresent = m_oEnv.GetResource( 20075 );
            m_sLP_STEADY = SiTypes.GetDisplayValue(COtherEnums.LP_STEADY);
        }

        /// <summary>
        /// Hides the node unless its sensor parent has LED present set to steady. During loading
        /// only this node changes; otherwise the default node template changes too, so later
        /// additions follow. Nodes whose parent is not a sensor are left untouched.
        /// </summary>
        public void VisibleCheck( CTreeNode oCurrentNode, bool bLoadCheck )
        {
            CTreeNode oParent = oCurrentNode.m_oParent;
            if ( oParent != null )
            {
                if ( oParent.m_oDefaultNode.IsType( CMagicPanelNodeNames.AllSensors ) )
                {
                    if ( oParent.IsEqualTo( m_sLEDPresent, m_sLP_STEADY, true ) )
                    {
                        if ( !bLoadCheck )
                            oCurrentNode.m_oDefaultNode.Visible = true;

                        oCurrentNode.Visible = true;
                    }
                    else
                    {
                        if ( !bLoadCheck )
                            oCurrentNode.m_oDefaultNode.Visible = false;

                        oCurrentNode.Visible = false;
                    }
                }
            }
        }

        public override bool OnLoadFromSavedFile( CTreeNode oCurrentNode )
        {
            CTreeNode oParent = oCurrentNode.m_oParent;

            VisibleCheck( oCurrentNode, true );

            if ( !oCurrentNode.Visible && oParent != null )
            {
                // A hidden node is moved to the front of its parent's sub-node list and its tree
                // view node is detached, so it stays in the data but not on screen.
                oParent.m_oSubNodes.Remove( oCurrentNode );
                oParent.AddNode( oCurrentNode, 0 );

                if ( oParent.LinkedTreeNode != null && 
                     oCurrentNode.LinkedTreeNode != null && 
                     oParent.LinkedTreeNode.Nodes.Contains( oCurrentNode.LinkedTreeNode ) )
                {
                    oParent.LinkedTreeNode.Nodes.Remove( oCurrentNode.LinkedTreeNode );
                    // Clearing the tag and link keeps the removed tree node from referring back to
                    // this node.
                    oCurrentNode.LinkedTreeNode.Tag = null;
                    oCurrentNode.LinkedTreeNode = null;
                }

            }

            return base.OnLoadFromSavedFile( oCurrentNode );
        }

        public override bool OnBeforeAddition( CTreeNode oNewAddedNode )
        {
            VisibleCheck( oNewAddedNode, false );

            return base.OnBeforeAddition( oNewAddedNode );
        }
    };

    public class CRightsLevelDependency : CNodeDependency
    {
        private CExtendedHelperClass m_oHelperClass;
        private string m_sIDPropertyName;

        /// <summary>
        /// Levels 1 to 4 are fixed: they cannot be deleted and no rights can be added below them.
        /// </summary>
        public int FixedLevels
	    {
            get 
	        {
		        return 4;
	        }
	    }

        public CRightsLevelDependency(CEnvironmentClass Env)
            : base(Env)
        {
            m_oHelperClass = new CExtendedHelperClass();
            m_sIDPropertyName = m_oEnv.GetResource(69459);
        }

        public int GetLevelNumber(CTreeNode oTreeNodeObject)
        {
            CTreeNode oResult = null;
            string sIndex = null;
            // Returns 0 when no level ancestor is found, which counts as a fixed level and so
            // blocks deletion.
            int iLevelNumber = 0;
            oResult = m_oHelperClass.SetSelectedTreeNode(oTreeNodeObject, CMagicPanelNodeNames.Level, true);
            if (oResult != null)
            {
                sIndex = oResult.GetPropertyValue(m_sIDPropertyName);
                try
                {
                    iLevelNumber = int.Parse(sIndex);
                }
                catch (Exception)
                {
                    iLevelNumber = CBasicHelperClass.ConvertToInt(sIndex);
                }
            }
            return iLevelNumber;
        }
        override public bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {

            return true;
        }

        override public bool DeletionPossible(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            int iIndex = 0;
            bool bRetVal = true;

            iIndex = GetLevelNumber(oCurrentNode);
            if (iIndex <= FixedLevels)
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        override public int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
        {
            // Returns 0 available rights below a fixed level; int.MinValue leaves the count to
            // other rules.
            if (oNodeToAdd.m_sNodeName == CMagicPanelNodeNames.Right)
            {
                if (GetLevelNumber(oBelow) <= FixedLevels)
                {
                    return 0;
                }
            }

            return int.MinValue;
        }

        override public bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            bool bRetVal = true;

            if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Right)
            {
                string sRigthPropName = m_oEnv.GetResource(69454);
                string sMaskPropName = m_oEnv.GetResource(69455);
                string sRelativRight = m_oEnv.GetResource(69456);
                string sEveeVisibility = m_oEnv.GetResource(69457);
                string sDisplayValues = null;
                string sDisplayer = null;
                sDisplayValues = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
                CEnumList SiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
                if ( oCurrentNode.IsEqualTo( sEveeVisibility, SiTypes.GetDisplayValue( COtherEnums.ST_YES ), true ) )
                {
                    sDisplayer = m_oEnv.GetResource( 89457 );
                }
                else
                {
                    sDisplayer = m_oEnv.GetResource( 89458 );
                }
                // Example: right "7", mask "3", visibility yes and relative right "1" give
                // "<default name> - (7/3 - <yes text>/1)".
                sDisplayValues = sDisplayValues + " - (" + oCurrentNode.GetPropertyValue(sRigthPropName) + "/" + oCurrentNode.GetPropertyValue(sMaskPropName) + " - " + sDisplayer + "/" + oCurrentNode.GetPropertyValue(sRelativRight) + ")";
                oCurrentNode.m_sDisplayName = sDisplayValues;
                oCurrentNode.m_sDialogCaption = sDisplayValues;
                if (oCurrentTreeNode != null)
                {
                    oCurrentTreeNode.Text = sDisplayValues;
                }
                bRetVal = true;

            }
            else
            {
                bRetVal = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
            }

            return bRetVal;
        }
        override public void Dispose()
        {
            m_oHelperClass = null;
            base.Dispose();
        }

    }
}
