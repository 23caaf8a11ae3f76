#region System Namespaces

using System;
using System.Windows.Forms;
using System.Collections;

#endregion

#region Application Namespaces

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;


#endregion

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Dialog for editing an LSN NAC zone.
	/// </summary>
	public class CLsnNacZoneDlg : CDefaultDialog
	{
		#region Variables

		/// <summary>
		///  Reference to the use to call the methods.
		/// </summary>
		private CMagicPanelSpecificHelperClass m_oSpecificHelperClass;

		/// <summary>
		/// Stores the enum list in Environment Class.
		/// </summary>
		private CEnumList m_oEnumList;

		#endregion

		#region Constructor

		public CLsnNacZoneDlg(CEnvironmentClass Env) : base(Env)
		{
			m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
			m_oEnumList=(CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
		}
		#endregion

		#region Overidden Methods

		/// <summary>
		/// Called when OK Button is clicked.
		/// </summary>
		/// <param name="sender">Sender of the Event.</param>
		/// <param name="e">Event Arguments.</param>
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			// The caller's no-close setting is kept and restored, so closing below still honours
			// it.
			bool bTempValue = this.m_bDoNotCloseFormOnOK;
			this.m_bDoNotCloseFormOnOK = true;
			base.cmdOK_Click(sender,e);
			this.m_bDoNotCloseFormOnOK = bTempValue;

			if(this.m_oDialogResult == DialogResult.OK)
			{
				string strGenCtrlPresent = base.m_oEnv.GetResource(62505);//General presentation control
				ArrayList  lstConnectedEvents = new ArrayList();
				ArrayList  lstAllActions = new ArrayList();
				CTreeNode oCurrAction;
				string strAcousticMode = base.m_oEnv.GetResource(68601);//Acoustic mode
				string strDefaultActionMode = base.m_oEnv.GetResource(91157);//Default action mode

				//if General Presentation is not 'None'
				if(this.m_oSpecificHelperClass.GetSaveValue(strGenCtrlPresent,m_oTreeNode) !=
					COtherEnums.NAC_SP_NONE)
				{

					//get the Event Nodes (Same as Stage or AreaNode) connected to the NacZone Node.
					m_oSpecificHelperClass.GetConnectedNodes(m_oTreeNode,lstConnectedEvents,m_oEnv);

					if(lstConnectedEvents.Count > 0)
					{
						string strIndividualActionMode;
						// Only the first connected event is used. A NAC group module parent takes
						// its place, so actions across the whole group are updated.
						CTreeNode oEventNode = (CTreeNode)lstConnectedEvents[0];
						if((oEventNode.m_oParent!=null)&&(oEventNode.m_oParent.GetNodeName()==CMagicPanelNodeNames.NacGroupModule))
						{
							oEventNode=oEventNode.m_oParent;
						}

						//Get the Action Nodes (NAC_Action) corresponding to that event node and change the
						//acoustic mode to continuous if it is not one of the default action modes
						this.m_oSpecificHelperClass.GetAllOfSpecificName(lstAllActions,oEventNode,CMagicPanelNodeNames.Nac_Action,true);

						foreach(object oObject in lstAllActions)
						{
							oCurrAction = (CTreeNode)oObject;

							strIndividualActionMode = this.m_oSpecificHelperClass.GetSaveValue(strAcousticMode,oCurrAction);

							// Any action whose acoustic mode is not in the default-modes resource
							// string is set to continuous. The test is a plain substring search.
							if(strDefaultActionMode.IndexOf(strIndividualActionMode) == -1)
							{
								oCurrAction.SetPropertyValue(strAcousticMode,
									COtherEnums.MP_ACM_CONTINOUS);

								this.GUIManager.DependencyManager.
									UpdateDisplayNameOfNode(oCurrAction,oCurrAction.LinkedTreeNode);
							}
						}
					}	
				}
				if(!m_bDoNotCloseFormOnOK)
				{
					this.Close();
				}
			}
		}
		#endregion
	}
}
