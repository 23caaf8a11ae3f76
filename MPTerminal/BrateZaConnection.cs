/*
 * Runs a client connection to a remote transfer server over a Port as a state machine. The
 * handshake opens the socket, exchanges a magic sequence, then sends Init, Connect, Login and RT
 * enable commands, and each step advances only when its matching reply arrives; closing walks back
 * through RT disable, logout, disconnect and socket close. Received bytes go one at a time into a
 * BrateZaCoder that returns complete message streams, and ProcessMessage routes them to the reply
 * or command handler. One response timer is started when a command is sent and stopped when an OK
 * reply arrives; if it elapses, the connection drops and an error is raised. Public calls, port
 * callbacks and the timer share state under lock(this), and errors are reported both in the UI
 * culture and in LogCulture.
 */
using System;
using System.Collections;
using System.Text;
using System.Timers;
using System.Threading;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
namespace MPTerminal
{
	internal class BrateZaConnection
	{
		#region Member Variables
		/// <summary>
		/// Steps of the connection. eOpenPort through eRTEnable are the handshake states in the
		/// order NextInitStep visits them, eRTDisable through eClosePort are teardown states
		/// visited by NextDeinitStep, and eDisconnectingByMP is entered when the remote side sends
		/// Disconnect or Logout.
		/// </summary>
		protected enum InitState {
			eDisconnected,
			eOpenPort,
			eMagicNumber,
			eInit,
			eConnect,
			eLogin,
			eRTEnable,
			eConnected,
			eRTDisable,
			eLogout,
			eDisconnect,
			eClosePort,
			eDisconnectingByMP
		}
		/// <summary>
		/// One-shot timer that guards each wait for a reply. It is created on eOpenPort and
		/// disposed on eDisconnected, and when it elapses ResponseTimer_Elapsed disconnects.
		/// </summary>
		private System.Timers.Timer _responseTimer = null;
		/// <summary>
		/// Milliseconds added to the interval of _timeout seconds; with _timeout 20 and offset 0
		/// the interval is 20000 ms.
		/// </summary>
		private readonly int _responseTimerOffset = 0;
		private int _transferPort = 0;
		private string _transferHost = "localhost";
		protected InitState _initState = InitState.eDisconnected;
		/// <summary>
		/// Set by Close while a handshake reply is pending; the next NextInitStep call then becomes
		/// NextDeinitStep, so the handshake stops at a step boundary.
		/// </summary>
		private Boolean _bClosing = false;
		protected Port _port = null;
		/// <summary>
		/// Sequence numbers (message byte 1) of commands sent and not yet answered; an OK reply
		/// whose number is absent is reported as a sequence error.
		/// </summary>
		private ArrayList _sentCmdSequenceNumbers = new ArrayList();
		/// <summary>
		/// Last command sequence number received from the remote side; 0 means none yet and
		/// disables the gap check in ProcessCommand.
		/// </summary>
		private byte _lastReceivedCmdSequenceNumber = 0;
		/// <summary>
		/// Next outgoing command sequence number, wrapping from 255 to 0; shared by handshake
		/// commands and SendRTData.
		/// </summary>
		private byte _RtSequenceNumber = 0;

		private byte _majorRTVersion = 1;
		private byte _minorRTVersion = 0;
		private byte _majorBrateZaProtocolVersion = 1;
		private byte _minorBrateZaProtocolVersion = 0;
		private byte _majorTransferVersion = 0;
		private byte _minorTransferVersion = 0;
		/// <summary>
		/// Handle taken from the Login reply and sent with RT enable/disable, logout and RT data;
		/// incoming RTData for another handle is not passed on.
		/// </summary>
		private ushort _panelHandle = 0;
		
		/// <summary>
		/// Reply timeout in seconds; it is also sent to the server in the Init message.
		/// </summary>
		private byte _timeout = 20;
		private string _linkIdentifier = "";
		private byte _panelID = 0;
		private byte _netID = 0;
		private string _operatorID = "";
		private string _password = "";
		private string _callbackNumber = "";
		private ResourceManager _rm = null;
		private CultureInfo _logCulture = null;
		/// <summary>
		/// When set, it is passed to the Port and becomes the timer's SynchronizingObject.
		/// </summary>
		private Control _marshalingControl = null;
		/// <summary>
		/// Frames the incoming byte stream; its Init is called on every entry to eOpenPort and
		/// eDisconnected.
		/// </summary>
		private BrateZaCoder _brateZaCoder = new BrateZaCoder();
		#endregion
		#region Events
		public event RTConDataEventHandler Data;
		public event RTErrorEventHandler Error;
		public event RTConStateEventHandler StateChanged;
		public event RTActivityEventHandler ActivityChanged;
		#endregion
		#region Public Methods
		/// <summary>
		/// Creates its own Port and subscribes to its four events; nothing connects until Open.
		/// Resource strings come from the MPTerminal.MPTerminalControl resources in this assembly.
		/// </summary>
		public BrateZaConnection(string host, int port)
		{
			_transferHost = host;
			_transferPort = port;
			_port = new Port();
			_port.Connect += new EventHandler(this.Port_Connected);
			_port.Receive += new ReceiveEventHandler(this.Port_Received);
			_port.Disconnect += new EventHandler(this.Port_Disconnected);
			_port.Error += new RTErrorEventHandler(this.Port_Error);
			_rm = new ResourceManager("MPTerminal.MPTerminalControl", this.GetType().Assembly);
		}
		/// <summary>
		/// Same as the other constructor, but the control is given to the Port and later used by
		/// SetState as the timer's SynchronizingObject.
		/// </summary>
		public BrateZaConnection(string host, int port, Control marshalingControl)
		{
			_transferHost = host;
			_transferPort = port;
			_port = new Port(marshalingControl);
			_port.Connect += new EventHandler(this.Port_Connected);
			_port.Receive += new ReceiveEventHandler(this.Port_Received);
			_port.Disconnect += new EventHandler(this.Port_Disconnected);
			_port.Error += new RTErrorEventHandler(this.Port_Error);
			_marshalingControl = marshalingControl;
			_rm = new ResourceManager("MPTerminal.MPTerminalControl", this.GetType().Assembly);
		}

		/// <summary>
		/// Maps a state to its localized name in culture ci; a null ci uses the ResourceManager's
		/// current UI culture. Each enum value has a case, so "Unknown" stays only if a new state
		/// is added without one.
		/// </summary>
		private string GetStateDescription(InitState initState, CultureInfo ci)
		{
			string stateStr = "Unknown";
			switch( initState )
			{
				case InitState.eDisconnected:
					stateStr = _rm.GetString("RT_ACTIVITY_DISCONNECTED", ci);
					break;
				case InitState.eConnected:
					stateStr = _rm.GetString("RT_ACTIVITY_CONNECTED", ci);
					break;
				case InitState.eConnect:
					stateStr = _rm.GetString("RT_ACTIVITY_CONNECT_MSG", ci);
					break;
				case InitState.eInit:
					stateStr = _rm.GetString("RT_ACTIVITY_INIT_MSG", ci);
					break;
				case InitState.eLogin:
					stateStr = _rm.GetString("RT_ACTIVITY_LOGIN_MSG", ci);
					break;
				case InitState.eMagicNumber:
					stateStr = _rm.GetString("RT_ACTIVITY_MAGIC_NUMBER_MSG", ci);
					break;
				case InitState.eOpenPort:
					stateStr = _rm.GetString("RT_ACTIVITY_OPENING_SOCKET", ci);
					break;
				case InitState.eRTEnable:
					stateStr = _rm.GetString("RT_ACTIVITY_ENABLE_RT_MSG", ci);
					break;
				case InitState.eRTDisable:
					stateStr = _rm.GetString("RT_ACTIVITY_DISABLE_RT_MSG", ci);
					break;
				case InitState.eLogout:
					stateStr = _rm.GetString("RT_ACTIVITY_LOGOUT_MSG", ci);
					break;
				case InitState.eDisconnect:
					stateStr = _rm.GetString("RT_ACTIVITY_DISCONNECT_MSG", ci);
					break;
				case InitState.eClosePort:
					stateStr = _rm.GetString("RT_ACTIVITY_CLOSING_SOCKET", ci);
					break;
				case InitState.eDisconnectingByMP:
					stateStr = _rm.GetString("RT_ACTIVITY_DISCONNECTING_BY_PANEL", ci);
					break;
			}
			return stateStr;
		}
		
		/// <summary>
		/// Short state name in the current UI culture, used in the timeout message; unlike
		/// ActivityDescription it reads _initState without locking.
		/// </summary>
		public string StateDescription
		{
			get {
				return GetStateDescription(_initState, null);
			}
		}
		/// <summary>
		/// Text for ActivityChanged: states that wait for a reply get the RT_ACTIVITY_WAIT_ON
		/// string and a space in front, so eLogin yields that prefix plus the login text, while
		/// socket states and the final states stand alone.
		/// </summary>
		public string ActivityDescription
		{
			get {
				string stateStr = "Unknown";
				lock( this )
				{
					switch( _initState )
					{
						case InitState.eDisconnected:
							stateStr = _rm.GetString("RT_ACTIVITY_DISCONNECTED");
							break;
						case InitState.eConnected:
							stateStr = _rm.GetString("RT_ACTIVITY_CONNECTED");
							break;
						case InitState.eConnect:
							stateStr = _rm.GetString("RT_ACTIVITY_WAIT_ON");
							stateStr += " ";
							stateStr += _rm.GetString("RT_ACTIVITY_CONNECT_MSG");
							break;
						case InitState.eInit:
							stateStr = _rm.GetString("RT_ACTIVITY_WAIT_ON");
							stateStr += " ";
							stateStr += _rm.GetString("RT_ACTIVITY_INIT_MSG");
							break;
						case InitState.eLogin:
							stateStr = _rm.GetString("RT_ACTIVITY_WAIT_ON");
							stateStr += " ";
							stateStr += _rm.GetString("RT_ACTIVITY_LOGIN_MSG");
							break;
						case InitState.eMagicNumber:
							stateStr = _rm.GetString("RT_ACTIVITY_WAIT_ON");
							stateStr += " ";
							stateStr += _rm.GetString("RT_ACTIVITY_MAGIC_NUMBER_MSG");
							break;
						case InitState.eOpenPort:
							stateStr = _rm.GetString("RT_ACTIVITY_OPENING_SOCKET");
							break;
						case InitState.eRTEnable:
							stateStr = _rm.GetString("RT_ACTIVITY_WAIT_ON");
							stateStr += " ";
							stateStr += _rm.GetString("RT_ACTIVITY_ENABLE_RT_MSG");
							break;
						case InitState.eRTDisable:
							stateStr = _rm.GetString("RT_ACTIVITY_WAIT_ON");
							stateStr += " ";
							stateStr += _rm.GetString("RT_ACTIVITY_DISABLE_RT_MSG");
							break;
						case InitState.eLogout:
							stateStr = _rm.GetString("RT_ACTIVITY_WAIT_ON");
							stateStr += " ";
							stateStr += _rm.GetString("RT_ACTIVITY_LOGOUT_MSG");
							break;
						case InitState.eDisconnect:
							stateStr = _rm.GetString("RT_ACTIVITY_WAIT_ON");
							stateStr += " ";
							stateStr += _rm.GetString("RT_ACTIVITY_DISCONNECT_MSG");
							break;
						case InitState.eClosePort:
							stateStr = _rm.GetString("RT_ACTIVITY_CLOSING_SOCKET");
							break;
						case InitState.eDisconnectingByMP:
							stateStr = _rm.GetString("RT_ACTIVITY_DISCONNECTING_BY_PANEL");
							break;
					}
				}
				return stateStr;
			}
		}

		/// <summary>
		/// Collapses the detailed states into four: handshake states give Connecting, eDisconnected
		/// and eConnected map directly, and every teardown state, eDisconnectingByMP included,
		/// falls to the Disconnecting default.
		/// </summary>
		public ConnectionState Status
		{
			get {
				ConnectionState constate = ConnectionState.Disconnecting;
				lock( this )
				{
					switch( _initState )
					{
						case InitState.eDisconnected:
							constate = ConnectionState.Disconnected;
							break;
						case InitState.eConnected:
							constate = ConnectionState.Connected;
							break;
						case InitState.eOpenPort:
						case InitState.eMagicNumber:
						case InitState.eInit:
						case InitState.eConnect:
						case InitState.eLogin:
						case InitState.eRTEnable:
							constate = ConnectionState.Connecting;
							break;
					}
				}
				return constate;
			}
		}

		/// <summary>
		/// Starts the handshake only from eDisconnected; any other state throws
		/// InvalidOperationException. The state check runs before the lock is taken.
		/// </summary>
		public void Open()
		{
			if( _initState != InitState.eDisconnected )
				throw new InvalidOperationException();
			lock( this )
			{
				NextInitStep();
			}
		}
        
		/// <summary>
		/// From eConnected teardown begins at once; from eDisconnected NextDeinitStep has no
		/// matching case and does nothing. In any other state only _bClosing is set, and teardown
		/// starts when the pending reply next calls NextInitStep.
		/// </summary>
		public void Close()
		{
			lock( this )
			{
				if( _initState == InitState.eConnected || _initState == InitState.eDisconnected )
					NextDeinitStep();
				else
					_bClosing = true;
			}
		}
		
		/// <summary>
		/// Drops the connection without protocol messages. Before a socket is open or while it is
		/// already closing, the state jumps straight to eDisconnected; otherwise it moves to
		/// eClosePort and closes the port, so Port_Disconnected completes the move without an
		/// unexpected-disconnect error.
		/// </summary>
		protected void Disconnect()
		{
			if( _initState != InitState.eDisconnected )
				if( _initState == InitState.eOpenPort || _initState == InitState.eClosePort )
					SetState(InitState.eDisconnected);
				else
				{
					SetState(InitState.eClosePort);
					if( _port != null )
						_port.Close();
				}
		}

		/// <summary>
		/// Sends application data as a command under the lock, so it takes the next sequence number
		/// and its reply is tracked like any other command; the current state is not checked.
		/// </summary>
		public void SendRTData(byte[] rtData)
		{
			byte seqNum;
			lock( this )
			{
				seqNum = GetRTSequenceNumber();
				SendCmdMessage(BrateZaCoder.GetRTDataMessage(seqNum, _panelHandle, rtData));
			}
		}
		#endregion
		#region Protected Methods
		/// <summary>
		/// Runs when no reply arrived in time. The message is built before Disconnect changes the
		/// state, so it names the step that timed out, e.g. the RT_CON_ERROR_NO_RESPONSE_ON text
		/// plus the login text while in eLogin.
		/// </summary>
		protected void ResponseTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			StringBuilder l_timeoutMsg = new StringBuilder(_rm.GetString("RT_CON_ERROR_NO_RESPONSE_ON"));
			l_timeoutMsg.Append(" ");
			l_timeoutMsg.Append(StateDescription);
			StringBuilder l_timeoutMsgLog = new StringBuilder(_rm.GetString("RT_CON_ERROR_NO_RESPONSE_ON", _logCulture));
			l_timeoutMsgLog.Append(" ");
			l_timeoutMsgLog.Append(GetStateDescription(_initState, _logCulture));
			Disconnect();
			this.OnError(new RTErrorEventArgs(l_timeoutMsg.ToString(), l_timeoutMsgLog.ToString()));
		}
		
		/// <summary>
		/// Single point of state change. Entering eOpenPort builds a fresh timer and resets the
		/// counters, pending list, close flag and framer; entering eDisconnected disposes the
		/// timer, closes the port and resets the same fields. StateChanged fires only when Status
		/// changes (eInit to eConnect stays Connecting), while ActivityChanged fires on every call.
		/// </summary>
		protected void SetState( InitState state )
		{
			ConnectionState oldConstate = Status;
			switch( state )
			{
				case InitState.eOpenPort:
					if( _responseTimer != null )
						_responseTimer.Dispose();
					// The timer is enabled immediately, so it also covers the socket open and the
					// magic number exchange, neither of which goes through SendCmdMessage.
					_responseTimer = new System.Timers.Timer(_timeout * 1000 + _responseTimerOffset);
					_responseTimer.Elapsed +=
						new System.Timers.ElapsedEventHandler(this.ResponseTimer_Elapsed);
					_responseTimer.AutoReset = false;
					_responseTimer.Enabled = true;
					if( _marshalingControl != null )
						_responseTimer.SynchronizingObject = _marshalingControl;
					_lastReceivedCmdSequenceNumber = 0;
					_RtSequenceNumber = 0;
					_sentCmdSequenceNumbers.Clear();
					_bClosing = false;
					_brateZaCoder.Init();
					break;
				case InitState.eDisconnected:
					if( _responseTimer != null )
					{
						_responseTimer.Dispose();
						_responseTimer = null;
					}
					if( _port != null )
						_port.Close();
					_lastReceivedCmdSequenceNumber = 0;
					_RtSequenceNumber = 0;
					_sentCmdSequenceNumbers.Clear();
					_bClosing = false;
					_brateZaCoder.Init();
					break;
			}
			_initState = state;
			ConnectionState newConstate = Status;
			if( newConstate != oldConstate )
				this.OnConStateChanged(new RTConStateEventArgs(newConstate));
			this.OnActivityChanged(new RTActivityEventArgs(ActivityDescription));
		}

		/// <summary>
		/// Moves the handshake one step forward: each case enters the next state before sending
		/// that step's request, so the reply handler already sees the new state when the answer
		/// arrives. eConnected has no case, so an extra call there does nothing.
		/// </summary>
		protected void NextInitStep()
		{
			if( _bClosing )
				NextDeinitStep();
			else
			{
				switch( _initState )
				{
					case InitState.eDisconnected:
						if( _port != null )
						{
							SetState(InitState.eOpenPort);
							_port.Open(_transferHost, _transferPort);
						}
						break;
					case InitState.eOpenPort:
						SetState(InitState.eMagicNumber);
						SendMagicNumber();
						break;
					case InitState.eMagicNumber:
						SetState(InitState.eInit);
						SendInitMessage();
						break;
					case InitState.eInit:
						SetState(InitState.eConnect);
						SendConnectMessage();
						break;
					case InitState.eConnect:
						SetState(InitState.eLogin);
						SendLoginMessage();
						break;
					case InitState.eLogin:
						SetState(InitState.eRTEnable);
						SendRTEnableMessage();
						break;
					case InitState.eRTEnable:
						SetState(InitState.eConnected);
						break;
				}
			}
		}

		/// <summary>
		/// Walks teardown in reverse: before Connect only the socket is closed, after Connect a
		/// Disconnect is sent, after Login a Logout, and once RT is enabled an RT disable. Each
		/// reply calls this again, e.g. eConnected to eRTDisable to eLogout to eDisconnect to
		/// eClosePort.
		/// </summary>
		protected void NextDeinitStep()
		{
			switch( _initState )
			{
				case InitState.eOpenPort:
				case InitState.eMagicNumber:
				case InitState.eInit:
					SetState(InitState.eClosePort);
					if( _port != null )
						_port.Close();
					break;
				case InitState.eConnect:
					SetState(InitState.eDisconnect);
					SendDisconnectMessage();
					break;
				case InitState.eLogin:
					SetState(InitState.eLogout);
					SendLogoutMessage();
					break;
				case InitState.eRTEnable:
				case InitState.eConnected:
					SetState(InitState.eRTDisable);
					SendRTDisableMessage();
					break;
				case InitState.eRTDisable:
					SetState(InitState.eLogout);
					SendLogoutMessage();
					break;
				case InitState.eLogout:
				case InitState.eDisconnectingByMP:
					SetState(InitState.eDisconnect);
					SendDisconnectMessage();
					break;
				case InitState.eDisconnect:
					SetState(InitState.eClosePort);
					_port.Close();
					break;
				case InitState.eClosePort:
					SetState(InitState.eDisconnected);
					break;
			}
		}

		/// <summary>
		/// Starts the reply timer and records the command's sequence number from byte 1 before
		/// sending, so the reply can be matched to it.
		/// </summary>
		protected void SendCmdMessage(byte[] message)
		{
			lock( this )
			{
				if( _responseTimer != null )
					_responseTimer.Start();
				_sentCmdSequenceNumbers.Add(message[1]);
				SendMessage(message);
			}
		}

		/// <summary>
		/// Writes the payload length, the total minus the four header bytes, into bytes 2 and 3 via
		/// BrateZaBitConverter; a 10-byte message gets length 6. The caller's array is modified in
		/// place.
		/// </summary>
		protected void SendMessage(byte[] message)
		{
			lock( this )
			{
				ushort msgSize = (ushort)(message.Length - 4);
				byte[] sizeConverted = BrateZaBitConverter.GetBytes(msgSize);
				message[2] = sizeConverted[0];
				message[3] = sizeConverted[1];
				if( _port != null )
					_port.Send(message, 0, message.Length);
			}
		}

		/// <summary>
		/// Reads the common header and dispatches on the reply flag; the reader is left at the
		/// message body for the handler.
		/// </summary>
		private void ProcessBrateZaMessage(MemoryStream messageStream)
		{
			BrateZaBinaryReader reader = new BrateZaBinaryReader(messageStream);
			MessageTypes messageType;
			bool bReply;
			byte sequenceNumber;
			BrateZaCoder.StatusTypeEnums status;
			BrateZaCoder.ReadMessageHeader(reader, out messageType, out bReply, out sequenceNumber, out status);
			if( bReply )
				ProcessReply(messageType, sequenceNumber, status, reader);
			else
				ProcessCommand(messageType, sequenceNumber, reader);
		}

		/// <summary>
		/// Handles the answer to one of our commands. Every reply except Disconnect starts with a
		/// server error code and a panel connection ID, read before any body fields. OK statuses
		/// advance the state only when the reply type matches the current state; IN_PROGRESS keeps
		/// waiting; any other status builds an error from the status text and the connection ID, if
		/// one was sent, and drops the socket.
		/// </summary>
		private void ProcessReply(MessageTypes messageType, byte sequenceNumber, BrateZaCoder.StatusTypeEnums status, BrateZaBinaryReader reader)
		{
			bool bStatusOK = true;
			bool bSocketOK = true;
			RTErrorEventArgs errorArgs = null;
			int bratezaServerErrorCode = 0;
			string panelConnectionID = "";
			if( messageType != MessageTypes.Disconnect )
			{
				bratezaServerErrorCode = reader.ReadInt16();
				panelConnectionID = reader.ReadString();
			}
			switch( status )
			{
				case BrateZaCoder.StatusTypeEnums.CMR_OK:
				case BrateZaCoder.StatusTypeEnums.CMR_OK_STAY_CONNECTED:
					bStatusOK = true;
					break;
				// The server is still working, so the timeout restarts with Stop then Start and
				// the state stays put until a final reply.
				case BrateZaCoder.StatusTypeEnums.CMR_IN_PROGRESS:
					if( _responseTimer != null )
					{
						_responseTimer.Stop();
						_responseTimer.Start();
					}
					bStatusOK = false;
					break;
				case BrateZaCoder.StatusTypeEnums.CMR_LUCA_ERROR:
				default:
					bStatusOK = false;
					bSocketOK = false;
					StringBuilder l_errorMsg = new StringBuilder(BrateZaCoder.GetCMRStatusText(status, _rm, null));
					StringBuilder l_errorMsgLog = new StringBuilder(BrateZaCoder.GetCMRStatusText(status, _rm, _logCulture));
					if(panelConnectionID.Length > 0)
					{
						l_errorMsg.Append("\n");
						l_errorMsg.Append(_rm.GetString("RT_CON_ERROR_PANEL_CONNECTION"));
						l_errorMsg.Append(" \"");
						l_errorMsg.Append(panelConnectionID);
						l_errorMsg.Append("\"");
						l_errorMsgLog.Append("\n");
						l_errorMsgLog.Append(_rm.GetString("RT_CON_ERROR_PANEL_CONNECTION", _logCulture));
						l_errorMsgLog.Append(" \"");
						l_errorMsgLog.Append(panelConnectionID);
						l_errorMsgLog.Append("\"");
					}
					errorArgs = new RTErrorEventArgs(l_errorMsg.ToString(), l_errorMsgLog.ToString());
					break;
			}
			// Setting bStatusOK to false for an unknown sequence number does not skip the switch
			// below, so an OK reply still advances the state and the socket stays open; the error
			// is only reported.
			if( bStatusOK )
			{
				if( !_sentCmdSequenceNumbers.Contains(sequenceNumber) )
				{
					bSocketOK = true;
					bStatusOK = false;
					StringBuilder l_errorMsg = new StringBuilder(_rm.GetString("RT_CON_ERROR_SEQUENCE_NO_REPLY"));
					StringBuilder l_errorMsgLog = new StringBuilder(_rm.GetString("RT_CON_ERROR_SEQUENCE_NO_REPLY", _logCulture));
					l_errorMsg.AppendFormat(" ({0})", sequenceNumber);
					l_errorMsgLog.AppendFormat(" ({0})", sequenceNumber);
					errorArgs = new RTErrorEventArgs(l_errorMsg.ToString(), l_errorMsgLog.ToString());
				}
				else
					_sentCmdSequenceNumbers.Remove(sequenceNumber);
				// Stops the timer for the answered command; the next step's send starts it again.
				_responseTimer.Stop();
				switch( messageType )
				{
					case MessageTypes.Init:
						if( _initState == InitState.eInit )
						{
							_majorTransferVersion = reader.ReadByte();
							_minorTransferVersion = reader.ReadByte();
							NextInitStep();
						}
						break;
					case MessageTypes.Connect:
						if( _initState == InitState.eConnect )
							NextInitStep();
						break;
					case MessageTypes.Login:
						if( _initState == InitState.eLogin )
						{
							_panelHandle = reader.ReadUInt16();
							NextInitStep();
						}
						break;
					// One reply type ends both RT enable during the handshake and RT disable
					// during teardown. NextInitStep moves eRTEnable to eConnected, so the second
					// check cannot also fire for the same reply.
					case MessageTypes.RequestRTData:
						if( _initState == InitState.eRTEnable )
							NextInitStep();
						if( _initState == InitState.eRTDisable )
							NextDeinitStep();
						break;
					case MessageTypes.Logout:
						if( _initState == InitState.eLogout )
							NextDeinitStep();
						break;
					case MessageTypes.Disconnect:
						if( _initState == InitState.eDisconnect )
							NextDeinitStep();
						break;
				}
			}
			// Reached only for error statuses; the error is raised after Disconnect, so handlers
			// already see the new state.
			if( !bSocketOK )
				Disconnect();
			if( errorArgs != null )
				this.OnError(errorArgs);
		}

		/// <summary>
		/// Handles commands started by the remote side. Numbers must rise by one, wrapping from 255
		/// to 0; after 7 an incoming 9 is reported with 8 expected. A gap is only reported: the
		/// command is still processed and its number becomes the last one, and because 0 also means
		/// none received, the command after a 0 is not checked.
		/// </summary>
		private void ProcessCommand(MessageTypes messageType, byte sequenceNumber, BrateZaBinaryReader reader)
		{
			RTErrorEventArgs errorArgs = null;
			byte expectedSeqNum = (byte)((_lastReceivedCmdSequenceNumber + 1) % 256);
			if( _lastReceivedCmdSequenceNumber != 0 && sequenceNumber != expectedSeqNum )
			{
				StringBuilder l_errorMsg = new StringBuilder(_rm.GetString("RT_CON_ERROR_SEQUENCE_NO_CMD"));
				StringBuilder l_errorMsgLog = new StringBuilder(_rm.GetString("RT_CON_ERROR_SEQUENCE_NO_CMD", _logCulture));
				l_errorMsg.AppendFormat("\n{0} {1}, {2} {3}",
					_rm.GetString("RT_CON_ERROR_PRESENT"),
					sequenceNumber,
					_rm.GetString("RT_CON_ERROR_EXPECTED"),
					expectedSeqNum);
				l_errorMsgLog.AppendFormat("\n{0} {1}, {2} {3}",
					_rm.GetString("RT_CON_ERROR_PRESENT", _logCulture),
					sequenceNumber,
					_rm.GetString("RT_CON_ERROR_EXPECTED", _logCulture),
					expectedSeqNum);
				errorArgs
					= new RTErrorEventArgs(l_errorMsg.ToString(), l_errorMsgLog.ToString());
			}
			_lastReceivedCmdSequenceNumber = sequenceNumber;
			switch( messageType )
			{
				// Remote Disconnect or Logout: the state becomes eDisconnectingByMP, the command
				// is acknowledged, then NextDeinitStep sends our own Disconnect before the socket
				// closes.
				case MessageTypes.Disconnect:
					SetState(InitState.eDisconnectingByMP);
					SendSimpleReply(messageType, sequenceNumber);
					NextDeinitStep();
					break;
				case MessageTypes.Logout:
					SetState(InitState.eDisconnectingByMP);
					SendSimpleReply(messageType, sequenceNumber);
					NextDeinitStep();
					break;
				case MessageTypes.RTData:
					// RT data for another panel handle is still acknowledged below but not raised
					// as Data.
					ushort panelHandle = reader.ReadUInt16();
					if( panelHandle == _panelHandle )
					{
						MemoryStream rtData = new MemoryStream();
						bool bEndOfStream = false;
						// Copies the rest of the body byte by byte; the EndOfStreamException
						// thrown by the reader marks the end of the data here, not an error.
						while( !bEndOfStream )
						{
							try
							{
								rtData.WriteByte(reader.ReadByte());
							}
							catch(EndOfStreamException)
							{
								bEndOfStream = true;
							}
						}
						rtData.Seek(0, SeekOrigin.Begin);
						byte[] rtDataBytes = new byte[rtData.Length];
						// GetBuffer can be longer than the bytes written, so only Length bytes are
						// copied into the event array.
						Array.Copy(rtData.GetBuffer(), 0, rtDataBytes, 0, rtDataBytes.Length);
						this.OnData(new RTConDataEventArgs(rtDataBytes));
					}
					SendSimpleReply(messageType, sequenceNumber);
					break;
				// Login commands are accepted without a reply.
				case MessageTypes.Login:
					break;
			}
			if( errorArgs != null )
				this.OnError(errorArgs);
		}
		
		/// <summary>
		/// Returns the current number and advances the counter, so the first command after
		/// eOpenPort gets 0, then 1, and after 255 comes 0.
		/// </summary>
		protected byte GetRTSequenceNumber()
		{
			int nextSeqNum = _RtSequenceNumber;
			byte retSeqNum = _RtSequenceNumber;
			nextSeqNum++;
			if( nextSeqNum > 255 )
				nextSeqNum = 0;
			_RtSequenceNumber = (byte)nextSeqNum;
			return retSeqNum;
		}

		/// <summary>
		/// Rewinds the framed message. While waiting for the magic sequence the message is compared
		/// with it rather than parsed; a mismatch is reported but the state stays eMagicNumber
		/// until the timer elapses.
		/// </summary>
		private void ProcessMessage(MemoryStream messageStream)
		{
			messageStream.Seek(0, SeekOrigin.Begin);
			switch( _initState )
			{
				case InitState.eMagicNumber:
					if( BrateZaCoder.IsMagicSequence(messageStream) )
						NextInitStep();
					else
						OnError(new RTErrorEventArgs(_rm.GetString("RT_CON_ERROR_MAGIC_NUMBER"), _rm.GetString("RT_CON_ERROR_MAGIC_NUMBER", _logCulture)));
					break;
				default:
					ProcessBrateZaMessage(messageStream);
					break;
			}
		}

		/// <summary>
		/// Feeds each received byte into the framer under the lock, and each completed message is
		/// processed before the next byte, so one receive buffer can yield several messages. A
		/// message too short for what its handler reads raises an END_OF_STREAM error, and the
		/// remaining bytes are still processed.
		/// </summary>
		private void Port_Received(object sender, ReceiveEventArgs eventArgs)
		{
			MemoryStream retStream;
			foreach(byte b in eventArgs.ReceivedData)
			{
				retStream = null;
				lock( this )
				{
					retStream = _brateZaCoder.AddReceivedByte(b);
					if( retStream != null )
					{
						try
						{
							ProcessMessage(retStream);
						}
						catch( EndOfStreamException )
						{
							OnError(new RTErrorEventArgs(_rm.GetString("RT_CON_ERROR_END_OF_STREAM"), _rm.GetString("RT_CON_ERROR_END_OF_STREAM", _logCulture)));
						}
					}
				}
			}
		}

		/// <summary>
		/// Socket connected: from eOpenPort the handshake moves on to the magic number; in any
		/// other state the event is ignored.
		/// </summary>
		private void Port_Connected(object sender, EventArgs e)
		{
			lock( this )
			{
				if( _initState == InitState.eOpenPort )
					NextInitStep();
			}
		}

		/// <summary>
		/// A close not started by us through eClosePort is reported as unexpected. Either way the
		/// state becomes eDisconnected, and the error is raised after the lock is released.
		/// </summary>
		private void Port_Disconnected(object sender, EventArgs e)
		{
			RTErrorEventArgs errorArgs = null;
			lock( this )
			{
				if( _initState != InitState.eClosePort )
					errorArgs =
						new RTErrorEventArgs(_rm.GetString("RT_ERROR_CON_UNEXPECTED_DISCONNECT"), _rm.GetString("RT_ERROR_CON_UNEXPECTED_DISCONNECT", _logCulture));
				SetState(InitState.eDisconnected);
				if( _port != null )
					_port.Close();
			}
			if( errorArgs != null )
				this.OnError(errorArgs);
		}

		/// <summary>
		/// Port failures drop the connection without protocol messages and pass the Port's error on
		/// unchanged.
		/// </summary>
		private void Port_Error(object sender, RTErrorEventArgs e)
		{
			Disconnect();
			this.OnError(e);
		}
		#endregion
		#region Message Sending Methods
		/// <summary>
		/// The magic sequence is sent raw, not through SendMessage, so no length is written, no
		/// sequence number is tracked and the timer is not restarted.
		/// </summary>
		protected void SendMagicNumber()
		{
			byte[] magicNumber = BrateZaCoder.GetMagicSequence();
			if( _port != null )
				_port.Send(magicNumber, 0, magicNumber.Length);
		}
		/// <summary>
		/// Acknowledges a remote command with its own type and sequence number, without starting
		/// the timer or tracking the number.
		/// </summary>
		protected void SendSimpleReply(MessageTypes messageType, byte sequenceNumber)
		{
			SendMessage(BrateZaCoder.GetSimpleReplyMessage(messageType, sequenceNumber));
		}
		/// <summary>
		/// First framed command of the handshake; it carries the RT and protocol version pairs and
		/// the timeout, and ProcessReply reads the transfer version from its reply.
		/// </summary>
		protected void SendInitMessage()
		{
			byte seqNum = GetRTSequenceNumber();
			SendCmdMessage(
				BrateZaCoder.GetInitMessage(
				seqNum,
				_majorRTVersion,
				_minorRTVersion,
				_majorBrateZaProtocolVersion,
				_minorBrateZaProtocolVersion,
				_timeout));
		}
		protected void SendConnectMessage()
		{
			byte seqNum = GetRTSequenceNumber();
			SendCmdMessage(BrateZaCoder.GetConnectMessage(seqNum, _linkIdentifier));
		}
		/// <summary>
		/// Sends panel, net, operator, password and callback values; the reply supplies
		/// _panelHandle.
		/// </summary>
		protected void SendLoginMessage()
		{
			byte seqNum = GetRTSequenceNumber();
			SendCmdMessage(BrateZaCoder.GetLoginMessage(seqNum, _panelID, _netID, _operatorID, _password, _callbackNumber));
		}
		protected void SendRTEnableMessage()
		{
			byte seqNum = GetRTSequenceNumber();
			SendCmdMessage(BrateZaCoder.GetRTEnableMessage(seqNum, _panelHandle));
		}
		protected void SendRTDisableMessage()
		{
			byte seqNum = GetRTSequenceNumber();
			SendCmdMessage(BrateZaCoder.GetRTDisableMessage(seqNum, _panelHandle));
		}
		protected void SendLogoutMessage()
		{
			byte seqNum = GetRTSequenceNumber();
			SendCmdMessage(BrateZaCoder.GetLogoutMessage(seqNum, _panelHandle));
		}
		protected void SendDisconnectMessage()
		{
			byte seqNum = GetRTSequenceNumber();
			SendCmdMessage(BrateZaCoder.GetDisconnectMessage(seqNum));
		}
		#endregion
		#region Getter/Setter
		public string LinkIdentifier
		{
			get {
				lock( this )
				{
					return _linkIdentifier;
				}
			}
			set {
				lock( this )
				{
					_linkIdentifier = value;
				}
			}
		}
		public string OperatorID
		{
			get {
				lock( this )
				{
					return _operatorID;
				}
			}
			set {
				lock( this )
				{
					_operatorID = value;
				}
			}
		}
		public string Password
		{
			get {
				lock( this )
				{
					return _password;
				}
			}
			set {
				lock( this )
				{
					_password = value;
				}
			}
		}
		public string CallbackNumber
		{
			get {
				lock( this )
				{
					return _callbackNumber;
				}
			}
			set {
				lock( this )
				{
					_callbackNumber = value;
				}
			}
		}
		/// <summary>
		/// Takes effect when the next eOpenPort builds the timer and when the next Init message is
		/// sent.
		/// </summary>
		public byte Timeout
		{
			get {
				lock( this )
				{
					return _timeout;
				}
			}
			set {
				lock( this )
				{
					_timeout = value;
				}
			}
		}
		public byte PanelID
		{
			get {
				lock( this )
				{
					return _panelID;
				}
			}
			set {
				lock( this )
				{
					_panelID = value;
				}
			}
		}
		public byte NetID
		{
			get {
				lock( this )
				{
					return _netID;
				}
			}
			set {
				lock( this )
				{
					_netID = value;
				}
			}
		}
		/// <summary>
		/// Read when the port is opened from eDisconnected, so changes apply to the next Open.
		/// </summary>
		public string TransferHost
		{
			get {
				lock ( this )
				{
					return _transferHost;
				}
			}
			set {
				lock( this )
				{
					_transferHost = value;
				}
			}
		}
		public int TransferPort
		{
			get {
				lock ( this )
				{
					return _transferPort;
				}
			}
			set {
				lock( this )
				{
					_transferPort = value;
				}
			}
		}
		#endregion
		#region Event RTErrorEvent
		/// <summary>
		/// Copies the delegate to a local before the null check so it cannot become null between
		/// the check and the call. Many callers run this while holding lock(this), so handlers
		/// execute inside that lock.
		/// </summary>
		private void OnError(RTErrorEventArgs e)
		{
			RTErrorEventHandler l_Error = this.Error;
			if (l_Error != null)
				l_Error(this, e);
		}
		#endregion
		#region Event RTDataEvent
		private void OnData(RTConDataEventArgs e)
		{
			RTConDataEventHandler l_Data = this.Data;
			if (l_Data != null)
				l_Data(this, e);
		}
		#endregion
		#region Event RTConStateEvent
		private void OnConStateChanged(RTConStateEventArgs e)
		{
			RTConStateEventHandler l_StateChanged = this.StateChanged;
			if (l_StateChanged != null)
				l_StateChanged(this, e);
		}
		#endregion
		#region Event RTActivityEvent
		private void OnActivityChanged(RTActivityEventArgs e)
		{
			RTActivityEventHandler l_ActivityChanged = this.ActivityChanged;
			if (l_ActivityChanged != null)
				l_ActivityChanged(this, e);
		}
		#endregion
		#region LogCulture Setter/Setter
		/// <summary>
		/// Culture for the log copy of each message, also handed to the coder; null makes
		/// ResourceManager use the current UI culture.
		/// </summary>
		public CultureInfo LogCulture
		{
			set
			{
				_logCulture = value;
				if( _brateZaCoder != null )
					_brateZaCoder.LogCulture = value;
			}
			get
			{
				return _logCulture;
			}
		}
		#endregion
	}
}
