/*
 * Shows one user group in a WinForms control and lets the user edit it: its name, description and
 * authority level, its member users, its schedules, and, for each panel, its access areas with the
 * schedules for each area. Loading goes through FillAvailableData, which lists what can still be
 * picked, and FillUserGroupsData, which lists what is already chosen and sets the Temp_ staging
 * records for the group back to their starting point. Schedule and area changes are written to
 * those staging records as soon as they are made. Member users are written only when Save runs,
 * which also rewrites the group's relation records through UpdateUserGroupRelations. Several
 * members read shared state, so order matters: HostNode must be set before FillUserGroupsData or
 * Save runs, DisplayDialog must have loaded the resource manager before any text lookup, and a
 * panel must be chosen before areas are added, since that choice sets the panel GUID and the
 * area-to-row map.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using BRATEZA.DataBaseManager;
using BRATEZA.GlobalSettings;
using BRATEZA.DataStorage;
namespace BRATEZA.ObdeRia
{
	/// <summary>
	/// Summary description for UserGroupDataView.
	/// </summary>
	public class CUGDV : System.Windows.Forms.UserControl
	{
		#region DataMembers
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnApply;

		/// <summary>
		/// Record built from the screen by Save and then written to the database; the Data getter
		/// returns it.
		/// </summary>
		private CUserGroupData					m_oEditUserGroupData;
		/// <summary>
		/// Baseline record that was last loaded or saved. Revert puts it back on screen, and
		/// ValidateData compares the typed name against its Name, treating a null Name as no stored
		/// group yet.
		/// </summary>
		private CUserGroupData					m_oRevertUserGroupData;
		/// <summary>
		/// False from the moment editing starts until Save, Revert or Cancel runs; exposed through
		/// Saved.
		/// </summary>
		private bool							m_bSavedStatus;
		/// <summary>
		/// True while the control is creating a group that is not yet stored. It changes the load
		/// queries, hides two tabs, and makes Save insert instead of update; Save clears it after
		/// the insert.
		/// </summary>
		private bool							m_bNewentry;
		/// <summary>
		/// Tree node for this group: Save writes the group ID into its Tag and the name into its
		/// Text, and FillUserGroupsData reads the enterprise ID from the Tag of its grandparent.
		/// </summary>
		private System.Windows.Forms.TreeNode	m_oTreeNode;
		/// <summary>
		/// Enterprise ID that limits every user, schedule and panel query and the duplicate-name
		/// check.
		/// </summary>
		private int                    			m_iEntID;
		/// <summary>
		/// Group ID used as the key for every relation and staging record this control writes.
		/// </summary>
		private int                    			m_iUserGroupID;
		/// <summary>
		/// GUID of the panel chosen in cboPanelName; btnAddAreas_Click stores it in each new
		/// staging area row.
		/// </summary>
		private string							m_sPanelID;

		/// <summary>
		/// Maps an area number held as text (for example "3") to the UsergrpPnlAcctsId of its
		/// staging row for the current panel. A panel change rebuilds it, adding or removing an
		/// area updates it, and both ItemCheck handlers use it to find the row.
		/// </summary>
		private System.Collections.Hashtable	m_oSelectedAreasHashTable = null;

        
		/// <summary>
		/// Stays null until DisplayDialog calls InitalizeScreenText, so validation and the area
		/// handlers, which look up resource strings, need DisplayDialog to have run first.
		/// </summary>
		private CResourceManger					m_oResourceManger = null;
		/// <summary>
		/// Told to add a tree node after a new group is inserted, and to drop the new entry when
		/// Cancel is pressed.
		/// </summary>
		private CEnterpriseMgmt					m_oEnterpriseMgmt = null;
        private System.Windows.Forms.TabControl tbUserGroup;
        private System.Windows.Forms.TabPage tbpUserGroup;
        private System.Windows.Forms.ComboBox cboAuthority;
        private System.Windows.Forms.Label lblAuthority;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.GroupBox gbUserSelection;
        private System.Windows.Forms.Label lblAvailableUsers;
        private System.Windows.Forms.Button btnAddUsers;
        private System.Windows.Forms.Button btnRemoveUsers;
        private System.Windows.Forms.ListBox lstAvailableUsers;
        private System.Windows.Forms.ListBox lstSelectedUsers;
        private System.Windows.Forms.Label lblSelectedUsers;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TabPage tbpSchedules;
        private System.Windows.Forms.ListBox lstAvailableSchedules;
        private System.Windows.Forms.Button btnRemoveSchedules;
        private System.Windows.Forms.Button btnAddSchedules;
        private System.Windows.Forms.ListBox lstSelectedSchedules;
        private System.Windows.Forms.Label lblAvailableSchedules;
        private System.Windows.Forms.Label lblSelectedSchedules;
        private System.Windows.Forms.GroupBox gbScheduleSelection;
        private System.Windows.Forms.Button btnRevert;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabPage tbpAccessAreas;
        private System.Windows.Forms.GroupBox gbAreaSelection;
        /// <summary>
        /// Lists the staged schedules of the group; checked items are the ones linked to the
        /// selected area.
        /// </summary>
        private System.Windows.Forms.CheckedListBox clbSchedules;
        private System.Windows.Forms.Button btnAddAreas;
        private System.Windows.Forms.ListBox lstAvailableAreas;
        private System.Windows.Forms.Label lblAvailableAreas;
        private System.Windows.Forms.ComboBox cboPanelName;
        private System.Windows.Forms.Label lblPanelName;
        private System.Windows.Forms.Label lblSelectedAreas;
        private System.Windows.Forms.Label lblSchedulesChecked;
        private System.Windows.Forms.Button btnRemoveAreas;
        /// <summary>
        /// Areas staged for the current panel; an item's check state is the Enable flag of its
        /// staging row.
        /// </summary>
        private System.Windows.Forms.CheckedListBox clbSelectedAreas;
        #endregion
		/// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Starts with empty records, no pending changes and not in new-entry mode. The enterprise
		/// manager is stored before InitializeComponent runs.
		/// </summary>
		public CUGDV(CEnterpriseMgmt oEnterpriseMgmt)
		{
			m_oEnterpriseMgmt = oEnterpriseMgmt;			
			InitializeComponent();
			m_oEditUserGroupData = new CUserGroupData();
			m_oRevertUserGroupData = new CUserGroupData();
			m_bSavedStatus = true;
			m_oSelectedAreasHashTable = new Hashtable();
			m_bNewentry = false;
		}
			
		/// <summary> 
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				if( disposing )
				{
					if( components != null )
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
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.tbUserGroup = new System.Windows.Forms.TabControl();
            this.tbpUserGroup = new System.Windows.Forms.TabPage();
            this.cboAuthority = new System.Windows.Forms.ComboBox();
            this.lblAuthority = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.gbUserSelection = new System.Windows.Forms.GroupBox();
            this.lblAvailableUsers = new System.Windows.Forms.Label();
            this.btnAddUsers = new System.Windows.Forms.Button();
            this.btnRemoveUsers = new System.Windows.Forms.Button();
            this.lstSelectedUsers = new System.Windows.Forms.ListBox();
            this.lstAvailableUsers = new System.Windows.Forms.ListBox();
            this.lblSelectedUsers = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tbpSchedules = new System.Windows.Forms.TabPage();
            this.gbScheduleSelection = new System.Windows.Forms.GroupBox();
            this.lstAvailableSchedules = new System.Windows.Forms.ListBox();
            this.btnAddSchedules = new System.Windows.Forms.Button();
            this.lstSelectedSchedules = new System.Windows.Forms.ListBox();
            this.btnRemoveSchedules = new System.Windows.Forms.Button();
            this.lblAvailableSchedules = new System.Windows.Forms.Label();
            this.lblSelectedSchedules = new System.Windows.Forms.Label();
            this.tbpAccessAreas = new System.Windows.Forms.TabPage();
            this.gbAreaSelection = new System.Windows.Forms.GroupBox();
            this.clbSelectedAreas = new System.Windows.Forms.CheckedListBox();
            this.clbSchedules = new System.Windows.Forms.CheckedListBox();
            this.btnAddAreas = new System.Windows.Forms.Button();
            this.lstAvailableAreas = new System.Windows.Forms.ListBox();
            this.lblAvailableAreas = new System.Windows.Forms.Label();
            this.cboPanelName = new System.Windows.Forms.ComboBox();
            this.lblPanelName = new System.Windows.Forms.Label();
            this.lblSelectedAreas = new System.Windows.Forms.Label();
            this.lblSchedulesChecked = new System.Windows.Forms.Label();
            this.btnRemoveAreas = new System.Windows.Forms.Button();
            this.btnRevert = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbUserGroup.SuspendLayout();
            this.tbpUserGroup.SuspendLayout();
            this.gbUserSelection.SuspendLayout();
            this.tbpSchedules.SuspendLayout();
            this.gbScheduleSelection.SuspendLayout();
            this.tbpAccessAreas.SuspendLayout();
            this.gbAreaSelection.SuspendLayout();
            this.SuspendLayout();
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
            this.btnApply.Location = new System.Drawing.Point(317, 352);
            this.btnApply.Name = "btnApply";
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tbUserGroup
            // 
            this.tbUserGroup.Controls.Add(this.tbpUserGroup);
            this.tbUserGroup.Controls.Add(this.tbpSchedules);
            this.tbUserGroup.Controls.Add(this.tbpAccessAreas);
            this.tbUserGroup.Location = new System.Drawing.Point(8, 8);
            this.tbUserGroup.Name = "tbUserGroup";
            this.tbUserGroup.SelectedIndex = 0;
            this.tbUserGroup.Size = new System.Drawing.Size(384, 336);
            this.tbUserGroup.TabIndex = 26;
            // 
            // tbpUserGroup
            // 
            this.tbpUserGroup.Controls.Add(this.cboAuthority);
            this.tbpUserGroup.Controls.Add(this.lblAuthority);
            this.tbpUserGroup.Controls.Add(this.lblName);
            this.tbpUserGroup.Controls.Add(this.txtName);
            this.tbpUserGroup.Controls.Add(this.txtDescription);
            this.tbpUserGroup.Controls.Add(this.gbUserSelection);
            this.tbpUserGroup.Controls.Add(this.lblDescription);
            this.tbpUserGroup.Location = new System.Drawing.Point(4, 22);
            this.tbpUserGroup.Name = "tbpUserGroup";
            this.tbpUserGroup.Size = new System.Drawing.Size(376, 310);
            this.tbpUserGroup.TabIndex = 0;
            this.tbpUserGroup.Text = "UserGroup";
            this.tbpUserGroup.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tbpUserGroup_HelpRequested);
            // 
            // cboAuthority
            // 
            this.cboAuthority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAuthority.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.cboAuthority.Location = new System.Drawing.Point(104, 80);
            this.cboAuthority.Name = "cboAuthority";
            this.cboAuthority.Size = new System.Drawing.Size(40, 21);
            this.cboAuthority.TabIndex = 6;
            // 
            // lblAuthority
            // 
            this.lblAuthority.Location = new System.Drawing.Point(8, 80);
            this.lblAuthority.Name = "lblAuthority";
            this.lblAuthority.Size = new System.Drawing.Size(88, 23);
            this.lblAuthority.TabIndex = 5;
            this.lblAuthority.Text = "Authority";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(8, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(88, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(104, 8);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(264, 20);
            this.txtName.TabIndex = 1;
            this.txtName.Text = "Name of UserGroup";
            // 
            // txtDescription
            // 
            this.txtDescription.AcceptsReturn = true;
            this.txtDescription.Location = new System.Drawing.Point(104, 32);
            this.txtDescription.MaxLength = 8000;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(264, 40);
            this.txtDescription.TabIndex = 3;
            this.txtDescription.Text = "Text containing description of UserGroup";
            // 
            // gbUserSelection
            // 
            this.gbUserSelection.Controls.Add(this.lblAvailableUsers);
            this.gbUserSelection.Controls.Add(this.btnAddUsers);
            this.gbUserSelection.Controls.Add(this.btnRemoveUsers);
            this.gbUserSelection.Controls.Add(this.lstSelectedUsers);
            this.gbUserSelection.Controls.Add(this.lstAvailableUsers);
            this.gbUserSelection.Controls.Add(this.lblSelectedUsers);
            this.gbUserSelection.Location = new System.Drawing.Point(0, 112);
            this.gbUserSelection.Name = "gbUserSelection";
            this.gbUserSelection.Size = new System.Drawing.Size(376, 184);
            this.gbUserSelection.TabIndex = 7;
            this.gbUserSelection.TabStop = false;
            this.gbUserSelection.Text = "User Selection";
            // 
            // lblAvailableUsers
            // 
            this.lblAvailableUsers.Location = new System.Drawing.Point(8, 24);
            this.lblAvailableUsers.Name = "lblAvailableUsers";
            this.lblAvailableUsers.Size = new System.Drawing.Size(150, 23);
            this.lblAvailableUsers.TabIndex = 1;
            this.lblAvailableUsers.Text = "Available Users";
            // 
            // btnAddUsers
            // 
            this.btnAddUsers.Location = new System.Drawing.Point(160, 88);
            this.btnAddUsers.Name = "btnAddUsers";
            this.btnAddUsers.Size = new System.Drawing.Size(48, 20);
            this.btnAddUsers.TabIndex = 3;
            this.btnAddUsers.Text = ">>>";
            this.btnAddUsers.Click += new System.EventHandler(this.btnAddUsers_Click);
            // 
            // btnRemoveUsers
            // 
            this.btnRemoveUsers.Location = new System.Drawing.Point(160, 112);
            this.btnRemoveUsers.Name = "btnRemoveUsers";
            this.btnRemoveUsers.Size = new System.Drawing.Size(48, 20);
            this.btnRemoveUsers.TabIndex = 4;
            this.btnRemoveUsers.Text = "<<<";
            this.btnRemoveUsers.Click += new System.EventHandler(this.btnRemoveUsers_Click);
            // 
            // lstSelectedUsers
            // 
            this.lstSelectedUsers.HorizontalScrollbar = true;
            this.lstSelectedUsers.Items.AddRange(new object[] {
            "Selected User 01",
            "Selected User 02",
            "Selected User 03"});
            this.lstSelectedUsers.Location = new System.Drawing.Point(216, 48);
            this.lstSelectedUsers.Name = "lstSelectedUsers";
            this.lstSelectedUsers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSelectedUsers.Size = new System.Drawing.Size(150, 134);
            this.lstSelectedUsers.TabIndex = 6;
            this.lstSelectedUsers.DoubleClick += new System.EventHandler(this.lstSelectedUsers_DoubleClick);
            // 
            // lstAvailableUsers
            // 
            this.lstAvailableUsers.HorizontalScrollbar = true;
            this.lstAvailableUsers.Items.AddRange(new object[] {
            "Available User 01",
            "Available User 02",
            "Available User 03",
            "Available User 04",
            "Available User 05",
            "Available User 06",
            "Available User 07"});
            this.lstAvailableUsers.Location = new System.Drawing.Point(8, 48);
            this.lstAvailableUsers.Name = "lstAvailableUsers";
            this.lstAvailableUsers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAvailableUsers.Size = new System.Drawing.Size(144, 134);
            this.lstAvailableUsers.TabIndex = 2;
            this.lstAvailableUsers.DoubleClick += new System.EventHandler(this.lstAvailableUsers_DoubleClick);
            // 
            // lblSelectedUsers
            // 
            this.lblSelectedUsers.Location = new System.Drawing.Point(216, 24);
            this.lblSelectedUsers.Name = "lblSelectedUsers";
            this.lblSelectedUsers.Size = new System.Drawing.Size(150, 16);
            this.lblSelectedUsers.TabIndex = 5;
            this.lblSelectedUsers.Text = "Selected Users";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(8, 40);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(88, 24);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description";
            // 
            // tbpSchedules
            // 
            this.tbpSchedules.Controls.Add(this.gbScheduleSelection);
            this.tbpSchedules.Location = new System.Drawing.Point(4, 22);
            this.tbpSchedules.Name = "tbpSchedules";
            this.tbpSchedules.Size = new System.Drawing.Size(376, 310);
            this.tbpSchedules.TabIndex = 1;
            this.tbpSchedules.Text = "Schedules";
            this.tbpSchedules.Visible = false;
            this.tbpSchedules.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tbpSchedules_HelpRequested);
            // 
            // gbScheduleSelection
            // 
            this.gbScheduleSelection.Controls.Add(this.lstAvailableSchedules);
            this.gbScheduleSelection.Controls.Add(this.btnAddSchedules);
            this.gbScheduleSelection.Controls.Add(this.lstSelectedSchedules);
            this.gbScheduleSelection.Controls.Add(this.btnRemoveSchedules);
            this.gbScheduleSelection.Controls.Add(this.lblAvailableSchedules);
            this.gbScheduleSelection.Controls.Add(this.lblSelectedSchedules);
            this.gbScheduleSelection.Location = new System.Drawing.Point(0, 8);
            this.gbScheduleSelection.Name = "gbScheduleSelection";
            this.gbScheduleSelection.Size = new System.Drawing.Size(376, 288);
            this.gbScheduleSelection.TabIndex = 1;
            this.gbScheduleSelection.TabStop = false;
            this.gbScheduleSelection.Text = "Schedule Selection";
            // 
            // lstAvailableSchedules
            // 
            this.lstAvailableSchedules.HorizontalScrollbar = true;
            this.lstAvailableSchedules.Items.AddRange(new object[] {
            "Morning Shift",
            "General Shift",
            "Afternoon Shift",
            "Night Shift"});
            this.lstAvailableSchedules.Location = new System.Drawing.Point(8, 48);
            this.lstAvailableSchedules.Name = "lstAvailableSchedules";
            this.lstAvailableSchedules.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAvailableSchedules.Size = new System.Drawing.Size(150, 225);
            this.lstAvailableSchedules.TabIndex = 4;
            this.lstAvailableSchedules.DoubleClick += new System.EventHandler(this.lstAvailableSchedules_DoubleClick);
            // 
            // btnAddSchedules
            // 
            this.btnAddSchedules.Location = new System.Drawing.Point(168, 136);
            this.btnAddSchedules.Name = "btnAddSchedules";
            this.btnAddSchedules.Size = new System.Drawing.Size(48, 20);
            this.btnAddSchedules.TabIndex = 5;
            this.btnAddSchedules.Text = ">>>";
            this.btnAddSchedules.Click += new System.EventHandler(this.btnAddSchedules_Click);
            // 
            // lstSelectedSchedules
            // 
            this.lstSelectedSchedules.HorizontalScrollbar = true;
            this.lstSelectedSchedules.Items.AddRange(new object[] {
            "Selected Schedule 01",
            "Selected Schedule 02"});
            this.lstSelectedSchedules.Location = new System.Drawing.Point(224, 48);
            this.lstSelectedSchedules.Name = "lstSelectedSchedules";
            this.lstSelectedSchedules.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSelectedSchedules.Size = new System.Drawing.Size(144, 225);
            this.lstSelectedSchedules.TabIndex = 7;
            this.lstSelectedSchedules.DoubleClick += new System.EventHandler(this.lstSelectedSchedules_DoubleClick);
            // 
            // btnRemoveSchedules
            // 
            this.btnRemoveSchedules.Location = new System.Drawing.Point(168, 160);
            this.btnRemoveSchedules.Name = "btnRemoveSchedules";
            this.btnRemoveSchedules.Size = new System.Drawing.Size(48, 20);
            this.btnRemoveSchedules.TabIndex = 6;
            this.btnRemoveSchedules.Text = "<<<";
            this.btnRemoveSchedules.Click += new System.EventHandler(this.btnRemoveSchedules_Click);
            // 
            // lblAvailableSchedules
            // 
            this.lblAvailableSchedules.Location = new System.Drawing.Point(8, 24);
            this.lblAvailableSchedules.Name = "lblAvailableSchedules";
            this.lblAvailableSchedules.Size = new System.Drawing.Size(150, 23);
            this.lblAvailableSchedules.TabIndex = 2;
            this.lblAvailableSchedules.Text = "Available Schedules";
            // 
            // lblSelectedSchedules
            // 
            this.lblSelectedSchedules.Location = new System.Drawing.Point(224, 24);
            this.lblSelectedSchedules.Name = "lblSelectedSchedules";
            this.lblSelectedSchedules.Size = new System.Drawing.Size(150, 23);
            this.lblSelectedSchedules.TabIndex = 3;
            this.lblSelectedSchedules.Text = "Selected Schedules";
            // 
            // tbpAccessAreas
            // 
            this.tbpAccessAreas.Controls.Add(this.gbAreaSelection);
            this.tbpAccessAreas.Location = new System.Drawing.Point(4, 22);
            this.tbpAccessAreas.Name = "tbpAccessAreas";
            this.tbpAccessAreas.Size = new System.Drawing.Size(376, 310);
            this.tbpAccessAreas.TabIndex = 2;
            this.tbpAccessAreas.Text = "Access Areas";
            this.tbpAccessAreas.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tbpAccessAreas_HelpRequested);
            // 
            // gbAreaSelection
            // 
            this.gbAreaSelection.Controls.Add(this.clbSelectedAreas);
            this.gbAreaSelection.Controls.Add(this.clbSchedules);
            this.gbAreaSelection.Controls.Add(this.btnAddAreas);
            this.gbAreaSelection.Controls.Add(this.lstAvailableAreas);
            this.gbAreaSelection.Controls.Add(this.lblAvailableAreas);
            this.gbAreaSelection.Controls.Add(this.cboPanelName);
            this.gbAreaSelection.Controls.Add(this.lblPanelName);
            this.gbAreaSelection.Controls.Add(this.lblSelectedAreas);
            this.gbAreaSelection.Controls.Add(this.lblSchedulesChecked);
            this.gbAreaSelection.Controls.Add(this.btnRemoveAreas);
            this.gbAreaSelection.Location = new System.Drawing.Point(0, 8);
            this.gbAreaSelection.Name = "gbAreaSelection";
            this.gbAreaSelection.Size = new System.Drawing.Size(376, 296);
            this.gbAreaSelection.TabIndex = 1;
            this.gbAreaSelection.TabStop = false;
            this.gbAreaSelection.Text = "Area Selection";
            // 
            // clbSelectedAreas
            // 
            this.clbSelectedAreas.HorizontalScrollbar = true;
            this.clbSelectedAreas.Items.AddRange(new object[] {
            "Area1",
            "Area2",
            "Area3",
            "Area4"});
            this.clbSelectedAreas.Location = new System.Drawing.Point(144, 104);
            this.clbSelectedAreas.Name = "clbSelectedAreas";
            this.clbSelectedAreas.Size = new System.Drawing.Size(96, 184);
            this.clbSelectedAreas.TabIndex = 13;
            this.clbSelectedAreas.SelectedIndexChanged += new System.EventHandler(this.clbSelectedAreas_SelectedIndexChanged_1);
            this.clbSelectedAreas.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbSelectedAreas_ItemCheck);
            // 
            // clbSchedules
            // 
            this.clbSchedules.CheckOnClick = true;
            this.clbSchedules.HorizontalScrollbar = true;
            this.clbSchedules.Items.AddRange(new object[] {
            "Schedule1",
            "Schedule2",
            "Schedule3",
            "Schedule4"});
            this.clbSchedules.Location = new System.Drawing.Point(248, 104);
            this.clbSchedules.Name = "clbSchedules";
            this.clbSchedules.Size = new System.Drawing.Size(120, 184);
            this.clbSchedules.TabIndex = 9;
            this.clbSchedules.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbSchedules_ItemCheck);
            // 
            // btnAddAreas
            // 
            this.btnAddAreas.Location = new System.Drawing.Point(104, 152);
            this.btnAddAreas.Name = "btnAddAreas";
            this.btnAddAreas.Size = new System.Drawing.Size(32, 20);
            this.btnAddAreas.TabIndex = 6;
            this.btnAddAreas.Text = ">>>";
            this.btnAddAreas.Click += new System.EventHandler(this.btnAddAreas_Click);
            // 
            // lstAvailableAreas
            // 
            this.lstAvailableAreas.HorizontalScrollbar = true;
            this.lstAvailableAreas.Items.AddRange(new object[] {
            "Area1",
            "Area2",
            "Area3",
            "Area4"});
            this.lstAvailableAreas.Location = new System.Drawing.Point(8, 104);
            this.lstAvailableAreas.Name = "lstAvailableAreas";
            this.lstAvailableAreas.Size = new System.Drawing.Size(88, 186);
            this.lstAvailableAreas.TabIndex = 5;
            this.lstAvailableAreas.DoubleClick += new System.EventHandler(this.lstAvailableAreas_DoubleClick);
            // 
            // lblAvailableAreas
            // 
            this.lblAvailableAreas.Location = new System.Drawing.Point(8, 56);
            this.lblAvailableAreas.Name = "lblAvailableAreas";
            this.lblAvailableAreas.Size = new System.Drawing.Size(96, 32);
            this.lblAvailableAreas.TabIndex = 4;
            this.lblAvailableAreas.Text = "Available Areas";
            this.lblAvailableAreas.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cboPanelName
            // 
            this.cboPanelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanelName.Items.AddRange(new object[] {
            "Panel 1",
            "Panel 2",
            "Panel 3"});
            this.cboPanelName.Location = new System.Drawing.Point(136, 24);
            this.cboPanelName.Name = "cboPanelName";
            this.cboPanelName.Size = new System.Drawing.Size(232, 21);
            this.cboPanelName.TabIndex = 3;
            this.cboPanelName.SelectedIndexChanged += new System.EventHandler(this.cboPanelName_SelectedIndexChanged);
            // 
            // lblPanelName
            // 
            this.lblPanelName.Location = new System.Drawing.Point(8, 24);
            this.lblPanelName.Name = "lblPanelName";
            this.lblPanelName.Size = new System.Drawing.Size(120, 23);
            this.lblPanelName.TabIndex = 2;
            this.lblPanelName.Text = "Panel Name";
            // 
            // lblSelectedAreas
            // 
            this.lblSelectedAreas.Location = new System.Drawing.Point(136, 56);
            this.lblSelectedAreas.Name = "lblSelectedAreas";
            this.lblSelectedAreas.Size = new System.Drawing.Size(96, 40);
            this.lblSelectedAreas.TabIndex = 10;
            this.lblSelectedAreas.Text = "Selected Areas";
            this.lblSelectedAreas.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSchedulesChecked
            // 
            this.lblSchedulesChecked.Location = new System.Drawing.Point(248, 56);
            this.lblSchedulesChecked.Name = "lblSchedulesChecked";
            this.lblSchedulesChecked.Size = new System.Drawing.Size(120, 40);
            this.lblSchedulesChecked.TabIndex = 12;
            this.lblSchedulesChecked.Text = "Schedule For Selected Areas";
            this.lblSchedulesChecked.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnRemoveAreas
            // 
            this.btnRemoveAreas.Location = new System.Drawing.Point(104, 184);
            this.btnRemoveAreas.Name = "btnRemoveAreas";
            this.btnRemoveAreas.Size = new System.Drawing.Size(32, 20);
            this.btnRemoveAreas.TabIndex = 7;
            this.btnRemoveAreas.Text = "<<<";
            this.btnRemoveAreas.Click += new System.EventHandler(this.btnRemoveAreas_Click);
            // 
            // btnRevert
            // 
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
            // CUGDV
            // 
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.tbUserGroup);
            this.Controls.Add(this.btnRevert);
            this.Name = "CUGDV";
            this.Size = new System.Drawing.Size(400, 384);
            this.VisibleChanged += new System.EventHandler(this.CUGDV_VisibleChanged);
            this.tbUserGroup.ResumeLayout(false);
            this.tbpUserGroup.ResumeLayout(false);
            this.gbUserSelection.ResumeLayout(false);
            this.tbpSchedules.ResumeLayout(false);
            this.gbScheduleSelection.ResumeLayout(false);
            this.tbpAccessAreas.ResumeLayout(false);
            this.gbAreaSelection.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		#region MemberMethods
			/// <summary>
			/// Switches to edit mode. It unlocks the fields, enables the move buttons, Apply and
			/// Revert, and disables Edit so a second edit session cannot be started while one is
			/// open.
			/// </summary>
			private void EnableControlsOnEdit()
			{
				// The control is marked unsaved as soon as editing begins, before any field has
				// actually changed.
				m_bSavedStatus = false;
				this.txtName.ReadOnly = false;
				this.txtDescription.ReadOnly = false;

				this.cboAuthority.Enabled = true;

				this.btnAddUsers.Enabled = true;
				this.btnRemoveUsers.Enabled = true;

				this.btnAddSchedules.Enabled = true;
				this.btnRemoveSchedules.Enabled = true;

				this.btnAddAreas.Enabled = true;
				this.btnRemoveAreas.Enabled = true;
				this.clbSchedules.Enabled = true;
				this.btnRevert.Enabled = true;
				this.btnApply.Enabled = true;
				
				this.clbSelectedAreas.Enabled = true;
				this.btnEdit.Enabled = false;
			
			}
			/// <summary>
			/// Switches back to read-only mode, with only Edit enabled. It leaves m_bSavedStatus as
			/// it is, so each caller sets that flag itself.
			/// </summary>
			private void DisableControlsExceptEdit()
			{
				this.txtName.ReadOnly = true;
				this.txtDescription.ReadOnly = true;
				// Clearing the undo buffers stops Ctrl+Z in a text box from bringing back text
				// from before the lock.
				this.txtName.ClearUndo();
				this.txtDescription.ClearUndo();
				this.cboAuthority.Enabled = false;

				this.btnAddUsers.Enabled = false;
				this.btnRemoveUsers.Enabled = false;

				this.btnAddSchedules.Enabled = false;
				this.btnRemoveSchedules.Enabled = false;

				this.btnAddAreas.Enabled = false;
				this.btnRemoveAreas.Enabled = false;
				this.clbSchedules.Enabled = false;
				this.btnRevert.Enabled = false;
				this.btnApply.Enabled = false;

				this.clbSelectedAreas.Enabled = false;
				this.btnEdit.Enabled = true;
			}
			/// <summary>
			/// Public way into edit mode. For a new group it also blanks the fields and starts a
			/// fresh baseline record, and it disables Revert because there is no stored state to go
			/// back to.
			/// </summary>
			public void ShowEditableControls()
			{	
				EnableControlsOnEdit();
				if(m_bNewentry)
				{
					m_oRevertUserGroupData = new CUserGroupData();
					this.txtName.Text="";
					this.txtDescription.Text="";
					// "1" is the first of the authority choices 1 to 15; with DropDownList style,
					// setting Text selects the matching item.
					this.cboAuthority.Text="1";
					this.btnRevert.Enabled = false;
				}
			}
			/// <summary>
			/// Fires both when the control is shown and when it is hidden, so any open edit session
			/// is locked again every time the visibility changes.
			/// </summary>
			private void CUGDV_VisibleChanged(object sender, System.EventArgs e)
			{
				DisableControlsExceptEdit();
			}

			private void btnEdit_Click(object sender, System.EventArgs e)
			{
				EnableControlsOnEdit();
			}

			/// <summary>
			/// Throws away every unsaved change: stored field values, pick lists and chosen lists
			/// are all reloaded. Any exception is shown through CErrorLog instead of being passed
			/// up.
			/// </summary>
			private void btnRevert_Click(object sender, System.EventArgs e)
			{
				try
				{
					PopulateScreenWithData();
					FillAvailableData();
					// Also resets the group's staging records, which discards schedule and area
					// changes that were already staged. For an existing group it reloads the
					// record through the Data setter, which puts the fields on screen again.
					FillUserGroupsData(m_oRevertUserGroupData.UserGroupID);
					this.Saved = true;
					DisableControlsExceptEdit();

				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}
			}

			/// <summary>
			/// Apply only calls Save; failures from Save or the database are reported through
			/// CErrorLog.
			/// </summary>
			private void btnApply_Click(object sender, System.EventArgs e)
			{
				try
				{
					Save();
				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}
			}

			/// <summary>
			/// Returns false and changes nothing if validation fails. Otherwise it inserts or
			/// updates the group record, rewrites its relations, locks the screen and returns true.
			/// </summary>
			public bool Save()
			{
				if(!ValidateData())
				{
					return false;
				}
				// The trimmed text is written back so the screen shows exactly what gets stored.
				this.txtName.Text		= this.txtName.Text.Trim();
				this.txtDescription.Text= this.txtDescription.Text.Trim();
				m_oEditUserGroupData.Name				= this.txtName.Text.Trim();
				m_oEditUserGroupData.Description		= this.txtDescription.Text.Trim();
				// If no authority is chosen, Text is empty and int.Parse throws; btnApply_Click
				// reports the error.
				m_oEditUserGroupData.Authority			= int.Parse(this.cboAuthority.Text);
				m_oEditUserGroupData.EntID				= m_iEntID;
				if (this.m_bNewentry)
				{
					// Takes a new group ID from the first row of the ID_LOTTERY table and writes
					// the incremented counter back before inserting the group. For example, a
					// stored UserGroupID of 41 gives the new group the ID 42, and the counter then
					// holds 42.
					DataTable oDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_LOTTERY);
					DataRow oDataRow = oDataTable.Rows[0];
					CLottery oLottery;
					oLottery=CLottery.Create();
					oLottery.LoadData(oDataRow);
					int nTemp=oLottery.UserGroupID+1;
					oLottery.UserGroupID = nTemp;

					m_oEditUserGroupData.UserGroupID = nTemp;
				
					CDatabaseManager.GetInstance().SetRecord(DataType.ID_LOTTERY, oLottery);

					CDatabaseManager.GetInstance().InsertRecord(DataType.ID_USERGROUP, m_oEditUserGroupData);
					
					// The tree node and the cached IDs are updated before UpdateUserGroupRelations
					// runs, because that method keys every relation record on m_iUserGroupID.
					m_oTreeNode.Tag = m_oEditUserGroupData.UserGroupID;
					m_iEntID = m_oEditUserGroupData.EntID;
					m_iUserGroupID = m_oEditUserGroupData.UserGroupID;
					m_oTreeNode.Text = m_oEditUserGroupData.Name;
					m_bNewentry = false;

					// Hands the host node to the enterprise manager so the new group shows up in
					// the tree.
					m_oEnterpriseMgmt.AddNewTreeNode(HostNode);
				}
				else
				{						
					// An existing group keeps the ID of the record it was loaded from.
					m_oEditUserGroupData.UserGroupID		= m_oRevertUserGroupData.UserGroupID;
					m_oTreeNode.Text						= m_oEditUserGroupData.Name;
					CDatabaseManager.GetInstance().SetRecord(DataType.ID_USERGROUP, m_oEditUserGroupData);
				}
				DisableControlsExceptEdit();			
				// The record just saved becomes the new baseline for Revert and for the next
				// duplicate-name check.
				m_oRevertUserGroupData = m_oEditUserGroupData ;
				m_bSavedStatus = true;
				UpdateUserGroupRelations();
				btnCancel.Visible=false;
				btnRevert.Visible = true;
				// After the first save of a new group, adds back the Schedules and Access Areas
				// tabs that DisplayDialog removed. A count of 3 means both are already present.
				if (tbUserGroup.TabPages.Count != 3)
				{
					tbUserGroup.TabPages.Add(tbpSchedules);
					tbUserGroup.TabPages.Add(tbpAccessAreas);
				}
				return true;
			}
			/// <summary>
			/// Returns true when the name is filled in and not already used in this enterprise. Any
			/// failure is shown through CErrorLog and returns false; the exceptions thrown inside
			/// only carry the message to that catch.
			/// </summary>
			private bool ValidateData()
			{
				bool bDupUserGroup=false;
				try
				{
					// The converted name is written back to the box before the empty-name test and
					// the duplicate query both read it.
					this.txtName.Text = CUtility.ConvertSpecialChars(this.txtName.Text);
					if(this.txtName.Text.Trim()=="")
					{
						throw new Exception(m_oResourceManger.GetResourceString("R5M_EXCEPTION_5", "All the required fields are not entered."));
					}

					//check for duplicate values
					
					System.Collections.ArrayList oParams = new System.Collections.ArrayList();
					oParams.Add(this.txtName.Text.Trim());
					oParams.Add(m_iEntID.ToString());
					
					// The duplicate query is skipped when the new name equals the stored name
					// apart from case. Renaming "Guards" to "GUARDS" therefore passes, while a new
					// group (null baseline name) is always checked. A false result from
					// CheckDuplicateRecord is taken to mean a duplicate exists.
					if (m_oRevertUserGroupData.Name !=null)
					{
						if (this.txtName.Text.Trim().ToUpper() != m_oRevertUserGroupData.Name.ToUpper())
						{
							if (! CDatabaseManager.GetInstance().CheckDuplicateRecord(TableType.ID_USERGROUP, oParams))
							{
								bDupUserGroup=true;
							}
							else
							{
								bDupUserGroup=false;
							}
						}
					}
					else
					{
						if (! CDatabaseManager.GetInstance().CheckDuplicateRecord(TableType.ID_USERGROUP, oParams))
						{
							bDupUserGroup=true;
						}
						else
						{
							bDupUserGroup=false;
						}

					}

					// The duplicate message is thrown so that the shared catch below reports it
					// and returns false.
					if(bDupUserGroup==true)
					{
						// Duplicate entry. The record you are trying to add is already existing.
						throw new Exception(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6", "Duplicate entry. The record you are trying to add is already existing."));
					}
					return true;
				
				}
				catch (Exception e)
				{
					CErrorLog.GetInstance().ShowMessage(e);
					return false;
				}

			}
			/// <summary>
			/// Rewrites the group's stored relations. User links are deleted and then added again,
			/// one for each name in lstSelectedUsers, found by name within the enterprise. The
			/// schedule and area relations are then deleted and inserted again, keyed only by the
			/// group ID, so the schedule and area choices reach them only through the Temp_ staging
			/// records written by the handlers.
			/// </summary>
			private void UpdateUserGroupRelations()
			{
				//Delete Users_UserGroup_Relations
				System.Collections.ArrayList oParams = new System.Collections.ArrayList();
				oParams.Add(m_iUserGroupID.ToString());
				CDatabaseManager.GetInstance().DeleteRecord(DataType.ID_USERS_USERGROUP_BY_GROUP, oParams);
			
				foreach (Object item in this.lstSelectedUsers.Items)
				{
					CUserData oUserData;
					// Single quotes in the user name are doubled so it fits inside the SQL string
					// literal; for example, O'Neil becomes O''Neil.
					oUserData= (CUserData)CDatabaseManager.GetInstance().GetRecord(DataType.ID_USER, "WHERE Name= '"+ item.ToString().Replace("'", "''")+  "' AND EntId = " + m_iEntID.ToString());
					oParams.Clear();					
					oParams.Add(m_iUserGroupID.ToString());
					oParams.Add(oUserData.UserID.ToString());
					CDatabaseManager.GetInstance().InsertRecord(DataType.ID_USERS_USERGROUP, oParams);
				}		
			
			// The same parameter list is reused; this time the group ID is added as an int rather
			// than as a string.
			oParams.Clear();					
			oParams.Add(m_iUserGroupID);
				CDatabaseManager.GetInstance().DeleteRecord(DataType.ID_USERGRP_SKD_BY_GROUP, oParams);

				CDatabaseManager.GetInstance().DeleteRecord(DataType.ID_USERGRP_PNLACTS_BY_GROUP , oParams);

			
				// Inserts are made in this order: schedule links, then panel-area links, then
				// area-schedule links.
				CDatabaseManager.GetInstance().InsertRecord(DataType.ID_USERGRP_SKD_RELATION, m_iUserGroupID.ToString());
				CDatabaseManager.GetInstance().InsertRecord(DataType.ID_USERGRP_PNLACTS_RELATION, m_iUserGroupID.ToString());
				CDatabaseManager.GetInstance().InsertRecord(DataType.ID_USERGRP_PNLACTS_SKD_RELATION, m_iUserGroupID.ToString());
				

			}
			/// <summary>
			/// Copies the baseline record's name, description and authority into the fields; called
			/// by the Data setter and by Revert.
			/// </summary>
			private void PopulateScreenWithData()
			{
				
				this.txtName.Text = m_oRevertUserGroupData.Name;
				this.txtDescription.Text = m_oRevertUserGroupData.Description;
				this.cboAuthority.Text = m_oRevertUserGroupData.Authority.ToString();
				
			}
			/// <summary>
			/// Loads the resource manager singleton and applies localized texts, each with an
			/// English fallback. It runs from DisplayDialog, and every other resource lookup in
			/// this control depends on it having run.
			/// </summary>
			private void InitalizeScreenText()
		{
			m_oResourceManger = CResourceManger.GetInstance();

			this.tbpUserGroup.Text = m_oResourceManger.GetResourceString("ENT_UGDV_13","User Group");
			this.tbpSchedules.Text = m_oResourceManger.GetResourceString("ENT_SOLN_12","Schedules");
			this.tbpAccessAreas.Text = m_oResourceManger.GetResourceString("ENT_UGDV_14","Access Areas");

			this.lblName.Text = m_oResourceManger.GetResourceString("ENT_1","&Name");
			this.lblDescription.Text = m_oResourceManger.GetResourceString("ENT_2","&Description");
			this.btnEdit.Text = m_oResourceManger.GetResourceString("ENT_3","&Edit");
			this.btnRevert.Text = m_oResourceManger.GetResourceString("ENT_4","&Revert");

			this.btnApply.Text = m_oResourceManger.GetResourceString("ENT_5","&Apply");
			
			this.lblAuthority.Text = m_oResourceManger.GetResourceString("ENT_UGDV_1","Authority");
			this.gbUserSelection.Text= m_oResourceManger.GetResourceString("ENT_UGDV_2","User Selection");
			this.lblAvailableUsers.Text = m_oResourceManger.GetResourceString("ENT_UGDV_3","Available Users");
			this.lblSelectedUsers.Text  = m_oResourceManger.GetResourceString("ENT_UGDV_4","Selected Users");

			this.gbScheduleSelection.Text= m_oResourceManger.GetResourceString("ENT_UGDV_5","Schedule Selection");
			this.lblAvailableSchedules.Text = m_oResourceManger.GetResourceString("ENT_UGDV_6","Available Schedules");
			this.lblSelectedSchedules.Text  = m_oResourceManger.GetResourceString("ENT_UGDV_7","Selected Schedules");

			this.gbAreaSelection.Text= m_oResourceManger.GetResourceString("ENT_UGDV_8","Area Selection");
			
			this.lblPanelName.Text = m_oResourceManger.GetResourceString("R5M_ACTIVITY_4","Panel Name");
			this.lblAvailableAreas.Text = m_oResourceManger.GetResourceString("ENT_UGDV_10","Available Areas");
			this.lblSelectedAreas.Text  = m_oResourceManger.GetResourceString("ENT_UGDV_11","Selected Areas");
			this.lblSchedulesChecked.Text  = m_oResourceManger.GetResourceString("ENT_UGDV_12","Schedule For Selected Areas");
		}
			/// <summary>
			/// Gets the tabs and buttons ready for the current mode and then shows the control. A
			/// new group shows only the UserGroup tab until Save adds the other two back.
			/// </summary>
			public void  DisplayDialog()
			{
				if(m_bNewentry)
				{
					// A count other than 1 means the two extra tabs are still present and must be
					// removed.
					if (tbUserGroup.TabPages.Count != 1)
					{
						tbUserGroup.TabPages.Remove(tbpSchedules);
						tbUserGroup.TabPages.Remove(tbpAccessAreas);
					}
				}
				else
				{
					if (tbUserGroup.TabPages.Count != 3)
					{
						tbUserGroup.TabPages.Add(tbpSchedules);
						tbUserGroup.TabPages.Add(tbpAccessAreas);
					}
				}
				// Revert and Cancel sit at the same position, so only one of them is made visible.
				// A new group has Cancel, which abandons the entry, and an existing group has
				// Revert.
				if(m_bNewentry)
				{
					btnRevert.Visible = false;
					btnCancel.Visible = true;
				}
				else
				{
					btnRevert.Visible = true;
					btnCancel.Visible = false;
				}
			
				InitalizeScreenText();
				
				this.Show();
				
			}
			/// <summary>
			/// Rebuilds the pick lists of users, schedules and panels within the enterprise. For an
			/// existing group, users and schedules already linked to it are left out; a new group
			/// lists all of them. The available-areas list is only cleared here and is filled again
			/// when a panel is chosen.
			/// </summary>
			public void FillAvailableData()
			{
				DataTable oDataTableUsers=null;
				DataTable oDataTableSchedules=null;
				DataTable oDataTablePanel=null;

				this.lstAvailableUsers.Items.Clear();
				this.lstAvailableSchedules.Items.Clear();
				this.cboPanelName.Items.Clear();
				this.lstAvailableAreas.Items.Clear();
				
				if(!m_bNewentry)
				{
				oDataTableUsers = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_USERSELECT,
							ConditionType.CONDITION_NONE, 
														 "Users.Name FROM Users WHERE UserId Not In (SELECT DISTINCT Users_UserGrp_Relation.UserId FROM Users_UserGrp_Relation WHERE Users_UserGrp_Relation.UserGrpId="
														 +m_iUserGroupID.ToString()+") AND Users.EntId="+m_iEntID.ToString()+";");
				
				oDataTableSchedules = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_SCHEDULE_NAME_ID, 
															ConditionType.CONDITION_NONE,
															 "Schedule.Name, Schedule.SkdId FROM Schedule WHERE SkdId Not In (SELECT DISTINCT UserGrp_Skd_Relation.SkdId FROM UserGrp_Skd_Relation WHERE UserGrp_Skd_Relation.UserGrpId="
															 +m_iUserGroupID.ToString()+") AND Schedule.EntId="+m_iEntID.ToString()+";");
				}
				else
				{
					oDataTableUsers = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_USERSELECT,
															ConditionType.CONDITION_NONE, 
															"Users.Name FROM Users WHERE Users.EntId="+m_iEntID.ToString());
				
					oDataTableSchedules = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_SCHEDULE_NAME_ID, 
															ConditionType.CONDITION_NONE,
															"Schedule.Name, Schedule.SkdId FROM Schedule WHERE Schedule.EntId="+m_iEntID.ToString());
				}
				foreach (DataRow oDataRow in oDataTableUsers.Rows)
				{
					this.lstAvailableUsers.Items.Add(oDataRow["Name"].ToString());
				}
				
				// SScheduleData is a struct, since its fields are assigned without new. Each Add
				// therefore stores a boxed copy, and the one local can be reused, keeping each
				// schedule's ID with its list item.
				SScheduleData    oScheduleData;
				foreach (DataRow oDataRow in oDataTableSchedules.Rows)
				{
					oScheduleData.nSkdId = (int)oDataRow["SkdId"];
					oScheduleData.sScheduleName =oDataRow["Name"].ToString();
					this.lstAvailableSchedules.Items.Add(oScheduleData);
				}
		
				// Panel names fill the combo box; choosing one runs
				// cboPanelName_SelectedIndexChanged.
				oDataTablePanel = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_PANEL_DATA, ConditionType.CONDITION_NONE, m_iEntID);
			
				foreach (DataRow oDataRow in oDataTablePanel.Rows)
				{
					this.cboPanelName.Items.Add(oDataRow["Name"].ToString());
				}
			}
			
			/// <summary>
			/// Clears the chosen-items lists and, for an existing group, fills them again from the
			/// database. It then deletes and recreates the group's staging records, so any earlier
			/// staged edits are lost. For a new group the lists are only cleared.
			/// </summary>
			public void FillUserGroupsData(int nUserGroupId)
			{
				this.lstSelectedUsers.Items.Clear();
				this.lstSelectedSchedules.Items.Clear();

				this.clbSelectedAreas.Items.Clear();
				this.clbSchedules.Items.Clear();

				DataTable oDataTableUsers;
				DataTable oDataTableSchedules;
	
				if (!m_bNewentry)
				{
					// The grandparent tree node's Tag must hold the enterprise ID as a boxed int,
					// or this cast throws.
					m_iEntID = (int) m_oTreeNode.Parent.Parent.Tag;
					CUserGroupData oUserGroupData = (CUserGroupData) CDatabaseManager.GetInstance().GetRecord(DataType.ID_USERGROUP, "WHERE UserGrpId = "+ nUserGroupId.ToString()); 
					// The Data setter also sets m_iUserGroupID and m_iEntID from the loaded
					// record, and the queries below use those fields.
					this.Data = oUserGroupData;
					
					string sTemp;
					sTemp = "Users.Name FROM Users WHERE UserId In (SELECT DISTINCT Users_UserGrp_Relation.UserId FROM Users_UserGrp_Relation WHERE Users_UserGrp_Relation.UserGrpId="
							+m_iUserGroupID.ToString()+") AND Users.EntId="+m_iEntID.ToString()+";";
					oDataTableUsers = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_USERSELECT, ConditionType.CONDITION_NONE,sTemp);
					
					foreach (DataRow oDataRow in oDataTableUsers.Rows)
					{
						this.lstSelectedUsers.Items.Add(oDataRow["Name"].ToString());
					}
					sTemp = "Schedule.Name, Schedule.SkdId FROM Schedule WHERE SkdId In (SELECT DISTINCT UserGrp_Skd_Relation.SkdId FROM UserGrp_Skd_Relation WHERE UserGrp_Skd_Relation.UserGrpId="
								+m_iUserGroupID.ToString()+") AND Schedule.EntId="+m_iEntID.ToString()+";";
					oDataTableSchedules = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_SCHEDULE_NAME_ID, ConditionType.CONDITION_NONE,sTemp);
				
					SScheduleData    oScheduleData;
					foreach (DataRow oDataRow in oDataTableSchedules.Rows)
					{
					oScheduleData.nSkdId = (int)oDataRow["SkdId"];
					oScheduleData.sScheduleName =oDataRow["Name"].ToString();
					this.lstSelectedSchedules.Items.Add(oScheduleData);

					}

					// Existing staging rows for the group are deleted first, so the inserts that
					// follow start from the group's stored relations and not from an earlier
					// session.
					System.Collections.ArrayList oParams = new System.Collections.ArrayList();
					oParams.Add(m_iUserGroupID);
					CDatabaseManager.GetInstance().DeleteRecord(DataType.ID_TEMP_USERGROUP_SKD, oParams);
					CDatabaseManager.GetInstance().DeleteRecord(DataType.ID_TEMP_USERGROUP_PNLACTS_BY_GROUP, oParams);
					
					CDatabaseManager.GetInstance().InsertRecord(DataType.ID_TEMP_USERGROUP_SKD, m_iUserGroupID.ToString());
					CDatabaseManager.GetInstance().InsertRecord(DataType.ID_TEMP_USERGROUP_PNLACTS, m_iUserGroupID.ToString());
					CDatabaseManager.GetInstance().InsertRecord(DataType.ID_TEMP_USERGROUP_PNLACTS_SKD, m_iUserGroupID.ToString());
				}
			}

			/// <summary>
			/// Deletes the group record by m_iUserGroupID; this method does not touch its relation
			/// records.
			/// </summary>
			public void DeleteUserGroupData()
			{
				System.Collections.ArrayList oParams = new System.Collections.ArrayList();
				oParams.Add(m_iUserGroupID);
				CDatabaseManager.GetInstance().DeleteRecord(DataType.ID_USERGROUP, oParams);
			}
		
			/// <summary>
			/// Moves the selected available users to the selected list. The indices are sorted and
			/// removed from the highest down, so each removal leaves the lower indices in place;
			/// with indices 1 and 4 selected, 4 is removed first and then 1.
			/// </summary>
			private void btnAddUsers_Click(object sender, System.EventArgs e)
			{
				try
				{
					if (this.lstAvailableUsers.SelectedItems.Count == 0)
					{
						return;
					}
					// SelectedIndex is the lowest selected index; it decides which item gets the
					// selection after the move.
					int nListIndex = this.lstAvailableUsers.SelectedIndex;
					foreach (object item in lstAvailableUsers.SelectedItems)
					{
						this.lstSelectedUsers.Items.Add(item.ToString());
					}
					Array array = Array.CreateInstance(typeof(int), lstAvailableUsers.SelectedItems.Count);
					lstAvailableUsers.SelectedIndices.CopyTo(array,0);
					Array.Sort(array);
					for (int i = lstAvailableUsers.SelectedItems.Count-1; i >=0;i--)
					{
						this.lstAvailableUsers.Items.RemoveAt((int)array.GetValue(i));
					}
					// Selects the item just above the first one moved; for example, moving items 3
					// and 4 selects item 2. Every item above the first moved one remains, so that
					// index always exists.
					if (nListIndex != 0)
					{
						this.lstAvailableUsers.SelectedIndex = nListIndex -1;
					}
					else if (this.lstAvailableUsers.Items.Count != 0)
					{
						this.lstAvailableUsers.SelectedIndex = 0;
					}

				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}
			}

			/// <summary>
			/// Moves users back from the selected list to the available list, following the same
			/// steps as btnAddUsers_Click.
			/// </summary>
			private void btnRemoveUsers_Click(object sender, System.EventArgs e)
			{
				try
				{
					if (this.lstSelectedUsers.SelectedItems.Count == 0)
					{
						return;
					}

					int nListIndex = this.lstSelectedUsers.SelectedIndex;
					foreach (object item in lstSelectedUsers.SelectedItems)
					{
						this.lstAvailableUsers.Items.Add(item.ToString());
					}
					Array array = Array.CreateInstance(typeof(int), lstSelectedUsers.SelectedItems.Count);
					lstSelectedUsers.SelectedIndices.CopyTo(array,0);
					Array.Sort(array);
					for (int i = lstSelectedUsers.SelectedItems.Count-1; i >=0;i--)
					{
						this.lstSelectedUsers.Items.RemoveAt((int)array.GetValue(i));
					}
					if (nListIndex != 0)
					{
						this.lstSelectedUsers.SelectedIndex = nListIndex -1;
					}
					else if (this.lstSelectedUsers.Items.Count != 0)
					{
						this.lstSelectedUsers.SelectedIndex = 0;
					}
				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}

			}

			/// <summary>
			/// Besides moving the schedules, it writes one staging schedule row (group ID, schedule
			/// ID) for each one right away, before Apply is pressed.
			/// </summary>
			private void btnAddSchedules_Click(object sender, System.EventArgs e)
			{
				try
				{
					System.Collections.ArrayList oParams = new System.Collections.ArrayList();				
					if (this.lstAvailableSchedules.SelectedItems.Count == 0)
					{
						return;
					}
					int nListIndex = this.lstAvailableSchedules.SelectedIndex;
					foreach (object item in lstAvailableSchedules.SelectedItems)
					{
					oParams.Clear();			
					this.lstSelectedSchedules.Items.Add((SScheduleData)item);
					oParams.Add(m_iUserGroupID.ToString());
					oParams.Add(((SScheduleData)item).nSkdId.ToString());			
						CDatabaseManager.GetInstance().InsertRecord(DataType.ID_TEMP_USERGRP_SKD, oParams);
					}
					Array array = Array.CreateInstance(typeof(int), lstAvailableSchedules.SelectedItems.Count);
					lstAvailableSchedules.SelectedIndices.CopyTo(array,0);
					Array.Sort(array);
					for (int i = lstAvailableSchedules.SelectedItems.Count-1; i >=0;i--)
					{
						this.lstAvailableSchedules.Items.RemoveAt((int)array.GetValue(i));
					}
					if (nListIndex != 0)
					{
						this.lstAvailableSchedules.SelectedIndex = nListIndex -1;
					}
					else if (this.lstAvailableSchedules.Items.Count != 0)
					{
						this.lstAvailableSchedules.SelectedIndex = 0;
					}

				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}
			}

			/// <summary>
			/// Moves schedules back to the available list. For each one it deletes the staging
			/// schedule row and every staged area link to that schedule.
			/// </summary>
			private void btnRemoveSchedules_Click(object sender, System.EventArgs e)
			{
				try
				{
					if (this.lstSelectedSchedules.SelectedItems.Count == 0)
					{
						return;
					}

					int nListIndex = this.lstSelectedSchedules.SelectedIndex;
					System.Collections.ArrayList oParams;
					foreach (object item in lstSelectedSchedules.SelectedItems)
					{
						this.lstAvailableSchedules.Items.Add(item);
						oParams = new System.Collections.ArrayList();
						oParams.Add(m_iUserGroupID.ToString());
						oParams.Add(((SScheduleData)item).nSkdId.ToString());					
						CDatabaseManager.GetInstance().DeleteRecord(DataType.ID_TEMP_USERGRP_SKD, oParams);
						CDatabaseManager.GetInstance().DeleteRecord(DataType.ID_TEMP_USERGRP_PNLACTS_SKD_BY_SCHEDULE, oParams);
					}
					Array array = Array.CreateInstance(typeof(int), lstSelectedSchedules.SelectedItems.Count);
					lstSelectedSchedules.SelectedIndices.CopyTo(array,0);
					Array.Sort(array);
					for (int i = lstSelectedSchedules.SelectedItems.Count-1; i >=0;i--)
					{
						this.lstSelectedSchedules.Items.RemoveAt((int)array.GetValue(i));
					}
					if (nListIndex != 0)
					{
						this.lstSelectedSchedules.SelectedIndex = nListIndex -1;
					}
					else if (this.lstSelectedSchedules.Items.Count != 0)
					{
						this.lstSelectedSchedules.SelectedIndex = 0;
					}
				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}

			}


			/// <summary>
			/// Moves one area from the available list to the selected list and stages it as
			/// enabled. lstAvailableAreas keeps the default single-selection mode, so only one item
			/// can be chosen.
			/// </summary>
			private void btnAddAreas_Click(object sender, System.EventArgs e)
			{
				try
				{
					if (this.lstAvailableAreas.SelectedItems.Count == 0)
					{
						return;
					}
 
					// The area number is found by cutting the localized word and one space off the
					// front; for example, "Area 3" gives "3".
					int nAreaLength=m_oResourceManger.GetResourceString("ENT_UGDV_15","Area").Length+1;
					string Line = lstAvailableAreas.SelectedItem.ToString().Substring(nAreaLength);
					int nListIndex = this.lstAvailableAreas.SelectedIndex;
					
					foreach (object item in lstAvailableAreas.SelectedItems)
					{
						this.clbSelectedAreas.Items.Add(item.ToString());
						// Checking the new item raises clbSelectedAreas_ItemCheck, which returns
						// early because the area has no map entry yet.
						this.clbSelectedAreas.SetItemCheckState(this.clbSelectedAreas.Items.Count-1, CheckState.Checked);
					}
					Array array = Array.CreateInstance(typeof(int), lstAvailableAreas.SelectedItems.Count);
					lstAvailableAreas.SelectedIndices.CopyTo(array,0);
					Array.Sort(array);
					for (int i = lstAvailableAreas.SelectedItems.Count-1; i >=0;i--)
					{
						this.lstAvailableAreas.Items.RemoveAt((int)array.GetValue(i));
					}
					if (nListIndex != 0)
					{
						this.lstAvailableAreas.SelectedIndex = nListIndex -1;
					}
					else if (this.lstAvailableAreas.Items.Count != 0)
					{
						this.lstAvailableAreas.SelectedIndex = 0;
					}


					//Inserting into table on Add
					DataTable oDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_LOTTERY);
					DataRow oDataRow = oDataTable.Rows[0];
					CLottery oLottery;
					oLottery=CLottery.Create();
					oLottery.LoadData(oDataRow);
					int nTemp=oLottery.UserGrpPnlAcctsID+1;
					oLottery.UserGrpPnlAcctsID = nTemp;
				
					CDatabaseManager.GetInstance().SetRecord(DataType.ID_LOTTERY, oLottery);


					// The staging row fields are, in order: row ID, group ID, panel GUID, area
					// number, and "Yes" for enabled.
					System.Collections.ArrayList oParams = new System.Collections.ArrayList();
					oParams.Add(nTemp.ToString());
					oParams.Add(m_iUserGroupID.ToString());
					oParams.Add(m_sPanelID);
                    oParams.Add(Line);
					oParams.Add("Yes");
                    CDatabaseManager.GetInstance().InsertRecord(DataType.ID_TEMP_USERGRP_PNLACTS, oParams);

					// Hashtable.Add throws on a key that is already present, so each area number
					// can be mapped only once per panel.
					m_oSelectedAreasHashTable.Add(Line,nTemp);

				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}

			}

		
			/// <summary>
			/// Moves the selected area back to the available list and deletes its staging row, if
			/// it has one, along with its map entry. CheckedListBox allows only one selection at a
			/// time.
			/// </summary>
			private void btnRemoveAreas_Click(object sender, System.EventArgs e)
			{
				try
				{
					if (this.clbSelectedAreas.SelectedItems.Count == 0)
					{
						return;
					}
				
					int nAreaLength=m_oResourceManger.GetResourceString("ENT_UGDV_15","Area").Length+1;
					string Line = this.clbSelectedAreas.SelectedItem.ToString().Substring(nAreaLength);
					int nListIndex = this.clbSelectedAreas.SelectedIndex;
					foreach (object item in this.clbSelectedAreas.SelectedItems)
					{
						this.lstAvailableAreas.Items.Add(item.ToString());
					}
					Array array = Array.CreateInstance(typeof(int), clbSelectedAreas.SelectedItems.Count);
					clbSelectedAreas.SelectedIndices.CopyTo(array,0);
					Array.Sort(array);
					for (int i = clbSelectedAreas.SelectedItems.Count-1; i >=0;i--)
					{
						// Each pass removes the current SelectedItem rather than an index.
						this.clbSelectedAreas.Items.Remove(this.clbSelectedAreas.SelectedItem);
					}
					
					if (nListIndex != 0)
					{
						this.clbSelectedAreas.SelectedIndex = nListIndex -1;
					}
					else if (this.clbSelectedAreas.Items.Count != 0)
					{
						this.clbSelectedAreas.SelectedIndex = 0;
					}
					//Deleting from tabel
					System.Collections.ArrayList oParams;

					// An area with no map entry has no staging row, so nothing is deleted for it.
					if (this.m_oSelectedAreasHashTable[Line]!=null)	
					{	
						oParams=new System.Collections.ArrayList();
						oParams.Add(this.m_oSelectedAreasHashTable[Line].ToString());
						CDatabaseManager.GetInstance().DeleteRecord(DataType.ID_TEMP_USERGRP_PNLACTS, oParams);
						this.m_oSelectedAreasHashTable.Remove(Line);
					}
				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}
			}

			/// <summary>
			/// Reloads the Access Areas tab for the chosen panel. It reads the panel's area count
			/// and GUID, then its staged areas for this group, which become checked or unchecked
			/// items and map entries. Every other area number goes into the available list. For
			/// example, with 4 areas and areas 2 and 4 staged, the available list shows Area 1 and
			/// Area 3.
			/// </summary>
			private void cboPanelName_SelectedIndexChanged(object sender, System.EventArgs e)
			{
				try
				{
					this.clbSchedules.Items.Clear();
					System.Collections.ArrayList oParam = new System.Collections.ArrayList();
					oParam.Add(this.cboPanelName.SelectedItem.ToString());
					oParam.Add(m_iEntID.ToString());
					DataTable oPanelRecoredSet = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_PANEL, ConditionType.CONDITION_NONE, oParam);
					int NoOfAreas = int.Parse(oPanelRecoredSet.Rows[0]["NoOfAreas"].ToString());
					
					System.Collections.ArrayList oParams;
					oParams = new System.Collections.ArrayList();
					oParams.Add(this.cboPanelName.SelectedItem.ToString());
					oParams.Add(m_iEntID.ToString());

					oPanelRecoredSet = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_PANEL_GUID, ConditionType.CONDITION_NONE, oParams);
					m_sPanelID = oPanelRecoredSet.Rows[0]["GUID"].ToString();
				

					string ssqlString ="UsergrpPnlAcctsId, AreaNumber, Enable FROM Temp_UserGrp_PnlActs WHERE PanelID  = '" +
						m_sPanelID + "' AND UserGrpId=" + this.m_iUserGroupID.ToString()+";";
					oPanelRecoredSet = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_PANEL_AREA_TEMP,ConditionType.CONDITION_NONE ,
													ssqlString );

					// The map and the selected list are cleared together, so they always describe
					// the same panel.
					this.m_oSelectedAreasHashTable.Clear();
					this.clbSelectedAreas.Items.Clear();

					oPanelRecoredSet = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_PANEL_AREA_TEMP,ConditionType.CONDITION_NONE ,
						ssqlString );

					string sAreaName="";
					foreach (DataRow row in oPanelRecoredSet.Rows)
					{
						sAreaName=CResourceManger.GetInstance().GetResourceString("ENT_UGDV_15","Area")+" "+row["AreaNumber"].ToString();
						// The key is the bare area number, the same text the handlers get by
						// cutting the prefix off an item.
						this.m_oSelectedAreasHashTable.Add(	row["AreaNumber"].ToString(),
							int.Parse(row["UsergrpPnlAcctsId"].ToString()));
						this.clbSelectedAreas.Items.Add(sAreaName);
						// Setting the check raises clbSelectedAreas_ItemCheck. Clearing the list
						// dropped the selection, so that handler returns without writing anything.
						this.clbSelectedAreas.SetItemChecked(this.clbSelectedAreas.Items.Count-1, (bool)row["Enable"]);						
					}
					
					this.lstAvailableAreas.Items.Clear();
					bool bDuplicateEntry = false;
					// Prefix length (the localized word plus one space) cut from item text; for
					// example, "Area 12" becomes "12".
					int nLength=CResourceManger.GetInstance().GetResourceString("ENT_UGDV_15","Area").Length+1;
					for (int i = 1; i <= NoOfAreas; i++)
					{
						bDuplicateEntry = false;
						for (int j = 0; j < this.clbSelectedAreas.Items.Count; j++)
						{
							if (this.clbSelectedAreas.Items[j].ToString().Remove(0,nLength) == i.ToString())
							{
								bDuplicateEntry = true;
								break;
							}
						}
						if (!bDuplicateEntry)
						{
							sAreaName=CResourceManger.GetInstance().GetResourceString("ENT_UGDV_15","Area")+" "+i.ToString();
							this.lstAvailableAreas.Items.Add(sAreaName);
						}
					}
				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}
			}

		
			/// <summary>
			/// Leaves a new entry that has not been saved: clears the unsaved state, hides the
			/// control and tells the enterprise manager to cancel the entry.
			/// </summary>
			private void btnCancel_Click(object sender, System.EventArgs e)
			{
				this.Saved = true;
				this.Hide();
				m_oEnterpriseMgmt.CancelNewEntry();
			}

			/// <summary>
			/// Each double-click handler forwards to a move button. PerformClick raises Click only
			/// on a button that can be selected, so double-clicks do nothing while the buttons are
			/// disabled.
			/// </summary>
			private void lstAvailableUsers_DoubleClick(object sender, System.EventArgs e)
			{
				this.btnAddUsers.PerformClick();
			}

			private void lstSelectedUsers_DoubleClick(object sender, System.EventArgs e)
			{
				this.btnRemoveUsers.PerformClick();	
			}

			private void lstAvailableSchedules_DoubleClick(object sender, System.EventArgs e)
			{
				this.btnAddSchedules.PerformClick();
			}

			private void lstSelectedSchedules_DoubleClick(object sender, System.EventArgs e)
			{
				this.btnRemoveSchedules.PerformClick();
			}
		
			private void lstAvailableAreas_DoubleClick(object sender, System.EventArgs e)
			{
				this.btnAddAreas.PerformClick();
			}

			/// <summary>
			/// ItemCheck fires before the check state changes, so e.NewValue is the state being
			/// set. The staged area row's Enable flag is written as "True" or "False", using the
			/// key looked up from the area whose check state is changing.
			/// </summary>
			private void clbSelectedAreas_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
			{
				try
				{
					// Returns when no area is selected, which is the case during the panel reload.
					// The row to update comes from e.Index, which can differ from the selected
					// item.
					if (this.clbSelectedAreas.SelectedItem ==null)
						return;
					this.clbSchedules.Items.Clear();
					DataTable oDataTable=null;

					string sChecked = "True";
					string sUncheck = "False";

					System.Collections.ArrayList oParams = new System.Collections.ArrayList();
					int nAreaLength=m_oResourceManger.GetResourceString("ENT_UGDV_15","Area").Length+1;
                            
					string sAreaName;
					sAreaName=this.clbSelectedAreas.Items[e.Index].ToString().Substring(nAreaLength);
					if (this.clbSelectedAreas.SelectedIndex == -1)
					{
						return;
					}
					// An area just added has no staged row yet; btnAddAreas_Click stages it enabled.
					if (m_oSelectedAreasHashTable[sAreaName] == null)
					{
						return;
					}
			
 					// The Enable flag is written as "True" or "False" to the staging row found
 					// through the area map.
 					if (e.NewValue == CheckState.Checked)
					{
						oDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_LOTTERY);
						DataRow oDataRow = oDataTable.Rows[0];
						CLottery oLottery;
						oLottery=CLottery.Create();
						oLottery.LoadData(oDataRow);
						int nTemp=oLottery.UserGrpPnlAcctsID+1;
						oLottery.UserGrpPnlAcctsID = nTemp;
				
						CDatabaseManager.GetInstance().SetRecord(DataType.ID_LOTTERY, oLottery);
					

						oParams.Add(m_oSelectedAreasHashTable[sAreaName].ToString());
						oParams.Add(sChecked);
						CDatabaseManager.GetInstance().SetRecord(DataType.ID_TEMP_USERGRP_PNLACTS, oParams);

					}
					else
					{
						oParams.Add(m_oSelectedAreasHashTable[sAreaName].ToString());
						oParams.Add(sUncheck);
						CDatabaseManager.GetInstance().SetRecord(DataType.ID_TEMP_USERGRP_PNLACTS, oParams);

					}
				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}
			}

			/// <summary>
			/// Fills the schedule list with the group's staged schedules, then checks the ones
			/// linked to the selected area on the current panel. For example, if Day and Night are
			/// staged and only Night is linked to Area 2, selecting Area 2 checks only Night.
			/// </summary>
			private void clbSelectedAreas_SelectedIndexChanged_1(object sender, System.EventArgs e)
			{
				try
				{
					// Clearing the list also clears its selection, so the SetItemCheckState calls
					// below reach clbSchedules_ItemCheck with no selected item and write nothing.
					this.clbSchedules.Items.Clear();
					DataTable oScheduleDataTable = null;
					if (this.clbSelectedAreas.SelectedItem ==null)
						return;
					string sTemp = "Schedule.Name, Schedule.SkdID FROM Schedule " +
										"WHERE SkdId In (SELECT DISTINCT Temp_UserGrp_Skd.SkdId FROM Temp_UserGrp_Skd " +
										"WHERE Temp_UserGrp_Skd.UserGrpId=" + m_iUserGroupID.ToString() + ")" +
										" AND Schedule.EntId=" + m_iEntID.ToString() + ";";
					oScheduleDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_PANEL_AREA_TEMP, ConditionType.CONDITION_NONE, sTemp);
					
					SScheduleData    oScheduleData;
					foreach (DataRow oDataRow in oScheduleDataTable.Rows)
					{
					oScheduleData.nSkdId = (int)oDataRow["SkdId"];
					oScheduleData.sScheduleName =oDataRow["Name"].ToString();
					this.clbSchedules.Items.Add(oScheduleData);
					}

					int nAreaLength=m_oResourceManger.GetResourceString("ENT_UGDV_15","Area").Length+1;
					
					// The area number is found by cutting the prefix from the selected item; it is
					// then matched against the AreaNumber of the staging rows.
					string sAreaName = this.clbSelectedAreas.SelectedItem.ToString().Remove(0, nAreaLength);
					sTemp = "Name FROM Schedule WHERE SkdId In (SELECT SkdId FROM Temp_UserGrp_PnlActs_Skd " +
										"WHERE UsergrpPnlAcctsId In (SELECT UsergrpPnlAcctsId FROM Temp_UserGrp_PnlActs " +
										"WHERE PanelID In (SELECT GUID FROM Panel WHERE Panel.Name='"+ this.cboPanelName.SelectedItem.ToString().Replace("'", "''")+ "'"
										+" AND Panel.EntId="+ m_iEntID.ToString()+ ") AND Temp_UserGrp_PnlActs.AreaNumber='" + sAreaName.Replace("'", "''") + "'"
										+ " AND Temp_UserGrp_PnlActs.UserGrpId=" + m_iUserGroupID.ToString()+ " ))";
					
					DataTable oTempDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.ID_PANEL_AREA_TEMP, ConditionType.CONDITION_NONE, sTemp);
					// Each schedule item's display text is compared with each linked name. An item
					// is checked on a match; when no rows come back, items stay unchecked.
					for (int i = 0; i < this.clbSchedules.Items.Count; i++)
					{
						for (int j = 0; j < oTempDataTable.Rows.Count; j++)
						{
							DataRow oTemptempDataRow = oTempDataTable.Rows[j];
							
							if (this.clbSchedules.Items[i].ToString() == oTemptempDataRow["Name"].ToString())
							{
								this.clbSchedules.SetItemCheckState(i, CheckState.Checked);
								break;
							}
							else
							{
								this.clbSchedules.SetItemCheckState(i, CheckState.Unchecked);
							}
						}
					}
				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}
			}

			/// <summary>
			/// Links or unlinks the selected schedule and the selected area in the staging records.
			/// A check inserts the pair (area staging ID, schedule ID) and an uncheck deletes it.
			/// </summary>
			private void clbSchedules_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
			{
				try
				{
					System.Collections.ArrayList oParams=new System.Collections.ArrayList();
					if (this.clbSchedules.SelectedItem == null)
						return;
					SScheduleData    SSchedule =(SScheduleData)this.clbSchedules.SelectedItem;
					int nAreaLength=m_oResourceManger.GetResourceString("ENT_UGDV_15","Area").Length+1;
					// If the selected area has no map entry, the indexer returns null and ToString
					// throws; the catch below reports it.
					oParams.Add(m_oSelectedAreasHashTable[this.clbSelectedAreas.SelectedItem.ToString().Substring(nAreaLength)].ToString());
					oParams.Add(SSchedule.nSkdId.ToString());					
					
					if (e.NewValue == CheckState.Checked)
					{
						CDatabaseManager.GetInstance().InsertRecord(DataType.ID_TEMP_USERGRP_PNLACTS_SKD, oParams);
					}
					else 
					{
						oParams.Clear();
						oParams.Add(m_oSelectedAreasHashTable[this.clbSelectedAreas.SelectedItem.ToString().Substring(nAreaLength)].ToString());
						oParams.Add(SSchedule.nSkdId.ToString());					
						
						CDatabaseManager.GetInstance().DeleteRecord(DataType.ID_TEMP_USERGRP_PNLACTS_SKD, oParams);
					}
				}
				catch (Exception e1)
				{
					CErrorLog.GetInstance().ShowMessage(e1);
				}
			}

			/// <summary>
			/// Each help handler sets this control's help to a keyword-index entry for the tab's
			/// topic, using a localized keyword.
			/// </summary>
			private void tbpUserGroup_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
			{
				CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this,HelpNavigator.KeywordIndex);
				CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_39", "To create a UserGroup"));
			}

			private void tbpSchedules_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
			{
				CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this,HelpNavigator.KeywordIndex);
				CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_51", "UserGroup-Schedules Relation"));
			}

			private void tbpAccessAreas_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
			{
				CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this,HelpNavigator.KeywordIndex);
				CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_52", "UserGroup-Access Areas Relation"));
			}
		#endregion
		#region Properties
			public int EntID
			{
				get{return m_iEntID;}
				set{m_iEntID= value;}
			}
			public int UserGroupID
			{
				get{return m_iUserGroupID;}
				set{m_iUserGroupID = value;}
			}
			public bool Saved
			{
				get{return m_bSavedStatus;}
				set{m_bSavedStatus = value;}
			}
			/// <summary>
			/// Must be set before FillAvailableData, FillUserGroupsData, ShowEditableControls and
			/// DisplayDialog run, since each of them branches on it.
			/// </summary>
			public bool Newentry
			{
				get{return m_bNewentry;}
				set{m_bNewentry=value;}
			}

			/// <summary>
			/// Must be set before FillUserGroupsData or Save runs, since both read or write this
			/// node.
			/// </summary>
			public System.Windows.Forms.TreeNode HostNode
			{
				get{return m_oTreeNode;}
				set{m_oTreeNode=value;}
			}
			
			/// <summary>
			/// The getter returns the record that Save builds. The setter makes the given record
			/// the baseline, copies its enterprise and group IDs, and puts its fields on screen.
			/// </summary>
			public object Data
			{
				get
				{
					return m_oEditUserGroupData;
				}
				set
				{
					m_oRevertUserGroupData = (CUserGroupData)value;
					m_iEntID = m_oRevertUserGroupData.EntID;
					m_iUserGroupID = m_oRevertUserGroupData.UserGroupID;
					this.PopulateScreenWithData();
				}
			}
		#endregion
	}
}
