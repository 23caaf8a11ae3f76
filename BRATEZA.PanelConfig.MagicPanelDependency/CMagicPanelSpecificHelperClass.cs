/*
 * Helper methods for the panel configuration tree, built on CExtendedHelperClass. They find
 * ancestor nodes such as the Panel, Network or LogicalGrouping, and convert dotted logical
 * addresses (SiType.SiNumber.SubNumber) to tree nodes and back. They also decide which activation
 * or administration entries a ComboBox may offer for an action node.
 * FillUpActivationAndAdministration is the central path: it resolves the target node from the
 * owning Channel's address, hands off to SetNACPatterns, SetStatusActivations or
 * SetCitytieActivations, and then filters the list. CheckAndSetValidActivation and
 * IsValidActivationComboState reuse it with a ComboBox that is never shown, to validate stored
 * values. The only instance state is a sensor cache (m_oAllNodes and m_bFirstTime), filled by
 * GetListOfAssignedUnassignedAndFreeSensors and emptied by FreeResources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.CMSIntegration;

using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CMagicPanelSpecificHelperClass.
	/// </summary>
	public class CMagicPanelSpecificHelperClass: CExtendedHelperClass
	{
		/// <summary>
		/// True until the first cached sensor scan with bSaveInternalLists set. While it is false,
		/// later calls of GetListOfAssignedUnassignedAndFreeSensors reuse m_oAllNodes instead of
		/// scanning again. FreeResources sets it back to true.
		/// </summary>
		private bool m_bFirstTime = true;
		/// <summary>
		/// Cache of the sensor nodes under a panel, collected by GetAllSensors. It holds the nodes
		/// of the panel scanned when it was filled. Calls made with a zone of another panel reuse
		/// that list until FreeResources clears it.
		/// </summary>
		private ArrayList m_oAllNodes = new ArrayList();
	
		#region country setting

		/// <summary>
		/// Reads the country setting through GetSaveValue on the Panel node that
		/// SetSelectedTreeNode finds from the current node. When no Panel is found it returns
		/// General.PropertyNotFound rather than null or an empty string.
		/// </summary>
		public string GetCountrySetting(CTreeNode oCurrentNode)
		{
			string sCountry = oCurrentNode.m_oDefaultNode.m_oEnv.GetResource( Resources.Country );
			CTreeNode oPanel = SetSelectedTreeNode( oCurrentNode, CMagicPanelNodeNames.Panel, true );
			if(oPanel != null)
				return GetSaveValue(sCountry, oPanel );

			return General.PropertyNotFound;
		}
        #endregion
        #region activation/administration
        /// <summary>
        /// Returns the name of the enum list that holds the activation choices for an action node,
        /// or an empty string. Nac_Action nodes read the ActivationManual property modifier and
        /// every other node reads the Activation one. A node other than GenerallAdministration
        /// returns its own non-empty enum directly. Only nodes of type
        /// AllAdministration_Activation, and GenerallAdministration itself, go on to borrow the
        /// enum from an activation sibling that the parent may hold.
        /// </summary>
        public string ActivationAndAdministrationEnum(CTreeNode oCurrentNode, CEnvironmentClass oEnv)
		{
			string strActivationState = "";
			CPropertyModifiers oPropModifier = null;

			if(oCurrentNode.GetNodeName() != CMagicPanelNodeNames.GenerallAdministration)
            {
                if (oCurrentNode.GetNodeName() != CMagicPanelNodeNames.Nac_Action) {
                    oPropModifier = oCurrentNode.m_oDefaultNode.GetDefaultPropertyModifier(oEnv.GetResource(Resources.Activation));
                }
                else {
                    oPropModifier = oCurrentNode.m_oDefaultNode.GetDefaultPropertyModifier(oEnv.GetResource(Resources.ActivationManual));
                }

                // A missing modifier means the node has no activation property at all, so an empty
                // string tells the caller to offer nothing.
                if(oPropModifier == null)
					return "";

				strActivationState = oPropModifier.Enum;

				// PropertyNotFound is treated like an empty enum. Both fall through to the sibling
				// search below, but only for administration-type nodes; all other nodes return an
				// empty string.
				if(strActivationState != "" && strActivationState != General.PropertyNotFound)
					return strActivationState;
				
				if(!oCurrentNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation))
					return "";
			}

			// Collects the default nodes the parent could hold as children, filtered to
			// AllActivationNodes, so that the enum can be taken from a real activation sibling.
			ArrayList oPossibleActivations = new ArrayList();
			GetPossibleSubNodesOfPPType(oCurrentNode.m_oParent, oPossibleActivations, CMagicPanelNodeNames.AllActivationNodes, oEnv);
			
			// Administration nodes and non-activation nodes are skipped. The first remaining
			// candidate decides the result whatever it yields, because every path below returns,
			// so later siblings are never consulted. Example: with candidates [admin node,
			// activation A, activation B], the admin node is skipped and A's enum (or an empty
			// string) is returned.
			foreach(CDefaultNode oPossibleAct in oPossibleActivations)
			{
                if (oPossibleAct.IsType(CMagicPanelNodeNames.AllAdministration_Activation))
                    continue;
                if (!oPossibleAct.IsType(CMagicPanelNodeNames.AllActivationNodes))
                    continue;

                if (oPossibleAct.m_sNodeName != CMagicPanelNodeNames.Nac_Action) {
                    oPropModifier = oPossibleAct.GetDefaultPropertyModifier(oEnv.GetResource(Resources.Activation));
                }
                else {
                    oPropModifier = oPossibleAct.GetDefaultPropertyModifier(oEnv.GetResource(Resources.ActivationManual));
                }

                if (oPropModifier == null)
                    return "";

					strActivationState = oPropModifier.Enum;
					
					if(strActivationState == "" || strActivationState == General.PropertyNotFound)
						return "";
				
					return strActivationState;	
				
			}

			return "";
		}



		/// <summary>
		/// Fills oChildNodes with the default nodes that oParentNode could have as children, then
		/// keeps only those of type sPPType. Entries already in the list before the call are
		/// filtered as well. oEnv is not used.
		/// </summary>
		public void GetPossibleSubNodesOfPPType(CTreeNode oParentNode, ArrayList oChildNodes, string sPPType, CEnvironmentClass oEnv)
		{
			oParentNode.m_oDefaultNode.GetAllPossibleSubNodes(oParentNode, oChildNodes);

			for(int i=0; i<oChildNodes.Count; i++)
			{
				// After a removal, i is decremented so that the next pass revisits the same index,
				// which now holds the following element; without i-- the element after each
				// removed one would be skipped. Example: for [X, Y, Z] where X and Y do not match,
				// i=0 removes X, i returns to 0 and removes Y, then i returns to 0 and Z is kept.
				if(!((CDefaultNode)oChildNodes[i]).IsType(sPPType))
					oChildNodes.Remove(oChildNodes[i--]);
			}
		}
        
        /// <summary>
        /// Fills the combo with the NAC pattern choices that fit the target of the action. The
        /// target's NAC group type picks the base list: MSS40x gives the audible pattern list,
        /// Relays the active-state list, and zone-like, empty or undefined types the visual pattern
        /// list. For a NAC or NacGroupModule target the list is then narrowed. A zone with a
        /// signalling contactor other than NAC_SP_NONE switches to the citytie-disabled set. The
        /// NACContinuous manual entry is removed unless the group is synchronized. The enum name
        /// used is also stored in the combo's Tag.
        /// </summary>
        public void SetNACPatterns(CTreeNode oCurrentNode, CTreeNode oConnectedNode, ComboBox oActivationOrAdministration, CEnvironmentClass oEnv )
        {
            string sNACPatternState = null;
            // sManualState is the text compared with the combo items, so the manual entry is
            // removed by matching that text.
            string sManualState = oEnv.GetResource(Resources.NACContinuous);

            CEnumsTranslater oTranslator = new CEnumsTranslater(oEnv);
            // The dependency object is fetched from the current node's dependency manager under
            // the NacGroupModule key and then cast. Any other object type stored there would throw
            // InvalidCastException.
            CNACGroupDependency oNacGroupDep = (CNACGroupDependency)oCurrentNode.m_oDefaultNode.DependencyManagerObject.GetDependencyObject(CMagicPanelNodeNames.NacGroupModule);
            // Empty is kept when there is no connected node, and Empty still selects the visual
            // pattern list below.
            NACMgmtRelated.NACGroupType oNACType = NACMgmtRelated.NACGroupType.Empty;
            ArrayList oAssignedNodes = new ArrayList();
            ArrayList oFreeNodes = new ArrayList();
            CTreeNode oConnectedModule = null;

            if (oConnectedNode != null)
            {
                // A NAC node is classified through its parent module; any other node is classified
                // directly.
                if (oConnectedNode.GetNodeName() == CMagicPanelNodeNames.NAC)
                    oConnectedModule = oConnectedNode.m_oParent;
                else
                    oConnectedModule = oConnectedNode;

                oNACType = oNacGroupDep.GetNACGroupType(oConnectedModule);
            }

            oActivationOrAdministration.Items.Clear();

            // For a type not named in these branches, sNACPatternState stays null and
            // PopulateComboBox receives null.
            if (oNACType == NACMgmtRelated.NACGroupType.MSS40x)
                sNACPatternState = oEnv.GetResource(Resources.NACAudiblePattern);
            else if (oNACType == NACMgmtRelated.NACGroupType.Relays)
                sNACPatternState = oEnv.GetResource(Resources.NACActiveState);
            else if (oNACType == NACMgmtRelated.NACGroupType.NACZone 
                || oNACType == NACMgmtRelated.NACGroupType.LsnNACZone
                || oNACType == NACMgmtRelated.NACGroupType.NotDefined    // this means we have free node for assignment
                || oNACType == NACMgmtRelated.NACGroupType.Empty    // for empty NAC
                || oNACType == NACMgmtRelated.NACGroupType.MixedNACZones)
                sNACPatternState = oEnv.GetResource(Resources.NACVisualPattern);
            
            oTranslator.PopulateComboBox(oActivationOrAdministration, sNACPatternState, true);
            // The Tag records which enum list filled the combo. Each later branch that refills the
            // combo overwrites it.
            oActivationOrAdministration.Tag = sNACPatternState;

            if (oConnectedNode != null)
            {
                if (oConnectedNode.GetNodeName() == CMagicPanelNodeNames.NAC)
                {
                    // For a single NAC the manual entry is always removed, before the zone check
                    // that follows.
                    if (oActivationOrAdministration.Items.Contains(sManualState))
                        oActivationOrAdministration.Items.Remove(sManualState);

                    ArrayList  oConnectedNodes = new ArrayList();
                    // Only the first connected node is inspected.
                    GetConnectedNodes(oConnectedNode, oConnectedNodes, oEnv);
                    if (oConnectedNodes.Count > 0)
                    {
                        CTreeNode oConnNode = (CTreeNode)oConnectedNodes[0];
                        if (oConnNode.GetNodeName() == CMagicPanelNodeNames.NACZone 
                            || oConnNode.GetNodeName() == CMagicPanelNodeNames.LsnNacZone)
                        {
                            string sExtComContactor = GetSaveValue( oEnv.GetResource(Resources.ExternalCommunicationContactor), oConnNode);

                            // Any contactor value other than NAC_SP_NONE replaces the whole list
                            // with the citytie-disabled set and returns at once.
                            if (sExtComContactor != COtherEnums.NAC_SP_NONE)
                            {
                                oActivationOrAdministration.Items.Clear();

                                sNACPatternState = oEnv.GetResource(Resources.DisabledByCitytieActivation);

                                oTranslator.PopulateComboBox(oActivationOrAdministration, sNACPatternState, true);
                                oActivationOrAdministration.Tag = sNACPatternState;
                                return;
                            }

                        }
                    }
                }
                else if (oConnectedNode.GetNodeName() == CMagicPanelNodeNames.NacGroupModule)
                {
                    // Splits the nodes linked to the group into assigned and free ones. Only the
                    // first assigned node decides between the zone path and the per-module checks.
                    oNacGroupDep.GetAssignedAndFreeNodes(oAssignedNodes
                        , oFreeNodes
                        , oConnectedNode);

                    if (oAssignedNodes.Count != 0)
                    {
                        CTreeNode oAssignedNode = (CTreeNode) oAssignedNodes[0];
                        if (oAssignedNode.GetNodeName() == CMagicPanelNodeNames.NACZone 
                            || oAssignedNode.GetNodeName() == CMagicPanelNodeNames.LsnNacZone)
                        {
                            string sExtComContactor = GetSaveValue( oEnv.GetResource(Resources.ExternalCommunicationContactor), oAssignedNode);

                            // Unlike the NAC branch, this path does not return. The synchronized
                            // check and the removal of the manual entry at the end still run
                            // against the citytie-disabled list.
                            if (sExtComContactor != COtherEnums.NAC_SP_NONE)
                            {
                                oActivationOrAdministration.Items.Clear();

                                sNACPatternState = oEnv.GetResource(Resources.DisabledByCitytieActivation);

                                oTranslator.PopulateComboBox(oActivationOrAdministration, sNACPatternState, true);
                                oActivationOrAdministration.Tag = sNACPatternState;
                            }
                        }
                        else
                        {
                            // The assigned NAC modules are checked in order. The loop stops at the
                            // first module whose parent uses the ASPECTSILC protocol profile, or
                            // at the first whose contactor differs from the NAC_SP_NONE display
                            // value while the manual entry is still listed.
                            foreach(CTreeNode oNacModule in oAssignedNodes)
                            {
                                // Check whether it is a foreign protocol group, disable manual mode and set to visual
                                string sGroupType = oNacModule.m_oParent.GetPropertyValue( oEnv.GetResource(Resources.ProtocollProfile) );
                                if (sGroupType == oEnv.GetResource(Resources.ASPECTSILC))
                                {
                                    oActivationOrAdministration.Items.Clear();

                                    sNACPatternState = oEnv.GetResource(91150);

                                    oTranslator.PopulateComboBox(oActivationOrAdministration, sNACPatternState, true);
                                    oActivationOrAdministration.Tag = sNACPatternState;
                                    break;
                                }


                                // Here the contactor is read with GetPropertyValue and compared
                                // with the display value of NAC_SP_NONE. The zone paths above
                                // compare a GetSaveValue result with the raw enum instead.
                                string sNACType = oNacModule.GetPropertyValue(oEnv.GetResource(Resources.ExternalCommunicationContactor));

                                

                                CEnumList oEnumsList = (CEnumList)oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

                                if (sNACType != oEnumsList.GetDisplayValue( COtherEnums.NAC_SP_NONE) &&
                                    oActivationOrAdministration.Items.Contains(sManualState))
                                {
                                    oActivationOrAdministration.Items.Remove(sManualState);
                                    break;
                                }
                            }
                        }
                    }

                    // can be manual as well since the group is not assigned to a zone
                    if (oNacGroupDep.IsSynchronizedGroup(oConnectedNode))
                        return;

                    // Reached only for groups that are not synchronized: the manual entry is
                    // removed so that only pattern modes remain. A synchronized group has already
                    // returned with the manual entry kept, if it was still present.
                    if (oActivationOrAdministration.Items.Contains(sManualState))
                        oActivationOrAdministration.Items.Remove(sManualState);

                }
            }

        }

        /// <summary>
        /// Fills the combo for status actions. The activation enum comes from the node's own
        /// Activation modifier, or for GenerallAdministration from the sibling returned by
        /// GetActivationNode. A StatusGroup target of type NO_LED gets the relay output-mode list.
        /// A Status target whose first connected node is an LED port keeps the activation list, and
        /// any other connected node gets the output-mode list. Without a target the activation list
        /// is used. The combo is not cleared here.
        /// </summary>
        public void SetStatusActivations(CTreeNode oCurrentNode, CTreeNode oConnectedNode, ComboBox oActivationOrAdministration, CEnvironmentClass oEnv)
        {
            string sOutput = oEnv.GetResource(Resources.OutputModeForRelay);

            string strActivationState = "";
            CPropertyModifiers oPropModifier = null;

            CDefaultNode oActivation;
            if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.GenerallAdministration)
            {
                // GetActivationNode returns null when the parent offers no activation node; the
                // modifier lookup on the next line then throws to the caller.
                oActivation = GetActivationNode(oCurrentNode);
                oPropModifier = oActivation.GetDefaultPropertyModifier(oEnv.GetResource(Resources.Activation));
            }
            else
            {
                oPropModifier = oCurrentNode.m_oDefaultNode.GetDefaultPropertyModifier(oEnv.GetResource(Resources.Activation));
            }

            // Without a modifier, strActivationState stays an empty string.
            if (oPropModifier != null)
                strActivationState = oPropModifier.Enum;

            CEnumsTranslater oTrans = new CEnumsTranslater(oEnv);

            if (oConnectedNode != null)
            {
                if (oConnectedNode.GetNodeName() == CMagicPanelNodeNames.StatusGroup)
                {
                    CStatusGroupDependency oStatusGroupDep = (CStatusGroupDependency)oCurrentNode.m_oDefaultNode.DependencyManagerObject.GetDependencyObject(CMagicPanelNodeNames.StatusGroup);
                    StatusMgmtRelated.StatusGroupType oStatustype = oStatusGroupDep.GetStatusGroupType(oConnectedNode);
                    // When the group type is not NO_LED and no activation enum is known, the combo
                    // is left as it was.
                    if (oStatustype == StatusMgmtRelated.StatusGroupType.NO_LED)
                        oTrans.PopulateComboBox(oActivationOrAdministration, sOutput, true);
                    else if (strActivationState != "")
                        oTrans.PopulateComboBox(oActivationOrAdministration, strActivationState, true);
                }

                // Added to support virtual (generalized) addressing
                if (oConnectedNode.GetNodeName() == CMagicPanelNodeNames.Status)
                {
                    ArrayList  oConnectedNodes = new ArrayList();
                    GetConnectedNodes(oConnectedNode, oConnectedNodes, oEnv);
                    // A Status node with no connected node adds nothing to the combo.
                    if (oConnectedNodes.Count > 0)
                    {
                        CTreeNode oConnNode = (CTreeNode)oConnectedNodes[0];
                        if (oConnNode.GetNodeName() == CMagicPanelNodeNames.LedPortLedModule || 
                            oConnNode.GetNodeName() == CMagicPanelNodeNames.ATX100LEDPort)
                        {
                            oTrans.PopulateComboBox(oActivationOrAdministration, strActivationState, true);
                        }
                        else
                        {
                            oTrans.PopulateComboBox(oActivationOrAdministration, sOutput, true);
                        }
                    }
                }
            }
            else
            {
                oTrans.PopulateComboBox(oActivationOrAdministration, strActivationState, true);
            }

        }

        /// <summary>
        /// Citytie actions get the plain activation list from ActivationAndAdministrationEnum,
        /// after the combo is cleared. The connected node and the enum list fetched here are not
        /// consulted.
        /// </summary>
        public void SetCitytieActivations(CTreeNode oCurrentNode, CTreeNode oConnectedNode, ComboBox oActivationOrAdministration, CEnvironmentClass oEnv)
        {
            CEnumsTranslater oTrans = new CEnumsTranslater(oEnv);
            CEnumList oEnumsList = (CEnumList)oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            string activationState = ActivationAndAdministrationEnum(oCurrentNode, oEnv);

            oActivationOrAdministration.Items.Clear();
            oTrans.PopulateComboBox(oActivationOrAdministration, activationState, true);
        }
		#endregion

        /// <summary>
        /// Replaces the combo content with a single administration command when the connected
        /// node's Type save value is one of three set types: walk-test, blocked or bypass group.
        /// For any other type the combo keeps what the caller put in it. oConnectedNode must not be
        /// null, because its Type property is read first.
        /// </summary>
        public void SetAdminForSets(CTreeNode oCurrentNode, CTreeNode oConnectedNode, ComboBox oActivationOrAdministration, CEnvironmentClass oEnv)
        {
            string strTypeCode  = oEnv.GetResource(Resources.Type);
            // The node's raw Type value is passed as the third argument of GetSaveValue.
            string assignedSiType = GetSaveValue(strTypeCode, oConnectedNode, oConnectedNode.GetPropertyValue(strTypeCode));

            CEnumList oEnumsList = (CEnumList)oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

            if (assignedSiType == CAllSiTypes.MP_SI_WT_GROUP)
            {
                oActivationOrAdministration.Items.Clear();
                oActivationOrAdministration.Items.Add( oEnumsList.GetDisplayValue(COtherEnums.MP_CMD_WALKTEST));
            }

            else if (assignedSiType == CAllSiTypes.MP_SI_BLOCK_GROUP)
            {
                oActivationOrAdministration.Items.Clear();
                oActivationOrAdministration.Items.Add( oEnumsList.GetDisplayValue(COtherEnums.MP_CMD_BLOCKED));
            }

            else if (assignedSiType == CAllSiTypes.MP_SI_BYPASS_GROUP)
            {
                oActivationOrAdministration.Items.Clear();
                oActivationOrAdministration.Items.Add( oEnumsList.GetDisplayValue(COtherEnums.MP_CMD_BYPASS) );
            }

        }

		/// <summary>
		/// Fills a combo with the activation and administration entries valid for an action node.
		/// Two comparison lists are built from resources, and the target node is resolved from the
		/// owning Channel's LogicalAddress, or else taken as the grandparent. Filling is then
		/// handed off by node name to the specialized fillers. Finally, administration entries are
		/// removed when only activations are wanted, and activation entries when only
		/// administrations are wanted; setting both flags removes entries of both kinds.
		/// </summary>
		public void	FillUpActivationAndAdministration( CTreeNode oCurrentNode, ComboBox oActivationOrAdministration, bool bOnlyActivations, bool bOnlyAdministrations, CEnvironmentClass oEnv )
		{
            string[] oActivationsValue = null;
			string[] oAdministrationValue = null;
			
			string strActivation = null;

            CDefaultNode oGeneralAdministration = null;
			CTreeNode oChannel = null;
			CTreeNode oLogicalAddrReferTo = null;

            CLogicalDeviceSiTypes oLdSiTypes = new CLogicalDeviceSiTypes();
            CEnumsTranslater oTrans = new CEnumsTranslater(oEnv);

            #region FormActivationAndAdminValidationArrays
            // Only the text before the first ';' is used, split on commas, to give the activation
            // list that the filtering step compares with.
            string sTemp = oEnv.GetResource(91139);
            sTemp = sTemp.Split(';')[0];
			oActivationsValue = sTemp.Split(',');
			
			// The administration list is parsed the same way. Example: a resource text 'A,B;rest'
			// yields ['A','B'].
			sTemp = oEnv.GetResource(Resources.Administration);
            sTemp = sTemp.Split(';')[0];
			oAdministrationValue = sTemp.Split(',');
            #endregion

            #region GetActivationNode
            // For a GenerallAdministration node, the activation sibling's node name later selects
            // which filler runs.
            if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.GenerallAdministration) {
                oGeneralAdministration = GetActivationNode(oCurrentNode);
            }
            #endregion

			// Both lookups start at the current node. oChannel decides whether an address must be
			// resolved, and oLogicalGrouping is the root searched for the target.
			oChannel = SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Channel, true);
			CTreeNode oLogicalGrouping = SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.LogicalGrouping, true);

            #region FormLogicalAddrReferTo
			if( oChannel != null )
			{
                string sLogicalAddress = null;
				string sSiType = "";
				string sSiNumber = "";
				string sSubNumber = "";
				string sNewSiType = null;

                // The LogicalAddress is split on '.' into SiType, SiNumber and SubNumber, and
                // GetNodeName turns the SiType into the node name to search for. Example: for an
                // address 'T.5.2', SiNumber 5 is matched against IDCode, and SubNumber 2 triggers
                // the second search below.
                sLogicalAddress = oChannel.GetPropertyValue(oEnv.GetResource(Resources.LogicalAddress));
				BreakUpConnectedWith( sLogicalAddress, ref sSiType, ref sSiNumber, ref sSubNumber, '.');
                sNewSiType = oLdSiTypes.GetNodeName(sSiType);

				oLogicalAddrReferTo = SearchForNode( true, false, false, new string[] { sNewSiType }, null, oLogicalGrouping, new string[] { oEnv.GetResource( Resources.IDCode ) }, new string[]{ sSiNumber });
                
				// A SubNumber other than "0" on a Zone, NacGroupModule or StatusGroup means the
				// address names a member inside the group. The search then continues under the
				// group for a Point, NAC or Status with that SubNumber. An empty SubNumber also
				// passes this test, since only "0" is excluded.
				if( (sNewSiType == CMagicPanelNodeNames.Zone || sNewSiType == CMagicPanelNodeNames.NacGroupModule || sNewSiType == CMagicPanelNodeNames.StatusGroup) && ( sSubNumber != "0" ) )
				{
                    if (sNewSiType == CMagicPanelNodeNames.Zone)
						sNewSiType = CMagicPanelNodeNames.Point;
     
                    else if( sNewSiType == CMagicPanelNodeNames.NacGroupModule )
						sNewSiType = CMagicPanelNodeNames.NAC;
     
                    else if( sNewSiType == CMagicPanelNodeNames.StatusGroup )
						sNewSiType = CMagicPanelNodeNames.Status;

					// The group found by the first search becomes the root of the second search,
					// which is narrowed by the SubNumber property.
					oLogicalAddrReferTo = SearchForNode( true, false, false, new string[] { sNewSiType }, null, oLogicalAddrReferTo, new string[] { oEnv.GetResource( Resources.SubNumber ) }, new string[]{ sSubNumber }); 
				}
			}
                            
			else
				oLogicalAddrReferTo = oCurrentNode.m_oParent.m_oParent; // the magic panel

            #endregion

            #region fillUpAdministrationAndActivationForSpecificNodes
            // Selection is by the node's own name or, for GenerallAdministration, by the name of
            // its activation sibling. The first matching branch wins.
            if( oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Nac_Action || (oGeneralAdministration != null && oGeneralAdministration.m_sNodeName == CMagicPanelNodeNames.Nac_Action) )
            {
                SetNACPatterns( oCurrentNode, oLogicalAddrReferTo, oActivationOrAdministration, oEnv);
            }
            else if( oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Status_Action || (oGeneralAdministration != null && oGeneralAdministration.m_sNodeName == CMagicPanelNodeNames.Status_Action) )
                SetStatusActivations( oCurrentNode, oLogicalAddrReferTo, oActivationOrAdministration, oEnv );
            else if( oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Citytie_Action || (oGeneralAdministration != null && oGeneralAdministration.m_sNodeName == CMagicPanelNodeNames.Citytie_Action))
                SetCitytieActivations( oCurrentNode, oLogicalAddrReferTo, oActivationOrAdministration, oEnv );
            else if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.PanelActivation)
            {
                strActivation = ActivationAndAdministrationEnum(oCurrentNode, oEnv);
                
                oActivationOrAdministration.Items.Clear();
                oTrans.PopulateComboBox(oActivationOrAdministration, strActivation, true);
            }

            // Special case added for condition of activation and administration modes for point action interface.
            // If point selected has logical address in terms of an Area, the point action interface will give all three
            // administration/ activation modes because, even if the point is not assigned to a zone, this is how the
            // point works.
            else if( oCurrentNode.GetNodeName() == CMagicPanelNodeNames.PointAction && 
                (oLogicalAddrReferTo != null && oLogicalAddrReferTo.GetNodeName() == CMagicPanelNodeNames.Area) )
            {
                strActivation = ActivationAndAdministrationEnum(oCurrentNode, oEnv);
                
                oActivationOrAdministration.Items.Clear();
                oTrans.PopulateComboBox(oActivationOrAdministration, strActivation, true);

                // After the generic list is filled, SetAdminForSets may replace it with a single
                // set command when the Area's Type is a walk-test, blocked or bypass group.
                SetAdminForSets(oCurrentNode, oLogicalAddrReferTo, oActivationOrAdministration, oEnv);
            }
            else
            {
                strActivation = ActivationAndAdministrationEnum(oCurrentNode, oEnv);
                oActivationOrAdministration.Items.Clear();
                
                //if I populate activations I should always get them in display type
                oTrans.PopulateComboBox(oActivationOrAdministration, strActivation, true);
            }
            #endregion

            #region RemoveFromListPerCameIn
            if( bOnlyActivations || bOnlyAdministrations )
            {
                // The loop runs over a copy of Items, because removing entries from the collection
                // being enumerated would throw.
                foreach( object currentItem in new ArrayList( oActivationOrAdministration.Items ) )
                {
                    if( bOnlyActivations )
                    {
                        for( int iIndex = 0; iIndex < oAdministrationValue.Length; iIndex++ )
                        {
                            // An item is removed when its TranslateEnums result through
                            // strActivation equals any entry of the administration list.
                            if( oTrans.TranslateEnums( currentItem.ToString() , strActivation, true ) == oAdministrationValue[iIndex] )
                            {
                                oActivationOrAdministration.Items.Remove( currentItem );
                            }
                        }
                    }
                
                    if( bOnlyAdministrations )
                    {
                        for( int iIndex = 0; iIndex < oActivationsValue.Length; iIndex++ )
                        {
                            // Same test as above, but against the activation list, so that only
                            // administration entries remain.
                            if( oTrans.TranslateEnums( currentItem.ToString(), strActivation, true ) == oActivationsValue[iIndex])
                            {
                                oActivationOrAdministration.Items.Remove( currentItem );
                            }
                        }
                    }
                }
            }
            #endregion
        }

		/*
		Function: GetListOfAssignedZones
		Input   : Node of its area parent (SiNumber, Panel, and Net have to be OK) and an empty array list.
		Output  : ArrayList of zones.
		This Function fills up an ArrayList with the zones assigned to the area.
		*/
		public bool GetListOfAssignedZones(CTreeNode oArea, ArrayList oAssignedZones)
		{
			// Passes null for the unassigned list and returns whatever
			// GetListOfAssignedAndUnassignedZones returns.
			return GetListOfAssignedAndUnassignedZones( oArea, oAssignedZones, null );
		}

        #region NewAPI_GetListOfAssignedAndUnassignedSensors
        // Legacy support
        public CTreeNode GetSensor(CTreeNode oLSNModule, string sComAdrPropertyName, string sComAdrValue)
        {
            // Searches under oLSNModule for a node of type AllSensors whose property
            // sComAdrPropertyName equals sComAdrValue, and returns what SearchForNode yields.
            string[] oType = new string[] { CMagicPanelNodeNames.AllSensors };
            string[] oProperty = new string[] { sComAdrPropertyName };
            string[] oValues = new string[] { sComAdrValue };

            return SearchForNode(true, false, true, oType, null, oLSNModule, oProperty, oValues);
        }
        #endregion

        #region FunctionsOnSearchingNodes
        /// <summary>
        /// Writes the IDCode of the Panel found from oTreeNode into sPanel and returns true. When
        /// no Panel is found, sPanel keeps its incoming value and false is returned.
        /// </summary>
        public bool GetPanelID( CTreeNode oTreeNode, ref string sPanel )
		{
			bool bRetVal = false;
			CTreeNode oTempTreeNode = SetSelectedTreeNode( oTreeNode, CMagicPanelNodeNames.Panel, true );

			if( oTempTreeNode != null )
			{
				sPanel = oTempTreeNode.GetPropertyValue( oTreeNode.m_oDefaultNode.m_oEnv.GetResource( Resources.IDCode ) );
				bRetVal = true;
			}

			return bRetVal;
		}
		
		/// <summary>
		/// Same as GetPanelID, but for the Network node; sNetwork is left unchanged on failure.
		/// </summary>
		public bool GetNetID( CTreeNode oTreeNode, ref string sNetwork )
		{
			bool bRetVal = false;
			CTreeNode oTempTreeNode = SetSelectedTreeNode( oTreeNode, CMagicPanelNodeNames.Network, true );

			if( oTempTreeNode != null )
			{
				sNetwork = oTempTreeNode.GetPropertyValue( oTreeNode.m_oDefaultNode.m_oEnv.GetResource( Resources.IDCode ) );
				bRetVal = true;
			}

			return bRetVal;
		}
		#endregion

		#region LogicalAndPhysicalAddressCheck

		/// <summary>
		/// Decides whether a dotted address (SiType.SiNumber[.SubNumber]) names oLogicalDevice. The
		/// SiType must map to the device's node name, SiNumber must equal its IDCode, and a
		/// SubNumber, when present, must equal its SubNumber. Example: 'T.4' matches a node of the
		/// mapped name with IDCode 4, while 'T.4.2' also needs SubNumber 2.
		/// </summary>
		public bool CheckConnectedWith(string sPropertyFormRS232, CTreeNode oLogicalDevice, CEnvironmentClass oEnv)
		{
			string sSiType = "";
			string sSiNumber = "";
			string sSubNumber = "";
			string sNeeded = "";

			CLogicalDeviceSiTypes oLogType = new CLogicalDeviceSiTypes();

			bool bIsConnected = false;

			BreakUpConnectedWith( sPropertyFormRS232, ref sSiType, ref sSiNumber, ref sSubNumber, '.');
			sNeeded = oLogType.GetNodeName ( sSiType );

			if( oLogicalDevice.GetNodeName() == sNeeded )
			{
				if(	oLogicalDevice.IsEqualTo( oEnv.GetResource( Resources.IDCode ), sSiNumber, true ) )
				{
					if( sSubNumber != "" && oLogicalDevice.IsEqualTo( oEnv.GetResource( Resources.SubNumber ), sSubNumber, true ) )
						bIsConnected = true;
					else if( sSubNumber == "" )
						bIsConnected = true;
					// This last one is if the physical device is connected with a module.
				}
			}
			
			return bIsConnected;
		}
		#endregion

		/*
		Function: BreakUpConnectedWith
		Input   : String with Address to break, string with SiType, string with SiNumber, string with SubNumber, Character to split with.
		About   : Breaks down Connected With / any string into SiType, SiNumber and SubNumber with the 
		character passed.
		
		Here I cannot use the standard GetLogicalAddress from CTreeNode as I do not have a tree node.
		I split the "Address" separately and then break it down.
		*/
		public void BreakUpConnectedWith( string sFullAddress, ref string sSiType, ref string sSiNumber, 
									ref string sSubNumber, char cSplitCharacter )
		{
			string[] sSeparatedAddr = null;

			// Parts are assigned by count: 'A.B.C' gives type A, number B and sub C; 'A.B' clears
			// SubNumber; 'A' clears both. Four or more parts hit the default case and leave all
			// three ref values as passed in. An empty string yields one empty part, so sSiType
			// becomes ''.
			sSeparatedAddr = sFullAddress.Split( cSplitCharacter );

			switch( sSeparatedAddr.Length )
			{
				case 3:
					sSiType = sSeparatedAddr[0];
					sSiNumber = sSeparatedAddr[1];
					sSubNumber = sSeparatedAddr[2];
					break;
				
				case 2:
					sSiType = sSeparatedAddr[0];
					sSiNumber = sSeparatedAddr[1];
					sSubNumber = "";
					break;
				
				case 1:
					sSiType = sSeparatedAddr[0];
					sSiNumber = "";
					sSubNumber = "";
					break;
				
				default:
					break;
			}
		}

        /*
		Function: BreakUpIds
		Input   : String with Address to break, string with Net, string with Panel, string with SiNumber, Character to split with.
		About   : Breaks down Connected With / String into Net, Panel and SiNumber with the 
		character passed.
		*/
		public void BreakUpIds( string sFullAddress, ref string sNet, ref string sPanel, 
			ref string sSiNumber,char cSplitWith )
		{
			// Parts are assigned from the right: the last part is SiNumber, the one before it
			// Panel, and the first Net. Example: '1.2.7' gives Net 1, Panel 2, SiNumber 7, while
			// '2.7' gives Panel 2 and an empty Net. More than three parts leave the ref values
			// unchanged.
			string[] sSeparatedAddr = sFullAddress.Split( cSplitWith );

			switch( sSeparatedAddr.Length )
			{
				case 3:
					sSiNumber = sSeparatedAddr[2];
					sPanel = sSeparatedAddr[1];
					sNet = sSeparatedAddr[0];
					break;

				case 2:
					sSiNumber = sSeparatedAddr[1];
					sPanel = sSeparatedAddr[0];
					sNet = "";
					break;

				case 1:
					sSiNumber = sSeparatedAddr[0];
					sPanel = "";
					sNet = "";
					break;

				default:
					break;
			}
		}
	

		/// <summary>
		/// Appends each node of oCheckIn for which the derived counters dependency reports, with
		/// its third argument false, that it contains oCounterToCheck. Nothing happens when either
		/// list is null. oEnv is not used.
		/// </summary>
		public void GetListOfAssignedCounterContainers(CTreeNode oCounterToCheck, ArrayList oCheckIn, ArrayList oAssignedCounterContainers, CDerivedCounters oDerivedCountersDependency, CEnvironmentClass oEnv)
		{
			if ( oCheckIn != null && oAssignedCounterContainers != null )
			{
				CTreeNode oPossibleAssignedCounterContainer;

				for ( int iCount = 0; iCount < oCheckIn.Count; iCount++ )
				{
					oPossibleAssignedCounterContainer = (CTreeNode)oCheckIn[iCount];

					if ( oDerivedCountersDependency.Contains( oPossibleAssignedCounterContainer, oCounterToCheck, false ) )
						oAssignedCounterContainers.Add( oPossibleAssignedCounterContainer );
				}
			}
		}


		public bool GetListOfAssignedAndUnassignedZones( CTreeNode oArea, ArrayList oAssignedZones, ArrayList oUnAssignedZones )
		{
			return true;
		}

		/*
		Function: GetListOfAssignedAreas
		Input   : Node (must have sino in the PropSet) of its zone parent and an empty array list.
		Output  : ArrayList of zones.
		This Function fills up an ArrayList with the areas assigned to the zone.
		*/
		public bool GetListOfAssignedAreas(CTreeNode oZone, ArrayList oAssignedToAreas)
		{
			return GetListOfAssignedAndUnassignedAreas( oZone, oAssignedToAreas, null );
		}

		public bool GetListOfAssignedAndUnassignedAreas(CTreeNode oZone, ArrayList oAssignedToAreas, ArrayList oUnAssignedAreas)
		{
			return true;
		}

		

		/// <summary>
		/// Empties the sensor cache, releases its capacity with TrimToSize, and sets m_bFirstTime
		/// back to true so the next cached call scans again.
		/// </summary>
		public void FreeResources()
		{
			m_bFirstTime = true;

			m_oAllNodes.Clear();
			m_oAllNodes.TrimToSize();
		}

		#region getSpecNodeStates&SET/POS
		
        /// <summary>
        /// Builds the key 'admin/logical' and translates it through the AdminActivatioComb enum
        /// list. The SiType is translated through the list whose resource ID the caller passes. The
        /// compound state relation then decides whether that pair is allowed. Example: sAdmin 'X'
        /// and sLogical 'Y' give the key 'X/Y' before translation.
        /// </summary>
        public bool IsValidState(string sAdmin, string sLogical, string sSiType, int iSiTypeResourceList, CEnvironmentClass oEnv, CSubjectCompoundStateRelation oSubjectCompoundState)
		{
            string sText = sAdmin + "/" + sLogical;
			string sSiTypeScheme;
      
			CEnumsTranslater oTranslator = new CEnumsTranslater(oEnv);
			sSiTypeScheme = oTranslator.TranslateEnums( sSiType, oEnv.GetResource( iSiTypeResourceList ), false );
			sText = oTranslator.TranslateEnums( sText, oEnv.GetResource( Resources.AdminActivatioComb ), false );

			return (oSubjectCompoundState.IsValidState( sText, sSiTypeScheme ));
		}

		#endregion

		#region IsPresentRoutineJazzisify

		// the sSiType may be passed as a colon delineated string, which will have to be parsed!
		public bool IsPresent( 
			ref string sNet, string sPanel, string sSiNumber, 
			bool bSetSubNumberToZeroIfPropertyNotFound, ref string sSubNumber, 
			bool bSiTypeChecking, string siType, string sNodeName, CEnvironmentClass oEnv, 
			bool bSearchNonVisible)
		{
			// IsPresent checks whether a node with the given Net, Panel, SiNumber and SubNumber
			// exists in the project. It normalizes the numbers, then finds the Network; when the
			// project has no Network nodes it uses all Panels and writes '1' back to sNet. Next it
			// finds the Panel by IDCode and searches under it by Type and number, or by node name,
			// before checking SubNumber. A value of '*' skips normalization of SiNumber or
			// SubNumber.
			int i=0;
			CTreeNode oCurrentNode = null;
			CTreeNode oPanel = null;
			CTreeNode oPossiblePanel = null;
			CTreeNode oPossibleMatch = null;
			bool bIFoundIt = false;

			bool bRetVal = true; // return value.
			ArrayList oPotentialMatches = new ArrayList(); // Potential match list.

            // Converting through ConvertToInt and back puts numeric input into the same text form
            // as the stored numbers, so a leading zero no longer prevents a match.
            if (sSiNumber != "*")
                sSiNumber = (CBasicHelperClass.ConvertToInt(sSiNumber)).ToString();

            if (sSubNumber != "*")
                sSubNumber = (CBasicHelperClass.ConvertToInt(sSubNumber)).ToString();

            // Get the SiNumberCode according to the SiType
            string sNeedToBeSiNumberCode = null;
            // Modules are numbered by their slot property and users by their user number; every
            // other type uses IDCode as its number property.
            if (siType == CAllSiTypes.MP_SI_MODULE)
                sNeedToBeSiNumberCode = oEnv.GetResource(Resources.MagicPanelSlotNumber);
            else if (siType == CAllSiTypes.MP_SI_USER)
                sNeedToBeSiNumberCode = oEnv.GetResource(Resources.UserNumber);
            else
                sNeedToBeSiNumberCode = oEnv.GetResource(Resources.IDCode);

            string[] oProperty = null;
            string[] oValues = null;
            // With type checking, a node must match both Type and number. Without it only the
            // number is compared, and the node name narrows the search later.
            if (bSiTypeChecking)
            {
                oProperty = new string[] { oEnv.GetResource(Resources.Type), sNeedToBeSiNumberCode };
                oValues = new string[] { siType, sSiNumber };
            }
            else
            {
                oProperty = new string[] { sNeedToBeSiNumberCode };
                oValues = new string[] { sSiNumber };
            }

			// Get to the Magicpanel from the PROJECT.
			oPossiblePanel = (CTreeNode) (oEnv.m_oSubNodes[0]);	// At 0 the PROJECT folder exists.

			// Get all the possible Magicpanels.
			oPotentialMatches.Clear();
			// Network nodes are gathered under the project node, taken from m_oSubNodes[0].
			GetAllOfSpecificName( oPotentialMatches, oPossiblePanel, CMagicPanelNodeNames.Network, false );

            // When Network nodes exist, the one whose IDCode equals sNet is chosen and its Panels
            // become the candidates; finding none makes the result false. Without any Network
            // node, sNet is overwritten with '1' and every Panel of the project is a candidate.
            if (oPotentialMatches.Count > 0)
            {
                for (i = 0; i < oPotentialMatches.Count; i++)
                {
                    oPanel = (CTreeNode)oPotentialMatches[i];
                    if (oPanel.GetPropertyValue(oEnv.GetResource(Resources.IDCode)) == sNet)
                        break;
                    else
                        oPanel = null;
                }

                if (oPanel != null)
                {
                    oPotentialMatches.Clear();
                    GetAllOfSpecificName(oPotentialMatches, oPanel, CMagicPanelNodeNames.Panel, false);
                }
                else
                {
                    bRetVal = false;
                }
            }
            else 
            {
                sNet = "1";
                oPotentialMatches.Clear();
                GetAllOfSpecificName(oPotentialMatches, oPossiblePanel, CMagicPanelNodeNames.Panel, false);
            }
			
			// Find the panel with the given ID.
			if( bRetVal )
			{
				// Finds the Panel whose IDCode equals sPanel. oCurrentNode is set to null after
				// each miss, so it holds a node only on a hit.
				for( i=0; i<oPotentialMatches.Count; i++ )
				{
					oCurrentNode = (CTreeNode)oPotentialMatches[i];
				
					if( oCurrentNode.GetPropertyValue( oEnv.GetResource( Resources.IDCode) ) == sPanel )
					{
						bRetVal = true;
						break;
					}
					else
						bRetVal = false;

					oCurrentNode = null;
				}

				// Once the Panel is found, search for the point inside it
				if( bRetVal )
				{
					oPotentialMatches.Clear();

					// The siType may be a colon delineated argument string to match on the tree node names. 
					if(bSiTypeChecking)
                    {
						// Split the arg-string to match.
						string[] split = siType.Split(':');

                        // Need the node to match SiType and SiNumber.
                        string needToBeNode = "";

                        // For a SubNumber that is empty or '0', the first colon-separated entry
                        // that names a point, status or NAC type selects the group node name to
                        // add. Example: a type list whose second entry equals
                        // CAllSiTypes.MP_SI_NAC selects NacGroupModule.
                        for(int ix=0;ix<split.Length;++ix)
                        {
                            string needToBeType = split[ix];

                            if(SafeTrim(sSubNumber) == "" || SafeTrim(sSubNumber) == "0")
                            {
                                if(needToBeType == CAllSiTypes.MP_SI_POINT)
                                {	// In F5 this is in fact a zone point, not like in Magic Panel.
                                    bIFoundIt = true;
                                    needToBeNode = CMagicPanelNodeNames.Zone;
		                            break;
                                }
                                else if(needToBeType == CAllSiTypes.MP_SI_STATUS)
                                {
                                    bIFoundIt = true;
						            needToBeNode = CMagicPanelNodeNames.StatusGroup;
                                    break;
                                }
                                else if( needToBeType == CAllSiTypes.MP_SI_NAC )
                                {
                                    bIFoundIt = true;
						            needToBeNode = CMagicPanelNodeNames.NacGroupModule;
                                    break;
                                }
                            }
                        }

                        // The first pass matches nodes by the Type and number properties with a
                        // null type list. When bIFoundIt is set, group nodes of the chosen name
                        // whose IDCode equals sSiNumber are then added as well.
                        SearchForNode( false, true, false, null, oPotentialMatches, oCurrentNode, oProperty, oValues, bSearchNonVisible );

						// if I was looking for a special "group"  and found sth ...
						if( bIFoundIt )
							GetAllOfSpecificProperty( oPotentialMatches, oCurrentNode, needToBeNode, oEnv.GetResource( Resources.IDCode ), sSiNumber, false, true );
                    }
					else
                    {
						string[] _matchTypes = null;
						
                        // Counter and DerivedCounter are treated as one kind, so a number search
                        // finds either.
                        if( sNodeName == CMagicPanelNodeNames.Counter || sNodeName == CMagicPanelNodeNames.DerivedCounter )
                            _matchTypes = new string[] { CMagicPanelNodeNames.Counter, CMagicPanelNodeNames.DerivedCounter };

                        else
				            _matchTypes = new string[] { sNodeName };

                        SearchForNode( 
							false, false, false, 
							_matchTypes,
							oPotentialMatches, 
							oCurrentNode, 
							oProperty, 
							oValues, 
							bSearchNonVisible );
                    }

					// Something went wrong in the finding, or no match at all.
					if( oPotentialMatches.Count == 0 )
						bRetVal = false;

					// looking for a sensor within a panel
                    else if( sSubNumber != BRATEZA.PanelConfig.Common.DefaultProperties.AllWildCard )
					{
						// Candidates are tried in order. One whose SubNumber property equals
						// sSubNumber ends the loop with true; an unequal one sets false and the
						// loop continues. The first candidate without that property ends the loop:
						// true with sSubNumber set to '0' when
						// bSetSubNumberToZeroIfPropertyNotFound is set, false otherwise. A
						// wildcard SubNumber skips this check, so any candidate found counts.
						for(int j=0; j<oPotentialMatches.Count; j++)
						{
							oPossibleMatch = (CTreeNode)oPotentialMatches[j];

							if( oPossibleMatch.GetPropertyPosition( oEnv.GetResource( Resources.SubNumber ) ) >= 0 )
							{
								if(oPossibleMatch.GetPropertyValue( oEnv.GetResource( Resources.SubNumber ) ) == sSubNumber)
								{	// In F5 this is not necessarily a Zone point, but a sensor in the Magic Panel.
									bRetVal = true;
									break;
								}
								else
									bRetVal = false;
							}
							else
							{
								if( bSetSubNumberToZeroIfPropertyNotFound )
								{
									bRetVal = true;
									sSubNumber = "0";
									break;
								}
								else
								{
									bRetVal = false;
									break;
								}
							}
						}
					}
				}
			}
            
			// Clean up.
			oPotentialMatches.Clear();
			oPotentialMatches = null;

			return bRetVal;
		}
		#endregion

		#region StuffForTests
		/*
		Function: GetListOfAssignedSensors
		Input   : Node of a zone parent and an empty array list.
		Output  : Array list of assigned sensors to the zone.
		This function fills up an array list with the assigned 
		sensors to the zone parent.
		*/
		// Update: This uses the internal sensor list. If not needed anymore use FreeResources() to delete.
		public bool GetListOfAssignedSensors( CTreeNode oZone, ArrayList oAssignedToCurrentZone, bool bSaveInternalLists )
		{
			// Passes only the assigned list. bSaveInternalLists decides whether the sensor cache
			// survives the call.
			return GetListOfAssignedUnassignedAndFreeSensors( oZone, null, oAssignedToCurrentZone, null, null, bSaveInternalLists );
		}

		/*
		Function: GetListOfAssignedUnassignedAndFreeSensors
		Input: Node of a zone parent, Array List to be filled with Sensors that are free to be assigned, Array list to be filled with assigned sensors to the zone parent, and an array list to be filled with sensors that are assigned to other zones.
		Output: returns true if everything goes well, or else it returns false.
		This function fills up the array lists passed with all the sensors inside the register that are assigned to the zone,
		not assigned to the zone, and free to be assigned.
		Update: This fills up the internal sensor list. If not needed anymore use FreeResources() to delete.
		Via the bSaveInternalLists param one can decide whether or not to keep the internal list between calls.
		*/
		public bool GetListOfAssignedUnassignedAndFreeSensors( CTreeNode oZone, ArrayList oAllSensors, 
			ArrayList oAssignedToCurrentZone, ArrayList oNotAssignedToCurrentZone, ArrayList oFreeToBeAssigned, bool bSaveInternalLists )
		{
			// Sensors are classified by comparing their IDCode number with the zone's: equal means
			// assigned to this zone, 0 means free, and any other value means assigned elsewhere.
			// Each of the four lists may be null and is then skipped. A null zone, a missing Panel
			// or any other exception is logged and returns false.
			int i = 0;
			bool bFillInternalList = true;
			CTreeNode oSearchUnder = null;
			CTreeNode oCurrentNode = null;
			int iZoneAreaAsNumber = 0;		// This Area is the area where the zone is assigned to.
			int iUnderAreaAsNumber = 0;		// This is the area of all the sensors under the zone we focus on.

			try
			{
				if( oZone != null )
				{
					string NCode = oZone.m_oDefaultNode.m_oEnv.GetResource( Resources.IDCode );

					oSearchUnder = SetSelectedTreeNode( oZone, CMagicPanelNodeNames.Panel, true );
					if( oSearchUnder == null ) throw( new Exception("Panel node could not be found") );

                    // Without bSaveInternalLists, the cache is cleared and rebuilt for this call
                    // only. With it, the first call fills the cache and clears m_bFirstTime, and
                    // later calls reuse the cache without scanning. Example: three calls with true
                    // scan once; a call with false in between clears the cache and sets
                    // m_bFirstTime back to true.
                    if (!bSaveInternalLists)
                        FreeResources();
                    else if (m_bFirstTime)
                        m_bFirstTime = false;
                    else
                        bFillInternalList = false;

					// The first time it is called all the sensors are added. 
					// If already called it won't get called again as there is no need to.
					if (bFillInternalList)
						GetAllSensors( oSearchUnder, m_oAllNodes );

					// oAllSensors receives the whole cache, whatever the zone number is.
					if( oAllSensors != null )
						oAllSensors.AddRange( m_oAllNodes );

					// Try to convert and get the area where the zone has been assigned to.
					try
					{
						// int.Parse is tried first; ConvertToInt is the fallback when Parse
						// throws.
						iZoneAreaAsNumber = int.Parse( oZone.GetPropertyValue( NCode ) );
					}
					catch( Exception )
					{
						iZoneAreaAsNumber = CBasicHelperClass.ConvertToInt( oZone.GetPropertyValue( NCode ) );
					}

					// A zone number of 0 skips classification entirely, so the assigned,
					// not-assigned and free lists stay as passed in.
					if(iZoneAreaAsNumber != 0) // 0 means it has not been assigned to an Area yet.
					{
						for( i=0; i<m_oAllNodes.Count; i++ )
						{
							oCurrentNode = (CTreeNode)m_oAllNodes[i];

							if( oCurrentNode != null )
							{
								// Try to convert and get the area of the sensors under the zone.
								try
								{
									iUnderAreaAsNumber = int.Parse( oCurrentNode.GetPropertyValue( NCode ) );
								}
								catch( Exception )
								{
									iUnderAreaAsNumber = CBasicHelperClass.ConvertToInt( oCurrentNode.GetPropertyValue( NCode ) );
								}
								
								if( iUnderAreaAsNumber == iZoneAreaAsNumber )
								{   // All sensors already assigned to the zone...
									if( oAssignedToCurrentZone != null )
										oAssignedToCurrentZone.Add( oCurrentNode );
								}
								else if( iUnderAreaAsNumber == 0 )
								{   // All sensors free.
									if( oFreeToBeAssigned != null )
										oFreeToBeAssigned.Add( oCurrentNode );
								}
								else
								{   // The rest. = sensors assigned to other Areas.
									if( oNotAssignedToCurrentZone != null )
										oNotAssignedToCurrentZone.Add( oCurrentNode );
								}
							}
						}
					}

                    // When the cache is not to be kept, it is cleared again after classification.
                    if (!bSaveInternalLists)
                        FreeResources();
				}
				else throw( new Exception("Zone reference passed is null") );

				return true;
			}
			catch(Exception e)
			{
				CExceptionLogger.WriteException( this.ToString(), e, false );
				return false;
			}
		}
        


		/*
		Function: GetAllSensors
		Input   : Any Node, ArrayList to fill up.
		Output  : All Node Sensors under the current application register.
		This Function fills up an ArrayList with all the sensor nodes visible OR
		inside the row.
		*/
		public void GetAllSensors( CTreeNode oAnyNode, ArrayList oAllSensors )
		{
			// Collects, under the Panel found from oAnyNode, the nodes of type AllSensors plus the
			// listed relay, port and primary-line node names, which are gathered by name. Nothing
			// is added when either argument is null or no Panel is found.
			if( oAllSensors != null && oAnyNode != null )
			{
				CTreeNode oSearchUnder = SetSelectedTreeNode( oAnyNode, CMagicPanelNodeNames.Panel, true );

				if( oSearchUnder != null )
				{
					// Gets all physical sensors.
					GetAllOfSpecificType( oAllSensors, oSearchUnder, CMagicPanelNodeNames.AllSensors, true );

                    GetAllOfSpecificName(oAllSensors, oSearchUnder, CMagicPanelNodeNames.NSB_RELAY, true);
                    GetAllOfSpecificName(oAllSensors, oSearchUnder, CMagicPanelNodeNames.NSB_RELAY_NSB100_NAK100, true);
                    GetAllOfSpecificName(oAllSensors, oSearchUnder, CMagicPanelNodeNames.NKK100_PORT, true);
                    GetAllOfSpecificName(oAllSensors, oSearchUnder, CMagicPanelNodeNames.NKK100_PORT_NKK100_NAK100, true);
                    GetAllOfSpecificName(oAllSensors, oSearchUnder, CMagicPanelNodeNames.NBK_PRIMARY_LINE, true);
                    GetAllOfSpecificName(oAllSensors, oSearchUnder, CMagicPanelNodeNames.NBK_PRIMARY_LINE_NBK100_NAK100, true);
                    GetAllOfSpecificName(oAllSensors, oSearchUnder, CMagicPanelNodeNames.KD_PRIMARY_LINE, true);
                    GetAllOfSpecificName(oAllSensors, oSearchUnder, CMagicPanelNodeNames.KD_PRIMARY_LINE_KD55_KD200_NAK100, true);

                    // TrimToSize shrinks the caller's list to its count, which matters when the
                    // list is m_oAllNodes kept as a cache.
                    oAllSensors.TrimToSize();
				}
			}
		}
        #endregion



		#region GetDefNode,AssocCon,OnboardConnections

		/// <summary>
		/// Returns the first communication object under Panel_Communication whose Available
		/// property equals the display value of ST_YES, never the current node itself.
		/// Panel_Communication is looked for from the current node first, then under the Panel's
		/// LogicalGrouping. Any failure is logged and yields null.
		/// </summary>
		public CTreeNode GetDefaultConnectionForOnBoard(CTreeNode oCurrentNode, CEnvironmentClass oEnv )
		{
			CTreeNode oAvailableConnection = null;
			try
			{
				CTreeNode oPanelCommunication = SetSelectedTreeNode( oCurrentNode, CMagicPanelNodeNames.Panel_Communication, true );

                if (oPanelCommunication == null)
                {
                    // An exception from the fallback lookup is replaced by one naming the extended
                    // search, which the outer catch then logs.
                    try
                    {
                        CTreeNode oPanel = SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel, true);
                        CTreeNode oLogicalGrouping = SetSelectedTreeNode(oPanel, CMagicPanelNodeNames.LogicalGrouping, false);
                        oPanelCommunication = SetSelectedTreeNode(oLogicalGrouping, CMagicPanelNodeNames.Panel_Communication, false);
                    }
                    catch (Exception)
                    {
                        // oPanelCommunication is null so, throw exception...
                        throw new Exception("Could not locate Panel Communication. (Extended Search)");
                    }
                }

				if( oPanelCommunication != null )
				{
					ArrayList oComObjsUnderPC = new ArrayList();
					CTreeNode oSelectedObject = null;
					
					CEnumList oEnumsList = (CEnumList)oEnv.GetObject( CEnvironmentClassKeys.SiTypes );

					string sIsAvailable = oEnv.GetResource( Resources.Available );
					string sYes = oEnumsList.GetDisplayValue(COtherEnums.ST_YES);
					int i = 0;

					oComObjsUnderPC.Clear();
					GetAllOfSpecificType( oComObjsUnderPC, oPanelCommunication, CMagicPanelNodeNames.AllCommunicationObjects, true );
					
					// If itself is in the list, remove it. We cannot be default connected to yourself.
					if( oCurrentNode.m_oDefaultNode.IsType( CMagicPanelNodeNames.AllCommunicationObjects ) )
						oComObjsUnderPC.Remove( oCurrentNode );
					
					// The comparison uses the display text of ST_YES, so the Available property is
					// read as a display value here.
					for( i=0; i<oComObjsUnderPC.Count; i++ )
					{
						oSelectedObject = (CTreeNode)oComObjsUnderPC[i];
						
						if( oSelectedObject.GetPropertyValue( sIsAvailable ) == sYes  )
						{
							oAvailableConnection = oSelectedObject;
							break;
						}
					}

					oComObjsUnderPC.Clear();
					oComObjsUnderPC = null;
					oSelectedObject = null;
				}
				else  throw( new Exception("Panel Communication points to null.") );
			}
			catch(Exception e)
			{
				CExceptionLogger.WriteException( this.ToString()+"::GetDefaultConnectionForOnBoard(...)", e, false );
			}
			return oAvailableConnection;
		}
        #endregion


		#region DisplayName

		public string GetDisplayName( CTreeNode oTreeNode, ref string sSlotNumberValue, ref string sLoopNumberValue, 
									ref string sDeviceNumberValue, ref string sPortNumberValue, ref string sLogicalAddress )
		{
			CTreeNode oSelectedModule = null;
			CTreeNode oSelectedBus = null;

			string sSlotResource	= oTreeNode.m_oDefaultNode.m_oEnv.GetResource( Resources.LoopNumberCode );
			string sSlotIDResource  = oTreeNode.m_oDefaultNode.m_oEnv.GetResource( Resources.MagicPanelSlotNumber );
			string sDevicIDResource = oTreeNode.m_oDefaultNode.m_oEnv.GetResource( Resources.DeviceNumberCode );
			
			string sTheActualName = "";

			sSlotNumberValue = "0";
			sLoopNumberValue = "0";
			sDeviceNumberValue = "0";
			sPortNumberValue = "0";
		

			// Nodes below an LSN module are handled first, so the later branches only see nodes
			// outside such modules.
			oSelectedModule = SetSelectedPPTypeNode( oTreeNode, CMagicPanelNodeNames.AllLSNModules, true );
			if( oSelectedModule != null )
			{
				sSlotNumberValue = oSelectedModule.GetPropertyValue( sSlotIDResource );
				
				oSelectedBus = SetSelectedTreeNode( oTreeNode, CMagicPanelNodeNames.LsnBus, true );
				if( oSelectedBus != null )
				{			
					sLoopNumberValue = oSelectedBus.GetPropertyValue( sSlotResource );

					// A node with its own value for the LoopNumberCode property held in
					// sSlotResource is a port on a device: that value becomes the port, and the
					// device number comes from the parent. Otherwise the node itself is the device
					// and the port stays '0'.
					if( oTreeNode.GetPropertyValue( sSlotResource ) != General.PropertyNotFound )
					{
						// find the long address (all the three values)
						sPortNumberValue = oTreeNode.GetPropertyValue(sSlotResource);
						oSelectedModule = oTreeNode.m_oParent;
					}
					else
						oSelectedModule = oTreeNode;
					
					sDeviceNumberValue = oSelectedModule.GetPropertyValue( sDevicIDResource );
				
				}

				// LSN nodes return only their own display name, while the other branches prefix
				// the slot and the parent's name.
				sTheActualName = oTreeNode.m_sDisplayName;
			}

            else if (oTreeNode.GetNodeName() == CMagicPanelNodeNames.ONBOARD_RS232)
            {
                // OnboardModule is split on '.' and must have at least four parts, or the indexing
                // throws.
                sSlotNumberValue = FixedPhysicalAddresses.OnboardModule.Split('.')[0];
                sLoopNumberValue = FixedPhysicalAddresses.OnboardModule.Split('.')[1];
                sDeviceNumberValue = FixedPhysicalAddresses.OnboardModule.Split('.')[2];
                sPortNumberValue = FixedPhysicalAddresses.OnboardModule.Split('.')[3];
                sTheActualName = oTreeNode.m_oParent.m_oDefaultNode.m_sDefaultDisplayName + " - " + oTreeNode.m_sDisplayName;
            }

			else if( oTreeNode.GetNodeName() == CMagicPanelNodeNames.RS232Port ||
					 oTreeNode.GetNodeName() == CMagicPanelNodeNames.RS232     ||
					 oTreeNode.GetNodeName() == CMagicPanelNodeNames.S20 )
			{
				sSlotNumberValue = oTreeNode.m_oParent.GetPropertyValue( sSlotIDResource );
				
				sLoopNumberValue = oTreeNode.GetPropertyValue( sSlotResource );
				sDeviceNumberValue = "0";
				sPortNumberValue = "0";
				
				// Example: slot '3', parent default name 'Board' and node name 'Port 1' give '3 -
				// Board - Port 1'.
				sTheActualName = sSlotNumberValue + " - " + oTreeNode.m_oParent.m_oDefaultNode.m_sDefaultDisplayName + " - " + oTreeNode.m_sDisplayName;
			}

			else if( oTreeNode.m_oParent.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules) )
			{
				sSlotNumberValue = oTreeNode.m_oParent.GetPropertyValue( sSlotIDResource );

				sLoopNumberValue = "0";
				// For direct children of panel modules, the LoopNumberCode value is reported as
				// the device number and the loop stays '0'.
				sDeviceNumberValue = oTreeNode.GetPropertyValue( sSlotResource );
				sPortNumberValue = "0";
              
				sTheActualName = sSlotNumberValue + " - " + oTreeNode.m_oParent.m_oDefaultNode.m_sDefaultDisplayName + " - " + oTreeNode.m_sDisplayName;
			}

            sLogicalAddress = sSlotNumberValue + "." + sLoopNumberValue + "." + sDeviceNumberValue + "." + sPortNumberValue;
			
			return sTheActualName;
		}

		#endregion


		#region Load&SaveForms


		/// <summary>
		/// Parses the X400 property of a CustomerInformation or SupportInformation node into
		/// oX400Information, after clearing it. The value is split on ';' into entries and each
		/// entry on '=' into a key and a value, trimmed with SafeTrim. Entries with an empty key
		/// are dropped, and a repeated key keeps its first value because SortedList.Add throws on
		/// duplicates. Any other node type is logged and returns false. Example: 'A=1; B=2;A=3'
		/// yields A→1 and B→2.
		/// </summary>
		public bool GetCustomerDialogX400Information(CTreeNode oCustomerInformationNode, SortedList oX400Information)
		{
			string sDialog, sKey, sValue;
      
			try
			{
				sDialog = oCustomerInformationNode.m_oDefaultNode.m_oEnv.GetResource( Resources.CustomerDialogX400Property );
			}
			catch( Exception )
			{
				// A failed resource lookup falls back to the literal property name 'X400'.
				sDialog = "X400";	// Default X400Property
			}
      
			try
			{
				if(		oCustomerInformationNode.GetNodeName() != CMagicPanelNodeNames.CustomerInformation
					&&	oCustomerInformationNode.GetNodeName() != CMagicPanelNodeNames.SupportInformation 
					)
				{
					throw( new Exception( "Node passed is not Customer/Support Information." ) );
				}
				else
				{
					oX400Information.Clear();
					
					sDialog = oCustomerInformationNode.GetPropertyValue( sDialog );
					string[] sX400s = sDialog.Split(';');
          
					foreach( string currentScopeDef in sX400s )
					{
						// An entry without '=' gives one part, so reading index 1 throws and the
						// value becomes empty; the key is still added.
						string[] keyValuePairs = currentScopeDef.Split('=');
						try
						{
							sKey = SafeTrim(keyValuePairs[0]);
						}
						catch( Exception )
						{
							sKey = "";
						}
        
						try
						{
							sValue = SafeTrim(keyValuePairs[1]);
						}
						catch( Exception )
						{
							sValue = "";
						}
        
						try
						{
							if(sKey != "")
								oX400Information.Add( sKey, sValue );
						}
						catch( Exception )
						{
							// Duplicate key found... ignore and continue
						}
					}

					return true;
				}
			}
			catch( Exception e )
			{
				CExceptionLogger.WriteException( this.ToString(), e, false );
				return false;
			}
		}
		#endregion

        #region Function: GetAllPickedStatusNode
        // the tricky looking status nodes are the ones whose ID is set as read only property
        public void GetAllPickedStatusNode( ArrayList oArrayListToFillUp, CTreeNode oSearchBelow )
        {
            // get all status type nodes
            ArrayList oTreeNodesToQuery = new ArrayList();
            // Collects under oSearchBelow the nodes whose Type equals MP_SI_STATUS and keeps only
            // those whose IDCode property is read-only. They are appended to the caller's list,
            // which is not cleared first.
            string sSiType = oSearchBelow.m_oDefaultNode.m_oEnv.GetResource(Resources.Type);
            string sIDCode = oSearchBelow.m_oDefaultNode.m_oEnv.GetResource(Resources.IDCode);

            GetAllNoddeOfSpecificPropValue(oTreeNodesToQuery, oSearchBelow, sSiType, CAllSiTypes.MP_SI_STATUS, true);
            
            foreach(CTreeNode tNode in oTreeNodesToQuery)
                if(tNode.IsReadOnly(sIDCode))
                    oArrayListToFillUp.Add(tNode);
        }
        #endregion
               

        #region GetAllElementsAssignedNodes
        /// <summary>
        /// For each node named sSearchForNodeName under oSearchBelow, reads every
        /// SingleLogicalAddress value and resolves it with GetNodeFromAddr against the Panel of
        /// oSearchBelow. Addresses that resolve to nothing are skipped, and a node referenced by
        /// several addresses is added once per address.
        /// </summary>
        public void GetAllElementsAssignedNodes(ArrayList oToFillup,
                                        CTreeNode oSearchBelow, string sSearchForNodeName,
                                        CEnvironmentClass oEnv, bool localAddr)
        {
            ArrayList temp = new ArrayList();
            GetAllOfSpecificName(temp, oSearchBelow, sSearchForNodeName, true);
            CTreeNode tPanel = null;
            tPanel = SetSelectedTreeNode(oSearchBelow, CMagicPanelNodeNames.Panel, true);
            
            // If the first lookup finds no Panel, the lookup is repeated with the flag false.
            if(tPanel == null)
                tPanel = SetSelectedTreeNode(oSearchBelow, CMagicPanelNodeNames.Panel, false);
            
            foreach(object o in temp)
            {
                CTreeNode tNode = (CTreeNode)o;

                ArrayList logicalAddr = new ArrayList();
                tNode.GetMultiplePropertyValues(oEnv.GetResource(Resources.SingleLogicalAddress), logicalAddr);

                foreach(object addr in logicalAddr)
                {
                    CTreeNode temp1 = GetNodeFromAddr(addr.ToString(), oEnv, localAddr, tPanel);
                    if(temp1 != null)
                        oToFillup.Add(temp1);
                }
            }
        }
        #endregion

        #region GetNodeFromAddr
        public CTreeNode GetNodeFromAddr(string sLogicalAddr, CEnvironmentClass oEnv, bool local, CTreeNode oLocalPanel)
        {
            string sSiType = null, sSiNumber = null, sSubNumber = null;
            CTreeNode result = null, tempNode = null;
            string sSiNumberCode = oEnv.GetResource(Resources.IDCode);
            string sSubNumberCode = oEnv.GetResource(Resources.SubNumber);

            // The number property is chosen from the address prefix: the slot number for modules,
            // the user number for users, and IDCode otherwise.
            if(sLogicalAddr.StartsWith(CAllSiTypes.MP_SI_MODULE))
                sSiNumberCode = oEnv.GetResource(Resources.MagicPanelSlotNumber);
            else if(sLogicalAddr.StartsWith(CAllSiTypes.MP_SI_USER))
                sSiNumberCode = oEnv.GetResource(Resources.UserNumber);

            // For things which are not set (invalid state) MP_INVALID will be present
            if(sLogicalAddr == null || sLogicalAddr == "" || sLogicalAddr.StartsWith(CAllSiTypes.MP_SI_INVALID))
                return result;

            int iAreaAsNumber = 0;
            ArrayList oPossibleMatches = new ArrayList();
            CLogicalDeviceSiTypes oLSIN = new CLogicalDeviceSiTypes();
            string sNeedToBeNode = null;

            // F5, legacy code that assumes parameters comming in as collon delineated argument string
            string[] sLogicalAddressArray = sLogicalAddr.Split('.');
            CTreeNode oCurrentPanel = null;
            
            // local addresses carry no Net, the local panel is used
            if(local && sLogicalAddressArray[0].StartsWith("MP_SI"))  // no Net required here
            {
                // Only local addresses whose first part starts with 'MP_SI' are parsed. With local
                // false or any other prefix, sSiType stays null and the method returns null. A
                // missing third part sets SubNumber to '0'.
                oCurrentPanel = oLocalPanel;
                sSiType = sLogicalAddressArray[0];
                sSiNumber = sLogicalAddressArray[1];
                
                if(sLogicalAddressArray.Length > 2)
                    sSubNumber = sLogicalAddressArray[2];
                else
                    sSubNumber = 0.ToString();
            }    

            if (sSiType != null)
            {
                sNeedToBeNode = oLSIN.GetNodeName(sSiType);

                // An empty or null node name skips the name-based candidates, but the Type-based
                // search below still runs.
                if (sNeedToBeNode != null && sNeedToBeNode != "")
                    GetAllOfSpecificName(oPossibleMatches, oCurrentPanel, sNeedToBeNode, true, true);

                // The panel itself does not have a SiNumber, but is the selected element.
                SearchForNode(false, true, false, null, oPossibleMatches, oCurrentPanel, 
                    new string[] { oEnv.GetResource(Resources.Type) }, new string[] { sSiType }, true);

                // The panel is added at most once and after the searched candidates, so it is
                // chosen only if no earlier candidate matches.
                if (sLogicalAddr.StartsWith(CAllSiTypes.MP_SI_PANEL))
                {
                    if(!oPossibleMatches.Contains(oCurrentPanel))
                        oPossibleMatches.Add(oCurrentPanel);
                }

                for (int index = 0; index < oPossibleMatches.Count; index++)
                {
                    tempNode = (CTreeNode)oPossibleMatches[index];
                    if (tempNode.IsEqualTo(sSiNumberCode, sSiNumber, true))
                    {
                        // SubNumber '0' means the group or device itself, so the SubNumber
                        // property is not compared. Example: 'T.5.0' returns the first candidate
                        // with number 5, while 'T.5.2' also needs SubNumber 2.
                        if (sSubNumber != "0")
                        {
                            // Careful with sensilaser, it has not subnumber as addressed in the editor, but
                            // the point tehre gets addressed with Laser_Port + . + Port as the sub number
                            if (tempNode.IsEqualTo(sSubNumberCode, sSubNumber, true))
                            {
                                result = tempNode;
                            }
                        }
                        else
                        {
                            result = tempNode;
                        }
                    }

                    if (result != null)
                        break;

                }
                oPossibleMatches.Clear();
            }
            
            return result;
        }
        #endregion

        #region NodeAndLogicalAddrConversionRoutines
        // game rule: the local logical address is always as good as the global logical address,
        // just we need to split the net and panel first... 
        public string GetLogAddrFromNode(CTreeNode oNode, CEnvironmentClass oEnv, bool logicalNode  
                                        ,bool local, ArrayList oPropertiesToUse, ref string sGroupAddress, ref string sNewGroupAddress)
        {
            // Builds the physical address of oNode from the values in oPropertiesToUse, indexed by
            // the node's property positions, rather than from its current values, and sets two
            // group addresses by ref. The global form is net.panel.type.number.sub with net fixed
            // to '1'; the local form drops net and panel. RS232 ports use their CAMLinkID entry
            // directly instead. Any failed lookup returns null.
            string logAddr = "1";	// The network check is encapsulated. Each panel is in the own network.
            CTreeNode panel = SetSelectedTreeNode(oNode, CMagicPanelNodeNames.Panel, true);
            string sPanelAddr = panel.GetPropertyValue(oEnv.GetResource(Resources.IDCode)).ToString();

            string sLoopAddr = null;
            int slotIdPropPos = oNode.GetPropertyPosition(oEnv.GetResource(Resources.IDCode));
            int loopIdPropPos = oNode.GetPropertyPosition(oEnv.GetResource(Resources.SubNumber));

            string sSubAddr = null;
            string sSlotAddr = null;
            string sLoopIDAddr = null;
            string sPhysicalAddr = null;
            
            // Panel modules are numbered by their slot property instead of IDCode.
            if (oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
            {
                slotIdPropPos = oNode.GetPropertyPosition(oEnv.GetResource(Resources.MagicPanelSlotNumber));    
            }

            if (oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllRS232Ports))
            {
                try
                {
                    // For RS232 ports, the CAMLinkID entry of oPropertiesToUse serves as both the
                    // physical and the group address, and the node's current value becomes the new
                    // group address.
                    int iOffset = oNode.GetPropertyPosition(oEnv.GetResource(Resources.CAMLinkID));
                    string temp = oPropertiesToUse[iOffset].ToString();
                    sPhysicalAddr = temp;

                    sGroupAddress = sPhysicalAddr;
                    sNewGroupAddress = oNode.GetPropertyValue(iOffset);
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
            else
            {
                try
                {
                    // if it is an LSN addressable module, the needed address is defined by the SlotID property
                    sSlotAddr = oPropertiesToUse[slotIdPropPos].ToString();
                    // sSlotAddr takes the number from oPropertiesToUse, while sLoopIDAddr keeps
                    // the node's current number for the new group address.
                    sLoopIDAddr = oNode.GetPropertyValue(slotIdPropPos);
                }
                catch (System.Exception)
                {
                    return null;
                }

                try
                {
                    // A SubNumber position that oPropertiesToUse cannot index falls back to '0'.
                    sSubAddr = oPropertiesToUse[loopIdPropPos].ToString();
                }
                catch (System.Exception)
                {
                    sSubAddr = "0";
                }

                try
                {
                    // Physical nodes take the type from the Type entry of oPropertiesToUse through
                    // GetSaveValue. Logical nodes map their node name to a SiType with
                    // CLogicalDeviceSiTypes.
                    if (!logicalNode)
                    {
                        // If it is not a logical node (which is a sensor here), the SiType gets added based on position
                        int iSiNumber = oNode.GetPropertyPosition(oEnv.GetResource(Resources.Type));
                        sLoopAddr = GetSaveValue(oEnv.GetResource(Resources.Type), oNode, oPropertiesToUse[iSiNumber].ToString());

                        sNewGroupAddress = GetSaveValue(oEnv.GetResource(Resources.Type), oNode);
                    }
                    else
                    {
                        // If it is a logical node, the sinumber is taken in a take it as is fashion from the corresponding
                        // enum list which holds its save value (for communication with magic panel / ION sensors.)
                        CLogicalDeviceSiTypes oTranslator = new CLogicalDeviceSiTypes();
                        sLoopAddr = oTranslator.GetSiType(oNode.GetNodeName());
                        sNewGroupAddress = sLoopAddr;
                    }
                }
                catch (System.Exception)
                {
                    return null;
                }

                // Without a type no address can be formed, so null is returned.
                if (sLoopAddr == "" || sLoopAddr == General.PropertyNotFound)
                {
                    return null;
                }

                if (!local)
                {
                    // This is the group address and the address which is kept for testing.
                    sPhysicalAddr = logAddr + "." + sPanelAddr + "." + sLoopAddr + "." + sSlotAddr;
                    // Example: panel '2', type 'T', number '7' and sub '3' give physical
                    // '1.2.T.7.3' and group '1.2.T.7.0'; in the local form they give 'T.7.3' and
                    // 'T.7.0'.
                    sGroupAddress = logAddr + "." + sPanelAddr + "." + sLoopAddr + "." + sSlotAddr + ".0";
                    sNewGroupAddress = logAddr + "." + sPanelAddr + "." + sNewGroupAddress + "." + sLoopIDAddr + ".0";
                }
                else
                {
                    sPhysicalAddr = sLoopAddr + "." + sSlotAddr;
                    sGroupAddress = sLoopAddr + "." + sSlotAddr + ".0";
                    sNewGroupAddress = sNewGroupAddress + "." + sLoopIDAddr + ".0";
                }

                if (sSubAddr != null && sSubAddr != "0" && sSubAddr != General.PropertyNotFound)
                {
                    sPhysicalAddr = sPhysicalAddr + "." + sSubAddr;
                }
                else
                {
                    sPhysicalAddr += ".0";
                }
            }

            return sPhysicalAddr;
        }

        /// <summary>
        /// Builds a logical address from the node's current property values:
        /// 'net.panel.SiType.SiNumber.SubNumber' with net '1' in the global form,
        /// 'SiType.SiNumber.SubNumber' in the local form. SubNumber is '0' when it is absent or
        /// PropertyNotFound. RS232 ports return their CAMLinkID value, or an empty string if
        /// reading it throws. Example: local, SiType 'T', number 4 and no SubNumber give 'T.4.0'.
        /// </summary>
        public string GetLogAddrFromNode(CTreeNode oNode, CEnvironmentClass oEnv, bool logicalNode, bool local)
        {
            string sLogAddr = null;
            string sNetAddr = "1";	// Each panel is in the own network.
            CTreeNode panel = SetSelectedTreeNode(oNode, CMagicPanelNodeNames.Panel, true);
            string sPanelAddr = panel.GetPropertyValue(oEnv.GetResource(Resources.IDCode)).ToString();

            string sSiType = null;
            string sSubAddr = oNode.GetPropertyValue(oEnv.GetResource(Resources.SubNumber)).ToString();
            string sSiNumber = oNode.GetPropertyValue(oEnv.GetResource(Resources.IDCode)).ToString();

            if (oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllRS232Ports))
            {
                try
                {
                    sLogAddr = oNode.GetPropertyValue(oEnv.GetResource(Resources.CAMLinkID));
                }
                catch (System.Exception)
                {
                    return "";
                }
            }
            else
            {
                if (oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
                    sSiNumber = oNode.GetPropertyValue(oEnv.GetResource(Resources.MagicPanelSlotNumber)).ToString();

                if (!logicalNode)
                {
                    sSiType = GetSaveValue(oEnv.GetResource(Resources.Type), oNode);
                }
                else
                {
                    CLogicalDeviceSiTypes oTranslator = new CLogicalDeviceSiTypes();
                    sSiType = oTranslator.GetSiType(oNode.GetNodeName());
                }

                if (!local)
                    sLogAddr = sNetAddr + "." + sPanelAddr + "." + sSiType + "." + sSiNumber;
                else
                    sLogAddr = sSiType + "." + sSiNumber;

                if (sSubAddr != null && sSubAddr != "0" && sSubAddr != General.PropertyNotFound)
                    sLogAddr = sLogAddr + "." + sSubAddr;
                else
                    sLogAddr += ".0";
            }

            return sLogAddr;
        }
        #endregion





        #region GetConenctedNodesAndLogicalORPhysical
        /// <summary>
        /// Fills oListToFill with the nodes assigned to oNode, asking the node's dependency object
        /// when it is a CSingleLogicalClassBaseDependency. Other dependency types add nothing, and
        /// the free-node list is discarded. Any exception clears the caller's list, including
        /// entries it held before the call.
        /// </summary>
        public void GetConnectedNodes(CTreeNode oNode, ArrayList oListToFill, CEnvironmentClass oEnv)
        {
            try
            {
                CDependencyManager oMgr = ((CDependencyManager)oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey));
                CNodeDependency oDep = oMgr.GetDependencyObject(oNode);

                if (oDep is CSingleLogicalClassBaseDependency)
                {
                    CSingleLogicalClassBaseDependency oGenDep = (CSingleLogicalClassBaseDependency)oDep;
                    oGenDep.GetAssignedAndFreeNodes(oListToFill, new ArrayList(), oNode);
                }
            }
            catch
            {
                if (oListToFill != null)
                    oListToFill.Clear();
            }
        }
		
		/// <summary>
		/// A node counts as logical when SetSelectedTreeNode, called with the flag true, finds a
		/// LogicalGrouping from it.
		/// </summary>
		public bool IsLogicalNode(CTreeNode oNode)
		{
			CTreeNode tempNode= SetSelectedTreeNode( oNode, CMagicPanelNodeNames.LogicalGrouping, true );

			if(tempNode != null)
				return true;
			
			return false;
		}

		
		/// <summary>
		/// Maps a physical node to its logical counterpart. Its Type save value is turned into a
		/// node name, and the first node of that name under the panel's LogicalGrouping whose
		/// IDCode equals the physical node's IDCode is returned. The result is null when either
		/// value is PropertyNotFound or nothing matches.
		/// </summary>
		public CTreeNode GetMgmtNode(CTreeNode oPhysicalNode, CEnvironmentClass oEnv)
		{
			CLogicalDeviceSiTypes oLogTypes = new CLogicalDeviceSiTypes();
			string node = oLogTypes.GetNodeName(GetSaveValue(oEnv.GetResource( Resources.Type), oPhysicalNode));
			 
			string needToBe = oPhysicalNode.GetPropertyValue(oEnv.GetResource( Resources.IDCode )); 

			CTreeNode retVal = null;

			if(node != General.PropertyNotFound && needToBe != General.PropertyNotFound)
			{
				CTreeNode panel = SetSelectedTreeNode( oPhysicalNode, CMagicPanelNodeNames.Panel, true );
				CTreeNode logicalGrouping = SetSelectedTreeNode( panel, CMagicPanelNodeNames.LogicalGrouping, false );

				ArrayList oSiEnums = new ArrayList();
				GetAllOfSpecificProperty( oSiEnums, logicalGrouping, node, oEnv.GetResource(Resources.IDCode), needToBe , false, true);
				if(oSiEnums.Count > 0)
					retVal = (CTreeNode)oSiEnums[0];
			}
			return retVal;
		}


		#endregion


		#region returnOutput?
        #region getnodeiotype
        /// <summary>
        /// Classifies a SiType string as input or output by the listed literals. Any string not
        /// listed, null included, yields IO.
        /// </summary>
        public int GetNodeIOType(string sSiType)
        {
            switch (sSiType)
            {
                case "MP_SI_POINT":
                case "MP_SI_MODULE":
                case "MP_SI_COUPLER":
                case "MP_SI_INPUT":
                case "MP_SI_AUXPOWER":
                case "MP_SI_BATTERY":
                case "MP_SI_MAINPOWER":
                case "MP_SI_RAILPOWER":
                case "MP_SI_GROUND":
                case "MP_SI_FBF":
                case "MP_SI_LOOP":
                case "MP_SI_PANEL":
                    return CLogicalDeviceSiTypes.INPUT;
                case "MP_SI_STATUS":
                case "MP_SI_NAC":
                case "MP_SI_HVAC":
                case "MP_SI_FIREEXTINGUISHER":
                case "MP_SI_CITYTIE":
                case "MP_SI_DOORHOLDER":
                case "MP_SI_CONTROL":
                case "MP_SI_KEYDEPOT":
                case "MP_SI_BUZZER":
                case "MP_SI_DIALER":
                case "MP_SI_PRINTER":
                case "MP_SI_FAT":
                    return CLogicalDeviceSiTypes.OUTPUT;
            }
            return CLogicalDeviceSiTypes.IO;
        }
        #endregion
		#endregion

		#region getPhysAddr
		public string GetPhysicalAddress(CTreeNode node, CEnvironmentClass oEnv)
		{
			try
			{
				CTreeNode slot = node.m_oParent;
				CTreeNode bus = SetSelectedTreeNode( node, CMagicPanelNodeNames.LsnBus, true );

				string sFinalAddress = "";
				string slotIDResource = "";
				string busIDResource = "";
				string sLoopNumberValue = "";
				string sSlotNumberValue = "";
				string sDeviceNumberValue = "";
				string sSubNumberValue = "";

				if( slot.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors) )
				{
					// sLoopNumberValue receives the sensor's DeviceNumberCode value and
					// sSlotNumberValue the bus's LoopNumberCode value; they are joined in the
					// order shown below.
					slotIDResource	= oEnv.GetResource( Resources.DeviceNumberCode );
					sLoopNumberValue = slot.GetPropertyValue( slotIDResource );
					slotIDResource = oEnv.GetResource( Resources.LoopNumberCode );
		
					if(bus != null)
						sSlotNumberValue = bus.GetPropertyValue( slotIDResource );
				
					if(bus.m_oParent != null)
					{						
						busIDResource = oEnv.GetResource( Resources.MagicPanelSlotNumber );
						sDeviceNumberValue = bus.m_oParent.GetPropertyValue( busIDResource );
					}
					
					slotIDResource = oEnv.GetResource( Resources.LoopNumberCode );

					if( node.m_oDefaultNode.m_oPropertyNames.Contains( slotIDResource ) )
						sSubNumberValue = node.GetPropertyValue( slotIDResource );
					
					sFinalAddress = sDeviceNumberValue + "." + sSlotNumberValue + "." + sLoopNumberValue + "." + sSubNumberValue;
				}
				else
				{
					slotIDResource = oEnv.GetResource( Resources.MagicPanelSlotNumber );
					sDeviceNumberValue = slot.GetPropertyValue( slotIDResource );

					slotIDResource = oEnv.GetResource( Resources.LoopNumberCode );

					if( node.m_oDefaultNode.m_oPropertyNames.Contains( slotIDResource ) )
						sSubNumberValue = node.GetPropertyValue( slotIDResource );

					sFinalAddress = sDeviceNumberValue + "." + sSubNumberValue;
				}
				return sFinalAddress;
			}
			catch
			{
				return null;
			}
		}
		#endregion

        /// <summary>
        /// Returns true when any node under the current Panel has an IDCode equal to slotNum + 1.
        /// Slot numbers of 0 or below return false. Example: slotNum 4 looks for IDCode '5'.
        /// </summary>
        public bool IsNextSlotOccupied(int slotNum, CTreeNode oCurrentNode, CEnvironmentClass oEnv)
        {
            if (slotNum > 0)
            {
                ArrayList temp = new ArrayList();

                CTreeNode panel = SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel, true);
                
                GetAllNoddeOfSpecificPropValue(temp, panel
                                , oEnv.GetResource(Resources.IDCode)
                                , (slotNum + 1).ToString(), false);

                if (temp.Count > 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }


        /// <summary>
        /// Classifies a node by name into a NAC group type, but only when its Type save value is
        /// MP_SI_NAC. In every other case, including null input and names not listed, the result is
        /// NotDefined.
        /// </summary>
        public NACMgmtRelated.NACGroupType GetNACType(CTreeNode oCurrentNode, CEnvironmentClass oEnv)
        {
            NACMgmtRelated.NACGroupType retVal = NACMgmtRelated.NACGroupType.NotDefined;

            if (oCurrentNode == null)
                return retVal;

            string sSiType = oEnv.GetResource(Resources.Type);
            string nacNeedToBe = GetSaveValue( sSiType, oCurrentNode);

            if(nacNeedToBe == CAllSiTypes.MP_SI_NAC)
            {
                string nodeName = "";
                nodeName = oCurrentNode.GetNodeName();

			    if( nodeName == CMagicPanelNodeNames.NACZone )
				    retVal = NACMgmtRelated.NACGroupType.NACZone;
			    else if( nodeName == CMagicPanelNodeNames.MSS400 || nodeName == CMagicPanelNodeNames.MSS401)
				    retVal = NACMgmtRelated.NACGroupType.MSS40x;
                else if( nodeName == CMagicPanelNodeNames.LsnNacZone)
				    retVal = NACMgmtRelated.NACGroupType.LsnNACZone;
			    else if( nodeName == CMagicPanelNodeNames.Realy_port_HV ||
                         nodeName == CMagicPanelNodeNames.Relay_Port_RLHVI  ||
				         nodeName == CMagicPanelNodeNames.Relay_ENOT  ||
                         nodeName == CMagicPanelNodeNames.NSB_RELAY  ||
                         nodeName == CMagicPanelNodeNames.LowVoltageRelay  ||
                         nodeName == CMagicPanelNodeNames.RelayMagicSensors
				       )
				    retVal = NACMgmtRelated.NACGroupType.Relays;
            }

            return retVal;
        }

        /// <summary>
        /// Two NAC zones are compatible when their signalling protocol save values are equal, or
        /// when both are among the pair of protocols tested together below, in any combination. A
        /// null value on either side gives false.
        /// </summary>
        public bool CompareProtocolForNACZones(CEnvironmentClass oEnv, CTreeNode oNacZone1, CTreeNode oNacZone2)
        {
            string sChannelSignallingProtocol = oEnv.GetResource(Resources.ExternalCommunicationContactor);
            
            string sProt1 = GetSaveValue(sChannelSignallingProtocol, oNacZone1);
            string sProt2 = GetSaveValue(sChannelSignallingProtocol, oNacZone2);

            if (sProt1 != null && sProt2 != null)
            {
                if (sProt1 == sProt2)
                    return true;
                else if (
                    sProt1 == COtherEnums.NAC_SP_GENTEX
                    || sProt1 == COtherEnums.NAC_SP_WHEELLOCK)
                {
                    if (sProt2 == COtherEnums.NAC_SP_GENTEX
                        || sProt2 == COtherEnums.NAC_SP_WHEELLOCK)
                        return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Returns the first default node that the general administration node's parent could hold
        /// which is an activation node but not an administration one, or null. It works on default
        /// nodes, not on existing tree nodes.
        /// </summary>
        public CDefaultNode GetActivationNode(CTreeNode oGeneralAdminNode)
        {
            // Get the Activation from the Panel Activation
            ArrayList oNodesUnderMagicPanel = new ArrayList();

            CTreeNode oMagicPanelNode = oGeneralAdminNode.m_oParent;
            oMagicPanelNode.GetAllPossibleSubNodes(oNodesUnderMagicPanel);

            foreach (object o in oNodesUnderMagicPanel)
            {
                CDefaultNode oCurrLoop = (CDefaultNode)o;

                if (oCurrLoop.IsType(CMagicPanelNodeNames.AllActivationNodes) && !oCurrLoop.IsType(CMagicPanelNodeNames.AllAdministration_Activation))
                {
                    return oCurrLoop;
                }
            }

            return null;
        }

        // this function returns true if last element is reachable from current node
        public bool IsLastElementReachable(CTreeNode oStartingNode, CEnvironmentClass oEnv)
        {
            // Only sensors qualify. The LSN module's last valid node number is read, and a value
            // of 0 or 255 returns false. The method then looks for a sensor with that device
            // number under the start node. Failing that, it walks the following siblings in the
            // linked tree and returns true on reaching the sensor that GetSensor found, or a
            // sibling that contains a matching sensor.
            bool retVal = false;

            if (!oStartingNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors))
                return false;
            
            int lastElemNum = 0; //we reach from 0-> last
			string _sSiNumberCode = oEnv.GetResource(Resources.DeviceNumberCode);
			string sLastElement = oEnv.GetResource(Resources.LSNLastValidNodeNumber);
            ArrayList matches = new ArrayList();

            CTreeNode afterALSN = SetSelectedPPTypeNode(oStartingNode, CMagicPanelNodeNames.AllLSNModules , true);

            if (afterALSN != null)
            {
                lastElemNum = CBasicHelperClass.ConvertToInt(afterALSN.GetPropertyValue(sLastElement));
                
                if (lastElemNum == 0)
                    return false;

                if (lastElemNum == 255)
                    return false;

                GetAllOfSpecificProperty(matches, oStartingNode, CMagicPanelNodeNames.AllSensors, _sSiNumberCode, lastElemNum.ToString(), true, true);
                
                if (matches.Count > 0)
					retVal = true;
				else
                {
                    // lastElem is looked up once with GetSensor under the LSN module; the walk
                    // compares each following sibling against it by reference.
                    CTreeNode lastElem = GetSensor(afterALSN, _sSiNumberCode, lastElemNum.ToString());

                    // The walk follows LinkedTreeNode.NextNode and reads the CTreeNode from each
                    // tree view node's Tag, so it depends on the linked tree view holding the
                    // nodes in the same order.
                    while (oStartingNode.LinkedTreeNode.NextNode != null)
                    {
                        matches.Clear();
                        oStartingNode = (CTreeNode)oStartingNode.LinkedTreeNode.NextNode.Tag;

						if(lastElem == oStartingNode)
                        {
                            retVal = true;
                            break;
                        }

                        GetAllOfSpecificProperty(matches, oStartingNode, CMagicPanelNodeNames.AllSensors, _sSiNumberCode, lastElemNum.ToString(), true, true);
                        if (matches.Count > 0)
                        {
                            retVal = true;
                            break;
                        }
                    }
                }
            }
            return retVal;
        }


        #region setupCntrlsAccToSiTyp
        /// <summary>
        /// Sets the SiNumber label and the SubNumber box for a chosen SiType. ANY leaves SubNumber
        /// enabled, while modules and users lock it to '0'. For other types the default node of the
        /// mapped name decides: if any possible child has a SubNumber property, the serial-number
        /// label is shown and SubNumber stays enabled; otherwise SubNumber is locked to '0'.
        /// Unmapped SiTypes that translate through the Area's Type enum show the 'any' label; all
        /// others show the type-number label.
        /// </summary>
        public void SetupCntrls4LogicalAddr(string sSiType, 
                                            TextBox oSiNumber, TextBox oSubNumber, 
                                            Label oSiNumberLbl, Label oSubNumberLbl, 
                                            CEnvironmentClass oEnv )
        {
            CEnumList siTypes = (CEnumList)oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            oSubNumberLbl.Text = oEnv.GetResource(Resources.DefaultSubNumber);
            oSubNumber.Enabled = true;

            if (sSiType == CAllSiTypes.MP_SI_ANY)
            { 
                oSiNumberLbl.Text = oEnv.GetResource(Resources.Any);
            }

            else if (sSiType == CAllSiTypes.MP_SI_MODULE)
            {
                oSiNumberLbl.Text = oEnv.GetResource(Resources.Board); // "Board:";
                oSubNumber.Text = "0";
                oSubNumber.Enabled = false;
            }

            else if (sSiType == CAllSiTypes.MP_SI_USER)
            {
                oSiNumberLbl.Text = oEnv.GetResource(Resources.Device);
                oSubNumber.Text = "0";
                oSubNumber.Enabled = false;
            }
            
            else
            {
                CLogicalDeviceSiTypes oLogicalSi = new CLogicalDeviceSiTypes();
                string sTheSiType = oLogicalSi.GetNodeName(sSiType);

                // When the mapped default node has no IDCode property, the SiNumber label is left
                // unchanged and SubNumber stays enabled.
                if (sTheSiType != General.PropertyNotFound && sTheSiType != "")
                {
                    CDefaultNode oDefaultNode = (CDefaultNode)oEnv.m_oDefaultNodesTable[sTheSiType];
                    if (oDefaultNode.m_oPropertyNames.Contains(oEnv.GetResource(Resources.IDCode)))
                    {
                        ArrayList oPropShowNodes = new ArrayList();
                        bool bNeedOldValue = oDefaultNode.DoNotProcessConditionalAdd;
                        // DoNotProcessConditionalAdd is switched off only for this query and
                        // restored right after, so the default node keeps its setting for other
                        // callers.
                        oDefaultNode.DoNotProcessConditionalAdd = false;
                        oDefaultNode.GetAllPossibleSubNodes(null, oPropShowNodes);
                        oDefaultNode.DoNotProcessConditionalAdd = bNeedOldValue;
                        bool bHasSubnumberInterface = false;

                        foreach(CDefaultNode defSubNode in oPropShowNodes)
                        {
                            if (defSubNode.m_oPropertyNames.Contains(oEnv.GetResource(Resources.SubNumber)))
                            {
                                oSiNumberLbl.Text = oEnv.GetResource(Resources.SerialNr);
                                oSubNumber.Enabled = true;
                                bHasSubnumberInterface = true;
                            }
                        }

                        if (!bHasSubnumberInterface)
                        {
                            oSiNumberLbl.Text = oEnv.GetResource(Resources.TypeNumber);
                            oSubNumber.Text = "0";
                            oSubNumber.Enabled = false;
                        }
                    }        
                }
                else
                {
                    CDefaultNode oDefaultNodeCursor = (CDefaultNode)oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Area];
                    CPropertyModifiers oProp = oDefaultNodeCursor.GetDefaultPropertyModifier(oEnv.GetResource(Resources.Type));

                    if (oProp.EnumSpecified && oProp.Enum != "")
                    {
                        CEnumsTranslater oEnumTrans = new CEnumsTranslater(oEnv);
                        if (oEnumTrans.IsTranslationPossible(sSiType, oProp.Enum, true))
                        {
                            oSiNumberLbl.Text = oEnv.GetResource(Resources.Any);
                            oSubNumber.Text = "0";
                            oSubNumber.Enabled = false;
                            return;
                        }
                    }

                    oSiNumberLbl.Text = oEnv.GetResource(Resources.TypeNumber);
                    oSubNumber.Text = "0";
                    oSubNumber.Enabled = false;
                }
            }

        }

        #endregion

		#region Checks and sets

        /// <summary>
        /// Re-checks an activation node's stored value against what the combo fillers would now
        /// offer, and corrects it. Nodes with ActivationManual go through SetNACPatterns with the
        /// grandparent as target, and are set to MP_ACM_CONTINOUS when their old value is no longer
        /// offered but the continuous entry is. Other nodes go through
        /// FillUpActivationAndAdministration: a value no longer offered is replaced by the default,
        /// or, under an Area where the default is not offered either, by the first offered entry.
        /// Exceptions are swallowed.
        /// </summary>
        public void CheckAndSetValidActivation(CTreeNode oActivation, CDependencyManager oManager, CEnvironmentClass oEnv, CEnumList oEnumsList)
        {
            try
            {
                bool bAdminNode = false;

                // This ComboBox is never shown; it only holds the computed choices.
                ComboBox oTempCombo = new ComboBox();
                string sOldActivation = null;
                string sOldAdministration = null;

                int position;
                // Activation takes precedence. Only a node without it is checked for
                // ActivationManual, which selects the administration path.
                if ((position = oActivation.GetPropertyPosition(oEnv.GetResource(Resources.Activation))) != -1)
                    sOldActivation = oActivation.GetPropertyValue(oEnv.GetResource(Resources.Activation));
                else if ((position = oActivation.GetPropertyPosition(oEnv.GetResource(Resources.ActivationManual))) != -1)
                {
                    bAdminNode = true;
                    sOldActivation = oActivation.GetPropertyValue(oEnv.GetResource(Resources.ActivationManual));
                }

                if (bAdminNode)
                {
                    CTreeNode oMagicPanel = oActivation.m_oParent.m_oParent;
                    string sRetVal = sOldActivation;

                    SetNACPatterns(oActivation, oMagicPanel, oTempCombo, oEnv);

                    // If old and the new do not match
                    if (!oTempCombo.Items.Contains(sRetVal) && oTempCombo.Items.Contains(oEnumsList.GetDisplayValue(COtherEnums.MP_ACM_CONTINOUS)))
                    {
                        oActivation.SetPropertyValue(oEnv.GetResource(Resources.ActivationManual), COtherEnums.MP_ACM_CONTINOUS);
                        oManager.UpdateDisplayNameOfNode(oActivation, oActivation.LinkedTreeNode);
                    }
                }
                else
                {
                    FillUpActivationAndAdministration(oActivation, oTempCombo, false, false, oEnv);
                    sOldAdministration = sOldActivation;

                    if (!oTempCombo.Items.Contains(sOldAdministration))
                    {
                        CTreeNode oSearchForArea = SetSelectedTreeNode(oActivation, CMagicPanelNodeNames.Area, true);
                        int relPos = oActivation.GetPropertyPosition(oEnv.GetResource(Resources.Activation));
                        // The tree node's position for Activation is used as an index into the
                        // default node's property list, so both lists must have their properties
                        // in the same order.
                        string newAdmin = oActivation.m_oDefaultNode.m_oProperties[relPos].ToString();

                        if (oSearchForArea != null)
                        {
                            // If default administration is also contained in assigned administration
                            if (oTempCombo.Items.Contains(newAdmin))
                            {
                                oActivation.SetPropertyValue(oEnv.GetResource(Resources.Activation), newAdmin);
                            }
                            else
                            {
                                try
                                {
                                    // An empty combo makes Items[0] throw, which falls back to the
                                    // default value.
                                    oActivation.SetPropertyValue(oEnv.GetResource(Resources.Activation), oTempCombo.Items[0].ToString());
                                }
                                catch (System.Exception)
                                {
                                    oActivation.SetPropertyValue(oEnv.GetResource(Resources.Activation), newAdmin);
                                }
                            }

                        }
                        else
                        {
                            oActivation.SetPropertyValue(oEnv.GetResource(Resources.Activation), newAdmin);
                        }
                        // The display name is refreshed only when the value was replaced.
                        oManager.UpdateDisplayNameOfNode(oActivation, oActivation.LinkedTreeNode);
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Tells whether a value is among the choices that FillUpActivationAndAdministration offers
        /// for an activation node. A save value is first converted to its display value. A null
        /// node, a non-activation node, an unknown value or any exception gives false.
        /// </summary>
        public bool IsValidActivationComboState(CTreeNode oActivation, string sActivationValue, bool bSaveValue, CEnvironmentClass oEnv)
        {
            try
            {
                ComboBox oTempCombo = new ComboBox();
                CEnumList oEnumsList = (CEnumList)oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

                if (oActivation == null)
                    return false;
                if (!oActivation.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllActivationNodes))
                    return false;

                string sCurrAdmin = sActivationValue;
                if (bSaveValue)
                    sCurrAdmin = oEnumsList.GetDisplayValue(sActivationValue);

                if (sCurrAdmin == General.PropertyNotFound)
                    return false;

                FillUpActivationAndAdministration(oActivation, oTempCombo, false, false, oEnv);
                if (oTempCombo.Items.Contains(sCurrAdmin))
                    return true;

                return false;
            }
            catch
            {
                return false;
            }
        }

		#endregion


        /// <summary>
        /// Fills oMapping with pairs of property name and display name, first from the GUI
        /// manager's mapping. Each remaining property of the default node is then added when its
        /// DisplayNameResource is positive. Properties already in the mapping keep their entry.
        /// </summary>
        public void GetAllPropsDisplayNames(string sNodeInQuestion, SortedList oMapping, CEnvironmentClass oEnv)
        {
            CGUIManager dManager = (CGUIManager)oEnv.GetObject(CEnvironmentClassKeys.GUIManagerKey);
            dManager.GetTheDisplayNamePropertyNameMapping(sNodeInQuestion, oMapping);
            
            CDefaultNode dNode = (CDefaultNode)oEnv.m_oDefaultNodesTable[sNodeInQuestion];
            
            foreach (string sProp in dNode.m_oPropertyNames)
            {
                if (!oMapping.Contains(sProp))
                {
                    CPropertyModifiers pModifier = dNode.GetDefaultPropertyModifier(sProp);
                    if (pModifier.DisplayNameResource > 0)
                    {
                        string strDispName = oEnv.GetResource(pModifier.DisplayNameResource);
                        if (strDispName != null)
                            oMapping.Add(sProp, strDispName);
                    }
                }
            }
        }

        /// <summary>
        /// Presence means the value differs from General.DefaultPropertyNotFound. Physical nodes
        /// are checked directly, and so are logical nodes that have a SubNumber. A logical node
        /// without a SubNumber reports true if any of its connected nodes has the property. Null
        /// arguments return false.
        /// </summary>
        public bool IsPropertyPresent(CTreeNode oNodeInQuestion, string sPropertyToSearch, CEnvironmentClass oEnv)
        {
            if (oNodeInQuestion == null)
                return false;
            if (sPropertyToSearch == null)
                return false;

            bool bPresent = false;
            string sSubNumber = oEnv.GetResource(Resources.SubNumber);

            if (!IsLogicalNode(oNodeInQuestion))
            {
                if (oNodeInQuestion.GetPropertyValue(sPropertyToSearch) != General.DefaultPropertyNotFound)
                    bPresent = true;
            }
            else
            {
                if (oNodeInQuestion.GetPropertyValue(sSubNumber) == General.DefaultPropertyNotFound)
                {
                    CTreeNode tNode = null;

                    ArrayList connectedNodes = new ArrayList();
                    GetConnectedNodes(oNodeInQuestion, connectedNodes, oEnv);
                    foreach (object o in connectedNodes)
                    {
                        tNode = (CTreeNode)o;
                        if (tNode.GetPropertyValue(sPropertyToSearch) != General.DefaultPropertyNotFound)
                        {
                            bPresent = true;
                            break;
                        }
                    }
                }
                else if (oNodeInQuestion.GetPropertyValue(sPropertyToSearch) != General.DefaultPropertyNotFound)
                    bPresent = true;
            }
            return bPresent;
        }

        #region GetDispValue
        /// <summary>
        /// Overrides the base display conversion in three cases. A CAMLinkID value, or a Channel's
        /// LogicalAddress, is resolved as a local address and shown by the node's display name, or
        /// by the DeliberateSwitchPoint text when nothing resolves. An NSB_RELAY Type is translated
        /// together with its port number through the RelayMappingSiNumber enum list. Every other
        /// case, and any exception, goes to the base implementation.
        /// </summary>
        public override string GetDispValue(string propSaveName, CTreeNode currentNode, string propSaveValue)
        {
            try
            {
                if (
                    (propSaveName == currentNode.m_oDefaultNode.m_oEnv.GetResource(Resources.CAMLinkID))
                    ||
                   ((propSaveName == currentNode.m_oDefaultNode.m_oEnv.GetResource(Resources.LogicalAddress))
                    && (currentNode.GetNodeName() == CMagicPanelNodeNames.Channel))
                     )
                {
                    CTreeNode panel = SetSelectedTreeNode(currentNode, CMagicPanelNodeNames.Panel, true);
                    CTreeNode temp = GetNodeFromAddr(propSaveValue, currentNode.m_oDefaultNode.m_oEnv, true, panel);
                    if (temp == null)
                        return currentNode.m_oDefaultNode.m_oEnv.GetResource(Resources.DeliberateSwitchPoint);
                    else
                        return temp.m_sDisplayName;
                }
                else if ((propSaveName == currentNode.m_oDefaultNode.m_oEnv.GetResource(Resources.Type))
                    && (currentNode.GetNodeName() == CMagicPanelNodeNames.NSB_RELAY))
                {
                    // NSB_RELAY.Type property to display value needs special treatment... its extended based
                    // on the port number... 
                    string t = currentNode.GetPropertyValue(currentNode.m_oDefaultNode.m_oEnv.GetResource(Resources.PortNumber));
                    string tt = currentNode.m_oDefaultNode.m_oEnv.GetResource(Resources.RelayMappingSiNumber);
                    CEnumsTranslater temp = new CEnumsTranslater(currentNode.m_oDefaultNode.m_oEnv);
                    // Example: a Type save value 'T' with port '2' is looked up as 'T.2'.
                    string ttt = temp.TranslateEnums(propSaveValue + "." + t, tt, true);

                    return ttt;
                }
                else
                {
                    return base.GetDispValue(propSaveName, currentNode, propSaveValue);
                }


            }
            catch (Exception)
            {
                return base.GetDispValue(propSaveName, currentNode, propSaveValue);
            }
        }
        #endregion

        
        /// <summary>
        /// Copies the contract number, e-mail and X400 address from the option file parser onto the
        /// CustomerInformation node under the project node. When bSetReadonly is set, each written
        /// property is also marked read-only through its custom property modifier. A null contract
        /// or e-mail value leaves that property as it was. The configuration is flagged as changed
        /// even when nothing was written.
        /// </summary>
        public void SetCustomerInformation(COptionFileParser oParser, CEnvironmentClass oEnv, bool bSetReadonly)
        {
            CTreeNode TempPROJNode = (CTreeNode)oEnv.m_oSubNodes[0];	// Nr 0 is PROJECT
            CTreeNode TempCustInformNode = SetSelectedTreeNode(TempPROJNode, CMagicPanelNodeNames.CustomerInformation, false);
            CPropertyModifiers oPropModifier;
        
            if(oParser.CMSOptionContractNumber != null)
            {
                TempCustInformNode.SetPropertyValue(oEnv.GetResource(Resources.ContactNumber), oParser.CMSOptionContractNumber);   // CMS Integration ContarctNumber implementation
                if(bSetReadonly)
                {
                    oPropModifier = TempCustInformNode.GetCustomPropertyModifier(oEnv.GetResource(Resources.ContactNumber));
                    oPropModifier.ReadOnly = true;
                }
            }

            if(oParser.CMSOptionCustomerEmailId != null)
            {
                TempCustInformNode.SetPropertyValue(oEnv.GetResource(Resources.CustomerEMailAddress), oParser.CMSOptionCustomerEmailId);	// CMS Integration Email implementation
                if(bSetReadonly)
                {
                    oPropModifier = TempCustInformNode.GetCustomPropertyModifier(oEnv.GetResource(Resources.CustomerEMailAddress));
                    oPropModifier.ReadOnly = true;
                }
            }
        
            string x400Customer = "";
            x400Customer = oParser.CustomerAddrX400 ;
            
            // X400 is tested against an empty string, while the other two values are tested
            // against null.
            if(x400Customer != "")
            {
                TempCustInformNode.SetPropertyValue(oEnv.GetResource(Resources.CustomerDialogX400Property), x400Customer);	// CMS Integration X400 implementation
                // Make X400 address readonly
                if(bSetReadonly)
                {
                    CPropertyModifiers oPropModifier2 = TempCustInformNode.GetCustomPropertyModifier(oEnv.GetResource(Resources.CustomerDialogX400Property));
                    oPropModifier2.ReadOnly = true;
                }
            }
            
            oEnv.m_bConfigFileChanged = true;
        }




        #region checkAndCorrect
        /// <summary>
        /// For relay and switch-point output nodes, finds nodes under the same Panel whose logical
        /// address property already equals the address GetDisplayName computes for this node. If
        /// any exist, the user is asked unless bWithoutWarning is set. On Yes, or without a
        /// warning, those nodes get the empty port address and allocation mode '0'; on No the
        /// method returns false. Other node types return true.
        /// </summary>
        public bool CheckForSelectionAndCorrect(CTreeNode oCurrNode, CEnvironmentClass oEnv, bool bWithoutWarning)
        {
            string sThisSiType = oCurrNode.GetNodeName();
            
            if(sThisSiType == CMagicPanelNodeNames.LowVoltageRelay ||
                sThisSiType == CMagicPanelNodeNames.IOModuleOutput ||
                sThisSiType == CMagicPanelNodeNames.NSB_RELAY ||
                sThisSiType == CMagicPanelNodeNames.NTK100_SWitchpoint ||
                sThisSiType == CMagicPanelNodeNames.Relay_ENOT)
            {
                string sLogAddr = oEnv.GetResource(62466);

                string sSlotNumberValue = "";
                string sLoopNumberValue = "";
                string sDeviceNumberValue = "";
                string sPortNumberValue = "";
                string sLogAddrValue = "";

                // Only the joined slot.loop.device.port address from GetDisplayName is used; the
                // returned name and the single parts are discarded.
                GetDisplayName(oCurrNode, ref sSlotNumberValue, ref sLoopNumberValue,
                                ref sDeviceNumberValue, ref sPortNumberValue, ref sLogAddrValue);

                ArrayList oFoundRelays = new ArrayList();
                CTreeNode oPanel = SetSelectedTreeNode(oCurrNode, CMagicPanelNodeNames.Panel, true);

                GetAllNoddeOfSpecificPropValue(oFoundRelays, oPanel, sLogAddr, sLogAddrValue, true);

                if (oFoundRelays.Count > 0)
                {
                    if (bWithoutWarning || CMessageBox.Show(oEnv.GetResource(Resources.LogAddrExists), "Error",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        foreach (CTreeNode sNode in oFoundRelays)
                        {
                            sNode.SetPropertyValue(sLogAddr, FixedPhysicalAddresses.EmptyPortAddress);
                            sNode.SetPropertyValue(oEnv.GetResource(Resources.AllocDeviceMode), "0");
                        }
                    }
                    else
                        return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Returns true for eight output SiTypes. The output cases in GetNodeIOType include more
        /// literals, such as "MP_SI_BUZZER", that this method does not test for.
        /// </summary>
        public bool IsOutputNode(string sSiType)
        {
            if (sSiType == CAllSiTypes.MP_SI_STATUS ||
                sSiType == CAllSiTypes.MP_SI_NAC || 
                sSiType == CAllSiTypes.MP_SI_CONTROL ||
                sSiType == CAllSiTypes.MP_SI_HVAC ||
                sSiType == CAllSiTypes.MP_SI_FIREEXTINGUISHER ||
                sSiType == CAllSiTypes.MP_SI_CITYTIE ||
                sSiType == CAllSiTypes.MP_SI_DOORHOLDER||
                sSiType == CAllSiTypes.MP_SI_DIALER)
            {
                return true;
            }

            return false;
        }
    }

}
