/*
 * Whenever its properties are updated, an IO module input derives the value for the property named
 * by resource 20010 from its usage type, then continues with the inherited sensor update.
 */
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CIOModuleInputDependency.
	/// </summary>
	public class CIOModuleInputDependency : CSensorDependency
	{
        public CIOModuleInputDependency(CEnvironmentClass Env) : base(Env)
        {
			m_oHelper=new CExtendedHelperClass();
		}

		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode, System.Collections.ArrayList oOldProperties)
		{
			m_sUsageType = m_oHelper.GetSaveValue(m_oEnv.GetResource(20059),oCurrentNode);

			// Supervisory and trouble usages both map to the point type, and an input usage maps
			// to the input type. For any other usage, m_sSiType keeps the value from the previous
			// call (null before the first) and that value is still written.
			if(m_sUsageType == COtherEnums.MP_UT_SUPERVISORY || m_sUsageType == COtherEnums.MP_UT_TROUBLE)
			{
				m_sSiType = CAllSiTypes.MP_SI_POINT;
			}
			else if(m_sUsageType == CAllSiTypes.MP_SI_INPUT)
			{
				m_sSiType = CAllSiTypes.MP_SI_INPUT;
			}

			oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20010),m_sSiType);
			return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
		}
		
		private string						 m_sUsageType;
		private string						 m_sSiType;
		private CExtendedHelperClass		 m_oHelper		= null;

	}
}
