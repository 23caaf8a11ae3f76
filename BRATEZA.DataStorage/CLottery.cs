/*
 * Holds the Lottery counter row, with one last-issued id for each kind of record. LoadData fills
 * it from a row read from the Lottery table. SetRecord with a lottery DataType writes all six
 * values back in one update.
 */
using System.Data;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// The counter row: the last id issued for each kind of record.
	/// </summary>
	public class CLottery
	{
		private int m_iEntID, m_iHolidayID, m_iScheduleID, m_iUserID, m_iUserGroupID, m_iUserGrpPnlAcctsID;

		public static CLottery Create()
		{
			return new CLottery();
		}

		/// <summary>
		/// Reads each value by column name, so the row's column order does not matter. A missing
		/// column throws ArgumentException.
		/// </summary>
		public void LoadData(DataRow oDataRow)
		{
			m_iEntID = (int)oDataRow["EntID"];
			m_iHolidayID = (int)oDataRow["HolidayID"];
			m_iScheduleID = (int)oDataRow["ScheduleID"];
			m_iUserID = (int)oDataRow["UserID"];
			m_iUserGroupID = (int)oDataRow["UserGroupID"];
			m_iUserGrpPnlAcctsID = (int)oDataRow["UserGrpPnlAcctsID"];
		}

		public int EntID { get { return m_iEntID; } set { m_iEntID = value; } }
		public int HolidayID { get { return m_iHolidayID; } set { m_iHolidayID = value; } }
		public int ScheduleID { get { return m_iScheduleID; } set { m_iScheduleID = value; } }
		public int UserID { get { return m_iUserID; } set { m_iUserID = value; } }
		public int UserGroupID { get { return m_iUserGroupID; } set { m_iUserGroupID = value; } }
		public int UserGrpPnlAcctsID { get { return m_iUserGrpPnlAcctsID; } set { m_iUserGrpPnlAcctsID = value; } }
	}
}
