using System.Collections;
using BRATEZA.DataBaseManager;

namespace BRATEZA.ConfigurationSettings
{
	/// <summary>
	/// Kinds of activity logged; the numbers are those the reporting application passes.
	/// </summary>
	public enum eActivityTypesID
	{
	}

	/// <summary>
	/// Writes activities into the Activity table of the database.
	/// </summary>
	public class CActivityTypeSettings
	{
		private static CActivityTypeSettings m_oInstance = null;

		public static CActivityTypeSettings GetInstance()
		{
			if(m_oInstance == null)
				m_oInstance = new CActivityTypeSettings();
			return m_oInstance;
		}

		public void WriteToActivity(eActivityTypesID eType, string sOperator, string sDescription, string sPanelGUID)
		{
			ArrayList aValues = new ArrayList();
			aValues.Add((int)eType);
			aValues.Add(sOperator);
			aValues.Add(sDescription);
			aValues.Add(sPanelGUID);
			CDatabaseManager.GetInstance().InsertRecord(DataType.ACTIVITY, aValues);
		}
	}
}
