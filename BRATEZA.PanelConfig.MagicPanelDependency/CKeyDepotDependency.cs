using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// This dependency is used to control that if you have copied the information from an external keydepot,
	/// then the Key Depot(Ext) text should be changed to Key Depot(Int). Also, the Aux Power without port node
	/// which is already created below this node is deleted.
	/// </summary>
	public class CKeyDepotDependency : CStatusNodeDependency
	{
		public CKeyDepotDependency(CEnvironmentClass oEnv) : base(oEnv)
        {
		}

		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode, System.Collections.ArrayList oOldProperties)
		{
			string				sTemp				= m_oEnv.GetResource(20005);//external key depot
			// Property position and old value are read by index, so oOldProperties must keep the
			// same order as the node's properties.
			int					iPosition			= oCurrentNode.GetPropertyPosition(sTemp);
			int					iNewValue			= CBasicHelperClass.ConvertToInt((oCurrentNode.GetPropertyValue(iPosition)));
			int					iOldValue			= CBasicHelperClass.ConvertToInt(oOldProperties[iPosition].ToString());
			ArrayList			oAllOfSameName		= new ArrayList();//used as a dummy - if this variable is not declared then it will take Sensors from the Central Panel into consideration
			CTreeNode			oTree				= null;

			// Acts only when the value changes to 0; a value that is already 0 does nothing.
			if( iNewValue == 0 && iNewValue != iOldValue)
			{
				// The local list keeps the search within this parent instead of taking in sensors
				// from the whole panel.
				m_oHelperClass.GetAllOfSpecificName(oAllOfSameName,oCurrentNode.m_oParent,CMagicPanelNodeNames.AuxPowerWithoutPort,false);

				if(oAllOfSameName.Count > 0)
				{
					// Only the first aux-power-without-port node found is reset.
					oTree			= (CTreeNode)oAllOfSameName[0];

					oTree.SetPropertyValue(sTemp,"0");
					m_oDependencyManager.UpdateDisplayNameOfNode(oTree,oTree.LinkedTreeNode);
				}
			}
			
			return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
		}
	}
}
