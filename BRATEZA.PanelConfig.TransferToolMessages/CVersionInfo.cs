/*
 * Holds a major and a minor version byte, both 0 until set, and formats them as major.minor; for
 * example 3 and 12 give "3.12".
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CVersionInfo
	{
		protected byte m_iMajorNumber;
		protected byte m_iMinorNumber;

		public byte MajorNumber
		{
			set
			{
				m_iMajorNumber = value;
			}
			get
			{
				return m_iMajorNumber ;
			}
		}

		public byte MinorNumber
		{
			set
			{
				m_iMinorNumber = value;
			}
			get
			{
				return m_iMinorNumber;
			}
		}
		public CVersionInfo()
		{
			m_iMajorNumber = 0;
			m_iMinorNumber = 0;
		}

        /// <summary>
        /// Converts the panel version to string
        /// </summary>
        /// <returns></returns>
		public override string ToString()
        {
	     	// Neither part is zero-padded, so minor values 5 and 50 give "3.5" and "3.50".
	     	return m_iMajorNumber.ToString() + "." + m_iMinorNumber.ToString();
        }
	}
}
