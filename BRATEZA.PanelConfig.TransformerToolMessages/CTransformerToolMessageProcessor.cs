/*
 * Base for every transformer tool message. It maps the tool's error statuses to text and, in
 * ProcessERROR, decides whether an error is raised to OnErrorDelegate and shown in an error
 * dialog.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
	/// <summary>
	/// Summary description for CTransformerToolMessageProcessor.
	/// </summary>
	public class CTransformerToolMessageProcessor : CMessageProcessor
	{
		protected override byte ProcessERROR(CMessageRules oMessageRules)
		{
			bool bError = true;
			byte iErrorCode = oMessageRules.MessageObject.StatusType;
			string sErrorValue = "";
			
			ReplyDataOffset();

			ErrorDialog oErrDlg = new ErrorDialog(m_oEnv);
			// Keeps the original status for the dialog, since iErrorCode may be replaced below.
			int iTempError = iErrorCode;
			// Statuses without text count as no error: the code becomes 254 (NOT_AN_ERROR) and no
			// delegate or dialog runs; for example status 8 stays 8 with its text, while status 5
			// becomes 254.
			if(!GetErrorString(ref sErrorValue,ref bError, iErrorCode))
			{
				bError = false;
				iErrorCode = 254;
			}
			if(bError == true)
			{
				if(m_bDisposeWaitMessageOnError)
					DisposeWaitMessage();
				if(OnErrorDelegate != null)
					OnErrorDelegate(this,iErrorCode, oMessageRules);

				if(DisplayMessageOnError)
				{
					oErrDlg.SetErrorDetails(oMessageRules.MessageObject.MessageHeader.SequenceNumber,this.ToString(),iTempError,sErrorValue);
					//This is used to track open dialogs when trying
					// to exit the app and thus close all open dialogs
					m_oOpenDialogs.Add(oErrDlg);
					
					// The dialog is modal and owned by the panel view when one is set; it is
					// removed from the open-dialog list only after it closes.
					if (m_oPanelView != null)
					{
						oErrDlg.ShowDialog(m_oPanelView);
					}
					else
					{
						oErrDlg.ShowDialog();
					}
					
					m_oOpenDialogs.Remove(oErrDlg);
				}
			}
			return iErrorCode;
		}

		protected override bool GetErrorString(ref string sErrorString, ref bool bShowError, byte iStatus)
		{
			bool bReturn = true;
			// Every known status asks for the error to be shown; unknown ones return false
			// instead.
			bShowError = true;
			switch(iStatus)
			{
				case (byte)StatusTypeEnums.TR_ERROR:
					sErrorString = "General Error has occured";
					break;

				case (byte)StatusTypeEnums.TR_SOURCE_PATH_INVALID:
					sErrorString = "Source Path Invalid";
					break;

				case (byte)StatusTypeEnums.TR_TEMPPATH_INVALID:
					sErrorString = "Temp Path Invalid";
					break;

				case (byte)StatusTypeEnums.TR_VERSION_NOT_SUPPORTED:
					sErrorString = "Version not supported";
					break;

				default:
					bReturn = false;
					break;
			}
			return bReturn;
		}

		public CTransformerToolMessageProcessor(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv)
		{}

	}
}
