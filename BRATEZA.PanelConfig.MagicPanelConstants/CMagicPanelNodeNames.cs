/*
 * Gathers the tree node name strings of the panel configuration in one place. Each value is a
 * private const string, and a static get-only property with a related name returns it. Nothing
 * here holds state or depends on call order. Because callers go through the getters and not the
 * consts, a changed value reaches them once this assembly is rebuilt. A few properties return a
 * literal written in the getter instead of a const, and some pairs of properties return equal
 * strings, so those pairs cannot be told apart by value.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Contains constants of Tree Node names used in Magic Panel.
    /// </summary>
    public class CMagicPanelNodeNames
    {
        #region constants
        /// <summary>
        /// The consts are private, so the properties below are the only way other code reaches
        /// these values. Case is not uniform: "ConfigInfo", "Zone", "CTie" and "Logical_Grouping"
        /// are mixed case, while most values are upper case. A case-sensitive comparison of "ZONE"
        /// against Zone therefore fails.
        /// </summary>
        private const string constOldSensors = "OLDSENSORS";
        private const string constEN_Sensors = "EN_SENSOR";
        private const string constUl_sensors = "UL_SENSOR";
        /// <summary>
        /// Read through AllDefaultElementsForSensors. The const name and the property name differ,
        /// so trace uses by the property.
        /// </summary>
        private const string constDefChildNodename = "DEFAULT_SENSOR_CHILD_NODE" ;
        private const string constS20 = "S20";
        private const string constPanelCluster = "PANEL_CLUSTER";
        private const string constCustInfo = "CUSTOMER_INFO";
        private const string constNetwork = "NETWORK";
        private const string constPanel = "PANEL";
        private const string constConfigInfo = "ConfigInfo";
        private const string constPanelModules = "PANELMODULES";
        private const string constLSNModules = "LSNMODULES";
        private const string constIOModule = "IO_MODULE_IOPORTS";
        private const string constLedModule = "LED_MODULE";
        private const string constLedPortLedModule = "LED_PORT_LED_MODULE";
        private const string constATX100LEDPort = "LED_PORT";
        private const string constLSN300 = "LSN300_MODULE";
        private const string constLSN1500 = "LSN1500_MODULE";
        private const string constOutput = "OUTPUT";
        private const string constCityTieModuleCitytie = "CITYTIE";
        private const string constAllRS232Ports = "RS232_PORT_TYPE";
        /// <summary>
        /// The connection names use three spellings: "Connected_To_RS232" here, and
        /// "CONNECTEDTO_OB_UART" and "CONNECTED_TO_UART" further down. Each is a distinct string,
        /// and none is built from another.
        /// </summary>
        private const string constConnectedToRS232 = "Connected_To_RS232";
        private const string constIOModuleInput = "IO_MODULE_INPUT";
        private const string constIOModuleOutput = "IO_MODULE_OUTPUT";
        private const string constLogicalGrouping = "Logical_Grouping";
        private const string constPAS = "PAS";
        private const string constZonesAdmin = "Zones_Admin";
        private const string constZone = "Zone";
        private const string constAreasAdmin = "Areas_Admin";
        private const string constArea = "Area";
        private const string constCounter = "COUNTER";
        private const string constTimeEvtCounter = "COUNTER_LIFE_TIME";
        private const string constDevCounter = "DEVCOUNTER";
        private const string constPrinter = "PRINTER";
        private const string constFat = "FAT";
        private const string constDoorHolder = "DOORHOLDER";
        private const string constLogicalBuzzer = "LOGICAL_BUZZER";
        private const string constSetAction = "SET_ACTION";
        private const string constPointAction = "POINT_ACTION";
        private const string constHVAC = "HVAC";
        private const string constAdminNodesWithRules = "ADMINNODE_WITH_RULES";
        private const string constLogicalNodesWithRules = "LOGICAL_WITH_RULES";
        private const string constLogicalNodesWithOptRules = "LOGICAL_WITH_OPTIONAL_RULES";
        private const string constActivationNodes = "ACTIVATION_TYPE";
        private const string constLsnBus = "LSN_BUS";
        private const string constNAK100 = "NAK100";
        /// <summary>
        /// LSN_BUS_NAK100 is the text of constLsnBus, an underscore and constNAK100, written out as
        /// one literal. It is not built from them, so editing LSN_BUS or NAK100 leaves it
        /// unchanged; the same holds for LSN_BUS_FK100.
        /// </summary>
        private const string constLsnBus_NAK100 = "LSN_BUS_NAK100";
        private const string constLsnBus_FK100 = "LSN_BUS_FK100";
        private const string constCouplers = "COUPLER";
        private const string constAllSensors = "SENSORS";
        private const string constManualDetectors = "MANUALDETECTOR";
        private const string constFK100 = "FK100";
        private const string constDOW1171 = "DOW1171";
        private const string constFBF100 = "FBF100";
        private const string constNBK_PRIMARY_LINE = "NBK_PRIMARY_LINE";
        /// <summary>
        /// This value is NBK_PRIMARY_LINE, a dot and "NBK100-NAK100", written as one literal. The
        /// KD_PRIMARY_LINE, NKK100_PORT and NSB_RELAY composites below use the same dot-and-hyphen
        /// form. Each composite must be edited by hand if its base name changes.
        /// </summary>
        private const string constNBK_PRIMARY_LINE_NBK100_NAK100 = "NBK_PRIMARY_LINE.NBK100-NAK100";
        private const string constKD_PRIMARY_LINE = "KD_PRIMARY_LINE";
        private const string constKD_PRIMARY_LINE_KD55_KD200_NAK100 = "KD_PRIMARY_LINE.KD55_KD200-NAK100";
        private const string constNKK100_PORT = "NKK100_PORT";
        private const string constNKK100_PORT_NKK100_NAK100 = "NKK100_PORT.NKK100-NAK100";
        private const string constNSB_RELAY = "NSB_RELAY";
        private const string constRAS = "RAS";
        private const string constNSB_RELAY_NSB100_NAK100 = "NSB_RELAY.NSB100-NAK100";
        private const string constPanelCommunicatuon = "Panel_Communication";
        /// <summary>
        /// constTransfer and constTRANSFER further down hold the same "TRANSFER", so two consts
        /// back one value.
        /// </summary>
        private const string constTransfer = "TRANSFER";
        private const string constDelay = "DELAY";
        private const string constOB_UART = "OB_UART";
        private const string constModem = "MODEM";
        private const string constAllComOb = "COMMUNICATION_ELEMENT";
        private const string constComSetting = "VARIANT";
        private const string constTRANSFER = "TRANSFER";
        private const string constConnection = "PHYSICAL_CONNECTION";
        private const string constControl = "CONTROL";
        private const string constRealy_port_HV       =  "RELAY_PORT_HV";
        private const string constRelay_Port_RLHVI    =  "RELAY_PORT_RLHVI";
        private const string constConnectedTo_OB_UART =  "CONNECTEDTO_OB_UART";
        /// <summary>
        /// Mixed-case "CTie" is a different string from "CITYTIE" (Citytie), "LOGICAL_CITYTIE"
        /// (LogicalCitytie) and "CITYTIE_ACTION" (Citytie_Action), so these are four separate node
        /// names.
        /// </summary>
        private const string constCTIE = "CTie";
        private const string constRuleEvent = "RULE_EVENT";
        private const string constRuleState = "RULE_STATE";
        private const string constAllRules = "RULES";
        private const string constTriggerCounter = "TRIGGER_COUNTER";
        private const string constTriggerState = "TRIGGER_STATE";
        private const string constTriggerAdmin = "TRIGGER_ADMIN";
        private const string constTriggerUser = "TRIGGER_USER";
        private const string constTriggerDownload = "TRIGGER_DOWNLOAD";
        private const string constAllTriggers = "TRIGGERS";
        private const string constAllConditions = "CONDITIONS";
        private const string constConditionCounter = "CONDITION_COUNTER";
        private const string constConditionState = "CONDITION_STATE";
        /// <summary>
        /// STATUS_GROUP is a CLogicalDeviceSiTypes key, mapped to CAllSiTypes.MP_SI_STATUS. The
        /// plain STATUS on the next line is not one of its keys.
        /// </summary>
        private const string constStatusGroup = "STATUS_GROUP";
        private const string constStatus = "STATUS";
        private const string constLV_Relay = "RELAY_PORT_LV";
        private const string constNACBattery = "NAC_BATTERY";
        private const string constNACAuxPower = "NAC_AUXPOWER";

        private const string constNSB100 = "NSB100";
        private const string constFire = "FIRE";
        private const string constUser = "USER";
        private const string constLevel = "LEVEL";
        private const string constRight = "RIGHT";
        
        private const string constOnboardRS232 = "ONBOARD_RS232";
        private const string constOnboardUser = "ONBOARD";
        private const string constOnboard_PAS = "ONBOARD_PAS";
        /// <summary>
        /// This is the only value in the class that begins with a lowercase letter.
        /// </summary>
        private const string constUnlockAppliance = "unlockAppliance";

        private const string constBattery_Controller = "BATTERY_CONTROLLER_MODULE";
        private const string constAllBatteryNodes = "BATTERY";
        private const string constMainPower = "MAIN_POWER";
        private const string constRailPower = "RAIL_POWER";
        
        private const string constNAC_Module = "NAC_Module";
        private const string constNACGroupLsn = "NAC_GROUP_LSN";
        private const string constLogicalCitytie = "LOGICAL_CITYTIE";
        private const string constLogicalKeydepot = "LOGICAL_KEYDEPOT";   
        private const string constStatus_Action = "STATUS_ACTION";
        private const string constPrinter_Action = "PRINTER_ACTION";
        private const string constHVAC_Action = "HVAC_ACTION";
        private const string constNac_Action = "NAC_ACTION";
        private const string constFire_Action = "FIRE_ACTION";
        /// <summary>
        /// Many action values repeat another node name plus "_ACTION": DOORHOLDER gives
        /// DOORHOLDER_ACTION, CONTROL gives CONTROL_ACTION and KEYDEPOT gives KEYDEPOT_ACTION.
        /// BUZZER_ACTION does not follow this, because the buzzer node is LOGICAL_BUZZER, and
        /// SET_ACTION has no SET node. An action name therefore cannot be derived by appending a
        /// suffix to every node name; the literal must be used.
        /// </summary>
        private const string constDoorAction = "DOORHOLDER_ACTION" ;
        private const string constControlAction = "CONTROL_ACTION";
        private const string constBuzerAction = "BUZZER_ACTION";
        private const string constCitytieAction = "CITYTIE_ACTION";        
        private const string constKeydepotAction = "KEYDEPOT_ACTION";
        private const string constFATAction = "FAT_ACTION";
        private const string constScheduler = "SCHEDULER";
        private const string constChannel = "CHANNEL";
        private const string constChannelAction = "CHANNEL_ACTION";
        private const string constAdminChannel = "CHANNEL_ADMINISTRATION";
        private const string constProgram = "PROGRAM";
        private const string constWeekday = "WEEKDAY";
        private const string constHoliday = "HOLIDAY";
        private const string constSpecialday = "SPECIALDAY";
        private const string constActivity = "ACTIVITY";
        /// <summary>
        /// ON_ACTION and OFF_ACTION have no matching ON or OFF node name in this class, unlike the
        /// device action values above.
        /// </summary>
        private const string constOnAction = "ON_ACTION";
        private const string constOffAction = "OFF_ACTION";
        /// <summary>
        /// Both values contain a space, unlike the underscore-joined names elsewhere in the class.
        /// </summary>
        private const string constNOT_FOUND = "Not Found";
        private const string constNOT_USED = "Not Used";
        private const string constActivityTexts = "ACTIVITYTEXTS" ;
        private const string constPoint = "POINT";
        private const string constDialer = "DIALER";
        private const string constNACS = "NACS" ;
        private const string constNAC_Zone = "NAC_Zone";
        /// <summary>
        /// The const names and values are offset: constMSS401 holds "MSS400" and constMSS4002 holds
        /// "MSS401". The MSS400 and MSS401 properties return these, so each property's value
        /// matches its own name.
        /// </summary>
        private const string constMSS401 = "MSS400";
        private const string constMSS4002 = "MSS401";
        private const string constLSN_NAC = "LSN_NAC";
        /// <summary>
        /// constLSN_NAC_Zone and constLSN_NAC_ZONE below hold the same "LSN_NAC_Zone". NAC_Zone
        /// above differs from it only by the missing "LSN_" prefix.
        /// </summary>
        private const string constLSN_NAC_Zone = "LSN_NAC_Zone";
        /// <summary>
        /// NAC_GROUP_MODULE, read through NacGroupModule, is the CLogicalDeviceSiTypes key mapped
        /// to CAllSiTypes.MP_SI_NAC.
        /// </summary>
        private const string constNAC_GROUP = "NAC_GROUP_MODULE" ;
        private const string constNac = "NAC";
        private const string constAuxPower = "AUXPOWER";
        private const string constAuxPowerWithoutPort = "AUXPOWER_WITHOUT_PORT";
        private const string constAllAuxPowers = "AUX_POWER_TYPE";

        /// <summary>
        /// ADMINISTRATION_TYPE and ACTIVATION_TYPE are separate values. The property
        /// AllAdministration_Activation returns only the first, not a combination of both.
        /// </summary>
        private const string constAllAdmin_Activation = "ADMINISTRATION_TYPE";
        private const string constRelayMagicSensors = "RELAY_MAGIC_SENSORS";
        private const string constRLHV_Module = "HV_RELAY_MODULE";
        private const string constRLHVi       = "RLHVI";
        private const string constLSN_NAC_ZONE = "LSN_NAC_Zone";

        /// <summary>
        /// The word order here is INPUT then ONBOARD, the reverse of ONBOARD_RS232 and ONBOARD_PAS,
        /// which start with the ONBOARD value.
        /// </summary>
        private const string constOnboardInput = "INPUT_ONBOARD";
        private const string constDays = "DAYS";
        private const string constPanelActivation = "PANEL_ACTION";
        private const string constGltPort = "GLTPORT";
        private const string constLEDPorts = "LEDPORTS";
        private const string constInput = "INPUT";
        private const string constPanelAdministration = "PANEL_ADMINISTRATION";
        private const string constGenerallAdministration = "GENERAL_ADMINISTRATION";
        private const string constKeydepot = "KEYDEPOT";
        private const string constRS232Port = "RS232_PORT";
        private const string constRS232 = "RS232";

        private const string constRightManagement = "RIGHT_MANAGEMENT";
        private const string constConnectedToUART = "CONNECTED_TO_UART";
        private const string constConventionalModule = "CONVENTIONAL_MODULE";
        private const string constUnknownElement = "UNKNOWN_ELEMENT";
        private const string constSpecificUART = "SPECIFIC_UART";
        private const string constProgramTime = "PROGRAM_TIME";
        #endregion

        #region properties
        public static string AllDefaultElementsForSensors
        {
            get
            {
                return constDefChildNodename;
            }
        }
        public static string S20
        {
            get
            {
                return constS20;
            }
        }
        /// <summary>
        /// PANEL_CLUSTER begins with the PANEL value, and so do PANELMODULES, PANEL_ACTION and
        /// PANEL_ADMINISTRATION. All of them are separate node names, so matching on a PANEL prefix
        /// would take in every one of them.
        /// </summary>
        public static string Panel_Cluster
        {
            get
            {
                return constPanelCluster;
            }
        }
        public static string CustomerInformation
        {
            get
            {
                return constCustInfo;
            }
        }
        /// <summary>
        /// SupportInformation has no backing const; its value is written in the getter. The const
        /// block above therefore does not contain every node name this class returns.
        /// </summary>
        public static string SupportInformation
        {
            get
            {
                return "SUPPORT_INFO";
            }
        }
        public static string Network
        {
            get
            {
                return constNetwork;
            }
        }
        public static string Panel
        {
            get
            {
                return constPanel;
            }
        }
        public static string ConfigInfo
        {
            get
            {
                return constConfigInfo;
            }
        }
        public static string AllPanelModules
        {
            get
            {
                return constPanelModules;
            }
        }
        public static string AllLSNModules
        {
            get
            {
                return constLSNModules;
            }
        }
        /// <summary>
        /// IO_MODULE_IOPORTS, IO_MODULE_INPUT and IO_MODULE_OUTPUT share the IO_MODULE_ stem. The
        /// Input and Output properties return the bare INPUT and OUTPUT.
        /// </summary>
        public static string IOModuleWithIOPorts
        {
            get
            {
                return constIOModule;
            }
        }
        public static string LedModule
        {
            get
            {
                return constLedModule;
            }
        }
        public static string LedPortLedModule
        {
            get
            {
                return constLedPortLedModule;
            }
        }
        /// <summary>
        /// Returns the shorter "LED_PORT", not the LED_PORT_LED_MODULE returned by
        /// LedPortLedModule. These are different node names even though one starts with the other.
        /// </summary>
        public static string ATX100LEDPort
        {
            get
            {
                return constATX100LEDPort;
            }
        }
        public static string Lsn300Module
        {
            get
            {
                return constLSN300;
            }
        }
        public static string Lsn1500Module
        {
            get
            {
                return constLSN1500;
            }
        }
        public static string Output
        {
            get
            {
                return constOutput;
            }
        }
        /// <summary>
        /// Citytie returns "CITYTIE", but CLogicalDeviceSiTypes keys its entry by LogicalCitytie
        /// ("LOGICAL_CITYTIE"). Passing Citytie to GetSiType finds no entry and gives an empty
        /// string.
        /// </summary>
        public static string Citytie
        {
            get
            {
                return constCityTieModuleCitytie;
            }
        }
        public static string AllRS232Ports
        {
            get
            {
                return constAllRS232Ports;
            }
        }
        public static string ConnectedToRS232
        {
            get
            {
                return constConnectedToRS232;
            }
        }
        public static string IOModuleInput
        {
            get
            {
                return constIOModuleInput;
            }
        }
        public static string IOModuleOutput
        {
            get
            {
                return constIOModuleOutput;
            }
        }
        /// <summary>
        /// Logical_Grouping, Zones_Admin and Areas_Admin are mixed case with underscores, so an
        /// upper-cased "LOGICAL_GROUPING" does not match under a case-sensitive comparison.
        /// </summary>
        public static string LogicalGrouping
        {
            get
            {
                return constLogicalGrouping;
            }

        }
        /// <summary>
        /// PAS is also the end of Onboard_PAS's value, ONBOARD_PAS. The two are separate node
        /// names.
        /// </summary>
        public static string PAS
        {
            get
            {
                return constPAS;
            }
        }
        public static string ZonesAdmin
        {
            get
            {
                return constZonesAdmin;
            }
        }
        /// <summary>
        /// Zone is the CLogicalDeviceSiTypes key for CAllSiTypes.MP_SI_POINT. A reverse lookup of
        /// that value through GetNodeName gives "Zone" when no other key shares the value. It never
        /// gives the "POINT" returned by the Point property, because "POINT" is not a key there.
        /// </summary>
        public static string Zone
        {
            get
            {
                return constZone;
            }
        }
        public static string AreasAdmin
        {
            get
            {
                return constAreasAdmin;
            }
        }
        public static string Area
        {
            get
            {
                return constArea;
            }
        }
        public static string Counter
        {
            get
            {
                return constCounter;
            }
        }
        public static string LifeTimeEventCounter
        {
            get
            {
                return constTimeEvtCounter;
            }
        }
        /// <summary>
        /// Of the three counter names, only COUNTER_LIFE_TIME starts with the Counter value.
        /// DEVCOUNTER, returned by DerivedCounter, ends with it instead.
        /// </summary>
        public static string DerivedCounter
        {
            get
            {
                return constDevCounter;
            }
        }
        /// <summary>
        /// Printer is one of the fifteen node names that CLogicalDeviceSiTypes uses as keys. The
        /// others read from here are Fat, Transfer, StatusGroup, NacGroupModule, HVAC, FIRE,
        /// LogicalCitytie, DoorHolder, CONTROL, PanelAdministration, Dialer, Zone, LogicalKeydepot
        /// and User. Changing any of their values changes the keys there too. Any value not equal
        /// to one of these gives an empty string from GetSiType; for example, Printer_Action
        /// ("PRINTER_ACTION") is not a key.
        /// </summary>
        public static string Printer
        {
            get
            {
                return constPrinter;
            }
        }

        public static string Fat
        {
            get
            {
                return constFat;
            }
        }
        public static string DoorHolder
        {
            get
            {
                return constDoorHolder;
            }
        }
        public static string LogicalBuzzer
        {
            get
            {
                return constLogicalBuzzer;
            }
        }

        public static string SetAction
        {
            get
            {
                return constSetAction;
            }
        }

        public static string PointAction
        {
            get
            {
                return constPointAction;
            }
        }
        /// <summary>
        /// HVAC and HVAC_Action differ only by the "_ACTION" suffix, and only HVAC is a
        /// CLogicalDeviceSiTypes key.
        /// </summary>
        public static string HVAC
        {
            get
            {
                return constHVAC;
            }
        }
        public static string AllAdminNodesWithRules
        {
            get
            {
                return constAdminNodesWithRules;
            }
        }
        public static string AllLogicalNodesWithRules
        {
            get
            {
                return constLogicalNodesWithRules;
            }
        }
        public static string AllLogicalNodesWithOptionalRules
        {
            get
            {
                return constLogicalNodesWithOptRules;
            }
        }
        public static string AllActivationNodes
        {
            get
            {
                return constActivationNodes;
            }
        }
        public static string LsnBus
        {
            get
            {
                return constLsnBus;
            }
        }
        public static string NAK100
        {
            get
            {
                return constNAK100;
            }
        }
        /// <summary>
        /// Unlike the dot-joined composites, LSN_BUS_NAK100 joins LSN_BUS to NAK100 with an
        /// underscore. Splitting it on '_' gives "LSN", "BUS" and "NAK100", so LSN_BUS itself is
        /// broken apart.
        /// </summary>
        public static string LsnBus_NAK100
        {
            get
            {
                return constLsnBus_NAK100;
            }
        }
        public static string LsnBus_FK100
        {
            get
            {
                return constLsnBus_FK100;
            }
        }
        /// <summary>
        /// AllCouplers returns the singular COUPLER, unlike the plural SENSORS returned by
        /// AllSensors.
        /// </summary>
        public static string AllCouplers
        {
            get
            {
                return constCouplers;
            }
        }
        public static string AllSensors
        {
            get
            {
                return constAllSensors;
            }
        }
        public static string ManualDetectors
        {
            get
            {
                return constManualDetectors;
            }
        }
        public static string FK100
        {
            get
            {
                return constFK100;
            }
        }
        public static string DOW1171
        {
            get
            {
                return constDOW1171;
            }
        }
        public static string FBF100
        {
            get
            {
                return constFBF100;
            }
        }
        /// <summary>
        /// NBK_PRIMARY_LINE is the part before the dot in the value of
        /// NBK_PRIMARY_LINE_NBK100_NAK100. Splitting that value on '.' gives "NBK_PRIMARY_LINE" and
        /// "NBK100-NAK100".
        /// </summary>
        public static string NBK_PRIMARY_LINE
        {
            get
            {
                return constNBK_PRIMARY_LINE;
            }
        }
        public static string NBK_PRIMARY_LINE_NBK100_NAK100
        {
            get
            {
                return constNBK_PRIMARY_LINE_NBK100_NAK100;
            }
        }
        public static string KD_PRIMARY_LINE
        {
            get
            {
                return constKD_PRIMARY_LINE;
            }
        }
        public static string KD_PRIMARY_LINE_KD55_KD200_NAK100
        {
            get
            {
                return constKD_PRIMARY_LINE_KD55_KD200_NAK100;
            }
        }
        /// <summary>
        /// Splitting NKK100_PORT_NKK100_NAK100 on '.' gives this value and "NKK100-NAK100". The
        /// same holds for NSB_RELAY with "NSB100-NAK100" and for KD_PRIMARY_LINE with
        /// "KD55_KD200-NAK100", the last of which keeps an underscore after the dot.
        /// </summary>
        public static string NKK100_PORT
        {
            get
            {
                return constNKK100_PORT;
            }
        }
        public static string NKK100_PORT_NKK100_NAK100
        {
            get
            {
                return constNKK100_PORT_NKK100_NAK100;
            }
        }
        public static string NSB_RELAY
        {
            get
            {
                return constNSB_RELAY;
            }
        }
        public static string RAS
        {
            get
            {
                return constRAS;
            }
        }
        public static string NSB_RELAY_NSB100_NAK100
        {
            get
            {
                return constNSB_RELAY_NSB100_NAK100;
            }
        }
        public static string Panel_Communication
        {
            get
            {
                return constPanelCommunicatuon;
            }
        }
        public static string Transfer
        {
            get
            {
                return constTransfer;
            }
        }
        public static string Delay
        {
            get
            {
                return constDelay;
            }
        }
        public static string OB_UART
        {
            get
            {
                return constOB_UART;
            }
        }
        public static string Modem
        {
            get
            {
                return constModem;
            }
        }
        /// <summary>
        /// AllCommunicationObjects returns the singular COMMUNICATION_ELEMENT, while
        /// Panel_Communication returns a mixed-case value.
        /// </summary>
        public static string AllCommunicationObjects
        {
            get
            {
                return constAllComOb;
            }
        }        

        /// <summary>
        /// Communication_Setting returns "VARIANT", a value that shares no text with the property
        /// name, so trace its uses by the property.
        /// </summary>
        public static string Communication_Setting
        {
            get
            {
                return constComSetting;
            }
        }
        /// <summary>
        /// Returns the same string as Transfer, so GetSiType(TRANSFER) in CLogicalDeviceSiTypes
        /// finds the entry keyed by Transfer and gives CAllSiTypes.MP_SI_TELESERVICE as text.
        /// </summary>
        public static string TRANSFER
        {
            get
            {
                return constTRANSFER;
            }
        }
        /// <summary>
        /// PHYSICAL_CONNECTION is read through a property whose name equals the value, although the
        /// backing const is constConnection.
        /// </summary>
        public static string PHYSICAL_CONNECTION
        {
            get 
            {
                return constConnection;
            }
        }
        public static string CONTROL
        {
            get
            {
                return constControl;
            }
        }
        /// <summary>
        /// The relay port names share the "RELAY_PORT_" stem: RELAY_PORT_HV here, RELAY_PORT_RLHVI
        /// next, and RELAY_PORT_LV from LowVoltageRelay.
        /// </summary>
        public static string Realy_port_HV
        {
            get
            {
                return constRealy_port_HV;
            }
        }
        public static string Relay_Port_RLHVI
        {
            get
            {
                return constRelay_Port_RLHVI;
            }
        }
        public static string CONNECTEDTO_OB_UART
        {
            get
            {
                return constConnectedTo_OB_UART;
            }
        }
        public static string CTIE
        {
            get
            {
                return constCTIE;
            }
        }

        public static string RuleEvent
        {
            get
            {
                return constRuleEvent;
            }
        }
        public static string RuleState
        {
            get
            {
                return constRuleState;
            }
        }
        /// <summary>
        /// Rules, triggers and conditions each have a collective value (RULES, TRIGGERS,
        /// CONDITIONS) and specific values that start with the singular stem, such as RULE_EVENT,
        /// TRIGGER_COUNTER and CONDITION_STATE. The plural form is never a prefix of a specific
        /// value.
        /// </summary>
        public static string AllRules
        {
            get
            {
                return constAllRules;
            }
        }
        public static string TriggerCounter
        {
            get
            {
                return constTriggerCounter;
            }
        }
        public static string TriggerState
        {
            get
            {
                return constTriggerState;
            }
        }
        public static string TriggerAdmin
        {
            get
            {
                return constTriggerAdmin;
            }
        }
        public static string TriggerUser
        {
            get
            {
                return constTriggerUser;
            }
        }
        public static string TriggerDownload
        {
            get
            {
                return constTriggerDownload;
            }
        }
        public static string AllTriggers
        {
            get
            {
                return constAllTriggers;
            }
        }
        public static string AllConditions
        {
            get
            {
                return constAllConditions;
            }
        }
        public static string ConditionCounter
        {
            get
            {
                return constConditionCounter;
            }
        }
        public static string ConditionState
        {
            get
            {
                return constConditionState;
            }
        }
        public static string StatusGroup
        {
            get
            {
                return constStatusGroup;
            }

        }
        public static string Status
        {
            get
            {
                return constStatus;
            }
        }
        public static string LowVoltageRelay
        {
            get
            {
                return constLV_Relay;
            }
        }
        /// <summary>
        /// The bare "RELAY" is the common start of the RELAY_PORT_ values but is returned as a node
        /// name of its own. Like SWITCHPOINT below, it is written in the getter.
        /// </summary>
        public static string Relay_ENOT
        {
            get
            {
                return "RELAY";
            }
        }
        /// <summary>
        /// The value is only SWITCHPOINT, with no NTK100 part, so code comparing values sees none
        /// of the property name's prefix.
        /// </summary>
        public static string NTK100_SWitchpoint
        {
            get
            {
                return "SWITCHPOINT";
            }
        }
        public static string NSB100
        {
            get
            {
                return constNSB100;
            }
        }
        public static string FIRE
        {
            get
            {
                return constFire;
            }
        }
        /// <summary>
        /// USER is a CLogicalDeviceSiTypes key, but LEVEL and RIGHT are not. RIGHT_MANAGEMENT, from
        /// RightManagement, starts with RIGHT.
        /// </summary>
        public static string User
        {
            get
            {
                return constUser;
            }
        }
        public static string Level
        {
            get
            {
                return constLevel;
            }
        }
        public static string Right
        {
            get
            {
                return constRight;
            }
        }

        public static string ONBOARD_RS232
        {
            get
            {
                return constOnboardRS232;
            }
        }

        /// <summary>
        /// ONBOARD returns constOnboardUser. ONBOARD_RS232 and ONBOARD_PAS hold this value plus a
        /// suffix, written out in full and not built from it.
        /// </summary>
        public static string ONBOARD
        {
            get
            {
                return constOnboardUser;
            }
        }
        public static string Onboard_PAS
        {
            get
            {
                return constOnboard_PAS;
            }
        }
        public static string UnlockAppliance
        {
            get
            {
                return constUnlockAppliance;
            }
        }

        public static string Battery_Controller
        {
            get
            {
                return constBattery_Controller;
            } 
        }

        /// <summary>
        /// BATTERY is a separate value, shorter than BATTERY_CONTROLLER_MODULE (Battery_Controller)
        /// and NAC_BATTERY (NACBattery).
        /// </summary>
        public static string AllBatteryNodes
        {
            get
            {
                return constAllBatteryNodes;
            }
        }

        public static string MainPower
        {
            get
            {
                return constMainPower;
            }
        }

        public static string RailPower
        {
            get
            {
                return constRailPower;
            }
        }

        public static string NAC_Module
        {
            get
            {
                return constNAC_Module;
            }
        }
        public static string NACGroupLsn
        {
            get
            {
                return constNACGroupLsn;
            }
        }
        /// <summary>
        /// OLDSENSORS, EN_SENSOR and UL_SENSOR (from ENSensors and ULSensors) are separate from
        /// SENSORS, returned by AllSensors. The EN and UL values end in the singular SENSOR.
        /// </summary>
        public static string OLDSENSORS
        {
            get
            {
                return constOldSensors;
            }
        }
        public static string LogicalCitytie
        {
            get
            {
                return constLogicalCitytie;
            }
        }
        public static string LogicalKeydepot
        {
            get
            {
                return constLogicalKeydepot;
            }
        }
        public static string Status_Action
        {
            get
            {
                return constStatus_Action;
            }
        }
        public static string Printer_Action
        {
            get
            {
                return constPrinter_Action;
            }
        }
        public static string HVAC_Action
        {
            get
            {
                return constHVAC_Action;
            }
        }
        public static string Nac_Action
        {
            get
            {
                return constNac_Action;
            }
        }
        public static string Fire_Action
        {
            get
            {
                return constFire_Action;
            }
        }
        public static string Door_Action
        {
            get
            {
                return constDoorAction;
            }
        }
        public static string Control_Action
        {
            get
            {
                return constControlAction;
            }
        }
        public static string Buzzer_Action
        {
            get
            {
                return constBuzerAction;
            }
        }
        public static string Citytie_Action
        {
            get
            {
                return constCitytieAction;
            }
        }
        public static string Keydepot_Action
        {
            get
            {
                return constKeydepotAction;
            }
        }
        public static string FAT_Action
        {
            get
            {
                return constFATAction;
            }
        }
        /// <summary>
        /// SCHEDULER, PROGRAM, WEEKDAY, HOLIDAY, SPECIALDAY and ACTIVITY are standalone values.
        /// ACTIVITYTEXTS, from ACTIVITYTEXTS, starts with ACTIVITY but is a different node name.
        /// </summary>
        public static string Scheduler
        {
            get
            {
                return constScheduler;
            }
        }
        /// <summary>
        /// CHANNEL, CHANNEL_ACTION and CHANNEL_ADMINISTRATION share the CHANNEL stem, and
        /// Channel_Admin returns the last of them.
        /// </summary>
        public static string Channel
        {
            get
            {
                return constChannel;
            }
        }
        public static string Channel_action
        {
            get
            {
                return constChannelAction;
            }
        }
        public static string Channel_Admin
        {
            get
            {
                return constAdminChannel;
            }
        }
        public static string Program
        {
            get
            {
                return constProgram;
            }
        }
        public static string Weekday
        {
            get
            {
                return constWeekday;
            }
        }
        public static string Holiday
        {
            get
            {
                return constHoliday;
            }
        }
        public static string Specialday
        {
            get
            {
                return constSpecialday;
            }
        }
        public static string Activity
        {
            get
            {
                return constActivity;
            }
        }
        public static string OnAction
        {
            get
            {
                return constOnAction;
            }
        }
        public static string OffAction
        {
            get
            {
                return constOffAction;
            }
        }
        
        /// <summary>
        /// "Not Found" is not a key in any lookup here. CLogicalDeviceSiTypes signals a miss with
        /// an empty string instead.
        /// </summary>
        public static string NOT_FOUND
        {
            get
            {
                return constNOT_FOUND;
            }
        }
        /// <summary>
        /// "Not Used" is the same literal that CChannelActtivityRel stores as the only entry of its
        /// "AllNodes" list. For example, IsValidState(NOT_USED, "AllNodes") makes GetList copy that
        /// one-entry list, Contains finds "Not Used", and the result is true.
        /// </summary>
        public static string NOT_USED
        {
            get
            {
                return constNOT_USED;
            }
        }
        public static string ACTIVITYTEXTS
        {
            get
            {
                return constActivityTexts;
            }
        }
        public static string Point
        {
            get
            {
                return constPoint;
            }
        }
        public static string Dialer
        {
            get
            {
                return constDialer;
            }
        }
        /// <summary>
        /// NACS, NAC, NAC_Zone, NAC_Module, NAC_GROUP_MODULE and NAC_GROUP_LSN are all distinct.
        /// NAC_Module and NAC_Zone are mixed case, while NAC_GROUP_MODULE is upper case.
        /// </summary>
        public static string Nacs
        {
            get
            {
                return constNACS;
            }
        }
        public static string NACZone
        {
            get
            {
                return constNAC_Zone;
            }
        }
        public static string MSS400
        {
            get
            {
                return constMSS401;
            }
        }

        public static string MSS401
        {
            get
            {
                return constMSS4002;
            }
        }
        public static string LsnNac
        {
            get
            {
                return constLSN_NAC;
            }
        }
        public static string LsnNacZone
        {
            get
            {
                return constLSN_NAC_Zone;
            }
        }
        public static string NacGroupModule
        {
            get
            {
                return constNAC_GROUP;
            }
        }
        /// <summary>
        /// Nac_Action returns this value plus "_ACTION". CLogicalDeviceSiTypes reaches the NAC
        /// entry only through NacGroupModule, so GetSiType(NAC) gives an empty string.
        /// </summary>
        public static string NAC
        {
            get
            {
                return constNac;
            }
        }
        public static string AuxPower
        {
            get
            {
                return constAuxPower;
            }
        }

        public static string AuxPowerWithoutPort
        {
            get
            {
                return constAuxPowerWithoutPort;
            }
        }

        public static string AllAuxPowers
        {
            get
            {
                return constAllAuxPowers;
            }
        }

        public static string AllAdministration_Activation
        {
            get 
            {
                return constAllAdmin_Activation;
 }
        }

        public static string RelayMagicSensors
        {
            get
            {
                return constRelayMagicSensors;
            }
        }

        public static string RLHV_Module
        {
            get
            {
                return constRLHV_Module;
            }
        }

        public static string RLHVi
        {
            // RLHVI is the last part of RELAY_PORT_RLHVI, returned by Relay_Port_RLHVI.
            // RLHV_Module returns HV_RELAY_MODULE, which contains neither RLHV nor RLHVI.
            get
            {
                return constRLHVi;
            }
        }

        /// <summary>
        /// Returns the same "LSN_NAC_Zone" as LsnNacZone. If both were added as keys to one
        /// SortedList, the second Add would throw ArgumentException.
        /// </summary>
        public static string LSN_NAC_ZONE
        {
            get
            {
                return constLSN_NAC_ZONE;
            }
        }

        public static string OnboardInput
        {
            get
            {
                return constOnboardInput;
            }
        }
        /// <summary>
        /// DAYS is a separate value from WEEKDAY, HOLIDAY and SPECIALDAY, returned by Weekday,
        /// Holiday and Specialday.
        /// </summary>
        public static string Days
        {
            get
            {
                return constDays ;
            }
        }
        /// <summary>
        /// PanelActivation returns "PANEL_ACTION", which is the Panel value plus "_ACTION" and
        /// contains no "ACTIVATION".
        /// </summary>
        public static string PanelActivation
        {
            get
            {
                return constPanelActivation;
            }
        }
        public static string GltPort
        {
            get
            {
                return constGltPort;
            }
        }
        public static string LEDPorts
        {
            get
            {
                return constLEDPorts;
            }
        }
        public static string Input
        {
            get
            {
                return constInput;
            }
        }
        /// <summary>
        /// PanelAdministration is the CLogicalDeviceSiTypes key mapped to CAllSiTypes.MP_SI_PANEL.
        /// GENERAL_ADMINISTRATION, from GenerallAdministration, is not a key there.
        /// </summary>
        public static string PanelAdministration
        {
            get
            {
                return constPanelAdministration;
            }
        }
        public static string GenerallAdministration
        {
            get
            {
                return constGenerallAdministration;
            }
        }
        public static string Keydepot
        {
            get
            {
                return constKeydepot;
            }
        }
        /// <summary>
        /// RS232_PORT (RS232Port), RS232_PORT_TYPE (AllRS232Ports), ONBOARD_RS232 and the bare
        /// RS232 are four distinct values that share the RS232 text.
        /// </summary>
        public static string RS232Port
        {
            get
            {
                return constRS232Port ;
            }
        }
        public static string RS232
        {
            get
            {
                return constRS232;
            }
        }

        /// <summary>
        /// NAC_BATTERY and NAC_AUXPOWER put "NAC_" in front of the BATTERY and AUXPOWER values.
        /// AuxPowerWithoutPort appends "_WITHOUT_PORT" to AUXPOWER, and AllAuxPowers uses the
        /// different AUX_POWER_TYPE.
        /// </summary>
        public static string NACBattery
        {
            get
            {
                return constNACBattery ;
            }
        }

        public static string NACAuxPower
        {
            get
            {
                return constNACAuxPower ;
            }
        }

        public static string RightManagement
        {
            get
            {
                return constRightManagement ;
            }
        }

        public static string ConnectedToUART
        {
            get
            {
                return constConnectedToUART ;
            }
        }

        public static string ConventionalModule
        {
            get
            {
                return constConventionalModule;
            }
        }

        public static string UnknownElement
        {
            get
            {
                return constUnknownElement;
            }
        }

        public static string SpecificUART
        {
            get
            {
                return constSpecificUART;
            }
        }

        /// <summary>
        /// Time returns "PROGRAM_TIME", the Program value plus "_TIME"; the property name alone
        /// does not show that prefix.
        /// </summary>
        public static string Time
        {
            get
            {
                return constProgramTime;
            }
        }

        /// <summary>
        /// ENOT has no backing const. Its value matches the ENOT part of the Relay_ENOT property
        /// name, while Relay_ENOT itself returns "RELAY".
        /// </summary>
        public static string ENOT
        {
            get
            {
                return "ENOT";
            }
        }
        public static string ENSensors
        {
            get
            {
                return constEN_Sensors;
            }
        }
        public static string ULSensors
        {
            get
            {
                return constUl_sensors;
            }
        }
        #endregion
    }
}
