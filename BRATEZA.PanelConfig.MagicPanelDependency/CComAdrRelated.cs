/*
 * Keeps one shared instance that renumbers the communication addresses of sensors below an LSN
 * module and records the address of the module's last device. Callers get it through GetInstance
 * and release it through Dispose. A reference count decides when Dispose drops the environment,
 * the helper and the shared pointer, while FinalDispose drops only the pointer.
 * UpdateCommunicationAddress either gives a newly added sensor the first free address (T-tap
 * addressing) or numbers the sensors consecutively from the added one onward, passing each change
 * through the dependency manager. When the module's mode matches Loop it also calls
 * SetLastElement. Property names come from resources, which Init loads on first use once an
 * environment is present.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CComAdrRelated.
	/// </summary>
	public class CComAdrRelated
    {
        #region Instance Variables
        /// <summary>
        /// Shared instance handed out by GetInstance; it is null until the first call and again
        /// after the last Dispose or after FinalDispose.
        /// </summary>
        public static CComAdrRelated m_oSelfPointer = null;
        /// <summary>
        /// Number of GetInstance calls not yet balanced by Dispose; it is static, so it counts
        /// across all callers of the shared instance.
        /// </summary>
        private static int m_iInstanceCount = 0;
        private CEnvironmentClass m_oEnv = null;
        private CExtendedHelperClass m_oHelperClass = null;
        /// <summary>
        /// Name of the communication address property, name of the SI type property and the coupler
        /// SI type value; they stay null until Init runs, and callers test m_sComAdr for null to
        /// decide whether Init is still needed.
        /// </summary>
        private string m_sComAdr = null;
        private string m_sSiType = null;
        private string m_sCoupler = null;
        //this var needed to be started as a inner for
        //clipboard which can't call addresscalc dll
        private bool m_bSetLastElementIcon = true;
        /// <summary>
        /// Also added to be used as an inner for clipboard though
        /// not needed.This is used to check if the LSN Module is TTapMode
        /// of Addressing
        /// </summary>
        private bool m_bTTapMode = true;
        #endregion
        #region Properties
        /// <summary>
        /// Static switch read by UpdateCommunicationAddress: when true, the renumbering loop only
        /// writes the address and refreshes display names, without taking a property snapshot or
        /// raising OnUpdateOfProperties on the dependency manager.
        /// </summary>
        public static bool OnlyUpdateDisplayName = false;

        public CEnvironmentClass EnvironmentClass
        {
            get
            {
                return m_oEnv;
            }
            set
            {
                m_oEnv = value;
            }
        }

        /// <summary>
        /// Looks the manager up in the environment on every read instead of caching it; returns
        /// null while no environment is set.
        /// </summary>
        public CDependencyManager DependencyManager
        {
            get
            {
                if (m_oEnv != null)
                {
                    return (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Takes resource 91006, keeps the part after the first ';' and returns the text before the
        /// first ',' in it, so a resource of the form "x;a,b" yields "a"; a resource with no ';'
        /// makes the indexing throw.
        /// </summary>
        protected string Loop
        {
            get
            {
                string[] stringSeparator = { ";" };
                string[] SplittedString = m_oEnv.GetResource(91006).Split(stringSeparator[0].ToCharArray()[0]);
                string[] strSplit = SplittedString[1].Split(',');
                return strSplit[0];
            }
        }
        public bool SetLastElementIcon
        {
            get
            {
                return m_bSetLastElementIcon;
            }
            set
            {
                m_bSetLastElementIcon = value;
            }
        }
        ///<summary>
        /// used to set the CheckBox for LSN SLC(T-TAP Adressing) Mode
        /// This is used to check if the LSN Module is TTapMode of Addressing
        /// </summary>
        public bool TTapMode
        {
            get
            {
                return m_bTTapMode;
            }
            set
            {
                m_bTTapMode = value;
            }
        }
        #endregion

        /// <summary>
        /// For the Singeton pattern
        /// </summary>
        protected CComAdrRelated()
        {
            m_oHelperClass = new CExtendedHelperClass();
            // The count is zeroed here, and GetInstance increments it right after construction, so
            // a new instance starts at one.
            m_iInstanceCount = 0;

            m_oEnv = null;
            m_sComAdr = null;
            m_sSiType = null;
            m_sCoupler = null;
        }

        /// <summary>
        /// This is an Initialization function after class creation
        /// </summary>
        private void Init()
        {
            m_sComAdr = m_oEnv.GetResource(20011);
            m_sSiType = m_oEnv.GetResource(20010);

            m_sCoupler = CAllSiTypes.MP_SI_COUPLER;
        }

        /// <summary>
        /// The client using this class has to get an instance like this
        /// </summary>
        /// <returns>Instance of the class</returns>
        public static CComAdrRelated GetInstance()
        {
            // Creates the instance lazily; every call, the first included, adds one to the count,
            // so each call needs a matching Dispose.
            if (m_oSelfPointer == null)
            {
                m_oSelfPointer = new CComAdrRelated();
            }

            m_iInstanceCount++;
            return m_oSelfPointer;
        }
        /// <summary>
        /// The client has to call this when the client has no more use for the entity
        /// </summary>
        public void Dispose()
        {
            // Only when the count falls to zero or below are the environment, helper and pointer
            // released; the next GetInstance then builds a new instance whose environment must be
            // supplied again.
            m_iInstanceCount--;
            if (m_iInstanceCount <= 0)
            {
                m_oHelperClass = null;
                m_oEnv = null;
                m_oSelfPointer = null;
            }
        }
        

        /// <summary>
        /// Updates the com adr on all elements following the one that was set manually
        /// </summary>
        /// <param name="oLSNModule">LSNModule</param>
        /// <param name="oNewAddedTreeNode">LSNModule</param>
        public void UpdateCommunicationAddress(CTreeNode oLSNModule, CTreeNode oNewAddedTreeNode, CEnvironmentClass oEnv)
        {
            int iCounter = 0;
            int iStartPosition = 0;
            int iComAdr = 0;
            CTreeNode oCurrentElement;
            ArrayList oAllNodes = new ArrayList();
            ArrayList oCouplerNodes = new ArrayList(); //#3.1 added for incrementing address for coupled sensors
            string sTTapMode = null;
            CDependencyManager oDependencyManager = null;
            
            // The passed environment is used only when none is held yet; an environment that is
            // already set takes precedence over oEnv.
            if (m_oEnv == null)
            {
                m_oEnv = oEnv;
            }

            if (m_oEnv == null)
            {
                return;
            }

            oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            // Property names are loaded on first use, after an environment is known, because Init
            // reads them from its resources.
            if (m_sComAdr == null)
            {
                Init();
            }

            sTTapMode = m_oEnv.GetResource(20045);
            // Any object registered under this key in the environment switches the whole
            // renumbering off.
            if (m_oEnv.GetObject(GeneralEnums.DoNotExecuteComAdrDependency) != null)
            {
                return;
            }



            // In T-tap addressing the new sensor takes a free address, and no other sensor is
            // renumbered.
            if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oLSNModule) == COtherEnums.LSN_TTAP)
            {
                if (oNewAddedTreeNode != null && oLSNModule != null)
                {
                    int iStartVal = 1;
                    int iMaxComAdrVal = 500;
                    ArrayList oAllNodesLSN = new ArrayList();
                    oAllNodesLSN.Clear();
                    m_oHelperClass.GetAllOfSpecificType(oAllNodesLSN, oLSNModule, CMagicPanelNodeNames.AllSensors, true);

                    // The new node is removed so that its own current address does not count as
                    // taken; it is added back afterwards so its display name is refreshed with the
                    // others. FillUpWithFirstAvailable gets the range 1 to 500.
                    oAllNodesLSN.Remove(oNewAddedTreeNode);
                    m_oHelperClass.FillUpWithFirstAvailable(oNewAddedTreeNode, oAllNodesLSN, m_oEnv.GetResource(20011), iMaxComAdrVal, iStartVal);

                    oAllNodesLSN.Add(oNewAddedTreeNode);


                    for (iCounter = 0; iCounter < oAllNodesLSN.Count; iCounter++)
                    {
                        DependencyManager.UpdateDisplayNameOfNode((CTreeNode)oAllNodesLSN[iCounter], (((CTreeNode)oAllNodesLSN[iCounter]).LinkedTreeNode));
                    }
                    oAllNodesLSN.Clear();
                }
            }
            else
            {
                // Other modes: sensors are gathered per direct child of the module without
                // descending further, so sensors behind couplers are collected separately below.
                for (iCounter = 0; iCounter < oLSNModule.m_iNoOfSubNodes; iCounter++)
                {
                    oCurrentElement = oLSNModule.GetNode(iCounter);
                    m_oHelperClass.GetAllOfSpecificType(oAllNodes, oCurrentElement, CMagicPanelNodeNames.AllSensors, false);
                }

                //    #3.2 added for assigning address also for coupled sensors 
                for (iCounter = 0; iCounter < oAllNodes.Count; iCounter++)
                {
                    oCurrentElement = (CTreeNode)oAllNodes[iCounter];

                    // Sensors below each coupler are gathered recursively and appended after all
                    // direct sensors, so they get the highest addresses in the sequence.
                    if (CheckIfCoupler(oCurrentElement))
                    {
                        m_oHelperClass.GetAllOfSpecificType(oCouplerNodes, oCurrentElement, CMagicPanelNodeNames.AllSensors, true);
                    }
                }

                if (oCouplerNodes.Count > 0)
                {
                    oAllNodes.AddRange(oCouplerNodes);
                }

                // Finds the added node's index in the combined list; when no node is given or it
                // is not found, iStartPosition stays 0 and every sensor is renumbered from 1.
                if (oNewAddedTreeNode != null)
                {
                    for (iCounter = 0; iCounter < oAllNodes.Count; iCounter++)
                    {
                        oCurrentElement = (CTreeNode)oAllNodes[iCounter];
                        if (oCurrentElement == oNewAddedTreeNode)
                        {
                            iStartPosition = iCounter;
                            break;
                        }
                    }
                }
                else
                {
                    iStartPosition = 0;
                }
                // Numbering continues from the sensor just before the start position; int.Parse is
                // tried first, and ConvertToInt takes over on text that does not parse.
                if (iStartPosition != 0)
                {
                    
                    try
                    {
                        iComAdr = int.Parse(((CTreeNode)oAllNodes[iStartPosition - 1]).GetPropertyValue(m_sComAdr));
                    }
                    catch (Exception)
                    {
                        //Parsing error
                        //try to do a regular conversion directly
                        iComAdr = CBasicHelperClass.ConvertToInt(((CTreeNode)oAllNodes[iStartPosition - 1]).GetPropertyValue(m_sComAdr));
                    }
                }
                // Example: the sensor before the added one holds 4, so the added sensor gets 5,
                // the next one 6, and so on to the end of the list; with a start position of 0,
                // iComAdr is still 0 here and the first sensor gets 1.
                iComAdr++;
                for (iCounter = iStartPosition; iCounter < oAllNodes.Count; iCounter++)
                {
                    ArrayList o1stAndLastPropertyValues = null;
                    oCurrentElement = (CTreeNode)oAllNodes[iCounter];
                    if (!OnlyUpdateDisplayName)
                    {
                        // The snapshot is taken before the address is written and passed on as the
                        // old values, so dependents can compare old and new.
                        o1stAndLastPropertyValues = new ArrayList(oCurrentElement.GetProperties());
                    }
                    oCurrentElement.SetPropertyValue(m_sComAdr, iComAdr.ToString());
                    oDependencyManager.UpdateDisplayNameOfNode(oCurrentElement, oCurrentElement.LinkedTreeNode);
                    if (!OnlyUpdateDisplayName)
                    {
                        DependencyManager.OnUpdateOfProperties(oCurrentElement, oCurrentElement.LinkedTreeNode, o1stAndLastPropertyValues);
                    }
                    iComAdr++;
                }
                // When the module's mode property matches Loop, the last address is recorded with
                // TTapMode off, which keeps SetLastElement from marking the last device with its
                // icon; TTapMode is set back to true afterwards.
                if (oLSNModule.IsEqualTo(sTTapMode, Loop, true))
                {
                    TTapMode = false;
                    SetLastElement(oLSNModule, null);
                    TTapMode = true;
                }
                
                oCouplerNodes.Clear();
                oAllNodes.Clear();
            }
        }


        /// <summary>
        /// Updates the last LSN element address pointer to last available device
        /// </summary>
        /// <param name="oLSNModule"></param>
        public void SetLastElement(CTreeNode oLSNModule, CTreeNode oDoNotConsider)
        {
            string sPropertyName = null;
            ArrayList oAllNodes = new ArrayList();
            CTreeNode oLSNBus = null;
            CTreeNode oDevice;
            CTreeNode oSensorOfSpecificModule;
            CMagicPanelSpecificHelperClass oConverter = new CMagicPanelSpecificHelperClass();
            CTreeNode oRedundantModule = null;
            CLSNDependency oLSNDependency = null;
            oAllNodes.Clear();
            // Only the first LSN bus found directly under the module is used.
            m_oHelperClass.GetAllOfSpecificName(oAllNodes, oLSNModule, CMagicPanelNodeNames.LsnBus, false);
            if (oAllNodes.Count > 0)
            {
                oLSNBus = (CTreeNode)oAllNodes[0];
                oAllNodes.Clear();
            }
            else
            {
                oLSNBus = null;
            }
            if (m_oEnv == null)
            {
                return;
            }
            if (m_sComAdr == null)
            {
                Init();
            }

            // The module's dependency object is looked up by node name and cast to CLSNDependency;
            // its redundant module, if there is one, receives the same last-address value as the
            // module.
            oLSNDependency = (CLSNDependency)DependencyManager.GetDependencyObject(oLSNModule.GetNodeName());
            oRedundantModule = oLSNDependency.GetRedundantModule(oLSNModule);

            sPropertyName = m_oEnv.GetResource(20085);

            if (oLSNBus != null)
            {

                oAllNodes.Clear();
                m_oHelperClass.GetAllOfSpecificType(oAllNodes, oLSNBus, CMagicPanelNodeNames.AllSensors, false);
                // The excluded node is left out, so the last address comes from the remaining
                // sensors.
                if (oDoNotConsider != null)
                {
                    oAllNodes.Remove(oDoNotConsider);
                }
                if (oAllNodes.Count > 0)
                {
                    // Before the new last device is chosen, the sensor whose address equals the
                    // currently stored value has its icons reset to -1, which clears the previous
                    // marker even when TTapMode is off.
                    if (m_bSetLastElementIcon)
                    {
                        oSensorOfSpecificModule = oConverter.GetSensor(oLSNModule, m_sComAdr, oLSNModule.GetPropertyValue(sPropertyName));
                        if (oSensorOfSpecificModule != null)
                        {
                            oSensorOfSpecificModule.LinkedTreeNode.ImageIndex = -1;
                            oSensorOfSpecificModule.LinkedTreeNode.SelectedImageIndex = -1;
                        }
                    }

                    // The last sensor in collection order is taken as the last device, and its
                    // address is copied into the property.
                    oDevice = (CTreeNode)oAllNodes[oAllNodes.Count - 1];
                    oLSNModule.SetPropertyValue(sPropertyName, oDevice.GetPropertyValue(m_sComAdr));
                    if (oRedundantModule != null)
                    {
                        oRedundantModule.SetPropertyValue(sPropertyName, oDevice.GetPropertyValue(m_sComAdr));
                    }

                    if (m_bSetLastElementIcon && m_bTTapMode)
                    {
                        oDevice.LinkedTreeNode.ImageIndex = 1;
                        oDevice.LinkedTreeNode.SelectedImageIndex = 1;
                    }
                }
                else
                {
                    // 255 is written when the bus has no sensors left to consider, and also when
                    // no bus is found.
                    oLSNModule.SetPropertyValue(sPropertyName, 255.ToString());
                    if (oRedundantModule != null)
                    {
                        oRedundantModule.SetPropertyValue(sPropertyName, 255.ToString());
                    }

                }
            }
            else
            {
                oLSNModule.SetPropertyValue(sPropertyName, 255.ToString());
                if (oRedundantModule != null)
                {
                    oRedundantModule.SetPropertyValue(sPropertyName, 255.ToString());
                }
            }
            oAllNodes.Clear();
        }


        /// <summary>
        /// Checks if the node type is coupler sensor 
        /// bug# 2637
        /// </summary>
        /// <param name="oCurrentNode"></param>
        private bool CheckIfCoupler(CTreeNode oCurrentNode)
        {
            // Compares against the SI type property name and coupler value loaded by Init, so Init
            // must have run first.
            bool bRetVal = false;
            if (oCurrentNode.IsEqualTo(m_sSiType, m_sCoupler, true))
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        /// <summary>
        /// Indicates that the singleton class has been uninitialized
        /// </summary>
        public static void FinalDispose()
        {
            // Clears only the shared pointer and leaves the count as it is; the next GetInstance
            // creates a new instance whose constructor resets the count to 0 before counting it.
            m_oSelfPointer = null;
        }
	

	}
}
