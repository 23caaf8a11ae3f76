/*
 * Integer resource ids, each named after its own number, so callers can refer to a resource string
 * by its id rather than a bare literal. The nine rr-only constants run without gaps from 68605 to
 * 68613.
 */
namespace BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel
{
    /// <summary>
    /// Resource ids named after their numbers (rrNNNNN).
    /// </summary>
    public class CMagicPanelStrings
    {
        public const int Address_rr20012            = 20012;
        public const int MasterSlotNumber_rr62504   = 62504;
        public const int Act_CustomActivate_rr88614 = 88614;
        public const int rr68605 = 68605;
        public const int rr68606 = 68606;
        public const int rr68607 = 68607;
        public const int rr68608 = 68608;
        public const int rr68609 = 68609;
        public const int rr68610 = 68610;
        public const int rr68611 = 68611;
        public const int rr68612 = 68612;
        public const int rr68613 = 68613;
    }
}
