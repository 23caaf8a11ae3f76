/*
 * A CGeneralForm dialog that asks for one number and returns it through ExpectedNoOfDOW1171s, with
 * its layout and captions loaded from the form's resource file. OK and Cancel close it with
 * DialogResult OK or Cancel, and are also the Accept and Cancel buttons for Enter and Escape, so
 * callers should read the number only after the dialog returns OK.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Summary description for CFK100NoToFind.
	/// </summary>
	public class CFK100NoToFind : CGeneralForm
	{
		#region Controls
		private System.Windows.Forms.GroupBox m_oMainGroupBox;
		private System.Windows.Forms.Label m_olbl_Expected;
		/// <summary>
		/// Its KeyPress event goes to the inherited TestForIntegerKeyPress handler.
		/// </summary>
		private System.Windows.Forms.TextBox m_itxt_ExpectedNoOfDow1171;
		private System.Windows.Forms.Button m_oOK;
		private System.Windows.Forms.Button m_oCancel;
		#endregion

		public int ExpectedNoOfDOW1171s
		{
			get
			{
				// Converts the current box text on every read, so an empty or non-numeric box
				// gives whatever ConvertToInt returns.
				return BRATEZA.PanelConfig.Common.CBasicHelperClass.ConvertToInt(m_itxt_ExpectedNoOfDow1171.Text);
			}
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// CTOR for designer
		/// </summary>
		public CFK100NoToFind()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// CTOR
		/// </summary>
		public CFK100NoToFind(BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv) : base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CFK100NoToFind));
			this.m_oMainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_itxt_ExpectedNoOfDow1171 = new System.Windows.Forms.TextBox();
			this.m_olbl_Expected = new System.Windows.Forms.Label();
			this.m_oOK = new System.Windows.Forms.Button();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_oMainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oMainGroupBox
			// 
			this.m_oMainGroupBox.AccessibleDescription = resources.GetString("m_oMainGroupBox.AccessibleDescription");
			this.m_oMainGroupBox.AccessibleName = resources.GetString("m_oMainGroupBox.AccessibleName");
			this.m_oMainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainGroupBox.Anchor")));
			this.m_oMainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainGroupBox.BackgroundImage")));
			this.m_oMainGroupBox.Controls.Add(this.m_itxt_ExpectedNoOfDow1171);
			this.m_oMainGroupBox.Controls.Add(this.m_olbl_Expected);
			this.m_oMainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oMainGroupBox.Dock")));
			this.m_oMainGroupBox.Enabled = ((bool)(resources.GetObject("m_oMainGroupBox.Enabled")));
			this.m_oMainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_oMainGroupBox.Font")));
			this.m_oMainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oMainGroupBox.ImeMode")));
			this.m_oMainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_oMainGroupBox.Location")));
			this.m_oMainGroupBox.Name = "m_oMainGroupBox";
			this.m_oMainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainGroupBox.RightToLeft")));
			this.m_oMainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_oMainGroupBox.Size")));
			this.m_oMainGroupBox.TabIndex = ((int)(resources.GetObject("m_oMainGroupBox.TabIndex")));
			this.m_oMainGroupBox.TabStop = false;
			this.m_oMainGroupBox.Text = resources.GetString("m_oMainGroupBox.Text");
			this.m_oMainGroupBox.Visible = ((bool)(resources.GetObject("m_oMainGroupBox.Visible")));
			// 
			// m_itxt_ExpectedNoOfDow1171
			// 
			this.m_itxt_ExpectedNoOfDow1171.AccessibleDescription = resources.GetString("m_itxt_ExpectedNoOfDow1171.AccessibleDescription");
			this.m_itxt_ExpectedNoOfDow1171.AccessibleName = resources.GetString("m_itxt_ExpectedNoOfDow1171.AccessibleName");
			this.m_itxt_ExpectedNoOfDow1171.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.Anchor")));
			this.m_itxt_ExpectedNoOfDow1171.AutoSize = ((bool)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.AutoSize")));
			this.m_itxt_ExpectedNoOfDow1171.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.BackgroundImage")));
			this.m_itxt_ExpectedNoOfDow1171.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.Dock")));
			this.m_itxt_ExpectedNoOfDow1171.Enabled = ((bool)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.Enabled")));
			this.m_itxt_ExpectedNoOfDow1171.Font = ((System.Drawing.Font)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.Font")));
			this.m_itxt_ExpectedNoOfDow1171.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.ImeMode")));
			this.m_itxt_ExpectedNoOfDow1171.Location = ((System.Drawing.Point)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.Location")));
			this.m_itxt_ExpectedNoOfDow1171.MaxLength = ((int)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.MaxLength")));
			this.m_itxt_ExpectedNoOfDow1171.Multiline = ((bool)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.Multiline")));
			this.m_itxt_ExpectedNoOfDow1171.Name = "m_itxt_ExpectedNoOfDow1171";
			this.m_itxt_ExpectedNoOfDow1171.PasswordChar = ((char)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.PasswordChar")));
			this.m_itxt_ExpectedNoOfDow1171.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.RightToLeft")));
			this.m_itxt_ExpectedNoOfDow1171.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.ScrollBars")));
			this.m_itxt_ExpectedNoOfDow1171.Size = ((System.Drawing.Size)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.Size")));
			this.m_itxt_ExpectedNoOfDow1171.TabIndex = ((int)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.TabIndex")));
			this.m_itxt_ExpectedNoOfDow1171.Text = resources.GetString("m_itxt_ExpectedNoOfDow1171.Text");
			this.m_itxt_ExpectedNoOfDow1171.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.TextAlign")));
			this.m_itxt_ExpectedNoOfDow1171.Visible = ((bool)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.Visible")));
			this.m_itxt_ExpectedNoOfDow1171.WordWrap = ((bool)(resources.GetObject("m_itxt_ExpectedNoOfDow1171.WordWrap")));
			this.m_itxt_ExpectedNoOfDow1171.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForIntegerKeyPress);
			// 
			// m_olbl_Expected
			// 
			this.m_olbl_Expected.AccessibleDescription = resources.GetString("m_olbl_Expected.AccessibleDescription");
			this.m_olbl_Expected.AccessibleName = resources.GetString("m_olbl_Expected.AccessibleName");
			this.m_olbl_Expected.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Expected.Anchor")));
			this.m_olbl_Expected.AutoSize = ((bool)(resources.GetObject("m_olbl_Expected.AutoSize")));
			this.m_olbl_Expected.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Expected.Dock")));
			this.m_olbl_Expected.Enabled = ((bool)(resources.GetObject("m_olbl_Expected.Enabled")));
			this.m_olbl_Expected.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Expected.Font")));
			this.m_olbl_Expected.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Expected.Image")));
			this.m_olbl_Expected.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Expected.ImageAlign")));
			this.m_olbl_Expected.ImageIndex = ((int)(resources.GetObject("m_olbl_Expected.ImageIndex")));
			this.m_olbl_Expected.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Expected.ImeMode")));
			this.m_olbl_Expected.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Expected.Location")));
			this.m_olbl_Expected.Name = "m_olbl_Expected";
			this.m_olbl_Expected.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Expected.RightToLeft")));
			this.m_olbl_Expected.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Expected.Size")));
			this.m_olbl_Expected.TabIndex = ((int)(resources.GetObject("m_olbl_Expected.TabIndex")));
			this.m_olbl_Expected.Text = resources.GetString("m_olbl_Expected.Text");
			this.m_olbl_Expected.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Expected.TextAlign")));
			this.m_olbl_Expected.Visible = ((bool)(resources.GetObject("m_olbl_Expected.Visible")));
			// 
			// m_oOK
			// 
			this.m_oOK.AccessibleDescription = resources.GetString("m_oOK.AccessibleDescription");
			this.m_oOK.AccessibleName = resources.GetString("m_oOK.AccessibleName");
			this.m_oOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOK.Anchor")));
			this.m_oOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOK.BackgroundImage")));
			this.m_oOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_oOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOK.Dock")));
			this.m_oOK.Enabled = ((bool)(resources.GetObject("m_oOK.Enabled")));
			this.m_oOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oOK.FlatStyle")));
			this.m_oOK.Font = ((System.Drawing.Font)(resources.GetObject("m_oOK.Font")));
			this.m_oOK.Image = ((System.Drawing.Image)(resources.GetObject("m_oOK.Image")));
			this.m_oOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOK.ImageAlign")));
			this.m_oOK.ImageIndex = ((int)(resources.GetObject("m_oOK.ImageIndex")));
			this.m_oOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOK.ImeMode")));
			this.m_oOK.Location = ((System.Drawing.Point)(resources.GetObject("m_oOK.Location")));
			this.m_oOK.Name = "m_oOK";
			this.m_oOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOK.RightToLeft")));
			this.m_oOK.Size = ((System.Drawing.Size)(resources.GetObject("m_oOK.Size")));
			this.m_oOK.TabIndex = ((int)(resources.GetObject("m_oOK.TabIndex")));
			this.m_oOK.Text = resources.GetString("m_oOK.Text");
			this.m_oOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOK.TextAlign")));
			this.m_oOK.Visible = ((bool)(resources.GetObject("m_oOK.Visible")));
			// 
			// m_oCancel
			// 
			this.m_oCancel.AccessibleDescription = resources.GetString("m_oCancel.AccessibleDescription");
			this.m_oCancel.AccessibleName = resources.GetString("m_oCancel.AccessibleName");
			this.m_oCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCancel.Anchor")));
			this.m_oCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCancel.BackgroundImage")));
			this.m_oCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_oCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCancel.Dock")));
			this.m_oCancel.Enabled = ((bool)(resources.GetObject("m_oCancel.Enabled")));
			this.m_oCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oCancel.FlatStyle")));
			this.m_oCancel.Font = ((System.Drawing.Font)(resources.GetObject("m_oCancel.Font")));
			this.m_oCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_oCancel.Image")));
			this.m_oCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCancel.ImageAlign")));
			this.m_oCancel.ImageIndex = ((int)(resources.GetObject("m_oCancel.ImageIndex")));
			this.m_oCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCancel.ImeMode")));
			this.m_oCancel.Location = ((System.Drawing.Point)(resources.GetObject("m_oCancel.Location")));
			this.m_oCancel.Name = "m_oCancel";
			this.m_oCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCancel.RightToLeft")));
			this.m_oCancel.Size = ((System.Drawing.Size)(resources.GetObject("m_oCancel.Size")));
			this.m_oCancel.TabIndex = ((int)(resources.GetObject("m_oCancel.TabIndex")));
			this.m_oCancel.Text = resources.GetString("m_oCancel.Text");
			this.m_oCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCancel.TextAlign")));
			this.m_oCancel.Visible = ((bool)(resources.GetObject("m_oCancel.Visible")));
			// 
			// CFK100NoToFind
			// 
			this.AcceptButton = this.m_oOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_oCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_oOK);
			this.Controls.Add(this.m_oMainGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CFK100NoToFind";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.m_oMainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
