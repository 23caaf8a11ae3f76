using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary> 
	///Allows messages to be sent in silent mode and parameters related to silent mode
	/// </summary>
	public abstract class  CSilentModeMsgProcessor:CTransferToolMessageProcessor
	{
		
		#region Member Data and Methods

		#region Status information storage variable
		
		// to hold the status of command - success/unsucessful with or without errors
			protected MessageProcessorCompletionStatus m_eCompletetionStatus = MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED;

		// list of communication error messages associated with this command
			protected ArrayList m_oErrorMessages = null;

		// to check the status of performing commands without user intervention
			protected bool m_bSilentMode = false;

		// to hold message related info
			protected SortedList m_oInfoStore = null;
		
		// shows whether message status indicating communication error needs to be stored or not
			protected bool m_bStoreCommunicationErrors;

		// stores the node on which operation is being performed	
			protected BRATEZA.PanelConfig.Common.CTreeNode m_oNodeInQuestion;

		#endregion	// Status information storage variable

		#region Status information variable accessor functions

		
		// returns the status of message processing
			internal MessageProcessorCompletionStatus Status
			{
				get {return m_eCompletetionStatus;}
				set {m_eCompletetionStatus=value;}
			}
		
		// access function for errors
			public ArrayList ErrorMessages
			{
				get{return m_oErrorMessages;}
			}
		
		// access function for T/T mode 
			public bool SilentMode
			{
				get{return m_bSilentMode;}
				set {m_bSilentMode = value;}
			}

		// access function for storing communication errors
			public bool StoreCommunicationErrors
			{
				get {return m_bStoreCommunicationErrors;}
				set {m_bStoreCommunicationErrors = value;}
			}

		#endregion	// status information variable accessor functions

		#endregion // Member Data

		
		#region constructor

		// constructor - initializes the data members
			public CSilentModeMsgProcessor(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType,CEnvironmentClass oEnv):base(oConnectionTypeProcessor,oMessageType,oEnv)
			{
				m_oInfoStore = new SortedList();
				m_oErrorMessages = new ArrayList();
				m_bStoreCommunicationErrors = false;
                m_oNodeInQuestion = null;
			}

		#endregion // constructor

		#region Virtual functions

		// called to cancel a message- sequence number of the sent message is passed
			public virtual bool CancelFunction(BRATEZA.PanelConfig.Common.CTreeNode oNodeInQuestion,byte iSequenceNumber)
			{
				return m_oConnectionTypeProcessor.RemoveSentMessage(MessageType,iSequenceNumber);
			}

		#endregion // Virtual functions
		
		#region overridden functions

		// processes the error message that is sent by the communication layer
		protected override byte ProcessERROR(CMessageRules oMessageRules)
		{
            // When communication errors are not being stored, the error is only reported through
            // OnErrorDelegate and then handled by the base class; none of the logic below runs.
            if(m_bStoreCommunicationErrors == false)
			{
				if(OnErrorDelegate != null)
				{
					OnErrorDelegate(this,oMessageRules.MessageObject.StatusType,null);
				}
                
				return base.ProcessERROR(oMessageRules);
			}

			string sTemp="";
			byte byMessageStatus=oMessageRules.MessageObject.StatusType;
			int iOffset = ReplyDataOffset();
			bool bosstatus = false;
			
			//for a silent mode command unexpected error handling has to be done using another function
			// function returns false sequence number is not defined
			if(GetErrorString(ref sTemp,ref bosstatus,byMessageStatus)==false)		
			{
				switch(byMessageStatus)
				{
					//the status specifies that module is not accessible
						case (byte)EErrorMessageID.MESSAGE_UNEXPECTED_ERROR:
						{
							short iErrorcode =0;

							sTemp = "";
							// The reply data holds a signed short error code followed by the error
							// text; the offsets have to be read in this order, and only the text
							// is kept.
							iOffset = oMessageRules.GetSignedShort(ref iErrorcode,iOffset);
							iOffset = oMessageRules.GetString(ref sTemp,iOffset);
						}
						break;
					
						//the status is not recognized in the case where seq number of the last sent msg matches with
						//message type i.e there are no outstanding messages
						default:
						{
							// Any unrecognised status is reported back to the caller as undefined.
							byMessageStatus = (byte)EErrorMessageID.MESSAGE_UNDEFINED_STATUS;
						}
						break;
				}
			}

			// The string is added even when it is empty, so every stored error produces one entry.
			m_oErrorMessages.Add(sTemp);

			if (OnSuccessDelegate!=null)
			{
				object[] oInfo = new object[3];

				// The receiver gets an array of completion status, node and a null third slot.
				oInfo[0] = MessageProcessorCompletionStatus.UNSUCESSFULL_WITH_ERRORS;
				oInfo[1] = m_oNodeInQuestion;
				oInfo[2] = null;

				OnSuccessDelegate(this,oInfo);
			}
			else
			{
				// With no listener, the collected errors are discarded so the list does not grow
				// across calls.
				ErrorMessages.Clear();
				ErrorMessages.TrimToSize();
			}

            return byMessageStatus;
		}
		
		#endregion // overridden functions

		#region message info functions
		
		// access function for info related to message sent
		public object GetInfo(byte bySeqNum)
		{
			if (m_oInfoStore.Contains(bySeqNum))
			{
				// Returns null both for an unknown sequence number and for info that was stored as
				// null.
				return m_oInfoStore[bySeqNum];
			}
			return null;
		}

		// sets the specified info related to message sent
		protected void SetInfo(byte bySeqNum,object oInfo)
		{
			//if message with specified sequencenumber exists then change the contents
			// the number of stored messages will not cross 250 because message 
			// with same number is removed if an error is generated
			if (m_oInfoStore.Contains(bySeqNum))
			{
				m_oInfoStore[bySeqNum] = oInfo;
			}
			else
			{
				m_oInfoStore.Add(bySeqNum,oInfo);
			}
		}
		
		// deletes info corresponding to message- to be called after
		// acknowledgment is received for a message
		public bool DeleteInfo(byte bySeqNum)
		{
			// check if the message info is stored
			if (m_oInfoStore.Contains(bySeqNum))
			{
				// clear the entry
				m_oInfoStore.Remove(bySeqNum);

				return true;
			}
			return false;
		}

		#endregion // message info functions
	}
}
