/*
 * Shows a topmost, read-only message window with either an animated GIF or a static image from its
 * image list. The GIF path is read from the registry and cached in a static field; if the lookup
 * fails, the field is reset to empty so the next call tries again. On Load, a loaded GIF hides the
 * picture box and starts ImageAnimator, whose frame callback paints each frame straight onto the
 * form. Without a GIF, the first image-list image is shown instead. Closing stops the animation,
 * and callers set m_oTextBox.Text after Show and then Refresh.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	public class CBlankMessage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox m_oGroupBox;
		public System.Windows.Forms.TextBox m_oTextBox;
		public static  string m_sGeneralGif = "";
		private System.Drawing.Bitmap m_oAnimatedImage;
		private bool m_bAnimate;
		private System.Drawing.Graphics m_oGraphicsPen;
		private System.Windows.Forms.PictureBox m_oPictureBox;
		private System.Windows.Forms.ImageList m_oImageList;
		private System.ComponentModel.IContainer components;

		// Define the path for the general gif from the RPS install path, else empty
		public static string GeneralGIF
		{
			get
			{
				if (m_sGeneralGif == "")
				{
					try
					{
						Microsoft.Win32.RegistryKey oLocalMachine	= Microsoft.Win32.Registry.LocalMachine;
						Microsoft.Win32.RegistryKey oRPS			= oLocalMachine.OpenSubKey("SOFTWARE\\Ixdalin\\RPS\\Setup");
						m_sGeneralGif							=	oRPS.GetValue("InstallPath").ToString();
						// Adds a separator only when one is missing, so "X" and "X\" both become
						// "X\standardgif.gif".
						if (!m_sGeneralGif.EndsWith("\\"))
						{
							m_sGeneralGif += "\\";
						}
						m_sGeneralGif += "standardgif.gif";
					}
					catch(System.Exception)
					{
						m_sGeneralGif = "";
					}
				}
				return m_sGeneralGif;
			}
		}

		public CBlankMessage()
		{
			m_oGraphicsPen = null;
			m_bAnimate = false;
			try
			{
				// An empty or missing path makes the Bitmap constructor throw; the null then
				// selects the static-image branch in Load.
				m_oAnimatedImage = new System.Drawing.Bitmap(GeneralGIF);
			}
			catch(System.Exception)
			{
				m_oAnimatedImage = null;
			}
			InitializeComponent();
		}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CBlankMessage));
			this.m_oGroupBox = new System.Windows.Forms.GroupBox();
			this.m_oTextBox = new System.Windows.Forms.TextBox();
			m_oPictureBox = new PictureBox();
			m_oImageList = new ImageList(this.components);
			m_oGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oGroupBox
			// 
			this.m_oGroupBox.AccessibleDescription = resources.GetString("m_oGroupBox.AccessibleDescription");
			this.m_oGroupBox.AccessibleName = resources.GetString("m_oGroupBox.AccessibleName");
			this.m_oGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oGroupBox.Anchor")));
			this.m_oGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oGroupBox.BackgroundImage")));
			this.m_oGroupBox.Controls.Add(this.m_oTextBox);
			this.m_oGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oGroupBox.Dock")));
			this.m_oGroupBox.Enabled = ((bool)(resources.GetObject("m_oGroupBox.Enabled")));
			this.m_oGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_oGroupBox.Font")));
			this.m_oGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oGroupBox.ImeMode")));
			this.m_oGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_oGroupBox.Location")));
			this.m_oGroupBox.Name = "m_oGroupBox";
			this.m_oGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oGroupBox.RightToLeft")));
			this.m_oGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_oGroupBox.Size")));
			this.m_oGroupBox.TabIndex = ((int)(resources.GetObject("m_oGroupBox.TabIndex")));
			this.m_oGroupBox.TabStop = false;
			this.m_oGroupBox.Text = resources.GetString("m_oGroupBox.Text");
			this.m_oGroupBox.Visible = ((bool)(resources.GetObject("m_oGroupBox.Visible")));
			// 
			// m_oTextBox
			// 
			this.m_oTextBox.AccessibleDescription = resources.GetString("m_oTextBox.AccessibleDescription");
			this.m_oTextBox.AccessibleName = resources.GetString("m_oTextBox.AccessibleName");
			this.m_oTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oTextBox.Anchor")));
			this.m_oTextBox.AutoSize = ((bool)(resources.GetObject("m_oTextBox.AutoSize")));
			this.m_oTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oTextBox.BackgroundImage")));
			this.m_oTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oTextBox.Dock")));
			this.m_oTextBox.Enabled = ((bool)(resources.GetObject("m_oTextBox.Enabled")));
			this.m_oTextBox.Font = ((System.Drawing.Font)(resources.GetObject("m_oTextBox.Font")));
			this.m_oTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oTextBox.ImeMode")));
			this.m_oTextBox.Location = ((System.Drawing.Point)(resources.GetObject("m_oTextBox.Location")));
			this.m_oTextBox.MaxLength = ((int)(resources.GetObject("m_oTextBox.MaxLength")));
			this.m_oTextBox.Multiline = ((bool)(resources.GetObject("m_oTextBox.Multiline")));
			this.m_oTextBox.Name = "m_oTextBox";
			this.m_oTextBox.PasswordChar = ((char)(resources.GetObject("m_oTextBox.PasswordChar")));
			this.m_oTextBox.ReadOnly = true;
			this.m_oTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oTextBox.RightToLeft")));
			this.m_oTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_oTextBox.ScrollBars")));
			this.m_oTextBox.Size = ((System.Drawing.Size)(resources.GetObject("m_oTextBox.Size")));
			this.m_oTextBox.TabIndex = ((int)(resources.GetObject("m_oTextBox.TabIndex")));
			this.m_oTextBox.Text = resources.GetString("m_oTextBox.Text");
			this.m_oTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oTextBox.TextAlign")));
			this.m_oTextBox.Visible = ((bool)(resources.GetObject("m_oTextBox.Visible")));
			this.m_oTextBox.WordWrap = ((bool)(resources.GetObject("m_oTextBox.WordWrap")));
			// 
			// m_oPictureBox
			// 
			this.m_oPictureBox.AccessibleDescription = resources.GetString("m_oPictureBox.AccessibleDescription");
			this.m_oPictureBox.AccessibleName = resources.GetString("m_oPictureBox.AccessibleName");
			this.m_oPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oPictureBox.Anchor")));
			this.m_oPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oPictureBox.BackgroundImage")));
			this.m_oPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oPictureBox.Dock")));
			this.m_oPictureBox.Enabled = ((bool)(resources.GetObject("m_oPictureBox.Enabled")));
			this.m_oPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("m_oPictureBox.Font")));
			this.m_oPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("m_oPictureBox.Image")));
			this.m_oPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oPictureBox.ImeMode")));
			this.m_oPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("m_oPictureBox.Location")));
			this.m_oPictureBox.Name = "m_oPictureBox";
			this.m_oPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oPictureBox.RightToLeft")));
			this.m_oPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("m_oPictureBox.Size")));
			this.m_oPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("m_oPictureBox.SizeMode")));
			this.m_oPictureBox.TabIndex = ((int)(resources.GetObject("m_oPictureBox.TabIndex")));
			this.m_oPictureBox.TabStop = false;
			this.m_oPictureBox.Text = resources.GetString("m_oPictureBox.Text");
			this.m_oPictureBox.Visible = ((bool)(resources.GetObject("m_oPictureBox.Visible")));
			// 
			// m_oImageList
			// 
			this.m_oImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_oImageList.ImageSize")));
			this.m_oImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oImageList.ImageStream")));
			this.m_oImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// CBlankMessage
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.m_oPictureBox);
			this.Controls.Add(this.m_oGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CBlankMessage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CBlankMessage_Closing);
			this.Load += new System.EventHandler(this.CBlankMessage_Load);
			m_oGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Functions to animate

		// Called to draw the image for every frame
		private void OnFrameChanged(object o, EventArgs e)
		{
			try
			{
				if(m_bAnimate)
				{
					// Advances the bitmap to the current frame before drawing; the Graphics is
					// created on first use and reused for every later frame.
					ImageAnimator.UpdateFrames(m_oAnimatedImage);
					if(m_oGraphicsPen == null)
						m_oGraphicsPen = Graphics.FromHwnd(this.Handle);
					m_oGraphicsPen.DrawImage(m_oAnimatedImage, new Point(0, 0));
				}
			}
			catch(System.Exception)
			{
			}
		}

		// Called to start the animation
		private void BeginAnimation()
		{
			try
			{
				if(m_oAnimatedImage != null)
				{
					m_bAnimate = true;
					ImageAnimator.Animate(m_oAnimatedImage, new EventHandler(this.OnFrameChanged));
				}
			}
			catch(System.Exception)
			{
			}
		}
		#endregion

		
		private void CBlankMessage_Load(object sender, System.EventArgs e)
		{
			try
			{
				if(m_oAnimatedImage != null)
				{
					m_oPictureBox.Enabled = false;
					m_oPictureBox.Visible = false;
					// Begin the animation only once.
					BeginAnimation();
					// Paints the first frame at once instead of waiting for the first frame-change
					// event.
					OnFrameChanged(null,null);
				}
				else
				{
					m_oPictureBox.Enabled = true;
					m_oPictureBox.Visible = true;
					// Needs at least one image in the list's stream; if there is none, the
					// exception is swallowed and the box stays empty.
					m_oPictureBox.Image = m_oImageList.Images[0];
				}
			}
			catch(System.Exception)
			{
			}
			this.Refresh();
		}

		private void CBlankMessage_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if(m_oAnimatedImage != null)
				{
					// Cleared first so that a callback still in flight paints nothing.
					m_bAnimate = false;
					// A new delegate for the same method and target compares equal, so this
					// removes the handler that BeginAnimation registered.
					ImageAnimator.StopAnimate(m_oAnimatedImage, new EventHandler(this.OnFrameChanged));
				}
			}
			catch(System.Exception)
			{
			}
		}

	}
}
