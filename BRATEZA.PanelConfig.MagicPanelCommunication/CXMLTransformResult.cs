/*
 * Shows the outcome of a transform held in a CFileInformation object and asks the user to confirm
 * with Yes or No, which close the dialog with those results and are bound to Enter and Escape. On
 * load it checks the Errors flag first, then ErrorsWarningsGenerated, to choose the title and
 * messages, then copies the result text and log file path into the form. The log button opens that
 * path in a CFileViewer. Load reads m_oFileInformation, so the form must be built with the
 * two-argument constructor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.TransformerToolMessages;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.CMSIntegration;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	public class CXMLTransformResult : CGeneralForm
	{
		private Label m_olbl_FinalConfirmation;
		private System.Windows.Forms.Button m_oYes;
		private System.Windows.Forms.Button m_oNo;
		private System.Windows.Forms.GroupBox m_oSecondGroupBox;
		private GroupBox m_oErrorsWarnings;
		private Label m_olbl_ErrorsWarnings;
		private Label m_olbl_LogFile;
		private TextBox m_otxt_LogFile;
		private System.Windows.Forms.Button m_oViewLogFile;
		private System.Windows.Forms.GroupBox m_ogrp_TransformResults;
		private System.Windows.Forms.RichTextBox m_otxt_Result;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private CFileInformation m_oFileInformation = null;

		public CXMLTransformResult() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public CXMLTransformResult(CEnvironmentClass oEnv, CFileInformation oFileInformation) : base(oEnv)
		{
			InitializeComponent();

			m_oFileInformation = oFileInformation;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CXMLTransformResult));
			this.m_olbl_FinalConfirmation = new System.Windows.Forms.Label();
			this.m_oYes = new System.Windows.Forms.Button();
			this.m_oNo = new System.Windows.Forms.Button();
			this.m_oSecondGroupBox = new System.Windows.Forms.GroupBox();
			this.m_oErrorsWarnings = new System.Windows.Forms.GroupBox();
			this.m_otxt_LogFile = new System.Windows.Forms.TextBox();
			this.m_olbl_LogFile = new System.Windows.Forms.Label();
			this.m_olbl_ErrorsWarnings = new System.Windows.Forms.Label();
			this.m_oViewLogFile = new System.Windows.Forms.Button();
			this.m_ogrp_TransformResults = new System.Windows.Forms.GroupBox();
			this.m_otxt_Result = new System.Windows.Forms.RichTextBox();
			this.m_oSecondGroupBox.SuspendLayout();
			this.m_oErrorsWarnings.SuspendLayout();
			this.m_ogrp_TransformResults.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_olbl_FinalConfirmation
			// 
			this.m_olbl_FinalConfirmation.AccessibleDescription = resources.GetString("m_olbl_FinalConfirmation.AccessibleDescription");
			this.m_olbl_FinalConfirmation.AccessibleName = resources.GetString("m_olbl_FinalConfirmation.AccessibleName");
			this.m_olbl_FinalConfirmation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_FinalConfirmation.Anchor")));
			this.m_olbl_FinalConfirmation.AutoSize = ((bool)(resources.GetObject("m_olbl_FinalConfirmation.AutoSize")));
			this.m_olbl_FinalConfirmation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_FinalConfirmation.Dock")));
			this.m_olbl_FinalConfirmation.Enabled = ((bool)(resources.GetObject("m_olbl_FinalConfirmation.Enabled")));
			this.m_olbl_FinalConfirmation.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_FinalConfirmation.Font")));
			this.m_olbl_FinalConfirmation.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_FinalConfirmation.Image")));
			this.m_olbl_FinalConfirmation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_FinalConfirmation.ImageAlign")));
			this.m_olbl_FinalConfirmation.ImageIndex = ((int)(resources.GetObject("m_olbl_FinalConfirmation.ImageIndex")));
			this.m_olbl_FinalConfirmation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_FinalConfirmation.ImeMode")));
			this.m_olbl_FinalConfirmation.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_FinalConfirmation.Location")));
			this.m_olbl_FinalConfirmation.Name = "m_olbl_FinalConfirmation";
			this.m_olbl_FinalConfirmation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_FinalConfirmation.RightToLeft")));
			this.m_olbl_FinalConfirmation.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_FinalConfirmation.Size")));
			this.m_olbl_FinalConfirmation.TabIndex = ((int)(resources.GetObject("m_olbl_FinalConfirmation.TabIndex")));
			this.m_olbl_FinalConfirmation.Text = resources.GetString("m_olbl_FinalConfirmation.Text");
			this.m_olbl_FinalConfirmation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_FinalConfirmation.TextAlign")));
			this.m_olbl_FinalConfirmation.Visible = ((bool)(resources.GetObject("m_olbl_FinalConfirmation.Visible")));
			// 
			// m_oYes
			// 
			this.m_oYes.AccessibleDescription = resources.GetString("m_oYes.AccessibleDescription");
			this.m_oYes.AccessibleName = resources.GetString("m_oYes.AccessibleName");
			this.m_oYes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oYes.Anchor")));
			this.m_oYes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oYes.BackgroundImage")));
			this.m_oYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.m_oYes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oYes.Dock")));
			this.m_oYes.Enabled = ((bool)(resources.GetObject("m_oYes.Enabled")));
			this.m_oYes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oYes.FlatStyle")));
			this.m_oYes.Font = ((System.Drawing.Font)(resources.GetObject("m_oYes.Font")));
			this.m_oYes.Image = ((System.Drawing.Image)(resources.GetObject("m_oYes.Image")));
			this.m_oYes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oYes.ImageAlign")));
			this.m_oYes.ImageIndex = ((int)(resources.GetObject("m_oYes.ImageIndex")));
			this.m_oYes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oYes.ImeMode")));
			this.m_oYes.Location = ((System.Drawing.Point)(resources.GetObject("m_oYes.Location")));
			this.m_oYes.Name = "m_oYes";
			this.m_oYes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oYes.RightToLeft")));
			this.m_oYes.Size = ((System.Drawing.Size)(resources.GetObject("m_oYes.Size")));
			this.m_oYes.TabIndex = ((int)(resources.GetObject("m_oYes.TabIndex")));
			this.m_oYes.Text = resources.GetString("m_oYes.Text");
			this.m_oYes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oYes.TextAlign")));
			this.m_oYes.Visible = ((bool)(resources.GetObject("m_oYes.Visible")));
			// 
			// m_oNo
			// 
			this.m_oNo.AccessibleDescription = resources.GetString("m_oNo.AccessibleDescription");
			this.m_oNo.AccessibleName = resources.GetString("m_oNo.AccessibleName");
			this.m_oNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oNo.Anchor")));
			this.m_oNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oNo.BackgroundImage")));
			this.m_oNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.m_oNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oNo.Dock")));
			this.m_oNo.Enabled = ((bool)(resources.GetObject("m_oNo.Enabled")));
			this.m_oNo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oNo.FlatStyle")));
			this.m_oNo.Font = ((System.Drawing.Font)(resources.GetObject("m_oNo.Font")));
			this.m_oNo.Image = ((System.Drawing.Image)(resources.GetObject("m_oNo.Image")));
			this.m_oNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oNo.ImageAlign")));
			this.m_oNo.ImageIndex = ((int)(resources.GetObject("m_oNo.ImageIndex")));
			this.m_oNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oNo.ImeMode")));
			this.m_oNo.Location = ((System.Drawing.Point)(resources.GetObject("m_oNo.Location")));
			this.m_oNo.Name = "m_oNo";
			this.m_oNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oNo.RightToLeft")));
			this.m_oNo.Size = ((System.Drawing.Size)(resources.GetObject("m_oNo.Size")));
			this.m_oNo.TabIndex = ((int)(resources.GetObject("m_oNo.TabIndex")));
			this.m_oNo.Text = resources.GetString("m_oNo.Text");
			this.m_oNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oNo.TextAlign")));
			this.m_oNo.Visible = ((bool)(resources.GetObject("m_oNo.Visible")));
			// 
			// m_oSecondGroupBox
			// 
			this.m_oSecondGroupBox.AccessibleDescription = resources.GetString("m_oSecondGroupBox.AccessibleDescription");
			this.m_oSecondGroupBox.AccessibleName = resources.GetString("m_oSecondGroupBox.AccessibleName");
			this.m_oSecondGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oSecondGroupBox.Anchor")));
			this.m_oSecondGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oSecondGroupBox.BackgroundImage")));
			this.m_oSecondGroupBox.Controls.Add(this.m_olbl_FinalConfirmation);
			this.m_oSecondGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oSecondGroupBox.Dock")));
			this.m_oSecondGroupBox.Enabled = ((bool)(resources.GetObject("m_oSecondGroupBox.Enabled")));
			this.m_oSecondGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_oSecondGroupBox.Font")));
			this.m_oSecondGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oSecondGroupBox.ImeMode")));
			this.m_oSecondGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_oSecondGroupBox.Location")));
			this.m_oSecondGroupBox.Name = "m_oSecondGroupBox";
			this.m_oSecondGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oSecondGroupBox.RightToLeft")));
			this.m_oSecondGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_oSecondGroupBox.Size")));
			this.m_oSecondGroupBox.TabIndex = ((int)(resources.GetObject("m_oSecondGroupBox.TabIndex")));
			this.m_oSecondGroupBox.TabStop = false;
			this.m_oSecondGroupBox.Text = resources.GetString("m_oSecondGroupBox.Text");
			this.m_oSecondGroupBox.Visible = ((bool)(resources.GetObject("m_oSecondGroupBox.Visible")));
			// 
			// m_oErrorsWarnings
			// 
			this.m_oErrorsWarnings.AccessibleDescription = resources.GetString("m_oErrorsWarnings.AccessibleDescription");
			this.m_oErrorsWarnings.AccessibleName = resources.GetString("m_oErrorsWarnings.AccessibleName");
			this.m_oErrorsWarnings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oErrorsWarnings.Anchor")));
			this.m_oErrorsWarnings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oErrorsWarnings.BackgroundImage")));
			this.m_oErrorsWarnings.Controls.Add(this.m_otxt_LogFile);
			this.m_oErrorsWarnings.Controls.Add(this.m_olbl_LogFile);
			this.m_oErrorsWarnings.Controls.Add(this.m_olbl_ErrorsWarnings);
			this.m_oErrorsWarnings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oErrorsWarnings.Dock")));
			this.m_oErrorsWarnings.Enabled = ((bool)(resources.GetObject("m_oErrorsWarnings.Enabled")));
			this.m_oErrorsWarnings.Font = ((System.Drawing.Font)(resources.GetObject("m_oErrorsWarnings.Font")));
			this.m_oErrorsWarnings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oErrorsWarnings.ImeMode")));
			this.m_oErrorsWarnings.Location = ((System.Drawing.Point)(resources.GetObject("m_oErrorsWarnings.Location")));
			this.m_oErrorsWarnings.Name = "m_oErrorsWarnings";
			this.m_oErrorsWarnings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oErrorsWarnings.RightToLeft")));
			this.m_oErrorsWarnings.Size = ((System.Drawing.Size)(resources.GetObject("m_oErrorsWarnings.Size")));
			this.m_oErrorsWarnings.TabIndex = ((int)(resources.GetObject("m_oErrorsWarnings.TabIndex")));
			this.m_oErrorsWarnings.TabStop = false;
			this.m_oErrorsWarnings.Text = resources.GetString("m_oErrorsWarnings.Text");
			this.m_oErrorsWarnings.Visible = ((bool)(resources.GetObject("m_oErrorsWarnings.Visible")));
			// 
			// m_otxt_LogFile
			// 
			this.m_otxt_LogFile.AccessibleDescription = resources.GetString("m_otxt_LogFile.AccessibleDescription");
			this.m_otxt_LogFile.AccessibleName = resources.GetString("m_otxt_LogFile.AccessibleName");
			this.m_otxt_LogFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_LogFile.Anchor")));
			this.m_otxt_LogFile.AutoSize = ((bool)(resources.GetObject("m_otxt_LogFile.AutoSize")));
			this.m_otxt_LogFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_LogFile.BackgroundImage")));
			this.m_otxt_LogFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_LogFile.Dock")));
			this.m_otxt_LogFile.Enabled = ((bool)(resources.GetObject("m_otxt_LogFile.Enabled")));
			this.m_otxt_LogFile.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_LogFile.Font")));
			this.m_otxt_LogFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_LogFile.ImeMode")));
			this.m_otxt_LogFile.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_LogFile.Location")));
			this.m_otxt_LogFile.MaxLength = ((int)(resources.GetObject("m_otxt_LogFile.MaxLength")));
			this.m_otxt_LogFile.Multiline = ((bool)(resources.GetObject("m_otxt_LogFile.Multiline")));
			this.m_otxt_LogFile.Name = "m_otxt_LogFile";
			this.m_otxt_LogFile.PasswordChar = ((char)(resources.GetObject("m_otxt_LogFile.PasswordChar")));
			this.m_otxt_LogFile.ReadOnly = true;
			this.m_otxt_LogFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_LogFile.RightToLeft")));
			this.m_otxt_LogFile.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_LogFile.ScrollBars")));
			this.m_otxt_LogFile.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_LogFile.Size")));
			this.m_otxt_LogFile.TabIndex = ((int)(resources.GetObject("m_otxt_LogFile.TabIndex")));
			this.m_otxt_LogFile.Text = resources.GetString("m_otxt_LogFile.Text");
			this.m_otxt_LogFile.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_LogFile.TextAlign")));
			this.m_otxt_LogFile.Visible = ((bool)(resources.GetObject("m_otxt_LogFile.Visible")));
			this.m_otxt_LogFile.WordWrap = ((bool)(resources.GetObject("m_otxt_LogFile.WordWrap")));
			// 
			// m_olbl_LogFile
			// 
			this.m_olbl_LogFile.AccessibleDescription = resources.GetString("m_olbl_LogFile.AccessibleDescription");
			this.m_olbl_LogFile.AccessibleName = resources.GetString("m_olbl_LogFile.AccessibleName");
			this.m_olbl_LogFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_LogFile.Anchor")));
			this.m_olbl_LogFile.AutoSize = ((bool)(resources.GetObject("m_olbl_LogFile.AutoSize")));
			this.m_olbl_LogFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_LogFile.Dock")));
			this.m_olbl_LogFile.Enabled = ((bool)(resources.GetObject("m_olbl_LogFile.Enabled")));
			this.m_olbl_LogFile.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_LogFile.Font")));
			this.m_olbl_LogFile.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_LogFile.Image")));
			this.m_olbl_LogFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_LogFile.ImageAlign")));
			this.m_olbl_LogFile.ImageIndex = ((int)(resources.GetObject("m_olbl_LogFile.ImageIndex")));
			this.m_olbl_LogFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_LogFile.ImeMode")));
			this.m_olbl_LogFile.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_LogFile.Location")));
			this.m_olbl_LogFile.Name = "m_olbl_LogFile";
			this.m_olbl_LogFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_LogFile.RightToLeft")));
			this.m_olbl_LogFile.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_LogFile.Size")));
			this.m_olbl_LogFile.TabIndex = ((int)(resources.GetObject("m_olbl_LogFile.TabIndex")));
			this.m_olbl_LogFile.Text = resources.GetString("m_olbl_LogFile.Text");
			this.m_olbl_LogFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_LogFile.TextAlign")));
			this.m_olbl_LogFile.Visible = ((bool)(resources.GetObject("m_olbl_LogFile.Visible")));
			// 
			// m_olbl_ErrorsWarnings
			// 
			this.m_olbl_ErrorsWarnings.AccessibleDescription = resources.GetString("m_olbl_ErrorsWarnings.AccessibleDescription");
			this.m_olbl_ErrorsWarnings.AccessibleName = resources.GetString("m_olbl_ErrorsWarnings.AccessibleName");
			this.m_olbl_ErrorsWarnings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_ErrorsWarnings.Anchor")));
			this.m_olbl_ErrorsWarnings.AutoSize = ((bool)(resources.GetObject("m_olbl_ErrorsWarnings.AutoSize")));
			this.m_olbl_ErrorsWarnings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_ErrorsWarnings.Dock")));
			this.m_olbl_ErrorsWarnings.Enabled = ((bool)(resources.GetObject("m_olbl_ErrorsWarnings.Enabled")));
			this.m_olbl_ErrorsWarnings.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_ErrorsWarnings.Font")));
			this.m_olbl_ErrorsWarnings.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_ErrorsWarnings.Image")));
			this.m_olbl_ErrorsWarnings.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ErrorsWarnings.ImageAlign")));
			this.m_olbl_ErrorsWarnings.ImageIndex = ((int)(resources.GetObject("m_olbl_ErrorsWarnings.ImageIndex")));
			this.m_olbl_ErrorsWarnings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_ErrorsWarnings.ImeMode")));
			this.m_olbl_ErrorsWarnings.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_ErrorsWarnings.Location")));
			this.m_olbl_ErrorsWarnings.Name = "m_olbl_ErrorsWarnings";
			this.m_olbl_ErrorsWarnings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_ErrorsWarnings.RightToLeft")));
			this.m_olbl_ErrorsWarnings.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_ErrorsWarnings.Size")));
			this.m_olbl_ErrorsWarnings.TabIndex = ((int)(resources.GetObject("m_olbl_ErrorsWarnings.TabIndex")));
			this.m_olbl_ErrorsWarnings.Tag = "";
			this.m_olbl_ErrorsWarnings.Text = resources.GetString("m_olbl_ErrorsWarnings.Text");
			this.m_olbl_ErrorsWarnings.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ErrorsWarnings.TextAlign")));
			this.m_olbl_ErrorsWarnings.Visible = ((bool)(resources.GetObject("m_olbl_ErrorsWarnings.Visible")));
			// 
			// m_oViewLogFile
			// 
			this.m_oViewLogFile.AccessibleDescription = resources.GetString("m_oViewLogFile.AccessibleDescription");
			this.m_oViewLogFile.AccessibleName = resources.GetString("m_oViewLogFile.AccessibleName");
			this.m_oViewLogFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oViewLogFile.Anchor")));
			this.m_oViewLogFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oViewLogFile.BackgroundImage")));
			this.m_oViewLogFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oViewLogFile.Dock")));
			this.m_oViewLogFile.Enabled = ((bool)(resources.GetObject("m_oViewLogFile.Enabled")));
			this.m_oViewLogFile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oViewLogFile.FlatStyle")));
			this.m_oViewLogFile.Font = ((System.Drawing.Font)(resources.GetObject("m_oViewLogFile.Font")));
			this.m_oViewLogFile.Image = ((System.Drawing.Image)(resources.GetObject("m_oViewLogFile.Image")));
			this.m_oViewLogFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oViewLogFile.ImageAlign")));
			this.m_oViewLogFile.ImageIndex = ((int)(resources.GetObject("m_oViewLogFile.ImageIndex")));
			this.m_oViewLogFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oViewLogFile.ImeMode")));
			this.m_oViewLogFile.Location = ((System.Drawing.Point)(resources.GetObject("m_oViewLogFile.Location")));
			this.m_oViewLogFile.Name = "m_oViewLogFile";
			this.m_oViewLogFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oViewLogFile.RightToLeft")));
			this.m_oViewLogFile.Size = ((System.Drawing.Size)(resources.GetObject("m_oViewLogFile.Size")));
			this.m_oViewLogFile.TabIndex = ((int)(resources.GetObject("m_oViewLogFile.TabIndex")));
			this.m_oViewLogFile.Text = resources.GetString("m_oViewLogFile.Text");
			this.m_oViewLogFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oViewLogFile.TextAlign")));
			this.m_oViewLogFile.Visible = ((bool)(resources.GetObject("m_oViewLogFile.Visible")));
			this.m_oViewLogFile.Click += new System.EventHandler(this.m_oViewLogFile_Click);
			// 
			// m_ogrp_TransformResults
			// 
			this.m_ogrp_TransformResults.AccessibleDescription = resources.GetString("m_ogrp_TransformResults.AccessibleDescription");
			this.m_ogrp_TransformResults.AccessibleName = resources.GetString("m_ogrp_TransformResults.AccessibleName");
			this.m_ogrp_TransformResults.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_TransformResults.Anchor")));
			this.m_ogrp_TransformResults.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_TransformResults.BackgroundImage")));
			this.m_ogrp_TransformResults.Controls.Add(this.m_otxt_Result);
			this.m_ogrp_TransformResults.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_TransformResults.Dock")));
			this.m_ogrp_TransformResults.Enabled = ((bool)(resources.GetObject("m_ogrp_TransformResults.Enabled")));
			this.m_ogrp_TransformResults.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_TransformResults.Font")));
			this.m_ogrp_TransformResults.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_TransformResults.ImeMode")));
			this.m_ogrp_TransformResults.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_TransformResults.Location")));
			this.m_ogrp_TransformResults.Name = "m_ogrp_TransformResults";
			this.m_ogrp_TransformResults.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_TransformResults.RightToLeft")));
			this.m_ogrp_TransformResults.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_TransformResults.Size")));
			this.m_ogrp_TransformResults.TabIndex = ((int)(resources.GetObject("m_ogrp_TransformResults.TabIndex")));
			this.m_ogrp_TransformResults.TabStop = false;
			this.m_ogrp_TransformResults.Text = resources.GetString("m_ogrp_TransformResults.Text");
			this.m_ogrp_TransformResults.Visible = ((bool)(resources.GetObject("m_ogrp_TransformResults.Visible")));
			// 
			// m_otxt_Result
			// 
			this.m_otxt_Result.AccessibleDescription = resources.GetString("m_otxt_Result.AccessibleDescription");
			this.m_otxt_Result.AccessibleName = resources.GetString("m_otxt_Result.AccessibleName");
			this.m_otxt_Result.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Result.Anchor")));
			this.m_otxt_Result.AutoSize = ((bool)(resources.GetObject("m_otxt_Result.AutoSize")));
			this.m_otxt_Result.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Result.BackgroundImage")));
			this.m_otxt_Result.BulletIndent = ((int)(resources.GetObject("m_otxt_Result.BulletIndent")));
			this.m_otxt_Result.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Result.Dock")));
			this.m_otxt_Result.Enabled = ((bool)(resources.GetObject("m_otxt_Result.Enabled")));
			this.m_otxt_Result.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Result.Font")));
			this.m_otxt_Result.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Result.ImeMode")));
			this.m_otxt_Result.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Result.Location")));
			this.m_otxt_Result.MaxLength = ((int)(resources.GetObject("m_otxt_Result.MaxLength")));
			this.m_otxt_Result.Multiline = ((bool)(resources.GetObject("m_otxt_Result.Multiline")));
			this.m_otxt_Result.Name = "m_otxt_Result";
			this.m_otxt_Result.RightMargin = ((int)(resources.GetObject("m_otxt_Result.RightMargin")));
			this.m_otxt_Result.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Result.RightToLeft")));
			this.m_otxt_Result.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("m_otxt_Result.ScrollBars")));
			this.m_otxt_Result.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Result.Size")));
			this.m_otxt_Result.TabIndex = ((int)(resources.GetObject("m_otxt_Result.TabIndex")));
			this.m_otxt_Result.Text = resources.GetString("m_otxt_Result.Text");
			this.m_otxt_Result.Visible = ((bool)(resources.GetObject("m_otxt_Result.Visible")));
			this.m_otxt_Result.WordWrap = ((bool)(resources.GetObject("m_otxt_Result.WordWrap")));
			this.m_otxt_Result.ZoomFactor = ((System.Single)(resources.GetObject("m_otxt_Result.ZoomFactor")));
			// 
			// CXMLTransformResult
			// 
			this.AcceptButton = this.m_oYes;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_oNo;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_ogrp_TransformResults);
			this.Controls.Add(this.m_oErrorsWarnings);
			this.Controls.Add(this.m_oSecondGroupBox);
			this.Controls.Add(this.m_oNo);
			this.Controls.Add(this.m_oYes);
			this.Controls.Add(this.m_oViewLogFile);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CXMLTransformResult";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.XMLTransformResult_Load);
			this.m_oSecondGroupBox.ResumeLayout(false);
			this.m_oErrorsWarnings.ResumeLayout(false);
			this.m_ogrp_TransformResults.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Event will occur when the transform result form loads
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void XMLTransformResult_Load(object sender, System.EventArgs e)
		{
			//Since we don't check the "Errors" flag to set the "Generated" flag in the FileInformation object, 
			//...we have to make sure to check the "Errors" flag first here.
			if (m_oFileInformation.Errors)
			{
				this.Text = m_oEnv.GetResource(93609);
				m_olbl_ErrorsWarnings.Text = m_oEnv.GetResource(93517);
				m_olbl_FinalConfirmation.Text = m_oEnv.GetResource(93611);
				// When there are errors, disabling Yes leaves No as the only button that returns a
				// choice.
				m_oYes.Enabled = false;
			}
			else if (m_oFileInformation.ErrorsWarningsGenerated)
			{
				// Both branches without errors use the same title and differ only in the message.
				m_olbl_ErrorsWarnings.Text = m_oEnv.GetResource(93518);
				this.Text = m_oEnv.GetResource(93510);
			}
			else
			{
				m_olbl_ErrorsWarnings.Text = m_oEnv.GetResource(93520);
				this.Text = m_oEnv.GetResource(93510);
			}

			// This runs for every branch, so the result box and log path are always filled from
			// the file information.
			m_otxt_Result.Text = m_oFileInformation.ErrorText;
			m_otxt_LogFile.Text = m_oFileInformation.ErrorFileName;

			Activate();
		}

		/// <summary>
		/// Event will occur when the view log file button is clicked in the transform result form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_oViewLogFile_Click(object sender, System.EventArgs e)
		{
			try
			 {
				 CFileViewer oViewFile = new CFileViewer(m_oEnv);
				CBasicHelperClass oHelper = new CBasicHelperClass();
				// The path comes from the read-only box filled in Load, trimmed before it is
				// handed to the viewer.
				oViewFile.FileName = oHelper.SafeTrim(m_otxt_LogFile.Text); 
				 oViewFile.ShowDialog();
			}
			catch(Exception)
			{
				// Any exception from building or showing the viewer is swallowed, and the button
				// is disabled so the same failure is not retried.
				m_oViewLogFile.Enabled = false;
				return;
			}
		}
	}
}
