/*
 * Shows the results of a configuration consistency check as a read-only grid that can be filtered
 * by kind, and lets the user act on them. The caller passes in the list of CConsistencyCheckResult
 * items through SetConsistencyCheckError before the form loads. On load, LoadGrid flattens every
 * error of every result into one table row. Each row keeps the result and its tree node in hidden
 * columns, so the double-click and Delete handlers can open or delete that node, rerun the check
 * through ReCheck and reload the grid from the current list. OK can apply automatic corrections
 * before closing, and Print and Save pass the same table to a tabular display supplied by the node
 * control.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using BRATEZA.UTIL;


using BRATEZA.PanelConfig.Common;
using ConsistencyCheck = BRATEZA.PanelConfig.Common.ConsistencyCheck;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for MagicPanelConsistencyCheckResults.
	/// </summary>
	public class CMagicPanelConsistencyCheckResults : CGeneralForm
	{
		#region Constants
        /// <summary>
        /// Width, in dashes, of the main separator line that Seperators writes into the text
        /// report.
        /// </summary>
        private const int MaxPrintableCharacters = 78;
        private const String TempReportName = @"TempReport.txt";
		#endregion

		#region Variables

		#region File Scope
		/// <summary>
		/// Counts of warnings and errors, reset and filled by SaveConfigCheck and then read by
		/// MainFooter, so the footer is only right when written after the body.
		/// </summary>
		int m_iWarningCount = 0;
		int m_iErrorCount = 0;

		private System.Windows.Forms.TabControl m_oResultsTabControl;
		private System.Windows.Forms.Button m_oOK;
		private System.Windows.Forms.Button m_oCancel;
		/// <summary>
		/// Combo index the grid was last loaded for; the selection handler compares against it so
		/// that picking the same entry again does not rebuild the grid.
		/// </summary>
		private int m_iOldIndex = 0;

		private CGenericNodeControl m_oNodeControl = null;
		private CDeletion m_oDeletion = null;
		private CDisplayMessages m_oMessages = null;


		#endregion

		#region Class Scope
		private System.Windows.Forms.GroupBox m_ogrp_SelectError;
		private System.Windows.Forms.Label m_olbl_SelectTypeOfError;
		private System.Windows.Forms.ComboBox m_ocmb_TypeOfErrors;
		private CRPSGridView m_oMainDataGrid;

		public System.Data.DataSet m_oMainDataSet;
		public System.Data.DataTable m_oMainTable;
		private System.Data.DataColumn m_oNodeName;
		private System.Data.DataColumn m_oError;
		private System.Data.DataColumn m_oNodeInQuesiton;
		/// <summary>
		/// List of CConsistencyCheckResult items shown by the grid; it stays null until
		/// SetConsistencyCheckError is called and is set back to null when the form closes.
		/// </summary>
		private System.Collections.ArrayList m_oConsistencyCheckError;
		private System.Data.DataColumn m_oParent;
		private System.Windows.Forms.CheckBox m_oAuto;
		private System.Data.DataColumn m_oErrorWarining;
		private System.Data.DataColumn m_oAutoCorrectionPossible;
		private System.Windows.Forms.TabPage m_oConfigurationConsistencyCheckTab;
		private CConsistencyCheck m_oConsistencyCheck = null;
		private System.Data.DataColumn m_oConnectedNode;
		private System.Windows.Forms.Button m_oSave;
		private System.Windows.Forms.Button m_oPrint;
		private System.Windows.Forms.GroupBox m_oMainGroupBox;
		private System.Windows.Forms.GroupBox m_ogrp_Buttons;
		/// <summary>
		/// Vertical gap between the bottom of the main group box and the button group, measured at
		/// the end of Load and kept by the Resize handler.
		/// </summary>
		private int m_iHeightDifference = 0;

		#endregion

		#endregion

		#region Designer generated code

		private System.ComponentModel.Container components = null;

		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.CMagicPanelConsistencyCheckResults_1(Common.CEnvironmentClass,BRATEZA.PanelConfig.Common.CConsistencyCheck)"]/*' />
		public CMagicPanelConsistencyCheckResults(CEnvironmentClass Env, BRATEZA.PanelConfig.Common.CConsistencyCheck oConsistencyCheck)
		{			
			// The node control, deletion and message objects are fetched from the shared
			// environment by key; later handlers use them without null checks, except Closing.
			m_oEnv = Env;
			m_oNodeControl = (CGenericNodeControl) m_oEnv.GetObject (CEnvironmentClassKeys.NodeControl);
			m_oDeletion = (CDeletion) m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
			m_oMessages = (CDisplayMessages) m_oEnv.GetObject (CEnvironmentClassKeys.MessagesObject);
			m_oConsistencyCheckError = null;
			m_oConsistencyCheck = oConsistencyCheck;

			m_oMessages = (CDisplayMessages) m_oEnv.GetObject (CEnvironmentClassKeys.MessagesObject);

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Allows the console to read the file
		/// </summary>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.CMagicPanelConsistencyCheckResults_2"]/*' />
		public CMagicPanelConsistencyCheckResults()
		{
			//Needed to Parse-the file
			InitializeComponent();
		}

		/// <summary>
		/// Results of consistency check to be added to results.
		/// </summary>
		/// <param name="oErrors">ArrayList of CConsistencyCheckResult</param>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.SetConsistencyCheckError(System.Collections.ArrayList)"]/*' />
        public void SetConsistencyCheckError (ArrayList oErrors)
		{
			// The list is stored as given, not copied, so LoadGrid, AutoCorrect and
			// SaveConfigCheck all read the caller's list. It must be set before the form loads,
			// because LoadGrid indexes into it.
			m_oConsistencyCheckError = oErrors;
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
		///
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CMagicPanelConsistencyCheckResults));
			this.m_oResultsTabControl = new System.Windows.Forms.TabControl();
			this.m_oConfigurationConsistencyCheckTab = new System.Windows.Forms.TabPage();
			this.m_oMainDataGrid = new BRATEZA.UTIL.CRPSGridView();
			this.m_oMainDataSet = new System.Data.DataSet();
			this.m_oMainTable = new System.Data.DataTable();
			this.m_oNodeName = new System.Data.DataColumn();
			this.m_oParent = new System.Data.DataColumn();
			this.m_oErrorWarining = new System.Data.DataColumn();
			this.m_oError = new System.Data.DataColumn();
			this.m_oAutoCorrectionPossible = new System.Data.DataColumn();
			this.m_oNodeInQuesiton = new System.Data.DataColumn();
			this.m_oConnectedNode = new System.Data.DataColumn();
			this.m_ogrp_SelectError = new System.Windows.Forms.GroupBox();
			this.m_oAuto = new System.Windows.Forms.CheckBox();
			this.m_ocmb_TypeOfErrors = new System.Windows.Forms.ComboBox();
			this.m_olbl_SelectTypeOfError = new System.Windows.Forms.Label();
			this.m_oOK = new System.Windows.Forms.Button();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_oSave = new System.Windows.Forms.Button();
			this.m_oPrint = new System.Windows.Forms.Button();
			this.m_oMainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_ogrp_Buttons = new System.Windows.Forms.GroupBox();
			this.m_oResultsTabControl.SuspendLayout();
			this.m_oConfigurationConsistencyCheckTab.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_oMainDataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oMainDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oMainTable)).BeginInit();
			this.m_ogrp_SelectError.SuspendLayout();
			this.m_oMainGroupBox.SuspendLayout();
			this.m_ogrp_Buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oResultsTabControl
			// 
			this.m_oResultsTabControl.AccessibleDescription = resources.GetString("m_oResultsTabControl.AccessibleDescription");
			this.m_oResultsTabControl.AccessibleName = resources.GetString("m_oResultsTabControl.AccessibleName");
			this.m_oResultsTabControl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("m_oResultsTabControl.Alignment")));
			this.m_oResultsTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oResultsTabControl.Anchor")));
			this.m_oResultsTabControl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("m_oResultsTabControl.Appearance")));
			this.m_oResultsTabControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oResultsTabControl.BackgroundImage")));
			this.m_oResultsTabControl.Controls.Add(this.m_oConfigurationConsistencyCheckTab);
			this.m_oResultsTabControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oResultsTabControl.Dock")));
			this.m_oResultsTabControl.Enabled = ((bool)(resources.GetObject("m_oResultsTabControl.Enabled")));
			this.m_oResultsTabControl.Font = ((System.Drawing.Font)(resources.GetObject("m_oResultsTabControl.Font")));
			this.m_oResultsTabControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oResultsTabControl.ImeMode")));
			this.m_oResultsTabControl.ItemSize = ((System.Drawing.Size)(resources.GetObject("m_oResultsTabControl.ItemSize")));
			this.m_oResultsTabControl.Location = ((System.Drawing.Point)(resources.GetObject("m_oResultsTabControl.Location")));
			this.m_oResultsTabControl.Name = "m_oResultsTabControl";
			this.m_oResultsTabControl.Padding = ((System.Drawing.Point)(resources.GetObject("m_oResultsTabControl.Padding")));
			this.m_oResultsTabControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oResultsTabControl.RightToLeft")));
			this.m_oResultsTabControl.SelectedIndex = 0;
			this.m_oResultsTabControl.ShowToolTips = ((bool)(resources.GetObject("m_oResultsTabControl.ShowToolTips")));
			this.m_oResultsTabControl.Size = ((System.Drawing.Size)(resources.GetObject("m_oResultsTabControl.Size")));
			this.m_oResultsTabControl.TabIndex = ((int)(resources.GetObject("m_oResultsTabControl.TabIndex")));
			this.m_oResultsTabControl.Text = resources.GetString("m_oResultsTabControl.Text");
			this.m_oResultsTabControl.Visible = ((bool)(resources.GetObject("m_oResultsTabControl.Visible")));
			// 
			// m_oConfigurationConsistencyCheckTab
			// 
			this.m_oConfigurationConsistencyCheckTab.AccessibleDescription = resources.GetString("m_oConfigurationConsistencyCheckTab.AccessibleDescription");
			this.m_oConfigurationConsistencyCheckTab.AccessibleName = resources.GetString("m_oConfigurationConsistencyCheckTab.AccessibleName");
			this.m_oConfigurationConsistencyCheckTab.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oConfigurationConsistencyCheckTab.Anchor")));
			this.m_oConfigurationConsistencyCheckTab.AutoScroll = ((bool)(resources.GetObject("m_oConfigurationConsistencyCheckTab.AutoScroll")));
			this.m_oConfigurationConsistencyCheckTab.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oConfigurationConsistencyCheckTab.AutoScrollMargin")));
			this.m_oConfigurationConsistencyCheckTab.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oConfigurationConsistencyCheckTab.AutoScrollMinSize")));
			this.m_oConfigurationConsistencyCheckTab.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oConfigurationConsistencyCheckTab.BackgroundImage")));
			this.m_oConfigurationConsistencyCheckTab.Controls.Add(this.m_oMainDataGrid);
			this.m_oConfigurationConsistencyCheckTab.Controls.Add(this.m_ogrp_SelectError);
			this.m_oConfigurationConsistencyCheckTab.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oConfigurationConsistencyCheckTab.Dock")));
			this.m_oConfigurationConsistencyCheckTab.Enabled = ((bool)(resources.GetObject("m_oConfigurationConsistencyCheckTab.Enabled")));
			this.m_oConfigurationConsistencyCheckTab.Font = ((System.Drawing.Font)(resources.GetObject("m_oConfigurationConsistencyCheckTab.Font")));
			this.m_oConfigurationConsistencyCheckTab.ImageIndex = ((int)(resources.GetObject("m_oConfigurationConsistencyCheckTab.ImageIndex")));
			this.m_oConfigurationConsistencyCheckTab.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oConfigurationConsistencyCheckTab.ImeMode")));
			this.m_oConfigurationConsistencyCheckTab.Location = ((System.Drawing.Point)(resources.GetObject("m_oConfigurationConsistencyCheckTab.Location")));
			this.m_oConfigurationConsistencyCheckTab.Name = "m_oConfigurationConsistencyCheckTab";
			this.m_oConfigurationConsistencyCheckTab.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oConfigurationConsistencyCheckTab.RightToLeft")));
			this.m_oConfigurationConsistencyCheckTab.Size = ((System.Drawing.Size)(resources.GetObject("m_oConfigurationConsistencyCheckTab.Size")));
			this.m_oConfigurationConsistencyCheckTab.TabIndex = ((int)(resources.GetObject("m_oConfigurationConsistencyCheckTab.TabIndex")));
			this.m_oConfigurationConsistencyCheckTab.Text = resources.GetString("m_oConfigurationConsistencyCheckTab.Text");
			this.m_oConfigurationConsistencyCheckTab.ToolTipText = resources.GetString("m_oConfigurationConsistencyCheckTab.ToolTipText");
			this.m_oConfigurationConsistencyCheckTab.Visible = ((bool)(resources.GetObject("m_oConfigurationConsistencyCheckTab.Visible")));
			// 
			// m_oMainDataGrid
			// 
			this.m_oMainDataGrid.AccessibleDescription = resources.GetString("m_oMainDataGrid.AccessibleDescription");
			this.m_oMainDataGrid.AccessibleName = resources.GetString("m_oMainDataGrid.AccessibleName");
			this.m_oMainDataGrid.AllowSorting = false;
			this.m_oMainDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainDataGrid.Anchor")));
			this.m_oMainDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_oMainDataGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainDataGrid.BackgroundImage")));
			this.m_oMainDataGrid.CaptionFont = ((System.Drawing.Font)(resources.GetObject("m_oMainDataGrid.CaptionFont")));
			this.m_oMainDataGrid.CaptionText = resources.GetString("m_oMainDataGrid.CaptionText");
			this.m_oMainDataGrid.CaptionVisible = false;
			this.m_oMainDataGrid.DataMember = "m_oMainTable";
			this.m_oMainDataGrid.DataSource = this.m_oMainDataSet;
			this.m_oMainDataGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oMainDataGrid.Dock")));
			this.m_oMainDataGrid.DoubleClickPerformed = false;
			this.m_oMainDataGrid.Enabled = ((bool)(resources.GetObject("m_oMainDataGrid.Enabled")));
			this.m_oMainDataGrid.Font = ((System.Drawing.Font)(resources.GetObject("m_oMainDataGrid.Font")));
			this.m_oMainDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.m_oMainDataGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oMainDataGrid.ImeMode")));
			this.m_oMainDataGrid.Location = ((System.Drawing.Point)(resources.GetObject("m_oMainDataGrid.Location")));
			this.m_oMainDataGrid.Name = "m_oMainDataGrid";
			this.m_oMainDataGrid.ParentRowsVisible = false;
			this.m_oMainDataGrid.PreferredColumnWidth = 100;
			this.m_oMainDataGrid.ReadOnly = true;
			this.m_oMainDataGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainDataGrid.RightToLeft")));
			this.m_oMainDataGrid.RowSelectionLogicEnabled = true;
			this.m_oMainDataGrid.Size = ((System.Drawing.Size)(resources.GetObject("m_oMainDataGrid.Size")));
			this.m_oMainDataGrid.TabIndex = ((int)(resources.GetObject("m_oMainDataGrid.TabIndex")));
			this.m_oMainDataGrid.Visible = ((bool)(resources.GetObject("m_oMainDataGrid.Visible")));
			this.m_oMainDataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_oMainDataGrid_KeyDown);
			this.m_oMainDataGrid.DoubleClick += new System.EventHandler(this.m_oMainDataGrid_DoubleClick);
			// 
			// m_oMainDataSet
			// 
			this.m_oMainDataSet.DataSetName = "NewDataSet";
			this.m_oMainDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.m_oMainDataSet.Tables.AddRange(new System.Data.DataTable[] {
																				this.m_oMainTable});
			// 
			// m_oMainTable
			// 
			this.m_oMainTable.Columns.AddRange(new System.Data.DataColumn[] {
																				this.m_oNodeName,
																				this.m_oParent,
																				this.m_oErrorWarining,
																				this.m_oError,
																				this.m_oAutoCorrectionPossible,
																				this.m_oNodeInQuesiton,
																				this.m_oConnectedNode});
			this.m_oMainTable.TableName = "m_oMainTable";
			// 
			// m_oNodeName
			// 
			this.m_oNodeName.AllowDBNull = false;
			this.m_oNodeName.Caption = "Node";
			this.m_oNodeName.ColumnName = "%rr90192";
			this.m_oNodeName.ReadOnly = true;
			// 
			// m_oParent
			// 
			this.m_oParent.Caption = "Parent";
			this.m_oParent.ColumnName = "%rr90836";
			this.m_oParent.ReadOnly = true;
			// 
			// m_oErrorWarining
			// 
			this.m_oErrorWarining.Caption = "Error/Warning";
			this.m_oErrorWarining.ColumnName = "%rr90194";
			this.m_oErrorWarining.ReadOnly = true;
			// 
			// m_oError
			// 
			this.m_oError.Caption = "Error";
			this.m_oError.ColumnName = "%rr90193";
			this.m_oError.ReadOnly = true;
			// 
			// m_oAutoCorrectionPossible
			// 
			this.m_oAutoCorrectionPossible.Caption = "Auto Correction Possible";
			this.m_oAutoCorrectionPossible.ColumnName = "%rr90195";
			this.m_oAutoCorrectionPossible.ReadOnly = true;
			// 
			// m_oNodeInQuesiton
			// 
			this.m_oNodeInQuesiton.ColumnMapping = System.Data.MappingType.Hidden;
			this.m_oNodeInQuesiton.ColumnName = "m_oNodeInQuesiton";
			this.m_oNodeInQuesiton.DataType = typeof(object);
			this.m_oNodeInQuesiton.ReadOnly = true;
			// 
			// m_oConnectedNode
			// 
			this.m_oConnectedNode.Caption = "m_oConnectedNode";
			this.m_oConnectedNode.ColumnMapping = System.Data.MappingType.Hidden;
			this.m_oConnectedNode.ColumnName = "m_oConnectedNode";
			this.m_oConnectedNode.DataType = typeof(object);
			this.m_oConnectedNode.ReadOnly = true;
			// 
			// m_ogrp_SelectError
			// 
			this.m_ogrp_SelectError.AccessibleDescription = resources.GetString("m_ogrp_SelectError.AccessibleDescription");
			this.m_ogrp_SelectError.AccessibleName = resources.GetString("m_ogrp_SelectError.AccessibleName");
			this.m_ogrp_SelectError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_SelectError.Anchor")));
			this.m_ogrp_SelectError.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_SelectError.BackgroundImage")));
			this.m_ogrp_SelectError.Controls.Add(this.m_oAuto);
			this.m_ogrp_SelectError.Controls.Add(this.m_ocmb_TypeOfErrors);
			this.m_ogrp_SelectError.Controls.Add(this.m_olbl_SelectTypeOfError);
			this.m_ogrp_SelectError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_SelectError.Dock")));
			this.m_ogrp_SelectError.Enabled = ((bool)(resources.GetObject("m_ogrp_SelectError.Enabled")));
			this.m_ogrp_SelectError.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_SelectError.Font")));
			this.m_ogrp_SelectError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_SelectError.ImeMode")));
			this.m_ogrp_SelectError.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_SelectError.Location")));
			this.m_ogrp_SelectError.Name = "m_ogrp_SelectError";
			this.m_ogrp_SelectError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_SelectError.RightToLeft")));
			this.m_ogrp_SelectError.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_SelectError.Size")));
			this.m_ogrp_SelectError.TabIndex = ((int)(resources.GetObject("m_ogrp_SelectError.TabIndex")));
			this.m_ogrp_SelectError.TabStop = false;
			this.m_ogrp_SelectError.Text = resources.GetString("m_ogrp_SelectError.Text");
			this.m_ogrp_SelectError.Visible = ((bool)(resources.GetObject("m_ogrp_SelectError.Visible")));
			// 
			// m_oAuto
			// 
			this.m_oAuto.AccessibleDescription = resources.GetString("m_oAuto.AccessibleDescription");
			this.m_oAuto.AccessibleName = resources.GetString("m_oAuto.AccessibleName");
			this.m_oAuto.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oAuto.Anchor")));
			this.m_oAuto.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oAuto.Appearance")));
			this.m_oAuto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oAuto.BackgroundImage")));
			this.m_oAuto.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAuto.CheckAlign")));
			this.m_oAuto.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oAuto.Dock")));
			this.m_oAuto.Enabled = ((bool)(resources.GetObject("m_oAuto.Enabled")));
			this.m_oAuto.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oAuto.FlatStyle")));
			this.m_oAuto.Font = ((System.Drawing.Font)(resources.GetObject("m_oAuto.Font")));
			this.m_oAuto.Image = ((System.Drawing.Image)(resources.GetObject("m_oAuto.Image")));
			this.m_oAuto.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAuto.ImageAlign")));
			this.m_oAuto.ImageIndex = ((int)(resources.GetObject("m_oAuto.ImageIndex")));
			this.m_oAuto.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oAuto.ImeMode")));
			this.m_oAuto.Location = ((System.Drawing.Point)(resources.GetObject("m_oAuto.Location")));
			this.m_oAuto.Name = "m_oAuto";
			this.m_oAuto.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oAuto.RightToLeft")));
			this.m_oAuto.Size = ((System.Drawing.Size)(resources.GetObject("m_oAuto.Size")));
			this.m_oAuto.TabIndex = ((int)(resources.GetObject("m_oAuto.TabIndex")));
			this.m_oAuto.Text = resources.GetString("m_oAuto.Text");
			this.m_oAuto.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAuto.TextAlign")));
			this.m_oAuto.Visible = ((bool)(resources.GetObject("m_oAuto.Visible")));
			// 
			// m_ocmb_TypeOfErrors
			// 
			this.m_ocmb_TypeOfErrors.AccessibleDescription = resources.GetString("m_ocmb_TypeOfErrors.AccessibleDescription");
			this.m_ocmb_TypeOfErrors.AccessibleName = resources.GetString("m_ocmb_TypeOfErrors.AccessibleName");
			this.m_ocmb_TypeOfErrors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_TypeOfErrors.Anchor")));
			this.m_ocmb_TypeOfErrors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_TypeOfErrors.BackgroundImage")));
			this.m_ocmb_TypeOfErrors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_TypeOfErrors.Dock")));
			this.m_ocmb_TypeOfErrors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ocmb_TypeOfErrors.Enabled = ((bool)(resources.GetObject("m_ocmb_TypeOfErrors.Enabled")));
			this.m_ocmb_TypeOfErrors.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_TypeOfErrors.Font")));
			this.m_ocmb_TypeOfErrors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_TypeOfErrors.ImeMode")));
			this.m_ocmb_TypeOfErrors.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_TypeOfErrors.IntegralHeight")));
			this.m_ocmb_TypeOfErrors.ItemHeight = ((int)(resources.GetObject("m_ocmb_TypeOfErrors.ItemHeight")));
			this.m_ocmb_TypeOfErrors.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_TypeOfErrors.Location")));
			this.m_ocmb_TypeOfErrors.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_TypeOfErrors.MaxDropDownItems")));
			this.m_ocmb_TypeOfErrors.MaxLength = ((int)(resources.GetObject("m_ocmb_TypeOfErrors.MaxLength")));
			this.m_ocmb_TypeOfErrors.Name = "m_ocmb_TypeOfErrors";
			this.m_ocmb_TypeOfErrors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_TypeOfErrors.RightToLeft")));
			this.m_ocmb_TypeOfErrors.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_TypeOfErrors.Size")));
			this.m_ocmb_TypeOfErrors.TabIndex = ((int)(resources.GetObject("m_ocmb_TypeOfErrors.TabIndex")));
			this.m_ocmb_TypeOfErrors.Text = resources.GetString("m_ocmb_TypeOfErrors.Text");
			this.m_ocmb_TypeOfErrors.Visible = ((bool)(resources.GetObject("m_ocmb_TypeOfErrors.Visible")));
			// 
			// m_olbl_SelectTypeOfError
			// 
			this.m_olbl_SelectTypeOfError.AccessibleDescription = resources.GetString("m_olbl_SelectTypeOfError.AccessibleDescription");
			this.m_olbl_SelectTypeOfError.AccessibleName = resources.GetString("m_olbl_SelectTypeOfError.AccessibleName");
			this.m_olbl_SelectTypeOfError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_SelectTypeOfError.Anchor")));
			this.m_olbl_SelectTypeOfError.AutoSize = ((bool)(resources.GetObject("m_olbl_SelectTypeOfError.AutoSize")));
			this.m_olbl_SelectTypeOfError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_SelectTypeOfError.Dock")));
			this.m_olbl_SelectTypeOfError.Enabled = ((bool)(resources.GetObject("m_olbl_SelectTypeOfError.Enabled")));
			this.m_olbl_SelectTypeOfError.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_SelectTypeOfError.Font")));
			this.m_olbl_SelectTypeOfError.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_SelectTypeOfError.Image")));
			this.m_olbl_SelectTypeOfError.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_SelectTypeOfError.ImageAlign")));
			this.m_olbl_SelectTypeOfError.ImageIndex = ((int)(resources.GetObject("m_olbl_SelectTypeOfError.ImageIndex")));
			this.m_olbl_SelectTypeOfError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_SelectTypeOfError.ImeMode")));
			this.m_olbl_SelectTypeOfError.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_SelectTypeOfError.Location")));
			this.m_olbl_SelectTypeOfError.Name = "m_olbl_SelectTypeOfError";
			this.m_olbl_SelectTypeOfError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_SelectTypeOfError.RightToLeft")));
			this.m_olbl_SelectTypeOfError.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_SelectTypeOfError.Size")));
			this.m_olbl_SelectTypeOfError.TabIndex = ((int)(resources.GetObject("m_olbl_SelectTypeOfError.TabIndex")));
			this.m_olbl_SelectTypeOfError.Text = resources.GetString("m_olbl_SelectTypeOfError.Text");
			this.m_olbl_SelectTypeOfError.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_SelectTypeOfError.TextAlign")));
			this.m_olbl_SelectTypeOfError.Visible = ((bool)(resources.GetObject("m_olbl_SelectTypeOfError.Visible")));
			// 
			// m_oOK
			// 
			this.m_oOK.AccessibleDescription = resources.GetString("m_oOK.AccessibleDescription");
			this.m_oOK.AccessibleName = resources.GetString("m_oOK.AccessibleName");
			this.m_oOK.AllowDrop = true;
			this.m_oOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOK.Anchor")));
			this.m_oOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOK.BackgroundImage")));
			this.m_oOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOK.Dock")));
			this.m_oOK.Enabled = ((bool)(resources.GetObject("m_oOK.Enabled")));
			this.m_oOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oOK.FlatStyle")));
			this.m_oOK.Font = ((System.Drawing.Font)(resources.GetObject("m_oOK.Font")));
			this.m_oOK.Image = ((System.Drawing.Image)(resources.GetObject("m_oOK.Image")));
			this.m_oOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOK.ImageAlign")));
			this.m_oOK.ImageIndex = ((int)(resources.GetObject("m_oOK.ImageIndex")));
			this.m_oOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOK.ImeMode")));
			this.m_oOK.Location = ((System.Drawing.Point)(resources.GetObject("m_oOK.Location")));
			this.m_oOK.Name = "m_oOK";
			this.m_oOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOK.RightToLeft")));
			this.m_oOK.Size = ((System.Drawing.Size)(resources.GetObject("m_oOK.Size")));
			this.m_oOK.TabIndex = ((int)(resources.GetObject("m_oOK.TabIndex")));
			this.m_oOK.Tag = "OK";
			this.m_oOK.Text = resources.GetString("m_oOK.Text");
			this.m_oOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOK.TextAlign")));
			this.m_oOK.Visible = ((bool)(resources.GetObject("m_oOK.Visible")));
			this.m_oOK.Click += new System.EventHandler(this.m_oOK_Click);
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
			this.m_oCancel.Tag = "CANCEL";
			this.m_oCancel.Text = resources.GetString("m_oCancel.Text");
			this.m_oCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCancel.TextAlign")));
			this.m_oCancel.Visible = ((bool)(resources.GetObject("m_oCancel.Visible")));
			this.m_oCancel.Click += new System.EventHandler(this.m_oCancel_Click);
			// 
			// m_oSave
			// 
			this.m_oSave.AccessibleDescription = resources.GetString("m_oSave.AccessibleDescription");
			this.m_oSave.AccessibleName = resources.GetString("m_oSave.AccessibleName");
			this.m_oSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oSave.Anchor")));
			this.m_oSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oSave.BackgroundImage")));
			this.m_oSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oSave.Dock")));
			this.m_oSave.Enabled = ((bool)(resources.GetObject("m_oSave.Enabled")));
			this.m_oSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oSave.FlatStyle")));
			this.m_oSave.Font = ((System.Drawing.Font)(resources.GetObject("m_oSave.Font")));
			this.m_oSave.Image = ((System.Drawing.Image)(resources.GetObject("m_oSave.Image")));
			this.m_oSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oSave.ImageAlign")));
			this.m_oSave.ImageIndex = ((int)(resources.GetObject("m_oSave.ImageIndex")));
			this.m_oSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oSave.ImeMode")));
			this.m_oSave.Location = ((System.Drawing.Point)(resources.GetObject("m_oSave.Location")));
			this.m_oSave.Name = "m_oSave";
			this.m_oSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oSave.RightToLeft")));
			this.m_oSave.Size = ((System.Drawing.Size)(resources.GetObject("m_oSave.Size")));
			this.m_oSave.TabIndex = ((int)(resources.GetObject("m_oSave.TabIndex")));
			this.m_oSave.Text = resources.GetString("m_oSave.Text");
			this.m_oSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oSave.TextAlign")));
			this.m_oSave.Visible = ((bool)(resources.GetObject("m_oSave.Visible")));
			this.m_oSave.Click += new System.EventHandler(this.m_oSave_Click);
			// 
			// m_oPrint
			// 
			this.m_oPrint.AccessibleDescription = resources.GetString("m_oPrint.AccessibleDescription");
			this.m_oPrint.AccessibleName = resources.GetString("m_oPrint.AccessibleName");
			this.m_oPrint.AllowDrop = true;
			this.m_oPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oPrint.Anchor")));
			this.m_oPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oPrint.BackgroundImage")));
			this.m_oPrint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oPrint.Dock")));
			this.m_oPrint.Enabled = ((bool)(resources.GetObject("m_oPrint.Enabled")));
			this.m_oPrint.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oPrint.FlatStyle")));
			this.m_oPrint.Font = ((System.Drawing.Font)(resources.GetObject("m_oPrint.Font")));
			this.m_oPrint.Image = ((System.Drawing.Image)(resources.GetObject("m_oPrint.Image")));
			this.m_oPrint.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oPrint.ImageAlign")));
			this.m_oPrint.ImageIndex = ((int)(resources.GetObject("m_oPrint.ImageIndex")));
			this.m_oPrint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oPrint.ImeMode")));
			this.m_oPrint.Location = ((System.Drawing.Point)(resources.GetObject("m_oPrint.Location")));
			this.m_oPrint.Name = "m_oPrint";
			this.m_oPrint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oPrint.RightToLeft")));
			this.m_oPrint.Size = ((System.Drawing.Size)(resources.GetObject("m_oPrint.Size")));
			this.m_oPrint.TabIndex = ((int)(resources.GetObject("m_oPrint.TabIndex")));
			this.m_oPrint.Text = resources.GetString("m_oPrint.Text");
			this.m_oPrint.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oPrint.TextAlign")));
			this.m_oPrint.Visible = ((bool)(resources.GetObject("m_oPrint.Visible")));
			this.m_oPrint.Click += new System.EventHandler(this.m_oPrint_Click);
			// 
			// m_oMainGroupBox
			// 
			this.m_oMainGroupBox.AccessibleDescription = resources.GetString("m_oMainGroupBox.AccessibleDescription");
			this.m_oMainGroupBox.AccessibleName = resources.GetString("m_oMainGroupBox.AccessibleName");
			this.m_oMainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainGroupBox.Anchor")));
			this.m_oMainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainGroupBox.BackgroundImage")));
			this.m_oMainGroupBox.Controls.Add(this.m_oResultsTabControl);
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
			this.m_oMainGroupBox.Visible = ((bool)(resources.GetObject("m_oMainGroupBox.Visible")));
			// 
			// m_ogrp_Buttons
			// 
			this.m_ogrp_Buttons.AccessibleDescription = resources.GetString("m_ogrp_Buttons.AccessibleDescription");
			this.m_ogrp_Buttons.AccessibleName = resources.GetString("m_ogrp_Buttons.AccessibleName");
			this.m_ogrp_Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_Buttons.Anchor")));
			this.m_ogrp_Buttons.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_Buttons.BackgroundImage")));
			this.m_ogrp_Buttons.Controls.Add(this.m_oSave);
			this.m_ogrp_Buttons.Controls.Add(this.m_oPrint);
			this.m_ogrp_Buttons.Controls.Add(this.m_oCancel);
			this.m_ogrp_Buttons.Controls.Add(this.m_oOK);
			this.m_ogrp_Buttons.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_Buttons.Dock")));
			this.m_ogrp_Buttons.Enabled = ((bool)(resources.GetObject("m_ogrp_Buttons.Enabled")));
			this.m_ogrp_Buttons.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_Buttons.Font")));
			this.m_ogrp_Buttons.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_Buttons.ImeMode")));
			this.m_ogrp_Buttons.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_Buttons.Location")));
			this.m_ogrp_Buttons.Name = "m_ogrp_Buttons";
			this.m_ogrp_Buttons.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_Buttons.RightToLeft")));
			this.m_ogrp_Buttons.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_Buttons.Size")));
			this.m_ogrp_Buttons.TabIndex = ((int)(resources.GetObject("m_ogrp_Buttons.TabIndex")));
			this.m_ogrp_Buttons.TabStop = false;
			this.m_ogrp_Buttons.Text = resources.GetString("m_ogrp_Buttons.Text");
			this.m_ogrp_Buttons.Visible = ((bool)(resources.GetObject("m_ogrp_Buttons.Visible")));
			// 
			// CMagicPanelConsistencyCheckResults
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
			this.Controls.Add(this.m_oMainGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = true;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = true;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CMagicPanelConsistencyCheckResults";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Resize += new System.EventHandler(this.CMagicPanelConsistencyCheckResults_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CMagicPanelConsistencyCheckResults_Closing);
			this.Load += new System.EventHandler(this.MagicPanelConsistencyCheckResults_Load);
			this.m_oResultsTabControl.ResumeLayout(false);
			this.m_oConfigurationConsistencyCheckTab.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_oMainDataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oMainDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oMainTable)).EndInit();
			this.m_ogrp_SelectError.ResumeLayout(false);
			this.m_oMainGroupBox.ResumeLayout(false);
			this.m_ogrp_Buttons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Functions

		/// <summary>
		/// Method to recheck for consistency
		/// </summary>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.ReCheck"]/*' />
        private void ReCheck()
		{
			// Without a consistency-check object, nothing is re-executed and the callers reload
			// from the list they already hold.
			if (m_oConsistencyCheck != null)
			{
				m_oConsistencyCheck.ExecuteConfigCheck();
			}
		}

		/// <summary>
		/// Function to Load Grid with data from ArrayList
		/// </summary>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.LoadGrid"]/*' />
        private void LoadGrid ()
		{
			int		        iIndex = 0;
			int             iErrorNumber = 0;
			CConsistencyCheckResult oItem;
			
			String			        sSelectType;
			String			        sSelectAllTypes;
			String			        sErrorWarningType;
			String			        sAutoCorrectionType;
			String			        sParentWindow;
			ConsistencyCheck.AutoCorrectionType			eAutoType = 0;
			ConsistencyCheck.Result			eResult = 0;
			ConsistencyCheck.AutoCorrection			eAutoCorrection = ConsistencyCheck.AutoCorrection.NoAutoCorrection;
			
			String			sMessage = "";
			CTreeNode		oCurrentParentTreeNode = null;
			bool			bDisplayItem = false;

			// These four resource strings are the combo entries added in Load, so the selected
			// item text can be compared directly with them to choose the filter.
			sSelectAllTypes = m_oEnv.GetResource (90042);
			sSelectType = m_oEnv.GetResource (90197);
			sParentWindow = m_oEnv.GetResource (90198);
			sAutoCorrectionType = m_oEnv.GetResource (90199);

			// The grid is hidden and both grid and table are put in init mode while the rows are
			// rebuilt, so it is not redrawn row by row.
			m_oMainDataGrid.Visible=false;
			m_oMainDataGrid.BeginInit();
			m_oMainTable.BeginInit();
			m_oMainTable.Rows.Clear();

			// Needs a selected combo item; Load sets index 0 before the first call.
			sErrorWarningType = m_ocmb_TypeOfErrors.SelectedItem.ToString();

			for (iIndex = 0; iIndex < m_oConsistencyCheckError.Count; iIndex++)
			{
				oItem = (CConsistencyCheckResult)m_oConsistencyCheckError[iIndex];

				if (oItem.ErrorsDefined)
				{
					// One row is produced per error, so a result with three errors can give up to
					// three rows, each repeating the node and parent names.
					for (iErrorNumber = 0; iErrorNumber < oItem.NoOfErrors; iErrorNumber++)
					{
						// GetError fills the ref variables with the kind of correction, the
						// result, whether auto-correction applies, the message and the related
						// tree node for this error number.
						oItem.GetError (iErrorNumber, ref eAutoType, ref eResult, ref eAutoCorrection, ref sMessage, ref oCurrentParentTreeNode);

						// Index 0 shows everything; the 90197 entry keeps only warnings, the 90198
						// entry only errors, and the 90199 entry only errors marked AutoCorrect.
						// For example, with the 90198 entry chosen, a warning gets bDisplayItem
						// false and is skipped.
						if (sErrorWarningType == sSelectAllTypes)
						{
							bDisplayItem = true;
						}
						else if (sErrorWarningType == sSelectType && eResult == ConsistencyCheck.Result.Warning)
						{
							bDisplayItem = true;
						}
						else if (sErrorWarningType == sParentWindow && eResult == ConsistencyCheck.Result.Error)
						{
							bDisplayItem = true;
						}
						else if (sErrorWarningType == sAutoCorrectionType && eAutoCorrection == ConsistencyCheck.AutoCorrection.AutoCorrect)
						{
							bDisplayItem = true;
						}
						else
						{
							bDisplayItem = false;
						}

						if (bDisplayItem)
						{
							DataRow oRow;

							oRow = m_oMainTable.NewRow();
							// Column positions follow the AddRange order in InitializeComponent: 0
							// node, 1 parent, 2 error/warning, 3 message, 4 auto correction, 5 and
							// 6 hidden.
							oRow[0] = oItem.NodeInQuestion.m_sDisplayName;

							if (oItem.NodeInQuestion.m_oParent != null)
							{
								oRow[1] = oItem.NodeInQuestion.m_oParent.m_sDisplayName;
							}
							else
							{
								oRow[1] = "";
							}

							// Anything that is not a warning is labelled with the error text,
							// whatever other Result value it holds.
							if (eResult == ConsistencyCheck.Result.Warning)
							{
								oRow[2] = m_oEnv.GetResource(90184);
							}
							else
							{
								oRow[2] = m_oEnv.GetResource(90185);
							}

							oRow[3] = sMessage + Environment.NewLine;

							if (eAutoCorrection == ConsistencyCheck.AutoCorrection.AutoCorrect)
							{
								oRow[4] = m_oEnv.GetResource(90186);
							}
							else
							{
								oRow[4] = m_oEnv.GetResource(90187);
							}
							// The hidden object columns carry the whole result and the error's
							// tree node; the Delete and double-click handlers read them back by
							// index 5 and 6.
							oRow[5] = oItem;
							oRow[6] = oCurrentParentTreeNode;

							m_oMainTable.Rows.Add(oRow);
						}
					}
				}
			}

			m_oMainTable.EndInit();
			// AcceptChanges marks the rebuilt rows as unchanged before the grid leaves init mode.
			m_oMainTable.AcceptChanges();
			m_oMainDataGrid.EndInit();

			// Column widths and row heights are recomputed from the new content, since messages
			// end in a newline and vary in length.
			m_oMainDataGrid.ResizeAllColums();
			m_oMainDataGrid.ResizeAllRows(m_oMainTable);

			m_oMainDataGrid.Visible = true;
		}

		/// <summary>
		/// Inital loading of Form
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.MagicPanelConsistencyCheckResults_Load(System.Object,System.EventArgs)"]/*' />
        private void MagicPanelConsistencyCheckResults_Load(object sender, System.EventArgs e)
		{

			// A special message is shown while the grid is filled and ended after LoadGrid.
			m_oMessages.DisplaySpecialMessage (0);

			// The designer column names are replaced with resource text at load time, so the grid
			// headers come from the environment's resources.
			m_oNodeName.ColumnName = m_oEnv.GetResource (90192);
			m_oError.ColumnName = m_oEnv.GetResource (90193);
			m_oErrorWarining.ColumnName = m_oEnv.GetResource (90194);
			m_oAutoCorrectionPossible.ColumnName = m_oEnv.GetResource (90195);

			m_oParent.ColumnName = m_oEnv.GetResource (90836);

			m_ocmb_TypeOfErrors.Items.Add (m_oEnv.GetResource (90042));
			m_ocmb_TypeOfErrors.Items.Add (m_oEnv.GetResource (90197));
			m_ocmb_TypeOfErrors.Items.Add (m_oEnv.GetResource (90198));
			m_ocmb_TypeOfErrors.Items.Add (m_oEnv.GetResource (90199));
			// The selection-changed handler is attached only after this, so setting the first
			// index here does not trigger a second LoadGrid.
			m_ocmb_TypeOfErrors.SelectedIndex=0;
			m_iOldIndex = 0;

			Refresh ();
			LoadGrid ();

			m_oMessages.EndSpecialMessage ();
			
			m_ocmb_TypeOfErrors.SelectedIndexChanged+= new EventHandler(m_ocmb_TypeOfErrors_SelectedIndexChanged);

			Refresh();

			// Recorded after layout so that Resize can keep the same gap when the form grows or
			// shrinks.
			m_iHeightDifference = this.m_ogrp_Buttons.Location.Y - (this.m_oMainGroupBox.Location.Y + this.m_oMainGroupBox.Size.Height);
		}

		/// <summary>
		/// Function to auto correct the errors that can be Auto corrected
		/// </summary>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.AutoCorrect"]/*' />
        private void AutoCorrect ()
		{
			int				iIndex;
			int				iErrorNumber;
			CConsistencyCheckResult	oItem;

			ConsistencyCheck.AutoCorrectionType			eAutoType = 0;
			ConsistencyCheck.Result			eResult = 0;
			ConsistencyCheck.AutoCorrection			eAutoCorrection = ConsistencyCheck.AutoCorrection.NoAutoCorrection;

			String			sMessage = "";
			CTreeNode		oCurrentParentTreeNode = null;

			int                             iDataPosition = 0;

			// Walks every result in the list, not only the rows the current filter shows, and does
			// not test ErrorsDefined.
			for (iIndex = 0; iIndex < m_oConsistencyCheckError.Count; iIndex++)
			{
				oItem = (CConsistencyCheckResult) m_oConsistencyCheckError[iIndex];

				for (iErrorNumber = 0; iErrorNumber < oItem.NoOfErrors; iErrorNumber++)
				{
					oItem.GetError(iErrorNumber, ref eAutoType, ref eResult, ref eAutoCorrection, ref sMessage, ref oCurrentParentTreeNode, ref iDataPosition);

					// A correction by deletion removes the error's tree node, after its deletion
					// dependencies are called, and then the break leaves this result's remaining
					// errors unprocessed. The other correction kind lets the node's dependency fix
					// the data at the position returned by GetError, and any other kind is
					// skipped.
					if (eAutoType == ConsistencyCheck.AutoCorrectionType.AutoCorrectionByDeletion)
					{
						m_oNodeControl.CallAllDeletionDependencies (oCurrentParentTreeNode, oCurrentParentTreeNode.LinkedTreeNode);
						m_oDeletion.DeleteNode (oCurrentParentTreeNode, oCurrentParentTreeNode.LinkedTreeNode);
						break;
					}
					else if (eAutoType == ConsistencyCheck.AutoCorrectionType.NoAutoCorrectionByDeletion)
					{
						oItem.NodeDependency.AutoCorrectError(oItem.NodeInQuestion, oCurrentParentTreeNode, iDataPosition);
					}
				}

			}
		}

		/// <summary>
		/// OK button click method
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.m_oOK_Click(System.Object,System.EventArgs)"]/*' />
		private void m_oOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Corrections run only when the checkbox is ticked, inside a special message that
				// is ended again.
				if (m_oAuto.Checked)
				{
					m_oMessages.DisplaySpecialMessage (0);			
					AutoCorrect();
					m_oMessages.EndSpecialMessage ();
				}
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}
			catch(Exception)
			{
				// On any exception the message is ended and the form closes without DialogResult
				// being set to OK; the exception is not rethrown.
				m_oMessages.EndSpecialMessage();
				Close();
			}
		}

		/// <summary>
		/// Cancel button click method
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.m_oCancel_Click(System.Object,System.EventArgs)"]/*' />
        private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// On Closing of Form
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.CMagicPanelConsistencyCheckResults_Closing(System.Object,System.ComponentModel.CancelEventArgs)"]/*' />
        private void CMagicPanelConsistencyCheckResults_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Ends any special message still shown and drops the references, so the list and
			// helper objects are not used after the form closes.
			if (m_oMessages != null)
			{
				m_oMessages.EndSpecialMessage ();
			}
			m_oConsistencyCheckError = null;
			m_oNodeControl = null;
			m_oDeletion = null;
			m_oMessages = null;
		}

		/// <summary>
		/// Double Click on grid done.
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.m_oMainDataGrid_DoubleClick(System.Object,System.EventArgs)"]/*' />
        private void m_oMainDataGrid_DoubleClick (object sender, System.EventArgs e)
		{
			int				iCurrentLoc;
			DataRow			oRow;
			DialogResult	oResult;
			CTreeNode		oCurrentNode;

			// AllowSorting is false on the grid, so the current row index lines up with the row
			// index in m_oMainTable.
			iCurrentLoc = m_oMainDataGrid.CurrentRowIndex;

			if (iCurrentLoc >= 0 && m_oMainDataGrid.DoubleClickPerformed)
			{
				oRow = m_oMainTable.Rows[iCurrentLoc];
				if (oRow != null)
				{
					// Column 6 holds the tree node returned by GetError for that row's error,
					// which is the node whose dialog is opened.
					oCurrentNode = (CTreeNode) oRow[6];

					oResult = m_oNodeControl.ShowDialogFor (oCurrentNode, null, false);
					if (oResult == DialogResult.OK)
					{
						// Only when the node's dialog returns OK is the check rerun. If the list
						// is then empty the user is told and the form closes with OK; otherwise
						// the grid is rebuilt with the current filter.
						ReCheck();

						if (m_oConsistencyCheckError.Count > 0)
						{
							LoadGrid ();
						}
						else
						{
							DialogResult = System.Windows.Forms.DialogResult.OK;
							BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(93553), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
							Close();
						}
					}
				}
			}
		}

		/// <summary>
		/// To delete a node object when delete is pressed
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event argument</param>
		private void m_oMainDataGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int				iCurrentLoc;
			bool			bCanDelete = false;
			DataRow			oRow;
			CConsistencyCheckResult	oConsistencyCheckResult;

			ConsistencyCheck.AutoCorrectionType			eAutoType = 0;
			ConsistencyCheck.Result			eResult = 0;
			ConsistencyCheck.AutoCorrection			eAutoCorrection = ConsistencyCheck.AutoCorrection.NoAutoCorrection;

			String			sMessage = "";
			CTreeNode		oCurrentParentTreeNode = null;

			iCurrentLoc = m_oMainDataGrid.CurrentRowIndex;

			if (iCurrentLoc >= 0 && e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				bool bDeleteable = false;
				int				iErrorNumber;

				oRow = m_oMainTable.Rows[iCurrentLoc];
				if (oRow != null)
				{
					// Column 5 holds the whole result, so every error of that node is examined,
					// not only the error shown in this row.
					oConsistencyCheckResult = (CConsistencyCheckResult) oRow[5];

					for (iErrorNumber = 0; iErrorNumber < oConsistencyCheckResult.NoOfErrors; iErrorNumber++)
					{
						oConsistencyCheckResult.GetError(iErrorNumber, ref eAutoType, ref eResult, ref eAutoCorrection, ref sMessage, ref oCurrentParentTreeNode);

						// The break stops at the first error that can be corrected by deletion,
						// leaving oCurrentParentTreeNode set to that error's node for the delete
						// below.
						if (eAutoType == ConsistencyCheck.AutoCorrectionType.AutoCorrectionByDeletion)
						{
							bDeleteable = true;
							break;
						}
					}

					if (bDeleteable)
					{
						if (oCurrentParentTreeNode != null)
						{
							// Deletion goes through the node control with no linked node. When it
							// reports success the check is rerun, and the form either reloads the
							// grid or closes with OK once no results remain.
							bCanDelete = m_oNodeControl.DeleteNode (oCurrentParentTreeNode, null);
						}
						if (bCanDelete)
						{
							ReCheck();

							if (m_oConsistencyCheckError.Count > 0)
							{
								LoadGrid ();
							}
							else
							{
								DialogResult = System.Windows.Forms.DialogResult.OK;
								Close();
							}
						}
					}
				}				
			}
		}

		/// <summary>
		/// On Selecting different combo box value
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.m_ocmb_TypeOfErrors_SelectedIndexChanged(System.Object,System.EventArgs)"]/*' />
        private void m_ocmb_TypeOfErrors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Rebuilds the grid only when the index really changed, then records the new index.
			if (m_iOldIndex != m_ocmb_TypeOfErrors.SelectedIndex)
			{
				LoadGrid ();
				m_iOldIndex = m_ocmb_TypeOfErrors.SelectedIndex;
			}
		}

		/// <summary>
		/// This subroutine sorts out Seperator
		/// </summary>
		/// <param name="bMainSeperator">Whether Seperator is to be added for the main header</param>
		private void Seperators (StreamWriter oWriter, bool bMainSeperator)
		{
			int iCounter;
			int iDynamicLimit;
			// The main separator is MaxPrintableCharacters dashes wide and the other kind is 25;
			// both end the line.
			if (bMainSeperator)
			{
				iDynamicLimit = MaxPrintableCharacters;
			}
			else
			{
				iDynamicLimit = 25;
			}
			for (iCounter = 0; iCounter < iDynamicLimit; iCounter++)
			{
				 oWriter.Write('-');
			}
			oWriter.WriteLine();
		}
		/// <summary>
		/// This subroutine adds the header for the log file that is being written
		/// </summary>
		private void MainHeader (StreamWriter oWriter)
		{
			// Writes two title lines, the first followed by the current time in the MagicPanel
			// date format, then two more resource lines, the second with the account name, and a
			// full-width separator.
			CBasicHelperClass oBasicHelperClass = new CBasicHelperClass ();
			//Header 1
			oWriter.WriteLine(m_oEnv.GetResource(90901));

			//Header 2
			oWriter.WriteLine (m_oEnv.GetResource(90902) + " " + System.DateTime.Now.ToString (oBasicHelperClass.DateTimeFormat(DateTimeFormatsToBeUsed.MagicPanel)));

			//Header 3
			oWriter.WriteLine();
			oWriter.WriteLine(m_oEnv.GetResource(90903));
			oWriter.WriteLine(m_oEnv.GetResource(90904) + " " + m_oEnv.m_sAccountName);
			oWriter.WriteLine();
			Seperators(oWriter, true);

			oWriter.WriteLine();
			oWriter.Flush();
		}

		/// <summary>
		/// This subroutine adds the file that is being written
		/// </summary>
		/// <param name="oWriter"></param>
		private void MainFooter (StreamWriter oWriter)
		{
			//Footer 1
			oWriter.WriteLine (m_oEnv.GetResource (90905) + " " + m_iErrorCount.ToString());
			//Footer 2
			oWriter.WriteLine (m_oEnv.GetResource (90906) + " " + m_iWarningCount.ToString());
			//Footer 3
			oWriter.WriteLine();
			// Both totals come from the counters filled by SaveConfigCheck, so this must run after
			// it for the same list.
			Seperators(oWriter, true);
			oWriter.WriteLine();
			oWriter.Flush();
		}

		/// <summary>
		/// This subroutine fills the results of the consistency check in a log file
		/// </summary>
		/// <param name="oWriter">The log file being written</param>
		private void SaveConfigCheck (StreamWriter oWriter)
		{
			int				iIndex = 0;
			int             iIndex2 = 0;
			int             iCounter = 0;
			CConsistencyCheckResult	oItem;

			ConsistencyCheck.AutoCorrectionType			eAutoType = 0;
			ConsistencyCheck.Result			eResult = 0;
			ConsistencyCheck.AutoCorrection			eAutoCorrection = ConsistencyCheck.AutoCorrection.NoAutoCorrection;
			string			sMessage = "";
			CTreeNode		oCurrentParentTreeNode = null;



			oWriter.WriteLine (m_oEnv.GetResource (90907));
			oWriter.WriteLine();

			//Code to write out for MagicPanel
			m_iWarningCount = 0;
			// Counters are reset here, so each save counts only the errors written in this call.
			m_iErrorCount = 0;

			for (iIndex = 0; iIndex < m_oConsistencyCheckError.Count; iIndex++)
			{
				oItem = (CConsistencyCheckResult) m_oConsistencyCheckError[iIndex];
				// Entries are numbered from 1, so the third result in the list is written as "3) "
				// followed by its node's display name.
				iCounter = iIndex + 1;
				oWriter.WriteLine();

				oWriter.WriteLine(iCounter + ") " + oItem.NodeInQuestion.m_sDisplayName);

				for (iIndex2 = 0; iIndex2 < oItem.NoOfErrors; iIndex2++)
				{
					oItem.GetError(iIndex2, ref eAutoType, ref eResult, ref eAutoCorrection, ref sMessage, ref oCurrentParentTreeNode);

					oWriter.Write(m_oEnv.GetResource (90908) + " ");
					// Each error gets a type line, which is the warning text or else the error
					// text and bumps the matching counter, followed by a line with its message.
					if (eResult == ConsistencyCheck.Result.Warning)
					{
						oWriter.WriteLine (m_oEnv.GetResource (90909));
						m_iWarningCount++;
					}
					else
					{
						oWriter.WriteLine (m_oEnv.GetResource (90910));
						m_iErrorCount++;
					}

					oWriter.WriteLine(m_oEnv.GetResource (90911) + " " + sMessage);
					oWriter.Flush();
				}

				// The parent name is written once per result, after all its errors, and only when
				// the node has a parent.
				if (oItem.NodeInQuestion.m_oParent != null)
				{
					oWriter.WriteLine(m_oEnv.GetResource(90912) + " " + oItem.NodeInQuestion.m_oParent.m_sDisplayName);
				}
			}
			oWriter.WriteLine();
			Seperators(oWriter, true);
			oWriter.WriteLine();
			oWriter.Flush();

		}

		/// <summary>
		/// This subroutine adds the results with the header and adds the footer at the end
		/// </summary>
		/// <param name="sFileName">Temp report name that is used to write the consistency check results</param>
		private void SaveResults (string sFileName)
		{
			FileStream oFileStream;
			FileInfo oFile = new FileInfo (sFileName);
			StreamWriter oWriter = null;
			// An existing file is deleted first, because FileMode.CreateNew fails when the file
			// already exists.
			if (oFile.Exists)
			{
				oFile.Delete();
			}
			oFileStream = new FileStream(sFileName, FileMode.CreateNew, FileAccess.Write, FileShare.None);
			try
			{
				// Header, body and footer are written in this order; the footer depends on counts
				// gathered by SaveConfigCheck.
				oWriter = new StreamWriter (oFileStream);
				MainHeader (oWriter);
				SaveConfigCheck (oWriter);
				MainFooter (oWriter);
				oWriter.Close();
			}
			catch (Exception oEx)
			{
				// The writer is closed if it was created, and the exception is passed on to the
				// caller.
				if (oWriter != null)
				{
					oWriter.Close();
				}
				throw oEx;
			}
		}
		#endregion

		#region EventHandlers
		/// <summary>
		/// On Click of Print Button, Open a new Dialog box with the grid
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.m_oPrint_Click(System.Object,System.EventArgs)"]/*' />
        private void m_oPrint_Click(object sender, System.EventArgs e)
		{


			// The button group is disabled while the tabular display prints the current table,
			// including only the rows the filter left in it.
			this.m_ogrp_Buttons.Enabled=false;
			CTabularInfoDisplay oInfoDisplay = m_oNodeControl.GetTabularInfoDisplay();
			oInfoDisplay.DialogCaption = this.Text;
			oInfoDisplay.DataGridDisp.DataSource = m_oMainTable;
			oInfoDisplay.m_oPrint_Click(null, null);
			this.m_ogrp_Buttons.Enabled=true;


		}

		/// <summary>
		/// On Click of Save Button, Open the Standard Save As Control
		/// </summary>
		/// <param name="sender">Sender</param>
		/// <param name="e">Event arguments</param>
		/// <include file='Magic_Panel_UC_Dependency_DOC.xml' path='MagicPanelDependency_Doc/Developers_Tags/Member[@name="M:Cns_Chk.CMagicPanelConsistencyCheckResults.m_oSave_Click(System.Object,System.EventArgs)"]/*' />
        private void m_oSave_Click(object sender, System.EventArgs e)
		{

			// The same table is handed to the tabular display's Save As handler, so the saved
			// output matches the filtered grid rather than the text report built by SaveResults.
			this.m_ogrp_Buttons.Enabled=false;

			CTabularInfoDisplay oInfoDisplay = m_oNodeControl.GetTabularInfoDisplay();

			oInfoDisplay.DialogCaption = this.Text;
			oInfoDisplay.DataGridDisp.DataSource = m_oMainTable;
			oInfoDisplay.m_oSaveAs_Click(null, null);

		    this.m_ogrp_Buttons.Enabled=true;

		}
		#endregion

        private void CMagicPanelConsistencyCheckResults_Resize(object sender, System.EventArgs e)
        {
            // Width is kept and the height becomes the buttons' Y minus the gap recorded at load;
            // for example, with a gap of 10 and buttons moved to Y 500, the height becomes 490.
            System.Drawing.Size oSize = new Size(this.m_oMainGroupBox.Size.Width, this.m_ogrp_Buttons.Location.Y - m_iHeightDifference);
            m_oMainGroupBox.Size = oSize;
        }

	}
}
