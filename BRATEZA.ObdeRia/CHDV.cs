/*
 * A WinForms user control shows one holiday record (name, description, date and yearly-recurrence
 * flag) and lets the user view, edit, apply or revert it. A record comes in through the Data
 * setter or FillHolidayData: it is stored as the revert copy and copied onto the screen. Save
 * reads the screen into the edit copy and validates it. It then either inserts a new record, whose
 * id is taken from a counter row in the lottery table, or updates the existing record. m_bNewentry
 * decides whether Revert or Cancel is shown and which branch Save takes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using BRATEZA.GlobalSettings;

namespace BRATEZA.ObdeRia
{
	public class CHDV : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.GroupBox gbDate;
		private System.Windows.Forms.CheckBox chkboxYearlyRecurrence;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnRevert;
		private System.Windows.Forms.MonthCalendar mcHolidayCalendar;
		/// <summary>
		/// Filled from the screen by Save and returned by the Data getter; it holds nothing useful
		/// before the first save.
		/// </summary>
		private CHolidayData m_oEditHolidayData;
		/// <summary>
		/// Last loaded or saved record; Revert and PopulateScreenWithData read from it, and a null
		/// Name tells ValidateData that no stored record exists yet.
		/// </summary>
		private CHolidayData m_oRevertHolidayData;
		/// <summary>
		/// False from the moment editing starts until Apply, Revert or Cancel sets it back; exposed
		/// through Saved.
		/// </summary>
		private bool m_bSavedStatus;
		private bool m_bNewentry;
		/// <summary>
		/// Save writes the record's name and id into this node's Text and Tag, and FillHolidayData
		/// reads the enterprise id from its grandparent's Tag.
		/// </summary>
		private TreeNode m_oTreeNode;
		private int m_iEntID;
		private int m_iHolidayID;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays null until InitalizeScreenText runs, yet ValidateData and the help handler read
		/// it.
		/// </summary>
		private CResourceManger m_oResourceManger = null;
		private CEnterpriseMgmt m_oEnterpriseMgmt = null;

		/// <summary>
		/// The enterprise manager is kept so Save can add a tree node and Cancel can abandon a new
		/// entry.
		/// </summary>
		public CHDV(CEnterpriseMgmt oEnterpriseMgmt)
		{
			m_oEnterpriseMgmt = oEnterpriseMgmt;
			
			InitializeComponent();
			
			m_oEditHolidayData = new BRATEZA.DataStorage.CHolidayData();
			m_oRevertHolidayData = new BRATEZA.DataStorage.CHolidayData();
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
				{
					components.Dispose();
				}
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
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.gbDate = new System.Windows.Forms.GroupBox();
			this.mcHolidayCalendar = new System.Windows.Forms.MonthCalendar();
			this.chkboxYearlyRecurrence = new System.Windows.Forms.CheckBox();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnRevert = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbDate.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtDescription
			// 
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.Location = new System.Drawing.Point(112, 32);
			this.txtDescription.MaxLength = 8000;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(280, 48);
			this.txtDescription.TabIndex = 4;
			this.txtDescription.Text = "Text containing description of Holiday";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(112, 8);
			this.txtName.MaxLength = 50;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(280, 20);
			this.txtName.TabIndex = 2;
			this.txtName.Text = "Name of Holiday";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 32);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(96, 44);
			this.lblDescription.TabIndex = 3;
			this.lblDescription.Text = "Description";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 8);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(96, 20);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "Name";
			// 
			// gbDate
			// 
			this.gbDate.Controls.Add(this.mcHolidayCalendar);
			this.gbDate.Controls.Add(this.chkboxYearlyRecurrence);
			this.gbDate.Location = new System.Drawing.Point(8, 88);
			this.gbDate.Name = "gbDate";
			this.gbDate.Size = new System.Drawing.Size(376, 248);
			this.gbDate.TabIndex = 5;
			this.gbDate.TabStop = false;
			this.gbDate.Text = "Date";
			// 
			// mcHolidayCalendar
			// 
			this.mcHolidayCalendar.Location = new System.Drawing.Point(24, 48);
			this.mcHolidayCalendar.MaxSelectionCount = 1;
			this.mcHolidayCalendar.Name = "mcHolidayCalendar";
			this.mcHolidayCalendar.TabIndex = 6;
			this.mcHolidayCalendar.TitleBackColor = System.Drawing.Color.Navy;
			// 
			// chkboxYearlyRecurrence
			// 
			this.chkboxYearlyRecurrence.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkboxYearlyRecurrence.Location = new System.Drawing.Point(264, 48);
			this.chkboxYearlyRecurrence.Name = "chkboxYearlyRecurrence";
			this.chkboxYearlyRecurrence.Size = new System.Drawing.Size(88, 32);
			this.chkboxYearlyRecurrence.TabIndex = 7;
			this.chkboxYearlyRecurrence.Text = "Yearly Recurrence";
			this.chkboxYearlyRecurrence.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(8, 352);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.TabIndex = 8;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnApply
			// 
			this.btnApply.Enabled = false;
			this.btnApply.Location = new System.Drawing.Point(317, 352);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 10;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnRevert
			// 
			this.btnRevert.Enabled = false;
			this.btnRevert.Location = new System.Drawing.Point(216, 352);
			this.btnRevert.Name = "btnRevert";
			this.btnRevert.TabIndex = 9;
			this.btnRevert.Text = "Revert";
			this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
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
			// CHDV
			// 
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.gbDate);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnRevert);
			this.Name = "CHDV";
			this.Size = new System.Drawing.Size(400, 384);
			this.VisibleChanged += new System.EventHandler(this.CHDV_VisibleChanged);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CHDV_HelpRequested);
			this.gbDate.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Entering edit mode marks the screen unsaved; leaving it does not reset the flag, so
		/// callers set Saved themselves.
		/// </summary>
		public void EnableControlsOnEdit()
		{
			// Enable all the controls, so that user can edit the screen.
			m_bSavedStatus = false;
			
			txtName.ReadOnly = false;
			txtDescription.ReadOnly = false;
			btnRevert.Enabled = true;
			btnApply.Enabled = true;
			mcHolidayCalendar.Enabled = true;
			chkboxYearlyRecurrence.Enabled = true;
			btnEdit.Enabled = false;
			
		}

		public void DisableControlsExceptEdit()
		{
			// Disable all the controls, so as to restrict user from editing the screen.
			
			txtName.ReadOnly = true;
			// Clearing undo here stops Ctrl+Z in read-only mode from bringing back text typed
			// during the edit session.
			txtName.ClearUndo();
			txtDescription.ReadOnly = true;
			txtDescription.ClearUndo();
			btnRevert.Enabled = false;
			btnApply.Enabled = false;
			mcHolidayCalendar.Enabled = false;
			chkboxYearlyRecurrence.Enabled = false;
			btnEdit.Enabled = true;
		}

		public void ShowEditableControls()
		{
			EnableControlsOnEdit();
			
			// A new entry gets a blank revert copy, cleared fields and today's date, with Revert
			// disabled because there is nothing to go back to.
			if(m_bNewentry == true)
			{
				//If Newentry, then Revert 
				m_oRevertHolidayData = new BRATEZA.DataStorage.CHolidayData();
				txtName.Text = "";
				txtDescription.Text = "";
				mcHolidayCalendar.SetDate(DateTime.Now);
				chkboxYearlyRecurrence.Checked = false;
				btnRevert.Enabled = false;

				return;
			}
		}

		/// <summary>
		/// Fires on both show and hide, so the control always reappears read-only.
		/// </summary>
		private void CHDV_VisibleChanged(object sender, System.EventArgs e)
		{
			try
			{
				DisableControlsExceptEdit();
			}
			catch (Exception ex)
			{
				CErrorLog.GetInstance().ShowMessage(ex);
			}


		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			try
			{
				EnableControlsOnEdit();	
			}
			catch (Exception ex)
			{
				CErrorLog.GetInstance().ShowMessage(ex);
			}			
		}

		private void btnRevert_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The screen is first restored from the revert copy, then reloaded from the
				// database by its id; FillHolidayData does nothing for a new entry, so the first
				// step alone covers that case.
				PopulateScreenWithData();
				FillHolidayData(m_oRevertHolidayData.HolidayID);
				Saved = true;
				DisableControlsExceptEdit();

			}
			catch (Exception ex)
			{
				CErrorLog.GetInstance().ShowMessage(ex);
			}			
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			try
			{
				Save();			
			}
			catch (Exception ex)
			{
				CErrorLog.GetInstance().ShowMessage(ex);
			}			
		}

		/// <summary>
		/// Callers can use the return value to learn whether the edit was stored; when validation
		/// fails, the control stays in edit mode and m_bSavedStatus stays false.
		/// </summary>
		public bool Save()
		{
			/*'-----------------------------------------------
			'Description		: This method will save all the changes to DB
			'Input				: None
			'Output				: 1. It will return false if validation test fails.
			'					  2. It will return true.
			'------------------------------------------------*/
			
			if(ValidateData() == false)
			{
				/* On save, bad data cancels the whole operation without setting focus to the problem object */
				return false;
			}

			// Trimmed text is written back so the screen matches what is stored.
			txtName.Text = txtName.Text.Trim();
			txtDescription.Text = txtDescription.Text.Trim();

			m_oEditHolidayData.Name = txtName.Text;
			m_oEditHolidayData.Description = txtDescription.Text;
			m_oEditHolidayData.EntID = m_iEntID;
			m_oEditHolidayData.Date = mcHolidayCalendar.SelectionStart;
			m_oEditHolidayData.YearlyRecursion = chkboxYearlyRecurrence.Checked;

			if( m_bNewentry == true )
			{
				// The first row of the lottery table acts as an id counter: if its HolidayID is
				// 41, the new holiday gets 42, and the counter is written back before the holiday
				// is inserted.
				DataTable oTable = CDatabaseManager.GetInstance().GetDataTable(TableType.TL_LOTTERY);
				DataRow oRow = oTable.Rows[0];

				CLottery oLottery = CLottery.Create();
				oLottery.LoadData(oRow);
				int iLottery = oLottery.HolidayID + 1;
				oLottery.HolidayID = iLottery;

				m_oEditHolidayData.HolidayID = iLottery;

				CDatabaseManager.GetInstance().SetRecord(DataType.DT_LOTTERY,oLottery);
				CDatabaseManager.GetInstance().InsertRecord(DataType.DT_HOLIDAY,m_oEditHolidayData);

				m_oTreeNode.Tag = m_oEditHolidayData.HolidayID;
                
				m_iEntID = m_oEditHolidayData.EntID;
				m_iHolidayID = m_oEditHolidayData.HolidayID;

				m_oTreeNode.Text = m_oEditHolidayData.Name;

                // Cleared before AddNewTreeNode, so the manager sees a saved, existing entry.
                m_bNewentry = false;
                m_oEnterpriseMgmt.AddNewTreeNode(HostNode);
			}
			else
			{
				// An update keeps the id of the record that was loaded.
				m_oEditHolidayData.HolidayID = m_oRevertHolidayData.HolidayID;


				m_oTreeNode.Text = m_oEditHolidayData.Name;

				CDatabaseManager.GetInstance().SetRecord(DataType.DT_HOLIDAY,m_oEditHolidayData);
			}

			// Finally
			DisableControlsExceptEdit();

			// After a save, the stored data becomes the revert point, so Revert and the
			// duplicate-name check compare against it.
			m_oRevertHolidayData = m_oEditHolidayData;
			m_bSavedStatus = true;

			UpdateHolidayRelations();
			// Once saved, the record is no longer new, so Revert replaces Cancel.
			btnCancel.Visible = false;
			btnRevert.Visible = true;

			return true;
		}

		private  bool ValidateData()
		{
			/*'-----------------------------------------------
			'Description			: This method validates data.
			'Input					: None
			'Output				: 
			'				1. It will return false if operation failed
			'				2. It will return true if operation is success.
			'------------------------------------------------*/
			
			bool bSuccess = false;

			
			// The converted name is written back into the text box, so Save stores the converted
			// form.
			txtName.Text = CUtility.ConvertSpecialChars( txtName.Text );

			try {
				

				/* Required field check */
				if (txtName.Text.Trim() == "") {
					throw new Exception (m_oResourceManger.GetResourceString("R5M_EXCEPTION_5"
						,"All the required fields are not entered."));
				}

				/* Unique field check */
				ArrayList loData=new ArrayList();
				
				// Name and enterprise id form the uniqueness key; CheckDuplicateRecord returning
				// false is treated as a clash.
				loData.Add(txtName.Text.Trim());
				loData.Add(m_iEntID.ToString());

                // An existing record skips the duplicate check when only letter case changed; for
                // example, renaming "Easter" to "EASTER" is allowed.
                if (m_oRevertHolidayData.Name != null)
                {
                    if (txtName.Text.Trim().ToUpper() != m_oRevertHolidayData.Name.ToUpper())
                    {
                        if (CDatabaseManager.GetInstance().CheckDuplicateRecord(TableType.TL_HOLIDAY, loData) == false)
                        {
                            throw new Exception(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6"
                                , "Duplicate entry. The record you are trying to add is already existing."));
                        }
                    }
                }
                else
                {
                    if (CDatabaseManager.GetInstance().CheckDuplicateRecord(TableType.TL_HOLIDAY, loData) == false)
                    {
                        throw new Exception(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6"
                            , "Duplicate entry. The record you are trying to add is already existing."));
                    }
                }


				/*Success*/
				bSuccess = true;
				return bSuccess;

			}
			catch ( Exception Ex) {
				// Any validation failure is shown to the user here, and false tells Save to stop.
				CErrorLog.GetInstance().ShowMessage(Ex);
				return bSuccess;
			}
		}

		/// <summary>
		/// Called at the end of every successful Save; it currently does nothing.
		/// </summary>
		private void UpdateHolidayRelations()
		{
			// No relation to be updated currently

		}

		private void PopulateScreenWithData()
		{
			// This method populates screen with data stored in member variables
			
			txtName.Text = m_oRevertHolidayData.Name;
			txtDescription.Text = m_oRevertHolidayData.Description;
			mcHolidayCalendar.SetDate( m_oRevertHolidayData.Date);
			chkboxYearlyRecurrence.Checked = m_oRevertHolidayData.YearlyRecursion;
		}


		/// <summary>
		/// Replaces the designer captions with localised strings; the second argument of each call
		/// is the fallback text.
		/// </summary>
		private void InitalizeScreenText()
		{
			m_oResourceManger	= CResourceManger.GetInstance();

			this.lblName.Text = m_oResourceManger.GetResourceString("ENT_1", "&Name");
			this.lblDescription.Text=m_oResourceManger.GetResourceString("ENT_2", "&Description");
			this.btnEdit.Text=m_oResourceManger.GetResourceString("ENT_3", "&Edit");
			this.btnRevert.Text=m_oResourceManger.GetResourceString("ENT_4", "&Revert");
			this.btnApply.Text=m_oResourceManger.GetResourceString("ENT_5", "&Apply");
			this.gbDate.Text = m_oResourceManger.GetResourceString("ENT_HDV_1", "Date");;
			this.chkboxYearlyRecurrence.Text = m_oResourceManger.GetResourceString("ENT_HDV_2", "Yearly Recurrence");
			this.btnCancel.Text = m_oResourceManger.GetResourceString("ENT_6", "&Cancel");
			
		}

		/// <summary>
		/// Loads the localised text, then shows Cancel for a new entry and Revert for an existing
		/// one, since only one of the two buttons is visible at a time.
		/// </summary>
		public void DisplayDialog()
		{
			// Initialize to specific language text
			InitalizeScreenText();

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
			
			// Display the dialog
			this.Show();
		}

		public void FillHolidayData(int nHolidayId)
		{
			// This method fetches holiday data from backend and fills it in member variables
			
			if( m_bNewentry == false )
			{
				// Relies on the host node sitting two levels below an enterprise node whose Tag is
				// an int.
				m_iEntID = (int)m_oTreeNode.Parent.Parent.Tag;
				CHolidayData oData = (CHolidayData)CDatabaseManager.GetInstance().GetRecord(DataType.DT_HOLIDAY,"WHERE HolidayId = " + nHolidayId.ToString());

				// Fill data from myself
				Data = oData;
			}
		}

		/// <summary>
		/// Deletes by m_iHolidayID, which the Data setter, the HolidayID property or Save must have
		/// set.
		/// </summary>
		public void DeleteHolidayData()
		{
			// This method deletes holiday data from DB
			
			ArrayList oValues = new ArrayList();
			oValues.Add(m_iHolidayID);
			CDatabaseManager.GetInstance().DeleteRecord(DataType.DT_HOLIDAY,oValues);

		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Marking the screen saved lets the caller drop the abandoned new entry without
			// treating it as unsaved work.
			Saved = true;
			Hide();
			m_oEnterpriseMgmt.CancelNewEntry();
		}

		private void CHDV_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
			CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this,m_oResourceManger.GetResourceString("R5M_HELP_40","To create a Holiday"));
		}

		#region Interface
		public int EntID
		{
			// Data save and revert function will use this property
			// To store into backend
			get
			{
				return m_iEntID;
			}
			set
			{
				m_iEntID = value;
			}
		}

		public int HolidayID
		{
			// Data save and revert function will use this property
			// To store into backend
			get
			{
				return m_iHolidayID;
			}
			set
			{
				m_iHolidayID = value;
			}
		}

		public bool Saved
		{
			get
			{
				return m_bSavedStatus;
			}
			set
			{
				m_bSavedStatus = value;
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
				m_bNewentry = value;
			}
		}

		public TreeNode HostNode
		{
			get
			{
				return m_oTreeNode;
			}
			set
			{
				m_oTreeNode = value;
			}
		}

		/// <summary>
		/// The setter stores the revert copy and refreshes the screen, but the getter returns the
		/// edit copy, which only Save fills.
		/// </summary>
		public object Data
		{
			set
			{
				m_oRevertHolidayData = (CHolidayData)value;
				m_iEntID = m_oRevertHolidayData.EntID;
				m_iHolidayID = m_oRevertHolidayData.HolidayID;
				PopulateScreenWithData();
			}
			get
			{
				return m_oEditHolidayData;
			}
		}
		#endregion

	}

	struct SSelectedUserGroupDetail
	{
		public int		nUsergrpPnlAcctsId;
		public string	sUserGroupName;
		/// <summary>
		/// Returning the group name lets list controls display the struct directly.
		/// </summary>
		public override string ToString()
		{
			return sUserGroupName;
		}
	}
}
