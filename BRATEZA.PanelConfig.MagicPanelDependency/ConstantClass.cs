/*
 * Holds the node-name strings that code compares node names against. Because they are const
 * fields, they can serve as switch case labels, and every value here is distinct, which a switch
 * listing several of them needs. Callers compile the values in, so a changed value takes effect
 * only once the code that uses it is rebuilt.
 */
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Node names of the panel modules and LSN elements, as compile-time constants for switch
    /// labels. Each value is the node name of the default configuration (CMagicPanelNodeNames,
    /// NodeNamesNodeId); the NAK100 variants append "-NAK100".
    /// </summary>
    public class ConstantClass
    {
        public const string NETWORK_PANEL_CLUSTER_DEFAULT_NAME = "PANEL_CLUSTER";
        public const string CUSTOMERINFO_DEFAULT_NAME       = "CUSTOMER_INFO";
        public const string RIGHTSLEVEL_DEFAULT_NAME        = "LEVEL";
        public const string SPECIALDAY_TYPE                 = "SPECIALDAY";
        public const string NSB_RELAY_TYPE                  = "NSB_RELAY";
        public const string OUTPUT_TYPE                     = "OUTPUT";
        public const string INPUT                           = "INPUT";
        /// <summary>
        /// A string switch compares ordinally and case-sensitively, so this mixed-case value, like
        /// "NAC_Module" below, matches only that exact spelling.
        /// </summary>
        public const string ECFSEUNLOCK_TYPE                = "unlockAppliance";
        public const string GLT_ZONE_TYPE                   = "GLTPORT";
        public const string LSN300MODULE_TYPE               = "LSN300_MODULE";
        public const string LSN1500MODULE_TYPE              = "LSN1500_MODULE";
        public const string NAC_MODULE_TYPE                 = "NAC_Module";
        public const string NACBATTERY_TYPE                 = "NAC_BATTERY";
        public const string AUXPOWERWITHOUTPORT_TYPE        = "AUXPOWER_WITHOUT_PORT";
        public const string BATTERY_CONTROLLER_MODULE_TYPE  = "BATTERY_CONTROLLER_MODULE";
        public const string ConnectedTo                     = "CONNECTED_TO_UART";
        public const string PrinterComInterface             = "PRINTER_UART";
        public const string FatComInterface                 = "FAT_UART";

        public const string DOW1171_TYPE            = "DOW1171";
        public const string DS240_TYPE              = "DS240";
        public const string NIM100_TYPE             = "NIM100";
        public const string NOM100_TYPE             = "NOM100";
        public const string NTM100_TYPE             = "NTM100";
        public const string OM200_TYPE              = "OM200";
        public const string TM200_TYPE              = "TM200";
        public const string OT200_TYPE              = "OT200";
        /// <summary>
        /// The constant names use S, SC, ST and STC while the values use O, OC, OT and OTC; a
        /// switch matches the value, so S410_TYPE stands for "O410".
        /// </summary>
        public const string S410_TYPE               = "O410";
        public const string S500_TYPE               = "O500";
        public const string SC410_TYPE              = "OC410";
        public const string SC500_TYPE              = "OC500";
        public const string ST410_TYPE              = "OT410";
        public const string STC410_TYPE             = "OTC410";
        public const string T410_TYPE               = "T410";
        public const string S410I_TYPE              = "O410I";
        public const string ST410I_TYPE             = "OT410I";
        public const string SC410I_TYPE             = "OC410I";
        public const string STC410I_TYPE            = "OTC410I";
        public const string T410I_TYPE              = "T410I";
        public const string S500I_TYPE              = "O500I";
        public const string SC500I_TYPE             = "OC500I";
        /// <summary>
        /// The four 220IUS values have no "-NAK100" form in this class, and OM200 is the only other
        /// base value without one.
        /// </summary>
        public const string S220IUS_TYPE            = "O220IUS";
        public const string ST220IUS_TYPE           = "OT220IUS";
        public const string STC220IUS_TYPE          = "OTC220IUS";
        public const string T220IUS_TYPE            = "T220IUS";
        /// <summary>
        /// From here on each value is a name plus "-NAK100". All but the last two extend a value
        /// above; for example "DS240" becomes "DS240-NAK100". "O500IUS" and "OC500IUS" appear only
        /// in this suffixed form.
        /// </summary>
        public const string DOW1171NAK100_TYPE      = "DOW1171-NAK100";
        public const string DS240NAK100_TYPE        = "DS240-NAK100";
        public const string NIM100NAK100_TYPE       = "NIM100-NAK100";
        public const string NOM100NAK100_TYPE       = "NOM100-NAK100";
        public const string NTM100NAK100_TYPE       = "NTM100-NAK100";
        public const string TM200NAK100_TYPE        = "TM200-NAK100";
        public const string OT200NAK100_TYPE        = "OT200-NAK100";
        public const string S410NAK100_TYPE         = "O410-NAK100";
        public const string S500NAK100_TYPE         = "O500-NAK100";
        public const string SC410NAK100_TYPE        = "OC410-NAK100";
        public const string SC500NAK100_TYPE        = "OC500-NAK100";
        public const string ST410NAK100_TYPE        = "OT410-NAK100";
        public const string STC410NAK100_TYPE       = "OTC410-NAK100";
        public const string T410NAK100_TYPE         = "T410-NAK100";
        public const string S410ING_TYPE            = "O410I-NAK100";
        public const string ST410NAK100ING_TYPE     = "OT410I-NAK100";
        public const string SC410NAK100ING_TYPE     = "OC410I-NAK100";
        public const string STC410NG_TYPE           = "OTC410I-NAK100";
        public const string T410NAK100ING_TYPE      = "T410I-NAK100";
        public const string S500ING_TYPE            = "O500I-NAK100";
        public const string SC500NAK100ING_TYPE     = "OC500I-NAK100";
        public const string S500IUSNAK100_TYPE      = "O500IUS-NAK100";
        public const string SC500IUSNAK100_TYPE     = "OC500IUS-NAK100";
    }
}
