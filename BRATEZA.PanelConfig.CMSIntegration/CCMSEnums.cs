/*
 * Gives the CMS link its message-type codes and a status-byte test in which every byte counts as
 * OK, so no reply byte is ever read as a continuation or an error.
 */
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	public class CCMSEnums : CEnums
	{
        /// <summary>
        /// The codes are cast to byte both to register each handler and to look it up again.
        /// </summary>
        public enum CMSMessageTypes
        {
            CMS_RPS_START_REQUEST = 48,
            CMS_RPS_STOP_REQUEST = 49,
            CMS_STATUS_REQUEST = 50,
            CMS_RPS_CONNECTION_MADE = 54,
            CMS_DISCONNECTION = 55,
            CMS_PANEL_RESET_REQUEST = 56
        }

		public CCMSEnums()
		{
		}
        public override bool IsOK(byte iByteInQuestion)
        {
            return true;
        }
        public override bool IsContinue(byte iByteInQuestion)
		{
            return false;
		}
        public override bool IsAllOK(byte iByteInQuestion)
        {
            if (IsOK(iByteInQuestion) || IsContinue(iByteInQuestion))
                return true;
            else
                return false;
        }
        public override bool IsError(byte iByteInQuestion)
        {
            return false;
        }
	}
}
