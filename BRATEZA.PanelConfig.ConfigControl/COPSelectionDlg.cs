/*
 * Lets the user pick, from a node list that the environment supplies under the NewOutputs key,
 * which nodes to record on their Set32 nodes. On load the list is sorted and shown with every item
 * checked, and parent info is switched on in node display names; closing switches it off and
 * empties the list. On OK, consecutive checked nodes are grouped by the Set32 node that the zone
 * dependency returns for each. Each group's logical addresses are then appended to that Set32
 * node's multi-valued property. IsValidNode is a static test that can be used without an instance
 * of the dialog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;


namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Summary description for COPSelectionDlg.
	/// </summary>
	public class COPSelectionDlg : CGeneralForm
	{
		private CheckedListBox m_ochklst_ops;
		private Button m_obtn_ClearAll;
		private Button m_obtn_CheckAll;
		private Button m_obtn_cancel;
		private Button m_obtn_OK;
		private Label m_olbl_Msg;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;
		/// <summary>
		/// Refers to the same list object that Load reads from the environment, so clearing it on
		/// Closing empties that object rather than a copy. It is null when the environment held no
		/// ArrayList.
		/// </summary>
		private ArrayList m_oAllNodes;

		public COPSelectionDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public COPSelectionDlg(CEnvironmentClass oEnv) : base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(COPSelectionDlg));
			this.m_ochklst_ops = new System.Windows.Forms.CheckedListBox();
			this.m_obtn_ClearAll = new System.Windows.Forms.Button();
			this.m_obtn_CheckAll = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_obtn_OK = new System.Windows.Forms.Button();
			this.m_olbl_Msg = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_ochklst_ops
			// 
			this.m_ochklst_ops.AccessibleDescription = resources.GetString("m_ochklst_ops.AccessibleDescription");
			this.m_ochklst_ops.AccessibleName = resources.GetString("m_ochklst_ops.AccessibleName");
			this.m_ochklst_ops.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ochklst_ops.Anchor")));
			this.m_ochklst_ops.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ochklst_ops.BackgroundImage")));
			this.m_ochklst_ops.CheckOnClick = true;
			this.m_ochklst_ops.ColumnWidth = ((int)(resources.GetObject("m_ochklst_ops.ColumnWidth")));
			this.m_ochklst_ops.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ochklst_ops.Dock")));
			this.m_ochklst_ops.Enabled = ((bool)(resources.GetObject("m_ochklst_ops.Enabled")));
			this.m_ochklst_ops.Font = ((System.Drawing.Font)(resources.GetObject("m_ochklst_ops.Font")));
			this.m_ochklst_ops.HorizontalExtent = ((int)(resources.GetObject("m_ochklst_ops.HorizontalExtent")));
			this.m_ochklst_ops.HorizontalScrollbar = ((bool)(resources.GetObject("m_ochklst_ops.HorizontalScrollbar")));
			this.m_ochklst_ops.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ochklst_ops.ImeMode")));
			this.m_ochklst_ops.IntegralHeight = ((bool)(resources.GetObject("m_ochklst_ops.IntegralHeight")));
			this.m_ochklst_ops.Location = ((System.Drawing.Point)(resources.GetObject("m_ochklst_ops.Location")));
			this.m_ochklst_ops.Name = "m_ochklst_ops";
			this.m_ochklst_ops.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ochklst_ops.RightToLeft")));
			this.m_ochklst_ops.ScrollAlwaysVisible = ((bool)(resources.GetObject("m_ochklst_ops.ScrollAlwaysVisible")));
			this.m_ochklst_ops.Size = ((System.Drawing.Size)(resources.GetObject("m_ochklst_ops.Size")));
			this.m_ochklst_ops.TabIndex = ((int)(resources.GetObject("m_ochklst_ops.TabIndex")));
			this.m_ochklst_ops.Visible = ((bool)(resources.GetObject("m_ochklst_ops.Visible")));
			// 
			// m_obtn_ClearAll
			// 
			this.m_obtn_ClearAll.AccessibleDescription = resources.GetString("m_obtn_ClearAll.AccessibleDescription");
			this.m_obtn_ClearAll.AccessibleName = resources.GetString("m_obtn_ClearAll.AccessibleName");
			this.m_obtn_ClearAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_ClearAll.Anchor")));
			this.m_obtn_ClearAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_ClearAll.BackgroundImage")));
			this.m_obtn_ClearAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_ClearAll.Dock")));
			this.m_obtn_ClearAll.Enabled = ((bool)(resources.GetObject("m_obtn_ClearAll.Enabled")));
			this.m_obtn_ClearAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_ClearAll.FlatStyle")));
			this.m_obtn_ClearAll.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_ClearAll.Font")));
			this.m_obtn_ClearAll.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_ClearAll.Image")));
			this.m_obtn_ClearAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ClearAll.ImageAlign")));
			this.m_obtn_ClearAll.ImageIndex = ((int)(resources.GetObject("m_obtn_ClearAll.ImageIndex")));
			this.m_obtn_ClearAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_ClearAll.ImeMode")));
			this.m_obtn_ClearAll.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_ClearAll.Location")));
			this.m_obtn_ClearAll.Name = "m_obtn_ClearAll";
			this.m_obtn_ClearAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_ClearAll.RightToLeft")));
			this.m_obtn_ClearAll.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_ClearAll.Size")));
			this.m_obtn_ClearAll.TabIndex = ((int)(resources.GetObject("m_obtn_ClearAll.TabIndex")));
			this.m_obtn_ClearAll.Text = resources.GetString("m_obtn_ClearAll.Text");
			this.m_obtn_ClearAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ClearAll.TextAlign")));
			this.m_obtn_ClearAll.Visible = ((bool)(resources.GetObject("m_obtn_ClearAll.Visible")));
			this.m_obtn_ClearAll.Click += new System.EventHandler(this.m_obtn_ClearAll_Click);
			// 
			// m_obtn_CheckAll
			// 
			this.m_obtn_CheckAll.AccessibleDescription = resources.GetString("m_obtn_CheckAll.AccessibleDescription");
			this.m_obtn_CheckAll.AccessibleName = resources.GetString("m_obtn_CheckAll.AccessibleName");
			this.m_obtn_CheckAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_CheckAll.Anchor")));
			this.m_obtn_CheckAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_CheckAll.BackgroundImage")));
			this.m_obtn_CheckAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_CheckAll.Dock")));
			this.m_obtn_CheckAll.Enabled = ((bool)(resources.GetObject("m_obtn_CheckAll.Enabled")));
			this.m_obtn_CheckAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_CheckAll.FlatStyle")));
			this.m_obtn_CheckAll.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_CheckAll.Font")));
			this.m_obtn_CheckAll.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_CheckAll.Image")));
			this.m_obtn_CheckAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_CheckAll.ImageAlign")));
			this.m_obtn_CheckAll.ImageIndex = ((int)(resources.GetObject("m_obtn_CheckAll.ImageIndex")));
			this.m_obtn_CheckAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_CheckAll.ImeMode")));
			this.m_obtn_CheckAll.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_CheckAll.Location")));
			this.m_obtn_CheckAll.Name = "m_obtn_CheckAll";
			this.m_obtn_CheckAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_CheckAll.RightToLeft")));
			this.m_obtn_CheckAll.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_CheckAll.Size")));
			this.m_obtn_CheckAll.TabIndex = ((int)(resources.GetObject("m_obtn_CheckAll.TabIndex")));
			this.m_obtn_CheckAll.Tag = "";
			this.m_obtn_CheckAll.Text = resources.GetString("m_obtn_CheckAll.Text");
			this.m_obtn_CheckAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_CheckAll.TextAlign")));
			this.m_obtn_CheckAll.Visible = ((bool)(resources.GetObject("m_obtn_CheckAll.Visible")));
			this.m_obtn_CheckAll.Click += new System.EventHandler(this.m_obtn_CheckAll_Click);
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
			this.m_obtn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
			// m_olbl_Msg
			// 
			this.m_olbl_Msg.AccessibleDescription = resources.GetString("m_olbl_Msg.AccessibleDescription");
			this.m_olbl_Msg.AccessibleName = resources.GetString("m_olbl_Msg.AccessibleName");
			this.m_olbl_Msg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Msg.Anchor")));
			this.m_olbl_Msg.AutoSize = ((bool)(resources.GetObject("m_olbl_Msg.AutoSize")));
			this.m_olbl_Msg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Msg.Dock")));
			this.m_olbl_Msg.Enabled = ((bool)(resources.GetObject("m_olbl_Msg.Enabled")));
			this.m_olbl_Msg.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Msg.Font")));
			this.m_olbl_Msg.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Msg.Image")));
			this.m_olbl_Msg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Msg.ImageAlign")));
			this.m_olbl_Msg.ImageIndex = ((int)(resources.GetObject("m_olbl_Msg.ImageIndex")));
			this.m_olbl_Msg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Msg.ImeMode")));
			this.m_olbl_Msg.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Msg.Location")));
			this.m_olbl_Msg.Name = "m_olbl_Msg";
			this.m_olbl_Msg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Msg.RightToLeft")));
			this.m_olbl_Msg.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Msg.Size")));
			this.m_olbl_Msg.TabIndex = ((int)(resources.GetObject("m_olbl_Msg.TabIndex")));
			this.m_olbl_Msg.Text = resources.GetString("m_olbl_Msg.Text");
			this.m_olbl_Msg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Msg.TextAlign")));
			this.m_olbl_Msg.Visible = ((bool)(resources.GetObject("m_olbl_Msg.Visible")));
			// 
			// COPSelectionDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_olbl_Msg);
			this.Controls.Add(this.m_obtn_ClearAll);
			this.Controls.Add(this.m_obtn_CheckAll);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_obtn_OK);
			this.Controls.Add(this.m_ochklst_ops);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "COPSelectionDlg";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.COPSelectionDlg_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(COPSelectionDlg_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// A group is written when the Set32 node changes between consecutive checked items. For
		/// example, with n1 and n2 under A and n3 under B: A's existing values are loaded and id1
		/// and id2 are appended. A is rewritten when n3 arrives, then B is loaded, id3 is appended,
		/// and B is written after the loop. Exceptions are only shown in a message box, and when
		/// the dialog is shown modally the button's DialogResult still closes it with OK.
		/// </summary>
		private void m_obtn_OK_Click(object sender, EventArgs e)
		{
			try
			{
				CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();

				if (m_ochklst_ops.CheckedItems.Count > 0)
				{
					CTreeNode oFirstNode = null;
					CTreeNode oSet32NodeToDFaultTo = null;
					ArrayList oAllOutputNames = new ArrayList();

					// Name of the multi-valued property that is read and rewritten on each Set32
					// node.
					string strPropName = m_oEnv.GetResource(63902);

					CMagicPanelDependencyManager oDepManager = (CMagicPanelDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
					CZoneAreaDependency oZoneDependency = (CZoneAreaDependency)oDepManager.GetDependencyObject(CMagicPanelNodeNames.Area);
					foreach (CTreeNode oNode in this.m_ochklst_ops.CheckedItems)
					{
						string strNodeID = oHelper.GetLogAddrFromNode(oNode, m_oEnv, false, true);
						oSet32NodeToDFaultTo = oZoneDependency.GetSet32Node(oNode);
						
						// On entering a new group, the previous group's list is written out first.
						// The list is then seeded with the new Set32 node's current values, so
						// existing entries are kept and appended to rather than replaced.
						if (oSet32NodeToDFaultTo != oFirstNode)
						{
							if (oFirstNode != null)
							{
								if (oAllOutputNames.Count > 0)
								{
									oFirstNode.ClearMultipleProperties(strPropName);
									oFirstNode.SetMultiplePropertyValues(strPropName, oAllOutputNames);
								}
							}

							oFirstNode = oSet32NodeToDFaultTo;
							oAllOutputNames.Clear();

							if (oFirstNode != null)
							{
								oFirstNode.GetMultiplePropertyValues(strPropName, oAllOutputNames);
							}							
						}

						// Checked items whose Set32 node is null add nothing to any group.
						if ((oAllOutputNames != null)&&(oSet32NodeToDFaultTo != null))
						{
							oAllOutputNames.Add(strNodeID);
						}
					}

					// Writes the last group, which the loop only flushes on a change of Set32
					// node.
					if (oSet32NodeToDFaultTo != null)
					{
						if (oAllOutputNames.Count > 0)
						{
							oSet32NodeToDFaultTo.ClearMultipleProperties(strPropName);
							oSet32NodeToDFaultTo.SetMultiplePropertyValues(strPropName, oAllOutputNames);
						}
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
			}
		}

		/// <summary>
		/// Load also calls this with null arguments, so the dialog starts with every item checked.
		/// </summary>
		private void m_obtn_CheckAll_Click(object sender, EventArgs e)
		{
			for(int i=0;i<m_ochklst_ops.Items.Count;i++)
			{
				this.m_ochklst_ops.SetItemChecked(i,true);
			}
		}

		private void m_obtn_ClearAll_Click(object sender, EventArgs e)
		{
			for(int i=0;i<m_ochklst_ops.Items.Count;i++)
			{
				this.m_ochklst_ops.SetItemChecked(i,false);
			}
		}

		private void COPSelectionDlg_Load(object sender, EventArgs e)
		{
			// Update icon
			CGenericFrmPanelView oPanelView = (CGenericFrmPanelView)this.m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
			try
			{
				if ((oPanelView != null)&&(oPanelView.Icon != null))
				{
					Icon = oPanelView.Icon;
				}
			}
			catch (Exception)
			{
			}

            // Anything other than an ArrayList, including null, closes the dialog straight away
            // with an empty list.
            System.Object oUnusedNodes = this.m_oEnv.GetObject(CEnvironmentClassKeys.NewOutputs);
			if (oUnusedNodes is ArrayList)
			{
                this.m_oAllNodes = (ArrayList)oUnusedNodes;

                // The flag is static, so it applies outside this dialog too until Closing sets it
                // back to false.
                CTreeNode.ShowParentInfoInDisplayName = true;
                try
                {
                	// If the sort fails, the error is ignored and items are listed in whatever
                	// order the list holds.
                	m_oAllNodes.Sort(0, m_oAllNodes.Count, new CTreeNodeComparator(m_oEnv));
                }
                catch
                {		
                }
                foreach (CTreeNode oNode in m_oAllNodes)
				{
					m_ochklst_ops.Items.Add(oNode);
				}
                m_obtn_CheckAll_Click(null, null);
			}
			else
			{
				this.m_oAllNodes = null;
				Close();
			}
		}

		/// <summary>
		/// Returns true for an RS232-connected node only when its RS232 dependency reports at least
		/// one assigned node. For any other node, it returns true only when the property named by
		/// resource 20005 converts to an integer above zero. If the type check throws, the node
		/// takes the non-RS232 path; if the dependency lookup fails, the result is false.
		/// </summary>
		public static bool IsValidNode(CTreeNode oNode, CEnvironmentClass oEnv)
		{
			bool bIsRS232 = false;
			try
			{
				bIsRS232 = oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.ConnectedToRS232);
			}
			catch (Exception)
			{
				bIsRS232 = false;
			}

			if (bIsRS232)
			{
				CDependencyManager oDepManager = (CDependencyManager)oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey); 
				CRS232ConnectedBaseDependency oRS232Dependency;
				try
				{
					oRS232Dependency = (CRS232ConnectedBaseDependency)oDepManager.GetDependencyObject(oNode.GetNodeName());
				}
				catch (Exception)
				{
					oRS232Dependency = null;
				}
				if (oRS232Dependency != null)
				{
					ArrayList oFreeNodes = new ArrayList();
					ArrayList oUsedNodes = new ArrayList();
					oRS232Dependency.GetAssignedAndFreeNodes(oUsedNodes, oFreeNodes, oNode);
					if (oUsedNodes.Count > 0)
					{
						return true;
					}
				}
			}
			else
			{
				int iFaultyInput = CBasicHelperClass.ConvertToInt(oNode.GetPropertyValue(oEnv.GetResource(20005)));
				if (iFaultyInput > 0)
				{
					return true;
				}
			}
			return false;
		}

		private void COPSelectionDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Resets the display-name flag set in Load; this is harmless when Load closed early
			// without setting it.
			CTreeNode.ShowParentInfoInDisplayName = false;
			try
			{
				if (this.m_oAllNodes != null)
				{
					this.m_oAllNodes.Clear();
					this.m_oAllNodes = null;
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
