namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// A context menu item that carries the operation it stands for (Modifier) besides its Tag,
	/// so one click handler can tell the items apart.
	/// </summary>
	public class CExtendedMenuItem : System.Windows.Forms.MenuItem
	{
		private string m_sModifier;

		public string Modifier
		{
			get { return m_sModifier; }
			set { m_sModifier = value; }
		}

		public CExtendedMenuItem(string sText) : base(sText)
		{
			m_sModifier = null;
		}
	}
}
