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
		NodeTypeOnly,
		AllPossiblePlacesIfApplicable,
		// The template dialogs name the same values so: a template tied to one node name, or one
		// offered everywhere.
		NodeName = NodeNameOnly,
		APF_PANEL_SPECIFIC = NodeNameOnly,
		APF_ALL = AllPossiblePlacesIfApplicable
	}

	#endregion
}
