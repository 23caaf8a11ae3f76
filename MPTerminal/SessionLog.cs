/*
 * Small status icon that collects session log entries and shows the worst severity seen. Add
 * stores each entry, moves the icon only toward higher severity, and refreshes the tooltip with
 * the newest entries. For errors and warnings it also starts a timer that blinks the icon. Clear
 * empties the list, hides the icon and stops blinking, and a double-click opens SessionLogForm
 * with the full list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace MPTerminal
{
	/// <summary>
	/// Summary description for SessionLog.
	/// </summary>
	internal class SessionLog : System.Windows.Forms.UserControl
	{
    private System.Windows.Forms.PictureBox pictureBox;
    private System.Windows.Forms.ToolTip toolTip;

    /// <summary>
    /// Number of hidden-to-visible blinks before the timer stops.
    /// </summary>
    private const int MAX_PULSE_COUNT = 3;
    private int pulseCount = 0;
    private System.Collections.ArrayList logEntries = new ArrayList();
    /// <summary>
    /// Worst severity since the last Clear; None means no entry yet.
    /// </summary>
    private SessionLogEntry.LogTypes logState = SessionLogEntry.LogTypes.None;
    private System.Windows.Forms.Timer timer;
    /// <summary>
    /// How many of the newest entries the tooltip shows.
    /// </summary>
    private int toolTipEntries = 10;
    private System.ComponentModel.IContainer components;

    private Image errorBitmap = null;
    private Image warningBitmap = null;
    private Image messageBitmap = null;

    public SessionLog()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

      // Resource Manager for the defined namespace
      System.Resources.ResourceManager rm = new System.Resources.ResourceManager("MPTerminal.MPTerminalControl", this.GetType().Assembly);
      // Icons are loaded from the shared MPTerminalControl resources and released in Dispose.
      errorBitmap = (Image)rm.GetObject("siAlo1.gif");
      warningBitmap = (Image)rm.GetObject("siAlo5.gif");
      messageBitmap = (Image)rm.GetObject("siAlo7.gif");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();

        if (errorBitmap != null)
          errorBitmap.Dispose();

        if (warningBitmap != null)
          warningBitmap.Dispose();

        if (messageBitmap != null)
          messageBitmap.Dispose();
      }
			base.Dispose( disposing );
		}

    #region Methods
    /// <summary>
    /// An Error stays shown until Clear. A Warning replaces a Message but not an Error, and a
    /// Message shows only when nothing worse has been seen; for example, Warning followed by
    /// Message keeps the warning icon.
    /// </summary>
    public void Add(SessionLogEntry logEntry) 
    {
      if (logEntry.LogType == SessionLogEntry.LogTypes.Error)
      {
        logState = SessionLogEntry.LogTypes.Error;
        pictureBox.Image = errorBitmap;
      }
      else if (logEntry.LogType == SessionLogEntry.LogTypes.Warning)
      {
        if (logState != SessionLogEntry.LogTypes.Error)
        {
          logState = SessionLogEntry.LogTypes.Warning;
          pictureBox.Image = warningBitmap;
        }
      }
      else if (logEntry.LogType == SessionLogEntry.LogTypes.Message)
      {
        if (logState != SessionLogEntry.LogTypes.Error &&
          logState != SessionLogEntry.LogTypes.Warning)
        {
          logState = SessionLogEntry.LogTypes.Message;
          pictureBox.Image = messageBitmap;
        }
      }

      // Each new entry makes the icon visible and restarts the blink count, so a Message that
      // arrives during a blink lengthens it without starting the timer itself.
      pulseCount = 0;
      pictureBox.Visible = true;
      if (logEntry.LogType == SessionLogEntry.LogTypes.Error || 
        logEntry.LogType == SessionLogEntry.LogTypes.Warning)
        timer.Enabled = true;

      logEntries.Add(logEntry);
      toolTip.SetToolTip(this.pictureBox, GetToolTip());
    }

    private string GetToolTip()
    {
      System.Text.StringBuilder sb = new System.Text.StringBuilder();
      // Takes the last toolTipEntries entries: with 15 entries and a limit of 10, indexes 5 to 14
      // are joined by newlines, with none after the last.
      for (int i = Math.Max(0, logEntries.Count-toolTipEntries); i < logEntries.Count; i++)
      {
        SessionLogEntry entry = logEntries[i] as SessionLogEntry;
        if (entry != null)
        {
          sb.Append(String.Format("{0}", entry.LogMessage));
          if (i != logEntries.Count-1)
            sb.Append("\n");
        }
      }
      return sb.ToString();
    }

    public void Clear()
    {
      logEntries.Clear();
      timer.Enabled = false;
      pictureBox.Visible = false;
      logState = SessionLogEntry.LogTypes.None;
      
      pulseCount = 0;

      toolTip.SetToolTip(this.pictureBox, GetToolTip());
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SessionLog));
      this.pictureBox = new System.Windows.Forms.PictureBox();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.timer = new System.Windows.Forms.Timer(this.components);
      this.SuspendLayout();
      // 
      // pictureBox
      // 
      this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
      this.pictureBox.Location = new System.Drawing.Point(0, 0);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(32, 32);
      this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pictureBox.TabIndex = 0;
      this.pictureBox.TabStop = false;
      this.pictureBox.Visible = false;
      this.pictureBox.DoubleClick += new System.EventHandler(this.pictureBox_DoubleClick);
      // 
      // toolTip
      // 
      this.toolTip.ShowAlways = true;
      // 
      // timer
      // 
      this.timer.Interval = 300;
      this.timer.Tick += new System.EventHandler(this.timer_Tick);
      // 
      // SessionLog
      // 
      this.Controls.Add(this.pictureBox);
      this.Name = "SessionLog";
      this.Size = new System.Drawing.Size(32, 32);
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Each tick toggles visibility, and only hidden-to-visible counts as a pulse. At 300 ms after
    /// Add, tick 1 hides, tick 2 shows (count 1), and so on until tick 6 shows (count 3); tick 7
    /// then stops the timer with the icon left visible.
    /// </summary>
    private void timer_Tick(object sender, System.EventArgs e)
    {
      if (pulseCount < MAX_PULSE_COUNT)
      {
        if (pictureBox.Visible == true)
          pictureBox.Visible = false;
        else
        {
          pulseCount++;
          pictureBox.Visible = true;
        }
      }
      else
        timer.Enabled = false;
    }

    private void pictureBox_DoubleClick(object sender, System.EventArgs e)
    {
      // open log window
      SessionLogForm sessionLogForm = new SessionLogForm();

      sessionLogForm.StartPosition = FormStartPosition.CenterParent;
      // The dialog is handed the stored list, so it shows every entry and not only the tooltip's
      // newest ten.
      sessionLogForm.LogEntries = this.logEntries;
      sessionLogForm.ShowDialog(this);
    }
  }
}
