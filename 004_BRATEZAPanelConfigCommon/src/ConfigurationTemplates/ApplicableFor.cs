namespace BRATEZA.PanelConfig.Common.ConfigurationTemplates
{
	#region Configuration Template Support

	public enum ApplicableFor
	{
		/// <summary>
		/// NotSpecific is zero and therefore the default value.
		/// </summary>
		NotSpecific,
		NodeNameOnly,
		NodeTypeOnly
	}

	#endregion
}
