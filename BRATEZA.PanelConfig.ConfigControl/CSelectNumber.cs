/*
 * A modal dialog for picking a whole number between MinValue and MaxValue; setting MaxValue also
 * shows the limit in a read-only box. Typed text is clamped to the bounds as it changes. OK closes
 * with DialogResult.OK, and SelectedNumber returns the spinner's value cast to int.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{
	public class CSelectNumber : CGeneralForm
	{
		private System.Windows.Forms.Label m_olbl_Avail;
		private System.Windows.Forms.TextBox m_otxt_avail;
		public System.Windows.Forms.Label m_olblNoOfTimes;
		private System.Windows.Forms.Button m_obtn_OK;
		private System.Windows.Forms.Button m_obtn_Cancel;
		private System.Windows.Forms.NumericUpDown m_oNumericSelect;
		private System.ComponentModel.Container components = null;
		
		public CSelectNumber(CEnvironmentClass oEnv):base(oEnv)
		{
			InitializeComponent();
			// The handler is attached after InitializeComponent, because the spinner does not
			// exist before that call.
			m_oNumericSelect.TextChanged += new EventHandler(this.CSelectNumber_TextChanged);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		public int SelectedNumber
		{
			get
			{
				return (int) m_oNumericSelect.Value;
			}
			set
			{
				 // NumericUpDown throws ArgumentOutOfRangeException for a value outside
				 // Minimum..Maximum, so set the bounds first.
				 m_oNumericSelect.Value = value;
			}
		}
		
		public int MaxValue
		{
			get
			{
				return (int) m_oNumericSelect.Maximum;
			}
			set
			{
				m_oNumericSelect.Maximum = value;
				m_otxt_avail.Text = value.ToString();
			}
		}
		public int MinValue
		{
			get
			{
				return (int) m_oNumericSelect.Minimum;
			}
			set
			{
				m_oNumericSelect.Minimum = value;
			}
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CSelectNumber));
			this.m_olbl_Avail = new System.Windows.Forms.Label();
			this.m_otxt_avail = new System.Windows.Forms.TextBox();
			this.m_olblNoOfTimes = new System.Windows.Forms.Label();
			this.m_oNumericSelect = new System.Windows.Forms.NumericUpDown();
			this.m_obtn_OK = new System.Windows.Forms.Button();
			this.m_obtn_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_oNumericSelect)).BeginInit();
			this.SuspendLayout();
			// 
			// m_olbl_Avail
			// 
			this.m_olbl_Avail.AccessibleDescription = resources.GetString("m_olbl_Avail.AccessibleDescription");
			this.m_olbl_Avail.AccessibleName = resources.GetString("m_olbl_Avail.AccessibleName");
			this.m_olbl_Avail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Avail.Anchor")));
			this.m_olbl_Avail.AutoSize = ((bool)(resources.GetObject("m_olbl_Avail.AutoSize")));
			this.m_olbl_Avail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Avail.Dock")));
			this.m_olbl_Avail.Enabled = ((bool)(resources.GetObject("m_olbl_Avail.Enabled")));
			this.m_olbl_Avail.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Avail.Font")));
			this.m_olbl_Avail.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Avail.Image")));
			this.m_olbl_Avail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Avail.ImageAlign")));
			this.m_olbl_Avail.ImageIndex = ((int)(resources.GetObject("m_olbl_Avail.ImageIndex")));
			this.m_olbl_Avail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Avail.ImeMode")));
			this.m_olbl_Avail.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Avail.Location")));
			this.m_olbl_Avail.Name = "m_olbl_Avail";
			this.m_olbl_Avail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Avail.RightToLeft")));
			this.m_olbl_Avail.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Avail.Size")));
			this.m_olbl_Avail.TabIndex = ((int)(resources.GetObject("m_olbl_Avail.TabIndex")));
			this.m_olbl_Avail.Tag = "";
			this.m_olbl_Avail.Text = resources.GetString("m_olbl_Avail.Text");
			this.m_olbl_Avail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Avail.TextAlign")));
			this.m_olbl_Avail.Visible = ((bool)(resources.GetObject("m_olbl_Avail.Visible")));
			// 
			// m_otxt_avail
			// 
			this.m_otxt_avail.AccessibleDescription = resources.GetString("m_otxt_avail.AccessibleDescription");
			this.m_otxt_avail.AccessibleName = resources.GetString("m_otxt_avail.AccessibleName");
			this.m_otxt_avail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_avail.Anchor")));
			this.m_otxt_avail.AutoSize = ((bool)(resources.GetObject("m_otxt_avail.AutoSize")));
			this.m_otxt_avail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_avail.BackgroundImage")));
			this.m_otxt_avail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_avail.Dock")));
			this.m_otxt_avail.Enabled = ((bool)(resources.GetObject("m_otxt_avail.Enabled")));
			this.m_otxt_avail.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_avail.Font")));
			this.m_otxt_avail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_avail.ImeMode")));
			this.m_otxt_avail.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_avail.Location")));
			this.m_otxt_avail.MaxLength = ((int)(resources.GetObject("m_otxt_avail.MaxLength")));
			this.m_otxt_avail.Multiline = ((bool)(resources.GetObject("m_otxt_avail.Multiline")));
			this.m_otxt_avail.Name = "m_otxt_avail";
			this.m_otxt_avail.PasswordChar = ((char)(resources.GetObject("m_otxt_avail.PasswordChar")));
			this.m_otxt_avail.ReadOnly = true;
			this.m_otxt_avail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_avail.RightToLeft")));
			this.m_otxt_avail.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_avail.ScrollBars")));
			this.m_otxt_avail.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_avail.Size")));
			this.m_otxt_avail.TabIndex = ((int)(resources.GetObject("m_otxt_avail.TabIndex")));
			this.m_otxt_avail.TabStop = false;
			this.m_otxt_avail.Text = resources.GetString("m_otxt_avail.Text");
			this.m_otxt_avail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_avail.TextAlign")));
			this.m_otxt_avail.Visible = ((bool)(resources.GetObject("m_otxt_avail.Visible")));
			this.m_otxt_avail.WordWrap = ((bool)(resources.GetObject("m_otxt_avail.WordWrap")));
			// 
			// m_olblNoOfTimes
			// 
			this.m_olblNoOfTimes.AccessibleDescription = resources.GetString("m_olblNoOfTimes.AccessibleDescription");
			this.m_olblNoOfTimes.AccessibleName = resources.GetString("m_olblNoOfTimes.AccessibleName");
			this.m_olblNoOfTimes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olblNoOfTimes.Anchor")));
			this.m_olblNoOfTimes.AutoSize = ((bool)(resources.GetObject("m_olblNoOfTimes.AutoSize")));
			this.m_olblNoOfTimes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olblNoOfTimes.Dock")));
			this.m_olblNoOfTimes.Enabled = ((bool)(resources.GetObject("m_olblNoOfTimes.Enabled")));
			this.m_olblNoOfTimes.Font = ((System.Drawing.Font)(resources.GetObject("m_olblNoOfTimes.Font")));
			this.m_olblNoOfTimes.Image = ((System.Drawing.Image)(resources.GetObject("m_olblNoOfTimes.Image")));
			this.m_olblNoOfTimes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblNoOfTimes.ImageAlign")));
			this.m_olblNoOfTimes.ImageIndex = ((int)(resources.GetObject("m_olblNoOfTimes.ImageIndex")));
			this.m_olblNoOfTimes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olblNoOfTimes.ImeMode")));
			this.m_olblNoOfTimes.Location = ((System.Drawing.Point)(resources.GetObject("m_olblNoOfTimes.Location")));
			this.m_olblNoOfTimes.Name = "m_olblNoOfTimes";
			this.m_olblNoOfTimes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olblNoOfTimes.RightToLeft")));
			this.m_olblNoOfTimes.Size = ((System.Drawing.Size)(resources.GetObject("m_olblNoOfTimes.Size")));
			this.m_olblNoOfTimes.TabIndex = ((int)(resources.GetObject("m_olblNoOfTimes.TabIndex")));
			this.m_olblNoOfTimes.Text = resources.GetString("m_olblNoOfTimes.Text");
			this.m_olblNoOfTimes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblNoOfTimes.TextAlign")));
			this.m_olblNoOfTimes.Visible = ((bool)(resources.GetObject("m_olblNoOfTimes.Visible")));
			// 
			// m_oNumericSelect
			// 
			this.m_oNumericSelect.AccessibleDescription = resources.GetString("m_oNumericSelect.AccessibleDescription");
			this.m_oNumericSelect.AccessibleName = resources.GetString("m_oNumericSelect.AccessibleName");
			this.m_oNumericSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oNumericSelect.Anchor")));
			this.m_oNumericSelect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oNumericSelect.Dock")));
			this.m_oNumericSelect.Enabled = ((bool)(resources.GetObject("m_oNumericSelect.Enabled")));
			this.m_oNumericSelect.Font = ((System.Drawing.Font)(resources.GetObject("m_oNumericSelect.Font")));
			this.m_oNumericSelect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oNumericSelect.ImeMode")));
			this.m_oNumericSelect.Location = ((System.Drawing.Point)(resources.GetObject("m_oNumericSelect.Location")));
			this.m_oNumericSelect.Minimum = new decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			this.m_oNumericSelect.Name = "m_oNumericSelect";
			this.m_oNumericSelect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oNumericSelect.RightToLeft")));
			this.m_oNumericSelect.Size = ((System.Drawing.Size)(resources.GetObject("m_oNumericSelect.Size")));
			this.m_oNumericSelect.TabIndex = ((int)(resources.GetObject("m_oNumericSelect.TabIndex")));
			this.m_oNumericSelect.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oNumericSelect.TextAlign")));
			this.m_oNumericSelect.ThousandsSeparator = ((bool)(resources.GetObject("m_oNumericSelect.ThousandsSeparator")));
			this.m_oNumericSelect.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("m_oNumericSelect.UpDownAlign")));
			this.m_oNumericSelect.Value = new decimal(new int[] {
																	1,
																	0,
																	0,
																	0});
			this.m_oNumericSelect.Visible = ((bool)(resources.GetObject("m_oNumericSelect.Visible")));
			// 
			// m_obtn_OK
			// 
			this.m_obtn_OK.AccessibleDescription = resources.GetString("m_obtn_OK.AccessibleDescription");
			this.m_obtn_OK.AccessibleName = resources.GetString("m_obtn_OK.AccessibleName");
			this.m_obtn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_OK.Anchor")));
			this.m_obtn_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_OK.BackgroundImage")));
			this.m_obtn_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_OK.Dock")));
			this.m_obtn_OK.Enabled = ((bool)(resources.GetObject("m_obtn_OK.Enabled")));
			this.m_obtn_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_OK.FlatStyle")));
			this.m_obtn_OK.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_OK.Font")));
			this.m_obtn_OK.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_OK.Image")));
			this.m_obtn_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_OK.ImageAlign")));
			this.m_obtn_OK.ImageIndex = ((int)(resources.GetObject("m_obtn_OK.ImageIndex")));
			this.m_obtn_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_OK.ImeMode")));
			this.m_obtn_OK.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_OK.Location")));
			this.m_obtn_OK.Name = "m_obtn_OK";
			this.m_obtn_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_OK.RightToLeft")));
			this.m_obtn_OK.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_OK.Size")));
			this.m_obtn_OK.TabIndex = ((int)(resources.GetObject("m_obtn_OK.TabIndex")));
			this.m_obtn_OK.Text = resources.GetString("m_obtn_OK.Text");
			this.m_obtn_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_OK.TextAlign")));
			this.m_obtn_OK.Visible = ((bool)(resources.GetObject("m_obtn_OK.Visible")));
			this.m_obtn_OK.Click += new System.EventHandler(this.m_obtn_OK_Click);
			// 
			// m_obtn_Cancel
			// 
			this.m_obtn_Cancel.AccessibleDescription = resources.GetString("m_obtn_Cancel.AccessibleDescription");
			this.m_obtn_Cancel.AccessibleName = resources.GetString("m_obtn_Cancel.AccessibleName");
			this.m_obtn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_Cancel.Anchor")));
			this.m_obtn_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_Cancel.BackgroundImage")));
			this.m_obtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_Cancel.Dock")));
			this.m_obtn_Cancel.Enabled = ((bool)(resources.GetObject("m_obtn_Cancel.Enabled")));
			this.m_obtn_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_Cancel.FlatStyle")));
			this.m_obtn_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_Cancel.Font")));
			this.m_obtn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_Cancel.Image")));
			this.m_obtn_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Cancel.ImageAlign")));
			this.m_obtn_Cancel.ImageIndex = ((int)(resources.GetObject("m_obtn_Cancel.ImageIndex")));
			this.m_obtn_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_Cancel.ImeMode")));
			this.m_obtn_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_Cancel.Location")));
			this.m_obtn_Cancel.Name = "m_obtn_Cancel";
			this.m_obtn_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_Cancel.RightToLeft")));
			this.m_obtn_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_Cancel.Size")));
			this.m_obtn_Cancel.TabIndex = ((int)(resources.GetObject("m_obtn_Cancel.TabIndex")));
			this.m_obtn_Cancel.Text = resources.GetString("m_obtn_Cancel.Text");
			this.m_obtn_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Cancel.TextAlign")));
			this.m_obtn_Cancel.Visible = ((bool)(resources.GetObject("m_obtn_Cancel.Visible")));
			// 
			// CSelectNumber
			// 
			this.AcceptButton = this.m_obtn_OK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_obtn_Cancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_obtn_Cancel);
			this.Controls.Add(this.m_obtn_OK);
			this.Controls.Add(this.m_oNumericSelect);
			this.Controls.Add(this.m_olblNoOfTimes);
			this.Controls.Add(this.m_otxt_avail);
			this.Controls.Add(this.m_olbl_Avail);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CSelectNumber";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.CSelectNumber_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_oNumericSelect)).EndInit();
			this.ResumeLayout(false);

		}
		private void m_obtn_OK_Click(object sender, System.EventArgs e)
		{
			// The dialog closes only when the value is within the bounds; otherwise it stays open.
			if(m_oNumericSelect.Value <= m_oNumericSelect.Maximum && m_oNumericSelect.Value >= m_oNumericSelect.Minimum)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
		}

		private void CSelectNumber_TextChanged(object sender, System.EventArgs e)
		{
			// An emptied box disables OK until text is entered again.
			if(m_oNumericSelect.Text == "")
			{
				m_obtn_OK.Enabled = false;
				return;
			}
			m_obtn_OK.Enabled = true;
			int iVal = CBasicHelperClass.ConvertToInt(m_oNumericSelect.Text);
			// With Maximum 10, typing 25 resets the text and value to 10. This changes the text
			// again, and the handler runs a second time, now in range.
			if (iVal > m_oNumericSelect.Maximum)
			{
				m_oNumericSelect.Text = this.m_oNumericSelect.Maximum.ToString();
				this.m_oNumericSelect.Value = this.m_oNumericSelect.Maximum;
			}
			else if (iVal < m_oNumericSelect.Minimum)
			{
				this.m_oNumericSelect.Text = this.m_oNumericSelect.Minimum.ToString();
				this.m_oNumericSelect.Value = this.m_oNumericSelect.Minimum;
			}
		}

		private void CSelectNumber_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Selects the digits of the initial value so typing replaces them; any exception
				// is ignored.
				m_oNumericSelect.Select(0, m_oNumericSelect.Value.ToString().Length);
			}
			catch(Exception)
			{}
			// OK takes focus, so pressing Enter accepts the current value.
			m_obtn_OK.Focus();
		}
	}
}
