/*
 * Parses update rules whose value is a ';'-separated list of entries, each an address and an
 * operation separated by a space. CPropertyHolder_UpAddDel builds one CSingleHolder_UpAddDel per
 * entry, keeps only those that parsed, and hands them out by index; each entry keeps a link back
 * to its holder. An operation beginning with "++" or "--" raises or lowers a property by an
 * optional amount. One beginning with "ADD" names a node to add, with ':'-separated conditions,
 * and anything else is marked invalid.
 */
namespace BRATEZA.PanelConfig.Common
{
    using System;
    using CultureRelated;


    public class CSingleHolder_UpAddDel
    {
        private string[] m_oAddressSplit;
        private string[] m_oOperationSplit;
        /// <summary>
        /// m_bIncr tells increment from decrement and is meaningful only while m_bIncrDecr is true.
        /// </summary>
        private bool m_bIncrDecr, m_bIncr;
        private double m_iValueToAddSub;
        private string m_sIncrDecrProperty;
        private bool m_bNodeAddition;
        private string m_sNodetoAdd;
        private string[] m_oNodeAdditionConditions;
        private CPropertyHolder_UpAddDel m_oParent;
        private bool m_bInvalid;

        public CPropertyHolder_UpAddDel ParentHolder
        {
            get
            {
                return this.m_oParent;
            }
        }

        public string[] AddressSplit
        {
            get
            {
                return this.m_oAddressSplit;
            }
        }

        public string[] OperationSplit
        {
            get
            {
                return this.m_oOperationSplit;
            }
        }

        public bool IncrDecr
        {
            get
            {
                return this.m_bIncrDecr;
            }
        }

        public bool Incr
        {
            get
            {
                return this.m_bIncr;
            }
        }

        public double ValueToAddSub
        {
            get
            {
                // Entries that are not increment or decrement report 0 instead of the stored
                // amount.
                if (m_bIncrDecr)
                {
                    return this.m_iValueToAddSub;
                }
                return 0.0;
            }
        }

        public string IncrDecrProperty
        {
            get
            {
                if (m_bIncrDecr)
                {
                    return m_sIncrDecrProperty;
                }
                // Non-increment entries report General.PropertyNotFound; NodeToAdd does the same
                // for non-ADD entries.
                return General.PropertyNotFound;
            }
        }

        public bool NodeAddition
        {
            get
            {
                return this.m_bNodeAddition;
            }
        }

        public string NodeToAdd
        {
            get
            {
                if (m_bNodeAddition)
                {
                    return m_sNodetoAdd;
                }
                return General.PropertyNotFound;
            }
        }

        public string[] NodeAdditionConditions
        {
            get
            {
                if (m_bNodeAddition)
                {
                    return m_oNodeAdditionConditions;
                }
                return null;
            }

        }


        public bool Invalid
        {
            get
            {
                return this.m_bInvalid;
            }
        }

        public CSingleHolder_UpAddDel(CPropertyHolder_UpAddDel oParent, CEnvironmentClass oEnv, string sValue)
        {
            try
            {
                CBasicHelperClass oBHelper = new CBasicHelperClass();
                // Only the first two space-separated tokens are used: the address, split on
                // backslashes, and the operation, split on '/'. For example, "A\B ++/$Count/2"
                // gives address ["A", "B"] and an increment of 2 on "Count", before formatting. An
                // empty entry has no second token, throws, and is marked invalid.
                String[] m_oTempSplit = sValue.Split(' ');
                m_bInvalid = false;
                m_bNodeAddition = false;
                m_bIncrDecr = false;
                m_bIncr = false;
                this.m_oParent = oParent;

                m_oAddressSplit = m_oTempSplit[0].Split('\\');
                m_oOperationSplit = m_oTempSplit[1].Split('/');

                if (m_oOperationSplit[0].StartsWith("++"))
                {
                    m_bIncrDecr = true;
                    m_bIncr = true;
                }
                else if (m_oOperationSplit[0].StartsWith("--"))
                {
                    m_bIncrDecr = true;
                }
                else if (m_oOperationSplit[0].StartsWith("ADD"))
                {
                    m_bNodeAddition = true;
                }
                else
                {
                    m_bInvalid = true;
                }

                if (m_bIncrDecr)
                {
                    // Only a missing third part defaults the amount to 1. A non-numeric amount
                    // throws a FormatException, and the outer handler marks the entry invalid.
                    try
                    {
                        m_iValueToAddSub = double.Parse(m_oOperationSplit[2], PanelViewCultures.DefaultCulture);
                    }
                    catch (IndexOutOfRangeException)
                    {
                        m_iValueToAddSub = 1;
                    }
                    // One leading '$' or '%' is stripped before the name is formatted.
                    if (m_oOperationSplit[1].StartsWith("$") || m_oOperationSplit[1].StartsWith("%"))
                    {
                        this.m_sIncrDecrProperty = m_oOperationSplit[1].Substring(1);
                    }
                    else
                    {
                        this.m_sIncrDecrProperty = m_oOperationSplit[1];
                    }
                    m_sIncrDecrProperty = oBHelper.GetFormatValue(m_sIncrDecrProperty, oEnv, null);
                }
                else if (this.m_bNodeAddition)
                {
                    m_sNodetoAdd = m_oOperationSplit[1];
                    // ADD needs both a node name and a conditions part; if either is missing, the
                    // outer handler marks the entry invalid.
                    m_oNodeAdditionConditions = m_oOperationSplit[2].Split(':');
                }
            }
            catch (Exception)
            {
                // Flags set before the failure keep their values, but the parent drops the entry
                // because it is invalid.
                m_bInvalid = true;
            }
        }

    }
    public class CPropertyHolder_UpAddDel
    {
        private string m_sKey;
        private CSingleHolder_UpAddDel[] m_oHolder;
        private int m_iValidcount;

        public String Key
        {
            get
            {
                return this.m_sKey;
            }
        }

        public int NoOfProperties
        {
            get
            {
                return this.m_iValidcount;
            }
        }


        public CPropertyHolder_UpAddDel(CEnvironmentClass oEnv, String sKey, String sValue)
        {
            int i = 0;
            String[] m_oTempSplits = sValue.Split(';');
            CSingleHolder_UpAddDel m_oTempSingleProperty;
            
            m_iValidcount = 0;
            m_sKey = sKey;


            if (m_oTempSplits.Length > 0)
            {
                // The array is sized for every entry, but valid ones are packed at the front and
                // the rest stay null. NoOfProperties, not the array length, bounds GetProperty.
                // For example, "x ++/a;bad;y ADD/n/c" stores two entries and gives a count of 2.
                m_oHolder = new CSingleHolder_UpAddDel[m_oTempSplits.Length];
                foreach (String m_oTempSplit in m_oTempSplits)
                {
                    m_oTempSingleProperty = new CSingleHolder_UpAddDel(this, oEnv, m_oTempSplit);
                    if (!m_oTempSingleProperty.Invalid)
                    {
                        m_oHolder[i] = m_oTempSingleProperty;
                        i++;
                    }
                }
                m_iValidcount = i;
            }
            else
            {
                m_iValidcount = 0;
                m_oHolder = null;
            }
        }

        public CSingleHolder_UpAddDel GetProperty(int iIndex)
        {
            CSingleHolder_UpAddDel m_oReturnVal = null;

            // Any index outside 0 to NoOfProperties - 1 returns null instead of throwing.
            if (( m_oHolder != null ) && ( iIndex >= 0 ) && (iIndex < m_iValidcount))
            {
                m_oReturnVal = m_oHolder[iIndex];

            }
            return m_oReturnVal;
        }

    }
}
