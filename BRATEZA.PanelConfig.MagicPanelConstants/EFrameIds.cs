namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Message frame ids of the LSN auto-detection: start, and status/stop (same body).
    /// </summary>
    public enum EFrameIds : byte
    {
        MESSAGEFRAMEID_ADSTART = 14,
        MESSAGEFRAMEID_GET_AUTSTAT = 15
    }
}
