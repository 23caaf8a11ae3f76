/*
 * Handles the CMS disconnection message: receiving it clears the RPS start handler's connected
 * flag, and SendDisconnectStatusMessage sends a disconnection message with no payload and logs it.
 */
using System;

using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    public class CDisconnection : CCMSMessageHandler
    {
		public CDisconnection(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
        }

        protected override bool ProcessCOMMAND(CMessageRules oMessageRules)
        {
            // Any failure here, such as the RPS start handler not being found, is swallowed, and
            // the message still counts as processed.
            try
            {
                ((CMagicPanelCMSHandler)this.ConnectionTypeProcessor.CommunicationHandler).RPSStartMessage.CMSAlreadyConnected = false;
            }
            catch (Exception)
            {
            }
            return true;
        }

		public void SendDisconnectStatusMessage()
        {
            byte iSeqNo = 0;
            
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSeqNo);
			// Null payload: the message carries no data fields.
			SendMessage(null, false, iSeqNo);
            m_oConnectionTypeProcessor.RemoveSentMessage(base.MessageType, iSeqNo);
			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString());
			}
			catch(Exception)
			{}
        }

		public override string ToString()
		{
			return m_oEnv.GetResource(StringResourceIds.IDS_CMS_LOG_DISCONNECT);
		}
    }
}
