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

		public static CErrorLog GetInstance()
		{
			if(m_oInstance == null)
				m_oInstance = new CErrorLog();
			return m_oInstance;
		}

		public void ShowMessage(Exception oException)
		{
			try
			{
				File.AppendAllText(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(CDatabaseManager.DatabasePath)), "Error.log"),
					DateTime.Now.ToString("s") + " " + oException + Environment.NewLine);
			}
			catch(IOException)
			{
			}
			MessageBox.Show(oException.Message, "BRATEZA", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
