namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Panel view setting (kept in the options file) that tells how panels are sorted, and its
	/// values.
	/// </summary>
	public class CConfigControlEnums
	{
		public static string PanelSortCriteria { get { return "PANEL_SORT_CRITERIA"; } }
		public static string ByName { get { return "BY_NAME"; } }
		public static string BySlot { get { return "BY_SLOT"; } }
	}

	public class CMessagesInfo
	{
		/// <summary>
		/// Special message shown during a long template operation.
		/// </summary>
		public const int MESSAGE_PLEASE_WAIT = (int)Common.DisplayMessageOptions.SpecialMessages.PleaseWait;
	}
}
