/*
 * Shows a 40-pixel error icon that blinks a few times when error text is set and stays hidden
 * while the text is empty; the text appears as the icon's tooltip. The ErrorText setter starts or
 * stops a 300 ms timer and resets the shared pulse counter. timer_Tick then toggles the icon until
 * the counter reaches its limit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace MPTerminal
{
	/// <summary>
	/// Summary description for ErrorSignal.
	/// </summary>
	internal class ErrorSignal : System.Windows.Forms.UserControl
	{
		#region Variables
		const int MAX_PULSE_COUNT = 5;
		
		private int pulseCount = 0;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Timer timer;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion // Variables

		#region Constructor
		public ErrorSignal()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion // Constructor

		#region Properties
		/// <summary>
		/// Expects a non-null string. Any non-empty value, even a repeat of the current one,
		/// restarts the blink sequence from zero.
		/// </summary>
		public string ErrorText
		{
			set
			{
				if(value.Length> 0)
				{
					this.timer.Enabled = true;
					this.pictureBox.Visible = true;
					pulseCount = 0;		// reset the counter
				}
				else
				{
					this.timer.Enabled = false;
					this.pictureBox.Visible = false;
					pulseCount = 0;		// reset the counter
				}

				toolTip.SetToolTip(this.pictureBox, value);
			}
		}
		#endregion // Properties

		#region Other Events
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion // Other Events

		#region MemberFunctions

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ErrorSignal));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox.Image = (System.Drawing.Image)(resources.GetObject("pictureBox.Image"));
			this.pictureBox.Location = new System.Drawing.Point(0, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(40, 40);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			this.pictureBox.Visible = false;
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
			// ErrorSignal
			// 
			this.Controls.Add(this.pictureBox);
			this.Name = "ErrorSignal";
			this.Size = new System.Drawing.Size(40, 40);
			this.ResumeLayout(false);
		}
		#endregion

		private void timer_Tick(object sender, System.EventArgs e)
		{
			// The icon starts visible with pulseCount 0. Odd ticks hide it, and even ticks count a
			// pulse and show it again. After ten ticks (about 3 s) the count is 5, and the
			// eleventh tick stops the timer with the icon left visible.
			if( pulseCount < MAX_PULSE_COUNT )
			{
				if(pictureBox.Visible == true)
					pictureBox.Visible = false;
				else
				{
					pulseCount++;
					pictureBox.Visible = true;
				}
			}
			else
			{
				this.timer.Enabled = false;
			}
		}
		#endregion // MemberFunctions

	}
}
