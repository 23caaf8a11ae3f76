using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Data;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;


namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	/// <summary>
	/// Dialog that compares the source account configuration with a target account configuration.
	/// </summary>
	public class CCompareAccountsDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_olblSource;
		private System.Windows.Forms.Label m_olblTarget;
		private System.Data.DataSet m_oDataSet;
		private System.Data.DataTable m_oDifferences;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Windows.Forms.Button m_obtnBeginCompare;
		private System.Windows.Forms.Button m_obtnCancelCompare;
		private System.Windows.Forms.Button m_obtnDone;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGrid m_oDataGrid;
		///<summary>
		///	Keyword to be associated to this form for context based Help.
		///</summary>
		protected string m_sHelpKeyWord;
		///<summary>
		///	Application level environment variable
		///</summary>
		private CEnvironmentClass m_oEnv;
		private System.Threading.Thread m_oCompareThread;
		///<summary>
		/// Parameter to store Target Sub Nodes
		///</summary>
		private System.Collections.ArrayList TargetSubNodes;
		private System.Data.DataColumn dataColumn6;
		///<summary>
		/// Parameter to store Source Sub Nodes
		///</summary>
		private System.Collections.ArrayList SourceSubNodes;
		///<summary>
		///	Holds compare results to be displayed to the user in grid
		///</summary>
		private System.Collections.ArrayList oResults;
		private System.Windows.Forms.Timer m_oTimer;
		private string m_sTargetFileName;
		private System.Windows.Forms.Button m_obtnHelp;
		///<summary>
		///	This member will be initialised with the help provider
		///</summary>
		protected System.Windows.Forms.HelpProvider m_oHelpProvider;
		///<summary>
		///	This member will be mapped to the 'Target' textbox
		///</summary>
		private System.Windows.Forms.TextBox m_otxtTarget;
		///<summary>
		///	This member will be mapped to the 'Source' textbox
		///</summary>
		private System.Windows.Forms.TextBox m_otxtSource;
		///<summary>
		///	Dependency manager,to manipulate the dependencies
		///</summary>
		private CDependencyManager m_oDependencyManager;
		///<summary>
		///	Delegate for the grid Addition function to add result to the grid
		///</summary>
		public CCompareAccountsDialog.GridAddition m_oGridAdditionDelegate;

		///<summary>
		///	variable to indicate the table index
		///</summary>
		private int m_iTableIndex = 0;
		///<summary>
		///	Constructor to initialise variables
		///</summary>
		///<param name="Env">
		///	Application level environment variable
		///</param>
		///<returns>
		///	No return
		///</returns>
		public CCompareAccountsDialog( CEnvironmentClass Env)
		{
			m_oEnv = Env;
			/// set compare thread to null
			m_oCompareThread = null;
			InitializeComponent();
			m_sHelpKeyWord =  "Administration";	
			// The dependency manager is fetched once here and is used later by UpdateDisplayName
			// on the target tree.
			m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			/// intialise delegate
			m_oGridAdditionDelegate = new GridAddition(AddToGrid);
		}
		///<summary>
		///	Grid addition function delegate. This function is used to add the entry to grid from external buddies
		///</summary>
		///<param name="node">
		///	Node for which to display the compare results
		///</param>
		///<param name="values">
		///	compare results are there in the string
		///</param>
		///<retval>
		///	No return
		///</retval>
		public void ExternalGridAddition(string node,string values)
		{
			///calling the grid addition function
			Invoke( m_oGridAdditionDelegate ,new object[]{ node,values});			
		}
		///<summary>
		///	Stops the compare thread when the dialog closes, before its window is gone
		///</summary>
		protected override void OnClosed(EventArgs e)
		{
			if(m_oCompareThread != null)
			{
				m_oCompareThread.Abort();
				m_oCompareThread.Join();
				m_oCompareThread = null;
			}
			base.OnClosed(e);
		}
		///<summary>
		///	Clean up any resources being used.
		///</summary>
		///<param name="disposing">
		///	boolean to indicate disposing
		///</param>
		///<retval>
		///	No return.
		///</retval>
		protected override void Dispose( bool disposing )
		{
			///nulling the objects that are filled in this module at runtime.
			SourceSubNodes = null;
			// These lists are released in Dispose whether or not disposing is true; the compare
			// thread was stopped when the dialog closed.
			TargetSubNodes = null;
			///nulling CEnvironmentClass object
			m_oEnv = null;
			///setting the compare thread object to null
			m_oCompareThread = null;
			if( disposing )
				if (components != null)
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}
		///<summary>
		///	Initialises all form controls
		///</summary>
		///<returns>
		///	No return
		///</returns>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			// resource manager to load resources
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CCompareAccountsDialog));
			this.m_olblSource = new System.Windows.Forms.Label();
			this.m_olblTarget = new System.Windows.Forms.Label();
			this.m_obtnBeginCompare = new System.Windows.Forms.Button();
			this.m_obtnCancelCompare = new System.Windows.Forms.Button();
			this.m_obtnDone = new System.Windows.Forms.Button();
			this.m_oDataGrid = new System.Windows.Forms.DataGrid();
			this.m_oDataSet = new System.Data.DataSet();
			this.m_oDifferences = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.m_oTimer = new System.Windows.Forms.Timer(this.components);
			this.m_obtnHelp = new System.Windows.Forms.Button();
			this.m_oHelpProvider = new System.Windows.Forms.HelpProvider();
			this.m_otxtSource = new System.Windows.Forms.TextBox();
			this.m_otxtTarget = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oDifferences)).BeginInit();
			this.SuspendLayout();
			// 
			// m_olblSource
			// 
			this.m_olblSource.AccessibleDescription = resources.GetString("m_olblSource.AccessibleDescription");
			this.m_olblSource.AccessibleName = resources.GetString("m_olblSource.AccessibleName");
			this.m_olblSource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olblSource.Anchor")));
			this.m_olblSource.AutoSize = ((bool)(resources.GetObject("m_olblSource.AutoSize")));
			this.m_olblSource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olblSource.Dock")));
			this.m_olblSource.Enabled = ((bool)(resources.GetObject("m_olblSource.Enabled")));
			this.m_olblSource.Font = ((System.Drawing.Font)(resources.GetObject("m_olblSource.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olblSource, resources.GetString("m_olblSource.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olblSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olblSource.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olblSource, resources.GetString("m_olblSource.HelpString"));
			this.m_olblSource.Image = ((System.Drawing.Image)(resources.GetObject("m_olblSource.Image")));
			this.m_olblSource.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblSource.ImageAlign")));
			this.m_olblSource.ImageIndex = ((int)(resources.GetObject("m_olblSource.ImageIndex")));
			this.m_olblSource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olblSource.ImeMode")));
			this.m_olblSource.Location = ((System.Drawing.Point)(resources.GetObject("m_olblSource.Location")));
			this.m_olblSource.Name = "m_olblSource";
			this.m_olblSource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olblSource.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olblSource, ((bool)(resources.GetObject("m_olblSource.ShowHelp"))));
			this.m_olblSource.Size = ((System.Drawing.Size)(resources.GetObject("m_olblSource.Size")));
			this.m_olblSource.TabIndex = ((int)(resources.GetObject("m_olblSource.TabIndex")));
			this.m_olblSource.Text = resources.GetString("m_olblSource.Text");
			this.m_olblSource.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblSource.TextAlign")));
			this.m_olblSource.Visible = ((bool)(resources.GetObject("m_olblSource.Visible")));
			// 
			// m_olblTarget
			// 
			this.m_olblTarget.AccessibleDescription = resources.GetString("m_olblTarget.AccessibleDescription");
			this.m_olblTarget.AccessibleName = resources.GetString("m_olblTarget.AccessibleName");
			this.m_olblTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olblTarget.Anchor")));
			this.m_olblTarget.AutoSize = ((bool)(resources.GetObject("m_olblTarget.AutoSize")));
			this.m_olblTarget.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olblTarget.Dock")));
			this.m_olblTarget.Enabled = ((bool)(resources.GetObject("m_olblTarget.Enabled")));
			this.m_olblTarget.Font = ((System.Drawing.Font)(resources.GetObject("m_olblTarget.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olblTarget, resources.GetString("m_olblTarget.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olblTarget, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olblTarget.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olblTarget, resources.GetString("m_olblTarget.HelpString"));
			this.m_olblTarget.Image = ((System.Drawing.Image)(resources.GetObject("m_olblTarget.Image")));
			this.m_olblTarget.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblTarget.ImageAlign")));
			this.m_olblTarget.ImageIndex = ((int)(resources.GetObject("m_olblTarget.ImageIndex")));
			this.m_olblTarget.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olblTarget.ImeMode")));
			this.m_olblTarget.Location = ((System.Drawing.Point)(resources.GetObject("m_olblTarget.Location")));
			this.m_olblTarget.Name = "m_olblTarget";
			this.m_olblTarget.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olblTarget.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olblTarget, ((bool)(resources.GetObject("m_olblTarget.ShowHelp"))));
			this.m_olblTarget.Size = ((System.Drawing.Size)(resources.GetObject("m_olblTarget.Size")));
			this.m_olblTarget.TabIndex = ((int)(resources.GetObject("m_olblTarget.TabIndex")));
			this.m_olblTarget.Text = resources.GetString("m_olblTarget.Text");
			this.m_olblTarget.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblTarget.TextAlign")));
			this.m_olblTarget.Visible = ((bool)(resources.GetObject("m_olblTarget.Visible")));
			// 
			// m_obtnBeginCompare
			// 
			this.m_obtnBeginCompare.AccessibleDescription = resources.GetString("m_obtnBeginCompare.AccessibleDescription");
			this.m_obtnBeginCompare.AccessibleName = resources.GetString("m_obtnBeginCompare.AccessibleName");
			this.m_obtnBeginCompare.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtnBeginCompare.Anchor")));
			this.m_obtnBeginCompare.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtnBeginCompare.BackgroundImage")));
			this.m_obtnBeginCompare.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtnBeginCompare.Dock")));
			this.m_obtnBeginCompare.Enabled = ((bool)(resources.GetObject("m_obtnBeginCompare.Enabled")));
			this.m_obtnBeginCompare.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtnBeginCompare.FlatStyle")));
			this.m_obtnBeginCompare.Font = ((System.Drawing.Font)(resources.GetObject("m_obtnBeginCompare.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_obtnBeginCompare, resources.GetString("m_obtnBeginCompare.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_obtnBeginCompare, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_obtnBeginCompare.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_obtnBeginCompare, resources.GetString("m_obtnBeginCompare.HelpString"));
			this.m_obtnBeginCompare.Image = ((System.Drawing.Image)(resources.GetObject("m_obtnBeginCompare.Image")));
			this.m_obtnBeginCompare.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnBeginCompare.ImageAlign")));
			this.m_obtnBeginCompare.ImageIndex = ((int)(resources.GetObject("m_obtnBeginCompare.ImageIndex")));
			this.m_obtnBeginCompare.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtnBeginCompare.ImeMode")));
			this.m_obtnBeginCompare.Location = ((System.Drawing.Point)(resources.GetObject("m_obtnBeginCompare.Location")));
			this.m_obtnBeginCompare.Name = "m_obtnBeginCompare";
			this.m_obtnBeginCompare.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtnBeginCompare.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_obtnBeginCompare, ((bool)(resources.GetObject("m_obtnBeginCompare.ShowHelp"))));
			this.m_obtnBeginCompare.Size = ((System.Drawing.Size)(resources.GetObject("m_obtnBeginCompare.Size")));
			this.m_obtnBeginCompare.TabIndex = ((int)(resources.GetObject("m_obtnBeginCompare.TabIndex")));
			this.m_obtnBeginCompare.Text = resources.GetString("m_obtnBeginCompare.Text");
			this.m_obtnBeginCompare.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnBeginCompare.TextAlign")));
			this.m_obtnBeginCompare.Visible = ((bool)(resources.GetObject("m_obtnBeginCompare.Visible")));
			this.m_obtnBeginCompare.Click += new System.EventHandler(this.m_obtnBeginCompare_Click);
			// 
			// m_obtnCancelCompare
			// 
			this.m_obtnCancelCompare.AccessibleDescription = resources.GetString("m_obtnCancelCompare.AccessibleDescription");
			this.m_obtnCancelCompare.AccessibleName = resources.GetString("m_obtnCancelCompare.AccessibleName");
			this.m_obtnCancelCompare.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtnCancelCompare.Anchor")));
			this.m_obtnCancelCompare.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtnCancelCompare.BackgroundImage")));
			this.m_obtnCancelCompare.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtnCancelCompare.Dock")));
			this.m_obtnCancelCompare.Enabled = ((bool)(resources.GetObject("m_obtnCancelCompare.Enabled")));
			this.m_obtnCancelCompare.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtnCancelCompare.FlatStyle")));
			this.m_obtnCancelCompare.Font = ((System.Drawing.Font)(resources.GetObject("m_obtnCancelCompare.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_obtnCancelCompare, resources.GetString("m_obtnCancelCompare.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_obtnCancelCompare, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_obtnCancelCompare.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_obtnCancelCompare, resources.GetString("m_obtnCancelCompare.HelpString"));
			this.m_obtnCancelCompare.Image = ((System.Drawing.Image)(resources.GetObject("m_obtnCancelCompare.Image")));
			this.m_obtnCancelCompare.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnCancelCompare.ImageAlign")));
			this.m_obtnCancelCompare.ImageIndex = ((int)(resources.GetObject("m_obtnCancelCompare.ImageIndex")));
			this.m_obtnCancelCompare.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtnCancelCompare.ImeMode")));
			this.m_obtnCancelCompare.Location = ((System.Drawing.Point)(resources.GetObject("m_obtnCancelCompare.Location")));
			this.m_obtnCancelCompare.Name = "m_obtnCancelCompare";
			this.m_obtnCancelCompare.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtnCancelCompare.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_obtnCancelCompare, ((bool)(resources.GetObject("m_obtnCancelCompare.ShowHelp"))));
			this.m_obtnCancelCompare.Size = ((System.Drawing.Size)(resources.GetObject("m_obtnCancelCompare.Size")));
			this.m_obtnCancelCompare.TabIndex = ((int)(resources.GetObject("m_obtnCancelCompare.TabIndex")));
			this.m_obtnCancelCompare.Text = resources.GetString("m_obtnCancelCompare.Text");
			this.m_obtnCancelCompare.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnCancelCompare.TextAlign")));
			this.m_obtnCancelCompare.Visible = ((bool)(resources.GetObject("m_obtnCancelCompare.Visible")));
			this.m_obtnCancelCompare.Click += new System.EventHandler(this.m_obtnCancelCompare_Click);
			// 
			// m_obtnDone
			// 
			this.m_obtnDone.AccessibleDescription = resources.GetString("m_obtnDone.AccessibleDescription");
			this.m_obtnDone.AccessibleName = resources.GetString("m_obtnDone.AccessibleName");
			this.m_obtnDone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtnDone.Anchor")));
			this.m_obtnDone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtnDone.BackgroundImage")));
			this.m_obtnDone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtnDone.Dock")));
			this.m_obtnDone.Enabled = ((bool)(resources.GetObject("m_obtnDone.Enabled")));
			this.m_obtnDone.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtnDone.FlatStyle")));
			this.m_obtnDone.Font = ((System.Drawing.Font)(resources.GetObject("m_obtnDone.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_obtnDone, resources.GetString("m_obtnDone.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_obtnDone, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_obtnDone.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_obtnDone, resources.GetString("m_obtnDone.HelpString"));
			this.m_obtnDone.Image = ((System.Drawing.Image)(resources.GetObject("m_obtnDone.Image")));
			this.m_obtnDone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnDone.ImageAlign")));
			this.m_obtnDone.ImageIndex = ((int)(resources.GetObject("m_obtnDone.ImageIndex")));
			this.m_obtnDone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtnDone.ImeMode")));
			this.m_obtnDone.Location = ((System.Drawing.Point)(resources.GetObject("m_obtnDone.Location")));
			this.m_obtnDone.Name = "m_obtnDone";
			this.m_obtnDone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtnDone.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_obtnDone, ((bool)(resources.GetObject("m_obtnDone.ShowHelp"))));
			this.m_obtnDone.Size = ((System.Drawing.Size)(resources.GetObject("m_obtnDone.Size")));
			this.m_obtnDone.TabIndex = ((int)(resources.GetObject("m_obtnDone.TabIndex")));
			this.m_obtnDone.Text = resources.GetString("m_obtnDone.Text");
			this.m_obtnDone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnDone.TextAlign")));
			this.m_obtnDone.Visible = ((bool)(resources.GetObject("m_obtnDone.Visible")));
			this.m_obtnDone.Click += new System.EventHandler(this.m_obtnDone_Click);
			// 
			// m_oDataGrid
			// 
			this.m_oDataGrid.AccessibleDescription = resources.GetString("m_oDataGrid.AccessibleDescription");
			this.m_oDataGrid.AccessibleName = resources.GetString("m_oDataGrid.AccessibleName");
			this.m_oDataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oDataGrid.Anchor")));
			this.m_oDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_oDataGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oDataGrid.BackgroundImage")));
			this.m_oDataGrid.CaptionFont = ((System.Drawing.Font)(resources.GetObject("m_oDataGrid.CaptionFont")));
			this.m_oDataGrid.CaptionText = resources.GetString("m_oDataGrid.CaptionText");
			this.m_oDataGrid.CaptionVisible = false;
			this.m_oDataGrid.DataMember = "m_oDifferences";
			this.m_oDataGrid.DataSource = this.m_oDataSet;
			this.m_oDataGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDataGrid.Dock")));
			this.m_oDataGrid.Enabled = ((bool)(resources.GetObject("m_oDataGrid.Enabled")));
			this.m_oDataGrid.Font = ((System.Drawing.Font)(resources.GetObject("m_oDataGrid.Font")));
			this.m_oDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.m_oHelpProvider.SetHelpKeyword(this.m_oDataGrid, resources.GetString("m_oDataGrid.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oDataGrid, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oDataGrid.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oDataGrid, resources.GetString("m_oDataGrid.HelpString"));
			this.m_oDataGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDataGrid.ImeMode")));
			this.m_oDataGrid.Location = ((System.Drawing.Point)(resources.GetObject("m_oDataGrid.Location")));
			this.m_oDataGrid.Name = "m_oDataGrid";
			this.m_oDataGrid.PreferredColumnWidth = 250;
			this.m_oDataGrid.ReadOnly = true;
			this.m_oDataGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDataGrid.RightToLeft")));
			this.m_oDataGrid.RowHeaderWidth = 15;
			this.m_oHelpProvider.SetShowHelp(this.m_oDataGrid, ((bool)(resources.GetObject("m_oDataGrid.ShowHelp"))));
			this.m_oDataGrid.Size = ((System.Drawing.Size)(resources.GetObject("m_oDataGrid.Size")));
			this.m_oDataGrid.TabIndex = ((int)(resources.GetObject("m_oDataGrid.TabIndex")));
			this.m_oDataGrid.Visible = ((bool)(resources.GetObject("m_oDataGrid.Visible")));
			// 
			// m_oDataSet
			// 
			this.m_oDataSet.DataSetName = "m_oDataSet";
			this.m_oDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.m_oDataSet.Tables.AddRange(new System.Data.DataTable[] {
																			this.m_oDifferences});
			// 
			// m_oDifferences
			// 
			this.m_oDifferences.Columns.AddRange(new System.Data.DataColumn[] {
																				  this.dataColumn1,
																				  this.dataColumn2,
																				  this.dataColumn6});
			this.m_oDifferences.TableName = "m_oDifferences";
			// 
			// dataColumn1
			// 
			this.dataColumn1.Caption = "Name";
			this.dataColumn1.ColumnName = "Name";
			// 
			// dataColumn2
			// 
			this.dataColumn2.Caption = "Remarks";
			this.dataColumn2.ColumnName = "Remarks";
			// 
			// dataColumn6
			// 
			this.dataColumn6.Caption = "Index";
			this.dataColumn6.ColumnMapping = System.Data.MappingType.Hidden;
			this.dataColumn6.ColumnName = "Index";
			this.dataColumn6.DataType = typeof(int);
			this.dataColumn6.ReadOnly = true;
			// 
			// m_oTimer
			// 
			this.m_oTimer.Enabled = true;
			this.m_oTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);
			// 
			// m_obtnHelp
			// 
			this.m_obtnHelp.AccessibleDescription = resources.GetString("m_obtnHelp.AccessibleDescription");
			this.m_obtnHelp.AccessibleName = resources.GetString("m_obtnHelp.AccessibleName");
			this.m_obtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtnHelp.Anchor")));
			this.m_obtnHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtnHelp.BackgroundImage")));
			this.m_obtnHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtnHelp.Dock")));
			this.m_obtnHelp.Enabled = ((bool)(resources.GetObject("m_obtnHelp.Enabled")));
			this.m_obtnHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtnHelp.FlatStyle")));
			this.m_obtnHelp.Font = ((System.Drawing.Font)(resources.GetObject("m_obtnHelp.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_obtnHelp, resources.GetString("m_obtnHelp.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_obtnHelp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_obtnHelp.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_obtnHelp, resources.GetString("m_obtnHelp.HelpString"));
			this.m_obtnHelp.Image = ((System.Drawing.Image)(resources.GetObject("m_obtnHelp.Image")));
			this.m_obtnHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnHelp.ImageAlign")));
			this.m_obtnHelp.ImageIndex = ((int)(resources.GetObject("m_obtnHelp.ImageIndex")));
			this.m_obtnHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtnHelp.ImeMode")));
			this.m_obtnHelp.Location = ((System.Drawing.Point)(resources.GetObject("m_obtnHelp.Location")));
			this.m_obtnHelp.Name = "m_obtnHelp";
			this.m_obtnHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtnHelp.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_obtnHelp, ((bool)(resources.GetObject("m_obtnHelp.ShowHelp"))));
			this.m_obtnHelp.Size = ((System.Drawing.Size)(resources.GetObject("m_obtnHelp.Size")));
			this.m_obtnHelp.TabIndex = ((int)(resources.GetObject("m_obtnHelp.TabIndex")));
			this.m_obtnHelp.Text = resources.GetString("m_obtnHelp.Text");
			this.m_obtnHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtnHelp.TextAlign")));
			this.m_obtnHelp.Visible = ((bool)(resources.GetObject("m_obtnHelp.Visible")));
			this.m_obtnHelp.Click += new System.EventHandler(this.m_obtnHelp_Click);
			// 
			// m_oHelpProvider
			// 
			this.m_oHelpProvider.HelpNamespace = resources.GetString("m_oHelpProvider.HelpNamespace");
			// 
			// m_otxtSource
			// 
			this.m_otxtSource.AccessibleDescription = resources.GetString("m_otxtSource.AccessibleDescription");
			this.m_otxtSource.AccessibleName = resources.GetString("m_otxtSource.AccessibleName");
			this.m_otxtSource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxtSource.Anchor")));
			this.m_otxtSource.AutoSize = ((bool)(resources.GetObject("m_otxtSource.AutoSize")));
			this.m_otxtSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxtSource.BackgroundImage")));
			this.m_otxtSource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxtSource.Dock")));
			this.m_otxtSource.Enabled = ((bool)(resources.GetObject("m_otxtSource.Enabled")));
			this.m_otxtSource.Font = ((System.Drawing.Font)(resources.GetObject("m_otxtSource.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_otxtSource, resources.GetString("m_otxtSource.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_otxtSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_otxtSource.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_otxtSource, resources.GetString("m_otxtSource.HelpString"));
			this.m_otxtSource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxtSource.ImeMode")));
			this.m_otxtSource.Location = ((System.Drawing.Point)(resources.GetObject("m_otxtSource.Location")));
			this.m_otxtSource.MaxLength = ((int)(resources.GetObject("m_otxtSource.MaxLength")));
			this.m_otxtSource.Multiline = ((bool)(resources.GetObject("m_otxtSource.Multiline")));
			this.m_otxtSource.Name = "m_otxtSource";
			this.m_otxtSource.PasswordChar = ((char)(resources.GetObject("m_otxtSource.PasswordChar")));
			this.m_otxtSource.ReadOnly = true;
			this.m_otxtSource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxtSource.RightToLeft")));
			this.m_otxtSource.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxtSource.ScrollBars")));
			this.m_oHelpProvider.SetShowHelp(this.m_otxtSource, ((bool)(resources.GetObject("m_otxtSource.ShowHelp"))));
			this.m_otxtSource.Size = ((System.Drawing.Size)(resources.GetObject("m_otxtSource.Size")));
			this.m_otxtSource.TabIndex = ((int)(resources.GetObject("m_otxtSource.TabIndex")));
			this.m_otxtSource.Text = resources.GetString("m_otxtSource.Text");
			this.m_otxtSource.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxtSource.TextAlign")));
			this.m_otxtSource.Visible = ((bool)(resources.GetObject("m_otxtSource.Visible")));
			this.m_otxtSource.WordWrap = ((bool)(resources.GetObject("m_otxtSource.WordWrap")));
			// 
			// m_otxtTarget
			// 
			this.m_otxtTarget.AccessibleDescription = resources.GetString("m_otxtTarget.AccessibleDescription");
			this.m_otxtTarget.AccessibleName = resources.GetString("m_otxtTarget.AccessibleName");
			this.m_otxtTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxtTarget.Anchor")));
			this.m_otxtTarget.AutoSize = ((bool)(resources.GetObject("m_otxtTarget.AutoSize")));
			this.m_otxtTarget.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxtTarget.BackgroundImage")));
			this.m_otxtTarget.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxtTarget.Dock")));
			this.m_otxtTarget.Enabled = ((bool)(resources.GetObject("m_otxtTarget.Enabled")));
			this.m_otxtTarget.Font = ((System.Drawing.Font)(resources.GetObject("m_otxtTarget.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_otxtTarget, resources.GetString("m_otxtTarget.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_otxtTarget, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_otxtTarget.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_otxtTarget, resources.GetString("m_otxtTarget.HelpString"));
			this.m_otxtTarget.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxtTarget.ImeMode")));
			this.m_otxtTarget.Location = ((System.Drawing.Point)(resources.GetObject("m_otxtTarget.Location")));
			this.m_otxtTarget.MaxLength = ((int)(resources.GetObject("m_otxtTarget.MaxLength")));
			this.m_otxtTarget.Multiline = ((bool)(resources.GetObject("m_otxtTarget.Multiline")));
			this.m_otxtTarget.Name = "m_otxtTarget";
			this.m_otxtTarget.PasswordChar = ((char)(resources.GetObject("m_otxtTarget.PasswordChar")));
			this.m_otxtTarget.ReadOnly = true;
			this.m_otxtTarget.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxtTarget.RightToLeft")));
			this.m_otxtTarget.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxtTarget.ScrollBars")));
			this.m_oHelpProvider.SetShowHelp(this.m_otxtTarget, ((bool)(resources.GetObject("m_otxtTarget.ShowHelp"))));
			this.m_otxtTarget.Size = ((System.Drawing.Size)(resources.GetObject("m_otxtTarget.Size")));
			this.m_otxtTarget.TabIndex = ((int)(resources.GetObject("m_otxtTarget.TabIndex")));
			this.m_otxtTarget.Text = resources.GetString("m_otxtTarget.Text");
			this.m_otxtTarget.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxtTarget.TextAlign")));
			this.m_otxtTarget.Visible = ((bool)(resources.GetObject("m_otxtTarget.Visible")));
			this.m_otxtTarget.WordWrap = ((bool)(resources.GetObject("m_otxtTarget.WordWrap")));
			// 
			// CCompareAccountsDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_otxtTarget);
			this.Controls.Add(this.m_otxtSource);
			this.Controls.Add(this.m_obtnHelp);
			this.Controls.Add(this.m_oDataGrid);
			this.Controls.Add(this.m_obtnDone);
			this.Controls.Add(this.m_obtnCancelCompare);
			this.Controls.Add(this.m_obtnBeginCompare);
			this.Controls.Add(this.m_olblTarget);
			this.Controls.Add(this.m_olblSource);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.m_oHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CCompareAccountsDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.CCompareAccountsForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oDifferences)).EndInit();
			this.ResumeLayout(false);

		}
		///<summary>
		///	To display the dialog
		///</summary>
		///<param name="SourceAccountName">
		///	source name.
		///</param>
		///<param name="TargetAccountName">
		///	Target account name taken from dialog
		///</param>
		///<param name="TargetFileName">
		///	Target xml
		///</param>
		///<retval>
		///	No return
		///</retval>

		public void DisplayDialog(string SourceAccountName, string TargetAccountName, string TargetFileName)
		{
			/// Set the text into source text box
			m_otxtSource.Text = SourceAccountName;
			/// Set the text into target text box
			m_otxtTarget.Text = TargetAccountName;
			/// set the target file
			m_sTargetFileName = TargetFileName;
			/// show the dialog
			ShowDialog();
		}
		///<summary>
		///	This function is the event handler for the button click on the begin compare button 
		///	4th Tier
		///</summary>
		///<param name="sender">
		///	Object that has generated the event, in this case, the Begin compare button
		///</param>
		///<param name="e">
		///	Arguments of the event
		///</param>
		///<retval>
		///	No return
		///</retval>
		private void m_obtnBeginCompare_Click(object sender, System.EventArgs e)
		{
			/// Enable/disable the buttons
			m_obtnCancelCompare.Enabled = true;
			// Disabling Begin prevents a second compare thread from starting while one is still
			// running; the timer or the cancel handler enables it again.
			m_obtnBeginCompare.Enabled = false;

			/// create new arraylist to hold results.
			oResults = new ArrayList(1);
			/// name for the target xml file
			string TargetFileName = m_sTargetFileName;
			/// create another arreylist to hold sub nodes for the target xml file
			TargetSubNodes = new ArrayList(1);
			/// Fetch sub nodes of the source xml file
			SourceSubNodes = m_oEnv.m_oSubNodes;

			/// Get the CXMLReadWrite object from environment
			CXMLReadWrite oXmlReadWrite = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);				
			/// Read the configuration file and fill the targetsubnode array list
			oXmlReadWrite.ReadConfigurationXMLFile(TargetSubNodes,TargetFileName);
			/// Updating the global names in the target xml file
			UpdateDisplayName((CTreeNode)TargetSubNodes[0]);

			/// Checking the count of the differences data table
			if(m_oDifferences.Rows.Count > 0)
			{
				// The rows are cleared inside an init bracket so the bound grid does not redraw
				// while the previous results are being removed.
				m_oDifferences.BeginInit();
				m_oDifferences.Clear();
				m_oDifferences.EndInit();
			}

			/// create a thread with compare function as the parameter
			ThreadStart oThreadHandler = new ThreadStart(Compare);
			// The compare runs on a separate thread so the dialog stays responsive; rows still
			// reach the grid only through Invoke in ExternalGridAddition, because the DataTable is
			// bound to the grid and must be touched on the UI thread.
			m_oCompareThread = new Thread(oThreadHandler);

			// The grid is hidden and its layout suspended until the compare ends, so it does not
			// repaint for every row that is added from the background thread.
			m_oDataGrid.Visible = false;
			m_oDataGrid.SuspendLayout();

			// BeginInit here is paired with an EndInit only on the UI thread, in either the timer
			// tick once the thread has stopped or the cancel handler, so every path that ends a
			// compare has to call EndInit exactly once.
			m_oDifferences.BeginInit();
			/// run the thread
			m_oCompareThread.Start();
		}
		///<summary>
		///	Compare function which will be run in the background thread
		///	3rd Tier
		///</summary>
		///<param name="">
		///	No param
		///</param>
		///<retval>
		///	No return
		///</retval>
		private void Compare()
		{
			///create an object for CCompareFunctionality
			CCompareFunctionality oCompareAccounts = new CCompareFunctionality(m_oEnv);
			///call the function to start the compare in the object
			oResults = oCompareAccounts.StartCompare(SourceSubNodes,TargetSubNodes);
			/// loop in the results arraylist
			for(int i=0;i<oResults.Count;i++)
			{	
				/// get oResults[i] into the data variable
				CCompareResult data = (CCompareResult)oResults[i];
				
				// A SameName_DifferentValue result adds one grid row per differing property, each
				// remark built from resource 90302 followed by the property name.
				if(data.DifferenceType == CompareType.SameName_DifferentValue)
				{
					for(int j=0;j<data.PropertyNames.Count;j++)
					{
						string sValue = m_oEnv.GetResource(90302) +" - " +data.PropertyNames[j].ToString();
						ExternalGridAddition(data.Node1.m_sDisplayName,sValue);
					}
				}
				else
				{
					// Node stays null when Node1 is null, and the two branches below then
					// dereference it, so these difference types rely on Node1 being set.
					CTreeNode Node = null;
					if(data.Node1 != null)
					{
						Node = data.Node1;
					}
					if(data.DifferenceType == CompareType.SameNodePresentInSourceNotInTarget)
					{
						ExternalGridAddition(Node.m_sDisplayName,m_oEnv.GetResource(90303));
					}
					if(data.DifferenceType == CompareType.SameNodePresentInTargetNotInSource)
					{
						ExternalGridAddition(Node.m_sDisplayName,m_oEnv.GetResource(90304));
					}
					if(data.DifferenceType == CompareType.DifferentNodeNamesButSameChildNodes)
					{
						// This case shows the node's ToString() rather than its display name, so
						// its Name cell may be formatted differently from the other rows.
						ExternalGridAddition(data.Node1.ToString(),m_oEnv.GetResource(90305));
					}
				}
			}
			/// Clean up the results
			oResults.Clear();
		}
		///<summary>
		///	add the results in collection to the grid
		///	2nd Tier
		///</summary>
		///<param name="Name">
		///	Name of the node to display
		///</param>
		///<param name="Remarks">
		///	Remarks on the difference
		///</param>
		///<returns>
		///	No return
		///</returns>
		private void AddToGrid(string Name,string Remarks)
		{
			///initiailising to null
			DataRow dr = null;
			///create a new row
			dr = m_oDifferences.NewRow();
			/// fill columns
			dr[0] = Name;
			dr[1] = Remarks;
			// The Index column is the table's primary key, set in the load handler, so it has to
			// be unique per row. The counter is never reset, so a second compare continues
			// numbering from where the first stopped, for example rows 0-4 then 5-9.
			dr[2] = m_iTableIndex++;
			/// add the result to the table
			m_oDifferences.Rows.Add(dr);
			// Accepting the row right away leaves it Unchanged rather than Added, so the table
			// never reports pending edits for rows that only display results.
			dr.AcceptChanges();
		}
		///<summary>
		///	Function to find an object in the tabeldata
		///	4th Tier
		///</summary>
		///<param name="Obj">
		///	Object 
		///</param>
		///<param name="index">
		///	Column number in the table
		///</param>
		///<returns>
		///	True if found.
		///</returns>
		private bool IsContaining(object Obj, int index)
		{
			for(int i=0;i<m_oDifferences.Rows.Count;i++)
			{
				// This compares object references, not values, so a boxed or otherwise different
				// instance holding an equal value is not found.
				if(m_oDifferences.Rows[i][index]==Obj)
					return true;
			}
			return false;
		}
		///<summary>
		/// Event handler for the form load 
		///</summary>
		///<param name="sender">
		/// Object that has generated the event, in this case, the form CCompareAccounts
		///</param>
		///<param name="e">
		/// Arguments of the event
		///</param>
		///<returns>
		/// No return
		///</returns>
		private void CCompareAccountsForm_Load(object sender, System.EventArgs e)
		{
            /// Center the form
            CenterToScreen();

			//changes for RESX
			this.Text = m_oEnv.GetResource(90088);
			// Captions come from the environment's resources at load time and replace the texts
			// loaded from the form's resource file in InitializeComponent.
			m_olblSource.Text = m_oEnv.GetResource(90080);
			m_olblTarget.Text = m_oEnv.GetResource(90081);
			m_obtnBeginCompare.Text = m_oEnv.GetResource(90082);
			m_obtnCancelCompare.Text = m_oEnv.GetResource(90083);
			m_obtnDone.Text = m_oEnv.GetResource(90084);
			dataColumn1.Caption = m_oEnv.GetResource(90076);
			dataColumn2.Caption = m_oEnv.GetResource(90086);
			m_obtnHelp.Text = m_oEnv.GetResource(90005);
			//End changes for RESX

            
			/// Set the cancel button to disabled mode
			m_obtnCancelCompare.Enabled = false;

			/// Set the primary key of the columns
			DataColumn[] Columns = new DataColumn[1];
			Columns[0] = dataColumn6;
			// The hidden, read-only Index column serves as the key because Name values can repeat:
			// a node with several differing properties produces one row per property.
			m_oDifferences.PrimaryKey = Columns;

			// The help file and keyword are wired only when both are non-empty; the Help button
			// applies the same check before showing help.
			if (m_oEnv.m_sFileName != "" && m_sHelpKeyWord != "")
			{
				m_oHelpProvider.HelpNamespace =  m_oEnv.m_sFileName;
				/// Set the help navigator
				m_oHelpProvider.SetHelpNavigator(this,HelpNavigator.AssociateIndex);
				/// Set the help keyword
				m_oHelpProvider.SetHelpKeyword(this,m_sHelpKeyWord);
			}
		}
		///<summary>
		///	Event handler of the button click for the cancel of the compare functionality 
		///	2nd Tier
		///</summary>
		///<param name="sender">
		///	Object that has generated the event, in this case, the Cancel Compare button
		///</param>
		///<param name="e">
		///	Arguments of the event
		///</param>
		///<retval>
		///	No return
		///</retval>
		private void m_obtnCancelCompare_Click(object sender, System.EventArgs e)
		{
			// Any exception raised while aborting or restoring the grid is swallowed, which can
			// leave the buttons in their compare-running state.
			try
			{
				if(m_oCompareThread != null)
				{
					/// Abort the execution of the thread
					m_oCompareThread.Abort();
					// After Abort the grid is restored the same way as on normal completion, so
					// rows already added before the abort stay visible.
					m_oDataGrid.Visible = true;
					m_oDifferences.EndInit();
					m_oDataGrid.ResumeLayout(true);
					m_oCompareThread = null;
					m_obtnCancelCompare.Enabled = false;
					m_obtnBeginCompare.Enabled = true;
				}
			}
			catch
			{
			
			}
		}
		///<summary>
		///	Event handler of the button click for the done of the compare functionality
		///	2nd Tier
		///</summary>
		///<param name="sender">
		///	Object that has generated the event, in this case, the done button
		///</param>
		///<param name="e">
		///	Arguments of the event
		///</param>
		///<retval>
		///	No return
		///</retval>
		private void m_obtnDone_Click(object sender, System.EventArgs e)
		{
			/// Close the dialog
			Close();
		}
		///<summary>
		///	Event handler for time event which comes at every clock tick 
		///	2nd Tier
		///</summary>
		///<param name="sender">
		///	Object that has generated the event, in this case, a timer
		///</param>
		///<param name="e">
		///	Arguments of the event
		///</param>
		///<retval>
		///	No return
		/// </retval>
		private void m_oTimer_Tick(object sender, System.EventArgs e)
		{
			/// check for the thread status
			if(m_oCompareThread != null)
			{
				// The timer polls for the Stopped state instead of the thread signalling
				// completion, so the grid is shown again and the buttons are reset at most one
				// tick after Compare returns. Setting the thread to null afterwards keeps this
				// block from running twice.
				if(ThreadState.Stopped ==m_oCompareThread.ThreadState )
				{
					m_oDataGrid.Visible = true;
					m_oDifferences.EndInit();
					m_oDataGrid.ResumeLayout(true);
					m_oCompareThread = null;
					m_obtnCancelCompare.Enabled = false;
					m_obtnBeginCompare.Enabled = true;

					/// if there is no result show the no difference found message
					if(m_oDifferences.Rows.Count == 0)
					{
						// An empty table after a finished run is reported as "no differences"; a
						// cancelled run never reaches this point because the cancel handler has
						// already cleared the thread reference.
						CMessageBox oMessage = new CMessageBox(m_oEnv,1,CMessageBoxIconToUse.Information);
						oMessage.ShowMessage(90129);
					}
				}
			}
		}
		///<summary>
		///	Event handler of the help button click to display help. 
		///	4th Tier
		///</summary>
		///<param name="oSender">
		///	Object which is generated the event, in this the 'help button'
		///</param>
		///<param name="oEvent">
		///	Arguments of the event
		///</param>
		///<returns>
		///	No return
		///</returns>
		private void m_obtnHelp_Click(object oSender, System.EventArgs oEvent)
		{
			if ( m_oEnv.m_sFileName != "" && m_sHelpKeyWord != "" )
			{
				Help.ShowHelp (this,m_oEnv.m_sFileName,HelpNavigator.AssociateIndex,m_sHelpKeyWord);
			}
		}

		///<summary>
		/// This function will update all nodes with global symbols values
		///</summary>
		///<param name="oRoot">
		/// Root of the subtree under which the evaluation is performed
		///</param>
		///<retval>
		/// No return
		///</retval>
		public void UpdateDisplayName(CTreeNode oRoot)
		{
			// Children are updated before their parent, so the display names of all descendants
			// are already set when the parent itself is updated.
			if(oRoot.m_iNoOfSubNodes != 0)
			{
				for(int i = 0;i <oRoot.m_iNoOfSubNodes;i++)
				{
					/// Update the display name of the child node
					UpdateDisplayName((CTreeNode)oRoot.m_oSubNodes[i]);
				}
			}
			/// update the display names
			m_oDependencyManager.UpdateDisplayNameOfNode((CTreeNode)oRoot,null);
		}
		
		#region GridAddition Delegate
		///<summary>
		///	Delegate declaration for the grid addition function. This function is used to add the entry to grid from various modules
		///	2nd Tier
		///</summary>
		///<param name="node">
		///	Node for which to display the compare results
		///</param>
		///<param name="values">
		///	compare results are there in the string
		///</param>
		///<retval>
		///	No return
		///</retval>
		public delegate void GridAddition(string node,string values);
		#endregion GridAddition Delegate
	}
}
