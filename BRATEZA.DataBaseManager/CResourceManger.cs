using System.Collections;
using System.IO;
using System.Resources;
using BRATEZA.GlobalSettings;

namespace BRATEZA.DataBaseManager
{
	/// <summary>
	/// Screen texts of the Enterprise program by key, from Resources\ObdeRia.resx when the install
	/// has one; a key without text gives the caller's own text.
	/// </summary>
	public class CResourceManger
	{
		private static CResourceManger m_oInstance = null;
		private Hashtable m_oStrings = new Hashtable();

		private CResourceManger()
		{
			string sFile = Path.Combine(CGlobalSettings.GetResourcesFolder(), "ObdeRia.resx");
			if(File.Exists(sFile))
			{
				using(ResXResourceReader oReader = new ResXResourceReader(sFile))
				{
					foreach(DictionaryEntry oEntry in oReader)
						m_oStrings[oEntry.Key] = oEntry.Value;
				}
			}
		}

		public static CResourceManger GetInstance()
		{
			if(m_oInstance == null)
				m_oInstance = new CResourceManger();
			return m_oInstance;
		}

		public string GetResourceString(string sKey, string sDefault)
		{
			string sText = m_oStrings[sKey] as string;
			return sText == null ? sDefault : sText;
		}
	}
}
