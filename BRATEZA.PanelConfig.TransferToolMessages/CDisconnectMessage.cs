/*
 * Handles disconnection for the transfer-tool connection. It can send a disconnect request, answer
 * a disconnect command from the panel, process the panel's replies and return the local state to
 * disconnected. The constructor gathers the connect, disconnect and other panel menu items and
 * toolbar buttons into two parallel lists, pairing true with the connect entries and false with
 * the rest. Disconnect applies these pairs through ProcessSuccessControls. CallBackMode and
 * ForcedDisconnection change how commands and replies are handled, and every reply clears the
 * logged-in flag.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelDependency;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CDisconnectMessage : CTransferToolMessageProcessor
	{
     /// <summary>
     /// When true, a disconnect command is passed to the success handler instead of ending the
     /// connection here.
     /// </summary>
     private bool m_bCallBackMode;
     /// <summary>
     /// When true, incoming commands are not answered and replies are not examined; only the
     /// logged-in flag is cleared.
     /// </summary>
     private bool m_bForcedDisconnection;
     /// <summary>
     /// Set the first time Disconnect shows its message and not cleared in this class, so each
     /// instance shows that message at most once.
     /// </summary>
     private bool m_bDisconnectMesssageDisplayed;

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

     public bool ForcedDisconnection
     {
        get
        {
           return m_bForcedDisconnection;
        }
        set
        {
           m_bForcedDisconnection = value;
        }
     }

     public CDisconnectMessage(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv)
        :base(oConnectionTypeProcessor, oMessageType, oEnv)
     {
        MenuItem oMenuItem;
        ToolBarButton oButton;

        m_bForcedDisconnection = false;
        m_bCallBackMode = false;
        m_bDisconnectMesssageDisplayed = false;

        // Entry i of m_oControlsSuccessValues is the value for entry i of m_oControlsOnSuccess, so
        // items must be added to both lists in step.
        m_oControlsOnSuccess = new ArrayList();
        m_oControlsSuccessValues = new ArrayList();

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelConnect));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(true);
        oButton = m_oConnectionTypeProcessor.GenericFrmPanelView.FindButton(MagicPanelSpecificButtonTags.Connect);
        m_oControlsOnSuccess.Add(oButton);
        m_oControlsSuccessValues.Add(true);

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelDisconnect));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);
        oButton = m_oConnectionTypeProcessor.GenericFrmPanelView.FindButton(MagicPanelSpecificButtonTags.Disconnect);
        m_oControlsOnSuccess.Add(oButton);
        m_oControlsSuccessValues.Add(false);

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelSync));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);
        oButton = m_oConnectionTypeProcessor.GenericFrmPanelView.FindButton(MagicPanelSpecificButtonTags.SendRecv);
        m_oControlsOnSuccess.Add(oButton);
        m_oControlsSuccessValues.Add(false);

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(CEnvironmentClass.ResKeyMenuPanelRemoteTerminal));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);
        oButton = m_oConnectionTypeProcessor.GenericFrmPanelView.FindButton(MagicPanelSpecificButtonTags.RemortTerminal);
        m_oControlsOnSuccess.Add(oButton);
        m_oControlsSuccessValues.Add(false);

        // The remaining menu items are found by numeric resource ids and are all paired with
        // false.
        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92046));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92050));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92048));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92052));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92054));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92056));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92059));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92061));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);

        oMenuItem = m_oConnectionTypeProcessor.GenericFrmPanelView.FindMenuItem(m_oEnv.GetResource(92062));
        m_oControlsOnSuccess.Add(oMenuItem);
        m_oControlsSuccessValues.Add(false);

        m_oControlsOnSuccess.TrimToSize();
        m_oControlsSuccessValues.TrimToSize();
     }

     /// <summary>
     /// With bSendMessage true, a disconnect request with no parameters is sent to the panel.
     /// Otherwise communication is stopped locally without telling the panel.
     /// </summary>
     public void UserDisconnect(bool bSendMessage)
     {
        if (bSendMessage == true)
        {
           SendMessage((ArrayList)null, false);
        }
        else
        {
           m_oConnectionTypeProcessor.CommunicationHandler.StopCommunication();
        }
     }

     /// <summary>
     /// Writes a freshly allocated sequence number into the caller's variable and sends the
     /// disconnect under it, so the caller can match the reply.
     /// </summary>
     public void SendDisconnectMsg(ref byte iMessageNumber)
     {
        m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iMessageNumber);
        SendMessage((ArrayList)null, false, iMessageNumber);
     }

     /// <summary>
     /// Brings the UI back to the disconnected state. It then either stops communication entirely
     /// or, with bDisposeSocket false, only marks the physical link not connected and resets the
     /// init message processor.
     /// </summary>
     public void Disconnect(bool bDisposeSocket)
     {
        DisposeWaitMessage();
        try
        {
           // The message shows only if neither this instance nor the physical connection has shown
           // one already. Any exception while showing it is ignored, so the steps below still run.
           if ((m_bDisconnectMesssageDisplayed == false) && (ConnectionTypeProcessor.PhysicalConnection.ErrorDisplayed == false))
           {
              m_bDisconnectMesssageDisplayed = true;
              ConnectionTypeProcessor.PhysicalConnection.ErrorDisplayed = true;
              CMessageBox.Show(m_oEnv.GetResource(90206), m_oEnv.m_sGeneralCaption);
           }
        }
        catch (Exception)
        {
        }

        ProcessSuccessControls(true);
        // The panel view is re-enabled in case an operation left it disabled.
        if (((Control)m_oPanelView).Enabled == false)
        {
           ((Control)m_oPanelView).Enabled = true;
        }

        if (bDisposeSocket == true)
        {
           m_oConnectionTypeProcessor.CommunicationHandler.StopCommunication();
        }
        else
        {
           m_oConnectionTypeProcessor.PhysicalConnection.PhysicalConnectionStatus = PhysicalConnectionErrorCodes.eNotConnected;
           ((CInitMessage)m_oConnectionTypeProcessor.InitMessageProcessor).Reset();
        }
     }

     /// <summary>
     /// Always returns true. Unless forced, the client is marked logged out and the command is
     /// answered with a zero byte, a zero short and an empty string under the command's sequence
     /// number. Outside callback mode, Disconnect(true) then follows.
     /// </summary>
     protected override bool ProcessCOMMAND(CMessageRules oMessageRules)
     {
        ArrayList oParameters;

        if (ForcedDisconnection == false)
        {
           oParameters = new ArrayList();
           m_oConnectionTypeProcessor.CommunicationHandler.LoggedIn = false;
           oParameters.Add((byte)0);
           oParameters.Add((short)0);
           oParameters.Add("");

           SendMessage(oParameters, true, oMessageRules.MessageObject.MessageHeader.SequenceNumber);
           if (CallBackMode == false)
           {
              Disconnect(true);
           }
        }
        // In callback mode the success handler is notified even for a forced disconnection.
        if ((CallBackMode == true) && (OnSuccessDelegate != null))
        {
           OnSuccessDelegate(this, oMessageRules);
        }
        return(true);
     }

     protected override bool ProcessREPLY(CMessageRules oMessageRules)
     {
        bool bResult = false;

        // A forced disconnection skips all reply checks and returns false.
        if (ForcedDisconnection == false)
        {
           bResult = base.ProcessREPLY(oMessageRules);
           if (bResult == true)
           {
              // An intermediate reply goes to the progress handler with no data; a final reply or
              // an acknowledge goes to the success handler.
              if (oMessageRules.MessageObject.StatusType == (byte)CTransferToolEnums.ReplyType.eReply)
              {
                 if (OnProcessDelegate != null)
                 {
                    OnProcessDelegate(this, null);
                 }
              }
              else if ((oMessageRules.MessageObject.StatusType == (byte)CTransferToolEnums.ReplyType.eReplyEnd) || (oMessageRules.MessageObject.StatusType == (byte)CTransferToolEnums.ReplyType.eAcknowledge))
              {
                 if (OnSuccessDelegate != null)
                 {
                    OnSuccessDelegate(this, oMessageRules);
                 }
              }
           }
           else
           {
              if (OnErrorDelegate != null)
              {
                 OnErrorDelegate(this, oMessageRules.MessageObject.StatusType, oMessageRules);
              }
           }
        }
        // Runs for every reply, whatever its result.
        m_oConnectionTypeProcessor.CommunicationHandler.LoggedIn = false;
        return(bResult);
     }

     public override string ToString()
     {
        return m_oEnv.GetResource(10331);
     }
	}
}
