/*
 * Modal list dialog for picking one language. The caller assigns Cultures, and the list shows each
 * culture's native name in array order. After OK or a double-click, the caller reads
 * SelectedCulture, which maps the list index back into the array.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

namespace MPTerminal
{
	/// <summary>
	/// Dialog for selecting the user interface language.
	/// </summary>
	internal class SelectCultureForm : System.Windows.Forms.Form
	{
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.ListBox culturesListBox;

    private CultureInfo[] _cultures;
    // Required designer variable.
    private System.ComponentModel.Container components = null;
    #region Construction and Initialization
	public SelectCultureForm()
	{
		// Required when using the Windows Forms Designer
		InitializeComponent();
	}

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

    private void InitializeComponent()
    {
      this.okButton = new System.Windows.Forms.Button();
      this.cancelButton = new System.Windows.Forms.Button();
      this.culturesListBox = new System.Windows.Forms.ListBox();
      this.SuspendLayout();
      // 
      // okButton
      // 
      this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Location = new System.Drawing.Point(72, 168);
      this.okButton.Name = "okButton";
      this.okButton.TabIndex = 0;
      this.okButton.Text = "OK";
      // 
      // cancelButton
      // 
      this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Location = new System.Drawing.Point(160, 168);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.TabIndex = 1;
      this.cancelButton.Text = "Cancel";
      // 
      // culturesListBox
      // 
      this.culturesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.culturesListBox.Location = new System.Drawing.Point(8, 24);
      this.culturesListBox.Name = "culturesListBox";
      this.culturesListBox.Size = new System.Drawing.Size(232, 121);
      this.culturesListBox.TabIndex = 2;
      this.culturesListBox.DoubleClick += new System.EventHandler(this.culturesListBox_DoubleClick);
      // 
      // SelectCultureForm
      // 
      this.AcceptButton = this.okButton;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(248, 205);
      this.Controls.Add(this.culturesListBox);
      this.Controls.Add(this.cancelButton);
      this.Controls.Add(this.okButton);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(192, 136);
      this.Name = "SelectCultureForm";
      this.ShowInTaskbar = false;
      this.Text = "Select language";
      this.ResumeLayout(false);
    }
    #endregion

    /// <summary>
    /// Needs a non-empty array, because selecting index 0 on an empty list throws; the first
    /// culture is preselected.
    /// </summary>
    public CultureInfo[] Cultures 
    {
      set 
      {
        _cultures = value;
        foreach(CultureInfo ci in _cultures)
        {
          culturesListBox.Items.Add(ci.NativeName);
        }
        culturesListBox.SelectedIndex = 0;
      }
    }

    public CultureInfo SelectedCulture 
    {
      get 
      {
        return _cultures[culturesListBox.SelectedIndex];
      }
    }

    /// <summary>
    /// Setting DialogResult closes a modal dialog just as pressing OK does.
    /// </summary>
    private void culturesListBox_DoubleClick(object sender, System.EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
    }
  }
}
