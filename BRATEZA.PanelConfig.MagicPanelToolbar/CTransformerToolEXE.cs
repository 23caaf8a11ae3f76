/*
 * A modal dialog that runs an external transformer tool on an XML configuration file and lists the
 * outcome of each run. Load starts a communication handler that only asks the tool for its
 * versions. The reply fills the version list and ends that connection. Each OK press builds a new
 * handler whose init reply leads to a transform request, and the transform reply adds one result
 * row. Handler callbacks go through ExternalOnSuccess and ExternalOnError onto the UI thread,
 * where the shared flags, the wait window and the chosen version number are read and changed.
 * Before the form is shown, the caller must set TempPath, ToolEXE, FileName and
 * TransformConfigurationObject, because Load and Closing read them.
 */
namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using BRATEZA.PanelConfig.Common;
	using BRATEZA.PanelConfig.TransformerToolMessages;
	using BRATEZA.PanelConfig.MagicPanelCommunication;
	using BRATEZA.PanelConfig.CommunicationCommon;
	using BRATEZA.UTIL;
	using CMessageBox = BRATEZA.UTIL.CMessageBox;

	/// <summary>
	/// Dialog that runs the transformer tool on a configuration file.
	/// </summary>
	public class CTransformerToolEXE : CGeneralForm
	{
		/// <summary>
		/// Written only through TransformConfigurationObject and read only in Closing.
		/// </summary>
		private CTransformConfiguration m_oTransformConfiguration = null;
		private System.Windows.Forms.GroupBox m_ogrp_Executable;
		private System.Windows.Forms.TextBox m_otxt_Executable;
		private System.Windows.Forms.GroupBox m_ogrp_CommandLineParameters;
		private System.Windows.Forms.TextBox m_otxt_CommandLineParameters;
		private System.Windows.Forms.GroupBox m_ogrp_FileToBeTransformed;
		private System.Windows.Forms.Button m_obtn_Browse;
		private System.Windows.Forms.TextBox m_otxt_FileToBeTransformed;

		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Button m_obtn_Cancel;
		private System.Windows.Forms.GroupBox m_oResultsGroupBox;
		private System.Windows.Forms.ListBox m_oResults;
		/// <summary>
		/// Shown in the read-only executable box on Load. No other shown code reads it.
		/// </summary>
		private string m_sToolExe = null;
		/// <summary>
		/// Load creates this folder if it is missing and appends it to the -w flag.
		/// </summary>
		private string m_sTempPath;
		private string m_sFileName;
		/// <summary>
		/// Holds the default flags on Load and the trimmed text of the parameters box on OK. Each
		/// handler receives it as ExeFlags.
		/// </summary>
		private string m_sFlags = null;
		/// <summary>
		/// True from construction until the first version reply is handled. It decides which branch
		/// of OnSuccess_Init handles an init reply.
		/// </summary>
		private bool m_bVersionInfoMode;
		private System.Windows.Forms.GroupBox m_ogrp_TransformerToolSetting;
		private System.Windows.Forms.ComboBox m_ocmb_VersionSetting;
		private System.Windows.Forms.Label m_olbl_VersionSetting;
		/// <summary>
		/// The current wait window. Load, OK and the transform branch of OnSuccess_Init create one.
		/// The callbacks and Closing close it and set the field to null.
		/// </summary>
		private CBlankMessage m_oTransformerBlankMessage = null;
		/// <summary>
		/// Empty until the version list arrives. After that it follows the combo selection, and OK
		/// sends it as VersionNumberToUse.
		/// </summary>
		private string m_sTransformerToolVersionNumber = "";

		/// <summary>
		/// Bound to OnError_Init and OnSuccess_Init. They are invoked only through BeginInvoke, so
		/// they always run on the form's thread.
		/// </summary>
		private CCommunicationDelegates.OnError m_oOnError = null;
		private CCommunicationDelegates.OnSuccess m_oOnSuccess = null;

		/// <summary>
		/// Set by Closing. Both callback targets check it first.
		/// </summary>
		private bool m_bStopCommunication = false;
		/// <summary>
		/// Runs parallel to m_oResults: every row added to the list adds exactly one entry here, at
		/// the same index. An empty string marks a row that has no log file. The double-click
		/// handler relies on this pairing.
		/// </summary>
		private ArrayList m_oLogFiles;
		private System.Windows.Forms.Label m_olbl_Instruction;

		/// <summary>
		/// Write-only property. The form never reads the configuration object except to clear its
		/// ToolExeForm in Closing.
		/// </summary>
		public CTransformConfiguration TransformConfigurationObject
		{
			set
			{
				m_oTransformConfiguration = value;
			}
		}

		public string ToolEXE
		{
			get
			{
				return m_sToolExe;
			}
			set
			{
				m_sToolExe = value;
			}
		}

		public string TempPath
		{
			get
			{
				return m_sTempPath;
			}
			set
			{
				m_sTempPath = value;
			}
		}
		
		public string FileName
		{
			get
			{
				return m_sFileName;
			}
			set
			{
				m_sFileName = value;
			}
		}


		/// <summary>
		/// Unlike the parameterless constructor, this one creates m_oLogFiles. The result
		/// callbacks, Closing and the double-click handler all use that list.
		/// </summary>
		public CTransformerToolEXE(CEnvironmentClass oEnv)
			: base (oEnv)
		{
			m_bVersionInfoMode = true;
			m_oOnError = new CCommunicationDelegates.OnError(this.OnError_Init);
			m_oOnSuccess = new CCommunicationDelegates.OnSuccess(this.OnSuccess_Init);
			InitializeComponent();
			m_oLogFiles = new ArrayList();

			//Clear the Log File Records
			m_oLogFiles.Clear();
			m_oLogFiles.TrimToSize();
		}

		/// <summary>
		/// Sets up the same callbacks and controls as the other constructor, but passes no
		/// environment to the base form.
		/// </summary>
		public CTransformerToolEXE()
		{
			m_bVersionInfoMode = true;
			m_oOnError = new CCommunicationDelegates.OnError(this.OnError_Init);
			m_oOnSuccess = new CCommunicationDelegates.OnSuccess(this.OnSuccess_Init);
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. The wait window is closed in Closing
			// instead.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Takes every size, position, text and enabled state from the form's resources, so layout
		/// and language changes belong in the resource file. The code sets some values directly.
		/// The executable and file boxes are read-only, so the file changes only through Browse.
		/// The version combo is a DropDownList, so only versions the tool reported can be chosen.
		/// OK is the AcceptButton, and Cancel is the CancelButton with DialogResult.Cancel. All
		/// event handlers in this class are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CTransformerToolEXE));
			this.m_ogrp_Executable = new System.Windows.Forms.GroupBox();
			this.m_otxt_Executable = new System.Windows.Forms.TextBox();
			this.m_ogrp_CommandLineParameters = new System.Windows.Forms.GroupBox();
			this.m_otxt_CommandLineParameters = new System.Windows.Forms.TextBox();
			this.m_ogrp_FileToBeTransformed = new System.Windows.Forms.GroupBox();
			this.m_obtn_Browse = new System.Windows.Forms.Button();
			this.m_otxt_FileToBeTransformed = new System.Windows.Forms.TextBox();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_obtn_Cancel = new System.Windows.Forms.Button();
			this.m_oResultsGroupBox = new System.Windows.Forms.GroupBox();
			this.m_olbl_Instruction = new System.Windows.Forms.Label();
			this.m_oResults = new System.Windows.Forms.ListBox();
			this.m_ogrp_TransformerToolSetting = new System.Windows.Forms.GroupBox();
			this.m_ocmb_VersionSetting = new System.Windows.Forms.ComboBox();
			this.m_olbl_VersionSetting = new System.Windows.Forms.Label();
			this.m_ogrp_Executable.SuspendLayout();
			this.m_ogrp_CommandLineParameters.SuspendLayout();
			this.m_ogrp_FileToBeTransformed.SuspendLayout();
			this.m_oResultsGroupBox.SuspendLayout();
			this.m_ogrp_TransformerToolSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_Executable
			// 
			this.m_ogrp_Executable.AccessibleDescription = resources.GetString("m_ogrp_Executable.AccessibleDescription");
			this.m_ogrp_Executable.AccessibleName = resources.GetString("m_ogrp_Executable.AccessibleName");
			this.m_ogrp_Executable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_Executable.Anchor")));
			this.m_ogrp_Executable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_Executable.BackgroundImage")));
			this.m_ogrp_Executable.Controls.Add(this.m_otxt_Executable);
			this.m_ogrp_Executable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_Executable.Dock")));
			this.m_ogrp_Executable.Enabled = ((bool)(resources.GetObject("m_ogrp_Executable.Enabled")));
			this.m_ogrp_Executable.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_Executable.Font")));
			this.m_ogrp_Executable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_Executable.ImeMode")));
			this.m_ogrp_Executable.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_Executable.Location")));
			this.m_ogrp_Executable.Name = "m_ogrp_Executable";
			this.m_ogrp_Executable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_Executable.RightToLeft")));
			this.m_ogrp_Executable.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_Executable.Size")));
			this.m_ogrp_Executable.TabIndex = ((int)(resources.GetObject("m_ogrp_Executable.TabIndex")));
			this.m_ogrp_Executable.TabStop = false;
			this.m_ogrp_Executable.Text = resources.GetString("m_ogrp_Executable.Text");
			this.m_ogrp_Executable.Visible = ((bool)(resources.GetObject("m_ogrp_Executable.Visible")));
			// 
			// m_otxt_Executable
			// 
			this.m_otxt_Executable.AccessibleDescription = resources.GetString("m_otxt_Executable.AccessibleDescription");
			this.m_otxt_Executable.AccessibleName = resources.GetString("m_otxt_Executable.AccessibleName");
			this.m_otxt_Executable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Executable.Anchor")));
			this.m_otxt_Executable.AutoSize = ((bool)(resources.GetObject("m_otxt_Executable.AutoSize")));
			this.m_otxt_Executable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Executable.BackgroundImage")));
			this.m_otxt_Executable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Executable.Dock")));
			this.m_otxt_Executable.Enabled = ((bool)(resources.GetObject("m_otxt_Executable.Enabled")));
			this.m_otxt_Executable.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Executable.Font")));
			this.m_otxt_Executable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Executable.ImeMode")));
			this.m_otxt_Executable.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Executable.Location")));
			this.m_otxt_Executable.MaxLength = ((int)(resources.GetObject("m_otxt_Executable.MaxLength")));
			this.m_otxt_Executable.Multiline = ((bool)(resources.GetObject("m_otxt_Executable.Multiline")));
			this.m_otxt_Executable.Name = "m_otxt_Executable";
			this.m_otxt_Executable.PasswordChar = ((char)(resources.GetObject("m_otxt_Executable.PasswordChar")));
			this.m_otxt_Executable.ReadOnly = true;
			this.m_otxt_Executable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Executable.RightToLeft")));
			this.m_otxt_Executable.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Executable.ScrollBars")));
			this.m_otxt_Executable.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Executable.Size")));
			this.m_otxt_Executable.TabIndex = ((int)(resources.GetObject("m_otxt_Executable.TabIndex")));
			this.m_otxt_Executable.Text = resources.GetString("m_otxt_Executable.Text");
			this.m_otxt_Executable.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Executable.TextAlign")));
			this.m_otxt_Executable.Visible = ((bool)(resources.GetObject("m_otxt_Executable.Visible")));
			this.m_otxt_Executable.WordWrap = ((bool)(resources.GetObject("m_otxt_Executable.WordWrap")));
			// 
			// m_ogrp_CommandLineParameters
			// 
			this.m_ogrp_CommandLineParameters.AccessibleDescription = resources.GetString("m_ogrp_CommandLineParameters.AccessibleDescription");
			this.m_ogrp_CommandLineParameters.AccessibleName = resources.GetString("m_ogrp_CommandLineParameters.AccessibleName");
			this.m_ogrp_CommandLineParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_CommandLineParameters.Anchor")));
			this.m_ogrp_CommandLineParameters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_CommandLineParameters.BackgroundImage")));
			this.m_ogrp_CommandLineParameters.Controls.Add(this.m_otxt_CommandLineParameters);
			this.m_ogrp_CommandLineParameters.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_CommandLineParameters.Dock")));
			this.m_ogrp_CommandLineParameters.Enabled = ((bool)(resources.GetObject("m_ogrp_CommandLineParameters.Enabled")));
			this.m_ogrp_CommandLineParameters.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_CommandLineParameters.Font")));
			this.m_ogrp_CommandLineParameters.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_CommandLineParameters.ImeMode")));
			this.m_ogrp_CommandLineParameters.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_CommandLineParameters.Location")));
			this.m_ogrp_CommandLineParameters.Name = "m_ogrp_CommandLineParameters";
			this.m_ogrp_CommandLineParameters.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_CommandLineParameters.RightToLeft")));
			this.m_ogrp_CommandLineParameters.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_CommandLineParameters.Size")));
			this.m_ogrp_CommandLineParameters.TabIndex = ((int)(resources.GetObject("m_ogrp_CommandLineParameters.TabIndex")));
			this.m_ogrp_CommandLineParameters.TabStop = false;
			this.m_ogrp_CommandLineParameters.Text = resources.GetString("m_ogrp_CommandLineParameters.Text");
			this.m_ogrp_CommandLineParameters.Visible = ((bool)(resources.GetObject("m_ogrp_CommandLineParameters.Visible")));
			// 
			// m_otxt_CommandLineParameters
			// 
			this.m_otxt_CommandLineParameters.AccessibleDescription = resources.GetString("m_otxt_CommandLineParameters.AccessibleDescription");
			this.m_otxt_CommandLineParameters.AccessibleName = resources.GetString("m_otxt_CommandLineParameters.AccessibleName");
			this.m_otxt_CommandLineParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_CommandLineParameters.Anchor")));
			this.m_otxt_CommandLineParameters.AutoSize = ((bool)(resources.GetObject("m_otxt_CommandLineParameters.AutoSize")));
			this.m_otxt_CommandLineParameters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_CommandLineParameters.BackgroundImage")));
			this.m_otxt_CommandLineParameters.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_CommandLineParameters.Dock")));
			this.m_otxt_CommandLineParameters.Enabled = ((bool)(resources.GetObject("m_otxt_CommandLineParameters.Enabled")));
			this.m_otxt_CommandLineParameters.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_CommandLineParameters.Font")));
			this.m_otxt_CommandLineParameters.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_CommandLineParameters.ImeMode")));
			this.m_otxt_CommandLineParameters.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_CommandLineParameters.Location")));
			this.m_otxt_CommandLineParameters.MaxLength = ((int)(resources.GetObject("m_otxt_CommandLineParameters.MaxLength")));
			this.m_otxt_CommandLineParameters.Multiline = ((bool)(resources.GetObject("m_otxt_CommandLineParameters.Multiline")));
			this.m_otxt_CommandLineParameters.Name = "m_otxt_CommandLineParameters";
			this.m_otxt_CommandLineParameters.PasswordChar = ((char)(resources.GetObject("m_otxt_CommandLineParameters.PasswordChar")));
			this.m_otxt_CommandLineParameters.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_CommandLineParameters.RightToLeft")));
			this.m_otxt_CommandLineParameters.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_CommandLineParameters.ScrollBars")));
			this.m_otxt_CommandLineParameters.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_CommandLineParameters.Size")));
			this.m_otxt_CommandLineParameters.TabIndex = ((int)(resources.GetObject("m_otxt_CommandLineParameters.TabIndex")));
			this.m_otxt_CommandLineParameters.Text = resources.GetString("m_otxt_CommandLineParameters.Text");
			this.m_otxt_CommandLineParameters.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_CommandLineParameters.TextAlign")));
			this.m_otxt_CommandLineParameters.Visible = ((bool)(resources.GetObject("m_otxt_CommandLineParameters.Visible")));
			this.m_otxt_CommandLineParameters.WordWrap = ((bool)(resources.GetObject("m_otxt_CommandLineParameters.WordWrap")));
			// 
			// m_ogrp_FileToBeTransformed
			// 
			this.m_ogrp_FileToBeTransformed.AccessibleDescription = resources.GetString("m_ogrp_FileToBeTransformed.AccessibleDescription");
			this.m_ogrp_FileToBeTransformed.AccessibleName = resources.GetString("m_ogrp_FileToBeTransformed.AccessibleName");
			this.m_ogrp_FileToBeTransformed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_FileToBeTransformed.Anchor")));
			this.m_ogrp_FileToBeTransformed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_FileToBeTransformed.BackgroundImage")));
			this.m_ogrp_FileToBeTransformed.Controls.Add(this.m_obtn_Browse);
			this.m_ogrp_FileToBeTransformed.Controls.Add(this.m_otxt_FileToBeTransformed);
			this.m_ogrp_FileToBeTransformed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_FileToBeTransformed.Dock")));
			this.m_ogrp_FileToBeTransformed.Enabled = ((bool)(resources.GetObject("m_ogrp_FileToBeTransformed.Enabled")));
			this.m_ogrp_FileToBeTransformed.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_FileToBeTransformed.Font")));
			this.m_ogrp_FileToBeTransformed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_FileToBeTransformed.ImeMode")));
			this.m_ogrp_FileToBeTransformed.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_FileToBeTransformed.Location")));
			this.m_ogrp_FileToBeTransformed.Name = "m_ogrp_FileToBeTransformed";
			this.m_ogrp_FileToBeTransformed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_FileToBeTransformed.RightToLeft")));
			this.m_ogrp_FileToBeTransformed.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_FileToBeTransformed.Size")));
			this.m_ogrp_FileToBeTransformed.TabIndex = ((int)(resources.GetObject("m_ogrp_FileToBeTransformed.TabIndex")));
			this.m_ogrp_FileToBeTransformed.TabStop = false;
			this.m_ogrp_FileToBeTransformed.Text = resources.GetString("m_ogrp_FileToBeTransformed.Text");
			this.m_ogrp_FileToBeTransformed.Visible = ((bool)(resources.GetObject("m_ogrp_FileToBeTransformed.Visible")));
			// 
			// m_obtn_Browse
			// 
			this.m_obtn_Browse.AccessibleDescription = resources.GetString("m_obtn_Browse.AccessibleDescription");
			this.m_obtn_Browse.AccessibleName = resources.GetString("m_obtn_Browse.AccessibleName");
			this.m_obtn_Browse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_Browse.Anchor")));
			this.m_obtn_Browse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_Browse.BackgroundImage")));
			this.m_obtn_Browse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_Browse.Dock")));
			this.m_obtn_Browse.Enabled = ((bool)(resources.GetObject("m_obtn_Browse.Enabled")));
			this.m_obtn_Browse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_Browse.FlatStyle")));
			this.m_obtn_Browse.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_Browse.Font")));
			this.m_obtn_Browse.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_Browse.Image")));
			this.m_obtn_Browse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Browse.ImageAlign")));
			this.m_obtn_Browse.ImageIndex = ((int)(resources.GetObject("m_obtn_Browse.ImageIndex")));
			this.m_obtn_Browse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_Browse.ImeMode")));
			this.m_obtn_Browse.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_Browse.Location")));
			this.m_obtn_Browse.Name = "m_obtn_Browse";
			this.m_obtn_Browse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_Browse.RightToLeft")));
			this.m_obtn_Browse.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_Browse.Size")));
			this.m_obtn_Browse.TabIndex = ((int)(resources.GetObject("m_obtn_Browse.TabIndex")));
			this.m_obtn_Browse.Text = resources.GetString("m_obtn_Browse.Text");
			this.m_obtn_Browse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Browse.TextAlign")));
			this.m_obtn_Browse.Visible = ((bool)(resources.GetObject("m_obtn_Browse.Visible")));
			this.m_obtn_Browse.Click += new System.EventHandler(this.m_obtn_Browse_Click);
			// 
			// m_otxt_FileToBeTransformed
			// 
			this.m_otxt_FileToBeTransformed.AccessibleDescription = resources.GetString("m_otxt_FileToBeTransformed.AccessibleDescription");
			this.m_otxt_FileToBeTransformed.AccessibleName = resources.GetString("m_otxt_FileToBeTransformed.AccessibleName");
			this.m_otxt_FileToBeTransformed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_FileToBeTransformed.Anchor")));
			this.m_otxt_FileToBeTransformed.AutoSize = ((bool)(resources.GetObject("m_otxt_FileToBeTransformed.AutoSize")));
			this.m_otxt_FileToBeTransformed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_FileToBeTransformed.BackgroundImage")));
			this.m_otxt_FileToBeTransformed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_FileToBeTransformed.Dock")));
			this.m_otxt_FileToBeTransformed.Enabled = ((bool)(resources.GetObject("m_otxt_FileToBeTransformed.Enabled")));
			this.m_otxt_FileToBeTransformed.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_FileToBeTransformed.Font")));
			this.m_otxt_FileToBeTransformed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_FileToBeTransformed.ImeMode")));
			this.m_otxt_FileToBeTransformed.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_FileToBeTransformed.Location")));
			this.m_otxt_FileToBeTransformed.MaxLength = ((int)(resources.GetObject("m_otxt_FileToBeTransformed.MaxLength")));
			this.m_otxt_FileToBeTransformed.Multiline = ((bool)(resources.GetObject("m_otxt_FileToBeTransformed.Multiline")));
			this.m_otxt_FileToBeTransformed.Name = "m_otxt_FileToBeTransformed";
			this.m_otxt_FileToBeTransformed.PasswordChar = ((char)(resources.GetObject("m_otxt_FileToBeTransformed.PasswordChar")));
			this.m_otxt_FileToBeTransformed.ReadOnly = true;
			this.m_otxt_FileToBeTransformed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_FileToBeTransformed.RightToLeft")));
			this.m_otxt_FileToBeTransformed.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_FileToBeTransformed.ScrollBars")));
			this.m_otxt_FileToBeTransformed.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_FileToBeTransformed.Size")));
			this.m_otxt_FileToBeTransformed.TabIndex = ((int)(resources.GetObject("m_otxt_FileToBeTransformed.TabIndex")));
			this.m_otxt_FileToBeTransformed.Text = resources.GetString("m_otxt_FileToBeTransformed.Text");
			this.m_otxt_FileToBeTransformed.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_FileToBeTransformed.TextAlign")));
			this.m_otxt_FileToBeTransformed.Visible = ((bool)(resources.GetObject("m_otxt_FileToBeTransformed.Visible")));
			this.m_otxt_FileToBeTransformed.WordWrap = ((bool)(resources.GetObject("m_otxt_FileToBeTransformed.WordWrap")));
			// 
			// m_obtn_ok
			// 
			this.m_obtn_ok.AccessibleDescription = resources.GetString("m_obtn_ok.AccessibleDescription");
			this.m_obtn_ok.AccessibleName = resources.GetString("m_obtn_ok.AccessibleName");
			this.m_obtn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_ok.Anchor")));
			this.m_obtn_ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_ok.BackgroundImage")));
			this.m_obtn_ok.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_ok.Dock")));
			this.m_obtn_ok.Enabled = ((bool)(resources.GetObject("m_obtn_ok.Enabled")));
			this.m_obtn_ok.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_ok.FlatStyle")));
			this.m_obtn_ok.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_ok.Font")));
			this.m_obtn_ok.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_ok.Image")));
			this.m_obtn_ok.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ok.ImageAlign")));
			this.m_obtn_ok.ImageIndex = ((int)(resources.GetObject("m_obtn_ok.ImageIndex")));
			this.m_obtn_ok.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_ok.ImeMode")));
			this.m_obtn_ok.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_ok.Location")));
			this.m_obtn_ok.Name = "m_obtn_ok";
			this.m_obtn_ok.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_ok.RightToLeft")));
			this.m_obtn_ok.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_ok.Size")));
			this.m_obtn_ok.TabIndex = ((int)(resources.GetObject("m_obtn_ok.TabIndex")));
			this.m_obtn_ok.Text = resources.GetString("m_obtn_ok.Text");
			this.m_obtn_ok.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ok.TextAlign")));
			this.m_obtn_ok.Visible = ((bool)(resources.GetObject("m_obtn_ok.Visible")));
			this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
			// 
			// m_obtn_Cancel
			// 
			this.m_obtn_Cancel.AccessibleDescription = resources.GetString("m_obtn_Cancel.AccessibleDescription");
			this.m_obtn_Cancel.AccessibleName = resources.GetString("m_obtn_Cancel.AccessibleName");
			this.m_obtn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_Cancel.Anchor")));
			this.m_obtn_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_Cancel.BackgroundImage")));
			this.m_obtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_Cancel.Dock")));
			this.m_obtn_Cancel.Enabled = ((bool)(resources.GetObject("m_obtn_Cancel.Enabled")));
			this.m_obtn_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_Cancel.FlatStyle")));
			this.m_obtn_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_Cancel.Font")));
			this.m_obtn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_Cancel.Image")));
			this.m_obtn_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Cancel.ImageAlign")));
			this.m_obtn_Cancel.ImageIndex = ((int)(resources.GetObject("m_obtn_Cancel.ImageIndex")));
			this.m_obtn_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_Cancel.ImeMode")));
			this.m_obtn_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_Cancel.Location")));
			this.m_obtn_Cancel.Name = "m_obtn_Cancel";
			this.m_obtn_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_Cancel.RightToLeft")));
			this.m_obtn_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_Cancel.Size")));
			this.m_obtn_Cancel.TabIndex = ((int)(resources.GetObject("m_obtn_Cancel.TabIndex")));
			this.m_obtn_Cancel.Text = resources.GetString("m_obtn_Cancel.Text");
			this.m_obtn_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Cancel.TextAlign")));
			this.m_obtn_Cancel.Visible = ((bool)(resources.GetObject("m_obtn_Cancel.Visible")));
			this.m_obtn_Cancel.Click += new System.EventHandler(this.m_obtn_Cancel_Click);
			// 
			// m_oResultsGroupBox
			// 
			this.m_oResultsGroupBox.AccessibleDescription = resources.GetString("m_oResultsGroupBox.AccessibleDescription");
			this.m_oResultsGroupBox.AccessibleName = resources.GetString("m_oResultsGroupBox.AccessibleName");
			this.m_oResultsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oResultsGroupBox.Anchor")));
			this.m_oResultsGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oResultsGroupBox.BackgroundImage")));
			this.m_oResultsGroupBox.Controls.Add(this.m_olbl_Instruction);
			this.m_oResultsGroupBox.Controls.Add(this.m_oResults);
			this.m_oResultsGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oResultsGroupBox.Dock")));
			this.m_oResultsGroupBox.Enabled = ((bool)(resources.GetObject("m_oResultsGroupBox.Enabled")));
			this.m_oResultsGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_oResultsGroupBox.Font")));
			this.m_oResultsGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oResultsGroupBox.ImeMode")));
			this.m_oResultsGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_oResultsGroupBox.Location")));
			this.m_oResultsGroupBox.Name = "m_oResultsGroupBox";
			this.m_oResultsGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oResultsGroupBox.RightToLeft")));
			this.m_oResultsGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_oResultsGroupBox.Size")));
			this.m_oResultsGroupBox.TabIndex = ((int)(resources.GetObject("m_oResultsGroupBox.TabIndex")));
			this.m_oResultsGroupBox.TabStop = false;
			this.m_oResultsGroupBox.Text = resources.GetString("m_oResultsGroupBox.Text");
			this.m_oResultsGroupBox.Visible = ((bool)(resources.GetObject("m_oResultsGroupBox.Visible")));
			// 
			// m_olbl_Instruction
			// 
			this.m_olbl_Instruction.AccessibleDescription = resources.GetString("m_olbl_Instruction.AccessibleDescription");
			this.m_olbl_Instruction.AccessibleName = resources.GetString("m_olbl_Instruction.AccessibleName");
			this.m_olbl_Instruction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Instruction.Anchor")));
			this.m_olbl_Instruction.AutoSize = ((bool)(resources.GetObject("m_olbl_Instruction.AutoSize")));
			this.m_olbl_Instruction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Instruction.Dock")));
			this.m_olbl_Instruction.Enabled = ((bool)(resources.GetObject("m_olbl_Instruction.Enabled")));
			this.m_olbl_Instruction.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Instruction.Font")));
			this.m_olbl_Instruction.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Instruction.Image")));
			this.m_olbl_Instruction.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Instruction.ImageAlign")));
			this.m_olbl_Instruction.ImageIndex = ((int)(resources.GetObject("m_olbl_Instruction.ImageIndex")));
			this.m_olbl_Instruction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Instruction.ImeMode")));
			this.m_olbl_Instruction.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Instruction.Location")));
			this.m_olbl_Instruction.Name = "m_olbl_Instruction";
			this.m_olbl_Instruction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Instruction.RightToLeft")));
			this.m_olbl_Instruction.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Instruction.Size")));
			this.m_olbl_Instruction.TabIndex = ((int)(resources.GetObject("m_olbl_Instruction.TabIndex")));
			this.m_olbl_Instruction.Text = resources.GetString("m_olbl_Instruction.Text");
			this.m_olbl_Instruction.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Instruction.TextAlign")));
			this.m_olbl_Instruction.Visible = ((bool)(resources.GetObject("m_olbl_Instruction.Visible")));
			// 
			// m_oResults
			// 
			this.m_oResults.AccessibleDescription = resources.GetString("m_oResults.AccessibleDescription");
			this.m_oResults.AccessibleName = resources.GetString("m_oResults.AccessibleName");
			this.m_oResults.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oResults.Anchor")));
			this.m_oResults.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oResults.BackgroundImage")));
			this.m_oResults.ColumnWidth = ((int)(resources.GetObject("m_oResults.ColumnWidth")));
			this.m_oResults.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oResults.Dock")));
			this.m_oResults.Enabled = ((bool)(resources.GetObject("m_oResults.Enabled")));
			this.m_oResults.Font = ((System.Drawing.Font)(resources.GetObject("m_oResults.Font")));
			this.m_oResults.HorizontalExtent = ((int)(resources.GetObject("m_oResults.HorizontalExtent")));
			this.m_oResults.HorizontalScrollbar = ((bool)(resources.GetObject("m_oResults.HorizontalScrollbar")));
			this.m_oResults.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oResults.ImeMode")));
			this.m_oResults.IntegralHeight = ((bool)(resources.GetObject("m_oResults.IntegralHeight")));
			this.m_oResults.ItemHeight = ((int)(resources.GetObject("m_oResults.ItemHeight")));
			this.m_oResults.Location = ((System.Drawing.Point)(resources.GetObject("m_oResults.Location")));
			this.m_oResults.Name = "m_oResults";
			this.m_oResults.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oResults.RightToLeft")));
			this.m_oResults.ScrollAlwaysVisible = ((bool)(resources.GetObject("m_oResults.ScrollAlwaysVisible")));
			this.m_oResults.Size = ((System.Drawing.Size)(resources.GetObject("m_oResults.Size")));
			this.m_oResults.TabIndex = ((int)(resources.GetObject("m_oResults.TabIndex")));
			this.m_oResults.Visible = ((bool)(resources.GetObject("m_oResults.Visible")));
			this.m_oResults.DoubleClick += new System.EventHandler(this.m_oResults_DoubleClick);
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
			// CTransformerToolEXE
			// 
			this.AcceptButton = this.m_obtn_ok;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_obtn_Cancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_ogrp_TransformerToolSetting);
			this.Controls.Add(this.m_oResultsGroupBox);
			this.Controls.Add(this.m_obtn_Cancel);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_ogrp_FileToBeTransformed);
			this.Controls.Add(this.m_ogrp_CommandLineParameters);
			this.Controls.Add(this.m_ogrp_Executable);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CTransformerToolEXE";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CTransformerToolEXE_Closing);
			this.Load += new System.EventHandler(this.CTransformerToolEXE_Load);
			this.m_ogrp_Executable.ResumeLayout(false);
			this.m_ogrp_CommandLineParameters.ResumeLayout(false);
			this.m_ogrp_FileToBeTransformed.ResumeLayout(false);
			this.m_oResultsGroupBox.ResumeLayout(false);
			this.m_ogrp_TransformerToolSetting.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Only an existing single file can be picked. The choice updates both FileName and the
		/// text box that OK reads.
		/// </summary>
		private void m_obtn_Browse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog oOpenFileDialog = new OpenFileDialog();
			oOpenFileDialog.Title =  this.Text;
			oOpenFileDialog.CheckPathExists = true;
			oOpenFileDialog.CheckFileExists = true;
			oOpenFileDialog.Multiselect = false;
			oOpenFileDialog.ValidateNames = true;
			// Two filter entries: XML files first, then all files.
			oOpenFileDialog.Filter = "XML Files|*.xml|All Files|*.*";
			oOpenFileDialog.FilterIndex = 0;

			if (oOpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				if (oOpenFileDialog.FileName != null)
				{
					FileName = oOpenFileDialog.FileName;
					m_otxt_FileToBeTransformed.Text = FileName;
				}
			}
			// Disposed on every path, whether or not a file was chosen.
			oOpenFileDialog.Dispose();
			oOpenFileDialog = null;
		}

		private void m_obtn_ok_Click(object sender, System.EventArgs e)
		{
			try
			{
				CGenericNodeControl oGenericNodeControl;
				// The node control is the object whose FullPathFileName identifies the
				// configuration that is open. It is used below to decide whether to save first.
				oGenericNodeControl = (CGenericNodeControl) m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);

				CTransformerInitMessage oTransformerInitMessage = null;
				CToBinary oToBinaryMessage = null;

				CMagicPanelTransformerToolCommHandler oTransformerToolCommunicationHandler;
				// A fresh handler for every OK press. It uses the same manager key that Closing
				// looks up in the environment.
				oTransformerToolCommunicationHandler = new CMagicPanelTransformerToolCommHandler(m_oEnv, 1000, CMagicPanelTransformerToolCommHandler.TransformerToolManager);

				oTransformerToolCommunicationHandler.DummyObject = true;

				// Read from the editable box, so changes the user made after Load apply to this
				// run only.
				this.m_sFlags = m_otxt_CommandLineParameters.Text;
				this.m_sFlags = this.m_sFlags.Trim();

				oTransformerToolCommunicationHandler.CreateAllObjects();
				oTransformerToolCommunicationHandler.ExeFlags = this.m_sFlags;

				CConnectionTypeProcessor oTransformerToolConnectionTypeProcessor;
				oTransformerToolConnectionTypeProcessor = oTransformerToolCommunicationHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransformerTool);

				// Message processors are looked up by the numeric message type, converted to a
				// string.
				oTransformerInitMessage = (CTransformerInitMessage) oTransformerToolConnectionTypeProcessor.GetMessageProcessor(((int)TransformerToolMessageTypes.TransformerToolInit).ToString());

				// Turns off version mode so that this init leads straight into the transform.
				oTransformerInitMessage.VersionInfoMode = false;


				oTransformerToolConnectionTypeProcessor = oTransformerToolCommunicationHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransformerTool);
				oToBinaryMessage = (CToBinary) oTransformerToolConnectionTypeProcessor.GetMessageProcessor(((int)TransformerToolMessageTypes.TransformToBinary).ToString());
				// The transform message gets the result list box before communication starts.
				oToBinaryMessage.ResultsListBox = this.m_oResults;

				oTransformerInitMessage.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(this.ExternalOnSuccess);
				oTransformerInitMessage.OnErrorDelegate = new CCommunicationDelegates.OnError(this.ExternalOnError);
				// The path is taken from the text box, not the FileName property. This file name
				// is also the one shown in every result row.
				oTransformerInitMessage.FileName = this.m_otxt_FileToBeTransformed.Text.Trim();
				// The version chosen in the combo, or whatever the version reply set.
				oTransformerInitMessage.VersionNumberToUse = m_sTransformerToolVersionNumber;

				// When the file to transform is the configuration currently open and it has
				// unsaved changes, it is saved first so the tool reads the current content. The
				// NoNeedToShowConfirmation key is present only for the duration of that save,
				// which suppresses the save prompt.
				if (oTransformerInitMessage.FileName == oGenericNodeControl.FullPathFileName && m_oEnv.m_bConfigFileChanged)
				{
					m_oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
					oGenericNodeControl.ProcessPanelViewButtonPress(ButtonTags.Save);
					m_oEnv.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
					m_oEnv.m_bConfigFileChanged = false;
				}

				oToBinaryMessage.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(this.ExternalOnSuccess);
				oToBinaryMessage.OnErrorDelegate = new CCommunicationDelegates.OnError(this.ExternalOnError);

				m_oTransformerBlankMessage = new CBlankMessage();
				m_oTransformerBlankMessage.Show();
				// The please-wait text shown while the tool starts.
				m_oTransformerBlankMessage.m_oTextBox.Text = m_oEnv.GetResource((int)ToolbarResource.RESOURCE.PLEASEWAIT);
				m_oTransformerBlankMessage.Refresh();

				// The handler keeps this window until a callback sets WaitMessage to null and
				// closes it.
				oTransformerToolCommunicationHandler.WaitMessage = m_oTransformerBlankMessage;
				// Returns at once. The init reply arrives later through ExternalOnSuccess or
				// ExternalOnError. Because m_bVersionInfoMode is already false, OnSuccess_Init
				// then sends the transform.
				oTransformerToolCommunicationHandler.StartCommunication();

			}
			catch(System.Exception)
			{
				// Any exception while preparing the run reports that the tool could not be
				// started. The dialog stays open.
				CMessageBox.Show(m_oEnv.GetResource((int)ToolbarResource.RESOURCE.ERROR_STARTING_JAVATOOL), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Closing raises the Closing event, which stops any running handler.
		/// </summary>
		private void m_obtn_Cancel_Click(object sender, System.EventArgs e)
		{
			//Close Form
			this.Close();
		}

		public virtual void ExternalOnSuccess(CMessageProcessor oMessageProcessor,object oData) 
		{ 
			// Hands the result to the UI thread with BeginInvoke, then blocks in EndInvoke until
			// OnSuccess_Init has finished, so callbacks from the communication handler never touch
			// controls directly and are handled one at a time.
			this.EndInvoke(this.BeginInvoke(this.m_oOnSuccess, new object[] {oMessageProcessor, oData})); 
		} 

		/// <summary>
		/// Runs on the UI thread. An init failure shows an error and closes the dialog. A transform
		/// failure adds a "not generated" row and leaves the dialog open. Any other message type
		/// only closes the wait window.
		/// </summary>
		public void OnError_Init(CMessageProcessor oMessageProcessor, byte oErrorCode, object oData) 
		{
			// Ignores callbacks once the form has started closing.
			if (m_bStopCommunication == true)
				return;

			try
			{
				// Detaches the wait window from the handler before closing it here.
				oMessageProcessor.ConnectionTypeProcessor.CommunicationHandler.WaitMessage = null;
				if (m_oTransformerBlankMessage != null)
				{
					m_oTransformerBlankMessage.Close();
					m_oTransformerBlankMessage = null;
				}
			}
			catch (System.Exception)
			{
			}

			// A failed init means the tool could not be started, in either mode. The dialog shows
			// the error and closes itself.
			if (oMessageProcessor.MessageType.MessageType == (int)TransformerToolMessageTypes.TransformerToolInit)
			{
				//Communication Failure
				try
				{
					// Failures while stopping are ignored, so the error box and Close still run.
					oMessageProcessor.ConnectionTypeProcessor.CommunicationHandler.StopCommunication();
				}
				catch (System.Exception)
				{
				}

				// The caption is the general application caption, not the dialog title used by
				// OK's own error box.
				CMessageBox.Show(m_oEnv.GetResource((int)ToolbarResource.RESOURCE.ERROR_STARTING_JAVATOOL), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
				return;
			}
			else if(oMessageProcessor.MessageType.MessageType == (int)TransformerToolMessageTypes.TransformToBinary)
			{
				CTransformerInitMessage oTransformerInitMessage = null;

				// The failing processor is the transform message, so the init message is fetched
				// from the same connection to get the file name.
				CToBinary oToBinaryMessage = (CToBinary) oMessageProcessor;
				oTransformerInitMessage = (CTransformerInitMessage) oMessageProcessor.ConnectionTypeProcessor.GetMessageProcessor(((int)TransformerToolMessageTypes.TransformerToolInit).ToString());
				// The connection is dropped before the handler is stopped, the same order as on
				// success.
				oToBinaryMessage.DropConnection();

				// Each row holds the file name, a tab, then the localized status text.
				this.m_oResults.Items.Add(oTransformerInitMessage.FileName + "\t" + m_oEnv.GetResource((int)ToolbarResource.RESOURCE.IMAGE_NOT_GENERATED));
				// Keeps m_oLogFiles aligned with m_oResults. A failed transform has no log, so the
				// empty entry makes a double-click on this row open nothing.
				this.m_oLogFiles.Add("");

				try
				{
					oMessageProcessor.ConnectionTypeProcessor.CommunicationHandler.StopCommunication();
				}
				catch (System.Exception)
				{
				}

				return;
			}		
		}

		public virtual void ExternalOnError(CMessageProcessor oMessageProcessor, byte oErrorCode, object oData) 
		{ 
			// Same marshalling as ExternalOnSuccess: OnError_Init runs on the UI thread while the
			// calling thread waits for it.
			this.EndInvoke(this.BeginInvoke(this.m_oOnError, new object[] {oMessageProcessor, oErrorCode, oData})); 
		} 

		/// <summary>
		/// Handles three cases: the version reply from Load, the init reply from an OK run, and the
		/// transform reply. Any exception is swallowed, so a malformed reply leaves the dialog as
		/// it is.
		/// </summary>
		public void OnSuccess_Init(CMessageProcessor oMessageProcessor,object oData) 
		{
			if (m_bStopCommunication == true)
				return;

			try
			{
				// The first init reply, started from Load, carries the tool's version list instead
				// of starting a transform. Inits sent later from OK reach the next branch because
				// m_bVersionInfoMode is then false.
				if ((m_bVersionInfoMode == true) && (oMessageProcessor.MessageType.MessageType == (int) TransformerToolMessageTypes.TransformerToolInit))
				{
					int i = 0;
					string [] sVersions = null;
					CTransformerInitMessage oTransformerInitMessage = null;

					oTransformerInitMessage = (CTransformerInitMessage) oMessageProcessor;
					// Detaches the wait window from the handler before closing it here, as the
					// error path does.
					oMessageProcessor.ConnectionTypeProcessor.CommunicationHandler.WaitMessage = null;

					if (m_oTransformerBlankMessage != null)
					{
						m_oTransformerBlankMessage.Close();
						m_oTransformerBlankMessage = null;
					}

					// Fills the list only while it is empty, so a repeated version reply cannot
					// add duplicate items.
					if (this.m_ocmb_VersionSetting.Items.Count <= 0)
					{
						// The list is ';'-separated. For example, "1.0; 2.1" becomes the items
						// "1.0" and "2.1" after trimming.
						sVersions = oData.ToString().Split(';');
						// Clears version mode on the message only when the list is being filled.
						oTransformerInitMessage.VersionInfoMode = false;
						for (i = 0; i < sVersions.Length; i++)
						{
							this.m_ocmb_VersionSetting.Items.Add(m_oHelperClass.SafeTrim(sVersions[i]));
						}

						// Prefers the tool's default version when it appears in the list.
						// Otherwise the first entry is used.
						if (this.m_ocmb_VersionSetting.Items.Contains(oTransformerInitMessage.DefaultVersionNumber))
						{
							m_sTransformerToolVersionNumber = oTransformerInitMessage.DefaultVersionNumber;
							// Setting SelectedItem raises SelectedIndexChanged, which stores the
							// same value again.
							this.m_ocmb_VersionSetting.SelectedItem = oTransformerInitMessage.DefaultVersionNumber;
						}
						else
						{
							// Split always returns at least one element, so index 0 exists. An
							// empty reply gives one empty item.
							this.m_ocmb_VersionSetting.SelectedIndex = 0;
							m_sTransformerToolVersionNumber = this.m_ocmb_VersionSetting.SelectedItem.ToString();
						}
					}

					// The input controls become usable only after the version list has arrived.
					// Until then the user cannot start a transform.
					m_ogrp_TransformerToolSetting.Enabled = true;
					m_ogrp_CommandLineParameters.Enabled = true;
					m_ogrp_FileToBeTransformed.Enabled = true;
					m_oResultsGroupBox.Enabled = true;
					m_obtn_ok.Enabled = true;

					// Cleared before stopping, so any later init reply is treated as a transform
					// request.
					m_bVersionInfoMode = false;
					// Ends the version connection. Each OK press later creates its own handler.
					oMessageProcessor.ConnectionTypeProcessor.CommunicationHandler.StopCommunication();
				}
				else if ((m_bVersionInfoMode == false) && (oMessageProcessor.MessageType.MessageType == (int) TransformerToolMessageTypes.TransformerToolInit))
				{
					// Reached by the init reply of an OK run. It replaces the please-wait window
					// and asks the tool to transform the file.
					CTransformerInitMessage oTransformerInitMessage = null;
					CToBinary oToBinaryMessage = null;
						
					oTransformerInitMessage = (CTransformerInitMessage) oMessageProcessor;
					oToBinaryMessage = (CToBinary) oTransformerInitMessage.ConnectionTypeProcessor.GetMessageProcessor(((int)TransformerToolMessageTypes.TransformToBinary).ToString());
					// Set again on the processor of this connection before the transform is sent.
					oToBinaryMessage.ResultsListBox = this.m_oResults;

					if (m_oTransformerBlankMessage != null)
					{
						m_oTransformerBlankMessage.Close();
						m_oTransformerBlankMessage = null;
					}
						
					m_oTransformerBlankMessage = new CBlankMessage();
					m_oTransformerBlankMessage.Show();
					// The converting text replaces the earlier wait window while the transform
					// runs.
					m_oTransformerBlankMessage.m_oTextBox.Text = m_oEnv.GetResource((int)ToolbarResource.RESOURCE.CONVERTING_FILE);
					m_oTransformerBlankMessage.Refresh();

					oToBinaryMessage.DisplayMessageOnError = false;
					// The file name comes from the init message, which OK filled from the text
					// box.
					oToBinaryMessage.SendTransformMessage(oTransformerInitMessage.FileName, true);
						
				}
				else if (oMessageProcessor.MessageType.MessageType == (int) TransformerToolMessageTypes.TransformToBinary)
				{
					CTransformerInitMessage oTransformerInitMessage = null;
					CToBinary oToBinaryMessage = (CToBinary) oMessageProcessor;
					// For a transform reply, the data is the file information with error flags and
					// the log file name.
					CFileInformation oFileInformation = (CFileInformation)oData;

					oTransformerInitMessage = (CTransformerInitMessage) oMessageProcessor.ConnectionTypeProcessor.GetMessageProcessor(((int)TransformerToolMessageTypes.TransformerToolInit).ToString());
					// The connection is dropped first, then the wait window is closed and the row
					// is added.
					oToBinaryMessage.DropConnection();

					if (m_oTransformerBlankMessage != null)
					{
						m_oTransformerBlankMessage.Close();
						m_oTransformerBlankMessage = null;
					}

					// Errors take precedence over warnings. Only a run with neither is reported as
					// generated.
					if (oFileInformation.Errors)
					{
						this.m_oResults.Items.Add(oTransformerInitMessage.FileName + "\t" + m_oEnv.GetResource((int)ToolbarResource.RESOURCE.IMAGE_NOT_GENERATED));
					}
					else if (oFileInformation.ErrorsWarningsGenerated)
					{
						this.m_oResults.Items.Add(oTransformerInitMessage.FileName + "\t" + m_oEnv.GetResource((int)ToolbarResource.RESOURCE.IMAGE_GENERATED_WITH_ERRORS));
					}
					else
					{
						this.m_oResults.Items.Add(oTransformerInitMessage.FileName + "\t" + m_oEnv.GetResource((int)ToolbarResource.RESOURCE.IMAGE_GENERATED));
					}

					// Added after exactly one result row in every branch above, so the log entry
					// shares that row's index.
					this.m_oLogFiles.Add(oFileInformation.ErrorFileName);
					
					try
					{
						oMessageProcessor.ConnectionTypeProcessor.CommunicationHandler.StopCommunication();
					}
					catch (System.Exception)
					{
					}
				}
			}
			catch(System.Exception)
			{
			}
		}

		/// <summary>
		/// Prepares the temp folder, starts the version query, and then fills the three text boxes.
		/// The query runs asynchronously, so the boxes are filled before any reply is handled.
		/// </summary>
		private void CTransformerToolEXE_Load(object sender, System.EventArgs e)
		{
			CTransformerInitMessage oTransformerInitMessage = null;

			CMagicPanelTransformerToolCommHandler oTransformerToolCommunicationHandler;
			// This handler is not kept in a field. Closing finds a running one through its manager
			// key.
			oTransformerToolCommunicationHandler = new CMagicPanelTransformerToolCommHandler(m_oEnv, 1000, CMagicPanelTransformerToolCommHandler.TransformerToolManager);

			// A failure to create the temp folder is only logged. Loading continues and the tool
			// is still started.
			if (!System.IO.Directory.Exists(this.TempPath))
			{
				try
				{
					System.IO.Directory.CreateDirectory(this.TempPath);
				}
				catch(System.Exception oException)					
				{
					CExceptionLogger.WriteException(this.ToString(), oException, false);
				}
			}			


			oTransformerToolCommunicationHandler.DummyObject = true;
			// CreateAllObjects comes before ExeFlags and the processor lookups, in the same order
			// as in OK.
			oTransformerToolCommunicationHandler.CreateAllObjects();

			// Default flags end with -w followed directly by TempPath, with no space in between.
			// For example, the TempPath C:\T gives "-t -s- -x -wC:\T". These flags are also shown
			// in the parameters box, where the user can edit them for the OK run.
			this.m_sFlags = "-t -s- -x -w" + this.TempPath;
			this.m_sFlags = this.m_sFlags.Trim();

			oTransformerToolCommunicationHandler.ExeFlags = this.m_sFlags;

			CConnectionTypeProcessor oTransformerToolConnectionTypeProcessor;
			oTransformerToolConnectionTypeProcessor = oTransformerToolCommunicationHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransformerTool);
			
			oTransformerInitMessage = (CTransformerInitMessage) oTransformerToolConnectionTypeProcessor.GetMessageProcessor(((int)TransformerToolMessageTypes.TransformerToolInit).ToString());

			// This first connection only asks the tool for its available versions. See
			// OnSuccess_Init.
			oTransformerInitMessage.VersionInfoMode = true;

			oTransformerInitMessage.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(ExternalOnSuccess);
			oTransformerInitMessage.OnErrorDelegate = new CCommunicationDelegates.OnError(ExternalOnError);

			// This window is closed by whichever callback handles the version reply or its
			// failure.
			m_oTransformerBlankMessage = new CBlankMessage();
			m_oTransformerBlankMessage.Show();
			m_oTransformerBlankMessage.m_oTextBox.Text = m_oEnv.GetResource((int)ToolbarResource.RESOURCE.RETRIEVING_INFORMATION);
			m_oTransformerBlankMessage.Refresh();
			
			oTransformerToolCommunicationHandler.WaitMessage = m_oTransformerBlankMessage;
			oTransformerToolCommunicationHandler.StartCommunication();

			//Initialize Tool Paths
			this.m_otxt_Executable.Text = this.ToolEXE;
			// The user can edit these flags, and the next OK run reads them back.
			this.m_otxt_CommandLineParameters.Text = m_sFlags;
			this.m_otxt_FileToBeTransformed.Text = this.FileName;

			this.Refresh();
		}

		/// <summary>
		/// Stops communication, closes the wait window and forgets the log entries. Cancel, the
		/// close box and the error path of OnError_Init all lead here.
		/// </summary>
		private void CTransformerToolEXE_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CMagicPanelTransformerToolCommHandler oTransformerToolCommunicationHandler = null;
			// Set before stopping the handler. Any success or error callback that arrives while or
			// after the form closes then returns at once instead of updating disposed controls.
			m_bStopCommunication = true;

			try
			{			
				// The handler is looked up by its manager key, because the handlers created in
				// Load and OK are not kept in fields.
				oTransformerToolCommunicationHandler = (CMagicPanelTransformerToolCommHandler)m_oEnv.GetObject (CMagicPanelTransformerToolCommHandler.TransformerToolManager);
				// The lookup can return null when no handler is registered under the key.
				if (oTransformerToolCommunicationHandler != null)
				{
					oTransformerToolCommunicationHandler.StopCommunication();
				}			
			}
			catch(System.Exception)
			{
			}

			try
			{
				if (m_oTransformerBlankMessage != null)
				{
					m_oTransformerBlankMessage.Close();
					m_oTransformerBlankMessage = null;
				}
			}
			catch (System.Exception)
			{
			}

			// Drops the log paths. The rows in m_oResults are not cleared here.
			m_oLogFiles.Clear();

			// Clears the back reference the configuration object holds to this form, which
			// requires TransformConfigurationObject to have been set before the form closes.
			m_oTransformConfiguration.ToolExeForm = null;
		}

		/// <summary>
		/// Keeps m_sTransformerToolVersionNumber in step with the combo, including changes made in
		/// code by OnSuccess_Init.
		/// </summary>
		private void m_ocmb_VersionSetting_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedItem is null while the list is empty, in which case the previous version
			// number is kept.
			if (this.m_ocmb_VersionSetting.SelectedItem != null)
			{
				m_sTransformerToolVersionNumber = this.m_ocmb_VersionSetting.SelectedItem.ToString();
			}
		}

		/// <summary>
		/// Opens the log of the double-clicked row in a file viewer. Rows without a log file open
		/// nothing.
		/// </summary>
		private void m_oResults_DoubleClick(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when no row is selected.
			if (m_oResults.SelectedIndex >= 0)
			{
				string sCorrectFileName = null;
				try
				{
					// Reads the log path by list position. If no entry exists, the catch turns
					// this into null, and SafeTrim then turns it into "" so no viewer opens.
					sCorrectFileName = m_oLogFiles[m_oResults.SelectedIndex].ToString();
				}
				catch (System.Exception)
				{
					sCorrectFileName = null;
				}

				sCorrectFileName = m_oHelperClass.SafeTrim(sCorrectFileName);
				// An empty path means there is no log, so no viewer is shown.
				if (sCorrectFileName != "")
				{
					// The viewer is modal, so the dialog waits until it is closed.
					CFileViewer oViewer = new CFileViewer(this.m_oEnv);
					oViewer.FileName = sCorrectFileName;
					oViewer.ShowDialog();
				}
			}
		}
	}
}
