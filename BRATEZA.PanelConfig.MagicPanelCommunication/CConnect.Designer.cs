using System.Drawing;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	public partial class CConnect
	{
		/// <summary>
		/// The login types are the SiTypes display texts of the direct and remote access entries;
		/// the progress messages start at resource 90824 (one per connection step).
		/// </summary>
		public CConnect(CEnvironmentClass oEnv) : base(oEnv)
		{
			InitializeComponent();

			m_oEnumsList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			m_sDirectConnection = m_oEnumsList.GetDisplayValue(COtherEnums.CONNECT_DIALOG_DIRECT_ACCESS);
			m_sRemoteConnection = m_oEnumsList.GetDisplayValue(COtherEnums.CONNECT_DIALOG_REMOTE_ACCESS);
			m_oModemDialog = new CModemDialog(m_oEnv);
			m_iStartResourceNumber = 90824;
			m_iLastNumeralValue = 0;
			m_bCallBackRequired = false;
			m_bProgressBarReadyForCallBack = false;

			// The dialog opens without the progress group; Connect expands it. The sizes are taken on
			// Load, when the form has the width it opens with (Mono autoscales it to its font first).
			this.Load += delegate
			{
				m_oContractSize = this.Size;
				m_oExpandedSize = new Size(this.Size.Width, this.Size.Height + m_oConnectionAttempt.Height + 8);
			};

			m_oOnLoginError = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError(LoginFailed);
			m_oOnCallBackSuccess = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess(CallBackSuccess);
			m_oOnCallBackError = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError(CallBackFailed);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_oMainContainer = new System.Windows.Forms.GroupBox();
			this.m_oNetWorkPanelSelection = new System.Windows.Forms.GroupBox();
			this.m_oLblNetwork = new System.Windows.Forms.Label();
			this.m_oCmbNetwork = new System.Windows.Forms.ComboBox();
			this.m_oLblPanel = new System.Windows.Forms.Label();
			this.m_oCmbPanel = new System.Windows.Forms.ComboBox();
			this.m_oMainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_oLblLogin = new System.Windows.Forms.Label();
			this.m_oLogin = new System.Windows.Forms.ComboBox();
			this.m_oLblPasscode = new System.Windows.Forms.Label();
			this.m_otxtPasscode = new System.Windows.Forms.TextBox();
			this.m_oLblCallback = new System.Windows.Forms.Label();
			this.m_oCmbCallback = new System.Windows.Forms.ComboBox();
			this.m_ogrp_selectComPort = new System.Windows.Forms.GroupBox();
			this.m_ocmb_SelectComPort = new System.Windows.Forms.ComboBox();
			this.m_obtn_configure = new System.Windows.Forms.Button();
			this.m_ogrp_RemoteAccess = new System.Windows.Forms.GroupBox();
			this.m_olbl_NoToDial = new System.Windows.Forms.Label();
			this.m_otxt_NoToDial = new System.Windows.Forms.TextBox();
			this.m_obtn_ModemProperties = new System.Windows.Forms.Button();
			this.m_oCMSGroupBox = new System.Windows.Forms.GroupBox();
			this.m_otxt_CMS = new System.Windows.Forms.TextBox();
			this.m_obtn_connect = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_oConnectionAttempt = new System.Windows.Forms.GroupBox();
			this.m_oPleaseWaitLabel = new System.Windows.Forms.Label();
			this.m_oStatus = new System.Windows.Forms.ProgressBar();
			this.m_oTimer = new System.Windows.Forms.Timer(this.components);
			this.m_oMainContainer.SuspendLayout();
			this.m_oNetWorkPanelSelection.SuspendLayout();
			this.m_oMainGroupBox.SuspendLayout();
			this.m_ogrp_selectComPort.SuspendLayout();
			this.m_ogrp_RemoteAccess.SuspendLayout();
			this.m_oCMSGroupBox.SuspendLayout();
			this.m_oConnectionAttempt.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oNetWorkPanelSelection
			// 
			this.m_oNetWorkPanelSelection.Controls.Add(this.m_oLblNetwork);
			this.m_oNetWorkPanelSelection.Controls.Add(this.m_oCmbNetwork);
			this.m_oNetWorkPanelSelection.Controls.Add(this.m_oLblPanel);
			this.m_oNetWorkPanelSelection.Controls.Add(this.m_oCmbPanel);
			this.m_oNetWorkPanelSelection.Location = new System.Drawing.Point(8, 16);
			this.m_oNetWorkPanelSelection.Name = "m_oNetWorkPanelSelection";
			this.m_oNetWorkPanelSelection.Size = new System.Drawing.Size(392, 80);
			this.m_oNetWorkPanelSelection.TabIndex = 0;
			this.m_oNetWorkPanelSelection.TabStop = false;
			this.m_oNetWorkPanelSelection.Text = "%rr90820";
			this.m_oLblNetwork.Location = new System.Drawing.Point(8, 24);
			this.m_oLblNetwork.Name = "m_oLblNetwork";
			this.m_oLblNetwork.Size = new System.Drawing.Size(120, 16);
			this.m_oLblNetwork.Text = "%rr90804";
			this.m_oCmbNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_oCmbNetwork.Location = new System.Drawing.Point(136, 20);
			this.m_oCmbNetwork.Name = "m_oCmbNetwork";
			this.m_oCmbNetwork.Size = new System.Drawing.Size(248, 21);
			this.m_oCmbNetwork.TabIndex = 0;
			this.m_oCmbNetwork.SelectedIndexChanged += new System.EventHandler(this.m_oCmbNetwork_SelectedIndexChanged);
			this.m_oLblPanel.Location = new System.Drawing.Point(8, 52);
			this.m_oLblPanel.Name = "m_oLblPanel";
			this.m_oLblPanel.Size = new System.Drawing.Size(120, 16);
			this.m_oLblPanel.Text = "%rr90805";
			this.m_oCmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_oCmbPanel.Location = new System.Drawing.Point(136, 48);
			this.m_oCmbPanel.Name = "m_oCmbPanel";
			this.m_oCmbPanel.Size = new System.Drawing.Size(248, 21);
			this.m_oCmbPanel.TabIndex = 1;
			this.m_oCmbPanel.SelectedIndexChanged += new System.EventHandler(this.m_oCmbPanel_SelectedIndexChanged);
			// 
			// m_oMainGroupBox
			// 
			this.m_oMainGroupBox.Controls.Add(this.m_oLblLogin);
			this.m_oMainGroupBox.Controls.Add(this.m_oLogin);
			this.m_oMainGroupBox.Controls.Add(this.m_oLblPasscode);
			this.m_oMainGroupBox.Controls.Add(this.m_otxtPasscode);
			this.m_oMainGroupBox.Controls.Add(this.m_oLblCallback);
			this.m_oMainGroupBox.Controls.Add(this.m_oCmbCallback);
			this.m_oMainGroupBox.Location = new System.Drawing.Point(8, 100);
			this.m_oMainGroupBox.Name = "m_oMainGroupBox";
			this.m_oMainGroupBox.Size = new System.Drawing.Size(392, 108);
			this.m_oMainGroupBox.TabIndex = 1;
			this.m_oMainGroupBox.TabStop = false;
			this.m_oMainGroupBox.Text = "%rr90821";
			this.m_oLblLogin.Location = new System.Drawing.Point(8, 24);
			this.m_oLblLogin.Name = "m_oLblLogin";
			this.m_oLblLogin.Size = new System.Drawing.Size(120, 16);
			this.m_oLblLogin.Text = "%rr90806";
			this.m_oLogin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_oLogin.Location = new System.Drawing.Point(136, 20);
			this.m_oLogin.Name = "m_oLogin";
			this.m_oLogin.Size = new System.Drawing.Size(248, 21);
			this.m_oLogin.TabIndex = 0;
			this.m_oLogin.SelectedIndexChanged += new System.EventHandler(this.m_oLogin_SelectedIndexChanged);
			this.m_oLblPasscode.Location = new System.Drawing.Point(8, 52);
			this.m_oLblPasscode.Name = "m_oLblPasscode";
			this.m_oLblPasscode.Size = new System.Drawing.Size(120, 16);
			this.m_oLblPasscode.Text = "%rr90807";
			this.m_otxtPasscode.Location = new System.Drawing.Point(136, 48);
			this.m_otxtPasscode.Name = "m_otxtPasscode";
			this.m_otxtPasscode.PasswordChar = '*';
			this.m_otxtPasscode.Size = new System.Drawing.Size(248, 20);
			this.m_otxtPasscode.TabIndex = 1;
			this.m_oLblCallback.Location = new System.Drawing.Point(8, 80);
			this.m_oLblCallback.Name = "m_oLblCallback";
			this.m_oLblCallback.Size = new System.Drawing.Size(120, 16);
			this.m_oLblCallback.Text = "%rr90808";
			this.m_oCmbCallback.Enabled = false;
			this.m_oCmbCallback.Location = new System.Drawing.Point(136, 76);
			this.m_oCmbCallback.Name = "m_oCmbCallback";
			this.m_oCmbCallback.Size = new System.Drawing.Size(248, 21);
			this.m_oCmbCallback.TabIndex = 2;
			// 
			// m_ogrp_selectComPort
			// 
			this.m_ogrp_selectComPort.Controls.Add(this.m_ocmb_SelectComPort);
			this.m_ogrp_selectComPort.Controls.Add(this.m_obtn_configure);
			this.m_ogrp_selectComPort.Location = new System.Drawing.Point(8, 212);
			this.m_ogrp_selectComPort.Name = "m_ogrp_selectComPort";
			this.m_ogrp_selectComPort.Size = new System.Drawing.Size(392, 56);
			this.m_ogrp_selectComPort.TabIndex = 2;
			this.m_ogrp_selectComPort.TabStop = false;
			this.m_ogrp_selectComPort.Text = "%rr90802";
			this.m_ocmb_SelectComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ocmb_SelectComPort.Location = new System.Drawing.Point(8, 22);
			this.m_ocmb_SelectComPort.Name = "m_ocmb_SelectComPort";
			this.m_ocmb_SelectComPort.Size = new System.Drawing.Size(248, 21);
			this.m_ocmb_SelectComPort.TabIndex = 0;
			this.m_obtn_configure.Location = new System.Drawing.Point(264, 20);
			this.m_obtn_configure.Name = "m_obtn_configure";
			this.m_obtn_configure.Size = new System.Drawing.Size(120, 23);
			this.m_obtn_configure.TabIndex = 1;
			this.m_obtn_configure.Text = "%rr90803";
			this.m_obtn_configure.Click += new System.EventHandler(this.m_obtn_configure_Click);
			// 
			// m_ogrp_RemoteAccess
			// 
			this.m_ogrp_RemoteAccess.Controls.Add(this.m_olbl_NoToDial);
			this.m_ogrp_RemoteAccess.Controls.Add(this.m_otxt_NoToDial);
			this.m_ogrp_RemoteAccess.Controls.Add(this.m_obtn_ModemProperties);
			this.m_ogrp_RemoteAccess.Enabled = false;
			this.m_ogrp_RemoteAccess.Location = new System.Drawing.Point(8, 272);
			this.m_ogrp_RemoteAccess.Name = "m_ogrp_RemoteAccess";
			this.m_ogrp_RemoteAccess.Size = new System.Drawing.Size(392, 56);
			this.m_ogrp_RemoteAccess.TabIndex = 3;
			this.m_ogrp_RemoteAccess.TabStop = false;
			this.m_ogrp_RemoteAccess.Text = "%rr90822";
			this.m_olbl_NoToDial.Location = new System.Drawing.Point(8, 26);
			this.m_olbl_NoToDial.Name = "m_olbl_NoToDial";
			this.m_olbl_NoToDial.Size = new System.Drawing.Size(96, 16);
			this.m_olbl_NoToDial.Text = "%rr90809";
			this.m_otxt_NoToDial.Location = new System.Drawing.Point(104, 22);
			this.m_otxt_NoToDial.Name = "m_otxt_NoToDial";
			this.m_otxt_NoToDial.Size = new System.Drawing.Size(152, 20);
			this.m_otxt_NoToDial.TabIndex = 0;
			this.m_otxt_NoToDial.TextChanged += new System.EventHandler(this.m_otxt_NoToDial_TextChanged);
			this.m_obtn_ModemProperties.Location = new System.Drawing.Point(264, 20);
			this.m_obtn_ModemProperties.Name = "m_obtn_ModemProperties";
			this.m_obtn_ModemProperties.Size = new System.Drawing.Size(120, 23);
			this.m_obtn_ModemProperties.TabIndex = 1;
			this.m_obtn_ModemProperties.Text = "%rr90816";
			this.m_obtn_ModemProperties.Click += new System.EventHandler(this.m_obtn_ModemProperties_Click);
			// 
			// m_oCMSGroupBox: shown instead of the port and remote groups when the CMS has a session open
			// 
			this.m_oCMSGroupBox.Controls.Add(this.m_otxt_CMS);
			this.m_oCMSGroupBox.Location = new System.Drawing.Point(8, 212);
			this.m_oCMSGroupBox.Name = "m_oCMSGroupBox";
			this.m_oCMSGroupBox.Size = new System.Drawing.Size(392, 56);
			this.m_oCMSGroupBox.TabIndex = 4;
			this.m_oCMSGroupBox.TabStop = false;
			this.m_oCMSGroupBox.Text = "%rr90819";
			this.m_oCMSGroupBox.Visible = false;
			this.m_otxt_CMS.Location = new System.Drawing.Point(8, 22);
			this.m_otxt_CMS.Name = "m_otxt_CMS";
			this.m_otxt_CMS.ReadOnly = true;
			this.m_otxt_CMS.Size = new System.Drawing.Size(376, 20);
			this.m_otxt_CMS.TabIndex = 0;
			// 
			// m_oMainContainer
			// 
			this.m_oMainContainer.Controls.Add(this.m_oNetWorkPanelSelection);
			this.m_oMainContainer.Controls.Add(this.m_oMainGroupBox);
			this.m_oMainContainer.Controls.Add(this.m_ogrp_selectComPort);
			this.m_oMainContainer.Controls.Add(this.m_ogrp_RemoteAccess);
			this.m_oMainContainer.Controls.Add(this.m_oCMSGroupBox);
			this.m_oMainContainer.Location = new System.Drawing.Point(8, 0);
			this.m_oMainContainer.Name = "m_oMainContainer";
			this.m_oMainContainer.Size = new System.Drawing.Size(408, 336);
			this.m_oMainContainer.TabIndex = 0;
			this.m_oMainContainer.TabStop = false;
			// 
			// m_obtn_connect
			// 
			this.m_obtn_connect.Location = new System.Drawing.Point(240, 344);
			this.m_obtn_connect.Name = "m_obtn_connect";
			this.m_obtn_connect.Size = new System.Drawing.Size(80, 23);
			this.m_obtn_connect.TabIndex = 1;
			this.m_obtn_connect.Text = "%rr92005";
			this.m_obtn_connect.Click += new System.EventHandler(this.m_obtn_connect_Click);
			// 
			// m_obtn_cancel
			// 
			this.m_obtn_cancel.Location = new System.Drawing.Point(336, 344);
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			this.m_obtn_cancel.Size = new System.Drawing.Size(80, 23);
			this.m_obtn_cancel.TabIndex = 2;
			this.m_obtn_cancel.Text = "%rr90003";
			this.m_obtn_cancel.Click += new System.EventHandler(this.m_obtn_cancel_Click);
			// 
			// m_oConnectionAttempt
			// 
			this.m_oConnectionAttempt.Controls.Add(this.m_oPleaseWaitLabel);
			this.m_oConnectionAttempt.Controls.Add(this.m_oStatus);
			this.m_oConnectionAttempt.Location = new System.Drawing.Point(8, 376);
			this.m_oConnectionAttempt.Name = "m_oConnectionAttempt";
			this.m_oConnectionAttempt.Size = new System.Drawing.Size(408, 72);
			this.m_oConnectionAttempt.TabIndex = 3;
			this.m_oConnectionAttempt.TabStop = false;
			this.m_oConnectionAttempt.Text = "%rr90823";
			this.m_oConnectionAttempt.Visible = false;
			this.m_oPleaseWaitLabel.Location = new System.Drawing.Point(8, 18);
			this.m_oPleaseWaitLabel.Name = "m_oPleaseWaitLabel";
			this.m_oPleaseWaitLabel.Size = new System.Drawing.Size(392, 20);
			this.m_oStatus.Location = new System.Drawing.Point(8, 42);
			this.m_oStatus.Name = "m_oStatus";
			this.m_oStatus.Size = new System.Drawing.Size(392, 20);
			this.m_oStatus.TabIndex = 0;
			// 
			// m_oTimer
			// 
			this.m_oTimer.Interval = 500;
			this.m_oTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);
			// 
			// CConnect
			// 
			this.AcceptButton = this.m_obtn_connect;
			this.CancelButton = this.m_obtn_cancel;
			this.ClientSize = new System.Drawing.Size(424, 376);
			this.Controls.Add(this.m_oMainContainer);
			this.Controls.Add(this.m_obtn_connect);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_oConnectionAttempt);
			this.Name = "CConnect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "%rr92005";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CConnect_Closing);
			this.Load += new System.EventHandler(this.CConnect_Load);
			this.m_oNetWorkPanelSelection.ResumeLayout(false);
			this.m_oMainGroupBox.ResumeLayout(false);
			this.m_ogrp_selectComPort.ResumeLayout(false);
			this.m_ogrp_RemoteAccess.ResumeLayout(false);
			this.m_oCMSGroupBox.ResumeLayout(false);
			this.m_oConnectionAttempt.ResumeLayout(false);
			this.m_oMainContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
