/*
 * Governs a days-activity node. Deletion is allowed only when its parent holds more than one
 * Activity node. The consistency check reports an error when the channel or program ID is "0" or
 * empty. When the channel property equals "20", the node is shown with a fixed display name built
 * from its default name.
 */
using System.Collections;
using BRATEZA.PanelConfig.Common;
using ConsistencyCheck = BRATEZA.PanelConfig.Common.ConsistencyCheck;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CDaysActivityDependency : CNodeDependency
    {
        private CMagicPanelSpecificHelperClass m_oHelperClass;
        /// <summary>
        /// The channel and program property names are resolved once from resources in the
        /// constructor and reused by the consistency check.
        /// </summary>
        private string m_sChannel;
        private string m_sProgram;
        private string m_sConsistencyCheckError;


        public CDaysActivityDependency(CEnvironmentClass Env)
            : base(Env)
        {
            m_oHelperClass = new CMagicPanelSpecificHelperClass();
            m_sChannel = m_oEnv.GetResource(69712);
            m_sProgram = m_oEnv.GetResource(69713);
            m_sConsistencyCheckError = m_oEnv.GetResource(93620);
        }

        /// <summary>
        /// Always returns true, so the delete path asks DeletionPossible instead of a generic
        /// check.
        /// </summary>
        public override bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            return true;
        }

        public override bool DeletionPossible(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // this function is called by delete function. iff this returns true, the deletion will go ahead
            // else the deletion will stop.

            bool bRetVal = false;

            // get parent
            CTreeNode oParent = oCurrentNode.m_oParent;
            ArrayList oArrList = new ArrayList();

            // get allactivity chidren
            oArrList.Clear();
            // Gathers every Activity node found from the parent. For example, a parent with a
            // count of 1 returns false, which blocks the delete; a count of 2 or more allows it.
            m_oHelperClass.GetAllOfSpecificName(oArrList, oParent, CMagicPanelNodeNames.Activity, true);

            if (oArrList.Count > 1)
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        public override bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, 
                                                                ref string sGroupNodesOn, 
                                                                ref string sGroupType,
                                                                ref string sScope)
        {
            // Every node is checked on its own, and the grouping and scope ref parameters are left
            // unchanged.
            return true;
        }

        public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired
                                                                , CTreeNode oCTreeNodeObject
                                                                , ArrayList oGroupedNodes
                                                                , string sNodesGroupedOn
                                                                , string sGroupType
                                                                , ArrayList oConsistencyCheckResults
                                                                , ProgressBar oProgressBar)
        {
            CConsistencyCheckResult oCurrentConsistencyCheckResult = new CConsistencyCheckResult(oCTreeNodeObject, this);

            // check that channel id/program id should not be blank
            if (oCTreeNodeObject.IsEqualTo(m_sChannel, "0", true) ||
            oCTreeNodeObject.IsEqualTo(m_sChannel, "", true) ||
            oCTreeNodeObject.IsEqualTo(m_sProgram, "0", true) ||
            oCTreeNodeObject.IsEqualTo(m_sProgram, "", true))
            {
                // One combined, non-fixable error covers all four cases: channel "0", channel
                // empty, program "0" and program empty.
                oCurrentConsistencyCheckResult.AddError(ConsistencyCheck.AutoCorrectionType.NotFixable, ConsistencyCheck.Result.Error,
                                                        ConsistencyCheck.AutoCorrection.AutoCorrectionNotPossible, m_sConsistencyCheckError, oCTreeNodeObject);
            }

            // Results go into the shared list only when it exists and errors were found. The
            // result is returned either way.
            if (oCurrentConsistencyCheckResult.ErrorsDefined && oConsistencyCheckResults != null)
            {
                oConsistencyCheckResults.Add(oCurrentConsistencyCheckResult);
            }

            return oCurrentConsistencyCheckResult;
        }

        public override bool OnAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            // when a day activity node is added, its display name has to be updated
            m_bNoNeedToUpdateDisplayNameOfNode = false;

            // The no-update flag is cleared before the base handler runs, so the new node's
            // display name is not skipped.
            return base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
        }


        public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            // Resource 69712 is the same channel property held in m_sChannel.
            if (oCurrentNode.IsEqualTo(m_oEnv.GetResource(69712), "20", true))
            {
                // The dialog caption follows the new display name.
                oCurrentNode.m_sDisplayName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName + " - " + m_oEnv.GetResource(89607);
                oCurrentNode.m_sDialogCaption = oCurrentNode.m_sDisplayName;

                // The tree text is written only when it differs from the display name.
                if (oCurrentNode.LinkedTreeNode != null && oCurrentNode.LinkedTreeNode.Text != oCurrentNode.m_sDisplayName)
                {
                    oCurrentNode.LinkedTreeNode.Text = oCurrentNode.m_sDisplayName;
                }
            }
            else
            {
                base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
            }

            // Returns true in both branches, whatever the base method reported.
            return true;
        }
    }
}
