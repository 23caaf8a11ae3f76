/*
 * Lets the user save the RuleEvent and RuleState subtrees of a configuration node as a named
 * template. On load, copies of the matching subtrees of MainTreeNode are placed in a preview tree
 * view, where each TreeNode's Tag holds its CTreeNode copy. The read-only node-name box shows the
 * default node's display name and keeps that node's name in its Tag. Keystrokes in the name box
 * are filtered, and OK is enabled only while the trimmed name is non-empty. OK checks existing
 * templates for the same file name, asks before overwriting, and hands the preview roots to the
 * XML reader-writer. MainTreeNode must be set before the form loads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.ConfigControl
{
    public class CAddNewTemplate : CGeneralForm
	{
        /// <summary>
        /// Load closes the dialog at once if this is still null, and Closing sets it back to null.
        /// </summary>
        private CTreeNode m_oMainCTreeNode = null;
        public CTreeNode MainTreeNode { get { return m_oMainCTreeNode; } set { m_oMainCTreeNode = value; } }

    private System.Windows.Forms.GroupBox m_ogrp_ConfigurationToBeSaved;
    private System.Windows.Forms.TreeView m_otrv_ConfigToBeSaved;

    private System.Windows.Forms.GroupBox m_oTemplateGroupBox;
    private System.Windows.Forms.RichTextBox m_otxt_TemplateDescription;
    private System.Windows.Forms.Label m_olbl_TemplateDescription;
    private System.Windows.Forms.TextBox m_otxt_TemplateName;
    private System.Windows.Forms.Label m_olbl_TemplateName;
    private System.Windows.Forms.Button m_oOk;
    private System.Windows.Forms.Button m_oCancel;
    private System.Windows.Forms.GroupBox m_ogrp_ApplicableFor;
    private System.Windows.Forms.TextBox m_otxt_NodeName;
    private System.Windows.Forms.RadioButton m_orad_WhereEverPossible;
    private System.Windows.Forms.RadioButton m_orad_NodeName;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Filled only by the environment constructor, which adds "0" to "9", "A" to "Z", underscore
    /// and space (38 entries). TestForKeyPress compares keys against it.
    /// </summary>
    private System.Collections.ArrayList m_oValidChars = null;

		public CAddNewTemplate()
		{
			InitializeComponent();
		}

        public CAddNewTemplate(CEnvironmentClass oEnv)
            : base(oEnv)
		{
            int i = 0;

			InitializeComponent();

            m_oValidChars = new ArrayList();
            for (i = 0; i <= 9; i++)
            {
                m_oValidChars.Add(i.ToString());
            }
            // Codes 65 to 90 are the ASCII capitals A to Z. Lower-case input is matched later by
            // upper-casing the key.
            for (i = 65; i <= 90; i++)
            {
                m_oValidChars.Add(((char) i).ToString());
            }
            m_oValidChars.Add("_");
            m_oValidChars.Add(" ");
        }
 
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
private void InitializeComponent()
{
    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CAddNewTemplate));
    this.m_ogrp_ConfigurationToBeSaved = new System.Windows.Forms.GroupBox();
    this.m_otrv_ConfigToBeSaved = new System.Windows.Forms.TreeView();
    this.m_oTemplateGroupBox = new System.Windows.Forms.GroupBox();
    this.m_otxt_TemplateDescription = new System.Windows.Forms.RichTextBox();
    this.m_olbl_TemplateDescription = new System.Windows.Forms.Label();
    this.m_otxt_TemplateName = new System.Windows.Forms.TextBox();
    this.m_olbl_TemplateName = new System.Windows.Forms.Label();
    this.m_oOk = new System.Windows.Forms.Button();
    this.m_oCancel = new System.Windows.Forms.Button();
    this.m_ogrp_ApplicableFor = new System.Windows.Forms.GroupBox();
    this.m_otxt_NodeName = new System.Windows.Forms.TextBox();
    this.m_orad_WhereEverPossible = new System.Windows.Forms.RadioButton();
    this.m_orad_NodeName = new System.Windows.Forms.RadioButton();
    this.m_ogrp_ConfigurationToBeSaved.SuspendLayout();
    this.m_oTemplateGroupBox.SuspendLayout();
    this.m_ogrp_ApplicableFor.SuspendLayout();
    this.SuspendLayout();
    //
    // m_ogrp_ConfigurationToBeSaved
    //
    this.m_ogrp_ConfigurationToBeSaved.AccessibleDescription = resources.GetString("m_ogrp_ConfigurationToBeSaved.AccessibleDescription");
    this.m_ogrp_ConfigurationToBeSaved.AccessibleName = resources.GetString("m_ogrp_ConfigurationToBeSaved.AccessibleName");
    this.m_ogrp_ConfigurationToBeSaved.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.Anchor")));
    this.m_ogrp_ConfigurationToBeSaved.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_ConfigurationToBeSaved.BackgroundImage")));
    this.m_ogrp_ConfigurationToBeSaved.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.m_otrv_ConfigToBeSaved});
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
    // m_oTemplateGroupBox
    //
    this.m_oTemplateGroupBox.AccessibleDescription = resources.GetString("m_oTemplateGroupBox.AccessibleDescription");
    this.m_oTemplateGroupBox.AccessibleName = resources.GetString("m_oTemplateGroupBox.AccessibleName");
    this.m_oTemplateGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oTemplateGroupBox.Anchor")));
    this.m_oTemplateGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oTemplateGroupBox.BackgroundImage")));
    this.m_oTemplateGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.m_otxt_TemplateDescription,
                this.m_olbl_TemplateDescription,
                this.m_otxt_TemplateName,
                this.m_olbl_TemplateName});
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
    this.m_otxt_TemplateName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_TemplateName.RightToLeft")));
    this.m_otxt_TemplateName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_TemplateName.ScrollBars")));
    this.m_otxt_TemplateName.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_TemplateName.Size")));
    this.m_otxt_TemplateName.TabIndex = ((int)(resources.GetObject("m_otxt_TemplateName.TabIndex")));
    this.m_otxt_TemplateName.Text = resources.GetString("m_otxt_TemplateName.Text");
    this.m_otxt_TemplateName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_TemplateName.TextAlign")));
    this.m_otxt_TemplateName.Visible = ((bool)(resources.GetObject("m_otxt_TemplateName.Visible")));
    this.m_otxt_TemplateName.WordWrap = ((bool)(resources.GetObject("m_otxt_TemplateName.WordWrap")));
    this.m_otxt_TemplateName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TestForKeyPress);
    this.m_otxt_TemplateName.TextChanged += new System.EventHandler(this.m_otxt_TemplateName_TextChanged);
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
    // m_oOk
    //
    this.m_oOk.AccessibleDescription = resources.GetString("m_oOk.AccessibleDescription");
    this.m_oOk.AccessibleName = resources.GetString("m_oOk.AccessibleName");
    this.m_oOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOk.Anchor")));
    this.m_oOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOk.BackgroundImage")));
    this.m_oOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOk.Dock")));
    this.m_oOk.Enabled = ((bool)(resources.GetObject("m_oOk.Enabled")));
    this.m_oOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oOk.FlatStyle")));
    this.m_oOk.Font = ((System.Drawing.Font)(resources.GetObject("m_oOk.Font")));
    this.m_oOk.Image = ((System.Drawing.Image)(resources.GetObject("m_oOk.Image")));
    this.m_oOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOk.ImageAlign")));
    this.m_oOk.ImageIndex = ((int)(resources.GetObject("m_oOk.ImageIndex")));
    this.m_oOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOk.ImeMode")));
    this.m_oOk.Location = ((System.Drawing.Point)(resources.GetObject("m_oOk.Location")));
    this.m_oOk.Name = "m_oOk";
    this.m_oOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOk.RightToLeft")));
    this.m_oOk.Size = ((System.Drawing.Size)(resources.GetObject("m_oOk.Size")));
    this.m_oOk.TabIndex = ((int)(resources.GetObject("m_oOk.TabIndex")));
    this.m_oOk.Text = resources.GetString("m_oOk.Text");
    this.m_oOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOk.TextAlign")));
    this.m_oOk.Visible = ((bool)(resources.GetObject("m_oOk.Visible")));
    this.m_oOk.Click += new System.EventHandler(this.m_oOk_Click);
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
    // m_ogrp_ApplicableFor
    //
    this.m_ogrp_ApplicableFor.AccessibleDescription = resources.GetString("m_ogrp_ApplicableFor.AccessibleDescription");
    this.m_ogrp_ApplicableFor.AccessibleName = resources.GetString("m_ogrp_ApplicableFor.AccessibleName");
    this.m_ogrp_ApplicableFor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_ApplicableFor.Anchor")));
    this.m_ogrp_ApplicableFor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_ApplicableFor.BackgroundImage")));
    this.m_ogrp_ApplicableFor.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.m_otxt_NodeName,
                this.m_orad_WhereEverPossible,
                this.m_orad_NodeName});
    this.m_ogrp_ApplicableFor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_ApplicableFor.Dock")));
    this.m_ogrp_ApplicableFor.Enabled = ((bool)(resources.GetObject("m_ogrp_ApplicableFor.Enabled")));
    this.m_ogrp_ApplicableFor.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_ApplicableFor.Font")));
    this.m_ogrp_ApplicableFor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_ApplicableFor.ImeMode")));
    this.m_ogrp_ApplicableFor.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_ApplicableFor.Location")));
    this.m_ogrp_ApplicableFor.Name = "m_ogrp_ApplicableFor";
    this.m_ogrp_ApplicableFor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_ApplicableFor.RightToLeft")));
    this.m_ogrp_ApplicableFor.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_ApplicableFor.Size")));
    this.m_ogrp_ApplicableFor.TabIndex = ((int)(resources.GetObject("m_ogrp_ApplicableFor.TabIndex")));
    this.m_ogrp_ApplicableFor.TabStop = false;
    this.m_ogrp_ApplicableFor.Text = resources.GetString("m_ogrp_ApplicableFor.Text");
    this.m_ogrp_ApplicableFor.Visible = ((bool)(resources.GetObject("m_ogrp_ApplicableFor.Visible")));
    //
    // m_otxt_NodeName
    //
    this.m_otxt_NodeName.AccessibleDescription = resources.GetString("m_otxt_NodeName.AccessibleDescription");
    this.m_otxt_NodeName.AccessibleName = resources.GetString("m_otxt_NodeName.AccessibleName");
    this.m_otxt_NodeName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_NodeName.Anchor")));
    this.m_otxt_NodeName.AutoSize = ((bool)(resources.GetObject("m_otxt_NodeName.AutoSize")));
    this.m_otxt_NodeName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_NodeName.BackgroundImage")));
    this.m_otxt_NodeName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_NodeName.Dock")));
    this.m_otxt_NodeName.Enabled = ((bool)(resources.GetObject("m_otxt_NodeName.Enabled")));
    this.m_otxt_NodeName.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_NodeName.Font")));
    this.m_otxt_NodeName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_NodeName.ImeMode")));
    this.m_otxt_NodeName.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_NodeName.Location")));
    this.m_otxt_NodeName.MaxLength = ((int)(resources.GetObject("m_otxt_NodeName.MaxLength")));
    this.m_otxt_NodeName.Multiline = ((bool)(resources.GetObject("m_otxt_NodeName.Multiline")));
    this.m_otxt_NodeName.Name = "m_otxt_NodeName";
    this.m_otxt_NodeName.PasswordChar = ((char)(resources.GetObject("m_otxt_NodeName.PasswordChar")));
    this.m_otxt_NodeName.ReadOnly = true;
    this.m_otxt_NodeName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_NodeName.RightToLeft")));
    this.m_otxt_NodeName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_NodeName.ScrollBars")));
    this.m_otxt_NodeName.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_NodeName.Size")));
    this.m_otxt_NodeName.TabIndex = ((int)(resources.GetObject("m_otxt_NodeName.TabIndex")));
    this.m_otxt_NodeName.Text = resources.GetString("m_otxt_NodeName.Text");
    this.m_otxt_NodeName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_NodeName.TextAlign")));
    this.m_otxt_NodeName.Visible = ((bool)(resources.GetObject("m_otxt_NodeName.Visible")));
    this.m_otxt_NodeName.WordWrap = ((bool)(resources.GetObject("m_otxt_NodeName.WordWrap")));
    //
    // m_orad_WhereEverPossible
    //
    this.m_orad_WhereEverPossible.AccessibleDescription = resources.GetString("m_orad_WhereEverPossible.AccessibleDescription");
    this.m_orad_WhereEverPossible.AccessibleName = resources.GetString("m_orad_WhereEverPossible.AccessibleName");
    this.m_orad_WhereEverPossible.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_orad_WhereEverPossible.Anchor")));
    this.m_orad_WhereEverPossible.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_orad_WhereEverPossible.Appearance")));
    this.m_orad_WhereEverPossible.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_orad_WhereEverPossible.BackgroundImage")));
    this.m_orad_WhereEverPossible.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_WhereEverPossible.CheckAlign")));
    this.m_orad_WhereEverPossible.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_orad_WhereEverPossible.Dock")));
    this.m_orad_WhereEverPossible.Enabled = ((bool)(resources.GetObject("m_orad_WhereEverPossible.Enabled")));
    this.m_orad_WhereEverPossible.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_orad_WhereEverPossible.FlatStyle")));
    this.m_orad_WhereEverPossible.Font = ((System.Drawing.Font)(resources.GetObject("m_orad_WhereEverPossible.Font")));
    this.m_orad_WhereEverPossible.Image = ((System.Drawing.Image)(resources.GetObject("m_orad_WhereEverPossible.Image")));
    this.m_orad_WhereEverPossible.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_WhereEverPossible.ImageAlign")));
    this.m_orad_WhereEverPossible.ImageIndex = ((int)(resources.GetObject("m_orad_WhereEverPossible.ImageIndex")));
    this.m_orad_WhereEverPossible.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_orad_WhereEverPossible.ImeMode")));
    this.m_orad_WhereEverPossible.Location = ((System.Drawing.Point)(resources.GetObject("m_orad_WhereEverPossible.Location")));
    this.m_orad_WhereEverPossible.Name = "m_orad_WhereEverPossible";
    this.m_orad_WhereEverPossible.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_orad_WhereEverPossible.RightToLeft")));
    this.m_orad_WhereEverPossible.Size = ((System.Drawing.Size)(resources.GetObject("m_orad_WhereEverPossible.Size")));
    this.m_orad_WhereEverPossible.TabIndex = ((int)(resources.GetObject("m_orad_WhereEverPossible.TabIndex")));
    this.m_orad_WhereEverPossible.Text = resources.GetString("m_orad_WhereEverPossible.Text");
    this.m_orad_WhereEverPossible.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_WhereEverPossible.TextAlign")));
    this.m_orad_WhereEverPossible.Visible = ((bool)(resources.GetObject("m_orad_WhereEverPossible.Visible")));
    //
    // m_orad_NodeName
    //
    this.m_orad_NodeName.AccessibleDescription = resources.GetString("m_orad_NodeName.AccessibleDescription");
    this.m_orad_NodeName.AccessibleName = resources.GetString("m_orad_NodeName.AccessibleName");
    this.m_orad_NodeName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_orad_NodeName.Anchor")));
    this.m_orad_NodeName.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_orad_NodeName.Appearance")));
    this.m_orad_NodeName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_orad_NodeName.BackgroundImage")));
    this.m_orad_NodeName.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_NodeName.CheckAlign")));
    this.m_orad_NodeName.Checked = true;
    this.m_orad_NodeName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_orad_NodeName.Dock")));
    this.m_orad_NodeName.Enabled = ((bool)(resources.GetObject("m_orad_NodeName.Enabled")));
    this.m_orad_NodeName.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_orad_NodeName.FlatStyle")));
    this.m_orad_NodeName.Font = ((System.Drawing.Font)(resources.GetObject("m_orad_NodeName.Font")));
    this.m_orad_NodeName.Image = ((System.Drawing.Image)(resources.GetObject("m_orad_NodeName.Image")));
    this.m_orad_NodeName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_NodeName.ImageAlign")));
    this.m_orad_NodeName.ImageIndex = ((int)(resources.GetObject("m_orad_NodeName.ImageIndex")));
    this.m_orad_NodeName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_orad_NodeName.ImeMode")));
    this.m_orad_NodeName.Location = ((System.Drawing.Point)(resources.GetObject("m_orad_NodeName.Location")));
    this.m_orad_NodeName.Name = "m_orad_NodeName";
    this.m_orad_NodeName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_orad_NodeName.RightToLeft")));
    this.m_orad_NodeName.Size = ((System.Drawing.Size)(resources.GetObject("m_orad_NodeName.Size")));
    this.m_orad_NodeName.TabIndex = ((int)(resources.GetObject("m_orad_NodeName.TabIndex")));
    this.m_orad_NodeName.TabStop = true;
    this.m_orad_NodeName.Tag = "";
    this.m_orad_NodeName.Text = resources.GetString("m_orad_NodeName.Text");
    this.m_orad_NodeName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_NodeName.TextAlign")));
    this.m_orad_NodeName.Visible = ((bool)(resources.GetObject("m_orad_NodeName.Visible")));
    //
    // CAddNewTemplate
    //
    this.AcceptButton = this.m_oOk;
    this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
    this.AccessibleName = resources.GetString("$this.AccessibleName");
    this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
    this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
    this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
    this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
    this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
    this.CancelButton = this.m_oCancel;
    this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
    this.Controls.Add(this.m_oOk);
    this.Controls.Add(this.m_oCancel);
    this.Controls.Add(this.m_ogrp_ApplicableFor);
    this.Controls.Add(this.m_oTemplateGroupBox);
    this.Controls.Add(this.m_ogrp_ConfigurationToBeSaved);
    this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
    this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
    this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
    this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
    this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
    this.Name = "CAddNewTemplate";
    this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
    this.ShowInTaskbar = false;
    this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
    this.Text = resources.GetString("$this.Text");
    this.Closing += new System.ComponentModel.CancelEventHandler(this.CAddNewTemplate_Closing);
    this.Load += new System.EventHandler(this.CAddNewTemplate_Load);
    this.m_ogrp_ConfigurationToBeSaved.ResumeLayout(false);
    this.m_oTemplateGroupBox.ResumeLayout(false);
    this.m_ogrp_ApplicableFor.ResumeLayout(false);
    this.ResumeLayout(false);
}
		#endregion

        /// <summary>
        /// The Cancel button is also the form's CancelButton with DialogResult.Cancel, so Escape
        /// closes the form the same way.
        /// </summary>
        private void m_oCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_oOk_Click(object sender, EventArgs e)
        {
            int i = 0;
            CXMLReadWrite oRW = (CXMLReadWrite) m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);
            SortedList oSortedList = null;
            string sTemplateName = m_oHelperClass.SafeTrim(m_otxt_TemplateName.Text);
            string sDescription = m_oHelperClass.SafeTrim(m_otxt_TemplateDescription.Text);
            bool bAddTemplate = true;
            CTreeNode[] oNewTemplate = null;
            CConfigTemplateInfo oConfigTemplateInfo = null;
            CConfigTemplateInfo oConfigTemplateInfoForNewTemplate = null;


            //Checking whether it is applicable for a particular node or everywhere possible


            if (m_orad_NodeName.Checked)
            {
                // The Tag here is the node name stored by CAddNewTemplate_Load, not the display
                // text shown in the box.
                oConfigTemplateInfoForNewTemplate = new CConfigTemplateInfo(sTemplateName, Common.ConfigurationTemplates.ApplicableFor.NodeName, m_otxt_NodeName.Tag.ToString(), "", sDescription, false);
            }
            else
            {
                oConfigTemplateInfoForNewTemplate = new CConfigTemplateInfo(sTemplateName, Common.ConfigurationTemplates.ApplicableFor.AllPossiblePlacesIfApplicable, "", "", sDescription, false);
            }

            //Checking to see if template name is already present
            oRW.GetAllTemplates(ref oSortedList); 
            // The lookup key is the upper-cased relative file name, so names that differ only by
            // case count as the same template.
            oConfigTemplateInfo = (CConfigTemplateInfo) oSortedList[oConfigTemplateInfoForNewTemplate.RelativeFileName.ToUpper()];
            if(oConfigTemplateInfo != null)
            {
                // Yes keeps bAddTemplate true and the existing template is written over. No skips
                // the write, but the dialog still closes below.
                if (CMessageBox.Show(m_oEnv.GetResource(93583) , m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo,MessageBoxIcon.Question) ==  DialogResult.Yes)
                {
                    bAddTemplate = true;
                }
                else
                {
                    bAddTemplate = false;
                }
            }

            if (bAddTemplate)
            {
                // We can remove the template from the list

                oSortedList.Clear();

                // make an object that tells cfgrw dll what to write out
                oNewTemplate = new CTreeNode[m_otrv_ConfigToBeSaved.Nodes.Count];
                // Only root nodes are collected. Each root was added by AddToTempTree with a null
                // parent, which set its Tag to the CTreeNode copy.
                for (i = 0; i < m_otrv_ConfigToBeSaved.Nodes.Count; i++)
                {
                    oNewTemplate[i] = (CTreeNode) m_otrv_ConfigToBeSaved.Nodes[i].Tag;
                }

                oRW.AddNewTemplate(oConfigTemplateInfoForNewTemplate.RelativeFileName, oConfigTemplateInfoForNewTemplate.ApplicableFor, oConfigTemplateInfoForNewTemplate.NodeNameOrNodeType, oConfigTemplateInfoForNewTemplate.Modifier, oConfigTemplateInfoForNewTemplate.Description, MainTreeNode, oNewTemplate, oSortedList);
            }

            // Closes in every path, including after the user declines to overwrite.
            Close();

        }

        /// <summary>
        /// Recursively mirrors oNewNode and its sub-nodes into the preview tree. With a null oBelow
        /// it creates a root TreeNode and links both objects to each other; otherwise the helper
        /// appends the node after oBelow's existing children.
        /// </summary>
        private void AddToTempTree(CTreeNode oNewNode, TreeNode oBelow)
        {
            TreeNode oNewTreeNode = null;
            int i = 0;

            if(oBelow == null )
            {
                oNewTreeNode = new TreeNode(oNewNode.m_sDisplayName);
                m_otrv_ConfigToBeSaved.Nodes.Add(oNewTreeNode);
                oNewNode.LinkedTreeNode = oNewTreeNode;
                oNewTreeNode.Tag = oNewNode;
            }
            else
            {
                oNewTreeNode = m_oHelperClass.AddToTree(oBelow, oNewNode, oBelow.Nodes.Count);
            }

            // Children are added only when a tree node was produced, so a null from the helper
            // stops the descent for that branch.
            if (oNewNode.m_iNoOfSubNodes > 0 && oNewTreeNode !=  null)
            {
                for (i = 0; i < oNewNode.m_iNoOfSubNodes; i++)
                {
                    AddToTempTree(oNewNode.GetNode(i), oNewTreeNode);
                }
            }
        }


    private void CAddNewTemplate_Load(object sender, EventArgs e)
    {
        Text = m_oEnv.m_sGeneralCaption;

        // Without a source node there is nothing to copy, so the dialog reports the failure and
        // closes before any tree work.
        if (m_oMainCTreeNode == null)
        {
            CMessageBox.Show("Dialog Init Failed");
            Close();
            return;
        }

        bool bRuleEventFound = false;

        // Menus applicable for Rule event are also pertinent
        // to Rule - State
        if (MainTreeNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent  || MainTreeNode.GetNodeName() == CMagicPanelNodeNames.RuleState )
        {
            // When the selected node is itself a rule event or state, only that one node is
            // copied, together with whatever subtree the copy contains.
            CTreeNode oNewNode = new CTreeNode(MainTreeNode, true, true);
            AddToTempTree(oNewNode, null);            
            bRuleEventFound = true;

            // For a rule node, the applicable node is taken from its parent's default node rather
            // than from the rule node itself.
            m_otxt_NodeName.Text = MainTreeNode.m_oParent.m_oDefaultNode.m_sDefaultDisplayName;
            m_otxt_NodeName.Tag = MainTreeNode.m_oParent.m_oDefaultNode.m_sNodeName; 
        }
        else
        {

            int i = 0;
            m_otxt_NodeName.Text = MainTreeNode.m_oDefaultNode.m_sDefaultDisplayName;
            m_otxt_NodeName.Tag = MainTreeNode.m_oDefaultNode.m_sNodeName;

            // Only direct children are examined. Rule nodes nested deeper are not picked up unless
            // they lie inside a matching child's subtree.
            for (i = 0; i < MainTreeNode.m_iNoOfSubNodes; i++)
            {
                CTreeNode oXMLCTreeNode = MainTreeNode.GetNode(i);
                if (oXMLCTreeNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent || oXMLCTreeNode.GetNodeName() == CMagicPanelNodeNames.RuleState )
                {
                    CTreeNode oNewNode = new CTreeNode(oXMLCTreeNode, true, true);
                    AddToTempTree(oNewNode, null);
                    bRuleEventFound = true;
                }
            }
        }

        // If no rule event is found no point keeping this dialog open
        if (!bRuleEventFound)
        {
            CMessageBox.Show(m_oEnv.GetResource(10449), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Close();
        }
    }

        protected virtual void TestForKeyPress(object sender, KeyPressEventArgs e)
        {
            bool bValidChar = false;
             
            // Character 8 is backspace, which is always allowed so the user can delete text.
            bValidChar = (e.KeyChar == (char) 8);
            if (!bValidChar)
            {
                bValidChar = m_oValidChars.Contains(e.KeyChar.ToString());
                if (!bValidChar)
                {
                    // For example, 'a' misses the list but "A" matches, so it is accepted; '-'
                    // fails both checks and is dropped.
                    bValidChar = m_oValidChars.Contains(e.KeyChar.ToString().ToUpper());
                }
            }

            if (bValidChar)
            {
                e.Handled = false;
            }
            else
            {
                // Setting Handled to true stops the key from reaching the text box.
                e.Handled = true;
            }

        }

        private void CAddNewTemplate_Closing(object sender, CancelEventArgs e)
        {
            m_oMainCTreeNode = null;
        }

        private void m_otxt_TemplateName_TextChanged(object sender, EventArgs e)
        {
            // For example, "   " trims to an empty string and disables OK, so a blank name cannot
            // be submitted.
            string sTemplateName = m_oHelperClass.SafeTrim(m_otxt_TemplateName.Text);

            if (sTemplateName != "")
            {
                m_oOk.Enabled = true;
            }
            else
            {
                m_oOk.Enabled = false;
            }
        }

    }
}
