using System;
using System.IO.Ports;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// A serial port opened and closed to find out whether it is free on this machine. The name
	/// is given as "COM3:" or "com3"; on a Unix system COMn is the device /dev/ttyS(n-1).
	/// </summary>
	public class ComPort
	{
		private SerialPort m_oPort;
		private bool m_bOpened;

		public bool Opened
		{
			get { return m_bOpened; }
		}

		public ComPort(string sName)
		{
			string sPort = sName.Trim().TrimEnd(':').ToUpper();

			if (Environment.OSVersion.Platform == PlatformID.Unix && sPort.StartsWith("COM"))
			{
				sPort = "/dev/ttyS" + (int.Parse(sPort.Substring(3)) - 1).ToString();
			}
			m_oPort = new SerialPort(sPort);
			m_bOpened = false;
		}

		/// <summary>
		/// A port that does not exist or is in use stays closed.
		/// </summary>
		public void OpenPort()
		{
			try
			{
				m_oPort.Open();
				m_bOpened = m_oPort.IsOpen;
			}
			catch (Exception)
			{
				m_bOpened = false;
			}
		}

		public void ClosePort()
		{
			if (m_bOpened)
			{
				m_oPort.Close();
				m_bOpened = false;
			}
		}
	}
}
