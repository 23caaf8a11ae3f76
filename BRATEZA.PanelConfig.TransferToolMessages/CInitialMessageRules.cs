/*
 * Collects the first bytes received on a connection and tells whether they form the magic
 * sequence. SetReceivedByte appends bytes until MagicSequence.Length of them are held,
 * IsMessageComplete reports when that count is reached, and IsMagicSequence then compares them
 * byte by byte.
 */
using System;
using System.Collections;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    public class CInitialMessageRules : CommunicationCommon.CMessageRules
    {
        #region Fields
        public ArrayList            m_oInitialMessage;
        #endregion

        public int InitialMessageLength
        {
            get
            {
                return MagicSequence.Length;
            }
        }
        #region constructors
        public CInitialMessageRules()
        {
            // Any message object set up by the base class is disposed; this rules object keeps raw
            // bytes in m_oInitialMessage instead.
            if (m_oMessageObject != null)
            {
                m_oMessageObject.Dispose();
                m_oMessageObject = null;
            }
            m_oInitialMessage = new ArrayList();
            m_oInitialMessage.Clear();
        }

        public CInitialMessageRules(CInitialMessageRules oRules, bool bReceived)
        {
            m_bReceived = bReceived;

            if (m_oMessageObject != null)
            {
                m_oMessageObject.Dispose();
                m_oMessageObject = null;
            }
            // The copy gets its own list holding the same bytes, so bytes added later to either
            // object do not reach the other.
            m_oInitialMessage = new ArrayList(oRules.m_oInitialMessage);
        }
        #endregion
       
        /// <summary>
        /// Four bytes the first message must match, in this order.
        /// </summary>
        public static byte[] MagicSequence = new byte[] { (byte)0x29, (byte)0x06, (byte)0x19, (byte)0x70 };
       
        public bool IsMagicSequence()
        {
            int i;
            bool bReturn = true;
            if (m_oInitialMessage != null )
            {
                // A list of any other length, for example three bytes, is not a match.
                if (m_oInitialMessage.Count == InitialMessageLength)
                {
                    for (i = 0; i < InitialMessageLength; i++)
                    {
                        if ((byte)m_oInitialMessage[i] != MagicSequence[i])
                        {
                            bReturn = false;
                            break;
                        }
                    }
                }
                else
                {
                    bReturn = false;
                }
            }

            return bReturn;
        }

        #region overriden functions
        public override bool SetReceivedByte(byte iData)
        {
            bool bReturn = false;
            
            m_bReceived = true;

            // Bytes beyond the sequence length are not stored and return false, though the object
            // is still marked as received.
            if (m_oInitialMessage.Count < InitialMessageLength) 
            {            
                m_oInitialMessage.Add(iData);            
                bReturn = true;
            }
            return bReturn;
        }
        
        public override bool IsMessageComplete()
        {
            bool bReturn = false;
            
            if (m_oInitialMessage.Count == InitialMessageLength )
            {
                bReturn = true;
            }
            return bReturn;
        }
        #endregion
        
    }
}
