/*
 * Handles the CMS connection-made message: on receipt it reads the user name, password and link
 * identifier into the RPS start handler and marks CMS as already connected, while
 * SendConnectStatusMessage sends those same three values back out and then logs the send.
 */
using System;
using System.Text;

using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    public class CConnectionMade: CCMSMessageHandler
    {

		public CConnectionMade(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
        }

		protected override bool ProcessCOMMAND(CMessageRules oMessageRules)
		{
			int iItemLoc = 0;
			string sWorkAtt = "";

			// Each GetString reads one string at the given offset and returns the offset after it,
			// so the three fields must stay in this order.
			iItemLoc = ReplyDataOffset();
			iItemLoc = oMessageRules.GetString(ref sWorkAtt, iItemLoc);
			((CMagicPanelCMSHandler)this.ConnectionTypeProcessor.CommunicationHandler).RPSStartMessage.UserName = sWorkAtt;
			iItemLoc = oMessageRules.GetString(ref sWorkAtt, iItemLoc);
			((CMagicPanelCMSHandler)this.ConnectionTypeProcessor.CommunicationHandler).RPSStartMessage.Password = sWorkAtt;
			iItemLoc = oMessageRules.GetString(ref sWorkAtt, iItemLoc);
			((CMagicPanelCMSHandler)this.ConnectionTypeProcessor.CommunicationHandler).RPSStartMessage.LinkIdentifier = sWorkAtt;
			((CMagicPanelCMSHandler)this.ConnectionTypeProcessor.CommunicationHandler).RPSStartMessage.CMSAlreadyConnected = true;

			return true;
		}

		public void SendConnectStatusMessage()
        {
            byte iSeqNo = 0;
            System.Collections.ArrayList alArrayList = new System.Collections.ArrayList();

            alArrayList.Clear();
			// Same order as the fields read in ProcessCOMMAND.
			alArrayList.Add(((CMagicPanelCMSHandler)this.ConnectionTypeProcessor.CommunicationHandler).RPSStartMessage.UserName);
			alArrayList.Add(((CMagicPanelCMSHandler)this.ConnectionTypeProcessor.CommunicationHandler).RPSStartMessage.Password);
			alArrayList.Add(((CMagicPanelCMSHandler)this.ConnectionTypeProcessor.CommunicationHandler).RPSStartMessage.LinkIdentifier);
			
			m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSeqNo);
            SendMessage(alArrayList, false, iSeqNo);
            // The sent-message record for this sequence number is dropped right after sending, so
            // the processor keeps no entry for it.
            m_oConnectionTypeProcessor.RemoveSentMessage(base.MessageType, iSeqNo);
			// A failure to log is swallowed; the message has already gone out.
			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString());
			}
			catch(Exception)
			{}
        }

		public override string ToString()
		{
            return m_oEnv.GetResource(StringResourceIds.IDS_CMS_LOG_RPS_START);
		}
    }
}
