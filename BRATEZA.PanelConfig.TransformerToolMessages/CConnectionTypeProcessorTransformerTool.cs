/*
 * Sets up the transformer tool's connection. CreateSpecificObjects registers one processor per
 * message type (init, shut-down, to-binary, to-XML) in the sub-handler table, keyed by the message
 * type's string, and keeps the init processor aside. SendInitMessage then sends the init request
 * at most once until Reset clears the flag. CreateSpecificObjects must therefore run before
 * SendInitMessage.
 */
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
	/// <summary>
	/// Summary description for CConnectionTypeProcessorTransformerTool.
	/// </summary>
	public class CConnectionTypeProcessorTransformerTool : CConnectionTypeProcessor
	{
		/// <summary>
		/// True once the init message has gone out; only Reset sets it back to false.
		/// </summary>
		private bool m_bInitMessageSent;
		private uint m_iDataVersionNumber;
		public uint DataVersionNumber
		{
			set{m_iDataVersionNumber = value;}
			get{return m_iDataVersionNumber;}
		}

		public CConnectionTypeProcessorTransformerTool(CCommunicationHandler oCommunicationHandler, string sTypeName, CEnvironmentClass oEnv) : base(oCommunicationHandler, sTypeName, oEnv)
		{
			this.m_bInitMessageSent = false;
			this.m_iDataVersionNumber = 0;

			this.EnumsObject = new CTransformerToolEnums();
		}

		public override void CreateSpecificObjects()
		{
			CMessageType oKey = new CMessageType((byte)MessageTypes.Init);
			CMessageProcessor oMessageProcessor = new CTransformerInitMessage(this, oKey, m_oEnv);
			// Kept separately so SendInitMessage can cast it to CTransformerInitMessage without a
			// table lookup.
			m_oInitMessageProcessor = oMessageProcessor;
			m_oSubMessageHandlers.Add(oKey.ToString(), oMessageProcessor);
	
			oKey = new CMessageType((byte)MessageTypes.ShutDown);
			oMessageProcessor = new CApplicationShutDown(this, oKey, m_oEnv);
			m_oSubMessageHandlers.Add(oKey.ToString(), oMessageProcessor);

			oKey = new CMessageType((byte)MessageTypes.ToBinary);
			oMessageProcessor = new CToBinary(this, oKey, m_oEnv);
			m_oSubMessageHandlers.Add(oKey.ToString(), oMessageProcessor);

			oKey = new CMessageType((byte)MessageTypes.ToXML);
			oMessageProcessor = new CToXML(this, oKey, m_oEnv);
			m_oSubMessageHandlers.Add(oKey.ToString(), oMessageProcessor);
		
			m_oSubMessageHandlers.TrimToSize();
		}

		public override void SendInitMessage()
		{
			if(!this.m_bInitMessageSent)
			{
				// The flag is set before the send, so it stays true even if the send throws.
				this.m_bInitMessageSent = true;
				((CTransformerInitMessage)this.m_oInitMessageProcessor).SendInitMessage();
			}
		}

		public override void Reset() 
		{
			this.m_bInitMessageSent = false;
		}
	}
}
