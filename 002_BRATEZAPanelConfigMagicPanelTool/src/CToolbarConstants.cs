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
		/// Special message shown while a firmware file is prepared for download.
		/// </summary>
		public const int SPMsgTypeWaiDownload = 100;
	}

	public class ToolbarResource
	{
		/// <summary>
		/// Resource numbers of the transformer tool window's texts.
		/// </summary>
		public enum RESOURCE
		{
			PLEASEWAIT = 93700,
			RETRIEVING_INFORMATION = 93701,
			CONVERTING_FILE = 93702,
			ERROR_STARTING_JAVATOOL = 93703,
			IMAGE_GENERATED = 93704,
			IMAGE_GENERATED_WITH_ERRORS = 93705,
			IMAGE_NOT_GENERATED = 93706
		}
	}
}
