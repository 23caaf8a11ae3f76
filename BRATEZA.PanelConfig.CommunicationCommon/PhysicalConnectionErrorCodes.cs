/*
 * Gives int codes for connection outcomes: members from int.MinValue to int.MinValue + 7 name
 * failures, and members from 0 to 4 name stages reached while connecting.
 */
#region using directives

using System.Net.Sockets;

#endregion

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	#region PhysicalConnection

	public enum PhysicalConnectionErrorCodes: int
	{
		NotInAWorkingStatus = int.MinValue,
		SocketError = int.MinValue + 1,

		/// <summary>
		/// This code has the same value as SocketError, and other names below also share values, so
		/// converting a number back to a name yields only one of them.
		/// </summary>
		InitMessageTimedOut = int.MinValue + 1,

		InitMessageWrong = int.MinValue + 2,

		MagicNumberWrong = int.MinValue + 3,

		/// <summary>
		/// Handshake failures; CConnect shows int.MinValue + 2 as timed out and int.MinValue + 3
		/// as a port that cannot be opened.
		/// </summary>
		MagicSequenceFailed = int.MinValue + 2,
		MagicSequenceNotRecieved = int.MinValue + 3,
		InitMessageFailed = int.MinValue + 4,
		ConnectionProblem = int.MinValue + 5,
		CannotConnect = int.MinValue + 6,
		eNotConnected = int.MinValue + 7,


		SocketConnected = 0,

		SocketMagicNumberInitDone = 1,
		MagicSequenceRecieved = 1,
		SocketMessageInitDone = 2,
		Connected = 2,

		SocketPhysicalConnEstablished = 3,
		eNotResolved = 3,

		MaximumForConnectionProgressBar = 4,

		SocketLoggedIn = 4,
		ConnectionSuccessful = 4,
	}

	#endregion
}
