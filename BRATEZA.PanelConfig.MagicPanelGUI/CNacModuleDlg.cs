/*
 * Extends the default node dialog for a NAC module with master/slave, rail and method rules. Load
 * takes the master checkbox, master slot and slot number text boxes, method combo and rail
 * checkbox from the base's control list and records their starting values. It locks controls when
 * NAC groups tie this module to others, and attaches handlers last so the setup does not trigger
 * them. The handlers keep the master slot field in step with the checkbox, method and slot number.
 * OK runs the NAC group check and verifies that a named master exists. It then lets the base save
 * without closing and adjusts rail addresses and slave master slot numbers before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;

using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using CMagicPanelConstants = BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CNacModuleDlg : CDefaultDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private CMagicPanelSpecificHelperClass m_oSpecificHelperClass = null;
		private CEnumList m_oEnumList = null;

		private System.Windows.Forms.CheckBox m_oIsMaster = null;
		private System.Windows.Forms.CheckBox m_oUseRail = null;
		private System.Windows.Forms.TextBox m_oSlotNumber = null;
		private System.Windows.Forms.TextBox m_oMaster = null;
		private System.Windows.Forms.ComboBox m_oMethod = null;
		/// <summary>
		/// Set when the user accepts the rail warning; on OK it makes both rail nodes' logical
		/// addresses zero instead of saving the rail option as NO.
		/// </summary>
		private bool m_bSetLogicalAddressToZero = false;
		/// <summary>
		/// Once true, the rail warning is not shown again for this dialog instance; it stays false
		/// after a No answer, so the warning can repeat.
		/// </summary>
		private bool m_bWarningDisplayed = false;
        /// <summary>
        /// Fetched from the dependency manager on every use rather than cached.
        /// </summary>
        private CNACGroupDependency NacGroupDependency
        {
            get { return (CNACGroupDependency)GUIManager.DependencyManager.GetDependencyObject(CMagicPanelNodeNames.NacGroupModule);}
        }

		/// <summary>
		/// Set by PreCheckNACGroups when NAC groups link this module to others; the method and
		/// master handlers then leave the controls untouched.
		/// </summary>
		private bool m_bReadOnlyMaster = false;
		private bool m_bMasterSlotWarningDisplayed = false;


		/// <summary>
		/// Starting values captured in CNodeDialog_Load; OK and PostCheckNACGroups compare against
		/// them to detect master or slot changes.
		/// </summary>
		private string m_sOldMasterSlotNum = "";
		private string m_sOldSlotNumber = null;
		private bool m_bOriginalIsMaster = false;

		public CNacModuleDlg(CEnvironmentClass Env) : base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
			m_oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

			m_bSetLogicalAddressToZero = false;
			m_bWarningDisplayed = false;
			m_bReadOnlyMaster = false;
			m_bMasterSlotWarningDisplayed = false;
		}

		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents ();
			// Removing with a new delegate works because delegates compare equal by target and
			// method. Unlike the rail checkbox, these three controls are expected to exist once
			// load has run.
			m_oMethod.SelectedValueChanged -=new EventHandler(m_oMethod_Changed);
			m_oIsMaster.CheckStateChanged -=new EventHandler(m_oIsMaster_Changed);
			m_oSlotNumber.TextChanged -=new EventHandler(m_oSlotNumber_TextChanged);
			if (m_oUseRail != null)
			{
				m_oUseRail.CheckStateChanged -= new EventHandler(m_oUseRail_Changed);
			}
		}

		#region Dialog Handling Functions

		/// <summary>
		/// This function initializes all UI items and all control action handlers
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{

			ArrayList oNACModuleList = new ArrayList();
			CTreeNode oNACModule;
			string sKey_62505 = m_oEnv.GetResource(62505);

			// Over ride to set the values
			base.CNodeDialog_Load(sender, e);

			// Create & initialize the controls
			m_oIsMaster = (CheckBox)(m_oControlList["m_ochk_rr62506"]);
			// Read after the base load has filled the controls from the node, so these are the
			// saved values.
			m_bOriginalIsMaster = m_oIsMaster.Checked;

			m_oMaster = (TextBox)(m_oControlList["m_otxti_rr62504"]);
			m_sOldMasterSlotNum = m_oMaster.Text;

			m_oSlotNumber = (TextBox)(m_oControlList["m_otxti_rr20008"]);
			m_sOldSlotNumber = m_oSlotNumber.Text;

			m_oMethod = (ComboBox)(m_oControlList["m_ocmb_rr62503"]);
			m_oMethod.Tag = AlwaysSaveThisProperty;	// Already always saved in CNodeDialog

			m_oUseRail = (CheckBox)(m_oControlList["m_ochk_rr62502"]);
			if(m_oUseRail != null)
			{
				m_oUseRail.CheckStateChanged +=new EventHandler(m_oUseRail_Changed);
			}


			// Disables the method combo if any NAC zone found under this module has a
			// synchronization protocol saved other than NONE.
			m_oSpecificHelperClass.GetAllOfSpecificName(oNACModuleList, m_oTreeNode, CMagicPanelNodeNames.NACZone, false);
			// Check if synch-protocol is set for any NAC Module.
			foreach(object oNACObject in oNACModuleList)
			{
				oNACModule = (CTreeNode) (oNACObject);
				if(m_oSpecificHelperClass.GetSaveValue(sKey_62505, oNACModule) != CMagicPanelConstants.COtherEnums.NAC_SP_NONE)
				{
					m_oMethod.Enabled = false;
				}
			}
			m_bReadOnlyMaster = false;
			// Order matters here. PreCheckNACGroups may set m_bReadOnlyMaster, and the method
			// handler called next then does nothing, so locked controls stay disabled. Otherwise
			// the handler applies the method's enable rules once for the loaded value.
			PreCheckNACGroups();
			m_oMethod_Changed(null,null);

			// Set the state for the button
			if(m_oIsMaster.Checked)
			{
				// A master's slot field mirrors its own slot number, so it is not editable.
				m_oMaster.Enabled = false; 
			}



			// Set up the reaction for changes
			m_oMethod.SelectedValueChanged +=new EventHandler(m_oMethod_Changed);
			// Attached only now so the initial setup above does not fire them.
			m_oIsMaster.CheckStateChanged +=new EventHandler(m_oIsMaster_Changed);
			m_oSlotNumber.TextChanged +=new EventHandler(m_oSlotNumber_TextChanged);
		}
		
		private void m_oSlotNumber_TextChanged(object sender, System.EventArgs e)
		{
			// Copies the slot number, rewritten through ConvertToInt, into the master field, but
			// only while this module is master and the field is locked.
			int nSlotNum = CBasicHelperClass.ConvertToInt(m_oSlotNumber.Text);
			

			// Do NOT change if m_oMaster.Topology=CLUSTER. Issue # 13680
			if (m_oMaster.Enabled == false && m_oIsMaster.Checked)
			{
				m_oMaster.Text = nSlotNum.ToString();
			}
		}

		private void m_oMethod_Changed(object sender, System.EventArgs e)
		{
			if(m_bReadOnlyMaster == false)
			{
				string sSelected = m_oEnv.GetResource(62503);
				// A method that saves as SO_UK rules out being master: the box is cleared and
				// locked and the master slot is forced to 0. Clearing the box fires
				// m_oIsMaster_Changed, which enables the field; the lines that follow disable it
				// again.
				if(m_oSpecificHelperClass.GetSaveValue(sSelected,m_oTreeNode,m_oMethod.SelectedItem.ToString()) ==CMagicPanelConstants.COtherEnums.SO_UK)
				{
					m_oIsMaster.Checked=false;
					m_oIsMaster.Enabled=false;
					m_oMaster.Text = "0";
					m_oMaster.Enabled=false;
					return;
				}
				else
				{
					// Enable it.. as the method is not UK..
					m_oIsMaster.Enabled=true;
					m_oMaster.Enabled=true;
				}
			}
		}
		
		private void m_oIsMaster_Changed(object sender, System.EventArgs e)
		{
			if (m_bReadOnlyMaster == false)
			{
				if (m_oIsMaster.Checked)
				{
					// Checking makes this module its own master, so the master slot copies the
					// slot number. Unchecking resets it to 0 and lets the user type a master slot.
					m_oMaster.Text = m_oSlotNumber.Text;
					m_oMaster.Enabled = false;
				}
				else
				{
					m_oMaster.Text = "0";
					m_oMaster.Enabled = true;
				}
			}
			
			if (m_bMasterSlotWarningDisplayed == false)
			{
				m_bMasterSlotWarningDisplayed = true;
			}
		}

		private void m_oUseRail_Changed(object sender, System.EventArgs e)
		{
			if (m_bWarningDisplayed == false)	// Do not display eveeryt time. One time for each session is enough!
			{
				string sKey_20005 = m_oEnv.GetResource(20005); // LOGICAL_ADRESS
				CTreeNode oNacBatteryNode = null;
				CTreeNode oNacAuxPowerNode = null;
				
				// The warning applies only when both the battery and aux power sub nodes exist and
				// the box has just been checked.
				oNacBatteryNode = m_oTreeNode.GetNode("NAC_BATTERY");
				oNacAuxPowerNode = m_oTreeNode.GetNode("NAC_AUXPOWER");

				if ((oNacBatteryNode != null) && (oNacAuxPowerNode != null))
				{
					if (m_oUseRail.Checked == true)
					{

						// If both addresses are already 0 there is nothing to warn about.
						// Otherwise the user confirms: No unchecks the box, which re-enters this
						// handler with the box cleared and does nothing.
						if (oNacBatteryNode.IsEqualTo(sKey_20005, "0", true) && oNacAuxPowerNode.IsEqualTo(sKey_20005, "0", true))
						{
							// No action required
						}
						else if (CMessageBox.Show(m_oEnv.GetResource(10361), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) 
						{
							m_bSetLogicalAddressToZero = false;
							m_oUseRail.Checked = false;
						}
						else
						{
							m_bSetLogicalAddressToZero = true;
							m_bWarningDisplayed = true;	// Display the warning only once (for each session)
						}
					}
				}
			}
		}

		#endregion



		protected override void cmdOK_Click(object sender, EventArgs e)
		{
			// Both numbers go through ConvertToInt and back, so they are compared as normalized
			// text rather than as typed.
			int nTopology = CBasicHelperClass.ConvertToInt(m_oMaster.Text);
			string sMasterSlotNum = nTopology.ToString();
			nTopology = CBasicHelperClass.ConvertToInt(m_oSlotNumber.Text);
			string sSlotNum = nTopology.ToString();

			// True when the master box was cleared in this session, or when the module is master
			// and its slot number changed. Example: loaded as master with slot 3 and changed to
			// slot 5 gives true, and sNewMasterSlotNumber is 5. Unchecked with slot unchanged
			// gives true, and the new value is 0.
			bool bMasterSlotNumberChanged = (m_bOriginalIsMaster != m_oIsMaster.Checked && m_oIsMaster.Checked == false) ||
				                     	    (sSlotNum           != m_sOldSlotNumber  && m_oIsMaster.Checked == true);	// On Master slot # change
			string sNewMasterSlotNumber = (sSlotNum != m_sOldSlotNumber) ? sSlotNum : "0";

			bool bSwitchOnRails = false;
			bool bCheckOnRails = false;
			bool bMasterNotFound = false;
			// A No answer in the NAC group prompt cancels OK entirely: nothing is saved and the
			// dialog stays open.
			if(PostCheckNACGroups() == false)
			{
				return;
			}
			string sNACBatteryAddress = m_oEnv.GetResource(20005);
			CTreeNode oNACBatteryNode = m_oTreeNode.GetNode("NAC_BATTERY");
			CTreeNode oNACAuxNode = m_oTreeNode.GetNode("NAC_AUXPOWER");

			// bSwitchOnRails means the rail is wanted but a rail node still has a non-zero
			// address. bCheckOnRails means the rail is not wanted but a rail node has address 0.
			// Both are acted on only after the base save succeeds.
			if((oNACBatteryNode != null) && (oNACAuxNode != null))
			{
				if(m_oUseRail.Checked == true)
				{
					if((oNACBatteryNode.IsEqualTo(sNACBatteryAddress, "0",true) == false) ||
						(oNACAuxNode.IsEqualTo(sNACBatteryAddress, "0",true) == false))
					{
						bSwitchOnRails = true;
					}
				}
				if(m_oUseRail.Checked == false)
				{
					if((oNACBatteryNode.IsEqualTo(sNACBatteryAddress, "0",true) == true) ||
						(oNACAuxNode.IsEqualTo(sNACBatteryAddress, "0",true) == true))
					{
						bCheckOnRails = true;
					}
				}					
			}
		
			// A slot number equal to the master slot means this module is its own master; setting
			// the box also fires m_oIsMaster_Changed.
			if(sSlotNum == sMasterSlotNum)
			{
				m_oIsMaster.Checked = true;
			}
			else
			{
				if(m_oIsMaster.Checked == false)
				{
					CTreeNode oMaster = null;
					// Check for Master
					string[] sSubNodes = new string[1];
					sSubNodes[0] = m_oTreeNode.GetNodeName(); 

					string[] sPropertyName = new string[1];
					sPropertyName[0] = m_oEnv.GetResource(20008);
					string[] sPropertyValue = new string[1];
					sPropertyValue[0] = sMasterSlotNum;

					// Searches under the parent for a node with this module's name whose slot
					// number equals the master slot. A master slot of 0 names no master and skips
					// the check below.
					oMaster = m_oSpecificHelperClass.SearchForNode(true, false, false, sSubNodes, null, m_oTreeNode.m_oParent, sPropertyName, sPropertyValue);

					if (sPropertyValue[0] != "0")
					{
						if(oMaster!= null)
						{
							// The node found must also be flagged master with the YES display
							// value. Otherwise it counts as not found, an error is shown and OK
							// stops before saving.
							if (oMaster.IsEqualTo(m_oEnv.GetResource(62506),
													m_oEnumList.GetDisplayValue(CMagicPanelConstants.COtherEnums.ST_YES),true))
							{
							}
							else
							{
								bMasterNotFound = true;
							}
						}
						else
						{
							bMasterNotFound = true;
						}
					}

					if (bMasterNotFound)
					{
						CMessageBox.Show(m_oEnv.GetResource(10299),m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}

			if(bMasterNotFound == false)
			{
				// The base saves with closing suppressed so the node edits below happen before
				// Close.
				m_bDoNotCloseFormOnOK = true;
				base.cmdOK_Click (sender, e);
				m_bDoNotCloseFormOnOK = false;

				if(m_oDialogResult == DialogResult.OK)
				{
					string sLogicalAddress = m_oEnv.GetResource(20005); // Logical Address
					if(bSwitchOnRails == true)
					{
						// If the user refused the zeroing or never saw the warning, the rail
						// option is saved as NO. Otherwise both addresses become 0 and the
						// dependency manager is told of each change.
						if(m_bSetLogicalAddressToZero == false)
						{
							string sKeyUseRail = m_oEnv.GetResource(62502);		// USERAIL
							string sKeyUseRailNo = m_oEnumList.GetDisplayValue(CMagicPanelConstants.COtherEnums.ST_NO);		// NO
							m_oTreeNode.SetPropertyValue(sKeyUseRail, sKeyUseRailNo);
						}
						else
						{
							// Setting LOGICAL_ADDRESSES to 0 may cause problems again..
							oNACBatteryNode.SetPropertyValue(m_oEnv.GetResource(20005),"0");
							oNACAuxNode.SetPropertyValue(m_oEnv.GetResource(20005),"0");
							GUIManager.DependencyManager.OnUpdateOfProperties(oNACBatteryNode,oNACBatteryNode.LinkedTreeNode,null);
							GUIManager.DependencyManager.OnUpdateOfProperties(oNACAuxNode,oNACAuxNode.LinkedTreeNode,null);
						}
					}
					else if(bCheckOnRails == true)
					{
						CExtendedHelperClass oSpecificHelperClass = new CExtendedHelperClass();
						// The enclosing panel node is the search root for free addresses of the
						// same module type. Each rail with address 0 gets the first available one
						// from FillUpWithFirstAvailable with the arguments shown, and its tree
						// label is refreshed.
						CTreeNode oAnalogLoop = oSpecificHelperClass.SetSelectedTreeNode(m_oTreeNode,CMagicPanelNodeNames.Panel,true);

						ArrayList oRails = new ArrayList();
						ArrayList oFreeRails = new ArrayList();
						
						string sModuleType = m_oEnv.GetResource(20010);
						string sModuleValue = null;
						CTreeNode oCurrentRail = null;

						oRails.Clear();

						if(oNACBatteryNode.IsEqualTo(sLogicalAddress, "0",true))
						{
							oRails.Add(oNACBatteryNode);
						}
						if(oNACAuxNode.IsEqualTo(sLogicalAddress, "0",true))
						{
							oRails.Add(oNACAuxNode);
						}


						foreach(object oRail in oRails)
						{
							oCurrentRail = (CTreeNode)oRail;
							sModuleValue = oSpecificHelperClass.GetSaveValue(sModuleType, oCurrentRail);
							oFreeRails.Clear();

							oSpecificHelperClass.SearchForNode(false,true,false,null,oFreeRails,oAnalogLoop,new string[] { sModuleType },new string[] { sModuleValue }, true);
							oSpecificHelperClass.FillUpWithFirstAvailable(oCurrentRail, oFreeRails, sLogicalAddress, 60000, 1);
							GUIManager.DependencyManager.UpdateDisplayNameOfNode(oCurrentRail, oCurrentRail.LinkedTreeNode);
						}
						oFreeRails.Clear();
						oRails.Clear();
					}

					if (bMasterSlotNumberChanged == true)
					{
						int nEntries = 0;

						string[] sSubNodes = new string[1];
						sSubNodes[0] = m_oTreeNode.GetNodeName(); 

						string[] sPropertyName = new string[1];
						sPropertyName[0] = m_oEnv.GetResource(62504);
						string[] sPropertyValue = new string[1];
						sPropertyValue[0] = m_sOldSlotNumber;

						// Store all Slave NAC Modules for this Master slot number
						ArrayList oSlaveModules = new ArrayList();
						// Finds sibling modules whose master slot equals the old slot number,
						// drops this module from the list, and writes sNewMasterSlotNumber into
						// each one.
						m_oSpecificHelperClass.SearchForNode(false, false, false, sSubNodes, oSlaveModules, m_oTreeNode.m_oParent, sPropertyName, sPropertyValue);
						
						// Remove this master node
						oSlaveModules.Remove(m_oTreeNode);

						// Update their Master slot number
						for (nEntries = 0; nEntries < oSlaveModules.Count; nEntries++)
						{
							((CTreeNode) oSlaveModules[nEntries]).SetPropertyValue(m_oEnv.GetResource(62504), sNewMasterSlotNumber);
						}
					}
					// Close the dialog
					Close();
				}
			}
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void PreCheckNACGroups()
		{
			ArrayList oModules = new ArrayList();
			GetAssociatedNACModules(oModules);

			// A non-empty, non-zero master slot that differs from the module's own slot marks a
			// slave; a slave linked through NAC groups to any other module gets its master and
			// method controls locked. As master, the module is locked only if a linked module's
			// default node is an LSN module type.
			if ((m_oMaster.Text != "") && (m_oMaster.Text != "0") && (m_oSlotNumber.Text != m_oMaster.Text))		// slave
			{
				foreach(object oTmp in oModules)
				{
					if((oTmp != null) && (oTmp != m_oTreeNode))
					{
						CMessageBox.Show(m_oEnv.GetResource(10416));
						m_oIsMaster.Enabled = false;
						m_oMaster.Enabled = false;
						m_bReadOnlyMaster = true;				
						m_oMethod.Enabled = false;
						break;
					}
				}
			}
			else					//   master
			{
				foreach(object oTmp in oModules)
				{
					if(((CTreeNode)oTmp).m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules))
					{
						CMessageBox.Show(m_oEnv.GetResource(10418));
						m_oIsMaster.Enabled = false;
						m_oMaster.Enabled = false;
						m_bReadOnlyMaster = true;				
						m_oMethod.Enabled = false;
						break;
					}
				}
			}
		}

		private bool PostCheckNACGroups()
		{
			// Runs when the master box or the master slot text differs from its loaded value. If
			// linked modules exist and this module is master, Yes writes the new master slot into
			// each linked module, and No returns false so OK aborts.
			if((m_bOriginalIsMaster		!= m_oIsMaster.Checked) ||	// Fixed issue 19137,  To fix master/slave issue on Save As
				(m_sOldMasterSlotNum	!= m_oMaster.Text && (m_oMaster.Text != "" || m_oMaster.Text != "0")))
			{
				string sMessage = "";
				ArrayList oModules = new ArrayList();
				GetAssociatedNACModules(oModules);

				if(oModules.Count > 0)
				{
					// Issue 20377: this warning message must only appear if we change the master slot number
					// but not if we are equiping it in the LSN directly to avoid getting a wrong message because
					// nothing was associated yet to the actual master..
					if(m_oIsMaster.Checked)
					{
						sMessage = m_oEnv.GetResource(10417);
						DialogResult oDialogResult = CMessageBox.Show(sMessage,m_oTreeNode.m_sDialogCaption,MessageBoxButtons.YesNo);
						if(oDialogResult == DialogResult.Yes)
						{
							foreach(object oTmp in oModules)
							{
								CTreeNode oNode = (CTreeNode)oTmp;
								oNode.SetPropertyValue(m_oEnv.GetResource(62504),m_oMaster.Text);
							}
						}
						else
						{
							return false;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// For each NAC zone directly under this module with a non-zero, non-empty logical address,
		/// finds the NAC group module under the parent with that address. It then adds the panel
		/// module owning each node assigned to that group, except this module. The caller's list is
		/// appended to, and nothing is de-duplicated, so a module may appear more than once.
		/// </summary>
		private void GetAssociatedNACModules(ArrayList oModules)
		{
			CTreeNode oNode = null;
			string[] sPropertyNameArray 	= new string[1];
			string[] sSubNodeNameArray 		= new string[1];
			string[] sPropertyValueArray 	= new string[1];

			sPropertyNameArray[0] = m_oEnv.GetResource(20005);
			sSubNodeNameArray[0] = CMagicPanelNodeNames.NacGroupModule;

			foreach (object oNodeTmp in m_oTreeNode.m_oSubNodes)
			{
				oNode = (CTreeNode) oNodeTmp;
				if (oNode.GetNodeName() == CMagicPanelNodeNames.NACZone)
				{
					CTreeNode oExistAnalogLoop = null;

					sPropertyValueArray[0] 		= oNode.GetPropertyValue(m_oEnv.GetResource(20005));
					if((sPropertyValueArray[0] != "0") && (sPropertyValueArray[0] != ""))
					{
						oExistAnalogLoop = m_oSpecificHelperClass.SearchForNode(true, false, false, sSubNodeNameArray, null, m_oTreeNode.m_oParent, sPropertyNameArray, sPropertyValueArray);									
					}

					if (oExistAnalogLoop != null)
					{
						ArrayList oAssignedNodes = new ArrayList();
						// Get all assigned modules to this nac zone
						NacGroupDependency.GetAssignedAndFreeNodes(oAssignedNodes,new ArrayList(), oExistAnalogLoop);

						CTreeNode oModule = null;
						foreach(object oAssignedObject in oAssignedNodes)
						{
							oModule = m_oSpecificHelperClass.SetSelectedPPTypeNode((CTreeNode) oAssignedObject, CMagicPanelNodeNames.AllPanelModules ,true);
							if((oModule!= null) && (oModule !=m_oTreeNode))
							{
								oModules.Add(oModule);
							}
						}
					}
				}
			}
		}

		#region Auto-Generated Code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();

			//
			// wndNac
			//
			this.Size 					= new System.Drawing.Size(300, 300);
			this.Text = "NACActivation";
		}


		#endregion



	
	}
}
