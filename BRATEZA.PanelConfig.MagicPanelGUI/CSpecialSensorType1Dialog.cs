/*
 * Edits a special sensor node through controls that the base dialog builds and lists by name. On
 * load it finds those controls, attaches handlers and sets which fields can be used: the reset
 * delay follows alarm verification, the reset time follows whether an output address is set, and
 * the pre-alarm latch follows AND detection or AND zoning. The pick button opens a node picker
 * limited to relay and output node types and writes the picked node's address into the output box.
 * The clear button empties that box. On OK it rejects a zero AND zone number and looks for other
 * nodes with the same address and SI number. If it finds any, it compares their usage types and
 * may ask the user before it hands over to the base OK handler.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CSpecialSensorType1Dialog : BRATEZA.PanelConfig.MagicPanelGUI.CDefaultDialog
	{
		//------------------------------

		#region System.Windows.Forms-Elements

		private System.Windows.Forms.TextBox m_otxti_ResetTime;
		private System.Windows.Forms.Button m_obtn_clear;
		/// <summary>
		/// Like the other control fields, this stays null until CNodeDialog_Load looks the control
		/// up in m_oControlList.
		/// </summary>
		private System.Windows.Forms.CheckBox m_ochk_AlarmVerificaion;
		private System.Windows.Forms.TextBox m_otxt_ResetDelay;
		private System.Windows.Forms.CheckBox m_ochk_AndZoning;
		private System.Windows.Forms.TextBox m_otxt_AndZoneNr;
		private System.Windows.Forms.CheckBox m_ochk_PreAlarmLatch;
		private System.Windows.Forms.CheckBox m_ochk_AndDetection;
		private System.Windows.Forms.Button m_obtn_pickone;
		private System.Windows.Forms.TextBox m_otxt_output;

		//------------------------------

		private CTreeNode	m_oPicked;

		//------------------------------

		private System.Windows.Forms.TextBox m_otxt_SiNumber;
		/// <summary>
		/// Copy of the SI number text box, taken when OK is clicked and compared with the SI number
		/// property of the other nodes.
		/// </summary>
		private string		m_sSiNumber;
		private System.Windows.Forms.TextBox m_otxt_SubNumber;
		private string		m_sSubNumber;

		//------------------------------

		private string		m_sSiNumStr;

		//------------------------------

		private string		m_sUsageType;
		private System.Windows.Forms.ComboBox	m_ocmb_UsageType;
		/// <summary>
		/// Usage type text selected at OK time, or an empty string when the combo box was not
		/// found; an empty value skips every usage-type comparison in cmdOK_Click.
		/// </summary>
		private string		m_sSelectedUsageType;
		#endregion

		//------------------------------

		#region Klassenattribute

		//----------------------------

		/// <summary>
		/// Panel-specific helper-class containing
		/// shortcuts to methods for handling
		/// wires and addresses of nodes.
		/// </summary>
		protected		CMagicPanelSpecificHelperClass			m_oHelper;

		/// <summary>
		/// SI types enum list from the environment; cmdOK_Click only uses it to get the display
		/// text of the trouble usage type.
		/// </summary>
		private CEnumList m_oEnumList;
		#endregion

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Output box text before the first pick; it is only written while it is still empty, so
		/// later picks keep the first value.
		/// </summary>
		private string sOldAdd = "";

		//------------------------------

		/// <summary>
		/// Creates the dialog and reads the resource names it needs.
		/// </summary>
		public CSpecialSensorType1Dialog(CEnvironmentClass Env) : base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//------------------------------

			m_oHelper = new BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass();

			m_oEnumList = (CEnumList)m_oEnv.GetObject(BRATEZA.PanelConfig.Common.CEnvironmentClassKeys.SiTypes);

			// These resource texts are used as property names: the first reads each node's SI
			// number and the second its usage type in cmdOK_Click.
			m_sSiNumStr = m_oEnv.GetResource(20005);
			m_sUsageType = m_oEnv.GetResource(20059);

			//--------------------------------
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		//------------------------------

		#region ControlKeys

		//--------------------------

		/// <summary>
		/// This method attaches the events of the dialog's controls
		/// and is called when the dialog is about to be opened.
		/// </summary>
		protected override void CNodeDialog_Load(Object sender, EventArgs e)
		{
			//------------------------------

			base.CNodeDialog_Load(null,null);

			//------------------------------

			m_obtn_pickone = (System.Windows.Forms.Button)m_oControlList["m_obtn_pickone"];
			// The controls are looked up by designer names; a name that is not in the list gives
			// null, so several steps below check for null before using a control.
			m_otxt_output = (System.Windows.Forms.TextBox)m_oControlList["m_otxtr_rr62466"];
			m_otxti_ResetTime = (System.Windows.Forms.TextBox)m_oControlList["m_otxti_rr62471"];
			m_obtn_clear = (System.Windows.Forms.Button)m_oControlList["m_obtn_clear"];
			m_ochk_AlarmVerificaion = (System.Windows.Forms.CheckBox)m_oControlList["m_ochk_rr62460"];
			m_otxt_ResetDelay = (System.Windows.Forms.TextBox)m_oControlList["m_otxti_rr62461"];
			m_otxt_SiNumber = (System.Windows.Forms.TextBox)m_oControlList["m_otxti_rr20005"];
			m_otxt_SubNumber = (System.Windows.Forms.TextBox)m_oControlList["m_otxti_rr20012"];
			m_ocmb_UsageType = (System.Windows.Forms.ComboBox)m_oControlList["m_ocmb_rr20059"];
			m_ochk_AndZoning = (System.Windows.Forms.CheckBox)m_oControlList["m_ochk_ANDZONING"];
			m_otxt_AndZoneNr = (TextBox)m_oControlList["m_otxti_rr62459"];
			m_ochk_PreAlarmLatch = (CheckBox)m_oControlList["m_ochk_rr20094"];
			m_ochk_AndDetection = (CheckBox)m_oControlList["m_ochk_rr62458"];

			//---------------

			if (m_obtn_pickone != null)
			{
				m_obtn_pickone.Click += new EventHandler(m_obtn_pickone_Click);
			}

			//---------------

			if (m_obtn_clear != null)
			{
				m_obtn_clear.Click += new EventHandler(m_obtn_clear_Click);
			}

			//---------------

			if (m_ochk_AlarmVerificaion != null)
			{
				// This sets the starting state to match the box, because the CheckStateChanged
				// handler attached below only reacts to later changes.
				if (m_ochk_AlarmVerificaion.Checked)
				{
					m_otxt_ResetDelay.Enabled = true;
				}
				else
				{
					m_otxt_ResetDelay.Enabled = false;
				}
				m_ochk_AlarmVerificaion.CheckStateChanged += new EventHandler(m_ochk_AlarmVerificaion_CheckStateChanged);
			}

			//---------------

			if (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.RAS)
			{
				// For a RAS node the output can't be picked or cleared. For other nodes the reset
				// time starts enabled only when an output address is already shown.
				m_obtn_pickone.Enabled = false;
				m_obtn_clear.Enabled = false;
				m_otxti_ResetTime.Enabled = false;
			}
			else
			{
				m_obtn_pickone.Enabled = true;
				m_obtn_clear.Enabled = true;
				if (m_otxt_output.Text == "")
				{
					m_otxti_ResetTime.Enabled = false;
				}
				else
				{
					m_otxti_ResetTime.Enabled = true;
				}
			}

			//-----------
			//-----------
			if (m_ochk_AndZoning != null && m_otxt_AndZoneNr != null)
			{
				// The stored AND zone number decides the checkbox: "0" means AND zoning is off,
				// and any other text, including an empty one, checks the box. Checked is set
				// before the handler is attached, so it doesn't fire here.
				m_otxt_AndZoneNr.Text = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(62459));
				if (m_otxt_AndZoneNr.Text != "0")
				{
					m_ochk_AndZoning.Checked = true;
					m_otxt_AndZoneNr.Enabled = true;
				}
				else
				{
					m_ochk_AndZoning.Checked = false;
					m_otxt_AndZoneNr.Enabled = false;
				}
				m_ochk_AndZoning.CheckedChanged += new EventHandler(m_ochk_AndZoning_CheckedChanged);
				// The handler is called once by hand so that the pre-alarm latch state is worked
				// out from the loaded values.
				m_ochk_AndZoning_CheckedChanged(null, null);
			}
			//-----------

			//-----------
			if (m_ochk_AndDetection != null)
			{
				m_ochk_AndDetection.CheckedChanged += new EventHandler(m_ochk_AndDetection_CheckedChanged);
			}
			//-----------

			EnableDisablePreAlarm();

			// This overrides the reset time state set above, whatever the node type: the field is
			// enabled whenever its text is not "0", for example "1" after a pick.
			if (m_otxti_ResetTime.Text == "0")
			{
				m_otxti_ResetTime.Enabled = false;
			}
			else
			{
				m_otxti_ResetTime.Enabled = true;
			}

			//------------------------------
		}

		//------------------------

		private void					m_ochk_AlarmVerificaion_CheckStateChanged
			(Object sender,EventArgs e)
		{
			// Every toggle resets the delay to "0", so a delay typed earlier is dropped both when
			// enabling and when disabling.
			m_otxt_ResetDelay.Text = "0";
			if (m_ochk_AlarmVerificaion.Checked)
			{
				m_otxt_ResetDelay.Enabled = true;
			}
			else
			{
				m_otxt_ResetDelay.Enabled = false;
			}
		}

		//------------------------

		/// <summary>
		/// This method disposes all events that have been attached to controls.
		/// </summary>
		public override void			DisposeDialogEvents()
		{
			//------------------------------

			base.DisposeDialogEvents();

			//------------------------------

			if (m_obtn_pickone != null)
			{
				// A new delegate for the same method on the same instance compares equal, so -=
				// removes the handler that was added in load.
				m_obtn_pickone.Click -= new EventHandler(m_obtn_pickone_Click);
			}

			if (m_ochk_AlarmVerificaion != null)
			{
				m_ochk_AlarmVerificaion.CheckStateChanged -= new EventHandler(m_ochk_AlarmVerificaion_CheckStateChanged);
			}

			

			if (m_ochk_AndZoning != null)
			{
				m_ochk_AndZoning.CheckedChanged -= new EventHandler(this.m_ochk_AndZoning_CheckedChanged);
			}

			if (m_ochk_AndDetection != null)
			{
				m_ochk_AndDetection.CheckedChanged -= new EventHandler(this.m_ochk_AndDetection_CheckedChanged);
			}

			//------------------------------
		}

		//--------------------------

		private void					m_obtn_pickone_Click
			(Object sender,EventArgs e)
		{
			//------------------------------

			string anAddress = "";

			//------------------------------

			string[] NodeFilter = new string[5];
			// Only these five node types can be chosen as the output in the picker.
			NodeFilter[0] = CMagicPanelNodeNames.LowVoltageRelay;
			NodeFilter[1] = CMagicPanelNodeNames.IOModuleOutput;
			NodeFilter[2] = CMagicPanelNodeNames.NSB_RELAY;
			NodeFilter[3] = CMagicPanelNodeNames.NTK100_SWitchpoint;
			NodeFilter[4] = CMagicPanelNodeNames.Relay_ENOT;

			// The picker is given the current node. Getting that same node back is treated below
			// as a request to clear the output.
			CPickOne PickDialog = new CPickOne(m_oEnv, CAllSiTypes.MP_SI_STATUS,
				true, NodeFilter, false, false, m_oTreeNode, true);
			//------------------------------

			m_oPicked = PickDialog.GetTreeNode();

			//------------------------------
			if(sOldAdd == ""){
				sOldAdd = m_otxt_output.Text;
			}
			
			// Clear 
			if(m_oPicked.Equals(this.m_oTreeNode))
			{
				// Picking the dialog's own node stores the empty port address instead of a real
				// address.
				anAddress = FixedPhysicalAddresses.EmptyPortAddress;
			}
			else
			{
				anAddress = GetAddress(m_oPicked);
			}

			m_otxt_output.Text = anAddress;

			//------------------------------
			if(anAddress != FixedPhysicalAddresses.EmptyPortAddress){
				// A real address sets the reset time to "1" and enables it. The empty port address
				// sets it to "0" and disables it, which matches the load rule that "0" means
				// disabled.
				m_otxti_ResetTime.Text = "1";
				m_otxti_ResetTime.Enabled = true;
			}
			else{
				m_otxti_ResetTime.Text = "0";
				m_otxti_ResetTime.Enabled = false;
			}
		}

		//--------------------------

		/// <summary>
		/// This method returns the address of the given node.
		/// </summary>
		private string				GetAddress
			(CTreeNode node)
		{
			string aFormID = "";
			string aGateWay = "";
			string aLine = "";
			string aLoop = "";
			string anAdresse = "";

			//------------------------------

			CMagicPanelSpecificHelperClass AccHelper = new CMagicPanelSpecificHelperClass();

			// GetDisplayName fills all five parts by ref, but only the address part is returned
			// and the others are dropped.
			AccHelper.GetDisplayName(node, ref aFormID, ref aGateWay, ref aLine, ref aLoop, ref anAdresse);

			//------------------------------

			return anAdresse;
		}

		//--------------------------

		private void					m_obtn_clear_Click(object sender, EventArgs e)
		{
			if (m_otxt_output != null){
				// Clearing writes the empty port address, the same value a self-pick gives, and
				// switches the reset time off.
				m_otxt_output.Text = FixedPhysicalAddresses.EmptyPortAddress;
				m_otxti_ResetTime.Text = "0";
				m_otxti_ResetTime.Enabled = false;
			}
		}

		//------------------------

		protected override void			cmdOK_Click(Object sender, EventArgs e)
		{
			ArrayList allNodes = new ArrayList();
			ArrayList result = new ArrayList();
			// The address property name comes from resource 20010, and ActAddress is this node's
			// current value for it.
			string anAddressPropName = m_oEnv.GetResource(20010);
			string ActAddress = m_oTreeNode.GetPropertyValue(anAddressPropName);
			//------------------------------

			m_sSiNumber = m_otxt_SiNumber.Text;
			m_sSubNumber = m_otxt_SubNumber.Text;

			//------------------------------
			// wieviel darf man von einer Node-Art haben...
			// 
			CTreeNode panelnode = m_oHelper.SetSelectedTreeNode(m_oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Panel, true);
			// Fills allNodes with the nodes under the panel node whose address property equals
			// ActAddress; these are the only candidates for a clash.
			m_oHelper.GetAllNoddeOfSpecificPropValue(allNodes, panelnode, anAddressPropName, ActAddress, true);

			// An enabled AND zone field that still holds "0" is an error. The dialog stays open
			// and no SI checks run.
			if(m_otxt_AndZoneNr.Enabled && this.m_otxt_AndZoneNr.Text == "0"){
				CMessageBox.Show(m_oEnv.GetResource(10428), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK,MessageBoxIcon.Error);
				m_bDoNotCloseFormOnOK = true;
				return;
			}

			m_bDoNotCloseFormOnOK = false;

			foreach (object oTemp in allNodes)
			{
				CTreeNode		nodeTemp;

				//------------------------------

				nodeTemp = (CTreeNode)oTemp;

				//------------------------------

				if ((nodeTemp.GetPropertyValue(m_sSiNumStr) == m_sSiNumber) &&
					(nodeTemp != m_oTreeNode))
				{
					// result keeps the other nodes with the same address whose stored SI number
					// equals the number typed in this dialog.
					result.Add(nodeTemp);
				}
			}
			//result should now contain all SIs with identical SI Numbers

			if (result.Count == 0)
			{
				// no node with same SI Number found, fine.
				// ==> ok process normally
				m_bDoNotCloseFormOnOK = false;
				// With no clash the base handler saves and closes as usual.
				base.cmdOK_Click(sender, e);
				return;
			}

			//------------------------------

			// some SIs with identical SI number found
			// ==> now check if failure/usage types match any found SI

			// get currently selected usage type
			if (m_ocmb_UsageType != null)
			{
				m_sSelectedUsageType = m_ocmb_UsageType.SelectedItem.ToString();
			}
			else
			{
				m_sSelectedUsageType = "";
			}

			//------------------------------

			int i = 0;

			//------------------------------

			foreach (object oTemp in result)
			{
				// i counts the entries from 1, so i == result.Count marks the last entry in the
				// trouble check below.
				i = i + 1;

				//------------------------------

				CTreeNode nodeTemp = (CTreeNode)oTemp;

				//------------------------------

				if (nodeTemp != m_oTreeNode)
				{
					// current SI is NOT this SI

					// ==> get matching usage type
					string anUTString = nodeTemp.GetPropertyValue(m_sUsageType);

					//------------------------------

					// usage type for trouble will always be set in configuration,
					// there is no other fix method to implement trouble usage types
					// without changing FTXT.DLL (not enough source).
					string sTmp = m_oEnumList.GetDisplayValue(COtherEnums.MP_UT_TROUBLE);

					//------------------------------

					if (m_sSelectedUsageType != "")
					{
						// some USAGE_TYPE has been selected

						//------------------------------

						if ((anUTString == sTmp) || (m_sSelectedUsageType == sTmp))
						{
							// anUTString is Trouble

							//--------------

							if (i == result.Count)
							{
								// i will increment each loop, so if the last node of this loop
								// is 'trouble', we don't have to care - the configuration
								// is correct
								m_bDoNotCloseFormOnOK = false;
								// If the other node or the selected usage type is trouble, that
								// entry is skipped. Reaching the last entry this way saves. For
								// example, with two clashing nodes both set to trouble, i=1
								// continues and i=2 equals Count, so the dialog saves.
								base.cmdOK_Click(sender, e);
								return;
							}
							continue;
						}

						//------------------------------

						if (anUTString != m_sSelectedUsageType && m_sSiNumber != "0")
						{
							// anUTString is different than USAGE SELECTED on this dialog
							// AND SI number is not 0

							// ==> build message
							string sMessage =
								m_oEnv.GetResource(10399) + nodeTemp.m_sDisplayName;

							//--------------

							sMessage = sMessage + " " + m_oEnv.GetResource(10400);

							//--------------

							if (CMessageBox.Show(sMessage,m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo,MessageBoxIcon.Error) == DialogResult.Yes)
							{
								// set SI Number to 0 ==> existing SI needs higher SI number
								m_otxt_SiNumber.Text = "0";

								//--------------

								// prevent closing dialog when ascertation process returns
								// ok DialogResult ==> will be set to false in ASCERTAIN
								m_bDoNotCloseFormOnOK = true;

								//--------------

								break;
							}

							//--------------

							// reset fields, we are trying to change usage of other SI
							m_otxt_SiNumber.Text = m_oTreeNode.GetPropertyValue(m_sSiNumStr);
							// Answering No puts back the SI number and usage type stored on the
							// node before saving, so the typed changes to them are dropped.
							// Answering Yes sets the SI number to "0" and breaks without saving,
							// which keeps the dialog open.
							m_ocmb_UsageType.SelectedItem = m_oTreeNode.GetPropertyValue(m_sUsageType);

							//--------------

							m_bDoNotCloseFormOnOK = false;
							base.cmdOK_Click(sender, e);

							break;
						}
						// Reached when the first entry that is not trouble has the same usage type
						// or the SI number is "0". It saves and returns, so only that first
						// non-trouble entry decides the result.
						m_bDoNotCloseFormOnOK = false;
						base.cmdOK_Click(sender, e);
						return;
					}
				}
			}

			result.Clear();
			allNodes.Clear();
		}

		//--------------------------

		private void m_ochk_AndZoning_CheckedChanged(object sender, EventArgs e)
		{
			if (m_ochk_AndZoning.Checked)
			{
				m_otxt_AndZoneNr.Enabled = true;
			}
			else
			{
				// Turning AND zoning off resets the zone number to "0". This also keeps the OK
				// check from rejecting a disabled field.
				m_otxt_AndZoneNr.Text = "0";
				m_otxt_AndZoneNr.Enabled = false;
			}

			EnableDisablePreAlarm();
		}

		//--------------------------

		private void EnableDisablePreAlarm()
		{
			// The pre-alarm latch can only be used while AND detection or AND zoning is checked.
			// Otherwise it is also unchecked, so no hidden latch setting is kept.
			if (m_ochk_AndDetection.Checked || m_ochk_AndZoning.Checked)
			{
				m_ochk_PreAlarmLatch.Enabled = true;
			}
			else
			{
				m_ochk_PreAlarmLatch.Enabled = false;
				m_ochk_PreAlarmLatch.Checked = false;
			}
		}

		//--------------------------

		private void m_ochk_AndDetection_CheckedChanged(object sender, EventArgs e)
		{
			// AND detection has no field of its own; it only affects the pre-alarm latch.
			EnableDisablePreAlarm();
		}
		#endregion
	}
}
