/*
 * Drives one transfer between the tool and a panel and shows its progress. On load it starts one
 * of four flows: a configuration download from a binary file, a configuration download that first
 * transforms the open configuration to binary, a configuration upload followed by a transform to
 * XML, or a firmware download. Each step registers this form's External* callbacks on a message
 * processor taken from the communication or transformer handler; those callbacks run OnSuccess,
 * OnError or OnProcess on the UI thread, which start the next step, move the progress bar and
 * LEDs, or close the form. A timer counts down between callbacks; if it runs out, the outstanding
 * request is aborted and the form closes. Closing stops the timer, attempts the abort and detaches
 * the callbacks from the processors.
 */
namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	using BRATEZA.PanelConfig.Common;						
	using BRATEZA.PanelConfig.MagicPanelConstants;			
	using BRATEZA.PanelConfig.CommunicationCommon;			
	using BRATEZA.PanelConfig.TransformerToolMessages;		
	using BRATEZA.PanelConfig.TransferToolMessages;		
	using BRATEZA.UTIL;	
	using CMessageBox = BRATEZA.UTIL.CMessageBox;

	/// <summary>
	/// After the form closes the caller can read AbNormalTermination, RebootAfterDownLoad and
	/// UsedSuccessMessage to learn how the transfer ended.
	/// </summary>
	public class CDownloadUpload : CGeneralForm
    {
		/// <summary>
		/// Cached handler instances; the matching properties refetch them from the environment when
		/// the cache is empty and drop them once they report BeingDisposed.
		/// </summary>
		private CMagicPanelTransformerToolCommHandler m_oTransformerHandler = null;
		private CMagicPanelCommunicationHandler m_oCommunicationHandler = null;
		private System.Windows.Forms.GroupBox m_oMainOperation;
		private System.Windows.Forms.ProgressBar m_oMainOperationProgressBar;
		private System.Windows.Forms.Label m_oMainOperationBeingPerformed;
		private System.Windows.Forms.Button m_oCancel;
		private System.Windows.Forms.StatusBar m_oStatusBar;
		private System.Windows.Forms.StatusBarPanel m_oTimeOutPanel;
		private System.Windows.Forms.Button m_oOK;
		private System.Windows.Forms.Timer m_oTimer;
		/// <summary>
		/// When false, a timeout closes the form without showing the timeout message box.
		/// </summary>
		private bool m_bDisPlayTimeOutMessage = false;
		/// <summary>
		/// m_bConfigMode selects the configuration flows in the Load handler; m_bFirmwareMode is
		/// set as its opposite but only m_bConfigMode is read.
		/// </summary>
		private bool m_bConfigMode = false;
		private bool m_bFirmwareMode = false;
		private bool m_bDownLoad = false;
		private bool m_bBinaryFile = false;
		/// <summary>
		/// Binary configuration file or firmware file to send; unused by the transform-first
		/// download and by the upload.
		/// </summary>
		private string m_sConfigFile = null;
		/// <summary>
		/// Last progress count reported, so each report can move the bar by the difference instead
		/// of the absolute count.
		/// </summary>
		private int m_iCurrentDownloaded = 0;
		private bool m_bRebootAfterDownLoad = false;
		/// <summary>
		/// Starts true and is cleared only when OnSuccess closes the form, so cancel, timeout,
		/// errors and lost handlers all leave it true.
		/// </summary>
		private bool m_bAbNormalTermination = true;
		private string m_sUsedSuccessMessage = null;
		/// <summary>
		/// Delegates to the UI-thread handlers, created once so the External* methods can pass them
		/// to BeginInvoke.
		/// </summary>
		private CCommunicationDelegates.OnError m_oOnError;
		private CCommunicationDelegates.OnSuccess m_oOnSuccess;
		private System.Windows.Forms.Panel m_oREDLED4;
		private System.Windows.Forms.Panel m_oREDLED3;
		private System.Windows.Forms.Panel m_oREDLED2;
		private System.Windows.Forms.Panel m_oREDLED1;
		private CCommunicationDelegates.OnProcessing m_oOnProcess;
		/// <summary>
		/// Set while OnSuccess is running, including any dialogs it shows, so the countdown freezes
		/// and a slow user cannot trigger a timeout.
		/// </summary>
		private bool m_bDoNotTimeOut = false;
		private string m_sTimeOutString = null;
		/// <summary>
		/// Number of ticks without a callback before timing out; m_iTimeOutIn is the remaining
		/// count and is refilled from it.
		/// </summary>
		private int m_iMaxNoOfTimeTicks = 0;
		private int m_iTimeOutIn = 0;
		/// <summary>
		/// Processor and sequence number of the request still in flight; CancelFunctionality uses
		/// the pair to withdraw it, and success paths clear the processor so a later close sends no
		/// abort.
		/// </summary>
		private CMessageProcessor m_oProcessorToCancel = null;
		private byte m_iSequenceNumber = 0;
		private string m_sTempFileName = null;

		/// <summary>
		/// Ten ticks is the default limit, but m_iTimeOutIn is not loaded here; that happens when
		/// the Load handler calls StartTimer(true).
		/// </summary>
		public CDownloadUpload(CEnvironmentClass oEnv, bool bConfigMode, bool bDownLoad, bool bBinaryFile, string sFileName, bool bRebootAfterDownLoad) : base(oEnv)
		{
			InitializeComponent();
			m_bDoNotTimeOut = false;
			m_bDisPlayTimeOutMessage = true;
			m_bConfigMode = bConfigMode;
			m_bFirmwareMode = !m_bConfigMode;
			m_bDownLoad = bDownLoad;
			m_oOnError = new CCommunicationDelegates.OnError(OnError);
			m_oOnSuccess = new CCommunicationDelegates.OnSuccess(OnSuccess);
			m_oOnProcess = new CCommunicationDelegates.OnProcessing(OnProcess);
			m_bBinaryFile = bBinaryFile;
			m_sConfigFile = sFileName;
			m_iCurrentDownloaded = 0;
			m_iMaxNoOfTimeTicks = 10;
			m_bRebootAfterDownLoad = bRebootAfterDownLoad;
			m_sTempFileName = null;
			m_bAbNormalTermination = true;
			m_sUsedSuccessMessage = null;
		}
		/// <summary>
		/// Only builds the controls; with m_bConfigMode left false the Load handler takes the
		/// firmware branch with a null file name.
		/// </summary>
		public CDownloadUpload()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Tick length in milliseconds; the total timeout is this times MaxNoOfTimeTicks, e.g. 1000
		/// ms × 10 ticks gives 10 seconds of silence before the form gives up.
		/// </summary>
		public int TimerValue
		{
			get
			{
				return m_oTimer.Interval;
			}
			set
			{
				m_oTimer.Interval = value;
			}
		}

		public int MaxNoOfTimeTicks
		{
			get
			{
				return m_iMaxNoOfTimeTicks;
			}
			set
			{
				// Refilling the countdown here makes a new limit take effect at once, not after
				// the next reset.
				m_iMaxNoOfTimeTicks = value;
				m_iTimeOutIn = m_iMaxNoOfTimeTicks;
			}
		}

		public int TimeOutIn
		{
			get
			{
				return m_iTimeOutIn;
			}
		}

		/// <summary>
		/// The resource text is looked up on first use and cached; the tick handler appends the
		/// remaining tick count to it in the status bar.
		/// </summary>
		public string TimeOutString
		{
			get
			{
				if(m_sTimeOutString == null)
				{
					m_sTimeOutString = m_oEnv.GetResource(90863);
				}
				return m_sTimeOutString;
			}
		}

		public bool DisPlayTimeOutMessage
		{
			get
			{
				return m_bDisPlayTimeOutMessage;
			}
			set
			{
				m_bDisPlayTimeOutMessage = value;
			}
		}

		/// <summary>
		/// Processors are looked up by the decimal string of the MessageNames byte value; any
		/// failure along the chain, including a null handler or a wrong type, yields null instead
		/// of an exception.
		/// </summary>
		protected CToXML ToXML
		{
			get
			{
				try
				{
					return (CToXML) TransformerToolMessagesProcessors.GetMessageProcessor(((byte) MessageNames.TransformToXML).ToString());
				}
				catch(System.Exception) {}
				return null;
			}
		}
	
		protected CToBinary ToBinary
		{
			get
			{
				try
				{
					return (CToBinary) TransformerToolMessagesProcessors.GetMessageProcessor(((byte) MessageNames.TransformToBinary).ToString());
				}
				catch(System.Exception) {}
				return null;
			}
		}

		protected CConnectionTypeProcessorTransformerTool TransformerToolMessagesProcessors
		{
			get
			{
				try
				{
					return(CConnectionTypeProcessorTransformerTool) TransformerHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransformerTool);
				}
				catch(System.Exception) {}
				return null;
			}
		}

		/// <summary>
		/// A null from the environment throws at the BeingDisposed check and is caught, so callers
		/// get null either when no handler exists or when it is being disposed; a disposing handler
		/// is also dropped from the cache so the next call looks it up again.
		/// </summary>
		protected CMagicPanelTransformerToolCommHandler TransformerHandler
		{
			get
			{
				try
				{
					if(m_oTransformerHandler == null)
					{
						m_oTransformerHandler = (CMagicPanelTransformerToolCommHandler)m_oEnv.GetObject(CMagicPanelTransformerToolCommHandler.TransformerToolManager);
					}
					if(m_oTransformerHandler.BeingDisposed)
					{
						m_oTransformerHandler = null;
					}
					return m_oTransformerHandler;
				}
				catch(System.Exception) {}
				return null;
			}
		}
		
		protected CGenericNodeControl NodeControl
		{
			get
			{
				return (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
			}
		}

		protected CXMLReadWrite XMLReadWrite
		{
			get
			{
				return (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);
			}
		}

        /// <summary>
        /// The message-processor properties below follow the same lookup and return null on any
        /// failure, so callers must expect null.
        /// </summary>
        protected CRebootMessage RebootMessage
		{
			get
			{
				try
				{
					return (CRebootMessage) TransferToolMessagesProcessors.GetMessageProcessor(((byte) MessageNames.Reboot).ToString());
				}
				catch(System.Exception) {}
				return null;
			}
		}

		protected CAbortMessage AbortMessage
		{
			get
			{
				try
				{
					return (CAbortMessage) TransferToolMessagesProcessors.GetMessageProcessor(((byte) MessageNames.Abort).ToString());
				}
				catch(System.Exception) {}
				return null;
			}
		}

        protected CDownloadFirmwareMsg DownLoadFirmware
		{
			get
			{
				try
				{
					return (CDownloadFirmwareMsg) TransferToolMessagesProcessors.GetMessageProcessor(((byte) MessageNames.DownLoadFirmware).ToString());
				}
				catch(System.Exception) {}
				return null;
			}
		}

        protected CUpLoadConfig UpConfig
		{
			get
			{
				try
				{
					return (CUpLoadConfig) TransferToolMessagesProcessors.GetMessageProcessor(((byte) MessageNames.UpLoad).ToString());
				}
				catch(System.Exception) {}
				return null;
			}
		}

        protected CDownloadConfig DownLoadConfig
		{
			get
			{
				try
				{
					return (CDownloadConfig) TransferToolMessagesProcessors.GetMessageProcessor(((byte) MessageNames.DownLoad).ToString());
				}
				catch(System.Exception) {}
				return null;
			}
		}
		
		protected CConnectionTypeProcessorTransferTool TransferToolMessagesProcessors
		{
			get
			{
				try
				{
					return(CConnectionTypeProcessorTransferTool) CommunicationHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
				}
				catch(System.Exception) {}
				return null;
			}
		}

		/// <summary>
		/// Same caching and disposal rule as TransformerHandler, against the communication object
		/// in the environment.
		/// </summary>
		protected CMagicPanelCommunicationHandler CommunicationHandler
		{
			get
			{
				try
				{
					if(m_oCommunicationHandler == null)
					{
						m_oCommunicationHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
					}
					if(m_oCommunicationHandler.BeingDisposed)
					{
						m_oCommunicationHandler = null;
					}
					return m_oCommunicationHandler;
				}
				catch(System.Exception) {}
				return null;
			}
		}

		/// <summary>
		/// Does nothing unless a request is recorded as in flight. The abort command is sent only
		/// when RemoveSentMessage reports true for the stored message type and sequence number. If
		/// anything throws, the recorded processor is cleared so later calls do not retry.
		/// </summary>
		protected virtual void CancelFunctionality()
		{
            try
            {
                if(m_oProcessorToCancel != null)
                {
					if(m_oProcessorToCancel.ConnectionTypeProcessor.RemoveSentMessage(m_oProcessorToCancel.MessageType, m_iSequenceNumber) == true)
                    {
                        // need to CANCEL
                        try
                        {
                            AbortMessage.SendAbortCommand();
                        }
                        catch (System.Exception) {}
                    }
                }
            }
            catch (System.Exception)
            {
                m_oProcessorToCancel = null;
            }
        }

        public bool RebootAfterDownLoad
        {
            get
            {
                return m_bRebootAfterDownLoad;
            }
        }

        /// <summary>
        /// True after cancel, timeout, error or lost handler; false only when a success path closed
        /// the form.
        /// </summary>
        public bool AbNormalTermination
        {
            get
            {
                return m_bAbNormalTermination;
            }
        }

        /// <summary>
        /// Success text of the configuration download, saved even when its message box is skipped
        /// because a reboot follows.
        /// </summary>
        public string UsedSuccessMessage
        {
            get
            {
                return m_sUsedSuccessMessage;
            }
        }
        #region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Disposes the designer container, which owns the timer, before the base form is disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CDownloadUpload));
			this.m_oMainOperation = new System.Windows.Forms.GroupBox();
			this.m_oMainOperationProgressBar = new System.Windows.Forms.ProgressBar();
			this.m_oMainOperationBeingPerformed = new System.Windows.Forms.Label();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_oStatusBar = new System.Windows.Forms.StatusBar();
			this.m_oTimeOutPanel = new System.Windows.Forms.StatusBarPanel();
			this.m_oOK = new System.Windows.Forms.Button();
			this.m_oTimer = new System.Windows.Forms.Timer(this.components);
			this.m_oREDLED4 = new System.Windows.Forms.Panel();
			this.m_oREDLED3 = new System.Windows.Forms.Panel();
			this.m_oREDLED2 = new System.Windows.Forms.Panel();
			this.m_oREDLED1 = new System.Windows.Forms.Panel();
			this.m_oMainOperation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_oTimeOutPanel)).BeginInit();
			this.SuspendLayout();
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
			// m_oOK
			// 
			this.m_oOK.AccessibleDescription = resources.GetString("m_oOK.AccessibleDescription");
			this.m_oOK.AccessibleName = resources.GetString("m_oOK.AccessibleName");
			this.m_oOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOK.Anchor")));
			this.m_oOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOK.BackgroundImage")));
			this.m_oOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOK.Dock")));
			this.m_oOK.Enabled = ((bool)(resources.GetObject("m_oOK.Enabled")));
			this.m_oOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oOK.FlatStyle")));
			this.m_oOK.Font = ((System.Drawing.Font)(resources.GetObject("m_oOK.Font")));
			this.m_oOK.Image = ((System.Drawing.Image)(resources.GetObject("m_oOK.Image")));
			this.m_oOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOK.ImageAlign")));
			this.m_oOK.ImageIndex = ((int)(resources.GetObject("m_oOK.ImageIndex")));
			this.m_oOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOK.ImeMode")));
			this.m_oOK.Location = ((System.Drawing.Point)(resources.GetObject("m_oOK.Location")));
			this.m_oOK.Name = "m_oOK";
			this.m_oOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOK.RightToLeft")));
			this.m_oOK.Size = ((System.Drawing.Size)(resources.GetObject("m_oOK.Size")));
			this.m_oOK.TabIndex = ((int)(resources.GetObject("m_oOK.TabIndex")));
			this.m_oOK.Text = resources.GetString("m_oOK.Text");
			this.m_oOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOK.TextAlign")));
			this.m_oOK.Visible = ((bool)(resources.GetObject("m_oOK.Visible")));
			this.m_oOK.Click += new System.EventHandler(this.m_oOK_Click);
			// 
			// m_oTimer
			// 
			this.m_oTimer.Interval = 1000;
			this.m_oTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);
			// 
			// m_oREDLED4
			// 
			this.m_oREDLED4.AccessibleDescription = resources.GetString("m_oREDLED4.AccessibleDescription");
			this.m_oREDLED4.AccessibleName = resources.GetString("m_oREDLED4.AccessibleName");
			this.m_oREDLED4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oREDLED4.Anchor")));
			this.m_oREDLED4.AutoScroll = ((bool)(resources.GetObject("m_oREDLED4.AutoScroll")));
			this.m_oREDLED4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oREDLED4.AutoScrollMargin")));
			this.m_oREDLED4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oREDLED4.AutoScrollMinSize")));
			this.m_oREDLED4.BackColor = System.Drawing.Color.Red;
			this.m_oREDLED4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oREDLED4.BackgroundImage")));
			this.m_oREDLED4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oREDLED4.Dock")));
			this.m_oREDLED4.Enabled = ((bool)(resources.GetObject("m_oREDLED4.Enabled")));
			this.m_oREDLED4.Font = ((System.Drawing.Font)(resources.GetObject("m_oREDLED4.Font")));
			this.m_oREDLED4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oREDLED4.ImeMode")));
			this.m_oREDLED4.Location = ((System.Drawing.Point)(resources.GetObject("m_oREDLED4.Location")));
			this.m_oREDLED4.Name = "m_oREDLED4";
			this.m_oREDLED4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oREDLED4.RightToLeft")));
			this.m_oREDLED4.Size = ((System.Drawing.Size)(resources.GetObject("m_oREDLED4.Size")));
			this.m_oREDLED4.TabIndex = ((int)(resources.GetObject("m_oREDLED4.TabIndex")));
			this.m_oREDLED4.Text = resources.GetString("m_oREDLED4.Text");
			this.m_oREDLED4.Visible = ((bool)(resources.GetObject("m_oREDLED4.Visible")));
			// 
			// m_oREDLED3
			// 
			this.m_oREDLED3.AccessibleDescription = resources.GetString("m_oREDLED3.AccessibleDescription");
			this.m_oREDLED3.AccessibleName = resources.GetString("m_oREDLED3.AccessibleName");
			this.m_oREDLED3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oREDLED3.Anchor")));
			this.m_oREDLED3.AutoScroll = ((bool)(resources.GetObject("m_oREDLED3.AutoScroll")));
			this.m_oREDLED3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oREDLED3.AutoScrollMargin")));
			this.m_oREDLED3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oREDLED3.AutoScrollMinSize")));
			this.m_oREDLED3.BackColor = System.Drawing.Color.Red;
			this.m_oREDLED3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oREDLED3.BackgroundImage")));
			this.m_oREDLED3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oREDLED3.Dock")));
			this.m_oREDLED3.Enabled = ((bool)(resources.GetObject("m_oREDLED3.Enabled")));
			this.m_oREDLED3.Font = ((System.Drawing.Font)(resources.GetObject("m_oREDLED3.Font")));
			this.m_oREDLED3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oREDLED3.ImeMode")));
			this.m_oREDLED3.Location = ((System.Drawing.Point)(resources.GetObject("m_oREDLED3.Location")));
			this.m_oREDLED3.Name = "m_oREDLED3";
			this.m_oREDLED3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oREDLED3.RightToLeft")));
			this.m_oREDLED3.Size = ((System.Drawing.Size)(resources.GetObject("m_oREDLED3.Size")));
			this.m_oREDLED3.TabIndex = ((int)(resources.GetObject("m_oREDLED3.TabIndex")));
			this.m_oREDLED3.Text = resources.GetString("m_oREDLED3.Text");
			this.m_oREDLED3.Visible = ((bool)(resources.GetObject("m_oREDLED3.Visible")));
			// 
			// m_oREDLED2
			// 
			this.m_oREDLED2.AccessibleDescription = resources.GetString("m_oREDLED2.AccessibleDescription");
			this.m_oREDLED2.AccessibleName = resources.GetString("m_oREDLED2.AccessibleName");
			this.m_oREDLED2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oREDLED2.Anchor")));
			this.m_oREDLED2.AutoScroll = ((bool)(resources.GetObject("m_oREDLED2.AutoScroll")));
			this.m_oREDLED2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oREDLED2.AutoScrollMargin")));
			this.m_oREDLED2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oREDLED2.AutoScrollMinSize")));
			this.m_oREDLED2.BackColor = System.Drawing.Color.Red;
			this.m_oREDLED2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oREDLED2.BackgroundImage")));
			this.m_oREDLED2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oREDLED2.Dock")));
			this.m_oREDLED2.Enabled = ((bool)(resources.GetObject("m_oREDLED2.Enabled")));
			this.m_oREDLED2.Font = ((System.Drawing.Font)(resources.GetObject("m_oREDLED2.Font")));
			this.m_oREDLED2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oREDLED2.ImeMode")));
			this.m_oREDLED2.Location = ((System.Drawing.Point)(resources.GetObject("m_oREDLED2.Location")));
			this.m_oREDLED2.Name = "m_oREDLED2";
			this.m_oREDLED2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oREDLED2.RightToLeft")));
			this.m_oREDLED2.Size = ((System.Drawing.Size)(resources.GetObject("m_oREDLED2.Size")));
			this.m_oREDLED2.TabIndex = ((int)(resources.GetObject("m_oREDLED2.TabIndex")));
			this.m_oREDLED2.Text = resources.GetString("m_oREDLED2.Text");
			this.m_oREDLED2.Visible = ((bool)(resources.GetObject("m_oREDLED2.Visible")));
			// 
			// m_oREDLED1
			// 
			this.m_oREDLED1.AccessibleDescription = resources.GetString("m_oREDLED1.AccessibleDescription");
			this.m_oREDLED1.AccessibleName = resources.GetString("m_oREDLED1.AccessibleName");
			this.m_oREDLED1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oREDLED1.Anchor")));
			this.m_oREDLED1.AutoScroll = ((bool)(resources.GetObject("m_oREDLED1.AutoScroll")));
			this.m_oREDLED1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oREDLED1.AutoScrollMargin")));
			this.m_oREDLED1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oREDLED1.AutoScrollMinSize")));
			this.m_oREDLED1.BackColor = System.Drawing.Color.Green;
			this.m_oREDLED1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oREDLED1.BackgroundImage")));
			this.m_oREDLED1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oREDLED1.Dock")));
			this.m_oREDLED1.Enabled = ((bool)(resources.GetObject("m_oREDLED1.Enabled")));
			this.m_oREDLED1.Font = ((System.Drawing.Font)(resources.GetObject("m_oREDLED1.Font")));
			this.m_oREDLED1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oREDLED1.ImeMode")));
			this.m_oREDLED1.Location = ((System.Drawing.Point)(resources.GetObject("m_oREDLED1.Location")));
			this.m_oREDLED1.Name = "m_oREDLED1";
			this.m_oREDLED1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oREDLED1.RightToLeft")));
			this.m_oREDLED1.Size = ((System.Drawing.Size)(resources.GetObject("m_oREDLED1.Size")));
			this.m_oREDLED1.TabIndex = ((int)(resources.GetObject("m_oREDLED1.TabIndex")));
			this.m_oREDLED1.Text = resources.GetString("m_oREDLED1.Text");
			this.m_oREDLED1.Visible = ((bool)(resources.GetObject("m_oREDLED1.Visible")));
			// 
			// CDownloadUpload
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oREDLED4);
			this.Controls.Add(this.m_oREDLED3);
			this.Controls.Add(this.m_oREDLED2);
			this.Controls.Add(this.m_oREDLED1);
			this.Controls.Add(this.m_oOK);
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_oStatusBar);
			this.Controls.Add(this.m_oMainOperation);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CDownloadUpload";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CDownloadUpload_Closing);
			this.Load += new System.EventHandler(this.CDownloadUpload_Load);
			this.m_oMainOperation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_oTimeOutPanel)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// bReset refills the countdown to the full limit; false resumes with whatever ticks
		/// remain.
		/// </summary>
		protected void StartTimer(bool bReset)
		{
            if(bReset)
            {
                m_iTimeOutIn = m_iMaxNoOfTimeTicks;
            }
			m_oTimer.Start();
		}
		protected void StopTimer()
		{
			m_oTimer.Stop();
		}
		/// <summary>
		/// Called after each callback, so the timeout measures silence between replies rather than
		/// the length of the whole transfer.
		/// </summary>
		protected void ResetTimeOut()
		{
			m_iTimeOutIn = this.MaxNoOfTimeTicks;
		}

		/// <summary>
		/// Runs on the UI thread once per timer interval.
		/// </summary>
		private void m_oTimer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// While OnSuccess holds m_bDoNotTimeOut the count stays frozen, but the status
				// text is still refreshed.
				if(m_bDoNotTimeOut == false)
				{
					m_iTimeOutIn--;
				}
				m_oTimeOutPanel.Text = this.TimeOutString + this.TimeOutIn.ToString();
				// E.g. with a limit of 10 ticks and no callback for ten ticks, the count goes from
				// 10 to 0 and the transfer is abandoned.
				if(m_iTimeOutIn <= 0)
				{
					StopTimer();
					// The timer is stopped first so no further tick runs during the abort, the
					// message box and the close.
					CancelFunctionality();
					if(m_bDisPlayTimeOutMessage)
					{
						CMessageBox.Show(m_oEnv.GetResource(90862), m_oEnv.m_sGeneralCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
					}
					this.Close();
				}
				else
				{
					// Without a live communication handler no reply can arrive, so waiting out the
					// timeout is pointless.
					if(CommunicationHandler == null || CommunicationHandler.BeingDisposed)
					{
						this.Close();
					}
					// The transformer handler is needed only by the configuration flows, so
					// firmware mode ignores its loss.
					if(m_bConfigMode)
					{
						if(TransformerHandler == null || TransformerHandler.BeingDisposed)
						{
							this.Close();
						}
					}
				}
			}
			catch(System.Exception ex)
			{
				// Any failure in the tick is logged and ends the form, which abnormal termination
				// then reports.
				CExceptionLogger.WriteException(this.ToString() + "::" + "m_oTimer_Tick", ex, false);
				this.Close();
			}
		}

		/// <summary>
		/// Runs on every close, whatever the cause: the timer stops first, then the request is
		/// withdrawn, so a tick cannot race the teardown.
		/// </summary>
		private void CDownloadUpload_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			StopTimer();
			CancelFunctionality();
			try
			{
				if(m_sTempFileName != null)
				{
					System.IO.FileInfo oFileInfo = new System.IO.FileInfo(m_sTempFileName);
					oFileInfo.Attributes = System.IO.FileAttributes.Normal;
					oFileInfo.Delete();
					oFileInfo = null;
				}
			}
			catch (System.Exception) {}
			// Each processor is detached in its own try because its property returns null when
			// unavailable, and one null dereference must not skip the remaining detaches;
			// afterwards late replies no longer call into the closed form.
			try
			{
				DownLoadFirmware.OnSuccessDelegate = null;
				DownLoadFirmware.OnErrorDelegate = null;
				DownLoadFirmware.OnProcessDelegate = null;
			}
			catch (System.Exception) {}
			try
			{
				ToBinary.OnSuccessDelegate = null;
				ToBinary.OnErrorDelegate = null;
				ToBinary.OnProcessDelegate = null;
			}
			catch (System.Exception) {}
			try
			{
				DownLoadConfig.OnSuccessDelegate = null;
				DownLoadConfig.OnErrorDelegate = null;
				DownLoadConfig.OnProcessDelegate = null;
			}
			catch (System.Exception) {}
			try
			{
				UpConfig.OnSuccessDelegate = null;
				UpConfig.OnErrorDelegate = null;
				UpConfig.OnProcessDelegate = null;
			}
			catch (System.Exception) {}
			try
			{
				ToXML.OnSuccessDelegate = null;
				ToXML.OnErrorDelegate = null;
				ToXML.OnProcessDelegate = null;
			}
			catch (System.Exception) {}
			try
			{
				RebootMessage.OnSuccessDelegate = null;
				RebootMessage.OnErrorDelegate = null;
				RebootMessage.OnProcessDelegate = null;
			}
			catch (System.Exception) {}
		}

		/// <summary>
		/// Withdrawing the request is left to the Closing handler, which both buttons reach through
		/// Close.
		/// </summary>
		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			StopTimer();
			this.Close();
		}

		private void m_oOK_Click(object sender, System.EventArgs e)
		{
			StopTimer();
			this.Close();
		}

		/// <summary>
		/// Called on the UI thread via ExternalOnError, or directly by the file-copy failure paths,
		/// which may pass a null processor; any pending reboot is cancelled and the form closes as
		/// abnormal.
		/// </summary>
		public virtual void OnError(CMessageProcessor oMessageProcessor, byte oErrorCode, object oData)
		{
			m_bRebootAfterDownLoad = false;
			m_bAbNormalTermination = true;
			StopTimer();
			this.Close();
		}
		/// <summary>
		/// BeginInvoke posts OnError to the form's UI thread and EndInvoke blocks the calling
		/// thread until it has run, so the caller resumes only after the form has handled the
		/// error.
		/// </summary>
		public virtual void ExternalOnError(CMessageProcessor oMessageProcessor, byte oErrorCode, object oData)
		{
			this.EndInvoke(this.BeginInvoke(m_oOnError, new object[] { oMessageProcessor, oErrorCode, oData }));
		}

		/// <summary>
		/// Dispatches on the message type of the reporting processor; each branch either starts the
		/// next step or sets bToCloseForm, and the countdown stays frozen until the end.
		/// </summary>
		protected virtual void OnSuccess(CMessageProcessor oMessageProcessor, object oData)
		{
			bool bToCloseForm = false;
			byte m_iSequenceNumberLocal = 0;
			m_bDoNotTimeOut = true;
            // The binary transform has finished; oData describes the produced file.
            if (oMessageProcessor.MessageType.MessageType == MessageNames.TransformToBinary)
            {
				CFileInformation oFileInfo = (CFileInformation) oData;
                string sOnlyFileName = System.IO.Path.GetFileName(oFileInfo.FileName);
                System.Windows.Forms.DialogResult eDialogResult = System.Windows.Forms.DialogResult.None;
                CBinaryTransformResult oBinaryTransformResult = new CBinaryTransformResult(m_oEnv);
                m_oMainOperationProgressBar.Increment(1);
                try
                {
                    System.IO.FileInfo oFileToCopy = null;
                    // The download request names only the bare file, so the file is copied into
                    // the transformer temp folder under that name unless it is already there; an
                    // old copy is deleted first because FileInfo.CopyTo without overwrite throws
                    // on an existing target, and attributes are set to Normal so read-only files
                    // can be deleted and copied.
                    string sOnlyFileNameFullPath = TransformerToolMessagesProcessors.TempPath;
                    if(sOnlyFileNameFullPath.EndsWith("\\") == false)
					{
						sOnlyFileNameFullPath += "\\";
					}
					sOnlyFileNameFullPath += sOnlyFileName;
					if(sOnlyFileNameFullPath != oFileInfo.FileName)
                    {
						oFileToCopy = new System.IO.FileInfo(sOnlyFileNameFullPath);
						if(oFileToCopy.Exists)
						{
							oFileToCopy.Attributes = System.IO.FileAttributes.Normal;
							oFileToCopy.Delete();
							oFileToCopy = null;
						}
						oFileToCopy = new System.IO.FileInfo(oFileInfo.FileName);
						oFileToCopy.Attributes = System.IO.FileAttributes.Normal;
						oFileToCopy.CopyTo(sOnlyFileNameFullPath);
						oFileToCopy = null;
                    }
                }
                catch (System.Exception ex)
                {
                    CExceptionLogger.WriteException(this.ToString() + "::" + "OnSuccess", ex, false);
                    // A failed copy ends the whole operation through the error path.
                    OnError(oMessageProcessor, 0, null);
                    return;
                }

				oBinaryTransformResult.FileInformationObject = oFileInfo;
                // When the transform result needs no confirmation, the flow carries on exactly as
                // if the user had answered Yes.
                if(oBinaryTransformResult.IsDialogRequired == true)
                {
                    eDialogResult = oBinaryTransformResult.ShowDialog();
                }
                else
                {
                    eDialogResult = System.Windows.Forms.DialogResult.Yes;
                }

				if(eDialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    // Hands the flow over to the configuration download and rescales the bar to
                    // 0..100 until its first progress report sets the real total.
                    DownLoadConfig.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(this.ExternalOnSuccess);
                    DownLoadConfig.OnErrorDelegate = new CCommunicationDelegates.OnError(this.ExternalOnError);
                    DownLoadConfig.OnProcessDelegate = new CCommunicationDelegates.OnProcessing(this.ExternalOnProcess);

                    m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(90211);
                    m_oMainOperationProgressBar.Maximum = 100;
                    m_oMainOperationProgressBar.Value = 0;
                    DownLoadConfig.SendDownloadMsg(sOnlyFileName, ref m_iSequenceNumberLocal);
                    // Recorded after sending, because the sequence number is only known once
                    // SendDownloadMsg returns it by ref.
                    m_oProcessorToCancel = DownLoadConfig;
                    m_iSequenceNumber = m_iSequenceNumberLocal;
                }
                else
                {
                    // Declining the transformed download also cancels the reboot the caller asked
                    // for.
                    m_bRebootAfterDownLoad = false;		// User aborted download.
                    bToCloseForm = true;
                }
            }
            else if (oMessageProcessor.MessageType.MessageType == MessageNames.DownLoad)
            {
                // A progress report carries {total, current}; e.g. total 400, last count 120, new
                // count 150 sets Maximum to 400 and adds 30.
                if(oData != null)
                {
                    object[] oArrayData = (object[]) oData;
                    int iTotalCount = (int) oArrayData[0];
                    int iCurrentCount = (int) oArrayData[1];
                    m_oMainOperationProgressBar.Maximum = iTotalCount;
                    m_oMainOperationProgressBar.Increment(iCurrentCount - m_iCurrentDownloaded);
                    m_iCurrentDownloaded = iCurrentCount;
                    UpdateLeds();
                    this.Refresh();
                }
                else
                {
                    // A null payload means the download is complete: the bar is filled, all LEDs
                    // turn green and there is no longer anything to cancel.
                    m_oMainOperationProgressBar.Increment(m_oMainOperationProgressBar.Maximum);
                    m_oREDLED1.BackColor = System.Drawing.Color.Green;
                    m_oREDLED2.BackColor = System.Drawing.Color.Green;
                    m_oREDLED3.BackColor = System.Drawing.Color.Green;
                    m_oREDLED4.BackColor = System.Drawing.Color.Green;
                    this.Refresh();
                    m_oProcessorToCancel = null;
                    bToCloseForm = true;
                    try
                    {
                        m_sUsedSuccessMessage = DownLoadConfig.SuccessMessage;
                    }
                    catch(System.Exception) { m_sUsedSuccessMessage = null; }
                    // When a reboot follows, the success text is left in UsedSuccessMessage
                    // instead of being shown here.
                    if(RebootAfterDownLoad == false)
                    {
                        CMessageBox.Show(DownLoadConfig.SuccessMessage, m_oEnv.m_sGeneralCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
            }
            else if (oMessageProcessor.MessageType.MessageType == MessageNames.UpLoad)
            {
                // A string payload ends the upload and is handed to the XML transform; an object[]
                // payload is a {total, current} progress report as for the download; a null
                // payload only resets the countdown.
                if(oData != null)
                {
                    if(oData.GetType().ToString() == "System.String")
                    {
                        m_oMainOperationProgressBar.Increment(m_oMainOperationProgressBar.Maximum);
                        m_oProcessorToCancel = null;
                        this.Refresh();
                        // The transform is a single step, so the bar is rescaled to 0..1 and
                        // OnSuccess adds 1 when it completes.
                        m_oMainOperationProgressBar.Maximum = 1;
                        m_oMainOperationProgressBar.Value = 0;
                        m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(93503);
                        
                        ToXML.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(this.ExternalOnSuccess);
                        ToXML.OnErrorDelegate = new CCommunicationDelegates.OnError(this.ExternalOnError);
                        ToXML.OnProcessDelegate = new CCommunicationDelegates.OnProcessing(this.ExternalOnProcess);
                        ToXML.SendTransformMessage(oData.ToString(), false);
                    }
                    else
                    {
                        object[] oArrayData = (object[]) oData;
                        int iTotalCount = (int) oArrayData[0];
                        int iCurrentCount = (int) oArrayData[1];
                        m_oMainOperationProgressBar.Maximum = iTotalCount;
                        m_oMainOperationProgressBar.Increment(iCurrentCount - m_iCurrentDownloaded);
                        m_iCurrentDownloaded = iCurrentCount;
                        UpdateLeds();
                        this.Refresh();
                    }
                }
            }
            else if (oMessageProcessor.MessageType.MessageType == MessageNames.TransformToXML)
            {
				// The XML transform has finished; oData describes the produced XML file.
				CFileInformation oFileInfo = (CFileInformation) oData;
                CXMLTransformResult oXMLTransformResult = new CXMLTransformResult(m_oEnv, oFileInfo);
                m_oMainOperationProgressBar.Increment(1);
                this.Refresh();
                // On Yes, the open configuration is replaced by the transformed upload, with the
                // current configuration kept as a fallback.
                if(oXMLTransformResult.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
					CTreeNode oManageConfigNode = null;

                    CBlankMessage oBlankMessage = new CBlankMessage();

					bool bToInitTreeViewSucceed = false;

					string sFileToLoad = null;

                    string sCurrentFile = NodeControl.FullPathFileName;
                    // In this environment mode with a new file, the first sub-node is stamped with
                    // the current time and written to a tick-named temporary XML file that serves
                    // as the fallback; otherwise the open file is saved in place through the Save
                    // button, with the no-confirmation marker attached only around that call.
                    if (m_oEnv.IsInCMSMode && m_oEnv.CMSNewFile)
                    {
                        CXMLReadWrite XMLReadWriteObj = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);
                        string _RPSTempFilePath = m_oEnv.RPSTempFolderPath + System.DateTime.Now.Ticks.ToString() + ".xml";
                        CTreeNode ConfigurationNode = (CTreeNode)m_oEnv.m_oSubNodes[0]; //the subnodes contain configuration node
                        ConfigurationNode.SetPropertyValue(m_oEnv.GetResource(20002), System.DateTime.Now.ToString());
                        XMLReadWriteObj.SaveConfigurationXMLFile(ConfigurationNode, _RPSTempFilePath);
                        sCurrentFile = _RPSTempFilePath;
                    }
                    else
                    {
                        m_oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
                        NodeControl.ProcessPanelViewButtonPress(ButtonTags.Save);
                        m_oEnv.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
                    }
                    
					// The blank message box shows a text while the tree is cleared, then closes
					// before the new file is loaded.
					oBlankMessage.Show();
                    oBlankMessage.m_oTextBox.Text = m_oEnv.GetResource(93505);
                    oBlankMessage.Refresh();

					NodeControl.Clear();
                    oBlankMessage.Close();
                    oBlankMessage = null;
                    m_oEnv.CallGarbageCollector();
		
					sFileToLoad = oFileInfo.FileName;

                    // Transformer error correction is switched on only for loading the uploaded
                    // file and switched off again before any fallback load.
                    XMLReadWrite.TransformerErrorsToBeCorrected = true;

					bToInitTreeViewSucceed = NodeControl.InitTreeView(sFileToLoad, true);

                    XMLReadWrite.TransformerErrorsToBeCorrected = false;

                    // If the uploaded file cannot be loaded, the user is told and the
                    // configuration saved above is reloaded.
                    if(bToInitTreeViewSucceed == false)
                    {
						NodeControl.Clear();
						CMessageBox.Show(m_oEnv.GetResource(93506), m_oEnv.m_sGeneralCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
						bToInitTreeViewSucceed = NodeControl.InitTreeView(sCurrentFile, true);
                    }
                    m_oEnv.CallGarbageCollector();
                    m_oEnv.m_bConfigFileChanged = true;
					// The connected panel is reset and then taken again from the panel node under
					// the newly loaded first sub-node.
					CommunicationHandler.PanelConnectedTo = null;
					oManageConfigNode = (CTreeNode) m_oEnv.m_oSubNodes[0];
                    CommunicationHandler.PanelConnectedTo = m_oHelperClass.SetSelectedTreeNode(oManageConfigNode, CMagicPanelNodeNames.Panel, false);
                }
                // The form closes whether or not the user accepted the uploaded configuration.
                bToCloseForm = true;
            }
            else if (oMessageProcessor.MessageType.MessageType == MessageNames.DownLoadFirmware)
            {
                if(oData != null)
                {
                    object[] oArrayData = (object[]) oData;
                    int iTotalCount = (int) oArrayData[0];
                    int iCurrentCount = (int) oArrayData[1];
                    m_oMainOperationProgressBar.Maximum = iTotalCount;
                    // Unlike the configuration paths, a report whose count is not higher than the
                    // last one is ignored, e.g. 50 then 50 again leaves the bar and stored count
                    // unchanged.
                    if(iCurrentCount - m_iCurrentDownloaded > 0)
                    {
                        m_oMainOperationProgressBar.Increment(iCurrentCount - m_iCurrentDownloaded);
                        m_iCurrentDownloaded = iCurrentCount;
                    }
                    UpdateLeds();
                    this.Refresh();
                }
                else
                {
                    // A null payload marks a completed firmware download: bar full, all LEDs
                    // green, nothing left to cancel.
                    m_oMainOperationProgressBar.Increment(m_oMainOperationProgressBar.Maximum);
                    m_oREDLED1.BackColor = System.Drawing.Color.Green;
                    m_oREDLED2.BackColor = System.Drawing.Color.Green;
                    m_oREDLED3.BackColor = System.Drawing.Color.Green;
                    m_oREDLED4.BackColor = System.Drawing.Color.Green;
                    this.Refresh();
                    m_oProcessorToCancel = null;
                    CMessageBox.Show(m_oEnv.GetResource(90290), m_oEnv.m_sGeneralCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    bToCloseForm = true;
                }
            }
            else if (oMessageProcessor.MessageType.MessageType == MessageNames.Reboot)
            {
                bToCloseForm = true;
                // The reboot processor is detached before the message box so a repeated reply
                // cannot re-enter this branch while the box is open.
                RebootMessage.OnSuccessDelegate = null;
                RebootMessage.OnErrorDelegate = null;
                RebootMessage.OnProcessDelegate = null;
                CMessageBox.Show(RebootMessage.SuccessMessage, m_oEnv.m_sGeneralCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
			// Only a close from here counts as normal termination; otherwise the countdown is
			// refilled and unfrozen so the next reply gets the full limit again.
			if(bToCloseForm == true)
            {
                m_bAbNormalTermination = false;
                this.Close();
            }
            else
            {
                ResetTimeOut();
                m_bDoNotTimeOut = false;
                this.Refresh();
            }
		}

		/// <summary>
		/// Same UI-thread marshalling as ExternalOnError, but for success and progress-complete
		/// reports.
		/// </summary>
		public virtual void ExternalOnSuccess(CMessageProcessor oMessageProcessor, object oData)
		{
			this.EndInvoke(this.BeginInvoke(m_oOnSuccess, new object[] { oMessageProcessor, oData }));
		}

		/// <summary>
		/// Moves the single green LED one step, 1 → 2 → 3 → 4 → 1. When all four are green, the
		/// first branch applies and LED 2 becomes the only green one; when none is green, nothing
		/// changes.
		/// </summary>
		private void UpdateLeds()
		{
            if(m_oREDLED1.BackColor == System.Drawing.Color.Green)
            {
                m_oREDLED1.BackColor = System.Drawing.Color.Red;
                m_oREDLED2.BackColor = System.Drawing.Color.Green;
                m_oREDLED3.BackColor = System.Drawing.Color.Red;
                m_oREDLED4.BackColor = System.Drawing.Color.Red;
            }
            else if(m_oREDLED2.BackColor == System.Drawing.Color.Green)
            {
                m_oREDLED1.BackColor = System.Drawing.Color.Red;
                m_oREDLED2.BackColor = System.Drawing.Color.Red;
                m_oREDLED3.BackColor = System.Drawing.Color.Green;
                m_oREDLED4.BackColor = System.Drawing.Color.Red;
            }
            else if(m_oREDLED3.BackColor == System.Drawing.Color.Green)
            {
                m_oREDLED1.BackColor = System.Drawing.Color.Red;
                m_oREDLED2.BackColor = System.Drawing.Color.Red;
                m_oREDLED3.BackColor = System.Drawing.Color.Red;
                m_oREDLED4.BackColor = System.Drawing.Color.Green;
            }
            else if(m_oREDLED4.BackColor == System.Drawing.Color.Green)
            {
                m_oREDLED1.BackColor = System.Drawing.Color.Green;
                m_oREDLED2.BackColor = System.Drawing.Color.Red;
                m_oREDLED3.BackColor = System.Drawing.Color.Red;
                m_oREDLED4.BackColor = System.Drawing.Color.Red;
            }
		}

		/// <summary>
		/// Intermediate replies only prove the link is alive: the LEDs advance and the countdown is
		/// refilled, but the bar does not move.
		/// </summary>
		protected virtual void OnProcess(CMessageProcessor oMessageProcessor, object oData)
		{
			UpdateLeds();
			ResetTimeOut();
			this.Refresh();
		}


		/// <summary>
		/// Marshals OnProcess onto the UI thread and blocks the caller until it has run.
		/// </summary>
		public virtual void ExternalOnProcess(CMessageProcessor oMessageProcessor, object oData)
		{
			this.EndInvoke(this.BeginInvoke(m_oOnProcess, new object[] { oMessageProcessor, oData }));
		}

		/// <summary>
		/// Starts the flow chosen by the constructor flags; every branch records its sequence
		/// number through a local because a field cannot be passed by ref from a property chain
		/// safely here, then starts the timer with a full countdown.
		/// </summary>
		private void CDownloadUpload_Load(object sender, System.EventArgs e)
		{
			byte m_iSequenceNumberLocal = 0;
			this.Text = m_oEnv.m_sGeneralCaption;
			if(m_bConfigMode == true)
			{
				if(m_bDownLoad == true)
				{
					// A ready binary file goes straight to the configuration download, after the
					// same temp-folder copy used once the binary transform has finished.
					if(m_bBinaryFile == true)
					{
                        string _oOnlyFileName = System.IO.Path.GetFileName(m_sConfigFile);

                        try
                        {
                            System.IO.FileInfo oFileToCopy = null;
                            string sOnlyFileNameFullPath = TransformerToolMessagesProcessors.TempPath;
                            if(sOnlyFileNameFullPath.EndsWith("\\") == false)
                            {
                                sOnlyFileNameFullPath += "\\";
                            }
                            sOnlyFileNameFullPath += _oOnlyFileName;
                            if(sOnlyFileNameFullPath != m_sConfigFile)
                            {
                                oFileToCopy = new System.IO.FileInfo(sOnlyFileNameFullPath);
                                if(oFileToCopy.Exists)
                                {
                                    oFileToCopy.Attributes = System.IO.FileAttributes.Normal;
                                    oFileToCopy.Delete();
                                    oFileToCopy = null;
                                }
                                oFileToCopy = new System.IO.FileInfo(m_sConfigFile);
                                oFileToCopy.Attributes = System.IO.FileAttributes.Normal;
                                oFileToCopy.CopyTo(sOnlyFileNameFullPath);
                                oFileToCopy = null;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            CExceptionLogger.WriteException(this.ToString() + "::" + "CDownloadUpload_Load", ex, false);
                            // No processor exists yet, so the error path is called with null.
                            OnError(null, 0, null);
                            return;
                        }

                        DownLoadConfig.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(this.ExternalOnSuccess);
                        DownLoadConfig.OnErrorDelegate = new CCommunicationDelegates.OnError(this.ExternalOnError);
                        DownLoadConfig.OnProcessDelegate = new CCommunicationDelegates.OnProcessing(this.ExternalOnProcess);

                        m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(90211);
                        m_oMainOperationProgressBar.Maximum = 100;
                        m_oMainOperationProgressBar.Value = 0;
                        DownLoadConfig.SendDownloadMsg(_oOnlyFileName, ref m_iSequenceNumberLocal);
                        m_oProcessorToCancel = DownLoadConfig;
                        m_iSequenceNumber = m_iSequenceNumberLocal;
						StartTimer(true);
					}
					else
					{
                        CXMLReadWrite XMLReadWriteObj = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);
                        m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(93502);
                        m_oMainOperationProgressBar.Maximum = 1;

                        ToBinary.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(this.ExternalOnSuccess);
                        ToBinary.OnErrorDelegate = new CCommunicationDelegates.OnError(this.ExternalOnError);
                        ToBinary.OnProcessDelegate = new CCommunicationDelegates.OnProcessing(this.ExternalOnProcess);
                        // Unsaved edits are saved first without a confirmation prompt, so the
                        // transform reads the file as it is shown on screen.
                        if(m_oEnv.m_bConfigFileChanged)
                        {
                            m_oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
                            NodeControl.ProcessPanelViewButtonPress(ButtonTags.Save);
                            m_oEnv.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
                            m_oEnv.m_bConfigFileChanged = false;
                        }
                        // The bar's maximum of 1 is filled when OnSuccess handles the
                        // TransformToBinary reply.
                        ToBinary.SendTransformMessage(NodeControl.FullPathFileName, true);
						StartTimer(true);
					}
				}
				else
				{
                    // Upload progress and its final file arrive in OnSuccess under the UpLoad
                    // message type.
                    m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(90817);
                    m_oMainOperationProgressBar.Maximum = 100;

                    UpConfig.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(this.ExternalOnSuccess);
                    UpConfig.OnErrorDelegate = new CCommunicationDelegates.OnError(this.ExternalOnError);
                    UpConfig.OnProcessDelegate = new CCommunicationDelegates.OnProcessing(this.ExternalOnProcess);

                    UpConfig.SendUpLoadMessage(ref m_iSequenceNumberLocal);
                    m_oProcessorToCancel = UpConfig;
                    m_iSequenceNumber = m_iSequenceNumberLocal;
					StartTimer(true);
				}
			}
			else
			{
				// Firmware is sent by its full path, with no temp-folder copy.
				m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(90292);
				m_oMainOperationProgressBar.Maximum = 100;

                DownLoadFirmware.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(this.ExternalOnSuccess);
                DownLoadFirmware.OnErrorDelegate = new CCommunicationDelegates.OnError(this.ExternalOnError);
                DownLoadFirmware.OnProcessDelegate = new CCommunicationDelegates.OnProcessing(this.ExternalOnProcess);

				DownLoadFirmware.SendDownloadMsg(m_sConfigFile, ref m_iSequenceNumberLocal);
                m_oProcessorToCancel = DownLoadFirmware;
                m_iSequenceNumber = m_iSequenceNumberLocal;
				StartTimer(true);
			}
		}
	}
}
