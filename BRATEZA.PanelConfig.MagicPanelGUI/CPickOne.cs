using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// This class is used to find out all the objects or components in a given technology.
	/// </summary>
	public class CPickOne : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Data.DataSet m_oDataSet;
		private System.Data.DataTable m_oSelectionTable;
		private System.Data.DataColumn m_oSno;
		private System.Data.DataColumn m_oName;
		private System.Data.DataColumn m_oNet;
		private System.Data.DataColumn m_oPanel;
		private System.Data.DataColumn m_oSiNumber;
		private System.Data.DataColumn m_oSubNumber;
		private System.Data.DataColumn m_oSiType;
		private BRATEZA.UTIL.CRPSGridView m_oDataGrid;
		private System.Windows.Forms.Button m_oCancel;
		private System.Windows.Forms.Button m_oOK;
		private System.Data.DataColumn m_oObject;

		private bool m_bNodeName;
		private string m_sSiType;
		private string[] m_oNodeNames;
		private bool m_bSameNetwork;
		private bool m_bSamePanel;
		private BRATEZA.PanelConfig.Common.CTreeNode m_oTreeNode;
		protected string m_sEnumstoUseInPlaceofMP_SI_ANY;

		private string m_sNet;
		private string m_sPanel;
		private string m_sSiNumber;
		private string m_sSubNumber;
		private System.Data.DataColumn m_oParentInformation;
		private System.Windows.Forms.ComboBox m_ocmb_SiTypes;
		private bool m_bShowUnAssignedNodesOnly;
		private bool m_bAllowChangeOfSiType;
		private BRATEZA.PanelConfig.Common.CTreeNode m_oStartFrom;
		private System.Collections.ArrayList m_oAllSiTypes;

		readonly private IContainer components = null;

		/// <summary>
		/// This is a read-only property. It returns the selected SiType.
		/// </summary>
		public string SelectedSiType
		{
			get
			{
				return(m_sSiType);
			}
		}

		/// <summary>
		/// This is a read-only property. It returns the selected TreeNode.
		/// </summary>
		public BRATEZA.PanelConfig.Common.CTreeNode SelectedTreeNode
		{
			get
			{
				return(m_oTreeNode);
			}
		}

		/// <summary>
		/// This is a property. It sets or gets the atribute that determines which eums should be displayed(to the user or GUI operator) when the
		/// SiType that specifies this class is "MP_SI_ANY" instead of the normal.
		/// </summary>
		public string UseEnum
		{
			get
			{
				return(m_sEnumstoUseInPlaceofMP_SI_ANY);
			}
			set
			{
				m_sEnumstoUseInPlaceofMP_SI_ANY = value;
			}
		}

		/// <summary>
		/// This is a very important constructor for this class. With the aid of the arguments supplied, this class finds all relevant information which are displayed in
		/// the view to the user.
		/// </summary>
		/// <param name="oEnv">CEnvironmentClass - This variable is used for accessing some common information like logging.</param>
		/// <param name="sSiType">String - This variable holds the SiType or Component name for which the user gets all the info.</param>
		/// <param name="bNodeName">bool - This variable is used to control whether SiType should be used or the name of the node in the tree structure.</param>
		/// <param name="oNodeNames">String[] - This variable holds the name of the nodes when the above variable is true.</param>
		/// <param name="bSameNetwork">bool - This variable is used to control if only items are to be selected from the specified network only or the complete system.</param>
		/// <param name="bSamePanel">bool - This variable is used to control if only items are to be selected from the specified panel only or the complete system.</param>
		/// <param name="oCurrent">CTreeNode - This variable is used to get in from what level in the tree structure we are to get the items.</param>
		public CPickOne(BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv, string sSiType, bool bNodeName, string[] oNodeNames, bool bSameNetwork, bool bSamePanel, BRATEZA.PanelConfig.Common.CTreeNode oCurrent) : base(oEnv)
		{
			m_bShowUnAssignedNodesOnly = false;

			// These are the values GetValues returns when no row is accepted with OK.
			m_sNet = "1";
			m_sPanel = "0";
			m_sSiNumber = "0";
			m_sSubNumber = "0";

			m_sSiType = sSiType;
			m_bNodeName = bNodeName;
			m_bSameNetwork = bSameNetwork;
			m_bSamePanel = bSamePanel;
			m_oTreeNode = oCurrent;
			if(oNodeNames != null)
			{
				m_oNodeNames = new string[oNodeNames.Length];
				oNodeNames.CopyTo(m_oNodeNames, 0);
			}//else nothing
			InitializeComponent();
			// UsePhysicalAdrToSort is static, so this setting reaches every CTreeNodeComparator in
			// the program, including the one that sorts this list. The constructors taking
			// bShowUnassignedNodesOnly overwrite it after this chained call, and PickOne_Closing
			// sets it back to true.
			BRATEZA.PanelConfig.Common.CTreeNodeComparator.UsePhysicalAdrToSort = false;
		}

		/// <summary>
		/// This is a very important constructor for this class. With the aid of the arguments supplied, this class finds all relevant information which are displayed in
		/// the view to the user.
		/// </summary>
		/// <param name="oEnv">CEnvironmentClass - This variable is used for accessing some common information like logging.</param>
		/// <param name="sSiType">String - This variable holds the SiType or Component name for which the user gets all the info.</param>
		/// <param name="bNodeName">bool - This variable is used to control whether SiType should be used or the name of the node in the tree structure.</param>
		/// <param name="oNodeNames">String[] - This variable holds the name of the nodes when the above variable is true.</param>
		/// <param name="bSameNetwork">bool - This variable is used to control if only items are to be selected from the specified network only or the complete system.</param>
		/// <param name="bSamePanel">bool - This variable is used to control if only items are to be selected from the specified panel only or the complete system.</param>
		/// <param name="oCurrent">CTreeNode - This variable is used to get in from what level in the tree structure we are to get the items.</param>
		/// <param name="bShowUnassignedNodesOnly">bool - This variable is used to decide if only those nodes which have not been assigned(nothing is in the current panel status field) or with which assigned so only
		/// unassigned nodes appear or the ones which are assigned.</param>
		public CPickOne(BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv, string sSiType, bool bNodeName, string[] oNodeNames, bool bSameNetwork, bool bSamePanel, BRATEZA.PanelConfig.Common.CTreeNode oCurrent, bool bShowUnassignedNodesOnly) : this(oEnv, sSiType, bNodeName, oNodeNames, bSameNetwork, bSamePanel, oCurrent)
		{
			m_bShowUnAssignedNodesOnly = bShowUnassignedNodesOnly;
			BRATEZA.PanelConfig.Common.CTreeNodeComparator.UsePhysicalAdrToSort = bShowUnassignedNodesOnly;
		}

		/// <summary>
		/// This is a very important constructor for this class. With the aid of the arguments supplied, this class finds all relevant information which are displayed in
		/// the view to the user.
		/// </summary>
		/// <param name="oEnv">CEnvironmentClass - This variable is used for accessing some common information like logging.</param>
		/// <param name="sSiType">String - This variable holds the SiType or Component name for which the user gets all the info.</param>
		/// <param name="bSameNetwork">bool - This variable is used to control if only items are to be selected from the specified network only or the complete system.</param>
		/// <param name="bSamePanel">bool - This variable is used to control if only items are to be selected from the specified panel only or the complete system.</param>
		/// <param name="oCurrent">CTreeNode - This variable is used to get in from what level in the tree structure we are to get the items.</param>
		/// <param name="bShowUnassignedNodesOnly">bool - This variable is used to decide if only those nodes which have not been assigned(nothing is in the current panel status field) or with which assigned so only
		/// unassigned nodes appear or the ones which are assigned.</param>
		/// <param name="bAllowSiTypeChange">bool - This variable is used to decide if the SiType of this dialog can be changed by the user or not.</param>
		/// <param name="oAllSiTypes">String[] - This variable holds all the SiTypes which are to be displayed in the SiType(of this dialog) combo box is the above varibale becomes true.</param>
		public CPickOne(BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv, string sSiType, bool bSameNetwork, bool bSamePanel, BRATEZA.PanelConfig.Common.CTreeNode oCurrent, bool bShowUnassignedNodesOnly, bool bAllowSiTypeChange, string[] oAllSiTypes) : this(oEnv, sSiType, false, null, bSameNetwork, bSamePanel, oCurrent)
		{
			int i = 0;
			BRATEZA.PanelConfig.Common.CEnumList oSitypeEnumList = (BRATEZA.PanelConfig.Common.CEnumList)oEnv.GetObject(BRATEZA.PanelConfig.Common.CEnvironmentClassKeys.SiTypes);
			m_bShowUnAssignedNodesOnly = bShowUnassignedNodesOnly;
			BRATEZA.PanelConfig.Common.CTreeNodeComparator.UsePhysicalAdrToSort = bShowUnassignedNodesOnly;
			m_oAllSiTypes = new ArrayList();
			m_oAllSiTypes.Clear();
			// oAllSiTypes must not be null. An empty array leaves the combo box empty.
			for(i = 0; i < oAllSiTypes.Length; i++)
			{
				m_oAllSiTypes.Add(oAllSiTypes[i]);
			}
			// ArrayList.Sort orders the raw type strings, but the combo box shows them ordered by
			// display text because Sorted is set below.
			m_oAllSiTypes.Sort();
			m_oAllSiTypes.TrimToSize();
			m_bAllowChangeOfSiType = bAllowSiTypeChange;
			// InitializeComponent has already run in the chained constructor, so the combo box
			// exists here. When type change is not allowed, the combo box keeps its designer
			// state.
			if((m_ocmb_SiTypes != null) && (m_bAllowChangeOfSiType == true))
			{
				i = 0;
				m_ocmb_SiTypes.Enabled = true;
				m_ocmb_SiTypes.Visible = true;
				BRATEZA.UTIL.CComboBoxItemsClass oTempItem = null;
				for(i = 0; i < m_oAllSiTypes.Count; i++)
				{
					// Shows the display value from the SiTypes enum list and stores the raw type,
					// which is used for matching.
					oTempItem = new BRATEZA.UTIL.CComboBoxItemsClass(oSitypeEnumList.GetDisplayValue(m_oAllSiTypes[i].ToString()), m_oAllSiTypes[i].ToString());
					m_ocmb_SiTypes.Items.Add(oTempItem);
				}//rof
				m_ocmb_SiTypes.Sorted = true;
			}//fi
			else
			{
				m_bAllowChangeOfSiType = false;
			}//esle
		}

		/// <summary>
		/// As above, with the node name filter of the first constructor. The SiType can be changed
		/// among oAllSiTypes when that list is not empty.
		/// </summary>
		public CPickOne(BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv, string sSiType, bool bNodeName, string[] oNodeNames, bool bSameNetwork, bool bSamePanel, BRATEZA.PanelConfig.Common.CTreeNode oCurrent, bool bShowUnassignedNodesOnly, string[] oAllSiTypes) : this(oEnv, sSiType, bSameNetwork, bSamePanel, oCurrent, bShowUnassignedNodesOnly, oAllSiTypes.Length > 0, oAllSiTypes)
		{
			m_bNodeName = bNodeName;
			if(oNodeNames != null)
			{
				m_oNodeNames = new string[oNodeNames.Length];
				oNodeNames.CopyTo(m_oNodeNames, 0);
			}//else nothing
		}

		/// <summary>
		/// This constructor is used by the .NET framework. It should not be deleted.
		/// </summary>
		public CPickOne() 
		{
			InitializeComponent();
		}

		/// <summary>
		/// This method is used to get all the user selected information. It causes the CPickOne view to display on the screen and waits for the user choice. WHen the
		/// user finally clicks OK(in this case), this method returns with the Dialog Result as OK/Yes and all user selected values are given back into the sNet, sPanel, sSiNumber, sSubNumber variables.
		/// </summary>
		/// <param name="sNet">String - This variable is returned back with the users selected network</param>
		/// <param name="sPanel">String - This variable is returned back with the users selected panel.</param>
		/// <param name="sSiNumber">String - This variable is returned back with the users selected SiNumber</param>
		/// <param name="sSubNumber">String - This variable is returned back with the users selected SubNumber</param>
		/// <returns>System.Windows.Forms.DialogResult - This method returns with this Dialog result as OK/Yes when the user finally clicks OK.</returns>
		public System.Windows.Forms.DialogResult GetValues(ref string sNet, ref string sPanel, ref string sSiNumber, ref string sSubNumber)
		{
			System.Windows.Forms.DialogResult oResult;

			// The output values are written whatever the result. After Cancel they keep the
			// constructor defaults: net "1", and panel, number and sub number "0".
			oResult = this.ShowDialog();
			sNet = m_sNet;
			sPanel = m_sPanel;
			sSiNumber = m_sSiNumber;
			sSubNumber = m_sSubNumber;
			return(oResult);
		}

		/// <summary>
		/// This method is used to create an instance of the CMagicPanelSpecificHelperClass from the property m_oHelperClass. 
		/// </summary>
		protected override void CreateHelperClass()
		{
			m_oHelperClass = new BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass();
		}

		/// <summary>
		/// This method is used to dispose(when specified by the disposing method argument as true) the resources being used by this form.
		/// </summary>
		/// <param name="disposing">bool - This variable is used to decide whether to dispose the resourcesor not.</param>
		protected override void Dispose( bool disposing)
		{
			if(disposing == true)
			{
				if(components != null)
				{
					components.Dispose();
				}//fi
			}//fi
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		///  This method is part of the .Net solution and is used to initialize the different components on the form.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CPickOne));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_oDataGrid = new BRATEZA.UTIL.CRPSGridView();
			this.m_oSelectionTable = new System.Data.DataTable();
			this.m_oSno = new System.Data.DataColumn();
			this.m_oName = new System.Data.DataColumn();
			this.m_oNet = new System.Data.DataColumn();
			this.m_oPanel = new System.Data.DataColumn();
			this.m_oSiNumber = new System.Data.DataColumn();
			this.m_oSubNumber = new System.Data.DataColumn();
			this.m_oSiType = new System.Data.DataColumn();
			this.m_oObject = new System.Data.DataColumn();
			this.m_oParentInformation = new System.Data.DataColumn();
			this.m_oDataSet = new System.Data.DataSet();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_oOK = new System.Windows.Forms.Button();
			this.m_ocmb_SiTypes = new System.Windows.Forms.ComboBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oSelectionTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.m_oDataGrid);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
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
			this.m_oDataGrid.DataMember = "";
			this.m_oDataGrid.DataSource = this.m_oSelectionTable;
			this.m_oDataGrid.DoubleClickPerformed = false;
			this.m_oDataGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDataGrid.Dock")));
			this.m_oDataGrid.Enabled = ((bool)(resources.GetObject("m_oDataGrid.Enabled")));
			this.m_oDataGrid.Font = ((System.Drawing.Font)(resources.GetObject("m_oDataGrid.Font")));
			this.m_oDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.m_oDataGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDataGrid.ImeMode")));
			this.m_oDataGrid.Location = ((System.Drawing.Point)(resources.GetObject("m_oDataGrid.Location")));
			this.m_oDataGrid.Name = "m_oDataGrid";
			this.m_oDataGrid.ReadOnly = true;
			this.m_oDataGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDataGrid.RightToLeft")));
			this.m_oDataGrid.RowHeadersVisible = false;
			this.m_oDataGrid.RowSelectionLogicEnabled = true;
			this.m_oDataGrid.Size = ((System.Drawing.Size)(resources.GetObject("m_oDataGrid.Size")));
			this.m_oDataGrid.TabIndex = ((int)(resources.GetObject("m_oDataGrid.TabIndex")));
			this.m_oDataGrid.Visible = ((bool)(resources.GetObject("m_oDataGrid.Visible")));
			this.m_oDataGrid.DoubleClick += new EventHandler(m_oDataGrid_DoubleClick);
			// 
			// m_oSelectionTable
			// 
			this.m_oSelectionTable.Columns.AddRange(new System.Data.DataColumn[] {
    this.m_oSno,
    this.m_oName,
    this.m_oNet,
    this.m_oPanel,
    this.m_oSiNumber,
    this.m_oSubNumber,
    this.m_oSiType,
    this.m_oObject,
    this.m_oParentInformation});
			this.m_oSelectionTable.TableName = "m_oSelectionTable";
			// 
			// m_oSno
			// 
			this.m_oSno.AutoIncrement = true;
			this.m_oSno.AutoIncrementSeed = 1;
			this.m_oSno.ColumnMapping = System.Data.MappingType.Hidden;
			this.m_oSno.ColumnName = "Sno";
			this.m_oSno.DataType = typeof(int);
			// 
			// m_oName
			// 
			this.m_oName.ColumnName = "Name";
			// 
			// m_oNet
			// 
			this.m_oNet.Caption = "Net";
			this.m_oNet.ColumnMapping = System.Data.MappingType.Hidden;
			this.m_oNet.ColumnName = "Net";
			// 
			// m_oPanel
			// 
			this.m_oPanel.ColumnMapping = System.Data.MappingType.Hidden;
			this.m_oPanel.ColumnName = "Panel";
			// 
			// m_oSiNumber
			// 
			this.m_oSiNumber.ColumnName = "Object Number";
			// 
			// m_oSubNumber
			// 
			this.m_oSubNumber.ColumnName = "Sub Number";
			// 
			// m_oSiType
			// 
			this.m_oSiType.ColumnMapping = System.Data.MappingType.Hidden;
			this.m_oSiType.ColumnName = "Object Type";
			// 
			// m_oObject
			// 
			this.m_oObject.Caption = "Object";
			this.m_oObject.ColumnMapping = System.Data.MappingType.Hidden;
			this.m_oObject.ColumnName = "Object";
			this.m_oObject.DataType = typeof(object);
			// 
			// m_oParentInformation
			// 
			this.m_oParentInformation.Caption = "Parent Information";
			this.m_oParentInformation.ColumnName = "Parent Information";
			// 
			// m_oDataSet
			// 
			this.m_oDataSet.DataSetName = "SelectionDataSet";
			this.m_oDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.m_oDataSet.Tables.AddRange(new System.Data.DataTable[] {
    this.m_oSelectionTable});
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
			// 
			// m_oOK
			// 
			this.m_oOK.AccessibleDescription = resources.GetString("m_oOK.AccessibleDescription");
			this.m_oOK.AccessibleName = resources.GetString("m_oOK.AccessibleName");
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
			this.m_oOK.Click += new EventHandler(m_oOK_Click);
			// 
			// m_ocmb_SiTypes
			// 
			this.m_ocmb_SiTypes.AccessibleDescription = resources.GetString("m_ocmb_SiTypes.AccessibleDescription");
			this.m_ocmb_SiTypes.AccessibleName = resources.GetString("m_ocmb_SiTypes.AccessibleName");
			this.m_ocmb_SiTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_SiTypes.Anchor")));
			this.m_ocmb_SiTypes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_SiTypes.BackgroundImage")));
			this.m_ocmb_SiTypes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_SiTypes.Dock")));
			this.m_ocmb_SiTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ocmb_SiTypes.Enabled = ((bool)(resources.GetObject("m_ocmb_SiTypes.Enabled")));
			this.m_ocmb_SiTypes.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_SiTypes.Font")));
			this.m_ocmb_SiTypes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_SiTypes.ImeMode")));
			this.m_ocmb_SiTypes.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_SiTypes.IntegralHeight")));
			this.m_ocmb_SiTypes.ItemHeight = ((int)(resources.GetObject("m_ocmb_SiTypes.ItemHeight")));
			this.m_ocmb_SiTypes.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_SiTypes.Location")));
			this.m_ocmb_SiTypes.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_SiTypes.MaxDropDownItems")));
			this.m_ocmb_SiTypes.MaxLength = ((int)(resources.GetObject("m_ocmb_SiTypes.MaxLength")));
			this.m_ocmb_SiTypes.Name = "m_ocmb_SiTypes";
			this.m_ocmb_SiTypes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_SiTypes.RightToLeft")));
			this.m_ocmb_SiTypes.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_SiTypes.Size")));
			this.m_ocmb_SiTypes.TabIndex = ((int)(resources.GetObject("m_ocmb_SiTypes.TabIndex")));
			this.m_ocmb_SiTypes.Text = resources.GetString("m_ocmb_SiTypes.Text");
			this.m_ocmb_SiTypes.Visible = ((bool)(resources.GetObject("m_ocmb_SiTypes.Visible")));
			this.m_ocmb_SiTypes.SelectedIndexChanged += new EventHandler(m_ocmb_SiTypes_SelectedIndexChanged);
			// 
			// CPickOne
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_ocmb_SiTypes);
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_oOK);
			this.Controls.Add(this.groupBox1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CPickOne";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PickOne_Closing);
			this.Load += new System.EventHandler(this.PickOne_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oSelectionTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataSet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void m_oDataGrid_DoubleClick(object sender, System.EventArgs e)
		{
			int i = this.m_oDataGrid.CurrentRowIndex;
			// Needs both a current row and the grid's own DoubleClickPerformed flag. A double
			// click that the grid does not report as performed does nothing.
			if((i >= 0) && (this.m_oDataGrid.DoubleClickPerformed == true))
			{
				// Reuses the OK logic. Setting DialogResult there closes the dialog.
				this.m_oOK_Click(null, null);
			}
		}

		private void PickOne_Load(object sender, System.EventArgs e)
		{
			Icon oIcon = null;
			Bitmap oImage = null;
			int i = 0;
			DataRow oNewRow;

			BRATEZA.PanelConfig.Common.CTreeNode oTreeNode = null;
			BRATEZA.PanelConfig.Common.CTreeNode oTempNode = null;
			ArrayList oSimilarNodes = new ArrayList();

			string sUserDescription;
			string sDefNumber = "";
			string sDefUserNumber = "";

			string sNet = "";
			string sPanel = "";

			string sIconLocation = this.m_oEnv.m_sIconFilesPath + @"PickOne.bmp";

			sUserDescription = this.m_oEnv.GetResource(20001);
			sDefNumber = this.m_oEnv.GetResource(20005);
			sDefUserNumber = this.m_oEnv.GetResource(20010);
			string sDefSubNumber = this.m_oEnv.GetResource(20012);
			// Overrides the designer border and box settings each time the form loads.
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.MinimizeBox = false;

			sIconLocation = this.m_oEnv.m_sIconFilesPath + @"PickOne.bmp";
			// Columns are renamed by index, so these indices depend on the column order in
			// InitializeComponent: 0 Sno, 1 Name, 2 Net, 3 Panel, 4 number, 5 sub number, 6 type,
			// 7 object, 8 parent info. Columns 0, 2, 3, 6 and 7 stay hidden.
			this.m_oSelectionTable.Columns[1].ColumnName = this.m_oEnv.GetResource(40157);
			this.m_oSelectionTable.Columns[4].ColumnName = this.m_oEnv.GetResource(92858);
			this.m_oSelectionTable.Columns[5].ColumnName = this.m_oEnv.GetResource(40159);
			this.m_oSelectionTable.Columns[8].ColumnName = this.m_oEnv.GetResource(40158);

			// now checking for the icon file being used
			if(sIconLocation.ToUpper().EndsWith("ICO") == true)
			{
				try
				{
					oIcon = new Icon(sIconLocation);
					oImage = oIcon.ToBitmap();
				}
				catch(System.Exception)
				{
					oImage = null;
				}
			}
			else if(sIconLocation.ToUpper().EndsWith("BMP") == true)
			{
				try
				{
					oImage = new Bitmap(sIconLocation);
				}
				catch(System.Exception)
				{
					oImage = null;
				}
			}
			if(oImage != null)
			{
				// White pixels become transparent in the icon.
				oImage.MakeTransparent(System.Drawing.Color.White);
				Icon oNewIcon = Icon.FromHandle(oImage.GetHicon());
				this.Icon = oNewIcon;
			}

			// m_bSamePanel wins when both flags are set. With neither flag set, the search covers
			// the whole system from the first root node.
			if(this.m_bSamePanel == true)
			{
				oTreeNode = this.m_oHelperClass.SetSelectedTreeNode(m_oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Panel, true);
			}//if
			else if(this.m_bSameNetwork == true)
			{
				oTreeNode = this.m_oHelperClass.SetSelectedTreeNode(m_oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Network, true);
			}//if
			else
			{
				oTreeNode = (BRATEZA.PanelConfig.Common.CTreeNode)this.m_oEnv.m_oSubNodes[0];
			}
			// Kept for m_ocmb_SiTypes_SelectedIndexChanged, which searches from the same start
			// node.
			m_oStartFrom = oTreeNode;

			// With type change allowed, the grid is filled by m_ocmb_SiTypes_SelectedIndexChanged,
			// which the SelectedIndex assignment below raises. The index starts at -1, so the
			// first assignment always fires the event.
			if(this.m_bAllowChangeOfSiType == false)
			{
				// With no start node the grid stays empty and no message is shown.
				if(oTreeNode != null)
				{
					oSimilarNodes.Clear();
					if(this.m_bNodeName == false)
					{
						if(m_sSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_ANY)
						{
							string sEnumToProcess = "";
							// When the type is MP_SI_ANY, UseEnum must be set before the dialog
							// loads, because Split on a null string throws. The list is comma
							// separated and blank entries are skipped, so "x, y,,z" collects x, y
							// and z.
							string [] sEnumsToUse = m_sEnumstoUseInPlaceofMP_SI_ANY.Split(',');
							for(i = 0; i < sEnumsToUse.Length; i++)
							{
								sEnumToProcess = this.m_oHelperClass.SafeTrim(sEnumsToUse[i]);
								if(sEnumToProcess != "")
								{
									this.m_oHelperClass.GetAllOfSpecificProperty(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.Common.DefaultProperties.All, sDefUserNumber, sEnumToProcess, false, true);
								}
								// For points, Zone nodes are added on top of the property search.
								if(sEnumToProcess == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_POINT)
								{
									this.m_oHelperClass.GetAllOfSpecificName(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Zone, true);
								}
							}//for
						}//if
						else if(m_sSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_GROUND)
						{
							this.m_oHelperClass.GetAllOfSpecificProperty(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.Common.DefaultProperties.All, sDefUserNumber, this.m_sSiType, false, true, true);
					}//else if
						else
						{
							this.m_oHelperClass.GetAllOfSpecificProperty(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.Common.DefaultProperties.All, sDefUserNumber, this.m_sSiType, false, true);
							if(m_sSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_POINT)
							{
								this.m_oHelperClass.GetAllOfSpecificName(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Zone, true);
							}//fi
							else if (m_sSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_STATUS)
							{
								this.m_oHelperClass.GetAllOfSpecificName(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.StatusGroup, true);
							}//if
							else if (m_sSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_NAC)
							{
								this.m_oHelperClass.GetAllOfSpecificName(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.NacGroupModule, true);
							}//if
						}//else
					}//if
					else
					{
						// Picking by node name needs m_oNodeNames, which is only set when the
						// constructor got a non-null array. If exactly one of Counter and
						// DerivedCounter is asked for, nodes of the other kind are collected too.
						// If both or neither are asked for, nothing extra is added.
						ArrayList oPossibleDCandCounters = new ArrayList();

						// get all the counter and Dcounter nodes and based on the chances fix the other node, if not done and there is no Dcounter then add everyCounter node
						// as a DCounter and if there is no counter then add everyDcounter node as a Counter
						for(i = 0; i < m_oNodeNames.Length; i++)
						{
							this.m_oHelperClass.GetAllOfSpecificName(oSimilarNodes, oTreeNode, m_oNodeNames[i], true);

							if((m_oNodeNames[i] == BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Counter) ||
								(m_oNodeNames[i] == BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.DerivedCounter))
							{
								oPossibleDCandCounters.Add(m_oNodeNames[i]);
							}
						}
						if(!oPossibleDCandCounters.Contains(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Counter) || !oPossibleDCandCounters.Contains(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.DerivedCounter))
						{
							if(oPossibleDCandCounters.Contains(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Counter))
							{
								this.m_oHelperClass.GetAllOfSpecificName(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.DerivedCounter, true);
							}
							else if(oPossibleDCandCounters.Contains(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.DerivedCounter))
							{
								this.m_oHelperClass.GetAllOfSpecificName(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Counter, true);
							}
						}//fi

					oPossibleDCandCounters.Clear();
					oPossibleDCandCounters = null;
					}//else
					i = 0;
					// i only advances when the node at i is kept. ArrayList.Remove shifts the next
					// node into slot i, so advancing after a removal would skip a node. A number
					// of "0" or empty marks a node as unassigned: such nodes are kept only in
					// unassigned mode, and assigned nodes only outside it.
					while(i < oSimilarNodes.Count)
					{
						oTempNode = (BRATEZA.PanelConfig.Common.CTreeNode)oSimilarNodes[i];
						// The number property depends on the node: panel modules read resource
						// 20008, User nodes 69403, all others 20005. The same choice is repeated
						// when the rows are built below and must stay in step with this one.
						if(oTempNode.m_oDefaultNode.IsType(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.AllPanelModules))
						{
							sDefNumber = this.m_oEnv.GetResource(20008);
						}//fi
						else if(oTempNode.GetNodeName() == BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.User)
						{
							sDefNumber = this.m_oEnv.GetResource(69403);
						}//fi
						else
						{
							sDefNumber = this.m_oEnv.GetResource(20005);
						}//esle
						if((oTempNode.GetPropertyValue(sDefNumber) == "0") || (oTempNode.GetPropertyValue(sDefNumber) == ""))
						{
							if(this.m_bShowUnAssignedNodesOnly == false)
							{
								oSimilarNodes.Remove(oTempNode);
							}//fi
							else
							{
								i++;
							}//else
						}//fi
						else
						{
							if(oTempNode.GetNodeName() == BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.User)
							{
								// User nodes whose number is the reserved New or Local_New value
								// are dropped in both modes. The continue skips i++ because the
								// list has already shifted.
								if((oTempNode.GetPropertyValue(sDefNumber).Trim() == BRATEZA.PanelConfig.MagicPanelConstants.CUsersReserved.New.ToString()) ||
									(oTempNode.GetPropertyValue(sDefNumber).Trim() == BRATEZA.PanelConfig.MagicPanelConstants.CLocalUsersReserved.Local_New.ToString()))
								{
									oSimilarNodes.Remove(oTempNode);
									continue;
								}//fi
							}//fi
							if(this.m_bShowUnAssignedNodesOnly == true)
							{
								oSimilarNodes.Remove(oTempNode);
							}//fi
							else
							{
								i++;
							}//esle
						}//esle
					}//while
					m_oDataGrid.BeginInit();
					this.m_oSelectionTable.BeginInit();
					this.m_oSelectionTable.Rows.Clear();
					// An empty result shows the message and closes the dialog from Load, so
					// ShowDialog returns Cancel and GetValues hands back the constructor defaults.
					if(oSimilarNodes.Count == 0)
					{
						BRATEZA.UTIL.CMessageBox.Show(this.m_oEnv.GetResource(10279), this.m_oEnv.m_sGeneralCaption);
						this.Close();
					}//if
					else
					{
						BRATEZA.PanelConfig.Common.CTreeNodeComparator oComparator = new BRATEZA.PanelConfig.Common.CTreeNodeComparator(this.m_oEnv);
						// The order depends on the static UsePhysicalAdrToSort set in the
						// constructors.
						oSimilarNodes.Sort(oComparator);
						for(i = 0; i < oSimilarNodes.Count; i++)
						{
							oTempNode = (BRATEZA.PanelConfig.Common.CTreeNode)oSimilarNodes[i];
							if(oTempNode.m_oDefaultNode.IsType(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.AllPanelModules))
							{
								sDefNumber = this.m_oEnv.GetResource(20008);
							}//if
							else if(oTempNode.GetNodeName() == BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.User)
							{
								sDefNumber = this.m_oEnv.GetResource(69403);
							}//fi
							else
							{
								sDefNumber = this.m_oEnv.GetResource(20005);
							}//else
							oNewRow = m_oSelectionTable.NewRow();
							// Net and panel fall back to "1" when the helper cannot find them.
							oNewRow[1] = oTempNode.m_sDisplayName;
							if(((BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass)this.m_oHelperClass).GetNetID(oTempNode, ref sNet) == true)
							{
								oNewRow[2] = sNet;
							}//if
							else
							{
								oNewRow[2] = "1";
							}//else
							if(((BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass)this.m_oHelperClass).GetPanelID(oTempNode, ref sPanel) == true)
							{
								oNewRow[3] = sPanel;
							}//if
							else
							{
								oNewRow[3] = "1";
							}//else
							oNewRow[4] = oTempNode.GetPropertyValue(sDefNumber);
							// Zone rows always get sub number "0".
							if(oTempNode.GetNodeName() == BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Zone)
							{
								oNewRow[5] = "0";
							}//if
							else if(oTempNode.GetPropertyPosition(sDefSubNumber) >= 0)
							{
								oNewRow[5] = oTempNode.GetPropertyValue(sDefSubNumber);
							}//if
							else
							{
								oNewRow[5] = "0"; 
							}
							// The hidden type column holds the default display name when picking
							// by node name, else the user description, else an empty string.
							if(this.m_bNodeName == true)
							{
								oNewRow[6] = oTempNode.m_oDefaultNode.m_sDefaultDisplayName;
							}//if
							else if(oTempNode.GetPropertyPosition(sUserDescription) >= 0)
							{
								oNewRow[6] = oTempNode.GetPropertyValue(sUserDescription);
							}//if
							else
							{
								oNewRow[6] = "";
							}//else
							oNewRow[7] = oTempNode;
							// Builds the parent column as "P / B / M": the parent, then the LsnBus
							// node when it is not the parent itself, then the panel module node if
							// one is found.
							if(oTempNode.m_oParent != null)
							{
								string sParetInfo = oTempNode.m_oParent.ToString();
								BRATEZA.PanelConfig.Common.CTreeNode oLsnBusNode, oPPTypeNode;
								oLsnBusNode = this.m_oHelperClass.SetSelectedTreeNode(oTempNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.LsnBus, true);
								oPPTypeNode = this.m_oHelperClass.SetSelectedPPTypeNode(oTempNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.AllPanelModules, true);
								if((oLsnBusNode != null) && (oLsnBusNode != oTempNode.m_oParent))
								{
									sParetInfo = sParetInfo + " / " + oLsnBusNode.ToString();
								}
								if(oPPTypeNode != null)
								{
									sParetInfo = sParetInfo + " / " + oPPTypeNode.ToString();
								}
								oNewRow[8] = sParetInfo;
							}//fi
							else
							{
								oNewRow[8] = "";
							}//esle
							m_oSelectionTable.Rows.Add(oNewRow);
						}// for
					}//esle
					this.m_oDataGrid.EndInit();
					this.m_oSelectionTable.EndInit();
					m_oDataGrid.ResizeAllColums();
				}//if
			}
			else
			{
				// set first select
				bool bDone = false;
				int ii = 0;
				string sTempValue = null;
				BRATEZA.UTIL.CComboBoxItemsClass oComboItem = null;

				for(ii = 0; ii < this.m_ocmb_SiTypes.Items.Count; ii++)
				{
					try
					{
						oComboItem = (BRATEZA.UTIL.CComboBoxItemsClass)m_ocmb_SiTypes.Items[ii];
						sTempValue = oComboItem.SaveObject.ToString();
					}
					catch(System.Exception)
					{
						sTempValue = null;
						oComboItem = null;
					}

					// Preselects the item whose stored value equals the constructor's type,
					// otherwise the first item. With no items nothing is selected and the grid
					// stays empty.
					if(sTempValue == this.m_sSiType)
					{
						bDone = true;
						this.m_ocmb_SiTypes.SelectedIndex = ii;
						break;
					}//fi
				}//for
				if((bDone == false) && (m_ocmb_SiTypes.Items.Count > 0))
				{
					this.m_ocmb_SiTypes.SelectedIndex = 0;
				}//else if
			}

			oSimilarNodes.Clear();
			oSimilarNodes = null;
		}

		private void m_oOK_Click(object sender, System.EventArgs e)
		{
			// With no current row, DialogResult stays unset and the dialog stays open. The OK
			// button has no DialogResult of its own.
			int nRow = this.m_oDataGrid.CurrentRowIndex;
			if(nRow >= 0)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				// CurrentRowIndex can index the table directly because grid sorting is off and
				// rows are added in list order. Column 7 holds the CTreeNode itself.
				DataRow m_oTemp = this.m_oSelectionTable.Rows[nRow];
				m_sNet = m_oTemp[2].ToString();
				m_sPanel = m_oTemp[3].ToString();
				m_sSiNumber = m_oTemp[4].ToString();
				m_sSubNumber = m_oTemp[5].ToString();
				m_oTreeNode = (BRATEZA.PanelConfig.Common.CTreeNode)m_oTemp[7];
			}//if
		}

		/// <summary>
		/// This method is used to get all the user selected information. It causes the CPickOne view to display on the screen and waits for the user choice. WHen the
		/// user finally clicks OK(in this case), this method returns with the Dialog Result as OK/Yes and all user selected values are given back into the m_oTreeNode.
		/// </summary>
		/// <returns>CTreeNode - This variable is returned back with the user selected TreeNode.</returns>
		public BRATEZA.PanelConfig.Common.CTreeNode GetTreeNode()
		{
			// After Cancel this returns the node passed to the constructor, or null once a type
			// has been selected in the combo box.
			this.ShowDialog();
			return(m_oTreeNode);
		}

		/// <summary>
		/// Rebuilds the list for the chosen type, searching from m_oStartFrom. Picking by node name
		/// is not handled here. Type changes are only enabled by the constructor that takes the
		/// type list, and it always passes bNodeName false.
		/// </summary>
		private void m_ocmb_SiTypes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if((m_ocmb_SiTypes.SelectedItem != null) && (m_ocmb_SiTypes.SelectedIndex >= 0))
			{
				int i = 0;
				BRATEZA.PanelConfig.Common.CTreeNode oTreeNode = this.m_oStartFrom;
				BRATEZA.PanelConfig.Common.CTreeNode oTempNode = null;
				DataRow oNewRow;
				string sSelectedSiType = ((BRATEZA.UTIL.CComboBoxItemsClass)m_ocmb_SiTypes.SelectedItem).SaveObject.ToString();
			
				string sUserDescription;
				string sDefNumber = "";
				string sDefUserNumber = "";

				string sNet = "";
				string sPanel = "";
				string sSubNumber = this.m_oEnv.GetResource(20012);

				sUserDescription = this.m_oEnv.GetResource(20001);
				sDefNumber = this.m_oEnv.GetResource(20005);
				sDefUserNumber = this.m_oEnv.GetResource(20010);

				// Keeps SelectedSiType in step with the combo box.
				this.m_sSiType = sSelectedSiType;
				System.Collections.ArrayList oSimilarNodes = new ArrayList();
				oSimilarNodes.Clear();
				// Clears the earlier pick so that SelectedTreeNode and GetTreeNode do not return a
				// node of the previous type.
				this.m_oTreeNode = null;
				if(this.m_bNodeName == false)
				{
					if(sSelectedSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_ANY)
					{
						string sEnumToProcess = "";
						string [] sEnumsToUse = m_sEnumstoUseInPlaceofMP_SI_ANY.Split(',');
						for(i = 0; i < sEnumsToUse.Length; i++)
						{
							sEnumToProcess = this.m_oHelperClass.SafeTrim(sEnumsToUse[i]);
							if(sEnumToProcess != "")
							{
								this.m_oHelperClass.GetAllOfSpecificProperty(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.Common.DefaultProperties.All, sDefUserNumber, sEnumToProcess, false, true);
							}
							if(sEnumToProcess == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_POINT)
							{
								this.m_oHelperClass.GetAllOfSpecificName(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Zone, true);
							}
						}//for
					}//if
					else if(sSelectedSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_GROUND)
					{
						this.m_oHelperClass.GetAllOfSpecificProperty(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.Common.DefaultProperties.All, sDefUserNumber, sSelectedSiType, false, true, true);
					}//else if
					else
					{
						this.m_oHelperClass.GetAllOfSpecificProperty(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.Common.DefaultProperties.All, sDefUserNumber, sSelectedSiType, false, true);
						if(sSelectedSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_POINT)
						{
							this.m_oHelperClass.GetAllOfSpecificName(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Zone, true);
						}//fi
						else if (sSelectedSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_STATUS)
						{
							this.m_oHelperClass.GetAllOfSpecificName(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.StatusGroup, true);
						}//if
						else if (sSelectedSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_NAC)
						{
							this.m_oHelperClass.GetAllOfSpecificName(oSimilarNodes, oTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.NacGroupModule, true);
						}//if
					}//else
				}//if
				i = 0;
				while(i < oSimilarNodes.Count)
				{
					oTempNode = (BRATEZA.PanelConfig.Common.CTreeNode)oSimilarNodes[i];
					// Unlike PickOne_Load, the User case here is chosen by the selected type
					// MP_SI_USER, not by the node name.
					if(oTempNode.m_oDefaultNode.IsType(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.AllPanelModules))
					{
						sDefNumber = this.m_oEnv.GetResource(20008);
					}//fi
					else if (sSelectedSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_USER)
					{
						sDefNumber = this.m_oEnv.GetResource(69403);
					}//fi
					else
					{
						sDefNumber = this.m_oEnv.GetResource(20005);
					}//else
					if((oTempNode.GetPropertyValue(sDefNumber) == "0") || (oTempNode.GetPropertyValue(sDefNumber) == ""))
					{
						if(this.m_bShowUnAssignedNodesOnly == false)
						{
							oSimilarNodes.Remove(oTempNode);
						}//fi
						else
						{
							i++;
						}//else
					}//fi
					else
					{
						if (sSelectedSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_USER)
						{
							if( (oTempNode.GetPropertyValue (sDefNumber).Trim () == BRATEZA.PanelConfig.MagicPanelConstants.CUsersReserved.New.ToString ())   ||
								(oTempNode.GetPropertyValue (sDefNumber).Trim ()  == BRATEZA.PanelConfig.MagicPanelConstants.CLocalUsersReserved.Local_New.ToString ()))
							{
								oSimilarNodes.Remove(oTempNode);
								continue;
							}//fi
						}//fi
						if(this.m_bShowUnAssignedNodesOnly == true)
						{
							oSimilarNodes.Remove(oTempNode);
						}//fi
						else
						{
							i++;
						}//esle
					}//esle
				}//while
				m_oDataGrid.BeginInit();
				this.m_oSelectionTable.BeginInit();
				this.m_oSelectionTable.Rows.Clear();
				// Here the dialog stays open on an empty list. OK is disabled so that the user can
				// pick another type.
				if(oSimilarNodes.Count == 0)
				{
					this.m_oOK.Enabled = false;
					BRATEZA.UTIL.CMessageBox.Show(this.m_oEnv.GetResource(10279), this.m_oEnv.m_sGeneralCaption);
				}//if
				else
				{
					BRATEZA.PanelConfig.Common.CTreeNodeComparator oComparator = new BRATEZA.PanelConfig.Common.CTreeNodeComparator(this.m_oEnv);
					oSimilarNodes.Sort(oComparator);
					this.m_oOK.Enabled = true;
					for(i = 0; i < oSimilarNodes.Count; i++)
					{
						oTempNode = (BRATEZA.PanelConfig.Common.CTreeNode)oSimilarNodes[i];
						if(oTempNode.m_oDefaultNode.IsType(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.AllPanelModules))
						{
							sDefNumber = this.m_oEnv.GetResource(20008);
						}//if
						else if (sSelectedSiType == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_USER)
						{
							sDefNumber = this.m_oEnv.GetResource(69403);
						}//fi
						else
						{
							sDefNumber = this.m_oEnv.GetResource(20005);
						}//else
						oNewRow = m_oSelectionTable.NewRow();
						oNewRow[1] = oTempNode.m_sDisplayName;
						if(((BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass)this.m_oHelperClass).GetNetID(oTempNode, ref sNet) == true)
						{
							oNewRow[2] = sNet;
						}//if
						else
						{
							oNewRow[2] = "1";
						}//else
						if(((BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass)this.m_oHelperClass).GetPanelID(oTempNode, ref sPanel) == true)
						{
							oNewRow[3] = sPanel;
						}//if
						else
						{
							oNewRow[3] = "1";
						}//else
						oNewRow[4] = oTempNode.GetPropertyValue(sDefNumber);
						if(oTempNode.GetNodeName() == BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Zone)
						{
							oNewRow[5] = "0";
						}//if
						else if(oTempNode.GetPropertyPosition(sSubNumber) >= 0)
						{
							oNewRow[5] = oTempNode.GetPropertyValue(sSubNumber);
						}//if
						else
						{
							oNewRow[5] = "0"; 
						}
						if(this.m_bNodeName == true)
						{
							oNewRow[6] = oTempNode.m_oDefaultNode.m_sDefaultDisplayName;
						}//if
						else if(oTempNode.GetPropertyPosition(sUserDescription) >= 0)
						{
							oNewRow[6] = oTempNode.GetPropertyValue(sUserDescription);
						}//if
						else
						{
							oNewRow[6] = "";
						}//else
						oNewRow[7] = oTempNode;
						if(oTempNode.m_oParent != null)
						{
							string sParetInfo = oTempNode.m_oParent.ToString();
							BRATEZA.PanelConfig.Common.CTreeNode oLsnBusNode, oPPTypeNode;
							oLsnBusNode = this.m_oHelperClass.SetSelectedTreeNode(oTempNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.LsnBus, true);
							oPPTypeNode = this.m_oHelperClass.SetSelectedPPTypeNode(oTempNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.AllPanelModules, true);
							if((oLsnBusNode != null) && (oLsnBusNode != oTempNode.m_oParent))
							{
								sParetInfo = sParetInfo + " / " + oLsnBusNode.ToString();
							}
							if(oPPTypeNode != null)
							{
								sParetInfo = sParetInfo + " / " + oPPTypeNode.ToString();
							}
							oNewRow[8] = sParetInfo;
						}//fi
						else
						{
							oNewRow[8] = "";
						}//esle
						m_oSelectionTable.Rows.Add(oNewRow);
					}// for

				}//esle
				this.m_oDataGrid.EndInit();
				this.m_oSelectionTable.EndInit();
				m_oDataGrid.ResizeAllColums();
			}//if
		}

		private void PickOne_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Sets the static comparator flag back to true when the dialog closes, whatever the
			// constructors chose, so comparators used elsewhere afterwards sort with it on.
			BRATEZA.PanelConfig.Common.CTreeNodeComparator.UsePhysicalAdrToSort = true;
		}
	}
}
