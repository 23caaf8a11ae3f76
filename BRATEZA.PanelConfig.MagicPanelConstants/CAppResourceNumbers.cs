namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Resource ids of texts and property names the connect dialog reads, and the user numbers of
    /// the panel's reserved remote and direct-connection users (their login ids).
    /// </summary>
    public class CAppResourceNumbers
    {
        /// <summary>
        /// Property holding a node's number (the SI number), for users the user number.
        /// </summary>
        public const int ppe_PropertyPresentationInformationSI = 20005;
        public const int AddMagicPanelUser = ppe_PropertyPresentationInformationSI;
        public const int AddMagicPanelUserRemote = 1;
        public const int AddMagicPanelUserDirectConnect = 2;
        public const int ppe_Dialupnumber = 94020;
        public const int ppe_Dialupnumber1 = 94021;
        public const int ppe_Dialupnumber2 = 94022;
        public const int CALLBACK_MODE_PROGRESS = 94023;
        public const int CONNECTION_TIMED_OUT = 94024;
        public const int PORT_CANT_BE_OPENED = 94025;
        public const int ERROR_OCCURRED_IN_CONNECT_TO_PANEL = 94026;
        public const int MACHINE_CONFIGURATION_SAVED = 94027;
    }
}
