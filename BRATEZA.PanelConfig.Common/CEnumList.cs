/*
 * Keeps a sorted map from element type keys to display names. ReadSiTypes fills it from the .resx
 * file named by the environment. For any language other than EN, it then overlays a same-named
 * file, if one exists, from a subfolder named after the language. GetDisplayValue and GetSiType
 * look up in either direction, and UpdateEnum rewrites the display half of an "internal;display"
 * enum string from the map. Until ReadSiTypes runs the map is empty, so both lookups return
 * General.PropertyNotFound.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Resources;
namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Summary description for CEnumList.
	/// </summary>
	public class CEnumList
	{
		/// <summary>
		/// Supplies the base file path (m_sSiTypesFile) and the language in use; both are read on
		/// each ReadSiTypes call.
		/// </summary>
		private CEnvironmentClass m_oEnv;
		/// <summary>
		/// Maps each element type to its display name. It is emptied when the base file cannot be
		/// read.
		/// </summary>
		private SortedList m_oSiKeyValuePair;

		public CEnumList(CEnvironmentClass oEnv)
		{
			m_oEnv = oEnv;
			m_oSiKeyValuePair = new SortedList(1);
		}
		public void ReadSiTypes()
		{
			bool bSiTypesRead = false;
			try
			{
				ResXResourceReader reader = new ResXResourceReader(m_oEnv.m_sSiTypesFile);
				IDictionaryEnumerator enumerator = reader.GetEnumerator();
				enumerator.Reset();
				while (enumerator.MoveNext())
				{
					// A key met twice keeps its first value; the repeat is only reported.
					if(!m_oSiKeyValuePair.Contains(enumerator.Key.ToString()))
					{
						m_oSiKeyValuePair.Add(enumerator.Key.ToString(),enumerator.Value.ToString());
					}
					else
					{
						BRATEZA.UTIL.CMessageBox.Show("Duplicate Resource : "+ enumerator.Key.ToString() + " in " + m_oEnv.m_sSiTypesFile);
					}
				}
				reader.Close();
				reader = null;
				enumerator = null;
				bSiTypesRead = true;
			}
			catch (Exception ex)
			{
				// Pairs added before the error stay in the map until the Clear below.
				BRATEZA.UTIL.CMessageBox.Show ("Resource File Error\nFile name \"" +
					m_oEnv.m_sSiTypesFile + "\" .\n Error - " + ex.Message);

				bSiTypesRead = false;
			}
			if(m_oSiKeyValuePair != null)
				m_oSiKeyValuePair.TrimToSize();

			// After a failed base read the map is emptied, so later lookups find no base texts.
			if(!bSiTypesRead)
			{
				m_oSiKeyValuePair.Clear();
				System.Windows.Forms.MessageBox.Show("SiTypes file could not be found. Using default resources.");
			}

			if(m_oEnv.m_sLanguageUsed != CLanguageId.EN)
			{
				string sSitypesFile = "";
				string sSitypesFileName = "";
				char sep = '\\';
				try
				{
					sSitypesFileName = Path.GetDirectoryName(m_oEnv.m_sSiTypesFile);
					sSitypesFile = Path.GetFileName(m_oEnv.m_sSiTypesFile);
					// E.g. a base file cfg\SiTypes.resx with language FR gives
					// cfg\FR\SiTypes.resx.
					sSitypesFile = sSitypesFileName + sep + m_oEnv.m_sLanguageUsed + sep + sSitypesFile;
					// When there is no language file, the base texts stay as they are. This step
					// also runs after a failed base read, so the map can then hold only language
					// texts.
					if(File.Exists(sSitypesFile))
					{
						ResXResourceReader reader = new ResXResourceReader(sSitypesFile);
						IDictionaryEnumerator enumerator = reader.GetEnumerator();
						enumerator.Reset();
						while (enumerator.MoveNext())
						{
							// Language texts replace base texts for shared keys and add any keys
							// the base file lacks.
							if(m_oSiKeyValuePair.Contains(enumerator.Key.ToString()))
							{
								m_oSiKeyValuePair[enumerator.Key.ToString()] = enumerator.Value.ToString();
							}
							else
							{
								m_oSiKeyValuePair.Add(enumerator.Key.ToString(),enumerator.Value.ToString());
							}
						}
						reader.Close();
						reader = null;
						enumerator = null;
					}
				}	
				catch (Exception ex)
				{
					// Pairs merged before the error stay in the map.
					BRATEZA.UTIL.CMessageBox.Show ("Resource File Error\nFile name \"" + 
						sSitypesFile + "\" .\n Error - " + ex.Message);
				}
			}
		}
		/// <summary>
		/// Exact key lookup; a miss returns General.PropertyNotFound rather than null.
		/// </summary>
		public string GetDisplayValue(string sSiType)
		{
			if(m_oSiKeyValuePair.Contains(sSiType))
				return m_oSiKeyValuePair[sSiType].ToString();
			else
				return General.PropertyNotFound;
		}
		/// <summary>
		/// Reverse lookup by a linear scan of the values; if several keys share the display text,
		/// the first key in sorted order is returned.
		/// </summary>
		public string GetSiType(string sDisplayValue)
		{
			if(m_oSiKeyValuePair.ContainsValue(sDisplayValue))
				return m_oSiKeyValuePair.GetKey(m_oSiKeyValuePair.IndexOfValue(sDisplayValue)).ToString();
			else
				return General.PropertyNotFound;
		}
		/// <summary>
		/// Takes "internal,...;display,..." and swaps each display entry whose internal key is in
		/// the map for the mapped text, keeping positions. E.g. "S1,S2;Old1,Old2" with S1 mapped to
		/// Smoke gives "S1,S2;Smoke,Old2". Text after a second ';' is dropped, and any exception,
		/// such as a string with no ';', gives an empty string.
		/// </summary>
		public string UpdateEnum(string sEnumList)
		{
			int i = 0;
			string [] as_AllEnums; 
			string [] as_InternalList; 
			string [] as_OptionsForList; 
			string sReturnEnumList = "";
			try
			{

				as_AllEnums = (sEnumList).Split(';');
				as_InternalList = (as_AllEnums[0]).Split(',');
				as_OptionsForList = (as_AllEnums[1]).Split(',');
				for(i=0;i<as_OptionsForList.Length || i < as_InternalList.Length ;i++)
				{
					if(m_oSiKeyValuePair.Contains(as_InternalList[i]) && !m_oSiKeyValuePair[as_InternalList[i]].Equals(as_OptionsForList[i]))
					{
						as_OptionsForList[i] = m_oSiKeyValuePair[as_InternalList[i]].ToString();
					}
				}
				// The internal half is written back unchanged, joined with commas.
				if(as_InternalList.Length > 0)
				{
					sReturnEnumList = as_InternalList[0];
					for(i = 1;i<as_InternalList.Length;i++)
					{
						sReturnEnumList += ",";
						sReturnEnumList += as_InternalList[i];
					}
				}
				sReturnEnumList += ";";
				if(as_OptionsForList.Length > 0)
				{
					sReturnEnumList += as_OptionsForList[0];
					for(i = 1;i<as_OptionsForList.Length;i++)
					{
						sReturnEnumList += ",";
						sReturnEnumList += as_OptionsForList[i];
					}
				}
				return sReturnEnumList;
			}
			catch
			{
				return "";
			}
		}
	}
}
