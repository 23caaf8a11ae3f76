/*
 * A modal dialog lets the user pick one element through a CPickOne selector and, on OK, rewrites
 * the activating conditions of a given tree node to point at that element. The pick handler stores
 * the chosen tree node and the address strings returned by the selector in fields.
 * AddActivatingConditions reads those fields later, so it changes nothing unless a pick was
 * confirmed first. It deletes the node's rule event and rule state children, adds one fresh rule
 * state node and fills that node's condition properties. The text-changed handler enables OK while
 * the read-only box holds text and disables it when the box is empty.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// Summary description for CActivatingConditionDialog.
    /// </summary>
    public class CActivatingConditionDialog : BRATEZA.PanelConfig.Common.CGeneralForm
    {
        private System.Windows.Forms.GroupBox m_oMainGroupBox;
        private System.Windows.Forms.Label m_olbl_Warning;
        private System.Windows.Forms.GroupBox m_ogrp_Selection;
        private System.Windows.Forms.Label m_olbl_ActivatingElement;
        private System.Windows.Forms.TextBox m_otxt_ActivatingElement;
        private System.Windows.Forms.Button m_obtn_PickOne;
        private System.Windows.Forms.Button m_oOk;
        private System.Windows.Forms.Button m_oCancel;
        private System.Windows.Forms.ToolTip m_oToolTip;
        /// <summary>
        /// Node whose rule event and rule state children are replaced; it is also passed to
        /// CPickOne as context.
        /// </summary>
        private BRATEZA.PanelConfig.Common.CTreeNode m_oActivatingConditionsFor = null;
        /// <summary>
        /// Null means no element has been picked, and AddActivatingConditions then does nothing.
        /// For a zone it is replaced by the zone's first assigned node.
        /// </summary>
        private BRATEZA.PanelConfig.Common.CTreeNode m_oSelectedNode = null;
        private System.String m_sNet=null;
        private System.String m_sPanel = null;
        /// <summary>
        /// Written into the condition node's properties by AddActivatingConditions.
        /// </summary>
        private System.String m_sSiNumber = null;
        private System.String m_sSubNumber = null;
        private System.ComponentModel.IContainer components = null;

        public CActivatingConditionDialog()
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
        }

        /// <summary>
        /// The environment goes to the base form and is later read through m_oEnv for services,
        /// resources and the caption.
        /// </summary>
        public CActivatingConditionDialog(BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv, BRATEZA.PanelConfig.Common.CTreeNode oActivatingConditionsFor)
            : base(oEnv)
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();

            m_oActivatingConditionsFor = oActivatingConditionsFor;
            m_oSelectedNode = null;

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CActivatingConditionDialog));
            this.m_oMainGroupBox = new System.Windows.Forms.GroupBox();
            this.m_olbl_Warning = new System.Windows.Forms.Label();
            this.m_ogrp_Selection = new System.Windows.Forms.GroupBox();
            this.m_obtn_PickOne = new System.Windows.Forms.Button();
            this.m_otxt_ActivatingElement = new System.Windows.Forms.TextBox();
            this.m_olbl_ActivatingElement = new System.Windows.Forms.Label();
            this.m_oOk = new System.Windows.Forms.Button();
            this.m_oCancel = new System.Windows.Forms.Button();
            this.m_oToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_oMainGroupBox.SuspendLayout();
            this.m_ogrp_Selection.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_oMainGroupBox
            // 
            this.m_oMainGroupBox.AccessibleDescription = resources.GetString("m_oMainGroupBox.AccessibleDescription");
            this.m_oMainGroupBox.AccessibleName = resources.GetString("m_oMainGroupBox.AccessibleName");
            this.m_oMainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainGroupBox.Anchor")));
            this.m_oMainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainGroupBox.BackgroundImage")));
            this.m_oMainGroupBox.Controls.Add(this.m_olbl_Warning);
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
            this.m_oToolTip.SetToolTip(this.m_oMainGroupBox, resources.GetString("m_oMainGroupBox.ToolTip"));
            this.m_oMainGroupBox.Visible = ((bool)(resources.GetObject("m_oMainGroupBox.Visible")));
            // 
            // m_olbl_Warning
            // 
            this.m_olbl_Warning.AccessibleDescription = resources.GetString("m_olbl_Warning.AccessibleDescription");
            this.m_olbl_Warning.AccessibleName = resources.GetString("m_olbl_Warning.AccessibleName");
            this.m_olbl_Warning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Warning.Anchor")));
            this.m_olbl_Warning.AutoSize = ((bool)(resources.GetObject("m_olbl_Warning.AutoSize")));
            this.m_olbl_Warning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Warning.Dock")));
            this.m_olbl_Warning.Enabled = ((bool)(resources.GetObject("m_olbl_Warning.Enabled")));
            this.m_olbl_Warning.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Warning.Font")));
            this.m_olbl_Warning.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Warning.Image")));
            this.m_olbl_Warning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Warning.ImageAlign")));
            this.m_olbl_Warning.ImageIndex = ((int)(resources.GetObject("m_olbl_Warning.ImageIndex")));
            this.m_olbl_Warning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Warning.ImeMode")));
            this.m_olbl_Warning.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Warning.Location")));
            this.m_olbl_Warning.Name = "m_olbl_Warning";
            this.m_olbl_Warning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Warning.RightToLeft")));
            this.m_olbl_Warning.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Warning.Size")));
            this.m_olbl_Warning.TabIndex = ((int)(resources.GetObject("m_olbl_Warning.TabIndex")));
            this.m_olbl_Warning.Tag = "";
            this.m_olbl_Warning.Text = resources.GetString("m_olbl_Warning.Text");
            this.m_olbl_Warning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Warning.TextAlign")));
            this.m_oToolTip.SetToolTip(this.m_olbl_Warning, resources.GetString("m_olbl_Warning.ToolTip"));
            this.m_olbl_Warning.Visible = ((bool)(resources.GetObject("m_olbl_Warning.Visible")));
            // 
            // m_ogrp_Selection
            // 
            this.m_ogrp_Selection.AccessibleDescription = resources.GetString("m_ogrp_Selection.AccessibleDescription");
            this.m_ogrp_Selection.AccessibleName = resources.GetString("m_ogrp_Selection.AccessibleName");
            this.m_ogrp_Selection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_Selection.Anchor")));
            this.m_ogrp_Selection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_Selection.BackgroundImage")));
            this.m_ogrp_Selection.Controls.Add(this.m_obtn_PickOne);
            this.m_ogrp_Selection.Controls.Add(this.m_otxt_ActivatingElement);
            this.m_ogrp_Selection.Controls.Add(this.m_olbl_ActivatingElement);
            this.m_ogrp_Selection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_Selection.Dock")));
            this.m_ogrp_Selection.Enabled = ((bool)(resources.GetObject("m_ogrp_Selection.Enabled")));
            this.m_ogrp_Selection.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_Selection.Font")));
            this.m_ogrp_Selection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_Selection.ImeMode")));
            this.m_ogrp_Selection.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_Selection.Location")));
            this.m_ogrp_Selection.Name = "m_ogrp_Selection";
            this.m_ogrp_Selection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_Selection.RightToLeft")));
            this.m_ogrp_Selection.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_Selection.Size")));
            this.m_ogrp_Selection.TabIndex = ((int)(resources.GetObject("m_ogrp_Selection.TabIndex")));
            this.m_ogrp_Selection.TabStop = false;
            this.m_ogrp_Selection.Text = resources.GetString("m_ogrp_Selection.Text");
            this.m_oToolTip.SetToolTip(this.m_ogrp_Selection, resources.GetString("m_ogrp_Selection.ToolTip"));
            this.m_ogrp_Selection.Visible = ((bool)(resources.GetObject("m_ogrp_Selection.Visible")));
            // 
            // m_obtn_PickOne
            // 
            this.m_obtn_PickOne.AccessibleDescription = resources.GetString("m_obtn_PickOne.AccessibleDescription");
            this.m_obtn_PickOne.AccessibleName = resources.GetString("m_obtn_PickOne.AccessibleName");
            this.m_obtn_PickOne.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_PickOne.Anchor")));
            this.m_obtn_PickOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_PickOne.BackgroundImage")));
            this.m_obtn_PickOne.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_PickOne.Dock")));
            this.m_obtn_PickOne.Enabled = ((bool)(resources.GetObject("m_obtn_PickOne.Enabled")));
            this.m_obtn_PickOne.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_PickOne.FlatStyle")));
            this.m_obtn_PickOne.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_PickOne.Font")));
            this.m_obtn_PickOne.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_PickOne.Image")));
            this.m_obtn_PickOne.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_PickOne.ImageAlign")));
            this.m_obtn_PickOne.ImageIndex = ((int)(resources.GetObject("m_obtn_PickOne.ImageIndex")));
            this.m_obtn_PickOne.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_PickOne.ImeMode")));
            this.m_obtn_PickOne.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_PickOne.Location")));
            this.m_obtn_PickOne.Name = "m_obtn_PickOne";
            this.m_obtn_PickOne.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_PickOne.RightToLeft")));
            this.m_obtn_PickOne.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_PickOne.Size")));
            this.m_obtn_PickOne.TabIndex = ((int)(resources.GetObject("m_obtn_PickOne.TabIndex")));
            this.m_obtn_PickOne.Tag = "";
            this.m_obtn_PickOne.Text = resources.GetString("m_obtn_PickOne.Text");
            this.m_obtn_PickOne.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_PickOne.TextAlign")));
            this.m_oToolTip.SetToolTip(this.m_obtn_PickOne, resources.GetString("m_obtn_PickOne.ToolTip"));
            this.m_obtn_PickOne.Visible = ((bool)(resources.GetObject("m_obtn_PickOne.Visible")));
            this.m_obtn_PickOne.Click += new System.EventHandler(this.m_obtn_PickOne_Click);
            // 
            // m_otxt_ActivatingElement
            // 
            this.m_otxt_ActivatingElement.AccessibleDescription = resources.GetString("m_otxt_ActivatingElement.AccessibleDescription");
            this.m_otxt_ActivatingElement.AccessibleName = resources.GetString("m_otxt_ActivatingElement.AccessibleName");
            this.m_otxt_ActivatingElement.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_ActivatingElement.Anchor")));
            this.m_otxt_ActivatingElement.AutoSize = ((bool)(resources.GetObject("m_otxt_ActivatingElement.AutoSize")));
            this.m_otxt_ActivatingElement.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_ActivatingElement.BackgroundImage")));
            this.m_otxt_ActivatingElement.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_ActivatingElement.Dock")));
            this.m_otxt_ActivatingElement.Enabled = ((bool)(resources.GetObject("m_otxt_ActivatingElement.Enabled")));
            this.m_otxt_ActivatingElement.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_ActivatingElement.Font")));
            this.m_otxt_ActivatingElement.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_ActivatingElement.ImeMode")));
            this.m_otxt_ActivatingElement.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_ActivatingElement.Location")));
            this.m_otxt_ActivatingElement.MaxLength = ((int)(resources.GetObject("m_otxt_ActivatingElement.MaxLength")));
            this.m_otxt_ActivatingElement.Multiline = ((bool)(resources.GetObject("m_otxt_ActivatingElement.Multiline")));
            this.m_otxt_ActivatingElement.Name = "m_otxt_ActivatingElement";
            this.m_otxt_ActivatingElement.PasswordChar = ((char)(resources.GetObject("m_otxt_ActivatingElement.PasswordChar")));
            this.m_otxt_ActivatingElement.ReadOnly = true;
            this.m_otxt_ActivatingElement.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_ActivatingElement.RightToLeft")));
            this.m_otxt_ActivatingElement.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_ActivatingElement.ScrollBars")));
            this.m_otxt_ActivatingElement.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_ActivatingElement.Size")));
            this.m_otxt_ActivatingElement.TabIndex = ((int)(resources.GetObject("m_otxt_ActivatingElement.TabIndex")));
            this.m_otxt_ActivatingElement.Text = resources.GetString("m_otxt_ActivatingElement.Text");
            this.m_otxt_ActivatingElement.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_ActivatingElement.TextAlign")));
            this.m_oToolTip.SetToolTip(this.m_otxt_ActivatingElement, resources.GetString("m_otxt_ActivatingElement.ToolTip"));
            this.m_otxt_ActivatingElement.Visible = ((bool)(resources.GetObject("m_otxt_ActivatingElement.Visible")));
            this.m_otxt_ActivatingElement.WordWrap = ((bool)(resources.GetObject("m_otxt_ActivatingElement.WordWrap")));
            this.m_otxt_ActivatingElement.TextChanged += new System.EventHandler(this.m_otxt_ActivatingElement_TextChanged);
            // 
            // m_olbl_ActivatingElement
            // 
            this.m_olbl_ActivatingElement.AccessibleDescription = resources.GetString("m_olbl_ActivatingElement.AccessibleDescription");
            this.m_olbl_ActivatingElement.AccessibleName = resources.GetString("m_olbl_ActivatingElement.AccessibleName");
            this.m_olbl_ActivatingElement.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_ActivatingElement.Anchor")));
            this.m_olbl_ActivatingElement.AutoSize = ((bool)(resources.GetObject("m_olbl_ActivatingElement.AutoSize")));
            this.m_olbl_ActivatingElement.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_ActivatingElement.Dock")));
            this.m_olbl_ActivatingElement.Enabled = ((bool)(resources.GetObject("m_olbl_ActivatingElement.Enabled")));
            this.m_olbl_ActivatingElement.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_ActivatingElement.Font")));
            this.m_olbl_ActivatingElement.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_ActivatingElement.Image")));
            this.m_olbl_ActivatingElement.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ActivatingElement.ImageAlign")));
            this.m_olbl_ActivatingElement.ImageIndex = ((int)(resources.GetObject("m_olbl_ActivatingElement.ImageIndex")));
            this.m_olbl_ActivatingElement.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_ActivatingElement.ImeMode")));
            this.m_olbl_ActivatingElement.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_ActivatingElement.Location")));
            this.m_olbl_ActivatingElement.Name = "m_olbl_ActivatingElement";
            this.m_olbl_ActivatingElement.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_ActivatingElement.RightToLeft")));
            this.m_olbl_ActivatingElement.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_ActivatingElement.Size")));
            this.m_olbl_ActivatingElement.TabIndex = ((int)(resources.GetObject("m_olbl_ActivatingElement.TabIndex")));
            this.m_olbl_ActivatingElement.Tag = "";
            this.m_olbl_ActivatingElement.Text = resources.GetString("m_olbl_ActivatingElement.Text");
            this.m_olbl_ActivatingElement.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ActivatingElement.TextAlign")));
            this.m_oToolTip.SetToolTip(this.m_olbl_ActivatingElement, resources.GetString("m_olbl_ActivatingElement.ToolTip"));
            this.m_olbl_ActivatingElement.Visible = ((bool)(resources.GetObject("m_olbl_ActivatingElement.Visible")));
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
            this.m_oOk.Tag = "";
            this.m_oOk.Text = resources.GetString("m_oOk.Text");
            this.m_oOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOk.TextAlign")));
            this.m_oToolTip.SetToolTip(this.m_oOk, resources.GetString("m_oOk.ToolTip"));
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
            this.m_oToolTip.SetToolTip(this.m_oCancel, resources.GetString("m_oCancel.ToolTip"));
            this.m_oCancel.Visible = ((bool)(resources.GetObject("m_oCancel.Visible")));
            this.m_oCancel.Click += new System.EventHandler(this.m_oCancel_Click);
            // 
            // m_oToolTip
            // 
            this.m_oToolTip.AutoPopDelay = 5000;
            this.m_oToolTip.InitialDelay = 100;
            this.m_oToolTip.ReshowDelay = 100;
            // 
            // CActivatingConditionDialog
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
            this.Controls.Add(this.m_oCancel);
            this.Controls.Add(this.m_oOk);
            this.Controls.Add(this.m_ogrp_Selection);
            this.Controls.Add(this.m_oMainGroupBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "CActivatingConditionDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.m_oToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CActivatingConditionDialog_Closing);
            this.Load += new System.EventHandler(this.ActivatingConditionDialog_Load);
            this.m_oMainGroupBox.ResumeLayout(false);
            this.m_ogrp_Selection.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void m_obtn_PickOne_Click(object sender, System.EventArgs e)
        {
            // These start values go to GetValues by reference, and the fields copy them only after
            // an OK result.
            System.String sCollectionName = "MP_SI_POINT";
            System.String sNet = "1";
            System.String sPanel = "1";
            System.String sSiNumber = "0";
            System.String sSubNumber = "0";

            CPickOne oPickOne = new CPickOne(m_oEnv, sCollectionName, false, (string[])null, false, false, m_oActivatingConditionsFor);
            oPickOne.UseEnum = sCollectionName;

            // Any result other than OK keeps the earlier selection, text and fields unchanged.
            if (oPickOne.GetValues(ref sNet, ref sPanel, ref sSiNumber, ref sSubNumber) == 
                DialogResult.OK)
            {
                m_oSelectedNode = oPickOne.SelectedTreeNode;
                if (m_oSelectedNode != null)
                {
                    m_otxt_ActivatingElement.Text = m_oSelectedNode.ToString();
                }
                else
                {
                    // Clearing the text disables OK through the text-changed handler.
                    m_otxt_ActivatingElement.Text = "";
                }

                m_sNet = sNet;
                m_sPanel = sPanel;
                m_sSiNumber = sSiNumber;
                m_sSubNumber = sSubNumber;
            }
        }

        /// <summary>
        /// Fetches the needed services from the environment, removes the old conditions, adds a
        /// RuleState node, then sets its ConditionState properties and notifies the dependency
        /// manager.
        /// </summary>
        public void AddActivatingConditions()
        {
            if (m_oSelectedNode != null)
            {
                System.Int32 iCounter = 0;
                CTreeNode oCurrentNode = null;
                CGenericNodeControl oNodeControl = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
                CAddition oAdditionClass = (BRATEZA.PanelConfig.Common.CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
                CDefaultNode oAdddDefNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.RuleState];
                CTreeNode oAddedNode = null;
                CTreeNode oConditionNode = null;
                CDependencyManager oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
                CAllConditionsDependency oAllConditionsDependency = (BRATEZA.PanelConfig.MagicPanelDependency.CAllConditionsDependency)oDependencyManager.GetDependencyObject(CMagicPanelNodeNames.AllConditions);

                // The counter moves only past kept children, so after a delete the next child is
                // read at the same index.
                while (iCounter < m_oActivatingConditionsFor.m_iNoOfSubNodes)
                {

                    oCurrentNode = m_oActivatingConditionsFor.GetNode(iCounter);
                    if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent ||
                        oCurrentNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
                    {
                        oNodeControl.DeleteNode(oCurrentNode);
                    }
                    else
                    {
                        iCounter++;
                    }
                }


                // The new RuleState node goes at the position equal to the child count after the
                // removals.
                oAdditionClass.AddNodes(m_oActivatingConditionsFor, m_oActivatingConditionsFor.LinkedTreeNode,
                    oAdddDefNode, 1, true, m_oActivatingConditionsFor.m_iNoOfSubNodes, true);
                  
                // The lookup is by the default node's name; it finds the node just added because
                // the loop above deleted every other RuleState child.
                oAddedNode = m_oActivatingConditionsFor.GetNode(oAdddDefNode.m_sNodeName);
                oConditionNode = oAddedNode.GetNode(CMagicPanelNodeNames.ConditionState);

                if (oConditionNode != null)
                {
                    System.String sOldValue = null;
                    ArrayList oPropertyNameList = new ArrayList();
                    ArrayList oPropertyValueList = new ArrayList();
                    // Captures the property names before any edits, and the name list is handed to
                    // OnUpdateOfProperties below.
                    oConditionNode.CopyAllProperties(oPropertyNameList, oPropertyValueList);

                    // Property names are looked up through environment resources instead of being
                    // written as literals.
                    oConditionNode.SetPropertyValue(m_oEnv.GetResource(64607), m_sSiNumber);
                    oConditionNode.SetPropertyValue(m_oEnv.GetResource(64608), m_sSubNumber);

                    // A zone is swapped for its first assigned node. A zone with no assigned nodes
                    // leaves null, and null is then passed to GetDefaultValue.
                    if (m_oSelectedNode.GetNodeName() == CMagicPanelNodeNames.Zone)
                    {
                        ArrayList oAssignedList = new ArrayList();
                        ArrayList oFreeList = new ArrayList();

                        CManagementDependencyBaseClass oManageDependency = 
                            (BRATEZA.PanelConfig.MagicPanelDependency.CManagementDependencyBaseClass)oDependencyManager.GetDependencyObject(
                            CMagicPanelNodeNames.Zone);

                        oManageDependency.GetAssignedAndFreeNodes(oAssignedList, oFreeList, m_oSelectedNode);

                        if (oAssignedList.Count > 0)
                        {
                            m_oSelectedNode = (CTreeNode)oAssignedList[0];
                        }
                        else
                        {
                            m_oSelectedNode = null;
                        }
                    }

                    // The value comes from the all-conditions dependency for the selected node,
                    // after any zone substitution.
                    sOldValue = oAllConditionsDependency.GetDefaultValue(m_oSelectedNode);
                    oConditionNode.SetPropertyValue(m_oEnv.GetResource(64610), sOldValue);
                    
                    // Runs after all three properties are set, so the dependency manager sees the
                    // final values.
                    oDependencyManager.OnUpdateOfProperties(oConditionNode, oConditionNode.LinkedTreeNode, oPropertyNameList);
                }
            }
        }

        /// <summary>
        /// The conditions are applied before the dialog closes.
        /// </summary>
        private void m_oOk_Click(object sender, System.EventArgs e)
        {
            AddActivatingConditions();
            this.Close();
        }

        private void m_oCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void ActivatingConditionDialog_Load(object sender, System.EventArgs e)
        {
            // Replaces the resource title with the environment's general caption and clears the
            // selection box.
            this.Text = m_oEnv.m_sGeneralCaption;
            m_otxt_ActivatingElement.Text = "";
        }

        private void m_otxt_ActivatingElement_TextChanged(object sender, System.EventArgs e)
        {
            // An empty box means nothing has been picked, so OK is disabled.
            if (m_otxt_ActivatingElement.Text != "")
            {
                m_oOk.Enabled = true;
            }
            else
            {
                m_oOk.Enabled = false;
            }
        }

        private void CActivatingConditionDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
