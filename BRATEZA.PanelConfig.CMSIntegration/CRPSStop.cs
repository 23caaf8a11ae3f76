using System;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	/// <summary>
	/// class which handles RPS Stop message on magic panel connected to CMS
	/// </summary>
	/// <remarks>
	/// deletion status : false  
	/// this class is used by <see cref="CMagicPanelCMSHandler"/> class
	/// </remarks>
	public class CRPSStop : CCMSMessageHandler
	{
		/// <summary>
		/// Constructor for rpsstop message
		/// </summary>
		/// <remarks>
		/// <paramref name="oConnectionTypeProcessor"/>instance of connection type processor which handles the link<br></br>
		/// <paramref name="oMessageType"/>instance of message type which holds information on message type</remarks>
		public CRPSStop(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv) : base(oConnectionTypeProcessor,oMessageType,oEnv)
		{
		}
		/// <summary>
		/// Send RPSStop message to CMS
		/// </summary>
		/// <remarks>
		/// this method handles messages intended for send and receive
		/// </remarks>
		public void SendRPSStopMessage()
		{
			SendMessage(null, false);
			try
			{
				// A logging failure is swallowed so it cannot affect the message that was already
				// sent.
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString());
			}
			catch(Exception)
			{
			}
		}
		/// <summary>
		/// overridden implemented
		/// </summary>
		/// <returns>RPSStop String</returns>
		public override string ToString()
		{
			return this.m_oEnv.GetResource(93636);
		}
	}
}
