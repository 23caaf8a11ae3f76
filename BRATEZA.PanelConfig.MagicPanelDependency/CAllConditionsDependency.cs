using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Keeps condition rules numbered, limits deletion and insertion positions, and supplies a
	/// default event type.
	/// </summary>
	public class CAllConditionsDependency : CNodeDependency
	{
		private const int MaxNumber = 255; 
		private const int MinNumber = 1;

		private bool m_bReplaceMode;
		/// <summary>
        /// Boolean value indicating the Replace Mode; Replace Mode indicates that we are replacing an additional 
		/// state rule to an already existing state rule.
		/// </summary>
		public bool ReplaceMode
		{
			get
			{
				return m_bReplaceMode;
			}
			set
			{
				m_bReplaceMode = value;
			}
		}

		#region Properties

		private CStateDependentRules StateRulesObject
		// get the StateRule dependency object
		{
			get
			{
				CStateDependentRules _oStateDependency = null;
				// This cast throws if the object registered under the state rule name is not a
				// CStateDependentRules.
				_oStateDependency = (CStateDependentRules) DependencyManager.GetDependencyObject(CMagicPanelNodeNames.RuleState);
				return _oStateDependency;
			}
		}
		#endregion

		/// <summary>
		/// Method to get the default value based on the trigger criteria for magic panels
		/// </summary>
		/// <param name="oActivatingElement">the activating element to query the trigger information for</param>
		/// <returns>the default information based on the trigger criteria</returns>
		public string GetDefaultValue(CTreeNode oActivatingElement)
		{
			CExtendedHelperClass _oExtendedHelperObject = new CExtendedHelperClass();

			string _strSiTypeProperty = m_oEnv.GetResource(20010);
			string _strGroupProperty  = m_oEnv.GetResource(20059);
			string _strSiType = null; 
			string _strSiGroup = null; 

            // default the event type to trouble
            string _strEventType = COtherEnums.MP_ET_TROUBLE;
			if(oActivatingElement != null)
			{
				_strSiType = _oExtendedHelperObject.GetSaveValue(_strSiTypeProperty, oActivatingElement);
				_strSiGroup = _oExtendedHelperObject.GetSaveValue(_strGroupProperty, oActivatingElement); 
				// The group is looked at only when the element's SI type is a point. Any other
				// type, an unmatched group, or a null element leaves the default of trouble.
				if(CAllSiTypes.MP_SI_POINT == _strSiType)
				{
					if(_strSiGroup == COtherEnums.MP_UT_FIRE)
					{
						_strEventType = COtherEnums.MP_ET_FIRE; 	
					}
					else if(_strSiGroup == COtherEnums.MP_UT_FIRE_INT)
					{
						_strEventType = COtherEnums.MP_ET_FIRE_INT;
					}
					else if(_strSiGroup == COtherEnums.MP_UT_HEAT)
					{
						_strEventType = COtherEnums.MP_ET_HEAT;
					}
					else if(_strSiGroup == COtherEnums.MP_UT_SMOKE)
					{
						_strEventType = COtherEnums.MP_ET_SMOKE;
					}
					else if(_strSiGroup == COtherEnums.MP_UT_SUPERVISORY)
					{
						_strEventType = COtherEnums.MP_ET_SUPERVISORY;
					}
					else if(_strSiGroup == COtherEnums.MP_UT_WATER)
					{
						_strEventType = COtherEnums.MP_ET_WATER;
					}
					else if(_strSiGroup == COtherEnums.MP_UT_TROUBLE)
					{
						_strEventType = COtherEnums.MP_ET_TROUBLE;
					}
				}
			}
			return _strEventType;
		}
		
		/// <summary>
		/// This constructor takes the environment class and prepares it to be used in all classes ineherited from it. 
		/// </summary>
		/// <param name="Env">the Environment class that is used in all classes as parameter for the constructor</param>
		public CAllConditionsDependency(CEnvironmentClass Env) : base(Env)
		{
			// Replace mode starts off, so positions are checked until a caller turns it on.
			m_bReplaceMode = false; 
		}
		
		#region private functions
		private CTreeNode GetRulesNode(CTreeNode oCurrent)
		// This function gets the node called "Rules" in the magic panel file tree
		{
			CTreeNode         _oReturnNode;
			CExtendedHelperClass  _oExtendedHelperObject = new CExtendedHelperClass();
			_oReturnNode = _oExtendedHelperObject.SetSelectedPPTypeNode(oCurrent,
                (CMagicPanelNodeNames.AllRules), true);
			_oExtendedHelperObject = null; 
			return _oReturnNode;
		}
		#endregion

		#region public functions

		/// <summary>
		/// This function increments the number attributes of all the state rules successively
		/// </summary>
		/// <param name="oParent">A <see cref="CTreeNode"/> that is the parent of <paramref name="oNodeInQuestion"/></param>
		/// <param name="oNodeInQuestion">The newly added node which we need to determine the child number attribute</param>
		/// <param name="bForDeletion">if the call is for a deletion operation</param>
		public void IncrementNumberProperty(CTreeNode oParent, CTreeNode oNodeInQuestion, bool bForDeletion)
		{
			int    _iIncrementingNumber = 0; 
			CTreeNode _oEachNode;
			CExtendedHelperClass _oExtHelperObject = new CExtendedHelperClass();
			ArrayList _oArrayListOfRules = new ArrayList();
			string _strNumber = m_oEnv.GetResource(20005);
			
			// The list is cleared before collecting so the count covers only the conditions under
			// oParent.
			_oArrayListOfRules.Clear(); 
			_oExtHelperObject.GetAllOfSpecificType(_oArrayListOfRules, oParent, 
				CMagicPanelNodeNames.AllConditions, false);

			//if it is for deletion we should not count the node being deleted
			if(bForDeletion) 
				_oArrayListOfRules.Remove(oNodeInQuestion);
			
			//increment all the numbers from one for state rules
			for(int _iCounter = 0; _iCounter < _oArrayListOfRules.Count; _iCounter++)
			{
                // Numbering starts at 1 and follows the order returned by GetAllOfSpecificType, so
                // the rules are renumbered 1..n with no gaps after every add, load or delete.
                _iIncrementingNumber++;
                _oEachNode = (CTreeNode)_oArrayListOfRules[_iCounter];
                _oEachNode.SetPropertyValue(_strNumber, _iIncrementingNumber.ToString());

				// Do not update the newly added as the node might not have been added into the 
				// Tree at this time to have a tree node to be edited.
				// The Tree node is set later by the NODE MANAGER. 
				if(_oEachNode != oNodeInQuestion)
				{
					// Every other rule's label is refreshed here so the new number shows in the
					// tree straight away.
					DependencyManager.UpdateDisplayNameOfNode(_oEachNode, _oEachNode.LinkedTreeNode);
				}
			}
		}

		/// <summary>
		/// This method calls the IncrementNumberProperty function after adding sates. 
		/// </summary>
		/// <param name="oNewAddedNode">This method overrides the OnNodeAdded function of any node, 
		/// the new node that we need to increment the number for</param>
		/// <param name="oNewAddedTreeNode">The TreeNode to which this information is attached</param>
		/// <returns>whether the function completed satisfactory</returns>
		public override bool OnAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode)
		{
			// Renumbering runs before the base addition handling, so the new node already has its
			// number when the base code sees it.
			IncrementNumberProperty(oNewAddedNode.m_oParent, oNewAddedNode, false);
			base.OnAddition(oNewAddedNode, oNewAddedTreeNode); 
			// return status
			return true; 
		}

		/// <summary>
		/// Overridden function to indicate that CNodeManager need to accomodate any action that need to 
		/// be taken after a node is successfully loaded from the saved xml file. 
		/// </summary>
		/// <param name="oCurrentNode">The CTreeNode object of the node that was loaded</param>
		/// <returns>sreturns true if the call was success and false otherwise</returns>
		public override bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
		{
			// Each loaded condition triggers a full renumber of its siblings. This keeps numbers
			// contiguous whatever was stored in the file.
			IncrementNumberProperty(oCurrentNode.m_oParent, oCurrentNode, false);
			
			base.OnLoadFromSavedFile(oCurrentNode); 
			// return status
			return true; 
		}

		/// <summary>
		/// Method that is called when this node is about to be deleted. 
		/// </summary>
		/// <param name="oNodeToBeDeleted">The node to be deleted</param>
		/// <param name="oTreeNodeToBeDeleted">The treenode attached with this node</param>
		/// <returns>indicate that processing was completed</returns>
		public override bool OnDeletion(CTreeNode oNodeToBeDeleted,	TreeNode oTreeNodeToBeDeleted)
		{
			// The base deletion runs first. Renumbering then passes bForDeletion so the node being
			// deleted is left out of the count, whether or not it is still attached to its parent.
			base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted); 
			IncrementNumberProperty(oNodeToBeDeleted.m_oParent, oNodeToBeDeleted, true);
			return true; 
		}

		/// <summary>
		/// if we allow any state rule to be deleted and if not skipped in the SI Type node when we change the 
		/// SI Type
		/// </summary>
		/// <param name="oCurrentNode">the node being deleted</param>
		/// <param name="oCurrentTreeNode">the associated tree node</param>
		/// <returns>return true if we need to check deletion for any state rule, otherwise return false</returns>
		public override bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			bool		bReturnValue = false; 
			CTreeNode	oBelowNode;
			
			oBelowNode = oCurrentNode.m_oParent;
			
			// Deletion checking is overridden only for conditions whose parent is the state rule
			// node. Every other parent keeps the default behaviour.
			if(oBelowNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
			{
				bReturnValue = true; 
			}
			return bReturnValue;
		}

		/// <summary>
		/// the state rule node is not populated during the deletion of state rules
		/// </summary>
		/// <param name="oCurrentNode">The node being deleted</param>
		/// <param name="oCurrentTreeNode">The treenode attached with the node</param>
		/// <returns>whether the value is false</returns>
		public override bool DeletionPossible(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			bool		bReturnValue = true; 
			CTreeNode	oBelowNode;
			
			oBelowNode = oCurrentNode.m_oParent;
			
			if(oBelowNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
			{
				// check with the State Rule dependency object 
				bReturnValue = StateRulesObject.DeletionPossible(oCurrentNode, oCurrentNode.LinkedTreeNode);
				
				// if all state rules are removed in any condition, we need to restore the default state rules (first one)
				// so that changing SI Type might work on that scenario. 
				if(bReturnValue)
				{
					ArrayList		_oArrayListOfRules = new ArrayList();
					CBasicHelperClass	_oBasicHelper = new CBasicHelperClass();
					_oBasicHelper.GetAllOfSpecificType(_oArrayListOfRules, oCurrentNode.m_oParent, 
						CMagicPanelNodeNames.AllConditions, false);

					// Deletion is refused when this is the only remaining condition under its
					// parent, so at least one rule is always kept. The list is built before
					// removal, so a count of 1 means nothing would be left.
					if(_oArrayListOfRules.Count <= 1)
						bReturnValue = false;
				}
			}
			return bReturnValue;
		}

		/// <summary>
		/// this function overrides the position control provided by the NODE MANAGER.
		/// This is used to validate condition insertions into trigger and conditions node
		/// </summary>
		/// <param name="bMaintainInsertPosition"></param>
		/// <param name="oBelowNode"></param>
		/// <param name="oAddedNode"></param>
		/// <returns>if true then position control is overriden meaning
		/// <see cref="AdjustInsertPosition"/> is used for additional functionality</returns>
		public override bool IsPositionControlOverriden(bool bMaintainInsertPosition, 
			CTreeNode oBelowNode, CTreeNode oAddedNode)
		{
			// Always returns true, so AdjustInsertPosition is consulted for every insertion of
			// this node type.
			return true;
		}

		/// <summary>
		/// This function validates and adjusts the insert position's numbers to make sure that
		///	it is inbounds
		/// </summary>
		/// <param name="iSpecifiedPosition">the specified insert position</param>
		/// <param name="bMaintainInsertPosition">Bool value indicating whether we maintain 
		/// insert position</param>
		/// <param name="oBelowNode">the below node to add the oAddedNode to </param>
		/// <param name="oAddedNode">the Node that was added</param>
		/// <param name="bAdditionOperation">Bool value indicating whether an addition call</param>
		/// <param name="oDragDropEffects">the Drag Drop effect</param>
		/// <returns>valid insert position that was generated or the specified insert position
		/// passed earlier to this function</returns>
		public override int AdjustInsertPosition(int iSpecifiedPosition,
			bool bMaintainInsertPosition, CTreeNode oBelowNode, CTreeNode oAddedNode,
			bool bAdditionOperation, DragDropEffects oDragDropEffects)
		{
			// The result is at least 0 and otherwise comes from the caller's position after the
			// clamps below.
			int				iReturnPosition = iSpecifiedPosition;
			CTreeNode		oParentNode = oAddedNode.m_oParent;
			
			// if we are not in replace mode then verify all the positions
			if(!ReplaceMode)
			{
				//if the state rules then this is alaways default
				if(oParentNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
				{
					// state rule cannot be inserted at a position more than that of the below node  
					if(iSpecifiedPosition >= oBelowNode.m_iNoOfSubNodes)
						// position after the number of state rules available
						iReturnPosition = oBelowNode.m_iNoOfSubNodes - 1; 
				}
				else if(oParentNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent)
				{
					//insert at positon 0 is not allowed
					if(iSpecifiedPosition == 0)
					{
						// An insert at 0 is moved to 1, keeping the first child of an event rule
						// in place; the new rule can never become the first entry.
						iReturnPosition += 1;
					}
					else if(iSpecifiedPosition >= oBelowNode.m_iNoOfSubNodes)
					{
						// called from Addition or a dragdrop operation we should accomodate the position for 
						// all allowed moves as the number of nodes under parent is not available for these
						// two operations during the drag over. 
						if(bAdditionOperation || oDragDropEffects != DragDropEffects.None)
						{
							// we should still retain dragging to the last position
							iReturnPosition = oBelowNode.m_iNoOfSubNodes - 1; 
						}
					}
				}
			}			
			
			// if the obtained return position is less than 0 then again make it 0
			if(iReturnPosition < 0)
				iReturnPosition = 0; 
			return iReturnPosition;
		}
		#endregion
	}
}
