namespace BRATEZA.PanelConfig.CMSIntegration
{
	/// <summary>
	/// Resource numbers of the texts written to the CMS messages log.
	/// </summary>
	public class StringResourceIds
	{
		public const int IDS_CMS_LOG_RPS_START = 93637;
		public const int IDS_CMS_LOG_DISCONNECT = 93638;
		public const int IDS_CMS_LOG_TEXT = 93639;
		public const int IDS_CMS_LOG_CONFIG_DOWNLOADED = 93640;
		public const int IDS_CMS_LOG_CONFIG_UPLOADED = 93641;
		public const int IDS_CMS_LOG_CONFIG_SWITCHED = 93642;
		public const int IDS_CMS_LOG_SOFTWARE_DOWNLOADED = 93662;
		public const int IDS_CMS_LOG_SOFTWARE_SWITCHED = 93663;
		public const int IDS_CMS_LOG_STATUS_MESSAGES = 93664;
	}
}
