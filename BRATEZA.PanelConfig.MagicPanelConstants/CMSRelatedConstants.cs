/*
 * Supplies fixed option tokens as static get-only string properties, and the private constructor
 * keeps other code from creating instances. Each getter returns a literal, so every read gives the
 * same string. Most tokens are a hyphen followed by letters, and some end in a digit.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    public class CMSRelatedConstants
    {
        private CMSRelatedConstants()
        {
        }

        #region properties

        #region Constants to  be used In panel config while save the document to Temptool
        public static string FileName
        {
            get
            {
                return "-a";
            }
        }

        public static string FilePath
        {
            get
            {
                return "-d";
            }
        } 
        #endregion

        #region  Constants to  be used while save the document to Temptool

        public static string Language
        {
            get
            {
                return "-l";
            }
        }
        /// <summary>
        /// ContractNumber and the customer fields share the -x prefix and differ only in what
        /// follows it: -xv, -xn1 to -xn3, -xs, -xp, -xc, -xf1 and -xe.
        /// </summary>
        public static string ContractNumber
        {
            get
            {
                return "-xv";
            }
        }
        
        /// <summary>
        /// The three customer name fields differ only in their trailing digit, giving -xn1, -xn2
        /// and -xn3. CustomerPhoneNum has the same digit-suffix form, -xf1.
        /// </summary>
        public static string CustomerNameFld1
        {
            get
            {
                return "-xn1";
            }
        }

        public static string CustomerNameFld2
        {
            get
            {
                return "-xn2";
            }
        }

        public static string CustomerNameFld3
        {
            get
            {
                return "-xn3";
            }
        }

        public static string CustomerStreet
        {
            get
            {
                return "-xs";
            }
        }

        public static string CustomerPostalcode
        {
            get
            {
                return "-xp";
            }
        }

        public static string CustomerCity
        {
            get
            {
                return "-xc";
            }
        }

        public static string CustomerPhoneNum
        {
            get
            {
                return "-xf1";
            }
        }

        public static string CustomerEmailId
        {
            get
            {
                return "-xe";
            }
        }
        public static string CMSAddress
        {
            get
            {
                return "-sc";
            }
        }
        public static string TTConnectionString
        {
            get
            {
                return "-cl";
            }
        }
        public static string CallbackNumber
        {
            get
            {
                return "-cb";
            }
        }
        /// <summary>
        /// AddrX400 is the only value in this class without a leading hyphen.
        /// </summary>
        public static string AddrX400
        {
            get
            {
                return "X400";
            }
        }
        #endregion

        #endregion
    }
}
