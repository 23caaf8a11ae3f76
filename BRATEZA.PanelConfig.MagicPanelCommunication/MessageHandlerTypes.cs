namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Summary description for MessageHandlerTypes.
	/// </summary>
	public class MessageHandlerTypes
	{
		/// <summary>
		/// Each property returns a fixed upper-case string used as a handler name.
		/// </summary>
		static public string TransferTool { get { return "TRANSFERTOOL"; } }
		static public string TransformerTool { get { return "TRANSFORMERTOOL"; } }
	}
}
