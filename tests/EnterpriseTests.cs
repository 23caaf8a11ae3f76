/*
 * Runs the enterprise management window's jobs against a fresh database file for each test
 * instance, and checks the rows they leave behind. The constructor points CDatabaseManager at a
 * unique temp file and starts a timer that closes message boxes; Dispose closes the window,
 * deletes the file and clears the path. Tests seed rows with Sql before Open, because the window's
 * tree is read from the database. They then pick nodes and fill private controls, which reflection
 * helpers reach by name, and call Save or the views' handlers before reading rows back with Rows.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRATEZA.Archive;
using BRATEZA.DataBaseManager;
using BRATEZA.Encryption;
using BRATEZA.ObdeRia;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The Enterprise program's jobs through its own window and views, on a temporary database.
	/// </summary>
	public class EnterpriseTests : IDisposable
	{
		/// <summary>
		/// Includes non-public instance members, so designer controls and event handlers are found
		/// whatever their access; static members are not.
		/// </summary>
		private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		/// <summary>
		/// The "N" format gives 32 hex digits with no hyphens, so each test instance gets its own
		/// file name.
		/// </summary>
		private readonly string m_sDatabase = Path.Combine(Path.GetTempPath(), "enterprise_" + Guid.NewGuid().ToString("N") + ".db");
		private CEnterpriseMgmt m_oMgmt;
		/// <summary>
		/// A Windows Forms timer raises Tick on the thread's message loop, and a modal box pumps
		/// that loop, so it can close a box that would otherwise block the test.
		/// </summary>
		private Timer m_oBoxTimer = new Timer();

		public EnterpriseTests()
		{
			CDatabaseManager.DatabasePath = m_sDatabase;
			// The error boxes are closed as a user closes them.
			m_oBoxTimer.Interval = 200;
			m_oBoxTimer.Tick += delegate
			{
				foreach(Form oForm in Application.OpenForms)
				{
					// Closes only the first matching form and stops enumerating, because closing
					// changes Application.OpenForms. A second box waits for the next tick, 200 ms
					// later.
					if(oForm.GetType().Name.IndexOf("MessageBox") >= 0)
					{
						oForm.Close();
						return;
					}
				}
			};
			m_oBoxTimer.Start();
		}

		public void Dispose()
		{
			// m_oMgmt stays null in tests that never call Open, such as the activity log test.
			if(m_oMgmt != null)
				m_oMgmt.Dispose();
			File.Delete(m_sDatabase);
			// Cleared after the file is gone, so later code cannot reach the deleted database
			// through the shared static path.
			CDatabaseManager.DatabasePath = null;
			m_oBoxTimer.Stop();
		}

		private static object Field(object oTarget, string sName)
		{
			// GetField does not return private fields declared in base classes. A wrong or
			// inherited name gives null and then a NullReferenceException here.
			return oTarget.GetType().GetField(sName, ANY).GetValue(oTarget);
		}

		private static void Click(object oTarget, string sHandler)
		{
			// Calls the handler directly, with a null sender and empty arguments, instead of
			// raising the control's event. Handlers that read sender would fail, and other
			// subscribers are not run.
			oTarget.GetType().GetMethod(sHandler, ANY).Invoke(oTarget, new object[] { null, EventArgs.Empty });
		}

		private static void Pick(object oView, string sList, string sItem)
		{
			ListBox oList = (ListBox)Field(oView, sList);
			// Clears the selection first, so an item text that is not present leaves nothing
			// selected. With duplicate texts in a single-selection list, the last match stays
			// selected.
			oList.SelectedIndex = -1;
			for(int i = 0; i < oList.Items.Count; i++)
				if(oList.Items[i].ToString() == sItem)
					oList.SelectedIndex = i;
		}

		private static void Sql(string sSql, params object[] aValues)
		{
			// The tests' statements refer to the first passed value as @p0.
			CDatabaseManager.GetInstance().Execute(sSql, aValues);
		}

		private static DataTable Rows(string sSql, params object[] aValues)
		{
			return CDatabaseManager.GetInstance().Query(sSql, aValues);
		}

		private TreeView Tree
		{
			// Read by reflection on every access, so it always reflects the current m_oMgmt.
			get { return (TreeView)Field(m_oMgmt, "tvwEnterprise"); }
		}

		private void Open()
		{
			// Must follow the seeding calls: TreeIsBuiltFromTheDatabase expects rows inserted
			// beforehand to appear as nodes.
			m_oMgmt = new CEnterpriseMgmt(false);
			m_oMgmt.Show();
		}

		// Selects the node at the path of texts below the root and returns it.
		private TreeNode Select(params string[] aPath)
		{
			// An empty path selects the root itself. Among children with the same text, the last
			// one is taken.
			TreeNode oNode = Tree.Nodes[0];
			foreach(string sText in aPath)
			{
				TreeNode oFound = null;
				foreach(TreeNode oChild in oNode.Nodes)
					if(oChild.Text == sText)
						oFound = oChild;
				Assert.NotNull(oFound);
				oNode = oFound;
			}
			// The tests read a view's controls right after this assignment, relying on the
			// selection to load that node's view.
			Tree.SelectedNode = oNode;
			return oNode;
		}

		// A new entry of the selected folder's kind, named sName.
		private object NewEntry(string sView, string sName, params string[] aFolder)
		{
			// The folder must be selected first; New_Click then creates an entry of that folder's
			// kind. The returned view is unsaved until Save is called on it.
			Select(aFolder);
			Click(m_oMgmt, "New_Click");
			object oView = Field(m_oMgmt, sView);
			((TextBox)Field(oView, "txtName")).Text = sName;
			return oView;
		}

		private static bool Save(object oView)
		{
			// Default binding flags find only a public Save. False means the view refused the
			// entry, as the duplicate-name and missing-passcode tests check.
			return (bool)oView.GetType().GetMethod("Save").Invoke(oView, null);
		}

		private void Enterprise()
		{
			Sql("INSERT INTO Enterprise (EntID, Name) VALUES (1, 'Acme')");
			// Lottery holds the last EntID handed out; NewEnterpriseTakesTheNextIdAndItsPanels
			// sets it to 41 and gets 42. Setting it to 1 keeps the next new enterprise from
			// reusing the seeded id 1.
			Sql("UPDATE Lottery SET EntID = 1");
		}

		[Fact]
		public void TreeIsBuiltFromTheDatabase()
		{
			Enterprise();
			Sql("INSERT INTO Users (UserId, EntId, Name) VALUES (4, 1, 'Ann')");
			// Panel g2 has EntID 0, and the test expects it under "Available Panels" rather than
			// under an enterprise.
			Sql("INSERT INTO Panel (GUID, Name, EntID) VALUES ('g1', 'Door', 1), ('g2', 'Gate', 0)");
			Open();
			TreeNode oRoot = Tree.Nodes[0];
			Assert.Equal("Enterprise Management", oRoot.Text);
			Assert.Equal("g2", Select("Available Panels", "Gate").Tag);
			// Node tags carry the row keys: EntID and UserId as ints, and the panel GUID as a
			// string.
			Assert.Equal(1, (int)Select("Enterprises", "Acme").Tag);
			Assert.Equal(4, (int)Select("Enterprises", "Acme", "Users", "Ann").Tag);
			Assert.Equal("g1", Select("Enterprises", "Acme", "Panels", "Door").Tag);
		}

		[Fact]
		public void NewEnterpriseTakesTheNextIdAndItsPanels()
		{
			// No Enterprise() call here, so the table is empty and the id comes only from Lottery:
			// 41 + 1 = 42.
			Sql("UPDATE Lottery SET EntID = 41");
			Sql("INSERT INTO Panel (GUID, Name) VALUES ('g1', 'Door')");
			Open();
			object oEDV = NewEntry("m_oEDV", "Acme", "Enterprises");
			Pick(oEDV, "lstAvailablePanels", "Door");
			Click(oEDV, "btnPanelsAdd_Click");
			Assert.True(Save(oEDV));
			Assert.Equal(42, (int)Rows("SELECT EntID FROM Enterprise WHERE Name = 'Acme'").Rows[0][0]);
			// Adding the panel before Save moves it to the new enterprise's id as well.
			Assert.Equal(42, (int)Rows("SELECT EntID FROM Panel").Rows[0][0]);
			Assert.Equal("g1", Select("Enterprises", "Acme", "Panels", "Door").Tag);
		}

		[Fact]
		public void DuplicateEnterpriseNameIsRefused()
		{
			Enterprise();
			Open();
			// "ACME" differs from the seeded "Acme" only in case, yet it is refused, and the
			// enterprise count stays 1.
			object oEDV = NewEntry("m_oEDV", "ACME", "Enterprises");
			Assert.False(Save(oEDV));
			Assert.Equal(1, Rows("SELECT * FROM Enterprise").Rows.Count);
		}

		[Fact]
		public void DeletedEnterpriseTakesItsRecordsAndFreesItsPanels()
		{
			Enterprise();
			Sql("INSERT INTO Users (UserId, EntId, Name) VALUES (4, 1, 'Ann')");
			Sql("INSERT INTO Panel (GUID, Name, EntID, PanelType) VALUES ('g1', 'Door', 1, 48)");
			Open();
			CEDV oEDV = (CEDV)Field(m_oMgmt, "m_oEDV");
			// Calls the view directly with EntID set, without selecting a node in the tree.
			oEDV.EntID = 1;
			oEDV.DeleteEnterpriseData();
			Assert.Equal(0, Rows("SELECT * FROM Enterprise").Rows.Count);
			Assert.Equal(0, Rows("SELECT * FROM Users").Rows.Count);
			// The panel row is kept, but its EntID is reset to 0, and the panel is listed again
			// under the available panels node.
			Assert.Equal(0, (int)Rows("SELECT EntID FROM Panel").Rows[0][0]);
			Assert.Equal("Door", oEDV.AvailablePanelsParentNode.Nodes[0].Text);
		}

		[Fact]
		public void PanelViewShowsAreasGroupsAndSchedules()
		{
			// The panel is the editor's: its start makes the account, its save a configuration with three areas.
			using(CEditorRun oRun = new CEditorRun())
			{
				oRun.Add(oRun.Node("NETWORK/PANEL/Logical_Grouping/Areas_Admin"), "Area", 3);
				oRun.View.m_oSave.PerformClick();
				DataRow oPanel = Rows("SELECT GUID, Name FROM Panel").Rows[0];
				// Removes the XML file the editor saved under the panel's name in its save
				// directory.
				File.Delete(oRun.Env.m_sXMLSaveDirectory + oPanel["Name"] + ".xml");
				Enterprise();
				Sql("UPDATE Panel SET EntID = 1");
				Sql("INSERT INTO UserGroup (UserGrpId, EntId, Name, Authority) VALUES (2, 1, 'Guards', 5)");
				// Access row 8 links group 2 to area '1' of the saved panel; the schedule link
				// below hangs off that same row id.
				Sql("INSERT INTO UserGrp_PnlActs (UsergrpPnlAcctsId, UserGrpId, PanelID, AreaNumber, Enable) VALUES (8, 2, @p0, '1', 1)", oPanel["GUID"]);
				Sql("INSERT INTO Schedule (SkdId, EntId, Name) VALUES (4, 1, 'Night')");
				Sql("INSERT INTO UserGrp_PnlActs_Skd (UsergrpPnlAcctsId, SkdId) VALUES (8, 4)");
				Open();
				Select("Enterprises", "Acme", "Panels", oPanel["Name"].ToString());
				object oPDV = Field(m_oMgmt, "m_oPDV");
				Assert.Equal("MagicPanel", ((TextBox)Field(oPDV, "txtPanelType")).Text);
				// One area of the three has a group access row, and the view shows it as "1".
				Assert.Equal("1", ((TextBox)Field(oPDV, "txtUsedAreaValue")).Text);
				Assert.Equal(3, ((ListBox)Field(oPDV, "lstAreas")).Items.Count);
				((ListBox)Field(oPDV, "lstAreas")).SelectedIndex = 0;
				Assert.Equal("Guards", ((ListBox)Field(oPDV, "lstUserGroups")).Items[0].ToString());
				((ListBox)Field(oPDV, "lstUserGroups")).SelectedIndex = 0;
				Assert.Equal("Night", ((ListBox)Field(oPDV, "lstSchedules")).Items[0].ToString());
			}
		}

		[Fact]
		public void NewUserIsStoredWithChecksumAndGroups()
		{
			Enterprise();
			Sql("INSERT INTO UserGroup (UserGrpId, EntId, Name, Authority) VALUES (3, 1, 'Guards', 5)");
			Open();
			object oUDV = NewEntry("m_oUDV", "Ann", "Enterprises", "Acme", "Users");
			((TextBox)Field(oUDV, "txtPassCode")).Text = "1234";
			((TextBox)Field(oUDV, "txtAccessCardData")).Text = "CARD";
			Pick(oUDV, "lstAvailableUserGroups", "Guards");
			Click(oUDV, "btnAdd_Click");
			Assert.True(Save(oUDV));
			DataRow oUser = Rows("SELECT * FROM Users").Rows[0];
			// The checksum decrypts to name, passcode and card data joined with no separator:
			// "Ann" + "1234" + "CARD".
			Assert.Equal("Ann1234CARD", new CCrypt().DecryptString(oUser["CheckSum"].ToString()));
			Assert.Equal(1, Rows("SELECT * FROM Users_UserGrp_Relation WHERE UserGrpId = 3 AND UserId = @p0", oUser["UserId"]).Rows.Count);
			Select("Enterprises", "Acme", "Users", "Ann");
			// Selecting the saved user again shows the passcode masked as "***".
			Assert.Equal("***", ((TextBox)Field(oUDV, "txtPassCode")).Text);
		}

		[Fact]
		public void UserWithoutPassCodeIsRefused()
		{
			Enterprise();
			Open();
			object oUDV = NewEntry("m_oUDV", "Ann", "Enterprises", "Acme", "Users");
			((TextBox)Field(oUDV, "txtAccessCardData")).Text = "CARD";
			Assert.False(Save(oUDV));
			Assert.Equal(0, Rows("SELECT * FROM Users").Rows.Count);
		}

		[Fact]
		public void UserGroupSchedulesAreStagedUntilApply()
		{
			Enterprise();
			Sql("INSERT INTO Schedule (SkdId, EntId, Name) VALUES (4, 1, 'Day')");
			Sql("INSERT INTO UserGroup (UserGrpId, EntId, Name, Authority) VALUES (2, 1, 'Guards', 5)");
			Open();
			Select("Enterprises", "Acme", "UserGroups", "Guards");
			object oUGDV = Field(m_oMgmt, "m_oUGDV");
			Pick(oUGDV, "lstAvailableSchedules", "Day");
			Click(oUGDV, "btnAddSchedules_Click");
			// Adding a schedule writes only the Temp_ staging table; the relation table is filled
			// on Save.
			Assert.Equal(1, Rows("SELECT * FROM Temp_UserGrp_Skd WHERE UserGrpId = 2").Rows.Count);
			Assert.Equal(0, Rows("SELECT * FROM UserGrp_Skd_Relation").Rows.Count);
			((ComboBox)Field(oUGDV, "cboAuthority")).Text = "15";
			Assert.True(Save(oUGDV));
			Assert.Equal(4, (int)Rows("SELECT SkdId FROM UserGrp_Skd_Relation WHERE UserGrpId = 2").Rows[0][0]);
			Assert.Equal(15, (int)Rows("SELECT Authority FROM UserGroup").Rows[0][0]);
		}

		[Fact]
		public void UserGroupAccessAreasAreStagedUntilApply()
		{
			Enterprise();
			Sql("INSERT INTO Panel (GUID, Name, EntID, NoOfAreas) VALUES ('g1', 'Door', 1, 2)");
			Sql("INSERT INTO UserGroup (UserGrpId, EntId, Name, Authority) VALUES (2, 1, 'Guards', 5)");
			Open();
			Select("Enterprises", "Acme", "UserGroups", "Guards");
			object oUGDV = Field(m_oMgmt, "m_oUGDV");
			((ComboBox)Field(oUGDV, "cboPanelName")).SelectedIndex = 0;
			Pick(oUGDV, "lstAvailableAreas", "Area 2");
			Click(oUGDV, "btnAddAreas_Click");
			// Panel g1 has NoOfAreas 2, so the list offers "Area 1" and "Area 2"; AreaNumber is
			// stored as the text "2".
			Assert.Equal("2", Rows("SELECT AreaNumber FROM Temp_UserGrp_PnlActs WHERE UserGrpId = 2 AND PanelID = 'g1'").Rows[0][0]);
			Assert.Equal(0, Rows("SELECT * FROM UserGrp_PnlActs").Rows.Count);
			Assert.True(Save(oUGDV));
			Assert.True((bool)Rows("SELECT Enable FROM UserGrp_PnlActs WHERE UserGrpId = 2 AND AreaNumber = '2'").Rows[0][0]);
		}

		[Fact]
		public void AddingAnAreaLeavesTheSelectedAreaDisabled()
		{
			Enterprise();
			Sql("INSERT INTO Panel (GUID, Name, EntID, NoOfAreas) VALUES ('g1', 'Door', 1, 2)");
			Sql("INSERT INTO UserGroup (UserGrpId, EntId, Name, Authority) VALUES (2, 1, 'Guards', 5)");
			Open();
			Select("Enterprises", "Acme", "UserGroups", "Guards");
			object oUGDV = Field(m_oMgmt, "m_oUGDV");
			((ComboBox)Field(oUGDV, "cboPanelName")).SelectedIndex = 0;
			Pick(oUGDV, "lstAvailableAreas", "Area 1");
			Click(oUGDV, "btnAddAreas_Click");
			CheckedListBox oSelected = (CheckedListBox)Field(oUGDV, "clbSelectedAreas");
			oSelected.SelectedIndex = 0;
			// Area 1 is unticked while it is still selected, so the next add must not overwrite
			// its state.
			oSelected.SetItemChecked(0, false);
			// Area 1 stays selected while Area 2 is added, ticked.
			Pick(oUGDV, "lstAvailableAreas", "Area 2");
			Click(oUGDV, "btnAddAreas_Click");
			Assert.True(Save(oUGDV));
			Assert.False((bool)Rows("SELECT Enable FROM UserGrp_PnlActs WHERE UserGrpId = 2 AND AreaNumber = '1'").Rows[0][0]);
			Assert.True((bool)Rows("SELECT Enable FROM UserGrp_PnlActs WHERE UserGrpId = 2 AND AreaNumber = '2'").Rows[0][0]);
		}

		[Fact]
		public void NewScheduleKeepsDaysAndHolidays()
		{
			Enterprise();
			Sql("INSERT INTO Holiday (HolidayId, EntId, Name) VALUES (9, 1, 'Xmas')");
			Open();
			object oSDV = NewEntry("m_oSDV", "Night", "Enterprises", "Acme", "Schedules");
			((CheckBox)Field(oSDV, "chkboxMonday")).Checked = true;
			Pick(oSDV, "lstAvailableHolidays", "Xmas");
			Click(oSDV, "btnAdd_Click");
			Assert.True(Save(oSDV));
			DataRow oSchedule = Rows("SELECT * FROM Schedule").Rows[0];
			// Masks out every bit but 0x02, so only Monday's flag is checked, whatever the other
			// days hold.
			Assert.Equal(0x02, (int)oSchedule["DayOfWeek"] & 0x02);
			Assert.Equal(9, (int)Rows("SELECT HolidayId FROM Holiday_Skd_Relation WHERE SkdId = @p0", oSchedule["SkdId"]).Rows[0][0]);
		}

		[Fact]
		public void NewHolidayIsStored()
		{
			Enterprise();
			Open();
			object oHDV = NewEntry("m_oHDV", "Xmas", "Enterprises", "Acme", "Holiday List");
			((CheckBox)Field(oHDV, "chkboxYearlyRecurrence")).Checked = true;
			Assert.True(Save(oHDV));
			// The yearly recurrence checkbox is stored in the YearlyRecursion column.
			Assert.True((bool)Rows("SELECT YearlyRecursion FROM Holiday WHERE Name = 'Xmas' AND EntId = 1").Rows[0][0]);
			Assert.Equal("Xmas", Select("Enterprises", "Acme", "Holiday List", "Xmas").Text);
		}

		[Fact]
		public void CancelledNewEntryIsNoLongerPending()
		{
			Enterprise();
			Open();
			object oUDV = NewEntry("m_oUDV", "Ann", "Enterprises", "Acme", "Users");
			Click(oUDV, "btnCancel_Click");
			Assert.False((bool)Field(m_oMgmt, "m_bNewEntry"));
		}

		[Fact]
		public void ExportImportedIntoAnEmptyDatabaseGivesTheSameRows()
		{
			Enterprise();
			Sql("INSERT INTO Panel (GUID, Name, EntID, CreateDate) VALUES ('g1', 'Door', 1, @p0)", new DateTime(2026, 1, 2, 3, 4, 5));
			Sql("INSERT INTO Users (UserId, EntId, Name, PassCode) VALUES (4, 1, 'Ann', '1')");
			Sql("INSERT INTO UserGroup (UserGrpId, EntId, Name, Authority) VALUES (2, 1, 'Guards', 5)");
			Sql("INSERT INTO Users_UserGrp_Relation (UserId, UserGrpId) VALUES (4, 2)");
			// The archive sits beside the database file, with an .xml extension.
			string sArchive = Path.ChangeExtension(m_sDatabase, ".xml");
			string[] aTables = { "Panel", "Enterprise", "Users", "UserGroup", "Users_UserGrp_Relation" };
			ArrayList aBefore = new ArrayList();
			foreach(string sTable in aTables)
				aBefore.Add(Dump(sTable));
			CExport oExport = new CExportXML();
			oExport.PanelList = new ArrayList(new[] { "g1" });
			oExport.BackUp = true;
			oExport.ExportData(sArchive);

			// Import goes into a new, empty database file. The finally block restores the original
			// path, so Dispose deletes the right file.
			CDatabaseManager.DatabasePath = Path.ChangeExtension(m_sDatabase, ".restored.db");
			try
			{
				Assert.Equal(DialogResult.OK, new CImportXML().ImportData(sArchive));
				for(int i = 0; i < aTables.Length; i++)
					Assert.Equal(aBefore[i], Dump(aTables[i]));
				// The test expects Lottery's UserID to be 4 after import, the id of the imported
				// user.
				Assert.Equal(4, (int)Rows("SELECT UserID FROM Lottery").Rows[0][0]);
			}
			finally
			{
				// Runs whether or not the asserts pass, so neither the restored database nor the
				// archive is left in the temp folder.
				File.Delete(CDatabaseManager.DatabasePath);
				File.Delete(sArchive);
				CDatabaseManager.DatabasePath = m_sDatabase;
			}
		}

		private static string Dump(string sTable)
		{
			string sText = "";
			// No ORDER BY, so the comparison needs both databases to return rows in the same
			// order. DBNull values print as empty text.
			foreach(DataRow oRow in Rows("SELECT * FROM " + sTable).Rows)
				sText += string.Join("|", Array.ConvertAll(oRow.ItemArray, o => o.ToString())) + "\n";
			return sText;
		}

		[Fact]
		public void ActivityCallBackIsLogged()
		{
			// Needs no window: CallBack writes the Activity row directly, taking every argument by
			// ref.
			ActivityLog.CActivityLog oLog = new ActivityLog.CActivityLog();
			oLog.LoggedOperator = "admin";
			int nType = 7;
			string sApplication = "RPS", sDescription = "Connected", sGUID = "g1", sPanel = "Door", sAccount = "";
			oLog.CallBack(ref nType, ref sApplication, ref sDescription, ref sGUID, ref sPanel, ref sAccount);
			DataRow oRow = Rows("SELECT * FROM Activity").Rows[0];
			Assert.Equal("7 admin Connected g1", oRow["ActivityType"] + " " + oRow["Operator"] + " " + oRow["Description"] + " " + oRow["PanelGUID"]);
		}
	}
}
