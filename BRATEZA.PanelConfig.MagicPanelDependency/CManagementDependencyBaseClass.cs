/*
 * Manages dependencies for management-group nodes such as zones, status groups and NAC group
 * modules. It sets the inherited dependency flags so free nodes are looked for. It suppresses the
 * dependency while the base property update runs, and it releases resources after updates and
 * deletions. After a deletion it removes a Zone, StatusGroup or NacGroupModule parent that has no
 * assigned nodes left, unless the instance flag or an environment object stored under the
 * DoNotDeleteEmptyGroups key says not to. That environment object is removed after every deletion
 * pass, so it affects a single deletion only. When a node is copied, its logical nodes with
 * optional rules are stripped from the copy.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for ManagementDependencyBaseClass.
	/// </summary>
	public class CManagementDependencyBaseClass : CSingleLogicalClassDependency
	{
		/// <summary>
		/// When true, OnAfterDeletion leaves groups in place even if they have become empty.
		/// </summary>
		bool m_bEmptyGroupsNotToBeDeleted;
		public  bool EmptyGroupsNotToBeDeleted
		{
			get
			{
				return m_bEmptyGroupsNotToBeDeleted;
			}
			set
			{
				m_bEmptyGroupsNotToBeDeleted = value;
			}
		}

		/// <summary>
		/// The key is used as an environment object name. Any object stored under it blocks the
		/// empty-group deletion in the next OnAfterDeletion call, and that call then removes it.
		/// </summary>
		public static string DoNotDeleteEmptyGroups
		{
			get
			{
				return "DoNotDeleteEmptyGroups";
			}
		}
		public static string EmptyGroupDeletionRequired
		{
			get
			{
				return "EmptyGroupDeletionRequired";
			}
		}
		public CManagementDependencyBaseClass(CEnvironmentClass Env) : base(Env)
		{
			m_bFindOutFreeNodes = true;
			m_bClearConnectedNodes = false;
			m_bSingle = false;
			m_bEmptyGroupsNotToBeDeleted = false;
		}
		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			bool bProceed = false;

			// The inherited skip flag is set only for the duration of the base update and is
			// cleared again before returning.
			m_bSkipDependency = true;
			bProceed = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode,oOldProperties);
			FreeResources();
			m_bSkipDependency = false;
			return bProceed;
		}
		
		public override bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
			// The base result is ignored, and the deletion always reports true.
			base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
			FreeResources();
			return true;
		}

		public override bool OnAfterDeletion(CTreeNode oParentCTreeNode)
		{
			base.OnAfterDeletion(oParentCTreeNode);

			// Both checks must pass. The group is checked only when the flag is false and no
			// suppressing object is present in the environment.
			if ((m_bEmptyGroupsNotToBeDeleted == false) && (m_oEnv.GetObject(DoNotDeleteEmptyGroups) == null))
			{
			// If Groups become empty after deletion, automatically delete the empty group nodes
				if ((oParentCTreeNode.GetNodeName() == CMagicPanelNodeNames.Zone) ||
					(oParentCTreeNode.GetNodeName() == CMagicPanelNodeNames.StatusGroup) ||
					(oParentCTreeNode.GetNodeName() == CMagicPanelNodeNames.NacGroupModule))
				{
					ArrayList oAssignedNodes = new ArrayList();
					ArrayList oFreeNodes = new ArrayList();

					oFreeNodes.Clear();
					oAssignedNodes.Clear();

					// Only the assigned list is used. A parent with zero assigned nodes counts as
					// empty and is deleted through NodeControl.
					base.GetAssignedAndFreeNodes(oAssignedNodes, oFreeNodes, oParentCTreeNode);

					if (oAssignedNodes.Count <= 0)
					{
						base.NodeControl.DeleteNode(oParentCTreeNode);
					}

					oFreeNodes.Clear();
					oAssignedNodes.Clear();
				}
			}

			// The marker is removed even when no group was checked, so a marker set for one
			// deletion never carries over to the next.
			m_oEnv.RemoveObject(DoNotDeleteEmptyGroups);
			return true;
		}

		public override bool OnBeforeCopy(CTreeNode oOriginalNode, CTreeNode oCopyBelow, CTreeNode oCopiedNode, ref int iIndex)
		{
			// Matching logical nodes are collected from the copied node and then removed from its
			// m_oSubNodes, so the copy leaves out those nodes and their rules.
			ArrayList oNodeList = new ArrayList();
			// // Flush out all logical nodes and it's associated rules, while copying a logical nodes
			m_oHelperClass.GetAllOfSpecificType(oNodeList, oCopiedNode, CMagicPanelNodeNames.AllLogicalNodesWithOptionalRules, false);
			// // Remove the previously created subnodes array list
			while(oNodeList.Count > 0)
			{
				// Items are taken from the front until the collected list is empty.
				oCopiedNode.m_oSubNodes.Remove((CTreeNode)oNodeList[0]);
				oNodeList.RemoveAt(0);
			}
			return true;
		}
	}
}
