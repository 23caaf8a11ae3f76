/*
 * Handles the connect step of a session. It sends a stored connect string, and answers a connect
 * command from the panel when in callback mode. On a good reply it hands over to the login
 * processor registered with the same connection type processor. SetConnectString must be given a
 * non-empty string before SendMessage, or nothing is sent.
 */
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;


namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Summary description for ConnectMessageProcessor.
	/// </summary>
	public class CConnectMessageProcessor : CTransferToolMessageProcessor
	{
		private bool m_bCallBackMode = false;
	  private string m_sConnectString = "";

     public bool CallBackMode
     {
        get
        {
           return m_bCallBackMode;
        }
        set
        {
           m_bCallBackMode = value;
        }
     }

     public CConnectMessageProcessor(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv)
        :base(oConnectionTypeProcessor, oMessageType, oEnv)
     {
        m_bCallBackMode = false;
     }
	 
     public void SetConnectString(string conn)
     {
         m_sConnectString = conn;
     }

     protected override bool ProcessCOMMAND(CMessageRules oMessageRules)
     {
        bool bResult = false;
        ArrayList oParameters;

        // Outside callback mode the command is ignored and false is returned.
        if (CallBackMode == true)
        {
           oParameters = new ArrayList();
           // The reply is a zero byte, a zero short and an empty string, sent under the command's
           // own sequence number.
           oParameters.Add((byte)0);
           oParameters.Add((short)0);
           oParameters.Add("");

           SendMessage(oParameters, true, oMessageRules.MessageObject.MessageHeader.SequenceNumber);
           // The result is true only when a success handler is attached, even though the reply has
           // already gone out.
           if (OnSuccessDelegate != null)
           {
              OnSuccessDelegate(this, oMessageRules);
              bResult = true;
           }
        }
        return(bResult);
     }

     public bool SendMessage()
     {
        ArrayList oParameters = new ArrayList();
        // An empty connect string sends nothing and returns false.
        if (m_sConnectString.Length > 0)
        {
           oParameters.Add(m_sConnectString);
           SendMessage(oParameters, false);
           return true; 
        }
        else
        {
           return false;
        }


     }

     protected override bool ProcessREPLY(CMessageRules oMessageRules)
     {
        bool bResult = false;
        CLoginMessageProcessor oMessageProcessor;

        bResult = base.ProcessREPLY(oMessageRules);
        if (bResult == true)
        {
            // After a good reply the status becomes not resolved and login follows at once. The
            // login processor is looked up by the login type's byte value as a string, and its
            // send result becomes this method's result.
            m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus = PhysicalConnectionErrorCodes.eNotResolved;
           oMessageProcessor = (CLoginMessageProcessor)m_oConnectionTypeProcessor.GetMessageProcessor(((byte)CTransferToolEnums.MessageTypes.eLogin).ToString());
           bResult = oMessageProcessor.SendLoginMessage();
        }
        else
        {
           // A failed reply marks the physical connection as failed, and login is not attempted.
           m_oConnectionTypeProcessor.PhysicalConnection.ConnectionFailed = true;
        }
        return(bResult);
     }

     public override string ToString()
     {
        return m_oEnv.GetResource(10330);

     }
	}
}
