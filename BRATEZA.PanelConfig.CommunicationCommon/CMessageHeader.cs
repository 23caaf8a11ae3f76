using System;
using System.Collections;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// All message types need a header. This is normally to record the Reply and Sequence number flags
	/// </summary>
	public class CMessageHeader
	{
		#region Instance Variables

		/// <summary>
		/// By default this is a COMMAND so the MSB (of the MessageType) is 1.
		/// </summary>
		protected byte m_iReply;
		/// <summary>
		/// This is the message type.
		/// </summary>
		protected CMessageType m_oMessageType;
		/// <summary>
		/// Defines whether the message is a REPLY (true) or a COMMAND (false)
		/// </summary>
		protected bool m_bReply;
		/// <summary>
		/// This is the sequence number - this will be used to track the client requests.
		/// </summary>
		protected byte m_iSequenceNumber;
		/// <summary>
		/// This is the length field. This normally determines the total length of the message
		/// </summary>
		protected ushort m_iLength;
		/// <summary>
		/// Used to convert the length to a 2 character UINT.
		/// </summary>
		protected byte[] m_oByteRepOfLength;
		/// <summary>
		/// Set if the first byte is set
		/// </summary>
		protected bool m_bByteOneSet;
		/// <summary>
		/// Set if the second byte is set
		/// </summary>
		protected bool m_bByteTwoSet;
		/// <summary>
		/// Set if the third byte is set
		/// </summary>
		protected bool m_bByteThreeSet;
		/// <summary>
		/// Set if the fourth byte is set
		/// </summary>
		protected bool m_bByteFourSet;
		#endregion
		#region Properties
		/// <summary>
		/// Returns true if the bytes have been set. A MessageHeader has 4 bytes
		/// </summary>
		public bool HeaderComplete
		{
			get
			{
				return m_bByteOneSet && m_bByteTwoSet && m_bByteThreeSet && m_bByteFourSet;
			}
		}
		/// <summary>
		/// Returns the MessageType 
		/// </summary>
		public CMessageType MessageType
		{
			get
			{
				return m_oMessageType;
			}
		}
		/// <summary>
		/// If this message is a REPLY message
		/// </summary>
		public bool IsReply
		{
			get
			{
				return m_bReply;
			}
			set
			{
				m_bReply = value;
			}
		}
		/// <summary>
		/// The SequenceNumber flag
		/// </summary>
		public byte SequenceNumber
		{
			get
			{
				return m_iSequenceNumber;
			}
			set
			{
				m_iSequenceNumber = value;
			}
		}
		/// <summary>
		/// This is the total length including the header. At this stage only a max of 65535 
		/// bytes is allowed
		/// </summary>
		public ushort Length
		{
			get
			{
				return m_iLength;
			}
			set
			{
				m_iLength = value;
			}
		}
		/// <summary>
		/// This is the length of the header in bytes.
		/// </summary>
		public virtual int HeaderLength
		{
			get
			{
				return 4;
			}
		}
		#endregion
		/// <summary>
		/// Default constructor
		/// </summary>
		public CMessageHeader()
		{
			// 128 is the top bit of the first header byte; AddByte compares the masked bit against
			// it, so a set top bit decodes as a reply.
			m_iReply = 128;
			m_bByteOneSet = false;
			m_bByteTwoSet = false;
			m_bByteThreeSet = false;
			m_bByteFourSet = false;
			m_oByteRepOfLength = new byte[2];
		}
		/// <summary>
		/// The constructor providing the message type.
		/// </summary>
		/// <param name="oMessageType"><see cref="CMessageType" />That contains the message types</param>
		public CMessageHeader(CMessageType oMessageType):this()
		{
			// The type is copied, so later changes to the caller's CMessageType object do not
			// reach this header.
			m_oMessageType  = new CMessageType (oMessageType);
		}
		/// <summary>
		/// To copy all the properties from a another object
		/// </summary>
		/// <param name="oHeader">The object to copy from</param>
		public CMessageHeader(CMessageHeader oHeader):this(oHeader.MessageType)
		{
			IsReply = oHeader.IsReply ;
			SequenceNumber = oHeader.SequenceNumber ;
			Length = oHeader.Length ;
		}
		#region Instance Method
		/// <summary>
		/// Used to deserialise the message header.
		/// </summary>
		/// <param name="iData">The byte to copy from</param>
		/// <param name="oRules">The rules on the message</param>
		/// <returns>true if this is a valid operation. This will flag if the message was too long</returns>
		public bool AddByte(byte iData, CMessageRules oRules)
		{
			// Header bytes are taken in a fixed order: type with reply bit, sequence number,
			// length high byte, length low byte. Once all four are set, every further call returns
			// false, and the caller treats that as a body byte.
			byte iExtractBit;
			bool bGood = false;
			if (!m_bByteOneSet) 
			{
				iExtractBit = (byte)(iData & 128);
				if (iExtractBit == m_iReply)
				{
					m_bReply = true;
				}
				else
				{
					m_bReply = false;
				}
				// Only the low seven bits carry the type. For example, 0x85 decodes to reply true
				// and type 5.
				iData &= 127;
				m_oMessageType = new CMessageType (iData);
				m_bByteOneSet = true;
				bGood = true;
			}
			else if (!m_bByteTwoSet) 
			{
				m_iSequenceNumber = iData;
				m_bByteTwoSet = true;
				bGood = true;
			}
			else if (!m_bByteThreeSet) 
			{
				// The wire sends the length high byte first. Storing it at index 1 lets
				// BitConverter read it back on a little-endian machine: bytes 0x01 then 0x2C give
				// 300.
				m_oByteRepOfLength[1] = iData;
				m_bByteThreeSet = true;
				bGood = true;
			}
			else if (!m_bByteFourSet) 
			{
				m_oByteRepOfLength[0] = iData;
				// Length counts only the body bytes that follow the header; CMessageObject.AddByte
				// and ProcessMessage compare it against the body count.
				m_iLength = BitConverter.ToUInt16(m_oByteRepOfLength, 0);
				m_bByteFourSet = true;
				bGood = true;
			}
			return bGood;
		}
		/// <summary>
		/// Used to serialise the message header
		/// </summary>
		/// <param name="oMessage">The ArrayList that is used to hold the bytes</param>
		public virtual void Serialize(ArrayList oMessage)
		{
			if (oMessage != null) 
			{
				// The list is cleared first, so the header always occupies positions 0 to 3 of the
				// output.
				oMessage.Clear();
				byte iByte = m_oMessageType.MessageType;
				if (m_bReply)
				{
					// This mirrors AddByte: the reply flag sets the top bit and a command clears
					// it.
					iByte |= 128;
				}
				else
				{
					iByte &= 127;
				}
				oMessage.Add(iByte);
				oMessage.Add(m_iSequenceNumber);
				byte[] oLen = BitConverter.GetBytes(m_iLength);
				//Attempting to force network ordering.
				oMessage.Add(oLen[1]);
				oMessage.Add(oLen[0]);
			}
		}
		/// <summary>
		/// Dispose of memory used by this instance
		/// </summary>
		public virtual void Dispose()
		{
		}
		#endregion
	}
}
