/*
 * Shows a modal progress window that sends one Transfer Tool request to the panel, counts down
 * while it waits for the reply, and drives any follow-up requests that the reply calls for. Load
 * picks the send call from the main processor's message type and attaches the External callbacks.
 * Replies arrive through ExternalOnSuccess, ExternalOnError and ExternalOnProcessing, which
 * marshal to the UI thread and run OnSuccess, OnError or OnProcessing. OnSuccess either closes the
 * form or, for chains such as reboot, connect, login, hooks up the next processor and keeps the
 * form open. A timer counts m_iTimeOutIn down and progress replies reset it. On timeout, on Cancel
 * and on closing, outstanding messages are withdrawn and an abort may be sent.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.TransferToolMessages;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
    /// <summary>
    /// Summary description for SingleTimeOutForm.
    /// </summary>
    public class CSingleTimeOutForm : CGeneralForm
    {
        /// <summary>
        /// Looks up the abort processor from the Transfer Tool processor by its message id written
        /// as a decimal string. Any failure, including a null TransferToolMessagesProcessors,
        /// yields null instead of an exception.
        /// </summary>
        protected CAbortMessage AbortMessage
        {
            get
            {
                try
                {
                    // The id is narrowed to byte before ToString, so the key is numeric text: an
                    // id of 7 becomes "7", not the enum member name.
                    return (CAbortMessage)TransferToolMessagesProcessors.GetMessageProcessor(((byte)(TransferToolMsgIds.AbortMessage)).ToString());
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Same lookup for the logout processor, returning null on any failure.
        /// </summary>
        protected CLogoutMessage LogOutMessage
        {
            get
            {
                try
                {
                    return (CLogoutMessage)TransferToolMessagesProcessors.GetMessageProcessor(((byte)(TransferToolMsgIds.Logout)).ToString());
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Login processor lookup. OnError and OnSuccess set Passcode and CallBackNo through this
        /// getter and resend the login, and each access performs a fresh lookup.
        /// </summary>
        protected CLoginMessageProcessor LogInMessage
        {
            get
            {
                try
                {
                    return (CLoginMessageProcessor)TransferToolMessagesProcessors.GetMessageProcessor(((byte)(TransferToolMsgIds.LoginMessage)).ToString());
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Connect processor, wired up by OnSuccess to reconnect after a reboot or disconnect on a
        /// non-direct connection. Returns null on failure.
        /// </summary>
        protected CConnectMessageProcessor ConnectMessage
        {
            get
            {
                try
                {
                    return (CConnectMessageProcessor)TransferToolMessagesProcessors.GetMessageProcessor(((byte)(TransferToolMsgIds.Connect)).ToString());
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Disconnect processor, sent by OnSuccess once a logout reply succeeds.
        /// </summary>
        protected CDisconnectMessage DisconnectMessage
        {
            get
            {
                try
                {
                    return (CDisconnectMessage)TransferToolMessagesProcessors.GetMessageProcessor(((byte)(TransferToolMsgIds.Disconnect)).ToString());
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Reboot processor. OnSuccess reads its SuccessMessage for the final text shown after a
        /// disconnect or a reconnect login.
        /// </summary>
        protected CRebootMessage RebootMessage
        {
            get
            {
                try
                {
                    return (CRebootMessage)TransferToolMessagesProcessors.GetMessageProcessor(((byte)(TransferToolMsgIds.Reboot)).ToString());
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

#region "Protected members"

        private CConnectionTypeProcessorTransferTool m_oTTMProcessor; // This is a reference to the Transfer Tool message processor held by the connection processor
        /// <summary>
        /// Fetched lazily from CommunicationHandler and cached. If the handler is null, the method
        /// call on it throws, the catch returns null, and nothing is cached. Once cached, the
        /// reference is kept even if the handler later reports BeingDisposed.
        /// </summary>
        protected CConnectionTypeProcessorTransferTool TransferToolMessagesProcessors
        {
            get
            {
                try
                {
                    if (m_oTTMProcessor == null)
                    {
                        m_oTTMProcessor = (CConnectionTypeProcessorTransferTool)CommunicationHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
                    }
                    return m_oTTMProcessor;
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }

        private CMagicPanelCommunicationHandler m_oCommunicationHandler;
        /// <summary>
        /// Fetched from the environment on first use and cached. When the handler reports
        /// BeingDisposed, the cache is cleared and null is returned, so the next access fetches
        /// again. If the environment returns null, reading BeingDisposed throws and the catch
        /// returns null.
        /// </summary>
        protected CMagicPanelCommunicationHandler CommunicationHandler
        {	
            get
            {
                try
                {
                    if (m_oCommunicationHandler == null)
                    {
                        m_oCommunicationHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                    }
                    if (m_oCommunicationHandler.BeingDisposed == true)
                    {
                        // nullify this reference as the object is being disposed of
                        m_oCommunicationHandler = null;
                    }
                    return m_oCommunicationHandler;
                }
                catch (System.Exception)
                {
                    return null;
                }
            }
        }
        private string m_sAdditionalInformationforReboot; // To hold any information that needs to be displayed as a message after a successful reboot (used in the send configuration module)
        /// <summary>
        /// Set only when a configuration or firmware switch completes. When RebootPanel is true,
        /// the message box is skipped and the text is left here for the caller.
        /// </summary>
        private string m_sSuccessMessageDisplayed;

        /// <summary>
        /// Prefix for the countdown text, loaded lazily from a resource by TimeOutString. The
        /// constructor clears it so the first read loads it.
        /// </summary>
        private string m_sTimeOutString;
        /// <summary>
        /// Tick count that a full countdown starts from. The constructor sets 10, so with the 1000
        /// ms interval the form times out about ten seconds after the last reset.
        /// </summary>
        private int m_iMaxNoOfTimeTicks;
        /// <summary>
        /// Remaining ticks. Each timer tick decrements it, and StartTimer(true), ResetTimeOut and
        /// the MaxNoOfTimeTicks setter restore it to the full count.
        /// </summary>
        private int m_iTimeOutIn;

        private System.Windows.Forms.Button m_oCancel;
        private System.Windows.Forms.GroupBox m_oMainOperation;
		private System.Windows.Forms.StatusBar m_oStatusBar;
        /// <summary>
        /// The designer sets Maximum to 2. Load adds one after sending and OnSuccess adds one on
        /// the reply, which fills the bar for single-request operations. Reboot and switch flows
        /// raise Maximum to their own step counts.
        /// </summary>
        private System.Windows.Forms.ProgressBar m_oMainOperationProgressBar;
		private System.Windows.Forms.StatusBarPanel m_oTimeOutPanel;
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread, so m_oTimer_Tick can update controls
		/// and call Close directly.
		/// </summary>
		private System.Windows.Forms.Timer m_oTimer;
		private System.Windows.Forms.Label m_oMainOperationBeingPerformed;
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When false, a timeout closes the form without the error message box. The constructor
        /// sets it to true.
        /// </summary>
        private bool m_bDisPlayTimeOutMessage;
        #endregion

        #region "Public Members"
        /// <summary>
        /// Timer interval in milliseconds, read from and written to the timer itself. The designer
        /// default is 1000.
        /// </summary>
        public int TimerValue
		{
			get { return m_oTimer.Interval; }
			set { m_oTimer.Interval = value; }
		}

        /// <summary>
        /// Setting this also restarts the countdown: setting 30 mid-wait leaves TimeOutIn at 30.
        /// </summary>
        public int MaxNoOfTimeTicks
		{
			get
			{
				return m_iMaxNoOfTimeTicks;
			}
			set
			{
				m_iMaxNoOfTimeTicks = value;
				m_iTimeOutIn		= m_iMaxNoOfTimeTicks;
			}
		}

        public int TimeOutIn
        {
            get { return m_iTimeOutIn; }
        }

        /// <summary>
        /// Resolved on first read and cached in m_sTimeOutString. The status panel shows it
        /// followed by TimeOutIn.
        /// </summary>
        public string TimeOutString
        {
            get
            {
                if (m_sTimeOutString == null)
                {
                    m_sTimeOutString = m_oEnv.GetResource(90863);
                }
                return m_sTimeOutString;
            }
        }

        /// <summary>
        /// Text placed before the reboot success message. OnSuccess joins the two with " - ", and
        /// the direct-connection reboot branch clears this field after use.
        /// </summary>
        public string AdditionalInformationforReboot
        {
            get { return m_sAdditionalInformationforReboot; }
            set { m_sAdditionalInformationforReboot = value;  }
        }

        public string SuccessMessageDisplayed
        {
            get { return m_sSuccessMessageDisplayed; }
        }

        /// <summary>
        /// Copied from the switch dialog when the user confirms it. When true, the switch success
        /// message box is suppressed.
        /// </summary>
        public bool RebootPanel
        {
            get { return m_bRebootPanel; }
        }

        /// <summary>
        /// Passed to SendRebootMessage in Load. It stays 0 unless set before the form loads.
        /// </summary>
        public ushort RebootTimeoutValue
        {
            get { return m_iTimeOutValue; }
            set { m_iTimeOutValue = value; }
        }

        #endregion

        #region "Private members"

        /// <summary>
        /// The processor this form was opened for. Its message type selects the send call in Load
        /// and most branches in OnSuccess. CancelFunctionality sets it to null.
        /// </summary>
        private CMessageProcessor m_oMessageProcessor;
        /// <summary>
        /// Processors sent by this form besides the main one, kept index-aligned with
        /// m_oAdditionalMessageNumbers so entry i of each list describes the same sent message.
        /// Both lists must be added to and removed from together.
        /// </summary>
        private ArrayList m_oAdditionalMessageProcessors;
        private ArrayList m_oAdditionalMessageNumbers;

        private bool m_bMessageSent;
        private bool m_bReplyReceived;
        /// <summary>
        /// Sequence number returned by the send call in Load. CancelFunctionality uses it to remove
        /// the main request from the outstanding list.
        /// </summary>
        private byte m_iMessageNumber;
		
        /// <summary>
        /// Delegates bound to this form's own handlers. The External methods pass them to
        /// BeginInvoke so callbacks from the communication side run on the UI thread.
        /// </summary>
        private CCommunicationDelegates.OnError m_oOnError;
        private CCommunicationDelegates.OnSuccess m_oOnSuccess;
        private CCommunicationDelegates.OnProcessing m_oOnProcess;

        /// <summary>
        /// When true, closing stops all communication instead of withdrawing individual messages.
        /// The non-direct reboot branch sets it, and a successful login afterwards clears it.
        /// </summary>
        private bool m_bDropConnectionOnClose;
        private bool m_bRebootPanel;
        /// <summary>
        /// While true, the timer tick does not decrement the countdown. The constructor sets it to
        /// false.
        /// </summary>
        private bool m_bDoNotTimeOut;

        private ushort m_iTimeOutValue;

        #endregion

        #region Constructors
        /// <summary>
        /// Designer constructor: it only creates the controls, so the message processor and both
        /// lists stay null.
        /// </summary>
        public CSingleTimeOutForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Main constructor: stores the processor to send and sets the defaults (10 ticks, timeout
        /// message on, no reboot, no drop-on-close). Nothing is sent until the Load event.
        /// </summary>
        public CSingleTimeOutForm(Common.CEnvironmentClass oEnv, CMessageProcessor oMessageProcessor)
            : base(oEnv)
        {
			//
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            m_iMaxNoOfTimeTicks = 10;
            m_iTimeOutIn = m_iMaxNoOfTimeTicks;
            m_sTimeOutString = null;
            m_bDisPlayTimeOutMessage = true;

            m_oMessageProcessor = oMessageProcessor;

            m_bMessageSent = false;
            m_bReplyReceived = false;

            m_iMessageNumber = 0;

            // The handlers are wrapped once here so the External methods can hand them to
            // BeginInvoke.
            m_oOnError = new CCommunicationDelegates.OnError(this.OnError);
            m_oOnSuccess = new CCommunicationDelegates.OnSuccess(this.OnSuccess);
            m_oOnProcess = new CCommunicationDelegates.OnProcessing(this.OnProcessing);

            m_oAdditionalMessageProcessors = new ArrayList();
            m_oAdditionalMessageNumbers = new ArrayList();

            m_bRebootPanel = false;
            m_bDoNotTimeOut = false;
            m_bDropConnectionOnClose = false;
            m_iTimeOutValue = 0;
            m_sAdditionalInformationforReboot = null;
            m_sSuccessMessageDisplayed = null;
        }
        #endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose releases the components container. The timer belongs to it
			// because it was created with that container.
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CSingleTimeOutForm));
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_oMainOperation = new System.Windows.Forms.GroupBox();
			this.m_oMainOperationProgressBar = new System.Windows.Forms.ProgressBar();
			this.m_oMainOperationBeingPerformed = new System.Windows.Forms.Label();
			this.m_oStatusBar = new System.Windows.Forms.StatusBar();
			this.m_oTimeOutPanel = new System.Windows.Forms.StatusBarPanel();
			this.m_oTimer = new System.Windows.Forms.Timer(this.components);
			this.m_oMainOperation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_oTimeOutPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// m_oCancel
			// 
			this.m_oCancel.AccessibleDescription = resources.GetString("m_oCancel.AccessibleDescription");
			this.m_oCancel.AccessibleName = resources.GetString("m_oCancel.AccessibleName");
			this.m_oCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCancel.Anchor")));
			this.m_oCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCancel.BackgroundImage")));
			this.m_oCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCancel.Dock")));
			this.m_oCancel.Enabled = ((bool)(resources.GetObject("m_oCancel.Enabled")));
			this.m_oCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oCancel.FlatStyle")));
			this.m_oCancel.Font = ((System.Drawing.Font)(resources.GetObject("m_oCancel.Font")));
			this.m_oCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_oCancel.Image")));
			this.m_oCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCancel.ImageAlign")));
			this.m_oCancel.ImageIndex = ((int)(resources.GetObject("m_oCancel.ImageIndex")));
			this.m_oCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCancel.ImeMode")));
			this.m_oCancel.Location = ((System.Drawing.Point)(resources.GetObject("m_oCancel.Location")));
			this.m_oCancel.Name = "m_oCancel";
			this.m_oCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCancel.RightToLeft")));
			this.m_oCancel.Size = ((System.Drawing.Size)(resources.GetObject("m_oCancel.Size")));
			this.m_oCancel.TabIndex = ((int)(resources.GetObject("m_oCancel.TabIndex")));
			this.m_oCancel.Text = resources.GetString("m_oCancel.Text");
			this.m_oCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCancel.TextAlign")));
			this.m_oCancel.Visible = ((bool)(resources.GetObject("m_oCancel.Visible")));
			this.m_oCancel.Click += new System.EventHandler(this.m_oCancel_Click);
			// 
			// m_oMainOperation
			// 
			this.m_oMainOperation.AccessibleDescription = resources.GetString("m_oMainOperation.AccessibleDescription");
			this.m_oMainOperation.AccessibleName = resources.GetString("m_oMainOperation.AccessibleName");
			this.m_oMainOperation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainOperation.Anchor")));
			this.m_oMainOperation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainOperation.BackgroundImage")));
			this.m_oMainOperation.Controls.Add(this.m_oMainOperationProgressBar);
			this.m_oMainOperation.Controls.Add(this.m_oMainOperationBeingPerformed);
			this.m_oMainOperation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oMainOperation.Dock")));
			this.m_oMainOperation.Enabled = ((bool)(resources.GetObject("m_oMainOperation.Enabled")));
			this.m_oMainOperation.Font = ((System.Drawing.Font)(resources.GetObject("m_oMainOperation.Font")));
			this.m_oMainOperation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oMainOperation.ImeMode")));
			this.m_oMainOperation.Location = ((System.Drawing.Point)(resources.GetObject("m_oMainOperation.Location")));
			this.m_oMainOperation.Name = "m_oMainOperation";
			this.m_oMainOperation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainOperation.RightToLeft")));
			this.m_oMainOperation.Size = ((System.Drawing.Size)(resources.GetObject("m_oMainOperation.Size")));
			this.m_oMainOperation.TabIndex = ((int)(resources.GetObject("m_oMainOperation.TabIndex")));
			this.m_oMainOperation.TabStop = false;
			this.m_oMainOperation.Text = resources.GetString("m_oMainOperation.Text");
			this.m_oMainOperation.Visible = ((bool)(resources.GetObject("m_oMainOperation.Visible")));
			// 
			// m_oMainOperationProgressBar
			// 
			this.m_oMainOperationProgressBar.AccessibleDescription = resources.GetString("m_oMainOperationProgressBar.AccessibleDescription");
			this.m_oMainOperationProgressBar.AccessibleName = resources.GetString("m_oMainOperationProgressBar.AccessibleName");
			this.m_oMainOperationProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainOperationProgressBar.Anchor")));
			this.m_oMainOperationProgressBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainOperationProgressBar.BackgroundImage")));
			this.m_oMainOperationProgressBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oMainOperationProgressBar.Dock")));
			this.m_oMainOperationProgressBar.Enabled = ((bool)(resources.GetObject("m_oMainOperationProgressBar.Enabled")));
			this.m_oMainOperationProgressBar.Font = ((System.Drawing.Font)(resources.GetObject("m_oMainOperationProgressBar.Font")));
			this.m_oMainOperationProgressBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oMainOperationProgressBar.ImeMode")));
			this.m_oMainOperationProgressBar.Location = ((System.Drawing.Point)(resources.GetObject("m_oMainOperationProgressBar.Location")));
			this.m_oMainOperationProgressBar.Maximum = 2;
			this.m_oMainOperationProgressBar.Name = "m_oMainOperationProgressBar";
			this.m_oMainOperationProgressBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainOperationProgressBar.RightToLeft")));
			this.m_oMainOperationProgressBar.Size = ((System.Drawing.Size)(resources.GetObject("m_oMainOperationProgressBar.Size")));
			this.m_oMainOperationProgressBar.TabIndex = ((int)(resources.GetObject("m_oMainOperationProgressBar.TabIndex")));
			this.m_oMainOperationProgressBar.Text = resources.GetString("m_oMainOperationProgressBar.Text");
			this.m_oMainOperationProgressBar.Visible = ((bool)(resources.GetObject("m_oMainOperationProgressBar.Visible")));
			// 
			// m_oMainOperationBeingPerformed
			// 
			this.m_oMainOperationBeingPerformed.AccessibleDescription = resources.GetString("m_oMainOperationBeingPerformed.AccessibleDescription");
			this.m_oMainOperationBeingPerformed.AccessibleName = resources.GetString("m_oMainOperationBeingPerformed.AccessibleName");
			this.m_oMainOperationBeingPerformed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainOperationBeingPerformed.Anchor")));
			this.m_oMainOperationBeingPerformed.AutoSize = ((bool)(resources.GetObject("m_oMainOperationBeingPerformed.AutoSize")));
			this.m_oMainOperationBeingPerformed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oMainOperationBeingPerformed.Dock")));
			this.m_oMainOperationBeingPerformed.Enabled = ((bool)(resources.GetObject("m_oMainOperationBeingPerformed.Enabled")));
			this.m_oMainOperationBeingPerformed.Font = ((System.Drawing.Font)(resources.GetObject("m_oMainOperationBeingPerformed.Font")));
			this.m_oMainOperationBeingPerformed.Image = ((System.Drawing.Image)(resources.GetObject("m_oMainOperationBeingPerformed.Image")));
			this.m_oMainOperationBeingPerformed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oMainOperationBeingPerformed.ImageAlign")));
			this.m_oMainOperationBeingPerformed.ImageIndex = ((int)(resources.GetObject("m_oMainOperationBeingPerformed.ImageIndex")));
			this.m_oMainOperationBeingPerformed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oMainOperationBeingPerformed.ImeMode")));
			this.m_oMainOperationBeingPerformed.Location = ((System.Drawing.Point)(resources.GetObject("m_oMainOperationBeingPerformed.Location")));
			this.m_oMainOperationBeingPerformed.Name = "m_oMainOperationBeingPerformed";
			this.m_oMainOperationBeingPerformed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainOperationBeingPerformed.RightToLeft")));
			this.m_oMainOperationBeingPerformed.Size = ((System.Drawing.Size)(resources.GetObject("m_oMainOperationBeingPerformed.Size")));
			this.m_oMainOperationBeingPerformed.TabIndex = ((int)(resources.GetObject("m_oMainOperationBeingPerformed.TabIndex")));
			this.m_oMainOperationBeingPerformed.Text = resources.GetString("m_oMainOperationBeingPerformed.Text");
			this.m_oMainOperationBeingPerformed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oMainOperationBeingPerformed.TextAlign")));
			this.m_oMainOperationBeingPerformed.Visible = ((bool)(resources.GetObject("m_oMainOperationBeingPerformed.Visible")));
			// 
			// m_oStatusBar
			// 
			this.m_oStatusBar.AccessibleDescription = resources.GetString("m_oStatusBar.AccessibleDescription");
			this.m_oStatusBar.AccessibleName = resources.GetString("m_oStatusBar.AccessibleName");
			this.m_oStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oStatusBar.Anchor")));
			this.m_oStatusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oStatusBar.BackgroundImage")));
			this.m_oStatusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oStatusBar.Dock")));
			this.m_oStatusBar.Enabled = ((bool)(resources.GetObject("m_oStatusBar.Enabled")));
			this.m_oStatusBar.Font = ((System.Drawing.Font)(resources.GetObject("m_oStatusBar.Font")));
			this.m_oStatusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oStatusBar.ImeMode")));
			this.m_oStatusBar.Location = ((System.Drawing.Point)(resources.GetObject("m_oStatusBar.Location")));
			this.m_oStatusBar.Name = "m_oStatusBar";
			this.m_oStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							this.m_oTimeOutPanel});
			this.m_oStatusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oStatusBar.RightToLeft")));
			this.m_oStatusBar.ShowPanels = true;
			this.m_oStatusBar.Size = ((System.Drawing.Size)(resources.GetObject("m_oStatusBar.Size")));
			this.m_oStatusBar.SizingGrip = false;
			this.m_oStatusBar.TabIndex = ((int)(resources.GetObject("m_oStatusBar.TabIndex")));
			this.m_oStatusBar.Text = resources.GetString("m_oStatusBar.Text");
			this.m_oStatusBar.Visible = ((bool)(resources.GetObject("m_oStatusBar.Visible")));
			// 
			// m_oTimeOutPanel
			// 
			this.m_oTimeOutPanel.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oTimeOutPanel.Alignment")));
			this.m_oTimeOutPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.m_oTimeOutPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("m_oTimeOutPanel.Icon")));
			this.m_oTimeOutPanel.MinWidth = ((int)(resources.GetObject("m_oTimeOutPanel.MinWidth")));
			this.m_oTimeOutPanel.Text = resources.GetString("m_oTimeOutPanel.Text");
			this.m_oTimeOutPanel.ToolTipText = resources.GetString("m_oTimeOutPanel.ToolTipText");
			this.m_oTimeOutPanel.Width = ((int)(resources.GetObject("m_oTimeOutPanel.Width")));
			// 
			// m_oTimer
			// 
			this.m_oTimer.Interval = 1000;
			this.m_oTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);
			// 
			// CSingleTimeOutForm
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_oMainOperation);
			this.Controls.Add(this.m_oStatusBar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CSingleTimeOutForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CSingleTimeOutForm_Closing);
			this.Load += new System.EventHandler(this.SingleTimeOutForm_Load);
			this.m_oMainOperation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_oTimeOutPanel)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Starts or resumes the countdown. With bReset false, the remaining ticks continue from
        /// where StopTimer left them.
        /// </summary>
        protected void StartTimer(bool bReset)
		{
			if (bReset)
			{
				m_iTimeOutIn = m_iMaxNoOfTimeTicks;
			}
			m_oTimer.Start();
			return;
		}

		protected void StopTimer()
		{
			m_oTimer.Stop();
			return;
		}

		/// <summary>
		/// Restores the full tick count without starting or stopping the timer. OnProcessing uses
		/// it so each progress reply gives another full timeout.
		/// </summary>
		protected void ResetTimeOut()
		{
			m_iTimeOutIn = MaxNoOfTimeTicks;
			return;
		}

		// This method will remove all delegates and cancel messages
		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			// The timer is stopped first so a tick cannot time out while messages are being
			// cancelled. The form closes even if cancelling throws.
			try
			{
                StopTimer();
				CancelFunctionality();					
				// Close raises Closing, which calls CancelFunctionality again. By then the
				// processor and lists are null, so that call finds nothing left to withdraw.
				Close();
			}
			catch(System.Exception oEx)
			{
				CExceptionLogger.WriteException(this.ToString() + "::m_oTimer_Tick", oEx, false);
				Close();
			}
		}

		/// <summary>
		/// Withdraws every outstanding request this form sent and detaches its callbacks, so late
		/// replies no longer reach the form. If any removal reports true, one abort command is sent
		/// after the loop.
		/// </summary>
		protected virtual void CancelFunctionality()
		{
			int iIndex = 0;
			bool bAbortIsNeeded = false;

			// With no live handler there is nothing to withdraw, so only the lists are dropped.
			if (CommunicationHandler == null || CommunicationHandler.BeingDisposed == true)
			{
				m_oAdditionalMessageNumbers.Clear();
				m_oAdditionalMessageProcessors.Clear();
				m_oAdditionalMessageNumbers = null;
				m_oAdditionalMessageProcessors = null;
				return;
			}			
	
			if(m_oMessageProcessor != null)
			{
				// RemoveSentMessage is keyed by message type and sequence number. A true result
				// marks that an abort must follow.
				if (TransferToolMessagesProcessors.RemoveSentMessage(m_oMessageProcessor.MessageType, m_iMessageNumber) == true)
				{
					bAbortIsNeeded = true;
				}
				m_bMessageSent = false;
				m_bReplyReceived = false;
				m_oMessageProcessor.OnSuccessDelegate = null;
				m_oMessageProcessor.OnErrorDelegate = null;
				m_oMessageProcessor.OnProcessDelegate = null;
				m_oMessageProcessor = null;
			}		

			// Both lists are read at the same index, which relies on them staying aligned.
			if(m_oAdditionalMessageNumbers != null)
			{
				for(iIndex = 0; iIndex < m_oAdditionalMessageNumbers.Count; iIndex++)
				{
					if(TransferToolMessagesProcessors.RemoveSentMessage(((CMessageProcessor)m_oAdditionalMessageProcessors[iIndex]).MessageType, 
                        (byte)m_oAdditionalMessageNumbers[iIndex]) == true)
					{
						bAbortIsNeeded = true;
					}
					((CMessageProcessor)m_oAdditionalMessageProcessors[iIndex]).OnSuccessDelegate	= null;
                    ((CMessageProcessor)m_oAdditionalMessageProcessors[iIndex]).OnErrorDelegate	= null;
                    ((CMessageProcessor)m_oAdditionalMessageProcessors[iIndex]).OnProcessDelegate	= null;
				}

				// The abort also covers a removed main request, but it is sent only from inside
				// this block, while the lists exist. A failure to send it is ignored.
				if(bAbortIsNeeded)
				{
					try
					{
						AbortMessage.SendAbortCommand();
					}
					catch(System.Exception)
					{
					}					
				}

				// The lists are set to null, so a later call skips this block.
				m_oAdditionalMessageNumbers.Clear();
				m_oAdditionalMessageProcessors.Clear();
				m_oAdditionalMessageNumbers = null;
				m_oAdditionalMessageProcessors = null;		   
			}
		}

		/// <summary>
		/// Called from the communication side. BeginInvoke runs OnError on the UI thread, and
		/// EndInvoke blocks the caller until it has finished.
		/// </summary>
		public virtual void ExternalOnError(CMessageProcessor oMessageProcessor, byte oErrorCode, object oData)
		{
			EndInvoke(BeginInvoke(m_oOnError, oMessageProcessor, oErrorCode, oData));
		}

		/// <summary>
		/// Handles a failed reply. The countdown stops and, unless a passcode retry is started, the
		/// reboot flag is cleared and the form closes.
		/// </summary>
		public virtual void OnError(CMessageProcessor oMessageProcessor, byte oErrorCode, object oData)
		{			
			bool bClose = true;
				StopTimer();

			if (oMessageProcessor != null)
			{
				try
				{
					// A failed logout or disconnect stops communication entirely before the form
					// closes.
					if(oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.Logout ||
                        oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.Disconnect)
					{                        
						CommunicationHandler.StopCommunication();
					}
					else if(oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.LoginMessage)
					{
						// For a login failure, oData carries the error code. If it is not a boxed
						// byte, the cast throws and 0 is used instead.
						byte iErrorCode = 0;
						try
						{
							iErrorCode = (byte)oData;
						}
						catch(System.Exception)
						{
							iErrorCode = 0;
						}

						// For a locked or invalid passcode, the user may enter a new one. On OK
						// the login is resent with an empty CallBackNo and the form stays open for
						// that reply.
						if (iErrorCode == (byte)TransferToolErrorCodes.PasscodeLocked ||
                            iErrorCode == (byte)TransferToolErrorCodes.PasscodeInvalid )
						{
							CSmallLoginScreen oSmallLogin = new CSmallLoginScreen(m_oEnv, LogInMessage);
							if (oSmallLogin.ShowDialog() == DialogResult.OK)
							{
								LogInMessage.Passcode = oSmallLogin.NewPassword;
								LogInMessage.CallBackNo = "";
								LogInMessage.SendLoginMessage();   
								// bClose is cleared only after the resend returns, so a send that
								// throws still ends in Close.
								bClose = false;
							}
						}						
					}
				}
				catch(System.Exception)
				{
				}
			}

			if(bClose)
			{
                m_bRebootPanel = false;
				Close();
			}
		}

		/// <summary>
		/// Same UI-thread marshalling as ExternalOnError, for success replies. OnSuccess also
		/// assigns it to follow-up processors.
		/// </summary>
		public virtual void ExternalOnSuccess(CMessageProcessor oMessageProcessor, object oData)
		{
			EndInvoke(BeginInvoke(m_oOnSuccess, oMessageProcessor, oData));
		}

		/// <summary>
		/// Marshals progress notifications. Load registers it for the FK100, idle-mode and reboot
		/// sends, and OnSuccess registers it for the chained connect, disconnect and login.
		/// </summary>
		public virtual void ExternalOnProcessing(CMessageProcessor oMessageProcessor, object oData)
		{
			EndInvoke(BeginInvoke(m_oOnProcess, oMessageProcessor, oData));
		}

		/// <summary>
		/// A progress reply means the panel is still working, so the countdown restarts from full
		/// without changing whether the timer runs.
		/// </summary>
		protected virtual void OnProcessing(CMessageProcessor oMessageProcessor, object oData)
		{
			ResetTimeOut();			
		}

		/// <summary>
		/// Handles a success reply for the main request or any chained one. Branches are tested in
		/// order: some check the main processor's type, others the replying processor's type.
		/// Setting bChangeMessageNumber to true keeps the form open for a further reply; otherwise
		/// the form closes at the end.
		/// </summary>
		protected virtual void OnSuccess(CMessageProcessor oMessageProcessor, object oData)
		{
			try
			{
				bool bChangeMessageNumber   = false;

				// The countdown stops on every reply. Only branches that send a further request
				// restart it.
				StopTimer();

	            m_bReplyReceived = true;

				// Increment the progress bar value by 1
				m_oMainOperationProgressBar.Increment(1);
				this.Refresh();

                // A local copy is extended with the reboot success text, so the stored prefix is
                // left unchanged except where the direct-reboot branch clears it.
                string sAdditionalInformation = m_sAdditionalInformationforReboot;

                // Get-config reply: null data keeps the form open. Otherwise the data table is
                // shown in a dialog and the form closes.
                if (m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.GetPanelConfigurationInformation)
                {
                    m_bMessageSent = false;
                    if (oData == null)
                    {
                        bChangeMessageNumber = true;
                    }
                    else
                    {
                        CConfigFirmwareInfo oConfigInfoForm = new CConfigFirmwareInfo(m_oEnv, true, (System.Data.DataTable)oData);
                        oConfigInfoForm.ShowDialog();
                    }
                }
                else if (m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.ProgramFK100Config ||
                    m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.ProgramFK100Prog)
                {
                    // oData must be a boxed byte holding the count. Any other type throws, and the
                    // catch closes the form.
                    byte iNoOfFKsProgrammed = (byte)oData;
                    string sMessage = null;
                    m_bMessageSent = false;

                    if(m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.ProgramFK100Config)
                    {
                        sMessage = m_oEnv.GetResource(93605);
                    }
                    else
                    {
                        sMessage = m_oEnv.GetResource(93606);
                    }

                    // The text is built as operation text, newline, count label, space, count. A
                    // count of 3 ends with " 3".
                    sMessage += "\n";
                    sMessage += m_oEnv.GetResource(93607) + " " + iNoOfFKsProgrammed.ToString();

                    CMessageBox.Show(sMessage, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.IdleModeOn)
                {
                    m_bMessageSent = false;
                    CMessageBox.Show(m_oEnv.GetResource(93608), 
                        m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
				else if (oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.Reboot)
				{
                    ///////// Handling reboot messages ////////////////
                    m_bMessageSent = false;

                    // Also remove any reboot related messages that were created when the send configuration was issued. THese will ensure that the second
                    // reboot message will not be sent if this reboot response is recvd within the time out period
                    if (m_oAdditionalMessageProcessors.Contains(oMessageProcessor) == true)
                    {
                        // The number is removed by the processor's index before the processor
                        // itself, because IndexOf must still find the processor.
                        m_oAdditionalMessageNumbers.RemoveAt(m_oAdditionalMessageProcessors.IndexOf(oMessageProcessor));
                        m_oAdditionalMessageProcessors.Remove(oMessageProcessor);
                    }

					// Incrementing by Maximum fills the bar, since ProgressBar caps Value at
					// Maximum.
					m_oMainOperationProgressBar.Increment(m_oMainOperationProgressBar.Maximum);
					this.Refresh();

					// Callbacks are cleared so no further reply from this reboot processor reaches
					// the form.
					oMessageProcessor.OnErrorDelegate = null;
					oMessageProcessor.OnSuccessDelegate = null;
                    oMessageProcessor.OnProcessDelegate = null;

					if(CMagicPanelCommunicationHandler.DirectConnection)
					{
                        // We are here because of two situations. One because the user had selected direct reboot from the menu and the second if it is part of 
                        // the send configuration flow which might not be using the TCP/IP connection. In both cases we need to close the application and stop 
                        // communciation. This would have worked if we hadnt implemented keep alive cause in the direct case we dont first get a connect acknowledgement
                        // because the panel will remain silent when in direct connection mode. Earlier keep alive used to be turned on only after a connect acknowledgement
                        // now we turn it on always resulting a lot of keep alives being sent before the reply gets to us. and then we need to remove outstanding messages.
                        // Currently MP Sw2.0.0 does not handle this situation very well.
                        if (sAdditionalInformation != null)
                        {
                            // With a prefix, the shown text is "prefix - success text". Without
                            // one, only the success text is shown.
                            sAdditionalInformation += " - " + ((CRebootMessage)oMessageProcessor).SuccessMessage;
                        }
                        else
                        {
                            sAdditionalInformation = ((CRebootMessage)oMessageProcessor).SuccessMessage;
                        }
                        m_sAdditionalInformationforReboot = null;
                        CMessageBox.Show(sAdditionalInformation, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);						
						CommunicationHandler.StopCommunication(); 
					}
					else
					{                        
                        // Non-direct connection: the form stays open to reconnect. The connect
                        // processor is put in callback mode and wired to this form, the bar
                        // restarts at 0 with the reconnect step count, and closing will now drop
                        // the connection.
                        bChangeMessageNumber = true;
                        ConnectMessage.CallBackMode = true;
                        ConnectMessage.OnSuccessDelegate = this.ExternalOnSuccess;
                        ConnectMessage.OnErrorDelegate = this.ExternalOnError;
						ConnectMessage.OnProcessDelegate = this.ExternalOnProcessing;

						// For the process dialog
						m_oMainOperationBeingPerformed.Text = m_oMainOperationBeingPerformed.Text + " " + m_oEnv.GetResource(93623);
                        m_oMainOperationProgressBar.Value = 0;
                        m_oMainOperationProgressBar.Maximum = (int)ReconnectForRebootingSteps.NoOfSteps;
                        m_bDropConnectionOnClose = true;
					}
				}
                else if (oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.Logout)
                {
                    // A logout success chains a disconnect. Its sequence number goes into the
                    // additional lists so that a cancel or timeout can withdraw it.
                    byte iMessageNumber = 0;
                    bChangeMessageNumber = true;

		            // Remove any reboot related messages that were created when the send configuration was issued. THese will ensure that the second
                    // reboot message will not be sent if this reboot response is recvd within the time out period
                    if (m_oAdditionalMessageProcessors.Contains(oMessageProcessor) == true)
                    {
                        m_oAdditionalMessageNumbers.RemoveAt(m_oAdditionalMessageProcessors.IndexOf(oMessageProcessor));
                        m_oAdditionalMessageProcessors.Remove(oMessageProcessor);
                    }

                    oMessageProcessor.OnErrorDelegate = null;
                    oMessageProcessor.OnSuccessDelegate = null;
                    oMessageProcessor.OnProcessDelegate = null;

                    DisconnectMessage.OnSuccessDelegate = this.ExternalOnSuccess;
                    DisconnectMessage.OnErrorDelegate = this.ExternalOnError;
                    DisconnectMessage.OnProcessDelegate = this.ExternalOnProcessing;
                    DisconnectMessage.ForcedDisconnection = false;
                    DisconnectMessage.SendDisconnectMsg(ref(iMessageNumber));
                    
                    m_oAdditionalMessageNumbers.Add(iMessageNumber);
                    m_oAdditionalMessageProcessors.Add(DisconnectMessage);

                    // The countdown restarts from full for the disconnect reply.
                    StartTimer(true);
                }
				else if (oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.Disconnect)
				{
					// Remove any reboot related messages that were created when the send configuration was issued. THese will ensure that the second
					// reboot message will not be sent if this reboot response is recvd within the time out period
					if (m_oAdditionalMessageProcessors.Contains(oMessageProcessor) == true)
					{
						m_oAdditionalMessageNumbers.RemoveAt(m_oAdditionalMessageProcessors.IndexOf(oMessageProcessor));
						m_oAdditionalMessageProcessors.Remove(oMessageProcessor);
					}

					oMessageProcessor.OnErrorDelegate = null;
					oMessageProcessor.OnSuccessDelegate = null;
                    oMessageProcessor.OnProcessDelegate = null;

					// Direct connection: the reboot success text is shown and communication stops.
					// Otherwise the form waits for a connect reply, with the bar reset to the
					// reconnect step count.
					if(CMagicPanelCommunicationHandler.DirectConnection)
					{
						m_oMainOperationProgressBar.Increment(m_oMainOperationProgressBar.Maximum);

						CMessageBox.Show(RebootMessage.SuccessMessage, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);						
						CommunicationHandler.StopCommunication(); 
					}
					else
					{
                        bChangeMessageNumber = true;
                        ConnectMessage.OnSuccessDelegate = this.ExternalOnSuccess;
                        ConnectMessage.OnErrorDelegate = this.ExternalOnError;
						ConnectMessage.OnProcessDelegate = this.ExternalOnProcessing;
					
						// For the process dialog
                        m_oMainOperationProgressBar.Value = 0;
                        m_oMainOperationProgressBar.Maximum = (int)ReconnectForRebootingSteps.NoOfSteps;
                    }
				}
				else if (oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.Connect)
				{					
					// A connect success chains a login with an empty CallBackNo and restarts the
					// countdown for its reply.
					bChangeMessageNumber = true;

					oMessageProcessor.OnErrorDelegate = null;
					oMessageProcessor.OnSuccessDelegate = null;
                    oMessageProcessor.OnProcessDelegate = null;

                    LogInMessage.OnSuccessDelegate = this.ExternalOnSuccess;
                    LogInMessage.OnErrorDelegate = this.ExternalOnError;
					LogInMessage.OnProcessDelegate = this.ExternalOnProcessing;

                    LogInMessage.CallBackNo = "";
					LogInMessage.SendLoginMessage();    
					
					StartTimer(true);
				}			
				else if (oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.LoginMessage)
				{
					// A login success ends the reconnect chain. The combined message is shown, the
					// drop flag is cleared so closing withdraws messages normally, and the form
					// closes.
					if(sAdditionalInformation != null)
					{
                        sAdditionalInformation += " - " + RebootMessage.SuccessMessage;
					}
					else
					{
                        sAdditionalInformation = RebootMessage.SuccessMessage;
					}

                    m_bDropConnectionOnClose = false;
					m_oMainOperationProgressBar.Increment(m_oMainOperationProgressBar.Maximum);
					this.Refresh();

                    CMessageBox.Show(sAdditionalInformation, m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
                else if (m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.GetDeviceFirmwareVer)
                {
                    // Same rule as the get-config branch (null data keeps the form open), but
                    // firmware data is shown instead.
                    m_bMessageSent = false;
                    if (oData == null)
                    {
                        bChangeMessageNumber = true;
                    }
                    else
                    {
                        CConfigFirmwareInfo oConfigInfoForm = new CConfigFirmwareInfo(m_oEnv, false, (System.Data.DataTable)oData);  
						oConfigInfoForm.ShowDialog();                        
                    }
                }
                else if (m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.SwitchPanelConfiguration)
                {
                    // Two-step switch flow: first the get-config reply started in Load, then the
                    // reply to the switch itself.
                    bChangeMessageNumber = true;  
                    
                    // On the get-config reply, that processor is detached and removed from the
                    // lists, and a dialog lets the user pick the target. OK sends the switch and
                    // restarts the countdown; cancel closes the form.
                    if (oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.GetPanelConfigurationInformation && oData != null)
                    {
                        CSwitchConfigFirmware oSwitchConfigFirmware = new CSwitchConfigFirmware(m_oEnv);
                        
                        oMessageProcessor.OnErrorDelegate = null;
                        oMessageProcessor.OnSuccessDelegate = null;

                        // Removal is by index, so IndexOf must run before Remove. If the processor
                        // is not in the list, RemoveAt(-1) throws and the catch closes the form.
                        m_oAdditionalMessageNumbers.RemoveAt(m_oAdditionalMessageProcessors.IndexOf(oMessageProcessor));
                        m_oAdditionalMessageProcessors.Remove(oMessageProcessor);

                        oSwitchConfigFirmware.MessageProcessorUsed = oMessageProcessor;
                        oSwitchConfigFirmware.DataTableToUse = (System.Data.DataTable)oData;						

						if (oSwitchConfigFirmware.ShowDialog() == DialogResult.OK)
						{
							m_bRebootPanel = oSwitchConfigFirmware.RebootPanel;

                            ((CSwitchConfigMsgs)m_oMessageProcessor).SendSwitchonfigMessage(oSwitchConfigFirmware.SwitchTo);
							StartTimer(true);
						}
						else
						{
							bChangeMessageNumber = false;
						}
                    }
                    else if (oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.SwitchPanelConfiguration)
                    {    
                        // Switch reply: the bar fills and the success text is stored in
                        // SuccessMessageDisplayed. It is shown only when no reboot was chosen, and
                        // then the form closes.
                        bChangeMessageNumber = false; 
						m_oMainOperationProgressBar.Increment(m_oMainOperationProgressBar.Maximum);
						this.Refresh();
                        m_sSuccessMessageDisplayed = m_oEnv.GetResource(90264);
                        if(RebootPanel == false)
                        {
                            CMessageBox.Show(m_oEnv.GetResource(90264),
                                m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else if (m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.SwitchDeviceFirmware)
                {
                    // A firmware switch follows the same two steps as a configuration switch,
                    // starting from the firmware version reply.
                    bChangeMessageNumber = true;  
                    
                    if (oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.GetDeviceFirmwareVer && oData != null)
                    {
                        CSwitchConfigFirmware oSwitchConfigFirmware = new CSwitchConfigFirmware(m_oEnv);

                        oMessageProcessor.OnErrorDelegate = null;
                        oMessageProcessor.OnSuccessDelegate = null;

                        m_oAdditionalMessageNumbers.RemoveAt(m_oAdditionalMessageProcessors.IndexOf(oMessageProcessor));
                        m_oAdditionalMessageProcessors.Remove(oMessageProcessor);

                        oSwitchConfigFirmware.MessageProcessorUsed = oMessageProcessor;
                        oSwitchConfigFirmware.DataTableToUse = (System.Data.DataTable)oData;						

						if (oSwitchConfigFirmware.ShowDialog() == DialogResult.OK)
						{
							m_bRebootPanel = oSwitchConfigFirmware.RebootPanel;

                            ((CSwitchFirmwareMsgs)m_oMessageProcessor).SendSwitchFirmwareMsg(oSwitchConfigFirmware.SwitchTo);
                            StartTimer(true);
						}
						else
						{
							bChangeMessageNumber = false;
						}
                    }
                    else if (oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.SwitchDeviceFirmware)
                    {
                        bChangeMessageNumber = false; 
						m_oMainOperationProgressBar.Increment(m_oMainOperationProgressBar.Maximum);
						this.Refresh();
                        m_sSuccessMessageDisplayed = m_oEnv.GetResource(90290);
                        if(RebootPanel == false)
                        {
                            CMessageBox.Show(m_oEnv.GetResource(90290),
                                m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                
                }

				// Any branch that did not ask to wait closes the form here, including a reply
				// whose type matches no branch.
				if(bChangeMessageNumber == false)
				{
					Close();
				}
			}
			catch(System.Exception)
			{
				// Any exception ends the operation: the countdown stops and the form closes, which
				// runs the Closing cleanup.
				StopTimer();
				Close();
			}
		}

		/// <summary>
		/// Runs once per interval. It decrements the remaining ticks and shows them; on reaching
		/// zero it withdraws outstanding messages, optionally shows the timeout message and closes.
		/// With 10 ticks, the panel shows 9, 8 and so on, and the form closes on the tick that
		/// reaches 0.
		/// </summary>
		private void m_oTimer_Tick(object sender, System.EventArgs e)
		{
			try
			{				
                if (m_bDoNotTimeOut == false)
                {
                    m_iTimeOutIn--;
                }
                m_oTimeOutPanel.Text = TimeOutString + TimeOutIn.ToString();

				// Testing with <= rather than == also covers a count set to zero or below.
				if (m_iTimeOutIn <= 0)
				{
					StopTimer();
					CancelFunctionality();

					if (m_bDisPlayTimeOutMessage)
					{
						CMessageBox.Show(m_oEnv.GetResource(90862),
                            m_oEnv.m_sGeneralCaption,
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					Close();
				}
				else if (CommunicationHandler == null || CommunicationHandler.BeingDisposed == true)
				{
					// A lost or disposing handler also ends the wait, without the timeout message.
					Close();
				}
			}
			catch(System.Exception oEx)
			{
				CExceptionLogger.WriteException(this.ToString() + "::m_oTimer_Tick", oEx, false);
				Close();
			}
		}

		/// <summary>
		/// Runs when the form is first shown. It wires the callbacks, sends the request that
		/// matches the main processor's type, records the sequence number and starts the countdown.
		/// If the type matches no branch, nothing is sent but the countdown still starts.
		/// </summary>
		private void SingleTimeOutForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				byte	 iMessageNumber		= 0;

				this.Text = m_oEnv.m_sGeneralCaption;

				// Only the success and error callbacks are set here. The progress callback is
				// added per type below.
				m_oMessageProcessor.OnSuccessDelegate = this.ExternalOnSuccess;
				m_oMessageProcessor.OnErrorDelegate = this.ExternalOnError;

                if(m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.GetPanelConfigurationInformation)
                {                            
                    // Get-config: display and configuration node update are turned on, and
                    // CalledFromSwitchConfig is turned off.
                    m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(90860);
                    ((CGetConfigInfo)m_oMessageProcessor).CalledFromSwitchConfig = false;
                    ((CGetConfigInfo)m_oMessageProcessor).DisplayConfigInformation = true;
                    ((CGetConfigInfo)m_oMessageProcessor).UpdateConfigNode = true;
                    ((CGetConfigInfo)m_oMessageProcessor).SendGetConfigMsg(ref(iMessageNumber));
                }
                else if(m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.GetDeviceFirmwareVer)
                {                            
                    m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(90861);
                    ((CGetFirmwareMsgs)m_oMessageProcessor).CalledFromSwitchConfig = false;
                    ((CGetFirmwareMsgs)m_oMessageProcessor).SendGetFirmwareMsg(ref(iMessageNumber));
                }
                else if(m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.SwitchPanelConfiguration)
                {
                    // A configuration switch first requests the current configuration through the
                    // get-config processor. That request is tracked in the additional lists, and
                    // its reply opens the switch dialog in OnSuccess.
                    CGetConfigInfo oGetConfigProcessor = (CGetConfigInfo)TransferToolMessagesProcessors.GetMessageProcessor(
                        ((byte)TransferToolMsgIds.GetPanelConfigurationInformation).ToString());
                    m_oMainOperationProgressBar.Maximum = (int)SwitchConfigSteps.NoOfSteps;
                    m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(93600);
                    oGetConfigProcessor.CalledFromSwitchConfig = true;
                    oGetConfigProcessor.OnSuccessDelegate = this.ExternalOnSuccess;
                    oGetConfigProcessor.OnErrorDelegate = this.ExternalOnError;
                    oGetConfigProcessor.SendGetConfigMsg(ref(iMessageNumber));
                    m_oAdditionalMessageProcessors.Add(oGetConfigProcessor);
                    m_oAdditionalMessageNumbers.Add(iMessageNumber);
                }
                else if(m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.SwitchDeviceFirmware)
                {
                    CGetFirmwareMsgs oGetFirmwareMsgProcessor = (CGetFirmwareMsgs)TransferToolMessagesProcessors.GetMessageProcessor(
                        ((byte)TransferToolMsgIds.GetDeviceFirmwareVer).ToString());
                    m_oMainOperationProgressBar.Maximum = (int)SwitchConfigSteps.NoOfSteps;
                    m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(93601);
                    oGetFirmwareMsgProcessor.CalledFromSwitchConfig = true;
                    oGetFirmwareMsgProcessor.OnSuccessDelegate = this.ExternalOnSuccess;
                    oGetFirmwareMsgProcessor.OnErrorDelegate = this.ExternalOnError;
                    oGetFirmwareMsgProcessor.SendGetFirmwareMsg(ref(iMessageNumber));
                    m_oAdditionalMessageProcessors.Add(oGetFirmwareMsgProcessor);
                    m_oAdditionalMessageNumbers.Add(iMessageNumber);
                }
                else if (m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.ProgramFK100Prog)
				{
                    m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(93603);
                    m_oMessageProcessor.OnProcessDelegate = this.ExternalOnProcessing;
					((CFK100InitMessage)m_oMessageProcessor).SendFK100Message(ref(iMessageNumber));
				}
				else if (m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.ProgramFK100Config)
				{
                    m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(93602);
                    m_oMessageProcessor.OnProcessDelegate = this.ExternalOnProcessing;
					((CFK100InitMessage)m_oMessageProcessor).SendFK100Message(ref(iMessageNumber));
				}
                else if (m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.IdleModeOn)
				{
                    m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(93604);
                    m_oMessageProcessor.OnProcessDelegate = this.ExternalOnProcessing;
                    ((CFK100InitMessage)m_oMessageProcessor).SendFK100Message(ref (iMessageNumber));
				}
				else if (m_oMessageProcessor.MessageType.MessageType == (byte)TransferToolMsgIds.Reboot)
				{
                    m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(93616);
                    m_oMainOperationProgressBar.Maximum = (int)RebootProcessSteps.NoOfSteps;
                    m_oMessageProcessor.OnProcessDelegate = this.ExternalOnProcessing;
                    ((CRebootMessage)m_oMessageProcessor).SendRebootMessage(RebootTimeoutValue, ref(iMessageNumber));
				}
				
				// The first countdown text is shown now, before the first tick.
				m_oTimeOutPanel.Text = TimeOutString + TimeOutIn.ToString();
				// One step for the sent request. With the designer Maximum of 2, this fills half
				// the bar.
				m_oMainOperationProgressBar.Increment(1);

				// The number comes from whichever send ran above and stays 0 if none did.
				// CancelFunctionality pairs it with the main processor's type.
				m_iMessageNumber = iMessageNumber;
				m_bMessageSent	= true;

				this.Refresh();
				// Reset so the countdown starts from the full tick count.
				StartTimer(true);
			}
			catch(System.Exception oEx)
			{
				// A failed send is logged and the form closes, which runs the Closing cleanup.
				CExceptionLogger.WriteException(this.ToString() + "::SingleTimeOutForm_Load", oEx, false);
				Close();
			}
		}

		/// <summary>
		/// Cleanup on each close: stops the countdown and detaches the main callbacks. Then it
		/// either stops all communication, while a post-reboot reconnect is pending, or withdraws
		/// outstanding messages. Exceptions are swallowed and the close is never cancelled.
		/// </summary>
		private void CSingleTimeOutForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				StopTimer();

				if(m_oMessageProcessor != null)
				{
					m_oMessageProcessor.OnSuccessDelegate = null;
					m_oMessageProcessor.OnErrorDelegate = null;
                    m_oMessageProcessor.OnProcessDelegate = null;
				}

				if(m_bDropConnectionOnClose)
				{
					// The handler may already be gone, in which case there is nothing to stop.
					if(CommunicationHandler != null)
					{
						CommunicationHandler.StopCommunication(); 
					}
				}
				else
				{
					CancelFunctionality();
				}
			}
			catch(System.Exception)
			{}
		}
    }
}
