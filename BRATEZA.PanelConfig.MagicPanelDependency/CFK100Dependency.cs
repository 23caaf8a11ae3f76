using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CFK100Dependency.
	/// </summary>
	public class CFK100Dependency : CSensorDependency
	{
		/*The logic behind this dependency is based on the sensor counting mechanism for Loop Bus supporting controller devices. 
		 Update the same digitInt(0 to 9) for the same CommAdr(0-99)for different sensors and move ahead simultaneously.
	 
		*/
        #region Members
        private ArrayList               m_oAllNodes; //AllSensorsInSameName is incorrect when different sensor groups have the same name. hence this variable
		private CComAdrRelated			m_oComAdrRelated;
        #endregion

		#region Constructor
		public CFK100Dependency(CEnvironmentClass Env) : base(Env)
		{
			m_oAllNodes		= new ArrayList(1);
			m_oComAdrRelated= null;
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Sensor counting for add and move is handed to CSensorCounter so this node follows the
		/// same limits as other loop-bus devices.
		/// </summary>
		public override int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			return CSensorCounter.GetAvailable(oBelow,oNodeToAdd,oAllNodesOfTheSameType,oAllNodesOfTheSameName,oAlreadyAddedNodes);
		}

		public override int GetAvailableForMove(CTreeNode oBelow, CTreeNode oMovedOrCopiedNode, CDefaultNode oNodeToAdd, System.Windows.Forms.DragDropEffects oDragDropEffects)
		{
			return CSensorCounter.GetAvailableForMove(oBelow,oMovedOrCopiedNode,oNodeToAdd,oDragDropEffects);
		}

		/// <summary>
		/// After deletion of the sensor nodes(node), the other sensor nodes are reallocated their Comm Addresses.
		/// </summary>
		/// <param name="oParentCTreeNode"></param>
		public override bool OnAfterDeletion(CTreeNode oParentCTreeNode)
		{
			CExtendedHelperClass oHelper	= new CExtendedHelperClass();
		    // Looks for an enclosing LSN300 module first and falls back to an LSN1500 module; if
		    // neither is found, null is passed on to the address update.
		    CTreeNode            oLSNModule	= oHelper.SetSelectedTreeNode(oParentCTreeNode,CMagicPanelNodeNames.Lsn300Module,true);

		    if(oLSNModule == null)   
				oLSNModule	= oHelper.SetSelectedTreeNode(oParentCTreeNode,CMagicPanelNodeNames.Lsn1500Module,true);

			// The address helper is fetched lazily from its shared instance and kept until
			// Dispose.
			if(m_oComAdrRelated == null) m_oComAdrRelated = CComAdrRelated.GetInstance();
			// Re-sequences the communication addresses of the remaining sensors under the module
			// after a deletion.
			m_oComAdrRelated.UpdateCommunicationAddress(oLSNModule,null,m_oEnv);

			return true;
		}


		/// <summary>
		/// Disposes the cached address helper and clears the node list; the object must not be used
		/// afterwards.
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
