namespace BRATEZA.PanelConfig.MessagesUtilities
{
	/// <summary>
	/// TransferTool command numbers, as the message processors are registered under them.
	/// </summary>
	public enum CEnumCommands
	{
		Disconnect = 2,
		GetPanelConfiguration = 8
	}

	/// <summary>
	/// Reply status that marks an interim reply (CMR_IN_PROGRESS).
	/// </summary>
	public enum CEnumAppendixCodes : byte
	{
		TransmitProcessing = 5
	}
}
