/*
 * Lets a user view and edit one enterprise: its name, its description and the set of panels
 * assigned to it, which are moved between an available list and a selected list. The control keeps
 * two copies of the enterprise data, one being edited and one to revert to, along with a new-entry
 * flag, the enterprise id and two tree nodes supplied through properties. Showing or hiding the
 * control locks the fields. Edit unlocks them, Revert reloads from the revert copy and the
 * database, and Apply runs Save. Save validates the name and writes the enterprise. It then
 * rewrites each panel's ethernet setup record and rebuilds the tree nodes under the host node and
 * the available-panels node from the two lists.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using BRATEZA.GlobalSettings;

namespace BRATEZA.ObdeRia
{
	/// <summary>
	/// Summary description for CEdv.
	/// </summary>
	public class CEDV : UserControl
	{
		#region Private Member Declarations

		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnRevert;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.GroupBox gbPanelSelection;
		private System.Windows.Forms.Label lblSelectedPanels;
		private System.Windows.Forms.Button btnPanelsAdd;
		private System.Windows.Forms.Button btnPanelsRemove;
		private System.Windows.Forms.ListBox lstAvailablePanels;
		private System.Windows.Forms.ListBox lstSelectedPanels;
		private System.Windows.Forms.Label lblAvailablePanels;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// Owner that is told to add a new tree node or to cancel a new entry; it is set once in
		/// the constructor.
		/// </summary>
		private CEnterpriseMgmt		m_oEnterpriseMgmt = null;
		/// <summary>
		/// Filled from the text boxes in Save and returned by Data. After a Save it is the same
		/// object as the revert copy.
		/// </summary>
		private CEnterpriseData		m_oEditEnterpriseData;
		/// <summary>
		/// Last loaded or saved values, used by Revert and by the duplicate-name check. A null Name
		/// marks an entry that has never been saved.
		/// </summary>
		private CEnterpriseData		m_oRevertEnterpriseData;
		/// <summary>
		/// False from the moment editing starts until Save, Revert or Cancel; exposed as Saved.
		/// </summary>
		private bool				m_bSavedStatus;
		/// <summary>
		/// True while creating an enterprise that has no database row yet. Save clears it after the
		/// first successful write.
		/// </summary>
		private bool				m_bNewentry;
		/// <summary>
		/// Tree node for this enterprise. Save sets its Text and, for a new entry, its Tag;
		/// UpdateLocalPanels rebuilds its "Panels" child.
		/// </summary>
		private TreeNode			m_oTreeNode;
		/// <summary>
		/// Tree node listing unassigned panels. UpdateAvailablePanels rebuilds it and
		/// DeleteEnterpriseData adds to it.
		/// </summary>
		private TreeNode			m_oAvailablePanelsParentNode;
		/// <summary>
		/// Enterprise id used for panel queries and deletes. It is set by EntID, by the Data setter
		/// and by Save for a new entry.
		/// </summary>
		private int					m_iEntID;
		/// <summary>
		/// Null until InitalizeScreenText runs, so help lookup and validation messages rely on
		/// DisplayDialog having been called first.
		/// </summary>
		private CResourceManger		m_oResourceManger = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Private and Protected Methods

		/// <summary>
		/// Starts with empty edit and revert objects, a saved state and the new-entry flag off.
		/// Save expects HostNode and AvailablePanelsParentNode to be set through their properties
		/// before it runs.
		/// </summary>
		public CEDV(CEnterpriseMgmt oEnterpriseMgmt)
		{
			InitializeComponent();
			m_oEnterpriseMgmt = oEnterpriseMgmt;
			m_oEditEnterpriseData = new CEnterpriseData();
			m_oRevertEnterpriseData = new CEnterpriseData();
			m_bSavedStatus = true;
			m_bNewentry = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnApply = new System.Windows.Forms.Button();
			this.btnRevert = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.gbPanelSelection = new System.Windows.Forms.GroupBox();
			this.lblSelectedPanels = new System.Windows.Forms.Label();
			this.btnPanelsAdd = new System.Windows.Forms.Button();
			this.btnPanelsRemove = new System.Windows.Forms.Button();
			this.lstAvailablePanels = new System.Windows.Forms.ListBox();
			this.lblAvailablePanels = new System.Windows.Forms.Label();
			this.lstSelectedPanels = new System.Windows.Forms.ListBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbPanelSelection.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(317, 352);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 10;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnRevert
			// 
			this.btnRevert.Location = new System.Drawing.Point(216, 352);
			this.btnRevert.Name = "btnRevert";
			this.btnRevert.TabIndex = 9;
			this.btnRevert.Text = "Revert";
			this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(8, 352);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.TabIndex = 8;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// gbPanelSelection
			// 
			this.gbPanelSelection.Controls.Add(this.lblSelectedPanels);
			this.gbPanelSelection.Controls.Add(this.btnPanelsAdd);
			this.gbPanelSelection.Controls.Add(this.btnPanelsRemove);
			this.gbPanelSelection.Controls.Add(this.lstAvailablePanels);
			this.gbPanelSelection.Controls.Add(this.lblAvailablePanels);
			this.gbPanelSelection.Controls.Add(this.lstSelectedPanels);
			this.gbPanelSelection.Location = new System.Drawing.Point(8, 88);
			this.gbPanelSelection.Name = "gbPanelSelection";
			this.gbPanelSelection.Size = new System.Drawing.Size(384, 256);
			this.gbPanelSelection.TabIndex = 3;
			this.gbPanelSelection.TabStop = false;
			this.gbPanelSelection.Text = "Panel Selection";
			// 
			// lblSelectedPanels
			// 
			this.lblSelectedPanels.Location = new System.Drawing.Point(224, 24);
			this.lblSelectedPanels.Name = "lblSelectedPanels";
			this.lblSelectedPanels.Size = new System.Drawing.Size(150, 23);
			this.lblSelectedPanels.TabIndex = 13;
			this.lblSelectedPanels.Text = "Selected Panels";
			// 
			// btnPanelsAdd
			// 
			this.btnPanelsAdd.Location = new System.Drawing.Point(160, 104);
			this.btnPanelsAdd.Name = "btnPanelsAdd";
			this.btnPanelsAdd.Size = new System.Drawing.Size(56, 20);
			this.btnPanelsAdd.TabIndex = 5;
			this.btnPanelsAdd.Text = ">>>";
			this.btnPanelsAdd.Click += new System.EventHandler(this.btnPanelsAdd_Click);
			// 
			// btnPanelsRemove
			// 
			this.btnPanelsRemove.Location = new System.Drawing.Point(160, 136);
			this.btnPanelsRemove.Name = "btnPanelsRemove";
			this.btnPanelsRemove.Size = new System.Drawing.Size(56, 20);
			this.btnPanelsRemove.TabIndex = 6;
			this.btnPanelsRemove.Text = "<<<";
			this.btnPanelsRemove.Click += new System.EventHandler(this.btnPanelsRemove_Click);
			// 
			// lstAvailablePanels
			// 
			this.lstAvailablePanels.HorizontalScrollbar = true;
			this.lstAvailablePanels.Items.AddRange(new object[] {
																	"Panel - #05 at 803 Basement",
																	"Panel - #06 at 904 1st Floor",
																	"Panel - #07  at 801 2nd floor",
																	"Panel - #08  at 802 Basement"});
			this.lstAvailablePanels.Location = new System.Drawing.Point(8, 48);
			this.lstAvailablePanels.Name = "lstAvailablePanels";
			this.lstAvailablePanels.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstAvailablePanels.Size = new System.Drawing.Size(144, 186);
			this.lstAvailablePanels.TabIndex = 4;
			this.lstAvailablePanels.DoubleClick += new System.EventHandler(this.lstAvailablePanels_DoubleClick);
			// 
			// lblAvailablePanels
			// 
			this.lblAvailablePanels.Location = new System.Drawing.Point(8, 24);
			this.lblAvailablePanels.Name = "lblAvailablePanels";
			this.lblAvailablePanels.Size = new System.Drawing.Size(150, 23);
			this.lblAvailablePanels.TabIndex = 12;
			this.lblAvailablePanels.Text = "Available Panels";
			// 
			// lstSelectedPanels
			// 
			this.lstSelectedPanels.HorizontalScrollbar = true;
			this.lstSelectedPanels.Items.AddRange(new object[] {
																   "Panel #01 at 801 1st Floor",
																   "Panel #02 at 802 Parking Lot"});
			this.lstSelectedPanels.Location = new System.Drawing.Point(224, 48);
			this.lstSelectedPanels.Name = "lstSelectedPanels";
			this.lstSelectedPanels.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstSelectedPanels.Size = new System.Drawing.Size(152, 186);
			this.lstSelectedPanels.TabIndex = 7;
			this.lstSelectedPanels.DoubleClick += new System.EventHandler(this.lstSelectedPanels_DoubleClick);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 40);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(112, 24);
			this.lblDescription.TabIndex = 11;
			this.lblDescription.Text = "Description";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(128, 8);
			this.txtName.MaxLength = 50;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(264, 20);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "Name of Enterprise";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(112, 16);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name";
			// 
			// txtDescription
			// 
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.Location = new System.Drawing.Point(128, 32);
			this.txtDescription.MaxLength = 8000;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(264, 48);
			this.txtDescription.TabIndex = 2;
			this.txtDescription.Text = "Text containing description of Enterprise";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(216, 352);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// CEDV
			// 
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnRevert);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.gbPanelSelection);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtDescription);
			this.Name = "CEDV";
			this.Size = new System.Drawing.Size(400, 384);
			this.VisibleChanged += new System.EventHandler(this.CEDV_VisibleChanged);
			this.Load += new System.EventHandler(this.CEDV_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CEDV_HelpRequested);
			this.gbPanelSelection.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Unlocks the name, description and panel buttons, and marks the control unsaved even
		/// before anything changes. Edit is disabled so it cannot be pressed twice.
		/// </summary>
		private void EnableControlsOnEdit()
		{
			this.m_bSavedStatus = false;
			this.txtName.ReadOnly = false;
			this.txtDescription.ReadOnly = false;
			this.btnPanelsAdd.Enabled = true;
			this.btnPanelsRemove.Enabled = true;
			this.btnRevert.Enabled = true;
			this.btnApply.Enabled = true;
			this.btnEdit.Enabled = false;
		}

		/// <summary>
		/// Locks the fields and clears their undo buffers, so undo cannot bring back text from
		/// before the last save or reload.
		/// </summary>
		private void DisableControlsExceptEdit()
		{
			this.txtName.ReadOnly = true;
			this.txtName.ClearUndo();
			this.txtDescription.ReadOnly = true;
			this.txtDescription.ClearUndo();
			this.btnPanelsAdd.Enabled = false;
			this.btnPanelsRemove.Enabled = false;
			this.btnRevert.Enabled = false;
			this.btnApply.Enabled = false;
			this.btnEdit.Enabled = true;
		}

		/// <summary>
		/// For a new entry, swaps in an empty revert object so ValidateData takes the branch that
		/// always checks for a duplicate name. It also blanks the fields and disables Revert, which
		/// has nothing to restore. Because showing or hiding the control relocks the fields, this
		/// only takes effect when called after the control is visible.
		/// </summary>
		public void ShowEditableControls()
		{
			EnableControlsOnEdit();
			if(m_bNewentry)
			{
				m_oRevertEnterpriseData = new CEnterpriseData();
				txtName.Text = "";
				txtDescription.Text = "";
				btnRevert.Enabled = false;
			}
		}

		#region Events
		/// <summary>
		/// Fires on both show and hide, so the control is read-only whenever it appears.
		/// </summary>
		private void CEDV_VisibleChanged(object sender, EventArgs e)
		{
			try
			{
				DisableControlsExceptEdit();
			}
			catch(Exception oExp)
			{
				CErrorLog.GetInstance().ShowMessage(oExp);
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			try
			{
				EnableControlsOnEdit();
			}
			catch(Exception oExp)
			{
				CErrorLog.GetInstance().ShowMessage(oExp);
			}		
		}

		private void btnRevert_Click(object sender, EventArgs e)
		{
			try
			{
				// Text comes from the revert copy. Both panel lists are then reread from the
				// database, so any unsaved moves between the lists are dropped.
				PopulateScreenWithData();
				//reload the available panel  list to avoid confilct with other users.
				FillAvailablePanelData();
				//reload the selected panel list to avoid confilct with other users.
				FillEnterpriseData(this.m_oRevertEnterpriseData.EntID);
				Saved =  true;
				DisableControlsExceptEdit();
			}
			catch(Exception oExp)
			{
				CErrorLog.GetInstance().ShowMessage(oExp);
			}		
		}

		/// <summary>
		/// When Save returns false the controls stay unlocked, so the user can correct the name and
		/// apply again.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			try
			{
				if(Save())
				{
					DisableControlsExceptEdit();
				}
			}
			catch(Exception oExp)
			{
				CErrorLog.GetInstance().ShowMessage(oExp);
			}		
		}
		#endregion

		/// <summary>
		/// For each panel left in the available list, loads its ethernet setup record by name (with
		/// single quotes doubled) and sets its EntID to 0. It then deletes the AUTOCALL record
		/// keyed by the panel's GUID and adds a node tagged with that GUID. The parent node is
		/// cleared first, so it mirrors the list exactly.
		/// </summary>
		private void UpdateAvailablePanels()
		{
			CAccountData oAccountData ;
			TreeNode oTreeNode;
			ArrayList oParams;

			m_oAvailablePanelsParentNode.Nodes.Clear();

			foreach(object panel in lstAvailablePanels.Items)
			{
                //get the panel data
				oAccountData = (CAccountData)CDatabaseManager.GetInstance().GetRecord(DataType.ETHERNETSETUPDATA, " WHERE Panel.Name= '" +  panel.ToString().Replace("'", "''") + " ' AND Category = 'U'");
				
				//update the panel record ethernet setup table as well
				oAccountData.EntID = 0;
				CDatabaseManager.GetInstance().SetRecord(DataType.ETHERNETSETUPDATA, oAccountData);
				
				//create the treenode
				oTreeNode = new TreeNode(panel.ToString(),2,2);
				oTreeNode.Tag = oAccountData.GUID;

				oParams = new ArrayList();
				oParams.Add(oAccountData.GUID);
				CDatabaseManager.GetInstance().DeleteRecord(DataType.AUTOCALL, oParams);

				//add tree node to tree
				m_oAvailablePanelsParentNode.Nodes.Add(oTreeNode);			
			}	
		}

		/// <summary>
		/// Finds the host node's child whose Tag reads "Panels", taking the last one if there are
		/// several; the host node must have such a child. It clears that child and rebuilds it from
		/// the selected list, writing m_iEntID into each panel's ethernet setup record. For a new
		/// entry, Save assigns that id before calling this.
		/// </summary>
		private void UpdateLocalPanels()
		{
			TreeNode oEntNode = null;

			foreach(TreeNode oTreeNode in m_oTreeNode.Nodes)
			{
				if(oTreeNode.Tag.ToString() == "Panels")
				{
					oEntNode = oTreeNode;
				}
			}
			
			oEntNode.Nodes.Clear();

			//update screen selection
			CAccountData oAccountData ;
			TreeNode oTreeNode1;
			foreach(object panel in lstSelectedPanels.Items)
			{
				//get the panel data
				oAccountData = (CAccountData)CDatabaseManager.GetInstance().GetRecord(DataType.ETHERNETSETUPDATA, " WHERE Panel.Name= '" +  panel.ToString().Replace("'", "''") + " ' AND Category = 'U'");
				
				//update the panel record ethernet setup table as well.
				oAccountData.EntID = this.m_iEntID;
				CDatabaseManager.GetInstance().SetRecord(DataType.ETHERNETSETUPDATA, oAccountData);
				
				//create the treenode
				oTreeNode1 = new TreeNode(panel.ToString(),2,2);
				oTreeNode1.Tag = oAccountData.GUID;
				oEntNode.Nodes.Add(oTreeNode1);
			}
		}

		private void PopulateScreenWithData()
		{
			this.txtName.Text = m_oRevertEnterpriseData.Name;
			this.txtDescription.Text = m_oRevertEnterpriseData.Description;
		}

		/// <summary>
		/// Replaces the designer captions with resource strings, each with an English fallback. It
		/// also caches the resource manager that help and validation use later.
		/// </summary>
		private void InitalizeScreenText()
		{
			m_oResourceManger = CResourceManger.GetInstance();
		
			this.lblName.Text = m_oResourceManger.GetResourceString("ENT_1", "&Name");
			this.lblDescription.Text = m_oResourceManger.GetResourceString("ENT_2", "&Description");
			this.btnEdit.Text = m_oResourceManger.GetResourceString("ENT_3", "&Edit");
			this.btnRevert.Text = m_oResourceManger.GetResourceString("ENT_4", "&Revert");
			this.btnApply.Text = m_oResourceManger.GetResourceString("ENT_5", "&Apply");

			this.gbPanelSelection.Text = m_oResourceManger.GetResourceString("ENT_EDV_1", "Panel Selection");
			this.lblAvailablePanels.Text = m_oResourceManger.GetResourceString("ENT_EDV_2", "Available Panels");
			this.lblSelectedPanels.Text = m_oResourceManger.GetResourceString("ENT_EDV_3", "Selected Panels");
		}
		#endregion	
		
		#region Public Methods
		/// <summary>
		/// Revert and Cancel sit at the same position, so only one is shown. A new entry shows
		/// Cancel because there is nothing to revert to; an existing one shows Revert. Show then
		/// raises VisibleChanged if the control was hidden, which locks the fields.
		/// </summary>
		public void DisplayDialog()
		{
			InitalizeScreenText();
			
			CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_34","About Enterprises"));

			if(m_bNewentry)
			{
				this.btnRevert.Visible = false;
				this.btnCancel.Visible = true;
			}
			else
			{
				this.btnRevert.Visible = true;
				this.btnCancel.Visible = false;
			}

			Show();
		}

		/// <summary>
		/// Replaces the designer's sample items with the Name column of every row in the
		/// available-panels table.
		/// </summary>
		public void FillAvailablePanelData()
		{
			this.lstAvailablePanels.Items.Clear();
			DataTable dtAvailablePanels = CDatabaseManager.GetInstance().GetDataTable(TableType.AVAILABLE_PANELS_TABLE);
			foreach(DataRow drUnassignedPanel in dtAvailablePanels.Rows)
			{
				this.lstAvailablePanels.Items.Add(drUnassignedPanel["Name"].ToString());
			}
		}

		/// <summary>
		/// Returns false without writing anything when validation fails. Otherwise it trims both
		/// fields, writes the enterprise, syncs the panel records and tree nodes, and returns true.
		/// </summary>
		public bool Save()
		{
			//validate data
			if(!ValidateData())
			{
				return false;
			}

			this.txtName.Text		= this.txtName.Text.Trim();
			this.txtDescription.Text	= this.txtDescription.Text.Trim();

			//declarations
			DataTable oDataTable;
			DataRow oDataRow;
			CLottery oLottery;
			int iEntID;

			//populate entdata object
			m_oEditEnterpriseData.Name = this.txtName.Text;
			m_oEditEnterpriseData.Description = this.txtDescription.Text;
			
			//save enterprise data
			if(this.m_bNewentry)
			{
				//increment the enterprise in lottery table(needed for autocall_setup)
				oDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.LOTTERY);
				// The new id is one more than the EntID stored in the first LOTTERY row, and it is
				// written back before the insert. For example, a stored 41 gives the new
				// enterprise id 42. The table needs at least one row.
				oDataRow = oDataTable.Rows[0];
				oLottery = CLottery.Create();
				oLottery.LoadData(oDataRow);
				iEntID	= oLottery.EntID + 1;
				oLottery.EntID = iEntID;
				m_oEditEnterpriseData.EntID = iEntID;
				CDatabaseManager.GetInstance().SetRecord(DataType.LOTTERY,oLottery);
				
				CDatabaseManager.GetInstance().InsertRecord(DataType.ENTERPRISEDATA, m_oEditEnterpriseData);
				// The host node's Tag and m_iEntID take the new id, so the panel updates below use
				// it.
				m_oTreeNode.Tag = m_oEditEnterpriseData.EntID;
				m_iEntID = m_oEditEnterpriseData.EntID;
				m_oTreeNode.Text = m_oEditEnterpriseData.Name;
			}
			else
			{
				//since this is a modify event we will get the enterprise id from the revert data
				m_oEditEnterpriseData.EntID = m_oRevertEnterpriseData.EntID;
                m_oTreeNode.Text = m_oEditEnterpriseData.Name;
				CDatabaseManager.GetInstance().SetRecord(DataType.ENTERPRISEDATA, m_oEditEnterpriseData);
			}

			DisableControlsExceptEdit();
			
			// From here the revert and edit fields refer to the same object, so the next Save's
			// assignments change both.
			m_oRevertEnterpriseData = m_oEditEnterpriseData;			
				
			m_bSavedStatus = true;


			//update local selected panels
			UpdateLocalPanels();
			//update available panels
			UpdateAvailablePanels();

			//if an enterprise is added then the new tree node will be added to its parent after the apply button has been clicked.
			if(this.m_bNewentry)
			{
				// The flag is still true here and is cleared only afterwards. The new node is
				// therefore added to its parent once, after the enterprise and its panels have
				// been written.
				m_oEnterpriseMgmt.AddNewTreeNode(m_oTreeNode);
			}
			this.m_bNewentry = false;
			this.btnCancel.Visible = false;
			this.btnRevert.Visible = true;
			
			return true;
		}

		/// <summary>
		/// Runs the name through CUtility.ConvertSpecialChars, writes it back to the box, and
		/// rejects a blank name. Problems are raised as exceptions, caught below and shown, so
		/// callers only ever see false.
		/// </summary>
		private bool ValidateData()
		{
			bool bValid = false;
			try
			{
				//replace special characters
				this.txtName.Text = CUtility.ConvertSpecialChars(this.txtName.Text);
				//validate appname textbox
				if(this.txtName.Text.Trim() == "")
				{
					throw new Exception(m_oResourceManger.GetResourceString("ENT_EDV_4", "All the required fields are not entered."));
				}
				//check for duplicate entries 
				if(this.m_oRevertEnterpriseData.Name != null)
				{
					// An existing entry is checked against the database only when its name changes
					// by more than letter case; renaming "Plant" to "PLANT" skips the check. A
					// false result from CheckDuplicateRecord counts as a duplicate.
					if( (this.txtName.Text.Trim().ToUpper() != this.m_oRevertEnterpriseData.Name.ToUpper()) &&
						(!CDatabaseManager.GetInstance().CheckDuplicateRecord(TableType.ENTERPRISEDATA, this.txtName.Text.Trim())))
					{
						throw new Exception(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6", "Duplicate entry. The record you are trying to add is already existing."));
					}
				}
				else
				{
					// An entry that has never been saved is always checked.
					if(!CDatabaseManager.GetInstance().CheckDuplicateRecord(TableType.ENTERPRISEDATA, this.txtName.Text.Trim()))
					{
						throw new Exception(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6", "Duplicate entry. The record you are trying to add is already existing."));
					}
				}

				bValid = true;
				return bValid;
			}
			catch(Exception oExp)
			{
				CErrorLog.GetInstance().ShowMessage(oExp);
				return bValid;
			}
		}

		/// <summary>
		/// For a new entry this only clears the selected list. Otherwise, loading the record
		/// through Data sets m_iEntID, the revert copy and the text boxes, and the panel query that
		/// follows depends on that id.
		/// </summary>
		public void FillEnterpriseData(int nEnterpriseID)
		{
			this.lstSelectedPanels.Items.Clear();
			if(!this.m_bNewentry)
			{
				CEnterpriseData oEnterpriseData = (CEnterpriseData)CDatabaseManager.GetInstance().GetRecord(DataType.ENTERPRISEDATA, nEnterpriseID.ToString());
				this.Data = oEnterpriseData;
                
				DataTable dtPanels = CDatabaseManager.GetInstance().GetDataTable(TableType.PANEL, ConditionType.ENTERPRISE, this.m_iEntID);
				foreach(DataRow drPanel in dtPanels.Rows)
				{
					//populate the selected panel list
					this.lstSelectedPanels.Items.Add(drPanel["Name"].ToString());
				}
			}
		}

		/// <summary>
		/// Unassigns every panel in this enterprise's panel groups by setting its ethernet setup
		/// EntID to 0. A node for the panel is added under the available-panels node only when a
		/// PMTS_PANELTYPE row exists for its panel type. The enterprise row is then deleted by
		/// m_iEntID.
		/// </summary>
		public void DeleteEnterpriseData()
		{
			DataTable dtPanels = CDatabaseManager.GetInstance().GetDataTable(TableType.PANEL_GROUPS, ConditionType.ENTERPRISE, this.m_iEntID);
			foreach(DataRow drPanel in dtPanels.Rows)
			{
				CAccountData oAccountData = (CAccountData)CDatabaseManager.GetInstance().GetRecord(DataType.ETHERNETSETUPDATA, " WHERE Panel.Name= '" +  drPanel["Name"].ToString().Replace("'", "''") + " ' AND Category = 'U'");
				oAccountData.EntID = 0;
				CDatabaseManager.GetInstance().SetRecord(DataType.ETHERNETSETUPDATA, oAccountData);
				
				//get the panel type for this panel id
				DataTable dtPanelsTable = CDatabaseManager.GetInstance().GetDataTable(TableType.PMTS_PANELTYPE, ConditionType.ENTERPRISE, drPanel["PanelType"]);
				if (dtPanelsTable.Rows.Count > 0)
				{
					//add this panel to the available panels list
					TreeNode oTreeNode = new TreeNode(drPanel["Name"].ToString(),2,2);
					oTreeNode.Tag = oAccountData.GUID;
					this.m_oAvailablePanelsParentNode.Nodes.Add(oTreeNode);
				}
			}

			//then remove this enterprises
			ArrayList oParams = new ArrayList();
			oParams.Add(this.m_iEntID);
			CDatabaseManager.GetInstance().DeleteRecord(DataType.ENTERPRISEDATA,oParams);
		}
		#endregion		

		#region properties
		public int EntID
		{
			get
			{
				return this.m_iEntID;
			}
			set
			{
				this.m_iEntID = value;
			}
		}

		public bool Saved
		{
			get
			{
				return this.m_bSavedStatus;				
			}
			set
			{
				this.m_bSavedStatus = value;
			}
		}

		public bool Newentry
		{
			get
			{
				return m_bNewentry;
			}
			set
			{
				this.m_bNewentry = value;
			}
		}

		public TreeNode HostNode
		{
			get
			{
				return this.m_oTreeNode;
			}
			set
			{
				this.m_oTreeNode = value;
			}
		}      
      
		public TreeNode AvailablePanelsParentNode
		{
			set
			{
				m_oAvailablePanelsParentNode = value;
			}
			get
			{
				return m_oAvailablePanelsParentNode;
			}
		}
               
		/// <summary>
		/// Get returns the edited object, not the revert copy. Set stores a CEnterpriseData as the
		/// new revert copy, adopts its EntID and refreshes the text boxes. Any other type throws
		/// InvalidCastException, and null throws when EntID is read.
		/// </summary>
		public object Data
		{
			get
			{              
				return (object)(this.m_oEditEnterpriseData);
			}
			set
			{		
				this.m_oRevertEnterpriseData = (CEnterpriseData)value;
				this.m_iEntID = this.m_oRevertEnterpriseData.EntID;
				PopulateScreenWithData();
			}
		}
		#endregion

		#region
		/// <summary>
		/// Copies every selected item to the selected list, then removes them by index from highest
		/// to lowest so that earlier removals do not shift the rest. With indices 1 and 3 selected,
		/// index 3 is removed first, then 1. The selection then moves to the item just above the
		/// first selected one, or to the top if that was the first item.
		/// </summary>
		private void btnPanelsAdd_Click(object sender, EventArgs e)
		{
			try
			{
				if(lstAvailablePanels.SelectedItems.Count != 0)
				{
					// SelectedIndex is the lowest selected index; it is read here because the
					// removals change it.
					int nIndex = lstAvailablePanels.SelectedIndex;
					foreach(object oItem in lstAvailablePanels.SelectedItems)
					{
						lstSelectedPanels.Items.Add(oItem.ToString());					
					}
					Array items = Array.CreateInstance(typeof(Int32), lstAvailablePanels.SelectedItems.Count);
					lstAvailablePanels.SelectedIndices.CopyTo(items, 0);
					Array.Sort(items);
					// Use the SelectedIndex property to totally remove the 
					// items in the ListBox control.
					for (int i = lstAvailablePanels.SelectedItems.Count - 1; i >= 0; i--)
					{ 
						lstAvailablePanels.Items.RemoveAt((int)items.GetValue(i)); 
					}
					if(nIndex != 0)
						lstAvailablePanels.SelectedIndex = nIndex - 1;
					else
					{
						if(lstAvailablePanels.Items.Count > 0)
							lstAvailablePanels.SelectedIndex = 0;
					}
				}
			}
			catch(Exception oExp)
			{
				CErrorLog.GetInstance().ShowMessage(oExp);
			}
		}

		/// <summary>
		/// Mirrors the add handler, moving items from the selected list back to the available list.
		/// </summary>
		private void btnPanelsRemove_Click(object sender, EventArgs e)
		{
			try
			{
				if(lstSelectedPanels.SelectedItems.Count != 0)
				{
					int nIndex = lstSelectedPanels.SelectedIndex;
					foreach(object oItem in lstSelectedPanels.SelectedItems)
					{
						lstAvailablePanels.Items.Add(oItem.ToString());					
					}
					Array items = Array.CreateInstance(typeof(Int32), lstSelectedPanels.SelectedItems.Count);
					lstSelectedPanels.SelectedIndices.CopyTo(items, 0);
					Array.Sort(items);
					// Use the SelectedIndex property to totally remove the 
					// items in the ListBox control.
					for (int i = lstSelectedPanels.SelectedItems.Count - 1; i >= 0; i--)
					{ 
						lstSelectedPanels.Items.RemoveAt((int)items.GetValue(i)); 
					}
					if(nIndex != 0)
						lstSelectedPanels.SelectedIndex = nIndex - 1;
					else
					{
						if(lstSelectedPanels.Items.Count > 0)
							lstSelectedPanels.SelectedIndex = 0;
					}
				}
			}
			catch(Exception oExp)
			{
				CErrorLog.GetInstance().ShowMessage(oExp);
			}
		}

		private void CEDV_Load(object sender, EventArgs e)
		{
		
		}

        /// <summary>
        /// Marks the control saved so nothing counts as pending, hides it, and lets the owner
        /// discard the new entry.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
			try
			{
				this.Saved = true;
				this.Hide();
				m_oEnterpriseMgmt.CancelNewEntry();

			}
			catch(Exception oExp)
			{
				CErrorLog.GetInstance().ShowMessage(oExp);
			}
		}

		/// <summary>
		/// Double-clicking reuses the button handler so both paths behave the same way.
		/// </summary>
		private void lstAvailablePanels_DoubleClick(object sender, EventArgs e)
		{
			this.btnPanelsAdd.PerformClick();
		}

		private void lstSelectedPanels_DoubleClick(object sender, EventArgs e)
		{
			this.btnPanelsRemove.PerformClick();
		}

		/// <summary>
		/// Reads m_oResourceManger, which only DisplayDialog sets.
		/// </summary>
		private void CEDV_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
			CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this,m_oResourceManger.GetResourceString("R5M_HELP_35","To create an enterprise"));
		   
		}

		
		#endregion 
	}
}
