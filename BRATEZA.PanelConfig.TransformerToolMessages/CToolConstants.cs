namespace BRATEZA.PanelConfig.TransformerToolMessages
{
	/// <summary>
	/// Status codes returned by the transformer tool.
	/// </summary>
	public enum StatusTypeEnums : byte
	{
		TR_OK = (byte) 0,
		TR_IN_PROGRESS = (byte) 1,
		TR_VERSION_NOT_SUPPORTED = (byte) 2,
		TR_TEMPPATH_INVALID = (byte) 3,
		TR_SOURCE_PATH_INVALID = (byte) 4,
		TR_FINISHED = (byte) 5,
		TR_FINISHED_WITH_WARNINGS = (byte) 6,
		TR_FINISHED_WITH_ERRORS = (byte) 7,
		TR_ERROR = (byte) 8,
		NOT_A_REPLY = (byte) 255,
		NOT_AN_ERROR = (byte) 254
	}

	/// <summary>
	/// Values start at 1 and are used as the keys for the registered message processors.
	/// </summary>
	public enum MessageTypes : byte
	{
		Init = 1,
		ShutDown,
		ToBinary,
		ToXML
	}

	/// <summary>
	/// The message types under the names the toolbar uses.
	/// </summary>
	public enum TransformerToolMessageTypes : byte
	{
		TransformerToolInit = (byte)MessageTypes.Init,
		TransformToBinary = (byte)MessageTypes.ToBinary
	}
}
