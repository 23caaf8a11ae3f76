/*
 * Handles the panel communication toolbar commands. ProcessButton matches the button tag and calls
 * one private handler. Most handlers read the shared communication handler from the environment
 * store and take its transfer-tool connection processor. They then look up a message processor by
 * message id and run it in a modal CSingleTimeOutForm. The config and firmware switch commands can
 * chain into a reboot with no confirmation dialog. Connect builds a new communication handler
 * before it shows the connect form. Dispose releases the owned UI and communication objects one by
 * one.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using BRATEZA.PanelConfig.CMSIntegration;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.TransferToolMessages;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;


namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	public class CCommunication : CToolBarButtonOperation
    {    
		/// <summary>
		/// Closed and cleared in Dispose when set; its Close call has its own try so a failure
		/// there does not stop the rest of the cleanup.
		/// </summary>
		private CBlankMessage                    m_oTransformerBlankMessage = null;
		private TreeView                       m_oTreeView                = null;
        private CGenericFrmPanelView           m_oPanelView               = null;        
        private CXMLReadWrite                  m_oXMLReadWrite            = null;
        private CDependencyManager             m_oDependencyManager       = null;
        private CMagicPanelTransformerToolCommHandler m_oTransformerComHandler = null;

        /// <summary>
        /// The three button fields are filled by InitObjects from the toolbar manager, and each
        /// lookup runs only while its field is still null.
        /// </summary>
        private System.Windows.Forms.ToolBarButton m_oConnectButton  = null;
        private System.Windows.Forms.ToolBarButton m_oDisconnectButton = null;
        private System.Windows.Forms.ToolBarButton m_oSendReceive      = null;
        /// <summary>
        /// Read from the environment on the first ProcessButton call and kept after that;
        /// InitObjects needs it set before it runs.
        /// </summary>
        private CMagicPanelToolBarOperationsManager m_oToolBarManager  = null;
        private CProgressBar                       m_oProgressBar     = null;

        /// <summary>
        /// Stopped before it is disposed in Dispose, so no elapsed event is raised while it is
        /// being released.
        /// </summary>
        private System.Timers.Timer m_oTimer = null;

        /// <summary>
        /// Read from the environment store on the first get and cached after that, so a later
        /// replacement in the environment is not seen; the next three properties follow the same
        /// pattern.
        /// </summary>
        public TreeView MainTreeView
        {
            get
            {
                if(m_oTreeView == null)
                {				
                    m_oTreeView = (TreeView)m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);
                }
                return m_oTreeView;
            }
        }

        /// <summary>
        /// Lazily read and cached like MainTreeView; DownloadFirmWare passes it to the
        /// special-message display.
        /// </summary>
        public CGenericFrmPanelView PanelView
        {
            get
            {
                if(m_oPanelView == null)
                {
                    m_oPanelView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
                }
                return m_oPanelView;
            }
        }

        /// <summary>
        /// Lazily read and cached from the environment under the XMLReadWrite key.
        /// </summary>
        public CXMLReadWrite XMLReadWrite
        {
            get
            {
                if(m_oXMLReadWrite == null)
                {
                    m_oXMLReadWrite = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);
                }
                return m_oXMLReadWrite;
            }
        }

        /// <summary>
        /// Lazily read and cached from the environment under the dependency manager key.
        /// </summary>
        public CDependencyManager DependencyManager
        {
            get
            {
                if(m_oDependencyManager == null)
                {
                    m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
                   
                }
                return m_oDependencyManager;
            }
        }

        /// <summary>
        /// Only passes the environment to the base class and nulls the fields; every collaborator
        /// is fetched later, on demand. m_oNodeControl is not declared in this class, so it is
        /// inherited.
        /// </summary>
        public CCommunication(CEnvironmentClass Env)
            : base(Env)
        {
            m_oTransformerBlankMessage = null;
            m_oTreeView                = null;            
            m_oXMLReadWrite            = null;
            m_oDependencyManager       = null;
            m_oPanelView               = null;
            m_oNodeControl             = null;
            m_oToolBarManager          = null;
            m_oConnectButton           = null;
            m_oDisconnectButton        = null;
            m_oTimer                   = null;
            m_oTransformerComHandler = null;
        }

        /// <summary>
        /// Drops the cached references first, then releases each owned object in its own try block.
        /// That way an exception from one release cannot skip the others or the final base.Dispose
        /// call.
        /// </summary>
        public override void Dispose()
        {
            m_oTreeView                = null;            
            m_oXMLReadWrite            = null;
            m_oDependencyManager       = null;
            m_oPanelView               = null;
            m_oNodeControl             = null;

            try
            {
                if (m_oTransformerBlankMessage != null)
                {
                    m_oTransformerBlankMessage.Close();
                    m_oTransformerBlankMessage = null;
                }
            }
            catch { }

            try
            {
                if (m_oTransformerComHandler != null)
                {
                    // Communication is stopped before the reference is dropped, so no traffic
                    // stays running on an object nothing holds.
                    m_oTransformerComHandler.StopCommunication();
                    m_oTransformerComHandler = null;
                }
            }
            catch { }
            
            try
            {
                if (m_oTimer != null)
                {
                    m_oTimer.Stop();
                    m_oTimer.Dispose();
                    m_oTimer = null;
                }
            }
            catch (Exception) { }

            try
            {
                if (m_oProgressBar != null)
                {
                    m_oProgressBar.Close();                                    
                    m_oProgressBar = null;
                }
            }
            catch (Exception) { }

            base.Dispose();
        }
        #region Global Functions

        /// <summary>
        /// Needs m_oToolBarManager to be set already, which ProcessButton does; the buttons are
        /// found by their tag constants.
        /// </summary>
        private void InitObjects()
        {
            if (m_oDisconnectButton == null)
            {
                m_oDisconnectButton = m_oToolBarManager.FindButton(MagicPanelSpecificButtonTags.Disconnect);
            }
            if (m_oConnectButton == null)
            {
                m_oConnectButton = m_oToolBarManager.FindButton(MagicPanelSpecificButtonTags.Connect);
            }
            if (m_oSendReceive == null)
            {
                m_oSendReceive = m_oToolBarManager.FindButton(MagicPanelSpecificButtonTags.SendRecv);
            }
        }
        #endregion

        #region Button Operations

        /// <summary>
        /// Does nothing when no communication handler is registered in the environment, for example
        /// before any Connect.
        /// </summary>
        private void RemortTerminal()
        {
            CMagicPanelCommunicationHandler oCHandler = null;
            oCHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
            if (oCHandler != null)
            {
                oCHandler.StartRemortTerminal();
            }
        }

        /// <summary>
        /// Builds the processor key by casting the message id to Byte and taking its decimal text,
        /// so a byte value of 12 becomes the key "12". Any exception is caught and ignored,
        /// including a failed cast or a null processor, so the button then has no visible effect.
        /// </summary>
        private void GetConfig()
        {
            CMagicPanelCommunicationHandler oCHandler = null;
            CConnectionTypeProcessor ConProc = null;
            try
            {
                oCHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                if (oCHandler != null)
                {
                    CGetConfigInfo Proc = null;
                    ConProc = oCHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
                    Proc =(CGetConfigInfo) ConProc.GetMessageProcessor(((Byte)CTransferMessageIdentifier.GetConfigMessageId).ToString());
                    CSingleTimeOutForm frmSingleTimeoutForm = new CSingleTimeOutForm(m_oEnv, Proc);
                    frmSingleTimeoutForm.ShowDialog();
                }
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// Passes a null extra message, so the reboot form shows no additional information.
        /// </summary>
        private void Reboot(bool bShowDialog)
        {
            Reboot(bShowDialog, null);
        }
        /// <summary>
        /// With bShowDialog true, the CRebootPanel form asks for confirmation and a timeout. With
        /// false, the reboot runs at once using a fixed timeout. The extra message comes from a
        /// preceding switch operation and is handed to the timeout form.
        /// </summary>
        private void Reboot(bool bShowDialog, string sSuccessMessage)
        {
            CMagicPanelCommunicationHandler oCHandler = null;
            CConnectionTypeProcessor ConProc;
            CRebootMessage Proc = null;
            try
            {
                oCHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                if (oCHandler != null)
                {
                    // Created even when no dialog is shown; its TimeOutValue is read only when the
                    // dialog was used.
                    CRebootPanel frmRebootPanel = new CRebootPanel(m_oEnv);                                               
                    ConProc = oCHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
                    Proc = (CRebootMessage)ConProc.GetMessageProcessor(((Byte)CTransferMessageIdentifier.RebootMessageId).ToString());
                    DialogResult dlgResult = DialogResult.None;

                    if (bShowDialog)
                    {
                        dlgResult = frmRebootPanel.ShowDialog();
                    }
                    else
                    {
                        // Treated as confirmed so that chained callers such as SwitchConfig reboot
                        // without asking a second time.
                        dlgResult = System.Windows.Forms.DialogResult.OK;
                    }

                    if (dlgResult == DialogResult.OK)
                    {
                        CSingleTimeOutForm frmSingleTimeoutForm = new CSingleTimeOutForm(m_oEnv, Proc);
                        if (bShowDialog)
                        {
                            frmSingleTimeoutForm.RebootTimeoutValue = frmRebootPanel.TimeOutValue;
                        }
                        else
                        {
                            // Fixed value used for chained reboots; the form's unit for it is not
                            // shown here.
                            frmSingleTimeoutForm.RebootTimeoutValue = 5;
                        }
                        // Set on the looked-up processor on every call, just before the timeout
                        // form runs it.
                        Proc.SuccessMessage = m_oEnv.GetResource(93617);


                        frmSingleTimeoutForm.AdditionalInformationforReboot = sSuccessMessage;

                        frmSingleTimeoutForm.ShowDialog();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Entry used by the Reboot button: always shows the confirmation dialog.
        /// </summary>
        private void Reboot()
        {
            Reboot(true);
        }

        /// <summary>
        /// Opens the send/receive form directly, with no communication-handler check and no
        /// exception handling.
        /// </summary>
        public void SendRecv()
        {
            CSendRecv frmSendRecv = new CSendRecv(m_oEnv);
            frmSendRecv.ShowDialog();
        }

        /// <summary>
        /// Runs the switch-config message in the timeout form. If the form then reports
        /// RebootPanel, it calls Reboot(false, ...) with the message the form displayed. That
        /// reboot gets no second confirmation and uses the fixed timeout.
        /// </summary>
        private void SwitchConfig()
        {
            CMagicPanelCommunicationHandler oCHandler = null;
            CConnectionTypeProcessor ConProc = null;
            try
            {
                oCHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                if (oCHandler != null)
                {
                    oCHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                    ConProc = oCHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
                    CSwitchConfigMsgs Proc = (CSwitchConfigMsgs)ConProc.GetMessageProcessor(((Byte)CTransferMessageIdentifier.SwitchConfigMessageId).ToString());

                    CSingleTimeOutForm frmSingleTimeoutForm = new CSingleTimeOutForm(m_oEnv, Proc);
                    frmSingleTimeoutForm.ShowDialog();

                    if (frmSingleTimeoutForm.RebootPanel == true)
                    {
                        Reboot(false, frmSingleTimeoutForm.SuccessMessageDisplayed);
                    }
                }
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// Lets the user pick a firmware file and stores its path in the environment. It shows a
        /// wait message while it copies the file to a temporary name supplied by the communication
        /// handler. Then it opens the download form on that copy. A cancelled file dialog leaves
        /// fileName null and nothing more happens.
        /// </summary>
        private void DownloadFirmWare()
        {
            CMagicPanelCommunicationHandler oCHandler = null;
            try
            {
                oCHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                oCHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
                if (oCHandler != null)
                {
                    String fileName = null;
                    OpenFileDialog oOpenFileDialog = new OpenFileDialog();
                    CDownloadUpload frmDownloadUpload = null;

                    oOpenFileDialog.Title = m_oEnv.GetResource(90293);                    
                    oOpenFileDialog.CheckPathExists = true;
                    oOpenFileDialog.CheckFileExists = true;
                    oOpenFileDialog.Multiselect = false;
                    oOpenFileDialog.ValidateNames = true;
                    oOpenFileDialog.Filter = "Binary Files|*.bin|All Files|*.*";
                    oOpenFileDialog.FilterIndex = 0;
                    // On Cancel fileName stays null, and the check that follows skips the whole
                    // download path.
                    if (oOpenFileDialog.ShowDialog() == DialogResult.OK && oOpenFileDialog.FileName != null)
                    {
                        fileName = oOpenFileDialog.FileName;
                    }
                    oOpenFileDialog.Dispose();
                    oOpenFileDialog = null;

                    if (fileName != null && fileName != "")
                    {
                        CDisplayMessages oMessages;
                        
                        oMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);

                        String oTempFilename = null;


                        FileInfo newFileDetails = null;                                                
                        FileInfo oFileDetails = new FileInfo(fileName);
                        try
                        {
                            // Any earlier path is removed before the new one is attached, so the
                            // environment holds only the latest selection; failures here are
                            // ignored.
                            m_oEnv.RemoveObject(CMSStatusMessages.BinaryFileName);
                            m_oEnv.AttachObject(CMSStatusMessages.BinaryFileName, fileName);
                        }
                        catch (Exception ) { }
                        // display status message                
                        oMessages.DisplaySpecialMessage(CMessageIdentifiers.SPMsgTypeWaiDownload, PanelView);

                        try
                        {
                            oTempFilename = oCHandler.GetTempFileName(oFileDetails);
                            FileInfo tempFileDetails = new FileInfo(oTempFilename);
                           
                            // An existing temporary file is made Normal before it is deleted,
                            // because a read-only file cannot be deleted through FileInfo.Delete.
                            if (tempFileDetails.Exists)
                            {
                                tempFileDetails.Attributes = FileAttributes.Normal;
                                tempFileDetails.Delete();
                                tempFileDetails = null;
                            }

                            // copy the file
                            oFileDetails.CopyTo(oTempFilename, true);
                        }
                        catch (Exception)
                        {
                            // The wait message is ended before the error box, so the box is not
                            // shown behind or alongside it; then the method returns without
                            // opening the download form.
                            oMessages.EndSpecialMessage();
                            CMessageBox.Show(m_oEnv.GetResource(93615), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // A fresh FileInfo on the copy makes it writable and gives it the current
                        // time as its access and write times.
                        newFileDetails = new FileInfo(oTempFilename);
                        newFileDetails.Attributes = FileAttributes.Normal;
                        newFileDetails.LastAccessTime = DateTime.Now;
                        newFileDetails.LastWriteTime = DateTime.Now;
                        oFileDetails = null;
                        // Only the temporary file's name, without its directory, is passed to the
                        // download form.
                        frmDownloadUpload = new CDownloadUpload(m_oEnv, false, true, true, Path.GetFileName(oTempFilename),false);

                        if (oMessages != null)
                        {
                            // The wait message is ended before the modal download form opens, so
                            // it does not stay on screen during the transfer.
                            oMessages.EndSpecialMessage();
                        }
                        frmDownloadUpload.ShowDialog();
                    }
                }
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// Follows the same flow as SwitchConfig, using the switch-firmware message. Unlike the
        /// other handlers, any exception is shown to the user with its full text. A missing handler
        /// appears that way too, because the handler is used without a null check.
        /// </summary>
        private void SwitchFirmWare()
        {
            CMagicPanelCommunicationHandler oCHandler = null;
            CConnectionTypeProcessor ConProc = null;
            try
            {
                oCHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                ConProc = oCHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
                CSwitchFirmwareMsgs Proc = (CSwitchFirmwareMsgs)ConProc.GetMessageProcessor(((Byte)CTransferMessageIdentifier.SwitchFirmwareMessageId).ToString());

                CSingleTimeOutForm frmSingleTimeoutForm = new CSingleTimeOutForm(m_oEnv, Proc);
                frmSingleTimeoutForm.ShowDialog();

                // Chains into Reboot(false, ...) like SwitchConfig, passing on the message the
                // timeout form displayed.
                if (frmSingleTimeoutForm.RebootPanel == true)
                {
                    Reboot(false, frmSingleTimeoutForm.SuccessMessageDisplayed);
                }
            }
            catch (Exception oEx)
            {
                MessageBox.Show(oEx.ToString());
            }
        }

        /// <summary>
        /// The connection processor is requested before the null check, so a missing handler throws
        /// and is silently caught.
        /// </summary>
        private void GetFirmWare()
        {
            CMagicPanelCommunicationHandler oCHandler = null;
            CConnectionTypeProcessor ConProc = null;
            try
            {
                oCHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                ConProc = oCHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
                if (oCHandler != null)
                {
                    CGetFirmwareMsgs Proc = (CGetFirmwareMsgs)ConProc.GetMessageProcessor(((Byte)CTransferMessageIdentifier.GetFirmwareMessageId).ToString());
                    CSingleTimeOutForm frmSingleTimeoutForm = new CSingleTimeOutForm(m_oEnv, Proc);
                    frmSingleTimeoutForm.ShowDialog();
                }
            }
            catch (Exception )
            {
            }
        }
        /// <summary>
        /// Opens auto-detection for the panel the handler reports as connected, using flags (false,
        /// true, false, false). A missing handler throws here, and nothing catches it in this
        /// method.
        /// </summary>
        private void GetTopology()
        {
            CMagicPanelCommunicationHandler oCHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);

            CAutoDetection frmAutoDetection = new CAutoDetection(m_oEnv, oCHandler.PanelConnectedTo, false, true, false, false);
            frmAutoDetection.ShowDialog();
        }
        /// <summary>
        /// Asks for OK/Cancel confirmation with resource 93625 first. It then opens auto-detection
        /// with the same flags as GetModulelist but without the in-form warning.
        /// </summary>
        private void FullAutoDetWithRLSN()
        {
            CMagicPanelCommunicationHandler oCHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
            if (CMessageBox.Show(m_oEnv.GetResource(93625), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                CAutoDetection frmAutoDetection = new CAutoDetection(m_oEnv, oCHandler.PanelConnectedTo, true, false, false, false);
                frmAutoDetection.ShowDialog();
            }
        }

        /// <summary>
        /// Uses the same auto-detection flags as FullAutoDetWithRLSN but asks no prior question;
        /// instead the form itself shows warning resource 93624.
        /// </summary>
        private void GetModulelist()
        {
            CMagicPanelCommunicationHandler oCHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);

            CAutoDetection frmAutoDetection = new CAutoDetection(m_oEnv, oCHandler.PanelConnectedTo, true, false, false, false);
            frmAutoDetection.DisplayAutoDetectionWarning = true;
            frmAutoDetection.WaringToDisplay = m_oEnv.GetResource(93624);
            frmAutoDetection.ShowDialog();
        }

        #endregion
        #region ProcessButton
        /// <summary>
        /// Compares the tag against each known constant with string equality and runs at most one
        /// handler. Unknown tags fall through and do nothing. The method returns false for every
        /// tag.
        /// </summary>
        public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
        {
            if (m_oToolBarManager == null)
            {
                m_oToolBarManager = (CMagicPanelToolBarOperationsManager)m_oEnv.GetObject(CEnvironmentClassKeys.OperationsManagerKey);
				
            }
            if (ButtonTag == MagicPanelSpecificButtonTags.GetConfig)
            {
                GetConfig();
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.Connect)
            {
                // Each Connect click builds a new handler with the value 300 and the
                // communication-object key. CreateAllObjects runs before the connect form is
                // shown.
                CMagicPanelCommunicationHandler oCHandler = new CMagicPanelCommunicationHandler(m_oEnv, 300, CEnvironmentClassKeys.CommunicationObject);
                oCHandler.CreateAllObjects();
                CConnect frmConnect = new CConnect(m_oEnv);
                frmConnect.ShowDialog();
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.Disconnect)
            {
                // The disconnect form opens only when the user answers Yes to question 90350.
                if (CMessageBox.Show(m_oEnv.GetResource(90350), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    CDisconnect frmDisconnect = new CDisconnect(m_oEnv);
                    frmDisconnect.ShowDialog();
                }
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.RemortTerminal)
            {
                RemortTerminal();
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.SendRecv)
            {
                SendRecv();
            
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.Reboot)
            {
                Reboot();
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.SwitchConfig)
            {
                SwitchConfig();
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.DownloadFirmware)
            {
                DownloadFirmWare();
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.SwitchFirmware)
            {
                SwitchFirmWare();
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.GetFirmware)
            {
                GetFirmWare();
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.GetTopology)
            {
                GetTopology();
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.GetModulelist)
            {
                GetModulelist();
            }
            else if (ButtonTag == MagicPanelSpecificButtonTags.FullAutoDet_With_Redunt_LSN)
            {
                FullAutoDetWithRLSN();
            }
            return false;
        }
        #endregion

       
    }
}
