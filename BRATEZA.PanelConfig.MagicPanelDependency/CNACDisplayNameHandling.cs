/*
 * Appends a status suffix to the display name of a NAC module or LSN NAC node when its aux-power
 * or battery child has a zero value in the property named by m_sSiNumber. The result is then
 * written to the linked WinForms tree node. A call made on an aux-power or battery node is
 * redirected to its parent. The caller can ask for the registered dependency object (NAC_Module or
 * AllSensors) to rebuild the base display name first. The dependency manager and the resource
 * strings are fetched once in the constructor.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for NACDisplayNameHandling.
	/// </summary>
	public class CNACDisplayNameHandling
	{
		private string m_sNoAuxPower;
		private string m_sNoBattery;
		private	CDependencyManager m_oDependencyManager;
		private CEnvironmentClass m_oEnv;
		private	string m_sSiNumber;
		
		public CNACDisplayNameHandling(CEnvironmentClass oEnv)
		{
			m_oEnv                  = oEnv;
			m_oDependencyManager    = (CDependencyManager)oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			m_sSiNumber				= oEnv.GetResource(20005);
			m_sNoAuxPower           = oEnv.GetResource(93701);
			m_sNoBattery            = oEnv.GetResource(93702);
		}

		/// <summary>
		/// CNacModuleDependency.UpdateDisplayNameOfNode passes false for bExecuteParentDependency
		/// because it has just run the base name update itself.
		/// </summary>
		public void UpdateDisplayName(CTreeNode oNodeInQuestion, bool bExecuteParentDependency)
		{
			CTreeNode oAuxPower         = null;
			CTreeNode oBattery          = null;
			
			if ((oNodeInQuestion.GetNodeName() == CMagicPanelNodeNames.NAC_Module) ||
				(oNodeInQuestion.GetNodeName() == CMagicPanelNodeNames.LsnNac))
			{
				oAuxPower = oNodeInQuestion.GetNode(CMagicPanelNodeNames.NACAuxPower);
				oBattery  = oNodeInQuestion.GetNode(CMagicPanelNodeNames.NACBattery);
			}
			else if ((oNodeInQuestion.GetNodeName() == CMagicPanelNodeNames.NACAuxPower) ||
					 (oNodeInQuestion.GetNodeName() == CMagicPanelNodeNames.NACBattery))
			{
				// A child with no parent falls through with both children null, so nothing
				// changes.
				if (oNodeInQuestion.m_oParent != null)
				{
					UpdateDisplayName(oNodeInQuestion.m_oParent, bExecuteParentDependency);
					return;
				}
			}

			// Other node kinds, and modules that lack either child, are left untouched.
			if ((oAuxPower != null)&&(oBattery != null))
			{
				string sDispMode    = null;
				CNodeDependency oNodeDependency = null;
				// A property value that converts to 0 marks that child as inactive.
				bool            bAuxPowerIsInactive = CBasicHelperClass.ConvertToInt(oAuxPower.GetPropertyValue (m_sSiNumber)) == 0;
                bool            bBatteryIsInactive  = CBasicHelperClass.ConvertToInt(oBattery.GetPropertyValue(m_sSiNumber)) == 0;

				if (bExecuteParentDependency)
				{
					if (oNodeInQuestion.GetNodeName() == CMagicPanelNodeNames.NAC_Module)
					{
						oNodeDependency = m_oDependencyManager.GetDependencyObject(CMagicPanelNodeNames.NAC_Module);
					}
					else if (oNodeInQuestion.GetNodeName() == CMagicPanelNodeNames.LsnNac)
					{
						oNodeDependency = m_oDependencyManager.GetDependencyObject(CMagicPanelNodeNames.AllSensors);
					}
					if (oNodeDependency != null)
					{
						oNodeDependency.UpdateDisplayNameOfNode(oNodeInQuestion, oNodeInQuestion.LinkedTreeNode);
					}
				}

				// A name that already ends with ")" is kept as it is, so repeated calls do not
				// stack suffixes. Example: for "NAC 1", an inactive aux power gives "NAC 1 ( " +
				// m_sNoAuxPower + " )". When both children are inactive, the two texts are joined
				// with " / ". When both are active, the name is written back unchanged.
				sDispMode      = oNodeInQuestion.m_sDisplayName;
				if ((bAuxPowerIsInactive == true) || (bBatteryIsInactive == true))
				{
					if (!sDispMode.EndsWith(")"))
					{
						sDispMode	+= " ( ";
						
						if ((bAuxPowerIsInactive == true) && (bBatteryIsInactive == true))
							sDispMode = sDispMode + m_sNoAuxPower + " / " + m_sNoBattery;
						else if (bAuxPowerIsInactive == true)
							sDispMode += m_sNoAuxPower;
						else if (bBatteryIsInactive == true)
							sDispMode += m_sNoBattery;
							
						sDispMode	+= " )";
					}
					 
				}
			
				oNodeInQuestion.m_sDisplayName = sDispMode;
				// The tree node is touched only when its text differs. When the node is attached
				// to a TreeView, BeginUpdate and EndUpdate wrap the change to hold back redrawing.
				if ((oNodeInQuestion.LinkedTreeNode != null) &&(oNodeInQuestion.LinkedTreeNode.Text != sDispMode))
				{
					if (oNodeInQuestion.LinkedTreeNode.TreeView != null)
					{
						oNodeInQuestion.LinkedTreeNode.TreeView.BeginUpdate();
					}
					oNodeInQuestion.LinkedTreeNode.Text = sDispMode;
					if (oNodeInQuestion.LinkedTreeNode.TreeView != null)
					{
						oNodeInQuestion.LinkedTreeNode.TreeView.EndUpdate();
					}
				}
                
			}
		}
	}
}
