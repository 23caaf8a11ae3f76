/*
 * Handles NAC module nodes on top of the generic panel module dependency. It adds the
 * inactive-battery and aux-power display suffix, a per-node consistency check with auto
 * correction, and repair of activation modes after property updates. The check reports an Info
 * error with code AssignLogicalAddress in one case: the module's property named by resource 62502
 * equals ST_NO, and the battery or aux-power child has "0" in the property named by resource
 * 20005. AutoCorrectError then fills such children from a search rooted at the Panel ancestor. A
 * newly added module gets "0" on both children. A property update runs CorrectLogicalNodes before
 * the base update.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using ConsistencyCheck = BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CNacModuleDependency.
	/// </summary>
	public class CNacModuleDependency : CGenericPanelModulesDependency
	{
		/// <summary>
		/// This error code is attached to the consistency error, recognised in AutoCorrectError and
		/// passed on to FillUpWithFirstAvailable.
		/// </summary>
		private const int				AssignLogicalAddress	= 1;

		public CNacModuleDependency(CEnvironmentClass Env) : base(Env)
		{
		}

		/// <summary>
		/// The base class builds the name first. A name that does not yet end with ")" then gets
		/// the battery and aux-power suffix. False is passed so the handler does not call back into
		/// a dependency object.
		/// </summary>
		public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			base.UpdateDisplayNameOfNode (oCurrentNode, oCurrentTreeNode);

			if (oCurrentNode.m_sDisplayName.EndsWith(")") == false)
			{
				CNACDisplayNameHandling oDispName = new CNACDisplayNameHandling (m_oEnv);
				oDispName.UpdateDisplayName (oCurrentNode, false);

			}
			
			return true;
		}

		/// <summary>
		/// Always returns true, so every NAC module is checked individually. The ref arguments are
		/// left unchanged.
		/// </summary>
		public override bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType,
			ref string sScope)
		{
			return true;
		}
		
		public override void AutoCorrectError(CTreeNode oNodeInQuestion, CTreeNode oConnectedNode,int iErrorCode)
		{
			string sAllreadyAssigned				= m_oEnv.GetResource (20005);
			string sLogicalAddress					= m_oEnv.GetResource (20010);

			CExtendedHelperClass oSpecificHelperClass	= new CExtendedHelperClass();
			// The node returned for the Panel node name, named oNacModul, is the root of the
			// search below.
			CTreeNode  oNacModul						= oSpecificHelperClass.SetSelectedTreeNode (oNodeInQuestion, MagicPanelConstants.CMagicPanelNodeNames.Panel, true);
			CTreeNode  oBattery						= oNodeInQuestion.GetNode (CMagicPanelNodeNames.NACBattery);
			CTreeNode  oAuxPower						= oNodeInQuestion.GetNode (CMagicPanelNodeNames.NACAuxPower);

			if (iErrorCode == AssignLogicalAddress)
			{
				ArrayList oFreeNodes = new ArrayList();
				string	sLogicalValue;
				CTreeNode	oTemp;
				ArrayList	oConsistencyList = new ArrayList();
				// Only children whose resource 20005 property equals "0" are corrected.
				if (oBattery.IsEqualTo(sAllreadyAssigned, "0", true))
				{
					oConsistencyList.Add(oBattery);
				}
				if (oAuxPower.IsEqualTo(sAllreadyAssigned, "0", true))
				{
					oConsistencyList.Add(oAuxPower);
				}
				foreach (object item in oConsistencyList)
				{
					oTemp	= (CTreeNode)item;
					// Each child's current resource 20010 value drives the search. oFreeNodes is
					// cleared for each child so results do not mix. FillUpWithFirstAvailable then
					// sets the resource 20005 property, and the display name is refreshed so the
					// suffix matches the new value.
					sLogicalValue = oSpecificHelperClass.GetSaveValue (sLogicalAddress, oTemp);
					oFreeNodes.Clear();
					oSpecificHelperClass.SearchForNode(false, true,false,null,oFreeNodes,oNacModul, new string[]{sLogicalAddress}, new string[]{sLogicalValue}, true);
					oSpecificHelperClass.FillUpWithFirstAvailable (oTemp, oFreeNodes, sAllreadyAssigned, 60000, AssignLogicalAddress);
					base.DependencyManager.UpdateDisplayNameOfNode (oTemp, oTemp.LinkedTreeNode);
				}
				oConsistencyList.Clear();
				oFreeNodes.Clear();
			}
		}

		/// <summary>
		/// Example: with the location value ST_NO, a battery at "0" and aux power at "3", one Info
		/// error is added. Any other location value adds none. The result object is always
		/// returned, and it is appended to oConsistencyCheckResults only when that list exists and
		/// errors were defined.
		/// </summary>
		public override CConsistencyCheckResult ExecuteConsistencyCheck(
			bool bPerNodeConsistencyCheckRequired, 
			CTreeNode oCTreeNodeObject, ArrayList oGroupedNodes, 
			string sNodesGroupedOn, string sGroupType, 
			ArrayList oConsistencyCheckResults,	ProgressBar oProgressBar)
		{
			CConsistencyCheckResult		oConsistencyResult;			
			
			string	sAllreadyAssigned		= m_oEnv.GetResource (20005);
			string	sLogicalAddress	= m_oEnv.GetResource (20010);

			CBasicHelperClass		oSpecificHelperClass = new CBasicHelperClass();
			CTreeNode				oBattery = oCTreeNodeObject.GetNode (CMagicPanelNodeNames.NACBattery);
			CTreeNode				oAuxPower = oCTreeNodeObject.GetNode (CMagicPanelNodeNames.NACAuxPower);
			string				sNacMainLocation;

			sNacMainLocation	= oSpecificHelperClass.GetSaveValue (m_oEnv.GetResource (62502), 
				oCTreeNodeObject);

			oConsistencyResult = new CConsistencyCheckResult(oCTreeNodeObject, this);

			if (sNacMainLocation == COtherEnums.ST_NO)
			{
				if (	oBattery.IsEqualTo(sAllreadyAssigned, "0", true)
						|| oAuxPower.IsEqualTo(sAllreadyAssigned, "0", true))
				{
					oConsistencyResult.AddError (ConsistencyCheck.AutoCorrectionType.Unknown, 
						ConsistencyCheck.Result.Info, 
						ConsistencyCheck.AutoCorrection.Addressed,
						m_oEnv.GetResource (93586), 
						oCTreeNodeObject,AssignLogicalAddress);
				}
			}

			if (oConsistencyCheckResults != null)
			{
				if (oConsistencyResult.ErrorsDefined == true)
				{
					oConsistencyCheckResults.Add (oConsistencyResult);
					oConsistencyCheckResults.TrimToSize();
				}
			}
			return oConsistencyResult;
		}

		/// <summary>
		/// Both base hooks run, and the return value of OnAddition is what the method returns.
		/// Setting "0" on both children marks them in the way the consistency check later flags
		/// when the location value is ST_NO.
		/// </summary>
		public override	bool	OnAfterAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode,DragDropEffects oDragDropEffects)
		{
			bool		bRetVal	= false;
			
			bRetVal = base.OnAfterAddition (oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);

			CTreeNode oBattery, oAuxPower;
			string sLogicalAddress		= m_oEnv.GetResource (20005);

			bRetVal = base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
			
			//set the logical address
			oBattery = oNewAddedNode.GetNode (CMagicPanelNodeNames.NACBattery);
			oAuxPower = oNewAddedNode.GetNode (CMagicPanelNodeNames.NACAuxPower);

			if ((oBattery != null)&&(oAuxPower != null))
			{
				oBattery.SetPropertyValue(sLogicalAddress, "0");
				oAuxPower.SetPropertyValue(sLogicalAddress, "0");
			}

			// Refreshes both children's display names so the module's suffix reflects the values
			// just set.
			m_oDependencyManager.UpdateDisplayNameOfNode (oBattery, oBattery.LinkedTreeNode);
			m_oDependencyManager.UpdateDisplayNameOfNode (oAuxPower, oAuxPower.LinkedTreeNode);

			return bRetVal;
		}

		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			// Activation modes are corrected before the base update runs.
			CorrectLogicalNodes(oCurrentNode, oOldProperties);
			return base.OnUpdateOfProperties (oCurrentNode, oCurrentTreeNode, oOldProperties);
		}

		/// <summary>
		/// This method corrects the logical nodes (external output, internal output, feedback) if their activation modes are not suitable anymore
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <param name="oOldProperties"></param>
		private void CorrectLogicalNodes(CTreeNode oCurrentNode, ArrayList oOldProperties)
		{
			// Two passes run. The first pass handles each NACZone below the node. The first
			// connected node's NacGroupModule ancestor is collected once for the second pass, and
			// a zone with exactly one connected node has that node's activation nodes checked
			// against the zone. The second pass checks every activation node of every rule in each
			// collected group against that group. Any exception is swallowed, so corrections made
			// before the failure stay in place and the base update still follows.
			try
			{
				//Get all zones
				ArrayList myNACZoneNodes = new ArrayList();
				m_oSpecificHelperClass.GetAllOfSpecificName(myNACZoneNodes, oCurrentNode, CMagicPanelNodeNames.NACZone, false, false);

				ArrayList myTempNodes = new ArrayList();
				ArrayList myRulesToBeCorrected = new ArrayList();
				CEnumList myEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

				foreach (CTreeNode myNACZoneNode in myNACZoneNodes)
				{
					myTempNodes.Clear();
					//check all zones if no NAC group is connected -> if no zones are connected the rule is not correct anymore and must be changed!
					m_oSpecificHelperClass.GetConnectedNodes(myNACZoneNode, myTempNodes, m_oEnv);

					if (myRulesToBeCorrected != null && myTempNodes.Count > 0)
					{
						CTreeNode myNacGroupNode = null;
						myNacGroupNode = m_oSpecificHelperClass.SetSelectedTreeNode((CTreeNode)myTempNodes[0], CMagicPanelNodeNames.NacGroupModule, true);
						// The Contains check keeps each group to a single entry, so its rules are
						// corrected only once.
						if (!myRulesToBeCorrected.Contains(myNacGroupNode))
							myRulesToBeCorrected.Add(myNacGroupNode);
					}

					//only 1 group connected -> check all rules and activation modes!
					if (myTempNodes.Count == 1)
					{
						ArrayList myRules = new ArrayList();
						m_oSpecificHelperClass.GetAllOfSpecificType(myRules, (CTreeNode)myTempNodes[0], CMagicPanelNodeNames.AllActivationNodes, true);
						// The ComboBox serves only as the list that SetNACPatterns fills with the
						// allowed event texts. It is never shown.
						ComboBox myTempCombo = new ComboBox();

						foreach (CTreeNode myRule in myRules)
						{
							m_oSpecificHelperClass.SetNACPatterns(myRule, myNACZoneNode, myTempCombo, m_oEnv);
							string sEvent = m_oSpecificHelperClass.GetDispValue(m_oEnv.GetResource(68601), myRule, myRule.GetPropertyValue(m_oEnv.GetResource(68601)));

							// If the rule's current event text for resource 68601 is not among the
							// allowed texts, the rule is set to the continuous mode. This happens
							// only when continuous is offered and the rule is a Nac_Action.
							// Otherwise the rule is left as it is.
							if (!myTempCombo.Items.Contains(sEvent))
							{
								if (myTempCombo.Items.Contains(myEnumList.GetDisplayValue(COtherEnums.MP_ACM_CONTINOUS)) &&
									myRule.GetNodeName()== CMagicPanelNodeNames.Nac_Action)
								{
									myRule.SetPropertyValue(m_oEnv.GetResource(68601), myEnumList.GetDisplayValue(COtherEnums.MP_ACM_CONTINOUS));
									base.DependencyManager.UpdateDisplayNameOfNode(myRule, myRule.LinkedTreeNode);
								}
							}
						}
					}
				}

				//Check all nac groups -> the zones connecte to it already check, correct it and store the node in the myRulesToBeCorrected array list
				if (myRulesToBeCorrected.Count > 0)
				{
					foreach (CTreeNode myNacGroup in myRulesToBeCorrected)
					{
						ArrayList myRules = new ArrayList();
						m_oSpecificHelperClass.GetAllOfSpecificType(myRules, myNacGroup, CMagicPanelNodeNames.AllRules, false);

						foreach (CTreeNode myRule in myRules)
						{
							ArrayList myActivationModes = new ArrayList();
							m_oSpecificHelperClass.GetAllOfSpecificType(myActivationModes, myRule, CMagicPanelNodeNames.AllActivationNodes, false);
							ComboBox myTempCombo = new ComboBox();

							foreach (CTreeNode myActivationMode in myActivationModes)
							{
								// The allowed patterns here come from the group, whereas the first
								// pass used the zone.
								m_oSpecificHelperClass.SetNACPatterns(myActivationMode, myNacGroup, myTempCombo, m_oEnv);
								string sEvent = m_oSpecificHelperClass.GetDispValue(m_oEnv.GetResource(68601), myActivationMode, myActivationMode.GetPropertyValue(m_oEnv.GetResource(68601)));

								if (!myTempCombo.Items.Contains(sEvent))
								{
									if (myTempCombo.Items.Contains(myEnumList.GetDisplayValue(COtherEnums.MP_ACM_CONTINOUS)) &&
										myActivationMode.GetNodeName() == CMagicPanelNodeNames.Nac_Action)
									{
										myActivationMode.SetPropertyValue(m_oEnv.GetResource(68601), myEnumList.GetDisplayValue(COtherEnums.MP_ACM_CONTINOUS));
										base.DependencyManager.UpdateDisplayNameOfNode(myActivationMode, myActivationMode.LinkedTreeNode);
									}
								}
							}
						}
					}
				}
			}
            catch (System.Exception)
			{
			}
		}
	}
}
