/*
 * Handles deletion of an HVAC node: every sibling of the node returned by OnDoubleClick that
 * shares its out point number and physical output point is flagged to be included in all
 * validation checks. The inherited deletion then runs with m_bSingle cleared. OnDoubleClick is
 * called only to obtain that node, and the dialog file name it writes into sDT is not used.
 */
using System.Windows.Forms;
using System.Collections;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CHVACNodeDependency : CSingleLogicalClassDependency
    {
        public CHVACNodeDependency(CEnvironmentClass Env) : base(Env)
        {}


		public override bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
			bool				bTemp;
			ArrayList			oAllNodesOfTheSameBaseName	= new ArrayList();
			CTreeNode			oParentPPNode, oSameLevelNode;
			string				sDT			= null;
			string				n_sDONumbr	= m_oEnv.GetResource(20005); //"Out Point Number"
			string				n_sDOOtpt	= m_oEnv.GetResource(20010); //"Physical Output Point"

			// If OnDoubleClick returns null, the sibling list stays empty and the loop below does
			// nothing.
			oParentPPNode		= OnDoubleClick(oNodeToBeDeleted,ref sDT);
			if(oParentPPNode != null)
				oAllNodesOfTheSameBaseName	= oParentPPNode.m_oParent.m_oSubNodes;

			foreach(object oNode in oAllNodesOfTheSameBaseName)
			{
				oSameLevelNode		= (CTreeNode)oNode;
				//check whether the n_sDONumbr ('Out Point Number') and n_sDOOtpt ('Physical Output Point') are the same
				if(   oSameLevelNode.GetPropertyValue(n_sDONumbr) == oParentPPNode.GetPropertyValue(n_sDONumbr) 
					&& oSameLevelNode.GetPropertyValue(n_sDOOtpt) == oParentPPNode.GetPropertyValue(n_sDOOtpt))
				{
					oSameLevelNode.IncludeNodeInAllValidationChecks = true;
				}
			}

			// m_bSingle is false only while the base deletion runs and is set back to true
			// afterwards. The base result is what this method returns.
			m_bSingle			= false;
			bTemp				= base.OnDeletion(oNodeToBeDeleted,oTreeNodeToBeDeleted);
			m_bSingle			= true;
			return bTemp;
		}
	}
}
