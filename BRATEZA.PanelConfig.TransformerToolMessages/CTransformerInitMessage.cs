/*
 * Builds and handles the transformer tool's init exchange. SendInitMessage sends a version, the
 * connection's temp path, a schema version and the lower-cased language; the parameterless form
 * uses the stored version and schema. ProcessREPLY turns a final reply into connection state.
 * Success marks the physical connection successful and the init over, and failure marks it failed.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
	/// <summary>
	/// Summary description for CTransformerInitMessage.
	/// </summary>
	public class CTransformerInitMessage : CTransformerToolMessageProcessor
	{
		private string m_sSchemaToUse;
		private string m_sVersionNumberToUse;
		private string m_sFileNameToTransform;
		/// <summary>
		/// When true, a TR_VERSION_NOT_SUPPORTED (2) reply is taken as success instead of going
		/// through base handling.
		/// </summary>
		private bool m_bVersionInfoMode;

		/// <summary>
		/// Default version sent when none is set; the constructor starts VersionNumberToUse with
		/// it.
		/// </summary>
		public string DefaultVersionNumber { get{return "*";} }
		public string SchemaToUse { set{m_sSchemaToUse = value;} get{return m_sSchemaToUse;}}
		public string VersionNumberToUse { set{m_sVersionNumberToUse = value;} get{return m_sVersionNumberToUse;}}
		public string FileName { set{m_sFileNameToTransform = value;} get{return m_sFileNameToTransform;}}
		public bool VersionInfoMode{ set{m_bVersionInfoMode = value;} get{return m_bVersionInfoMode;}}

		public CTransformerInitMessage(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
			m_sFileNameToTransform = null;
			m_sVersionNumberToUse = DefaultVersionNumber;
			m_sSchemaToUse = oEnv.m_sDefaultXMLFileVersionNumber;
			this.m_bVersionInfoMode = false;
			// Init errors show no dialog from ProcessERROR; they are reported only through
			// OnErrorDelegate.
			DisplayMessageOnError = false;
		}

		/// <summary>
		/// Send initialization message.
		/// </summary>
		public void SendInitMessage(string sVersionNumber, string sSchemaVersion)
		{
			ArrayList aData = new ArrayList();
			aData.Clear();
			aData.Add(sVersionNumber);
			aData.Add(((CConnectionTypeProcessorTransformerTool)m_oConnectionTypeProcessor).TempPath);
			aData.Add(sSchemaVersion);
			// The language is lower-cased with the default culture so the result does not depend
			// on the user's culture.
			aData.Add(m_oEnv.m_sLanguageUsed.ToLower(BRATEZA.PanelConfig.Common.CultureRelated.PanelViewCultures.DefaultCulture));
			SendMessage(aData, false);
			aData.Clear();
			aData = null;
		}
		/// <summary>
		/// Send initialization message with defaults.
		/// </summary>
		public void SendInitMessage()
		{
			SendInitMessage(m_sVersionNumberToUse, m_sSchemaToUse);
		}


		/// <summary>
		/// Override to set the correct values after an init reply
		/// </summary>
		/// <param name="oMessageRules"></param>
		/// <returns></returns>
		protected override bool ProcessREPLY(CMessageRules oMessageRules)
		{
			bool bReturn = false;
			string sTrashValue = "";
			int iIndex = 0;
			if (oMessageRules.MessageObject.StatusType == 2 && VersionInfoMode == true)
				// version 2 doesn't work in this case - handle as though it is ok for our purposes
				bReturn = true;
			else
				bReturn = base.ProcessREPLY(oMessageRules);
			if(bReturn == true)
			{
				// An in-progress reply (status 1) changes no state; only a final reply ends init.
				if(oMessageRules.MessageObject.StatusType != 1) //IN PROGRESS(Successful)
				{
					m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus = PhysicalConnectionErrorCodes.ConnectionSuccessful;
					m_oConnectionTypeProcessor.InitOver = true;
					iIndex = ReplyDataOffset();
					//move to data field of the message
					oMessageRules.GetString(ref sTrashValue, iIndex);
					if (OnSuccessDelegate != null)
						m_oOnSuccessDelegate(this, sTrashValue);
				}
			}
			else
			{
				// Any reply the base handling rejects marks the physical connection failed with a
				// connection problem.
				m_oConnectionTypeProcessor.PhysicalConnection.ConnectionFailed = true;
				m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus = PhysicalConnectionErrorCodes.ConnectionProblem;
			}
			return bReturn;
		}
	}
}
