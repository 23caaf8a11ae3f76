/*
 * A fixed-size dialog with no control box that shows a progress bar in one group box and a text
 * label in another. Every layout and text value comes from the form's resource file. Callers drive
 * the bar and the label through the public fields. When the form loads, an empty label is filled
 * with resource 90057 from the environment object.
 */
namespace BRATEZA.PanelConfig.Common
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class CProgressBar : Form
    {
        public ProgressBar m_oProgressBar;
        private Container components = null;
        private GroupBox m_oGroupBox;
        private GroupBox m_oOperationPerformed;
        public Label m_oOperationToBePerformed;
        protected CEnvironmentClass m_oEnv;


        /// <summary>
        /// With this constructor m_oEnv stays null, so the label text must be set before the form
        /// is shown, or the Load handler will use the missing environment.
        /// </summary>
        public CProgressBar()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        public CProgressBar(CEnvironmentClass Env)
        {
            this.m_oEnv = Env;
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CProgressBar));
            this.m_oProgressBar = new System.Windows.Forms.ProgressBar();
            this.m_oGroupBox = new System.Windows.Forms.GroupBox();
            this.m_oOperationPerformed = new System.Windows.Forms.GroupBox();
            this.m_oOperationToBePerformed = new System.Windows.Forms.Label();
            this.m_oGroupBox.SuspendLayout();
            this.m_oOperationPerformed.SuspendLayout();
            this.SuspendLayout();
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
            // m_oGroupBox
            // 
            this.m_oGroupBox.AccessibleDescription = resources.GetString("m_oGroupBox.AccessibleDescription");
            this.m_oGroupBox.AccessibleName = resources.GetString("m_oGroupBox.AccessibleName");
            this.m_oGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oGroupBox.Anchor")));
            this.m_oGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oGroupBox.BackgroundImage")));
            this.m_oGroupBox.Controls.Add(this.m_oProgressBar);
            this.m_oGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oGroupBox.Dock")));
            this.m_oGroupBox.Enabled = ((bool)(resources.GetObject("m_oGroupBox.Enabled")));
            this.m_oGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_oGroupBox.Font")));
            this.m_oGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oGroupBox.ImeMode")));
            this.m_oGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_oGroupBox.Location")));
            this.m_oGroupBox.Name = "m_oGroupBox";
            this.m_oGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oGroupBox.RightToLeft")));
            this.m_oGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_oGroupBox.Size")));
            this.m_oGroupBox.TabIndex = ((int)(resources.GetObject("m_oGroupBox.TabIndex")));
            this.m_oGroupBox.TabStop = false;
            this.m_oGroupBox.Text = resources.GetString("m_oGroupBox.Text");
            this.m_oGroupBox.Visible = ((bool)(resources.GetObject("m_oGroupBox.Visible")));
            // 
            // m_oOperationPerformed
            // 
            this.m_oOperationPerformed.AccessibleDescription = resources.GetString("m_oOperationPerformed.AccessibleDescription");
            this.m_oOperationPerformed.AccessibleName = resources.GetString("m_oOperationPerformed.AccessibleName");
            this.m_oOperationPerformed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOperationPerformed.Anchor")));
            this.m_oOperationPerformed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOperationPerformed.BackgroundImage")));
            this.m_oOperationPerformed.Controls.Add(this.m_oOperationToBePerformed);
            this.m_oOperationPerformed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOperationPerformed.Dock")));
            this.m_oOperationPerformed.Enabled = ((bool)(resources.GetObject("m_oOperationPerformed.Enabled")));
            this.m_oOperationPerformed.Font = ((System.Drawing.Font)(resources.GetObject("m_oOperationPerformed.Font")));
            this.m_oOperationPerformed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOperationPerformed.ImeMode")));
            this.m_oOperationPerformed.Location = ((System.Drawing.Point)(resources.GetObject("m_oOperationPerformed.Location")));
            this.m_oOperationPerformed.Name = "m_oOperationPerformed";
            this.m_oOperationPerformed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOperationPerformed.RightToLeft")));
            this.m_oOperationPerformed.Size = ((System.Drawing.Size)(resources.GetObject("m_oOperationPerformed.Size")));
            this.m_oOperationPerformed.TabIndex = ((int)(resources.GetObject("m_oOperationPerformed.TabIndex")));
            this.m_oOperationPerformed.TabStop = false;
            this.m_oOperationPerformed.Text = resources.GetString("m_oOperationPerformed.Text");
            this.m_oOperationPerformed.Visible = ((bool)(resources.GetObject("m_oOperationPerformed.Visible")));
            // 
            // m_oOperationToBePerformed
            // 
            this.m_oOperationToBePerformed.AccessibleDescription = resources.GetString("m_oOperationToBePerformed.AccessibleDescription");
            this.m_oOperationToBePerformed.AccessibleName = resources.GetString("m_oOperationToBePerformed.AccessibleName");
            this.m_oOperationToBePerformed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOperationToBePerformed.Anchor")));
            this.m_oOperationToBePerformed.AutoSize = ((bool)(resources.GetObject("m_oOperationToBePerformed.AutoSize")));
            this.m_oOperationToBePerformed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOperationToBePerformed.Dock")));
            this.m_oOperationToBePerformed.Enabled = ((bool)(resources.GetObject("m_oOperationToBePerformed.Enabled")));
            this.m_oOperationToBePerformed.Font = ((System.Drawing.Font)(resources.GetObject("m_oOperationToBePerformed.Font")));
            this.m_oOperationToBePerformed.Image = ((System.Drawing.Image)(resources.GetObject("m_oOperationToBePerformed.Image")));
            this.m_oOperationToBePerformed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOperationToBePerformed.ImageAlign")));
            this.m_oOperationToBePerformed.ImageIndex = ((int)(resources.GetObject("m_oOperationToBePerformed.ImageIndex")));
            this.m_oOperationToBePerformed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOperationToBePerformed.ImeMode")));
            this.m_oOperationToBePerformed.Location = ((System.Drawing.Point)(resources.GetObject("m_oOperationToBePerformed.Location")));
            this.m_oOperationToBePerformed.Name = "m_oOperationToBePerformed";
            this.m_oOperationToBePerformed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOperationToBePerformed.RightToLeft")));
            this.m_oOperationToBePerformed.Size = ((System.Drawing.Size)(resources.GetObject("m_oOperationToBePerformed.Size")));
            this.m_oOperationToBePerformed.TabIndex = ((int)(resources.GetObject("m_oOperationToBePerformed.TabIndex")));
            this.m_oOperationToBePerformed.Text = resources.GetString("m_oOperationToBePerformed.Text");
            this.m_oOperationToBePerformed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOperationToBePerformed.TextAlign")));
            this.m_oOperationToBePerformed.Visible = ((bool)(resources.GetObject("m_oOperationToBePerformed.Visible")));
            // 
            // CProgressBar
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.ControlBox = false;
            this.Controls.Add(this.m_oOperationPerformed);
            this.Controls.Add(this.m_oGroupBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "CProgressBar";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.CProgressBar_Load);
            this.m_oGroupBox.ResumeLayout(false);
            this.m_oOperationPerformed.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Events

        protected virtual void CProgressBar_Load(Object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Only an empty label gets the default text, so text a caller sets before showing the
            // form is kept.
            if (this.m_oOperationToBePerformed.Text == "")
            {
                this.m_oOperationToBePerformed.Text = this.m_oEnv.GetResource(90057);
            }
            this.ResumeLayout(false);
            // Refresh repaints the form and its children at once, so the new text shows without
            // waiting for the message loop.
            this.Refresh();
        }
        #endregion
    }
}
