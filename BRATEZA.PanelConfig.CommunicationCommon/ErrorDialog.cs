/*
 * Shows the details of a failed message in a read-only dialog: a message number and type, an error
 * code, an error category and the error text. A caller passes the values to SetErrorDetails, which
 * only stores them. The Load handler, hooked up in InitializeComponent, later copies the stored
 * values into the text boxes, so the values must be set before the dialog is shown.
 */
namespace BRATEZA.PanelConfig.CommunicationCommon
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using BRATEZA.PanelConfig.Common;

	public class ErrorDialog : CGeneralForm
	{
		private System.Windows.Forms.GroupBox m_ogrp_MessageDetails;
		private System.Windows.Forms.Label m_olbl_MessageNumber;
		private System.Windows.Forms.Label m_olbl_MessageType;
		private System.Windows.Forms.TextBox m_otxt_MessageNumber;
		private System.Windows.Forms.TextBox m_otxt_MessageType;
		private System.Windows.Forms.GroupBox m_ogrp_ErrorDetails;
		private System.Windows.Forms.Label m_olbl_ErrorType;
		private System.Windows.Forms.TextBox m_otxt_ErrorType;
		private System.Windows.Forms.Label m_olbl_ErrorNumber;
		private System.Windows.Forms.TextBox m_otxt_ErrorNumber;
		private System.Windows.Forms.RichTextBox m_otxt_Error;
		private System.Windows.Forms.Button m_obtn_OK;
		private System.Windows.Forms.Button m_obtn_Help;

		/// <summary>
		/// These fields hold what SetErrorDetails receives until ErrorDialog_Load displays it; if
		/// it is never called they stay 0 and null.
		/// </summary>
		private byte m_iMessageNumber;
		private string m_sMessageType;
		private int m_iErrorCode;
		private string m_sError;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public ErrorDialog(CEnvironmentClass oEnv):base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public ErrorDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Calling this after the dialog has loaded changes nothing on screen, because the text
		/// boxes are filled only once, during Load.
		/// </summary>
		public void SetErrorDetails(byte iMessageNumber, string sMessageType, int iErrorCode, string sError)
		{
			m_iMessageNumber = iMessageNumber;
			m_sMessageType = sMessageType;
			m_iErrorCode = iErrorCode;
			m_sError = sError;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ErrorDialog));
			this.m_ogrp_MessageDetails = new System.Windows.Forms.GroupBox();
			this.m_otxt_MessageType = new System.Windows.Forms.TextBox();
			this.m_otxt_MessageNumber = new System.Windows.Forms.TextBox();
			this.m_olbl_MessageType = new System.Windows.Forms.Label();
			this.m_olbl_MessageNumber = new System.Windows.Forms.Label();
			this.m_ogrp_ErrorDetails = new System.Windows.Forms.GroupBox();
			this.m_otxt_Error = new System.Windows.Forms.RichTextBox();
			this.m_otxt_ErrorNumber = new System.Windows.Forms.TextBox();
			this.m_olbl_ErrorNumber = new System.Windows.Forms.Label();
			this.m_otxt_ErrorType = new System.Windows.Forms.TextBox();
			this.m_olbl_ErrorType = new System.Windows.Forms.Label();
			this.m_obtn_OK = new System.Windows.Forms.Button();
			this.m_obtn_Help = new System.Windows.Forms.Button();
			this.m_ogrp_MessageDetails.SuspendLayout();
			this.m_ogrp_ErrorDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_MessageDetails
			// 
			this.m_ogrp_MessageDetails.AccessibleDescription = resources.GetString("m_ogrp_MessageDetails.AccessibleDescription");
			this.m_ogrp_MessageDetails.AccessibleName = resources.GetString("m_ogrp_MessageDetails.AccessibleName");
			this.m_ogrp_MessageDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_MessageDetails.Anchor")));
			this.m_ogrp_MessageDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_MessageDetails.BackgroundImage")));
			this.m_ogrp_MessageDetails.Controls.Add(this.m_otxt_MessageType);
			this.m_ogrp_MessageDetails.Controls.Add(this.m_otxt_MessageNumber);
			this.m_ogrp_MessageDetails.Controls.Add(this.m_olbl_MessageType);
			this.m_ogrp_MessageDetails.Controls.Add(this.m_olbl_MessageNumber);
			this.m_ogrp_MessageDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_MessageDetails.Dock")));
			this.m_ogrp_MessageDetails.Enabled = ((bool)(resources.GetObject("m_ogrp_MessageDetails.Enabled")));
			this.m_ogrp_MessageDetails.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_MessageDetails.Font")));
			this.m_ogrp_MessageDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_MessageDetails.ImeMode")));
			this.m_ogrp_MessageDetails.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_MessageDetails.Location")));
			this.m_ogrp_MessageDetails.Name = "m_ogrp_MessageDetails";
			this.m_ogrp_MessageDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_MessageDetails.RightToLeft")));
			this.m_ogrp_MessageDetails.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_MessageDetails.Size")));
			this.m_ogrp_MessageDetails.TabIndex = ((int)(resources.GetObject("m_ogrp_MessageDetails.TabIndex")));
			this.m_ogrp_MessageDetails.TabStop = false;
			this.m_ogrp_MessageDetails.Text = resources.GetString("m_ogrp_MessageDetails.Text");
			this.m_ogrp_MessageDetails.Visible = ((bool)(resources.GetObject("m_ogrp_MessageDetails.Visible")));
			// 
			// m_otxt_MessageType
			// 
			this.m_otxt_MessageType.AccessibleDescription = resources.GetString("m_otxt_MessageType.AccessibleDescription");
			this.m_otxt_MessageType.AccessibleName = resources.GetString("m_otxt_MessageType.AccessibleName");
			this.m_otxt_MessageType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_MessageType.Anchor")));
			this.m_otxt_MessageType.AutoSize = ((bool)(resources.GetObject("m_otxt_MessageType.AutoSize")));
			this.m_otxt_MessageType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_MessageType.BackgroundImage")));
			this.m_otxt_MessageType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_MessageType.Dock")));
			this.m_otxt_MessageType.Enabled = ((bool)(resources.GetObject("m_otxt_MessageType.Enabled")));
			this.m_otxt_MessageType.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_MessageType.Font")));
			this.m_otxt_MessageType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_MessageType.ImeMode")));
			this.m_otxt_MessageType.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_MessageType.Location")));
			this.m_otxt_MessageType.MaxLength = ((int)(resources.GetObject("m_otxt_MessageType.MaxLength")));
			this.m_otxt_MessageType.Multiline = ((bool)(resources.GetObject("m_otxt_MessageType.Multiline")));
			this.m_otxt_MessageType.Name = "m_otxt_MessageType";
			this.m_otxt_MessageType.PasswordChar = ((char)(resources.GetObject("m_otxt_MessageType.PasswordChar")));
			this.m_otxt_MessageType.ReadOnly = true;
			this.m_otxt_MessageType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_MessageType.RightToLeft")));
			this.m_otxt_MessageType.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_MessageType.ScrollBars")));
			this.m_otxt_MessageType.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_MessageType.Size")));
			this.m_otxt_MessageType.TabIndex = ((int)(resources.GetObject("m_otxt_MessageType.TabIndex")));
			this.m_otxt_MessageType.Text = resources.GetString("m_otxt_MessageType.Text");
			this.m_otxt_MessageType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_MessageType.TextAlign")));
			this.m_otxt_MessageType.Visible = ((bool)(resources.GetObject("m_otxt_MessageType.Visible")));
			this.m_otxt_MessageType.WordWrap = ((bool)(resources.GetObject("m_otxt_MessageType.WordWrap")));
			// 
			// m_otxt_MessageNumber
			// 
			this.m_otxt_MessageNumber.AccessibleDescription = resources.GetString("m_otxt_MessageNumber.AccessibleDescription");
			this.m_otxt_MessageNumber.AccessibleName = resources.GetString("m_otxt_MessageNumber.AccessibleName");
			this.m_otxt_MessageNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_MessageNumber.Anchor")));
			this.m_otxt_MessageNumber.AutoSize = ((bool)(resources.GetObject("m_otxt_MessageNumber.AutoSize")));
			this.m_otxt_MessageNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_MessageNumber.BackgroundImage")));
			this.m_otxt_MessageNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_MessageNumber.Dock")));
			this.m_otxt_MessageNumber.Enabled = ((bool)(resources.GetObject("m_otxt_MessageNumber.Enabled")));
			this.m_otxt_MessageNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_MessageNumber.Font")));
			this.m_otxt_MessageNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_MessageNumber.ImeMode")));
			this.m_otxt_MessageNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_MessageNumber.Location")));
			this.m_otxt_MessageNumber.MaxLength = ((int)(resources.GetObject("m_otxt_MessageNumber.MaxLength")));
			this.m_otxt_MessageNumber.Multiline = ((bool)(resources.GetObject("m_otxt_MessageNumber.Multiline")));
			this.m_otxt_MessageNumber.Name = "m_otxt_MessageNumber";
			this.m_otxt_MessageNumber.PasswordChar = ((char)(resources.GetObject("m_otxt_MessageNumber.PasswordChar")));
			this.m_otxt_MessageNumber.ReadOnly = true;
			this.m_otxt_MessageNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_MessageNumber.RightToLeft")));
			this.m_otxt_MessageNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_MessageNumber.ScrollBars")));
			this.m_otxt_MessageNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_MessageNumber.Size")));
			this.m_otxt_MessageNumber.TabIndex = ((int)(resources.GetObject("m_otxt_MessageNumber.TabIndex")));
			this.m_otxt_MessageNumber.Text = resources.GetString("m_otxt_MessageNumber.Text");
			this.m_otxt_MessageNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_MessageNumber.TextAlign")));
			this.m_otxt_MessageNumber.Visible = ((bool)(resources.GetObject("m_otxt_MessageNumber.Visible")));
			this.m_otxt_MessageNumber.WordWrap = ((bool)(resources.GetObject("m_otxt_MessageNumber.WordWrap")));
			// 
			// m_olbl_MessageType
			// 
			this.m_olbl_MessageType.AccessibleDescription = resources.GetString("m_olbl_MessageType.AccessibleDescription");
			this.m_olbl_MessageType.AccessibleName = resources.GetString("m_olbl_MessageType.AccessibleName");
			this.m_olbl_MessageType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_MessageType.Anchor")));
			this.m_olbl_MessageType.AutoSize = ((bool)(resources.GetObject("m_olbl_MessageType.AutoSize")));
			this.m_olbl_MessageType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_MessageType.Dock")));
			this.m_olbl_MessageType.Enabled = ((bool)(resources.GetObject("m_olbl_MessageType.Enabled")));
			this.m_olbl_MessageType.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_MessageType.Font")));
			this.m_olbl_MessageType.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_MessageType.Image")));
			this.m_olbl_MessageType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_MessageType.ImageAlign")));
			this.m_olbl_MessageType.ImageIndex = ((int)(resources.GetObject("m_olbl_MessageType.ImageIndex")));
			this.m_olbl_MessageType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_MessageType.ImeMode")));
			this.m_olbl_MessageType.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_MessageType.Location")));
			this.m_olbl_MessageType.Name = "m_olbl_MessageType";
			this.m_olbl_MessageType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_MessageType.RightToLeft")));
			this.m_olbl_MessageType.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_MessageType.Size")));
			this.m_olbl_MessageType.TabIndex = ((int)(resources.GetObject("m_olbl_MessageType.TabIndex")));
			this.m_olbl_MessageType.Text = resources.GetString("m_olbl_MessageType.Text");
			this.m_olbl_MessageType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_MessageType.TextAlign")));
			this.m_olbl_MessageType.Visible = ((bool)(resources.GetObject("m_olbl_MessageType.Visible")));
			// 
			// m_olbl_MessageNumber
			// 
			this.m_olbl_MessageNumber.AccessibleDescription = resources.GetString("m_olbl_MessageNumber.AccessibleDescription");
			this.m_olbl_MessageNumber.AccessibleName = resources.GetString("m_olbl_MessageNumber.AccessibleName");
			this.m_olbl_MessageNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_MessageNumber.Anchor")));
			this.m_olbl_MessageNumber.AutoSize = ((bool)(resources.GetObject("m_olbl_MessageNumber.AutoSize")));
			this.m_olbl_MessageNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_MessageNumber.Dock")));
			this.m_olbl_MessageNumber.Enabled = ((bool)(resources.GetObject("m_olbl_MessageNumber.Enabled")));
			this.m_olbl_MessageNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_MessageNumber.Font")));
			this.m_olbl_MessageNumber.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_MessageNumber.Image")));
			this.m_olbl_MessageNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_MessageNumber.ImageAlign")));
			this.m_olbl_MessageNumber.ImageIndex = ((int)(resources.GetObject("m_olbl_MessageNumber.ImageIndex")));
			this.m_olbl_MessageNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_MessageNumber.ImeMode")));
			this.m_olbl_MessageNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_MessageNumber.Location")));
			this.m_olbl_MessageNumber.Name = "m_olbl_MessageNumber";
			this.m_olbl_MessageNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_MessageNumber.RightToLeft")));
			this.m_olbl_MessageNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_MessageNumber.Size")));
			this.m_olbl_MessageNumber.TabIndex = ((int)(resources.GetObject("m_olbl_MessageNumber.TabIndex")));
			this.m_olbl_MessageNumber.Text = resources.GetString("m_olbl_MessageNumber.Text");
			this.m_olbl_MessageNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_MessageNumber.TextAlign")));
			this.m_olbl_MessageNumber.Visible = ((bool)(resources.GetObject("m_olbl_MessageNumber.Visible")));
			// 
			// m_ogrp_ErrorDetails
			// 
			this.m_ogrp_ErrorDetails.AccessibleDescription = resources.GetString("m_ogrp_ErrorDetails.AccessibleDescription");
			this.m_ogrp_ErrorDetails.AccessibleName = resources.GetString("m_ogrp_ErrorDetails.AccessibleName");
			this.m_ogrp_ErrorDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_ErrorDetails.Anchor")));
			this.m_ogrp_ErrorDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_ErrorDetails.BackgroundImage")));
			this.m_ogrp_ErrorDetails.Controls.Add(this.m_otxt_Error);
			this.m_ogrp_ErrorDetails.Controls.Add(this.m_otxt_ErrorNumber);
			this.m_ogrp_ErrorDetails.Controls.Add(this.m_olbl_ErrorNumber);
			this.m_ogrp_ErrorDetails.Controls.Add(this.m_otxt_ErrorType);
			this.m_ogrp_ErrorDetails.Controls.Add(this.m_olbl_ErrorType);
			this.m_ogrp_ErrorDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_ErrorDetails.Dock")));
			this.m_ogrp_ErrorDetails.Enabled = ((bool)(resources.GetObject("m_ogrp_ErrorDetails.Enabled")));
			this.m_ogrp_ErrorDetails.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_ErrorDetails.Font")));
			this.m_ogrp_ErrorDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_ErrorDetails.ImeMode")));
			this.m_ogrp_ErrorDetails.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_ErrorDetails.Location")));
			this.m_ogrp_ErrorDetails.Name = "m_ogrp_ErrorDetails";
			this.m_ogrp_ErrorDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_ErrorDetails.RightToLeft")));
			this.m_ogrp_ErrorDetails.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_ErrorDetails.Size")));
			this.m_ogrp_ErrorDetails.TabIndex = ((int)(resources.GetObject("m_ogrp_ErrorDetails.TabIndex")));
			this.m_ogrp_ErrorDetails.TabStop = false;
			this.m_ogrp_ErrorDetails.Text = resources.GetString("m_ogrp_ErrorDetails.Text");
			this.m_ogrp_ErrorDetails.Visible = ((bool)(resources.GetObject("m_ogrp_ErrorDetails.Visible")));
			// 
			// m_otxt_Error
			// 
			this.m_otxt_Error.AccessibleDescription = resources.GetString("m_otxt_Error.AccessibleDescription");
			this.m_otxt_Error.AccessibleName = resources.GetString("m_otxt_Error.AccessibleName");
			this.m_otxt_Error.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Error.Anchor")));
			this.m_otxt_Error.AutoSize = ((bool)(resources.GetObject("m_otxt_Error.AutoSize")));
			this.m_otxt_Error.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Error.BackgroundImage")));
			this.m_otxt_Error.BulletIndent = ((int)(resources.GetObject("m_otxt_Error.BulletIndent")));
			this.m_otxt_Error.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Error.Dock")));
			this.m_otxt_Error.Enabled = ((bool)(resources.GetObject("m_otxt_Error.Enabled")));
			this.m_otxt_Error.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Error.Font")));
			this.m_otxt_Error.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Error.ImeMode")));
			this.m_otxt_Error.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Error.Location")));
			this.m_otxt_Error.MaxLength = ((int)(resources.GetObject("m_otxt_Error.MaxLength")));
			this.m_otxt_Error.Multiline = ((bool)(resources.GetObject("m_otxt_Error.Multiline")));
			this.m_otxt_Error.Name = "m_otxt_Error";
			this.m_otxt_Error.ReadOnly = true;
			this.m_otxt_Error.RightMargin = ((int)(resources.GetObject("m_otxt_Error.RightMargin")));
			this.m_otxt_Error.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Error.RightToLeft")));
			this.m_otxt_Error.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("m_otxt_Error.ScrollBars")));
			this.m_otxt_Error.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Error.Size")));
			this.m_otxt_Error.TabIndex = ((int)(resources.GetObject("m_otxt_Error.TabIndex")));
			this.m_otxt_Error.Text = resources.GetString("m_otxt_Error.Text");
			this.m_otxt_Error.Visible = ((bool)(resources.GetObject("m_otxt_Error.Visible")));
			this.m_otxt_Error.WordWrap = ((bool)(resources.GetObject("m_otxt_Error.WordWrap")));
			this.m_otxt_Error.ZoomFactor = ((float)(resources.GetObject("m_otxt_Error.ZoomFactor")));
			// 
			// m_otxt_ErrorNumber
			// 
			this.m_otxt_ErrorNumber.AccessibleDescription = resources.GetString("m_otxt_ErrorNumber.AccessibleDescription");
			this.m_otxt_ErrorNumber.AccessibleName = resources.GetString("m_otxt_ErrorNumber.AccessibleName");
			this.m_otxt_ErrorNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_ErrorNumber.Anchor")));
			this.m_otxt_ErrorNumber.AutoSize = ((bool)(resources.GetObject("m_otxt_ErrorNumber.AutoSize")));
			this.m_otxt_ErrorNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_ErrorNumber.BackgroundImage")));
			this.m_otxt_ErrorNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_ErrorNumber.Dock")));
			this.m_otxt_ErrorNumber.Enabled = ((bool)(resources.GetObject("m_otxt_ErrorNumber.Enabled")));
			this.m_otxt_ErrorNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_ErrorNumber.Font")));
			this.m_otxt_ErrorNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_ErrorNumber.ImeMode")));
			this.m_otxt_ErrorNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_ErrorNumber.Location")));
			this.m_otxt_ErrorNumber.MaxLength = ((int)(resources.GetObject("m_otxt_ErrorNumber.MaxLength")));
			this.m_otxt_ErrorNumber.Multiline = ((bool)(resources.GetObject("m_otxt_ErrorNumber.Multiline")));
			this.m_otxt_ErrorNumber.Name = "m_otxt_ErrorNumber";
			this.m_otxt_ErrorNumber.PasswordChar = ((char)(resources.GetObject("m_otxt_ErrorNumber.PasswordChar")));
			this.m_otxt_ErrorNumber.ReadOnly = true;
			this.m_otxt_ErrorNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_ErrorNumber.RightToLeft")));
			this.m_otxt_ErrorNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_ErrorNumber.ScrollBars")));
			this.m_otxt_ErrorNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_ErrorNumber.Size")));
			this.m_otxt_ErrorNumber.TabIndex = ((int)(resources.GetObject("m_otxt_ErrorNumber.TabIndex")));
			this.m_otxt_ErrorNumber.Text = resources.GetString("m_otxt_ErrorNumber.Text");
			this.m_otxt_ErrorNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_ErrorNumber.TextAlign")));
			this.m_otxt_ErrorNumber.Visible = ((bool)(resources.GetObject("m_otxt_ErrorNumber.Visible")));
			this.m_otxt_ErrorNumber.WordWrap = ((bool)(resources.GetObject("m_otxt_ErrorNumber.WordWrap")));
			// 
			// m_olbl_ErrorNumber
			// 
			this.m_olbl_ErrorNumber.AccessibleDescription = resources.GetString("m_olbl_ErrorNumber.AccessibleDescription");
			this.m_olbl_ErrorNumber.AccessibleName = resources.GetString("m_olbl_ErrorNumber.AccessibleName");
			this.m_olbl_ErrorNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_ErrorNumber.Anchor")));
			this.m_olbl_ErrorNumber.AutoSize = ((bool)(resources.GetObject("m_olbl_ErrorNumber.AutoSize")));
			this.m_olbl_ErrorNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_ErrorNumber.Dock")));
			this.m_olbl_ErrorNumber.Enabled = ((bool)(resources.GetObject("m_olbl_ErrorNumber.Enabled")));
			this.m_olbl_ErrorNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_ErrorNumber.Font")));
			this.m_olbl_ErrorNumber.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_ErrorNumber.Image")));
			this.m_olbl_ErrorNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ErrorNumber.ImageAlign")));
			this.m_olbl_ErrorNumber.ImageIndex = ((int)(resources.GetObject("m_olbl_ErrorNumber.ImageIndex")));
			this.m_olbl_ErrorNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_ErrorNumber.ImeMode")));
			this.m_olbl_ErrorNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_ErrorNumber.Location")));
			this.m_olbl_ErrorNumber.Name = "m_olbl_ErrorNumber";
			this.m_olbl_ErrorNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_ErrorNumber.RightToLeft")));
			this.m_olbl_ErrorNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_ErrorNumber.Size")));
			this.m_olbl_ErrorNumber.TabIndex = ((int)(resources.GetObject("m_olbl_ErrorNumber.TabIndex")));
			this.m_olbl_ErrorNumber.Text = resources.GetString("m_olbl_ErrorNumber.Text");
			this.m_olbl_ErrorNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ErrorNumber.TextAlign")));
			this.m_olbl_ErrorNumber.Visible = ((bool)(resources.GetObject("m_olbl_ErrorNumber.Visible")));
			// 
			// m_otxt_ErrorType
			// 
			this.m_otxt_ErrorType.AccessibleDescription = resources.GetString("m_otxt_ErrorType.AccessibleDescription");
			this.m_otxt_ErrorType.AccessibleName = resources.GetString("m_otxt_ErrorType.AccessibleName");
			this.m_otxt_ErrorType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_ErrorType.Anchor")));
			this.m_otxt_ErrorType.AutoSize = ((bool)(resources.GetObject("m_otxt_ErrorType.AutoSize")));
			this.m_otxt_ErrorType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_ErrorType.BackgroundImage")));
			this.m_otxt_ErrorType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_ErrorType.Dock")));
			this.m_otxt_ErrorType.Enabled = ((bool)(resources.GetObject("m_otxt_ErrorType.Enabled")));
			this.m_otxt_ErrorType.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_ErrorType.Font")));
			this.m_otxt_ErrorType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_ErrorType.ImeMode")));
			this.m_otxt_ErrorType.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_ErrorType.Location")));
			this.m_otxt_ErrorType.MaxLength = ((int)(resources.GetObject("m_otxt_ErrorType.MaxLength")));
			this.m_otxt_ErrorType.Multiline = ((bool)(resources.GetObject("m_otxt_ErrorType.Multiline")));
			this.m_otxt_ErrorType.Name = "m_otxt_ErrorType";
			this.m_otxt_ErrorType.PasswordChar = ((char)(resources.GetObject("m_otxt_ErrorType.PasswordChar")));
			this.m_otxt_ErrorType.ReadOnly = true;
			this.m_otxt_ErrorType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_ErrorType.RightToLeft")));
			this.m_otxt_ErrorType.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_ErrorType.ScrollBars")));
			this.m_otxt_ErrorType.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_ErrorType.Size")));
			this.m_otxt_ErrorType.TabIndex = ((int)(resources.GetObject("m_otxt_ErrorType.TabIndex")));
			this.m_otxt_ErrorType.Text = resources.GetString("m_otxt_ErrorType.Text");
			this.m_otxt_ErrorType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_ErrorType.TextAlign")));
			this.m_otxt_ErrorType.Visible = ((bool)(resources.GetObject("m_otxt_ErrorType.Visible")));
			this.m_otxt_ErrorType.WordWrap = ((bool)(resources.GetObject("m_otxt_ErrorType.WordWrap")));
			// 
			// m_olbl_ErrorType
			// 
			this.m_olbl_ErrorType.AccessibleDescription = resources.GetString("m_olbl_ErrorType.AccessibleDescription");
			this.m_olbl_ErrorType.AccessibleName = resources.GetString("m_olbl_ErrorType.AccessibleName");
			this.m_olbl_ErrorType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_ErrorType.Anchor")));
			this.m_olbl_ErrorType.AutoSize = ((bool)(resources.GetObject("m_olbl_ErrorType.AutoSize")));
			this.m_olbl_ErrorType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_ErrorType.Dock")));
			this.m_olbl_ErrorType.Enabled = ((bool)(resources.GetObject("m_olbl_ErrorType.Enabled")));
			this.m_olbl_ErrorType.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_ErrorType.Font")));
			this.m_olbl_ErrorType.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_ErrorType.Image")));
			this.m_olbl_ErrorType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ErrorType.ImageAlign")));
			this.m_olbl_ErrorType.ImageIndex = ((int)(resources.GetObject("m_olbl_ErrorType.ImageIndex")));
			this.m_olbl_ErrorType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_ErrorType.ImeMode")));
			this.m_olbl_ErrorType.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_ErrorType.Location")));
			this.m_olbl_ErrorType.Name = "m_olbl_ErrorType";
			this.m_olbl_ErrorType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_ErrorType.RightToLeft")));
			this.m_olbl_ErrorType.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_ErrorType.Size")));
			this.m_olbl_ErrorType.TabIndex = ((int)(resources.GetObject("m_olbl_ErrorType.TabIndex")));
			this.m_olbl_ErrorType.Text = resources.GetString("m_olbl_ErrorType.Text");
			this.m_olbl_ErrorType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ErrorType.TextAlign")));
			this.m_olbl_ErrorType.Visible = ((bool)(resources.GetObject("m_olbl_ErrorType.Visible")));
			// 
			// m_obtn_OK
			// 
			this.m_obtn_OK.AccessibleDescription = resources.GetString("m_obtn_OK.AccessibleDescription");
			this.m_obtn_OK.AccessibleName = resources.GetString("m_obtn_OK.AccessibleName");
			this.m_obtn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_OK.Anchor")));
			this.m_obtn_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_OK.BackgroundImage")));
			this.m_obtn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
			// 
			// m_obtn_Help
			// 
			this.m_obtn_Help.AccessibleDescription = resources.GetString("m_obtn_Help.AccessibleDescription");
			this.m_obtn_Help.AccessibleName = resources.GetString("m_obtn_Help.AccessibleName");
			this.m_obtn_Help.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_Help.Anchor")));
			this.m_obtn_Help.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_Help.BackgroundImage")));
			this.m_obtn_Help.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_Help.Dock")));
			this.m_obtn_Help.Enabled = ((bool)(resources.GetObject("m_obtn_Help.Enabled")));
			this.m_obtn_Help.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_Help.FlatStyle")));
			this.m_obtn_Help.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_Help.Font")));
			this.m_obtn_Help.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_Help.Image")));
			this.m_obtn_Help.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Help.ImageAlign")));
			this.m_obtn_Help.ImageIndex = ((int)(resources.GetObject("m_obtn_Help.ImageIndex")));
			this.m_obtn_Help.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_Help.ImeMode")));
			this.m_obtn_Help.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_Help.Location")));
			this.m_obtn_Help.Name = "m_obtn_Help";
			this.m_obtn_Help.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_Help.RightToLeft")));
			this.m_obtn_Help.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_Help.Size")));
			this.m_obtn_Help.TabIndex = ((int)(resources.GetObject("m_obtn_Help.TabIndex")));
			this.m_obtn_Help.Text = resources.GetString("m_obtn_Help.Text");
			this.m_obtn_Help.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Help.TextAlign")));
			this.m_obtn_Help.Visible = ((bool)(resources.GetObject("m_obtn_Help.Visible")));
			// 
			// ErrorDialog
			// 
			this.AcceptButton = this.m_obtn_OK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_obtn_Help);
			this.Controls.Add(this.m_obtn_OK);
			this.Controls.Add(this.m_ogrp_ErrorDetails);
			this.Controls.Add(this.m_ogrp_MessageDetails);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ErrorDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.ErrorDialog_Load);
			this.m_ogrp_MessageDetails.ResumeLayout(false);
			this.m_ogrp_ErrorDetails.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void ErrorDialog_Load(object sender, System.EventArgs e)
		{
			CBasicHelperClass oBasicHelperClass = new CBasicHelperClass();

			// Numbers are shown as plain decimal text, e.g. message number 5 shows "5" and error
			// code -12 shows "-12".
			m_otxt_MessageNumber.Text = m_iMessageNumber.ToString();
			m_otxt_ErrorNumber.Text = m_iErrorCode.ToString();

			m_otxt_MessageType.Text = oBasicHelperClass.SafeTrim(m_sMessageType);

			// The category comes only from the sign of the code: -12 takes resource 90207, while 0
			// or 7 take 90208.
			if (m_iErrorCode < 0)
			{
				m_otxt_ErrorType.Text = m_oEnv.GetResource(90207);
			}
			else
			{
				m_otxt_ErrorType.Text = m_oEnv.GetResource(90208);
			}
			
			m_otxt_Error.Text = oBasicHelperClass.SafeTrim(m_sError);

			Refresh();
		}
	}
}
