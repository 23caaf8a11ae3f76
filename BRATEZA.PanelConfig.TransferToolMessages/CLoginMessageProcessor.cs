/*
 * Runs the login exchange with a panel and updates the panel view when it succeeds. The
 * constructor gathers the menu items and toolbar buttons whose state changes after a successful
 * login, each paired with a boolean. SendLoginMessage stores the operator credentials on the
 * shared communication handler and sends the login request. ProcessREPLY handles the panel's
 * answer. An interim "processing" status only raises the progress delegate. A final successful
 * reply records the connected panel and network, marks the handler as logged in, notifies
 * listeners, informs the CMS manager, requests the panel configuration and applies the control
 * states.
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
    public class CLoginMessageProcessor : CTransferToolMessageProcessor
	{
		#region Variables
		/// <summary>
		/// Target net and panel numbers sent in the login request; they default to 0 until the
		/// caller sets them.
		/// </summary>
		private byte m_iNetID = 0;
		private byte m_iPanelID = 0;
		private string m_sCallBackNo;
		private string m_sLoginId;
		private string m_sPasscode;
		#endregion

		#region Properties
		public byte Net
		{
			get
			{
				return m_iNetID;
			}
			set
			{
				m_iNetID = value;
			}
		}
		public byte Panel
		{
			get
			{
				return m_iPanelID;
			}
			set
			{
				m_iPanelID = value;
			}
		}
		public string CallBackNo
		{
			get
			{
				return m_sCallBackNo;
			}
			set
			{
				m_sCallBackNo = value;
			}
		}
		public string LoginID
		{
			get
			{
				return m_sLoginId;
			}
			set
			{
				m_sLoginId = value;
			}
		}
		public string Passcode
		{
			get
			{
				return m_sPasscode;
			}
			set
			{
				m_sPasscode = value;
			}
		}
		#endregion

		#region Cons/Dest
        public CLoginMessageProcessor(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv):base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
			// The two lists are filled in step: the boolean at index i belongs to the control at
			// index i, so any added or removed control needs a matching value.
			m_oControlsOnSuccess = new ArrayList();
			m_oControlsSuccessValues = new ArrayList();

   			// Connect entries get false and the later session entries get true, so after a
   			// successful login Connect is switched off and the rest switched on.
   			MenuItem oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelConnect)); //Connect
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(false);

			ToolBarButton oToolBarButtonTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindButton(MagicPanelSpecificButtonTags.Connect);
			m_oControlsOnSuccess.Add(oToolBarButtonTmp);
			m_oControlsSuccessValues.Add(false);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelDisconnect)); //Disconnect
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oToolBarButtonTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindButton(MagicPanelSpecificButtonTags.Disconnect);
			m_oControlsOnSuccess.Add(oToolBarButtonTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelSync)); //Send/Receive
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oToolBarButtonTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindButton(MagicPanelSpecificButtonTags.SendRecv);
			m_oControlsOnSuccess.Add(oToolBarButtonTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelRemoteTerminal)); //Remote terminal
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oToolBarButtonTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindButton(MagicPanelSpecificButtonTags.RemortTerminal);
			m_oControlsOnSuccess.Add(oToolBarButtonTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92046)); // Restart terminal
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92048)); //Request terminal info
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92052)); //Collect pending events
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92054)); //Reset error log
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92056)); //Environment info
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(90282)); //Set panel time-date
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92050));
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92059)); //Configure inputs, outputs, areas and labels for conventional
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92061)); //Upload/Download log files
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			oMenuTmp = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92062)); //Upload/Download programs
			m_oControlsOnSuccess.Add(oMenuTmp);
			m_oControlsSuccessValues.Add(true);

			// No more entries are added after construction, so the spare capacity is released.
			m_oControlsOnSuccess.TrimToSize();
			m_oControlsSuccessValues.TrimToSize();
		}
		#endregion

		/// <summary>
		/// Returns true when the request was handed to SendMessage without an exception. The login
		/// result itself arrives later through ProcessREPLY or ProcessERROR. Any exception while
		/// building or sending gives false.
		/// </summary>
		public bool SendLoginMessage()
		{
			bool oRetValue = true;

			// Any wait message still open is closed before the new request goes out.
			DisposeWaitMessage();

			try
			{
				// The order panel, net, login id, passcode, callback number is the field order
				// passed to SendMessage, so reordering these lines changes the request.
				ArrayList oMessageAttributes = new ArrayList();
				oMessageAttributes.Add(Panel);
				oMessageAttributes.Add(Net);
				oMessageAttributes.Add(LoginID);
				oMessageAttributes.Add(Passcode);
				oMessageAttributes.Add(CallBackNo);
				// The credentials are stored on the communication handler before sending, so the
				// shared handler holds them even if sending fails afterwards.
				m_oConnectionTypeProcessor.CommunicationHandler.OperatorId = LoginID;
				m_oConnectionTypeProcessor.CommunicationHandler.Password = Passcode;

				SendMessage(oMessageAttributes, false);

			}
			catch(Exception)
			{
				oRetValue = false;
			}

			return oRetValue;
		}
		
		#region processes
		protected override bool ProcessREPLY(CMessageRules oMessageRules)
		{
			int iDataIndex = 0;
			byte oConfigByte = 0;
			bool oRetValue = false;

			// A "transmit processing" status is an interim answer. It only raises the progress
			// delegate and returns true, and the wait message stays open for the final reply.
			if(oMessageRules.MessageObject.StatusType == (byte)CEnumAppendixCodes.TransmitProcessing)
			{
				if(OnProcessDelegate != null)
				{
					OnProcessDelegate(this, null);
				}
				oRetValue = true;
			}
			else
			{
				// Only a final reply closes the wait message; the base class then decides whether
				// the reply counts as success.
				DisposeWaitMessage();
				oRetValue = base.ProcessREPLY(oMessageRules);
				try
				{
					if(oRetValue)
					{
						CMagicPanelSpecificHelperClass oMPSHC = new CMagicPanelSpecificHelperClass();
						this.m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus = PhysicalConnectionErrorCodes.ConnectionSuccessful;

						// Panel data is read only when the offset after the error section is
						// positive. With 0, the login is not marked as logged in, but the control
						// states below are still applied.
						iDataIndex = ReplyDataOffsetAfterLucaError(oMessageRules);
						if(iDataIndex > 0)
						{
							//Conexión exitosa
							iDataIndex = oMessageRules.GetByte(ref oConfigByte, iDataIndex);
							this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel = oConfigByte;

							iDataIndex = oMessageRules.GetByte(ref oConfigByte, iDataIndex);
							this.m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork = oConfigByte;

							this.m_oConnectionTypeProcessor.CommunicationHandler.LoggedIn = true;

							//Avisamos a quien quiera saber que todo ha salido bien...
							if(OnSuccessDelegate != null)
							{
								OnSuccessDelegate(this, oMessageRules);
							}

							try
							{
								// The CMS notification reuses the credentials from this login and
								// the handler's link identifier. Any failure here is swallowed, so
								// it cannot undo a login that has already succeeded.
								if(m_oEnv.IsInCMSMode == true && this.CMSManager != null)
								{
									this.CMSManager.RPSStartMessage.UserName = LoginID;
									this.CMSManager.RPSStartMessage.Password = Passcode;
									this.CMSManager.RPSStartMessage.LinkIdentifier = ConnectionTypeProcessor.CommunicationHandler.LinkIdentifier;
									this.CMSManager.RPSConnectionMadeMessage.SendConnectStatusMessage() ;
								}
							}
							catch(Exception)
							{
							}

							try
							{
								// The configuration processor is looked up by the numeric command
								// code turned into a string. Errors are swallowed for the same
								// reason.
								CGetConfigInfo oConfigManager = (CGetConfigInfo)ConnectionTypeProcessor.GetMessageProcessor(((int)CEnumCommands.GetPanelConfiguration).ToString());
								oConfigManager.SendGetConfigMsgForStore();
							}
							catch(Exception)
							{
							}
						}

						ProcessSuccessControls(true);
					}
				}
				catch(Exception oException)
				{
					// Exceptions during success handling are logged, and the method still returns
					// the base result.
					CExceptionLogger.WriteException(this.ToString(), oException, false);
				}
			}
			return oRetValue;
		}

		/// <summary>
		/// The error code from the base class is passed to the error delegate in both of its
		/// argument positions.
		/// </summary>
		protected override byte ProcessERROR(CMessageRules oMessageRules)
		{
			byte bErrorCode = base.ProcessERROR(oMessageRules);
			if (OnErrorDelegate !=  null)
			{
				OnErrorDelegate(this, bErrorCode, bErrorCode);
			}
			return bErrorCode;
		}
		#endregion

		#region eventhandlingfunctions
		public override string ToString()
		{
			return this.m_oEnv.GetResource(10332);
		}
		#endregion
	}
}
