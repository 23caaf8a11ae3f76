/*
 * Restores an XML archive table by table, panels and templates first and then the enterprise
 * tables in parent-before-child order. A row is skipped when any of its column values matches a
 * key recorded as skipped, so children follow a skipped parent. An existing panel, template or
 * enterprise is overwritten or skipped as the prompt or SkipAll decides. Kept rows are written
 * whole with INSERT OR REPLACE, and the Lottery counters are then raised past the restored ids.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BRATEZA.DataBaseManager;

namespace BRATEZA.Archive
{
	/// <summary>
	/// Restores an archive written by CExportXML. Rows that hang on a skipped record are skipped
	/// with it; the counter row is raised past every id restored.
	/// </summary>
	public class CImportXML : CImport
	{
		public override DialogResult ImportData(string sFileName)
		{
			CDatabaseManager oDatabase = CDatabaseManager.GetInstance();
			DataSet oArchive = new DataSet();
			oArchive.ReadXml(sFileName, XmlReadMode.ReadSchema);
			ArrayList aTables = new ArrayList(new string[] { "Panel", "Template" });
			aTables.AddRange(CExportXML.ENTERPRISE_TABLES);
			Hashtable oSkipped = new Hashtable();
			foreach(string sTable in aTables)
			{
				if(!oArchive.Tables.Contains(sTable))
					continue;
				DataTable oTable = oArchive.Tables[sTable];
				// The first column of each archive table is taken as its key.
				string sKey = oTable.Columns[0].ColumnName;
				foreach(DataRow oRow in oTable.Rows)
				{
					bool bSkip = false;
					foreach(DataColumn oColumn in oTable.Columns)
						bSkip = bSkip || oSkipped.Contains(Key(oColumn.ColumnName, oRow[oColumn]));
					// Panels, templates and enterprises are the records a user knows by name.
					if(!bSkip && (sTable == "Panel" || sTable == "Template" || sTable == "Enterprise")
						&& oDatabase.Query("SELECT 1 FROM " + sTable + " WHERE " + sKey + " = @p0", oRow[sKey]).Rows.Count > 0)
					{
						// With SkipAll set, Ignore stands in for the prompt, so the record is
						// skipped silently.
						DialogResult eChoice = SkipAll ? DialogResult.Ignore : AskOverwrite(oRow["Name"].ToString());
						if(eChoice == DialogResult.Cancel)
							return DialogResult.Cancel;
						SkipAll = SkipAll || eChoice == DialogResult.Ignore;
						bSkip = eChoice != DialogResult.Yes;
						if(!bSkip && sTable == "Enterprise")
							oDatabase.Execute("DELETE FROM Enterprise WHERE EntID = @p0", oRow[sKey]);
					}
					if(bSkip)
					{
						// Skipping enterprise 5 records "ENTID=5", so later Users or Schedule rows
						// with EntID 5 are skipped too.
						oSkipped[Key(sKey, oRow[sKey])] = true;
						continue;
					}
					string[] aColumns = new string[oTable.Columns.Count], aParams = new string[oTable.Columns.Count];
					for(int i = 0; i < aColumns.Length; i++)
					{
						aColumns[i] = oTable.Columns[i].ColumnName;
						aParams[i] = "@p" + i;
					}
					oDatabase.Execute("INSERT OR REPLACE INTO " + sTable + " (" + string.Join(", ", aColumns) + ") VALUES (" + string.Join(", ", aParams) + ")", oRow.ItemArray);
				}
			}
			// Each counter becomes the larger of itself and the highest id in its table, or 0 when
			// that table is empty, so it never drops.
			oDatabase.Execute("UPDATE Lottery SET EntID = MAX(EntID, (SELECT IFNULL(MAX(EntID), 0) FROM Enterprise)),"
				+ " HolidayID = MAX(HolidayID, (SELECT IFNULL(MAX(HolidayId), 0) FROM Holiday)),"
				+ " ScheduleID = MAX(ScheduleID, (SELECT IFNULL(MAX(SkdId), 0) FROM Schedule)),"
				+ " UserID = MAX(UserID, (SELECT IFNULL(MAX(UserId), 0) FROM Users)),"
				+ " UserGroupID = MAX(UserGroupID, (SELECT IFNULL(MAX(UserGrpId), 0) FROM UserGroup)),"
				+ " UserGrpPnlAcctsID = MAX(UserGrpPnlAcctsID, (SELECT IFNULL(MAX(UsergrpPnlAcctsId), 0) FROM UserGrp_PnlActs))");
			return DialogResult.OK;
		}

		// Rows refer to a panel by PanelID and to the rest by the key column's own name.
		private static string Key(string sColumn, object oValue)
		{
			// Upper-casing lets names such as HolidayID and HolidayId yield the same key.
			sColumn = sColumn.ToUpper();
			return (sColumn == "PANELID" ? "GUID" : sColumn) + "=" + oValue;
		}
	}
}
