using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// This class extends the CGenericPanelModulesDependency to provide default rules for a ENOT Module addition.
	/// By default when a ENOT module is added a CityTie node and a Keydepot node are added along with it.
	/// Further a logical Keydepot node is automatically added in the logical tree aswell.
	/// </summary>
	public class CENOTModuleDependency : CGenericPanelModulesDependency
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:CENOTModuleDependency"/> class.
		/// </summary>
		/// <param name="oEnv">The CEnvironmentClass environment handle.</param>
		public CENOTModuleDependency(CEnvironmentClass oEnv):base(oEnv)
		{
		}

		/// <summary>
		/// Realizes the pure virtual function of the base class <see cref="T:IDependency"/>.
		/// Adds the default rule for the newly added Keydepot node.
		/// </summary>
		/// <param name="oNewAddedNode">The newly added CTreeNode object.</param>
		/// <param name="oNewAddedTreeNode">The TreeNode object handle of the newly added node.</param>
		/// <param name="oDragDropEffects">The drag drop effects of the addition.</param>
		/// <returns>true/ false</returns>
		public override bool OnAfterAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode, System.Windows.Forms.DragDropEffects oDragDropEffects)
		{
			// Only a Keydepot that is a direct child of the new ENOT module gets a default rule.
			CTreeNode oKeydepot = oNewAddedNode.GetNode(CMagicPanelNodeNames.Keydepot);
			CDefaultRules oDefRule = new CDefaultRules(m_oEnv);

			if (oKeydepot != null)
			{
				// Passing the physical node lets the default rule find the matching logical key
				// depot through its assignment.
				oDefRule.DefaultKeyDepotRule(null, oKeydepot);
			}//end of if

			// Default rules are added before the base addition handling runs.
			base.OnAfterAddition (oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
			return true;
		}//end of function
		//--------------------------------------------------------------------------
		
		/// <summary>
		/// Realizes the virtual function of the base class <see cref="T:IDependency"/>.
		/// Adds the default rule for the newly added Keydepot node.
		/// </summary>
		/// <param name="oCopiedNode">The copied CTreeNode object.</param>
		/// <param name="oCopiedTreeNode">The TreeNode object handle of the copied node.</param>
		/// <returns>true/ false</returns>
		public override bool OnCopyOfMainNode(CTreeNode oCopiedNode, TreeNode oCopiedTreeNode)
		{
			// A failing default rule is ignored so the copy itself still completes and the base
			// handler still runs.
			try
			{
				CTreeNode oKeydepot = oCopiedNode.GetNode(CMagicPanelNodeNames.Keydepot);
				CDefaultRules oDefRule = new CDefaultRules(m_oEnv);

				if (oKeydepot != null)
				{
					oDefRule.DefaultKeyDepotRule(null, oKeydepot);
				}//end of if
			}
			catch(Exception)
			{
			}
			base.OnCopyOfMainNode (oCopiedNode, oCopiedTreeNode);
			return true;
		}//end of function
	}//end of class
}//end of namespace
