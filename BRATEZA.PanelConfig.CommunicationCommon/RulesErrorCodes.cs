namespace BRATEZA.PanelConfig.CommunicationCommon
{
	#region using directives

	#endregion

	/// <summary>
	/// The common ones.
	/// </summary>
	public enum RulesErrorCodes : int
	{
		/// <summary>
		/// Lowest possible int, so it cannot collide with the small negative offset codes such as
		/// -10.
		/// </summary>
		WriteMode = int.MinValue,

		/// <summary>
		/// This error code represents some kind of offset error.
		/// </summary>
		OffsetError = -10,
	}
}
