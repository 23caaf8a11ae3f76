/*
 * Presents a touch keypad of seventeen flat buttons and turns each click into a KeypadClick event
 * carrying the matching Keypadcode. Every click reaches a per-button handler, whether it comes
 * from the user or from KeyCode. The handler builds a KeypadClickEventArgs and passes it through
 * OnKeypadClick to subscribers. Button images come only from ReloadSkin, which fetches one named
 * object per key from a SkinResourceManager, and MakeTransparent can then clear the background of
 * any bitmap image. InitializeComponent must run first, as the constructor does, because every
 * other member uses the buttons it creates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace  MPTerminal
{
	/// <summary>
	/// Summary description for AlphaNumericKeypad.
	/// </summary>
	internal class AlphaNumericKeypad : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The digits sit in a three-column grid at x 8, 64 and 120, with rows 43 pixels apart
		/// starting at y 8. Star, 0 and hash form the fourth row and the arrow keys the fifth at y
		/// 180. Enter and BuzzerOff span the full 160-pixel width below them.
		/// </summary>
		private System.Windows.Forms.Button buttonBuzzerOff;
		private System.Windows.Forms.Button buttonEnter;
		private System.Windows.Forms.Button buttonArrowRight;
		private System.Windows.Forms.Button buttonUpDown;
		private System.Windows.Forms.Button buttonArrowLeft;
		private System.Windows.Forms.Button button_0;
		private System.Windows.Forms.Button buttonAsterix;
		private System.Windows.Forms.Button button_9;
		private System.Windows.Forms.Button button_8;
		private System.Windows.Forms.Button button_7;
		private System.Windows.Forms.Button button_6;
		private System.Windows.Forms.Button button_5;
		private System.Windows.Forms.Button button_4;
		private System.Windows.Forms.Button button_3;
		private System.Windows.Forms.Button button_2;
		private System.Windows.Forms.Button button_1;
		private System.Windows.Forms.Button button_hash;

		/// <summary>
		/// Subscribers can tell keys apart only through KeypadClickEventArgs.keycode, because the
		/// sender passed by OnKeypadClick is this control, not the button.
		/// </summary>
		public event KeypadClickEventHandler KeypadClick;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The buttons have no images after construction; ReloadSkin gives them their faces.
		/// </summary>
		public AlphaNumericKeypad()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Each resource is cast with as, so an object that is not an Image leaves that button with
		/// a null image instead of throwing.
		/// </summary>
		public void ReloadSkin(SkinResourceManager rmSkin)
		{
			button_0.Image = rmSkin.GetObject("RT_IMAGE_KEY_0") as Image;
			button_1.Image = rmSkin.GetObject("RT_IMAGE_KEY_1") as Image;
			button_2.Image = rmSkin.GetObject("RT_IMAGE_KEY_2") as Image;
			button_3.Image = rmSkin.GetObject("RT_IMAGE_KEY_3") as Image;
			button_4.Image = rmSkin.GetObject("RT_IMAGE_KEY_4") as Image;
			button_5.Image = rmSkin.GetObject("RT_IMAGE_KEY_5") as Image;
			button_6.Image = rmSkin.GetObject("RT_IMAGE_KEY_6") as Image;
			button_7.Image = rmSkin.GetObject("RT_IMAGE_KEY_7") as Image;
			button_8.Image = rmSkin.GetObject("RT_IMAGE_KEY_8") as Image;
			button_9.Image = rmSkin.GetObject("RT_IMAGE_KEY_9") as Image;
			buttonBuzzerOff.Image = rmSkin.GetObject("RT_IMAGE_KEY_BUZZER_OFF") as Image;
			buttonEnter.Image = rmSkin.GetObject("RT_IMAGE_KEY_ENTER") as Image;
			buttonArrowRight.Image = rmSkin.GetObject("RT_IMAGE_KEY_ARROW_RIGHT") as Image;
			buttonUpDown.Image = rmSkin.GetObject("RT_IMAGE_KEY_UP_DOWN") as Image;
			buttonArrowLeft.Image = rmSkin.GetObject("RT_IMAGE_KEY_ARROW_LEFT") as Image;
			buttonAsterix.Image = rmSkin.GetObject("RT_IMAGE_KEY_ASTERIX") as Image;
			button_hash.Image = rmSkin.GetObject("RT_IMAGE_KEY_HASH") as Image;
		}

		/// <summary>
		/// Only direct child controls are visited. Non-buttons, and buttons whose image is not a
		/// Bitmap (including null), are skipped. The bitmaps are changed in place, so only images
		/// assigned before this runs are affected.
		/// </summary>
		protected void MakeTransparent()
		{
			foreach(Control c in Controls)
			{
				Button b = c as Button;
				if(b != null)
				{
					Bitmap image = b.Image as Bitmap;
					if(image != null)
						image.MakeTransparent();
				}
			}
		}

		/// <summary>
		/// Throws the KeyPad event when a key is pressed.
		/// </summary>   
		protected virtual void OnKeypadClick(KeypadClickEventArgs e)
		{
			// The null check avoids a NullReferenceException when no handler is attached; in that
			// case the click is dropped.
			if(KeypadClick != null)
				KeypadClick(this, e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and this branch does
			// nothing. The buttons are disposed by base.Dispose through the Controls collection.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Simulates a virtual keypress
		/// </summary>
		/// <param name="keyCode"></param>
		public void KeyCode(Keypadcode keyCode)
		{
			// Only KEY_0 to KEY_9 are handled; any other code, such as KEY_ENTER, matches no case
			// and does nothing. Select moves focus to the button before PerformClick raises its
			// Click event, so a simulated press runs the same handler as a real one. For KEY_7
			// that handler is button_7_Click, which raises KeypadClick with KEY_7.
			switch(keyCode)
			{
				case Keypadcode.KEY_0:
				{
					button_0.Select();
					button_0.PerformClick();
					break;
				}
				case Keypadcode.KEY_1:
				{
					button_1.Select();
					button_1.PerformClick();
					break;
				}
				case Keypadcode.KEY_2:
				{
					button_2.Select();
					button_2.PerformClick();
					break;
				}
				case Keypadcode.KEY_3:
				{
					button_3.Select();
					button_3.PerformClick();
					break;
				}
				case Keypadcode.KEY_4:
				{
					button_4.Select();
					button_4.PerformClick();
					break;
				}
				case Keypadcode.KEY_5:
				{
					button_5.Select();
					button_5.PerformClick();
					break;
				}
				case Keypadcode.KEY_6:
				{
					button_6.Select();
					button_6.PerformClick();
					break;
				}
				case Keypadcode.KEY_7:
				{
					button_7.Select();
					button_7.PerformClick();
					break;
				}
				case Keypadcode.KEY_8:
				{
					button_8.Select();
					button_8.PerformClick();
					break;
				}
				case Keypadcode.KEY_9:
				{
					button_9.Select();
					button_9.PerformClick();
					break;
				}
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonBuzzerOff = new System.Windows.Forms.Button();
			this.buttonEnter = new System.Windows.Forms.Button();
			this.buttonArrowRight = new System.Windows.Forms.Button();
			this.buttonUpDown = new System.Windows.Forms.Button();
			this.buttonArrowLeft = new System.Windows.Forms.Button();
			this.button_0 = new System.Windows.Forms.Button();
			this.buttonAsterix = new System.Windows.Forms.Button();
			this.button_9 = new System.Windows.Forms.Button();
			this.button_8 = new System.Windows.Forms.Button();
			this.button_7 = new System.Windows.Forms.Button();
			this.button_6 = new System.Windows.Forms.Button();
			this.button_5 = new System.Windows.Forms.Button();
			this.button_4 = new System.Windows.Forms.Button();
			this.button_3 = new System.Windows.Forms.Button();
			this.button_2 = new System.Windows.Forms.Button();
			this.button_1 = new System.Windows.Forms.Button();
			this.button_hash = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonBuzzerOff
			// 
			this.buttonBuzzerOff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonBuzzerOff.Location = new System.Drawing.Point(8, 278);
			this.buttonBuzzerOff.Name = "buttonBuzzerOff";
			this.buttonBuzzerOff.Size = new System.Drawing.Size(160, 48);
			this.buttonBuzzerOff.TabIndex = 16;
			this.buttonBuzzerOff.Click += new System.EventHandler(this.buttonBuzzerOff_Click);
			// 
			// buttonEnter
			// 
			this.buttonEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonEnter.Location = new System.Drawing.Point(8, 223);
			this.buttonEnter.Name = "buttonEnter";
			this.buttonEnter.Size = new System.Drawing.Size(160, 48);
			this.buttonEnter.TabIndex = 15;
			this.buttonEnter.Click += new System.EventHandler(this.buttonEnter_Click);
			// 
			// buttonArrowRight
			// 
			this.buttonArrowRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonArrowRight.Location = new System.Drawing.Point(120, 180);
			this.buttonArrowRight.Name = "buttonArrowRight";
			this.buttonArrowRight.Size = new System.Drawing.Size(48, 36);
			this.buttonArrowRight.TabIndex = 14;
			this.buttonArrowRight.Click += new System.EventHandler(this.buttonArrowRight_Click);
			// 
			// buttonUpDown
			// 
			this.buttonUpDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonUpDown.Location = new System.Drawing.Point(64, 180);
			this.buttonUpDown.Name = "buttonUpDown";
			this.buttonUpDown.Size = new System.Drawing.Size(48, 36);
			this.buttonUpDown.TabIndex = 13;
			this.buttonUpDown.Click += new System.EventHandler(this.buttonUpDown_Click);
			// 
			// buttonArrowLeft
			// 
			this.buttonArrowLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonArrowLeft.Location = new System.Drawing.Point(8, 180);
			this.buttonArrowLeft.Name = "buttonArrowLeft";
			this.buttonArrowLeft.Size = new System.Drawing.Size(48, 36);
			this.buttonArrowLeft.TabIndex = 12;
			this.buttonArrowLeft.Click += new System.EventHandler(this.buttonArrowLeft_Click);
			// 
			// button_0
			// 
			this.button_0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_0.Location = new System.Drawing.Point(64, 137);
			this.button_0.Name = "button_0";
			this.button_0.Size = new System.Drawing.Size(48, 36);
			this.button_0.TabIndex = 10;
			this.button_0.Click += new System.EventHandler(this.button_0_Click);
			// 
			// buttonAsterix
			// 
			this.buttonAsterix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAsterix.Location = new System.Drawing.Point(8, 137);
			this.buttonAsterix.Name = "buttonAsterix";
			this.buttonAsterix.Size = new System.Drawing.Size(48, 36);
			this.buttonAsterix.TabIndex = 9;
			this.buttonAsterix.Click += new System.EventHandler(this.buttonAsterix_Click);
			// 
			// button_9
			// 
			this.button_9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_9.Location = new System.Drawing.Point(120, 94);
			this.button_9.Name = "button_9";
			this.button_9.Size = new System.Drawing.Size(48, 36);
			this.button_9.TabIndex = 8;
			this.button_9.Click += new System.EventHandler(this.button_9_Click);
			// 
			// button_8
			// 
			this.button_8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_8.Location = new System.Drawing.Point(64, 94);
			this.button_8.Name = "button_8";
			this.button_8.Size = new System.Drawing.Size(48, 36);
			this.button_8.TabIndex = 7;
			this.button_8.Click += new System.EventHandler(this.button_8_Click);
			// 
			// button_7
			// 
			this.button_7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_7.Location = new System.Drawing.Point(8, 94);
			this.button_7.Name = "button_7";
			this.button_7.Size = new System.Drawing.Size(48, 36);
			this.button_7.TabIndex = 6;
			this.button_7.Click += new System.EventHandler(this.button_7_Click);
			// 
			// button_6
			// 
			this.button_6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_6.Location = new System.Drawing.Point(120, 51);
			this.button_6.Name = "button_6";
			this.button_6.Size = new System.Drawing.Size(48, 36);
			this.button_6.TabIndex = 5;
			this.button_6.Click += new System.EventHandler(this.button_6_Click);
			// 
			// button_5
			// 
			this.button_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_5.Location = new System.Drawing.Point(64, 51);
			this.button_5.Name = "button_5";
			this.button_5.Size = new System.Drawing.Size(48, 36);
			this.button_5.TabIndex = 4;
			this.button_5.Click += new System.EventHandler(this.button_5_Click);
			// 
			// button_4
			// 
			this.button_4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_4.Location = new System.Drawing.Point(8, 51);
			this.button_4.Name = "button_4";
			this.button_4.Size = new System.Drawing.Size(48, 36);
			this.button_4.TabIndex = 3;
			this.button_4.Click += new System.EventHandler(this.button_4_Click);
			// 
			// button_3
			// 
			this.button_3.BackColor = System.Drawing.SystemColors.Control;
			this.button_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_3.Location = new System.Drawing.Point(120, 8);
			this.button_3.Name = "button_3";
			this.button_3.Size = new System.Drawing.Size(48, 36);
			this.button_3.TabIndex = 2;
			this.button_3.Click += new System.EventHandler(this.button_3_Click);
			// 
			// button_2
			// 
			this.button_2.BackColor = System.Drawing.SystemColors.Control;
			this.button_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_2.Location = new System.Drawing.Point(64, 8);
			this.button_2.Name = "button_2";
			this.button_2.Size = new System.Drawing.Size(48, 36);
			this.button_2.TabIndex = 1;
			this.button_2.Click += new System.EventHandler(this.button_2_Click);
			// 
			// button_1
			// 
			this.button_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_1.Location = new System.Drawing.Point(8, 8);
			this.button_1.Name = "button_1";
			this.button_1.Size = new System.Drawing.Size(48, 36);
			this.button_1.TabIndex = 0;
			this.button_1.Click += new System.EventHandler(this.button_1_Click);
			// 
			// button_hash
			// 
			this.button_hash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_hash.Location = new System.Drawing.Point(120, 137);
			this.button_hash.Name = "button_hash";
			this.button_hash.Size = new System.Drawing.Size(48, 36);
			this.button_hash.TabIndex = 11;
			this.button_hash.Click += new System.EventHandler(this.button_hash_Click);
			// 
			// AlphaNumericKeypad
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.button_hash);
			this.Controls.Add(this.buttonBuzzerOff);
			this.Controls.Add(this.buttonEnter);
			this.Controls.Add(this.buttonArrowRight);
			this.Controls.Add(this.buttonUpDown);
			this.Controls.Add(this.buttonArrowLeft);
			this.Controls.Add(this.button_0);
			this.Controls.Add(this.buttonAsterix);
			this.Controls.Add(this.button_9);
			this.Controls.Add(this.button_8);
			this.Controls.Add(this.button_7);
			this.Controls.Add(this.button_6);
			this.Controls.Add(this.button_5);
			this.Controls.Add(this.button_4);
			this.Controls.Add(this.button_3);
			this.Controls.Add(this.button_2);
			this.Controls.Add(this.button_1);
			this.Name = "AlphaNumericKeypad";
			this.Size = new System.Drawing.Size(176, 336);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Each handler ignores its arguments and maps one button to a fixed code; this mapping,
		/// not the button names, decides what subscribers receive.
		/// </summary>
		private void button_1_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_1));
		}

		private void button_2_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_2));		
		}
		
		private void button_3_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_3));		
		}

		private void button_4_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_4));		
		}

		private void button_5_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_5));		
		}

		private void button_6_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_6));		
		}

		private void button_7_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_7));		
		}

		private void button_8_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_8));		
		}

		private void button_9_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_9));		
		}

		private void buttonAsterix_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_ASTERIX));
		}
		
		private void button_0_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_0));		
		}
		
		private void button_hash_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_HASH));		
		}

		private void buttonArrowLeft_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_ARROW_LEFT));		
		}
		
		/// <summary>
		/// The up/down button reports KEY_DOUBLE_ARROW.
		/// </summary>
		private void buttonUpDown_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_DOUBLE_ARROW));		
		}
		
		private void buttonArrowRight_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_ARROW_RIGHT));		
		}

		private void buttonEnter_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_ENTER));		
		}
		private void buttonBuzzerOff_Click(object sender, System.EventArgs e)
		{
			OnKeypadClick(new KeypadClickEventArgs(Keypadcode.KEY_BUZZER_OFF));		
		}

	}
}
