/*
 * Requests the passport of one module and decodes the reply. SendGetPassport sends the connected
 * panel, the network and the module's slot number, and remembers the module node. ProcessREPLY
 * reads the reply fields in a fixed order into a CPassport and hands it, with that node, to
 * OnSuccessDelegate. CPassport keeps the raw fields public and offers text forms of them for
 * display.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    public class CPassport
    {
        #region fields

        /// <summary>
        /// Control byte read last from the reply; PanelCTRLByte returns it as decimal text.
        /// </summary>
        public byte m_byPanelCTRLByte;

        /// <summary>
        /// Set by ProcessREPLY once all fields have been read.
        /// </summary>
        private bool m_bPassportUpdated;

        public string PanelCTRLByte
        {
            get 
            {
                return m_byPanelCTRLByte.ToString(); 
            }
        }
        public bool PassportUpdated
        {
            get
            {
                return m_bPassportUpdated;
            }
            set
            {
                m_bPassportUpdated = value;
            }
        }
        #endregion
        public string CANID
        {
            get
            {
                return m_iCANId.ToString();
            }
        }
        public DateTime ProductionDate
        {
            get
            {
                return m_oProductionDate;
            }
        }
        /// <summary>
        /// A release byte equal to byte.MaxValue gives empty text, so 255 returns nothing while 3
        /// returns "3".
        /// </summary>
        public string PCBReleaseNumber
        {
            get
            {
                string sPCBRelease = m_byPCBRelease.ToString();
                if (sPCBRelease == byte.MaxValue.ToString())
                {
                    sPCBRelease = "";
                }
                return sPCBRelease;
            }
        }
        public string PCBIdentifier
        {
            get
            {
                return m_sPCBId;
            }
        }
        public string IdentificationCode
        {
            get
            {
                return m_sId;
            }
        }
        /// <summary>
        /// Follows the same rule as PCBReleaseNumber: byte.MaxValue gives empty text.
        /// </summary>
        public string PartListReleaseNumber
        {
            get
            {
                string sPartlistRelease = m_byPartListRelease.ToString();
                if (sPartlistRelease == byte.MaxValue.ToString())
                {
                    sPartlistRelease = "";
                }
                return sPartlistRelease;
            }
        }
        /// <summary>
        /// Joins the three software version bytes with dots, so 2, 10 and 0 give "2.10.0".
        /// </summary>
        public string SoftwareVersion
        {
            get
            {
                string sVersion;
                sVersion = m_bySWMajor.ToString() + "." + m_bySWMinor.ToString() + "." + m_bySWSub.ToString();

                return sVersion;
            }
        }
        public string BuildType
        {
            get
            {
                return m_byBuildType.ToString();
            }
        }
        /// <summary>
        /// Combines the low and high build bytes into one number with BitConverter, which uses the
        /// machine's byte order. On a little-endian machine, low 0x34 and high 0x12 give 0x1234,
        /// shown as 4660 in the default culture.
        /// </summary>
        public string BuildVersion
        {
            get
            {
                try
                { 
                    byte[] byBuildVersion = new byte[2];
                    byBuildVersion[0] = m_byBuildLow;
                    byBuildVersion[1] = m_byBuildHigh;

                    ushort iBuildNumber;
                    iBuildNumber = BitConverter.ToUInt16(byBuildVersion,0);
                    return iBuildNumber.ToString(Common.CultureRelated.PanelViewCultures.DefaultCulture);
                }
                catch (Exception)
                {
                    return m_byBuildHigh.ToString() + "." + m_byBuildLow.ToString();
                }
            }
        }

        #region fields
        public byte m_byPCBRelease;
        public string m_sPCBId;

        public string m_sId;
        public byte m_byPartListRelease;

        public uint m_iCANId;
        public uint m_iType;

        public byte m_bySWMajor;
        public byte m_bySWMinor;
        public byte m_bySWSub;

        public byte m_byBuildType;
        public byte m_byBuildHigh;
        public byte m_byBuildLow;

        public DateTime m_oProductionDate;
        #endregion
    }

    public class CGetModulePassport : CSilentModeMsgProcessor
    {   
        #region constants
        /// <summary>
        /// Lengths of the two fixed text fields in the reply; each byte becomes one character.
        /// </summary>
        private const int PASSPORT1_DATA_BYTES = 10;
        private const int PASSPORT2_DATA_BYTES = 10;
        #endregion

        #region constructors
        public CGetModulePassport(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv): base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
        }
        #endregion

        #region public functions
        /// <summary>
        /// The sequence number is set before the slot is checked. A node without a SlotNumber
        /// property still gets iSequenceNumber set, but nothing is sent and m_oNodeInQuestion is
        /// left unchanged. The slot text must parse as a byte, or byte.Parse throws.
        /// </summary>
        public void SendGetPassport(CTreeNode oModuleNode, ref byte iSequenceNumber)
        {
            ArrayList oData = new ArrayList();
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
            oData.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
            oData.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);

            string sSlotNumber = oModuleNode.GetPropertyValue(m_oEnv.GetResource((int)ResourceIdentifiers.SlotNumber));
            if (sSlotNumber != General.PropertyNotFound)
            {
                byte bySlotNumber = byte.Parse(sSlotNumber);
                oData.Add(bySlotNumber);
                m_oNodeInQuestion = oModuleNode;
                SendMessage(oData, false, iSequenceNumber);
            }
        }
        public void SendGetPassport(CTreeNode oModuleNode)
        {
            byte byDummy = 0x0;
            this.SendGetPassport(oModuleNode, ref byDummy);
        }
        #endregion

        #region protected virtual functions
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {
            CBasicHelperClass oHelperClass = new CBasicHelperClass();
            
            bool bReturn = false;
            
            bReturn = base.ProcessREPLY(oMessageRules);
            if (bReturn)
            {
                // A STATUS_LUCA_CAN reply goes to OnProcessDelegate with no data; any status other
                // than this and STATUS_OK does nothing beyond the base result.
                if (oMessageRules.MessageObject.StatusType == (byte)HeaderStatus.STATUS_LUCA_CAN)
                {
                    if (this.OnProcessDelegate != null)
                    {
                        this.OnProcessDelegate(this, null);
                    }
                }
                else if (oMessageRules.MessageObject.StatusType == (byte)HeaderStatus.STATUS_OK)
                {
                    // Decoding happens only while a panel is connected, but DisposeWaitMessage
                    // runs for every STATUS_OK reply either way.
                    if (m_oConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo != null)
                    {
                        // Each read returns the offset of the next field, so moving one read
                        // shifts every later field. The order is: CAN id, production date, PCB
                        // release, two ten-byte text fields, part list release, type, three
                        // software version bytes, build type, build low byte, build high byte and
                        // control byte.
                        int iOffset = this.ReplyDataOffsetAfterLucaError(oMessageRules);

                        byte[] byArray1 = new byte[PASSPORT1_DATA_BYTES];
                        byte[] byArray2 = new byte[PASSPORT2_DATA_BYTES];

                        CPassport oPassport = new CPassport();

                        iOffset = oMessageRules.GetUnSignedLong(ref oPassport.m_iCANId, iOffset);

                        iOffset = oMessageRules.GetIxdalinTimeDate_DayFD(ref oPassport.m_oProductionDate, iOffset);
                        
                        iOffset = oMessageRules.GetByte(ref oPassport.m_byPCBRelease, iOffset);
                        // If the conversion throws, the raw byte read from the reply is kept.
                        try
                        {
                            // Display as RAM-V format
                            oPassport.m_byPCBRelease = (byte)CBasicHelperClass.ConvertToInt(oMessageRules.ConvertToHex(oPassport.m_byPCBRelease, true, false));
                        }
                        catch (System.Exception)
                        {
                        }                        

                        iOffset = oMessageRules.GetBytes(byArray1, iOffset, PASSPORT1_DATA_BYTES);
                        iOffset = oMessageRules.GetBytes(byArray2, iOffset, PASSPORT2_DATA_BYTES);

                        iOffset = oMessageRules.GetByte(ref oPassport.m_byPartListRelease, iOffset);
                        try
                        {
                            // Display as RAM-V format

                            oPassport.m_byPartListRelease = (byte)CBasicHelperClass.ConvertToInt(oMessageRules.ConvertToHex(oPassport.m_byPartListRelease, true, false));
                        }
                        catch(System.Exception)
                        {
                        }
                        

                        iOffset = oMessageRules.GetUnSignedLong(ref oPassport.m_iType, iOffset);

                        iOffset = oMessageRules.GetByte(ref oPassport.m_bySWMajor, iOffset);
                        iOffset = oMessageRules.GetByte(ref oPassport.m_bySWMinor, iOffset);
                        iOffset = oMessageRules.GetByte(ref oPassport.m_bySWSub, iOffset);

                        iOffset = oMessageRules.GetByte(ref oPassport.m_byBuildType, iOffset);

                        iOffset = oMessageRules.GetByte(ref oPassport.m_byBuildLow, iOffset);
                        iOffset = oMessageRules.GetByte(ref oPassport.m_byBuildHigh, iOffset);


                        iOffset = oMessageRules.GetByte(ref oPassport.m_byPanelCTRLByte, iOffset);


                        oPassport.m_sPCBId = "";
                        oPassport.m_sId = "";


                        // Each byte maps to one character by its code, so both strings are always
                        // ten characters long, zero bytes included.
                        for (int iIndex = 0; iIndex < PASSPORT1_DATA_BYTES; iIndex++)
                        {
                            oPassport.m_sPCBId = oPassport.m_sPCBId + ((char)(byArray1[iIndex])).ToString();
                            oPassport.m_sId = oPassport.m_sId + ((char)(byArray2[iIndex])).ToString();
                        }



                        oPassport.PassportUpdated = true;

                        if (this.OnSuccessDelegate != null)
                        {
                            // The view holds the completion status, the module node from the send,
                            // the passport, and null in the last slot.
                            object[] oView = new object[4];
                            oView[0] = MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED;
                            oView[1] = this.m_oNodeInQuestion;
                            oView[2] = oPassport;
                            oView[3] = null;
                            if (this.OnSuccessDelegate!= null)
                            {
                                this.OnSuccessDelegate(this, oView);
                            }
                        }
                    }
                    DisposeWaitMessage();
                }
            }
            return bReturn;
        }
        #endregion

		#region overridden methods
        public override string ToString()
        {
            return m_oEnv.GetResource((int)ResourceIdentifiers.GetModulePassportID);  
        }        
        #endregion
    }
}
