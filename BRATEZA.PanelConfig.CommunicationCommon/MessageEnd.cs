/*
 * Defines byte markers: 0xff for end of message, 0 for data.
 */
namespace BRATEZA.PanelConfig.CommunicationCommon
{
	#region using directives

	#endregion

	public enum MessageEnd : byte
	{
		EndOfMessage = 0xff,

		Data = 0,
	}
}
