/*
 * Sends a reboot request to the connected panel and handles the TransferTool's replies to it.
 * SendRebootMessage puts the panel, the network and the timeout into a parameter list, takes a
 * free sequence number from the connection processor and sends the message under that number.
 * ProcessREPLY lets the base class judge each reply first. A CMR_IN_PROGRESS reply only fires the
 * processing delegate. Any other accepted reply closes the wait message, tells the CMS manager in
 * CMS mode and fires the success delegate. A rejected reply clears the download confirmation flag.
 */
namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CRebootMessage : CTransferToolMessageProcessor
	{

		/// <summary>
		/// Starts false and is cleared again whenever ProcessREPLY gets a reply the base class
		/// rejects; only the ShowDownLoadConfirmation property sets it to true.
		/// </summary>
		bool m_bShowDownLoadConfirmation;
		public bool ShowDownLoadConfirmation
		{
			set
			{
				m_bShowDownLoadConfirmation = value;
			}
			get
			{
				return m_bShowDownLoadConfirmation;
			}
		}

		string m_sSuccessMessage;
		public string SuccessMessage
		{
			set
			{
				m_sSuccessMessage = value;
			}
			get
			{
				return m_sSuccessMessage;
			}
		}
 
		public CRebootMessage(CommunicationCommon.CConnectionTypeProcessor oConnectionTypeProcessor,
			CommunicationCommon.CMessageType oMessageType, Common.CEnvironmentClass oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
			m_bShowDownLoadConfirmation = false;
			m_sSuccessMessage = null;
		}

		/// <summary>
		/// The ref argument is overwritten with the free sequence number the message is sent under,
		/// so the caller holds that number once the call returns.
		/// </summary>
		public void SendRebootMessage(ushort iTimeOutValue, ref byte iMessageNumber)
		{
			System.Collections.ArrayList oMsgParams = new System.Collections.ArrayList();
			oMsgParams.Clear();
			oMsgParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
			oMsgParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
			oMsgParams.Add(iTimeOutValue);
	
			m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iMessageNumber);
			this.SendMessage(oMsgParams, false, iMessageNumber);

			oMsgParams.Clear();
			oMsgParams = null;
		}
		/// <summary>
		/// The sequence number found here is discarded, so callers that need it must use the ref
		/// overload.
		/// </summary>
		public void SendRebootMessage(ushort iTimeOutValue)
		{
			byte iMessageNumber = 0;
			this.SendRebootMessage(iTimeOutValue, ref iMessageNumber);
		}
		protected override byte ProcessERROR(CommunicationCommon.CMessageRules oMessageRules)
		{
            // The error delegate runs before the base error handling, so listeners see the status
            // even if base handling ends the message.
            if (this.OnErrorDelegate != null)
            {
                this.OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }
			return base.ProcessERROR(oMessageRules);
		}
		protected override bool ProcessREPLY(CommunicationCommon.CMessageRules oMessageRules)
		{
			bool bSuccess = false;

			m_oConnectionTypeProcessor.GetMessageProcessor(((byte)MessageTypes.Logout).ToString());
	
			bSuccess = base.ProcessREPLY (oMessageRules);	
			if (bSuccess)
			{
				// An interim reply means the panel is still working, so only the progress display
				// is refreshed and no success is reported yet.
				if (oMessageRules.MessageObject.StatusType == (byte)StatusTypeEnums.CMR_IN_PROGRESS)
				{
					// update donwload dlg
					if (this.m_oOnProcessingDelegate != null)
                    {
						this.m_oOnProcessingDelegate(this, null);
                    }
				}
				else
				{
					// Any accepted status other than CMR_IN_PROGRESS is treated as the end of the
					// reboot.
					this.DisposeWaitMessage();
                    // A failing CMS notification is swallowed so that the success delegate below
                    // still runs.
                    try
                    {
                        if (m_oEnv.IsInCMSMode && CMSManager != null)
                        {
                            CMSManager.RPSRebootMessage.SendRebootMessage();
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                    if (m_oOnSuccessDelegate != null)
                    {
                        this.m_oOnSuccessDelegate(this, null);
                    }
				}
			}
			else
			{
				m_bShowDownLoadConfirmation = false;
			}
			return bSuccess;
		}
		public override string ToString()
		{
			return m_oEnv.GetResource(10336);
		}
	}
}
