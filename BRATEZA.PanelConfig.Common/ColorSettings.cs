using BRATEZA.PanelConfig.Common.CultureRelated;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// class to hold color settings for DeviceMap etc..
	/// </summary>
	public class ColorSettings 
	{
		public string LSNCurrentIndicator_Display;
		public string TTapIndicator_Display;

		// Key variables relating to the user settable Colors
		public static string Tag_LSNCurrentIndicator									=  "LSNCurrentIndicator";
		public static string Tag_TTapIndicator											=  "TTapIndicator";

		CEnvironmentClass m_oEnv;

		System.Drawing.Color m_oLSNCurrentIndicator;
		System.Drawing.Color m_oTTapIndicator;

		CXMLReadWrite XMLReadWrite
		{ get { return (CXMLReadWrite) m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite); }}

		// Current Indicator Color
		public System.Drawing.Color LSNCurrentIndicator
		{
			set { m_oLSNCurrentIndicator = value; }
			get { return m_oLSNCurrentIndicator; }
		}

		// TTap Indicator Color
		public System.Drawing.Color TTapIndicator
		{
			set { m_oTTapIndicator = value; }
			get { return m_oTTapIndicator; }
		}
		
		/// <summary>
		/// constructor for the class
		/// </summary>
		/// <param name="oEnv"></param>
		/// <param name="bDoNotAttachSelf"></param>
		public ColorSettings(CEnvironmentClass oEnv, bool bDoNotAttachSelf)
        {	
			int iRGBValue=0;

			m_oEnv  = oEnv;
			// Registers this instance in the environment under the ColorSettings key unless the
			// caller opts out.
			if (bDoNotAttachSelf == false)
			{
				m_oEnv.AttachObject(CEnvironmentClassKeys.ColorSettings, this);
			}
			LSNCurrentIndicator_Display = oEnv.GetResource(93668);
			TTapIndicator_Display = oEnv.GetResource(93669);


			// Get Current Indicator Color
			if (m_oEnv.GetSetting(Tag_LSNCurrentIndicator) != null)
			{
				iRGBValue = int.Parse(m_oEnv.GetSetting(Tag_LSNCurrentIndicator).ToString());
				m_oLSNCurrentIndicator = System.Drawing.Color.FromArgb(iRGBValue);
			}
			else
			{
				m_oLSNCurrentIndicator = System.Drawing.Color.Red;
			}

			// Get TTap Indicator Color
			if (m_oEnv.GetSetting(Tag_TTapIndicator) != null)
			{
				iRGBValue = int.Parse(m_oEnv.GetSetting(Tag_TTapIndicator).ToString());
				m_oTTapIndicator = System.Drawing.Color.FromArgb(iRGBValue);
			}
			else
			{
				m_oTTapIndicator = System.Drawing.Color.Blue;
			}

        }

		
		/// <summary>
		/// Save color settings to options file
		/// </summary>
		public void CommitChanges()
		{
			System.Globalization.CultureInfo oCultureInfo = PanelViewCultures.DefaultCulture;

			// Both settings are updated before the save so the written file carries them.
			m_oEnv.UpdateSetting(Tag_LSNCurrentIndicator, m_oLSNCurrentIndicator.ToArgb().ToString(oCultureInfo));
			m_oEnv.UpdateSetting(Tag_TTapIndicator, m_oTTapIndicator.ToArgb().ToString(oCultureInfo));
			XMLReadWrite.SavePanelOptionsFile(m_oEnv.m_sOptionsFileName);
		}
	} // End ColorSettings class
}
