/*
 * Logs the user out of the panel and then disconnects, showing progress and a countdown in seconds
 * on a form. Loading the form sends the logout message and starts a one-second timer. The message
 * processors report back through the Extern handlers, which marshal onto the form's thread and
 * wait for the private handlers to finish. A logout success restarts the countdown and requests
 * the disconnect, while a disconnect success or an error ends communication, fills the bar, shows
 * a message and closes the form. If the countdown reaches zero or the handler goes away first, the
 * timer tick does the same shutdown itself.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using static BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates;
using BRATEZA.PanelConfig.TransferToolMessages;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Progress form that logs out of and disconnects from the panel.
	/// </summary>
	public class CDisconnect : CProgressBar
	{	
		#region Class Members

		/// <summary>
		/// Cached transfer-tool processor, filled lazily by TransferToolMessagesProcessors and
		/// cleared when the timer stops communication.
		/// </summary>
		private CConnectionTypeProcessorTransferTool m_oTTMProcessor;

		/// <summary>
		/// Holds a reference for the Communication Handler.
		/// </summary>
		private CMagicPanelCommunicationHandler m_oCommunicationHandler;

		/// <summary>
		/// Used to display a time until disconnect.
		/// </summary>
		private Timer m_oTimer;

		/// <summary>
		/// Used to execute a step each time "LogOutSuccess" is called.
		/// </summary>
		private OnSuccess m_oLogOutSuccess;

		/// <summary>
		/// Used to execute a step each time the disconnect operation is a success.
		/// </summary>
		private OnSuccess m_oDisconnectSuccess;

		/// <summary>
		/// Used to execute a step each time the disconnect operation results in a failiure.
		/// </summary>
		private OnError m_oFailure;

		/// <summary>
		/// Seconds left before the disconnect attempt times out.
		/// </summary>
		private int m_iTimeOutIn;
		#endregion

		#region Properties
		
		private CLogoutMessage LogOutMessageProcessor
		{
			get 
			{
				try
				{
					// Processors are looked up by the decimal text of the message type's byte
					// value; a failed lookup or a cast to the wrong type is caught and yields
					// null.
					return (CLogoutMessage)TransferToolMessagesProcessors.GetMessageProcessor(((byte) MessageTypes.Logout).ToString());
				}
				catch (Exception )
				{
					return null;
				}
			}			
		}
		private CDisconnectMessage DisconnectMessageProcessor
		{
			get 
			{
				try
				{
					return (CDisconnectMessage)TransferToolMessagesProcessors.GetMessageProcessor(((byte) MessageTypes.Disconnect).ToString());
				}
				catch (Exception )
				{
					return null;
				}
			}			
		}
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
				catch (Exception )
				{
					return null;
				}
			}		
		}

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
					// A handler that is being disposed is dropped and null is returned, so callers
					// treat it as already gone; a null from the environment throws on this check
					// and is also caught as null.
					if (m_oCommunicationHandler.BeingDisposed)
					{
						m_oCommunicationHandler = null;
					}
					return m_oCommunicationHandler;
				}
				catch (Exception )
				{
					return null;
				}
			}
		}

		private int MaxExpiry
		{
			get
			{
				// Countdown length in seconds; with the 1000 ms interval the form gives up after
				// ten ticks, about ten seconds.
				return 10;
			}
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		public CDisconnect()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public CDisconnect(CEnvironmentClass Env) : base(Env)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();				

			m_oCommunicationHandler = null;
			m_oTTMProcessor = null;
			
			// The private handlers are kept as delegates so the Extern methods can pass them to
			// BeginInvoke and run them on the form's thread.
			m_oLogOutSuccess = new OnSuccess(this.LogOutSuccess);	
			m_oDisconnectSuccess = new OnSuccess(this.DisconnectSuccess);	
			m_oFailure = new OnError(this.Failure);

			// The processors call the public Extern wrappers, which marshal to the form's thread;
			// both processors share one error handler.
			this.LogOutMessageProcessor.OnSuccessDelegate = new OnSuccess(this.ExternLogOutSuccess);
			this.DisconnectMessageProcessor.OnSuccessDelegate = new OnSuccess(this.ExternDisconnectSuccess);
			this.LogOutMessageProcessor.OnErrorDelegate = new OnError(this.ExternFailure);
			this.DisconnectMessageProcessor.OnErrorDelegate = new OnError(this.ExternFailure);

			m_iTimeOutIn = MaxExpiry;	
		}
	
		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		#region Private Methods
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_oTimer = new System.Windows.Forms.Timer(this.components);
			this.m_oTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);
		}

		private void m_oTimer_Tick(object sender, System.EventArgs e)
		{
			// Decrements before checking, so starting from 10 the label shows 9 after the first
			// second and the tenth tick reaches 0 and shuts down.
			m_iTimeOutIn--;
			m_oOperationToBePerformed.Text = m_oEnv.GetResource(90154) + m_oEnv.GetResource(10402) + " " + m_iTimeOutIn.ToString();
			try
			{
				// A vanished handler ends the wait early, just as a timeout does; communication is
				// stopped only if a handler is still available.
				if (CommunicationHandler == null || m_iTimeOutIn <= 0)
				{
					if (CommunicationHandler != null)
					{
						CommunicationHandler.StopCommunication();
						m_oCommunicationHandler = null;
						m_oTTMProcessor = null;
					}
					m_oTimer.Stop();
					CMessageBox.Show(m_oEnv.GetResource(90206),m_oEnv.m_sGeneralCaption);
					this.Close();
				}
			}
			catch (Exception )
			{
				// Any exception during the check still stops the timer and closes the form with
				// the same message.
				m_oTimer.Stop();
				CMessageBox.Show(m_oEnv.GetResource(90206),m_oEnv.m_sGeneralCaption);								
				this.Close();
			}
		}				
		#endregion	
		
		protected override void CProgressBar_Load(object sender, System.EventArgs e)
		{
			this.SuspendLayout();
			// Four steps: one on load, two on logout success and one on disconnect success;
			// Increment clamps at Maximum, so the final Increment(Maximum) just fills the bar.
			m_oProgressBar.Maximum = 4;
			m_oProgressBar.Minimum = 0;			
			m_oOperationToBePerformed.Text = m_oEnv.GetResource(90154) + m_oEnv.GetResource(10402) + " " + m_iTimeOutIn.ToString();			
			this.ResumeLayout(false);
			this.Refresh();
			
			m_oProgressBar.Increment(1);

			m_oTimer.Interval = 1000;

			// The reply to this logout comes back through ExternLogOutSuccess or ExternFailure.
			LogOutMessageProcessor.SendLogOutMessage();
			m_iTimeOutIn = MaxExpiry;	
			m_oTimer.Start();
		}

		private void Failure(CMessageProcessor oMessageProcessor, byte oErrorCode, object oData)
		{				
			// Stopped first, as on success, so no tick closes the form under the message below.
			m_oTimer.Stop();
			// Marks the disconnect processor's controls as successful even on error, then drops
			// the cached handler so later reads fetch it again.
			DisconnectMessageProcessor.ProcessSuccessControls(true);
			CommunicationHandler.StopCommunication();
			m_oCommunicationHandler = null;
			
			m_oProgressBar.Increment(m_oProgressBar.Maximum);		
			CMessageBox.Show(m_oEnv.GetResource(90206),m_oEnv.m_sGeneralCaption);							
			this.Close();		
		}

		public void ExternFailure(CMessageProcessor oMessageProcessor, byte oErrorCode, object oData)
		{
			object[] args = new object[] {oMessageProcessor, oErrorCode, oData};
			// BeginInvoke queues Failure on the form's thread and EndInvoke blocks the calling
			// thread until it has run.
			this.EndInvoke(this.BeginInvoke(m_oFailure, args));
		}
		
		private void LogOutSuccess(CMessageProcessor oMessageProcessor, object oData)
		{					
			// Stop then Start restarts the one-second interval, and with the reset countdown the
			// disconnect gets its own full ten seconds.
			m_oTimer.Stop();
			m_oTimer.Start();
			m_iTimeOutIn = MaxExpiry;
			m_oProgressBar.Increment(1);
			// If either processor lookup returns null, no disconnect is sent and only the timer
			// can end the form.
			if (this.DisconnectMessageProcessor != null && this.LogOutMessageProcessor != null)
			{
				// The forced-disconnection flag from logout is carried over before the disconnect
				// request is sent.
				DisconnectMessageProcessor.ForcedDisconnection = this.LogOutMessageProcessor.ForcedDisconnection;
				DisconnectMessageProcessor.UserDisconnect(true);
			}
			m_oProgressBar.Increment(1);
		}

		public void ExternLogOutSuccess(CMessageProcessor oMessageProcessor, object oData)
		{
			object[] args = new object[] {oMessageProcessor, oData};
			// Runs LogOutSuccess on the form's thread and waits for it, as ExternFailure does for
			// Failure.
			this.EndInvoke(this.BeginInvoke(m_oLogOutSuccess, args));
		}
		private void DisconnectSuccess(CMessageProcessor oMessageProcessor, object oData)
		{			
			m_oTimer.Stop();			
			m_oProgressBar.Increment(1);
			DisconnectMessageProcessor.ProcessSuccessControls(true);

			// oData is cast to CMessageRules; a Rejected status leaves communication running,
			// marks the physical connection as unable to connect and resets the init processor.
			if (((CMessageRules)oData).MessageObject.StatusType == EStatusTypes.Rejected)
			{
				//the other panel stays connected
				TransferToolMessagesProcessors.PhysicalConnection.PhysicalConnectionStatus = PhysicalConnectionErrorCodes.CannotConnect;
				((CInitMessage)TransferToolMessagesProcessors.InitMessageProcessor).Reset();
			}
			else
			{
				// Any other status ends communication and drops the cached handler.
				CommunicationHandler.StopCommunication();
				m_oCommunicationHandler = null;
			}
			m_oProgressBar.Increment(m_oProgressBar.Maximum);
			CMessageBox.Show(m_oEnv.GetResource(90206),m_oEnv.m_sGeneralCaption);			
			this.Close();	
		}

		public void ExternDisconnectSuccess(CMessageProcessor oMessageProcessor, object oData)
		{
			// Same marshalling as the other Extern handlers, here for DisconnectSuccess.
			this.EndInvoke(this.BeginInvoke(m_oDisconnectSuccess, new object[] {oMessageProcessor, oData}));
		}

	}
}
