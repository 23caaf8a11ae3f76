namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Reserved user number of the template local user from which new local users are made.
    /// </summary>
    public class CLocalUsersReserved
    {
        public const int Local_New = 10010;
    }
}
