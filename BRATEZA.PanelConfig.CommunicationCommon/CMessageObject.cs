using System;
using System.Collections;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// The base class for a client/PC (Iprop/GSEA) message. It ties together a message header 
	/// and a byte array.
	/// </summary>
	public class CMessageObject
	{
		/// <summary>
		/// Reply status values: a plain success, and an error reported by the panel firmware.
		/// </summary>
		public const byte STATUSDEFAULT = 0;
		public const byte STATUSERROR = 6;
		#region Instance Variables
		/// <summary>
		/// Where we are up to in the message processing. This is only used the in the 
		/// CheckReplyStatus
		/// </summary>
		protected int m_iContinueFlagStatusIndex;
		/// <summary>
		/// The message header contains details such as MessageType, REPLY, SequenceNumber etc.
		/// </summary>
		protected CMessageHeader m_oMessageHeader;
		/// <summary>
		/// The message itself
		/// </summary>
		public ArrayList m_oMessage;
		/// <summary>
		/// The time and date this message was placed in the queue
		/// </summary>
		private DateTime m_oSentDateTime;
		/// <summary>
		/// The time and date this message has last been updated
		/// </summary>
		private DateTime m_oLastUpdate;
		/// <summary>
		/// The date and time this message was received
		/// </summary>
		private DateTime m_oReceived;
		#endregion
		#region Properties
		/// <summary>
		/// The message header portion of the message
		/// </summary>
		public CMessageHeader MessageHeader
		{
			get
			{
				return m_oMessageHeader;
			}
		}
		/// <summary>
		/// This is the length of the total message in bytes. This includes the header and 
		/// the message portion.
		/// </summary>
		public int TotalBufferLength
		{
			get
			{
				if (m_oMessageHeader != null && m_oMessage != null)
				{
					return m_oMessageHeader.HeaderLength + m_oMessage.Count;
				}
				// Int32.MinValue flags a missing header or body, so callers must check for it
				// before using the value as a size.
				return Int32.MinValue;
			}
		}
		/// <summary>
		/// Does this message have the continue flag set.
		/// </summary>
		public bool IsContinueFlagSet
		{
			get
			{
				bool bResult = false;
				if (m_oMessageHeader != null && m_oMessage != null)
				{
					// Only replies carry the status byte, at m_iContinueFlagStatusIndex in the
					// body. Commands and too-short bodies report no continue flag.
					if (m_oMessageHeader.IsReply && (m_oMessage.Count > m_iContinueFlagStatusIndex)) 
					{
						byte iByte = (byte)m_oMessage[m_iContinueFlagStatusIndex];
						// The top bit of the status byte is the continue flag; StatusType returns
						// the remaining seven bits.
						iByte &= 0x80;
						if (iByte == 0x80)
						{
							bResult = true;
						}
					}
				}
				return bResult;
			}
		}
		/// <summary>
		/// The status of the message.
		/// </summary>
		public byte StatusType
		{
			get
			{
				// 0xFF means no status is available, because the message is not a reply or the
				// body is too short. A real status cannot reach 0xFF after the 0x7F mask.
				byte iByte = 0xFF;
				if (m_oMessageHeader != null && m_oMessage != null)
				{
					if (m_oMessageHeader.IsReply && (m_oMessage.Count > m_iContinueFlagStatusIndex)) 
					{
						iByte = (byte)m_oMessage[m_iContinueFlagStatusIndex];
						iByte &= 0x7F;
					}
				}
				return iByte;
			}
		}
		/// <summary>
		/// When was this message sent to the client/PC
		/// </summary>
		public DateTime SentDateTime
		{
			get
			{
				return m_oSentDateTime;
			}
		}
		/// <summary>
		/// The last time this message was updated. Normally when it was sent.
		/// </summary>
		public DateTime LastUpdate
		{
			get
			{
				return m_oLastUpdate;
			}
		}
		/// <summary>
		/// When this message was received. This is the time of the last byte received for 
		/// this message.
		/// </summary>
		public DateTime Received
		{
			get
			{
				return m_oReceived;
			}
		}
		#endregion
		/// <summary>
		/// Default constructor
		/// </summary>
		public CMessageObject()
		{
			m_oMessage = null;
			m_oSentDateTime = DateTime.MinValue;
			m_oLastUpdate = DateTime.MinValue;
			m_oReceived = DateTime.MinValue;
			m_iContinueFlagStatusIndex = 0;
		}
		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="oMessageObject">The object to copy from</param>
		public CMessageObject(CMessageObject oMessageObject)
		{
			// This copy throws if the source has no body list or no header. The continue index
			// resets to 0 rather than being copied.
			m_oMessage = new ArrayList(oMessageObject.m_oMessage);
			m_oMessageHeader = new CMessageHeader (oMessageObject.MessageHeader);
			m_oLastUpdate = oMessageObject.LastUpdate;
			m_oReceived = oMessageObject.Received;
			m_oSentDateTime = oMessageObject.SentDateTime;
			m_iContinueFlagStatusIndex = 0;
		}
		#region Instance Method
		/// <summary>
		/// Used to deserialise the message.
		/// </summary>
		/// <param name="iData">The byte to copy from</param>
		/// <param name="oRules">The rules for the message</param>
		/// <returns>True if the message is complete.</returns>
		public bool AddByte(byte iData, CMessageRules oRules)
		{
			bool bResult = false;
			// Received is stamped on every byte, including the one that ends the message, so it
			// records the last byte seen.
			m_oReceived = DateTime.Now;
			if (m_oMessageHeader == null)
			{
				m_oMessageHeader = new CMessageHeader();
			}
			if (m_oMessage == null)
			{
				m_oMessage = new ArrayList();
			}
			bResult = m_oMessageHeader.AddByte (iData, oRules);
			if (!bResult)
			{
				if (m_oMessageHeader.Length > m_oMessage.Count )
				{
					m_oMessage.Add(iData);
					//This is not complete
					bResult = true;
				}
				else
				{
					// This byte is not stored, so a completed message can absorb one byte that
					// belongs to the next message. The caller must stop feeding bytes once this
					// returns false.
					m_oMessage.TrimToSize();
				}
			}
			return bResult;
		}
		/// <summary>
		/// Used to add a new message to the buffer.
		/// </summary>
		/// <param name="oType">The message type</param>
		public void NewMessage(CMessageType oType)
		{
			// This resets the header, sequence, length and body. Any earlier content of this
			// object is dropped.
			m_oMessageHeader = new CMessageHeader(oType);
			m_oMessage = new ArrayList();
		}
		/// <summary>
		/// Resets the times this message was sent and updated.
		/// </summary>
		public void MessageSent()
		{
			m_oSentDateTime = DateTime.Now;
			m_oLastUpdate = DateTime.Now;
		}
		/// <summary>
		/// Resets the last update time
		/// </summary>
		public void MessageUpdate()
		{
			m_oLastUpdate = DateTime.Now;
		}
		/// <summary>
		/// Determines if this message has timed out
		/// </summary>
		/// <param name="oCurrent">The current time.</param>
		/// <param name="iTimeOutInSeconds">This is the time out signifying a communications error. 
		/// By default this is 20 seconds.</param>
		/// <returns>True if the message is still valid</returns>
		public bool CheckIfMessageDue(DateTime oCurrent, int iTimeOutInSeconds)
		{
			bool bResult = false;
			TimeSpan oTimeOut = new TimeSpan(0,0,0,iTimeOutInSeconds);
			int iCompareResult;
			iCompareResult = DateTime.Compare(m_oLastUpdate.Add(oTimeOut) , oCurrent);
			if (iCompareResult >= 0)
			{
				bResult = true;
			}
			return bResult;
		}


		/// <summary>
		/// Used to serialise the message into a ArrayList.
		/// </summary>
		/// <param name="oBuffer">The buffer to use</param>
		public void Serialize(byte[] oBuffer)
		{
			int i;
			ArrayList oResult = new ArrayList();
			if (oBuffer != null)
			{
				m_oMessageHeader.Serialize(oResult);
				oResult.AddRange(m_oMessage);
				if (oBuffer.Length >= oResult.Count)
				{
					for (i = 0; i < oResult.Count;i++)
					{
						oBuffer[i] = (byte)oResult[i];
					}
				}
			}
		}
		public void Dispose()
		{
			try
			{
				if (m_oMessageHeader != null)
				{
					m_oMessageHeader.Dispose();
				}
				if (m_oMessage != null)
				{
					m_oMessage.Clear();
					m_oMessage = null;
				}
			
			}
			catch (Exception)
			{

			}
	
		}
		#endregion

	}
}
