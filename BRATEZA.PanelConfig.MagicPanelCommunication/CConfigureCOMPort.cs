/*
 * Lets the user choose speed, frame, flow, RTS and DTR settings for one numbered COM port, stores
 * those choices, and builds a connection string from them. The constructor creates the controls
 * and then calls LoadComboBox. LoadComboBox reads a stored "control/value" list for the port from
 * the environment settings and selects each stored value, or a constant default index. On Load the
 * combos are refilled, and in CMS mode the values from the parsed options file override them. The
 * OK button stores the current choices, builds the "ASYNC/COM:" string into sResult and saves the
 * options file. Configure shows the dialog and returns sResult, while GetConfigureInfo builds the
 * same string without showing the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	public class CConfigureCOMPort : Common.CGeneralForm
	{
		/// <summary>
		/// The order matters: InitializeComponent must create the combos, and the port number must
		/// be set, before LoadComboBox runs, because the settings key is built from the port
		/// number.
		/// </summary>
		public CConfigureCOMPort(Common.CEnvironmentClass env, int port):base(env)
		{
			m_bDefaultValuesRead = false;
			InitializeComponent();
			iCOMPortNumber = port;
			LoadComboBox();
		}
		/// <summary>
		/// Each parsed value is applied only if it is already an item in its combo, so an unknown
		/// value leaves the current choice. The m_i*Selected indices are not changed here. Any
		/// exception is swallowed, which can leave only some combos updated.
		/// </summary>
		public void LoadCMSValues(CMSIntegration.COptionFileParser oParserFile)
		{
			try
			{
				if(m_oCmbSpeed.Items.Contains(oParserFile.DirectConnectionsParams.SpeedValue))
				{
					m_oCmbSpeed.SelectedItem  = oParserFile.DirectConnectionsParams.SpeedValue; 
				}
				if(m_oCmbFrame.Items.Contains(oParserFile.DirectConnectionsParams.FrameValue))
				{
					m_oCmbFrame.SelectedItem  = oParserFile.DirectConnectionsParams.FrameValue; 
				}
				if(m_oCmbFlow.Items.Contains(oParserFile.DirectConnectionsParams.FlowValue))
				{
					m_oCmbFlow.SelectedItem  = oParserFile.DirectConnectionsParams.FlowValue; 
				}
				if(m_oCmbDTR.Items.Contains(oParserFile.DirectConnectionsParams.DtrValue))
				{
					m_oCmbDTR.SelectedItem  = oParserFile.DirectConnectionsParams.DtrValue; 
				}
				if(m_oCmbRTS.Items.Contains(oParserFile.DirectConnectionsParams.RtsValue))
				{
					m_oCmbRTS.SelectedItem  = oParserFile.DirectConnectionsParams.RtsValue; 
				}
			}
			catch(Exception)
			{}
		}
		/// <summary>
		/// Suffix for the per-port settings key; for port 2 the key is "2COMSetting".
		/// </summary>
		private string COMSetting
		{
			get
			{
				return "COMSetting";
			}
		}
		/// <summary>
		/// Parses a stored value such as "m_oCmbSpeed/9600,m_oCmbFrame/x" into speed "9600" and
		/// frame "x". Unknown keys are ignored, and for a repeated key the last one wins.
		/// </summary>
		private void LoadComboBox()
		{
			string key = iCOMPortNumber.ToString() + COMSetting;
			object value = m_oEnv.GetSetting(key);
			string speed =null;
			string frame = null;
			string flow = null;
			string rts = null;
			string dtr = null;
			// Resets the fallback indices to the constant defaults, so a value that is missing or
			// unmatched falls back to the default and not to an earlier selection.
			m_iSpeedSelected = MagicPanelConstants.CommunicationConstants.SPEEDSELECT;
			m_iFrameSelected = MagicPanelConstants.CommunicationConstants.FRAMESELECT;
			m_iFlowSelected = MagicPanelConstants.CommunicationConstants.FLOWSELECT ;
			m_iRTSSelected = MagicPanelConstants.CommunicationConstants.RTSSELECT; 
			m_iDTRSelected = MagicPanelConstants.CommunicationConstants.DTRSELECT ;
			try 
			{

				if(value != null)
				{
					string[] strTokenArray = (value.ToString()).Split(',');
					string[] strControlArray = null;
					//Setting default values into the local variable
					m_bDefaultValuesRead = true;
					for(int i=0; i<strTokenArray.Length ;i++)
					{
						try
						{
							strControlArray = strTokenArray[i].Split('/');
							string strControlKey = strControlArray[0];
							// A token with no '/' throws here, and the inner catch skips only that
							// token.
							string strControlValue = strControlArray[1];
							switch(strControlKey)
							{
								case "m_oCmbSpeed":
									speed = strControlValue;
									break;

								case "m_oCmbFrame":
									frame =  strControlValue;
									break;

								case "m_oCmbFlow":	
									flow = strControlValue;
									break;

								case "m_oCmbRTS":
									rts = strControlValue;
									break;

								case "m_oCmbDTR":
									dtr = strControlValue;
									break;								
							}
						}
						catch(Exception)
						{}
					}
				}
			}
			catch(Exception)
			{
				// The flag was set to true once a stored setting existed, even if no token
				// matched. It is cleared only if the whole parse fails.
				m_bDefaultValuesRead = false;
			}

			// Clearing before AddRange keeps the second call, made from Load, from adding the
			// options twice.
			m_oCmbSpeed.Items.Clear();
			m_oCmbSpeed.Items.AddRange(MagicPanelConstants.CommunicationConstants.SPEEDOPTIONS) ;
			// The index of a matched stored value is kept as the fallback. A value not in the
			// option list drops to the default index.
			if(speed != null && m_oCmbSpeed.Items.Contains(speed)) 
			{
				m_oCmbSpeed.SelectedItem = speed;
				m_iSpeedSelected = m_oCmbSpeed.SelectedIndex;
			}
			else 
			{
				// The default constant must be a valid index into the option list, because
				// ComboBox throws ArgumentOutOfRangeException otherwise.
				m_oCmbSpeed.SelectedIndex = m_iSpeedSelected;
			}

			m_oCmbFrame.Items.Clear();
			m_oCmbFrame.Items.AddRange(MagicPanelConstants.CommunicationConstants.FRAMEOPTIONS) ;
			if(frame != null && m_oCmbFrame.Items.Contains(frame)) 
			{
				m_oCmbFrame.SelectedItem = frame;
				m_iFrameSelected = m_oCmbFrame.SelectedIndex;
			}
			else
			{
				m_oCmbFrame.SelectedIndex = m_iFrameSelected;
			}
			
			m_oCmbFlow.Items.Clear();
			m_oCmbFlow.Items.AddRange(MagicPanelConstants.CommunicationConstants.FLOWOPTIONS) ;
			if(flow != null && m_oCmbFlow.Items.Contains(flow)) 
			{
				m_oCmbFlow.SelectedItem = flow;
				m_iFlowSelected = m_oCmbFlow.SelectedIndex;
			}
			else
			{
				m_oCmbFlow.SelectedIndex = m_iFlowSelected;
			}

			m_oCmbRTS.Items.Clear();
			// RTS and DTR share the same on/off option list.
			m_oCmbRTS.Items.AddRange(MagicPanelConstants.CommunicationConstants.ONOFFOPTIONS) ;
			if(rts != null && m_oCmbRTS.Items.Contains(rts)) 
			{
				m_oCmbRTS.SelectedItem = rts;
				m_iRTSSelected = m_oCmbRTS.SelectedIndex;
			}
			else
			{
				m_oCmbRTS.SelectedIndex = m_iRTSSelected;
			}

			m_oCmbDTR.Items.Clear();
			m_oCmbDTR.Items.AddRange(MagicPanelConstants.CommunicationConstants.ONOFFOPTIONS) ; 
			if(dtr != null && m_oCmbDTR.Items.Contains(dtr)) 
			{
				m_oCmbDTR.SelectedItem = dtr;
				m_iDTRSelected = m_oCmbDTR.SelectedIndex;
			}
			else
			{
				m_oCmbDTR.SelectedIndex = m_iDTRSelected;
			}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CConfigureCOMPort));
			this.m_oLblSpeed = new System.Windows.Forms.Label();
			this.m_oCmbSpeed = new System.Windows.Forms.ComboBox();
			this.m_oGrpDCP = new System.Windows.Forms.GroupBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.m_oCmbDTR = new System.Windows.Forms.ComboBox();
			this.m_oLblDTR = new System.Windows.Forms.Label();
			this.m_oCmbRTS = new System.Windows.Forms.ComboBox();
			this.m_oLblRTS = new System.Windows.Forms.Label();
			this.m_oCmbFlow = new System.Windows.Forms.ComboBox();
			this.m_oLblFlow = new System.Windows.Forms.Label();
			this.m_oCmbFrame = new System.Windows.Forms.ComboBox();
			this.m_oLblFrame = new System.Windows.Forms.Label();
			this.m_oGrpDCP.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oLblSpeed
			// 
			this.m_oLblSpeed.AccessibleDescription = resources.GetString("m_oLblSpeed.AccessibleDescription");
			this.m_oLblSpeed.AccessibleName = resources.GetString("m_oLblSpeed.AccessibleName");
			this.m_oLblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oLblSpeed.Anchor")));
			this.m_oLblSpeed.AutoSize = ((bool)(resources.GetObject("m_oLblSpeed.AutoSize")));
			this.m_oLblSpeed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oLblSpeed.Dock")));
			this.m_oLblSpeed.Enabled = ((bool)(resources.GetObject("m_oLblSpeed.Enabled")));
			this.m_oLblSpeed.Font = ((System.Drawing.Font)(resources.GetObject("m_oLblSpeed.Font")));
			this.m_oLblSpeed.Image = ((System.Drawing.Image)(resources.GetObject("m_oLblSpeed.Image")));
			this.m_oLblSpeed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblSpeed.ImageAlign")));
			this.m_oLblSpeed.ImageIndex = ((int)(resources.GetObject("m_oLblSpeed.ImageIndex")));
			this.m_oLblSpeed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oLblSpeed.ImeMode")));
			this.m_oLblSpeed.Location = ((System.Drawing.Point)(resources.GetObject("m_oLblSpeed.Location")));
			this.m_oLblSpeed.Name = "m_oLblSpeed";
			this.m_oLblSpeed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oLblSpeed.RightToLeft")));
			this.m_oLblSpeed.Size = ((System.Drawing.Size)(resources.GetObject("m_oLblSpeed.Size")));
			this.m_oLblSpeed.TabIndex = ((int)(resources.GetObject("m_oLblSpeed.TabIndex")));
			this.m_oLblSpeed.Text = resources.GetString("m_oLblSpeed.Text");
			this.m_oLblSpeed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblSpeed.TextAlign")));
			this.m_oLblSpeed.Visible = ((bool)(resources.GetObject("m_oLblSpeed.Visible")));
			// 
			// m_oCmbSpeed
			// 
			this.m_oCmbSpeed.AccessibleDescription = resources.GetString("m_oCmbSpeed.AccessibleDescription");
			this.m_oCmbSpeed.AccessibleName = resources.GetString("m_oCmbSpeed.AccessibleName");
			this.m_oCmbSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCmbSpeed.Anchor")));
			this.m_oCmbSpeed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCmbSpeed.BackgroundImage")));
			this.m_oCmbSpeed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCmbSpeed.Dock")));
			this.m_oCmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_oCmbSpeed.Enabled = ((bool)(resources.GetObject("m_oCmbSpeed.Enabled")));
			this.m_oCmbSpeed.Font = ((System.Drawing.Font)(resources.GetObject("m_oCmbSpeed.Font")));
			this.m_oCmbSpeed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCmbSpeed.ImeMode")));
			this.m_oCmbSpeed.IntegralHeight = ((bool)(resources.GetObject("m_oCmbSpeed.IntegralHeight")));
			this.m_oCmbSpeed.ItemHeight = ((int)(resources.GetObject("m_oCmbSpeed.ItemHeight")));
			this.m_oCmbSpeed.Location = ((System.Drawing.Point)(resources.GetObject("m_oCmbSpeed.Location")));
			this.m_oCmbSpeed.MaxDropDownItems = ((int)(resources.GetObject("m_oCmbSpeed.MaxDropDownItems")));
			this.m_oCmbSpeed.MaxLength = ((int)(resources.GetObject("m_oCmbSpeed.MaxLength")));
			this.m_oCmbSpeed.Name = "m_oCmbSpeed";
			this.m_oCmbSpeed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCmbSpeed.RightToLeft")));
			this.m_oCmbSpeed.Size = ((System.Drawing.Size)(resources.GetObject("m_oCmbSpeed.Size")));
			this.m_oCmbSpeed.TabIndex = ((int)(resources.GetObject("m_oCmbSpeed.TabIndex")));
			this.m_oCmbSpeed.Text = resources.GetString("m_oCmbSpeed.Text");
			this.m_oCmbSpeed.Visible = ((bool)(resources.GetObject("m_oCmbSpeed.Visible")));
			// 
			// m_oGrpDCP
			// 
			this.m_oGrpDCP.AccessibleDescription = resources.GetString("m_oGrpDCP.AccessibleDescription");
			this.m_oGrpDCP.AccessibleName = resources.GetString("m_oGrpDCP.AccessibleName");
			this.m_oGrpDCP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oGrpDCP.Anchor")));
			this.m_oGrpDCP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oGrpDCP.BackgroundImage")));
			this.m_oGrpDCP.Controls.Add(this.button2);
			this.m_oGrpDCP.Controls.Add(this.button1);
			this.m_oGrpDCP.Controls.Add(this.m_oCmbDTR);
			this.m_oGrpDCP.Controls.Add(this.m_oLblDTR);
			this.m_oGrpDCP.Controls.Add(this.m_oCmbRTS);
			this.m_oGrpDCP.Controls.Add(this.m_oLblRTS);
			this.m_oGrpDCP.Controls.Add(this.m_oCmbFlow);
			this.m_oGrpDCP.Controls.Add(this.m_oLblFlow);
			this.m_oGrpDCP.Controls.Add(this.m_oCmbFrame);
			this.m_oGrpDCP.Controls.Add(this.m_oLblFrame);
			this.m_oGrpDCP.Controls.Add(this.m_oLblSpeed);
			this.m_oGrpDCP.Controls.Add(this.m_oCmbSpeed);
			this.m_oGrpDCP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oGrpDCP.Dock")));
			this.m_oGrpDCP.Enabled = ((bool)(resources.GetObject("m_oGrpDCP.Enabled")));
			this.m_oGrpDCP.Font = ((System.Drawing.Font)(resources.GetObject("m_oGrpDCP.Font")));
			this.m_oGrpDCP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oGrpDCP.ImeMode")));
			this.m_oGrpDCP.Location = ((System.Drawing.Point)(resources.GetObject("m_oGrpDCP.Location")));
			this.m_oGrpDCP.Name = "m_oGrpDCP";
			this.m_oGrpDCP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oGrpDCP.RightToLeft")));
			this.m_oGrpDCP.Size = ((System.Drawing.Size)(resources.GetObject("m_oGrpDCP.Size")));
			this.m_oGrpDCP.TabIndex = ((int)(resources.GetObject("m_oGrpDCP.TabIndex")));
			this.m_oGrpDCP.TabStop = false;
			this.m_oGrpDCP.Text = resources.GetString("m_oGrpDCP.Text");
			this.m_oGrpDCP.Visible = ((bool)(resources.GetObject("m_oGrpDCP.Visible")));
			// 
			// button2
			// 
			this.button2.AccessibleDescription = resources.GetString("button2.AccessibleDescription");
			this.button2.AccessibleName = resources.GetString("button2.AccessibleName");
			this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button2.Anchor")));
			this.button2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button2.BackgroundImage")));
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button2.Dock")));
			this.button2.Enabled = ((bool)(resources.GetObject("button2.Enabled")));
			this.button2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button2.FlatStyle")));
			this.button2.Font = ((System.Drawing.Font)(resources.GetObject("button2.Font")));
			this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
			this.button2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button2.ImageAlign")));
			this.button2.ImageIndex = ((int)(resources.GetObject("button2.ImageIndex")));
			this.button2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button2.ImeMode")));
			this.button2.Location = ((System.Drawing.Point)(resources.GetObject("button2.Location")));
			this.button2.Name = "button2";
			this.button2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button2.RightToLeft")));
			this.button2.Size = ((System.Drawing.Size)(resources.GetObject("button2.Size")));
			this.button2.TabIndex = ((int)(resources.GetObject("button2.TabIndex")));
			this.button2.Text = resources.GetString("button2.Text");
			this.button2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button2.TextAlign")));
			this.button2.Visible = ((bool)(resources.GetObject("button2.Visible")));
			// 
			// button1
			// 
			this.button1.AccessibleDescription = resources.GetString("button1.AccessibleDescription");
			this.button1.AccessibleName = resources.GetString("button1.AccessibleName");
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button1.Anchor")));
			this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button1.Dock")));
			this.button1.Enabled = ((bool)(resources.GetObject("button1.Enabled")));
			this.button1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button1.FlatStyle")));
			this.button1.Font = ((System.Drawing.Font)(resources.GetObject("button1.Font")));
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.ImageAlign")));
			this.button1.ImageIndex = ((int)(resources.GetObject("button1.ImageIndex")));
			this.button1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button1.ImeMode")));
			this.button1.Location = ((System.Drawing.Point)(resources.GetObject("button1.Location")));
			this.button1.Name = "button1";
			this.button1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button1.RightToLeft")));
			this.button1.Size = ((System.Drawing.Size)(resources.GetObject("button1.Size")));
			this.button1.TabIndex = ((int)(resources.GetObject("button1.TabIndex")));
			this.button1.Text = resources.GetString("button1.Text");
			this.button1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.TextAlign")));
			this.button1.Visible = ((bool)(resources.GetObject("button1.Visible")));
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_oCmbDTR
			// 
			this.m_oCmbDTR.AccessibleDescription = resources.GetString("m_oCmbDTR.AccessibleDescription");
			this.m_oCmbDTR.AccessibleName = resources.GetString("m_oCmbDTR.AccessibleName");
			this.m_oCmbDTR.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCmbDTR.Anchor")));
			this.m_oCmbDTR.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCmbDTR.BackgroundImage")));
			this.m_oCmbDTR.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCmbDTR.Dock")));
			this.m_oCmbDTR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_oCmbDTR.Enabled = ((bool)(resources.GetObject("m_oCmbDTR.Enabled")));
			this.m_oCmbDTR.Font = ((System.Drawing.Font)(resources.GetObject("m_oCmbDTR.Font")));
			this.m_oCmbDTR.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCmbDTR.ImeMode")));
			this.m_oCmbDTR.IntegralHeight = ((bool)(resources.GetObject("m_oCmbDTR.IntegralHeight")));
			this.m_oCmbDTR.ItemHeight = ((int)(resources.GetObject("m_oCmbDTR.ItemHeight")));
			this.m_oCmbDTR.Location = ((System.Drawing.Point)(resources.GetObject("m_oCmbDTR.Location")));
			this.m_oCmbDTR.MaxDropDownItems = ((int)(resources.GetObject("m_oCmbDTR.MaxDropDownItems")));
			this.m_oCmbDTR.MaxLength = ((int)(resources.GetObject("m_oCmbDTR.MaxLength")));
			this.m_oCmbDTR.Name = "m_oCmbDTR";
			this.m_oCmbDTR.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCmbDTR.RightToLeft")));
			this.m_oCmbDTR.Size = ((System.Drawing.Size)(resources.GetObject("m_oCmbDTR.Size")));
			this.m_oCmbDTR.TabIndex = ((int)(resources.GetObject("m_oCmbDTR.TabIndex")));
			this.m_oCmbDTR.Text = resources.GetString("m_oCmbDTR.Text");
			this.m_oCmbDTR.Visible = ((bool)(resources.GetObject("m_oCmbDTR.Visible")));
			// 
			// m_oLblDTR
			// 
			this.m_oLblDTR.AccessibleDescription = resources.GetString("m_oLblDTR.AccessibleDescription");
			this.m_oLblDTR.AccessibleName = resources.GetString("m_oLblDTR.AccessibleName");
			this.m_oLblDTR.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oLblDTR.Anchor")));
			this.m_oLblDTR.AutoSize = ((bool)(resources.GetObject("m_oLblDTR.AutoSize")));
			this.m_oLblDTR.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oLblDTR.Dock")));
			this.m_oLblDTR.Enabled = ((bool)(resources.GetObject("m_oLblDTR.Enabled")));
			this.m_oLblDTR.Font = ((System.Drawing.Font)(resources.GetObject("m_oLblDTR.Font")));
			this.m_oLblDTR.Image = ((System.Drawing.Image)(resources.GetObject("m_oLblDTR.Image")));
			this.m_oLblDTR.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblDTR.ImageAlign")));
			this.m_oLblDTR.ImageIndex = ((int)(resources.GetObject("m_oLblDTR.ImageIndex")));
			this.m_oLblDTR.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oLblDTR.ImeMode")));
			this.m_oLblDTR.Location = ((System.Drawing.Point)(resources.GetObject("m_oLblDTR.Location")));
			this.m_oLblDTR.Name = "m_oLblDTR";
			this.m_oLblDTR.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oLblDTR.RightToLeft")));
			this.m_oLblDTR.Size = ((System.Drawing.Size)(resources.GetObject("m_oLblDTR.Size")));
			this.m_oLblDTR.TabIndex = ((int)(resources.GetObject("m_oLblDTR.TabIndex")));
			this.m_oLblDTR.Text = resources.GetString("m_oLblDTR.Text");
			this.m_oLblDTR.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblDTR.TextAlign")));
			this.m_oLblDTR.Visible = ((bool)(resources.GetObject("m_oLblDTR.Visible")));
			// 
			// m_oCmbRTS
			// 
			this.m_oCmbRTS.AccessibleDescription = resources.GetString("m_oCmbRTS.AccessibleDescription");
			this.m_oCmbRTS.AccessibleName = resources.GetString("m_oCmbRTS.AccessibleName");
			this.m_oCmbRTS.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCmbRTS.Anchor")));
			this.m_oCmbRTS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCmbRTS.BackgroundImage")));
			this.m_oCmbRTS.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCmbRTS.Dock")));
			this.m_oCmbRTS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_oCmbRTS.Enabled = ((bool)(resources.GetObject("m_oCmbRTS.Enabled")));
			this.m_oCmbRTS.Font = ((System.Drawing.Font)(resources.GetObject("m_oCmbRTS.Font")));
			this.m_oCmbRTS.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCmbRTS.ImeMode")));
			this.m_oCmbRTS.IntegralHeight = ((bool)(resources.GetObject("m_oCmbRTS.IntegralHeight")));
			this.m_oCmbRTS.ItemHeight = ((int)(resources.GetObject("m_oCmbRTS.ItemHeight")));
			this.m_oCmbRTS.Location = ((System.Drawing.Point)(resources.GetObject("m_oCmbRTS.Location")));
			this.m_oCmbRTS.MaxDropDownItems = ((int)(resources.GetObject("m_oCmbRTS.MaxDropDownItems")));
			this.m_oCmbRTS.MaxLength = ((int)(resources.GetObject("m_oCmbRTS.MaxLength")));
			this.m_oCmbRTS.Name = "m_oCmbRTS";
			this.m_oCmbRTS.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCmbRTS.RightToLeft")));
			this.m_oCmbRTS.Size = ((System.Drawing.Size)(resources.GetObject("m_oCmbRTS.Size")));
			this.m_oCmbRTS.TabIndex = ((int)(resources.GetObject("m_oCmbRTS.TabIndex")));
			this.m_oCmbRTS.Text = resources.GetString("m_oCmbRTS.Text");
			this.m_oCmbRTS.Visible = ((bool)(resources.GetObject("m_oCmbRTS.Visible")));
			// 
			// m_oLblRTS
			// 
			this.m_oLblRTS.AccessibleDescription = resources.GetString("m_oLblRTS.AccessibleDescription");
			this.m_oLblRTS.AccessibleName = resources.GetString("m_oLblRTS.AccessibleName");
			this.m_oLblRTS.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oLblRTS.Anchor")));
			this.m_oLblRTS.AutoSize = ((bool)(resources.GetObject("m_oLblRTS.AutoSize")));
			this.m_oLblRTS.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oLblRTS.Dock")));
			this.m_oLblRTS.Enabled = ((bool)(resources.GetObject("m_oLblRTS.Enabled")));
			this.m_oLblRTS.Font = ((System.Drawing.Font)(resources.GetObject("m_oLblRTS.Font")));
			this.m_oLblRTS.Image = ((System.Drawing.Image)(resources.GetObject("m_oLblRTS.Image")));
			this.m_oLblRTS.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblRTS.ImageAlign")));
			this.m_oLblRTS.ImageIndex = ((int)(resources.GetObject("m_oLblRTS.ImageIndex")));
			this.m_oLblRTS.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oLblRTS.ImeMode")));
			this.m_oLblRTS.Location = ((System.Drawing.Point)(resources.GetObject("m_oLblRTS.Location")));
			this.m_oLblRTS.Name = "m_oLblRTS";
			this.m_oLblRTS.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oLblRTS.RightToLeft")));
			this.m_oLblRTS.Size = ((System.Drawing.Size)(resources.GetObject("m_oLblRTS.Size")));
			this.m_oLblRTS.TabIndex = ((int)(resources.GetObject("m_oLblRTS.TabIndex")));
			this.m_oLblRTS.Text = resources.GetString("m_oLblRTS.Text");
			this.m_oLblRTS.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblRTS.TextAlign")));
			this.m_oLblRTS.Visible = ((bool)(resources.GetObject("m_oLblRTS.Visible")));
			// 
			// m_oCmbFlow
			// 
			this.m_oCmbFlow.AccessibleDescription = resources.GetString("m_oCmbFlow.AccessibleDescription");
			this.m_oCmbFlow.AccessibleName = resources.GetString("m_oCmbFlow.AccessibleName");
			this.m_oCmbFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCmbFlow.Anchor")));
			this.m_oCmbFlow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCmbFlow.BackgroundImage")));
			this.m_oCmbFlow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCmbFlow.Dock")));
			this.m_oCmbFlow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_oCmbFlow.Enabled = ((bool)(resources.GetObject("m_oCmbFlow.Enabled")));
			this.m_oCmbFlow.Font = ((System.Drawing.Font)(resources.GetObject("m_oCmbFlow.Font")));
			this.m_oCmbFlow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCmbFlow.ImeMode")));
			this.m_oCmbFlow.IntegralHeight = ((bool)(resources.GetObject("m_oCmbFlow.IntegralHeight")));
			this.m_oCmbFlow.ItemHeight = ((int)(resources.GetObject("m_oCmbFlow.ItemHeight")));
			this.m_oCmbFlow.Location = ((System.Drawing.Point)(resources.GetObject("m_oCmbFlow.Location")));
			this.m_oCmbFlow.MaxDropDownItems = ((int)(resources.GetObject("m_oCmbFlow.MaxDropDownItems")));
			this.m_oCmbFlow.MaxLength = ((int)(resources.GetObject("m_oCmbFlow.MaxLength")));
			this.m_oCmbFlow.Name = "m_oCmbFlow";
			this.m_oCmbFlow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCmbFlow.RightToLeft")));
			this.m_oCmbFlow.Size = ((System.Drawing.Size)(resources.GetObject("m_oCmbFlow.Size")));
			this.m_oCmbFlow.TabIndex = ((int)(resources.GetObject("m_oCmbFlow.TabIndex")));
			this.m_oCmbFlow.Text = resources.GetString("m_oCmbFlow.Text");
			this.m_oCmbFlow.Visible = ((bool)(resources.GetObject("m_oCmbFlow.Visible")));
			// 
			// m_oLblFlow
			// 
			this.m_oLblFlow.AccessibleDescription = resources.GetString("m_oLblFlow.AccessibleDescription");
			this.m_oLblFlow.AccessibleName = resources.GetString("m_oLblFlow.AccessibleName");
			this.m_oLblFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oLblFlow.Anchor")));
			this.m_oLblFlow.AutoSize = ((bool)(resources.GetObject("m_oLblFlow.AutoSize")));
			this.m_oLblFlow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oLblFlow.Dock")));
			this.m_oLblFlow.Enabled = ((bool)(resources.GetObject("m_oLblFlow.Enabled")));
			this.m_oLblFlow.Font = ((System.Drawing.Font)(resources.GetObject("m_oLblFlow.Font")));
			this.m_oLblFlow.Image = ((System.Drawing.Image)(resources.GetObject("m_oLblFlow.Image")));
			this.m_oLblFlow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblFlow.ImageAlign")));
			this.m_oLblFlow.ImageIndex = ((int)(resources.GetObject("m_oLblFlow.ImageIndex")));
			this.m_oLblFlow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oLblFlow.ImeMode")));
			this.m_oLblFlow.Location = ((System.Drawing.Point)(resources.GetObject("m_oLblFlow.Location")));
			this.m_oLblFlow.Name = "m_oLblFlow";
			this.m_oLblFlow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oLblFlow.RightToLeft")));
			this.m_oLblFlow.Size = ((System.Drawing.Size)(resources.GetObject("m_oLblFlow.Size")));
			this.m_oLblFlow.TabIndex = ((int)(resources.GetObject("m_oLblFlow.TabIndex")));
			this.m_oLblFlow.Text = resources.GetString("m_oLblFlow.Text");
			this.m_oLblFlow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblFlow.TextAlign")));
			this.m_oLblFlow.Visible = ((bool)(resources.GetObject("m_oLblFlow.Visible")));
			// 
			// m_oCmbFrame
			// 
			this.m_oCmbFrame.AccessibleDescription = resources.GetString("m_oCmbFrame.AccessibleDescription");
			this.m_oCmbFrame.AccessibleName = resources.GetString("m_oCmbFrame.AccessibleName");
			this.m_oCmbFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCmbFrame.Anchor")));
			this.m_oCmbFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCmbFrame.BackgroundImage")));
			this.m_oCmbFrame.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCmbFrame.Dock")));
			this.m_oCmbFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_oCmbFrame.Enabled = ((bool)(resources.GetObject("m_oCmbFrame.Enabled")));
			this.m_oCmbFrame.Font = ((System.Drawing.Font)(resources.GetObject("m_oCmbFrame.Font")));
			this.m_oCmbFrame.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCmbFrame.ImeMode")));
			this.m_oCmbFrame.IntegralHeight = ((bool)(resources.GetObject("m_oCmbFrame.IntegralHeight")));
			this.m_oCmbFrame.ItemHeight = ((int)(resources.GetObject("m_oCmbFrame.ItemHeight")));
			this.m_oCmbFrame.Location = ((System.Drawing.Point)(resources.GetObject("m_oCmbFrame.Location")));
			this.m_oCmbFrame.MaxDropDownItems = ((int)(resources.GetObject("m_oCmbFrame.MaxDropDownItems")));
			this.m_oCmbFrame.MaxLength = ((int)(resources.GetObject("m_oCmbFrame.MaxLength")));
			this.m_oCmbFrame.Name = "m_oCmbFrame";
			this.m_oCmbFrame.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCmbFrame.RightToLeft")));
			this.m_oCmbFrame.Size = ((System.Drawing.Size)(resources.GetObject("m_oCmbFrame.Size")));
			this.m_oCmbFrame.TabIndex = ((int)(resources.GetObject("m_oCmbFrame.TabIndex")));
			this.m_oCmbFrame.Text = resources.GetString("m_oCmbFrame.Text");
			this.m_oCmbFrame.Visible = ((bool)(resources.GetObject("m_oCmbFrame.Visible")));
			// 
			// m_oLblFrame
			// 
			this.m_oLblFrame.AccessibleDescription = resources.GetString("m_oLblFrame.AccessibleDescription");
			this.m_oLblFrame.AccessibleName = resources.GetString("m_oLblFrame.AccessibleName");
			this.m_oLblFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oLblFrame.Anchor")));
			this.m_oLblFrame.AutoSize = ((bool)(resources.GetObject("m_oLblFrame.AutoSize")));
			this.m_oLblFrame.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oLblFrame.Dock")));
			this.m_oLblFrame.Enabled = ((bool)(resources.GetObject("m_oLblFrame.Enabled")));
			this.m_oLblFrame.Font = ((System.Drawing.Font)(resources.GetObject("m_oLblFrame.Font")));
			this.m_oLblFrame.Image = ((System.Drawing.Image)(resources.GetObject("m_oLblFrame.Image")));
			this.m_oLblFrame.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblFrame.ImageAlign")));
			this.m_oLblFrame.ImageIndex = ((int)(resources.GetObject("m_oLblFrame.ImageIndex")));
			this.m_oLblFrame.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oLblFrame.ImeMode")));
			this.m_oLblFrame.Location = ((System.Drawing.Point)(resources.GetObject("m_oLblFrame.Location")));
			this.m_oLblFrame.Name = "m_oLblFrame";
			this.m_oLblFrame.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oLblFrame.RightToLeft")));
			this.m_oLblFrame.Size = ((System.Drawing.Size)(resources.GetObject("m_oLblFrame.Size")));
			this.m_oLblFrame.TabIndex = ((int)(resources.GetObject("m_oLblFrame.TabIndex")));
			this.m_oLblFrame.Text = resources.GetString("m_oLblFrame.Text");
			this.m_oLblFrame.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblFrame.TextAlign")));
			this.m_oLblFrame.Visible = ((bool)(resources.GetObject("m_oLblFrame.Visible")));
			// 
			// CConfigureCOMPort
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oGrpDCP);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CConfigureCOMPort";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.CConfigureCOMPort_Load);
			this.m_oGrpDCP.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code
		private System.Windows.Forms.Label m_oLblSpeed;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox m_oGrpDCP;
		private System.Windows.Forms.Label m_oLblFrame;
		private System.Windows.Forms.ComboBox m_oCmbSpeed;
		private System.Windows.Forms.ComboBox m_oCmbFrame;
		private System.Windows.Forms.ComboBox m_oCmbFlow;
		private System.Windows.Forms.Label m_oLblFlow;
		private System.Windows.Forms.ComboBox m_oCmbRTS;
		private System.Windows.Forms.Label m_oLblRTS;
		private System.Windows.Forms.ComboBox m_oCmbDTR;
		private System.Windows.Forms.Label m_oLblDTR;
		/// <summary>
		/// These are the parameter names written into the "ASYNC/COM:" result string.
		/// </summary>
		private string Speed = "speed";
		private string Frame = "frame";
		private string Flow = "flow";
		private string Dtr = "dtr";
		private string Rts = "rts";
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private int iCOMPortNumber = 1;
		/// <summary>
		/// Stays empty until OK is clicked or GetConfigureInfo runs. A Cancel close therefore
		/// leaves whatever value it already had.
		/// </summary>
		private string sResult = "";
		/// <summary>
		/// True once stored settings were found or the user applied values. While it is false,
		/// GetConfigureInfo(bool, string) replaces the speed.
		/// </summary>
		private bool m_bDefaultValuesRead;
		private int m_iSpeedSelected = MagicPanelConstants.CommunicationConstants.SPEEDSELECT;
		private int m_iFrameSelected = MagicPanelConstants.CommunicationConstants.FRAMESELECT;
		private int m_iFlowSelected = MagicPanelConstants.CommunicationConstants.FLOWSELECT;
		private int m_iRTSSelected = MagicPanelConstants.CommunicationConstants.RTSSELECT;
		private int m_iDTRSelected = MagicPanelConstants.CommunicationConstants.DTRSELECT;

		private void button1_Click(object sender, System.EventArgs e)
		{
			// save selected index when Apply button is clicked
			m_iSpeedSelected     = m_oCmbSpeed.SelectedIndex ;
			m_iFrameSelected     = m_oCmbFrame.SelectedIndex ;
			m_iFlowSelected      = m_oCmbFlow.SelectedIndex ;
			m_iRTSSelected       = m_oCmbRTS.SelectedIndex ;
			m_iDTRSelected       = m_oCmbDTR.SelectedIndex ;

			// For port 1 this gives "ASYNC/COM:1,speed=<s>,frame=<f>,flow=<fl>,dtr=<d>,rts=<r>".
			// Here DTR comes before RTS, the reverse of the stored settings order.
			sResult = "ASYNC/COM:" + iCOMPortNumber + "," + this.Speed + "=" + m_oCmbSpeed.SelectedItem.ToString() 
						+ "," + this.Frame + "=" + m_oCmbFrame.SelectedItem.ToString() + "," 
						+ this.Flow + "=" + m_oCmbFlow.SelectedItem.ToString() + "," + Dtr + "=" 
						+ m_oCmbDTR.SelectedItem.ToString() + "," + Rts + "=" + m_oCmbRTS.SelectedItem.ToString() ;
			m_bDefaultValuesRead = true;
			SaveComConfig();
		}
		/// <summary>
		/// Writes
		/// "m_oCmbSpeed/&lt;v&gt;,m_oCmbFrame/&lt;v&gt;,m_oCmbFlow/&lt;v&gt;,m_oCmbRTS/&lt;v&gt;,m_oCmbDTR/&lt;v&gt;",
		/// the format LoadComboBox parses. Every combo needs a selected item, or ToString throws.
		/// It then saves the whole options file through the XML writer held by the environment.
		/// </summary>
		public void SaveComConfig()
		{
			string key = iCOMPortNumber.ToString() + COMSetting;
			string values = null;
			values = "m_oCmbSpeed/" + m_oCmbSpeed.SelectedItem.ToString() + ",";
			values += "m_oCmbFrame/" + m_oCmbFrame.SelectedItem.ToString() + ",";
			values += "m_oCmbFlow/" + m_oCmbFlow.SelectedItem.ToString() + ",";
			values += "m_oCmbRTS/" + m_oCmbRTS.SelectedItem.ToString() + ",";
			values += "m_oCmbDTR/" + m_oCmbDTR.SelectedItem.ToString();
			m_oEnv.UpdateSetting(key,values);
			Common.CXMLReadWrite oIWriter = (Common.CXMLReadWrite)m_oEnv.GetObject(Common.CEnvironmentClassKeys.XMLReadWrite);
			oIWriter.SavePanelOptionsFile(m_oEnv.m_sOptionsFileName);
		}
		/// <summary>
		/// ShowDialog blocks until the form closes. sResult is returned whatever the dialog result
		/// was.
		/// </summary>
		public string Configure()
		{
			this.ShowDialog();
			return sResult;
		}
		/// <summary>
		/// The combos are refilled from the stored settings first, so the CMS values can then
		/// override them. Any CMS lookup or cast failure is ignored.
		/// </summary>
		private void CConfigureCOMPort_Load(object sender, System.EventArgs e)
		{
			LoadComboBox();
			if(m_oEnv.IsInCMSMode)
			{
				// ParserFile is the Structure having the Parsed Values
				try
				{
					CMSIntegration.CMagicPanelCMSHandler oCMSHandler =(CMSIntegration.CMagicPanelCMSHandler)m_oEnv.GetObject(CMSIntegration.CMagicPanelCMSHandler.MagicPanelCMSCommHandler);
					LoadCMSValues(oCMSHandler.OptionsFileParser);
				}
				catch
				{}
			}
		}
		/// <summary>
		/// Works without showing the form, using the selections made by the constructor's
		/// LoadComboBox. When nothing was stored or applied, speed becomes "57600" for a remote
		/// connection and "115200" otherwise, but only if that string is in the option list.
		/// </summary>
		public string GetConfigureInfo(bool bRemoteConnection, string sModifier)
		{
			AssignControlTexts(Controls);
			if(! m_bDefaultValuesRead)
			{
				if(bRemoteConnection)
				{
					if( m_oCmbSpeed.Items.Contains("57600"))
					{
						m_oCmbSpeed.SelectedItem = "57600" ;
					}
				}
				else
				{
					if( m_oCmbSpeed.Items.Contains("115200"))
					{
						m_oCmbSpeed.SelectedItem = "115200" ;
					}
				}
			}
			sResult = "ASYNC/COM:" + iCOMPortNumber + "," + this.Speed + "=" + m_oCmbSpeed.SelectedItem.ToString() 
				+ "," + this.Frame + "=" + m_oCmbFrame.SelectedItem.ToString() + "," 
				+ this.Flow + "=" + m_oCmbFlow.SelectedItem.ToString() + "," + Dtr + "=" 
				+ m_oCmbDTR.SelectedItem.ToString() + "," + Rts + "=" + m_oCmbRTS.SelectedItem.ToString() ;

			return sResult;
		}	
		/// <summary>
		/// Same string as the other overload, but the speed is never replaced, so the current
		/// selections are used as they are.
		/// </summary>
		public string GetConfigureInfo()
		{
			AssignControlTexts(Controls);
			sResult = "ASYNC/COM:" + iCOMPortNumber + "," + this.Speed + "=" + m_oCmbSpeed.SelectedItem.ToString() 
				+ "," + this.Frame + "=" + m_oCmbFrame.SelectedItem.ToString() + "," 
				+ this.Flow + "=" + m_oCmbFlow.SelectedItem.ToString() + "," + Dtr + "=" 
				+ m_oCmbDTR.SelectedItem.ToString() + "," + Rts + "=" + m_oCmbRTS.SelectedItem.ToString() ;

			return sResult;
		}
	}
}
