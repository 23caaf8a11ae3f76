/*
 * Checks the rules held under admin nodes of logical objects and writes the problems it finds into
 * a CConsistencyCheckResult. ExecuteConsistencyCheck either checks one node or walks a grouped
 * list, and each entry goes through ExecuteAdminNodeConsistencyCheck to
 * ExecuteLogicalDeviceConsistencyCheck. That method checks the membership of zones, NAC group
 * modules and status groups, then every rule found below the node. Event rules are checked for
 * trigger, conditions and activations; state rules for conditions and activations. The trigger and
 * condition checks share IsSubjectValid through the property-name fields, which each caller fills
 * before the call, so those fields hold whichever names were set last. CounterMode and ChannelMode
 * are set from outside and change which properties IsSubjectValid reads.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CAdminNodesDependency : CNodeDependency
    {
        /// <summary>
        /// Names of the node properties that IsSubjectValid reads the subject, net, panel, SI
        /// number and sub number from. ValidateTrigger and ValidateConditions overwrite them with
        /// their own resource names before each use.
        /// </summary>
        protected string m_sSubjectType;
        protected string m_sNet;
        protected string m_sPanel;
        protected string m_sSiNumber;
        protected string m_sSubNumber;
        /// <summary>
        /// When true, ValidateTrigger reads counter-specific property names and treats the rule
        /// node itself as the trigger.
        /// </summary>
        private bool m_bCounterMode;
        /// <summary>
        /// When true, IsSubjectValid checks only Channel nodes and takes subject, SI number and sub
        /// number from one dot-separated property instead of the name fields.
        /// </summary>
        private bool m_bChannelMode;

        public string SubjectType
        {
            get { return m_sSubjectType; }
            set { m_sSubjectType = value; }
        }
        public string Net
        {
            get { return m_sNet; }
            set { m_sNet = value; }
        }
        public string Panel
        {
            get { return m_sPanel; }
            set { m_sPanel = value; }
        }
        public string SiNumber
        {
            get { return m_sSiNumber; }
            set { m_sSiNumber = value; }
        }
        public string SubNumber
        {
            get { return m_sSubNumber; }
            set { m_sSubNumber = value; }
        }
        public bool CounterMode
        {
            get { return m_bCounterMode; }
            set
            { m_bCounterMode = value; }
        }
        public bool ChannelMode
        {
            get { return m_bChannelMode; }
            set
            { m_bChannelMode = value; }
        }
        /// <summary>
        /// Looked up from the dependency manager on every access rather than cached; used to skip
        /// read-only status groups.
        /// </summary>
        private CStatusGroupDependency StatusGroupDependency
        {
            get { return (CStatusGroupDependency)m_oDependencyManager.GetDependencyObject(CMagicPanelNodeNames.StatusGroup); }
        }
        //================================ constructor ===============================

        public CAdminNodesDependency(CEnvironmentClass Env)
            : base(Env)
        {
            // Both modes start off, so IsSubjectValid uses the name-field path until a caller
            // switches a mode on.
            m_bCounterMode = false;
            m_bChannelMode = false;
        }

        //============================================================================
        // methods
        //============================================================================


        public override bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
        {
            // Always returns false, so the check runs grouped: on all admin nodes with rules,
            // within logical grouping, with group type NTM.
            sScope = CMagicPanelNodeNames.LogicalGrouping;

            sGroupType = DefaultProperties.NTM;
            sGroupNodesOn = CMagicPanelNodeNames.AllAdminNodesWithRules;

            return false;
        }


        /// <summary>
        /// Decides whether the point that a trigger or condition refers to exists. A missing
        /// subject, net, panel or SI number property counts as valid rather than as an error. A
        /// zero net, panel or SI number is invalid, and anything else is looked up through the
        /// helper's IsPresent.
        /// </summary>
        public bool IsSubjectValid(CTreeNode oNode, CMagicPanelSpecificHelperClass oHelperClass)
        {
            string sSubject = "";
            string sNet = "";
            string sPanel = "";
            string sSiNumber = "";
            string sSubNumber = "";
            string sISTestPin = "";
            bool bCounter = false;
            CPropertyModifiers oModifier;
            CEnumsTranslater oEnumTranslater = new CEnumsTranslater(m_oEnv);

            bool bValid = true;

            if (m_bChannelMode)
            {
                string[] splitter = null;
                // In channel mode only Channel nodes are checked; every other node passes.
                if (oNode.GetNodeName() != CMagicPanelNodeNames.Channel)
                {
                    return bValid;
                }
                oHelperClass.GetNetID(oNode, ref sNet);
                oHelperClass.GetPanelID(oNode, ref sPanel);
                string sSINumber = oNode.GetPropertyValue(m_oEnv.GetResource(69603));
                // The property is split on '.' into subject, SI number and sub number, so a value
                // S.4.1 gives subject S, SI number 4 and sub number 1.
                splitter = sSINumber.Split('.');
                sSubject = splitter[0];
                sSiNumber = splitter[1];
                sSubNumber = splitter[2];
                // A channel whose subject is the panel itself passes without a lookup.
                if (sSubject == CAllSiTypes.MP_SI_PANEL)
                {
                    return bValid;
                }

            }
            else
            {
                sSubject = oNode.GetPropertyValue(m_sSubjectType);
                // Without a subject property the node has nothing to check and passes.
                if (sSubject == General.PropertyNotFound)
                {
                     return bValid;
                }

                sNet = oNode.GetPropertyValue(m_sNet);
                sPanel = oNode.GetPropertyValue(m_sPanel);
                sSiNumber = oNode.GetPropertyValue(m_sSiNumber);
                sSubNumber = oNode.GetPropertyValue(m_sSubNumber);
                // The sub number is left out of this test because it may be missing and gets a
                // default below.
                if (sNet == General.PropertyNotFound || sPanel == General.PropertyNotFound || sSiNumber == General.PropertyNotFound)
                {
                    return bValid;
                }
            }
            // A missing sub number is looked up as sub number 0.
            if (sSubNumber == General.PropertyNotFound)
            {
                sSubNumber = "0";
            }

            // The modifier comes from the same property the subject was read from, so its enum
            // list matches the stored value.
            if (m_bChannelMode)
            {
                oModifier = oNode.m_oDefaultNode.GetDefaultPropertyModifier(m_oEnv.GetResource(69603));
            }
            else
            {
                oModifier = oNode.m_oDefaultNode.GetDefaultPropertyModifier(m_sSubjectType);
            }
            // Stored enum values are translated before being compared with the counter and
            // MP_SI_ANY constants below.
            if (oModifier.EnumSpecified)
            {
                sSubject = oEnumTranslater.TranslateEnums(sSubject, oModifier.Enum, false);
            }
            // A counter subject inverts the flag passed to IsPresent through !bCounter, and
            // sISTestPin names which kind of counter to look for.
            if (sSubject == COtherEnums.COUNTER || sSubject == COtherEnums.DEVCOUNTER)
            {
                bCounter = true;
                if (sSubject == COtherEnums.COUNTER)
                {
                    sISTestPin = CMagicPanelNodeNames.Counter;
                }
                else
                {
                    sISTestPin = CMagicPanelNodeNames.DerivedCounter;
                }

            }
            else if (sSubject == CAllSiTypes.MP_SI_ANY)
            {
                // An "any" subject is replaced by every other choice in the first ';'-separated
                // segment of the enum, joined with ':'. For example, a segment X,Y,MP_SI_ANY makes
                // the subject X:Y.
                int iLoop;
                iLoop = 0;
                string[] TempEnums = oModifier.Enum.Split(';');
                string[] CleanEnums = TempEnums[0].Split(',');
                sSubject = "";
                for (iLoop = 0; iLoop < CleanEnums.Length; iLoop++)
                {
                    if (CleanEnums[iLoop] != CAllSiTypes.MP_SI_ANY)
                    {
                        if (sSubject == "")
                        {
                            sSubject = CleanEnums[iLoop];
                        }
                        else
                        {
                            sSubject = sSubject + ':' + CleanEnums[iLoop];
                        }
                    }
                }
            }

            // A zero net, panel or SI number fails at once, without a lookup.
            if (sNet == "0" || sPanel == "0" || sSiNumber == "0")
            {
                bValid = false;
            }
            else
            {
                // IsPresent may rewrite sNet and sSubNumber through ref. The first call passes
                // false as its last argument, and the search is repeated with true only if it
                // fails.
                bValid = oHelperClass.IsPresent(ref sNet, sPanel, sSiNumber, true, ref sSubNumber, !bCounter, sSubject,
                    sISTestPin, m_oEnv, false);
                if (!bValid)
                {
                    bValid = oHelperClass.IsPresent(ref sNet, sPanel, sSiNumber, true, ref sSubNumber, !bCounter, sSubject,
                        sISTestPin, m_oEnv, true);
                }
            }
            return bValid;
        }

        /// <summary>
        /// Fails a rule that has no activation node anywhere below it and reports the rule for
        /// deletion.
        /// </summary>
        private bool ValidateActivations(CTreeNode oRulesNode, CMagicPanelSpecificHelperClass oHelperClass, CConsistencyCheckResult oResult)
        {
            bool bResult = true;
            ArrayList oActivationsFound = new ArrayList();
            oActivationsFound.Clear();
            oHelperClass.GetAllOfSpecificType(oActivationsFound, oRulesNode,
                            CMagicPanelNodeNames.AllActivationNodes, true);

            if (oActivationsFound.Count == 0)
            {
                oResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.ERROR,
                                    Common.ConsistencyCheck.Result.INVALID_NODE,
                                    Common.ConsistencyCheck.AutoCorrection.DELETE_NODE,
                                    m_oEnv.GetResource(10350), oRulesNode);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Adds at most one error per TriggerState node (two state properties) or ConditionState
        /// node (one property) whose state holds the trouble/bypass value. It runs only when the
        /// country is not USA, and it returns whether an error was added.
        /// </summary>
        private bool CheckForCompoundState(CConsistencyCheckResult oResult, CTreeNode oTriggerOrConditionNode,
                                string sCountry, CMagicPanelSpecificHelperClass oHelperClass)
        {

            //FND-578 For US Country we cant have the compound state property like Active/Trouble
            bool bIsErrorFound = false;
            if (sCountry != CountrySaveNames.USA)
            {
                string[] sProperties = null;
                if (oTriggerOrConditionNode.GetNodeName() == CMagicPanelNodeNames.TriggerState)
                {
                    sProperties = new string[] { m_oEnv.GetResource(64560),
                            m_oEnv.GetResource(64561) };
                }
                else if (oTriggerOrConditionNode.GetNodeName() == CMagicPanelNodeNames.ConditionState)
                {
                    sProperties = new string[] { m_oEnv.GetResource(64610) };
                }
                if (sProperties != null)
                {
                    foreach (String sPropertyName in sProperties)
                    {
                        if (oHelperClass.GetSaveValue(sPropertyName, oTriggerOrConditionNode) ==
                            COtherEnums.MP_ET_TROUBLE_BYPASS)
                        {
                            oResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.ERROR,
                               Common.ConsistencyCheck.Result.INVALID_NODE,
                               Common.ConsistencyCheck.AutoCorrection.DELETE_NODE,
                               m_oEnv.GetResource(93613)
                               + " - ( " + oTriggerOrConditionNode.ToString() + " )", oTriggerOrConditionNode);
                            bIsErrorFound = true;
                            // One error per node is enough, so any remaining property is not
                            // checked.
                            break;
                        }

                    }

                }

            }

            return bIsErrorFound;
        }


        /// <summary>
        /// Checks each direct condition child of a rule. It stops at the first condition whose
        /// subject is invalid and returns false, so later conditions get neither a subject check
        /// nor a compound-state check. Conditions under an event rule are reported as
        /// INVALID_CONFIG, all others as INVALID_NODE.
        /// </summary>
        private bool ValidateConditions(CTreeNode oRulesNode, CMagicPanelSpecificHelperClass oHelperClass, CConsistencyCheckResult oResult)
        {
            bool bResult = true;
            int iLoop;
            CTreeNode oTempNode = null;
            CTreeNode oLocalPanelNode = null;

            // The country comes from the panel node that the helper finds for this rule, and it
            // decides whether CheckForCompoundState applies.
            oLocalPanelNode = oHelperClass.SetSelectedTreeNode(oRulesNode, CMagicPanelNodeNames.Panel, true);
            string sCountry = oHelperClass.GetSaveValue(m_oEnv.GetResource(20004), oLocalPanelNode);

            // Points IsSubjectValid at the condition properties. This must happen before the loop
            // because ValidateTrigger may have left trigger names in these fields.
            m_sSubjectType = m_oEnv.GetResource(64604);
            m_sNet = m_oEnv.GetResource(64605);
            m_sPanel = m_oEnv.GetResource(64606);
            m_sSiNumber = m_oEnv.GetResource(64607);
            m_sSubNumber = m_oEnv.GetResource(64608);
            for (iLoop = 0; iLoop < oRulesNode.m_iNoOfSubNodes; iLoop++)
            {
                oTempNode = oRulesNode.GetNode(iLoop);
                if (oTempNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllConditions))   
                {
                    if (!IsSubjectValid(oTempNode, oHelperClass))
                    {
                        Common.ConsistencyCheck.Result eResultVal = Common.ConsistencyCheck.Result.INVALID_NODE;
                        if (oRulesNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent)
                            eResultVal = Common.ConsistencyCheck.Result.INVALID_CONFIG;
                        oResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.ERROR,
                            eResultVal,
                            Common.ConsistencyCheck.AutoCorrection.DELETE_NODE,
                            m_oEnv.GetResource(10351), oTempNode);
                        bResult = false;
                        break;
                    }

                    // The result is ignored, so a compound-state error does not make the rule fail
                    // further validation.
                    CheckForCompoundState(oResult, oTempNode, sCountry, oHelperClass);
                }
            }

            return bResult;

        }


        /// <summary>
        /// Checks a rule's single trigger: in counter mode the rule node itself, otherwise the
        /// first direct child of a trigger type. If no trigger is found it reports the error with
        /// no node attached and returns; otherwise it reports an invalid subject and then runs the
        /// compound-state check.
        /// </summary>
        public void ValidateTrigger(CTreeNode oRulesNode, CMagicPanelSpecificHelperClass oHelperClass, CConsistencyCheckResult oResult)
        {
            int iLoop;
            CTreeNode oTempNode = null;
            CTreeNode oLocalPanelNode = null;

            oLocalPanelNode = oHelperClass.SetSelectedTreeNode(oRulesNode, CMagicPanelNodeNames.Panel, true);
            string sCountry = oHelperClass.GetSaveValue(m_oEnv.GetResource(20004), oLocalPanelNode);

            // Counter mode loads the counter property names and the other mode loads the trigger
            // names; IsSubjectValid then reads these fields.
            if (CounterMode)
            {
                m_sSubjectType = m_oEnv.GetResource(67754);
                m_sNet = m_oEnv.GetResource(67755);
                m_sPanel = m_oEnv.GetResource(67756);
                m_sSiNumber = m_oEnv.GetResource(67757);
                m_sSubNumber = m_oEnv.GetResource(67758);
            }
            else
            {
                m_sSubjectType = m_oEnv.GetResource(64553);
                m_sNet = m_oEnv.GetResource(64554);
                m_sPanel = m_oEnv.GetResource(64555);
                m_sSiNumber = m_oEnv.GetResource(64556);
                m_sSubNumber = m_oEnv.GetResource(64557);
            }
            if (CounterMode)
            {
                oTempNode = oRulesNode;
            }
            else
            {
                for (iLoop = 0; iLoop < oRulesNode.m_iNoOfSubNodes; iLoop++)
                {
                    oTempNode = oRulesNode.GetNode(iLoop);
                    if (oTempNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllTriggers))
                        break;
                    // Cleared after each non-trigger child, so the variable is null when no child
                    // matches; a rule without children also leaves it null.
                    oTempNode = null;
                }
            }
            if (oTempNode == null)
            {
                oResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.ERROR,
                    Common.ConsistencyCheck.Result.INVALID_NODE,
                    Common.ConsistencyCheck.AutoCorrection.DELETE_NODE,
                    m_oEnv.GetResource(10352), null);
                return;
            }
     
            if (!IsSubjectValid(oTempNode, oHelperClass))
            {
                // Counter mode reports the error as INVALID_CONFIG with its own message; the same
                // node is attached in both cases.
                if (CounterMode)
                {
                    oResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.ERROR,
                           Common.ConsistencyCheck.Result.INVALID_CONFIG,
                        Common.ConsistencyCheck.AutoCorrection.DELETE_NODE,
                        m_oEnv.GetResource(10356), oTempNode);
                }
                else
                {
                oResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.ERROR,
                    Common.ConsistencyCheck.Result.INVALID_NODE,
                    Common.ConsistencyCheck.AutoCorrection.DELETE_NODE,
                    m_oEnv.GetResource(10353), oTempNode);
                }
            }

            // Runs even when the subject was invalid, so one trigger can produce two errors.
            CheckForCompoundState(oResult, oTempNode, sCountry, oHelperClass);
         }

        /// <summary>
        /// Checks one logical object: first the membership of zones, NAC group modules and status
        /// groups, then every rule below it. Read-only status groups and invisible nodes return an
        /// empty result. Errors go into a new result, which is added to oConsistencyCheckResults
        /// when it holds any.
        /// </summary>
        public CConsistencyCheckResult ExecuteLogicalDeviceConsistencyCheck(CTreeNode oCTreeNodeObject,
          ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
        {
            CMagicPanelSpecificHelperClass oHelperClass = new CMagicPanelSpecificHelperClass();

            bool bInformationAvailable = false;
            CConsistencyCheckResult oResult = new CConsistencyCheckResult(oCTreeNodeObject, this);
            ArrayList oTriggerOrConditionNodes = new ArrayList();

            if (!StatusGroupDependency.IsReadOnlyStatusGroup(oCTreeNodeObject) &&
                oCTreeNodeObject.Visible)
            {
                string sNodeName = oCTreeNodeObject.GetNodeName();

                if (sNodeName == CMagicPanelNodeNames.Zone ||
                    sNodeName == CMagicPanelNodeNames.NacGroupModule ||
                    sNodeName == CMagicPanelNodeNames.StatusGroup)
                {
                    // An exception here ends the membership check without an error, and the rule
                    // checks below still run.
                    try
                    {
                        ArrayList oAssignedNodes = new ArrayList();
                        ArrayList oFreeNodes = new ArrayList();

                        // Each of these node kinds has its own management dependency that splits
                        // candidate nodes into assigned and free ones.
                        CManagementDependencyBaseClass oNode = (CManagementDependencyBaseClass)
                            DependencyManager.GetDependencyObject(sNodeName);

                        oNode.GetAssignedAndFreeNodes(oAssignedNodes, oFreeNodes, oCTreeNodeObject);

                        // An object with nothing assigned is reported as needing nodes. If it has
                        // assigned nodes, its direct Point, Status and NAC children are checked
                        // instead.
                        if (oAssignedNodes.Count <= 0)
                        {
                            oResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.ADDTIONAL_NODES_REQUIRED,
                                             Common.ConsistencyCheck.Result.INVALID_NODE,
                                             Common.ConsistencyCheck.AutoCorrection.ADD_NODES_REQUIRED,
                                             m_oEnv.GetResource(10444), null);
                        }
                        else
                        {
                            CTreeNode oCurrentNode = null;

                            //Operations for Sub Nodes (Point or Statuses) Specified in Admin Nodes of Logical Objects
                            foreach (Object oLevelOneNode in oCTreeNodeObject.m_oSubNodes)
                            {
                                oCurrentNode = (CTreeNode)oLevelOneNode;

                                if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Point ||
                                    oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Status ||
                                    oCurrentNode.GetNodeName() == CMagicPanelNodeNames.NAC)
                                {
                                    // The recursive call builds its own result and adds that
                                    // result to the list itself, so the return value is not used
                                    // here.
                                    ExecuteLogicalDeviceConsistencyCheck( oCurrentNode, oConsistencyCheckResults, oProgressBar);

                                }
                            }
                        }

                        oAssignedNodes.Clear();

                        oFreeNodes.Clear();
                    }
                    catch (Exception)
                    {
                    }
                }
				oTriggerOrConditionNodes.Clear();
				
            
                // Collects the rule nodes below the object so that each can be checked in turn.
                oHelperClass.GetAllOfSpecificType(oTriggerOrConditionNodes, oCTreeNodeObject,
                                                    CMagicPanelNodeNames.AllRules, false);
                if (bInformationAvailable && oTriggerOrConditionNodes.Count == 0)
                {
                    oResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.ADDTIONAL_NODES_REQUIRED,
                        Common.ConsistencyCheck.Result.INVALID_CONFIG,
                        Common.ConsistencyCheck.AutoCorrection.ADD_NODES_REQUIRED,
                        m_oEnv.GetResource(10354), null);
                }
                else if (oTriggerOrConditionNodes.Count > 0)
                {
                    int iLoop = 0;
                    CTreeNode oTempNode = null;

                    for (iLoop = 0; iLoop < oTriggerOrConditionNodes.Count; iLoop++)
                    {
                        oTempNode = (CTreeNode)oTriggerOrConditionNodes[iLoop];
                        // A rule with no children is reported as needing nodes and is not
                        // validated further.
                        if (oTempNode.m_iNoOfSubNodes == 0)
                        {
                            oResult.AddError( Common.ConsistencyCheck.AutoCorrectionType.ADDTIONAL_NODES_REQUIRED,
                                 Common.ConsistencyCheck.Result.INVALID_CONFIG,
                                 Common.ConsistencyCheck.AutoCorrection.ADD_NODES_REQUIRED,
                                 m_oEnv.GetResource(10355), oTempNode);
                        }
                        else if (oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent)
                        {
                            // Event rules run all three checks, whatever the earlier checks found.
                            ValidateTrigger(oTempNode, oHelperClass, oResult);
                            ValidateConditions(oTempNode, oHelperClass, oResult);
                            ValidateActivations(oTempNode, oHelperClass, oResult);
                        }
                        else if (oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
                        {
                           // For a state rule both checks always run. If either fails the loop
                           // stops, so later rules of this object are not checked.
                           bool bFurtherValidationRequired = ValidateConditions(oTempNode, oHelperClass, oResult);
                           bFurtherValidationRequired &= ValidateActivations(oTempNode, oHelperClass, oResult);
                            if (!bFurtherValidationRequired)
                                break;
                        }

                    }
                }

                // Only results that hold errors are collected.
                if (oConsistencyCheckResults != null && oResult.ErrorsDefined)
                    oConsistencyCheckResults.Add(oResult);

            }

            return oResult;
        }

        /// <summary>
        /// For an admin node with rules other than panel administration, runs the logical-device
        /// check on each direct child. It returns only the last child's result, or null when there
        /// are no children. Any other node is checked itself unless it is a read-only status group,
        /// which yields null.
        /// </summary>
        public CConsistencyCheckResult ExecuteAdminNodeConsistencyCheck(CTreeNode oCTreeNodeObject,
          ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
        {
           
                int iLoop = 0;
                CTreeNode oTempNode = null;
                CConsistencyCheckResult oResult = null;

            if (oCTreeNodeObject.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdminNodesWithRules) &&
                oCTreeNodeObject.GetNodeName() != CMagicPanelNodeNames.PanelAdministration)
                {
                     for (iLoop = 0; iLoop < oCTreeNodeObject.m_iNoOfSubNodes; iLoop++)
                    {
                         oTempNode = oCTreeNodeObject.GetNode(iLoop);
                         oResult = ExecuteLogicalDeviceConsistencyCheck(oTempNode, oConsistencyCheckResults, oProgressBar);
                    }
                }
            else if (!StatusGroupDependency.IsReadOnlyStatusGroup(oCTreeNodeObject))
            {
                oResult = ExecuteLogicalDeviceConsistencyCheck(oCTreeNodeObject, oConsistencyCheckResults, oProgressBar);
            }
            return oResult;
        }

        /// <summary>
        /// In per-node mode, checks one node, trims its result, adds it when it holds errors and
        /// returns it. In grouped mode, checks each grouped node, advances the progress bar by one
        /// per node and returns null, so the findings are only in oConsistencyCheckResults.
        /// </summary>
        public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired,
            CTreeNode oCTreeNodeObject, ArrayList oGroupedNodes, string sNodesGroupedOn, string sGroupType,
            ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
        {
            int iLoop = 0;
            CConsistencyCheckResult oResult = null;

            if (bPerNodeConsistencyCheckRequired)
            {
                oResult = ExecuteAdminNodeConsistencyCheck(oCTreeNodeObject, oConsistencyCheckResults, oProgressBar);
                if (oResult != null)
                {
                    oResult.TrimToSize();
                    if (oResult.ErrorsDefined && oConsistencyCheckResults != null)
                        oConsistencyCheckResults.Add(oResult);
                }
            }
            else
            {

                for (iLoop = 0; iLoop < oGroupedNodes.Count; iLoop++)
                {
                    ExecuteAdminNodeConsistencyCheck((CTreeNode)oGroupedNodes[iLoop], oConsistencyCheckResults, oProgressBar);

                    if (oProgressBar != null)
                    {
                        oProgressBar.Increment(1);
                    }
                }
            }
            return oResult;
        }

        

    }
    
}
