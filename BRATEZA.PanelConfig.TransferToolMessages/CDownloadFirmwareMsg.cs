/*
 * Downloads a firmware file to the connected panel in the same way as configuration downloads. It
 * sends one request with panel, network and file name, and reports progress replies as {total,
 * sent}. On acknowledge it notifies CMS of the downloaded binary, then calls the success handler
 * with null.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.CMSIntegration;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CDownloadFirmwareMsg : CTransferToolMessageProcessor
	{
		public CDownloadFirmwareMsg(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv)
			 :base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
		}

		/// <summary>
		/// The sequence number allocated for the request is written back to the caller.
		/// </summary>
		public void SendDownloadMsg (string sFileName, ref byte iSequenceNumber)
		{
			ArrayList oParameters;

			oParameters = new ArrayList();
			oParameters.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
			oParameters.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
			oParameters.Add(sFileName);
			m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
			SendMessage(oParameters, false, iSequenceNumber);
		}

        protected override byte ProcessERROR(CMessageRules oMessageRules)
        {
            // The error handler is told before the base class handles the error.
            if (OnErrorDelegate != null)
            {
                OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }
            return base.ProcessERROR(oMessageRules);
        }

     protected override bool ProcessREPLY(CMessageRules oMessageRules)
     {
        bool bOk = false;
        int iOffSet;
		  uint iSent = 0;
		  uint iTotalSize = 0;

        bOk = base.ProcessREPLY(oMessageRules);

        if (bOk)
        {
            if (oMessageRules.MessageObject.StatusType == (byte)CTransferToolEnums.ReplyType.eReply)
            {
					object[] oParameters = null;

					// Sent bytes are read before total size, but the handler receives the total
					// first.
					iOffSet = ReplyDataOffsetAfterLucaError(oMessageRules);
					iOffSet = oMessageRules.GetUnSignedLong(ref iSent, iOffSet);
					iOffSet = oMessageRules.GetUnSignedLong(ref iTotalSize, iOffSet);

					oParameters = new object[2] {(int)iTotalSize, (int)iSent};
					if (OnSuccessDelegate != null)
					{
						OnSuccessDelegate(this, oParameters);
					}
            }
            else
            {
				if (oMessageRules.MessageObject.StatusType == (byte)CTransferToolEnums.ReplyType.eAcknowledge)
                {
					 string binaryFileName;
					 try
					 {
						 // The binary file name comes from the environment's object store and is
						 // removed after use. Any exception in this block is ignored; the removal
						 // is then skipped, but success is still reported.
						 binaryFileName = m_oEnv.GetObject(CMSStatusMessages.BinaryFileName).ToString();
						 if ((m_oEnv.IsInCMSMode == true) && (CMSManager != null))
						 {
							 CMSManager.StatusMessages.FirmwareDownloaded(binaryFileName);
						 }
						 m_oEnv.RemoveObject(CMSStatusMessages.BinaryFileName);
					 }
					 catch (Exception)
					 {
					 }

                    if (OnSuccessDelegate != null)
                    {
                        OnSuccessDelegate(this, null);
                    }
                }
            }
        }
        return(bOk);
     }

     public override string ToString()
     {
        return m_oEnv.GetResource(10339);
     }
  }
}
