/*
 * A modal dialog for entering a reboot timeout in seconds. The text box accepts only digits and
 * backspace from the keyboard. OK parses the text and, if it lies within the ushort range, sets
 * DialogResult.OK and closes; otherwise it shows an error box and keeps the dialog open. Cancel
 * closes with DialogResult.Cancel through the designer wiring. After the dialog returns, the
 * caller reads TimeOutValue, which parses the same text again into a ushort.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;


namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	public class CRebootPanel : CGeneralForm
	{
		private System.Windows.Forms.GroupBox m_ogrp_RebootPanel;
        private System.Windows.Forms.Label m_olbl_RebootLabel;
        private System.Windows.Forms.TextBox m_otxt_RebootTime;
        private System.Windows.Forms.Label m_olbl_Seconds;
        private System.Windows.Forms.Button m_ocmdCancel;
        private System.Windows.Forms.Button m_ocmdOK;

        /// <summary>
        /// Returns 0 when the trimmed text is empty, not a number or above 65535, because Parse
        /// throws and the exception is swallowed. A typed 0 looks the same.
        /// </summary>
        public  ushort TimeOutValue
        {
            get
            {
                ushort    usTimeOutValue = 0;
                string str =  m_otxt_RebootTime.Text;
                try
                {
                    if(str != null)
                    {
                        // Trim removes surrounding spaces, so " 30 " yields 30.
                        str = str.Trim();
                        usTimeOutValue = ushort.Parse(str); 
                    }
                }
                catch(Exception)
                {

                }
                return usTimeOutValue;

            }
        }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CRebootPanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// The OK handler reads m_oEnv for its error text and caption.
		/// </summary>
		public CRebootPanel(CEnvironmentClass oEnv):base(oEnv)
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
				// InitializeComponent does not create components, so this check keeps Dispose from
				// dereferencing null.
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
            System.Resources.ResourceManager res_man;	// Resource Manager

            res_man = new System.Resources.ResourceManager(typeof(CRebootPanel));
            this.m_ogrp_RebootPanel = new System.Windows.Forms.GroupBox();
            this.m_olbl_Seconds = new System.Windows.Forms.Label();
            this.m_otxt_RebootTime = new System.Windows.Forms.TextBox();
            this.m_olbl_RebootLabel = new System.Windows.Forms.Label();
            this.m_ocmdCancel = new System.Windows.Forms.Button();
            this.m_ocmdOK = new System.Windows.Forms.Button();
            this.m_ogrp_RebootPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_RebootPanel
            // 
            this.m_ogrp_RebootPanel.AccessibleDescription = res_man.GetString("m_ogrp_RebootPanel.AccessibleDescription");
            this.m_ogrp_RebootPanel.AccessibleName = res_man.GetString("m_ogrp_RebootPanel.AccessibleName");
            this.m_ogrp_RebootPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(res_man.GetObject("m_ogrp_RebootPanel.Anchor")));
            this.m_ogrp_RebootPanel.BackgroundImage = ((System.Drawing.Image)(res_man.GetObject("m_ogrp_RebootPanel.BackgroundImage")));
            this.m_ogrp_RebootPanel.Controls.Add(this.m_olbl_Seconds);
            this.m_ogrp_RebootPanel.Controls.Add(this.m_otxt_RebootTime);
            this.m_ogrp_RebootPanel.Controls.Add(this.m_olbl_RebootLabel);
            this.m_ogrp_RebootPanel.Dock = ((System.Windows.Forms.DockStyle)(res_man.GetObject("m_ogrp_RebootPanel.Dock")));
            this.m_ogrp_RebootPanel.Enabled = ((bool)(res_man.GetObject("m_ogrp_RebootPanel.Enabled")));
            this.m_ogrp_RebootPanel.Font = ((System.Drawing.Font)(res_man.GetObject("m_ogrp_RebootPanel.Font")));
            this.m_ogrp_RebootPanel.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("m_ogrp_RebootPanel.ImeMode")));
            this.m_ogrp_RebootPanel.Location = ((System.Drawing.Point)(res_man.GetObject("m_ogrp_RebootPanel.Location")));
            this.m_ogrp_RebootPanel.Name = "m_ogrp_RebootPanel";
            this.m_ogrp_RebootPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("m_ogrp_RebootPanel.RightToLeft")));
            this.m_ogrp_RebootPanel.Size = ((System.Drawing.Size)(res_man.GetObject("m_ogrp_RebootPanel.Size")));
            this.m_ogrp_RebootPanel.TabIndex = ((int)(res_man.GetObject("m_ogrp_RebootPanel.TabIndex")));
            this.m_ogrp_RebootPanel.TabStop = false;
            this.m_ogrp_RebootPanel.Text = res_man.GetString("m_ogrp_RebootPanel.Text");
            this.m_ogrp_RebootPanel.Visible = ((bool)(res_man.GetObject("m_ogrp_RebootPanel.Visible")));
            // 
            // m_olbl_Seconds
            // 
            this.m_olbl_Seconds.AccessibleDescription = res_man.GetString("m_olbl_Seconds.AccessibleDescription");
            this.m_olbl_Seconds.AccessibleName = res_man.GetString("m_olbl_Seconds.AccessibleName");
            this.m_olbl_Seconds.Anchor = ((System.Windows.Forms.AnchorStyles)(res_man.GetObject("m_olbl_Seconds.Anchor")));
            this.m_olbl_Seconds.AutoSize = ((bool)(res_man.GetObject("m_olbl_Seconds.AutoSize")));
            this.m_olbl_Seconds.Dock = ((System.Windows.Forms.DockStyle)(res_man.GetObject("m_olbl_Seconds.Dock")));
            this.m_olbl_Seconds.Enabled = ((bool)(res_man.GetObject("m_olbl_Seconds.Enabled")));
            this.m_olbl_Seconds.Font = ((System.Drawing.Font)(res_man.GetObject("m_olbl_Seconds.Font")));
            this.m_olbl_Seconds.Image = ((System.Drawing.Image)(res_man.GetObject("m_olbl_Seconds.Image")));
            this.m_olbl_Seconds.ImageAlign = ((System.Drawing.ContentAlignment)(res_man.GetObject("m_olbl_Seconds.ImageAlign")));
            this.m_olbl_Seconds.ImageIndex = ((int)(res_man.GetObject("m_olbl_Seconds.ImageIndex")));
            this.m_olbl_Seconds.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("m_olbl_Seconds.ImeMode")));
            this.m_olbl_Seconds.Location = ((System.Drawing.Point)(res_man.GetObject("m_olbl_Seconds.Location")));
            this.m_olbl_Seconds.Name = "m_olbl_Seconds";
            this.m_olbl_Seconds.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("m_olbl_Seconds.RightToLeft")));
            this.m_olbl_Seconds.Size = ((System.Drawing.Size)(res_man.GetObject("m_olbl_Seconds.Size")));
            this.m_olbl_Seconds.TabIndex = ((int)(res_man.GetObject("m_olbl_Seconds.TabIndex")));
            this.m_olbl_Seconds.Text = res_man.GetString("m_olbl_Seconds.Text");
            this.m_olbl_Seconds.TextAlign = ((System.Drawing.ContentAlignment)(res_man.GetObject("m_olbl_Seconds.TextAlign")));
            this.m_olbl_Seconds.Visible = ((bool)(res_man.GetObject("m_olbl_Seconds.Visible")));
            // 
            // m_otxt_RebootTime
            // 
            this.m_otxt_RebootTime.AccessibleDescription = res_man.GetString("m_otxt_RebootTime.AccessibleDescription");
            this.m_otxt_RebootTime.AccessibleName = res_man.GetString("m_otxt_RebootTime.AccessibleName");
            this.m_otxt_RebootTime.Anchor = ((System.Windows.Forms.AnchorStyles)(res_man.GetObject("m_otxt_RebootTime.Anchor")));
            this.m_otxt_RebootTime.AutoSize = ((bool)(res_man.GetObject("m_otxt_RebootTime.AutoSize")));
            this.m_otxt_RebootTime.BackgroundImage = ((System.Drawing.Image)(res_man.GetObject("m_otxt_RebootTime.BackgroundImage")));
            this.m_otxt_RebootTime.Dock = ((System.Windows.Forms.DockStyle)(res_man.GetObject("m_otxt_RebootTime.Dock")));
            this.m_otxt_RebootTime.Enabled = ((bool)(res_man.GetObject("m_otxt_RebootTime.Enabled")));
            this.m_otxt_RebootTime.Font = ((System.Drawing.Font)(res_man.GetObject("m_otxt_RebootTime.Font")));
            this.m_otxt_RebootTime.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("m_otxt_RebootTime.ImeMode")));
            this.m_otxt_RebootTime.Location = ((System.Drawing.Point)(res_man.GetObject("m_otxt_RebootTime.Location")));
            this.m_otxt_RebootTime.MaxLength = ((int)(res_man.GetObject("m_otxt_RebootTime.MaxLength")));
            this.m_otxt_RebootTime.Multiline = ((bool)(res_man.GetObject("m_otxt_RebootTime.Multiline")));
            this.m_otxt_RebootTime.Name = "m_otxt_RebootTime";
            this.m_otxt_RebootTime.PasswordChar = ((char)(res_man.GetObject("m_otxt_RebootTime.PasswordChar")));
            this.m_otxt_RebootTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("m_otxt_RebootTime.RightToLeft")));
            this.m_otxt_RebootTime.ScrollBars = ((System.Windows.Forms.ScrollBars)(res_man.GetObject("m_otxt_RebootTime.ScrollBars")));
            this.m_otxt_RebootTime.Size = ((System.Drawing.Size)(res_man.GetObject("m_otxt_RebootTime.Size")));
            this.m_otxt_RebootTime.TabIndex = ((int)(res_man.GetObject("m_otxt_RebootTime.TabIndex")));
            this.m_otxt_RebootTime.Text = res_man.GetString("m_otxt_RebootTime.Text");
            this.m_otxt_RebootTime.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res_man.GetObject("m_otxt_RebootTime.TextAlign")));
            this.m_otxt_RebootTime.Visible = ((bool)(res_man.GetObject("m_otxt_RebootTime.Visible")));
            this.m_otxt_RebootTime.WordWrap = ((bool)(res_man.GetObject("m_otxt_RebootTime.WordWrap")));
            this.m_otxt_RebootTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_RebootTime_KeyPress);
            // 
            // m_olbl_RebootLabel
            // 
            this.m_olbl_RebootLabel.AccessibleDescription = res_man.GetString("m_olbl_RebootLabel.AccessibleDescription");
            this.m_olbl_RebootLabel.AccessibleName = res_man.GetString("m_olbl_RebootLabel.AccessibleName");
            this.m_olbl_RebootLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(res_man.GetObject("m_olbl_RebootLabel.Anchor")));
            this.m_olbl_RebootLabel.AutoSize = ((bool)(res_man.GetObject("m_olbl_RebootLabel.AutoSize")));
            this.m_olbl_RebootLabel.Dock = ((System.Windows.Forms.DockStyle)(res_man.GetObject("m_olbl_RebootLabel.Dock")));
            this.m_olbl_RebootLabel.Enabled = ((bool)(res_man.GetObject("m_olbl_RebootLabel.Enabled")));
            this.m_olbl_RebootLabel.Font = ((System.Drawing.Font)(res_man.GetObject("m_olbl_RebootLabel.Font")));
            this.m_olbl_RebootLabel.Image = ((System.Drawing.Image)(res_man.GetObject("m_olbl_RebootLabel.Image")));
            this.m_olbl_RebootLabel.ImageAlign = ((System.Drawing.ContentAlignment)(res_man.GetObject("m_olbl_RebootLabel.ImageAlign")));
            this.m_olbl_RebootLabel.ImageIndex = ((int)(res_man.GetObject("m_olbl_RebootLabel.ImageIndex")));
            this.m_olbl_RebootLabel.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("m_olbl_RebootLabel.ImeMode")));
            this.m_olbl_RebootLabel.Location = ((System.Drawing.Point)(res_man.GetObject("m_olbl_RebootLabel.Location")));
            this.m_olbl_RebootLabel.Name = "m_olbl_RebootLabel";
            this.m_olbl_RebootLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("m_olbl_RebootLabel.RightToLeft")));
            this.m_olbl_RebootLabel.Size = ((System.Drawing.Size)(res_man.GetObject("m_olbl_RebootLabel.Size")));
            this.m_olbl_RebootLabel.TabIndex = ((int)(res_man.GetObject("m_olbl_RebootLabel.TabIndex")));
            this.m_olbl_RebootLabel.Tag = "";
            this.m_olbl_RebootLabel.Text = res_man.GetString("m_olbl_RebootLabel.Text");
            this.m_olbl_RebootLabel.TextAlign = ((System.Drawing.ContentAlignment)(res_man.GetObject("m_olbl_RebootLabel.TextAlign")));
            this.m_olbl_RebootLabel.Visible = ((bool)(res_man.GetObject("m_olbl_RebootLabel.Visible")));
            // 
            // m_ocmdCancel
            // 
            this.m_ocmdCancel.AccessibleDescription = res_man.GetString("m_ocmdCancel.AccessibleDescription");
            this.m_ocmdCancel.AccessibleName = res_man.GetString("m_ocmdCancel.AccessibleName");
            this.m_ocmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(res_man.GetObject("m_ocmdCancel.Anchor")));
            this.m_ocmdCancel.BackgroundImage = ((System.Drawing.Image)(res_man.GetObject("m_ocmdCancel.BackgroundImage")));
            this.m_ocmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ocmdCancel.Dock = ((System.Windows.Forms.DockStyle)(res_man.GetObject("m_ocmdCancel.Dock")));
            this.m_ocmdCancel.Enabled = ((bool)(res_man.GetObject("m_ocmdCancel.Enabled")));
            this.m_ocmdCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(res_man.GetObject("m_ocmdCancel.FlatStyle")));
            this.m_ocmdCancel.Font = ((System.Drawing.Font)(res_man.GetObject("m_ocmdCancel.Font")));
            this.m_ocmdCancel.Image = ((System.Drawing.Image)(res_man.GetObject("m_ocmdCancel.Image")));
            this.m_ocmdCancel.ImageAlign = ((System.Drawing.ContentAlignment)(res_man.GetObject("m_ocmdCancel.ImageAlign")));
            this.m_ocmdCancel.ImageIndex = ((int)(res_man.GetObject("m_ocmdCancel.ImageIndex")));
            this.m_ocmdCancel.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("m_ocmdCancel.ImeMode")));
            this.m_ocmdCancel.Location = ((System.Drawing.Point)(res_man.GetObject("m_ocmdCancel.Location")));
            this.m_ocmdCancel.Name = "m_ocmdCancel";
            this.m_ocmdCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("m_ocmdCancel.RightToLeft")));
            this.m_ocmdCancel.Size = ((System.Drawing.Size)(res_man.GetObject("m_ocmdCancel.Size")));
            this.m_ocmdCancel.TabIndex = ((int)(res_man.GetObject("m_ocmdCancel.TabIndex")));
            this.m_ocmdCancel.Text = res_man.GetString("m_ocmdCancel.Text");
            this.m_ocmdCancel.TextAlign = ((System.Drawing.ContentAlignment)(res_man.GetObject("m_ocmdCancel.TextAlign")));
            this.m_ocmdCancel.Visible = ((bool)(res_man.GetObject("m_ocmdCancel.Visible")));
            // 
            // m_ocmdOK
            // 
            this.m_ocmdOK.AccessibleDescription = res_man.GetString("m_ocmdOK.AccessibleDescription");
            this.m_ocmdOK.AccessibleName = res_man.GetString("m_ocmdOK.AccessibleName");
            this.m_ocmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(res_man.GetObject("m_ocmdOK.Anchor")));
            this.m_ocmdOK.BackgroundImage = ((System.Drawing.Image)(res_man.GetObject("m_ocmdOK.BackgroundImage")));
            this.m_ocmdOK.Dock = ((System.Windows.Forms.DockStyle)(res_man.GetObject("m_ocmdOK.Dock")));
            this.m_ocmdOK.Enabled = ((bool)(res_man.GetObject("m_ocmdOK.Enabled")));
            this.m_ocmdOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(res_man.GetObject("m_ocmdOK.FlatStyle")));
            this.m_ocmdOK.Font = ((System.Drawing.Font)(res_man.GetObject("m_ocmdOK.Font")));
            this.m_ocmdOK.Image = ((System.Drawing.Image)(res_man.GetObject("m_ocmdOK.Image")));
            this.m_ocmdOK.ImageAlign = ((System.Drawing.ContentAlignment)(res_man.GetObject("m_ocmdOK.ImageAlign")));
            this.m_ocmdOK.ImageIndex = ((int)(res_man.GetObject("m_ocmdOK.ImageIndex")));
            this.m_ocmdOK.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("m_ocmdOK.ImeMode")));
            this.m_ocmdOK.Location = ((System.Drawing.Point)(res_man.GetObject("m_ocmdOK.Location")));
            this.m_ocmdOK.Name = "m_ocmdOK";
            this.m_ocmdOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("m_ocmdOK.RightToLeft")));
            this.m_ocmdOK.Size = ((System.Drawing.Size)(res_man.GetObject("m_ocmdOK.Size")));
            this.m_ocmdOK.TabIndex = ((int)(res_man.GetObject("m_ocmdOK.TabIndex")));
            this.m_ocmdOK.Text = res_man.GetString("m_ocmdOK.Text");
            this.m_ocmdOK.TextAlign = ((System.Drawing.ContentAlignment)(res_man.GetObject("m_ocmdOK.TextAlign")));
            this.m_ocmdOK.Visible = ((bool)(res_man.GetObject("m_ocmdOK.Visible")));
            this.m_ocmdOK.Click += new System.EventHandler(this.m_ocmdOK_Click);
            // 
            // CRebootPanel
            // 
            this.AcceptButton = this.m_ocmdOK;
            this.AccessibleDescription = res_man.GetString("$this.AccessibleDescription");
            this.AccessibleName = res_man.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(res_man.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(res_man.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(res_man.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(res_man.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(res_man.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.m_ocmdCancel;
            this.ClientSize = ((System.Drawing.Size)(res_man.GetObject("$this.ClientSize")));
            this.Controls.Add(this.m_ocmdCancel);
            this.Controls.Add(this.m_ocmdOK);
            this.Controls.Add(this.m_ogrp_RebootPanel);
            this.Enabled = ((bool)(res_man.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(res_man.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(res_man.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(res_man.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(res_man.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(res_man.GetObject("$this.MinimumSize")));
            this.Name = "CRebootPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(res_man.GetObject("$this.StartPosition")));
            this.Tag = "";
            this.Text = res_man.GetString("$this.Text");
            this.m_ogrp_RebootPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Drops every typed character except digits and backspace (0x08). Char.IsDigit also
        /// accepts non-ASCII decimal digits, which Int32.Parse rejects.
        /// </summary>
        private void m_otxt_RebootTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // only digits and backspace are allowed
            if(Char.IsDigit(e.KeyChar) || e.KeyChar==0x08)
            {
                e.Handled = false;
            }
            else
            {
                // Marking the key handled stops the character from reaching the text box. For
                // example, a letter or '-' typed by the user never appears.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts only 0 to 65535, the ushort range that TimeOutValue parses into. Out-of-range
        /// input shows error resource 10290 and returns before the result is set here.
        /// </summary>
        private void m_ocmdOK_Click(object sender, System.EventArgs e)
        {
            int outputInt =0; 
            // This equals ushort.MaxValue, so any value that passes here also fits the ushort that
            // TimeOutValue parses.
            int maxValue = 65535;
            bool exceedRange = false;
            if (this.m_otxt_RebootTime.Text != null)
            {
                try
                {
                    outputInt = System.Int32.Parse(m_otxt_RebootTime.Text);
                }
                catch (Exception)
                {
                    // Reached when Int32.Parse throws, for example on empty text, numbers too
                    // large for int, or non-ASCII digits. The converted value still goes through
                    // the range check below.
                    outputInt = CBasicHelperClass.ConvertToInt(m_otxt_RebootTime.Text);
                }


                // For example, "70000" parses to an int above 65535 and is rejected here, while
                // TimeOutValue would quietly return 0 for the same text.
                if (outputInt < 0 || outputInt > maxValue)
                    exceedRange = true;
                
            }
            else
            {
                exceedRange = true;
            }
            if (exceedRange)
            {
                
                CMessageBox.Show(m_oEnv.GetResource(10290), m_oEnv.m_sGeneralCaption,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }

            // Setting the result before Close lets the caller tell OK from Cancel and then read
            // TimeOutValue from the still-populated text box.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        

	}
}
