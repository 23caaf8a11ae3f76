/*
 * Downloads a configuration file to the connected panel and processes the panel's progress and
 * completion replies. Progress replies become a {total, sent} pair for the success handler. By
 * default the acknowledge reply requests fresh configuration info through the registered
 * CGetConfigInfo processor and sends a CMS notification, and then the success handler gets null.
 * Errors go to the error handler before the base class handles them.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CDownloadConfig : CTransferToolMessageProcessor
	{
		protected CGetConfigInfo m_oGetConfigInfo;
		protected uint m_iTransmittedSizeLastReceived;
     protected string m_sProgressBarText;
     protected string m_sSuccessMessage;
     public string SuccessMessage
     {
        get
        {
           return m_sSuccessMessage;
        }

     }
     /// <summary>
     /// These flags are set to true, true and false in the constructor. The first and last steer
     /// the acknowledge handling in ProcessREPLY.
     /// </summary>
     protected bool m_bGetConfigAfterUpLoadAndDownLoad;
     protected bool m_bDisplaySuccessMessage;
     protected bool m_bNoBaseCMSProcessing;

     public CDownloadConfig(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv)
			 :base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
		  m_iTransmittedSizeLastReceived = 0;
		  m_oGetConfigInfo = null;
        m_sProgressBarText = m_oEnv.GetResource(90211);
        m_sSuccessMessage = m_oEnv.GetResource(90210);
        m_bGetConfigAfterUpLoadAndDownLoad = true;
        m_bDisplaySuccessMessage = true;
        m_bNoBaseCMSProcessing = false;
		}

      /// <summary>
      /// Sends panel, network and file name; a free sequence number is written into the caller's
      /// variable before sending.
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
			if (OnErrorDelegate != null)
			{
				OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
			}
			return base.ProcessERROR (oMessageRules);
		}

     protected override bool ProcessREPLY(CMessageRules oMessageRules)
     {
		 bool bOk = false;
		  int iOffset;
		  uint iSent = 0;
		  uint iTotalSize = 0;

        bOk = base.ProcessREPLY(oMessageRules);

        if (bOk)
        {
			  if (oMessageRules.MessageObject.StatusType == (byte)CTransferToolEnums.ReplyType.eReply)
           {
				  object[] oParameters = null;

				  // Progress data follows the error field: sent bytes first, then total size, each
				  // read as an unsigned long. They reach the handler in reverse order, so 4096
				  // sent of 65536 gives {65536, 4096}.
				  iOffset = ReplyDataOffsetAfterLucaError(oMessageRules);
				  iOffset = oMessageRules.GetUnSignedLong(ref iSent, iOffset);
				  iOffset = oMessageRules.GetUnSignedLong(ref iTotalSize, iOffset);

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
                 if (m_bGetConfigAfterUpLoadAndDownLoad == true)
                 {
                    // The config info processor is looked up once and cached for later
                    // acknowledges.
                    if (m_oGetConfigInfo == null)
                    {
                       m_oGetConfigInfo = (CGetConfigInfo)m_oConnectionTypeProcessor.GetMessageProcessor(((byte)CTransferToolEnums.MessageTypes.eGetConfigInfo).ToString());
                    }

                    // Sets up the info request as a post-download update of the config node rather
                    // than as part of an upload.
                    m_oGetConfigInfo.UpLoadProcessing = false;
                    m_oGetConfigInfo.UpdateConfigNode = true;

                    m_oGetConfigInfo.SendGetConfigMsgForStore();
                 }
                 // A failure in the CMS notification is ignored, so the success handler still
                 // runs.
                 try
                 {
                    if(m_bNoBaseCMSProcessing == false)
                    {
                       if ((m_oEnv.IsInCMSMode == true) && (CMSManager != null))
                       {
                          CMSManager.StatusMessages.ConfigDownloaded();
                       }
                    }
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
        return m_oEnv.GetResource(10334);
     }
  }
}
