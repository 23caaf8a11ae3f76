using System;
using System.IO;
using System.Resources;
using System.Globalization;

namespace MPTerminal
{
	/// <summary>
	/// This class handles responsibilities of decoding and encoding BrateZa messages
	/// for the BrateZa cellular module SSMP
	/// </summary>
	internal class BrateZaCoder
	{
		/// <summary>
		/// Values are the status byte sent by the module with its high bit cleared, so only 0 to
		/// 127 are decoded. CMR_NOT_A_REPLY is never read from a message.
		/// </summary>
		public enum StatusTypeEnums : byte
		{
			CMR_OK = 0,
			CMR_PROTVER_NOT_SUPPORTED = 1,
			CMR_TEMPPATH_INVALID = 2,
			CMR_LOST_MESSAGE = 3,
			CMR_ERROR = 4,
			CMR_IN_PROGRESS = 5,
			CMR_LUCA_ERROR = 6,
			CMR_OK_STAY_CONNECTED = 7,
			CMR_OPERATOR_UNKNOWN = 8,
			CMR_AUTH_FAILED = 9,
			CMR_PANEL_UNKNOWN = 10,
			CMR_HANDLE_INVALID = 11,
			CMR_MODULE_NUMBER_INVALID = 12,
			CMR_FILE_ERROR = 13,
			CMR_ALREADY_CONNECTED = 14,
			CMR_NOT_CONNECTED = 15,
			CMR_ALREADY_INIT = 16,
			CMR_NOT_INT = 17,
			CMR_FORMAT_ERROR = 18,
			CMR_ALREADY_LOGIN = 19,
			CMR_SERVICE_ERROR = 20,
			CMR_DL_VERSION_ERROR = 21,
			CMR_DL_CRC_ERROR = 22,
			CMR_CALLBACK_NOT_ALLOWED = 23,
			CMR_LOOP_NUMBER_INVALID = 24,
			CMR_NO_AUTODETECTION = 25,
			CMR_PHYSICAL_ADR_INVALID = 26,

			// not actual status returned from module, but can be useful in code
			CMR_NOT_A_REPLY = 255
		}
		
		// Magic Sequence:
		protected static byte[] MagicSequence = new byte[]{ 0x29, 0x06, 0x19, 0x70 };
		
		// const values
		public const byte ContinuousFlag = 0x80;
		/// <summary>
		/// ReplyFlag marks the message type byte and ContinuousFlag the status byte. Both are 0x80,
		/// which is why readers mask both bytes with 0x7F.
		/// </summary>
		public const byte ReplyFlag      = 0x80;

		
		/// <summary>
		/// Get the status string for a status type
		/// </summary>
		/// <param name="status"></param>
		/// <param name="rm"></param>
		/// <param name="ci"></param>
		/// <returns></returns>
		public static String GetCMRStatusText( StatusTypeEnums status,  
			ResourceManager rm, CultureInfo ci )
		{	
			// A status with no case below, such as CMR_NOT_A_REPLY or an undefined number, keeps
			// "Unknown".
			String statusText = "Unknown";
			switch( status )
			{
				case StatusTypeEnums.CMR_OK:
					statusText = rm.GetString("RT_CMR_OK", ci);
					break;
				case StatusTypeEnums.CMR_PROTVER_NOT_SUPPORTED:
					statusText = rm.GetString("RT_CMR_PROTVER_NOT_SUPPORTED", ci);
					break;
				case StatusTypeEnums.CMR_TEMPPATH_INVALID:
					statusText = rm.GetString("RT_CMR_TEMPPATH_INVALID", ci);
					break;
				case StatusTypeEnums.CMR_LOST_MESSAGE:
					statusText = rm.GetString("RT_CMR_LOST_MESSAGE", ci);
					break;
				case StatusTypeEnums.CMR_ERROR:
					statusText = rm.GetString("RT_CMR_ERROR", ci);
					break;
				case StatusTypeEnums.CMR_IN_PROGRESS:
					statusText = rm.GetString("RT_CMR_IN_PROGRESS", ci);
					break;
				case StatusTypeEnums.CMR_LUCA_ERROR:
					statusText = rm.GetString("RT_CMR_LUCA_ERROR", ci);
					break;
				case StatusTypeEnums.CMR_OK_STAY_CONNECTED:
					statusText = rm.GetString("RT_CMR_OK_STAY_CONNECTED", ci);
					break;
				case StatusTypeEnums.CMR_OPERATOR_UNKNOWN:
					statusText = rm.GetString("RT_CMR_OPERATOR_UNKNOWN", ci);
					break;
				case StatusTypeEnums.CMR_AUTH_FAILED:
					statusText = rm.GetString("RT_CMR_AUTH_FAILED", ci);
					break;
				case StatusTypeEnums.CMR_PANEL_UNKNOWN:
					statusText = rm.GetString("RT_CMR_PANEL_UNKNOWN", ci);
					break;
				case StatusTypeEnums.CMR_HANDLE_INVALID:
					statusText = rm.GetString("RT_CMR_HANDLE_INVALID", ci);
					break;
				case StatusTypeEnums.CMR_MODULE_NUMBER_INVALID:
					statusText = rm.GetString("RT_CMR_MODULE_NUMBER_INVALID", ci);
					break;
				case StatusTypeEnums.CMR_FILE_ERROR:
					statusText = rm.GetString("RT_CMR_FILE_ERROR", ci);
					break;
				case StatusTypeEnums.CMR_ALREADY_CONNECTED:
					statusText = rm.GetString("RT_CMR_ALREADY_CONNECTED", ci);
					break;
				case StatusTypeEnums.CMR_NOT_CONNECTED:
					statusText = rm.GetString("RT_CMR_NOT_CONNECTED", ci);
					break;
				case StatusTypeEnums.CMR_ALREADY_INIT:
					statusText = rm.GetString("RT_CMR_ALREADY_INIT", ci);
					break;
				case StatusTypeEnums.CMR_NOT_INT:
					statusText = rm.GetString("RT_CMR_NOT_INT", ci);
					break;
				case StatusTypeEnums.CMR_FORMAT_ERROR:
					statusText = rm.GetString("RT_CMR_FORMAT_ERROR", ci);
					break;
				case StatusTypeEnums.CMR_ALREADY_LOGIN:
					statusText = rm.GetString("RT_CMR_ALREADY_LOGIN", ci);
					break;
				case StatusTypeEnums.CMR_SERVICE_ERROR:
					statusText = rm.GetString("RT_CMR_SERVICE_ERROR", ci);
					break;
				case StatusTypeEnums.CMR_DL_VERSION_ERROR:
					statusText = rm.GetString("RT_CMR_DL_VERSION_ERROR", ci);
					break;
				case StatusTypeEnums.CMR_DL_CRC_ERROR:
					statusText = rm.GetString("RT_CMR_DL_CRC_ERROR", ci);
					break;
				case StatusTypeEnums.CMR_CALLBACK_NOT_ALLOWED:
					statusText = rm.GetString("RT_CMR_CALLBACK_NOT_ALLOWED", ci);
					break;
				case StatusTypeEnums.CMR_LOOP_NUMBER_INVALID:
					statusText = rm.GetString("RT_CMR_LOOP_NUMBER_INVALID", ci);
					break;
				case StatusTypeEnums.CMR_NO_AUTODETECTION:
					statusText = rm.GetString("RT_CMR_NO_AUTODETECTION", ci);
					break;
				case StatusTypeEnums.CMR_PHYSICAL_ADR_INVALID:
					statusText = rm.GetString("RT_CMR_PHYSICAL_ADR_INVALID", ci);
					break;
			}

			// A listed status whose resource is missing or empty becomes the RT_CMR_ERROR_NUMBER
			// text plus the enum name, e.g. ": CMR_AUTH_FAILED". That lookup ignores ci and uses
			// the current UI culture.
			bool hasntFoundStatus = false;
			if( statusText == null )
				hasntFoundStatus = true;
			else if( statusText.Length == 0 )
				hasntFoundStatus = true;
			if( hasntFoundStatus )
				statusText = String.Format("{0}: {1}", 
					rm.GetString("RT_CMR_ERROR_NUMBER"), 
					status.ToString() );
			return statusText;
		}
			
		// default, but will be set to host's culture (for display of error strings)
		private CultureInfo _logCulture = null;


		// configuration type variables
		private bool _bMagicNumberReceived = false;
	
		// message receiving variables
		private MemoryStream _receiveBuffer = new MemoryStream();
		/// <summary>
		/// Holds the first four bytes of the message being received: type, sequence number and the
		/// two-byte big-endian payload length.
		/// </summary>
		private byte[] _header = new byte[4];
		private int _headerPosition = 0;


		public BrateZaCoder()
		{
			Init();
		}

		/// <summary>
		/// Re-initialize this coder, typically called when the module is re-initialized
		/// </summary>
		public void Init()
		{
			// Any partly received message is dropped, and the next four bytes are again taken as
			// the magic sequence.
			_bMagicNumberReceived = false;
			if( _receiveBuffer != null )
				_receiveBuffer.Close();
			_receiveBuffer = new MemoryStream();
			_headerPosition = 0;
		}

		/// <summary>
		/// Add byte received from BrateZa module, and return a memory stream 
		/// containing a whole message, should one arrive
		/// </summary>
		/// <param name="receivedByte"></param>
		/// <returns>A memory stream containing a whole message, 
		/// if one arrives after receiving this byte</returns>
		public MemoryStream AddReceivedByte( byte receivedByte )
		{
			
			// Stays null until this byte completes a message.
			MemoryStream receivedMessage = null;

			// all bytes received are added to the receive buffer
			_receiveBuffer.WriteByte( receivedByte );

			// it is similarly added to the header, if we haven't received the magicnumber yet,
			// or if we haven't filled the header yet
			if( _headerPosition < _header.Length )
			{
				_header[ _headerPosition++ ] = receivedByte;
			}

			// when we have a complete message to handle
			if( IsMessageComplete() )
			{
				// The filled stream passes to the caller and a fresh one is started. The returned
				// stream is positioned at its end, so it must be rewound before reading.
				_headerPosition = 0;
				receivedMessage = _receiveBuffer;
				_receiveBuffer = new MemoryStream();
			}

			return receivedMessage;
		}

		private bool IsMessageComplete()
		{
			bool completeMessage = false;
			// Right after Init, the first four bytes complete a message by count alone, whatever
			// their values. Callers check them with IsMagicSequence.
			if( ! _bMagicNumberReceived )
			{
				if( _receiveBuffer.Length == MagicSequence.Length )
				{
					completeMessage = true;
					_bMagicNumberReceived = true;
				}
			}
			else
			{
				// The length field counts only the bytes after the four-byte header. For example,
				// header 01 05 00 03 completes at 7 buffered bytes, and a zero length completes on
				// the fourth byte.
				if( _headerPosition < _header.Length )
					completeMessage = false;
				else if( _receiveBuffer.Length == BrateZaBitConverter.ToUInt16(_header, 2)+4 )
					completeMessage = true;
			}
			return completeMessage;
		}
		
		public static bool IsMagicSequence( MemoryStream message )
		{
			// GetBuffer returns the whole internal array, which can be longer than the data, so
			// the stream's Length is passed as the size.
			byte[] receivedMagicSequence = message.GetBuffer();
			return IsMagicSequence(receivedMagicSequence, 0, (int)message.Length);
		}

		private static bool IsMagicSequence( byte[] bytes, int offset, int size )
		{
			bool bIsMagicSequence = true;
			// Any size other than four is rejected before the bytes are compared.
			if( size != MagicSequence.Length )
				bIsMagicSequence = false;
			else
			{
				for( int index = 0; index < MagicSequence.Length; index++ )
				{
					if( bytes[offset+index] != MagicSequence[index] )
					{
						bIsMagicSequence = false;
						break;
					}
				}
			}

			return bIsMagicSequence;
		}
		
		/// <summary>
		/// Method sets the length header property and returns an array of the message
		/// </summary>
		/// <param name="message">The message whose length to set</param>
		/// <param name="writer">The message writer, positioned after the message header</param>
		/// <returns></returns>
		protected static byte[] GetBytesAndAdjustLength( MemoryStream message, BrateZaBinaryWriter writer )
		{

			// Replaces the zero placeholder at offset 2 with the count of bytes after the
			// four-byte header. This must run before the writer is closed, because closing it
			// closes the stream and Length then throws. The writer is left at offset 4, so nothing
			// may be written afterwards.
			byte[] retBytes;
			
			// Rewind to length start
			writer.Seek(2, SeekOrigin.Begin);
			
			// Set the length of the message
			// Length includes messagetype and sequence byte,
			// but not the start of message sequence and the length itself
			// two bytes from buffer end to write
			ushort length = (ushort)(message.Length-4);
			// A message longer than 65539 bytes wraps this 16-bit length.
			writer.Write(length);

			// Get the result
			retBytes = new byte[message.Length];
			// Only Length bytes are copied, since GetBuffer can include spare capacity past the
			// data.
			System.Array.Copy(message.GetBuffer(), 0, retBytes, 0, retBytes.Length);

			return retBytes;
		}

		/// <summary>
		/// Return the magic number sequence, used to locate the start of a BrateZa message
		/// </summary>
		/// <returns></returns>
		public static byte[] GetMagicSequence()
		{
			// A copy is returned so callers cannot change the sequence that incoming bytes are
			// compared with.
			return (byte[])MagicSequence.Clone();
		}

		/// <summary>
		/// Return a message that initializes the BrateZa module:
		/// call this before trying to dial
		/// </summary>
		/// <param name="sequenceNo"></param>
		/// <param name="majorRTVersion"></param>
		/// <param name="minorRTVersion"></param>
		/// <param name="majorBrateZaProtocolVersion"></param>
		/// <param name="minorBrateZaProtocolVersion"></param>
		/// <param name="timeout"></param>
		/// <returns></returns>
		public static byte[] GetInitMessage(byte sequenceNo, 
			byte majorRTVersion, byte minorRTVersion, 
			byte majorBrateZaProtocolVersion, byte minorBrateZaProtocolVersion, 
			byte timeout)
		{
			// Create memory stream got writeng
			MemoryStream mem = new MemoryStream();
			// Five single-byte fields plus the empty string's two-byte prefix give a length field
			// of 7 and an 11-byte message.
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(mem);

			// Create a message header
			WriteCommandMessageHeader(MessageTypes.Init, sequenceNo, writer);
			writer.Write(majorRTVersion);
			writer.Write(minorRTVersion);
			writer.Write(majorBrateZaProtocolVersion);
			writer.Write(minorBrateZaProtocolVersion);
			writer.Write(timeout);
			// The "reserved" parameter
			writer.Write("");

			// Fix length of buffer and ready to return it as result
			byte[] retBytes = GetBytesAndAdjustLength(mem, writer);

			writer.Close();
			return retBytes;
		}


		/// <summary>
		/// Get a message to connect the BrateZa module, after the init message was handled
		/// </summary>
		/// <param name="sequenceNo"></param>
		/// <param name="linkIdentifier"></param>
		/// <returns></returns>
		public static byte[] GetConnectMessage( byte sequenceNo, String linkIdentifier )
		{
			// Create memory stream got writeng
			MemoryStream mem = new MemoryStream();
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(mem);

			// Create a message header
			WriteCommandMessageHeader(MessageTypes.Connect, sequenceNo, writer);
			// The identifier is written with a byte-count prefix; a null value throws.
			writer.Write(linkIdentifier);

			// Fix length of buffer and ready to return it as result
			byte[] retBytes = GetBytesAndAdjustLength(mem, writer);
			writer.Close();
			return retBytes;
		}

		/// <summary>
		/// Get a login message, used to login to the MP account used
		/// </summary>
		/// <param name="sequenceNo"></param>
		/// <param name="panelID"></param>
		/// <param name="netID"></param>
		/// <param name="operatorID"></param>
		/// <param name="password"></param>
		/// <param name="callbackNumber"></param>
		/// <returns></returns>
		public static byte[] GetLoginMessage( byte sequenceNo, byte panelID, byte netID, 
			 String operatorID, String password, String callbackNumber )
		{
			// Create memory stream got writeng
			MemoryStream mem = new MemoryStream();
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(mem);

			// Create a message header
			WriteCommandMessageHeader(MessageTypes.Login, sequenceNo, writer);
			// Fields are written back to back in this order with no separators, so the order is
			// part of the message format. A null string throws.
			writer.Write(panelID);
			writer.Write(netID);
			writer.Write(operatorID);
			writer.Write(password);
			writer.Write(callbackNumber);
			
			// Fix length of buffer and ready to return it as result
			byte[] retBytes = GetBytesAndAdjustLength(mem, writer);
			writer.Close();
			return retBytes;

		}

		/// <summary>
		/// Get a message that enables realtime data for a logged in session
		/// </summary>
		/// <param name="sequenceNo"></param>
		/// <param name="panelHandle"></param>
		/// <returns></returns>
		public static byte[] GetRTEnableMessage( byte sequenceNo, ushort panelHandle )
		{
			// Create memory stream got writeng
			MemoryStream mem = new MemoryStream();
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(mem);

			// Create a message header
			WriteCommandMessageHeader(MessageTypes.RequestRTData, sequenceNo, writer);
			writer.Write(panelHandle);
			// Enable and disable share RequestRTData and differ only in this byte: 0x01 here, 0x00
			// in GetRTDisableMessage. The payload is three bytes.
			writer.Write((byte)0x01);
			
			// Fix length of buffer and ready to return it as result
			byte[] retBytes = GetBytesAndAdjustLength(mem, writer);
			writer.Close();
			return retBytes;

		}

		/// <summary>
		/// Get a message that disables realtime data for a logged in session
		/// </summary>
		/// <param name="sequenceNo"></param>
		/// <param name="panelHandle"></param>
		/// <returns></returns>
		public static byte[] GetRTDisableMessage( byte sequenceNo, ushort panelHandle )
		{
			// Create memory stream got writeng
			MemoryStream mem = new MemoryStream();
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(mem);

			// Create a message header
			WriteCommandMessageHeader(MessageTypes.RequestRTData, sequenceNo, writer);
			writer.Write(panelHandle);
			writer.Write((byte)0x00);
			
			// Fix length of buffer and ready to return it as result
			byte[] retBytes = GetBytesAndAdjustLength(mem, writer);
			writer.Close();
			return retBytes;

		}

		
		/// <summary>
		/// Get a message that logs out the current session
		/// </summary>
		/// <param name="sequenceNo"></param>
		/// <param name="panelHandle"></param>
		/// <returns></returns>
		public static byte[] GetLogoutMessage( byte sequenceNo, ushort panelHandle )
		{
			// Create memory stream got writeng
			MemoryStream mem = new MemoryStream();
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(mem);

			// Create a message header
			WriteCommandMessageHeader(MessageTypes.Logout, sequenceNo, writer);
			writer.Write(panelHandle);
			
			// Fix length of buffer and ready to return it as result
			byte[] retBytes = GetBytesAndAdjustLength(mem, writer);
			writer.Close();
			return retBytes;

		}

		
		/// <summary>
		/// Get a disconnect message, which disconnects the BrateZa module from the cellular network
		/// </summary>
		/// <param name="sequenceNo"></param>
		/// <returns></returns>
		public static byte[] GetDisconnectMessage( byte sequenceNo )
		{
			// Create memory stream got writeng
			MemoryStream mem = new MemoryStream();
			// The message is a header only: its length field is 0 and it is four bytes long.
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(mem);

			// Create a message header
			WriteCommandMessageHeader(MessageTypes.Disconnect, sequenceNo, writer);
			
			// Fix length of buffer and ready to return it as result
			byte[] retBytes = GetBytesAndAdjustLength(mem, writer);
			writer.Close();
			return retBytes;

		}

		/// <summary>
		/// Get a message containing a byte array of realtime data, to be sent to 
		/// the server
		/// </summary>
		/// <param name="rtData"></param>
		/// <returns></returns>
		public static byte[] GetRTDataMessage( byte sequenceNr, ushort panelHandle, byte[] rtData )
		{
			// Create memory stream got writeng
			MemoryStream mem = new MemoryStream();
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(mem);

			// Create a message header
			WriteCommandMessageHeader(MessageTypes.RTData, sequenceNr, writer);
			writer.Write(panelHandle);
			// The data follows the handle raw, without a length prefix, so its size is the header
			// length minus two. A null array throws.
			foreach( byte valByte in rtData )
				writer.Write(valByte);
			
			// Fix length of buffer and ready to return it as result
			byte[] retBytes = GetBytesAndAdjustLength(mem, writer);
			writer.Close();
			return retBytes;
		}
		

		/// <summary>
		/// Get a simple reply message for a specified message type, containing just a status "OK" (0)
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="sequenceNo"></param>
		/// <returns></returns>
		public static byte[] GetSimpleReplyMessage( MessageTypes messageType, byte sequenceNo )
		{
			// Create memory stream got writeng
			MemoryStream mem = new MemoryStream();
			// Header, status 0, a zero ushort and an empty string make a 9-byte message with a
			// length field of 5.
			BrateZaBinaryWriter writer = new BrateZaBinaryWriter(mem);

			// Create a message header
			WriteReplyMessageHeader(messageType, sequenceNo, writer);
			
			// Fix length of buffer and ready to return it as result
			byte[] retBytes = GetBytesAndAdjustLength(mem, writer);
			writer.Close();
			return retBytes;

		}

		/// <summary>
		/// Write the command part of a command message header to the binary writer
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="sequenceNumber"></param>
		/// <param name="writer"></param>
		/// <returns></returns>
		public static void WriteCommandMessageHeader( MessageTypes messageType, byte sequenceNumber, BrateZaBinaryWriter writer )
		{
			WriteMessageHeader(messageType, false, sequenceNumber, writer);
		}

		/// <summary>
		/// Write the common part of a message header to the binary writer
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="reply"></param>
		/// <param name="sequenceNumber"></param>
		/// <param name="writer"></param>
		/// <returns></returns>
		protected static void WriteMessageHeader( MessageTypes messageType, bool reply, byte sequenceNumber, BrateZaBinaryWriter writer )
		{
			// MessageTypes values must fit in seven bits, because the high bit carries ReplyFlag
			// and readers strip it with 0x7F.
			byte messageTypeByte = (byte)messageType;
			if( reply )
				messageTypeByte |= ReplyFlag;
			
			writer.Write(messageTypeByte);
			writer.Write(sequenceNumber);
			// Placeholder for the payload length, patched later by GetBytesAndAdjustLength.
			writer.Write((ushort)0);
		}

		/// <summary>
		/// Write the reply part of a reply message header to the binary writer
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="sequenceNumber"></param>
		/// <param name="writer"></param>
		/// <returns></returns>
		public static void WriteReplyMessageHeader( MessageTypes messageType, byte sequenceNumber, BrateZaBinaryWriter writer )
		{
			WriteMessageHeader(messageType, true, sequenceNumber, writer);
			// Status byte 0 is CMR_OK with the continuous flag clear.
			writer.Write((byte)0);
			writer.Write((ushort)0);
			// The "reserved" parameter
			writer.Write("");
		}

		/// <summary>
		/// Read out a message header from the passed binary stream reader
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="messageType"></param>
		/// <param name="reply"></param>
		/// <param name="sequenceNumber"></param>
		public static void ReadMessageHeader( BrateZaBinaryReader reader, out MessageTypes messageType, out bool reply, out byte sequenceNumber, out StatusTypeEnums status )
		{
			// sequence code/reply code/ message type
			byte tmpByte = reader.ReadByte();
			// The reader must start at a message header, not at the magic sequence. The low seven
			// bits give the type and the high bit marks a reply.
			messageType = (MessageTypes)(tmpByte & 0x7F);
			reply = (tmpByte & ReplyFlag) == ReplyFlag;

			// sequence number
			sequenceNumber = reader.ReadByte();

			// total messege length
			ushort messageLength = reader.ReadUInt16();
			
			// status code		
			if( reply )
			{
				// Only replies carry a status byte. Afterwards the reader sits four bytes in for a
				// command and five for a reply.
				tmpByte = reader.ReadByte();
				status = (StatusTypeEnums)(tmpByte & 0x7F);
				bool continuous = (tmpByte & ContinuousFlag) == ContinuousFlag;
			}
			else
				status = StatusTypeEnums.CMR_NOT_A_REPLY;
		}

		/// <summary>
		/// Get or set the culture used for displaying status codes
		/// </summary>
		public System.Globalization.CultureInfo LogCulture
		{
			get { return _logCulture; }
			set { _logCulture = value; }
		}
	}
}
