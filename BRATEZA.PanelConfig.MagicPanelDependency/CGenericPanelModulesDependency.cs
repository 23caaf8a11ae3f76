using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelConstants;
using System;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  /// <summary>
  /// Dependency handling for panel modules: slot number assignment and slot checks.
  /// </summary>
  public class CGenericPanelModulesDependency : CGenericSIDependency
	{
				
		#region Member variables ...


		/// <summary>
		/// CSC defined List.
		/// </summary>
    private CEnumList m_oEnumsList;

		/// <summary>
		/// Register all the LSN modules present under the LSN channel card, serially. 
		/// </summary>
		private System.Collections.ArrayList m_oAllMasterLSNModules;


		#endregion


		#region Constructor...

		/// <summary>
		/// CGenericPanelModulesDependency constructor.
		/// </summary>
		/// <param name="oEnv">The environment object.</param>     
		public CGenericPanelModulesDependency(CEnvironmentClass oEnv) :
		  base(oEnv)
		{
			 m_oAllMasterLSNModules = new System.Collections.ArrayList();
      m_oEnumsList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
		}
		#endregion
		
		
		#region CheckForCorrectValues...
		/// <summary>
		/// The method dynamically checks whether the properties values are correct. 
		/// On error, the method displays an appropriate error message.
		/// </summary>
		/// <param name="oCurrentNode"> The current node.</param>
		/// <param name="oCurrentTreeNode"> The treenode object corresponding to the current node </param>
		/// <param name="oErrors"> List of errors encountered if any.</param>
		/// <param name="oControlPropertyMapping"> Mapping controls to properties.</param>
		/// <param name="oControlList"> Sorted Lists of all controls</param>
		/// <returns>Returns true if all values are correct else to display error messages and returns false.</returns>
		public override bool CheckForCorrectValues(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode,
			System.Collections.ArrayList oErrors , System.Collections.SortedList oControlPropertyMapping, System.Collections.SortedList oControlList)
		{
			bool result = base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode,
				oErrors , oControlPropertyMapping, oControlList);
			int iSlotNum = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20008)));
			// The slot clash is added to oErrors, but true is returned even when the base check
			// failed. The caller must look at oErrors, not only at the result.
			if (IsSlotOccupied(iSlotNum, oCurrentNode))
			{
        oErrors.Add(m_oEnv.GetResource(10282));
				return true;
			}
			return result;
		}

    
    /// <summary>
    /// Determines whether the slot is occupied by other modules.
    /// </summary>
    /// <param name="slotNum">Slot num.</param>
    /// <param name="oCurrentNode">Current node.</param>
    /// <returns>True if slot is occupied. False otherwise.</returns>
    private bool IsSlotOccupied(int slotNum, CTreeNode oCurrentNode)
    {
      // Slot 0 and non-numeric values mean "no slot assigned". Such a module never clashes with
      // another, so the check is skipped.
      if(slotNum>0)
      {
        CExtendedHelperClass oExtHelper = new CExtendedHelperClass();
        System.Collections.ArrayList modList = new System.Collections.ArrayList();
        CTreeNode panel = oExtHelper.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel, true);
        oExtHelper.GetAllOfSpecificType(modList,panel,CMagicPanelNodeNames.AllPanelModules,false);        
        foreach (CTreeNode oMod in modList)
			  {
				  // The node itself is always in the list. It is left out so that it never clashes
				  // with its own slot.
				  if (!oCurrentNode.Equals(oMod))
				  {
            // Slot numbers are compared as strings, so "05" and "5" count as different slots.
            if(oMod.GetPropertyValue(m_oEnv.GetResource(20008))==slotNum.ToString()){
              return true;
            }
            else {
              // An LSN 1500 module takes two slots, its own and the next one. A module at slot N-1
              // therefore also blocks slot N.
              if (oMod.GetNodeName().Equals(CMagicPanelNodeNames.Lsn1500Module))
              {
                if ((oMod.GetPropertyValue(m_oEnv.GetResource(20008)) == (slotNum - 1).ToString()))
                {
                  return true;
                } 
              }
            }
				  }
        }
      }
      return false;
    }

		#endregion

		#region MoveSetup...

		/// <summary>
		/// MoveSetup 
		/// </summary>
		/// <param name="oMovedNode"> The node to be moved.</param>
		/// <param name="oNewParent"> The new parent of the node being moved.</param>
		/// <param name="iNewIndex">The new index.</param>
		/// <param name="bMoveSetup">A flag to indicate whether the move defined is allowed.</param>
		/// <returns>Always returns true.</returns>
		public override bool MoveSetup(CTreeNode oMovedNode, CTreeNode oNewParent, ref int iNewIndex, ref bool bMoveSetup)
		{
			bMoveSetup = true;
			return true;
		}

		#endregion

		#region OnBeforeMove...
		
    /// <summary>
    /// Limits the new index to the range of the sub nodes, registers the LSN modules together with their
    /// redundant modules and, for a move, detaches the moved node from its parent.
    /// </summary>
    /// <param name="oMovedNode">Node being moved</param>
    /// <param name="oNewParent">New parent of the node</param>
    /// <param name="iIndex">New index of the node</param>
    /// <returns>True</returns>
    public override bool OnBeforeMove (CTreeNode oMovedNode, CTreeNode oNewParent, ref int iIndex)
    {
			CTreeNode module = null;
			CTreeNode redundant = null;
			CLSNDependency oLSNDep = null;
			string sRedundant = "RedundantModule";			
			CBasicHelperClass oHelper = new CBasicHelperClass();
			int i = 0;
			// During a copy the node is not yet in the sibling list, so the index clamping and the
			// detach below are skipped.
			if (!CTreeNode.m_bCopyOperationGoingOn)
			{
				int iOldPosition = -1;
				// The moved node is taken out for a moment so that the clamp works on the other
				// siblings only. It is put back at the same position afterwards, and the final
				// detach happens further down.
				if (oNewParent.m_oSubNodes.Contains(oMovedNode))
				{
					iOldPosition = oNewParent.m_oSubNodes.IndexOf(oMovedNode);
					oNewParent.m_oSubNodes.RemoveAt(iOldPosition);
				}
				// Index 0 is never used for a module. The clamp keeps the index between 1 and the
				// sub node count minus one.
				if (iIndex == 0)
				{
					iIndex = 1;
				}
				if (iIndex >= oNewParent.m_iNoOfSubNodes)
				{
					iIndex = oNewParent.m_iNoOfSubNodes - 1;
				}
				if (iOldPosition >= 0)
				{
					oNewParent.m_oSubNodes.Insert(iOldPosition, oMovedNode);
				}
			}
			// Register the LSN modules together with their redundant modules
			m_oAllMasterLSNModules.Clear();
			oHelper.GetAllOfSpecificType(m_oAllMasterLSNModules,oMovedNode.m_oParent,
        CMagicPanelNodeNames.AllLSNModules,false);
			// Removing a redundant module from the list while looping over it shifts the later
			// items. This only works when a redundant module comes after its master in tree order.
			for (; i < m_oAllMasterLSNModules.Count; i++)
			{
				module = (CTreeNode)m_oAllMasterLSNModules[i];
				oLSNDep = (CLSNDependency)DependencyManager.GetDependencyObject(module.GetNodeName());
				redundant = oLSNDep.GetRedundantModule(module);    
				if (redundant!=null)
				{
					m_oAllMasterLSNModules.Remove(redundant);
					// The master carries its redundant partner under this key until
					// AssignSlotNumber reads the key and removes it. OnBeforeMove must therefore
					// run before AssignSlotNumber.
					module.AddNewKeyValue(sRedundant,redundant);
				}
			}
			if (!CTreeNode.m_bCopyOperationGoingOn)
			{
				// The tree view node is removed before the data node so that the two stay in step.
				// The move itself then inserts the node at its new place.
				oMovedNode.m_oParent.LinkedTreeNode.Nodes.Remove(oMovedNode.LinkedTreeNode);
				oMovedNode.m_oParent.m_oSubNodes.Remove(oMovedNode);
			}
			return true;
    }
		#endregion
		#region GetModuleAt...
		/// <summary>
		/// Obtain the module at the specified slot number under the panel oPanel
		/// </summary>
		/// <param name="oPanel">CTreeNode object Panel</param>
		/// <param name="sSlotNumber">Index</param>
		/// <returns>CTreeNode object corresponding to the module at the specified slot number</returns>
		public CTreeNode GetModuleAt(CTreeNode oPanel, string sSlotNumber)
		{
			CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();
			CTreeNode oSearchedNode = null;

			oSearchedNode = oHelper.SearchForNode(true,false,
				true,new string[]{CMagicPanelNodeNames.AllPanelModules}, null,
				oPanel,new string[]{m_oEnv.GetResource(20008)},
				new string[]{sSlotNumber});

			return oSearchedNode;                                         
		}
		#endregion

    //The function checks when a module is being moved , if it has RS232 ports assigned to it , then to update the slot number of those modules if the
    //stationary number also corresponds to the moved module. 
    protected void RS232ModulesCheck(CTreeNode oCurrentNode, string sOldSlotNumber)
    {
      try
      {
        // Only these two module types carry RS232 ports. All other nodes are left unchanged.
        if (oCurrentNode.GetNodeName() == "IO_MODULE_S20" || oCurrentNode.GetNodeName() == "IO_MODULE_RS232")
        {
          int index = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20008));
          string assignSlotTo = "0";
          string sCSTStationaryNo = m_oEnv.GetResource(20016);
          string sCSTRS232SlotNo = m_oEnv.GetResource(20065);
          string oldSlotNumber = sOldSlotNumber;
          string newSlotNumber = oCurrentNode.GetPropertyValue(index);

          CRS232PortsDependency serialPortDep = (CRS232PortsDependency)DependencyManager.GetDependencyObject(CMagicPanelNodeNames.AllRS232Ports);
          CMagicPanelSpecificHelperClass helper = new CMagicPanelSpecificHelperClass();
          if (newSlotNumber != oldSlotNumber)
          {
            int i = 0, j;

            CTreeNode assigned, free;
            System.Collections.ArrayList assignedNodesManual = new System.Collections.ArrayList();
            System.Collections.ArrayList freeNodesManual = new System.Collections.ArrayList();
            System.Collections.ArrayList copyProps = new System.Collections.ArrayList();
            // The old slot is restored for a moment. This lets GetAssignedAndFreeNodes find the
            // ports that still refer to the old slot. The new slot is set again at the end of the
            // method.
            oCurrentNode.SetPropertyValue(index, oldSlotNumber);
            j = 0;
            for (; j < oCurrentNode.m_iNoOfSubNodes; j++)
            {
              free = oCurrentNode.GetNode(j);
              if (free.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllRS232Ports))
              {
                assignSlotTo = free.GetPropertyValue(sCSTStationaryNo);
                // An empty or zero new slot means the module has no slot. Its ports are then
                // pointed at slot 0, stationary 0.
                if (newSlotNumber == "0" || newSlotNumber == "")
                {
                  newSlotNumber = "0";
                  assignSlotTo = "0";
                }

                assignedNodesManual.Clear();
                freeNodesManual.Clear();
                copyProps.Clear();
                free.CopyAllProperties(copyProps, null);
                serialPortDep.GetAssignedAndFreeNodes(assignedNodesManual, freeNodesManual, free, copyProps);

                i = 0;
                for (; i < assignedNodesManual.Count; i++)
                {
                  assigned = (CTreeNode)assignedNodesManual[i];
                  assigned.SetPropertyValue(sCSTRS232SlotNo, newSlotNumber + "." + assignSlotTo + ".0" + ".0");
                  DependencyManager.UpdateDisplayNameOfNode(assigned, assigned.LinkedTreeNode);
                }
              }
            }
            oCurrentNode.SetPropertyValue(index, newSlotNumber);
          }
        }
      }
      catch (Exception)
      {
      }
    }
		//The function corrects the slot numbers referenced by redundant NAC modules
    //when the slot number of a NAC module changes.    
    protected void NACModuleCheck(CTreeNode oNacModule,string sOldSlotNumber,System.Collections.ArrayList oAllNacModules)
    {
      int index=0;
      string sNode=m_oEnv.GetResource(62504);
      string sNodeRedundancy=m_oEnv.GetResource(62506);
      string redNo=m_oEnumsList.GetDisplayValue(COtherEnums.ST_NO);
      string redYes=m_oEnumsList.GetDisplayValue(COtherEnums.ST_YES);
      CTreeNode oCurrent=null;
      string slotNum=oNacModule.GetPropertyValue(m_oEnv.GetResource(20008));
      // Only a NAC module marked as redundant carries other NAC modules with it. It points its own
      // node reference at its own slot.
      if(oNacModule.GetNodeName()==CMagicPanelNodeNames.NAC_Module && oNacModule.IsEqualTo(sNodeRedundancy,redYes,true))
      {
        oAllNacModules.Remove(oNacModule);
        if(slotNum!="0" && slotNum!="")
        {
          oNacModule.SetPropertyValue(sNode,slotNum);
        }
        else
        {
          // When the module loses its slot, it also stops being redundant.
          oNacModule.SetPropertyValue(sNode,"0");
          oNacModule.SetPropertyValue(sNodeRedundancy,redNo);
        }
        // Each matching module is removed from the list instead of stepping the index forward.
        // This way the list shrinks, and a module already updated in this pass is not updated
        // again.
        while(index<oAllNacModules.Count)
        {
          oCurrent=(CTreeNode)oAllNacModules[index];
          if(oNacModule!=oCurrent && oCurrent.GetNodeName()==CMagicPanelNodeNames.NAC_Module && 
             oCurrent.IsEqualTo(sNodeRedundancy,redNo,true) && oCurrent.IsEqualTo(sNode,sOldSlotNumber,true))
          {
            if(slotNum!="0" && slotNum!="")
            {
              oCurrent.SetPropertyValue(sNode,slotNum);
            }
            else
            {
              oCurrent.SetPropertyValue(sNode,"0");
            }
            oAllNacModules.Remove(oCurrent);
          }
          else
          {
            index++;
          }
        }
      }
    }
		/// <summary>
		/// Assigns a new slot number to node that has been moved. 
		/// </summary>
		/// <param name="oMovedNode">The node that has been moved.</param>
		/// <param name="iMaxSlotNumber">Maximum number of modules</param>
		/// <param name="iIndex">New node index</param>
		protected void AssignSlotNumber (CTreeNode oMovedNode, int iMaxSlotNumber, int iIndex)
		{
			int j = 0;
			string SlotNumber = m_oEnv.GetResource(20008);			
			CTreeNode oParent = oMovedNode.m_oParent;
			CTreeNode oBehindNode=null;
			// The node after the insert point. Its slot number is one above the new slot, which is
			// why it is used in the "minus 1" branch.
			CTreeNode oPreviousNode = oParent.GetNode(iIndex + 1);
			int iSlotNumber = 0;
			bool bUpdateIncreasing = true;
			CAddition  oAdditionObj =(CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
			System.Windows.Forms.TreeView oTV = (System.Windows.Forms.TreeView)m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);
			bool bRenumbered = false;
			System.Collections.ArrayList oAllNacModules = new System.Collections.ArrayList();
			CBasicHelperClass helper=new CBasicHelperClass();
			string oldSlotNumber="";
			CTreeNode redMod=null;
			string sQuestionProp=m_oEnv.GetResource(20081);
			string sRedProp="RedundantModule";
			//Fill all the NAC modules
			helper.GetAllOfSpecificName(oAllNacModules,oMovedNode.m_oParent,CMagicPanelNodeNames.NAC_Module,false);
      // During a copy the node is not yet in the list, so the node in front of it sits at iIndex.
      // For a move, the node itself is at iIndex, and the one in front is at iIndex-1.
      if (CTreeNode.m_bCopyOperationGoingOn)
      {
        oBehindNode=oParent.GetNode(iIndex);
      }
      else
      {
        oBehindNode=oParent.GetNode(iIndex-1);
      }
      if((oPreviousNode!=null && oPreviousNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))||
        (oBehindNode!=null && oBehindNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules)))
      {
        if(oPreviousNode!=null && oPreviousNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules) && oBehindNode!=null
          &&oBehindNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
        {
          // If both neighbours have no slot, the moved module gets no slot either (0).
          if(((oBehindNode.IsEqualTo(SlotNumber,"0",true))  || (oBehindNode.IsEqualTo(SlotNumber,"",true))) && 
            ((oPreviousNode.IsEqualTo(SlotNumber,"0",true)) || (oPreviousNode.IsEqualTo(SlotNumber,"",true))))
          {
            iSlotNumber = 0;
          }
          else
          {
            iSlotNumber = CBasicHelperClass.ConvertToInt(oBehindNode.GetPropertyValue(SlotNumber));
            iSlotNumber = iSlotNumber + 1 ;
            // When the panel is full, the module takes the top slot and the modules in front of it
            // are shifted down instead. For example, with max 8 and a neighbour in front at 8, the
            // module gets 8 and the neighbour gets 7.
            if (iSlotNumber>iMaxSlotNumber)
            {
              bUpdateIncreasing = false;
              iSlotNumber = iMaxSlotNumber;
            }
          }
        }
        else if (oPreviousNode!=null && oPreviousNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
        {
          iSlotNumber = CBasicHelperClass.ConvertToInt(oPreviousNode.GetPropertyValue(SlotNumber));
          iSlotNumber = iSlotNumber - 1 ;
          // Slot numbers start at 1. A module in front of a neighbour at slot 1 also gets slot 1,
          // and the sort and slot check deal with the clash.
          if (iSlotNumber <= 0)
          {
            iSlotNumber = 1;
          }
        }
        else if (oBehindNode!=null && oBehindNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
        {
          iSlotNumber = CBasicHelperClass.ConvertToInt(oBehindNode.GetPropertyValue(SlotNumber));
          iSlotNumber = iSlotNumber + 1 ;
          if (iSlotNumber>iMaxSlotNumber)
          {
            bUpdateIncreasing = false;
            iSlotNumber = iMaxSlotNumber;
          }
        }
          
          //We assign the device the slot number iSlotNumber that we have obtained. 
        
        oldSlotNumber=oMovedNode.GetPropertyValue(SlotNumber);
        oMovedNode.SetPropertyValue(SlotNumber,iSlotNumber.ToString());
        // The NAC and RS232 references are corrected against the slot number from before this
        // change.
        NACModuleCheck(oMovedNode,oldSlotNumber,oAllNacModules);
        RS232ModulesCheck(oMovedNode,oldSlotNumber);
        DependencyManager.UpdateDisplayNameOfNode(oMovedNode,oMovedNode.LinkedTreeNode);

        //Now we work through the item behind the moved item and update the Slot Numbers if 
        //they are lower than the moved item, so the no. has to increase
        if (bUpdateIncreasing)
        {
          int iOldSlotNumber=0;
          CTreeNode oCurrentItem = null;
          j = iIndex + 1;
          // The last sub node is not included in the renumbering.
          for (; j < oParent.m_iNoOfSubNodes - 1; j++)
          {
            //Get the next device behind the just moved item
            oCurrentItem = oParent.GetNode(j);
            iOldSlotNumber = CBasicHelperClass.ConvertToInt(oCurrentItem.GetPropertyValue(SlotNumber));
            // Renumbering stops at the first module that is already above the running slot,
            // because the rest of the modules are already in order.
            if(iOldSlotNumber>iSlotNumber)
            {
              break;
            }
            oldSlotNumber=oCurrentItem.GetPropertyValue(SlotNumber);
            iSlotNumber++ ;    
            // A module pushed past the last slot is set to 0 (no slot). This forces the sort
            // below.
            if(iSlotNumber>iMaxSlotNumber)
            {
              oCurrentItem.SetPropertyValue(SlotNumber,"0");
              bRenumbered = true;
            }
            else
            {
              oCurrentItem.SetPropertyValue(SlotNumber, iSlotNumber.ToString());
            }
            NACModuleCheck(oCurrentItem,oldSlotNumber,oAllNacModules);
            RS232ModulesCheck(oCurrentItem,oldSlotNumber);
            DependencyManager.UpdateDisplayNameOfNode(oCurrentItem,oCurrentItem.LinkedTreeNode);
          }
        }
        else
        {
          //Now we check for all items in front of the just moved None DummyNode
          //that are higher than the just moved item, so their slot no. must be decreased.
          int iOldSlotNumber=0;
          CTreeNode oCurrentItem = null;
          int curInd=iIndex;
          if (!CTreeNode.m_bCopyOperationGoingOn)
          {
            curInd--;
          }
          // The walk stops at index 1, because index 0 never holds a module.
          for (int i = curInd; i >= 1; i--)
          {
            //Get the device in front of the just moved one
            oCurrentItem = oParent.GetNode(i);                        
            iOldSlotNumber=CBasicHelperClass.ConvertToInt(oCurrentItem.GetPropertyValue(SlotNumber));
            if(iOldSlotNumber < iSlotNumber)
            {
              break;
            }
            oldSlotNumber=oCurrentItem.GetPropertyValue(SlotNumber);
            iSlotNumber -- ;
            if(iSlotNumber<0) 
            {
              oCurrentItem.SetPropertyValue(SlotNumber,"0");  
              bRenumbered = true;
            }
            else
            {
              oCurrentItem.SetPropertyValue(SlotNumber, iSlotNumber.ToString());
            }
            NACModuleCheck(oCurrentItem,oldSlotNumber,oAllNacModules);
            RS232ModulesCheck(oCurrentItem,oldSlotNumber);
            DependencyManager.UpdateDisplayNameOfNode(oCurrentItem,oCurrentItem.LinkedTreeNode);
          }
        }
        int count=0;
        CTreeNode master=null;
        for(;count<m_oAllMasterLSNModules.Count ;count++ )
        {
          master=(CTreeNode)m_oAllMasterLSNModules[count];
          if(master.GetValueOfKey(sRedProp)!=null)
          {
            redMod=(CTreeNode)master.GetValueOfKey(sRedProp);
            master.RemoveKeyValue(sRedProp);
          }
          else
          {
            redMod=null;
          }
          if (redMod!=null)
          {
            bool update=false;
            // A master without a slot cannot keep its redundant partner. The cross reference is
            // cleared and the partner is deleted.
            if(master.IsEqualTo(SlotNumber,"0",true) ||  master.IsEqualTo(SlotNumber,"",true))
            {
              master.SetPropertyValue(sQuestionProp,"0");
              redMod.SetPropertyValue(sQuestionProp,"0");
              update=true;
            }
            else
            {
              int slotMaster=CBasicHelperClass.ConvertToInt(master.GetPropertyValue(SlotNumber));
              int slotRedMod=CBasicHelperClass.ConvertToInt(redMod.GetPropertyValue(SlotNumber));
              // A partner must sit in a higher slot than its master. If it does not, the pair is
              // broken up and the partner is deleted.
              if(slotRedMod < slotMaster)
              {
                master.SetPropertyValue(sQuestionProp,"0");
                redMod.SetPropertyValue(sQuestionProp,"0");    
                update=true;                      
              }
              else
              {
                // Each module of the pair stores the slot of the other one.
                master.SetPropertyValue(sQuestionProp,slotRedMod.ToString());
                redMod.SetPropertyValue(sQuestionProp,slotMaster.ToString());                
              }
            }
            if(update)
            {
              CDeletion oDeletionObj = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
              oDeletionObj.ForcedDeleteNode(redMod,redMod.LinkedTreeNode);
            }
            
          }
        }
        m_oAllMasterLSNModules.Clear();
                
        // Sort the nodes
        //If bRenumbered is true, that means when we inserted this node at the 
        //specified position in the panel, or reordering of the nodes has occcured within
        //the panel modules.
        //In the above 2 cases we need to sort all the nodes. Otherwise there is
        //no need for sorting.
        if (!CTreeNode.m_bCopyOperationGoingOn  || bRenumbered )
        {
          // BeginUpdate and EndUpdate stop the tree from redrawing for every node while it is
          // sorted.
          oTV.BeginUpdate();
          oAdditionObj.SortNodes(oParent,false,m_oEnv.GetResource(20008),true,false,
                                 CMagicPanelNodeNames.AllPanelModules);
          oTV.EndUpdate();
          oTV.SelectedNode = oMovedNode.LinkedTreeNode;
        }

      }
		}

		#region OnBeforeCopy...

		/// <summary>
		/// Assigns a slot number to the copied module depending on its position among the panel modules.
		/// Called before the copying of a node is executed.
		/// </summary>
		/// <param name="oOriginalNode">Original Node </param>
		/// <param name="oCopyBelow">Parent node to which the node has been copied</param>
		/// <param name="oCopiedNode">Copied Node </param>
		/// <param name="iIndex">Index position of the copied node</param>
		/// <returns>True on success and false on failure</returns>
		public override bool OnBeforeCopy(CTreeNode oOriginalNode, CTreeNode oCopyBelow, 
			CTreeNode oCopiedNode, ref int iIndex)
		{
			int iMaxSlotNumber = 0;
			CNetworkPanelDependency oPanelDep = (CNetworkPanelDependency)DependencyManager.GetDependencyObject(oOriginalNode.m_oParent.GetNodeName());
			iMaxSlotNumber = oPanelDep.GetMaxNoOfModules(oOriginalNode.m_oParent);
			// The copy runs the same registration and slot assignment as a move. The copy flag
			// makes both methods take the index as the insert point.
			OnBeforeMove(oCopiedNode,oOriginalNode.m_oParent,ref iIndex);
			AssignSlotNumber(oCopiedNode,iMaxSlotNumber,iIndex);
			// When a slot was assigned here, automatic increment of the slot property is turned
			// off. Otherwise it would overwrite the slot. OnCopyOfMainNode clears this suppression
			// again.
			if (!oCopiedNode.IsEqualTo(m_oEnv.GetResource(20008),"0",true) &&
				!oCopiedNode.IsEqualTo(m_oEnv.GetResource(20008),"",true))
			{
				oCopiedNode.m_oDefaultNode.SupressExecution("Auto_INCR_rr20008");
			}
			base.OnBeforeCopy(oOriginalNode, oCopyBelow, oCopiedNode, ref iIndex);
			return true;
		}
		#endregion

		#region OnCopyOfMainNode...
		/// <summary>
		/// Clears the suppressed properties of the copied node.
		/// Overiden from the CNodeDependency class
		/// </summary>
		/// <param name="oCopiedNode">Copied node</param>
		/// <param name="oCopiedTreeNode">TreeNode corresponding to the copied node</param>
		/// <returns>True on success and False on failure</returns>
		public override bool OnCopyOfMainNode(CTreeNode oCopiedNode, System.Windows.Forms.TreeNode oCopiedTreeNode)
		{
			bool bResult = false;
			oCopiedNode.m_oDefaultNode.ClearSurpressedProperties();
			bResult = base.OnCopyOfMainNode(oCopiedNode, oCopiedTreeNode);
			return bResult;
		}
		#endregion

		#region OnMove
		/// <summary>
		/// Refreshes the slot numbers.
		/// </summary>
		/// <param name="oMovedNode">Node being moved.</param>
		/// <param name="oMovedTreeNode">Correpsponding TreeNode.</param>
		/// <returns>True on success and False on failure</returns>
		public override bool OnMove (CTreeNode oMovedNode,System.Windows.Forms.TreeNode oMovedTreeNode)
		{
			int iMaxSlotNumber=0;
			CNetworkPanelDependency oPanelDep = (CNetworkPanelDependency)DependencyManager.GetDependencyObject(oMovedNode.m_oParent.GetNodeName());
			iMaxSlotNumber = oPanelDep.GetMaxNoOfModules(oMovedNode.m_oParent);
			// The module's own index after the move is used as the insert point for the slot
			// assignment.
			AssignSlotNumber(oMovedNode,iMaxSlotNumber,oMovedNode.m_iIndex);
			return true;
		}
		#endregion

		#region ExecuteAutoIncrDependency...
		/// <summary>
		/// Fills up the auto increment properties of the node.
		/// </summary>
		/// <param name="oCurrentNode">Node being added or edited</param>
		/// <returns>True if no undesirable conditions are encountered, False otherwise.</returns>
		protected override bool ExecuteAutoIncrDependency(CTreeNode oCurrentNode)
		{
			CPropertyHolder_AutoIncr currentAutoIncr = null;
			string sCriteriaProperty, sScope;
			int iMaxValue = 0, iStartsWith = 0;
			string sAutoIncrProperty = "";
			int i;
			CExtendedHelperClass oHelper = new CMagicPanelSpecificHelperClass();
			bool bSuccess = false;
			CTreeNode oSearchScope;
			string sNodeType, sNodeName;
      System.Collections.ArrayList allNodes;
			// When auto increment is turned off globally, false is returned and no property is
			// filled.
			if (m_oDependencyManager.m_bLeaveOutAutoIncrDependency)
			{
				return false;
			}
			allNodes = new System.Collections.ArrayList(1);
			for (i = 0; i < oCurrentNode.m_oDefaultNode.NoOfAutoIncrProperties; i++)
			{
        currentAutoIncr = oCurrentNode.m_oDefaultNode.GetAutoIncrProperty(i);
				bSuccess = true;
				if (!ExecutionAllowed(oCurrentNode, currentAutoIncr.Key))
				{ 
					// OR-ing with false leaves bSuccess at true. Only the last auto increment
					// property decides the result.
					bSuccess |= false;
				}
				else if (!IsExecutionPermitted(oCurrentNode.m_oDefaultNode, currentAutoIncr.Key))
				{
					bSuccess |= false;
				}
				else
				{
					sAutoIncrProperty = currentAutoIncr.PropertyName;
					iStartsWith = currentAutoIncr.StartsWith;
					iMaxValue = currentAutoIncr.EndsWith;
					sCriteriaProperty = currentAutoIncr.UniqueFor;
					sScope = currentAutoIncr.ScopeOfUniqueness;					
					oSearchScope = oHelper.SetSelectedTreeNode(oCurrentNode, sScope, true);
					allNodes.Clear();
					if (currentAutoIncr.UniqueForNTM)
					{
						sNodeType = oCurrentNode.m_oDefaultNode.GetType(sCriteriaProperty);
					  oHelper.GetAllOfSpecificType(allNodes, oSearchScope, sNodeType, true);
					}
					else
					{
						sNodeName = oCurrentNode.GetNodeName();
            oHelper.GetAllOfSpecificName(allNodes, oSearchScope, sNodeName, true);
					}
					if (currentAutoIncr.FillUpWithFirstAvailable == true)
					{
						FillUpWithFirstAvailable(oCurrentNode, allNodes, sAutoIncrProperty, iMaxValue, iStartsWith);
					}
					else
					{
						FillUpWithNextAvailable(oCurrentNode, allNodes, sAutoIncrProperty, iMaxValue, iStartsWith);  
          }
				}
			}
      oSearchScope = null;
			return bSuccess;
		}
		#endregion

		#region FillUpWithFirstAvailable...    
		/// <summary>
		/// Overrides the method to add the new module  behind an occupied slot.
		/// </summary>
		/// <param name="oNodeUnderConsideration">Node being considered</param>
		/// <param name="oExistingNodes">List of existing nodes.</param>
		/// <param name="sPropertyName">Name of the property that has to be considered for increment.</param>
		/// <param name="iMaxValue">Maximum value to which increment can be achieved.</param>
		/// <param name="iStartsWith">The value from which the whole process has to start.</param>
		protected void FillUpWithFirstAvailable(CTreeNode oNodeUnderConsideration, System.Collections.ArrayList oExistingNodes, string sPropertyName, int iMaxValue, int iStartsWith)
		{
			CMagicPanelSpecificHelperClass oMagicHelper= new CMagicPanelSpecificHelperClass();
			// The gap search below is only for the slot property with at least one existing
			// module. Every other case uses the helper's standard fill.
			if(m_oEnv.GetResource(20008)!=sPropertyName || oExistingNodes.Count < 1)
			{
				oMagicHelper.FillUpWithFirstAvailable(oNodeUnderConsideration, oExistingNodes, sPropertyName,
				      iMaxValue,iStartsWith);
			}
			else
			{
				System.Collections.ArrayList slots=new System.Collections.ArrayList(oExistingNodes.Count);
				int slotNum=0;
				foreach(CTreeNode node in oExistingNodes)
				{
					slotNum=CBasicHelperClass.ConvertToInt(node.GetPropertyValue(sPropertyName));
					slots.Add(slotNum);
				}
				slots.Sort();
				int lastSlot=0;
				if(oNodeUnderConsideration.GetNodeName()!=CMagicPanelNodeNames.Lsn1500Module && m_oEnv.GetResource(20008)==sPropertyName)
				{
					for(int i=0 ;i<slots.Count ;i++ )
					{
						// A gap lies between the last slot seen and the next used slot. For
						// example, slots 1, 2 and 5 leave 3 and 4 to be tried in order.
						// IsSlotOccupied also rules out the second slot taken by an LSN 1500
						// module.
						if(((int)slots[i]-(lastSlot+1))>=1)
						{
							for(int j=lastSlot+1;j<(int)slots[i];j++)
							{
								if(!IsSlotOccupied(j,oNodeUnderConsideration))
								{
									oNodeUnderConsideration.SetPropertyValue(sPropertyName,j.ToString());
									return;
								}
							}
						}
						lastSlot=(int)slots[i];
					}
					// If no gap is found, the module goes after the highest used slot.
					FillUpWithNextAvailable(oNodeUnderConsideration, oExistingNodes,sPropertyName,iMaxValue,iStartsWith);
				}
				else if(oNodeUnderConsideration.GetNodeName()==CMagicPanelNodeNames.Lsn1500Module && m_oEnv.GetResource(20008)==sPropertyName)
				{
					for(int i=0 ;i<slots.Count ;i++ )
					{
						// An LSN 1500 module needs two free slots in a row. For example, used
						// slots 1 and 4 leave 2 and 3, which fits.
						if(((int)slots[i]-(lastSlot+1))>=2)
						{
							if(IsSlotOccupied(lastSlot+1,oNodeUnderConsideration))
							{
								// If the first free slot is blocked, the window moves up by one
								// and the same used slot is tested again.
								if(((int)slots[i]-(lastSlot+1))>2)
								{
									lastSlot++;
									i--;
								}
								else
								{
									lastSlot=(int)slots[i];
								}
							}
							else
							{
								oNodeUnderConsideration.SetPropertyValue(sPropertyName,(lastSlot+1).ToString());
								return;
							}
						}
						else
						{
							lastSlot=(int)slots[i];
						}
					}
					FillUpWithNextAvailable(oNodeUnderConsideration, oExistingNodes,sPropertyName,iMaxValue,iStartsWith);
				}
			}
		}
		#endregion

		#region FillUpWithNextAvailable...
		/// <summary>
		/// Overrides the method to add the new module  behind an occupied slot.
		/// </summary>
		/// <param name="oNodeUnderConsideration">Node being considered</param>
		/// <param name="oExistingNodes">List of existing nodes.</param>
		/// <param name="sPropertyName">Name of the property that has to be considered for increment.</param>
		/// <param name="iMaxValue">Maximum value to which increment can be achieved.</param>
		/// <param name="iStartsWith">The value from which the whole process has to start.</param>
		protected void FillUpWithNextAvailable(CTreeNode oNodeUnderConsideration, System.Collections.ArrayList oExistingNodes, string sPropertyName, int iMaxValue, int iStartsWith)
		{
			CMagicPanelSpecificHelperClass oMagicHelper= new CMagicPanelSpecificHelperClass();
			oMagicHelper.FillUpWithNextAvailable(oNodeUnderConsideration, oExistingNodes,sPropertyName,iMaxValue,iStartsWith);
			if(m_oEnv.GetResource(20008)==sPropertyName && oExistingNodes.Count > 0)
			{
				int maxSlot=0;
				CTreeNode maxSlotNode=null;
				int currentSlot=0;
				foreach(CTreeNode node in oExistingNodes)
				{
					currentSlot=CBasicHelperClass.ConvertToInt(node.GetPropertyValue(sPropertyName));
					if(currentSlot>maxSlot)
					{
						maxSlot=currentSlot;
						maxSlotNode=node;
					}
				}
				if(maxSlotNode!=null && maxSlotNode.GetNodeName()==CMagicPanelNodeNames.Lsn1500Module)
				{
					// When the highest module is an LSN 1500, it also holds the next slot, so the
					// new module goes two above it. For example, an LSN 1500 at slot 6 means the
					// new module gets slot 8.
					oNodeUnderConsideration.SetPropertyValue(sPropertyName,(maxSlot+2).ToString());
				}
			}			
		}
		#endregion

		#region IsPerNodeConsistencyCheckRequired...

		/// <summary>
		/// IsPerNodeConsistencyCheckRequired
		/// </summary>
		/// <param name="oNodeInQuestion"></param>
		/// <param name="sGroupNodesOn"></param>
		/// <param name="sGroupType"></param>
		/// <param name="sScope"></param>
		/// <returns>True</returns>
		public override bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, ref string sGroupNodesOn, 
			                                   ref string sGroupType, ref string sScope)
		{
			return true;
		}		
		#endregion
		
		#region ExecuteConsistencyCheck...
		/// <summary>
		/// Reports panel modules that do not fit to their panel.
		/// </summary>
		/// <param name="bPerNodeConsistencyCheckRequired"></param>
		/// <param name="oCTreeNodeObject">Node</param>
		/// <param name="oGroupedNodes">List of grouped nodes.</param>
		/// <param name="sNodesGroupedOn"></param>
		/// <param name="sGroupType"></param>
		/// <param name="oConsistencyCheckResults">List of consistency check results.</param>
		/// <param name="oProgressBar">Consistency check progress bar</param>
		/// <returns>Consistency check result</returns>
		public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, 
			CTreeNode oCTreeNodeObject, System.Collections.ArrayList oGroupedNodes, string sNodesGroupedOn, 
			string sGroupType, System.Collections.ArrayList oConsistencyCheckResults, System.Windows.Forms.ProgressBar oProgressBar)
		{
			CConsistencyCheckResult oConsistencyCheckResult = new CConsistencyCheckResult
				(oCTreeNodeObject, this);
			// Only modules that a user cannot add are reported. The report is an information that
			// names the system number of the parent panel.
			if (!oCTreeNodeObject.m_oDefaultNode.IsUserAddPossible)
			{
					if (oCTreeNodeObject.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
					{
						string sSysPNumber = oCTreeNodeObject.m_oParent.GetPropertyValue(m_oEnv.GetResource(20004));
						string sMessage = m_oEnv.GetResource(10452) + " "+sSysPNumber + ". " + 
							                              m_oEnv.GetResource(10453);
						oConsistencyCheckResult.AddError(AutoCorrectionType.NotApplicable ,Result.Information,
							                                      AutoCorrection.None, sMessage, oCTreeNodeObject);					
					}				
			}	
			// Only results that contain an error are collected into the shared list.
			if (oConsistencyCheckResult.ErrorsDefined && oConsistencyCheckResults != null)
			{
				oConsistencyCheckResults.Add(oConsistencyCheckResult);
			}
			return oConsistencyCheckResult;
		}		
		#endregion

		#region OnUpdateOfProperties
		/// <summary>
    /// OnUpdateOfProperties(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode, System.Collections.ArrayList 
    /// oOldProperties), gets executed for all the SIs so making sure that when a module is being moved, the RS232 ports assigned to it are also
    /// correspondingly updated in their slot and stationary number.
		/// </summary>
		/// <param name="oCurrentNode">The node being updated.</param>
		/// <param name="oCurrentTreeNode">The corresponding treenode object.</param>
		/// <param name="oOldProperties">The old properties.</param>		
		/// <returns>True on success and false on failure.</returns>
		public override  bool OnUpdateOfProperties (CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode,
			System.Collections.ArrayList oOldProperties )
		{
      int index = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20008));
      try
      {
        if (oOldProperties != null && index != -1)
        {
          // The old value is read at the same position as the slot property. This assumes that
          // oOldProperties keeps the node's property order.
          RS232ModulesCheck(oCurrentNode, oOldProperties[index].ToString());
        }
      }
      catch (Exception)
      {
      }
			return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode,oOldProperties);
		}
		#endregion
		#region OnAfterAddition...
		/// <summary>
    /// OnAfterAddition ... sets the environment variable NewSelectedTreeNode to the newly added node.		
		/// </summary>
		/// <param name="oNewAddedNode">Newly added node</param>
		/// <param name="oNewAddedTreeNode">Newly added treenode object corresponding to the newly added node</param>
		/// <param name="oDragDropEffects">DragDropEffects object</param>
		/// <returns>True on success and False on failure.</returns> 
		public override bool OnAfterAddition (CTreeNode oNewAddedNode, System.Windows.Forms.TreeNode oNewAddedTreeNode, System.Windows.Forms.DragDropEffects oDragDropEffects)
	  {
      base.OnAfterAddition(oNewAddedNode,oNewAddedTreeNode,oDragDropEffects);
			// The old entry is removed first, so that attaching the new tree node replaces it and
			// is not rejected as a duplicate key.
			m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
			m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode,oNewAddedTreeNode);			
			return true;
		}
		#endregion
	}
}
