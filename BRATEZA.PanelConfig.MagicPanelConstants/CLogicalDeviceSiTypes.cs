/*
 * Maps fifteen node-name strings from CMagicPanelNodeNames to values from CAllSiTypes in one
 * SortedList and looks it up both ways: GetSiType goes from node name to value, and GetNodeName
 * goes from a value back to a node name. CSiTypesAdministrationEnums keeps a second table from
 * MP_SI_ strings to integer resource numbers and returns -1 for a missing key. Both tables are
 * filled in their constructors, and lookups never change them. Dispose on the first class must be
 * the last call, because it leaves the list null.
 */
using System;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    public class CLogicalDeviceSiTypes
    {
        /// <summary>
        /// Keyed by node name. The fifteen keys added in the constructor are distinct strings, so
        /// none of the Add calls meets a duplicate key.
        /// </summary>
        private System.Collections.SortedList m_oList;
        public static readonly short INPUT = 1;
        public static readonly short OUTPUT = 2;
        public static readonly short IO = 3;


        public CLogicalDeviceSiTypes()
        {
            m_oList = new System.Collections.SortedList();

            m_oList.Add(CMagicPanelNodeNames.Printer, CAllSiTypes.MP_SI_PRINTER);
            m_oList.Add(CMagicPanelNodeNames.Fat, CAllSiTypes.MP_SI_FAT);
            m_oList.Add(CMagicPanelNodeNames.Transfer, CAllSiTypes.MP_SI_TELESERVICE);
            m_oList.Add(CMagicPanelNodeNames.StatusGroup, CAllSiTypes.MP_SI_STATUS);
            m_oList.Add(CMagicPanelNodeNames.NacGroupModule, CAllSiTypes.MP_SI_NAC);
            m_oList.Add(CMagicPanelNodeNames.HVAC, CAllSiTypes.MP_SI_HVAC);
            m_oList.Add(CMagicPanelNodeNames.FIRE, CAllSiTypes.MP_SI_FIREEXTINGUISHER);
            m_oList.Add(CMagicPanelNodeNames.LogicalCitytie, CAllSiTypes.MP_SI_CITYTIE);
            m_oList.Add(CMagicPanelNodeNames.DoorHolder, CAllSiTypes.MP_SI_DOORHOLDER);
            m_oList.Add(CMagicPanelNodeNames.CONTROL, CAllSiTypes.MP_SI_CONTROL );
            m_oList.Add(CMagicPanelNodeNames.PanelAdministration, CAllSiTypes.MP_SI_PANEL);
            m_oList.Add(CMagicPanelNodeNames.Dialer, CAllSiTypes.MP_SI_DIALER);
            m_oList.Add(CMagicPanelNodeNames.Zone, CAllSiTypes.MP_SI_POINT);
            m_oList.Add(CMagicPanelNodeNames.LogicalKeydepot, CAllSiTypes.MP_SI_KEYDEPOT);
            m_oList.Add(CMagicPanelNodeNames.User, CAllSiTypes.MP_SI_USER);

            m_oList.TrimToSize();
        }

        public void Dispose()
        {
            // After this, any lookup on the same instance throws NullReferenceException, because
            // m_oList is null.
            m_oList.Clear();
            m_oList = null;
        }

        /// <summary>
        /// Function returns the si type of the input node allows. The node should be a logical node, otherwise an empty string is returned.
        /// </summary>
        /// <param name="sNodeName">// For which the si type is required. The node must be a logical node.</param>
        /// <returns></returns>
        public string GetSiType(string sNodeName)
        {
            // A null node name makes SortedList.Contains throw ArgumentNullException; it does not
            // reach the empty-string result.
            if (m_oList.Contains(sNodeName) == true)
            {
                return m_oList[sNodeName].ToString() ;
            }

            return "";
        }

        public string GetNodeName(string sSiType)
        {
            int iIndex = 0;
            if (m_oList.ContainsValue(sSiType) == true)
            {
                // ContainsValue and IndexOfValue compare with Equals and scan in sorted key order.
                // If two node names held the same value, the one that sorts first would be
                // returned.
                iIndex = m_oList.IndexOfValue(sSiType);
                return m_oList.GetKey(iIndex).ToString();
            }

            return "";
        }
    }


    public class CSiTypesAdministrationEnums
    {
        private System.Collections.SortedList m_oList;

        public CSiTypesAdministrationEnums()
        {
            m_oList = new System.Collections.SortedList();

            m_oList.Add("MP_SI_POINT",91102);
            m_oList.Add("MP_SI_CONTROL",91127);
            m_oList.Add("MP_SI_DIALER",91127);
            m_oList.Add("MP_SI_DOORHOLDER",91128);
            m_oList.Add("MP_SI_FIREEXTINGUISHER",91128);
            m_oList.Add("MP_SI_KEYDEPOT",91128);
            m_oList.Add("MP_SI_PRINTER",91128);
            m_oList.Add("MP_SI_STATUS",91128);
            m_oList.Add("MP_SI_HVAC",91129);
            m_oList.Add("MP_SI_PANEL", 91130);
        }

        public int GetEnumResourceNumber(string sSiType)
        {
            if (m_oList.Contains(sSiType) == true)
            {
                return ((int)m_oList[sSiType]);
            }

            return -1;
        }
    }
}
