/*
 * Connects a panel view to a remote terminal over a BrateZaConnection and keeps a composited LCD
 * image for display. Received data goes to Connection_Data, which checks a version byte and lets
 * RTCoder run commands that draw into the shared LcdGraphics and OutPortManager; RTCoder's events
 * are then re-raised as UpdateLcd, UpdateLeds, PanelProperties and InputPermittedChanged. User
 * input from MouseDown, MouseUp, Key and KeyChar is sent only while _inputPermitted is true. A
 * sent key, char or mouse release blocks further input until RTCoder reports status or the input
 * acknowledge timer elapses. The timers are created by RTCoder_InitRT and torn down by Disconnect
 * or by Deinit when the connection leaves the connected state.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.IO;
using Timer = System.Timers.Timer;

namespace MPTerminal
{
	/// <summary>
	/// Facade for the complete panel including TerminalSession, LCD and OutPorts, Redcode Interpreter, etc. 
	/// </summary>
	internal class PanelFacade
	{
		public event InputPermittedEventHandler InputPermittedChanged;
		public event EventHandler UpdateLcd;
		public event EventHandler UpdateLeds;
		public event RTErrorEventHandler Error;
		public event RTConStateEventHandler ConStateChanged;
		public event RTActivityEventHandler ActivityChanged;
		public event RTPanelPropertiesEventHandler PanelProperties;

		// Const
		private int INPUT_ACK_TIMEOUT = 20000;	//20s

		// members
		private string _inputStopMessage					= null;
		private LcdGraphics _lcd							= null;	// 1 lcd
		private OutPortManager _outputPorts					= null;	// some outports
		private BrateZaConnection _connection					= null;
		private RTCoder _rtCoder							= null;
		/// <summary>
		/// Set as SynchronizingObject on every timer, so their Elapsed handlers run on this
		/// control's thread instead of a pool thread.
		/// </summary>
		private Control _marshalingControl					= null;
		/// <summary>
		/// One-shot keepalive timer of e.Timeout seconds; it is started on each input sent and each
		/// data packet received, and on elapsing it sends an alive message and starts itself again.
		/// </summary>
		private Timer _rtAliveTimer							= null;
		private Timer _inputACKTimer						= null;
		/// <summary>
		/// Created and started by RTCoder_InitRT, but its Elapsed handler does nothing.
		/// </summary>
		private Timer _mpAliveTimer							= null;
		private bool _inputPermitted						= false;
		/// <summary>
		/// While true, OnUpdateLcd overlays the stop sign; rejected input sets it, and AllowInput,
		/// Init, Deinit and RTCoder_InitRT clear it.
		/// </summary>
		private bool _bShowInputStop						= false;
		private ResourceManager _rm							= null;
		private System.Globalization.CultureInfo _logCulture= null;
		/// <summary>
		/// Display copy of the LCD: OnUpdateLcd redraws it in place from _lcd and adds the overlay,
		/// so the LCD's own bitmap never carries the stop sign.
		/// </summary>
		private Bitmap _lcdBitmap							= null;
		
		public PanelFacade(Size lcdBitmapSize, Control marshalingControl)
		{
			_rm = new System.Resources.ResourceManager("MPTerminal.MPTerminalControl", GetType().Assembly);
			_marshalingControl	= marshalingControl;
			_lcd				= new LcdGraphics(lcdBitmapSize);
			// Copying keeps the overlay out of _lcd.LcdBitmap while giving the copy the same size,
			// which LcdSize relies on.
			_lcdBitmap			= new Bitmap(_lcd.LcdBitmap);
			_outputPorts		= new OutPortManager();
			_connection			= new BrateZaConnection("localhost", 30000, _marshalingControl);	//default connection
			// RTCoder shares the same LCD and port objects, so its commands change them directly;
			// the facade learns of changes only through the events wired below.
			_rtCoder			= new RTCoder(_lcd, _outputPorts);
			_connection.Data			+= new RTConDataEventHandler(Connection_Data);
			_connection.StateChanged	+= new RTConStateEventHandler(Connection_StateChanged);
			_connection.ActivityChanged	+= new RTActivityEventHandler(Connection_ActivityChanged);
			_connection.Error			+= new RTErrorEventHandler(Connection_Error);
			_rtCoder.UpdateLcd			+= new EventHandler(RTCoder_UpdateLcd);
			_rtCoder.UpdateLed			+= new UpdateLEDEventHandler(RTCoder_UpdateLed);
			_rtCoder.InitRT				+= new RTCoder.InitRTEventHandler(RTCoder_InitRT);
			_rtCoder.Status				+= new RTCoder.StatusEventHandler(RTCoder_Status);
		}

		//----------------------------------------------------------------------------------------------------------------------
		/// Connects to given brateza-server.
		public void Connect(string linkIdentifier, string operatorId, string password, 
			byte netID, byte panelID, byte timeout, string host, int port)
		{
			// A call during Connecting, Connected or Disconnecting is ignored without any error or
			// event.
			if (ConnectionState.Disconnected == _connection.Status)
			{
				// Init resets only the input flags; timers left from an earlier session are
				// cleared by Deinit when the state changes to Disconnected.
				Init();
				// brateza-server connection
				_connection.TransferHost = host;
				_connection.TransferPort = port;
				_connection.LinkIdentifier = linkIdentifier;
				_connection.OperatorID = operatorId;
				_connection.Password = password;
				_connection.PanelID = panelID;
				_connection.NetID = netID;
				_connection.Timeout = timeout;
				// Open is called last so the connection sees all of the settings above.
				_connection.Open();
			}
		}
		//----------------------------------------------------------------------------------------------------------------------
		public System.Globalization.CultureInfo LogCulture
		{
			get { return _logCulture; }
			// Also passed to the connection and the coder; Connection_Data uses it as the second
			// culture for its end-of-stream error text.
			set { 
					_logCulture = value;
					_connection.LogCulture	= value;
					_rtCoder.LogCulture		= value;
			}
		}
		//----------------------------------------------------------------------------------------------------------------------
		private void Init()
		{
			_inputPermitted		= false;
			_bShowInputStop		= false;
			_inputStopMessage	= null;
		}
		//----------------------------------------------------------------------------------------------------------------------
		private void Deinit()
		{
			_inputPermitted		= false;
			_bShowInputStop		= false;
			_inputStopMessage	= null;
			if (_rtAliveTimer != null)
			{
				_rtAliveTimer.Stop();
				_rtAliveTimer.Dispose();
				_rtAliveTimer = null;
			}
			if (_inputACKTimer != null)
			{
				_inputACKTimer.Stop();
				_inputACKTimer.Dispose();
				_inputACKTimer = null;
			}
			if (_mpAliveTimer != null)
			{
				_mpAliveTimer.Stop();
				_mpAliveTimer.Dispose();
				_mpAliveTimer = null;
			}
			_lcd.Deinit();
			_outputPorts.Deinit();
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Disconnects the active connection.
		public void Disconnect()
		{
			if (_rtAliveTimer != null)
			{
				_rtAliveTimer.Stop();
				_rtAliveTimer.Dispose();
				_rtAliveTimer = null;
			}
			if (_inputACKTimer != null)
			{
				_inputACKTimer.Stop();
				_inputACKTimer.Dispose();
				_inputACKTimer = null;
			}
			if (_mpAliveTimer != null)
			{
				_mpAliveTimer.Stop();
				_mpAliveTimer.Dispose();
				_mpAliveTimer = null;
			}
			_lcd.Deinit();
			_outputPorts.Deinit();
			_connection.Close();
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Size of MP Panel LCD.
		public Size LcdSize
		{
			// Read from the LCD's own bitmap; LcdBitmap has the same size because it was built as
			// a copy of it.
			get { return _lcd.LcdBitmap.Size; }
		}
		//----------------------------------------------------------------------------------------------------------------------	
		/// Current status of brateza-server connection.
		public ConnectionState StatusOfConnection
		{
			get { return _connection.Status; }
		}
		//----------------------------------------------------------------------------------------------------------------------	
		/// Current activity of brateza-server connection.
		public string ActivityDescription
		{
			get 
			{
				string sActivity = "";
				// Every listed state returns the connection's own description; a state not listed
				// leaves the empty string.
				switch(_connection.Status)
				{
					case ConnectionState.Disconnected:
						sActivity = _connection.ActivityDescription;
						break;
					case ConnectionState.Connected:
						sActivity = _connection.ActivityDescription;
						break;
					case ConnectionState.Disconnecting:
						sActivity = _connection.ActivityDescription;
						break;
					case ConnectionState.Connecting:
						sActivity = _connection.ActivityDescription;
						break;
				}
				return sActivity;
			}
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Input permission for user.
		/// Mouse clicks and key presses on MP Panel are denied.
		public bool IsInputPermitted
		{
			get { return _inputPermitted; }
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Cascaded LCD Update on RTCoder event.
		private void RTCoder_UpdateLcd(object sender, EventArgs e)
		{
			OnUpdateLcd(e);
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Cascaded LED Update on RTCoder event.
		private void RTCoder_UpdateLed(object sender, UpdateLEDEventArgs e)
		{
			// The LED details in e are dropped; subscribers receive EventArgs.Empty.
			OnUpdateLeds(EventArgs.Empty);
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// RTCoder asks for status.
		/// Remote terminal is watching for user actions in the end.
		private void RTCoder_Status(object sender, RTCoder.StatusEventArgs e)
		{
			// The status arguments are ignored; any status from RTCoder re-enables input.
			AllowInput();
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Allows user to enter input into panel.
		/// Stops input ack timer.
		private void AllowInput()
		{
			if (!_inputPermitted)
			{
				_inputPermitted = true;
				OnInputPermittedChanged(new InputPermittedEventArgs(_inputPermitted));
				if (true == _bShowInputStop)
				{
					_bShowInputStop		= false;
					_inputStopMessage	= null;
					OnUpdateLcd(EventArgs.Empty);
				}
			}
			if (_inputACKTimer != null)
				_inputACKTimer.Stop();
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// RTCoder asks for INIT RT
		private void RTCoder_InitRT(object sender, RTCoder.InitRTEventArgs e)
		{
			// Each InitRT replaces all three timers and disposes the old ones. For example,
			// Timeout 30 gives a 30000 ms keepalive, a 30 ms _mpAliveTimer and a 20000 ms
			// acknowledge timer, all one-shot because AutoReset is false.
			if (_rtAliveTimer != null)
				_rtAliveTimer.Dispose();
			_rtAliveTimer = new Timer((double)(e.Timeout * 1000));
			_rtAliveTimer.Elapsed += new ElapsedEventHandler(RTAliveTimer_Elapsed);
			_rtAliveTimer.AutoReset = false;
			_rtAliveTimer.SynchronizingObject = _marshalingControl;	//synchronization to UI threads
			_rtAliveTimer.Enabled = true;

			if (_mpAliveTimer != null)
				_mpAliveTimer.Dispose();
			_mpAliveTimer = new Timer((double)e.Timeout);
			_mpAliveTimer.Elapsed += new ElapsedEventHandler(MPAliveTimer_Elapsed);
			_mpAliveTimer.AutoReset = false;
			_mpAliveTimer.SynchronizingObject = _marshalingControl;	//synchronization to UI threads
			_mpAliveTimer.Enabled = true;

			if (_inputACKTimer != null)
				_inputACKTimer.Dispose();
			// This timer is built but not enabled here; MouseDown, MouseUp, Key and KeyChar start
			// it only after sending input.
			_inputACKTimer = new Timer((double)INPUT_ACK_TIMEOUT);
			_inputACKTimer.Elapsed += new ElapsedEventHandler(InputACKTimer_Elapsed);
			_inputACKTimer.AutoReset = false;
			_inputACKTimer.SynchronizingObject = _marshalingControl;	//synchronization to UI threads

			// Input is enabled and announced even if it was already permitted; PanelProperties is
			// raised before InputPermittedChanged.
			_inputPermitted		= true;
			_bShowInputStop		= false;
			_inputStopMessage	= null;
			OnPanelProperties(new RTPanelPropertiesEventArgs(e.PanelType, e.CountryCode));
			OnInputPermittedChanged(new InputPermittedEventArgs(_inputPermitted));
		}
		//----------------------------------------------------------------------------------------------------------------------	
		/// Send LivePacket
		private void SendLiveMessage()
		{
			// Does nothing unless the connection is Connected, so a keepalive that fires during
			// teardown sends nothing.
			if(_connection.Status == ConnectionState.Connected)
				_connection.SendRTData(RTCoder.GetAliveMessage());
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// A mouse button is pressed.
		public void MouseDown(int x, int y)
		{
			// Unlike MouseUp, a press does not clear _inputPermitted, so the matching release is
			// still sent; the release then blocks input.
			if(IsInputPermitted)
			{
				// Converts control coordinates to panel coordinates before building the message.
				Point panelPoint = _lcd.MapCoordinates(x, y);	// lcd mouse position mapping
				//Send mouse down message to RTCoder.
				_connection.SendRTData(RTCoder.GetMouseDownMessage(panelPoint));
				if (_rtAliveTimer != null)
					_rtAliveTimer.Start();
				if (_inputACKTimer != null)
					_inputACKTimer.Start();
			}
			else
			{
				// Rejected input only changes the overlay; nothing is sent and no timer is
				// touched.
				_bShowInputStop = true;
				// Connected but not permitted means the remote side has not yet acknowledged
				// earlier input; otherwise the not-connected text is used.
				if(_connection.Status == ConnectionState.Connected)	//session not active and user ready for input
					_inputStopMessage = _rm.GetString("RT_INPUT_DENIED");
				else
					_inputStopMessage = _rm.GetString("RT_INPUT_DENIED_NOT_CONNECTED");
				OnUpdateLcd(EventArgs.Empty);
			}
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// A mouse button is released.
		public void MouseUp(int x, int y)
		{
			if(IsInputPermitted)
			{
				Point panelPoint = _lcd.MapCoordinates(x, y);	// lcd mouse position mapping
				_connection.SendRTData(RTCoder.GetMouseUpMessage(panelPoint));
				if (_rtAliveTimer != null)
					_rtAliveTimer.Start();
				if (_inputACKTimer != null)
					_inputACKTimer.Start();
				// Input stays blocked until RTCoder_Status calls AllowInput or
				// InputACKTimer_Elapsed re-enables it.
				_inputPermitted		= false;
				OnInputPermittedChanged(new InputPermittedEventArgs(_inputPermitted));
			}
			else
			{
				_bShowInputStop = true;
				if(_connection.Status == ConnectionState.Connected)	//session not active and user ready for input
					_inputStopMessage = _rm.GetString("RT_INPUT_DENIED");
				else
					_inputStopMessage = _rm.GetString("RT_INPUT_DENIED_NOT_CONNECTED");
				OnUpdateLcd(EventArgs.Empty);
			}
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Send key message
		public void Key(int keyCode)
		{
			if(IsInputPermitted)
			{
				// keyCode goes to RTCoder unchanged, with no mapping through the LCD.
				_connection.SendRTData(RTCoder.GetKeyMessage(keyCode));
				if (_rtAliveTimer != null)
					_rtAliveTimer.Start();
				if (_inputACKTimer != null)
					_inputACKTimer.Start();
				_inputPermitted		= false;
				OnInputPermittedChanged(new InputPermittedEventArgs(_inputPermitted));
			}
			else
			{
				_bShowInputStop = true;
				if(_connection.Status == ConnectionState.Connected)	//session not active and user ready for input
					_inputStopMessage = _rm.GetString("RT_INPUT_DENIED");
				else
					_inputStopMessage = _rm.GetString("RT_INPUT_DENIED_NOT_CONNECTED");
				OnUpdateLcd(EventArgs.Empty);
			}
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Send key as char message
		public	void KeyChar(char keyChar)
		{
			if(IsInputPermitted)
			{
				byte[] keyCodes;
				// If MapKeyChar fails, nothing is sent, input stays permitted and no stop sign is
				// shown.
				if(_lcd.MapKeyChar(keyChar, out keyCodes))
				{
					_connection.SendRTData(RTCoder.GetCharMessage(keyCodes));
					if (_rtAliveTimer != null)
						_rtAliveTimer.Start();
					if (_inputACKTimer != null)
						_inputACKTimer.Start();
					_inputPermitted		= false;
					OnInputPermittedChanged(new InputPermittedEventArgs(_inputPermitted));
				}
			}
			else
			{
				_bShowInputStop = true;
				if(_connection.Status == ConnectionState.Connected)	//session not active and user ready for input
					_inputStopMessage = _rm.GetString("RT_INPUT_DENIED");
				else
					_inputStopMessage = _rm.GetString("RT_INPUT_DENIED_NOT_CONNECTED");
				OnUpdateLcd(EventArgs.Empty);
			}
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Snapshot of MP Panel LCD.
		public Bitmap LcdBitmap
		{
			// Always the same instance; its pixels change in place on each UpdateLcd.
			get { return _lcdBitmap; }
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Access to all outport managing object.
		public OutPortManager OutputPorts
		{
			get { return _outputPorts; }
		}
		//######################################################################################################################
		//MP PaneFacade private EventHandling section

		//----------------------------------------------------------------------------------------------------------------------
		/// Event is raised when responsible RTVTerminal of the active terminal-server-connection is not ready.
		private void InputACKTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Twenty seconds after input with no status, input is re-enabled, but only if the
			// connection is still Connected.
			if(_connection.Status == ConnectionState.Connected)	// dont wait for terminal, not connected at all
				AllowInput();
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Event is raised when Physical Service is not able live message LIVE_PACKET.
		private void RTAliveTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// The one-shot keepalive starts itself again, so it keeps sending alive messages until
			// Deinit or Disconnect disposes it.
			SendLiveMessage();
			if (_rtAliveTimer != null)
				_rtAliveTimer.Start();
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Event is raised when responsible RTVTerminal of the active terminal-server-connection is not ready.
		private void MPAliveTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Forwarding event from _connection.StateChanged to OWN StateChanged 
		private void Connection_StateChanged(object sender, RTConStateEventArgs eventArg)
		{
			// Both Disconnected and Disconnecting tear down session state; Connecting and
			// Connected leave it as it is.
			switch(eventArg.NewState) 
			{
				case ConnectionState.Connecting:
				case ConnectionState.Connected:
					break;
				case ConnectionState.Disconnected:
				case ConnectionState.Disconnecting:
					Deinit();
					break;
			}

			// display text in status bar
			_lcd.WriteStatusLine(0, Util.GetConnectionStateText(eventArg.NewState, _rm, null));
			OnUpdateLcd(EventArgs.Empty);
			OnUpdateLeds(EventArgs.Empty);
			OnConStateChanged(eventArg);
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Forwarding event from _connection.ActivityChanged to OWN ActivityChanged 
		private void Connection_ActivityChanged(object sender, RTActivityEventArgs eventArg)
		{
			if (_lcd != null)
			{
				// display text in status bar
				_lcd.WriteStatusLine(1, eventArg.NewActivity);
				OnUpdateLcd(EventArgs.Empty);
			}
			OnActivityChanged(eventArg);
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Forwarding event from _connection.Error to OWN Error 
		private void Connection_Error(object sender, RTErrorEventArgs e)
		{
			OnError(e);
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Instrumentation of MPConnection Data event.
		private void Connection_Data(object sender, RTConDataEventArgs eventArg)
		{
			// Any received data starts the keepalive timer, even before the state check below.
			if (_rtAliveTimer != null)
				_rtAliveTimer.Start();
			// rt commands received
			if (_connection.Status == ConnectionState.Connected)
			{
				try
				{
					//Analyze MPData section
					MemoryStream memStream = new MemoryStream(eventArg.RTData);
					BrateZaBinaryReader stream = new BrateZaBinaryReader(memStream);
					byte byVersion = stream.ReadByte();
					if(RTCoder.RTDataVersion == byVersion)
					{
						bool bContinue = true;
						// Runs commands until ExecuteOneCmd returns true; a packet that ends first
						// throws EndOfStreamException, which is caught below, while other
						// exceptions propagate.
						while(bContinue)
							bContinue = !_rtCoder.ExecuteOneCmd(stream);
					}
				}
				catch(EndOfStreamException ex)
				{
					// The first text uses the current UI culture and the second uses _logCulture.
					OnError(new RTErrorEventArgs(_rm.GetString("RT_CODER_ERROR_END_OF_STREAM"), _rm.GetString("RT_CODER_ERROR_END_OF_STREAM", _logCulture)));
					Trace.Write(ex.ToString());
				}
			}
		}
		//----------------------------------------------------------------------------------------------------------------------
		// PRIVATE FUNCTIONS
		//----------------------------------------------------------------------------------------------------------------------
		/// Updates the CurrentScreen of screen context
		private void OnUpdateLcd(EventArgs e)
		{
			// Copying the current state of LCD bitmap from LCDControl to display
			using(Graphics g = Graphics.FromImage(_lcdBitmap))
			{
				// The LCD is copied unscaled at the origin, replacing the previous overlay before
				// a new one is drawn.
				g.DrawImageUnscaled(_lcd.LcdBitmap, 0, 0);

				if(true == _bShowInputStop)
				{
					// This centers a square on the shorter side. For a 320x240 bitmap, size is 240
					// and rect is (40,0,240,240); shrinking by 24 gives (64,24,192,192), and the
					// text rect below becomes (88,48,144,144).
					int size = Math.Min(_lcdBitmap.Width, _lcdBitmap.Height);
					Rectangle rect = new Rectangle((_lcdBitmap.Width - size)/2, (_lcdBitmap.Height - size)/2, size, size);
					rect.Inflate(-(size/10), -(size/10));
					PaintInputStopSign(g, rect);
					if(null != _inputStopMessage)
					{	// paint message
						string text = _inputStopMessage;
						rect.Inflate(-(size/10), -(size/10));
						// Semi-transparent black 16 pt text is centered both ways and wraps within
						// the rectangle.
						using(Font font = new Font("Arial", 16F))
						{
							using(Brush brush = new SolidBrush(Color.FromArgb(160, 0, 0, 0)))
							{
								using(StringFormat format = new StringFormat())
								{
									format.Alignment		= StringAlignment.Center;
									format.LineAlignment	= StringAlignment.Center;
									g.DrawString(text, font, brush, rect, format);
								}
							}
						}
					}
				}
			}
			// Subscribers are notified only after the composite is finished, so LcdBitmap is up to
			// date when they read it.
			if(UpdateLcd != null)
				UpdateLcd(this, e);	// trigger to upper levels
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Updates all LEDs of user interface.
		private void OnUpdateLeds(EventArgs e)
		{
			if(UpdateLeds != null)
				UpdateLeds(this, e);	// trigger to upper levels
		}

		// event delegation to upper levels
		private void OnConStateChanged(RTConStateEventArgs e)
		{
			if (ConStateChanged != null)
				ConStateChanged(this, e);	// trigger to upper levels
		}
		//----------------------------------------------------------------------------------------------------------------------
		private void OnError(RTErrorEventArgs e)
		{
			if(Error != null)
				Error(this, e);	// trigger to upper levels
		}
		//----------------------------------------------------------------------------------------------------------------------
		private void OnInputPermittedChanged(InputPermittedEventArgs e)
		{
			if(InputPermittedChanged != null)
				InputPermittedChanged(this, e);	// trigger to upper levels
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Event is raised when ActivityChanged of MPConnection
		private void OnActivityChanged(RTActivityEventArgs e)
		{
			if (ActivityChanged != null)
				ActivityChanged(this, e);	// trigger to upper levels
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Event is raised when RT panel properties received
		private void OnPanelProperties(RTPanelPropertiesEventArgs e)
		{
			if(PanelProperties != null)
				PanelProperties(this, e);	// trigger to upper levels
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Paint stop/busy sign
		private void PaintInputStopSign(Graphics g, Rectangle rect)
		{
			// The sign is drawn 10 px inside rect, with the inner circle 20 px further in. For
			// rect (64,24,192,192), outer is (74,34,172,172) and inner is (94,54,132,132); the
			// bevel copies are shifted 2 px right and 3 px down.
			Rectangle outer = rect;
			outer.Inflate(-10, - 10);
			Rectangle inner = outer;
			inner.Inflate(-20, -20);
			Rectangle outer3DBevel = outer;
			Rectangle inner3DBevel = inner;
			outer3DBevel.Offset(2, 3);
			inner3DBevel.Offset(2, 3);
			using(GraphicsPath path = new GraphicsPath())
			{
				// With the path's default alternate fill, the two inner arc segments closed as
				// chords become holes in the outer disc. The strip between the chords stays
				// filled, giving a ring with a bar from the upper left to the lower right.
				path.AddEllipse(outer);
				path.AddArc(inner,  50.0F, 170.0F);
				path.CloseFigure();
				path.AddArc(inner, 230.0F, 170.0F);
				path.CloseFigure();
				using(Region region = new Region(path))
				{
					using(Brush brush = new SolidBrush(Color.FromArgb(160, 255, 0, 0)))
					{	// busy stop sign
						// The sign is painted in semi-transparent red first.
						g.FillRegion(brush, region);

						using(GraphicsPath path3DEffect = new GraphicsPath())
						{	// 3D bevel part
							path3DEffect.AddEllipse(outer3DBevel);
							path3DEffect.AddArc(inner3DBevel,  50.0F, 170.0F);
							path3DEffect.CloseFigure();
							path3DEffect.AddArc(inner3DBevel, 230.0F, 170.0F);
							path3DEffect.CloseFigure();
							using(Region region3DBevel = new Region(path3DEffect))
							{	// 3D bevel effect
								// Complement leaves only the part of the shifted shape outside the
								// red sign, so the dark fill below appears as a shadow on the
								// lower right edges.
								region.Complement(region3DBevel);
								using(Brush brushDarkShadow = new SolidBrush(Color.FromArgb(160 , 0, 0, 0)))
								{	// busy stop sign
									g.FillRegion(brushDarkShadow, region);
								}
							}
						}
					}
				}
			}
		}	//#############################################################################################################################
	}
}
