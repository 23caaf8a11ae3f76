namespace BRATEZA.PanelConfig.MagicPanelDependency.NACMgmtRelated
{
    /// <summary>
    /// Kind of zones assigned to a NAC group.
    /// </summary>
    public enum NACGroupType
    {
        /// <summary>
        /// Empty means no zones assigned; NotDefined is kept separate from it.
        /// </summary>
        Empty,
        NACZone,
        MSS40x,
        LsnNACZone,
        Relays,
        MixedNACZones,
        NotDefined
    }
}
