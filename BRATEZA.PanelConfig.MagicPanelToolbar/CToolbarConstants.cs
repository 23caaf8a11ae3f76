namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	/// <summary>
	/// Transfer tool message ids, also the keys of their message processors.
	/// </summary>
	public enum CTransferMessageIdentifier : byte
	{
		GetConfigMessageId = 8,
		RebootMessageId = 11,
		SwitchConfigMessageId = 12,
		SwitchFirmwareMessageId = 23,
		GetFirmwareMessageId = 24
	}

	public class CMessageIdentifiers
	{
		/// <summary>
		/// Special message (please wait) shown while a firmware file is prepared for download.
		/// </summary>
		public const int SPMsgTypeWaiDownload = (int)Common.DisplayMessageOptions.SpecialMessages.PleaseWait;
	}

	public class ToolbarResource
	{
		/// <summary>
		/// Resource numbers of the transformer tool window's texts.
		/// </summary>
		public enum RESOURCE
		{
			PLEASEWAIT = 93710,
			RETRIEVING_INFORMATION = 93711,
			CONVERTING_FILE = 93712,
			ERROR_STARTING_JAVATOOL = 93713,
			IMAGE_GENERATED = 93714,
			IMAGE_GENERATED_WITH_ERRORS = 93715,
			IMAGE_NOT_GENERATED = 93716
		}
	}
}
