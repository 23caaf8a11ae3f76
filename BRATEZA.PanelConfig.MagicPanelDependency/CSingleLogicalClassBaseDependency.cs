/*
 * Base dependency for nodes built on single logical classes. The two-argument lookup methods pass
 * the node's own properties to four-argument overloads. Adding a node applies default rules and
 * records newly added sensor tree nodes for selection.
 */
using System.Collections;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary class="cs">
	/// CSingleLogicalClassBaseDependency:
	/// Should be the class for all the classes which are based on single logical classes.
	/// Holds everything about the single logical class dependencies
	/// </summary>
	public class CSingleLogicalClassBaseDependency:CGenericSIDependency
	{
		public CSingleLogicalClassBaseDependency(CEnvironmentClass Env) : base(Env) { }
		public virtual void GetAssignedAndFreeNodes(ArrayList oAssignedNodes, ArrayList oFreeNodes, CTreeNode oMangementNode) 
		{
			GetAssignedAndFreeNodes(oAssignedNodes, oFreeNodes, oMangementNode, oMangementNode.GetProperties());
		}
		public virtual void GetAssignedNodes(ArrayList oAssignedNodes, CTreeNode oNodeInQuestion)
		{
			GetAssignedNodes(oAssignedNodes, oNodeInQuestion, oNodeInQuestion.GetProperties());
		}

		/// <summary>
		/// Does nothing here, so the lists stay unchanged unless a derived class overrides this
		/// overload.
		/// </summary>
		public virtual void GetAssignedAndFreeNodes(ArrayList oAssignedNodes, ArrayList oFreeNodes, CTreeNode oNodeInQuestion, ArrayList oProperties) 
		{
		}
		public virtual void GetAssignedNodes(ArrayList oAssignedNodes, CTreeNode oNodeInQuestion, ArrayList oProperties) 
		{
		}

		public override bool OnAfterAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
		{
			// Default rules are added before the base addition handler runs.
			CDefaultRules oDefaultRules = new CDefaultRules(m_oEnv);
			oDefaultRules.AddDefaultRulesFor(oNewAddedNode);

			base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);

            oDefaultRules = null;

            // The stored new-selection node is always cleared first, then set again only for nodes
            // of the AllSensors type. The method returns true whatever the base returns.
            m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
            if (oNewAddedNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors) == true)
            {
                m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode, oNewAddedTreeNode);
            }
			return true;
		}
	}
}
