namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Reserved user number of the template user from which new users are made.
    /// </summary>
    public class CUsersReserved
    {
        public const int New = 10000;
    }
}
