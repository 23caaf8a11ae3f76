using System.Collections;
using System.Data;
using BRATEZA.DataBaseManager;

namespace BRATEZA.Archive
{
	/// <summary>
	/// The archive as one XML file: a DataSet with its schema, one table per database table.
	/// </summary>
	public class CExportXML : CExport
	{
		public const string ARCHIVE = "BRATEZA_ARCHIVE";

		// The tables of a backup, parents before children (the order of a restore).
		public static readonly string[] ENTERPRISE_TABLES = { "Enterprise", "Holiday", "Schedule", "Holiday_Skd_Relation",
			"Users", "UserGroup", "Users_UserGrp_Relation", "UserGrp_Skd_Relation", "UserGrp_PnlActs", "UserGrp_PnlActs_Skd" };

		public override void ExportData(string sFileName)
		{
			CDatabaseManager oDatabase = CDatabaseManager.GetInstance();
			DataSet oArchive = new DataSet(ARCHIVE);
			string[] aParams = new string[PanelList.Count];
			for(int i = 0; i < aParams.Length; i++)
				aParams[i] = "@p" + i;
			string sKeys = aParams.Length == 0 ? "NULL" : string.Join(", ", aParams);
			AddTable(oArchive, "Panel", oDatabase.Query("SELECT * FROM Panel WHERE KeyValue IN (" + sKeys + ")", PanelList.ToArray()));
			AddTable(oArchive, "Template", oDatabase.Query("SELECT * FROM Template WHERE KeyValue IN (" + sKeys + ")", PanelList.ToArray()));
			if(BackUp)
			{
				foreach(string sTable in ENTERPRISE_TABLES)
					AddTable(oArchive, sTable, oDatabase.Query("SELECT * FROM " + sTable + (sTable == "Enterprise" ? " WHERE EntID <> 0" : "")));
			}
			oArchive.WriteXml(sFileName, XmlWriteMode.WriteSchema);
		}

		private static void AddTable(DataSet oArchive, string sName, DataTable oTable)
		{
			oTable.TableName = sName;
			oArchive.Tables.Add(oTable);
		}
	}
}
