using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CGeneralAdministration.
	/// </summary>
	public class CGeneralAdministrationDependency : CAllActivationAdminDependency
	{
        public CGeneralAdministrationDependency(CEnvironmentClass Env) : base(Env)
        {}


		/// <summary>
		/// Prefers the dialog file of a sibling activation node that is not an administration node,
		/// so the admin node opens the same dialog as its matching activation node.
		/// </summary>
		public override CTreeNode OnDoubleClick(CTreeNode oNodeDoubleClickedUpon, ref string sDialogResourceFile)
		{
			ArrayList oOrderedSameLevelElements = new ArrayList();
			CTreeNode oParent		= oNodeDoubleClickedUpon.m_oParent;
			oParent.GetAllPossibleSubNodes(oOrderedSameLevelElements);
			CDefaultNode oDefaultNode; 
			foreach(object oNode in oOrderedSameLevelElements)
			{
				oDefaultNode	= (CDefaultNode)oNode;
				//consider other nodes instead of itself
				//consider only activation nodes
				//and only if that another activation node has a file which its admin version has or has not
				if(   oDefaultNode.IsType(CMagicPanelNodeNames.AllActivationNodes) 
					&& !oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation) 
					&& oDefaultNode.m_oDefaultProperties.Contains(DefaultProperties.ppDialogFile))
				{
					sDialogResourceFile	= (string)oDefaultNode.m_oDefaultProperties[DefaultProperties.ppDialogFile];
					return oNodeDoubleClickedUpon;
				}
			}

			// Falls back to the node's own dialog file; if neither exists, the resource file is
			// left unchanged.
			if(oNodeDoubleClickedUpon.m_oDefaultNode.m_oDefaultProperties.Contains(DefaultProperties.ppDialogFile))
			{
				sDialogResourceFile	= (string)oNodeDoubleClickedUpon.m_oDefaultNode.m_oDefaultProperties[DefaultProperties.ppDialogFile];
				return oNodeDoubleClickedUpon;
			}

			return oNodeDoubleClickedUpon;
		}

	}
}
