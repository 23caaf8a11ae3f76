using System;
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;




namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CSingleLogicalClassDependency: CSingleLogicalClassBaseDependency
	{
		//constants used in parsing and processing the attributes
		protected const string OnConnectedDisable="OnSuccessOfConnectedWithDisable";
		protected const string XMLPropertyName="ConnectedWith";
		protected const string ConnectedWithControl="ConnectedWithControl";
		protected const string True="TRUE";
		protected const string False="FALSE";
		protected const string LeaveOut="LEAVEOUT";
		protected const string OnUpdationDisconnect="ONUPDATIONDISCONNECT";

		/// <summary>
		/// If deletion of connected nodes specified in the XML file, then this   
		/// variable is set accordingly
		/// </summary>
		protected bool m_bDeleteConnectedNodes;

		/// <summary>
		/// To find out, if Connectedwith validation to be skipped for this node
		/// dependency is set in the config file for this node
		/// </summary>
		protected bool m_bSkipDependency;

		/// <summary>
		/// This variable is used to describe whether to skip deletion dependency
		/// </summary>
		protected bool m_bSkipDeletionDependency;

		/// <summary>
		/// This variable contains whether to search for free nodes also 
		/// </summary>
		protected bool m_bFindOutFreeNodes;

		/// <summary>
		/// Do I have to clear stored values after use.
		/// </summary>
		protected bool m_bClearConnectedNodes;

		/// <summary>
		/// Do I have to get only a single node in search for free nodes
		/// </summary>
		protected bool m_bSingle;

		/// <summary>
		/// Object of CMagicPanelSpecificHelperClass
		/// </summary>
		protected CMagicPanelSpecificHelperClass m_oHelperClass;

		/// <summary>
		/// Variable that holds on the current node for which 
		/// the connected,free nodes.
		/// </summary>
		protected CTreeNode m_oNodeInQuestion;

		/// <summary>
		/// Contains the connected nodes found out by this dependency
		/// </summary>
		protected ArrayList m_oConnectedNodes;

		/// <summary>
		/// Contains the free nodes found out by this dependency
		/// </summary>
		protected ArrayList m_oFreeNodes;

		/// <summary>
		/// Array list of type CPropertyRelated that stores all the information
		/// needed for comparison of properties
		/// </summary>
		protected ArrayList m_oPropertyNames;

		/// <summary>
		/// Array list of type CPropertyRelated that stores all the information
		/// needed for comparison of properties
		/// </summary>
		protected ArrayList m_oMustBeEqualTo;

		/// <summary>
		/// Array list of tbype CPropertyRelated that stores all the information
		/// needed for comparison of properties
		/// </summary>
		protected ArrayList m_oOnDeletionSetTo;

		/// <summary>
		/// Array list of type CPropertyRelated that stores all the information
		/// needed for comparison of properties
		/// </summary>
		protected ArrayList m_oOnUpdationSetTo;

		/// <summary>
		/// Stores the array of property names that are to be left-out while 
		/// collecting free nodes
		/// </summary>
		protected ArrayList m_oPropertyNamesToBeLeftOut;

		/// <summary>
		/// The status group dependency held by the dependency manager
		/// </summary>
		private CStatusGroupDependency StatusGroupDependency
		{
			get 
			{
				return (CStatusGroupDependency)m_oDependencyManager.GetDependencyObject(CMagicPanelNodeNames.StatusGroup);
			}
		}

		/// <summary>
		/// Returns whether to include free node collection also by the
		/// GetAssignedAndFreeNodes method 
		/// </summary>
		public bool FindOutFreeNodes 
		{
			get {return m_bFindOutFreeNodes;}
			set {m_bFindOutFreeNodes = value;}
		}
		
		/// <summary>To store the Si Number</summary>
		protected string m_sSiNumber=null;

		/// <summary>
		/// To store the subnumber
		/// </summary>
		protected string m_sSubNumber = null;

		/// <summary>
		/// To store the label value
		/// </summary>
		protected string m_sLabel = null;
		
		

		/// <summary>
		/// Constructor of this class that takes as input the environment
		/// class. Initializes the base class also
		/// </summary>
		/// <param name="Env">Environment class object</param>
		public CSingleLogicalClassDependency(CEnvironmentClass Env):base(Env)
		{
			// 
			// Initialize all variable
			// 
			m_oHelperClass = new CMagicPanelSpecificHelperClass();
			m_bDeleteConnectedNodes = false;
			m_bSkipDeletionDependency = false;
			m_bSkipDependency = false;
			m_bFindOutFreeNodes = false;
			m_bSingle = true;
			m_bClearConnectedNodes = true;
			m_oConnectedNodes = null;
			m_oFreeNodes = null;
			m_oPropertyNames = null;
			m_oMustBeEqualTo = null;
			m_oNodeInQuestion = null;
			m_oOnDeletionSetTo = null;
			m_oOnUpdationSetTo = null;
			m_oPropertyNamesToBeLeftOut = null;

			// 
			// By default, we dont check for Zero in this dependency
			// 
			m_oNoZeroChecking = new ArrayList();
			m_oNoZeroChecking.Add(Env.GetResource(20012));
			m_oNoZeroChecking.TrimToSize();

			// 
			// Fill up the dsiplayname variables
			// 
			m_sSiNumber = m_oEnv.GetResource(20005);
			m_sSubNumber = m_oEnv.GetResource(20012);
			m_sLabel = m_oEnv.GetResource(20003);
		}
		/// <summary>
		/// Deletion checking is overridden for nodes in a read-only status group
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <param name="oCurrentTreeNode"></param>
		/// <returns></returns>
		public override bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			return StatusGroupDependency.IsReadOnlyStatusGroup(oCurrentNode);
		}
		/// <summary>
		/// Deletion of the node is not allowed by this dependency
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <param name="oCurrentTreeNode"></param>
		/// <returns>Always false</returns>
		public override bool DeletionPossible(BRATEZA.PanelConfig.Common.CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
		{
			return false;
		}
		/// <summary>
		/// To find the nodes with which this node is connected to
		/// </summary>
		/// <param name="oNodeInQuestion">The node for which finding the connected nodes</param>
		/// <returns></returns>
		public override void GetAssignedAndFreeNodes(ArrayList oAssignedNodes,ArrayList oFreeNodes,CTreeNode oNodeInQuestion,ArrayList oProperties)
		{
			//Preserve m_bClear
			bool bOldClearValue = m_bClearConnectedNodes;
			//Make it false now
			m_bClearConnectedNodes = false;
			// m_oNodeInQuestion is set only for the span of StartProcessing, since GetProperty and
			// FillUpPropertyValues read it, and it is reset to null afterwards so a later call
			// cannot pick up a stale node.
			m_oNodeInQuestion = oNodeInQuestion;
			StartProcessing(oProperties,false,false);
			m_oNodeInQuestion = null;
			//Restore m_bClear
			m_bClearConnectedNodes = bOldClearValue;
			// The lists may still be null when no ConnectedWith string was found or no start node
			// was located, so each one is checked before it is copied.
			if(m_oConnectedNodes!= null)
				oAssignedNodes.AddRange(m_oConnectedNodes);
			if(m_oFreeNodes!=null)
				oFreeNodes.AddRange(m_oFreeNodes);
			FreeResources();
		}
		/// <summary>
		/// To find the nodes with which this node is connected to
		/// </summary>
		/// <param name="oNodeInQuestion">The node for which finding the connected nodes</param>
		/// <returns></returns>
		public override void GetAssignedNodes(ArrayList oAssignedNodes,CTreeNode oNodeInQuestion,ArrayList oProperties)
		{
			//Backup the variable 
			bool bOldFindFreeNodes = m_bFindOutFreeNodes;
			// Both flags are saved so that this call finds connected nodes only. The caller's
			// setting for free-node search is restored afterwards, whatever this call did.
			bool bOldClearValue = m_bClearConnectedNodes;
			//Make it false now
			m_bFindOutFreeNodes = false;
			m_bClearConnectedNodes = false;
			m_oNodeInQuestion = oNodeInQuestion;
			StartProcessing(oProperties,false,false);
			m_oNodeInQuestion = null;
			//Restore
			m_bClearConnectedNodes = bOldClearValue;
			m_bFindOutFreeNodes = bOldFindFreeNodes;
			if(m_oConnectedNodes!= null)
				oAssignedNodes.AddRange(m_oConnectedNodes);
			FreeResources();
		}
		/// <summary>
		/// Depending on whether to do a delete/update,fill up the properties of connected node
		/// </summary>
		protected virtual void FillUpProperties(ArrayList oConnectedNodes,ArrayList oPropertiesToUse)
		{
			int i=0,j=0;
			CTreeNode oConnectedNode=null;
			CPropertyRelated oDetails=null;
			CPropertyRelated oCompareDetails = new CPropertyRelated();
			string sValue=null;
			bool bSetNoHardwareValue = false;
			CSetConNodeDeletion oSetConNodeDeletion = new CSetConNodeDeletion(m_oEnv);
			oSetConNodeDeletion.StoreInformation = true;
			ArrayList oProperties = new ArrayList();
			bool blnSetProp = false;
			//Subject connectedness
			for(j=0;j<oConnectedNodes.Count;j++)
			{
				oConnectedNode = (CTreeNode)oConnectedNodes[j];
				bSetNoHardwareValue = false;
				oProperties.Clear();
				oConnectedNode.CopyAllProperties(oProperties,null);
				for(i=0;i<m_oPropertyNames.Count;i++)
				{
					oDetails = (CPropertyRelated)m_oPropertyNames[i];
					// oPropertiesToUse runs parallel to m_oPropertyNames, one entry per
					// ConnectedWith term. A null entry means that term gives no value for this
					// case, so the property is left as it is.
					if(oPropertiesToUse[i] == null)
					{
						sValue = General.PropertyNotFound;
					}
					else if(oPropertiesToUse[i].GetType().ToString() == oCompareDetails.GetType().ToString())
					{
						sValue = ((CPropertyRelated)oPropertiesToUse[i]).ConvertedValue;
					}
					else
					{
						sValue = oPropertiesToUse[i].ToString();
					}
					// Terms that reference the parent are only used in the search and are never
					// written back onto the connected node.
					if((oDetails.ParentReferencesSpecified == false) && (sValue!=General.PropertyNotFound))
					{
						oConnectedNode.SetPropertyValue(oDetails.ActualValue,sValue);
						blnSetProp = true;
						try
						{
							// When the property named by resource 20005 is cleared to "0" or
							// empty, the node has lost that value. The set-connected-node
							// dependency is then run so that nodes tied to that value are unset as
							// well.
							if((sValue == "0") || (sValue == ""))
							{
								if(oDetails.ActualValue == m_oEnv.GetResource(20005))
								{
									bSetNoHardwareValue = true;
								}
							}
						}
						catch(Exception)
						{
							bSetNoHardwareValue = false;
						}
						
					}
				}
				// 
				// Call "Set connected Node over-loaded dependency to unset values
				// if needed
				// 
				if(m_oDependencyManager == null)
				{
					// The dependency manager may not be set yet on this instance, so it is fetched
					// from the environment before the display name is refreshed.
					m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
				}
				try
				{
					// oProperties holds the property values copied before this loop changed them.
					// CheckForAllSets works from those old values.
					if(bSetNoHardwareValue)
					{
						oSetConNodeDeletion.CheckForAllSets(oConnectedNode,oProperties,true,false);
					}
				}
				catch(Exception)
				{
					//
					// It means that the overloaded dependency dependency generated an exception, 
					// that only means that the LogicalNodeWithInputsZoneRules provides it's 
					// own means for doing the node deletion manually, so currently we will 
					// ignore this exception, as we know that this node is just not being
					// deleted by the set connected node dependency.
					// 
				}
				// The caption is refreshed for every connected node, including nodes whose
				// properties were not changed in this pass.
				m_oDependencyManager.UpdateDisplayNameOfNode(oConnectedNode,oConnectedNode.LinkedTreeNode);
			}
			oProperties.Clear();
			oSetConNodeDeletion.ClearAllData();
			// Only the first connected node is used to decide whether to re-sort, so every node in
			// the list is taken to share its parent and type. Sorting happens only when a property
			// was written and the node is logical.
			if(blnSetProp && oConnectedNodes.Count>0)
			{
				oConnectedNode = (CTreeNode)oConnectedNodes[0];
				CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();
				if(oHelper.IsLogicalNode(oConnectedNode))
					if(base.Addition != null)
					{
						string sOrderByProperty = base.Addition.SortRequirement(oConnectedNode.m_oDefaultNode);
						if(sOrderByProperty != General.PropertyNotFound)
						{
							m_oAddition.SortNodes(oConnectedNode.m_oParent,false,sOrderByProperty,false,false,"");
						}
					}
			}
		}
		/// <summary>
		/// Checks for attribute ConnectedWith and parses it. Depending on requirement
		/// an alternate XMLPropertyName attribute is considered
		/// </summary>
		protected virtual void GetProperty(ref string sPropertyValue,ArrayList oProperties)
		{
			// Resolves which ConnectedWith string applies. With ConnectedWithControl set, each
			// ';'-separated "prop/value/xmlName" entry is tried in order, and the first whose
			// value matches the node's current value gives the name of the property to read. If no
			// entry matches, sPropertyValue keeps the caller's value.
			int i=0;

			string sControl = m_oNodeInQuestion.m_oDefaultNode.GetProperty(ConnectedWithControl);
			//If ConnectedWithControl exists only then proceed ahead
			if(sControl != General.DefaultPropertyNotFound)
			{
				string sPropertyName = "";
				string sActualValue = "";
				string sPropertyValueToCompare = "";
				string sXMLPropertyName = "";

				//splitup the sControl for individual tests
				string[] sArrControls = sControl.Split(new char[]{';'});
				for(i=0;i<sArrControls.Length;i++)
				{
					//if a control is not empty then only proceed ahead
					if(m_oHelperClass.SafeTrim(sArrControls[i])!="")
					{
						//splitup the value into 3 parts specifying the
						//property name, property value & XMLPropertyName
						string[] sArrTemp1 = sArrControls[i].Split(new char[]{'/'});
						sPropertyName = sArrTemp1[0];
						if(sPropertyName.StartsWith("$")) sPropertyName=sPropertyName.Substring(1);
						sPropertyName = m_oHelperClass.GetFormatValue(sPropertyName,m_oEnv,null);
						// The value is taken from oProperties, not from the live node, so during
						// an update the old values decide which rule applies. GetPropertyPosition
						// must find the property, or the indexer will throw.
						sActualValue = m_oHelperClass.GetSaveValue(sPropertyName,m_oNodeInQuestion,oProperties[m_oNodeInQuestion.GetPropertyPosition(sPropertyName)].ToString());
						sPropertyValueToCompare = m_oHelperClass.SafeTrim(sArrTemp1[1]);
						sPropertyValueToCompare = m_oHelperClass.GetFormatValue(sPropertyValueToCompare,m_oEnv,null);
						//if the property value exists, then exit the loop after 
						//retriving the 3rd part of the command,XMLPropertyName
						//and setting it
						if(m_oHelperClass.IsValueInString(sPropertyValueToCompare,sActualValue,':'))
						{
							sXMLPropertyName = m_oHelperClass.SafeTrim(sArrTemp1[2]);
							sPropertyValue = m_oNodeInQuestion.m_oDefaultNode.GetProperty(sXMLPropertyName);
							return;
						}
					}
				}
				// Once ConnectedWithControl is present, the plain ConnectedWith property is never
				// used as a fallback, even when no entry matched.
				return;
			}	
			//if not the alternate then pick up the normal property value
			sPropertyValue = m_oNodeInQuestion.m_oDefaultNode.GetProperty(XMLPropertyName);
		}
		/// <summary>
		/// The main method that when it receives the connectedwith attribute goes on to collect all connected & free nodes
		/// based on the XML attributes
		/// </summary>
		/// <param name="sPropertyValue"></param>
		protected virtual void StartProcessing(ArrayList oProperties,bool bDeletion,bool bProceedWithFillUp)
		{
			//initialize all variables
			bool bUnset = false;
			// Parses the '/'-separated ConnectedWith string. It finds the connected nodes, and
			// also the free ones when asked, and then when bProceedWithFillUp is set it deletes
			// the connected nodes or writes to them. Indexes 0 to 3 must be present, or sTemp[3]
			// throws.
			string sPropertyValue = General.DefaultPropertyNotFound;
			string[] sTemp;
			string[] sArrLeaveOutProperties = null;
			string sParentOption;
			string sRelationship;
			bool bNodeType = false;
			int i=0;
			CTreeNode oTempTreeNode=null;

			//Get the control string - this is the connectedwith string for general cases
			//and connectedwith control through the ConnectedWithControl string if decided
			//by the XML property
			GetProperty(ref sPropertyValue,oProperties);
			//If the above string has been found out, then proceed ahead
			if(sPropertyValue != General.DefaultPropertyNotFound)
			{
				//Split the control string into 	5 parts that contains the following
				// Part 1 : For Node Type(Same Node & Property Value as another node/1 or 2)
				// Part 2 : For Relationship(Logical or Physical)
				// Part 3 : For Option (Above/Below/Anywhere)
				// Part 4 : For Sender Property & corresponding receiver property values
				// Part 5 : For details of nodes not to be considered while collecting free nodes	
				// Part 6 : Whether to de-link connected nodes
				sTemp = sPropertyValue.Split(new char[]{'/'});
				// The flag is reset on every call, so a TRUE from an earlier string does not carry
				// over.
				m_bDeleteConnectedNodes = false;
				// Index 4 is optional. If it is TRUE or FALSE it sets whether connected nodes are
				// deleted, and scanning starts at index 5. Otherwise index 4 is itself scanned for
				// LEAVEOUT or ONUPDATIONDISCONNECT. For example, "A/B/C/D/TRUE/LEAVEOUT:X" deletes
				// connected nodes and leaves out X.
				if(sTemp.Length > 4)
				{
					int iStart=0;
					int iEnd= (int)sTemp.Length;
					int j = 0;
					//Parse the sixth part if exists
					if(sTemp[4].ToUpper()==True)
					{
						m_bDeleteConnectedNodes = true;
						iStart = 5;
					}
					else if(sTemp[4].ToUpper()==False)
					{
						m_bDeleteConnectedNodes = false;
						iStart = 5;
					}
					else
					{
						iStart = 4;
					}
					//Parse the 5th & 7th part if exists
					for(j=iStart;j<iEnd;j++)
					{
						if(sTemp[j].ToUpper().StartsWith(LeaveOut))
						{
							sArrLeaveOutProperties = sTemp[j].Split(new char[]{':'});
						}
						else if(sTemp[j].ToUpper().StartsWith(OnUpdationDisconnect))
						{
							bUnset = true;
						}
					}
				}
				//Fill up the property array
				FillUpPropertyValues(sTemp[3].Split(new char[]{';'}),oProperties);
				//Fill up the array size depending on how many properties, are not to be 
				//considered
				if(m_oPropertyNamesToBeLeftOut == null)
				{
					m_oPropertyNamesToBeLeftOut = new ArrayList();
				}
				m_oPropertyNamesToBeLeftOut.Clear();
				if(sArrLeaveOutProperties != null)
				{
					// Index 0 holds the LEAVEOUT keyword itself, so names start at index 1.
					for(i=1;i<sArrLeaveOutProperties.Length;i++)
					{
						string sTemp8 = m_oHelperClass.SafeTrim(sArrLeaveOutProperties[i]);
						sTemp8 = m_oHelperClass.GetFormatValue(sTemp8,m_oEnv,null);
						m_oPropertyNamesToBeLeftOut.Add(sTemp8);
					}
				}
				//Get the parent option
				sParentOption = m_oHelperClass.SafeTrim(sTemp[0]);
				// 
				// Get the tree node specified by these nodesdetails
				// 
				oTempTreeNode = m_oHelperClass.SetSelectedTreeNode(m_oNodeInQuestion,sParentOption,true);

				if(m_oHelperClass.SafeTrim(sTemp[1]) == DefaultProperties.NTM)
				{
					bNodeType = true;
				}
				sRelationship = m_oHelperClass.SafeTrim(sTemp[2]);
				
				if(oTempTreeNode!=null)
					FindConnectedNode(oTempTreeNode,bNodeType,sRelationship);
				// With no connected nodes nothing is filled or deleted, even when
				// bProceedWithFillUp is set.
				if(m_oConnectedNodes != null && m_oConnectedNodes.Count > 0)
				{
					if(bProceedWithFillUp)
					{
						//
						//Depending on whether it is a deletion or not
						//
						if(bDeletion)
						{
							if(m_bDeleteConnectedNodes == false)
							{
								FillUpProperties(m_oConnectedNodes,m_oOnDeletionSetTo);
							}
							else
							{
								string sTopLevelDeletable = null;
								CDefaultNode oTopLevelDefaultNode = null;
								CTreeNode oTopLevelTreeNode = null;
								CTreeNode oCurrentTreeNode = null;
								CDeletion oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
								ArrayList oParentsCheck = new ArrayList();
								// The node control is fetched lazily, because
								// CallAllDeletionDependencies is needed for each node that gets
								// deleted.
								if(m_oNodeControl == null)
								{
									m_oNodeControl = (CGenericNodeControl) m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
								}
								oParentsCheck.Clear();
								//Subject connectedness
								for(int j=0;j<m_oConnectedNodes.Count;j++)
								{
									oCurrentTreeNode = (CTreeNode)m_oConnectedNodes[j];
									oTopLevelTreeNode = oCurrentTreeNode.m_oParent;
									//while deleting a node, make sure the parent does not exists in the parent check nodes
									if(oParentsCheck.Contains(oCurrentTreeNode))
									{
										oParentsCheck.Remove(oCurrentTreeNode);
									}
									m_oNodeControl.CallAllDeletionDependencies(oCurrentTreeNode,oCurrentTreeNode.LinkedTreeNode);
									// The node's Deletable default is forced to "1" only for this
									// DeleteNode call and then restored, so a node that cannot
									// normally be deleted is still removed along with its owner.
									// The restore line does not run if DeleteNode throws.
									sTopLevelDeletable = oCurrentTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.ppDeletable);
									oTopLevelDefaultNode = oCurrentTreeNode.m_oDefaultNode;
									oTopLevelDefaultNode.m_oDefaultProperties[DefaultProperties.ppDeletable] = "1";
									oDeletion.DeleteNode(oCurrentTreeNode,oCurrentTreeNode.LinkedTreeNode);
									oTopLevelDefaultNode.m_oDefaultProperties[DefaultProperties.ppDeletable] = sTopLevelDeletable;
									//Call the dependency only for the following parent nodes to allow the rebuilding of zone names  and addressing.
									if(!oParentsCheck.Contains(oTopLevelTreeNode))
									{
										// Only Zone, StatusGroup and NacGroupModule parents are
										// recorded, and each only once. The list is cleared after
										// the loop.
										if(oTopLevelTreeNode.GetNodeName() == CMagicPanelNodeNames.Zone 
											|| oTopLevelTreeNode.GetNodeName() == CMagicPanelNodeNames.StatusGroup 
											|| oTopLevelTreeNode.GetNodeName() == CMagicPanelNodeNames.NacGroupModule)
										{
											oParentsCheck.Add(oTopLevelTreeNode);
										}
									}
								}
								oParentsCheck.Clear(); //Clear up
							}
						}
						else if(bUnset)
						{
							FillUpProperties(m_oConnectedNodes,m_oOnDeletionSetTo);
						}
						else
						{
							FillUpProperties(m_oConnectedNodes,m_oOnUpdationSetTo);
						}
					}
				}
			}
			//If required , then free resources for this dependency
			if(m_bClearConnectedNodes)
			{
				FreeResources();
			}
		}
		/// <summary>
		/// Free stored resources. Used for clearing up memory
		/// </summary>
		public void FreeResources()
		{
			if(m_oFreeNodes!=null) 
				m_oFreeNodes.Clear();
			if(m_oConnectedNodes!=null)			
				m_oConnectedNodes.Clear();
			if(m_oPropertyNames!=null)
			{
				m_oHelperClass.DisposeAllPropertyRelatedObjects(m_oPropertyNames);
				m_oPropertyNames.Clear();
			}
			if(m_oMustBeEqualTo!=null)
			{
				m_oHelperClass.DisposeAllPropertyRelatedObjects(m_oMustBeEqualTo);
				m_oMustBeEqualTo.Clear();
			}
			if(m_oOnDeletionSetTo!=null)
			{
				m_oHelperClass.DisposeAllPropertyRelatedObjects(m_oOnDeletionSetTo);
				m_oOnDeletionSetTo.Clear();
			}
			if(m_oOnUpdationSetTo!=null)
			{
				m_oHelperClass.DisposeAllPropertyRelatedObjects(m_oOnUpdationSetTo);
				m_oOnUpdationSetTo.Clear();
			}
			if(m_oPropertyNamesToBeLeftOut!=null)
			{
				m_oPropertyNamesToBeLeftOut.Clear();
			}
			m_oFreeNodes					=null;
			m_oPropertyNames				=null;
			m_oMustBeEqualTo				=null;
			m_oOnDeletionSetTo				=null;
			m_oOnUpdationSetTo				=null;
			m_oConnectedNodes				=null;
			m_oPropertyNamesToBeLeftOut		=null;
		}
		/// <summary>
		/// Fill up information of the property array list from the ConnectedWith
		/// check
		/// </summary>
		protected virtual void FillUpPropertyValues(string[] oPropertyValueDetails,ArrayList oOldProperties)
		{
			int i = 0;
			CBasicHelperClass oHClass = new CBasicHelperClass();
			if(m_oPropertyNames == null)
			{
				m_oPropertyNames = new ArrayList();
			}
			m_oPropertyNames.Clear();

			if(m_oMustBeEqualTo == null)
			{
				m_oMustBeEqualTo = new ArrayList();
			}
			m_oMustBeEqualTo.Clear();

			if(m_oOnDeletionSetTo == null)
			{
				m_oOnDeletionSetTo = new ArrayList();
			}
			m_oOnDeletionSetTo.Clear();

			if(m_oOnUpdationSetTo == null)
			{
				m_oOnUpdationSetTo = new ArrayList();
			}
			m_oOnUpdationSetTo.Clear();

			for (i=0;i<oPropertyValueDetails.Length;i++)
			{
				string sOldPropertyValue = "";
				string sPropertyKeyWord = "";
				ArrayList oDetailsArrayList = new ArrayList();
				oDetailsArrayList.Clear();

				// 
				// bring back the array list that contains all the related properties
				// 
				oHClass.GetFormatValueForCompare(oPropertyValueDetails[i],ref sPropertyKeyWord,ref sOldPropertyValue,m_oNodeInQuestion,':',':',m_oEnv,oDetailsArrayList);
				// 
				// 1st part into sender node property name
				// 
				CPropertyRelated oToCheck = (CPropertyRelated)oDetailsArrayList[0];
				// 
				// Add it to the property names
				// 
				m_oPropertyNames.Add(oToCheck);
				// 
				// 2nd part - must be equal to 
				// 
				oToCheck = (CPropertyRelated)oDetailsArrayList[1];
				CPropertyRelated oSecondCheckPropertyRelated = new CPropertyRelated(oToCheck);
				//Handle Standard Alarms, in which case the collection's ConnectedWith property may be "StandardAlarm1;StandardAlarm2;StandardAlarm3,
				//but which each slave has the same value for StandardAlarm.  In the scenario where the collection is completely deleted, we end up
				//with no StandardAlarm values, so we must gain a token for the current property and use this to search for assigned nodes in associated collections.
				if(!oSecondCheckPropertyRelated.ParentReferencesSpecified && oSecondCheckPropertyRelated.PropertyType == PropertyModifiers.Assign && oOldProperties != null)
				{
					// oOldProperties must contain the property at the position GetPropertyPosition
					// returns, or the cast or the index fails.
					sOldPropertyValue = (string)oOldProperties[m_oNodeInQuestion.GetPropertyPosition(oSecondCheckPropertyRelated.ActualValue)];
					sOldPropertyValue = m_oHelperClass.GetSaveValue(oSecondCheckPropertyRelated.ActualValue,m_oNodeInQuestion,sOldPropertyValue);	
					oSecondCheckPropertyRelated.ConvertedValue = sOldPropertyValue;
				}
				m_oMustBeEqualTo.Add(oSecondCheckPropertyRelated);
				
				//If on updation to-value(assign node property)
				if(oToCheck.PropertyType == PropertyModifiers.Assign)
				{
					m_oOnUpdationSetTo.Add(oToCheck);
				}
				else
				{
					m_oOnUpdationSetTo.Add(null);
				}

				//
				// 3rd part - to be set to value
				// 
				if(oDetailsArrayList.Count>2)
				{
					oToCheck = (CPropertyRelated)oDetailsArrayList[2];
					m_oOnDeletionSetTo.Add(oToCheck);
				}
				else
				{
					m_oOnDeletionSetTo.Add(null);
				}
			}
			m_oPropertyNames.TrimToSize();
			m_oMustBeEqualTo.TrimToSize();
			m_oOnDeletionSetTo.TrimToSize();
		}
		/// <summary>
		/// Find the nodes with which this node is connected to
		/// </summary>
		/// <param name="oBelow">Below which the connected nodes are to be searched</param>
		/// <param name="bNodeType">Logical(TRUE) or Physical(FALSE)</param>
		/// <param name="sModifier">Same Value or Property </param> 
		protected CTreeNode FindConnectedNode(CTreeNode oBelow,bool bNodeType,string sModifier)
		{
			int i=0;
			CTreeNode oParentNode = null;
			// sOption is the relationship part split on ':' and is passed unchanged to
			// SearchForNode.
			string[] sOption = sModifier.Split(new char[]{':'});
			string[] sPropertyListToCheck = new string[m_oPropertyNames.Count];
			string[] sPropertyValueToCheck = new string[m_oMustBeEqualTo.Count];
			if(m_oConnectedNodes  == null)
			{	
				m_oConnectedNodes = new ArrayList();
			}
			m_oConnectedNodes.Clear();
			//
			//if for all properties specified, to be checked while searching
			//
			for(i=0;i<m_oPropertyNames.Count;i++)
			{
				//Check whether parentkeyword specified
				if(((CPropertyRelated)m_oPropertyNames[i]).ParentReferencesSpecified)
				{
					// Parent-referenced terms are searched as ParentKeyWord + "." + name, so the
					// match is made against the parent's property.
					sPropertyListToCheck[i] = DefaultProperties.ParentKeyWord + ".";
				}
				else
				{
					sPropertyListToCheck[i] = "";
				}
				sPropertyListToCheck[i] = sPropertyListToCheck[i] +((CPropertyRelated)m_oPropertyNames[i]).ActualValue;
				sPropertyValueToCheck[i] = ((CPropertyRelated)m_oMustBeEqualTo[i]).ConvertedValue;
			}
			// 
			// search for nodes that complies to this criteria
			// 
			oParentNode = m_oHelperClass.SearchForNode(m_bSingle,false,bNodeType,sOption,m_oConnectedNodes,oBelow,sPropertyListToCheck,sPropertyValueToCheck);
			// 
			// Done with searching all the connected nodes, if m_bFindFreeNodes is true then proceed
			// with searching for free nodes also.
			// 
			if(m_bFindOutFreeNodes)
			{
				int k=0;
				int j = 0;
				ArrayList oTempPropertyNames = new ArrayList();
				ArrayList oTempMustBeEqualTo = new ArrayList();
				oTempPropertyNames.Clear();
				oTempMustBeEqualTo.Clear();
				// 
				// Make deep copies of "oTempPropertyNames" & "oTempMustBeEqualTo" so that we dont
				// modify "m_oPropertyNames" & "m_oMustBeEqualTo" respectively
				// 
				m_oHelperClass.DuplicateAllPropertyRelatedObjects(m_oPropertyNames,oTempPropertyNames);
				// The free-node search matches on the deletion values, that is, on what an
				// unlinked node would hold. It is seeded from m_oOnDeletionSetTo, not from
				// m_oMustBeEqualTo.
				m_oHelperClass.DuplicateAllPropertyRelatedObjects(m_oOnDeletionSetTo,oTempMustBeEqualTo);
				for(i = 0;i < m_oPropertyNamesToBeLeftOut.Count;i++)
				{
					j = -1;
					for(k = 0;k < oTempPropertyNames.Count;k++)
					{
						if(((CPropertyRelated)oTempPropertyNames[k]).ActualValue == m_oPropertyNamesToBeLeftOut[i].ToString())
						{
							j = k;
							break;
						}
					}
					// Both temporary lists are trimmed at the same index, so they stay aligned. A
					// name that is not found is skipped.
					if((j >= 0) && (j < oTempPropertyNames.Count))
					{
						oTempMustBeEqualTo.RemoveAt(j);
						oTempPropertyNames.RemoveAt(j);
					}
				}
				// 
				// Unspecified property conditions take "Must be equal to" property values from
				// "oTempPropertyNames[i]" for that "i" property, if not found then from 
				// "m_oMustBeEqualTo[i]".
				// 
				for(i = 0;i < oTempPropertyNames.Count;i++)
				{
					// 
					// If "OnDeletion" property relation is not specified, we have assumed it as 
					// "Unspecified", so that its "Must be equal to" property values would be
					// considered from the "oTempPropertyNames" vairable
					// 
					if(oTempMustBeEqualTo[i] == null)
					{
						oTempMustBeEqualTo[i] = new CPropertyRelated();
					}
					if(((CPropertyRelated)oTempMustBeEqualTo[i]).ConvertedValue == General.PropertyNotFound)
					{
						// 
						// If the condition is given as "unspecified", then find out the value from 
						// the "m_oMustBeEqualTo" and store it into "oTempMustBeEqualTo" by type casting.
						// 
						((CPropertyRelated)oTempMustBeEqualTo[i]).ConvertedValue = ((CPropertyRelated)m_oMustBeEqualTo[i]).ConvertedValue;
					}
				}
				// 
				// Look for free nodes that don't have these parameters matching.
				// 
				if(m_oFreeNodes == null)
				{
					m_oFreeNodes = new ArrayList();
				}
				m_oFreeNodes.Clear();
				string[] sTempPropertyNames = new string[oTempPropertyNames.Count];
				string[] sTempMustBeEqualTo = new string[oTempMustBeEqualTo.Count];
				//Just in case  the oTempProperty names is bigger than MustBeEqualTo
				//though it has the same size as m_oPropertyNames
				for(i = 0;i<oTempPropertyNames.Count;i++)
				{
					sTempPropertyNames[i] = ((CPropertyRelated)oTempPropertyNames[i]).ActualValue;
					sTempMustBeEqualTo[i] = ((CPropertyRelated)oTempMustBeEqualTo[i]).ConvertedValue;
					// A name that still has no value falls back to the connected-search value at
					// the same index.
					if((sTempPropertyNames[i] != null) && (sTempMustBeEqualTo[i] == null))
					{
						sTempMustBeEqualTo[i] = sPropertyValueToCheck[i];
					}
				}
				m_oHelperClass.SearchForNode(m_bSingle,false,bNodeType,sOption,m_oFreeNodes,oBelow,
												sTempPropertyNames,sTempMustBeEqualTo);
				if(m_oFreeNodes!=null)
					m_oFreeNodes.TrimToSize();
				// The temporary copies are disposed here. m_oFreeNodes keeps only the nodes that
				// were found.
				m_oHelperClass.DisposeAllPropertyRelatedObjects(oTempPropertyNames);
				m_oHelperClass.DisposeAllPropertyRelatedObjects(oTempMustBeEqualTo);
			}
			m_oConnectedNodes.TrimToSize();
			return oParentNode;
		}
		/// <summary>
		/// OnPropertyUpdation for SingleLogicalClass ConnectedWith dependency
		/// it fill's up properties of the connected node
		/// </summary>
		/// <param name="oCurrentNode"></param>
		/// <param name="oCurrentTreeNode"></param>
		/// <returns></returns>
		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode,TreeNode oCurrentTreeNode,ArrayList oOldProperties)
		{
			bool bUpdationPossible = false;
			if(!StatusGroupDependency.IsReadOnlyStatusGroup(oCurrentNode))
			{
				int i= 0;
				string sTemp = null;
				string[] sArrTemp = null;
				bool blnOldClearData = false;
				// Runs only when old properties were supplied. Without them the update is left to
				// the base class.
				if((m_bSkipDependency == false) && (oOldProperties!=null))
				{
					// 
					// Foremost thinking, that FillUpProperties requires the connected nodes to be stored for its
					// calling. So I will make data I/O to true and after all is done do a clear.
					// 
					blnOldClearData = m_bClearConnectedNodes;
					m_bClearConnectedNodes = false;
					//oOldProperties will be non-null in cases of undo and other places.
					m_oNodeInQuestion = oCurrentNode;
					StartProcessing(oOldProperties,false,true);
					m_oNodeInQuestion = null;
					// 
					// Below we dont want the ConnectedWith results to apply on properties of connected
					// nodes if "OnSuccessOfConnectedWithDisconnect" property is present. Currently, 
					// the dependency manager goes on to check for it , only after the dependencies
					// are done, so I will have to suppress it.
					// Note that this is an exceptional way of doing things, only because we have
					// super-ceeded the priviliges of DependencyManager(by thsi being a dependency)
					//
					if((m_oConnectedNodes != null) && (m_oConnectedNodes.Count != 0))
					{
						oCurrentNode.m_oDefaultNode.ClearSurpressedProperties();
						sTemp = oCurrentNode.m_oDefaultNode.GetProperty(OnConnectedDisable);
						sArrTemp = sTemp.Split(new char[]{';'});
						
						for(i = 0;i < sArrTemp.Length;i++)
						{
							sTemp = m_oHelperClass.SafeTrim(sArrTemp[i]);
							oCurrentNode.m_oDefaultNode.SupressExecution(sTemp);
						}
					}

					if(blnOldClearData)
					{
						FreeResources();
					}
					m_bClearConnectedNodes = blnOldClearData;
					bUpdationPossible = true;
				}
				// 
				// Now call the parent classes version to update RemoveRelayContack, along with any
				// other things that have been added to it
				// 
				bUpdationPossible |= base.OnUpdateOfProperties(oCurrentNode,oCurrentTreeNode,oOldProperties);
				// Suppression is cleared after the base call, so it never lasts past this update.
				oCurrentNode.m_oDefaultNode.ClearSurpressedProperties();
			}
			return bUpdationPossible;
		}
		/// <summary>
		/// The main onDeletion module that views all connected nodes and sets their property
		/// </summary>
		/// <param name="oNodeToBeDeleted">The node for which finding the connected nodes</param>
		/// <returns></returns>
		public override bool OnDeletion(CTreeNode oNodeToBeDeleted,TreeNode oTreeNodeToBeDeleted)
		{
			// The base deletion logic runs first, and the result is always true, so this
			// dependency never blocks a deletion.
			base.OnDeletion(oNodeToBeDeleted,oTreeNodeToBeDeleted);
			if(m_bSkipDeletionDependency == false)
			{
				m_oNodeInQuestion = oNodeToBeDeleted;
				// The node's current properties drive the deletion. Depending on the flag,
				// connected nodes are either reset to their deletion values or deleted.
				StartProcessing(oNodeToBeDeleted.GetProperties(),true,true);
				m_oNodeInQuestion = null;
			}
			return true;
		}
		/// <summary>
		/// This method informs how many of the nodes can be added below the specified tree node. Below a read-only
		/// status group nothing can be added, and a rule node cannot be added when a rule node of another kind is
		/// already present or about to be added.
		/// </summary>
		/// <param name="oBelow">Node below which additional nodes are to be added</param>
		/// <param name="oNodeToAdd">Node to be added</param>
		/// <param name="oAllNodesOfTheSameType">Array list of all nodes of the type of the node to be added(available before actual availability starts)</param>
		/// <param name="oAllNodesOfTheSameName">Array list of names of all nodes of the same name, to be considered along with the 
		/// oAllNodesOfTheSameType(available before actual availability starts)</param>
		/// <param name="oAlreadyAddedNodes">ArrayList of all nodes that are not there physically but are in a list of nodes that are to 
		/// be added after a series of checks,so that further availability check depending on their availability is not generated wrong
		/// if m_oAlreadyAdded is specified as null, the function uses the global meaning and does not trust the additional arraylist</param>
		/// <returns>Zero if no node can be added, in all other cases int.MinValue.
		/// </returns>
		public override int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			if(StatusGroupDependency.IsReadOnlyStatusGroup(oBelow))
			{
				return 0;
			}

			// Only one kind of rule node is allowed. A pending or existing rule whose name is
			// different blocks the addition. Zero means none can be added, and int.MinValue means
			// no limit from here.
			if(oNodeToAdd.IsType(CMagicPanelNodeNames.AllRules))
			{
				if (oAlreadyAddedNodes != null)
				{
					foreach (object oOld in oAlreadyAddedNodes)
					{
						CDefaultNode oDefaultNode = null;
						if(oOld is string)
						{
							try
							{
								// A pending entry may be a node name looked up in the default-node
								// table. A failed lookup is ignored.
								oDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[oOld.ToString()];
							}
							catch{}
						}
						else if(oOld is CDefaultNode)
						{
							oDefaultNode = (CDefaultNode)oOld;
						}
						if(oDefaultNode != null)
						{
							if(oDefaultNode.IsType(CMagicPanelNodeNames.AllRules) && oNodeToAdd.m_sNodeName != oOld.ToString())
							{
								return 0;
							}
						}
					}
				}

				ArrayList alAllRules = new ArrayList();
				m_oHelperClass.GetAllOfSpecificType(alAllRules, oBelow, CMagicPanelNodeNames.AllRules, false);
				foreach(CTreeNode oRule in alAllRules)
				{
					if(oNodeToAdd.m_sNodeName != oRule.GetNodeName())
						return 0;				
				}
			}
			return int.MinValue;
		}

		/// <summary>
		/// Method improves the names of Physical logical Zone, Input With Rules, Output With Rules
		/// </summary>
		public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
		{
			//It means that it is one of the four nodes and that among the four nodes it is a nodedisplayname containing node
			if(oCurrentNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLogicalNodesWithRules) 
			|| oCurrentNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLogicalNodesWithOptionalRules))
			{
				//We will now get the label only if the node itself does not have such a Label.
				//its essential, because, the node is initialized first before the1 Set connected node functions.
				//this1 named dependency will thus get wrong values.
				if(oCurrentNode.GetPropertyValue(m_sLabel) == General.PropertyNotFound)
				{
					string sLabel = null;
					ArrayList oArrForAssignedNodes1		= new ArrayList();
					// 
					// Get the assigned node connected to it
					// 
					GetAssignedNodes(oArrForAssignedNodes1, oCurrentNode);
					// 
					// If any connected nodes found
					// 
					if(oArrForAssignedNodes1.Count != 0)
					{
						CTreeNode oTemp1 = (CTreeNode)oArrForAssignedNodes1[0];
						if(oTemp1 != null)
						{
							// 
							// Get the associated label property
							// 
							sLabel = oTemp1.GetPropertyValue(m_sLabel);
							// An assigned node without a label property gives no label.
							if(sLabel != "" && sLabel != General.PropertyNotFound)
							{
								// 
								// If a label has been found off
								// update the node accordingly
								// 
								string sSiNumber = oCurrentNode.GetPropertyValue(m_sSiNumber);
								string sSubNumber =  oCurrentNode.GetPropertyValue(m_sSubNumber);
								string sDisplayCaption;
								if(sSiNumber != General.PropertyNotFound)
								{
									if(sSubNumber != General.PropertyNotFound)
									{
										sDisplayCaption = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName + " - " + 
														sSiNumber + " - " + sSubNumber + " - " + sLabel;
									}
									else
									{
										sDisplayCaption = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName + " - " + 
														sSiNumber + " - " + sLabel;
									}
								}
								else
								{
									sDisplayCaption = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName + " - " + sLabel;
								}
								oCurrentNode.m_sDialogCaption = sDisplayCaption;
								// The base class rebuilds m_sDisplayName, so the label is appended
								// afterwards and the tree text is set again. For example, a name
								// of "Zone 1" with label "Hall" becomes "Zone 1 - Hall".
								bool rc = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
                                oCurrentNode.m_sDisplayName = oCurrentNode.m_sDisplayName + " - " + sLabel;
								if(oCurrentNode.LinkedTreeNode!=null)
                                    oCurrentNode.LinkedTreeNode.Text = oCurrentNode.m_sDisplayName;
                                return rc;
							}
						}
					}
				}
			}
			return base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
		}
	}
}
