/*
 * Reads the connection settings for the external transfer tool from the local machine registry and
 * resolves the tool's IP address. It then registers a physical connection, a connection-type
 * processor and a received-message list in the base handler's collections, all keyed by
 * MessageHandlerTypes.TransferTool. StartCommunication opens that registered connection with the
 * port and address stored by CreateAllObjects, so CreateAllObjects must run first and must have
 * found an address. When the socket is disposed, it informs CMS once, resets the panel view's
 * menus and toolbar buttons to a disconnected state and closes the remote terminal.
 * SendMessageOfType sends module identification requests: it looks up a message processor by type
 * number, fills its parameters from the selected tree node and shows modal dialogs.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net;
using System.Net.Sockets;


using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.TransferToolMessages;
using BRATEZA.PanelConfig.TransformerToolMessages;
using BRATEZA.PanelConfig.CMSIntegration;
using BRATEZA.PanelConfig.MagicPanelConstants;

using MPTerminal;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Communication handler that drives the transfer tool connection, the remote terminal window
	/// and the module identification requests for the connected panel.
	/// </summary>
	public class CMagicPanelCommunicationHandler : CCommunicationHandler
	{

		#region MEMBER_VARIABLES

        /// <summary>
        /// Marker value of the ToolsIPAddress registry entry that selects the first address
        /// resolved for this machine's host name.
        /// </summary>
        private const string m_sCurrentIPAddress="<CURRENT>";
        private const string m_sLoopBackAddress="<LOOPBACK>";
        /// <summary>
        /// Created on first use in StartRemortTerminal and reset to null by StopRemortTerminal, so
        /// the next start builds a new instance.
        /// </summary>
        private RemoteTerminal m_oRemortTerminal;

		// Socket related members
		// Port number to which we get a connection
		private int m_iMagicPanelTransferTool;
		// Port number of the Transformer where we send the file
		private int m_iMagicPanelTransformerTool;

		// IP address of the Transfer Tool
		private System.Net.IPAddress m_oIPAddress;

		// IP address of the Transformer Tool
		// sending e-ost based data to transformer tool
		private IPAddress m_oTransformerIPAddress;

		/// <summary>
		/// Starts true and is cleared on the first InformCMS call, so the disconnection status goes
		/// out at most once per handler instance; nothing in this class sets it back to true.
		/// </summary>
		private bool m_bSendCMSMessage;

        /// <summary>
        /// Static, so every handler instance shares the temp folder name once it has been formed.
        /// </summary>
        public static bool m_bTempFolderNameFormed=false;
        public static string TempFolder = "Temp";

        public static bool DirectConnection = true ;

		#endregion


		#region SUPPORTING_FUNCTIONS

        /// <summary>
        /// Shared by this handler and the transformer tool handler, so both write to the same temp
        /// folder under the installation path.
        /// </summary>
        public static string TempFolderName
        {
            get 
            {
                // Only the first read builds the name; every later read returns the same string.
                if(!m_bTempFolderNameFormed)
                {
                    // Uses the current tick count as a unique suffix, e.g. Ticks
                    // 638000000000000000 gives "Temp\638000000000000000". Any value assigned to
                    // TempFolder before the first read is overwritten here.
                    TempFolder ="Temp\\"+DateTime.Now.Ticks.ToString();
                    m_bTempFolderNameFormed=true;
                }

                return TempFolder;
            }
        }

        /// <summary>
        /// Yields null outside CMS mode or when the lookup or cast throws, so callers must check
        /// for null before use.
        /// </summary>
        public CMSIntegration.CMagicPanelCMSHandler CMSHandler
        {
            
            get
            {
                try
                {
                    if (this.m_oEnv.IsInCMSMode)
                    {
                        return (CMSIntegration.CMagicPanelCMSHandler)m_oEnv.GetObject(CMSIntegration.CMagicPanelCMSHandler.MagicPanelCMSCommHandler);
                    }
                    return null;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Ports stay 0 and addresses stay null until CreateAllObjects reads the registry.
        /// </summary>
        public CMagicPanelCommunicationHandler(CEnvironmentClass oEnv, double iDuration, string sName)
            : base(oEnv, iDuration, sName)
		{

            // The link identifier is later passed to the remote terminal's Open call.
            m_sLinkIdentifier = "";

			// Initialise the variables
			m_iMagicPanelTransferTool = 0;
			m_iMagicPanelTransformerTool = 0;
			m_oIPAddress = null;
            m_oTransformerIPAddress = null;
            m_oRemortTerminal = null;
            m_bSendCMSMessage = true;
			
		}

		
		/// <summary>
		/// Returns the tool's IP address, or null when any registry read or parse throws or the
		/// port is not positive. A missing key or value makes a call on null throw, which the catch
		/// turns into a null result. The sTemp argument is not assigned here.
		/// </summary>
		private IPAddress ReadRegistryKeys(   ref int iMagicPanelTransferTool, 
											  ref string sBRATEZACommProtocolVersion,
											  ref int iTimeOutValue,
											  ref string sTemp,
											  ref string sToolExe )
		{
            string sTransferToolRegVal;
			IPAddress oToolIP = null;
			try
			{
                RegistryKey oLocalMachineRegKey = Registry.LocalMachine;
                // All values below come from this single key under HKEY_LOCAL_MACHINE.
                RegistryKey oLocalMachineSoftwareRegKey = oLocalMachineRegKey.OpenSubKey(@"SOFTWARE\Ixdalin\RPS\Communications");

				sTransferToolRegVal = oLocalMachineSoftwareRegKey.GetValue("MagicPanelTransferToolSocket").ToString();
				iMagicPanelTransferTool = CBasicHelperClass.ConvertToInt(sTransferToolRegVal);

				//The protocol version is taken from the registry.
				sBRATEZACommProtocolVersion  = oLocalMachineSoftwareRegKey.GetValue("BRATEZACommProtocolVersion").ToString();

				// The variable is reused for each raw string before it is converted or parsed.
				sTransferToolRegVal  = oLocalMachineSoftwareRegKey.GetValue("TimeOutValue").ToString();
				iTimeOutValue = CBasicHelperClass.ConvertToInt(sTransferToolRegVal);


				// The IP Address of the tools is read from the registry.
				sTransferToolRegVal  = oLocalMachineSoftwareRegKey.GetValue("ToolsIPAddress").ToString();

                // An exact, case-sensitive comparison, so only the marker text as written selects
                // this branch.
                if (sTransferToolRegVal == m_sCurrentIPAddress)
				{
					// Takes the first entry in the resolved address list, whatever address family
					// it has.
					IPHostEntry iphostentry = Dns.Resolve(Dns.GetHostName());
					oToolIP  = iphostentry.AddressList[0];
				}
                else if (sTransferToolRegVal == m_sLoopBackAddress)
                {
                    oToolIP = IPAddress.Parse("127.0.0.1");            
                }
				else
				{
					oToolIP	 = IPAddress.Parse(sTransferToolRegVal);	
				}

				// Read last, so a failure here also nulls the address, while the protocol version
				// and timeout already assigned through ref keep their values.
				sToolExe = oLocalMachineSoftwareRegKey.GetValue("ToolExe").ToString();
                
			}
      catch (Exception e)
			{
				// Logs the failure, then resets the port so the check below also yields null.
				CExceptionLogger.WriteException(ToString(), e, false);
				iMagicPanelTransferTool = 0;
				oToolIP = null;
			}

			// A port of 0 or less, e.g. a registry value converted to 0, discards even a valid
			// address, so CreateAllObjects then registers nothing.
			if(iMagicPanelTransferTool <= 0)
			{
				oToolIP = null;
			}

			return(oToolIP);
		}

		#endregion

		
		#region IMPLEMENTATION

		/// <summary>
		/// Builds the transfer tool objects from the registry settings; nothing is registered when
		/// no usable address was found.
		/// </summary>
		public override void CreateAllObjects()
		{
			string sBRATEZACommProtocolVersion="";
			int iTimeOutValue=0;
            string sTemp = "";
			string sToolExe="";


			// The port is written straight into the field through ref, and StartCommunication and
			// StartRemortTerminal use it later.
			m_oIPAddress = ReadRegistryKeys(	ref m_iMagicPanelTransferTool, 
												ref sBRATEZACommProtocolVersion,
												ref iTimeOutValue,
												ref sTemp,
												ref sToolExe);

			// Without an address the collections get no TransferTool entry, and StartCommunication
			// and SendMessageOfType depend on that entry.
			if(m_oIPAddress != null)
			{
                // The folder is created on demand; its name comes from the static TempFolderName,
                // so repeated calls reuse the same folder.
                sTemp = m_oEnv.m_sInstallationPath + CMagicPanelCommunicationHandler.TempFolderName;
				if (!Directory.Exists(sTemp))
					Directory.CreateDirectory(sTemp);


				// Create the objects
				CTransferToolPhysicalConnection oTransferToolPhysicalConnection = 
					new CTransferToolPhysicalConnection(this, MessageHandlerTypes.TransferTool, m_oEnv);
				// The executable name from the registry's ToolExe value is handed to the physical
				// connection.
				oTransferToolPhysicalConnection.ToolExe = sToolExe;

				CConnectionTypeProcessorTransferTool oConnectionTypeProcessorTransferTool = 
					new CConnectionTypeProcessorTransferTool(this, MessageHandlerTypes.TransferTool, m_oEnv);
				// The processor receives the temp path, timeout and protocol version read from the
				// registry.
				oConnectionTypeProcessorTransferTool.TempPath				= sTemp;
				oConnectionTypeProcessorTransferTool.TimeOut				= iTimeOutValue;
				oConnectionTypeProcessorTransferTool.ProtocolVersion        = sBRATEZACommProtocolVersion;


				// The base handler keeps the same temp path and starts with a fresh, empty temp
				// file list.
				m_sTempPath = sTemp;
				m_oTempFileCollection = new System.Collections.ArrayList();


				// Each base collection gets one entry under the TransferTool key, which the other
				// methods here use to look it up.
				m_oPhysicalConnection.Add(MessageHandlerTypes.TransferTool, oTransferToolPhysicalConnection);
				m_oPhysicalConnection.TrimToSize();

				m_oConnentionTypeProcessors.Add(MessageHandlerTypes.TransferTool, oConnectionTypeProcessorTransferTool);
				m_oConnentionTypeProcessors.TrimToSize();

				m_oAllReceivedMessages.Add(MessageHandlerTypes.TransferTool, new System.Collections.ArrayList());
				m_oAllReceivedMessages.TrimToSize();
			}
		}


		/// <summary>
		/// Opens the registered connection with the port and address from CreateAllObjects, then
		/// starts the base timer.
		/// </summary>
		public override void StartCommunication()
		{
			((CPhysicalConnection)m_oPhysicalConnection[MessageHandlerTypes.TransferTool]).InitPhysicalConnection(m_iMagicPanelTransferTool, m_oIPAddress);

            StartTimer();
		}


		/// <summary>
		/// Lets the base class stop communication first, then stops the timer.
		/// </summary>
		public override void StopCommunication()
		{
            base.StopCommunication();
            StopTimer();

        }

        /// <summary>
        /// Hanldles CMS disconnection status message.
        /// </summary>
        public void InformCMS()
        {
            try
            {
                // The flag is checked and cleared inside the try block, so any exception is
                // swallowed silently.
                if (m_bSendCMSMessage)
                {
                    // Cleared before sending, so a send that throws is not retried on a later
                    // call.
                    m_bSendCMSMessage = false;

                    // CMSHandler returns null outside CMS mode, so both conditions are checked
                    // before the send.
                    if (m_oEnv.IsInCMSMode && CMSHandler != null)
                    {
                        CMSHandler.RPSDisconnectionMessage.SendDisconnectStatusMessage();
                    }
                }
            }
            catch (Exception)
            {
            }

        }

		/// <summary>
		/// Resets the UI to a disconnected state, then lets the base class finish and closes the
		/// remote terminal.
		/// </summary>
		protected override void SocketDisposed()
		{
			
			CGenericFrmPanelView oPanelView = null;
            // CMS is informed before anything else, even when no panel view is available.
            this.InformCMS();//Inform CMS that RPS disconnected from the panel for some reason.

            // Without an environment or a registered panel view, all menu and button updates are
            // skipped.
            if (m_oEnv != null)
            {
                oPanelView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
            }

			if(oPanelView != null)
			{
				// Each item sits in its own try block, so a missing menu item or button does not
				// stop the updates that follow.
				try
				{
					MenuItem oMenu	= oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelReadConfiguration)); 
					oMenu.Enabled	= false;
					oMenu.Visible	= true;
				}
				catch(Exception)
				{
				}

				try
				{
					MenuItem oMenu	= oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelComputeAndUpdateConfigData)); 
					oMenu.Enabled	= false;
					oMenu.Visible	= true;
				}
				catch(Exception)
				{
				}

				try
				{
					// Connect is the only command left enabled, so the user can reconnect.
					MenuItem oMenu	= oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelConnect)); 
					ToolBarButton oBtn=oPanelView.FindButton(MagicPanelDependency.MagicPanelSpecificButtonTags.Connect);
					oMenu.Enabled	= true;
					oMenu.Visible	= true;
					oBtn.Enabled	= true;
					oBtn.Visible	= true;
				}
				catch(Exception)
				{
				}

				try
				{
					// Disconnect, sync and remote terminal buttons are disabled and hidden, while
					// their menu items stay visible but disabled.
					MenuItem oMenu	= oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelDisconnect)); 
					ToolBarButton oBtn=oPanelView.FindButton(MagicPanelDependency.MagicPanelSpecificButtonTags.Disconnect);
					oMenu.Enabled	= false;
					oMenu.Visible	= true;
					oBtn.Enabled	= false;
					oBtn.Visible	= false;
				}
				catch(Exception)
				{
				}

				try
				{
					MenuItem oMenu	= oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelSync)); 
					ToolBarButton oBtn=oPanelView.FindButton(MagicPanelDependency.MagicPanelSpecificButtonTags.SendRecv);
					oMenu.Enabled	= false;
					oMenu.Visible	= true;
					oBtn.Enabled	= false;
					oBtn.Visible	= false;
				}
				catch(Exception)
				{
				}
				
				try
				{
					MenuItem oMenu	= oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelRemoteTerminal)); 
					ToolBarButton oBtn=oPanelView.FindButton(MagicPanelDependency.MagicPanelSpecificButtonTags.RemortTerminal);
					oMenu.Enabled	= false;
					oMenu.Visible	= true;
					oBtn.Enabled	= false;
					oBtn.Visible	= false;
				}
				catch(Exception)
				{
				}

				try
				{
					MenuItem oMenu	= oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelSilent)); 
					oMenu.Enabled	= false;
					oMenu.Visible	= true;
				}
				catch(Exception)
				{
				}

				try
				{
					MenuItem oMenu	= oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelAlarm)); 
					oMenu.Enabled	= false;
					oMenu.Visible	= true;
				}
				catch(Exception)
				{
				}

				try
				{
					MenuItem oMenu	= oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelEventlog)); 
					oMenu.Enabled	= false;
					oMenu.Visible	= true;
				}
				catch(Exception)
				{
				}
	
				try
				{
					MenuItem oMenu	= oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelTest)); 
					oMenu.Enabled	= false;
					oMenu.Visible	= true;
				}
				catch(Exception)
				{
				}

				try
				{
					MenuItem oMenu	= oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelControl)); 
					oMenu.Enabled	= false;
					oMenu.Visible	= true;
				}
				catch(Exception)
				{
				}

                try
                {
                    MenuItem oMenu = oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelDiagnostics));
                    oMenu.Enabled = false;
                    oMenu.Visible = true;
                }
                catch (Exception)
                {
                }

                try
                {
                    MenuItem oMenu = oPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelPhysicalMappingInfo));
                    oMenu.Enabled = false;
                    oMenu.Visible = true;
                }
                catch (Exception)
                {
                }

			}

			// The base class runs before the remote terminal is closed.
			base.SocketDisposed();
            StopRemortTerminal();
		}


        /// <summary>
        /// Start the Remote Terminal and Connect to Panel
        /// </summary>
        public void StartRemortTerminal()
        {
            // The remote terminal is always opened with English as its language.
            string sCallingLanguage = "en";

            System.Windows.Forms.Form oParentForm;
            // The panel view object is cast to a Form so it can own the terminal window.
            oParentForm = (System.Windows.Forms.Form)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);

            if (m_oRemortTerminal==null)
            {
                m_oRemortTerminal = new RemoteTerminal(oParentForm, sCallingLanguage);
            }

            // An open terminal is only brought to the front; it is not reopened with new
            // credentials.
            if (m_oRemortTerminal.IsOpen)
            {
                m_oRemortTerminal.Activate();
            }
            else
            {
                // Connects through "localhost" and the transfer tool port, not through the address
                // read from the registry.
                m_oRemortTerminal.Open(m_sLinkIdentifier, m_sOperatorId, m_sPassword,
                                       ConnectedNetwork, ConnectedPanel, "localhost", m_iMagicPanelTransferTool);
            }

        }


        /// <summary>
        /// Stops Remote Terminal
        /// </summary>
        public void StopRemortTerminal()
        {
            try
            {
				if(m_oRemortTerminal != null)
				{
					// Close then Dispose; any exception from either call is swallowed.
					m_oRemortTerminal.Close();
					m_oRemortTerminal.Dispose();
				}
            }
            catch (Exception)
            {
                // do nothing
            }
            // Cleared even after a failure, so the next StartRemortTerminal call creates a new
            // terminal.
            m_oRemortTerminal = null;
        }

        /// <param name="oMsgOwner"></param>
        /// <param name="iMsgType"></param>
        public void SendMessageOfType(object oMsgOwner, int iMsgType)
		{
			// Each handled case looks up its processor in the TransferTool collection, so
			// CreateAllObjects must have registered it; unknown types fall through and do nothing.
			switch (iMsgType)
			{

                case MPHMITotalComponents.ModuleIdentificationMessageTypes.FindModuleInField:
                case MPHMITotalComponents.ModuleIdentificationMessageTypes.IdentifyModuleInField:
                {

					// Find the panel module and
					//
					//	- Panel             --	Send
					//     and  Network      --	Send
					//     and  Module type  --	Send
					//	   and  LSN bus      --	Send
					//     and  BaseAddress  --	Send
					//     and  Number to find  -- Ask
                    //
					// --- Form does it
					byte bCount = 0;
					byte bModuleType = 0;
					byte bLSN = 0;
                    byte bBaseAddress = 0;

					CExtendedHelperClass oSelExt = new CExtendedHelperClass();
					CConnectionTypeProcessorTransferTool oConnectionTypeProcessorTransferTool = 			
						(CConnectionTypeProcessorTransferTool)m_oConnentionTypeProcessors[MessageHandlerTypes.TransferTool];

                    // Processors are keyed by the type number as a string, e.g. type 5 is looked
                    // up as "5".
                    int iMessageType = (int)iMsgType;
					CFK100InitMessage oControllerMessage = 
						(CFK100InitMessage)oConnectionTypeProcessorTransferTool.GetMessageProcessor(iMessageType.ToString());

                    if (iMsgType == MPHMITotalComponents.ModuleIdentificationMessageTypes.FindModuleInField ||
                        iMsgType == MPHMITotalComponents.ModuleIdentificationMessageTypes.IdentifyModuleInField)
                    {	

                        // The user enters the count; if the dialog is cancelled, nothing is sent.
                        CFK100NoToFind oNoToFindForm =  new CFK100NoToFind(m_oEnv);
                        if (oNoToFindForm.ShowDialog() == DialogResult.OK)
                        {
                            CSingleTimeOutForm oMsgDialog = new CSingleTimeOutForm(m_oEnv, oControllerMessage);
                            ArrayList oParameters = new ArrayList();

                            // The byte cast keeps only the low 8 bits in an unchecked context,
                            // e.g. a count of 300 becomes 44.
                            bCount = (byte)oNoToFindForm.ExpectedNoOfDOW1171s;
                            // The module type and LSN come from the nodes the helper finds from
                            // the owner node; the base address is read from the owner node itself.
                            bModuleType = (byte)CBasicHelperClass.ConvertToInt(oSelExt.SetSelectedPPTypeNode((CTreeNode)oMsgOwner, CMagicPanelNodeNames.AllPanelModules, true).GetPropertyValue(m_oEnv.GetResource(CEnvironmentClass.ResKeyTreePropertyModuleType)));
                            bLSN = (byte)CBasicHelperClass.ConvertToInt(oSelExt.SetSelectedTreeNode((CTreeNode)oMsgOwner, CMagicPanelNodeNames.LsnBus, true).GetPropertyValue(m_oEnv.GetResource(CEnvironmentClass.ResKeyTreePropertyDataLinkLine)));
                            bBaseAddress = (byte)CBasicHelperClass.ConvertToInt(((CTreeNode)oMsgOwner).GetPropertyValue(m_oEnv.GetResource(CEnvironmentClass.ResKeyTreePropertyBaseAdd)));

                            // Parameters are added in a fixed order: panel, network, module type,
                            // LSN, base address, then count.
                            oParameters.Add(base.ConnectedPanel);
                            oParameters.Add(base.ConnectedNetwork);
                            oParameters.Add(bModuleType);
                            oParameters.Add(bLSN);
                            oParameters.Add(bBaseAddress);
                            oParameters.Add(bCount);
						

                            oControllerMessage.SetParameters(oParameters);
						
                            // The modal dialog is shown only after the parameters are set on the
                            // message it receives.
                            oMsgDialog.ShowDialog();
                        }
                    }

					break;
                }
                // Sends the same five values as above but without a count, and without first
                // asking the user.
                case MPHMITotalComponents.ModuleIdentificationMessageTypes.DOW1171Exchange:
				{
					// Find the panel module and Exchange
					//	- Panel
					//	- Network
					//	- Module type
					//	- LSN
					//	- BaseAddress
					//	
					// --- Form does it
					
					CExtendedHelperClass oSelExt = new CExtendedHelperClass();
					CConnectionTypeProcessorTransferTool oConnectionTypeProcessorTransferTool = 
						(CConnectionTypeProcessorTransferTool)m_oConnentionTypeProcessors[MessageHandlerTypes.TransferTool];

                    int iMessageType = iMsgType;
					CXchangeDOW1171Msg oControllerMessage = 
						(CXchangeDOW1171Msg)oConnectionTypeProcessorTransferTool.GetMessageProcessor(iMessageType.ToString());

					// Locals
					ArrayList oParameters = new ArrayList();
					byte bPanel       ;
					byte bNetwork     ;
					byte bModuleType  ;
					byte bLSN         ;
					byte bBaseAddress ;


					// The network is read first, but the panel is still added first below.
					bNetwork   = base.ConnectedNetwork;
					bPanel     = base.ConnectedPanel;
					bModuleType = (byte)CBasicHelperClass.ConvertToInt(oSelExt.SetSelectedPPTypeNode((CTreeNode)oMsgOwner, CMagicPanelNodeNames.AllPanelModules, true).GetPropertyValue(m_oEnv.GetResource(CEnvironmentClass.ResKeyTreePropertyModuleType)));
					bLSN       = (byte)CBasicHelperClass.ConvertToInt(oSelExt.SetSelectedTreeNode((CTreeNode)oMsgOwner, CMagicPanelNodeNames.LsnBus, true).GetPropertyValue(m_oEnv.GetResource(CEnvironmentClass.ResKeyTreePropertyDataLinkLine)));
					bBaseAddress = (byte)CBasicHelperClass.ConvertToInt(((CTreeNode)oMsgOwner).GetPropertyValue(m_oEnv.GetResource(CEnvironmentClass.ResKeyTreePropertyBaseAdd)));
                    
					oParameters.Add(bPanel);
					oParameters.Add(bNetwork);
					oParameters.Add(bModuleType);
					oParameters.Add(bLSN);
					oParameters.Add(bBaseAddress);
					
					// Parameters are set before the dialog is created and shown.
					oControllerMessage.SetParameters(oParameters);
					
					CSingleTimeOutForm oMsgDialog = new CSingleTimeOutForm(m_oEnv, oControllerMessage);
					
					oMsgDialog.ShowDialog();

					break;
				}
                case MPHMITotalComponents.ModuleIdentificationMessageTypes.BasicDataLSNAutoDetection:
                case MPHMITotalComponents.ModuleIdentificationMessageTypes.BasicAndExtendedDataLSNAutoDetection:
				{
                    #region PANEL_CONNECTIONS
                    CConnectionTypeProcessorTransferTool oConnectionTypeProcessorTransferTool =
                      (CConnectionTypeProcessorTransferTool)m_oConnentionTypeProcessors[MessageHandlerTypes.TransferTool];
                    int iMessageType = iMsgType;
                    CAutoDetectionMsgs oControllerMessage =
                      (CAutoDetectionMsgs)oConnectionTypeProcessorTransferTool.GetMessageProcessor(iMessageType.ToString());
                    #endregion

                    // Passed by ref starting at zero; its value after the call is not used.
                    byte bTest = 0x00;
                    oControllerMessage.SendLSNAutodetectionMsg((CTreeNode)oMsgOwner, ref bTest);


                    break;

				}

				// Opens the auto detection dialog for the connected panel with the last flag set.
				case MPHMITotalComponents.ModuleIdentificationMessageTypes.AutoDetection:
				{
					CAutoDetection oDlg = 
						new CAutoDetection(m_oEnv, base.PanelConnectedTo, false, false, false, true);

					oDlg.ShowDialog();

				break;
				}
                // Opens the same dialog with the second flag set instead of the last.
                case MPHMITotalComponents.ModuleIdentificationMessageTypes.AutoDetectionFIGI2Compatible:
				{
                    CAutoDetection oDlg =
						new CAutoDetection(m_oEnv, base.PanelConnectedTo, false, true, false, false);

					oDlg.ShowDialog();

				break;
				}


				case MPHMITotalComponents.ModuleIdentificationMessageTypes.GetModulePassport:
                {
                    CConnectionTypeProcessorTransferTool oConnectionTypeProcessorTransferTool =
                        (CConnectionTypeProcessorTransferTool)m_oConnentionTypeProcessors[MessageHandlerTypes.TransferTool];

                    int iMessageType = iMsgType;
                    CGetModulePassport oControllerMessage =
                        (CGetModulePassport)oConnectionTypeProcessorTransferTool.GetMessageProcessor(iMessageType.ToString());
                    // The passport request is sent with the owner node and no dialog.
                    oControllerMessage.SendGetPassport((CTreeNode)oMsgOwner);
                }
				break;
				// These three types are accepted but take no action.
				case MPHMITotalComponents.ModuleIdentificationMessageTypes.GetPassportAndPhysicalModuleSequence:
					break;
				case MPHMITotalComponents.ModuleIdentificationMessageTypes.OpenPanelModuleWebPage:
					break;
				case MPHMITotalComponents.ModuleIdentificationMessageTypes.SetModuleSequenceAccordingToPhysical:
					break;
				default:
					break;
			}
		}

		#endregion

	}
}
