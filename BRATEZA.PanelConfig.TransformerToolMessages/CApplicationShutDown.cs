/*
 * Sends the transformer tool its shut-down message; CToBinary.DropConnection looks this processor
 * up under the ShutDown type and calls SendShutDownMessage.
 */
using System.Collections;
using BRATEZA.PanelConfig.CommunicationCommon;
using  BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
	/// <summary>
	/// Summary description for CApplicationShutDown.
	/// </summary>
	public class CApplicationShutDown : CTransformerToolMessageProcessor
	{
		public void SendShutDownMessage()
		{
			// The shut-down message carries no data list.
			SendMessage((ArrayList)null,false);
		}

		public CApplicationShutDown(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv)
		{		
		}
	}
}
