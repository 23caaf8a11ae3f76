/*
 * Runs the start-up handshake with the transfer tool. Until the magic sequence has arrived,
 * ProcessMessage passes each message straight to ProcessREPLY, which checks it against the magic
 * sequence. After that, messages go through the base class, and the next good reply supplies the
 * tool's major and minor version, marks the connection as connected and sends the connect request.
 * Failures and time-outs set ConnectionFailed and a matching PhysicalConnectionStatus, and Reset
 * returns the connection and both flags to their pre-handshake state.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransferToolMessages
{   
    public class CInitMessage : CTransferToolMessageProcessor
    {
        #region fields
        /// <summary>
        /// Set once the magic sequence has matched; it decides whether a message is treated as the
        /// magic sequence or as a normal reply.
        /// </summary>
        protected bool m_bMagicNumberReceived;
        /// <summary>
        /// Set when the first message did not match the magic sequence; it is cleared only by the
        /// constructor and by Reset.
        /// </summary>
        protected bool m_bMagicNumberFailure;
        protected CVersionInfo m_oTransferToolVersionNumber = null;
        #endregion

        public bool MagicNumberReceived
        {
            get
            {
                return m_bMagicNumberReceived;
            }
        }

        public bool MagicNumberFailed
        {
            get
            {
                return m_bMagicNumberFailure;
            }
        }

        #region constructor
        public CInitMessage(CommunicationCommon.CConnectionTypeProcessor oConnectionTypeProcessor, CommunicationCommon.CMessageType oMessageType, Common.CEnvironmentClass oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv)// PRQA S 2450
        {
            m_oTransferToolVersionNumber = new CVersionInfo();
            m_bMagicNumberReceived = false;
            m_bMagicNumberFailure  = false;
        }
        #endregion

        /// <summary>
        /// Stops and resets the communication handler and the connection processor, then clears the
        /// init flags, so the next message received is again checked as the magic sequence.
        /// </summary>
        public void Reset()
        {
            m_oConnectionTypeProcessor.CommunicationHandler.StopCommunication();
            m_oConnectionTypeProcessor.CommunicationHandler.Reset();
            m_oConnectionTypeProcessor.Reset();
            m_oConnectionTypeProcessor.CommunicationHandler.AllInitMessages = false;
            m_oConnectionTypeProcessor.InitOver = false;
            m_bMagicNumberReceived = false;
            m_bMagicNumberFailure = false;
        }
              
        #region public functions
        public override bool ProcessMessage(CommunicationCommon.CMessageRules oMessageRules)
        {
            bool bReturn = false;
            if (!m_bMagicNumberReceived)
            {
                bReturn = ProcessREPLY(oMessageRules);
            }
            else
            {
                bReturn = base.ProcessMessage(oMessageRules);
            }
            return bReturn;
        }

        /// <summary>
        /// Any time-out during this exchange counts as a failed handshake; true is returned after
        /// the connection is marked as failed.
        /// </summary>
        public override bool OnTimeOut(CommunicationCommon.CMessageObject oObject)
        {
            base.OnTimeOut(oObject);
            m_oConnectionTypeProcessor.PhysicalConnection.ConnectionFailed = true;
            m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus = CommunicationCommon.PhysicalConnectionErrorCodes.MagicSequenceFailed;
            
            return true;
        }
        #endregion

        #region protected functions

        protected override bool ProcessREPLY(CommunicationCommon.CMessageRules oMessageRules)
        {
            bool bReturn = false;
            int offset = this.ReplyDataOffset();

            if (m_bMagicNumberReceived)
            {
                bReturn = base.ProcessREPLY(oMessageRules);
                if (bReturn)
                {
                    if (oMessageRules.MessageObject.StatusType != (byte)HeaderStatus.STATUS_LUCA_CAN)
                    {
                        byte byVersion = 0;
						
				        // Two version bytes follow the reply data offset: major first, then minor.
				        offset = oMessageRules.GetByte(ref byVersion, offset); // PRQA S 3418
				        m_oTransferToolVersionNumber.MajorNumber = byVersion;
				        offset = oMessageRules.GetByte(ref byVersion, offset);
				        m_oTransferToolVersionNumber.MinorNumber = byVersion;

                        //Its time to message as a connecting to panel
                        m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus = CommunicationCommon.PhysicalConnectionErrorCodes.Connected;
                        m_oConnectionTypeProcessor.InitOver = true;
                        // The connect request is sent through the processor registered for the
                        // ConnectREQ id, and its send result becomes this method's result.
                        bReturn = ((CConnectMessageProcessor)m_oConnectionTypeProcessor.GetMessageProcessor(((byte)TransferToolInterfaceMessageIDs.ConnectREQ).ToString())).SendMessage();
                    }
                }
                else
                {
                    m_oConnectionTypeProcessor.PhysicalConnection.ConnectionFailed = true;
                    m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus = CommunicationCommon.PhysicalConnectionErrorCodes.InitMessageFailed;
                }
            }
            else
            {
                // Before the magic sequence arrives, the rules object must be a
                // CInitialMessageRules, or this cast throws. On a match, the communication handler
                // starts storing sequence numbers.
                bReturn = ((CInitialMessageRules)oMessageRules).IsMagicSequence();
                if (bReturn)
                {
                    m_bMagicNumberReceived = true;
                    m_oConnectionTypeProcessor.CommunicationHandler.StoreSequenceNumbers = true;
                    m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus = CommunicationCommon.PhysicalConnectionErrorCodes.MagicSequenceRecieved;
                }
                else
                {
                    m_bMagicNumberFailure = true;
                    m_oConnectionTypeProcessor.PhysicalConnection.ConnectionFailed = true;
                    m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus = CommunicationCommon.PhysicalConnectionErrorCodes.MagicSequenceNotRecieved;
                    
                }
            }
            return bReturn;
        }               
        #endregion // PRQA S 2400

        #region overridden methods
        public override string ToString()
        {
            return m_oEnv.GetResource((int)ResourceIdentifiers.InitMessageResourceID);  
        }        
        #endregion
    }
}
