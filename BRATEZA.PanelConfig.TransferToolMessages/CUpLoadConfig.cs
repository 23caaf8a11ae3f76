/*
 * Reads the panel's configuration into a temporary file, using the message handling inherited from
 * CDownloadConfig. BeginUpLoadProcedure stores the conditional flag and sends a GetConfigInfo
 * request through the cached CGetConfigInfo processor, with upload processing on, the config node
 * left unchanged and a wait message shown. StartUpLoading then sends the upload request unless the
 * upload is conditional. SendUpLoadMessage makes sure DataFromPanel.dat exists in the connection's
 * temp path and sends the panel, the network and the bare file name under a free sequence number.
 * On a CMR_OK reply the full file path goes to the success delegate.
 */
using System;
using System.IO; 
using System.Collections;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CUpLoadConfig : CDownloadConfig
	{
		public string BinaryFileToSaveTo
		{
			get
			{
				return "DataFromPanel.dat";
			}
		}
		/// <summary>
		/// Example: a TempPath of C:\Temp gives C:\Temp\DataFromPanel.dat, and C:\Temp\ gives the
		/// same result without a doubled backslash.
		/// </summary>
		public string BinaryFileToSaveTo_FullPath
		{
			get
			{
				if (m_oConnectionTypeProcessor.TempPath.ToString().EndsWith("\\"))
				{
					return m_oConnectionTypeProcessor.TempPath + BinaryFileToSaveTo;
				}
				else
				{
					return m_oConnectionTypeProcessor.TempPath + "\\" + BinaryFileToSaveTo;
				}
			}
		}
		
		/// <summary>
		/// When true, StartUpLoading returns without sending anything.
		/// </summary>
		protected bool m_bConditionalUpload;

		public CUpLoadConfig(CConnectionTypeProcessor oConnectionTypeProcessor,
			CMessageType oMessageType, Common.CEnvironmentClass oEnv): base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
			m_sProgressBarText = m_oEnv.GetResource(90817);
			m_sSuccessMessage = m_oEnv.GetResource(90818);

			// The follow-up config fetch and the success message are turned off for uploads, and
			// the GetConfigInfo processor is fetched on first use.
			m_bGetConfigAfterUpLoadAndDownLoad = false;
			m_oGetConfigInfo = null;
			m_bDisplaySuccessMessage = false; 

            m_bNoBaseCMSProcessing = true;
		}
		/// <summary>
		/// Start the upload procedure. BeginUpLoadProcedure will ask for Info data then StartUpLoad will start the transfer
		/// </summary>
		public void BeginUpLoadProcedure(bool bConditionalUpload)
		{
			CDisplayMessages oMsgs = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
			m_bConditionalUpload = bConditionalUpload;

			// The processor is looked up once and reused by later calls.
			if (m_oGetConfigInfo == null)
				m_oGetConfigInfo = (CGetConfigInfo)m_oConnectionTypeProcessor.GetMessageProcessor(((byte)MessageTypes.GetConfigInfo).ToString());
			m_oGetConfigInfo.UpLoadProcessing = true;   
			m_oGetConfigInfo.UpdateConfigNode = false;
			m_oGetConfigInfo.FormWaitMessage(true);
			m_oGetConfigInfo.SendGetConfigMsg();
		}
		public void StartUpLoading()
		{
			if (m_bConditionalUpload)
				return;

			byte iMessageSequenceNumber = 0;
			this.SendUpLoadMessage(ref iMessageSequenceNumber);
		}
		public void SendUpLoadMessage(ref byte iSequenceNumber)
		{
			FileInfo oFileInfo = new FileInfo(BinaryFileToSaveTo_FullPath);
            ArrayList oMsgParams = new ArrayList();

			// A missing file is created empty and an existing one is left untouched; CreateNew
			// throws if the file appears between the check and the create.
			if (!oFileInfo.Exists)
			{
				// create the file path sent by panel
				FileStream oWriteFileStream = new FileStream(BinaryFileToSaveTo_FullPath, FileMode.CreateNew,
					FileAccess.ReadWrite, FileShare.ReadWrite);
				BinaryWriter oFileReader = new BinaryWriter(oWriteFileStream);
				// Closing the writer also closes the underlying stream, so the file is not held
				// open while the panel writes to it.
				oFileReader.Close();
			}
			         
			oMsgParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
			oMsgParams.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
			// Only the bare name is sent, not BinaryFileToSaveTo_FullPath.
			oMsgParams.Add(BinaryFileToSaveTo);
	
			m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
			this.SendMessage(oMsgParams, false, iSequenceNumber);
		}
		protected override bool ProcessREPLY(CommunicationCommon.CMessageRules oMessageRules)
		{
			bool bSuccess = false;
			
			bSuccess = base.ProcessREPLY (oMessageRules);	
			if (bSuccess)
			{
				switch(oMessageRules.MessageObject.StatusType)
				{
					case (byte)StatusTypeEnums.CMR_OK:
						// The CMS upload notice is only sent when a success delegate is attached,
						// because it sits inside this check.
						if (this.m_oOnSuccessDelegate != null)
						{
							try
							{
								if (m_oEnv.IsInCMSMode && CMSManager != null)
								{
									CMSManager.StatusMessages.ConfigUploaded();
								}
							}
							catch (System.Exception)
							{
							}
							// The full path lets the receiver open the file the panel wrote,
							// whatever the temp path is.
							this.m_oOnSuccessDelegate(this, BinaryFileToSaveTo_FullPath);
						}
						break;
				}
			}
			return bSuccess;
		}
		public override string ToString()
		{
			return m_oEnv.GetResource(10337);
		}
	}
}
