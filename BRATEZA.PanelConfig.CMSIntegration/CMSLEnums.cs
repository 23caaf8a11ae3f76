namespace BRATEZA.PanelConfig.CMSIntegration
{
	/// <summary>
	/// type codes indicating information types in the Status Message
	/// CR_LOGTEXT, 
	/// CR_CONFIG_DOWNLOADED,
	/// CR_CONFIG_UPLOADED, 
	/// CR_CONFIG_SWITCHED,
	/// CR_SOFTWARE_DOWNLOADED,
	/// CR_SOFTWARE_SWITCHED
	/// </summary>
	public enum CMSStatusLog : ushort 
	{
		CR_LOGTEXT,
		CR_CONFIG_DOWNLOADED,
		CR_CONFIG_UPLOADED, 
		CR_CONFIG_SWITCHED,
		CR_SOFTWARE_DOWNLOADED,
		CR_SOFTWARE_SWITCHED
	}
	/// <summary>
	/// messages sent by the panel
	/// RPSStart=0x30, 
	/// RPSStop, 
	/// RPSConnectionEstablished=0x36, 
	/// RPSDisonnect,
	/// RPSReboot,
	/// RPSStatusMessages=0x32
	/// </summary>
	public enum MessageTypes : byte
	{
		RPSStart=0x30, 
		/// <summary>
		/// Implicitly 0x31, the value after RPSStart.
		/// </summary>
		RPSStop, 
		RPSConnectionEstablished=0x36, 
		/// <summary>
		/// Implicitly 0x37 and 0x38 for RPSReboot, counting on from RPSConnectionEstablished.
		/// </summary>
		RPSDisonnect,
		RPSReboot,
		RPSStatusMessages=0x32
	}

	/// <summary>
	/// CR_OK, 
	/// CR_CONNECTED, 
	/// CR_DISCONNECTED, 
	/// NOT_A_REPLY, 
	/// NOT_AN_ERROR
	/// </summary>
	public enum StatusTypeEnums : byte
	{
		CR_OK = 0x00,
		CR_CONNECTED,
		/// <summary>
		/// This has the same value as CR_OK, so a 0x00 status matches both names.
		/// </summary>
		CR_DISCONNECTED = 0x00,
		NOT_A_REPLY = 0xFF,
		NOT_AN_ERROR = 0xFE
	}
}
