/*
 * Sets up the transfer-tool connection type and drives its opening handshake. It registers one
 * message processor per message type in m_oSubMessageHandlers, keyed by the message type's string
 * form. SendInitMessage first sends the magic sequence once; after the init processor reports the
 * magic number received, it sends the init message once with version, timeout and temp path data.
 * GetMessageRules and MakeCopy use initial-phase rules until that magic number has arrived without
 * failure, then ordinary rules. Reset clears the two sent flags so the handshake can run again.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Summary description for ConnectionTypeProcessorTransferTool.
	/// </summary>
	public class CConnectionTypeProcessorTransferTool : CConnectionTypeProcessor
	{
     /// <summary>
     /// 0xFF marks the sequence number as not yet allocated. SendInitMessage fetches a free number
     /// once and keeps it, and Reset does not clear it, so a repeated handshake reuses the same
     /// number.
     /// </summary>
     protected byte m_bSequenceNumber = 0xFF;
     /// <summary>
     /// Each flag lets its handshake step go out at most once until Reset.
     /// </summary>
     protected bool m_bMagicNumberSent = false;
     protected bool m_bInitMessageSent = false;

     public CConnectionTypeProcessorTransferTool(CCommunicationHandler oCommunicationHandler, string sTypeName, CEnvironmentClass oEnv):base(oCommunicationHandler, sTypeName, oEnv)
     {
        // Gives the base class the transfer-tool enumeration set.
        EnumsObject = new CTransferToolEnums();
     }

     public override void CreateSpecificObjects()
     {
        CMessageType oMessageType;
      CMessageProcessor oMessageProcessor;

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eInitSession);
        oMessageProcessor = new CInitMessage(this, oMessageType, m_oEnv);
        // The init processor is also kept in m_oInitMessageProcessor, which the handshake and rule
        // selection below cast back to CInitMessage.
        m_oInitMessageProcessor = oMessageProcessor;
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessor);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eConnect);
        CConnectMessageProcessor oMessageProcessorConnect = new CConnectMessageProcessor(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorConnect);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eLogin);
        CLoginMessageProcessor oMessageProcessorLogin = new CLoginMessageProcessor(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorLogin);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eLogout);
        CLogoutMessage oMessageProcessorLogout = new CLogoutMessage(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorLogout);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eDisconnect);
        CDisconnectMessage oMessageProcessorDisconnect = new CDisconnectMessage(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorDisconnect);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eDownloadConfig);
        CDownloadConfig oMessageProcessorDownloadConfig = new CDownloadConfig(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorDownloadConfig);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eGetConfigInfo);
        CGetConfigInfo oMessageProcessorGetConfigInfo = new CGetConfigInfo(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorGetConfigInfo);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eUpLoadConfig);
        CUpLoadConfig oMessageProcessorUpLoadConfig = new CUpLoadConfig(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorUpLoadConfig);

        // The FK100 login and FK100 session end types are both served by CFK100InitMessage
        // instances, each registered under its own type.
        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eFK100Login);
        CFK100InitMessage oMessageProcessorLoginFK100 = new CFK100InitMessage(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorLoginFK100);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eFK100End);
        CFK100InitMessage oMessageProcessorFK100SessionEnd = new CFK100InitMessage(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorFK100SessionEnd);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eXchangeDOW1171);
        CXchangeDOW1171Msg oMessageProcessorXchangeDOW1171 = new CXchangeDOW1171Msg(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorXchangeDOW1171);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eReboot);
        CRebootMessage oMessageProcessorReboot = new CRebootMessage(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorReboot);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eTopologyReq);
        CAutoDetectionMsgs oMessageProcessorTopology = new CAutoDetectionMsgs(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorTopology);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eTopologyReqFTM);
        CAutoDetectionMsgs oMessageProcessorTopologyFTM = new CAutoDetectionMsgs(this, oMessageType, m_oEnv);
        // Only the FTM topology request processor is set to store communication errors; the plain
        // topology request keeps the default.
        oMessageProcessorTopologyFTM.StoreCommunicationErrors = true;
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorTopologyFTM);

        m_oSubMessageHandlers.TrimToSize();

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eSwitchConfig);
        CSwitchConfigMsgs oMessageProcessorSwitchConfig = new CSwitchConfigMsgs(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorSwitchConfig);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eDownloadFirmware);
        CDownloadFirmwareMsg oMessageProcessorDownloadFirmware = new CDownloadFirmwareMsg(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorDownloadFirmware);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eSwitchFirmware);
        CSwitchFirmwareMsgs oMessageProcessorSwitchFirmware = new CSwitchFirmwareMsgs(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorSwitchFirmware);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eGetFirmware);
        CGetFirmwareMsgs oMessageProcessorGetFirmware = new CGetFirmwareMsgs(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorGetFirmware);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eGetXCHANGETopology);
        CGetTopologyMsgs oMessageProcessorGetTopology = new CGetTopologyMsgs(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorGetTopology);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eGetXCHANGEModuleList);
        CGetModulelistMsgs oMessageProcessorGetModulelist = new CGetModulelistMsgs(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorGetModulelist);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eGetXCHANGEModulePassport);
        CGetModulePassport oMessageProcessorGetModulePassport = new CGetModulePassport(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorGetModulePassport);

        oMessageType = new CMessageType((byte)CTransferToolEnums.MessageTypes.eAbortOperation);
        CAbortMessage oMessageProcessorAbortMessage = new CAbortMessage(this, oMessageType, m_oEnv);
        m_oSubMessageHandlers.Add(oMessageType.ToString(), oMessageProcessorAbortMessage);

        m_oSubMessageHandlers.TrimToSize();

     }

     /// <summary>
     /// Clears only the handshake flags; the sequence number and the registered processors stay as
     /// they are.
     /// </summary>
     public override void Reset()
     {
        m_bMagicNumberSent = false;
        m_bInitMessageSent = false;
     }

     /// <summary>
     /// Always appends exactly two bytes, major then minor, taken from the first two dot-separated
     /// parts of the version string. Each part is parsed as an integer, and if that throws it is
     /// converted with CBasicHelperClass.ConvertToInt instead. For example "3.12.7" adds 3 and 12,
     /// while a string with no dot, such as "3", adds 0 and 0.
     /// </summary>
     private void AddVersionInformation(ArrayList oParameters, string sVersion)
     {
        string[] oVersionNumber;
			
        byte bVMajor = 0;
        byte bVMinor = 0;

        oVersionNumber = sVersion.Split(new char[] {'.'});
        if (oVersionNumber.Length >= 2)
        {
           try
           {
              bVMajor = (byte)Int32.Parse(oVersionNumber[0]);
           }
           catch(Exception)
           {
              bVMajor = (byte)CBasicHelperClass.ConvertToInt(oVersionNumber[0]);
           }
           try
           {
              bVMinor = (byte)Int32.Parse(oVersionNumber[1]);
           }
           catch(Exception)
           {
              bVMinor = (byte)CBasicHelperClass.ConvertToInt(oVersionNumber[1]);
           }
        }
        oParameters.Add((byte)bVMajor);
        oParameters.Add((byte)bVMinor);
     }

     /// <summary>
     /// Called repeatedly while connecting; each call does at most one thing.
     /// </summary>
     public override void SendInitMessage()
     {
        ArrayList oParameters = new ArrayList();

        // Until the panel's magic number has been received, only the magic sequence is sent, and
        // only once; later calls in this phase do nothing.
        if (((CInitMessage)m_oInitMessageProcessor).MagicNumberReceived == false)
        {
           if (m_bMagicNumberSent == false)
           {
              m_bMagicNumberSent = true;
              base.PhysicalConnection.SendMessage(CInitialMessageRules.MagicSequence);
           }
        }
        else
        {
           if (m_bInitMessageSent == false)
           {
              // The flag is set before sending, so the init message goes out at most once until
              // Reset.
              m_bInitMessageSent = true;

              if (m_bSequenceNumber == 0xFF)
              {
                 base.GetFreeSequenceNumber(ref m_bSequenceNumber);
              }
              // Parameters in order: default XML file version major and minor, protocol version
              // major and minor, the timeout as a byte, then the temp path. With versions "2.5"
              // and "1.0" the list starts 2, 5, 1, 0.
              AddVersionInformation(oParameters, m_oEnv.m_sDefaultXMLFileVersionNumber);
              AddVersionInformation(oParameters, m_sProtocolVersion);
              oParameters.Add((byte)m_iTimeOut);
              oParameters.Add(m_sTempPath);
                
              m_oInitMessageProcessor.SendMessage( oParameters, false, m_bSequenceNumber);
              oParameters.Clear();
				  oParameters = null;
           }
        }
     }

     /// <summary>
     /// Returns fresh rules for parsing incoming data. These are CInitialMessageRules while the
     /// magic number is missing or reported failed, and CMessageRules once it has arrived without
     /// failure or when no init processor exists.
     /// </summary>
     public override CMessageRules GetMessageRules()
     {
        CMessageRules oMessageRule = null;

        if (m_oInitMessageProcessor != null)
        {
           if ((((CInitMessage)m_oInitMessageProcessor).MagicNumberReceived == true) && (((CInitMessage)m_oInitMessageProcessor).MagicNumberFailed == false))
           {
              oMessageRule = new CMessageRules();
           }
           else
           {
              oMessageRule = new CInitialMessageRules();
           }
        }
        else
        {
           oMessageRule = new CMessageRules();
        }
        return(oMessageRule);
     }

     /// <summary>
     /// Copies rules using the same phase test as GetMessageRules. In the initial phase oRules must
     /// be a CInitialMessageRules, since it is cast to that type for the copy constructor.
     /// </summary>
     public override CMessageRules MakeCopy(CMessageRules oRules, bool bReceived)
     {
        CMessageRules oMessageRule = null;

        if (m_oInitMessageProcessor != null)
        {
           if ((((CInitMessage)m_oInitMessageProcessor).MagicNumberReceived == true) && (((CInitMessage)m_oInitMessageProcessor).MagicNumberFailed == false))
           {
              oMessageRule = new CMessageRules(oRules, bReceived);
           }
           else
           {
				  oMessageRule = new CInitialMessageRules((CInitialMessageRules)oRules, bReceived);
           }
        }
        else
        {
           oMessageRule = new CMessageRules(oRules, bReceived);
       }
        return(oMessageRule);
     }

     public override void Dispose()
     {
        base.Dispose();
     }
	}
}
