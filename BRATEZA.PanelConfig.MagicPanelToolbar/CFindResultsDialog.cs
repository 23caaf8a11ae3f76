/*
 * Shows search results as rows in a read-only grid and lets the user open or jump to each found
 * tree node. Construct it with the environment, then call ShowFindResultsDialog: it sorts the
 * nodes, fills the table and shows the form modally. On Load, the column titles are localized and
 * the space between the two group boxes is stored for Resize to use. Double-clicking a row opens
 * that node's own dialog and refreshes its name. Goto selects the node's linked tree-view node,
 * sets the CloseFindDialog flag and closes the form through the OK button.
 */
#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;


#endregion

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	/// <summary>
	/// Summary description for FindResultsDialog.
	/// </summary>
	public class CFindResultsDialog:CGeneralForm
	{
		#region Fields
		private CGenericNodeControl m_oNodeControl;
		private CRPSGridView m_oDataGrid;
		private DataSet m_odataSet;
		private DataColumn m_oNode;
		private DataColumn m_oType;
		private DataColumn m_oParent;
		private DataColumn m_oNodeReference;
		private DataTable m_oFoundNodes;
		private System.Windows.Forms.Button m_ocmdOK;
		private System.Windows.Forms.Button m_ocmdHelp;
		private GroupBox m_oNodesFound;
		protected string m_sHelpKeyWord;
		protected System.Windows.Forms.HelpProvider m_oHelpProvider;		
		private GroupBox m_ogrp_Buttons;
		private Button m_obtn_Goto;
		/// <summary>
		/// Becomes true only when Goto finds a linked node, so callers can read CloseFindDialog
		/// after ShowDialog returns.
		/// </summary>
		private bool m_bCloseFindDialog;
		private System.ComponentModel.Container components = null;
		#endregion
		#region Properties

		public bool CloseFindDialog
		{
			get
			{
				return m_bCloseFindDialog;
			}		
		}
		#endregion
		#region Constructors

		/// <summary>
		/// Public constructor
		/// </summary>
		public CFindResultsDialog()
		{
			InitializeComponent();			
		}
		public CFindResultsDialog (CEnvironmentClass Env):base(Env)
		{
			m_sHelpKeyWord = "Administration";
			m_oEnv = Env;			
			// Only the double-click handler uses this node control, to open the edit dialog for a
			// result.
			m_oNodeControl= (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
			InitializeComponent();
			m_bCloseFindDialog = false;
		}
		#endregion
		#region Methods

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{				
				m_oNodeControl = null;
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CFindResultsDialog));
			this.m_oNodesFound = new System.Windows.Forms.GroupBox();
			this.m_oDataGrid = new BRATEZA.UTIL.CRPSGridView();
			this.m_odataSet = new System.Data.DataSet();
			this.m_oFoundNodes = new System.Data.DataTable();
			this.m_oNode = new System.Data.DataColumn();
			this.m_oType = new System.Data.DataColumn();
			this.m_oParent = new System.Data.DataColumn();
			this.m_oNodeReference = new System.Data.DataColumn();
			this.m_ocmdOK = new System.Windows.Forms.Button();
			this.m_ocmdHelp = new System.Windows.Forms.Button();
			this.m_oHelpProvider = new System.Windows.Forms.HelpProvider();
			this.m_ogrp_Buttons = new System.Windows.Forms.GroupBox();
			this.m_obtn_Goto = new System.Windows.Forms.Button();
			this.m_oNodesFound.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_odataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oFoundNodes)).BeginInit();
			this.m_ogrp_Buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oNodesFound
			// 
			this.m_oNodesFound.AccessibleDescription = resources.GetString("m_oNodesFound.AccessibleDescription");
			this.m_oNodesFound.AccessibleName = resources.GetString("m_oNodesFound.AccessibleName");
			this.m_oNodesFound.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oNodesFound.Anchor")));
			this.m_oNodesFound.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oNodesFound.BackgroundImage")));
			this.m_oNodesFound.Controls.Add(this.m_oDataGrid);
			this.m_oNodesFound.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oNodesFound.Dock")));
			this.m_oNodesFound.Enabled = ((bool)(resources.GetObject("m_oNodesFound.Enabled")));
			this.m_oNodesFound.Font = ((System.Drawing.Font)(resources.GetObject("m_oNodesFound.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oNodesFound, resources.GetString("m_oNodesFound.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oNodesFound, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oNodesFound.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oNodesFound, resources.GetString("m_oNodesFound.HelpString"));
			this.m_oNodesFound.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oNodesFound.ImeMode")));
			this.m_oNodesFound.Location = ((System.Drawing.Point)(resources.GetObject("m_oNodesFound.Location")));
			this.m_oNodesFound.Name = "m_oNodesFound";
			this.m_oNodesFound.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oNodesFound.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oNodesFound, ((bool)(resources.GetObject("m_oNodesFound.ShowHelp"))));
			this.m_oNodesFound.Size = ((System.Drawing.Size)(resources.GetObject("m_oNodesFound.Size")));
			this.m_oNodesFound.TabIndex = ((int)(resources.GetObject("m_oNodesFound.TabIndex")));
			this.m_oNodesFound.TabStop = false;
			this.m_oNodesFound.Text = resources.GetString("m_oNodesFound.Text");
			this.m_oNodesFound.Visible = ((bool)(resources.GetObject("m_oNodesFound.Visible")));
			// 
			// m_oDataGrid
			// 
			this.m_oDataGrid.AccessibleDescription = resources.GetString("m_oDataGrid.AccessibleDescription");
			this.m_oDataGrid.AccessibleName = resources.GetString("m_oDataGrid.AccessibleName");
			this.m_oDataGrid.AllowSorting = false;
			this.m_oDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oDataGrid.Anchor")));
			this.m_oDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_oDataGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oDataGrid.BackgroundImage")));
			this.m_oDataGrid.CaptionFont = ((System.Drawing.Font)(resources.GetObject("m_oDataGrid.CaptionFont")));
			this.m_oDataGrid.CaptionText = resources.GetString("m_oDataGrid.CaptionText");
			this.m_oDataGrid.CaptionVisible = false;
			this.m_oDataGrid.DataMember = "m_oFoundNodes";
			this.m_oDataGrid.DataSource = this.m_odataSet;
			this.m_oDataGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDataGrid.Dock")));
			this.m_oDataGrid.DoubleClickPerformed = false;
			this.m_oDataGrid.Enabled = ((bool)(resources.GetObject("m_oDataGrid.Enabled")));
			this.m_oDataGrid.Font = ((System.Drawing.Font)(resources.GetObject("m_oDataGrid.Font")));
			this.m_oDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.m_oHelpProvider.SetHelpKeyword(this.m_oDataGrid, resources.GetString("m_oDataGrid.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oDataGrid, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oDataGrid.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oDataGrid, resources.GetString("m_oDataGrid.HelpString"));
			this.m_oDataGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDataGrid.ImeMode")));
			this.m_oDataGrid.Location = ((System.Drawing.Point)(resources.GetObject("m_oDataGrid.Location")));
			this.m_oDataGrid.Name = "m_oDataGrid";
			this.m_oDataGrid.PreferredColumnWidth = 125;
			this.m_oDataGrid.ReadOnly = true;
			this.m_oDataGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDataGrid.RightToLeft")));
			this.m_oDataGrid.RowHeaderWidth = 15;
			this.m_oDataGrid.RowSelectionLogicEnabled = true;
			this.m_oHelpProvider.SetShowHelp(this.m_oDataGrid, ((bool)(resources.GetObject("m_oDataGrid.ShowHelp"))));
			this.m_oDataGrid.Size = ((System.Drawing.Size)(resources.GetObject("m_oDataGrid.Size")));
			this.m_oDataGrid.TabIndex = ((int)(resources.GetObject("m_oDataGrid.TabIndex")));
			this.m_oDataGrid.Visible = ((bool)(resources.GetObject("m_oDataGrid.Visible")));
			this.m_oDataGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_oDataGrid_MouseDown);
			this.m_oDataGrid.DoubleClick += new System.EventHandler(this.m_oDataGrid_DoubleClick);
			this.m_oDataGrid.Click += new System.EventHandler(this.m_oDataGrid_Click);
			// 
			// m_odataSet
			// 
			this.m_odataSet.DataSetName = "m_odataSet";
			this.m_odataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.m_odataSet.Tables.AddRange(new System.Data.DataTable[] {
																			this.m_oFoundNodes});
			// 
			// m_oFoundNodes
			// 
			this.m_oFoundNodes.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.m_oNode,
																				 this.m_oType,
																				 this.m_oParent,
																				 this.m_oNodeReference});
			this.m_oFoundNodes.TableName = "m_oFoundNodes";
			// 
			// m_oNode
			// 
			this.m_oNode.ColumnName = "Node";
			// 
			// m_oType
			// 
			this.m_oType.ColumnName = "Type";
			// 
			// m_oParent
			// 
			this.m_oParent.ColumnName = "Parent";
			// 
			// m_oNodeReference
			// 
			this.m_oNodeReference.ColumnMapping = System.Data.MappingType.Hidden;
			this.m_oNodeReference.ColumnName = "Node Reference";
			this.m_oNodeReference.DataType = typeof(object);
			// 
			// m_ocmdOK
			// 
			this.m_ocmdOK.AccessibleDescription = resources.GetString("m_ocmdOK.AccessibleDescription");
			this.m_ocmdOK.AccessibleName = resources.GetString("m_ocmdOK.AccessibleName");
			this.m_ocmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmdOK.Anchor")));
			this.m_ocmdOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmdOK.BackgroundImage")));
			this.m_ocmdOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_ocmdOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmdOK.Dock")));
			this.m_ocmdOK.Enabled = ((bool)(resources.GetObject("m_ocmdOK.Enabled")));
			this.m_ocmdOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ocmdOK.FlatStyle")));
			this.m_ocmdOK.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmdOK.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ocmdOK, resources.GetString("m_ocmdOK.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ocmdOK, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ocmdOK.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ocmdOK, resources.GetString("m_ocmdOK.HelpString"));
			this.m_ocmdOK.Image = ((System.Drawing.Image)(resources.GetObject("m_ocmdOK.Image")));
			this.m_ocmdOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdOK.ImageAlign")));
			this.m_ocmdOK.ImageIndex = ((int)(resources.GetObject("m_ocmdOK.ImageIndex")));
			this.m_ocmdOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmdOK.ImeMode")));
			this.m_ocmdOK.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmdOK.Location")));
			this.m_ocmdOK.Name = "m_ocmdOK";
			this.m_ocmdOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmdOK.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ocmdOK, ((bool)(resources.GetObject("m_ocmdOK.ShowHelp"))));
			this.m_ocmdOK.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmdOK.Size")));
			this.m_ocmdOK.TabIndex = ((int)(resources.GetObject("m_ocmdOK.TabIndex")));
			this.m_ocmdOK.Text = resources.GetString("m_ocmdOK.Text");
			this.m_ocmdOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdOK.TextAlign")));
			this.m_ocmdOK.Visible = ((bool)(resources.GetObject("m_ocmdOK.Visible")));
			// 
			// m_ocmdHelp
			// 
			this.m_ocmdHelp.AccessibleDescription = resources.GetString("m_ocmdHelp.AccessibleDescription");
			this.m_ocmdHelp.AccessibleName = resources.GetString("m_ocmdHelp.AccessibleName");
			this.m_ocmdHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmdHelp.Anchor")));
			this.m_ocmdHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmdHelp.BackgroundImage")));
			this.m_ocmdHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmdHelp.Dock")));
			this.m_ocmdHelp.Enabled = ((bool)(resources.GetObject("m_ocmdHelp.Enabled")));
			this.m_ocmdHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ocmdHelp.FlatStyle")));
			this.m_ocmdHelp.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmdHelp.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ocmdHelp, resources.GetString("m_ocmdHelp.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ocmdHelp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ocmdHelp.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ocmdHelp, resources.GetString("m_ocmdHelp.HelpString"));
			this.m_ocmdHelp.Image = ((System.Drawing.Image)(resources.GetObject("m_ocmdHelp.Image")));
			this.m_ocmdHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdHelp.ImageAlign")));
			this.m_ocmdHelp.ImageIndex = ((int)(resources.GetObject("m_ocmdHelp.ImageIndex")));
			this.m_ocmdHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmdHelp.ImeMode")));
			this.m_ocmdHelp.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmdHelp.Location")));
			this.m_ocmdHelp.Name = "m_ocmdHelp";
			this.m_ocmdHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmdHelp.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ocmdHelp, ((bool)(resources.GetObject("m_ocmdHelp.ShowHelp"))));
			this.m_ocmdHelp.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmdHelp.Size")));
			this.m_ocmdHelp.TabIndex = ((int)(resources.GetObject("m_ocmdHelp.TabIndex")));
			this.m_ocmdHelp.Text = resources.GetString("m_ocmdHelp.Text");
			this.m_ocmdHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdHelp.TextAlign")));
			this.m_ocmdHelp.Visible = ((bool)(resources.GetObject("m_ocmdHelp.Visible")));
			this.m_ocmdHelp.Click += new System.EventHandler(this.m_ocmdHelp_Click);
			// 
			// m_oHelpProvider
			// 
			this.m_oHelpProvider.HelpNamespace = resources.GetString("m_oHelpProvider.HelpNamespace");
			// 
			// m_ogrp_Buttons
			// 
			this.m_ogrp_Buttons.AccessibleDescription = resources.GetString("m_ogrp_Buttons.AccessibleDescription");
			this.m_ogrp_Buttons.AccessibleName = resources.GetString("m_ogrp_Buttons.AccessibleName");
			this.m_ogrp_Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_Buttons.Anchor")));
			this.m_ogrp_Buttons.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_Buttons.BackgroundImage")));
			this.m_ogrp_Buttons.Controls.Add(this.m_obtn_Goto);
			this.m_ogrp_Buttons.Controls.Add(this.m_ocmdOK);
			this.m_ogrp_Buttons.Controls.Add(this.m_ocmdHelp);
			this.m_ogrp_Buttons.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_Buttons.Dock")));
			this.m_ogrp_Buttons.Enabled = ((bool)(resources.GetObject("m_ogrp_Buttons.Enabled")));
			this.m_ogrp_Buttons.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_Buttons.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrp_Buttons, resources.GetString("m_ogrp_Buttons.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrp_Buttons, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrp_Buttons.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrp_Buttons, resources.GetString("m_ogrp_Buttons.HelpString"));
			this.m_ogrp_Buttons.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_Buttons.ImeMode")));
			this.m_ogrp_Buttons.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_Buttons.Location")));
			this.m_ogrp_Buttons.Name = "m_ogrp_Buttons";
			this.m_ogrp_Buttons.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_Buttons.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrp_Buttons, ((bool)(resources.GetObject("m_ogrp_Buttons.ShowHelp"))));
			this.m_ogrp_Buttons.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_Buttons.Size")));
			this.m_ogrp_Buttons.TabIndex = ((int)(resources.GetObject("m_ogrp_Buttons.TabIndex")));
			this.m_ogrp_Buttons.TabStop = false;
			this.m_ogrp_Buttons.Text = resources.GetString("m_ogrp_Buttons.Text");
			this.m_ogrp_Buttons.Visible = ((bool)(resources.GetObject("m_ogrp_Buttons.Visible")));
			// 
			// m_obtn_Goto
			// 
			this.m_obtn_Goto.AccessibleDescription = resources.GetString("m_obtn_Goto.AccessibleDescription");
			this.m_obtn_Goto.AccessibleName = resources.GetString("m_obtn_Goto.AccessibleName");
			this.m_obtn_Goto.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_Goto.Anchor")));
			this.m_obtn_Goto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_Goto.BackgroundImage")));
			this.m_obtn_Goto.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_Goto.Dock")));
			this.m_obtn_Goto.Enabled = ((bool)(resources.GetObject("m_obtn_Goto.Enabled")));
			this.m_obtn_Goto.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_Goto.FlatStyle")));
			this.m_obtn_Goto.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_Goto.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_obtn_Goto, resources.GetString("m_obtn_Goto.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_obtn_Goto, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_obtn_Goto.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_obtn_Goto, resources.GetString("m_obtn_Goto.HelpString"));
			this.m_obtn_Goto.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_Goto.Image")));
			this.m_obtn_Goto.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Goto.ImageAlign")));
			this.m_obtn_Goto.ImageIndex = ((int)(resources.GetObject("m_obtn_Goto.ImageIndex")));
			this.m_obtn_Goto.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_Goto.ImeMode")));
			this.m_obtn_Goto.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_Goto.Location")));
			this.m_obtn_Goto.Name = "m_obtn_Goto";
			this.m_obtn_Goto.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_Goto.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_obtn_Goto, ((bool)(resources.GetObject("m_obtn_Goto.ShowHelp"))));
			this.m_obtn_Goto.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_Goto.Size")));
			this.m_obtn_Goto.TabIndex = ((int)(resources.GetObject("m_obtn_Goto.TabIndex")));
			this.m_obtn_Goto.Text = resources.GetString("m_obtn_Goto.Text");
			this.m_obtn_Goto.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Goto.TextAlign")));
			this.m_obtn_Goto.Visible = ((bool)(resources.GetObject("m_obtn_Goto.Visible")));
			this.m_obtn_Goto.Click += new System.EventHandler(this.m_obtn_Goto_Click);
			// 
			// CFindResultsDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_ogrp_Buttons);
			this.Controls.Add(this.m_oNodesFound);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.m_oHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = true;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CFindResultsDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Resize += new System.EventHandler(this.CFindResultsDialog_Resize);
			this.Load += new System.EventHandler(this.CFindResults_Load);
			this.m_oNodesFound.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_odataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oFoundNodes)).EndInit();
			this.m_ogrp_Buttons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void ShowFindResultsDialog(ArrayList oFoundNodes)
		{
			CTreeNode oTreeNode = null;			
			DataRow oNewFoundNode;
			int i=0;
			// The copy is sorted, so the caller's list keeps its order.
			ArrayList oSortedFoundNodes= new ArrayList(oFoundNodes);
			oSortedFoundNodes.Sort(new CTreeNodeComparator(this.m_oEnv));			
			this.m_oFoundNodes.BeginInit();			
			// Clearing the rows first means a second call replaces the earlier results rather than
			// adding to them.
			m_oFoundNodes.Rows.Clear();
			CDisplayMessages oMessages=(CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
			for (i=0;i<oSortedFoundNodes.Count;i++)
			{
				oTreeNode	= (CTreeNode)oSortedFoundNodes[i];
				oNewFoundNode = null;								
				oNewFoundNode= this.m_oFoundNodes.NewRow();
				// Indexes 0 to 3 are the Node, Type, Parent and Node Reference columns, in the
				// order InitializeComponent added them. Load renames the first three but keeps
				// their positions.
				oNewFoundNode[0]=oTreeNode.m_sDisplayName;
				string NTM=oTreeNode.m_oDefaultNode.GetType(DefaultProperties.NTM);
				NTM=m_oEnv.GetNodeTypeDisplayString(NTM);
				// If the node type has no display string, the node's default display name is shown
				// instead.
				if (NTM ==  General.DefaultPropertyNotFound || NTM == General.PropertyNotFound)
				{
					NTM =oTreeNode.m_oDefaultNode.m_sDefaultDisplayName;
				}
				oNewFoundNode[1]=NTM;
				// A node with no parent gets an empty Parent cell.
				if (oTreeNode.m_oParent !=null)
					oNewFoundNode[2]= oTreeNode.m_oParent.m_sDisplayName;
				else 
					oNewFoundNode[2]= "";
				// The hidden column keeps the node object, so the handlers can get it back from a
				// row index.
				oNewFoundNode[3]= oTreeNode;
				m_oFoundNodes.Rows.Add(oNewFoundNode);
				oNewFoundNode.AcceptChanges();				
			}
			this.m_oFoundNodes.EndInit();
			oMessages.EndSpecialMessage();	
			// This blocks until the user closes the form.
			ShowDialog();
		}
		/// <summary>
		/// When there is a double click on the grid, it will traverse to the 
		/// corresponding node in the tree structure and mark it as selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_oDataGrid_DoubleClick(object sender, System.EventArgs e)
		{			
			if (m_oDataGrid.DoubleClickPerformed==true)
			{
				int iRow=this.m_oDataGrid.CurrentRowIndex;
				if (iRow >=0)
				{					
					CTreeNode oTreeNode;      
					// AllowSorting is false, so the grid's row index matches the table's row
					// order.
					DataRow oFoundNode = this.m_oFoundNodes.Rows[iRow];										
					oTreeNode = (CTreeNode)oFoundNode[3];
					m_oNodeControl.ShowDialogFor(oTreeNode,null,false);													 
					// The node dialog may rename the node, so the Node cell is read again.
					oFoundNode[0]=oTreeNode.m_sDisplayName;					
					oFoundNode.AcceptChanges();					
				}				
			}
		}

		private void CFindResults_Load(object sender, System.EventArgs e)
		{
			// Form-level help is set only when both the help file name and the keyword are
			// non-empty.
			if (m_oEnv.m_sFileName != "" && m_sHelpKeyWord !="")
			{
				m_oHelpProvider.HelpNamespace = m_oEnv.m_sFileName;
				m_oHelpProvider.SetHelpNavigator(this,HelpNavigator.AssociateIndex);
				m_oHelpProvider.SetHelpKeyword(this,m_sHelpKeyWord);
			}
			Refresh();
			if (m_odataSet.Tables.Count==1)
			{
				DataTable oFoundItems;
				oFoundItems = m_odataSet.Tables[0];
				// The hidden Node Reference column keeps its name.
				oFoundItems.Columns[0].ColumnName  	= m_oEnv.GetResource(40157);
				oFoundItems.Columns[1].ColumnName	= m_oEnv.GetResource(40160);
				oFoundItems.Columns[2].ColumnName	= m_oEnv.GetResource(40158);							
			}
			// The Tag's Height is the gap between the results group and the buttons group. For
			// example, results at Y=8 with height 200 and buttons at Y=220 give 220-(8+200)=12.
			m_ogrp_Buttons.Tag = new Size(Size.Width , ( m_ogrp_Buttons.Location.Y-(m_oNodesFound.Location.Y+m_oNodesFound.Size.Height)));
			m_oDataGrid.ResizeAllColums();
		}

		private void m_ocmdHelp_Click(object sender, System.EventArgs e)
		{
			if (m_oEnv.m_sFileName != "" && m_sHelpKeyWord !="")
			{
				Help.ShowHelp(this ,m_oEnv.m_sFileName,HelpNavigator.AssociateIndex, m_sHelpKeyWord);
			}
		}

		private void m_oDataGrid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Goto is enabled only while the grid has a current row.
			int iRow = this.m_oDataGrid.CurrentRowIndex;
			
			if(iRow>=0)
			{
				m_obtn_Goto.Enabled=true;
			}
			else
			{
				m_obtn_Goto.Enabled=false;
			}
		
		}

		private void m_obtn_Goto_Click(object sender, System.EventArgs e)
		{
			int iRow=this.m_oDataGrid.CurrentRowIndex;
			CTreeNode oTreeNode=null;
			CCustomTreeViewClass oMyPanelTV=(CCustomTreeViewClass)m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);

			if (iRow >=0)
			{				
				
				DataRow oFoundNode		 = this.m_oFoundNodes.Rows[iRow];										
				oTreeNode 				 = (CTreeNode)oFoundNode[3];
				// A node without a linked tree node leaves the dialog open.
				if(oTreeNode.LinkedTreeNode!=null)
				{
					oMyPanelTV.SelectedNode = oTreeNode.LinkedTreeNode;
					oTreeNode.LinkedTreeNode.EnsureVisible();
					m_bCloseFindDialog=true;
					// Clicking OK closes the form through that button's DialogResult.
					m_ocmdOK.PerformClick();
				}

			}		
		}

		private void m_oDataGrid_Click(object sender, System.EventArgs e)
		{
		
		}

		private void CFindResultsDialog_Resize(object sender, System.EventArgs e)
		{
			// Mono resizes the form while creating its window, before Load has stored the gap.
			if (m_ogrp_Buttons.Tag == null)
				return;
			Size oGroupButtonSize = (Size)m_ogrp_Buttons.Tag;
			// The height is the buttons' Y minus the stored gap. For example, buttons at Y=300 and
			// a gap of 12 give a height of 288.
			m_oNodesFound.Size = new Size (m_oNodesFound.Size.Width, m_ogrp_Buttons.Location.Y-oGroupButtonSize.Height);
		}

		
	}
}
