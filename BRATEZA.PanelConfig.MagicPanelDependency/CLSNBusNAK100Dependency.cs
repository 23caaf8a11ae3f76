/*
 * Decides how many of this bus node can be added or moved by handing the counts to CSensorCounter,
 * and keeps node data consistent around edits. On addition it copies the resource-20044 property
 * from the node's grandparent onto the new node and rebuilds its display name. After deletion it
 * updates communication addresses through a CComAdrRelated instance that is fetched on first need
 * and released in Dispose.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for LSNBusNAK100Dependency.
	/// </summary>
	public class CLSNBusNAK100Dependency:CNodeDependency
	{
		#region fields
		private System.Collections.ArrayList m_oAllNodes;
		// All nodes of the same Type in the hierarchy starting at e.g. line
        private CComAdrRelated m_oComAdrRelated;
		#endregion fields

		#region properties
		protected string T_Tap
		{
			get
			{
				// Takes the second ';'-separated part of resource 91085 and returns its third
				// ','-separated item; an IndexOutOfRangeException is thrown if the resource has
				// fewer parts or items.
				string[] oTap = m_oEnv.GetResource(91085).Split(';')[1].Split(',');
				return oTap[2];

			}
		}	
		#endregion properties

		#region public methods
		public CLSNBusNAK100Dependency(CEnvironmentClass Env):base(Env)
		{
            m_oAllNodes = new ArrayList(1);
            m_oComAdrRelated = null;
		}

		public override int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, 
										 ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName,
										 ArrayList oAlreadyAddedNodes)
		{
			// No checks of its own: the count is whatever CSensorCounter computes from the given
			// lists.
			return CSensorCounter.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
		}

        public override int GetAvailableForMove(CTreeNode oBelow, CTreeNode oMovedOrCopiedNode, CDefaultNode oNodeToAdd, DragDropEffects oDragDropEffects)
        {
            return CSensorCounter.GetAvailableForMove(oBelow, oMovedOrCopiedNode, oNodeToAdd, oDragDropEffects);
        }

		public override bool OnAddition(CTreeNode NewAddedNode, TreeNode NewAddedTreeNode) 
		{
			base.OnAddition(NewAddedNode, NewAddedTreeNode);
			
			// make NAK-100 ML-Bus rely at longloops  of the Nailing, if  Nailing  are added prior
			// to the ML-Bus NAK-100, i.e. ML-Bus displayname is rebuild
			string strLoop = null;
			// Assumes the new node sits two levels below the node holding the loop value; a
			// missing parent or grandparent throws NullReferenceException.
			CTreeNode oNailingSystem = NewAddedNode.m_oParent.m_oParent;

			// set instID of Magicstar loop to line
			strLoop = oNailingSystem.GetPropertyValue(m_oEnv.GetResource(20044));
			NewAddedNode.SetPropertyValue(m_oEnv.GetResource(20044), strLoop);

			// Runs after the property copy so the rebuilt name reflects the new loop value.
			UpdateDisplayNameOfNode (NewAddedNode, NewAddedTreeNode);

			return true;
		}

		public override bool OnAfterDeletion(CTreeNode oParentCTreeNode)
		{
            CExtendedHelperClass oExtendedHelper = new CExtendedHelperClass();
            CTreeNode oSelectedPPType = null;

            oSelectedPPType = oExtendedHelper.SetSelectedPPTypeNode(oParentCTreeNode, CMagicPanelNodeNames.AllLSNModules, true);

            // Address update is skipped when the selected node's resource-20080 property equals
            // T_Tap.
            if (!oSelectedPPType.IsEqualTo(m_oEnv.GetResource(20080), T_Tap, true))
            {
                if (this.m_oComAdrRelated == null)
                {
                    this.m_oComAdrRelated = CComAdrRelated.GetInstance();
                }

                this.m_oComAdrRelated.UpdateCommunicationAddress(oSelectedPPType, null, m_oEnv);
            }
			return true;
		}

        public override void Dispose()
        {
            base.Dispose();

            // The instance only exists if a deletion reached the update branch, hence the null
            // check.
            if (this.m_oComAdrRelated != null)
            {
                this.m_oComAdrRelated.Dispose();
                this.m_oComAdrRelated = null;
            }
			m_oAllNodes.Clear();
			m_oAllNodes = null;
        }
		#endregion public methods
	}
}
