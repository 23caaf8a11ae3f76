/*
 * Searches the loaded tree of CTreeNode objects, either by display-name pattern or by logical
 * address (a selected type plus two number patterns), and hands the matches to a results dialog. A
 * Find click records the scope, and ExecuteSearch then gathers the nodes to visit into
 * m_oSearchIn, sizes the progress bar and starts a worker thread running BeginTextSearch or
 * BeginLogicalAddressSearch. That worker fills m_oFoundNodes while holding the list's lock. A
 * one-second UI timer polls the thread, and once the thread has ended it shows the results dialog
 * or a no-match message, unless m_bSearchError was set. Wildcard input is turned into a regex by
 * ConvertToResEx unless the regular-expression option is chosen.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.Text.RegularExpressions;

using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelToolbar {

	/// <summary>
	/// Reads resources, the panel view and the root list m_oSubNodes from the environment object
	/// passed to the main constructor.
	/// </summary>
	public class CFindDialog : CGeneralForm	{

		#region constants
		
		/// <summary>
		/// These scope values are stored in the scope radio buttons' Tag properties, copied into
		/// m_sAboveBelowOrFull and compared in ExecuteSearch.
		/// </summary>
		private const string Full					= "FULL";
		private const string Above					= "ABOVE";
		private const string Below					= "BELOW";
		/// <summary>
		/// These search-kind values are the tab pages' Tag properties and are copied into
		/// m_sSearchType when the selected tab changes.
		/// </summary>
		private const string TextSearch				= "TEXT";
		private const string LogicalAddressSearch	= "LOGICAL";
		#endregion

		#region private data members

		bool m_bCaseSensitiveSearch							= false;
		/// <summary>
		/// Any value other than Full or Below is handled as the Above scope by ExecuteSearch.
		/// </summary>
		string m_sAboveBelowOrFull;
		string m_sSearchType;

		private System.Windows.Forms.TabControl m_oMainTabControl;

		/// <summary>
		/// The worker writes the matches here and the timer tick reads them. The list is also the
		/// lock object both sides use, so it must exist before the thread starts, and ExecuteSearch
		/// creates it if needed.
		/// </summary>
		private ArrayList m_oFoundNodes						= null;
		/// <summary>
		/// Built on the UI thread before the worker starts. Its count becomes the progress bar's
		/// Maximum.
		/// </summary>
		private ArrayList m_oSearchIn						= null;

		private CGenericFrmPanelView m_oPanelView			= null;

		/// <summary>
		/// Set by the worker when a pattern fails to compile, and reset by ExecuteSearch before
		/// each run.
		/// </summary>
		private bool m_bSearchError							= false;
		/// <summary>
		/// True from thread start until the tick sees the thread end, or until StopThread aborts
		/// it. The cancel button uses this flag to choose between stop and close.
		/// </summary>
		private bool m_bThreadRunning						= false;

		private Thread m_oFindThread						= null;
		private System.Windows.Forms.TabPage m_oFindText;
		private System.Windows.Forms.Label m_olbl_SearchString;
		private System.Windows.Forms.TextBox m_otxt_SearchString;
		private System.Windows.Forms.TabPage m_oFindLogicalAddress;
		private System.Windows.Forms.Label m_olbl_siType;
		private System.Windows.Forms.Label m_olbl_SiNumber;
		private System.Windows.Forms.Label m_olbl_SubNumber;
		private System.Windows.Forms.ComboBox m_ocmb_siType;
		private System.Windows.Forms.TextBox m_otxt_SiNumber;
		private System.Windows.Forms.TextBox m_otxt_SubNumber;
		private System.Windows.Forms.CheckBox m_ochk_CaseSensitiveSearch;
		private System.Windows.Forms.GroupBox m_ogrp_SearchConfiguration;
		private System.Windows.Forms.RadioButton m_orad_SearchBelow;
		private System.Windows.Forms.RadioButton m_orad_SearchAbove;
		private System.Windows.Forms.RadioButton m_orad_SearchAll;
		private System.Windows.Forms.Button m_oFind;
		private System.Windows.Forms.Button m_oCancel;

		private System.Windows.Forms.Timer		m_oThreadTimer				= null;
		private System.Windows.Forms.ProgressBar m_oProgressBar;
		private System.Windows.Forms.GroupBox m_ogrp_SearchType;
		private System.Windows.Forms.RadioButton m_orad_RegularExp;
		private System.Windows.Forms.RadioButton m_orad_Wildcards;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Mirrors the regular-expression radio button. While false, every pattern first passes
		/// through ConvertToResEx.
		/// </summary>
		bool m_bRegularExp									= false;

		#endregion

		#region constructors and destructors
		
		/// <summary>
		/// The panel view fetched here supplies the tree selection that ExecuteSearch uses as the
		/// start point for the Above and Below scopes.
		/// </summary>
		public CFindDialog(CEnvironmentClass Env):base(Env)
		{
			m_oFindThread = null;
			m_bThreadRunning = false;
			m_bSearchError = false;
			m_oPanelView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
			m_bCaseSensitiveSearch = false;
			m_oFoundNodes = null;
			m_oSearchIn = null;

			InitializeComponent();
		}

		/// <summary>
		/// Only builds the controls, so m_oPanelView stays null.
		/// </summary>
		public CFindDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Clears and drops the search lists before the designer components are disposed and
			// the base class cleans up.
			if( disposing )
			{
				m_oPanelView = null;
				m_oHelperClass = null;

				if(m_oFoundNodes != null)
					m_oFoundNodes.Clear();
				m_oFoundNodes = null;

				if(m_oSearchIn != null)
					m_oSearchIn.Clear();
				m_oSearchIn = null;

				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion


		#region controls Implementation and creation
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CFindDialog));
			this.m_oMainTabControl = new System.Windows.Forms.TabControl();
			this.m_oFindText = new System.Windows.Forms.TabPage();
			this.m_otxt_SearchString = new System.Windows.Forms.TextBox();
			this.m_olbl_SearchString = new System.Windows.Forms.Label();
			this.m_oFindLogicalAddress = new System.Windows.Forms.TabPage();
			this.m_otxt_SubNumber = new System.Windows.Forms.TextBox();
			this.m_otxt_SiNumber = new System.Windows.Forms.TextBox();
			this.m_ocmb_siType = new System.Windows.Forms.ComboBox();
			this.m_olbl_SubNumber = new System.Windows.Forms.Label();
			this.m_olbl_SiNumber = new System.Windows.Forms.Label();
			this.m_olbl_siType = new System.Windows.Forms.Label();
			this.m_ochk_CaseSensitiveSearch = new System.Windows.Forms.CheckBox();
			this.m_ogrp_SearchConfiguration = new System.Windows.Forms.GroupBox();
			this.m_orad_SearchAll = new System.Windows.Forms.RadioButton();
			this.m_orad_SearchAbove = new System.Windows.Forms.RadioButton();
			this.m_orad_SearchBelow = new System.Windows.Forms.RadioButton();
			this.m_oFind = new System.Windows.Forms.Button();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_oThreadTimer = new System.Windows.Forms.Timer(this.components);
			this.m_oProgressBar = new System.Windows.Forms.ProgressBar();
			this.m_ogrp_SearchType = new System.Windows.Forms.GroupBox();
			this.m_orad_Wildcards = new System.Windows.Forms.RadioButton();
			this.m_orad_RegularExp = new System.Windows.Forms.RadioButton();
			this.m_oMainTabControl.SuspendLayout();
			this.m_oFindText.SuspendLayout();
			this.m_oFindLogicalAddress.SuspendLayout();
			this.m_ogrp_SearchConfiguration.SuspendLayout();
			this.m_ogrp_SearchType.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oMainTabControl
			// 
			this.m_oMainTabControl.AccessibleDescription = resources.GetString("m_oMainTabControl.AccessibleDescription");
			this.m_oMainTabControl.AccessibleName = resources.GetString("m_oMainTabControl.AccessibleName");
			this.m_oMainTabControl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("m_oMainTabControl.Alignment")));
			this.m_oMainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainTabControl.Anchor")));
			this.m_oMainTabControl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("m_oMainTabControl.Appearance")));
			this.m_oMainTabControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainTabControl.BackgroundImage")));
			this.m_oMainTabControl.Controls.Add(this.m_oFindText);
			this.m_oMainTabControl.Controls.Add(this.m_oFindLogicalAddress);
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
			this.m_oMainTabControl.SelectedIndexChanged += new System.EventHandler(this.m_oMainTabControl_SelectedIndexChanged);
			// 
			// m_oFindText
			// 
			this.m_oFindText.AccessibleDescription = resources.GetString("m_oFindText.AccessibleDescription");
			this.m_oFindText.AccessibleName = resources.GetString("m_oFindText.AccessibleName");
			this.m_oFindText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oFindText.Anchor")));
			this.m_oFindText.AutoScroll = ((bool)(resources.GetObject("m_oFindText.AutoScroll")));
			this.m_oFindText.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oFindText.AutoScrollMargin")));
			this.m_oFindText.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oFindText.AutoScrollMinSize")));
			this.m_oFindText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oFindText.BackgroundImage")));
			this.m_oFindText.Controls.Add(this.m_otxt_SearchString);
			this.m_oFindText.Controls.Add(this.m_olbl_SearchString);
			this.m_oFindText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oFindText.Dock")));
			this.m_oFindText.Enabled = ((bool)(resources.GetObject("m_oFindText.Enabled")));
			this.m_oFindText.Font = ((System.Drawing.Font)(resources.GetObject("m_oFindText.Font")));
			this.m_oFindText.ImageIndex = ((int)(resources.GetObject("m_oFindText.ImageIndex")));
			this.m_oFindText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oFindText.ImeMode")));
			this.m_oFindText.Location = ((System.Drawing.Point)(resources.GetObject("m_oFindText.Location")));
			this.m_oFindText.Name = "m_oFindText";
			this.m_oFindText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oFindText.RightToLeft")));
			this.m_oFindText.Size = ((System.Drawing.Size)(resources.GetObject("m_oFindText.Size")));
			this.m_oFindText.TabIndex = ((int)(resources.GetObject("m_oFindText.TabIndex")));
			this.m_oFindText.Tag = TextSearch;
			this.m_oFindText.Text = resources.GetString("m_oFindText.Text");
			this.m_oFindText.ToolTipText = resources.GetString("m_oFindText.ToolTipText");
			this.m_oFindText.Visible = ((bool)(resources.GetObject("m_oFindText.Visible")));
			// 
			// m_otxt_SearchString
			// 
			this.m_otxt_SearchString.AccessibleDescription = resources.GetString("m_otxt_SearchString.AccessibleDescription");
			this.m_otxt_SearchString.AccessibleName = resources.GetString("m_otxt_SearchString.AccessibleName");
			this.m_otxt_SearchString.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_SearchString.Anchor")));
			this.m_otxt_SearchString.AutoSize = ((bool)(resources.GetObject("m_otxt_SearchString.AutoSize")));
			this.m_otxt_SearchString.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_SearchString.BackgroundImage")));
			this.m_otxt_SearchString.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_SearchString.Dock")));
			this.m_otxt_SearchString.Enabled = ((bool)(resources.GetObject("m_otxt_SearchString.Enabled")));
			this.m_otxt_SearchString.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_SearchString.Font")));
			this.m_otxt_SearchString.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_SearchString.ImeMode")));
			this.m_otxt_SearchString.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_SearchString.Location")));
			this.m_otxt_SearchString.MaxLength = ((int)(resources.GetObject("m_otxt_SearchString.MaxLength")));
			this.m_otxt_SearchString.Multiline = ((bool)(resources.GetObject("m_otxt_SearchString.Multiline")));
			this.m_otxt_SearchString.Name = "m_otxt_SearchString";
			this.m_otxt_SearchString.PasswordChar = ((char)(resources.GetObject("m_otxt_SearchString.PasswordChar")));
			this.m_otxt_SearchString.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_SearchString.RightToLeft")));
			this.m_otxt_SearchString.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_SearchString.ScrollBars")));
			this.m_otxt_SearchString.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_SearchString.Size")));
			this.m_otxt_SearchString.TabIndex = ((int)(resources.GetObject("m_otxt_SearchString.TabIndex")));
			this.m_otxt_SearchString.Text = resources.GetString("m_otxt_SearchString.Text");
			this.m_otxt_SearchString.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_SearchString.TextAlign")));
			this.m_otxt_SearchString.Visible = ((bool)(resources.GetObject("m_otxt_SearchString.Visible")));
			this.m_otxt_SearchString.WordWrap = ((bool)(resources.GetObject("m_otxt_SearchString.WordWrap")));
			this.m_otxt_SearchString.TextChanged += new System.EventHandler(this.SearchString_TextChanged);
			// 
			// m_olbl_SearchString
			// 
			this.m_olbl_SearchString.AccessibleDescription = resources.GetString("m_olbl_SearchString.AccessibleDescription");
			this.m_olbl_SearchString.AccessibleName = resources.GetString("m_olbl_SearchString.AccessibleName");
			this.m_olbl_SearchString.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_SearchString.Anchor")));
			this.m_olbl_SearchString.AutoSize = ((bool)(resources.GetObject("m_olbl_SearchString.AutoSize")));
			this.m_olbl_SearchString.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_SearchString.Dock")));
			this.m_olbl_SearchString.Enabled = ((bool)(resources.GetObject("m_olbl_SearchString.Enabled")));
			this.m_olbl_SearchString.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_SearchString.Font")));
			this.m_olbl_SearchString.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_SearchString.Image")));
			this.m_olbl_SearchString.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_SearchString.ImageAlign")));
			this.m_olbl_SearchString.ImageIndex = ((int)(resources.GetObject("m_olbl_SearchString.ImageIndex")));
			this.m_olbl_SearchString.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_SearchString.ImeMode")));
			this.m_olbl_SearchString.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_SearchString.Location")));
			this.m_olbl_SearchString.Name = "m_olbl_SearchString";
			this.m_olbl_SearchString.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_SearchString.RightToLeft")));
			this.m_olbl_SearchString.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_SearchString.Size")));
			this.m_olbl_SearchString.TabIndex = ((int)(resources.GetObject("m_olbl_SearchString.TabIndex")));
			this.m_olbl_SearchString.Text = resources.GetString("m_olbl_SearchString.Text");
			this.m_olbl_SearchString.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_SearchString.TextAlign")));
			this.m_olbl_SearchString.Visible = ((bool)(resources.GetObject("m_olbl_SearchString.Visible")));
			// 
			// m_oFindLogicalAddress
			// 
			this.m_oFindLogicalAddress.AccessibleDescription = resources.GetString("m_oFindLogicalAddress.AccessibleDescription");
			this.m_oFindLogicalAddress.AccessibleName = resources.GetString("m_oFindLogicalAddress.AccessibleName");
			this.m_oFindLogicalAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oFindLogicalAddress.Anchor")));
			this.m_oFindLogicalAddress.AutoScroll = ((bool)(resources.GetObject("m_oFindLogicalAddress.AutoScroll")));
			this.m_oFindLogicalAddress.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oFindLogicalAddress.AutoScrollMargin")));
			this.m_oFindLogicalAddress.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oFindLogicalAddress.AutoScrollMinSize")));
			this.m_oFindLogicalAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oFindLogicalAddress.BackgroundImage")));
			this.m_oFindLogicalAddress.Controls.Add(this.m_otxt_SubNumber);
			this.m_oFindLogicalAddress.Controls.Add(this.m_otxt_SiNumber);
			this.m_oFindLogicalAddress.Controls.Add(this.m_ocmb_siType);
			this.m_oFindLogicalAddress.Controls.Add(this.m_olbl_SubNumber);
			this.m_oFindLogicalAddress.Controls.Add(this.m_olbl_SiNumber);
			this.m_oFindLogicalAddress.Controls.Add(this.m_olbl_siType);
			this.m_oFindLogicalAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oFindLogicalAddress.Dock")));
			this.m_oFindLogicalAddress.Enabled = ((bool)(resources.GetObject("m_oFindLogicalAddress.Enabled")));
			this.m_oFindLogicalAddress.Font = ((System.Drawing.Font)(resources.GetObject("m_oFindLogicalAddress.Font")));
			this.m_oFindLogicalAddress.ImageIndex = ((int)(resources.GetObject("m_oFindLogicalAddress.ImageIndex")));
			this.m_oFindLogicalAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oFindLogicalAddress.ImeMode")));
			this.m_oFindLogicalAddress.Location = ((System.Drawing.Point)(resources.GetObject("m_oFindLogicalAddress.Location")));
			this.m_oFindLogicalAddress.Name = "m_oFindLogicalAddress";
			this.m_oFindLogicalAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oFindLogicalAddress.RightToLeft")));
			this.m_oFindLogicalAddress.Size = ((System.Drawing.Size)(resources.GetObject("m_oFindLogicalAddress.Size")));
			this.m_oFindLogicalAddress.TabIndex = ((int)(resources.GetObject("m_oFindLogicalAddress.TabIndex")));
			this.m_oFindLogicalAddress.Tag = LogicalAddressSearch;
			this.m_oFindLogicalAddress.Text = resources.GetString("m_oFindLogicalAddress.Text");
			this.m_oFindLogicalAddress.ToolTipText = resources.GetString("m_oFindLogicalAddress.ToolTipText");
			this.m_oFindLogicalAddress.Visible = ((bool)(resources.GetObject("m_oFindLogicalAddress.Visible")));
			// 
			// m_otxt_SubNumber
			// 
			this.m_otxt_SubNumber.AccessibleDescription = resources.GetString("m_otxt_SubNumber.AccessibleDescription");
			this.m_otxt_SubNumber.AccessibleName = resources.GetString("m_otxt_SubNumber.AccessibleName");
			this.m_otxt_SubNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_SubNumber.Anchor")));
			this.m_otxt_SubNumber.AutoSize = ((bool)(resources.GetObject("m_otxt_SubNumber.AutoSize")));
			this.m_otxt_SubNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_SubNumber.BackgroundImage")));
			this.m_otxt_SubNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_SubNumber.Dock")));
			this.m_otxt_SubNumber.Enabled = ((bool)(resources.GetObject("m_otxt_SubNumber.Enabled")));
			this.m_otxt_SubNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_SubNumber.Font")));
			this.m_otxt_SubNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_SubNumber.ImeMode")));
			this.m_otxt_SubNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_SubNumber.Location")));
			this.m_otxt_SubNumber.MaxLength = ((int)(resources.GetObject("m_otxt_SubNumber.MaxLength")));
			this.m_otxt_SubNumber.Multiline = ((bool)(resources.GetObject("m_otxt_SubNumber.Multiline")));
			this.m_otxt_SubNumber.Name = "m_otxt_SubNumber";
			this.m_otxt_SubNumber.PasswordChar = ((char)(resources.GetObject("m_otxt_SubNumber.PasswordChar")));
			this.m_otxt_SubNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_SubNumber.RightToLeft")));
			this.m_otxt_SubNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_SubNumber.ScrollBars")));
			this.m_otxt_SubNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_SubNumber.Size")));
			this.m_otxt_SubNumber.TabIndex = ((int)(resources.GetObject("m_otxt_SubNumber.TabIndex")));
			this.m_otxt_SubNumber.Text = resources.GetString("m_otxt_SubNumber.Text");
			this.m_otxt_SubNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_SubNumber.TextAlign")));
			this.m_otxt_SubNumber.Visible = ((bool)(resources.GetObject("m_otxt_SubNumber.Visible")));
			this.m_otxt_SubNumber.WordWrap = ((bool)(resources.GetObject("m_otxt_SubNumber.WordWrap")));
			this.m_otxt_SubNumber.TextChanged += new System.EventHandler(this.SearchString_TextChanged);
			// 
			// m_otxt_SiNumber
			// 
			this.m_otxt_SiNumber.AccessibleDescription = resources.GetString("m_otxt_SiNumber.AccessibleDescription");
			this.m_otxt_SiNumber.AccessibleName = resources.GetString("m_otxt_SiNumber.AccessibleName");
			this.m_otxt_SiNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_SiNumber.Anchor")));
			this.m_otxt_SiNumber.AutoSize = ((bool)(resources.GetObject("m_otxt_SiNumber.AutoSize")));
			this.m_otxt_SiNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_SiNumber.BackgroundImage")));
			this.m_otxt_SiNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_SiNumber.Dock")));
			this.m_otxt_SiNumber.Enabled = ((bool)(resources.GetObject("m_otxt_SiNumber.Enabled")));
			this.m_otxt_SiNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_SiNumber.Font")));
			this.m_otxt_SiNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_SiNumber.ImeMode")));
			this.m_otxt_SiNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_SiNumber.Location")));
			this.m_otxt_SiNumber.MaxLength = ((int)(resources.GetObject("m_otxt_SiNumber.MaxLength")));
			this.m_otxt_SiNumber.Multiline = ((bool)(resources.GetObject("m_otxt_SiNumber.Multiline")));
			this.m_otxt_SiNumber.Name = "m_otxt_SiNumber";
			this.m_otxt_SiNumber.PasswordChar = ((char)(resources.GetObject("m_otxt_SiNumber.PasswordChar")));
			this.m_otxt_SiNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_SiNumber.RightToLeft")));
			this.m_otxt_SiNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_SiNumber.ScrollBars")));
			this.m_otxt_SiNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_SiNumber.Size")));
			this.m_otxt_SiNumber.TabIndex = ((int)(resources.GetObject("m_otxt_SiNumber.TabIndex")));
			this.m_otxt_SiNumber.Text = resources.GetString("m_otxt_SiNumber.Text");
			this.m_otxt_SiNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_SiNumber.TextAlign")));
			this.m_otxt_SiNumber.Visible = ((bool)(resources.GetObject("m_otxt_SiNumber.Visible")));
			this.m_otxt_SiNumber.WordWrap = ((bool)(resources.GetObject("m_otxt_SiNumber.WordWrap")));
			this.m_otxt_SiNumber.TextChanged += new System.EventHandler(this.SearchString_TextChanged);
			// 
			// m_ocmb_siType
			// 
			this.m_ocmb_siType.AccessibleDescription = resources.GetString("m_ocmb_siType.AccessibleDescription");
			this.m_ocmb_siType.AccessibleName = resources.GetString("m_ocmb_siType.AccessibleName");
			this.m_ocmb_siType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_siType.Anchor")));
			this.m_ocmb_siType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_siType.BackgroundImage")));
			this.m_ocmb_siType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_siType.Dock")));
			this.m_ocmb_siType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ocmb_siType.Enabled = ((bool)(resources.GetObject("m_ocmb_siType.Enabled")));
			this.m_ocmb_siType.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_siType.Font")));
			this.m_ocmb_siType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_siType.ImeMode")));
			this.m_ocmb_siType.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_siType.IntegralHeight")));
			this.m_ocmb_siType.ItemHeight = ((int)(resources.GetObject("m_ocmb_siType.ItemHeight")));
			this.m_ocmb_siType.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_siType.Location")));
			this.m_ocmb_siType.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_siType.MaxDropDownItems")));
			this.m_ocmb_siType.MaxLength = ((int)(resources.GetObject("m_ocmb_siType.MaxLength")));
			this.m_ocmb_siType.Name = "m_ocmb_siType";
			this.m_ocmb_siType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_siType.RightToLeft")));
			this.m_ocmb_siType.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_siType.Size")));
			this.m_ocmb_siType.TabIndex = ((int)(resources.GetObject("m_ocmb_siType.TabIndex")));
			this.m_ocmb_siType.Text = resources.GetString("m_ocmb_siType.Text");
			this.m_ocmb_siType.Visible = ((bool)(resources.GetObject("m_ocmb_siType.Visible")));
			// 
			// m_olbl_SubNumber
			// 
			this.m_olbl_SubNumber.AccessibleDescription = resources.GetString("m_olbl_SubNumber.AccessibleDescription");
			this.m_olbl_SubNumber.AccessibleName = resources.GetString("m_olbl_SubNumber.AccessibleName");
			this.m_olbl_SubNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_SubNumber.Anchor")));
			this.m_olbl_SubNumber.AutoSize = ((bool)(resources.GetObject("m_olbl_SubNumber.AutoSize")));
			this.m_olbl_SubNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_SubNumber.Dock")));
			this.m_olbl_SubNumber.Enabled = ((bool)(resources.GetObject("m_olbl_SubNumber.Enabled")));
			this.m_olbl_SubNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_SubNumber.Font")));
			this.m_olbl_SubNumber.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_SubNumber.Image")));
			this.m_olbl_SubNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_SubNumber.ImageAlign")));
			this.m_olbl_SubNumber.ImageIndex = ((int)(resources.GetObject("m_olbl_SubNumber.ImageIndex")));
			this.m_olbl_SubNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_SubNumber.ImeMode")));
			this.m_olbl_SubNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_SubNumber.Location")));
			this.m_olbl_SubNumber.Name = "m_olbl_SubNumber";
			this.m_olbl_SubNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_SubNumber.RightToLeft")));
			this.m_olbl_SubNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_SubNumber.Size")));
			this.m_olbl_SubNumber.TabIndex = ((int)(resources.GetObject("m_olbl_SubNumber.TabIndex")));
			this.m_olbl_SubNumber.Text = resources.GetString("m_olbl_SubNumber.Text");
			this.m_olbl_SubNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_SubNumber.TextAlign")));
			this.m_olbl_SubNumber.Visible = ((bool)(resources.GetObject("m_olbl_SubNumber.Visible")));
			// 
			// m_olbl_SiNumber
			// 
			this.m_olbl_SiNumber.AccessibleDescription = resources.GetString("m_olbl_SiNumber.AccessibleDescription");
			this.m_olbl_SiNumber.AccessibleName = resources.GetString("m_olbl_SiNumber.AccessibleName");
			this.m_olbl_SiNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_SiNumber.Anchor")));
			this.m_olbl_SiNumber.AutoSize = ((bool)(resources.GetObject("m_olbl_SiNumber.AutoSize")));
			this.m_olbl_SiNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_SiNumber.Dock")));
			this.m_olbl_SiNumber.Enabled = ((bool)(resources.GetObject("m_olbl_SiNumber.Enabled")));
			this.m_olbl_SiNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_SiNumber.Font")));
			this.m_olbl_SiNumber.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_SiNumber.Image")));
			this.m_olbl_SiNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_SiNumber.ImageAlign")));
			this.m_olbl_SiNumber.ImageIndex = ((int)(resources.GetObject("m_olbl_SiNumber.ImageIndex")));
			this.m_olbl_SiNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_SiNumber.ImeMode")));
			this.m_olbl_SiNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_SiNumber.Location")));
			this.m_olbl_SiNumber.Name = "m_olbl_SiNumber";
			this.m_olbl_SiNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_SiNumber.RightToLeft")));
			this.m_olbl_SiNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_SiNumber.Size")));
			this.m_olbl_SiNumber.TabIndex = ((int)(resources.GetObject("m_olbl_SiNumber.TabIndex")));
			this.m_olbl_SiNumber.Text = resources.GetString("m_olbl_SiNumber.Text");
			this.m_olbl_SiNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_SiNumber.TextAlign")));
			this.m_olbl_SiNumber.Visible = ((bool)(resources.GetObject("m_olbl_SiNumber.Visible")));
			// 
			// m_olbl_siType
			// 
			this.m_olbl_siType.AccessibleDescription = resources.GetString("m_olbl_siType.AccessibleDescription");
			this.m_olbl_siType.AccessibleName = resources.GetString("m_olbl_siType.AccessibleName");
			this.m_olbl_siType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_siType.Anchor")));
			this.m_olbl_siType.AutoSize = ((bool)(resources.GetObject("m_olbl_siType.AutoSize")));
			this.m_olbl_siType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_siType.Dock")));
			this.m_olbl_siType.Enabled = ((bool)(resources.GetObject("m_olbl_siType.Enabled")));
			this.m_olbl_siType.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_siType.Font")));
			this.m_olbl_siType.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_siType.Image")));
			this.m_olbl_siType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_siType.ImageAlign")));
			this.m_olbl_siType.ImageIndex = ((int)(resources.GetObject("m_olbl_siType.ImageIndex")));
			this.m_olbl_siType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_siType.ImeMode")));
			this.m_olbl_siType.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_siType.Location")));
			this.m_olbl_siType.Name = "m_olbl_siType";
			this.m_olbl_siType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_siType.RightToLeft")));
			this.m_olbl_siType.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_siType.Size")));
			this.m_olbl_siType.TabIndex = ((int)(resources.GetObject("m_olbl_siType.TabIndex")));
			this.m_olbl_siType.Text = resources.GetString("m_olbl_siType.Text");
			this.m_olbl_siType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_siType.TextAlign")));
			this.m_olbl_siType.Visible = ((bool)(resources.GetObject("m_olbl_siType.Visible")));
			// 
			// m_ochk_CaseSensitiveSearch
			// 
			this.m_ochk_CaseSensitiveSearch.AccessibleDescription = resources.GetString("m_ochk_CaseSensitiveSearch.AccessibleDescription");
			this.m_ochk_CaseSensitiveSearch.AccessibleName = resources.GetString("m_ochk_CaseSensitiveSearch.AccessibleName");
			this.m_ochk_CaseSensitiveSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ochk_CaseSensitiveSearch.Anchor")));
			this.m_ochk_CaseSensitiveSearch.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_ochk_CaseSensitiveSearch.Appearance")));
			this.m_ochk_CaseSensitiveSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ochk_CaseSensitiveSearch.BackgroundImage")));
			this.m_ochk_CaseSensitiveSearch.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_CaseSensitiveSearch.CheckAlign")));
			this.m_ochk_CaseSensitiveSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ochk_CaseSensitiveSearch.Dock")));
			this.m_ochk_CaseSensitiveSearch.Enabled = ((bool)(resources.GetObject("m_ochk_CaseSensitiveSearch.Enabled")));
			this.m_ochk_CaseSensitiveSearch.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ochk_CaseSensitiveSearch.FlatStyle")));
			this.m_ochk_CaseSensitiveSearch.Font = ((System.Drawing.Font)(resources.GetObject("m_ochk_CaseSensitiveSearch.Font")));
			this.m_ochk_CaseSensitiveSearch.Image = ((System.Drawing.Image)(resources.GetObject("m_ochk_CaseSensitiveSearch.Image")));
			this.m_ochk_CaseSensitiveSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_CaseSensitiveSearch.ImageAlign")));
			this.m_ochk_CaseSensitiveSearch.ImageIndex = ((int)(resources.GetObject("m_ochk_CaseSensitiveSearch.ImageIndex")));
			this.m_ochk_CaseSensitiveSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ochk_CaseSensitiveSearch.ImeMode")));
			this.m_ochk_CaseSensitiveSearch.Location = ((System.Drawing.Point)(resources.GetObject("m_ochk_CaseSensitiveSearch.Location")));
			this.m_ochk_CaseSensitiveSearch.Name = "m_ochk_CaseSensitiveSearch";
			this.m_ochk_CaseSensitiveSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ochk_CaseSensitiveSearch.RightToLeft")));
			this.m_ochk_CaseSensitiveSearch.Size = ((System.Drawing.Size)(resources.GetObject("m_ochk_CaseSensitiveSearch.Size")));
			this.m_ochk_CaseSensitiveSearch.TabIndex = ((int)(resources.GetObject("m_ochk_CaseSensitiveSearch.TabIndex")));
			this.m_ochk_CaseSensitiveSearch.Text = resources.GetString("m_ochk_CaseSensitiveSearch.Text");
			this.m_ochk_CaseSensitiveSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_CaseSensitiveSearch.TextAlign")));
			this.m_ochk_CaseSensitiveSearch.Visible = ((bool)(resources.GetObject("m_ochk_CaseSensitiveSearch.Visible")));
			this.m_ochk_CaseSensitiveSearch.CheckedChanged += new System.EventHandler(this.m_ochk_CaseSensitiveSearch_CheckedChanged);
			// 
			// m_ogrp_SearchConfiguration
			// 
			this.m_ogrp_SearchConfiguration.AccessibleDescription = resources.GetString("m_ogrp_SearchConfiguration.AccessibleDescription");
			this.m_ogrp_SearchConfiguration.AccessibleName = resources.GetString("m_ogrp_SearchConfiguration.AccessibleName");
			this.m_ogrp_SearchConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_SearchConfiguration.Anchor")));
			this.m_ogrp_SearchConfiguration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_SearchConfiguration.BackgroundImage")));
			this.m_ogrp_SearchConfiguration.Controls.Add(this.m_orad_SearchAll);
			this.m_ogrp_SearchConfiguration.Controls.Add(this.m_orad_SearchAbove);
			this.m_ogrp_SearchConfiguration.Controls.Add(this.m_orad_SearchBelow);
			this.m_ogrp_SearchConfiguration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_SearchConfiguration.Dock")));
			this.m_ogrp_SearchConfiguration.Enabled = ((bool)(resources.GetObject("m_ogrp_SearchConfiguration.Enabled")));
			this.m_ogrp_SearchConfiguration.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_SearchConfiguration.Font")));
			this.m_ogrp_SearchConfiguration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_SearchConfiguration.ImeMode")));
			this.m_ogrp_SearchConfiguration.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_SearchConfiguration.Location")));
			this.m_ogrp_SearchConfiguration.Name = "m_ogrp_SearchConfiguration";
			this.m_ogrp_SearchConfiguration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_SearchConfiguration.RightToLeft")));
			this.m_ogrp_SearchConfiguration.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_SearchConfiguration.Size")));
			this.m_ogrp_SearchConfiguration.TabIndex = ((int)(resources.GetObject("m_ogrp_SearchConfiguration.TabIndex")));
			this.m_ogrp_SearchConfiguration.TabStop = false;
			this.m_ogrp_SearchConfiguration.Text = resources.GetString("m_ogrp_SearchConfiguration.Text");
			this.m_ogrp_SearchConfiguration.Visible = ((bool)(resources.GetObject("m_ogrp_SearchConfiguration.Visible")));
			// 
			// m_orad_SearchAll
			// 
			this.m_orad_SearchAll.AccessibleDescription = resources.GetString("m_orad_SearchAll.AccessibleDescription");
			this.m_orad_SearchAll.AccessibleName = resources.GetString("m_orad_SearchAll.AccessibleName");
			this.m_orad_SearchAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_orad_SearchAll.Anchor")));
			this.m_orad_SearchAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_orad_SearchAll.Appearance")));
			this.m_orad_SearchAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_orad_SearchAll.BackgroundImage")));
			this.m_orad_SearchAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SearchAll.CheckAlign")));
			this.m_orad_SearchAll.Checked = true;
			this.m_orad_SearchAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_orad_SearchAll.Dock")));
			this.m_orad_SearchAll.Enabled = ((bool)(resources.GetObject("m_orad_SearchAll.Enabled")));
			this.m_orad_SearchAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_orad_SearchAll.FlatStyle")));
			this.m_orad_SearchAll.Font = ((System.Drawing.Font)(resources.GetObject("m_orad_SearchAll.Font")));
			this.m_orad_SearchAll.Image = ((System.Drawing.Image)(resources.GetObject("m_orad_SearchAll.Image")));
			this.m_orad_SearchAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SearchAll.ImageAlign")));
			this.m_orad_SearchAll.ImageIndex = ((int)(resources.GetObject("m_orad_SearchAll.ImageIndex")));
			this.m_orad_SearchAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_orad_SearchAll.ImeMode")));
			this.m_orad_SearchAll.Location = ((System.Drawing.Point)(resources.GetObject("m_orad_SearchAll.Location")));
			this.m_orad_SearchAll.Name = "m_orad_SearchAll";
			this.m_orad_SearchAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_orad_SearchAll.RightToLeft")));
			this.m_orad_SearchAll.Size = ((System.Drawing.Size)(resources.GetObject("m_orad_SearchAll.Size")));
			this.m_orad_SearchAll.TabIndex = ((int)(resources.GetObject("m_orad_SearchAll.TabIndex")));
			this.m_orad_SearchAll.TabStop = true;
			this.m_orad_SearchAll.Tag = Full;
			this.m_orad_SearchAll.Text = resources.GetString("m_orad_SearchAll.Text");
			this.m_orad_SearchAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SearchAll.TextAlign")));
			this.m_orad_SearchAll.Visible = ((bool)(resources.GetObject("m_orad_SearchAll.Visible")));
			// 
			// m_orad_SearchAbove
			// 
			this.m_orad_SearchAbove.AccessibleDescription = resources.GetString("m_orad_SearchAbove.AccessibleDescription");
			this.m_orad_SearchAbove.AccessibleName = resources.GetString("m_orad_SearchAbove.AccessibleName");
			this.m_orad_SearchAbove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_orad_SearchAbove.Anchor")));
			this.m_orad_SearchAbove.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_orad_SearchAbove.Appearance")));
			this.m_orad_SearchAbove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_orad_SearchAbove.BackgroundImage")));
			this.m_orad_SearchAbove.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SearchAbove.CheckAlign")));
			this.m_orad_SearchAbove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_orad_SearchAbove.Dock")));
			this.m_orad_SearchAbove.Enabled = ((bool)(resources.GetObject("m_orad_SearchAbove.Enabled")));
			this.m_orad_SearchAbove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_orad_SearchAbove.FlatStyle")));
			this.m_orad_SearchAbove.Font = ((System.Drawing.Font)(resources.GetObject("m_orad_SearchAbove.Font")));
			this.m_orad_SearchAbove.Image = ((System.Drawing.Image)(resources.GetObject("m_orad_SearchAbove.Image")));
			this.m_orad_SearchAbove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SearchAbove.ImageAlign")));
			this.m_orad_SearchAbove.ImageIndex = ((int)(resources.GetObject("m_orad_SearchAbove.ImageIndex")));
			this.m_orad_SearchAbove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_orad_SearchAbove.ImeMode")));
			this.m_orad_SearchAbove.Location = ((System.Drawing.Point)(resources.GetObject("m_orad_SearchAbove.Location")));
			this.m_orad_SearchAbove.Name = "m_orad_SearchAbove";
			this.m_orad_SearchAbove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_orad_SearchAbove.RightToLeft")));
			this.m_orad_SearchAbove.Size = ((System.Drawing.Size)(resources.GetObject("m_orad_SearchAbove.Size")));
			this.m_orad_SearchAbove.TabIndex = ((int)(resources.GetObject("m_orad_SearchAbove.TabIndex")));
			this.m_orad_SearchAbove.Tag = Above;
			this.m_orad_SearchAbove.Text = resources.GetString("m_orad_SearchAbove.Text");
			this.m_orad_SearchAbove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SearchAbove.TextAlign")));
			this.m_orad_SearchAbove.Visible = ((bool)(resources.GetObject("m_orad_SearchAbove.Visible")));
			// 
			// m_orad_SearchBelow
			// 
			this.m_orad_SearchBelow.AccessibleDescription = resources.GetString("m_orad_SearchBelow.AccessibleDescription");
			this.m_orad_SearchBelow.AccessibleName = resources.GetString("m_orad_SearchBelow.AccessibleName");
			this.m_orad_SearchBelow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_orad_SearchBelow.Anchor")));
			this.m_orad_SearchBelow.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_orad_SearchBelow.Appearance")));
			this.m_orad_SearchBelow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_orad_SearchBelow.BackgroundImage")));
			this.m_orad_SearchBelow.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SearchBelow.CheckAlign")));
			this.m_orad_SearchBelow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_orad_SearchBelow.Dock")));
			this.m_orad_SearchBelow.Enabled = ((bool)(resources.GetObject("m_orad_SearchBelow.Enabled")));
			this.m_orad_SearchBelow.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_orad_SearchBelow.FlatStyle")));
			this.m_orad_SearchBelow.Font = ((System.Drawing.Font)(resources.GetObject("m_orad_SearchBelow.Font")));
			this.m_orad_SearchBelow.Image = ((System.Drawing.Image)(resources.GetObject("m_orad_SearchBelow.Image")));
			this.m_orad_SearchBelow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SearchBelow.ImageAlign")));
			this.m_orad_SearchBelow.ImageIndex = ((int)(resources.GetObject("m_orad_SearchBelow.ImageIndex")));
			this.m_orad_SearchBelow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_orad_SearchBelow.ImeMode")));
			this.m_orad_SearchBelow.Location = ((System.Drawing.Point)(resources.GetObject("m_orad_SearchBelow.Location")));
			this.m_orad_SearchBelow.Name = "m_orad_SearchBelow";
			this.m_orad_SearchBelow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_orad_SearchBelow.RightToLeft")));
			this.m_orad_SearchBelow.Size = ((System.Drawing.Size)(resources.GetObject("m_orad_SearchBelow.Size")));
			this.m_orad_SearchBelow.TabIndex = ((int)(resources.GetObject("m_orad_SearchBelow.TabIndex")));
			this.m_orad_SearchBelow.Tag = Below;
			this.m_orad_SearchBelow.Text = resources.GetString("m_orad_SearchBelow.Text");
			this.m_orad_SearchBelow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SearchBelow.TextAlign")));
			this.m_orad_SearchBelow.Visible = ((bool)(resources.GetObject("m_orad_SearchBelow.Visible")));
			// 
			// m_oFind
			// 
			this.m_oFind.AccessibleDescription = resources.GetString("m_oFind.AccessibleDescription");
			this.m_oFind.AccessibleName = resources.GetString("m_oFind.AccessibleName");
			this.m_oFind.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oFind.Anchor")));
			this.m_oFind.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oFind.BackgroundImage")));
			this.m_oFind.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oFind.Dock")));
			this.m_oFind.Enabled = ((bool)(resources.GetObject("m_oFind.Enabled")));
			this.m_oFind.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oFind.FlatStyle")));
			this.m_oFind.Font = ((System.Drawing.Font)(resources.GetObject("m_oFind.Font")));
			this.m_oFind.Image = ((System.Drawing.Image)(resources.GetObject("m_oFind.Image")));
			this.m_oFind.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oFind.ImageAlign")));
			this.m_oFind.ImageIndex = ((int)(resources.GetObject("m_oFind.ImageIndex")));
			this.m_oFind.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oFind.ImeMode")));
			this.m_oFind.Location = ((System.Drawing.Point)(resources.GetObject("m_oFind.Location")));
			this.m_oFind.Name = "m_oFind";
			this.m_oFind.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oFind.RightToLeft")));
			this.m_oFind.Size = ((System.Drawing.Size)(resources.GetObject("m_oFind.Size")));
			this.m_oFind.TabIndex = ((int)(resources.GetObject("m_oFind.TabIndex")));
			this.m_oFind.Text = resources.GetString("m_oFind.Text");
			this.m_oFind.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oFind.TextAlign")));
			this.m_oFind.Visible = ((bool)(resources.GetObject("m_oFind.Visible")));
			this.m_oFind.Click += new System.EventHandler(this.m_oFind_Click);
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
			// m_oThreadTimer
			// 
			this.m_oThreadTimer.Interval = 1000;
			this.m_oThreadTimer.Tick += new System.EventHandler(this.m_oThreadTimer_Tick);
			// 
			// m_oProgressBar
			// 
			this.m_oProgressBar.AccessibleDescription = resources.GetString("m_oProgressBar.AccessibleDescription");
			this.m_oProgressBar.AccessibleName = resources.GetString("m_oProgressBar.AccessibleName");
			this.m_oProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oProgressBar.Anchor")));
			this.m_oProgressBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oProgressBar.BackgroundImage")));
			this.m_oProgressBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oProgressBar.Dock")));
			this.m_oProgressBar.Enabled = ((bool)(resources.GetObject("m_oProgressBar.Enabled")));
			this.m_oProgressBar.Font = ((System.Drawing.Font)(resources.GetObject("m_oProgressBar.Font")));
			this.m_oProgressBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oProgressBar.ImeMode")));
			this.m_oProgressBar.Location = ((System.Drawing.Point)(resources.GetObject("m_oProgressBar.Location")));
			this.m_oProgressBar.Name = "m_oProgressBar";
			this.m_oProgressBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oProgressBar.RightToLeft")));
			this.m_oProgressBar.Size = ((System.Drawing.Size)(resources.GetObject("m_oProgressBar.Size")));
			this.m_oProgressBar.TabIndex = ((int)(resources.GetObject("m_oProgressBar.TabIndex")));
			this.m_oProgressBar.Text = resources.GetString("m_oProgressBar.Text");
			this.m_oProgressBar.Visible = ((bool)(resources.GetObject("m_oProgressBar.Visible")));
			// 
			// m_ogrp_SearchType
			// 
			this.m_ogrp_SearchType.AccessibleDescription = resources.GetString("m_ogrp_SearchType.AccessibleDescription");
			this.m_ogrp_SearchType.AccessibleName = resources.GetString("m_ogrp_SearchType.AccessibleName");
			this.m_ogrp_SearchType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_SearchType.Anchor")));
			this.m_ogrp_SearchType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_SearchType.BackgroundImage")));
			this.m_ogrp_SearchType.Controls.Add(this.m_orad_Wildcards);
			this.m_ogrp_SearchType.Controls.Add(this.m_orad_RegularExp);
			this.m_ogrp_SearchType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_SearchType.Dock")));
			this.m_ogrp_SearchType.Enabled = ((bool)(resources.GetObject("m_ogrp_SearchType.Enabled")));
			this.m_ogrp_SearchType.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_SearchType.Font")));
			this.m_ogrp_SearchType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_SearchType.ImeMode")));
			this.m_ogrp_SearchType.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_SearchType.Location")));
			this.m_ogrp_SearchType.Name = "m_ogrp_SearchType";
			this.m_ogrp_SearchType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_SearchType.RightToLeft")));
			this.m_ogrp_SearchType.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_SearchType.Size")));
			this.m_ogrp_SearchType.TabIndex = ((int)(resources.GetObject("m_ogrp_SearchType.TabIndex")));
			this.m_ogrp_SearchType.TabStop = false;
			this.m_ogrp_SearchType.Text = resources.GetString("m_ogrp_SearchType.Text");
			this.m_ogrp_SearchType.Visible = ((bool)(resources.GetObject("m_ogrp_SearchType.Visible")));
			// 
			// m_orad_Wildcards
			// 
			this.m_orad_Wildcards.AccessibleDescription = resources.GetString("m_orad_Wildcards.AccessibleDescription");
			this.m_orad_Wildcards.AccessibleName = resources.GetString("m_orad_Wildcards.AccessibleName");
			this.m_orad_Wildcards.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_orad_Wildcards.Anchor")));
			this.m_orad_Wildcards.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_orad_Wildcards.Appearance")));
			this.m_orad_Wildcards.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_orad_Wildcards.BackgroundImage")));
			this.m_orad_Wildcards.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_Wildcards.CheckAlign")));
			this.m_orad_Wildcards.Checked = true;
			this.m_orad_Wildcards.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_orad_Wildcards.Dock")));
			this.m_orad_Wildcards.Enabled = ((bool)(resources.GetObject("m_orad_Wildcards.Enabled")));
			this.m_orad_Wildcards.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_orad_Wildcards.FlatStyle")));
			this.m_orad_Wildcards.Font = ((System.Drawing.Font)(resources.GetObject("m_orad_Wildcards.Font")));
			this.m_orad_Wildcards.Image = ((System.Drawing.Image)(resources.GetObject("m_orad_Wildcards.Image")));
			this.m_orad_Wildcards.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_Wildcards.ImageAlign")));
			this.m_orad_Wildcards.ImageIndex = ((int)(resources.GetObject("m_orad_Wildcards.ImageIndex")));
			this.m_orad_Wildcards.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_orad_Wildcards.ImeMode")));
			this.m_orad_Wildcards.Location = ((System.Drawing.Point)(resources.GetObject("m_orad_Wildcards.Location")));
			this.m_orad_Wildcards.Name = "m_orad_Wildcards";
			this.m_orad_Wildcards.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_orad_Wildcards.RightToLeft")));
			this.m_orad_Wildcards.Size = ((System.Drawing.Size)(resources.GetObject("m_orad_Wildcards.Size")));
			this.m_orad_Wildcards.TabIndex = ((int)(resources.GetObject("m_orad_Wildcards.TabIndex")));
			this.m_orad_Wildcards.TabStop = true;
			this.m_orad_Wildcards.Text = resources.GetString("m_orad_Wildcards.Text");
			this.m_orad_Wildcards.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_Wildcards.TextAlign")));
			this.m_orad_Wildcards.Visible = ((bool)(resources.GetObject("m_orad_Wildcards.Visible")));
			// 
			// m_orad_RegularExp
			// 
			this.m_orad_RegularExp.AccessibleDescription = resources.GetString("m_orad_RegularExp.AccessibleDescription");
			this.m_orad_RegularExp.AccessibleName = resources.GetString("m_orad_RegularExp.AccessibleName");
			this.m_orad_RegularExp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_orad_RegularExp.Anchor")));
			this.m_orad_RegularExp.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_orad_RegularExp.Appearance")));
			this.m_orad_RegularExp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_orad_RegularExp.BackgroundImage")));
			this.m_orad_RegularExp.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_RegularExp.CheckAlign")));
			this.m_orad_RegularExp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_orad_RegularExp.Dock")));
			this.m_orad_RegularExp.Enabled = ((bool)(resources.GetObject("m_orad_RegularExp.Enabled")));
			this.m_orad_RegularExp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_orad_RegularExp.FlatStyle")));
			this.m_orad_RegularExp.Font = ((System.Drawing.Font)(resources.GetObject("m_orad_RegularExp.Font")));
			this.m_orad_RegularExp.Image = ((System.Drawing.Image)(resources.GetObject("m_orad_RegularExp.Image")));
			this.m_orad_RegularExp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_RegularExp.ImageAlign")));
			this.m_orad_RegularExp.ImageIndex = ((int)(resources.GetObject("m_orad_RegularExp.ImageIndex")));
			this.m_orad_RegularExp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_orad_RegularExp.ImeMode")));
			this.m_orad_RegularExp.Location = ((System.Drawing.Point)(resources.GetObject("m_orad_RegularExp.Location")));
			this.m_orad_RegularExp.Name = "m_orad_RegularExp";
			this.m_orad_RegularExp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_orad_RegularExp.RightToLeft")));
			this.m_orad_RegularExp.Size = ((System.Drawing.Size)(resources.GetObject("m_orad_RegularExp.Size")));
			this.m_orad_RegularExp.TabIndex = ((int)(resources.GetObject("m_orad_RegularExp.TabIndex")));
			this.m_orad_RegularExp.Text = resources.GetString("m_orad_RegularExp.Text");
			this.m_orad_RegularExp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_RegularExp.TextAlign")));
			this.m_orad_RegularExp.Visible = ((bool)(resources.GetObject("m_orad_RegularExp.Visible")));
			this.m_orad_RegularExp.CheckedChanged += new System.EventHandler(this.m_orad_RegularExp_CheckedChanged);
			// 
			// CFindDialog
			// 
			this.AcceptButton = this.m_oFind;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_ogrp_SearchType);
			this.Controls.Add(this.m_oProgressBar);
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_oFind);
			this.Controls.Add(this.m_ogrp_SearchConfiguration);
			this.Controls.Add(this.m_ochk_CaseSensitiveSearch);
			this.Controls.Add(this.m_oMainTabControl);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CFindDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CFindDialog_Closing);
			this.Load += new System.EventHandler(this.CFindDialog_Load);
			this.m_oMainTabControl.ResumeLayout(false);
			this.m_oFindText.ResumeLayout(false);
			this.m_oFindLogicalAddress.ResumeLayout(false);
			this.m_ogrp_SearchConfiguration.ResumeLayout(false);
			this.m_ogrp_SearchType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region control Implementation / callback functions


		private void CFindDialog_Load(object sender, System.EventArgs e)
		{
			// The type combo is filled from a resource string through the translator. Setting
			// SelectedIndex to 0 requires that list to hold at least one item.
			CEnumsTranslater oEnumsTranslater = new CEnumsTranslater(m_oEnv);
			string _sVals = m_oEnv.GetResource(91078);
			oEnumsTranslater.PopulateComboBox(m_ocmb_siType, _sVals, true);
			m_ocmb_siType.SelectedIndex = 0;

			m_oMainTabControl.SelectedIndex = 0;

			// The handlers are called directly with null arguments so the fields match the
			// designer defaults before the first search. The tab handler must run before
			// SearchString_TextChanged, because that method reads m_sSearchType. The
			// regular-expression handler clears the text boxes, which fires TextChanged again.
			m_ochk_CaseSensitiveSearch_CheckedChanged(null, null);
			m_oMainTabControl_SelectedIndexChanged(null, null);
			m_orad_RegularExp_CheckedChanged(null, null);
			SearchString_TextChanged(null, null);
		}

		private void m_ochk_CaseSensitiveSearch_CheckedChanged(object sender, System.EventArgs e)
		{
			m_bCaseSensitiveSearch = m_ochk_CaseSensitiveSearch.Checked;
		}
		
		/// <summary>
		/// Appends in depth-first preorder, with each node added before its sub-nodes in index
		/// order. For example, root R with children A (holding B) and C yields R, A, B, C.
		/// Recursion depth equals tree depth.
		/// </summary>
		private void FillUpList(CTreeNode oCurrent, ArrayList oAddIn)
		{
			oAddIn.Add(oCurrent);
			for (int i=0; i<oCurrent.m_iNoOfSubNodes; i++)
			{
				CTreeNode oSubNode = oCurrent.GetNode(i);
				FillUpList(oSubNode, oAddIn);
			}
		}

		/// <summary>
		/// This method runs in a background thread to search throughout the loaded nodes using wild cards
		/// if it can find something, then it will let us know
		/// else it will do the same.
		/// </summary>
		private void BeginTextSearch()
		{
			// The lock on m_oFoundNodes is held for the whole search. The timer tick takes the
			// same lock before it reads the results, so it waits until this thread releases the
			// list.
			lock(m_oFoundNodes)
			{
				CTreeNode oNode = null;
				// The text is trimmed first. The Find button is disabled on this tab when the
				// trimmed text is empty, so an empty pattern normally never reaches here.
				string sString = m_oHelperClass.SafeTrim(m_otxt_SearchString.Text);
				Regex oRegex = null;

				if(! m_bRegularExp)
				{
					sString = ConvertToResEx(sString);
				}

				try
				{
					// Case sensitivity applies only to the name search. The number patterns in the
					// logical-address search are always matched case-sensitively.
					if(! m_bCaseSensitiveSearch)
					{
						oRegex = new Regex(sString, RegexOptions.IgnoreCase);
					}
					else
					{
						oRegex = new Regex(sString);
					}
				}
				catch(Exception)
				{
					// Setting m_bSearchError stops the timer tick from showing either the results
					// dialog or the "nothing found" message after the thread ends.
					m_bSearchError = true;
					CMessageBox.Show(m_oEnv.GetResource(10280), m_oEnv.m_sGeneralCaption);
					return;
				}

				// The regex is not anchored, so any substring of m_sDisplayName can match. For
				// example, the wildcard "Pan*" ignoring case matches "Main Panel 2", but with case
				// sensitivity on, "pan" does not match it.
				foreach(Object obj in m_oSearchIn)
				{
					oNode = (CTreeNode)obj;

					// The progress bar advances once per visited node. Its Maximum was set to the
					// size of m_oSearchIn, so it reaches full exactly at the end of the loop. The bar
					// belongs to the dialog's thread, so the step is made there.
					m_oProgressBar.Invoke((MethodInvoker)delegate { m_oProgressBar.Increment(1); });

					Match Mat = oRegex.Match(oNode.m_sDisplayName);
					if(Mat.Success)
					{
						m_oFoundNodes.Add(oNode);
					}
				}
			}
			return;
		}

		/// <summary>
		/// Turns the wildcard syntax into a regular expression. '?' becomes any single character,
		/// '*' any run, '#' one digit, and '.' a literal dot. Every other character is passed
		/// through unchanged, so regex metacharacters such as '(' or '+' keep their regex meaning.
		/// The result is not anchored, so it matches anywhere in the name. Example: "A?#*.x"
		/// becomes "A.[0-9].*\.x", which matches "xxAb7zz.x".
		/// </summary>
		private string ConvertToResEx(string sWildCards)
		{
			int i = 0;
			string sRetVal =  "";
			for (i=0;i<sWildCards.Length;i++)
			{
				if(sWildCards[i] == '?')
				{
					sRetVal+=".";
				}
				else if(sWildCards[i] == '*')
				{
					sRetVal +=  ".*";
				}
				else if(sWildCards[i] == '#')
				{
					sRetVal +=  "[0-9]";
				}
				else if(sWildCards[i] == '.')
				{
					sRetVal +=  "\\.";	
				}
				else
				{
					sRetVal+= sWildCards[i].ToString();
				}
			}

			return sRetVal;
		}
		
		/// <summary>
		/// This is run in a background thread and searches through the loaded objects for a 
		/// si number and si type combination
		/// </summary>
		private void BeginLogicalAddressSearch()
		{

			lock(m_oFoundNodes)
			{	
				CEnumsTranslater oEnums = new CEnumsTranslater( m_oEnv );
				string _sSaveValueKey = m_oEnv.GetResource(20010);
				string _vPanelType	= m_oEnv.GetResource(91052);
				string _sSINumberKey1 = m_oEnv.GetResource(20005);
				string _sSubNumberKey = m_oEnv.GetResource(20012);
				string _verSaveVal = "";
				string _vSiNumber = "";
				string _vSubNumber = "";
				string _vRequestedPanelNumber = "";
				string _vRequestedSiNumber = "";
				string _vRequestedSubNumber = "";
				CTreeNode oNode = null;
				Regex oRegExSiNumber = null, oRegExSubNumber = null;

				// The selected display text is translated back into the stored type value, which
				// is what nodes hold under the save-value property. It is compared with that
				// property below.
				_vRequestedPanelNumber = m_ocmb_siType.SelectedItem.ToString();
				_vRequestedPanelNumber = oEnums.TranslateEnums(_vRequestedPanelNumber, _vPanelType, false); 

				_vRequestedSiNumber = m_oHelperClass.SafeTrim(m_otxt_SiNumber.Text);
				
				if(! m_bRegularExp)
				{
					_vRequestedSiNumber = ConvertToResEx(_vRequestedSiNumber);
				}

				// An empty number field leaves its regex null, and a null regex accepts every
				// value. Both fields empty therefore match on the type alone.
				if(_vRequestedSiNumber != "")
				{
					try
					{
						oRegExSiNumber = new Regex(_vRequestedSiNumber);
					}
					catch(Exception)
					{
						m_bSearchError = true;
						string _vErrMsg = m_olbl_SiNumber.Text + " - " + m_oEnv.GetResource(10280);
						CMessageBox.Show(_vErrMsg, m_oEnv.m_sGeneralCaption);
						return;
					}
				}
				else
					oRegExSiNumber = null;

				_vRequestedSubNumber = m_oHelperClass.SafeTrim(m_otxt_SubNumber.Text);

				if(! m_bRegularExp)
				{
					_vRequestedSubNumber = ConvertToResEx(_vRequestedSubNumber);
				}

				if(_vRequestedSubNumber != "")
				{
					try
					{
						oRegExSubNumber = new Regex(_vRequestedSubNumber);
					}
					catch(Exception)
					{
						m_bSearchError = true;
						string _vErrMsg = m_olbl_SubNumber.Text + " - " + m_oEnv.GetResource(10280);
						CMessageBox.Show(_vErrMsg, m_oEnv.m_sGeneralCaption);
						return;
					}
				}
				else
					oRegExSubNumber = null;

				foreach(Object obj in m_oSearchIn)
				{
					bool _vDataFound = false;
					oNode = (CTreeNode)obj;
					m_oProgressBar.Invoke((MethodInvoker)delegate { m_oProgressBar.Increment(1); });
					
					// Nodes without the save-value property come back as PropertyNotFound and are
					// skipped without being checked further.
					_verSaveVal = m_oHelperClass.GetSaveValue(_sSaveValueKey, oNode);

					if(_verSaveVal != General.PropertyNotFound)
					{
						// module has a different way of storing si number and sub number
						if(_vRequestedPanelNumber == CAllSiTypes.MP_SI_MODULE)
						{
							// For the module type the SI number is read from a different property
							// key. A node lacking that key is skipped.
							_vSiNumber = oNode.GetPropertyValue(m_oEnv.GetResource(20008));

							if(_vSiNumber == General.PropertyNotFound)
							{
								continue;
							}
						}
						else					// normal si, obtain data normally
						{
							_vSiNumber = oNode.GetPropertyValue(_sSINumberKey1);
							if(_vSiNumber == General.PropertyNotFound)
							{
								continue;
							}
						}
				
						// The sub-number is read even when it is missing, because the missing case
						// is resolved only if a sub-number pattern exists.
						_vSubNumber = oNode.GetPropertyValue(_sSubNumberKey);

						// MP_SI_ANY accepts any stored type. Any other selection must equal the
						// node's saved value exactly.
						if(_vRequestedPanelNumber == CAllSiTypes.MP_SI_ANY || _vRequestedPanelNumber == _verSaveVal)
						{
							_vDataFound = true;
						}

						if(_vDataFound == true)
						{
							// The number patterns are unanchored too, so an SI pattern of 1 also
							// accepts 10 and 21.
							if(oRegExSiNumber != null)
							{
								Match oMatch = oRegExSiNumber.Match(_vSiNumber);
								_vDataFound = oMatch.Success;
							}

							if(_vDataFound == true && oRegExSubNumber != null)
							{
								// A node with no sub-number property fails only when a sub-number
								// pattern was given. With an empty sub-number field the node still
								// matches.
								if(_vSubNumber != General.PropertyNotFound)
								{
									Match oMatch = oRegExSubNumber.Match(_vSubNumber);
									_vDataFound = oMatch.Success;
								}
								else 
								{
									_vDataFound = false;
								}
							}
						}

						if(_vDataFound == true)
						{
							m_oFoundNodes.Add(oNode);
						}
					}
				}
			}
			return;
		}

		/// <summary>
		/// This method Searches through the specified nodes, using the specified search settings and upon 
		/// completion displays the search results dialog or a message box detailing that no nodes current matching
		/// the search criteria could be found
		/// </summary>
		private void ExecuteSearch()
		{
			CTreeNode oCurrent = null;
			CTreeNode oTempNode = null;

			// With no tree selection, the first root node becomes the start point for the below
			// and above scopes.
			if(m_oPanelView.m_otvMainTreeView.SelectedNode != null)
			{
				oCurrent = (CTreeNode)m_oPanelView.m_otvMainTreeView.SelectedNode.Tag;
			}
			else
			{
				// Indexing m_oSubNodes[0] requires at least one root node to be loaded.
				oCurrent = (CTreeNode)m_oEnv.m_oSubNodes[0];
			}

			if(m_oFoundNodes == null)
			{
				m_oFoundNodes = new ArrayList();
			}
			// The existing list is cleared rather than replaced, so the lock object stays the same
			// across searches.
			m_oFoundNodes.Clear();

			if(m_oSearchIn == null)
			{
				m_oSearchIn = new ArrayList();
			}
			m_oSearchIn.Clear();

			// Full scope collects every root and all of its descendants in depth-first preorder,
			// via FillUpList.
			if(m_sAboveBelowOrFull == Full)
			{	
				for (int i=0; i<m_oEnv.m_oSubNodes.Count; i++)
				{
					oTempNode = (CTreeNode)m_oEnv.m_oSubNodes[i];
					FillUpList(oTempNode, m_oSearchIn);
				}
			}
			else if(m_sAboveBelowOrFull == Below)
			{
				FillUpList(oCurrent, m_oSearchIn);
			}
			else
			{
				// This scope takes the current node and each parent in turn up to the root, with
				// no siblings or children.
				oTempNode = oCurrent;
				// For example, with B selected under A under root R, the list becomes B, A, R.
				while(oTempNode != null)
				{	
					m_oSearchIn.Add(oTempNode);
					oTempNode = oTempNode.m_oParent;
				}
			}
			
			m_oProgressBar.Minimum	= 0;
			m_oProgressBar.Maximum	= m_oSearchIn.Count;
			m_oProgressBar.Value	= 0;


			// Any search type other than TextSearch runs the logical-address search.
			if(m_sSearchType == TextSearch)
			{
				m_bSearchError = false;
				ThreadStart oThreadStart = new ThreadStart(BeginTextSearch);
				m_oFindThread = new Thread(oThreadStart);
			}
			else
			{
				m_bSearchError = false;
				ThreadStart oThreadStart = new ThreadStart(BeginLogicalAddressSearch);
				m_oFindThread = new Thread(oThreadStart);
			}

			// The timer is started before the thread so that completion is detected by polling.
			// The Find button stays disabled until the tick or a cancel enables it again.
			if(m_oFindThread != null)
			{
				m_bThreadRunning		= true;
				m_oFind.Enabled			= false;
				m_oThreadTimer.Enabled	= true;
				m_oThreadTimer.Start();
				m_oFindThread.Start();
			}
		}

		/// <summary>
		/// This method gets the search configuration values and passes them to the method the will 
		/// do the searching
		/// </summary>
		private void m_oFind_Click(object sender, System.EventArgs e)
		{
			// If no scope button is checked, the scope keeps the value from the previous Find.
			if(m_orad_SearchAbove.Checked == true)
			{
				m_sAboveBelowOrFull = m_orad_SearchAbove.Tag.ToString();
			}
			else if(m_orad_SearchBelow.Checked == true)
			{
				m_sAboveBelowOrFull = m_orad_SearchBelow.Tag.ToString();
			}
			else if(m_orad_SearchAll.Checked == true)
			{
				m_sAboveBelowOrFull = m_orad_SearchAll.Tag.ToString();
			}

			ExecuteSearch();
		}

		/// <summary>
		/// This method gets the type of the search type that we are about to perform as defined by the tabpage
		/// </summary>
		private void m_oMainTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when no tab is selected, and then nothing changes. Index 0 is
			// the text tab, the first page added, whose button state depends on the search string.
			int iSelectedIndex = m_oMainTabControl.SelectedIndex;
			if(iSelectedIndex >= 0)
			{
				m_sSearchType = m_oMainTabControl.SelectedTab.Tag.ToString();
				if(iSelectedIndex == 0)
				{
					SearchString_TextChanged(null, null);
					return;
				}
				else
				{
					m_oFind.Enabled = true;
				}
			}
		}

		/// <summary>
		/// The Find button is gated on input only on the text tab. On the logical-address tab it
		/// stays enabled even with empty fields, because an empty number field means "no filter".
		/// This depends on m_sSearchType already being set, which is why the load handler syncs the
		/// tab first.
		/// </summary>
		private void SearchString_TextChanged(object sender, System.EventArgs e)
		{
			bool bEnableButton = true;
			if(m_sSearchType == TextSearch)
			{
				if(m_oHelperClass.SafeTrim(m_otxt_SearchString.Text) == "" )
				{
					bEnableButton = false;
				}
				else
				{
					bEnableButton = true;
				}
			}
			m_oFind.Enabled = bEnableButton;
		}

		/// <summary>
		/// bStopThread aborts the worker only if it is still marked as running. The timer is always
		/// stopped.
		/// </summary>
		private void StopThread(bool bStopThread, bool bResetProgressBar)
		{
			// The timer is stopped on every call, so the tick no longer polls after a cancel or
			// close.
			m_oThreadTimer.Enabled = false;
			m_oThreadTimer.Stop();

			if(bStopThread == true && m_bThreadRunning == true && m_oFindThread != null)
			{
				m_oFindThread.Abort();
				m_bThreadRunning		= false;
				m_oFind.Enabled			= true;
				m_oFindThread			= null;
			}
			if(bResetProgressBar == true)
			{
				m_oProgressBar.Value = 0;
			}
		}
		/// <summary>
		/// The same button cancels a running search, or closes the dialog when no search is
		/// running.
		/// </summary>
		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			if(m_bThreadRunning == true)
			{
				StopThread(true, true);
			}
			else
			{
				Close();
			}
		}

		/// <summary>
		/// Runs every 1000 ms. When the worker is no longer alive it shows the results, and the
		/// results dialog is opened from this UI thread. A tick with no running thread just resets
		/// the progress state.
		/// </summary>
		private void m_oThreadTimer_Tick(object sender, System.EventArgs e)
		{
			if(m_bThreadRunning == true && m_oFindThread != null)
			{
				if(m_oFindThread.IsAlive == false)
				{
					CDisplayMessages oMessages = null;
					// Passing false, false only stops the timer. The thread reference and the
					// progress bar are reset further down in this handler.
					StopThread(false, false);

					oMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
					// m_bThreadRunning is cleared before the results dialog opens. That way the
					// PerformClick below takes the close branch of the cancel handler rather than
					// the stop-thread branch.
					m_bThreadRunning = false;
					lock(m_oFoundNodes)
					{
						// Trimmed before the list is passed to the results dialog.
						m_oFoundNodes.TrimToSize();
						if(m_bSearchError == false)
						{
							if(m_oFoundNodes.Count > 0)
							{
								// This call is paired with EndSpecialMessage below, which runs on
								// every completed search, including failed patterns and searches
								// with no matches.
								oMessages.DisplaySpecialMessage(0);
								CFindResultsDialog oFindResults = new CFindResultsDialog(m_oEnv);
								oFindResults.ShowFindResultsDialog(m_oFoundNodes);
								
								if(oFindResults.CloseFindDialog == true)
								{
									// This will close the dialog
									m_oCancel.PerformClick();
								}
							}
							else
							{
								CMessageBox.Show(m_oEnv.GetResource(10281), m_oEnv.m_sGeneralCaption);
							}
						}

						oMessages.EndSpecialMessage();
						m_oProgressBar.Value	= 0;
						m_oFind.Enabled			= true;
						m_oFindThread			= null;
					}
				}
			}
			else
			{
				// This branch handles a tick arriving after a cancel, or with no thread set. It
				// clears the progress bar and the thread state.
				StopThread(false, true);
				m_bThreadRunning = false;
				m_oFindThread = null;
			}
		}

		/// <summary>
		/// A search still running when the dialog closes is aborted.
		/// </summary>
		private void CFindDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Passing true, true means a worker still marked as running is aborted and the
			// progress bar is emptied.
			StopThread(true, true);
		}

		/// <summary>
		/// This method is used to indicate that the user wants to do a regular expression search
		/// in which case it will clear the edit boxes
		/// </summary>
		private void m_orad_RegularExp_CheckedChanged(object sender, System.EventArgs e)
		{
			// Clearing the boxes raises TextChanged. On the text tab this disables Find until new
			// input is typed. The handler runs on both checking and unchecking, so switching mode
			// in either direction clears the fields.
			m_otxt_SearchString.Text	= "";
			m_otxt_SiNumber.Text		= "";
			m_otxt_SubNumber.Text		= "";

			m_bRegularExp = m_orad_RegularExp.Checked;
		}
		#endregion
	}
}
