using System.Windows.Forms;
using System.Data.OleDb;
using System.Globalization;


namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Culture related helper methods
	/// </summary>
	public class CCultureRelated
	{
		public CCultureRelated()
		{
		}
		/// <summary>
		/// This methods check whether the specific culture for the generic culture name needs to be determined.
		/// If this is the case then this method return that specific culture
		/// </summary>
		public static CultureInfo GetSpecificCulture(CultureInfo oGenericCultureInQuestion)
		{
			CultureInfo oReturnValue = null;
			// Only a neutral culture is converted, for example "de" becomes a specific culture
			// such as "de-DE". A specific culture or null is returned as it was passed in.
			if (oGenericCultureInQuestion != null && oGenericCultureInQuestion.IsNeutralCulture == true)
			{
				// CreateSpecificCulture throws if the name has no specific culture mapping.
				oReturnValue = CultureInfo.CreateSpecificCulture(oGenericCultureInQuestion.Name);
			}
			else
			{
				return oGenericCultureInQuestion;
			}
			return oReturnValue;
		}
	}
}
