/*
 * Governs LSN bus nodes. Capacity checks go to CSensorCounter, and a drag-drop is accepted only if
 * the target's LSN dependency reports room and the sensors fit there. Communication addresses are
 * re-sequenced after copies and deletions. A copy is handled in two steps: OnBeforeCopy sets
 * CSensorDependency.DoNotProcessCopyMove and an environment marker, and OnCopyOfMainNode clears
 * both before handling the copied bus as a whole. When the parent matches T_Tap, the parent is not
 * re-addressed; instead, only copied sensors whose address clashes with the sibling LSN bus get a
 * new value.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CLSNBusDependency.
	/// </summary>
	public class CLSNBusDependency : CGenericSIDependency
	{
        #region Members
        private ArrayList             m_oAllNodes; //AllSensorsInSameName is incorrect when different sensor groups have the same name. hence this variable
        private string                m_sLoopPropertyName;
		private CComAdrRelated		  m_oComAdrRelated;
		/// <summary>
		/// Takes the second ';'-separated section of resource 91085 and returns the third
		/// ','-separated item of it. It throws IndexOutOfRangeException if the resource has fewer
		/// sections or items.
		/// </summary>
		protected string T_Tap			{get{return m_oEnv.GetResource(91085).Split(';')[1].Split(',')[2];}} 
		#endregion

		#region Constructor
		public CLSNBusDependency(CEnvironmentClass Env) : base(Env)
		{
			m_oAllNodes				= new ArrayList(1);
			m_oComAdrRelated		= null;
			m_sLoopPropertyName		= m_oEnv.GetResource(20044);
		}
		#endregion

		#region Overrides
		public override int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			return CSensorCounter.GetAvailable(oBelow,oNodeToAdd,oAllNodesOfTheSameType,oAllNodesOfTheSameName,oAlreadyAddedNodes);
		}

		public override int GetAvailableForMove(CTreeNode oBelow, CTreeNode oMovedOrCopiedNode, CDefaultNode oNodeToAdd, System.Windows.Forms.DragDropEffects oDragDropEffects)
		{
			return CSensorCounter.GetAvailableForMove(oBelow,oMovedOrCopiedNode,oNodeToAdd,oDragDropEffects);
		}

		/// <summary>
		/// Returns true for every drop and every effect, so moves of this node go through
		/// CheckMoveRequest.
		/// </summary>
		public override bool IsMoveCheckingOverridden(CTreeNode oCTreeNodeDroppedItem,CTreeNode oCTreeNodeDroppedAt, DragDropEffects oDragDropEffects)
		{
			return true;
		}

		public override bool CheckMoveRequest(CTreeNode oCTreeNodeDroppedItem, CTreeNode oCTreeNodeDroppedAt, DragDropEffects oDragDropEffects)
		{
			CSensorDependency	oSensorDependency			= new CSensorDependency(m_oEnv);
			bool                 bReturn                    = true;
			CTreeNode            oOriginalParent            = oCTreeNodeDroppedItem.m_oParent;
			CLSNDependency       oLSN;
			SortedList		     oSpecificMessagePlaceHolders;


			//This maybe difference between the Lsn1500Incom and the Lsn1500Outcom
			oLSN				    = (CLSNDependency)DependencyManager.GetDependencyObject(oCTreeNodeDroppedAt.GetNodeName());
			// Capacity is asked of the drop target's own dependency. A result of zero or less
			// rejects the drop with message 3 for a move and message 4 for a copy.
			if(oLSN.GetAvailable(oCTreeNodeDroppedAt,oCTreeNodeDroppedItem.m_oDefaultNode,null,null,null) <= 0)
			{
				oSpecificMessagePlaceHolders 	= new SortedList();
				oSpecificMessagePlaceHolders.Add(CKeys.NodeUnderConsideration,oCTreeNodeDroppedItem);
				bReturn				= false;
				// Any previously generated error message is removed before the new one is shown.
				m_oEnv.RemoveObject(CKeys.GeneratedErrorMessage);
				if(oDragDropEffects == DragDropEffects.Move)
					DisplayMessages.GetMessage(3,0,3,3,oSpecificMessagePlaceHolders,null);
				else
					DisplayMessages.GetMessage(4,0,3,3,oSpecificMessagePlaceHolders,null);
			}
			else
			{
				// AreSensorsPossible is evaluated as if the item already sat under the drop
				// target, by re-parenting it temporarily. The original parent is restored before
				// the counter check.
				oCTreeNodeDroppedItem.m_oParent	= oCTreeNodeDroppedAt;
				bReturn						= oSensorDependency.AreSensorsPossible(oCTreeNodeDroppedItem,oCTreeNodeDroppedItem,true);
				oCTreeNodeDroppedItem.m_oParent	= oOriginalParent;
				oSensorDependency			= null;
				if(bReturn)
				{
					// The counter is initialised before GetAvailableForMove. Here a result of zero
					// is accepted, unlike the check above, and a negative result gives the same
					// move/copy message.
					CSensorCounter.Init(m_oEnv);
					bReturn			= CSensorCounter.GetAvailableForMove(oCTreeNodeDroppedAt,oCTreeNodeDroppedItem,oCTreeNodeDroppedItem.m_oDefaultNode,oDragDropEffects) >= 0;
					if(!bReturn)
					{
						oSpecificMessagePlaceHolders = new SortedList();
						oSpecificMessagePlaceHolders.Add(CKeys.NodeUnderConsideration,oCTreeNodeDroppedItem);
						m_oEnv.RemoveObject(CKeys.GeneratedErrorMessage);
						if(oDragDropEffects == DragDropEffects.Move)
							DisplayMessages.GetMessage(3,0,3,3,oSpecificMessagePlaceHolders,null);
						else
							DisplayMessages.GetMessage(4,0,3,3,oSpecificMessagePlaceHolders,null);
					}
				}
			}
			return bReturn;
		}
		
		public override bool OnBeforeCopy(BRATEZA.PanelConfig.Common.CTreeNode oOriginalNode, BRATEZA.PanelConfig.Common.CTreeNode oCopyBelow, BRATEZA.PanelConfig.Common.CTreeNode oCopiedNode, ref int iIndex)
		{
			// Both markers are set before the base copy handling, so per-sensor address processing
			// is held back while the bus is copied.
			CSensorDependency.DoNotProcessCopyMove=true;
			m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency,GeneralEnums.DoNotExecuteComAdrDependency);
			return base.OnBeforeCopy (oOriginalNode, oCopyBelow, oCopiedNode, ref iIndex);
		}

		public override bool OnCopyOfMainNode(BRATEZA.PanelConfig.Common.CTreeNode oCopiedNode, System.Windows.Forms.TreeNode oCopiedTreeNode)
		{
			CTreeNode oCopyBelow = oCopiedNode.m_oParent;
			CSensorDependency.DoNotProcessCopyMove=false;
			// Both markers are cleared before the base handling of the copied main node, so
			// address work triggered from there runs normally.
			m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
			base.OnCopyOfMainNode (oCopiedNode, oCopiedTreeNode);

			if(m_oComAdrRelated == null) m_oComAdrRelated = CComAdrRelated.GetInstance();


			// Outside a T_Tap parent, the whole parent is re-addressed. OnlyUpdateDisplayName is
			// true only around that one call.
			if(!oCopyBelow.IsEqualTo(m_oEnv.GetResource(20080),T_Tap,true))
			{

				CComAdrRelated.OnlyUpdateDisplayName = true;
				m_oComAdrRelated.UpdateCommunicationAddress(oCopyBelow,null,m_oEnv);
				CComAdrRelated.OnlyUpdateDisplayName = false;


			}
			else
			{
				int					iCount;
				CTreeNode			oOtherLSNBusNode			= null;
				CTreeNode			oCurrentNode				= null;
				iCount = 0;
				// Looks for a sibling LsnBus other than the copy. If several exist, the last one
				// in sub-node order is kept.
				for(;iCount<oCopiedNode.m_oParent.m_iNoOfSubNodes;iCount++)
				{
					oCurrentNode = oCopiedNode.m_oParent.GetNode(iCount);
					if(oCurrentNode.GetNodeName() == CMagicPanelNodeNames.LsnBus)
						if(oCopiedNode != oCurrentNode)
							oOtherLSNBusNode = oCurrentNode;
				}
				if(oOtherLSNBusNode != null)
				{
					int					iCountSnr;
					CExtendedHelperClass oExtendedHelper		= new CExtendedHelperClass();
					string[]			sPropertyToCheck		= {m_oEnv.GetResource(20011)}; //comaddress
					//This is for the LSN buses which are on the same level
					ArrayList			oAllChildLSNs;
					ArrayList			oOrderedOtherChildLSNs;
					CTreeNode			oSensor;									
					//This is for the LSN buses which are on the same level
					oAllChildLSNs 			= new ArrayList();//plant bus subnodes
					oOrderedOtherChildLSNs	= new ArrayList();//system bus subnodes

					// The first list holds the sensors below the copied bus; the second holds the
					// sensors below its parent.
					oExtendedHelper.GetAllOfSpecificType(oAllChildLSNs,oCopiedNode,CMagicPanelNodeNames.AllSensors,true);
					oExtendedHelper.GetAllOfSpecificType(oOrderedOtherChildLSNs,oCopiedNode.m_oParent,CMagicPanelNodeNames.AllSensors,true);

					//search for the corresponding node and delete the node from the system bus and add it on the plant bus
					iCount = 0;
					for(;iCount<oAllChildLSNs.Count;iCount++)
					{
						// A copied sensor is reassigned only when the other bus already has a
						// sensor with the same comaddress value.
						if(oExtendedHelper.SearchForNode(true,false,true,new string[]{CMagicPanelNodeNames.AllSensors},null,
							oOtherLSNBusNode,sPropertyToCheck,new string[]{((CTreeNode)oAllChildLSNs[iCount]).GetPropertyValue(m_oEnv.GetResource(20011))}) != null)
						{
							iCountSnr = 0;
							oSensor = (CTreeNode)oAllChildLSNs[iCount];
							// The sensor is taken out of the comparison list while a new value is
							// chosen against the others. It is then put back so sensors handled
							// later in the loop see its new value.
							oOrderedOtherChildLSNs.Remove(oSensor);
							//check the comAddress for the comAdress
							oExtendedHelper.FillUpWithFirstAvailable(oSensor,oOrderedOtherChildLSNs,m_oEnv.GetResource(20011),500,1);
							oOrderedOtherChildLSNs.Add(oSensor);
							UpdateDisplayNameOfNode(oSensor,oSensor.LinkedTreeNode);
						}
					}
				}
			}
			return true;
		}

		public override bool OnAfterDeletion(CTreeNode oParentCTreeNode)
		{
			CExtendedHelperClass oHelper = new CExtendedHelperClass();
			// The LSN module is located before the base deletion runs, and re-addressing follows
			// only afterwards.
			CTreeNode oLSNModule = oHelper.SetSelectedPPTypeNode(oParentCTreeNode,CMagicPanelNodeNames.AllLSNModules,true);
			base.OnAfterDeletion (oParentCTreeNode);

			// As after a copy, a T_Tap module is not re-addressed; otherwise addresses are
			// recomputed with OnlyUpdateDisplayName set only during the call.
			if(!oLSNModule.IsEqualTo(m_oEnv.GetResource(20080),T_Tap,true))
			{
				if(m_oComAdrRelated == null) m_oComAdrRelated = CComAdrRelated.GetInstance();
				CComAdrRelated.OnlyUpdateDisplayName = true;
				m_oComAdrRelated.UpdateCommunicationAddress(oLSNModule,null,m_oEnv);
				CComAdrRelated.OnlyUpdateDisplayName = false;
			}
			
			return true;
		}


		/// <summary>
		/// Disposes the CComAdrRelated object if one was obtained, then clears the node list and
		/// sets it to null.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
			if(m_oComAdrRelated != null)
			{
				m_oComAdrRelated.Dispose();
				m_oComAdrRelated = null;
			}
			this.m_oAllNodes.Clear();
			this.m_oAllNodes = null;

		}



		#endregion
	}
}
