using System.Collections;

namespace BRATEZA.Archive
{
	/// <summary>
	/// Writes panels (and templates) named by their keys into an archive file; a backup also
	/// holds the enterprises with everything in them.
	/// </summary>
	public abstract class CExport
	{
		private ArrayList m_oPanelList = new ArrayList();
		private bool m_bBackUp = false;

		public ArrayList PanelList
		{
			get { return m_oPanelList; }
			set { m_oPanelList = value; }
		}

		public bool BackUp
		{
			get { return m_bBackUp; }
			set { m_bBackUp = value; }
		}

		public abstract void ExportData(string sFileName);
	}
}
