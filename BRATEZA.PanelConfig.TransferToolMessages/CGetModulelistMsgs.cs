/*
 * Asks the connected panel for its module list and turns the reply into tree nodes.
 * SendGetModulelistMsg records the panel node and sends the connected panel and network.
 * ProcessREPLY handles a STATUS_OK reply: ProcessModuleList reads the module records, CreateNode
 * builds a node for each record whose on-board flag is 0, and OnSuccessDelegate then receives the
 * status, panel node, module list and errors. Outside silent mode the found modules are shown in a
 * table, and OK replaces the panel's module nodes through AddNodes. m_oNodeInQuestion and
 * m_oModulesList link a send to its reply, so the send must come before the reply is processed.
 */
using System;
using System.Collections;
using System.Collections.Generic; // PRQA S 3070
using System.Data;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    public class CGetModulelistMsgs : CSilentModeMsgProcessor
    {
        #region private variables

        /// <summary>
        /// Number of bytes in one module record of the reply: a slot byte, the type, the CAN id and
        /// the on-board flag byte.
        /// </summary>
        private readonly byte MODULE_INFO_LENGTH = 10;

        private enum ModuleInfoOffsets: byte
        {
            ModuleNumber    = 0,
            ModuleType      = 4,
            CANID           = 8,
            OnBoardFlag     = 9,
        }

        /// <summary>
        /// Nodes built from the last reply. The list is cleared on each send and at the start of
        /// parsing, filled by CreateNode, and passed to the success callback, the display and
        /// AddNodes.
        /// </summary>
        private ArrayList m_oModulesList = null;
        #endregion


        public DataTable ErrorDataTable
        {
            get
            {
                return m_oErrorDataTable;
            }
        }


        #region protected fields
        /// <summary>
        /// One row per node AddNodes could not place, holding slot number, display name and reason;
        /// the rows are shown to the user outside silent mode.
        /// </summary>
        protected DataTable m_oErrorDataTable   = null;

        #endregion

        #region constructors
        public CGetModulelistMsgs(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv): base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
            m_oModulesList   = new ArrayList();
            m_oErrorDataTable = new DataTable();
            m_oErrorDataTable.Columns.Add("Slot Number");
            m_oErrorDataTable.Columns.Add("Module Name");
            m_oErrorDataTable.Columns.Add("Reason");
        }        
        #endregion


        #region public functions
        /// <summary>
        /// Stores oPanelReference so CreateNode can attach the module nodes to it when the reply
        /// arrives, and clears errors and modules left from an earlier request. iSequenceNumber is
        /// overwritten with a free sequence number; that number later identifies the reply's stored
        /// data for GetModuleList, DisplayModules and DeleteInfo.
        /// </summary>
        public void SendGetModulelistMsg(CTreeNode oPanelReference, ref byte iSequenceNumber)
        {
            ArrayList oData = new ArrayList();

            m_oNodeInQuestion = oPanelReference;   
            ErrorMessages.Clear();
            m_oModulesList.Clear();
            oData.Clear();
            // Payload order is connected panel first, then connected network.
            oData.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedPanel);
            oData.Add(m_oConnectionTypeProcessor.CommunicationHandler.ConnectedNetwork);
            m_oConnectionTypeProcessor.GetFreeSequenceNumber(ref iSequenceNumber);
            SendMessage(oData, false, iSequenceNumber);
            oData.Clear();
            oData =null;   
            
        }
        /// <summary>
        /// Sends with no panel node and drops the sequence number chosen for the request.
        /// </summary>
        public void SendGetModulelistMsg()
        {
            byte byDummy = 0x0;
            this.SendGetModulelistMsg((CTreeNode)null, ref byDummy);
        }


        #endregion

        #region protected virtual functions
        /// <summary>
        /// The reply is handled only when the base processing succeeds and the header status is
        /// STATUS_OK; any other reply returns the base result and raises no callback. The view
        /// passed to OnSuccessDelegate holds, in order, the completion status, the panel node, the
        /// module list and the error messages, with null in the last slot when there are no errors.
        /// </summary>
        protected override bool ProcessREPLY(CMessageRules oMessageRules)
        {            
            bool bReturn = false;

            bReturn = base.ProcessREPLY(oMessageRules);
            if (bReturn && oMessageRules.MessageObject.StatusType == (byte)HeaderStatus.STATUS_OK)
            {
                object[] oView = new object[4];
                
                if (!ProcessModuleList(oMessageRules))
                {
                    bReturn              = false;
                    m_eCompletetionStatus = MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED_WITH_WARNING;
                }
                else
                {
                    m_eCompletetionStatus = MessageProcessorCompletionStatus.SUCCESSFULLY_COMPLETED;
                }

                oView[0] = m_eCompletetionStatus;
                oView[1] = m_oNodeInQuestion;

                oView[2] = m_oModulesList;
                if (m_oErrorMessages.Count > 0)
                {
                    oView[3] = m_oErrorMessages;
                }
                else
                {
                    oView[3] = null;
                }

                if (this.OnSuccessDelegate != null)
                {
                    this.OnSuccessDelegate(this, oView);
                }

                // Cleared once the reply has been reported, which ends the link between this
                // request and its panel node.
                m_oNodeInQuestion = null;
            }
            return bReturn;
        }
        #endregion

        #region private functions
        private bool ProcessModuleList(CMessageRules oMessageRules)
        {
            int iOffset         = this.ReplyDataOffsetAfterLucaError(oMessageRules);
            int UserDataLength  = oMessageRules.MessageObject.MessageHeader.Length - iOffset;
            byte iSlotNumber    = 0;
            uint iType          = 0x0 ;
            uint iCANId         = 0x0;
            byte iOnBoardFlag   = 0x0;
            int leftOverBytes =  UserDataLength % MODULE_INFO_LENGTH;
            int iModuleCount = UserDataLength / MODULE_INFO_LENGTH;

            m_oModulesList.Clear();
            // Reads records until the offset reaches the message length, or until a read leaves it
            // at int.MinValue or -10. Each pass reads the slot, type, CAN id and on-board flag in
            // that order, so the reply must carry the fields in this order.
            while (iOffset < oMessageRules.MessageObject.MessageHeader.Length && iOffset != int.MinValue && iOffset != -10)
            {
                iOffset = oMessageRules.GetByte(ref iSlotNumber, iOffset);
                iOffset = (int)oMessageRules.GetUnSignedLong(ref iType, iOffset);
                iOffset = oMessageRules.GetUnSignedLong(ref iCANId, iOffset);
                iOffset = oMessageRules.GetByte(ref iOnBoardFlag, iOffset);
               
                // Records whose on-board flag is not 0 are skipped. A failed CreateNode adds an
                // error text naming the type, but the loop goes on with the next record.
                if (iOnBoardFlag == 0)
                {

                    if(!CreateNode(iSlotNumber, iType, iCANId))
                    {
                        //Could not create node
                        m_oErrorMessages.Add("Could not create module node with type " + iType.ToString());
                    }
                }
                
            }
            int count = m_oModulesList.Count;

            
            // In silent mode the nodes are only reported through the callback. Otherwise the user
            // sees them: OK replaces the panel's modules in the tree, while Cancel or an empty
            // list leaves the tree unchanged, because DisplayModules then returns a result other
            // than OK.
            if (!SilentMode)
            {
                DialogResult oResult  = DisplayModules(m_oModulesList);
                if (oResult == DialogResult.OK)
                {
                    this.AddNodes(m_oModulesList, oMessageRules.MessageObject.MessageHeader.SequenceNumber);
                }
            }

            return true;
        }

        /// <summary>
        /// Looks up the node name for the type in the module-type list, then the default node of
        /// that name in the environment, and copies it into a new node. The slot number and CAN id
        /// are set as decimal text, and the node goes into m_oModulesList and under
        /// m_oNodeInQuestion. An unknown type, a name missing from the default-node table, or any
        /// exception returns false.
        /// </summary>
        private bool CreateNode(byte bySlotNumber, uint iType, uint iCANId)
        {
            try
            {
                CModuleTypes module = CModuleTypes.GetModuleList();

                
                    string Name = module.GetModuleNodeName((int)iType);
                    

                    if (Name != null && m_oEnv.m_oDefaultNodesTable[Name] != null)
                    {
                        CDefaultNode oDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[Name];

                        CTreeNode oModuleNode = new CTreeNode(oDefaultNode);

                        oModuleNode.SetPropertyValue(this.m_oEnv.GetResource((int)ResourceIdentifiers.SlotNumber), bySlotNumber.ToString());
                        oModuleNode.SetPropertyValue(this.m_oEnv.GetResource((int)ResourceIdentifiers.CanID), iCANId.ToString());

                        m_oModulesList.Add(oModuleNode);                        

                        oModuleNode.m_oParent = m_oNodeInQuestion;

                        m_oNodeInQuestion.AddNode(oModuleNode);

                        return true;
                    }
                    else
                    {
                        return false;
                    }
            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Rebuilds the module part of the connected panel's tree from oModulelist. It removes
        /// every existing module node, then adds each node for which CAddition reports room and
        /// records the rest in m_oErrorDataTable. It returns true whenever it completes.
        /// </summary>
        public bool AddNodes(ArrayList oModulelist, byte bySequm)
        {
            DeleteAllModules();

            CTreeNode oTopologyRoot            = this.m_oConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo;
            CDependencyManager  oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            CAddition  oAddition               = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

            // Both dependency switches are saved, then set so the dependency manager leaves out
            // auto-increment and node-addition handling while these nodes are added. They are
            // restored at the end; without the restore that handling would stay off for later
            // edits.
            bool bIncrementalDeDependencyFlag   = oDependencyManager.m_bLeaveOutAutoIncrDependency;
            bool bAdditionDependencyFlag        = oDependencyManager.m_bLeaveOutNodeAdditionDependency;

            //Deactivating dependency manager
            oDependencyManager.m_bLeaveOutAutoIncrDependency     =true;
            oDependencyManager.m_bLeaveOutNodeAdditionDependency = true;
        
            int iAvailable;
            int iRepeatCount;


            foreach (CTreeNode oNode in oModulelist)
            {
                
                    // A result above 0 lets the node be added; otherwise the node is recorded with
                    // the capacity reason.
                    iAvailable = oAddition.GetAvailable (oTopologyRoot, oNode.m_oDefaultNode, null, null, null);
                    if ( iAvailable > 0 )
                    {
                        iRepeatCount = 1 ;

                        oNode.m_oParent =  oTopologyRoot;
                        // The node is parented to the panel before AdjustInsertPosition runs, and
                        // the repeat count that method returns is what ExternAddNode receives.
                        iRepeatCount = oAddition.AdjustInsertPosition (iRepeatCount, true, oTopologyRoot, oNode, true, DragDropEffects.None);       
                        this.m_oConnectionTypeProcessor.GenericFrmPanelView.ExternAddNode ( oTopologyRoot, oNode, iRepeatCount);
                    }
                    else
                    {
                        m_oErrorDataTable.Rows.Add(oNode.GetPropertyValue(m_oEnv.GetResource((int)ResourceIdentifiers.SlotNumber)),oNode.m_sDisplayName, "Can not add this node max capacity reached");
                    }                        
            }//foreach

            // Errors are shown only outside silent mode, and only then is the stored data for
            // bySequm deleted.
            if (m_oErrorDataTable.Rows.Count > 0 && !SilentMode)
            {
                
                this.m_oConnectionTypeProcessor.GenericFrmPanelView.ExternShowDataTable(m_oErrorDataTable, "Following nodes could not be added");
                
                this.DeleteInfo(bySequm);
            }

            //Restoring dependency manager status
            oDependencyManager.m_bLeaveOutAutoIncrDependency      = bIncrementalDeDependencyFlag;
            oDependencyManager.m_bLeaveOutNodeAdditionDependency  = bAdditionDependencyFlag;
            return true;            
        }

        /// <summary>
        /// Removes every direct sub-node of the connected panel whose default node is one of the
        /// panel module types; all other sub-nodes stay.
        /// </summary>
        private void DeleteAllModules()
        { 
            CTreeNode oPanelConnectedTo = this.m_oConnectionTypeProcessor.CommunicationHandler.PanelConnectedTo;
            CTreeNode oSubNode = null;


            if (oPanelConnectedTo.m_oSubNodes != null)
            {
                for (int iIndex = 0; iIndex < oPanelConnectedTo.m_oSubNodes.Count; iIndex++)
                {
                    if (((CTreeNode)oPanelConnectedTo.m_oSubNodes[iIndex]).m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
                    {
                        oSubNode = (CTreeNode)oPanelConnectedTo.m_oSubNodes[iIndex];
                        this.m_oConnectionTypeProcessor.GenericFrmPanelView.ExternDeleteNode(oSubNode);
                        // If the deletion removes the entry from m_oSubNodes, the next node moves
                        // into this index, and stepping back makes sure that node is still
                        // checked.
                        iIndex--;
                    }
                }
            }
        }
         /// <summary>
         /// Fetches the list stored for bySeqNumber and has CAddition add each node's sub-nodes
         /// before returning it. A missing entry, a stored value of the wrong type, or any other
         /// exception returns null.
         /// </summary>
         public ArrayList GetModuleList( byte bySeqNumber)
         {
             try
             {
                ArrayList oModuleList = (ArrayList)this.GetInfo(bySeqNumber);

                CAddition oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);

                foreach (CTreeNode node in oModuleList)
                {
                   
                    oAddition.AddSubNodes(node, null);
                }
                return oModuleList;// PRQA S 2880
             }
             catch (Exception)
             {
                 return null;
             }
         }
         /// <summary>
         /// The rows are taken from the given list. Returns null if it is null or empty.
         /// </summary>
         public DataTable GetDisplayDataTable(ArrayList oModuleList)
         {
             if (oModuleList != null && oModuleList.Count > 0)
             {
                 DataTable oModulesOnWhichSoftwareNeeds = new DataTable("Modules Found");

                 oModulesOnWhichSoftwareNeeds.Columns.Add("Slot Number");
                 oModulesOnWhichSoftwareNeeds.Columns.Add("Module Name");

                 foreach (CTreeNode t in oModuleList)
                 {
                     oModulesOnWhichSoftwareNeeds.Rows.Add(t.GetPropertyValue(m_oEnv.GetResource((int)ResourceIdentifiers.SlotNumber)), t.m_sDisplayName);
                 }
                 return oModulesOnWhichSoftwareNeeds;
             }
             else
             {
                 return null;
             }
             
         }
         /// <summary>
         /// Shows the modules with an OK/Cancel prompt; a null or empty list shows nothing and
         /// returns DialogResult.None.
         /// </summary>
         public DialogResult DisplayModules(ArrayList oModulesList)
         {
                DataTable oToBeDisplayedDataTable = null;
                oToBeDisplayedDataTable = this.GetDisplayDataTable(oModulesList);
                DialogResult oResult = DialogResult.None;
                if (oToBeDisplayedDataTable != null && oToBeDisplayedDataTable.Rows.Count > 0)
                {
                    oResult = this.m_oConnectionTypeProcessor.GenericFrmPanelView.ExternShowDataTable(oToBeDisplayedDataTable, "Click on 'OK'to update the treeview or 'Cancel' to retain the configuration");
                }
                return oResult;
         }

         /// <summary>
         /// A null list from GetModuleList makes GetDisplayDataTable return null, which the
         /// null check below handles.
         /// </summary>
         public DialogResult DisplayModules(byte bySeqNum)
         {
             ArrayList ModuleList = this.GetModuleList(bySeqNum);
             DataTable dt = this.GetDisplayDataTable(ModuleList);
             if (dt == null)
             {
                 return DialogResult.None;
             }
             DialogResult oResult = DialogResult.None;
             if (dt != null && dt.Rows.Count > 0)
             {
                 dt.DisplayExpression = "Click on 'OK'to update the treeview and 'Cancel' to retain the configuration";
                 oResult = this.m_oConnectionTypeProcessor.GenericFrmPanelView.ExternShowDataTable(dt, "Click on 'OK'to update the treeview or 'Cancel' to retain the configuration");
             }
             return oResult;
         }
        #endregion
		
		#region overridden methods
        public override string ToString()
        {
            return m_oEnv.GetResource((int)ResourceIdentifiers.GetModulelistMsgsResourceID);  
        }        
        #endregion
    }
}
