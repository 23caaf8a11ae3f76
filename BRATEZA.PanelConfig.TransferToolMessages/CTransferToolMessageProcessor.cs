/*
 * Handles error replies for transfer tool messages by turning a reply status byte into text and
 * showing it in a modal error dialog. ProcessERROR first asks GetErrorString to map the status to
 * a resource string or a literal name. If the status is not in that table, ProcessERROR falls back
 * to its own switch, which reads a system error code and text from the reply data. The value
 * ProcessERROR returns is the status, or STATUS_ERROR_INTERNAL when the status is unknown. Derived
 * classes can override either step.
 */
using System;

using System.Windows.Forms;


using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.CMSIntegration;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CTransferToolMessageProcessor : CMessageProcessor
	{
		/// <summary>
		/// When this is false, errors are still classified and the wait message is still disposed,
		/// but no dialog opens.
		/// </summary>
		private bool m_bShowErrors = true;

        public bool ShowErrors
        {
            get { return m_bShowErrors; }
            set { m_bShowErrors = value; }
        }            

		protected CMagicPanelCMSHandler m_oCMSManager = null;

		/// <summary>
		/// Looks up the handler in the environment on first use and caches it. A handler that is
		/// being disposed is dropped, so the next access looks it up again. Any exception returns
		/// null instead of propagating.
		/// </summary>
		protected CMagicPanelCMSHandler CMSManager 
		{
			get 
			{
				try
				{
					if(m_oCMSManager == null)
					{
						m_oCMSManager = (CMagicPanelCMSHandler)m_oEnv.GetObject(CMagicPanelCMSHandler.MagicPanelCMSCommHandler);
						if(m_oCMSManager != null)
						{
							if(m_oCMSManager.BeingDisposed)
							{
								m_oCMSManager = null;
							}
						}
					}

				}
				catch(Exception)
				{
					return null;
				}
				return m_oCMSManager;
			}
		}

		public CTransferToolMessageProcessor(CConnectionTypeProcessor oConnectionTypeProcessor,
			CMessageType oMessageType,
			CEnvironmentClass oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
		}

		protected override byte ProcessERROR(CMessageRules oMessageRules)
		{
			ErrorDialog oErrorDialog;
			bool bResult = true;
			byte iSystemId = oMessageRules.MessageObject.StatusType;
			string sErrorString = "";
			int iPanelStatusCode;
			int iOffset = ReplyDataOffset();

			oErrorDialog = new ErrorDialog(m_oEnv);

			iPanelStatusCode = iSystemId;

			// bResult is passed in as the show flag. GetErrorString sets it to true for every
			// status, so only the fallback switch below can turn off the dialog.
			if(GetErrorString(ref sErrorString, ref bResult, iSystemId) == false)
			{
				switch(iSystemId)
				{
					// For system errors, the reply data holds a signed short code followed by a
					// string, starting at ReplyDataOffset. The dialog shows that code in place of
					// the status byte, but the value returned is still the status byte.
					case (byte)SYS_ERR_SYSTEM_ERRORS:
						short iBssErrorCode;

						iBssErrorCode = 0;
						sErrorString = "";
						iOffset = oMessageRules.GetSignedShort(ref iBssErrorCode, iOffset);
						iOffset = oMessageRules.GetString(ref sErrorString, iOffset);
						iPanelStatusCode = iBssErrorCode;

						break;

					// This status is unknown to both tables, so no dialog opens and the caller
					// gets STATUS_ERROR_INTERNAL instead of the raw byte.
					default:
						bResult = false;
						iSystemId = STATUS_ERROR_INTERNAL;
						break;
				}

			}

			if(bResult == true)
			{

				// The flag is inherited from the base class. The wait message is closed before the
				// modal dialog blocks.
				if(m_bDisposeWaitMessageOnError == true)
				{
					DisposeWaitMessage();
				}

                if (ShowErrors)
                {
                    oErrorDialog.SetErrorDetails(oMessageRules.MessageObject.MessageHeader.SequenceNumber, this.ToString(), iPanelStatusCode, sErrorString);
                    // The dialog is listed in m_oOpenDialogs only while ShowDialog blocks, and it
                    // is removed as soon as the user closes it.
                    m_oOpenDialogs.Add(oErrorDialog);

                    // The dialog is owned by the panel view when one is set, and otherwise opens
                    // with no owner.
                    if (m_oPanelView != null)
                    {
                        oErrorDialog.ShowDialog(m_oPanelView);
                    }
                    else
                    {
                        oErrorDialog.ShowDialog();
                    }

                    m_oOpenDialogs.Remove(oErrorDialog);
                }
			}

			return iSystemId;
		}



		/// <summary>
		/// Returns true and sets the text for each listed status. Most statuses read a localized
		/// resource, while statuses 19 to 31 return their literal name.
		/// </summary>
		protected override bool GetErrorString(ref string sErrorString, ref bool bShowError, byte iStatus)
		{

			bool bResult = true;
			bShowError = true;

			
			switch (iStatus) 
			{
				case 9:
					sErrorString = m_oEnv.GetResource(10306);
					break;
				
				case 4:
					sErrorString = m_oEnv.GetResource(10303);
					break;

				case 13:
					sErrorString = m_oEnv.GetResource(10310);
					break;

				case 11:
					sErrorString = m_oEnv.GetResource(10308);
					break;

				case 3:
					sErrorString = m_oEnv.GetResource(10302);
					break;

				case 12:
					sErrorString = m_oEnv.GetResource(10309);
					break;

				case 8:
					sErrorString = m_oEnv.GetResource(10305);
					break;

				case 10:
					sErrorString = m_oEnv.GetResource(10307);
					break;

				case 1:
					sErrorString = m_oEnv.GetResource(10300);
					break;

				case 2:
					sErrorString = m_oEnv.GetResource(10301);
					break;

				case 14:
					sErrorString = m_oEnv.GetResource(10311);
					break;

				case 15:
					sErrorString = m_oEnv.GetResource(10314);
					break;

				case 16:
					sErrorString = m_oEnv.GetResource(10312);
					break;

				case 17:
					sErrorString = m_oEnv.GetResource(10315);
					break;

				case 18:
					sErrorString = m_oEnv.GetResource(10313);
					break;

				
				case 19:
					sErrorString = "CMR_ALREADY_LOGIN";
					break;

				case 20:
					sErrorString = "CMR_SERVICE_ERROR";
					break;

				case 21:
					sErrorString = "CMR_CFG_MANAGER_VERSION";
					break;

				case 22:
					sErrorString = "CMR_CRC_ERROR";
					break;

				case 23:
					sErrorString = "CMR_WRONG_FILE_VERSION";
					break;

				case 24:
					sErrorString = "CMR_OUT_OF_RAM";
					break;

				case 25:
					sErrorString = "CMR_OUT_OF_FLASH";
					break;

				case 26:
					sErrorString = "CMR_BLOCKSIZE_ERROR";
					break;

				case 27:
					sErrorString = "CMR_PROTOCOL_ERROR";
					break;

				case 28:
					sErrorString = "CMR_CALLBACK_NOT_ALLOWED";
					break;

				case 29:
					sErrorString = "CMR_ALREADY_RUNNING";
					break;
					
				case 30:
					sErrorString = "CMR_TIMEOUT";
					break;

				case 31:
					sErrorString = "CMR_PHYSICAL_ADDRESS_INVALID";
					break;

				case 32:
					sErrorString = m_oEnv.GetResource(10322);
					break;

				case 33:
					sErrorString = m_oEnv.GetResource(10323);
					break;

				case 34:
					sErrorString = m_oEnv.GetResource(10324);
					break;

				case 35:
					sErrorString = m_oEnv.GetResource(10325);
					break;

				case 36:
					sErrorString = m_oEnv.GetResource(10326);
					break;


				case 37:
					sErrorString = m_oEnv.GetResource(10429);
					break;

				case 38:
					sErrorString = m_oEnv.GetResource(10430);
					break;

				case 39:
					sErrorString = m_oEnv.GetResource(10431);
					break;

				case 40:
					sErrorString = m_oEnv.GetResource(10432);
					break;

				case 41:
					sErrorString = m_oEnv.GetResource(10433);
					break;

				case 42:
					sErrorString = m_oEnv.GetResource(10451);
					break;

				// The text is left as passed in, and the false result sends ProcessERROR to its
				// fallback switch.
				default:
					bResult = false;
					break;
			}

			return bResult;
		}
	} //end of class CTransferToolMessageProcessor
}
