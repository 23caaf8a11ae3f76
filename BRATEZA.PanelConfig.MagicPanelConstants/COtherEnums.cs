/*
 * Supplies fixed string keys through static read-only properties, with three integer constants at
 * the end. Every getter returns a string literal and nothing is computed or stored, so there is no
 * shared state and no call order to keep. Most values equal their property name; a few do not, and
 * those differences decide what a comparison will match. Callers compare or look up by the
 * returned text, so editing a value changes every match made with it.
 */
using System;
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Other Constants or variant which cannot be placed in separate file are added here.
    /// It makes it easier to manage these variants "Constants/if needed separate Enum will be built"
    /// </summary>
    public class COtherEnums
    {
 
        /// <summary>
        /// This is the only constructor and it is private, so code outside the class can neither
        /// create an instance nor derive from it. Every member is static and is reached through the
        /// type name, for example COtherEnums.ST_YES; an instance would hold nothing.
        /// </summary>
        private COtherEnums()
        {
        }
        /// <summary>
        /// The Board is not Transmitted
        /// </summary>
        public static string Not_Transmitted
        {
            // Unlike nearly every other value here, this text has a space and mixed case and does
            // not repeat the property name. C# string equality with == is ordinal and
            // case-sensitive, so comparing it with "Not_Transmitted" or "NOT TRANSMITTED" finds no
            // match.
            get { return "Not Transmitted"; }

        }
        /// <summary>
        /// Right click display custom menu for the direct access
        /// </summary>
        public static string CONNECT_DIALOG_DIRECT_ACCESS
        {get {return "CONNECT_DIALOG_DIRECT_ACCESS";}}
        /// <summary>
        /// Right click display custom menu for the remote access
        /// </summary>
        public static string CONNECT_DIALOG_REMOTE_ACCESS
        {get { return "CONNECT_DIALOG_REMOTE_ACCESS"; }}
        /// <summary>
        /// User Control Tool
        /// </summary>
        public static string CTT_UEE
        {get {return "CTT_UEE";}}
        /// <summary>
        /// Auto config
        /// </summary>
        public static string CTT_TUS
        {get {return "CTT_TUS";}}
        ///<summary>
        /// String for boolean returns
        /// </summary>
        public static string ST_YES
        {
            // Yes/no answers are passed as these keys, not as bool text. bool.ToString() yields
            // "True" or "False", which never equals "ST_YES", so a flag has to be mapped as flag ?
            // COtherEnums.ST_YES : COtherEnums.ST_NO and read back by comparing with ST_YES.
            get { return "ST_YES";}
        }
        /// <summary>
        /// These are properties rather than const fields, so a switch statement cannot use
        /// COtherEnums.ST_NO as a case label. Code that chooses among these keys has to compare
        /// with ==, use if/else chains, or add when clauses that call the getter.
        /// </summary>
        public static string ST_NO
        {
            // Any other text, including null or an empty string, equals neither ST_YES nor ST_NO.
            // A reader that tests only for ST_YES therefore treats every other value as no.
            get { return "ST_NO";}
        }

        // String values used in User Controller Tool depending on panel type

        public static string MP_UT_FIRE_INT
        {get {return "MP_UT_FIRE_INT";}}
        /// <summary>
        /// Starts with "MP_ET_" like the extended-text keys further down, although it sits among
        /// the MP_UT_ values. Sorting keys by prefix would place it in that later group, so the
        /// prefix alone does not show which list a key belongs to.
        /// </summary>
        public static string MP_ET_FIRE_INT
        {get {return "MP_ET_FIRE_INT";}}
        /// <summary>
        /// "MP_UT_FIRE" is a prefix of "MP_UT_FIRE_INT", so StartsWith("MP_UT_FIRE") matches both
        /// keys. Only an exact comparison tells plain fire from the _INT variant.
        /// </summary>
        public static string MP_UT_FIRE
        {get {return "MP_UT_FIRE";}}
        public static string MP_UT_HEAT
        {get {return "MP_UT_HEAT";}}
        /// <summary>
        /// MP_UT_SMOKE and MP_ET_SMOKE differ only in the UT/ET part of the text. A value stored
        /// from one group never equals the other group's key, even when the rest of the name
        /// matches.
        /// </summary>
        public static string MP_UT_SMOKE
        {get {return "MP_UT_SMOKE";}}
        public static string MP_UT_SUPERVISORY
        {get {return "MP_UT_SUPERVISORY";}}
        public static string MP_UT_WATER
        {get {return "MP_UT_WATER";}}
        public static string MP_UT_TROUBLE
        {get {return "MP_UT_TROUBLE";}}

        /// <summary>
        /// The DT_ keys are separate strings from the similarly named UET_AT2000 and MT_AT2000ISDN
        /// further down. A choice stored with one prefix cannot be found by comparing it with
        /// another group's keys.
        /// </summary>
        public static string DT_AT2000 { get { return "DT_AT2000"; } }
        public static string DT_MODEM { get { return "DT_MODEM"; } }
        public static string DT_ISDN_MODEM { get { return "DT_ISDN_MODEM"; } }
        /// <summary>
        /// DT_TCPIP is the last of four DT_ keys. Nothing here lists them together, so code that
        /// offers all four must name each property itself.
        /// </summary>
        public static string DT_TCPIP { get { return "DT_TCPIP"; } }


        //Battery Charger Type
        public static string CBT_NONE
        {
            // The three CBT_ keys have no default or fallback here. A charger setting that matches
            // none of them, or is null, has to be handled where the value is read.
            get { return "CBT_NONE"; }
        }
        public static string CBT_MANUAL
        {
            // Each getter returns a string literal. C# interns literals, so repeated calls return
            // the same instance and no string is created per call.
            get { return "CBT_MANUAL"; }
        }
        public static string CBT_AUTOMATIC
        {
            get { return "CBT_AUTOMATIC"; }
        }
        //Time Format
        public static string TDT_24
        {
            // The 24 and 12 are only part of the key text. Nothing here turns them into numbers or
            // time-format patterns, so a clock format is picked by comparing the whole key.
            get { return "TDT_24"; }
        }
        public static string TDT_12
        {
            get { return "TDT_12"; }
        }
        //TOPOTYPE
        public static string TOPOT_LOOP
        {
            // TOPOT_LOOP and TOPOT_STUB are the only two TOPOT_ keys. A value outside this pair is
            // not covered by anything in this class.
            get { return "TOPOT_LOOP"; }
        }
        public static string TOPOT_STUB
        {
            get { return "TOPOT_STUB"; }
        }
        //Output Options
        public static string OOT_ON
        {
            // Several groups each have their own on/off pair: OOT_ON, SDL_AT_ON, MP_ET_ON and
            // NAC_SPW_ON are four different strings. An on value from one group does not satisfy a
            // test against another group's on key.
            get { return "OOT_ON"; }
        }
        public static string OOT_OFF
        {
            get { return "OOT_OFF"; }
        }
        //Adress signaling devices TYPE:
        public static string SIGT_CURRENT
        {
            // SIGT_CURRENT and SIGT_VOLTAGE end like DM_CURRENT and DM_VOLTAGE further down, but
            // the full strings differ. A signaling setting cannot be compared with the
            // display-mode keys.
            get { return "SIGT_CURRENT"; }
        }
        public static string SIGT_VOLTAGE
        {
            get { return "SIGT_VOLTAGE"; }
        }
        /// <summary>
        /// LST_STEADY is not the same text as LP_STEADY in the LED panel group. Each group's steady
        /// key matches only values stored from that group.
        /// </summary>
        public static string LST_STEADY
        {
            get { return "LST_STEADY"; }
        }
        public static string LST_PULSED
        {
            get { return "LST_PULSED"; }
        }
        //Alarm Silence Sanounder type:
        public static string SSEN_LOW { get { return "SSEN_LOW"; } }
        /// <summary>
        /// The three SSEN_ keys carry no numeric level. Nothing here orders LOW, MEDIUM and HIGH,
        /// so any ranking has to be coded by the caller.
        /// </summary>
        public static string SSEN_MEDIUM { get { return "SSEN_MEDIUM"; } }
        public static string SSEN_HIGH { get { return "SSEN_HIGH"; } }
        //Digital Sensors:
        public static string SEN_DS240_E0 { get { return "SEN_DS240_E0"; } }
        /// <summary>
        /// The eight keys SEN_DS240_E0 to SEN_DS240_E7 follow "SEN_DS240_E" + n for n from 0 to 7.
        /// Building n = 3 gives "SEN_DS240_E3", which equals the next property; n = 8 yields text
        /// that no property here returns.
        /// </summary>
        public static string SEN_DS240_E1 { get { return "SEN_DS240_E1"; } }
        public static string SEN_DS240_E2 { get { return "SEN_DS240_E2"; } }
        public static string SEN_DS240_E3 { get { return "SEN_DS240_E3"; } }
        public static string SEN_DS240_E4 { get { return "SEN_DS240_E4"; } }
        public static string SEN_DS240_E5 { get { return "SEN_DS240_E5"; } }
        public static string SEN_DS240_E6 { get { return "SEN_DS240_E6"; } }
        public static string SEN_DS240_E7 { get { return "SEN_DS240_E7"; } }
        //Time Base

        public static string TB_SECONDS { get { return "TB_SECONDS"; } }
        /// <summary>
        /// TB_ keys name a unit only. Nothing here converts between seconds, minutes, hours and
        /// days, so the amount and the unit are combined elsewhere.
        /// </summary>
        public static string TB_MINUTES { get { return "TB_MINUTES"; } }
        public static string TB_HOURS { get { return "TB_HOURS"; } }
        public static string TB_DAYS { get { return "TB_DAYS"; } }
        //LAMP Type
        public static string AUTOMATIC_STATE_TRANSITION{ get { return "AUTOMATIC_STATE_TRANSITION"; } }
        /// <summary>
        /// Begins with "LT_", like LT_PTT, LT_PBX and LT_EQ, which belong to unrelated groups. A
        /// prefix test on "LT_" would mix lamp, line and comparison keys.
        /// </summary>
        public static string LT_NON_LATCHING{ get { return "LT_NON_LATCHING"; } }
        /// <summary>
        /// This value has no group prefix, even though it sits under the lamp-type heading. Code
        /// that sorts keys by prefix will not find it with the LT_ values.
        /// </summary>
        public static string CURRENT_ADMIN_STATE { get { return "CURRENT_ADMIN_STATE"; } }

        //PORTTYPE:
        public static string PT_NONE { get { return "PT_NONE"; } }
        /// <summary>
        /// PT_NONE, PT_ODD and PT_EVEN share the "PT_" prefix with PT_DR2020, PT_DR2020_BUILTIN and
        /// PT_XON_XOF further down. Telling the two groups apart needs the exact text.
        /// </summary>
        public static string PT_ODD { get { return "PT_ODD"; } }
        public static string PT_EVEN { get { return "PT_EVEN"; } }
        
        //Medium Sensor of Default Sensors
        public static string SEN_MIDLE { get { return "SEN_MIDLE"; } }
        //System Subtypes
        public static string SST_1 { get { return "SST_1"; } }
        /// <summary>
        /// The eleven subtype keys follow "SST_" + n for n from 1 to 11, so n = 7 gives "SST_7".
        /// There is no SST_0. Because "SST_1" is a prefix of "SST_10" and "SST_11", a StartsWith
        /// check cannot pick out subtype 1; compare whole strings.
        /// </summary>
        public static string SST_2 { get { return "SST_2"; } }
        public static string SST_3 { get { return "SST_3"; } }
        public static string SST_4 { get { return "SST_4"; } }
        public static string SST_5 { get { return "SST_5"; } }
        public static string SST_6 { get { return "SST_6"; } }
        public static string SST_7 { get { return "SST_7"; } }
        public static string SST_8 { get { return "SST_8"; } }
        public static string SST_9 { get { return "SST_9"; } }
        public static string SST_10 { get { return "SST_10"; } }
        /// <summary>
        /// SST_11 is the highest subtype here. A number built above 11, such as "SST_12", matches
        /// no property.
        /// </summary>
        public static string SST_11 { get { return "SST_11"; } }
        
        /// <summary>
        /// The two CTIE_CFG_ keys are plain texts and not bit flags. Holding both settings at once
        /// needs two separate values, not a combined one.
        /// </summary>
        public static string CTIE_CFG_REVERSE_POLARITY
        {
            get { return "CTIE_CFG_REVERSE_POLARITY"; }
        }
        public static string CTIE_CFG_LOCAL_ENERGY
        {
            get { return "CTIE_CFG_LOCAL_ENERGY"; }
        }
        /// <summary>
        ///Country Oficial 
        /// </summary>
        public static string SO_US
        {
            // SO_US and SO_UK are the only SO_ keys. They are not the same strings as the
            // US-specific USTSEN_ or MP_ACM_PULS_USA_ keys elsewhere.
            get {return "SO_US";}
        }
        public static string SO_UK
        {
            get {return "SO_UK";}
        }
        //Types of Nac Spicific
        public static string NAC_SP_GENTEX
        {
            // NAC_SP_NONE is a different string from PT_NONE, CBT_NONE, PP_NONE, LP_NONE, CRC_NONE
            // and MP_CMD_NONE. None of the "none" keys can stand in for another.
            get { return "NAC_SP_GENTEX"; }
        }
        public static string NAC_SP_WHEELLOCK
        {
            get { return "NAC_SP_WHEELLOCK"; }
        }
        public static string NAC_SP_NONE
        {
            get { return "NAC_SP_NONE"; }

        }
        /// <summary>
        /// NT_MIXED is its own key and not a mix of NT_ACOUSTIC and NT_OPTIC. A device of both
        /// kinds is stored as this single text.
        /// </summary>
        public static string NT_ACOUSTIC
        {
            get {return "NT_ACOUSTIC";}
        }
        public static string NT_OPTIC
        {
            get {return "NT_OPTIC";}
        }
        public static string NT_MIXED
        {
            get { return "NT_MIXED"; }
        }
        //StrobeDevice
        public static string NAC_SPW_ON
        {
            // The strobe keys have three states, not two. Code that maps NAC_SPW_ON/NAC_SPW_OFF to
            // a bool loses NAC_SPW_ISOLATED, which is neither value.
            get {return "NAC_SPW_ON";}
        }
        public static string NAC_SPW_OFF
        {
            get {return "NAC_SPW_OFF";}
        }
        public static string NAC_SPW_ISOLATED
        {
            get {return "NAC_SPW_ISOLATED";}
        }
        //CRCTYPE
        public static string CRC_16
        {
            // The 16 is only key text. Nothing here computes a checksum or reads a width from the
            // name.
            get { return "CRC_16"; }
        }
        public static string CRC_NONE
        {
            get { return "CRC_NONE"; }
        }
        //Line Type
        public static string LT_PTT
        {
            // LT_PTT and LT_PBX share their prefix with LT_EQ and LT_NON_LATCHING. Only the full
            // text shows which group a value comes from.
            get {return "LT_PTT";}
        }
        public static string LT_PBX
        {get { return "LT_PBX"; }}

        /// <summary>
        /// DM_TONE and DM_PULSE differ from the bare TONE and PULSE keys near the end of the class.
        /// A stored "TONE" does not equal DM_TONE.
        /// </summary>
        public static string DM_TONE
        {get{return "DM_TONE";}}
        public static string DM_PULSE
        {get{return "DM_PULSE";}}
        //Error Correction Mode:
        public static string EVT_NORMAL
        {get{return "EVT_NORMAL";}}
        /// <summary>
        /// EVT_NORMAL and EVT_NOISY are the only two EVT_ keys. No other setting for this group is
        /// defined here.
        /// </summary>
        public static string EVT_NOISY
        {get{return "EVT_NOISY";}}
        /// <summary>
        /// "EQ" is a substring of both "NEQ" and "LT_EQ", so Contains("EQ") or EndsWith("EQ")
        /// matches all three. Only an exact comparison tells EQ from NEQ and LT_EQ.
        /// </summary>
        public static string EQ
        {get{return "EQ";}}
        public static string NEQ
        {get{return "NEQ";}}

        /// <summary>
        /// This Constant may be used for any Operator
        /// </summary>
        public static string All
        {
            // This is the only one-character value here: a bare asterisk. It differs from the
            // word-form OPM_CDT_MATCHALL, OPM_ACT_MATCHALL and OPM_SI_MATCHALL keys. A check for
            // any value must use the form the stored data actually holds, since "*" equals none of
            // those three.
            get { return "*"; }
        }
        //Extended Text:
        public static string MP_ET_NORMAL_WALKTEST
        {get{return "MP_ET_NORMAL_WALKTEST";}}
        /// <summary>
        /// Together with its neighbours this forms a nine-key grid of the form "MP_ET_" + state +
        /// "_" + mode. The state is NORMAL, TROUBLE or ALARM and the mode is WALKTEST, BYPASS or
        /// BLOCKED, so state ALARM with mode BYPASS gives "MP_ET_ALARM_BYPASS".
        /// </summary>
        public static string MP_ET_TROUBLE_WALKTEST
        {get{return "MP_ET_TROUBLE_WALKTEST";}}
        public static string MP_ET_ALARM_WALKTEST
        {
            get { return "MP_ET_ALARM_WALKTEST"; }
        }
        public static string MP_ET_NORMAL_BYPASS
        {
            get { return "MP_ET_NORMAL_BYPASS"; }
        }
        public static string MP_ET_TROUBLE_BYPASS
        {
            get { return "MP_ET_TROUBLE_BYPASS"; }
        }
        public static string MP_ET_ALARM_BYPASS
        {
            get { return "MP_ET_ALARM_BYPASS"; }
        }
        public static string MP_ET_NORMAL_BLOCKED
        {
            get { return "MP_ET_NORMAL_BLOCKED"; }
        }
        public static string MP_ET_TROUBLE_BLOCKED
        {
            get { return "MP_ET_TROUBLE_BLOCKED"; }
        }
        public static string MP_ET_ALARM_BLOCKED
        {
            // MP_ET_ALARM_BLOCKED completes the grid. Adding a fourth mode means adding three
            // properties, one for each state, or built keys for that mode will not match.
            get { return "MP_ET_ALARM_BLOCKED"; }
        }
        /// <summary>
        /// The DAY mode has keys only for NORMAL and ALARM. Building "MP_ET_TROUBLE_DAY" with the
        /// grid pattern yields text that no property returns.
        /// </summary>
        public static string MP_ET_NORMAL_DAY
        {get{return "MP_ET_NORMAL_DAY";}}
        public static string MP_ET_ALARM_DAY
                {
                    get { return "MP_ET_ALARM_DAY"; }
                }

        //text settings for Walktest, bypass, blocked:
        public static string MP_ET_NORMAL
        {get{return "MP_ET_NORMAL";}}
        /// <summary>
        /// The bare state keys are prefixes of longer keys: "MP_ET_TROUBLE" begins both
        /// "MP_ET_TROUBLE_WALKTEST" and "MP_ET_TROUBLE_LIGHT". StartsWith on a state key therefore
        /// also catches the mode and variant keys.
        /// </summary>
        public static string MP_ET_TROUBLE
                {
                    get { return "MP_ET_TROUBLE"; }
                }
        /// <summary>
        /// "MP_ET_FIRE" is a prefix of "MP_ET_FIRE_PRE" and "MP_ET_FIRE_INT". Only an exact
        /// comparison separates plain fire text from those two.
        /// </summary>
        public static string MP_ET_FIRE
        {get{return "MP_ET_FIRE";}}
        public static string MP_ET_FIRE_PRE
                {
                    get { return "MP_ET_FIRE_PRE"; }
                }
        public static string MP_ET_HEAT
        {get{return "MP_ET_HEAT";}}
        public static string MP_ET_SUPERVISORY
                {
                    get { return "MP_ET_SUPERVISORY"; }
                }
        public static string MP_ET_SMOKE
        {get{return "MP_ET_SMOKE";}}
        /// <summary>
        /// "MP_ET_ACTIVATION" is likewise a prefix of "MP_ET_ACTIVATION_FAILED" and
        /// "MP_ET_ACTIVATION_BYPASS". Prefix matching on it returns three keys.
        /// </summary>
        public static string MP_ET_ACTIVATION
                {
                    get { return "MP_ET_ACTIVATION"; }
                }
        public static string MP_ET_ACTIVATION_FAILED
        {get{return "MP_ET_ACTIVATION_FAILED";}}
        public static string MP_ET_TAMPER
                {
                    get { return "MP_ET_TAMPER"; }
                }
        public static string MP_ET_COVER_OPEN
        {get{return "MP_ET_COVER_OPEN";}}
        public static string MP_ET_PAPER_OUT
        {get{return "MP_ET_PAPER_OUT";}}
        public static string MP_ET_WARNING
        {
            get { return "MP_ET_WARNING"; }
        }
        public static string MP_ET_ON
        {
            get { return "MP_ET_ON"; }
        }
        public static string MP_ET_OFF
        {
            get { return "MP_ET_OFF"; }
        }
        /// <summary>
        /// "MP_ET_POLLUTION" is a prefix of "MP_ET_POLLUTION_LIGHT", so the two need exact
        /// comparison to be told apart.
        /// </summary>
        public static string MP_ET_POLLUTION
        {get{return "MP_ET_POLLUTION";}}
        public static string MP_ET_WATER
                {
                    get { return "MP_ET_WATER"; }
                }
        /// <summary>
        /// "MP_ET_PAS" begins MP_ET_PAS_ACKNOWLEDGE, MP_ET_PAS_WAIT_FOR_ACK and
        /// MP_ET_PAS_INVESTIGATE. Four keys answer a StartsWith("MP_ET_PAS") test.
        /// </summary>
        public static string MP_ET_PAS
        {get{return "MP_ET_PAS";}}
        public static string MP_ET_PAS_ACKNOWLEDGE
                {
                    get { return "MP_ET_PAS_ACKNOWLEDGE"; }
                }
        public static string MP_ET_POWERFAIL
        {get{return "MP_ET_POWERFAIL";}}
        public static string MP_ET_PAS_WAIT_FOR_ACK
                {
                    get { return "MP_ET_PAS_WAIT_FOR_ACK"; }
                }
        public static string MP_ET_PAS_INVESTIGATE
        {get{return "MP_ET_PAS_INVESTIGATE";}}
        public static string MP_ET_POLLUTION_LIGHT
                {
                    get { return "MP_ET_POLLUTION_LIGHT"; }
                }
        public static string MP_ET_VERIFY_FIRE
        {get{return "MP_ET_VERIFY_FIRE";}}
        public static string MP_ET_TROUBLE_LIGHT
                {
                    get { return "MP_ET_TROUBLE_LIGHT"; }
                }
        public static string MP_ET_ACTIVATION_BYPASS
        {get{return "MP_ET_ACTIVATION_BYPASS";}}
        /// <summary>
        /// COUNTER, DEVCOUNTER, OPM_SI_COUNTER, TRIGGER_COUNTER and CONDITION_COUNTER are five
        /// distinct strings. Every one of them contains "COUNTER", so a Contains test cannot
        /// isolate this key.
        /// </summary>
        public static string COUNTER
        {get{ return "COUNTER";}}

        #region recividing and answering the panel EVENTS MP_CMD_ ...
        ///<summary>
        /// Used to Encode and Phrase recived commands
        /// by the panel with EncMsg() and DecMsg()
        /// 
        /// WHAT DOES "MP_CMD_ ..." MEAN:
        /// allow to define an entry in 
        /// word description in xml file ...
        /// just for programing purposses !!!
        ///</summary>
        public static string MP_CMD_NONE
        {
            // The command keys in this region are not the whole set. MP_CMD_SILENCE, MP_CMD_LOGIN
            // and MP_CMD_LOGOFF are declared further down, so a list built from this region alone
            // misses three commands.
            get { return "MP_CMD_NONE"; }
        }
        public static string MP_CMD_WALKTEST
        {
            get { return "MP_CMD_WALKTEST"; }
        }
        public static string MP_CMD_BYPASS
        {
            get { return "MP_CMD_BYPASS"; }
        }
        public static string MP_CMD_BLOCKED
        {
            get { return "MP_CMD_BLOCKED"; }
        }
        public static string MP_CMD_ALTER_SENSITIVITY
        {
            get { return "MP_CMD_ALTER_SENSITIVITY"; }
        }
        /// <summary>
        /// MP_CMD_DAYMODE is a different string from OPM_ACT_DAYMODE. A command received as one
        /// text will not equal the permission key with the other prefix.
        /// </summary>
        public static string MP_CMD_DAYMODE
        {
            get { return "MP_CMD_DAYMODE"; }
        }
        public static string MP_CMD_DRILL
        {
            get { return "MP_CMD_DRILL"; }
        }
        public static string MP_CMD_BUTTON_CTRL
        {
            get { return "MP_CMD_BUTTON_CTRL"; }
        }
        public static string MP_CMD_NORMAL
        {
            get { return "MP_CMD_NORMAL"; }
        }
        public static string MP_CMD_CONFIG
        {
            get { return "MP_CMD_CONFIG"; }
        }
        /// <summary>
        /// MP_CMD_RESET differs from OPM_CDT_RESET, OPM_ACT_RESET and RM_PANEL_RESET. Each reset
        /// key matches only values stored from its own group.
        /// </summary>
        public static string MP_CMD_RESET
        {
            get { return "MP_CMD_RESET"; }
        }
        public static string MP_CMD_ACK
        {
            // MP_CMD_ACK and OPM_CDT_ACK are separate texts, and "MP_ET_PAS_ACKNOWLEDGE" contains
            // neither. Acknowledge-related keys have to be compared one by one.
            get { return "MP_CMD_ACK"; }
        }
        #endregion

        /// <summary>
        /// is equal To
        /// </summary>
        public static string LT_EQ
        {
            // Returns "LT_EQ", which is not the text of EQ. Code testing for plain equality
            // compares with EQ's value, while code reading "LT_EQ" must use this property.
            get { return "LT_EQ"; }
        }
        public static string GT
        {
            // GT has no prefix, like EQ and NEQ. Together with LT_EQ these four are the comparison
            // tokens defined here.
            get { return "GT"; }
        }

        // Port Type :
        public static string PT_DR2020
        {
            // "PT_DR2020" is a prefix of "PT_DR2020_BUILTIN", so StartsWith on the shorter key
            // matches both port types.
            get { return "PT_DR2020"; }
        }
        public static string PT_DR2020_BUILTIN
        {
            get { return "PT_DR2020_BUILTIN"; }
        }
        public static string PT_XON_XOF
        {
            get { return "PT_XON_XOF"; }
        }

        //PaperProtect:
        public static string PP_NONE
        {
            get { return "PP_NONE"; }
        }
        /// <summary>
        /// "PP_NO_PAPER_END" and "PP_PAPER_END" both end in "PAPER_END". EndsWith or Contains on
        /// that text cannot tell them apart; compare whole strings.
        /// </summary>
        public static string PP_NO_PAPER_END
        {
            get { return "PP_NO_PAPER_END"; }
        }
        public static string PP_PAPER_END
        {
            get { return "PP_PAPER_END"; }
        }

        public static string DEVCOUNTER
        {
            get { return "DEVCOUNTER"; }
        }

        //Software Delay:
        public static string SDL_AT_ON
        {
            // This group holds two switch states and three speeds. Nothing here orders SLOW,
            // MEDIUM and FAST, so any ranking has to be coded by the caller.
            get { return "SDL_AT_ON"; }
        }
        public static string SDL_AT_OFF
        {
            get { return "SDL_AT_OFF"; }
        }
        public static string SDL_AT_SLOW
        {
            get { return "SDL_AT_SLOW"; }
        }
        public static string SDL_AT_MEDIUM
        {
            get { return "SDL_AT_MEDIUM"; }
        }
        public static string SDL_AT_FAST
        {
            get { return "SDL_AT_FAST"; }
        }
        //ModemType:
        public static string UET_GUE101B
        {
            // Thirteen UET_ modem keys follow. Several share beginnings, so matching them needs
            // exact text.
            get { return "UET_GUE101B"; }
        }
        public static string UET_BGUE20
        {
            get { return "UET_BGUE20"; }
        }
        public static string UET_BGUEGH
        {
            get { return "UET_BGUEGH"; }
        }
        public static string UET_BGUE30
        {
            get { return "UET_BGUE30"; }
        }
        /// <summary>
        /// "UET_BGUE40" is a prefix of "UET_BGUE4030", so StartsWith("UET_BGUE40") matches both
        /// modem keys.
        /// </summary>
        public static string UET_BGUE4030
        {
            get { return "UET_BGUE4030"; }
        }
        public static string UET_BGUE40
        {
            get { return "UET_BGUE40"; }
        }
        /// <summary>
        /// "UET_TF2F" is a prefix of "UET_TF2F_OLD". The same exact-comparison rule applies.
        /// </summary>
        public static string UET_TF2F
        {
            get { return "UET_TF2F"; }
        }
        public static string UET_TF2F_OLD
        {
            get { return "UET_TF2F_OLD"; }
        }
        public static string UET_MDLF
        {
            get { return "UET_MDLF"; }
        }
        public static string UET_UEFDT
        {
            get { return "UET_UEFDT"; }
        }

        /// <summary>
        /// UET_TUS35 is a separate string from CTT_TUS. The shared letters do not make a value from
        /// one group equal to the other.
        /// </summary>
        public static string UET_TUS35
        {
            get { return "UET_TUS35"; }
        }
        public static string UET_AT2000
        {
            get { return "UET_AT2000"; }
        }
        public static string UET_CUSTOM
        {
            // UET_CUSTOM is an ordinary key like the others. Nothing here gives it special
            // handling or a default.
            get { return "UET_CUSTOM"; }
        }
        //system volatge type:
        public static string SVT_12V
        {
            // The 12 and 24 are only key text. A caller needing the voltage as a number must parse
            // it out of the string itself.
            get { return "SVT_12V"; }
        }
        public static string SVT_24V
        {
            get { return "SVT_24V"; }
        }

        // Give String Part wich has to connect with xml begain Value
        // and is used to describe some diffrent Elements:

        public static string MP_ACT_LOG
        {
            // The MP_ACT_ keys are spread through the class. Besides these four there are
            // MP_ACT_TROUBLE, MP_ACT_TEST, MP_ACT_HEAT_ON and MP_ACT_HEAT_OFF further down, so
            // gathering the whole group means searching the file.
            get { return "MP_ACT_LOG"; }
        }
        public static string MP_ACT_SWITCHON
        {
            get { return "MP_ACT_SWITCHON"; }
        }
        public static string MP_ACT_SWITCHOFF
        {
            get { return "MP_ACT_SWITCHOFF"; }
        }
        public static string MP_ACT_AUTOMATIC
        {
            get { return "MP_ACT_AUTOMATIC"; }
        }

        //alarm mode
        // ALARM MODE
        public static string MP_ACM_UK_ALERT
        {
            // The MP_ACM_ keys are split as well: MP_ACM_NONE and eleven more appear near the end
            // of the class, after the weekday and month blocks.
            get { return "MP_ACM_UK_ALERT"; }
        }
        public static string MP_ACM_BS5839EVACUATE
        {
            get { return "MP_ACM_BS5839EVACUATE"; }
        }
        public static string MP_ACM_CONTINOUS
        {
            get { return "MP_ACM_CONTINOUS"; }
        }
        public static string MP_ACM_CALIFORNIA_CODED
        {
            get { return "MP_ACM_CALIFORNIA_CODED"; }
        }
        public static string MP_ACM_CODED
        {
            get { return "MP_ACM_CODED"; }
        }
        public static string MP_ACM_CODE3
        {
            get { return "MP_ACM_CODE3"; }
        }
        /// <summary>
        /// The 60 and 120 are part of the key text. Nothing here turns them into a duration or
        /// rate.
        /// </summary>
        public static string MP_ACM_MARCHTIME_60
        {
            get { return "MP_ACM_MARCHTIME_60"; }
        }
        public static string MP_ACM_MARCHTIME_120
        {
            get { return "MP_ACM_MARCHTIME_120"; }
        }

        /// <summary>
        /// Belongs by prefix with the MP_CMD_ region above even though it is declared here. It is a
        /// different string from OPM_ACT_SILENCE.
        /// </summary>
        public static string MP_CMD_SILENCE
        {get{return "MP_CMD_SILENCE";}}
        /// <summary>
        /// MP_SI_HISTORY and OPM_SI_HISTORY differ only by the OPM_ prefix, yet they never compare
        /// equal. CONDITION_STATE also returns an MP_SI_ text.
        /// </summary>
        public static string MP_SI_HISTORY
        {get{return "MP_SI_HISTORY";}}

        //FireAlarmType
        public static string FAT_2000
        {get{return "FAT_2000";}}

        /// <summary>
        /// MP_ACT_TROUBLE, MP_ET_TROUBLE and MP_UT_TROUBLE are three distinct keys. A trouble value
        /// matches only within its own prefix group.
        /// </summary>
        public static string MP_ACT_TROUBLE
        {
            get { return "MP_ACT_TROUBLE"; }
        }

        //String Presenting SiagalSensorType
        public static string MSEN_THEATRE
        {get { return "MSEN_THEATRE"; }}
        /// <summary>
        /// The MSEN_ keys continue near the end with MSEN_OPTICAL_ONLY, MSEN_TDIFF_ONLY,
        /// MSEN_TMAX_ONLY and MSEN_OPTIC_CHEMICAL. A full list of this group has to include those
        /// four.
        /// </summary>
        public static string MSEN_WAREHOUSE
        {
            get { return "MSEN_WAREHOUSE"; }
        }
        public static string MSEN_OFFICE_SMOKER
        {
            get { return "MSEN_OFFICE_SMOKER"; }
        }
        public static string MSEN_CONFERNCE_HALL
        {
            get { return "MSEN_CONFERNCE_HALL"; }
        }
        public static string MSEN_OFFICE_AFTER
        {
            get { return "MSEN_OFFICE_AFTER"; }
        }
        public static string MSEN_SCHOOL
        {
            get { return "MSEN_SCHOOL"; }
        }
        public static string MSEN_GARAGES
        {
            get { return "MSEN_GARAGES"; }
        }
        public static string MSEN_KITCHEN_ACTIVE
        {
            get { return "MSEN_KITCHEN_ACTIVE"; }
        }
        public static string MSEN_PRODUCTION
        {
            get { return "MSEN_PRODUCTION"; }
        }
        public static string MSEN_EDP
        {
            get { return "MSEN_EDP"; }
        }
        public static string MSEN_HIGH_STORAGE
        {
            get { return "MSEN_HIGH_STORAGE"; }
        }
        public static string MSEN_OFFICE_DAYMODE
        {
            get { return "MSEN_OFFICE_DAYMODE"; }
        }
        /// <summary>
        /// The three LSN_ keys form their own small group. They share no text with the MSEN_ values
        /// around them.
        /// </summary>
        public static string LSN_CLASSIC
        {
            get { return "LSN_CLASSIC"; }
        }
        public static string LSN_EXTENDED
        {
            get { return "LSN_EXTENDED"; }
        }
        public static string LSN_TTAP
        {
            get { return "LSN_TTAP"; }
        }


        // Used in the right panel(main screen)
        // describes, that certain ContainerMenu Entrie should be build up
        // by checking of ...
        /// <summary>
        /// /means: check OPERATORTYPE in User.xml 
        /// right panel entry -> Main window -> right Panel Admin ...
        /// </summary>
        public static string OPM_CDT_ADMIN
        {get{return "OPM_CDT_ADMIN";}}
        /// <summary>
        /// Each OPM_CDT_ key is a plain string with no wildcard meaning of its own.
        /// OPM_CDT_MATCHALL is also an ordinary word and is not equal to the "*" returned by All.
        /// </summary>
        public static string OPM_CDT_DIAG
        {get{return "OPM_CDT_DIAG";}}
        public static string OPM_CDT_ACTIVATION
        {get{return "OPM_CDT_ACTIVATION";}}
        public static string OPM_CDT_PRINT
        {get{return "OPM_CDT_PRINT";}}
        public static string OPM_CDT_LOG
        {get{return "OPM_CDT_LOG";}}
        public static string OPM_CDT_RESET
        {get{return "OPM_CDT_RESET";}}
        public static string OPM_CDT_ACK
        {get{return "OPM_CDT_ACK";}}
        public static string OPM_CDT_DISPLAY
                {
                    get { return "OPM_CDT_DISPLAY"; }
                }
        public static string OPM_CDT_CONFIGURE
        {get{return "OPM_CDT_CONFIGURE";}}
        /// <summary>
        ///Right backgraund panel depends on this :
        ///no check in User.xml file current OPERATOR TYPE
        /// </summary>
        public static string OPM_CDT_MATCHALL
        {get{return "OPM_CDT_MATCHALL";}}

        //Events Actions OREDERED BY:
        //Order of finding the strings for actions in window construction: 
        //Events Actions and depended from it: Signals, Alarms, SiFields !
        public static string OPM_ACT_VIEW
        {get{return "OPM_ACT_VIEW";}}
        /// <summary>
        /// The OPM_ACT_ keys are separate texts from the MP_CMD_ command keys with similar endings.
        /// OPM_ACT_BYPASS never equals MP_CMD_BYPASS.
        /// </summary>
        public static string OPM_ACT_BYPASS
        {get{return "OPM_ACT_BYPASS";}}
        public static string OPM_ACT_BLOCKED
        {get{return "OPM_ACT_BLOCKED";}}
        public static string OPM_ACT_WALKTEST
        {get{return "OPM_ACT_WALKTEST";}}
        public static string OPM_ACT_DAYMODE
        {get{return "OPM_ACT_DAYMODE";}}
        public static string OPM_ACT_MONITOR
        {get{return "OPM_ACT_MONITOR";}}
        public static string OPM_ACT_ALTER_SENSITIVITY
        {get{return "OPM_ACT_ALTER_SENSITIVITY";}}
        public static string OPM_ACT_SILENCE
        {get{return "OPM_ACT_SILENCE";}}
        public static string OPM_ACT_MUTING
        {get{return "OPM_ACT_MUTING";}}
        public static string OPM_ACT_DRILL
        {get{return "OPM_ACT_DRILL";}}
        public static string OPM_ACT_CONTINUOUS
        {get{return "OPM_ACT_CONTINUOUS";}}
        public static string OPM_ACT_MANUAL_ALARM
        {get{return "OPM_ACT_MANUAL_ALARM";}}
        public static string OPM_ACT_MESSAGE_TYPE
                {
                    get { return "OPM_ACT_MESSAGE_TYPE"; }
                }
        public static string OPM_ACT_SYSTEM
        {get{return "OPM_ACT_SYSTEM";}}
        public static string OPM_ACT_SINGLE
        {get{return "OPM_ACT_SINGLE";}}
        public static string OPM_ACT_CONFIGURE
        {get{return "OPM_ACT_CONFIGURE";}}
        public static string OPM_ACT_NEW
        {get{return "OPM_ACT_NEW";}}
        public static string OPM_ACT_CHANGE
        {get{return "OPM_ACT_CHANGE";}}
        public static string OPM_ACT_DELETE
        {get{return "OPM_ACT_DELETE";}}
        public static string OPM_ACT_RESET
        {get{return "OPM_ACT_RESET";}}
        /// <summary>
        /// OPM_ACT_UNKNOWN is a regular key. Text that matches no OPM_ACT_ value does not turn into
        /// it; the caller has to map it.
        /// </summary>
        public static string OPM_ACT_UNKNOWN
        {get{return "OPM_ACT_UNKNOWN";}}
        /// <summary>
        /// Enable Day Mode
        /// </summary>
        public static string OPM_ACT_ENABLE
        {get{return "OPM_ACT_ENABLE";}}
        /// <summary>
        /// */- all actions
        /// </summary>
        public static string OPM_ACT_MATCHALL
        {get{return "OPM_ACT_MATCHALL";}}

        //Service Indication OREDERED BY:

        public static string OPM_SI_PANEL
        {get{return "OPM_SI_PANEL";}}
        /// <summary>
        /// The OPM_SI_ keys are plain texts and not flags, so a value names one item. There is no
        /// way to combine items into a single key.
        /// </summary>
        public static string OPM_SI_POINT
        {get{return "OPM_SI_POINT";}}
        public static string OPM_SI_MODULE
        {get{return "OPM_SI_MODULE";}}
        public static string OPM_SI_COUPLER
        {get{return "OPM_SI_COUPLER";}}
        public static string OPM_SI_CONTROL
        {get{return "OPM_SI_CONTROL";}}
        public static string OPM_SI_INPUT
        {get{return "OPM_SI_INPUT";}}
        public static string OPM_SI_CITYTIE
        {get{return "OPM_SI_CITYTIE";}}
        public static string OPM_SI_FIREEXTINGUISHER
                {
                    get { return "OPM_SI_FIREEXTINGUISHER"; }
                }
        public static string OPM_SI_SOUNDER
        {get{return "OPM_SI_SOUNDER";}}
        public static string OPM_SI_STROBE
        {get{return "OPM_SI_STROBE";}}
        public static string OPM_SI_NAC
        {get{return "OPM_SI_NAC";}}
        public static string OPM_SI_BUZZER
        {get{return "OPM_SI_BUZZER";}}
        public static string OPM_SI_AUXPOWER
        {get{return "OPM_SI_AUXPOWER";}}
        public static string OPM_SI_BATTERY
        {get{return "OPM_SI_BATTERY";}}
        public static string OPM_SI_MAINPOWER
        {get{return "OPM_SI_MAINPOWER";}}
        public static string OPM_SI_RAILPOWER
        {get{return "OPM_SI_RAILPOWER";}}
        public static string OPM_SI_GROUND
        {
            get { return "OPM_SI_GROUND"; }
        }
        /// <summary>
        /// SD on Board current state 
        /// </summary>
        public static string OPM_SI_MEMORY
        {get{return "OPM_SI_MEMORY";}}
        public static string OPM_SI_DOORHOLDER
        {get{return "OPM_SI_DOORHOLDER";}}
        public static string OPM_SI_HVAC
        {get{return "OPM_SI_HVAC";}}
        public static string OPM_SI_KEYDEPOT
                {
                    get { return "OPM_SI_KEYDEPOT"; }
                }
        public static string OPM_SI_FBF
        {get{return "OPM_SI_FBF";}}
        public static string OPM_SI_DIALER
        {get{return "OPM_SI_DIALER";}}
        public static string OPM_SI_STATUS
        {get{return "OPM_SI_STATUS";}}
        public static string OPM_SI_PRINTER
        {get{return "OPM_SI_PRINTER";}}
        public static string OPM_SI_BRATEZA
        {get{return "OPM_SI_BRATEZA";}}
        public static string OPM_SI_NETWORK
        {get{return "OPM_SI_NETWORK";}}
        public static string OPM_SI_TRANSFER
        {get{return "OPM_SI_TRANSFER";}}
        public static string OPM_SI_DIAGNOSTICS
        {get{return "OPM_SI_DIAGNOSTICS";}}
        /// <summary>
        /// OPM_SI_HISTORY differs from MP_SI_HISTORY declared earlier. Only the OPM_ form matches
        /// keys stored with that prefix.
        /// </summary>
        public static string OPM_SI_HISTORY
        {
            get { return "OPM_SI_HISTORY"; }
        }
        public static string OPM_SI_SET
        {get{return "OPM_SI_SET";}}
        public static string OPM_SI_COUNTER
        {get{return "OPM_SI_COUNTER";}}
        public static string OPM_SI_TIMER
        {get{return "OPM_SI_TIMER";}}
        public static string OPM_SI_ZONE
        {get{return "OPM_SI_ZONE";}}
        public static string OPM_SI_LIST
        {
            get { return "OPM_SI_LIST"; }
        }
        public static string OPM_SI_LOOP
        {get{return "OPM_SI_LOOP";}}
        public static string OPM_SI_RELAY
        {get{return "OPM_SI_RELAY";}}
        public static string OPM_SI_WT_GROUP
        {get{return "OPM_SI_WT_GROUP";}}
        public static string OPM_SI_CONV_ZONE
        {get{return "OPM_SI_CONV_ZONE";}}
        public static string OPM_SI_BYPASS_GROUP
        {get{return "OPM_SI_BYPASS_GROUP";}}
        public static string OPM_SI_BLOCK_GROUP
        {get{return "OPM_SI_BLOCK_GROUP";}}
        public static string OPM_SI_PROCESS
        {get{return "OPM_SI_PROCESS";}}
        public static string OPM_SI_QUEUE
        {get{return "OPM_SI_QUEUE";}}
        public static string OPM_SI_MMIREPORT
        {get{return "OPM_SI_MMIREPORT";}}
        public static string OPM_SI_SYSTEM_TIME
        {get{return "OPM_SI_SYSTEM_TIME";}}
        public static string OPM_SI_TIME_CONTROL
        {get{return "OPM_SI_TIME_CONTROL";}}
        public static string OPM_SI_PASSWORD
        {get{return "OPM_SI_PASSWORD";}}
        public static string OPM_SI_MENU
        {get{return "OPM_SI_MENU";}}
        public static string OPM_SI_MATCHALL
        {get{return "OPM_SI_MATCHALL";}}

        //Display Modes - LED
        public static string DM_CURRENT
        {get{return "DM_CURRENT";}}
        /// <summary>
        /// DM_CURRENT, DM_VOLTAGE and DM_BOTH share the "DM_" prefix with DM_TONE and DM_PULSE.
        /// That prefix does not mark one group.
        /// </summary>
        public static string DM_VOLTAGE
        {get{return "DM_VOLTAGE";}}

        //Remote Modem Tie
        public static string MT_AT2000ISDN
        {get{return "MT_AT2000ISDN";}}
        /// <summary>
        /// The MT_ keys are separate from the UET_ and DT_ keys, even where the names look alike.
        /// </summary>
        public static string MT_ELSA_MICROLINK
        {get{return "MT_ELSA_MICROLINK";}}
        public static string MT_ELSA_56K
        {get{return "MT_ELSA_56K";}}
        public static string MT_OTHER
        {get{return "MT_OTHER";}}

        //Temperature Sensors
        public static string TSEN_A2R
                {
                    // "TSEN_A1" is a prefix of "TSEN_A1R" declared below, so only exact comparison
                    // separates those two sensor keys.
                    get { return "TSEN_A2R"; }
                }
        public static string TSEN_A2S
        {get{return "TSEN_A2S";}}
        public static string TSEN_BR
        {get{return "TSEN_BR";}}
        public static string TSEN_BS
        {get{return "TSEN_BS";}}
        public static string TSEN_A1R
        {get{return "TSEN_A1R";}}
        public static string TSEN_A1
        {get{return "TSEN_A1";}}

        //Register Model
        public static string RM_PANEL_RESET
                {
                    // The RM_ keys are unrelated strings from the MP_CMD_ and OPM_ reset keys,
                    // despite similar words.
                    get { return "RM_PANEL_RESET"; }
                }
        public static string RM_USAGE_TYPE
                {
                    get { return "RM_USAGE_TYPE"; }
                }
        public static string RM_MENU
        {get{return "RM_MENU";}}
        /// <summary>
        /// MP_ACT_TEST belongs by prefix with the MP_ACT_ block declared much earlier. It is not
        /// part of the neighbouring RM_ group.
        /// </summary>
        public static string MP_ACT_TEST
        {get{return "MP_ACT_TEST";}}

        //US Country  
        public static string TCU_NEW_YEARS_DAY
                {
                    // The TCU_ keys only name days. Nothing in this class works out when any of
                    // them falls, so date rules belong to the code that uses the key.
                    get { return "TCU_NEW_YEARS_DAY"; }
                }
        public static string TCU_EPIPHANY
        {get{return "TCU_EPIPHANY";}}
        public static string TCU_MARTIN_LUTHER_KING
                {
                    get { return "TCU_MARTIN_LUTHER_KING"; }
                }
        public static string TCU_GROUNDHOG_DAY
                {
                    get { return "TCU_GROUNDHOG_DAY"; }
                }
        public static string TCU_LINCOLNS_BIRTHDAY
        {
            get { return "TCU_LINCOLNS_BIRTHDAY"; }
        }
        public static string TCU_VALENTINE_DAY
        {get{return "TCU_VALENTINE_DAY";}}
        public static string TCU_PRESIDENTS_DAY
                {
                    get { return "TCU_PRESIDENTS_DAY"; }
                }
        public static string TCU_ST_PATRICKS_DAY
        {get{return "TCU_ST_PATRICKS_DAY";}}
        public static string TCU_GOOD_FRIDAY
        {get{return "TCU_GOOD_FRIDAY";}}
        public static string TCU_EASTER_SUNDAY
        {get{return "TCU_EASTER_SUNDAY";}}
        public static string TCU_EASTER_MONDAY
                {
                    get { return "TCU_EASTER_MONDAY"; }
                }
        public static string TCU_MAY_DAY
        {
            get { return "TCU_MAY_DAY"; }
        }
        public static string TCU_MAY_BANKHOLIDAY
                {
                    get { return "TCU_MAY_BANKHOLIDAY"; }
                }
        public static string TCU_MOTHERS_DAY
        {get{return "TCU_MOTHERS_DAY";}}
        public static string TCU_ASCENSION_DAY
        {get{return "TCU_ASCENSION_DAY";}}
        public static string TCU_SPRING_BANKHOLIDAY
                {
                    get { return "TCU_SPRING_BANKHOLIDAY"; }
                }
        public static string TCU_MEMORIAL_DAY
                {
                    get { return "TCU_MEMORIAL_DAY"; }
                }
        public static string TCU_WHITSUNDAY
        {get{return "TCU_WHITSUNDAY";}}
        public static string TCU_WHITMONDAY
        {get{return "TCU_WHITMONDAY";}}
        public static string TCU_CORPUS_CHRISTI
                {
                    get { return "TCU_CORPUS_CHRISTI"; }
                }
        public static string TCU_US_FLAG_DAY
        {
            get { return "TCU_US_FLAG_DAY"; }
        }
        public static string TCU_FATHERS_DAY
                {
                    get { return "TCU_FATHERS_DAY"; }
                }
        public static string TCU_US_INDEPENDENCE_DAY
                {
                    get { return "TCU_US_INDEPENDENCE_DAY"; }
                }
        public static string TCU_BATTLE_OF_BOYNE
        {get{return "TCU_BATTLE_OF_BOYNE";}}
        public static string TCU_ASSUMPTION_DAY
                {
                    get { return "TCU_ASSUMPTION_DAY"; }
                }
        public static string TCU_LATE_SUMMER_HOLIDAY
                {
                    get { return "TCU_LATE_SUMMER_HOLIDAY"; }
                }
        public static string TCU_US_LABOUR_DAY
        {
            get { return "TCU_US_LABOUR_DAY"; }
        }
        public static string TCU_GERMAN_UNITY
        {get{return "TCU_GERMAN_UNITY";}}
        public static string TCU_COLUMBUS_DAY
        {get{return "TCU_COLUMBUS_DAY";}}
        public static string TCU_HALLOWEEN
        {get{return "TCU_HALLOWEEN";}}
        public static string TCU_ALL_SAINTS
                {
                    get { return "TCU_ALL_SAINTS"; }
                }
        public static string TCU_ELECTION_DAY
                {
                    get { return "TCU_ELECTION_DAY"; }
                }
        public static string TCU_REMEMBRANCE_DAY
                {
                    get { return "TCU_REMEMBRANCE_DAY"; }
                }
        public static string TCU_VETERANS_DAY
                {
                    get { return "TCU_VETERANS_DAY"; }
                }
        public static string TCU_DAY_OF_PRAYER
        {get{return "TCU_DAY_OF_PRAYER";}}
        public static string TCU_US_THANKSGIVING
                {
                    // The returned text ends in "_DAY" and the property name does not, so stored
                    // data holds "TCU_US_THANKSGIVING_DAY". Comparing with the property name
                    // written as text would not match. It also differs from TCU_CAN_THANKSGIVING.
                    get { return "TCU_US_THANKSGIVING_DAY"; }
                }
        public static string TCU_CHRISTMAS_EVE
        {get{return "TCU_CHRISMAS_EVE";}}
        public static string TCU_CHRISTMAS_DAY
        {get{return "TCU_CHRISMAS_DAY";}}
        public static string TCU_BOXING_DAY
        {get{return "TCU_BOXING_DAY";}}
        public static string TCU_NEW_YEARS_EVE
                {
                    get { return "TCU_NEW_YEARS_EVE"; }
                }

        //CAN Country
        public static string TCU_BRITISH_COLUMBIA_DAY
                {
                    // The Canadian keys share the TCU_ prefix with the US and European ones. The
                    // prefix alone does not tell which country list a key belongs to.
                    get { return "TCU_BRITISH_COLUMBIA_DAY"; }
                }
        public static string TCU_CANADA_DAY
        {get{return "TCU_CANADA_DAY";}}
        public static string TCU_DISCOVERY_DAY
                {
                    get { return "TCU_DISCOVERY_DAY"; }
                }
        public static string TCU_FAMILY_DAY
        {
            get { return "TCU_FAMILY_DAY"; }
        }
        public static string TCU_FIRST_MON_IN_AUG
                {
                    get { return "TCU_FIRST_MON_IN_AUG"; }
                }
        public static string TCU_MEMORIAL_DAY_NEWF
                {
                    get { return "TCU_MEMORIAL_DAY_NEWF"; }
                }
        public static string TCU_NEW_BRUNSWICK_DAY
                {
                    get { return "TCU_NEW_BRUNSWICK_DAY"; }
                }
        public static string TCU_QUEBEC_NATIONAL_DAY
                {
                    get { return "TCU_QUEBEC_NATIONAL_DAY"; }
                }
        public static string TCU_ST_JEAN_BAPTISTE
                {
                    get { return "TCU_ST_JEAN_BAPTISTE"; }
                }
        public static string TCU_SASKATCHEWAN_DAY
                {
                    get { return "TCU_SASKATCHEWAN_DAY"; }
                }
        public static string TCU_CAN_THANKSGIVING
                {
                    get { return "TCU_CAN_THANKSGIVING"; }
                }
        public static string TCU_VICTORIA_DAY
        {get{return "TCU_VICTORIA_DAY";}}

        //European Contries
        public static string TCU_ARMISTICE_DAY
                {
                    // TCU_ARMISTICE_DAY, TCU_REMEMBRANCE_DAY, TCU_VETERANS_DAY and TCU_VICTORY_DAY
                    // are four separate keys. None is treated here as an alias of another.
                    get { return "TCU_ARMISTICE_DAY"; }
                }
        public static string TCU_FR_NATIONAL_DAY
                {
                    get { return "TCU_FR_NATIONAL_DAY"; }
                }
        public static string TCU_QUINQUAGESIMA
                {
                    get { return "TCU_QUINQUAGESIMA"; }
                }
        public static string TCU_VICTORY_DAY
        {get{return "TCU_VICTORY_DAY";}}

        //Weekdays
        public static string WD_MONDAY
        {get{return "WD_MONDAY";}}
        /// <summary>
        /// The weekday keys do not equal DayOfWeek.ToString() output, which is "Monday" for
        /// DayOfWeek.Monday. The key is "WD_" plus its upper-case form, so "WD_" +
        /// DayOfWeek.Monday.ToString().ToUpperInvariant() yields "WD_MONDAY".
        /// </summary>
        public static string WD_TUESDAY
        {get{return "WD_TUESDAY";}}
        public static string WD_WEDNESDAY
                {
                    get { return "WD_WEDNESDAY"; }
                }
        public static string WD_THURSDAY
        {get{return "WD_THURSDAY";}}
        public static string WD_FRIDAY
        {get{return "WD_FRIDAY";}}
        public static string WD_SATURDAY
        {get{return "WD_SATURDAY";}}
        public static string WD_SUNDAY
        {get{return "WD_SUNDAY";}}

        /// <summary>
        /// ALARM MODE
        /// </summary>
        public static string MP_ACM_NONE
                {
                    // MP_ACM_NONE sits apart from the earlier MP_ACM_ block and from the entries
                    // after it. A complete list of alarm modes has to gather from three places in
                    // the class.
                    get { return "MP_ACM_NONE"; }
                }

        // Format
        public static string FMT_SIA110
        {get{return "FMT_SIA110";}}
        /// <summary>
        /// The FMT_ keys are format names only. Nothing here encodes or decodes data in any of
        /// these formats.
        /// </summary>
        public static string FMT_SIA300
        {get{return "FMT_SIA300";}}
        public static string FMT_MODEM3A
                {
                    get { return "FMT_MODEM3A"; }
                }
        public static string FMT_CID
        {get{return "FMT_CID";}}
        public static string FMT_MODE4
                {
                    get { return "FMT_MODE4"; }
                }
        public static string FMT_ASCII
        {get{return "FMT_ASCII";}}
        /// <summary>
        /// Although it sits among the format keys, DM_BOTH belongs by prefix with DM_CURRENT and
        /// DM_VOLTAGE.
        /// </summary>
        public static string DM_BOTH
        {get{return "DM_BOTH";}}

        //LedPanelMode
        public static string LP_NONE
        {get{return "LP_NONE";}}
        public static string LP_BLINK
        {get{return "LP_BLINK";}}
        public static string LP_STEADY
                {
                    get { return "LP_STEADY"; }
                }
        /// <summary>
        /// Each NO_STANDBY key equals its base key plus "_NO_STANDBY". LP_BLINK + "_NO_STANDBY"
        /// gives "LP_BLINK_NO_STANDBY", and the same holds for LP_NONE and LP_STEADY.
        /// </summary>
        public static string LP_NONE_NO_STANDBY
                {
                    get { return "LP_NONE_NO_STANDBY"; }
                }
        public static string LP_BLINK_NO_STANDBY
                {
                    get { return "LP_BLINK_NO_STANDBY"; }
                }
        public static string LP_STEADY_NO_STANDBY
                {
                    get { return "LP_STEADY_NO_STANDBY"; }
                }

        //Optic Sensor typ general sensitivity
        public static string OSEN_1
        {get { return "OSEN_1"; }}
        /// <summary>
        /// OSEN_1 to OSEN_5 follow "OSEN_" + n for n from 1 to 5, and OSEN_DISABLE is a sixth
        /// option with no number. Code that parses the suffix must handle it separately, since
        /// int.Parse("DISABLE") throws FormatException.
        /// </summary>
        public static string OSEN_2
        {get{return "OSEN_2";}}
        public static string OSEN_3
        {get{return "OSEN_3";}}
        public static string OSEN_4
                {
                    get { return "OSEN_4"; }
                }
        public static string OSEN_5
                {
                    get { return "OSEN_5"; }
                }
        public static string OSEN_DISABLE
                {
                    get { return "OSEN_DISABLE"; }
                }

        //US Sensor Temperatur Sensor-Trip point Siagal Sensor type
        public static string USTSEN_135F
        {get {return "USTSEN_135F";}}
        /// <summary>
        /// Each trip-point key carries its number only as text. Turning "USTSEN_135F" into 135
        /// means stripping the prefix and suffix in the caller, and USTSEN_DISABLE has no number at
        /// all.
        /// </summary>
        public static string USTSEN_135FROR
                {
                    get { return "USTSEN_135FROR"; }
                }
        public static string USTSEN_145F
        {get{return "USTSEN_145F";}}
        public static string USTSEN_145FROR
                {
                    get { return "USTSEN_145FROR"; }
                }
        public static string USTSEN_155F
        {get{return "USTSEN_155F";}}
        public static string USTSEN_155FROR
                {
                    get { return "USTSEN_155FROR"; }
                }
        public static string USTSEN_165F
        {get{return "USTSEN_165F";}}
        public static string USTSEN_165FRO
                {
                    get { return "USTSEN_165FRO"; }
                }
        public static string USTSEN_175F
        {get{return "USTSEN_175F";}}
        public static string USTSEN_175FROR
                {
                    get { return "USTSEN_175FROR"; }
                }
        public static string USTSEN_185F
        {get{return "USTSEN_185F";}}
        public static string USTSEN_185FROR
                {
                    get { return "USTSEN_185FROR"; }
                }
        public static string USTSEN_195F
        {get{return "USTSEN_195F";}}
        public static string USTSEN_195FROR
                {
                    get { return "USTSEN_195FROR"; }
                }
        public static string USTSEN_DISABLE
                {
                    get { return "USTSEN_DISABLE"; }
                }

        //Cursor Keys OREDERED BY:
        public static string F0
        {get { return "F0"; }}
        /// <summary>
        /// Thirteen keys, F0 to F12, follow "F" + n, so n = 5 gives "F5". "F1" is a prefix of
        /// "F10", "F11" and "F12", so only exact comparison tells key 1 from those three.
        /// </summary>
        public static string F1
        {get{return "F1";}}
        public static string F2
        {get{return "F2";}}
        public static string F3
        {get{return "F3";}}
        public static string F4
        {get{return "F4";}}
        public static string F5
        {get{return "F5";}}
        public static string F6
        {get{return "F6";}}
        public static string F7
        {get{return "F7";}}
        public static string F8
        {get{return "F8";}}
        public static string F9
        {get{return "F9";}}
        public static string F10
        {get{return "F10";}}
        public static string F11
        {get{return "F11";}}
        public static string F12
        {get{return "F12";}}

        //Months
        public static string January
        {get{return "January";}}
        /// <summary>
        /// The month values are the English names used by the invariant culture, so
        /// DateTimeFormatInfo.InvariantInfo.GetMonthName(2) returns "February", which equals this
        /// value. A localized month name does not match.
        /// </summary>
        public static string February
        {get{return "February";}}
        public static string March
        {get{return "March";}}
        public static string April
        {get{return "April";}}
        public static string May
        {get{return "May";}}
        public static string June
        {get{return "June";}}
        public static string July
        {get{return "July";}}
        public static string August
                {
                    get { return "August"; }
                }
        public static string September
        {get{return "September";}}
        public static string October
                {
                    get { return "October"; }
                }
        public static string November
                {
                    get { return "November"; }
                }
        public static string December
        {get{return "December";}}

        //For parsing the Triggers
        // This string describing the action when the 
        //Event with a Trigger is happened: 
        // Describes the State/....
        public static string TRIGGER_STATE
        {get{return "TRIGGER_STATE";}}
        /// <summary>
        /// The TRIGGER_ and CONDITION_ keys are separate texts. TRIGGER_COUNTER never equals
        /// CONDITION_COUNTER, so parsing has to check each form.
        /// </summary>
        public static string TRIGGER_COUNTER
        {get{return "TRIGGER_COUNTER";}}
        public static string TRIGGER_ADMIN
                {
                    get { return "TRIGGER_ADMIN"; }
                }
        public static string TRIGGER_USER
        {get{return "TRIGGER_USER";}}
        public static string CONDITION_COUNTER
                {
                    get { return "CONDITION_COUNTER"; }
                }
        /// <summary>
        /// Returns "MP_SI_SUPERIOR", not "CONDITION_STATE", so a trigger text holding the
        /// property's own name will not match. The value shares its MP_SI_ prefix with
        /// MP_SI_HISTORY.
        /// </summary>
        public static string CONDITION_STATE
        {get{return "MP_SI_SUPERIOR";}}

        /// <summary>
        /// These three return digits as text, not numbers. A caller doing arithmetic must parse
        /// them, for example int.Parse(NUM240) gives 240. As strings they compare by character, so
        /// in ordinal order "80" sorts after "240".
        /// </summary>
        public static string NUM15
                {
                    get { return "15"; }
                }
        public static string NUM80
        {get{return "80";}}
        public static string NUM240
        {get{return "240";}}

        /// <summary>
        /// MP_CMD_LOGIN and MP_CMD_LOGOFF belong by prefix with the command region far above. Code
        /// that lists commands from that region alone omits them.
        /// </summary>
        public static string MP_CMD_LOGIN
        {get{return "MP_CMD_LOGIN";}}
        public static string MP_CMD_LOGOFF
                {
                    get { return "MP_CMD_LOGOFF"; }
                }
        /// <summary>
        /// These four MSEN_ keys extend the group that starts much earlier. They share its prefix,
        /// so prefix matching on "MSEN_" returns all of them.
        /// </summary>
        public static string MSEN_OPTICAL_ONLY
        {get{return "MSEN_OPTICAL_ONLY";}}
        public static string MSEN_TDIFF_ONLY
        {get{return "MSEN_TDIFF_ONLY";}}
        public static string MSEN_TMAX_ONLY
        {get{return "MSEN_TMAX_ONLY";}}
        public static string MSEN_OPTIC_CHEMICAL
                {
                    get { return "MSEN_OPTIC_CHEMICAL"; }
                }

        //exception base !
        public static string MP_ACM_SWE_ALARM
                {
                    // The MP_ACM_ keys from here to MP_ACM_NL_ALARM are plain texts like the
                    // earlier alarm-mode keys. Nothing here gives them different handling.
                    get { return "MP_ACM_SWE_ALARM"; }
                }

        //exception base !
        public static string MP_ACM_GB_BS5839_2
                {
                    // MP_ACM_GB_BS5839_2, MP_ACM_GB_BS5839_1 and MP_ACM_BS5839EVACUATE are three
                    // distinct strings. Only the exact text tells which mode is stored.
                    get { return "MP_ACM_GB_BS5839_2"; }
                }
        public static string MP_ACM_FR_ALARM
        {get{return "MP_ACM_FR_ALARM";}}
        public static string MP_ACM_INTERMITTENT
        {get{return "MP_ACM_INTERMITTENT";}}

        //exception base !
        public static string MP_ACM_PULS_1
                {
                    get { return "MP_ACM_PULS_1"; }
                }

        //exception base !
        public static string MP_ACM_PULS_USA_1
                {
                    get { return "MP_ACM_PULS_USA_1"; }
                }

        //exception base !
        public static string MP_ACM_PULS_USA_2
                {
                    get { return "MP_ACM_PULS_USA_2"; }
                }

        //exception base !
        public static string MP_ACM_DE_DIN
                {
                    get { return "MP_ACM_DE_DIN"; }
                }

        //exception base !
        public static string MP_ACM_GB_BS5839_1
                {
                    get { return "MP_ACM_GB_BS5839_1"; }
                }

        //exception base !
        public static string MP_ACM_AUS_AS2220
                {
                    get { return "MP_ACM_AUS_AS2220"; }
                }

        //exception base !
        public static string MP_ACM_NL_ALARM
                {
                    get { return "MP_ACM_NL_ALARM"; }
                }
        /// <summary>
        /// MP_ACT_HEAT_ON and MP_ACT_HEAT_OFF are separate from OOT_ON/OOT_OFF and MP_ET_HEAT. A
        /// heat value matches only its own key.
        /// </summary>
        public static string MP_ACT_HEAT_ON
        {get{return "MP_ACT_HEAT_ON";}}
        public static string MP_ACT_HEAT_OFF
        {get{return "MP_ACT_HEAT_OFF";}}

        ///<summary>
        /// Siren-Sounder Control Mode
        ///</summary>
        public static string TONE
        {get{return "TONE";}}
        /// <summary>
        /// TONE and PULSE have no prefix and differ from DM_TONE and DM_PULSE. A stored "PULSE"
        /// matches only this property.
        /// </summary>
        public static string PULSE
        {get{return "PULSE";}}
        /// <summary>
        /// MP_ST_RAS is the only MP_ST_ key here, so nothing groups it with other values of that
        /// prefix.
        /// </summary>
        public static string MP_ST_RAS
        {
            get { return "MP_ST_RAS"; }
        }
        /// <summary>
        /// Resource ids of the "not connected" texts of the city tie and RS232 connection combos.
        /// </summary>
        public const int NotConnectedCityResourceID = 94610;
        /// <summary>
        /// Unlike the properties above, these are const fields. Their numbers are copied into every
        /// assembly that uses them at compile time, so changing one requires rebuilding those
        /// callers, and they can appear in switch case labels, which the string properties cannot.
        /// </summary>
        public const int DoNotTransmitResourceID = 94611;
        /// <summary>
        /// The three ids are consecutive, 94610 to 94612. Nothing here checks that a resource with
        /// any of these ids exists.
        /// </summary>
        public const int NoConnectionResourceID = 94612;
    }
}
