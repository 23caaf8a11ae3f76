/*
 * Hosts a RemoteTerminalControl in a window with a four-panel status bar and links that control to
 * the user and to the host program. Session parameters come in through the parameter constructor
 * or Connect and are kept in fields. They are used again on Load when connect-on-load is set, or
 * for a reconnect after a double-click on the connection panel. Events from the control update the
 * status bar and cursor, and are sent both to LogEntry subscribers and back into the control's
 * session log. Closing takes two steps: the first close request is cancelled and a disconnect
 * started, and the Disconnected state change then closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Globalization;

namespace MPTerminal
{
	/// <summary>
	/// Summary description for RtForm.
	/// </summary>
	public class RtForm : System.Windows.Forms.Form
	{
    #region Members
    /// <summary>
    /// Backing delegate for the LogEntry event; OnLogEntry invokes it.
    /// </summary>
    private LogEntryEventHandler ai;
    private System.Resources.ResourceManager rm = null;

    /// <summary>
    /// Set once the user tries to close while the session is not Disconnected; when the control
    /// later reports Disconnected, RemoteTerminal_ConStateChanged closes the form again.
    /// </summary>
    private bool bCloseInitiated = false;

    // parameters
    private string _linkIdentifier = null;
    private string _operatorId = null;
    private string _password = null;
    /// <summary>
    /// Passed unchanged to the control's Connect on every connection attempt.
    /// </summary>
    private byte _timeout = 10;
    private string _transferHost = null;
    private int _transferPort = 0;
    private byte _panelID = 0;
    private byte _netID = 0;

    /// <summary>
    /// True only when built with the parameter constructor, so that RtForm_Load connects at
    /// startup.
    /// </summary>
    private bool _bConnectOnLoad = false;

    protected CultureInfo[] supportedCultures = null;
    /// <summary>
    /// Language for log text, which can differ from the UI culture used for the status bar.
    /// </summary>
    private CultureInfo logCulture = null;
    private CultureInfo defaultCulture = null;

	private System.ComponentModel.IContainer components;
    private StatusBar statusBar;
    private StatusBarPanel conStateStatusBarPanel;
    private StatusBarPanel activityStatusBarPanel;
    private StatusBarPanel errorStatusBarPanel;
    private StatusBarPanel LCIDStatusBarPanel;
    #endregion

    #region User Controls
    private RemoteTerminalControl remoteTerminal;
    #endregion

    #region Events
    /// <summary>
    /// Explicit accessors so that adding and removing handlers on the backing delegate happens
    /// under a lock on the form.
    /// </summary>
    public event LogEntryEventHandler LogEntry 
    {
      add 
      {
        lock(this) 
        {
          ai += value;
        }
      }
      remove 
      {
        lock(this) 
        {
          ai -= value;
        }
      }
    }
    #endregion

    #region Construction, Initialization and Destruction
    /// <summary>
    /// Opens without session parameters, so nothing connects on load and a reconnect from the
    /// status bar is not offered until Connect has been called.
    /// </summary>
    public RtForm()
		{
			// Required when using the Windows Forms Designer
			InitializeComponent();

      // no culture given
      defaultCulture = CultureInfo.CurrentUICulture;
      logCulture = CultureInfo.CurrentUICulture;
      InitForm();

      _bConnectOnLoad = false;
		}

    /// <summary>
    /// Stores the session parameters for RtForm_Load to connect with.
    /// </summary>
    public RtForm(string linkIdentifier, string operatorId, string password, byte netID, byte panelID, 
      string transferHost, int transferPort, string defaultCultureName)
    {
      // Required when using the Windows Forms Designer
      InitializeComponent();

      _linkIdentifier = linkIdentifier;
      _operatorId = operatorId;
      _password = password;
      _netID = netID;
      _panelID = panelID;
      _transferHost = transferHost;
      _transferPort = transferPort;
      try 
      {
        // CreateSpecificCulture throws on a null or unknown name; the UI then stays in the current
        // UI culture.
        defaultCulture = CultureInfo.CreateSpecificCulture(defaultCultureName);
      } 
      catch 
      {
        defaultCulture = CultureInfo.CurrentUICulture;
      }

      try 
      {
        logCulture = CultureInfo.CreateSpecificCulture(defaultCultureName);
      } 
      catch 
      {
        // Log text falls back to the specific culture for "en" rather than the current UI culture,
        // so log language stays fixed when the name is unusable.
        logCulture = CultureInfo.CreateSpecificCulture("en");
      }

      InitForm();

      _bConnectOnLoad = true;
    }
    
    /// <summary>
    /// Must run after InitializeComponent, because it subscribes to the control's events and writes
    /// to status bar panels created there; rm must exist before the title and status texts are
    /// looked up.
    /// </summary>
    private void InitForm()
    { 
      // supported cultures
      supportedCultures = new CultureInfo[]
      {
        new CultureInfo("en-US"),
        new CultureInfo("cs-CZ"),
        new CultureInfo("da-DK"),
        new CultureInfo("de-AT"),
        new CultureInfo("de-DE"),
        new CultureInfo("es-ES"),
        new CultureInfo("en-GB"),
        new CultureInfo("fr-FR"),
        new CultureInfo("hu-HU"),
        new CultureInfo("it-IT"),
        new CultureInfo("nl-NL"),
        new CultureInfo("pl-PL"),
        new CultureInfo("sv-SE"),
        new CultureInfo("tr-TR")
      };

      // Resource Manager for the defined namespace
      rm = new System.Resources.ResourceManager("MPTerminal.MPTerminalControl", typeof(RtForm).Assembly);

      this.Text = rm.GetString("RT_APP_NAME");
      // remoteTerminal handlers
      remoteTerminal.Error += new RTErrorEventHandler(RemoteTerminal_Error);
      remoteTerminal.ConStateChanged += new RTConStateEventHandler(RemoteTerminal_ConStateChanged);
      remoteTerminal.InputPermittedChanged += new InputPermittedEventHandler(RemoteTerminal_InputPermittedChanged);
      remoteTerminal.ActivityChanged += new RTActivityEventHandler(RemoteTerminal_ActivityChanged);
      remoteTerminal.PanelProperties += new RTPanelPropertiesEventHandler(RemoteTerminal_PanelProperties);

      // Replaces the null that InitializeComponent assigns to the control's log culture.
      remoteTerminal.LogCulture = logCulture;

      // set ui language
      SetCulture(defaultCulture);

      // so that Keyboard events are fired
      this.KeyPreview = true;
    }

    /// <summary>
    /// Switches formatting and resource lookup on the UI thread to ci, so later rm.GetString calls
    /// on this thread return strings in that language.
    /// </summary>
    protected void SetCulture(CultureInfo ci)
    {
      // set culture
      Thread.CurrentThread.CurrentCulture = ci;
      Thread.CurrentThread.CurrentUICulture = ci;

      // update statusbar
      LCIDStatusBarPanel.Text = Thread.CurrentThread.CurrentUICulture.NativeName;

      // reload new language strings
      remoteTerminal.ReloadSkin();
    }
    #endregion

    #region Implementation
    #region Session functions
    /// <summary>
    /// If the control is not Disconnected, only the error panel is cleared. Otherwise the
    /// parameters are remembered, so a later reconnect from the status bar reuses them, and the
    /// fixed _timeout is added to the call.
    /// </summary>
    public void Connect(string linkIdentifier, string operatorId, string password, byte netID, byte panelID, 
      string transferHost, int transferPort) 
    {
      // clear status message
      errorStatusBarPanel.Text = "";
      errorStatusBarPanel.Icon = null;

      if (remoteTerminal.StatusOfConnection == ConnectionState.Disconnected) 
      {
        _linkIdentifier = linkIdentifier;
        _operatorId = operatorId;
        _password = password;
        _transferHost = transferHost;
        _transferPort = transferPort;
        _netID = netID;
        _panelID = panelID;

        remoteTerminal.Connect(linkIdentifier, operatorId, password, netID, panelID, _timeout, transferHost, transferPort);
      }
    }

    public void Disconnect()
    {
      remoteTerminal.Disconnect();
    }
    #endregion

    #region Event Implementation
    /// <summary>
    /// Short error text goes to the status bar, and the log message goes to LogEntry subscribers
    /// and to the control's session log. The alert icon is loaded only while the panel has none;
    /// Connect clears it again.
    /// </summary>
    private void RemoteTerminal_Error(object sender, RTErrorEventArgs e) 
    {
      errorStatusBarPanel.Text = e.ErrorMessage;
      if(errorStatusBarPanel.Icon == null)
        errorStatusBarPanel.Icon = (System.Drawing.Icon)rm.GetObject("alertIcon.ico");

      OnLogEntry(new LogEntryEventArgs(LogEntryEventArgs.LogTypes.Error, e.ErrorLogMessage));
      this.remoteTerminal.AddSessionLogEntry(new SessionLogEntry(SessionLogEntry.LogTypes.Error, e.ErrorLogMessage));
    }

    /// <summary>
    /// Shows a wait cursor only when input is blocked during a live connection; blocked input in
    /// any other state keeps the default cursor.
    /// </summary>
    private void RemoteTerminal_InputPermittedChanged(object sender, InputPermittedEventArgs e)
    {
      if(e.IsInputPermitted)
        this.Cursor = System.Windows.Forms.Cursors.Default;
      else
      {
        if (remoteTerminal.StatusOfConnection == ConnectionState.Connected)
          this.Cursor = Cursors.WaitCursor;
        else
          this.Cursor = Cursors.Default;
      }
    }

    private void RemoteTerminal_ActivityChanged(object sender, RTActivityEventArgs e)
    {
      activityStatusBarPanel.Text = e.NewActivity;
    }

    private void RemoteTerminal_PanelProperties(object sender, RTPanelPropertiesEventArgs e)
    {
      this.SetPanelProperties(e);
    }

    /// <summary>
    /// Builds a line such as "&lt;panel type&gt;, &lt;country code label&gt;: &lt;country&gt;" from
    /// resource strings and writes it over the activity panel text.
    /// </summary>
    private void SetPanelProperties(RTPanelPropertiesEventArgs e) 
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();

      string strPanelType = Util.GetPanelTypeText(e.PanelType, rm);
      string strCountryCode = Util.GetCountryCodeText(e.CountryCode, rm);
      sb.AppendFormat("{0}, {1}: {2}", strPanelType, rm.GetString("RT_COUNTRY_CODE"), strCountryCode);

      activityStatusBarPanel.Text = sb.ToString();
    }

    /// <summary>
    /// The status panel text uses the UI culture (null culture argument), while the log line below
    /// uses logCulture.
    /// </summary>
    private void RemoteTerminal_ConStateChanged(object sender, RTConStateEventArgs e) 
    {
      conStateStatusBarPanel.Text = Util.GetConnectionStateText(e.NewState, this.rm, null);
      if (e.NewState == ConnectionState.Disconnected)
      {
        this.Cursor = Cursors.Default;

        // Second step of the close started in RtForm_Closing; the state is now Disconnected, so
        // that handler lets the close go ahead.
        if (bCloseInitiated)
          this.Close();
      }

      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      // Only the Connecting entry names operator, net, panel and link; the password is not written
      // into the log line.
      if (e.NewState == ConnectionState.Connecting)
      {
        sb.AppendFormat("{0} ({1}: \"{2}\", {3}: \"{4}\", {5}: \"{6}\", {7}: \"{8}\")", 
          Util.GetConnectionStateText(e.NewState, rm, logCulture),
          rm.GetString("RT_LOG_OPERATOR"), _operatorId,
          rm.GetString("RT_LOG_NET"), _netID,
          rm.GetString("RT_LOG_PANEL"), _panelID,
          rm.GetString("RT_LOG_LINK"), _linkIdentifier);
      }
      else
        sb.AppendFormat("{0}", Util.GetConnectionStateText(e.NewState, rm, logCulture));

      // Each state change is logged twice: to external subscribers and into the control's own
      // session log.
      OnLogEntry(new LogEntryEventArgs(LogEntryEventArgs.LogTypes.Message, sb.ToString()));
      this.remoteTerminal.AddSessionLogEntry(new SessionLogEntry(SessionLogEntry.LogTypes.Message, sb.ToString()));
    }
    #endregion

    /// <summary>
    /// Every typed character goes to the terminal and is marked handled; KeyPreview, set in
    /// InitForm, makes the form see keys before its child controls.
    /// </summary>
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      this.remoteTerminal.KeyChar(e.KeyChar);
      e.Handled = true;
      base.OnKeyPress(e);
    }

    /// <summary>
    /// Numeric keypad digits are sent as keypad codes; any other key stays KEY_INVALID and reaches
    /// OnKeyPress as a character.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      Keypadcode code = Keypadcode.KEY_INVALID;
      switch (e.KeyCode)
      {
        case Keys.NumPad0: code = Keypadcode.KEY_0; break;
        case Keys.NumPad1: code = Keypadcode.KEY_1; break;
        case Keys.NumPad2: code = Keypadcode.KEY_2; break;
        case Keys.NumPad3: code = Keypadcode.KEY_3; break;
        case Keys.NumPad4: code = Keypadcode.KEY_4; break;
        case Keys.NumPad5: code = Keypadcode.KEY_5; break;
        case Keys.NumPad6: code = Keypadcode.KEY_6; break;
        case Keys.NumPad7: code = Keypadcode.KEY_7; break;
        case Keys.NumPad8: code = Keypadcode.KEY_8; break;
        case Keys.NumPad9: code = Keypadcode.KEY_9; break;
      }

      if (code != Keypadcode.KEY_INVALID)
      {
        this.remoteTerminal.KeyCode(code);
        // Stops the same keystroke from also arriving in OnKeyPress, which would send the digit a
        // second time as a character.
        e.SuppressKeyPress = true;
      }

      base.OnKeyDown(e);
    }

    #region Destruction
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
    #endregion

		/// <summary>
		/// Designer layout: the terminal fills the client area above the status bar. From left to
		/// right, the status bar panels are connection state, activity, error text (stretching to
		/// fill the rest) and language name. The Closing, Load and panel-click handlers are hooked
		/// here.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RtForm));
            this.remoteTerminal = new MPTerminal.RemoteTerminalControl();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.conStateStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
            this.activityStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
            this.errorStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
            this.LCIDStatusBarPanel = new System.Windows.Forms.StatusBarPanel();
            ((System.ComponentModel.ISupportInitialize)(this.conStateStatusBarPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityStatusBarPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorStatusBarPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIDStatusBarPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point(0, 508);
            this.statusBar.Name = "statusBar";
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.conStateStatusBarPanel,
            this.activityStatusBarPanel,
            this.errorStatusBarPanel,
            this.LCIDStatusBarPanel});
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(800, 24);
            this.statusBar.TabIndex = 23;
            this.statusBar.PanelClick += new System.Windows.Forms.StatusBarPanelClickEventHandler(this.statusBar_PanelClick);
            // 
            // activityStatusBarPanel
            // 
            this.activityStatusBarPanel.Width = 200;
            // 
            // errorStatusBarPanel
            // 
            this.errorStatusBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.errorStatusBarPanel.Width = 474;
            // 
            // LCIDStatusBarPanel
            // 
            this.LCIDStatusBarPanel.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.LCIDStatusBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.LCIDStatusBarPanel.MinWidth = 0;
            this.LCIDStatusBarPanel.Width = 10;
            // 
            // remoteTerminal
            // 
            this.remoteTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remoteTerminal.LogCulture = null;
            this.remoteTerminal.Location = new System.Drawing.Point(0, 0);
            this.remoteTerminal.Name = "remoteTerminal";
            this.remoteTerminal.Size = new System.Drawing.Size(800, 508);
            this.remoteTerminal.TabIndex = 0;
            // 
            // RtForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(800, 532);
            this.Controls.Add(this.remoteTerminal);
            this.Controls.Add(this.statusBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(808, 559);
            this.Name = "RtForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.RtForm_Closing);
            this.Load += new System.EventHandler(this.RtForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.conStateStatusBarPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activityStatusBarPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorStatusBarPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LCIDStatusBarPanel)).EndInit();
            this.ResumeLayout(false);

    }

    /// <summary>
    /// The default branch covers every state except Disconnecting and Disconnected. There the close
    /// is cancelled; the first request sets bCloseInitiated and starts Disconnect, a repeat request
    /// while Connected disconnects again, and other repeats are only cancelled. While Disconnecting
    /// the close waits; when Disconnected the close proceeds.
    /// </summary>
    private void RtForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      switch (remoteTerminal.StatusOfConnection)
      {
        default:
          e.Cancel = true;
          if (!bCloseInitiated || remoteTerminal.StatusOfConnection == ConnectionState.Connected)
          {
            bCloseInitiated = true;
            Disconnect();
          }
          break;
        case ConnectionState.Disconnecting:
          e.Cancel = true;
          break;
        case ConnectionState.Disconnected:
          break;
      }
    }

    private void RtForm_Load(object sender, System.EventArgs e)
    {
      // Only the parameter constructor sets _bConnectOnLoad, so the parameterless form stays idle
      // until Connect is called.
      if (_bConnectOnLoad && (remoteTerminal.StatusOfConnection == ConnectionState.Disconnected))
        Connect(_linkIdentifier, _operatorId, _password, _netID, _panelID, _transferHost, _transferPort);
    }

    private void OnLogEntry(LogEntryEventArgs e) 
    {
      // Raises nothing when no one has subscribed.
      if(ai != null)
        ai(this, e);
    }

    private void statusBar_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e)
    {
      // Only a left double-click reacts, and a double-click on the language panel is ignored.
      if (e.Button == MouseButtons.Left && e.Clicks == 2)
      {
        if(e.StatusBarPanel == LCIDStatusBarPanel)
          return;
        else if(e.StatusBarPanel == conStateStatusBarPanel)
        {
          // When Connected, a disconnect is confirmed first. When Disconnected with link,
          // operator, password and host stored, a reconnect with the remembered parameters is
          // confirmed first. Other states do nothing.
          if (remoteTerminal.StatusOfConnection == ConnectionState.Connected)
          {
            // connected: ask for disconnect
            string strMessage = rm.GetString("RT_DISCONNECT_QUESTION");
            string strTitle = rm.GetString("RT_DISCONNECT_QUESTION_CAPTION");
            DialogResult res = MessageBox.Show(this, strMessage, strTitle, 
              MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (System.Windows.Forms.DialogResult.Yes == res)
              Disconnect();
          }
          else if (remoteTerminal.StatusOfConnection == ConnectionState.Disconnected &&
            _linkIdentifier != null && _operatorId != null && _password != null && 
            _transferHost != null)
          {
            // reconnect
            string strMessage = rm.GetString("RT_RECONNECT_QUESTION");
            string strTitle = rm.GetString("RT_RECONNECT_QUESTION_CAPTION");
            DialogResult resDlg = MessageBox.Show(this, strMessage, strTitle, 
              MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (System.Windows.Forms.DialogResult.Yes == resDlg)
              Connect(_linkIdentifier, _operatorId, _password, _netID, _panelID, _transferHost, _transferPort);
          }
        }
      }
    }
    #endregion
  }
}
