/*
 * Sets an activation node's command from the type of the area node that the helper finds for it,
 * each time such a node is added or copied. SetActivation reads the area's type and writes the
 * walk-test, blocked or bypass command; any other area type leaves the command unchanged. The
 * display name of the linked tree node is then refreshed.
 */
using System;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CAllActivationAdminDependency : CNodeDependency
    {

        //================================ constructor ===========================

        public CAllActivationAdminDependency(CEnvironmentClass Env)
            : base(Env)
        {
        }

        //============================================================================
        // methods
        //============================================================================
        public void SetActivation(CTreeNode oNodeInQuestion)
        {
            CMagicPanelSpecificHelperClass oHelperClass = new CMagicPanelSpecificHelperClass();
            CTreeNode oFind = oHelperClass.SetSelectedTreeNode(oNodeInQuestion, CMagicPanelNodeNames.Area, true);
            // Without an area node, nothing is changed.
            if (oFind != null)
            {
                string sValue = oHelperClass.GetSaveValue(m_oEnv.GetResource(20010), oFind);
                if (sValue == CAllSiTypes.MP_SI_WT_GROUP)
                {
                    oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20091),COtherEnums.MP_CMD_WALKTEST);
                }
                else if (sValue == CAllSiTypes.MP_SI_BLOCK_GROUP)
                {
                    oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20091), COtherEnums.MP_CMD_BLOCKED);
                }
                else if (sValue == CAllSiTypes.MP_SI_BYPASS_GROUP)
                {
                    oNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(20091), COtherEnums.MP_CMD_BYPASS);
                }
                // A failure while refreshing the display name is ignored, because the command
                // value is already set.
                try
                {
                    if (oNodeInQuestion.LinkedTreeNode != null)
                    {
                        UpdateDisplayNameOfNode(oNodeInQuestion, oNodeInQuestion.LinkedTreeNode);

                    }
                }
                catch (Exception)
                {
                }
            }
        }


        public override bool OnCopy(CTreeNode oCopiedNode, TreeNode oCopiedTreeNode)
        {
            // The copied node's command is set before the base copy handling runs.
            SetActivation(oCopiedNode);
            return base.OnCopy(oCopiedNode, oCopiedTreeNode);
        }

        public override bool OnAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            bool bReturnValue = base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
            // Only nodes that the base addition accepted get their command set.
            if (bReturnValue)
            {
                SetActivation(oNewAddedNode);
            }

            return bReturnValue;
        }
    }
}
