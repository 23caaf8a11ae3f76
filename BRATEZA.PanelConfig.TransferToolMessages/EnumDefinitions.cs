namespace BRATEZA.PanelConfig.TransferToolMessages
{
    public enum MessageProcessorCompletionStatus : byte
    {
        SUCCESSFULLY_COMPLETED = 0,
        SUCCESSFULLY_COMPLETED_WITH_WARNING = 1,
        UNSUCESSFULL_WITH_ERRORS = 2,
        Fatal = 3,
    }
	public enum TransferToolInterfaceMessageIDs : byte
	{
		ConnectREQ = (byte)MessageTypes.Connect
	}
	/// <summary>
	/// Reply statuses: a final OK, and the interim status the TransferTool sends while it is still
	/// working (CMR_IN_PROGRESS).
	/// </summary>
	public enum HeaderStatus : byte
	{
		STATUS_OK = (byte)StatusTypeEnums.CMR_OK,
		STATUS_LUCA_CAN = (byte)StatusTypeEnums.CMR_IN_PROGRESS
	}
	public enum EErrorMessageID : byte
	{
		MESSAGE_SUCCESS = (byte)StatusTypeEnums.CMR_OK,
		MESSAGE_UNEXPECTED_ERROR = (byte)StatusTypeEnums.CMR_LUCA_ERROR,
		MESSAGE_UNDEFINED_STATUS = 0xFC
	}
	/// <summary>
	/// Resource numbers of the message names and of the node properties the replies fill in.
	/// </summary>
	public enum ResourceIdentifiers
	{
		InitMessageResourceID = 10329,
		GetTopologyMsgsResourceID = 10345,
		GetModulelistMsgsResourceID = 10346,
		GetModulePassportID = 10347,
		GetTopologyMsgsDataTableName = 10358,
		GetTopologyMsgsPanelIDColumn = 10359,
		GetTopologyMsgsNetIDColumn = 10360,
		PanelID = 20005,
		SlotNumber = 20008,
		CanID = 20009
	}
	/// <summary>
	/// Values follow on from Init = 0, so inserting a member shifts every later code; AbortCommand
	/// is pinned to 26.
	/// </summary>
	public enum MessageTypes : byte
	{
		Init = 0,
		Connect,
		Disconnect,
		Login,
		Logout,
		GetTopology,
		GetModuleList,
		GetModulePassport,
		GetConfigInfo,
		UploadConfig,
		DownloadConfig,
		Reboot,
		SwitchConfig,
		GetSerialNumber,
		StartAutodetection,
		CancelAutodetection,
		InitFK100,
		AddDOW1171,
		ExchangeDOW1171,
		RequestRTData,
		RTData,
		AbortCallback,
		DownloadFirmware,
		SwitchFirmware,
		GetFirmwareInfo,
		AbortCommand = 26
	};
	/// <summary>
	/// Order matters: codes run from 0 upward and must match the numbers used by the transfer
	/// service.
	/// </summary>
	public enum StatusTypeEnums : byte
	{
		CMR_OK,										/* no error */
		CMR_PROTVER_NOT_SUPPORTED,  /* protocol version not supported */
		CMR_TEMPPATH_INVALID,				/* directory for temp storage invalid */
		CMR_LOST_MESSAGE,						/* message lost, messageserver empty */
		CMR_ERROR,									/* receiving TT got nonspecific error code from FK100 */
		CMR_IN_PROGRESS,						/* still working on request */
		CMR_LUCA_ERROR,							/* received a error number from LUCA */
		CMR_OK_STAY_CONNECTED,			/* no error, but dont close connection automatically */
		CMR_OPERATOR_UNKNOWN,				/* invalid operator specified */
		CMR_AUTH_FAILED,						/* operator not authorized to perform task */
		CMR_PANEL_UNKNOWN,					/* panel not able to login operator */
		CMR_HANDLE_INVALID,					/* handle invalid, login first */
		CMR_MODULE_NUMBER_INVALID,	/* invalid module number specified */
		CMR_FILE_ERROR,							/* error while accessing a file */
		CMR_ALREADY_CONNECTED,			/* we are already connected */
		CMR_NOT_CONNECTED,					/* we are not connected */
		CMR_ALREADY_INIT,						/* we are already initialized */
		CMR_NOT_INT,								/* we are not initialized */
		CMR_FORMAT_ERROR,						/* got a garbled message */
		CMR_ALREADY_LOGIN,					/* user is already logged in (not 50 user limit) */
		CMR_SERVICE_ERROR,					/* could not start receiving thread in TT */
		CMR_CFG_MANAGER_VERSION,		/* invalid configuration data version */
		CMR_CRC_ERROR,							/* configuration CRC error */
		CMR_WRONG_FILE_VERSION,			/* the configuration file designs are not compatible with panel */
		CMR_OUT_OF_RAM,							/* insufficient memory in RAM */
		CMR_OUT_OF_FLASH,						/* insufficient memory in FLASH */
		CMR_BLOCKSIZE_ERROR,				/* block size not hold from write */
		CMR_PROTOCOL_ERROR,					/* protocol error during transfer */
		CMR_CALLBACK_NOT_ALLOWED,		/* project config does not allow callback */
		CMR_ALREADY_RUNNING,				/* command has already been started */
		CMR_TIMEOUT,								/* timeout receiving QS/CS/ST or other message */
		CMR_PHYSICAL_ADDRESS_INVALID,/* invalid physical address in a command QS/CS */
		CMR_CALLBACK_IN_PROGRESS,		/* there is a call in progress */
		CMR_CALLBACK_NOT_IN_PROGRESS,/* there is not a call in progress */
		CMR_NO_PERMISSION,					/* do not have permission to send command to panel */
		CMR_NO_HANDLER,							/* do not have a handler */
		CMR_LSN_ERROR,							/* Logical serial number error */
		CMR_FIRMWARE_VERSION_INVALID, /*firmware version mismatch*/
		CMR_FIRMWARE_MAGIC_INVALID, /* firmware Magic  Number mismatch*/
        CMR_FIRMWARE_CRC_ERROR, /* crc error of firmware*/
		CMR_OUT_OF_HANDLES,					/* TRANSFER_TOOL ran out of handles */
		CMR_NO_NETWORK,							/* The message has been sent on IP. 
												   IP does not know the network index for the panel */
		CMR_CALLBACK_INVALID,					/*  Callback codes are no longer valid  Status codes on the panel switched to old values*/
		/// <summary>
		/// Sentinels kept at the top of the byte range so they never collide with real status
		/// codes.
		/// </summary>
		NOT_A_REPLY = 255,			/* 255=must be the highest value  received but not answered */
		NOT_AN_ERROR = 254			/* 254
													   must be the second highest value: received but not answered,
													 TT has sent an LSN=0 QS */
	};
	public enum AutodetectionModuleErrors : byte
	{
		/* for each module after the last module */
		NO_ERROR_AT_OR_AFTER_THE_CONNECTOR = 0,
		SHORT_CIRCUIT_AFTER_SWITCHING_ON_THIS_CONNECTOR = 1,
		INVALID_ROTARY_OR_BINARY_ADDRESS_IN_TTAP_MODE = 3,
		/* for each module in classic mode in the last 9 connectors after 9 modules */
		TOO_MANY_ELEMENTS_CONNECTED_TO_CLASSIC_OR_NEOCLASSIC_BUS = 4,
		/* after each expansion module */
		ERROR_AT_OR_AFTER_THIS_CONNECTOR = 5,
	};
	public enum AutodetectionEltErrors : byte
	{
		NO_ERROR_AT_OR_AFTER_THE_ELEMENT = 0,
		SHORT_CIRCUIT_AFTER_SWITCHING_FETS_TO_THE_NEXT_ELEMENT = 1,
		ROTARY_OR_BINARY_ADDRESS_ASSIGNED_DOUBLY = 2,
	};
}
