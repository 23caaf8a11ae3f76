// Part of the stand-ins for the outside programs the editor reaches over TCP (the TransformerTool,
// the TransferTool and the CMS server; the real ones are not available). One frame of their wire
// format, as CommunicationCommon CMessageHeader and CMessageRules write and read it: header [type, 0x80 set in a
// reply][sequence][u16 body length]; numbers big-endian; a string is a u16 byte count and UTF-16BE
// text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace StandIns
{
	public class CFrame
	{
		public byte Type;
		public byte Sequence;
		public bool IsReply;
		public byte[] Body;
		int m_iOffset;
		List<byte> m_oReply = new List<byte>();

		/// <summary>
		/// Reads one frame; null when the peer has closed the connection.
		/// </summary>
		public static CFrame Read(Stream oStream)
		{
			byte[] oHeader = ReadBytes(oStream, 4);
			if (oHeader == null)
				return null;
			CFrame oFrame = new CFrame();
			oFrame.Type = (byte)(oHeader[0] & 0x7F);
			oFrame.IsReply = (oHeader[0] & 0x80) != 0;
			oFrame.Sequence = oHeader[1];
			oFrame.Body = ReadBytes(oStream, (oHeader[2] << 8) | oHeader[3]);
			return oFrame.Body == null ? null : oFrame;
		}

		public static byte[] ReadBytes(Stream oStream, int iCount)
		{
			byte[] oBuffer = new byte[iCount];
			int iRead = 0;
			while (iRead < iCount)
			{
				int n = oStream.Read(oBuffer, iRead, iCount - iRead);
				if (n <= 0)
					return null;
				iRead += n;
			}
			return oBuffer;
		}

		public bool AtEnd { get { return m_iOffset >= Body.Length; } }

		public byte GetByte()
		{
			return Body[m_iOffset++];
		}

		public ushort GetUShort()
		{
			ushort iValue = (ushort)((Body[m_iOffset] << 8) | Body[m_iOffset + 1]);
			m_iOffset += 2;
			return iValue;
		}

		public string GetString()
		{
			int iLength = GetUShort();
			string sValue = Encoding.BigEndianUnicode.GetString(Body, m_iOffset, iLength);
			m_iOffset += iLength;
			return sValue;
		}

		public byte[] GetRest()
		{
			byte[] oRest = new byte[Body.Length - m_iOffset];
			Array.Copy(Body, m_iOffset, oRest, 0, oRest.Length);
			m_iOffset = Body.Length;
			return oRest;
		}

		public CFrame Add(byte iValue)
		{
			m_oReply.Add(iValue);
			return this;
		}

		public CFrame Add(ushort iValue)
		{
			return Add((byte)(iValue >> 8)).Add((byte)iValue);
		}

		public CFrame Add(uint iValue)
		{
			return Add((ushort)(iValue >> 16)).Add((ushort)iValue);
		}

		public CFrame Add(string sValue)
		{
			byte[] oText = Encoding.BigEndianUnicode.GetBytes(sValue ?? "");
			Add((ushort)oText.Length);
			m_oReply.AddRange(oText);
			return this;
		}

		public CFrame Add(byte[] oValue)
		{
			m_oReply.AddRange(oValue);
			return this;
		}

		public byte[] ToArray()
		{
			return m_oReply.ToArray();
		}

		/// <summary>
		/// Sends what was added as the reply to this frame: its type with the reply bit, its
		/// sequence number.
		/// </summary>
		public void SendReply(Stream oStream)
		{
			Send(oStream, (byte)(Type | 0x80), Sequence);
		}

		/// <summary>
		/// Sends what was added as a frame of type iType (the reply bit included) and sequence iSeq.
		/// </summary>
		public void Send(Stream oStream, byte iType, byte iSeq)
		{
			byte[] oFrame = new byte[4 + m_oReply.Count];
			oFrame[0] = iType;
			oFrame[1] = iSeq;
			oFrame[2] = (byte)(m_oReply.Count >> 8);
			oFrame[3] = (byte)m_oReply.Count;
			m_oReply.CopyTo(oFrame, 4);
			oStream.Write(oFrame, 0, oFrame.Length);
			m_oReply.Clear();
		}
	}
}
