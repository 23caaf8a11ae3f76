/*
 * Handles replies to the to-XML request, reusing CToBinary for sending and for DropConnection. Its
 * constructor turns off CToBinary's reply parsing. ProcessREPLY here therefore calls the inherited
 * handling only for its success result, then does its own parsing of final replies into a
 * CFileInformation.
 */
using System.Windows.Forms;
using BRATEZA.PanelConfig.CommunicationCommon;
using  BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
	/// <summary>
	/// Summary description for CToXML.
	/// </summary>
	public class CToXML : CToBinary
	{
		#region CBabyWipe
		protected override bool ProcessREPLY(CMessageRules oMessageRules)
		{
			CFileInformation oFileInfo = new CFileInformation();
			int iIndex = 0;
			bool bReturn = false;
			string sFileName = "";
			string sErrorFileName = "";
			ushort iErrorNumber = 0;
			string sErrorText = "";
			uint iMessageFlags = 0;

			// With m_bExecuteReply false, CToBinary.ProcessREPLY only runs its own base handling
			// and returns that result.
			bReturn = base.ProcessREPLY(oMessageRules);
			iIndex = ReplyDataOffset();
			if (bReturn)	
				if (oMessageRules.MessageObject.StatusType != (byte) StatusTypeEnums.TR_IN_PROGRESS)
				{
					uint iSizeInFlashTotal = 0;
					uint iSizeRemainingTotal = 0;

					DisposeWaitMessage();
				
					// Same field order as CToBinary; the two sizes are read but not copied, so
					// SizeInFlash and SizeRemaining stay 0 in the reported object.
					iIndex = oMessageRules.GetUnSignedLong(ref iSizeInFlashTotal, iIndex);
					iIndex = oMessageRules.GetUnSignedLong(ref iSizeRemainingTotal, iIndex);
					iIndex = oMessageRules.GetString(ref sFileName, iIndex);
					iIndex = oMessageRules.GetString(ref sErrorFileName, iIndex);
					iIndex = oMessageRules.GetUnSignedShort(ref iErrorNumber, iIndex);
					iIndex = oMessageRules.GetUnSignedLong(ref iMessageFlags, iIndex);
					iIndex = oMessageRules.GetString(ref sErrorText, iIndex);
					oFileInfo.FileName = sFileName;
					oFileInfo.ErrorFileName = sErrorFileName;
					oFileInfo.ErrorNumber = iErrorNumber;
					oFileInfo.ErrorText = sErrorText;
					oFileInfo.MessageFlags = iMessageFlags;

				
					// Status 7 sets both flags, status 6 sets only ErrorsWarningsGenerated, and
					// other final statuses leave both false.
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
			return bReturn;
		}
		#endregion CBabyWipe
		public CToXML(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
			m_bExecuteReply = false;
		}	
	}
}
