/*
 * Parses a compute rule. The key, split on '_', gives the target property and an optional strict
 * flag. The value is split into ';'-separated groups, and each group is split again into
 * '+'-separated parts. Callers read the target and the check flags, then walk MainSplit and fetch
 * each group's parts with GetSubSplit.
 */
namespace BRATEZA.PanelConfig.Common
{
    using System;
    using CultureRelated;

    
    public class CPropertyHolder_Compute
    {
    #region Fields
        
        private const String StrictCheckingString = "STRICT";
        private string m_sAssignTo;
        private string m_sPropertyName;
        private bool m_bStrictChecking;
        private bool m_bDisplayNameCheck;
        private bool m_bDialogCaption;
        private string[] m_oMainSplit = null;
        private object[] m_oSubSplits = null;

    #endregion

    #region Properties

        public String AssignTo
        {
            get
            {
                return this.m_sAssignTo;
            }
        }

        public string PropertyName
        {
            get
            {
                return this.m_sPropertyName;
            }
        }

        public bool StrictChecking
        {
            get
            {
                return this.m_bStrictChecking;
            }
        }

        public bool DisplayName
        {
            get
            {
                return this.m_bDisplayNameCheck;
            }
        }

        public bool DialogCaption
        {
            get
            {
                return this.m_bDialogCaption;
            }
        }

        public bool OtherCheck
        {
            get
            {
                if ((!this.DisplayName) && (!this.DialogCaption))
                {
                    return true;
                }
                return false;
            }
        }

        public string[] MainSplit
        {
            get
            {
                return m_oMainSplit;
            }
        }

        public object[] SubSplits
        {
            get
            {
                return m_oSubSplits;
            }
        }

    #endregion

    #region Constructors
        public CPropertyHolder_Compute(String sKey, string sValue)
        // Initial Key = Compute_Test1_STRICT
        {
            int i = 0;
            String[] m_oKey = sKey.Split('_');        
            
            // PropertyName holds the whole key, not one of its parts.
            this.m_sPropertyName = sKey;
            if (m_oKey.Length > 2)
            {
                // The match ignores case, so "strict" also turns checking on. Only the third part
                // is looked at, and any later parts are ignored.
                if (String.Compare(m_oKey[2], StrictCheckingString, true, PanelViewCultures.DefaultCulture) == 0)
                {
                    this.m_bStrictChecking = true;
                }
                else
                {
                    this.m_bStrictChecking = false;
                }
            }
            else
            {
                m_bStrictChecking = false;
            }
            // The key needs at least one '_'. Otherwise indexing part 1 throws out of the
            // constructor, since nothing here catches it.
            this.m_sAssignTo = m_oKey[1];
            
            // A target that is neither name leaves both flags at their default false, which makes
            // OtherCheck true.
            if (m_oKey[1] == DefaultProperties.ppDisplayName)
            {
                this.m_bDisplayNameCheck = true;
                this.m_bDialogCaption = false;
            }
            else if (m_oKey[1] == DefaultProperties.ppDialogCaption)
            {
                this.m_bDisplayNameCheck = false;
                this.m_bDialogCaption = true;
            }


            this.m_oMainSplit = sValue.Split(';');
            this.m_oSubSplits = new Object[m_oMainSplit.Length];
            
            for (i = 0; i < m_oMainSplit.Length; i++)
            {
                // For example, the value "a+b;c" gives MainSplit ["a+b", "c"] and SubSplits [["a",
                // "b"], ["c"]]. An empty value gives one group with one empty part.
                m_oSubSplits[i] = m_oMainSplit[i].Split('+');
            }
        }

    #endregion

    #region Methods

        /// <summary>
        /// iPosition must be from 0 to MainSplit.Length - 1. The stored object is cast back to the
        /// string array built in the constructor.
        /// </summary>
        public string[] GetSubSplit(int iPosition)
        {
            return (string[]) SubSplits[iPosition];
        }

    #endregion
    }
}
