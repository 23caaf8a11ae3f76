/*
 * String constants for configuration node names, declared const so they can serve as case labels
 * in a string switch, where a readonly field would not compile. C# compiles a const's value into
 * every caller, so a changed value reaches other assemblies only when they are rebuilt. All values
 * shown are distinct, which a switch needs, because two case labels with the same string will not
 * compile. Matching is ordinal and case-sensitive, so the mixed-case values must be compared
 * exactly as written.
 */
namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Node names of the default configuration, as compile-time constants for the dialog switch
    /// of CMagicPanelGUIManager. Values equal the CMagicPanelNodeNames values where one exists.
    /// </summary>
    public class DeviceTypesString
    {
        /// <summary>
        /// PANEL and LSN_BUS are upper case, while the next two values are mixed case, so a node
        /// named "ZONE" would not match ZONE_TYPE in a switch.
        /// </summary>
        public const string PANEL_TYPE                  = "PANEL";
        public const string LSN_BUS_TYPE                = "LSN_BUS";
        public const string ZONE_TYPE                   = "Zone";
        public const string AREA_TYPE                   = "Area";
        public const string SUPPORTINFO_TYPE            = "SUPPORT_INFO";
        public const string CITYTIE_TYPE                = "CITYTIE";
        /// <summary>
        /// "CTie" is mixed case, unlike CITYTIE_TYPE above, so the two spellings never match each
        /// other.
        /// </summary>
        public const string CTIENODE_TYPE               = "CTie";
        /// <summary>
        /// The default name "RELAY" is a separate value from the type "RELAY_PORT", so a node name
        /// and its type string take different case labels.
        /// </summary>
        public const string ECRELAY_DEFAULT_NAME        = "RELAY";
        /// <summary>
        /// "RELAY_PORT" is the start of the three values that follow, so a StartsWith or Contains
        /// test on it would also match the LV, HV and RLHVI ports, while an exact switch keeps all
        /// four apart.
        /// </summary>
        public const string ECRELAY_TYPE                = "RELAY_PORT";
        public const string ECRELAYLV_TYPE              = "RELAY_PORT_LV";
        public const string ECRELAYHV_TYPE              = "RELAY_PORT_HV";
        public const string ECRELAYHVRL_TYPE            = "RELAY_PORT_RLHVI";
        /// <summary>
        /// Input and output IO modules are separate values, so a switch handles each direction
        /// under its own label.
        /// </summary>
        public const string IOMODULEOUTPUT_TYPE         = "IO_MODULE_OUTPUT";
        public const string NEV300OUTPUT_TYPE           = "NEV300_OUTPUT";
        public const string IOMODULEINPUT_TYPE          = "IO_MODULE_INPUT";
        public const string NKK100_TYPE                 = "NKK100_PORT";
        /// <summary>
        /// The two *_DEFAULTNAME values are default node names, not type strings, like
        /// ECRELAY_DEFAULT_NAME above.
        /// </summary>
        public const string KDPRIMARYLINE_DEFAULTNAME   = "KD_PRIMARY_LINE";
        public const string NBKPRIMARYLINE_DEFAULTNAME  = "NBK_PRIMARY_LINE";
        public const string RAS_TYPE                    = "RAS";
        public const string OBUART_TYPE                 = "OB_UART";
        public const string DM210_TYPE                  = "DM210";
        public const string PULLSTATION_TYPE            = "PULLSTATION";
        public const string NBMDM210_TYPE               = "NBM110DM200";
        /// <summary>
        /// These four constant names are mixed case, but their values are upper case like the rest.
        /// </summary>
        public const string RS232_PORT                  = "RS232_PORT";
        public const string ExpansionSerialInterface    = "EXPANSION_SERIAL_INTERFACE";
        public const string SwitchInput                 = "SWITCH_INPUT";
        public const string OnBoardRS232                = "ONBOARD_RS232";
        /// <summary>
        /// "COUNTER" is a prefix of "COUNTER_LIFE_TIME", so only an exact comparison keeps the two
        /// apart. "DEVCOUNTER" contains "COUNTER" without the underscore.
        /// </summary>
        public const string COUNTER_TYPE                = "COUNTER";
        public const string COUNTERLIFETIME_TYPE        = "COUNTER_LIFE_TIME";
        public const string DEVCOUNTER_TYPE             = "DEVCOUNTER";
        public const string NAC_GROUP_TYPE              = "NAC_GROUP_MODULE";
        public const string STATUSGROUP_TYPE            = "STATUS_GROUP";
        /// <summary>
        /// All five trigger values begin with "TRIGGER_", and both condition values that follow
        /// begin with "CONDITION_".
        /// </summary>
        public const string TRIGGERSTATE_TYPE           = "TRIGGER_STATE";
        public const string TRIGGERCOUNTER_TYPE         = "TRIGGER_COUNTER";
        public const string TRIGGERADMIN_TYPE           = "TRIGGER_ADMIN";
        public const string TRIGGERUSER_TYPE            = "TRIGGER_USER";
        public const string TRIGGERDOWNLOAD_TYPE        = "TRIGGER_DOWNLOAD";
        public const string CONDITIONCOUNTER_TYPE       = "CONDITION_COUNTER";
        public const string CONDITIONSTATE_TYPE         = "CONDITION_STATE";
        public const string PRINTER                     = "PRINTER";
        public const string DIALER                      = "DIALER";
        public const string FAT_TYPE                    = "FAT";
        public const string MODEM                       = "MODEM";
        public const string TRANSFER_TYPE               = "TRANSFER";
        /// <summary>
        /// Each value from here to FIREACTION_TYPE ends in "_ACTION", as do NAC_ACTION,
        /// POINT_ACTION and PANEL_ACTION further down. The two *_ADMINISTRATION values in between
        /// do not.
        /// </summary>
        public const string CITYTIEACTION_TYPE          = "CITYTIE_ACTION";
        public const string STATUSACTION_TYPE           = "STATUS_ACTION";
        public const string PRINTERACTION_TYPE          = "PRINTER_ACTION";
        public const string DOORHOLDERACTION_TYPE       = "DOORHOLDER_ACTION";
        public const string CONTROLACTION_TYPE          = "CONTROL_ACTION";
        public const string HVACACTION_TYPE             = "HVAC_ACTION";
        public const string KEYDEPOTACTION_TYPE         = "KEYDEPOT_ACTION";
        public const string SETACTION_TYPE              = "SET_ACTION";
        public const string DIALERACTION_TYPE           = "DIALER_ACTION";
        public const string FATACTION_TYPE              = "FAT_ACTION";
        public const string FIREACTION_TYPE             = "FIRE_ACTION";
        public const string NACACTIVATION_TYPE          = "NAC_ACTION";
        public const string GENERAL_ADMINISTRATION_TYPE = "GENERAL_ADMINISTRATION";
        public const string CHANELADMINISTRATION_TYPE   = "CHANNEL_ADMINISTRATION";
        public const string POINT_ACTION_DEFAULT_NAME   = "POINT_ACTION";
        public const string PANELACTION_TYPE            = "PANEL_ACTION";
        public const string USER_TYPE                   = "USER";
        /// <summary>
        /// "AUXPOWER" is the end of the NAC and battery values that follow, so a suffix test on it
        /// matches all three.
        /// </summary>
        public const string AUXPOWER_TYPE               = "AUXPOWER";
        public const string NACAUXPOWER_TYPE            = "NAC_AUXPOWER";
        public const string BATTERYAUXPOWER_TYPE        = "BATTERY_AUXPOWER";
        public const string CHANNEL_TYPE                = "CHANNEL";
        public const string ACTIVITY_DEFAULT_NAME       = "ACTIVITY";
        /// <summary>
        /// "PROGRAM" is a prefix of "PROGRAM_TIME".
        /// </summary>
        public const string PROGRAM_TYPE                = "PROGRAM";
        public const string PROGRAMTIME_TYPE            = "PROGRAM_TIME";
        /// <summary>
        /// Both NAC zone values keep the mixed-case "Zone" of ZONE_TYPE. "LSN_NAC_Zone" contains
        /// "NAC_Zone", so only exact matching separates them.
        /// </summary>
        public const string NACZONE_TYPE                = "NAC_Zone";
        public const string LSNNACZONE_TYPE             = "LSN_NAC_Zone";
        public const string FBF100                      = "FBF100";
        public const string RULE_EVENT                  = "RULE_EVENT";
        public const string RULE_STATE                  = "RULE_STATE";
        /// <summary>
        /// "PRIORITIES" does not begin with "PRIORITY_", so a prefix test for the priority nodes
        /// below leaves it out.
        /// </summary>
        public const string PRIORITIES                  = "PRIORITIES";

        // Activity texts (one node per event kind) and their priorities.
        public const string ACTIVITYTEXTFIRE_TYPE       = "TEXT_FIRE";
        /// <summary>
        /// Each of the 18 TEXT_ values here has a PRIORITY_ counterpart below with the same suffix;
        /// for example, TEXT_SMOKE pairs with PRIORITY_SMOKE.
        /// </summary>
        public const string HEAT_TYPE                   = "TEXT_HEAT";
        public const string SMOKE_TYPE                  = "TEXT_SMOKE";
        public const string WATER_TYPE                  = "TEXT_WATER";
        public const string TAMPER_TYPE                 = "TEXT_TAMPER";
        public const string TROUBLE_TYPE                = "TEXT_TROUBLE";
        public const string FIREPRE_TYPE                = "TEXT_FIREPRE";
        public const string POLLUTION_TYPE              = "TEXT_POLLUTION";
        public const string SUPERVISORY_TYPE            = "TEXT_SUPERVISORY";
        public const string PAPEROUT_TYPE               = "TEXT_PAPEROUT";
        public const string COVEROPEN_TYPE              = "TEXT_COVEROPEN";
        public const string ACTIVATIONFAILED_TYPE       = "TEXT_ACTIVATIONFAILED";
        public const string ACTIVATED_TYPE              = "TEXT_ACTIVATED";
        public const string ON_TYPE                     = "TEXT_ON";
        public const string OFF_TYPE                    = "TEXT_OFF";
        public const string NORMAL_TYPE                 = "TEXT_NORMAL";
        public const string INVALID_TYPE                = "TEXT_INVALID";
        public const string POWERFAIL_TYPE              = "TEXT_POWERFAIL";
        /// <summary>
        /// The priority list holds the same 18 suffixes as the text list, but POWERFAIL sits after
        /// COVEROPEN instead of last, so pair entries by suffix, not by position.
        /// </summary>
        public const string PACTIVATIONTEXTFIRE_TYPE    = "PRIORITY_FIRE";
        public const string PHEAT_TYPE                  = "PRIORITY_HEAT";
        public const string PSMOKE_TYPE                 = "PRIORITY_SMOKE";
        public const string PWATER_TYPE                 = "PRIORITY_WATER";
        public const string PTAMPER_TYPE                = "PRIORITY_TAMPER";
        public const string PTROUBLE_TYPE               = "PRIORITY_TROUBLE";
        public const string PFIREPRE_TYPE               = "PRIORITY_FIREPRE";
        public const string PPOLLUTION_TYPE             = "PRIORITY_POLLUTION";
        public const string PSUPERVISORY_TYPE           = "PRIORITY_SUPERVISORY";
        public const string PPAPEROUT_TYPE              = "PRIORITY_PAPEROUT";
        public const string PCOVEROPEN_TYPE             = "PRIORITY_COVEROPEN";
        public const string PPOWERFAIL_TYPE             = "PRIORITY_POWERFAIL";
        public const string PACTIVATIONFAILED_TYPE      = "PRIORITY_ACTIVATIONFAILED";
        public const string PACTIVATED_TYPE             = "PRIORITY_ACTIVATED";
        public const string PON_TYPE                    = "PRIORITY_ON";
        public const string POFF_TYPE                   = "PRIORITY_OFF";
        public const string PNORMAL_TYPE                = "PRIORITY_NORMAL";
        public const string PINVALID_TYPE               = "PRIORITY_INVALID";
    }
}
