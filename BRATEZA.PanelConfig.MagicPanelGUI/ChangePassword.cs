/*
 * Shows a modal form that asks for a new password twice. Both boxes accept only digits and
 * backspace, and their length is capped by the caller. OK closes the form only when the trimmed
 * entries match, ignoring case; otherwise it shows an error and clears both boxes. NewPassword
 * returns the trimmed first entry only after a successful OK and null otherwise, so callers read
 * it once the form has closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class ChangePassword : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		#region Privates
		/// <summary>
		/// Set to true only by an OK with matching entries; Cancel and closing the window leave it
		/// false.
		/// </summary>
		private bool m_bOkClicked;
		private System.Windows.Forms.Label m_olbl_NewPassword;
		private System.Windows.Forms.GroupBox m_ogrp_PasswordChange;
		private System.Windows.Forms.Label m_olbl_ReenterNewPassword;
		private System.Windows.Forms.Button m_obtn_OK;
		private System.Windows.Forms.Button m_obtn_Cancel;
		private System.Windows.Forms.TextBox m_otxt_Pass1;
		private System.Windows.Forms.TextBox m_otxt_Pass2;
		private System.Windows.Forms.TextBox m_otxt_Note;
		#endregion

		#region Public properties
		public string NewPassword
		{
			get
			{
				string sRetVal;

				sRetVal=m_oHelperClass.SafeTrim(m_otxt_Pass1.Text);
				// Rechecks the match so a later edit to the boxes cannot yield an unconfirmed
				// value.
				if (PasswordOk && m_bOkClicked)
				{
					return sRetVal;
				}
				else
				{
					return null;
				}
			}
		}
		#endregion

		#region Member Variables

		private bool PasswordOk
		{
			get
			{
				string sPass1;
				string sPass2;
				bool bRetVal;

				sPass1=m_oHelperClass.SafeTrim(m_otxt_Pass1.Text);
				sPass2=m_oHelperClass.SafeTrim(m_otxt_Pass2.Text);
				// Both sides are trimmed first, so "1234" and " 1234 " count as equal.
				bRetVal=(string.Compare(sPass1,sPass2,true)==0);
				return bRetVal;
			}
		}
		#endregion

		#region Construction

		/// <summary>
		/// Designer default ecparameterless constructor
		/// </summary>
		public ChangePassword()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public ChangePassword(CEnvironmentClass oEnv, string sCaption, int iMaxLength) : base(oEnv)
		{
			InitializeComponent();
			m_bOkClicked=false;

			this.Text=sCaption;
			// Overrides the designer default length of 8.
			m_otxt_Pass1.MaxLength=iMaxLength;
			m_otxt_Pass2.MaxLength=iMaxLength;

			// set text, but set right WordWrap in resource text!
			try
			{
				// Splitting on '\n' turns line breaks in the resource text into separate lines; if
				// that throws, the whole text is assigned instead.
				m_otxt_Note.Lines=m_oEnv.GetResource(93674).Split('\n');
			}
			catch (Exception)
			{
				m_otxt_Note.Text=m_oEnv.GetResource(93674);
			}
		}
		#endregion

		#region Windows Form Designer generated stuff
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.m_olbl_NewPassword = new System.Windows.Forms.Label();
			this.m_ogrp_PasswordChange = new System.Windows.Forms.GroupBox();
			this.m_otxt_Pass2 = new System.Windows.Forms.TextBox();
			this.m_otxt_Pass1 = new System.Windows.Forms.TextBox();
			this.m_olbl_ReenterNewPassword = new System.Windows.Forms.Label();
			this.m_obtn_OK = new System.Windows.Forms.Button();
			this.m_obtn_Cancel = new System.Windows.Forms.Button();
			this.m_otxt_Note = new System.Windows.Forms.TextBox();
			this.m_ogrp_PasswordChange.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_olbl_NewPassword
			// 
			this.m_olbl_NewPassword.Location = new System.Drawing.Point(8, 24);
			this.m_olbl_NewPassword.Name = "m_olbl_NewPassword";
			this.m_olbl_NewPassword.Size = new System.Drawing.Size(128, 23);
			this.m_olbl_NewPassword.TabIndex = 4;
			this.m_olbl_NewPassword.Text = "%rr93672";
			// 
			// m_ogrp_PasswordChange
			// 
			this.m_ogrp_PasswordChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_ogrp_PasswordChange.Controls.Add(this.m_otxt_Pass2);
			this.m_ogrp_PasswordChange.Controls.Add(this.m_otxt_Pass1);
			this.m_ogrp_PasswordChange.Controls.Add(this.m_olbl_NewPassword);
			this.m_ogrp_PasswordChange.Controls.Add(this.m_olbl_ReenterNewPassword);
			this.m_ogrp_PasswordChange.Location = new System.Drawing.Point(8, 152);
			this.m_ogrp_PasswordChange.Name = "m_ogrp_PasswordChange";
			this.m_ogrp_PasswordChange.Size = new System.Drawing.Size(360, 88);
			this.m_ogrp_PasswordChange.TabIndex = 1;
			this.m_ogrp_PasswordChange.TabStop = false;
			// 
			// m_otxt_Pass2
			// 
			this.m_otxt_Pass2.Location = new System.Drawing.Point(144, 56);
			this.m_otxt_Pass2.MaxLength = 8;
			this.m_otxt_Pass2.Name = "m_otxt_Pass2";
			this.m_otxt_Pass2.PasswordChar = '*';
			this.m_otxt_Pass2.Size = new System.Drawing.Size(208, 20);
			this.m_otxt_Pass2.TabIndex = 1;
			this.m_otxt_Pass2.Text = "";
			this.m_otxt_Pass2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForKeyPress);
			// 
			// m_otxt_Pass1
			// 
			this.m_otxt_Pass1.Location = new System.Drawing.Point(144, 24);
			this.m_otxt_Pass1.MaxLength = 8;
			this.m_otxt_Pass1.Name = "m_otxt_Pass1";
			this.m_otxt_Pass1.PasswordChar = '*';
			this.m_otxt_Pass1.Size = new System.Drawing.Size(208, 20);
			this.m_otxt_Pass1.TabIndex = 0;
			this.m_otxt_Pass1.Text = "";
			this.m_otxt_Pass1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForKeyPress);
			// 
			// m_olbl_ReenterNewPassword
			// 
			this.m_olbl_ReenterNewPassword.Location = new System.Drawing.Point(8, 56);
			this.m_olbl_ReenterNewPassword.Name = "m_olbl_ReenterNewPassword";
			this.m_olbl_ReenterNewPassword.Size = new System.Drawing.Size(128, 23);
			this.m_olbl_ReenterNewPassword.TabIndex = 5;
			this.m_olbl_ReenterNewPassword.Text = "%rr93673";
			// 
			// m_obtn_OK
			// 
			this.m_obtn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_obtn_OK.Location = new System.Drawing.Point(200, 248);
			this.m_obtn_OK.Name = "m_obtn_OK";
			this.m_obtn_OK.Size = new System.Drawing.Size(80, 23);
			this.m_obtn_OK.TabIndex = 2;
			this.m_obtn_OK.Text = "%rr90004";
			this.m_obtn_OK.Click += new System.EventHandler(this.m_obtn_OK_Click);
			// 
			// m_obtn_Cancel
			// 
			this.m_obtn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_obtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_Cancel.Location = new System.Drawing.Point(288, 248);
			this.m_obtn_Cancel.Name = "m_obtn_Cancel";
			this.m_obtn_Cancel.Size = new System.Drawing.Size(80, 23);
			this.m_obtn_Cancel.TabIndex = 3;
			this.m_obtn_Cancel.Text = "%rr90003";
			this.m_obtn_Cancel.Click += new System.EventHandler(this.m_obtn_Cancel_Click);
			// 
			// m_otxt_Note
			// 
			this.m_otxt_Note.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_otxt_Note.Location = new System.Drawing.Point(8, 8);
			this.m_otxt_Note.Multiline = true;
			this.m_otxt_Note.Name = "m_otxt_Note";
			this.m_otxt_Note.ReadOnly = true;
			this.m_otxt_Note.Size = new System.Drawing.Size(360, 136);
			this.m_otxt_Note.TabIndex = 5;
			this.m_otxt_Note.Text = "";
			// 
			// ChangePassword
			// 
			this.AcceptButton = this.m_obtn_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.m_obtn_Cancel;
			this.ClientSize = new System.Drawing.Size(378, 279);
			this.Controls.Add(this.m_otxt_Note);
			this.Controls.Add(this.m_obtn_Cancel);
			this.Controls.Add(this.m_obtn_OK);
			this.Controls.Add(this.m_ogrp_PasswordChange);
			this.Name = "ChangePassword";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ChangePassword_Load);
			this.m_ogrp_PasswordChange.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Clears password fields and puts cursor to the first one
		/// </summary>
		private void ClearPasswordFields()
		{
			m_otxt_Pass1.Text="";
			m_otxt_Pass2.Text="";
			m_otxt_Pass1.Focus();
		}

		private void m_obtn_OK_Click(object sender, System.EventArgs e)
		{
			if (PasswordOk)
			{
				m_bOkClicked=true;
				Close();
			}
			else
			{
				m_bOkClicked=false;
				// The error uses the form's own caption, which the constructor set.
				CMessageBox.Show(m_oEnv.GetResource(93675),Text,MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Both boxes are cleared, so the user must type the password twice again.
				ClearPasswordFields();
			}
		}

		private void m_obtn_Cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void TestForKeyPress(object sender, KeyPressEventArgs e)
		{
			// Setting Handled to true drops the character, so anything other than a digit or
			// backspace never reaches the box.
			if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)8 ) // 8 = backspace
			{
				e.Handled=false;
			}
			else
			{
				e.Handled=true;
			}
		}

		private void ChangePassword_Load(object sender, System.EventArgs e)
		{
			// Clears on load so both boxes start empty with focus on the first.
			ClearPasswordFields();
		}
		#endregion
	}
	#endregion
}
