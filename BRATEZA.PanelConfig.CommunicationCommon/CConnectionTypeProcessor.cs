/*
 * Handles one connection type for a CCommunicationHandler. It routes received CMessageRules to an
 * init processor or to per-message-type processors, and tracks outgoing messages by an 8-bit
 * sequence number. Before the type's physical connection reaches LoggedIn status, every message
 * goes to the init processor; after that, the sub-handler keyed by the message type's string form
 * is used. Sequence numbering and the sent-message table share one flag used as a spin lock, taken
 * with Interlocked.CompareExchange and released with Interlocked.Exchange.
 */
using System;
using System.Collections;
using System.Threading;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	public class CConnectionTypeProcessor
	{
		//Properties
		protected string m_sTempPath;
		protected string m_sProtocolVersion;
		protected int m_iTimeOut;
		protected CPhysicalConnection m_oPhysicalConnection;
		protected CEnvironmentClass m_oEnv;
		/// <summary>
		/// Message processors keyed by the string form of a CMessageType, which is the key
		/// GetMessageProcessor(CMessageType) looks up.
		/// </summary>
		protected SortedList m_oSubMessageHandlers;
		protected bool m_bInit;
		protected string m_sTypeName;
		/// <summary>
		/// Next sequence number to hand out; it wraps from 255 to 0.
		/// </summary>
		protected byte m_iMessageNumbers;
		/// <summary>
		/// Copies of sent non-reply messages keyed by sequence number; a later message with the
		/// same number replaces the earlier one.
		/// </summary>
		protected SortedList m_oSentMessages;
		protected CCommunicationHandler m_oCommunicationHandler;
		
		//Init Message Processor
		protected CMessageProcessor m_oInitMessageProcessor;
		protected CGenericFrmPanelView m_oGenericFrmPanelView = null;
		//Mutexes
		protected int m_iMessageProcessingLock;
		
		//Enum Object
		protected CEnums m_oEnumsObject;
		
		//Properties
		public string TempPath
		{
			set{m_sTempPath = value;}
			get{return m_sTempPath;}
		}

		public string ProtocolVersion
		{
			set{m_sProtocolVersion = value;}
			get{return m_sProtocolVersion;}
		}

		public int TimeOut
		{
			set{m_iTimeOut = value;}
			get{return m_iTimeOut;}
		}
		
		public CPhysicalConnection PhysicalConnection
		{
			get
			{
				// Fetched lazily from the handler by this type's name and cached. A null result is
				// retried on every read, and the value stays null once the handler is gone.
				if((m_oCommunicationHandler != null) && (m_oPhysicalConnection == null))
				{
					//Get Properties from the CCommunicationHandlerObject
					m_oPhysicalConnection = m_oCommunicationHandler
						.GetPhysicalConnection(m_sTypeName);
				}
				return m_oPhysicalConnection;
			}
		}

		public bool InitOver
		{
			set{m_bInit = value;}
			get{return m_bInit;}
		}
		
		public string TypeOfConnection
		{
			get{return m_sTypeName;}
		}
		
		public CCommunicationHandler CommunicationHandler
		{
			get{return m_oCommunicationHandler;}
		}
		
		public CMessageProcessor InitMessageProcessor
		{
			get{return m_oInitMessageProcessor;}
		}

		public CGenericFrmPanelView GenericFrmPanelView
		{
			get
			{
				if(m_oGenericFrmPanelView == null)
				{
					m_oGenericFrmPanelView = (CGenericFrmPanelView)(m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey));
				}
				return m_oGenericFrmPanelView;
			}
		}

		public CEnums EnumsObject
		{
			set{m_oEnumsObject = value;}
			get{return m_oEnumsObject;}
		}

		//Constructor
		public CConnectionTypeProcessor
		(CCommunicationHandler oCommunicationHandler, string sTypeName, CEnvironmentClass oEnv)
		{
			m_sTempPath = "";
			m_sProtocolVersion = "";
			m_oCommunicationHandler = oCommunicationHandler;
			m_sTypeName = sTypeName;
			m_oEnv = oEnv;
			m_iTimeOut = 0;
			m_iMessageNumbers = 0;
			m_oSubMessageHandlers = new SortedList();
			m_bInit = false;
			m_oInitMessageProcessor = null;
			// Overrides of CreateSpecificObjects run before the sent-message table, the lock flag
			// and m_oEnumsObject are initialized, and any value they store in m_oEnumsObject is
			// reset to null afterwards.
			CreateSpecificObjects();
			m_oSubMessageHandlers.TrimToSize();
			m_oSentMessages = new SortedList();
			m_oSentMessages.TrimToSize();
			m_iMessageProcessingLock = 0;
			m_oEnumsObject = null;
		}

		//Methods
		public virtual void Reset()
		{
		}

		public virtual void CreateSpecificObjects()
		{
		}

		public virtual CMessageRules GetMessageRules()
		{
			return new CMessageRules();
		}
		
		public virtual CMessageRules MakeCopy(CMessageRules oRules, bool bReceived)
		{
			return new CMessageRules(oRules, bReceived); 
		}
		
		public CMessageProcessor GetMessageProcessor()
		{
			return m_oInitMessageProcessor;
		}
		
		public CMessageProcessor GetMessageProcessor(string sType)
		{
			// Returns null for an unknown type, and also after Dispose has cleared the table.
			if((m_oSubMessageHandlers != null)
				&& (m_oSubMessageHandlers.Contains(sType)))
			{
				return (CMessageProcessor)(m_oSubMessageHandlers[sType]);
			}
			return null;
		}

		public CMessageProcessor GetMessageProcessor(CMessageType oType)
		{
			return GetMessageProcessor(oType.ToString());
		}

		public void ProcessMessage(CMessageRules oMessageRules)
		{
			try
			{
				if(oMessageRules != null)
				{
				CMessageProcessor oMessageProcessor = null;

					// Statuses are compared as integers, so every status ordered before LoggedIn
					// routes the message to the init processor.
					if((int)this.PhysicalConnection.PhysicalConnectionStatus < (int)CPhysicalConnection.EPhysicalConnectionStatus.ePhysicalConnectionStatus_LoggedIn)
					{
						oMessageProcessor = m_oInitMessageProcessor;
					}
					else
					{
						oMessageProcessor = GetMessageProcessor(oMessageRules.MessageObject.MessageHeader.MessageType);
					}

					if(oMessageProcessor != null)
					{
						oMessageProcessor.ProcessMessage(oMessageRules);
					}
					else
					{
						// A missing processor is reported through the exception logger like any
						// other failure; nothing is rethrown and a null message is ignored.
						throw new ApplicationException("Message Handler Not Found");
					}
				}
			}
			catch(Exception e)
			{
				CExceptionLogger.WriteException(ToString(), e, false);
			}
		}

		public virtual void SendInitMessage()
		{
			return;
		}
		
		
		/// <summary>
		/// Under the spin lock, returns the current counter through the ref argument and advances
		/// it, e.g. 254 gives 254 and the next call 255; 255 gives 255 and the next call 0. It does
		/// not check m_oSentMessages; a reused number replaces the earlier entry when MessageSent
		/// records it.
		/// </summary>
		public bool GetFreeSequenceNumber(ref byte iSequenceNumber)
		{
			bool bRet = false;
			
			try
			{
				while(Interlocked.CompareExchange(ref m_iMessageProcessingLock, 1, 0) != 0)
				{
					//wait
				}
			
				iSequenceNumber = m_iMessageNumbers;
				if(m_iMessageNumbers == 255)
					m_iMessageNumbers = 0;
				else
					m_iMessageNumbers++;

				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);
				bRet = true;
			}
			catch(Exception e)
			{
				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);
			}
			
			return bRet;
		}
		
		/// <summary>
		/// True only when a sent message with the same sequence number exists and its message-type
		/// code matches. A missing entry, a type mismatch or any exception gives false.
		/// </summary>
		public bool IsSequenceNumberPresent(CMessageRules oMessageRules)
		{
		bool bRet = false;
		CMessageObject oTempMessageObject = null;

			try
			{
				while(Interlocked.CompareExchange(ref m_iMessageProcessingLock, 1, 0) != 0)
				{
					//wait
				}
				
				lock(m_oSentMessages)
				{
					oTempMessageObject = (CMessageObject)(m_oSentMessages[oMessageRules.MessageObject.MessageHeader.SequenceNumber]);

					if(oTempMessageObject != null)
					{
						if(oMessageRules.MessageObject.MessageHeader.MessageType.MessageType != oTempMessageObject.MessageHeader.MessageType.MessageType)
						{
							//Error
							bRet = false;
						}
						else
							bRet = true;
					}
					else
					{
						bRet = false;
					}

				}

				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);
			}
			catch(Exception e)
			{
				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);
				bRet = false;
			}
			
			return bRet;
		}

		public bool FreeSequenceNumber(byte iSequenceNumber)
		{
		bool bRet = false;

			try
			{
				bRet = true;
			}
			catch(Exception e)
			{
				bRet = false;
				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);
			}
			
			return bRet;
		}

		public void MessageSent(CMessageObject oMessageObject)
		{
		// The copy is made before the lock is taken. Replies are not recorded, and an existing
		// entry for the same number is overwritten.
		CMessageObject oTempMessageObject = new CMessageObject(oMessageObject);
		
			try
			{
				while(Interlocked.CompareExchange(ref m_iMessageProcessingLock, 1, 0) != 0)
				{
					//wait
				}
			
				if(!oMessageObject.MessageHeader.IsReply)
				{
					if(!(m_oSentMessages.Contains
						(oMessageObject.MessageHeader.SequenceNumber)))
					{
						m_oSentMessages.Add(
							oTempMessageObject.MessageHeader.SequenceNumber, oTempMessageObject);
						m_oSentMessages.TrimToSize();
					}
					else
					{
						//The Sequence Number Already Exists
						m_oSentMessages[oTempMessageObject.MessageHeader.SequenceNumber] = 
							oTempMessageObject;
					}
				}
				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);		
			}
			catch(Exception e)
			{
				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);
			}
		}

		/// <summary>
		/// Returns the stored copy for the number, or null if there is none or the lookup fails.
		/// </summary>
		public CMessageObject GetSentMessage(byte iSequenceNumber)
		{
		CMessageObject oTempMessageObject = null;

			try
			{
				while(Interlocked.CompareExchange(ref m_iMessageProcessingLock, 1, 0) != 0)
				{
					//wait
				}
			
				if(m_oSentMessages.Contains(iSequenceNumber))
				{
					oTempMessageObject = (CMessageObject)(m_oSentMessages[iSequenceNumber]);
				}
				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);		
			}
			catch(Exception e)
			{
				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);
			}

			return oTempMessageObject;
		}
		
		/// <summary>
		/// Removes the entry and returns true only when its type code matches oMessageType; a wrong
		/// type leaves the entry in place and returns false.
		/// </summary>
		public bool RemoveSentMessage(CMessageType oMessageType, byte iSequenceNumber)
		{
		bool bRet = false;

			try
			{
				while(Interlocked.CompareExchange(ref m_iMessageProcessingLock, 1, 0) != 0)
				{
					//wait
				}
			
				if(m_oSentMessages.Contains(iSequenceNumber))
				{
					CMessageObject oTempMessageObject = (CMessageObject)(m_oSentMessages[iSequenceNumber]);
					if(oTempMessageObject.MessageHeader.MessageType.MessageType == oMessageType.MessageType)
					{
						m_oSentMessages.Remove(iSequenceNumber);
						bRet = true;
					}
				}
				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);		
			}
			catch(Exception e)
			{
				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);
			}

			return bRet;
		}

		public void RemoveSentMessage(CMessageRules oMessageRules)
		{
			try
			{
				// Uses the rules' own header type and sequence number.
				RemoveSentMessage(oMessageRules.MessageObject.MessageHeader.MessageType, oMessageRules.MessageObject.MessageHeader.SequenceNumber);
			}
			catch(Exception e)
			{
				Interlocked.Exchange(ref m_iMessageProcessingLock, 0);
			}
		}
		
		/// <summary>
		/// CommunicationHandler.ProcessAllMessages calls this after each drained batch; it does
		/// nothing here.
		/// </summary>
		public void CheckTimeOut()
		{
		}
		
		public virtual void Dispose()
		{
			// The lock flag is left set to held for the rest of the object's life. Each
			// sub-handler then gets OnDisconnection and Dispose before it is removed from the
			// front of the table.
			m_iMessageProcessingLock = 1;
			
			try
			{
				lock(m_oSubMessageHandlers)
				{
					if(m_oSubMessageHandlers != null)
					{
						while(m_oSubMessageHandlers.Count>0)
						{
							((CMessageProcessor)m_oSubMessageHandlers.GetByIndex(0)).OnDisconnection();
							((CMessageProcessor)m_oSubMessageHandlers.GetByIndex(0)).Dispose();
							m_oSubMessageHandlers.RemoveAt(0);
						}

					}
				}
			}
			catch(Exception e)
			{
			}

			try
			{
				lock(m_oSentMessages)
				{
					if(m_oSentMessages != null)
					{
						m_oSentMessages.Clear();
						m_oSentMessages = null;
					}
				}
			}
			catch(Exception e)
			{
			}
			
			// All references are dropped, so this processor no longer keeps the handler,
			// connection, environment or views reachable.
			m_oSubMessageHandlers = null;
			m_oCommunicationHandler = null;
			m_oPhysicalConnection = null;
			m_oEnv = null;
			m_oInitMessageProcessor = null;
			m_oGenericFrmPanelView = null;
			m_oEnumsObject = null;
		}
	}
}
