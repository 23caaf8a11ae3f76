/*
 * Shows read-only details of one panel account in a user control: name, description, type,
 * creation date, area counts, and cascading lists of areas, user groups and schedules. Setting
 * Data fills the text fields and runs two database queries, one for the area count and one keyed
 * by the host node's Tag, so HostNode must be set first. Choosing an area loads its user groups,
 * and choosing a user group loads its schedules. Two visibility methods switch between the full
 * panel view and a reduced view, and the help keyword follows that switch.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using BRATEZA.DataStorage;
using BRATEZA.UTIL;
using BRATEZA.DataBaseManager;
using BRATEZA.GlobalSettings;

namespace BRATEZA.ObdeRia
{
	public class CPDV : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.ListBox lstSchedules;
		private System.Windows.Forms.Label lblSchedules;
		private System.Windows.Forms.ListBox lstUserGroups;
		private System.Windows.Forms.Label lblUserGroups;
		private System.Windows.Forms.ListBox lstAreas;
		private System.Windows.Forms.Label lblAreas;
		private System.Windows.Forms.TextBox txtPanelType;
		private System.Windows.Forms.Label lblPanelType;
		private System.Windows.Forms.TextBox txtAvailableAreaValue;
		private System.Windows.Forms.Label lblAvailableAreas;
		private System.Windows.Forms.TextBox txtUsedAreaValue;
		private System.Windows.Forms.Label lblUsedAreas;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label lblDateValue;

		/// <summary>
		/// Account currently shown, set only through Data; the area handler reads its GUID for each
		/// query.
		/// </summary>
		private CAccountData m_oRevertAccountData;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private CEnterpriseMgmt m_oEnterpriseMgmt = null;
		private CResourceManger m_oResourceManger = null;
		/// <summary>
		/// Host tree node whose Tag keys the used-areas query; while it is null, populating the
		/// screen throws.
		/// </summary>
		private TreeNode m_oTreeNode = null;
		
		/// <summary>
		/// Builds the controls before fetching the resource manager singleton, which
		/// InitializeComponent does not need.
		/// </summary>
		public CPDV(CEnterpriseMgmt oEnterpriseMgmt)
		{
			this.m_oEnterpriseMgmt = oEnterpriseMgmt;
			this.InitializeComponent();
			this.m_oResourceManger = CResourceManger.GetInstance();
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
			this.lstSchedules = new System.Windows.Forms.ListBox();
			this.lblSchedules = new System.Windows.Forms.Label();
			this.lstUserGroups = new System.Windows.Forms.ListBox();
			this.lblUserGroups = new System.Windows.Forms.Label();
			this.lstAreas = new System.Windows.Forms.ListBox();
			this.lblAreas = new System.Windows.Forms.Label();
			this.txtPanelType = new System.Windows.Forms.TextBox();
			this.lblPanelType = new System.Windows.Forms.Label();
			this.txtAvailableAreaValue = new System.Windows.Forms.TextBox();
			this.lblAvailableAreas = new System.Windows.Forms.Label();
			this.txtUsedAreaValue = new System.Windows.Forms.TextBox();
			this.lblUsedAreas = new System.Windows.Forms.Label();
			this.btnOpen = new System.Windows.Forms.Button();
			this.lblDate = new System.Windows.Forms.Label();
			this.lblDateValue = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtDescription
			// 
			this.txtDescription.AcceptsReturn = true;
			this.txtDescription.Location = new System.Drawing.Point(144, 40);
			this.txtDescription.MaxLength = 8000;
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ReadOnly = true;
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(248, 48);
			this.txtDescription.TabIndex = 4;
			this.txtDescription.Text = "Text containing description of Panel";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(144, 8);
			this.txtName.MaxLength = 50;
			this.txtName.Name = "txtName";
			this.txtName.ReadOnly = true;
			this.txtName.Size = new System.Drawing.Size(248, 20);
			this.txtName.TabIndex = 2;
			this.txtName.Text = "Name of Panel";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 40);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(128, 44);
			this.lblDescription.TabIndex = 3;
			this.lblDescription.Text = "Description";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 8);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(128, 20);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "Name";
			// 
			// lstSchedules
			// 
			this.lstSchedules.HorizontalScrollbar = true;
			this.lstSchedules.Items.AddRange(new object[] {
															   "Morning Shift",
															   "General Shift",
															   "Afternoon Shift",
															   "Night Shift"});
			this.lstSchedules.Location = new System.Drawing.Point(272, 224);
			this.lstSchedules.Name = "lstSchedules";
			this.lstSchedules.Size = new System.Drawing.Size(120, 147);
			this.lstSchedules.TabIndex = 16;
			// 
			// lblSchedules
			// 
			this.lblSchedules.Location = new System.Drawing.Point(272, 200);
			this.lblSchedules.Name = "lblSchedules";
			this.lblSchedules.Size = new System.Drawing.Size(120, 16);
			this.lblSchedules.TabIndex = 15;
			this.lblSchedules.Text = "Schedules";
			// 
			// lstUserGroups
			// 
			this.lstUserGroups.HorizontalScrollbar = true;
			this.lstUserGroups.Items.AddRange(new object[] {
															   "Sales",
															   "Engineer",
															   "Executive",
															   "Administrator"});
			this.lstUserGroups.Location = new System.Drawing.Point(136, 224);
			this.lstUserGroups.Name = "lstUserGroups";
			this.lstUserGroups.Size = new System.Drawing.Size(128, 147);
			this.lstUserGroups.TabIndex = 14;
			this.lstUserGroups.SelectedIndexChanged += new System.EventHandler(this.lstUserGroups_SelectedIndexChanged);
			// 
			// lblUserGroups
			// 
			this.lblUserGroups.Location = new System.Drawing.Point(136, 200);
			this.lblUserGroups.Name = "lblUserGroups";
			this.lblUserGroups.Size = new System.Drawing.Size(128, 16);
			this.lblUserGroups.TabIndex = 13;
			this.lblUserGroups.Text = "UserGroups";
			// 
			// lstAreas
			// 
			this.lstAreas.HorizontalScrollbar = true;
			this.lstAreas.Items.AddRange(new object[] {
														  "Area 01",
														  "Area 02",
														  "Area 03",
														  "Area 04",
														  "Area 05",
														  "Area 06",
														  "Area 07",
														  "Area 08"});
			this.lstAreas.Location = new System.Drawing.Point(8, 224);
			this.lstAreas.Name = "lstAreas";
			this.lstAreas.Size = new System.Drawing.Size(120, 147);
			this.lstAreas.TabIndex = 12;
			this.lstAreas.SelectedIndexChanged += new System.EventHandler(this.lstAreas_SelectedIndexChanged);
			// 
			// lblAreas
			// 
			this.lblAreas.Location = new System.Drawing.Point(8, 200);
			this.lblAreas.Name = "lblAreas";
			this.lblAreas.Size = new System.Drawing.Size(112, 16);
			this.lblAreas.TabIndex = 11;
			this.lblAreas.Text = "Areas";
			// 
			// txtPanelType
			// 
			this.txtPanelType.Location = new System.Drawing.Point(144, 96);
			this.txtPanelType.Name = "txtPanelType";
			this.txtPanelType.ReadOnly = true;
			this.txtPanelType.Size = new System.Drawing.Size(248, 20);
			this.txtPanelType.TabIndex = 6;
			this.txtPanelType.Text = "Type of Panel";
			// 
			// lblPanelType
			// 
			this.lblPanelType.Location = new System.Drawing.Point(8, 96);
			this.lblPanelType.Name = "lblPanelType";
			this.lblPanelType.Size = new System.Drawing.Size(128, 20);
			this.lblPanelType.TabIndex = 5;
			this.lblPanelType.Text = "Panel Type";
			// 
			// txtAvailableAreaValue
			// 
			this.txtAvailableAreaValue.Location = new System.Drawing.Point(144, 160);
			this.txtAvailableAreaValue.Name = "txtAvailableAreaValue";
			this.txtAvailableAreaValue.ReadOnly = true;
			this.txtAvailableAreaValue.Size = new System.Drawing.Size(64, 20);
			this.txtAvailableAreaValue.TabIndex = 8;
			this.txtAvailableAreaValue.Text = "8";
			this.txtAvailableAreaValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblAvailableAreas
			// 
			this.lblAvailableAreas.Location = new System.Drawing.Point(8, 160);
			this.lblAvailableAreas.Name = "lblAvailableAreas";
			this.lblAvailableAreas.Size = new System.Drawing.Size(128, 24);
			this.lblAvailableAreas.TabIndex = 7;
			this.lblAvailableAreas.Text = "Available Areas";
			// 
			// txtUsedAreaValue
			// 
			this.txtUsedAreaValue.Location = new System.Drawing.Point(328, 160);
			this.txtUsedAreaValue.Name = "txtUsedAreaValue";
			this.txtUsedAreaValue.ReadOnly = true;
			this.txtUsedAreaValue.Size = new System.Drawing.Size(64, 20);
			this.txtUsedAreaValue.TabIndex = 10;
			this.txtUsedAreaValue.Text = "6";
			this.txtUsedAreaValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblUsedAreas
			// 
			this.lblUsedAreas.Location = new System.Drawing.Point(216, 160);
			this.lblUsedAreas.Name = "lblUsedAreas";
			this.lblUsedAreas.Size = new System.Drawing.Size(104, 24);
			this.lblUsedAreas.TabIndex = 9;
			this.lblUsedAreas.Text = "Used Areas";
			this.lblUsedAreas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(8, 352);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.TabIndex = 17;
			this.btnOpen.Text = "Open";
			this.btnOpen.Visible = false;
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(8, 128);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(128, 24);
			this.lblDate.TabIndex = 42;
			this.lblDate.Text = "Date of Creation :";
			// 
			// lblDateValue
			// 
			this.lblDateValue.Location = new System.Drawing.Point(144, 128);
			this.lblDateValue.Name = "lblDateValue";
			this.lblDateValue.Size = new System.Drawing.Size(248, 16);
			this.lblDateValue.TabIndex = 43;
			this.lblDateValue.Text = "11/21/03 09:45:28 AM";
			// 
			// CPDV
			// 
			this.Controls.Add(this.lblDateValue);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.txtUsedAreaValue);
			this.Controls.Add(this.lblUsedAreas);
			this.Controls.Add(this.txtAvailableAreaValue);
			this.Controls.Add(this.lblAvailableAreas);
			this.Controls.Add(this.txtPanelType);
			this.Controls.Add(this.lblPanelType);
			this.Controls.Add(this.lstAreas);
			this.Controls.Add(this.lblAreas);
			this.Controls.Add(this.lstUserGroups);
			this.Controls.Add(this.lblUserGroups);
			this.Controls.Add(this.lstSchedules);
			this.Controls.Add(this.lblSchedules);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblName);
			this.Name = "CPDV";
			this.Size = new System.Drawing.Size(400, 384);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CPDV_HelpRequested);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The Method is to Hide Extra Controls on the Device View for Displaying Available Panels
		/// </summary>
		public void DisableControlsForAvailablePanels()
		{
			// Hides the ten controls that only apply to a panel already in use;
			// EnableControlsForPanels shows the same ten again.
			lblAvailableAreas.Visible = false;
			txtAvailableAreaValue.Visible = false;
			lblUsedAreas.Visible = false;
			txtUsedAreaValue.Visible = false;
			lstAreas.Visible = false;
			lstUserGroups.Visible = false;
			lstSchedules.Visible = false;
			lblAreas.Visible = false;
			lblUserGroups.Visible = false;
			lblSchedules.Visible = false;
		}

		/// <summary>
		/// The Method is to Show Extra Controls on the Device View for Displaying Panels
		/// </summary>
		public void EnableControlsForPanels()
		{
			lblAvailableAreas.Visible = true;
			txtAvailableAreaValue.Visible = true;
			lblUsedAreas.Visible = true;
			txtUsedAreaValue.Visible = true;
			lstAreas.Visible = true;
			lstUserGroups.Visible = true;
			lstSchedules.Visible = true;
			lblAreas.Visible = true;
			lblUserGroups.Visible = true;
			lblSchedules.Visible = true;
		}

		/// <summary>
		/// The setter casts to CAccountData, so another type throws InvalidCastException, and null
		/// passes the cast but fails once PopulateScreenWithData reads its fields.
		/// </summary>
		public Object Data
		{
			get
			{
				return this.m_oRevertAccountData;
			}

			set
			{
				this.m_oRevertAccountData =	(CAccountData)value;
				this.PopulateScreenWithData();
			}
		}

		/// <summary>
		/// Takes NoOfAreas from the first row of the area query, so an empty result throws. The
		/// used count is the number of rows returned for the node's Tag with "Yes". All three lists
		/// are then cleared, which drops the designer's placeholder items.
		/// </summary>
		private void PopulateScreenWithData()
		{
			this.txtName.Text				= m_oRevertAccountData.Name;
			this.txtDescription.Text		= m_oRevertAccountData.Description;
			this.txtPanelType.Text			= m_oRevertAccountData.Type;
			this.lblDateValue.Text			= m_oRevertAccountData.CreateDate.ToString();

			ArrayList userInputCollection = new ArrayList();
			userInputCollection.Add(m_oRevertAccountData.Name);
			userInputCollection.Add(m_oRevertAccountData.EntID.ToString());

			DataTable dtTable =  CDatabaseManager.GetInstance().GetDataTable(TableType.QRY_UGMAREAS, ConditionType.BYPRIMARYKEY, userInputCollection);
			int nNoOfAreas = Int32.Parse(dtTable.Rows[0]["NoOfAreas"].ToString());


			// The same key list is reused for the second query, so it must be cleared before the
			// new keys go in.
			userInputCollection.Clear();
			userInputCollection.Add(m_oTreeNode.Tag.ToString());
			userInputCollection.Add("Yes");

			dtTable = CDatabaseManager.GetInstance().GetDataTable(TableType.QRY_ACTIVITY, ConditionType.BYPRIMARYKEY, userInputCollection);
			int nUsedAreas = dtTable.Rows.Count;

			this.txtAvailableAreaValue.Text = nNoOfAreas.ToString();
			this.txtUsedAreaValue.Text = nUsedAreas.ToString();

			this.lstAreas.Items.Clear();
			this.lstUserGroups.Items.Clear();
			this.lstSchedules.Items.Clear();
			
			string sAreaName = "";
			// Numbering starts at 1 so that the item at index k is area k + 1, which
			// lstAreas_SelectedIndexChanged relies on. For example, NoOfAreas 3 gives "Area 1" to
			// "Area 3" with the default text.
			for ( int i = 1 ; i <= nNoOfAreas; i++ )
			{
				sAreaName = this.m_oResourceManger.GetResourceString("ENT_UGDV_15","Area") + " " + i.ToString();
				this.lstAreas.Items.Add(sAreaName);
			}
		}

		/// <summary>
		/// Localizes the labels each time before showing, which overwrites the designer text.
		/// </summary>
		public void DisplayDialog()
		{
			this.InitalizeScreenText();

			this.Show();
		}

		private void InitalizeScreenText()
		{
			this.lblName.Text = this.m_oResourceManger.GetResourceString("ENT_1", "&Name");
			this.lblDescription.Text = this.m_oResourceManger.GetResourceString("ENT_2", "&Description");
			this.lblPanelType.Text = this.m_oResourceManger.GetResourceString("R5M_ACTIVITY_5", "Panel Type");
			this.lblDate.Text = this.m_oResourceManger.GetResourceString("ENT_PDV_2", "Date of Creation :");
			this.lblAvailableAreas.Text = this.m_oResourceManger.GetResourceString("ENT_PDV_3", "Available Areas");
			this.lblUsedAreas.Text = this.m_oResourceManger.GetResourceString("ENT_PDV_4", "Used Areas");
			this.lblAreas.Text = this.m_oResourceManger.GetResourceString("ENT_PDV_5", "Areas");
			this.lblUserGroups.Text = this.m_oResourceManger.GetResourceString("ENT_PDV_6", "UserGroups");
			this.lblSchedules.Text = this.m_oResourceManger.GetResourceString("ENT_PDV_7", "Schedules");
			this.btnOpen.Text = this.m_oResourceManger.GetResourceString("R5M_TOOLBAR_5", "Open");
		}

		/// <summary>
		/// Maps the list position back to an area ID: the third item, index 2, gives area 3. Any
		/// failure goes to CErrorLog instead of escaping the event.
		/// </summary>
		private void lstAreas_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				int nAreaID = this.lstAreas.SelectedIndex + 1;
				ArrayList arrayList = new ArrayList();
				arrayList.Add(this.m_oRevertAccountData.GUID.ToString());
				arrayList.Add(nAreaID.ToString());
				DataTable dtTable = CDatabaseManager.GetInstance().GetDataTable(TableType.QRY_UGRPPLACCTS,  ConditionType.BYPRIMARYKEY, arrayList);
				this.lstSchedules.Items.Clear();
				this.lstUserGroups.Items.Clear();
				foreach ( DataRow dr in dtTable.Rows )
				{
					// Each row becomes an SSelectedUserGroupDetail item carrying its accounts ID,
					// which the user group handler casts back to read.
					SSelectedUserGroupDetail selectedUsergrp = new SSelectedUserGroupDetail();
					selectedUsergrp.nUsergrpPnlAcctsId = (int)dr["UsergrpPnlAcctsId"];
					selectedUsergrp.sUserGroupName = dr["Name"].ToString();
					this.lstUserGroups.Items.Add(selectedUsergrp);
				}

				// Selecting the first group raises lstUserGroups_SelectedIndexChanged, so the
				// schedules fill without a click. With no groups, the schedules stay cleared.
				if ( lstUserGroups.Items.Count > 0 )
					this.lstUserGroups.SelectedIndex = 0;
			}
			catch ( Exception except )
			{
				CErrorLog.GetInstance().ShowMessage(except);
			}
		}

		private void lstUserGroups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Items are SSelectedUserGroupDetail values added by the area handler; when the
				// list is cleared the selection becomes null, and there is nothing to load.
				if ( this.lstUserGroups.SelectedItem == null )
					return;
				// The group's accounts ID, sent as a string, is the only key for the schedule
				// query.
				int nUserGrupPnlId = ((SSelectedUserGroupDetail)this.lstUserGroups.SelectedItem).nUsergrpPnlAcctsId;
				DataTable dtTable = CDatabaseManager.GetInstance().GetDataTable(TableType.QRY_UGRPSHFT, ConditionType.BYPRIMARYKEY, nUserGrupPnlId.ToString());
				this.lstSchedules.Items.Clear();
				foreach ( DataRow dr in dtTable.Rows )
				{
					this.lstSchedules.Items.Add(dr["Name"]);
				}
			}
			catch ( Exception except )
			{
				CErrorLog.GetInstance().ShowMessage(except);
			}
		}

		/// <summary>
		/// lstAreas is visible only after EnableControlsForPanels, so its visibility tells which
		/// view is active and picks the matching help keyword.
		/// </summary>
		private void CPDV_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			if(this.lstAreas.Visible==true)
			{
				CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
				CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_42","Panel"));
			}// Panel
			else
			{
				CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
				CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this, m_oResourceManger.GetResourceString("R5M_HELP_43","To add Available Panels to an Enterprise"));
			}// To add Available Panels to an Enterprise
		}
		/// <summary>
		/// Must be assigned before Data, because populating the screen reads this node's Tag.
		/// </summary>
		public System.Windows.Forms.TreeNode HostNode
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
	}
}
