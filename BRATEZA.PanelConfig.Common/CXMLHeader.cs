/*
 * Holds the header values of an XML data file (file name, revision number, last-modified date and
 * time text, data version and language ID) together with the tag names that go with them. The tag
 * names are looked up once from the environment's resources in the constructor and can only be
 * read afterward, while the values are read/write fields that start out blank.
 */
namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Summary description for CXMLHeader.
    /// </summary>
    public class CXMLHeader
    {
        /// <summary>
        /// These tag-name fields have no setters, so the constructor is the only place they are
        /// assigned.
        /// </summary>
        protected string m_sFileName_Tag;
        protected string m_sRevisionNumber_Tag;
        protected string m_sDateTime_Tag;
        protected string m_sDataVersion_Tag;

        protected string m_sFileName;
        protected int m_iRevisionNumber;
        protected string m_sDateTime;
        protected string m_sDataVersion;
        protected string m_sRPSLanguageID;

        public string FileName_Tag
        {
            get
            {
                return m_sFileName_Tag;
            }
        }
        public string RevisionNumber_Tag
        {
            get
            {
                return m_sRevisionNumber_Tag;
            }
        }
        public string DateTime_Tag
        {
            get
            {
                return m_sDateTime_Tag;
            }
        }
        public string DataVersion_Tag
        {
            get
            {
                return m_sDataVersion_Tag;
            }
        }
        public string FileName
        {
            get
            {
                return m_sFileName;
            }
            set
            {
                m_sFileName = value;
            }
        }

        public int RevisionNumber
        {
            get
            {
                return m_iRevisionNumber;
            }
            set
            {
                m_iRevisionNumber = value;
            }
        }

        /// <summary>
        /// Exposes m_sDateTime under a different name; the text is stored as given, with no parsing
        /// or format check.
        /// </summary>
        public string LastModifiedDateTime
        {
            get
            {
                return m_sDateTime;
            }
            set
            {
                m_sDateTime = value;
            }
        }
        public string DataVersion
        {
            get
            {
                return m_sDataVersion;
            }
            set
            {
                m_sDataVersion = value;
            }
        }
        public string RPSLanguageID
        {
            get
            {
                return m_sRPSLanguageID;
            }
            // Callers can replace the language ID here; the constructor only supplies its starting
            // value.
            set
            {
                m_sRPSLanguageID = value;
            }
        }

        /// <summary>
        /// oEnv is dereferenced for every tag lookup, so it must not be null; the values start
        /// empty or zero, so a new header reads as blank until callers set them.
        /// </summary>
        public CXMLHeader(CEnvironmentClass oEnv)
        {
            m_sFileName = "";
            m_sDateTime = "";
            m_iRevisionNumber = 0;
            m_sDataVersion = "";

            m_sRevisionNumber_Tag = oEnv.GetResource(66951);
            m_sDataVersion_Tag = oEnv.GetResource(66953);

            m_sDateTime_Tag = oEnv.GetResource(66952);
            m_sFileName_Tag = oEnv.GetResource(66950);

            // This information is also used in the RPS , hence the fixed value
            m_sRPSLanguageID = CLanguageId.EN;
        }

    }
}
