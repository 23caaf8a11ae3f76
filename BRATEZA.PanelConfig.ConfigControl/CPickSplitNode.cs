/*
 * Shows a modal dialog that lists the sensor nodes found under a given bus node and returns the
 * one the user picks. When the form loads, it gathers those sensors through the helper class,
 * fills the combo box and titles the window with the bus node's text. Only the OK handler records
 * a choice, and GetNodeToSplit reads that choice after the modal call returns.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.ConfigControl
{
	public class CPickSplitNode : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		private System.Windows.Forms.Label m_olbl_split;
		private BRATEZA.UTIL.RPSComboBox m_ocmb_split;
		private System.Windows.Forms.Button m_obtn_OK;
		private System.Windows.Forms.Button m_obtn_cancel;

		private CTreeNode m_oLsnBusNode;
		/// <summary>
		/// Stays null unless OK is clicked with an item selected, so GetNodeToSplit returns null
		/// after Cancel or with an empty list.
		/// </summary>
		private CTreeNode m_oSelectedTreeNode;

		private ArrayList m_oSensorNodes;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CPickSplitNode(CEnvironmentClass oEnv, CTreeNode oLsnBusNode):base(oEnv)
		{
			InitializeComponent();
			m_oLsnBusNode = oLsnBusNode;
			m_oSelectedTreeNode = null;
			m_oSensorNodes = new ArrayList();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CPickSplitNode));
			this.m_olbl_split = new System.Windows.Forms.Label();
			this.m_ocmb_split = new BRATEZA.UTIL.RPSComboBox();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_olbl_split
			// 
			this.m_olbl_split.AccessibleDescription = resources.GetString("m_olbl_split.AccessibleDescription");
			this.m_olbl_split.AccessibleName = resources.GetString("m_olbl_split.AccessibleName");
			this.m_olbl_split.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_split.Anchor")));
			this.m_olbl_split.AutoSize = ((bool)(resources.GetObject("m_olbl_split.AutoSize")));
			this.m_olbl_split.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_split.Dock")));
			this.m_olbl_split.Enabled = ((bool)(resources.GetObject("m_olbl_split.Enabled")));
			this.m_olbl_split.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_split.Font")));
			this.m_olbl_split.ForeColor = System.Drawing.Color.Black;
			this.m_olbl_split.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_split.Image")));
			this.m_olbl_split.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_split.ImageAlign")));
			this.m_olbl_split.ImageIndex = ((int)(resources.GetObject("m_olbl_split.ImageIndex")));
			this.m_olbl_split.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_split.ImeMode")));
			this.m_olbl_split.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_split.Location")));
			this.m_olbl_split.Name = "m_olbl_split";
			this.m_olbl_split.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_split.RightToLeft")));
			this.m_olbl_split.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_split.Size")));
			this.m_olbl_split.TabIndex = ((int)(resources.GetObject("m_olbl_split.TabIndex")));
			this.m_olbl_split.Text = resources.GetString("m_olbl_split.Text");
			this.m_olbl_split.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_split.TextAlign")));
			this.m_olbl_split.Visible = ((bool)(resources.GetObject("m_olbl_split.Visible")));
			// 
			// m_ocmb_split
			// 
			this.m_ocmb_split.AccessibleDescription = resources.GetString("m_ocmb_split.AccessibleDescription");
			this.m_ocmb_split.AccessibleName = resources.GetString("m_ocmb_split.AccessibleName");
			this.m_ocmb_split.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_split.Anchor")));
			this.m_ocmb_split.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_split.BackgroundImage")));
			this.m_ocmb_split.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_split.Dock")));
			this.m_ocmb_split.DropDownStyle = ((System.Windows.Forms.ComboBoxStyle)(resources.GetObject("m_ocmb_split.DropDownStyle")));
			this.m_ocmb_split.Enabled = ((bool)(resources.GetObject("m_ocmb_split.Enabled")));
			this.m_ocmb_split.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_split.Font")));
			this.m_ocmb_split.ForeColor = System.Drawing.Color.Black;
			this.m_ocmb_split.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_split.ImeMode")));
			this.m_ocmb_split.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_split.IntegralHeight")));
			this.m_ocmb_split.ItemHeight = ((int)(resources.GetObject("m_ocmb_split.ItemHeight")));
			this.m_ocmb_split.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_split.Location")));
			this.m_ocmb_split.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_split.MaxDropDownItems")));
			this.m_ocmb_split.MaximumWidth = -1;
			this.m_ocmb_split.MaxLength = ((int)(resources.GetObject("m_ocmb_split.MaxLength")));
			this.m_ocmb_split.Name = "m_ocmb_split";
			this.m_ocmb_split.ResizeDropDownList = true;
			this.m_ocmb_split.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_split.RightToLeft")));
			this.m_ocmb_split.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_split.Size")));
			this.m_ocmb_split.TabIndex = ((int)(resources.GetObject("m_ocmb_split.TabIndex")));
			this.m_ocmb_split.Text = resources.GetString("m_ocmb_split.Text");
			this.m_ocmb_split.Visible = ((bool)(resources.GetObject("m_ocmb_split.Visible")));
			// 
			// m_obtn_cancel
			// 
			this.m_obtn_cancel.AccessibleDescription = resources.GetString("m_obtn_cancel.AccessibleDescription");
			this.m_obtn_cancel.AccessibleName = resources.GetString("m_obtn_cancel.AccessibleName");
			this.m_obtn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_cancel.Anchor")));
			this.m_obtn_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.BackgroundImage")));
			this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_cancel.Dock")));
			this.m_obtn_cancel.Enabled = ((bool)(resources.GetObject("m_obtn_cancel.Enabled")));
			this.m_obtn_cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_cancel.FlatStyle")));
			this.m_obtn_cancel.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_cancel.Font")));
			this.m_obtn_cancel.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.Image")));
			this.m_obtn_cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.ImageAlign")));
			this.m_obtn_cancel.ImageIndex = ((int)(resources.GetObject("m_obtn_cancel.ImageIndex")));
			this.m_obtn_cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_cancel.ImeMode")));
			this.m_obtn_cancel.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_cancel.Location")));
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			this.m_obtn_cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_cancel.RightToLeft")));
			this.m_obtn_cancel.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_cancel.Size")));
			this.m_obtn_cancel.TabIndex = ((int)(resources.GetObject("m_obtn_cancel.TabIndex")));
			this.m_obtn_cancel.Text = resources.GetString("m_obtn_cancel.Text");
			this.m_obtn_cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.TextAlign")));
			this.m_obtn_cancel.Visible = ((bool)(resources.GetObject("m_obtn_cancel.Visible")));
			// 
			// m_obtn_OK
			// 
			this.m_obtn_OK.AccessibleDescription = resources.GetString("m_obtn_OK.AccessibleDescription");
			this.m_obtn_OK.AccessibleName = resources.GetString("m_obtn_OK.AccessibleName");
			this.m_obtn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_OK.Anchor")));
			this.m_obtn_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_OK.BackgroundImage")));
			this.m_obtn_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_OK.Dock")));
			this.m_obtn_OK.Enabled = ((bool)(resources.GetObject("m_obtn_OK.Enabled")));
			this.m_obtn_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_OK.FlatStyle")));
			this.m_obtn_OK.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_OK.Font")));
			this.m_obtn_OK.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_OK.Image")));
			this.m_obtn_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_OK.ImageAlign")));
			this.m_obtn_OK.ImageIndex = ((int)(resources.GetObject("m_obtn_OK.ImageIndex")));
			this.m_obtn_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_OK.ImeMode")));
			this.m_obtn_OK.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_OK.Location")));
			this.m_obtn_OK.Name = "m_obtn_OK";
			this.m_obtn_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_OK.RightToLeft")));
			this.m_obtn_OK.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_OK.Size")));
			this.m_obtn_OK.TabIndex = ((int)(resources.GetObject("m_obtn_OK.TabIndex")));
			this.m_obtn_OK.Text = resources.GetString("m_obtn_OK.Text");
			this.m_obtn_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_OK.TextAlign")));
			this.m_obtn_OK.Visible = ((bool)(resources.GetObject("m_obtn_OK.Visible")));
			this.m_obtn_OK.Click += new System.EventHandler(this.m_obtn_OK_Click);
			// 
			// CPickSplitNode
			// 
			this.AcceptButton = this.m_obtn_OK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_obtn_cancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_obtn_OK);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_ocmb_split);
			this.Controls.Add(this.m_olbl_split);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CPickSplitNode";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.CPickSplitNode_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Implementation

		private void CPickSplitNode_Load(object sender, System.EventArgs e)
		{
			// Cleared first so the list holds only the nodes the helper gathers below the bus
			// node.
			m_oSensorNodes.Clear();
			m_oHelperClass.GetAllOfSpecificType(m_oSensorNodes, m_oLsnBusNode, CMagicPanelNodeNames.AllSensors, false);

			CTreeNode oTNode;
			foreach(object obj in m_oSensorNodes)
			{
				oTNode = (CTreeNode) obj;
				m_ocmb_split.Items.Add(oTNode);
			}
			if (m_ocmb_split.Items.Count > 0)
			{
				// Preselects the first sensor so OK returns a node without an explicit choice;
				// with no sensors nothing is selected.
				m_ocmb_split.SelectedIndex = 0;
			}

			this.Text = m_oLsnBusNode.ToString();
			
		}

		private void m_obtn_OK_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when the list is empty, which leaves the result null.
			if (m_ocmb_split.SelectedIndex >= 0)
			{
				m_oSelectedTreeNode = (CTreeNode) m_ocmb_split.SelectedItem;
			}

			this.DialogResult = DialogResult.OK;
		}

		#endregion Implementation

		public CTreeNode GetNodeToSplit()
		{
			// Blocks until OK or Cancel closes the dialog; the Load handler fills the list during
			// this call.
			this.ShowDialog();

			return m_oSelectedTreeNode;
		}
	}
}
