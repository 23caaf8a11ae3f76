using System;
using System.IO;
using System.Windows.Forms;

namespace BRATEZA.DataBaseManager
{
	/// <summary>
	/// Reports errors: each is appended to Error.log beside the database and shown to the user.
	/// </summary>
	public class CErrorLog
	{
		private static CErrorLog m_oInstance = null;
		private string m_sLastMessage = null;

		/// <summary>
		/// False keeps the log but shows no message box (unattended runs).
		/// </summary>
		public static bool ShowDialogs = true;

		public static CErrorLog GetInstance()
		{
			if(m_oInstance == null)
				m_oInstance = new CErrorLog();
			return m_oInstance;
		}

		public string LastMessage
		{
			get { return m_sLastMessage; }
		}

		public void ShowMessage(Exception oException)
		{
			m_sLastMessage = oException.Message;
			try
			{
				File.AppendAllText(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(CDatabaseManager.DatabasePath)), "Error.log"),
					DateTime.Now.ToString("s") + " " + oException + Environment.NewLine);
			}
			catch(IOException)
			{
			}
			if(ShowDialogs)
				MessageBox.Show(oException.Message, "BRATEZA", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
