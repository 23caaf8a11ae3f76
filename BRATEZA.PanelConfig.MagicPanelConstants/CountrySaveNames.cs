/*
 * Country code strings as static getters. "GB", "DE" and "US" each select a distinct resource
 * number in CCountryBasedConstants.GetHoildayListResourceNumber, and other codes fall to its
 * default.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    public class CountrySaveNames
    {
        #region properties
        public static string GreatBritain
        {
            get
            {
                return "GB";
            }
        }
        public static string Germany
        {
            get
            {
                return "DE";
            }
        }
        public static string USA
        {
            get
            {
                return "US";
            }
        }

        #endregion        
    }
}
