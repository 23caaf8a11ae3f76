/*
 * One Panel row held as public fields, which CDatabaseManager maps to columns by reflection.
 * Create assigns a new GUID, the key column. New accounts default to category U, the category the
 * panel lists select.
 */
using System;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// A panel account: one row of the Panel table.
	/// </summary>
	public class CAccountData
	{
		public string Name;
		public string Description;
		public string Type;
		public DateTime CreateDate = DateTime.Now;
		public int EntID;
		public string GUID;
		public int PanelType;
		public string Category = "U";
		public DateTime LastModified;
		public DateTime LastCommunication;
		public string PifDataFile;

		public static CAccountData Create()
		{
			CAccountData oAccountData = new CAccountData();
			oAccountData.GUID = System.Guid.NewGuid().ToString();
			return oAccountData;
		}
	}
}
