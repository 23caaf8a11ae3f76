using System;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	/// <summary>
	/// class which handles RPS Start message on magic panel connected to CMS
	/// </summary>
	/// <remarks>
	/// deletion status : false <br></br>
	/// this class is used by <see cref="CMagicPanelCMSHandler"/> class
	/// </remarks>
	public class CRPSStart : CCMSMessageHandler
	{
		bool m_bCMSAlreadyConnected;
		string m_sUserName,m_sPassword,m_sLinkIdentifier;

		/// <summary>
		/// Set when the CMS is already connected with the panel
		/// </summary>
		public bool CMSAlreadyConnected
		{
			get{ return m_bCMSAlreadyConnected; }
			set{ m_bCMSAlreadyConnected = value; }
		}

		/// <summary>
		/// User name received in the reply
		/// </summary>
		public string UserName
		{
			get{ return m_sUserName; }
			set{ m_sUserName = value; }
		}

		/// <summary>
		/// Password received in the reply
		/// </summary>
		public string Password
		{
			get{ return m_sPassword; }
			set{ m_sPassword = value; }
		}

		/// <summary>
		/// Link identifier received in the reply
		/// </summary>
		public string LinkIdentifier
		{
			get{ return m_sLinkIdentifier; }
			set{ m_sLinkIdentifier = value; }
		}

		/// <summary>
		/// Constructor for RPS Start message
		/// </summary>
		/// <remarks>
		/// <paramref name="oConnectionTypeProcessor"/>instance of connection type processor which handles the link<br></br>
		/// <paramref name="oMessageType"/>instance of message type which holds information on message type</remarks>
		public CRPSStart(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv) : base(oConnectionTypeProcessor,oMessageType,oEnv)
		{
			m_bCMSAlreadyConnected = false;
			m_sUserName = null;
			m_sPassword = null;
			m_sLinkIdentifier = null;
		}
		/// <summary>
		/// Send RPS Start message to CMS
		/// </summary>
		/// <remarks>
		/// this method handles CMS messages which are for send and receive
		/// </remarks>
		public void SendRPSStartMessage()
		{
			// Unlike the reboot message, no sequence number is given, and the message stays
			// registered so its reply reaches ProcessREPLY.
			SendMessage(null, false);
			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString());
			}
			catch(Exception)
			{
			}
		}
		/// <summary>
		/// overridden implemented
		/// </summary>
		/// <remarks>
		/// this method handles REPLY for the Message Object<br></br>
		/// <paramref name="oMessageRules"/> the message object id<br></br>
		/// Raised : CMSAlreadyConnected to indicate that CMS is already connected with the panel </remarks>
		/// <returns>true , to comply with the message state</returns>
		protected override bool ProcessREPLY(CMessageRules oMessageRules)
		{
			bool bValue = false;
			bValue = base.ProcessREPLY (oMessageRules);
			// Reply fields are read only from the last frame, the one without the continue flag,
			// and only if the base handler accepted the reply.
			if(bValue && !oMessageRules.MessageObject.IsContinueFlagSet)
			{
				int iOffset = 0;
				string sString="",sContractNum="",sCMSAddr="",sEmailID="",sLogText="",sCallBackNum = "";
				iOffset = ReplyDataOffset();
				// CR_DISCONNECTED shares the value 0x00 with CR_OK, so only CR_CONNECTED can be
				// told apart here.
				if( oMessageRules.MessageObject.StatusType == (byte)StatusTypeEnums.CR_CONNECTED)
					CMSAlreadyConnected = true;
				else
					CMSAlreadyConnected = false;
				// The reply is read as a fixed sequence of strings, each read returning the next
				// offset. The field order must match the sender exactly, and the log text is read
				// only to move past it.
				iOffset = oMessageRules.GetString(ref sString, iOffset);
				m_sUserName = sString;
				iOffset = oMessageRules.GetString(ref sString, iOffset);
				m_sPassword = sString;
				iOffset = oMessageRules.GetString(ref sString, iOffset);
				m_sLinkIdentifier = sString;
				iOffset = oMessageRules.GetString(ref sContractNum, iOffset);
				iOffset = oMessageRules.GetString(ref sCMSAddr, iOffset);
				iOffset = oMessageRules.GetString(ref sEmailID, iOffset);
				iOffset = oMessageRules.GetString(ref sLogText, iOffset);
				iOffset = oMessageRules.GetString(ref sCallBackNum, iOffset);
				if(((CMagicPanelCMSHandler)ConnectionTypeProcessor.CommunicationHandler).OptionsFileParser != null)
				{
					try
					{
						COptionFileParser oOptionFileParser = ((CMagicPanelCMSHandler)ConnectionTypeProcessor.CommunicationHandler).OptionsFileParser;
						oOptionFileParser.SetOption(MagicPanelConstants.CMSRelatedConstants.AddrX400, sCMSAddr);
						oOptionFileParser.SetOption(MagicPanelConstants.CMSRelatedConstants.CallbackNumber, sCallBackNum);
						oOptionFileParser.SetOption(MagicPanelConstants.CMSRelatedConstants.ContractNumber, sContractNum);
						oOptionFileParser.SetOption(MagicPanelConstants.CMSRelatedConstants.CustomerEmailId, sEmailID);
						// The link identifier is stored as the TT connection string, which
						// switches the parser's remote/direct settings to match this session.
						oOptionFileParser.SetOption(MagicPanelConstants.CMSRelatedConstants.TTConnectionString, m_sLinkIdentifier);
						// The flag is not set if any SetOption call throws, but the calls before
						// the failing one still take effect.
						oOptionFileParser.CustomerInfoUpdated = true;
					}
					catch(Exception)
					{
					}
				}
			}
			return bValue;
		}
		/// <summary>
		/// overridden implemented
		/// </summary>
		/// <returns>RPS Start String</returns>
		public override string ToString()
		{
			return this.m_oEnv.GetResource(93635);
		}


	}
}
