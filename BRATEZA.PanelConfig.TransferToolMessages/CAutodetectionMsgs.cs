/*
 * Sends auto-detection and auto-detection-status messages for an LSN module node and processes
 * their replies. SendLSNAutodetectionMsg reads the LSN number from the node, then sends it with
 * the connected panel and network. When the send succeeds, SendMessage creates a CAutodetection
 * state object if this processor's type is AD START. ProcessREPLY then feeds each matching AD
 * START reply into that object and reports progress through OnProcessDelegate. It reports the
 * final result through OnSuccessDelegate. Cancelling or a storage failure sends the status message
 * through the processor registered under the GET_AUTSTAT frame id.
 */
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelConstants;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CAutoDetectionMsgs:CSilentModeMsgProcessor
	{
		/// <summary>
		/// State of the current detection run. It is null until an AD START send succeeds, and
		/// again after a failed send or a cancel.
		/// </summary>
		CAutodetection m_oAutodetectionStateObject;
		/// <summary>
		/// Node of the most recent SendLSNAutodetectionMsg call. SendMessage passes it to
		/// CAutodetection, so it must be set before an AD START is sent.
		/// </summary>
		BRATEZA.PanelConfig.Common.CTreeNode m_oLastMessageSender = null;
		public CAutoDetectionMsgs(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType,CEnvironmentClass oEnv):base(oConnectionTypeProcessor,oMessageType,oEnv)
		{
			m_oAutodetectionStateObject = null;
		}
		
		/// <summary>
		/// The caller's sequence number is passed by ref to GetFreeSequenceNumber and then to
		/// SendMessage, so the caller can see the number actually used.
		/// </summary>
		public void SendLSNAutodetectionMsg(BRATEZA.PanelConfig.Common.CTreeNode oLSNReference,ref byte iSequenceNumber)
		{
			ArrayList oParameters = new ArrayList();
			m_oNodeInQuestion = oLSNReference;

			m_oLastMessageSender = oLSNReference;
			ErrorMessages.Clear();
			oParameters.Clear();

			string sLSNNumber = oLSNReference.GetPropertyValue(m_oEnv.GetResource(20008));

			// The cast keeps only the low 8 bits in the default unchecked context, so a value of
			// 300 would be sent as 44.
			byte iLSNNumber = (byte)CBasicHelperClass.ConvertToInt(sLSNNumber);
			oParameters.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
			oParameters.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
			oParameters.Add(iLSNNumber);
			
			m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
			SendMessage(oParameters,false,iSequenceNumber);
			oParameters.Clear();
			oParameters = null;
        }
        /// <summary>
        /// A failed base send clears the state object. Any later AD START reply then takes the
        /// non-matching path in ProcessREPLY.
        /// </summary>
        public override bool SendMessage(ArrayList oParameters, bool Reply, byte iSequenceNumber)
        {
            // send message first
            if (base.SendMessage(oParameters, Reply, iSequenceNumber) == true)
            {
                // if the command is AD START create Autodetection object
                if (m_oMessageType.MessageType == (byte)EFrameIds.MESSAGEFRAMEID_ADSTART)
                {
                    // The state object records iSequenceNumber, which ProcessREPLY compares with
                    // the reply header to accept only replies to this send.
                    m_oAutodetectionStateObject = new CAutodetection(m_oEnv,
                                                                     m_oLastMessageSender,
                                                                     this,
                                                                     iSequenceNumber);
                }
                else if (m_oMessageType.MessageType == (byte)MagicPanelConstants.EFrameIds.MESSAGEFRAMEID_GET_AUTSTAT)
                {
                    // remove the entry to allow AD START as the previous AD START reply has been received
                    m_oConnectionTypeProcessor.RemoveSentMessage(MessageType,
                                                                 iSequenceNumber);
                }
                return true;
            }
            m_oAutodetectionStateObject = null;
            return false;
        }

        /// <summary>
        /// The base removes the sent-message entry. Only if that succeeds is the status message
        /// sent for the node. The return value is false in either case.
        /// </summary>
        public override bool CancelFunction(BRATEZA.PanelConfig.Common.CTreeNode oNodeInQuestion, byte iSequenceNumber)
        {
            bool bSendSelfDisable = false; 
            if (base.CancelFunction(oNodeInQuestion, iSequenceNumber) == true)
            {
                byte bySeqNum = 0;
                CAutoDetectionMsgs oADStartMsgsSP = (CAutoDetectionMsgs)
                    m_oConnectionTypeProcessor.GetMessageProcessor(((byte)EFrameIds.MESSAGEFRAMEID_GET_AUTSTAT)
                    .ToString());
                oADStartMsgsSP.SendLSNAutodetectionMsg(oNodeInQuestion, ref bySeqNum);
            }
            m_oAutodetectionStateObject = null;
            return bSendSelfDisable;
        }

        /// <summary>
        /// A reply the base rejects is removed from the sent messages and false is returned.
        /// </summary>
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {
            if (base.ProcessREPLY(oMessageRules))
            {
                if (oMessageRules.MessageObject.MessageHeader.MessageType.MessageType == (byte)EFrameIds.MESSAGEFRAMEID_ADSTART)
                {
                    // AD START replies with no state object, or with a sequence number other than
                    // the recorded one, are not processed. Only their sent-message entry is
                    // removed.
                    if (m_oAutodetectionStateObject != null && (
                        m_oAutodetectionStateObject.MessageSequenceNumber == oMessageRules.MessageObject.MessageHeader.SequenceNumber))
                    {
                        if (OnProcessDelegate != null)
                        {
                            // The first notification carries null; the second carries three
                            // counters.
                            OnProcessDelegate(this, null);
                        }
                        // On failure, CheckAndStoreMsg has already sent the status message and set
                        // the status to UNSUCESSFULL_WITH_ERRORS. Here the sent entry is removed
                        // and that status is reported.
                        if (!CheckAndStoreMsg(oMessageRules, m_oAutodetectionStateObject))
                        {
                            ConnectionTypeProcessor.RemoveSentMessage(
                                MessageType, oMessageRules.MessageObject.MessageHeader.SequenceNumber);
                            CallOnSuccessDelgate(m_oAutodetectionStateObject);
                            return false;
                        }
                        byte[] abOnSuccess = new byte[3];

    
                        // The progress array is ordered as element counter, sensors found, sensors
                        // processed, e.g. {12, 5, 3}.
                        abOnSuccess[0] = m_oAutodetectionStateObject.m_byElementCounter;
                        abOnSuccess[1] = m_oAutodetectionStateObject.m_byNumberOfSensorsFound;
                        abOnSuccess[2] = m_oAutodetectionStateObject.m_byNumberOfSensorsProcessed;
                        if (OnProcessDelegate != null)
                        {
                            OnProcessDelegate(this, abOnSuccess);
                        }

                        // Only a MESSAGE_SUCCESS status completes the run and reports it. Other
                        // statuses return true at the end without removing the sent entry.
                        if (oMessageRules.MessageObject.StatusType == (byte)EErrorMessageID.MESSAGE_SUCCESS)
                        {
                            bool bValue = m_oAutodetectionStateObject.OnProcessReplyCompletion();
                            CallOnSuccessDelgate(m_oAutodetectionStateObject);
                            return bValue;
                        }
                    }
                    else
                    {
                        // remove the entry to allow AD START as the previous AD START reply has been received
                        ConnectionTypeProcessor.RemoveSentMessage
                            (MessageType,
                            oMessageRules.MessageObject.MessageHeader.SequenceNumber);
                    }
                }
                else if (oMessageRules.MessageObject.MessageHeader.MessageType.MessageType ==
                    (byte)EFrameIds.MESSAGEFRAMEID_GET_AUTSTAT)
                {
                    // remove the entry to allow AD START as the previous AD START reply has been received
                    ConnectionTypeProcessor.RemoveSentMessage
                        (MessageType,
                        oMessageRules.MessageObject.MessageHeader.SequenceNumber);

                }
                return true;
            }
            ConnectionTypeProcessor.RemoveSentMessage
                            (MessageType,
                oMessageRules.MessageObject.MessageHeader.SequenceNumber);
            return false;
        }

        /// <summary>
        /// Gives the CAutodetection object the reply and the data offset that follows any error
        /// data. If it refuses, detection is cancelled and the run is marked unsuccessful.
        /// </summary>
        private bool CheckAndStoreMsg(CMessageRules oMessageRules, CAutodetection oAutodetection)
        {
            if (!oAutodetection.CheckAndStoreMsg(oMessageRules, ReplyDataOffsetAfterLucaError(oMessageRules)))
            {
                CancelAutoDetection(oMessageRules.MessageObject.MessageHeader.SequenceNumber, oAutodetection);
                m_eCompletetionStatus = MessageProcessorCompletionStatus.UNSUCESSFULL_WITH_ERRORS;
                return false;
            }
            return true;
        }
        /// <summary>
        /// The bySeqOfADStartMsg parameter is not read. The status message is sent for the state
        /// object's LSN module, with a fresh sequence number taken through SendLSNAutodetectionMsg.
        /// </summary>
        internal void CancelAutoDetection(byte bySeqOfADStartMsg, CAutodetection oAutodetection)
        {
            byte bySeqNum = 0;
            CAutoDetectionMsgs oADStartMsgsSP = (CAutoDetectionMsgs)
                m_oConnectionTypeProcessor.GetMessageProcessor(((byte)EFrameIds.MESSAGEFRAMEID_GET_AUTSTAT)
                .ToString());
            oADStartMsgsSP.SendLSNAutodetectionMsg(oAutodetection.LsnModule, ref bySeqNum);

        }

        /// <summary>
        /// Silent mode skips the prompt. For AD START, a Yes answer deletes the existing LSN bus
        /// under the last sender before the send may go ahead. No means the send must not proceed.
        /// </summary>
        private bool PrerequisiteSendMessage()
        {
            if (m_bSilentMode == true)
                return true;
            if (m_oMessageType.MessageType == (byte)EFrameIds.MESSAGEFRAMEID_ADSTART)
            {
                if (CMessageBox.Show(m_oEnv.GetResource(10365), m_oEnv.GetResource(90909), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    CAutodetection.DeleteLSNBus(m_oLastMessageSender, m_oConnectionTypeProcessor.GenericFrmPanelView);
                    return true;
                }
                return false;
            }
            return true;
        }

        public void OnProcessReplyCompletion(CAutodetection oAutodetection, byte byMsgSeqNum)
        {
        }

        /// <summary>
        /// Builds {status, LSN module, result of UpdateCTreeNodes, errors}. The error list holds
        /// the detection errors followed by this processor's errors. The source lists are cleared
        /// before the delegate runs, but the copied list still holds their entries.
        /// </summary>
        internal void CallOnSuccessDelgate(CAutodetection oAutodetection)
        {
            ArrayList oInfo = new ArrayList();
            object[] oReturn = new object[4];
            oReturn[0] = m_eCompletetionStatus;
            oReturn[1] = oAutodetection.LsnModule;
            oReturn[2] = oAutodetection.UpdateCTreeNodes();
            oReturn[3] = null;
            oInfo.Clear();
            if (oAutodetection.ErrorList.Count > 0)
            {
                oInfo.AddRange(oAutodetection.ErrorList);
            }
            if (m_oErrorMessages.Count > 0)
            {
                oInfo.AddRange(m_oErrorMessages);
            }
            oReturn[3] = oInfo;
            m_oErrorMessages.Clear();
            oAutodetection.ErrorList.Clear();
            if (OnSuccessDelegate != null)
            {
                OnSuccessDelegate(this, oReturn);
            }
        }
        public override string ToString()
        {
            return m_oEnv.GetResource(10338);
        }
    }
}
