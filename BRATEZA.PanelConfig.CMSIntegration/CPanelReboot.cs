using System;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	/// <summary>
	/// class which handles reboot message on magic panel connected to CMS
	/// </summary>
	/// <remarks>
	/// deletion status : false  
	/// this class is used by <see cref="CMagicPanelCMSHandler"/> class
	/// </remarks>
	public class CPanelReboot : CCMSMessageHandler
	{
		/// <summary>
		/// Constructor for reboot message
		/// </summary>
		/// <remarks>
		/// <paramref name="oConnectionTypeProcessor"/>instance of connection type processor which handles the link<br></br>
		/// <paramref name="oMessageType"/>instance of message type which holds information on message type</remarks>
		public CPanelReboot(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType,  CEnvironmentClass oEnv) : base(oConnectionTypeProcessor,oMessageType,oEnv)
		{
		}
		/// <summary>
		/// Send Reboot message to CMS
		/// </summary>
		/// <remarks>
		/// this method handles message for CMS which are only for sent
		/// </remarks>
		public void SendRebootMessage()
		{
			// The sequence number is released straight after sending because a reboot is send-only
			// and no reply is awaited for it.
			byte btSequenceNum = 0;
			m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref btSequenceNum);
			SendMessage(null,false,btSequenceNum);
			m_oConnectionTypeProcessor.RemoveSentMessage(MessageType, btSequenceNum);
			try
			{
				// A logging failure is swallowed so it cannot stop the reboot from being reported
				// as sent.
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString());
			}
			catch(Exception)
			{
			}
		}
		/// <summary>
		/// overridden implemented
		/// </summary>
		/// <returns>Panel Reboot String</returns>
		public override string ToString()
		{
			return this.m_oEnv.GetResource(93634);
		}
	}
}
