/*
 * Extends the sensor dependency's property update. When the base update succeeds and the property
 * at resource 20011 differs from its old value, the RAS node is located. The first NSB_RELAY node
 * whose property at resource 20016 is "1" then gives its physical address to the RAS property at
 * resource 62466. Any exception in these steps is swallowed, and the base result is still
 * returned.
 */
using System.Windows.Forms;
using System.Collections;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CNSB100Dependency : CSensorDependency
	{
		public CNSB100Dependency(CEnvironmentClass Env) : base(Env)
		{
			
		}
		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode,TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			bool result =  base.OnUpdateOfProperties(oCurrentNode,oCurrentTreeNode,oOldProperties);
			if(result)
			{
				try
				{
					int iPostion = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20011));
					if(iPostion != -1)
					{
						string sAddress = oCurrentNode.GetPropertyValue(iPostion);
						// Old values are indexed by the same position as the current properties,
						// so oOldProperties must follow the node's property order.
						if(sAddress != oOldProperties[iPostion].ToString())
						{
							CTreeNode oRAS = m_oHelperClass.SetSelectedTreeNode(oCurrentNode,CMagicPanelNodeNames.RAS,false);
							if(oRAS != null)
							{					
								CTreeNode oRelay0 = null;
								ArrayList oRelays = new ArrayList();
								m_oHelperClass.GetAllOfSpecificName(oRelays,oCurrentNode,CMagicPanelNodeNames.NSB_RELAY,false);
								foreach(object oLoopVariable in oRelays)
								{
									CTreeNode oRelay = (CTreeNode)oLoopVariable;
									// Only the first matching relay is used; if none matches, RAS
									// is left unchanged.
									if(oRelay.GetPropertyValue(m_oEnv.GetResource(20016)) == 1.ToString())
									{
										oRelay0 = oRelay;
										break;
									}
								}
								if(oRelay0 != null)
								{
									string sRelay0PPValue = m_oHelperClass.GetPhysicalAddress(oRelay0,m_oEnv);
									oRAS.SetPropertyValue(m_oEnv.GetResource(62466),sRelay0PPValue);
								} 
							}
						}
					}
				}
				catch
				{}
			}
			return result;
		}

	}
}
