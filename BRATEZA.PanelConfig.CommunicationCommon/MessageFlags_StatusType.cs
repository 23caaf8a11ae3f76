namespace BRATEZA.PanelConfig.CommunicationCommon
{
	#region using directives

	#endregion

	/// <summary>
	/// Constants for the Byte-MessageFlags object within a message
	/// </summary>
	public enum MessageFlagsRelated : byte
	{
		/// <summary>
		/// is meant to be used within the function name:
		/// "SetReplyMessageType".
		/// </summary>
		Reply = 0x80,

		/// <summary>
		/// is meant to be used within the function name:
		/// "SetContinueFlag".
		/// </summary>
		Continue = 0x80,
	}

	/// <summary>
	/// These constants are the ones that should be used
	/// </summary>
	public enum MaskValues_ReplyType : byte
	{
		/// <summary>
		/// The Mask value -- 
		/// is meant to be used within the function name:
		/// "GetReplyMessageType".
		/// </summary>
		GetReplyType = 0x80,

		/// <summary>
		/// These constants are the ones that should be used.
		/// The Mask value is done internally -- ||.
		/// is meant to be used within the function name:
		///  "SetReplyMessageType".
		/// </summary>
		SetReply = 0x80,

		/// <summary>
		/// These constants are the ones that should be used.
		/// The Mask value is done internally -- &amp;.
		/// Most useful for requests, and not replies. 
		/// Replies should use SetContinueFlag, with the value false 
		/// (last in a serie of response messages).
		/// is meant to be used within the function name:
		///  "SetReplyMessageType".
		/// </summary>
		ResetReply = 0x7f, //Cannot be used as a reply Set.
	}

	/// <summary>
	/// These constants are the ones that should be used
	/// </summary>
	public enum MaskValues_ContinueFlag : byte
	{
		/// <summary>
		/// Same info as above. 
		/// </summary>
		GetContinueFlag = 0x80,
		/// <summary>
		/// Same info as above. The Mask value -- ||.
		/// </summary>
		SetContinueFlag = 0x80, //Cannot be used a request Set.

		/// <summary>
		/// Same info as above. The Mask value -- &amp;.
		/// </summary>
		ResetContinueFlag = 0x7f,
	}

	/// <summary>
	/// Mask that keeps the low seven bits of the status byte, dropping the top bit used for the
	/// reply and continue flags.
	/// </summary>
	public enum MaskValues_StatusType : byte
	{
		/// <summary>
		/// same thing as above
		/// </summary>
		GetStatusType = 0x7f,
	}

	/// <summary>
	/// Please get the right enum. They are all 1 byte long.
	/// </summary>
	public enum StatusTypeEnums : byte
	{
		/// <summary>
		/// Uses all eight bits, so it cannot come out of a byte masked with GetStatusType, which
		/// never exceeds 0x7f.
		/// </summary>
		NOT_A_REPLY = 0xff,

		/// <summary>
		/// Also above 0x7f, so it never equals a status value masked from a received byte.
		/// </summary>
		NOT_AN_ERROR = 0xfe,
	}
}
