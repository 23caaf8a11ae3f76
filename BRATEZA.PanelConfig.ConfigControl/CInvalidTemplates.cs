/*
 * Shows a dialog that lists trigger and condition tree nodes with their target addresses and lets
 * the user pick a new target for each one. The constructor fills a grid from the node list it is
 * given. On that first fill, each trigger or condition node saves its current target type, number
 * and sub number as key values, and its row is drawn red. Pick New opens a CPickOne dialog for the
 * current row, writes the chosen target into the node's properties, turns the row black and
 * refills the grid. OK removes the saved key values; any other close writes them back into the
 * properties, which undoes the picks, and refreshes display names through the dependency manager.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelGUI;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// m_oEnv is not declared here; it comes from the CGeneralForm base, which receives the
	/// environment before the constructor body runs.
	/// </summary>
	public class CInvalidTemplates : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		#region Declare Control Variables
		private System.Windows.Forms.Button m_obtn_Ok;
		private System.Windows.Forms.Button m_obtn_Cancel;
		private System.Windows.Forms.Label m_olbl_Msg;
		#endregion

		#region Declare required member Variables
		private System.Data.DataTable		m_oDataTable;
		private System.Data.DataColumn		m_oDataColType;
		private System.Data.DataColumn		m_oDataColNodeName;
		private System.Data.DataColumn		m_oDataColLogicalAdr;
		private System.Data.DataColumn		m_oDataColPickNew;
		/// <summary>
		/// Holds the CTreeNode itself; its mapping is Hidden and no grid column style maps to it,
		/// so the grid never shows it.
		/// </summary>
		private System.Data.DataColumn		m_oDataColTreeNode;
		private System.Windows.Forms.DataGridTableStyle m_odataGridTableStyle;
		private BRATEZA.UTIL.CDataGridCustomColumn m_oGridColType;
		private BRATEZA.UTIL.CDataGridCustomColumn m_oGridColNodName;
		private BRATEZA.UTIL.CDataGridCustomColumn m_oGridColLogicalAdr;
		private BRATEZA.UTIL.CDataGridCustomColumn m_oGridColPickNew;
		/// <summary>
		/// The view forbids adding and deleting rows, and sorting is off on both the grid and the
		/// table style, so grid row i always stays the row built from m_oNodesList[i].
		/// </summary>
		private System.Data.DataView		m_oDataView;
		private System.Data.DataSet			m_oDataSet;
		private System.Windows.Forms.Button m_obtn_PickNew;
		private System.Windows.Forms.DataGrid		m_oDataGrid;

		/// <summary>
		/// Every node is cast to CTreeNode wherever this list is walked, so it must hold only
		/// CTreeNode objects; Pick New maps CurrentRowIndex straight to an index into this list.
		/// </summary>
		private ArrayList					m_oNodesList		= null;

		/// <summary>
		/// A new dialog is created on each Pick New click and replaces the previous reference.
		/// </summary>
		private CPickOne m_oPickOneDlg;					// Reference to the instance of PickOne form
		private CMagicPanelSpecificHelperClass m_oSpHelperClass;
		private CDependencyManager m_oDependencyMgr;

		/// <summary>
		/// These six display names serve as property keys and also as the keys under which the
		/// original values are saved on each node, so saving, restoring and removal all depend on
		/// them matching.
		/// </summary>
		private string m_sTrigTargetType;		//Specific property display names
		private string m_sTrigTargetSiNo;		//Specific property display names
		private string m_sTrigTargetSubNo;		//Specific property display names
		private string m_sCondTargetType;		//Specific property display names
		private string m_sCondTargetSiNo;		//Specific property display names
		private string m_sCondTargetSubNo;		//Specific property display names
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public CInvalidTemplates(ArrayList oNodesList, BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv) : base(oEnv)
		{
			InitializeComponent();

			m_oNodesList		= oNodesList;
			m_oSpHelperClass	= new CMagicPanelSpecificHelperClass();
			m_oDependencyMgr	= (CDependencyManager) m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);

			// Resource ids 64553 and 64604 are read again in Pick New as captions for the property
			// modifier lookup.
			m_sTrigTargetType	= m_oEnv.GetResource(64553);
			m_sTrigTargetSiNo	= m_oEnv.GetResource(64556);
			m_sTrigTargetSubNo	= m_oEnv.GetResource(64557);
			m_sCondTargetType	= m_oEnv.GetResource(64604);
			m_sCondTargetSiNo	= m_oEnv.GetResource(64607);
			m_sCondTargetSubNo	= m_oEnv.GetResource(64608);

			// Runs before the form is shown, and with true, so the original targets are saved and
			// the rows coloured exactly once.
			PopulateDataGrid(true);
			Text = m_oEnv.m_sGeneralCaption;
		}
		#endregion

		#region Windows Member Variables
		private System.ComponentModel.Container components = null;
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CInvalidTemplates));
			this.m_oDataGrid = new System.Windows.Forms.DataGrid();
			this.m_obtn_PickNew = new System.Windows.Forms.Button();
			this.m_oDataView = new System.Data.DataView();
			this.m_oDataTable = new System.Data.DataTable();
			this.m_oDataColType = new System.Data.DataColumn();
			this.m_oDataColNodeName = new System.Data.DataColumn();
			this.m_oDataColLogicalAdr = new System.Data.DataColumn();
			this.m_oDataColPickNew = new System.Data.DataColumn();
			this.m_oDataColTreeNode = new System.Data.DataColumn();
			this.m_odataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
			this.m_oGridColType = new BRATEZA.UTIL.CDataGridCustomColumn();
			this.m_oGridColNodName = new BRATEZA.UTIL.CDataGridCustomColumn();
			this.m_oGridColLogicalAdr = new BRATEZA.UTIL.CDataGridCustomColumn();
			this.m_oGridColPickNew = new BRATEZA.UTIL.CDataGridCustomColumn();
			this.m_obtn_Ok = new System.Windows.Forms.Button();
			this.m_obtn_Cancel = new System.Windows.Forms.Button();
			this.m_oDataSet = new System.Data.DataSet();
			this.m_olbl_Msg = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).BeginInit();
			this.m_oDataGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// m_oDataGrid
			// 
			this.m_oDataGrid.AccessibleDescription = resources.GetString("m_oDataGrid.AccessibleDescription");
			this.m_oDataGrid.AccessibleName = resources.GetString("m_oDataGrid.AccessibleName");
			this.m_oDataGrid.AllowSorting = false;
			this.m_oDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oDataGrid.Anchor")));
			this.m_oDataGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oDataGrid.BackgroundImage")));
			this.m_oDataGrid.CaptionFont = ((System.Drawing.Font)(resources.GetObject("m_oDataGrid.CaptionFont")));
			this.m_oDataGrid.CaptionText = resources.GetString("m_oDataGrid.CaptionText");
			this.m_oDataGrid.CaptionVisible = false;
			this.m_oDataGrid.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.m_obtn_PickNew});
			this.m_oDataGrid.DataMember = "";
			this.m_oDataGrid.DataSource = this.m_oDataView;
			this.m_oDataGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDataGrid.Dock")));
			this.m_oDataGrid.Enabled = ((bool)(resources.GetObject("m_oDataGrid.Enabled")));
			this.m_oDataGrid.Font = ((System.Drawing.Font)(resources.GetObject("m_oDataGrid.Font")));
			this.m_oDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.m_oDataGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDataGrid.ImeMode")));
			this.m_oDataGrid.Location = ((System.Drawing.Point)(resources.GetObject("m_oDataGrid.Location")));
			this.m_oDataGrid.Name = "m_oDataGrid";
			this.m_oDataGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDataGrid.RightToLeft")));
			this.m_oDataGrid.RowHeadersVisible = false;
			this.m_oDataGrid.Size = ((System.Drawing.Size)(resources.GetObject("m_oDataGrid.Size")));
			this.m_oDataGrid.TabIndex = ((int)(resources.GetObject("m_oDataGrid.TabIndex")));
			this.m_oDataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									this.m_odataGridTableStyle});
			this.m_oDataGrid.Visible = ((bool)(resources.GetObject("m_oDataGrid.Visible")));
			// 
			// m_obtn_PickNew
			// 
			this.m_obtn_PickNew.AccessibleDescription = resources.GetString("m_obtn_PickNew.AccessibleDescription");
			this.m_obtn_PickNew.AccessibleName = resources.GetString("m_obtn_PickNew.AccessibleName");
			this.m_obtn_PickNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_PickNew.Anchor")));
			this.m_obtn_PickNew.BackColor = System.Drawing.SystemColors.Control;
			this.m_obtn_PickNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_PickNew.BackgroundImage")));
			this.m_obtn_PickNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_PickNew.Dock")));
			this.m_obtn_PickNew.Enabled = ((bool)(resources.GetObject("m_obtn_PickNew.Enabled")));
			this.m_obtn_PickNew.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_PickNew.FlatStyle")));
			this.m_obtn_PickNew.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_PickNew.Font")));
			this.m_obtn_PickNew.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_PickNew.Image")));
			this.m_obtn_PickNew.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_PickNew.ImageAlign")));
			this.m_obtn_PickNew.ImageIndex = ((int)(resources.GetObject("m_obtn_PickNew.ImageIndex")));
			this.m_obtn_PickNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_PickNew.ImeMode")));
			this.m_obtn_PickNew.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_PickNew.Location")));
			this.m_obtn_PickNew.Name = "m_obtn_PickNew";
			this.m_obtn_PickNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_PickNew.RightToLeft")));
			this.m_obtn_PickNew.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_PickNew.Size")));
			this.m_obtn_PickNew.TabIndex = ((int)(resources.GetObject("m_obtn_PickNew.TabIndex")));
			this.m_obtn_PickNew.Text = resources.GetString("m_obtn_PickNew.Text");
			this.m_obtn_PickNew.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_PickNew.TextAlign")));
			this.m_obtn_PickNew.Visible = ((bool)(resources.GetObject("m_obtn_PickNew.Visible")));
			this.m_obtn_PickNew.Click += new System.EventHandler(this.m_obtn_PickNew_Click);
			// 
			// m_oDataView
			// 
			this.m_oDataView.AllowDelete = false;
			this.m_oDataView.AllowNew = false;
			this.m_oDataView.Table = this.m_oDataTable;
			// 
			// m_oDataTable
			// 
			this.m_oDataTable.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.m_oDataColType,
																				 this.m_oDataColNodeName,
																				 this.m_oDataColLogicalAdr,
																				 this.m_oDataColPickNew,
																				 this.m_oDataColTreeNode});
			this.m_oDataTable.TableName = "DataTable";
			// 
			// m_oDataColType
			// 
			this.m_oDataColType.ColumnName = "Element Type";
			this.m_oDataColType.ReadOnly = true;
			// 
			// m_oDataColNodeName
			// 
			this.m_oDataColNodeName.ColumnName = "Element Name";
			this.m_oDataColNodeName.ReadOnly = true;
			// 
			// m_oDataColLogicalAdr
			// 
			this.m_oDataColLogicalAdr.ColumnName = "Activating Element";
			this.m_oDataColLogicalAdr.ReadOnly = true;
			// 
			// m_oDataColPickNew
			// 
			this.m_oDataColPickNew.ColumnName = "Pick New";
			// 
			// m_oDataColTreeNode
			// 
			this.m_oDataColTreeNode.ColumnMapping = System.Data.MappingType.Hidden;
			this.m_oDataColTreeNode.ColumnName = "CTreeNode Object";
			// 
			// m_odataGridTableStyle
			// 
			this.m_odataGridTableStyle.AllowSorting = false;
			this.m_odataGridTableStyle.DataGrid = this.m_oDataGrid;
			this.m_odataGridTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																													this.m_oGridColType,
																													this.m_oGridColNodName,
																													this.m_oGridColLogicalAdr,
																													this.m_oGridColPickNew});
			this.m_odataGridTableStyle.HeaderFont = ((System.Drawing.Font)(resources.GetObject("m_odataGridTableStyle.HeaderFont")));
			this.m_odataGridTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.m_odataGridTableStyle.MappingName = "DataTable";
			this.m_odataGridTableStyle.PreferredColumnWidth = ((int)(resources.GetObject("m_odataGridTableStyle.PreferredColumnWidth")));
			this.m_odataGridTableStyle.PreferredRowHeight = ((int)(resources.GetObject("m_odataGridTableStyle.PreferredRowHeight")));
			this.m_odataGridTableStyle.RowHeadersVisible = false;
			this.m_odataGridTableStyle.RowHeaderWidth = ((int)(resources.GetObject("m_odataGridTableStyle.RowHeaderWidth")));
			// 
			// m_oGridColType
			// 
			this.m_oGridColType.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oGridColType.Alignment")));
			this.m_oGridColType.ColumnControl = null;
			this.m_oGridColType.HeaderText = resources.GetString("m_oGridColType.HeaderText");
			this.m_oGridColType.MappingName = resources.GetString("m_oGridColType.MappingName");
			this.m_oGridColType.NullText = resources.GetString("m_oGridColType.NullText");
			this.m_oGridColType.Width = ((int)(resources.GetObject("m_oGridColType.Width")));
			// 
			// m_oGridColNodName
			// 
			this.m_oGridColNodName.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oGridColNodName.Alignment")));
			this.m_oGridColNodName.ColumnControl = null;
			this.m_oGridColNodName.HeaderText = resources.GetString("m_oGridColNodName.HeaderText");
			this.m_oGridColNodName.MappingName = resources.GetString("m_oGridColNodName.MappingName");
			this.m_oGridColNodName.NullText = resources.GetString("m_oGridColNodName.NullText");
			this.m_oGridColNodName.Width = ((int)(resources.GetObject("m_oGridColNodName.Width")));
			// 
			// m_oGridColLogicalAdr
			// 
			this.m_oGridColLogicalAdr.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oGridColLogicalAdr.Alignment")));
			this.m_oGridColLogicalAdr.ColumnControl = null;
			this.m_oGridColLogicalAdr.HeaderText = resources.GetString("m_oGridColLogicalAdr.HeaderText");
			this.m_oGridColLogicalAdr.MappingName = resources.GetString("m_oGridColLogicalAdr.MappingName");
			this.m_oGridColLogicalAdr.NullText = resources.GetString("m_oGridColLogicalAdr.NullText");
			this.m_oGridColLogicalAdr.Width = ((int)(resources.GetObject("m_oGridColLogicalAdr.Width")));
			// 
			// m_oGridColPickNew
			// 
			this.m_oGridColPickNew.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oGridColPickNew.Alignment")));
			this.m_oGridColPickNew.ColumnControl = this.m_obtn_PickNew;
			this.m_oGridColPickNew.HeaderText = resources.GetString("m_oGridColPickNew.HeaderText");
			this.m_oGridColPickNew.MappingName = resources.GetString("m_oGridColPickNew.MappingName");
			this.m_oGridColPickNew.NullText = resources.GetString("m_oGridColPickNew.NullText");
			this.m_oGridColPickNew.Width = ((int)(resources.GetObject("m_oGridColPickNew.Width")));
			// 
			// m_obtn_Ok
			// 
			this.m_obtn_Ok.AccessibleDescription = resources.GetString("m_obtn_Ok.AccessibleDescription");
			this.m_obtn_Ok.AccessibleName = resources.GetString("m_obtn_Ok.AccessibleName");
			this.m_obtn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_Ok.Anchor")));
			this.m_obtn_Ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_Ok.BackgroundImage")));
			this.m_obtn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_obtn_Ok.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_Ok.Dock")));
			this.m_obtn_Ok.Enabled = ((bool)(resources.GetObject("m_obtn_Ok.Enabled")));
			this.m_obtn_Ok.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_Ok.FlatStyle")));
			this.m_obtn_Ok.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_Ok.Font")));
			this.m_obtn_Ok.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_Ok.Image")));
			this.m_obtn_Ok.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Ok.ImageAlign")));
			this.m_obtn_Ok.ImageIndex = ((int)(resources.GetObject("m_obtn_Ok.ImageIndex")));
			this.m_obtn_Ok.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_Ok.ImeMode")));
			this.m_obtn_Ok.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_Ok.Location")));
			this.m_obtn_Ok.Name = "m_obtn_Ok";
			this.m_obtn_Ok.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_Ok.RightToLeft")));
			this.m_obtn_Ok.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_Ok.Size")));
			this.m_obtn_Ok.TabIndex = ((int)(resources.GetObject("m_obtn_Ok.TabIndex")));
			this.m_obtn_Ok.Text = resources.GetString("m_obtn_Ok.Text");
			this.m_obtn_Ok.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Ok.TextAlign")));
			this.m_obtn_Ok.Visible = ((bool)(resources.GetObject("m_obtn_Ok.Visible")));
			this.m_obtn_Ok.Click += new System.EventHandler(this.m_obtn_Ok_Click);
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
			// m_oDataSet
			// 
			this.m_oDataSet.DataSetName = "NewDataSet";
			this.m_oDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.m_oDataSet.Tables.AddRange(new System.Data.DataTable[] {
																			this.m_oDataTable});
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
			// CInvalidTemplates
			// 
			this.AcceptButton = this.m_obtn_Ok;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_obtn_Cancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_olbl_Msg,
																		  this.m_obtn_Cancel,
																		  this.m_obtn_Ok,
																		  this.m_oDataGrid});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CInvalidTemplates";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CInvalidTemplates_Closing);
			this.Load += new System.EventHandler(this.CInvalidTemplates_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).EndInit();
			this.m_oDataGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_oDataView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Dispose used resources
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the Pick One dialog, data set and grid
			// objects are not released explicitly.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

			}
			base.Dispose( disposing );
		}
		#endregion

		#region void CInvalidTemplates_Load(object sender, System.EventArgs e)
		/// <summary>
		/// This function is invoked after the form loads
		/// perform form initializations
		/// </summary>
		/// <param name="sender">Reference to the object that sent this event</param>
		/// <param name="e">Event arguments</param>
		private void CInvalidTemplates_Load(object sender, System.EventArgs e)
		{
			((DataGridColumnStyle) m_oGridColType).HeaderText		= m_oEnv.GetResource(40169);
			((DataGridColumnStyle) m_oGridColNodName).HeaderText	= m_oEnv.GetResource(40170);
			((DataGridColumnStyle) m_oGridColLogicalAdr).HeaderText = m_oEnv.GetResource(40171);
			((DataGridColumnStyle) m_oGridColPickNew).HeaderText	= m_oEnv.GetResource(40172);
		}
		#endregion

		#region void PopulateDataGrid(bool bInitialLoad)
		/// <summary>
		/// Populates the Datagrid
		/// </summary>
		/// <param name="bInitialLoad">Indicates whether it is called on initial add or after PickNew button is clicked</param>
		private void PopulateDataGrid(bool bInitialLoad)
		{
			// A null or empty list leaves the table as it is, so the grid shows no rows.
			if(m_oNodesList != null && m_oNodesList.Count != 0)
			{
				// Clearing first lets Pick New refill the table without duplicating rows.
				m_oDataTable.Clear();

				foreach(object oNode in m_oNodesList)
				{
					CTreeNode oTreeNode = (CTreeNode) oNode;
					System.Data.DataRow oDataRowActiveNode = m_oDataTable.NewRow();
					oDataRowActiveNode[m_oDataColType]		= oTreeNode.m_oDefaultNode.m_sDefaultDisplayName;
					oDataRowActiveNode[m_oDataColNodeName]	= oTreeNode.ToString();

					// Only the first fill passes true, so the saved values stay the pre-dialog
					// targets; saving again on a refill would overwrite them with the values just
					// picked.
					oDataRowActiveNode[m_oDataColLogicalAdr]	= GetTargetLogicalAddr(oTreeNode, bInitialLoad);
					
					oDataRowActiveNode[m_oDataColPickNew]		= m_oEnv.GetResource(90225);
					// The row keeps a reference to its node in the hidden column.
					oDataRowActiveNode[m_oDataColTreeNode]		= oTreeNode;
					m_oDataTable.Rows.Add(oDataRowActiveNode);

					// New row added. Now set color for the added row..
					if(bInitialLoad)
						SetRowFontColor(m_oDataTable.Rows.Count -1, Color.Red);

				}
			}
		}
		#endregion

		#region void SetRowFontColor(int iRowNo, Color oColor)
		/// <summary>
		/// This Function sets the row font color
		/// </summary>
		/// <param name="iRowNo">Row number</param>
		/// <param name="oColor">Font color</param>
		private void SetRowFontColor(int iRowNo, Color oColor)
		{
			// Colour is set by row index on each of the four visible column styles; the hidden
			// node column has no style to colour.
			m_oGridColType.SetForeColor(iRowNo, oColor);
			m_oGridColNodName.SetForeColor(iRowNo, oColor);
			m_oGridColLogicalAdr.SetForeColor(iRowNo, oColor);
			m_oGridColPickNew.SetForeColor(iRowNo, oColor);
		}
		#endregion

		#region string GetTargetLogicalAddr(CTreeNode oTreeNode, bool bAddKeyValueToTreeNode)
		/// <summary>
		/// Function to Concatenate Target SI Type, SI number and Sub-Si number
		/// </summary>
		/// <returns>Concatenated Target SI Type, SI number and Sub-Si number</returns>
		private string GetTargetLogicalAddr(CTreeNode oTreeNode, bool bAddKeyValueToTreeNode)
		{
			// Builds "type.number.sub" joined with dots. For example, a trigger with type "T",
			// number "5" and sub number "NOT_FOUND" gives "T.5.0"; a node with any other name
			// gives ".." because all three parts stay empty.
			string sTargetLogicalAddr = "";

			string sNodeName = oTreeNode.GetNodeName();
			string sTargetSiType = "";
			string sTargetSiNo = "";
			string sTargetSubNo = "";

			// if oTreeNode is a Trigger or Condition node get the property values for Target SI Type, SI number and Sub-Si number
			if(sNodeName == CMagicPanelNodeNames.TriggerState 
				|| sNodeName == CMagicPanelNodeNames.TriggerCounter)
			{
				sTargetSiType	= oTreeNode.GetPropertyValue(m_sTrigTargetType);
				sTargetSiNo		= oTreeNode.GetPropertyValue(m_sTrigTargetSiNo);
				sTargetSubNo	= oTreeNode.GetPropertyValue(m_sTrigTargetSubNo);
				// A missing sub number becomes "0", and that "0" is also what gets saved below.
				if(sTargetSubNo == "NOT_FOUND")
					sTargetSubNo = "0";
				// The values are saved under the same display names that OK later removes and
				// Closing reads back with GetValueOfKey.
				if(bAddKeyValueToTreeNode)
				{
					oTreeNode.AddNewKeyValue(m_sTrigTargetType, sTargetSiType);
					oTreeNode.AddNewKeyValue(m_sTrigTargetSiNo, sTargetSiNo);
					oTreeNode.AddNewKeyValue(m_sTrigTargetSubNo, sTargetSubNo);
				}
			}
			else if(sNodeName == CMagicPanelNodeNames.ConditionCounter 
				|| sNodeName == CMagicPanelNodeNames.ConditionState)
			{
				sTargetSiType	= oTreeNode.GetPropertyValue(m_sCondTargetType);
				sTargetSiNo		= oTreeNode.GetPropertyValue(m_sCondTargetSiNo);
				sTargetSubNo	= oTreeNode.GetPropertyValue(m_sCondTargetSubNo);
				if(sTargetSubNo == "NOT_FOUND")
					sTargetSubNo = "0";
				if(bAddKeyValueToTreeNode)
				{
					oTreeNode.AddNewKeyValue(m_sCondTargetType, sTargetSiType);
					oTreeNode.AddNewKeyValue(m_sCondTargetSiNo, sTargetSiNo);
					oTreeNode.AddNewKeyValue(m_sCondTargetSubNo, sTargetSubNo);
				}
			}

			// For nodes of other kinds, nothing is saved or changed; only the ".." text results.
			sTargetLogicalAddr = sTargetSiType + "."
				+ sTargetSiNo + "." + sTargetSubNo;

			return sTargetLogicalAddr;
		}
		#endregion

		#region void UpdateTargetLogicalAddr(CTreeNode oTriggerNode, string sNewTargetSiType, string sNewTargetSiNo,
		//								  string sNewTargetSubNo)
		/// <summary>
		/// Update Target logical address of Trigger node
		/// </summary>
		/// <param name="oTriggerNode">TreeNode</param>
		/// <param name="sNewTargetSiType">New Target Silno</param>
		/// <param name="sNewTargetSiNo">New target silno</param>
		/// <param name="sNewTargetSubNo">New Target subno</param>
		private void UpdateTargetLogicalAddr(CTreeNode oTriggerNode, string sNewTargetSiType, string sNewTargetSiNo,
										  string sNewTargetSubNo)
		{
			// A null node, or a node that is neither a trigger nor a condition, is left unchanged.
			if(oTriggerNode != null)
			{
				// Get node name of given tree node
				string sNodeName = oTriggerNode.GetNodeName();

				// if oTreeNode is a Trigger or Condition node 
				// Update Target Silno, silnumber and sub silnumber
				if(sNodeName == CMagicPanelNodeNames.TriggerState 
					|| sNodeName == CMagicPanelNodeNames.TriggerCounter)
				{
					oTriggerNode.SetPropertyValue(m_sTrigTargetType, sNewTargetSiType);
					oTriggerNode.SetPropertyValue(m_sTrigTargetSiNo, sNewTargetSiNo);
					oTriggerNode.SetPropertyValue(m_sTrigTargetSubNo, sNewTargetSubNo);
				}
				else if(sNodeName == CMagicPanelNodeNames.ConditionCounter 
					|| sNodeName == CMagicPanelNodeNames.ConditionState)
				{
					oTriggerNode.SetPropertyValue(m_sCondTargetType, sNewTargetSiType);
					oTriggerNode.SetPropertyValue(m_sCondTargetSiNo, sNewTargetSiNo);
					oTriggerNode.SetPropertyValue(m_sCondTargetSubNo, sNewTargetSubNo);
				}
			}
		}
		#endregion

		#region string GetTargetSiType(CTreeNode oTreeNode)
		/// <summary>
		/// Returns target SI Type
		/// </summary>
		/// <param name="oTreeNode">Tree node reference</param>
		/// <returns>Target SI Type</returns>
		private string GetTargetSiType(CTreeNode oTreeNode)
		{
			string sTargetSiType = "";
			string sNodeName = oTreeNode.GetNodeName();

			// Get old TargetSiType
			if(sNodeName == CMagicPanelNodeNames.TriggerState 
				|| sNodeName == CMagicPanelNodeNames.TriggerCounter)
			{
				// The type is read through the helper's GetSaveValue rather than GetPropertyValue;
				// the as cast gives null if the value is not a string, and nodes of other kinds
				// return "".
				sTargetSiType	= m_oSpHelperClass.GetSaveValue(m_sTrigTargetType, oTreeNode) as string;
			}
			else if(sNodeName == CMagicPanelNodeNames.ConditionCounter 
				|| sNodeName == CMagicPanelNodeNames.ConditionState)
			{
				sTargetSiType	= m_oSpHelperClass.GetSaveValue(m_sCondTargetType, oTreeNode) as string;
			}

			return sTargetSiType;
		}
		#endregion

		#region void m_obtn_PickNew_Click(object sender, System.EventArgs e)
		/// <summary>
		/// PickNew button click event handler
		/// </summary>
		/// <param name="sender">Reference to the object that sent this event</param>
		/// <param name="e">Event arguments</param>
		private void m_obtn_PickNew_Click(object sender, System.EventArgs e)
		{
			// Find the row for which PickNew has to be performed
			int iRowNo = m_oDataGrid.CurrentRowIndex;

			// Get the TreeNode and open PickOne dlgbox to get the new logical address from the user
			CTreeNode oTreeNode = (CTreeNode) m_oNodesList[iRowNo];

			// sCaption stays "" for TriggerCounter and ConditionCounter nodes that reach the else
			// branch, so their property modifier is looked up with an empty caption.
			string sCaption = "";

			// Get the value for the required Condition Target..
			string[] sEnumArray = new string[0];
			// Starts as an empty array, so UseEnum is set below only when the property modifier
			// specifies an enum.
			string[] sEnumCollection = sEnumArray;
			string sNodeName	= oTreeNode.GetNodeName();
			
			//Get new target SibType and SiParameters
			// Display GetValues form for the user to enter new addresss
			bool bSiVarOfType	= false;
			string []sVarOfType	= null;

			string sNewTargetSilno		= "0";
			string sNewTargetSignumber	= "0";
			string sNewTargetSubsilno	= "0";
			string sNewTrgtSibType		= "0";

			/*Get old Target SiType*/
			string sOldTrgtSibType		= "";
			// The old target type decides which dialog is built: counter and derived-counter
			// targets get a variable list restricted to that type; every other type gets the
			// enum-based form.
			sOldTrgtSibType		= GetTargetSiType(oTreeNode);
			// Check for the Dynamic Sivars and Devices. Pass the second argument
			// according to the targetsibtype
			if(sOldTrgtSibType == CMagicPanelNodeNames.Counter 
				|| sOldTrgtSibType == CMagicPanelNodeNames.DerivedCounter)
			{
				// The single-element array limits the dialog to variables of the old target type.
				bSiVarOfType = true;
				if(sOldTrgtSibType == CMagicPanelNodeNames.Counter)
				{
					string []sVarOfTypeArray = {CMagicPanelNodeNames.Counter};
					sVarOfType = sVarOfTypeArray;
				}
				else if(sOldTrgtSibType == CMagicPanelNodeNames.DerivedCounter)
				{
					string []sVarOfTypeArray = {CMagicPanelNodeNames.DerivedCounter};
					sVarOfType = sVarOfTypeArray;
				}
				// This dialog is built without an enum array, and UseEnum is left unset.
				m_oPickOneDlg = new CPickOne(m_oEnv, sOldTrgtSibType, bSiVarOfType, sVarOfType, false, false, oTreeNode);
			}
			else
			{
				// The caption is the target-type display name for state nodes, as in
				// m_sTrigTargetType and m_sCondTargetType.
				if(sNodeName == CMagicPanelNodeNames.TriggerState)
					sCaption = m_oEnv.GetResource(64553);
				else if(sNodeName == CMagicPanelNodeNames.ConditionState)
					sCaption = m_oEnv.GetResource(64604);

				// Get the enumarry of the condition
				CPropertyModifiers oPropModifier = oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sCaption);

				sEnumArray = new string[0];
				if(oPropModifier != null)
				{
					if(oPropModifier.EnumSpecified)
					{
						// For example, an Enum of "A,B;C" gives a collection of ["A,B","C"], an
						// enum array of ["A","B"] and UseEnum "A,B"; Split always returns at least
						// one element, so the Length checks pass whenever an enum was specified.
						sEnumCollection = oPropModifier.Enum.Split(';');

						if(sEnumCollection.Length > 0)
							sEnumArray = sEnumCollection[0].Split(',');
					}
				}
				m_oPickOneDlg = new CPickOne(m_oEnv, sOldTrgtSibType, bSiVarOfType, sVarOfType, false, false, oTreeNode, true, sEnumArray );

				/*Condition Functionality*/
				if(sEnumCollection.Length > 0)
					m_oPickOneDlg.UseEnum = sEnumCollection[0];
			}
			// The ref strings start at "0"; the node is changed only if the dialog returns OK.
			DialogResult oResult		= m_oPickOneDlg.GetValues(ref sNewTargetSilno, ref sNewTargetSignumber, 
				ref sNewTargetSubsilno, ref sNewTargetSignumber);
			// The selected type is read whatever the dialog result, but it is used only on OK.
			sNewTrgtSibType = m_oPickOneDlg.SelectedSiType;

			// Update the data table and treenode based on user selection
			if(oResult == DialogResult.OK)
			{
				// Update the target logical address
				UpdateTargetLogicalAddr(oTreeNode, sNewTrgtSibType, sNewTargetSubsilno, sNewTargetSignumber);

				// changed the fontcolor to black since the user has edited the new values through the PickNew button
				SetRowFontColor(iRowNo, Color.Black);

				// Update the display name of the node because the target has changed
				m_oDependencyMgr.UpdateDisplayNameOfNode(oTreeNode, oTreeNode.LinkedTreeNode);

				//Re populate DataTable and hence DataGrid
				PopulateDataGrid(false);
			}
		}
		#endregion

		#region void m_obtn_Ok_Click(object sender, System.EventArgs e)
		/// <summary>
		/// OK button click event handler
		/// </summary>
		/// <param name="sender">Reference to the object that sent this event</param>
		/// <param name="e">Event arguments</param>
		private void m_obtn_Ok_Click(object sender, System.EventArgs e)
		{
			// Remove the added key value pair from the 
			// invalid template tree node
			foreach(object oNode in m_oNodesList)
			{
				// Walks the same list as the initial fill and removes the keys saved there, per
				// node kind, so the picked values stay in the properties.
				CTreeNode oTreeNode = (CTreeNode) oNode;
				// Store the string for future use
				string sNodeName= oTreeNode.GetNodeName();

				if(sNodeName == CMagicPanelNodeNames.TriggerState 
					|| sNodeName == CMagicPanelNodeNames.TriggerCounter)
				{
					oTreeNode.RemoveKeyValue(m_sTrigTargetType);
					oTreeNode.RemoveKeyValue(m_sTrigTargetSiNo);
					oTreeNode.RemoveKeyValue(m_sTrigTargetSubNo);
				}
				else if(sNodeName == CMagicPanelNodeNames.ConditionState 
					|| sNodeName == CMagicPanelNodeNames.ConditionCounter)
				{
					oTreeNode.RemoveKeyValue(m_sCondTargetType);
					oTreeNode.RemoveKeyValue(m_sCondTargetSiNo);
					oTreeNode.RemoveKeyValue(m_sCondTargetSubNo);
				}
			}
			// DialogResult is set before Close so that the Closing handler sees OK and skips the
			// restore.
			DialogResult = DialogResult.OK;
			Close();
		}
		#endregion

		#region void m_obtn_Cancel_Click(object sender, System.EventArgs e)
		/// <summary>
		/// Cancel button click event handler
		/// </summary>
		/// <param name="sender">Reference to the object that sent this event</param>
		/// <param name="e">Event arguments</param>
		private void m_obtn_Cancel_Click(object sender, System.EventArgs e)
		{
			// Any result other than OK makes the Closing handler restore the saved targets.
			DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion

		#region void CInvalidTemplates_Closing(object sender, CancelEventArgs e)
		/// <summary>
		/// Closing event handler
		/// </summary>
		/// <param name="sender">Reference to the form that need closing</param>
		/// <param name="e">Event arguments</param>
		private void CInvalidTemplates_Closing(object sender, CancelEventArgs e)
		{
			// Ondialog cancel, revert to old logicaladdr
			if(DialogResult != DialogResult.OK)
			{
				// Also runs when the form is closed by means other than the buttons, because
				// DialogResult is then not OK.
				foreach(object oNode in m_oNodesList)
				{
					CTreeNode oTreeNode = (CTreeNode) oNode;
					// Store the string for future use
					string sNodeName= oTreeNode.GetNodeName();

					if(sNodeName == CMagicPanelNodeNames.TriggerState 
						|| sNodeName == CMagicPanelNodeNames.TriggerCounter)
					{
						// Each property gets back the value saved on the first fill, which undoes
						// every Pick New change made in this dialog.
						oTreeNode.SetPropertyValue(m_sTrigTargetType,
							(string)oTreeNode.GetValueOfKey(m_sTrigTargetType));
						oTreeNode.SetPropertyValue(m_sTrigTargetSiNo,
							(string)oTreeNode.GetValueOfKey(m_sTrigTargetSiNo));
						oTreeNode.SetPropertyValue(m_sTrigTargetSubNo,
							(string)oTreeNode.GetValueOfKey(m_sTrigTargetSubNo));
					}
					else if(sNodeName == CMagicPanelNodeNames.ConditionState 
						|| sNodeName == CMagicPanelNodeNames.ConditionCounter)
					{
						oTreeNode.SetPropertyValue(m_sCondTargetType,
							(string)oTreeNode.GetValueOfKey(m_sCondTargetType));
						oTreeNode.SetPropertyValue(m_sCondTargetSiNo,
							(string)oTreeNode.GetValueOfKey(m_sCondTargetSiNo));
						oTreeNode.SetPropertyValue(m_sCondTargetSubNo,
							(string)oTreeNode.GetValueOfKey(m_sCondTargetSubNo));
					}
					// Display names are refreshed for every node in the list, including nodes of
					// other kinds whose properties were not touched.
					m_oDependencyMgr.UpdateDisplayNameOfNode(oTreeNode, oTreeNode.LinkedTreeNode);
				}
			}
		}
		#endregion
	}
}
