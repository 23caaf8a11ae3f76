/*
 * Implements a zone editing dialog on top of CDefaultDialog, switching between a normal view and
 * an advanced view that is picked by comparing the node's UsedRESXfile with m_sAdvancedRESXFile.
 * On load, the normal view looks up its controls in m_oControlList by key, wires handlers that
 * enable or clear dependent fields, and applies the current sensor type's fixed timing values and
 * read-only flags to the tree node. The pick button records the picked node in m_oPicked and the
 * address shown before the first pick in sOldAdd. On OK, these two fields are used to update
 * read-only flags on status nodes after a duplicate SI number check against other nodes of the
 * same panel. DisposeDialogEvents unhooks the handlers wired on load.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;
namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CGLTZone : CDefaultDialog
	{
		private Button m_obtn_AdvProp;
		private ComboBox m_ocmb_sensorType;
		private Button m_obtn_pickone;
		private TextBox m_otxt_output;
		private TextBox m_otxti_ResetTime;
		private CheckBox m_ochk_IndicateAlarmOnShort;
		private CheckBox m_ochk_AndZoning;
		private TextBox m_otxt_AndZoneNr;
		private CheckBox m_ochk_AndDetection;
		private CheckBox m_ochk_PreAlarmLatch;
		/// <summary>
		/// SI number text captured from m_otxt_SiNumber at the start of the OK duplicate check.
		/// </summary>
		private string m_sSiNumber;
		private string m_sSubNumber;
		private TextBox m_otxt_SiNumber;
		private TextBox m_otxt_SubNumber;
		/// <summary>
		/// Display text of the selected usage type, or "" when the combo box is missing or has no
		/// selection; a "" value makes the OK loop skip every conflict.
		/// </summary>
		private string m_sSelectedUsageType;
		private ComboBox m_ocmb_UsageType;
		/// <summary>
		/// Stays null unless the control list contains its key, so every use checks for null first.
		/// </summary>
		private TextBox m_otxti_AlarmDelay = null;
		/// <summary>
		/// Property name of the SI number, read from resource 20005 and used to read and compare
		/// node values.
		/// </summary>
		private string m_sSiNumStr;
		private string m_sUsageType;
		/// <summary>
		/// Output address shown before the first pick in this dialog; it is set once while still ""
		/// and on OK selects which status nodes get unlocked.
		/// </summary>
		private string sOldAdd = "";
		private Button m_obtn_clear;
		/// <summary>
		/// Node chosen by the last pick; on OK it is set read-only for the SI number property.
		/// </summary>
		private CTreeNode m_oPicked;
		private CMagicPanelSpecificHelperClass m_oHelper;
		/// <summary>
		/// Maps enum codes such as MP_UT_TROUBLE, ST_NO and ST_YES to display strings that can be
		/// compared with combo box and property values.
		/// </summary>
		private CEnumList m_oEnumList;
		
       /// <summary>
       /// Default advanced view resource; Load replaces it when the default node names a different
       /// .resx file, and every view check compares UsedRESXfile against it.
       /// </summary>
       private string m_sAdvancedRESXFile = "GltPortAdvDlg.resx"; 
    
		/// <summary>
		/// Resolves the lookup objects once; the explicit cast throws if the environment stores a
		/// non-CEnumList object under SiTypes.
		/// </summary>
		public CGLTZone(CEnvironmentClass Env):base(Env)
		{
			m_oHelper = new CMagicPanelSpecificHelperClass();
			m_oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			m_sSiNumStr = m_oEnv.GetResource(20005);
			m_sUsageType = m_oEnv.GetResource(20059);
		}

		protected override void cmdOK_Click(object sender, EventArgs e)
		{
			// handle Aggregate Zone
			string sOriginPropTypeWithUnitOfMeasureID = m_oEnv.GetResource(20010);
			// The current node's value for the origin property; only nodes under the same panel
			// that share this value are checked for a duplicate SI number.
			string sInverseProp1 = m_oTreeNode.GetPropertyValue(sOriginPropTypeWithUnitOfMeasureID);
			
			// The duplicate check and the AND zone check run only in the normal view; the advanced
			// view goes straight to base OK.
			if( ((CTreeNode)m_oTreeNode).UsedRESXfile != m_sAdvancedRESXFile)
			{
				ArrayList arrAllNodeOfSpecificPropValue = new ArrayList();
				ArrayList arrAllNodeOfSpecificPropNumberAndUsageTypeValue = new ArrayList();
		
				m_sSiNumber = m_otxt_SiNumber.Text;
				m_sSubNumber  = m_otxt_SubNumber.Text;
		
				// An enabled AND zone field holding "0" is rejected: the flag keeps the form open
				// and the return skips both base OK and the status node update below.
				if(m_otxt_AndZoneNr.Enabled && m_otxt_AndZoneNr.Text == "0")
				{
					CMessageBox.Show(m_oEnv.GetResource(10428), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					m_bDoNotCloseFormOnOK = true;
		
					return;
				}
		
				// No duplication
				m_bDoNotCloseFormOnOK = false;
				// Walks up from the current node to its panel node so that the search covers the
				// whole panel.
				CTreeNode oPanel = m_oHelper.SetSelectedTreeNode(m_oTreeNode, CMagicPanelNodeNames.Panel, true);
				m_oHelper.GetAllNoddeOfSpecificPropValue(arrAllNodeOfSpecificPropValue, oPanel, sOriginPropTypeWithUnitOfMeasureID,  sInverseProp1, true);
		
				// Keeps nodes whose SI number text equals the entered text, excluding the current
				// node; the match is by string, so "05" and "5" do not conflict.
				foreach (CTreeNode oTreeNode in arrAllNodeOfSpecificPropValue)
				{
					if(oTreeNode.GetPropertyValue(m_sSiNumStr) == m_sSiNumber && oTreeNode != m_oTreeNode)
						arrAllNodeOfSpecificPropNumberAndUsageTypeValue.Add(oTreeNode);
				}
		
				// With no conflicts, base OK runs here, the loop below has nothing to visit, and
				// control falls through to the status node update.
				if(arrAllNodeOfSpecificPropNumberAndUsageTypeValue.Count == 0)
				{
					m_bDoNotCloseFormOnOK = false;
					base.cmdOK_Click(sender, e);
				}
		
				if (m_ocmb_UsageType != null && m_ocmb_UsageType.SelectedItem != null)
				{
					m_sSelectedUsageType = m_ocmb_UsageType.SelectedItem.ToString();
				}
				else
				{
					m_sSelectedUsageType = "";
				}
		
				// i is the 1-based position of the conflicting node being examined, used to tell
				// when the last one is reached.
				int i=0;
				foreach (CTreeNode oTreeNode in arrAllNodeOfSpecificPropNumberAndUsageTypeValue)
				{
					i++;
					if(oTreeNode != m_oTreeNode)
					{
						string originalUsageType = "";
						string trouble = "";
						originalUsageType = oTreeNode.GetPropertyValue(m_sUsageType);
						trouble = m_oEnumList.GetDisplayValue(COtherEnums.MP_UT_TROUBLE);
		
						// With no usage type selected, every conflicting node is passed over and
						// base OK is not called on this path.
						if (m_sSelectedUsageType != "")
						{
							// A conflict is tolerated when either side is the trouble usage type.
							// Base OK runs only when the last conflict is reached this way; for
							// example, with three all-trouble conflicts, i=1 and i=2 continue and
							// i=3 calls base OK and returns. An earlier non-trouble conflict is
							// handled by the branch below first.
							if (originalUsageType == trouble || m_sSelectedUsageType == trouble)
							{
								if (i != arrAllNodeOfSpecificPropNumberAndUsageTypeValue.Count) continue;
		
								m_bDoNotCloseFormOnOK = false;
								base.cmdOK_Click(sender, e);
								return;
							}
		
							// Differing usage types with a nonzero SI number trigger a Yes/No
							// prompt naming the conflicting node.
							if (originalUsageType != m_sSelectedUsageType && m_sSiNumber != "0")
							{
								// Duplicated message includes the zone number
								string message = m_oEnv.GetResource(10399) + oTreeNode.m_sDisplayName;
								message = message + ' ' + m_oEnv.GetResource(10400);
								if(CMessageBox.Show(message, m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
								{
									// Yes: the number is reset to "0" and the form stays open
									// without calling base OK, so the user sees the change and
									// must press OK again; the loop then breaks into the status
									// node update.
									m_otxt_SiNumber.Text = "0";
										
									m_bDoNotCloseFormOnOK = true;
									break;
								}
								else
								{
									// No: the SI number and usage type controls are restored from
									// the node's stored values before base OK runs.
									m_otxt_SiNumber.Text = m_oTreeNode.GetPropertyValue(m_sSiNumStr);
									m_ocmb_UsageType.SelectedItem = m_oTreeNode.GetPropertyValue(m_sUsageType);
								}
				
								m_bDoNotCloseFormOnOK = false;
								base.cmdOK_Click(sender, e);
								break;
							} 
							else 
							{
								// Same usage type, or SI number "0": base OK runs and the return
								// skips the status node update below.
								m_bDoNotCloseFormOnOK = false;
								base.cmdOK_Click(sender, e);
								return;
							}	
						}
					}
				}
				
				arrAllNodeOfSpecificPropValue.Clear();
				arrAllNodeOfSpecificPropNumberAndUsageTypeValue.Clear();
			 }
			else
			{
				base.cmdOK_Click(sender, e);
			}

			#region handle display on the zone text area
			// Same resource as m_sSiNumStr, so the lock flags below act on the SI number property
			// of the status nodes.
			string sD_C_O = m_oEnv.GetResource(20005);  
	
			ArrayList arrPickedStatus = new ArrayList(); 
			CTreeNode oPanelNode = m_oHelper.SetSelectedTreeNode(m_oTreeNode, CMagicPanelNodeNames.Panel, true);
			// Collects every picked status node under the panel, then unlocks those whose address
			// still equals the one shown before the first pick.
			m_oHelper.GetAllPickedStatusNode(arrPickedStatus, oPanelNode);
	
			foreach(CTreeNode oTempCTreeNode in arrPickedStatus)
			{
				if((sOldAdd == GetAddress(oTempCTreeNode)) && oTempCTreeNode.IsReadOnly(sD_C_O))
					oTempCTreeNode.SetReadOnly(sD_C_O, false);
			}
	
	
			// Locks the newly picked node. This also runs when Clear was used after a pick,
			// because Clear leaves m_oPicked unchanged.
			if (m_oPicked != null && !m_oPicked.IsReadOnly(sD_C_O))
			{
				m_oPicked.SetReadOnly(sD_C_O, true);
			}
			#endregion 
		}

		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{

			base.CNodeDialog_Load (sender, e);

			// Advanced dialog file named by the default node, used below to override
			// m_sAdvancedRESXFile.
			string sAdvancedFile = m_oTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.ppAdvDialogFiles);
			
			// get the andzoning check box if possible
			try
			{
				m_ochk_AndZoning = (CheckBox) m_oControlList["m_ochk_ANDZONING"];
				m_otxt_AndZoneNr = (TextBox) m_oControlList["m_otxti_rr62459"];
			}
			catch
			{
				m_ochk_AndZoning = null;
			}
		
			//Is there an advanced dialog defined? Then take the standard advanced properties dialog
			if(sAdvancedFile != General.PropertyNotFound && sAdvancedFile.EndsWith(".resx")) 
			{
				m_sAdvancedRESXFile = sAdvancedFile;
			}			
			
			if(((CTreeNode)m_oTreeNode).UsedRESXfile != m_sAdvancedRESXFile)
			{
				m_obtn_AdvProp = (Button) m_oControlList["m_obtn_AdvProp"];
				m_ocmb_sensorType = (ComboBox)m_oControlList["m_ocmb_rr62465"];
				m_obtn_pickone = (Button)m_oControlList["m_obtn_pickone"];
				m_otxt_output = (TextBox)m_oControlList["m_otxtr_rr62466"];
				m_otxti_ResetTime = (TextBox)m_oControlList["m_otxti_rr62471"];
				m_obtn_clear = (Button)m_oControlList["m_obtn_clear"];
				m_otxt_SiNumber = (TextBox)m_oControlList["m_otxti_rr20005"];
				m_otxt_SubNumber = (TextBox)m_oControlList["m_otxti_rr20012"];
				m_ocmb_UsageType = (ComboBox)m_oControlList["m_ocmb_rr20059"];
				m_ochk_AndDetection = (CheckBox)m_oControlList["m_ochk_rr62458"];
				m_ochk_PreAlarmLatch = (CheckBox)m_oControlList["m_ochk_rr20094"];
				// The alarm delay field is optional, so it is looked up and hooked only when its
				// key is present.
				if (m_oControlList.Contains("m_otxti_rr62461"))
				{
					m_otxti_AlarmDelay = (TextBox)m_oControlList["m_otxti_rr62461"];
					m_otxti_AlarmDelay.EnabledChanged += new EventHandler(m_otxti_AlarmDelay_EnabledChanged);
				}

				m_ochk_IndicateAlarmOnShort = (CheckBox)m_oControlList["m_ochk_rr62463"];
			
				if(m_obtn_AdvProp != null)
				{
					m_obtn_AdvProp.Click += new EventHandler(m_obtn_AdvProp_Click);
				}

				if (m_ocmb_sensorType != null) 
				{
					m_ocmb_sensorType.SelectedIndexChanged += new EventHandler(m_ocmb_sensorType_SelectedIndexChanged);
				}

				if (m_obtn_pickone != null)
				{
					m_obtn_pickone.Click += new EventHandler(m_obtn_pickone_Click);
				}

				if (m_obtn_clear != null)
				{
					m_obtn_clear.Click += new EventHandler(m_obtn_clear_Click);
				}

				if (m_ochk_AndDetection != null)
				{
					m_ochk_AndDetection.CheckedChanged += new EventHandler(m_ochk_AndDetection_CheckedChanged);
				}

				if (m_otxt_output != null || m_otxti_ResetTime != null)
				{
					// The reset time stays disabled while no output is set or its value is "0",
					// matching the state that Pick and Clear produce.
					if (m_otxt_output.Text == "" || m_otxti_ResetTime.Text == "0") m_otxti_ResetTime.Enabled = false;
					else m_otxti_ResetTime.Enabled =  true;
				}

				// Called with a null sender, it applies the sensor type's read-only flags and
				// values to the node but leaves the alarm-on-short checkbox as loaded.
				m_ocmb_sensorType_SelectedIndexChanged(null, null);

				if (m_ochk_AndZoning != null && m_otxt_AndZoneNr != null)
				{
					// Loads the AND zone number from the node; "0" means AND zoning is off, and
					// any other value checks the box and enables the field.
					m_otxt_AndZoneNr.Text = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(62459));

					if( m_otxt_AndZoneNr.Text != "0")
					{
						m_ochk_AndZoning.Checked = true;
						m_otxt_AndZoneNr.Enabled = true;
					}
					else
					{
						m_ochk_AndZoning.Checked = false;
						m_otxt_AndZoneNr.Enabled = false;
					}

					// The handler is attached only after Checked has been set, so setting it above
					// does not fire the handler; it is then called once directly to sync the
					// dependent controls.
					m_ochk_AndZoning.CheckedChanged += new EventHandler(m_ochk_AndZoning_CheckedChanged);
					m_ochk_AndZoning_CheckedChanged(null, null);
				}

				// EnableDisablePreAlarm dereferences the AND detection, AND zoning and pre-alarm
				// latch controls, so all three must exist in the normal view.
				EnableDisablePreAlarm();
			}
			else
			{
				// The advanced view wires no controls; it only switches the help key.
				m_sHelpKey = m_oEnv.GetResource(1165);
			}
		}


		
		/// <summary>
		/// Opens the advanced view for the same tree node through the node control held by the
		/// environment.
		/// </summary>
		private void m_obtn_AdvProp_Click(object sender, EventArgs e)
		{
			CGenericNodeControl nc =((CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl));
			nc.ShowDialogFor(m_oTreeNode,m_sAdvancedRESXFile , true);
		}

		public override void DisposeDialogEvents()
		{
			// The used file is read before base disposal, and the comparison below ignores case,
			// unlike the != checks in Load and OK.
			string sUsedRESXfile = ((CTreeNode) m_oTreeNode).UsedRESXfile;
			base.DisposeDialogEvents ();

			if(String.Compare(sUsedRESXfile, m_sAdvancedRESXFile, true) != 0)
			{

				if (m_obtn_AdvProp != null)
				{
					// Removing a newly built delegate works because delegates with the same target
					// and method compare equal.
					m_obtn_AdvProp.Click -= new EventHandler(m_obtn_AdvProp_Click);
				}

				if (m_obtn_pickone != null)
				{ 
					m_obtn_pickone.Click -= new EventHandler(m_obtn_pickone_Click);
				}

				if (m_ocmb_sensorType != null) 
				{
					m_ocmb_sensorType.SelectedIndexChanged -= new EventHandler(m_ocmb_sensorType_SelectedIndexChanged);
				}

				m_obtn_AdvProp = null;
				m_ocmb_sensorType = null;
				m_obtn_pickone = null;
				m_ochk_IndicateAlarmOnShort = null;
				if (m_otxti_AlarmDelay != null) m_otxti_AlarmDelay.EnabledChanged -= new EventHandler(m_otxti_AlarmDelay_EnabledChanged);
			}

			// The AND zoning handler is removed in both views, since its field is null when it was
			// never found.
			if (m_ochk_AndZoning != null)
			{
				m_ochk_AndZoning.CheckedChanged -= new EventHandler(m_ochk_AndZoning_CheckedChanged);
			}

		}

		/// <summary>
		/// Reads the property names from resources, then writes the selected display text into the
		/// node. GetSaveValue converts that text into a save code, and the switch acts on the code.
		/// Every listed code except "0" locks four properties and overwrites their values; for
		/// example "2" sets intrusion time 200, sabotage 3920 and normal closed 100.
		/// </summary>
		private void m_ocmb_sensorType_SelectedIndexChanged(object sender, EventArgs e)
		{ 
			string CHANGEABLE_SENSOR_TYPE_CODE	= m_oEnv.GetResource(62465);
			string DETECT_INTRUSION_TIME		= m_oEnv.GetResource(62467);
			string DETECT_SABOTAGE_TIME		= m_oEnv.GetResource(62469);
			string CENCRON_NORMAL_CLOSED_TIME	= m_oEnv.GetResource(62468);
			string ALARM_INDICATOR				= m_oEnv.GetResource(62472);

			string FORCED_NO	= m_oEnumList.GetDisplayValue(COtherEnums.ST_NO);
			string FORCED_YES	= m_oEnumList.GetDisplayValue(COtherEnums.ST_YES);

			// The property is written before GetSaveValue is called so the node already holds the
			// new selection.
			if (m_ocmb_sensorType.SelectedItem != null) m_oTreeNode.SetPropertyValue(CHANGEABLE_SENSOR_TYPE_CODE, m_ocmb_sensorType.SelectedItem.ToString());
			string strPropval = ((CBasicHelperClass)m_oHelper).GetSaveValue(CHANGEABLE_SENSOR_TYPE_CODE, m_oTreeNode, m_ocmb_sensorType.SelectedItem.ToString());
			switch (strPropval)
			{
				// Code "0" only unlocks the four properties and keeps their current values, so the
				// user can enter custom timings.
				case "0":
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, false);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, false);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, false);
					//Alarm Indicate
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, false);
					break;
				case "1":
					//1	Standard with intrusion 0.82sek	
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);

					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);
					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "820"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920"); // sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");	//Set to 100 (ms)
					// Because of the sender check, the alarm-on-short checkbox is changed only by
					// a real selection change and not by the initial call from Load.
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "2":	//2	Swinging with intrusion 0.2sek	
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "200"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");	//Set to 100 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = true;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "3":		//Hazard	3	Hazard with intrusion 0.4sek.
				case "4":		//			4	Hazard bypassable		
				case "5":		//			5	Hazard bypassable with masking
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "400"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "70");	//Set to 70 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "6":			//6	Entry/Exit with intrusion 0.48msek
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "480"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "50");	//Set to 50 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "7":
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "240"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "8":
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "160"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "40");	//Set to 40 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = true;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				// No case exists for "9", so that code falls to default like any unlisted code.
				case "10":
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);


					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "220"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");		//Set to 100 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = true;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "11":	//Swinging. 0.22 msek, 120 msek short
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "220"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "120");//Set to 120 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				// Code "12", like "18", sets the alarm indicator to the yes value; every other
				// locking case forces no.
				case "12":			//Swinging with Alarm Indication at Short. 0.22 msek
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "220"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");		//Set to 100 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = true;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_YES);
					break;
				case "13":			//1 msek type, Intrusion 910 msek (Door)
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "910"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");	//100mS
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "14":		//1 msek, Intrusion 1100 msek
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "1100"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");		//Set to 100 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "15":
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "770"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "16":			//1msek. Detection 800msek
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "800"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "17":			//Cencron interference immunity 425 msek	
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "425"); // intrusiontime
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "18":			// Hanging with Alarm Indication at Short. 0.22 msek
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "220"); // intrusiontime	            
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");	//Set to 100 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = true;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_YES);
					break;
				case "19":			//Hanging. 0.22 msek
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "220"); // intrusiontime	            
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");	//Set to 100 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = true;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "20":			//670 msek type
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "670"); // intrusiontime	            
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "45");
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "21":			//Hanging. 0.22 msek
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "220"); // intrusiontime	            
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");	//Set to 100 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = true;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "22":			//Intrusion time 420 msek
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "420"); // intrusiontime	            
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");	//Set to 100 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = false;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "23":			//t intr=100
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "100"); // intrusiontime	            
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");	//Set to 100 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = true;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				case "24":
					m_oTreeNode.SetReadOnly(DETECT_INTRUSION_TIME, true);
					m_oTreeNode.SetReadOnly(DETECT_SABOTAGE_TIME, true);
					m_oTreeNode.SetReadOnly(CENCRON_NORMAL_CLOSED_TIME, true);
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);

					m_oTreeNode.SetPropertyValue(DETECT_INTRUSION_TIME, "220"); // intrusiontime	            
					m_oTreeNode.SetPropertyValue(DETECT_SABOTAGE_TIME, "3920");	// sabotage time
					m_oTreeNode.SetPropertyValue(CENCRON_NORMAL_CLOSED_TIME, "100");	//Set to 100 (ms)
					if((m_ochk_IndicateAlarmOnShort!= null) && sender != null) m_ochk_IndicateAlarmOnShort.Checked = true;
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
				// Unlisted codes lock only the alarm indicator and force it to no; the other three
				// properties keep their previous read-only flags and values.
				default:				// set clear to zero
					
					m_oTreeNode.SetReadOnly(ALARM_INDICATOR, true);
					m_oTreeNode.SetPropertyValue(ALARM_INDICATOR, FORCED_NO);
					break;
			}
		}

		private void m_obtn_pickone_Click(object sender, EventArgs e)
		{
			#region handle to display the Address of SI Number
			// Restricts the picker to these node kinds.
			string[] arrTypes = 
				{
					CMagicPanelNodeNames.LowVoltageRelay,
					CMagicPanelNodeNames.IOModuleOutput,
					CMagicPanelNodeNames.NSB_RELAY,
					CMagicPanelNodeNames.NTK100_SWitchpoint,
					CMagicPanelNodeNames.Relay_ENOT
				};
			
			string sAddr = "";
			CPickOne pkSelect = new CPickOne(m_oEnv, CAllSiTypes.MP_SI_STATUS, true, arrTypes, false, false, m_oTreeNode, true);
			m_oPicked = pkSelect.GetTreeNode();

			// Records the address shown before the first pick only while sOldAdd is still "", so
			// later picks do not overwrite it.
			if (sOldAdd == "") sOldAdd = m_otxt_output.Text;


			// Picking the dialog's own node means no output, which is shown as the empty port
			// address.
			if (m_oPicked.Equals(m_oTreeNode))
			{
				sAddr = FixedPhysicalAddresses.EmptyPortAddress;
			}
			else
			{
				sAddr = GetAddress(m_oPicked);
			}

			m_otxt_output.Text = sAddr;

			// An empty address forces the reset time to "0" and disables it; any real address sets
			// it to "1" and enables it, replacing any value typed earlier.
			if (sAddr == FixedPhysicalAddresses.EmptyPortAddress)
			{
				m_otxti_ResetTime.Text = "0";
				m_otxti_ResetTime.Enabled =  false;
			}

			else
			{
				m_otxti_ResetTime.Text = "1";
				m_otxti_ResetTime.Enabled = true;
			}
			#endregion
		}

		/// <summary>
		/// Uses a fresh helper to fill five display values and returns only the signal value, which
		/// serves as the node's address in comparisons and in the output box.
		/// </summary>
		private string GetAddress(CTreeNode node)
		{
			string name = "";
			string longName = "";
			string objectName ="";
			string illState = "";
			string signal = "";

			CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();
			oHelper.GetDisplayName(node, ref name, ref longName, ref objectName, ref illState, ref signal);

			return signal;
		}

		/// <summary>
		/// Shows the empty port address like picking the own node, but leaves m_oPicked and sOldAdd
		/// unchanged.
		/// </summary>
		private void m_obtn_clear_Click(object sender, EventArgs e)
		{
			if (m_otxt_output != null)
			{
				m_otxt_output.Text = FixedPhysicalAddresses.EmptyPortAddress;
				m_otxti_ResetTime.Text = "0";
				m_otxti_ResetTime.Enabled =  false;
			}
		}

		private void m_ochk_AndZoning_CheckedChanged(object sender, EventArgs e)
		{
			if( m_ochk_AndZoning.Checked)
			{
				m_otxt_AndZoneNr.Enabled = true;
			}
			else
			{
				// Unchecking writes "0" to the AND zone number; with the field disabled, OK's
				// check for "0" does not reject it.
				m_otxt_AndZoneNr.Text = "0";
				m_otxt_AndZoneNr.Enabled = false;
			}

			EnableDisablePreAlarm();
		}

		private void m_ochk_AndDetection_CheckedChanged(object sender, EventArgs e)
		{
			EnableDisablePreAlarm();
		}

		/// <summary>
		/// Clearing the latch while it is disabled prevents a checked value from surviving once
		/// neither AND option is on.
		/// </summary>
		private void EnableDisablePreAlarm()
		{
			// pre alarm is only enabled when "and dectection" or "and zoning" is ok
			if(m_ochk_AndDetection.Checked || m_ochk_AndZoning.Checked)
			{
				m_ochk_PreAlarmLatch.Enabled = true;
			}
			else
			{
				m_ochk_PreAlarmLatch.Enabled = false;
				m_ochk_PreAlarmLatch.Checked = false;
			}

		}

		private void m_otxti_AlarmDelay_EnabledChanged(object sender, EventArgs e)
		{
			// Default alarm delay should be 0
			if (!m_otxti_AlarmDelay.Enabled) m_otxti_AlarmDelay.Text = "0";
		}
	}
}
