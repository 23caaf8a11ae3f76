/*
 * Holds the state of auto-detection for one tree node: the node itself, flags for whether
 * detection is over, whether a module passport has arrived and whether the pending message should
 * be cancelled, plus a message number and the received passport. The constructor fixes the node
 * and clears everything else, and callers then read and set the other values through plain
 * properties. Three read-only checks classify the node from its name or default node type.
 */
namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
    public class CAutoDectectionClassState
    {
        private BRATEZA.PanelConfig.Common.CTreeNode m_oNodeInQuestion;
        private bool m_bAutoDetection;
        private bool m_bModulePassportReceived;
        private bool m_bMessageToBeCancelled;

        /// <summary>
        /// A byte, so the number stays within 0 to 255 and starts at 0.
        /// </summary>
        private byte m_MessageNumber; 

        private BRATEZA.PanelConfig.TransferToolMessages.CPassport m_oPassport;

        public BRATEZA.PanelConfig.Common.CTreeNode NodeInQuestion
        {
            get { return m_oNodeInQuestion; }
        }

        public   bool IsPanel
        {
            // Matches on the node's name, while IsModule and IsLSNModule test the type of its
            // default node, so the three checks are independent of one another.
            get    { return  NodeInQuestion.GetNodeName() ==   BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.Panel; }
        }
       
        public bool    IsModule
        {
            get
            {
                if (NodeInQuestion.m_oDefaultNode.IsType(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.AllPanelModules))
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsLSNModule
        {
            get
            {
                if (NodeInQuestion.m_oDefaultNode.IsType(BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.AllLSNModules))
                {
                    return true;
                }
                return false;
            }
        }
        public bool AutoDetectionOver
        {
            get { return m_bAutoDetection; }
            set { m_bAutoDetection = value; }
        }

         public bool ModulePassportReceived
        {
            get { return m_bModulePassportReceived; }
            set { m_bModulePassportReceived = value; }
        }
        
           public bool    MessageToBeCancelled
        {
            get { return m_bMessageToBeCancelled; }
            set { m_bMessageToBeCancelled = value; }
        }

        public byte MessageNumber
        {
            get { return m_MessageNumber; }
            set { m_MessageNumber = value ; }

        }


        public BRATEZA.PanelConfig.TransferToolMessages.CPassport Passport
        {
            get { return m_oPassport; }
            set { m_oPassport = value; }

        }

        /// <summary>
        /// The node has no setter, so it is fixed for the life of this state object.
        /// </summary>
        public CAutoDectectionClassState(BRATEZA.PanelConfig.Common.CTreeNode oTreeNode)
        {
            m_oNodeInQuestion = oTreeNode;
            m_bModulePassportReceived = false;
            m_bAutoDetection = false;
            m_bMessageToBeCancelled = false;
            m_MessageNumber = 0;
            m_oPassport = null;
           
        }

    }
}
