/*
 * Gathers the integer resource ids by which property names and texts are looked up. Resources
 * holds plain int constants, while MagicPanelTerms holds the numbering-property ids as enum
 * members, which need an (int) cast wherever an int id is expected.
 */
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Resource ids of the property names and texts the helper class reads with GetResource.
    /// Type, IDCode, SubNumber, Country and PortNumber share the ids the other files use.
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Apart from the five 2xxxx ids and the three 6025x customer ids, this class numbers its
        /// ids in one run from 65001 to 65035, which skips 65011 to 65013.
        /// </summary>
        public const int Country                        = 20004;
        public const int IDCode                         = 20005;
        public const int Type                           = 20010;
        public const int SubNumber                      = 20012;
        public const int PortNumber                     = 20016;
        public const int ASPECTSILC                     = 65001;
        public const int Activation                     = 65002;
        public const int ActivationManual               = 65003;
        public const int AdminActivatioComb             = 65004;
        public const int Administration                 = 65005;
        public const int AllocDeviceMode                = 65006;
        public const int Any                            = 65007;
        public const int Available                      = 65008;
        public const int Board                          = 65009;
        public const int CAMLinkID                      = 65010;
        /// <summary>
        /// These three customer ids lie in the 6025x range and are out of name order: the e-mail
        /// address is 60252 and the X400 property is 60253.
        /// </summary>
        public const int ContactNumber                  = 60251;
        public const int CustomerDialogX400Property     = 60253;
        public const int CustomerEMailAddress           = 60252;
        public const int DefaultSubNumber               = 65014;
        public const int DeliberateSwitchPoint          = 65015;
        public const int Device                         = 65016;
        public const int DeviceNumberCode               = 65017;
        public const int DisabledByCitytieActivation    = 65018;
        public const int ExternalCommunicationContactor = 65019;
        public const int LSNLastValidNodeNumber         = 65020;
        public const int LogAddrExists                  = 65021;
        public const int LogicalAddress                 = 65022;
        public const int LoopNumberCode                 = 65023;
        public const int MagicPanelSlotNumber           = 65024;
        public const int NACActiveState                 = 65025;
        public const int NACAudiblePattern              = 65026;
        public const int NACContinuous                  = 65027;
        public const int NACVisualPattern               = 65028;
        public const int OutputModeForRelay             = 65029;
        public const int ProtocollProfile               = 65030;
        public const int RelayMappingSiNumber           = 65031;
        public const int SerialNr                       = 65032;
        public const int SingleLogicalAddress           = 65033;
        public const int TypeNumber                     = 65034;
        public const int UserNumber                     = 65035;
    }

    /// <summary>
    /// Resource ids of the numbering properties the tree ordering reads.
    /// </summary>
    public enum MagicPanelTerms
    {
        /// <summary>
        /// SINO, SUBNO and PORTNO equal IDCode, SubNumber and PortNumber in Resources (20005,
        /// 20012, 20016), so the tree ordering and the helper class read the same properties;
        /// changing only one side splits them.
        /// </summary>
        SINO        = 20005,
        SUBNO       = 20012,
        PORTNO      = 20016,
        /// <summary>
        /// NODENO, SCHOFANGNO and PORTS continue the Resources run past UserNumber (65035), so a
        /// new Resources id placed at 65036 to 65038 would share its resource with one of these
        /// members.
        /// </summary>
        NODENO      = 65036,
        SCHOFANGNO  = 65037,
        PORTS       = 65038
    }
}
