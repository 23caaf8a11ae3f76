/*
 * Asks the connected panel which panels it knows and turns the reply into tree nodes.
 * SendGetTopologyMsg sends the connected panel and network. ProcessREPLY reads the reply as byte
 * pairs into m_oCurrentPanelHandles, CreateNodes turns each pair into a network node holding one
 * panel node, and OnSuccessDelegate receives the status and node list. Outside silent mode the
 * pairs are also shown in a table, and the data stored for the reply's sequence number is deleted.
 */
using System;
using System.Collections; 
using System.Data;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    public class CGetTopologyMsgs : CSilentModeMsgProcessor
    {
        /// <summary>
        /// Handles from the latest OK reply, cleared at the start of each one. PanelHandle returns
        /// this same list, not a copy.
        /// </summary>
        private ArrayList m_oCurrentPanelHandles        = new ArrayList();

        public ArrayList PanelHandle
        {
            get
            {
                return m_oCurrentPanelHandles;
            }
        }

        /// <summary>
        /// One panel address from the reply, made of its net id and panel id.
        /// </summary>
        public class CPanelHandle
        {
            #region member properties

            public byte NetId
            {
                get
                {
                    return m_byNetId;
                }
            }
            public byte PanelId
            {
                get
                {
                    return m_byPanelId;
                }
            }
            #endregion
            #region fields
            private byte m_byNetId      =   0;
            private byte m_byPanelId    =   0;
            #endregion

            #region constructors
            public CPanelHandle(byte byNetId, byte byPanelId)
            {
                m_byNetId   =   byNetId;
                m_byPanelId =   byPanelId;
            }
            #endregion
        }

        public CGetTopologyMsgs(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv): base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
        }

        /// <summary>
        /// iSequenceNumber is replaced with a free sequence number before sending; the payload is
        /// the connected panel, then the connected network.
        /// </summary>
        public void SendGetTopologyMsg(ref byte iSequenceNumber)
        {
            ArrayList oData = new ArrayList();
            ErrorMessages.Clear();
            oData.Clear();
            oData.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
            oData.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
            SendMessage(oData, false, iSequenceNumber);
            oData.Clear();
            oData =null;
        }
        public void SendGetTopologyMsg()
        {
            byte byDummy = 0x0;
            this.SendGetTopologyMsg( ref byDummy);
        }
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {
            bool bReturn                    = false;

            bReturn = base.ProcessREPLY(oMessageRules);
            // A reply with status STATUS_LUCA_CAN, or with any status other than STATUS_OK, is not
            // parsed and raises no callback.
            if (bReturn && oMessageRules.MessageObject.StatusType != (byte)HeaderStatus.STATUS_LUCA_CAN)// PRQA S 3415
			{
				if (oMessageRules.MessageObject.StatusType == (byte)HeaderStatus.STATUS_OK) // PRQA S 3415
				{
					m_oCurrentPanelHandles.Clear();

					CBasicHelperClass oHelperClass = new CBasicHelperClass();                    

					int iOffset = this.ReplyDataOffsetAfterLucaError(oMessageRules);

					byte byPanelId = 0;
					byte byNetId = 0;
					// Each pass reads the panel id, then the net id; for example, data bytes 3, 1,
					// 5, 1 give handles (net 1, panel 3) and (net 1, panel 5). The loop ends at
					// the message length, at an offset of int.MinValue, or when a read throws, and
					// keeps the pairs read so far.
					while (iOffset < oMessageRules.MessageObject.MessageHeader.Length && iOffset != int.MinValue)
					{
						try
						{
							iOffset = oMessageRules.GetByte(ref byPanelId, (int)iOffset);
							iOffset = oMessageRules.GetByte(ref byNetId, (int)iOffset);
							m_oCurrentPanelHandles.Add(new CPanelHandle(byNetId, byPanelId));
						}
						catch (Exception)
						{
							break;
						}
					}
						
					

					// With no pairs the callback still runs, but with UNSUCESSFULL_WITH_ERRORS and
					// a null list.
					if (m_oCurrentPanelHandles.Count > 0)
					{
						object[] oView = new object[3];
						ArrayList oModulesList = null;
						oModulesList = CreateNodes(m_oCurrentPanelHandles);
						oView[0] = MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED;
						oView[1] = null;
						oView[2] = oModulesList;
						if (this.OnSuccessDelegate != null)
						{
							OnSuccessDelegate(this, oView);
						}
					}
					else
					{
						object[] oView = new object[3];
						oView[0] = MessageProcessorCompletionStatus.UNSUCESSFULL_WITH_ERRORS;
						oView[1] = null;
						oView[2] = null;
						if (this.OnSuccessDelegate != null)// PRQA S 3415
						{
							OnSuccessDelegate(this, oView);
						}
					}
					if (!this.SilentMode)
					{
						DisplayPanelHandle(m_oCurrentPanelHandles);
						this.DeleteInfo(oMessageRules.MessageObject.MessageHeader.SequenceNumber);
					}
				}
			   
            }
            return bReturn;
        }
        
        /// <summary>
        /// Returns the data stored for bySeqNum as a list, or null if the lookup or the cast
        /// throws.
        /// </summary>
        public ArrayList GetPanelHandleList( byte bySeqNum )
        {
            try
            {
                return (ArrayList)GetInfo( bySeqNum );
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Builds a two-column table of panel id and net id as decimal text and shows it; entries
        /// that are not CPanelHandle are skipped.
        /// </summary>
        public DialogResult DisplayPanelHandle(ArrayList oPanelHandles)
        {
            DataTable oHandleListDt = new DataTable(m_oEnv.GetResource((int)ResourceIdentifiers.GetTopologyMsgsDataTableName)); // PRQA S 3804
            if (oHandleListDt == null)
            {
                return DialogResult.None;
            }

            oHandleListDt.Columns.Add(m_oEnv.GetResource((int)ResourceIdentifiers.GetTopologyMsgsPanelIDColumn));
            oHandleListDt.Columns.Add(m_oEnv.GetResource((int)ResourceIdentifiers.GetTopologyMsgsNetIDColumn));

            foreach (object obj in oPanelHandles)
            {
                if (obj is CPanelHandle)
                {
                    CPanelHandle handle = (CPanelHandle)obj;
                    oHandleListDt.Rows.Add(handle.PanelId.ToString(), handle.NetId.ToString());
                }
            }
            return m_oPanelView.ExternShowDataTable(oHandleListDt, "Following are the panels known to the connected panel");
           
        }

        /// <summary>
        /// Each handle becomes a network node holding a single panel node, whose parent is set back
        /// to that network node. The panel node takes the panel id and the network node the net id.
        /// The cast assumes the list holds only CPanelHandle entries.
        /// </summary>
        private ArrayList CreateNodes(ArrayList oPanelHandles)
        {
            ArrayList oNodesList = new ArrayList();
            
            CDefaultNode oPanelDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[MagicPanelConstants.CMagicPanelNodeNames.Panel];
            CDefaultNode oNetworkDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[MagicPanelConstants.CMagicPanelNodeNames.Network];// PRQA S 3803
            foreach (object obj in oPanelHandles)
            {
                CPanelHandle handle = (CPanelHandle)obj;
                CTreeNode oPanelNode = new CTreeNode(oPanelDefaultNode);
                CTreeNode oNetworkNode = new CTreeNode(oNetworkDefaultNode);

                oPanelNode.SetPropertyValue(this.m_oEnv.GetResource((int)ResourceIdentifiers.PanelID), handle.PanelId.ToString());
                oNetworkNode.SetPropertyValue(this.m_oEnv.GetResource((int)ResourceIdentifiers.PanelID), handle.NetId.ToString());
                

                oNetworkNode.m_oSubNodes.Add(oPanelNode);
                
                oPanelNode.m_oParent = oNetworkNode;

                oNodesList.Add(oNetworkNode);
            }

            return oNodesList;
        }

        public override string ToString()
        {
            return m_oEnv.GetResource((int)ResourceIdentifiers.GetTopologyMsgsResourceID);  
        }        
    }
}
