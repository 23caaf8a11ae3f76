using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Resource ids read by CBaseDialog and CDefaultDialog. SI number, sub address and SI type
    /// share their ids with the control names m_otxti_rr20005, m_otxti_rr20012 and the type 20010.
    /// mPanelNumDesg has the form "x;a,b,c".
    /// </summary>
    public class RsrcManager
    {
        public const int mPropSINumber          = 20005;
        public const int mPropSIType            = 20010;
        public const int mPropSubAdd            = 20012;
        public const int mBlock                 = 65101;
        public const int mBypass                = 65102;
        public const int mPropMultipleInput     = 65103;
        public const int mExtrnalSAC            = 65104;
        public const int mPanelNumDesg          = 65105;
        public const int mBlockSetMessageText   = 94601;
        public const int mBypassSetMessageText  = 94602;
    }

    /// <summary>
    /// Resource ids named after their numbers.
    /// </summary>
    public class CResourceStrings
    {
        public const int StrRR20091 = 20091;
        public const int StrRR20092 = 20092;
        public const int StrRR20093 = 20093;
        public const int StrRR40135 = 40135;
        public const int StrRR64563 = 64563;
        public const int StrRR68601 = 68601;
        public const int StrRR69403 = 69403;
        public const int StrRR89403 = 89403;
        public const int StrRR91008 = 91008;
        public const int StrRR91138 = 91138;
        public const int StrRR91152 = 91152;
    }

    /// <summary>
    /// Message texts of the compound state validation.
    /// </summary>
    public class ResourceStringValues
    {
        public const int InvalidValueForZero    = 94603;
        public const int MsgValidationSucceed   = 94604;
        public const int MsgValidationFailed    = 94605;
    }

    /// <summary>
    /// Enum list names of the channel administration combos; Direction is the list CActivationAdministrationCommonDailog
    /// fills its direction combo from.
    /// </summary>
    public enum EIds : uint
    {
        StatusAction    = 65106,
        Direction       = 91008
    }

    /// <summary>
    /// Properties of the channel administration node and of the channel it belongs to; action and
    /// channel/activity are bound to the combos m_ocmb_rr63823 and m_ocmb_rr63822.
    /// </summary>
    public enum EPanelConfigProperties : uint
    {
        eConnectedWith      = 20065,
        eChannelOrActivity  = 63822,
        eAction             = 63823
    }

    /// <summary>
    /// Property names of the city tie and RS232 connected dialogs.
    /// </summary>
    public enum CPropertyNames
    {
        ADDRESS             = 20005,
        RS232_PORT_ID       = 20065,
        CITYTIE             = 65107,
        AssignEachCityTie   = 65108
    }

    /// <summary>
    /// Control names of the channel administration dialog.
    /// </summary>
    public class CProjectInfoConstants
    {
        public const string rr63822 = "m_ocmb_rr63822";
        public const string rr63823 = "m_ocmb_rr63823";
    }

    /// <summary>
    /// Values of CEnvironmentClass.m_iPanelViewMode; the template mode is 3.
    /// </summary>
    public enum EPanelViewMode
    {
        EDIT_CONFIG_MODE        = 1,
        READ_ONLY_CONFIG_MODE   = 2
    }

    /// <summary>
    /// Error type of the configuration exceptions the set security dialog raises.
    /// </summary>
    public class CErrorInfo
    {
        public const ErrorType ERROR_TYPE_CRITICAL = ErrorType.Severe;
    }
}
