/*
 * Holds the shared state of the panel configuration editor: file and folder paths, open-file
 * flags, a keyed store of attached objects, panel-view states and settings, and a table of
 * resource texts looked up by numeric id. The constructor creates all collections, then runs the
 * virtual hooks ReadRegistryKeys, InitResources and FillUpNodeTypeDisplayMapping in that order, so
 * an override of a later hook sees what an earlier one set. Resource text comes from one of two
 * places: the embedded ResourceManager fallback when it exists, otherwise the m_oReadResources
 * table filled from .resx files. ReadEnums and ReadRecources add to that same table after
 * construction. Dispose clears every collection and shuts down the static CExceptionLogger.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Reflection;
using System.Text;
using Microsoft.Win32;
using System.Drawing.Design;

namespace BRATEZA.PanelConfig.Common
{
    public class CEnvironmentClass
    {
		/// <summary>
		/// Maps a node type to its display text for GetNodeTypeDisplayString; it is filled only by
		/// an override of FillUpNodeTypeDisplayMapping, because the base version adds nothing.
		/// </summary>
		protected System.Collections.SortedList m_oNodeTypeAndDisplayMapping;

        /// <summary>
        /// Dispose casts every value here to CDefaultNode and disposes it, so only CDefaultNode
        /// values may be stored.
        /// </summary>
        public System.Collections.SortedList m_oDefaultNodesTable;
        public System.Collections.ArrayList m_oDefaultNodes;
        /// <summary>
        /// Dispose casts every item here to CTreeNode and calls DeleteAllSubNodes on it.
        /// </summary>
        public System.Collections.ArrayList m_oSubNodes;

        protected CBasicHelperClass m_oHelperClass;
        public string m_sInstallationPath;
        public string m_sDefaultXMLFile;
        public string m_sDefaultAppXMLFileName;
        public string m_sDefaultConfigXMLFileName;
        public string m_sConfigurationXMLFileName; //Configuration currently loaded and being edited.
        public string m_sTemplateXMLFileName;
        /// <summary>
        /// Keyed store behind AttachObject, GetObject and RemoveObject; ReadEnums expects a
        /// CEnumList under CEnvironmentClassKeys.SiTypes here.
        /// </summary>
        protected SortedList m_oAttachedObjects;
        protected SortedList m_oStates;
        public string m_sAccountName;
        public string m_sGeneralCaption;
        public string m_sDefaultXMLFileVersionNumber;
        public string m_sDatabaseDirectory;
        public string m_sXMLSaveDirectory;
        public string m_sTemplateSaveDirectory;
        public string m_sIconFilesPath;
        public string m_sDialogRESXFilesPath;
        /// <summary>
        /// List of .resx paths that InitResources reads in order; ReadRecources builds its language
        /// path from the entry at index 1.
        /// </summary>
        protected string[] m_oApplicationResourcesFile;
        public string m_sSiTypesFile;
        public string m_sEnumsFile;
        public string m_sVersion;
        public string m_sFileName;

		/// <summary>
		/// Reflects m_bExceptionOutput, which the constructor sets to false and nothing in this
		/// class changes.
		/// </summary>
		public bool ExceptionsToBeLogged
		{
			get
			{
				return m_bExceptionOutput;
			}
		}

        public int m_iPanelViewMode;

        public bool m_bSecurityMode;

		public SortedList m_oPanelViewSettings;
        public SortedList m_oAccountLevelSecurity;
        public CTreeNode m_oCurrentTreeNode; // Is a duplicate of Current tree Node
        public TreeNode m_oCurrentSelectedNode;
        public int m_iNoOfNodes;
        public int m_iNoOfDefaultNodes;
        public bool m_bConfigFileChanged;
        protected ResourceManager m_oResources;
        /// <summary>
        /// Resource id as a string (for example "92028") mapped to its text; set to null when the
        /// embedded ResourceManager takes over.
        /// </summary>
        protected System.Collections.SortedList m_oReadResources;
        public int m_iSecurityLevel;
        public FileInfo m_oSavedXMLFileInfo;

        public string m_sOptionsFileName;
        public short m_iReadWriteOptions; // 0 - Read & Write, 1 - Read Only
        public string m_sLanguageUsed;

		protected bool m_bExceptionOutput;
		protected CExceptionLogger m_oExceptionLogger;

        protected string m_sTemplatesFullPath;


        public string TemplatesFullPath
        {
            get
            {
                return m_sTemplatesFullPath;
            }
            set
            {
                m_sTemplatesFullPath = value;
            }
        }

        public static string ConfigurationTemplateDirName
        {
            get
            {
                return "ConfigurationTemplates";
            }
        }

        //Registry specific -- 
        protected string m_sRegistryKeyPath;
		protected int m_iLazyInitLevel;
		protected int m_iCurrentInitLevel;
		protected bool m_bClearTempFolders;
		protected bool m_bCMSMode;
		protected bool m_bCMSNewFile;

        /// <summary>
        /// True only when a lazy level is set and the current level is above it: with LazyInitLevel
        /// 2, a CurrentInitLevel of 3 gives true, while 2 gives false, and a LazyInitLevel of 0
        /// always gives false.
        /// </summary>
        public bool LazyInitMode
        {
            get
            {
                return m_iLazyInitLevel > 0 && m_iCurrentInitLevel > m_iLazyInitLevel;
            }
        }

        public int	LazyInitLevel
		{
			get
			{
				return m_iLazyInitLevel;
			}
			set
			{
				m_iLazyInitLevel = value;
			}
		}

		public int	CurrentInitLevel
		{
			get
			{
				return m_iCurrentInitLevel;
			}
			set
			{
				m_iCurrentInitLevel = value;
			}
		}


		public bool ClearTempFolders
		{
			get
			{
				return m_bClearTempFolders;
			}
			set
			{
				m_bClearTempFolders = value;
			}
		}


		public bool IsInCMSMode
		{
			get
			{
				return m_bCMSMode;
			}

			set
			{
				m_bCMSMode = value;
			}
		}

		/// <summary>
		/// Reads as false outside CMS mode, whatever value was stored.
		/// </summary>
		public bool CMSNewFile
		{
			get
			{
				return IsInCMSMode && m_bCMSNewFile;
			}
			set
			{
				m_bCMSNewFile = value;
			}
		}

        protected string m_sRPSTempFolderPath;

        public string RPSTempFolderPath
        {
            get
            {
                return m_sRPSTempFolderPath;
            }
        }

        protected bool m_bDeleteUnwantedDlls;

        public bool DeleteUnwantedDlls
        {
            get
            {
                return m_bDeleteUnwantedDlls;
            }
        }

        //Registry Specific ends here


		public CEnvironmentClass()
		{
			m_bCMSMode = false;
			m_bCMSNewFile = false;
			m_bClearTempFolders = true;
			m_sTemplatesFullPath = null;

			m_oExceptionLogger = null;
			m_bExceptionOutput = false;

            m_iNoOfNodes = 0;
            m_iNoOfDefaultNodes = 0;

            // The collections are created before the virtual hooks below run, so an override can
            // use them during construction.
            m_oHelperClass = new CBasicHelperClass();
            m_oAttachedObjects = new SortedList();
            m_oDefaultNodesTable = new SortedList();

            m_oNodeTypeAndDisplayMapping = new SortedList();

            m_oDefaultNodes = new ArrayList();
            m_oSubNodes = new ArrayList();

			m_oPanelViewSettings = new System.Collections.SortedList();
			m_oStates = new System.Collections.SortedList();

            m_oAccountLevelSecurity = new SortedList();

			m_bConfigFileChanged = false;
			m_bSecurityMode = false;

			// Set before InitResources so the resource hook sees the default language.
			m_sLanguageUsed = CLanguageId.EN;

            m_sRegistryKeyPath = null;
            // These calls are virtual, so a derived override runs here before the derived
            // constructor body has run.
            ReadRegistryKeys();
            InitResources();
            FillUpNodeTypeDisplayMapping();

            // Everything from here on is assigned after the hooks, so it overwrites any value an
            // override gave these fields, for example LazyInitLevel or DeleteUnwantedDlls.
            m_sAccountName = "";
            m_sGeneralCaption = "";
            m_oSavedXMLFileInfo = null;
            m_iSecurityLevel = 0;
			m_iReadWriteOptions = 0;

			m_iLazyInitLevel = 0;
			m_iCurrentInitLevel = 0;
            m_bDeleteUnwantedDlls = true;

        }


        protected virtual void FillUpNodeTypeDisplayMapping()
        {
        
        }

        /// <summary>
        /// Loads every file in m_oApplicationResourcesFile into m_oReadResources. When a key
        /// appears again, the first value is kept and the duplicate is reported. bResourcePresent
        /// takes the outcome of the last file only. With files A and B, if A loads and B throws,
        /// the method discards the table and switches to the embedded "Common.BRATEZAResources"
        /// manager.
        /// </summary>
        protected virtual void InitResources()
        {
            int i;

            bool bResourcePresent = false;
            m_oResources = null;
            m_oReadResources = new SortedList();

            for (i = 0; i < m_oApplicationResourcesFile.Length; i++)
            {
                try
                {
                    System.Resources.ResXResourceReader rr = new System.Resources.ResXResourceReader(m_oApplicationResourcesFile[i]);
                    System.Collections.IDictionaryEnumerator lrdenum = rr.GetEnumerator();
                    lrdenum.Reset();

                    while (lrdenum.MoveNext())
                    {
                        // SortedList.Add throws on a duplicate key, so the key is checked first.
                        if (!m_oReadResources.Contains(lrdenum.Key.ToString()))
                        {
                            m_oReadResources.Add(lrdenum.Key.ToString(), lrdenum.Value.ToString());
                        }
                        else
                        {
                            BRATEZA.UTIL.CMessageBox.Show("Duplicate Resource : " + lrdenum.Key.ToString() + " in " + m_oApplicationResourcesFile[i]);
                        }
                    }

                    rr.Close();
                    rr = null;
                    lrdenum = null;
                    bResourcePresent = true;
                }
                catch (System.Exception ex)
                {
                    BRATEZA.UTIL.CMessageBox.Show("Resource File Error\n" + "File name \"" + m_oApplicationResourcesFile[i] + "\" .\n Error - " + ex.Message);
                    bResourcePresent = false;
                }
            }


            if (m_oReadResources != null)
            {
                m_oReadResources.TrimToSize();
            }

            // Once m_oResources is set, GetResource reads only from it and ignores any table added
            // later.
            if (!bResourcePresent)
            {
                //Do Internal resource access
                m_oResources = new ResourceManager("Common.BRATEZAResources", Assembly.GetExecutingAssembly());
                m_oReadResources = null;
                MessageBox.Show("Application resource file could not be found. Using default resources.");
            }
        }

        /// <summary>
        /// Adds the entries of m_sEnumsFile to the resource table. Each value is first passed
        /// through UpdateEnum of the CEnumList attached under SiTypes, which must be attached
        /// before this call. Keys already in the table keep their value and are reported. Any
        /// failure nulls the whole resource table, including the entries read earlier.
        /// </summary>
        public void ReadEnums()
        {
            bool bResourcePresent = false;

            try
            {
                System.Resources.ResXResourceReader rr = new System.Resources.ResXResourceReader(m_sEnumsFile);
                System.Collections.IDictionaryEnumerator lrdenum = rr.GetEnumerator();
                lrdenum.Reset();

                while (lrdenum.MoveNext())
                {
                    if (!m_oReadResources.Contains(lrdenum.Key.ToString()))
                    {
                        string sValue = "";
                        sValue = lrdenum.Value.ToString();
                        CEnumList oEnum = (CEnumList)GetObject(CEnvironmentClassKeys.SiTypes);
                        sValue = oEnum.UpdateEnum(sValue);

                        m_oReadResources.Add(lrdenum.Key.ToString(), sValue);
                    }
                    else
                    {
                        BRATEZA.UTIL.CMessageBox.Show("Duplicate Resource : " + lrdenum.Key.ToString() + " in " + m_sEnumsFile);
                    }
                }

                rr.Close();
                rr = null;
                lrdenum = null;
                bResourcePresent = true;
            }
            catch (System.Exception ex)
            {
                BRATEZA.UTIL.CMessageBox.Show("Resource File Error\n" + "File name \"" + m_sEnumsFile + "\" .\n Error - " + ex.Message);
                bResourcePresent = false;
            }

            if (m_oReadResources != null)
            {
                m_oReadResources.TrimToSize();
            }

            if (!bResourcePresent)
            {
                //Do Internal resource access
                m_oReadResources = null;
                MessageBox.Show("SiTypes file could not be found. Using default resources.");
            }
        }

		/// <summary>
		/// Stores the text under the id as a string, replacing an existing entry. A null text is
		/// ignored. The stored text is not trimmed, but GetResource trims when it reads.
		/// </summary>
		public virtual void SetResource(int iResourseNumber, string sResource)
        {
            if (sResource != null)
            {
                CBasicHelperClass oHelper=new CBasicHelperClass();
                string sTemp=oHelper.SafeTrim(sResource);

                if (m_oReadResources.Contains(iResourseNumber.ToString()))
                {
                    m_oReadResources[iResourseNumber.ToString()] = sResource; 
                }
                else
                {
                    m_oReadResources.Add(iResourseNumber.ToString(), sResource);
                }

            }

        }


        /// <summary>
        /// Loads the language-specific copy of the second resource file and overwrites existing
        /// entries with its values. Example: with entry 1 "C:\App\Res.resx" and language "fr", the
        /// path becomes "C:\App\fr\Res.resx". English skips the whole step, and a missing file is
        /// only reported.
        /// </summary>
        public virtual void ReadRecources()
        {
            if (m_sLanguageUsed != CLanguageId.EN)
            {
                string sFileName = "";
                string sOurDir = "";
                string[] sParts;
                char cSeparator = '\\';

                try
                {
                    if (m_oApplicationResourcesFile.Length > 1)
                    {
                        sFileName = m_oApplicationResourcesFile[1];
                        sOurDir = System.IO.Path.GetDirectoryName(sFileName);
                        cSeparator = System.IO.Path.DirectorySeparatorChar;

                        // Splitting on the separator and taking the last part yields the bare file
                        // name that is re-rooted under the language folder.
                        sParts = sFileName.Split(new char[] { cSeparator });

                        if (sParts.Length > 0)
                        {
                            sFileName = sParts[sParts.Length - 1];
                        }
                    }

                    sFileName = sOurDir + cSeparator + m_sLanguageUsed + cSeparator + sFileName;

                    ResXResourceReader rr = new System.Resources.ResXResourceReader(sFileName);
                    
                    System.Collections.IDictionaryEnumerator lrdenum = rr.GetEnumerator();
                    lrdenum.Reset();

                    while (lrdenum.MoveNext())
                    {
                        if (!m_oReadResources.Contains(lrdenum.Key.ToString()))
                        {
                            m_oReadResources.Add(lrdenum.Key.ToString(), lrdenum.Value.ToString());
                        }
                        else
                        {
                            // Unlike InitResources, a key already present is replaced here, so
                            // translated texts win over the defaults.
                            m_oReadResources[lrdenum.Key.ToString()] = lrdenum.Value.ToString();
                        }
                    }

                    rr.Close();
                    rr = null;
                    lrdenum = null;
                }
                catch (System.Exception ex)
                {
                    BRATEZA.UTIL.CMessageBox.Show("Resource File Error\n" + "File name \"" + sFileName + "\" .\n Error - " + ex.Message);
                }
            }
        }

        /// <summary>
        /// The base version only blanks the paths and leaves the resource file list null; an
        /// override is expected to fill them, and InitResources reads the list right after this
        /// returns.
        /// </summary>
        protected virtual void ReadRegistryKeys()
        {
            m_sInstallationPath = "";
            m_sDefaultXMLFile = "";
            m_sDefaultAppXMLFileName = "";
            m_sDefaultConfigXMLFileName = "";
            m_sDefaultXMLFileVersionNumber = "";
            m_sXMLSaveDirectory = "";
            m_sTemplateSaveDirectory = "";
            m_sIconFilesPath = "";
            m_sDialogRESXFilesPath = "";
            m_sVersion = "";
            m_sFileName = "";
            m_oApplicationResourcesFile = null;

            m_sOptionsFileName = "";
        }


        /// <summary>
        /// Returns General.PropertyNotFound for an unknown type rather than null.
        /// </summary>
        public string GetNodeTypeDisplayString(string sNodeType)
        {
            if (m_oNodeTypeAndDisplayMapping.Contains(sNodeType))
            {
                return m_oNodeTypeAndDisplayMapping[sNodeType].ToString();
            }

            return General.PropertyNotFound;
        }
        
        //Public interface for generic objects
        public bool AttachObject(string sKey, object oObjectValue)
        {
            if (m_oAttachedObjects.ContainsKey(sKey))
            {
                return false;
            }

            m_oAttachedObjects.Add(sKey, oObjectValue);

            return true;
        }


        //Public interface for generic objects
        public object GetObject(string sKey)
        {
            if (!m_oAttachedObjects.ContainsKey(sKey))
            {
                return null;
            }

            return m_oAttachedObjects[sKey];
        }

        public bool RemoveObject(string sKey)
        {
            if (!m_oAttachedObjects.ContainsKey(sKey))
            {
                return false;
            }

            m_oAttachedObjects.Remove(sKey);

            return true;
        }


        //Public interface for PanelView states
        public void UpdateState(string sKey, object oObjectValue)
        {
            if (m_oStates.ContainsKey(sKey))
            {
                m_oStates.Remove(sKey);
            }

            m_oStates.Add(sKey, oObjectValue);
        }


        /// <summary>
        /// Returns the stored value's ToString(), or General.PropertyNotFound when the key is
        /// absent.
        /// </summary>
        public string GetState(string sKey)
        {
            if (!m_oStates.ContainsKey(sKey))
            {
                return General.PropertyNotFound;
            }

            return m_oStates[sKey].ToString();
        }


        //Public interface for current settings
        public void UpdateSetting(string sKey, object oObjectValue)
        {
            if (m_oPanelViewSettings.ContainsKey(sKey))
            {
                m_oPanelViewSettings.Remove(sKey);
            }

            m_oPanelViewSettings.Add(sKey, oObjectValue);

        }

        /// <summary>
        /// Returns null for an unknown key, unlike GetState.
        /// </summary>
        public object GetSetting(string sKey)
        {
            if (!m_oPanelViewSettings.ContainsKey(sKey))
            {
                return null;
            }

            return m_oPanelViewSettings[sKey];
        }

		/// <summary>
		/// Resource ids of the panel menu texts (FindMenuItem looks menus up by text) and of the
		/// module properties the communication handler reads.
		/// </summary>
		public const int ResKeyMenuPanelConnect = 92028;
		public const int ResKeyMenuPanelDisconnect = 92029;
		public const int ResKeyMenuPanelSync = 92030;
		public const int ResKeyMenuPanelDiagnostics = 92034;
		public const int ResKeyMenuPanelRemoteTerminal = 92044;
		public const int ResKeyMenuPanelReadConfiguration = 94030;
		public const int ResKeyMenuPanelComputeAndUpdateConfigData = 94031;
		public const int ResKeyMenuPanelSilent = 94032;
		public const int ResKeyMenuPanelAlarm = 94033;
		public const int ResKeyMenuPanelEventlog = 94034;
		public const int ResKeyMenuPanelTest = 94035;
		public const int ResKeyMenuPanelControl = 94036;
		public const int ResKeyMenuPanelPhysicalMappingInfo = 94037;
		public const int ResKeyTreePropertyModuleType = 94040;
		public const int ResKeyTreePropertyDataLinkLine = 94041;
		public const int ResKeyTreePropertyBaseAdd = 94042;

		/// <summary>
		/// The uint is cast to int, so the lookup key is its signed decimal text.
		/// </summary>
		public string GetResource(uint uiResourceNumber)
		{
			return GetResource((int)uiResourceNumber);
		}

		/// <summary>
		/// Looks the id up by its decimal string, for example 92028 as "92028", in the embedded
		/// manager if present, else in the read table. The result is trimmed through SafeTrim. A
		/// missing id gives null.
		/// </summary>
		public string GetResource(int iResourceNumber)
        {
            string sValue = null;


            if (m_oResources != null)
            {
                sValue = m_oResources.GetString(iResourceNumber.ToString());
            }
            else if (m_oReadResources.Contains(iResourceNumber.ToString()))
            {
                sValue = m_oReadResources[iResourceNumber.ToString()].ToString();
            }



            if (sValue == null)
            {
                return null;
            }

            sValue = m_oHelperClass.SafeTrim(sValue);

            return sValue;
        }


        /// <summary>
        /// Forces a full collection; any exception is shown to the user instead of being thrown.
        /// </summary>
        public void CallGarbageCollector()
        {

            try
            {
                System.GC.Collect();
            }
            catch(System.Exception e)
            {
                string sExceptionMessage;
                sExceptionMessage = e.Message + "\n" + e.Source + "\n" + e.StackTrace;

                MessageBox.Show(sExceptionMessage);

            }


        }


        /// <summary>
        /// Operations 1 to 5 and 7 are allowed only when m_iReadWriteOptions is 0. Any other
        /// operation number is always allowed. bDisplayError is not used.
        /// </summary>
        public bool GetReadWritePermission(int iOperationPerformed, bool bDisplayError)
        {
            bool bCanPerform = true;

            switch (iOperationPerformed)
            {
                case 1:
                case 2:
                case 3:
                case 4:
				case 5:
				case 7:
                    {
						if (m_iReadWriteOptions == 0)
						{
							bCanPerform = true;
						}
						else
						{
							bCanPerform = false;
						}
                        break;
                    }


                default:
                    break;

            }


            return bCanPerform;


        }


        /// <summary>
        /// Reads the "OperationMode" value under HKEY_LOCAL_MACHINE at m_sRegistryKeyPath and
        /// converts it with ConvertToInt. A null path, a missing key or value, or any other
        /// exception gives 0.
        /// </summary>
        public int GetOperationState()
        {
            try
            {
                string sKeyName = "OperationMode";

                if (m_sRegistryKeyPath != null)
                {
                    string sKeyValue = null;
                    RegistryKey localKey = Registry.LocalMachine;
                    RegistryKey pKey = localKey.OpenSubKey(m_sRegistryKeyPath);

                    sKeyValue = pKey.GetValue(sKeyName).ToString();

                    return CBasicHelperClass.ConvertToInt(sKeyValue);
                }

                return 0;

            }
            catch
            {
                return 0;
            }
        }

		/// <summary>
		/// For a non-English language, prefers a sibling file with the language before the
		/// extension. Example: "C:\Help\Panel.chm" with "fr" becomes "C:\Help\Panel.fr.chm" if that
		/// file exists. If the final name does not exist, m_sFileName is cleared to "".
		/// </summary>
		public virtual void ReadLanguageSpecificHelpFile()
		{
			if (m_sLanguageUsed != CLanguageId.EN)
			{
				string sDir;

				sDir = m_sFileName;
                
                string sFile, sExt;
				sDir = Path.GetDirectoryName(m_sFileName);
				sFile = Path.GetFileNameWithoutExtension(m_sFileName);
				sExt = Path.GetExtension(m_sFileName);

				// Path.GetDirectoryName drops the trailing separator, so one is added back before
				// appending the file name.
				if (!sDir.EndsWith("\\"))
				{
					sDir += "\\";
				}
				sDir = sDir + sFile + '.' + m_sLanguageUsed + sExt;

				if (File.Exists(sDir))
				{
					m_sFileName = sDir;
				}

			}

			if (!File.Exists(m_sFileName))
			{
				m_sFileName = "";
			}
		}

        /// <summary>
        /// Releases nodes, tables and resources, then closes the static exception log and clears
        /// its instance. Exceptions are swallowed, so a failure part way through silently skips the
        /// remaining steps. GetResource and Dispose depend on fields that are nulled here.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                int i = 0;

                m_oHelperClass = null;
                m_oAttachedObjects.Clear();
                m_oPanelViewSettings.Clear();
                m_oStates.Clear();

                m_oNodeTypeAndDisplayMapping.Clear();

                // Each sub node's children are deleted before the list itself is cleared.
                for (i = 0; i < m_oSubNodes.Count; i++)
                {
                    ((CTreeNode)m_oSubNodes[i]).DeleteAllSubNodes();
                }

                m_oSubNodes.Clear();

                for (i = 0; i < m_oDefaultNodesTable.Count; i++)
                {
                    ((CDefaultNode)m_oDefaultNodesTable.GetByIndex(i)).Dispose();
                }

                m_oDefaultNodesTable.Clear();


                if (m_oReadResources != null)
                {
                    m_oReadResources.Clear();
                    m_oReadResources = null;
                }

                if (m_oResources != null)
                {
                    m_oResources = null;
                }

				if (m_oExceptionLogger != null)
				{
					// The static Dispose closes the singleton's file; FinalDispose below also runs
					// when this instance never held a logger reference.
					CExceptionLogger.Dispose();
					m_oExceptionLogger = null;
				}

				CExceptionLogger.FinalDispose();
                CallGarbageCollector();

            }
            catch (System.Exception)
            {

            }
        }

    }







}
