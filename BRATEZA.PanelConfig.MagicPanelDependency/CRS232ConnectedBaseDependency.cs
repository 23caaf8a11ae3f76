using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using ConsistencyCheck = BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    ///    This base class behaves as the super class for all physically 
    ///    RS232 connected peripherals
    /// </summary>
    public class CRS232ConnectedBaseDependency : CSingleLogicalClassBaseDependency
    {
        #region constant_variables

        //This is a direct connection of port.This peripheral does not depend on some other peripheral.       
        private const string
            InValid
            = "MP_SI_INVALID.0.0",
            DirectConnectionAddress
            = "MP_SI_TRANSFER.1.1";
        #endregion

        protected CMagicPanelSpecificHelperClass m_oHelperClass;

        #region Properties
        
        /// <summary>
        /// Search for the deletion object, specific to the PanelConfig Application
        /// </summary>
        private CDeletion DeletionObject
        {
            get
            {
                //The deletion object cannot be null, because of a dependency, a add method exists only after a
                //delete that was initiated in the current Session. Hence the checkes have been ommitted.
                CDeletion m_oDeletion=null;
                m_oDeletion =(CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                return m_oDeletion;
            }
        }

        private CAddition AdditionObject
        {
            get
            {
                // The addition object cannot be null, because of a dependency, a add method exists only after a
                //delete that was initiated in the current session.Hence the checks have been omitted.
                return (CAddition) m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
            }
        }
        #endregion

        public CRS232ConnectedBaseDependency(CEnvironmentClass Env) : base(Env)
        {
            m_oHelperClass=new CMagicPanelSpecificHelperClass();
        }

        /// <summary>
        /// Gets all the nodes that constitute the RS232 ports in the panel.
        /// </summary>
        /// <param name="oListToFillUp">The list that has to be filled up</param>
        /// <param name="oPanelNode">The panel node</param>
        /// <param name="oCurrentNode">The current node</param>
        /// <returns>None</returns>
        protected virtual void GetAllNodes(ArrayList oListToFillUp,
                                           CTreeNode oPanelNode,
                                           CTreeNode oCurrentNode)
        {
            ((CMagicPanelSpecificHelperClass) m_oHelperClass).GetAllOfSpecificType(oListToFillUp,
                                                                              oPanelNode,
                                                                              CMagicPanelNodeNames.AllRS232Ports, true);
        }

        /// <summary>
        /// Recieves a node find the its UART child and deletes it.
        /// </summary>
        /// <param name="oParentNode">The node which has the RS232 (UART) node as its child</param>
        public void DeleteRS232SubNodes(CTreeNode oParentNode)
        {
            CTreeNode oChildNode = null;
            // On a dialer the UART sub node is looked up among non-visible nodes, so the
            // visible-node search would miss it.
            if (oParentNode.GetNodeName() == CMagicPanelNodeNames.Dialer)
            {
                oChildNode = oParentNode.GetNonVisibleNodeByType(CMagicPanelNodeNames.ConnectedToUART);
            }
            else
            {
                oChildNode = oParentNode.GetNodeByType(CMagicPanelNodeNames.ConnectedToUART);
            }
            if (oChildNode != null)
            {
                // A visible UART node is deleted through the deletion object together with its
                // linked tree view node; a hidden one has no displayed node and is removed from
                // the parent only.
                if (oChildNode.Visible)
                {
                    DeletionObject.ForcedDeleteNode(oChildNode, oChildNode.LinkedTreeNode);
                }
                else
                {
                    oParentNode.DeleteNode(oChildNode);
                }
            }
        }
        
        /// <summary>
        /// Add the RS232 (UART) Port node by searching it in the default node table. If the node was found
        /// then it is added, otherwise not.(Note: This might have repurcussions).
        /// </summary>
        /// <param name="oParent">The parent node, to which the RS232 (UART) node must be added</param>
        /// <param name="bOBUart">True if On Board Uart has to be added</param>
        public void AddRS232SubNodes(CTreeNode oParent, bool bOBUart)
        {
            ArrayList oDefaultPossibleNodes=new ArrayList();
            CDefaultNode oDefaultNode = null;
            
            //Most of the detectors necessarily require a port.If not, then these detectors have to be special
            if (oParent != null)
            {
                //Get all the nodes that are possible for the current node.
                oParent.GetAllPossibleSubNodes(oDefaultPossibleNodes);
                if (bOBUart)
                {
                    oDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.CONNECTEDTO_OB_UART];
                    // The on-board UART template is used only if this device type allows it as a
                    // sub node; otherwise nothing is added.
                    if (!oDefaultPossibleNodes.Contains(oDefaultNode))
                    {
                        oDefaultNode = null;
                    }
                }
                else
                {
                    int nIndex = 0;
                    for (nIndex = 0; nIndex < oDefaultPossibleNodes.Count; nIndex++)
                    {
                        oDefaultNode = (CDefaultNode) oDefaultPossibleNodes[nIndex];
                        if (oDefaultNode.IsType(CMagicPanelNodeNames.SpecificUART))
                        {
                            break;
                        }
                        // Resetting to null on each miss makes an empty list or a list with no
                        // specific UART leave oDefaultNode null, so nothing is added.
                        oDefaultNode = null;
                    }
                }
                if (oDefaultNode != null)
                {
                    CTreeNode oUartNode = null;
                    //Delete any existing UART sub nodes
                    DeleteRS232SubNodes(oParent);
                    //Add the UART subnode with all its sub children
                    base.Addition.AddNodes(oParent, oParent.LinkedTreeNode, oDefaultNode, 1, true, 0);
                    // The new node is looked up by the on-board UART name or, for a specific UART,
                    // by the UART type, so the printer and FAT settings below apply to either.
                    oUartNode = bOBUart ? oParent.GetNode(CMagicPanelNodeNames.CONNECTEDTO_OB_UART)
                                        : oParent.GetNodeByType(CMagicPanelNodeNames.ConnectedToUART);
                    //Update the "UART" Baud-Rate of the printer alone
                    if (oUartNode != null && oParent.GetNodeName() == CMagicPanelNodeNames.Printer)
                    {
                        oUartNode.SetPropertyValue(m_oEnv.GetResource(20073), "9600");
                        base.DependencyManager.UpdateDisplayNameOfNode(oUartNode, oUartNode.LinkedTreeNode);
                    }
                    //if Fat should update the baudrate and databits
                    else if (oUartNode != null && oParent.GetNodeName() == CMagicPanelNodeNames.Fat)
                    {
                        // Any missing FAT_UART template or property modifier throws here and is
                        // swallowed, which leaves the UART with its template defaults.
                        try
                        {
                            CDefaultNode oTempNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable["FAT_UART"];
                            CPropertyModifiers oBaud = oTempNode.GetDefaultPropertyModifier(m_oEnv.GetResource(20073));
                            CPropertyModifiers oDataBits = oTempNode.GetDefaultPropertyModifier(m_oEnv.GetResource(20074));
                            oUartNode.SetPropertyValue(oBaud.PropertyName, oBaud.DefaultValue);
                            oUartNode.SetPropertyValue(oDataBits.PropertyName, oDataBits.DefaultValue);
                            base.DependencyManager.UpdateDisplayNameOfNode(oUartNode, oUartNode.LinkedTreeNode);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }        
        /// <summary>
        /// A Wrapper Method provided for overriding this functionality in the derived classes and specify
        /// precisely which one is an assigned node and which ones are unassigned nodes, for a given node. The
        /// method internally provides a generic implementation to check if the resource value of general.sensorid
        /// matches with the current value of the respective property of the node in questionIf it matches 
        /// then its an asigned node, if it matches to invalid (mostly) then it is an unassigned node.
        /// </summary>
        /// <param name="oAssignedNodes">An arraylist which will be filled up with the assigned nodes</param>
        /// <param name="oFreeNodes">An arrayList which will be filled up with the free nodes</param>
        /// <param name="oNodeInQuestion">The node in question, for which the node arrangement has to be made</param>
        /// <param name="oProperties">The current properties of the node in question</param>
        /// <returns>None</returns>
        public override void GetAssignedAndFreeNodes(ArrayList oAssignedNodes, ArrayList oFreeNodes, CTreeNode oNodeInQuestion, ArrayList oProperties)
        {
            int nPropertyPosition = 0, iCount = 0;
            CTreeNode oPanelNode = null, oTempNode;
            ArrayList oAllNodes = new ArrayList();
            string sResourceValue = m_oEnv.GetResource(20065);//SensorID
            string sTempDispStr = "", sContent2 = "", sContent3 = "", sContent4 = "", sContent5 = "";
            oAllNodes.Clear();
            oPanelNode = m_oHelperClass.SetSelectedTreeNode(oNodeInQuestion, CMagicPanelNodeNames.Panel, true);
            GetAllNodes(oAllNodes, oPanelNode, oNodeInQuestion);
            nPropertyPosition = oNodeInQuestion.GetPropertyPosition(sResourceValue);
            while (iCount < oAllNodes.Count)
            {
                sTempDispStr = ""; sContent2 = ""; sContent5 = ""; sContent4 = ""; sContent3 = "";
                oTempNode = (CTreeNode)oAllNodes[iCount];
                
                //Now get the display name
                m_oHelperClass.GetDisplayName(oTempNode, ref sTempDispStr, ref sContent2, ref sContent3, ref sContent4, ref sContent5);
                //assigned
                if (oNodeInQuestion.IsEqualTo(nPropertyPosition, oProperties[nPropertyPosition].ToString(), sContent5, true))
                {
                    oAssignedNodes.Add(oTempNode);
                    // Removing the matched node instead of advancing iCount keeps the loop on the
                    // same index, because the list has shifted left by one; advancing here would
                    // skip the next port.
                    oAllNodes.Remove(oTempNode);
                }
                else if (oTempNode.IsEqualTo(sResourceValue,InValid,true))
                {
                    oFreeNodes.Add(oTempNode);
                    oAllNodes.Remove(oTempNode);
                }
                else
                {
                    // Only ports that are neither assigned nor invalid advance the index; every
                    // iteration either removes one entry or advances, so the loop always ends.
                    iCount++;
                }
            }
            oAllNodes.Clear();
            oAllNodes = null;
        }
        /// <summary>
        /// Overrides this operation, to do the following specific task in addition to the parent class's tasks. When a property update is done,
        /// if a change is made to a value that is reflected in sensor id, the new reflected value is set into the 
        /// property that shows the value sensor id for that node. 
        /// If the new value for sensor Id(reflected) is invalid then add the UART / RS232 node.
        /// </summary>
        /// <param name="oCurrentNode">The node whose properties were updated</param>
        /// <param name="oCurrentTreeNode">The corresponding treenode</param>
        /// <param name="oOldProperties">The property values before the update</param>
        /// <returns>Bool value to indicate if the method was successful in performing its taks or not</returns>
        public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            int nIndex = 0;
            string sResourceValue = m_oEnv.GetResource(20065);//SensorID
            ArrayList oAssignableNodes = new ArrayList();
            ArrayList oFreeNodes = new ArrayList();
            CLogicalDeviceSiTypes oSiTypes = new CLogicalDeviceSiTypes();
            CTreeNode oTempNode = null;
            string sSensorNetworkType = "";
            string sOldValue = "";
            int DeviceIdx = oCurrentNode.GetPropertyPosition(sResourceValue);
            string sDeviceIdResource = m_oEnv.GetResource(20010);//Device ID
            string sNodeIdResource = m_oEnv.GetResource(20005);//Node ID
            string sSubIdResource = m_oEnv.GetResource(20012);
            string sNewValue = null;
            string DeviceID = null;

            string sPrintBaudRateResource = m_oEnv.GetResource(68100); //The baud rate of the printer.
            string sPrintBaudRateNewVal = null;
            string sPrintBaudRateOldVal = null; 

            
            oAssignableNodes.Clear();
            oFreeNodes.Clear();
            // If the sensor id property is missing, both values stay empty, compare equal, and the
            // port relinking below is skipped.
            try
            {
                // Get current and old setting.
                sSensorNetworkType = oCurrentNode.GetPropertyValue(DeviceIdx);
                sOldValue = oOldProperties[DeviceIdx].ToString();
            }
            catch (Exception )
            {
            }           
            // Get The current and old baud rates if the node is a printer node.

            if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Printer)
            {
                try
                {
                    sPrintBaudRateNewVal = oCurrentNode.GetPropertyValue(sPrintBaudRateResource);
                    sPrintBaudRateOldVal =
                        oOldProperties[oCurrentNode.GetPropertyPosition(sPrintBaudRateResource)].ToString();
                }
                catch (Exception)
                {
                    // A null old baud rate turns off the printer baud branch below, so a failed
                    // lookup never resets the UART baud rate.
                    sPrintBaudRateOldVal = null;
                }
            }
            // Let the base-node handle the ON UPDATE PROPERTIES FUNCTIONALITY.
            base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

            sNewValue = oSiTypes.GetSiType(oCurrentNode.GetNodeName());
            // The SI type string from the node name becomes the first part of the sensor id,
            // followed by node id and sub id, for example type "MP_SI_701" with node id 20 and sub
            // id 1 gives "MP_SI_701.20.1".
            sDeviceIdResource = sNewValue;
            //Update SensorID  .MP_SI_701.20.1
            DeviceID = oCurrentNode.GetPropertyValue(sNodeIdResource);
            //We get the  "Device ID" properties from the node based on the resources returned by
            //the above step.
            sDeviceIdResource = sDeviceIdResource + "." + DeviceID;
            DeviceID = oCurrentNode.GetPropertyValue(sSubIdResource);
            if (DeviceID != General.PropertyNotFound)
            {
                sDeviceIdResource = sDeviceIdResource + "." + DeviceID;
            }
            else
            {
                // Devices without a sub id property get ".0" so the sensor id always has three
                // dot-separated parts.
                sDeviceIdResource += ".0";
            }
            GetAssignedAndFreeNodes(oAssignableNodes, oFreeNodes, oCurrentNode);
            // Only the first matching port is written, because at most one node can be physically
            // assigned to an RS232 port.
            for (nIndex = 0; nIndex < oAssignableNodes.Count; nIndex++)
            {
                oTempNode = (CTreeNode)oAssignableNodes[nIndex];
                oTempNode.SetPropertyValue(sResourceValue, sDeviceIdResource);
                base.DependencyManager.UpdateDisplayNameOfNode((CTreeNode)oAssignableNodes[nIndex],
                                               ((CTreeNode)oAssignableNodes[nIndex]).LinkedTreeNode);
                //Note: Always do "1" iteration because a maximum of only one
                // node can be assigned physically to a RS232 port.
                // The idin resource of another physical node will never match with this one, because the the local id is specific to each physical peripheral.
                break;
            }
            oAssignableNodes.Clear();
            oFreeNodes.Clear();
            // The comparison ignores case, so a sensor id that differs only in letter case does
            // not unlink ports or rebuild the UART sub node.
            if (string.Compare(sSensorNetworkType, sOldValue, true) != 0)
            {
                CTreeNode oTempNode2=null;
                //Resolve now all the nodes reflected.
                GetAssignedAndFreeNodes(oAssignableNodes, oFreeNodes, oCurrentNode, oOldProperties);
                for (nIndex = 0; nIndex < oAssignableNodes.Count; nIndex++)
                {
                    oTempNode2 = (CTreeNode)oAssignableNodes[nIndex];
                    // A released on-board port goes back to the direct transfer address rather
                    // than invalid, because that port needs no other peripheral to be reachable.
                    if (oTempNode2.GetNodeName() == CMagicPanelNodeNames.ONBOARD_RS232)
                    {
                        oTempNode2.SetPropertyValue(sResourceValue, DirectConnectionAddress);
                    }
                    else
                    {
                        oTempNode2.SetPropertyValue(sResourceValue, InValid);
                    }
                    base.DependencyManager.UpdateDisplayNameOfNode((CTreeNode)oAssignableNodes[nIndex],
                                                   ((CTreeNode)oAssignableNodes[nIndex]).LinkedTreeNode);
                }

                //Delete any existing UART nodes
                DeleteRS232SubNodes(oCurrentNode);
                //Add new UART nodes
                if(oTempNode != null)
                {
                    // The on-board flag chooses between the on-board UART template and the first
                    // specific UART template that the device allows.
                    bool bSpecialNode = (oTempNode.GetNodeName() == CMagicPanelNodeNames.ONBOARD_RS232);
                    AddRS232SubNodes(oCurrentNode,bSpecialNode);
                }
            }
            else if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Printer && // Its a printer node
                            sPrintBaudRateOldVal != null && // We should have old value of its
                            sPrintBaudRateNewVal != sPrintBaudRateOldVal) // The value should have really changed
            {
                CTreeNode oUARTNode = oCurrentNode.GetNodeByType(CMagicPanelNodeNames.ConnectedToUART);
                if (oUARTNode != null)
                {
                    string sBaudRate = m_oEnv.GetResource(20073);
                    // The printer UART baud rate is reset to a fixed 9600 whenever the printer's
                    // own baud property changes, not copied from it.
                    oUARTNode.SetPropertyValue(sBaudRate,"9600");
                    base.DependencyManager.UpdateDisplayNameOfNode(oUARTNode, oUARTNode.LinkedTreeNode);
                }
                
               
            }
            return true;
        }
        /// <summary>
        /// Overrides this operation, to do the following specific task in addition to the parent class's tasks. Whenever the node gets deleted, the node searches for
        /// sensors/logical devices that are currently reflected with its SensorID, to set them as invalid, so that they can be configured to be
        /// reflected with some other target node
        /// </summary>
        /// <param name="oNodeToBeDeleted">The node to be deleted</param>
        /// <param name="oTreeNodeToBeDeleted">The corresponding treenode to be deleted</param>
        /// <returns>Always true</returns>
        public override bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            int nIndex = 0;
            string sResourceValue = m_oEnv.GetResource(20065);//SensorID
            ArrayList oAssignableNodes = new ArrayList();
            ArrayList oFreeNodes = new ArrayList();
            CTreeNode oTempNode = null;
            oAssignableNodes.Clear();
            oFreeNodes.Clear();
            // The base deletion runs first, then the ports still linked to this node's sensor id
            // are released so they can be linked to another device.
            base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
            GetAssignedAndFreeNodes(oAssignableNodes, oFreeNodes, oNodeToBeDeleted);
            for (nIndex = 0; nIndex < oAssignableNodes.Count; nIndex++)
            {
                oTempNode = (CTreeNode)oAssignableNodes[nIndex];
                
                if (oTempNode.GetNodeName() == CMagicPanelNodeNames.ONBOARD_RS232)
                {
                    oTempNode.SetPropertyValue(sResourceValue, DirectConnectionAddress);
                }
                else
                {
                    oTempNode.SetPropertyValue(sResourceValue, InValid);
                }
                base.DependencyManager.UpdateDisplayNameOfNode((CTreeNode)oAssignableNodes[nIndex],
                                               ((CTreeNode)oAssignableNodes[nIndex]).LinkedTreeNode);

            }
            return true;
        }
        /// <summary>
        /// Overrides this method, to set the execute the consistency check
        /// </summary>
        /// <param name="oNodeInQuestion">NodeInQuestion</param>
        /// <param name="sGroupNodesOn">The IDIN/IDOUT or DeviceID whatever it be on which the nodes have to be grouped
        ///to performthe check. hence the inconsistency is found between various nodes having simlar main 
        ///addresses </param>
        /// <param name="sGroupType">The name of the search option(on which the grouping has taken place)</param>
        /// <param name="sScope">The scope of a consistency check.</param>
        /// <returns>Always true</returns>

        public override bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
        {
            return true;
        }

        public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, CTreeNode oCTreeNodeObject, ArrayList oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
        {
            CConsistencyCheckResult oConsistencyCheckResult = new CConsistencyCheckResult(oCTreeNodeObject, this);
            ArrayList oAssignableNodes = new ArrayList();
            ArrayList oFreeNodes = new ArrayList();
            oAssignableNodes.Clear();
            oFreeNodes.Clear();
            GetAssignedAndFreeNodes(oAssignableNodes, oFreeNodes, oCTreeNodeObject);
            // A device with no port holding its sensor id is reported as a missing connection with
            // no automatic correction.
            if (oAssignableNodes.Count <= 0)
            {
                oConsistencyCheckResult.AddError(ConsistencyCheck.AutoCorrectionType.NoAutoCorrection, // AutoCorrectionType
                ConsistencyCheck.Result.Failure,// Result
                ConsistencyCheck.AutoCorrection.Server_NotInitialised,// AutoCorrection
                 m_oEnv.GetResource(93587), // ErrorDescription = Missing connection
                 oCTreeNodeObject // Target Node
                 );
            }
            // Only results that hold errors are added to the shared list, so devices with a port
            // connection add nothing.
            if (oConsistencyCheckResults != null && oConsistencyCheckResult.ErrorsDefined)
            {
                oConsistencyCheckResults.Add(oConsistencyCheckResult);
                oConsistencyCheckResults.TrimToSize();
            }
            return oConsistencyCheckResult;
        }
    }
}
