/*
 * Loads semicolon-separated default modem configuration strings from environment resources when
 * constructed. On request it picks the set that matches the translated modem type and writes its
 * fields into a list of TextBoxes. A list of eight boxes receives the first eight fields. A
 * single-box list receives the ninth field.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CModemConstants.
	/// </summary>
	public class CModemConstants
	{
		private CEnvironmentClass m_oEnv;

		/// <summary>
		/// Holds the fields of the most recently chosen set and is overwritten on each call.
		/// </summary>
		private string[] m_oDefaultConfigVaules;
		private string m_sModemDataAT2000;
		private string m_sModemDataElsaPro;
		private string m_sModemDataElsa56i;
		private string m_sModemDataOthers;

		public CModemConstants(CEnvironmentClass oEnv)
		{
			m_oEnv = oEnv;
			m_sModemDataAT2000 = m_oEnv.GetResource(67090);
			m_sModemDataElsaPro = m_oEnv.GetResource(67091);
			m_sModemDataElsa56i = m_oEnv.GetResource(67092);
			m_sModemDataOthers = m_oEnv.GetResource(67093);
		}

		/// <summary>
		/// depending on the Modem type this method sets the configuration
		/// strings in the textbox list which is passed
		/// </summary>
		/// <param name="sModemType">the Modem Type</param>
		/// <param name="oTxtBoxList"> list of textboxes where the configstring is to be set</param>
		public void SetModemConfigString(string sModemType, ArrayList oTxtBoxList)
		{
			CEnumsTranslater oEnumsTranslater = new CEnumsTranslater(m_oEnv);
			string MT_START_TOKEN		= m_oEnv.GetResource(0);
            string MT_END_TOKEN			= m_oEnv.GetResource(0);
            string MODEM_TYPE_ENUMS		= m_oEnv.GetResource(91092);
			string Translated_MT		= oEnumsTranslater.TranslateEnums (sModemType, MODEM_TYPE_ENUMS, false);


			// Returns without changing anything when the type is null or the list is null or
			// empty.
			if ((sModemType == null) || (oTxtBoxList == null) || (oTxtBoxList.Count == 0))
				return;

			// AT2000ISDN selects the AT2000 data and ELSA Microlink selects the ElsaPro data.
			// Every other translated type falls back to the Others data.
			if  (Translated_MT == COtherEnums.MT_AT2000ISDN)
			{
				m_oDefaultConfigVaules = m_sModemDataAT2000.Split(';');
			}
			else if (Translated_MT == COtherEnums.MT_ELSA_MICROLINK)
			{
				m_oDefaultConfigVaules = m_sModemDataElsaPro.Split(';');
			}
			else
			{
                m_oDefaultConfigVaules = m_sModemDataOthers.Split(';');
			}

			// Example: eight boxes receive fields 0 through 7 in order, and a single box receives
			// field 8. Lists of any other size are left untouched. Each list item is cast to
			// TextBox.
			if (m_oDefaultConfigVaules.Length >= 8)
			{
				if (oTxtBoxList.Count == 8)
				{
					for (int iCount = 0; iCount < oTxtBoxList.Count; iCount++)
					{
						((TextBox)oTxtBoxList[iCount]).Text = m_oDefaultConfigVaules[iCount];
					}
				}
				else if (oTxtBoxList.Count == 1)
				{
					((TextBox)oTxtBoxList[0]).Text = m_oDefaultConfigVaules[8];
				}
			}
		}
	}
}
