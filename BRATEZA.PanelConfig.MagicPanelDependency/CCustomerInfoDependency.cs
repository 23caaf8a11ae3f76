/*
 * Checks a customer-information node and keeps it in step with CMS data. The consistency check
 * looks for transfer nodes under the node's parent and warns if the transfer-select property is
 * blank while such a transfer exists. CMS customer data is applied at most once per instance,
 * through LoadCMSData. LoadCMSData runs before the double-click dialog opens and after a saved
 * file is loaded.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using ConsistencyCheck = BRATEZA.PanelConfig.Common.ConsistencyCheck;
using System.Collections;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.CMSIntegration;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CCustomerInfoDependency : CNodeDependency
    {
        /// <summary>
        /// Becomes true only after CMS customer data has actually been applied, so later calls to
        /// LoadCMSData do nothing.
        /// </summary>
        private bool m_bCustomerInfoUpdatedFromCMS;

        public bool CustomerInfoUpdatedFromCMS
        {
            get { return m_bCustomerInfoUpdatedFromCMS; }
        }

        public CCustomerInfoDependency(CEnvironmentClass Env)
            : base(Env)
        {
            m_bCustomerInfoUpdatedFromCMS = false;
        }

        /// <summary>
        /// this function executes consistency check
        /// </summary>
        /// <param name="bPerNodeConsistencyCheckRequired"></param>
        /// <param name="oCTreeNodeObject"></param>
        /// <param name="oGroupedNodes"></param>
        /// <param name="sNodesGroupedOn"></param>
        /// <param name="sGroupType"></param>
        /// <param name="oConsistencyCheckResults"></param>
        /// <param name="oProgressBar"></param>
        /// <returns></returns>
        public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, 
            CTreeNode oCTreeNodeObject, ArrayList oGroupedNodes, string sNodesGroupedOn, string sGroupType, 
            ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
        {
            // Walks oTransferCollection until the first match is found.
            int iIndex = 0;
            // Set when a collected transfer is one for which IsFixedSubNumber returns false; the
            // blank transfer-select warning below depends on it.
            bool bFixedSubNumberFound = false;
            ArrayList oTransferCollection = new ArrayList();
            CBasicHelperClass oHelper = new CBasicHelperClass();
            CConsistencyCheckResult oCurrentConsistencyCheckResult = 
                new CConsistencyCheckResult(oCTreeNodeObject, this);

            string sTransferSelectProperty = m_oEnv.GetResource(60251);
            string sPropertyValue = "";

            CCommunicationElementDependency oCCED = 
                (CCommunicationElementDependency)base.DependencyManager.GetDependencyObject
                (CMagicPanelNodeNames.Transfer);

            // Any exception while collecting or testing transfers leaves the flag false, so the
            // warning is then never raised.
            try
            {
                // first check if there is any trnasfer
                oHelper.GetAllOfSpecificName(oTransferCollection, 
                    oCTreeNodeObject.m_oParent, CMagicPanelNodeNames.Transfer, true);

                iIndex = 0;

                while (iIndex < oTransferCollection.Count)
                {
                    CTreeNode oCTreeNode = (CTreeNode)oTransferCollection[iIndex];

                    //use the method to check if this is a stationary fixed subnumber
                    if (!oCCED.IsFixedSubNumber(oCTreeNode))
                    {
                        // One such transfer is enough, so the scan stops at the first hit.
                        bFixedSubNumberFound = true;
                        break;
                    }

                    iIndex++;
                }
            }
            catch (Exception)
            {
                bFixedSubNumberFound = false;
            }

            // call base method
            base.ExecuteConsistencyCheck
                (bPerNodeConsistencyCheckRequired, oCTreeNodeObject, oGroupedNodes, 
                sNodesGroupedOn, sGroupType, oConsistencyCheckResults, oProgressBar);

            // The property name comes from resource 60251. A missing property
            // (General.PropertyNotFound) counts as blank, just like an empty string.
            sPropertyValue = oCTreeNodeObject.GetPropertyValue(sTransferSelectProperty);

            // check if the trasnfer select is blank
            if (sPropertyValue == "" || sPropertyValue == General.PropertyNotFound)
            {
                // The warning has no node attached and cannot be auto-corrected.
                if (bFixedSubNumberFound)
                {
                    // set the error
                    oCurrentConsistencyCheckResult.AddError(ConsistencyCheck.AutoCorrectionType.NotFixable, ConsistencyCheck.Result.Warning,
                        ConsistencyCheck.AutoCorrection.AutoCorrectionNotPossible, m_oEnv.GetResource(90181), null);
                }
            }

            // check if consistency check has been done and results are required to be saved
            if (oConsistencyCheckResults != null && oCurrentConsistencyCheckResult.ErrorsDefined)
            {
                // The result is stored only when a results list was passed and it holds errors. It
                // is returned to the caller either way.
                oCurrentConsistencyCheckResult.TrimToSize();
                oConsistencyCheckResults.Add(oCurrentConsistencyCheckResult);
            }

            return oCurrentConsistencyCheckResult;
        }


        public override CTreeNode OnDoubleClick(CTreeNode oNodeDoubleClickedUpon, ref string sDialogResourceFile)
        {
            CTreeNode oRetVal = null;

            // CMS data is applied before the base handler opens the dialog, so the dialog shows
            // the updated customer information.
            LoadCMSData(oNodeDoubleClickedUpon);

            oRetVal = base.OnDoubleClick(oNodeDoubleClickedUpon, ref sDialogResourceFile);

            return oRetVal;
        }

        public void LoadCMSData(CTreeNode oCurrentNode)
        {
            try
            {
                CEnvironmentClass oEnv = oCurrentNode.m_oDefaultNode.m_oEnv;

                // The CMS-mode flag is read from the environment of the node's default node. The
                // changed-config flag below is set on this dependency's own environment.
                if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.CustomerInformation &&
                        oEnv.IsInCMSMode && !m_bCustomerInfoUpdatedFromCMS)
                {
                    CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();

                    COptionFileParser oParser = (COptionFileParser)oEnv.GetObject(CEnvironmentClassKeys.CMSOptionsParserObject);

                    if (oParser != null)
                    {
                        // If the parser reports no customer update, the flag stays false and the
                        // load is tried again on the next double-click or file load.
                        if (oParser.CustomerInfoUpdated)
                        {
                            oHelper.SetCustomerInformation(oParser, oEnv, true);
                            m_bCustomerInfoUpdatedFromCMS = true;
                            // Marks the configuration as modified, because CMS values were written
                            // into it.
                            m_oEnv.m_bConfigFileChanged = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        public override bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
        {
            // The base load runs first, so CMS customer data is applied on top of the values
            // loaded from the file.
            bool bRetVal = base.OnLoadFromSavedFile(oCurrentNode);

            LoadCMSData(oCurrentNode);

            return bRetVal;

        }
    }
}
