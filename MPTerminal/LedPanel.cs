/*
 * Keeps a cached state for 11 output-port LEDs and a buzzer, and redraws a control only when a
 * port's cached state changes. Callers push states through UpdateLedStatus, which reads every port
 * from an OutPortManager, or through SetLedStatus, which sets one LED; On and Off are drawn at
 * once. A 300 ms timer advances a shared phase counter and toggles each blinking LED, or the
 * buzzer image, at the phase of its speed. The buzzer's box visibility shows on or off, while its
 * image shows the blink phase. Dispose stops the timer before it releases the images.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace MPTerminal
{
	/// <summary>
	/// Shows port states 0..10 as LEDs and port 11 as the buzzer icon. Blinking states are drawn
	/// only by the timer, so they appear only while the timer runs.
	/// </summary>
	internal class LedPanel : System.Windows.Forms.UserControl
	{
		// Number of LEDs on LedPanel
		public static readonly int NUMBER_OF_LED = 11;
		/// <summary>
		/// The buzzer reads the port just past the last LED, so it has no slot in ledStatus or
		/// ledControls.
		/// </summary>
		public static readonly int INDEX_OF_BUZZER = NUMBER_OF_LED;

		// Status of each LED
		// Array index :	Each green, red LED	 -> 0 ~ (NUMBER_OF_LED - 1)
		//					Buzzer				 -> INDEX_OF_BUZZER
		// Don't manipulate these array directly.
		private OutPortStatus[] ledStatus = new OutPortStatus[NUMBER_OF_LED];
		/// <summary>
		/// Cached buzzer state that UpdateLedStatus compares against port INDEX_OF_BUZZER and that
		/// the timer reads to pick the buzzer image.
		/// </summary>
		private OutPortStatus buzzerStatus = OutPortStatus.Off;

		// LEDControl object array
		// Orders of LEDControl object array are same as physical locations on panel
		private LEDControl[] ledControls = new LEDControl[NUMBER_OF_LED];
		/// <summary>
		/// Designer fields; the constructor copies ledControl1..11 into ledControls[0..10], so port
		/// i drives ledControl(i+1).
		/// </summary>
		private LEDControl ledControl1;
		private LEDControl ledControl2;
		private LEDControl ledControl3;
		private LEDControl ledControl4;
		/// <summary>
		/// Created enabled by InitializeComponent before ledControls is filled, but a tick reads
		/// ledControls only for blinking states, and every LED starts Off.
		/// </summary>
		private System.Timers.Timer timer1;
		private LEDControl ledControl5;
		private LEDControl ledControl6;
		private LEDControl ledControl7;
		private LEDControl ledControl8;
		private LEDControl ledControl9;
		private LEDControl ledControl10;
		private LEDControl ledControl11;

		// Used for controlling blink timing
		private int ledPhase = 0;
		/// <summary>
		/// Visible means the buzzer is not Off; the Image alternates between the two buzzer images
		/// while blinking.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxBuzzer;
		private System.Windows.Forms.PictureBox pictureBoxLogo;

		// Buzzer image
		private Image buzzerOnImage = null;
		private Image buzzerOffImage = null;
		
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because it creates the LED controls and picture
		/// boxes that the rest of the constructor uses.
		/// </summary>
		public LedPanel()
		{
		
			InitializeComponent();

			// for embedded image
			ResourceManager rmMPTerminalControl = new ResourceManager( "MPTerminal.MPTerminalControl", this.GetType().Assembly );
			// The images come from the MPTerminalControl resources, not this class's own. A null
			// result leaves the field null, which Dispose checks for.
			this.buzzerOnImage = (Image) rmMPTerminalControl.GetObject( "buzzerOn.gif" );
			this.buzzerOffImage = (Image) rmMPTerminalControl.GetObject( "buzzerOff.gif" );
			
			// init ledStatus and buzzerStatus
			for ( int i = 0; i < ledStatus.Length; i++ )
				ledStatus[ i ] = OutPortStatus.Off;

			buzzerStatus = OutPortStatus.Off;

			this.pictureBoxBuzzer.Visible = false;
			// The on image is preset so that a later On state only has to make the box visible.
			this.pictureBoxBuzzer.Image = this.buzzerOnImage;

			// Set LEDControl array
			this.ledControls[ 0 ] = ledControl1;
			// The array follows the panel's top-to-bottom order: ledControl1 is at y 64 and each
			// next one is 32 px lower.
			this.ledControls[ 1 ] = ledControl2;
			this.ledControls[ 2 ] = ledControl3;
			this.ledControls[ 3 ] = ledControl4;
			this.ledControls[ 4 ] = ledControl5;
			this.ledControls[ 5 ] = ledControl6;
			this.ledControls[ 6 ] = ledControl7;
			this.ledControls[ 7 ] = ledControl8;
			this.ledControls[ 8 ] = ledControl9;
			this.ledControls[ 9 ] = ledControl10;
			this.ledControls[ 10 ] = ledControl11;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// Stopping the timer first means no new Elapsed swaps one of these images into the
				// box while they are being disposed.
				if ( this.timer1 != null )
				{
					this.timer1.Stop();
					this.timer1.Dispose();
				}

				// The box is cleared before its images are disposed, so it never keeps a reference
				// to a disposed image.
				this.pictureBoxBuzzer.Image = null;

				if ( this.buzzerOffImage != null )
					this.buzzerOffImage.Dispose();

				if ( this.buzzerOnImage != null )
					this.buzzerOnImage.Dispose();

				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LedPanel));
			this.ledControl1 = new LEDControl();
			this.ledControl2 = new LEDControl();
			this.ledControl3 = new LEDControl();
			this.ledControl4 = new LEDControl();
			this.timer1 = new System.Timers.Timer();
			this.ledControl5 = new LEDControl();
			this.ledControl6 = new LEDControl();
			this.ledControl7 = new LEDControl();
			this.ledControl8 = new LEDControl();
			this.ledControl9 = new LEDControl();
			this.ledControl10 = new LEDControl();
			this.ledControl11 = new LEDControl();
			this.pictureBoxBuzzer = new System.Windows.Forms.PictureBox();
			this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.timer1)).BeginInit();
			this.SuspendLayout();
			// 
			// ledControl1
			// 
			this.ledControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ledControl1.LabelText = "";
			this.ledControl1.LedColor = LEDControl.LEDColor.Red;
			this.ledControl1.LEDPadding = 5;
			this.ledControl1.LedStatus = LEDControl.LEDStatus.Off;
			this.ledControl1.Location = new System.Drawing.Point(16, 64);
			this.ledControl1.Name = "ledControl1";
			this.ledControl1.Size = new System.Drawing.Size(120, 24);
			this.ledControl1.TabIndex = 0;
			this.ledControl1.TabStop = false;
			// 
			// ledControl2
			// 
			this.ledControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ledControl2.LabelText = "";
			this.ledControl2.LedColor = LEDControl.LEDColor.Yellow;
			this.ledControl2.LEDPadding = 5;
			this.ledControl2.LedStatus = LEDControl.LEDStatus.Off;
			this.ledControl2.Location = new System.Drawing.Point(16, 96);
			this.ledControl2.Name = "ledControl2";
			this.ledControl2.Size = new System.Drawing.Size(120, 24);
			this.ledControl2.TabIndex = 1;
			this.ledControl2.TabStop = false;
			// 
			// ledControl3
			// 
			this.ledControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ledControl3.LabelText = "";
			this.ledControl3.LedColor = LEDControl.LEDColor.Red;
			this.ledControl3.LEDPadding = 5;
			this.ledControl3.LedStatus = LEDControl.LEDStatus.Off;
			this.ledControl3.Location = new System.Drawing.Point(16, 128);
			this.ledControl3.Name = "ledControl3";
			this.ledControl3.Size = new System.Drawing.Size(120, 24);
			this.ledControl3.TabIndex = 2;
			this.ledControl3.TabStop = false;
			// 
			// ledControl4
			// 
			this.ledControl4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ledControl4.LabelText = "";
			this.ledControl4.LedColor = LEDControl.LEDColor.Yellow;
			this.ledControl4.LEDPadding = 5;
			this.ledControl4.LedStatus = LEDControl.LEDStatus.Off;
			this.ledControl4.Location = new System.Drawing.Point(16, 160);
			this.ledControl4.Name = "ledControl4";
			this.ledControl4.Size = new System.Drawing.Size(120, 24);
			this.ledControl4.TabIndex = 0;
			this.ledControl4.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 300;
			this.timer1.SynchronizingObject = this;
			this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Elapsed);
			// 
			// ledControl5
			// 
			this.ledControl5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ledControl5.LabelText = "";
			this.ledControl5.LedColor = LEDControl.LEDColor.Yellow;
			this.ledControl5.LEDPadding = 5;
			this.ledControl5.LedStatus = LEDControl.LEDStatus.Off;
			this.ledControl5.Location = new System.Drawing.Point(16, 192);
			this.ledControl5.Name = "ledControl5";
			this.ledControl5.Size = new System.Drawing.Size(120, 24);
			this.ledControl5.TabIndex = 3;
			this.ledControl5.TabStop = false;
			// 
			// ledControl6
			// 
			this.ledControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ledControl6.LabelText = "";
			this.ledControl6.LedColor = LEDControl.LEDColor.Yellow;
			this.ledControl6.LEDPadding = 5;
			this.ledControl6.LedStatus = LEDControl.LEDStatus.Off;
			this.ledControl6.Location = new System.Drawing.Point(16, 224);
			this.ledControl6.Name = "ledControl6";
			this.ledControl6.Size = new System.Drawing.Size(120, 24);
			this.ledControl6.TabIndex = 4;
			this.ledControl6.TabStop = false;
			// 
			// ledControl7
			// 
			this.ledControl7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ledControl7.LabelText = "";
			this.ledControl7.LedColor = LEDControl.LEDColor.Green;
			this.ledControl7.LEDPadding = 5;
			this.ledControl7.LedStatus = LEDControl.LEDStatus.Off;
			this.ledControl7.Location = new System.Drawing.Point(16, 256);
			this.ledControl7.Name = "ledControl7";
			this.ledControl7.Size = new System.Drawing.Size(120, 24);
			this.ledControl7.TabIndex = 5;
			this.ledControl7.TabStop = false;
			// 
			// ledControl8
			// 
			this.ledControl8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ledControl8.LabelText = "";
			this.ledControl8.LedColor = LEDControl.LEDColor.Yellow;
			this.ledControl8.LEDPadding = 5;
			this.ledControl8.LedStatus = LEDControl.LEDStatus.Off;
			this.ledControl8.Location = new System.Drawing.Point(16, 288);
			this.ledControl8.Name = "ledControl8";
			this.ledControl8.Size = new System.Drawing.Size(120, 24);
			this.ledControl8.TabIndex = 6;
			this.ledControl8.TabStop = false;
			// 
			// ledControl9
			// 
			this.ledControl9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ledControl9.LabelText = "";
			this.ledControl9.LedColor = LEDControl.LEDColor.Yellow;
			this.ledControl9.LEDPadding = 5;
			this.ledControl9.LedStatus = LEDControl.LEDStatus.Off;
			this.ledControl9.Location = new System.Drawing.Point(16, 320);
			this.ledControl9.Name = "ledControl9";
			this.ledControl9.Size = new System.Drawing.Size(120, 24);
			this.ledControl9.TabIndex = 7;
			this.ledControl9.TabStop = false;
			// 
			// ledControl10
			// 
			this.ledControl10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ledControl10.LabelText = "";
			this.ledControl10.LedColor = LEDControl.LEDColor.Yellow;
			this.ledControl10.LEDPadding = 5;
			this.ledControl10.LedStatus = LEDControl.LEDStatus.Off;
			this.ledControl10.Location = new System.Drawing.Point(16, 352);
			this.ledControl10.Name = "ledControl10";
			this.ledControl10.Size = new System.Drawing.Size(120, 24);
			this.ledControl10.TabIndex = 8;
			this.ledControl10.TabStop = false;
			// 
			// ledControl11
			// 
			this.ledControl11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ledControl11.LabelText = "";
			this.ledControl11.LedColor = LEDControl.LEDColor.Yellow;
			this.ledControl11.LEDPadding = 5;
			this.ledControl11.LedStatus = LEDControl.LEDStatus.Off;
			this.ledControl11.Location = new System.Drawing.Point(16, 384);
			this.ledControl11.Name = "ledControl11";
			this.ledControl11.Size = new System.Drawing.Size(120, 24);
			this.ledControl11.TabIndex = 9;
			this.ledControl11.TabStop = false;
			// 
			// pictureBoxBuzzer
			// 
			this.pictureBoxBuzzer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBoxBuzzer.Location = new System.Drawing.Point(48, 448);
			this.pictureBoxBuzzer.Name = "pictureBoxBuzzer";
			this.pictureBoxBuzzer.Size = new System.Drawing.Size(40, 40);
			this.pictureBoxBuzzer.TabIndex = 10;
			this.pictureBoxBuzzer.TabStop = false;
			this.pictureBoxBuzzer.Visible = false;
			// 
			// pictureBoxLogo
			// 
			this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLogo.Image")));
			this.pictureBoxLogo.Location = new System.Drawing.Point(24, 16);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new System.Drawing.Size(80, 24);
			this.pictureBoxLogo.TabIndex = 11;
			this.pictureBoxLogo.TabStop = false;
			// 
			// LedPanel
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pictureBoxLogo,
																		  this.pictureBoxBuzzer,
																		  this.ledControl11,
																		  this.ledControl10,
																		  this.ledControl9,
																		  this.ledControl8,
																		  this.ledControl7,
																		  this.ledControl6,
																		  this.ledControl5,
																		  this.ledControl4,
																		  this.ledControl3,
																		  this.ledControl2,
																		  this.ledControl1});
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "LedPanel";
			this.Size = new System.Drawing.Size(144, 520);
			((System.ComponentModel.ISupportInitialize)(this.timer1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		// Update label names of LEDControl objects
		public void ReloadSkin( SkinResourceManager rmSkin )
		{
			// Skin keys 01..11 map to ledControl1..11, which are also port indexes 0..10.
			ledControl1.LabelText = rmSkin.GetString( "RT_LED01_LABEL" );
			// Only the label texts change, so LED states and blinking are unaffected by a skin
			// reload.
			ledControl2.LabelText = rmSkin.GetString( "RT_LED02_LABEL" );
			ledControl3.LabelText = rmSkin.GetString( "RT_LED03_LABEL" );
			ledControl4.LabelText = rmSkin.GetString( "RT_LED04_LABEL" );
			ledControl5.LabelText = rmSkin.GetString( "RT_LED05_LABEL" );
			ledControl6.LabelText = rmSkin.GetString( "RT_LED06_LABEL" );
			ledControl7.LabelText = rmSkin.GetString( "RT_LED07_LABEL" );
			ledControl8.LabelText = rmSkin.GetString( "RT_LED08_LABEL" );
			ledControl9.LabelText = rmSkin.GetString( "RT_LED09_LABEL" );
			ledControl10.LabelText = rmSkin.GetString( "RT_LED10_LABEL" );
			ledControl11.LabelText = rmSkin.GetString( "RT_LED11_LABEL" );
		}

		// Called by Connection RT Device Member.
		public void UpdateLedStatus( OutPortManager outPortManager )
		{
			// A control is touched only when a port's state changes, so repeated updates with the
			// same states cost nothing.
			for ( int i = 0; i < this.ledStatus.Length; i++ )
			{
				// The manager is indexed 0..10 here and 11 for the buzzer, so it must serve at
				// least 12 ports.
				OutPortStatus newOutPortStatus = outPortManager[ i ];

				if ( this.ledStatus[ i ] != newOutPortStatus )
				{
					// The cache is written before drawing, so the next timer tick already blinks
					// or ignores this LED by its new state.
					this.ledStatus[ i ] = newOutPortStatus;

					// A port that changes to a blinking state keeps its last drawn look until the
					// timer reaches that speed's next on or off phase.
					switch ( newOutPortStatus )
					{
						case OutPortStatus.On:
							ledControls[ i ].LedStatus = LEDControl.LEDStatus.On;						
							break;
						case OutPortStatus.Off:
							ledControls[ i ].LedStatus = LEDControl.LEDStatus.Off;
							break;

						// for blinking status, do nothing
						case OutPortStatus.BlinkingFast:						
						// Values other than On, Off and the three blink speeds are cached but
						// never drawn by the timer either, so the LED keeps its last look. For
						// example, an On LED set to BlinkingSlow at ledPhase 5 stays lit at 8 and
						// goes off at 12.
						case OutPortStatus.BlinkingMedium:						
						case OutPortStatus.BlinkingSlow:						
						default:						
							break;
					}
				}
			}

			// The buzzer uses index 11, one past the last LED.
			OutPortStatus newBuzzerStatus = outPortManager[ INDEX_OF_BUZZER ];

			if ( buzzerStatus != newBuzzerStatus )
			{
				buzzerStatus = newBuzzerStatus;
				
				// Blinking only shows the box and leaves its image as it is. The timer swaps the
				// image later.
				switch ( newBuzzerStatus )
				{
					case OutPortStatus.On:
						// The image is reset because a blink may have left the off image in the
						// box.
						this.pictureBoxBuzzer.Image = this.buzzerOnImage;
						this.pictureBoxBuzzer.Visible = true;
						break;

					case OutPortStatus.BlinkingFast:
					case OutPortStatus.BlinkingMedium:
					case OutPortStatus.BlinkingSlow:
					default:
						// Any value that is not On or Off shows the box. For values other than the
						// blink speeds, the timer never swaps the image, so the box holds
						// whichever image it last had.
						this.pictureBoxBuzzer.Visible = true;
						break;

					// Off only hides the box, so the last image is kept for the next On or blink.
					case OutPortStatus.Off:
						this.pictureBoxBuzzer.Visible = false;
						break;
				}
			}
		}

		/// <summary>
		/// set LED status
		/// </summary>
		public void SetLedStatus( int ledNumber, OutPortStatus newStatus )
		{
			// Indexes outside 0..10 are ignored, and that includes the buzzer index. The buzzer
			// changes only through UpdateLedStatus.
			if ( 0 <= ledNumber && ledNumber < this.ledStatus.Length )
			{
				// This writes the same cache as UpdateLedStatus, so a later UpdateLedStatus
				// redraws this LED if the manager holds a different state.
				if ( this.ledStatus[ ledNumber ] != newStatus )
				{
					this.ledStatus[ ledNumber ] = newStatus;

					switch ( newStatus )
					{
						case OutPortStatus.On:
							ledControls[ ledNumber ].LedStatus = LEDControl.LEDStatus.On;						
							break;
						case OutPortStatus.Off:
							ledControls[ ledNumber ].LedStatus = LEDControl.LEDStatus.Off;
							break;

						// for blinking status, do nothing
						case OutPortStatus.BlinkingFast:						
						case OutPortStatus.BlinkingMedium:						
						case OutPortStatus.BlinkingSlow:						
						default:						
							break;
					}
				}
			}
		}

		/// <summary>
		/// used by timer
		/// </summary>
		private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Elapsed runs on the UI thread because of SynchronizingObject. With the 300 ms
			// interval, fast is 300 ms on and 300 ms off, medium is 600 ms on and 600 ms off, and
			// slow is 1200 ms on and 1200 ms off.
			ledPhase++;

			// blinkingFast
			if ( ( ledPhase % 2 ) == 0 )
			{
				// ledPhase counts ticks; the two parity checks cover every tick, so fast LEDs
				// change on each one.
				for ( int i = 0; i < this.ledStatus.Length; i++ )
				{
					if ( this.ledStatus[ i ] == OutPortStatus.BlinkingFast )
						ledControls[ i ].LedStatus = LEDControl.LEDStatus.On;
				}

				// Only the image is swapped here; the box's visibility was already set by
				// UpdateLedStatus.
				if ( this.buzzerStatus == OutPortStatus.BlinkingFast )
					this.pictureBoxBuzzer.Image = this.buzzerOnImage;
			}

			if ( ( ledPhase % 2 ) == 1 )
			{
				for ( int i = 0; i < this.ledStatus.Length; i++ )
				{
					if ( this.ledStatus[ i ] == OutPortStatus.BlinkingFast )
						ledControls[ i ].LedStatus = LEDControl.LEDStatus.Off;
				}

				if ( this.buzzerStatus == OutPortStatus.BlinkingFast )
					this.pictureBoxBuzzer.Image = this.buzzerOffImage;
			}

			// blinkingMedium
			if ( ( ledPhase % 4 ) == 0 )
			{
				// Medium acts only at phases 0 and 2 mod 4, and ticks 1 and 3 leave it as it is,
				// so each half lasts two ticks.
				for ( int i = 0; i < this.ledStatus.Length; i++ )
				{
					if ( this.ledStatus[ i ] == OutPortStatus.BlinkingMedium )
						ledControls[ i ].LedStatus = LEDControl.LEDStatus.On;
				}

				if ( this.buzzerStatus == OutPortStatus.BlinkingMedium )
					this.pictureBoxBuzzer.Image = this.buzzerOnImage;
			}

			if ( ( ledPhase % 4 ) == 2 )
			{
				for ( int i = 0; i < this.ledStatus.Length; i++ )
				{
					if ( this.ledStatus[ i ] == OutPortStatus.BlinkingMedium )
						ledControls[ i ].LedStatus = LEDControl.LEDStatus.Off;
				}

				if ( this.buzzerStatus == OutPortStatus.BlinkingMedium )
					this.pictureBoxBuzzer.Image = this.buzzerOffImage;
			}

			// blinkingSlow
			if ( ( ledPhase % 8 ) == 0 )
			{
				// Slow turns on at phases 8, 16, … and off at 4, 12, …, holding each half for four
				// ticks.
				for ( int i = 0; i < this.ledStatus.Length; i++ )
				{
					if ( this.ledStatus[ i ] == OutPortStatus.BlinkingSlow )
						ledControls[ i ].LedStatus = LEDControl.LEDStatus.On;
				}

				if ( this.buzzerStatus == OutPortStatus.BlinkingSlow )
					this.pictureBoxBuzzer.Image = this.buzzerOnImage;
			}

			// A slow LED already on keeps its state until this off phase, so a switch into slow
			// blinking can show up to four ticks of its old look.
			if ( ( ledPhase % 8 ) == 4 )
			{
				for ( int i = 0; i < this.ledStatus.Length; i++ )
				{
					if ( this.ledStatus[ i ] == OutPortStatus.BlinkingSlow )
						ledControls[ i ].LedStatus = LEDControl.LEDStatus.Off;
				}

				if ( this.buzzerStatus == OutPortStatus.BlinkingSlow )
					this.pictureBoxBuzzer.Image = this.buzzerOffImage;
			}
		}
	}
}
