/*
 * Classifies a NAC group by the NAC types of its assigned nodes. It also tells whether a group
 * made only of NAC zones is synchronized, by reading a property on the first assigned node's
 * parent. Both methods rebuild the assigned and free lists on every call through the inherited
 * GetAssignedAndFreeNodes.
 */
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency.NACMgmtRelated;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CNACGroupDependency.
	/// </summary>
	public class CNACGroupDependency : CManagementDependencyBaseClass
	{
		public CNACGroupDependency(CEnvironmentClass Env) : base(Env)
		{
		}

		/// <summary>
		/// Returns Empty when no nodes are assigned. Otherwise it starts from the first assigned
		/// node's type and scans the others only if that type is NACZone or LsnNACZone. Finding the
		/// other zone kind gives MixedNACZones, for example NACZone, NACZone, LsnNACZone. Any other
		/// first type is returned as it is.
		/// </summary>
		public NACGroupType GetNACGroupType(CTreeNode oCurrentNode)
		{
			NACGroupType	iRetVal		= NACGroupType.NotDefined;
			ArrayList       oAssigned	= new ArrayList();
            ArrayList       oFreeNodes	=	new ArrayList();

			GetAssignedAndFreeNodes(oAssigned, oFreeNodes, oCurrentNode);

			if (oAssigned.Count == 0)
			{
				iRetVal	= NACGroupType.Empty;
			}
			else
			{
				CTreeNode oReferNode = (CTreeNode)oAssigned[0];
				string	sNodeName = oReferNode.GetNodeName();
				
				iRetVal  = m_oSpecificHelperClass.GetNACType (oReferNode, m_oEnv);

				if (iRetVal == NACGroupType.NACZone)
				{
					foreach (CTreeNode oNode in oAssigned)
					{
						if (m_oSpecificHelperClass.GetNACType (oNode, m_oEnv) == NACGroupType.LsnNACZone)
						{
							iRetVal	= NACGroupType.MixedNACZones;
							break;
						}
					}
				}
				else if (iRetVal == NACGroupType.LsnNACZone)
				{
					foreach (CTreeNode oNode in oAssigned)
					{
						if (m_oSpecificHelperClass.GetNACType (oNode, m_oEnv) == NACGroupType.NACZone)
						{
							iRetVal	= NACGroupType.MixedNACZones;
							break;
						}
					}
				}
			}
			return iRetVal;
		}

        /// <summary>
        /// Only a pure NACZone group can be synchronized. The property named by resource 62504 on
        /// the first assigned node's parent must convert to a value other than zero.
        /// </summary>
        public bool IsSynchronizedGroup(CTreeNode oCurrentNode)
		{
			bool			bRetVal		= false;
			ArrayList       oAssigned	= new ArrayList();
			ArrayList       oFreeNodes	= new ArrayList();
			string			sResource	= m_oEnv.GetResource (62504);
			string			sSyncValue;


			NACGroupType	iGroupType	= GetNACGroupType (oCurrentNode);

			if (iGroupType == NACGroupType.NACZone)
			{
				GetAssignedAndFreeNodes(oAssigned, oFreeNodes, oCurrentNode);
				
				if (oAssigned.Count > 0)
				{
					CTreeNode oReferNode = (CTreeNode)oAssigned[0];

					sSyncValue	 = oReferNode.m_oParent.GetPropertyValue (sResource);
					if (CBasicHelperClass.ConvertToInt (sSyncValue)	!= 0)
						bRetVal		= true;
				}
			}
			return bRetVal;
		}
	}
}
