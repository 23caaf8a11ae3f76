/*
 * Keeps the state rules under one parent node labelled and ordered as an IF, ELSE IF and ELSE
 * chain, by overriding the base rules dependency's hooks for copy, deletion, addition, display
 * naming and insert positioning. GetNoOfStateRules counts the RuleState children of a parent, and
 * GetDefaultRule picks out the default ELSE rule. The deletion, addition, naming and positioning
 * overrides decide their cases from these two helpers. Adding the first rule creates the default
 * rule after it, and deleting the IF rule relabels the rule that follows it. AdjustInsertPosition
 * keeps new rules between the IF rule and the default, and the labels come from three resource
 * strings cached by the constructor.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Names the state rules under a parent as IF for the first, ELSE IF for the middle ones and
    /// the default ELSE for the last. It also keeps that default rule from being deleted or
    /// displaced.
    /// </summary>
    public class CStateDependentRules: CBaseRulesDependency
    {

        // " IF" postfix is appended to the resource defined
        // here
        private string m_sIfCondition;

        // " ELSE IF" postfix is appended to the resource defined
        // here
        private string m_sElseIfCondition;

        /// <summary>
        /// Resource text for the default rule, kept without a leading space because it replaces the
        /// whole display name instead of being appended to one.
        /// </summary>
        private string m_sDefaultElseCondition;

        /// <summary>
        /// The three label strings are read once here, and every later relabelling reuses these
        /// cached values.
        /// </summary>
        public CStateDependentRules(CEnvironmentClass Env): base(Env)
        {

            m_sIfCondition = " " + m_oEnv.GetResource(84616);

            m_sElseIfCondition = " " + m_oEnv.GetResource(84617);        

            m_sDefaultElseCondition = 
                m_oEnv.GetResource(84618);
        }

        public override bool OnCopyOfMainNode(
            CTreeNode oCopiedNode,
            TreeNode oCopiedTreeNode)
        {
            bool bReturnValue;

            bReturnValue = base.OnCopyOfMainNode(oCopiedNode,
                oCopiedTreeNode);

            // Always reports success, whatever the base copy handler returned.
            NormalizeMovedOrCopiedNode(oCopiedNode);

            return true;
        }

        /// <summary>
        /// Returns true for every node, whatever its position or parent.
        /// </summary>
        public override bool IsDeletionCheckingOverridden(
            CTreeNode oCurrentNode,
            TreeNode oCurrentTreeNode)
        {
            return true;
        }
        /// <summary>
        /// The default ELSE rule cannot be deleted by itself.
        /// </summary>
        public override bool DeletionPossible(
            CTreeNode oCurrentNode,
            TreeNode oCurrentTreeNode)
        {
            CTreeNode oParent = oCurrentNode.m_oParent;

            bool bReturnValue = true;

            // GetDefaultRule returns null when the parent holds fewer than two state rules, so a
            // lone rule never matches here and can be deleted.
            CTreeNode  oLastNode = GetDefaultRule(oCurrentNode.m_oParent);

            if(oCurrentNode == oLastNode)
            {
                bReturnValue = false;
            }

            return bReturnValue;

        }
        public override bool OnDeletion(
            CTreeNode oNodeToBeDeleted,
            TreeNode oTreeNodeToBeDeleted)
        {
            bool bReturnValue;

            // The base handler runs first, and its result is not used; this method reports true in
            // every branch.
            bReturnValue = base.OnDeletion(oNodeToBeDeleted,
                oTreeNodeToBeDeleted);

            // When only one rule besides the default remains, the default is deleted as well. For
            // Zone, StatusGroup and NacGroupModule parents, a flag is set so the emptied group is
            // kept.
            if(GetNoOfStateRules(oNodeToBeDeleted.m_oParent) == 2)
            {
                // The parent is searched again after the base deletion, so the rule found here is
                // whichever rule is the default at that point.
                CTreeNode oLastNode = GetDefaultRule(
                    oNodeToBeDeleted.m_oParent);
                CDeletion oDelete = 
                    (CDeletion)m_oEnv.GetObject(
                    CEnvironmentClassKeys.DeletionObject );

                // ForcedDeleteNode is used here rather than the normal deletion path;
                // DeletionPossible in this class would return false for this node.
                oDelete.ForcedDeleteNode(oLastNode , 
                    oLastNode.LinkedTreeNode);

                if(oNodeToBeDeleted.m_oParent != null && 
                    (oNodeToBeDeleted.m_oParent.GetNodeName() ==
                    CMagicPanelNodeNames.Zone || 
                    oNodeToBeDeleted.m_oParent.GetNodeName() ==
                    CMagicPanelNodeNames.StatusGroup ||
                    oNodeToBeDeleted.m_oParent.GetNodeName() ==
                    CMagicPanelNodeNames.NacGroupModule))
                {
                    m_oEnv.AttachObject(
                        CManagementDependencyBaseClass.DoNotDeleteEmptyGroups,
                        CManagementDependencyBaseClass.DoNotDeleteEmptyGroups   );
                }


            }else
            {
                // If the first rule was deleted, the next one becomes the IF rule, so its label is
                // rebuilt here.
                CTreeNode  oNode = oNodeToBeDeleted.m_oParent.GetNode(
                    oNodeToBeDeleted.GetNodeName() ) ;
                if(oNode == oNodeToBeDeleted)
                {
                    // The successor is looked up by index, one past the deleted node's index,
                    // which is kept on the node after deletion.
                    CTreeNode oNextNode = oNodeToBeDeleted.m_oParent.
                        GetNode(oNode.m_iIndex + 1);

                    if(oNextNode != null )
                    {
                        string sNote = "";

                        // The label is built the same way as the IF case of
                        // UpdateDisplayNameOfNode: default display name plus the IF text, with " -
                        // " and the note appended when the note is not empty.
                        GetNote(ref sNote, oNextNode);

                        if(sNote != "")
                        {
                            oNextNode.m_sDisplayName = 
                                oNextNode.m_oDefaultNode.m_sDefaultDisplayName
                                + m_sIfCondition + " - " + sNote;
                        }else
                        {
                            oNextNode.m_sDisplayName = 
                                oNextNode.m_oDefaultNode.m_sDefaultDisplayName
                                + m_sIfCondition;
                        }

                        // The dialog caption and the visible tree text are kept equal to the
                        // display name, as everywhere else in this class.
                        oNextNode.m_sDialogCaption = oNextNode.m_sDisplayName;

                        if(oNextNode.LinkedTreeNode != null )
                        {
                            oNextNode.LinkedTreeNode.Text =
                                oNextNode.m_sDisplayName;
                        }
                    }
                }
            }
            return true;
        }
        public override bool OnAfterAddition(
            CTreeNode oNewAddedNode,
            TreeNode oNewAddedTreeNode,
            DragDropEffects oDragDropEffects)
        {
            // The SiTypes list supplies the display text of the off value, and the ConditionState
            // default node is the note node that is added to every new rule further down.
            CEnumList oSiTypes = 
                (CEnumList)m_oEnv.GetObject(
                CEnvironmentClassKeys.SiTypes );
            CDefaultNode oNote =
                (CDefaultNode)m_oEnv.m_oDefaultNodesTable[
                CMagicPanelNodeNames.ConditionState] ;
            CAddition oAdd = (CAddition) 
                m_oEnv.GetObject(
                CEnvironmentClassKeys.AdditionObject);

            // The first rule added under a parent gets a default rule appended after it. The
            // default's activation is set to the off value, with 0 written to the property of
            // resource 20093 when that property exists.
            if(GetNoOfStateRules(oNewAddedNode.m_oParent) == 1)
            {
                CExtendedHelperClass oHelper = 
                    new CExtendedHelperClass();
                CDefaultNode oDefault = oNewAddedNode.m_oDefaultNode ;
                // The default rule is built from the same default node as the rule just added, so
                // it has the same node type and default display name.
                CTreeNode oTempNode = new 
                    CTreeNode(oDefault);

                CTreeNode oNode = null;
                string sResourceFor = null;
                bool  bActivationFound= false;

                // Appending at m_iNoOfSubNodes places the new default after every existing child
                // of the parent, so it becomes the last state rule.
                oHelper.AddNode(oNewAddedNode.m_oParent ,
                    oTempNode ,
                    oNewAddedNode.m_oParent.m_iNoOfSubNodes);

                oHelper.AddToTree(oNewAddedNode.m_oParent.LinkedTreeNode ,
                    oTempNode ,
                    oTempNode.m_iIndex);


                // The name is updated before AddSubNodes runs, while the new rule holds no sub
                // nodes, so GetDefaultRule can still pick it out and label it ELSE.
                base.DependencyManager.UpdateDisplayNameOfNode(
                    oTempNode , oTempNode.LinkedTreeNode );

                oAdd.AddSubNodes(
                    oTempNode ,  
                    oTempNode.LinkedTreeNode);

                // An administration activation node is preferred, and its property is named by
                // resource 20092.
                oNode = oTempNode.GetNodeByType(
                    CMagicPanelNodeNames.AllAdministration_Activation);

                if(oNode != null)
                {
                    sResourceFor = m_oEnv.GetResource(20092);

                }
                else
                {
                    oNode = oTempNode.GetNodeByType(
                        CMagicPanelNodeNames.AllActivationNodes);
                    // This assumes that a node without an administration activation has an
                    // activation node, and throws otherwise.
                    if(oNode.GetNodeName() == 
                        CMagicPanelNodeNames.Nac_Action)
                    {
                        sResourceFor = m_oEnv.GetResource(68601);
                    }
                    else
                    {
                        sResourceFor = m_oEnv.GetResource(20091);
                    }

                    // Only this branch sets bActivationFound, so the second property is written
                    // only for nodes found through AllActivationNodes.
                    bActivationFound= true;        
                }

                if(oNode != null)
                {
                    string sOff = oSiTypes.GetDisplayValue(
                        COtherEnums.OOT_OFF);
                    CPropertyModifiers oModifier = 
                        oNode.m_oDefaultNode.GetDefaultPropertyModifier(
                        sResourceFor);

                    if(oModifier != null)
                    {
                        // The off value is written only when it is one of the allowed enum values
                        // of that property; otherwise the activation is left as the default node
                        // set it.
                        if(oModifier.Enum.IndexOf(sOff) >= 0 )
                        {
                            oNode.SetPropertyValue(
                                sResourceFor  , sOff);
                            if(bActivationFound &&
                                oNode.GetPropertyPosition(
                                m_oEnv.GetResource(20093)) >=0 )
                            {
                                oNode.SetPropertyValue(
                                    m_oEnv.GetResource(20093)
                                    , "0");
                            }
                            base.DependencyManager.UpdateDisplayNameOfNode(
                                oNode , oNode.LinkedTreeNode);
                        }
                    }
                }

                // The added rule is renamed last because the parent now holds two rules, which
                // turns its label into the IF form.
                base.DependencyManager.UpdateDisplayNameOfNode(
                    oNewAddedNode ,
                    oNewAddedNode.LinkedTreeNode);
            }


            // During a copy, the note node is added only when the copy has no conditions yet and
            // is not the default ELSE rule, so that no note is duplicated.
            if(CTreeNode.m_bCopyOperationGoingOn)
            {
                if(oNewAddedNode.GetNodeByType(
                    CMagicPanelNodeNames.AllConditions) == null &&
                    oNewAddedNode.LinkedTreeNode != null &&
                    oNewAddedNode.LinkedTreeNode.Text != null &&
                    !oNewAddedNode.LinkedTreeNode.Text.StartsWith(m_sDefaultElseCondition))
                {
                    oAdd.AddNodes(
                        oNewAddedNode , 
                        oNewAddedNode.LinkedTreeNode,
                        oNote , 
                        1 , false , 0);

                }	
            }else
            {
                // Outside a copy, every added rule gets the ConditionState note node.
                oAdd.AddNodes(
                    oNewAddedNode , 
                    oNewAddedNode.LinkedTreeNode,
                    oNote , 
                    1 , false , 0);

            }


            // Records the new rule so that it can be selected afterwards. The old entries are
            // removed first, so only one pair is kept.
            if(oNewAddedNode.LinkedTreeNode != null )
            {
                m_oEnv.RemoveObject(
                    CEnvironmentClassKeys.NewSelectedCTreeNode);
                m_oEnv.RemoveObject(
                    CEnvironmentClassKeys.NewSelectedTreeNode);

                m_oEnv.AttachObject(
                    CEnvironmentClassKeys.NewSelectedCTreeNode,
                    oNewAddedNode);

                m_oEnv.AttachObject(
                    CEnvironmentClassKeys.NewSelectedTreeNode,
                    oNewAddedNode.LinkedTreeNode);
            }

            return true;
        }
        public override bool UpdateDisplayNameOfNode(
            CTreeNode oCurrentNode,
            TreeNode oCurrentTreeNode)
        {
            // GetNote fills sNote for the node; an empty note leaves the label without the " -
            // note" suffix.
            string sNote = "";
            GetNote(ref sNote , oCurrentNode);

            // The IF, ELSE IF and ELSE labels apply only when the parent has more than one child.
            // A lone rule keeps the base display name.
            if(oCurrentNode.m_oParent.m_iNoOfSubNodes > 1 )
            {
                CTreeNode oLast = GetDefaultRule(
                    oCurrentNode.m_oParent );
                // GetNode by name returns the first child with that name, which identifies the IF
                // rule.
                CTreeNode oFirst = oCurrentNode.m_oParent.
                    GetNode(oCurrentNode.GetNodeName());
                // Worked example: for rules A, B and default C under one parent, A becomes the
                // default name plus the IF text, B becomes the default name plus the ELSE IF text,
                // and C becomes the ELSE text alone. With note x on A, A also gets " - x".
                if(oLast == oCurrentNode)
                {
                    if(sNote != "")
                    {
                        oCurrentNode.m_sDisplayName = 
                            m_sDefaultElseCondition + " - " + sNote;

                    }else
                    {
                        oCurrentNode.m_sDisplayName = 
                            m_sDefaultElseCondition;
                    }
                    oCurrentNode.m_sDialogCaption = oCurrentNode.m_sDisplayName;
                    if(oCurrentNode.LinkedTreeNode != null )
                    {
                        oCurrentNode.LinkedTreeNode.Text =
                            oCurrentNode.m_sDisplayName;
                    }
                    return true;
                }		

                // From here the label starts from the default display name, so any earlier suffix
                // is discarded before the IF or ELSE IF text is added.
                oCurrentNode.m_sDisplayName = 
                    oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;

                if(oFirst == oCurrentNode)
                {
                    if(sNote != "")
                    {
                        oCurrentNode.m_sDisplayName += m_sIfCondition + " - " + sNote;

                    }else
                    {
                        oCurrentNode.m_sDisplayName += 
                            m_sIfCondition;
                    }

                    oCurrentNode.m_sDialogCaption = oCurrentNode.m_sDisplayName;
                    if(oCurrentNode.LinkedTreeNode != null )
                    {
                        oCurrentNode.LinkedTreeNode.Text =
                            oCurrentNode.m_sDisplayName;
                    }
                    return true;
                }
                // A rule that is neither first nor the default falls through to the ELSE IF label.
                // This includes a last rule that GetDefaultRule rejects for holding more than one
                // sub node.
                if(sNote != "")
                {
                    oCurrentNode.m_sDisplayName = 
                        oCurrentNode.m_sDisplayName + 
                        m_sElseIfCondition + " - " + sNote;
                }else
                {
                    oCurrentNode.m_sDisplayName = 
                        oCurrentNode.m_sDisplayName + 
                        m_sElseIfCondition;
                }

                oCurrentNode.m_sDialogCaption = oCurrentNode.m_sDisplayName;
                if(oCurrentNode.LinkedTreeNode != null )
                {
                    oCurrentNode.LinkedTreeNode.Text =
                        oCurrentNode.m_sDisplayName;
                }
                return true;
            }
            return base.UpdateDisplayNameOfNode(oCurrentNode ,
                oCurrentTreeNode);
        }
        private int GetNoOfStateRules(CTreeNode oParent)
        {
            CBasicHelperClass oHelper = new 
                CBasicHelperClass();
            ArrayList oStateRules = new ArrayList();
            // Only children named RuleState are counted, so other children of the parent do not
            // affect the IF, ELSE IF and ELSE counts.
            oHelper.GetAllOfSpecificName(
                oStateRules , 
                oParent , 
                CMagicPanelNodeNames.RuleState , false );
            return oStateRules.Count;
        }
        /// <summary>
        /// The default rule is the last state rule, and only when there are at least two and it has
        /// at most one child node. Otherwise this returns null.
        /// </summary>
        public CTreeNode GetDefaultRule(CTreeNode  oParent)
        {
            CTreeNode  oLast = null;
            CBasicHelperClass oHelper = new 
                CBasicHelperClass();
            ArrayList oStateRules = new ArrayList();
            oHelper.GetAllOfSpecificName(
                oStateRules , 
                oParent , 
                CMagicPanelNodeNames.RuleState , false );
            if(oStateRules.Count > 1 )
            {
                oLast =(CTreeNode) oStateRules[oStateRules.Count -1 ];
                // A last rule that fails this test is treated as an ordinary rule: it can be
                // deleted and is labelled ELSE IF.
                if(oLast.m_iNoOfSubNodes > 1 )
                {
                    oLast = null;
                }
                return oLast ;
            }
            return null;
        }
        public override bool IsPositionControlOverriden(
            bool bMaintainInsertPosition,
            CTreeNode oBelowNode,
            CTreeNode oAddedNode)
        {
            // oBelowNode is the parent that receives the node. The test matches the one
            // AdjustInsertPosition uses before it moves the insert position.
            if(GetNoOfStateRules(oBelowNode) > 1 )
            {
                return true;
            }

            return false;
        }

        public override int AdjustInsertPosition(
            int  iSpecifiedPosition,
            bool  bMaintainInsertPosition,
            CTreeNode  oBelowNode,
            CTreeNode  oAddedNode,
            bool bAdditionOperation,
            DragDropEffects oDragDropEffects
            )
        {
            // The specified position is returned unchanged when the parent holds fewer than two
            // state rules.
            int iReturnPosition = iSpecifiedPosition;

            if(GetNoOfStateRules(oBelowNode) > 1 )
            {
                CTreeNode  oLast = GetDefaultRule(oBelowNode);
                // oFirst is the first child with the added node's name, which is the IF rule.
                CTreeNode  oFirst = oBelowNode.GetNode(oAddedNode.GetNodeName());

                // If any one required
                // else branch node is added
                // then make it, not occur at 
                // mulitple place 
                if(CAddition.TypeOfAdditionOperationGoingOn == 
                    AdditionType.RequiredDefaultElseBranch )
                {
                    // A required default else branch that is requested at or before the IF rule is
                    // moved to the default rule's index rather than ahead of the IF rule.
                    if(oFirst != null && oLast != null && iReturnPosition <= oFirst.m_iIndex )
                    {
                        iReturnPosition = oLast.m_iIndex ;
                    }
                    else if(oLast != null&& iReturnPosition >= oLast.m_iIndex )
                    {
                        iReturnPosition = oLast.m_iIndex;
                    }
                }				
                else if(iReturnPosition <= oFirst.m_iIndex )
                {
                    iReturnPosition = oFirst.m_iIndex + 1;
                }
                else if(oLast != null && iReturnPosition >= oLast.m_iIndex )
                {
                    // Taking the default's own index puts the new rule at that slot, so the
                    // default stays after it.
                    iReturnPosition = oLast.m_iIndex ;
                }
            }

            return iReturnPosition;
        }
        public override int GetAvailable(
            CTreeNode  oBelow,
            CDefaultNode  oNodeToAdd,
            ArrayList oAllNodesOfTheSameType,
            ArrayList oAllNodesOfTheSameName,
            ArrayList oAlreadyAddedNodes)
        {
            // Int32.MinValue is returned for every node except the default rule, which returns 0.
            int iReturnValue = System.Int32.MinValue;
            // oBelow is the node that receives the addition, so the default rule is looked up
            // among the children of oBelow's parent.
            CTreeNode  oDefault = GetDefaultRule(oBelow.m_oParent );
            if(oDefault == oBelow)
            {
                iReturnValue = 0;
            }


            return iReturnValue;
        }
    }
}
