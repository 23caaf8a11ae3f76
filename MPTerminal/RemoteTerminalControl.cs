/*
 * A Windows Forms user control that puts a PanelFacade on screen and passes input to it. The
 * facade's events are re-raised as this control's own events, and its LCD bitmap and output ports
 * are copied into the picture box and LED panel when it signals an update. Keypad clicks, the
 * fixed buttons and single left clicks on the LCD are turned into key bytes or scaled coordinates
 * for the facade. Skin images come from a SkinResourceManager whose country code follows the
 * panel's reported properties and is reset on disconnect, with ReloadSkin reapplying every image.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Globalization;


namespace MPTerminal
{
	internal class RemoteTerminalControl : System.Windows.Forms.UserControl
	{
		public event RTErrorEventHandler				Error;
		public event RTConStateEventHandler				ConStateChanged;
		public event RTActivityEventHandler				ActivityChanged;
		public event InputPermittedEventHandler			InputPermittedChanged;
		public event RTPanelPropertiesEventHandler		PanelProperties;

		private PanelFacade					panel			= null;
		private System.Resources.ResourceManager rm=null;
		SkinResourceManager skinRM = new SkinResourceManager();
	
		private LedPanel _ledPanel;
		private System.Windows.Forms.Panel _topPanel;
		private System.Windows.Forms.Button _buttonPanelNetwork;
		private System.Windows.Forms.Button _buttonSupport;
		private AlphaNumericKeypad _alphaNumericKeypad;
		private System.Windows.Forms.Panel _bottomPanel;
		private System.Windows.Forms.PictureBox _pictureBoxLcd;		
		private System.Windows.Forms.Button _buttonLogin;
		private System.Windows.Forms.Button _buttonBack;
		private System.Windows.Forms.Button _buttonHome;
		private SessionLog sessionLog;
		private System.ComponentModel.Container components = null;


		#region Constructor, Dispose

		/// <summary>
		/// The order matters: InitializeComponent creates the buttons, LED panel and keypad that
		/// ReloadSkin assigns images to. The facade is built from the LCD picture box's current
		/// size and this control, and its events are hooked before its first bitmap is shown.
		/// </summary>
		internal RemoteTerminalControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			rm = new System.Resources.ResourceManager("MPTerminal.MPTerminalControl", base.GetType().Assembly);
			ReloadSkin();

			panel			= new PanelFacade(this._pictureBoxLcd.Size,this);
			panel.UpdateLcd				+= new System.EventHandler			(this.Lcd_Update);
			panel.UpdateLeds			+= new System.EventHandler			(this.Leds_Update);
			panel.Error					+= new RTErrorEventHandler			(this.Panel_Error);
			panel.ConStateChanged		+= new RTConStateEventHandler		(this.Panel_ConStateChanged);
			panel.InputPermittedChanged	+= new InputPermittedEventHandler	(this.Panel_InputPermittedChanged);
			panel.ActivityChanged		+= new RTActivityEventHandler		(this.Panel_ActivityChanged);
			panel.PanelProperties		+= new RTPanelPropertiesEventHandler(this.Panel_PanelProperties);

			this._pictureBoxLcd.Image	= panel.LcdBitmap;
		}
		#endregion

	
		#region Properties and Methods

		public ConnectionState StatusOfConnection
		{
			get { return panel.StatusOfConnection; }
		}

		/// <summary>
		/// Gets or sets the language.
		/// </summary>
		private CultureInfo _logCulture = null;
		/// <summary>
		/// The setter stores the culture and also pushes it to the facade; the getter returns only
		/// the stored value.
		/// </summary>
		public CultureInfo LogCulture
		{
			get { return _logCulture; }
			set 
			{
				_logCulture = value;
                panel.LogCulture = _logCulture;
			}
		}

		/// <summary>
		/// The session log is cleared on every call, even when nothing is started. The facade is
		/// asked to connect only when its state is Disconnected, so true means a connection attempt
		/// was begun, not that it succeeded.
		/// </summary>
		public bool Connect(string linkIdentifier, string operatorId, string password, byte netID, byte panelID, byte timeout, string transferHost, int transferPort)
		{
			bool retVal = false;

			sessionLog.Clear();

			if (panel.StatusOfConnection == ConnectionState.Disconnected)
				{
					panel.Connect(linkIdentifier, operatorId, password, netID, panelID, 
						timeout, transferHost, transferPort);
					retVal = true;
				}

			return retVal;
		}

		public void Disconnect()
		{
			panel.Disconnect();
		}

		public void AddSessionLogEntry(SessionLogEntry sessionLogEntry)
		{

			this.sessionLog.Add(sessionLogEntry);
		}


		/// <summary>
		/// Reload the skin acc. to the set culture/country.
		/// </summary>
		public void ReloadSkin()
		{
			_buttonLogin.Image						= skinRM.GetObject("RT_IMAGE_KEY_LOGIN") as Image;
			_buttonBack.Image						= skinRM.GetObject("RT_IMAGE_KEY_BACK") as Image;
			_buttonHome.Image						= skinRM.GetObject("RT_IMAGE_KEY_HOME") as Image;
			_buttonPanelNetwork.Image				= skinRM.GetObject("RT_IMAGE_KEY_PANEL_NETWORK") as Image;
			_buttonSupport.Image					= skinRM.GetObject("RT_IMAGE_KEY_SUPPORT") as Image;
			_ledPanel.ReloadSkin(skinRM);
			_alphaNumericKeypad.ReloadSkin(skinRM);
		}

		/// <summary>
		/// Every country-code change is followed by a full skin reload, so buttons, LEDs and keypad
		/// switch images together.
		/// </summary>
		private void SetCountryCode(string countryCode)
		{
			skinRM.CountryCode = countryCode;
			ReloadSkin();
		}

		#endregion

		#region Eventhandler

		private void Panel_ActivityChanged(object sender, RTActivityEventArgs e)
		{
			OnActivityChanged (e);
		}

		/// <summary>
		/// The skin is switched before the event is forwarded, so subscribers already see the
		/// panel's country skin.
		/// </summary>
		private void Panel_PanelProperties(object sender, RTPanelPropertiesEventArgs e)
		{
			SetCountryCode(e.CountryCode);
			OnPanelProperties (e);
		}

		private void Panel_InputPermittedChanged(object sender, InputPermittedEventArgs e)
		{
			OnInputPermittedChanged (e);
		}

		private void Panel_Error(object sender, RTErrorEventArgs e)
		{
			string message = e.ErrorMessage;
			OnError (e);
		}

		/// <summary>
		/// Only Disconnected triggers extra work: the country code is reset with an empty string
		/// and the skin reloaded. Every state is forwarded afterwards.
		/// </summary>
		private void Panel_ConStateChanged(object sender, RTConStateEventArgs e)
		{
			// the line status of the panel
			switch (e.NewState)
			{
				case ConnectionState.Disconnected:
					SetCountryCode("");
					break;
			}

			OnConStateChanged (e);
		}

		private void Lcd_Update(object sender, EventArgs e)
		{
			this._pictureBoxLcd.Image = this.panel.LcdBitmap;
		}

		private void Leds_Update(object sender, EventArgs e)
		{
			this._ledPanel.UpdateLedStatus(panel.OutputPorts);
		}

		#endregion


		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Fire Events
		/// <summary>
		/// Each On method checks for subscribers and calls them directly, on whatever thread raised
		/// the facade event, with no marshalling.
		/// </summary>
		private void OnConStateChanged(RTConStateEventArgs e)
		{
			if (ConStateChanged != null)
				ConStateChanged(this, e);
		}

		private void OnError(RTErrorEventArgs e)
		{
			if (Error != null)
				Error(this, e);
		}

		private void OnInputPermittedChanged(InputPermittedEventArgs e)
		{
			if (InputPermittedChanged != null)
				InputPermittedChanged(this, e);
		}

		private void OnActivityChanged(RTActivityEventArgs e)
		{
			if (ActivityChanged != null)
				ActivityChanged(this, e);
		}

		private void OnPanelProperties(RTPanelPropertiesEventArgs e)
		{
			if (PanelProperties != null)
				PanelProperties(this, e);
		}


		#endregion


		private void InitializeComponent()
		{
			this._ledPanel = new MPTerminal.LedPanel();
			this._alphaNumericKeypad = new MPTerminal.AlphaNumericKeypad();
			this._topPanel = new System.Windows.Forms.Panel();
			this._buttonPanelNetwork = new System.Windows.Forms.Button();
			this._buttonSupport = new System.Windows.Forms.Button();
			this._bottomPanel = new System.Windows.Forms.Panel();
			this.sessionLog = new MPTerminal.SessionLog();
			this._buttonLogin = new System.Windows.Forms.Button();
			this._buttonBack = new System.Windows.Forms.Button();
			this._buttonHome = new System.Windows.Forms.Button();
			this._pictureBoxLcd = new System.Windows.Forms.PictureBox();
			this._topPanel.SuspendLayout();
			this._bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _ledPanel
			// 
			this._ledPanel.BackColor = System.Drawing.SystemColors.Control;
			this._ledPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this._ledPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._ledPanel.Location = new System.Drawing.Point(0, 0);
			this._ledPanel.Name = "ledPanel";
			this._ledPanel.Size = new System.Drawing.Size(144, 512);
			this._ledPanel.TabIndex = 0;
			this._ledPanel.TabStop = false;
			// 
			// _alphaNumericKeypad
			// 
			this._alphaNumericKeypad.BackColor = System.Drawing.SystemColors.Control;
			this._alphaNumericKeypad.Dock = System.Windows.Forms.DockStyle.Right;
			this._alphaNumericKeypad.Location = new System.Drawing.Point(624, 64);
			this._alphaNumericKeypad.Name = "alphaNumericKeypad";
			this._alphaNumericKeypad.Size = new System.Drawing.Size(176, 384);
			this._alphaNumericKeypad.TabIndex = 1;
			this._alphaNumericKeypad.KeypadClick += new MPTerminal.KeypadClickEventHandler(this.alphaNumericKeypad_KeypadClick);
			// 
			// _topPanel
			// 
			this._topPanel.Controls.Add(this._buttonPanelNetwork);
			this._topPanel.Controls.Add(this._buttonSupport);
			this._topPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._topPanel.Location = new System.Drawing.Point(144, 0);
			this._topPanel.Name = "topPanel";
			this._topPanel.Size = new System.Drawing.Size(656, 64);
			this._topPanel.TabIndex = 2;
			// 
			// _buttonPanelNetwork
			// 
			this._buttonPanelNetwork.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._buttonPanelNetwork.Location = new System.Drawing.Point(144, 8);
			this._buttonPanelNetwork.Name = "buttonPanelNetwork";
			this._buttonPanelNetwork.Size = new System.Drawing.Size(112, 48);
			this._buttonPanelNetwork.TabIndex = 3;
			this._buttonPanelNetwork.Click += new System.EventHandler(this.buttonPanelNetwork_Click);
			// 
			// _buttonSupport
			// 
			this._buttonSupport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._buttonSupport.Location = new System.Drawing.Point(24, 8);
			this._buttonSupport.Name = "buttonSupport";
			this._buttonSupport.Size = new System.Drawing.Size(112, 48);
			this._buttonSupport.TabIndex = 2;
			this._buttonSupport.Click += new System.EventHandler(this.buttonSupport_Click);
			// 
			// _bottomPanel
			// 
			this._bottomPanel.Controls.Add(this.sessionLog);
			this._bottomPanel.Controls.Add(this._buttonLogin);
			this._bottomPanel.Controls.Add(this._buttonBack);
			this._bottomPanel.Controls.Add(this._buttonHome);
			this._bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._bottomPanel.Location = new System.Drawing.Point(144, 448);
			this._bottomPanel.Name = "bottomPanel";
			this._bottomPanel.Size = new System.Drawing.Size(656, 64);
			this._bottomPanel.TabIndex = 3;
			// 
			// sessionLog
			// 
			this.sessionLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.sessionLog.Location = new System.Drawing.Point(496, 16);
			this.sessionLog.Name = "sessionLog";
			this.sessionLog.Size = new System.Drawing.Size(32, 32);
			this.sessionLog.TabIndex = 10;
			this.sessionLog.TabStop = false;
			// 
			// _buttonLogin
			// 
			this._buttonLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._buttonLogin.Location = new System.Drawing.Point(264, 8);
			this._buttonLogin.Name = "buttonLogin";
			this._buttonLogin.Size = new System.Drawing.Size(112, 48);
			this._buttonLogin.TabIndex = 9;
			this._buttonLogin.Click += new System.EventHandler(this.buttonLogin_Click);
			// 
			// _buttonBack
			// 
			this._buttonBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._buttonBack.Location = new System.Drawing.Point(144, 8);
			this._buttonBack.Name = "buttonBack";
			this._buttonBack.Size = new System.Drawing.Size(112, 48);
			this._buttonBack.TabIndex = 8;
			this._buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// _buttonHome
			// 
			this._buttonHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._buttonHome.Location = new System.Drawing.Point(24, 8);
			this._buttonHome.Name = "buttonHome";
			this._buttonHome.Size = new System.Drawing.Size(112, 48);
			this._buttonHome.TabIndex = 7;
			this._buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
			// 
			// _pictureBoxLcd
			// 
			this._pictureBoxLcd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._pictureBoxLcd.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pictureBoxLcd.Location = new System.Drawing.Point(144, 64);
			this._pictureBoxLcd.Name = "pictureBoxLcd";
			this._pictureBoxLcd.Size = new System.Drawing.Size(480, 384);
			this._pictureBoxLcd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this._pictureBoxLcd.TabIndex = 23;
			this._pictureBoxLcd.TabStop = false;
			this._pictureBoxLcd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLcd_MouseUp);
			this._pictureBoxLcd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxLcd_MouseDown);
			// 
			// RemoteTerminalControl
			// 
			this.Controls.Add(this._pictureBoxLcd);
			this.Controls.Add(this._alphaNumericKeypad);
			this.Controls.Add(this._bottomPanel);
			this.Controls.Add(this._topPanel);
			this.Controls.Add(this._ledPanel);
			this.Name = "RemoteTerminalControl";
			this.Size = new System.Drawing.Size(800, 512);
			this._topPanel.ResumeLayout(false);
			this._bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#region Transmitter Methods

		/// <summary>
		/// Characters go straight to the facade, while KeyCode below is routed through the keypad
		/// control instead.
		/// </summary>
		public void KeyChar (char keyChar)
		{
			panel.KeyChar (keyChar);
		}
		public void KeyCode(Keypadcode keyCode)
		{
			_alphaNumericKeypad.KeyCode (keyCode);
		}
	
	
		/// <summary>
		/// Only a single left click counts; the second press of a double click has Clicks equal to
		/// 2 and is ignored.
		/// </summary>
		private void pictureBoxLcd_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.Clicks == 1)
			{
				// Picture-box pixels are scaled to LCD pixels, multiplying before dividing.
				// Example: LCD width 480, picture box 960, click at X 300 gives 300*480/960 = 150.
				// Integer division truncates toward zero.
				int x = e.X * panel.LcdSize.Width / this._pictureBoxLcd.Size.Width;
				int y = e.Y * panel.LcdSize.Height / this._pictureBoxLcd.Size.Height;
				panel.MouseDown (x, y);
			}

		}

		/// <summary>
		/// The release uses the same scaling and filter as the press, so the facade receives
		/// matching down and up points.
		/// </summary>
		private void pictureBoxLcd_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.Clicks == 1)
			{
				int x = e.X * panel.LcdSize.Width / this._pictureBoxLcd.Size.Width;
				int y = e.Y * panel.LcdSize.Height / this._pictureBoxLcd.Size.Height;
				panel.MouseUp (x, y);
			}
		}


		/// <summary>
		/// The keypad's code is narrowed to a byte before being sent as a key.
		/// </summary>
		private void alphaNumericKeypad_KeypadClick(object sender, KeypadClickEventArgs eventArg)
		{
			panel.Key((byte)eventArg.keycode);
		}

		/// <summary>
		/// The fixed buttons each send one constant key code; the login button sends KEY_CODE.
		/// </summary>
		private void buttonHome_Click(object sender, System.EventArgs e)
		{
			panel.Key((byte)Keypadcode.KEY_HOME);
		}

		private void buttonBack_Click(object sender, System.EventArgs e)
		{
			panel.Key((byte)Keypadcode.KEY_BACK);
		}

		private void buttonLogin_Click(object sender, System.EventArgs e)
		{
			panel.Key((byte)Keypadcode.KEY_CODE);	
		}

		private void buttonSupport_Click(object sender, System.EventArgs e)
		{
			panel.Key((byte)Keypadcode.KEY_SUPPORT);
		}

		private void buttonPanelNetwork_Click(object sender, System.EventArgs e)
		{
			panel.Key((byte)Keypadcode.KEY_SELECT_PANEL);
		}

		#endregion
	}
}
