/*
 * Keeps the serial-port side of a panel configuration tree consistent with the nodes that point at
 * those ports through a COM-port connection string. The string is split on '.' into an SI type, a
 * logical device type and an SI or port number. GetAssignedAndFreeNodes sorts candidate nodes into
 * those bound to that string and those still free. The deletion, property-update, display-name and
 * validation handlers all rely on that split. When the connection changes they release old
 * partners, bind or create new ones, and copy a temporary init string onto them.
 */
using System ;
using System.Collections ;
using System.Windows.Forms ;
using BRATEZA.PanelConfig.Common ;
using BRATEZA.PanelConfig.MagicPanelConstants ;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CRS232PortsDependency.
	/// </summary>
	public class CRS232PortsDependency : CSingleLogicalClassBaseDependency
	{
		#region .......... Variables ..........
		
		/// <summary>
		/// Helper for tree walking, connection-string parsing and display-name building; created
		/// once in the constructor and used by every method.
		/// </summary>
		protected CMagicPanelSpecificHelperClass       m_oHelperClass        ;
		/// <summary>
		/// Stays null until DeletionObject first asks the environment for it.
		/// </summary>
		private CDeletion                              m_oDeletion           ;

		#endregion Variables

		#region .......... Properties ..........

		/// <summary>
		/// Fetches the deletion object from the environment on first read and reuses it after that.
		/// </summary>
		protected CDeletion DeletionObject
		{
			get
			{
				if(m_oDeletion == null)
				{
					m_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
				}

				return m_oDeletion;
			}
		}

		/// <summary>
		/// Defaults to 4 unless the PRINTER_ADMIN default node exists, in which case its
		/// Max_NN_PRINTER property is converted to an int instead.
		/// </summary>
		public int MaxNoOfPrinters
		{
			get
			{
				int iMaxNoOfPrinters = 4;
				CDefaultNode oPrinterDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable["PRINTER_ADMIN"];

				if(oPrinterDefaultNode != null)
				{
					iMaxNoOfPrinters = CBasicHelperClass.ConvertToInt(oPrinterDefaultNode.GetProperty("Max_NN_PRINTER"));
				}
				return iMaxNoOfPrinters;
			}
		}

		#endregion Properties

		#region .......... Constructor ..........

		/// <summary>
		/// The helper is built eagerly, but the deletion object is only looked up later through
		/// DeletionObject.
		/// </summary>
		public CRS232PortsDependency(CEnvironmentClass Env):base(Env)
		{
			m_oHelperClass        = new CMagicPanelSpecificHelperClass();
			m_oDeletion           =null;
		}

		#endregion Constructor

		#region .......... Private Methods ..........

		/// <summary>
		/// Looks up the dependency handler registered under the node's name and casts it, so the
		/// node's own handler can add or remove its RS232 sub-nodes.
		/// </summary>
		private CRS232ConnectedBaseDependency DependencyObject(CTreeNode oNode)
		{
			return (CRS232ConnectedBaseDependency)DependencyManager.GetDependencyObject(oNode.GetNodeName());
		}

		#endregion Private Methods

		#region .......... Protected Methods ..........

		/// <summary>
		/// Fills oAssignedNodes and oFreeNodes but never clears them, so callers clear them first.
		/// The connection string comes from oProperties, not from the node, which lets callers
		/// classify against old property values.
		/// </summary>
		public override void GetAssignedAndFreeNodes(ArrayList oAssignedNodes,ArrayList oFreeNodes,CTreeNode oNodeInQuestion,ArrayList oProperties)
		{
			int iPropertyPosn = 0;
			string sConnectedWith = null;
			string sCurrentValue = null;
			string sResCOMPORT = m_oEnv.GetResource (BRATEZA.PanelConfig.Common.CResourceKeys.String.ComPort);
			CTreeNode oCurrentNode = null;
			CTreeNode oCOMPortPosNode = null;
			int iIndex= 0;
			CTreeNode oPortNode = null;
			
			string sSiType = "";
			string sLogDeviceType = "";
			string sSINoOrPortNo = "";
			CTreeNode oLogDeviceDeviceNode = null;
			ArrayList oTempNodes = new ArrayList ();

			// The COM-port property's position on the node is used as the index into oProperties,
			// so the list must follow the node's property order.
			iPropertyPosn = oNodeInQuestion.GetPropertyPosition (sResCOMPORT);
			sConnectedWith = oProperties [iPropertyPosn].ToString ();

			// For example, a string "A.B.C" fills the SI type with A, the logical device type with
			// B and the number with C.
			m_oHelperClass.BreakUpConnectedWith (sConnectedWith, ref sSiType, ref sLogDeviceType, ref sSINoOrPortNo, '.');
			
			// Climbs to the enclosing Panel, then goes down to its logical grouping and its
			// communication node; both searches below start from those nodes.
			oLogDeviceDeviceNode = m_oHelperClass.SetSelectedTreeNode (oNodeInQuestion, CMagicPanelNodeNames.Panel, true);

			oLogDeviceDeviceNode = m_oHelperClass.SetSelectedTreeNode (oLogDeviceDeviceNode, CMagicPanelNodeNames.LogicalGrouping, false);

			oCOMPortPosNode =  m_oHelperClass.SetSelectedTreeNode (oLogDeviceDeviceNode  , CMagicPanelNodeNames.Panel_Communication, false);

			// For non-transfer types, candidates are the connected-to-RS232 nodes under the
			// logical grouping; for transfer, they are the communication node's port sub-nodes.
			if(sSiType != CAllSiTypes.MP_SI_TRANSFER)
			{
				oTempNodes.Clear ();
				m_oHelperClass.GetAllOfSpecificType (oTempNodes,oLogDeviceDeviceNode,CMagicPanelNodeNames.ConnectedToRS232, true);

				// The index only moves on when a node stays in the list, because Remove shifts the
				// next node into the current slot. With three nodes where the first matches, the
				// index stays 0 and the old second node is examined next.
				for (iPropertyPosn = 0; iPropertyPosn < oTempNodes.Count; )
				{
					oCurrentNode = (CTreeNode) oTempNodes[iPropertyPosn];
					sCurrentValue = oCurrentNode.GetPropertyValue (sResCOMPORT);

					// A node that matches the connection string is assigned; a node whose port is
					// empty is free; any other node belongs to another port and is left out of
					// both lists.
					if(m_oHelperClass.CheckConnectedWith (sConnectedWith,oCurrentNode,m_oEnv) == true)
					{
						oAssignedNodes.Add (oCurrentNode);
						oTempNodes.Remove (oCurrentNode);
					}
					else if(sCurrentValue == FixedPhysicalAddresses.EmptyPortAddress)
					{
						oFreeNodes.Add (oCurrentNode);
						oTempNodes.Remove (oCurrentNode);
					}
					else
					{
						iPropertyPosn ++;
					}
				}
				
				//Add only the onboard rs232 onboard nodes to the free nodes.

				if(oNodeInQuestion.GetNodeName () == CMagicPanelNodeNames.ONBOARD_RS232)
				{
					// Every port under the communication node is also offered as free, on top of
					// the free RS232 devices found above.
					for(iIndex=0;iIndex<oCOMPortPosNode.m_iNoOfSubNodes;iIndex ++)
					{
						oPortNode = oCOMPortPosNode.GetNode (iIndex);
						oFreeNodes.Add (oPortNode);
					}
				}
				oTempNodes.Clear ();
			}
			else
			{
				// Transfer connections are matched by port number: the port whose property equals
				// the number part is assigned, and each other port is free.
				for (iIndex=0;iIndex< oCOMPortPosNode.m_iNoOfSubNodes;iIndex ++)
				{
					oPortNode = oCOMPortPosNode.GetNode (iIndex);
					if(oPortNode.IsEqualTo (m_oEnv.GetResource (20012),sSINoOrPortNo,true) == true)
					{
						oAssignedNodes.Add (oPortNode);
					}
					else
					{
						oFreeNodes.Add (oPortNode);
					}
				}
			}
		}
		
		/// <summary>
		/// On deletion, every device bound to this port gets an empty COM port and loses its RS232
		/// sub-nodes. The method always returns true.
		/// </summary>
		public override bool OnDeletion(CTreeNode oNodeToBeDeleted,TreeNode oTreeNodeToBeDeleted)
		{
			string sPropertyName = m_oEnv.GetResource (BRATEZA.PanelConfig.Common.CResourceKeys.String.ComPort);
			CTreeNode oAssignedNode  = null;
			ArrayList oAssignedNodes = new ArrayList ();
			ArrayList oFreeNodes     = new ArrayList() ;
			int iIndex               = 0 ;
			CRS232ConnectedBaseDependency oRS232ConnectedObject = null;

			// The base handling runs before the bound devices are released.
			base.OnDeletion(oNodeToBeDeleted,oTreeNodeToBeDeleted);

			oAssignedNodes.Clear ();
			oFreeNodes.Clear ();
			// This overload takes no property list, unlike the four-argument call above.
			GetAssignedAndFreeNodes(oAssignedNodes,oFreeNodes,oNodeToBeDeleted);

			for(iIndex=0;iIndex<oAssignedNodes.Count;iIndex ++)
			{
				oAssignedNode = (CTreeNode) oAssignedNodes[iIndex];
				if(oAssignedNode != null)
				{
					oRS232ConnectedObject = DependencyObject (oAssignedNode);
					// The device's own dependency handler is looked up before its port is emptied,
					// then removes the RS232 sub-nodes it had added.
					oAssignedNode.SetPropertyValue (sPropertyName,FixedPhysicalAddresses.EmptyPortAddress);
					oRS232ConnectedObject.DeleteRS232SubNodes (oAssignedNode);
					
				}
			}
			oAssignedNodes.Clear ();
			oFreeNodes.Clear ();
			return true;
		}

		/// <summary>
		/// Re-binds devices after this port's properties change. Old partners are released when the
		/// SI type or logical device type changed. Current partners get the new connection and init
		/// string, or a transfer port or new logical device is set up. The method always returns
		/// true.
		/// </summary>
		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode,TreeNode oCurrentTreeNode,ArrayList oOldProperties)
		{
			int iPropertyPosition= 0 ;
			int iIndex = 0;
			string sSiType="";
			string sOldSiType="";
			string sLogDeviceType="";
			string sOldLogDeviceType="";
			string sOldSlNo="",sSlNo="";
			string sResCOMPORT = m_oEnv.GetResource(CResourceKeys.String.ComPort);  
			ArrayList oAssignedNodes = new ArrayList ();
			ArrayList oFreeNodes = new ArrayList ();
			CTreeNode oAssignedNode = null;
			CTreeNode oNewAssignedNode = null;
			CRS232ConnectedBaseDependency oRS232ConnectedObject = null;
            // The init string travels as a temporary key on the node, not as a property; a missing
            // key, or any exception while reading it, gives an empty string.
            string sResINITSTR = m_oEnv.GetResource(20003);
            string sINITSTR = null;
            try
            {
                sINITSTR = oCurrentNode.GetValueOfKey (sResINITSTR).ToString();
            }
            catch(Exception )
            {
                sINITSTR = "";
            }
            // The key is removed up front, so it does not stay on the node after this update.
            oCurrentNode.RemoveKeyValue (sResINITSTR);

			// The flag is raised only around the base call and lowered again right after; the
			// display name is rebuilt at the end of this method.
			m_bNoNeedToUpdateDisplayNameOfNode = true;
			base.OnUpdateOfProperties (oCurrentNode,oCurrentTreeNode,oOldProperties);
			m_bNoNeedToUpdateDisplayNameOfNode = false;

			if(oOldProperties != null)
			{
				// The same position indexes both the current value and oOldProperties, which are
				// assumed to share the node's property order.
				iPropertyPosition = oCurrentNode.GetPropertyPosition (sResCOMPORT);

				m_oHelperClass.BreakUpConnectedWith(oCurrentNode.GetPropertyValue (iPropertyPosition),ref sSiType,ref sLogDeviceType,ref sSlNo,'.');
				// The old parts are first seeded with the new ones, so any part the old string
				// does not set keeps the new value and does not count as a change.
				sOldLogDeviceType = sLogDeviceType;
				sOldSiType = sSiType;
				sOldSlNo = sSlNo;


				m_oHelperClass.BreakUpConnectedWith(oOldProperties[iPropertyPosition].ToString (),ref sOldSiType,ref sOldLogDeviceType,ref sOldSlNo,'.');

				// Only a change of SI type or logical device type releases partners; a change of
				// the number alone keeps them.
				if(sSiType != sOldSiType || sLogDeviceType != sOldLogDeviceType)
				{
					// Old transfer connections have no RS232 devices to release.
					if(sOldSiType != CAllSiTypes.MP_SI_TRANSFER)
					{
						oAssignedNodes.Clear ();
						oFreeNodes.Clear ();
						GetAssignedAndFreeNodes(oAssignedNodes,oFreeNodes,oCurrentNode,oOldProperties);
						for (iIndex=0;iIndex<oAssignedNodes.Count;iIndex ++)
						{
							oAssignedNode = (CTreeNode)oAssignedNodes[iIndex];
							oRS232ConnectedObject = DependencyObject (oAssignedNode);

							if(oAssignedNode != null)
							{
                                m_oEnv.m_bConfigFileChanged = true;
								oAssignedNode.SetPropertyValue(sResCOMPORT, FixedPhysicalAddresses.EmptyPortAddress);
								oRS232ConnectedObject.DeleteRS232SubNodes(oAssignedNode);
							}
						}
					}
				}

				// Current partners are found with the already-updated properties, so devices
				// matching the new string are handled here.
				if(sSiType != CAllSiTypes.MP_SI_TRANSFER)
				{
					oAssignedNodes.Clear ();
					oFreeNodes.Clear ();
					GetAssignedAndFreeNodes(oAssignedNodes,oFreeNodes,oCurrentNode);
					for (iIndex=0;iIndex<oAssignedNodes.Count;iIndex ++)
					{
						oAssignedNode = (CTreeNode) oAssignedNodes[iIndex];
						oRS232ConnectedObject = DependencyObject (oAssignedNode);

						if(oAssignedNode != null)
						{
							string sSI="" ;
							string sSINo="";
							string sSIType="";
							string sPIIILogicalDevice="";
							string sSIAndSINo="";

							// Only the combined SI-and-number string is used from the display-name
							// parts; it becomes the device's COM-port value.
							m_oHelperClass.GetDisplayName (oCurrentNode,ref sSIType,ref sPIIILogicalDevice,ref sSINo,ref sSI,ref sSIAndSINo);
							oAssignedNode.SetPropertyValue (sResCOMPORT,sSIAndSINo);
							// The init string is written and the config marked changed only when
							// the value differs.
							if(oAssignedNode.IsEqualTo (sResINITSTR,sINITSTR,false) == false)
							{
								oAssignedNode.SetPropertyValue(sResINITSTR,sINITSTR);
								m_oEnv.m_bConfigFileChanged = true;
							}
							m_oDependencyManager.UpdateDisplayNameOfNode(oAssignedNode,oAssignedNode.LinkedTreeNode);

							// Sub-nodes are added again only after a type change, because that is
							// when the release step above deleted them. The flag tells the handler
							// whether the port is onboard.
							if(sSiType != sOldSiType || sLogDeviceType != sOldLogDeviceType)
							{
								if(oCurrentNode.GetNodeName() == CMagicPanelNodeNames.ONBOARD_RS232)
								{
									oRS232ConnectedObject.AddRS232SubNodes(oAssignedNode, true);
								}
								else
								{
									oRS232ConnectedObject.AddRS232SubNodes(oAssignedNode, false);
								}
								m_oEnv.m_bConfigFileChanged = true;
							}
						}
					}
				}
				else
				{
					// Transfer connections use the Transfer handler's fixed sub-number count to
					// decide between a fixed port and an added one.
					CCommunicationElementDependency oCommElementObject = (CCommunicationElementDependency)DependencyManager.GetDependencyObject (CMagicPanelNodeNames.Transfer);
					// Marking the type invalid keeps the logical-device creation step below from
					// running for transfer connections.
					sSiType = CAllSiTypes.MP_SI_INVALID;
					if(oCommElementObject != null)
					{
						CTreeNode oLogDeviceDeviceNode = null,oComPortPosNode = null;
						CDefaultNode oTransferDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Transfer];
						int iSINo = 0;							

						oLogDeviceDeviceNode = m_oHelperClass.SetSelectedTreeNode (oCurrentNode, CMagicPanelNodeNames.Panel, true);
						oLogDeviceDeviceNode = m_oHelperClass.SetSelectedTreeNode (oLogDeviceDeviceNode, CMagicPanelNodeNames.LogicalGrouping, false);
						oComPortPosNode = m_oHelperClass.SetSelectedTreeNode (oLogDeviceDeviceNode, CMagicPanelNodeNames.Panel_Communication, false);

						// A strict parse is tried first; any failure falls back to the general int
						// conversion.
						try
						{
							iSINo = int.Parse(sSlNo);
						}
						catch(Exception)
						{
							iSINo = CBasicHelperClass.ConvertToInt (sSlNo);
						}

						// If FixedSubNumbers is 2 and the number is 3, the last port is reused
						// when there is more than one. Otherwise a Transfer node is appended and
						// takes the number.
						if(iSINo > oCommElementObject.FixedSubNumbers)
						{
							CTreeNode oTempComPortNode = null;
							// With more than one port, the last one is treated as the added port
							// and just gets the new number.
							if(oComPortPosNode.m_iNoOfSubNodes > 1)
							{
								oTempComPortNode = oComPortPosNode.GetNode (oComPortPosNode.m_iNoOfSubNodes - 1);
								oTempComPortNode.SetPropertyValue (m_oEnv.GetResource (20012),sSlNo);
								if(oTempComPortNode.IsEqualTo (sResINITSTR,sINITSTR,false) == false)
								{
									oTempComPortNode.SetPropertyValue(sResINITSTR,sINITSTR);
									m_oEnv.m_bConfigFileChanged = true;
								}
							}
							else
							{
								// The new port follows the usual order: before-addition check,
								// model insert, tree insert, number, addition notification, then
								// its own sub-nodes.
								oTempComPortNode = new CTreeNode (oTransferDefaultNode);
								oTempComPortNode.m_oParent = oComPortPosNode;
                                DependencyManager.OnBeforeAddition (oTempComPortNode);
                                m_oHelperClass.AddNode(oComPortPosNode, oTempComPortNode, oComPortPosNode.m_iNoOfSubNodes);                                    
                                m_oHelperClass.AddToTree(oComPortPosNode.LinkedTreeNode,oTempComPortNode,oTempComPortNode.m_iIndex);
								// The number is set after the node is in the tree, so its display
								// name can be refreshed from it below.
								oTempComPortNode.SetPropertyValue (m_oEnv.GetResource (20012),sSlNo);
								DependencyManager.OnAddition(oTempComPortNode,oTempComPortNode.LinkedTreeNode);
								Addition.AddSubNodes (oTempComPortNode,oTempComPortNode.LinkedTreeNode);

								oTempComPortNode.SetPropertyValue(sResINITSTR,sINITSTR);
								m_oEnv.m_bConfigFileChanged = true;
							}
							DependencyManager.UpdateDisplayNameOfNode(oTempComPortNode,oTempComPortNode.LinkedTreeNode);
						}
						else
						{
							// Numbers within the fixed range bind to an existing port, which only
							// needs the init string and a display refresh.
							oAssignedNodes.Clear ();
							oFreeNodes.Clear ();
							GetAssignedAndFreeNodes(oAssignedNodes,oFreeNodes,oCurrentNode);
							for (iIndex=0;iIndex<oAssignedNodes.Count;iIndex ++)
							{
								oNewAssignedNode = (CTreeNode) oAssignedNodes[iIndex];
								if(oNewAssignedNode != null)
								{
									if(oNewAssignedNode.IsEqualTo (sResINITSTR,sINITSTR,false) == false)
									{
										oNewAssignedNode.SetPropertyValue(sResINITSTR,sINITSTR);
										m_oEnv.m_bConfigFileChanged = true;
									}
									m_oDependencyManager.UpdateDisplayNameOfNode(oNewAssignedNode,oNewAssignedNode.LinkedTreeNode);
								}
							}
						}
					}
				}
				// If nothing took this port, a logical device of the SI type is created for it;
				// transfer cases skip this because their type was set to invalid above.
				if ((oAssignedNodes.Count == 0 )  && (sSiType != CAllSiTypes.MP_SI_INVALID))
				{
					CTreeNode oLogDeviceDeviceNode=null,oLogDeviceTypeNode=null;
                    CDefaultNode oLogDevDefNode = null;
					CDefaultNode oLogDevTypeDefNode=null;
					CLogicalDeviceSiTypes oSiTypes = new CLogicalDeviceSiTypes ();

					oLogDeviceDeviceNode = m_oHelperClass.SetSelectedTreeNode (oCurrentNode, CMagicPanelNodeNames.Panel, true);

					oLogDeviceDeviceNode = m_oHelperClass.SetSelectedTreeNode (oLogDeviceDeviceNode, CMagicPanelNodeNames.LogicalGrouping, false);
 
					// The SI type maps to a node name, whose default node is the template; with no
					// template nothing is created.
					oLogDevDefNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[oSiTypes.GetNodeName (sSiType)];
					
					if(oLogDevDefNode != null)
					{
						string sDisplayName = "";
						string sTempVarString11 = "";
						string sTempVarString12 = "";
						string sTempVarString13 = "";
						string sPIIIConnectedString = "";

						ArrayList oAssignedList = new ArrayList ();
						int iIndexValue = 1;
						CTreeNode oLogDeviceNode = null;

						// The template's parent default gives the type-group node the device goes
						// under; it is created with one instance when missing.
						oLogDevTypeDefNode = m_oNodeControl.FindParent(oLogDevDefNode) ;
						
						oLogDeviceTypeNode = m_oHelperClass.SetSelectedTreeNode (oLogDeviceDeviceNode, oLogDevTypeDefNode.m_sNodeName, false) ;
						
						// This flag stays raised from creating the type group until after the
						// device's addition notification.
						DependencyManager.m_bLeaveOutAutoIncrDependency = true;
						// The first node that AddNodes puts in the list is taken as the new type
						// group.
						if(oLogDeviceTypeNode == null)
						{
							oAssignedList.Clear ();

							Addition.AddNodes (oLogDeviceDeviceNode, oLogDeviceDeviceNode.LinkedTreeNode, oLogDevTypeDefNode, 1, true, 0, false, oAssignedList) ;
							oLogDeviceTypeNode = (CTreeNode)oAssignedList[0];
							
							oAssignedList.Clear ();
						}
						oAssignedList.Clear ();
						// The device gets its logical device type, this port's connection string
						// and the init string before it is inserted.
						oLogDeviceNode = new CTreeNode (oLogDevDefNode) ;
						oLogDeviceNode.m_oParent = oLogDeviceTypeNode ;

						DependencyManager.OnBeforeAddition(oLogDeviceNode);

						m_oHelperClass.GetDisplayName (oCurrentNode,ref sDisplayName,ref sTempVarString11,ref sTempVarString12,ref sTempVarString13,ref sPIIIConnectedString);
						
						
						// The same property key is what CheckForCorrectValues matches against the
						// logical device part.
						oLogDeviceNode.SetPropertyValue (m_oEnv.GetResource(20005), sLogDeviceType);
						oLogDeviceNode.SetPropertyValue (sResCOMPORT,sPIIIConnectedString) ;
						oLogDeviceNode.SetPropertyValue (sResINITSTR,sINITSTR);
						m_oEnv.m_bConfigFileChanged = true;

						// The insert position starts at 1 and is adjusted for the device's
						// position under the type group.
						iIndexValue = Addition.AdjustInsertPosition(iIndexValue,true,oLogDeviceTypeNode,oLogDeviceNode,true,DragDropEffects.None);

                        m_oHelperClass.AddNode (oLogDeviceTypeNode, oLogDeviceNode, iIndexValue);

                        m_oHelperClass.AddToTree (oLogDeviceTypeNode.LinkedTreeNode, oLogDeviceNode ,iIndexValue);
						
						DependencyManager.OnAddition(oLogDeviceNode,oLogDeviceNode.LinkedTreeNode);

						oRS232ConnectedObject = DependencyObject (oLogDeviceNode);

						// The flag is lowered before the device's own sub-nodes are added.
						DependencyManager.m_bLeaveOutAutoIncrDependency = false;

						Addition.AddSubNodes (oLogDeviceNode,oLogDeviceNode.LinkedTreeNode,null);

						if(oCurrentNode.GetNodeName() == CMagicPanelNodeNames.ONBOARD_RS232)
						{
							oRS232ConnectedObject.AddRS232SubNodes(oLogDeviceNode, true);
						}
						else
						{
							oRS232ConnectedObject.AddRS232SubNodes(oLogDeviceNode, false);
						}

						// The after-addition notification comes last, once both the default
						// sub-nodes and the RS232 sub-nodes exist.
						DependencyManager.OnAfterAddition(oLogDeviceNode,oLogDeviceNode.LinkedTreeNode,DragDropEffects.None);
					}
				}
			}

			// Runs even when no old properties were given, so the label always reflects the
			// current values.
			UpdateDisplayNameOfNode(oCurrentNode,oCurrentNode.LinkedTreeNode);

			oAssignedNodes.Clear ();
			oFreeNodes.Clear ();
			oAssignedNode = null;
			oNewAssignedNode = null;
			oRS232ConnectedObject = null;
			return true;
		}

		/// <summary>
		/// Builds "logical name - default name" and, for a valid SI type with a bound device,
		/// appends its type, optional number, display name and init string. For example, "Door -
		/// RS232" with type 12, number 3 and a device "Printer" with init "X" becomes "Door - RS232
		/// 12.3/Printer X". Nodes not shown in the tree are left unchanged. The method always
		/// returns true.
		/// </summary>
		public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode,TreeNode oCurrentTreeNode)
		{
			int iPropertyPosition = 0;
            string sResLogicalName = m_oEnv.GetResource(20016);
			string sResCOMPORT = m_oEnv.GetResource (BRATEZA.PanelConfig.Common.CResourceKeys.String.ComPort);
			string sDisplayName = null;
			string sSlNo="" ;

			string sSiType="";
			string sLogDeviceType="";
			string sSINoOrPortNo="";
			CLogicalDeviceSiTypes oSiTypes = new  CLogicalDeviceSiTypes ();

            // Nodes with no linked tree node keep their current name and caption.
            if (oCurrentNode.LinkedTreeNode != null)
            {
                // A missing logical-name property gives a negative position, and the default
                // display name alone is used.
                iPropertyPosition = oCurrentNode.GetPropertyPosition(sResLogicalName);
                if (iPropertyPosition >=0)
                    sDisplayName = oCurrentNode.GetPropertyValue(iPropertyPosition);
                if (sDisplayName != null)
                {
                    sDisplayName = sDisplayName + " - " + oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
                }
                else
                {
                    sDisplayName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
                }

                sSlNo = oCurrentNode.GetPropertyValue(sResCOMPORT);

                m_oHelperClass.BreakUpConnectedWith(sSlNo, ref  sSiType, ref  sLogDeviceType, ref  sSINoOrPortNo, '.');


                // Only the first bound device is used, even if several match.
                if (sSiType != CAllSiTypes.MP_SI_INVALID)
                {
                    CTreeNode oAssignedNode = null;
                    ArrayList oAssignedNodes = new ArrayList();
                    ArrayList oFreeNodes = new ArrayList();
                    GetAssignedAndFreeNodes(oAssignedNodes, oFreeNodes, oCurrentNode);
                    if (oAssignedNodes.Count > 0)
                    {
                        oAssignedNode = (CTreeNode)oAssignedNodes[0];
                        oSiTypes.GetNodeName(sSiType);
                        if (oAssignedNode != null)
                        {
                            // With no number part, the '.' separator is left out.
                            if (sSINoOrPortNo == "")
                            {
                                sDisplayName = sDisplayName + " " + sLogDeviceType + "/" + oAssignedNode.m_oDefaultNode.m_sDefaultDisplayName + " " + oAssignedNode.GetPropertyValue(m_oEnv.GetResource(20003));
                            }
                            else
                            {
                                sDisplayName = sDisplayName + " " + sLogDeviceType + "." + sSINoOrPortNo + "/" + oAssignedNode.m_oDefaultNode.m_sDefaultDisplayName + " " + oAssignedNode.GetPropertyValue(m_oEnv.GetResource(20003));
                            }
                        }
                    }
                }
                oCurrentNode.m_sDisplayName = sDisplayName;
                oCurrentNode.m_sDialogCaption = sDisplayName;
                if (oCurrentNode.LinkedTreeNode != null)
                {
                    oCurrentNode.LinkedTreeNode.Text = sDisplayName;
                }
            }

			return true;
		}

		/// <summary>
		/// Returns true when an error was found; error texts go into oErrors. Transfer and invalid
		/// connections get only the two leading messages.
		/// </summary>
		public override bool CheckForCorrectValues(CTreeNode oCurrentNode,TreeNode oCurrentTreeNode,ArrayList oErrors,SortedList oControlPropertyMapping,SortedList oControlList)
        {
			int iMaxSiNoValue = 60000 ;
			int iSiNoVal = 0 ;
			string sMessages="";

            string sResPort = m_oEnv.GetResource (20012) ;
            string sResString =  m_oEnv.GetResource (20005) ;

			string sCOMPORT = m_oEnv.GetResource (BRATEZA.PanelConfig.Common.CResourceKeys.String.ComPort);
			string sSiType="";
			string sPIIILogicalDevice="";
			string sSINoOrPortNo="";
			string sSI="";
			string sNodeName="";
			string sSINo="";
			string sSIType="";
			string sSIAndSINo ="";

			string sConnectedWith = "";
            

			CLogicalDeviceSiTypes oSiTypes = new CLogicalDeviceSiTypes ();
			
			bool bError = false;

			ArrayList oAllNodes = new ArrayList ();

			bool bCorrectValues = true;

			m_oHelperClass.GetDisplayName (oCurrentNode,ref sSIType,ref sPIIILogicalDevice,ref sSINo,ref sSI,ref sSIAndSINo);
			
			sConnectedWith = oCurrentNode.GetPropertyValue (sCOMPORT);

			m_oHelperClass.BreakUpConnectedWith(sConnectedWith,ref sSiType,ref sPIIILogicalDevice,ref sSINoOrPortNo,'.');

            // These two messages are added on every call, before any check runs.
            oErrors.Add(m_oEnv.GetResource(90073));
            oErrors.Add(m_oEnv.GetResource(90074));

			if(sSiType != CAllSiTypes.MP_SI_INVALID && sSiType != CAllSiTypes.MP_SI_TRANSFER)
			{
				// The logical device part is read as a number and limited to 60000; for example,
				// 60001 adds an error.
				iSiNoVal = CBasicHelperClass.ConvertToInt (sPIIILogicalDevice);
				sMessages = m_oEnv.GetResource (40020);
                if (iSiNoVal > iMaxSiNoValue)
                {                
                    oErrors.Add(sMessages + " -> " + m_oEnv.GetResource(90072)
										 + " \"" + iMaxSiNoValue.ToString()	+ "\".");
                    bError = true;
                }
                bool bEditOn = false;
                CTreeNode oCurrentTreeNode1 = null;
                CTreeNode oSubCurrentNode = null;
                oSubCurrentNode = m_oHelperClass.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel, true);
                oSubCurrentNode = m_oHelperClass.SetSelectedTreeNode(oSubCurrentNode, CMagicPanelNodeNames.LogicalGrouping, false);


                // Every existing device of the same SI type under the logical grouping is checked
                // for a matching logical device type.
                sNodeName = oSiTypes.GetNodeName(sSiType);
                oAllNodes.Clear();
                m_oHelperClass.GetAllOfSpecificName(oAllNodes, oSubCurrentNode, sNodeName, true);

				foreach(object oObject in oAllNodes)
                {
                    oCurrentTreeNode1 = (CTreeNode)oObject;
                    bEditOn = false;

                    if (oCurrentTreeNode1.IsEqualTo(sResString, sPIIILogicalDevice, true))
					{
						if(sSINoOrPortNo != "" && oCurrentTreeNode1.IsEqualTo(sResPort, sSINoOrPortNo, true))
						{
							bEditOn = true;
						}
						else
						{
							bEditOn = true;
						}
						if(bEditOn)
						{
							// A matching device already bound to a different port is an error and
							// stops the scan. A free one, or one bound to this port, clears
							// bCorrectValues, meaning an existing device will be reused.
							if(oCurrentTreeNode1.IsEqualTo(sCOMPORT,FixedPhysicalAddresses.EmptyPortAddress,true) == false && oCurrentTreeNode1.IsEqualTo(sCOMPORT,sSIAndSINo,true)== false)
							{
								oErrors.Add(m_oEnv.GetResource(10284));
								bError = true;
								break;
							}
							else
							{
								bCorrectValues = false;
							}
						}
					}
				}
				
				// The printer limit applies only when no existing printer matches. With a maximum
				// of 4 and four printers present, a fifth type number is rejected.
				if(sSiType == CAllSiTypes.MP_SI_PRINTER && oAllNodes.Count >= MaxNoOfPrinters)
				{
					if(bCorrectValues && !bError)
					{
						bError = true;
                        oErrors.Add("Only 4 printers can be configured in a panel. Please specify an existing printer.");
					}
				}
			}
			return bError;
		}
		#endregion Protected Methods
	}
}
