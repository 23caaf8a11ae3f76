/*
 * Converts single values between the two halves of an enum string "internal,...;display,...". With
 * bTranslate true an internal name maps to its display text; with false the halves swap, so
 * display text maps back. It also fills combo boxes with display texts. Errors in TranslateEnums
 * and the string-based PopulateComboBox go to the CDisplayMessages object, which is fetched from
 * the environment on first need and kept in m_oDisplayMessages.
 */
using System;
using System.Windows.Forms;
using System.Collections;
namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Summary description for CEnumsTranslater.
	/// </summary>
	public class CEnumsTranslater
	{
		private CEnvironmentClass m_oEnv;
		protected CDisplayMessages m_oDisplayMessages;
		public CEnumsTranslater(CEnvironmentClass Env)
		{
			m_oDisplayMessages = null;
			m_oEnv = Env;
		}
		/// <summary>
		/// Exact, case-sensitive match against the source half only. There is no catch, so a string
		/// with no ';' throws to the caller.
		/// </summary>
		public bool IsTranslationPossible(string StringToConvert,string EnumList,bool bTranslate)
		{
			string [] as_AllEnums; 
			string [] as_InternalList; 
			string [] as_OptionsForList; 
			bool IsTranslationPossible = false;
			as_AllEnums = EnumList.Split(';');
			if(bTranslate)
			{
				as_InternalList = (as_AllEnums[0]).Split(',');
				as_OptionsForList = (as_AllEnums[1]).Split(',');
			}
			else
			{
				as_OptionsForList = (as_AllEnums[0]).Split(',');
				as_InternalList = (as_AllEnums[1]).Split(',');
			}
			for(int i=0;i<as_InternalList.Length;i++)
			{
				if(StringToConvert == as_InternalList[i])
				{
					IsTranslationPossible = true;
					break;
				}
			}
			return IsTranslationPossible;
		}
		/// <summary>
		/// E.g. with "A,B;Alpha,Beta", "B" and true give "Beta", and "Beta" and false give "B". The
		/// first match wins. No match, or a match to an empty entry, returns the input unchanged; a
		/// target half too short for the matched index throws, shows the message and returns an
		/// empty string.
		/// </summary>
		public string TranslateEnums(string StringToConvert,string EnumList,bool bTranslate)
		{
			string [] as_AllEnums; 
			string [] as_InternalList; 
			string [] as_OptionsForList; 
			string sTranslatedString = "";
			try
			{
				as_AllEnums = (EnumList).Split(';');
				if(bTranslate)
				{
					as_InternalList = (as_AllEnums[0]).Split(',');
					as_OptionsForList = (as_AllEnums[1]).Split(',');
				}
				else
				{
					as_OptionsForList = (as_AllEnums[0]).Split(',');
					as_InternalList = (as_AllEnums[1]).Split(',');
				}
				for(int i=0;i<as_InternalList.Length;i++)
				{
					if(StringToConvert == as_InternalList[i])
					{
						sTranslatedString = as_OptionsForList[i];
						break;
					}
				}
				if(sTranslatedString != "")
					return sTranslatedString;
				else
					return StringToConvert;
			}
			catch(Exception e)
			{
				if(m_oDisplayMessages == null)
				{
					m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				m_oDisplayMessages.DisplayExceptionMessage(e);
				return "";
			}
		}
		public void PopulateComboBox(ComboBox cmbBox,string EnumsList)
		{
			PopulateComboBox(cmbBox,EnumsList,false);
		}
		/// <summary>
		/// Appends the display half to the existing items without clearing them.
		/// </summary>
		public void PopulateComboBox(ComboBox cmbBox, string EnumsList,bool bSorted)
		{
			try
			{
				string [] as_AllEnums; 
				string [] as_OptionsForList; 
				as_AllEnums = (EnumsList).Split(';');
				as_OptionsForList = (as_AllEnums[1]).Split(',');
				for(int i=0;i<as_OptionsForList.Length;i++)
				{
					cmbBox.Items.Add(as_OptionsForList[i]);
				}
				// A false flag leaves Sorted as it was, so a box that is already sorted stays
				// sorted.
				if(bSorted)
					cmbBox.Sorted = bSorted;
			}
			catch(Exception e)
			{
				if(m_oDisplayMessages == null)
				{
					m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				m_oDisplayMessages.DisplayExceptionMessage(e);
				return ;
			}
		}
		public void PopulateComboBox(ComboBox cmbBox, ArrayList EnumsList,string refstring)
		{
			PopulateComboBox(cmbBox,EnumsList,refstring,false);
		}
		/// <summary>
		/// Clears the box, then adds the display text for each entry of EnumsList whose text equals
		/// an internal name, in EnumsList order. Unmatched entries are skipped, repeats give
		/// repeated items, and errors are not caught here.
		/// </summary>
		public void PopulateComboBox(ComboBox cmbBox, ArrayList EnumsList,string refstring,bool bSorted)
		{
			cmbBox.Items.Clear();
			string [] as_AllEnums; 
			string [] as_InternalList; 
			string [] as_OptionsForList; 
			as_AllEnums = refstring.Split(';');
			as_InternalList = (as_AllEnums[0]).Split(',');
			as_OptionsForList = (as_AllEnums[1]).Split(',');
			for(int i=0;i<EnumsList.Count;i++)
			{
				string sToBeCompared = EnumsList[i].ToString();
				for(int j=0;j<as_InternalList.Length;j++)
				{
					if(sToBeCompared.CompareTo(as_InternalList[j]) == 0)
					{
						cmbBox.Items.Add(as_OptionsForList[j].ToString());
					}
				}
			}
			if(bSorted)
				cmbBox.Sorted = bSorted;
		}
	}
}
