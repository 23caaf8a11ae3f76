/*
 * Manages which nodes belong to a zone through two list boxes, keeping m_oALstNewUnassigned and
 * m_oALstNewAssigned in the same order as m_olst_NotAssigned and m_olst_Assigned. The group's
 * usage type, the first non-trouble usage type among assigned nodes, drives filtering:
 * PopulateUnAssignedList hides unassigned nodes of other types, while m_ALstOriginalUnassigned
 * remembers the nodes that may need to come back. Add and Remove move nodes between the lists,
 * recompute the usage type and re-run the filter and the day-mode rules for the fire-internal
 * type. On OK the hidden nodes are restored before the base handling, then the zone's point
 * children are reconciled with the assigned nodes and assigned nodes receive the zone's day mode.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    public class CZoneDialog : CMgmtSubNodeBaseDialog
    {
        //========================================================================================================================
        private const string m_sEmptyGroup = "EmptyGroup";
        /// <summary>
        /// Usage-type list from the environment; only its display values for MP_UT_TROUBLE and
        /// MP_UT_FIRE_INT are used here, compared as strings with node properties.
        /// </summary>
        private CEnumList m_oEnumList;
        private CheckBox m_oChk_DayMode;
        private GroupBox m_oGrp_AlarmInvestigation;
        private GroupBox m_oGrp_Overall;
        private TextBox m_oInvestigationTime;
        private CheckBox m_oAlarmInvestigation;

        /// <summary>
        /// Property names: the zone's own day mode (63806) is read on OK and written into the
        /// day-night property (20078) of assigned nodes.
        /// </summary>
        private string m_sDayModeProperty;
        private string m_sDayNightModeProperty;
        /// <summary>
        /// Set by the day-mode checkbox handler; on OK it decides whether every node assigned on OK
        /// or only m_oALstNewAssigned receives the zone's mode.
        /// </summary>
        private bool m_bDayModeChanged;
        /// <summary>
        /// Assigned count at load, compared with m_oAllAddedNodes.Count after the base OK handling
        /// to detect a changed assignment.
        /// </summary>
        private int m_iInitialAssignedCount = 0;
        /// <summary>
        /// Nodes unassigned at load plus nodes removed from the zone during this visit; it lets
        /// filtered-out nodes return to m_oALstNewUnassigned.
        /// </summary>
        protected System.Collections.ArrayList m_ALstOriginalUnassigned = null;

        private string m_sUsageTypeProperty;
        /// <summary>
        /// Usage type when the lists were last refiltered, and the current one; Add and Remove
        /// compare them to decide whether to refilter.
        /// </summary>
        private string m_sOriginalUsageType;
        private string m_sNewUsageType;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //========================================================================================================================
        public CZoneDialog(CEnvironmentClass Env)
            : base(Env)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            m_oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            m_sDayModeProperty = m_oEnv.GetResource(63806);
            m_sDayNightModeProperty = m_oEnv.GetResource(20078);
            m_ALstOriginalUnassigned = new System.Collections.ArrayList();
            m_sUsageTypeProperty = m_oEnv.GetResource(20059);
            m_bDayModeChanged = false;
        }

        //========================================================================================================================
        private void m_oAlarmInvestigation_EnabledChanged(object sender, EventArgs e)
        {
            // Unchecking here also raises CheckedChanged when the box was checked, which sets the
            // investigation time to "0".
            if (m_oAlarmInvestigation.Enabled == false)
            {
                m_oAlarmInvestigation.Checked = false;
            }
        }//private void m_oAlarmInvestigation_EnabledChanged

        //=========================================================================================================================
        private void m_oAlarmInvestigation_CheckedChanged(object sender, EventArgs e)
        {
            // Only reached when both controls exist, since CNodeDialog_Load attaches this handler
            // under that condition.
            if (m_oInvestigationTime != null)
            {
                if (m_oAlarmInvestigation.Checked == true)
                {
                    m_oInvestigationTime.Text = "1";
                }
                else
                {
                    m_oInvestigationTime.Text = "0";
                }
            }
        }

        //========================================================================================================================
        //Called when loaded
        protected override void CNodeDialog_Load(System.Object sender, System.EventArgs e)
        {
            // The overall group box is looked up before base.CNodeDialog_Load, unlike the other
            // controls; the resize handler sizes from it.
            m_oGrp_Overall = (GroupBox)m_oControlList["m_ogrp_MainGroupBox"];
            base.CNodeDialog_Load(sender, e);
            m_oChk_DayMode = (CheckBox)m_oControlList["m_ochk_rr63806"];
            m_oInvestigationTime = (TextBox)m_oControlList["m_otxti_rr63805"];
            m_oAlarmInvestigation = (CheckBox)m_oControlList["m_ochk_rr63803"];
            m_oGrp_AlarmInvestigation = (GroupBox)m_oControlList["m_ogrp_AlarmInvestigation"];

            // Handlers are attached only when both controls exist; DisposeDialogEvents uses the
            // same test to detach them.
            if ((m_oAlarmInvestigation != null) && (m_oInvestigationTime != null))
            {
                m_oAlarmInvestigation.CheckedChanged += new System.EventHandler(m_oAlarmInvestigation_CheckedChanged);
                m_oAlarmInvestigation.EnabledChanged += new System.EventHandler(m_oAlarmInvestigation_EnabledChanged);
            }
            // The alarm-investigation group is enabled exactly when day mode is checked, here and
            // in m_oChk_DayMode_CheckedChanged.
            if ((m_oGrp_AlarmInvestigation != null) && (m_oChk_DayMode != null))
            {
                if (m_oChk_DayMode.Checked == true)
                {
                    m_oGrp_AlarmInvestigation.Enabled = true;
                }
                else
                {
                    m_oGrp_AlarmInvestigation.Enabled = false;
                }
            }

            // Both usage-type fields start equal, so the first Add or Remove that changes the type
            // triggers a refilter.
            m_sOriginalUsageType = GetGroupUsageType();
            m_sNewUsageType = m_sOriginalUsageType;
            // SetupDayModeForFireInternal may uncheck day mode; the CheckedChanged handler is
            // attached only afterwards, so that forced change at load does not set
            // m_bDayModeChanged.
            SetupDayModeForFireInternal();
            m_iInitialAssignedCount = m_oAlstOriginalAssigned.Count;

            if (m_oChk_DayMode != null)
                m_oChk_DayMode.CheckedChanged += new System.EventHandler(this.m_oChk_DayMode_CheckedChanged);

            // Snapshot taken before PopulateUnAssignedList filters m_oALstNewUnassigned, so the
            // entries it removes can be restored later.
            m_ALstOriginalUnassigned.Clear();
            m_ALstOriginalUnassigned.AddRange(m_oALstNewUnassigned);
            if (m_olst_NotAssigned != null)
            {
                PopulateUnAssignedList();
            }
        }//private void CNodeDialog_Load(System.Object sender, System.EventArgs e)

        //=======================================================================================================================
        private void m_oChk_DayMode_CheckedChanged(object sender, System.EventArgs e)
        {
            // Any toggle, including an uncheck done by SetupDayModeForFireInternal after load,
            // marks the day mode as changed.
            m_bDayModeChanged = true;
            if (m_oChk_DayMode.Checked == true)
            {
                m_oGrp_AlarmInvestigation.Enabled = true;
            }
            else
            {
                m_oGrp_AlarmInvestigation.Enabled = false;
            }
        }//m_oChk_DayMode_CheckedChanged

        #region Event Handling
        //=======================================================================================================================
        protected override void cmdOK_Click(System.Object sender, System.EventArgs e)
        {
            int I = 0;
            string sMode;
            sMode = "";
            CTreeNode oNode;
            // Puts back unassigned nodes that filtering hid, skipping any already listed or now
            // assigned, so the base OK handling sees the full unassigned set.
            for (I = 0; I < m_ALstOriginalUnassigned.Count; I++)
            {
                oNode = (CTreeNode)m_ALstOriginalUnassigned[I];
                if (!m_oALstNewUnassigned.Contains(oNode) && !m_oALstNewAssigned.Contains(oNode))
                    m_oALstNewUnassigned.Add(oNode);
            }

            // The flag stops the base handler from closing the form so the point and day-mode work
            // below can run; it is reset straight away, so the close check at the end always
            // passes.
            m_bDoNotCloseFormOnOK = true;
            base.cmdOK_Click(sender, e);
            m_bDoNotCloseFormOnOK = false;

            int iCountDiff = 0;
            // E.g. 3 nodes at load and 3 in m_oAllAddedNodes gives 0; emptying a zone of 2 while
            // m_oAllAddedNodes is empty gives 2.
            iCountDiff = m_iInitialAssignedCount - m_oAllAddedNodes.Count;

            if (this.m_oDialogResult == DialogResult.OK)
            {
                // Every node assigned on OK; the point loop below reduces m_oAllAddedNodes.
                ArrayList oAllAssigned = new ArrayList(m_oAllAddedNodes);
                /// if the Assigned list is changed or if the group is changed from a different usage type to this usage type
                if ((m_oALstNewAssigned.Count > 0) || (iCountDiff != 0))
                {
                    // The iCountDiff test lets a zone whose assigned list is now empty still have
                    // its existing points deleted below.
                    ArrayList oALst = new ArrayList();
                    // Resource 20012 names the property copied from each assigned node onto its
                    // new point node.
                    string sAttribute = m_oEnv.GetResource(20012);
                    CDefaultNode oDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Point];
                    CAddition obj_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
                    CDeletion obj_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);

                    // Paired with EndSpecialMessage after the point loop.
                    m_oDisplayMessges.DisplaySpecialMessage(0);
                    m_oDependencyManager.GetDependencyObject(oDefaultNode.m_sNodeName);


                    int iPos = 0;
                    oALst.Clear();
                    // Collects the zone's existing point children into oALst.
                    m_oHelperClass.GetAllOfSpecificName(oALst, m_oTreeNode,
                        CMagicPanelNodeNames.Point, false);

                    ArrayList oConnALst = new ArrayList();

                    // A point whose first connected node is still in m_oAllAddedNodes is kept; any
                    // other point, including one with no connected node, is deleted. E.g. points
                    // for A and B with A and C assigned keeps A's point, deletes B's and leaves
                    // only C for the loop below.
                    for (I = 0; I < oALst.Count; I++)
                    {
                        oNode = (CTreeNode)oALst[I];
                        oConnALst.Clear();
                        m_oHelperClass.GetConnectedNodes(oNode, oConnALst, m_oEnv);

                        if ((oConnALst.Count > 0) && (m_oAllAddedNodes.Contains(oConnALst[0])))
                        {
                            // Removing the node here means no second point is created for it.
                            // After this loop, m_oAllAddedNodes holds only nodes without a point.
                            m_oAllAddedNodes.Remove((oConnALst[0]));
                            continue;
                        }
                        else
                        {
                            obj_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
                        }//else	
                    }//for
                    /// Add a point for each node that is newly assigned
                    foreach (object oObj in m_oAllAddedNodes)
                    {
                        oNode = (CTreeNode)(oObj);
                        // Each new point is built from the default point node template, takes the
                        // assigned node's 20012 value and is parented to the zone.
                        CTreeNode oTmpPointNode = new CTreeNode(oDefaultNode);
                        oTmpPointNode.SetPropertyValue(sAttribute, oNode.GetPropertyValue(sAttribute));
                        oTmpPointNode.m_oParent = m_oTreeNode;
                        
                        // iPos starts at 0 and grows by one per inserted point after
                        // AdjustInsertPosition may move it; the same position is used for the node
                        // tree and the tree view.
                        iPos = obj_oAddition.AdjustInsertPosition(iPos, true, m_oTreeNode, oTmpPointNode, true, DragDropEffects.None);
                        m_oHelperClass.AddNode(m_oTreeNode, oTmpPointNode, iPos);
                        m_oHelperClass.AddToTree(m_oTreeViewNode, oTmpPointNode, iPos);
                        m_oDependencyManager.UpdateDisplayNameOfNode(oTmpPointNode, oTmpPointNode.LinkedTreeNode);
                        m_oDependencyManager.SetFont(oTmpPointNode, false);
                        iPos++;
                    }//foreach(object oObj in m_oAllAddedNodes)
                    m_oDisplayMessges.EndSpecialMessage();
                }// if atleast 1 item added/removed
                //get current day-night mode of Zone
                sMode = m_oTreeNode.GetPropertyValue(m_sDayModeProperty);
                // oAllAssigned was copied before the reconciliation loop shrank m_oAllAddedNodes,
                // so the changed-mode branch reaches every node assigned on OK.
                if (m_bDayModeChanged == true)
                {
                    //if changed, assign every SI of the zone the current day mode of zone
                    foreach (object oObj in oAllAssigned)
                    {
                        oNode = (CTreeNode)(oObj);
                        oNode.SetPropertyValue(m_sDayNightModeProperty, sMode);
                    }
                }
                else
                {   //if not changed, assign only SIs which were not assigned previously
                    foreach (object oObj in m_oALstNewAssigned)
                    {
                        oNode = (CTreeNode)(oObj);
                        oNode.SetPropertyValue(m_sDayNightModeProperty, sMode);
                    }
                }

                //close dialog always
                if (m_bDoNotCloseFormOnOK == false)
                {
                    this.Close();
                }
            }
        }

        //========================================================================================================================
        public override void DisposeDialogEvents()
        {
            // The base events are detached first; the handler tests mirror those used when
            // attaching in CNodeDialog_Load.
            base.DisposeDialogEvents();
            if (m_oChk_DayMode != null)
                m_oChk_DayMode.CheckedChanged -= new System.EventHandler(this.m_oChk_DayMode_CheckedChanged);
            if ((m_oAlarmInvestigation != null) && (m_oInvestigationTime != null))
            {
                m_oAlarmInvestigation.CheckedChanged -= new System.EventHandler(m_oAlarmInvestigation_CheckedChanged);
                m_oAlarmInvestigation.EnabledChanged -= new System.EventHandler(m_oAlarmInvestigation_EnabledChanged);
            }
            m_oAlarmInvestigation = null;
            m_oInvestigationTime = null;
        }//private void DisposeDialogEvents()

        #endregion Event Handling

        #region Dispose() 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Dispose()  

        #region CMgmtSubNodeBaseDialog related functions
        //========================================================================================================================
        protected override void CMgmtSubNodeBaseDialog_Resize(System.Object sender, System.EventArgs e)
        {
            // Layout is derived from the form size; e.g. 600 by 400 gives a 580 by 325 group box,
            // Add at (270, 200), Remove at (270, 240), an unassigned list 255 wide, the assigned
            // list starting at x 320 and 250 wide, both lists sharing one height, and the button
            // row at y 344.
            m_oGrp_Overall.Size = new System.Drawing.Size(Size.Width - 20,
                Size.Height - 75);

            //Set the add and remove pointes
            int iBtnPos = Size.Width / 2 - 30;
            int iBtnHeight = Size.Height / 2;
            m_obtn_Add.Location = new System.Drawing.Point(iBtnPos, iBtnHeight);
            m_obtn_Remove.Location = new System.Drawing.Point(iBtnPos, iBtnHeight + 40);

            //Size of the left view
            int iWidthLeft = m_obtn_Add.Location.X - 15;
            int iHeightLeft = m_oGrp_Overall.Size.Height
                - m_olst_NotAssigned.Location.Y - 5;
            m_olst_NotAssigned.Size = new Size(iWidthLeft, iHeightLeft);

            int iPosLeft = m_obtn_Add.Location.X + 40 + 10;
            m_olst_Assigned.Location = new Point(iPosLeft, m_olst_Assigned.Location.Y);
            int iWidthRight = m_oGrp_Overall.Size.Width - m_olst_Assigned.Location.X - 10;
            m_olst_Assigned.Size = new Size(iWidthRight, iHeightLeft);

            //Set the Ok, Cancel pointes
            int iOkPos = Size.Width - 86;
            int iOkHeight = Size.Height - 56;
            m_obtn_Help.Location = new System.Drawing.Point(iOkPos, iOkHeight);

            // Buttons are placed right to left from Help at width minus 86, 20 pixels apart;
            // Security keeps its x and only moves to the row's height.
            iOkPos -= 20 + m_obtn_Cancel.Size.Width;
            m_obtn_Cancel.Location = new System.Drawing.Point(iOkPos, iOkHeight);

            iOkPos -= 20 + m_obtn_OK.Size.Width;
            m_obtn_OK.Location = new System.Drawing.Point(iOkPos, iOkHeight);
            m_obtn_Security.Location = new Point(m_obtn_Security.Location.X, iOkHeight);

            Refresh();
        }//protected override void CMgmtSubNodeBaseDialog_Resize(System.Object sender, System.EventArgs e)

        //===========================================================================================================================
        protected void PopulateUnAssignedList()
        {
            // The box is rebuilt from m_oALstNewUnassigned in order, so each box index matches the
            // array index that m_obtn_Add_Click relies on.
            m_olst_NotAssigned.Items.Clear();
            // With no assigned node or a trouble-type group nothing is filtered and every
            // unassigned node is shown.
            if ((m_sNewUsageType == m_sEmptyGroup) || (m_sNewUsageType == m_oEnumList.GetDisplayValue(COtherEnums.MP_UT_TROUBLE)))
            {
                for (int i = 0; i < m_oALstNewUnassigned.Count; i++)
                {
                    CTreeNode oNode = (CTreeNode)m_oALstNewUnassigned[i];
                    m_olst_NotAssigned.Items.Add(this.GetDisplayName(oNode));
                }
                return;
            }

            CTreeNode oTmpNode = (CTreeNode)m_oALstNewAssigned[0];
            oTmpNode.GetPropertyValue(m_sUsageTypeProperty);

            //  m_oALstNewUnassigned will contain the red out points
            for (int iPos = 0; iPos < m_oALstNewUnassigned.Count; )
            {
                // iPos advances only when a node is kept; a removal shifts the next node into the
                // same index. E.g. group type F with [T (trouble), F1, X, F2] keeps T and F1,
                // removes X, then keeps F2.
                CTreeNode oNode = (CTreeNode)m_oALstNewUnassigned[iPos];
                string sNodeUsage = oNode.GetPropertyValue(m_sUsageTypeProperty);

                if ((m_sNewUsageType == m_oEnumList.GetDisplayValue(COtherEnums.MP_UT_TROUBLE)) ||
                    (sNodeUsage == m_oEnumList.GetDisplayValue(COtherEnums.MP_UT_TROUBLE)))
                {
                    m_olst_NotAssigned.Items.Add(this.GetDisplayName(oNode));
                    iPos++;
                }
                else if ((sNodeUsage == m_sNewUsageType) &&
                        (!m_oALstNewAssigned.Contains(oNode)))
                {
                    m_olst_NotAssigned.Items.Add(this.GetDisplayName(oNode));
                    iPos++;
                }
                else
                {
                    // Dropped only from the working list; a node snapshotted at load or moved out
                    // by Remove stays in m_ALstOriginalUnassigned, so a later type change or OK
                    // can restore it.
                    m_oALstNewUnassigned.Remove(oNode);
                }
            }//for(int iPos = 0; iPos<m_ALstNewUnassigned.Count; )
        }//private void PopulateUnAssignedList()

        //===========================================================================================================================
        protected override void m_obtn_Add_Click(System.Object sender, System.EventArgs e)
        {
            int iCount = m_olst_Assigned.Items.Count, iNotAssInd = 0;
            if (m_olst_NotAssigned.SelectedItems.Count > 0)
            {
                // Refused when the selection would take the list past 255 entries.
                if (m_olst_Assigned.Items.Count + m_olst_NotAssigned.SelectedIndices.Count > 255)
                {
                    CMessageBox.Show(m_oEnv.GetResource(10401),
                        m_oEnv.m_sGeneralCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Box indices map straight to m_oALstNewUnassigned because both are kept in the
                // same order.
                foreach (int iIndex in m_olst_NotAssigned.SelectedIndices)
                {
                    string sItem = m_olst_NotAssigned.Items[iIndex].ToString();
                    CTreeNode oNode = (CTreeNode)m_oALstNewUnassigned[iIndex];
                    m_oALstNewAssigned.Add(oNode);
                }

                // The assigned box is rebuilt from the sorted array so box and array stay
                // index-aligned for m_obtn_Remove_Click.
                m_olst_Assigned.Items.Clear();
                m_oALstNewAssigned.Sort(m_oComparator);
                foreach (object oObj in m_oALstNewAssigned)
                {
                    CTreeNode oNode = (CTreeNode)oObj;
                    m_olst_Assigned.Items.Add(GetDisplayName(oNode));
                }

                m_olst_Assigned.SelectedIndex = m_olst_Assigned.Items.Count - 1;

                // SelectedIndex is the lowest selected index, read before removal and used
                // afterwards to select the item that moves into that slot, or the last item.
                iNotAssInd = m_olst_NotAssigned.SelectedIndex;
                // A copy of the selected indices, highest first: each removal changes the live
                // collection and moves only the items after it.
                ArrayList oSelected = new ArrayList(m_olst_NotAssigned.SelectedIndices);
                oSelected.Reverse();
                foreach (int iIndex in oSelected)
                {
                    m_olst_NotAssigned.Items.RemoveAt(iIndex);
                    m_oALstNewUnassigned.RemoveAt(iIndex);
                }//foreach(int iIndex in m_olst_NotAssigned.SelectedIndices)
            }
            // E.g. adding the first node of type F to an empty group changes the type from the
            // empty-group sentinel to F, so the unassigned list is filtered to F and trouble nodes
            // and the day-mode rules run for F.
            m_sNewUsageType = GetGroupUsageType();
            if (m_sOriginalUsageType != m_sNewUsageType)
            {
                //Repopulate the unassigned list accordingly.
                PopulateUnAssignedList();
                m_sOriginalUsageType = m_sNewUsageType;
                SetupDayModeForFireInternal();
            }
            if (iNotAssInd < m_olst_NotAssigned.Items.Count)
            {
                m_olst_NotAssigned.SelectedIndex = iNotAssInd;
            }
            else if (m_olst_NotAssigned.Items.Count > 0)
            {
                m_olst_NotAssigned.SelectedIndex = m_olst_NotAssigned.Items.Count - 1;
            }
        }//private void m_obtn_Add_Click(object sender, System.EventArgs e)

        //===========================================================================================================================
        protected override void m_obtn_Remove_Click(System.Object sender, System.EventArgs e)
        {
            /// Remove and select the next point in the list
            if (m_olst_Assigned.SelectedItems.Count > 0)
            {
                // Each removed node is also recorded in m_ALstOriginalUnassigned so cmdOK_Click
                // and later type changes can bring it back.
                foreach (int iIndex in m_olst_Assigned.SelectedIndices)
                {
                    string sItem = m_olst_Assigned.Items[iIndex].ToString();
                    CTreeNode oNode = (CTreeNode)m_oALstNewAssigned[iIndex];
                    m_oALstNewUnassigned.Add(oNode);
                    if (!m_ALstOriginalUnassigned.Contains(oNode))
                        m_ALstOriginalUnassigned.Add(oNode);
                }//foreach(int iIndex in m_olst_Assigned.SelectedIndices)

                // Removal goes highest index first as in m_obtn_Add_Click; the selection moves to
                // the slot of the item just removed, or to the new last item.
                ArrayList oSelected = new ArrayList(m_olst_Assigned.SelectedIndices);
                oSelected.Reverse();
                foreach (int iIndex in oSelected)
                {
                    m_olst_Assigned.Items.RemoveAt(iIndex);
                    m_oALstNewAssigned.RemoveAt(iIndex);
                    if (iIndex < m_olst_Assigned.Items.Count)
                    {
                        m_olst_Assigned.SelectedIndex = iIndex;
                    }
                    else if (m_olst_Assigned.Items.Count > 0)
                    {
                        m_olst_Assigned.SelectedIndex = m_olst_Assigned.Items.Count - 1;
                    }
                }
                // Unlike Add, the day-mode rules run on every removal, so emptying a fire-internal
                // group enables the day-mode checkbox again.
                m_sNewUsageType = GetGroupUsageType();
                SetupDayModeForFireInternal();

                if (m_sOriginalUsageType != m_sNewUsageType)
                {
                    // On a type change, every remembered node not already unassigned and whose
                    // display name is not in the assigned box is brought back, then sorted and
                    // filtered for the new type.
                    foreach (object oObj in this.m_ALstOriginalUnassigned)
                    {
                        CTreeNode oNode = (CTreeNode)oObj;
                        if ((!m_oALstNewUnassigned.Contains(oNode)) &&
                            (!m_olst_Assigned.Items.Contains(this.GetDisplayName(oNode))))
                            m_oALstNewUnassigned.Add(oNode);
                    }
                    m_oALstNewUnassigned.Sort(m_oComparator);
                    PopulateUnAssignedList();
                    m_sOriginalUsageType = m_sNewUsageType;
                }
                else
                {
                    //Repopulate the unassigned list accordingly.
                    m_olst_NotAssigned.Items.Clear();
                    // Without a type change nothing is filtered; sorting before filling keeps box
                    // and array aligned.
                    m_oALstNewUnassigned.Sort(m_oComparator);
                    foreach (object oObj in m_oALstNewUnassigned)
                    {
                        CTreeNode oNode = (CTreeNode)oObj;
                        m_olst_NotAssigned.Items.Add(GetDisplayName(oNode));
                    }
                }
            }
        }//private void m_obtn_Remove_Click(object sender, System.EventArgs e)
        #endregion CMgmtSubNodeBaseDialog related functions

        #region Usage Type related

        private string GetGroupUsageType()
        {
            // An empty group reports the m_sEmptyGroup sentinel. Otherwise the first assigned node
            // whose usage type is not trouble decides, and if all are trouble the last one's type,
            // trouble, is returned; e.g. [trouble, trouble, F, G] gives F.
            if (m_oALstNewAssigned.Count == 0)
                return m_sEmptyGroup;
            CTreeNode oNode;
            string sType = m_oEnumList.GetDisplayValue(COtherEnums.MP_UT_TROUBLE);
            foreach (object oObj in m_oALstNewAssigned)
            {
                oNode = (CTreeNode)oObj;
                sType = oNode.GetPropertyValue(m_sUsageTypeProperty);
                if (sType != m_oEnumList.GetDisplayValue(COtherEnums.MP_UT_TROUBLE))
                    break;
            }
            return sType;
        }

        private void SetupDayModeForFireInternal()
        {
            if (m_oChk_DayMode != null)
            {
                // For the fire-internal type an enabled day-mode checkbox is cleared and disabled
                // along with the alarm group, and an already disabled box is left alone; other
                // types re-enable the box but keep its checked state and the group as they are.
                // Clearing it after load raises CheckedChanged, which sets m_bDayModeChanged when
                // the box was checked.
                if (m_sNewUsageType == m_oEnumList.GetDisplayValue(COtherEnums.MP_UT_FIRE_INT))
                {
                    if (m_oChk_DayMode.Enabled == true)
                    {
                        m_oChk_DayMode.Checked = false;
                        m_oChk_DayMode.Enabled = false;
                        m_oGrp_AlarmInvestigation.Enabled = false;
                        return;
                    }
                }
                else
                {
                    m_oChk_DayMode.Enabled = true;
                }
            }
        }
        #endregion Usage Type related

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    } // class CZoneDialog
} // namespace BRATEZA.PanelConfig.MagicPanelGUI
