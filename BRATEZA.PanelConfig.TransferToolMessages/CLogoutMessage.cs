/*
 * Ends a logged-in session with a panel, whether the operator starts it or the panel does.
 * SendLogOutMessage clears the shared logged-in flag first and then sends the request with the
 * connected panel and network numbers. When ForcedDisconnection is set, that overload also hands
 * off to the disconnect processor and stops communication, and replies and panel commands for this
 * message are ignored. ProcessCOMMAND answers a logout sent by the panel, but only when it is
 * addressed to the currently connected panel and network.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MessagesUtilities;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CLogoutMessage:CTransferToolMessageProcessor
	{
		#region Variables
		private CDisconnectMessage m_oDisconnectMessageHandler = null;
		/// <summary>
		/// When true, ProcessREPLY and ProcessCOMMAND do nothing, and the overload of
		/// SendLogOutMessage without parameters also tears down the link.
		/// </summary>
		private bool m_oForcedDisconnection = false;
		#endregion

		#region properties
		public bool ForcedDisconnection
		{
			get
			{
				return m_oForcedDisconnection;
			}
			set
			{
				m_oForcedDisconnection = value;
			}
		}
		#endregion

		#region cons/dest
		public CLogoutMessage(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv) :
			base(oConnectionTypeProcessor,oMessageType,oEnv)
		{
			
		}
		#endregion

		#region functions
		private void SendDisconnectMessage()
		{
			// The disconnect processor is looked up by its command code as a string. If the lookup
			// returns null, nothing more is done.
			this.m_oDisconnectMessageHandler = (CDisconnectMessage)this.m_oConnectionTypeProcessor.GetMessageProcessor( ((int)CEnumCommands.Disconnect).ToString() );

			if(m_oDisconnectMessageHandler != null)
			{
				// The wait message moves to the disconnect handler, and this object drops its own
				// reference, so only one owner shows or closes it.
				this.m_oDisconnectMessageHandler.WaitMessageToUse = this.WaitMessageToUse;
				this.WaitMessageToUse = null;
				this.m_oDisconnectMessageHandler.ForcedDisconnection = ForcedDisconnection;
				m_oDisconnectMessageHandler.UserDisconnect(true);
			}
		}
		#endregion

		#region processes
		protected override bool ProcessREPLY(CMessageRules oMessageRules)
		{
			bool oRetValue = false;

			// With a forced disconnection the reply is ignored and false is returned.
			if(!ForcedDisconnection)
			{
				oRetValue = base.ProcessREPLY(oMessageRules);
				if(oRetValue)
				{
					// A successful "processing" status is interim and raises only the progress
					// delegate. Any other successful status is final and raises the success
					// delegate.
					if(oMessageRules.MessageObject.StatusType == (byte)CEnumAppendixCodes.TransmitProcessing)
					{
						if(OnProcessDelegate != null)
						{
							OnProcessDelegate(this, null);
						}
					}
					else
					{
						if(OnSuccessDelegate != null)
						{
							OnSuccessDelegate(this, oMessageRules);
						}
					}
				}
				else
				{
					//If receive a REPLY error, call to ErrorDelegate function 
					if(OnErrorDelegate != null)
					{
						OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
					}
				}
			}
			return oRetValue;
		}

		protected override bool ProcessCOMMAND(CMessageRules oMessageRules)
		{
			bool oRetValue = false;

			if(!ForcedDisconnection)
			{
				ArrayList oMessageAttributes = new ArrayList();
				int iDataIndex = 0;
				byte bPanelID = 0, bNetID = 0;

				// A panel-initiated logout carries the panel byte and then the network byte.
				iDataIndex = oMessageRules.GetByte(ref bPanelID, iDataIndex);
				iDataIndex = oMessageRules.GetByte(ref bNetID, iDataIndex);

				// Commands for another panel or network get no answer and leave the session state
				// unchanged.
				if(bPanelID == this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel 
					&& bNetID == this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork)
				{
					//aqui se sale siempre con success
					this.m_oConnectionTypeProcessor.CommunicationHandler.LoggedIn = false;
					oMessageAttributes.Add((byte)0); //Operation successfull
					oMessageAttributes.Add((Int16)0); //Zona horaria
					oMessageAttributes.Add("");//Memorystatus
					// The answer echoes the sequence number of the incoming command.
					SendMessage(oMessageAttributes, true, oMessageRules.MessageObject.MessageHeader.SequenceNumber);
				}
			}
			return oRetValue;
		}
		#endregion

		#region eventhandling
		/// <summary>
		/// The free sequence number is written back through iMessageNumber, so the caller holds the
		/// number used for this request.
		/// </summary>
		public void SendLogOutMessage(ref byte iMessageNumber)
		{
			ArrayList oMessageAttributes = new ArrayList();

			if(this.WaitMessageToUse != null)
				this.WaitMessageToUse.Show();

			// The logged-in flag is cleared before the request is sent, so the session counts as
			// closed even if the panel never replies.
			this.m_oConnectionTypeProcessor.CommunicationHandler.LoggedIn = false;

			oMessageAttributes.Add(this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
			oMessageAttributes.Add(this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);

			this.m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iMessageNumber);
			SendMessage(oMessageAttributes, false, iMessageNumber);
		}

		public void SendLogOutMessage()
		{
			ArrayList	oMessageAttributes = new ArrayList();

			if(this.WaitMessageToUse != null)
				this.WaitMessageToUse.Show();

			this.m_oConnectionTypeProcessor.CommunicationHandler.LoggedIn = false;

			oMessageAttributes.Add(this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
			oMessageAttributes.Add(this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
			
			SendMessage(oMessageAttributes, false);
			// For a forced logout, the disconnect is sent straight after the logout request
			// without waiting for its reply, and then communication is stopped.
			if(ForcedDisconnection)
			{
				SendDisconnectMessage();
				this.m_oConnectionTypeProcessor.CommunicationHandler.StopCommunication();
			}
		}

		public override string ToString()
		{
			return this.m_oEnv.GetResource(10333);
		}
		#endregion
	}
}
