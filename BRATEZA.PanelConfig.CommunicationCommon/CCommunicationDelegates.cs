/*
 * Callback signatures for success, error with a byte code, and in-progress, each taking a
 * CMessageProcessor and a data object.
 */
namespace BRATEZA.PanelConfig.CommunicationCommon
{
	public class CCommunicationDelegates
	{
		public delegate void OnSuccess(CMessageProcessor oMessageProcessor, object oData);
		public delegate void OnError(CMessageProcessor oMessageProcessor, byte oErrorCode, object oData);
		public delegate void OnProcessing(CMessageProcessor oMessageProcessor, object oData);

	}
}
