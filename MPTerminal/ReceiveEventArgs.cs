using System;

namespace MPTerminal
{
	/// <summary>
	/// Provides information about a received byte stream of the TCP Port class (Gateway).
	/// </summary>
	internal class ReceiveEventArgs : EventArgs
	{
		//----------------------------------------------------------------------------------------------------------------------
		private byte[] _receivedBytes;
		
		//----------------------------------------------------------------------------------------------------------------------
		public ReceiveEventArgs(byte[] bytes, int length)
		{
			// Copies only the received count, so the args stay valid after the receive buffer is
			// reused; length must not exceed bytes.Length.
			_receivedBytes = new byte[length];
			Array.Copy(bytes, _receivedBytes, length);
		}

		//----------------------------------------------------------------------------------------------------------------------
		/// received bytes
		public byte[] ReceivedData
		{
			get { return _receivedBytes; }
		}
	}
}
