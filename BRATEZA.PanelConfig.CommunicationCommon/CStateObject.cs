/*
 * Holds the state of one socket transfer: a byte buffer and its size, a count of bytes to send,
 * and a sequence number. When built from a message object, the buffer is sized to that message's
 * TotalBufferLength and filled by its Serialize. Otherwise the buffer has 1024 bytes or the given
 * size, with a zero sequence number and send count.
 */
#region using directives


using System.Net.Sockets;


#endregion

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	public class CStateObject
	{
		#region variables

		private int m_iNoOfBytesToSend;
		private int m_iBufferSize;

		private byte m_iSequenceNumber;

		public Socket m_oWorkSocket;
		public byte[] m_oBuffer;


		#endregion

		#region properties

		public int ToSend
		{
			get
			{
				return this.m_iNoOfBytesToSend;
			}
			set
			{
				this.m_iNoOfBytesToSend = value;
			}
		}

		public int BufferSize
		{
			get
			{
				return this.m_iBufferSize;
			}
		}

		public byte SequenceNumber
		{
			get
			{
				return this.m_iSequenceNumber;
			}
		}
		#endregion

		#region constructors

		public CStateObject( byte iSequenceNumber, CMessageObject oMessageObject )
		{
			this.m_oWorkSocket = null;
			this.m_iSequenceNumber = iSequenceNumber;
			if( oMessageObject != null )
			{
				// Init must run first so that Serialize writes into a buffer of exactly the
				// message's length.
				this.Init( oMessageObject.TotalBufferLength );

				this.m_iNoOfBytesToSend = oMessageObject.TotalBufferLength;
				oMessageObject.Serialize( this.m_oBuffer );
			}
			else
			{
				this.Init( 1024 );
			}
		}

		public CStateObject( int iBufferSize )
		{
			this.Init( iBufferSize );
		}

		public CStateObject()
		{
			this.Init( 1024 );
		}

		private void Init( int iBufferSize )
		{
			this.m_oWorkSocket = null;

			this.m_iBufferSize = iBufferSize;
			this.m_oBuffer = new byte[this.m_iBufferSize];
			this.m_oBuffer.Initialize();
		}
		#endregion
	}
}
