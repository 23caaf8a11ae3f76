/*
 * Carries one property reference while it is resolved: the node it points at and the kind of
 * property, both as PropertyModifiers values, plus an optional tree node, and the raw and
 * converted text. All values are plain get and set. The copy constructor copies each of them, and
 * Dispose only drops the node reference.
 */
namespace BRATEZA.PanelConfig.Common
{
    using System;
    
    public class CPropertyRelated
    {
        private PropertyModifiers m_iNodeLookedAt;
        private PropertyModifiers m_iPropertyType;
        private CTreeNode m_oNodeReference = null;
        private String m_sActualValue;
        private String m_sConvertedValue;

        public PropertyModifiers Node
        {
            get
            {
                return this.m_iNodeLookedAt;
            }
            set
            {
                this.m_iNodeLookedAt = value;
            }
        }

        public PropertyModifiers PropertyType
        {
            get
            {
                return this.m_iPropertyType;
            }
            set
            {
                this.m_iPropertyType = value;
            }
        }

        public bool ParentReferencesSpecified
        {
            get
            {
                bool bReturnVal = false;
                // Any Node other than PropertyModifiers.CurrentNode counts as a parent reference.
                // A fresh instance holds the enum's default value, so its answer depends on which
                // member that is.
                if (this.Node != PropertyModifiers.CurrentNode)
                {
                    bReturnVal = true;
                }
                return bReturnVal;
            }
        }

        public CTreeNode NodeReference
        {
            get
            {
                return this.m_oNodeReference;
            }
            set
            {
                this.m_oNodeReference = value;
            }
        }

        public String ActualValue
        {
            get
            {
                return this.m_sActualValue;
            }
            set
            {
                this.m_sActualValue = value;
            }
        }

        public String ConvertedValue
        {
            get
            {
                return this.m_sConvertedValue;
            }
            set
            {
                this.m_sConvertedValue = value;
            }
        }

        #region Constructors

        public CPropertyRelated()
        {
            this.m_oNodeReference = null;
        }

        /// <summary>
        /// The original must not be null; the same CTreeNode reference is assigned to the copy.
        /// </summary>
        public CPropertyRelated(CPropertyRelated oOriginal)
        {
            this.ActualValue = oOriginal.ActualValue;
            this.ConvertedValue = oOriginal.ConvertedValue;
            this.Node = oOriginal.Node;
            this.NodeReference = oOriginal.NodeReference;
            this.PropertyType = oOriginal.PropertyType;
        }

        /// <summary>
        /// Only the node reference is cleared; the values and property kind stay readable after
        /// this call.
        /// </summary>
        public void Dispose()
        {
            this.m_oNodeReference = null;
        }
        #endregion
    }
}
