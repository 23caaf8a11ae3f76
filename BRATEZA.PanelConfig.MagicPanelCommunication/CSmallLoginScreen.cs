/*
 * Shows a small modal login dialog with one fixed connection choice and a masked passcode box. The
 * two-argument constructor looks up the remote-access display text in the environment's type list.
 * On load, that text becomes the only, preselected entry of a disabled combo box. Connect (or
 * Enter) closes with OK, and Cancel (or Escape) closes with Cancel through the designer settings.
 * The caller then reads NewPassword.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.TransferToolMessages;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Summary description for CSmallLoginScreen.
	/// </summary>
	public class CSmallLoginScreen : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		private System.Windows.Forms.GroupBox m_oMainGroupBox;
		private System.Windows.Forms.Label m_oLblLogin;
		private System.Windows.Forms.ComboBox m_oLogin;
		private System.Windows.Forms.Label m_oLblPasscode;
		private System.Windows.Forms.TextBox m_otxtPasscode;
		private System.Windows.Forms.Button m_obtn_connect;
		private System.Windows.Forms.Button m_obtn_cancel;

		/// <summary>
		/// Set only by the two-argument constructor and used on load as the combo's single item.
		/// </summary>
		private string m_sRemoteConnection = null;

		//Public Property
		public string NewPassword
		{
			// Returns the passcode text box's current text. Callers read it after ShowDialog
			// returns OK.
			get{return m_otxtPasscode.Text;}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CSmallLoginScreen()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Constructor with EnvClass & LoginMessageProcessor Params
		/// </summary>
		/// <param name="oEnv" type="BRATEZA.PanelConfig.Common.CEnvironmentClass">
		///		<para>
		///    EnvClass        
		///    </para>
		/// </param>
		/// <param name="oLogInMessage" type="BRATEZA.PanelConfig.TransferToolMessages.CLoginMessageProcessor">
		///		<para>
		///    LoginMessageProcessor        
		///    </para>
		/// </param>
		public CSmallLoginScreen(CEnvironmentClass oEnv, CLoginMessageProcessor oLogInMessage) : base(oEnv)
		{
			CEnumList oEnumList =  null;
			// The cast needs the SiTypes entry to be a CEnumList, otherwise it throws
			// InvalidCastException.
			oEnumList = (CEnumList)oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			// Running this before InitializeComponent is fine, since the value is only used when
			// the form loads.
			m_sRemoteConnection = oEnumList.GetDisplayValue(COtherEnums.CONNECT_DIALOG_REMOTE_ACCESS);
			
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
			if( disposing && components != null )
			{
				components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CSmallLoginScreen));
			this.m_oMainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_oLblLogin = new System.Windows.Forms.Label();
			this.m_oLogin = new System.Windows.Forms.ComboBox();
			this.m_oLblPasscode = new System.Windows.Forms.Label();
			this.m_otxtPasscode = new System.Windows.Forms.TextBox();
			this.m_obtn_connect = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_oMainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oMainGroupBox
			// 
			this.m_oMainGroupBox.AccessibleDescription = resources.GetString("m_oMainGroupBox.AccessibleDescription");
			this.m_oMainGroupBox.AccessibleName = resources.GetString("m_oMainGroupBox.AccessibleName");
			this.m_oMainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainGroupBox.Anchor")));
			this.m_oMainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainGroupBox.BackgroundImage")));
			this.m_oMainGroupBox.Controls.Add(this.m_oLblLogin);
			this.m_oMainGroupBox.Controls.Add(this.m_oLogin);
			this.m_oMainGroupBox.Controls.Add(this.m_oLblPasscode);
			this.m_oMainGroupBox.Controls.Add(this.m_otxtPasscode);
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
			// m_oLblLogin
			// 
			this.m_oLblLogin.AccessibleDescription = resources.GetString("m_oLblLogin.AccessibleDescription");
			this.m_oLblLogin.AccessibleName = resources.GetString("m_oLblLogin.AccessibleName");
			this.m_oLblLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oLblLogin.Anchor")));
			this.m_oLblLogin.AutoSize = ((bool)(resources.GetObject("m_oLblLogin.AutoSize")));
			this.m_oLblLogin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oLblLogin.Dock")));
			this.m_oLblLogin.Enabled = ((bool)(resources.GetObject("m_oLblLogin.Enabled")));
			this.m_oLblLogin.Font = ((System.Drawing.Font)(resources.GetObject("m_oLblLogin.Font")));
			this.m_oLblLogin.Image = ((System.Drawing.Image)(resources.GetObject("m_oLblLogin.Image")));
			this.m_oLblLogin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblLogin.ImageAlign")));
			this.m_oLblLogin.ImageIndex = ((int)(resources.GetObject("m_oLblLogin.ImageIndex")));
			this.m_oLblLogin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oLblLogin.ImeMode")));
			this.m_oLblLogin.Location = ((System.Drawing.Point)(resources.GetObject("m_oLblLogin.Location")));
			this.m_oLblLogin.Name = "m_oLblLogin";
			this.m_oLblLogin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oLblLogin.RightToLeft")));
			this.m_oLblLogin.Size = ((System.Drawing.Size)(resources.GetObject("m_oLblLogin.Size")));
			this.m_oLblLogin.TabIndex = ((int)(resources.GetObject("m_oLblLogin.TabIndex")));
			this.m_oLblLogin.Text = resources.GetString("m_oLblLogin.Text");
			this.m_oLblLogin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblLogin.TextAlign")));
			this.m_oLblLogin.Visible = ((bool)(resources.GetObject("m_oLblLogin.Visible")));
			// 
			// m_oLogin
			// 
			this.m_oLogin.AccessibleDescription = resources.GetString("m_oLogin.AccessibleDescription");
			this.m_oLogin.AccessibleName = resources.GetString("m_oLogin.AccessibleName");
			this.m_oLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oLogin.Anchor")));
			this.m_oLogin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oLogin.BackgroundImage")));
			this.m_oLogin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oLogin.Dock")));
			this.m_oLogin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_oLogin.Enabled = ((bool)(resources.GetObject("m_oLogin.Enabled")));
			this.m_oLogin.Font = ((System.Drawing.Font)(resources.GetObject("m_oLogin.Font")));
			this.m_oLogin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oLogin.ImeMode")));
			this.m_oLogin.IntegralHeight = ((bool)(resources.GetObject("m_oLogin.IntegralHeight")));
			this.m_oLogin.ItemHeight = ((int)(resources.GetObject("m_oLogin.ItemHeight")));
			this.m_oLogin.Location = ((System.Drawing.Point)(resources.GetObject("m_oLogin.Location")));
			this.m_oLogin.MaxDropDownItems = ((int)(resources.GetObject("m_oLogin.MaxDropDownItems")));
			this.m_oLogin.MaxLength = ((int)(resources.GetObject("m_oLogin.MaxLength")));
			this.m_oLogin.Name = "m_oLogin";
			this.m_oLogin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oLogin.RightToLeft")));
			this.m_oLogin.Size = ((System.Drawing.Size)(resources.GetObject("m_oLogin.Size")));
			this.m_oLogin.TabIndex = ((int)(resources.GetObject("m_oLogin.TabIndex")));
			this.m_oLogin.Text = resources.GetString("m_oLogin.Text");
			this.m_oLogin.Visible = ((bool)(resources.GetObject("m_oLogin.Visible")));
			// 
			// m_oLblPasscode
			// 
			this.m_oLblPasscode.AccessibleDescription = resources.GetString("m_oLblPasscode.AccessibleDescription");
			this.m_oLblPasscode.AccessibleName = resources.GetString("m_oLblPasscode.AccessibleName");
			this.m_oLblPasscode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oLblPasscode.Anchor")));
			this.m_oLblPasscode.AutoSize = ((bool)(resources.GetObject("m_oLblPasscode.AutoSize")));
			this.m_oLblPasscode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oLblPasscode.Dock")));
			this.m_oLblPasscode.Enabled = ((bool)(resources.GetObject("m_oLblPasscode.Enabled")));
			this.m_oLblPasscode.Font = ((System.Drawing.Font)(resources.GetObject("m_oLblPasscode.Font")));
			this.m_oLblPasscode.Image = ((System.Drawing.Image)(resources.GetObject("m_oLblPasscode.Image")));
			this.m_oLblPasscode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblPasscode.ImageAlign")));
			this.m_oLblPasscode.ImageIndex = ((int)(resources.GetObject("m_oLblPasscode.ImageIndex")));
			this.m_oLblPasscode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oLblPasscode.ImeMode")));
			this.m_oLblPasscode.Location = ((System.Drawing.Point)(resources.GetObject("m_oLblPasscode.Location")));
			this.m_oLblPasscode.Name = "m_oLblPasscode";
			this.m_oLblPasscode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oLblPasscode.RightToLeft")));
			this.m_oLblPasscode.Size = ((System.Drawing.Size)(resources.GetObject("m_oLblPasscode.Size")));
			this.m_oLblPasscode.TabIndex = ((int)(resources.GetObject("m_oLblPasscode.TabIndex")));
			this.m_oLblPasscode.Text = resources.GetString("m_oLblPasscode.Text");
			this.m_oLblPasscode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oLblPasscode.TextAlign")));
			this.m_oLblPasscode.Visible = ((bool)(resources.GetObject("m_oLblPasscode.Visible")));
			// 
			// m_otxtPasscode
			// 
			this.m_otxtPasscode.AccessibleDescription = resources.GetString("m_otxtPasscode.AccessibleDescription");
			this.m_otxtPasscode.AccessibleName = resources.GetString("m_otxtPasscode.AccessibleName");
			this.m_otxtPasscode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxtPasscode.Anchor")));
			this.m_otxtPasscode.AutoSize = ((bool)(resources.GetObject("m_otxtPasscode.AutoSize")));
			this.m_otxtPasscode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxtPasscode.BackgroundImage")));
			this.m_otxtPasscode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxtPasscode.Dock")));
			this.m_otxtPasscode.Enabled = ((bool)(resources.GetObject("m_otxtPasscode.Enabled")));
			this.m_otxtPasscode.Font = ((System.Drawing.Font)(resources.GetObject("m_otxtPasscode.Font")));
			this.m_otxtPasscode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxtPasscode.ImeMode")));
			this.m_otxtPasscode.Location = ((System.Drawing.Point)(resources.GetObject("m_otxtPasscode.Location")));
			this.m_otxtPasscode.MaxLength = ((int)(resources.GetObject("m_otxtPasscode.MaxLength")));
			this.m_otxtPasscode.Multiline = ((bool)(resources.GetObject("m_otxtPasscode.Multiline")));
			this.m_otxtPasscode.Name = "m_otxtPasscode";
			this.m_otxtPasscode.PasswordChar = ((char)(resources.GetObject("m_otxtPasscode.PasswordChar")));
			this.m_otxtPasscode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxtPasscode.RightToLeft")));
			this.m_otxtPasscode.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxtPasscode.ScrollBars")));
			this.m_otxtPasscode.Size = ((System.Drawing.Size)(resources.GetObject("m_otxtPasscode.Size")));
			this.m_otxtPasscode.TabIndex = ((int)(resources.GetObject("m_otxtPasscode.TabIndex")));
			this.m_otxtPasscode.Text = resources.GetString("m_otxtPasscode.Text");
			this.m_otxtPasscode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxtPasscode.TextAlign")));
			this.m_otxtPasscode.Visible = ((bool)(resources.GetObject("m_otxtPasscode.Visible")));
			this.m_otxtPasscode.WordWrap = ((bool)(resources.GetObject("m_otxtPasscode.WordWrap")));
			// 
			// m_obtn_connect
			// 
			this.m_obtn_connect.AccessibleDescription = resources.GetString("m_obtn_connect.AccessibleDescription");
			this.m_obtn_connect.AccessibleName = resources.GetString("m_obtn_connect.AccessibleName");
			this.m_obtn_connect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_connect.Anchor")));
			this.m_obtn_connect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_connect.BackgroundImage")));
			this.m_obtn_connect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_connect.Dock")));
			this.m_obtn_connect.Enabled = ((bool)(resources.GetObject("m_obtn_connect.Enabled")));
			this.m_obtn_connect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_connect.FlatStyle")));
			this.m_obtn_connect.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_connect.Font")));
			this.m_obtn_connect.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_connect.Image")));
			this.m_obtn_connect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_connect.ImageAlign")));
			this.m_obtn_connect.ImageIndex = ((int)(resources.GetObject("m_obtn_connect.ImageIndex")));
			this.m_obtn_connect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_connect.ImeMode")));
			this.m_obtn_connect.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_connect.Location")));
			this.m_obtn_connect.Name = "m_obtn_connect";
			this.m_obtn_connect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_connect.RightToLeft")));
			this.m_obtn_connect.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_connect.Size")));
			this.m_obtn_connect.TabIndex = ((int)(resources.GetObject("m_obtn_connect.TabIndex")));
			this.m_obtn_connect.Text = resources.GetString("m_obtn_connect.Text");
			this.m_obtn_connect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_connect.TextAlign")));
			this.m_obtn_connect.Visible = ((bool)(resources.GetObject("m_obtn_connect.Visible")));
			this.m_obtn_connect.Click += new System.EventHandler(this.m_obtn_connect_Click);
			// 
			// m_obtn_cancel
			// 
			this.m_obtn_cancel.AccessibleDescription = resources.GetString("m_obtn_cancel.AccessibleDescription");
			this.m_obtn_cancel.AccessibleName = resources.GetString("m_obtn_cancel.AccessibleName");
			this.m_obtn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_cancel.Anchor")));
			this.m_obtn_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.BackgroundImage")));
			this.m_obtn_cancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_cancel.Dock")));
			this.m_obtn_cancel.Enabled = ((bool)(resources.GetObject("m_obtn_cancel.Enabled")));
			this.m_obtn_cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_cancel.FlatStyle")));
			this.m_obtn_cancel.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_cancel.Font")));
			this.m_obtn_cancel.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.Image")));
			this.m_obtn_cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.ImageAlign")));
			this.m_obtn_cancel.ImageIndex = ((int)(resources.GetObject("m_obtn_cancel.ImageIndex")));
			this.m_obtn_cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_cancel.ImeMode")));
			this.m_obtn_cancel.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_cancel.Location")));
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			this.m_obtn_cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_cancel.RightToLeft")));
			this.m_obtn_cancel.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_cancel.Size")));
			this.m_obtn_cancel.TabIndex = ((int)(resources.GetObject("m_obtn_cancel.TabIndex")));
			this.m_obtn_cancel.Text = resources.GetString("m_obtn_cancel.Text");
			this.m_obtn_cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.TextAlign")));
			this.m_obtn_cancel.Visible = ((bool)(resources.GetObject("m_obtn_cancel.Visible")));
			// 
			// CSmallLoginScreen
			// 
			this.AcceptButton = this.m_obtn_connect;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_obtn_cancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_obtn_connect);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_oMainGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CSmallLoginScreen";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.CSmallLoginScreen_Load);
			this.m_oMainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Private Methods

		private void CSmallLoginScreen_Load(object sender, System.EventArgs e)
		{
			// Replaces the designer title with a string from the environment's resources.
			this.Text = m_oEnv.GetResource(86900);

			// Adding, selecting and then disabling one entry locks the dialog to the remote-access
			// choice.
			m_oLogin.Items.Add(m_sRemoteConnection);
			m_oLogin.SelectedItem = m_sRemoteConnection;
			m_oLogin.Enabled = false;
			this.Activate();
		}

		/// <summary>
		/// Connect button handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_obtn_connect_Click(object sender, System.EventArgs e)
		{
			// ShowDialog returns this OK value to the caller. Cancel needs no handler because its
			// button's DialogResult is already Cancel.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion
	}
}
