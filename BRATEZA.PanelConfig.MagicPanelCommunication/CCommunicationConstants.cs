namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Transfer tool message ids; each value is also the key of the message processor
	/// (TransferToolMessages.MessageTypes).
	/// </summary>
	public enum TransferToolMsgIds : byte
	{
		Connect = 1,
		Disconnect = 2,
		LoginMessage = 3,
		Logout = 4,
		GetPanelConfigurationInformation = 8,
		Reboot = 11,
		SwitchPanelConfiguration = 12,
		ProgramFK100Config = 16,
		ProgramFK100Prog = 17,
		IdleModeOn = 18,
		SwitchDeviceFirmware = 23,
		GetDeviceFirmwareVer = 24,
		AbortMessage = 26
	}

	/// <summary>
	/// Login failures after which a new passcode is asked for.
	/// </summary>
	public enum TransferToolErrorCodes : byte
	{
		PasscodeInvalid = (byte)TransferToolMessages.StatusTypeEnums.CMR_AUTH_FAILED,
		PasscodeLocked = (byte)TransferToolMessages.StatusTypeEnums.CMR_NO_PERMISSION
	}

	/// <summary>
	/// Progress bar steps: get info, switch.
	/// </summary>
	public enum SwitchConfigSteps
	{
		NoOfSteps = 2
	}

	/// <summary>
	/// Progress bar steps: reboot, logout, disconnect.
	/// </summary>
	public enum RebootProcessSteps
	{
		NoOfSteps = 3
	}

	/// <summary>
	/// Progress bar steps after a modem reboot: connect, login.
	/// </summary>
	public enum ReconnectForRebootingSteps
	{
		NoOfSteps = 2
	}

	/// <summary>
	/// Message types of the transformer tool (3, 4) and the transfer tool used by the
	/// download/upload dialog.
	/// </summary>
	public class MessageNames
	{
		public const byte TransformToBinary = 3;
		public const byte TransformToXML = 4;
		public const byte UpLoad = 9;
		public const byte DownLoad = 10;
		public const byte Reboot = 11;
		public const byte DownLoadFirmware = 22;
		public const byte Abort = 26;
	}

	public class CMessages
	{
		public const byte CONFIG_INFO_MESSAGE_TYPE = (byte)TransferToolMsgIds.GetPanelConfigurationInformation;
	}

	public class MPHMITotalComponents
	{
		/// <summary>
		/// Requests of CMagicPanelCommunicationHandler.SendMessageOfType; the protocol ones are the
		/// message processor keys.
		/// </summary>
		public class ModuleIdentificationMessageTypes
		{
			public const int GetModulePassport = 7;
			public const int BasicDataLSNAutoDetection = 14;
			public const int BasicAndExtendedDataLSNAutoDetection = 15;
			public const int FindModuleInField = 16;
			public const int IdentifyModuleInField = 17;
			public const int DOW1171Exchange = 18;
			public const int AutoDetection = 100;
			public const int AutoDetectionFIGI2Compatible = 101;
			public const int GetPassportAndPhysicalModuleSequence = 102;
			public const int OpenPanelModuleWebPage = 103;
			public const int SetModuleSequenceAccordingToPhysical = 104;
		}
	}

	/// <summary>
	/// Login ids of the panel's reserved remote and direct-connection users.
	/// </summary>
	public class CTransferToolUserNodeHelperClass
	{
		public const int DefaultIDUser = 1;
		public const int DefaultIDDirect = 2;
	}

	public class CGeneralDialogResourceNumbers
	{
		/// <summary>
		/// Property name of a user's passcode.
		/// </summary>
		public const int Passcode = 20094;
	}

	public class EStatusTypes
	{
		/// <summary>
		/// Disconnect refused: the panel stays connected.
		/// </summary>
		public const byte Rejected = (byte)TransferToolMessages.StatusTypeEnums.CMR_OK_STAY_CONNECTED;
	}
}
