/*
 * Holds an optional configuration version string and gives it back with a leading colon for a
 * command, or null when no version is set.
 */
namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CConfigInfoDetails
	{
		private string m_sConfigurationVersion;

        public string ConfigurationVersion
        {
            get
            {
                return m_sConfigurationVersion;
            }

            set
            {
                m_sConfigurationVersion = value;
            }

        }

        public string ConfigurationVersion_For_TransformerToolCommand
        {
            get
            {
                if (m_sConfigurationVersion != null)
                {
                    // A value of "abc" is returned as ":abc". An empty string gives ":".
                    return ":" + m_sConfigurationVersion;
                }
                else
                {
                    return null;
                }
            }
        }

		/// <summary>
		/// Public, static and not readonly, so any code can reassign this key.
		/// </summary>
		public static string ConfigInfoDetailsKey = "ConfigInfoDetailsObject";

		public CConfigInfoDetails()
		{
            m_sConfigurationVersion = null;
        }
	}

}
