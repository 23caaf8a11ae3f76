/*
 * Sets up message handling for the CMS connection: it installs the all-OK status rules, registers
 * one handler per CMS message code, and sends the RPS start message as the init message at most
 * once between calls to Reset.
 */
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    public class CConnectionTypeProcessorCMSIntegration : CConnectionTypeProcessor
    {
        /// <summary>
        /// Guards SendInitMessage; it is set before sending and cleared only by Reset.
        /// </summary>
        private bool m_bInitMessageSent = false;

        public CConnectionTypeProcessorCMSIntegration(CCommunicationHandler oCommunicationHandler, string sTypeName, CEnvironmentClass oEnv) :
			base(oCommunicationHandler, sTypeName, oEnv)
        {
            m_bInitMessageSent = false;
            EnumsObject = new CCMSEnums();
        }

        public override void CreateSpecificObjects()
        {
            CMessageType oMessageType;
            CMessageProcessor oMessageHandler;
            /* All calls for RPS Start and RPS Stop by CMS*/
            oMessageType = new CMessageType(((byte)CCMSEnums.CMSMessageTypes.CMS_RPS_START_REQUEST));
            oMessageHandler = new CRPSStart(this, oMessageType, m_oEnv);
            // Also kept as the init processor; SendInitMessage casts it back to CRPSStart, so it
            // must stay a CRPSStart.
            m_oInitMessageProcessor = oMessageHandler;
            // Each handler is keyed by its message type's text, while the accessors in
            // CMagicPanelCMSHandler look handlers up by the code's byte value as text.
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageHandler);

            oMessageType = new CMessageType(((byte)CCMSEnums.CMSMessageTypes.CMS_RPS_STOP_REQUEST));
            oMessageHandler = new CRPSStop(this, oMessageType, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageHandler);
            
            /* All calls for Connection and Disconnection by CMS*/
            oMessageType = new CMessageType(((byte)CCMSEnums.CMSMessageTypes.CMS_RPS_CONNECTION_MADE));
            oMessageHandler = new CConnectionMade(this, oMessageType, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageHandler);

            oMessageType = new CMessageType(((byte)CCMSEnums.CMSMessageTypes.CMS_DISCONNECTION));
            oMessageHandler = new CDisconnection(this, oMessageType, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageHandler);

            oMessageType = new CMessageType(((byte)CCMSEnums.CMSMessageTypes.CMS_PANEL_RESET_REQUEST));
            oMessageHandler = new CPanelReboot(this, oMessageType, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageHandler);

            oMessageType = new CMessageType(((byte)CCMSEnums.CMSMessageTypes.CMS_STATUS_REQUEST));
            oMessageHandler = new CMSStatusMessages(this, oMessageType, m_oEnv);
            m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageHandler);

            m_oSubMessageHandlers.TrimToSize();
        }

        public override void SendInitMessage()
        {
            if (!m_bInitMessageSent)
            {
                // Set before the send, so if SendRPSStartMessage throws, the flag stays set,
                // InitOver is left unchanged and no retry happens until Reset.
                m_bInitMessageSent = true;
                ((CRPSStart)m_oInitMessageProcessor).SendRPSStartMessage();
                InitOver = true;
            }
        }

		public override void Reset()
		{
			// Only the init flag is cleared; the registered handlers stay in place.
			m_bInitMessageSent = false;
		}
    }
}
