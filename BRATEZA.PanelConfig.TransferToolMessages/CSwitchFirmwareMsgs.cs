/*
 * Asks the connected panel to switch firmware to a given number and reports when the switch is
 * done. SendSwitchFirmwareMsg sends the panel, the network and that number, and stores the number
 * for the CMS report. Errors reach OnErrorDelegate before base handling. Once the base class
 * accepts a reply, CMR_IN_PROGRESS is ignored, and CMR_OK notifies the CMS manager and then fires
 * the success delegate.
 */
using System;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CSwitchFirmwareMsgs : CTransferToolMessageProcessor
	{
		/// <summary>
		/// Holds the number given to the most recent SendSwitchFirmwareMsg call, so a reply to an
		/// earlier send reports the later number.
		/// </summary>
		byte m_byConfigNumber;
		public CSwitchFirmwareMsgs(CommunicationCommon.CConnectionTypeProcessor oConnectionTypeProcessor,
			CommunicationCommon.CMessageType oMessageType, Common.CEnvironmentClass oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
		}

		public void SendSwitchFirmwareMsg(byte byConfigNumber)
		{
			System.Collections.ArrayList oMsgParams = new System.Collections.ArrayList();
			oMsgParams.Clear();
			oMsgParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
			oMsgParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
			oMsgParams.Add(byConfigNumber);
			m_byConfigNumber = byConfigNumber;
	
			// Sent without an explicit sequence number.
			this.SendMessage(oMsgParams, false);

			oMsgParams.Clear();
			oMsgParams = null;
		}
		protected override byte ProcessERROR(CommunicationCommon.CMessageRules oMessageRules)
		{
			if (this.OnErrorDelegate != null)
            {
                this.OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
            }
			return base.ProcessERROR(oMessageRules);
		}
		protected override bool ProcessREPLY(CommunicationCommon.CMessageRules oMessageRules)
		{
			bool bSuccess = false;
	
			bSuccess = base.ProcessREPLY (oMessageRules);	
			if (bSuccess)
			{
				// Accepted statuses other than these two cases produce no callback.
				switch(oMessageRules.MessageObject.StatusType)
				{
					case (byte)StatusTypeEnums.CMR_IN_PROGRESS:
						break;
					case (byte)StatusTypeEnums.CMR_OK:
                        // A CMS failure is swallowed here so the caller's success delegate is not
                        // skipped.
                        try
                        {
                            if (m_oEnv.IsInCMSMode && CMSManager != null)
                            {
                                CMSManager.StatusMessages.FirmwareSwithced(m_byConfigNumber.ToString());
                            }
                        }
                        catch (System.Exception)
                        {
                        }
						if (this.OnSuccessDelegate != null)
                        {
                            this.OnSuccessDelegate(this, null);
                        }
						break;
				}
			}
			return bSuccess;
		}
		public override string ToString()
		{
			return m_oEnv.GetResource(10349);
		}
	}
}
