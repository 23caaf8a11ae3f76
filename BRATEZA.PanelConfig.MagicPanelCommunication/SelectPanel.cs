/*
 * Shows a modal dialog that lists the serial ports COM1 to COM5 that can be opened, lets the user
 * pick and configure one, and then connects through a communication handler shared via the
 * environment. Connect passes the chosen port's configuration string to the handler, starts
 * communication, disables this dialog and the panel view, and starts a one-second timer. Each tick
 * reads the physical connection status, advances a progress bar, and closes the dialog with
 * ReturnValue true once connected, or false on failure or disposal. When closing without success,
 * the handler is stopped and removed from the environment and the panel view is re-enabled.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using System.Threading;

using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.TransferToolMessages;


namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	public class SelectPanel :  CGeneralForm
	{
		#region DECLARATIONS

		#region Class Variables Declaration
		/// <summary>
		/// Set true only by the timer once the connection status maps to 4 or more; Closing reads
		/// it to decide whether to tear the handler down.
		/// </summary>
		public bool ReturnValue
		{
			set{m_bReturnValue=value;}
			get{return m_bReturnValue;}
		}
		private bool m_bReturnValue=false;
		/// <summary>
		/// Taken from, or registered in, the environment on Load; cleared in Closing, so any later
		/// tick takes the failure path.
		/// </summary>
		CMagicPanelCommunicationHandler m_oCommunicationHandler=null;
		/// <summary>
		/// Keyed by the same "COM" + number text as the combo box items, so the selected item's
		/// text indexes directly into this list.
		/// </summary>
		System.Collections.SortedList	m_oComPorts;
		/// <summary>
		/// Set on Load from the first listed port and replaced whenever Configure is clicked.
		/// </summary>
		private string m_sCOMConfigInfo="";
		#endregion

		#region Designer Initialized Variable Declaration
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer m_oMainTimer;
		#endregion
		
		private BRATEZA.PanelConfig.Common.CProgressBar				m_oProgressBar=null;
		private System.Windows.Forms.Button m_obtn_connect;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.GroupBox m_ogrp_selectComPort;
		private System.Windows.Forms.Button m_obtn_configure;
		private System.Windows.Forms.ComboBox m_ocmb_SelectComPort;
		/// <summary>
		/// Last progress value applied, so the bar is advanced by the difference rather than an
		/// absolute value.
		/// </summary>
		int m_iLastNumeralValue=0;
		#endregion

		#region CONSTRUCTOR,DESTRUCTOR AND INITIALIZER

		#region Constructor
		public SelectPanel(CEnvironmentClass oEnv):base(oEnv)
		{
			InitializeComponent();
		}
		#endregion
		#region Destructor
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Initializer
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_connect = new System.Windows.Forms.Button();
			this.m_ogrp_selectComPort = new System.Windows.Forms.GroupBox();
			this.m_obtn_configure = new System.Windows.Forms.Button();
			this.m_ocmb_SelectComPort = new System.Windows.Forms.ComboBox();
			this.m_oMainTimer = new System.Windows.Forms.Timer(this.components);
			this.m_ogrp_selectComPort.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_obtn_cancel
			// 
			this.m_obtn_cancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_cancel.Location = new System.Drawing.Point(152, 104);
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			this.m_obtn_cancel.TabIndex = 9;
			this.m_obtn_cancel.Text = "%rr90003";
			this.m_obtn_cancel.Click += new System.EventHandler(this.m_oCancel_Click);
			// 
			// m_obtn_connect
			// 
			this.m_obtn_connect.Location = new System.Drawing.Point(64, 104);
			this.m_obtn_connect.Name = "m_obtn_connect";
			this.m_obtn_connect.TabIndex = 8;
			this.m_obtn_connect.Text = "%rr92005";
			this.m_obtn_connect.Click += new System.EventHandler(this.m_oConnect_Click);
			// 
			// m_ogrp_selectComPort
			// 
			this.m_ogrp_selectComPort.Controls.Add(this.m_obtn_configure);
			this.m_ogrp_selectComPort.Controls.Add(this.m_ocmb_SelectComPort);
			this.m_ogrp_selectComPort.Location = new System.Drawing.Point(8, 8);
			this.m_ogrp_selectComPort.Name = "m_ogrp_selectComPort";
			this.m_ogrp_selectComPort.Size = new System.Drawing.Size(216, 88);
			this.m_ogrp_selectComPort.TabIndex = 5;
			this.m_ogrp_selectComPort.TabStop = false;
			this.m_ogrp_selectComPort.Text = "%rr90802";
			// 
			// m_obtn_configure
			// 
			this.m_obtn_configure.Location = new System.Drawing.Point(120, 56);
			this.m_obtn_configure.Name = "m_obtn_configure";
			this.m_obtn_configure.TabIndex = 1;
			this.m_obtn_configure.Text = "%rr90803";
			this.m_obtn_configure.Click += new System.EventHandler(this.button3_Click);
			// 
			// m_ocmb_SelectComPort
			// 
			this.m_ocmb_SelectComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ocmb_SelectComPort.ItemHeight = 13;
			this.m_ocmb_SelectComPort.Location = new System.Drawing.Point(8, 24);
			this.m_ocmb_SelectComPort.Name = "m_ocmb_SelectComPort";
			this.m_ocmb_SelectComPort.Size = new System.Drawing.Size(200, 21);
			this.m_ocmb_SelectComPort.TabIndex = 0;
			this.m_ocmb_SelectComPort.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
			// 
			// m_oMainTimer
			// 
			this.m_oMainTimer.Interval = 1000;
			this.m_oMainTimer.Tick += new System.EventHandler(this.m_oMainTimer_Tick);
			// 
			// SelectPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(234, 135);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_connect);
			this.Controls.Add(this.m_ogrp_selectComPort);

			this.Name = "SelectPanel";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "%rr86900";
			this.Closing+=new System.ComponentModel.CancelEventHandler(SelectPanel_Closing);
			this.Load += new System.EventHandler(this.SelectPanel_Load);
			this.m_ogrp_selectComPort.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region EVENT HANDLERS CALLBACKS

		#region Window Callbacks
		private void SelectPanel_Load(object sender, System.EventArgs e)
		{
			// Reuses an existing handler so only one is registered under this key; otherwise a new
			// one is created and attached.
			m_oCommunicationHandler=(CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
			if(m_oCommunicationHandler==null)
			{
				m_oCommunicationHandler=new CMagicPanelCommunicationHandler(m_oEnv,3000,CEnvironmentClassKeys.CommunicationObject);

				m_oEnv.AttachObject(CEnvironmentClassKeys.CommunicationObject,m_oCommunicationHandler);
			}
			m_oCommunicationHandler.CreateAllObjects();


			//Create the COMPort Object and find the Port to Connect
			int iNumberOfComPorts=5;
			
			m_oComPorts=new System.Collections.SortedList();
			ComPort oComPort;
			// A port is listed only if it opens, and it is closed again right away so the port is
			// free for the real connection.
			for(int i=1;i<=iNumberOfComPorts;i++)
			{
				oComPort=new ComPort("com"+i.ToString());
				oComPort.OpenPort();
				if(oComPort.Opened)
				{
					m_ocmb_SelectComPort.Items.Add("COM"+i.ToString());
					m_oComPorts.Add("COM"+i.ToString(),new CConfigureCOMPort(m_oEnv,i));
					oComPort.ClosePort();
				}
			}
			// With no openable port, the dialog closes at once; Closing then runs with ReturnValue
			// still false.
			if(m_ocmb_SelectComPort.Items.Count<1)
			{
				CMessageBox.Show("No Port is curently available for connection");
				Close();
				return;
			}
			m_ocmb_SelectComPort.SelectedIndex=0;
			// The list is a DropDownList, so index 0 is the first found port and its saved
			// configuration becomes the starting connect string.
			m_sCOMConfigInfo=((CConfigureCOMPort)m_oComPorts[(string)m_ocmb_SelectComPort.SelectedItem]).GetConfigureInfo();
		}
		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#endregion		

		/// <summary>
		/// Blocks until the dialog closes, then returns the outcome set by the timer.
		/// </summary>
		public bool ShowConnectionDialog()
		{
			ShowDialog();
			return m_bReturnValue;
		}
	
		private void m_oConnect_Click(object sender, System.EventArgs e)
		{
			#region Save Configuration

			// The port's settings are saved only when its own configure dialog last ended with OK.
			if(((CConfigureCOMPort)m_oComPorts[(string)m_ocmb_SelectComPort.SelectedItem]).DialogResult==DialogResult.OK)
				((CConfigureCOMPort)m_oComPorts[(string)m_ocmb_SelectComPort.SelectedItem]).SaveComConfig();
			#endregion        
			#region Disable the parentform
			CGenericFrmPanelView oPanelView	= null;
			

			// Four steps match the timer thresholds: mapped values 1 to 3 advance the bar and 4 or
			// more means connected.
			int	iSteps=4;
			m_iLastNumeralValue=0;
			m_oProgressBar = new CProgressBar(m_oEnv);
			m_oProgressBar.m_oOperationToBePerformed.Text = m_oEnv.GetResource(90205);
			m_oProgressBar.m_oProgressBar.Maximum=iSteps;
			m_oProgressBar.Show();
			#endregion

			#region Communication Status Changed Handler Register

			//Changed the connection Status to Valid 
			CConnectionTypeProcessorTransferTool oConProcessor=(CConnectionTypeProcessorTransferTool)
				m_oCommunicationHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
			((CConnectMessageProcessor)oConProcessor.GetMessageProcessor(((byte)CMessageProcessor.MessageProcessors.TransferToolMessageProcessors.Connect).ToString())).SetConnectString(m_sCOMConfigInfo);
			//Connection String Assigned

			m_oCommunicationHandler.LinkIdentifier = m_sCOMConfigInfo;

			#endregion

			// The connect string and LinkIdentifier must be assigned before this call, since
			// communication starts from them.
			m_oCommunicationHandler.StartCommunication();

			// Disabling the dialog keeps the user from clicking Connect again while the timer
			// polls.
			Enabled=false;
			m_oMainTimer.Enabled=true;

			#region Disable the parentform

			// disable main form
			
			oPanelView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
			
			if(oPanelView !=null)
			{
				oPanelView.Enabled=false;
			}
			#endregion
		}

		#endregion
		#region UTILITY FUNCTIONS

		private void SelectPanel_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The timer is stopped first so no tick runs while the dialog is closing.
			m_oMainTimer.Enabled=false;
			m_oMainTimer.Stop();

			#region Enable the Parent form
			//enable main form
			CGenericFrmPanelView oPanelView	= null;
			m_oCommunicationHandler=null;
			oPanelView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
			
			// On failure the handler is removed so the next Load builds a fresh one; on success
			// the panel view is left disabled here.
			if(!m_bReturnValue)
			{
				CMagicPanelCommunicationHandler oCommunicationHandler=null;
				oCommunicationHandler=(CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				if(oCommunicationHandler!=null)
				{
					oCommunicationHandler.StopCommunication();
					m_oEnv.RemoveObject(CEnvironmentClassKeys.CommunicationObject);
					oCommunicationHandler=null;
				}
				if(oPanelView!=null)
					oPanelView.Enabled=true;
			}
			#endregion
		}
		#endregion

		#region Configure COM Button Event Handler
		private void button3_Click(object sender, System.EventArgs e)
		{
			// Configure returns the new configuration string used by the next Connect.
			m_sCOMConfigInfo=((CConfigureCOMPort)m_oComPorts[(string)m_ocmb_SelectComPort.SelectedItem]).Configure();		
		}

		#endregion
		#region private void comboBox1_SelectionChangeCommitted(object sender, System.EventArgs e)
		private void comboBox1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if(m_ocmb_SelectComPort.SelectedIndex>=0)
				m_obtn_configure.Enabled=true;
		}
		#endregion
		#region private void ExitFromDialog()
		/// <summary>
		/// Common exit path: closes the progress bar, stops the timer, and Close triggers the
		/// Closing handler.
		/// </summary>
		private void ExitFromDialog()
		{
			if(m_oProgressBar!=null)
			{
				m_oProgressBar.Close();
				m_oProgressBar=null;
			}
			m_oMainTimer.Enabled=false;
			m_oMainTimer.Stop();
			Close();
		}
		#endregion
		#region OTHER MAIN METHODS
		private void m_oMainTimer_Tick(object sender, System.EventArgs e)
		{
			if(m_oCommunicationHandler!=null)
			{
				if(m_oCommunicationHandler.BeingDisposed)
				{
					m_bReturnValue=false;
					ExitFromDialog();
					return;
				}
				int iConPercentage;
				CPhysicalConnection oPhysicalConnection=(CPhysicalConnection)m_oCommunicationHandler.GetPhysicalConnection(MessageHandlerTypes.TransferTool);
				if(oPhysicalConnection!=null)
				{
					// The status enum value is shifted by one, so status 0 maps to 1 and status 2
					// maps to 3.
					iConPercentage=(((int)oPhysicalConnection.PhysicalConnectionStatus)+1);
					if(oPhysicalConnection.ConnectionFailed)
					{
						String	sMessage = "";
						m_bReturnValue=false;
						if(m_oProgressBar!=null)
						{
							m_oProgressBar.Close();
							m_oProgressBar=null;
						}
						m_oMainTimer.Enabled=false;
						m_oMainTimer.Stop();
						// Only wrong-baud and no-response failures show a message and stop
						// communication here; other failures close silently and Closing stops the
						// handler because ReturnValue is false.
						if(((int)oPhysicalConnection.PhysicalConnectionStatus)==(int)CPhysicalConnection.PhysicalConnectionStates.Con_wrongBaud)
						{
							sMessage= m_oEnv.GetResource(10321);
						}
						else if(((int)oPhysicalConnection.PhysicalConnectionStatus)==(int)CPhysicalConnection.PhysicalConnectionStates.Con_NoResponse)
						{
							sMessage= m_oEnv.GetResource(10320);
						}
						if(sMessage.Length > 0 )
						{
							m_oCommunicationHandler.StopCommunication();
							CMessageBox.Show( sMessage, m_oEnv.m_sGeneralCaption); ;
						}
						Close();
						return;
					}
					else if(iConPercentage>0 && iConPercentage< 4)
					{
						if(m_oProgressBar!=null)
						{
							// For example, last value 1 and new value 3 advance the bar by 2.
							if(m_iLastNumeralValue!=iConPercentage)
							{
								m_oProgressBar.m_oProgressBar.Increment(iConPercentage-m_iLastNumeralValue);
								m_iLastNumeralValue=iConPercentage;
							}
						}
					}
					else if(iConPercentage>=4)
					{
						if(m_oProgressBar!=null)
						{
							// Incrementing by Maximum fills the bar whatever its current value.
							m_oProgressBar.m_oProgressBar.Increment(m_oProgressBar.m_oProgressBar.Maximum);
						}
						m_bReturnValue =true;
						ExitFromDialog();
						return;
					}
				}
				else
				{
					// A missing physical connection is treated as a failed attempt.
					m_bReturnValue = false;
					ExitFromDialog();
					return;
				}
			}
			else
			{
				m_bReturnValue = false;
				ExitFromDialog();
			}
		}
		#endregion
	}
}
