/*
 * Modal dialog that lets the user pick one of three transfer options, then runs the chosen
 * transfer through CDownloadUpload and can reboot the panel afterwards. On load it creates its own
 * transformer-tool communication handler and sends an init message in version-info mode. Most
 * controls stay disabled behind a wait window until OnSuccess_Init fills the version list from the
 * reply, which is marshalled to the UI thread through ExternalOnSuccess or ExternalOnError. A
 * one-second timer closes the dialog with an error if the handler disappears. The shared caption
 * in the environment shows the chosen file name and is restored on close. Callers show the dialog
 * through GetSendRecvOptions and read back the option tag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.CommunicationCommon ;
using BRATEZA.PanelConfig.Common ; 
using BRATEZA.PanelConfig.TransferToolMessages ;
using BRATEZA.PanelConfig.TransformerToolMessages ;
namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Summary description for CSendRecv.
	/// </summary>
	public class CSendRecv : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		/// <summary>
		/// Mirrors m_ochk_UploadedFileName.Checked; it is updated only in that checkbox's
		/// CheckedChanged handler.
		/// </summary>
		private bool m_bDifferentFileName;
		private GroupBox m_oSendReceive;
		private RadioButton m_oRadio1;
		private RadioButton m_oRadio2;
		private RadioButton m_oRadio3;
		private Button m_oOK;
		private Button m_oCancel;
		/// <summary>
		/// Tag string of the radio button checked when OK was pressed. It starts as "" in the main
		/// constructor and is handed back by GetSendRecvOptions.
		/// </summary>
		private string m_sSendRecvOptions;
		private GroupBox m_ogrp_FileDefinition;
		private CheckBox m_ochk_UploadedFileName;
		private TextBox m_otxt_DifferentFileName;
		private Button m_oBrowse;
		private CMagicPanelTransformerToolCommHandler m_oTransformerComHandler;
		/// <summary>
		/// Wait window shown while a transformer-tool request is pending. It is closed and nulled
		/// by each success path, each error path and closing, so at most one is open.
		/// </summary>
		private BRATEZA.PanelConfig.Common.CBlankMessage m_oTransformerBlankMessage;
		private BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError m_oOnError;
		private BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess m_oOnSuccess;
		private Timer m_oTimer;
		private CheckBox m_oRebootAfterDownLoad;
		private GroupBox m_ogrp_TransformerToolSetting;
		private Label m_olbl_VersionSetting;
		private ComboBox m_ocmb_VersionSetting;
		private System.ComponentModel.IContainer components;
		private Button m_oConsistencyCheck;
		/// <summary>
		/// Version last sent to or accepted from the transformer tool. The combo's
		/// SelectedIndexChanged compares against it so that selecting the same version does not
		/// trigger a second init.
		/// </summary>
		private string m_sTransformerToolVersionNumber;
		/// <summary>
		/// Caption captured at construction so it can be restored after
		/// m_otxt_DifferentFileName_TextChanged overwrites the shared m_sGeneralCaption.
		/// </summary>
		private string m_sOriginalCaption;
		private CConfigInfoDetails m_oConfigInfoDetails;
		private bool m_bDefaultInitTried;

		/// <summary>
		/// Key under which the environment holds the last consistency-check result.
		/// PerformConsistencyCheck reads it, and both check paths remove it afterwards so a stale
		/// result is not reused.
		/// </summary>
		public static string ConsistencyCheckDialogResult
		{
			get
			{
				return "ConsistencyCheckDialogResult";
			}
		}

		/// <summary>
		/// This value and the next two equal the Tag strings of m_oRadio1, m_oRadio2 and m_oRadio3,
		/// which m_oOK_Click copies into m_sSendRecvOptions.
		/// </summary>
		public static string DownloadAllDataWithoutCompare
		{
			get
			{
				return "DN_ALL_NOCOMPARE";
			}
		}

		public static string DownloadAllDataAndCompare
		{
			get
			{
				return "DN_ALL_COMPARE";
			}
		}

		public static string UploadAllData
		{
			get
			{
				return "UP";
			}
		}

		public CSendRecv(CEnvironmentClass oEnv):base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_sSendRecvOptions ="";
			m_oTransformerComHandler = null ;
			m_oTransformerBlankMessage = null ; 
			m_oOnError= new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError(OnError_Init);
			m_oOnSuccess = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess(OnSuccess_Init) ; 
			m_sTransformerToolVersionNumber = "" ; 
			// The caption is saved before any handler can change m_sGeneralCaption.
			m_sOriginalCaption = m_oEnv.m_sGeneralCaption ; 
			m_oConfigInfoDetails = null ; 
			m_bDefaultInitTried=false;
		}

		/// <summary>
		/// Builds only the controls. The environment, delegates and option string are left unset.
		/// </summary>
		public CSendRecv()
		{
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CSendRecv));
			this.m_oSendReceive = new System.Windows.Forms.GroupBox();
			this.m_oRebootAfterDownLoad = new System.Windows.Forms.CheckBox();
			this.m_oRadio3 = new System.Windows.Forms.RadioButton();
			this.m_oRadio2 = new System.Windows.Forms.RadioButton();
			this.m_oRadio1 = new System.Windows.Forms.RadioButton();
			this.m_oOK = new System.Windows.Forms.Button();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_ogrp_FileDefinition = new System.Windows.Forms.GroupBox();
			this.m_oBrowse = new System.Windows.Forms.Button();
			this.m_otxt_DifferentFileName = new System.Windows.Forms.TextBox();
			this.m_ochk_UploadedFileName = new System.Windows.Forms.CheckBox();
			this.m_oTimer = new System.Windows.Forms.Timer(this.components);
			this.m_ogrp_TransformerToolSetting = new System.Windows.Forms.GroupBox();
			this.m_ocmb_VersionSetting = new System.Windows.Forms.ComboBox();
			this.m_olbl_VersionSetting = new System.Windows.Forms.Label();
			this.m_oConsistencyCheck = new System.Windows.Forms.Button();
			this.m_oSendReceive.SuspendLayout();
			this.m_ogrp_FileDefinition.SuspendLayout();
			this.m_ogrp_TransformerToolSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oSendReceive
			// 
			this.m_oSendReceive.AccessibleDescription = resources.GetString("m_oSendReceive.AccessibleDescription");
			this.m_oSendReceive.AccessibleName = resources.GetString("m_oSendReceive.AccessibleName");
			this.m_oSendReceive.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oSendReceive.Anchor")));
			this.m_oSendReceive.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oSendReceive.BackgroundImage")));
			this.m_oSendReceive.Controls.Add(this.m_oRebootAfterDownLoad);
			this.m_oSendReceive.Controls.Add(this.m_oRadio3);
			this.m_oSendReceive.Controls.Add(this.m_oRadio2);
			this.m_oSendReceive.Controls.Add(this.m_oRadio1);
			this.m_oSendReceive.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oSendReceive.Dock")));
			this.m_oSendReceive.Enabled = ((bool)(resources.GetObject("m_oSendReceive.Enabled")));
			this.m_oSendReceive.Font = ((System.Drawing.Font)(resources.GetObject("m_oSendReceive.Font")));
			this.m_oSendReceive.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oSendReceive.ImeMode")));
			this.m_oSendReceive.Location = ((System.Drawing.Point)(resources.GetObject("m_oSendReceive.Location")));
			this.m_oSendReceive.Name = "m_oSendReceive";
			this.m_oSendReceive.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oSendReceive.RightToLeft")));
			this.m_oSendReceive.Size = ((System.Drawing.Size)(resources.GetObject("m_oSendReceive.Size")));
			this.m_oSendReceive.TabIndex = ((int)(resources.GetObject("m_oSendReceive.TabIndex")));
			this.m_oSendReceive.TabStop = false;
			this.m_oSendReceive.Text = resources.GetString("m_oSendReceive.Text");
			this.m_oSendReceive.Visible = ((bool)(resources.GetObject("m_oSendReceive.Visible")));
			// 
			// m_oRebootAfterDownLoad
			// 
			this.m_oRebootAfterDownLoad.AccessibleDescription = resources.GetString("m_oRebootAfterDownLoad.AccessibleDescription");
			this.m_oRebootAfterDownLoad.AccessibleName = resources.GetString("m_oRebootAfterDownLoad.AccessibleName");
			this.m_oRebootAfterDownLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oRebootAfterDownLoad.Anchor")));
			this.m_oRebootAfterDownLoad.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oRebootAfterDownLoad.Appearance")));
			this.m_oRebootAfterDownLoad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oRebootAfterDownLoad.BackgroundImage")));
			this.m_oRebootAfterDownLoad.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRebootAfterDownLoad.CheckAlign")));
			this.m_oRebootAfterDownLoad.Checked = true;
			this.m_oRebootAfterDownLoad.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_oRebootAfterDownLoad.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oRebootAfterDownLoad.Dock")));
			this.m_oRebootAfterDownLoad.Enabled = ((bool)(resources.GetObject("m_oRebootAfterDownLoad.Enabled")));
			this.m_oRebootAfterDownLoad.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oRebootAfterDownLoad.FlatStyle")));
			this.m_oRebootAfterDownLoad.Font = ((System.Drawing.Font)(resources.GetObject("m_oRebootAfterDownLoad.Font")));
			this.m_oRebootAfterDownLoad.Image = ((System.Drawing.Image)(resources.GetObject("m_oRebootAfterDownLoad.Image")));
			this.m_oRebootAfterDownLoad.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRebootAfterDownLoad.ImageAlign")));
			this.m_oRebootAfterDownLoad.ImageIndex = ((int)(resources.GetObject("m_oRebootAfterDownLoad.ImageIndex")));
			this.m_oRebootAfterDownLoad.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oRebootAfterDownLoad.ImeMode")));
			this.m_oRebootAfterDownLoad.Location = ((System.Drawing.Point)(resources.GetObject("m_oRebootAfterDownLoad.Location")));
			this.m_oRebootAfterDownLoad.Name = "m_oRebootAfterDownLoad";
			this.m_oRebootAfterDownLoad.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oRebootAfterDownLoad.RightToLeft")));
			this.m_oRebootAfterDownLoad.Size = ((System.Drawing.Size)(resources.GetObject("m_oRebootAfterDownLoad.Size")));
			this.m_oRebootAfterDownLoad.TabIndex = ((int)(resources.GetObject("m_oRebootAfterDownLoad.TabIndex")));
			this.m_oRebootAfterDownLoad.Text = resources.GetString("m_oRebootAfterDownLoad.Text");
			this.m_oRebootAfterDownLoad.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRebootAfterDownLoad.TextAlign")));
			this.m_oRebootAfterDownLoad.Visible = ((bool)(resources.GetObject("m_oRebootAfterDownLoad.Visible")));
			// 
			// m_oRadio3
			// 
			this.m_oRadio3.AccessibleDescription = resources.GetString("m_oRadio3.AccessibleDescription");
			this.m_oRadio3.AccessibleName = resources.GetString("m_oRadio3.AccessibleName");
			this.m_oRadio3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oRadio3.Anchor")));
			this.m_oRadio3.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oRadio3.Appearance")));
			this.m_oRadio3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oRadio3.BackgroundImage")));
			this.m_oRadio3.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRadio3.CheckAlign")));
			this.m_oRadio3.Checked = true;
			this.m_oRadio3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oRadio3.Dock")));
			this.m_oRadio3.Enabled = ((bool)(resources.GetObject("m_oRadio3.Enabled")));
			this.m_oRadio3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oRadio3.FlatStyle")));
			this.m_oRadio3.Font = ((System.Drawing.Font)(resources.GetObject("m_oRadio3.Font")));
			this.m_oRadio3.Image = ((System.Drawing.Image)(resources.GetObject("m_oRadio3.Image")));
			this.m_oRadio3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRadio3.ImageAlign")));
			this.m_oRadio3.ImageIndex = ((int)(resources.GetObject("m_oRadio3.ImageIndex")));
			this.m_oRadio3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oRadio3.ImeMode")));
			this.m_oRadio3.Location = ((System.Drawing.Point)(resources.GetObject("m_oRadio3.Location")));
			this.m_oRadio3.Name = "m_oRadio3";
			this.m_oRadio3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oRadio3.RightToLeft")));
			this.m_oRadio3.Size = ((System.Drawing.Size)(resources.GetObject("m_oRadio3.Size")));
			this.m_oRadio3.TabIndex = ((int)(resources.GetObject("m_oRadio3.TabIndex")));
			this.m_oRadio3.TabStop = true;
			this.m_oRadio3.Tag = "UP";
			this.m_oRadio3.Text = resources.GetString("m_oRadio3.Text");
			this.m_oRadio3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRadio3.TextAlign")));
			this.m_oRadio3.Visible = ((bool)(resources.GetObject("m_oRadio3.Visible")));
			this.m_oRadio3.CheckedChanged += new System.EventHandler(this.m_oRadio3_CheckedChanged);
			// 
			// m_oRadio2
			// 
			this.m_oRadio2.AccessibleDescription = resources.GetString("m_oRadio2.AccessibleDescription");
			this.m_oRadio2.AccessibleName = resources.GetString("m_oRadio2.AccessibleName");
			this.m_oRadio2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oRadio2.Anchor")));
			this.m_oRadio2.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oRadio2.Appearance")));
			this.m_oRadio2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oRadio2.BackgroundImage")));
			this.m_oRadio2.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRadio2.CheckAlign")));
			this.m_oRadio2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oRadio2.Dock")));
			this.m_oRadio2.Enabled = ((bool)(resources.GetObject("m_oRadio2.Enabled")));
			this.m_oRadio2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oRadio2.FlatStyle")));
			this.m_oRadio2.Font = ((System.Drawing.Font)(resources.GetObject("m_oRadio2.Font")));
			this.m_oRadio2.Image = ((System.Drawing.Image)(resources.GetObject("m_oRadio2.Image")));
			this.m_oRadio2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRadio2.ImageAlign")));
			this.m_oRadio2.ImageIndex = ((int)(resources.GetObject("m_oRadio2.ImageIndex")));
			this.m_oRadio2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oRadio2.ImeMode")));
			this.m_oRadio2.Location = ((System.Drawing.Point)(resources.GetObject("m_oRadio2.Location")));
			this.m_oRadio2.Name = "m_oRadio2";
			this.m_oRadio2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oRadio2.RightToLeft")));
			this.m_oRadio2.Size = ((System.Drawing.Size)(resources.GetObject("m_oRadio2.Size")));
			this.m_oRadio2.TabIndex = ((int)(resources.GetObject("m_oRadio2.TabIndex")));
			this.m_oRadio2.Tag = "DN_ALL_COMPARE";
			this.m_oRadio2.Text = resources.GetString("m_oRadio2.Text");
			this.m_oRadio2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRadio2.TextAlign")));
			this.m_oRadio2.Visible = ((bool)(resources.GetObject("m_oRadio2.Visible")));
			// 
			// m_oRadio1
			// 
			this.m_oRadio1.AccessibleDescription = resources.GetString("m_oRadio1.AccessibleDescription");
			this.m_oRadio1.AccessibleName = resources.GetString("m_oRadio1.AccessibleName");
			this.m_oRadio1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oRadio1.Anchor")));
			this.m_oRadio1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oRadio1.Appearance")));
			this.m_oRadio1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oRadio1.BackgroundImage")));
			this.m_oRadio1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRadio1.CheckAlign")));
			this.m_oRadio1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oRadio1.Dock")));
			this.m_oRadio1.Enabled = ((bool)(resources.GetObject("m_oRadio1.Enabled")));
			this.m_oRadio1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oRadio1.FlatStyle")));
			this.m_oRadio1.Font = ((System.Drawing.Font)(resources.GetObject("m_oRadio1.Font")));
			this.m_oRadio1.Image = ((System.Drawing.Image)(resources.GetObject("m_oRadio1.Image")));
			this.m_oRadio1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRadio1.ImageAlign")));
			this.m_oRadio1.ImageIndex = ((int)(resources.GetObject("m_oRadio1.ImageIndex")));
			this.m_oRadio1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oRadio1.ImeMode")));
			this.m_oRadio1.Location = ((System.Drawing.Point)(resources.GetObject("m_oRadio1.Location")));
			this.m_oRadio1.Name = "m_oRadio1";
			this.m_oRadio1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oRadio1.RightToLeft")));
			this.m_oRadio1.Size = ((System.Drawing.Size)(resources.GetObject("m_oRadio1.Size")));
			this.m_oRadio1.TabIndex = ((int)(resources.GetObject("m_oRadio1.TabIndex")));
			this.m_oRadio1.Tag = "DN_ALL_NOCOMPARE";
			this.m_oRadio1.Text = resources.GetString("m_oRadio1.Text");
			this.m_oRadio1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRadio1.TextAlign")));
			this.m_oRadio1.Visible = ((bool)(resources.GetObject("m_oRadio1.Visible")));
			// 
			// m_oOK
			// 
			this.m_oOK.AccessibleDescription = resources.GetString("m_oOK.AccessibleDescription");
			this.m_oOK.AccessibleName = resources.GetString("m_oOK.AccessibleName");
			this.m_oOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOK.Anchor")));
			this.m_oOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOK.BackgroundImage")));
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
			this.m_oOK.Click += new System.EventHandler(this.m_oOK_Click);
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
			this.m_oCancel.Click += new System.EventHandler(this.m_oCancel_Click);
			// 
			// m_ogrp_FileDefinition
			// 
			this.m_ogrp_FileDefinition.AccessibleDescription = resources.GetString("m_ogrp_FileDefinition.AccessibleDescription");
			this.m_ogrp_FileDefinition.AccessibleName = resources.GetString("m_ogrp_FileDefinition.AccessibleName");
			this.m_ogrp_FileDefinition.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_FileDefinition.Anchor")));
			this.m_ogrp_FileDefinition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_FileDefinition.BackgroundImage")));
			this.m_ogrp_FileDefinition.Controls.Add(this.m_oBrowse);
			this.m_ogrp_FileDefinition.Controls.Add(this.m_otxt_DifferentFileName);
			this.m_ogrp_FileDefinition.Controls.Add(this.m_ochk_UploadedFileName);
			this.m_ogrp_FileDefinition.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_FileDefinition.Dock")));
			this.m_ogrp_FileDefinition.Enabled = ((bool)(resources.GetObject("m_ogrp_FileDefinition.Enabled")));
			this.m_ogrp_FileDefinition.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_FileDefinition.Font")));
			this.m_ogrp_FileDefinition.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_FileDefinition.ImeMode")));
			this.m_ogrp_FileDefinition.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_FileDefinition.Location")));
			this.m_ogrp_FileDefinition.Name = "m_ogrp_FileDefinition";
			this.m_ogrp_FileDefinition.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_FileDefinition.RightToLeft")));
			this.m_ogrp_FileDefinition.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_FileDefinition.Size")));
			this.m_ogrp_FileDefinition.TabIndex = ((int)(resources.GetObject("m_ogrp_FileDefinition.TabIndex")));
			this.m_ogrp_FileDefinition.TabStop = false;
			this.m_ogrp_FileDefinition.Text = resources.GetString("m_ogrp_FileDefinition.Text");
			this.m_ogrp_FileDefinition.Visible = ((bool)(resources.GetObject("m_ogrp_FileDefinition.Visible")));
			// 
			// m_oBrowse
			// 
			this.m_oBrowse.AccessibleDescription = resources.GetString("m_oBrowse.AccessibleDescription");
			this.m_oBrowse.AccessibleName = resources.GetString("m_oBrowse.AccessibleName");
			this.m_oBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oBrowse.Anchor")));
			this.m_oBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oBrowse.BackgroundImage")));
			this.m_oBrowse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oBrowse.Dock")));
			this.m_oBrowse.Enabled = ((bool)(resources.GetObject("m_oBrowse.Enabled")));
			this.m_oBrowse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oBrowse.FlatStyle")));
			this.m_oBrowse.Font = ((System.Drawing.Font)(resources.GetObject("m_oBrowse.Font")));
			this.m_oBrowse.Image = ((System.Drawing.Image)(resources.GetObject("m_oBrowse.Image")));
			this.m_oBrowse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oBrowse.ImageAlign")));
			this.m_oBrowse.ImageIndex = ((int)(resources.GetObject("m_oBrowse.ImageIndex")));
			this.m_oBrowse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oBrowse.ImeMode")));
			this.m_oBrowse.Location = ((System.Drawing.Point)(resources.GetObject("m_oBrowse.Location")));
			this.m_oBrowse.Name = "m_oBrowse";
			this.m_oBrowse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oBrowse.RightToLeft")));
			this.m_oBrowse.Size = ((System.Drawing.Size)(resources.GetObject("m_oBrowse.Size")));
			this.m_oBrowse.TabIndex = ((int)(resources.GetObject("m_oBrowse.TabIndex")));
			this.m_oBrowse.Text = resources.GetString("m_oBrowse.Text");
			this.m_oBrowse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oBrowse.TextAlign")));
			this.m_oBrowse.Visible = ((bool)(resources.GetObject("m_oBrowse.Visible")));
			this.m_oBrowse.Click += new System.EventHandler(this.m_oBrowse_Click);
			// 
			// m_otxt_DifferentFileName
			// 
			this.m_otxt_DifferentFileName.AccessibleDescription = resources.GetString("m_otxt_DifferentFileName.AccessibleDescription");
			this.m_otxt_DifferentFileName.AccessibleName = resources.GetString("m_otxt_DifferentFileName.AccessibleName");
			this.m_otxt_DifferentFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_DifferentFileName.Anchor")));
			this.m_otxt_DifferentFileName.AutoSize = ((bool)(resources.GetObject("m_otxt_DifferentFileName.AutoSize")));
			this.m_otxt_DifferentFileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_DifferentFileName.BackgroundImage")));
			this.m_otxt_DifferentFileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_DifferentFileName.Dock")));
			this.m_otxt_DifferentFileName.Enabled = ((bool)(resources.GetObject("m_otxt_DifferentFileName.Enabled")));
			this.m_otxt_DifferentFileName.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_DifferentFileName.Font")));
			this.m_otxt_DifferentFileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_DifferentFileName.ImeMode")));
			this.m_otxt_DifferentFileName.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_DifferentFileName.Location")));
			this.m_otxt_DifferentFileName.MaxLength = ((int)(resources.GetObject("m_otxt_DifferentFileName.MaxLength")));
			this.m_otxt_DifferentFileName.Multiline = ((bool)(resources.GetObject("m_otxt_DifferentFileName.Multiline")));
			this.m_otxt_DifferentFileName.Name = "m_otxt_DifferentFileName";
			this.m_otxt_DifferentFileName.PasswordChar = ((char)(resources.GetObject("m_otxt_DifferentFileName.PasswordChar")));
			this.m_otxt_DifferentFileName.ReadOnly = true;
			this.m_otxt_DifferentFileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_DifferentFileName.RightToLeft")));
			this.m_otxt_DifferentFileName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_DifferentFileName.ScrollBars")));
			this.m_otxt_DifferentFileName.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_DifferentFileName.Size")));
			this.m_otxt_DifferentFileName.TabIndex = ((int)(resources.GetObject("m_otxt_DifferentFileName.TabIndex")));
			this.m_otxt_DifferentFileName.Text = resources.GetString("m_otxt_DifferentFileName.Text");
			this.m_otxt_DifferentFileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_DifferentFileName.TextAlign")));
			this.m_otxt_DifferentFileName.Visible = ((bool)(resources.GetObject("m_otxt_DifferentFileName.Visible")));
			this.m_otxt_DifferentFileName.WordWrap = ((bool)(resources.GetObject("m_otxt_DifferentFileName.WordWrap")));
			this.m_otxt_DifferentFileName.TextChanged += new System.EventHandler(this.m_otxt_DifferentFileName_TextChanged);
			// 
			// m_ochk_UploadedFileName
			// 
			this.m_ochk_UploadedFileName.AccessibleDescription = resources.GetString("m_ochk_UploadedFileName.AccessibleDescription");
			this.m_ochk_UploadedFileName.AccessibleName = resources.GetString("m_ochk_UploadedFileName.AccessibleName");
			this.m_ochk_UploadedFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ochk_UploadedFileName.Anchor")));
			this.m_ochk_UploadedFileName.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_ochk_UploadedFileName.Appearance")));
			this.m_ochk_UploadedFileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ochk_UploadedFileName.BackgroundImage")));
			this.m_ochk_UploadedFileName.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_UploadedFileName.CheckAlign")));
			this.m_ochk_UploadedFileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ochk_UploadedFileName.Dock")));
			this.m_ochk_UploadedFileName.Enabled = ((bool)(resources.GetObject("m_ochk_UploadedFileName.Enabled")));
			this.m_ochk_UploadedFileName.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ochk_UploadedFileName.FlatStyle")));
			this.m_ochk_UploadedFileName.Font = ((System.Drawing.Font)(resources.GetObject("m_ochk_UploadedFileName.Font")));
			this.m_ochk_UploadedFileName.Image = ((System.Drawing.Image)(resources.GetObject("m_ochk_UploadedFileName.Image")));
			this.m_ochk_UploadedFileName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_UploadedFileName.ImageAlign")));
			this.m_ochk_UploadedFileName.ImageIndex = ((int)(resources.GetObject("m_ochk_UploadedFileName.ImageIndex")));
			this.m_ochk_UploadedFileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ochk_UploadedFileName.ImeMode")));
			this.m_ochk_UploadedFileName.Location = ((System.Drawing.Point)(resources.GetObject("m_ochk_UploadedFileName.Location")));
			this.m_ochk_UploadedFileName.Name = "m_ochk_UploadedFileName";
			this.m_ochk_UploadedFileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ochk_UploadedFileName.RightToLeft")));
			this.m_ochk_UploadedFileName.Size = ((System.Drawing.Size)(resources.GetObject("m_ochk_UploadedFileName.Size")));
			this.m_ochk_UploadedFileName.TabIndex = ((int)(resources.GetObject("m_ochk_UploadedFileName.TabIndex")));
			this.m_ochk_UploadedFileName.Text = resources.GetString("m_ochk_UploadedFileName.Text");
			this.m_ochk_UploadedFileName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_UploadedFileName.TextAlign")));
			this.m_ochk_UploadedFileName.Visible = ((bool)(resources.GetObject("m_ochk_UploadedFileName.Visible")));
			this.m_ochk_UploadedFileName.CheckedChanged += new System.EventHandler(this.m_ochk_UploadedFileName_CheckedChanged);
			// 
			// m_oTimer
			// 
			this.m_oTimer.Interval = 1000;
			this.m_oTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);
			// 
			// m_ogrp_TransformerToolSetting
			// 
			this.m_ogrp_TransformerToolSetting.AccessibleDescription = resources.GetString("m_ogrp_TransformerToolSetting.AccessibleDescription");
			this.m_ogrp_TransformerToolSetting.AccessibleName = resources.GetString("m_ogrp_TransformerToolSetting.AccessibleName");
			this.m_ogrp_TransformerToolSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_TransformerToolSetting.Anchor")));
			this.m_ogrp_TransformerToolSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_TransformerToolSetting.BackgroundImage")));
			this.m_ogrp_TransformerToolSetting.Controls.Add(this.m_ocmb_VersionSetting);
			this.m_ogrp_TransformerToolSetting.Controls.Add(this.m_olbl_VersionSetting);
			this.m_ogrp_TransformerToolSetting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_TransformerToolSetting.Dock")));
			this.m_ogrp_TransformerToolSetting.Enabled = ((bool)(resources.GetObject("m_ogrp_TransformerToolSetting.Enabled")));
			this.m_ogrp_TransformerToolSetting.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_TransformerToolSetting.Font")));
			this.m_ogrp_TransformerToolSetting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_TransformerToolSetting.ImeMode")));
			this.m_ogrp_TransformerToolSetting.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_TransformerToolSetting.Location")));
			this.m_ogrp_TransformerToolSetting.Name = "m_ogrp_TransformerToolSetting";
			this.m_ogrp_TransformerToolSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_TransformerToolSetting.RightToLeft")));
			this.m_ogrp_TransformerToolSetting.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_TransformerToolSetting.Size")));
			this.m_ogrp_TransformerToolSetting.TabIndex = ((int)(resources.GetObject("m_ogrp_TransformerToolSetting.TabIndex")));
			this.m_ogrp_TransformerToolSetting.TabStop = false;
			this.m_ogrp_TransformerToolSetting.Text = resources.GetString("m_ogrp_TransformerToolSetting.Text");
			this.m_ogrp_TransformerToolSetting.Visible = ((bool)(resources.GetObject("m_ogrp_TransformerToolSetting.Visible")));
			// 
			// m_ocmb_VersionSetting
			// 
			this.m_ocmb_VersionSetting.AccessibleDescription = resources.GetString("m_ocmb_VersionSetting.AccessibleDescription");
			this.m_ocmb_VersionSetting.AccessibleName = resources.GetString("m_ocmb_VersionSetting.AccessibleName");
			this.m_ocmb_VersionSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_VersionSetting.Anchor")));
			this.m_ocmb_VersionSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_VersionSetting.BackgroundImage")));
			this.m_ocmb_VersionSetting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_VersionSetting.Dock")));
			this.m_ocmb_VersionSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ocmb_VersionSetting.Enabled = ((bool)(resources.GetObject("m_ocmb_VersionSetting.Enabled")));
			this.m_ocmb_VersionSetting.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_VersionSetting.Font")));
			this.m_ocmb_VersionSetting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_VersionSetting.ImeMode")));
			this.m_ocmb_VersionSetting.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_VersionSetting.IntegralHeight")));
			this.m_ocmb_VersionSetting.ItemHeight = ((int)(resources.GetObject("m_ocmb_VersionSetting.ItemHeight")));
			this.m_ocmb_VersionSetting.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_VersionSetting.Location")));
			this.m_ocmb_VersionSetting.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_VersionSetting.MaxDropDownItems")));
			this.m_ocmb_VersionSetting.MaxLength = ((int)(resources.GetObject("m_ocmb_VersionSetting.MaxLength")));
			this.m_ocmb_VersionSetting.Name = "m_ocmb_VersionSetting";
			this.m_ocmb_VersionSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_VersionSetting.RightToLeft")));
			this.m_ocmb_VersionSetting.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_VersionSetting.Size")));
			this.m_ocmb_VersionSetting.TabIndex = ((int)(resources.GetObject("m_ocmb_VersionSetting.TabIndex")));
			this.m_ocmb_VersionSetting.Text = resources.GetString("m_ocmb_VersionSetting.Text");
			this.m_ocmb_VersionSetting.Visible = ((bool)(resources.GetObject("m_ocmb_VersionSetting.Visible")));
			this.m_ocmb_VersionSetting.SelectedIndexChanged += new System.EventHandler(this.m_ocmb_VersionSetting_SelectedIndexChanged);
			// 
			// m_olbl_VersionSetting
			// 
			this.m_olbl_VersionSetting.AccessibleDescription = resources.GetString("m_olbl_VersionSetting.AccessibleDescription");
			this.m_olbl_VersionSetting.AccessibleName = resources.GetString("m_olbl_VersionSetting.AccessibleName");
			this.m_olbl_VersionSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_VersionSetting.Anchor")));
			this.m_olbl_VersionSetting.AutoSize = ((bool)(resources.GetObject("m_olbl_VersionSetting.AutoSize")));
			this.m_olbl_VersionSetting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_VersionSetting.Dock")));
			this.m_olbl_VersionSetting.Enabled = ((bool)(resources.GetObject("m_olbl_VersionSetting.Enabled")));
			this.m_olbl_VersionSetting.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_VersionSetting.Font")));
			this.m_olbl_VersionSetting.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_VersionSetting.Image")));
			this.m_olbl_VersionSetting.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_VersionSetting.ImageAlign")));
			this.m_olbl_VersionSetting.ImageIndex = ((int)(resources.GetObject("m_olbl_VersionSetting.ImageIndex")));
			this.m_olbl_VersionSetting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_VersionSetting.ImeMode")));
			this.m_olbl_VersionSetting.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_VersionSetting.Location")));
			this.m_olbl_VersionSetting.Name = "m_olbl_VersionSetting";
			this.m_olbl_VersionSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_VersionSetting.RightToLeft")));
			this.m_olbl_VersionSetting.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_VersionSetting.Size")));
			this.m_olbl_VersionSetting.TabIndex = ((int)(resources.GetObject("m_olbl_VersionSetting.TabIndex")));
			this.m_olbl_VersionSetting.Text = resources.GetString("m_olbl_VersionSetting.Text");
			this.m_olbl_VersionSetting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_VersionSetting.TextAlign")));
			this.m_olbl_VersionSetting.Visible = ((bool)(resources.GetObject("m_olbl_VersionSetting.Visible")));
			// 
			// m_oConsistencyCheck
			// 
			this.m_oConsistencyCheck.AccessibleDescription = resources.GetString("m_oConsistencyCheck.AccessibleDescription");
			this.m_oConsistencyCheck.AccessibleName = resources.GetString("m_oConsistencyCheck.AccessibleName");
			this.m_oConsistencyCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oConsistencyCheck.Anchor")));
			this.m_oConsistencyCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oConsistencyCheck.BackgroundImage")));
			this.m_oConsistencyCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oConsistencyCheck.Dock")));
			this.m_oConsistencyCheck.Enabled = ((bool)(resources.GetObject("m_oConsistencyCheck.Enabled")));
			this.m_oConsistencyCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oConsistencyCheck.FlatStyle")));
			this.m_oConsistencyCheck.Font = ((System.Drawing.Font)(resources.GetObject("m_oConsistencyCheck.Font")));
			this.m_oConsistencyCheck.Image = ((System.Drawing.Image)(resources.GetObject("m_oConsistencyCheck.Image")));
			this.m_oConsistencyCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oConsistencyCheck.ImageAlign")));
			this.m_oConsistencyCheck.ImageIndex = ((int)(resources.GetObject("m_oConsistencyCheck.ImageIndex")));
			this.m_oConsistencyCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oConsistencyCheck.ImeMode")));
			this.m_oConsistencyCheck.Location = ((System.Drawing.Point)(resources.GetObject("m_oConsistencyCheck.Location")));
			this.m_oConsistencyCheck.Name = "m_oConsistencyCheck";
			this.m_oConsistencyCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oConsistencyCheck.RightToLeft")));
			this.m_oConsistencyCheck.Size = ((System.Drawing.Size)(resources.GetObject("m_oConsistencyCheck.Size")));
			this.m_oConsistencyCheck.TabIndex = ((int)(resources.GetObject("m_oConsistencyCheck.TabIndex")));
			this.m_oConsistencyCheck.Tag = "";
			this.m_oConsistencyCheck.Text = resources.GetString("m_oConsistencyCheck.Text");
			this.m_oConsistencyCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oConsistencyCheck.TextAlign")));
			this.m_oConsistencyCheck.Visible = ((bool)(resources.GetObject("m_oConsistencyCheck.Visible")));
			this.m_oConsistencyCheck.Click += new System.EventHandler(this.ConsistencyCheck);
			// 
			// CSendRecv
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
			this.Controls.Add(this.m_oConsistencyCheck);
			this.Controls.Add(this.m_ogrp_TransformerToolSetting);
			this.Controls.Add(this.m_ogrp_FileDefinition);
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_oOK);
			this.Controls.Add(this.m_oSendReceive);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CSendRecv";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CSendRecv_Closing);
			this.Load += new System.EventHandler(this.CSendRecv_Load);
			this.m_oSendReceive.ResumeLayout(false);
			this.m_ogrp_FileDefinition.ResumeLayout(false);
			this.m_ogrp_TransformerToolSetting.ResumeLayout(false);
			this.ResumeLayout(false);

		}

        #endregion
        #region uploaddownload
        /// <summary>
        /// Returns OK when the download may go ahead. If the node control asks to always prompt,
        /// the check runs only when the user answers Yes to message 9/19, and any other answer
        /// leaves the result at OK. Otherwise the check runs without a prompt when it is required
        /// on download. When neither flag is set, no check runs and the result is OK.
        /// </summary>
        private  DialogResult PerformConsistencyCheck()
        {
            CDependencyManager oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            DialogResult  oRetvalue = DialogResult.OK;    // Consistency Check Positive
            CGenericNodeControl oNodeControl = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
                CDisplayMessages oMessages = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
                if (oNodeControl.m_bAlwaysAskAQuestionForConsistencyCheck)
                {
                    DialogResult oResult = DialogResult.None;
                    oResult = oMessages.DisplayMessage(9, 19 , 0,1,null);
                    if (oResult == DialogResult.Yes)
                    {

                        oDependencyManager.PerformConsistencyCheck();
                        // The dependency manager is expected to leave its dialog result in the
                        // environment under this key. The cast assumes a DialogResult is stored
                        // there.
                        oRetvalue = (DialogResult)m_oEnv.GetObject(ConsistencyCheckDialogResult);
                    }
                }
                else if (oNodeControl.m_bConsistencyCheckRequiredOnDownLoad)
                {

                    oDependencyManager.PerformConsistencyCheck();
                    oRetvalue = (DialogResult)m_oEnv.GetObject(ConsistencyCheckDialogResult);
                }

                 // Removed on every path, including when no check ran, so the next call starts
                 // clean.
                 m_oEnv.RemoveObject(ConsistencyCheckDialogResult);

            return oRetvalue;

        }
        #endregion
        /// <summary>
        /// Option mapping: m_oRadio1 gives DN_ALL_NOCOMPARE with bTimed false. m_oRadio2 gives
        /// DN_ALL_COMPARE and m_oRadio3 gives UP, both with bTimed true. Only the bTimed cases go
        /// through the consistency check, and a non-OK result leaves the dialog open without
        /// transferring.
        /// </summary>
        private void m_oOK_Click(object sender, System.EventArgs e)
		{
            bool bTimed = false;

            bool bContinue = true;
            CDownloadUpload odlg = null;
            DialogResult nResult = DialogResult.Cancel;
            


            if(m_oRadio1.Checked)
			{
                m_sSendRecvOptions = m_oRadio1.Tag.ToString();
                

			}
			else if(m_oRadio2.Checked)
			{
                bTimed = true;
                m_sSendRecvOptions = m_oRadio2.Tag.ToString();

			}
			else if(m_oRadio3.Checked)
			{
                bTimed = true;
			m_sSendRecvOptions = m_oRadio3.Tag.ToString();			
			}
		
   
            // The watchdog timer is stopped before the transfer so that it cannot close this form
            // while CDownloadUpload is showing.
            m_oTimer.Stop();
            if (bTimed == true)
            {
                #region Download
                nResult = PerformConsistencyCheck();
                if (nResult == DialogResult.OK)
                {
                    bContinue = true;
                }
                else
                {
                    bContinue = false;
                } 
                #endregion
            }
 
             if (bContinue == true)
             {
                 
                 // The file-name and reboot values are read from the current control state through
                 // the properties below.
                 odlg = new CDownloadUpload(m_oEnv, true, bTimed, this.DifferentFileName, this.FileNameToUse, RebootAfterDoenLoad);
                 odlg.MaxNoOfTimeTicks = 20;
                 
                 odlg.ShowDialog();
                 // The reboot prompt appears only when the transfer dialog both asked for a reboot
                 // and did not end abnormally. Its success message is passed along as extra
                 // information.
                 if(odlg.RebootAfterDownLoad==true && odlg.AbNormalTermination==false)
                 {
                     RebootPanel(odlg.UsedSuccessMessage);
                 }
                 this.Close();
             }
             
             
			
		}
		public bool DifferentFileName
		{
			get
			{
				return m_bDifferentFileName;
			}
		}
		/// <summary>
		/// Returns the trimmed text of the file-name box, or "" if the text is null.
		/// </summary>
		public string FileNameToUse
		{
			get
			{
				if(m_otxt_DifferentFileName.Text != null)
				{
					return m_otxt_DifferentFileName.Text.Trim();
				}
				else
				{
					return "";
				}
			}
		}
		public bool RebootAfterDoenLoad
		{
			get
			{
				return m_oRebootAfterDownLoad.Checked ; 
			}
		}
        /// <summary>
        /// Looks up message processor "11" (byte 11 formatted as a string) in the transfer-tool
        /// processors. Any exception, including a null chain, yields null. Each access repeats the
        /// lookup.
        /// </summary>
        protected CRebootMessage RebootMessage
        {
            get
            {
                CRebootMessage oRetValue = null;
                try
                {
                    oRetValue = (CRebootMessage)TransferToolMessagesProcessors.GetMessageProcessor(((byte)11).ToString());
                }
                catch (Exception)
                {
                    oRetValue = null;

                }
                return oRetValue;
            }

        }
        /// <summary>
        /// Returns null when the communication handler is missing or has another type, because the
        /// exception is swallowed.
        /// </summary>
        protected CConnectionTypeProcessorTransferTool TransferToolMessagesProcessors
        {
            get
            {
                try
                {
                    return (CConnectionTypeProcessorTransferTool)CommunicationHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
        protected CMagicPanelCommunicationHandler CommunicationHandler
        {
            get
            {
                try
                {
                    return (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Shows a reboot form with a timeout value of 10 and sets the processor's SuccessMessage
        /// to resource 93617 first. Nothing happens when no reboot processor is found, and any
        /// exception from the form is swallowed.
        /// </summary>
        private void RebootPanel(string sAdditionalMessage)
        {
            if (RebootMessage!=null)
            {
                try
                {
                    
                    CSingleTimeOutForm ofrm = new CSingleTimeOutForm(m_oEnv, RebootMessage);
                    ofrm.RebootTimeoutValue = 10;
                    RebootMessage.SuccessMessage = m_oEnv.GetResource(93617);
                    ofrm.AdditionalInformationforReboot = sAdditionalMessage;
                    ofrm.ShowDialog();

                }
                catch (Exception)
                {
                    
                }
            }
        }

		/// <summary>
		/// Blocks until the dialog closes, then copies out the option chosen at OK. This is "" if
		/// OK never ran.
		/// </summary>
		public  DialogResult GetSendRecvOptions(ref string sSendRecvOptions)
		{
			DialogResult oRetvalue;
			oRetvalue=base.ShowDialog();
			sSendRecvOptions = m_sSendRecvOptions ; 
			return oRetvalue ; 			 
		}

		/// <summary>
		/// Runs OnError_Init on the form's UI thread. EndInvoke keeps the calling thread waiting
		/// until the handler has finished.
		/// </summary>
		public virtual void ExternalOnError(BRATEZA.PanelConfig.CommunicationCommon.CMessageProcessor oMessageProcessor
			, byte oErrorCode, object oData)
		{
			BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError delDisplayMessage = m_oOnError;
			IAsyncResult oAsyncResult = null;
			oAsyncResult = BeginInvoke(delDisplayMessage, new object[] { oMessageProcessor, oErrorCode, oData });
			EndInvoke(oAsyncResult);
		}
		/// <summary>
		/// Common failure path, also used by the timer and by OnSuccess_Init. It closes the wait
		/// window, detaches it from the handler, shows error 93547 and closes the dialog, which
		/// triggers CSendRecv_Closing.
		/// </summary>
		public void OnError_Init(BRATEZA.PanelConfig.CommunicationCommon.CMessageProcessor oMessageProcessor
			,byte oErrorCode, object oData)
		{
			 
			 
			try
			{
				if(m_oTransformerBlankMessage != null)
				{
					m_oTransformerBlankMessage.Close() ;
					
					m_oTransformerBlankMessage = null ; 
				}
			}
			catch(Exception )
			{
			}
		
			m_oTransformerComHandler.WaitMessage=null ; 
			 
			BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(93547),m_oEnv.m_sGeneralCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
			Close() ; 

		}

		/// <summary>
		/// Same UI-thread marshalling as ExternalOnError, but for OnSuccess_Init.
		/// </summary>
		public virtual void ExternalOnSuccess(BRATEZA.PanelConfig.CommunicationCommon.CMessageProcessor oMessageProcessor
			,  object oData)
		{
			BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess delDisplayMessage = m_oOnSuccess;
			IAsyncResult oAsyncResult = null;
			oAsyncResult = BeginInvoke(delDisplayMessage, new object[] { oMessageProcessor, oData });
			EndInvoke(oAsyncResult);
		}
		/// <summary>
		/// The first reply, with the combo still empty, carries a ';'-separated version list. Each
		/// part goes through SafeTrim into the combo. For example, "1.0; 2.0" gives items "1.0" and
		/// "2.0". A later reply, after InitTransformerTool, finds the combo filled and only
		/// re-enables the controls. Exceptions are swallowed.
		/// </summary>
		public void OnSuccess_Init(BRATEZA.PanelConfig.CommunicationCommon.CMessageProcessor oMessageProcessor
			,object oData)
		{
			try
			{
				int iIndex=0;
				string[] sAllVersions = null ;
				CTransformerInitMessage oContentTransformer = null ; 
				oContentTransformer = (CTransformerInitMessage)( m_oTransformerComHandler.GetConnectionTypeProcessor(
					MessageHandlerTypes.TransformerTool).GetMessageProcessor(((byte)1).ToString())) ;
				m_oTransformerComHandler.WaitMessage=null ; 
				if(m_oTransformerBlankMessage != null)
				{
					m_oTransformerBlankMessage.Close() ;
					m_oTransformerBlankMessage = null ; 
				}
				// An empty combo is how this method tells the version-list reply from an init
				// reply.
				if(m_ocmb_VersionSetting.Items.Count  <= 0 )
				{
					sAllVersions = oData.ToString().Split(';') ; 
					for(iIndex=0; iIndex < sAllVersions.Length ; iIndex++)
					{
						m_ocmb_VersionSetting.Items.Add(m_oHelperClass.SafeTrim(sAllVersions[iIndex])) ; 
					}
					if(m_ocmb_VersionSetting.Items.Count > 0 )
					{
						// Leaves version-info mode so the next init message is a real init for a
						// chosen version.
						oContentTransformer.VersionInfoMode = false ; 
						if(m_ocmb_VersionSetting.Items.Contains(oContentTransformer.DefaultVersionNumber)== true)
						{
							// The field is set before SelectedItem so the SelectedIndexChanged
							// that follows sees no change and does not send a second init.
							m_sTransformerToolVersionNumber = oContentTransformer.DefaultVersionNumber ; 

							m_ocmb_VersionSetting.SelectedItem = oContentTransformer.DefaultVersionNumber ;
							m_oConsistencyCheck.Enabled=true ;
							m_ogrp_TransformerToolSetting.Enabled = true ; 
							m_oSendReceive.Enabled=true ; 
							m_ogrp_FileDefinition.Enabled=true ; 
							m_oOK.Enabled=true ; 
						}
						else
						{
							// With the default version missing, the field is cleared so that
							// selecting index 0 differs from it. SelectedIndexChanged then calls
							// InitTransformerTool for the first version, and the controls are
							// enabled when that reply arrives.
							m_sTransformerToolVersionNumber = "" ; 
							m_ocmb_VersionSetting.SelectedIndex = 0 ; 

						}
						Activate() ;
						 
					}
					else
					{
						OnError_Init(null,0,null) ; 
					}
				}
				else
				{
					m_oConsistencyCheck.Enabled=true ;
					m_ogrp_TransformerToolSetting.Enabled = true ; 
					m_oSendReceive.Enabled=true ; 
					m_ogrp_FileDefinition.Enabled=true ; 
					m_oOK.Enabled=true ; 
					m_oOK.Focus() ; 
				}
			}
			catch(Exception )
			{
				 
			}
		}
		/// <summary>
		/// Replaces any open wait window, disables the option, file and version groups and OK, and
		/// sends the init message for sVersion. The reply is expected through the delegates
		/// assigned in CSendRecv_Load.
		/// </summary>
		private void InitTransformerTool(string sVersion)
		{
			CTransformerInitMessage oTMessageProcessor = null; 
			if(m_oTransformerBlankMessage != null)
			{
				m_oTransformerBlankMessage.Close() ;
				m_oTransformerBlankMessage = null ; 				
			}
			m_oTransformerBlankMessage = new BRATEZA.PanelConfig.Common.CBlankMessage() ;
			m_oTransformerBlankMessage.Show() ; 
			m_oTransformerBlankMessage.m_oTextBox.Text = m_oEnv.GetResource(93548) ; 
			m_oTransformerBlankMessage.Refresh() ; 
			m_oTransformerComHandler.WaitMessage=m_oTransformerBlankMessage ; 
			m_oSendReceive.Enabled = false ; 
			m_ogrp_FileDefinition.Enabled=false ;
			m_oOK.Enabled=false ; 
			m_ogrp_TransformerToolSetting.Enabled = false ; 
			oTMessageProcessor =(CTransformerInitMessage)( m_oTransformerComHandler.GetConnectionTypeProcessor(
				MessageHandlerTypes.TransformerTool).GetMessageProcessor(((byte)1).ToString())) ;
			oTMessageProcessor.SendInitMessage(sVersion,m_oEnv.m_sDefaultXMLFileVersionNumber ) ; 

		}

		/// <summary>
		/// Starts the transformer-tool exchange in version-info mode with a wait window (text
		/// 93549). The handlers are then run once by hand so the file and reboot controls match the
		/// initial radio state, and the controls stay disabled until a reply arrives.
		/// </summary>
		private void CSendRecv_Load(object sender, System.EventArgs e)
		{
			CTransformerInitMessage oTMessageProcessor=null; 
           
  

			m_oConfigInfoDetails = (CConfigInfoDetails)m_oEnv.GetObject(CConfigInfoDetails.ConfigInfoDetailsKey) ;
			
			this.Text = m_oEnv.m_sGeneralCaption ; 
			m_oTransformerComHandler = new CMagicPanelTransformerToolCommHandler(m_oEnv,1000,
				CMagicPanelTransformerToolCommHandler.TransformerToolManager) ; 
            m_oTransformerComHandler.DummyObject = true;
			m_oTransformerComHandler.CreateAllObjects()   ; 
			oTMessageProcessor =(CTransformerInitMessage)( m_oTransformerComHandler.GetConnectionTypeProcessor(
				MessageHandlerTypes.TransformerTool).GetMessageProcessor(((byte)1).ToString())) ;
			oTMessageProcessor.VersionInfoMode = true ;
            // A configured transformer-tool version, if present, overrides the processor's default
            // version number.
            if (m_oConfigInfoDetails != null && m_oConfigInfoDetails.ConfigurationVersion_For_TransformerToolCommand != null)
            {
                oTMessageProcessor.VersionNumberToUse = m_oConfigInfoDetails.ConfigurationVersion_For_TransformerToolCommand;
                
            }
			oTMessageProcessor.OnSuccessDelegate = 
				new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess(ExternalOnSuccess);
			oTMessageProcessor.OnErrorDelegate =  
				new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError(ExternalOnError);

			m_oTransformerBlankMessage = new BRATEZA.PanelConfig.Common.CBlankMessage() ; 
			m_oTransformerBlankMessage.Show();
			m_oTransformerBlankMessage.m_oTextBox.Text = m_oEnv.GetResource(93549) ; 
			m_oTransformerBlankMessage.Refresh() ; 
			m_oTransformerComHandler.WaitMessage=m_oTransformerBlankMessage ; 
			m_oTransformerComHandler.StartCommunication() ; 

			// Unchecking restores the original caption through the CheckedChanged handler, and the
			// explicit calls below cover the case where the value did not change and no event
			// fired.
			m_ochk_UploadedFileName.Checked = false ; 
			m_oRadio3_CheckedChanged(null,null) ; 
			m_ochk_UploadedFileName_CheckedChanged(null,null) ;  
			m_ocmb_VersionSetting.Items.Clear() ;

			m_oSendReceive.Enabled = false ;   
			m_ogrp_FileDefinition.Enabled = false ; 
			m_oOK.Enabled = false ; 				
			// The timer checks the handler once per second (Interval 1000).
			m_oTimer.Start() ; 

		}
		/// <summary>
		/// When checked, it enables the file box and Browse and copies the current file text into
		/// the caption. When unchecked, it restores the saved caption.
		/// </summary>
		private void m_ochk_UploadedFileName_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bDifferentFileName=m_ochk_UploadedFileName.Checked ; 
			if(m_bDifferentFileName==true)
			{
				m_otxt_DifferentFileName.Enabled = true ; 
				m_oBrowse.Enabled=true ; 
				m_otxt_DifferentFileName_TextChanged(null,null) ; 
			}
			else 
			{
				m_otxt_DifferentFileName.Enabled = false ; 
				m_oBrowse.Enabled=false ; 
				m_oEnv.m_sGeneralCaption = m_sOriginalCaption;
				this.Text = m_oEnv.m_sGeneralCaption;

			}
		}

		/// <summary>
		/// The selected path goes into the read-only text box, whose TextChanged handler then
		/// updates the caption.
		/// </summary>
		private void m_oBrowse_Click(object sender, System.EventArgs e)
		{
			

			OpenFileDialog oOpenDialog = new OpenFileDialog() ; 

			oOpenDialog.Title = this.Text ; 
			oOpenDialog.CheckPathExists = true ;
			oOpenDialog.CheckFileExists = true ; 
			oOpenDialog.Multiselect = false ; 
			oOpenDialog.ValidateNames = true ; 
			oOpenDialog.Filter = "Data Files|*.dat|All Files|*.*" ; 
			oOpenDialog.FilterIndex =0;
			if(oOpenDialog.ShowDialog()== DialogResult.OK)
			{
				m_otxt_DifferentFileName.Text = oOpenDialog.FileName ; 
			}
			
			
			 
			oOpenDialog.Dispose() ; 
			oOpenDialog = null ; 			
		}

		/// <summary>
		/// Only m_oRadio3 has this handler. Because CheckedChanged also fires on uncheck, selecting
		/// another radio button disables the file-name checkbox and the reboot option and clears
		/// reboot.
		/// </summary>
		private void m_oRadio3_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_oRadio3.Checked == true)
			{
				m_ochk_UploadedFileName.Enabled=true ;
				m_oRebootAfterDownLoad.Enabled=true ;
			}
			else
			{
				m_ochk_UploadedFileName.Enabled=false ;
				m_oRebootAfterDownLoad.Enabled=false ;
				m_oRebootAfterDownLoad.Checked=false ;
			}
		}

		/// <summary>
		/// The handler being null or disposing counts as a lost connection. The timer is stopped
		/// first so the error is reported only once.
		/// </summary>
		private void m_oTimer_Tick(object sender, System.EventArgs e)
		{
			if(m_oTransformerComHandler == null || m_oTransformerComHandler.BeingDisposed == true)
			{
				m_oTimer.Stop() ; 
				OnError_Init(null,0,null) ; 
			}
		}

		private void CSendRecv_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			m_oTimer.Stop() ; 
			// m_sOriginalCaption is nulled after restoring, so a second Closing does not restore
			// again.
			if( m_oEnv != null && m_sOriginalCaption != null)
			{
				m_oEnv.m_sGeneralCaption = m_sOriginalCaption;
				m_sOriginalCaption = null ;

			}
            try
            {
                if (m_oTransformerBlankMessage!=null)
                {
                     m_oTransformerBlankMessage.Close();
                     m_oTransformerBlankMessage=null;
                }
            }
            catch (Exception)
            {
            }
            // Communication is stopped and the handler released. Failures during shutdown are
            // ignored so closing still completes.
            try
			{
				if(m_oTransformerComHandler != null)
				{
					m_oTransformerComHandler.StopCommunication() ; 
					m_oTransformerComHandler = null ; 
				}
			}
			catch(Exception )
			{
			}

		}

		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			Close() ; 
		}

		/// <summary>
		/// A new init is sent only when the selection differs from the stored version. The stored
		/// value is updated before InitTransformerTool runs.
		/// </summary>
		private void m_ocmb_VersionSetting_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string sSelected = null ; 
			if(m_ocmb_VersionSetting.SelectedItem != null)
			{
				sSelected = m_ocmb_VersionSetting.SelectedItem.ToString() ; 
				if(sSelected != m_sTransformerToolVersionNumber)
				{
					m_sTransformerToolVersionNumber = sSelected;
					InitTransformerTool(sSelected) ; 
				}
			}
			
		}

		private void m_oConsistencyCheck_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ConsistencyCheck(null, null);
		}

		/// <summary>
		/// Runs the dependency check with the static confirmation flag on, then switches it off.
		/// The stored result is removed, so this check does not affect PerformConsistencyCheck.
		/// </summary>
		private void ConsistencyCheck(object sender, System.EventArgs e)
		{
			CDependencyManager oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			CNodeDependency.DisplayConsistencyCheckConfirmation = true ; 

			oDependencyManager.PerformConsistencyCheck();
			
			CNodeDependency.DisplayConsistencyCheckConfirmation = false ; 
		
			m_oEnv.RemoveObject(ConsistencyCheckDialogResult);
		}

		/// <summary>
		/// The shared environment caption and the form title both follow the file path text,
		/// including "" when it is cleared.
		/// </summary>
		private void m_otxt_DifferentFileName_TextChanged(object sender, System.EventArgs e)
		{
			m_oEnv.m_sGeneralCaption = m_otxt_DifferentFileName.Text ;
			this.Text = m_oEnv.m_sGeneralCaption;
		
		}
	}
}
