/*
 * Edits one LSN module node. On load, the dialog looks up its controls by name in m_oControlList
 * and shows the offset as the short-circuit value minus the current. If the module has a master
 * module, it locks the editing controls and marks the module as redundant. For other modules,
 * changes to Topology or LSNType show or hide the last-element group, and the last element is
 * recomputed through CComAdrRelated. On OK, the current is added back to the offset for the base
 * save, with the form kept open. Then the dialog adjusts the last-element property and tree icons,
 * aux power values and LSN bus display names, and closes. m_sOldLastElement and m_bOLDERTValue are
 * captured at load and used again on OK.
 */
#region System Namespaces

using System;
using System.Windows.Forms;
using System.Collections;

#endregion

#region Application Namespaces

using BRATEZA.PanelConfig.Common;
using CultureRelated = BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

#endregion

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Dialog for editing an LSN module.
	/// </summary>
	public class CLSNModule : CDefaultDialog
	{
		#region Constants
		/// <summary>
		/// Written to the last-element property when the last-element group is hidden, or when a
		/// T-Tap last element matches no sensor.
		/// </summary>
		private const string DefaultLastElement = "255";
		/// <summary>
		/// Maximum length of the Current text box: FOUR for Lsn1500Module nodes, THREE for every
		/// other node type.
		/// </summary>
		private const int THREE = 3;
		private const int FOUR = 4;
		#endregion


		#region Variable Declaration
		/// <summary>
		/// TextBox in which last element of loop will be put in.
		/// </summary>
		private TextBox m_otxtr_LastElement = null;

		/// <summary>
		/// Bool to check to see whether the LSN Module is a redundant module.
		/// </summary>
		private bool m_bRedundantModule;

		/// <summary>
		/// Old sensors of the selected panel type.
		/// </summary>
		private ArrayList m_olst_OldSensors;

		/// <summary>
		/// Sensors of an LSN bus.
		/// </summary>
		private ArrayList m_olst_AllSensors;

		/// <summary>
		/// Magic Panel Helper class reference.
		/// </summary>
		private CMagicPanelSpecificHelperClass m_oHelper;

		/// <summary>
		/// TextBox for the 'Current' field.
		/// </summary>
		private TextBox m_otxt_Current;

		/// <summary>
		/// TextBox for the slot field.
		/// </summary>
		private TextBox m_otxt_Slot;
		
		/// <summary>
		/// TextBox for the 'Offset' field.
		/// </summary>
		private TextBox m_otxt_Offset;
		
		/// <summary>
		/// Old last element to be used when we try to change LSNType.
		/// </summary>
		private string m_sOldLastElement = null;
		
		/// <summary>
		/// LSNType.
		/// </summary>
		private string m_sLSNType = null;
		
		/// <summary>
		/// TextBox for the 'Label' field.
		/// </summary>
		private TextBox m_otxt_Label;

		/// <summary>
		/// GroupBox for the 'LastElement' field.
		/// </summary>
		private GroupBox m_ogrp_Last = null;
		
		/// <summary>
		/// ComboBox for the 'LSNType' field.
		/// </summary>
		private ComboBox m_oCmb_LSNType = null;
		
		/// <summary>
		/// ComboBox for the 'Topology' field.
		/// </summary>
		private ComboBox m_oCmb_Topology = null;

		/// <summary>
		/// Property name, looked up once in the constructor, for the value subtracted from the
		/// offset on load and added back on OK.
		/// </summary>
		private string m_sCurrent;
		/// <summary>
		/// Property name whose stored value is the absolute offset; the dialog displays it relative
		/// to the current.
		/// </summary>
		private string m_sShortCircuit;
		/// <summary>
		/// Checked state of m_ochk_rr20083 read right after the base load; UpdateAuxPower uses it
		/// to detect a change from checked to unchecked.
		/// </summary>
		private bool m_bOLDERTValue;
		#endregion


		#region Properties
		/// <summary>
		/// Property for Loop.
		/// </summary>
		protected string Loop
		{
			
			// Takes the second ';'-separated segment of resource 91006, then that segment's first
			// ','-separated part, so "a;b,c" yields "b". The resource needs at least one ';' for
			// index 1 to exist.
			get
			{
				string str=m_oEnv.GetResource(91006);
				char[] chTemp1 = new char[1];
				chTemp1[0]=';';
				string str2=str.Split(chTemp1)[1];

				chTemp1[0]=',';
				return str2.Split(chTemp1)[0];
			}
		
		}
		#endregion


		#region Constructor
		/// <summary>
		/// Resolves the current and short-circuit property names from resources once, so both load
		/// and OK use the same keys.
		/// </summary>
		public CLSNModule(CEnvironmentClass Env) : base(Env)
		{
			m_bRedundantModule = false;
			m_olst_AllSensors = new ArrayList();
			m_olst_OldSensors = new ArrayList();
			m_oHelper = new CMagicPanelSpecificHelperClass();
			m_sCurrent = m_oEnv.GetResource(20082);
			m_sShortCircuit = m_oEnv.GetResource(20084);
			m_bOLDERTValue = false;
		}
		#endregion


		#region Event Handlers

		/// <summary>
		/// Called when Topology or LSNType Combobox index changes.
		/// </summary>
		/// <param name="sender">Sender of the Event.</param>
		/// <param name="e">Event arguments.</param>
		private void Topology_SelectedIndexChanged(Object sender, System.EventArgs e)
		{
			// Does nothing unless both combo boxes have a selection. RegisterEventHandlers also
			// calls this method directly with null arguments.
			int nItemIndex = m_oCmb_Topology.SelectedIndex;
			int nLSNTypeIndex=m_oCmb_LSNType.SelectedIndex;
			
			if(nItemIndex >= 0 && nLSNTypeIndex >= 0)
			{
				if(m_oCmb_Topology.SelectedItem.ToString() == Loop)
				{
					// For T-Tap the last-element text is left as the user typed it. Otherwise
					// CComAdrRelated recomputes the value with its icon setting off, restores that
					// setting, and the text box is refilled from property 20085.
					if (m_oCmb_LSNType.SelectedItem.ToString() != T_Tap)
					{
						CComAdrRelated oLastElement=null;
						oLastElement = CComAdrRelated.GetInstance();
						oLastElement.EnvironmentClass = m_oEnv;
						oLastElement.SetLastElementIcon = false;
						oLastElement.SetLastElement(m_oTreeNode,null);
						oLastElement.SetLastElementIcon = true;
						oLastElement.Dispose();
						m_otxtr_LastElement.Text = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(20085));
					}
					m_ogrp_Last.Visible = true;
				}
				else
					m_ogrp_Last.Visible = false;
			}
		}

		/// <summary>
		/// Registers the Event Handlers.
		/// </summary>
		private void RegisterEventHandlers()
		{
			// Runs the handler once before subscribing, so the group's visibility matches the
			// current selections. Both combo boxes share the one handler.
			if(m_oCmb_Topology != null && m_oCmb_LSNType != null && m_ogrp_Last != null)
			{
				//fire an event to disable/enable Last controls
				Topology_SelectedIndexChanged(null,null);
				m_oCmb_Topology.SelectedIndexChanged += new EventHandler(Topology_SelectedIndexChanged);
				m_oCmb_LSNType.SelectedIndexChanged+=new EventHandler(Topology_SelectedIndexChanged);

			}
		}
		#endregion
		/// <summary>
		/// Called when OK Button is clicked
		/// </summary>
		/// <param name="sender">Sender of the Event</param>
		/// <param name="e">Event Arguments</param>
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			// Redundant modules have their fields disabled on load, so they skip the offset
			// conversion and all last-element handling.
			if(m_bRedundantModule)
			{
				base.cmdOK_Click(sender,e);
				return;
			}
			bool bIsTTap = false;

			string strLabel = m_oEnv.GetResource(20011);
			string strLast = m_oEnv.GetResource(20085);
			CTreeNode oElement = null;
			string strOffSet = null;

			this.m_sLSNType = this.m_oCmb_LSNType.SelectedItem.ToString();

			bIsTTap = (string.Compare(this.m_sLSNType,this.T_Tap,true) == 0);

			// The sensor for the last element stored at load time is fetched before saving, so its
			// icon can be cleared once the new value is applied.
			oElement = m_oHelper.GetSensor(m_oTreeNode,strLabel,m_sOldLastElement);

			// Each value is parsed with the panel's default culture first. If parsing throws, the
			// value is converted by CBasicHelperClass.ConvertToInt instead.
			double iCurrent = 0, iTextBox = 0; 
			try
			{
				iCurrent = double.Parse(m_oTreeNode.GetPropertyValue(this.m_sCurrent),CultureRelated.PanelViewCultures.DefaultCulture);

			}
			catch(Exception)
			{
				iCurrent = CBasicHelperClass.ConvertToInt(m_oTreeNode.GetPropertyValue(this.m_sCurrent));
			}

			try
			{
				iTextBox = double.Parse(this.m_otxt_Offset.Text,CultureRelated.PanelViewCultures.DefaultCulture);
			}
			catch(Exception)
			{
				iTextBox = CBasicHelperClass.ConvertToInt(this.m_otxt_Offset.Text);
			}

			
			// The box shows the offset relative to the current, but the stored value is absolute.
			// For example, a current of 100 and a box value of 20 save 120.
			iTextBox += iCurrent;  
			
			strOffSet = m_otxt_Offset.Text;
			this.m_otxt_Offset.Text = iTextBox.ToString(CultureRelated.PanelViewCultures.DefaultCulture);

			// Keeps the form open so the last-element and aux power updates can run after the
			// save. Afterwards the box is set back to the relative value, which is also what the
			// user sees if the dialog stays open.
			this.m_bDoNotCloseFormOnOK= true;
			base.cmdOK_Click(sender, e);
			this.m_bDoNotCloseFormOnOK=false;

			m_otxt_Offset.Text = strOffSet;

			if(m_oDialogResult == DialogResult.OK)
			{
				// A hidden group means the topology is not loop, so the last element resets to 255
				// and the old last sensor loses its icon.
				if(!this.m_ogrp_Last.Visible)
				{
					m_oTreeNode.SetPropertyValue(strLast,DefaultLastElement);					
					if(oElement != null)
					{
						oElement.LinkedTreeNode.ImageIndex = -1;
						oElement.LinkedTreeNode.SelectedImageIndex = -1;

					}
				}
				else if(!bIsTTap)
				{
					CComAdrRelated oLastElement=null;
					if(oElement != null)
					{
						oElement.LinkedTreeNode.ImageIndex = -1;
						oElement.LinkedTreeNode.SelectedImageIndex = -1;
					}
					
					oLastElement = CComAdrRelated.GetInstance();
					oLastElement.EnvironmentClass = m_oEnv;
					oLastElement.TTapMode = false;
					oLastElement.SetLastElement(m_oTreeNode,null);
					oLastElement.TTapMode = true;
					oLastElement.Dispose();
				}
				else if (bIsTTap)
				{
					// For T-Tap the user-entered last element is looked up as a sensor label. A
					// match gets icon 1; no match resets the value to 255.
					CTreeNode oSensor = m_oHelper.GetSensor(m_oTreeNode,strLabel,m_oTreeNode.GetPropertyValue(strLast));
					if(oSensor != null)
					{
						// Marks the new last element's node with icon 1.
						oSensor.LinkedTreeNode.ImageIndex = 1;
						oSensor.LinkedTreeNode.SelectedImageIndex = 1;
					}
					else
						m_oTreeNode.SetPropertyValue(strLast,DefaultLastElement);

				}
				this.UpdateAuxPower();
				this.UpdateLsnBus();
				this.Close();
			}
		}

		/// <summary>
		/// Handles only the first aux power under this module whose property 20016 is "2". If the
		/// check box is now checked, property 20005 becomes "0". If it was checked at load and is
		/// now unchecked, the value is set to "0" and then refilled with the first available value
		/// among the parent's other aux powers. Exceptions are swallowed.
		/// </summary>
		private void UpdateAuxPower()
		{
			try
			{
                ArrayList lstAllAuxPowers = new ArrayList();
                CheckBox oChk_InitSA = (CheckBox)m_oControlList["m_ochk_rr20083"];
                m_oHelper.GetAllOfSpecificType(lstAllAuxPowers,m_oTreeNode.m_oParent,CMagicPanelNodeNames.AllAuxPowers,true);

                if(oChk_InitSA != null)
                {
                    ArrayList lstAllAuxs = new ArrayList();
                    m_oHelper.GetAllOfSpecificName(lstAllAuxs,m_oTreeNode,CMagicPanelNodeNames.AuxPower,false);

                    foreach(CTreeNode oAuxPower in lstAllAuxs)
                    {
                        if(oAuxPower.GetPropertyValue(m_oEnv.GetResource(20016)) == "2")
                        {
                            if(oChk_InitSA.Checked)
                            {
                                oAuxPower.SetPropertyValue(m_oEnv.GetResource(20005),"0");
                            }
                            else if(m_bOLDERTValue)
                            {
                                oAuxPower.SetPropertyValue(m_oEnv.GetResource(20005),"0");
                                // The node itself is removed from the candidate list so its own
                                // value is not counted as taken when FillUpWithFirstAvailable
                                // picks a free one.
                                lstAllAuxPowers.Remove(oAuxPower);
                                m_oHelper.FillUpWithFirstAvailable(oAuxPower,lstAllAuxPowers,m_oEnv.GetResource(20005),60000, 1);
                            }
					
                            this.DependencyManager.UpdateDisplayNameOfNode(oAuxPower,oAuxPower.LinkedTreeNode);

                            break;
                        }
                    }
                }
                lstAllAuxPowers.Clear();
			}
			catch
			{
				//ignore.
			}
		}

		/// <summary>
		/// Refreshes the display names of every LSN bus under the module after a save; any
		/// exception is ignored.
		/// </summary>
		private void UpdateLsnBus()
		{
			try
			{
				ArrayList allLSnBuses = new ArrayList();	
				m_oHelper.GetAllOfSpecificName(allLSnBuses,m_oTreeNode,CMagicPanelNodeNames.LsnBus,false);
								
				foreach(CTreeNode oLsnBus in allLSnBuses)
				{
					this.DependencyManager.UpdateDisplayNameOfNode(oLsnBus,oLsnBus.LinkedTreeNode);
				}
			}
			catch
			{
				//ignore.
			}
		

		}
		/// <summary>
		/// Disposes the event handlers.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			// Handlers are removed only for non-redundant modules, matching the load path where
			// RegisterEventHandlers is reached. Removing a new delegate works because delegates
			// compare by target and method.
			base.DisposeDialogEvents();

			if(!this.m_bRedundantModule)
			{
				if(m_oCmb_Topology != null && m_oCmb_LSNType != null && m_ogrp_Last != null)
				{
					m_oCmb_Topology.SelectedIndexChanged -= new EventHandler(Topology_SelectedIndexChanged);
					m_oCmb_LSNType.SelectedIndexChanged -= new EventHandler(Topology_SelectedIndexChanged);
				}
			}

			// Control references are dropped after unsubscribing so that later handler calls
			// cannot reach released controls.
			this.m_oCmb_LSNType = null;
			this.m_oCmb_Topology = null;
			this.m_ogrp_Last = null;
			this.m_otxtr_LastElement = null;
		}

		/// <summary>
		/// Controls are fetched, and the LSNType, Topology and last-element boxes are tagged
		/// AlwaysSaveThisProperty, before the base load runs. m_sOldLastElement is also captured at
		/// this point, before any edits.
		/// </summary>
		protected override void CNodeDialog_Load(Object sender, System.EventArgs e)
		{
			double iAddress,iCurrent; 
			CLSNDependency oDependency = (CLSNDependency) base.GUIManager.DependencyManager.GetDependencyObject(m_oTreeNode.GetNodeName());
			CheckBox oChk_InitSA = null;
			CTreeNode oMasterLsnModule = oDependency.GetMasterModule(m_oTreeNode);

			#region ControlRetrieval
			string strLast = m_oEnv.GetResource(20085);
			

			m_otxt_Current= (TextBox)m_oControlList["m_otxtr_rr20082"];
			m_otxt_Offset=(TextBox)m_oControlList["m_otxti_rr20084"];
			m_otxt_Slot=(TextBox)m_oControlList["m_otxti_rr20008"];
			m_otxt_Label = (TextBox)m_oControlList["m_otxt_rr20003"];

			m_otxtr_LastElement = (TextBox)m_oControlList["m_otxtr_rr20085"];

			if(m_otxtr_LastElement != null)
			{
				m_otxtr_LastElement.Tag = base.AlwaysSaveThisProperty;
			}

			m_oCmb_LSNType = (ComboBox)m_oControlList["m_ocmb_rr20080"];
			m_oCmb_LSNType.Tag = base.AlwaysSaveThisProperty;

			m_oCmb_Topology = (ComboBox)m_oControlList["m_ocmb_rr20045"];

			m_oCmb_Topology.Tag = base.AlwaysSaveThisProperty;
			m_ogrp_Last = (GroupBox)m_oControlList["m_ogrp_rr20085"];
			m_sOldLastElement = m_oTreeNode.GetPropertyValue(strLast);
			#endregion

			base.CNodeDialog_Load(sender,e);

			oChk_InitSA = (CheckBox)m_oControlList["m_ochk_rr20083"];

			if(oChk_InitSA != null)
			{
				m_bOLDERTValue = oChk_InitSA.Checked;
			}
			try
			{
				iCurrent = double.Parse(m_oTreeNode.GetPropertyValue(this.m_sCurrent),CultureRelated.PanelViewCultures.DefaultCulture);

			}
			catch(Exception)
			{
				iCurrent = CBasicHelperClass.ConvertToInt(m_oTreeNode.GetPropertyValue(this.m_sCurrent));
			}

			try
			{
				iAddress = double.Parse(m_oTreeNode.GetPropertyValue(this.m_sShortCircuit),CultureRelated.PanelViewCultures.DefaultCulture);
				
			}
			catch(Exception)
			{
				iAddress = CBasicHelperClass.ConvertToInt(m_oTreeNode.GetPropertyValue(this.m_sShortCircuit));
			}
			// The stored absolute offset minus the current is what the dialog displays, truncated
			// toward zero by the int cast. For example, 120.7 - 100 shows 20.
			iAddress-=iCurrent;

			m_otxt_Offset.Text = ((int)iAddress).ToString();

			if(oMasterLsnModule == null)
			{
				// Nodes whose EDIT key is "READONLY" skip LSNType enabling and handler
				// registration, although they are still not treated as redundant.
				object oValueOfKey = m_oTreeNode.GetValueOfKey("EDIT");
				this.m_bRedundantModule = false;
				if(oValueOfKey == null || oValueOfKey.ToString() != "READONLY")
				{
					ArrayList lstAllLsnBuses = new ArrayList();
					this.m_oCmb_LSNType.Enabled = true;
					m_sLSNType = m_oCmb_LSNType.SelectedItem.ToString(); 
					m_oHelper.GetAllOfSpecificName(lstAllLsnBuses, m_oTreeNode , CMagicPanelNodeNames.LsnBus , false);

					// Topology can be changed only when the module has at most one LSN bus.
					if(lstAllLsnBuses.Count > 1)
					{
						m_oCmb_Topology.Enabled = false;
					}
					else
					{
						m_oCmb_Topology.Enabled = true;
					}	
					
					RegisterEventHandlers();

					CTreeNode oPPType = m_oHelper.SetSelectedPPTypeNode(m_oTreeNode,CMagicPanelNodeNames.AllLSNModules,true);

					m_oHelper.GetAllOfSpecificType(m_olst_OldSensors,oPPType,CMagicPanelNodeNames.OLDSENSORS,true);

					// If the selected PP type node has old sensors, LSNType is fixed to its stored
					// value and disabled.
					if(m_olst_OldSensors.Count > 0)
					{
						m_oCmb_LSNType.SelectedItem = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(20080));
						this.m_oCmb_LSNType.Enabled = false;
					}
					else
					{
						// For each bus, the sensor count gathered with the final argument false is
						// compared with the count gathered with it true. The first bus where the
						// two counts differ locks LSNType to its stored value.
						ArrayList lstLsnBuses = new ArrayList();
						m_oHelper.GetAllOfSpecificName(lstLsnBuses,m_oTreeNode,CMagicPanelNodeNames.LsnBus,false);
						foreach(object oObject in lstLsnBuses)
						{
							CTreeNode oLsnBus = (CTreeNode) oObject;
							m_olst_AllSensors.Clear();
							m_oHelper.GetAllOfSpecificType(m_olst_AllSensors,oLsnBus,CMagicPanelNodeNames.AllSensors,false);
							int totalCount = m_olst_AllSensors.Count;
							m_olst_AllSensors.Clear();
							m_oHelper.GetAllOfSpecificType(m_olst_AllSensors,oLsnBus,CMagicPanelNodeNames.AllSensors,true);
							int availableCount = m_olst_AllSensors.Count;
							if(totalCount != availableCount)
							{
								m_oCmb_LSNType.SelectedItem = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(20080));
								this.m_oCmb_LSNType.Enabled = false;
								break; 
							}
						}
					}
				}
			}
			else
			{
				this.m_bRedundantModule = true;
			}
			// A module with a master gets its editing controls disabled. Its last-element group is
			// shown unless the stored topology is TOPOT_STUB, and a message names the master
			// module.
			if(oMasterLsnModule != null)
			{
				this.m_oCmb_LSNType.Enabled = false;
				this.m_oCmb_Topology.Enabled = false;
				this.m_otxt_Slot.Enabled = false;
				((CheckBox)m_oControlList["m_ochk_rr20083"]).Enabled = false;
				((TextBox)m_oControlList["m_otxti_rr20081"]).Enabled = false;	
				((CheckBox)m_oControlList["m_ochk_rr60552"]).Enabled = false;
				((CheckBox)m_oControlList["m_ochk_rr60552"]).Tag = AlwaysSaveThisProperty ;
				m_otxt_Current.Enabled = false;
				m_otxt_Offset.Enabled = false;
				m_otxt_Label.Enabled = false;
				if(	this.m_oHelper.GetSaveValue(this.m_oEnv.GetResource(20045),m_oTreeNode) == COtherEnums.TOPOT_STUB )
				{
					m_ogrp_Last.Visible = false;
				}
				else
				{
					m_ogrp_Last.Visible = true;
				}
				CMessageBox.Show(m_oEnv.GetResource(10294) + oMasterLsnModule.m_sDisplayName,
					m_oEnv.m_sGeneralCaption,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				// Without a master, the controls disabled in the branch above are enabled again,
				// and the Tag on m_ochk_rr60552 is cleared.
				this.m_otxt_Slot.Enabled = true;
				((CheckBox)m_oControlList["m_ochk_rr20083"]).Enabled = true;
				((TextBox)m_oControlList["m_otxti_rr20081"]).Enabled = true;
				((CheckBox)m_oControlList["m_ochk_rr60552"]).Enabled = true;
				((CheckBox)m_oControlList["m_ochk_rr60552"]).Tag = null;
				m_otxt_Current.Enabled = true;
				m_otxt_Offset.Enabled = true;
				m_otxt_Label.Enabled = true;
			}

			// Lsn1500Module nodes allow a four-character current; all others allow three.
			if(m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.Lsn1500Module)
			{
				m_otxt_Current.MaxLength = FOUR;
			}
			else
			{
				m_otxt_Current.MaxLength = THREE;
			}

		}//function CNodeDialog_Load ends
	}//class end
}//namespace end
