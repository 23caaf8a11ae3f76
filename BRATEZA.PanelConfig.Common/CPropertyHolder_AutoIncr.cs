/*
 * Parses one auto-increment rule from a key and a comma-separated value into read-only settings: a
 * property name, first and last number, what the number must be unique for, a uniqueness scope,
 * and whether gaps are filled with the first free number. The constructor does all the work and
 * swallows any parsing failure. In that case PropertyValid is left false, so callers must check it
 * before trusting the other values. Only StartsWith and EndsWith can be changed afterwards.
 */
namespace BRATEZA.PanelConfig.Common
{
    using System;
    
    public class CPropertyHolder_AutoIncr
    {
        private bool m_bPropertyValid;
        private string m_sKey;
        private int m_iStartsWith;
        private int m_iEndsWith;
        private bool m_bUniqueForNTM;
        private string m_sUniqueFor;
        private string m_sScopeOfUniqueness;
        private bool m_bFillUpWithFirstAvailable;
        private string m_sPropertyName;

        #region Properties

        public bool PropertyValid
        {
            get
            {
                return this.m_bPropertyValid;
            }
        }

        public string Key
        {
            get
            {
                return m_sKey;
            }
        }

        public int StartsWith
        {
            get
            {
                return this.m_iStartsWith;
            }
            set
            {
                this.m_iStartsWith = value;
            }
        }

        public int EndsWith
        {
            get
            {
                return this.m_iEndsWith;
            }
            set
            {
                this.m_iEndsWith = value;
            }
        }

        public bool UniqueForNTM
        {
            get
            {
                return this.m_bUniqueForNTM;
            }
        }

        public string UniqueFor
        {
            get
            {
                return this.m_sUniqueFor;
            }
        }

        public string ScopeOfUniqueness
        {
            get
            {
                return this.m_sScopeOfUniqueness;
            }
        }

        public bool FillUpWithFirstAvailable
        {
            get
            {
                return this.m_bFillUpWithFirstAvailable;
            }
        }

        public string PropertyName
        {
            get
            {
                return this.m_sPropertyName;
            }
        }

        #endregion

        #region Constructors
        
        public CPropertyHolder_AutoIncr(string sKey, string sValue, CEnvironmentClass oEnv)
        {
            String[] sKeySplit = null;
            String[] sValueSplit = null;
            string[] sTemp=null;
            string sTemp2=null;
            
            this.m_bPropertyValid = false;
            try
            {
                CBasicHelperClass oBHelper = new CBasicHelperClass();
                this.m_sKey = sKey;
                
                // The key needs at least three '_' parts; the third, passed through
                // GetFormatValue, becomes PropertyName. A shorter key throws, the handler below
                // catches it, and the holder stays invalid.
                sKeySplit = sKey.Split('_');
                // Determine the property name                
                this.m_sPropertyName = oBHelper.GetFormatValue(sKeySplit[2], oEnv, null);

                // Determine the value
                sValueSplit = sValue.Split(',');
                // The first field, trimmed, switches gap filling on only when it equals
                // DefaultProperties.FillUpWithFirstAvailable. The next four fields are read as
                // "x/y", and only the text after the first '/' is used.
                sTemp2 = sValueSplit[0].Trim();

                if (sTemp2 ==  DefaultProperties.FillUpWithFirstAvailable)
                {
                    this.m_bFillUpWithFirstAvailable = true;
                }
                else
                {
                    this.m_bFillUpWithFirstAvailable = false;
                }

                // For example, the value "F, s/10, e/20, u/A, c/B" gives StartsWith 10, EndsWith
                // 20, UniqueFor "A" and ScopeOfUniqueness "B". Fields after the fifth are ignored.
                sTemp = sValueSplit[1].Split('/');
                sTemp2 = sTemp[1];
                m_iStartsWith = CBasicHelperClass.ConvertToInt(sTemp2);

                sTemp = sValueSplit[2].Split('/');
                sTemp2 = sTemp[1];
                m_iEndsWith = CBasicHelperClass.ConvertToInt(sTemp2);

                sTemp = sValueSplit[3].Split('/');
                m_sUniqueFor = sTemp[1].Trim();
                // This is a prefix test, so any UniqueFor that begins with DefaultProperties.NTM
                // counts.
                if (m_sUniqueFor.StartsWith(DefaultProperties.NTM))
                {
                    this.m_bUniqueForNTM = true;
                }
                else
                {
                    this.m_bUniqueForNTM = false;
                }

                sTemp = sValueSplit[4].Split('/');
                this.m_sScopeOfUniqueness = sTemp[1].Trim();
                // Set only after the last field parses. Fewer than five fields or a field without
                // '/' throws before this point, and any values already parsed keep what they were
                // given.
                m_bPropertyValid = true;
            }
            catch (Exception)
            {
            }



        }
        #endregion
    }
}
