using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Dependency handler for schedule programs: clears activity references to a deleted program,
    /// appends the program's times to its tree label and blocks deletion of read-only programs.
    /// </summary>
    public class CProgramDependency : CGenericPanelModulesDependency
    {
        public CProgramDependency(CEnvironmentClass Env)
            : base(Env)
        {
        }

        /// <summary>
        /// The base deletion runs first and its result is what gets returned; the activity cleanup
        /// below runs whatever that result is.
        /// </summary>
        public override bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            bool bNoException = false;

            bNoException = base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
            CTreeNode oCurrentProgram = null;
            CTreeNode oActivity = null;
            ArrayList oArrayList = new ArrayList(); ;


            // The same program-id resource key is used here as the property to clear and in
            // CDaysActivityDependency as the program field that must not be "0" or blank.
            string sChildProgramIndonID = m_oEnv.GetResource(69713);
            string sProgramNodeType = m_oEnv.GetResource(69652);
            
            //get program type of note to be deleted
            string sChildProgramType = oNodeToBeDeleted.GetPropertyValue(sProgramNodeType);
            

            // Get scheduler node
            oCurrentProgram = m_oSpecificHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, CMagicPanelNodeNames.Scheduler , true);


            oArrayList.Clear();
            // Every activity under the scheduler is collected, not only those pointing at the
            // deleted program, because each one gets its label refreshed.
            m_oSpecificHelperClass.GetAllOfSpecificName(oArrayList, oCurrentProgram, CMagicPanelNodeNames.Activity, true);

            foreach (Object child in oArrayList)
            {
                oActivity = (CTreeNode)child;

                // An activity is matched when its program id equals the deleted program's type
                // value, so programs are referenced by type rather than by node.
                if (oActivity.IsEqualTo(sChildProgramIndonID, sChildProgramType, true))
                {
                    // Resetting to "0" leaves the activity in the state the days-activity
                    // consistency check reports as an error, so the user is asked to pick a new
                    // program.
                    oActivity.SetPropertyValue(sChildProgramIndonID, "0");
                }

                // Called for every activity, changed or not, so labels stay in step with the
                // program that was removed.
                m_oDependencyManager.UpdateDisplayNameOfNode(oActivity, oActivity.LinkedTreeNode);
            }

            return bNoException;
        }

        public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            bool bRetVal = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

            // Without a linked tree node there is no label to extend, so only the base result is
            // returned.
            if (oCurrentTreeNode == null)
                return bRetVal;
            
            ArrayList arrList = new ArrayList();
            CTreeNode oCurrSubTimeNode;
            bool bFirstItem = true;

            // Get all sub-Times
            m_oSpecificHelperClass.GetAllOfSpecificName(arrList, oCurrentNode, CMagicPanelNodeNames.Time, false);

            // Now Gather all the children with the same name.

            foreach (object oCurr in arrList)
            {
                oCurrSubTimeNode = (CTreeNode)oCurr;

                // The first time joins with " - " and later ones with ", ", e.g. a base label
                // "Program" with times "08:00" and "17:00" becomes "Program - 08:00, 17:00".
                if (bFirstItem)
                {
                    // This appends to the text the base call just produced; calling it without a
                    // base reset first would repeat the times.
                    oCurrentTreeNode.Text = oCurrentTreeNode.Text + " - " + oCurrSubTimeNode.LinkedTreeNode.Text;
                    bFirstItem = false;
                }
                else
                {
                    oCurrentTreeNode.Text = oCurrentTreeNode.Text + ", " + oCurrSubTimeNode.LinkedTreeNode.Text;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// this function is being called after a program has been loaded successfully from a config node, this happens
        /// for config changes during a cms server mode or a panelview cms mode
        /// here we will updated the display name of a program
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <returns></returns>
        public override bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
        {
            bool bRetVal = base.OnLoadFromSavedFile(oCurrentNode);

            // update the display name of a program
            UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);

            return bRetVal;
        }

        /// <summary>
        /// this function is called after a child node has been deleted from a parent. we use it to update 
        /// the display name of a program
        /// </summary>
        /// <param name="oParentCTreeNode"></param>
        /// <returns></returns>
        public override bool OnAfterDeletion(CTreeNode oParentCTreeNode)
        {
            bool bRetVal = base.OnAfterDeletion(oParentCTreeNode);

            // update the display name of the parent node i.e. program, after a child node has been deleted from it
            m_oDependencyManager.UpdateDisplayNameOfNode(oParentCTreeNode, oParentCTreeNode.LinkedTreeNode);

            return bRetVal; 
        }

        /// <summary>
        /// If this is a read only program, don;t allow user to delete it, on other nodes, the deletion check will be done
        /// via dependency manager
        /// </summary>
        /// <param name="oCurrentNode"></param>
        /// <param name="oCurrentTreeNode"></param>
        /// <returns></returns>
        public override bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            return IsProgramReadOnly(oCurrentNode);
        }


        /// <summary>
        /// Program type 20 counts as read-only, and IsDeletionCheckingOverridden returns this
        /// value, so only that type takes over the deletion check.
        /// </summary>
        public bool IsProgramReadOnly(CTreeNode oCurrentNode)
        {
            int iPogramType = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(69652)));

            if (iPogramType == 20)
            {
                //we can not delete it
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
