using BRATEZA.PanelConfig.MagicPanelConstants;
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// This class contains all the functions whose decisions are based on the 
    /// parameter country.
    /// </summary>
    public class CCountryBasedConstants
    {
        #region Private Constructor
        /// <summary>
        /// The private constructor allows only the static use of this class.
        /// </summary>
        private CCountryBasedConstants()
        {

        }

        #endregion

        #region Public Functions

        /// <summary>
        /// A country has a list of holidays associated with it.
        /// Country is passed as string in the form "GB", "DE" etc.
        /// Each unique country save string maps to a unique string in string table
        /// Purpose of this function is to return that string from string table.
        /// </summary>
        /// <returns>Resource number</returns>
        public static int GetHoildayListResourceNumber(string sCountrySaveName)
        {
            // The comparison is exact and case-sensitive, so "de" falls through to the default.
            // Besides the three codes in CountrySaveNames, "CA" and "FR" also have their own
            // entries.
            if ( "DE" == sCountrySaveName )
            {
                return 91142 ;
            }
            else if ( "US" == sCountrySaveName )
            {
                return 91143 ;
            }
            else if ( "GB" == sCountrySaveName )
            {
                return 91144;
            }
            else if ( "CA" == sCountrySaveName )
            {
                return 91145 ;
            }
            else if ( "FR" == sCountrySaveName )
            {
                return 91146 ;
            }
            else
            {
                // Any other value, including null, returns this default resource number instead of
                // failing.
                return 91095 ;
            }
        }
        #endregion
    }
}
