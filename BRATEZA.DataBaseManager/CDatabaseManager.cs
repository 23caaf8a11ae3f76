/*
 * Gives the program a single access point to its SQLite file. Each Execute or Query opens its own
 * connection through Open, runs one statement and disposes the connection, so no connection or
 * transaction lasts beyond that call. Open builds a missing file from the install folder's schema
 * script and turns on foreign keys for every connection. Row-set methods choose a fixed query by
 * TableType. Record methods turn a DataType into a table, key column and data class through
 * Describe, and copy between the class's public fields and same-named columns by reflection, with
 * Column renaming the id fields that differ.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Xml;
using Mono.Data.Sqlite;
using BRATEZA.DataStorage;
using BRATEZA.GlobalSettings;

namespace BRATEZA.DataBaseManager
{
	/// <summary>
	/// The one database of the Enterprise program and the editor (SQLite). The file is made from
	/// Schema.sql of the install folder when it is missing. SQL fragments handed in by callers are
	/// run as given; every value this class adds goes in as a parameter.
	/// </summary>
	public class CDatabaseManager
	{
		/// <summary>
		/// Read by DatabasePath only while no path has been set in code.
		/// </summary>
		public const string DB_ENVIRONMENT = "OBDERIA_DB";

		private static CDatabaseManager m_oInstance = null;
		/// <summary>
		/// Static, so one path set here holds for every caller, and CErrorLog writes its log in
		/// this file's folder. Null means use the environment variable, then the install default.
		/// </summary>
		private static string m_sDatabasePath = null;

		private CDatabaseManager()
		{
		}

		/// <summary>
		/// Created on first call. The instance holds no state of its own, since the database path
		/// is static.
		/// </summary>
		public static CDatabaseManager GetInstance()
		{
			if(m_oInstance == null)
			{
				m_oInstance = new CDatabaseManager();
			}
			return m_oInstance;
		}

		/// <summary>
		/// The database file: set here, else from the OBDERIA_DB environment variable, else
		/// run/ObdeRia.db in the install folder.
		/// </summary>
		public static string DatabasePath
		{
			get
			{
				// A path that was set wins even when its file does not exist yet; Open then
				// creates it.
				if(m_sDatabasePath != null)
					return m_sDatabasePath;
				string sPath = Environment.GetEnvironmentVariable(DB_ENVIRONMENT);
				// An empty variable counts as unset. For example, OBDERIA_DB set to nothing gives
				// run/ObdeRia.db under the install folder.
				if(sPath == null || sPath == "")
					sPath = Path.Combine(Path.Combine(CGlobalSettings.GetInstallPath(), "run"), "ObdeRia.db");
				return sPath;
			}
			set
			{
				m_sDatabasePath = value;
			}
		}

		#region Connection and plain SQL
		/// <summary>
		/// Returns an open connection that the caller must dispose. The file is checked before
		/// opening because SQLite creates an empty file when it opens a missing one, which would
		/// hide that the schema is still needed.
		/// </summary>
		private SqliteConnection Open()
		{
			string sPath = DatabasePath;
			bool bCreate = !File.Exists(sPath);
			// Creates any missing parent folders of a new database file before SQLite opens it.
			if(bCreate && Path.GetDirectoryName(Path.GetFullPath(sPath)) != "")
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(sPath)));
			SqliteConnection oConnection = new SqliteConnection("Data Source=" + sPath + ";Version=3");
			oConnection.Open();
			try
			{
				if(bCreate)
				{
					// Runs the whole schema script as one command text, and only on the call that
					// created the file.
					Run(oConnection, File.ReadAllText(Path.Combine(CGlobalSettings.GetInstallPath(), "Schema.sql")), null);
				}
				// SQLite keeps foreign keys off for each new connection, so every connection must
				// switch them on. The cascades that DeleteRecord relies on work only with this on.
				Run(oConnection, "PRAGMA foreign_keys = ON", null);
			}
			catch
			{
				// On failure the connection is closed, and a file created by this call is deleted.
				// The next Open then runs the schema again instead of finding a half-built file.
				oConnection.Dispose();
				if(bCreate)
					File.Delete(sPath);
				throw;
			}
			return oConnection;
		}

		private static SqliteCommand Command(SqliteConnection oConnection, string sSql, IList aValues)
		{
			SqliteCommand oCommand = oConnection.CreateCommand();
			oCommand.CommandText = sSql;
			for(int i = 0; aValues != null && i < aValues.Count; i++)
			{
				oCommand.Parameters.Add(new SqliteParameter("@p" + i, aValues[i] ?? DBNull.Value));
			}
			return oCommand;
		}

		/// <summary>
		/// Works on a connection the caller owns. Open uses it on the connection before handing it
		/// out.
		/// </summary>
		private static int Run(SqliteConnection oConnection, string sSql, IList aValues)
		{
			using(SqliteCommand oCommand = Command(oConnection, sSql, aValues))
			{
				return oCommand.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Runs a statement; values are bound to @p0, @p1, ...
		/// </summary>
		public int Execute(string sSql, params object[] aValues)
		{
			using(SqliteConnection oConnection = Open())
			{
				return Run(oConnection, sSql, aValues);
			}
		}

		/// <summary>
		/// Reads rows; values are bound to @p0, @p1, ...
		/// </summary>
		public DataTable Query(string sSql, params object[] aValues)
		{
			// The connection, command and adapter are disposed on return. The filled DataTable
			// stays in memory and is still usable after that.
			using(SqliteConnection oConnection = Open())
			using(SqliteCommand oCommand = Command(oConnection, sSql, aValues))
			using(SqliteDataAdapter oAdapter = new SqliteDataAdapter(oCommand))
			{
				DataTable oTable = new DataTable();
				oAdapter.Fill(oTable);
				return oTable;
			}
		}
		#endregion

		#region Row sets
		/// <summary>
		/// Several TableType members share one query; any type without a case here throws
		/// ArgumentException.
		/// </summary>
		public DataTable GetDataTable(TableType eTable)
		{
			switch(eTable)
			{
				case TableType.ENTERPRISE:
					return Query("SELECT * FROM Enterprise");
				case TableType.AVAILABLE_PANELS:
				case TableType.AVAILABLE_PANELS_TABLE:
					// Gives only Name and GUID of category-U panels whose EntID is 0, for both
					// AVAILABLE_PANELS types.
					return Query("SELECT Name, GUID FROM Panel WHERE EntID = 0 AND Category = 'U'");
				case TableType.PANEL:
					return Query("SELECT * FROM Panel");
				case TableType.TEMPLATE:
					return Query("SELECT * FROM Template");
				case TableType.LOTTERY:
				case TableType.TL_LOTTERY:
				case TableType.EsolNet:
				case TableType.TBL_LOTTERY:
				case TableType.ID_LOTTERY:
					return Query("SELECT * FROM Lottery");
				default:
					throw new ArgumentException("No rows for " + eTable);
			}
		}

		/// <summary>
		/// Rows by a condition; oValue is a key, a list of keys, or (for the query types) an SQL
		/// fragment without its leading SELECT.
		/// </summary>
		public DataTable GetDataTable(TableType eTable, ConditionType eCondition, object oValue)
		{
			// A single value is wrapped in a one-item list, so the cases below can index either
			// form. Cases that read aValues[1] need a list of at least two items, or the indexing
			// throws.
			IList aValues = oValue as IList;
			if(aValues == null)
				aValues = new object[] { oValue };
			switch(eTable)
			{
				case TableType.ENTERPRISE:
					// Null or an empty string gives all enterprises except EntID 0.
					if(oValue == null || oValue.ToString() == "")
						return Query("SELECT * FROM Enterprise WHERE EntID <> 0");
					return Query("SELECT * FROM Enterprise WHERE EntID = @p0", oValue);
				case TableType.ENTERPRISE_PANEL:
				case TableType.PANEL:
				case TableType.PANEL_GROUPS:
					// These three types share one query: the category-U panels of enterprise
					// oValue.
					return Query("SELECT * FROM Panel WHERE EntID = @p0 AND Category = 'U'", oValue);
				case TableType.ID_PANEL_DATA:
					return Query("SELECT Name FROM Panel WHERE EntID = @p0 AND Category = 'U'", oValue);
				case TableType.USER:
					return Query("SELECT * FROM Users WHERE EntId = @p0", oValue);
				case TableType.USERGROUP:
					return Query("SELECT * FROM UserGroup WHERE EntId = @p0", oValue);
				case TableType.SCHEDULE:
					return Query("SELECT * FROM Schedule WHERE EntId = @p0", oValue);
				case TableType.HOLIDAY:
					return Query("SELECT * FROM Holiday WHERE EntId = @p0", oValue);
				case TableType.PMTS_PANELTYPE:
					return Query("SELECT * FROM PanelType WHERE PanelType = @p0", oValue);
				case TableType.QRY_UGMAREAS:
				case TableType.ID_PANEL:
				case TableType.ID_PANEL_GUID:
					// Needs [name, EntID]. For example, ["Main", 3] reads NoOfAreas and GUID of
					// the panel named Main in enterprise 3.
					return Query("SELECT NoOfAreas, GUID FROM Panel WHERE Name = @p0 AND EntID = @p1", aValues[0], aValues[1]);
				case TableType.QRY_ACTIVITY:
					// The Enable flag goes through ToBool first, so "Yes", "True" or "1" select
					// enabled rows and any other text selects disabled ones.
					return Query("SELECT DISTINCT AreaNumber FROM UserGrp_PnlActs WHERE PanelID = @p0 AND Enable = @p1", aValues[0], ToBool(aValues[1]));
				case TableType.QRY_UGRPPLACCTS:
					return Query("SELECT UserGrp_PnlActs.UsergrpPnlAcctsId, UserGroup.Name FROM UserGrp_PnlActs JOIN UserGroup ON UserGroup.UserGrpId = UserGrp_PnlActs.UserGrpId"
						+ " WHERE UserGrp_PnlActs.PanelID = @p0 AND UserGrp_PnlActs.AreaNumber = @p1 AND UserGrp_PnlActs.Enable = 1", aValues[0], aValues[1]);
				case TableType.QRY_UGRPSHFT:
					return Query("SELECT Schedule.Name FROM Schedule JOIN UserGrp_PnlActs_Skd ON UserGrp_PnlActs_Skd.SkdId = Schedule.SkdId WHERE UserGrp_PnlActs_Skd.UsergrpPnlAcctsId = @p0", oValue);
				case TableType.Skd_Hol_Rel:
					return Query("SELECT Holiday.Name FROM Holiday JOIN Holiday_Skd_Relation ON Holiday_Skd_Relation.HolidayId = Holiday.HolidayId WHERE Holiday_Skd_Relation.SkdId = @p0", oValue);
				case TableType.Holiday:
				case TableType.USERGROUP_NAME_TBL:
				case TableType.ID_USERSELECT:
				case TableType.ID_SCHEDULE_NAME_ID:
				case TableType.ID_PANEL_AREA_TEMP:
					// The caller's fragment is run as SQL text. One that starts with FROM gets
					// "SELECT *" in front, anything else just "SELECT". For example, "Name FROM
					// Holiday" becomes "SELECT Name FROM Holiday", and "from Holiday" becomes
					// "SELECT * from Holiday".
					string sFragment = oValue.ToString().Trim();
					return Query(sFragment.ToUpper().StartsWith("FROM") ? "SELECT * " + sFragment : "SELECT " + sFragment);
				default:
					// Any other type falls back to the unfiltered row sets and ignores oValue.
					return GetDataTable(eTable);
			}
		}

		/// <summary>
		/// False when a record of that name (in that enterprise, for a [name, EntID] list) exists.
		/// </summary>
		public bool CheckDuplicateRecord(TableType eTable, object oValue)
		{
			string sTable;
			// Only these five types have names to check; any other type throws ArgumentException.
			switch(eTable)
			{
				case TableType.ENTERPRISEDATA: sTable = "Enterprise"; break;
				case TableType.Schedule: sTable = "Schedule"; break;
				case TableType.TL_HOLIDAY: sTable = "Holiday"; break;
				case TableType.TBL_USER: sTable = "Users"; break;
				case TableType.ID_USERGROUP: sTable = "UserGroup"; break;
				default: throw new ArgumentException("No names in " + eTable);
			}
			IList aValues = oValue as IList;
			DataTable oTable;
			if(aValues == null)
				oTable = Query("SELECT COUNT(*) FROM " + sTable + " WHERE Name = @p0 COLLATE NOCASE", oValue);
			else
				oTable = Query("SELECT COUNT(*) FROM " + sTable + " WHERE Name = @p0 COLLATE NOCASE AND EntId = @p1", aValues[0], aValues[1]);
			// COUNT(*) always returns one row, and a count of zero means the name is free. Names
			// are compared case-insensitively, so "Main" and "main" clash.
			return Convert.ToInt32(oTable.Rows[0][0]) == 0;
		}
		#endregion

		#region Records
		//
		// Table, key column and data class of each record type.
		//
		private static void Describe(DataType eData, out string sTable, out string sKey, out Type oType)
		{
			// Several DataType members share a table and a data class. An unknown type gives three
			// nulls, which GetRecord turns into an ArgumentException.
			switch(eData)
			{
				case DataType.ENTERPRISEDATA: sTable = "Enterprise"; sKey = "EntID"; oType = typeof(CEnterpriseData); break;
				case DataType.PANEL:
				case DataType.ETHERNETSETUPDATA:
				case DataType.ACCOUNT: sTable = "Panel"; sKey = "GUID"; oType = typeof(CAccountData); break;
				case DataType.DT_HOLIDAY:
				case DataType.Holiday: sTable = "Holiday"; sKey = "HolidayId"; oType = typeof(CHolidayData); break;
				case DataType.Schedule: sTable = "Schedule"; sKey = "SkdId"; oType = typeof(CScheduleData); break;
				case DataType.USER_D:
				case DataType.ID_USER: sTable = "Users"; sKey = "UserId"; oType = typeof(CUserData); break;
				// The user view looks a group up by name through the relation's type.
				case DataType.USERS_USER_GRP_RELATION_D:
				case DataType.ID_USERGROUP: sTable = "UserGroup"; sKey = "UserGrpId"; oType = typeof(CUserGroupData); break;
				default: sTable = null; sKey = null; oType = null; break;
			}
		}

		// The column of a data class field; the ids of schedules and groups have other names.
		private static string Column(FieldInfo oField)
		{
			// Example: CScheduleData.ScheduleID reads and writes column SkdId, and
			// CUserGroupData.UserGroupID uses UserGrpId. Every other field uses its own name as
			// the column.
			switch(oField.Name)
			{
				case "ScheduleID": return "SkdId";
				case "UserGroupID": return "UserGrpId";
				default: return oField.Name;
			}
		}

		/// <summary>
		/// A record by its key, or by a WHERE clause; null when there is none.
		/// </summary>
		public object GetRecord(DataType eData, string sCondition)
		{
			string sTable, sKey; Type oType;
			Describe(eData, out sTable, out sKey, out oType);
			if(sTable == null)
				throw new ArgumentException("No record for " + eData);
			DataTable oTable;
			// A condition that starts with WHERE is appended as raw SQL. Anything else is bound as
			// the key value; for example, "12" with DT_HOLIDAY gives WHERE HolidayId = @p0 with
			// @p0 = "12".
			if(sCondition.Trim().ToUpper().StartsWith("WHERE"))
				oTable = Query("SELECT * FROM " + sTable + " " + sCondition);
			else
				oTable = Query("SELECT * FROM " + sTable + " WHERE " + sKey + " = @p0", sCondition);
			// When a WHERE clause matches several rows, only the first row is used.
			if(oTable.Rows.Count == 0)
				return null;
			object oRecord = Activator.CreateInstance(oType);
			// Every public field is filled from its column, converted to the field's type. A
			// missing column or a NULL leaves the field's default; for example,
			// CAccountData.Category stays "U".
			foreach(FieldInfo oField in oType.GetFields())
			{
				string sColumn = Column(oField);
				if(oTable.Columns.Contains(sColumn) && oTable.Rows[0][sColumn] != DBNull.Value)
					oField.SetValue(oRecord, Convert.ChangeType(oTable.Rows[0][sColumn], oField.FieldType));
			}
			return oRecord;
		}

		public int InsertRecord(DataType eData, object oData)
		{
			IList aValues = oData as IList;
			// Relation, staging and activity types are inserted by fixed statements, from a value
			// list or a single group id. Every other type is a data class whose public fields all
			// become columns.
			switch(eData)
			{
				case DataType.Skd_Hol_Rel:
					return Execute("INSERT INTO Holiday_Skd_Relation (HolidayId, SkdId) VALUES (@p0, @p1)", aValues[0], aValues[1]);
				case DataType.USERS_USER_GRP_RELATION_D:
				case DataType.ID_USERS_USERGROUP:
					return Execute("INSERT INTO Users_UserGrp_Relation (UserGrpId, UserId) VALUES (@p0, @p1)", aValues[0], aValues[1]);
				// Apply: the staged rights of a group become its committed ones.
				case DataType.ID_USERGRP_SKD_RELATION:
					// Commit step: copies the group's staged rows from the Temp_ tables into the
					// live tables. Nothing is removed here; DeleteRecord has *_BY_GROUP types that
					// clear a group's live rows.
					return Execute("INSERT INTO UserGrp_Skd_Relation (UserGrpId, SkdId) SELECT UserGrpId, SkdId FROM Temp_UserGrp_Skd WHERE UserGrpId = @p0", oData);
				case DataType.ID_USERGRP_PNLACTS_RELATION:
					return Execute("INSERT INTO UserGrp_PnlActs (UsergrpPnlAcctsId, UserGrpId, PanelID, AreaNumber, Enable) SELECT UsergrpPnlAcctsId, UserGrpId, PanelID, AreaNumber, Enable FROM Temp_UserGrp_PnlActs WHERE UserGrpId = @p0", oData);
				case DataType.ID_USERGRP_PNLACTS_SKD_RELATION:
					// Schedule rows are picked through the ids of the group's staged panel-access
					// rows.
					return Execute("INSERT INTO UserGrp_PnlActs_Skd (UsergrpPnlAcctsId, SkdId) SELECT UsergrpPnlAcctsId, SkdId FROM Temp_UserGrp_PnlActs_Skd WHERE UsergrpPnlAcctsId IN (SELECT UsergrpPnlAcctsId FROM Temp_UserGrp_PnlActs WHERE UserGrpId = @p0)", oData);
				// Editing starts from a staged copy of the committed rights.
				case DataType.ID_TEMP_USERGROUP_SKD:
					// Reverse step: copies the group's live rows into the staging tables. There
					// they can be edited and later committed by the ID_USERGRP_* types above.
					return Execute("INSERT INTO Temp_UserGrp_Skd (UserGrpId, SkdId) SELECT UserGrpId, SkdId FROM UserGrp_Skd_Relation WHERE UserGrpId = @p0", oData);
				case DataType.ID_TEMP_USERGROUP_PNLACTS:
					return Execute("INSERT INTO Temp_UserGrp_PnlActs (UsergrpPnlAcctsId, UserGrpId, PanelID, AreaNumber, Enable) SELECT UsergrpPnlAcctsId, UserGrpId, PanelID, AreaNumber, Enable FROM UserGrp_PnlActs WHERE UserGrpId = @p0", oData);
				case DataType.ID_TEMP_USERGROUP_PNLACTS_SKD:
					return Execute("INSERT INTO Temp_UserGrp_PnlActs_Skd (UsergrpPnlAcctsId, SkdId) SELECT UsergrpPnlAcctsId, SkdId FROM UserGrp_PnlActs_Skd WHERE UsergrpPnlAcctsId IN (SELECT UsergrpPnlAcctsId FROM UserGrp_PnlActs WHERE UserGrpId = @p0)", oData);
				case DataType.ID_TEMP_USERGRP_SKD:
					// Single staged rows, given as value lists in the column order of each
					// statement.
					return Execute("INSERT INTO Temp_UserGrp_Skd (UserGrpId, SkdId) VALUES (@p0, @p1)", aValues[0], aValues[1]);
				case DataType.ID_TEMP_USERGRP_PNLACTS:
					return Execute("INSERT INTO Temp_UserGrp_PnlActs (UsergrpPnlAcctsId, UserGrpId, PanelID, AreaNumber, Enable) VALUES (@p0, @p1, @p2, @p3, @p4)",
						aValues[0], aValues[1], aValues[2], aValues[3], ToBool(aValues[4]));
				case DataType.ID_TEMP_USERGRP_PNLACTS_SKD:
					return Execute("INSERT INTO Temp_UserGrp_PnlActs_Skd (UsergrpPnlAcctsId, SkdId) VALUES (@p0, @p1)", aValues[0], aValues[1]);
				case DataType.ACTIVITY:
					// ActivityDate is stamped here with the local time; the caller does not pass
					// it.
					return Execute("INSERT INTO Activity (ActivityType, Operator, Description, PanelGUID, ActivityDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
						aValues[0], aValues[1], aValues[2], aValues[3], DateTime.Now);
			}
			string sTable, sKey; Type oType;
			Describe(eData, out sTable, out sKey, out oType);
			// Generic path: one column and one placeholder per public field. Columns and values
			// come from the same loop, so they stay paired whatever order GetFields returns. For
			// example, CEnterpriseData gives INSERT INTO Enterprise (EntID, Name, Description)
			// VALUES (@p0, @p1, @p2). The key field is written too, so the caller must supply the
			// id.
			ArrayList aColumns = new ArrayList(), aParams = new ArrayList(), aFieldValues = new ArrayList();
			foreach(FieldInfo oField in oType.GetFields())
			{
				aColumns.Add(Column(oField));
				aParams.Add("@p" + aParams.Count);
				aFieldValues.Add(oField.GetValue(oData));
			}
			return Execute("INSERT INTO " + sTable + " (" + String.Join(", ", (string[])aColumns.ToArray(typeof(string)))
				+ ") VALUES (" + String.Join(", ", (string[])aParams.ToArray(typeof(string))) + ")", aFieldValues.ToArray());
		}

		public int SetRecord(DataType eData, object oData)
		{
			// Lottery and staged-access types are updated by fixed statements and return at once.
			// ACCOUNT does one extra update and then goes on to the generic update below.
			switch(eData)
			{
				case DataType.LOTTERY:
				case DataType.DT_LOTTERY:
				case DataType.ESolNet:
				case DataType.LOTTERY_D:
				case DataType.ID_LOTTERY:
					CLottery oLottery = (CLottery)oData;
					// Writes all six counters back in one statement.
					return Execute("UPDATE Lottery SET EntID = @p0, HolidayID = @p1, ScheduleID = @p2, UserID = @p3, UserGroupID = @p4, UserGrpPnlAcctsID = @p5",
						oLottery.EntID, oLottery.HolidayID, oLottery.ScheduleID, oLottery.UserID, oLottery.UserGroupID, oLottery.UserGrpPnlAcctsID);
				case DataType.ID_TEMP_USERGRP_PNLACTS:
					IList aValues = (IList)oData;
					// @p1 comes first in the text, but binding is by name, so the flag is
					// aValues[1] and the key is aValues[0].
					return Execute("UPDATE Temp_UserGrp_PnlActs SET Enable = @p1 WHERE UsergrpPnlAcctsId = @p0", aValues[0], ToBool(aValues[1]));
				// The editor writes its account: the panel's areas are those of the configuration it saved.
				case DataType.ACCOUNT:
					// NoOfAreas becomes the count of Area nodes in the saved configuration, or 0
					// when that file is missing. CAccountData has no NoOfAreas field, so the
					// generic update below leaves this value alone.
					Execute("UPDATE Panel SET NoOfAreas = @p0 WHERE GUID = @p1", Areas(((CAccountData)oData).PifDataFile), ((CAccountData)oData).GUID);
					break;
			}
			string sTable, sKey; Type oType;
			Describe(eData, out sTable, out sKey, out oType);
			ArrayList aSets = new ArrayList(), aFieldValues = new ArrayList();
			object oKey = null;
			// Every field except the key becomes "column = @pN", and the key value is bound last.
			// The key is matched without regard to case, so CUserData.UserID is the key for column
			// UserId. Example: CEnterpriseData gives UPDATE Enterprise SET Name = @p0, Description
			// = @p1 WHERE EntID = @p2.
			foreach(FieldInfo oField in oType.GetFields())
			{
				if(Column(oField).ToUpper() == sKey.ToUpper())
				{
					oKey = oField.GetValue(oData);
					continue;
				}
				aSets.Add(Column(oField) + " = @p" + aFieldValues.Count);
				aFieldValues.Add(oField.GetValue(oData));
			}
			aFieldValues.Add(oKey);
			return Execute("UPDATE " + sTable + " SET " + String.Join(", ", (string[])aSets.ToArray(typeof(string)))
				+ " WHERE " + sKey + " = @p" + (aFieldValues.Count - 1), aFieldValues.ToArray());
		}

		/// <summary>
		/// Deletes by the keys given; rows that hang on a deleted row go with it (the schema
		/// cascades).
		/// </summary>
		public int DeleteRecord(DataType eData, ArrayList aValues)
		{
			string sSql;
			// Fixed deletes take their keys from aValues as @p0, @p1 in list order; for example,
			// ID_TEMP_USERGRP_SKD needs [group id, schedule id]. Any other type deletes one row by
			// its Describe key.
			switch(eData)
			{
				case DataType.AUTOCALL: sSql = "DELETE FROM AutoCall WHERE GUID = @p0"; break;
				case DataType.Skd_Hol_Rel: sSql = "DELETE FROM Holiday_Skd_Relation WHERE SkdId = @p0"; break;
				case DataType.USERS_USER_GRP_RELATION_D: sSql = "DELETE FROM Users_UserGrp_Relation WHERE UserId = @p0"; break;
				case DataType.ID_USERS_USERGROUP_BY_GROUP: sSql = "DELETE FROM Users_UserGrp_Relation WHERE UserGrpId = @p0"; break;
				case DataType.ID_USERGRP_SKD_BY_GROUP: sSql = "DELETE FROM UserGrp_Skd_Relation WHERE UserGrpId = @p0"; break;
				case DataType.ID_USERGRP_PNLACTS_BY_GROUP: sSql = "DELETE FROM UserGrp_PnlActs WHERE UserGrpId = @p0"; break;
				case DataType.ID_TEMP_USERGROUP_SKD: sSql = "DELETE FROM Temp_UserGrp_Skd WHERE UserGrpId = @p0"; break;
				case DataType.ID_TEMP_USERGROUP_PNLACTS_BY_GROUP: sSql = "DELETE FROM Temp_UserGrp_PnlActs WHERE UserGrpId = @p0"; break;
				case DataType.ID_TEMP_USERGRP_SKD: sSql = "DELETE FROM Temp_UserGrp_Skd WHERE UserGrpId = @p0 AND SkdId = @p1"; break;
				case DataType.ID_TEMP_USERGRP_PNLACTS_SKD_BY_SCHEDULE:
					// @p0 is still the group and @p1 the schedule, even though the text names @p1
					// first.
					sSql = "DELETE FROM Temp_UserGrp_PnlActs_Skd WHERE SkdId = @p1 AND UsergrpPnlAcctsId IN (SELECT UsergrpPnlAcctsId FROM Temp_UserGrp_PnlActs WHERE UserGrpId = @p0)"; break;
				case DataType.ID_TEMP_USERGRP_PNLACTS: sSql = "DELETE FROM Temp_UserGrp_PnlActs WHERE UsergrpPnlAcctsId = @p0"; break;
				case DataType.ID_TEMP_USERGRP_PNLACTS_SKD: sSql = "DELETE FROM Temp_UserGrp_PnlActs_Skd WHERE UsergrpPnlAcctsId = @p0 AND SkdId = @p1"; break;
				default:
					string sTable, sKey; Type oType;
					Describe(eData, out sTable, out sKey, out oType);
					sSql = "DELETE FROM " + sTable + " WHERE " + sKey + " = @p0";
					break;
			}
			return Execute(sSql, aValues.ToArray());
		}
		#endregion

		// The Area nodes of a configuration file in the install folder's Configurations; 0 for none.
		private static int Areas(string sFile)
		{
			// A null file name yields the Configurations folder itself. File.Exists reports a
			// folder as missing, so the method returns 0.
			string sPath = Path.Combine(Path.Combine(CGlobalSettings.GetInstallPath(), "Configurations"), sFile ?? "");
			if(!File.Exists(sPath))
				return 0;
			XmlDocument oConfiguration = new XmlDocument();
			oConfiguration.Load(sPath);
			// Counts Area elements at any depth of the document.
			return oConfiguration.GetElementsByTagName("Area").Count;
		}

		// Flags come as "Yes"/"True"/"False" from the views.
		private static bool ToBool(object oValue)
		{
			// Any other text, such as "No", "False" or "0", gives false. A null value throws
			// NullReferenceException.
			string sValue = oValue.ToString();
			return sValue == "Yes" || sValue == "True" || sValue == "1";
		}
	}
}
