/*
 * Sends a file name to the transformer tool and turns the tool's reply into a CFileInformation.
 * SendTransformMessage sends the request. ProcessREPLY then sees either in-progress replies, which
 * raise OnProcessDelegate, or a final reply whose fields are read in a fixed order and reported
 * through OnSuccessDelegate. CToXML reuses the sending side but turns this reply handling off
 * through m_bExecuteReply. DropConnection asks the connection's shut-down processor to end the
 * session.
 */
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.CommunicationCommon;
using  BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
	public class CToBinary : CTransformerToolMessageProcessor
	{
		#region Private Member Variables

		#region CBabyWipe
		/// <summary>
		/// When false, ProcessREPLY still runs the base handling and returns its result but skips
		/// all parsing; CToXML sets it false.
		/// </summary>
		protected bool m_bExecuteReply;
		protected string m_sFileName;
		protected ListBox m_oResultsListBox;
		public ListBox ResultsListBox
		{
			set{m_oResultsListBox = value;}
		}

		#endregion CBabyWipe

		#endregion Private Member Variables

		#region Public Properties

		#endregion Public properties

		#region Constructors

		public CToBinary(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
			m_bExecuteReply = true;
		}

		#endregion Constructors
		

		#region Public methods

		public void DropConnection()
		{
			// Looks up the processor by the decimal string of the ShutDown byte, so it relies on
			// that processor having been registered under the same key.
			CApplicationShutDown oApplicationShutdown = (CApplicationShutDown) m_oConnectionTypeProcessor.GetMessageProcessor(((byte)MessageTypes.ShutDown).ToString());
			oApplicationShutdown.SendShutDownMessage();
		}

		public void SendTransformMessage(string sFileName, bool bToBinary)
		{
			ArrayList aData = new ArrayList();
			aData.Clear();
			this.m_sFileName = sFileName;
			aData.Add(sFileName);
			SendMessage(aData, false);
			// Once SendMessage returns, any wait form held in WaitMessageToUse is closed, disposed
			// and cleared.
			if (WaitMessageToUse != null)
			{
				WaitMessageToUse.Close();
				WaitMessageToUse.Dispose();
				WaitMessageToUse = null;
			}
			aData.Clear();
			aData = null;
		}

		#endregion Public methods
		#region Overridden Methods

		protected override bool ProcessREPLY(CMessageRules oMessageRules)
		{
			bool bReturn = false;

			bReturn = base.ProcessREPLY(oMessageRules);

			if (this.m_bExecuteReply)
			{
				CFileInformation oFileInfo = new CFileInformation();
				uint iSizeInFlashTotal = 0;
				uint iSizeRemainingTotal = 0;
				uint iMessageFlags = 0;
				string sFileName = "";
				string sErrorFileName = "";
				ushort iErrorNumber = 0;
				string sErrorText = "";
				int iIndex = 0;

				// Start of the reply's data fields; each Get call below returns the index after
				// the field it read.
				iIndex = ReplyDataOffset();

				if (bReturn)
				{
					if (oMessageRules.MessageObject.StatusType == (byte) StatusTypeEnums.TR_IN_PROGRESS)
					{
						if (OnProcessDelegate != null)
							OnProcessDelegate(this, null);
					}
					else
					{
						//make the panel view active
						m_oConnectionTypeProcessor.GenericFrmPanelView.Enabled = true;
						DisposeWaitMessage();
						// Read order must match the reply layout: flash size, remaining size, file
						// name, error file name, error number, message flags, error text.
						iIndex = oMessageRules.GetUnSignedLong(ref iSizeInFlashTotal, iIndex);
						iIndex = oMessageRules.GetUnSignedLong(ref iSizeRemainingTotal, iIndex);
						iIndex = oMessageRules.GetString(ref sFileName, iIndex);
						iIndex = oMessageRules.GetString(ref sErrorFileName, iIndex);
						iIndex = oMessageRules.GetUnSignedShort(ref iErrorNumber, iIndex);
						iIndex = oMessageRules.GetUnSignedLong(ref iMessageFlags, iIndex);
						iIndex = oMessageRules.GetString(ref sErrorText, iIndex);
					
						oFileInfo.SizeInFlash = iSizeInFlashTotal;
						oFileInfo.SizeRemaining = iSizeRemainingTotal;
						oFileInfo.FileName = sFileName;
						oFileInfo.ErrorFileName = sErrorFileName;
						oFileInfo.ErrorNumber = iErrorNumber;
						oFileInfo.MessageFlags = iMessageFlags;
						oFileInfo.ErrorText = sErrorText;

						// Example: status TR_FINISHED_WITH_WARNINGS (6) gives
						// ErrorsWarningsGenerated true and Errors false; TR_FINISHED (5) gives
						// both false.
						if (oMessageRules.MessageObject.StatusType == (byte) StatusTypeEnums.TR_FINISHED_WITH_ERRORS 
							|| oMessageRules.MessageObject.StatusType == (byte) StatusTypeEnums.TR_FINISHED_WITH_WARNINGS)
						{
							oFileInfo.ErrorsWarningsGenerated = true;
							if (oMessageRules.MessageObject.StatusType == (byte) StatusTypeEnums.TR_FINISHED_WITH_ERRORS)
							{
								oFileInfo.Errors = true;
							}
							else
							{
								oFileInfo.Errors = false;
							}
						}
						else
						{
							oFileInfo.ErrorsWarningsGenerated = false;
							oFileInfo.Errors = false;
						}

						if (OnSuccessDelegate != null)
							OnSuccessDelegate(this, oFileInfo);
					}
				}
			}
			return bReturn;
		}

		#endregion Overridden Methods

	}
}
