using System;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// This class provides a default implementation for deletion operations.
    /// Subclasses that derive from this class are used to handle deletion operations
    /// </summary>
    public class CDeletion
    {

        protected CEnvironmentClass m_oEnv;
        private CDependencyManager m_oDependencyManager;
        private CDisplayMessages m_oDisplayMessages;
        private CGenericFrmPanelView m_oPanelView;

        #region Properties

        public CDependencyManager DependencyManager
        {
            get
            {
                if (m_oDependencyManager == null)
                {
                    // Looked up lazily from the environment on first use and cached afterwards.
                    m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);

                }
                return m_oDependencyManager;
            }
        }

        public CDisplayMessages DisplayMessages
        {
            get
            {
                if (m_oDisplayMessages == null)
                {
                    m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
                }

                return m_oDisplayMessages;
            }

        }

        public CGenericFrmPanelView PanelView
        {
            get
            {
                if (m_oPanelView == null)
                {
                    m_oPanelView = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
                }
                return m_oPanelView;
            }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oEnv">Environment object</param>
        public CDeletion(CEnvironmentClass oEnv)
        {
            m_oEnv = oEnv;
            m_oDependencyManager = null;
            m_oDisplayMessages = null;
            // The new object registers itself in the environment under the deletion key, so each
            // construction replaces the registered instance.
            m_oEnv.AttachObject(CEnvironmentClassKeys.DeletionObject, this);
        }

        /// <summary>
        /// This method determines if a node is deletable or not
        /// </summary>
        /// <param name="oCurrentNode">CTreeNode type object referring the current tree node</param>
        /// <param name="oCurrentTreeNode">TreeNode type object referring the current tree view item</param>
        /// <returns>True or False depending upon whether the node specified is deletable</returns>
        public virtual bool IsDeletable(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
        {
            // When dependency rules override deletion checking for this node, their verdict
            // replaces the defaults lookup entirely.
            if (DependencyManager.IsDeletionCheckingOverridden(oCurrentNode, oCurrentTreeNode))
                return DependencyManager.DeletionPossible(oCurrentNode, oCurrentTreeNode);
            else
                return IsDeletable(oCurrentNode.GetNodeName());
        }

        /// <summary>
        /// This method determines if the node specified is deletable or not
        /// </summary>
        /// <param name="sNodeName">Node name string</param>
        /// <returns>True or False depending upon whether the node specified is Deletable</returns>
        public virtual bool IsDeletable(string sNodeName)
        {
            try
            {
                String l_sPropertyValue;
                // A name absent from the defaults table yields null, and the node is then treated
                // as not deletable.
                CDefaultNode l_oDefNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[sNodeName];

                if (l_oDefNode != null)
                {
                    l_sPropertyValue = l_oDefNode.GetProperty(DefaultProperties.ppDeletable);
                    // Only an exact match with the YES value allows deletion; any other value,
                    // including a missing property, refuses it.
                    if (l_sPropertyValue == DefaultPropertyValues.YES)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;

            }
            catch (Exception)
            {
                // Any failure while reading the defaults, such as a cast error, counts as not
                // deletable rather than being reported.
                return false;
            }
        }

        /// <summary>
        /// This method deletes the node specified
        /// </summary>
        /// <param name="oNodeToBeDeleted">CTreeNode type referring the node to be deleted</param>
        /// <returns>True or False depending upon whether deletion is possible or not</returns>
        public virtual bool DeleteNode(CTreeNode oNodeToBeDeleted, System.Windows.Forms.TreeNode oTreeNodeToBeDeleted)
        {
            try
            {
                // The two-argument IsDeletable overload is used here, so dependency rules that
                // override deletion checking are consulted on this path as well.
                if (IsDeletable(oNodeToBeDeleted, oTreeNodeToBeDeleted))
                {
                    int l_iDeleted = 0;
                    CTreeNode l_oParentNodeToBeDeleted = oNodeToBeDeleted.m_oParent;
                    // A node without a parent is never deleted, so the tree root cannot be removed
                    // this way.
                    if (l_oParentNodeToBeDeleted != null)
                    {
                        System.Windows.Forms.TreeNode l_oParentMenuItem = l_oParentNodeToBeDeleted.LinkedTreeNode;

                        if (oTreeNodeToBeDeleted != null)
                        {
                            // The view item is freed before the model node is removed, so it is
                            // released even when the parent's DeleteNode then returns -1 and the
                            // method reports failure.
                            PanelView.FreeNode(oTreeNodeToBeDeleted);

                        }

                        l_iDeleted = l_oParentNodeToBeDeleted.DeleteNode(oNodeToBeDeleted);
                        // A result of -1 from the parent's DeleteNode means nothing was removed;
                        // the node count and the changed flag are then left untouched.
                        if (l_iDeleted != -1)
                        {

                            if (l_oParentMenuItem != null)
                            {
                                if (oTreeNodeToBeDeleted != null)
                                {
                                    // The view item is removed only if it is still a child of the
                                    // parent's linked tree item, so a missing or already detached
                                    // item causes no error.
                                    if (l_oParentMenuItem.Nodes.Contains(oTreeNodeToBeDeleted))
                                    {
                                        // Mono leaves the selection on a child of a removed item,
                                        // and hands a selected removed item's selection to its
                                        // first child when a click on a label has blocked the
                                        // collapse. Their data is already gone, so the selection
                                        // moves on first: to the next item, else the previous
                                        // one, else the parent.
                                        TreeView oTreeView = oTreeNodeToBeDeleted.TreeView;
                                        for (TreeNode oSelected = (oTreeView != null) ? oTreeView.SelectedNode : null; oSelected != null; oSelected = oSelected.Parent)
                                        {
                                            if (oSelected == oTreeNodeToBeDeleted)
                                            {
                                                TreeNode oOnwards = (oSelected.NextNode != null) ? oSelected.NextNode : oSelected.PrevNode;
                                                oTreeView.SelectedNode = (oOnwards != null) ? oOnwards : l_oParentMenuItem;
                                                break;
                                            }
                                        }
                                        l_oParentMenuItem.Nodes.Remove(oTreeNodeToBeDeleted);
                                    }
                                }
                            }

                            // l_iDeleted is the count returned by the parent's DeleteNode, so the
                            // total drops by that count, for example 40 nodes minus 3 removed
                            // leaves 37.
                            m_oEnv.m_iNoOfNodes = m_oEnv.m_iNoOfNodes - l_iDeleted;
                            // Marks the configuration as changed so the removal is known to need
                            // saving.
                            m_oEnv.m_bConfigFileChanged = true;
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception l_oException)
            {
                // Errors are shown to the user and reported as a failed deletion instead of being
                // passed to the caller.
                DisplayMessages.DisplayExceptionMessage(l_oException);
                return false;
            }
        }

        /// <summary>
        /// Performs the same removal as DeleteNode but skips the deletable check, so any node with
        /// a parent can be removed.
        /// </summary>
        public virtual bool ForcedDeleteNode(CTreeNode oNodeToBeDeleted, System.Windows.Forms.TreeNode oTreeNodeToBeDeleted)
        {
            try
            {
                int l_iDeleted = 0;
                CTreeNode l_oParentNodeToBeDeleted = oNodeToBeDeleted.m_oParent;
                if (l_oParentNodeToBeDeleted != null)
                {
                    System.Windows.Forms.TreeNode l_oParentMenuItem = l_oParentNodeToBeDeleted.LinkedTreeNode;

                    if (oTreeNodeToBeDeleted != null)
                    {
                        PanelView.FreeNode(oTreeNodeToBeDeleted);

                    }

                    l_iDeleted = l_oParentNodeToBeDeleted.DeleteNode(oNodeToBeDeleted);
                    if (l_iDeleted != -1)
                    {

                        if (l_oParentMenuItem != null)
                        {
                            if (oTreeNodeToBeDeleted != null)
                            {
                                if (l_oParentMenuItem.Nodes.Contains(oTreeNodeToBeDeleted))
                                {
                                    l_oParentMenuItem.Nodes.Remove(oTreeNodeToBeDeleted);
                                }
                            }
                        }

                        m_oEnv.m_iNoOfNodes = m_oEnv.m_iNoOfNodes - l_iDeleted;
                        m_oEnv.m_bConfigFileChanged = true;
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;

            }
            catch (Exception l_oException)
            {
                DisplayMessages.DisplayExceptionMessage(l_oException);
                return false;
            }
        }
        /// <summary>
        /// Disposes the Environment object
        /// </summary>
        public virtual void Dispose()
        {
            // After this call the lazily looked-up properties fail on first use, because the
            // environment reference is gone.
            m_oEnv = null;
        }
    }
}
