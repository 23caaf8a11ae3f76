/*
 * Lets the user pick a network, panel, COM port and login type from the configuration tree, then
 * logs in to the panel and shows progress. On load it probes serial ports, restores saved
 * selections and, in CMS mode, overrides them with CMS values. The network, panel and login change
 * handlers each refill the controls that depend on them. Connect builds the link identifier, sets
 * up the shared login, connect and disconnect processors and starts communication, and a timer
 * then polls the physical connection. With a callback number, processor success callbacks drive a
 * disconnect, the callback and a second login.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Dialog used to connect to a panel.
	/// </summary>
	public partial class CConnect : CConnectBaseClass
	{
        #region VARIABLES
        /// <summary>
        /// Static, so one value is shared by every instance of the dialog rather than being reset
        /// each time a new dialog is created.
        /// </summary>
        public static bool CMSValuesAlreadyApplied = false;

        /// <summary>
        /// Resource number of the progress message currently shown
        /// </summary>
        int m_iStartResourceNumber;
		
		/// <summary>
		/// THis is the Unique Identifier for the link 
		/// Based on the Type of Link selected by the User this Identifier 
		/// will be the Configure string for the ComPort or Configure String for the Modem
		/// </summary>
		string m_sLinkIdentifier = "";

		/// <summary>
		/// This Stores the COM Port Config Information
		/// </summary>
		string m_sCOMConfigInfo = "";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// CMS Handler Instance
        /// </summary>
        private BRATEZA.PanelConfig.CMSIntegration.CMagicPanelCMSHandler m_oCMSManager;

		/// <summary>
		/// Magic Panel Login Message Processor
		/// </summary>
		private BRATEZA.PanelConfig.TransferToolMessages.CConnectionTypeProcessorTransferTool m_oTTMProcessor;

		/// <summary>
		/// MAgic Panel Communication Handler
		/// </summary>
		private CMagicPanelCommunicationHandler m_oCommunicationHandler;

        #region CMSVariables
        /// <summary>
        /// The Connect to Network Value
        /// </summary>
        private string m_sConnectToNetwork;

        /// <summary>
        /// The Connect to Panel Value
        /// </summary>
        private string m_sConnectToPanel;

		#endregion

		#region ControlVars
		/// <summary>
		/// Maps each port name found on load, such as "COM3", to its CConfigureCOMPort object. The
		/// key is the same string shown in m_ocmb_SelectComPort, so the combo's selected item
		/// indexes this list directly.
		/// </summary>
		private System.Collections.SortedList m_oComPorts;
		private System.Windows.Forms.GroupBox m_ogrp_selectComPort;
		private System.Windows.Forms.Button m_obtn_configure;
		private System.Windows.Forms.ComboBox m_ocmb_SelectComPort;
		private System.Windows.Forms.ComboBox m_oLogin;
		private System.Windows.Forms.GroupBox m_oMainGroupBox;
		private System.Windows.Forms.ComboBox m_oCmbNetwork;
		private System.Windows.Forms.ComboBox m_oCmbPanel;
		private System.Windows.Forms.ComboBox m_oCmbCallback;
		private System.Windows.Forms.Label m_oLblNetwork;
		private System.Windows.Forms.Label m_oLblPanel;
		private System.Windows.Forms.Label m_oLblCallback;
		private System.Windows.Forms.Label m_oLblPasscode;
		private System.Windows.Forms.Label m_oLblLogin;
		private System.Windows.Forms.TextBox m_otxtPasscode;
		private System.Windows.Forms.GroupBox m_oNetWorkPanelSelection;
		private System.Windows.Forms.GroupBox m_oMainContainer;
		private System.Windows.Forms.Button m_obtn_cancel;
		private System.Windows.Forms.Button m_obtn_connect;
		private System.Windows.Forms.Label m_oPleaseWaitLabel;
		private System.Windows.Forms.GroupBox m_oConnectionAttempt;
		private System.Windows.Forms.ProgressBar m_oStatus;
		/// <summary>
		/// Targets of External_LoginFailed, External_CallBackSuccess and External_CallBackFailed;
		/// each wrapper does nothing while its field is null.
		/// </summary>
		private BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError m_oOnLoginError;
		private BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess m_oOnCallBackSuccess;
		private BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError m_oOnCallBackError;
		private System.Drawing.Size m_oExpandedSize;
		private System.Windows.Forms.Timer m_oTimer;
		private System.Drawing.Size m_oContractSize;
		private System.Windows.Forms.GroupBox m_ogrp_RemoteAccess;
		private System.Windows.Forms.Label m_olbl_NoToDial;
		private System.Windows.Forms.TextBox m_otxt_NoToDial;
		private System.Windows.Forms.Button m_obtn_ModemProperties;

		/// <summary>
		/// Last progress step seen by m_oTimer_Tick, kept as physical status plus one. It starts at
		/// zero, so the first poll advances the bar by every step reached so far.
		/// </summary>
		private int m_iLastNumeralValue;
		private CModemDialog m_oModemDialog;
		/// <summary>
		/// Set by the connect click when a non-empty callback number is used. Together with
		/// m_bProgressBarReadyForCallBack it tells the timer and the relogin path that the callback
		/// phase has begun.
		/// </summary>
		private bool m_bCallBackRequired ;
		/// <summary>
		/// Becomes true once, on the first login success seen in callback mode, so
		/// SetUpProgressBarForCallback runs only once per dialog.
		/// </summary>
		private bool m_bProgressBarReadyForCallBack ;
		/// <summary>
		/// Display texts of the two login choices. Saved settings and CMS data store the
		/// COtherEnums constants instead, and these texts are what those constants are mapped back
		/// to.
		/// </summary>
		private string m_sDirectConnection ;
		private string m_sRemoteConnection ;
        private System.Windows.Forms.GroupBox m_oCMSGroupBox;
        private System.Windows.Forms.TextBox m_otxt_CMS;
		#endregion

		/// <summary>
		/// This is the enumList object
		/// It is used to access all local enums 
		/// </summary>
		CEnumList m_oEnumsList;

        /// <summary>
        /// Key of the setting holding the default values for the connection
        /// </summary>
        private string DefaultCommunicationSettings
        {
            get
            {
                return "DefaultCommunicationSettings"; ;
            }
        }

        /// <summary>
        /// Function to set up CMSManager
        /// </summary>
        protected BRATEZA.PanelConfig.CMSIntegration.CMagicPanelCMSHandler CMSManager
        {
            get
            {
                try
                {
                    // Fetched lazily from the environment. A handler that reports BeingDisposed is
                    // dropped, so the field stays null and the next access looks it up again. Any
                    // exception yields null, so callers test for null.
                    if (m_oCMSManager == null)
                    {
                        m_oCMSManager = (BRATEZA.PanelConfig.CMSIntegration.CMagicPanelCMSHandler)m_oEnv.GetObject(BRATEZA.PanelConfig.CMSIntegration.CMagicPanelCMSHandler.MagicPanelCMSCommHandler);
                        if (m_oCMSManager != null && m_oCMSManager.BeingDisposed)
                        {
                            m_oCMSManager = null;
                        }
                    }
                    return m_oCMSManager;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

		/// <summary>
		/// Returns the LoginProcessor Instance
		/// </summary>
		private BRATEZA.PanelConfig.TransferToolMessages.CLoginMessageProcessor LoginMessageProcessor
		{
			get 
			{
                BRATEZA.PanelConfig.TransferToolMessages.CLoginMessageProcessor oReturnValue;
                try 
				{
					// The processor key is the numeric value of the Login enum member turned into
					// a string. The lookup is repeated on every access, and a failed lookup or
					// cast returns null instead of throwing.
					oReturnValue= (BRATEZA.PanelConfig.TransferToolMessages.CLoginMessageProcessor) 
						TransferToolMessagesProcessors.GetMessageProcessor ( ((byte) BRATEZA.PanelConfig.CommunicationCommon.CMessageProcessor.MessageProcessors.TransferToolMessageProcessors.Login ).ToString () );
				}
				catch (Exception )
				{
					oReturnValue=null;
				}
				return oReturnValue;
			}
		}


		/// <summary>
		/// Connect MessageProcessor
		/// </summary>
		private BRATEZA.PanelConfig.TransferToolMessages.CConnectMessageProcessor ConnectMessageProcessor
		{
			get 
			{
                BRATEZA.PanelConfig.TransferToolMessages.CConnectMessageProcessor oReturnValue;
                try 
				{
					// Same lookup as LoginMessageProcessor, keyed by the Connect enum value; it is
					// not cached.
					oReturnValue= (BRATEZA.PanelConfig.TransferToolMessages.CConnectMessageProcessor) TransferToolMessagesProcessors.GetMessageProcessor ( ((byte) BRATEZA.PanelConfig.CommunicationCommon.CMessageProcessor.MessageProcessors.TransferToolMessageProcessors.Connect) .ToString () );
				}
				catch (Exception )
				{
					oReturnValue=null;
				}
				return oReturnValue;
			}
		}


		/// <summary>
		/// Disconnect MessageProcessor
		/// </summary>
		private BRATEZA.PanelConfig.TransferToolMessages.CDisconnectMessage DisconnectMessageProcessor
		{
			get 
			{
                BRATEZA.PanelConfig.TransferToolMessages.CDisconnectMessage oReturnValue;
                try 
				{
					// Same lookup keyed by the Disconnect enum value, cast to CDisconnectMessage;
					// it returns null on any failure.
					oReturnValue= (BRATEZA.PanelConfig.TransferToolMessages.CDisconnectMessage) TransferToolMessagesProcessors.GetMessageProcessor ( ((byte) BRATEZA.PanelConfig.CommunicationCommon.CMessageProcessor.MessageProcessors.TransferToolMessageProcessors.Disconnect).ToString () );
				}
				catch (Exception )
				{
					oReturnValue=null;
				}
				return oReturnValue;
			}
		}

		/// <summary>
		/// Returns the MessageProcessor which is HOST Link Message Processor
		/// </summary>
		protected BRATEZA.PanelConfig.TransferToolMessages.CConnectionTypeProcessorTransferTool TransferToolMessagesProcessors
		{
			get 
			{
				try
				{
					// Cached after the first successful lookup. If the lookup throws, the cache is
					// cleared, so every later access retries it.
					if ( m_oTTMProcessor == null )
					{
						m_oTTMProcessor  = (BRATEZA.PanelConfig.TransferToolMessages.CConnectionTypeProcessorTransferTool) CommunicationHandler.GetConnectionTypeProcessor (MessageHandlerTypes.TransferTool);
					}
				}
				catch ( Exception )
				{
					m_oTTMProcessor = null;
				}
				return m_oTTMProcessor;
			}
		}

		/// <summary>
		/// Returns the Communication Handler
		/// </summary>
		protected CMagicPanelCommunicationHandler CommunicationHandler
		{
			get 
			{
                try
                {
                    // Cached the same way. CConnect_Closing sets this field back to null after
                    // stopping communication, so any later access fetches the handler from the
                    // environment again.
                    if (m_oCommunicationHandler == null)
                    {
						m_oCommunicationHandler = (CMagicPanelCommunicationHandler) m_oEnv.GetObject  ( CEnvironmentClassKeys.CommunicationObject );
					}
				}
				catch ( Exception )
				{
					m_oCommunicationHandler = null;
				}
                return m_oCommunicationHandler;
			}
		}


		#endregion

		#region Control_Tags

		/// <summary>
		/// Will be used to check if Control is Relogin Process
		/// </summary>
		private string ReLoginProcessing
		{
			get 
			{
				// Placed in button Tags. On the connect button it makes the next click resend only
				// the login message. On the cancel button any non-null Tag tells CConnect_Closing
				// that a session has to be shut down.
				return "ReLoginProcessing" ;
			}
		}
		
		/// <summary>
		/// Will be used to check if Control is in Connection Process
		/// </summary>
		private string AttemptingToConnect
		{
			get 
			{
				// Put on the cancel button once a connection attempt starts. CConnect_Closing only
				// tests the Tag for null, so there this value and ReLoginProcessing act alike.
				return "AttemptingToConnect"  ;
			}
		}

        /// <summary>
        /// This siNumber
        /// </summary>
        private string SiNumber
	    {
	        get 
	        {
	            // Name of the tree node property used to match networks and panels;
	            // ConnectToNetwork and ConnectToPanel hold values of this property.
	            return m_oEnv.GetResource(CAppResourceNumbers.ppe_PropertyPresentationInformationSI);
	        }
	    }
		#endregion
		

		#region ConnectPanel Selection


        /// <summary>
        /// The Connect to Network Value
        /// </summary>
        public string ConnectToNetwork
        {
            set
            {
                // Set before the dialog loads to preselect the network whose SI property matches.
                // The network change handler writes the chosen network's value back here.
                this.m_sConnectToNetwork = value;
            }
            get
            {
                return m_sConnectToNetwork;
            }
        }
	

        /// <summary>
        /// The Connect to Panel Value
        /// </summary>
        public string ConnectToPanel
        {
            set
            {
                // Set before the dialog loads to preselect a panel. The panel change handler
                // overwrites it with the chosen panel's SI value.
                this.m_sConnectToPanel = value;
            }
            get
            {
                return m_sConnectToPanel;
            }
        }

	    /// <summary>
	    /// Returns the LinkIdentifier
	    /// </summary>
	    public string  LinkIdentifier
	    {
	        get 
	        {
	            // After load this holds the first port's configuration. After connect it holds the
	            // full link, which for remote access has the modem dial string in front.
	            return m_sLinkIdentifier;
	        }
	    }
		#endregion


	    /// <summary>
		/// Returns the Dependency Manager Object
		/// </summary>
		public BRATEZA.PanelConfig.Common.CDependencyManager DependencyManager
		{
			get 
			{
				// Looked up in the environment on every access and not cached.
				return (BRATEZA.PanelConfig.Common.CDependencyManager) m_oEnv.GetObject ( BRATEZA.PanelConfig.Common.CEnvironmentClassKeys.DependencyManagerKey  );
			}
		}

		#region Constructor
		public CConnect()
		{
			// This call is required by the Win Form Designer.
			InitializeComponent();
		}

		/// <summary>
		///  Clean up any resources being used.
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

        #endregion


        /// <summary>
        /// This function would create the Helper Class Object
        /// If You want to use a Custom Helper Class Object Please Override this function in your Form
        /// </summary>
        protected override void CreateHelperClass()
        {
            // Supplies m_oHelperClass, which the dialog uses for tree searches and SafeTrim.
            m_oHelperClass = new BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass();
        }

        /// <summary>
        /// This function would Save the Default values for the connection
        /// </summary>
        private void SaveDefaultValues()
        {
            string sDefaultSettings = null;
            // The login type is stored as the COtherEnums constant rather than the displayed text,
            // so LoadDefaultValues can map it back to whichever display text is current.
            string sLoginType = BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.CONNECT_DIALOG_DIRECT_ACCESS;

            if (m_oLogin.SelectedItem.ToString() == m_sRemoteConnection)
            {
                sLoginType = BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.CONNECT_DIALOG_REMOTE_ACCESS;
            }

            // Builds comma-separated "controlName/value" pairs, for example
            // "m_oCmbNetwork/N1,m_oCmbPanel/P1,m_ocmb_SelectComPort/COM2,m_oLogin/<constant>,...".
            // The control names are the keys LoadDefaultValues switches on, so renaming a control
            // stops its value from being restored.
            sDefaultSettings = m_oCmbNetwork.Name + "/" + m_oCmbNetwork.SelectedItem.ToString() + ","
                                + m_oCmbPanel.Name + "/" + m_oCmbPanel.SelectedItem.ToString() + ","
                                + m_ocmb_SelectComPort.Name + "/" + m_ocmb_SelectComPort.SelectedItem.ToString() + ","
                                + m_oLogin.Name + "/" + sLoginType;
            // The callback combo can hold a typed number that is not a list item, so its Text is
            // saved when nothing is selected.
            if (m_oCmbCallback.SelectedItem != null)
            {
                sDefaultSettings += "," + m_oCmbCallback.Name + "/" + m_oCmbCallback.SelectedItem.ToString();
            }
            else
            {
                sDefaultSettings += "," + m_oCmbCallback.Name + "/" + m_oCmbCallback.Text;
            }
            sDefaultSettings += "," + m_otxt_NoToDial.Name + "/" + m_otxt_NoToDial.Text;
            // The setting is updated in memory and then written to the options file at once.
            m_oEnv.UpdateSetting(DefaultCommunicationSettings, sDefaultSettings);
            ((CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite)).SavePanelOptionsFile(m_oEnv.m_sOptionsFileName);
        }

		/// <summary>
		/// This Function would select the item in the Combo Box
		/// </summary>
		/// <param name="oComboBox"></param>
		/// <param name="sSelect"></param>
		private void SetProperValueInComboBox ( ComboBox oComboBox , string sSelect )
		{
			// Selects the first item whose text equals sSelect exactly, case included.
			for ( int iLoop = 0 ; iLoop < oComboBox.Items.Count ; iLoop ++ )
			{
				if ( oComboBox.Items [ iLoop ].ToString ().Equals ( sSelect ) )
				{
					oComboBox.SelectedIndex = iLoop;
					return;
				}
			}
			// With no match, other combos keep their current selection. Only the callback combo,
			// which accepts typed numbers, takes the value as free text.
			if ( oComboBox == this.m_oCmbCallback )
			{
				this.m_oCmbCallback.Text = sSelect;
			}
		}

        /// <summary>
        /// This function will load the values from CMS object
        /// </summary>
        private void LoadCMSValues()
        {
            string sLoginType = "";
            if (CMSManager != null)
            {
                // Builds the port name from the options file's port number, e.g. 3 gives "COM3",
                // the same form as the keys added on load.
                string sCOMPort = "COM" + CMSManager.OptionsFileParser.DirectConnectionsParams.COMPortNo;

                // When CMS already holds a session, its link is reused. The port and modem groups
                // are hidden, the CMS group shows the link, and the method returns before any
                // other value is applied.
                if (CMSManager.RPSStartMessage != null
                    && CMSManager.RPSStartMessage.CMSAlreadyConnected)
                {
                    sLoginType = CMSManager.RPSStartMessage.UserName;
                    // UserName is compared with the two constants, and any value other than the
                    // remote constant falls back to direct access.
                    if (sLoginType == BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.CONNECT_DIALOG_REMOTE_ACCESS)
                    {
                        sLoginType = m_sRemoteConnection;
                    }
                    else if (sLoginType == BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.CONNECT_DIALOG_DIRECT_ACCESS)
                    {
                        sLoginType = m_sDirectConnection;
                    }
                    else
                    {
                        sLoginType = m_sDirectConnection;
                    }
                    this.SetProperValueInComboBox(m_oLogin, sLoginType);
                    this.m_ogrp_selectComPort.Visible = false;
                    this.m_ogrp_RemoteAccess.Visible = false;
                    // The connect click and m_otxt_NoToDial_TextChanged both test
                    // m_oCMSGroupBox.Visible to decide whether the CMS link is used and whether a
                    // phone number is required.
                    this.m_oCMSGroupBox.Visible = true;
                    this.m_otxt_CMS.Text = CMSManager.RPSStartMessage.LinkIdentifier;
                    return;
                }
                else
                {
                    // Without a CMS session, the login type comes from the options file's remote
                    // flag.
                    if (CMSManager.OptionsFileParser.IsRemoteConnection)
                    {
                        sLoginType = m_sRemoteConnection;
                    }
                    else
                    {
                        sLoginType = m_sDirectConnection;
                    }
                    if (sLoginType != "")
                    {
                        this.SetProperValueInComboBox(m_oLogin, sLoginType);
                        sLoginType = "";
                    }
                    // Port and modem settings from the options file are applied only when that
                    // port was found on load. Each step is in its own try, so a failure leaves the
                    // earlier values in place.
                    if (m_ocmb_SelectComPort.Items.Contains(sCOMPort))
                    {
                        this.m_ocmb_SelectComPort.SelectedItem = sCOMPort;
                        CConfigureCOMPort oComPort = (CConfigureCOMPort)m_oComPorts[m_ocmb_SelectComPort.SelectedItem];
                        try
                        {
                            oComPort.LoadCMSValues(CMSManager.OptionsFileParser);
                            oComPort.SaveComConfig();
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            m_oModemDialog.LoadCMSData(CMSManager.OptionsFileParser);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    this.m_otxtPasscode.Text = CMSManager.RPSStartMessage.Password;
                    try
                    {
                        if (CMSManager.OptionsFileParser.RemoteConnectionParams != null)
                        {
                            this.m_otxt_NoToDial.Text = this.m_oHelperClass.SafeTrim(CMSManager.OptionsFileParser.RemoteConnectionParams.PhoneNumber);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // The CMS callback number may not be one of the tree's numbers;
                        // SetProperValueInComboBox then puts it in as typed text.
                        SetProperValueInComboBox(this.m_oCmbCallback, CMSManager.OptionsFileParser.CMSOptionCallbackNumber);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// This function would Load the Default values for the connection
        /// </summary>
        private void LoadDefaultValues()
        {

            // With nothing saved, the combos keep the selections made during load.
            if (m_oEnv.GetSetting(DefaultCommunicationSettings) != null)
            {
                int iIndex = 0;
                string sCombineSetting = null;
                string sControlName = null;
                string sControlValue = null;
                string[] sArrayString = null;
                string[] sControlinfo = null;

                string sDefaultSettings = m_oEnv.GetSetting(DefaultCommunicationSettings).ToString();
                // For example "m_oCmbPanel/P2,m_oLogin/X" splits into two pairs, and each pair is
                // split again at '/' into a control name and a value.
                sArrayString = sDefaultSettings.Split(new char[1]{','});

                for (iIndex = 0; iIndex < sArrayString.Length; iIndex++)
                {
                    // Each pair has its own try, so a pair without a '/' throws on index 1 and
                    // only that pair is skipped.
                    try
                    {
                        sCombineSetting = sArrayString[iIndex];
                        sControlinfo = sCombineSetting.Split(new char[1] { '/' });
                        sControlName = sControlinfo[0];
                        sControlValue = sControlinfo[1];
                        // Names that match no case are ignored.
                        switch (sControlName)
                        {
                            case "m_oCmbNetwork":
                                this.SetProperValueInComboBox(m_oCmbNetwork, sControlValue);
                                break;
                            case "m_oCmbPanel":
                                this.SetProperValueInComboBox(m_oCmbPanel, sControlValue);
                                break;
                            case "m_ocmb_SelectComPort":
                                this.SetProperValueInComboBox(m_ocmb_SelectComPort, sControlValue);
                                break;
                            case "m_oLogin":
                                // The saved constant is turned back into display text, and any
                                // unknown value becomes direct access.
                                if (sControlValue == BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.CONNECT_DIALOG_REMOTE_ACCESS)
                                {
                                    sControlValue = m_sRemoteConnection;
                                }
                                else if (sControlValue == BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.CONNECT_DIALOG_DIRECT_ACCESS)
                                {
                                    sControlValue = m_sDirectConnection;
                                }
                                else
                                {
                                    sControlValue = m_sDirectConnection;
                                }
                                this.SetProperValueInComboBox(m_oLogin, sControlValue);
                                break;
                            case "m_oCmbCallback":
                                this.SetProperValueInComboBox(m_oCmbCallback, sControlValue);
                                break;
                            case "m_otxt_NoToDial":
                                this.m_otxt_NoToDial.Text = sControlValue;
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// This Event would be fired when Load is completed for the form
        /// </summary>
        /// <param name="sender">Object that Fired the Event</param>
        /// <param name="e">Event Arguments</param>
        private void CConnect_Load(object sender, System.EventArgs e)
        {
            ArrayList oAllNetworks = new ArrayList();
            // The first sub node is the root that networks are searched under.
            CTreeNode oPanelTreeNode = (CTreeNode)m_oEnv.m_oSubNodes[0];
            CTreeNode o_CurrentNetwork = null;

            int cMaximumCOMPorts = 15;
            this.m_oComPorts = new SortedList();
            m_oHelperClass.GetAllOfSpecificName(oAllNetworks, oPanelTreeNode, CMagicPanelNodeNames.Network, false);
            m_oCmbNetwork.Items.Clear();
            foreach (CTreeNode o_Node in oAllNetworks)
            {
                // The network matching ConnectToNetwork is preselected; otherwise the first
                // network is selected.
                if (this.ConnectToNetwork != null && o_Node.IsEqualTo(this.SiNumber, ConnectToNetwork, true))
                {
                    o_CurrentNetwork = o_Node;
                }
                this.m_oCmbNetwork.Items.Add(o_Node);
            }
            if (m_oCmbNetwork.Items.Count > 0)
            {
                if (o_CurrentNetwork != null)
                {
                    m_oCmbNetwork.SelectedItem = o_CurrentNetwork;
                }
                else
                {
                    m_oCmbNetwork.SelectedIndex = 0;
                }
            }

            try
            {
                // Probes "COM1:" to "COM15:" by opening each port. Only ports that open are
                // listed, and each is closed again at once. An exception ends the probing but
                // keeps the ports already found.
                for (int iLoop = 1; iLoop <= cMaximumCOMPorts; iLoop++)
                {

                    ComPort oCom = new ComPort("COM" + iLoop.ToString() + ":");
                    oCom.OpenPort();
                    if (oCom.Opened)
                    {
                        this.m_ocmb_SelectComPort.Items.Add("COM" + iLoop.ToString());
                        this.m_oComPorts.Add("COM" + iLoop.ToString(), new CConfigureCOMPort(m_oEnv, iLoop));
                        oCom.ClosePort();
                    }
                }
            }
            catch (Exception oExceptionObj)
            {
                CExceptionLogger.WriteException(this.ToString(), oExceptionObj, false);
            }
            // With no usable port the dialog shows a message and closes itself.
            if (m_ocmb_SelectComPort.Items.Count < 1)
            {
                CMessageBox.Show("No Port is curently available for connection");
                Close();
            }
            else
            {
                this.m_ocmb_SelectComPort.SelectedIndex = 0;
                // The first listed port is selected, and its configuration becomes the initial
                // link identifier.
                this.m_sCOMConfigInfo = ((CConfigureCOMPort)this.m_oComPorts[this.m_ocmb_SelectComPort.SelectedItem]).GetConfigureInfo();
                this.m_sLinkIdentifier = m_sCOMConfigInfo;
            }
            try
            {
                // Saved defaults are applied first and CMS values after them, so in CMS mode the
                // CMS values win.
                this.LoadDefaultValues();
            }
            catch (Exception)
            {
            }
            try
            {
                if ((m_oEnv.IsInCMSMode))
                {
                    LoadCMSValues();
                }
            }
            catch (Exception)
            {
                // A failure while applying CMS values brings back the manual port and modem groups
                // and hides the CMS group.
                this.m_ogrp_selectComPort.Visible = true;
                this.m_ogrp_RemoteAccess.Visible = true;
                this.m_oCMSGroupBox.Visible = false;
            }
            this.m_otxtPasscode.Focus();
        }

        /// <summary>
        /// This Event is fired when the User Changes from the Network Combo Box
        /// </summary>
        /// <param name="sender">Objec which Fired the Event</param>
        /// <param name="e">Arguments for the Event</param>
        private void m_oCmbNetwork_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CTreeNode oNetwork = null;
            ArrayList oAllPanels = new ArrayList();
            CTreeNode o_CurrentPanel = null;

            oNetwork = (CTreeNode)this.m_oCmbNetwork.SelectedItem;
            if (oNetwork != null)
            {
                // BeginUpdate and EndUpdate keep the combo from repainting while it is cleared and
                // refilled.
                this.m_oCmbPanel.BeginUpdate();
                m_oCmbPanel.Items.Clear();
                // The chosen network's SI value is written back so ConnectToNetwork always follows
                // the selection.
                this.ConnectToNetwork = oNetwork.GetPropertyValue(this.SiNumber);
                m_oHelperClass.GetAllOfSpecificName(oAllPanels, oNetwork, CMagicPanelNodeNames.Panel, false);
                foreach (CTreeNode oPanel in oAllPanels)
                {
                    // The panel matching ConnectToPanel is preselected; otherwise the first panel
                    // under the network is selected.
                    if (this.ConnectToPanel != null && oPanel.IsEqualTo(this.SiNumber, ConnectToPanel, true))
                    {
                        o_CurrentPanel = oPanel;
                    }
                    this.m_oCmbPanel.Items.Add(oPanel);
                }
                this.m_oCmbPanel.EndUpdate();
                if (m_oCmbPanel.Items.Count > 0)
                {
                    if (o_CurrentPanel != null)
                    {
                        m_oCmbPanel.SelectedItem = o_CurrentPanel;
                    }
                    else
                    {
                        m_oCmbPanel.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// This event is fired when the selected panel changes.
        /// </summary>
        /// <param name="sender">Object that fired the Event</param>
        /// <param name="e">Arguments related to the Event</param>
        private void m_oCmbPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            CTreeNode oPanel = null;
            oPanel = (CTreeNode)this.m_oCmbPanel.SelectedItem;
            if (oPanel != null)
            {
                this.ConnectToPanel = oPanel.GetPropertyValue(this.SiNumber);
                // The login list is rebuilt and reset to direct on every panel change. A saved
                // login choice therefore sticks only when it is applied after the panel, as the
                // saved order network, panel, port, login does.
                this.m_oLogin.Items.Clear();
                this.m_oLogin.Items.Add(m_sDirectConnection);
                this.m_oLogin.Items.Add(m_sRemoteConnection);
                this.m_oLogin.Sorted = true;
                this.m_oLogin.SelectedItem = m_sDirectConnection;
            }
        }

		/// <summary>
		/// This Event would be Fired when the Selected Index of Login Combo Box Changes
		/// </summary>
		/// <param name="sender">Object which fired the Event</param>
		/// <param name="e">Event Argument</param>
		private void m_oLogin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CTreeNode oPanel = null ;
			ArrayList oAllTransfers = new ArrayList();
			ArrayList oAllUsers = new ArrayList ();
			CTreeNode oUser = null ;
            CTreeNode oCallBackElement = null;
			// Requires a selected login item; the text is compared with the two display strings
			// below.
			string sLoginType = m_oLogin.SelectedItem.ToString () ;
			string sUsercaption = m_oEnv.GetResource ( CAppResourceNumbers.AddMagicPanelUser ) ;
			CCommunicationElementDependency oDependency = (CCommunicationElementDependency) DependencyManager.GetDependencyObject ( CMagicPanelNodeNames.Transfer );
            string sCallbackNumber = null;
			oPanel = (CTreeNode) this.m_oCmbPanel.SelectedItem;
			m_oCmbCallback.Items.Clear () ;
			if ( oPanel != null )
			{
				m_oHelperClass.GetAllOfSpecificName (oAllTransfers,oPanel,CMagicPanelNodeNames.Transfer,true);
				m_oHelperClass.GetAllOfSpecificName (oAllUsers,oPanel,CMagicPanelNodeNames.User,true);

				// The passcode is taken from the first user node whose caption property matches
				// the resource number for this login type. If no user matches, the passcode box
				// keeps its text.
				foreach ( CTreeNode oUserNode in oAllUsers )
				{
					oUser = (CTreeNode) oUserNode ;
					if ( sLoginType == this.m_sRemoteConnection )
					{
						if ( oUser.IsEqualTo ( sUsercaption , CAppResourceNumbers.AddMagicPanelUserRemote.ToString () , true ) )
						{
							m_otxtPasscode.Text = oUser.GetPropertyValue ( this.m_oEnv.GetResource ( CGeneralDialogResourceNumbers.Passcode ) ) ;
							break;
						}
					}
					if ( sLoginType == this.m_sDirectConnection  )
					{
						if ( oUser.IsEqualTo ( sUsercaption , CAppResourceNumbers.AddMagicPanelUserDirectConnect.ToString () , true ) )
						{
							m_otxtPasscode.Text = oUser.GetPropertyValue ( this.m_oEnv.GetResource ( CGeneralDialogResourceNumbers.Passcode ) ) ;
							break;
						}
					}
				}
				// For remote access, up to three dial-up numbers are read from each transfer node,
				// and empty values are skipped.
				if ( sLoginType == this.m_sRemoteConnection  )
				{
					foreach ( CTreeNode oTransferNode in oAllTransfers )
					{
						oCallBackElement = (CTreeNode) oTransferNode ;
						sCallbackNumber = oCallBackElement.GetPropertyValue ( m_oEnv.GetResource ( CAppResourceNumbers.ppe_Dialupnumber ) );
						if ( sCallbackNumber != "" )
						{
							m_oCmbCallback.Items.Add( sCallbackNumber ) ;
						}
						sCallbackNumber = oCallBackElement.GetPropertyValue ( m_oEnv.GetResource ( CAppResourceNumbers.ppe_Dialupnumber1 ) );
						if ( sCallbackNumber != "" )
						{
							m_oCmbCallback.Items.Add( sCallbackNumber ) ;
						}
						sCallbackNumber = oCallBackElement.GetPropertyValue ( m_oEnv.GetResource ( CAppResourceNumbers.ppe_Dialupnumber2 ) );
						if ( sCallbackNumber != "" )
						{
							m_oCmbCallback.Items.Add( sCallbackNumber ) ;
						}
					}
					this.m_ogrp_RemoteAccess.Enabled = true;
					this.m_oCmbCallback.Enabled = true ;
					// Calling the text-changed handler directly sets the connect button from the
					// current phone number.
					this.m_otxt_NoToDial_TextChanged ( null , null ) ;
				}
				else
				{
					// Direct access needs no phone number, so connect is enabled outright.
					this.m_oCmbCallback.Enabled = false;
					this.m_ogrp_RemoteAccess.Enabled = false;
					this.m_obtn_connect.Enabled = true ;
				}
			}
		}

		/// <summary>
		/// This function would be called when the Configure Button is Clicked
		/// </summary>
		/// <param name="sender">Object which Fired the Event</param>
		/// <param name="e">Event Arguments</param>
		private void m_obtn_configure_Click(object sender, System.EventArgs e)
		{
		    CConfigureCOMPort oComPort =  (CConfigureCOMPort) this.m_oComPorts[this.m_ocmb_SelectComPort.SelectedItem];
		    m_sCOMConfigInfo = oComPort.Configure();
		}


        /// <summary>
        /// This Event would be Called when the User Login fails.
        /// </summary>
        /// <param name="oErrorCode">Error code sent by the panel</param>
        /// <param name="oData">Any Data sent by the panel</param>
		public void LoginFailed( CMessageProcessor oMessageProcessor , byte oErrorCode , object oData )
		{
			byte iRecievedData = 0 ;
			try
			{
				// Unboxes oData as a byte. Null or any other type counts as 0, which matches
				// neither invalid-code response.
				iRecievedData = (byte) oData;
			}
			catch ( Exception )
			{
				iRecievedData = 0 ;
			}
			// A wrong passcode or user code keeps the dialog open for a retry. The connect Tag
			// makes the next click resend only the login with the new passcode.
			if ( iRecievedData == (byte)CommunicationCommon.CMessageProcessor.LoginMessageResponse.InvalidPasscode || iRecievedData == (byte)CommunicationCommon.CMessageProcessor.LoginMessageResponse.InvalidUserCode )
			{
				this.m_obtn_connect.Enabled = true;
				this.m_obtn_cancel.Tag = this.ReLoginProcessing ;
				this.m_obtn_connect.Tag = this.ReLoginProcessing ;
				this.m_otxtPasscode.Enabled = true;
				this.m_otxtPasscode.Text ="" ;
			}
			else
			{
				// Any other failure closes the dialog. The cancel Tag makes CConnect_Closing
				// disconnect and stop communication.
				this.m_obtn_cancel.Tag = this.ReLoginProcessing ;
				this.m_obtn_cancel_Click ( null , null) ;
			}
		}


		/// <summary>
		/// This function would be Called when there is an Error connecting to panel and delegate is registered
		/// </summary>
        /// <param name="oMessageProcessor">The message Processor which returned the Event</param>
		/// <param name="oErrorCode">Any Error Code sent by the panel</param>
		/// <param name="oData">Any data sent by the panel</param>
		public void External_LoginFailed( CMessageProcessor oMessageProcessor , byte oErrorCode , object oData )
		{
			try
			{
				if ( m_oOnLoginError != null )
				{
					object [] oParameters ;
					oParameters = new object[]{ oMessageProcessor , oErrorCode , oData } ;
					// BeginInvoke runs the delegate on the form's UI thread and EndInvoke blocks
					// the calling thread until it finishes. Any exception, including one raised by
					// the handler, is swallowed.
					this.EndInvoke ( BeginInvoke ( m_oOnLoginError , oParameters ) ) ;
				}
			}
			catch ( Exception )
			{

			}
		}

		/// <summary>
		/// This function is called when the Callback Fails
		/// </summary>
        /// <param name="oMessageProcessor">The message Processor which returned the Event</param>
		/// <param name="oErrorCode">Any Error Code sent by the panel</param>
		/// <param name="oData">Any data sent by the panel</param>
		public void CallBackFailed( CMessageProcessor oMessageProcessor , byte oErrorCode , object oData )
		{
			// The cancel Tag is still set from the connection attempt, so the closing handler
			// shuts the session down.
			this.Close () ;
		}

		/// <summary>
		/// This function would be Called when there is an Error connecting to panel in Callback Mode and delegate is registered
		/// </summary>
        /// <param name="oMessageProcessor">The message Processor which returned the Event</param>
		/// <param name="oErrorCode">Any Error Code sent by the panel</param>
		/// <param name="oData">Any data sent by the panel</param>
		public void External_CallBackFailed( CMessageProcessor oMessageProcessor , byte oErrorCode , object oData )
		{
			try
			{
				if ( m_oOnCallBackError != null )
				{
					object [] oParameters ;
					oParameters = new object[]{ oMessageProcessor , oErrorCode , oData } ;
					this.EndInvoke ( BeginInvoke ( m_oOnCallBackError , oParameters ) ) ;
				}
			}
			catch ( Exception )
			{

			}
		}

		/// <summary>
		/// This Event is called when a message succeeds in Callback Mode
		/// </summary>
        /// <param name="oMessageProcessor">The message Processor which returned the Event</param>
		/// <param name="oData">Any data sent by the panel</param>
		public void CallBackSuccess ( CMessageProcessor oMessageProcessor , object oData )
		{
			// Dispatches on the byte type of the processor that succeeded.
			if ( oMessageProcessor.MessageType.MessageType == ((byte) CommunicationCommon.CMessageProcessor.MessageProcessors.TransferToolMessageProcessors.Login ) )
			{
				// The first login success in callback mode switches the bar to the callback stages
				// and asks the panel to disconnect so it can call back.
				if ( ! this.m_bProgressBarReadyForCallBack )
				{
					this.m_bProgressBarReadyForCallBack = true ;
					this.SetUpProgressBarForCallback ();
					
				}
				this.m_oStatus.Increment ( 1 ) ;
			}
			else if ( oMessageProcessor.MessageType.MessageType == ((byte) CommunicationCommon.CMessageProcessor.MessageProcessors.TransferToolMessageProcessors.Connect ) )
			{
				// A connect success means the callback has arrived. The Tags route the reused
				// connect click into the relogin branch, where both callback flags are true, so
				// the callback number is cleared.
				this.m_oStatus.Increment ( 1 ) ;
				this.m_obtn_cancel.Tag = this.ReLoginProcessing ;
				this.m_obtn_connect.Tag = this.ReLoginProcessing ;
				this.m_obtn_connect_Click ( null , null ) ;
				this.m_oStatus.Increment ( 1 ) ;
			}
			else if ( oMessageProcessor.MessageType.MessageType == ((byte) CommunicationCommon.CMessageProcessor.MessageProcessors.TransferToolMessageProcessors.Disconnect ) )
			{
				// A disconnect success ends the session. The bar is filled, and the cancel Tag is
				// cleared so closing does not disconnect again. The timer is stopped before the
				// message and close.
				this.m_oStatus.Increment ( (int) this.m_oStatus.Maximum ) ;
				this.m_obtn_cancel.Tag = (string) null;
				this.m_oTimer.Enabled = false;
				this.m_oTimer.Stop();
				CMessageBox.Show(this.m_oEnv.GetResource(BRATEZA.PanelConfig.MagicPanelConstants.CAppResourceNumbers.MACHINE_CONFIGURATION_SAVED), this.m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.Close () ;
			}
		}


		/// <summary>
		/// This function is called when the Callback Succeeds
		/// </summary>
        /// <param name="oMessageProcessor">The message Processor which returned the Event</param>
		/// <param name="oData">Any data sent by the panel</param>
		public void External_CallBackSuccess( CMessageProcessor oMessageProcessor , object oData )
		{
			try
			{
				if ( m_oOnCallBackSuccess != null )
				{
					object [] oParameters ;
					oParameters = new object[]{ oMessageProcessor , oData } ;
					// Marshals onto the UI thread the same way as External_LoginFailed and
					// swallows any exception.
					this.EndInvoke ( this.BeginInvoke ( m_oOnCallBackSuccess , oParameters ) ) ;
				}
			}
			catch ( Exception )
			{
			}
		}

        /// <summary>
        /// This Function would be fired when Connect Button is Clicked
        /// </summary>
        /// <param name="sender">Object which fired the Event</param>
        /// <param name="e">Event Arguments</param>
        private void m_obtn_connect_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The login error wrapper is attached only when no error delegate is set, so an
                // existing one is kept.
                if (LoginMessageProcessor.OnErrorDelegate == null)
                {
                    this.LoginMessageProcessor.OnErrorDelegate = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError(External_LoginFailed);
                }
                if (m_obtn_connect.Tag != null && m_obtn_connect.Tag.ToString() == ReLoginProcessing)
                {
                    // In the callback phase the callback number is cleared, so the second login
                    // does not request another callback.
                    if (m_bCallBackRequired && m_bProgressBarReadyForCallBack)
                    {
                        this.LoginMessageProcessor.CallBackNo = "";
                    }
                    this.LoginMessageProcessor.Passcode = m_oHelperClass.SafeTrim(this.m_otxtPasscode.Text);
                    this.LoginMessageProcessor.SendLoginMessage();
                    // Cleared so that only a later LoginFailed or connect success can route a
                    // click into the relogin branch again.
                    this.m_obtn_connect.Tag = null;
                }
                else
                {
                    bool bConnectFromCMS = false;
                    string sIDUser = CTransferToolUserNodeHelperClass.DefaultIDUser.ToString ();
                    string sIDDirect = CTransferToolUserNodeHelperClass.DefaultIDDirect.ToString ();
                    string sLogin = this.m_oLogin.SelectedItem.ToString();

                    CConfigureCOMPort oComPort = (CConfigureCOMPort)this.m_oComPorts[this.m_ocmb_SelectComPort.SelectedItem];

                    this.SuspendLayout ();
                    // Expands the dialog to show the progress area before communication starts.
                    this.Size = new Size ( this.m_oExpandedSize.Width , this.m_oExpandedSize.Height ) ;
                    this.m_oConnectionAttempt.Visible = true;
                    this.StartPosition = FormStartPosition.CenterScreen;
                    this.m_oPleaseWaitLabel.Text = this.m_oEnv.GetResource(this.m_iStartResourceNumber);
                    this.ResumeLayout( false ) ;

                    this.m_oStatus.Minimum = 0 ;
                    // The direct-login bar has five steps. The timer advances it by status steps
                    // and fills it on success.
                    this.m_oStatus.Maximum = 5 ;

                    try
                    {
                        // The CMS link is used only when CMS holds a connected session and the CMS
                        // group is still shown.
                        if ((m_oEnv.IsInCMSMode) && CMSManager != null && CMSManager.RPSStartMessage != null && CMSManager.RPSStartMessage.CMSAlreadyConnected && this.m_oCMSGroupBox.Visible)
                        {
                            this.m_sCOMConfigInfo = CMSManager.RPSStartMessage.LinkIdentifier;
                            this.m_sLinkIdentifier = this.m_sCOMConfigInfo;
                            bConnectFromCMS = true;
                        }
                        else
                        {
                            // GetConfigureInfo is told whether remote access is enabled.
                            this.m_sCOMConfigInfo = oComPort.GetConfigureInfo(this.m_ogrp_RemoteAccess.Enabled, "");
                            this.m_sLinkIdentifier = this.m_sCOMConfigInfo;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // For remote access the link gets a modem prefix: number N, modem string M and
                    // port info C give "ATMODEM:N,M/C".
                    if (this.m_ogrp_RemoteAccess.Enabled && !bConnectFromCMS)
                    {
                        string sPhoneNumber = null;
                        string sModemConfigString = null;
                        string sModemInfo = null;
                        sPhoneNumber = this.m_oHelperClass.SafeTrim(this.m_otxt_NoToDial.Text);
                        sModemConfigString = "ATMODEM:";
                        sModemInfo = this.m_oModemDialog.ConnectString;
                        sModemConfigString = sModemConfigString + sPhoneNumber + "," + sModemInfo + "/";
                        this.m_sLinkIdentifier = sModemConfigString + this.m_sLinkIdentifier;
                    }
                    TransferToolMessages.CConnectionTypeProcessorTransferTool oTransferToolMessageProcessor
                                                                    = (TransferToolMessages.CConnectionTypeProcessorTransferTool)
                                                                        this.CommunicationHandler.GetConnectionTypeProcessor
                                                                            (MessageHandlerTypes.TransferTool);
                    ((BRATEZA.PanelConfig.TransferToolMessages.CConnectMessageProcessor)oTransferToolMessageProcessor.GetMessageProcessor(((byte)BRATEZA.PanelConfig.CommunicationCommon.CMessageProcessor.MessageProcessors.TransferToolMessageProcessors.Connect).ToString())).SetConnectString(this.LinkIdentifier);
                    // The connect processor and the communication handler both receive the same
                    // final link.
                    this.CommunicationHandler.LinkIdentifier = m_sLinkIdentifier;

                    if (sLogin == this.m_sDirectConnection)
                    {
                        // Net and Panel are always 0 here. The login ID is the default direct or
                        // user ID, and the static DirectConnection flag records the choice for the
                        // handler.
                        this.LoginMessageProcessor.Net = 0;
                        this.LoginMessageProcessor.Panel = 0;
                        this.LoginMessageProcessor.LoginID = sIDDirect;
                        CMagicPanelCommunicationHandler.DirectConnection = true;
                    }
                    else if (sLogin == this.m_sRemoteConnection)
                    {
                        this.LoginMessageProcessor.Net = 0;
                        this.LoginMessageProcessor.Panel = 0;
                        this.LoginMessageProcessor.LoginID = sIDUser;
                        CMagicPanelCommunicationHandler.DirectConnection = false;
                    }
                    this.LoginMessageProcessor.Passcode = m_oHelperClass.SafeTrim(this.m_otxtPasscode.Text);
                    this.CommunicationHandler.PanelConnectedTo = (CTreeNode)this.m_oCmbPanel.SelectedItem;
                    // The callback combo is enabled only for remote access. Typed text is trimmed;
                    // a selected item is used as is. An empty result means no callback.
                    if (this.m_oCmbCallback.Enabled)
                    {
                        string sCallBackNo = null;
                        if (this.m_oCmbCallback.SelectedItem != null)
                        {
                            sCallBackNo = this.m_oCmbCallback.SelectedItem.ToString();
                        }
                        else
                        {
                            sCallBackNo = this.m_oHelperClass.SafeTrim(this.m_oCmbCallback.Text);
                        }
                        if (sCallBackNo != "")
                        {
                            this.m_bCallBackRequired = true;
                            this.LoginMessageProcessor.CallBackNo = sCallBackNo;
                            // Callback mode and the callback delegates go on the connect and
                            // disconnect processors now. The login success delegate is attached
                            // later by SetUpProgressBarForCallback.
                            this.DisconnectMessageProcessor.CallBackMode = true;
                            this.ConnectMessageProcessor.CallBackMode = true;
                            this.DisconnectMessageProcessor.OnSuccessDelegate = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess(this.External_CallBackSuccess);
                            this.ConnectMessageProcessor.OnSuccessDelegate = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess(this.External_CallBackSuccess);
                            this.DisconnectMessageProcessor.OnErrorDelegate = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError(External_CallBackFailed);
                            this.ConnectMessageProcessor.OnErrorDelegate = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError(this.External_CallBackFailed);
                        }
                        else
                        {
                            this.m_bCallBackRequired = false;
                            this.LoginMessageProcessor.CallBackNo = "";
                        }
                    }
                    else
                    {
                        this.m_bCallBackRequired = false;
                        this.LoginMessageProcessor.CallBackNo = "";
                    }

                    // Communication starts before the timer, so the first tick can find the
                    // physical connection.
                    CommunicationHandler.StartCommunication();
                    m_oTimer.Enabled = true;
                    m_oTimer.Start();
                }
                // Runs for both branches: the cancel Tag marks a live attempt, and the inputs stay
                // locked until the dialog closes or a failed login re-enables connect and the
                // passcode.
                this.m_obtn_cancel.Tag = this.AttemptingToConnect ;
                m_oCmbNetwork.Enabled = false;
                m_oCmbPanel.Enabled = false;
                m_ocmb_SelectComPort.Enabled = false;
                m_oLogin.Enabled = false;
                m_otxtPasscode.Enabled = false;
                m_oCmbCallback.Enabled = false;
                m_obtn_configure.Enabled = false;
                m_obtn_connect.Enabled = false;
                m_ogrp_RemoteAccess.Enabled = false;
            }
            catch (Exception )
            {
                // Any exception during setup closes the dialog through the cancel path.
                this.m_obtn_cancel_Click ( null , null ) ;
            }
        }

        /// <summary>
        /// This Function would be fired when Cancel Button is Clicked
        /// </summary>
        /// <param name="sender">Object which fired the Event</param>
        /// <param name="e">Event Arguments</param>
        private void m_obtn_cancel_Click(object sender, System.EventArgs e)
        {
              // The timer is stopped before closing, so no tick runs against a closing form.
              // CConnect_Closing decides from the Tag whether to disconnect.
              m_oTimer.Enabled = false;
		    m_oTimer.Stop();
			this.Close();
		}

		/// <summary>
		/// This function would set up the progress bar foe Callback
		/// </summary>
		private void SetUpProgressBarForCallback ()
		{
			// Callback progress has four steps and restarts from zero. From here on, login
			// successes reach CallBackSuccess through the External wrapper.
			this.m_oStatus.Maximum = 4 ;
			this.m_oPleaseWaitLabel.Text = this.m_oEnv.GetResource( BRATEZA.PanelConfig.MagicPanelConstants.CAppResourceNumbers.CALLBACK_MODE_PROGRESS ) ;
			this.m_oStatus.Value = 0 ;
			this.LoginMessageProcessor.OnSuccessDelegate = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess ( External_CallBackSuccess ) ;
			this.DisconnectMessageProcessor.UserDisconnect ( true ) ;
		}

        
        /// <summary>
        /// Timer Event That checks the status of the physical connection
        /// </summary>
        /// <param name="sender">Object that Fired the Event</param>
        /// <param name="e">Event Arguments</param>
        private void m_oTimer_Tick(object sender, System.EventArgs e)
        {
            // During the callback phase the timer only watches for the handler being disposed;
            // progress there is driven by CallBackSuccess.
            if (m_bCallBackRequired && m_bProgressBarReadyForCallBack)
            {
                if (CommunicationHandler != null && this.CommunicationHandler.BeingDisposed)
                {
                    m_obtn_cancel_Click(null, null);
                }
            }
            else if (CommunicationHandler != null)
            {
                if (CommunicationHandler.BeingDisposed)
                {
                    this.m_obtn_cancel_Click(null, null);
                }
                else
                {
                    int iCurrentStatus;
                    CPhysicalConnection oConnection = CommunicationHandler.GetPhysicalConnection(MessageHandlerTypes.TransferTool);
                    if (oConnection != null)
                    {
                        // Adding one makes status 0 count as the first step.
                        iCurrentStatus = ((int)(oConnection.PhysicalConnectionStatus)) + 1;
                        if (oConnection.ConnectionFailed)
                        {
                            string sErrorMessage = null;
                            this.m_oTimer.Enabled = false;
                            this.m_oTimer.Stop();
                            // One specific failure status selects the timed-out message and
                            // another the port-cannot-be-opened message; any other failure gets
                            // the general connect error.
                            if ((int)(oConnection.PhysicalConnectionStatus) == -2147483646)
                            {
                                sErrorMessage = m_oEnv.GetResource(BRATEZA.PanelConfig.MagicPanelConstants.CAppResourceNumbers.CONNECTION_TIMED_OUT);
                            }
                            else if ((int)(oConnection.PhysicalConnectionStatus) == -2147483645)
                            {
                                sErrorMessage = m_oEnv.GetResource(BRATEZA.PanelConfig.MagicPanelConstants.CAppResourceNumbers.PORT_CANT_BE_OPENED);
                            }
                            else
                            {
                                sErrorMessage = m_oEnv.GetResource(BRATEZA.PanelConfig.MagicPanelConstants.CAppResourceNumbers.ERROR_OCCURRED_IN_CONNECT_TO_PANEL);
                            }
                            // Communication is stopped before the message. The cleared Tag keeps
                            // CConnect_Closing from stopping it again.
                            CommunicationHandler.StopCommunication();
                            BRATEZA.UTIL.CMessageBox.Show(sErrorMessage, m_oEnv.m_sGeneralCaption);
                            this.m_obtn_cancel.Tag = null;
                            this.Close();
                        }
                        else
                        {
                            // Advances by the steps gained since the last poll. With a last value
                            // of 1 and a new status of 2, iCurrentStatus is 3 and the bar moves by
                            // 2.
                            m_oStatus.Increment(iCurrentStatus - m_iLastNumeralValue);
                            if ((iCurrentStatus - m_iLastNumeralValue) != 0)
                            {
                                // The message resource number moves by the same amount, so each
                                // progress step shows the resource that follows the previous one.
                                m_iStartResourceNumber = m_iStartResourceNumber + (iCurrentStatus - m_iLastNumeralValue);
                                this.m_oPleaseWaitLabel.Text = m_oEnv.GetResource(m_iStartResourceNumber);
                            }
                            m_iLastNumeralValue = iCurrentStatus;
                            // When the login has succeeded without a callback, the session is
                            // done. With a callback, the dialog stays open for the callback steps.
                            if (oConnection.PhysicalConnectionStatus == PhysicalConnectionErrorCodes.ConnectionSuccessful)
                            {
                                m_oStatus.Increment((int)m_oStatus.Maximum);
                                // With a callback requested, success starts the callback phase
                                // instead of closing.
                                if (m_bCallBackRequired)
                                {
                                    if (!m_bProgressBarReadyForCallBack)
                                    {
                                        m_bProgressBarReadyForCallBack = true;
                                        SetUpProgressBarForCallback();
                                    }
                                }
                                else
                                {
                                    // The dependency manager is told of the connection after the
                                    // message box and before the dialog closes.
                                    CDependencyManager oDependencyManager = (CDependencyManager)this.m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
                                    m_oTimer.Enabled = false;
                                    m_oTimer.Stop();
                                    CMessageBox.Show(this.m_oEnv.GetResource(BRATEZA.PanelConfig.MagicPanelConstants.CAppResourceNumbers.MACHINE_CONFIGURATION_SAVED), this.m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    this.m_obtn_cancel.Tag = null;
                                    oDependencyManager.OnConnect();
                                    this.Close();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a physical connection the attempt is abandoned through the
                        // cancel path.
                        m_obtn_cancel_Click(null, null);
                    }
                }
            }
            else
            {
                this.m_obtn_cancel_Click ( null , null ) ;
            }
        }

        /// <summary>
        /// This Function would be fired when Modem Properties Button is Clicked
        /// </summary>
        /// <param name="sender">Object which fired the Event</param>
        /// <param name="e">Event Arguments</param>
        private void m_obtn_ModemProperties_Click(object sender, System.EventArgs e)
        {
            // Modal; the connect click reads the modem dialog's ConnectString at connect time.
            this.m_oModemDialog.ShowDialog () ;
        }

        /// <summary>
        /// This Function would be fired when the Text in Number to dile is Changed
        /// </summary>
        /// <param name="sender">Object which fired the Event</param>
        /// <param name="e">Event Arguments</param>
        private void m_otxt_NoToDial_TextChanged(object sender, System.EventArgs e)
        {
            string sPhoneNumber = this.m_oHelperClass.SafeTrim(this.m_otxt_NoToDial.Text);
            // While the CMS group is shown, connect stays enabled even with an empty number, since
            // the CMS link is used instead.
            if (sPhoneNumber.Equals("")
                    && !m_oCMSGroupBox.Visible)
            {
                this.m_obtn_connect.Enabled = false;
            }
            else
            {
                this.m_obtn_connect.Enabled = true;
            }
        }

        /// <summary>
        /// This function would confirm if te form is closing
        /// </summary>
        /// <param name="sender">Object that fired the Event</param>
        /// <param name="e">Event Arguments for the Event</param>
        private void CConnect_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The timer is stopped first so no tick runs during teardown.
            m_oTimer.Enabled = false;
            m_oTimer.Stop();
            try
            {
                // The message processors are fetched from a shared connection type processor.
                // Their delegates and callback mode are cleared so no callback reaches this closed
                // dialog. Each processor has its own try, so a failure does not skip the others.
                DisconnectMessageProcessor.CallBackMode = false;
                DisconnectMessageProcessor.OnSuccessDelegate = null;
                DisconnectMessageProcessor.OnErrorDelegate = null;
                DisconnectMessageProcessor.OnProcessDelegate = null;
            }
            catch (Exception)
            {
            }
            try
            {
                ConnectMessageProcessor.CallBackMode = false;
                ConnectMessageProcessor.OnSuccessDelegate = null;
                ConnectMessageProcessor.OnErrorDelegate = null;
                ConnectMessageProcessor.OnProcessDelegate = null;
            }
            catch (Exception)
            {
            }
            try
            {
                LoginMessageProcessor.OnSuccessDelegate = null;
                LoginMessageProcessor.OnErrorDelegate = null;
                LoginMessageProcessor.OnProcessDelegate = null;
            }
            catch (Exception)
            {
            }
            // A non-null cancel Tag marks a session in progress. A disconnect message is sent only
            // when the physical status is non-negative, and communication is then stopped.
            if (m_obtn_cancel.Tag != null && CommunicationHandler != null)
            {
                try
                {
                    CPhysicalConnection oConnection = CommunicationHandler.GetPhysicalConnection(MessageHandlerTypes.TransferTool);
                    if (oConnection != null && (int)(oConnection.PhysicalConnectionStatus) >= 0)
                    {
                        DisconnectMessageProcessor.SendMessage((ArrayList)null, false);
                    }
                }
                catch (Exception)
                {
                }
                try
                {
                    CommunicationHandler.StopCommunication();
                    // Clearing the cached handler makes any later access fetch it again from the
                    // environment.
                    m_oCommunicationHandler = null;
                }
                catch (Exception)
                {
                }
            }
            // The last selections are saved on every close, whether the dialog was cancelled,
            // succeeded or failed, as long as every saved combo has a selection.
            if (m_oCmbNetwork.SelectedItem != null && m_oCmbPanel.SelectedItem != null
                && m_ocmb_SelectComPort.SelectedItem != null && m_oLogin.SelectedItem != null)
            {
                SaveDefaultValues();
            }
        }
	}
}
