/*
 * A user control that shows one user record of an enterprise and lets it be edited, saved as a new
 * or existing user, reverted or cancelled. Setting Data stores a loaded record as the revert copy
 * and fills the text boxes. Edit unlocks the controls, and the list boxes move group names between
 * available and selected. Apply runs Save, which validates the input, builds the edit record,
 * inserts or updates the user, and rewrites the user-group relation rows. PassCode and card boxes
 * show a mask when the stored checksum verifies, while the real values are held in fields.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using BRATEZA.GlobalSettings;

namespace BRATEZA.ObdeRia
{
	/// <summary>
	/// Summary description for CUDV.
	/// </summary>
	public class CUDV : System.Windows.Forms.UserControl
	{
		#region Variables

		/// <summary>
		/// Mask shown in the PassCode and AccessCardData boxes in place of stored values. In Save,
		/// a box whose text equals this mask, even if typed by hand, saves the held actual value
		/// instead of the box text.
		/// </summary>
		private const string STARS="***";
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnRevert;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.TextBox txtPassCode;
		private System.Windows.Forms.Label lblPassCode;
		private System.Windows.Forms.GroupBox grpUserGroupSelection;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.ListBox lstSelectedUserGroups;
		private System.Windows.Forms.ListBox lstAvailableUserGroups;
		private System.Windows.Forms.Label lblAvailableUserGroups;
		private System.Windows.Forms.Label lblSelectedUserGroups;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.TextBox txtAccessCardData;
		private System.Windows.Forms.Label lblAccessCardData;
		/// <summary>
		/// Record built from the screen in Save and returned by the Data getter. Until the first
		/// Save it is the empty record created in the constructor.
		/// </summary>
		private CUserData m_oEditUserData;
		/// <summary>
		/// Last loaded or saved record. Revert reloads by its UserID, and ValidateData compares the
		/// typed name against its Name. After a Save it refers to the same object as
		/// m_oEditUserData.
		/// </summary>
		private CUserData m_oRevertUserData;
		/// <summary>
		/// False while the controls are in edit mode; set back to true by Save, Revert and Cancel.
		/// </summary>
		private bool m_bSavedStatus;
		/// <summary>
		/// Chooses insert or update in Save. It also clears the boxes in ShowEditableControls,
		/// swaps Cancel for Revert in DisplayDialog and makes FillUserData load nothing.
		/// </summary>
		private bool m_bNewentry;
		/// <summary>
		/// Host tree node. Save writes the user name and the user ID into it, and FillUserData
		/// reads the enterprise ID from its grandparent's Tag.
		/// </summary>
		private TreeNode m_oTreeNode; 
		private int m_iEntID;
		private int m_iUserID;
		/// <summary>
		/// Real values behind the mask, set only when CheckForIntegrity passes. Otherwise they keep
		/// whatever they held before.
		/// </summary>
		private string m_sPassCodeActual;
		private string m_sAccessCardDataActual;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CResourceManger m_oResourceManger=null;
		private CEnterpriseMgmt m_oEnterpriseMgmt=null;
		private System.Windows.Forms.Button btnCancel=null;
		private BRATEZA.Encryption.CCrypt m_oEncryption = null;

		#endregion

		#region Construction and Destruction
		/// <summary>
		/// The resource manager and encryption object are set before InitializeComponent. The
		/// control starts as saved and not a new entry.
		/// </summary>
		public CUDV(CEnterpriseMgmt oEnterpriseMgmt)
		{
			m_oResourceManger=CResourceManger.GetInstance();
			m_oEnterpriseMgmt = oEnterpriseMgmt;
			m_oEncryption = new BRATEZA.Encryption.CCrypt();
			InitializeComponent();
			
			m_oEditUserData=new CUserData();
			m_oRevertUserData=new CUserData();
			m_bSavedStatus=true;
			m_bNewentry=false;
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
		#endregion

		#region Designer code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnApply = new System.Windows.Forms.Button();
			this.btnRevert = new System.Windows.Forms.Button();
			this.lblName = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.btnEdit = new System.Windows.Forms.Button();
			this.txtPassCode = new System.Windows.Forms.TextBox();
			this.lblPassCode = new System.Windows.Forms.Label();
			this.grpUserGroupSelection = new System.Windows.Forms.GroupBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.lstSelectedUserGroups = new System.Windows.Forms.ListBox();
			this.lstAvailableUserGroups = new System.Windows.Forms.ListBox();
			this.lblAvailableUserGroups = new System.Windows.Forms.Label();
			this.lblSelectedUserGroups = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtAccessCardData = new System.Windows.Forms.TextBox();
			this.lblAccessCardData = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpUserGroupSelection.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(317, 352);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 18;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnRevert
			// 
			this.btnRevert.Location = new System.Drawing.Point(216, 352);
			this.btnRevert.Name = "btnRevert";
			this.btnRevert.TabIndex = 17;
			this.btnRevert.Text = "Revert";
			this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 8);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(144, 20);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "Name";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 32);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(144, 40);
			this.lblDescription.TabIndex = 3;
			this.lblDescription.Text = "Description";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(160, 8);
			this.txtName.MaxLength = 50;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(232, 20);
			this.txtName.TabIndex = 2;
			this.txtName.Text = "Name of User";
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(8, 352);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.TabIndex = 16;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// txtPassCode
			// 
			this.txtPassCode.Location = new System.Drawing.Point(160, 88);
			this.txtPassCode.MaxLength = 30;
			this.txtPassCode.Name = "txtPassCode";
			this.txtPassCode.PasswordChar = '*';
			this.txtPassCode.Size = new System.Drawing.Size(232, 20);
			this.txtPassCode.TabIndex = 6;
			this.txtPassCode.Text = "";
			this.txtPassCode.Enter += new System.EventHandler(this.txtPassCode_Enter);
			// 
			// lblPassCode
			// 
			this.lblPassCode.Location = new System.Drawing.Point(8, 88);
			this.lblPassCode.Name = "lblPassCode";
			this.lblPassCode.Size = new System.Drawing.Size(144, 16);
			this.lblPassCode.TabIndex = 5;
			this.lblPassCode.Text = "PassCode";
			// 
			// grpUserGroupSelection
			// 
			this.grpUserGroupSelection.Controls.Add(this.btnAdd);
			this.grpUserGroupSelection.Controls.Add(this.btnRemove);
			this.grpUserGroupSelection.Controls.Add(this.lstSelectedUserGroups);
			this.grpUserGroupSelection.Controls.Add(this.lstAvailableUserGroups);
			this.grpUserGroupSelection.Controls.Add(this.lblAvailableUserGroups);
			this.grpUserGroupSelection.Controls.Add(this.lblSelectedUserGroups);
			this.grpUserGroupSelection.Location = new System.Drawing.Point(8, 152);
			this.grpUserGroupSelection.Name = "grpUserGroupSelection";
			this.grpUserGroupSelection.Size = new System.Drawing.Size(384, 192);
			this.grpUserGroupSelection.TabIndex = 9;
			this.grpUserGroupSelection.TabStop = false;
			this.grpUserGroupSelection.Text = "UserGroup Selection";
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(160, 88);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(56, 20);
			this.btnAdd.TabIndex = 12;
			this.btnAdd.Text = ">>>";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(160, 120);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(56, 20);
			this.btnRemove.TabIndex = 13;
			this.btnRemove.Text = "<<<";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// lstSelectedUserGroups
			// 
			this.lstSelectedUserGroups.HorizontalScrollbar = true;
			this.lstSelectedUserGroups.Items.AddRange(new object[] {
																	   "Selected UserGroup 01",
																	   "Selected UserGroup 02"});
			this.lstSelectedUserGroups.Location = new System.Drawing.Point(224, 48);
			this.lstSelectedUserGroups.Name = "lstSelectedUserGroups";
			this.lstSelectedUserGroups.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstSelectedUserGroups.Size = new System.Drawing.Size(152, 134);
			this.lstSelectedUserGroups.TabIndex = 15;
			this.lstSelectedUserGroups.DoubleClick += new System.EventHandler(this.lstSelectedUserGroups_DoubleClick);
			// 
			// lstAvailableUserGroups
			// 
			this.lstAvailableUserGroups.HorizontalScrollbar = true;
			this.lstAvailableUserGroups.Items.AddRange(new object[] {
																		"Sales",
																		"Engineer",
																		"Executive",
																		"Administrator"});
			this.lstAvailableUserGroups.Location = new System.Drawing.Point(8, 48);
			this.lstAvailableUserGroups.Name = "lstAvailableUserGroups";
			this.lstAvailableUserGroups.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstAvailableUserGroups.Size = new System.Drawing.Size(144, 134);
			this.lstAvailableUserGroups.TabIndex = 11;
			this.lstAvailableUserGroups.DoubleClick += new System.EventHandler(this.lstAvailableUserGroups_DoubleClick);
			// 
			// lblAvailableUserGroups
			// 
			this.lblAvailableUserGroups.Location = new System.Drawing.Point(8, 24);
			this.lblAvailableUserGroups.Name = "lblAvailableUserGroups";
			this.lblAvailableUserGroups.Size = new System.Drawing.Size(152, 16);
			this.lblAvailableUserGroups.TabIndex = 10;
			this.lblAvailableUserGroups.Text = "Available UserGroups";
			// 
			// lblSelectedUserGroups
			// 
			this.lblSelectedUserGroups.Location = new System.Drawing.Point(224, 24);
			this.lblSelectedUserGroups.Name = "lblSelectedUserGroups";
			this.lblSelectedUserGroups.Size = new System.Drawing.Size(150, 16);
			this.lblSelectedUserGroups.TabIndex = 14;
			this.lblSelectedUserGroups.Text = "Selected UserGroups";
			// 
			// txtDescription
			// 
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.Location = new System.Drawing.Point(160, 32);
			this.txtDescription.MaxLength = 8000;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(232, 48);
			this.txtDescription.TabIndex = 4;
			this.txtDescription.Text = "Text containing description of User";
			// 
			// txtAccessCardData
			// 
			this.txtAccessCardData.Location = new System.Drawing.Point(160, 112);
			this.txtAccessCardData.MaxLength = 30;
			this.txtAccessCardData.Name = "txtAccessCardData";
			this.txtAccessCardData.PasswordChar = '*';
			this.txtAccessCardData.Size = new System.Drawing.Size(232, 20);
			this.txtAccessCardData.TabIndex = 8;
			this.txtAccessCardData.Text = "";
			this.txtAccessCardData.Enter += new System.EventHandler(this.txtAccessCardData_Enter);
			// 
			// lblAccessCardData
			// 
			this.lblAccessCardData.Location = new System.Drawing.Point(8, 112);
			this.lblAccessCardData.Name = "lblAccessCardData";
			this.lblAccessCardData.Size = new System.Drawing.Size(144, 32);
			this.lblAccessCardData.TabIndex = 7;
			this.lblAccessCardData.Text = "Access Card Data";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(216, 352);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// CUDV
			// 
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.txtAccessCardData);
			this.Controls.Add(this.lblAccessCardData);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnRevert);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.txtPassCode);
			this.Controls.Add(this.lblPassCode);
			this.Controls.Add(this.grpUserGroupSelection);
			this.Controls.Add(this.txtDescription);
			this.Name = "CUDV";
			this.Size = new System.Drawing.Size(400, 384);
			this.VisibleChanged += new System.EventHandler(this.CUDV_VisibleChanged);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CUDV_HelpRequested);
			this.grpUserGroupSelection.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Public Methods
		/// <summary>
		/// To display the controls in an editable format.
		/// </summary>
		private void EnableControlsOnEdit()
		{
			//To display the controls in an editable format.
			m_bSavedStatus=false;
			txtName.ReadOnly = false;
			txtDescription.ReadOnly = false;
			txtPassCode.ReadOnly=false;
			txtAccessCardData.ReadOnly=false;
			btnAdd.Enabled = true; 
			btnRemove.Enabled = true;
			btnRevert.Enabled=true;
			btnApply.Enabled=true;
			btnEdit.Enabled=false;

		}
		/// <summary>
		/// Readonly mode for controls.
		/// </summary>
		private void DisableControlsExceptEdit()
		{
			txtName.ReadOnly = true;
			txtDescription.ReadOnly = true;
			txtPassCode.ReadOnly=true;
			txtAccessCardData.ReadOnly=true;
			// Undo buffers are cleared when the boxes lock, so a later undo cannot bring back text
			// from the finished edit.
			txtName.ClearUndo();
			txtDescription.ClearUndo();
			txtPassCode.ClearUndo();
			txtAccessCardData.ClearUndo();
			btnAdd.Enabled = false; 
			btnRemove.Enabled = false;
			btnRevert.Enabled=false;
			btnApply.Enabled=false;
			btnEdit.Enabled=true;
		}
		/// <summary>
		/// To Display controls as editable.
		/// </summary>
		public void ShowEditableControls()
		{
			//Enable
			EnableControlsOnEdit();
			//If the user is newly added...

			if(m_bNewentry==true)
			{
				// A fresh empty revert record has a null Name, so ValidateData runs the duplicate
				// check with no same-name exemption. Revert is disabled because there is nothing
				// stored to go back to.
				m_oRevertUserData=new CUserData();
				txtName.Text="";
				txtDescription.Text="";
				txtPassCode.Text="";
				txtAccessCardData.Text="";
				btnRevert.Enabled=false;
			}
		}

        private void CUDV_VisibleChanged(object sender, System.EventArgs e)
        {
			// Every show or hide puts the control back in read-only mode, including the Hide in
			// Cancel and the Show in DisplayDialog.
			DisableControlsExceptEdit();
        }
		#endregion

		#region Event Handlers

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			EnableControlsOnEdit();

		}

		private void btnRevert_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Reloads the last stored record through the Data setter, which refreshes
				// m_iUserID and m_iEntID. The available-groups query then uses those values, so
				// the two calls must run in this order.
				FillUserData(m_oRevertUserData.UserID);
				FillAvailableUserGroupsData();
				Saved=true;
				DisableControlsExceptEdit();
			}
			catch(Exception ex)
			{
				CErrorLog.GetInstance().ShowMessage(ex);
			}
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Save the Current User Data and display them as ReadOnly data.And also Disable the buttons
				Save();
			}
			catch(Exception ex)
			{
				CErrorLog.GetInstance().ShowMessage(ex);
			}
		}
		

		
		/// <summary>
		/// To Save the UserData .
		/// </summary>
		public bool Save()
		{
			// ValidateData shows its own message, so a false return here changes nothing. Database
			// errors after validation propagate to the caller; btnApply_Click catches them.
			if(!ValidateData()) return false;
			// Trimmed text is written back so the screen shows exactly what is stored.
			txtName.Text=txtName.Text.Trim();
			txtDescription.Text=txtDescription.Text.Trim();
   
			m_oEditUserData.Name=txtName.Text;
			m_oEditUserData.Description=txtDescription.Text;
			if(txtPassCode.Text==STARS) 
				m_oEditUserData.PassCode = m_sPassCodeActual;
			else
				m_oEditUserData.PassCode = txtPassCode.Text;

			if(txtAccessCardData.Text==STARS) 
				m_oEditUserData.AccessCardData = m_sAccessCardDataActual;
			else
				m_oEditUserData.AccessCardData = txtAccessCardData.Text;
            m_oEditUserData.EntID=m_iEntID;
			// The checksum encrypts Name + PassCode + AccessCardData joined with no separator;
			// CheckForIntegrity decrypts it and compares the same join. For example, name Ann,
			// passcode 12 and card X9 give encrypt("Ann12X9"). Description is not covered.
			m_oEditUserData.CheckSum = m_oEncryption.EncryptString(txtName.Text + m_oEditUserData.PassCode + m_oEditUserData.AccessCardData);

			if(m_bNewentry==true)
			{
				//find the next userid and userloginid for this entid
				DataTable dtLottery = CDatabaseManager.GetInstance().GetDataTable(TableType.TBL_LOTTERY);
				// The next user ID comes from the first lottery row: its UserID is incremented and
				// written back before the insert. A stored 41 gives the new user 42 and leaves 42
				// stored. An empty table throws here.
				DataRow row = dtLottery.Rows[0];
				CLottery lottery;
				int nUserID=0;
				lottery = CLottery.Create();
				lottery.LoadData(row);
				nUserID = ++lottery.UserID;
				CDatabaseManager.GetInstance().SetRecord(DataType.LOTTERY_D, lottery);
				m_oEditUserData.UserID=nUserID;
								
				CDatabaseManager.GetInstance().InsertRecord(DataType.USER_D,m_oEditUserData);
				// The node Tag holds the new user ID. m_iUserID is set before UpdateUserRelations,
				// which keys the relation rows on it.
				m_oTreeNode.Tag=m_oEditUserData.UserID;
				m_iEntID = m_oEditUserData.EntID;
				m_iUserID = m_oEditUserData.UserID;

				m_oTreeNode.Text=m_oEditUserData.Name;
				m_oEnterpriseMgmt.AddNewTreeNode(HostNode);
				m_bNewentry =false;
			}
			else
			{
				// An update keeps the ID of the record that was loaded.
				m_oEditUserData.UserID = m_oRevertUserData.UserID; 
				m_oTreeNode.Text=m_oEditUserData.Name;
				CDatabaseManager.GetInstance().SetRecord(DataType.USER_D,m_oEditUserData);
			}
			DisableControlsExceptEdit();
			// From here both fields point to one object, and Revert reloads from the database by
			// its UserID.
			m_oRevertUserData = m_oEditUserData ;
			m_bSavedStatus = true;
			// Relation rows are rewritten only after the user row exists, using m_iUserID.
			UpdateUserRelations();
			// Once saved, the entry behaves as an existing user, so Revert takes the place of
			// Cancel.
			btnCancel.Visible = false;
			btnRevert.Visible = true;
			return true;
		}
		/// <summary>
		/// Validates the user data
		/// </summary>
		private bool ValidateData()
		{
			// Any exception inside, including the validation failures below, is shown as a message
			// and turns into a false return.
			bool bStatus=false ;
			try
			{
				//Converting &c to &c&c
				txtName.Text =  CUtility.ConvertSpecialChars (txtName.Text );
				//Validation for empty fields..
				if( txtName.Text.Trim() == "" ||  txtPassCode.Text.Trim() == "" 
					||  txtAccessCardData.Text.Trim() == "" ) 
				{
					// Blank is checked on trimmed text, so a field of only spaces counts as empty.
					throw new Exception(m_oResourceManger.GetResourceString ("ENT_UDV_6", "Name, PassCode and AccessCardData fields cannot be blank."));
				}
				// The key list of name and enterprise ID goes to CheckDuplicateRecord, and a false
				// result is treated as a duplicate.
				ArrayList nList =new ArrayList();
				nList.Add(txtName.Text.Trim());
				nList.Add(m_iEntID.ToString());
				if(m_oRevertUserData.Name!=null)
				{
					// For an existing record, the check is skipped when the name matches the
					// stored one ignoring case. Renaming "ann" to "Ann" therefore passes.
					if((txtName.Text.Trim().ToUpper()!= m_oRevertUserData.Name.ToUpper()) && CDatabaseManager.GetInstance().CheckDuplicateRecord(TableType.TBL_USER,nList)==false)
					{
						throw new Exception(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6", "Duplicate entry. The record you are trying to add is already existing."));
					}
				}
				else
				{
					if(CDatabaseManager.GetInstance().CheckDuplicateRecord(TableType.TBL_USER,nList)==false)
					{
						throw new Exception(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6", "Duplicate entry. The record you are trying to add is already existing."));
					}
				}
				bStatus = true;
				return bStatus;
			}
			catch(Exception ex)
			{
				CErrorLog.GetInstance().ShowMessage(ex);
				return bStatus;
			}
		}
		/// <summary>
		/// Updates relationship in user tables...
		/// </summary>
		private void UpdateUserRelations()
		{
			// All relation rows for the user are deleted first, so the selected list replaces the
			// old set rather than adding to it.
			ArrayList PKeyList = new ArrayList(); 
			//Deleting the entries to the UserGrpID corresponding to ID...  
			PKeyList.Add(m_iUserID.ToString());
			CDatabaseManager.GetInstance().DeleteRecord(DataType.USERS_USER_GRP_RELATION_D,PKeyList);
			CUserGroupData userGroupData ;
			foreach(Object usergrp in lstSelectedUserGroups.Items )
			{
				// Each group is looked up by name and enterprise. A quote is doubled inside the
				// SQL literal, so O'Neil becomes 'O''Neil'.
				userGroupData = (CUserGroupData)CDatabaseManager.GetInstance().GetRecord(DataType.USERS_USER_GRP_RELATION_D,"WHERE Name= '" + usergrp.ToString().Replace("'","''") + "' AND EntId = " + m_iEntID.ToString()) ; 
				PKeyList.Clear(); 
				PKeyList.Add(userGroupData.UserGroupID.ToString ());
				PKeyList.Add(m_iUserID.ToString());
				// Each inserted key pair is group ID then user ID.
				CDatabaseManager.GetInstance().InsertRecord(DataType.USERS_USER_GRP_RELATION_D,PKeyList);
			}

		}
		private void PopulateScreenWithData()
		{
			//PopulateScreenWithData()..display data in txtboxes & combo's
			txtName.Text=m_oRevertUserData.Name ;
			txtDescription.Text=m_oRevertUserData.Description ;
			// Masks appear only when the checksum verifies. Otherwise the boxes are left empty,
			// and Save then rejects them as blank until new values are typed.
			if(CheckForIntegrity())
			{
				txtPassCode.Text = STARS;
				txtAccessCardData.Text = STARS;
				m_sPassCodeActual = m_oRevertUserData.PassCode;
				m_sAccessCardDataActual = m_oRevertUserData.AccessCardData;
			}
			else
			{
				txtPassCode.Text = "";
				txtAccessCardData.Text = "";
			}
		}
		/// <summary>
		/// To check the data's integrity
		/// </summary>
		private  bool CheckForIntegrity()
		{
			try
			{
				// An empty checksum returns false with no message. A mismatch or a decrypt failure
				// shows a message, then returns false.
				if(m_oRevertUserData.CheckSum == "")
					return false;
				if(m_oEncryption.DecryptString(m_oRevertUserData.CheckSum) != m_oRevertUserData.Name + m_oRevertUserData.PassCode + m_oRevertUserData.AccessCardData)
					throw new Exception(m_oResourceManger.GetResourceString ("R5M_COMMON_13", "Database Modification Report Error"));
				return true;
			}
			catch(Exception ex)
			{
				CErrorLog.GetInstance().ShowMessage(ex);
				return false;
			}
		}

		private void InitalizeScreenText()
		{
			//Initialize value for Name
			lblName.Text = m_oResourceManger.GetResourceString("ENT_1", "&Name");  
			//Initialize value fo Description
			lblDescription.Text = m_oResourceManger.GetResourceString("ENT_2", "&Description");  
			//Initialize value for Edit button
			btnEdit.Text = m_oResourceManger.GetResourceString("ENT_3", "&Edit");  
			//Initialize value for revert button
			btnRevert.Text = m_oResourceManger.GetResourceString("ENT_4", "&Revert");  
			//Initialize value for apply button
			btnApply.Text = m_oResourceManger.GetResourceString("ENT_5", "&Apply");  
			//Initialize value for PassCode
			lblPassCode.Text = m_oResourceManger.GetResourceString("ENT_UDV_1", "PassCode");
			//Initialize value for AccessCardData
			lblAccessCardData.Text = m_oResourceManger.GetResourceString("ENT_UDV_2", "Access Card Data");
			//Initialize value for UserGroup Selection
			grpUserGroupSelection.Text = m_oResourceManger.GetResourceString("ENT_UDV_3", "UserGroup Selection");
			//Initialize value for Available UserGroups
			lblAvailableUserGroups.Text = m_oResourceManger.GetResourceString("ENT_UDV_4", "Available UserGroups");
			//Initialize value for Selected UserGroups
			lblSelectedUserGroups.Text = m_oResourceManger.GetResourceString("ENT_UDV_5", "Selected UserGroups");

		}
		/// <summary>
		/// Cancel sits at the same position as Revert, so exactly one of them is shown. Show raises
		/// VisibleChanged, which locks the controls.
		/// </summary>
		public void DisplayDialog()
		{
			InitalizeScreenText();
			if(m_bNewentry)
			{
				btnRevert.Visible=false;
				btnCancel.Visible=true;
			}
			else
			{
				btnRevert.Visible=true;
				btnCancel.Visible=false;
			}
			Show();
		}
		
		/// <summary>
		/// For an existing user, lists the enterprise's groups not yet linked to that user; for a
		/// new entry, lists all groups of the enterprise. The list is cleared first.
		/// </summary>
		public void FillAvailableUserGroupsData() //To display the available userGroup corres. to an id
		{
			DataTable dtUserGroup =null;
			lstAvailableUserGroups.Items.Clear();

			if(!m_bNewentry)
			{
                dtUserGroup = CDatabaseManager.GetInstance().GetDataTable(TableType.USERGROUP_NAME_TBL, ConditionType.CONDITION1, "UserGroup.Name FROM UserGroup WHERE UserGrpId Not In (SELECT DISTINCT Users_UserGrp_Relation.UserGrpId FROM Users_UserGrp_Relation WHERE Users_UserGrp_Relation.UserId=" + m_iUserID.ToString() + ")AND EntId=" + m_iEntID.ToString() + ";");
			}
			else
			{
                dtUserGroup = CDatabaseManager.GetInstance().GetDataTable(TableType.USERGROUP_NAME_TBL, ConditionType.CONDITION1, "UserGroup.Name FROM UserGroup WHERE UserGroup.EntId=" + m_iEntID.ToString());
			}
	
			foreach (DataRow row in dtUserGroup.Rows ) 
			{
				lstAvailableUserGroups.Items.Add(row["Name"].ToString());
			}
		}
		/// <summary>
		/// For a new entry, only empties the selected list. Otherwise it reads the enterprise ID
		/// from the grandparent node and loads the user through the Data setter. That setter sets
		/// m_iUserID, which the join query below uses.
		/// </summary>
		public void FillUserData(int nUserID)//To display the SelectedUserGroup as well as the Userdata
		{
			lstSelectedUserGroups.Items.Clear();

			if(!m_bNewentry)
			{
				m_iEntID=(int)m_oTreeNode.Parent.Parent.Tag;
				CUserData oUserData =(CUserData)CDatabaseManager.GetInstance().GetRecord(DataType.USER_D,"WHERE UserId = " + nUserID);
				Data = oUserData ;
				string sSelectedUserGroup=  "UserGroup.Name FROM Users INNER JOIN (UserGroup INNER JOIN Users_UserGrp_Relation ON UserGroup.UserGrpId = Users_UserGrp_Relation.UserGrpId) ON Users.UserId = Users_UserGrp_Relation.UserId WHERE Users.UserId=" + m_iUserID.ToString() + " AND Users.EntId=" + m_iEntID.ToString();
				DataTable dtSelectedUserGrp = CDatabaseManager.GetInstance().GetDataTable(TableType.USERGROUP_NAME_TBL, ConditionType.CONDITION1, sSelectedUserGroup);
  
				foreach (DataRow row in dtSelectedUserGrp.Rows ) 
				{
					lstSelectedUserGroups.Items.Add(row["Name"].ToString());  
				}
			}

		}
		/// <summary>
		/// Deletes the user row keyed by m_iUserID; relation rows are not touched here.
		/// </summary>
		public void DeleteUserData()
		{
			ArrayList arrCondition=new ArrayList();
			arrCondition.Add(m_iUserID);
			CDatabaseManager.GetInstance().DeleteRecord(DataType.USER_D,arrCondition);
		}


		private void btnAdd_Click(object sender, System.EventArgs e) 
		{
			/*To move the dataItems  from one list to another Each listbox is named after a group..
			 * The index of cursors plays an important role.This function helps in proper position of the 
			cursor after a remove operation*/
			if(lstAvailableUserGroups.SelectedItems.Count != 0)
			{
				// In multi-select mode SelectedIndex is the lowest selected index, and it is used
				// below to place the selection after the move.
				int selectedIndex = lstAvailableUserGroups.SelectedIndex ;
				foreach (Object obj in lstAvailableUserGroups.SelectedItems) 
				{
					lstSelectedUserGroups.Items.Add(obj.ToString());
				}

				Array arraySelectedIndices = Array.CreateInstance(typeof(int),lstAvailableUserGroups.SelectedItems.Count);

				lstAvailableUserGroups.SelectedIndices.CopyTo(arraySelectedIndices,0);
				// Sorted indices are removed from the highest down, so each removal leaves the
				// lower indices valid. For selected {1,3}, index 3 goes first, then 1.
				Array.Sort(arraySelectedIndices);

				for  (int i = lstAvailableUserGroups.SelectedItems.Count-1;i>=0;i--)
				{
					lstAvailableUserGroups.Items.RemoveAt((int)arraySelectedIndices.GetValue(i));
				} 
				//optimised During removal the Selected index is manually chnaged to the corresponding position
				if(selectedIndex !=0 )
				{
					// Selection moves to the item just above the first moved one. From A,B,C,D
					// with B and D moved, A stays selected at 0.
					lstAvailableUserGroups.SelectedIndex = selectedIndex -1;
				}
				else if(lstAvailableUserGroups.Items.Count != 0)
				{
					lstAvailableUserGroups.SelectedIndex = 0;
				}
			}

		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			try
			{
                if(this.lstSelectedUserGroups.SelectedItems.Count != 0)
                {
                    // Mirrors btnAdd_Click: names are copied back, then removed by sorted index
                    // from the highest down.
                    int selectedIndex = lstSelectedUserGroups.SelectedIndex;
                    foreach (Object obj in lstSelectedUserGroups.SelectedItems)
                    {
                        lstAvailableUserGroups.Items.Add(obj.ToString());
                    }

                    Array arraySelectedIndices = Array.CreateInstance(typeof(int), lstSelectedUserGroups.SelectedItems.Count);

                    lstSelectedUserGroups.SelectedIndices.CopyTo(arraySelectedIndices, 0);

                    System.Array.Sort(arraySelectedIndices);

                    for (int i = lstSelectedUserGroups.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        lstSelectedUserGroups.Items.RemoveAt((int)arraySelectedIndices.GetValue(i));
                    }
                    if (selectedIndex != 0)
                    {
                        lstSelectedUserGroups.SelectedIndex = selectedIndex - 1;
                    }
                    else if (lstSelectedUserGroups.Items.Count != 0)
                    {
                        lstSelectedUserGroups.SelectedIndex = 0;
                    }

                }
				
			}
			catch(Exception ex)
			{
				CErrorLog.GetInstance().ShowMessage(ex);
			}
		}
		

		private void txtPassCode_Enter(object sender, System.EventArgs e)
		{
			try
			{
				// Selecting all text on entry lets typing replace the whole mask instead of
				// appending to it.
				txtPassCode.Select (0,txtPassCode.Text.Length);				
			}
			catch(Exception ex)
			{
				CErrorLog.GetInstance().ShowMessage(ex);
			}

		}

		private void txtAccessCardData_Enter(object sender, System.EventArgs e)
		{
			try
			{
				txtAccessCardData.Select(0,txtAccessCardData.Text.Length);
			}
			catch(Exception ex)
			{
				CErrorLog.GetInstance().ShowMessage(ex);
			}

		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Marked saved so the discarded new entry is not treated as pending. Hide locks the
			// controls before the enterprise management object drops the entry.
			Saved=true;
			Hide();
			m_oEnterpriseMgmt.CancelNewEntry();
		}

        private void lstAvailableUserGroups_DoubleClick(object sender, System.EventArgs e)
        {
			// PerformClick does nothing while the button is disabled, so a double-click moves
			// items only in edit mode.
			btnAdd.PerformClick();
        }

        private void lstSelectedUserGroups_DoubleClick(object sender, System.EventArgs e)
        {
            btnRemove.PerformClick();
        }

        private void CUDV_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
			CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
			// The help keyword is taken from the resource manager.
			CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this,m_oResourceManger.GetResourceString("R5M_HELP_38", "To create a User"));
        }
		#endregion
		#region Properties
		/// <summary>
		/// Enterprise ID of the user
		/// </summary>
		public int EntID
		{
			get { return m_iEntID;}
			set { m_iEntID = value;}
		}
		/// <summary>
		/// ID of the user
		/// </summary>
		public int UserID
		{
			get { return m_iUserID;}
			set { m_iUserID = value;}
		}
		/// <summary>
		/// Status of UDV state
		/// </summary>
		public bool Saved
		{
			get {return m_bSavedStatus;}
			set { m_bSavedStatus=value;}
		}
		/// <summary>
		/// Property that holds new entry flag
		/// </summary>
		public bool Newentry
		{
			get { return m_bNewentry;}
			set { m_bNewentry = value;}
		}
		/// <summary>
		/// Property that holds Host Node
		/// </summary>
		public TreeNode HostNode
		{
			get { return m_oTreeNode;}
			set { m_oTreeNode = value;}
		}
		/// <summary>
		/// Sets from outside and get data from this class.. Edit data represents the current value from the screen
		/// </summary>
		public object Data
		{
			// Returns the edit record, not the object passed to the setter.
			get
			{
				return m_oEditUserData;
			}
			set
			{
				// The given record becomes the revert copy. Its IDs are copied, and the boxes are
				// refilled, including masking or clearing the secret fields.
				m_oRevertUserData = (CUserData)value;
				m_iEntID=m_oRevertUserData.EntID ;
				m_iUserID=m_oRevertUserData.UserID ;
				PopulateScreenWithData();
			}
		}
		#endregion
	}
}
