/*
 * Backs a panel-node settings dialog built on CDefaultDialog, with its controls looked up by name
 * from m_oControlList after the base load. CNodeDialog_Load fills and wires those controls from
 * the tree node's properties: the time-zone list, four sensor-size combos and their total, five
 * note lines, the redundancy number, and a physical/logical address-view pair. Event handlers keep
 * the controls consistent while the dialog is open, such as country to language, the sensor total
 * and the exclusive view checkboxes. cmdOK_Click writes the notes, sensor sizes and view choice
 * back to the node, and only closes the dialog once MaxSensorValueOK accepts the sensor total.
 * DisposeDialogEvents unhooks the handlers that the load attached.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Controls are created by the base dialog, not by InitializeComponent, so every control field
	/// here stays null until CNodeDialog_Load fetches it by name.
	/// </summary>
	public class CNetworkPanelDialog : CDefaultDialog
	{
		private System.Windows.Forms.TextBox m_oNumber;

		private CMagicPanelSpecificHelperClass m_oSpecificHelperClass;
		private System.Windows.Forms.ComboBox m_ocomboToolTip;
		private System.Windows.Forms.ToolTip m_otoolTip;
		private System.Windows.Forms.ComboBox m_ocmbCountry;
		private System.Windows.Forms.ComboBox m_ocmbTimeZone;
		private System.Windows.Forms.ComboBox m_ocmbLanuage;
		private System.Windows.Forms.CheckBox m_ochkRedundancy;
		private CDependencyManager m_oDependencyManager;
		private System.Windows.Forms.CheckBox m_ochkPhysicalAdrView;
		private System.Windows.Forms.CheckBox m_ochkLogicalAdrView;
		private CDisplayMessages m_oMessages;
		/// <summary>
		/// Property name under which the address-view choice is read and saved as
		/// COtherEnums.ST_YES or ST_NO.
		/// </summary>
		private string m_sLogicalViewMMI;
		/// <summary>
		/// True only during CNodeDialog_Load, so the country handler ignores the selection changes
		/// that loading itself causes.
		/// </summary>
		private bool m_bDialogLoading;

		private System.Windows.Forms.ComboBox m_ocmb_Sen1;
		private System.Windows.Forms.ComboBox m_ocmb_Sen2;
		private System.Windows.Forms.ComboBox m_ocmb_Sen3;
		private System.Windows.Forms.ComboBox m_ocmb_Sen4;
		private System.Windows.Forms.TextBox m_otxt_MaxSensor;

        private System.Windows.Forms.TextBox m_otxtr_PanelDataVersion;
        private System.Windows.Forms.TextBox m_otxtr_LastGenerated;
        private System.Windows.Forms.Button m_oBtn_ExtendedProp;

		/// <summary>
		/// Sizes offered in each of the four sensor combos (0, 64, 128, 512, 1024); the dialog
		/// shows the sum of the four picks as the maximum sensor count.
		/// </summary>
		private readonly int[] m_iArrnoOfSensorOption = new int[] {0,1*64,2*64,8*64,16*64};
		/// <summary>
		/// The five note text boxes, indexed by their Tag so arrow and Enter keys can move between
		/// them.
		/// </summary>
		private TextBox[] m_otxt_NoteArr = new TextBox[5];

        private string[] m_sCountries = null;
        private string[] m_sLanguages = null;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Loads shared services and resources before InitializeComponent. The resource split on
		/// ';' must yield at least two parts, and the country and language lists are then matched
		/// by position.
		/// </summary>
		public CNetworkPanelDialog(CEnvironmentClass Env) : base( Env ) 
		{
			m_bDialogLoading = false;
			m_oDependencyManager = (CDependencyManager) m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			m_oMessages = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);

			m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
			
			m_sLogicalViewMMI = m_oEnv.GetResource(60513);

            string sCountries_Languages = m_oEnv.GetResource(91148);
            string[] countries_Languages = sCountries_Languages.Split((char) ';');

            m_sCountries = countries_Languages[0].Split((char)',');
            m_sLanguages = countries_Languages[1].Split((char)',');

            InitializeComponent();
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			/******** Added for CR172774 maximum sensor values begin ***********/

			//Added for CR172774 maximum sensor values begin
			new CExtendedHelperClass();

			CTreeNode oDisplayNode = null;
			TimeSpan ts_Neg = new TimeSpan(-12, 0, 0);
			TimeSpan ts_Pos = new TimeSpan(12, 30, 0);
			bool bFound0 = false;

			// Sensor sizes are stored as one comma-separated property, such as "64,128,0,0", and
			// are read before the base load builds the controls.
			string[] ToolTip = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(60508)).Split((char) ',');
			// Raised before the base load because that load can already fire selection events.
			m_bDialogLoading = true;
			base.CNodeDialog_Load(sender, e);						

			m_oNumber = (TextBox) m_oControlList[ "m_otxti_rr20005"];

			m_ocmbCountry = (System.Windows.Forms.ComboBox) m_oControlList[ "m_ocmb_rr20004"];
			m_ocmbLanuage = (System.Windows.Forms.ComboBox) m_oControlList[ "m_ocmb_rr60506"];
			m_ochkRedundancy = (System.Windows.Forms.CheckBox) m_oControlList[ "m_ochk_rr60501"];
			m_ochkPhysicalAdrView  = (System.Windows.Forms.CheckBox) m_oControlList[ "m_ochk_Physical"];
			m_ochkLogicalAdrView = (System.Windows.Forms.CheckBox) m_oControlList[ "m_ochk_Logical"];

			m_ocmbCountry.Sorted = true;
			m_ocmbLanuage.Sorted = true;
			
			// Items are matched by value. A stored value not in the list leaves the combo without
			// a selection.
			m_ocmbCountry.SelectedItem = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(20004));
			m_ocmbLanuage.SelectedItem = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(60506));
            
			//START - Adding version information node
            if (m_oTreeNode.GetNodeName() == m_oEnv.GetResource(60500))
            {
				string sTimeZone = "";
				int iTimeZone = 0;
                oDisplayNode = m_oTreeNode.GetNonVisibleNode(CMagicPanelNodeNames.ConfigInfo);

                if (oDisplayNode != null)
                {
					this.m_oBtn_ExtendedProp = (Button) m_oControlList[ "m_obtn_AdvConfigInfo"];

					if (this.m_oBtn_ExtendedProp != null)
					{
						this.m_oBtn_ExtendedProp.Click += new EventHandler(this.m_obtn_AdvConfigInfo_Click);
					}

					this.m_otxtr_PanelDataVersion = (System.Windows.Forms.TextBox)m_oControlList[ "m_otxtr_PanelDataVersion"];
					this.m_otxtr_LastGenerated = (System.Windows.Forms.TextBox)m_oControlList[ "m_otxtr_LastGenerated"];

					if (this.m_otxtr_PanelDataVersion != null)
					{
						this.m_otxtr_PanelDataVersion.Text = oDisplayNode.GetPropertyValue(m_oEnv.GetResource(67131));
					}
					if (this.m_otxtr_LastGenerated != null)
					{
						this.m_otxtr_LastGenerated.Text = oDisplayNode.GetPropertyValue(m_oEnv.GetResource(67132));
					}
                }
				this.m_ocmbTimeZone = (System.Windows.Forms.ComboBox)m_oControlList[ "m_ocmb_rr60502"];

				sTimeZone = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(60502));

				// Builds 49 entries from "-12:00" to "+12:00" in 30-minute steps. The loop stops
				// when the span reaches +12:30, so that value is never added.
				while(ts_Neg.CompareTo(ts_Pos) != 0)
				{
					string sSign = "";
					string sHours = "";
					string sMiniutes = "";
					string sResult = "";

					// TimeSpan components carry the span's sign, so for -05:30 Hours is -5 and
					// Minutes is -30; Abs and zero-padding turn these into "05" and "30".
					if (Math.Abs(ts_Neg.Minutes).ToString().Length >= 2)
						sMiniutes = Math.Abs(ts_Neg.Minutes).ToString();
					else
						sMiniutes = "0" + Math.Abs(ts_Neg.Minutes).ToString();

					if (ts_Neg.Hours < 0)
					{
						sSign = "-";
					}
					else if (ts_Neg.Hours == 0 && bFound0 == false)
					{
						sSign = "-";
						bFound0 = true;
					}
					else
					{
						sSign = "+";
					}

					if (Math.Abs(ts_Neg.Hours).ToString().Length >= 2)
						sHours = Math.Abs(ts_Neg.Hours).ToString();
					else
						sHours = "0" + Math.Abs(ts_Neg.Hours).ToString();

					if(sSign.Length != 0)
					{
						sResult = sSign+sHours+":"+sMiniutes;
					}
					else
					{
						sResult = sHours+":"+sMiniutes;
					}

					this.m_ocmbTimeZone.Items.Add(sResult);

					if(sTimeZone == sResult)
					{
						iTimeZone = this.m_ocmbTimeZone.Items.IndexOf(sResult);
					}

					ts_Neg = ts_Neg.Add(new TimeSpan(0, 30, 0));

				}

				// If no entry matched the stored value, index 0 ("-12:00") is selected.
				this.m_ocmbTimeZone.SelectedIndex = iTimeZone;
				// END - Adding Time Zone Combo Item at run time
				this.m_ocomboToolTip = (System.Windows.Forms.ComboBox)m_oControlList[ "m_ocmb_rr60502"];
                this.m_ocomboToolTip.SelectedIndexChanged +=new EventHandler(PanelComboBoxSelectedIndexChanged);
                this.m_ocmbCountry.SelectedIndexChanged+=new EventHandler(PanelComboBoxSelectedIndexChanged);

				this.m_otoolTip = new ToolTip();
                if(this.m_ocomboToolTip.SelectedItem!=null)
                {
                    this.m_otoolTip.SetToolTip(m_ocomboToolTip, m_ocomboToolTip.SelectedItem.ToString());
                }

				m_ocmb_Sen1 = (ComboBox) m_oControlList[ "m_ocmb_sen1"];
				m_ocmb_Sen2 = (ComboBox) m_oControlList[ "m_ocmb_sen2"];
				m_ocmb_Sen3 = (ComboBox) m_oControlList[ "m_ocmb_sen3"];
				m_ocmb_Sen4 = (ComboBox) m_oControlList[ "m_ocmb_sen4"];
				m_otxt_MaxSensor = (TextBox) m_oControlList[ "m_otxtr_MaxLSNPoints"];

				m_ocmb_Sen1.Items.Clear();
				m_ocmb_Sen2.Items.Clear();
				m_ocmb_Sen3.Items.Clear();
				m_ocmb_Sen4.Items.Clear();

				foreach (int iSensorValue in m_iArrnoOfSensorOption)
				{
					m_ocmb_Sen1.Items.Add(iSensorValue);
					m_ocmb_Sen2.Items.Add(iSensorValue);
					m_ocmb_Sen3.Items.Add(iSensorValue);
					m_ocmb_Sen4.Items.Add(iSensorValue);
				}
				// The first three sensor combos are set before their handlers are attached, so
				// they raise no total update.
				m_ocmb_Sen1.SelectedItem = CBasicHelperClass.ConvertToInt( ToolTip[ 0]);
				m_ocmb_Sen2.SelectedItem = CBasicHelperClass.ConvertToInt( ToolTip[ 1]);
				m_ocmb_Sen3.SelectedItem = CBasicHelperClass.ConvertToInt( ToolTip[ 2]); 
				m_ocmb_Sen1.SelectedIndexChanged +=new EventHandler(this.SenSumSelectedIndexChanged);
				m_ocmb_Sen2.SelectedIndexChanged +=new EventHandler(this.SenSumSelectedIndexChanged);
				m_ocmb_Sen3.SelectedIndexChanged +=new EventHandler(this.SenSumSelectedIndexChanged);
				m_ocmb_Sen4.SelectedIndexChanged +=new EventHandler(this.SenSumSelectedIndexChanged);
				// Set after the handlers are attached, so its selection change fires
				// SenSumSelectedIndexChanged once and fills the total box from all four values.
				m_ocmb_Sen4.SelectedItem = CBasicHelperClass.ConvertToInt( ToolTip[ 3]);
			}
			
			// The redundancy number box is locked only when the user may both read and write it
			// and its value is 1.
			int iRundency = CBasicHelperClass.ConvertToInt( m_oNumber.Text);
			if (base.CheckForReadPermission(m_oEnv.GetResource(20005)) &&
				base.CheckForWritePermission(m_oEnv.GetResource(20005)))
			{
				if (iRundency == 1)
				{
					m_oNumber.ReadOnly = true;
					m_oNumber.TabStop = false;
				}
				else 
				{
					m_oNumber.ReadOnly = false;
					m_oNumber.TabStop = true;
				}
			}

			// Cleared before the notes and view checkboxes are filled, so selection changes from
			// here on are handled normally.
			m_bDialogLoading = false;
			string[] sReceivedNotesArr;
			string sReceivedNotes = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(60515));
			// Splitting on '\n' and trimming each part also removes any '\r' that cmdOK_Click
			// wrote between lines.
			sReceivedNotesArr = sReceivedNotes.Split((char)'\n');
			m_otxt_NoteArr[0] = (TextBox) m_oControlList[ "m_otxt_Note1"];
			m_otxt_NoteArr[1] = (TextBox) m_oControlList[ "m_otxt_Note2"];
			m_otxt_NoteArr[2] = (TextBox) m_oControlList[ "m_otxt_Note3"];
			m_otxt_NoteArr[3] = (TextBox) m_oControlList[ "m_otxt_Note4"];
			m_otxt_NoteArr[4] = (TextBox) m_oControlList[ "m_otxt_Note5"];
			
			for ( int i = 0; i < 5; i++)
			{
				try
				{
					m_otxt_NoteArr[i].Tag = i;
					m_otxt_NoteArr[i].KeyDown +=new KeyEventHandler(this.m_otxt_Note_KeyDown);
					m_otxt_NoteArr[i].BorderStyle = BorderStyle.FixedSingle;
					m_otxt_NoteArr[i].AcceptsReturn = true;
					sReceivedNotesArr[i] = sReceivedNotesArr[i].Trim();
					m_otxt_NoteArr[i].Text = sReceivedNotesArr[i];
				}
				catch
				{
					m_otxt_NoteArr[i].Text = "";
				}
			}
			CheckPanelModules();	

			// CR249704 for showing the Physical and Logical Address view
			if(m_ochkPhysicalAdrView != null && m_ochkLogicalAdrView != null)
			{
				string sSavedValue = m_oSpecificHelperClass.GetSaveValue(m_sLogicalViewMMI, m_oTreeNode);
			
				// Anything other than ST_YES, including an empty value, selects the physical view.
				if(sSavedValue == COtherEnums.ST_YES)
				{
					m_ochkLogicalAdrView.Checked = true;
				}
				else
				{
					m_ochkPhysicalAdrView.Checked = true;
				}
				m_ochkPhysicalAdrView.CheckedChanged +=new EventHandler(this.m_ochkPhysicalAdrView_CheckedChanged);
				m_ochkLogicalAdrView.CheckedChanged +=new EventHandler(this.m_ochkLogicalAdrView_CheckedChanged);
			}
		}
		/// <summary>
		/// Disables the redundancy checkbox when the number of panel modules exceeds the default
		/// node's limit, or when any single module's count property exceeds it. For example, with a
		/// limit of 2, three modules, or one module reporting 3, turns it off. The checkbox is only
		/// disabled here, never re-enabled.
		/// </summary>
		private void CheckPanelModules()
		{
			ArrayList oPanelModules = new ArrayList();
			CTreeNode oNodes;
			int iPModulesCount;
			int iMaxModulesWithRedundency;
			string sDETCount = m_oEnv.GetResource(20008);

			m_oSpecificHelperClass.GetAllOfSpecificType(oPanelModules,m_oTreeNode,CMagicPanelNodeNames.AllPanelModules,false);
			iMaxModulesWithRedundency = CBasicHelperClass.ConvertToInt(m_oTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.MaxModulesWithRedundency));
			if(oPanelModules.Count > iMaxModulesWithRedundency)
			{
				m_ochkRedundancy.Enabled=false;
			}
			else
			{
				foreach(object oNode in oPanelModules)
				{
					oNodes =(CTreeNode)oNode;
					iPModulesCount=CBasicHelperClass.ConvertToInt(oNodes.GetPropertyValue(sDETCount));
					if(iPModulesCount >iMaxModulesWithRedundency)
					{
						m_ochkRedundancy.Enabled=false;
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Removing a new delegate works because delegates compare equal by target and method. Null
		/// checks cover nodes whose load skipped the name-specific block.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents(); 
			if(m_ocomboToolTip != null)
			{
			    this.m_ocomboToolTip.SelectedIndexChanged -=new EventHandler(PanelComboBoxSelectedIndexChanged);
			}
            if(m_ocmbCountry != null)
            {
                this.m_ocmbCountry.SelectedIndexChanged -= new EventHandler(PanelComboBoxSelectedIndexChanged);
            }
            
			if(m_ocmb_Sen1 != null)
			{
				this.m_ocmb_Sen1.SelectedIndexChanged -=new EventHandler(this.SenSumSelectedIndexChanged);
			}
			if(m_ocmb_Sen2 != null)
			{
				this.m_ocmb_Sen2.SelectedIndexChanged -=new EventHandler(this.SenSumSelectedIndexChanged);
			}
			if(m_ocmb_Sen3 != null)
			{
				this.m_ocmb_Sen3.SelectedIndexChanged -=new EventHandler(this.SenSumSelectedIndexChanged);
			}
			if(m_ocmb_Sen4 != null)
			{
				this.m_ocmb_Sen4.SelectedIndexChanged -=new EventHandler(this.SenSumSelectedIndexChanged);
			}

            if (m_oBtn_ExtendedProp != null)
			{
				m_oBtn_ExtendedProp.Click -= new EventHandler(this.m_obtn_AdvConfigInfo_Click);
			}


			for (int k = 0; k < 5; k++)
			{
				if (m_otxt_NoteArr[k] != null)
				{
					m_otxt_NoteArr[k].KeyDown -=new KeyEventHandler(this.m_otxt_Note_KeyDown);
				}
			}

			m_ocmb_Sen1 = null;
			m_ocmb_Sen2 = null;
			m_ocmb_Sen3 = null;
			m_ocmb_Sen4 = null;
			m_oNumber = null;

			m_otxtr_PanelDataVersion = null;
			m_otxtr_LastGenerated = null;
		}

		/// <summary>
		/// Handles both the country combo and the time-zone/tooltip combo, told apart by the
		/// sender's control name.
		/// </summary>
		protected void PanelComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
            ComboBox PanelComboBoxSelectedIndexChanged = (ComboBox)sender;
            string Language = "";
            if (PanelComboBoxSelectedIndexChanged.Name == "m_ocmb_rr20004")//Country combo box
            {
                if (m_bDialogLoading == true)
                {
                    return;
                }

                // Converts the shown country into its saved value and looks it up in m_sCountries.
                // The language at the same index is then selected, or an empty string if nothing
                // matches.
                String Country = m_oSpecificHelperClass.GetSaveValue(m_oEnv.GetResource(20004), m_oTreeNode, PanelComboBoxSelectedIndexChanged.SelectedItem.ToString());
                for (int i = 0; i < m_sCountries.Length; i++)
                {
                    if (Country == m_sCountries[i])
                    {
                        Language = m_sLanguages[i];
                        break;
                    }
                }
                m_ocmbLanuage.SelectedItem = Language;
            }
            else//Tool Tip
            {
                int iLength = m_ocomboToolTip.SelectedItem.ToString().Length;
                // Only texts longer than 35 characters get an active tooltip.
                if (iLength > 35)
                {
                    m_otoolTip.SetToolTip(m_ocomboToolTip, m_ocomboToolTip.SelectedItem.ToString());
                    m_otoolTip.Active = true;
                }
                else
                {
                    m_otoolTip.Active = false;

                }
            }
		}

		/// <summary>
		/// Adds the four selected sizes; for example 64+128+0+512 shows 704. Each of the four
		/// combos must hold a selection for the casts to succeed.
		/// </summary>
		private void SenSumSelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_otxt_MaxSensor != null && ((ComboBox)sender).SelectedItem.ToString() != "")
				m_otxt_MaxSensor.Text = (	(int) m_ocmb_Sen1.SelectedItem +
                                          (int) m_ocmb_Sen2.SelectedItem +
                                          (int) m_ocmb_Sen3.SelectedItem +
                                          (int) m_ocmb_Sen4.SelectedItem).ToString();
		}

		/// <summary>
		/// Notes are written to the node before the base OK runs. Empty boxes are skipped, so boxes
		/// "A", "", "B" are saved as "A\r\nB" and reload with B moved up into the second box.
		/// </summary>
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			string sNote = "";
			for ( int i = 0; i < 5; i++)
			{
				if (m_otxt_NoteArr[i].Text != "")
				sNote += m_otxt_NoteArr[i].Text + "\r\n";
			}
			sNote = sNote.Trim();
			m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(60515), sNote );
			// Stops the base OK from closing the form, so the sensor check below decides whether
			// the dialog closes.
			m_bDoNotCloseFormOnOK = true;
			base.cmdOK_Click(sender, e);
			m_bDoNotCloseFormOnOK = false;
			if (m_oDialogResult == DialogResult.OK  )
			{
				System.String stringbuffer = null;
				String[] oCurrentObjects = new String[7];
				oCurrentObjects[0] = m_ocmb_Sen1.SelectedItem.ToString();
				oCurrentObjects[1] = ",";
				oCurrentObjects[2] = m_ocmb_Sen2.SelectedItem.ToString();
				oCurrentObjects[3] = ",";
				oCurrentObjects[4] = m_ocmb_Sen3.SelectedItem.ToString();
				oCurrentObjects[5] = ",";
				oCurrentObjects[6] = m_ocmb_Sen4.SelectedItem.ToString();
				
				// Joins the four sensor sizes into the same "a,b,c,d" form that CNodeDialog_Load
				// splits.
				stringbuffer = ((System.String) oCurrentObjects[0].ToString( )) + ((System.String) oCurrentObjects[1].ToString( )) + ((System.String) oCurrentObjects[2].ToString( )) + ((System.String) oCurrentObjects[3].ToString( )) + ((System.String) oCurrentObjects[4].ToString( )) + ((System.String) oCurrentObjects[5].ToString( )) + ((System.String) oCurrentObjects[6].ToString( ));
				if ( MaxSensorValueOK( stringbuffer) == true)
				{
					m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(60508), stringbuffer);

					base.Close();
				}

				// The view choice is saved whenever the base OK succeeded, whether or not the
				// sensor check passed.
				if(m_ochkLogicalAdrView != null && m_ochkLogicalAdrView.Checked == true)
				{
					m_oTreeNode.SetPropertyValue(m_sLogicalViewMMI, COtherEnums.ST_YES);
				}
				else
				{
					m_oTreeNode.SetPropertyValue(m_sLogicalViewMMI, COtherEnums.ST_NO);
				}
			}
		}

		/// <summary>
		/// Returns true when the number of address-point nodes with a value from 1 to 60000 does
		/// not exceed the sum of the sensor sizes. For example, "64,128,0,0" allows 192 points, so
		/// 200 valid points show an error and return false. Any exception also returns false, with
		/// no message.
		/// </summary>
		private bool MaxSensorValueOK( string sSensorsValue)
		{
			try
			{
				int i = 0;
				int iAdrPnt = 0;

				string sAdrPntValueName = m_oEnv.GetResource(20005);
				ArrayList arrAdditionalAddressPointNodes = new ArrayList();
				CExtendedHelperClass CExtendedHelperClOb = new CExtendedHelperClass();

				CTreeNode oAdrPntNode;
				int iAllSensors = 0;
				string[] sSensors = sSensorsValue.Split((char)',');

				for (i = 0; i < sSensors.Length; i++)
				{
					iAllSensors = iAllSensors + CBasicHelperClass.ConvertToInt(sSensors[i]);
				}
                CExtendedHelperClOb.SearchForNode(false, true, false, null, arrAdditionalAddressPointNodes, m_oTreeNode, new string[] { m_oEnv.GetResource(20010) }, new string[] { CAllSiTypes.MP_SI_POINT }, true);

				i = 0;

				// The index only advances when a node is kept, because Remove shifts the following
				// nodes down into the current slot.
				while( i < arrAdditionalAddressPointNodes.Count)
				{
					oAdrPntNode = (CTreeNode) arrAdditionalAddressPointNodes[i];
					iAdrPnt = CBasicHelperClass.ConvertToInt(oAdrPntNode.GetPropertyValue(sAdrPntValueName));
					if( iAdrPnt <= 0 || iAdrPnt > 60000)
					{
						arrAdditionalAddressPointNodes.Remove(oAdrPntNode);
					}
					else
					{
						i++;
					}
				}
				if(arrAdditionalAddressPointNodes.Count > iAllSensors)
				{
					string sMessage = m_oEnv.GetResource(10297) + "\n" + m_oEnv.GetResource(10298) + arrAdditionalAddressPointNodes.Count.ToString();
					CMessageBox.Show(sMessage, m_oEnv.GetResource(90185),System.Windows.Forms.MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				else
				{
					return true;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Opens the generic node dialog for the hidden configuration-info node that the load
		/// showed version data from.
		/// </summary>
		private void m_obtn_AdvConfigInfo_Click(object sender, EventArgs e)
		{
			CTreeNode oConfigurationInfoNode = m_oTreeNode.GetNonVisibleNode(CMagicPanelNodeNames.ConfigInfo);
			CGenericNodeControl nodeControl = (CGenericNodeControl) m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);

			nodeControl.ShowDialogFor(oConfigurationInfoNode, null, true);
		}

		/// <summary>
		/// Down or Enter moves focus to the next note box and Up to the previous one. Moves past
		/// the first or last box are ignored, and the key then keeps its normal effect.
		/// </summary>
		private void m_otxt_Note_KeyDown(object sender, KeyEventArgs e)
		{
			{
				int iTag = -1;
				if(e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter ||  e.KeyCode == (Keys.Control|Keys.Enter))
				{
					iTag = (int)((TextBox)sender).Tag + 1;
				}
				else if(e.KeyCode == Keys.Up)
				{
					iTag = (int)((TextBox)sender).Tag - 1;
				}
				if (iTag >= 0 && iTag < 5)
				{
					m_otxt_NoteArr[iTag].Focus();
					// Places the caret at the start of the target box without selecting its text.
					m_otxt_NoteArr[iTag].Select(0,0);
					e.Handled = true;
				}
			}
		}
		// CR248216 [SimpleSystem][Start]
		#region

		private void m_ochkPhysicalAdrView_CheckedChanged(object sender, EventArgs e)
		{
			// Each handler sets the other box to the opposite state. Setting Checked to its
			// current value raises no event, so the pair settles after one round.
			m_ochkLogicalAdrView.Checked = !m_ochkPhysicalAdrView.Checked;
		}

		private void m_ochkLogicalAdrView_CheckedChanged(object sender, EventArgs e)
		{
			m_ochkPhysicalAdrView.Checked = !m_ochkLogicalAdrView.Checked;
		}
		#endregion
		// CR248216 [SimpleSystem][End]

		
	}
}
