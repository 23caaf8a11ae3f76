/*
 * Declares the PanelTypes enumeration, which gives each member name its own fixed integer code in
 * one unbroken run from 1 to 56.
 */
using System.Windows.Forms;


namespace BRATEZA.GlobalSettings
{
        #region PanelTypes

        /// <summary>
        /// No member has the value 0, so a default or uninitialised PanelTypes value matches no
        /// name and Enum.IsDefined returns false for it.
        /// </summary>
        public enum PanelTypes
        {
            /// <summary>
            /// Every code is written out explicitly, so reordering these lines changes no member's
            /// number.
            /// </summary>
            pnl9412     = 1,
            pnl9112     = 2,
            pnl7412     = 3,
            pnl7212     = 4,
            pnl5800     = 5,
            pnl5900     = 6,
            pnl7024     = 7,
            pnl6412     = 8,
            pnl8112G2   = 9,
            pnl9400     = 10,
            pnl8112E1   = 11,
            pnl8112E    = 12,
            pnl8112F    = 13,
            pnl8112G    = 14,
            pnl8112G1   = 15,
            pnl8112A    = 16,
            pnl9112B1   = 17,
            pnl7212B1   = 18,
            pnl7400     = 19,
            pnl7512     = 20,
            pnl2212     = 21,
            pnl2112     = 22,
            pnl2012     = 23,
            pnl7240     = 24,
            /// <summary>
            /// Suffixed variants such as pnl7240_chubb have their own code rather than sharing
            /// pnl7240's 24.
            /// </summary>
            pnl7240_chubb = 25,
            pnl4412     = 26,
            pnl3412     = 27,
            pnl7220     = 28,
            pnl7210     = 29,
            pnl7240_spa = 30,
            pnl7240_hun = 31,
            pnl7240_uk  = 32,
            pnl7240_spa_2 = 33,
            pnl7220_spa_2 = 34,
            pnl7240_swe = 35,
            pnl7240_nor = 36,
            pnl9512G    = 37,
            pnl7512G    = 38,
            pnl7312G    = 39,
            pnl7240_aus = 40,
            pnl7240_exp = 41,
            pnl7240_csc = 42,
            pnl7240_exp_v2 = 43,
            pnl7240_swe_v2 = 44,
            pnl7240_uk_v2 = 45,
            pnl7220_exp_v2 = 46,
            pnl7220_uk_v2 = 47,
            pnlMagicPanel = 48,
            pnl9412GV2 = 49,
            pnl7412GV2 = 50,
            pnl7212GV2 = 51,
            pnl7220_swe_v2 = 52,
            pnlFPD_7024 = 53,
            pnl7220_FRA_v2 = 54,
            pnl7240_FRA_v2 = 55,
            /// <summary>
            /// The highest code is 56; casting any integer above it, or below 1, gives a PanelTypes
            /// value that matches no member name.
            /// </summary>
            pnlEZ200               = 56
        }
        #endregion
}
