using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;


namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for ChannelActivity.
	/// This Form is for selecting the Channel Action and its corresponding values.
	/// </summary>
	public class CChannelActivity : CNodeDialog
	{
		#region private data members
		#region MEMBERS

		/// <summary>
		/// this will store the relation between SiType and Channel Activity.t
		/// only relationWise Activities will be showed
		/// </summary>
		private CChannelActtivityRel m_oTypeActionRelation;

		/// <summary>
		/// this combo box is used to store Channel Action
		/// </summary>
		public ComboBox		m_ocmb_Activity;

		private ComboBox	m_ocmb_direction;

		/// <summary>
		/// this group box is for  Duration
		/// </summary>
		public GroupBox		m_grp_duration;

		/// <summary>
		/// this group box is for Direction
		/// </summary>
		public GroupBox		m_grp_direction;

		/// <summary>
		/// this class translates enums between display and Internal.
		/// This is used when Saving to fort xml sto Config Xml.
		/// </summary>
		public CEnumsTranslater m_oEnumTrans;

		/// <summary>
		/// This TextBox is for the value of Duration property
		/// </summary>
		public TextBox		m_otxt_duration;

		private 	string		m_sAction;
		private 	string		m_sDuration;
		private 	string		m_sDirection;
		#endregion

		#region OBJECTS
		/// <summary>
		/// this List will store Values which are Action will be performed 
		/// </summary>
		private			ArrayList		m_oActionList;
		#endregion
		#region STRING

		/// <summary>
		/// this has the keyword Action
		/// </summary>
		private			string		m_sChannelAction =  
			CMagicPanelNodeNames.Channel_action;

		/// <summary>
		/// this has the keyword ChannelAdmin
		/// </summary>
		private			string		m_sChannelAdmin = 
			CMagicPanelNodeNames.Channel_Admin;

		/// <summary>
		/// this has the keyword Action
		/// </summary>
		private			string		m_sActionStr;

		/// <summary>
		/// this has the keyword Direction
		/// </summary>
		private			string		m_sDirectionStr;

		/// <summary>
		/// this has the keyword Duration
		/// </summary>
		private			string		m_sDurationStr;
		#endregion

		private			CEnumList	oEnumList;

		#endregion 

		/// <summary>
		/// Resources 20091 to 20093 give the property names for Action, Direction and Duration.
		/// They must match the property keys used on the hidden child nodes.
		/// </summary>
		public CChannelActivity(CEnvironmentClass Env):base(Env)
		{
			m_oEnumTrans		= new CEnumsTranslater(m_oEnv);

			m_oTypeActionRelation = new CChannelActtivityRel();

			m_sActionStr = m_oEnv.GetResource(20091); ;
			m_sDirectionStr = m_oEnv.GetResource(20092);
			m_sDurationStr = m_oEnv.GetResource(20093);

			m_oActionList		= new ArrayList();
			oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

		}

		/// <summary>
		/// The controls are looked up by name in the generated control list, so the names must
		/// match the dialog layout. A missing entry casts to null and fails later when it is used.
		/// </summary>
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load(sender, e);
			m_ocmb_Activity = (ComboBox) m_oControlList["m_ocmb_rr20091"]; 
 
			m_grp_duration = (GroupBox) m_oControlList["m_ogrp_rr20093"]; 
			m_grp_direction = (GroupBox) m_oControlList["m_ogrp_rr20092"]; 

			m_otxt_duration = (TextBox)  m_oControlList["m_otxt_rr20093"]; 
 
			m_ocmb_direction = (ComboBox) m_oControlList["m_ocmb_rr20092"]; 

			m_oActionList.Clear();

			// The direction list is filled only once, so reloading the dialog does not add
			// duplicate items.
			if(m_ocmb_direction.Items.Count == 0)
			{
				m_oEnumTrans.PopulateComboBox(m_ocmb_direction,m_oEnv.GetResource(91000),true);
			}

			CTreeNode oSITypeNode = m_oTreeNode.m_oParent;
			string sSITypeProperty=m_oEnv.GetResource(69603);
			// This array is replaced at once by the result of Split, so its size has no effect.
			string []str=new string[5];
			string sSiType  = oSITypeNode.GetPropertyValue(sSITypeProperty);
			// The SiType value may carry a dotted suffix, and only the part before the first '.'
			// is used as the relation key. For example, "A.B" becomes "A". A value without a dot
			// is kept whole.
			str = sSiType.Split('.');
			sSiType  = str[0];

			// This must run before LoadActionCombo, because it sets m_sAction, which
			// LoadActionCombo uses to preselect the combo.
			LoadDirectionAndDuration(m_oTreeNode ,m_otxt_duration ,m_ocmb_direction);
			LoadActionCombo(m_ocmb_Activity , sSiType );
			// The handler is attached after the combo is filled and preselected, so the initial
			// selection does not raise the event. EnableDisableControls is called directly below
			// instead.
			if(m_ocmb_Activity != null)
			{
				m_ocmb_Activity.SelectedIndexChanged += new System.EventHandler(m_ocmb_Activity_SelectedIndexChanged);
			}

			EnableDisableControls();
		}

		/// <summary>
		/// This method will get all Channel Activities defined for the SiType from 
		/// ChannelActivityRelation. Then it will populate Action combo with those 
		/// activities.
		/// </summary>
		/// <param name="ocmb_Action"></param>
		/// <param name="sSiType"></param>
		public void LoadActionCombo(ComboBox ocmb_Action , string sSiType )
		{
			
			// This will clear the Action List
			m_oActionList.Clear();

			
			// When no relation exists for the SiType, the combo is left as it was, but the
			// preselection below still runs.
			bool bSuccess = m_oTypeActionRelation.GetList( sSiType , m_oActionList);

			if(bSuccess == true)
			{
				if (sSiType.CompareTo(CAllSiTypes.MP_SI_STATUS) == 0 )
				{
					// populate action combo with Status Display Channel Action List
					m_oEnumTrans.PopulateComboBox( ocmb_Action , m_oActionList, m_oEnv.GetResource(91123), true);
				}
				else
				{
					// populate action combo with Action Channel Action List
					m_oEnumTrans.PopulateComboBox( ocmb_Action , m_oActionList , m_oEnv.GetResource(91122), true);
				}
			}

			// get display key for current action
			string ActionDisplayKey = m_oEnumTrans.TranslateEnums(m_sAction , 
																   m_oEnv.GetResource(91122),
																	true);
			// TranslateEnums hands back its input when the value is not in the action list
			// (91122). In that case the status list (91123) is tried, because a stored action can
			// come from either list.
			if(ActionDisplayKey == m_sAction )
			{
				ActionDisplayKey = m_oEnumTrans.TranslateEnums(m_sAction , 
																   m_oEnv.GetResource(91123),
																	true);;
			}

			// if ActionDisplayKey is empty
			if(ActionDisplayKey == "")
			{
				ActionDisplayKey = CMagicPanelNodeNames.NOT_FOUND;
			}

			// now sets value of the Action Combo with the ActionDisplayKey 
			ocmb_Action.SelectedItem = ActionDisplayKey;
		}

		/// <summary>
		/// This method reads the action, duration and direction from the first 
		/// nonvisible node of the given node. If no nonvisible node is present, 
		/// default values are used. The direction combo and the duration text 
		/// box are then set with these values.
		/// </summary>
		/// <param name="oActionNode">Current node from where we will get its 
		/// nonvisible nodes</param>
		/// <param name="otxt_Duration">Duration value for the action</param>
		/// <param name="ocmb_Direction">Direction for the action</param>
		public void LoadDirectionAndDuration(CTreeNode oActionNode , 
			TextBox otxt_Duration , 
			ComboBox ocmb_Direction)
		{
			// if a nonvisible node is present, get the values from it
			if(oActionNode.m_oNonVisibleSubNodes.Count != 0 )
			{
				CTreeNode oNonVisibleNode = 
					(CTreeNode)oActionNode.m_oNonVisibleSubNodes[0];


				m_sAction = oNonVisibleNode.GetPropertyValue(m_sActionStr);
				string sSubNodeName = oNonVisibleNode.m_oDefaultNode.m_sNodeName;

				// A ChannelAction child carries a duration and a ChannelAdmin child carries a
				// direction. Whichever value is not read keeps its earlier field value.
				if(sSubNodeName == m_sChannelAction )
				{
					m_sDuration = oNonVisibleNode.GetPropertyValue(m_sDurationStr);
				}
				// if Channel Admin then get the direction
				else 
				{
					m_sDirection = oNonVisibleNode.GetPropertyValue(m_sDirectionStr);
				}
			}
			// else use the default values
			else
			{
				// With no hidden child, the defaults are used: the action is NOT_USED, the
				// duration is "0", and the direction is the display value of ST_NO.
				m_sAction		= CMagicPanelNodeNames.NOT_USED;
				m_sDuration		= "0";
				m_sDirection    = oEnumList.GetDisplayValue(COtherEnums.ST_NO);
			}

			ocmb_Direction.SelectedItem = m_oEnumTrans.TranslateEnums(m_sDirection , 
																	m_oEnv.GetResource(91000),
																	true);
			otxt_Duration.Text     = m_sDuration;
		}


		/// <summary>
		/// This method will update child nodes with the GUI values when the OK 
		/// button is pressed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			// The base OK handling runs first, and then the hidden Action or Admin child is
			// written from the controls.
			base.cmdOK_Click(sender, e);
			UpdateChildNodes(m_oTreeNode, m_ocmb_Activity , m_otxt_duration , m_ocmb_direction);
		}

		/// <summary>
		/// This method will update child nodes with the GUI values when the OK 
		/// button is pressed.
		/// </summary>
		/// <param name="oActionNode">the node in focus curently</param>
		/// <param name="ocmb_Action">returns the odisplay value of the action and 
		/// in case of status it is mapped to the status combobox.</param>
		/// <param name="otxt_Duration">returns the tetx values entered for the 
		/// properties.Nonvisisble in our case action and admin</param>
		/// <param name="ocmb_Direction">returns the displyay value of admin</param>
		public void UpdateChildNodes(CTreeNode oActionNode , 
			ComboBox ocmb_Action , 
			TextBox otxt_Duration , 
			ComboBox ocmb_Direction)
		{

			// get GUI values
			if(ocmb_Action.SelectedItem != null)
			{
				//Currrently selected value is either LED on or LED off,
				//LED slow , LED medium or Led fast
				//Hence "Action" Node has to be added.
				if(    ocmb_Action.SelectedItem.ToString().CompareTo(oEnumList.GetDisplayValue(
																		COtherEnums.SDL_AT_ON) ) == 0 
					|| ocmb_Action.SelectedItem.ToString().CompareTo(oEnumList.GetDisplayValue(
																		COtherEnums.SDL_AT_OFF)) == 0 
					|| ocmb_Action.SelectedItem.ToString().CompareTo(oEnumList.GetDisplayValue(
																		COtherEnums.SDL_AT_SLOW)) == 0 
					|| ocmb_Action.SelectedItem.ToString().CompareTo(oEnumList.GetDisplayValue(
																		COtherEnums.SDL_AT_MEDIUM)) == 0 
					|| ocmb_Action.SelectedItem.ToString().CompareTo(oEnumList.GetDisplayValue(
																		COtherEnums.SDL_AT_FAST)) == 0)
				{
					// get internal enums
					string sActionKey = m_oEnumTrans.TranslateEnums(
															ocmb_Action.SelectedItem.ToString() ,
															m_oEnv.GetResource(91122),
															false);
					// if same
					if(    sActionKey == ocmb_Action.SelectedItem.ToString() 
						|| sActionKey == "")
					{// then connvert from Status
						sActionKey = m_oEnumTrans.TranslateEnums(
																ocmb_Action.SelectedItem.ToString() ,
																m_oEnv.GetResource(91123),
																false);
					}

					if(oActionNode.m_oNonVisibleSubNodes.Count == 0 )
					{

						// With no hidden child yet, a new Action node is built from the default
						// node template. If the template lacks ChannelAction, nothing is added and
						// nothing is marked changed.
						CDefaultNode oDefaultNode = oActionNode.m_oDefaultNode.GetDefaultNode(m_sChannelAction);

						if (oDefaultNode != null)
						{				
							CTreeNode oAction = new CTreeNode(oDefaultNode);
							oAction.SetPropertyValue(m_sActionStr ,sActionKey );
							oAction.SetPropertyValue(m_sDurationStr , otxt_Duration.Text );
							m_sAction = sActionKey;
							m_sDuration = otxt_Duration.Text;
							oActionNode.AddNode(oAction);
							m_oEnv.m_bConfigFileChanged = true;
						}
					}
					else
					{
						// Only the first hidden child is looked at. If it is a ChannelAdmin node,
						// it is removed and replaced by a new Action node, so that only one kind
						// of hidden child is kept.
						CTreeNode oNonVisibleNode = 
							(CTreeNode)oActionNode.m_oNonVisibleSubNodes[0];


						if(oNonVisibleNode.m_oDefaultNode.m_sNodeName == m_sChannelAdmin )
						{
							oActionNode.m_oNonVisibleSubNodes.RemoveAt(0);
							CDefaultNode oDefaultNode = oActionNode.m_oDefaultNode.GetDefaultNode(m_sChannelAction);

							if (oDefaultNode != null)
							{				
								CTreeNode oAction = new CTreeNode(oDefaultNode);
								oAction.SetPropertyValue(m_sActionStr ,sActionKey );
								oAction.SetPropertyValue(m_sDurationStr , otxt_Duration.Text );
								m_sAction = sActionKey;
								m_sDuration = otxt_Duration.Text;
								oActionNode.AddNode(oAction);	
								m_oEnv.m_bConfigFileChanged = true;

							}

						}
						else
						{
							string sTemp;
							sTemp = oNonVisibleNode.GetPropertyValue(m_sActionStr);
							string sDuration = oNonVisibleNode.GetPropertyValue( m_sDurationStr );
							// The node is rewritten and the config is marked changed only when the
							// action or the duration differs. Pressing OK with nothing changed
							// then leaves m_bConfigFileChanged as it was.
							if(    sTemp.CompareTo(sActionKey) != 0 
								|| sDuration.CompareTo(otxt_Duration.Text) != 0)
							{
								oNonVisibleNode.SetPropertyValue(m_sActionStr , sActionKey);
								oNonVisibleNode.SetPropertyValue(m_sDurationStr , 
									otxt_Duration.Text   );
								m_oEnv.m_bConfigFileChanged = true;
							}
						}
					}							
				}
				else
				{
					// Any entry other than the five light actions counts as an administrative
					// state, which stores a direction instead of a duration.
					string sActionKey = "";
					string sDirKey = "";

					if(ocmb_Action.SelectedItem != null)
						sActionKey = m_oEnumTrans.TranslateEnums(
							ocmb_Action.SelectedItem.ToString() ,
							m_oEnv.GetResource(91122),
							false);

					if(ocmb_Direction.SelectedItem != null)
						sDirKey = m_oEnumTrans.TranslateEnums(
							ocmb_Direction.SelectedItem.ToString() ,
							m_oEnv.GetResource(91000),
							false);

					if(oActionNode.m_oNonVisibleSubNodes.Count == 0 )
					{					
						CDefaultNode oDefaultNode = 
							oActionNode.m_oDefaultNode.GetDefaultNode(m_sChannelAdmin);

						if (oDefaultNode != null)
						{				
							CTreeNode oAction = new CTreeNode(oDefaultNode);
							oAction.SetPropertyValue(m_sActionStr ,sActionKey );
							oAction.SetPropertyValue(m_sDirectionStr , sDirKey );
							m_sAction = sActionKey;
							// The direction key is stored in m_sDuration here, not in
							// m_sDirection. LoadDirectionAndDuration runs again on the next Load
							// and rereads both values from the node.
							m_sDuration = sDirKey;
							oActionNode.AddNode(oAction);
							m_oEnv.m_bConfigFileChanged = true;

						}
					}
					else
					{
						CTreeNode oNonVisibleNode = 
							(CTreeNode)oActionNode.m_oNonVisibleSubNodes[0];


						// This mirrors the Action branch. An existing Action child is removed and
						// replaced by a ChannelAdmin node that carries the action and the
						// direction.
						if(oNonVisibleNode.m_oDefaultNode.m_sNodeName == m_sChannelAction )
						{
							oActionNode.m_oNonVisibleSubNodes.RemoveAt(0);
							CDefaultNode oDefaultNode = 
								oActionNode.m_oDefaultNode.GetDefaultNode(m_sChannelAdmin);

							if (oDefaultNode != null)
							{				
								CTreeNode oAction = new CTreeNode(oDefaultNode);
								oAction.SetPropertyValue(m_sActionStr , sActionKey );
								oAction.SetPropertyValue(m_sDirectionStr , sDirKey );
								m_sAction = sActionKey;
								m_sDuration = sDirKey;
								oActionNode.AddNode(oAction);	
								m_oEnv.m_bConfigFileChanged = true;

							}
						}
						else
						{
							string sTemp = oNonVisibleNode.GetPropertyValue(m_sActionStr);
							string sTemp1 = oNonVisibleNode.GetPropertyValue(m_sDirectionStr);
							// The config is marked changed only when the action or the direction
							// really differs from what is stored.
							if(    sTemp.CompareTo(sActionKey) != 0 
								|| sTemp1.CompareTo(sDirKey) != 0)
							{
								oNonVisibleNode.SetPropertyValue(m_sActionStr , sActionKey);
								oNonVisibleNode.SetPropertyValue(m_sDirectionStr, sDirKey   );
								m_oEnv.m_bConfigFileChanged = true;
							}
						}
					}
				}

			}

			// Display Name of the Paren Node shoild change after alteration 
			GUIManager.DependencyManager.UpdateDisplayNameOfNode(oActionNode , 
				oActionNode.LinkedTreeNode );
		}

#region Control Events

		private void m_ocmb_Activity_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableDisableControls();
		}
#endregion

		private void EnableDisableControls()
		{
			// The five light actions (on, off, slow, medium and fast) use a duration. Every other
			// entry uses a direction. With no selection, both groups keep their current state.
			if(m_ocmb_Activity.SelectedItem != null)
			{
				//Currrently selected value is either LED on or LED off,
				//LED slow , LED medium or Led fast
				//Hence "Action" Node has to be added.
				if(    m_ocmb_Activity.SelectedItem.ToString().CompareTo(oEnumList.GetDisplayValue(
					COtherEnums.SDL_AT_ON) ) == 0 
					|| m_ocmb_Activity.SelectedItem.ToString().CompareTo(oEnumList.GetDisplayValue(
					COtherEnums.SDL_AT_OFF)) == 0 
					|| m_ocmb_Activity.SelectedItem.ToString().CompareTo(oEnumList.GetDisplayValue(
					COtherEnums.SDL_AT_SLOW)) == 0 
					|| m_ocmb_Activity.SelectedItem.ToString().CompareTo(oEnumList.GetDisplayValue(
					COtherEnums.SDL_AT_MEDIUM)) == 0 
					|| m_ocmb_Activity.SelectedItem.ToString().CompareTo(oEnumList.GetDisplayValue(
					COtherEnums.SDL_AT_FAST)) == 0)
				{
					m_grp_direction.Enabled = false;
					m_grp_duration.Enabled  = true;
				}
				else
				{
					m_grp_direction.Enabled = true;
					m_grp_duration.Enabled  = false;

				}
			}
		}
	}

}
