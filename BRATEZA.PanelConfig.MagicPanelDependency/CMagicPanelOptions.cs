/*
 * A two-tab options dialog for consistency-check settings and for the colors of two tree
 * indicators. The environment constructor takes the shared settings, XML and node-control objects
 * from the environment and records the two starting colors. Load fills the checkboxes from the
 * environment settings and builds the color preview. Each color pick is written straight into the
 * shared color object. OK stores the flags in the node control and in the settings, commits the
 * colors and recolors affected tree nodes. Closing without OK puts the recorded colors back.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	using MagicPanelConstants=BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames;
	/// <summary>
	/// Summary description for CMagicPanelOptions.
	/// </summary>
	public class CMagicPanelOptions : CGeneralForm
	{
		/// <summary>
		/// Tab indices for the main tab control. TabPagetoShowByDefault is static and so shared by
		/// every instance. The environment constructor resets it to 0, so a caller must set it
		/// after construction and before the form loads.
		/// </summary>
		public static int ConsistencyCheckTabPage = 0;
		public static int ColorTabPage = 1;
		public static int TabPagetoShowByDefault = 0;
		private Button m_oOK;
		private Button m_oCancel;
		private CXMLReadWrite m_oReadWrite;
		private CGenericNodeControl m_oNodeControl;
		private CheckBox m_oAskAQuestionAlways;
		private GroupBox m_oConsistencyCheckGroupBox;
		private CheckBox m_oOnSave;
		private CheckBox m_oOnDownload;
		private GroupBox m_oConsistencCheckGrpBox;
		private TabControl m_oMainTabControl;
		private TabPage m_oConsistencyCheckTabPage;
		private TabPage m_oColorSetting;
		private ColorDialog m_oColorSelectionDialog;
		private ComboBox m_oColorFor;
		private GroupBox m_oCurrentSetting;
		private Button m_oPickColor;
		private TextBox m_oActiveColor;
		private GroupBox m_oOtherSettings;
		private CheckBox m_oBold;
		private CheckBox m_oItalics;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private BRATEZA.PanelConfig.Common.ColorSettings m_oColorSettingObject;
		/// <summary>
		/// The starting colors. Closing restores them when OK was not clicked, and the refresh
		/// methods use them to find nodes still drawn in the old color.
		/// </summary>
		private Color m_oOldLSNColor;
		private Color m_oOldTTapColor;
		/// <summary>
		/// Set only by OK. Closing reads it to decide whether to undo color edits.
		/// </summary>
		private bool m_oOKClicked;

		private CDisplayMessages m_oDisplayMessages = null;
		/// <summary>
		/// Fetched from the environment on first use. Any exception during the lookup makes the
		/// property return null.
		/// </summary>
		private CDisplayMessages DisplayMessages
		{
			get
			{
				try
				{
					if(m_oDisplayMessages == null)
					{
						m_oDisplayMessages = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
					}
				}
				catch(Exception)
				{
					m_oDisplayMessages = null;
				}
				return m_oDisplayMessages;
			}
		}

		public CMagicPanelOptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		public CMagicPanelOptions(CEnvironmentClass Env)
		{
			m_oEnv = Env;
			// This must run before the next two lines, which read from the object it fetches.
			m_oColorSettingObject = (BRATEZA.PanelConfig.Common.ColorSettings )this.m_oEnv.GetObject(CEnvironmentClassKeys.ColorSettings);
			
			m_oOldLSNColor = m_oColorSettingObject.LSNCurrentIndicator;
			m_oOldTTapColor = m_oColorSettingObject.TTapIndicator;
			
			m_oReadWrite = (CXMLReadWrite) m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);
			m_oNodeControl = (CGenericNodeControl) m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
			m_oOKClicked = false;
			m_oDisplayMessages = null;
			TabPagetoShowByDefault = 0;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CMagicPanelOptions));
			this.m_oOK = new System.Windows.Forms.Button();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_oAskAQuestionAlways = new System.Windows.Forms.CheckBox();
			this.m_oConsistencyCheckGroupBox = new GroupBox();
			this.m_oOnSave = new System.Windows.Forms.CheckBox();
			this.m_oOnDownload = new System.Windows.Forms.CheckBox();
			this.m_oConsistencCheckGrpBox = new GroupBox();
			this.m_oMainTabControl = new TabControl();
			this.m_oConsistencyCheckTabPage = new TabPage();
			this.m_oColorSetting = new TabPage();
			this.m_oOtherSettings = new GroupBox();
			this.m_oItalics = new CheckBox();
			this.m_oBold = new CheckBox();
			this.m_oCurrentSetting = new GroupBox();
			this.m_oPickColor = new Button();
			this.m_oActiveColor = new TextBox();
			this.m_oColorFor = new ComboBox();
			this.m_oColorSelectionDialog = new System.Windows.Forms.ColorDialog();
			this.m_oConsistencyCheckGroupBox.SuspendLayout();
			this.m_oConsistencCheckGrpBox.SuspendLayout();
			this.m_oMainTabControl.SuspendLayout();
			this.m_oConsistencyCheckTabPage.SuspendLayout();
			this.m_oColorSetting.SuspendLayout();
			this.m_oOtherSettings.SuspendLayout();
			this.m_oCurrentSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oOK
			// 
			this.m_oOK.AccessibleDescription = ((string)(resources.GetObject("m_oOK.AccessibleDescription")));
			this.m_oOK.AccessibleName = ((string)(resources.GetObject("m_oOK.AccessibleName")));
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
			this.m_oCancel.AccessibleDescription = ((string)(resources.GetObject("m_oCancel.AccessibleDescription")));
			this.m_oCancel.AccessibleName = ((string)(resources.GetObject("m_oCancel.AccessibleName")));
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
			// m_oAskAQuestionAlways
			// 
			this.m_oAskAQuestionAlways.AccessibleDescription = ((string)(resources.GetObject("m_oAskAQuestionAlways.AccessibleDescription")));
			this.m_oAskAQuestionAlways.AccessibleName = ((string)(resources.GetObject("m_oAskAQuestionAlways.AccessibleName")));
			this.m_oAskAQuestionAlways.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oAskAQuestionAlways.Anchor")));
			this.m_oAskAQuestionAlways.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oAskAQuestionAlways.Appearance")));
			this.m_oAskAQuestionAlways.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oAskAQuestionAlways.BackgroundImage")));
			this.m_oAskAQuestionAlways.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAskAQuestionAlways.CheckAlign")));
			this.m_oAskAQuestionAlways.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oAskAQuestionAlways.Dock")));
			this.m_oAskAQuestionAlways.Enabled = ((bool)(resources.GetObject("m_oAskAQuestionAlways.Enabled")));
			this.m_oAskAQuestionAlways.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oAskAQuestionAlways.FlatStyle")));
			this.m_oAskAQuestionAlways.Font = ((System.Drawing.Font)(resources.GetObject("m_oAskAQuestionAlways.Font")));
			this.m_oAskAQuestionAlways.Image = ((System.Drawing.Image)(resources.GetObject("m_oAskAQuestionAlways.Image")));
			this.m_oAskAQuestionAlways.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAskAQuestionAlways.ImageAlign")));
			this.m_oAskAQuestionAlways.ImageIndex = ((int)(resources.GetObject("m_oAskAQuestionAlways.ImageIndex")));
			this.m_oAskAQuestionAlways.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oAskAQuestionAlways.ImeMode")));
			this.m_oAskAQuestionAlways.Location = ((System.Drawing.Point)(resources.GetObject("m_oAskAQuestionAlways.Location")));
			this.m_oAskAQuestionAlways.Name = "m_oAskAQuestionAlways";
			this.m_oAskAQuestionAlways.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oAskAQuestionAlways.RightToLeft")));
			this.m_oAskAQuestionAlways.Size = ((System.Drawing.Size)(resources.GetObject("m_oAskAQuestionAlways.Size")));
			this.m_oAskAQuestionAlways.TabIndex = ((int)(resources.GetObject("m_oAskAQuestionAlways.TabIndex")));
			this.m_oAskAQuestionAlways.Text = resources.GetString("m_oAskAQuestionAlways.Text");
			this.m_oAskAQuestionAlways.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAskAQuestionAlways.TextAlign")));
			this.m_oAskAQuestionAlways.Visible = ((bool)(resources.GetObject("m_oAskAQuestionAlways.Visible")));
			this.m_oAskAQuestionAlways.CheckedChanged += new System.EventHandler(this.m_oAskAQuestionAlways_CheckedChanged);
			// 
			// m_oConsistencyCheckGroupBox
			// 
			this.m_oConsistencyCheckGroupBox.AccessibleDescription = ((string)(resources.GetObject("m_oConsistencyCheckGroupBox.AccessibleDescription")));
			this.m_oConsistencyCheckGroupBox.AccessibleName = ((string)(resources.GetObject("m_oConsistencyCheckGroupBox.AccessibleName")));
			this.m_oConsistencyCheckGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oConsistencyCheckGroupBox.Anchor")));
			this.m_oConsistencyCheckGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oConsistencyCheckGroupBox.BackgroundImage")));
			this.m_oConsistencyCheckGroupBox.Controls.Add(this.m_oOnSave);
			this.m_oConsistencyCheckGroupBox.Controls.Add(this.m_oOnDownload);
			this.m_oConsistencyCheckGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oConsistencyCheckGroupBox.Dock")));
			this.m_oConsistencyCheckGroupBox.Enabled = ((bool)(resources.GetObject("m_oConsistencyCheckGroupBox.Enabled")));
			this.m_oConsistencyCheckGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_oConsistencyCheckGroupBox.Font")));
			this.m_oConsistencyCheckGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oConsistencyCheckGroupBox.ImeMode")));
			this.m_oConsistencyCheckGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_oConsistencyCheckGroupBox.Location")));
			this.m_oConsistencyCheckGroupBox.Name = "m_oConsistencyCheckGroupBox";
			this.m_oConsistencyCheckGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oConsistencyCheckGroupBox.RightToLeft")));
			this.m_oConsistencyCheckGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_oConsistencyCheckGroupBox.Size")));
			this.m_oConsistencyCheckGroupBox.TabIndex = ((int)(resources.GetObject("m_oConsistencyCheckGroupBox.TabIndex")));
			this.m_oConsistencyCheckGroupBox.TabStop = false;
			this.m_oConsistencyCheckGroupBox.Text = resources.GetString("m_oConsistencyCheckGroupBox.Text");
			this.m_oConsistencyCheckGroupBox.Visible = ((bool)(resources.GetObject("m_oConsistencyCheckGroupBox.Visible")));
			// 
			// m_oOnSave
			// 
			this.m_oOnSave.AccessibleDescription = ((string)(resources.GetObject("m_oOnSave.AccessibleDescription")));
			this.m_oOnSave.AccessibleName = ((string)(resources.GetObject("m_oOnSave.AccessibleName")));
			this.m_oOnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOnSave.Anchor")));
			this.m_oOnSave.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oOnSave.Appearance")));
			this.m_oOnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOnSave.BackgroundImage")));
			this.m_oOnSave.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOnSave.CheckAlign")));
			this.m_oOnSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOnSave.Dock")));
			this.m_oOnSave.Enabled = ((bool)(resources.GetObject("m_oOnSave.Enabled")));
			this.m_oOnSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oOnSave.FlatStyle")));
			this.m_oOnSave.Font = ((System.Drawing.Font)(resources.GetObject("m_oOnSave.Font")));
			this.m_oOnSave.Image = ((System.Drawing.Image)(resources.GetObject("m_oOnSave.Image")));
			this.m_oOnSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOnSave.ImageAlign")));
			this.m_oOnSave.ImageIndex = ((int)(resources.GetObject("m_oOnSave.ImageIndex")));
			this.m_oOnSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOnSave.ImeMode")));
			this.m_oOnSave.Location = ((System.Drawing.Point)(resources.GetObject("m_oOnSave.Location")));
			this.m_oOnSave.Name = "m_oOnSave";
			this.m_oOnSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOnSave.RightToLeft")));
			this.m_oOnSave.Size = ((System.Drawing.Size)(resources.GetObject("m_oOnSave.Size")));
			this.m_oOnSave.TabIndex = ((int)(resources.GetObject("m_oOnSave.TabIndex")));
			this.m_oOnSave.Text = resources.GetString("m_oOnSave.Text");
			this.m_oOnSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOnSave.TextAlign")));
			this.m_oOnSave.Visible = ((bool)(resources.GetObject("m_oOnSave.Visible")));
			// 
			// m_oOnDownload
			// 
			this.m_oOnDownload.AccessibleDescription = ((string)(resources.GetObject("m_oOnDownload.AccessibleDescription")));
			this.m_oOnDownload.AccessibleName = ((string)(resources.GetObject("m_oOnDownload.AccessibleName")));
			this.m_oOnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOnDownload.Anchor")));
			this.m_oOnDownload.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oOnDownload.Appearance")));
			this.m_oOnDownload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOnDownload.BackgroundImage")));
			this.m_oOnDownload.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOnDownload.CheckAlign")));
			this.m_oOnDownload.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOnDownload.Dock")));
			this.m_oOnDownload.Enabled = ((bool)(resources.GetObject("m_oOnDownload.Enabled")));
			this.m_oOnDownload.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oOnDownload.FlatStyle")));
			this.m_oOnDownload.Font = ((System.Drawing.Font)(resources.GetObject("m_oOnDownload.Font")));
			this.m_oOnDownload.Image = ((System.Drawing.Image)(resources.GetObject("m_oOnDownload.Image")));
			this.m_oOnDownload.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOnDownload.ImageAlign")));
			this.m_oOnDownload.ImageIndex = ((int)(resources.GetObject("m_oOnDownload.ImageIndex")));
			this.m_oOnDownload.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOnDownload.ImeMode")));
			this.m_oOnDownload.Location = ((System.Drawing.Point)(resources.GetObject("m_oOnDownload.Location")));
			this.m_oOnDownload.Name = "m_oOnDownload";
			this.m_oOnDownload.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOnDownload.RightToLeft")));
			this.m_oOnDownload.Size = ((System.Drawing.Size)(resources.GetObject("m_oOnDownload.Size")));
			this.m_oOnDownload.TabIndex = ((int)(resources.GetObject("m_oOnDownload.TabIndex")));
			this.m_oOnDownload.Text = resources.GetString("m_oOnDownload.Text");
			this.m_oOnDownload.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOnDownload.TextAlign")));
			this.m_oOnDownload.Visible = ((bool)(resources.GetObject("m_oOnDownload.Visible")));
			// 
			// m_oConsistencCheckGrpBox
			// 
			this.m_oConsistencCheckGrpBox.AccessibleDescription = ((string)(resources.GetObject("m_oConsistencCheckGrpBox.AccessibleDescription")));
			this.m_oConsistencCheckGrpBox.AccessibleName = ((string)(resources.GetObject("m_oConsistencCheckGrpBox.AccessibleName")));
			this.m_oConsistencCheckGrpBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oConsistencCheckGrpBox.Anchor")));
			this.m_oConsistencCheckGrpBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oConsistencCheckGrpBox.BackgroundImage")));
			this.m_oConsistencCheckGrpBox.Controls.Add(this.m_oConsistencyCheckGroupBox);
			this.m_oConsistencCheckGrpBox.Controls.Add(this.m_oAskAQuestionAlways);
			this.m_oConsistencCheckGrpBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oConsistencCheckGrpBox.Dock")));
			this.m_oConsistencCheckGrpBox.Enabled = ((bool)(resources.GetObject("m_oConsistencCheckGrpBox.Enabled")));
			this.m_oConsistencCheckGrpBox.Font = ((System.Drawing.Font)(resources.GetObject("m_oConsistencCheckGrpBox.Font")));
			this.m_oConsistencCheckGrpBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oConsistencCheckGrpBox.ImeMode")));
			this.m_oConsistencCheckGrpBox.Location = ((System.Drawing.Point)(resources.GetObject("m_oConsistencCheckGrpBox.Location")));
			this.m_oConsistencCheckGrpBox.Name = "m_oConsistencCheckGrpBox";
			this.m_oConsistencCheckGrpBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oConsistencCheckGrpBox.RightToLeft")));
			this.m_oConsistencCheckGrpBox.Size = ((System.Drawing.Size)(resources.GetObject("m_oConsistencCheckGrpBox.Size")));
			this.m_oConsistencCheckGrpBox.TabIndex = ((int)(resources.GetObject("m_oConsistencCheckGrpBox.TabIndex")));
			this.m_oConsistencCheckGrpBox.TabStop = false;
			this.m_oConsistencCheckGrpBox.Text = resources.GetString("m_oConsistencCheckGrpBox.Text");
			this.m_oConsistencCheckGrpBox.Visible = ((bool)(resources.GetObject("m_oConsistencCheckGrpBox.Visible")));
			// 
			// m_oMainTabControl
			// 
			this.m_oMainTabControl.AccessibleDescription = ((string)(resources.GetObject("m_oMainTabControl.AccessibleDescription")));
			this.m_oMainTabControl.AccessibleName = ((string)(resources.GetObject("m_oMainTabControl.AccessibleName")));
			this.m_oMainTabControl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("m_oMainTabControl.Alignment")));
			this.m_oMainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainTabControl.Anchor")));
			this.m_oMainTabControl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("m_oMainTabControl.Appearance")));
			this.m_oMainTabControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainTabControl.BackgroundImage")));
			this.m_oMainTabControl.Controls.Add(this.m_oConsistencyCheckTabPage);
			this.m_oMainTabControl.Controls.Add(this.m_oColorSetting);
			this.m_oMainTabControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oMainTabControl.Dock")));
			this.m_oMainTabControl.Enabled = ((bool)(resources.GetObject("m_oMainTabControl.Enabled")));
			this.m_oMainTabControl.Font = ((System.Drawing.Font)(resources.GetObject("m_oMainTabControl.Font")));
			this.m_oMainTabControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oMainTabControl.ImeMode")));
			this.m_oMainTabControl.ItemSize = ((System.Drawing.Size)(resources.GetObject("m_oMainTabControl.ItemSize")));
			this.m_oMainTabControl.Location = ((System.Drawing.Point)(resources.GetObject("m_oMainTabControl.Location")));
			this.m_oMainTabControl.Name = "m_oMainTabControl";
			this.m_oMainTabControl.Padding = ((System.Drawing.Point)(resources.GetObject("m_oMainTabControl.Padding")));
			this.m_oMainTabControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainTabControl.RightToLeft")));
			this.m_oMainTabControl.SelectedIndex = 0;
			this.m_oMainTabControl.ShowToolTips = ((bool)(resources.GetObject("m_oMainTabControl.ShowToolTips")));
			this.m_oMainTabControl.Size = ((System.Drawing.Size)(resources.GetObject("m_oMainTabControl.Size")));
			this.m_oMainTabControl.TabIndex = ((int)(resources.GetObject("m_oMainTabControl.TabIndex")));
			this.m_oMainTabControl.Text = resources.GetString("m_oMainTabControl.Text");
			this.m_oMainTabControl.Visible = ((bool)(resources.GetObject("m_oMainTabControl.Visible")));
			// 
			// m_oConsistencyCheckTabPage
			// 
			this.m_oConsistencyCheckTabPage.AccessibleDescription = ((string)(resources.GetObject("m_oConsistencyCheckTabPage.AccessibleDescription")));
			this.m_oConsistencyCheckTabPage.AccessibleName = ((string)(resources.GetObject("m_oConsistencyCheckTabPage.AccessibleName")));
			this.m_oConsistencyCheckTabPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oConsistencyCheckTabPage.Anchor")));
			this.m_oConsistencyCheckTabPage.AutoScroll = ((bool)(resources.GetObject("m_oConsistencyCheckTabPage.AutoScroll")));
			this.m_oConsistencyCheckTabPage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oConsistencyCheckTabPage.AutoScrollMargin")));
			this.m_oConsistencyCheckTabPage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oConsistencyCheckTabPage.AutoScrollMinSize")));
			this.m_oConsistencyCheckTabPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oConsistencyCheckTabPage.BackgroundImage")));
			this.m_oConsistencyCheckTabPage.Controls.Add(this.m_oConsistencCheckGrpBox);
			this.m_oConsistencyCheckTabPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oConsistencyCheckTabPage.Dock")));
			this.m_oConsistencyCheckTabPage.Enabled = ((bool)(resources.GetObject("m_oConsistencyCheckTabPage.Enabled")));
			this.m_oConsistencyCheckTabPage.Font = ((System.Drawing.Font)(resources.GetObject("m_oConsistencyCheckTabPage.Font")));
			this.m_oConsistencyCheckTabPage.ImageIndex = ((int)(resources.GetObject("m_oConsistencyCheckTabPage.ImageIndex")));
			this.m_oConsistencyCheckTabPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oConsistencyCheckTabPage.ImeMode")));
			this.m_oConsistencyCheckTabPage.Location = ((System.Drawing.Point)(resources.GetObject("m_oConsistencyCheckTabPage.Location")));
			this.m_oConsistencyCheckTabPage.Name = "m_oConsistencyCheckTabPage";
			this.m_oConsistencyCheckTabPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oConsistencyCheckTabPage.RightToLeft")));
			this.m_oConsistencyCheckTabPage.Size = ((System.Drawing.Size)(resources.GetObject("m_oConsistencyCheckTabPage.Size")));
			this.m_oConsistencyCheckTabPage.TabIndex = ((int)(resources.GetObject("m_oConsistencyCheckTabPage.TabIndex")));
			this.m_oConsistencyCheckTabPage.Text = resources.GetString("m_oConsistencyCheckTabPage.Text");
			this.m_oConsistencyCheckTabPage.ToolTipText = resources.GetString("m_oConsistencyCheckTabPage.ToolTipText");
			this.m_oConsistencyCheckTabPage.Visible = ((bool)(resources.GetObject("m_oConsistencyCheckTabPage.Visible")));
			// 
			// m_oColorSetting
			// 
			this.m_oColorSetting.AccessibleDescription = ((string)(resources.GetObject("m_oColorSetting.AccessibleDescription")));
			this.m_oColorSetting.AccessibleName = ((string)(resources.GetObject("m_oColorSetting.AccessibleName")));
			this.m_oColorSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oColorSetting.Anchor")));
			this.m_oColorSetting.AutoScroll = ((bool)(resources.GetObject("m_oColorSetting.AutoScroll")));
			this.m_oColorSetting.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oColorSetting.AutoScrollMargin")));
			this.m_oColorSetting.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oColorSetting.AutoScrollMinSize")));
			this.m_oColorSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oColorSetting.BackgroundImage")));
			this.m_oColorSetting.Controls.Add(this.m_oOtherSettings);
			this.m_oColorSetting.Controls.Add(this.m_oCurrentSetting);
			this.m_oColorSetting.Controls.Add(this.m_oColorFor);
			this.m_oColorSetting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oColorSetting.Dock")));
			this.m_oColorSetting.Enabled = ((bool)(resources.GetObject("m_oColorSetting.Enabled")));
			this.m_oColorSetting.Font = ((System.Drawing.Font)(resources.GetObject("m_oColorSetting.Font")));
			this.m_oColorSetting.ImageIndex = ((int)(resources.GetObject("m_oColorSetting.ImageIndex")));
			this.m_oColorSetting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oColorSetting.ImeMode")));
			this.m_oColorSetting.Location = ((System.Drawing.Point)(resources.GetObject("m_oColorSetting.Location")));
			this.m_oColorSetting.Name = "m_oColorSetting";
			this.m_oColorSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oColorSetting.RightToLeft")));
			this.m_oColorSetting.Size = ((System.Drawing.Size)(resources.GetObject("m_oColorSetting.Size")));
			this.m_oColorSetting.TabIndex = ((int)(resources.GetObject("m_oColorSetting.TabIndex")));
			this.m_oColorSetting.Text = resources.GetString("m_oColorSetting.Text");
			this.m_oColorSetting.ToolTipText = resources.GetString("m_oColorSetting.ToolTipText");
			this.m_oColorSetting.Visible = ((bool)(resources.GetObject("m_oColorSetting.Visible")));
			// 
			// m_oOtherSettings
			// 
			this.m_oOtherSettings.AccessibleDescription = ((string)(resources.GetObject("m_oOtherSettings.AccessibleDescription")));
			this.m_oOtherSettings.AccessibleName = ((string)(resources.GetObject("m_oOtherSettings.AccessibleName")));
			this.m_oOtherSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOtherSettings.Anchor")));
			this.m_oOtherSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOtherSettings.BackgroundImage")));
			this.m_oOtherSettings.Controls.Add(this.m_oItalics);
			this.m_oOtherSettings.Controls.Add(this.m_oBold);
			this.m_oOtherSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOtherSettings.Dock")));
			this.m_oOtherSettings.Enabled = ((bool)(resources.GetObject("m_oOtherSettings.Enabled")));
			this.m_oOtherSettings.Font = ((System.Drawing.Font)(resources.GetObject("m_oOtherSettings.Font")));
			this.m_oOtherSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOtherSettings.ImeMode")));
			this.m_oOtherSettings.Location = ((System.Drawing.Point)(resources.GetObject("m_oOtherSettings.Location")));
			this.m_oOtherSettings.Name = "m_oOtherSettings";
			this.m_oOtherSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOtherSettings.RightToLeft")));
			this.m_oOtherSettings.Size = ((System.Drawing.Size)(resources.GetObject("m_oOtherSettings.Size")));
			this.m_oOtherSettings.TabIndex = ((int)(resources.GetObject("m_oOtherSettings.TabIndex")));
			this.m_oOtherSettings.TabStop = false;
			this.m_oOtherSettings.Text = resources.GetString("m_oOtherSettings.Text");
			this.m_oOtherSettings.Visible = ((bool)(resources.GetObject("m_oOtherSettings.Visible")));
			// 
			// m_oItalics
			// 
			this.m_oItalics.AccessibleDescription = ((string)(resources.GetObject("m_oItalics.AccessibleDescription")));
			this.m_oItalics.AccessibleName = ((string)(resources.GetObject("m_oItalics.AccessibleName")));
			this.m_oItalics.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oItalics.Anchor")));
			this.m_oItalics.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oItalics.Appearance")));
			this.m_oItalics.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oItalics.BackgroundImage")));
			this.m_oItalics.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oItalics.CheckAlign")));
			this.m_oItalics.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oItalics.Dock")));
			this.m_oItalics.Enabled = ((bool)(resources.GetObject("m_oItalics.Enabled")));
			this.m_oItalics.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oItalics.FlatStyle")));
			this.m_oItalics.Font = ((System.Drawing.Font)(resources.GetObject("m_oItalics.Font")));
			this.m_oItalics.Image = ((System.Drawing.Image)(resources.GetObject("m_oItalics.Image")));
			this.m_oItalics.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oItalics.ImageAlign")));
			this.m_oItalics.ImageIndex = ((int)(resources.GetObject("m_oItalics.ImageIndex")));
			this.m_oItalics.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oItalics.ImeMode")));
			this.m_oItalics.Location = ((System.Drawing.Point)(resources.GetObject("m_oItalics.Location")));
			this.m_oItalics.Name = "m_oItalics";
			this.m_oItalics.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oItalics.RightToLeft")));
			this.m_oItalics.Size = ((System.Drawing.Size)(resources.GetObject("m_oItalics.Size")));
			this.m_oItalics.TabIndex = ((int)(resources.GetObject("m_oItalics.TabIndex")));
			this.m_oItalics.Text = resources.GetString("m_oItalics.Text");
			this.m_oItalics.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oItalics.TextAlign")));
			this.m_oItalics.Visible = ((bool)(resources.GetObject("m_oItalics.Visible")));
			this.m_oItalics.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// m_oBold
			// 
			this.m_oBold.AccessibleDescription = ((string)(resources.GetObject("m_oBold.AccessibleDescription")));
			this.m_oBold.AccessibleName = ((string)(resources.GetObject("m_oBold.AccessibleName")));
			this.m_oBold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oBold.Anchor")));
			this.m_oBold.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oBold.Appearance")));
			this.m_oBold.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oBold.BackgroundImage")));
			this.m_oBold.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oBold.CheckAlign")));
			this.m_oBold.Checked = true;
			this.m_oBold.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_oBold.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oBold.Dock")));
			this.m_oBold.Enabled = ((bool)(resources.GetObject("m_oBold.Enabled")));
			this.m_oBold.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oBold.FlatStyle")));
			this.m_oBold.Font = ((System.Drawing.Font)(resources.GetObject("m_oBold.Font")));
			this.m_oBold.Image = ((System.Drawing.Image)(resources.GetObject("m_oBold.Image")));
			this.m_oBold.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oBold.ImageAlign")));
			this.m_oBold.ImageIndex = ((int)(resources.GetObject("m_oBold.ImageIndex")));
			this.m_oBold.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oBold.ImeMode")));
			this.m_oBold.Location = ((System.Drawing.Point)(resources.GetObject("m_oBold.Location")));
			this.m_oBold.Name = "m_oBold";
			this.m_oBold.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oBold.RightToLeft")));
			this.m_oBold.Size = ((System.Drawing.Size)(resources.GetObject("m_oBold.Size")));
			this.m_oBold.TabIndex = ((int)(resources.GetObject("m_oBold.TabIndex")));
			this.m_oBold.Text = resources.GetString("m_oBold.Text");
			this.m_oBold.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oBold.TextAlign")));
			this.m_oBold.Visible = ((bool)(resources.GetObject("m_oBold.Visible")));
			this.m_oBold.CheckedChanged += new System.EventHandler(this.CheckedChanged);
			// 
			// m_oCurrentSetting
			// 
			this.m_oCurrentSetting.AccessibleDescription = ((string)(resources.GetObject("m_oCurrentSetting.AccessibleDescription")));
			this.m_oCurrentSetting.AccessibleName = ((string)(resources.GetObject("m_oCurrentSetting.AccessibleName")));
			this.m_oCurrentSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCurrentSetting.Anchor")));
			this.m_oCurrentSetting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCurrentSetting.BackgroundImage")));
			this.m_oCurrentSetting.Controls.Add(this.m_oPickColor);
			this.m_oCurrentSetting.Controls.Add(this.m_oActiveColor);
			this.m_oCurrentSetting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCurrentSetting.Dock")));
			this.m_oCurrentSetting.Enabled = ((bool)(resources.GetObject("m_oCurrentSetting.Enabled")));
			this.m_oCurrentSetting.Font = ((System.Drawing.Font)(resources.GetObject("m_oCurrentSetting.Font")));
			this.m_oCurrentSetting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCurrentSetting.ImeMode")));
			this.m_oCurrentSetting.Location = ((System.Drawing.Point)(resources.GetObject("m_oCurrentSetting.Location")));
			this.m_oCurrentSetting.Name = "m_oCurrentSetting";
			this.m_oCurrentSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCurrentSetting.RightToLeft")));
			this.m_oCurrentSetting.Size = ((System.Drawing.Size)(resources.GetObject("m_oCurrentSetting.Size")));
			this.m_oCurrentSetting.TabIndex = ((int)(resources.GetObject("m_oCurrentSetting.TabIndex")));
			this.m_oCurrentSetting.TabStop = false;
			this.m_oCurrentSetting.Text = resources.GetString("m_oCurrentSetting.Text");
			this.m_oCurrentSetting.Visible = ((bool)(resources.GetObject("m_oCurrentSetting.Visible")));
			// 
			// m_oPickColor
			// 
			this.m_oPickColor.AccessibleDescription = ((string)(resources.GetObject("m_oPickColor.AccessibleDescription")));
			this.m_oPickColor.AccessibleName = ((string)(resources.GetObject("m_oPickColor.AccessibleName")));
			this.m_oPickColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oPickColor.Anchor")));
			this.m_oPickColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oPickColor.BackgroundImage")));
			this.m_oPickColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oPickColor.Dock")));
			this.m_oPickColor.Enabled = ((bool)(resources.GetObject("m_oPickColor.Enabled")));
			this.m_oPickColor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oPickColor.FlatStyle")));
			this.m_oPickColor.Font = ((System.Drawing.Font)(resources.GetObject("m_oPickColor.Font")));
			this.m_oPickColor.Image = ((System.Drawing.Image)(resources.GetObject("m_oPickColor.Image")));
			this.m_oPickColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oPickColor.ImageAlign")));
			this.m_oPickColor.ImageIndex = ((int)(resources.GetObject("m_oPickColor.ImageIndex")));
			this.m_oPickColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oPickColor.ImeMode")));
			this.m_oPickColor.Location = ((System.Drawing.Point)(resources.GetObject("m_oPickColor.Location")));
			this.m_oPickColor.Name = "m_oPickColor";
			this.m_oPickColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oPickColor.RightToLeft")));
			this.m_oPickColor.Size = ((System.Drawing.Size)(resources.GetObject("m_oPickColor.Size")));
			this.m_oPickColor.TabIndex = ((int)(resources.GetObject("m_oPickColor.TabIndex")));
			this.m_oPickColor.Text = resources.GetString("m_oPickColor.Text");
			this.m_oPickColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oPickColor.TextAlign")));
			this.m_oPickColor.Visible = ((bool)(resources.GetObject("m_oPickColor.Visible")));
			this.m_oPickColor.Click += new System.EventHandler(this.m_oPickColor_Click);
			// 
			// m_oActiveColor
			// 
			this.m_oActiveColor.AccessibleDescription = ((string)(resources.GetObject("m_oActiveColor.AccessibleDescription")));
			this.m_oActiveColor.AccessibleName = ((string)(resources.GetObject("m_oActiveColor.AccessibleName")));
			this.m_oActiveColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oActiveColor.Anchor")));
			this.m_oActiveColor.AutoSize = ((bool)(resources.GetObject("m_oActiveColor.AutoSize")));
			this.m_oActiveColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oActiveColor.BackgroundImage")));
			this.m_oActiveColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oActiveColor.Dock")));
			this.m_oActiveColor.Enabled = ((bool)(resources.GetObject("m_oActiveColor.Enabled")));
			this.m_oActiveColor.Font = ((System.Drawing.Font)(resources.GetObject("m_oActiveColor.Font")));
			this.m_oActiveColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oActiveColor.ImeMode")));
			this.m_oActiveColor.Location = ((System.Drawing.Point)(resources.GetObject("m_oActiveColor.Location")));
			this.m_oActiveColor.MaxLength = ((int)(resources.GetObject("m_oActiveColor.MaxLength")));
			this.m_oActiveColor.Multiline = ((bool)(resources.GetObject("m_oActiveColor.Multiline")));
			this.m_oActiveColor.Name = "m_oActiveColor";
			this.m_oActiveColor.PasswordChar = ((char)(resources.GetObject("m_oActiveColor.PasswordChar")));
			this.m_oActiveColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oActiveColor.RightToLeft")));
			this.m_oActiveColor.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_oActiveColor.ScrollBars")));
			this.m_oActiveColor.Size = ((System.Drawing.Size)(resources.GetObject("m_oActiveColor.Size")));
			this.m_oActiveColor.TabIndex = ((int)(resources.GetObject("m_oActiveColor.TabIndex")));
			this.m_oActiveColor.Text = resources.GetString("m_oActiveColor.Text");
			this.m_oActiveColor.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oActiveColor.TextAlign")));
			this.m_oActiveColor.Visible = ((bool)(resources.GetObject("m_oActiveColor.Visible")));
			this.m_oActiveColor.WordWrap = ((bool)(resources.GetObject("m_oActiveColor.WordWrap")));
			this.m_oActiveColor.TextChanged += new System.EventHandler(this.m_oActiveColor_TextChanged);
			// 
			// m_oColorFor
			// 
			this.m_oColorFor.AccessibleDescription = ((string)(resources.GetObject("m_oColorFor.AccessibleDescription")));
			this.m_oColorFor.AccessibleName = ((string)(resources.GetObject("m_oColorFor.AccessibleName")));
			this.m_oColorFor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oColorFor.Anchor")));
			this.m_oColorFor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oColorFor.BackgroundImage")));
			this.m_oColorFor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oColorFor.Dock")));
			this.m_oColorFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_oColorFor.Enabled = ((bool)(resources.GetObject("m_oColorFor.Enabled")));
			this.m_oColorFor.Font = ((System.Drawing.Font)(resources.GetObject("m_oColorFor.Font")));
			this.m_oColorFor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oColorFor.ImeMode")));
			this.m_oColorFor.IntegralHeight = ((bool)(resources.GetObject("m_oColorFor.IntegralHeight")));
			this.m_oColorFor.ItemHeight = ((int)(resources.GetObject("m_oColorFor.ItemHeight")));
			this.m_oColorFor.Location = ((System.Drawing.Point)(resources.GetObject("m_oColorFor.Location")));
			this.m_oColorFor.MaxDropDownItems = ((int)(resources.GetObject("m_oColorFor.MaxDropDownItems")));
			this.m_oColorFor.MaxLength = ((int)(resources.GetObject("m_oColorFor.MaxLength")));
			this.m_oColorFor.Name = "m_oColorFor";
			this.m_oColorFor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oColorFor.RightToLeft")));
			this.m_oColorFor.Size = ((System.Drawing.Size)(resources.GetObject("m_oColorFor.Size")));
			this.m_oColorFor.TabIndex = ((int)(resources.GetObject("m_oColorFor.TabIndex")));
			this.m_oColorFor.Text = resources.GetString("m_oColorFor.Text");
			this.m_oColorFor.Visible = ((bool)(resources.GetObject("m_oColorFor.Visible")));
			this.m_oColorFor.SelectedIndexChanged += new System.EventHandler(this.m_oColorFor_SelectedIndexChanged);
			// 
			// CMagicPanelOptions
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oMainTabControl);
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_oOK);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CMagicPanelOptions";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CMagicPanelOptions_Closing);
			this.Load += new System.EventHandler(this.CMagicPanelOptions_Load);
			this.m_oConsistencyCheckGroupBox.ResumeLayout(false);
			this.m_oConsistencCheckGrpBox.ResumeLayout(false);
			this.m_oMainTabControl.ResumeLayout(false);
			this.m_oConsistencyCheckTabPage.ResumeLayout(false);
			this.m_oColorSetting.ResumeLayout(false);
			this.m_oOtherSettings.ResumeLayout(false);
			this.m_oCurrentSetting.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Initializes the initial setting to be displayed
		/// </summary>
		private void SetUpDefaultOptions()
		{
			// For each of the three settings, the box is checked only when the setting exists and
			// its text equals Yes. A missing setting or any other value leaves the box unchecked.
			if(m_oEnv.GetSetting(MagicPanelOptions.OnSaveConsistencyCheck) != null)
			{
				if(m_oEnv.GetSetting(MagicPanelOptions.OnSaveConsistencyCheck).ToString() == MagicPanelOptions.Yes)
				{
					m_oOnSave.Checked = true;
				}
				else
				{
					m_oOnSave.Checked = false;
				}
			}
			else
			{
				m_oOnSave.Checked = false;
			}

			if(m_oEnv.GetSetting(MagicPanelOptions.OnDownloadConsistencyCheck)!=null)
			{
				if(m_oEnv.GetSetting(MagicPanelOptions.OnDownloadConsistencyCheck).ToString() == MagicPanelOptions.Yes)
				{
					m_oOnDownload.Checked = true;
				}
				else
				{
					m_oOnDownload.Checked = false;
				}
			}
			else
			{
				m_oOnDownload.Checked = false;
			}

			if(m_oEnv.GetSetting(MagicPanelOptions.AskQuestionForConsistencyCheck) != null)
			{
				if(m_oEnv.GetSetting(MagicPanelOptions.AskQuestionForConsistencyCheck).ToString() == MagicPanelOptions.Yes)
				{
					m_oAskAQuestionAlways.Checked = true;
				}
				else
				{
					m_oAskAQuestionAlways.Checked = false;
				}
			}
			else
			{
				m_oAskAQuestionAlways.Checked = false;
			}
			// Called directly because assigning Checked its current value raises no CheckedChanged
			// event. Without this call, the enabled state of the two boxes could disagree with the
			// loaded setting.
			m_oAskAQuestionAlways_CheckedChanged(null, null);
		}

		private void CMagicPanelOptions_Load(object sender, System.EventArgs e)
		{
			this.Text = m_oEnv.GetResource(90165);
			
			m_oOnSave.Text =  m_oEnv.GetResource(90162);
			m_oOnDownload.Text = m_oEnv.GetResource(90163);
			m_oOK.Text = m_oEnv.GetResource(90004);
			m_oCancel.Text = m_oEnv.GetResource(90003);
			this.Text = m_oEnv.GetResource(90165);
			m_oAskAQuestionAlways.Text = m_oEnv.GetResource(90166);
			// SetUpColorOptions selects index 0, which fires SelectedIndexChanged and fills the
			// preview's Tag. The pick-color handler casts that Tag.
			SetUpDefaultOptions();
			SetUpColorOptions();
			try
			{
				// An index outside the tab range throws, and the exception is swallowed, so the
				// tab control keeps its current selection.
				m_oMainTabControl.SelectedIndex = TabPagetoShowByDefault;
			}
			catch(Exception)
			{}
			
			Refresh();
		}

		private void SetText()
		{
			// Fills the preview box with the current date and time in the UI culture, as sample
			// text that shows the chosen color and font.
			System.Globalization.CultureInfo oSpecificCultureUIInfo = CCultureRelated.GetSpecificCulture(System.Threading.Thread.CurrentThread.CurrentUICulture);
			m_oActiveColor.Text = System.DateTime.Now.ToString(oSpecificCultureUIInfo);
		}
		
		private void SetUpColorOptions()
		{
			CGenericFrmPanelView oPanelView = (CGenericFrmPanelView)this.m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
			m_oColorFor.Items.Add(m_oColorSettingObject.LSNCurrentIndicator_Display);
			m_oColorFor.Items.Add(m_oColorSettingObject.TTapIndicator_Display);
			// Sorting reorders the two display names alphabetically, so index 0 is whichever name
			// sorts first, not necessarily the LSN entry.
			m_oColorFor.Sorted = true;
			// The preview uses the tree view's background, so a color is judged against the
			// background it will appear on.
			m_oActiveColor.BackColor = oPanelView.m_otvMainTreeView.BackColor;
			SetText();
			m_oColorFor.SelectedIndex = 0;
		}
		
		private void m_oOK_Click(object sender, System.EventArgs e)
		{
			DisplayMessages.DisplaySpecialMessage(0);
			string strValue;
			// Each checkbox sets a node-control flag and a Yes or No string, and the strings are
			// stored as settings below.
			if(m_oOnSave.Checked)
			{
				strValue = MagicPanelOptions.Yes;
				m_oNodeControl.m_bConsistencyCheckRequiredOnSave = true;
			}
			else
			{
				m_oNodeControl.m_bConsistencyCheckRequiredOnSave = false;
				strValue = MagicPanelOptions.No;
			}
			string value;
			if(m_oOnDownload.Checked)
			{
				m_oNodeControl.m_bConsistencyCheckRequiredOnDownLoad = true;
				value = MagicPanelOptions.Yes;
			}
			else
			{
				m_oNodeControl.m_bConsistencyCheckRequiredOnDownLoad = false;
				value = MagicPanelOptions.No;
			}

			string value1;
			if(m_oAskAQuestionAlways.Checked)
			{
				m_oNodeControl.m_bAlwaysAskAQuestionForConsistencyCheck = true;
				value1 = MagicPanelOptions.Yes;
			}
			else
			{
				m_oNodeControl.m_bAlwaysAskAQuestionForConsistencyCheck = false;
				value1 = MagicPanelOptions.No;
			}

			m_oEnv.UpdateSetting(MagicPanelOptions.OnSaveConsistencyCheck, strValue);
			m_oEnv.UpdateSetting(MagicPanelOptions.OnDownloadConsistencyCheck, value);
			m_oEnv.UpdateSetting(MagicPanelOptions.AskQuestionForConsistencyCheck, value1);

			// The color object already holds the picked values, because ColorChange wrote them
			// during editing. This call commits them.
			m_oColorSettingObject.CommitChanges();
			m_oOKClicked = true;
			RefreshLSNModules();
			RefreshSensors();
			Close();
		}

		private void RefreshLSNModules()
		{
			ArrayList oAllLSNModules = new ArrayList();
			
			// The search for matching nodes starts at the environment's first sub-node.
			CTreeNode oStartNode = (CTreeNode) m_oEnv.m_oSubNodes[0];

			// Only linked nodes still drawn in the old color are recolored. For example, with old
			// Red and new Blue, a linked node in Red turns Blue, while one in Black keeps its
			// color.
			if(m_oOldLSNColor != m_oColorSettingObject.LSNCurrentIndicator)
			{
				m_oHelperClass.GetAllOfSpecificType(oAllLSNModules, oStartNode, MagicPanelConstants.AllLSNModules, true);
					
				foreach(CTreeNode oLSNNode in oAllLSNModules)
				{
					if(oLSNNode.LinkedTreeNode != null && oLSNNode.LinkedTreeNode.ForeColor == m_oOldLSNColor)
					{
						oLSNNode.LinkedTreeNode.ForeColor = m_oColorSettingObject.LSNCurrentIndicator;
					}
				}
			}
		}

		/// <summary>
		/// Follows the same pattern as RefreshLSNModules, for sensor nodes and the TTap color.
		/// </summary>
		private void RefreshSensors()
		{
			ArrayList oAllSensors = new ArrayList();
			CTreeNode m_oStartNode = (CTreeNode) m_oEnv.m_oSubNodes[0];
			if(m_oOldTTapColor != m_oColorSettingObject.TTapIndicator)
			{
				m_oHelperClass.GetAllOfSpecificType(oAllSensors, m_oStartNode, MagicPanelConstants.AllSensors, true);
				
				foreach(CTreeNode oSensorNode in oAllSensors)
				{
					if(oSensorNode.LinkedTreeNode != null && oSensorNode.LinkedTreeNode.ForeColor == m_oOldTTapColor)
					{
						oSensorNode.LinkedTreeNode.ForeColor = m_oColorSettingObject.TTapIndicator;
					}
				}
			}
		}

		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void CMagicPanelOptions_Closing(object sender, CancelEventArgs e)
		{
			// The color object is changed live on every pick, so cancelling or closing the window
			// must write the starting colors back.
			if(!m_oOKClicked)
			{
				m_oColorSettingObject.LSNCurrentIndicator = m_oOldLSNColor;
				
				m_oColorSettingObject.TTapIndicator = m_oOldTTapColor;			
			}
			
			if(DisplayMessages != null)
			{
				DisplayMessages.EndSpecialMessage();
			}
			// Drops the references once the form closes. Code that runs after this point cannot
			// reach the environment through this form.
			m_oReadWrite = null;
			m_oEnv = null;
		}

		private void m_oAskAQuestionAlways_CheckedChanged(object sender, System.EventArgs e)
		{
			// Disabled boxes keep their Checked state, and OK still saves those values.
			if(m_oAskAQuestionAlways.Checked)
			{
				m_oOnSave.Enabled = false;
				m_oOnDownload.Enabled = false;
			}
			else
			{
				m_oOnSave.Enabled = true;
				m_oOnDownload.Enabled = true;
			}
		}

		private void m_oColorFor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The preview Tag holds the working color of the selected entry. A display name
			// matching neither entry falls back to black.
			if(m_oColorFor.SelectedItem.ToString() == m_oColorSettingObject.TTapIndicator_Display)
			{
				m_oActiveColor.Tag = m_oColorSettingObject.TTapIndicator;
				m_oActiveColor.ForeColor = m_oColorSettingObject.TTapIndicator;
			}
			else if(m_oColorFor.SelectedItem.ToString() == m_oColorSettingObject.LSNCurrentIndicator_Display)
			{
				m_oActiveColor.Tag = m_oColorSettingObject.LSNCurrentIndicator;
				m_oActiveColor.ForeColor = m_oColorSettingObject.LSNCurrentIndicator;
			}
			else
			{
				m_oActiveColor.Tag = Color.Black;
				m_oActiveColor.ForeColor = Color.Black;
			}
		}

		/// <summary>
		/// Writes the Tag color into whichever color property the combo selects, then repaints the
		/// preview text in that color.
		/// </summary>
		private void ColorChange()
		{
			if(m_oColorFor.SelectedItem.ToString() == m_oColorSettingObject.TTapIndicator_Display)
			{
				m_oColorSettingObject.TTapIndicator = (Color) m_oActiveColor.Tag;
			}
			else if(m_oColorFor.SelectedItem.ToString() == m_oColorSettingObject.LSNCurrentIndicator_Display)
			{
				m_oColorSettingObject.LSNCurrentIndicator = (Color) m_oActiveColor.Tag;
			}
			m_oActiveColor.ForeColor = (Color) m_oActiveColor.Tag;
		}

		private void m_oPickColor_Click(object sender, System.EventArgs e)
		{						
			ColorDialog oColorDialog = new ColorDialog();
			oColorDialog.AllowFullOpen = false;
			oColorDialog.AnyColor = true;
			// The dialog opens seeded with the current color. If the user cancels, the Tag is
			// unchanged and ColorChange rewrites the same value.
			oColorDialog.Color = (Color) m_oActiveColor.Tag;
			oColorDialog.FullOpen = false;
			oColorDialog.ShowHelp = false;
			if (oColorDialog.ShowDialog() == DialogResult.OK)
			{
				m_oActiveColor.Tag = oColorDialog.Color;
			}
			ColorChange();
		}

		private void CheckedChanged(object sender, System.EventArgs e)
		{
			// A new FontStyle is Regular (0), and each checked box ORs in its flag. Both checked
			// gives Bold|Italic; neither checked gives Regular.
			FontStyle intFontStyle = new FontStyle();
			if(m_oBold.Checked)
			{
				intFontStyle = intFontStyle|FontStyle.Bold;
			}
			if(m_oItalics.Checked)
			{
				intFontStyle = intFontStyle|FontStyle.Italic;
			}
			
			// Keeps the preview's family and size and changes only the style.
			m_oActiveColor.Font = new System.Drawing.Font(m_oActiveColor.Font, intFontStyle);
		}

		private void m_oActiveColor_TextChanged(object sender, System.EventArgs e)
		{
			// When the trimmed text is empty, the preview is refilled with the date text. The
			// refill raises TextChanged again, but that text is not empty, so the handler does not
			// repeat.
			if(m_oHelperClass.SafeTrim(m_oActiveColor.Text) == "")
			{
				SetText();
			}
		}
	}
}
