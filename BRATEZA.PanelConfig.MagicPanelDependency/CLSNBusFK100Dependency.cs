using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// This dependency is used to control the LSN buses of the FK100 Panel.
	/// No LSN1500-OUTCOM and LSN1500-INCOM nodes can come below the FK100 Node.
	/// Since the FK100 Panel does not act as a bus.
	/// </summary>
	public class CLSNBusFK100Dependency : CNodeDependency
	{

		#region Members
		/*The logic behind this dependency is based on the sensor counting mechanism for LSN supporting controller devices. 
		 Update the same digitInt(0 to 9) for the same CommAdr(0-99)for different sensors and move ahead simultaneously.
	 
		*/
		private CComAdrRelated				m_oComAdrRelated;
		/// <summary>
		/// Same resource parsing as in the general LSN bus: the third comma field of the second
		/// semicolon section.
		/// </summary>
		protected string T_Tap					{get{return m_oEnv.GetResource(91085).Split(';')[1].Split(',')[2];}} 
		#endregion


		#region Constructor
		public CLSNBusFK100Dependency(CEnvironmentClass Env) : base(Env)
		{}
		#endregion

		#region OverRides
		public override int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			return CSensorCounter.GetAvailable(oBelow,oNodeToAdd,oAllNodesOfTheSameType,oAllNodesOfTheSameName,oAlreadyAddedNodes);
		}

		public override int GetAvailableForMove(CTreeNode oBelow, CTreeNode oMovedOrCopiedNode, CDefaultNode oNodeToAdd, System.Windows.Forms.DragDropEffects oDragDropEffects)
		{
			return CSensorCounter.GetAvailableForMove(oBelow,oMovedOrCopiedNode,oNodeToAdd,oDragDropEffects);
		}


		/// <summary>
		/// This function is used to make sure that the sensor comAddress is recalculated and properly resequenced if a Node
		/// is deleted from the Site,Plant,System directly. 
		/// </summary>
		/// <param name="oParentCTreeNode">The parent of the deleted node.</param>
		public override bool OnAfterDeletion(CTreeNode oParentCTreeNode)
		{
			CExtendedHelperClass oHelper		= new CExtendedHelperClass();
			CTreeNode            oLSNModule		= null;
			oLSNModule							= oHelper.SetSelectedPPTypeNode(oParentCTreeNode,CMagicPanelNodeNames.AllLSNModules,true);
			// Unlike the general LSN bus, this does a full re-addressing and not just a display
			// refresh; a null module throws here.
			if(!oLSNModule.IsEqualTo(m_oEnv.GetResource(20080),T_Tap,true))
			{
				if(m_oComAdrRelated == null) m_oComAdrRelated = CComAdrRelated.GetInstance();
				m_oComAdrRelated.UpdateCommunicationAddress(oLSNModule,null,m_oEnv);
			}
			return true;
		}


		public override void Dispose()
		{
			base.Dispose();
			if(m_oComAdrRelated != null)
			{
				m_oComAdrRelated.Dispose();
				m_oComAdrRelated = null;
			}
		

		}
		#endregion
	}
}
