/*
 * Handles consistency checks, display names and deletion for channel nodes in the panel
 * configuration tree. IsPerNodeConsistencyCheckRequired turns down per-node checks, so
 * ExecuteConsistencyCheck gets all channels as one group. It validates each channel through an
 * admin-node dependency switched to channel mode, then looks for duplicates among the channels not
 * yet handled. A channel whose resource-69602 property converts to 20 counts as read-only, which
 * fixes its display name and overrides deletion checking. Deleting a channel resets the channel
 * link on every Scheduler activity that pointed at it and refreshes the names of those activities.
 */
using System;
using System.Collections;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data.OleDb;

using BRATEZA.PanelConfig.Common;
using ConsistencyCheck = BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.CMSIntegration;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary class="cs">
	/// CChannelDependency
	/// </summary>
	public class CChannelDependency:CGenericPanelModulesDependency
	{
		string m_sTargetProperty;

		/// <summary>
		/// Helper created in the constructor with ChannelMode on; ValidateChannel relies on it to
		/// judge whether a channel's subject is valid.
		/// </summary>
		CAdminNodesDependency m_oAdminNodeDependency;

		public CChannelDependency(CEnvironmentClass Env):base(Env) 
		{
			m_sTargetProperty = m_oEnv.GetResource(69603);
			m_oAdminNodeDependency = new CAdminNodesDependency(Env);
			m_oAdminNodeDependency.ChannelMode = true;
		}

		/// <summary>
		/// The helper reference is dropped before the base class disposes its own state.
		/// </summary>
		public override void Dispose() 
		{
			m_oAdminNodeDependency = null;
			base.Dispose();
		}
		
		/// <summary>
		/// Always returns false, so channels are never checked one by one; the out values ask for
		/// Channel nodes within the Scheduler scope to be grouped together and passed to
		/// ExecuteConsistencyCheck.
		/// </summary>
		public override bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
		{
			sGroupNodesOn = CMagicPanelNodeNames.Channel;
			sGroupType = DefaultProperties.NN;
			sScope = CMagicPanelNodeNames.Scheduler;
			return false;
		}

		//Function to validate the channel node. 
		//1.	Check SLCNode is valid or not. 
		public CConsistencyCheckResult ValidateChannel(CTreeNode oChannel, ArrayList oConsistencyCheckResults)
		{
			// A fresh result is always returned, even with no errors; callers decide whether to
			// keep it by checking ErrorsDefined.
			CConsistencyCheckResult oResult  = new CConsistencyCheckResult(oChannel,this);
			CMagicPanelSpecificHelperClass oMagicPanelSpecificHelperClass = new CMagicPanelSpecificHelperClass();

			if(m_oAdminNodeDependency.IsSubjectValid(oChannel, oMagicPanelSpecificHelperClass)== false)
			{
				oResult.AddError(ConsistencyCheck.AutoCorrectionType.INTERNAL_CONSISTENCY_CHECK, ConsistencyCheck.Result.ERROR, ConsistencyCheck.AutoCorrection.PROVIDES_AUTO_CORRECTION,m_oEnv.GetResource(10454), oChannel);
			}

			return oResult;
		}

		/// <summary>
		/// Moves every duplicate of oCurrentChannel out of oAllChannels and adds one warning to
		/// oResult that lists them.
		/// </summary>
		private void FindDuplicateChannels(CTreeNode oCurrentChannel, CConsistencyCheckResult oResult, ArrayList oAllChannels)
		{
			int iIndex = 0;
			CTreeNode oChannel = null;
			ArrayList oDifferences = new ArrayList();
			ArrayList oDuplicateChannels = new ArrayList();
			CCompareFunctionality oCompare = new CCompareFunctionality(m_oEnv);

			// Only the first hidden child of the OnAction and OffAction nodes takes part in the
			// comparison.
			CTreeNode oCurrentOnAction = oCurrentChannel.GetNode(CMagicPanelNodeNames.OnAction).GetNonVisibleNode(0);
			CTreeNode oCurrentOffAction = oCurrentChannel.GetNode(CMagicPanelNodeNames.OffAction).GetNonVisibleNode(0);
			CTreeNode oOnAction = null;
			CTreeNode oOffAction = null;

			// Property 69602 is left out of the channel comparison, so two channels that differ
			// only there still count as duplicates.
			ArrayList oPropsToIgnore = new ArrayList();
			oPropsToIgnore.Add(m_oEnv.GetResource(69602));

			while(iIndex < oAllChannels.Count)
			{
				oChannel = (CTreeNode)oAllChannels[iIndex];

				// Channels with different node names are never compared.
				if(oChannel.GetNodeName() == oCurrentChannel.GetNodeName())
				{
					//compare the channel node.
					oDifferences.Clear();
					// oDifferences is cleared only here, so any difference from the channel,
					// on-action or off-action comparison stops the match.
					oCompare.CompareNode(oCurrentChannel, oChannel, oDifferences, oPropsToIgnore, true);

					if(oDifferences.Count <= 0)
					{
						//compare the on action node.
						oOnAction = oChannel.GetNode(CMagicPanelNodeNames.OnAction).GetNonVisibleNode(0);
						oOffAction = oChannel.GetNode(CMagicPanelNodeNames.OffAction).GetNonVisibleNode(0);
						
						// If both sides lack an action, the pair still matches; if only one side
						// has it, the channel is skipped as not a duplicate.
						if(oOnAction != null && oCurrentOnAction != null)
						{
							oCompare.CompareNode(oCurrentOnAction, oOnAction, oDifferences, null, true);
						}
						else if((oOnAction == null && oCurrentOnAction != null) || 
							(oOnAction != null && oCurrentOnAction == null))
						{
							iIndex++;
							continue;
						}

						if(oDifferences.Count <=0)
						{
							//compare the off action node.
							if(oOffAction != null && oCurrentOffAction != null)
							{
								oCompare.CompareNode(oCurrentOffAction, oOffAction, oDifferences, null, true);
							}
							else if((oOffAction == null && oCurrentOffAction != null) || 
								(oOffAction != null && oCurrentOffAction == null))
							{
								iIndex++;
								continue;
							}

							// A duplicate is removed without advancing iIndex because removal
							// shifts the next item into the current slot. This also removes it
							// from the caller's working list, so later channels are not compared
							// against it again.
							if(oDifferences.Count <= 0)
							{
								oDuplicateChannels.Add(oChannel);
								oAllChannels.Remove(oChannel);
							}
							else
							{
								iIndex++;
							}
						}
						else
						{
							iIndex++;
						}
					}
					else
					{
						iIndex++;
					}
				}
				else
				{
					iIndex++;
				}
			}//while ends.

			// Only duplicates whose property 69602 is neither "0" nor empty are named in the
			// warning text, one per line, after resource text 10456.
			if(oDuplicateChannels.Count > 0 && oResult != null)
			{
				int iOuter = 0;
				string sNames = null;
				string sChannelActivitiesNo = m_oEnv.GetResource(69602);
				string sActivitiesNo = null;
				string sErrorToDisplay = m_oEnv.GetResource(10456);

				for(iOuter = 0; iOuter < oDuplicateChannels.Count; iOuter++)
				{
					sActivitiesNo = ((CTreeNode)oDuplicateChannels[iOuter]).GetPropertyValue(sChannelActivitiesNo);

					if(sActivitiesNo != "0" && sActivitiesNo != "")
					{
						if(sNames == null)
						{
							sNames = ((CTreeNode)oDuplicateChannels[iOuter]).ToString();
						}
						else
						{
							sNames = sNames + System.Environment.NewLine + ((CTreeNode)oDuplicateChannels[iOuter]).ToString();
						}
					}
				}

				sErrorToDisplay = sErrorToDisplay + System.Environment.NewLine + sNames;

				oResult.AddError(ConsistencyCheck.AutoCorrectionType.INTERNAL_CONSISTENCY_CHECK, 
					ConsistencyCheck.Result.WARNING, ConsistencyCheck.AutoCorrection.PROVIDES_AUTO_CORRECTION,
					sErrorToDisplay, oCurrentChannel);
			}
		}

		public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, CTreeNode oCTreeNodeObject, ArrayList oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults,ProgressBar oProgressBar)
		{
			CConsistencyCheckResult oResult = null;
			CTreeNode oChannel = null;

			// The single-node path runs only validation, with no duplicate search.
			if(bPerNodeConsistencyCheckRequired == true)
			{
				oResult = ValidateChannel(oCTreeNodeObject, oConsistencyCheckResults);
				if(oResult != null)
				{
					oResult.TrimToSize();
					if(oResult.ErrorsDefined == true && oConsistencyCheckResults != null)
					{
						oConsistencyCheckResults.Add(oResult);
					}
				}
			}
			else
			{
				int iIndex = 0;
				// Working copy of the group: each channel is taken out before its own duplicate
				// search, and duplicates found earlier are already gone. For example, with A, B
				// and C where B matches A, checking A leaves only C, so the pair is reported once,
				// on A.
				ArrayList oestOfChannels = new ArrayList(oGroupedNodes);

				for(iIndex = 0; iIndex < oGroupedNodes.Count; iIndex++)
				{
					oChannel = (CTreeNode)oGroupedNodes[iIndex];

					oResult = ValidateChannel(oChannel, oConsistencyCheckResults);

					if(oResult != null)
					{
						oestOfChannels.Remove(oChannel);

						// The duplicate warning goes into the same result as the validation error,
						// so one channel gives at most one result entry.
						FindDuplicateChannels(oChannel, oResult, oestOfChannels);

						oResult.TrimToSize();
						if(oResult.ErrorsDefined == true && oConsistencyCheckResults != null)
						{
							oConsistencyCheckResults.Add(oResult);
						}
					}
				}
			}
			// Only the result for the last channel handled is returned; the full set is in
			// oConsistencyCheckResults.
			return oResult;
		}

		public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			bool bReturn = true;
			string sDisplayName= "";

			// The read-only test goes through the Channel dependency registered with the
			// dependency manager, not through this instance directly.
			CChannelDependency oChannelDependency = (CChannelDependency) base.DependencyManager.GetDependencyObject(CMagicPanelNodeNames.Channel);
			bool bIsChannelReadOnly = oChannelDependency.IsChannelReadOnly(oCurrentNode);

			// A read-only channel always shows fixed resource text 89607 instead of a name built
			// from its properties.
			if(bIsChannelReadOnly == true)
			{
				sDisplayName = m_oEnv.GetResource(89607);
				oCurrentNode.m_sDisplayName = sDisplayName;
				if(oCurrentNode.LinkedTreeNode != null)
				{
					oCurrentNode.LinkedTreeNode.Text = oCurrentNode.m_sDisplayName;
				}
				return bReturn;
			}

			string sTargetPropNo = m_oEnv.GetResource(69603); //"PropNo";
			string sPropNoValue = oCurrentNode.GetPropertyValue(sTargetPropNo);
			CPropertyModifiers oPropNoModifier = oCurrentNode.m_oDefaultNode.GetDefaultPropertyModifier(sTargetPropNo);
			string sDefaultDisplayString = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
			string sChnActLNo = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(69602));

			CEnumsTranslater oEnumsTranslater = new CEnumsTranslater(m_oEnv);
			string sActType = "";
			string sActNo = "";
			string sActOnValue = "";
			// Only the first two of the three parts taken from the PropNo value are used; the
			// first is shown as its enum text from the property modifier.
			m_oSpecificHelperClass.BreakUpConnectedWith(sPropNoValue, ref sActType, ref sActNo, ref sActOnValue, '.');
			sActType = oEnumsTranslater.TranslateEnums(sActType, oPropNoModifier.Enum, true);

			// As an example, a default name "Channel", property 69602 "3", translated type "T",
			// sActNo "5" and sActOnValue "1" give "3 - Channel - T - 5/1". If property 69602 is
			// "0" or empty, the leading number is left off.
			if(sChnActLNo != "0" && sChnActLNo != "")
			{
				sDefaultDisplayString = sChnActLNo + " - " + sDefaultDisplayString;
			}
			sDefaultDisplayString = sDefaultDisplayString + " - " + sActType;

			if(sActNo != "0")
			{
				sDefaultDisplayString = sDefaultDisplayString + " - " + sActNo;
				sDefaultDisplayString = sDefaultDisplayString + "/" + sActOnValue;
			}

			oCurrentNode.m_sDisplayName = sDefaultDisplayString;
			if(oCurrentNode.LinkedTreeNode != null)
			{
				oCurrentNode.LinkedTreeNode.Text = oCurrentNode.m_sDisplayName;
			}
			return bReturn;
		}

		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			CDeletion oDeletion = (CDeletion) m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
			bool bReturn = false;
			bReturn = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

			return bReturn;
		}

		public override bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
			bool bReturn = false;
			// Base deletion runs first, and its result is what gets returned.
			bReturn = base.OnDeletion(oNodeToBeDeleted,oTreeNodeToBeDeleted);

			CTreeNode oSchedulerNode = null;
			CTreeNode oActivityNode = null;

			ArrayList oAllActivities = new ArrayList();
			string sAssociateToChannel = m_oEnv.GetResource(69712);
			string sActivityNo = m_oEnv.GetResource(69602);

			// Activities point to a channel by this channel's property-69602 value, stored in
			// their own property 69712.
			string sChanNo = oNodeToBeDeleted.GetPropertyValue(sActivityNo);
			
			// Finds the Scheduler node that holds the channel, so the activity search covers only
			// that scheduler.
			oSchedulerNode = m_oSpecificHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, CMagicPanelNodeNames.Scheduler, true);

			oAllActivities.Clear();
			((CBasicHelperClass)m_oSpecificHelperClass).GetAllOfSpecificName(oAllActivities, oSchedulerNode, CMagicPanelNodeNames.Activity, true);

			foreach(object oCurrentActivity in oAllActivities)
			{
				oActivityNode = (CTreeNode)oCurrentActivity;

				// A matching link is reset to "0", which detaches the activity from the deleted
				// channel.
				if(oActivityNode.IsEqualTo(sAssociateToChannel, sChanNo, true) == true)
				{
					oActivityNode.SetPropertyValue(sAssociateToChannel, "0");
				}
				// Every activity under the scheduler gets its display name refreshed, not only
				// those whose link was reset.
				m_oDependencyManager.UpdateDisplayNameOfNode(oActivityNode, oActivityNode.LinkedTreeNode);
			}

			return bReturn; 
		}

        public override bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			return IsChannelReadOnly(oCurrentNode);
		}

		/// <summary>
		/// True only when property 69602 converts to exactly 20. Both UpdateDisplayNameOfNode and
		/// IsDeletionCheckingOverridden depend on this check.
		/// </summary>
		public bool IsChannelReadOnly(CTreeNode oCurrentNode)
		{
			int iPas = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(69602)));
			if(iPas == 20)
			{
				return true;
			}
			return false;
		}
	}
}
