namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Summary description for CMessageType.
	/// </summary>
	public class CMessageType
	{
		#region Variable Decalration
		/// <summary>
		/// Variale to hold the message type
		/// </summary>
		protected byte m_iMessageType;
		#endregion

		#region Properties
		/// <summary>
		/// Property to access the MessageType
		/// </summary>
		public byte MessageType
		{
			get
			{
				return m_iMessageType;
			}
		}
		#endregion

		#region Constructor & destructor
		/// <summary>
		/// Constructor for CMessageType. 
		/// </summary>
		public CMessageType(byte iMessageType)
		{
			m_iMessageType = iMessageType;
		}

		/// <summary>
		/// Copy constructor for CMessageType.
		/// </summary>
		/// <param name="oMessageType">Message type to copy.</param>
		public CMessageType(CMessageType oMessageType) : this(oMessageType.MessageType)	{}
		#endregion

		#region Operations
		/// <summary>
		/// Over riden method to return the message type and not the actual object type.
		/// </summary>
		/// <returns>The message type as string.</returns>
		public override string ToString()
		{
			// Gives the numeric type code in decimal. Example: 12 gives "12".
			string sMessageType = m_iMessageType.ToString();

			return sMessageType;
		}
		#endregion
	}
}
