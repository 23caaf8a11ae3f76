#region using directives

using System.Net.Sockets;

#endregion

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	#region PhysicalConnection

	/// <summary>
	/// Negative values are failures and non-negative values are connection progress steps; several
	/// names share a value.
	/// </summary>
	public enum PhysicalConnectionErrorCodes: int
	{
		NotInAWorkingStatus = int.MinValue,
		SocketError = int.MinValue + 1,

		InitMessageTimedOut = int.MinValue + 1,

		InitMessageWrong = int.MinValue + 2,

		MagicNumberWrong = int.MinValue + 3,


		SocketConnected = 0,

		SocketMagicNumberInitDone = 1,
		SocketMessageInitDone = 2,

		SocketPhysicalConnEstablished = 3,

		/// <summary>
		/// Equals SocketLoggedIn, so a progress bar reaches its maximum once login is done.
		/// </summary>
		MaximumForConnectionProgressBar = 4,

		SocketLoggedIn = 4,
	}

	#endregion
}
