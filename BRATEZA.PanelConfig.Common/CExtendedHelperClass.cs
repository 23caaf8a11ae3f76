/*
 * Searches two linked trees, the CTreeNode model tree and the WinForms TreeView, and inserts nodes
 * into both. Each TreeNode built here holds its CTreeNode in Tag, and the CTreeNode points back
 * through LinkedTreeNode; AddToTree with bSafe set and the TreeView search both depend on that
 * pairing. Searches either climb the parent chain or walk the children depth first, matching by
 * node name or by default node type. Duplicate checks scan a flat list of nodes, and parent lookup
 * scans the environment's default node table. Errors are caught inside each method and turned into
 * null or false, so callers cannot tell a failure from a plain miss.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Tree helpers shared by the dialogs for finding parents, checking duplicate properties and
    /// searching or inserting nodes.
    /// </summary>
    public class CExtendedHelperClass : CBasicHelperClass
    {



        public CExtendedHelperClass()
        {

        }


        //This function will check the array list to find a node that is not equal to the current node
        // and under which oCurrent can be a subnode
        public CDefaultNode FindParent(CDefaultNode oCurrent, CEnvironmentClass Env)
        {
            try
            {

                // A null node is answered with null, the same result as when no candidate accepts
                // it.
                if (oCurrent == null)
                {
                    return null;
                }

                CDefaultNode oTest=null;

                // The table is a SortedList, so candidates are tried in key order and the first
                // default node that accepts oCurrent wins, even if a later one would also accept
                // it.
                for (int i = 0; i < Env.m_oDefaultNodesTable.Count; i++)
                {
                    oTest = (CDefaultNode)Env.m_oDefaultNodesTable.GetByIndex(i);

                    // Skipping oCurrent itself keeps a node type from being reported as its own
                    // parent.
                    if (oTest != oCurrent)
                    {
                        // The first argument is passed as null, so only the two default node
                        // definitions are compared, not any particular tree node instance.
                        if (oTest.CanBeSubNode(null, oCurrent))
                        {
                            return oTest;
                        }

                    }

                }
                return null;

            }
            catch (System.Exception)
            {
                // An exception, such as a table value that is not a CDefaultNode, is reported as
                // no parent.
                return null;
            }
        }


        /// <summary>
        /// Compares the property at this index on each node, skipping nodes where that property is
        /// disabled. An index out of range ends the search as not present.
        /// </summary>
        public bool IsAlreadyPresent(ArrayList oNodesToCheck, int iPropertyNumber, string sPropertyValue)
        {
            try
            {
                CTreeNode oTestNode;
                ArrayList oProperties;

                bool bPresent = false;

                // Every entry must be a CTreeNode; any other entry throws, and the catch turns
                // that into false.
                for (int i = 0; i < oNodesToCheck.Count; i++)
                {
                    oTestNode = (CTreeNode)oNodesToCheck[i];

                    oProperties = oTestNode.GetProperties();

                    // The disabled check runs before the value is read, so a disabled property
                    // never causes a match.
                    if (!oTestNode.IsDisabled(iPropertyNumber))
                    {
                        // The comparison is exact and case-sensitive on the property's ToString. A
                        // null property value throws, and the result is then false even if a match
                        // would have come later.
                        if (oProperties[iPropertyNumber].ToString() == sPropertyValue)
                        {
                            bPresent = true;
                            break;
                        }
                    }
                }

                return bPresent;
            }
            catch (System.Exception)
            {
                // A failure is reported as not present, so callers may go on to accept a duplicate
                // value.
                return false;
            }
        }

        /// <summary>
        /// Empty values and General.PropertyNotFound never count as a match, even if sPropertyValue
        /// is one of them.
        /// </summary>
        public bool IsAlreadyPresent(ArrayList oNodesToCheck, string sPropertyName, string sPropertyValue)
        {
            try
            {
                CTreeNode oTestNode;
                string sRetrieved;

                bool bPresent = false;

                for (int i = 0; i < oNodesToCheck.Count; i++)
                {
                    oTestNode = (CTreeNode)oNodesToCheck[i];

                    // The property is looked up by name on each node. A node without that property
                    // yields General.PropertyNotFound, which the next check skips.
                    sRetrieved = oTestNode.GetPropertyValue(sPropertyName);

                    if ((sRetrieved != "") && (sRetrieved != General.PropertyNotFound))
                    {
                        // String equality is ordinal and case-sensitive, so "Zone1" and "zone1"
                        // both count as distinct.
                        if (sRetrieved == sPropertyValue)
                        {
                            bPresent = true;
                            break;
                        }
                    }
                }

                return bPresent;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Searching up checks the node itself, then its ancestors; searching down checks only
        /// descendants, depth first, and never the starting node.
        /// </summary>
        public CTreeNode SetSelectedTreeNode(CTreeNode oCurrentNode, string sSearchFor, bool bDirectionUp)
        {
            CTreeNode oFoundNode = null;
            bool bIsAvailable = false;
            try
            {

                if (sSearchFor == null)
                {
                    return null;
                }

                // A search text made only of spaces is rejected. Otherwise the text is matched
                // untrimmed, so " A" does not match a node named "A".
                if (sSearchFor.Trim() == "")
                {
                    return null;
                }

                if (oCurrentNode == null)
                {
                    return null;
                }

                if (bDirectionUp)
                {
                    if (oCurrentNode.GetNodeName() == sSearchFor)
                    {
                        return oCurrentNode;
                    }

                    // Recursion climbs m_oParent until a match is found or the root's null parent
                    // ends the climb at the null check above.
                    oFoundNode = oCurrentNode.m_oParent;
                    oFoundNode = SetSelectedTreeNode(oFoundNode, sSearchFor, bDirectionUp);
                }
                else
                {
                    int i = 0;

                    if (oCurrentNode.m_iNoOfSubNodes != 0)
                    {
                        for (i = 0; i < oCurrentNode.m_iNoOfSubNodes; i++)
                        {
                            // Children are fetched by index up to m_iNoOfSubNodes, so only the sub
                            // nodes that GetNode serves by index are searched.
                            oFoundNode = oCurrentNode.GetNode(i);

                            if (oFoundNode != null)
                            {
                                if (oFoundNode.GetNodeName() == sSearchFor)
                                {
                                    bIsAvailable = true;
                                    break;
                                }

                                if (oFoundNode.m_iNoOfSubNodes != 0)
                                {
                                    // Example: root R has children A and B, and A has a child
                                    // named "C". Searching down from R for "C" finds no match on
                                    // A, recurses into A, returns C and stops before reaching B.
                                    oFoundNode = SetSelectedTreeNode(oFoundNode, sSearchFor, bDirectionUp);
                                    if (oFoundNode != null)
                                    {
                                        bIsAvailable = true;
                                        break;
                                    }

                                }
                            }
                        }

                        // Without this, the last child looked at would be returned even though it
                        // did not match.
                        if (!bIsAvailable)
                        {
                            oFoundNode = null;
                        }

                    }

                }

                return oFoundNode;
            }
            catch
            {
                // On an exception, the node last assigned is still returned if its own name
                // matches. Otherwise the result is null.
                if (oFoundNode != null)
                {
                    if (oFoundNode.GetNodeName() == sSearchFor)
                    {
                        return oFoundNode;
                    }
                }

                return null;

            }

        }


        /// <summary>
        /// Each node's Tag must hold a CTreeNode. When searching down, descendants are checked depth
        /// first and null is returned if none matches.
        /// </summary>
        public TreeNode SetSelectedTreeViewNode(TreeNode oCurrentNode, string sSearchFor, bool bDirectionUp)
        {
            TreeNode oFoundNode = null;
            try
            {

                if (sSearchFor == null)
                {
                    return null;
                }

                if (sSearchFor.Trim() == "")
                {
                    return null;
                }

                if (oCurrentNode == null)
                {
                    return null;
                }

                if (bDirectionUp)
                {
                    // A node whose Tag is null or not a CTreeNode throws here, and the catch
                    // returns null.
                    if (((CTreeNode)oCurrentNode.Tag).GetNodeName() == sSearchFor)
                    {
                        return oCurrentNode;
                    }

                    // A top-level TreeNode has a null Parent, so the climb stops there without a
                    // match.
                    oFoundNode = oCurrentNode.Parent;
                    oFoundNode = SetSelectedTreeViewNode(oFoundNode, sSearchFor, bDirectionUp);
                }
                else
                {
                    if (oCurrentNode.Nodes.Count != 0)
                    {
                        for (int i = 0; i < oCurrentNode.Nodes.Count; i++)
                        {
                            oFoundNode = oCurrentNode.Nodes[i];

                            if (oFoundNode != null)
                            {
                                if (((CTreeNode)oFoundNode.Tag).GetNodeName() == sSearchFor)
                                {
                                    return oFoundNode;
                                }

                                if (oFoundNode.Nodes.Count != 0)
                                {
                                    oFoundNode = SetSelectedTreeViewNode(oFoundNode, sSearchFor, bDirectionUp);
                                    if (oFoundNode != null)
                                    {
                                        return oFoundNode;
                                    }
                                }
                            }
                        }

                        // Reached only when no child or descendant matched. It clears the last
                        // child that was looked at.
                        oFoundNode = null;
                    }

                }

                return oFoundNode;
            }
            catch (System.Exception)
            {
                // The catch repeats the Tag cast, so it can only recover a node whose Tag is a
                // valid CTreeNode.
                if (oFoundNode != null)
                {
                    if (((CTreeNode)oFoundNode.Tag).GetNodeName() == sSearchFor)
                    {
                        return oFoundNode;
                    }
                }

                return null;

            }

        }

        //This function adds a node to the Tree after its perent has been set..
        public TreeNode AddToTree(TreeNode oBelow, CTreeNode oNodeAlreadyCreated, int iPosition)
        {
            // With bSafe false, a new TreeNode is always created, even when the node already has a
            // linked one.
            return AddToTree(oBelow, oNodeAlreadyCreated, iPosition, false);
        }

        public TreeNode CreateTreeNodeObject(CTreeNode oNodeAlreadyCreated)
        {
            TreeNode oCreated = null;

            if (oNodeAlreadyCreated != null)
            {
                // The label is taken from m_sDisplayName at creation time. A later change to that
                // name does not update the label through this code.
                oCreated = new TreeNode(oNodeAlreadyCreated.m_sDisplayName);
                oCreated.Tag = oNodeAlreadyCreated;

                // The back link is what lets a later bSafe call reuse this TreeNode instead of
                // building a second one.
                oNodeAlreadyCreated.LinkedTreeNode = oCreated;
            }

            return oCreated;
        }

        /// <summary>
        /// With bSafe set, the TreeNode already linked to the node is reused instead of a new one
        /// being created. A position past the end appends. Image indices are reset to -1 so the
        /// tree's default image is shown.
        /// </summary>
        public TreeNode AddToTree(TreeNode oBelow, CTreeNode oNodeAlreadyCreated, int iPosition, bool bSafe)
        {
            TreeNode oTest = null;
            try
            {
                if (bSafe && (oNodeAlreadyCreated.LinkedTreeNode != null))
                {
                    oTest = (TreeNode)oNodeAlreadyCreated.LinkedTreeNode;

                    // Example: if oBelow has 3 children, position 1 makes the node the second
                    // child, while position 3 or 7 appends it as the fourth.
                    if (iPosition < oBelow.Nodes.Count)
                    {
                        oBelow.Nodes.Insert(iPosition, oTest);
                    }
                    else
                    {
                        oBelow.Nodes.Add(oTest);
                    }

                    oTest.ImageIndex = -1;
                    oTest.SelectedImageIndex = -1;

                    return oTest;
                }
                else
                {
                    oTest = CreateTreeNodeObject(oNodeAlreadyCreated);

                    if (iPosition < oBelow.Nodes.Count)
                    {
                        oBelow.Nodes.Insert(iPosition, oTest);
                    }
                    else
                    {
                        oBelow.Nodes.Add(oTest);
                    }

                    oTest.ImageIndex = -1;
                    oTest.SelectedImageIndex = -1;

                    return oTest;
                }

            }
            catch (System.Exception)
            {
                // A node that failed to attach is taken back out of the tree so no partly added
                // node is left behind.
                if (oTest != null)
                {
                    if (oTest.TreeView != null)
                    {
                        // For a reused node, this also detaches it from any tree it was already in
                        // when the failure happened.
                        oTest.Remove();
                    }

                    // Need to destroy the node when it could not be attached to tree.
                    oTest = null;
                }

                return null;
            }

        }

        /// <summary>
        /// Bounds the position by visible or non-visible sub node count, matching the new node's
        /// visibility; at or past that count the node is appended.
        /// </summary>
        public bool AddNode(CTreeNode oBelow, CTreeNode oNodeAlreadyCreated, int iPosition)
        {
            int iDepth = 0;
            try
            {
                // Visible and non-visible sub nodes are counted separately, so the position is
                // read within the group that the new node joins.
                if (oNodeAlreadyCreated.m_oDefaultNode.Visible)
                {
                    iDepth = oBelow.m_iNoOfSubNodes;
                }
                else
                {
                    iDepth = oBelow.NoOfNonVisibleSubNodes;
                }

                // Example: with 4 visible sub nodes, a visible node at position 2 is inserted
                // there, while position 4 or more appends it.
                if (iPosition < iDepth)
                {
                    oBelow.AddNode(oNodeAlreadyCreated, iPosition);
                }
                else
                {
                    oBelow.AddNode(oNodeAlreadyCreated);
                }

                return true;
            }
            catch (System.Exception)
            {
                // Any exception, such as a null node or a missing default node, is reported as
                // false with nothing added by this method.
                return false;
            }

        }



        /// <summary>
        /// Like SetSelectedTreeNode but matches on the default node's type, and a found descendant
        /// is returned straight away.
        /// </summary>
        public CTreeNode SetSelectedPPTypeNode(CTreeNode oCurrentNode, string sSearchFor, bool bDirectionUp)
        {
            CTreeNode oFoundNode = null;
            try
            {

                if (sSearchFor == null)
                {
                    return null;
                }

                if (sSearchFor.Trim() == "")
                {
                    return null;
                }

                if (oCurrentNode == null)
                {
                    return null;
                }

                if (bDirectionUp)
                {
                    // Matching uses IsType on the default node rather than the node name, so the
                    // node's own name plays no part.
                    if (oCurrentNode.m_oDefaultNode.IsType(sSearchFor))
                    {
                        return oCurrentNode;
                    }

                    oFoundNode = oCurrentNode.m_oParent;
                    oFoundNode = SetSelectedPPTypeNode(oFoundNode, sSearchFor, bDirectionUp);
                }
                else
                {
                    int i = 0;

                    if (oCurrentNode.m_iNoOfSubNodes != 0)
                    {
                        for (i = 0; i < oCurrentNode.m_iNoOfSubNodes; i++)
                        {
                            oFoundNode = oCurrentNode.GetNode(i);

                            if (oFoundNode != null)
                            {
                                if (oFoundNode.m_oDefaultNode.IsType(sSearchFor))
                                {
                                    return oFoundNode;
                                }

                                if (oFoundNode.m_iNoOfSubNodes != 0)
                                {
                                    oFoundNode = SetSelectedPPTypeNode(oFoundNode, sSearchFor, bDirectionUp);
                                    if (oFoundNode != null)
                                    {
                                        return oFoundNode;
                                    }

                                }
                            }
                        }

                        // Reached only after every child and its descendants failed to match.
                        oFoundNode = null;

                    }

                }

                return oFoundNode;
            }
            catch
            {
                if (oFoundNode != null)
                {
                    // This recovery check compares the ppType property text for equality rather
                    // than calling IsType.
                    if (oFoundNode.m_oDefaultNode.GetProperty(DefaultProperties.ppType) == sSearchFor)
                    {
                        return oFoundNode;
                    }
                }

                return null;

            }

        }

    }
}
