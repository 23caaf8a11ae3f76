using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	public class CModulePassports : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		System.Windows.Forms.GroupBox m_oPassport;
		System.Windows.Forms.TabControl m_oMainTabControl;
		System.Windows.Forms.TabPage m_oMainTabPage;
		System.Windows.Forms.Label m_olbl_CanID;
		System.Windows.Forms.Label m_olbl_ProductionDate;
		System.Windows.Forms.Label m_olbl_PCB_Release_Number;
		System.Windows.Forms.Label m_olbl_Part_List_Number;
		System.Windows.Forms.Label m_olbl_PCB_Identification_Code;
		System.Windows.Forms.Label m_olbl_Identification_Code;
		System.Windows.Forms.Label m_olbl_Software_Version;
		System.Windows.Forms.Label m_olbl_Build_Type;
		System.Windows.Forms.Label m_olbl_Build_Number;
		System.Windows.Forms.TextBox m_otxt_CanID;
		System.Windows.Forms.TextBox m_otxt_ProductionDate;
		System.Windows.Forms.TextBox m_otxt_PCB_Release_Number;
		System.Windows.Forms.TextBox m_otxt_Part_List_Number;
		System.Windows.Forms.TextBox m_otxt_PCB_Identification_Code;
		System.Windows.Forms.TextBox m_otxt_Identification_Code;
		System.Windows.Forms.TextBox m_otxt_Software_Version;
		System.Windows.Forms.TextBox m_otxt_Build_Type;
		System.Windows.Forms.TextBox m_otxt_Build_Number;
		System.Windows.Forms.Button m_oCompareButton;
		System.Windows.Forms.Button m_oCancel;

		#region Communication States

		public static string UpdateSerialNumberFromPassport
		{
			get { return "UpdateSerialNumberFromPassport"; }
		}

		private String CommunicationStateObject
		{
			get { return "CommunicationStateObject"; }
		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private bool m_bAllowCompare;
		private System.Collections.ArrayList m_oModulesWithPassports = null;

		public CModulePassports(BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv, System.Collections.ArrayList oModulesWithPassports, bool bAllowCompare)
			: base(oEnv)
		{
			InitializeComponent();

			//clone the list so that we are sure to remove it when closing the dialog
			m_oModulesWithPassports = new System.Collections.ArrayList(oModulesWithPassports);
			m_oModulesWithPassports.TrimToSize();
			m_bAllowCompare = bAllowCompare;
		}

		public CModulePassports()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CModulePassports));
			this.m_oPassport = new System.Windows.Forms.GroupBox();
			this.m_oMainTabControl = new System.Windows.Forms.TabControl();
			this.m_oMainTabPage = new System.Windows.Forms.TabPage();
			this.m_otxt_Build_Number = new System.Windows.Forms.TextBox();
			this.m_otxt_Build_Type = new System.Windows.Forms.TextBox();
			this.m_otxt_Software_Version = new System.Windows.Forms.TextBox();
			this.m_otxt_Identification_Code = new System.Windows.Forms.TextBox();
			this.m_otxt_PCB_Identification_Code = new System.Windows.Forms.TextBox();
			this.m_otxt_Part_List_Number = new System.Windows.Forms.TextBox();
			this.m_otxt_PCB_Release_Number = new System.Windows.Forms.TextBox();
			this.m_otxt_ProductionDate = new System.Windows.Forms.TextBox();
			this.m_otxt_CanID = new System.Windows.Forms.TextBox();
			this.m_olbl_Build_Number = new System.Windows.Forms.Label();
			this.m_olbl_Build_Type = new System.Windows.Forms.Label();
			this.m_olbl_Software_Version = new System.Windows.Forms.Label();
			this.m_olbl_Identification_Code = new System.Windows.Forms.Label();
			this.m_olbl_PCB_Identification_Code = new System.Windows.Forms.Label();
			this.m_olbl_Part_List_Number = new System.Windows.Forms.Label();
			this.m_olbl_PCB_Release_Number = new System.Windows.Forms.Label();
			this.m_olbl_ProductionDate = new System.Windows.Forms.Label();
			this.m_olbl_CanID = new System.Windows.Forms.Label();
			this.m_oCompareButton = new System.Windows.Forms.Button();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_oPassport.SuspendLayout();
			this.m_oMainTabControl.SuspendLayout();
			this.m_oMainTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oPassport
			// 
			this.m_oPassport.AccessibleDescription = resources.GetString("m_oPassport.AccessibleDescription");
			this.m_oPassport.AccessibleName = resources.GetString("m_oPassport.AccessibleName");
			this.m_oPassport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oPassport.Anchor")));
			this.m_oPassport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oPassport.BackgroundImage")));
			this.m_oPassport.Controls.Add(this.m_oMainTabControl);
			this.m_oPassport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oPassport.Dock")));
			this.m_oPassport.Enabled = ((bool)(resources.GetObject("m_oPassport.Enabled")));
			this.m_oPassport.Font = ((System.Drawing.Font)(resources.GetObject("m_oPassport.Font")));
			this.m_oPassport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oPassport.ImeMode")));
			this.m_oPassport.Location = ((System.Drawing.Point)(resources.GetObject("m_oPassport.Location")));
			this.m_oPassport.Name = "m_oPassport";
			this.m_oPassport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oPassport.RightToLeft")));
			this.m_oPassport.Size = ((System.Drawing.Size)(resources.GetObject("m_oPassport.Size")));
			this.m_oPassport.TabIndex = ((int)(resources.GetObject("m_oPassport.TabIndex")));
			this.m_oPassport.TabStop = false;
			this.m_oPassport.Text = resources.GetString("m_oPassport.Text");
			this.m_oPassport.Visible = ((bool)(resources.GetObject("m_oPassport.Visible")));
			// 
			// m_oMainTabControl
			// 
			this.m_oMainTabControl.AccessibleDescription = resources.GetString("m_oMainTabControl.AccessibleDescription");
			this.m_oMainTabControl.AccessibleName = resources.GetString("m_oMainTabControl.AccessibleName");
			this.m_oMainTabControl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("m_oMainTabControl.Alignment")));
			this.m_oMainTabControl.Anchor  = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainTabControl.Anchor")));
			this.m_oMainTabControl.Appearance  = ((System.Windows.Forms.TabAppearance)(resources.GetObject("m_oMainTabControl.Appearance")));
			this.m_oMainTabControl.BackgroundImage  = ((System.Drawing.Image)(resources.GetObject("m_oMainTabControl.BackgroundImage")));
			this.m_oMainTabControl.Controls.Add(this.m_oMainTabPage);
			this.m_oMainTabControl.Dock  = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oMainTabControl.Dock")));
			this.m_oMainTabControl.Enabled  = ((bool)(resources.GetObject("m_oMainTabControl.Enabled")));
			this.m_oMainTabControl.Font  = ((System.Drawing.Font)(resources.GetObject("m_oMainTabControl.Font")));
			this.m_oMainTabControl.ImeMode  = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oMainTabControl.ImeMode")));
			this.m_oMainTabControl.ItemSize  = ((System.Drawing.Size)(resources.GetObject("m_oMainTabControl.ItemSize")));
			this.m_oMainTabControl.Location  = ((System.Drawing.Point)(resources.GetObject("m_oMainTabControl.Location")));
			this.m_oMainTabControl.Name = "m_oMainTabControl";
			this.m_oMainTabControl.Padding  = ((System.Drawing.Point)(resources.GetObject("m_oMainTabControl.Padding")));
			this.m_oMainTabControl.RightToLeft  = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainTabControl.RightToLeft")));
			this.m_oMainTabControl.SelectedIndex = 0;
			this.m_oMainTabControl.ShowToolTips  = ((bool)(resources.GetObject("m_oMainTabControl.ShowToolTips")));
			this.m_oMainTabControl.Size  = ((System.Drawing.Size)(resources.GetObject("m_oMainTabControl.Size")));
			this.m_oMainTabControl.TabIndex  = ((int)(resources.GetObject("m_oMainTabControl.TabIndex")));
			this.m_oMainTabControl.Text  = resources.GetString("m_oMainTabControl.Text");
			this.m_oMainTabControl.Visible  = ((bool)(resources.GetObject("m_oMainTabControl.Visible")));
			// 
			// m_oMainTabPage
			// 
			this.m_oMainTabPage.AccessibleDescription = resources.GetString("m_oMainTabPage.AccessibleDescription");
			this.m_oMainTabPage.AccessibleName = resources.GetString("m_oMainTabPage.AccessibleName");
			this.m_oMainTabPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainTabPage.Anchor")));
			this.m_oMainTabPage.AutoScroll = ((bool)(resources.GetObject("m_oMainTabPage.AutoScroll")));
			this.m_oMainTabPage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oMainTabPage.AutoScrollMargin")));
			this.m_oMainTabPage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oMainTabPage.AutoScrollMinSize")));
			this.m_oMainTabPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainTabPage.BackgroundImage")));
			this.m_oMainTabPage.Controls.Add(this.m_otxt_Build_Number);
			this.m_oMainTabPage.Controls.Add(this.m_otxt_Build_Type);
			this.m_oMainTabPage.Controls.Add(this.m_otxt_Software_Version);
			this.m_oMainTabPage.Controls.Add(this.m_otxt_Identification_Code);
			this.m_oMainTabPage.Controls.Add(this.m_otxt_PCB_Identification_Code);
			this.m_oMainTabPage.Controls.Add(this.m_otxt_Part_List_Number);
			this.m_oMainTabPage.Controls.Add(this.m_otxt_PCB_Release_Number);
			this.m_oMainTabPage.Controls.Add(this.m_otxt_ProductionDate);
			this.m_oMainTabPage.Controls.Add(this.m_otxt_CanID);
			this.m_oMainTabPage.Controls.Add(this.m_olbl_Build_Number);
			this.m_oMainTabPage.Controls.Add(this.m_olbl_Build_Type);
			this.m_oMainTabPage.Controls.Add(this.m_olbl_Software_Version);
			this.m_oMainTabPage.Controls.Add(this.m_olbl_Identification_Code);
			this.m_oMainTabPage.Controls.Add(this.m_olbl_PCB_Identification_Code);
			this.m_oMainTabPage.Controls.Add(this.m_olbl_Part_List_Number);
			this.m_oMainTabPage.Controls.Add(this.m_olbl_PCB_Release_Number);
			this.m_oMainTabPage.Controls.Add(this.m_olbl_ProductionDate);
			this.m_oMainTabPage.Controls.Add(this.m_olbl_CanID);
			this.m_oMainTabPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oMainTabPage.Dock")));
			this.m_oMainTabPage.Enabled = ((bool)(resources.GetObject("m_oMainTabPage.Enabled")));
			this.m_oMainTabPage.Font = ((System.Drawing.Font)(resources.GetObject("m_oMainTabPage.Font")));
			this.m_oMainTabPage.ImageIndex = ((int)(resources.GetObject("m_oMainTabPage.ImageIndex")));
			this.m_oMainTabPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oMainTabPage.ImeMode")));
			this.m_oMainTabPage.Location = ((System.Drawing.Point)(resources.GetObject("m_oMainTabPage.Location")));
			this.m_oMainTabPage.Name = "m_oMainTabPage";
			this.m_oMainTabPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainTabPage.RightToLeft")));
			this.m_oMainTabPage.Size = ((System.Drawing.Size)(resources.GetObject("m_oMainTabPage.Size")));
			this.m_oMainTabPage.TabIndex = ((int)(resources.GetObject("m_oMainTabPage.TabIndex")));
			this.m_oMainTabPage.Text = resources.GetString("m_oMainTabPage.Text");
			this.m_oMainTabPage.ToolTipText = resources.GetString("m_oMainTabPage.ToolTipText");
			this.m_oMainTabPage.Visible = ((bool)(resources.GetObject("m_oMainTabPage.Visible")));
			// 
			// m_otxt_Build_Number
			// 
			this.m_otxt_Build_Number.AccessibleDescription = resources.GetString("m_otxt_Build_Number.AccessibleDescription");
			this.m_otxt_Build_Number.AccessibleName = resources.GetString("m_otxt_Build_Number.AccessibleName");
			this.m_otxt_Build_Number.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Build_Number.Anchor")));
			this.m_otxt_Build_Number.AutoSize = ((bool)(resources.GetObject("m_otxt_Build_Number.AutoSize")));
			this.m_otxt_Build_Number.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Build_Number.BackgroundImage")));
			this.m_otxt_Build_Number.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Build_Number.Dock")));
			this.m_otxt_Build_Number.Enabled = ((bool)(resources.GetObject("m_otxt_Build_Number.Enabled")));
			this.m_otxt_Build_Number.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Build_Number.Font")));
			this.m_otxt_Build_Number.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Build_Number.ImeMode")));
			this.m_otxt_Build_Number.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Build_Number.Location")));
			this.m_otxt_Build_Number.MaxLength = ((int)(resources.GetObject("m_otxt_Build_Number.MaxLength")));
			this.m_otxt_Build_Number.Multiline = ((bool)(resources.GetObject("m_otxt_Build_Number.Multiline")));
			this.m_otxt_Build_Number.Name = "m_otxt_Build_Number";
			this.m_otxt_Build_Number.PasswordChar = ((char)(resources.GetObject("m_otxt_Build_Number.PasswordChar")));
			this.m_otxt_Build_Number.ReadOnly = true;
			this.m_otxt_Build_Number.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Build_Number.RightToLeft")));
			this.m_otxt_Build_Number.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Build_Number.ScrollBars")));
			this.m_otxt_Build_Number.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Build_Number.Size")));
			this.m_otxt_Build_Number.TabIndex = ((int)(resources.GetObject("m_otxt_Build_Number.TabIndex")));
			this.m_otxt_Build_Number.Tag = "9";
			this.m_otxt_Build_Number.Text = resources.GetString("m_otxt_Build_Number.Text");
			this.m_otxt_Build_Number.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Build_Number.TextAlign")));
			this.m_otxt_Build_Number.Visible = ((bool)(resources.GetObject("m_otxt_Build_Number.Visible")));
			this.m_otxt_Build_Number.WordWrap = ((bool)(resources.GetObject("m_otxt_Build_Number.WordWrap")));
			// 
			// m_otxt_Build_Type
			// 
			this.m_otxt_Build_Type.AccessibleDescription = resources.GetString("m_otxt_Build_Type.AccessibleDescription");
			this.m_otxt_Build_Type.AccessibleName = resources.GetString("m_otxt_Build_Type.AccessibleName");
			this.m_otxt_Build_Type.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Build_Type.Anchor")));
			this.m_otxt_Build_Type.AutoSize = ((bool)(resources.GetObject("m_otxt_Build_Type.AutoSize")));
			this.m_otxt_Build_Type.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Build_Type.BackgroundImage")));
			this.m_otxt_Build_Type.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Build_Type.Dock")));
			this.m_otxt_Build_Type.Enabled = ((bool)(resources.GetObject("m_otxt_Build_Type.Enabled")));
			this.m_otxt_Build_Type.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Build_Type.Font")));
			this.m_otxt_Build_Type.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Build_Type.ImeMode")));
			this.m_otxt_Build_Type.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Build_Type.Location")));
			this.m_otxt_Build_Type.MaxLength = ((int)(resources.GetObject("m_otxt_Build_Type.MaxLength")));
			this.m_otxt_Build_Type.Multiline = ((bool)(resources.GetObject("m_otxt_Build_Type.Multiline")));
			this.m_otxt_Build_Type.Name = "m_otxt_Build_Type";
			this.m_otxt_Build_Type.PasswordChar = ((char)(resources.GetObject("m_otxt_Build_Type.PasswordChar")));
			this.m_otxt_Build_Type.ReadOnly = true;
			this.m_otxt_Build_Type.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Build_Type.RightToLeft")));
			this.m_otxt_Build_Type.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Build_Type.ScrollBars")));
			this.m_otxt_Build_Type.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Build_Type.Size")));
			this.m_otxt_Build_Type.TabIndex = ((int)(resources.GetObject("m_otxt_Build_Type.TabIndex")));
			this.m_otxt_Build_Type.Tag = "8";
			this.m_otxt_Build_Type.Text = resources.GetString("m_otxt_Build_Type.Text");
			this.m_otxt_Build_Type.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Build_Type.TextAlign")));
			this.m_otxt_Build_Type.Visible = ((bool)(resources.GetObject("m_otxt_Build_Type.Visible")));
			this.m_otxt_Build_Type.WordWrap = ((bool)(resources.GetObject("m_otxt_Build_Type.WordWrap")));
			// 
			// m_otxt_Software_Version
			// 
			this.m_otxt_Software_Version.AccessibleDescription = resources.GetString("m_otxt_Software_Version.AccessibleDescription");
			this.m_otxt_Software_Version.AccessibleName = resources.GetString("m_otxt_Software_Version.AccessibleName");
			this.m_otxt_Software_Version.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Software_Version.Anchor")));
			this.m_otxt_Software_Version.AutoSize = ((bool)(resources.GetObject("m_otxt_Software_Version.AutoSize")));
			this.m_otxt_Software_Version.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Software_Version.BackgroundImage")));
			this.m_otxt_Software_Version.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Software_Version.Dock")));
			this.m_otxt_Software_Version.Enabled = ((bool)(resources.GetObject("m_otxt_Software_Version.Enabled")));
			this.m_otxt_Software_Version.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Software_Version.Font")));
			this.m_otxt_Software_Version.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Software_Version.ImeMode")));
			this.m_otxt_Software_Version.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Software_Version.Location")));
			this.m_otxt_Software_Version.MaxLength = ((int)(resources.GetObject("m_otxt_Software_Version.MaxLength")));
			this.m_otxt_Software_Version.Multiline = ((bool)(resources.GetObject("m_otxt_Software_Version.Multiline")));
			this.m_otxt_Software_Version.Name = "m_otxt_Software_Version";
			this.m_otxt_Software_Version.PasswordChar = ((char)(resources.GetObject("m_otxt_Software_Version.PasswordChar")));
			this.m_otxt_Software_Version.ReadOnly = true;
			this.m_otxt_Software_Version.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Software_Version.RightToLeft")));
			this.m_otxt_Software_Version.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Software_Version.ScrollBars")));
			this.m_otxt_Software_Version.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Software_Version.Size")));
			this.m_otxt_Software_Version.TabIndex = ((int)(resources.GetObject("m_otxt_Software_Version.TabIndex")));
			this.m_otxt_Software_Version.Tag = "7";
			this.m_otxt_Software_Version.Text = resources.GetString("m_otxt_Software_Version.Text");
			this.m_otxt_Software_Version.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Software_Version.TextAlign")));
			this.m_otxt_Software_Version.Visible = ((bool)(resources.GetObject("m_otxt_Software_Version.Visible")));
			this.m_otxt_Software_Version.WordWrap = ((bool)(resources.GetObject("m_otxt_Software_Version.WordWrap")));
			// 
			// m_otxt_Identification_Code
			// 
			this.m_otxt_Identification_Code.AccessibleDescription = resources.GetString("m_otxt_Identification_Code.AccessibleDescription");
			this.m_otxt_Identification_Code.AccessibleName = resources.GetString("m_otxt_Identification_Code.AccessibleName");
			this.m_otxt_Identification_Code.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Identification_Code.Anchor")));
			this.m_otxt_Identification_Code.AutoSize = ((bool)(resources.GetObject("m_otxt_Identification_Code.AutoSize")));
			this.m_otxt_Identification_Code.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Identification_Code.BackgroundImage")));
			this.m_otxt_Identification_Code.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Identification_Code.Dock")));
			this.m_otxt_Identification_Code.Enabled = ((bool)(resources.GetObject("m_otxt_Identification_Code.Enabled")));
			this.m_otxt_Identification_Code.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Identification_Code.Font")));
			this.m_otxt_Identification_Code.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Identification_Code.ImeMode")));
			this.m_otxt_Identification_Code.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Identification_Code.Location")));
			this.m_otxt_Identification_Code.MaxLength = ((int)(resources.GetObject("m_otxt_Identification_Code.MaxLength")));
			this.m_otxt_Identification_Code.Multiline = ((bool)(resources.GetObject("m_otxt_Identification_Code.Multiline")));
			this.m_otxt_Identification_Code.Name = "m_otxt_Identification_Code";
			this.m_otxt_Identification_Code.PasswordChar = ((char)(resources.GetObject("m_otxt_Identification_Code.PasswordChar")));
			this.m_otxt_Identification_Code.ReadOnly = true;
			this.m_otxt_Identification_Code.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Identification_Code.RightToLeft")));
			this.m_otxt_Identification_Code.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Identification_Code.ScrollBars")));
			this.m_otxt_Identification_Code.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Identification_Code.Size")));
			this.m_otxt_Identification_Code.TabIndex = ((int)(resources.GetObject("m_otxt_Identification_Code.TabIndex")));
			this.m_otxt_Identification_Code.Tag = "6";
			this.m_otxt_Identification_Code.Text = resources.GetString("m_otxt_Identification_Code.Text");
			this.m_otxt_Identification_Code.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Identification_Code.TextAlign")));
			this.m_otxt_Identification_Code.Visible = ((bool)(resources.GetObject("m_otxt_Identification_Code.Visible")));
			this.m_otxt_Identification_Code.WordWrap = ((bool)(resources.GetObject("m_otxt_Identification_Code.WordWrap")));
			// 
			// m_otxt_PCB_Identification_Code
			// 
			this.m_otxt_PCB_Identification_Code.AccessibleDescription = resources.GetString("m_otxt_PCB_Identification_Code.AccessibleDescription");
			this.m_otxt_PCB_Identification_Code.AccessibleName = resources.GetString("m_otxt_PCB_Identification_Code.AccessibleName");
			this.m_otxt_PCB_Identification_Code.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_PCB_Identification_Code.Anchor")));
			this.m_otxt_PCB_Identification_Code.AutoSize = ((bool)(resources.GetObject("m_otxt_PCB_Identification_Code.AutoSize")));
			this.m_otxt_PCB_Identification_Code.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_PCB_Identification_Code.BackgroundImage")));
			this.m_otxt_PCB_Identification_Code.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_PCB_Identification_Code.Dock")));
			this.m_otxt_PCB_Identification_Code.Enabled = ((bool)(resources.GetObject("m_otxt_PCB_Identification_Code.Enabled")));
			this.m_otxt_PCB_Identification_Code.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_PCB_Identification_Code.Font")));
			this.m_otxt_PCB_Identification_Code.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_PCB_Identification_Code.ImeMode")));
			this.m_otxt_PCB_Identification_Code.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_PCB_Identification_Code.Location")));
			this.m_otxt_PCB_Identification_Code.MaxLength = ((int)(resources.GetObject("m_otxt_PCB_Identification_Code.MaxLength")));
			this.m_otxt_PCB_Identification_Code.Multiline = ((bool)(resources.GetObject("m_otxt_PCB_Identification_Code.Multiline")));
			this.m_otxt_PCB_Identification_Code.Name = "m_otxt_PCB_Identification_Code";
			this.m_otxt_PCB_Identification_Code.PasswordChar = ((char)(resources.GetObject("m_otxt_PCB_Identification_Code.PasswordChar")));
			this.m_otxt_PCB_Identification_Code.ReadOnly = true;
			this.m_otxt_PCB_Identification_Code.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_PCB_Identification_Code.RightToLeft")));
			this.m_otxt_PCB_Identification_Code.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_PCB_Identification_Code.ScrollBars")));
			this.m_otxt_PCB_Identification_Code.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_PCB_Identification_Code.Size")));
			this.m_otxt_PCB_Identification_Code.TabIndex = ((int)(resources.GetObject("m_otxt_PCB_Identification_Code.TabIndex")));
			this.m_otxt_PCB_Identification_Code.Tag = "5";
			this.m_otxt_PCB_Identification_Code.Text = resources.GetString("m_otxt_PCB_Identification_Code.Text");
			this.m_otxt_PCB_Identification_Code.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_PCB_Identification_Code.TextAlign")));
			this.m_otxt_PCB_Identification_Code.Visible = ((bool)(resources.GetObject("m_otxt_PCB_Identification_Code.Visible")));
			this.m_otxt_PCB_Identification_Code.WordWrap = ((bool)(resources.GetObject("m_otxt_PCB_Identification_Code.WordWrap")));
			// 
			// m_otxt_Part_List_Number
			// 
			this.m_otxt_Part_List_Number.AccessibleDescription = resources.GetString("m_otxt_Part_List_Number.AccessibleDescription");
			this.m_otxt_Part_List_Number.AccessibleName = resources.GetString("m_otxt_Part_List_Number.AccessibleName");
			this.m_otxt_Part_List_Number.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Part_List_Number.Anchor")));
			this.m_otxt_Part_List_Number.AutoSize = ((bool)(resources.GetObject("m_otxt_Part_List_Number.AutoSize")));
			this.m_otxt_Part_List_Number.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Part_List_Number.BackgroundImage")));
			this.m_otxt_Part_List_Number.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Part_List_Number.Dock")));
			this.m_otxt_Part_List_Number.Enabled = ((bool)(resources.GetObject("m_otxt_Part_List_Number.Enabled")));
			this.m_otxt_Part_List_Number.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Part_List_Number.Font")));
			this.m_otxt_Part_List_Number.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Part_List_Number.ImeMode")));
			this.m_otxt_Part_List_Number.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Part_List_Number.Location")));
			this.m_otxt_Part_List_Number.MaxLength = ((int)(resources.GetObject("m_otxt_Part_List_Number.MaxLength")));
			this.m_otxt_Part_List_Number.Multiline = ((bool)(resources.GetObject("m_otxt_Part_List_Number.Multiline")));
			this.m_otxt_Part_List_Number.Name = "m_otxt_Part_List_Number";
			this.m_otxt_Part_List_Number.PasswordChar = ((char)(resources.GetObject("m_otxt_Part_List_Number.PasswordChar")));
			this.m_otxt_Part_List_Number.ReadOnly = true;
			this.m_otxt_Part_List_Number.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Part_List_Number.RightToLeft")));
			this.m_otxt_Part_List_Number.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Part_List_Number.ScrollBars")));
			this.m_otxt_Part_List_Number.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Part_List_Number.Size")));
			this.m_otxt_Part_List_Number.TabIndex = ((int)(resources.GetObject("m_otxt_Part_List_Number.TabIndex")));
			this.m_otxt_Part_List_Number.Tag = "4";
			this.m_otxt_Part_List_Number.Text = resources.GetString("m_otxt_Part_List_Number.Text");
			this.m_otxt_Part_List_Number.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Part_List_Number.TextAlign")));
			this.m_otxt_Part_List_Number.Visible = ((bool)(resources.GetObject("m_otxt_Part_List_Number.Visible")));
			this.m_otxt_Part_List_Number.WordWrap = ((bool)(resources.GetObject("m_otxt_Part_List_Number.WordWrap")));
			// 
			// m_otxt_PCB_Release_Number
			// 
			this.m_otxt_PCB_Release_Number.AccessibleDescription = resources.GetString("m_otxt_PCB_Release_Number.AccessibleDescription");
			this.m_otxt_PCB_Release_Number.AccessibleName = resources.GetString("m_otxt_PCB_Release_Number.AccessibleName");
			this.m_otxt_PCB_Release_Number.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_PCB_Release_Number.Anchor")));
			this.m_otxt_PCB_Release_Number.AutoSize = ((bool)(resources.GetObject("m_otxt_PCB_Release_Number.AutoSize")));
			this.m_otxt_PCB_Release_Number.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_PCB_Release_Number.BackgroundImage")));
			this.m_otxt_PCB_Release_Number.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_PCB_Release_Number.Dock")));
			this.m_otxt_PCB_Release_Number.Enabled = ((bool)(resources.GetObject("m_otxt_PCB_Release_Number.Enabled")));
			this.m_otxt_PCB_Release_Number.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_PCB_Release_Number.Font")));
			this.m_otxt_PCB_Release_Number.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_PCB_Release_Number.ImeMode")));
			this.m_otxt_PCB_Release_Number.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_PCB_Release_Number.Location")));
			this.m_otxt_PCB_Release_Number.MaxLength = ((int)(resources.GetObject("m_otxt_PCB_Release_Number.MaxLength")));
			this.m_otxt_PCB_Release_Number.Multiline = ((bool)(resources.GetObject("m_otxt_PCB_Release_Number.Multiline")));
			this.m_otxt_PCB_Release_Number.Name = "m_otxt_PCB_Release_Number";
			this.m_otxt_PCB_Release_Number.PasswordChar = ((char)(resources.GetObject("m_otxt_PCB_Release_Number.PasswordChar")));
			this.m_otxt_PCB_Release_Number.ReadOnly = true;
			this.m_otxt_PCB_Release_Number.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_PCB_Release_Number.RightToLeft")));
			this.m_otxt_PCB_Release_Number.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_PCB_Release_Number.ScrollBars")));
			this.m_otxt_PCB_Release_Number.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_PCB_Release_Number.Size")));
			this.m_otxt_PCB_Release_Number.TabIndex = ((int)(resources.GetObject("m_otxt_PCB_Release_Number.TabIndex")));
			this.m_otxt_PCB_Release_Number.Tag = "3";
			this.m_otxt_PCB_Release_Number.Text = resources.GetString("m_otxt_PCB_Release_Number.Text");
			this.m_otxt_PCB_Release_Number.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_PCB_Release_Number.TextAlign")));
			this.m_otxt_PCB_Release_Number.Visible = ((bool)(resources.GetObject("m_otxt_PCB_Release_Number.Visible")));
			this.m_otxt_PCB_Release_Number.WordWrap = ((bool)(resources.GetObject("m_otxt_PCB_Release_Number.WordWrap")));
			// 
			// m_otxt_ProductionDate
			// 
			this.m_otxt_ProductionDate.AccessibleDescription = resources.GetString("m_otxt_ProductionDate.AccessibleDescription");
			this.m_otxt_ProductionDate.AccessibleName = resources.GetString("m_otxt_ProductionDate.AccessibleName");
			this.m_otxt_ProductionDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_ProductionDate.Anchor")));
			this.m_otxt_ProductionDate.AutoSize = ((bool)(resources.GetObject("m_otxt_ProductionDate.AutoSize")));
			this.m_otxt_ProductionDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_ProductionDate.BackgroundImage")));
			this.m_otxt_ProductionDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_ProductionDate.Dock")));
			this.m_otxt_ProductionDate.Enabled = ((bool)(resources.GetObject("m_otxt_ProductionDate.Enabled")));
			this.m_otxt_ProductionDate.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_ProductionDate.Font")));
			this.m_otxt_ProductionDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_ProductionDate.ImeMode")));
			this.m_otxt_ProductionDate.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_ProductionDate.Location")));
			this.m_otxt_ProductionDate.MaxLength = ((int)(resources.GetObject("m_otxt_ProductionDate.MaxLength")));
			this.m_otxt_ProductionDate.Multiline = ((bool)(resources.GetObject("m_otxt_ProductionDate.Multiline")));
			this.m_otxt_ProductionDate.Name = "m_otxt_ProductionDate";
			this.m_otxt_ProductionDate.PasswordChar = ((char)(resources.GetObject("m_otxt_ProductionDate.PasswordChar")));
			this.m_otxt_ProductionDate.ReadOnly = true;
			this.m_otxt_ProductionDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_ProductionDate.RightToLeft")));
			this.m_otxt_ProductionDate.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_ProductionDate.ScrollBars")));
			this.m_otxt_ProductionDate.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_ProductionDate.Size")));
			this.m_otxt_ProductionDate.TabIndex = ((int)(resources.GetObject("m_otxt_ProductionDate.TabIndex")));
			this.m_otxt_ProductionDate.Tag = "2";
			this.m_otxt_ProductionDate.Text = resources.GetString("m_otxt_ProductionDate.Text");
			this.m_otxt_ProductionDate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_ProductionDate.TextAlign")));
			this.m_otxt_ProductionDate.Visible = ((bool)(resources.GetObject("m_otxt_ProductionDate.Visible")));
			this.m_otxt_ProductionDate.WordWrap = ((bool)(resources.GetObject("m_otxt_ProductionDate.WordWrap")));
			// 
			// m_otxt_CanID
			// 
			this.m_otxt_CanID.AccessibleDescription = resources.GetString("m_otxt_CanID.AccessibleDescription");
			this.m_otxt_CanID.AccessibleName = resources.GetString("m_otxt_CanID.AccessibleName");
			this.m_otxt_CanID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_CanID.Anchor")));
			this.m_otxt_CanID.AutoSize = ((bool)(resources.GetObject("m_otxt_CanID.AutoSize")));
			this.m_otxt_CanID.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_CanID.BackgroundImage")));
			this.m_otxt_CanID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_CanID.Dock")));
			this.m_otxt_CanID.Enabled = ((bool)(resources.GetObject("m_otxt_CanID.Enabled")));
			this.m_otxt_CanID.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_CanID.Font")));
			this.m_otxt_CanID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_CanID.ImeMode")));
			this.m_otxt_CanID.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_CanID.Location")));
			this.m_otxt_CanID.MaxLength = ((int)(resources.GetObject("m_otxt_CanID.MaxLength")));
			this.m_otxt_CanID.Multiline = ((bool)(resources.GetObject("m_otxt_CanID.Multiline")));
			this.m_otxt_CanID.Name = "m_otxt_CanID";
			this.m_otxt_CanID.PasswordChar = ((char)(resources.GetObject("m_otxt_CanID.PasswordChar")));
			this.m_otxt_CanID.ReadOnly = true;
			this.m_otxt_CanID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_CanID.RightToLeft")));
			this.m_otxt_CanID.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_CanID.ScrollBars")));
			this.m_otxt_CanID.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_CanID.Size")));
			this.m_otxt_CanID.TabIndex = ((int)(resources.GetObject("m_otxt_CanID.TabIndex")));
			this.m_otxt_CanID.Tag = "1";
			this.m_otxt_CanID.Text = resources.GetString("m_otxt_CanID.Text");
			this.m_otxt_CanID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_CanID.TextAlign")));
			this.m_otxt_CanID.Visible = ((bool)(resources.GetObject("m_otxt_CanID.Visible")));
			this.m_otxt_CanID.WordWrap = ((bool)(resources.GetObject("m_otxt_CanID.WordWrap")));
			// 
			// m_olbl_Build_Number
			// 
			this.m_olbl_Build_Number.AccessibleDescription = resources.GetString("m_olbl_Build_Number.AccessibleDescription");
			this.m_olbl_Build_Number.AccessibleName = resources.GetString("m_olbl_Build_Number.AccessibleName");
			this.m_olbl_Build_Number.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Build_Number.Anchor")));
			this.m_olbl_Build_Number.AutoSize = ((bool)(resources.GetObject("m_olbl_Build_Number.AutoSize")));
			this.m_olbl_Build_Number.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Build_Number.Dock")));
			this.m_olbl_Build_Number.Enabled = ((bool)(resources.GetObject("m_olbl_Build_Number.Enabled")));
			this.m_olbl_Build_Number.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Build_Number.Font")));
			this.m_olbl_Build_Number.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Build_Number.Image")));
			this.m_olbl_Build_Number.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Build_Number.ImageAlign")));
			this.m_olbl_Build_Number.ImageIndex = ((int)(resources.GetObject("m_olbl_Build_Number.ImageIndex")));
			this.m_olbl_Build_Number.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Build_Number.ImeMode")));
			this.m_olbl_Build_Number.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Build_Number.Location")));
			this.m_olbl_Build_Number.Name = "m_olbl_Build_Number";
			this.m_olbl_Build_Number.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Build_Number.RightToLeft")));
			this.m_olbl_Build_Number.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Build_Number.Size")));
			this.m_olbl_Build_Number.TabIndex = ((int)(resources.GetObject("m_olbl_Build_Number.TabIndex")));
			this.m_olbl_Build_Number.Text = resources.GetString("m_olbl_Build_Number.Text");
			this.m_olbl_Build_Number.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Build_Number.TextAlign")));
			this.m_olbl_Build_Number.Visible = ((bool)(resources.GetObject("m_olbl_Build_Number.Visible")));
			// 
			// m_olbl_Build_Type
			// 
			this.m_olbl_Build_Type.AccessibleDescription = resources.GetString("m_olbl_Build_Type.AccessibleDescription");
			this.m_olbl_Build_Type.AccessibleName = resources.GetString("m_olbl_Build_Type.AccessibleName");
			this.m_olbl_Build_Type.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Build_Type.Anchor")));
			this.m_olbl_Build_Type.AutoSize = ((bool)(resources.GetObject("m_olbl_Build_Type.AutoSize")));
			this.m_olbl_Build_Type.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Build_Type.Dock")));
			this.m_olbl_Build_Type.Enabled = ((bool)(resources.GetObject("m_olbl_Build_Type.Enabled")));
			this.m_olbl_Build_Type.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Build_Type.Font")));
			this.m_olbl_Build_Type.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Build_Type.Image")));
			this.m_olbl_Build_Type.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Build_Type.ImageAlign")));
			this.m_olbl_Build_Type.ImageIndex = ((int)(resources.GetObject("m_olbl_Build_Type.ImageIndex")));
			this.m_olbl_Build_Type.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Build_Type.ImeMode")));
			this.m_olbl_Build_Type.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Build_Type.Location")));
			this.m_olbl_Build_Type.Name = "m_olbl_Build_Type";
			this.m_olbl_Build_Type.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Build_Type.RightToLeft")));
			this.m_olbl_Build_Type.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Build_Type.Size")));
			this.m_olbl_Build_Type.TabIndex = ((int)(resources.GetObject("m_olbl_Build_Type.TabIndex")));
			this.m_olbl_Build_Type.Text = resources.GetString("m_olbl_Build_Type.Text");
			this.m_olbl_Build_Type.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Build_Type.TextAlign")));
			this.m_olbl_Build_Type.Visible = ((bool)(resources.GetObject("m_olbl_Build_Type.Visible")));
			// 
			// m_olbl_Software_Version
			// 
			this.m_olbl_Software_Version.AccessibleDescription = resources.GetString("m_olbl_Software_Version.AccessibleDescription");
			this.m_olbl_Software_Version.AccessibleName = resources.GetString("m_olbl_Software_Version.AccessibleName");
			this.m_olbl_Software_Version.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Software_Version.Anchor")));
			this.m_olbl_Software_Version.AutoSize = ((bool)(resources.GetObject("m_olbl_Software_Version.AutoSize")));
			this.m_olbl_Software_Version.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Software_Version.Dock")));
			this.m_olbl_Software_Version.Enabled = ((bool)(resources.GetObject("m_olbl_Software_Version.Enabled")));
			this.m_olbl_Software_Version.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Software_Version.Font")));
			this.m_olbl_Software_Version.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Software_Version.Image")));
			this.m_olbl_Software_Version.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Software_Version.ImageAlign")));
			this.m_olbl_Software_Version.ImageIndex = ((int)(resources.GetObject("m_olbl_Software_Version.ImageIndex")));
			this.m_olbl_Software_Version.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Software_Version.ImeMode")));
			this.m_olbl_Software_Version.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Software_Version.Location")));
			this.m_olbl_Software_Version.Name = "m_olbl_Software_Version";
			this.m_olbl_Software_Version.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Software_Version.RightToLeft")));
			this.m_olbl_Software_Version.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Software_Version.Size")));
			this.m_olbl_Software_Version.TabIndex = ((int)(resources.GetObject("m_olbl_Software_Version.TabIndex")));
			this.m_olbl_Software_Version.Text = resources.GetString("m_olbl_Software_Version.Text");
			this.m_olbl_Software_Version.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Software_Version.TextAlign")));
			this.m_olbl_Software_Version.Visible = ((bool)(resources.GetObject("m_olbl_Software_Version.Visible")));
			// 
			// m_olbl_Identification_Code
			// 
			this.m_olbl_Identification_Code.AccessibleDescription = resources.GetString("m_olbl_Identification_Code.AccessibleDescription");
			this.m_olbl_Identification_Code.AccessibleName = resources.GetString("m_olbl_Identification_Code.AccessibleName");
			this.m_olbl_Identification_Code.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Identification_Code.Anchor")));
			this.m_olbl_Identification_Code.AutoSize = ((bool)(resources.GetObject("m_olbl_Identification_Code.AutoSize")));
			this.m_olbl_Identification_Code.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Identification_Code.Dock")));
			this.m_olbl_Identification_Code.Enabled = ((bool)(resources.GetObject("m_olbl_Identification_Code.Enabled")));
			this.m_olbl_Identification_Code.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Identification_Code.Font")));
			this.m_olbl_Identification_Code.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Identification_Code.Image")));
			this.m_olbl_Identification_Code.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Identification_Code.ImageAlign")));
			this.m_olbl_Identification_Code.ImageIndex = ((int)(resources.GetObject("m_olbl_Identification_Code.ImageIndex")));
			this.m_olbl_Identification_Code.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Identification_Code.ImeMode")));
			this.m_olbl_Identification_Code.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Identification_Code.Location")));
			this.m_olbl_Identification_Code.Name = "m_olbl_Identification_Code";
			this.m_olbl_Identification_Code.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Identification_Code.RightToLeft")));
			this.m_olbl_Identification_Code.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Identification_Code.Size")));
			this.m_olbl_Identification_Code.TabIndex = ((int)(resources.GetObject("m_olbl_Identification_Code.TabIndex")));
			this.m_olbl_Identification_Code.Text = resources.GetString("m_olbl_Identification_Code.Text");
			this.m_olbl_Identification_Code.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Identification_Code.TextAlign")));
			this.m_olbl_Identification_Code.Visible = ((bool)(resources.GetObject("m_olbl_Identification_Code.Visible")));
			// 
			// m_olbl_PCB_Identification_Code
			// 
			this.m_olbl_PCB_Identification_Code.AccessibleDescription = resources.GetString("m_olbl_PCB_Identification_Code.AccessibleDescription");
			this.m_olbl_PCB_Identification_Code.AccessibleName = resources.GetString("m_olbl_PCB_Identification_Code.AccessibleName");
			this.m_olbl_PCB_Identification_Code.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_PCB_Identification_Code.Anchor")));
			this.m_olbl_PCB_Identification_Code.AutoSize = ((bool)(resources.GetObject("m_olbl_PCB_Identification_Code.AutoSize")));
			this.m_olbl_PCB_Identification_Code.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_PCB_Identification_Code.Dock")));
			this.m_olbl_PCB_Identification_Code.Enabled = ((bool)(resources.GetObject("m_olbl_PCB_Identification_Code.Enabled")));
			this.m_olbl_PCB_Identification_Code.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_PCB_Identification_Code.Font")));
			this.m_olbl_PCB_Identification_Code.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_PCB_Identification_Code.Image")));
			this.m_olbl_PCB_Identification_Code.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_PCB_Identification_Code.ImageAlign")));
			this.m_olbl_PCB_Identification_Code.ImageIndex = ((int)(resources.GetObject("m_olbl_PCB_Identification_Code.ImageIndex")));
			this.m_olbl_PCB_Identification_Code.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_PCB_Identification_Code.ImeMode")));
			this.m_olbl_PCB_Identification_Code.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_PCB_Identification_Code.Location")));
			this.m_olbl_PCB_Identification_Code.Name = "m_olbl_PCB_Identification_Code";
			this.m_olbl_PCB_Identification_Code.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_PCB_Identification_Code.RightToLeft")));
			this.m_olbl_PCB_Identification_Code.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_PCB_Identification_Code.Size")));
			this.m_olbl_PCB_Identification_Code.TabIndex = ((int)(resources.GetObject("m_olbl_PCB_Identification_Code.TabIndex")));
			this.m_olbl_PCB_Identification_Code.Text = resources.GetString("m_olbl_PCB_Identification_Code.Text");
			this.m_olbl_PCB_Identification_Code.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_PCB_Identification_Code.TextAlign")));
			this.m_olbl_PCB_Identification_Code.Visible = ((bool)(resources.GetObject("m_olbl_PCB_Identification_Code.Visible")));
			// 
			// m_olbl_Part_List_Number
			// 
			this.m_olbl_Part_List_Number.AccessibleDescription = resources.GetString("m_olbl_Part_List_Number.AccessibleDescription");
			this.m_olbl_Part_List_Number.AccessibleName = resources.GetString("m_olbl_Part_List_Number.AccessibleName");
			this.m_olbl_Part_List_Number.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Part_List_Number.Anchor")));
			this.m_olbl_Part_List_Number.AutoSize = ((bool)(resources.GetObject("m_olbl_Part_List_Number.AutoSize")));
			this.m_olbl_Part_List_Number.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Part_List_Number.Dock")));
			this.m_olbl_Part_List_Number.Enabled = ((bool)(resources.GetObject("m_olbl_Part_List_Number.Enabled")));
			this.m_olbl_Part_List_Number.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Part_List_Number.Font")));
			this.m_olbl_Part_List_Number.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Part_List_Number.Image")));
			this.m_olbl_Part_List_Number.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Part_List_Number.ImageAlign")));
			this.m_olbl_Part_List_Number.ImageIndex = ((int)(resources.GetObject("m_olbl_Part_List_Number.ImageIndex")));
			this.m_olbl_Part_List_Number.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Part_List_Number.ImeMode")));
			this.m_olbl_Part_List_Number.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Part_List_Number.Location")));
			this.m_olbl_Part_List_Number.Name = "m_olbl_Part_List_Number";
			this.m_olbl_Part_List_Number.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Part_List_Number.RightToLeft")));
			this.m_olbl_Part_List_Number.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Part_List_Number.Size")));
			this.m_olbl_Part_List_Number.TabIndex = ((int)(resources.GetObject("m_olbl_Part_List_Number.TabIndex")));
			this.m_olbl_Part_List_Number.Text = resources.GetString("m_olbl_Part_List_Number.Text");
			this.m_olbl_Part_List_Number.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Part_List_Number.TextAlign")));
			this.m_olbl_Part_List_Number.Visible = ((bool)(resources.GetObject("m_olbl_Part_List_Number.Visible")));
			// 
			// m_olbl_PCB_Release_Number
			// 
			this.m_olbl_PCB_Release_Number.AccessibleDescription = resources.GetString("m_olbl_PCB_Release_Number.AccessibleDescription");
			this.m_olbl_PCB_Release_Number.AccessibleName = resources.GetString("m_olbl_PCB_Release_Number.AccessibleName");
			this.m_olbl_PCB_Release_Number.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_PCB_Release_Number.Anchor")));
			this.m_olbl_PCB_Release_Number.AutoSize = ((bool)(resources.GetObject("m_olbl_PCB_Release_Number.AutoSize")));
			this.m_olbl_PCB_Release_Number.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_PCB_Release_Number.Dock")));
			this.m_olbl_PCB_Release_Number.Enabled = ((bool)(resources.GetObject("m_olbl_PCB_Release_Number.Enabled")));
			this.m_olbl_PCB_Release_Number.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_PCB_Release_Number.Font")));
			this.m_olbl_PCB_Release_Number.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_PCB_Release_Number.Image")));
			this.m_olbl_PCB_Release_Number.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_PCB_Release_Number.ImageAlign")));
			this.m_olbl_PCB_Release_Number.ImageIndex = ((int)(resources.GetObject("m_olbl_PCB_Release_Number.ImageIndex")));
			this.m_olbl_PCB_Release_Number.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_PCB_Release_Number.ImeMode")));
			this.m_olbl_PCB_Release_Number.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_PCB_Release_Number.Location")));
			this.m_olbl_PCB_Release_Number.Name = "m_olbl_PCB_Release_Number";
			this.m_olbl_PCB_Release_Number.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_PCB_Release_Number.RightToLeft")));
			this.m_olbl_PCB_Release_Number.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_PCB_Release_Number.Size")));
			this.m_olbl_PCB_Release_Number.TabIndex = ((int)(resources.GetObject("m_olbl_PCB_Release_Number.TabIndex")));
			this.m_olbl_PCB_Release_Number.Text = resources.GetString("m_olbl_PCB_Release_Number.Text");
			this.m_olbl_PCB_Release_Number.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_PCB_Release_Number.TextAlign")));
			this.m_olbl_PCB_Release_Number.Visible = ((bool)(resources.GetObject("m_olbl_PCB_Release_Number.Visible")));
			// 
			// m_olbl_ProductionDate
			// 
			this.m_olbl_ProductionDate.AccessibleDescription = resources.GetString("m_olbl_ProductionDate.AccessibleDescription");
			this.m_olbl_ProductionDate.AccessibleName = resources.GetString("m_olbl_ProductionDate.AccessibleName");
			this.m_olbl_ProductionDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_ProductionDate.Anchor")));
			this.m_olbl_ProductionDate.AutoSize = ((bool)(resources.GetObject("m_olbl_ProductionDate.AutoSize")));
			this.m_olbl_ProductionDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_ProductionDate.Dock")));
			this.m_olbl_ProductionDate.Enabled = ((bool)(resources.GetObject("m_olbl_ProductionDate.Enabled")));
			this.m_olbl_ProductionDate.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_ProductionDate.Font")));
			this.m_olbl_ProductionDate.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_ProductionDate.Image")));
			this.m_olbl_ProductionDate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ProductionDate.ImageAlign")));
			this.m_olbl_ProductionDate.ImageIndex = ((int)(resources.GetObject("m_olbl_ProductionDate.ImageIndex")));
			this.m_olbl_ProductionDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_ProductionDate.ImeMode")));
			this.m_olbl_ProductionDate.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_ProductionDate.Location")));
			this.m_olbl_ProductionDate.Name = "m_olbl_ProductionDate";
			this.m_olbl_ProductionDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_ProductionDate.RightToLeft")));
			this.m_olbl_ProductionDate.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_ProductionDate.Size")));
			this.m_olbl_ProductionDate.TabIndex = ((int)(resources.GetObject("m_olbl_ProductionDate.TabIndex")));
			this.m_olbl_ProductionDate.Text = resources.GetString("m_olbl_ProductionDate.Text");
			this.m_olbl_ProductionDate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ProductionDate.TextAlign")));
			this.m_olbl_ProductionDate.Visible = ((bool)(resources.GetObject("m_olbl_ProductionDate.Visible")));
			// 
			// m_olbl_CanID
			// 
			this.m_olbl_CanID.AccessibleDescription = resources.GetString("m_olbl_CanID.AccessibleDescription");
			this.m_olbl_CanID.AccessibleName = resources.GetString("m_olbl_CanID.AccessibleName");
			this.m_olbl_CanID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_CanID.Anchor")));
			this.m_olbl_CanID.AutoSize = ((bool)(resources.GetObject("m_olbl_CanID.AutoSize")));
			this.m_olbl_CanID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_CanID.Dock")));
			this.m_olbl_CanID.Enabled = ((bool)(resources.GetObject("m_olbl_CanID.Enabled")));
			this.m_olbl_CanID.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_CanID.Font")));
			this.m_olbl_CanID.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_CanID.Image")));
			this.m_olbl_CanID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_CanID.ImageAlign")));
			this.m_olbl_CanID.ImageIndex = ((int)(resources.GetObject("m_olbl_CanID.ImageIndex")));
			this.m_olbl_CanID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_CanID.ImeMode")));
			this.m_olbl_CanID.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_CanID.Location")));
			this.m_olbl_CanID.Name = "m_olbl_CanID";
			this.m_olbl_CanID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_CanID.RightToLeft")));
			this.m_olbl_CanID.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_CanID.Size")));
			this.m_olbl_CanID.TabIndex = ((int)(resources.GetObject("m_olbl_CanID.TabIndex")));
			this.m_olbl_CanID.Text = resources.GetString("m_olbl_CanID.Text");
			this.m_olbl_CanID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_CanID.TextAlign")));
			this.m_olbl_CanID.Visible = ((bool)(resources.GetObject("m_olbl_CanID.Visible")));
			// 
			// m_oCompareButton
			// 
			this.m_oCompareButton.AccessibleDescription = resources.GetString("m_oCompareButton.AccessibleDescription");
			this.m_oCompareButton.AccessibleName = resources.GetString("m_oCompareButton.AccessibleName");
			this.m_oCompareButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCompareButton.Anchor")));
			this.m_oCompareButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCompareButton.BackgroundImage")));
			this.m_oCompareButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCompareButton.Dock")));
			this.m_oCompareButton.Enabled = ((bool)(resources.GetObject("m_oCompareButton.Enabled")));
			this.m_oCompareButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oCompareButton.FlatStyle")));
			this.m_oCompareButton.Font = ((System.Drawing.Font)(resources.GetObject("m_oCompareButton.Font")));
			this.m_oCompareButton.Image = ((System.Drawing.Image)(resources.GetObject("m_oCompareButton.Image")));
			this.m_oCompareButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCompareButton.ImageAlign")));
			this.m_oCompareButton.ImageIndex = ((int)(resources.GetObject("m_oCompareButton.ImageIndex")));
			this.m_oCompareButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCompareButton.ImeMode")));
			this.m_oCompareButton.Location = ((System.Drawing.Point)(resources.GetObject("m_oCompareButton.Location")));
			this.m_oCompareButton.Name = "m_oCompareButton";
			this.m_oCompareButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCompareButton.RightToLeft")));
			this.m_oCompareButton.Size = ((System.Drawing.Size)(resources.GetObject("m_oCompareButton.Size")));
			this.m_oCompareButton.TabIndex = ((int)(resources.GetObject("m_oCompareButton.TabIndex")));
			this.m_oCompareButton.Text = resources.GetString("m_oCompareButton.Text");
			this.m_oCompareButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCompareButton.TextAlign")));
			this.m_oCompareButton.Visible = ((bool)(resources.GetObject("m_oCompareButton.Visible")));
			// 
			// m_oCancel
			// 
			this.m_oCancel.AccessibleDescription = resources.GetString("m_oCancel.AccessibleDescription");
			this.m_oCancel.AccessibleName = resources.GetString("m_oCancel.AccessibleName");
			this.m_oCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCancel.Anchor")));
			this.m_oCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCancel.BackgroundImage")));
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
			// CModulePassports
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_oPassport);
			this.Controls.Add(this.m_oCompareButton);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CModulePassports";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CModulePassports_Closing);
			this.Load += new System.EventHandler(this.CModulePassports_Load);
			this.m_oPassport.ResumeLayout(false);
			this.m_oMainTabControl.ResumeLayout(false);
			this.m_oMainTabPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void CModulePassports_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_oModulesWithPassports != null)
				m_oModulesWithPassports.Clear();
			m_oModulesWithPassports = null;
		}

		private void CModulePassports_Load(object sender, System.EventArgs e)
		{
			int iModuleCount = 0;
			int iModulesWithPassportsCount = m_oModulesWithPassports.Count;
			TabPage oTabPage = m_oMainTabPage;
			DateTime oDate = new DateTime(BRATEZA.PanelConfig.CommunicationCommon.CMessageRules.m_oBaseDateTime.Ticks);
			System.Globalization.CultureInfo oCulture = BRATEZA.PanelConfig.Common.CCultureRelated.GetSpecificCulture(System.Threading.Thread.CurrentThread.CurrentUICulture);
			String sHexeDate = oDate.ToString("D", oCulture);
			this.Text = m_oEnv.m_sGeneralCaption;
			for(iModuleCount=0; iModuleCount<iModulesWithPassportsCount; iModuleCount++)
			{
				int iCounter = 0;
                BRATEZA.PanelConfig.Common.CTreeNode oModule = (BRATEZA.PanelConfig.Common.CTreeNode)m_oModulesWithPassports[iModuleCount];
                CAutoDectectionClassState oClassState = (CAutoDectectionClassState)oModule.GetValueOfKey(CommunicationStateObject);
				BRATEZA.PanelConfig.TransferToolMessages.CPassport oPassport = oClassState.Passport;
				if (iModuleCount != 0)
				{
					oTabPage = new TabPage ();
					m_oMainTabControl.TabPages.Add(oTabPage);
					for (iCounter=0; iCounter<m_oMainTabPage.Controls.Count; iCounter++)
					{
						Control oControl = m_oMainTabPage.Controls[iCounter];
						Control oNewControl = null;
						if (oControl.ToString().StartsWith("System.Windows.Forms.Label"))
						{
							oNewControl = new Label ();
							oNewControl.Text = oControl.Text;
						}
						else if (oControl.ToString().StartsWith("System.Windows.Forms.TextBox"))
						{
							oNewControl = new TextBox ();
							oNewControl.Tag = oControl.Tag;
							((TextBox)oNewControl).ReadOnly = ((TextBox)oControl).ReadOnly;
						}
						else if (oControl.ToString().StartsWith("System.Windows.Forms.Button"))
						{
							oNewControl = new Button ();
							oNewControl.Text = oControl.Text;
						}
						if (oNewControl != null) 
						{
							oNewControl.Size = new Size (oControl.Size.Width, oControl.Size.Height);
							oNewControl.Location = new Point (oControl.Location.X, oControl.Location.Y);
							oTabPage.Controls.Add(oNewControl);
						}
					}
				}
				else 
					oTabPage = m_oMainTabPage;
				for(iCounter=0; iCounter<oTabPage.Controls.Count; iCounter++)
				{
					oTabPage.Tag = oModule;
					oTabPage.Text = oModule.m_sDisplayName;
					Control oControl = oTabPage.Controls[iCounter];
					if (oControl.ToString().StartsWith("System.Windows.Forms.TextBox"))
					{
						switch (oControl.Tag.ToString())
						{
							case "1":
								oControl.Text = oPassport.CANID;
								break;
							case "2":
								if (sHexeDate != oPassport.ProductionDate.ToString("D", oCulture))
									oControl.Text = oPassport.ProductionDate.ToString("D", oCulture);
								else
									oControl.Text = "";
								break;
							case "3":
								oControl.Text = oPassport.PCBReleaseNumber;
								break;
							case "4":
								oControl.Text = oPassport.PartListReleaseNumber;
								break;
							case "5":
								oControl.Text = oPassport.PCBIdentifier;
								break;
							case "6":
								oControl.Text = oPassport.IdentificationCode;
								break;
							case "7":
								oControl.Text = oPassport.SoftwareVersion;
								break;
							case "8":
								oControl.Text = oPassport.BuildType;
								break;
							case "9":
								oControl.Text = oPassport.BuildVersion;
								break;
						}
					}
				}
			}

			m_oCompareButton.Visible = m_bAllowCompare;
			m_oCompareButton.Enabled = m_bAllowCompare;
			this.Refresh();
		}

		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			this.Close ();
		}
	}
}
