using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// This class derives from CStatusNodeDependency which implements IDependency and has been built for
	/// elements which can hold a Status namely Keyswitch and Inputmodule.
	/// </summary>
	public class CECityTieDependency: CStatusNodeDependency
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:CECityTieDependency"/> class.
		/// </summary>
		/// <param name="Env">The CEnvironmentClass object handle.</param>
		public CECityTieDependency(CEnvironmentClass Env):base(Env)
		{
		}

		/// <summary>
		/// Marks false positives due to the input CECitytie node.
		/// </summary>
		/// <param name="oNodeToBeDeleted">The CECitytie node that is going to be deleted.</param>
		/// <param name="oTreeNodeToBeDeleted">The TreeNode object handle of the node that is going to be deleted.</param>
		/// <returns>true</returns>
		public override bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
			CCitytieDependency oTie = new CCitytieDependency(m_oEnv);
			// References in using function blocks are handled before base deletion removes the
			// node.
			oTie.GetUsingFBFs(oNodeToBeDeleted, null, null, true, true);
			base.OnDeletion (oNodeToBeDeleted, oTreeNodeToBeDeleted);
			return true;
		}//end of function
		//---------------------------------------------------------


		/// <summary>
		/// Marks false positives due to the input CECitytie node.
		/// </summary>
		/// <param name="oCurrentNode">The updated CECitytie node.</param>
		/// <param name="oCurrentTreeNode">The TreeNode object handle of the updated node.</param>
		/// <param name="oOldProperties">The properties before the update.</param>
		/// <returns>true</returns>
		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			CCitytieDependency oTie = new CCitytieDependency(m_oEnv);
			base.OnUpdateOfProperties (oCurrentNode, oCurrentTreeNode, oOldProperties);
			// Without the old properties there is nothing to compare, so references are left as
			// they are.
			if (oOldProperties != null)
			{
				// The last flag is false here, unlike deletion, so updates are treated differently
				// from removal.
				oTie.GetUsingFBFs(oCurrentNode, oOldProperties, null, true, false);
			}//end of if
			return true;
		}//end of function
		//---------------------------------------------------------
	}//end of class
}//end of namespace
