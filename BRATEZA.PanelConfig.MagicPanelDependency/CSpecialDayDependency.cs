/*
 * Keeps special-day nodes, each holding a day.month date property, in date order under their
 * parent node. When a special day is added or dropped in, AdjustInsertPosition uses GetDate,
 * GetMaxMinValues and GetFreeDay to choose an unused date near the neighbouring special day. It
 * writes that date onto the new node and returns the index that keeps the siblings sorted. For a
 * plain move it only returns an index based on the node's existing date. When the date property is
 * edited, OnUpdateOfProperties moves the node to its sorted place, in both the parent's sub-node
 * list and the linked tree view.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CSpecialDayDependency: CNodeDependency
    {
        /// <summary>
        /// Name of the date property, read from the environment resources in the constructor; every
        /// date read or write in this class uses it.
        /// </summary>
        private string m_sDate;
        public CSpecialDayDependency(CEnvironmentClass Env): base(Env)
        {
            m_sDate = m_oEnv.GetResource(69705);
        }
        /// <summary>
        /// Answers true for every combination of arguments, so special-day nodes always report that
        /// their placement is controlled here.
        /// </summary>
        public override bool IsPositionControlOverriden(
            bool bMaintainInsertPosition,
            CTreeNode oBelowNode,
            CTreeNode oAddedNode)
        {
            return true;
        }
        /// <summary>
        /// Splits the date property on the dot and expects day first, then month: "14.2" gives iDay
        /// 14 and iMonth 2. Both parts are converted with CBasicHelperClass.ConvertToInt.
        /// </summary>
        public void GetDate(ref int iDay, ref int iMonth, CTreeNode oNode)
        {
            string sDate = oNode.GetPropertyValue(m_sDate);
            string[] split = sDate.Split(new char[] {'.'});
            iDay = CBasicHelperClass.ConvertToInt(split[0]);
            iMonth = CBasicHelperClass.ConvertToInt(split[1]);
        }
        /// <summary>
        /// Marks every day already used in iMonth by the nodes in oAllSpecialDays, then returns the
        /// lowest unmarked day from 1 to iMax. Example: month 2, iMax 29, existing dates 1.2, 2.2
        /// and 4.2 mark slots 0, 1 and 3, so iFreeDay becomes 3 and the result is true. If all days
        /// are taken, it returns false and iFreeDay keeps its incoming value.
        /// </summary>
        public bool GetFreeDay(
            int iMonth,
            int iMin,
            int iMax,
            ref int iFreeDay,
            ArrayList oAllSpecialDays)
        {
            int i;
            int iDay = 0;
            int iAMonth = 0;
            int iADay = 0;
            // Slot d-1 stands for day d, so a stored day must lie between 1 and iMax to be marked.
            bool[] bFoundDays = new bool[iMax];
            bool bFreeDayFound = false;

            for (i = 0; i < oAllSpecialDays.Count; i++)
            {
                CTreeNode oNode = (CTreeNode)oAllSpecialDays[i];
                GetDate( ref iADay, ref iAMonth, oNode);
                if (iMonth == iAMonth )
                {
                    bFoundDays[iADay-1] = true;
                }
            }
            for (i = 0; i < iMax; i++)
            {
                if (bFoundDays[i] == false)
                {
                    bFreeDayFound = true;
                    iFreeDay = i + 1;
                    break;
                }
            }
            return bFreeDayFound;
        }
        /// <summary>
        /// Sets iMin to 1 and iMax to the length of the month. February counts as 29 days, so a
        /// date of 29.2 always fits. A month outside 1 to 12 leaves iMax as it was passed in.
        /// </summary>
        public void  GetMaxMinValues(
            int iMonth,
            ref int iMax,
            ref int iMin)
        {
            iMin = 1;
            switch( iMonth)
            {            
                case 1 :
                    iMax=31;
                    break;

                case 2 :
                    iMax=29;
                    break;
                
                case 3 :
                    iMax=31;
                    break;
                
                case 4 :
                    iMax=30;
                    break;
                
                case 5 :
                    iMax=31;
                    break;
                
                case 6 :
                    iMax=30;
                    break;
                
                case 7 :
                    iMax=31;
                    break;
                
                case 8 :
                    iMax=31;
                    break;
                
                case 9 :
                    iMax=30;
                    break;
                
                case 10 :
                    iMax=31;
                    break;
                
                case 11 :
                    iMax=30;
                    break;
                
                case 12 :
                    iMax=31;
                    break;
                

            }
        }

        /// <summary>
        /// Returns the child index at which oAddedNode should sit under oBelowNode so that the
        /// special days stay in date order. For an addition or drag-drop, it also assigns the added
        /// node a free date. Without any special-day sibling, the node goes to the end.
        /// </summary>
        public override int AdjustInsertPosition(
            int iSpecifiedPosition,
            bool  bMaintainInsertPosition,
            CTreeNode  oBelowNode,
            CTreeNode  oAddedNode,
            bool bAdditionOperation,
            DragDropEffects oDragDropEffects
            )
        {
            int iReturnPosition = iSpecifiedPosition;

            int iDay = 0;
            int iMonth = 0;
            CExtendedHelperClass oHelper =
                        new CExtendedHelperClass();

            CTreeNode oSpecialDay = null;

            ArrayList oAllSpecialDay = new ArrayList();
            ArrayList oSameSpecialDay = new ArrayList();

            int iMax = 0;
            int iMin = 0;

            bool 
                isCol = false;

            int iFreeDay = 0;

            int iFreeMonth = 0;
            
            CTreeNode oTempSpecialDay = null;

            // Steps back one slot so the node just above the requested position serves as the
            // reference neighbour; at position 0 the first child is used instead.
            if(iReturnPosition > 0)
            {
                iReturnPosition--;
            }
            oSpecialDay = oBelowNode.GetNode(iReturnPosition);

            // Restores the requested position as the default result, which the move branch keeps
            // when no later date is found.
            iReturnPosition = iSpecifiedPosition;

            oHelper.GetAllOfSpecificName(oAllSpecialDay ,
                oBelowNode,
                oAddedNode.GetNodeName(), false);

            // The added node may already be among the collected siblings; it is dropped so that
            // its own date does not block a day or affect the ordering.
            oAllSpecialDay.Remove (oAddedNode);

            // A neighbour with a different node name carries no date to start from, so the first
            // special-day sibling is used in its place.
            if((oSpecialDay!=null) && 
                !(oSpecialDay.GetNodeName() ==
                  oAddedNode.GetNodeName()))
            {
                oSpecialDay = null;
            }

            if(oSpecialDay == null&& oAllSpecialDay.Count> 0 )
            {
                oSpecialDay = (CTreeNode) 
                    oAllSpecialDay[0];
            }
            if(oSpecialDay!=null)
            {
                // When an addition operation
                // is being made
                if(bAdditionOperation ||
                    oDragDropEffects!=DragDropEffects.None)
                {
                    // The search for a free day tries the neighbour's month first, then the next
                    // month, then the previous month, and finally January through December.
                    // iMonthToFindGapWithin follows each attempt, so it ends up naming the month
                    // that supplied iFreeDay.
                    GetDate(ref iDay, ref iMonth, 
                        oSpecialDay);
                    GetMaxMinValues(iMonth, 
                        ref iMax,ref iMin);

                    int iMonthToFindGapWithin = iMonth;
                    isCol = GetFreeDay(iMonth , iMin ,iMax,
                        ref iFreeDay, oAllSpecialDay);

                    // December has no next month and January has no previous month; the bounds
                    // checks skip those two steps.
                    if(!isCol && (iMonth+1)<=12)
                    {
                        iMonthToFindGapWithin = iMonth + 1;

                        GetMaxMinValues(iMonth + 1 , 
                            ref iMax,ref iMin);

                        isCol = GetFreeDay(iMonth + 1 , 
                            iMin ,iMax, ref iFreeDay, 
                            oAllSpecialDay);


                    }
                    if(!isCol && (iMonth-1)> 0)
                    {
                        iMonthToFindGapWithin = iMonth -  1;

                        GetMaxMinValues(iMonth -1 , 
                            ref iMax,ref iMin);
                        isCol = GetFreeDay(iMonth-1 , 
                            iMin ,iMax, ref iFreeDay, 
                            oAllSpecialDay);


                    }
                    if(!isCol)
                    {
                        // This loop reuses iMonth as its counter; the neighbour's month is no
                        // longer needed once the three nearby months have been tried.
                        for(iMonth=1 ; iMonth<=12;iMonth++)
                        {
                            iMonthToFindGapWithin = iMonth;
                            GetMaxMinValues(iMonth, 
                                ref iMax,ref iMin);
                            isCol = GetFreeDay(iMonth , iMin ,iMax,
                                ref iFreeDay, oAllSpecialDay);

                            if(isCol)
                                break;
                        }
                    }

                    // With no other special day, there is nothing to order against, so the node is
                    // appended after all existing children.
                    if(oAllSpecialDay.Count <= 0)
                    {
                        iReturnPosition = oBelowNode.m_iNoOfSubNodes;
                    }
                    else
                    {

                        int i;

                        // Collects the siblings that share the chosen month; they are used below
                        // to place the node by day.
                        for(i = 0 ; i <oAllSpecialDay.Count; ++i)
                        {
                            oTempSpecialDay = (CTreeNode)oAllSpecialDay[i] ;


                            GetDate(ref iDay , ref iMonth , oTempSpecialDay );

                            if(iMonthToFindGapWithin == iMonth)
                            {
                                oSameSpecialDay.Add(oTempSpecialDay);
                            }
                        }
                                    
                        int tempFreeDay = 0;
                        int tempMonth = 0;

                        // Walks the siblings in list order, which is expected to follow date
                        // order. The first sibling whose month is at or after the chosen month
                        // gives the index; otherwise the position ends just after the last sibling
                        // seen.
                        for(i =0; i < oAllSpecialDay.Count; ++i)
                        {
                            oTempSpecialDay = (CTreeNode) oAllSpecialDay[i];

                            GetDate(ref tempFreeDay , ref tempMonth, 
                                oTempSpecialDay );

                            if(iMonthToFindGapWithin <= tempMonth)
                            {
                                // Free day does not lie between 
                                // the range of Special Day (Day,Month) 2
                                iReturnPosition = oTempSpecialDay.m_iIndex;

                                break;
                            }else
                            {
                                // Otherwise, put the added Special Day
                                // after the existing Special day
                                iReturnPosition = oTempSpecialDay.m_iIndex + 1;
                            }
                        }

                        // Narrows the position by day within the chosen month and overrides the
                        // month-level result. Example: siblings 1.3, 5.3 and 10.4 with free day 2
                        // in month 3. The month pass stops at 1.3. Here 1.3 (day 1 < 2) moves the
                        // position after it, and 5.3 (2 <= 5) places the node at 5.3's index.
                        for(i =0; i < oSameSpecialDay.Count; ++i)
                        {
                            oTempSpecialDay = (CTreeNode) oSameSpecialDay[i];

                            GetDate(ref tempFreeDay , ref tempMonth, 
                                oTempSpecialDay );

                            if(iFreeDay <= tempFreeDay)
                            {
                                iReturnPosition = oTempSpecialDay.m_iIndex;
                                break;
                            }else
                            {
                                iReturnPosition = oTempSpecialDay.m_iIndex + 1;
                            }
                        }


                    }

                    // Stores the chosen date in the same day.month form that GetDate reads, for
                    // example free day 2 in month 3 gives "2.3".
                    oAddedNode.SetPropertyValue(m_sDate , 
                        iFreeDay.ToString() + "." + 
                        iMonthToFindGapWithin.ToString());
                }
                else
                {
                    // When a move operation is being
                    // made.
                    int i;
                    int iAfterDay=0;
                    int iAfterMonth = 0;
                    int iPreviousDay = 0;
                    int iPreviousMonth =0;

                    // For a move, returns the index of the first sibling whose date is later than
                    // the added node's date. A sibling in the same month with an equal or earlier
                    // day is skipped. Example: the added node is 10.4 and the siblings are 5.4,
                    // 10.4 and 12.4; the result is 12.4's index. If no later date exists, the
                    // requested position stands.
                    for(i=0 ; i< oAllSpecialDay.Count;i++)
                    {
                        GetDate(ref iPreviousDay, ref iPreviousMonth,
                            ((CTreeNode) oAllSpecialDay[i]));

                        GetDate(ref iAfterDay , ref iAfterMonth , oAddedNode);

                        if(iAfterMonth  <=  iPreviousMonth )
                        {
                            if(iAfterMonth == iPreviousMonth)
                            {
                                if(iAfterDay >=  iPreviousDay )
                                {
                                    continue;
                                }
                            }
                            iReturnPosition = 
                                ((CTreeNode) oAllSpecialDay[i]).m_iIndex ;
                            break;
                        }
                    }
                }

            }else
            {
                iReturnPosition = oBelowNode.m_iNoOfSubNodes;
            }			


            return iReturnPosition;
        }

        /// <summary>
        /// After an edit that changed the date, moves the special-day node among its Specialday
        /// siblings so that dates stay in order. The parent's sub-node list and its tree view nodes
        /// change together, and the base class handling then runs.
        /// </summary>
        public override bool OnUpdateOfProperties(
            CTreeNode oCurrentNode,
            TreeNode oCurrentTreeNode,
            ArrayList oOldProperties)
        {

            // The same position index is used for the current value and for oOldProperties, so the
            // old property list must be in property order.
            int iPropIndex = oCurrentNode.GetPropertyPosition(m_sDate);

            CExtendedHelperClass oHelper = new CExtendedHelperClass();


            // Without the old values, nothing can be compared, so only the base handling runs.
            if(oOldProperties != null )
            {
                string sDate = oCurrentNode.GetPropertyValue(iPropIndex);

                string sOldDate = oOldProperties[iPropIndex ].ToString ();

                ArrayList oSpecialDay = new ArrayList();

                // Reordering happens only when the date text actually changed; other property
                // edits leave the position alone.
                if(sDate != sOldDate)
                {
                    oHelper.GetAllOfSpecificName(oSpecialDay,
                        oCurrentNode.m_oParent ,
                        CMagicPanelNodeNames.Specialday, false);
                    oSpecialDay.Remove(oCurrentNode);

                    if(oSpecialDay.Count > 0)
                    {
                        int i;
                        int iCurrentDay = 0;
                        int iCurrentMonth =0;
                        int iIterateDay = 0;
                        int iIterateMonth = 0;
                        CTreeNode oIterateNode = null;
                        CTreeNode oTreeNodeBeforeWhich = null;
                        CTreeNode oParent = oCurrentNode.m_oParent;

                        TreeNode oParentTreeNode = oParent.LinkedTreeNode;

                        ArrayList oSameSpcDay = new ArrayList();
                        GetDate(ref iCurrentDay, 
                            ref iCurrentMonth , oCurrentNode);

                        // Gathers the siblings that fall in the node's new month, used for
                        // placement by day.
                        for(i =0; i < oSpecialDay.Count;i++)
                        {
                            oIterateNode = 
                                (CTreeNode)oSpecialDay[i];

                            GetDate(ref iIterateDay , 
                                ref iIterateMonth , oIterateNode);

                            if(iIterateMonth == iCurrentMonth)
                            {
                                oSameSpcDay.Add(oIterateNode); 
                            }
                        }



                        // Looks for the first sibling whose month is at or after the new month.
                        // oIterateNode is left null when every sibling lies in an earlier month.
                        for(i =0; i < oSpecialDay.Count;i++)
                        {
                            oIterateNode = 
                                (CTreeNode)oSpecialDay[i];

                            GetDate(ref iIterateDay , 
                                ref iIterateMonth , 
                                oIterateNode);

                            if(iCurrentMonth <= iIterateMonth)
                            {
                                break;
                            }else
                            {
                                oIterateNode = null;
                            }
                        }

                        // Every sibling is in an earlier month, so the node will go right after
                        // the last sibling.
                        if(oIterateNode == null)
                        {
                            oTreeNodeBeforeWhich = 
                                (CTreeNode) oSpecialDay[oSpecialDay.Count -1];

                        }

                        // Within the same month, the node goes before the first sibling with an
                        // equal or later day, or after the last same-month sibling. Example:
                        // same-month siblings 3.5 and 9.5 with a new date of 6.5 give 9.5 as the
                        // target.
                        if(oSameSpcDay.Count > 0)
                        {
                            for(i =0; i < oSameSpcDay.Count; i++)
                            {
                                oIterateNode = 
                                    (CTreeNode) oSameSpcDay[i];
                                
                                GetDate(ref iIterateDay ,
                                    ref iIterateMonth , oIterateNode);

                                if(iCurrentDay <= iIterateDay )
                                {
                                    break;
                                }
                                else
                                {
                                    oIterateNode = null;
                                }
                            }

                            if(oIterateNode == null)
                            {
                                oTreeNodeBeforeWhich = 
                                    (CTreeNode) oSameSpcDay[oSameSpcDay.Count -1];

                            }
                        }

                        // The node is removed from both the model list and the tree view
                        // collection before reinserting. Both use the same index so the two stay
                        // aligned.
                        if(oIterateNode != null)
                        {
                            // Change the structure to it.
                            oParent.m_oSubNodes.Remove(oCurrentNode);
                            oParentTreeNode.Nodes.Remove(oCurrentNode.
                                LinkedTreeNode );

                            oParentTreeNode.Nodes.Insert(
                                oIterateNode.m_iIndex  ,
                                oCurrentNode.LinkedTreeNode
                                );

                            oParent.m_oSubNodes.Insert(
                                oIterateNode.m_iIndex, 
                                oCurrentNode);
                        }
                        else if(oTreeNodeBeforeWhich != null)
                        {
                            // Change the structure to it.
                            oParent.m_oSubNodes.Remove(oCurrentNode);
                            oParentTreeNode.Nodes.Remove(oCurrentNode.
                                LinkedTreeNode );

                            // If a child follows the reference sibling, the node is inserted at
                            // that index; otherwise it is appended at the end of both lists.
                            if(oParent.GetNode(
                                oTreeNodeBeforeWhich.m_iIndex + 1) != null)
                            {
                                oParentTreeNode.Nodes.Insert(
                                    oTreeNodeBeforeWhich.m_iIndex + 1,
                                    oCurrentNode.LinkedTreeNode
                                    );

                                oParent.m_oSubNodes.Insert(
                                    oTreeNodeBeforeWhich.m_iIndex + 1, 
                                    oCurrentNode);
                            }
                            else
                            {
                                oParentTreeNode.Nodes.Add(
                                    oCurrentNode.LinkedTreeNode);

                                oParent.m_oSubNodes.Add(oCurrentNode);
                            }
                        }

                        // Reselects the moved node so that the tree view keeps it as the current
                        // selection after the reinsertion.
                        oCurrentNode.LinkedTreeNode.
                            TreeView.SelectedNode = 
                            oCurrentNode.LinkedTreeNode;
                    }
                }
            }

            return base.OnUpdateOfProperties(oCurrentNode,
                oCurrentTreeNode, 
                oOldProperties);
        }
    }
}
