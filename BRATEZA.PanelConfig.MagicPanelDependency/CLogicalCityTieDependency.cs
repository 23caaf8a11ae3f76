/*
 * Before a logical city tie node is deleted, the first free node of the same name found by
 * GetAssignedAndFreeNodes is passed to GetUsingFBFs on a new CCitytieDependency. The inherited
 * deletion then runs, and true is returned whatever the base result was.
 */
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CLogicalCityTieDependency.
	/// </summary>
	public class CLogicalCityTieDependency : CSingleLogicalClassDependency
	{
		public CLogicalCityTieDependency(CEnvironmentClass Env) : base(Env)
        {}


		public override bool OnDeletion(CTreeNode oNodeToBeDeleted, System.Windows.Forms.TreeNode oTreeNodeToBeDeleted)
		{
			ArrayList		oFreeToUse			= new ArrayList();
			ArrayList		oAllSameLogLocNode	= new ArrayList();
			CTreeNode		oSameLogLocNode		= null;
			CCitytieDependency oCitytieDependency	= new CCitytieDependency(m_oEnv);

			//Get this node and all the free Nodes of the same name
			GetAssignedAndFreeNodes(oFreeToUse, oAllSameLogLocNode, oNodeToBeDeleted);

			// When no free node is found, only the base deletion is performed.
			if(oFreeToUse.Count >0)
			{
				oSameLogLocNode	= (CTreeNode)oFreeToUse[0];
				if(oSameLogLocNode != null)
					oCitytieDependency.GetUsingFBFs(oSameLogLocNode,null,null,true,true);
			}

			base.OnDeletion(oNodeToBeDeleted,oTreeNodeToBeDeleted);
			return true;
		}
	}
}
