using System;
using BRATEZA.PanelConfig.Common;
using System.Collections;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Handles message processing. This is the base class which will be further specialized to handle 
	/// the details of each message type.
	/// </summary>
	public class CMessageProcessor
	{
		/// <summary>
		/// Message types of the TransferTool processors, as registered by their type number.
		/// </summary>
		public class MessageProcessors
		{
			public enum TransferToolMessageProcessors : byte
			{
				Connect = 1,
				Disconnect = 2,
				Login = 3,
			}
		}
		/// <summary>
		/// Login reply statuses after which the user may enter the codes again (the TransferTool's
		/// CMR_OPERATOR_UNKNOWN and CMR_AUTH_FAILED).
		/// </summary>
		public enum LoginMessageResponse : byte
		{
			InvalidUserCode = 8,
			InvalidPasscode = 9,
		}
		protected const byte SYS_ERR_SYSTEM_ERRORS = 6;
		protected const byte STATUS_ERROR_INTERNAL = 0xFD;
		protected const byte MESSAGETYPE_FK100INITALIZATION = 16;
		protected const byte MESSAGETYPE_ENDFK100INITALIZATION = 17;
		protected const byte MESSAGETYPE_FIRMWAREUPDATECONFIG = 18;
		protected const byte FIRMWAREBOOTSECTOR = 0;
		protected const byte FIRMWAREAPPLICATIONSECTOR = 1;
		protected const byte FIRMWARECONFSECTOR = 2;
		protected const byte GFXCOMPONENTS = 3;
		protected const byte DEVICEUSEROFFSET = 4;
		#region Instance Variables
		/// <summary>
		/// A reference to the panel view - this will be locked while a process is in progress.
		/// </summary>
		protected CGenericFrmPanelView m_oPanelView;
		/// <summary>
		/// The Controls to enable on SUCCESS.
		/// </summary>
		protected ArrayList m_oControlsOnSuccess;
		/// <summary>
		/// The Values to set the controls to on SUCCESS.
		/// </summary>
		protected ArrayList m_oControlsSuccessValues;
		/// <summary>
		/// The Controls to enable on FAILURE.
		/// </summary>
		protected ArrayList m_oControlsOnFailure;
		/// <summary>
		/// The Values to set the controls to on FAILURE.
		/// </summary>
		protected ArrayList m_oControlsFailureValues;
		/// <summary>
		/// This is either a request or a response.
		/// </summary>
		protected CMessageType m_oMessageType;
		/// <summary>
		/// This is the reference to the connection type - this is what control how this message is sent.
		/// </summary>
		protected CConnectionTypeProcessor m_oConnectionTypeProcessor;
		/// <summary>
		/// This is the environment
		/// </summary>
		protected CEnvironmentClass m_oEnv;
		/// <summary>
		/// This is the wait message displayed when a process is in operation.
		/// </summary>
		protected CBlankMessage m_oBlankMessage;
		/// <summary>
		/// This is the progress bar - an alternative to the wait message.
		/// </summary>
		protected CProgressBar m_oProgressBar;
		/// <summary>
		/// The dialogs currently open, these are cancelled on dispose.
		/// </summary>
		protected ArrayList m_oOpenDialogs;
		/// <summary>
		/// This is called on processing. This will do nothing by default - allow a parameter to be updated.
		/// </summary>
		protected CCommunicationDelegates.OnProcessing m_oOnProcessingDelegate;
		/// <summary>
		/// This is called on communication error. This will do nothing by default - allow a parameter to be updated.
		/// </summary>
		protected CCommunicationDelegates.OnError m_oOnErrorDelegate;
		/// <summary>
		/// This is called on communication success. This will do nothing by default - allow a parameter to be updated.
		/// </summary>
		protected CCommunicationDelegates.OnSuccess m_oOnSuccessDelegate;
		/// <summary>
		/// Set true in the constructor. Nothing in this class reads it; derived classes may.
		/// </summary>
		protected bool m_bDisposeWaitMessageOnError;
		/// <summary>
		/// If a message is displayed to the user on error.
		/// </summary>
		private bool m_bDisplayMessageOnError;
		#endregion

		#region Properties
		/// <summary>
		/// COMMAND or RESPONSE
		/// </summary>
		public CMessageType MessageType
		{
			get
			{
				return m_oMessageType;
			}
		}
		/// <summary>
		/// The connection type object
		/// </summary>
		public CConnectionTypeProcessor ConnectionTypeProcessor
		{
			get
			{
				return m_oConnectionTypeProcessor;
			}
		}
		/// <summary>
		/// A reference to the wait message that will be used. By default this is set in the 
		/// communication processor
		/// </summary>
		public CBlankMessage WaitMessageToUse
		{
			get
			{
				return m_oBlankMessage;
			}
			set
			{
				m_oBlankMessage = value;
			}
		}
		/// <summary>
		/// Reference to the progress bar in use. If this is set the progress bar will be used instead of 
		/// the WaitMessage
		/// </summary>
		public CProgressBar ProgressBar
		{
			get
			{
				return m_oProgressBar;
			}
			set
			{
				m_oProgressBar = value;
			}
		}
		/// <summary>
		/// Used to set a delegate to be called when this message is being processed.
		/// </summary>
		public CCommunicationDelegates.OnProcessing OnProcessDelegate
		{
			get
			{
				return m_oOnProcessingDelegate;
			}
			set
			{
				m_oOnProcessingDelegate = value;
			}
		}
		/// <summary>
		/// Used to set a delegate to be called when this message is completed, but not successfully. 
		/// This is not fired if a communication error is received.
		/// </summary>
		public CCommunicationDelegates.OnError OnErrorDelegate
		{
			get
			{
				return m_oOnErrorDelegate;
			}
			set
			{
				m_oOnErrorDelegate = value;
			}
		}
		/// <summary>
		/// Used to set a delegate to be called when this message is completed and successful.
		/// </summary>
		public CCommunicationDelegates.OnSuccess OnSuccessDelegate
		{
			get
			{
				return m_oOnSuccessDelegate;
			}
			set
			{
				m_oOnSuccessDelegate = value;
			}
		}
		/// <summary>
		/// Used to access the Enums class
		/// </summary>
		protected CEnums EnumsObject
		{
			get
			{
				return m_oConnectionTypeProcessor.EnumsObject;
			}
		}
		/// <summary>
		/// If a message is displayed to the user on error. By default this is true.
		/// </summary>
		public bool DisplayMessageOnError
		{
			get
			{
				return m_bDisplayMessageOnError;
			}
			set
			{
				m_bDisplayMessageOnError = value;
			}
		}
		#endregion
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="oConnectionTypeProcessor">The connection type used</param>
		/// <param name="oMessageType">The message type (COMMAND or RESPONSE)</param>
		/// <param name="oEnv">The environment</param>
		public CMessageProcessor(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv)
		{
			m_oEnv = oEnv;
			m_oMessageType = oMessageType;
			m_oConnectionTypeProcessor = oConnectionTypeProcessor;
			// Construction needs the environment to be non-null, and the panel view must be
			// registered under PanelViewKey, otherwise the cast fails or m_oPanelView is null.
			m_oPanelView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
			m_oOpenDialogs = new ArrayList();
			m_oOnSuccessDelegate = null;
			m_oOnErrorDelegate = null;
			m_oOnProcessingDelegate = null;
			m_oProgressBar = null;
			m_oBlankMessage = null;
			m_bDisposeWaitMessageOnError = true;
			m_bDisplayMessageOnError = true;
		}
		#region Instance Methods
		/// <summary>
		/// Used to get the message rules - this takes them from the Connection Type processor. Each connection 
		/// type has an object <see cref="CMessageRules"/>
		/// </summary>
		/// <returns></returns>
		protected virtual CMessageRules GetMessageRules()
		{
			return m_oConnectionTypeProcessor.GetMessageRules();
		}
		/// <summary>
		/// This processes a message that has been passed up from the receive buffer.
		/// </summary>
		/// <param name="oMessageRules">The message rule processor.</param>
		/// <returns>True if the messsage if valid or the hanging command has just ended.</returns>
		public virtual bool ProcessMessage(CMessageRules oMessageRules)
		{
			bool bResult = false;
			ushort iMessageLength;
			ushort iBufferLength;
			iMessageLength = oMessageRules.MessageObject.MessageHeader.Length;
			// The cast to ushort matches the header's 16-bit length field.
			iBufferLength = (ushort)oMessageRules.MessageObject.m_oMessage.Count;
			// Only complete messages are dispatched. A reply is handled only if its sequence
			// number is still outstanding with the connection type processor; otherwise false is
			// returned and the reply is ignored.
			if (iMessageLength == iBufferLength)
			{
				if (oMessageRules.MessageObject.MessageHeader.IsReply)
				{
					if (m_oConnectionTypeProcessor.IsSequenceNumberPresent(oMessageRules))
					{
						bResult = ProcessREPLY(oMessageRules);
					}
				}
				else
				{
					bResult = ProcessCOMMAND(oMessageRules);
				}
			}
			return bResult;
		}
		/// <summary>
		/// Used to Send a message. The EventArgs parameter gets the created CMessageObject from the 
		/// CMessageRules object. If the Reply flag is set, the message is added to the CConnectionTypeProcessor message 
		/// queue. Whether this is a Reply or Command message, it is sent directly to the CConnection object. Note: 
		/// when a Reply message is added to the CConnectionTypeProcessor message queue, the expected response is 
		/// being added rather than the command. This is necessary to allow the header of the expected object to be 
		/// verified.
		/// </summary>
		/// <param name="oParameters">This is an ArrayList consisting of the parameters to add to the message.</param>
		/// <param name="Reply">If this is true then a Reply message is requested, if false then a Command 
		/// message is requested</param>
		/// <returns>True if this was successful.</returns>
		public virtual bool SendMessage(ArrayList oParameters, bool Reply)
		{
			byte iSequenceNumber = 0;
			//Get a free sequence number
			m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
			return SendMessage(oParameters, Reply, iSequenceNumber);
		}
		/// <summary>
		/// Used to Send a message. The EventArgs parameter gets the created CMessageObject from the 
		/// CMessageRules object. If the Reply flag is set, the message is added to the CConnectionTypeProcessor message 
		/// queue. Whether this is a Reply or Command message, it is sent directly to the CConnection object. Note: 
		/// when a Reply message is added to the CConnectionTypeProcessor message queue, the expected response is 
		/// being added rather than the command. This is necessary to allow the header of the expected object to be 
		/// verified.
		/// </summary>
		/// <param name="oParameters">This is an ArrayList consisting of the parameters to add to the message.</param>
		/// <param name="Reply">If this is true then a Reply message is requested, if false then a Command 
		/// message is requested</param>
		/// <param name="iSequenceNumber">The sequence number to use</param>
		/// <returns>True if this was successful.</returns>
		public virtual bool SendMessage(ArrayList oParameters, bool Reply, byte iSequenceNumber)
		{
			int i;
			object oParameterObject;
			Type oParameterType;
			CMessageRules oMessageRules;
			oMessageRules = GetMessageRules();
			try
			{
				oMessageRules.MessageObject.NewMessage(m_oMessageType);
				// The Reply flag goes into the header's reply bit. This is set before any
				// parameters are written.
				oMessageRules.MessageObject.MessageHeader.IsReply = Reply;
				if (oParameters != null) 
				{
					for (i = 0; i < oParameters.Count;i++)
					{
						oParameterObject = oParameters[i];
						oParameterType = oParameterObject.GetType();
						// DateTime values go through WriteTimeDate so they use the message rules'
						// time and date encoding instead of the generic object writer.
						if (oParameterType.FullName == "System.DateTime")
						{
							oMessageRules.WriteTimeDate((DateTime)oParameterObject);
						}
						else
						{
							oMessageRules.WriteObject (oParameterObject);
						}
					}
				}
				// SetLength runs after all parameters are written, so the header length matches
				// the final body size.
				oMessageRules.SetLength ();
				oMessageRules.MessageObject.MessageHeader.SequenceNumber = iSequenceNumber;
				// The message is registered with the connection type processor before the physical
				// send, so a fast reply can already be matched to a sent message.
				m_oConnectionTypeProcessor.MessageSent(oMessageRules.MessageObject );
				//Send the message
				m_oConnectionTypeProcessor.PhysicalConnection.SendMessage(iSequenceNumber, oMessageRules.MessageObject);
				return true;
			}
			catch (Exception ex)
			{
				// Any failure is logged and reported as false. A sequence number taken by the
				// overload above is not released here.
				CExceptionLogger.WriteException(ToString(), ex, false);
			}
			return false;
		}
		/// <summary>
		/// Called when a command message is sucessfully parsed. By default this does nothing.
		/// </summary>
		/// <param name="oMessageRules">The message rules with the parsed message</param>
		/// <returns>True if successful</returns>
		protected virtual bool ProcessCOMMAND(CMessageRules oMessageRules)
		{
			return false;
		}
		/// <summary>
		/// This is the offset to find the start of a command in a reply message.
		/// </summary>
		/// <returns>The start offset</returns>
		protected virtual int ReplyDataOffset()
		{
			return 1;
		}
		protected virtual int ReplyDataOffsetAfterLucaError(CMessageRules oMessageRules)
		{
			int iOffset = ReplyDataOffset();
			string sErrorMessage = "";
			short iErrorCode=0;

			// Skips a signed short error code and its string after the normal reply offset,
			// returning the offset of the data that follows them.
			iOffset = oMessageRules.GetSignedShort(ref iErrorCode, iOffset);
			iOffset = oMessageRules.GetString(ref sErrorMessage, iOffset);

			return iOffset;

		}
		/// <summary>
		/// Called when a reply is received. If a further message is expected this will 
		/// handle not deleting the sequence number etc. If an error occurred this will call the 
		/// ProcessERROR method, else the sucess delegate is fired and the message is finished.
		/// </summary>
		/// <param name="oMessageRules">The message rules with the parsed message</param>
		/// <returns>True if this is the end of the message processing</returns>
		protected virtual bool ProcessREPLY(CMessageRules oMessageRules)
		{
			bool bResult = false;
			byte iSequenceNumber = oMessageRules.MessageObject.MessageHeader.SequenceNumber;
			// The exchange ends only when both the continue bit and the continue status are
			// absent. Only then is the sequence number freed and the sent message removed.
			if (!oMessageRules.MessageObject.IsContinueFlagSet  &&
				!EnumsObject.IsContinue(oMessageRules.MessageObject.StatusType ))
			{
				m_oConnectionTypeProcessor.FreeSequenceNumber(iSequenceNumber);
				//Remove the command
				m_oConnectionTypeProcessor.RemoveSentMessage(oMessageRules);
			}
			else
			{
				CMessageObject oObject = null;
				oObject = m_oConnectionTypeProcessor.GetSentMessage(iSequenceNumber);
				if (oObject != null)
				{
					// Refreshing the sent message's update time keeps a multi-part reply from
					// timing out between parts.
					oObject.MessageUpdate();
				}
			}
			// Returns true only when the status is all OK. A non-OK status calls ProcessERROR and
			// makes the result false.
			bResult = !CheckStatus(oMessageRules);
			return bResult;
		}
		/// <summary>
		/// Used to check the IsOK flag of a command and to call the ProcessERROR method if it is not okay.
		/// </summary>
		/// <param name="oMessageRules">Tthe message rules with the response message</param>
		/// <returns>True if an error was recognised and handled.</returns>
		protected virtual bool CheckStatus(CMessageRules oMessageRules)
		{
			byte iStatus;
			bool bResult = false;
			iStatus = oMessageRules.MessageObject.StatusType;
			if (!EnumsObject.IsAllOK(iStatus))
			{
				bResult = true;
				ProcessERROR(oMessageRules);
			}
			return bResult;
		}
		/// <summary>
		/// This is used to get an error string based upon the iStatus parameter. This is normaly overridden to 
		/// handle specialised messages.
		/// </summary>
		/// <param name="sErrorString">The string to hold the result</param>
		/// <param name="bShowError">Set if the client defines this as a possible error</param>
		/// <param name="iStatus">The status value of a REPLY message.</param>
		/// <returns>True if successful.</returns>
		protected virtual bool GetErrorString(ref string sErrorString, ref bool bShowError, byte iStatus)
		{
			return false;
		}
		/// <summary>
		/// Called when an error is received in a REPLY message.
		/// </summary>
		/// <param name="oMessageRules">The message rules with the response message</param>
		/// <returns>Not used</returns>
		protected virtual byte ProcessERROR(CMessageRules oMessageRules)
		{
			return 0;
		}
		/// <summary>
		/// Called when the connection is lost
		/// </summary>
		/// <returns>True if successful</returns>
		public virtual bool OnDisconnection()
		{
			return false;
		}
		/// <summary>
		/// Used by the communication processor to inform that message has timed out. This will by defualt 
		/// handle cleaning up on the screen.
		/// </summary>
		/// <param name="oObject">The message that has timed out</param>
		/// <returns>True if successful</returns>
		public virtual bool OnTimeOut(CMessageObject oObject)
		{
			// Only the wait message is closed here; a progress bar in use stays open.
			if (WaitMessageToUse != null)
			{
				WaitMessageToUse.Close();
				WaitMessageToUse = null;
			}
			return true;
		}
		/// <summary>
		/// Override of the standard ToString representation. This is overridden in the derived classes to provide 
		/// more details of a message.
		/// </summary>
		/// <returns>A string representation of the message</returns>
		public override string ToString()
		{
			return "Message Processor Base Class";
		}
		/// <summary>
		/// Add a control to alter when a message is successfully processed.
		/// </summary>
		/// <param name="oControl">The control to alter</param>
		/// <param name="bEnableValue">The state to set it.</param>
		public void AddSuccessControl(Control oControl, bool bEnableValue)
		{
			if (m_oControlsOnSuccess == null)
			{
				m_oControlsOnSuccess = new ArrayList();
				m_oControlsSuccessValues = new ArrayList();
			}
			// Controls and their values are kept in two parallel lists at the same index;
			// ProcessControls relies on that pairing.
			m_oControlsOnSuccess.Add(oControl);
			m_oControlsSuccessValues.Add(bEnableValue);
			m_oControlsOnSuccess.TrimToSize();
			m_oControlsSuccessValues.TrimToSize();
		}
		/// <summary>
		/// Add a control to alter when a message is not processed successfully.
		/// </summary>
		/// <param name="oControl">The control to alter</param>
		/// <param name="bEnableValue">The state to set it.</param>
		public void AddFailureControl(Control oControl, bool bEnableValue)
		{
			if (m_oControlsOnFailure == null)
			{
				m_oControlsOnFailure = new ArrayList();
				m_oControlsFailureValues = new ArrayList();
			}
			m_oControlsOnFailure.Add(oControl);
			m_oControlsFailureValues.Add(bEnableValue);
			m_oControlsOnFailure.TrimToSize();
			m_oControlsFailureValues.TrimToSize();
		}
		/// <summary>
		/// Used to Process the controls - this will be a toolbarbutton or Menu item at the 
		/// moment.
		/// </summary>
		/// <param name="oControls">The collection of controls to process</param>
		/// <param name="oEnableValues">The enabled state to set them to.</param>
		/// <param name="bVisibleAlso">If the Visible flag is set also</param>
		private void ProcessControls(ArrayList oControls, ArrayList oEnableValues, bool bVisibleAlso)
		{
			int i;
			object oControl;
			if (oControls != null && oEnableValues != null)
			{
				for (i = 0; i < oControls.Count; i++)
				{
					try
					{
						oControl = oControls[i];
						if (oControl != null)
						{
							// Matching uses the exact runtime type name, so derived MenuItem or
							// ToolBarButton types are skipped; any Control is handled by the default case.
							switch (oControl.GetType().ToString())
							{
								case "System.Windows.Forms.MenuItem" :
									((MenuItem)oControl).Enabled = (bool)oEnableValues[i];
									if (bVisibleAlso)
									{
										((MenuItem)oControl).Visible = (bool)oEnableValues[i];
									}
									break;
								case "System.Windows.Forms.ToolBarButton" :
									((ToolBarButton)oControl).Enabled = (bool)oEnableValues[i];
									if (bVisibleAlso)
									{
										((ToolBarButton)oControl).Visible = (bool)oEnableValues[i];
									}
									break;
								default :
									if (oControl is Control)
									{
										((Control)oControl).Enabled = (bool)oEnableValues[i];
										if (bVisibleAlso)
										{
											((Control)oControl).Visible = (bool)oEnableValues[i];
										}
									}
									break;
							}
						}
					}
					catch (Exception ex)
					{
						// A failure on one control is logged and the loop moves on to the rest.
						CExceptionLogger.WriteException(ToString(), ex, false);
					}
				}
			}
		}
		/// <summary>
		/// Used to set the controls to enable values on success of a message.
		/// </summary>
		/// <param name="bVisibleAlso">If the Visible flag is set also</param>
		public void ProcessSuccessControls(bool bVisibleAlso)
		{
			ProcessControls(m_oControlsOnSuccess, m_oControlsSuccessValues, bVisibleAlso);
		}
		/// <summary>
		/// Used to set the controls to the fail values if a message fails.
		/// </summary>
		/// <param name="bVisibleAlso">If the Visible flag is set also</param>
		public void ProcessFailureControls(bool bVisibleAlso)
		{
			ProcessControls(m_oControlsOnFailure, m_oControlsFailureValues, bVisibleAlso);
		}
		/// <summary>
		/// Used to create a progress bar to display to the user.
		/// </summary>
		/// <param name="bCurrent">If true this is dislayed as a child of the m_oPanelView form, 
		/// else it is displayed as a child of the application.</param>
		/// <param name="sText">The text to display.</param>
		/// <returns>The form created.</returns>
		public CProgressBar FormProgressBar(bool bCurrent, string sText)
		{
			CProgressBar oProgressBar = null;
			oProgressBar = new CProgressBar(m_oEnv);
			oProgressBar.Owner = m_oPanelView;
			oProgressBar.m_oProgressBar.Minimum = 0;
			// The range is 0 to 1, so callers are expected to set their own Maximum before
			// reporting progress.
			oProgressBar.m_oProgressBar.Maximum = 1;
			oProgressBar.m_oOperationToBePerformed.Text = sText;

			// Only a bCurrent form replaces and tracks the stored bar. Otherwise the caller owns
			// the returned form and must close it.
			if (bCurrent)
			{
				DisposeProgressBar ();
				m_oProgressBar = oProgressBar;
			}
			oProgressBar.Show();
			oProgressBar.Activate();
			oProgressBar.Refresh();
			return oProgressBar;
		}
		/// <summary>
		/// Used to form a CBlankMessage instance to be displayed to the user.
		/// </summary>
		/// <param name="bCurrent">If true this is dislayed as a child of the m_oPanelView form, 
		/// else it is displayed as a child of the application.</param>
		/// <returns></returns>
		public CBlankMessage FormWaitMessage(bool bCurrent)
		{
			return FormWaitMessage(bCurrent, m_oEnv.GetResource(90154));
		}
		/// <summary>
		/// Used to form a CBlankMessage instance to be displayed to the user.
		/// </summary>
		/// <param name="bCurrent">If true this is dislayed as a child of the m_oPanelView form, 
		/// else it is displayed as a child of the application.</param>
		/// <param name="sText">The text to display</param>
		/// <returns></returns>
		public CBlankMessage FormWaitMessage(bool bCurrent, string sText)
		{
			CBlankMessage oBlankMessage = new CBlankMessage();
			oBlankMessage.Owner = m_oPanelView;
			// Same ownership rule as FormProgressBar: only a bCurrent message is closed by
			// DisposeWaitMessage or Dispose.
			if (bCurrent)
			{
				DisposeWaitMessage();
				m_oBlankMessage = oBlankMessage;
			}
			oBlankMessage.Show();
			oBlankMessage.m_oTextBox.Text = sText;
			oBlankMessage.Refresh();
			return oBlankMessage;
		}
		/// <summary>
		/// Used to dispose of the instance created in FormWaitMessage.
		/// </summary>
		public void DisposeWaitMessage()
		{
			try 
			{
				if (m_oBlankMessage != null)
				{
					m_oBlankMessage.Close();
					m_oBlankMessage = null;
				}
			}
			catch (Exception)
			{
				// The reference is cleared even if Close throws, so a later call does not retry on
				// a broken form.
				m_oBlankMessage = null;
			}
		}
		/// <summary>
		/// Used to dispose of the form displayed in FormProgressBar.
		/// </summary>
		public void DisposeProgressBar()
		{
			try 
			{
				if (m_oProgressBar != null)
				{
					m_oProgressBar.Close();
					m_oProgressBar = null;
				}
			}
			catch (Exception)
			{
				m_oProgressBar = null;
			}
		}
		/// <summary>
		/// Dispose of the memory held by this instance.
		/// </summary>
		public virtual void Dispose()
		{
			DisposeWaitMessage();
			DisposeProgressBar();
			try
			{
				m_oOnSuccessDelegate = null;
				m_oOnErrorDelegate = null;
				m_oOnProcessingDelegate = null;
				// Re-enables the panel view if a process left it disabled, before the reference is
				// dropped below.
				if (m_oPanelView != null && !m_oPanelView.Enabled)
				{
					//Set it back at the last stage
					m_oPanelView.Enabled = true;
				}
			}
			catch (Exception)
			{

			}
			// References are cleared after the UI cleanup above, which still needs the panel view.
			m_oPanelView = null;
			m_oConnectionTypeProcessor = null;
			m_oMessageType = null;
			m_oEnv = null;
			try
			{
				if (m_oControlsOnSuccess != null)
				{
					m_oControlsOnSuccess.Clear();
					m_oControlsOnSuccess   = null;
				}
			}
			catch (Exception)
			{

			}
			try
			{
				if (m_oControlsSuccessValues != null)
				{
					m_oControlsSuccessValues.Clear();
					m_oControlsSuccessValues  = null;
				}
			}
			catch (Exception)
			{

			}
			try
			{
				if (m_oControlsOnFailure != null)
				{
					m_oControlsOnFailure.Clear();
					m_oControlsOnFailure   = null;
				}
			}
			catch (Exception)
			{

			}
			try
			{
				if (m_oControlsFailureValues != null)
				{
					m_oControlsFailureValues.Clear();
					m_oControlsFailureValues  = null;
				}
			}
			catch (Exception)
			{

			}
			try
			{
				if (m_oOpenDialogs != null)
				{
					int i;
					Form oForm;
					//This tries to click the close button on all currently open 
					//dialog, else it tries .Close
					for (i = 0; i < m_oOpenDialogs.Count; i++)
					{
						oForm = (Form)m_oOpenDialogs[i];
						// The cancel button is clicked first so the dialog's own cancel handling
						// runs. Close with a Cancel result is only the fallback.
						if (oForm.CancelButton != null)
						{
							oForm.CancelButton.PerformClick();
						}
						else
						{
							oForm.DialogResult = DialogResult.Cancel;
							oForm.Close();
						}
					}
					m_oOpenDialogs.Clear();
					m_oOpenDialogs = null;
				}
			}
			catch (Exception)
			{
				
			}
		}
		#endregion
	}

}
