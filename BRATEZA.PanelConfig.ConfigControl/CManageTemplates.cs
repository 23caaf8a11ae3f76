/*
 * A dialog lists saved configuration templates that fit a panel node, previews the selected one as
 * a tree, and either merges it into the panel or deletes it from storage. Load builds an empty
 * preview root, fills the list from the XML reader, and selects the first entry; that selection
 * reads the template's nodes into the preview root and the tree view. Add checks target addresses,
 * picks a rule-merge policy from the first rule on each side, copies the preview nodes under
 * MainTreeNode and normalises the rules. Closing detaches the preview and clears MainTreeNode, so
 * both the panel node and its parent must be set before each show.
 */
#region Using Directives
 

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
 
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

#endregion

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Summary description for CManageTemplates.
	/// </summary>
	public class CManageTemplates : CGeneralForm
	{		
		#region Variable Declaration

		/// <summary>
		/// Index of the list entry whose template is now in the preview. SelectedIndexChanged
		/// compares it with the new index to skip rereading, and the delete handler resets it so
		/// the next selection always rereads.
		/// </summary>
		private int m_iOldIndex;
		/// <summary>
		/// Template shown in the name and description boxes. Its RelativeFileName is what the read
		/// path loads and what the delete path removes. It is null after a delete, or when the
		/// selected item is null.
		/// </summary>
		private CConfigTemplateInfo m_oCurrentTemplate;
		/// <summary>
		/// Preview root built from MainTreeNode. The template's top-level nodes hang under it in
		/// both the model and the tree view, and Add copies exactly these sub-nodes. Closing
		/// empties it and sets it to null.
		/// </summary>
		CTreeNode m_oTempCTreeNode;

		/// <summary>
		/// Panel node that receives the template. Load filters templates against it and its parent.
		/// ValidateTargetAddr reads the field directly, and everything else goes through
		/// MainTreeNode.
		/// </summary>
		private CTreeNode m_oMainCTreeNode;
		/// <summary>
		/// The setter does no checks. The Closing handler sets it to null.
		/// </summary>
		public CTreeNode MainTreeNode
		{
			get
			{
				return m_oMainCTreeNode;
			}
			set
			{
				m_oMainCTreeNode = value;
			}
		}
		//Var to find the pupose of invokation
		private bool m_bAdditionMode;
		#region Child Controls

		private System.Windows.Forms.GroupBox m_ogrp_AvailableTemplates;
		private System.Windows.Forms.ListBox m_olst_AvailableTemplates;
		private System.Windows.Forms.GroupBox m_oTemplateGroupBox;
		private System.Windows.Forms.RichTextBox m_otxt_TemplateDescription;
		private System.Windows.Forms.Label m_olbl_TemplateDescription;
		private System.Windows.Forms.Button m_oAdd;
		private System.Windows.Forms.Button m_oCancel;
		private System.Windows.Forms.GroupBox m_ogrp_ConfigurationToBeSaved;
		private System.Windows.Forms.TreeView m_otrv_ConfigToBeSaved;
		private System.Windows.Forms.TextBox m_otxt_TemplateName;
		private System.Windows.Forms.Label m_olbl_TemplateName;
		private System.Windows.Forms.GroupBox m_oProgress;
		private System.Windows.Forms.Label m_olbl_ReadingInformation;
		private System.Windows.Forms.ProgressBar m_oReadProgress;
		private System.Windows.Forms.ImageList m_oTreeViewImageList;
		private System.Windows.Forms.Button m_oDelete;
		/// <summary>
		/// Enumeration list taken from the environment by the second constructor and passed on when
		/// activation nodes are checked. With the parameterless constructor it stays null.
		/// </summary>
		CEnumList m_oEnumList;
		#endregion

		/// <summary>
		/// Container that owns the tree view's image list. Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Only builds the controls. Addition mode stays false, so Add is hidden and the preview is
		/// never filled with template nodes. The enumeration list is also left null.
		/// </summary>
		public CManageTemplates()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Builds the controls and sets up addition mode. The environment must hold an enumeration
		/// list under the SiTypes key.
		/// </summary>
		public CManageTemplates( CEnvironmentClass oEnv)
			: base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_oCurrentTemplate = null;
			// This constructor always enables addition mode. The parameterless one leaves it
			// false, which hides Add on load.
			m_bAdditionMode = true;
			// int.MinValue can never be a list index, so the first selection always reads its
			// template.
			m_iOldIndex = int.MinValue;

			// A wrong object type under that key makes this cast throw during construction.
			m_oEnumList = (CEnumList)oEnv.GetObject( CEnvironmentClassKeys.SiTypes );
		}

		/// <summary>
		/// IsValidActivationComboState casts m_oHelperClass to CMagicPanelSpecificHelperClass, so
		/// that cast depends on the type created here.
		/// </summary>
		protected override void CreateHelperClass()
		{
			m_oHelperClass = new CMagicPanelSpecificHelperClass();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only on an explicit dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CManageTemplates));
			this.m_ogrp_AvailableTemplates = new System.Windows.Forms.GroupBox();
			this.m_olst_AvailableTemplates = new System.Windows.Forms.ListBox();
			this.m_oTemplateGroupBox = new System.Windows.Forms.GroupBox();
			this.m_otxt_TemplateName = new System.Windows.Forms.TextBox();
			this.m_olbl_TemplateName = new System.Windows.Forms.Label();
			this.m_otxt_TemplateDescription = new System.Windows.Forms.RichTextBox();
			this.m_olbl_TemplateDescription = new System.Windows.Forms.Label();
			this.m_oAdd = new System.Windows.Forms.Button();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_ogrp_ConfigurationToBeSaved = new System.Windows.Forms.GroupBox();
			this.m_otrv_ConfigToBeSaved = new System.Windows.Forms.TreeView();
			this.m_oTreeViewImageList = new System.Windows.Forms.ImageList(this.components);
			this.m_oProgress = new System.Windows.Forms.GroupBox();
			this.m_oReadProgress = new System.Windows.Forms.ProgressBar();
			this.m_olbl_ReadingInformation = new System.Windows.Forms.Label();
			this.m_oDelete = new System.Windows.Forms.Button();
			this.m_ogrp_AvailableTemplates.SuspendLayout();
			this.m_oTemplateGroupBox.SuspendLayout();
			this.m_ogrp_ConfigurationToBeSaved.SuspendLayout();
			this.m_oProgress.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_AvailableTemplates
			// 
			this.m_ogrp_AvailableTemplates.AccessibleDescription = resources.GetString("m_ogrp_AvailableTemplates.AccessibleDescription");
			this.m_ogrp_AvailableTemplates.AccessibleName = resources.GetString("m_ogrp_AvailableTemplates.AccessibleName");
			this.m_ogrp_AvailableTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_AvailableTemplates.Anchor")));
			this.m_ogrp_AvailableTemplates.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_AvailableTemplates.BackgroundImage")));
			this.m_ogrp_AvailableTemplates.Controls.Add(this.m_olst_AvailableTemplates);
			this.m_ogrp_AvailableTemplates.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_AvailableTemplates.Dock")));
			this.m_ogrp_AvailableTemplates.Enabled = ((bool)(resources.GetObject("m_ogrp_AvailableTemplates.Enabled")));
			this.m_ogrp_AvailableTemplates.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_AvailableTemplates.Font")));
			this.m_ogrp_AvailableTemplates.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_AvailableTemplates.ImeMode")));
			this.m_ogrp_AvailableTemplates.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_AvailableTemplates.Location")));
			this.m_ogrp_AvailableTemplates.Name = "m_ogrp_AvailableTemplates";
			this.m_ogrp_AvailableTemplates.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_AvailableTemplates.RightToLeft")));
			this.m_ogrp_AvailableTemplates.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_AvailableTemplates.Size")));
			this.m_ogrp_AvailableTemplates.TabIndex = ((int)(resources.GetObject("m_ogrp_AvailableTemplates.TabIndex")));
			this.m_ogrp_AvailableTemplates.TabStop = false;
			this.m_ogrp_AvailableTemplates.Text = resources.GetString("m_ogrp_AvailableTemplates.Text");
			this.m_ogrp_AvailableTemplates.Visible = ((bool)(resources.GetObject("m_ogrp_AvailableTemplates.Visible")));
			// 
			// m_olst_AvailableTemplates
			// 
			this.m_olst_AvailableTemplates.AccessibleDescription = resources.GetString("m_olst_AvailableTemplates.AccessibleDescription");
			this.m_olst_AvailableTemplates.AccessibleName = resources.GetString("m_olst_AvailableTemplates.AccessibleName");
			this.m_olst_AvailableTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olst_AvailableTemplates.Anchor")));
			this.m_olst_AvailableTemplates.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_olst_AvailableTemplates.BackgroundImage")));
			this.m_olst_AvailableTemplates.ColumnWidth = ((int)(resources.GetObject("m_olst_AvailableTemplates.ColumnWidth")));
			this.m_olst_AvailableTemplates.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olst_AvailableTemplates.Dock")));
			this.m_olst_AvailableTemplates.Enabled = ((bool)(resources.GetObject("m_olst_AvailableTemplates.Enabled")));
			this.m_olst_AvailableTemplates.Font = ((System.Drawing.Font)(resources.GetObject("m_olst_AvailableTemplates.Font")));
			this.m_olst_AvailableTemplates.HorizontalExtent = ((int)(resources.GetObject("m_olst_AvailableTemplates.HorizontalExtent")));
			this.m_olst_AvailableTemplates.HorizontalScrollbar = ((bool)(resources.GetObject("m_olst_AvailableTemplates.HorizontalScrollbar")));
			this.m_olst_AvailableTemplates.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olst_AvailableTemplates.ImeMode")));
			this.m_olst_AvailableTemplates.IntegralHeight = ((bool)(resources.GetObject("m_olst_AvailableTemplates.IntegralHeight")));
			this.m_olst_AvailableTemplates.ItemHeight = ((int)(resources.GetObject("m_olst_AvailableTemplates.ItemHeight")));
			this.m_olst_AvailableTemplates.Location = ((System.Drawing.Point)(resources.GetObject("m_olst_AvailableTemplates.Location")));
			this.m_olst_AvailableTemplates.Name = "m_olst_AvailableTemplates";
			this.m_olst_AvailableTemplates.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olst_AvailableTemplates.RightToLeft")));
			this.m_olst_AvailableTemplates.ScrollAlwaysVisible = ((bool)(resources.GetObject("m_olst_AvailableTemplates.ScrollAlwaysVisible")));
			this.m_olst_AvailableTemplates.Size = ((System.Drawing.Size)(resources.GetObject("m_olst_AvailableTemplates.Size")));
			this.m_olst_AvailableTemplates.TabIndex = ((int)(resources.GetObject("m_olst_AvailableTemplates.TabIndex")));
			this.m_olst_AvailableTemplates.Visible = ((bool)(resources.GetObject("m_olst_AvailableTemplates.Visible")));
			this.m_olst_AvailableTemplates.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_olst_AvailableTemplates_KeyDown);
			this.m_olst_AvailableTemplates.SelectedIndexChanged += new System.EventHandler(this.m_olst_AvailableTemplates_SelectedIndexChanged);
			// 
			// m_oTemplateGroupBox
			// 
			this.m_oTemplateGroupBox.AccessibleDescription = resources.GetString("m_oTemplateGroupBox.AccessibleDescription");
			this.m_oTemplateGroupBox.AccessibleName = resources.GetString("m_oTemplateGroupBox.AccessibleName");
			this.m_oTemplateGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oTemplateGroupBox.Anchor")));
			this.m_oTemplateGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oTemplateGroupBox.BackgroundImage")));
			this.m_oTemplateGroupBox.Controls.Add(this.m_otxt_TemplateName);
			this.m_oTemplateGroupBox.Controls.Add(this.m_olbl_TemplateName);
			this.m_oTemplateGroupBox.Controls.Add(this.m_otxt_TemplateDescription);
			this.m_oTemplateGroupBox.Controls.Add(this.m_olbl_TemplateDescription);
			this.m_oTemplateGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oTemplateGroupBox.Dock")));
			this.m_oTemplateGroupBox.Enabled = ((bool)(resources.GetObject("m_oTemplateGroupBox.Enabled")));
			this.m_oTemplateGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_oTemplateGroupBox.Font")));
			this.m_oTemplateGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oTemplateGroupBox.ImeMode")));
			this.m_oTemplateGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_oTemplateGroupBox.Location")));
			this.m_oTemplateGroupBox.Name = "m_oTemplateGroupBox";
			this.m_oTemplateGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oTemplateGroupBox.RightToLeft")));
			this.m_oTemplateGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_oTemplateGroupBox.Size")));
			this.m_oTemplateGroupBox.TabIndex = ((int)(resources.GetObject("m_oTemplateGroupBox.TabIndex")));
			this.m_oTemplateGroupBox.TabStop = false;
			this.m_oTemplateGroupBox.Text = resources.GetString("m_oTemplateGroupBox.Text");
			this.m_oTemplateGroupBox.Visible = ((bool)(resources.GetObject("m_oTemplateGroupBox.Visible")));
			// 
			// m_otxt_TemplateName
			// 
			this.m_otxt_TemplateName.AccessibleDescription = resources.GetString("m_otxt_TemplateName.AccessibleDescription");
			this.m_otxt_TemplateName.AccessibleName = resources.GetString("m_otxt_TemplateName.AccessibleName");
			this.m_otxt_TemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_TemplateName.Anchor")));
			this.m_otxt_TemplateName.AutoSize = ((bool)(resources.GetObject("m_otxt_TemplateName.AutoSize")));
			this.m_otxt_TemplateName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_TemplateName.BackgroundImage")));
			this.m_otxt_TemplateName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_TemplateName.Dock")));
			this.m_otxt_TemplateName.Enabled = ((bool)(resources.GetObject("m_otxt_TemplateName.Enabled")));
			this.m_otxt_TemplateName.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_TemplateName.Font")));
			this.m_otxt_TemplateName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_TemplateName.ImeMode")));
			this.m_otxt_TemplateName.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_TemplateName.Location")));
			this.m_otxt_TemplateName.MaxLength = ((int)(resources.GetObject("m_otxt_TemplateName.MaxLength")));
			this.m_otxt_TemplateName.Multiline = ((bool)(resources.GetObject("m_otxt_TemplateName.Multiline")));
			this.m_otxt_TemplateName.Name = "m_otxt_TemplateName";
			this.m_otxt_TemplateName.PasswordChar = ((char)(resources.GetObject("m_otxt_TemplateName.PasswordChar")));
			this.m_otxt_TemplateName.ReadOnly = true;
			this.m_otxt_TemplateName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_TemplateName.RightToLeft")));
			this.m_otxt_TemplateName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_TemplateName.ScrollBars")));
			this.m_otxt_TemplateName.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_TemplateName.Size")));
			this.m_otxt_TemplateName.TabIndex = ((int)(resources.GetObject("m_otxt_TemplateName.TabIndex")));
			this.m_otxt_TemplateName.Text = resources.GetString("m_otxt_TemplateName.Text");
			this.m_otxt_TemplateName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_TemplateName.TextAlign")));
			this.m_otxt_TemplateName.Visible = ((bool)(resources.GetObject("m_otxt_TemplateName.Visible")));
			this.m_otxt_TemplateName.WordWrap = ((bool)(resources.GetObject("m_otxt_TemplateName.WordWrap")));
			// 
			// m_olbl_TemplateName
			// 
			this.m_olbl_TemplateName.AccessibleDescription = resources.GetString("m_olbl_TemplateName.AccessibleDescription");
			this.m_olbl_TemplateName.AccessibleName = resources.GetString("m_olbl_TemplateName.AccessibleName");
			this.m_olbl_TemplateName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_TemplateName.Anchor")));
			this.m_olbl_TemplateName.AutoSize = ((bool)(resources.GetObject("m_olbl_TemplateName.AutoSize")));
			this.m_olbl_TemplateName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_TemplateName.Dock")));
			this.m_olbl_TemplateName.Enabled = ((bool)(resources.GetObject("m_olbl_TemplateName.Enabled")));
			this.m_olbl_TemplateName.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_TemplateName.Font")));
			this.m_olbl_TemplateName.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_TemplateName.Image")));
			this.m_olbl_TemplateName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_TemplateName.ImageAlign")));
			this.m_olbl_TemplateName.ImageIndex = ((int)(resources.GetObject("m_olbl_TemplateName.ImageIndex")));
			this.m_olbl_TemplateName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_TemplateName.ImeMode")));
			this.m_olbl_TemplateName.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_TemplateName.Location")));
			this.m_olbl_TemplateName.Name = "m_olbl_TemplateName";
			this.m_olbl_TemplateName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_TemplateName.RightToLeft")));
			this.m_olbl_TemplateName.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_TemplateName.Size")));
			this.m_olbl_TemplateName.TabIndex = ((int)(resources.GetObject("m_olbl_TemplateName.TabIndex")));
			this.m_olbl_TemplateName.Text = resources.GetString("m_olbl_TemplateName.Text");
			this.m_olbl_TemplateName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_TemplateName.TextAlign")));
			this.m_olbl_TemplateName.Visible = ((bool)(resources.GetObject("m_olbl_TemplateName.Visible")));
			// 
			// m_otxt_TemplateDescription
			// 
			this.m_otxt_TemplateDescription.AccessibleDescription = resources.GetString("m_otxt_TemplateDescription.AccessibleDescription");
			this.m_otxt_TemplateDescription.AccessibleName = resources.GetString("m_otxt_TemplateDescription.AccessibleName");
			this.m_otxt_TemplateDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_TemplateDescription.Anchor")));
			this.m_otxt_TemplateDescription.AutoSize = ((bool)(resources.GetObject("m_otxt_TemplateDescription.AutoSize")));
			this.m_otxt_TemplateDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_TemplateDescription.BackgroundImage")));
			this.m_otxt_TemplateDescription.BulletIndent = ((int)(resources.GetObject("m_otxt_TemplateDescription.BulletIndent")));
			this.m_otxt_TemplateDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_TemplateDescription.Dock")));
			this.m_otxt_TemplateDescription.Enabled = ((bool)(resources.GetObject("m_otxt_TemplateDescription.Enabled")));
			this.m_otxt_TemplateDescription.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_TemplateDescription.Font")));
			this.m_otxt_TemplateDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_TemplateDescription.ImeMode")));
			this.m_otxt_TemplateDescription.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_TemplateDescription.Location")));
			this.m_otxt_TemplateDescription.MaxLength = ((int)(resources.GetObject("m_otxt_TemplateDescription.MaxLength")));
			this.m_otxt_TemplateDescription.Multiline = ((bool)(resources.GetObject("m_otxt_TemplateDescription.Multiline")));
			this.m_otxt_TemplateDescription.Name = "m_otxt_TemplateDescription";
			this.m_otxt_TemplateDescription.ReadOnly = true;
			this.m_otxt_TemplateDescription.RightMargin = ((int)(resources.GetObject("m_otxt_TemplateDescription.RightMargin")));
			this.m_otxt_TemplateDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_TemplateDescription.RightToLeft")));
			this.m_otxt_TemplateDescription.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("m_otxt_TemplateDescription.ScrollBars")));
			this.m_otxt_TemplateDescription.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_TemplateDescription.Size")));
			this.m_otxt_TemplateDescription.TabIndex = ((int)(resources.GetObject("m_otxt_TemplateDescription.TabIndex")));
			this.m_otxt_TemplateDescription.Text = resources.GetString("m_otxt_TemplateDescription.Text");
			this.m_otxt_TemplateDescription.Visible = ((bool)(resources.GetObject("m_otxt_TemplateDescription.Visible")));
			this.m_otxt_TemplateDescription.WordWrap = ((bool)(resources.GetObject("m_otxt_TemplateDescription.WordWrap")));
			this.m_otxt_TemplateDescription.ZoomFactor = ((float)(resources.GetObject("m_otxt_TemplateDescription.ZoomFactor")));
			// 
			// m_olbl_TemplateDescription
			// 
			this.m_olbl_TemplateDescription.AccessibleDescription = resources.GetString("m_olbl_TemplateDescription.AccessibleDescription");
			this.m_olbl_TemplateDescription.AccessibleName = resources.GetString("m_olbl_TemplateDescription.AccessibleName");
			this.m_olbl_TemplateDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_TemplateDescription.Anchor")));
			this.m_olbl_TemplateDescription.AutoSize = ((bool)(resources.GetObject("m_olbl_TemplateDescription.AutoSize")));
			this.m_olbl_TemplateDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_TemplateDescription.Dock")));
			this.m_olbl_TemplateDescription.Enabled = ((bool)(resources.GetObject("m_olbl_TemplateDescription.Enabled")));
			this.m_olbl_TemplateDescription.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_TemplateDescription.Font")));
			this.m_olbl_TemplateDescription.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_TemplateDescription.Image")));
			this.m_olbl_TemplateDescription.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_TemplateDescription.ImageAlign")));
			this.m_olbl_TemplateDescription.ImageIndex = ((int)(resources.GetObject("m_olbl_TemplateDescription.ImageIndex")));
			this.m_olbl_TemplateDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_TemplateDescription.ImeMode")));
			this.m_olbl_TemplateDescription.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_TemplateDescription.Location")));
			this.m_olbl_TemplateDescription.Name = "m_olbl_TemplateDescription";
			this.m_olbl_TemplateDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_TemplateDescription.RightToLeft")));
			this.m_olbl_TemplateDescription.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_TemplateDescription.Size")));
			this.m_olbl_TemplateDescription.TabIndex = ((int)(resources.GetObject("m_olbl_TemplateDescription.TabIndex")));
			this.m_olbl_TemplateDescription.Text = resources.GetString("m_olbl_TemplateDescription.Text");
			this.m_olbl_TemplateDescription.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_TemplateDescription.TextAlign")));
			this.m_olbl_TemplateDescription.Visible = ((bool)(resources.GetObject("m_olbl_TemplateDescription.Visible")));
			// 
			// m_oAdd
			// 
			this.m_oAdd.AccessibleDescription = resources.GetString("m_oAdd.AccessibleDescription");
			this.m_oAdd.AccessibleName = resources.GetString("m_oAdd.AccessibleName");
			this.m_oAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oAdd.Anchor")));
			this.m_oAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oAdd.BackgroundImage")));
			this.m_oAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oAdd.Dock")));
			this.m_oAdd.Enabled = ((bool)(resources.GetObject("m_oAdd.Enabled")));
			this.m_oAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oAdd.FlatStyle")));
			this.m_oAdd.Font = ((System.Drawing.Font)(resources.GetObject("m_oAdd.Font")));
			this.m_oAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_oAdd.Image")));
			this.m_oAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAdd.ImageAlign")));
			this.m_oAdd.ImageIndex = ((int)(resources.GetObject("m_oAdd.ImageIndex")));
			this.m_oAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oAdd.ImeMode")));
			this.m_oAdd.Location = ((System.Drawing.Point)(resources.GetObject("m_oAdd.Location")));
			this.m_oAdd.Name = "m_oAdd";
			this.m_oAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oAdd.RightToLeft")));
			this.m_oAdd.Size = ((System.Drawing.Size)(resources.GetObject("m_oAdd.Size")));
			this.m_oAdd.TabIndex = ((int)(resources.GetObject("m_oAdd.TabIndex")));
			this.m_oAdd.Text = resources.GetString("m_oAdd.Text");
			this.m_oAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAdd.TextAlign")));
			this.m_oAdd.Visible = ((bool)(resources.GetObject("m_oAdd.Visible")));
			this.m_oAdd.Click += new System.EventHandler(this.m_oAdd_Click);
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
			// m_ogrp_ConfigurationToBeSaved
			// 
			this.m_ogrp_ConfigurationToBeSaved.AccessibleDescription = resources.GetString("m_ogrp_ConfigurationToBeSaved.AccessibleDescription");
			this.m_ogrp_ConfigurationToBeSaved.AccessibleName = resources.GetString("m_ogrp_ConfigurationToBeSaved.AccessibleName");
			this.m_ogrp_ConfigurationToBeSaved.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.Anchor")));
			this.m_ogrp_ConfigurationToBeSaved.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.BackgroundImage")));
			this.m_ogrp_ConfigurationToBeSaved.Controls.Add(this.m_otrv_ConfigToBeSaved);
			this.m_ogrp_ConfigurationToBeSaved.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.Dock")));
			this.m_ogrp_ConfigurationToBeSaved.Enabled = ((bool)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.Enabled")));
			this.m_ogrp_ConfigurationToBeSaved.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.Font")));
			this.m_ogrp_ConfigurationToBeSaved.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.ImeMode")));
			this.m_ogrp_ConfigurationToBeSaved.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.Location")));
			this.m_ogrp_ConfigurationToBeSaved.Name = "m_ogrp_ConfigurationToBeSaved";
			this.m_ogrp_ConfigurationToBeSaved.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.RightToLeft")));
			this.m_ogrp_ConfigurationToBeSaved.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.Size")));
			this.m_ogrp_ConfigurationToBeSaved.TabIndex = ((int)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.TabIndex")));
			this.m_ogrp_ConfigurationToBeSaved.TabStop = false;
			this.m_ogrp_ConfigurationToBeSaved.Text = resources.GetString("m_ogrp_ConfigurationToBeSaved.Text");
			this.m_ogrp_ConfigurationToBeSaved.Visible = ((bool)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.Visible")));
			// 
			// m_otrv_ConfigToBeSaved
			// 
			this.m_otrv_ConfigToBeSaved.AccessibleDescription = resources.GetString("m_otrv_ConfigToBeSaved.AccessibleDescription");
			this.m_otrv_ConfigToBeSaved.AccessibleName = resources.GetString("m_otrv_ConfigToBeSaved.AccessibleName");
			this.m_otrv_ConfigToBeSaved.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otrv_ConfigToBeSaved.Anchor")));
			this.m_otrv_ConfigToBeSaved.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otrv_ConfigToBeSaved.BackgroundImage")));
			this.m_otrv_ConfigToBeSaved.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otrv_ConfigToBeSaved.Dock")));
			this.m_otrv_ConfigToBeSaved.Enabled = ((bool)(resources.GetObject("m_otrv_ConfigToBeSaved.Enabled")));
			this.m_otrv_ConfigToBeSaved.Font = ((System.Drawing.Font)(resources.GetObject("m_otrv_ConfigToBeSaved.Font")));
			this.m_otrv_ConfigToBeSaved.ImageIndex = ((int)(resources.GetObject("m_otrv_ConfigToBeSaved.ImageIndex")));
			this.m_otrv_ConfigToBeSaved.ImageList = this.m_oTreeViewImageList;
			this.m_otrv_ConfigToBeSaved.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otrv_ConfigToBeSaved.ImeMode")));
			this.m_otrv_ConfigToBeSaved.Indent = ((int)(resources.GetObject("m_otrv_ConfigToBeSaved.Indent")));
			this.m_otrv_ConfigToBeSaved.ItemHeight = ((int)(resources.GetObject("m_otrv_ConfigToBeSaved.ItemHeight")));
			this.m_otrv_ConfigToBeSaved.Location = ((System.Drawing.Point)(resources.GetObject("m_otrv_ConfigToBeSaved.Location")));
			this.m_otrv_ConfigToBeSaved.Name = "m_otrv_ConfigToBeSaved";
			this.m_otrv_ConfigToBeSaved.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otrv_ConfigToBeSaved.RightToLeft")));
			this.m_otrv_ConfigToBeSaved.SelectedImageIndex = ((int)(resources.GetObject("m_otrv_ConfigToBeSaved.SelectedImageIndex")));
			this.m_otrv_ConfigToBeSaved.Size = ((System.Drawing.Size)(resources.GetObject("m_otrv_ConfigToBeSaved.Size")));
			this.m_otrv_ConfigToBeSaved.TabIndex = ((int)(resources.GetObject("m_otrv_ConfigToBeSaved.TabIndex")));
			this.m_otrv_ConfigToBeSaved.Text = resources.GetString("m_otrv_ConfigToBeSaved.Text");
			this.m_otrv_ConfigToBeSaved.Visible = ((bool)(resources.GetObject("m_otrv_ConfigToBeSaved.Visible")));
			// 
			// m_oTreeViewImageList
			// 
			this.m_oTreeViewImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_oTreeViewImageList.ImageSize")));
			this.m_oTreeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oTreeViewImageList.ImageStream")));
			this.m_oTreeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_oProgress
			// 
			this.m_oProgress.AccessibleDescription = resources.GetString("m_oProgress.AccessibleDescription");
			this.m_oProgress.AccessibleName = resources.GetString("m_oProgress.AccessibleName");
			this.m_oProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oProgress.Anchor")));
			this.m_oProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oProgress.BackgroundImage")));
			this.m_oProgress.Controls.Add(this.m_oReadProgress);
			this.m_oProgress.Controls.Add(this.m_olbl_ReadingInformation);
			this.m_oProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oProgress.Dock")));
			this.m_oProgress.Enabled = ((bool)(resources.GetObject("m_oProgress.Enabled")));
			this.m_oProgress.Font = ((System.Drawing.Font)(resources.GetObject("m_oProgress.Font")));
			this.m_oProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oProgress.ImeMode")));
			this.m_oProgress.Location = ((System.Drawing.Point)(resources.GetObject("m_oProgress.Location")));
			this.m_oProgress.Name = "m_oProgress";
			this.m_oProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oProgress.RightToLeft")));
			this.m_oProgress.Size = ((System.Drawing.Size)(resources.GetObject("m_oProgress.Size")));
			this.m_oProgress.TabIndex = ((int)(resources.GetObject("m_oProgress.TabIndex")));
			this.m_oProgress.TabStop = false;
			this.m_oProgress.Text = resources.GetString("m_oProgress.Text");
			this.m_oProgress.Visible = ((bool)(resources.GetObject("m_oProgress.Visible")));
			// 
			// m_oReadProgress
			// 
			this.m_oReadProgress.AccessibleDescription = resources.GetString("m_oReadProgress.AccessibleDescription");
			this.m_oReadProgress.AccessibleName = resources.GetString("m_oReadProgress.AccessibleName");
			this.m_oReadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oReadProgress.Anchor")));
			this.m_oReadProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oReadProgress.BackgroundImage")));
			this.m_oReadProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oReadProgress.Dock")));
			this.m_oReadProgress.Enabled = ((bool)(resources.GetObject("m_oReadProgress.Enabled")));
			this.m_oReadProgress.Font = ((System.Drawing.Font)(resources.GetObject("m_oReadProgress.Font")));
			this.m_oReadProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oReadProgress.ImeMode")));
			this.m_oReadProgress.Location = ((System.Drawing.Point)(resources.GetObject("m_oReadProgress.Location")));
			this.m_oReadProgress.Maximum = 4;
			this.m_oReadProgress.Name = "m_oReadProgress";
			this.m_oReadProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oReadProgress.RightToLeft")));
			this.m_oReadProgress.Size = ((System.Drawing.Size)(resources.GetObject("m_oReadProgress.Size")));
			this.m_oReadProgress.TabIndex = ((int)(resources.GetObject("m_oReadProgress.TabIndex")));
			this.m_oReadProgress.Text = resources.GetString("m_oReadProgress.Text");
			this.m_oReadProgress.Visible = ((bool)(resources.GetObject("m_oReadProgress.Visible")));
			// 
			// m_olbl_ReadingInformation
			// 
			this.m_olbl_ReadingInformation.AccessibleDescription = resources.GetString("m_olbl_ReadingInformation.AccessibleDescription");
			this.m_olbl_ReadingInformation.AccessibleName = resources.GetString("m_olbl_ReadingInformation.AccessibleName");
			this.m_olbl_ReadingInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_ReadingInformation.Anchor")));
			this.m_olbl_ReadingInformation.AutoSize = ((bool)(resources.GetObject("m_olbl_ReadingInformation.AutoSize")));
			this.m_olbl_ReadingInformation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_ReadingInformation.Dock")));
			this.m_olbl_ReadingInformation.Enabled = ((bool)(resources.GetObject("m_olbl_ReadingInformation.Enabled")));
			this.m_olbl_ReadingInformation.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_ReadingInformation.Font")));
			this.m_olbl_ReadingInformation.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_ReadingInformation.Image")));
			this.m_olbl_ReadingInformation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ReadingInformation.ImageAlign")));
			this.m_olbl_ReadingInformation.ImageIndex = ((int)(resources.GetObject("m_olbl_ReadingInformation.ImageIndex")));
			this.m_olbl_ReadingInformation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_ReadingInformation.ImeMode")));
			this.m_olbl_ReadingInformation.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_ReadingInformation.Location")));
			this.m_olbl_ReadingInformation.Name = "m_olbl_ReadingInformation";
			this.m_olbl_ReadingInformation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_ReadingInformation.RightToLeft")));
			this.m_olbl_ReadingInformation.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_ReadingInformation.Size")));
			this.m_olbl_ReadingInformation.TabIndex = ((int)(resources.GetObject("m_olbl_ReadingInformation.TabIndex")));
			this.m_olbl_ReadingInformation.Text = resources.GetString("m_olbl_ReadingInformation.Text");
			this.m_olbl_ReadingInformation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ReadingInformation.TextAlign")));
			this.m_olbl_ReadingInformation.Visible = ((bool)(resources.GetObject("m_olbl_ReadingInformation.Visible")));
			// 
			// m_oDelete
			// 
			this.m_oDelete.AccessibleDescription = resources.GetString("m_oDelete.AccessibleDescription");
			this.m_oDelete.AccessibleName = resources.GetString("m_oDelete.AccessibleName");
			this.m_oDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oDelete.Anchor")));
			this.m_oDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oDelete.BackgroundImage")));
			this.m_oDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDelete.Dock")));
			this.m_oDelete.Enabled = ((bool)(resources.GetObject("m_oDelete.Enabled")));
			this.m_oDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oDelete.FlatStyle")));
			this.m_oDelete.Font = ((System.Drawing.Font)(resources.GetObject("m_oDelete.Font")));
			this.m_oDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_oDelete.Image")));
			this.m_oDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oDelete.ImageAlign")));
			this.m_oDelete.ImageIndex = ((int)(resources.GetObject("m_oDelete.ImageIndex")));
			this.m_oDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDelete.ImeMode")));
			this.m_oDelete.Location = ((System.Drawing.Point)(resources.GetObject("m_oDelete.Location")));
			this.m_oDelete.Name = "m_oDelete";
			this.m_oDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDelete.RightToLeft")));
			this.m_oDelete.Size = ((System.Drawing.Size)(resources.GetObject("m_oDelete.Size")));
			this.m_oDelete.TabIndex = ((int)(resources.GetObject("m_oDelete.TabIndex")));
			this.m_oDelete.Text = resources.GetString("m_oDelete.Text");
			this.m_oDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oDelete.TextAlign")));
			this.m_oDelete.Visible = ((bool)(resources.GetObject("m_oDelete.Visible")));
			this.m_oDelete.Click += new System.EventHandler(this.m_oDelete_Click);
			// 
			// CManageTemplates
			// 
			this.AcceptButton = this.m_oAdd;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_oCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oDelete);
			this.Controls.Add(this.m_oProgress);
			this.Controls.Add(this.m_ogrp_ConfigurationToBeSaved);
			this.Controls.Add(this.m_oAdd);
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_oTemplateGroupBox);
			this.Controls.Add(this.m_ogrp_AvailableTemplates);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CManageTemplates";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CManageTemplates_Closing);
			this.Load += new System.EventHandler(this.CManageTemplates_Load);
			this.m_ogrp_AvailableTemplates.ResumeLayout(false);
			this.m_oTemplateGroupBox.ResumeLayout(false);
			this.m_ogrp_ConfigurationToBeSaved.ResumeLayout(false);
			this.m_oProgress.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Support Functions

		/// <summary>
		/// Runs once when the form loads. It sets the caption and whether Add is shown, builds the
		/// empty preview root, and lists the templates that fit the panel. It then selects the
		/// first one, or closes the dialog when none qualify.
		/// </summary>
		private void CManageTemplates_Load(object sender, System.EventArgs e)
		{
			int iListCounter = 0;
			CXMLReadWrite oXMLOper;
			// The same XML reader object serves listing, reading and removing templates.
			oXMLOper = (CXMLReadWrite )m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);
			SortedList oAllTemplates = null;
			
			this.Text = this.m_oEnv.m_sGeneralCaption;
			if (m_bAdditionMode == true)
			{
			m_oAdd.Visible = true;
			}
			else
			{
				m_oAdd.Visible = false;
			}
			// The preview root must exist before setting SelectedIndex below, because that
			// selection fires SelectedIndexChanged, which reads the first template into it.
			FormTempTreeView(true, false, false);
			// GetAllTemplates fills the sorted list through the ref argument. Reading by index
			// walks it in key order, so the list box shows templates in that order.
			oXMLOper.GetAllTemplates(ref oAllTemplates);
			for (iListCounter = 0; iListCounter < oAllTemplates.Count; iListCounter++)
			{
				bool bItemChanged = false;
				CConfigTemplateInfo oTemplate = (CConfigTemplateInfo)oAllTemplates.GetByIndex(iListCounter);
				// Internal-use templates are never listed. APF_ALL templates always are.
				// Panel-specific ones are listed when their name or type matches MainTreeNode or
				// its parent, so MainTreeNode and its m_oParent must be set before the dialog
				// loads.
				if (oTemplate.InternalUSeOnly == false)
				{
					if (oTemplate.ApplicableFor == Common.ConfigurationTemplates.ApplicableFor.APF_ALL)
					{
						bItemChanged = true;
					}
					else if (oTemplate.ApplicableFor == Common.ConfigurationTemplates.ApplicableFor.APF_PANEL_SPECIFIC)
					{
						if (oTemplate.NodeNameOrNodeType == this.MainTreeNode.GetNodeName()  || oTemplate.NodeNameOrNodeType == this.MainTreeNode.m_oParent.GetNodeName())
						{
							bItemChanged = true;
						}
					}
				}
				if (bItemChanged == true)
				{
					// The list item is the template object itself. The selection and delete
					// handlers cast it back to CConfigTemplateInfo.
					m_olst_AvailableTemplates.Items.Add(oAllTemplates.GetByIndex(iListCounter));
				}
			}
			if(m_olst_AvailableTemplates.Items.Count > 0)
			{
				m_olst_AvailableTemplates.SelectedIndex = 0;
			}
			else
			{
				// With nothing to offer, the user is told and the dialog closes at once.
				CMessageBox.Show(this.m_oEnv.GetResource(93579), this.m_oEnv.m_sGeneralCaption , MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Closing from within Load still raises the Closing handler, which clears the
				// preview root and MainTreeNode.
				this.Close();
			}
		}

		/// <summary>
		/// The Cancel button also has DialogResult.Cancel and is the form's CancelButton, so Escape
		/// takes the same path.
		/// </summary>
		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Refreshes display names depth-first from oNode down. bExecute controls only oNode
		/// itself, and every descendant is always refreshed. Each node must have a LinkedTreeNode,
		/// because the dependency manager updates the view through it.
		/// </summary>
		private void UpdateDisplayName(CTreeNode oNode, bool bExecute)
		{
			int iLoop = 0;
			if (bExecute == true)
			{
				CDependencyManager oDepManager = (CDependencyManager)this.m_oEnv.GetObject( CEnvironmentClassKeys.DependencyManagerKey );
				oDepManager.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
			}
			// Children are passed true, so only the starting node can be skipped.
			for (iLoop = 0; iLoop < oNode.m_iNoOfSubNodes; iLoop++)
			{
				this.UpdateDisplayName(oNode.GetNode(iLoop), true);
			}
		}

		/// <summary>
		/// Appends a view node for oNewNode as the last child of oBelow, picks its icon, and then
		/// recurses into the model children under the new view node. oNewNode.m_oParent must
		/// already be set, because the icon choice asks the parent whether it can hold the node.
		/// </summary>
		private void AddToTempTree(CTreeNode oNewNode, System.Windows.Forms.TreeNode oBelow)
		{
			TreeNode oNewTreeNode = null;
			// Passing oBelow.Nodes.Count as the index places the new node after the existing
			// siblings, so template order is kept.
			oNewTreeNode = m_oHelperClass.AddToTree(oBelow, oNewNode, oBelow.Nodes.Count);
			// The preview shows every template node. Image 0 marks a node its parent accepts,
			// image 1 one it does not.
			if (oNewNode.m_oParent.CanBeSubNode(oNewNode.m_oDefaultNode) == true)
			{
				oNewTreeNode.ImageIndex = 0;
				oNewTreeNode.SelectedImageIndex = 0;
			}
			else
			{
				oNewTreeNode.ImageIndex = 1;
				oNewTreeNode.SelectedImageIndex = 1;
			}
			// Children go under the view node just created, which mirrors the model hierarchy one
			// level down.
			if ((oNewNode.m_iNoOfSubNodes > 0) && (oNewTreeNode != null))
			{
				int iLoop = 0;
				for (iLoop = 0; iLoop < oNewNode.m_iNoOfSubNodes; iLoop++)
				{
					AddToTempTree(oNewNode.GetNode(iLoop), oNewTreeNode);
				}
			}
		}

		/// <summary>
		/// Only the first true flag acts: bDefault, then bClearFromDefault, then bReadTemplate.
		/// bDefault builds the preview root, which the other two modes index as Nodes[0] and
		/// m_oTempCTreeNode, so it must run first.
		/// </summary>
		private void FormTempTreeView(bool bDefault, bool bClearFromDefault, bool bReadTemplate)
		{
			// Every mode runs between BeginUpdate and the EndUpdate at the end, so the tree view
			// is redrawn once per call.
			m_otrv_ConfigToBeSaved.BeginUpdate();
			if (bDefault == true)
			{
				// The root is built from MainTreeNode, so its display name shows the panel the
				// template would go into.
				m_oTempCTreeNode = new CTreeNode(this.MainTreeNode, false, true);
				System.Windows.Forms.TreeNode oNode = new System.Windows.Forms.TreeNode(m_oTempCTreeNode.m_sDisplayName);
				// Tag and LinkedTreeNode link the view node and the model node both ways. Later
				// Expand and display-name updates go through LinkedTreeNode.
				oNode.Tag = m_oTempCTreeNode;
				m_oTempCTreeNode.LinkedTreeNode = oNode;
				// Clearing first leaves exactly one root, which the other modes address as
				// Nodes[0].
				m_otrv_ConfigToBeSaved.Nodes.Clear();
				m_otrv_ConfigToBeSaved.Nodes.Add(oNode);
				oNode.ImageIndex = 0;
				oNode.SelectedImageIndex = 0;
			}
			else if (bClearFromDefault == true)
			{
				// The view children and the model sub-node list are cleared together, so the two
				// stay in step for the next read.
				m_otrv_ConfigToBeSaved.Nodes[0].Nodes.Clear();
				m_oTempCTreeNode.m_oSubNodes.Clear();
			}
			else if (bReadTemplate == true)
			{
				int iLoop = 0;
				ArrayList oNodeArrayList = new ArrayList();
				CXMLReadWrite oXMLOper;
				oXMLOper = (CXMLReadWrite )m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);

				// The bar's Maximum is 4 from the designer. The steps go 0, 1, 2, 3, and the final
				// increment by Maximum stops at 4.
				m_oReadProgress.Value = 0;
				// The list is disabled while reading so no new selection can start a second read
				// midway. It is enabled again at the end of this branch.
				m_ogrp_AvailableTemplates.Enabled = false;
					// Reads
					m_oReadProgress.Increment(1);

					// The read path clears the previous preview through the clear mode before
					// loading the new template.
					FormTempTreeView(false, true, false);

					m_oReadProgress.Increment(1);
					// ReadTemplate gets the panel node and the template's file name and fills
					// oNodeArrayList with the nodes attached below.
					oXMLOper.ReadTemplate(this.MainTreeNode, oNodeArrayList, m_oCurrentTemplate.RelativeFileName);
					m_oReadProgress.Increment(1);

					// Add starts enabled for each read, and any rejected top-level node in the
					// loop below turns it off again.
					m_oAdd.Enabled = true;

					// Puts
					for (iLoop = 0; iLoop < oNodeArrayList.Count; iLoop++)
					{
						// The node joins the preview root's model list and gets its parent before
						// AddToTempTree runs, because AddToTempTree reads m_oParent to choose the
						// icon.
						m_oTempCTreeNode.m_oSubNodes.Add(oNodeArrayList[iLoop]);
						((CTreeNode)oNodeArrayList[iLoop]).m_oParent = m_oTempCTreeNode;
						this.AddToTempTree(((CTreeNode)oNodeArrayList[iLoop]), m_otrv_ConfigToBeSaved.Nodes[0]);
						((CTreeNode)oNodeArrayList[iLoop]).LinkedTreeNode.Expand();
						// Image index 1 means the panel cannot hold this node (see AddToTempTree).
						// Only top-level template nodes are checked, and one such node disables
						// Add.
						if (((CTreeNode)oNodeArrayList[iLoop]).LinkedTreeNode.ImageIndex > 0)
						{
							m_oAdd.Enabled = false;
						}
					}
					// false skips the preview root itself and updates only the template nodes
					// beneath it.
					this.UpdateDisplayName(m_oTempCTreeNode, false);
					// The root is expanded last, after its children exist, so the whole first
					// level shows.
					m_oTempCTreeNode.LinkedTreeNode.Expand();
					//Update Progress
					m_oReadProgress.Increment(m_oReadProgress.Maximum);

				// Cleanup
				m_ogrp_AvailableTemplates.Enabled = true;
			}
			// Pairs with the BeginUpdate at the top for every mode, including the nested clear
			// call made by the read mode.
			m_otrv_ConfigToBeSaved.EndUpdate();
		}

		/// <summary>
		/// Updates the name, description and button states for the new selection, and reads the
		/// template into the preview when the index has changed. A SelectedIndex of -1 skips all of
		/// this and only refocuses the list.
		/// </summary>
		private void m_olst_AvailableTemplates_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CConfigTemplateInfo oTemp = null;
			if (m_olst_AvailableTemplates.SelectedIndex >= 0)
			{
				oTemp = (CConfigTemplateInfo)m_olst_AvailableTemplates.Items[m_olst_AvailableTemplates.SelectedIndex];
				if (oTemp != null)
				{
					m_oCurrentTemplate = oTemp;
					m_otxt_TemplateName.Text = m_oCurrentTemplate.RelativeFileName;
					m_otxt_TemplateDescription.Text = m_oCurrentTemplate.Description;

					m_oDelete.Enabled = true;
				}
				else
				{
					// A null item clears the fields and the preview and disables Delete. The check
					// below then disables Add.
					m_oCurrentTemplate = null;
					m_otxt_TemplateName.Text = "";
					m_otxt_TemplateDescription.Text = "";
					this.FormTempTreeView(false, true, false);

					m_oDelete.Enabled = false;
				}
				
				if ((m_oCurrentTemplate != null) && (m_bAdditionMode == true) )
				{
					m_oAdd.Enabled = true;
					// The template is reread only when the index really changed, so reselecting
					// the same item keeps the preview.
					if (m_iOldIndex != m_olst_AvailableTemplates.SelectedIndex)
					{
						m_iOldIndex = m_olst_AvailableTemplates.SelectedIndex;
						FormTempTreeView(false, false, true);
					}
				}
				else
				{
					// Add stays disabled outside addition mode even with a valid template, which
					// matches the hidden button.
					m_oAdd.Enabled = false;
				}
			}
			// Focus returns to the list so the Delete key reaches its KeyDown handler.
			m_olst_AvailableTemplates.Focus();
		}
		/// <summary>
		/// Passes an activation node, the dependency manager, the environment and the enumeration
		/// list to the helper, which checks and sets the node's activation state.
		/// </summary>
		protected void IsValidActivationComboState(CTreeNode oActivation)
		{
			// Exceptions here are ignored; the merge goes on with the node as it stands.
			try
			{
				CMagicPanelSpecificHelperClass oHelper			= (CMagicPanelSpecificHelperClass)m_oHelperClass;
				CDependencyManager deptutil = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);				
				oHelper.CheckAndSetValidActivation(oActivation,deptutil,m_oEnv,m_oEnumList);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Attaches oNodeToAdd under oBelow in the model and the view, then handles its children
		/// the same way with oNodeToAdd as the new parent. oBelow.LinkedTreeNode must exist,
		/// because the view node is added beneath it.
		/// </summary>
		private void AddToMainTree(CTreeNode oBelow, CTreeNode oNodeToAdd)
		{
			CDependencyManager oDepManager = (CDependencyManager)this.m_oEnv.GetObject( CEnvironmentClassKeys.DependencyManagerKey );
			
			oNodeToAdd.m_oParent = oBelow;
			// A node the target cannot hold is skipped together with its whole subtree, but its
			// m_oParent has already been set to oBelow.
			if (oBelow.CanBeSubNode(oNodeToAdd.m_oDefaultNode) == true)
			{
				// The node is appended after oBelow's current children. For example, with 3
				// existing sub-nodes it goes at index 3.
				int iIndex = oBelow.m_iNoOfSubNodes;
				int iLoop = 0;
				// Children that come from a template are already in oNodeToAdd's own sub-node list
				// when the recursion reaches them. This check keeps the model from holding them
				// twice, while AddToTree still builds their view nodes.
				if (! oBelow.m_oSubNodes.Contains(oNodeToAdd))
				{
					m_oHelperClass.AddNode(oBelow, oNodeToAdd, iIndex);
				}
				m_oHelperClass.AddToTree(oBelow.LinkedTreeNode, oNodeToAdd, iIndex);
				// Activation nodes get their state checked right after they are placed, before
				// their own children are added.
				if(oNodeToAdd.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllActivationNodes))
				{
					IsValidActivationComboState(oNodeToAdd);
				}
				// The font is set for each node added, including nested ones, because the
				// recursion repeats this step.
				oDepManager.SetFont( oNodeToAdd, false );
			
				// m_iNoOfSubNodes of oNodeToAdd is read on each pass, so any children added to it
				// during the recursion are included.
				for (iLoop = 0; iLoop < oNodeToAdd.m_iNoOfSubNodes; iLoop++)
				{
					this.AddToMainTree(oNodeToAdd, oNodeToAdd.GetNode(iLoop));
				}
			}
		}
		/// <summary>
		/// Merges the previewed template into MainTreeNode, choosing one of three rule policies,
		/// and closes the dialog afterwards. Any path that returns early leaves the dialog open,
		/// and an early return before any change leaves the panel as it was.
		/// </summary>
		private void m_oAdd_Click(object sender, System.EventArgs e)
		{
			bool			bRuleEvent		= false;
			bool			bRuleState		= false;
			bool			bRuleSampleData	= false;
			int				iLoop			= 0;
			ArrayList		oReversedList	= new ArrayList();

			CXMLReadWrite oXMLOper;
			oXMLOper = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);

			// A failed or declined address check stops here, before any node is touched.
			if (ValidateLogicalAddr() == false)
			{
				return;
			}
			// A separate helper instance is used only to collect rule nodes. The form's own helper
			// does the adding.
			CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();
			ArrayList				oTempTemplateSelList	= new ArrayList();
			ArrayList				oPanelTemplateSelList	= new ArrayList();
			// Gathers rule nodes under the panel. The loop below looks only at the first one
			// collected.
			oHelper.GetAllOfSpecificType(oPanelTemplateSelList, this.MainTreeNode, CMagicPanelNodeNames.AllRules, false);
			// Every branch breaks, so only the first rule returned decides. bRuleState or
			// bRuleEvent is set only when the panel's first rule is of that kind. No rules, or
			// another kind first, leaves both false.
			foreach(CTreeNode oTemp in oPanelTemplateSelList)
			{
				if(CMagicPanelNodeNames.RuleState == oTemp.GetNodeName())
				{
					bRuleState = true;
					break;
				}
				else if(CMagicPanelNodeNames.RuleEvent == oTemp.GetNodeName())
				{
					bRuleEvent = true;
					break;
				}
				else
				{
					break;
				}
			}
			// The template is checked only when the panel's first rule is not a state rule.
			// bRuleSampleData is set only if the template's first rule is an event rule.
			if(!bRuleState)
			{
				oHelper.GetAllOfSpecificType(oTempTemplateSelList, this.m_oTempCTreeNode, CMagicPanelNodeNames.AllRules, false);	
				foreach(CTreeNode oTemp in oTempTemplateSelList)
				{
					if(CMagicPanelNodeNames.RuleEvent == oTemp.GetNodeName())
					{
						bRuleSampleData = true;
						break;
					}
					else
					{
						break;
					}
				}
			}
			// Event rules on both sides: the user chooses through TemplateRuleAddition. With
			// DeleteOldConfiguration, every event and state rule on the panel goes first.
			// Otherwise the template rules are appended. Cancel leaves the panel unchanged and the
			// dialog open.
			if((bRuleEvent == true) && (bRuleSampleData == true))
			{
				// iOption receives the user's choice from TemplateRuleAddition and is compared
				// with DeleteOldConfiguration.
				int iOption				= 0;
				TemplateRuleAddition oRuleAddition = new TemplateRuleAddition(this.m_oEnv);
				if(oRuleAddition.GetValues(ref iOption) == DialogResult.OK)
				{
					CGenericNodeControl		oNodeControl	= (CGenericNodeControl)this.m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
					CAddition				oAddition		= (CAddition)this.m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
					CDependencyManager		oDepManager		= (CDependencyManager)this.m_oEnv.GetObject( CEnvironmentClassKeys.DependencyManagerKey );
					CNodeDependency oDependencyObject = null;
					if(CTemplateEnums.DeleteOldConfiguration == iOption)
					{
						// iLoop does not advance after a delete, so this loop relies on DeleteNode
						// removing the child from MainTreeNode and the next child moving into the
						// same index. If the count did not drop, the loop would never end.
						while(iLoop < this.MainTreeNode.m_iNoOfSubNodes)
						{
							
							CTreeNode oTempNode = this.MainTreeNode.GetNode(iLoop);
							if(oTempNode != null)
							{
								if(oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent || oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
								{
									oNodeControl.DeleteNode(oTempNode);
								}
								else
								{
									iLoop++;
								}
							}
							else
							{
								iLoop++;
							}
						}
					}
					// In this branch only, the activation fix-up for the default state rule is not
					// done; the merge and normalisation run unchanged.
					CTreeNode.m_bCopyOperationGoingOn = true;
					iLoop = 0;
					while (iLoop < m_oTempCTreeNode.m_iNoOfSubNodes)
					{
							this.AddToMainTree(this.MainTreeNode, m_oTempCTreeNode.GetNode(iLoop));
						iLoop = iLoop + 1;
					}
					// Normalisation covers every event and state rule directly under the panel,
					// kept ones as well as copied ones.
					iLoop = 0;
					while(iLoop < this.MainTreeNode.m_iNoOfSubNodes)
					{
						CTreeNode oTempNode = this.MainTreeNode.GetNode(iLoop);
						if(oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent || oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
						{
							oDependencyObject = oDepManager.GetDependencyObject(oTempNode);
							if(oDependencyObject != null)
							{
								// A normalisation failure is ignored so the other copied rules are
								// still processed.
								try
								{
									((CBaseRulesDependency)oDependencyObject).NormalizeMovedOrCopiedNode(oTempNode);
								}
								catch (Exception oE)
								{  }
							}
						}
						iLoop++;
					}
					// Marks the configuration as changed, so the panel edit is treated as unsaved.
					this.m_oEnv.m_bConfigFileChanged = true;
					CTreeNode.m_bCopyOperationGoingOn = false;
				}
				else
				{
					return;
				}
			}
			else if((bRuleEvent == false) && (bRuleState == false))
			{
				// Panels whose first rule is neither an event nor a state rule, or that have no
				// rules, get the template merged with no prompt.
				CGenericNodeControl		oNodeControl	= (CGenericNodeControl)this.m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
				CAddition				oAddition		= (CAddition)this.m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
				CDependencyManager		oDepManager		= (CDependencyManager)this.m_oEnv.GetObject( CEnvironmentClassKeys.DependencyManagerKey );
				CNodeDependency oDependencyObject = null;
				iLoop = 0;
				// The static flag is set before any node is added and cleared only after
				// normalisation.
				CTreeNode.m_bCopyOperationGoingOn = true;
				while (iLoop < m_oTempCTreeNode.m_iNoOfSubNodes)
				{
						this.AddToMainTree(this.MainTreeNode, m_oTempCTreeNode.GetNode(iLoop));
					iLoop = iLoop + 1;
				}
				iLoop = 0;
				while(iLoop < this.MainTreeNode.m_iNoOfSubNodes)
				{
					CTreeNode oTempNode = this.MainTreeNode.GetNode(iLoop);
					if(oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent || oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
					{
						oDependencyObject = oDepManager.GetDependencyObject(oTempNode);
						if(oDependencyObject != null)
						{
							try
							{
								((CBaseRulesDependency)oDependencyObject).NormalizeMovedOrCopiedNode(oTempNode);
							}
							catch (Exception oE)
							{}
							if(oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
							{
								// Only the panel's default state rule gets an activation node. It
								// is created through AddDefaultSubNodesIfRequired only when the
								// rule has none of either kind.
								if (((CStateDependentRules)oDependencyObject).GetDefaultRule(this.MainTreeNode) == oTempNode)
								{
									CTreeNode oActivationNode = null;
									oActivationNode = oTempNode.GetNodeByType(CMagicPanelNodeNames.AllAdministration_Activation);
									if (oActivationNode == null)
									{
										oActivationNode = oTempNode.GetNodeByType(CMagicPanelNodeNames.AllActivationNodes);
									}
									if(oActivationNode == null)
									{
										string sProperty = null;
										bool bIsNac = false;										
										// Lets the addition object create the rule's default
										// children, then looks again, preferring an administration
										// activation over other activation nodes.
										oAddition.AddDefaultSubNodesIfRequired(oTempNode, null, false);
										oActivationNode = oTempNode.GetNodeByType(CMagicPanelNodeNames.AllAdministration_Activation);
										if (oActivationNode != null)
										{
											// The property name depends on the kind of activation
											// node found: resource 20092 for administration, 68601
											// for Nac_Action, and 20091 for any other.
											sProperty = this.m_oEnv.GetResource(20092);
										}
										else
										{
											oActivationNode = oTempNode.GetNodeByType(CMagicPanelNodeNames.AllActivationNodes);
											bIsNac = true;
											if (oActivationNode.GetNodeName() == CMagicPanelNodeNames.Nac_Action)
											{
												sProperty = this.m_oEnv.GetResource(68601);
											}
											else
											{
												sProperty = this.m_oEnv.GetResource(20091);
											}
										}
										if (oActivationNode != null)
										{
											// Reads the property's default modifiers. Their Enum
											// list decides whether resource 40095 is a valid
											// value.
											CPropertyModifiers oMods = oActivationNode.m_oDefaultNode.GetDefaultPropertyModifier( sProperty);
											// The value is set only when the property's
											// enumeration contains it. Otherwise the new
											// activation node keeps its defaults.
											if ( oMods != null && oMods.Enum.IndexOf(this.m_oEnv.GetResource(40095)) >= 0)
											{
												oActivationNode.SetPropertyValue( sProperty, this.m_oEnv.GetResource(40095));
												// Non-administration activation nodes also have this
												// property reset to "0", but only if they have it.
												if (bIsNac == true)
												{
													int iPos = -1;
													iPos = oActivationNode.GetPropertyPosition(this.m_oEnv.GetResource( 20093));
													if ( iPos >= 0)
													{
														oActivationNode.SetPropertyValue(this.m_oEnv.GetResource(20093),"0");
													}
												}
												// Refreshes the activation node's visible name after
												// its properties changed.
												oDepManager.UpdateDisplayNameOfNode(oActivationNode, oActivationNode.LinkedTreeNode);
											}
										}
									}										
								}
							}
						}
					}
					iLoop++;
				}
				// Set only after the merge loop finishes. An early return above leaves it
				// untouched.
				this.m_oEnv.m_bConfigFileChanged = true;
				CTreeNode.m_bCopyOperationGoingOn = false;
			}
			else
			{
				// Covers a panel whose first rule is a state rule, or an event rule when the
				// template's first rule is not an event rule. For example, panel RuleEvent with
				// template RuleState leaves bRuleSampleData false and lands here.
				CGenericNodeControl		oNodeControl	= (CGenericNodeControl)this.m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
				CAddition				oAddition		= (CAddition)this.m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
				CDependencyManager		oDepManager		= (CDependencyManager)this.m_oEnv.GetObject( CEnvironmentClassKeys.DependencyManagerKey );
				CNodeDependency oDependencyObject = null;
				// Reached when the panel's first rule is a state rule, or an event rule while the
				// template's first rule is not. Existing event and state rules are removed only
				// after the user answers Yes. No returns with nothing changed.
				if(bRuleEvent || bRuleState)
				{
					if(CMessageBox.Show(this.m_oEnv.GetResource(93578), this.m_oEnv.m_sGeneralCaption , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Same rule as the other delete loop: the index advances only past nodes
						// that are kept, because a deleted rule's place is taken by the next
						// child.
						while(iLoop < this.MainTreeNode.m_iNoOfSubNodes)
						{
							CTreeNode oTempNode = this.MainTreeNode.GetNode(iLoop);
							if(oTempNode != null)
							{
								if(oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent || oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
								{
									oNodeControl.DeleteNode(oTempNode);
								}
								else
								{
									iLoop++;
								}
							}
							else
							{
								iLoop++;
							}
						}
					}
					else
					{
						return;
					}
				}
				// The flag stays true for the whole merge and normalisation pass and is cleared
				// afterwards.
				CTreeNode.m_bCopyOperationGoingOn = true;
				// iLoop is reset because the delete loop above may have left it at the panel's
				// child count.
				iLoop = 0;
				while (iLoop < m_oTempCTreeNode.m_iNoOfSubNodes)
				{
						this.AddToMainTree(this.MainTreeNode, m_oTempCTreeNode.GetNode(iLoop));
					iLoop = iLoop + 1;
				}
				iLoop = 0;
				while(iLoop < this.MainTreeNode.m_iNoOfSubNodes)
				{
					CTreeNode oTempNode = this.MainTreeNode.GetNode(iLoop);
					if(oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent || oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
					{
						oDependencyObject = oDepManager.GetDependencyObject(oTempNode);
						if(oDependencyObject != null)
						{
							try
							{
								((CBaseRulesDependency)oDependencyObject).NormalizeMovedOrCopiedNode(oTempNode);
							}
							catch (Exception oE)
							{  }
							// The default-state-rule activation fix-up is the same as in the
							// branch above, so a change to one should be made to both.
							if(oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
							{
								if (((CStateDependentRules)oDependencyObject).GetDefaultRule(this.MainTreeNode) == oTempNode)
								{
									CTreeNode oActivationNode = oTempNode.GetNodeByType(CMagicPanelNodeNames.AllAdministration_Activation);
									if (oActivationNode == null)
									{
										oActivationNode = oTempNode.GetNodeByType(CMagicPanelNodeNames.AllActivationNodes);
									}
									if(oActivationNode == null)
									{
										string sProperty = null;
										bool bIsNac = false;										
										oAddition.AddDefaultSubNodesIfRequired(oTempNode, null, false);
										oActivationNode = oTempNode.GetNodeByType(CMagicPanelNodeNames.AllAdministration_Activation);
										if (oActivationNode != null)
										{
											sProperty = this.m_oEnv.GetResource(20092);
										}
										else
										{
											oActivationNode = oTempNode.GetNodeByType(CMagicPanelNodeNames.AllActivationNodes);
											bIsNac = true;
											if (oActivationNode.GetNodeName() == CMagicPanelNodeNames.Nac_Action)
											{
												sProperty = this.m_oEnv.GetResource(68601);
											}
											else
											{
												sProperty = this.m_oEnv.GetResource(20091);
											}
										}
										if (oActivationNode != null)
										{
											CPropertyModifiers oMods = oActivationNode.m_oDefaultNode.GetDefaultPropertyModifier( sProperty);
											if ( oMods != null && oMods.Enum.IndexOf(this.m_oEnv.GetResource(40095)) >= 0)
											{
												oActivationNode.SetPropertyValue( sProperty, this.m_oEnv.GetResource(40095));
												if (bIsNac == true)
												{
													int iPos = -1;
													iPos = oActivationNode.GetPropertyPosition(this.m_oEnv.GetResource( 20093));
													if ( iPos >= 0)
													{
														oActivationNode.SetPropertyValue(this.m_oEnv.GetResource(20093),"0");
													}
												}
												oDepManager.UpdateDisplayNameOfNode(oActivationNode, oActivationNode.LinkedTreeNode);
											}
										}
									}										
								}
							}
						}
					}
					iLoop++;
				}
				this.m_oEnv.m_bConfigFileChanged = true;
				CTreeNode.m_bCopyOperationGoingOn = false;
			}
			// Reached after any branch that finishes its merge. The Closing handler then detaches
			// the preview nodes.
			this.Close();
		}


		/// <summary>
		/// Releases the preview root and clears MainTreeNode. If the preview root is already null,
		/// the exception inside the try is ignored, and MainTreeNode is still cleared.
		/// </summary>
		private void CManageTemplates_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// The template nodes are detached from the preview root. MainTreeNode is cleared
				// afterwards, so it must be set again before the dialog is shown again.
				m_oTempCTreeNode.m_oSubNodes.Clear();
				m_oTempCTreeNode.LinkedTreeNode = null;
				m_oTempCTreeNode = null;
			}
			catch (Exception oException)
			{
			}
			this.MainTreeNode = null;
		}

		/// <summary>
		/// Only the Delete key with a selected entry acts. After a Yes it removes the template from
		/// storage and the list, then moves the selection.
		/// </summary>
		private void m_olst_AvailableTemplates_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (m_olst_AvailableTemplates.SelectedIndex >= 0)
			{
				int iSelected = m_olst_AvailableTemplates.SelectedIndex;
				if (e.KeyCode == Keys.Delete)
				{
					if (CMessageBox.Show(this.m_oEnv.GetResource(93584), this.m_oEnv.m_sGeneralCaption , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						CXMLReadWrite oXMLOper;
						oXMLOper = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);

						// Resetting the remembered index makes the next selection reread the
						// template, even at the same index.
						m_iOldIndex = int.MinValue;
						m_otxt_TemplateName.Text = "";
						m_otxt_TemplateDescription.Text = "";
						// The preview is cleared before the file is removed, so it never shows a
						// template that no longer exists.
						this.FormTempTreeView(false, true, false);
						// m_oCurrentTemplate must still be set here, because its RelativeFileName
						// names the file to remove.
						oXMLOper.RemoveTemplate(m_oCurrentTemplate.RelativeFileName, null);
						m_oCurrentTemplate = null;
						m_olst_AvailableTemplates.Items.RemoveAt(iSelected);
						// The selection stays at the same index, or moves to the new last item.
						// Example: with 3 items, deleting index 2 selects index 1. An empty list
						// shows the message and closes the dialog.
						if(m_olst_AvailableTemplates.Items.Count > 0)
						{
							if (iSelected < m_olst_AvailableTemplates.Items.Count)
							{
								m_olst_AvailableTemplates.SelectedIndex = iSelected;
							}
							else
							{
								m_olst_AvailableTemplates.SelectedIndex = m_olst_AvailableTemplates.Items.Count - 1;
							}
						}
						else
						{
							CMessageBox.Show(this.m_oEnv.GetResource(93579), this.m_oEnv.m_sGeneralCaption , MessageBoxButtons.OK, MessageBoxIcon.Information);
							// Deleting the last template closes the dialog, just as an empty list
							// does on load.
							this.Close();
						}
					}
				}
			}
		}

		/// <summary>
		/// Works as if the Delete key were pressed in the list, so a click with no selection does
		/// nothing.
		/// </summary>
		private void m_oDelete_Click(object sender, System.EventArgs e)
		{
			// The Delete button reuses the key handler, so both paths share the confirmation and
			// the reselection.
			KeyEventArgs oEvent = new KeyEventArgs(Keys.Delete);
			this.m_olst_AvailableTemplates_KeyDown(this.m_olst_AvailableTemplates, oEvent);
		}

		/// <summary>
		/// Trigger and condition nodes whose target address does not resolve within the panel are
		/// gathered. The user may still go on by answering OK. With no errors, an information
		/// message is shown and the check passes.
		/// </summary>
		private bool ValidateLogicalAddr()
		{
			// Only a dialog result of OK from the invalid-templates form lets the merge continue.
			// Any other result stops the merge.
			DialogResult oResult = DialogResult.No;
			ArrayList oErorNodesArrayList = new ArrayList();
			// The four node kinds are checked in turn, and all unresolved nodes are collected into
			// one list that the form shows.
			ValidateTargetAddr(CMagicPanelNodeNames.TriggerState, oErorNodesArrayList);
			ValidateTargetAddr(CMagicPanelNodeNames.TriggerCounter, oErorNodesArrayList);
			ValidateTargetAddr(CMagicPanelNodeNames.ConditionState, oErorNodesArrayList);
			ValidateTargetAddr(CMagicPanelNodeNames.ConditionCounter, oErorNodesArrayList);
			if (oErorNodesArrayList.Count > 0)
			{
				// The form is given the unresolved nodes and the environment.
				CInvalidTemplates oTempForm = new CInvalidTemplates(oErorNodesArrayList, this.m_oEnv);
				oResult = oTempForm.ShowDialog();
				if (oResult != DialogResult.OK)
				{
					return false;
				}
			}
			else
			{
				CMessageBox.Show(this.m_oEnv.GetResource(10464), this.m_oEnv.m_sGeneralCaption , MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return true;
		}

		/// <summary>
		/// Finds every preview node named sChildNodeName and adds to oErrorNodes each one whose
		/// target address finds no node within the panel. A null list returns at once without
		/// searching.
		/// </summary>
		private void ValidateTargetAddr(string sChildNodeName, ArrayList oErrorNodes)
		{
			if (oErrorNodes == null)
			{
				return;
			}
			CTreeNode oTempTreeNode = null;
			ArrayList oTempArrayList = new ArrayList();
			CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();
			// Addresses are resolved only within the panel node found from MainTreeNode.
			CTreeNode oPanelNode = oHelper.SetSelectedTreeNode(this.m_oMainCTreeNode, CMagicPanelNodeNames.Panel, true);
			// The search runs over the preview tree, so only nodes from the template are checked,
			// not nodes already on the panel.
			m_oHelperClass.GetAllOfSpecificName(oTempArrayList, m_oTempCTreeNode, sChildNodeName, true);
			foreach(object oTemp in oTempArrayList)
			{
				oTempTreeNode = (CTreeNode)oTemp;
				// A null result from the address lookup is what counts as unresolved.
				if(oHelper.GetNodeFromAddr(this.GetTargetLogicalAddr(oTempTreeNode),this.m_oEnv,true, oPanelNode) == null)
				{
					oErrorNodes.Add(oTempTreeNode);
				}
			}
			return;
		}

		/// <summary>
		/// Joins three property values into a dotted address. Triggers and conditions read their
		/// values from different resource-named properties, and the first value goes through
		/// GetSaveValue. Any other node name leaves all three parts empty and gives "..".
		/// </summary>
		private string GetTargetLogicalAddr(CTreeNode oTreeNode)
		{
			string		sAddress	= "";
			string		sName		= oTreeNode.GetNodeName();
			string		sValue1		= "";
			string		sValue2		= "";
			string		sValue3		= "";
			if(sName == CMagicPanelNodeNames.TriggerState || sName == CMagicPanelNodeNames.TriggerCounter)
			{
				sValue1			= m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(64553), oTreeNode);
				sValue2			= oTreeNode.GetPropertyValue(this.m_oEnv.GetResource(64556));
				sValue3			= oTreeNode.GetPropertyValue(this.m_oEnv.GetResource(64557));
			}
			else if(sName == CMagicPanelNodeNames.ConditionCounter || sName == CMagicPanelNodeNames.ConditionState)
			{
				sValue1			= m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(64604), oTreeNode);
				sValue2			= oTreeNode.GetPropertyValue(this.m_oEnv.GetResource(64607));
				sValue3			= oTreeNode.GetPropertyValue(this.m_oEnv.GetResource(64608));
			}
			// Counter and DerivedCounter both map to the same counter type, so one lookup covers
			// both.
			if(sValue1 == CMagicPanelNodeNames.Counter || sValue1 == CMagicPanelNodeNames.DerivedCounter)
			{
				sValue1 = CAllSiTypes.MP_SI_COUNTER;
			}
			// A missing third part gives index 0. Example: parts "A", "7" and "NOT_FOUND" give
			// "A.7.0"; with third part "2" it is "A.7.2".
			if(sValue3 != "NOT_FOUND")
			{
				sAddress = sValue1+"."+sValue2+"."+sValue3;
			}
			else
			{
				sAddress = sValue1+"."+sValue2+".0";
			}
			return sAddress;
		}
		#endregion

	}
}
