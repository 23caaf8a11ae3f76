using System;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using System.Windows.Forms;
using System.Collections;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CLSNDependency : CGenericPanelModulesDependency
	{
		protected string Loop
        {
            get	
            {
                string[] sTemp = m_oEnv.GetResource(91006).Split(';');  // enum values are saved and separated by ';'
                return sTemp[1].Split(',')[0];  // Save name is the first entry
            }
        }

        protected string T_Tap
        {
            get
            {
                string[] sTemp = m_oEnv.GetResource(91085).Split(';');  // enum values are saved and separated by ';'
                return sTemp[1].Split(',')[2];  // Save name is the third entry
            }
        }
		protected BRATEZA.PanelConfig.Common.CDeletion m_oDeletion;
		public BRATEZA.PanelConfig.Common.CDeletion Deletion
		{
			get	
			{
				if (m_oDeletion == null) m_oDeletion = (BRATEZA.PanelConfig.Common.CDeletion )m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
				return m_oDeletion;
			}
		}
		public int MaxManualDetectorsForGB
		{
			get { return 20; }
		}

        private ArrayList m_lstModules = new ArrayList();
        private ArrayList m_lstLSNmodule = new ArrayList();
		
		#region Class Variables
		private ArrayList	m_oAllNodes;		//To find all the sensors below the panel or cluster.
		//_2_ Generate Communincal Address of N/W Cable plugin
		CComAdrRelated		m_oComAdrRelated;   //To generate the communication address.

		string				m_sTopologyPropertyName; //To fetch "Topoology" property of panel node
		string				m_sLoopPropertyName;	// To get the "loop" property while doing save
		CExtendedHelperClass m_oHelperClass;		// To fetch the required nodes.
		string				m_sActualCurrentConsumption;// preserve original value here.
		string				m_sActualShortCircuit;		// preserve original value here.
		#endregion                        
		#region Constructor

		public CLSNDependency(BRATEZA.PanelConfig.Common.CEnvironmentClass Env) : base(Env)
		{
			m_oAllNodes					= new ArrayList(1);
			m_oComAdrRelated			= null;
			m_sTopologyPropertyName		= m_oEnv.GetResource(20045);
			m_sLoopPropertyName			= m_oEnv.GetResource(20016);
			m_oHelperClass				= new BRATEZA.PanelConfig.Common.CExtendedHelperClass();
			m_sActualCurrentConsumption = null;
			m_sActualShortCircuit		= null;

		}
		#endregion
		#region Save and update the properties for Loop and Topology violation.
		/// <Function>
		///		OnSave
		/// </Function>
		/// <Parsed CommandParameter>
		///		oCurrentNode:		The node that is being save
		///		oCurrentTreeNode:	The tree node corresponding to the node above
		/// </Parsed CommandParameter>
		/// <Return Value>
		///		Success of Failure
		///	</Return Value>

		public override bool OnSave(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			//This , below parts is done to avoid data loss are caused in operations that change
			//The extended properties specific to the Magic Panel.
			//Store the original values first.
			
			// Store the original value here.
			m_sActualCurrentConsumption = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20082));
			m_sActualShortCircuit		= oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20084));
			double a = 0;
			double b = 0;
			
			// Perform the required transformation
			try
			{
			// Rounds up before saving, so a current of 12.1 is written as 13. The unrounded text
			// is kept in the field above and written back by OnAfterSave, so the node shows its
			// exact value again once the save is done.
			a = System.Math.Ceiling(double.Parse(m_sActualCurrentConsumption, BRATEZA.PanelConfig.Common.CultureRelated.PanelViewCultures.DefaultCulture));
			}
			catch (Exception )
			{
				// Try to save in the default format
				a = CBasicHelperClass.ConvertToInt(m_sActualCurrentConsumption);
			}
			try
			{
			b = Math.Ceiling(double.Parse(m_sActualShortCircuit, BRATEZA.PanelConfig.Common.CultureRelated.PanelViewCultures.DefaultCulture));
			}
			catch (Exception )
			{
				// Try to save in the default format
				b = CBasicHelperClass.ConvertToInt(m_sActualShortCircuit);
			}

			oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20082), a.ToString() );
			oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20084), b.ToString() );	

			return true;
		}

        /// <Function>
        ///		OnAfterSave
        /// </Function>
        /// <Parsed CommandParameter>
        ///		oCurrentNode:		The node that is being save
        ///		oCurrentTreeNode:	The tree node corresponding to the node above
        /// </Parsed CommandParameter>
        /// <Return Value>
        ///		Success of Failure
        ///	</Return Value>
		public override bool OnAfterSave(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			//After save set the original value
			oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20082), m_sActualCurrentConsumption);
			oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20084), m_sActualShortCircuit);
			return true;
		}
        #endregion
		#region General Functions
		public CTreeNode GetRedundantModule(CTreeNode oMasterModule)
		{
			string sRedundantModuleSaveName = m_oEnv.GetResource(20081);
			int iRedundantModule			= CBasicHelperClass.ConvertToInt(oMasterModule.GetPropertyValue (sRedundantModuleSaveName));
			return GetRedundantModule(oMasterModule,  iRedundantModule);
		}
		public CTreeNode GetRedundantModule(CTreeNode oMasterModule,int iRedundantModule)
		{
			int						i				= 0;
			CTreeNode				oPanel			= oMasterModule.m_oParent;
			CTreeNode				oRedundantModule= null;
			string					sSlotNo			= m_oEnv.GetResource(20008);
			int						iCurSlotNum		= CBasicHelperClass.ConvertToInt(oMasterModule.GetPropertyValue(sSlotNo));
			
			// A backup module must sit in a higher slot than its main module, so only nodes after
			// the main module are searched. A value of 0 on either side means there is no pairing,
			// and the result is null.
			if ( iRedundantModule != 0 && iCurSlotNum != 0 && iRedundantModule > iCurSlotNum)
			{
				i = oMasterModule.m_iIndex + 1;
				for(;i < oPanel.m_iNoOfSubNodes; i ++)
				{
					if( oPanel.GetNode(i).IsEqualTo(sSlotNo, iRedundantModule.ToString(), true) )
					{
						oRedundantModule = oPanel.GetNode(i);
						break;
					}
				}
			}
			return oRedundantModule;
		}

		public CTreeNode GetMasterModule(CTreeNode oRedundantModule)
		{
			int						i					= 0;
			CTreeNode				oPanel				= oRedundantModule.m_oParent;
			CTreeNode				oMasterModule		= null;
			string					sRedundantModuleKey = m_oEnv.GetResource(20081);
			string					sSlotNo				= m_oEnv.GetResource(20008);
		
			int iRedundantModuleNum						= CBasicHelperClass.ConvertToInt( oRedundantModule.GetPropertyValue (sRedundantModuleKey) );
			int iCurSlotNum								= CBasicHelperClass.ConvertToInt( oRedundantModule.GetPropertyValue ( sSlotNo) );
			
			// Mirror of GetRedundantModule. A backup module points to a lower slot, and the
			// candidate must point back to this slot. The search covers only earlier nodes, so the
			// pairing is recognised only when the main module comes first in the panel.
			if ( iRedundantModuleNum != 0 && iCurSlotNum != 0 && iRedundantModuleNum < iCurSlotNum)
			{
				i = 0;
				for(;i < oRedundantModule.m_iIndex; i ++)
				{
					if( oPanel.GetNode(i).IsEqualTo(sSlotNo, iRedundantModuleNum.ToString(), true) 
						&& 
						oPanel.GetNode(i).IsEqualTo(sRedundantModuleKey, iCurSlotNum.ToString(), true) )
					{
						oMasterModule = oPanel.GetNode(i);
						break;
					}
				}
			}
			return oMasterModule;
		}
		
		/// <summary>
		/// A module counts as a backup only when a matching main module is found before it. A
		/// module that merely holds a lower slot number with no partner is not treated as one.
		/// </summary>
		public bool IsRedundantModule(CTreeNode oTreeNodeObject)
		{
			return (  GetMasterModule(oTreeNodeObject) != null ? true : false);
		}

		#endregion
        #region Available number of LSN modules allowed.
        /// <Function>
        ///		GetAvailable
        /// </Function>
        /// <Parsed CommandParameter>
        ///		oBelow:                 Node above which a new node of type oNodeToAdd is requested to be
        ///                             added
        ///		oNodeToAdd :            This is the node that the consumer wants to add to oBelow
        ///		oAllNodesOfTheSameType: Some consumers of this interface want to supply a set of nodes
        ///                             of the same type as oNodeToAdd. They are supposed to get
        ///                             populated only when a nodes are listed as dependencies as
        ///                             collections The order in which these nodes are supposed to be
        ///                             added are defined in DefaultXMLFile.xmlor PanelConfig.config
        ///		oAllNodesOfTheSameName: Some consumers of this interface want to supply a set of nodes
        ///                             of the same name as oNodeToAdd. They are supposed to get
        ///                             populated only when a node need more than one instance of the
        ///                             same type and name in one single action.
        ///		oAlreadyAddedNodes :    Some consumers of this interface implement functionality that
        ///                             define the sequence or order in which a set of nodes should be
        ///                             added. They implement funcitonality to return how many nodes of
        ///                             a specific hierarchy are missing winch forms the consumers queue
        ///                             that reflects wat needs to be added and in which order
        /// </Parsed CommandParameter>
        /// <Return Value>
        ///		An integer indicating the number of nodes that can be added and in which positions  if that
        ///     information is known to the callee
        ///	</Return Value>
		public override int GetAvailable(CTreeNode oBelow,
			CDefaultNode oNodeToAdd , 
			ArrayList oAllNodesOfTheSameType , 
			ArrayList oAllNodesOfTheSameName , 
			ArrayList oAlreadyAddedNodes)
		{
			if(oBelow.GetValueOfKey("READONLY") != null)			
				return 0;

			// At most two loop buses fit under one module. The count goes down for buses already
			// present, for buses queued in oAlreadyAddedNodes, and by one more when the topology
			// is a loop. The result can be negative when more buses exist than are allowed.
			int				iAvailable = 2;	// Max Nos of Lsn bus (TOS)
			string			sNodeType;
			int				i,iTotalAdded = 0;

			#region Calculate the available LSN module space.
			// A backup module mirrors its main module, so nothing may be added under it.
			if( GetMasterModule(oBelow) != null )
			{
				iAvailable = 0;  //For a redundant module, nothing can be added
			}
			else if ( oNodeToAdd.m_sNodeName == CMagicPanelNodeNames.LsnBus )
			{
				m_oAllNodes.Clear();		//Free the older set of nodes
				m_oHelperClass.GetAllOfSpecificName(m_oAllNodes , oBelow , CMagicPanelNodeNames.LsnBus, false);
				iTotalAdded	= m_oAllNodes.Count;
				iAvailable -= iTotalAdded;
				
				#region consider the already Added nodes(if any)
				if(oAlreadyAddedNodes != null)
				{
					for( i = 0 ; i < oAlreadyAddedNodes.Count ; ++i )
					{
						sNodeType = oAlreadyAddedNodes[i].ToString();
						if( sNodeType == oNodeToAdd.m_sNodeName )
							iAvailable --;
					}							
				}
				#endregion
				#region Check if ClusterRing topology exits.
				if (iAvailable > 0)
				{
					// Add max allowed cluster node, if the system has cluster ring
					// topology.
					string sTopology = m_oSpecificHelperClass.GetSaveValue (m_sTopologyPropertyName, oBelow );

					if ( sTopology == COtherEnums.TOPOT_LOOP )
						iAvailable --;
				}
				m_oAllNodes.Clear();		//Free the older set of nodes
				#endregion
			}
			else
				// General or common function.
				iAvailable = base.GetAvailable( oBelow, oNodeToAdd, oAllNodesOfTheSameType , 
					oAllNodesOfTheSameName , oAlreadyAddedNodes);
			#endregion
			return iAvailable;
			
		}

        #endregion
        #region Overriding of Deletion Action
		/// <Function>
		///		OnDeletion
		/// </Function>
		/// <Parsed CommandParameter>
		///		oNodeToBeDeleted:		The node that is being deleted
		///		oTreeNodeToBeDeleted:	The tree node corresponding to the node above
		/// </Parsed CommandParameter>
		/// <Return Value>
		///		Success of Failure
		///	</Return Value>
		public override bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
			string	sRedundantModuleSaveName = m_oEnv.GetResource(20081);
			CTreeNode oRedundantModule = null;

			// The base deletion runs first. The flag that follows stops the communication-address
			// dependency from recalculating for each deleted node; OnAfterDeletion recalculates
			// once for the whole parent instead.
			bool bReturn = base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
			// I try to avpoid the comunication address update that has been done by core dependancy.
			// I do it later since it really make no sence to do it while deleting the node 
			// The comunication address will be updated when all deletion is done.
			m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency,GeneralEnums.DoNotExecuteComAdrDependency);
			#region Handle the redundant module, check if this is a redundant module
			// Deleting a main module also force-deletes its backup. Deleting a backup only clears
			// the backup-slot setting on its main module, so the main module stays and stops
			// pointing at a slot that is gone.
			oRedundantModule = GetMasterModule(oNodeToBeDeleted);
			if( oRedundantModule == null)
			{
				oRedundantModule = GetRedundantModule(oNodeToBeDeleted);
				if( oRedundantModule != null)
					Deletion.ForcedDeleteNode(oRedundantModule,oRedundantModule.LinkedTreeNode);
			}
			else
			{
				// This is a redundant module you are deleting... No need to do some more checking.
				oRedundantModule.SetPropertyValue(sRedundantModuleSaveName ,"0");
				oRedundantModule = null;
			}
			#endregion
			return bReturn;
		}

        /// <Function>
        ///		OnAfterDeletion
        /// </Function>
        /// <Parsed CommandParameter>
        ///		oParentCTreeNode:   parent node of the node being deleted. deletion has already happened
        /// </Parsed CommandParameter>
        /// <Return Value>
        ///		Success of Failure
        ///	</Return Value>
		public override bool OnAfterDeletion(CTreeNode oParentCTreeNode) 
		{
			CTreeNode oModuleToAdjust		= null;
			int iLoop						= 0;
			int iNextAllowCnt				= 1;
			//_4_ Make sure Loop property is always sequential after deletion of node.


			base.OnAfterDeletion(oParentCTreeNode);

			if ( m_oDependencyManager == null )
			m_oDependencyManager = (CDependencyManager) m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);

			//Get the panel node.
			CTreeNode oUpper = m_oHelperClass.SetSelectedTreeNode(oParentCTreeNode, CMagicPanelNodeNames.Lsn300Module, true);
			if(oUpper == null)
			{
				oUpper = m_oHelperClass.SetSelectedTreeNode(oParentCTreeNode , CMagicPanelNodeNames.Lsn1500Module , true);
			}
			if( m_oComAdrRelated == null )	m_oComAdrRelated = CComAdrRelated.GetInstance();
			m_oComAdrRelated.UpdateCommunicationAddress(oUpper , null , m_oEnv);

			m_oAllNodes.Clear();

			#region Search for all the panel node or cluster Node.
			// Go in Loop for Clusters and Check of the LSN Bus Nodes.
			for(iLoop = 0;iLoop < oUpper.m_iNoOfSubNodes; iLoop ++)
			{
				oModuleToAdjust = oUpper.GetNode(iLoop);
				{
					#region If we get the cluster repeat the operation for the subset.Update the series of loop
					if (oModuleToAdjust != null && oModuleToAdjust.GetNodeName() == CMagicPanelNodeNames.LsnBus)
					{
						//_4_ Adjust the Loop Property.
						oModuleToAdjust.SetPropertyValue(m_sLoopPropertyName, iNextAllowCnt.ToString());
						if ( oModuleToAdjust.LinkedTreeNode != null )
							m_oDependencyManager.UpdateDisplayNameOfNode(oModuleToAdjust, oModuleToAdjust.LinkedTreeNode);
						iNextAllowCnt ++;
					}
					#endregion
				}
			}
			#endregion
			return true;
		}

		/// <Function>
		///		OnUpdateOfProperties
		/// </Function>
		/// <Parsed CommandParameter>
		///		oCurrentNode:		The node that is being edited
		///		oCurrentTreeNode:	The tree node corresponding to the node above
		///		oOldProperties:		The values of the node's properties before edit
		/// </Parsed CommandParameter>
		/// <Return Value>
		///		Success of Failure
		///	</Return Value>
		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			int							i;
			// To check for the change of the communication address.
			bool						bReturn = false;
			string						sVal = null;
			int							iRedundantModuleProp, iCommonModuleProp;	// Cache Property num
			CTreeNode					oRedundantModule, oCommonModule;
			string						sRedundantModuleSaveName;
			CCurrentChecker				oCurrentChkr		= new CCurrentChecker(m_oEnv);
			CCurrentChecker.SkipLSNModuleChecking			= false;

            bReturn = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);

			iCommonModuleProp		= oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20080)); //Module
			iRedundantModuleProp	= oCurrentNode.GetPropertyPosition(m_oEnv.GetResource(20081)); //Red Module
			
			oRedundantModule = null;
			oCommonModule = null;
			sRedundantModuleSaveName = m_oEnv.GetResource(20008);

			// Leaving the T-tap module setting changes how addresses are assigned, so the
			// communication addresses are recalculated and the method then reports a change.
			sVal = oOldProperties[iCommonModuleProp].ToString();
			if( sVal == T_Tap &&
				sVal != oCurrentNode.GetPropertyValue(iCommonModuleProp ))
			{
				CComAdrRelated	oComAdrDepn = CComAdrRelated.GetInstance();
				oComAdrDepn.UpdateCommunicationAddress(oCurrentNode, null,m_oEnv);
				oComAdrDepn.Dispose();
				bReturn = true;
			}
			
			// Handles a change of the backup-slot setting. oRedundantModule is the partner found
			// at the old slot; oCommonModule is the partner found at the new slot.
			if( oOldProperties[iRedundantModuleProp].ToString() != oCurrentNode.GetPropertyValue(iRedundantModuleProp) )
			{
				//Create one if does not exist..
				oRedundantModule = GetRedundantModule(oCurrentNode, CBasicHelperClass.ConvertToInt (oOldProperties[iRedundantModuleProp].ToString()) 
					);
				oCommonModule	 = GetRedundantModule(oCurrentNode);

				if( oCurrentNode.GetPropertyValue(iRedundantModuleProp) == "0" || 
					oCurrentNode.GetPropertyValue(iRedundantModuleProp) == "" )
				{
					// The Redundant module slot has become 0, delete the one you have created.
					if( oRedundantModule != null )
						Deletion.ForcedDeleteNode(oRedundantModule,oRedundantModule.LinkedTreeNode );
				}
				else
				{
					// Logic Flow is 
					// 1. If the Redundant Module Node already Exist
					//		if:		There is no other exisitng node
					//      Then:	Modfiy this one with that slot nos.
					//		else:	Delete that one and follow the flow for modifying this one.
					// 2. If it does not Exist
					//      1. Create the new one using official routines.
					//		2. if there is another already then copy the values.
					if ( oRedundantModule != null )
					{ 
						// No module occupies the new slot yet, so the old partner is moved there
						// by changing its slot number.
						if ( oCommonModule == null )
						{
							oRedundantModule.SetPropertyValue(sRedundantModuleSaveName, oCurrentNode.GetPropertyValue(iRedundantModuleProp) );
							oCommonModule = oRedundantModule;
						}
						else
						{
							Deletion.ForcedDeleteNode(oRedundantModule, oRedundantModule.LinkedTreeNode);		
						}
					}
					else
						if ( oCommonModule == null )
						{
							int iCount		= 0 ;
							CDefaultNode oDefNode = 
								(CDefaultNode)m_oEnv.m_oDefaultNodesTable[oCurrentNode.GetNodeName()];
							CTreeNode NewModule = new CTreeNode(oDefNode);
							NewModule.m_oParent = oCurrentNode.m_oParent;
							NewModule.SetPropertyValue(sRedundantModuleSaveName , oCurrentNode.GetPropertyValue(iRedundantModuleProp) );
							iCount = Addition.AdjustInsertPosition(iCount,true,oCurrentNode.m_oParent, NewModule , true, 0);
							m_oHelperClass.AddNode(oCurrentNode.m_oParent, NewModule, iCount);
							m_oHelperClass.AddToTree(oCurrentNode.m_oParent.LinkedTreeNode, NewModule , iCount);
							oCommonModule = NewModule;
						}
					// Now Copy all hte values from real module to the redundant module
					for( i = 0 ; i < oCurrentNode.m_oDefaultNode.m_oPropertyNames.Count; i ++)
					{
						if( oCurrentNode.m_oDefaultNode.m_oPropertyNames[i].ToString() != sRedundantModuleSaveName
							&& i != iRedundantModuleProp )
							oCommonModule.SetPropertyValue(i , oCurrentNode.GetPropertyValue(i));
					}
					oCommonModule.SetPropertyValue(iRedundantModuleProp , oCurrentNode.GetPropertyValue(sRedundantModuleSaveName));
					// Update Display Name
					DependencyManager.UpdateDisplayNameOfNode(oCommonModule, oCommonModule.LinkedTreeNode);
				}
			}
			else
			{
				// The backup setting did not change but other properties may have, so they are
				// mirrored to the existing backup.
				if ( oCurrentNode.GetPropertyValue(iRedundantModuleProp) != "0" && 
					oCurrentNode.GetPropertyValue(iRedundantModuleProp) != "" )
				{
					// There must have been a change in some of the properties..
					// Copy the them to the redundant node as well.
					oCommonModule = GetRedundantModule(oCurrentNode);
					if( oCommonModule != null)
					{
						for( i = 0 ; i < oCurrentNode.m_oDefaultNode.m_oPropertyNames.Count; i ++)
						{
							if( oCurrentNode.m_oDefaultNode.m_oPropertyNames[i].ToString() != 
								sRedundantModuleSaveName 
								&& i != iRedundantModuleProp )
								oCommonModule.SetPropertyValue(i , oCurrentNode.GetPropertyValue(i));
						}
						DependencyManager.UpdateDisplayNameOfNode(oCommonModule, oCommonModule.LinkedTreeNode);
					}

				}
			}
			#region Invoke the Max Current Validation when we are on Main Module

			// The current check runs only for main modules, because a backup carries the same
			// values as its main module.
			if (GetMasterModule(oCurrentNode) == null) 
				oCurrentChkr.IsLSNModuleMaxCurrent(oCurrentNode, m_oEnv.GetResource(20082), true );

			#endregion
			return bReturn;
		} 
		#endregion

        #region Validation Functions
		public override bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, 
			ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
		{
			return true;
		}

		public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired,
			CTreeNode oCTreeNodeObject, ArrayList oGroupedNodes, string sNodesGroupedOn, 
			string sGroupType, ArrayList oConsistencyCheckResults, 
			ProgressBar oProgressBar)
		{

			CCurrentChecker				oCurrentChkr		= new CCurrentChecker(m_oEnv);
			string						sCommAddress		= m_oEnv.GetResource(20080);
			string						sTopologySaveName	= m_oEnv.GetResource(20045);
			string						sTapSaveName		= m_oEnv.GetResource(20085);


			CConsistencyCheckResult	oNewCheckResult = new CConsistencyCheckResult(oCTreeNodeObject, this );			
			ArrayList oAllNodes = new ArrayList();
			ArrayList oTempList = new ArrayList();

			if(oCTreeNodeObject != null)
			{
				CTreeNode oUpper = m_oHelperClass.SetSelectedTreeNode(oCTreeNodeObject, CMagicPanelNodeNames.Panel, true);
				
				string sTypeP = m_oHelperClass.GetSaveValue( m_oEnv.GetResource(20004), oUpper);

				oTempList.Clear();
				oAllNodes.Clear();

				// This has to be done only for GB and so not added in XMLFiles.xml
				m_oHelperClass.GetAllOfSpecificType(oAllNodes, oCTreeNodeObject, CMagicPanelNodeNames.AllSensors, true);
				// This has to be done for anything that is unknown element.
				m_oHelperClass.GetAllOfSpecificName(oTempList, oCTreeNodeObject, CMagicPanelNodeNames.UnknownElement, true);

				#region Great Britan Checking
				// Production should not exceed 13, but due to some problems it has been decided to make it
				// 20.
				if (sTypeP == CountrySaveNames.GreatBritain)
				{
					int iManualCount = 0;
					// Counting stops once the limit is exceeded, because only the fact that it was
					// exceeded is needed.
					foreach(object oTreeEle in oAllNodes)
					{
						CTreeNode oTreeNodeObject = (CTreeNode) oTreeEle;
						if( oTreeNodeObject.m_oDefaultNode.IsType(CMagicPanelNodeNames.ManualDetectors))
							iManualCount ++;
						if( iManualCount > MaxManualDetectorsForGB )
							break;
					}
					if(iManualCount > MaxManualDetectorsForGB)
					{
						oNewCheckResult.AddError(
							BRATEZA.PanelConfig.Common.ConsistencyCheck.AutoCorrectionType.Common, 
							BRATEZA.PanelConfig.Common.ConsistencyCheck.Result.ERROR, 
							BRATEZA.PanelConfig.Common.ConsistencyCheck.AutoCorrection.USER_INTERVENTION_REQUIRED_OK ,  // No UI for Sure
							m_oEnv.GetResource(10455) + " ( " + MaxManualDetectorsForGB.ToString() + " )",
							null
							);
					}
				}
				#endregion
				if (oCTreeNodeObject.IsEqualTo (sTopologySaveName, Loop, true ) == true )
				{
					// In loop topology, a module that has sensors must have a T-tap address set.
					// 0, 255 and empty are treated as not set and produce a warning.
					if ( oAllNodes.Count > 0 	&&
						(oCTreeNodeObject.IsEqualTo(sTapSaveName , "0", true)
						||
						oCTreeNodeObject.IsEqualTo(sTapSaveName ,"255" ,true)
						||
						oCTreeNodeObject.IsEqualTo(sTapSaveName , "" , true))
					   )
						oNewCheckResult.AddError(
							BRATEZA.PanelConfig.Common.ConsistencyCheck.AutoCorrectionType.Common, 
							BRATEZA.PanelConfig.Common.ConsistencyCheck.Result.WARN, 
							BRATEZA.PanelConfig.Common.ConsistencyCheck.AutoCorrection.USER_INTERVENTION_REQUIRED_OK ,  
							m_oEnv.GetResource(90267),
							null
							);
				}

				// Now Validate for Unknown element.
				if( oTempList.Count > 0 )
				{
					oNewCheckResult.AddError(
						BRATEZA.PanelConfig.Common.ConsistencyCheck.AutoCorrectionType.Common, 
						BRATEZA.PanelConfig.Common.ConsistencyCheck.Result.WARN, 
						BRATEZA.PanelConfig.Common.ConsistencyCheck.AutoCorrection.USER_INTERVENTION_REQUIRED_OK ,  
						m_oEnv.GetResource(90348),
						null
						);

				}


				

				#region MAx Current and validation.

				// It's a slave LSN module so we check whether the panel current exceeds that specific to it.
				// Its a master module so we check the the total current that the module is taking.
				if(GetMasterModule(oCTreeNodeObject) == null)
				if (oCurrentChkr.IsLSNModuleMaxCurrent(oCTreeNodeObject, m_oEnv.GetResource(20082), false ))
				{
					oNewCheckResult.AddError(
						BRATEZA.PanelConfig.Common.ConsistencyCheck.AutoCorrectionType.Common, 
						BRATEZA.PanelConfig.Common.ConsistencyCheck.Result.WARN, 
						BRATEZA.PanelConfig.Common.ConsistencyCheck.AutoCorrection.USER_INTERVENTION_REQUIRED_OK ,  
						m_oEnv.GetResource(93618),
						null
						);

				}
				#endregion
				oTempList.Clear();
				oAllNodes.Clear();
				oAllNodes = null;
				oTempList = null;
			}
			// Only results that contain errors are added to the shared list, but the result is
			// returned either way.
			if( oConsistencyCheckResults != null && oNewCheckResult.ErrorsDefined == true )
			{
				oConsistencyCheckResults.Add(oNewCheckResult);
				oConsistencyCheckResults.TrimToSize();
			}
			return oNewCheckResult;
		}
		#endregion

		#region GarbageCollection..
		public override void Dispose()
		{
			base.Dispose();
			if( m_oComAdrRelated != null )
			{
				m_oComAdrRelated.Dispose();
				m_oComAdrRelated = null;
			}
			m_oHelperClass = null;
			m_oAllNodes.Clear();
			m_oAllNodes	 = null;
		}
		#endregion
    
        
		public override bool CheckForCorrectValues(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oErrors,
			System.Collections.SortedList oControlPropertyMapping, System.Collections.SortedList oControlList)
		{
			//This function verifies that the nodes is valid

			int currPanelSlot  = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20008)));
			
			//see if the slot considersrd is valid
			string sModSlot					= m_oEnv.GetResource(20081); //Red Module
			bool bReturn					= false;
			bool bError						= false;

			bReturn = base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, oErrors, oControlPropertyMapping, oControlList);
			#region Only if it has not been already erroneous.
			if( bReturn == false)
			{

				#region Firstly check whether the LSN modules are correctly place for 1500 and others.
				// A 1500 module also takes the next slot, so any module in the next slot is a
				// communication-address conflict.
				if ( oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Lsn1500Module &&
					IsNextSlotOccupied(currPanelSlot, oCurrentNode))
				{
					oErrors.Add ( m_oEnv.GetResource(10282));		//Communication address conflict
					bReturn = true;
				}
				#endregion
				else
				{
					#region Check whether the Mod slot and Red Sot has no relation with eachother.
					string sSlot					= m_oEnv.GetResource(20008);  //Slot
					int iModSlot					= CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(sModSlot));
					int iSlot						= CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(sSlot));
					CTreeNode oPreviousModule		= null;
					if ( iSlot != 0 && iModSlot != 0 )
					{
						// The backup slot may not equal the module's own slot. A lower backup slot
						// is allowed only when this module is itself the backup of a real main
						// module.
						if ( iModSlot == iSlot )
						{
							oErrors.Add(m_oEnv.GetResource(10283));
							bError = true;
						}
						else
							if ( iModSlot < iSlot )
						{
							// It could be a redundant module...See if anyother module exists for this.
							oPreviousModule = GetMasterModule(oCurrentNode);
							if( oPreviousModule == null)
							{
								oErrors.Add(m_oEnv.GetResource(10283));
								bError = true;
							}
						}
							else
						{
							// In this case it can be a normal module with some redundant properties.
							oPreviousModule = GetRedundantModule(oCurrentNode);
							ArrayList oAllNodes = new ArrayList();
							oAllNodes.Clear();
							if( oPreviousModule != null)
							{
								m_oHelperClass.GetAllOfSpecificType(oAllNodes, oPreviousModule, CMagicPanelNodeNames.AllSensors, true);
								// The partner must be the same kind of module and must have no
								// sensors. When it passes, its children are deleted as a side
								// effect of the check, so a backup ends up holding no sensors.
								if (oPreviousModule.GetNodeName() != oCurrentNode.GetNodeName() 
									|| oAllNodes.Count > 0 )
								{
									// There can't be something wrong here just clear that.
									oErrors.Add(m_oEnv.GetResource(10283));
									bError = true;
									oPreviousModule = null;
								}
                                else
								{
									CTreeNode oNotCorrelated = GetMasterModule(oPreviousModule);
									// The partner already belongs to a different main module, so
									// it cannot be shared.
									if(oNotCorrelated != null && oNotCorrelated != oCurrentNode ) //This could be considered as redundant
									{
										oErrors.Add(m_oEnv.GetResource(10293) + oNotCorrelated.m_sDisplayName); 
										bError = true;
										oPreviousModule = null;
									}
									else
									{
										// Delete all the sensors below it
										while (oPreviousModule.m_iNoOfSubNodes > 0)
											NodeControl.DeleteNode(oPreviousModule.GetNode(0));
									}
								}
							}
						}
					}
					#endregion
				}
			}
			#endregion
			return (bError || bReturn);
		}

		private bool IsNextSlotOccupied(int slotNum, CTreeNode oCurrentNode)
		{				
			if(slotNum > 0)
			{
				ArrayList nextSlotModules = new ArrayList();
				CTreeNode panel = m_oHelperClass.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel , true);
				m_oHelperClass.GetAllNoddeOfSpecificPropValue(nextSlotModules, panel, m_oEnv.GetResource(20008), (slotNum + 1).ToString() , false);
				
				if(nextSlotModules.Count > 0)
					return true;
				else
					return false;
			}
			else
				return false;
		}

        /// <Function>
        ///		OnAddition
        /// </Function>
        /// <Parsed CommandParameter>
        ///		oNewAddedNode:		The new node that has been added
        ///		oNewAddedTreeNode:	The tree node corresponding to the node above
        /// </Parsed CommandParameter>
        /// <Return Value>
        ///		Success of Failure
        ///	</Return Value>
        public override bool OnAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode)
        {
            bool bReturn = false;
			CDefaultNode oDefNode;
            bool IncrDep = false;
            
            bReturn = base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
            if( m_oAddition == null)
				m_oAddition = (CAddition) m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
			// Every new module gets two auxiliary power nodes, except during a copy, where the
			// copied children already exist. Automatic-increment dependencies are turned on for
			// that addition and the previous setting is restored afterwards.
			oDefNode	= (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.AuxPower];
			IncrDep = this.DependencyManager.m_bLeaveOutAutoIncrDependency;
			DependencyManager.m_bLeaveOutAutoIncrDependency = false;
			if( CTreeNode.m_bCopyOperationGoingOn == false )
				bReturn = m_oAddition.AddNodes(oNewAddedNode, oNewAddedTreeNode , oDefNode, 2, true, 0);
			DependencyManager.m_bLeaveOutAutoIncrDependency = IncrDep;
            return bReturn;
        }
		public override bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
		{			
			CTreeNode	oTapNode				= null;
			CTreeNode	oModule					= null;
			CMagicPanelSpecificHelperClass		oHelperClass	= new CMagicPanelSpecificHelperClass();
			CTreeNode								oParent			= null;
			bool					bReturn = false;
			ArrayList				oAllNodes	= new ArrayList();
			int						i   = 0;
			CCurrentChecker			oCurrent	= new CCurrentChecker(m_oEnv);
            double                  aCurr       =   0;
            double                  aSC         =   0;
			// Module current checking stays suspended while sensor currents are re-added, and is
			// turned back on before the final check.
			CCurrentChecker.SkipLSNModuleChecking = true;

			oTapNode = oHelperClass.GetSensor(oCurrentNode , m_oEnv.GetResource(20011)  ,oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20085)));
			// A T-tap module in loop topology marks its tap sensor with a different icon.
			if( oTapNode != null && oCurrentNode.IsEqualTo (m_oEnv.GetResource(20080) ,T_Tap  , true )
				&& oCurrentNode.IsEqualTo (m_oEnv.GetResource(20045) ,Loop , true  )
				)
			{
				oTapNode.LinkedTreeNode.ImageIndex = 1;
				oTapNode.LinkedTreeNode.SelectedImageIndex = 1;
			}

			// Store the original value here.
			m_sActualCurrentConsumption = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20082));
			m_sActualShortCircuit		= oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20084));
						
			// Perform the required transformation
            try
            {
                aCurr = double.Parse(m_sActualCurrentConsumption, BRATEZA.PanelConfig.Common.CultureRelated.PanelViewCultures.DefaultCulture);
            }
            catch (Exception )
            {
                // Try to save in the default format
                aCurr = CBasicHelperClass.ConvertToInt(m_sActualCurrentConsumption);
            }

            try
            {
                aSC = double.Parse(m_sActualShortCircuit, BRATEZA.PanelConfig.Common.CultureRelated.PanelViewCultures.DefaultCulture);
            }
            catch (Exception )
            {
                // Try to save in the default format
                aSC = CBasicHelperClass.ConvertToInt(m_sActualShortCircuit);
            }
			CPropertyModifiers sMod =	oCurrentNode.m_oDefaultNode.GetDefaultPropertyModifier(m_oEnv.GetResource(20082));
            
			// On load the stored short circuit is reduced by the stored current and the current is
			// zeroed, so the sensor loop below can add each sensor's consumption again without
			// counting it twice. Example: stored current 30 and short circuit 100 leave short
			// circuit 70 and current 0 before the sensors are re-added.
			aSC -= aCurr;
			// Re-Subtract the current already taken.
			oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20082),"0" ); // No Current comsumed for this node.
			oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20084), aSC.ToString()); // Max SC For this node.

			#region Modify Current and Short Circuit of Redundant Module can be 0
			oParent = GetMasterModule(oCurrentNode);
			
			if(oParent == null)
			{
				oAllNodes.Clear();
				oHelperClass.GetAllOfSpecificType(oAllNodes, oCurrentNode, CMagicPanelNodeNames.AllSensors ,true);
				for(i = 0; i < oAllNodes.Count ;i ++)
				{
					oModule	= (CTreeNode)oAllNodes[i];
					if( oModule.m_oDefaultNode.m_oSpecialProperties.Contains(MagicPanelSpecialProperties.CurrentConsumption) )
						oCurrent.UpdateCurrentProperty(oCurrentNode, "$rr20082" , oModule , MagicPanelSpecialProperties.spCurrentConsumption ,true );
				}
				oAllNodes.Clear();
			}
			else
			{
				// A backup takes its current and short circuit straight from its main module
				// instead of adding up its own sensors.
				oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20082), oParent.GetPropertyValue(m_oEnv.GetResource(20082)) );
				oCurrentNode.SetPropertyValue(m_oEnv.GetResource(20084), oParent.GetPropertyValue(m_oEnv.GetResource(20084)) );
			}
			
			#endregion
			bReturn = base.OnLoadFromSavedFile(oCurrentNode);
			CCurrentChecker.SkipLSNModuleChecking = false;
			oCurrent.IsLSNModuleMaxCurrent(oCurrentNode, m_oEnv.GetResource(20082), true);

			return bReturn;
		}

        #region FireDeletionHandling_overrides

		public override bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			return true;
		}
		#endregion

		#region Cut and Paste overrides for this dependency
		public override bool DeletionPossible(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			//Check if the node is readonly
			if(oCurrentNode.GetValueOfKey("READONLY") != null)			
				return false;

			return Deletion.IsDeletable(oCurrentNode.GetNodeName());
		}

        /// <Function>
        ///		OnBeforeCopy
        /// </Function>
        /// <Parsed CommandParameter>
        ///		oOriginalNode:  original node which is to be copied AND which is why this event is fired
        ///		oCopyBelow:     node below which the copy of oOriginalNode will happen
        ///		oCopiedNode:    copy of oOriginalNode
        ///		iIndex:         position at which the copy is supposed to be made.
        /// </Parsed CommandParameter>
        /// <Return Value>
        ///		Indicative of success.
        /// </Return Value>
        public override bool OnBeforeCopy(CTreeNode oOriginalNode , CTreeNode oCopyBelow, CTreeNode oCopiedNode, ref int iIndex)
		{
            // No auto communication address for Module.
			CSensorDependency.DoNotProcessCopyMove = true;
            m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency, GeneralEnums.DoNotExecuteComAdrDependency);

			return base.OnBeforeCopy(oOriginalNode, oCopyBelow, oCopiedNode, ref iIndex);
		}

        /// <Function>
        ///		OnCopyOfMainNode
        /// </Function>
        /// <Parsed CommandParameter>
        ///		oCopiedNode: copy of oOriginalNode
        /// </Parsed CommandParameter>
        /// <Return Value>
        ///		Indicative of success.
        /// </Return Value>

		public override bool OnCopyOfMainNode(CTreeNode oCopiedNode, TreeNode oCopiedTreeNode)
		{
            CTreeNode oModuleCopied		= oCopiedNode;
            ArrayList oNodesCopied;
			ArrayList oAllAddresses;
			CExtendedHelperClass	oHelper;
            CTreeNode oTemp;
            
			CSensorDependency.DoNotProcessCopyMove = false;
			m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);			

			base.OnCopyOfMainNode(oCopiedNode, oCopiedTreeNode);

			if (m_oComAdrRelated == null)	m_oComAdrRelated = CComAdrRelated.GetInstance();
                        
            // A module that is not a T-tap keeps its copied addresses and only has its display
            // names refreshed. A T-tap module gives each copied sensor the first free address from
            // 1 to 500, taking the addresses already handed out in this copy into account.
            if( !oModuleCopied.IsEqualTo(m_oEnv.GetResource(20080) , T_Tap , true) )
            {
                CComAdrRelated.OnlyUpdateDisplayName = true;
                m_oComAdrRelated.UpdateCommunicationAddress(oModuleCopied , null, m_oEnv);
                CComAdrRelated.OnlyUpdateDisplayName = false;
            }
            else
            {
                oNodesCopied = new ArrayList();
                oAllAddresses = new ArrayList();
                oHelper = new CExtendedHelperClass();
                oTemp = null;

                oHelper.GetAllOfSpecificType(oNodesCopied , oCopiedNode , CMagicPanelNodeNames.AllSensors , true);
				while(oNodesCopied.Count > 0)
				{
					oTemp = (CTreeNode)oNodesCopied[0];
                    oHelper.FillUpWithFirstAvailable(oTemp , oAllAddresses, m_oEnv.GetResource(20011), 500, 1);
					oAllAddresses.Add(oTemp);
					oNodesCopied.RemoveAt(0);
					UpdateDisplayNameOfNode(oTemp , oTemp.LinkedTreeNode);
				}
			}
			return true;
		}
		#endregion
        #region Red module
        /// <Function>
        ///		UpdateRedundentModule
        /// </Function>
        /// <Parsed CommandParameter>
        ///		oMainModule:    Module for which the redundnt node should be updated to.
        /// </Parsed CommandParameter>
        /// <Return Value>
        ///		Indicative of success.
        /// </Return Value>
        /// <remarks>
        ///		This function can be called from MagicPanel Node Creator.
        /// </remarks>
        public bool UpdateRedundentModule(CTreeNode oMainModule)
		{
			CTreeNode oRedundantModule = GetRedundantModule(oMainModule);
			if(oRedundantModule != null)
			{
				string sTempRed		= m_oEnv.GetResource(20008);
				int iRedCommonProp	= oMainModule.GetPropertyPosition(m_oEnv.GetResource(20081));
				// Copies every property to the backup except the slot and the backup-slot setting,
				// which are what tell the two modules apart.
				for( int i = 0 ; i < oMainModule.m_oDefaultNode.m_oPropertyNames.Count; i ++)
				{
					if( oMainModule.m_oDefaultNode.m_oPropertyNames[i].ToString() != sTempRed
						&& i != iRedCommonProp )
						oRedundantModule.SetPropertyValue(i , oMainModule.GetPropertyValue(i));
				}
				UpdateDisplayNameOfNode(oRedundantModule , oRedundantModule.LinkedTreeNode);
				return true;
			}


			return false;
		}

        /// <Function>
        ///		UpdateRedundentModule
        /// </Function>
        /// <Parsed CommandParameter>
        ///		oMainModule:    Module for which the redundnt node should be updated to.
        ///		sPropertySaveName: The sace name of the property to update the value for.
        /// </Parsed CommandParameter>
        /// <Return Value>
        ///		Indicative of success.
        /// </Return Value>
        /// <remarks>
        ///		This function can be called from MagicPanel Node Creator.
        /// </remarks>
        public bool UpdateRedundentModule(CTreeNode oMainModule , string sPropertySaveName)
		{
			CTreeNode oRedundantModule = GetRedundantModule(oMainModule);
			if(oRedundantModule != null)
			{
				string sTempRed = m_oEnv.GetResource(20008);
				string sTempModSlot = m_oEnv.GetResource(20081);
				// The slot and the backup-slot setting are never mirrored, so the pairing between
				// the two modules is preserved.
				if(sPropertySaveName != sTempRed && sPropertySaveName != sTempModSlot) //The fisrt property sign of a module.
				{	
					oRedundantModule.SetPropertyValue(sPropertySaveName , oMainModule.GetPropertyValue(sPropertySaveName));
					UpdateDisplayNameOfNode(oRedundantModule , oRedundantModule.LinkedTreeNode);
					return true;
				}

			}
			return false;
		}
        #endregion

    }
}
