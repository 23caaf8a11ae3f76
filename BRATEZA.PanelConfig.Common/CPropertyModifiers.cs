/*
 * Holds the display and saving options for one configuration property: names, default value,
 * resource numbers, an optional enum, and flags such as disabled, read-only, always-save and
 * never-save. The name constructor sets defaults, and the copy constructor copies another instance
 * through the property setters, so both pass through the same normalisation.
 */
namespace BRATEZA.PanelConfig.Common
{
    public class CPropertyModifiers
    {
        /// <summary>
        /// The name given to the constructor; PropertyName starts empty and is set separately.
        /// </summary>
        private string m_sConfigInfoPropertyName;
        private string m_sPropertyName;
        private string m_sDefaultValue;
        private int m_iPropertyResourceNumber;
        private bool m_bEnumSpecified;
        private string m_sEnum;
        private int m_iEnumResourceNumber;
        private bool m_bDisabled;
        private bool m_bReadOnly;
        private bool m_bMultiple;
        private bool m_bAlwaysSave;
        private bool m_bResetOnDisable;
        private bool m_bNeverSave;
        private bool m_bIgnoreConversion;
        private bool m_bSetToDefaultOnNull;
        private int m_iDisplayNameResource;
        private bool m_bAlwaysEnabled;
        private bool m_bSortedComboBox;

        public string ConfigInfoPropertyName
        {
            get { return m_sConfigInfoPropertyName; }
            set { m_sConfigInfoPropertyName = value; }
        }

        public string PropertyName
        {
            get { return m_sPropertyName; }
            set { m_sPropertyName = value; }
        }

        public string DefaultValue
        {
            get { return m_sDefaultValue; }
            set
            {
                m_sDefaultValue = value;
                // The literal text "null" is stored as an empty string, so a default written as
                // "null" looks the same as no default. A null reference is stored unchanged.
                if (m_sDefaultValue == "null")
                {
                    m_sDefaultValue = "";
                }
            }
        }

        public int PropertyResourceNumber
        {
            get { return m_iPropertyResourceNumber; }
            set { m_iPropertyResourceNumber = value; }
        }

        public bool EnumSpecified
        {
            get { return m_bEnumSpecified; }
            set { m_bEnumSpecified = value; }
        }

        public string Enum
        {
            get { return m_sEnum; }
            set { m_sEnum = value; }
        }

        public int EnumResourceNumber
        {
            get { return m_iEnumResourceNumber; }
            set { m_iEnumResourceNumber = value; }
        }

        public bool Disabled
        {
            get
            {
                // AlwaysEnabled wins over Disabled. Reading Disabled while AlwaysEnabled is true
                // also clears the stored flag, so it stays false even after AlwaysEnabled is later
                // turned off, until Disabled is set again.
                if (AlwaysEnabled)
                {
                    m_bDisabled = false;
                }
                return m_bDisabled;
            }
            set { m_bDisabled = value; }
        }

        public bool ReadOnly
        {
            get { return m_bReadOnly; }
            set { m_bReadOnly = value; }
        }

        public bool Multiple
        {
            get { return m_bMultiple; }
            set { m_bMultiple = value; }
        }

        public bool AlwaysSave
        {
            get { return m_bAlwaysSave; }
            set { m_bAlwaysSave = value; }
        }

        public bool ResetOnDisable
        {
            get { return m_bResetOnDisable; }
            set { m_bResetOnDisable = value; }
        }

        public bool NeverSave
        {
            get { return m_bNeverSave; }
            set { m_bNeverSave = value; }
        }

        public bool IgnoreConversion
        {
            get { return m_bIgnoreConversion; }
            set { m_bIgnoreConversion = value; }
        }

        public bool SetToDefaultOnNull
        {
            get { return m_bSetToDefaultOnNull; }
            set { m_bSetToDefaultOnNull = value; }
        }

        public int DisplayNameResource
        {
            get { return m_iDisplayNameResource; }
            set { m_iDisplayNameResource = value; }
        }

        public bool AlwaysEnabled
        {
            get { return m_bAlwaysEnabled; }
            set { m_bAlwaysEnabled = value; }
        }

        public bool SortedComboBox
        {
            get { return m_bSortedComboBox; }
            set { m_bSortedComboBox = value; }
        }

        public CPropertyModifiers(string sPropertyName)
        {
            // Only this field is written directly; every other default below goes through its
            // setter.
            m_sConfigInfoPropertyName = sPropertyName;

            // Everything starts off, zero or empty except AlwaysSave and SortedComboBox, which
            // start true.
            AlwaysSave = true;
            DefaultValue = "";
            Disabled = false;
            EnumResourceNumber = 0;
            Multiple = false;
            NeverSave = false;
            PropertyName = "";
            PropertyResourceNumber = 0;
            ReadOnly = false;
            EnumSpecified = false;
            Enum = "";
            ResetOnDisable = false;
            IgnoreConversion = false;
            DisplayNameResource = 0;
            SetToDefaultOnNull = false;
            AlwaysEnabled = false;
            SortedComboBox = true;
        }

        /// <summary>
        /// The original must not be null, since every value is read from it.
        /// </summary>
        public CPropertyModifiers(CPropertyModifiers oOriginal)
        {
            // The copy keeps the original's configuration name as well as its other settings.
            m_sConfigInfoPropertyName = oOriginal.ConfigInfoPropertyName;
            this.AlwaysSave = oOriginal.AlwaysSave;
            // The original's value was already normalised, so running the setter again changes
            // nothing.
            this.DefaultValue = oOriginal.DefaultValue;
            // Reading the original's Disabled applies the AlwaysEnabled rule. An always-enabled
            // original therefore yields false here, and its own stored flag is cleared as a side
            // effect.
            this.Disabled = oOriginal.Disabled;
            this.EnumResourceNumber = oOriginal.EnumResourceNumber;
            this.Multiple = oOriginal.Multiple;
            this.NeverSave = oOriginal.NeverSave;
            this.PropertyName = oOriginal.PropertyName;
            this.PropertyResourceNumber = oOriginal.PropertyResourceNumber;
            this.ReadOnly = oOriginal.ReadOnly;
            this.EnumSpecified = oOriginal.EnumSpecified;
            this.Enum = oOriginal.Enum;
            this.ResetOnDisable = oOriginal.ResetOnDisable;
            this.IgnoreConversion = oOriginal.IgnoreConversion;
            this.DisplayNameResource = oOriginal.DisplayNameResource;
            this.SetToDefaultOnNull = oOriginal.SetToDefaultOnNull;
            this.AlwaysEnabled = oOriginal.AlwaysEnabled;
            this.SortedComboBox = oOriginal.SortedComboBox;
        }
    }
}
