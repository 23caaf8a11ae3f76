/*
 * Shows a dialog that asks for a one-digit configuration number and exposes it as a byte. Key
 * presses are limited to digits and backspace, OK is enabled only while the box holds text, and
 * clicking OK parses that text into the value SelectedConfig returns. Callers read SelectedConfig
 * after the dialog closes; Cancel leaves it unchanged, zero for a new form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using BRATEZA.PanelConfig.Common;
namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	public class CSelectPanelConfig : CGeneralForm
	{
		private System.Windows.Forms.Button m_obtnCancel;
		private System.Windows.Forms.Button m_obtnOK;
		private System.Windows.Forms.GroupBox m_ogrp_ConfigNumber;
		private System.Windows.Forms.TextBox m_otxt_ConfigNumber;
        public  System.Windows.Forms.Label m_olbl_ConfigName;
        /// <summary>
        /// Set only in the OK click handler; with MaxLength 1, typed input yields 0 to 9, for
        /// example "7" gives 7.
        /// </summary>
        private byte  m_bySelectedConfig;
        public byte SelectedConfig
        {
            get
            {
                return m_bySelectedConfig;
            }
        }
        
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CSelectPanelConfig(CEnvironmentClass oEnv):base(oEnv)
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
            this.m_obtnCancel = new System.Windows.Forms.Button();
            this.m_obtnOK = new System.Windows.Forms.Button();
            this.m_ogrp_ConfigNumber = new System.Windows.Forms.GroupBox();
            this.m_otxt_ConfigNumber = new System.Windows.Forms.TextBox();
            this.m_olbl_ConfigName = new System.Windows.Forms.Label();
            this.m_ogrp_ConfigNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_obtnCancel
            // 
            this.m_obtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_obtnCancel.Location = new System.Drawing.Point(184, 64);
            this.m_obtnCancel.Name = "m_obtnCancel";
            this.m_obtnCancel.TabIndex = 6;
            this.m_obtnCancel.Text = "%rr90003";
            // 
            // m_obtnOK
            // 
            this.m_obtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_obtnOK.Enabled = false;
            this.m_obtnOK.Location = new System.Drawing.Point(96, 64);
            this.m_obtnOK.Name = "m_obtnOK";
            this.m_obtnOK.TabIndex = 5;
            this.m_obtnOK.Text = "%rr90004";
            this.m_obtnOK.Click += new System.EventHandler(this.m_obtnOK_Click);
            // 
            // m_ogrp_ConfigNumber
            // 
            this.m_ogrp_ConfigNumber.Controls.Add(this.m_otxt_ConfigNumber);
            this.m_ogrp_ConfigNumber.Controls.Add(this.m_olbl_ConfigName);
            this.m_ogrp_ConfigNumber.Location = new System.Drawing.Point(8, 8);
            this.m_ogrp_ConfigNumber.Name = "m_ogrp_ConfigNumber";
            this.m_ogrp_ConfigNumber.Size = new System.Drawing.Size(256, 48);
            this.m_ogrp_ConfigNumber.TabIndex = 7;
            this.m_ogrp_ConfigNumber.TabStop = false;
            // 
            // m_otxt_ConfigNumber
            // 
            this.m_otxt_ConfigNumber.Location = new System.Drawing.Point(144, 16);
            this.m_otxt_ConfigNumber.MaxLength = 1;
            this.m_otxt_ConfigNumber.Name = "m_otxt_ConfigNumber";
            this.m_otxt_ConfigNumber.TabIndex = 1;
            this.m_otxt_ConfigNumber.Text = "";
            this.m_otxt_ConfigNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_ConfigNumber_KeyPress);
            this.m_otxt_ConfigNumber.TextChanged += new System.EventHandler(this.m_otxt_ConfigNumber_TextChanged);
            // 
            // m_olbl_ConfigName
            // 
            this.m_olbl_ConfigName.Location = new System.Drawing.Point(8, 16);
            this.m_olbl_ConfigName.Name = "m_olbl_ConfigName";
            this.m_olbl_ConfigName.Size = new System.Drawing.Size(128, 23);
            this.m_olbl_ConfigName.TabIndex = 0;
            this.m_olbl_ConfigName.Text = "%rr90262";
            
            // 
            // CSelectPanelConfig
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(266, 95);
            this.Controls.Add(this.m_ogrp_ConfigNumber);
            this.Controls.Add(this.m_obtnCancel);
            this.Controls.Add(this.m_obtnOK);
            this.Name = "CSelectPanelConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%rr90263";
            this.m_ogrp_ConfigNumber.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        private void m_otxt_ConfigNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // only digits and backspace are allowed
            if(Char.IsDigit(e.KeyChar) || e.KeyChar==0x08)
            {
                // Leaving Handled false lets the character into the box; 0x08 is backspace, so the
                // user can still delete.
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void m_obtnOK_Click(object sender, System.EventArgs e)
        {
            // This check keeps an empty string away from Byte.Parse.
            if (this.m_otxt_ConfigNumber.Text.Length > 0)
                m_bySelectedConfig  = Byte.Parse(m_otxt_ConfigNumber.Text.ToString ());

        }

        private void m_otxt_ConfigNumber_TextChanged(object sender, System.EventArgs e)
        {
            // Because OK starts disabled, it cannot be clicked until text exists.
            if (this.m_otxt_ConfigNumber.Text.Length>0)
                m_obtnOK.Enabled  = true;
            else 
                m_obtnOK.Enabled  = false;
        }
	}
}
