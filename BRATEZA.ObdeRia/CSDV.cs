/*
 * Provides a WinForms user control for viewing, editing and creating one schedule: a name, a
 * description, a start and end time for each weekday with a day-of-week bit mask, and the holidays
 * linked to the schedule. Two schedule objects are kept: m_oRevertScheduleData holds the values
 * last loaded or saved and is what the screen shows, while m_oEditScheduleData collects the user's
 * input when Save runs. The host sets HostNode and Newentry, loads data through FillScheduleData
 * and FillAvailableHolidayData, then calls DisplayDialog. Edit unlocks the controls, Apply
 * validates and writes the schedule and its holiday relations, Revert reloads from the database,
 * and every visibility change drops back to read-only. DisplayDialog must run before validation or
 * help, because it assigns the resource manager they read.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using BRATEZA.DataStorage;
using BRATEZA.GlobalSettings;
using BRATEZA.DataBaseManager;

/*
    FileName						:	CSDV.cs

    Usage							:	To View/Edit/Create a Schedule
*/

namespace BRATEZA.ObdeRia
{
    /// <summary>
    /// Summary description for CSDV.
    /// </summary>
    public class CSDV : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Controls created in InitializeComponent. Each weekday row pairs a check box with a start
        /// and end picker using the custom format "HH:mm", so only the time of day is visible and
        /// editable.
        /// </summary>
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnRevert;
        private System.Windows.Forms.TabControl tbSchedule;
        private System.Windows.Forms.TabPage tbpSchedule;
        private System.Windows.Forms.GroupBox gbDetails;
        private System.Windows.Forms.CheckBox chkboxSunday;
        private System.Windows.Forms.DateTimePicker dtpStartTimeSaturday;
        private System.Windows.Forms.DateTimePicker dtpEndTimeSaturday;
        private System.Windows.Forms.CheckBox chkboxThursday;
        private System.Windows.Forms.DateTimePicker dtpStartTimeWednesday;
        private System.Windows.Forms.DateTimePicker dtpEndTimeWednesday;
        private System.Windows.Forms.CheckBox chkboxFriday;
        private System.Windows.Forms.DateTimePicker dtpStartTimeThursday;
        private System.Windows.Forms.DateTimePicker dtpEndTimeThursday;
        private System.Windows.Forms.CheckBox chkboxSaturday;
        private System.Windows.Forms.DateTimePicker dtpStartTimeFriday;
        private System.Windows.Forms.DateTimePicker dtpEndTimeFriday;
        private System.Windows.Forms.CheckBox chkboxWednesday;
        private System.Windows.Forms.DateTimePicker dtpStartTimeTuesday;
        private System.Windows.Forms.DateTimePicker dtpEndTimeTuesday;
        private System.Windows.Forms.CheckBox chkboxTuesday;
        private System.Windows.Forms.DateTimePicker dtpStartTimeMonday;
        private System.Windows.Forms.DateTimePicker dtpEndTimeMonday;
        private System.Windows.Forms.CheckBox chkboxMonday;
        private System.Windows.Forms.DateTimePicker dtpStartTimeSunday;
        private System.Windows.Forms.DateTimePicker dtpEndTimeSunday;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblDaysOfWeek;
        private System.Windows.Forms.TabPage tbpHolidayList;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblSelectedHolidays;
        private System.Windows.Forms.ListBox lstSelectedHolidays;
        private System.Windows.Forms.Label lblAvailableHolidays;
        private System.Windows.Forms.ListBox lstAvailableHolidays;
        private System.Windows.Forms.Button btnRemove;
        /// <summary>
        /// When checked, the Monday row stands for every day and the other six rows are disabled
        /// (see chkboxSingleTimeSlot_CheckedChanged and EvaluateTimeSequence).
        /// </summary>
        private System.Windows.Forms.CheckBox chkboxSingleTimeSlot;
        private System.Windows.Forms.Button btnClear;
        
        #region CSDV Constructor

        /// <summary>
        /// The enterprise manager passed in is used later to add the tree node after a new schedule
        /// is saved and to cancel a new entry.
        /// </summary>
        public CSDV(CEnterpriseMgmt oEnterpriseMgmt)
        {
            // Saving reference to enterprise management
            m_oEnterpriseMgmt = oEnterpriseMgmt;

            // Required for Windows Form Designer support
            InitializeComponent();

            // Initializing schedule data object
            m_oEditScheduleData = new CScheduleData();
            // Both data objects start empty, so m_oRevertScheduleData.Name stays null until data
            // is loaded; ValidateData relies on this to tell a first save from a rename.
            m_oRevertScheduleData = new CScheduleData(); 
            // The control starts as saved and as an existing entry; the host flips Newentry before
            // showing it for creation.
            m_bSavedStatus = true;
            m_bNewentry = false;
        }

        #endregion


        #region Clean up any resources being used

        /// <summary>
        /// Disposes the designer component container when disposing is true; the base call disposes
        /// the child controls held in Controls.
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


        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.btnEdit = new System.Windows.Forms.Button();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnRevert = new System.Windows.Forms.Button();
			this.tbSchedule = new System.Windows.Forms.TabControl();
			this.tbpSchedule = new System.Windows.Forms.TabPage();
			this.gbDetails = new System.Windows.Forms.GroupBox();
			this.btnClear = new System.Windows.Forms.Button();
			this.chkboxSingleTimeSlot = new System.Windows.Forms.CheckBox();
			this.chkboxSunday = new System.Windows.Forms.CheckBox();
			this.dtpStartTimeSaturday = new System.Windows.Forms.DateTimePicker();
			this.dtpEndTimeSaturday = new System.Windows.Forms.DateTimePicker();
			this.chkboxThursday = new System.Windows.Forms.CheckBox();
			this.dtpStartTimeWednesday = new System.Windows.Forms.DateTimePicker();
			this.dtpEndTimeWednesday = new System.Windows.Forms.DateTimePicker();
			this.chkboxFriday = new System.Windows.Forms.CheckBox();
			this.dtpStartTimeThursday = new System.Windows.Forms.DateTimePicker();
			this.dtpEndTimeThursday = new System.Windows.Forms.DateTimePicker();
			this.chkboxSaturday = new System.Windows.Forms.CheckBox();
			this.dtpStartTimeFriday = new System.Windows.Forms.DateTimePicker();
			this.dtpEndTimeFriday = new System.Windows.Forms.DateTimePicker();
			this.chkboxWednesday = new System.Windows.Forms.CheckBox();
			this.dtpStartTimeTuesday = new System.Windows.Forms.DateTimePicker();
			this.dtpEndTimeTuesday = new System.Windows.Forms.DateTimePicker();
			this.chkboxTuesday = new System.Windows.Forms.CheckBox();
			this.dtpStartTimeMonday = new System.Windows.Forms.DateTimePicker();
			this.dtpEndTimeMonday = new System.Windows.Forms.DateTimePicker();
			this.chkboxMonday = new System.Windows.Forms.CheckBox();
			this.dtpStartTimeSunday = new System.Windows.Forms.DateTimePicker();
			this.dtpEndTimeSunday = new System.Windows.Forms.DateTimePicker();
			this.lblEndTime = new System.Windows.Forms.Label();
			this.lblStartTime = new System.Windows.Forms.Label();
			this.lblDaysOfWeek = new System.Windows.Forms.Label();
			this.tbpHolidayList = new System.Windows.Forms.TabPage();
			this.btnAdd = new System.Windows.Forms.Button();
			this.lblSelectedHolidays = new System.Windows.Forms.Label();
			this.lstSelectedHolidays = new System.Windows.Forms.ListBox();
			this.lblAvailableHolidays = new System.Windows.Forms.Label();
			this.lstAvailableHolidays = new System.Windows.Forms.ListBox();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tbSchedule.SuspendLayout();
			this.tbpSchedule.SuspendLayout();
			this.gbDetails.SuspendLayout();
			this.tbpHolidayList.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(8, 360);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 24);
			this.btnEdit.TabIndex = 31;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// txtDescription
			// 
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.Location = new System.Drawing.Point(128, 32);
			this.txtDescription.MaxLength = 8000;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(240, 40);
			this.txtDescription.TabIndex = 4;
			this.txtDescription.Text = "Text containing description of Schedule";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(128, 8);
			this.txtName.MaxLength = 50;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(240, 20);
			this.txtName.TabIndex = 2;
			this.txtName.Text = "Name of Schedule";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(16, 40);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(104, 24);
			this.lblDescription.TabIndex = 3;
			this.lblDescription.Text = "Description";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(16, 8);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(104, 20);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "Name";
			// 
			// btnApply
			// 
			this.btnApply.Enabled = false;
			this.btnApply.Location = new System.Drawing.Point(312, 360);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 24);
			this.btnApply.TabIndex = 33;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnRevert
			// 
			this.btnRevert.Enabled = false;
			this.btnRevert.Location = new System.Drawing.Point(216, 360);
			this.btnRevert.Name = "btnRevert";
			this.btnRevert.Size = new System.Drawing.Size(75, 24);
			this.btnRevert.TabIndex = 32;
			this.btnRevert.Text = "Revert";
			this.btnRevert.Click += new System.EventHandler(this.btnRevert_Click);
			// 
			// tbSchedule
			// 
			this.tbSchedule.Controls.Add(this.tbpSchedule);
			this.tbSchedule.Controls.Add(this.tbpHolidayList);
			this.tbSchedule.Location = new System.Drawing.Point(8, 8);
			this.tbSchedule.Name = "tbSchedule";
			this.tbSchedule.SelectedIndex = 0;
			this.tbSchedule.Size = new System.Drawing.Size(384, 344);
			this.tbSchedule.TabIndex = 1;
			// 
			// tbpSchedule
			// 
			this.tbpSchedule.Controls.Add(this.gbDetails);
			this.tbpSchedule.Controls.Add(this.lblName);
			this.tbpSchedule.Controls.Add(this.lblDescription);
			this.tbpSchedule.Controls.Add(this.txtName);
			this.tbpSchedule.Controls.Add(this.txtDescription);
			this.tbpSchedule.Location = new System.Drawing.Point(4, 22);
			this.tbpSchedule.Name = "tbpSchedule";
			this.tbpSchedule.Size = new System.Drawing.Size(376, 318);
			this.tbpSchedule.TabIndex = 0;
			this.tbpSchedule.Text = "Schedule";
			this.tbpSchedule.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tbpSchedule_HelpRequested);
			// 
			// gbDetails
			// 
			this.gbDetails.Controls.Add(this.btnClear);
			this.gbDetails.Controls.Add(this.chkboxSingleTimeSlot);
			this.gbDetails.Controls.Add(this.chkboxSunday);
			this.gbDetails.Controls.Add(this.dtpStartTimeSaturday);
			this.gbDetails.Controls.Add(this.dtpEndTimeSaturday);
			this.gbDetails.Controls.Add(this.chkboxThursday);
			this.gbDetails.Controls.Add(this.dtpStartTimeWednesday);
			this.gbDetails.Controls.Add(this.dtpEndTimeWednesday);
			this.gbDetails.Controls.Add(this.chkboxFriday);
			this.gbDetails.Controls.Add(this.dtpStartTimeThursday);
			this.gbDetails.Controls.Add(this.dtpEndTimeThursday);
			this.gbDetails.Controls.Add(this.chkboxSaturday);
			this.gbDetails.Controls.Add(this.dtpStartTimeFriday);
			this.gbDetails.Controls.Add(this.dtpEndTimeFriday);
			this.gbDetails.Controls.Add(this.chkboxWednesday);
			this.gbDetails.Controls.Add(this.dtpStartTimeTuesday);
			this.gbDetails.Controls.Add(this.dtpEndTimeTuesday);
			this.gbDetails.Controls.Add(this.chkboxTuesday);
			this.gbDetails.Controls.Add(this.dtpStartTimeMonday);
			this.gbDetails.Controls.Add(this.dtpEndTimeMonday);
			this.gbDetails.Controls.Add(this.chkboxMonday);
			this.gbDetails.Controls.Add(this.dtpStartTimeSunday);
			this.gbDetails.Controls.Add(this.dtpEndTimeSunday);
			this.gbDetails.Controls.Add(this.lblEndTime);
			this.gbDetails.Controls.Add(this.lblStartTime);
			this.gbDetails.Controls.Add(this.lblDaysOfWeek);
			this.gbDetails.Location = new System.Drawing.Point(0, 72);
			this.gbDetails.Name = "gbDetails";
			this.gbDetails.Size = new System.Drawing.Size(376, 240);
			this.gbDetails.TabIndex = 5;
			this.gbDetails.TabStop = false;
			this.gbDetails.Text = "Details";
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(296, 104);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(64, 24);
			this.btnClear.TabIndex = 30;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// chkboxSingleTimeSlot
			// 
			this.chkboxSingleTimeSlot.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkboxSingleTimeSlot.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkboxSingleTimeSlot.Location = new System.Drawing.Point(288, 24);
			this.chkboxSingleTimeSlot.Name = "chkboxSingleTimeSlot";
			this.chkboxSingleTimeSlot.Size = new System.Drawing.Size(80, 48);
			this.chkboxSingleTimeSlot.TabIndex = 108;
			this.chkboxSingleTimeSlot.Text = "Single Time Slot";
			this.chkboxSingleTimeSlot.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.chkboxSingleTimeSlot.CheckedChanged += new System.EventHandler(this.chkboxSingleTimeSlot_CheckedChanged);
			// 
			// chkboxSunday
			// 
			this.chkboxSunday.Location = new System.Drawing.Point(24, 208);
			this.chkboxSunday.Name = "chkboxSunday";
			this.chkboxSunday.Size = new System.Drawing.Size(48, 24);
			this.chkboxSunday.TabIndex = 27;
			this.chkboxSunday.Text = "&Su";
			// 
			// dtpStartTimeSaturday
			// 
			this.dtpStartTimeSaturday.CustomFormat = "HH:mm";
			this.dtpStartTimeSaturday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStartTimeSaturday.Location = new System.Drawing.Point(112, 184);
			this.dtpStartTimeSaturday.Name = "dtpStartTimeSaturday";
			this.dtpStartTimeSaturday.ShowUpDown = true;
			this.dtpStartTimeSaturday.Size = new System.Drawing.Size(80, 20);
			this.dtpStartTimeSaturday.TabIndex = 25;
			// 
			// dtpEndTimeSaturday
			// 
			this.dtpEndTimeSaturday.CustomFormat = "HH:mm";
			this.dtpEndTimeSaturday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEndTimeSaturday.Location = new System.Drawing.Point(200, 184);
			this.dtpEndTimeSaturday.Name = "dtpEndTimeSaturday";
			this.dtpEndTimeSaturday.ShowUpDown = true;
			this.dtpEndTimeSaturday.Size = new System.Drawing.Size(80, 20);
			this.dtpEndTimeSaturday.TabIndex = 26;
			// 
			// chkboxThursday
			// 
			this.chkboxThursday.Location = new System.Drawing.Point(24, 136);
			this.chkboxThursday.Name = "chkboxThursday";
			this.chkboxThursday.Size = new System.Drawing.Size(48, 24);
			this.chkboxThursday.TabIndex = 18;
			this.chkboxThursday.Text = "&Th";
			// 
			// dtpStartTimeWednesday
			// 
			this.dtpStartTimeWednesday.CustomFormat = "HH:mm";
			this.dtpStartTimeWednesday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStartTimeWednesday.Location = new System.Drawing.Point(112, 112);
			this.dtpStartTimeWednesday.Name = "dtpStartTimeWednesday";
			this.dtpStartTimeWednesday.ShowUpDown = true;
			this.dtpStartTimeWednesday.Size = new System.Drawing.Size(80, 20);
			this.dtpStartTimeWednesday.TabIndex = 16;
			// 
			// dtpEndTimeWednesday
			// 
			this.dtpEndTimeWednesday.CustomFormat = "HH:mm";
			this.dtpEndTimeWednesday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEndTimeWednesday.Location = new System.Drawing.Point(200, 112);
			this.dtpEndTimeWednesday.Name = "dtpEndTimeWednesday";
			this.dtpEndTimeWednesday.ShowUpDown = true;
			this.dtpEndTimeWednesday.Size = new System.Drawing.Size(80, 20);
			this.dtpEndTimeWednesday.TabIndex = 17;
			// 
			// chkboxFriday
			// 
			this.chkboxFriday.Location = new System.Drawing.Point(24, 160);
			this.chkboxFriday.Name = "chkboxFriday";
			this.chkboxFriday.Size = new System.Drawing.Size(48, 24);
			this.chkboxFriday.TabIndex = 21;
			this.chkboxFriday.Text = "&Fr";
			// 
			// dtpStartTimeThursday
			// 
			this.dtpStartTimeThursday.CustomFormat = "HH:mm";
			this.dtpStartTimeThursday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStartTimeThursday.Location = new System.Drawing.Point(112, 136);
			this.dtpStartTimeThursday.Name = "dtpStartTimeThursday";
			this.dtpStartTimeThursday.ShowUpDown = true;
			this.dtpStartTimeThursday.Size = new System.Drawing.Size(80, 20);
			this.dtpStartTimeThursday.TabIndex = 19;
			// 
			// dtpEndTimeThursday
			// 
			this.dtpEndTimeThursday.CustomFormat = "HH:mm";
			this.dtpEndTimeThursday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEndTimeThursday.Location = new System.Drawing.Point(200, 136);
			this.dtpEndTimeThursday.Name = "dtpEndTimeThursday";
			this.dtpEndTimeThursday.ShowUpDown = true;
			this.dtpEndTimeThursday.Size = new System.Drawing.Size(80, 20);
			this.dtpEndTimeThursday.TabIndex = 20;
			// 
			// chkboxSaturday
			// 
			this.chkboxSaturday.Location = new System.Drawing.Point(24, 184);
			this.chkboxSaturday.Name = "chkboxSaturday";
			this.chkboxSaturday.Size = new System.Drawing.Size(48, 24);
			this.chkboxSaturday.TabIndex = 24;
			this.chkboxSaturday.Text = "&Sa";
			// 
			// dtpStartTimeFriday
			// 
			this.dtpStartTimeFriday.CustomFormat = "HH:mm";
			this.dtpStartTimeFriday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStartTimeFriday.Location = new System.Drawing.Point(112, 160);
			this.dtpStartTimeFriday.Name = "dtpStartTimeFriday";
			this.dtpStartTimeFriday.ShowUpDown = true;
			this.dtpStartTimeFriday.Size = new System.Drawing.Size(80, 20);
			this.dtpStartTimeFriday.TabIndex = 22;
			// 
			// dtpEndTimeFriday
			// 
			this.dtpEndTimeFriday.CustomFormat = "HH:mm";
			this.dtpEndTimeFriday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEndTimeFriday.Location = new System.Drawing.Point(200, 160);
			this.dtpEndTimeFriday.Name = "dtpEndTimeFriday";
			this.dtpEndTimeFriday.ShowUpDown = true;
			this.dtpEndTimeFriday.Size = new System.Drawing.Size(80, 20);
			this.dtpEndTimeFriday.TabIndex = 23;
			// 
			// chkboxWednesday
			// 
			this.chkboxWednesday.Location = new System.Drawing.Point(24, 112);
			this.chkboxWednesday.Name = "chkboxWednesday";
			this.chkboxWednesday.Size = new System.Drawing.Size(48, 24);
			this.chkboxWednesday.TabIndex = 15;
			this.chkboxWednesday.Text = "&We";
			// 
			// dtpStartTimeTuesday
			// 
			this.dtpStartTimeTuesday.CustomFormat = "HH:mm";
			this.dtpStartTimeTuesday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStartTimeTuesday.Location = new System.Drawing.Point(112, 88);
			this.dtpStartTimeTuesday.Name = "dtpStartTimeTuesday";
			this.dtpStartTimeTuesday.ShowUpDown = true;
			this.dtpStartTimeTuesday.Size = new System.Drawing.Size(80, 20);
			this.dtpStartTimeTuesday.TabIndex = 13;
			// 
			// dtpEndTimeTuesday
			// 
			this.dtpEndTimeTuesday.CustomFormat = "HH:mm";
			this.dtpEndTimeTuesday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEndTimeTuesday.Location = new System.Drawing.Point(200, 88);
			this.dtpEndTimeTuesday.Name = "dtpEndTimeTuesday";
			this.dtpEndTimeTuesday.ShowUpDown = true;
			this.dtpEndTimeTuesday.Size = new System.Drawing.Size(80, 20);
			this.dtpEndTimeTuesday.TabIndex = 14;
			// 
			// chkboxTuesday
			// 
			this.chkboxTuesday.Location = new System.Drawing.Point(24, 88);
			this.chkboxTuesday.Name = "chkboxTuesday";
			this.chkboxTuesday.Size = new System.Drawing.Size(48, 24);
			this.chkboxTuesday.TabIndex = 12;
			this.chkboxTuesday.Text = "&Tu";
			// 
			// dtpStartTimeMonday
			// 
			this.dtpStartTimeMonday.CustomFormat = "HH:mm";
			this.dtpStartTimeMonday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStartTimeMonday.Location = new System.Drawing.Point(112, 64);
			this.dtpStartTimeMonday.Name = "dtpStartTimeMonday";
			this.dtpStartTimeMonday.ShowUpDown = true;
			this.dtpStartTimeMonday.Size = new System.Drawing.Size(80, 20);
			this.dtpStartTimeMonday.TabIndex = 10;
			// 
			// dtpEndTimeMonday
			// 
			this.dtpEndTimeMonday.CustomFormat = "HH:mm";
			this.dtpEndTimeMonday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEndTimeMonday.Location = new System.Drawing.Point(200, 64);
			this.dtpEndTimeMonday.Name = "dtpEndTimeMonday";
			this.dtpEndTimeMonday.ShowUpDown = true;
			this.dtpEndTimeMonday.Size = new System.Drawing.Size(80, 20);
			this.dtpEndTimeMonday.TabIndex = 11;
			// 
			// chkboxMonday
			// 
			this.chkboxMonday.Location = new System.Drawing.Point(24, 64);
			this.chkboxMonday.Name = "chkboxMonday";
			this.chkboxMonday.Size = new System.Drawing.Size(48, 24);
			this.chkboxMonday.TabIndex = 9;
			this.chkboxMonday.Text = "&Mo";
			// 
			// dtpStartTimeSunday
			// 
			this.dtpStartTimeSunday.CustomFormat = "HH:mm";
			this.dtpStartTimeSunday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpStartTimeSunday.Location = new System.Drawing.Point(112, 208);
			this.dtpStartTimeSunday.Name = "dtpStartTimeSunday";
			this.dtpStartTimeSunday.ShowUpDown = true;
			this.dtpStartTimeSunday.Size = new System.Drawing.Size(80, 20);
			this.dtpStartTimeSunday.TabIndex = 28;
			// 
			// dtpEndTimeSunday
			// 
			this.dtpEndTimeSunday.CustomFormat = "HH:mm";
			this.dtpEndTimeSunday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpEndTimeSunday.Location = new System.Drawing.Point(200, 208);
			this.dtpEndTimeSunday.Name = "dtpEndTimeSunday";
			this.dtpEndTimeSunday.ShowUpDown = true;
			this.dtpEndTimeSunday.Size = new System.Drawing.Size(80, 20);
			this.dtpEndTimeSunday.TabIndex = 29;
			// 
			// lblEndTime
			// 
			this.lblEndTime.Location = new System.Drawing.Point(200, 24);
			this.lblEndTime.Name = "lblEndTime";
			this.lblEndTime.Size = new System.Drawing.Size(80, 32);
			this.lblEndTime.TabIndex = 8;
			this.lblEndTime.Text = "End Time";
			this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblStartTime
			// 
			this.lblStartTime.Location = new System.Drawing.Point(112, 24);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.Size = new System.Drawing.Size(80, 32);
			this.lblStartTime.TabIndex = 7;
			this.lblStartTime.Text = "Start Time";
			this.lblStartTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblDaysOfWeek
			// 
			this.lblDaysOfWeek.Location = new System.Drawing.Point(8, 24);
			this.lblDaysOfWeek.Name = "lblDaysOfWeek";
			this.lblDaysOfWeek.Size = new System.Drawing.Size(96, 32);
			this.lblDaysOfWeek.TabIndex = 6;
			this.lblDaysOfWeek.Text = "Days of the Week";
			this.lblDaysOfWeek.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tbpHolidayList
			// 
			this.tbpHolidayList.Controls.Add(this.btnAdd);
			this.tbpHolidayList.Controls.Add(this.lblSelectedHolidays);
			this.tbpHolidayList.Controls.Add(this.lstSelectedHolidays);
			this.tbpHolidayList.Controls.Add(this.lblAvailableHolidays);
			this.tbpHolidayList.Controls.Add(this.lstAvailableHolidays);
			this.tbpHolidayList.Controls.Add(this.btnRemove);
			this.tbpHolidayList.Location = new System.Drawing.Point(4, 22);
			this.tbpHolidayList.Name = "tbpHolidayList";
			this.tbpHolidayList.Size = new System.Drawing.Size(376, 318);
			this.tbpHolidayList.TabIndex = 1;
			this.tbpHolidayList.Text = "Holiday List";
			this.tbpHolidayList.Visible = false;
			this.tbpHolidayList.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.tbpHolidayList_HelpRequested);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(160, 72);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(48, 20);
			this.btnAdd.TabIndex = 3;
			this.btnAdd.Text = ">>>";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// lblSelectedHolidays
			// 
			this.lblSelectedHolidays.Location = new System.Drawing.Point(216, 16);
			this.lblSelectedHolidays.Name = "lblSelectedHolidays";
			this.lblSelectedHolidays.Size = new System.Drawing.Size(150, 23);
			this.lblSelectedHolidays.TabIndex = 3;
			this.lblSelectedHolidays.Text = "Selected Holidays";
			// 
			// lstSelectedHolidays
			// 
			this.lstSelectedHolidays.HorizontalScrollbar = true;
			this.lstSelectedHolidays.Items.AddRange(new object[] {
																	 "Thanks Giving",
																	 "Ganesha Fest"});
			this.lstSelectedHolidays.Location = new System.Drawing.Point(216, 40);
			this.lstSelectedHolidays.Name = "lstSelectedHolidays";
			this.lstSelectedHolidays.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstSelectedHolidays.Size = new System.Drawing.Size(150, 251);
			this.lstSelectedHolidays.TabIndex = 5;
			this.lstSelectedHolidays.DoubleClick += new System.EventHandler(this.lstSelectedHolidays_DoubleClick);
			// 
			// lblAvailableHolidays
			// 
			this.lblAvailableHolidays.Location = new System.Drawing.Point(8, 16);
			this.lblAvailableHolidays.Name = "lblAvailableHolidays";
			this.lblAvailableHolidays.Size = new System.Drawing.Size(144, 23);
			this.lblAvailableHolidays.TabIndex = 1;
			this.lblAvailableHolidays.Text = "Available Holidays";
			// 
			// lstAvailableHolidays
			// 
			this.lstAvailableHolidays.HorizontalScrollbar = true;
			this.lstAvailableHolidays.Items.AddRange(new object[] {
																	  "Christmas",
																	  "Good Friday",
																	  "New Year"});
			this.lstAvailableHolidays.Location = new System.Drawing.Point(8, 40);
			this.lstAvailableHolidays.Name = "lstAvailableHolidays";
			this.lstAvailableHolidays.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstAvailableHolidays.Size = new System.Drawing.Size(144, 251);
			this.lstAvailableHolidays.TabIndex = 2;
			this.lstAvailableHolidays.DoubleClick += new System.EventHandler(this.lstAvailableHolidays_DoubleClick);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(160, 104);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(48, 20);
			this.btnRemove.TabIndex = 4;
			this.btnRemove.Text = "<<<";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(216, 360);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 32;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// CSDV
			// 
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tbSchedule);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnRevert);
			this.Name = "CSDV";
			this.Size = new System.Drawing.Size(400, 384);
			this.VisibleChanged += new System.EventHandler(this.CSDV_VisibleChanged);
			this.tbSchedule.ResumeLayout(false);
			this.tbpSchedule.ResumeLayout(false);
			this.gbDetails.ResumeLayout(false);
			this.tbpHolidayList.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        

        #endregion


        #region UI Settings

        // Method to set controls to edit stage
        private void EnableControlsOnEdit()
        {
            // Setting context
            m_bSavedStatus = false;

            // Enabling all controls
            this.txtName.ReadOnly = false;
            // Opens the two text boxes and the buttons that can only be used while editing. Saved
            // was set false just above, which is how the host can tell there are pending changes.
            this.txtDescription.ReadOnly = false;
            this.btnRevert.Enabled = true;
            this.btnApply.Enabled = true;
            // Enabling the group box re-enables the day rows it contains, but any row a checked
            // Single Time Slot disabled individually stays disabled.
            this.gbDetails.Enabled = true;
            this.btnAdd.Enabled = true;            
            this.btnRemove.Enabled = true;
            // Edit is turned off while editing, so the only ways out of edit mode are Apply,
            // Revert or Cancel.
            this.btnEdit.Enabled = false;
        }


        // Method to disable controls
        private void DisableControlsExceptEdit()
        {
            // Making text boxes read only
            this.txtName.ReadOnly = true;
            // Read-only text boxes keep their text visible while blocking input, unlike disabling
            // them.
            this.txtDescription.ReadOnly = true;
            
            // Clearing undo buffer, so that Escape key will not change the displayed contents
            this.txtName.ClearUndo();
            this.txtDescription.ClearUndo();

            // Disabling buttons
            this.btnRevert.Enabled = false;
            this.btnApply.Enabled = false;

            // Disabling the group box locks every day check box and time picker together with
            // Clear and Single Time Slot in one step.
            this.gbDetails.Enabled = false;
            this.btnAdd.Enabled = false;
            this.btnRemove.Enabled = false;

            // Enabling button
            this.btnEdit.Enabled = true;                
        }


        // Method to show editable controls
        public void ShowEditableControls()
        {                 
            // Setting context
            EnableControlsOnEdit(); 

            // Clearing screen
            if (m_bNewentry)
            {
                // For a new entry the revert copy is replaced with an empty object, so its Name is
                // null and ValidateData always runs the duplicate check. Revert is turned off
                // because there is nothing saved to go back to.
                m_oRevertScheduleData = new CScheduleData(); 
                this.txtName.Text = "";
                this.txtDescription.Text = "";
                this.btnRevert.Enabled = false;              
            }
        }

        #endregion

        
        #region CSDV Event Handlers

        // On UserControl visibility
        private void CSDV_VisibleChanged(object sender, System.EventArgs e)
        {
            // VisibleChanged fires on both show and hide, and each time the control returns to
            // read-only. A call to ShowEditableControls made before the control becomes visible is
            // therefore undone when this event fires.
            try
            {                        
                DisableControlsExceptEdit();
            }                                    
            catch (Exception exp)
            {
                CErrorLog.GetInstance().ShowMessage(exp);
            }
        }


        // On btnEdit click
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // Only unlocks the controls; the values on screen are left as they are and become the
            // starting point of the edit.
            try
            {             
                EnableControlsOnEdit();
            }                                    
            catch (Exception exp)
            {
                CErrorLog.GetInstance().ShowMessage(exp);
            }
        }


        // On clicking btnRevert
        // Note: To be called only when editing
        private void btnRevert_Click(object sender, System.EventArgs e)
        {
            // First redisplays the revert copy. FillScheduleData then clears the rows and, for an
            // existing entry, reloads the record and its holiday links from the database;
            // assigning Data there repaints the screen again. Finally the available list is
            // rebuilt so both lists stay disjoint.
            try
            {
                // Displaying values saved in data object
                PopulateScreenWithData();

                // Displaying schedule data from database
                FillScheduleData(m_oRevertScheduleData.ScheduleID);          

                // Displaying holiday data from database
                FillAvailableHolidayData();  

                // Setting context 
                Saved = true; 
                // Saved is set before leaving edit mode so the host sees no pending changes once
                // the screen matches the database again.
                DisableControlsExceptEdit();   
     
            }                                    
            catch (Exception exp)
            {
                CErrorLog.GetInstance().ShowMessage(exp);
            }
        }


        // On clicking btnApply
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Save's bool result is not needed here, because ValidateData has already shown
                // its own message when it returns false.
                Save();
            }                                    
            catch (Exception exp)
            {
                CErrorLog.GetInstance().ShowMessage(exp);
            }
        }


        // Function to save data
        public bool Save()
        {
            // On invalid input nothing is written and the control stays in edit mode.
            if (!ValidateData())
            {
                return false;
            } 
        
            // Filling schedule data from user input
            this.txtName.Text = this.txtName.Text.Trim();
            this.txtDescription.Text = this.txtDescription.Text.Trim();
            m_oEditScheduleData.Name = this.txtName.Text;
            m_oEditScheduleData.Description = this.txtDescription.Text;
            // m_iEntID comes from the Data setter, from the EntID property, or from the tree in
            // FillScheduleData.
            m_oEditScheduleData.EntID = m_iEntID; 
            m_oEditScheduleData.SingleSlot = chkboxSingleTimeSlot.Checked;            

            // Setting the Day of Week value
            EvaluateTimeSequence();
        
            // Inserting into database if new entry
            if (m_bNewentry)
            {
                // A new ID comes from a counter: the first row of the EsolNet table is loaded into
                // a CLottery, its ScheduleID is raised by one and written back, and that value
                // becomes the schedule's ID. For example, a stored counter of 41 gives the
                // schedule ID 42 and leaves 42 stored. If the table has no row, Rows[0] throws and
                // the exception reaches the caller.
                DataTable oData = CDatabaseManager.GetInstance().GetDataTable(TableType.EsolNet);
                DataRow dr = oData.Rows[0];
                CLottery oLottery = CLottery.Create();                              
                oLottery.LoadData(dr);
                int iLotID = oLottery.ScheduleID + 1;
                oLottery.ScheduleID = iLotID;
                m_oEditScheduleData.ScheduleID = iLotID;
                CDatabaseManager.GetInstance().SetRecord(DataType.ESolNet, oLottery);
                CDatabaseManager.GetInstance().InsertRecord(DataType.Schedule, m_oEditScheduleData);

                // The host node's Tag and m_iScheduleID take the new ID before
                // UpdateScheduleRelations runs, because that method and FillScheduleData key the
                // relation rows on these values.
                m_oTreeNode.Tag = m_oEditScheduleData.ScheduleID;
                m_iEntID = m_oEditScheduleData.EntID;
                m_iScheduleID = m_oEditScheduleData.ScheduleID;  
                // Setting treenode text
                m_oTreeNode.Text = m_oEditScheduleData.Name;
                // From here on the schedule counts as existing: FillAvailableHolidayData then
                // leaves out linked holidays, and DisplayDialog shows Revert instead of Cancel.
                m_bNewentry = false;

                // Adding the new schedule to the tree
                m_oEnterpriseMgmt.AddNewTreeNode(this.HostNode);
            }
            else // Update the database
            {                    
                // The screen carries no ID, so the ID of the loaded record is copied onto the edit
                // object before the update.
                m_oEditScheduleData.ScheduleID = m_oRevertScheduleData.ScheduleID;                
                
                // Setting treenode text
                m_oTreeNode.Text = m_oEditScheduleData.Name;

                CDatabaseManager.GetInstance().SetRecord(DataType.Schedule, m_oEditScheduleData);
            }            

            // The order below matters. The edit object becomes the revert copy, the relations are
            // rewritten using m_iScheduleID, and the screen is repainted from the saved values.
            DisableControlsExceptEdit();

            // Now editing is over
            m_oRevertScheduleData = m_oEditScheduleData; 
            m_bSavedStatus = true;

            // Updating Holiday relation
            UpdateScheduleRelations();

            // Repainting also resets the day check boxes from the saved mask. In single-slot mode,
            // for example, all seven boxes show Monday's state.
            PopulateScreenWithData();
            // The entry now exists, so Cancel gives way to Revert in the shared button position.
            this.btnCancel.Visible = false;
            this.btnRevert.Visible = true; 

            return true;           
        }


        // Function to validate data
        private bool ValidateData()
        {
            // Returns true only if every check passes. Each failure, including the deliberate
            // throws below, is shown by the catch block and turned into false.
            bool bValidData = false;;
            try
            {
                // ConvertSpecialChars runs first and its result replaces the box text, so the
                // checks and the later save both use the converted name.
                this.txtName.Text = CUtility.ConvertSpecialChars(this.txtName.Text);
                if (this.txtName.Text.Trim() == "")
                {
                    throw (new Exception(m_oResourceManger.GetResourceString("R5M_EXCEPTION_5"
                                                                             , "All the required fields are not entered.")));
                }

                // The duplicate key is the trimmed name plus the enterprise ID, so the same name
                // may exist under different enterprises.
                ArrayList aNames = new ArrayList();
                aNames.Add(this.txtName.Text.Trim());
                aNames.Add(m_iEntID.ToString());

                // For an existing schedule, the duplicate check runs only when the name changes,
                // compared without regard to case. Renaming "Day" to "DAY" therefore skips it. The
                // code treats a false result from CheckDuplicateRecord as a duplicate.
                if (m_oRevertScheduleData.Name != null)
                { 
                    if (this.txtName.Text.Trim().ToUpper() != m_oRevertScheduleData.Name.ToUpper() &&
                        !CDatabaseManager.GetInstance().CheckDuplicateRecord(TableType.Schedule, aNames))
                    {
                        throw (new Exception(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6"
                                                                                 , "Duplicate entry. The record you are trying to add is already existing.")));
                    }
                }
                else if (!CDatabaseManager.GetInstance().CheckDuplicateRecord(TableType.Schedule, aNames))
                {
                    throw (new Exception(m_oResourceManger.GetResourceString("R5M_EXCEPTION_6", 
                                                                             "Duplicate entry. The record you are trying to add is already existing.")));
                }
                
                bValidData = true;
                return bValidData;
            }                                    
            catch (Exception exp)
            {
                // Callers only ever see the bool; the user has already been shown the message.
                CErrorLog.GetInstance().ShowMessage(exp);
                return bValidData;
            }
        }


        // Function to fill the time sequence in the data object
        private void EvaluateTimeSequence()
        {

            // Monday's times are always read from Monday's own pickers, whatever the mode.
            m_oEditScheduleData.MondayStartTime = this.dtpStartTimeMonday.Value;
            m_oEditScheduleData.MondayEndTime = this.dtpEndTimeMonday.Value;

            // Mask bits: Sunday 0x01, Monday 0x02, Tuesday 0x04, Wednesday 0x08, Thursday 0x10,
            // Friday 0x20, Saturday 0x40. In single-slot mode Monday's box decides all of them:
            // unchecked gives 0x00, checked sets all seven day bits.
            if (this.chkboxSingleTimeSlot.Checked)
            {                
                if (!this.chkboxMonday.Checked)
                {
                    m_bDayOfWeek = 0x00;
                }
                else
                {
                    m_bDayOfWeek |= 0x7F;
                }    

                // Every other day takes Monday's times, because their own pickers are disabled in
                // this mode.
                m_oEditScheduleData.TuesdayStartTime = this.dtpStartTimeMonday.Value;
                m_oEditScheduleData.TuesdayEndTime = this.dtpEndTimeMonday.Value;
                m_oEditScheduleData.WednesdayStartTime = this.dtpStartTimeMonday.Value;
                m_oEditScheduleData.WednesdayEndTime = this.dtpEndTimeMonday.Value;
                m_oEditScheduleData.ThursdayStartTime = this.dtpStartTimeMonday.Value;
                m_oEditScheduleData.ThursdayEndTime = this.dtpEndTimeMonday.Value;
                m_oEditScheduleData.FridayStartTime = this.dtpStartTimeMonday.Value;
                m_oEditScheduleData.FridayEndTime = this.dtpEndTimeMonday.Value;
                m_oEditScheduleData.SaturdayStartTime = this.dtpStartTimeMonday.Value;
                m_oEditScheduleData.SaturdayEndTime = this.dtpEndTimeMonday.Value;
                m_oEditScheduleData.SundayStartTime = this.dtpStartTimeMonday.Value;
                m_oEditScheduleData.SundayEndTime = this.dtpEndTimeMonday.Value;               
            }
            else
            {
                // Otherwise each day bit is cleared with an AND mask or set with an OR, so bits 0
                // to 6 end up matching the boxes whatever their earlier value was. For example,
                // starting from 0x7F with only Monday and Friday checked gives 0x22.
                if (!this.chkboxMonday.Checked)
                {
                    m_bDayOfWeek &= (byte)0xFD;
                }
                else
                {
                    m_bDayOfWeek |= (byte)0x02;
                }

                if (!this.chkboxTuesday.Checked)
                {
                    m_bDayOfWeek &= (byte)0xFB;
                }
                else
                {
                    m_bDayOfWeek |= (byte)0x04;
                }

                if (!this.chkboxWednesday.Checked)
                {
                    m_bDayOfWeek &= (byte)0xF7;
                }
                else
                {
                    m_bDayOfWeek |= (byte)0x08;
                }

                if (!this.chkboxThursday.Checked)
                {
                    m_bDayOfWeek &= (byte)0xEF;
                }
                else
                {
                    m_bDayOfWeek |= (byte)0x10;
                }

                if (!this.chkboxFriday.Checked)
                {
                    m_bDayOfWeek &= (byte)0xDF;
                }
                else
                {
                    m_bDayOfWeek |= (byte)0x20;
                }

                if (!this.chkboxSaturday.Checked)
                {
                    m_bDayOfWeek &= (byte)0xBF;
                }
                else
                {
                    m_bDayOfWeek |= (byte)0x40;
                }

                // Sunday
                if (!this.chkboxSunday.Checked)
                {
                    m_bDayOfWeek &= (byte)0xFE;
                }
                else
                {
                    m_bDayOfWeek |= (byte)0x01;
                }

                // Each day stores the times from its own pickers even when its box is unchecked,
                // so unchecked days still carry times.
                m_oEditScheduleData.TuesdayStartTime = this.dtpStartTimeTuesday.Value;
                m_oEditScheduleData.TuesdayEndTime = this.dtpEndTimeTuesday.Value;
                m_oEditScheduleData.WednesdayStartTime = this.dtpStartTimeWednesday.Value;
                m_oEditScheduleData.WednesdayEndTime = this.dtpEndTimeWednesday.Value;
                m_oEditScheduleData.ThursdayStartTime = this.dtpStartTimeThursday.Value;
                m_oEditScheduleData.ThursdayEndTime = this.dtpEndTimeThursday.Value;
                m_oEditScheduleData.FridayStartTime = this.dtpStartTimeFriday.Value;
                m_oEditScheduleData.FridayEndTime = this.dtpEndTimeFriday.Value;
                m_oEditScheduleData.SaturdayStartTime = this.dtpStartTimeSaturday.Value;
                m_oEditScheduleData.SaturdayEndTime = this.dtpEndTimeSaturday.Value;
                m_oEditScheduleData.SundayStartTime = this.dtpStartTimeSunday.Value;
                m_oEditScheduleData.SundayEndTime = this.dtpEndTimeSunday.Value;                
            }

            // Saving date of week flag
            m_oEditScheduleData.DayOfWeek = m_bDayOfWeek;
        }


        // Function to update relation entries
        private void UpdateScheduleRelations()
        {
            // The relation rows for this schedule are rebuilt from scratch: every row for
            // m_iScheduleID is deleted, then one is inserted for each name in the Selected list.
            // An empty list therefore leaves the schedule with no holidays. aRow first holds the
            // schedule ID for the delete, then is cleared for each holiday to hold the holiday ID
            // and the schedule ID.
            ArrayList aRow = new ArrayList();
            aRow.Add(m_iScheduleID.ToString());

            CDatabaseManager.GetInstance().DeleteRecord(DataType.Skd_Hol_Rel, aRow);

            foreach (Object oName in this.lstSelectedHolidays.Items)
            {
                // The holiday ID is looked up by its displayed name within the enterprise. Quotes
                // in the name are doubled to keep the SQL literal intact.
                CHolidayData oHolidayData
                    = (CHolidayData)CDatabaseManager.GetInstance().GetRecord(DataType.Holiday, "WHERE Name= '" + oName.ToString().Replace("'", "''") + 
                                                                                                "' AND EntId = " + m_iEntID.ToString());
               
                aRow.Clear();
                aRow.Add(oHolidayData.HolidayID.ToString());
                aRow.Add(m_iScheduleID.ToString());

                CDatabaseManager.GetInstance().InsertRecord(DataType.Skd_Hol_Rel, aRow);
            }
        }


        // Function to populate screen with data
        private void PopulateScreenWithData()
        {
            // The screen is always filled from the revert copy, not the edit copy. The mask is
            // copied into m_bDayOfWeek so the next EvaluateTimeSequence starts from the saved
            // bits.
            this.txtName.Text = m_oRevertScheduleData.Name;
            this.txtDescription.Text = m_oRevertScheduleData.Description;
            m_bDayOfWeek = m_oRevertScheduleData.DayOfWeek;
          
            // Setting Days of Week Check-boxes
            // Check-boxes for Monday is always enabled
            // Monday
            if ((m_bDayOfWeek & 0x02) != 0)
            {
                this.chkboxMonday.Checked = true;
            }
            else
            {
                this.chkboxMonday.Checked = false;
            }
            
            // DateTimePicker throws if a value lies outside its MinDate to MaxDate range, so
            // stored times must be valid dates.
            this.dtpStartTimeMonday.Value = m_oRevertScheduleData.MondayStartTime;
            this.dtpEndTimeMonday.Value = m_oRevertScheduleData.MondayEndTime;

            // Tuesday
            if ((m_bDayOfWeek & 0x04) != 0)
            {
                this.chkboxTuesday.Checked = true;
            }
            else
            {
                this.chkboxTuesday.Checked = false;
            }
            this.dtpStartTimeTuesday.Value = m_oRevertScheduleData.TuesdayStartTime;
            this.dtpEndTimeTuesday.Value = m_oRevertScheduleData.TuesdayEndTime;

            // Wednesday
            if ((m_bDayOfWeek & 0x08) != 0)
            {
                this.chkboxWednesday.Checked = true;
            }
            else
            {
                this.chkboxWednesday.Checked = false;
            }
            this.dtpStartTimeWednesday.Value = m_oRevertScheduleData.WednesdayStartTime;
            this.dtpEndTimeWednesday.Value = m_oRevertScheduleData.WednesdayEndTime;

            // Thursday
            if ((m_bDayOfWeek & 0x10) != 0)
            {
                this.chkboxThursday.Checked = true;
            }
            else
            {
                this.chkboxThursday.Checked = false;
            }
            this.dtpStartTimeThursday.Value = m_oRevertScheduleData.ThursdayStartTime;
            this.dtpEndTimeThursday.Value = m_oRevertScheduleData.ThursdayEndTime;

            // Friday
            if ((m_bDayOfWeek & 0x20) != 0)
            {
                this.chkboxFriday.Checked = true;
            }
            else
            {
                this.chkboxFriday.Checked = false;
            }
            this.dtpStartTimeFriday.Value = m_oRevertScheduleData.FridayStartTime;
            this.dtpEndTimeFriday.Value = m_oRevertScheduleData.FridayEndTime;

            // Saturday
            if ((m_bDayOfWeek & 0x40) != 0)
            {
                this.chkboxSaturday.Checked = true;
            }
            else
            {
                this.chkboxSaturday.Checked = false;
            }
            this.dtpStartTimeSaturday.Value = m_oRevertScheduleData.SaturdayStartTime;
            this.dtpEndTimeSaturday.Value = m_oRevertScheduleData.SaturdayEndTime;

            // Sunday
            if ((m_bDayOfWeek & 0x01) != 0)
            {
                this.chkboxSunday.Checked = true;
            }
            else
            {
                this.chkboxSunday.Checked = false;
            }
            this.dtpStartTimeSunday.Value = m_oRevertScheduleData.SundayStartTime;
            this.dtpEndTimeSunday.Value = m_oRevertScheduleData.SundayEndTime;
            // Set last so that its CheckedChanged handler enables or disables the Tuesday to
            // Sunday rows to match the loaded mode.
            this.chkboxSingleTimeSlot.Checked = m_oRevertScheduleData.SingleSlot;
        }

       
        // Method to Initalize screen text
        private void InitalizeScreenText()
        {
            // Creating a resource Manager instance
            m_oResourceManger = CResourceManger.GetInstance();

            // TabScreen
            this.tbpSchedule.Text = m_oResourceManger.GetResourceString("ENT_SDV_3", "Schedule");
            // m_oResourceManger is assigned only in this method, and ValidateData and both help
            // handlers read it. DisplayDialog runs this first for that reason.
            this.tbpHolidayList.Text = m_oResourceManger.GetResourceString("ENT_SDV_4", "Holiday List");

            // Schedule
            this.lblName.Text = m_oResourceManger.GetResourceString("ENT_1", "&Name");
            this.lblDescription.Text = m_oResourceManger.GetResourceString("ENT_2", "&Description");
            
            // Buttons
            this.btnEdit.Text = m_oResourceManger.GetResourceString("ENT_3", "&Edit");
            this.btnRevert.Text = m_oResourceManger.GetResourceString("ENT_4", "&Revert");
            this.btnApply.Text = m_oResourceManger.GetResourceString("ENT_5", "&Apply");

            // Details
            this.gbDetails.Text = m_oResourceManger.GetResourceString("R5M_ACTIVITY_8", "Details");
            this.lblDaysOfWeek.Text = m_oResourceManger.GetResourceString("ENT_SDV_2", "Days of the Week");
            this.lblStartTime.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_6", "Start Time");
            this.lblEndTime.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_7", "End Time");
            this.chkboxSingleTimeSlot.Text = m_oResourceManger.GetResourceString("ENT_SDV_5", "Single Time Slot");
            this.btnClear.Text = m_oResourceManger.GetResourceString("R5M_COMMON_3", "Clear");
            // The & in each day label gives that check box an Alt-key shortcut.
            this.chkboxMonday.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_9", "&Mo");
            this.chkboxTuesday.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_10", "&Tu");
            this.chkboxWednesday.Text = m_oResourceManger.GetResourceString("R5M_TIMEWINDOWDATAVIEW_11", "&We");
            this.chkboxThursday.Text = m_oResourceManger.GetResourceString("ENT_SDV_10", "&Th");
            this.chkboxFriday.Text = m_oResourceManger.GetResourceString("ENT_SDV_11", "&Fr");
            this.chkboxSaturday.Text = m_oResourceManger.GetResourceString("ENT_SDV_12", "&Sa");
            this.chkboxSunday.Text = m_oResourceManger.GetResourceString("ENT_SDV_13", "&Su");

            // Holidays
            this.lblAvailableHolidays.Text = m_oResourceManger.GetResourceString("ENT_SDV_14", "Available Holidays");
            this.lblSelectedHolidays.Text = m_oResourceManger.GetResourceString("ENT_SDV_15", "Selected Holidays");     
        }
        
        
        // Method to display screen. Shows cancel button if a new entry
        public void DisplayDialog()
        {            
            // Initailizing text
            InitalizeScreenText();

            // Revert and Cancel share the same position, and only one of them is visible at a
            // time. A new entry gets Cancel, because there is no saved state to revert to.
            if (m_bNewentry)
            {
                this.btnRevert.Visible = false;
                this.btnCancel.Visible = true;
            }
            else
            {
                this.btnRevert.Visible = true;
                this.btnCancel.Visible = false;
            }

            // If this changes visibility, VisibleChanged fires and puts the control into read-only
            // mode.
            this.Show();        
        }      
        
        
        // Loading the available holiday list box
        public void FillAvailableHolidayData()
        {
            // m_iEntID must be set before this call, through EntID, Data or FillScheduleData,
            // because both queries filter on it.
            DataTable dtHoliday = null;

            // Clearing contents
            this.lstAvailableHolidays.Items.Clear();
            
            // Populating holidays which are already not selected
            if (!m_bNewentry)
            { 
                // For an existing schedule the query returns the enterprise's holidays with no
                // relation row for this schedule ID, so the Available and Selected lists never
                // share a name.
                dtHoliday 
                    = CDatabaseManager.GetInstance().GetDataTable(TableType.Holiday, ConditionType.None, 
                                                                  " FROM Holiday WHERE (((Holiday.HolidayId) Not In (SELECT DISTINCT Holiday_Skd_Relation.HolidayId FROM Holiday_Skd_Relation WHERE Holiday_Skd_Relation.SkdId= " 
                                                                  + m_iScheduleID.ToString() + " ))) AND Holiday.EntId = " + m_iEntID.ToString() + ";");
            }
            // populating all holidays
            else
            {
                // A new schedule has no links yet, so every holiday of the enterprise is
                // available.
                dtHoliday = CDatabaseManager.GetInstance().GetDataTable(TableType.Holiday, ConditionType.None, 
                                                                        "FROM Holiday WHERE Holiday.EntId=" + m_iEntID.ToString());
            }

            foreach (DataRow row in dtHoliday.Rows)
            {
                // Only the Name column is kept; UpdateScheduleRelations later maps names back to
                // IDs.
                this.lstAvailableHolidays.Items.Add(row["Name"].ToString());
            }
        }


        // Loading screen with data
        public void FillScheduleData(int nScheduleId)
        {           
            // Clearing contents
            this.lstSelectedHolidays.Items.Clear();
            
            // All day rows are reset and Single Time Slot is unchecked before any data is loaded,
            // so a new entry starts blank.
            ClearTimeSequence();

            if (!m_bNewentry)
            {
                // The enterprise ID is read from the Tag of the host node's grandparent, which has
                // to hold an int, or the cast throws.
                m_iEntID = (int)m_oTreeNode.Parent.Parent.Tag;

                CScheduleData oScheduleData
                    = (CScheduleData)CDatabaseManager.GetInstance().GetRecord(DataType.Schedule, nScheduleId.ToString()); 
                // The Data setter stores the record as the revert copy, takes its enterprise and
                // schedule IDs, and repaints the screen.
                Data = oScheduleData;

                // The linked holidays are fetched by HostNode.Tag, and each returned row must
                // supply a Name column.
                DataTable dtHoliday = CDatabaseManager.GetInstance().GetDataTable(TableType.Skd_Hol_Rel, ConditionType.None, 
                                                                                  (m_oTreeNode.Tag).ToString());

                foreach (DataRow row in dtHoliday.Rows)
                {
                    this.lstSelectedHolidays.Items.Add(row["Name"].ToString());
                }
            }
        }


        // Function to delete schedule
        public void DeleteScheduleData()
        {
            // Setting column values to be deleted
            ArrayList alColVal = new ArrayList();
            // Deletion is keyed on m_iScheduleID, so the schedule must have been loaded through
            // Data, set through ScheduleID, or saved first.
            alColVal.Add(m_iScheduleID);           

            // Delete row
            CDatabaseManager.GetInstance().DeleteRecord(DataType.Schedule, alColVal);            
        }


        // On clicking add button
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Does nothing when nothing is selected.
                if (this.lstAvailableHolidays.SelectedItems.Count != 0)
                {
                    // In a multi-select list box SelectedIndex gives the lowest selected index; it
                    // is captured before the list changes and used to place the new selection.
                    int nSelIndex = this.lstAvailableHolidays.SelectedIndex;

                    foreach (Object selecteditem in this.lstAvailableHolidays.SelectedItems)
                    {                        
                        // Moved names are appended to the end of the Selected list in selection
                        // order.
                        this.lstSelectedHolidays.Items.Add(selecteditem.ToString());
                    }       
                                  
                    // The selected indices are sorted and removed from highest to lowest, so no
                    // removal shifts an index that has yet to be removed. For example, removing
                    // indices 0 and 2 from three items removes item 2 first, then item 0, leaving
                    // the middle item.
                    Array aSelectedItems = Array.CreateInstance(typeof(int), this.lstAvailableHolidays.SelectedItems.Count);
                    this.lstAvailableHolidays.SelectedIndices.CopyTo(aSelectedItems, 0);
                    Array.Sort(aSelectedItems);

                    // The loop bound is read once before any removal, so the shrinking selection
                    // does not cut the loop short.
                    for (int i = this.lstAvailableHolidays.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        this.lstAvailableHolidays.Items.RemoveAt((int)aSelectedItems.GetValue(i)); 
                    }
                    
                    // Selection moves to the item just above the first one removed. Items before
                    // it were not removed, so nSelIndex - 1 is always a valid index; if the first
                    // removed item was at index 0, the top item is selected when any remain.
                    if (nSelIndex != 0)
                    {
                        this.lstAvailableHolidays.SelectedIndex = nSelIndex - 1;
                    }
                    else if (this.lstAvailableHolidays.Items.Count != 0)
                    {
                        this.lstAvailableHolidays.SelectedIndex = 0;
                    }                  
                }            
            }
            catch (Exception exp)
            {
                CErrorLog.GetInstance().ShowMessage(exp);
            }           
        }


        // On clicking remove button
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Mirrors btnAdd_Click in the other direction: the names are appended to Available
                // and removed from Selected, highest index first.
                if (this.lstSelectedHolidays.SelectedItems.Count != 0)
                {
                     int nSelIndex = this.lstSelectedHolidays.SelectedIndex;
                     
                     foreach (Object selecteditem in this.lstSelectedHolidays.SelectedItems)
                     {
                          this.lstAvailableHolidays.Items.Add(selecteditem.ToString());
                     }
                     
                     Array aSelectedItems = Array.CreateInstance(typeof(int), this.lstSelectedHolidays.SelectedItems.Count);
                     this.lstSelectedHolidays.SelectedIndices.CopyTo(aSelectedItems, 0);
                     Array.Sort(aSelectedItems);

                     for (int i = this.lstSelectedHolidays.SelectedItems.Count - 1; i >= 0; i--)
                     {
                          this.lstSelectedHolidays.Items.RemoveAt((int)aSelectedItems.GetValue(i));     
                     }

                     if (nSelIndex != 0)
                     {
                          this.lstSelectedHolidays.SelectedIndex = nSelIndex - 1;
                     }
                     else if (this.lstSelectedHolidays.Items.Count != 0)
                     {
                          this.lstSelectedHolidays.SelectedIndex = 0;
                     }
                } 
            }
            catch (Exception exp)
            {
                CErrorLog.GetInstance().ShowMessage(exp);
            }
        }


        // On clicking single time slot
        private void chkboxSingleTimeSlot_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Only the Tuesday to Sunday rows are toggled; the Monday row stays enabled as the
                // single slot's input. The handler also runs when PopulateScreenWithData or
                // ClearTimeSequence change Checked in code.
                if (this.chkboxSingleTimeSlot.Checked == true)
                {
                    this.chkboxTuesday.Enabled = false;
                    this.dtpStartTimeTuesday.Enabled = false;
                    this.dtpEndTimeTuesday.Enabled = false;
                    this.chkboxWednesday.Enabled = false;
                    this.dtpStartTimeWednesday.Enabled = false;
                    this.dtpEndTimeWednesday.Enabled = false;
                    this.chkboxThursday.Enabled = false;
                    this.dtpStartTimeThursday.Enabled = false;
                    this.dtpEndTimeThursday.Enabled = false;
                    this.chkboxFriday.Enabled = false;
                    this.dtpStartTimeFriday.Enabled = false;
                    this.dtpEndTimeFriday.Enabled = false;
                    this.chkboxSaturday.Enabled = false;
                    this.dtpStartTimeSaturday.Enabled = false;
                    this.dtpEndTimeSaturday.Enabled = false;
                    this.chkboxSunday.Enabled = false;
                    this.dtpStartTimeSunday.Enabled = false;
                    this.dtpEndTimeSunday.Enabled = false;
                }
                else
                {
                    this.chkboxTuesday.Enabled = true;
                    this.dtpStartTimeTuesday.Enabled = true;
                    this.dtpEndTimeTuesday.Enabled = true;
                    this.chkboxWednesday.Enabled = true;
                    this.dtpStartTimeWednesday.Enabled = true;
                    this.dtpEndTimeWednesday.Enabled = true;
                    this.chkboxThursday.Enabled = true;
                    this.dtpStartTimeThursday.Enabled = true;
                    this.dtpEndTimeThursday.Enabled = true;
                    this.chkboxFriday.Enabled = true;
                    this.dtpStartTimeFriday.Enabled = true;
                    this.dtpEndTimeFriday.Enabled = true;
                    this.chkboxSaturday.Enabled = true;
                    this.dtpStartTimeSaturday.Enabled = true;
                    this.dtpEndTimeSaturday.Enabled = true;
                    this.chkboxSunday.Enabled = true;
                    this.dtpStartTimeSunday.Enabled = true;
                    this.dtpEndTimeSunday.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.GetInstance().ShowMessage(exp);
            }
        }


        // Clear time sequence for all days
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // Resets the unchecked rows to the current time. In single-slot mode only the Monday
            // row is reset, because the others are disabled and EvaluateTimeSequence ignores them.
            try
            {
                // Clear Tuesday
                if (this.chkboxSingleTimeSlot.Checked == false)
                {
                    this.chkboxTuesday.Checked = false;
                    this.dtpStartTimeTuesday.Value = DateTime.Now;
                    this.dtpEndTimeTuesday.Value = DateTime.Now;
                    this.chkboxWednesday.Checked = false;
                    this.dtpStartTimeWednesday.Value = DateTime.Now;
                    this.dtpEndTimeWednesday.Value = DateTime.Now;
                    this.chkboxThursday.Checked = false;
                    this.dtpStartTimeThursday.Value = DateTime.Now;
                    this.dtpEndTimeThursday.Value = DateTime.Now;
                    this.chkboxFriday.Checked = false;
                    this.dtpStartTimeFriday.Value = DateTime.Now;
                    this.dtpEndTimeFriday.Value = DateTime.Now;
                    this.chkboxSaturday.Checked = false;
                    this.dtpStartTimeSaturday.Value = DateTime.Now;
                    this.dtpEndTimeSaturday.Value = DateTime.Now;
                    this.chkboxSunday.Checked = false;
                    this.dtpStartTimeSunday.Value = DateTime.Now;
                    this.dtpEndTimeSunday.Value = DateTime.Now;
                }
                this.chkboxMonday.Checked = false;
                this.dtpStartTimeMonday.Value = DateTime.Now;
                this.dtpEndTimeMonday.Value = DateTime.Now;
            }
            catch (Exception exp)
            {
                CErrorLog.GetInstance().ShowMessage(exp);
            }
        }


        // Method to set date time pickers to default
        private void ClearTimeSequence()
        {
            // Unlike Clear, this resets every row regardless of mode. It unchecks Single Time Slot
            // last, which re-enables the other rows through its handler.
            this.chkboxTuesday.Checked = false;
            this.dtpStartTimeTuesday.Value = DateTime.Now;
            this.dtpEndTimeTuesday.Value = DateTime.Now;
            this.chkboxWednesday.Checked = false;
            this.dtpStartTimeWednesday.Value = DateTime.Now;
            this.dtpEndTimeWednesday.Value = DateTime.Now;
            this.chkboxThursday.Checked = false;
            this.dtpStartTimeThursday.Value = DateTime.Now;
            this.dtpEndTimeThursday.Value = DateTime.Now;
            this.chkboxFriday.Checked = false;
            this.dtpStartTimeFriday.Value = DateTime.Now;
            this.dtpEndTimeFriday.Value = DateTime.Now;
            this.chkboxSaturday.Checked = false;
            this.dtpStartTimeSaturday.Value = DateTime.Now;
            this.dtpEndTimeSaturday.Value = DateTime.Now;
            this.chkboxSunday.Checked = false;
            this.dtpStartTimeSunday.Value = DateTime.Now;
            this.dtpEndTimeSunday.Value = DateTime.Now;
            this.chkboxMonday.Checked = false;
            this.dtpStartTimeMonday.Value = DateTime.Now;
            this.dtpEndTimeMonday.Value = DateTime.Now;
            this.chkboxSingleTimeSlot.Checked = false;
        }


        // On clicking Cancel button
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Saved is set first so the abandoned new entry does not count as pending changes.
            // Hide then fires VisibleChanged, and the enterprise manager is told to cancel the new
            // entry.
            try
            {
                this.Saved = true;
                Hide();
                m_oEnterpriseMgmt.CancelNewEntry();
            }
            catch (System.Exception exp)
            {
                CErrorLog.GetInstance().ShowMessage(exp);
            }		
        }      

     
        // On MouseDoubleClick from Available Holidays
        private void lstAvailableHolidays_DoubleClick(object sender, System.EventArgs e)
        {
            // PerformClick raises Click only when the button can be selected, so double-clicking
            // outside edit mode, when Add is disabled, does nothing.
            btnAdd.PerformClick();
        }


        // On MouseDoubleClick from Selected Holidays
        private void lstSelectedHolidays_DoubleClick(object sender, System.EventArgs e)
        {
            // Same as the double-click on Available: it has an effect only while Remove is enabled
            // in edit mode.
            btnRemove.PerformClick();
        }


        // To request F1 key on tbpSchedule
        private void tbpSchedule_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // HelpProvider namespace is used here since keyword index is not accessible for displaying the help content
            
            // Setting the Navigator to display help by keywords
            CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this, HelpNavigator.KeywordIndex);

            // Setting which keyword should display help when F1 is pressed
            CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_37", "To create a Schedule"));
        }


        // To request F1 key on tbpHolidayList
        private void tbpHolidayList_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // HelpProvider namespace is used here since keyword index is not accessible for displaying the help content
            
            // Setting the Navigator to display help by keywords
            CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this, HelpNavigator.KeywordIndex);

            // Setting which keyword should display help when F1 is pressed
            CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_50", "Schedule-Holiday List Relation"));
        }
        #endregion

        
        #region  CSDV Properties

        // Property for Enterprise ID
        public int EntID
        {
            // Enterprise ID used by the duplicate check, the holiday queries and the relation
            // lookups.
            get
            {
                return m_iEntID;
            }

            set
            {
                m_iEntID = value;
            }
        }


        // Property for Schedule ID
        public int ScheduleID
        {
            // Schedule ID that keys UpdateScheduleRelations, FillAvailableHolidayData and
            // DeleteScheduleData.
            get
            {
                return m_iScheduleID;
            }
            
            set
            {
                m_iScheduleID = value;
            }
        }


        // Property to set and retrive dirty state of the control
        public bool Saved
        {
            // False from Edit until Apply, Revert or Cancel sets it back to true.
            get
            {
                return m_bSavedStatus;
            }

            set
            {
                m_bSavedStatus = value;
            }
        }


        // Property to set and retrieve new entry
        public bool Newentry
        {
            // Must be set before DisplayDialog, ShowEditableControls, FillScheduleData and
            // FillAvailableHolidayData, because each of them branches on it. Save clears it after
            // the first insert.
            get
            {
                return m_bNewentry;
            }

            set
            { 
                m_bNewentry = value;
            }
        }


        // Property to set and retrieve a treenode which is used as an anchoring point  for
        // this enterprise structure
        public TreeNode HostNode
        {
            
            // The host node's Tag holds the schedule ID and its grandparent's Tag the enterprise
            // ID. Save renames the node and, for a new entry, sets its Tag.
            get
            {
                return m_oTreeNode;
            }

            set
            {
                m_oTreeNode = value;
            }
        }


        // Interface to Data tobe edited and dispalyed on screen
        public object Data
        {
            // The setter and getter use different objects. Setting stores the revert copy and
            // repaints the screen, while getting returns the edit copy, which holds user input
            // only after Save has filled it.
            set
            {
                m_oRevertScheduleData = (CScheduleData)value;
                m_iEntID = m_oRevertScheduleData.EntID; 
                m_iScheduleID = m_oRevertScheduleData.ScheduleID; 

                PopulateScreenWithData();

            }           

            get
            {
                return m_oEditScheduleData;
            }
        }

        #endregion

    
        #region CSDV Member Variables      
        
        // Member variable declarations
        private CScheduleData m_oEditScheduleData;
        /// <summary>
        /// The values last loaded or saved; PopulateScreenWithData and Revert work from this
        /// object.
        /// </summary>
        private CScheduleData m_oRevertScheduleData;
        private bool m_bSavedStatus;
        private bool m_bNewentry;
        private TreeNode m_oTreeNode;
        /// <summary>
        /// Uses the bit layout described in EvaluateTimeSequence, with Sunday in the lowest bit and
        /// Saturday at 0x40.
        /// </summary>
        private byte m_bDayOfWeek = 0x00; // Initializing with no days of week	
        private int m_iEntID;
        private int m_iScheduleID;

        // Required designer variable
        private System.ComponentModel.Container components = null;

        // Variable to get texts from resource
        private CResourceManger m_oResourceManger = null;

        // Task manger object
        private CEnterpriseMgmt m_oEnterpriseMgmt = null;
        #endregion

        /// <summary>
        /// Takes Revert's place, at the same location, while a new entry has not yet been saved.
        /// </summary>
        private System.Windows.Forms.Button btnCancel;
    }
}
