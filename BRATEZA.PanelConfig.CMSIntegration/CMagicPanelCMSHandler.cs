/*
 * Runs the CMS communication link. CreateAllObjects builds one physical connection and one CMS
 * connection-type processor, both filed under the same name, and StartCommunication opens the
 * connection on the port and address from the options parser and then starts the timer. The typed
 * accessors fetch each CMS message handler from the processor so other code can send through it or
 * read it. The message log is created with the handler and is not replaced by CreateAllObjects.
 */
using System;

using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    public class CMagicPanelCMSHandler : CCommunicationHandler
    {
		/// <summary>
		/// Null until CreateAllObjects runs.
		/// </summary>
		protected CConnectionTypeProcessorCMSIntegration m_oCMSConnectionTypeProcessor;
		protected COptionFileParser m_oOptionsFileParser;
		protected CCMSMessagesSent m_oMessagesLog;

		public CRPSStop RPSStopMessage
		{
			get
			{
				CRPSStop oRPSStopMessage = null;
				// Any failure, such as the processor still being null or the found handler being
				// of another type, is caught and null is returned; every accessor below works the
				// same way.
				try
				{
					oRPSStopMessage = (CRPSStop)m_oCMSConnectionTypeProcessor.GetMessageProcessor(((byte)CCMSEnums.CMSMessageTypes.CMS_RPS_STOP_REQUEST).ToString());
				}
				catch (Exception)
				{
				}
				return oRPSStopMessage;
			}
		}

		public CRPSStart RPSStartMessage
		{
			get
			{
				CRPSStart oRPSStartMessage = null;
				try
				{
					oRPSStartMessage = (CRPSStart)m_oCMSConnectionTypeProcessor.GetMessageProcessor(((byte)CCMSEnums.CMSMessageTypes.CMS_RPS_START_REQUEST).ToString());
				}
				catch (Exception)
				{
				}
				return oRPSStartMessage;
			}
		}

		public CConnectionMade RPSConnectionMadeMessage
		{
			get
			{
				CConnectionMade oRPSConnectionMadeMessage = null;
				try
				{
					oRPSConnectionMadeMessage = (CConnectionMade)m_oCMSConnectionTypeProcessor.GetMessageProcessor(((byte)CCMSEnums.CMSMessageTypes.CMS_RPS_CONNECTION_MADE).ToString());
				}
				catch (Exception)
				{
				}
				return oRPSConnectionMadeMessage;
			}
		}

		public CDisconnection RPSDisconnectionMessage
		{
			get
			{
				CDisconnection oRPSDisconnection = null;
				try
				{
					oRPSDisconnection = (CDisconnection)m_oCMSConnectionTypeProcessor.GetMessageProcessor(((byte)CCMSEnums.CMSMessageTypes.CMS_DISCONNECTION).ToString());
				}
				catch (Exception)
				{
				}
				return oRPSDisconnection;
			}
		}

        public CPanelReboot RPSRebootMessage
        {
            get
            {
                CPanelReboot oRPSReboot = null;
                try
                {
                    oRPSReboot = (CPanelReboot)m_oCMSConnectionTypeProcessor.GetMessageProcessor(((byte)CCMSEnums.CMSMessageTypes.CMS_PANEL_RESET_REQUEST).ToString());
                }
                catch (Exception)
                {
                }
                return oRPSReboot;
            }
        }

		public CMSStatusMessages StatusMessages
		{
			get
			{
				CMSStatusMessages oStatusMessages = null;
				try
				{
					oStatusMessages = (CMSStatusMessages)m_oCMSConnectionTypeProcessor.GetMessageProcessor(((byte)CCMSEnums.CMSMessageTypes.CMS_STATUS_REQUEST).ToString());
				}
				catch (Exception)
				{
				}
				return oStatusMessages;
			}
		}

		public static string MagicPanelCMSCommHandler
		{
			get { return "CMSCOMMUNICATIONMANAGER"; }
		}

		/// <summary>
		/// Serves as the type name of both created objects and as their key in the
		/// physical-connection and processor collections; StartCommunication finds the connection
		/// by it.
		/// </summary>
		public static string CMSIntegration
		{
			get { return "CMSTOOL"; }
		}

        public COptionFileParser OptionsFileParser
        {
            get { return m_oOptionsFileParser; }
        }

		public CCMSMessagesSent MessagesLog
		{
			get{return m_oMessagesLog;}
		}
		
		public CMagicPanelCMSHandler(CEnvironmentClass oEnv, double iDuration, string sName, COptionFileParser oFileParser)
			: base(oEnv, iDuration, sName)
        {
			m_oOptionsFileParser = oFileParser;
			m_oCMSConnectionTypeProcessor = null;
			// Created here rather than in CreateAllObjects, so the log exists before any
			// connection is set up.
			m_oMessagesLog = new CCMSMessagesSent();
		}
        
		public override void CreateAllObjects()
        {
			CPhysicalConnection oPhysicalConnection = new CCMSPhysicalConnection(this, CMSIntegration, m_oEnv);
			CConnectionTypeProcessorCMSIntegration oConnectionPath = new CConnectionTypeProcessorCMSIntegration(this, CMSIntegration, m_oEnv);
			oConnectionPath.TempPath = m_oEnv.RPSTempFolderPath;
			m_oCMSConnectionTypeProcessor = oConnectionPath;
			m_sTempPath = m_oEnv.RPSTempFolderPath;
			m_oTempFileCollection = new System.Collections.ArrayList();
			oPhysicalConnection.ErrorDisplayed = true;
			oPhysicalConnection.MaxThreadsPossible = 1;

            m_oPhysicalConnection.Add(CMSIntegration, oPhysicalConnection);
			m_oPhysicalConnection.TrimToSize();
			m_oConnentionTypeProcessors.Add(CMSIntegration, oConnectionPath);
			m_oConnentionTypeProcessors.TrimToSize();
        }

        /// <summary>
        /// Requires CreateAllObjects first, since it looks up the physical connection by the
        /// CMSIntegration key; CCMSPhysicalConnection's InitPhysicalConnection clears its failure
        /// flag and sets its tool-start flag before the base setup, and only then does the timer
        /// start.
        /// </summary>
        public override void StartCommunication()
        {
            ((CPhysicalConnection)m_oPhysicalConnection[CMSIntegration]).InitPhysicalConnection(OptionsFileParser.PortNumber, OptionsFileParser.IPAddressToConnectTo);
			StartTimer();
        }

		public override void StopCommunication()
        {
            // Forwards to the base; nothing CMS-specific happens on stop.
            base.StopCommunication();
        }

		protected override void SocketDisposed()
		{
			base.SocketDisposed();
		}
	}
}
