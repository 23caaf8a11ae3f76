namespace BRATEZA.PanelConfig.CommunicationCommon {
	using System;
	using System.Net;
	using System.Net.Sockets;
	using System.Windows.Forms;
	using System.Diagnostics;

	using BRATEZA.PanelConfig.Common;
	using CMessageBox = BRATEZA.UTIL.CMessageBox;
	
	/// <summary>
	/// Summary description for CPhysicalConnection.
	/// </summary>
	public class CPhysicalConnection	
	{
		/// <summary>
		/// Statuses below ePhysicalConnectionStatus_LoggedIn go to the init processor: the magic
		/// sequence and the Init reply arrive before it, the Connect reply at it.
		/// </summary>
		public enum EPhysicalConnectionStatus
		{
			ePhysicalConnectionStatus_LoggedIn = (int)PhysicalConnectionErrorCodes.Connected,
		}

		public enum PhysicalConnectionStates
		{
			Con_wrongBaud = (int)PhysicalConnectionErrorCodes.MagicSequenceNotRecieved,
			Con_NoResponse = (int)PhysicalConnectionErrorCodes.MagicSequenceFailed,
		}

		#region Variable Declaration
		
		protected ProcessStartInfo			m_oProcessInfor = null;

		protected Process					m_oNewProcess = null;

		protected PhysicalConnectionErrorCodes			m_pPhysicalConnectionStatus;
		
		protected bool						m_bInit;		

		protected bool						m_bConnectionFailed;
		
		protected bool						m_bToolStart;
		
		protected CCommunicationHandler		m_oCommunicationHandler;
		protected string					m_sName;
		
		protected CEnvironmentClass			m_oEnv;

		private int							m_iPortNumber;
		
		private IPAddress					m_oIPAddress;
		
		protected CConnectionTypeProcessor	m_oConnectionTypeProcessor;
		private	IPEndPoint					m_oIPEndPoint;
		private Socket						m_oSocket;
		/// <summary>
		/// The last message send started (SendMessage with a message object); a subclass can wait
		/// for it before the socket closes.
		/// </summary>
		protected IAsyncResult				m_oSendResult;
		protected CMessageRules				m_oMessageRules;
		protected bool						m_bErrorDisplayed;
		protected CGenericFrmPanelView		m_oPanelView;

		//
		// The Threads Max Possible and Reading & Processing indicate
		// how many threads can read and process message, here the initial
		// values are set, if need be these values can be overriden by the 
		// calling object.
		// 
		protected int				m_iMaxThreadsPossible = 5;
		/// <summary>
		/// This counts receives that are still pending. ReadMessage raises it and
		/// ReadCallBackMethod lowers it, clamping at 0.
		/// </summary>
		protected int				m_iNoOfRunningThreads = 0;

		//
		protected DateTime			m_oStartDateTime;
		protected bool				m_bFirstInitCall;
		/// <summary>
		/// The limit, in seconds from the first Init call, for retrying a failed connection.
		/// </summary>
		protected int				m_iMaxSecondsToTryConnectionFor = 60;
		
		#endregion

		#region Properties
		/// <summary>
		/// Reference to the physical connection status.
		/// </summary>
		public PhysicalConnectionErrorCodes PhysicalConnectionStatus
		{
			get
			{
				return m_pPhysicalConnectionStatus;
			}
			set
			{
				m_pPhysicalConnectionStatus = value;
			}
		}

		public bool Init
		{
			get
			{
				return m_bInit;
			}
		}

		public bool ConnectionFailed
		{
			get
			{
				return m_bConnectionFailed;
			}
			set
			{
				m_bConnectionFailed = value;
			}
		}

		public bool ToolStart
		{
			get
			{
				return m_bToolStart;
			}
		}

		/// <summary>
		/// Port number.
		/// </summary>
		public int PortNumber
		{
			get
			{
				return m_iPortNumber;
			}
		}
		
		/// <summary>
		/// IP Address.
		/// </summary>
		public IPAddress IPAddress
		{
			get
			{
				return m_oIPAddress;
			}
		}

		public bool ErrorDisplayed
		{
			set
			{
				m_bErrorDisplayed = value;
			}
			get
			{
				return m_bErrorDisplayed;
			}
		}
		
		public int MaxThreadsPossible
		{
			get
			{
				return m_iMaxThreadsPossible;
			}
			set
			{
				m_iMaxThreadsPossible = value;
			}
		}

		public int NoOfRunningThreads
		{
			set
			{
				m_iNoOfRunningThreads = value;
			}
			get
			{
				// The getter clamps a negative count to 0 and writes that back.
				if(m_iNoOfRunningThreads < 0)
					m_iNoOfRunningThreads = 0;
				return m_iNoOfRunningThreads;
			}
		}

		#endregion

		#region Constructor / Destructor

		public CPhysicalConnection(CCommunicationHandler oCommunicationHandler, string sTypeName, CEnvironmentClass oEnv)
		{
			m_oCommunicationHandler = oCommunicationHandler;

			m_sName = sTypeName;

			m_oEnv = oEnv;

			m_oConnectionTypeProcessor = null;
			m_oMessageRules = null;

			m_bToolStart = false;
			m_bInit = false;

			m_bConnectionFailed = false;
			m_pPhysicalConnectionStatus = PhysicalConnectionErrorCodes.NotInAWorkingStatus;

			m_bErrorDisplayed = false;

			m_oPanelView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);

			m_bFirstInitCall = true;
			m_oStartDateTime = DateTime.Now;
			
		}
		#endregion

		#region Operations

		/// <summary>
		/// To Dispose off if Init has taken longer than the allowed time
		/// </summary>
		/// <returns>true if the time for connection attempts has passed.</returns>
		protected virtual bool IsDisposeRequired()
		{
			try
			{
				int TotalSeconds = 0;
				DateTime oDateTime = DateTime.Now;
				TimeSpan oTimeSpan = TimeSpan.Zero;
				// Adjust the time span
				oTimeSpan = oDateTime.Subtract(m_oStartDateTime);
				// Whole days are left out of the sum, so the timeout stops firing once a full day
				// has passed. The Days part would then be needed.
				TotalSeconds += oTimeSpan.Hours * 60 * 60;		// Hours 
				TotalSeconds += oTimeSpan.Minutes * 60;			// Minutes
				TotalSeconds += oTimeSpan.Seconds;				// Seconds
				return (TotalSeconds > m_iMaxSecondsToTryConnectionFor);
			}
			catch(Exception)
			{
				return true;
			}
		}

		public virtual void InitPhysicalConnection(int iPortNumber, IPAddress oIPAddress)
		{
			m_iPortNumber = iPortNumber;
			m_oIPAddress = oIPAddress;
			
			try
			{
				// The retry window starts only at the first call. Recursive retries keep the
				// original start time.
				if(this.m_bFirstInitCall)
				{
					m_oStartDateTime = DateTime.Now;
					m_bFirstInitCall = false;
				}
				// A connection is started only while the status is at or below SocketError in the
				// enum's order.
				if(m_pPhysicalConnectionStatus <= PhysicalConnectionErrorCodes.SocketError)
				{
					m_oConnectionTypeProcessor = m_oCommunicationHandler.GetConnectionTypeProcessor(m_sName);
					if(m_oConnectionTypeProcessor != null)
					{
						m_oIPEndPoint = new IPEndPoint(m_oIPAddress, m_iPortNumber);

						m_oSocket = new Socket(m_oIPAddress.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
						m_oSocket.BeginConnect(m_oIPEndPoint, new AsyncCallback(ConnectCallBackMethod), m_oSocket);
					}
				}
			}
			catch(Exception oException)
			{
				// Retry until the time for connection attempts has passed.
				if(this.IsDisposeRequired() == false)
				{
					// Retries are queued to the thread pool at once, with no delay, so the
					// stack does not grow until the time limit is reached.
					System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(RetryInitPhysicalConnection));
				}
				else
				{
					try
					{
						m_oCommunicationHandler.StopTimer();				
					}
					catch(Exception)
					{

					}

					try
					{
						if(m_oCommunicationHandler.WaitMessage != null)
						{
							((Form)m_oCommunicationHandler.WaitMessage).Close();
							m_oCommunicationHandler.WaitMessage = null;
						}
					}
					catch(Exception)
					{

					}
					// Only the first failure is shown to the user, and m_oPanelView is dropped
					// afterwards, so later message boxes have no owner.
					if(m_bErrorDisplayed == false)
					{
						m_bErrorDisplayed = true;
						CMessageBox.OwnerForm = m_oPanelView;
						CMessageBox.Show(m_oEnv.GetResource(10316), m_oEnv.m_sGeneralCaption);
						m_oPanelView = null;
					}
					m_bConnectionFailed = true;
					m_pPhysicalConnectionStatus = PhysicalConnectionErrorCodes.SocketError; 
					m_oCommunicationHandler.StopCommunication();
				
					CExceptionLogger.WriteException(this.ToString() + "::InitPhysicalConnection()", oException, false);
				}
			}
		}

		private void RetryInitPhysicalConnection(object oState)
		{
			InitPhysicalConnection(this.m_iPortNumber, this.m_oIPAddress);
		}

		public virtual void SocketDisposed()
		{
			// Bug where on close of ToolStart the app crashed.
			// Wrap in an exception block.
			try
			{
				if(m_oProcessInfor != null && m_oNewProcess != null)
					m_oNewProcess.Kill(); 
			}
			catch(Exception)
			{
			}

			// Close / dispose socket if not closed.
			try
			{
				if(m_oSocket != null)
				{
					m_oSocket.Close();
					m_oSocket = null;
				}
			}
			catch(Exception)
			{
			}
		}

		private void ConnectCallBackMethod(IAsyncResult oResult)
		{
			try
			{
				// A callback from an earlier socket, replaced by a retry, is ignored.
				if((Socket)oResult.AsyncState == m_oSocket)
				{
					m_oSocket.EndConnect(oResult);
					m_bInit = true;
					m_pPhysicalConnectionStatus = PhysicalConnectionErrorCodes.SocketConnected;
				}
			}
			catch(Exception oException)
			{
				// Retry until the time for connection attempts has passed.
				if(this.IsDisposeRequired() == false) 
				{									   
					// Connection failures reported asynchronously use the same retry window as
					// synchronous ones.
					InitPhysicalConnection(this.m_iPortNumber,this.m_oIPAddress);	  

				}										
				else
				{
					try
					{
					
						m_oCommunicationHandler.StopTimer();				
					}
					catch(Exception)
					{

					}

					try
					{
						m_oCommunicationHandler.SetProperThreadUICulture();
					}
					catch(Exception)
					{

					}
					try
					{
						if(m_oCommunicationHandler.WaitMessage != null)
						{
							((Form)m_oCommunicationHandler.WaitMessage).Close();
							m_oCommunicationHandler.WaitMessage = null;
						}
					}
					catch(Exception)
					{

					}
					if(m_bErrorDisplayed == false)
					{
						m_bErrorDisplayed = true;
						CMessageBox.OwnerForm = m_oPanelView;
						CMessageBox.Show(m_oEnv.GetResource(10316), m_oEnv.m_sGeneralCaption);
						m_oPanelView = null;
					}
					m_bConnectionFailed = true;
					m_pPhysicalConnectionStatus = PhysicalConnectionErrorCodes.SocketError; 
					m_oCommunicationHandler.StopCommunication();
				
					CExceptionLogger.WriteException(this.ToString() + "::ConnectCallBackMethod()", oException, false);
				} //end of if block
			}//end of exception block
		}//end of method

		public virtual void SendMessage(byte[] oMessage)
		{
			try
			{
				if(m_oCommunicationHandler.BeingDisposed == false)
				{
					// The message is copied into a new buffer so the caller can reuse oMessage
					// once BeginSend has started.
					CStateObject oStateObject = new CStateObject(oMessage.Length);
					oStateObject.m_oWorkSocket = m_oSocket;
					oMessage.CopyTo(oStateObject.m_oBuffer, 0);
					oStateObject.ToSend = oMessage.Length;
					m_oSocket.BeginSend(oStateObject.m_oBuffer, 0, oStateObject.ToSend, SocketFlags.None, new AsyncCallback(SendCallBackMethod), oStateObject);
				}
			}
			catch(Exception oException)
			{
				try
				{
					m_oCommunicationHandler.StopTimer();				
				}
				catch(Exception)
				{

				}
				try
				{
					m_oCommunicationHandler.SetProperThreadUICulture();
				}
				catch(Exception)
				{

				}
				try
				{
					if(m_oCommunicationHandler.WaitMessage != null)
					{
						((Form)m_oCommunicationHandler.WaitMessage).Close();
						m_oCommunicationHandler.WaitMessage = null;
					}
				}
				catch(Exception)
				{

				}
				if(m_bErrorDisplayed == false)
				{
					m_bErrorDisplayed = true;
					CMessageBox.OwnerForm = m_oPanelView;
					CMessageBox.Show(m_oEnv.GetResource(10317), m_oEnv.m_sGeneralCaption);
					m_oPanelView = null;
				}
				m_pPhysicalConnectionStatus = PhysicalConnectionErrorCodes.SocketError; 
				m_oCommunicationHandler.StopCommunication();
				
				CExceptionLogger.WriteException(this.ToString() + "::SendMessage()", oException, false);
			}
		}

		public virtual void SendMessage(byte iSequenceNumber, CMessageObject oMessageObject)
		{
			try
			{
				if(m_oCommunicationHandler.BeingDisposed == false)
				{
					CStateObject oStateObject = new CStateObject(iSequenceNumber, oMessageObject);
					oStateObject.m_oWorkSocket = m_oSocket;
					// MessageSent is called before BeginSend. If BeginSend throws, the message is
					// still marked as sent.
					oMessageObject.MessageSent();
					m_oSendResult = m_oSocket.BeginSend(oStateObject.m_oBuffer, 0, oStateObject.ToSend, SocketFlags.None, new AsyncCallback(SendCallBackMethod), oStateObject);
				}
			}
			catch(Exception oException)
			{
				try
				{
					m_oCommunicationHandler.StopTimer();				
				}
				catch(Exception)
				{

				}
				try
				{
					m_oCommunicationHandler.SetProperThreadUICulture();
				}
				catch(Exception)
				{

				}
				try
				{
					if(m_oCommunicationHandler.WaitMessage != null)
					{
						((Form)m_oCommunicationHandler.WaitMessage).Close();
						m_oCommunicationHandler.WaitMessage = null;
					}
				}
				catch(Exception)
				{

				}
				if(m_bErrorDisplayed == false)
				{
					m_bErrorDisplayed = true;
					CMessageBox.OwnerForm = m_oPanelView;
					CMessageBox.Show(m_oEnv.GetResource(10317), m_oEnv.m_sGeneralCaption);
					m_oPanelView = null;
				}
				m_pPhysicalConnectionStatus = PhysicalConnectionErrorCodes.SocketError; 
				m_oCommunicationHandler.StopCommunication();
				
				CExceptionLogger.WriteException(this.ToString() + "::SendMessage()", oException, false);
			}
		}

		private void SendCallBackMethod(IAsyncResult oResult)
		{
			try
			{	
				if(m_oCommunicationHandler.BeingDisposed == false)
				{
					// Complete the sending.
					m_oSocket.EndSend(oResult);
					// Get the current structure object
					CStateObject oCurrStateObject = (CStateObject)oResult.AsyncState;

				}
			}
			catch(Exception oException)
			{
				try
				{
					m_oCommunicationHandler.StopTimer();				
				}
				catch(Exception)
				{

				}
				try
				{
					m_oCommunicationHandler.SetProperThreadUICulture();
				}
				catch(Exception)
				{

				}

				try
				{
					if(m_oCommunicationHandler.WaitMessage != null)
					{
						((Form)m_oCommunicationHandler.WaitMessage).Close();
						m_oCommunicationHandler.WaitMessage = null;
					}
				}
				catch(Exception)
				{

				}
				if(m_bErrorDisplayed == false)
				{
					m_bErrorDisplayed = true;
					CMessageBox.OwnerForm = m_oPanelView;
					CMessageBox.Show(m_oEnv.GetResource(10317), m_oEnv.m_sGeneralCaption);
					m_oPanelView = null;
				}
				m_pPhysicalConnectionStatus = PhysicalConnectionErrorCodes.SocketError; 
				m_oCommunicationHandler.StopCommunication();
				
				CExceptionLogger.WriteException(this.ToString() + "::SendCallBackMethod()", oException, false);
			}
		}

		public virtual void ReadMessage()
		{
			try
			{
				// If not being disposed then.
				if(m_oCommunicationHandler.BeingDisposed == false)
				{
					// Read function is used for asychronous communications with a device.
					// buffer size for recieve function.
					int iBufferSize= 0;
					// Below the thread limit a fixed 1024-byte receive is posted. At or above it,
					// only the bytes already available are read, and with none available no
					// receive is posted at all.
					if(this.m_iNoOfRunningThreads < this.MaxThreadsPossible)
					{
						// Normal size.
						iBufferSize = 1024;
					}
					else
					{
						// Read what is available.
						iBufferSize = m_oSocket.Available;
					}
					// Only one receive is kept pending so that received bytes are handled in order.
					if(iBufferSize > 0 && this.m_iNoOfRunningThreads == 0)
					{
						// The buffer has one extra byte beyond the requested size. The receive
						// uses BufferSize, which is set in CStateObject.
						CStateObject oStateObj = new CStateObject(iBufferSize+1);
						oStateObj.m_oWorkSocket = m_oSocket;

						// Increase the running no 
						m_iNoOfRunningThreads ++;
						m_oSocket.BeginReceive(oStateObj.m_oBuffer, 0, oStateObj.BufferSize, 0, new AsyncCallback(this.ReadCallBackMethod), oStateObj);
					}
				}
			}
			catch(Exception oException)
			{
				try
				{
					m_oCommunicationHandler.StopTimer();				
				}
				catch(Exception)
				{

				}
				try
				{					
					m_oCommunicationHandler.SetProperThreadUICulture();
				}
				catch(Exception)
				{

				}
				try
				{
					if(m_oCommunicationHandler.WaitMessage != null)
					{
						((Form)m_oCommunicationHandler.WaitMessage).Close();
						m_oCommunicationHandler.WaitMessage = null;
					}
				}
				catch(Exception)
				{

				}
				if(m_bErrorDisplayed == false)
				{
					m_bErrorDisplayed = true;
					CMessageBox.OwnerForm = m_oPanelView;
					CMessageBox.Show(m_oEnv.GetResource(10317), m_oEnv.m_sGeneralCaption);
					m_oPanelView = null;
				}
				m_pPhysicalConnectionStatus = PhysicalConnectionErrorCodes.SocketError; 
				m_oCommunicationHandler.StopCommunication();
				
				CExceptionLogger.WriteException(this.ToString() + "::ReadMessage()", oException, false);
			}
		}

		/// <summary>
		/// This method is called when a full message is got and it is to
		/// be processed.
		/// </summary>
		private void ProcessMessage()
		{
			// Make new copy of the rules as m_oRules in the m_oConnectionTypeProcessor will be reused.
			CMessageRules oRules = m_oConnectionTypeProcessor.MakeCopy(m_oMessageRules, true);
			m_oCommunicationHandler.ProcessMessage(m_sName, oRules);
			this.m_oMessageRules.Dispose();	// Destroy the passed rule.
			m_oMessageRules = null;			// Make it null so as to initialise a new and get rid of the copy.
			m_oMessageRules = this.m_oConnectionTypeProcessor.GetMessageRules();
		}

		private void ReadCallBackMethod(IAsyncResult oResult)
		{
			// received Length.
			int iReceivedLength;
			// Current position.
			int iCurrentOffset;
			// For performance, cache the state,
			CStateObject oCurrStateObject;
			
            bool tempC = false;
			try
			{
				// If not being disposed then.
				if(m_oCommunicationHandler.BeingDisposed == false)
				{
					try
					{
						m_oCommunicationHandler.SetProperThreadUICulture();
					}
					catch(Exception)
					{

					}

					// Make sure it is our socket.
					if(((CStateObject)oResult.AsyncState).m_oWorkSocket == m_oSocket)
					{
						// Complete reading.
						iReceivedLength = m_oSocket.EndReceive(oResult);
						// Current state object.
						oCurrStateObject = (CStateObject)oResult.AsyncState;
						
						// If received data. The one pending receive completes on a pool thread,
						// which takes the bytes into the message being built.
						lock(this)
						if(iReceivedLength > 0)
						{
							// Could have by some miracle lost message rules.
							if(m_oMessageRules == null)
							{
								m_oMessageRules = m_oConnectionTypeProcessor.GetMessageRules();
								if(m_oMessageRules == null)
								{
									throw new Exception("Message Rule object is null, for - " + this.m_sName + ".");
								}
							}
							// Set the received byte in message object.
							for(iCurrentOffset = 0; iCurrentOffset < iReceivedLength; iCurrentOffset++)
							{
								// A rejected byte marks the end of the current message. It is then
								// fed again into the fresh rules object, so no byte is lost.
								tempC = m_oMessageRules.SetReceivedByte(oCurrStateObject.m_oBuffer[iCurrentOffset]);
								// If the byte was not taken, the current message is done.
								if(tempC == false)
								{
									// Process the message.
									ProcessMessage();
									// The current byte has not been used and is required,
									// set it in the new message.
									m_oMessageRules.SetReceivedByte(oCurrStateObject.m_oBuffer[iCurrentOffset]);
								}
								
							}
							// If message complete and no more bytes to read, then process.
							if(m_oMessageRules.IsMessageComplete())
							{
								// Process the message.
								ProcessMessage();
							}
						}

						// The count is lowered only for callbacks on the current socket, so ones
						// from a stale socket leave it raised.
						m_iNoOfRunningThreads --;
						if(m_iNoOfRunningThreads < 0)
							m_iNoOfRunningThreads = 0;
 
					}

				}
			}
			catch(Exception oException)
			{
				try
				{
					m_oCommunicationHandler.StopTimer();				
				}
				catch(Exception)
				{

				}
				try
				{
					m_oCommunicationHandler.SetProperThreadUICulture();
				}
				catch(Exception)
				{

				}
				try
				{
					if(m_oCommunicationHandler.WaitMessage != null)
					{
						((Form)m_oCommunicationHandler.WaitMessage).Close();
						m_oCommunicationHandler.WaitMessage = null;
					}
				}
				catch(Exception)
				{

				}
				if(m_bErrorDisplayed == false)
				{
					m_bErrorDisplayed = true;
					CMessageBox.OwnerForm = m_oPanelView;
					CMessageBox.Show(m_oEnv.GetResource(10317), m_oEnv.m_sGeneralCaption);
					m_oPanelView = null;
				}
				m_pPhysicalConnectionStatus = PhysicalConnectionErrorCodes.SocketError; 
				m_oCommunicationHandler.StopCommunication();
				CExceptionLogger.WriteException(this.ToString() + "::ReadCallBackMethod()", oException, false);
			}
		}
		#endregion

	}
}
