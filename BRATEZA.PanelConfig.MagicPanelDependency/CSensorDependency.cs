#region Using Directive(s)
using System;

using BRATEZA.PanelConfig.Common ;
using System.Collections;
using System.Drawing ;
using System.Windows.Forms ;


using BRATEZA.PanelConfig.MagicPanelConstants ;




#endregion

namespace BRATEZA.PanelConfig.MagicPanelDependency {
	/// <summary>
	/// This class is responsible for defining all the special stuffs
	/// related to CSensoDependency type of nodes. This class is derived 
	/// from the CStatusNodeDependency class. This class is used for the 
	/// manipulation of CSensoDependency type of node.
	/// </summary>
	public class CSensorDependency : CStatusNodeDependency {
		#region Local constants
		private const int m_iMaxZoneNumber = 60000 ;
		private const int m_iMaxDetectorNumber = 255 ;
		#endregion
		#region Local variables
		private CSensorTypes m_oSensorTypes ;
		//Following member variable needs to be disposed
		private CComAdrRelated m_oComAdrRelated ;
		private string m_sZoneNumber ;
		private string m_sCrossDetector ;
		private string m_sSiType;
		private string m_sLEDPresent;
		private CEnumList m_oEnumsList;
		#endregion
		#region Local properties
		/// <summary>
		/// Name of loop
		/// </summary>
		protected string Loop{
			get {
				string sValue = m_oEnv.GetResource(91006).Split(';')[1];
				return sValue.Split(',')[0];
			}
		}	
		/// <summary>
		/// Name of Tap
		/// </summary>
		protected string T_Tap{
			get {
				return m_oEnv.GetResource(91085).Split(';')[1].Split(',')[2];
				
			}
			
		}	
		private const string Detector = "Detector";
		/// <summary>
		/// Name of the property containg the old locahost module value. 
		/// </summary>
		protected string OldLSNModule{
			get {
				return "OldLSNModule";	
			}	
		}
		#endregion
		#region CSensorDependency method(s)
		///<summary>
		/// Constructor method for CSensorDependency
		///</summary> 
		///<param name = "Env">
		/// Environment
		///</param>
		public CSensorDependency(CEnvironmentClass Env) : base (Env) {
			
			m_oComAdrRelated = null;
			m_sZoneNumber = m_oEnv.GetResource(20005) ;
			m_sSubNumber = m_oEnv.GetResource(20012) ;
			m_sCrossDetector = m_oEnv.GetResource(62458) ;
			m_sSiType = m_oEnv.GetResource(20010) ;
			m_oSensorTypes = null ;

			m_sLEDPresent = m_oEnv.GetResource(20075);
			m_oEnumsList = (CEnumList)m_oEnv.GetObject( CEnvironmentClassKeys.SiTypes ) ;

		}
		/// <summary>
		/// This method is responsible for updating the index of the created condition node 
		/// </summary>
		/// <param name="oNode"></param>
		/// <param name="iIndex"></param>
		private void UpdateIndex(CTreeNode oNodeInQuestion, CTreeNode oParent, ref int iIndex) {
			// Only a parent of the sensor family is adjusted; for any other parent the requested
			// index is left unchanged.
			if(oParent != null && oParent.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors))
			{
				ArrayList oLastAllDefaultElement = new ArrayList();
				CTreeNode oLast = null;
				m_oHelperClass.GetAllOfSpecificType(oLastAllDefaultElement, oParent, CMagicPanelNodeNames.AllDefaultElementsForSensors, false);
				if(oLastAllDefaultElement.Count > 0) {
					oLast = (CTreeNode)oLastAllDefaultElement[oLastAllDefaultElement.Count - 1];
				}
				// Keeps a moved or copied detector after the last default element of its new
				// parent. If the last default element sits at index 4 and index 2 was requested,
				// the index becomes 5. A request of 6 is already past it and is left as is.
				if(oLast != null && iIndex <= oLast.m_iIndex) {
					iIndex = oLast.m_iIndex + 1;
				}
				oLastAllDefaultElement.Clear();
			}
		}		
		/// <summary>
		/// This method is responsible for checking whether the node is the last detector or not 
		/// </summary>
		/// <param name="oNodeInQuestion"></param>
		/// <returns></returns>
		public bool IsLastElement(CTreeNode oNodeInQuestion) {
			bool bRetValue = false ;
			string sLastAddressValue = m_oEnv.GetResource(20085);
			string sLN = m_oEnv.GetResource(20045);
			string sLM = m_oEnv.GetResource(20011);
			CTreeNode oLSNModule = m_oHelperClass.SetSelectedPPTypeNode(oNodeInQuestion, CMagicPanelNodeNames.AllLSNModules, true);
			// A detector counts as the last element only when its module is of the loop kind and
			// the module's last-address marker equals the detector's own address.
			if(oLSNModule != null && oLSNModule.IsEqualTo(sLN, Loop,true) && oLSNModule.IsEqualTo(sLastAddressValue, oNodeInQuestion.GetPropertyValue(sLM), true)) {
				bRetValue = true ;
			}
			return bRetValue ;
		}
		/// <summary>
		/// This method is responsible for Removing the Display name marking 
		/// </summary>
		/// <param name="oNodeInQuestion"></param>
		public void RemoveLastElementMarking(CTreeNode oNodeInQuestion) {
			CTreeNode oLSNModule = null ;
			string sLastAddressValue = m_oEnv.GetResource(20085);
			CLSNDependency oLSNModuleObject = null;
			CTreeNode oRedundantModule = null;
			if (oNodeInQuestion.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules)) {
				oLSNModule = oNodeInQuestion;
			}
			else {
				oLSNModule = m_oHelperClass.SetSelectedPPTypeNode(oNodeInQuestion, CMagicPanelNodeNames.AllLSNModules, true);
			}
			// The module is found here without a null check, so this method needs a node that lies
			// below a module, or is itself a module.
			oLSNModuleObject =(CLSNDependency)base.DependencyManager.GetDependencyObject(oLSNModule.GetNodeName());
			oRedundantModule = oLSNModuleObject.GetRedundantModule(oLSNModule) ;
			oNodeInQuestion.LinkedTreeNode.ImageIndex = 0;
			oNodeInQuestion.LinkedTreeNode.SelectedImageIndex = 0;
			// "255" is written as the cleared last-address marker on the module and also on its
			// redundant twin, so both modules keep the same value.
			oLSNModule.SetPropertyValue(sLastAddressValue, "255");
			if (oRedundantModule != null) {
				oRedundantModule.SetPropertyValue(sLastAddressValue, "255");	
			}
		}

		/// <summary>
		/// This method is responisble for telling whether the move is possible or not
		/// </summary>
		/// <param name="oCTreeNodeDroppedItem"></param>
		/// <param name="oCTreeNodeDroppedAt"></param>
		/// <param name="oDragDropEffect"></param>
		/// <returns></returns>
		public override bool IsMoveCheckingOverridden(CTreeNode oCTreeNodeDroppedItem, CTreeNode oCTreeNodeDroppedAt, DragDropEffects oDragDropEffects) {
			// Only nodes of the sensor family take over the move check. Every other node is left
			// to the default move rules.
			if(oCTreeNodeDroppedItem.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
				return true;
			}
			return false ;
		}
		/// <summary>
		/// This method is responsible for checking whether any of the 
		/// move is not already in place. 
		/// </summary>
		/// <return> 
		/// True, if the sensors can be moved 
		/// False, if the sensors can't be moved 
		/// </return>
		/// <param> 
		/// oParent : CTreeNode, All Sensor Type of nodes contained in this parent will be processed
		/// oNodeInQuestion :
		/// bRecordError: All the error will be recorded in this list
		/// </param>
		public bool AreSensorsPossible(CTreeNode oParent, CTreeNode oNodeInQuestion, bool bRecordError) {
			int iIndex=0;
			CTreeNode oSubDevice=null;
			bool bRet = true;
			// Walks the dragged subtree depth first and stops at the first sensor that its new
			// parent will not accept.
			for (iIndex =0;iIndex <oParent.m_iNoOfSubNodes;iIndex++) {
				oSubDevice=oParent.GetNode(iIndex);
				if(oSubDevice.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
					if(!oParent.CanBeSubNode(oSubDevice.m_oDefaultNode)) {
						ArrayList oErrorMessage = new ArrayList();
						// Only one generated error message is kept. The old list is removed before
						// the new one is attached, so callers only ever see the latest rejection.
						m_oEnv.RemoveObject(CKeys.GeneratedErrorMessage);
						oErrorMessage.Clear();
						oErrorMessage.Add(oNodeInQuestion.m_sDisplayName + "\nCould not be moved/copied since the LSN Module doesn't support one or more of it's subnodes.");
						m_oEnv.AttachObject(CKeys.GeneratedErrorMessage, oErrorMessage) ;
						bRet = false;
						break;
					}
					// The check recurses only through sensor children. Sensors that hang below
					// sensors must also fit the parent they will have after the move.
					bRet = AreSensorsPossible(oSubDevice, oNodeInQuestion, bRecordError);
					if (!bRet) {
						break;
					}
				}
			}
			return bRet ;
		}
		/// <summary>
		/// This method is responisble for telling whether the move is allowed or not
		/// </summary>
		/// <param name="oCTreeNodeDroppedItem"></param>
		/// <param name="oCTreeNodeDroppedAt"></param>
		/// <param name="oDragDropEffect"></param>
		/// <returns></returns>
		public override bool CheckMoveRequest(CTreeNode oCTreeNodeDroppedItem, CTreeNode oCTreeNodeDroppedAt, DragDropEffects oDragDropEffects) {
			#region Local variable(s)
			bool bRet = true ;
			#endregion
			// The check runs on a detached copy hung below the drop target, so the real tree is
			// not changed while the move is only being tested.
			CTreeNode oParent = new CTreeNode(oCTreeNodeDroppedItem, true);
			oParent.m_oParent = oCTreeNodeDroppedAt;
			
			bRet = AreSensorsPossible(oParent, oCTreeNodeDroppedAt, true) ;
			if(bRet) {
				// The counter is initialised again on every request before the free capacity at
				// the drop target is asked for.
				CSensorCounter.Init(m_oEnv) ;
				// The move is allowed only when at least one slot is still free for the dragged
				// node.
				bRet = CSensorCounter.GetAvailableForMove(oCTreeNodeDroppedAt, oCTreeNodeDroppedItem, oCTreeNodeDroppedItem.m_oDefaultNode, oDragDropEffects) > 0 ;
				if(!bRet) {
					SortedList oNodeUnderConsiderationList = new SortedList() ;
					oNodeUnderConsiderationList.Add(CKeys.NodeUnderConsideration, oCTreeNodeDroppedItem) ;

					m_oEnv.RemoveObject(CKeys.GeneratedErrorMessage) ;

					// The rejection text differs for a move and for a copy; any other drag effect
					// gets the copy text.
					if(oDragDropEffects == System.Windows.Forms.DragDropEffects.Move) {
						DisplayMessages.GetMessage(3, 0, 3, 3, oNodeUnderConsiderationList, null) ; 
					}
					else {
						DisplayMessages.GetMessage(4, 0, 3, 3, oNodeUnderConsiderationList, null) ; 
					}
				}
			}
			return bRet ;
		}
		private void RecursiveComAdr(CTreeNode oSensor, CComAdrRelated oAddress, CTreeNode oLSNModule) {
			int iIndex = 0 ;
			CTreeNode oSubDevice = null ;
			// The address of the sensor is updated before its children, so parents are numbered
			// before their children within the subtree.
			oAddress.UpdateCommunicationAddress(oLSNModule, oSensor, m_oEnv) ;	
			for (iIndex = 0; iIndex <oSensor.m_iNoOfSubNodes; iIndex++) {
				oSubDevice = oSensor.GetNode(iIndex);
				if(oSubDevice.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
					RecursiveComAdr(oSubDevice, oAddress, oLSNModule) ;	
				}
			}
		}
		/// <summary>
		/// This method is responisble for telling whether the move is done properly or not
		/// </summary>
		/// <param name="oMovedNode"></param>
		/// <param name="oMovedTreeNode"></param>
		/// <returns></returns>
		public override bool OnMove(CTreeNode oMovedNode, TreeNode oMovedTreeNode) {
			// A global switch turns this handler off, for example while a bulk operation runs. In
			// that case false is returned and nothing is updated.
			if (DoNotProcessCopyMove) {
				return false;
			}
			CTreeNode oLSNModule = m_oHelperClass.SetSelectedPPTypeNode(oMovedNode, CMagicPanelNodeNames.AllLSNModules ,true) ;
			CTreeNode oRedundantModule = null;
			CTreeNode oOldLSNModule = null;
			if(oLSNModule != null && oMovedNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
				string sLastAddressValue = m_oEnv.GetResource(20045);
				string sAddress = m_oEnv.GetResource(20011);
				string sTap = m_oEnv.GetResource(20080);
				string sLastaddrValue = m_oEnv.GetResource(20085);
				CLSNDependency oLSNModuleObject =(CLSNDependency)base.DependencyManager.GetDependencyObject(oLSNModule.GetNodeName());
				oRedundantModule = oLSNModuleObject.GetRedundantModule(oLSNModule) ;
				
				// The module that OnBeforeMove stored on the node is read and then removed at
				// once, so a stale value cannot reach a later move.
				if (oMovedNode.GetValueOfKey(OldLSNModule) != null) {
					oOldLSNModule = (CTreeNode)oMovedNode.GetValueOfKey(OldLSNModule) ;
					oMovedNode.RemoveKeyValue(OldLSNModule);
				}

				// While a copy is in progress the sensor count and the addresses are left alone.
				// Only the last-address marker below is refreshed.
				if (!CTreeNode.m_bCopyOperationGoingOn) {
					CTreeNode oOriginalModule = null ;
					// Adds the moved sensor and every sensor below it to the new module's count.
					// OnBeforeMove has already subtracted them from the old module.
					UpdateLSNModuleProperty(oLSNModule, oRedundantModule, oMovedNode, true) ;
					// On a loop module that is not a tap, the element that used to be last loses
					// its marker image, because the moved sensor may now be last.
					if(!oLSNModule.IsEqualTo(sTap, T_Tap,true) && oLSNModule.IsEqualTo(sLastAddressValue, Loop,true)) {
						oOriginalModule = m_oHelperClass.SearchForNode(true, true, false, null, null, oLSNModule, new string[1]{sAddress}, new string[1]{oLSNModule.GetPropertyValue(sLastaddrValue)}) ;
						if(oOriginalModule != null) {
							oOriginalModule.LinkedTreeNode.ImageIndex = 0;
							oOriginalModule.LinkedTreeNode.SelectedImageIndex = 0;
						}
					}
					// A module that is not a tap renumbers its whole bus. A tap module only
					// renumbers the moved subtree, and only when the sensor really changed module.
					if(!oLSNModule.IsEqualTo(sTap, T_Tap,true)) {
						CComAdrRelated oAddress = CComAdrRelated.GetInstance() ;
						oAddress.UpdateCommunicationAddress(oLSNModule, null, m_oEnv) ;	
						oAddress.Dispose();
					}
					else {
						CComAdrRelated oAddress = CComAdrRelated.GetInstance() ;
						if (oOldLSNModule != null && oOldLSNModule != oLSNModule) {
							RecursiveComAdr(oMovedNode, oAddress, oLSNModule);
						}
						oAddress.Dispose();
					}
				}
				// For a non-tap loop, the last-address marker follows the last node on the bus,
				// but only if that node is a sensor.
				if(!oLSNModule.IsEqualTo(sTap, T_Tap,true)&& oLSNModule.IsEqualTo(sLastAddressValue, Loop,true)) {
					CTreeNode oLSNBus = oLSNModule.GetNode(CMagicPanelNodeNames.LsnBus) ;
					if(oLSNBus != null) {
						// If the bus has no children this asks for index -1, so the bus is assumed
						// to hold at least the moved node.
						CTreeNode oLastNode = oLSNBus.GetNode(oLSNBus.m_iNoOfSubNodes - 1);	
						if(oLastNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
							oLSNModule.SetPropertyValue(sLastaddrValue, oLastNode.GetPropertyValue(sAddress)) ;
							if(oRedundantModule != null) {
								oRedundantModule.SetPropertyValue(sLastaddrValue, oLastNode.GetPropertyValue(sAddress)) ;
							}
						}
					}
				}				
			}	
			return true ;
		}
		
		/// <summary>
		/// This method is responisble for updating the number of sensors attached to a LSN Module
		/// </summary>
		/// <param name="oSensor"></param>
		/// <param name="oLSNModule"></param>
		public void UpdateLSNModuleProperty(CTreeNode oLSNModule, CTreeNode oRedundantModule, CTreeNode oMovedNode, bool bAdd) {
			string sSensorNumber = m_oEnv.GetResource(20026) ;
			int iRetVal = CBasicHelperClass.ConvertToInt(oLSNModule.GetPropertyValue(sSensorNumber)) ;
			int iSensorAttached = 0;
			ArrayList oAllSensors = new ArrayList();
			oAllSensors.Clear();
			// Counts the moved node together with all sensors below it. The node itself is added
			// if the search left it out. A detector with two sub-detectors moves 3 units.
			m_oHelperClass.GetAllOfSpecificType(oAllSensors, oMovedNode, CMagicPanelNodeNames.AllSensors, true);
			if(!oAllSensors.Contains(oMovedNode)) {
				oAllSensors.Add(oMovedNode);
			}
			iSensorAttached = oAllSensors.Count ;
			if(bAdd) {
				iRetVal += iSensorAttached ;
			}
			else {
				iRetVal -= iSensorAttached ;
			}
			// The count is stored as text. Subtracting has no lower bound, so a count that is
			// already wrong can become negative.
			oLSNModule.SetPropertyValue(sSensorNumber, iRetVal.ToString());
			if(oRedundantModule != null) {
				// The redundant module is given the same value as the primary. It is not adjusted
				// on its own.
				oRedundantModule.SetPropertyValue(sSensorNumber, iRetVal.ToString());
			}
			oAllSensors.Clear();	
		}
		/// <summary>
		/// This method is responisble for telling whether the move is allowed or not
		/// </summary>
		/// <param name="oMovedNode"></param>
		/// <param name="oNewParent"></param>
		/// <param name="iIndex"></param>
		/// <returns></returns>
		public override bool OnBeforeMove(CTreeNode oMovedNode, CTreeNode oNewParent, ref int iIndex) {
			CComAdrRelated oAddress = CComAdrRelated.GetInstance() ;
			CTreeNode oParentLSNModule = m_oHelperClass.SetSelectedPPTypeNode(oNewParent, CMagicPanelNodeNames.AllLSNModules, true) ;
			CTreeNode oCurrentLsnModule = m_oHelperClass.SetSelectedPPTypeNode(oMovedNode, CMagicPanelNodeNames.AllLSNModules, true) ;
			CTreeNode oRedundantModule = null ;
			if(oCurrentLsnModule != null && oMovedNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
				string sTap = m_oEnv.GetResource(20080);
				string sAddress = m_oEnv.GetResource(20011);
				string sLastaddrValue = m_oEnv.GetResource(20085);
				string sLastAddressValue = m_oEnv.GetResource(20045);
				
				CLSNDependency oLSNModuleObject =(CLSNDependency)base.DependencyManager.GetDependencyObject(oCurrentLsnModule.GetNodeName());
				oRedundantModule = oLSNModuleObject.GetRedundantModule(oCurrentLsnModule) ;

				// The sensor is taken off the count of its current module before it moves. OnMove
				// adds it to the count of the new module.
				UpdateLSNModuleProperty(oCurrentLsnModule, oRedundantModule, oMovedNode, false);
				oMovedNode.RemoveKeyValue(OldLSNModule);
				// Remembers the module the node is leaving, so OnMove can tell whether a tap move
				// really changed modules.
				oMovedNode.AddNewKeyValue(OldLSNModule, oCurrentLsnModule);
				// A non-tap module always drops the marker of a last element that leaves. A tap
				// module drops it only when the node goes to another module.
				if(!oCurrentLsnModule.IsEqualTo(sTap, T_Tap,true)) {
					if(IsLastElement(oMovedNode)) {
						RemoveLastElementMarking(oMovedNode);
					}
				}
				else if(oCurrentLsnModule != oParentLSNModule && IsLastElement(oMovedNode)){
					RemoveLastElementMarking(oMovedNode);
				}
				if(oCurrentLsnModule != oParentLSNModule) {
					if(!oCurrentLsnModule.IsEqualTo(sTap, T_Tap,true)) {
						// The old module is renumbered straight away, so the gap the node leaves
						// behind is closed.
						oAddress.UpdateCommunicationAddress(oCurrentLsnModule, null, m_oEnv) ;
						if(oCurrentLsnModule.IsEqualTo(sLastAddressValue, Loop,true)) {
							CTreeNode oLSNBus = oCurrentLsnModule.GetNode(CMagicPanelNodeNames.LsnBus) ;
							// The old module is assumed to still hold a bus with at least one
							// node. Index -1 would be asked for on an empty bus.
							CTreeNode oLastNode = oLSNBus.GetNode(oLSNBus.m_iNoOfSubNodes - 1);	
							if(oLastNode != null) {
								oCurrentLsnModule.SetPropertyValue(sLastaddrValue, oLastNode.GetPropertyValue(sAddress)) ;
								if(oRedundantModule != null) {
									oRedundantModule.SetPropertyValue(sLastaddrValue, oLastNode.GetPropertyValue(sAddress)) ;
								}
							}
						}

					}
				}	
			}
			// The index correction runs for every moved node, not only for sensors, so default
			// elements stay first below a sensor parent.
			UpdateIndex(oMovedNode, oNewParent, ref iIndex) ;
			oAddress.Dispose() ;
			return true;			
		}
		/// <summary>
		/// This method is responisble for telling whether the copy is allowed or not
		/// </summary>
		/// <param name="oCopiedNode"></param>
		/// <param name="oCopiedTreeNode"></param>
		/// <returns></returns>
		public override bool OnCopy(CTreeNode oCopiedNode, TreeNode oCopiedTreeNode) {
			// A copy reuses the move handling. The copy flag that OnMove checks keeps the counts
			// and addresses from being touched here.
			OnMove(oCopiedNode, oCopiedTreeNode);
			return true;
		}
		/// <summary>
		/// This method is responisble for telling whether the copy is allowed or not
		/// </summary>
		/// <param name="oOriginalNode"></param>
		/// <param name="oCopyBelow"></param>
		/// <param name="oCopiedNode"></param>
		/// <param name="iIndex"></param>
		/// <returns></returns>
		public override bool OnBeforeCopy(CTreeNode oOriginalNode, CTreeNode oCopyBelow, CTreeNode oCopiedNode, ref int iIndex) {
			UpdateIndex(oCopiedNode, oCopyBelow, ref iIndex) ;
			return true;
		}		
		/// <summary>
		/// This method is responsible for updating the display name of the node
		/// </summary>
		/// <param name="oCurrentNode">
		/// Current Node 
		/// </param>
		/// <param name="oCurrentTreeNode">
		/// Current Tree Node 
		/// </param>
		/// <returns> DisplayName
		/// Updated display name of the node
		/// </returns>
		public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode) {
			base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
			// The NAC display name is rebuilt only once: a name that already ends in ")" has its
			// suffix and is skipped. Any error while rebuilding is ignored, so the base name
			// stays.
			if(oCurrentNode.GetNodeName() == CMagicPanelNodeNames.LsnNac && !oCurrentNode.m_sDisplayName.EndsWith(")")){
				try
				{
					CNACDisplayNameHandling oNACTypeOutputHandling = new CNACDisplayNameHandling(m_oEnv);
					oNACTypeOutputHandling.UpdateDisplayName(oCurrentNode, false);
				}
				catch(Exception)
				{
				}

			}
			return true ;
		}
		/// <summary>
		/// This function is supposed to be overridden by the node specific class. 
		/// This is the place where error should be checked and error code need to be set. 
		/// All the view object control values should be set, and if something is not set then it should be taken care of, 
		/// so that any exception is not handled later A decent default value should be set in such cases
		/// Errors defined in this class will take precedence over the error derived from the parent node.
		///  
		/// </summary>
		/// <param name="oCurrentNode">
		/// Current tree node of the xml tree 
		/// </param>
		/// <param name="oCurrentTreeNode">
		/// Current tree node of the linked tree view control 
		/// </param>
		/// <param name="oErrors">
		/// List of error (properly indexed with error code) of the current node 
		/// </param>
		/// <param name="oControlPropertyMapping">
		/// List of all view control and corresponding property mapped at the index of the view control
		/// </param>
		/// <param name="oControlList">
		/// List of all controls on the view 
		/// </param>
		/// <returns>
		/// True, if error has occured in the class
		/// False, if error has not occured in the class
		/// </returns>
		
		public override bool CheckForCorrectValues(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oErrors , SortedList oControlPropertyMapping, SortedList oControlList) {

			string sEGDisplayName = m_oEnv.GetResource(62459) ;
			string sLocalAddressNo = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20005)) ;
			string sDisplayValue = null ;
			// The mapping from display name to property must survive the base check, because the
			// duplicate test below reads it. The flag is reset right after the base call.
			m_bDoNotClearDisplayPropertyNameMappingList = true ;
			m_oDisplayNamePropertyNameMapping.Clear();
			m_oDisplayNamePropertyNameMapping.Add (sEGDisplayName, m_oEnv.GetResource(40140) );
			bool bRetVal = base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, oErrors, oControlPropertyMapping, oControlList) ;
			m_bDoNotClearDisplayPropertyNameMappingList = false ;
			try
			{
				// Only a set EG value is checked. A value of "0" or an empty value means no link,
				// and no error is raised.
				if (oCurrentNode.GetPropertyPosition(sEGDisplayName) != -1 && oCurrentNode.GetPropertyValue(sEGDisplayName) != "0" && oCurrentNode.GetPropertyValue(sEGDisplayName) != "")
				{
					// An error is raised when the EG value equals the detector's own zone number.
					bool bLockSameExists = oCurrentNode.IsEqualTo(sEGDisplayName, sLocalAddressNo, true);
					bool bRemoteEGExists = false;
					int iIndex = 0 ;
					string sDispName = null ;
					CTreeNode oPanel = m_oHelperClass.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel, true);
					if(bLockSameExists || bRemoteEGExists)
					{
						if(!oErrors.Contains(m_oEnv.GetResource(90073)))
							oErrors.Add(m_oEnv.GetResource(90073));
						if(!oErrors.Contains(m_oEnv.GetResource(90074)))
							oErrors.Add(m_oEnv.GetResource(90074));
						if (m_oDisplayNamePropertyNameMapping.Contains(sEGDisplayName))
						{
							sDispName = m_oDisplayNamePropertyNameMapping[sEGDisplayName].ToString();
						}
						else
						{
							sDispName = sEGDisplayName;
						}
						// Reuses an error line that already starts with this property's display
						// name and appends the new reason to it. Otherwise a new line is added.
						for(iIndex = 0; iIndex < oErrors.Count; iIndex++)
						{
							string sString = oErrors[iIndex].ToString();
							if(sString.StartsWith(sDispName))
							{
								sDisplayValue = sString;
								break;
							}
						}
						if(sDisplayValue == null)
						{
							if(bLockSameExists == true)
								sDisplayValue = sDispName + " -> " + m_oEnv.GetResource(10445);
							else if(bRemoteEGExists == true)
								sDisplayValue = sDispName + " -> " + m_oEnv.GetResource(10446);

							oErrors.Add(sDisplayValue);
						}
						else
						{
							if(bLockSameExists == true)
								sDisplayValue = sDisplayValue + "\n" + m_oEnv.GetResource(10445);
							else if(bRemoteEGExists == true)
								sDisplayValue = sDisplayValue + "\n" + m_oEnv.GetResource(10446);
							
							oErrors[iIndex] = sDisplayValue;
						}
						// True tells the caller that this class found an error, even if the base
						// check found none.
						bRetVal = true;
					}
				}
			}
			catch(Exception ex)
			{
				CExceptionLogger.WriteException(this.ToString(), ex, false); 
			}
			return bRetVal;
		}
		/// <summary>
		/// This method is responsible for updating the zone number of the sensor
		/// </summary>
		/// <param name="oSensorsOfSameName"></param>
		/// <param name="oAllSensors"></param>
		/// <param name="oNewAddedTreeNode"></param>
		private void UpdateZoneNumber(ArrayList oSensorsOfSameName, ArrayList oAllSensors, CTreeNode oNewAddedTreeNode) {
			int iZoneNumber = 0 ;
			int iTemp = 0 ;
			int iIndex ;
			string sUnitsValue = m_oEnv.GetResource(20059) ;
			bool bFound = false ;
			bool bCanBeAdded = false ;
			ArrayList oUsedZoneNumbers = new ArrayList() ;
			ArrayList oTemp = new ArrayList() ;
			ArrayList oExists = new ArrayList() ;
			// Collects the zone numbers already used by detectors of the same name, which are the
			// candidates for grouping the new detector.
			m_oSpecificHelperClass.ProcessFillUpRequest(oSensorsOfSameName, m_sZoneNumber, oUsedZoneNumbers, oNewAddedTreeNode) ;
			if(oUsedZoneNumbers.Count == 0) {
				bFound = false ;
			}
			else {
				foreach(object oNum in oUsedZoneNumbers) {
					iZoneNumber = (int)oNum;
					// Zone 0 means unassigned and is never joined.
					if(iZoneNumber != 0) {
						for(iIndex = 0; iIndex < oSensorsOfSameName.Count; iIndex++) {
							CTreeNode oCurrentNode = (CTreeNode)oSensorsOfSameName[iIndex];
							if(oCurrentNode != oNewAddedTreeNode) {
								try {
									// int.Parse is tried first. If it fails, the helper conversion
									// is used, so values that cannot be parsed still give a
									// number.
									iTemp = int.Parse(oCurrentNode.GetPropertyValue(m_sZoneNumber));
								}
								catch(Exception) {
									iTemp = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_sZoneNumber));
								}
								if(iTemp == iZoneNumber) {
									oTemp.Add(oCurrentNode);
								}
							}
						}
						// A zone that already holds 255 detectors is full and is skipped.
						if(oTemp.Count == m_iMaxDetectorNumber) {
							oTemp.Clear();
						}
						else {
							// CheckAutoGrpForDE is called before oTemp is checked for being empty,
							// and the next line reads oTemp[0]. This relies on every candidate
							// zone having at least one other member.
							bCanBeAdded = CheckAutoGrpForDE( oTemp, oNewAddedTreeNode);
							CTreeNode temp = (CTreeNode)oTemp[0];
							CTreeNode oLSNModuleParObj = m_oHelperClass.SetSelectedTreeNode(oNewAddedTreeNode, CMagicPanelNodeNames.LsnBus, true);
							CTreeNode oLSNModuleTempObj = m_oHelperClass.SetSelectedTreeNode(temp, CMagicPanelNodeNames.LsnBus, true);
							// Detectors on different buses share a zone only when the new one is
							// of NAC type and both buses hang below the same module.
							if(oLSNModuleParObj != oLSNModuleTempObj) 
							{
								if(!(m_oSpecificHelperClass.GetSaveValue(m_sSiType, oNewAddedTreeNode) == 
									CAllSiTypes.MP_SI_NAC &&  oLSNModuleParObj.m_oParent == oLSNModuleTempObj.m_oParent))
								{
									bFound = false;
									oTemp.Clear();
									continue;
								}
							}
							foreach(object oTemp2 in oTemp) {
								CTreeNode oCurrentNode =(CTreeNode) oTemp2;
								// A zone is joined only when an existing member has the same unit
								// type and the DE group limit allows it.
								if (oCurrentNode.GetPropertyValue(sUnitsValue) == oNewAddedTreeNode.GetPropertyValue(sUnitsValue)) {
									if (!bCanBeAdded) 
									{
										continue;
									}
									bFound = true ;
									break ;
								}
								else {
									bFound = false;
								}
							}
							oTemp.Clear() ;
							if (bFound == true) {
								break ;
							}
						}
					}
				}
			}
			if(bFound == false) {
				// If no zone fits, the first free zone number from 1 to 60000 is taken among
				// sensors of the same type.
				m_oSpecificHelperClass.FillUpWithFirstAvailable(oNewAddedTreeNode, oAllSensors, m_sZoneNumber, m_iMaxZoneNumber, 1) ;
				iZoneNumber = CBasicHelperClass.ConvertToInt(oNewAddedTreeNode.GetPropertyValue(m_sZoneNumber));
			}
			else {
				oNewAddedTreeNode.SetPropertyValue(m_sZoneNumber, iZoneNumber.ToString()) ;
				bFound = false;
			}
			for(iIndex = 0; iIndex < oAllSensors.Count; iIndex++) {
				CTreeNode oCurrentNode = (CTreeNode)oAllSensors[iIndex];
				if(oCurrentNode != oNewAddedTreeNode) {
					try {
						iTemp = int.Parse(oCurrentNode.GetPropertyValue(m_sZoneNumber)) ;
					}
					catch(Exception) {
						iTemp = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_sZoneNumber)) ;
					}
					if(iTemp == iZoneNumber) {
						oExists.Add(oCurrentNode) ;
					}
				}
			}
			// The sub-number is the first free one from 1 to 255 among the other detectors in the
			// chosen zone. Two detectors in zone 12 with subs 1 and 3 give sub 2.
			m_oSpecificHelperClass.FillUpWithFirstAvailable(oNewAddedTreeNode, oExists, m_sSubNumber, m_iMaxDetectorNumber, 1) ;
			oExists.Clear() ;
			oExists = null ;
			oUsedZoneNumbers.Clear() ;
			oUsedZoneNumbers = null ;
			oTemp.Clear();
			oTemp = null ;
		}
		/// <summary>
		/// This method is responsible for dealing with the actions to be taken after addition of sensors
		/// </summary>.
		/// <param name="oNewAddedNode"></param>
		/// <param name="oNewAddedTreeNode"></param>
		public override  bool OnAddition ( CTreeNode oNewAddedNode , TreeNode oNewAddedTreeNode ) {
			int iIndex ;
			CTreeNode oLSNModule, oPanel ;
			ArrayList oSensorsOfSameName = new ArrayList();
			ArrayList oOfSameType = new ArrayList() ;
			string sTempValue;
			bool bAlsoCheckOriginal = false;
			if(m_oComAdrRelated == null) {
				m_oComAdrRelated = CComAdrRelated.GetInstance() ;
			}
			oLSNModule = m_oSpecificHelperClass.SetSelectedPPTypeNode(oNewAddedNode, CMagicPanelNodeNames.AllLSNModules, true) ;

			if(oNewAddedNode.m_oDefaultNode.m_oSpecialProperties.Contains(MagicPanelSpecialProperties.CurrentConsumption)) 
			{
				CCurrentChecker oCurrentCheckerClass = new CCurrentChecker(m_oEnv);
				// The current drawn by the detector is added to the module's current total.
				oCurrentCheckerClass.UpdateCurrentProperty(oLSNModule, "$rr20082", oNewAddedNode, MagicPanelSpecialProperties.spCurrentConsumption, true);
			}
            //Update LSPProperty for LSN Module
			if(oNewAddedNode.m_oDefaultNode.m_oDefaultProperties.Contains(DefaultProperties.ppOnAddition)  && oNewAddedNode.m_oDefaultNode.m_oDefaultProperties[DefaultProperties.ppOnAddition].ToString().IndexOf("++/$rr20026") >= 0) {
				CTreeNode oRedundantModule = null;
				CLSNDependency oLSNModuleObject =(CLSNDependency)base.DependencyManager.GetDependencyObject(oLSNModule.GetNodeName());
				oRedundantModule = oLSNModuleObject.GetRedundantModule(oLSNModule) ;
				if (oRedundantModule != null) {
					string sSensorNumber = m_oEnv.GetResource(20026) ;
					int iRetVal = CBasicHelperClass.ConvertToInt(oRedundantModule.GetPropertyValue(sSensorNumber)) ;
					iRetVal ++;
					oRedundantModule.SetPropertyValue(sSensorNumber, iRetVal.ToString());
				}
			}
			oPanel = m_oSpecificHelperClass.SetSelectedTreeNode(oLSNModule, CMagicPanelNodeNames.Panel, true) ;
			oSensorsOfSameName.Clear();
			// The search for same-name detectors also takes in the node it was copied from and all
			// copies of it, so the whole family is grouped into zones together.
			m_oSpecificHelperClass.GetAllOfSpecificName(oSensorsOfSameName, oPanel, oNewAddedNode.GetNodeName(), true);
			if(oNewAddedNode.m_oDefaultNode.CopiedFrom != null) {
				sTempValue = oNewAddedNode.m_oDefaultNode.CopiedFrom.m_sNodeName ;
				m_oSpecificHelperClass.GetAllOfSpecificName(oSensorsOfSameName, oPanel, sTempValue, true);
			}
			if(oNewAddedNode.m_oDefaultNode.m_oCopies != null) {
				for(iIndex = 0;iIndex < oNewAddedNode.m_oDefaultNode.m_oCopies.Count; iIndex++) {
					sTempValue = ((CDefaultNode)oNewAddedNode.m_oDefaultNode.m_oCopies[iIndex]).m_sNodeName ;
					m_oSpecificHelperClass.GetAllOfSpecificName(oSensorsOfSameName, oPanel, sTempValue, true);
				}
			}

			sTempValue = oNewAddedNode.GetPropertyValue(m_sSiType) ;
			// Only point and NAC types get zones and sub-numbers. Every other type skips the zone
			// assignment.
			if(sTempValue == CAllSiTypes.MP_SI_POINT) {
				m_oSpecificHelperClass.GetAllOfSpecificType(oOfSameType, oPanel, CMagicPanelNodeNames.Point, true);
				bAlsoCheckOriginal = true;
			}
			else if(sTempValue == CAllSiTypes.MP_SI_NAC) {
				m_oSpecificHelperClass.GetAllOfSpecificType(oOfSameType, oPanel, CMagicPanelNodeNames.Nacs, true);
				bAlsoCheckOriginal = true;
			}

			if (oLSNModule != null)
			{
				// Following Check is Only for a repeated sensor element.
				if (((oNewAddedNode.GetNodeName() == CMagicPanelNodeNames.LsnNacZone) ||
					(oNewAddedNode.GetNodeName() == CMagicPanelNodeNames.KD_PRIMARY_LINE) ||
					(oNewAddedNode.GetNodeName() == CMagicPanelNodeNames.NBK_PRIMARY_LINE)))
				{
					bAlsoCheckOriginal = false;
				}
				if(bAlsoCheckOriginal == true) {
					UpdateZoneNumber(oSensorsOfSameName, oOfSameType, oNewAddedNode) ;
				}
				if (oNewAddedNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
					// Only sensors get a communication address. The shared address object is
					// created lazily and is kept until Dispose.
					m_oComAdrRelated.UpdateCommunicationAddress(oLSNModule, oNewAddedNode, m_oEnv) ;
				}
			}			

			// The base addition runs last, after the numbers and the address are set.
			base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
			oSensorsOfSameName.Clear();
			oOfSameType.Clear();
			oSensorsOfSameName = null;
			oOfSameType = null;
			return true ;
		}
		/// <summary>
		/// This method is responsible of setting the font color
		/// </summary>
		/// <param name="oNodeInQuestion"> CTreeNode</param>
		public void SetProperColor(CTreeNode oNodeInQuestion) {
			ColorSettings oColorSettings = (ColorSettings)m_oEnv.GetObject(CEnvironmentClassKeys.ColorSettings) ;
			if(oNodeInQuestion.LinkedTreeNode != null) {
				ArrayList oAllDefaultElements = new ArrayList();
				CTreeNode oLSNModule = m_oHelperClass.SetSelectedPPTypeNode(oNodeInQuestion, CMagicPanelNodeNames.AllLSNModules, true) ;
				if(oLSNModule != null) {

					if(oNodeInQuestion.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
						oAllDefaultElements.Clear();
						m_oHelperClass.GetAllOfSpecificType(oAllDefaultElements, oNodeInQuestion, CMagicPanelNodeNames.AllSensors, false);
						if(oAllDefaultElements.Count > 0) {
							oNodeInQuestion.LinkedTreeNode.ForeColor = oColorSettings.TTapIndicator;
						}
						else {
							oNodeInQuestion.LinkedTreeNode.ForeColor = Color.Black;
						}
					}

					// The colour update runs up through the parents, so an ancestor sensor also
					// shows that it now has sub-sensors.
					if(oNodeInQuestion.m_oParent != null) {
						SetProperColor(oNodeInQuestion.m_oParent);
					}
				}
			}
		}
		/// <summary>
		/// This method is responsible for setting the font and the font color of the node
		/// </summary>
		/// <param name="oNodeInQuestion"></param>
		public override void SetFont(CTreeNode oNodeInQuestion, bool bResetTextFiled) {
			base.SetFont(oNodeInQuestion, bResetTextFiled) ;
			if(!CNodeDependency.SkipFontChecking) {
				SetProperColor(oNodeInQuestion);
			}
		}

		/// <summary>
		/// This method is responsible for setting the test value of a newly added sensor
		/// according to the country setting
		/// </summary>
		/// <param name="oNewAddedNode"></param>
		/// <param name="oNewAddedTreeNode"></param>
		/// <param name="oDragDropEffects"></param>
		/// <returns></returns>
		public override bool OnAfterAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects) {
			string sTestValue = m_oEnv.GetResource(20090) ;
			string sDefaultValue = null ;
			CMagicPanelSpecificHelperClass oCMagicPanelSpecificHelperClass = new CMagicPanelSpecificHelperClass();

			base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects) ;
			if(oNewAddedNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors) && oNewAddedNode.GetPropertyPosition(sTestValue) != -1)
			{
				string sTestSAR_SIA = COtherEnums.ST_NO;
				sDefaultValue = oCMagicPanelSpecificHelperClass.GetCountrySetting(oNewAddedNode);
				// The test flag defaults to yes only for the USA country setting, and to no
				// everywhere else.
				if (sDefaultValue == CountrySaveNames.USA)
				{
					sTestSAR_SIA = COtherEnums.ST_YES;
				}
				oNewAddedNode.SetPropertyValue(sTestValue, sTestSAR_SIA);
			}
			return true;
		}
		/// <summary>
		/// This function is responsible for telling whether a per node or on global node consistency 
		/// check is required or not. Required by a MajorNodeConsistencyCheck 
		/// </summary>
		/// <param name="oNodeInQuestion">
		/// The CTreeNode with respect to which the check is to performed 
		/// </param>
		/// <param name="sGroupNodesOn">
		/// The node on which the check is to be performed
		/// </param>
		/// <param name="sGroupType">
		/// The method used to group the node tagether 
		/// </param>
		/// <param name="sScope">
		/// Scope of the check
		/// </param>
		/// <returns></returns>

		public override bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope) {
			// Always returns false, so the check runs grouped over all sensors in the panel and
			// not once per node.
			sGroupNodesOn = CMagicPanelNodeNames.AllSensors ;
			sGroupType = DefaultProperties.NTM ;
			sScope = CMagicPanelNodeNames.Panel ;
			return false ;
		}
		/// <summary>
		/// Corrects the errors found by the consistency check on the connected node.
		/// </summary>
		/// <param name="oNodeInQuestion"></param>
		/// <param name="oConnectedNode"></param>
		/// <param name="iErrorCode"></param>
		public override void AutoCorrectError(CTreeNode oNodeInQuestion , CTreeNode oConnectedNode, int iErrorCode) {
			string sIndSpecTest = m_oEnv.GetResource(62555) ;
			CEnumList oSiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes) ;
			if(oConnectedNode != null) {
				// Clears alarm investigation on the zone that holds a manual detector. Failures
				// while setting the values are ignored.
				if(oConnectedNode.GetNodeName() == CMagicPanelNodeNames.Zone && iErrorCode == ManualDetectors_AlarmInvestigation_Error) {
					try {
						oConnectedNode.SetPropertyValue(m_oEnv.GetResource(63803), COtherEnums.ST_NO) ;
						oConnectedNode.SetPropertyValue(m_oEnv.GetResource(63805), "0") ;
					}
					catch(Exception) {
					}
				}									
			}
			if(oConnectedNode != null) 
			{
				// The blockable error is repaired by setting the test property to yes on the
				// connected node.
				if(iErrorCode == Sensors_Not_Blockable) {
					try {
						oConnectedNode.SetPropertyValue(sIndSpecTest, COtherEnums.ST_YES) ;
					}
					catch(Exception) {
					}
				}
			}
		}
		/// <summary>
		/// This function is to used to check the consistenct of the parameters of amn 
		/// individual node. <cnsistency between parameters is checked and the existence 
		/// of dependancy nodes is checked>
		/// </summary>
		/// <returns>This returns true if everything is correct.</returns>
		public CConsistencyCheckResult CheckPerNode(CTreeNode oCTreeNodeObject, ArrayList oGroupedNodes) {
			int iTemp ;
			int iUnit ;
			CConsistencyCheckResult oConsistencyCheckResult = new CConsistencyCheckResult(oCTreeNodeObject, this) ;
			CEnumList oEnumsList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			string sYes = oEnumsList.GetDisplayValue(COtherEnums.ST_YES) ;
			string sLocAdd = m_oEnv.GetResource(20011) ;
			string sTestSAR = m_oEnv.GetResource(62555) ;
			if(m_oSensorTypes == null) {
				m_oSensorTypes = new CSensorTypes() ;
			}
			try {
				iUnit = int.Parse(oCTreeNodeObject.GetPropertyValue(m_sZoneNumber)) ;
			}
			catch(Exception) {
				iUnit = CBasicHelperClass.ConvertToInt(oCTreeNodeObject.GetPropertyValue(m_sZoneNumber)) ;
			}
			// A manual detector in a zone that has alarm investigation enabled is reported with
			// the zone as its reference, so auto-correction can turn investigation off.
			if(m_oSensorTypes.IsManualSensor(oCTreeNodeObject.GetNodeName()) == true && iUnit != 0) {
				CTreeNode oInvestigation= null ;
				CTreeNode oPanel = m_oHelperClass.SetSelectedTreeNode(oCTreeNodeObject, CMagicPanelNodeNames.Panel, true) ;
				oInvestigation =  m_oHelperClass.SearchForNode(true, false, false, new string[1]{CMagicPanelNodeNames.Zone}, null, oPanel, new string[1]{m_sZoneNumber}, new string[1]{iUnit.ToString()}) ;
				if(oInvestigation != null && oInvestigation.IsEqualTo(m_oEnv.GetResource(63803), sYes, true)) {
					oConsistencyCheckResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.AutoCorrectionInvisibleToUser, Common.ConsistencyCheck.Result.Inconsistent, Common.ConsistencyCheck.AutoCorrection.WithReference, m_oEnv.GetResource(10415), oInvestigation, ManualDetectors_AlarmInvestigation_Error) ;
				}
			}
			// A local address of 0 or an empty address is always reported.
			if(oCTreeNodeObject.IsEqualTo(sLocAdd, "0", true) == true || oCTreeNodeObject.IsEqualTo(sLocAdd, "", true) == true) {
				oConsistencyCheckResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.AutoCorrectionVisibleToUser, 
					Common.ConsistencyCheck.Result.Inconsistent, Common.ConsistencyCheck.AutoCorrection.WithoutReference, 
					m_oEnv.GetResource(90280), null) ;
			}

			if(oCTreeNodeObject.GetPropertyPosition(sTestSAR) != -1) {
				string sAlarmTestSAR_SIA = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(sTestSAR, oCTreeNodeObject);
				if(sAlarmTestSAR_SIA == COtherEnums.ST_NO) 	
				{
					oConsistencyCheckResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.AutoCorrectionInvisibleToUser, Common.ConsistencyCheck.Result.Unresolvable, Common.ConsistencyCheck.AutoCorrection.WithReference, m_oEnv.GetResource(93593), oCTreeNodeObject, Sensors_Not_Blockable) ;
				}
			}
			if(iUnit != 0) {
				bool bAlarmInvestigationEnabled = false ;
				ArrayList oSensorsOfSameZoneNumber = null ;
				// A cross detector needs at least one other sensor with the same zone number.
				// Without a grouped list, all sensors of the panel are scanned instead.
				if(oCTreeNodeObject.GetPropertyPosition(m_sCrossDetector) != -1 && oCTreeNodeObject.GetPropertyValue(m_sCrossDetector) == sYes) 
				{
					if(oGroupedNodes == null) 
					{
						CTreeNode oPanel = m_oSpecificHelperClass.SetSelectedTreeNode(oCTreeNodeObject, CMagicPanelNodeNames.Panel, true) ;
						if(oPanel != null) {
							oSensorsOfSameZoneNumber = new ArrayList();
							m_oSpecificHelperClass.GetAllSensors(oPanel, oSensorsOfSameZoneNumber) ;
						}
					}
					else {
						oSensorsOfSameZoneNumber = oGroupedNodes ;
					}					
					if (oSensorsOfSameZoneNumber != null)
					{
						for (int iIndex =0;iIndex < oSensorsOfSameZoneNumber.Count;iIndex++)
						{
							CTreeNode oInqQuestionNode = (CTreeNode)oSensorsOfSameZoneNumber[iIndex];
							try 
							{
								iTemp = int.Parse(oInqQuestionNode.GetPropertyValue(m_sZoneNumber)) ;
							}
							catch(Exception) 
							{
								iTemp = CBasicHelperClass.ConvertToInt(oInqQuestionNode.GetPropertyValue(m_sZoneNumber)) ;
							}
							if(iUnit == iTemp) 
							{
								if (oInqQuestionNode != oCTreeNodeObject) 
								{
									bAlarmInvestigationEnabled = true;
									break ;
								}
							}
						}
						if(bAlarmInvestigationEnabled == false) 
						{
							oConsistencyCheckResult.AddError(Common.ConsistencyCheck.AutoCorrectionType.AutoCorrectionVisibleToUser, Common.ConsistencyCheck.Result.Inconsistent, 
								Common.ConsistencyCheck.AutoCorrection.WithoutReference, m_oEnv.GetResource(90183), 
								null) ;
						}
					}
				}
			}
			return oConsistencyCheckResult ;
		}
		/// <summary>
		/// This function is used to execute the consistency check. 
		/// </summary>
		/// <returns>
		/// Returns true if the check passed false if the check failed. 
		/// </returns>
		/// <param> 
		/// oCTreeNodeObject is based on which the consistency node is defined. 
		/// </param>
		public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, CTreeNode oCTreeNodeObject, ArrayList oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar) {
			CConsistencyCheckResult oConsistencyCheckResult = null ;
			// Cached helper data is released before and after the run, so every check works on
			// fresh state.
			m_oSpecificHelperClass.FreeResources() ;
			m_oSensorTypes = new CSensorTypes() ;
			if (bPerNodeConsistencyCheckRequired) {
				oConsistencyCheckResult = CheckPerNode(oCTreeNodeObject, null);

				if (oConsistencyCheckResult.ErrorsDefined &&  oConsistencyCheckResults != null) {
					oConsistencyCheckResult.TrimToSize() ;
					oConsistencyCheckResults.Add(oConsistencyCheckResult) ;
				}
			}
			else {
				// In grouped mode every node is checked against the same group list, and only the
				// last result is returned. Results with errors are collected in the list that is
				// passed in.
				for (int iIndex =0;iIndex < oGroupedNodes.Count ;iIndex++) {
					oConsistencyCheckResult = CheckPerNode((CTreeNode)oGroupedNodes[iIndex], oGroupedNodes) ;
					if (oConsistencyCheckResult.ErrorsDefined &&  oConsistencyCheckResults != null) {
						oConsistencyCheckResult.TrimToSize() ;
						oConsistencyCheckResults.Add(oConsistencyCheckResult) ;
					}
				}
			}
			base.ExecuteConsistencyCheck(bPerNodeConsistencyCheckRequired, oCTreeNodeObject, oGroupedNodes, sNodesGroupedOn, sGroupType, oConsistencyCheckResults, oProgressBar) ;

			m_oSpecificHelperClass.FreeResources() ;
			m_oSensorTypes.Dispose();
			m_oSensorTypes = null;
			return oConsistencyCheckResult ;
		}
		/// <summary>
		/// This function is responsible for allowing the derived classes to dispose any member varibale image, 
		/// or member variable class object 
		/// </summary>
		public override void Dispose() {
			base.Dispose() ;
			// The shared address object and the sensor types are released here. The helper
			// reference is only dropped.
			if (m_oComAdrRelated != null) {
				m_oComAdrRelated.Dispose();
				m_oComAdrRelated = null;
			}
			if(m_oSensorTypes != null) {
				m_oSensorTypes.Dispose() ;
				m_oSensorTypes = null;
			}
			m_oSpecificHelperClass = null;
		}
		/// <summary>
		/// This method is responsible for Writing down all the evaluation after a natural update of properties has been done. 
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <param name="oCurrentTreeNode"></param>
		/// <param name="oOldProperties"></param>
		/// <returns></returns>
		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties) {
			string  sTemp = null;
			int     iPos3;
			
			string sLastAddressValue = m_oEnv.GetResource(20085);
			string sAddress = m_oEnv.GetResource(20011);
			string sLN = m_oEnv.GetResource(20045);
			string sTap = m_oEnv.GetResource(20080);
			CTreeNode oModule = null;
			CTreeNode oRedundantModule = null;
			CLSNDependency oLSNModuleObject = null;
			ArrayList oTemp = new ArrayList(1) ;
			CMagicPanelSpecificHelperClass oHelperClass = new CMagicPanelSpecificHelperClass();
			
			CTreeNode oPanelNode;
			bool bProceedChecking ;
			
			oTemp.Clear() ;
			bProceedChecking =  base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties) ;
			oModule = m_oHelperClass.SetSelectedPPTypeNode(oCurrentNode, CMagicPanelNodeNames.AllLSNModules, true);
			if (oModule != null){
				oLSNModuleObject =(CLSNDependency)base.DependencyManager.GetDependencyObject(oModule.GetNodeName());
				oRedundantModule = oLSNModuleObject.GetRedundantModule(oModule) ;
				sTemp = oModule.GetPropertyValue(sLastAddressValue);
				// A tap loop module with a last-address marker that is set follows a change of the
				// detector's address. The marker moves only when the old address was the marker.
				if(oModule.IsEqualTo(sLN, Loop, true) && oModule.IsEqualTo(sTap, T_Tap, true) && sTemp != "0" && sTemp != "") { 
					int iIndex = oCurrentNode.GetPropertyPosition(sAddress);
					if(iIndex >= 0 && oCurrentNode.IsEqualTo(iIndex, sTemp, oOldProperties[iIndex].ToString(), true) && oCurrentNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
						oModule.SetPropertyValue(sLastAddressValue, oCurrentNode.GetPropertyValue(iIndex));
						if(oRedundantModule != null) {
							oRedundantModule.SetPropertyValue(sLastAddressValue, oCurrentNode.GetPropertyValue(iIndex));
						}
						bProceedChecking  = true;
					}
				}
			}
			oPanelNode = oHelperClass.SetSelectedTreeNode(oCurrentNode, m_oEnv.GetResource(60500), true);
			oHelperClass.GetAllSensors(oPanelNode, oTemp) ;
			int iZoneNumber = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20005)));
			int iSubNumber = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20012)));
			string sSiType = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20010));
			// Looks for a duplicate of zone, sub-number and SI type among the panel's sensors.
			// Disabled or zero values are not compared. A duplicate makes the method return false.
			if(!oCurrentNode.IsDisabled(oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20005))) && !oCurrentNode.IsDisabled(oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20012))) && iZoneNumber != 0 && iSubNumber != 0 && sSiType != General.PropertyNotFound && sSiType != "")
			{
				for(int iIndex = 0; iIndex < oTemp.Count; iIndex ++)
				{
					bool bAreEqual = false;
					CTreeNode oInqQuestionNode=(CTreeNode)oTemp[iIndex];	
					if (oInqQuestionNode != oCurrentNode)
					{
						int iZone = CBasicHelperClass.ConvertToInt(oInqQuestionNode.GetPropertyValue(m_oEnv.GetResource(20005)));
						int iSub = CBasicHelperClass.ConvertToInt(oInqQuestionNode.GetPropertyValue(m_oEnv.GetResource(20012)));
						string sSi = oInqQuestionNode.GetPropertyValue(m_oEnv.GetResource(20010));
						if (!oInqQuestionNode.IsDisabled(oInqQuestionNode.GetPropertyPosition(m_oEnv.GetResource(20005))) && !oInqQuestionNode.IsDisabled(oInqQuestionNode.GetPropertyPosition(m_oEnv.GetResource(20012))))
						{
							if(iZone != 0 && iSub != 0 && sSi != General.PropertyNotFound && sSi != "")
							{
								if(iZone==iZoneNumber && iSub==iSubNumber && sSi==sSiType)
								{
									bAreEqual=true;
								}
							}
							if (bAreEqual==true)
							{
								bProceedChecking = false;
								break;
							}
						}
					}
					
				}

				if (sSiType==CAllSiTypes.MP_SI_POINT)
				{
					string sUnits = m_oEnv.GetResource(20059) ;
					string sEvacuate = m_oEnv.GetResource(20078);
					int iUnitPos = oCurrentNode.GetPropertyPosition(sUnits) ;
					// Correcting autochange of Evacuate when changing back the type.
					// Here when the nodetype of the node is Alarminterface fire and
					// evacuation is yes then evacuation is changed to No
					try 
					{
						// When the unit type changes to fire interface, evacuate is turned off on
						// the detector, and on the management node evacuate and investigation are
						// turned off too.
						if(iUnitPos != -1 && oCurrentNode.GetPropertyValue(iUnitPos) != oOldProperties[iUnitPos].ToString()) 
						{
							sTemp = m_oSpecificHelperClass.GetSaveValue(sUnits, oCurrentNode) ;
							if(sTemp == COtherEnums.MP_UT_FIRE_INT && m_oSpecificHelperClass.GetSaveValue(sEvacuate, oCurrentNode) == COtherEnums.ST_YES)
							{
                                oCurrentNode.SetPropertyValue(sEvacuate, COtherEnums.ST_NO);
								CTreeNode oPanel = oHelperClass.GetMgmtNode(oCurrentNode,m_oEnv);
								if (oPanel != null)
								{
									oPanel.SetPropertyValue(sEvacuate, COtherEnums.ST_NO ); 
									oPanel.SetPropertyValue(m_oEnv.GetResource(63803), COtherEnums.ST_NO);
									oPanel.SetPropertyValue(m_oEnv.GetResource(63805), "0" ); 
								}
							}
						}
					}
					catch(Exception){
					}
					iPos3 = oCurrentNode.GetPropertyPosition(m_sZoneNumber) ;
					// A new zone number makes evacuate take the management node's test value, when
					// a zone with that number exists. This assumes the zone-number property exists
					// and has an entry in the old properties.
					if(iZoneNumber != CBasicHelperClass.ConvertToInt(oOldProperties[iPos3].ToString()))
					{
						string sTestSIA = m_oEnv.GetResource(63806) ;
						string sValue = "";
						CTreeNode oPanel = oHelperClass.GetMgmtNode(oCurrentNode,m_oEnv);
						if (oPanel != null)
						{
							sValue = oPanel.GetPropertyValue(sTestSIA) ;
							oCurrentNode.SetPropertyValue(sEvacuate, sValue) ;
						}
					}

				}
			}
			//If the property LED has changed from steady, reset the
			//numbering of the relay magic sensor
			try
			{
				int iLEDPos = oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20075)); 
				if (iLEDPos != -1)
				{
					string sVal = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20075), oCurrentNode);
					string sOldVal = ((CBasicHelperClass)m_oHelperClass).GetSaveValue(m_oEnv.GetResource(20075), oCurrentNode, (string)oOldProperties[iLEDPos]);
					if (sVal != General.PropertyNotFound && sVal != sOldVal)
					{
						CTreeNode oRelayMagic = null;
						oRelayMagic = m_oHelperClass.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.RelayMagicSensors, false);
						// When the LED mode leaves steady, the zone and sub-number of the relay
						// node are reset to 0 and its own update rules run. Any failure here is
						// ignored.
						if (sOldVal == COtherEnums.LP_STEADY)
						{
							ArrayList oProps = new ArrayList(oRelayMagic.GetProperties());
							oRelayMagic.SetPropertyValue(m_oEnv.GetResource(20005), "0");
							oRelayMagic.SetPropertyValue(m_oEnv.GetResource(20012), "0");
							base.DependencyManager.OnUpdateOfProperties(oRelayMagic, oRelayMagic.LinkedTreeNode, oProps);
							
						}
					}
				}
			}
			catch(Exception)
			{
			}
			// The rules are updated before the relay node, and both run whatever result the checks
			// above gave.
			UpdateRulesStatus(oCurrentNode, oOldProperties);
			UpdateRelayNode(oCurrentNode, oOldProperties);
			return bProceedChecking;
		}
        /// <summary>
		/// This method updates the group node "Relay Magnetic Sensors"
		/// </summary>
		/// <param name="oParent"></param>
		/// <param name="oOldProperties"></param>
		private void UpdateRelayNode( CTreeNode oParent, ArrayList oOldProperties) 
		{
			int iPosCrossZone = oParent.GetPropertyPosition(m_sLEDPresent);	
			CTreeNode oRelayMagNode = null;
			// A position of 0 is treated as not present. Only a property after the first slot is
			// used.
			if (oParent.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors) && iPosCrossZone > 0)
			{
				string sNewVal = oParent.GetPropertyValue(iPosCrossZone);
				string sOldVal = oOldProperties[iPosCrossZone].ToString();
				string sTempVal = m_oEnumsList.GetDisplayValue(COtherEnums.LP_STEADY);
				oRelayMagNode = oParent.GetNonVisibleNode(CMagicPanelNodeNames.RelayMagicSensors);
				if (oRelayMagNode == null)
				{
					oRelayMagNode = oParent.GetNode(CMagicPanelNodeNames.RelayMagicSensors);
				}
				if(sNewVal != sOldVal && oRelayMagNode != null)
				{
					//When the property(Last action of relay) changes to Steady add the RelayMagicSensor Node
					//This check is to determine button enabling and disabling state of remove.
					if(sNewVal == sTempVal && !oRelayMagNode.Visible)
					{
						oParent.m_oNonVisibleSubNodes.Remove(oRelayMagNode);
						oRelayMagNode.Visible = true;
						oParent.AddNode(oRelayMagNode, 0);
						//Add the relay node to the tree
						if(oRelayMagNode.LinkedTreeNode == null) 
						{
							oRelayMagNode.LinkedTreeNode = new TreeNode();
							oRelayMagNode.LinkedTreeNode.Tag = oRelayMagNode;
						}
						oParent.LinkedTreeNode.Nodes.Insert(0, oRelayMagNode.LinkedTreeNode);
						
						base.DependencyManager.UpdateDisplayNameOfNode(oRelayMagNode, oRelayMagNode.LinkedTreeNode);
						SetFont(oRelayMagNode, false);
					}
					//Remove the Relay Magnetic Sensor from the tree
					else if(sNewVal != sTempVal && oRelayMagNode.Visible)
					{
						// When the LED mode leaves steady, the node is hidden again and its tree
						// item is dropped. AddNode is called with the node already marked
						// invisible.
						oParent.m_oSubNodes.Remove(oRelayMagNode);
						oRelayMagNode.Visible = false;
						oParent.AddNode(oRelayMagNode, 0);
						oParent.LinkedTreeNode.Nodes.Remove(oRelayMagNode.LinkedTreeNode);	
						oRelayMagNode.LinkedTreeNode.Tag = null;	
						oRelayMagNode.LinkedTreeNode = null;
						SetFont(oParent, false);
					} 
				}
			}
		}
		/// <summary>
		/// This method resets the trigger and condition states that no longer fit
		/// the changed usage type of the point
		/// </summary>
        /// <param name="oCurrentNode"></param>
		/// <param name="oOldProperties"></param>
		private void UpdateRulesStatus(CTreeNode oCurrentNode, ArrayList oOldProperties)
		{
			string sNodeType = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20010));
			if (sNodeType != CAllSiTypes.MP_SI_POINT)
			{
				return;
			}
			int iPos = oCurrentNode.GetPropertyPosition( m_oEnv.GetResource(20059) ) ;
			if( iPos < 0 )
			{
				return;
			}
			// Stops when the old property list is too short for the position. An equal count still
			// indexes past the end.
			if ( oOldProperties.Count < iPos )
			{
				return;
			}
			string sNewUsageType = oCurrentNode.GetPropertyValue( iPos ) ;
			if ( sNewUsageType == oOldProperties[iPos].ToString() )
			{
				return;
			}
			string sUnitsValue = oCurrentNode.GetPropertyValue( m_oEnv.GetResource( 20005 ) ) ;
			// A point without a zone has no rule states to match.
			if ( sUnitsValue == "0" )
			{
				return;
			}
			string sSubUnitsValue = oCurrentNode.GetPropertyValue( m_oEnv.GetResource( 20012 ) ) ;
			if ( sSubUnitsValue == General.PropertyNotFound )
			{
				sSubUnitsValue = "0";
			}
			sNewUsageType = m_oSpecificHelperClass.GetSaveValue( oCurrentNode.m_oDefaultNode.m_oPropertyNames[iPos].ToString(), oCurrentNode ) ;
			ArrayList oTriggerStates = new ArrayList() ;
			CTreeNode oPanel = m_oSpecificHelperClass.SetSelectedTreeNode( oCurrentNode, CMagicPanelNodeNames.Panel, true );
			CTreeNode oLogGrpNode = m_oSpecificHelperClass.SetSelectedTreeNode( oPanel, CMagicPanelNodeNames.LogicalGrouping, false );
			m_oSpecificHelperClass.GetAllOfSpecificName( oTriggerStates, oLogGrpNode, CMagicPanelNodeNames.TriggerState, true, false ) ;
			if ( oTriggerStates.Count > 0 )
			{
				string sSiType = m_oEnv.GetResource( 64553 ) ;
				string sUnit = m_oEnv.GetResource( 64556 ) ;
				string sSubunit = m_oEnv.GetResource( 64557 ) ;
				foreach ( object oTriggerState in oTriggerStates )
				{
					CTreeNode oTempTriggerState = ( CTreeNode )oTriggerState ;
					// Only trigger states that point at this detector are changed, which means the
					// same type, the same zone and the same sub-number.
					if ( m_oSpecificHelperClass.GetSaveValue( sSiType, oTempTriggerState ) != sNodeType )
					{
						continue ;
					}
					if ( oTempTriggerState.GetPropertyValue( sUnit ) != sUnitsValue )
					{
						continue ;
					}
					if ( oTempTriggerState.GetPropertyValue( sSubunit ) != sSubUnitsValue )
					{
						continue ;
					}
					string sState = m_oSpecificHelperClass.GetSaveValue( m_oEnv.GetResource( 64560 ), oTempTriggerState );
					if ( !CheckForValidity( oTempTriggerState, sState, sNewUsageType ) )
					{
						// A state that no longer fits the new unit type is reset to the default
						// value from the definition.
						int iIndex = oTempTriggerState.m_oDefaultNode.m_oPropertyNames.IndexOf( m_oEnv.GetResource( 64560 ) ) ;
						string sNewValue = m_oSpecificHelperClass.GetDispValue( m_oEnv.GetResource( 64560 ), oTempTriggerState, oTempTriggerState.m_oDefaultNode.m_oProperties[iIndex].ToString() );
						oTempTriggerState.SetPropertyValue( m_oEnv.GetResource( 64560 ), sNewValue );
						base.DependencyManager.UpdateDisplayNameOfNode( oTempTriggerState, oTempTriggerState.LinkedTreeNode );
					}
					sState = m_oSpecificHelperClass.GetSaveValue( m_oEnv.GetResource( 64561 ), oTempTriggerState );
					if ( !CheckForValidity( oTempTriggerState, sState, sNewUsageType ) )
					{
						int iIndex = oTempTriggerState.m_oDefaultNode.m_oPropertyNames.IndexOf( m_oEnv.GetResource( 64561 ) ) ;
						string sNewValue = m_oSpecificHelperClass.GetDispValue( m_oEnv.GetResource( 64561 ), oTempTriggerState, oTempTriggerState.m_oDefaultNode.m_oProperties[iIndex].ToString()  );
						oTempTriggerState.SetPropertyValue( m_oEnv.GetResource( 64561 ), sNewValue );
						base.DependencyManager.UpdateDisplayNameOfNode( oTempTriggerState, oTempTriggerState.LinkedTreeNode ) ;
					}

				}
			}
			oTriggerStates.Clear();
			
			// The same list is reused for the condition states. Only one state property is checked
			// for each condition.
			m_oSpecificHelperClass.GetAllOfSpecificName( oTriggerStates, oLogGrpNode, CMagicPanelNodeNames.ConditionState, true, false ) ;
			if ( oTriggerStates.Count > 0 )
			{
				string sSiType = m_oEnv.GetResource( 64604 ) ;
				string sUnit = m_oEnv.GetResource( 64607 ) ;
				string sSubunit = m_oEnv.GetResource( 64608 ) ;
				foreach ( object oTriggerState in oTriggerStates )
				{
					CTreeNode oTempTriggerState = ( CTreeNode )oTriggerState ;
					if ( m_oSpecificHelperClass.GetSaveValue( sSiType, oTempTriggerState ) != sNodeType )
					{
						continue ;
					}
					if ( oTempTriggerState.GetPropertyValue( sUnit ) != sUnitsValue )
					{
						continue ;
					}
					if ( oTempTriggerState.GetPropertyValue( sSubunit ) != sSubUnitsValue )
					{
						continue ;
					}
					string sState = m_oSpecificHelperClass.GetSaveValue( m_oEnv.GetResource( 64610 ), oTempTriggerState );
					if ( !CheckForValidity( oTempTriggerState, sState, sNewUsageType ) )
					{
						int iIndex = oTempTriggerState.m_oDefaultNode.m_oPropertyNames.IndexOf( m_oEnv.GetResource( 64610 ) ) ;
						string sNewValue = m_oSpecificHelperClass.GetDispValue( m_oEnv.GetResource( 64610 ), oTempTriggerState, oTempTriggerState.m_oDefaultNode.m_oProperties[iIndex].ToString()  );
						oTempTriggerState.SetPropertyValue( m_oEnv.GetResource( 64610 ), sNewValue );
						base.DependencyManager.UpdateDisplayNameOfNode( oTempTriggerState, oTempTriggerState.LinkedTreeNode ) ;
					}
				}
			}
		}

		//This method checks For Units and its states
		//This method will return 'true' if the states are
		//valid
		//Else 'false'
		private bool CheckForValidity(CTreeNode oNode, string sState, string sUsageType)
		{
			// Each unit type refuses the event states of the other five types. Any state or type
			// that is not listed is valid.
			if(sUsageType == COtherEnums.MP_UT_FIRE){
                if(sState == COtherEnums.MP_ET_WATER 
					|| sState == COtherEnums.MP_ET_HEAT 
					|| sState == COtherEnums.MP_ET_SMOKE 
					|| sState == COtherEnums.MP_ET_SUPERVISORY 
					|| sState == COtherEnums.MP_ET_FIRE_INT )
					return false;

			}
			else if(sUsageType == COtherEnums.MP_UT_HEAT){
				if(sState == COtherEnums.MP_ET_WATER 
					|| sState == COtherEnums.MP_ET_FIRE 
					|| sState == COtherEnums.MP_ET_SMOKE 
					|| sState == COtherEnums.MP_ET_SUPERVISORY 
					|| sState == COtherEnums.MP_ET_FIRE_INT )
					return false;

			}
			else if(sUsageType == COtherEnums.MP_UT_SMOKE){
				if(sState == COtherEnums.MP_ET_WATER 
					|| sState == COtherEnums.MP_ET_HEAT 
					|| sState == COtherEnums.MP_ET_FIRE 
					|| sState == COtherEnums.MP_ET_SUPERVISORY 
					|| sState == COtherEnums.MP_ET_FIRE_INT )
					return false;

			}
			else if(sUsageType == COtherEnums.MP_UT_SUPERVISORY){
				if(sState == COtherEnums.MP_ET_WATER 
					|| sState == COtherEnums.MP_ET_HEAT 
					|| sState == COtherEnums.MP_ET_SMOKE 
					|| sState == COtherEnums.MP_ET_FIRE 
					|| sState == COtherEnums.MP_ET_FIRE_INT )
					return false;

			}
			else if(sUsageType == COtherEnums.MP_UT_WATER){
				if(sState == COtherEnums.MP_ET_FIRE 
					|| sState == COtherEnums.MP_ET_HEAT 
					|| sState == COtherEnums.MP_ET_SMOKE 
					|| sState == COtherEnums.MP_ET_SUPERVISORY 
					|| sState == COtherEnums.MP_ET_FIRE_INT )
					return false;

			}
			else if(sUsageType == COtherEnums.MP_UT_FIRE_INT){
				if(sState == COtherEnums.MP_ET_FIRE 
					|| sState == COtherEnums.MP_ET_HEAT 
					|| sState == COtherEnums.MP_ET_SMOKE 
					|| sState == COtherEnums.MP_ET_SUPERVISORY 
					|| sState == COtherEnums.MP_ET_WATER )
					return false;

			}
			return true ;

		}
		/// <summary>
		/// This method is responsible to return the available count for the node to add
		/// </summary>
		/// <param name="oBelow"></param>
		/// <param name="oNodeToAdd"></param>
		/// <param name="oAllNodesOfTheSameType"></param>
		/// <param name="oAllNodesOfTheSameName"></param>
		/// <param name="oAlreadyAddedNodes"></param>
		/// <returns></returns>
		public override int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes) {
			if(oNodeToAdd.IsType(CMagicPanelNodeNames.AllSensors)) {
				return CSensorCounter.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
			}
			return base.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
		}
		///<summary>
		///This method is responsible for deleting all the 
		///node and its temp file for the node that has been 
		///deleted
		///</summary>
		///<param name="oNodeToBeDeleted"></param>
		///<param name="oTreeNodeToBeDeleted"></param>
		///<returns></returns>
		public override bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted) {
			bool bRetValue = false ;
			string sValue = null ;
			string sLastAddressValue = m_oEnv.GetResource(20085);
			string sAddress = m_oEnv.GetResource(20011);
			string sLN = m_oEnv.GetResource(20045);
			string sTap = m_oEnv.GetResource(20080);
			CTreeNode oModule = null , oRedundantModule = null ;
			CLSNDependency oLSNModuleObject = null;
			// The base deletion runs first, and its result is kept unless the marker handling
			// below sets true.
			bRetValue = base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
			oModule = m_oHelperClass.SetSelectedPPTypeNode(oNodeToBeDeleted, CMagicPanelNodeNames.AllLSNModules, true);
			if(oModule != null){
				oLSNModuleObject =(CLSNDependency)base.DependencyManager.GetDependencyObject(oModule.GetNodeName());
				oRedundantModule = oLSNModuleObject.GetRedundantModule(oModule) ;
			}
			if(m_oComAdrRelated == null) {
				m_oComAdrRelated = CComAdrRelated.GetInstance() ;
			}
			if(oModule != null) {
				//Decrement the LSN Module Property
				if(oNodeToBeDeleted.m_oDefaultNode.m_oSpecialProperties.Contains(MagicPanelSpecialProperties.CurrentConsumption)) 
				{
					CCurrentChecker oCurrentCheckerClass = new CCurrentChecker(m_oEnv);
					// The detector's current is subtracted from the module.
					oCurrentCheckerClass.UpdateCurrentProperty(oModule, "$rr20082", oNodeToBeDeleted, MagicPanelSpecialProperties.spCurrentConsumption, false);
				}
				//Update LSPProperty for LSN Module
				if(oNodeToBeDeleted.m_oDefaultNode.m_oDefaultProperties.Contains(DefaultProperties.ppOnDeletion)  && oNodeToBeDeleted.m_oDefaultNode.m_oDefaultProperties[DefaultProperties.ppOnDeletion].ToString().IndexOf("--/$rr20026") >= 0) {
					if (oRedundantModule != null) {
						string sSensorNumber = m_oEnv.GetResource(20026) ;
						int iRetVal = CBasicHelperClass.ConvertToInt(oRedundantModule.GetPropertyValue(sSensorNumber)) ;
						iRetVal --;
						oRedundantModule.SetPropertyValue(sSensorNumber, iRetVal.ToString());
					}
				}
				if(oModule.IsEqualTo(sLN, Loop, true)) {
					sValue = oModule.GetPropertyValue(sLastAddressValue);
					if(oModule.IsEqualTo(sTap, T_Tap, true)) {
						// On a tap loop the marker is reset to "255" only when the deleted sensor
						// held the last address. Empty, "0" and "255" mean no marker is set.
						if(sValue != "" && sValue != "255" && sValue != "0" && oNodeToBeDeleted.IsEqualTo(sAddress, sValue, true) && oNodeToBeDeleted.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
							oModule.SetPropertyValue(sLastAddressValue, "255");
							if(oRedundantModule != null) {
								oRedundantModule.SetPropertyValue(sLastAddressValue, "255");
							}
							bRetValue = true;
						}
					}
					else {
						// Deleting any node from a non-tap loop resets the marker to "0" on both
						// modules.
						oModule.SetPropertyValue(sLastAddressValue, "0");
						if(oRedundantModule != null) {
							oRedundantModule.SetPropertyValue(sLastAddressValue, "0");
						}
						bRetValue = true;
					}
				}
			}
			oModule = null;
			return bRetValue ;
		}
		/// <summary>
		/// This method is responsible for checking the sensor with respect to manual detector is the correct threshold or not
		/// </summary>
		/// <param name="oFilteredList"></param>
		/// <param name="oNewAddedTreeNode"></param>
		/// <returns></returns>
		private bool CheckAutoGrpForDE(ArrayList oFilteredList, CTreeNode oNewAddedTreeNode) {

			#region local declaration
			ArrayList oTemp = new ArrayList() ;
			ArrayList oTemp1 = new ArrayList() ;
			CTreeNode oSensor;
			string sResidence = CMagicPanelNodeNames.ManualDetectors ;
			string sValue = "";
			#endregion
			oTemp.Clear();
			oTemp1.Clear();

			CTreeNode oPanel = m_oHelperClass.SetSelectedTreeNode(oNewAddedTreeNode,CMagicPanelNodeNames.Panel,true);
			if(oPanel != null)
			{
				sValue = (( CBasicHelperClass )m_oHelperClass).GetSaveValue( m_oEnv.GetResource( 20004 ), oPanel);
			}

			// The group limits apply only when the panel's setting is "DE". Otherwise grouping is
			// always allowed.
			if (sValue != "DE")
			{
				return true;
			}
			//If the ListCount =0 meaning there is no other node with
			//same number added so nothing to be checked
			if (oFilteredList.Count == 0)
				return true;
			//Check whether the nodetype is a manual type
			if (oNewAddedTreeNode.m_oDefaultNode.IsType(sResidence))
			{
				// A manual detector may join a zone only while fewer than 10 other manual
				// detectors are in it.
				foreach(object oObj in oFilteredList)
				{
					oSensor = (CTreeNode)oObj;
					//Add only the nodes with type as manual sensor to the arraylist
					if (oSensor != oNewAddedTreeNode && oSensor.m_oDefaultNode.IsType(sResidence))
						oTemp.Add(oSensor);
				}
				//Compare whether count is greater tha n equals to 10
				// for manual sensor type
				if (oTemp.Count < 10 )
					return true;
				else
					return false;

			}
			//Check whether the new added node is a sensor and point sensor
			if (oNewAddedTreeNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors) 
				&& oNewAddedTreeNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.Point))
			{
				// A point sensor may join a zone only while fewer than 32 other point sensors are
				// in it.
				foreach(object oObj in oFilteredList)
				{
					oSensor = (CTreeNode)oObj;
					//Add only the nodes with sensor and point type to the arraylist
					if (oSensor != oNewAddedTreeNode 
						&& oSensor.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors) 
						&& oSensor.m_oDefaultNode.IsType(CMagicPanelNodeNames.Point))
						oTemp1.Add(oSensor);
				}
				//Compare whether count is greater tha n equals to 32
				// for point type sensor
				if (oTemp1.Count < 32 )
					return true;
				else
					return false;

			}
			return true;
		}
		/// <summary>
		/// This Enum is used to check the sensor that cannot be blockable
		/// </summary>	
		public static int Sensors_Not_Blockable = 2;
		/// <summary>
		/// This Enum is used to update the tempfile in autocorrection
		/// </summary>
		
		public static int ManualDetectors_AlarmInvestigation_Error = 1;
		
		#endregion
		
		/// <summary>
		/// This is a global switch shared by all instances. While it is true, OnMove and OnCopy do
		/// no processing.
		/// </summary>
		public static bool DoNotProcessCopyMove = false;
	}
	
	
}
