/*
 * Sends an abort command that carries no payload, and overrides error handling so that any error
 * reply yields zero and no error dialog is shown.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.CMSIntegration;


namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CAbortMessage : CTransferToolMessageProcessor
	{

		public CAbortMessage(CConnectionTypeProcessor oConnectionTypeProcessor,
			CMessageType oMessageType,
			CEnvironmentClass oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
		}

		public void SendAbortCommand() 
		{
			SendMessage(null, false);
		}
  

		protected override byte ProcessERROR(CMessageRules oMessageRules)
		{
			// Skips the base dialog and status lookup completely.
			return (byte)0;
		}



	} //end of class CAbortMessage
}
