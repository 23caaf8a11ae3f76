using System.Globalization;

namespace BRATEZA.PanelConfig.Common.CultureRelated
{
	/// <summary>
	/// Summary description for PanelViewCultures.
	/// </summary>
	public class PanelViewCultures
	{
		/// <summary>
		/// An empty culture name gives the invariant culture. A new instance is created on every
		/// read.
		/// </summary>
		public static CultureInfo DefaultCulture
		{
			get
			{
				CultureInfo oReturnValue = new CultureInfo("");
				return oReturnValue;
			}
		}
		/// <summary>
		/// Dummy constructor to enable the design view.
		/// </summary>
		public PanelViewCultures()
		{
		}
	}
}
