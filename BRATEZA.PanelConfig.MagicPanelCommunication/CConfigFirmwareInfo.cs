/*
 * Shows a dialog with one tab per row of a DataTable, in either a configuration layout or a
 * firmware layout chosen by the constructor flag. The constructor keeps only the tab page for the
 * chosen layout and stores the table. On Load the form is resized, and FillData copies that page
 * once for every row after the first and fills each page from its own row. Each TextBox and
 * CheckBox carries a column index in its Tag, which is how cells reach controls. FillUpComboBox
 * offers row indices to a caller's combo box, and the OK button closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
    /// <summary>
    /// Summary description for ConfigFirmwareInfo.
    /// </summary>
    public class CConfigFirmwareInfo : CGeneralForm
    {
        private System.Windows.Forms.GroupBox m_oMainGroupBox;
        private System.Windows.Forms.TabControl m_oMainTabControl;
        private System.Windows.Forms.TabPage m_oConfigInfoTabControl;
        private System.Windows.Forms.TabPage m_oFirmWareInfoTabControl;
        /// <summary>
        /// Template page for FillData: the page kept for the chosen mode, which shows row 0 and is
        /// copied for every later row.
        /// </summary>
        private System.Windows.Forms.TabPage m_oMainTabPage;
        private System.Windows.Forms.Label m_olbl_GenratedTime;
        private System.Windows.Forms.Label m_olbl_LastDownloaded;
        private System.Windows.Forms.Label m_olbl_LastUploaded;
        private System.Windows.Forms.Label m_olbl_Activated;
        private System.Windows.Forms.Label m_olbl_TimeZone;
        private System.Windows.Forms.Label m_olbl_SizeInFlash;
        private System.Windows.Forms.TextBox m_otxt_GenratedTime;
        private System.Windows.Forms.TextBox m_otxt_LastDownloaded;
        private System.Windows.Forms.TextBox m_otxt_LastUploaded;
        private System.Windows.Forms.TextBox m_otxt_Activated;
        private System.Windows.Forms.TextBox m_otxt_TimeZone;
        private System.Windows.Forms.TextBox m_otxt_SizeInFlash;
        private System.Windows.Forms.Label m_olbl_SizeRemaining;
        private System.Windows.Forms.Label m_olbl_DataVersion;
        private System.Windows.Forms.Label m_olbl_CofigName;
        private System.Windows.Forms.Label m_olbl_StreamFileName;
        private System.Windows.Forms.TextBox m_otxt_SizeRemaining;
        private System.Windows.Forms.TextBox m_otxt_DataVersion;
        private System.Windows.Forms.TextBox m_otxt_CofigName;
        private System.Windows.Forms.TextBox m_otxt_StreamFileName;
        private System.Windows.Forms.TextBox m_otxt_Generator;
        private System.Windows.Forms.Label m_olbl_Generator;
        private System.Windows.Forms.CheckBox m_ochk_CurrentAvtive;
        private System.Windows.Forms.CheckBox m_olbl_RebootActive;
        private System.Windows.Forms.Label m_olbl_Status;
        private System.Windows.Forms.Label m_olbl_Version;
        private System.Windows.Forms.Label m_olbl_BuildDate;
        private System.Windows.Forms.Label m_olbl_DownLoadDate;
        private System.Windows.Forms.Label m_olbl_ConfigVersion;
        private System.Windows.Forms.Label m_olbl_Size;
        private System.Windows.Forms.Label m_olbl_InformationText;
        private System.Windows.Forms.CheckBox m_ochk_SwitchPossibleOrNot;
        private System.Windows.Forms.TextBox m_otxt_Status;
        private System.Windows.Forms.TextBox m_otxt_Version;
        private System.Windows.Forms.TextBox m_otxt_BuildDate;
        private System.Windows.Forms.TextBox m_otxt_DownLoadDate;
        private System.Windows.Forms.TextBox m_otxt_ConfigVersion;
        private System.Windows.Forms.TextBox m_otxt_Size;
        private System.Windows.Forms.TextBox m_otxt_InformationText;
        private System.Windows.Forms.Button m_ocmd_OK;
        /// <summary>
        /// True selects the configuration layout and the taller sizes; false selects the firmware
        /// layout, where FillUpComboBox lists only flagged rows.
        /// </summary>
        private bool m_bConfigMode;
        private System.Windows.Forms.Label m_oLoaclWarning;
        /// <summary>
        /// Source rows, one tab each; TextBox and CheckBox Tags are column indices into its
        /// columns.
        /// </summary>
        private System.Data.DataTable m_oDataTable;
        private System.ComponentModel.IContainer components = null;

        public CConfigFirmwareInfo(CEnvironmentClass oEnv, bool bConfigMode, System.Data.DataTable oData)	: base(oEnv)
		{
			//
			// Required designer variables
			//
            InitializeComponent();

            m_oMainTabPage = null;
            m_bConfigMode = bConfigMode;
            
            // Removing the unused page here matters because FillData adds its copies to this same
            // tab control, so only the chosen layout appears; with bConfigMode true the kept page
            // uses Tags 1 to 13.
            if (m_bConfigMode)
            {
                m_oMainTabPage = m_oConfigInfoTabControl;
                m_oMainTabControl.TabPages.Remove(m_oFirmWareInfoTabControl);
            }
            else 
            {
                m_oMainTabPage = m_oFirmWareInfoTabControl;
                m_oMainTabControl.TabPages.Remove(m_oConfigInfoTabControl);
            }
            m_oDataTable = oData;
		}

		/// <summary>
		/// Designer constructor: it leaves m_bConfigMode false and sets neither the data table nor
		/// the template page, which only the other constructor supplies.
		/// </summary>
		public CConfigFirmwareInfo() 
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is false when called from a finalizer, and then the managed components
			// must not be touched.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(CConfigFirmwareInfo));
            this.m_oMainGroupBox = new System.Windows.Forms.GroupBox();
            this.m_oMainTabControl = new System.Windows.Forms.TabControl();
            this.m_oConfigInfoTabControl = new System.Windows.Forms.TabPage();
            this.m_olbl_RebootActive = new System.Windows.Forms.CheckBox();
            this.m_ochk_CurrentAvtive = new System.Windows.Forms.CheckBox();
            this.m_otxt_Generator = new System.Windows.Forms.TextBox();
            this.m_olbl_Generator = new System.Windows.Forms.Label();
            this.m_otxt_StreamFileName = new System.Windows.Forms.TextBox();
            this.m_otxt_CofigName = new System.Windows.Forms.TextBox();
            this.m_otxt_DataVersion = new System.Windows.Forms.TextBox();
            this.m_otxt_SizeRemaining = new System.Windows.Forms.TextBox();
            this.m_olbl_StreamFileName = new System.Windows.Forms.Label();
            this.m_olbl_CofigName = new System.Windows.Forms.Label();
            this.m_olbl_DataVersion = new System.Windows.Forms.Label();
            this.m_olbl_SizeRemaining = new System.Windows.Forms.Label();
            this.m_otxt_SizeInFlash = new System.Windows.Forms.TextBox();
            this.m_otxt_TimeZone = new System.Windows.Forms.TextBox();
            this.m_otxt_Activated = new System.Windows.Forms.TextBox();
            this.m_otxt_LastUploaded = new System.Windows.Forms.TextBox();
            this.m_otxt_LastDownloaded = new System.Windows.Forms.TextBox();
            this.m_otxt_GenratedTime = new System.Windows.Forms.TextBox();
            this.m_olbl_SizeInFlash = new System.Windows.Forms.Label();
            this.m_olbl_TimeZone = new System.Windows.Forms.Label();
            this.m_olbl_Activated = new System.Windows.Forms.Label();
            this.m_olbl_LastUploaded = new System.Windows.Forms.Label();
            this.m_olbl_LastDownloaded = new System.Windows.Forms.Label();
            this.m_olbl_GenratedTime = new System.Windows.Forms.Label();
            this.m_oFirmWareInfoTabControl = new System.Windows.Forms.TabPage();
            this.m_otxt_InformationText = new System.Windows.Forms.TextBox();
            this.m_otxt_Size = new System.Windows.Forms.TextBox();
            this.m_otxt_ConfigVersion = new System.Windows.Forms.TextBox();
            this.m_otxt_DownLoadDate = new System.Windows.Forms.TextBox();
            this.m_otxt_BuildDate = new System.Windows.Forms.TextBox();
            this.m_otxt_Version = new System.Windows.Forms.TextBox();
            this.m_otxt_Status = new System.Windows.Forms.TextBox();
            this.m_ochk_SwitchPossibleOrNot = new System.Windows.Forms.CheckBox();
            this.m_olbl_InformationText = new System.Windows.Forms.Label();
            this.m_olbl_Size = new System.Windows.Forms.Label();
            this.m_olbl_ConfigVersion = new System.Windows.Forms.Label();
            this.m_olbl_DownLoadDate = new System.Windows.Forms.Label();
            this.m_olbl_BuildDate = new System.Windows.Forms.Label();
            this.m_olbl_Version = new System.Windows.Forms.Label();
            this.m_olbl_Status = new System.Windows.Forms.Label();
            this.m_ocmd_OK = new System.Windows.Forms.Button();
            this.m_oLoaclWarning = new System.Windows.Forms.Label();
            this.m_oMainGroupBox.SuspendLayout();
            this.m_oMainTabControl.SuspendLayout();
            this.m_oConfigInfoTabControl.SuspendLayout();
            this.m_oFirmWareInfoTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_oMainGroupBox
            // 
            this.m_oMainGroupBox.AccessibleDescription = ((string)(res.GetObject("m_oMainGroupBox.AccessibleDescription")));
            this.m_oMainGroupBox.AccessibleName = ((string)(res.GetObject("m_oMainGroupBox.AccessibleName")));
            this.m_oMainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_oMainGroupBox.Anchor")));
            this.m_oMainGroupBox.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_oMainGroupBox.BackgroundImage")));
            this.m_oMainGroupBox.Controls.Add(this.m_oMainTabControl);
            this.m_oMainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_oMainGroupBox.Dock")));
            this.m_oMainGroupBox.Enabled = ((bool)(res.GetObject("m_oMainGroupBox.Enabled")));
            this.m_oMainGroupBox.Font = ((System.Drawing.Font)(res.GetObject("m_oMainGroupBox.Font")));
            this.m_oMainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_oMainGroupBox.ImeMode")));
            this.m_oMainGroupBox.Location = ((System.Drawing.Point)(res.GetObject("m_oMainGroupBox.Location")));
            this.m_oMainGroupBox.Name = "m_oMainGroupBox";
            this.m_oMainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_oMainGroupBox.RightToLeft")));
            this.m_oMainGroupBox.Size = ((System.Drawing.Size)(res.GetObject("m_oMainGroupBox.Size")));
            this.m_oMainGroupBox.TabIndex = ((int)(res.GetObject("m_oMainGroupBox.TabIndex")));
            this.m_oMainGroupBox.TabStop = false;
            this.m_oMainGroupBox.Text = res.GetString("m_oMainGroupBox.Text");
            this.m_oMainGroupBox.Visible = ((bool)(res.GetObject("m_oMainGroupBox.Visible")));
            // 
            // m_oMainTabControl
            // 
            this.m_oMainTabControl.AccessibleDescription = ((string)(res.GetObject("m_oMainTabControl.AccessibleDescription")));
            this.m_oMainTabControl.AccessibleName = ((string)(res.GetObject("m_oMainTabControl.AccessibleName")));
            this.m_oMainTabControl.Alignment = ((System.Windows.Forms.TabAlignment)(res.GetObject("m_oMainTabControl.Alignment")));
            this.m_oMainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_oMainTabControl.Anchor")));
            this.m_oMainTabControl.Appearance = ((System.Windows.Forms.TabAppearance)(res.GetObject("m_oMainTabControl.Appearance")));
            this.m_oMainTabControl.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_oMainTabControl.BackgroundImage")));
            this.m_oMainTabControl.Controls.Add(this.m_oConfigInfoTabControl);
            this.m_oMainTabControl.Controls.Add(this.m_oFirmWareInfoTabControl);
            this.m_oMainTabControl.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_oMainTabControl.Dock")));
            this.m_oMainTabControl.Enabled = ((bool)(res.GetObject("m_oMainTabControl.Enabled")));
            this.m_oMainTabControl.Font = ((System.Drawing.Font)(res.GetObject("m_oMainTabControl.Font")));
            this.m_oMainTabControl.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_oMainTabControl.ImeMode")));
            this.m_oMainTabControl.ItemSize = ((System.Drawing.Size)(res.GetObject("m_oMainTabControl.ItemSize")));
            this.m_oMainTabControl.Location = ((System.Drawing.Point)(res.GetObject("m_oMainTabControl.Location")));
            this.m_oMainTabControl.Name = "m_oMainTabControl";
            this.m_oMainTabControl.Padding = ((System.Drawing.Point)(res.GetObject("m_oMainTabControl.Padding")));
            this.m_oMainTabControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_oMainTabControl.RightToLeft")));
            this.m_oMainTabControl.SelectedIndex = 0;
            this.m_oMainTabControl.ShowToolTips = ((bool)(res.GetObject("m_oMainTabControl.ShowToolTips")));
            this.m_oMainTabControl.Size = ((System.Drawing.Size)(res.GetObject("m_oMainTabControl.Size")));
            this.m_oMainTabControl.TabIndex = ((int)(res.GetObject("m_oMainTabControl.TabIndex")));
            this.m_oMainTabControl.Text = res.GetString("m_oMainTabControl.Text");
            this.m_oMainTabControl.Visible = ((bool)(res.GetObject("m_oMainTabControl.Visible")));
            // 
            // m_oConfigInfoTabControl
            // 
            this.m_oConfigInfoTabControl.AccessibleDescription = ((string)(res.GetObject("m_oConfigInfoTabControl.AccessibleDescription")));
            this.m_oConfigInfoTabControl.AccessibleName = ((string)(res.GetObject("m_oConfigInfoTabControl.AccessibleName")));
            this.m_oConfigInfoTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_oConfigInfoTabControl.Anchor")));
            this.m_oConfigInfoTabControl.AutoScroll = ((bool)(res.GetObject("m_oConfigInfoTabControl.AutoScroll")));
            this.m_oConfigInfoTabControl.AutoScrollMargin = ((System.Drawing.Size)(res.GetObject("m_oConfigInfoTabControl.AutoScrollMargin")));
            this.m_oConfigInfoTabControl.AutoScrollMinSize = ((System.Drawing.Size)(res.GetObject("m_oConfigInfoTabControl.AutoScrollMinSize")));
            this.m_oConfigInfoTabControl.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_oConfigInfoTabControl.BackgroundImage")));
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_RebootActive);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_ochk_CurrentAvtive);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_otxt_Generator);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_Generator);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_otxt_StreamFileName);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_otxt_CofigName);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_otxt_DataVersion);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_otxt_SizeRemaining);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_StreamFileName);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_CofigName);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_DataVersion);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_SizeRemaining);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_otxt_SizeInFlash);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_otxt_TimeZone);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_otxt_Activated);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_otxt_LastUploaded);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_otxt_LastDownloaded);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_otxt_GenratedTime);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_SizeInFlash);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_TimeZone);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_Activated);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_LastUploaded);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_LastDownloaded);
            this.m_oConfigInfoTabControl.Controls.Add(this.m_olbl_GenratedTime);
            this.m_oConfigInfoTabControl.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_oConfigInfoTabControl.Dock")));
            this.m_oConfigInfoTabControl.Enabled = ((bool)(res.GetObject("m_oConfigInfoTabControl.Enabled")));
            this.m_oConfigInfoTabControl.Font = ((System.Drawing.Font)(res.GetObject("m_oConfigInfoTabControl.Font")));
            this.m_oConfigInfoTabControl.ImageIndex = ((int)(res.GetObject("m_oConfigInfoTabControl.ImageIndex")));
            this.m_oConfigInfoTabControl.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_oConfigInfoTabControl.ImeMode")));
            this.m_oConfigInfoTabControl.Location = ((System.Drawing.Point)(res.GetObject("m_oConfigInfoTabControl.Location")));
            this.m_oConfigInfoTabControl.Name = "m_oConfigInfoTabControl";
            this.m_oConfigInfoTabControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_oConfigInfoTabControl.RightToLeft")));
            this.m_oConfigInfoTabControl.Size = ((System.Drawing.Size)(res.GetObject("m_oConfigInfoTabControl.Size")));
            this.m_oConfigInfoTabControl.TabIndex = ((int)(res.GetObject("m_oConfigInfoTabControl.TabIndex")));
            this.m_oConfigInfoTabControl.Text = res.GetString("m_oConfigInfoTabControl.Text");
            this.m_oConfigInfoTabControl.ToolTipText = res.GetString("m_oConfigInfoTabControl.ToolTipText");
            this.m_oConfigInfoTabControl.Visible = ((bool)(res.GetObject("m_oConfigInfoTabControl.Visible")));
            // 
            // m_olbl_RebootActive
            // 
            this.m_olbl_RebootActive.AccessibleDescription = ((string)(res.GetObject("m_olbl_RebootActive.AccessibleDescription")));
            this.m_olbl_RebootActive.AccessibleName = ((string)(res.GetObject("m_olbl_RebootActive.AccessibleName")));
            this.m_olbl_RebootActive.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_RebootActive.Anchor")));
            this.m_olbl_RebootActive.Appearance = ((System.Windows.Forms.Appearance)(res.GetObject("m_olbl_RebootActive.Appearance")));
            this.m_olbl_RebootActive.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_olbl_RebootActive.BackgroundImage")));
            this.m_olbl_RebootActive.CheckAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_RebootActive.CheckAlign")));
            this.m_olbl_RebootActive.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_RebootActive.Dock")));
            this.m_olbl_RebootActive.Enabled = ((bool)(res.GetObject("m_olbl_RebootActive.Enabled")));
            this.m_olbl_RebootActive.FlatStyle = ((System.Windows.Forms.FlatStyle)(res.GetObject("m_olbl_RebootActive.FlatStyle")));
            this.m_olbl_RebootActive.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_RebootActive.Font")));
            this.m_olbl_RebootActive.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_RebootActive.Image")));
            this.m_olbl_RebootActive.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_RebootActive.ImageAlign")));
            this.m_olbl_RebootActive.ImageIndex = ((int)(res.GetObject("m_olbl_RebootActive.ImageIndex")));
            this.m_olbl_RebootActive.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_RebootActive.ImeMode")));
            this.m_olbl_RebootActive.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_RebootActive.Location")));
            this.m_olbl_RebootActive.Name = "m_olbl_RebootActive";
            this.m_olbl_RebootActive.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_RebootActive.RightToLeft")));
            this.m_olbl_RebootActive.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_RebootActive.Size")));
            this.m_olbl_RebootActive.TabIndex = ((int)(res.GetObject("m_olbl_RebootActive.TabIndex")));
            this.m_olbl_RebootActive.Tag = "13";
            this.m_olbl_RebootActive.Text = res.GetString("m_olbl_RebootActive.Text");
            this.m_olbl_RebootActive.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_RebootActive.TextAlign")));
            this.m_olbl_RebootActive.Visible = ((bool)(res.GetObject("m_olbl_RebootActive.Visible")));
            // 
            // m_ochk_CurrentAvtive
            // 
            this.m_ochk_CurrentAvtive.AccessibleDescription = ((string)(res.GetObject("m_ochk_CurrentAvtive.AccessibleDescription")));
            this.m_ochk_CurrentAvtive.AccessibleName = ((string)(res.GetObject("m_ochk_CurrentAvtive.AccessibleName")));
            this.m_ochk_CurrentAvtive.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_ochk_CurrentAvtive.Anchor")));
            this.m_ochk_CurrentAvtive.Appearance = ((System.Windows.Forms.Appearance)(res.GetObject("m_ochk_CurrentAvtive.Appearance")));
            this.m_ochk_CurrentAvtive.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_ochk_CurrentAvtive.BackgroundImage")));
            this.m_ochk_CurrentAvtive.CheckAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_ochk_CurrentAvtive.CheckAlign")));
            this.m_ochk_CurrentAvtive.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_ochk_CurrentAvtive.Dock")));
            this.m_ochk_CurrentAvtive.Enabled = ((bool)(res.GetObject("m_ochk_CurrentAvtive.Enabled")));
            this.m_ochk_CurrentAvtive.FlatStyle = ((System.Windows.Forms.FlatStyle)(res.GetObject("m_ochk_CurrentAvtive.FlatStyle")));
            this.m_ochk_CurrentAvtive.Font = ((System.Drawing.Font)(res.GetObject("m_ochk_CurrentAvtive.Font")));
            this.m_ochk_CurrentAvtive.Image = ((System.Drawing.Image)(res.GetObject("m_ochk_CurrentAvtive.Image")));
            this.m_ochk_CurrentAvtive.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_ochk_CurrentAvtive.ImageAlign")));
            this.m_ochk_CurrentAvtive.ImageIndex = ((int)(res.GetObject("m_ochk_CurrentAvtive.ImageIndex")));
            this.m_ochk_CurrentAvtive.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_ochk_CurrentAvtive.ImeMode")));
            this.m_ochk_CurrentAvtive.Location = ((System.Drawing.Point)(res.GetObject("m_ochk_CurrentAvtive.Location")));
            this.m_ochk_CurrentAvtive.Name = "m_ochk_CurrentAvtive";
            this.m_ochk_CurrentAvtive.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_ochk_CurrentAvtive.RightToLeft")));
            this.m_ochk_CurrentAvtive.Size = ((System.Drawing.Size)(res.GetObject("m_ochk_CurrentAvtive.Size")));
            this.m_ochk_CurrentAvtive.TabIndex = ((int)(res.GetObject("m_ochk_CurrentAvtive.TabIndex")));
            this.m_ochk_CurrentAvtive.Tag = "12";
            this.m_ochk_CurrentAvtive.Text = res.GetString("m_ochk_CurrentAvtive.Text");
            this.m_ochk_CurrentAvtive.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_ochk_CurrentAvtive.TextAlign")));
            this.m_ochk_CurrentAvtive.Visible = ((bool)(res.GetObject("m_ochk_CurrentAvtive.Visible")));
            // 
            // m_otxt_Generator
            // 
            this.m_otxt_Generator.AccessibleDescription = ((string)(res.GetObject("m_otxt_Generator.AccessibleDescription")));
            this.m_otxt_Generator.AccessibleName = ((string)(res.GetObject("m_otxt_Generator.AccessibleName")));
            this.m_otxt_Generator.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_Generator.Anchor")));
            this.m_otxt_Generator.AutoSize = ((bool)(res.GetObject("m_otxt_Generator.AutoSize")));
            this.m_otxt_Generator.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_Generator.BackgroundImage")));
            this.m_otxt_Generator.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_Generator.Dock")));
            this.m_otxt_Generator.Enabled = ((bool)(res.GetObject("m_otxt_Generator.Enabled")));
            this.m_otxt_Generator.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_Generator.Font")));
            this.m_otxt_Generator.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_Generator.ImeMode")));
            this.m_otxt_Generator.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_Generator.Location")));
            this.m_otxt_Generator.MaxLength = ((int)(res.GetObject("m_otxt_Generator.MaxLength")));
            this.m_otxt_Generator.Multiline = ((bool)(res.GetObject("m_otxt_Generator.Multiline")));
            this.m_otxt_Generator.Name = "m_otxt_Generator";
            this.m_otxt_Generator.PasswordChar = ((char)(res.GetObject("m_otxt_Generator.PasswordChar")));
            this.m_otxt_Generator.ReadOnly = true;
            this.m_otxt_Generator.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_Generator.RightToLeft")));
            this.m_otxt_Generator.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_Generator.ScrollBars")));
            this.m_otxt_Generator.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_Generator.Size")));
            this.m_otxt_Generator.TabIndex = ((int)(res.GetObject("m_otxt_Generator.TabIndex")));
            this.m_otxt_Generator.Tag = "11";
            this.m_otxt_Generator.Text = res.GetString("m_otxt_Generator.Text");
            this.m_otxt_Generator.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_Generator.TextAlign")));
            this.m_otxt_Generator.Visible = ((bool)(res.GetObject("m_otxt_Generator.Visible")));
            this.m_otxt_Generator.WordWrap = ((bool)(res.GetObject("m_otxt_Generator.WordWrap")));
            // 
            // m_olbl_Generator
            // 
            this.m_olbl_Generator.AccessibleDescription = ((string)(res.GetObject("m_olbl_Generator.AccessibleDescription")));
            this.m_olbl_Generator.AccessibleName = ((string)(res.GetObject("m_olbl_Generator.AccessibleName")));
            this.m_olbl_Generator.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_Generator.Anchor")));
            this.m_olbl_Generator.AutoSize = ((bool)(res.GetObject("m_olbl_Generator.AutoSize")));
            this.m_olbl_Generator.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_Generator.Dock")));
            this.m_olbl_Generator.Enabled = ((bool)(res.GetObject("m_olbl_Generator.Enabled")));
            this.m_olbl_Generator.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_Generator.Font")));
            this.m_olbl_Generator.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_Generator.Image")));
            this.m_olbl_Generator.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_Generator.ImageAlign")));
            this.m_olbl_Generator.ImageIndex = ((int)(res.GetObject("m_olbl_Generator.ImageIndex")));
            this.m_olbl_Generator.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_Generator.ImeMode")));
            this.m_olbl_Generator.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_Generator.Location")));
            this.m_olbl_Generator.Name = "m_olbl_Generator";
            this.m_olbl_Generator.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_Generator.RightToLeft")));
            this.m_olbl_Generator.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_Generator.Size")));
            this.m_olbl_Generator.TabIndex = ((int)(res.GetObject("m_olbl_Generator.TabIndex")));
            this.m_olbl_Generator.Text = res.GetString("m_olbl_Generator.Text");
            this.m_olbl_Generator.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_Generator.TextAlign")));
            this.m_olbl_Generator.Visible = ((bool)(res.GetObject("m_olbl_Generator.Visible")));
            // 
            // m_otxt_StreamFileName
            // 
            this.m_otxt_StreamFileName.AccessibleDescription = ((string)(res.GetObject("m_otxt_StreamFileName.AccessibleDescription")));
            this.m_otxt_StreamFileName.AccessibleName = ((string)(res.GetObject("m_otxt_StreamFileName.AccessibleName")));
            this.m_otxt_StreamFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_StreamFileName.Anchor")));
            this.m_otxt_StreamFileName.AutoSize = ((bool)(res.GetObject("m_otxt_StreamFileName.AutoSize")));
            this.m_otxt_StreamFileName.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_StreamFileName.BackgroundImage")));
            this.m_otxt_StreamFileName.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_StreamFileName.Dock")));
            this.m_otxt_StreamFileName.Enabled = ((bool)(res.GetObject("m_otxt_StreamFileName.Enabled")));
            this.m_otxt_StreamFileName.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_StreamFileName.Font")));
            this.m_otxt_StreamFileName.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_StreamFileName.ImeMode")));
            this.m_otxt_StreamFileName.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_StreamFileName.Location")));
            this.m_otxt_StreamFileName.MaxLength = ((int)(res.GetObject("m_otxt_StreamFileName.MaxLength")));
            this.m_otxt_StreamFileName.Multiline = ((bool)(res.GetObject("m_otxt_StreamFileName.Multiline")));
            this.m_otxt_StreamFileName.Name = "m_otxt_StreamFileName";
            this.m_otxt_StreamFileName.PasswordChar = ((char)(res.GetObject("m_otxt_StreamFileName.PasswordChar")));
            this.m_otxt_StreamFileName.ReadOnly = true;
            this.m_otxt_StreamFileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_StreamFileName.RightToLeft")));
            this.m_otxt_StreamFileName.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_StreamFileName.ScrollBars")));
            this.m_otxt_StreamFileName.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_StreamFileName.Size")));
            this.m_otxt_StreamFileName.TabIndex = ((int)(res.GetObject("m_otxt_StreamFileName.TabIndex")));
            this.m_otxt_StreamFileName.Tag = "10";
            this.m_otxt_StreamFileName.Text = res.GetString("m_otxt_StreamFileName.Text");
            this.m_otxt_StreamFileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_StreamFileName.TextAlign")));
            this.m_otxt_StreamFileName.Visible = ((bool)(res.GetObject("m_otxt_StreamFileName.Visible")));
            this.m_otxt_StreamFileName.WordWrap = ((bool)(res.GetObject("m_otxt_StreamFileName.WordWrap")));
            // 
            // m_otxt_CofigName
            // 
            this.m_otxt_CofigName.AccessibleDescription = ((string)(res.GetObject("m_otxt_CofigName.AccessibleDescription")));
            this.m_otxt_CofigName.AccessibleName = ((string)(res.GetObject("m_otxt_CofigName.AccessibleName")));
            this.m_otxt_CofigName.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_CofigName.Anchor")));
            this.m_otxt_CofigName.AutoSize = ((bool)(res.GetObject("m_otxt_CofigName.AutoSize")));
            this.m_otxt_CofigName.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_CofigName.BackgroundImage")));
            this.m_otxt_CofigName.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_CofigName.Dock")));
            this.m_otxt_CofigName.Enabled = ((bool)(res.GetObject("m_otxt_CofigName.Enabled")));
            this.m_otxt_CofigName.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_CofigName.Font")));
            this.m_otxt_CofigName.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_CofigName.ImeMode")));
            this.m_otxt_CofigName.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_CofigName.Location")));
            this.m_otxt_CofigName.MaxLength = ((int)(res.GetObject("m_otxt_CofigName.MaxLength")));
            this.m_otxt_CofigName.Multiline = ((bool)(res.GetObject("m_otxt_CofigName.Multiline")));
            this.m_otxt_CofigName.Name = "m_otxt_CofigName";
            this.m_otxt_CofigName.PasswordChar = ((char)(res.GetObject("m_otxt_CofigName.PasswordChar")));
            this.m_otxt_CofigName.ReadOnly = true;
            this.m_otxt_CofigName.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_CofigName.RightToLeft")));
            this.m_otxt_CofigName.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_CofigName.ScrollBars")));
            this.m_otxt_CofigName.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_CofigName.Size")));
            this.m_otxt_CofigName.TabIndex = ((int)(res.GetObject("m_otxt_CofigName.TabIndex")));
            this.m_otxt_CofigName.Tag = "9";
            this.m_otxt_CofigName.Text = res.GetString("m_otxt_CofigName.Text");
            this.m_otxt_CofigName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_CofigName.TextAlign")));
            this.m_otxt_CofigName.Visible = ((bool)(res.GetObject("m_otxt_CofigName.Visible")));
            this.m_otxt_CofigName.WordWrap = ((bool)(res.GetObject("m_otxt_CofigName.WordWrap")));
            // 
            // m_otxt_DataVersion
            // 
            this.m_otxt_DataVersion.AccessibleDescription = ((string)(res.GetObject("m_otxt_DataVersion.AccessibleDescription")));
            this.m_otxt_DataVersion.AccessibleName = ((string)(res.GetObject("m_otxt_DataVersion.AccessibleName")));
            this.m_otxt_DataVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_DataVersion.Anchor")));
            this.m_otxt_DataVersion.AutoSize = ((bool)(res.GetObject("m_otxt_DataVersion.AutoSize")));
            this.m_otxt_DataVersion.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_DataVersion.BackgroundImage")));
            this.m_otxt_DataVersion.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_DataVersion.Dock")));
            this.m_otxt_DataVersion.Enabled = ((bool)(res.GetObject("m_otxt_DataVersion.Enabled")));
            this.m_otxt_DataVersion.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_DataVersion.Font")));
            this.m_otxt_DataVersion.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_DataVersion.ImeMode")));
            this.m_otxt_DataVersion.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_DataVersion.Location")));
            this.m_otxt_DataVersion.MaxLength = ((int)(res.GetObject("m_otxt_DataVersion.MaxLength")));
            this.m_otxt_DataVersion.Multiline = ((bool)(res.GetObject("m_otxt_DataVersion.Multiline")));
            this.m_otxt_DataVersion.Name = "m_otxt_DataVersion";
            this.m_otxt_DataVersion.PasswordChar = ((char)(res.GetObject("m_otxt_DataVersion.PasswordChar")));
            this.m_otxt_DataVersion.ReadOnly = true;
            this.m_otxt_DataVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_DataVersion.RightToLeft")));
            this.m_otxt_DataVersion.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_DataVersion.ScrollBars")));
            this.m_otxt_DataVersion.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_DataVersion.Size")));
            this.m_otxt_DataVersion.TabIndex = ((int)(res.GetObject("m_otxt_DataVersion.TabIndex")));
            this.m_otxt_DataVersion.Tag = "8";
            this.m_otxt_DataVersion.Text = res.GetString("m_otxt_DataVersion.Text");
            this.m_otxt_DataVersion.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_DataVersion.TextAlign")));
            this.m_otxt_DataVersion.Visible = ((bool)(res.GetObject("m_otxt_DataVersion.Visible")));
            this.m_otxt_DataVersion.WordWrap = ((bool)(res.GetObject("m_otxt_DataVersion.WordWrap")));
            // 
            // m_otxt_SizeRemaining
            // 
            this.m_otxt_SizeRemaining.AccessibleDescription = ((string)(res.GetObject("m_otxt_SizeRemaining.AccessibleDescription")));
            this.m_otxt_SizeRemaining.AccessibleName = ((string)(res.GetObject("m_otxt_SizeRemaining.AccessibleName")));
            this.m_otxt_SizeRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_SizeRemaining.Anchor")));
            this.m_otxt_SizeRemaining.AutoSize = ((bool)(res.GetObject("m_otxt_SizeRemaining.AutoSize")));
            this.m_otxt_SizeRemaining.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_SizeRemaining.BackgroundImage")));
            this.m_otxt_SizeRemaining.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_SizeRemaining.Dock")));
            this.m_otxt_SizeRemaining.Enabled = ((bool)(res.GetObject("m_otxt_SizeRemaining.Enabled")));
            this.m_otxt_SizeRemaining.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_SizeRemaining.Font")));
            this.m_otxt_SizeRemaining.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_SizeRemaining.ImeMode")));
            this.m_otxt_SizeRemaining.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_SizeRemaining.Location")));
            this.m_otxt_SizeRemaining.MaxLength = ((int)(res.GetObject("m_otxt_SizeRemaining.MaxLength")));
            this.m_otxt_SizeRemaining.Multiline = ((bool)(res.GetObject("m_otxt_SizeRemaining.Multiline")));
            this.m_otxt_SizeRemaining.Name = "m_otxt_SizeRemaining";
            this.m_otxt_SizeRemaining.PasswordChar = ((char)(res.GetObject("m_otxt_SizeRemaining.PasswordChar")));
            this.m_otxt_SizeRemaining.ReadOnly = true;
            this.m_otxt_SizeRemaining.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_SizeRemaining.RightToLeft")));
            this.m_otxt_SizeRemaining.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_SizeRemaining.ScrollBars")));
            this.m_otxt_SizeRemaining.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_SizeRemaining.Size")));
            this.m_otxt_SizeRemaining.TabIndex = ((int)(res.GetObject("m_otxt_SizeRemaining.TabIndex")));
            this.m_otxt_SizeRemaining.Tag = "7";
            this.m_otxt_SizeRemaining.Text = res.GetString("m_otxt_SizeRemaining.Text");
            this.m_otxt_SizeRemaining.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_SizeRemaining.TextAlign")));
            this.m_otxt_SizeRemaining.Visible = ((bool)(res.GetObject("m_otxt_SizeRemaining.Visible")));
            this.m_otxt_SizeRemaining.WordWrap = ((bool)(res.GetObject("m_otxt_SizeRemaining.WordWrap")));
            // 
            // m_olbl_StreamFileName
            // 
            this.m_olbl_StreamFileName.AccessibleDescription = ((string)(res.GetObject("m_olbl_StreamFileName.AccessibleDescription")));
            this.m_olbl_StreamFileName.AccessibleName = ((string)(res.GetObject("m_olbl_StreamFileName.AccessibleName")));
            this.m_olbl_StreamFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_StreamFileName.Anchor")));
            this.m_olbl_StreamFileName.AutoSize = ((bool)(res.GetObject("m_olbl_StreamFileName.AutoSize")));
            this.m_olbl_StreamFileName.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_StreamFileName.Dock")));
            this.m_olbl_StreamFileName.Enabled = ((bool)(res.GetObject("m_olbl_StreamFileName.Enabled")));
            this.m_olbl_StreamFileName.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_StreamFileName.Font")));
            this.m_olbl_StreamFileName.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_StreamFileName.Image")));
            this.m_olbl_StreamFileName.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_StreamFileName.ImageAlign")));
            this.m_olbl_StreamFileName.ImageIndex = ((int)(res.GetObject("m_olbl_StreamFileName.ImageIndex")));
            this.m_olbl_StreamFileName.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_StreamFileName.ImeMode")));
            this.m_olbl_StreamFileName.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_StreamFileName.Location")));
            this.m_olbl_StreamFileName.Name = "m_olbl_StreamFileName";
            this.m_olbl_StreamFileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_StreamFileName.RightToLeft")));
            this.m_olbl_StreamFileName.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_StreamFileName.Size")));
            this.m_olbl_StreamFileName.TabIndex = ((int)(res.GetObject("m_olbl_StreamFileName.TabIndex")));
            this.m_olbl_StreamFileName.Text = res.GetString("m_olbl_StreamFileName.Text");
            this.m_olbl_StreamFileName.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_StreamFileName.TextAlign")));
            this.m_olbl_StreamFileName.Visible = ((bool)(res.GetObject("m_olbl_StreamFileName.Visible")));
            // 
            // m_olbl_CofigName
            // 
            this.m_olbl_CofigName.AccessibleDescription = ((string)(res.GetObject("m_olbl_CofigName.AccessibleDescription")));
            this.m_olbl_CofigName.AccessibleName = ((string)(res.GetObject("m_olbl_CofigName.AccessibleName")));
            this.m_olbl_CofigName.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_CofigName.Anchor")));
            this.m_olbl_CofigName.AutoSize = ((bool)(res.GetObject("m_olbl_CofigName.AutoSize")));
            this.m_olbl_CofigName.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_CofigName.Dock")));
            this.m_olbl_CofigName.Enabled = ((bool)(res.GetObject("m_olbl_CofigName.Enabled")));
            this.m_olbl_CofigName.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_CofigName.Font")));
            this.m_olbl_CofigName.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_CofigName.Image")));
            this.m_olbl_CofigName.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_CofigName.ImageAlign")));
            this.m_olbl_CofigName.ImageIndex = ((int)(res.GetObject("m_olbl_CofigName.ImageIndex")));
            this.m_olbl_CofigName.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_CofigName.ImeMode")));
            this.m_olbl_CofigName.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_CofigName.Location")));
            this.m_olbl_CofigName.Name = "m_olbl_CofigName";
            this.m_olbl_CofigName.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_CofigName.RightToLeft")));
            this.m_olbl_CofigName.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_CofigName.Size")));
            this.m_olbl_CofigName.TabIndex = ((int)(res.GetObject("m_olbl_CofigName.TabIndex")));
            this.m_olbl_CofigName.Text = res.GetString("m_olbl_CofigName.Text");
            this.m_olbl_CofigName.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_CofigName.TextAlign")));
            this.m_olbl_CofigName.Visible = ((bool)(res.GetObject("m_olbl_CofigName.Visible")));
            // 
            // m_olbl_DataVersion
            // 
            this.m_olbl_DataVersion.AccessibleDescription = ((string)(res.GetObject("m_olbl_DataVersion.AccessibleDescription")));
            this.m_olbl_DataVersion.AccessibleName = ((string)(res.GetObject("m_olbl_DataVersion.AccessibleName")));
            this.m_olbl_DataVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_DataVersion.Anchor")));
            this.m_olbl_DataVersion.AutoSize = ((bool)(res.GetObject("m_olbl_DataVersion.AutoSize")));
            this.m_olbl_DataVersion.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_DataVersion.Dock")));
            this.m_olbl_DataVersion.Enabled = ((bool)(res.GetObject("m_olbl_DataVersion.Enabled")));
            this.m_olbl_DataVersion.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_DataVersion.Font")));
            this.m_olbl_DataVersion.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_DataVersion.Image")));
            this.m_olbl_DataVersion.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_DataVersion.ImageAlign")));
            this.m_olbl_DataVersion.ImageIndex = ((int)(res.GetObject("m_olbl_DataVersion.ImageIndex")));
            this.m_olbl_DataVersion.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_DataVersion.ImeMode")));
            this.m_olbl_DataVersion.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_DataVersion.Location")));
            this.m_olbl_DataVersion.Name = "m_olbl_DataVersion";
            this.m_olbl_DataVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_DataVersion.RightToLeft")));
            this.m_olbl_DataVersion.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_DataVersion.Size")));
            this.m_olbl_DataVersion.TabIndex = ((int)(res.GetObject("m_olbl_DataVersion.TabIndex")));
            this.m_olbl_DataVersion.Text = res.GetString("m_olbl_DataVersion.Text");
            this.m_olbl_DataVersion.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_DataVersion.TextAlign")));
            this.m_olbl_DataVersion.Visible = ((bool)(res.GetObject("m_olbl_DataVersion.Visible")));
            // 
            // m_olbl_SizeRemaining
            // 
            this.m_olbl_SizeRemaining.AccessibleDescription = ((string)(res.GetObject("m_olbl_SizeRemaining.AccessibleDescription")));
            this.m_olbl_SizeRemaining.AccessibleName = ((string)(res.GetObject("m_olbl_SizeRemaining.AccessibleName")));
            this.m_olbl_SizeRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_SizeRemaining.Anchor")));
            this.m_olbl_SizeRemaining.AutoSize = ((bool)(res.GetObject("m_olbl_SizeRemaining.AutoSize")));
            this.m_olbl_SizeRemaining.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_SizeRemaining.Dock")));
            this.m_olbl_SizeRemaining.Enabled = ((bool)(res.GetObject("m_olbl_SizeRemaining.Enabled")));
            this.m_olbl_SizeRemaining.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_SizeRemaining.Font")));
            this.m_olbl_SizeRemaining.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_SizeRemaining.Image")));
            this.m_olbl_SizeRemaining.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_SizeRemaining.ImageAlign")));
            this.m_olbl_SizeRemaining.ImageIndex = ((int)(res.GetObject("m_olbl_SizeRemaining.ImageIndex")));
            this.m_olbl_SizeRemaining.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_SizeRemaining.ImeMode")));
            this.m_olbl_SizeRemaining.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_SizeRemaining.Location")));
            this.m_olbl_SizeRemaining.Name = "m_olbl_SizeRemaining";
            this.m_olbl_SizeRemaining.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_SizeRemaining.RightToLeft")));
            this.m_olbl_SizeRemaining.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_SizeRemaining.Size")));
            this.m_olbl_SizeRemaining.TabIndex = ((int)(res.GetObject("m_olbl_SizeRemaining.TabIndex")));
            this.m_olbl_SizeRemaining.Text = res.GetString("m_olbl_SizeRemaining.Text");
            this.m_olbl_SizeRemaining.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_SizeRemaining.TextAlign")));
            this.m_olbl_SizeRemaining.Visible = ((bool)(res.GetObject("m_olbl_SizeRemaining.Visible")));
            // 
            // m_otxt_SizeInFlash
            // 
            this.m_otxt_SizeInFlash.AccessibleDescription = ((string)(res.GetObject("m_otxt_SizeInFlash.AccessibleDescription")));
            this.m_otxt_SizeInFlash.AccessibleName = ((string)(res.GetObject("m_otxt_SizeInFlash.AccessibleName")));
            this.m_otxt_SizeInFlash.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_SizeInFlash.Anchor")));
            this.m_otxt_SizeInFlash.AutoSize = ((bool)(res.GetObject("m_otxt_SizeInFlash.AutoSize")));
            this.m_otxt_SizeInFlash.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_SizeInFlash.BackgroundImage")));
            this.m_otxt_SizeInFlash.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_SizeInFlash.Dock")));
            this.m_otxt_SizeInFlash.Enabled = ((bool)(res.GetObject("m_otxt_SizeInFlash.Enabled")));
            this.m_otxt_SizeInFlash.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_SizeInFlash.Font")));
            this.m_otxt_SizeInFlash.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_SizeInFlash.ImeMode")));
            this.m_otxt_SizeInFlash.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_SizeInFlash.Location")));
            this.m_otxt_SizeInFlash.MaxLength = ((int)(res.GetObject("m_otxt_SizeInFlash.MaxLength")));
            this.m_otxt_SizeInFlash.Multiline = ((bool)(res.GetObject("m_otxt_SizeInFlash.Multiline")));
            this.m_otxt_SizeInFlash.Name = "m_otxt_SizeInFlash";
            this.m_otxt_SizeInFlash.PasswordChar = ((char)(res.GetObject("m_otxt_SizeInFlash.PasswordChar")));
            this.m_otxt_SizeInFlash.ReadOnly = true;
            this.m_otxt_SizeInFlash.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_SizeInFlash.RightToLeft")));
            this.m_otxt_SizeInFlash.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_SizeInFlash.ScrollBars")));
            this.m_otxt_SizeInFlash.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_SizeInFlash.Size")));
            this.m_otxt_SizeInFlash.TabIndex = ((int)(res.GetObject("m_otxt_SizeInFlash.TabIndex")));
            this.m_otxt_SizeInFlash.Tag = "6";
            this.m_otxt_SizeInFlash.Text = res.GetString("m_otxt_SizeInFlash.Text");
            this.m_otxt_SizeInFlash.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_SizeInFlash.TextAlign")));
            this.m_otxt_SizeInFlash.Visible = ((bool)(res.GetObject("m_otxt_SizeInFlash.Visible")));
            this.m_otxt_SizeInFlash.WordWrap = ((bool)(res.GetObject("m_otxt_SizeInFlash.WordWrap")));
            // 
            // m_otxt_TimeZone
            // 
            this.m_otxt_TimeZone.AccessibleDescription = ((string)(res.GetObject("m_otxt_TimeZone.AccessibleDescription")));
            this.m_otxt_TimeZone.AccessibleName = ((string)(res.GetObject("m_otxt_TimeZone.AccessibleName")));
            this.m_otxt_TimeZone.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_TimeZone.Anchor")));
            this.m_otxt_TimeZone.AutoSize = ((bool)(res.GetObject("m_otxt_TimeZone.AutoSize")));
            this.m_otxt_TimeZone.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_TimeZone.BackgroundImage")));
            this.m_otxt_TimeZone.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_TimeZone.Dock")));
            this.m_otxt_TimeZone.Enabled = ((bool)(res.GetObject("m_otxt_TimeZone.Enabled")));
            this.m_otxt_TimeZone.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_TimeZone.Font")));
            this.m_otxt_TimeZone.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_TimeZone.ImeMode")));
            this.m_otxt_TimeZone.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_TimeZone.Location")));
            this.m_otxt_TimeZone.MaxLength = ((int)(res.GetObject("m_otxt_TimeZone.MaxLength")));
            this.m_otxt_TimeZone.Multiline = ((bool)(res.GetObject("m_otxt_TimeZone.Multiline")));
            this.m_otxt_TimeZone.Name = "m_otxt_TimeZone";
            this.m_otxt_TimeZone.PasswordChar = ((char)(res.GetObject("m_otxt_TimeZone.PasswordChar")));
            this.m_otxt_TimeZone.ReadOnly = true;
            this.m_otxt_TimeZone.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_TimeZone.RightToLeft")));
            this.m_otxt_TimeZone.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_TimeZone.ScrollBars")));
            this.m_otxt_TimeZone.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_TimeZone.Size")));
            this.m_otxt_TimeZone.TabIndex = ((int)(res.GetObject("m_otxt_TimeZone.TabIndex")));
            this.m_otxt_TimeZone.Tag = "5";
            this.m_otxt_TimeZone.Text = res.GetString("m_otxt_TimeZone.Text");
            this.m_otxt_TimeZone.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_TimeZone.TextAlign")));
            this.m_otxt_TimeZone.Visible = ((bool)(res.GetObject("m_otxt_TimeZone.Visible")));
            this.m_otxt_TimeZone.WordWrap = ((bool)(res.GetObject("m_otxt_TimeZone.WordWrap")));
            // 
            // m_otxt_Activated
            // 
            this.m_otxt_Activated.AccessibleDescription = ((string)(res.GetObject("m_otxt_Activated.AccessibleDescription")));
            this.m_otxt_Activated.AccessibleName = ((string)(res.GetObject("m_otxt_Activated.AccessibleName")));
            this.m_otxt_Activated.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_Activated.Anchor")));
            this.m_otxt_Activated.AutoSize = ((bool)(res.GetObject("m_otxt_Activated.AutoSize")));
            this.m_otxt_Activated.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_Activated.BackgroundImage")));
            this.m_otxt_Activated.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_Activated.Dock")));
            this.m_otxt_Activated.Enabled = ((bool)(res.GetObject("m_otxt_Activated.Enabled")));
            this.m_otxt_Activated.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_Activated.Font")));
            this.m_otxt_Activated.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_Activated.ImeMode")));
            this.m_otxt_Activated.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_Activated.Location")));
            this.m_otxt_Activated.MaxLength = ((int)(res.GetObject("m_otxt_Activated.MaxLength")));
            this.m_otxt_Activated.Multiline = ((bool)(res.GetObject("m_otxt_Activated.Multiline")));
            this.m_otxt_Activated.Name = "m_otxt_Activated";
            this.m_otxt_Activated.PasswordChar = ((char)(res.GetObject("m_otxt_Activated.PasswordChar")));
            this.m_otxt_Activated.ReadOnly = true;
            this.m_otxt_Activated.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_Activated.RightToLeft")));
            this.m_otxt_Activated.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_Activated.ScrollBars")));
            this.m_otxt_Activated.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_Activated.Size")));
            this.m_otxt_Activated.TabIndex = ((int)(res.GetObject("m_otxt_Activated.TabIndex")));
            this.m_otxt_Activated.Tag = "4";
            this.m_otxt_Activated.Text = res.GetString("m_otxt_Activated.Text");
            this.m_otxt_Activated.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_Activated.TextAlign")));
            this.m_otxt_Activated.Visible = ((bool)(res.GetObject("m_otxt_Activated.Visible")));
            this.m_otxt_Activated.WordWrap = ((bool)(res.GetObject("m_otxt_Activated.WordWrap")));
            // 
            // m_otxt_LastUploaded
            // 
            this.m_otxt_LastUploaded.AccessibleDescription = ((string)(res.GetObject("m_otxt_LastUploaded.AccessibleDescription")));
            this.m_otxt_LastUploaded.AccessibleName = ((string)(res.GetObject("m_otxt_LastUploaded.AccessibleName")));
            this.m_otxt_LastUploaded.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_LastUploaded.Anchor")));
            this.m_otxt_LastUploaded.AutoSize = ((bool)(res.GetObject("m_otxt_LastUploaded.AutoSize")));
            this.m_otxt_LastUploaded.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_LastUploaded.BackgroundImage")));
            this.m_otxt_LastUploaded.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_LastUploaded.Dock")));
            this.m_otxt_LastUploaded.Enabled = ((bool)(res.GetObject("m_otxt_LastUploaded.Enabled")));
            this.m_otxt_LastUploaded.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_LastUploaded.Font")));
            this.m_otxt_LastUploaded.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_LastUploaded.ImeMode")));
            this.m_otxt_LastUploaded.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_LastUploaded.Location")));
            this.m_otxt_LastUploaded.MaxLength = ((int)(res.GetObject("m_otxt_LastUploaded.MaxLength")));
            this.m_otxt_LastUploaded.Multiline = ((bool)(res.GetObject("m_otxt_LastUploaded.Multiline")));
            this.m_otxt_LastUploaded.Name = "m_otxt_LastUploaded";
            this.m_otxt_LastUploaded.PasswordChar = ((char)(res.GetObject("m_otxt_LastUploaded.PasswordChar")));
            this.m_otxt_LastUploaded.ReadOnly = true;
            this.m_otxt_LastUploaded.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_LastUploaded.RightToLeft")));
            this.m_otxt_LastUploaded.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_LastUploaded.ScrollBars")));
            this.m_otxt_LastUploaded.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_LastUploaded.Size")));
            this.m_otxt_LastUploaded.TabIndex = ((int)(res.GetObject("m_otxt_LastUploaded.TabIndex")));
            this.m_otxt_LastUploaded.Tag = "3";
            this.m_otxt_LastUploaded.Text = res.GetString("m_otxt_LastUploaded.Text");
            this.m_otxt_LastUploaded.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_LastUploaded.TextAlign")));
            this.m_otxt_LastUploaded.Visible = ((bool)(res.GetObject("m_otxt_LastUploaded.Visible")));
            this.m_otxt_LastUploaded.WordWrap = ((bool)(res.GetObject("m_otxt_LastUploaded.WordWrap")));
            // 
            // m_otxt_LastDownloaded
            // 
            this.m_otxt_LastDownloaded.AccessibleDescription = ((string)(res.GetObject("m_otxt_LastDownloaded.AccessibleDescription")));
            this.m_otxt_LastDownloaded.AccessibleName = ((string)(res.GetObject("m_otxt_LastDownloaded.AccessibleName")));
            this.m_otxt_LastDownloaded.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_LastDownloaded.Anchor")));
            this.m_otxt_LastDownloaded.AutoSize = ((bool)(res.GetObject("m_otxt_LastDownloaded.AutoSize")));
            this.m_otxt_LastDownloaded.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_LastDownloaded.BackgroundImage")));
            this.m_otxt_LastDownloaded.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_LastDownloaded.Dock")));
            this.m_otxt_LastDownloaded.Enabled = ((bool)(res.GetObject("m_otxt_LastDownloaded.Enabled")));
            this.m_otxt_LastDownloaded.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_LastDownloaded.Font")));
            this.m_otxt_LastDownloaded.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_LastDownloaded.ImeMode")));
            this.m_otxt_LastDownloaded.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_LastDownloaded.Location")));
            this.m_otxt_LastDownloaded.MaxLength = ((int)(res.GetObject("m_otxt_LastDownloaded.MaxLength")));
            this.m_otxt_LastDownloaded.Multiline = ((bool)(res.GetObject("m_otxt_LastDownloaded.Multiline")));
            this.m_otxt_LastDownloaded.Name = "m_otxt_LastDownloaded";
            this.m_otxt_LastDownloaded.PasswordChar = ((char)(res.GetObject("m_otxt_LastDownloaded.PasswordChar")));
            this.m_otxt_LastDownloaded.ReadOnly = true;
            this.m_otxt_LastDownloaded.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_LastDownloaded.RightToLeft")));
            this.m_otxt_LastDownloaded.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_LastDownloaded.ScrollBars")));
            this.m_otxt_LastDownloaded.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_LastDownloaded.Size")));
            this.m_otxt_LastDownloaded.TabIndex = ((int)(res.GetObject("m_otxt_LastDownloaded.TabIndex")));
            this.m_otxt_LastDownloaded.Tag = "2";
            this.m_otxt_LastDownloaded.Text = res.GetString("m_otxt_LastDownloaded.Text");
            this.m_otxt_LastDownloaded.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_LastDownloaded.TextAlign")));
            this.m_otxt_LastDownloaded.Visible = ((bool)(res.GetObject("m_otxt_LastDownloaded.Visible")));
            this.m_otxt_LastDownloaded.WordWrap = ((bool)(res.GetObject("m_otxt_LastDownloaded.WordWrap")));
            // 
            // m_otxt_GenratedTime
            // 
            this.m_otxt_GenratedTime.AccessibleDescription = ((string)(res.GetObject("m_otxt_GenratedTime.AccessibleDescription")));
            this.m_otxt_GenratedTime.AccessibleName = ((string)(res.GetObject("m_otxt_GenratedTime.AccessibleName")));
            this.m_otxt_GenratedTime.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_GenratedTime.Anchor")));
            this.m_otxt_GenratedTime.AutoSize = ((bool)(res.GetObject("m_otxt_GenratedTime.AutoSize")));
            this.m_otxt_GenratedTime.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_GenratedTime.BackgroundImage")));
            this.m_otxt_GenratedTime.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_GenratedTime.Dock")));
            this.m_otxt_GenratedTime.Enabled = ((bool)(res.GetObject("m_otxt_GenratedTime.Enabled")));
            this.m_otxt_GenratedTime.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_GenratedTime.Font")));
            this.m_otxt_GenratedTime.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_GenratedTime.ImeMode")));
            this.m_otxt_GenratedTime.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_GenratedTime.Location")));
            this.m_otxt_GenratedTime.MaxLength = ((int)(res.GetObject("m_otxt_GenratedTime.MaxLength")));
            this.m_otxt_GenratedTime.Multiline = ((bool)(res.GetObject("m_otxt_GenratedTime.Multiline")));
            this.m_otxt_GenratedTime.Name = "m_otxt_GenratedTime";
            this.m_otxt_GenratedTime.PasswordChar = ((char)(res.GetObject("m_otxt_GenratedTime.PasswordChar")));
            this.m_otxt_GenratedTime.ReadOnly = true;
            this.m_otxt_GenratedTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_GenratedTime.RightToLeft")));
            this.m_otxt_GenratedTime.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_GenratedTime.ScrollBars")));
            this.m_otxt_GenratedTime.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_GenratedTime.Size")));
            this.m_otxt_GenratedTime.TabIndex = ((int)(res.GetObject("m_otxt_GenratedTime.TabIndex")));
            this.m_otxt_GenratedTime.Tag = "1";
            this.m_otxt_GenratedTime.Text = res.GetString("m_otxt_GenratedTime.Text");
            this.m_otxt_GenratedTime.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_GenratedTime.TextAlign")));
            this.m_otxt_GenratedTime.Visible = ((bool)(res.GetObject("m_otxt_GenratedTime.Visible")));
            this.m_otxt_GenratedTime.WordWrap = ((bool)(res.GetObject("m_otxt_GenratedTime.WordWrap")));
            // 
            // m_olbl_SizeInFlash
            // 
            this.m_olbl_SizeInFlash.AccessibleDescription = ((string)(res.GetObject("m_olbl_SizeInFlash.AccessibleDescription")));
            this.m_olbl_SizeInFlash.AccessibleName = ((string)(res.GetObject("m_olbl_SizeInFlash.AccessibleName")));
            this.m_olbl_SizeInFlash.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_SizeInFlash.Anchor")));
            this.m_olbl_SizeInFlash.AutoSize = ((bool)(res.GetObject("m_olbl_SizeInFlash.AutoSize")));
            this.m_olbl_SizeInFlash.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_SizeInFlash.Dock")));
            this.m_olbl_SizeInFlash.Enabled = ((bool)(res.GetObject("m_olbl_SizeInFlash.Enabled")));
            this.m_olbl_SizeInFlash.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_SizeInFlash.Font")));
            this.m_olbl_SizeInFlash.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_SizeInFlash.Image")));
            this.m_olbl_SizeInFlash.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_SizeInFlash.ImageAlign")));
            this.m_olbl_SizeInFlash.ImageIndex = ((int)(res.GetObject("m_olbl_SizeInFlash.ImageIndex")));
            this.m_olbl_SizeInFlash.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_SizeInFlash.ImeMode")));
            this.m_olbl_SizeInFlash.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_SizeInFlash.Location")));
            this.m_olbl_SizeInFlash.Name = "m_olbl_SizeInFlash";
            this.m_olbl_SizeInFlash.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_SizeInFlash.RightToLeft")));
            this.m_olbl_SizeInFlash.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_SizeInFlash.Size")));
            this.m_olbl_SizeInFlash.TabIndex = ((int)(res.GetObject("m_olbl_SizeInFlash.TabIndex")));
            this.m_olbl_SizeInFlash.Text = res.GetString("m_olbl_SizeInFlash.Text");
            this.m_olbl_SizeInFlash.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_SizeInFlash.TextAlign")));
            this.m_olbl_SizeInFlash.Visible = ((bool)(res.GetObject("m_olbl_SizeInFlash.Visible")));
            // 
            // m_olbl_TimeZone
            // 
            this.m_olbl_TimeZone.AccessibleDescription = ((string)(res.GetObject("m_olbl_TimeZone.AccessibleDescription")));
            this.m_olbl_TimeZone.AccessibleName = ((string)(res.GetObject("m_olbl_TimeZone.AccessibleName")));
            this.m_olbl_TimeZone.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_TimeZone.Anchor")));
            this.m_olbl_TimeZone.AutoSize = ((bool)(res.GetObject("m_olbl_TimeZone.AutoSize")));
            this.m_olbl_TimeZone.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_TimeZone.Dock")));
            this.m_olbl_TimeZone.Enabled = ((bool)(res.GetObject("m_olbl_TimeZone.Enabled")));
            this.m_olbl_TimeZone.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_TimeZone.Font")));
            this.m_olbl_TimeZone.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_TimeZone.Image")));
            this.m_olbl_TimeZone.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_TimeZone.ImageAlign")));
            this.m_olbl_TimeZone.ImageIndex = ((int)(res.GetObject("m_olbl_TimeZone.ImageIndex")));
            this.m_olbl_TimeZone.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_TimeZone.ImeMode")));
            this.m_olbl_TimeZone.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_TimeZone.Location")));
            this.m_olbl_TimeZone.Name = "m_olbl_TimeZone";
            this.m_olbl_TimeZone.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_TimeZone.RightToLeft")));
            this.m_olbl_TimeZone.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_TimeZone.Size")));
            this.m_olbl_TimeZone.TabIndex = ((int)(res.GetObject("m_olbl_TimeZone.TabIndex")));
            this.m_olbl_TimeZone.Text = res.GetString("m_olbl_TimeZone.Text");
            this.m_olbl_TimeZone.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_TimeZone.TextAlign")));
            this.m_olbl_TimeZone.Visible = ((bool)(res.GetObject("m_olbl_TimeZone.Visible")));
            // 
            // m_olbl_Activated
            // 
            this.m_olbl_Activated.AccessibleDescription = ((string)(res.GetObject("m_olbl_Activated.AccessibleDescription")));
            this.m_olbl_Activated.AccessibleName = ((string)(res.GetObject("m_olbl_Activated.AccessibleName")));
            this.m_olbl_Activated.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_Activated.Anchor")));
            this.m_olbl_Activated.AutoSize = ((bool)(res.GetObject("m_olbl_Activated.AutoSize")));
            this.m_olbl_Activated.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_Activated.Dock")));
            this.m_olbl_Activated.Enabled = ((bool)(res.GetObject("m_olbl_Activated.Enabled")));
            this.m_olbl_Activated.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_Activated.Font")));
            this.m_olbl_Activated.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_Activated.Image")));
            this.m_olbl_Activated.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_Activated.ImageAlign")));
            this.m_olbl_Activated.ImageIndex = ((int)(res.GetObject("m_olbl_Activated.ImageIndex")));
            this.m_olbl_Activated.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_Activated.ImeMode")));
            this.m_olbl_Activated.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_Activated.Location")));
            this.m_olbl_Activated.Name = "m_olbl_Activated";
            this.m_olbl_Activated.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_Activated.RightToLeft")));
            this.m_olbl_Activated.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_Activated.Size")));
            this.m_olbl_Activated.TabIndex = ((int)(res.GetObject("m_olbl_Activated.TabIndex")));
            this.m_olbl_Activated.Text = res.GetString("m_olbl_Activated.Text");
            this.m_olbl_Activated.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_Activated.TextAlign")));
            this.m_olbl_Activated.Visible = ((bool)(res.GetObject("m_olbl_Activated.Visible")));
            // 
            // m_olbl_LastUploaded
            // 
            this.m_olbl_LastUploaded.AccessibleDescription = ((string)(res.GetObject("m_olbl_LastUploaded.AccessibleDescription")));
            this.m_olbl_LastUploaded.AccessibleName = ((string)(res.GetObject("m_olbl_LastUploaded.AccessibleName")));
            this.m_olbl_LastUploaded.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_LastUploaded.Anchor")));
            this.m_olbl_LastUploaded.AutoSize = ((bool)(res.GetObject("m_olbl_LastUploaded.AutoSize")));
            this.m_olbl_LastUploaded.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_LastUploaded.Dock")));
            this.m_olbl_LastUploaded.Enabled = ((bool)(res.GetObject("m_olbl_LastUploaded.Enabled")));
            this.m_olbl_LastUploaded.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_LastUploaded.Font")));
            this.m_olbl_LastUploaded.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_LastUploaded.Image")));
            this.m_olbl_LastUploaded.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_LastUploaded.ImageAlign")));
            this.m_olbl_LastUploaded.ImageIndex = ((int)(res.GetObject("m_olbl_LastUploaded.ImageIndex")));
            this.m_olbl_LastUploaded.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_LastUploaded.ImeMode")));
            this.m_olbl_LastUploaded.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_LastUploaded.Location")));
            this.m_olbl_LastUploaded.Name = "m_olbl_LastUploaded";
            this.m_olbl_LastUploaded.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_LastUploaded.RightToLeft")));
            this.m_olbl_LastUploaded.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_LastUploaded.Size")));
            this.m_olbl_LastUploaded.TabIndex = ((int)(res.GetObject("m_olbl_LastUploaded.TabIndex")));
            this.m_olbl_LastUploaded.Text = res.GetString("m_olbl_LastUploaded.Text");
            this.m_olbl_LastUploaded.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_LastUploaded.TextAlign")));
            this.m_olbl_LastUploaded.Visible = ((bool)(res.GetObject("m_olbl_LastUploaded.Visible")));
            // 
            // m_olbl_LastDownloaded
            // 
            this.m_olbl_LastDownloaded.AccessibleDescription = ((string)(res.GetObject("m_olbl_LastDownloaded.AccessibleDescription")));
            this.m_olbl_LastDownloaded.AccessibleName = ((string)(res.GetObject("m_olbl_LastDownloaded.AccessibleName")));
            this.m_olbl_LastDownloaded.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_LastDownloaded.Anchor")));
            this.m_olbl_LastDownloaded.AutoSize = ((bool)(res.GetObject("m_olbl_LastDownloaded.AutoSize")));
            this.m_olbl_LastDownloaded.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_LastDownloaded.Dock")));
            this.m_olbl_LastDownloaded.Enabled = ((bool)(res.GetObject("m_olbl_LastDownloaded.Enabled")));
            this.m_olbl_LastDownloaded.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_LastDownloaded.Font")));
            this.m_olbl_LastDownloaded.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_LastDownloaded.Image")));
            this.m_olbl_LastDownloaded.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_LastDownloaded.ImageAlign")));
            this.m_olbl_LastDownloaded.ImageIndex = ((int)(res.GetObject("m_olbl_LastDownloaded.ImageIndex")));
            this.m_olbl_LastDownloaded.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_LastDownloaded.ImeMode")));
            this.m_olbl_LastDownloaded.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_LastDownloaded.Location")));
            this.m_olbl_LastDownloaded.Name = "m_olbl_LastDownloaded";
            this.m_olbl_LastDownloaded.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_LastDownloaded.RightToLeft")));
            this.m_olbl_LastDownloaded.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_LastDownloaded.Size")));
            this.m_olbl_LastDownloaded.TabIndex = ((int)(res.GetObject("m_olbl_LastDownloaded.TabIndex")));
            this.m_olbl_LastDownloaded.Text = res.GetString("m_olbl_LastDownloaded.Text");
            this.m_olbl_LastDownloaded.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_LastDownloaded.TextAlign")));
            this.m_olbl_LastDownloaded.Visible = ((bool)(res.GetObject("m_olbl_LastDownloaded.Visible")));
            // 
            // m_olbl_GenratedTime
            // 
            this.m_olbl_GenratedTime.AccessibleDescription = ((string)(res.GetObject("m_olbl_GenratedTime.AccessibleDescription")));
            this.m_olbl_GenratedTime.AccessibleName = ((string)(res.GetObject("m_olbl_GenratedTime.AccessibleName")));
            this.m_olbl_GenratedTime.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_GenratedTime.Anchor")));
            this.m_olbl_GenratedTime.AutoSize = ((bool)(res.GetObject("m_olbl_GenratedTime.AutoSize")));
            this.m_olbl_GenratedTime.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_GenratedTime.Dock")));
            this.m_olbl_GenratedTime.Enabled = ((bool)(res.GetObject("m_olbl_GenratedTime.Enabled")));
            this.m_olbl_GenratedTime.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_GenratedTime.Font")));
            this.m_olbl_GenratedTime.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_GenratedTime.Image")));
            this.m_olbl_GenratedTime.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_GenratedTime.ImageAlign")));
            this.m_olbl_GenratedTime.ImageIndex = ((int)(res.GetObject("m_olbl_GenratedTime.ImageIndex")));
            this.m_olbl_GenratedTime.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_GenratedTime.ImeMode")));
            this.m_olbl_GenratedTime.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_GenratedTime.Location")));
            this.m_olbl_GenratedTime.Name = "m_olbl_GenratedTime";
            this.m_olbl_GenratedTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_GenratedTime.RightToLeft")));
            this.m_olbl_GenratedTime.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_GenratedTime.Size")));
            this.m_olbl_GenratedTime.TabIndex = ((int)(res.GetObject("m_olbl_GenratedTime.TabIndex")));
            this.m_olbl_GenratedTime.Text = res.GetString("m_olbl_GenratedTime.Text");
            this.m_olbl_GenratedTime.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_GenratedTime.TextAlign")));
            this.m_olbl_GenratedTime.Visible = ((bool)(res.GetObject("m_olbl_GenratedTime.Visible")));
            // 
            // m_oFirmWareInfoTabControl
            // 
            this.m_oFirmWareInfoTabControl.AccessibleDescription = ((string)(res.GetObject("m_oFirmWareInfoTabControl.AccessibleDescription")));
            this.m_oFirmWareInfoTabControl.AccessibleName = ((string)(res.GetObject("m_oFirmWareInfoTabControl.AccessibleName")));
            this.m_oFirmWareInfoTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_oFirmWareInfoTabControl.Anchor")));
            this.m_oFirmWareInfoTabControl.AutoScroll = ((bool)(res.GetObject("m_oFirmWareInfoTabControl.AutoScroll")));
            this.m_oFirmWareInfoTabControl.AutoScrollMargin = ((System.Drawing.Size)(res.GetObject("m_oFirmWareInfoTabControl.AutoScrollMargin")));
            this.m_oFirmWareInfoTabControl.AutoScrollMinSize = ((System.Drawing.Size)(res.GetObject("m_oFirmWareInfoTabControl.AutoScrollMinSize")));
            this.m_oFirmWareInfoTabControl.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_oFirmWareInfoTabControl.BackgroundImage")));
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_otxt_InformationText);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_otxt_Size);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_otxt_ConfigVersion);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_otxt_DownLoadDate);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_otxt_BuildDate);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_otxt_Version);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_otxt_Status);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_ochk_SwitchPossibleOrNot);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_olbl_InformationText);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_olbl_Size);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_olbl_ConfigVersion);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_olbl_DownLoadDate);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_olbl_BuildDate);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_olbl_Version);
            this.m_oFirmWareInfoTabControl.Controls.Add(this.m_olbl_Status);
            this.m_oFirmWareInfoTabControl.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_oFirmWareInfoTabControl.Dock")));
            this.m_oFirmWareInfoTabControl.Enabled = ((bool)(res.GetObject("m_oFirmWareInfoTabControl.Enabled")));
            this.m_oFirmWareInfoTabControl.Font = ((System.Drawing.Font)(res.GetObject("m_oFirmWareInfoTabControl.Font")));
            this.m_oFirmWareInfoTabControl.ImageIndex = ((int)(res.GetObject("m_oFirmWareInfoTabControl.ImageIndex")));
            this.m_oFirmWareInfoTabControl.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_oFirmWareInfoTabControl.ImeMode")));
            this.m_oFirmWareInfoTabControl.Location = ((System.Drawing.Point)(res.GetObject("m_oFirmWareInfoTabControl.Location")));
            this.m_oFirmWareInfoTabControl.Name = "m_oFirmWareInfoTabControl";
            this.m_oFirmWareInfoTabControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_oFirmWareInfoTabControl.RightToLeft")));
            this.m_oFirmWareInfoTabControl.Size = ((System.Drawing.Size)(res.GetObject("m_oFirmWareInfoTabControl.Size")));
            this.m_oFirmWareInfoTabControl.TabIndex = ((int)(res.GetObject("m_oFirmWareInfoTabControl.TabIndex")));
            this.m_oFirmWareInfoTabControl.Text = res.GetString("m_oFirmWareInfoTabControl.Text");
            this.m_oFirmWareInfoTabControl.ToolTipText = res.GetString("m_oFirmWareInfoTabControl.ToolTipText");
            this.m_oFirmWareInfoTabControl.Visible = ((bool)(res.GetObject("m_oFirmWareInfoTabControl.Visible")));
            // 
            // m_otxt_InformationText
            // 
            this.m_otxt_InformationText.AccessibleDescription = ((string)(res.GetObject("m_otxt_InformationText.AccessibleDescription")));
            this.m_otxt_InformationText.AccessibleName = ((string)(res.GetObject("m_otxt_InformationText.AccessibleName")));
            this.m_otxt_InformationText.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_InformationText.Anchor")));
            this.m_otxt_InformationText.AutoSize = ((bool)(res.GetObject("m_otxt_InformationText.AutoSize")));
            this.m_otxt_InformationText.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_InformationText.BackgroundImage")));
            this.m_otxt_InformationText.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_InformationText.Dock")));
            this.m_otxt_InformationText.Enabled = ((bool)(res.GetObject("m_otxt_InformationText.Enabled")));
            this.m_otxt_InformationText.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_InformationText.Font")));
            this.m_otxt_InformationText.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_InformationText.ImeMode")));
            this.m_otxt_InformationText.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_InformationText.Location")));
            this.m_otxt_InformationText.MaxLength = ((int)(res.GetObject("m_otxt_InformationText.MaxLength")));
            this.m_otxt_InformationText.Multiline = ((bool)(res.GetObject("m_otxt_InformationText.Multiline")));
            this.m_otxt_InformationText.Name = "m_otxt_InformationText";
            this.m_otxt_InformationText.PasswordChar = ((char)(res.GetObject("m_otxt_InformationText.PasswordChar")));
            this.m_otxt_InformationText.ReadOnly = true;
            this.m_otxt_InformationText.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_InformationText.RightToLeft")));
            this.m_otxt_InformationText.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_InformationText.ScrollBars")));
            this.m_otxt_InformationText.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_InformationText.Size")));
            this.m_otxt_InformationText.TabIndex = ((int)(res.GetObject("m_otxt_InformationText.TabIndex")));
            this.m_otxt_InformationText.Tag = "7";
            this.m_otxt_InformationText.Text = res.GetString("m_otxt_InformationText.Text");
            this.m_otxt_InformationText.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_InformationText.TextAlign")));
            this.m_otxt_InformationText.Visible = ((bool)(res.GetObject("m_otxt_InformationText.Visible")));
            this.m_otxt_InformationText.WordWrap = ((bool)(res.GetObject("m_otxt_InformationText.WordWrap")));
            // 
            // m_otxt_Size
            // 
            this.m_otxt_Size.AccessibleDescription = ((string)(res.GetObject("m_otxt_Size.AccessibleDescription")));
            this.m_otxt_Size.AccessibleName = ((string)(res.GetObject("m_otxt_Size.AccessibleName")));
            this.m_otxt_Size.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_Size.Anchor")));
            this.m_otxt_Size.AutoSize = ((bool)(res.GetObject("m_otxt_Size.AutoSize")));
            this.m_otxt_Size.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_Size.BackgroundImage")));
            this.m_otxt_Size.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_Size.Dock")));
            this.m_otxt_Size.Enabled = ((bool)(res.GetObject("m_otxt_Size.Enabled")));
            this.m_otxt_Size.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_Size.Font")));
            this.m_otxt_Size.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_Size.ImeMode")));
            this.m_otxt_Size.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_Size.Location")));
            this.m_otxt_Size.MaxLength = ((int)(res.GetObject("m_otxt_Size.MaxLength")));
            this.m_otxt_Size.Multiline = ((bool)(res.GetObject("m_otxt_Size.Multiline")));
            this.m_otxt_Size.Name = "m_otxt_Size";
            this.m_otxt_Size.PasswordChar = ((char)(res.GetObject("m_otxt_Size.PasswordChar")));
            this.m_otxt_Size.ReadOnly = true;
            this.m_otxt_Size.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_Size.RightToLeft")));
            this.m_otxt_Size.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_Size.ScrollBars")));
            this.m_otxt_Size.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_Size.Size")));
            this.m_otxt_Size.TabIndex = ((int)(res.GetObject("m_otxt_Size.TabIndex")));
            this.m_otxt_Size.Tag = "6";
            this.m_otxt_Size.Text = res.GetString("m_otxt_Size.Text");
            this.m_otxt_Size.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_Size.TextAlign")));
            this.m_otxt_Size.Visible = ((bool)(res.GetObject("m_otxt_Size.Visible")));
            this.m_otxt_Size.WordWrap = ((bool)(res.GetObject("m_otxt_Size.WordWrap")));
            // 
            // m_otxt_ConfigVersion
            // 
            this.m_otxt_ConfigVersion.AccessibleDescription = ((string)(res.GetObject("m_otxt_ConfigVersion.AccessibleDescription")));
            this.m_otxt_ConfigVersion.AccessibleName = ((string)(res.GetObject("m_otxt_ConfigVersion.AccessibleName")));
            this.m_otxt_ConfigVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_ConfigVersion.Anchor")));
            this.m_otxt_ConfigVersion.AutoSize = ((bool)(res.GetObject("m_otxt_ConfigVersion.AutoSize")));
            this.m_otxt_ConfigVersion.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_ConfigVersion.BackgroundImage")));
            this.m_otxt_ConfigVersion.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_ConfigVersion.Dock")));
            this.m_otxt_ConfigVersion.Enabled = ((bool)(res.GetObject("m_otxt_ConfigVersion.Enabled")));
            this.m_otxt_ConfigVersion.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_ConfigVersion.Font")));
            this.m_otxt_ConfigVersion.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_ConfigVersion.ImeMode")));
            this.m_otxt_ConfigVersion.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_ConfigVersion.Location")));
            this.m_otxt_ConfigVersion.MaxLength = ((int)(res.GetObject("m_otxt_ConfigVersion.MaxLength")));
            this.m_otxt_ConfigVersion.Multiline = ((bool)(res.GetObject("m_otxt_ConfigVersion.Multiline")));
            this.m_otxt_ConfigVersion.Name = "m_otxt_ConfigVersion";
            this.m_otxt_ConfigVersion.PasswordChar = ((char)(res.GetObject("m_otxt_ConfigVersion.PasswordChar")));
            this.m_otxt_ConfigVersion.ReadOnly = true;
            this.m_otxt_ConfigVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_ConfigVersion.RightToLeft")));
            this.m_otxt_ConfigVersion.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_ConfigVersion.ScrollBars")));
            this.m_otxt_ConfigVersion.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_ConfigVersion.Size")));
            this.m_otxt_ConfigVersion.TabIndex = ((int)(res.GetObject("m_otxt_ConfigVersion.TabIndex")));
            this.m_otxt_ConfigVersion.Tag = "5";
            this.m_otxt_ConfigVersion.Text = res.GetString("m_otxt_ConfigVersion.Text");
            this.m_otxt_ConfigVersion.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_ConfigVersion.TextAlign")));
            this.m_otxt_ConfigVersion.Visible = ((bool)(res.GetObject("m_otxt_ConfigVersion.Visible")));
            this.m_otxt_ConfigVersion.WordWrap = ((bool)(res.GetObject("m_otxt_ConfigVersion.WordWrap")));
            // 
            // m_otxt_DownLoadDate
            // 
            this.m_otxt_DownLoadDate.AccessibleDescription = ((string)(res.GetObject("m_otxt_DownLoadDate.AccessibleDescription")));
            this.m_otxt_DownLoadDate.AccessibleName = ((string)(res.GetObject("m_otxt_DownLoadDate.AccessibleName")));
            this.m_otxt_DownLoadDate.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_DownLoadDate.Anchor")));
            this.m_otxt_DownLoadDate.AutoSize = ((bool)(res.GetObject("m_otxt_DownLoadDate.AutoSize")));
            this.m_otxt_DownLoadDate.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_DownLoadDate.BackgroundImage")));
            this.m_otxt_DownLoadDate.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_DownLoadDate.Dock")));
            this.m_otxt_DownLoadDate.Enabled = ((bool)(res.GetObject("m_otxt_DownLoadDate.Enabled")));
            this.m_otxt_DownLoadDate.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_DownLoadDate.Font")));
            this.m_otxt_DownLoadDate.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_DownLoadDate.ImeMode")));
            this.m_otxt_DownLoadDate.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_DownLoadDate.Location")));
            this.m_otxt_DownLoadDate.MaxLength = ((int)(res.GetObject("m_otxt_DownLoadDate.MaxLength")));
            this.m_otxt_DownLoadDate.Multiline = ((bool)(res.GetObject("m_otxt_DownLoadDate.Multiline")));
            this.m_otxt_DownLoadDate.Name = "m_otxt_DownLoadDate";
            this.m_otxt_DownLoadDate.PasswordChar = ((char)(res.GetObject("m_otxt_DownLoadDate.PasswordChar")));
            this.m_otxt_DownLoadDate.ReadOnly = true;
            this.m_otxt_DownLoadDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_DownLoadDate.RightToLeft")));
            this.m_otxt_DownLoadDate.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_DownLoadDate.ScrollBars")));
            this.m_otxt_DownLoadDate.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_DownLoadDate.Size")));
            this.m_otxt_DownLoadDate.TabIndex = ((int)(res.GetObject("m_otxt_DownLoadDate.TabIndex")));
            this.m_otxt_DownLoadDate.Tag = "4";
            this.m_otxt_DownLoadDate.Text = res.GetString("m_otxt_DownLoadDate.Text");
            this.m_otxt_DownLoadDate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_DownLoadDate.TextAlign")));
            this.m_otxt_DownLoadDate.Visible = ((bool)(res.GetObject("m_otxt_DownLoadDate.Visible")));
            this.m_otxt_DownLoadDate.WordWrap = ((bool)(res.GetObject("m_otxt_DownLoadDate.WordWrap")));
            // 
            // m_otxt_BuildDate
            // 
            this.m_otxt_BuildDate.AccessibleDescription = ((string)(res.GetObject("m_otxt_BuildDate.AccessibleDescription")));
            this.m_otxt_BuildDate.AccessibleName = ((string)(res.GetObject("m_otxt_BuildDate.AccessibleName")));
            this.m_otxt_BuildDate.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_BuildDate.Anchor")));
            this.m_otxt_BuildDate.AutoSize = ((bool)(res.GetObject("m_otxt_BuildDate.AutoSize")));
            this.m_otxt_BuildDate.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_BuildDate.BackgroundImage")));
            this.m_otxt_BuildDate.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_BuildDate.Dock")));
            this.m_otxt_BuildDate.Enabled = ((bool)(res.GetObject("m_otxt_BuildDate.Enabled")));
            this.m_otxt_BuildDate.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_BuildDate.Font")));
            this.m_otxt_BuildDate.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_BuildDate.ImeMode")));
            this.m_otxt_BuildDate.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_BuildDate.Location")));
            this.m_otxt_BuildDate.MaxLength = ((int)(res.GetObject("m_otxt_BuildDate.MaxLength")));
            this.m_otxt_BuildDate.Multiline = ((bool)(res.GetObject("m_otxt_BuildDate.Multiline")));
            this.m_otxt_BuildDate.Name = "m_otxt_BuildDate";
            this.m_otxt_BuildDate.PasswordChar = ((char)(res.GetObject("m_otxt_BuildDate.PasswordChar")));
            this.m_otxt_BuildDate.ReadOnly = true;
            this.m_otxt_BuildDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_BuildDate.RightToLeft")));
            this.m_otxt_BuildDate.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_BuildDate.ScrollBars")));
            this.m_otxt_BuildDate.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_BuildDate.Size")));
            this.m_otxt_BuildDate.TabIndex = ((int)(res.GetObject("m_otxt_BuildDate.TabIndex")));
            this.m_otxt_BuildDate.Tag = "3";
            this.m_otxt_BuildDate.Text = res.GetString("m_otxt_BuildDate.Text");
            this.m_otxt_BuildDate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_BuildDate.TextAlign")));
            this.m_otxt_BuildDate.Visible = ((bool)(res.GetObject("m_otxt_BuildDate.Visible")));
            this.m_otxt_BuildDate.WordWrap = ((bool)(res.GetObject("m_otxt_BuildDate.WordWrap")));
            // 
            // m_otxt_Version
            // 
            this.m_otxt_Version.AccessibleDescription = ((string)(res.GetObject("m_otxt_Version.AccessibleDescription")));
            this.m_otxt_Version.AccessibleName = ((string)(res.GetObject("m_otxt_Version.AccessibleName")));
            this.m_otxt_Version.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_Version.Anchor")));
            this.m_otxt_Version.AutoSize = ((bool)(res.GetObject("m_otxt_Version.AutoSize")));
            this.m_otxt_Version.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_Version.BackgroundImage")));
            this.m_otxt_Version.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_Version.Dock")));
            this.m_otxt_Version.Enabled = ((bool)(res.GetObject("m_otxt_Version.Enabled")));
            this.m_otxt_Version.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_Version.Font")));
            this.m_otxt_Version.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_Version.ImeMode")));
            this.m_otxt_Version.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_Version.Location")));
            this.m_otxt_Version.MaxLength = ((int)(res.GetObject("m_otxt_Version.MaxLength")));
            this.m_otxt_Version.Multiline = ((bool)(res.GetObject("m_otxt_Version.Multiline")));
            this.m_otxt_Version.Name = "m_otxt_Version";
            this.m_otxt_Version.PasswordChar = ((char)(res.GetObject("m_otxt_Version.PasswordChar")));
            this.m_otxt_Version.ReadOnly = true;
            this.m_otxt_Version.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_Version.RightToLeft")));
            this.m_otxt_Version.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_Version.ScrollBars")));
            this.m_otxt_Version.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_Version.Size")));
            this.m_otxt_Version.TabIndex = ((int)(res.GetObject("m_otxt_Version.TabIndex")));
            this.m_otxt_Version.Tag = "2";
            this.m_otxt_Version.Text = res.GetString("m_otxt_Version.Text");
            this.m_otxt_Version.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_Version.TextAlign")));
            this.m_otxt_Version.Visible = ((bool)(res.GetObject("m_otxt_Version.Visible")));
            this.m_otxt_Version.WordWrap = ((bool)(res.GetObject("m_otxt_Version.WordWrap")));
            // 
            // m_otxt_Status
            // 
            this.m_otxt_Status.AccessibleDescription = ((string)(res.GetObject("m_otxt_Status.AccessibleDescription")));
            this.m_otxt_Status.AccessibleName = ((string)(res.GetObject("m_otxt_Status.AccessibleName")));
            this.m_otxt_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_otxt_Status.Anchor")));
            this.m_otxt_Status.AutoSize = ((bool)(res.GetObject("m_otxt_Status.AutoSize")));
            this.m_otxt_Status.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_otxt_Status.BackgroundImage")));
            this.m_otxt_Status.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_otxt_Status.Dock")));
            this.m_otxt_Status.Enabled = ((bool)(res.GetObject("m_otxt_Status.Enabled")));
            this.m_otxt_Status.Font = ((System.Drawing.Font)(res.GetObject("m_otxt_Status.Font")));
            this.m_otxt_Status.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_otxt_Status.ImeMode")));
            this.m_otxt_Status.Location = ((System.Drawing.Point)(res.GetObject("m_otxt_Status.Location")));
            this.m_otxt_Status.MaxLength = ((int)(res.GetObject("m_otxt_Status.MaxLength")));
            this.m_otxt_Status.Multiline = ((bool)(res.GetObject("m_otxt_Status.Multiline")));
            this.m_otxt_Status.Name = "m_otxt_Status";
            this.m_otxt_Status.PasswordChar = ((char)(res.GetObject("m_otxt_Status.PasswordChar")));
            this.m_otxt_Status.ReadOnly = true;
            this.m_otxt_Status.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_otxt_Status.RightToLeft")));
            this.m_otxt_Status.ScrollBars = ((System.Windows.Forms.ScrollBars)(res.GetObject("m_otxt_Status.ScrollBars")));
            this.m_otxt_Status.Size = ((System.Drawing.Size)(res.GetObject("m_otxt_Status.Size")));
            this.m_otxt_Status.TabIndex = ((int)(res.GetObject("m_otxt_Status.TabIndex")));
            this.m_otxt_Status.Tag = "1";
            this.m_otxt_Status.Text = res.GetString("m_otxt_Status.Text");
            this.m_otxt_Status.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(res.GetObject("m_otxt_Status.TextAlign")));
            this.m_otxt_Status.Visible = ((bool)(res.GetObject("m_otxt_Status.Visible")));
            this.m_otxt_Status.WordWrap = ((bool)(res.GetObject("m_otxt_Status.WordWrap")));
            // 
            // m_ochk_SwitchPossibleOrNot
            // 
            this.m_ochk_SwitchPossibleOrNot.AccessibleDescription = ((string)(res.GetObject("m_ochk_SwitchPossibleOrNot.AccessibleDescription")));
            this.m_ochk_SwitchPossibleOrNot.AccessibleName = ((string)(res.GetObject("m_ochk_SwitchPossibleOrNot.AccessibleName")));
            this.m_ochk_SwitchPossibleOrNot.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_ochk_SwitchPossibleOrNot.Anchor")));
            this.m_ochk_SwitchPossibleOrNot.Appearance = ((System.Windows.Forms.Appearance)(res.GetObject("m_ochk_SwitchPossibleOrNot.Appearance")));
            this.m_ochk_SwitchPossibleOrNot.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_ochk_SwitchPossibleOrNot.BackgroundImage")));
            this.m_ochk_SwitchPossibleOrNot.CheckAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_ochk_SwitchPossibleOrNot.CheckAlign")));
            this.m_ochk_SwitchPossibleOrNot.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_ochk_SwitchPossibleOrNot.Dock")));
            this.m_ochk_SwitchPossibleOrNot.Enabled = ((bool)(res.GetObject("m_ochk_SwitchPossibleOrNot.Enabled")));
            this.m_ochk_SwitchPossibleOrNot.FlatStyle = ((System.Windows.Forms.FlatStyle)(res.GetObject("m_ochk_SwitchPossibleOrNot.FlatStyle")));
            this.m_ochk_SwitchPossibleOrNot.Font = ((System.Drawing.Font)(res.GetObject("m_ochk_SwitchPossibleOrNot.Font")));
            this.m_ochk_SwitchPossibleOrNot.Image = ((System.Drawing.Image)(res.GetObject("m_ochk_SwitchPossibleOrNot.Image")));
            this.m_ochk_SwitchPossibleOrNot.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_ochk_SwitchPossibleOrNot.ImageAlign")));
            this.m_ochk_SwitchPossibleOrNot.ImageIndex = ((int)(res.GetObject("m_ochk_SwitchPossibleOrNot.ImageIndex")));
            this.m_ochk_SwitchPossibleOrNot.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_ochk_SwitchPossibleOrNot.ImeMode")));
            this.m_ochk_SwitchPossibleOrNot.Location = ((System.Drawing.Point)(res.GetObject("m_ochk_SwitchPossibleOrNot.Location")));
            this.m_ochk_SwitchPossibleOrNot.Name = "m_ochk_SwitchPossibleOrNot";
            this.m_ochk_SwitchPossibleOrNot.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_ochk_SwitchPossibleOrNot.RightToLeft")));
            this.m_ochk_SwitchPossibleOrNot.Size = ((System.Drawing.Size)(res.GetObject("m_ochk_SwitchPossibleOrNot.Size")));
            this.m_ochk_SwitchPossibleOrNot.TabIndex = ((int)(res.GetObject("m_ochk_SwitchPossibleOrNot.TabIndex")));
            this.m_ochk_SwitchPossibleOrNot.Tag = "8";
            this.m_ochk_SwitchPossibleOrNot.Text = res.GetString("m_ochk_SwitchPossibleOrNot.Text");
            this.m_ochk_SwitchPossibleOrNot.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_ochk_SwitchPossibleOrNot.TextAlign")));
            this.m_ochk_SwitchPossibleOrNot.Visible = ((bool)(res.GetObject("m_ochk_SwitchPossibleOrNot.Visible")));
            // 
            // m_olbl_InformationText
            // 
            this.m_olbl_InformationText.AccessibleDescription = ((string)(res.GetObject("m_olbl_InformationText.AccessibleDescription")));
            this.m_olbl_InformationText.AccessibleName = ((string)(res.GetObject("m_olbl_InformationText.AccessibleName")));
            this.m_olbl_InformationText.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_InformationText.Anchor")));
            this.m_olbl_InformationText.AutoSize = ((bool)(res.GetObject("m_olbl_InformationText.AutoSize")));
            this.m_olbl_InformationText.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_InformationText.Dock")));
            this.m_olbl_InformationText.Enabled = ((bool)(res.GetObject("m_olbl_InformationText.Enabled")));
            this.m_olbl_InformationText.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_InformationText.Font")));
            this.m_olbl_InformationText.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_InformationText.Image")));
            this.m_olbl_InformationText.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_InformationText.ImageAlign")));
            this.m_olbl_InformationText.ImageIndex = ((int)(res.GetObject("m_olbl_InformationText.ImageIndex")));
            this.m_olbl_InformationText.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_InformationText.ImeMode")));
            this.m_olbl_InformationText.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_InformationText.Location")));
            this.m_olbl_InformationText.Name = "m_olbl_InformationText";
            this.m_olbl_InformationText.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_InformationText.RightToLeft")));
            this.m_olbl_InformationText.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_InformationText.Size")));
            this.m_olbl_InformationText.TabIndex = ((int)(res.GetObject("m_olbl_InformationText.TabIndex")));
            this.m_olbl_InformationText.Text = res.GetString("m_olbl_InformationText.Text");
            this.m_olbl_InformationText.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_InformationText.TextAlign")));
            this.m_olbl_InformationText.Visible = ((bool)(res.GetObject("m_olbl_InformationText.Visible")));
            // 
            // m_olbl_Size
            // 
            this.m_olbl_Size.AccessibleDescription = ((string)(res.GetObject("m_olbl_Size.AccessibleDescription")));
            this.m_olbl_Size.AccessibleName = ((string)(res.GetObject("m_olbl_Size.AccessibleName")));
            this.m_olbl_Size.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_Size.Anchor")));
            this.m_olbl_Size.AutoSize = ((bool)(res.GetObject("m_olbl_Size.AutoSize")));
            this.m_olbl_Size.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_Size.Dock")));
            this.m_olbl_Size.Enabled = ((bool)(res.GetObject("m_olbl_Size.Enabled")));
            this.m_olbl_Size.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_Size.Font")));
            this.m_olbl_Size.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_Size.Image")));
            this.m_olbl_Size.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_Size.ImageAlign")));
            this.m_olbl_Size.ImageIndex = ((int)(res.GetObject("m_olbl_Size.ImageIndex")));
            this.m_olbl_Size.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_Size.ImeMode")));
            this.m_olbl_Size.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_Size.Location")));
            this.m_olbl_Size.Name = "m_olbl_Size";
            this.m_olbl_Size.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_Size.RightToLeft")));
            this.m_olbl_Size.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_Size.Size")));
            this.m_olbl_Size.TabIndex = ((int)(res.GetObject("m_olbl_Size.TabIndex")));
            this.m_olbl_Size.Text = res.GetString("m_olbl_Size.Text");
            this.m_olbl_Size.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_Size.TextAlign")));
            this.m_olbl_Size.Visible = ((bool)(res.GetObject("m_olbl_Size.Visible")));
            // 
            // m_olbl_ConfigVersion
            // 
            this.m_olbl_ConfigVersion.AccessibleDescription = ((string)(res.GetObject("m_olbl_ConfigVersion.AccessibleDescription")));
            this.m_olbl_ConfigVersion.AccessibleName = ((string)(res.GetObject("m_olbl_ConfigVersion.AccessibleName")));
            this.m_olbl_ConfigVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_ConfigVersion.Anchor")));
            this.m_olbl_ConfigVersion.AutoSize = ((bool)(res.GetObject("m_olbl_ConfigVersion.AutoSize")));
            this.m_olbl_ConfigVersion.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_ConfigVersion.Dock")));
            this.m_olbl_ConfigVersion.Enabled = ((bool)(res.GetObject("m_olbl_ConfigVersion.Enabled")));
            this.m_olbl_ConfigVersion.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_ConfigVersion.Font")));
            this.m_olbl_ConfigVersion.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_ConfigVersion.Image")));
            this.m_olbl_ConfigVersion.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_ConfigVersion.ImageAlign")));
            this.m_olbl_ConfigVersion.ImageIndex = ((int)(res.GetObject("m_olbl_ConfigVersion.ImageIndex")));
            this.m_olbl_ConfigVersion.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_ConfigVersion.ImeMode")));
            this.m_olbl_ConfigVersion.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_ConfigVersion.Location")));
            this.m_olbl_ConfigVersion.Name = "m_olbl_ConfigVersion";
            this.m_olbl_ConfigVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_ConfigVersion.RightToLeft")));
            this.m_olbl_ConfigVersion.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_ConfigVersion.Size")));
            this.m_olbl_ConfigVersion.TabIndex = ((int)(res.GetObject("m_olbl_ConfigVersion.TabIndex")));
            this.m_olbl_ConfigVersion.Text = res.GetString("m_olbl_ConfigVersion.Text");
            this.m_olbl_ConfigVersion.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_ConfigVersion.TextAlign")));
            this.m_olbl_ConfigVersion.Visible = ((bool)(res.GetObject("m_olbl_ConfigVersion.Visible")));
            // 
            // m_olbl_DownLoadDate
            // 
            this.m_olbl_DownLoadDate.AccessibleDescription = ((string)(res.GetObject("m_olbl_DownLoadDate.AccessibleDescription")));
            this.m_olbl_DownLoadDate.AccessibleName = ((string)(res.GetObject("m_olbl_DownLoadDate.AccessibleName")));
            this.m_olbl_DownLoadDate.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_DownLoadDate.Anchor")));
            this.m_olbl_DownLoadDate.AutoSize = ((bool)(res.GetObject("m_olbl_DownLoadDate.AutoSize")));
            this.m_olbl_DownLoadDate.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_DownLoadDate.Dock")));
            this.m_olbl_DownLoadDate.Enabled = ((bool)(res.GetObject("m_olbl_DownLoadDate.Enabled")));
            this.m_olbl_DownLoadDate.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_DownLoadDate.Font")));
            this.m_olbl_DownLoadDate.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_DownLoadDate.Image")));
            this.m_olbl_DownLoadDate.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_DownLoadDate.ImageAlign")));
            this.m_olbl_DownLoadDate.ImageIndex = ((int)(res.GetObject("m_olbl_DownLoadDate.ImageIndex")));
            this.m_olbl_DownLoadDate.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_DownLoadDate.ImeMode")));
            this.m_olbl_DownLoadDate.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_DownLoadDate.Location")));
            this.m_olbl_DownLoadDate.Name = "m_olbl_DownLoadDate";
            this.m_olbl_DownLoadDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_DownLoadDate.RightToLeft")));
            this.m_olbl_DownLoadDate.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_DownLoadDate.Size")));
            this.m_olbl_DownLoadDate.TabIndex = ((int)(res.GetObject("m_olbl_DownLoadDate.TabIndex")));
            this.m_olbl_DownLoadDate.Text = res.GetString("m_olbl_DownLoadDate.Text");
            this.m_olbl_DownLoadDate.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_DownLoadDate.TextAlign")));
            this.m_olbl_DownLoadDate.Visible = ((bool)(res.GetObject("m_olbl_DownLoadDate.Visible")));
            // 
            // m_olbl_BuildDate
            // 
            this.m_olbl_BuildDate.AccessibleDescription = ((string)(res.GetObject("m_olbl_BuildDate.AccessibleDescription")));
            this.m_olbl_BuildDate.AccessibleName = ((string)(res.GetObject("m_olbl_BuildDate.AccessibleName")));
            this.m_olbl_BuildDate.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_BuildDate.Anchor")));
            this.m_olbl_BuildDate.AutoSize = ((bool)(res.GetObject("m_olbl_BuildDate.AutoSize")));
            this.m_olbl_BuildDate.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_BuildDate.Dock")));
            this.m_olbl_BuildDate.Enabled = ((bool)(res.GetObject("m_olbl_BuildDate.Enabled")));
            this.m_olbl_BuildDate.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_BuildDate.Font")));
            this.m_olbl_BuildDate.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_BuildDate.Image")));
            this.m_olbl_BuildDate.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_BuildDate.ImageAlign")));
            this.m_olbl_BuildDate.ImageIndex = ((int)(res.GetObject("m_olbl_BuildDate.ImageIndex")));
            this.m_olbl_BuildDate.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_BuildDate.ImeMode")));
            this.m_olbl_BuildDate.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_BuildDate.Location")));
            this.m_olbl_BuildDate.Name = "m_olbl_BuildDate";
            this.m_olbl_BuildDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_BuildDate.RightToLeft")));
            this.m_olbl_BuildDate.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_BuildDate.Size")));
            this.m_olbl_BuildDate.TabIndex = ((int)(res.GetObject("m_olbl_BuildDate.TabIndex")));
            this.m_olbl_BuildDate.Text = res.GetString("m_olbl_BuildDate.Text");
            this.m_olbl_BuildDate.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_BuildDate.TextAlign")));
            this.m_olbl_BuildDate.Visible = ((bool)(res.GetObject("m_olbl_BuildDate.Visible")));
            // 
            // m_olbl_Version
            // 
            this.m_olbl_Version.AccessibleDescription = ((string)(res.GetObject("m_olbl_Version.AccessibleDescription")));
            this.m_olbl_Version.AccessibleName = ((string)(res.GetObject("m_olbl_Version.AccessibleName")));
            this.m_olbl_Version.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_Version.Anchor")));
            this.m_olbl_Version.AutoSize = ((bool)(res.GetObject("m_olbl_Version.AutoSize")));
            this.m_olbl_Version.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_Version.Dock")));
            this.m_olbl_Version.Enabled = ((bool)(res.GetObject("m_olbl_Version.Enabled")));
            this.m_olbl_Version.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_Version.Font")));
            this.m_olbl_Version.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_Version.Image")));
            this.m_olbl_Version.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_Version.ImageAlign")));
            this.m_olbl_Version.ImageIndex = ((int)(res.GetObject("m_olbl_Version.ImageIndex")));
            this.m_olbl_Version.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_Version.ImeMode")));
            this.m_olbl_Version.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_Version.Location")));
            this.m_olbl_Version.Name = "m_olbl_Version";
            this.m_olbl_Version.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_Version.RightToLeft")));
            this.m_olbl_Version.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_Version.Size")));
            this.m_olbl_Version.TabIndex = ((int)(res.GetObject("m_olbl_Version.TabIndex")));
            this.m_olbl_Version.Text = res.GetString("m_olbl_Version.Text");
            this.m_olbl_Version.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_Version.TextAlign")));
            this.m_olbl_Version.Visible = ((bool)(res.GetObject("m_olbl_Version.Visible")));
            // 
            // m_olbl_Status
            // 
            this.m_olbl_Status.AccessibleDescription = ((string)(res.GetObject("m_olbl_Status.AccessibleDescription")));
            this.m_olbl_Status.AccessibleName = ((string)(res.GetObject("m_olbl_Status.AccessibleName")));
            this.m_olbl_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_olbl_Status.Anchor")));
            this.m_olbl_Status.AutoSize = ((bool)(res.GetObject("m_olbl_Status.AutoSize")));
            this.m_olbl_Status.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_olbl_Status.Dock")));
            this.m_olbl_Status.Enabled = ((bool)(res.GetObject("m_olbl_Status.Enabled")));
            this.m_olbl_Status.Font = ((System.Drawing.Font)(res.GetObject("m_olbl_Status.Font")));
            this.m_olbl_Status.Image = ((System.Drawing.Image)(res.GetObject("m_olbl_Status.Image")));
            this.m_olbl_Status.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_Status.ImageAlign")));
            this.m_olbl_Status.ImageIndex = ((int)(res.GetObject("m_olbl_Status.ImageIndex")));
            this.m_olbl_Status.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_olbl_Status.ImeMode")));
            this.m_olbl_Status.Location = ((System.Drawing.Point)(res.GetObject("m_olbl_Status.Location")));
            this.m_olbl_Status.Name = "m_olbl_Status";
            this.m_olbl_Status.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_olbl_Status.RightToLeft")));
            this.m_olbl_Status.Size = ((System.Drawing.Size)(res.GetObject("m_olbl_Status.Size")));
            this.m_olbl_Status.TabIndex = ((int)(res.GetObject("m_olbl_Status.TabIndex")));
            this.m_olbl_Status.Text = res.GetString("m_olbl_Status.Text");
            this.m_olbl_Status.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_olbl_Status.TextAlign")));
            this.m_olbl_Status.Visible = ((bool)(res.GetObject("m_olbl_Status.Visible")));
            // 
            // m_ocmd_OK
            // 
            this.m_ocmd_OK.AccessibleDescription = ((string)(res.GetObject("m_ocmd_OK.AccessibleDescription")));
            this.m_ocmd_OK.AccessibleName = ((string)(res.GetObject("m_ocmd_OK.AccessibleName")));
            this.m_ocmd_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_ocmd_OK.Anchor")));
            this.m_ocmd_OK.BackgroundImage = ((System.Drawing.Image)(res.GetObject("m_ocmd_OK.BackgroundImage")));
            this.m_ocmd_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ocmd_OK.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_ocmd_OK.Dock")));
            this.m_ocmd_OK.Enabled = ((bool)(res.GetObject("m_ocmd_OK.Enabled")));
            this.m_ocmd_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(res.GetObject("m_ocmd_OK.FlatStyle")));
            this.m_ocmd_OK.Font = ((System.Drawing.Font)(res.GetObject("m_ocmd_OK.Font")));
            this.m_ocmd_OK.Image = ((System.Drawing.Image)(res.GetObject("m_ocmd_OK.Image")));
            this.m_ocmd_OK.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_ocmd_OK.ImageAlign")));
            this.m_ocmd_OK.ImageIndex = ((int)(res.GetObject("m_ocmd_OK.ImageIndex")));
            this.m_ocmd_OK.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_ocmd_OK.ImeMode")));
            this.m_ocmd_OK.Location = ((System.Drawing.Point)(res.GetObject("m_ocmd_OK.Location")));
            this.m_ocmd_OK.Name = "m_ocmd_OK";
            this.m_ocmd_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_ocmd_OK.RightToLeft")));
            this.m_ocmd_OK.Size = ((System.Drawing.Size)(res.GetObject("m_ocmd_OK.Size")));
            this.m_ocmd_OK.TabIndex = ((int)(res.GetObject("m_ocmd_OK.TabIndex")));
            this.m_ocmd_OK.Text = res.GetString("m_ocmd_OK.Text");
            this.m_ocmd_OK.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_ocmd_OK.TextAlign")));
            this.m_ocmd_OK.Visible = ((bool)(res.GetObject("m_ocmd_OK.Visible")));
            this.m_ocmd_OK.Click += new System.EventHandler(this.m_ocmd_OK_Click);
            // 
            // m_oLoaclWarning
            // 
            this.m_oLoaclWarning.AccessibleDescription = ((string)(res.GetObject("m_oLoaclWarning.AccessibleDescription")));
            this.m_oLoaclWarning.AccessibleName = ((string)(res.GetObject("m_oLoaclWarning.AccessibleName")));
            this.m_oLoaclWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("m_oLoaclWarning.Anchor")));
            this.m_oLoaclWarning.AutoSize = ((bool)(res.GetObject("m_oLoaclWarning.AutoSize")));
            this.m_oLoaclWarning.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("m_oLoaclWarning.Dock")));
            this.m_oLoaclWarning.Enabled = ((bool)(res.GetObject("m_oLoaclWarning.Enabled")));
            this.m_oLoaclWarning.Font = ((System.Drawing.Font)(res.GetObject("m_oLoaclWarning.Font")));
            this.m_oLoaclWarning.Image = ((System.Drawing.Image)(res.GetObject("m_oLoaclWarning.Image")));
            this.m_oLoaclWarning.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_oLoaclWarning.ImageAlign")));
            this.m_oLoaclWarning.ImageIndex = ((int)(res.GetObject("m_oLoaclWarning.ImageIndex")));
            this.m_oLoaclWarning.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("m_oLoaclWarning.ImeMode")));
            this.m_oLoaclWarning.Location = ((System.Drawing.Point)(res.GetObject("m_oLoaclWarning.Location")));
            this.m_oLoaclWarning.Name = "m_oLoaclWarning";
            this.m_oLoaclWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("m_oLoaclWarning.RightToLeft")));
            this.m_oLoaclWarning.Size = ((System.Drawing.Size)(res.GetObject("m_oLoaclWarning.Size")));
            this.m_oLoaclWarning.TabIndex = ((int)(res.GetObject("m_oLoaclWarning.TabIndex")));
            this.m_oLoaclWarning.Text = res.GetString("m_oLoaclWarning.Text");
            this.m_oLoaclWarning.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("m_oLoaclWarning.TextAlign")));
            this.m_oLoaclWarning.Visible = ((bool)(res.GetObject("m_oLoaclWarning.Visible")));
            // 
            // CConfigFirmwareInfo
            // 
            this.AcceptButton = this.m_ocmd_OK;
            this.AccessibleDescription = res.GetString("$this.AccessibleDescription");
            this.AccessibleName = res.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(res.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(res.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(res.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(res.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(res.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.m_ocmd_OK;
            this.ClientSize = ((System.Drawing.Size)(res.GetObject("$this.ClientSize")));
            this.Controls.Add(this.m_oLoaclWarning);
            this.Controls.Add(this.m_ocmd_OK);
            this.Controls.Add(this.m_oMainGroupBox);
            this.Enabled = ((bool)(res.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(res.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(res.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(res.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(res.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(res.GetObject("$this.MinimumSize")));
            this.Name = "CConfigFirmwareInfo";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(res.GetObject("$this.StartPosition")));
            this.Text = res.GetString("$this.Text");
            this.Load += new System.EventHandler(this.ConfigFirmwareInfo_Load);
            this.m_oMainGroupBox.ResumeLayout(false);
            this.m_oMainTabControl.ResumeLayout(false);
            this.m_oConfigInfoTabControl.ResumeLayout(false);
            this.m_oFirmWareInfoTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Changes only the height and keeps the current width: 480 in config mode, 312 otherwise,
        /// and a null group box is left alone. The form heights set in Load (544 and 376) are each
        /// 64 larger.
        /// </summary>
        public void SetGroupBoxSize(GroupBox oGroupBox, Form oForm)
        {
            if (oGroupBox != null)
            {
                if (m_bConfigMode)
                {
                    oGroupBox.Size = new System.Drawing.Size(oGroupBox.Size.Width, 480);
                }
                else
                {
                    oGroupBox.Size = new System.Drawing.Size(oGroupBox.Size.Width, 312);
                }
            }
        }

        /// <summary>
        /// Adds row indices, cast to byte, rather than row contents. In config mode every row is
        /// listed. Otherwise a row is listed only when its last column holds true, so flags true,
        /// false, true give items 0 and 2, and that column must hold a bool for the cast.
        /// </summary>
        public void FillUpComboBox(ComboBox oComboBox)
        {
            int i;
            
            for (i = 0; i < m_oDataTable.Rows.Count; i++)
            {
                if (m_bConfigMode)
                {
                    oComboBox.Items.Add((byte)i);
                }
                else
                {
                    if ((bool)m_oDataTable.Rows[i][m_oDataTable.Columns.Count - 1])
                    {
                        oComboBox.Items.Add((byte)i);
                    }
                }
            }
        }

        public void FillData(TabControl oMainTabControl, TabPage oMainTabPage, DataTable oDataTable)
        {
            int i = 0;
            int j = 0;
            
            for(i = 0; i < oDataTable.Rows.Count; i++)
            {
                DataRow oCurrentRow = oDataTable.Rows[i];
                TabPage oCurrentTabPage = null;
                // Row 0 reuses the designer page itself; each later row gets a fresh page rebuilt
                // from it.
                if (i != 0)
                {
                    oCurrentTabPage = new TabPage();
                    for (j = 0; j < oMainTabPage.Controls.Count; j++)
                    {
                        Control oCurrentControl = oMainTabPage.Controls[j];
                        Control oNewControl = null;

                        // Controls are matched by the type name at the start of ToString, so only
                        // Label, TextBox and CheckBox instances are copied and any other control
                        // is skipped.
                        if (oCurrentControl.ToString().StartsWith("System.Windows.Forms.Label"))
                        {
                            oNewControl = new System.Windows.Forms.Label();
                            oNewControl.Text = oCurrentControl.Text;
                        }
                        else if (oCurrentControl.ToString().StartsWith("System.Windows.Forms.TextBox"))
                        {
                            oNewControl = new System.Windows.Forms.TextBox();
                            // The Tag is copied because it names the column this box shows; the
                            // text is not, so values already filled from row 0 do not carry into
                            // the copy.
                            oNewControl.Tag = oCurrentControl.Tag;
							((TextBox)oNewControl).ReadOnly = ((TextBox)oCurrentControl).ReadOnly;
							((TextBox)oNewControl).Multiline = ((TextBox)oCurrentControl).Multiline; 
							((TextBox)oNewControl).WordWrap = ((TextBox)oCurrentControl).WordWrap; 
							((TextBox)oNewControl).ScrollBars = ((TextBox)oCurrentControl).ScrollBars;
                      
                        }
                        else if (oCurrentControl.ToString().StartsWith("System.Windows.Forms.CheckBox"))
                        {
                            // Checked is not copied; it is set later from this row's own column.
                            oNewControl = new CheckBox();
                            if (oCurrentControl.Tag != null)
                            {
                                oNewControl.Tag = oCurrentControl.Tag;
                            }
                            oNewControl.Text = oCurrentControl.Text;

                            // Alignment is copied where possible, and any exception is ignored so
                            // the new box keeps its default alignment.
                            try
                            {
                                ((CheckBox)oNewControl).TextAlign = ((CheckBox)oCurrentControl).TextAlign;
                                ((CheckBox)oNewControl).CheckAlign = ((CheckBox)oCurrentControl).CheckAlign;
                            }
                            catch (Exception)
                            {
                            }
                        }

                        if (oNewControl != null)
                        {
                            // Position and size are copied so every generated page lays out like
                            // the template.
                            oNewControl.Location = new System.Drawing.Point(oCurrentControl.Location.X, oCurrentControl.Location.Y);
                            oNewControl.Size = new System.Drawing.Size(oCurrentControl.Size.Width, oCurrentControl.Size.Height);

                            oNewControl.Enabled = oCurrentControl.Enabled;
                            oNewControl.Visible = oCurrentControl.Visible;
                            oCurrentTabPage.Controls.Add(oNewControl);
                        }
                    }
                    oMainTabControl.TabPages.Add(oCurrentTabPage);
                }
                else
                {
                    oCurrentTabPage = oMainTabPage;
                }
                // The caption is resource text followed by " : " and the row index, so row 2 ends
                // in " : 2"; the Tag keeps the index as an int.
                oCurrentTabPage.Text = m_oEnv.GetResource(90864) + " : " + i.ToString();
                oCurrentTabPage.Tag = i;
              
                for (j = 0; j < oCurrentTabPage.Controls.Count; j++)
                {
                    Control oCurrentControl = oCurrentTabPage.Controls[j];
                    if (oCurrentControl.ToString().StartsWith("System.Windows.Forms.TextBox") && oCurrentControl.Tag != null)
                    {
                        // The Tag string is read as a column index, and indices at or past the
                        // column count leave the control unchanged; with 8 columns, tags 1 to 7
                        // are filled and tag 8 is skipped.
                        int nCurrentIndex = CBasicHelperClass.ConvertToInt(oCurrentControl.Tag.ToString());
                        
                        if (nCurrentIndex < oDataTable.Columns.Count)
                        {
                            if (((TextBox)oCurrentControl).Multiline)
                            {
                                // Each line-break character splits on its own, so "a\r\nb" becomes
                                // three lines: a, an empty line, b.
                                string[] s = oCurrentRow[nCurrentIndex].ToString().Split('\n', '\r');
                                ((TextBox)oCurrentControl).Lines = s;
                            }
                            else
                            {
                                oCurrentControl.Text = oCurrentRow[nCurrentIndex].ToString();
                            }
                        }
                    }
                    else if (oCurrentControl.ToString().StartsWith("System.Windows.Forms.CheckBox") && oCurrentControl.Tag != null)
                    {
                        // The cell must hold a bool for the cast below.
                        int n = CBasicHelperClass.ConvertToInt(oCurrentControl.Tag.ToString());
                        
                        if (n < oDataTable.Columns.Count)
                        {
                            ((CheckBox)oCurrentControl).Checked = (bool)oCurrentRow[n];
                        }
                    } 
                }
            }
        }

        /// <summary>
        /// The form is sized after SetGroupBoxSize and before FillData, and centering comes last so
        /// it uses the final size.
        /// </summary>
        private void ConfigFirmwareInfo_Load(object sender, System.EventArgs e)
        {
            this.Text = m_oEnv.m_sGeneralCaption;
            SetGroupBoxSize(m_oMainGroupBox, this);

            if (m_bConfigMode)
            {
                Size=new System.Drawing.Size(Size.Width, 544);
            }
            else
            {
                Size=new System.Drawing.Size(Size.Width, 376);
                // Only the shorter firmware layout moves the OK button; in config mode it stays
                // where the resources place it.
                m_ocmd_OK.Location=new System.Drawing.Point(344, 320);
            }
            FillData(m_oMainTabControl, m_oMainTabPage, m_oDataTable);

            StartPosition=FormStartPosition.CenterScreen;
            CenterToScreen();

            Refresh();
        }
        
        /// <summary>
        /// The button's DialogResult is Cancel, and it serves as both AcceptButton and
        /// CancelButton, so Enter and Escape also end the dialog; Close covers a click when the
        /// form is shown modeless.
        /// </summary>
        private void m_ocmd_OK_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
