/*
 * Sends one-way CMS status reports and records each one in the shared message log. Every public
 * report method calls SendStatusMessage with its status code and text, then logs a line built from
 * this handler's resource name, a per-report resource and, for some reports, the text. Send
 * failures reach the caller and skip the log, while log failures are swallowed.
 */
using System;

using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	public  class CMSStatusMessages : CCMSMessageHandler
	{
		public static string BinaryFileName
        {
            get { return "BinaryFileName"; }
        }

		public CMSStatusMessages(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv) 
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
        }

		protected void SendStatusMessage(CMSStatusLog oStatusEnum, string sText)
        {
            byte iSeqNo = 0;
            System.Collections.ArrayList alStatusRequested = new System.Collections.ArrayList();

            alStatusRequested.Clear();
            // Payload order is the status code as a ushort, then the text; the config reports pass
            // an empty string.
            alStatusRequested.Add((ushort)oStatusEnum);
            alStatusRequested.Add(sText);

            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSeqNo);
            /* CR_LOGTEXT is only one way CMS*/
            SendMessage(alStatusRequested, false, iSeqNo);
            // The sent record is dropped straight away, matching the one-way send.
            m_oConnectionTypeProcessor.RemoveSentMessage(base.MessageType, iSeqNo);
        }

		public void LogText(string sText)
        {
			SendStatusMessage(CMSStatusLog.CR_LOGTEXT, sText);
			try
			{
				// Example: LogText("hello") logs "<status name> - <log-text name> : hello", with
				// both names taken from resources.
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(StringResourceIds.IDS_CMS_LOG_TEXT) + " : " + sText);
			}
			catch(Exception)
			{}
        }

		public void ConfigDownloaded()
		{
			SendStatusMessage(CMSStatusLog.CR_CONFIG_DOWNLOADED, "");
			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(StringResourceIds.IDS_CMS_LOG_CONFIG_DOWNLOADED));
			}
			catch(Exception)
			{}
		}

		public void ConfigUploaded()
		{
			SendStatusMessage(CMSStatusLog.CR_CONFIG_UPLOADED, "");
			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(StringResourceIds.IDS_CMS_LOG_CONFIG_UPLOADED));
			}
			catch(Exception)
			{}
		}

		public void ConfigSwitched(string sSwitchedTo)
		{
			SendStatusMessage(CMSStatusLog.CR_CONFIG_SWITCHED, sSwitchedTo);
			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(StringResourceIds.IDS_CMS_LOG_CONFIG_SWITCHED) + " : " + sSwitchedTo);
			}
			catch(Exception)
			{}
		}

        public void FirmwareDownloaded(string sPathOfFirmware)
		{
			// The firmware path is sent to CMS but left out of the log line.
			SendStatusMessage(CMSStatusLog.CR_SOFTWARE_DOWNLOADED, sPathOfFirmware);
			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(StringResourceIds.IDS_CMS_LOG_SOFTWARE_DOWNLOADED));
			}
			catch(Exception)
			{}
		}

		public void FirmwareSwithced(string sSwitchedTo)
		{
			SendStatusMessage(CMSStatusLog.CR_SOFTWARE_SWITCHED, sSwitchedTo);
			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString() + " - " + m_oEnv.GetResource(StringResourceIds.IDS_CMS_LOG_SOFTWARE_SWITCHED) + " : " + sSwitchedTo);
			}
			catch(Exception)
			{}
		}

		public override string ToString()
		{
            return m_oEnv.GetResource(StringResourceIds.IDS_CMS_LOG_STATUS_MESSAGES);
		}
    }
}
