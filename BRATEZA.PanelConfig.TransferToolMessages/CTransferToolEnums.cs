/*
 * Maps the TransferTool protocol values onto the status checks of the CEnums base. MessageTypes
 * gives each message id a processor-style name, and ReplyType names the three reply statuses: 0
 * (CMR_OK), 5 (CMR_IN_PROGRESS) and 7 (CMR_OK_STAY_CONNECTED). IsOK accepts 0 and 7, IsContinue
 * accepts 5, and IsAllOK accepts any of the three. IsError always returns false, so every other
 * status, such as CMR_ERROR (4), counts as neither OK, continuing nor an error.
 */
using BRATEZA.PanelConfig.CommunicationCommon;
namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CTransferToolEnums : CEnums
	{
		/// <summary>
		/// The TransferTool message ids (EnumDefinitions.cs) under the names of the processors.
		/// </summary>
		public enum MessageTypes : byte
		{
			eInitSession = (byte)TransferToolMessages.MessageTypes.Init,
			eConnect = (byte)TransferToolMessages.MessageTypes.Connect,
			eDisconnect = (byte)TransferToolMessages.MessageTypes.Disconnect,
			eLogin = (byte)TransferToolMessages.MessageTypes.Login,
			eLogout = (byte)TransferToolMessages.MessageTypes.Logout,
			eGetXCHANGETopology = (byte)TransferToolMessages.MessageTypes.GetTopology,
			eGetXCHANGEModuleList = (byte)TransferToolMessages.MessageTypes.GetModuleList,
			eGetXCHANGEModulePassport = (byte)TransferToolMessages.MessageTypes.GetModulePassport,
			eGetConfigInfo = (byte)TransferToolMessages.MessageTypes.GetConfigInfo,
			eUpLoadConfig = (byte)TransferToolMessages.MessageTypes.UploadConfig,
			eDownloadConfig = (byte)TransferToolMessages.MessageTypes.DownloadConfig,
			eReboot = (byte)TransferToolMessages.MessageTypes.Reboot,
			eSwitchConfig = (byte)TransferToolMessages.MessageTypes.SwitchConfig,
			/// <summary>
			/// Names and ids differ in places: eTopologyReq carries StartAutodetection and
			/// eTopologyReqFTM carries CancelAutodetection, so the value is always the right-hand
			/// id.
			/// </summary>
			eTopologyReq = (byte)TransferToolMessages.MessageTypes.StartAutodetection,
			eTopologyReqFTM = (byte)TransferToolMessages.MessageTypes.CancelAutodetection,
			eFK100Login = (byte)TransferToolMessages.MessageTypes.InitFK100,
			/// <summary>
			/// eFK100End holds the AddDOW1171 id, not a separate end message.
			/// </summary>
			eFK100End = (byte)TransferToolMessages.MessageTypes.AddDOW1171,
			eXchangeDOW1171 = (byte)TransferToolMessages.MessageTypes.ExchangeDOW1171,
			eDownloadFirmware = (byte)TransferToolMessages.MessageTypes.DownloadFirmware,
			eSwitchFirmware = (byte)TransferToolMessages.MessageTypes.SwitchFirmware,
			eGetFirmware = (byte)TransferToolMessages.MessageTypes.GetFirmwareInfo,
			/// <summary>
			/// AbortCommand is 26, so no member here has the value 25.
			/// </summary>
			eAbortOperation = (byte)TransferToolMessages.MessageTypes.AbortCommand
		}

		/// <summary>
		/// Reply statuses: acknowledged (CMR_OK), interim reply (CMR_IN_PROGRESS) and last reply
		/// that keeps the link (CMR_OK_STAY_CONNECTED).
		/// </summary>
		public enum ReplyType : byte
		{
			eAcknowledge = (byte)StatusTypeEnums.CMR_OK,
			eReply = (byte)StatusTypeEnums.CMR_IN_PROGRESS,
			eReplyEnd = (byte)StatusTypeEnums.CMR_OK_STAY_CONNECTED
		}

		public CTransferToolEnums()
		{
		}

		/// <summary>
		/// Example: 0 and 7 return true; 5 (in progress) and 4 (CMR_ERROR) return false.
		/// </summary>
		public override bool IsOK(byte iByteInQuestion)
		{
			if (iByteInQuestion == (byte)StatusTypeEnums.CMR_OK ||
				iByteInQuestion == (byte)StatusTypeEnums.CMR_OK_STAY_CONNECTED)
			{
				return true;
			}
			return false;
		}
		public override bool IsContinue(byte iByteInQuestion)
		{
			if (iByteInQuestion == (byte)StatusTypeEnums.CMR_IN_PROGRESS)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True exactly for 0, 5 and 7.
		/// </summary>
		public override bool IsAllOK(byte iByteInQuestion)
		{
			if (this.IsOK(iByteInQuestion) ||
				this.IsContinue(iByteInQuestion))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Returns false for every byte, including error statuses such as CMR_ERROR or
		/// CMR_LUCA_ERROR.
		/// </summary>
		public override bool IsError(byte iByteInQuestion)
		{
			return false;
		}
	}
}
