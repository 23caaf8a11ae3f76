/*
 * Adds nodes to a configuration model of CTreeNode objects and mirrors each one into a WinForms
 * TreeView. It creates new nodes from CDefaultNode templates, pastes moved or copied subtrees,
 * checks moves, enforces maximum-count properties and sorts siblings. Most paths follow the same
 * sequence. A node is created with its parent set, OnBeforeAddition runs, the position is worked
 * out by AdjustInsertPosition, the helper adds the node to the model (AddNode) and then to the
 * view (AddToTree), and finally the dependency manager's OnAddition (or UpdateDisplayNameOfNode)
 * and OnAfterAddition hooks run. Shared state lives in the CEnvironmentClass object: the
 * dependency manager, tree view, messages, node control, the node counter and the NewSelected
 * entries that every AddNodes call clears and may set again.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.Common
{
	public class	CAddition
	{	
		#region  Member Variables
		/// <summary>
		/// Set to null at the start of each AddNodes call that creates or pastes nodes. It then
		/// holds the last node that reached both the model and the view, or stays null if none did.
		/// </summary>
		protected CTreeNode						m_oLastAddedCtreeNode								= null;

		private bool							m_bExecutePositionFindingAlways						= false;

		/// <summary>
		/// Shared registry. Collaborators are read with GetObject and published with
		/// AttachObject/RemoveObject under CEnvironmentClassKeys, and it also carries the node
		/// counter, the changed flag and the current-node fields.
		/// </summary>
		protected CEnvironmentClass				m_oEnv;

		/// <summary>
		/// Left null until the DependencyManager property first reads it from the environment.
		/// </summary>
		private CDependencyManager				m_oDependencyManager;
		
		/// <summary>
		/// Created by the creating AddNodes overload whenever m_bToShowProgressBar is set. It is
		/// shown, closed and nulled only when 5 or more nodes are requested, so a smaller run
		/// leaves an unshown bar in this field until the next call.
		/// </summary>
		public	CProgressBar					m_oProgressBar										= null;
		
		/// <summary>
		/// Does the model insertion (AddNode), the view insertion (AddToTree) and the sibling
		/// lookups by node name or by type that the positioning and limit code depend on.
		/// </summary>
		protected CExtendedHelperClass			m_oHelperClass										= new CExtendedHelperClass();
		
		private	TreeView						m_oMainTreeView;

		/// <summary>
		/// Read once in the constructor. InitOver gates all position adjustment, the drag-and-drop
		/// options drive GetPosition, and its GetAvailable is used in safe mode.
		/// </summary>
		protected CGenericNodeControl			m_oNodeControl;
	
		public	bool							m_bToShowProgressBar;

		/// <summary>
		/// When true, added nodes get the full OnBeforeAddition/OnAddition/OnAfterAddition
		/// sequence. When false, only UpdateDisplayNameOfNode and OnAfterAddition run.
		/// </summary>
		public bool								m_bProcessOnAdditionDependency;

		private CDisplayMessages				m_oDisplayMessages;

		/// <summary>
		/// When true, CompareModules skips the sibling-declaration-order rule and orders non-name
		/// comparisons by weight alone.
		/// </summary>
		protected bool							m_bDisableSpecialCompareProcessing;

		public static AdditionType					TypeOfAdditionOperationGoingOn			= AdditionType.NotDefined;

		/// <summary>
		/// When true, AdjustInsertPosition never switches to type-based sibling grouping, even if
		/// the sort criteria is NTM.
		/// </summary>
		protected bool								m_bDisableSortTypeChecking				= false;
		#endregion
		
		#region Public Properties

		public bool								ExecutePositionFindingAlways
		{
			get
			{
				return m_bExecutePositionFindingAlways;
			}
			set
			{
				m_bExecutePositionFindingAlways = value;
			}
		}
		/// <summary>
		/// Fetched lazily and cached, so the environment must hold the manager under
		/// DependencyManagerKey before the first addition, move check or limit query. If the lookup
		/// gives null, it is retried on the next access.
		/// </summary>
		public CDependencyManager				DependencyManager
		{
			get 
			{ 
				if (m_oDependencyManager == null)
				{
					m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
				}
				return m_oDependencyManager;
			}
		}
		public CTreeNode						LastAddedCtreeNode
		{
			get 
			{ 
				return m_oLastAddedCtreeNode;
			}
		}

		/// <summary>
		/// Fetched from the environment on first use. AddNodes needs it to select the newly added
		/// tree node.
		/// </summary>
		public TreeView							MainTreeView
		{
			get
			{
				if (m_oMainTreeView == null)
				{
					m_oMainTreeView = (TreeView) m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);
				}
				return m_oMainTreeView;
			}
		}

		/// <summary>
		/// Fetched lazily. It is only needed when a move or copy is refused or a paste shows its
		/// progress caption.
		/// </summary>
		public CDisplayMessages					DisplayMessages	
		{
			get
			{
				if (m_oDisplayMessages == null)
				{
					m_oDisplayMessages = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				return m_oDisplayMessages;
			}
		}
		#endregion Public Properties

		#region Constructor
		
		/// <summary>
		/// Resets the flags to their defaults: progress bar and dependency processing on, special
		/// compare and sort-type checks enabled. The node control must already be attached to the
		/// environment, because it is read here only once.
		/// </summary>
		public CAddition(CEnvironmentClass oEnv)
		{
			m_bExecutePositionFindingAlways			= false;

			m_bDisableSpecialCompareProcessing		= false;

			m_bDisableSortTypeChecking				= false;

			m_oEnv									= oEnv;

			m_oDependencyManager					= null;

			m_oProgressBar							= null;

			m_bToShowProgressBar                    = true;

			m_bProcessOnAdditionDependency          = true;

            // Publishes this instance under AdditionObject so other environment users can reach
            // it. This happens before the node control is looked up.
            m_oEnv.AttachObject(CEnvironmentClassKeys.AdditionObject, this);

			m_oMainTreeView							= null;

			m_oNodeControl							= (CGenericNodeControl) m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);

			m_oDisplayMessages						= null;
		}
		
		#endregion

		#region  Node Sorting Functions

		/// <summary>
		/// Returns the property name used as the sort weight, or General.PropertyNotFound when
		/// ppAutoSortOn is absent. A value starting with "rr" is resolved through the helper's
		/// GetFormatValue, and any other value is used as is. Callers test the result against
		/// PropertyNotFound, not against the DefaultPropertyNotFound value read here.
		/// </summary>
		public string	SortRequirement(CDefaultNode oDefaultNode)
		{
			string			sIfInsert;
			string			sPad				= General.PropertyNotFound;
			
			sIfInsert	= oDefaultNode.GetProperty(DefaultProperties.ppAutoSortOn);
			if (sIfInsert != General.DefaultPropertyNotFound)				
			{
				if (sIfInsert.StartsWith("rr"))
				{
					sPad					= m_oHelperClass.GetFormatValue(sIfInsert, m_oEnv, null);	
				}
				else
				{
					sPad			= sIfInsert;
				}
			}
			return sPad;
		}

		/// <summary>
		/// True only when ppAutoSortCriteria equals NTM. AdjustInsertPosition then gathers siblings
		/// by type instead of by node name.
		/// </summary>
		public bool	TypeSort(CDefaultNode oDefaultNode)
		{
			bool	bInsert				= false;
			string	sIfInsert			= General.PropertyNotFound;
			
			sIfInsert	= oDefaultNode.GetProperty(DefaultProperties.ppAutoSortCriteria);
			if (sIfInsert == DefaultProperties.NTM)				
			{
				bInsert	= true;
			}
			return bInsert;
		}
 
		#endregion  Node Sorting Functions

		#region Methods to Compares nodes used in node sorting

		/// <summary>
		/// Returns a negative value when oModule1 should come before oModule2, zero for a tie, and
		/// a positive value otherwise. With bNameCompare, differing display names decide by
		/// string.Compare. Without it, and unless special processing is disabled, two nodes of
		/// different templates under parents of the same template are ordered by which template
		/// comes first in the parent's possible-subnode list, provided either template has insert
		/// mode YES. In every other case the result is the weight difference, for example 3 - 7 =
		/// -4, so the lighter node goes first.
		/// </summary>
		protected virtual int	CompareModules(CTreeNode	oModule1, 
												CTreeNode	oModule2, 
												string		sPropertyName,
												bool		bNameCompare)
		{
			int		iModule1Weight;
			int		iModule2Weight;
			
			// A missing or non-numeric weight makes int.Parse throw, and the value then falls back
			// to CBasicHelperClass.ConvertToInt.
			try
			{
				iModule1Weight			= int.Parse(oModule1.GetPropertyValue(sPropertyName));
			}
			catch (Exception)
			{
				iModule1Weight			= CBasicHelperClass.ConvertToInt(oModule1.GetPropertyValue(sPropertyName));
			}
			try
			{
				iModule2Weight			= int.Parse(oModule2.GetPropertyValue(sPropertyName));
			}
			catch (Exception)
			{
				iModule2Weight			= CBasicHelperClass.ConvertToInt(oModule2.GetPropertyValue(sPropertyName));
			}

			// Equal display names fall through to the weight difference, so weight breaks name
			// ties.
			if (bNameCompare)
			{
				int iCompareOrder	= string.Compare(oModule1.m_sDisplayName, oModule2.m_sDisplayName);
				if (iCompareOrder != 0)
				{
					return iCompareOrder;
				}
			}
                else if (!m_bDisableSpecialCompareProcessing)
                {
                    ArrayList       oNodes              = new ArrayList();
                    CDefaultNode    oNodeMoved          = null;
                    CDefaultNode    oNodeDroppedAt      = null;
                    oNodes.Clear();

                    // Nodes built from the same template skip the declaration-order rule and are
                    // compared by weight.
                    if (oModule1.m_oDefaultNode!=oModule2.m_oDefaultNode)
                    {
                        if (oModule1.m_oDefaultNode.m_iInsertMode.ToString() == DefaultPropertyValues.YES || 
                            oModule2.m_oDefaultNode.m_iInsertMode.ToString() == DefaultPropertyValues.YES)
                        {
                            int iCnt = 0;

                            // get the all possible subnodes of modules parent
                            // and get positins of modules in subnodes
                            try 
                            {
                                // A node without a parent makes this throw. Both parent templates
                                // then become null, which skips the declaration-order check below.
                                oModule1.m_oParent.GetAllPossibleSubNodes(oNodes);

                                oNodeMoved              = oModule1.m_oParent.m_oDefaultNode;
                                oNodeDroppedAt          = oModule2.m_oParent.m_oDefaultNode;
                            }
                            catch(Exception)
                            {
                                oNodeMoved              = null;
                                oNodeDroppedAt          = null;
                            }
                
                            // they have the same parent, so there is no need to drag far!
                            if (oNodeMoved == oNodeDroppedAt && oNodeMoved!=null) 
                            {            
                                iCnt = 0;

                                // search for this node nnext to each other,
                                // where ever you get one, send that as a return
                                for (; iCnt < oNodes.Count; iCnt++)
                                {
                                    CDefaultNode    oTmpNode = (CDefaultNode) oNodes[iCnt];
                                    if (oTmpNode == oModule1.m_oDefaultNode)
                                    {
                                        return -1;
                                    }
                                    if (oTmpNode == oModule2.m_oDefaultNode)
                                    {
                                        return 1;
                                    }
                                }
                            }
                        }
                    }
                }
			
			return (iModule1Weight - iModule2Weight);
		}

		/// <summary>
		/// Walks oNodesInQuestion in list order. The result is the index just after the last
		/// sibling that compares less than or equal to the moved node, or the index of the first
		/// sibling that compares greater. Example: siblings at indexes 2, 3 and 4 with weights 1, 5
		/// and 9, and a moved weight of 6. The first two give 3, then 4, and 9 stops the walk at 4.
		/// An empty list returns int.MinValue.
		/// </summary>
		protected virtual int		FindSortedPosition(ArrayList	oNodesInQuestion, 
												   CTreeNode	oMovedOrCopiedNode, 
												   string		sPropertyName,
												   bool			bSortByName)
		{
			int			iIndex;
			int			iIndexToUse				= int.MinValue;

			for (iIndex = 0; iIndex < oNodesInQuestion.Count; iIndex++)
			{
				CTreeNode		oSiblingCTreeNode	= (CTreeNode) oNodesInQuestion[iIndex];
				
				if (CompareModules( oSiblingCTreeNode, oMovedOrCopiedNode, sPropertyName, bSortByName) <= 0)
				{
					iIndexToUse						= oSiblingCTreeNode.m_iIndex + 1;
				}
				else
				{
					iIndexToUse						= oSiblingCTreeNode.m_iIndex;
					break;
				}
			}
			return iIndexToUse;
		}

		/// <summary>
		/// Returns iSpecifiedPosition unchanged unless bMaintainInsertPosition is set. Otherwise it
		/// delegates to AdjustInsertPosition with bAdditionOperation false. There is one exception,
		/// handled below.
		/// </summary>
		public virtual int			AdjustInsertPositionForMove(int				iSpecifiedPosition, 
																bool			bMaintainInsertPosition, 
																CTreeNode		oBelowNode, 
																CTreeNode		oMovedOrCopiedNode,
																DragDropEffects	oDragDropEffects)
		{
			int				iPositionToUse					= int.MinValue;
			ArrayList		oSiblings;

			oSiblings										= new ArrayList();
			if (bMaintainInsertPosition)
			{
				string			sSortCriteria;

				sSortCriteria					= SortRequirement(oMovedOrCopiedNode.m_oDefaultNode);
				// A sorted node moved within its own parent gets int.MinValue here. AddNodes
				// passes that value as the position to both AddNode and AddToTree.
				if (sSortCriteria != General.PropertyNotFound && 
					oDragDropEffects == DragDropEffects.Move &&
					oBelowNode == oMovedOrCopiedNode.m_oParent)
				{
					return int.MinValue;
				}
				iPositionToUse					= AdjustInsertPosition(iSpecifiedPosition, 
																		bMaintainInsertPosition, 
																		oBelowNode, 
																		oMovedOrCopiedNode,
																		false,
																		oDragDropEffects);

				return iPositionToUse;
			}
			return iSpecifiedPosition;
		}

		/// <summary>
		/// Works out where oAddedNode goes under oBelowNode. Until the node control reports
		/// InitOver, the specified position is returned untouched. The dependency manager may take
		/// over completely. Otherwise, with bMaintainInsertPosition, siblings are gathered by type
		/// or by name. If a sort weight exists, the node is placed before the first heavier
		/// sibling. If not, it is kept next to same-name siblings or ordered by the parent's
		/// declared subnode order. If anything throws, the position computed so far is returned.
		/// </summary>
		public virtual int			AdjustInsertPosition(int				iSpecifiedPosition, 
														bool				bMaintainInsertPosition, 
														CTreeNode			oBelowNode, 
														CTreeNode			oAddedNode,
														bool				bAdditionOperation,
														DragDropEffects		oDragDropEffects)
		{
			int				iIndex, iPosition;

			ArrayList		oSiblings				= new ArrayList();
			string			sSortNodesOfTypeThat;
			string			sSortCriteria;
			bool			bSiblingFound			= false;
			bool			bTypeSort				= false;

			// This dereference is outside the try block, so a null oAddedNode throws to the caller
			// instead of being caught below.
			CDefaultNode	oAddedNodeDefaultNode	= oAddedNode.m_oDefaultNode;

			if (!m_oNodeControl.InitOver)
			{
				return iSpecifiedPosition;
			}

			iPosition				= iSpecifiedPosition;

			try
			{
				#region Initial Block

				// Siblings are grouped by the template's node name unless type sorting replaces
				// this below.
				sSortNodesOfTypeThat	= oAddedNodeDefaultNode.m_sNodeName;

                //changes for adding nodes or migrating node if the parent, grandparent etc. control the position
                //following function will check if this node's parent or grandparents control this nodes position.
                //if this node's parent or grandparents control this node's position,then node has to be migrated to parent
                //or grandparent positon.
                if  (DependencyManager.IsPositionControlOverriden(bMaintainInsertPosition, oBelowNode, oAddedNode))
                {
                    return DependencyManager.AdjustInsertPosition(iSpecifiedPosition, 
                                                                    bMaintainInsertPosition, 
                                                                    oBelowNode, 
                                                                    oAddedNode,
                                                                    bAdditionOperation,
                                                                    oDragDropEffects);
                }
				#endregion

				if (bMaintainInsertPosition)
				{
					sSortCriteria			= SortRequirement(oAddedNodeDefaultNode);
					if (sSortCriteria != General.PropertyNotFound && !m_bDisableSortTypeChecking)
					{
                        // if sortable instaces are found then node sorting is done based on precedence of node
                        // besed on values of auto order and auto critria
						bTypeSort		= TypeSort(oAddedNodeDefaultNode);
						if (bTypeSort)
						{
							// this should give the number of nodes of the Default Node rather than instance nodes
							sSortNodesOfTypeThat		= oAddedNodeDefaultNode.GetType(DefaultProperties.NTM);
							// A template without an NTM type falls back to grouping by node name,
							// and bTypeSort is cleared so the name lookup is used.
							if (sSortNodesOfTypeThat == General.DefaultPropertyNotFound)
							{
								// use the node name if the type is not defined
								bTypeSort			= false;
								sSortNodesOfTypeThat= oAddedNodeDefaultNode.m_sNodeName;
							}
						}
					}
					if (bTypeSort)
					{
						m_oHelperClass.GetAllOfSpecificType(oSiblings, oBelowNode, sSortNodesOfTypeThat, false);
					}
					else
					{
						m_oHelperClass.GetAllOfSpecificName(oSiblings, oBelowNode, sSortNodesOfTypeThat, false);
					}

					// Example: siblings at indexes 4, 5 and 6 with weights 10, 20 and 30. Adding
					// weight 25 gives 5, then 6, then stops at 6 before the weight-30 node. Adding
					// weight 40 ends at 7, after the last sibling. Equal weights compare as 0, so
					// the new node goes after existing equals.
					if (sSortCriteria != General.PropertyNotFound)
					{
						for (iIndex = 0; iIndex < oSiblings.Count; iIndex++)
						{
							CTreeNode		oSiblingCTreeNode	= (CTreeNode) oSiblings[iIndex];
							if (CompareModules(oAddedNode, oSiblingCTreeNode, sSortCriteria, false ) < 0)
							{
								iPosition		= oSiblingCTreeNode.m_iIndex;
								bSiblingFound	= true;
								break;
							}
							else
							{
								iPosition					= oSiblingCTreeNode.m_iIndex + 1;
							}
						}

						// Reaching the end of a non-empty sibling list still counts as found, so
						// "after the last sibling" is kept and the fallbacks below are skipped.
						if (oSiblings.Count>0 && !bSiblingFound)
						{
							bSiblingFound	= true;
						}
					}
					// Reached when there is no sort weight, or when no siblings were found.
					if (!bSiblingFound)
					{
						if (oSiblings.Count > 0)
						{
							// Limits the requested position to the range of existing siblings.
							// Example: siblings at 3 and 4 mean a request of 0 or 1 becomes 3 and
							// a request of 9 becomes 5. Values in between are kept.
							if (iPosition==0 && ((CTreeNode) oSiblings[0]).m_iIndex != 0)
							{
								iPosition	= ((CTreeNode) oSiblings[0]).m_iIndex;
							}
							if (iPosition > ((CTreeNode) oSiblings[oSiblings.Count-1]).m_iIndex + 1)
							{
								iPosition					= ((CTreeNode) oSiblings[oSiblings.Count-1]).m_iIndex + 1;
							}
							else if (iPosition <= ((CTreeNode) oSiblings[0]).m_iIndex)
							{
								iPosition					= ((CTreeNode) oSiblings[0]).m_iIndex;
							}
						}
						else
						{
							// No existing sibling shares the name. The position is taken from the
							// order in which the parent declares its possible subnodes.
							int				iLastIndex			= -1;
							ArrayList		oLocalSiblings		= new ArrayList();
							oLocalSiblings.Clear();
							oBelowNode.GetAllPossibleSubNodes(oLocalSiblings);

							string[]		sSiblingsTypes		= new string[oLocalSiblings.Count];
							int iFound		 = oLocalSiblings.Count;
							// Scans the declared names from last to first, passing the same
							// oSiblings list to the helper each time without clearing it, and
							// stops at the added node's own name. iFound ends one past that name,
							// or at 0 if the name is not declared.
							for (iIndex = oLocalSiblings.Count-1; iIndex >= 0; iIndex--)
							{
								sSiblingsTypes[iIndex]				= ((CDefaultNode) oLocalSiblings[iIndex]).m_sNodeName;
								m_oHelperClass.GetAllOfSpecificName(oSiblings, oBelowNode, sSiblingsTypes[iIndex], false);
		
								iFound							= iIndex;
								if (sSiblingsTypes[iIndex] == oAddedNodeDefaultNode.m_sNodeName)
								{
									iFound						++;
									break;
								}
							}
							// For each name declared after the new node's name, in declared order,
							// looks for an existing instance. The first hit gives the insertion
							// index. Example: declared [A, B, C], adding B with C instances at 5
							// and 6 gives 5.
							for (iIndex = iFound; iIndex < oLocalSiblings.Count; iIndex++)
							{
								int		iIndex1;
								for (iIndex1 = 0; iIndex1 < oSiblings.Count; iIndex1++)
								{
									CTreeNode		oTmp		= (CTreeNode) oSiblings[iIndex1];
									if (oTmp.GetNodeName()==sSiblingsTypes[iIndex])
									{
										iLastIndex					= iIndex1;
										break;
									}
								}
								if (iLastIndex != -1)
								{
									break;
								}
							}
							if (iLastIndex != -1)
							{
								iPosition					= ((CTreeNode) oSiblings[iLastIndex]).m_iIndex;
							}
							else
							{
								// No later-declared sibling exists, so the node is appended after
								// all current subnodes.
								iPosition					= oBelowNode.m_iNoOfSubNodes;
							}
						}
					}
				} 
				return iPosition;
			}
			catch (Exception)
			{				
				return iPosition;
			}
		}

        #endregion // node sorting functions


		#region Functions To Add Single Nodes

		#region AddNodes Business Rules Check Functions

		/// <summary>
		/// Computes a TreeView index for a drop. Dropping onto a new parent gives 0 (top) or the
		/// parent's child count (end), depending on the node control option. Dropping at the same
		/// level gives the dropped-at node's own index (before it) or index + 1 (after it).
		/// </summary>
		private int		GetPosition(TreeNode oTreeViewDroppedAt, bool SameLevel)
		{
			int				iPosition			= 0;
			
			if (!SameLevel)
			{
				if (m_oNodeControl.DragAndDropAdditionPositionControl == AdditionOptions.DargAndDrop_InsertAtTopOfTree)
				{
					iPosition					= 0;
				}
				else
				{
					iPosition					= oTreeViewDroppedAt.Nodes.Count;
				}
			}
			else
			{				
				if (m_oNodeControl.DragAndDropGenerailAdditionPositionControl == AdditionOptions.DargAndDrop_InsertBeforeCurrentNode)
				{
					iPosition					= oTreeViewDroppedAt.Index;
				}
				else
				{
					iPosition					= oTreeViewDroppedAt.Index + 1;
				}
			}
			return iPosition;
		}

		/// <summary>
		/// First tries the drop target as the new parent, using GetPosition with SameLevel false.
		/// If that fails, it tries the target's parent with a same-level position. On success it
		/// writes the parent node, the parent tree node and the position into oParentNodes.
		/// SortedList.Add throws on a duplicate key, so the list must not already contain those
		/// keys.
		/// </summary>
		private bool	GetDirectParents(CDefaultNode	oMovedObject,
										 CTreeNode		oDroppedAt,
										 TreeNode		oTreeViewDroppedAt,
										 SortedList		oParentNodes)
		{
			bool			bFound					= true;
			CTreeNode		oNewParent				= null;
			TreeNode		oNewTreeViewParent		= null;
			int				iPosition				= 0;

			if (oDroppedAt.CanBeSubNode(oMovedObject))
			{
				iPosition							= GetPosition(oTreeViewDroppedAt, false);
				oNewParent							= oDroppedAt;
				oNewTreeViewParent					= oTreeViewDroppedAt;
				bFound								= true;
			}
			else if (oDroppedAt.m_oParent != null)
			{
				if (oDroppedAt.m_oParent.CanBeSubNode(oMovedObject))
				{
					iPosition						= GetPosition(oTreeViewDroppedAt, true);
					oNewParent						= oDroppedAt.m_oParent;
					// Only reached when the model parent is not null. The view parent is taken
					// from the tree node's own Parent.
					oNewTreeViewParent				= oTreeViewDroppedAt.Parent;
					bFound							= true;
				}
				else
				{
					bFound							= false;
				}
			}
			else
			{
				bFound								= false;
			}

			if (bFound)
			{
				oParentNodes.Add(CKeys.ParentCTreeNodeObject, oNewParent);
				oParentNodes.Add(CKeys.ParentTreeNodeObject, oNewTreeViewParent);
				oParentNodes.Add(CKeys.PositionToInsert, iPosition);
			}
			return bFound;
		}

		/// <summary>
		/// Uses only the moved node's template. The tree node of the moved object is not consulted.
		/// </summary>
		private bool	GetDirectParents(CTreeNode		oObjectMoved, 
										 TreeNode		oTreeViewObjectMoved, 
										 CTreeNode		oDroppedAt,
										 TreeNode		oTreeViewDroppedAt,
										 SortedList		oParentNodes)
		{			
			return GetDirectParents(oObjectMoved.m_oDefaultNode, oDroppedAt, oTreeViewDroppedAt, oParentNodes);
		}
		
		/// <summary>
		/// Tries alternate templates for a moved node that does not fit directly. Each entry in its
		/// template's m_oCopies is tried first, then the template it was copied from. The first one
		/// that fits records the parent data, a SpecialProcessingInCaseOfppAlsoRefer marker and
		/// that template's name under NewNodeNameToUse. A failed attempt writes nothing, so later
		/// attempts do not hit duplicate keys.
		/// </summary>
		private bool	GetInDirectParents(CTreeNode		oObjectMoved, 
											TreeNode		oTreeViewObjectMoved, 
											CTreeNode		oDroppedAt,
											TreeNode		oTreeViewDroppedAt,
											SortedList		oParentNodes)
		{
			int				iIndex;
			ArrayList		oCopies;
			CDefaultNode	oObjectDefault;
			bool			bFound				= false;
			
			oObjectDefault						= oObjectMoved.m_oDefaultNode;
			if (oObjectDefault.m_oCopies != null)
			{
				oCopies							= oObjectDefault.m_oCopies;
				for (iIndex = 0; iIndex < oCopies.Count; iIndex++)
				{
					bFound							= GetDirectParents(	(CDefaultNode) oCopies[iIndex], 
																		oDroppedAt, 
																		oTreeViewDroppedAt, 
																		oParentNodes);
					// Stops at the first copy that fits, so a match in m_oCopies takes precedence
					// over CopiedFrom.
					if (bFound)
					{
						oParentNodes.Add(CKeys.SpecialProcessingInCaseOfppAlsoRefer, 
										 CKeys.SpecialProcessingInCaseOfppAlsoRefer);
						oParentNodes.Add(CKeys.NewNodeNameToUse, 
										 ((CDefaultNode) oCopies[iIndex]).m_sNodeName);
						break;
					}
				}
			}
			if (!bFound && oObjectDefault.CopiedFrom != null)
			{
				bFound							= GetDirectParents(	oObjectDefault.CopiedFrom, 
																	oDroppedAt, 
																	oTreeViewDroppedAt, 
																	oParentNodes);
				if (bFound)
				{
					oParentNodes.Add(CKeys.SpecialProcessingInCaseOfppAlsoRefer, 
									 CKeys.SpecialProcessingInCaseOfppAlsoRefer);
					oParentNodes.Add(CKeys.NewNodeNameToUse, 
									 oObjectDefault.CopiedFrom.m_sNodeName);
				}
			}
			return bFound;
		}
		
		/// <summary>
		/// Returns whether the dropped item may be moved or copied onto the drop target. A move
		/// onto the item itself or any of its descendants is refused by walking the drop target's
		/// ancestors. Otherwise the dependency manager either decides fully or supplies a count,
		/// with GetAvailable as the fallback. int.MinValue means no limit, and a count of zero or
		/// below shows a message and refuses.
		/// </summary>
		public virtual bool		CheckMoveRequest(CTreeNode		oCTreeNodeDroppedItem, 
												 CTreeNode		oCTreeNodeDroppedAt, 
												 DragDropEffects	oDragDropEffects)
		{
			int					NoOfObjectsThatCanBeAdded	= 0;
			bool				bValidObjectMove			= true;
			SortedList			oMenuItems					= new SortedList();
			CTreeNode			oTmpCtreeNodeDroppedAt		= null;

			//fill in names
			oMenuItems.Add(CKeys.NodeUnderConsideration, oCTreeNodeDroppedItem);

			oTmpCtreeNodeDroppedAt							= oCTreeNodeDroppedAt;
			// Only moves are checked for cycles. A copy into the item's own subtree is allowed
			// past this point.
			if (oDragDropEffects == DragDropEffects.Move)
			{
				while (oTmpCtreeNodeDroppedAt != null)
				{
					if (oTmpCtreeNodeDroppedAt == oCTreeNodeDroppedItem)
					{
						bValidObjectMove					= false;
						break;
					}
					oTmpCtreeNodeDroppedAt					= oTmpCtreeNodeDroppedAt.m_oParent;
				}
			}

			if (bValidObjectMove)
			{
				// Records the drop target as the environment's current node. This happens only for
				// requests that passed the ancestor check and before any dependency-manager check
				// runs.
				m_oEnv.m_oCurrentSelectedNode					= oCTreeNodeDroppedAt.LinkedTreeNode;
				m_oEnv.m_oCurrentTreeNode						= oCTreeNodeDroppedAt;
				if (DependencyManager.IsMoveCheckingOverridden(oCTreeNodeDroppedItem, 
																oCTreeNodeDroppedAt, 
																oDragDropEffects))
				{
					bValidObjectMove				= DependencyManager.CheckMoveRequest(oCTreeNodeDroppedItem, 
																							oCTreeNodeDroppedAt, 
																							oDragDropEffects);
				}
				else
				{
					NoOfObjectsThatCanBeAdded		= DependencyManager.GetAvailableForMove(	oCTreeNodeDroppedAt, 
                                                        oCTreeNodeDroppedItem, 
                                                        oCTreeNodeDroppedItem.m_oDefaultNode, 
                                                        oDragDropEffects);
					if (NoOfObjectsThatCanBeAdded == int.MinValue)
					{
						NoOfObjectsThatCanBeAdded		= GetAvailable(oCTreeNodeDroppedAt, 
																		oCTreeNodeDroppedItem.m_oDefaultNode, 
																		null, 
																		null, 
																		null);
					}
					if (NoOfObjectsThatCanBeAdded != int.MinValue && NoOfObjectsThatCanBeAdded <= 0)
					{
						// The message table is 3 by default and 2 when the environment holds a
						// GeneratedErrorMessage object.
						int				iTableType			= 3;
						if (m_oEnv.GetObject(CKeys.GeneratedErrorMessage) != null)
						{
							iTableType			= 2;
						}
						if (oDragDropEffects == DragDropEffects.Move)
						{
                            DisplayMessages.GetMessage(DisplayMessagesType.MessageOnMoveAddition, 0, ControlType.MessageBox, iTableType, oMenuItems, null);
						}
						else
						{
                            DisplayMessages.GetMessage(DisplayMessagesType.MessageOnCopyAddition, 0, ControlType.MessageBox, iTableType, oMenuItems, null);
						}
						bValidObjectMove			= false;
					}
				}
			}
			return bValidObjectMove;
		}

		#endregion

		#region AddNodes Utilities Block

		/// <summary>
		/// Recreates the view for a pasted subtree. Each existing model subnode is added to the
		/// TreeView at its own model index, depth first, and the node and its tree node are
		/// appended to the two lists at the same index. If AddToTree returns null, that node and
		/// everything below it are left out of both the view and the lists.
		/// </summary>
		protected virtual void		AddSubNodesInCaseOfAMoveOperation(CTreeNode		oAddSubNodesOf,
																		TreeNode		oBelowTreeNode,
																		ArrayList		CTreeNodeDependencyExecution,
																		ArrayList		TreeNodeDependencyExecution,
																		DragDropEffects	oDragDropEffects)
		{
			int					iIndex;
			TreeNode			oNewTreeNode;
			CTreeNode			oSubNode;

			for (iIndex = 0; iIndex < oAddSubNodesOf.m_iNoOfSubNodes; iIndex++)
			{
				oSubNode					= oAddSubNodesOf.GetNode(iIndex);
				
				oNewTreeNode				= m_oHelperClass.AddToTree(oBelowTreeNode, oSubNode, iIndex);
				if ( oNewTreeNode != null)
				{
					CTreeNodeDependencyExecution.Add(oSubNode);
					TreeNodeDependencyExecution.Add(oNewTreeNode);
					if (oSubNode.m_iNoOfSubNodes > 0)
					{
						AddSubNodesInCaseOfAMoveOperation(	oSubNode, 
															oNewTreeNode, 
															CTreeNodeDependencyExecution, 
															TreeNodeDependencyExecution, 
															oDragDropEffects);
					}
				}
				if (oAddSubNodesOf.m_oSubNodes != null)
				{
					oAddSubNodesOf.m_oSubNodes.TrimToSize();
				}
			}
		}		
 
		#endregion

		#region AddNodes

		/// <summary>
		/// Same as the three-argument overload but does not collect the created nodes.
		/// </summary>
		public virtual void		AddSubNodes(CTreeNode		oBelowNode, 
											TreeNode		oBelowTreeNode)
		{
			this.AddSubNodes(oBelowNode, oBelowTreeNode, null);
		}

		/// <summary>
		/// Non-safe form: every missing default subnode is created regardless of maximum counts.
		/// </summary>
		public virtual void	    AddDefaultSubNodesIfRequired(CTreeNode oBelowNode, 
														    ArrayList oCreatedNodes)
		{
			this.AddDefaultSubNodesIfRequired(oBelowNode, oCreatedNodes,false);
		}


        #region Check if SubNodes Are Required And Add Mandatory ONES

		/// <summary>
		/// Tops up default subnodes of oBelowNode. For each possible template marked Default, it
		/// creates ppNoOfTimes (default 1) minus the number already present by name. Example:
		/// ppNoOfTimes 3 with 1 present creates 2, and 4 present creates none. In safe mode a
		/// template is skipped entirely when fewer than the missing count may be added. Created
		/// nodes are not filled with their own subnodes here. A non-numeric ppNoOfTimes makes
		/// int.Parse throw to the caller.
		/// </summary>
		public virtual void	    AddDefaultSubNodesIfRequired(CTreeNode oBelowNode, 
														    ArrayList oCreatedNodes, bool bSafe)
		{
        
			int					iSubNodeCounter;
			int					iNoOfTimesToCreate			= 0;
			int					iIndex;
            int					iNoOfTimes					= 0;
			string				noOfTimes;
			CDefaultNode		oDefaultNodeTemp;
            ArrayList           oAllNodesOfTheSameName      = new ArrayList();
            TreeNode            oBelowTreeNode              = oBelowNode.LinkedTreeNode;
            
            ArrayList           oBelowNodePossibleDefaults  = new ArrayList();
            oBelowNodePossibleDefaults.Clear();
            oBelowNode.GetAllPossibleSubNodes(oBelowNodePossibleDefaults);
            
			for (iIndex = 0; iIndex < oBelowNodePossibleDefaults.Count; iIndex++)
            {
                CTreeNode   oTmpNode = null;
                oDefaultNodeTemp     = (CDefaultNode) oBelowNodePossibleDefaults[iIndex];
                // A throwaway node with its parent set, used only to evaluate Default in context.
                // It is never added.
                oTmpNode             = new CTreeNode(oDefaultNodeTemp);
                oTmpNode.m_oParent   = oBelowNode;

                if (oTmpNode.Default)
				{
					noOfTimes			= oDefaultNodeTemp.GetProperty(DefaultProperties.ppNoOfTimes);
					if (noOfTimes == General.DefaultPropertyNotFound)
					{
						iNoOfTimes		= 1;
					}
					else
					{
						iNoOfTimes		= int.Parse(noOfTimes);
					}

					//GetAllOfAName
					oAllNodesOfTheSameName.Clear();
					m_oHelperClass.GetAllOfSpecificName(oAllNodesOfTheSameName, oBelowNode, oDefaultNodeTemp.m_sNodeName, false);
					iSubNodeCounter		= oAllNodesOfTheSameName.Count;

					//insert subnodes required = no of such times to insert minus those present in the existing subnodes.
					iNoOfTimesToCreate	= iNoOfTimes - iSubNodeCounter;

                    if (bSafe)
                    {
                        int iMaxThatCanBeAdded = m_oNodeControl.GetAvailable(oBelowNode, oDefaultNodeTemp, null, null, null);
                        // int.MinValue means no limit applies, so it is treated as exactly enough
                        // for the missing count.
                        if (iMaxThatCanBeAdded == int.MinValue)
                        {
                            iMaxThatCanBeAdded = iNoOfTimesToCreate;
                        }

                        if (iMaxThatCanBeAdded < iNoOfTimesToCreate)
                            continue;
                    }

					while (iNoOfTimesToCreate > 0)
					{
						int				iAdditionPosition			= 0;
                        TreeNode        oNodesTreeNode              = null;
						CTreeNode		oSubNode					= new CTreeNode(oDefaultNodeTemp);

                        // The environment node counter goes up for every node created, whether or
                        // not AddNode then accepts it.
                        m_oEnv.m_iNoOfNodes++;
                        oSubNode.m_oParent				= oBelowNode;
						if (m_bProcessOnAdditionDependency)
						{
							DependencyManager.OnBeforeAddition(oSubNode);
						}
							// Starts from 0 and requests maintained positioning, so
							// AdjustInsertPosition decides the slot. Before InitOver it stays 0,
							// which puts the node at the top.
							iAdditionPosition				= AdjustInsertPosition(iAdditionPosition, 
																					true, 
																					oBelowNode, 
																					oSubNode,
																					true, 
																					DragDropEffects.None);
						if (m_oHelperClass.AddNode(oBelowNode, oSubNode, iAdditionPosition))
						{
							if (oCreatedNodes != null)
							{
                                oCreatedNodes.Add(oSubNode);
							}

                            // Invisible nodes, and nodes under a parent with no tree node, exist
                            // only in the model and get no OnAddition or OnAfterAddition call.
                            if (oSubNode.m_oDefaultNode.Visible && oBelowTreeNode != null)
                            {
                                oNodesTreeNode           = m_oHelperClass.AddToTree(oBelowTreeNode, oSubNode, 
                                                                                        iAdditionPosition);
                                if (oNodesTreeNode != null)
                                {
                                    if (m_bProcessOnAdditionDependency)
                                    {
                                        DependencyManager.OnAddition(oSubNode, oNodesTreeNode);
                                    }
                                    else
                                    {
                                        DependencyManager.UpdateDisplayNameOfNode(oSubNode, oNodesTreeNode); 
                                    }
                                    DependencyManager.OnAfterAddition(oSubNode, oSubNode.LinkedTreeNode, DragDropEffects.None);
                                }
                            }
                        }
						if (oSubNode.m_oSubNodes != null)
						{
							oSubNode.m_oSubNodes.TrimToSize();
						}

						iNoOfTimesToCreate--;
					}
				}
			}
		}

        #endregion // node addition



		/// <summary>
		/// Creates the default subnodes of a freshly created node. Unlike
		/// AddDefaultSubNodesIfRequired, it creates the full ppNoOfTimes count without checking
		/// existing instances or limits, appends each one at the end of the model and view, and
		/// recurses into each new node. The recursion uses the two-argument overload, so only
		/// direct children reach oCreatedNodes.
		/// </summary>
		public virtual void	    AddSubNodes(CTreeNode oBelowNode, TreeNode oBelowTreeNode, ArrayList oCreatedNodes)
		{
			int					iIndex, iAddNodeCounter;
			string				noOfTimes;
			CTreeNode			oNode, oSubNode;
			CDefaultNode		oDefaultNodeTemp;
			TreeNode			oNewTreeNode;
			ArrayList			oBelowNodePossibleDefaults		= new ArrayList();
			int					iNoOfTimes;

			oBelowNodePossibleDefaults.Clear();

			oBelowNode.GetAllPossibleSubNodes(oBelowNodePossibleDefaults);
			
			for (iIndex = 0; iIndex < oBelowNodePossibleDefaults.Count; iIndex++)
			{
				oNode					= null;
				oDefaultNodeTemp		= (CDefaultNode) oBelowNodePossibleDefaults[iIndex];
				oNode					= new CTreeNode(oDefaultNodeTemp);
				oNode.m_oParent			= oBelowNode;

				if (oNode.Default)
				{
					noOfTimes			= oDefaultNodeTemp.GetProperty(DefaultProperties.ppNoOfTimes);
					if (noOfTimes == General.DefaultPropertyNotFound)
					{
						iNoOfTimes		= 1;
					}
					else
					{
						iNoOfTimes		= int.Parse(noOfTimes);
					}

					for (iAddNodeCounter = 0; iAddNodeCounter < iNoOfTimes; iAddNodeCounter++)
					{
						oSubNode				= new CTreeNode(oDefaultNodeTemp);

						m_oEnv.m_iNoOfNodes++;
						oSubNode.m_oParent				= oBelowNode;
						if (m_bProcessOnAdditionDependency)
						{
							DependencyManager.OnBeforeAddition(oSubNode);
						}

						// Appends at the end: the model index is the current subnode count and the
						// view index is the current child count.
						if (m_oHelperClass.AddNode(oBelowNode, oSubNode, oBelowNode.m_iNoOfSubNodes))
						{
							if (oCreatedNodes != null)
							{
                                oCreatedNodes.Add(oSubNode);
							}
                            if (oSubNode.m_oDefaultNode.Visible && oBelowTreeNode != null)
                            {
                                oNewTreeNode				= m_oHelperClass.AddToTree(oBelowTreeNode, oSubNode, 
									oBelowTreeNode.GetNodeCount(false));
                                if (oNewTreeNode != null)
                                {
                                    if (m_bProcessOnAdditionDependency)
                                    {
                                        DependencyManager.OnAddition(oSubNode, oNewTreeNode);
                                    }
                                    else
                                    { 
                                        DependencyManager.UpdateDisplayNameOfNode(oSubNode, oNewTreeNode); 
                                    }
									// The last child of oBelowTreeNode is the node just appended
									// at the end. Its own default subnodes are built here, so
									// their OnAfterAddition calls run before the parent's.
									this.AddSubNodes(oSubNode, oBelowTreeNode.Nodes[oBelowTreeNode.GetNodeCount(false) - 1]);
									DependencyManager.OnAfterAddition(oSubNode, oSubNode.LinkedTreeNode, DragDropEffects.None);
                                }
                            }
						}
						if (oSubNode.m_oSubNodes != null)
						{
							oSubNode.m_oSubNodes.TrimToSize();
						}

					}
				}
	
				// Detaches the temporary node used for the Default check.
				oNode.m_oParent			= null;
				oNode					= null;
			}
		}

		/// <summary>
		/// Pastes an existing node and its whole subtree under oBelowNode after a move or copy. The
		/// root is inserted in the model and the view, the subtree's tree nodes are rebuilt, and
		/// the addition hooks run again for every node in depth-first order, followed by OnMove or
		/// OnCopy. The pasted root then becomes the new selection. A null node returns immediately,
		/// after the NewSelected entries have already been cleared.
		/// </summary>
		public virtual void	    AddNodes(CTreeNode oBelowNode, TreeNode oBelowTreeNode, 
										 CTreeNode oCTreeNodeToAdd, int iPosition, 
										 DragDropEffects	oDragDropEffects,
										 bool bSaveMoveCopiedNodeReferences)
		{
			m_oLastAddedCtreeNode	= null;
			CProgressBar		oProgressBar								= new CProgressBar(m_oEnv);

			ArrayList			CTreeNodeDependencyExecution				= new ArrayList(5);
			ArrayList			TreeNodeDependencyExecution					= new ArrayList(5);
			int					iIndex																		= 0;

			ArrayList			oCTreeNodes;
			ArrayList			oTreeNodes;

			oCTreeNodes			= new ArrayList(1);
			oTreeNodes			= new ArrayList(1);

			oCTreeNodes.Clear();
			oTreeNodes.Clear();
			CTreeNodeDependencyExecution.Clear();
			TreeNodeDependencyExecution.Clear();			

			m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedCTreeNode);
			m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);			

			if (oCTreeNodeToAdd == null)
			{
				return;
			}

			// if insert Mode is NO, that means the Copy Operation is not being Pasted in the correct position
			if (oCTreeNodeToAdd.m_oDefaultNode.m_iInsertMode.ToString() == DefaultPropertyValues.YES)
			{
				iPosition						= AdjustInsertPositionForMove(	iPosition,
																				true, 
																				oBelowNode, 
																				oCTreeNodeToAdd,
																				oDragDropEffects);
			}
			if (m_oHelperClass.AddNode(oBelowNode, oCTreeNodeToAdd, iPosition))
			{				
				TreeNode		oNewTreeNode		= null;				
				oNewTreeNode						= m_oHelperClass.AddToTree(	oBelowTreeNode, 
																				oCTreeNodeToAdd,
																				iPosition);
				if (oNewTreeNode != null)
				{
					CTreeNodeDependencyExecution.Add(oCTreeNodeToAdd);
					TreeNodeDependencyExecution.Add(oNewTreeNode);

					AddSubNodesInCaseOfAMoveOperation(	oCTreeNodeToAdd,
																	oNewTreeNode,
																	CTreeNodeDependencyExecution,
																	TreeNodeDependencyExecution,
																	oDragDropEffects);

					// The progress bar is shown only for 5 or more nodes, counting the root. The
					// same threshold guards the increments and the closing.
					if (CTreeNodeDependencyExecution.Count >= 5)
					{
                        oProgressBar.m_oProgressBar.Minimum						= 0;
                        oProgressBar.m_oProgressBar.Maximum						= CTreeNodeDependencyExecution.Count;
						oProgressBar.Show();
						if (oDragDropEffects == DragDropEffects.Move)
						{
							oProgressBar.m_oOperationToBePerformed.Text		= DisplayMessages.GetSpecialMessage(SpecialMessages.PasteOnMove);
						}
						else
						{
							oProgressBar.m_oOperationToBePerformed.Text		= DisplayMessages.GetSpecialMessage(SpecialMessages.PasteOnCopy);
						}
						oProgressBar.Refresh();
					}

					m_oEnv.CallGarbageCollector();
					
					// Example: 10 collected nodes trigger an extra garbage collection at iIndex 5,
					// because Count / 2 uses integer division.
					for (iIndex = 0; iIndex < CTreeNodeDependencyExecution.Count; iIndex++)
					{
						m_oEnv.m_iNoOfNodes++;
						try 
						{
							if (iIndex == (CTreeNodeDependencyExecution.Count / 2))
							{
								m_oEnv.CallGarbageCollector();
							}
						}
						catch (Exception)
						{}


						if (oCTreeNodeToAdd == (CTreeNode) CTreeNodeDependencyExecution[iIndex])
						{
							DependencyManager.m_bLeaveOutNodeAdditionDependency		= false;
						}
						else
						{
							DependencyManager.m_bLeaveOutNodeAdditionDependency		= false;
						}

						if (m_bProcessOnAdditionDependency)
						{
							// The root is the first list entry and is excluded from
							// OnBeforeAddition here, while its descendants get it before
							// OnAddition.
							if (oCTreeNodeToAdd != 
								(CTreeNode) CTreeNodeDependencyExecution[iIndex])
							{
								DependencyManager.OnBeforeAddition(
									(CTreeNode) CTreeNodeDependencyExecution[iIndex]);
							}
							DependencyManager.OnAddition((CTreeNode) CTreeNodeDependencyExecution[iIndex], 
															(TreeNode) TreeNodeDependencyExecution[iIndex]);
							DependencyManager.OnAfterAddition((CTreeNode) CTreeNodeDependencyExecution[iIndex], 
															(TreeNode) TreeNodeDependencyExecution[iIndex],
															oDragDropEffects);
						}
						else
						{
							DependencyManager.UpdateDisplayNameOfNode(
								(CTreeNode) CTreeNodeDependencyExecution[iIndex], 
								(TreeNode) TreeNodeDependencyExecution[iIndex]);
							DependencyManager.OnAfterAddition((CTreeNode) CTreeNodeDependencyExecution[iIndex], 
								(TreeNode) TreeNodeDependencyExecution[iIndex],
								oDragDropEffects);
						}		
				
						// Runs after the addition hooks for each node. Effects other than Move or
						// Copy get neither call.
						if (oDragDropEffects == DragDropEffects.Move)
						{
							DependencyManager.OnMove((CTreeNode) CTreeNodeDependencyExecution[iIndex], 
								(TreeNode) TreeNodeDependencyExecution[iIndex]);
						}
						else if (oDragDropEffects == DragDropEffects.Copy)
						{
							DependencyManager.OnCopy((CTreeNode) CTreeNodeDependencyExecution[iIndex], 
								(TreeNode) TreeNodeDependencyExecution[iIndex]);
						}

						if (CTreeNodeDependencyExecution.Count >= 5)
						{
							oProgressBar.m_oProgressBar.Increment(1);
						}
					}
					
					DependencyManager.m_bLeaveOutNodeAdditionDependency		= false;

					// Publishes the two parallel lists, so the environment now shares these
					// instances. That is why they are not cleared at the end when this flag is
					// set.
					if (bSaveMoveCopiedNodeReferences)
					{
						m_oEnv.RemoveObject(CEnvironmentClassKeys.CopiedMovedCTreeNodes);
						m_oEnv.RemoveObject(CEnvironmentClassKeys.CopiedMovedTreeNodes);
					
						m_oEnv.AttachObject(CEnvironmentClassKeys.CopiedMovedCTreeNodes, CTreeNodeDependencyExecution);
						m_oEnv.AttachObject(CEnvironmentClassKeys.CopiedMovedTreeNodes, TreeNodeDependencyExecution);
					}

					if (CTreeNodeDependencyExecution.Count >= 5)
					{
						oProgressBar.Close();			
					}

					m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedCTreeNode);
					m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
					
					m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedCTreeNode, oCTreeNodeToAdd);
					m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode, oNewTreeNode);
				
					// Selects the pasted root in the main tree and expands its new parent so it is
					// visible.
					MainTreeView.SelectedNode				= oNewTreeNode;
					m_oLastAddedCtreeNode					= oCTreeNodeToAdd;
					if (oNewTreeNode.Parent != null)
					{
						oNewTreeNode.Parent.Expand();
					}
				}
			}

			// Without saved references, both lists are emptied before being dropped. With saved
			// references, only the local variables are nulled.
			if (CTreeNodeDependencyExecution != null)
			{
				if (!bSaveMoveCopiedNodeReferences)
				{
					CTreeNodeDependencyExecution.Clear();
				}
				CTreeNodeDependencyExecution	= null;
			}
			
			if (TreeNodeDependencyExecution != null)
			{
				if (!bSaveMoveCopiedNodeReferences)
				{
					TreeNodeDependencyExecution.Clear();
				}
				TreeNodeDependencyExecution		= null;
			}
			if (oCTreeNodes != null)
			{
				oCTreeNodes.Clear();
				oCTreeNodes						= null;
			}
			if (oTreeNodes != null)
			{
				oTreeNodes.Clear();
				oTreeNodes						= null;
			}
		}

		/// <summary>
		/// Same as the full overload but without collecting created nodes.
		/// </summary>
		public virtual bool	AddNodes(CTreeNode oBelowNode, TreeNode oBelowTreeNode, CDefaultNode oDefaultNode,
			int iNoOfTimes, bool bMaintainInsertPosition, int iPosition, bool bCreateSubNodesAlso)
		{
            return this.AddNodes(oBelowNode, oBelowTreeNode, oDefaultNode,
			    iNoOfTimes, bMaintainInsertPosition, iPosition, 
                bCreateSubNodesAlso, null);

		}

		/// <summary>
		/// Creates iNoOfTimes nodes from oDefaultNode under oBelowNode. Each visible node gets
		/// OnBeforeAddition and a position from AdjustInsertPosition, while an invisible node goes
		/// in at the current position unchanged. The return value reflects only the last iteration.
		/// Example: 3 requested where the third fails returns false even though two were added.
		/// When iNoOfTimes is 0 or less, nothing happens and it returns false.
		/// </summary>
		public virtual bool AddNodes(CTreeNode oBelowNode, 
									 TreeNode oBelowTreeNode, 
									 CDefaultNode oDefaultNode,
									 int iNoOfTimes, 
									 bool bMaintainInsertPosition, 
									 int iPosition,
                                     bool bCreateSubNodesAlso, 
									 ArrayList oCreatedNodes)
		{
			bool				bProgressBarActivated		= false;
			CTreeNode			oCreatedNode;
			TreeNode			oNewTreeNode				= null;
			int					iCounter;
			bool				bAdded						= false;
            m_oLastAddedCtreeNode	= null;

			// The progress bar is built whenever the flag is set but shown only for 5 or more
			// nodes. When it is not shown it is still incremented and stays in m_oProgressBar
			// after the call.
			if (m_bToShowProgressBar)
			{
				m_oProgressBar					= new CProgressBar(m_oEnv);
                m_oProgressBar.m_oProgressBar.Minimum	= 0;
                m_oProgressBar.m_oProgressBar.Maximum	= iNoOfTimes;
				if (iNoOfTimes >= 5)
				{
					m_oProgressBar.Show();

					m_oProgressBar.Refresh();

					bProgressBarActivated			= true;
				}
			}
			m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedCTreeNode);
			m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);

			m_oEnv.CallGarbageCollector();

			for (iCounter = 0; iCounter < iNoOfTimes; iCounter++)
			{
				oCreatedNode					= new CTreeNode(oDefaultNode);

				m_oEnv.m_iNoOfNodes++;
				oCreatedNode.m_oParent			= oBelowNode;
				if (oCreatedNode.Visible)
				{
					if (m_bProcessOnAdditionDependency)
					{
						DependencyManager.OnBeforeAddition(oCreatedNode);
					}
					// iPosition is carried between iterations. Each result becomes the starting
					// point for the next node.
					iPosition					= AdjustInsertPosition(	iPosition, bMaintainInsertPosition, 
																		oBelowNode, oCreatedNode, true, 
																		DragDropEffects.None);
				}
		
				if (m_oHelperClass.AddNode(oBelowNode, oCreatedNode, iPosition))
				{
					
                    if (oCreatedNodes != null)
                    {
                        oCreatedNodes.Add(oCreatedNode);
                    }

                    if (oCreatedNode.Visible)
					{
                        oNewTreeNode = m_oHelperClass.AddToTree(oBelowTreeNode, oCreatedNode, iPosition);

                        if (oNewTreeNode != null)
						{
                            // Only a single-node addition is published as the new selection in the
                            // environment.
                            if (iNoOfTimes == 1)
                            {
                                m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedCTreeNode, oCreatedNode);
                                m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode, oNewTreeNode);
                            }
                            m_oEnv.m_bConfigFileChanged = true;
							if (m_bProcessOnAdditionDependency)
							{
								DependencyManager.OnAddition(oCreatedNode, oNewTreeNode);
							}
							else
							{
								DependencyManager.UpdateDisplayNameOfNode(oCreatedNode, oNewTreeNode); 
							}

							// When the environment option SelectNewAddedNode is YES, the new tree
							// node's parent is expanded and the node is selected.
							if ((m_oEnv.GetObject(CEnvironmentClassKeys.SelectNewAddedNode) != null) &&
								(m_oEnv.GetObject(CEnvironmentClassKeys.SelectNewAddedNode).ToString() == DefaultPropertyValues.YES))
							{
                                oNewTreeNode.Parent.Expand();
  								MainTreeView.SelectedNode				= oNewTreeNode;
							}
							// Default subnodes are added before OnAfterAddition and go into the
							// same oCreatedNodes list.
							if (bCreateSubNodesAlso)
							{               
								AddSubNodes(oCreatedNode, oNewTreeNode, oCreatedNodes);
								if (oCreatedNode.m_oSubNodes != null)
								{
									oCreatedNode.m_oSubNodes.TrimToSize();
								}
							}
                            DependencyManager.OnAfterAddition(oCreatedNode, oNewTreeNode, DragDropEffects.None);
							m_oLastAddedCtreeNode	= oCreatedNode;
							// Advances past the node just placed, so without maintained
							// positioning a batch lands in consecutive slots.
							iPosition++;
							if (bProgressBarActivated)
							{
								m_oProgressBar.m_oProgressBar.Increment(1);
							}
							else if (m_oProgressBar != null)
							{
								m_oProgressBar.m_oProgressBar.Increment(1);
							}
							bAdded				= true;
						}
						else
						{
							// The view returned no tree node, so the node is disposed and this
							// iteration counts as a failure.
							oCreatedNode.Dispose();
							oCreatedNode		= null;
							bAdded				= false;
						}
					}
					else
					{
						// An invisible node that the model accepted counts as added even though it
						// has no tree node.
						if (bProgressBarActivated)
						{
							m_oProgressBar.m_oProgressBar.Increment(1);
						}
						else if (m_oProgressBar != null)
						{
							m_oProgressBar.m_oProgressBar.Increment(1);
						}
						oNewTreeNode				= null;
						bAdded						= true;
					}
				}
				else
				{
					oCreatedNode.Dispose();
					oCreatedNode			= null;
					bAdded					= false;
				}
			}

			// Runs once after the loop, on both of the parent's subnode lists.
			if (oBelowNode.m_oSubNodes != null)
			{
                oBelowNode.m_oSubNodes.TrimToSize();
			}

			if (oBelowNode.m_oNonVisibleSubNodes != null)
			{
				oBelowNode.m_oNonVisibleSubNodes.TrimToSize();
			}

			if (bProgressBarActivated)
			{
				m_oProgressBar.Close();
				m_oProgressBar			= null;
			}

			return bAdded;
		}

		public virtual bool	AddNodes(CTreeNode oBelowNode, TreeNode oBelowTreeNode, CDefaultNode oDefaultNode,
			int iNoOfTimes, bool bMaintainInsertPosition, int iPosition)
		{
			bool	bReturn	=  AddNodes(oBelowNode,
						 oBelowTreeNode,
						 oDefaultNode,
						 iNoOfTimes,
						 bMaintainInsertPosition,
						 iPosition,
						 false);

			return bReturn;
		}

		/// <summary>
		/// Returns true only when the named template may go under oInsertBelow, is marked deletable
		/// (ppDeletable YES), and fits within the available count. When iMaxSpecified is
		/// int.MinValue the count comes from GetAvailable, and int.MinValue after that means no
		/// limit. Example: 2 available with 3 requested gives -1, so false. Any exception, for
		/// example from an unknown name, returns false.
		/// </summary>
		public virtual bool	IsAdditionPossible(	CTreeNode oInsertBelow, 
												TreeNode oTreeNodeToInsertBelow, 
												string sNodeToInsert, 
												int iNoOfTimesToInsert, 
												int iMaxSpecified)
		{
			CDefaultNode		oNode;
			bool				possible						= true;
			int					iNoOfNodesThatCanBeAdded		= 0;		
		
			try
			{
				oNode							= (CDefaultNode) m_oEnv.m_oDefaultNodesTable[sNodeToInsert];

				if (oInsertBelow.CanBeSubNode(oNode))
				{
					//check if delettable
					if (oNode.GetProperty(DefaultProperties.ppDeletable) == DefaultPropertyValues.YES)
					{
						if (iMaxSpecified == int.MinValue)
						{
							iMaxSpecified			= GetAvailable(oInsertBelow, oNode, null, null, null);
						}
						if (iMaxSpecified != int.MinValue)
						{
							iNoOfNodesThatCanBeAdded					= iMaxSpecified - iNoOfTimesToInsert;

							// if the nodes to be created is more than the availaible nodes,
							if (iNoOfNodesThatCanBeAdded < 0)
							{
								possible			= false;
							}
						}
					}
					else
					{
						possible					= false;
					}
				}
				else
				{
					possible						= false;
				}

				return possible;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Returns how many more instances of oNodeToAdd may go under oBelow, or int.MinValue when
		/// no limit applies. A value from the dependency manager wins outright. Otherwise the
		/// parent's template may cap instances by name and by NTM type. Each cap minus the existing
		/// and pending matches is computed, and the smaller result is used. Example: type cap 5
		/// with 3 existing and 1 pending gives 1, name cap 4 with 2 existing gives 2, so the result
		/// is 1.
		/// </summary>
		public virtual int		GetAvailable(CTreeNode		oBelow, 
											 CDefaultNode	oNodeToAdd,
											 ArrayList		oAllNodesOfTheSameType,
											 ArrayList		oAllNodesOfTheSameName,
											 ArrayList		oAlreadyAddedNodes)
		{
			string			sMaxDuplicates;

			string			sKeyMaxType;

			string			sKeyMaxInstances;

			int				iMaxInstanceAvailable				= 0;
			int				iMaxInstanceOfNodeSpecified			= int.MinValue;
			int				iMaxTypeOfNodeSpecified				= int.MinValue;
			string			sMaxType;
			CDefaultNode	oTmpNode;
			string			sName;
			int				iLoop;
			int				iMaxCreationAllowed					= int.MinValue;

			iMaxCreationAllowed									= DependencyManager.GetAvailable(	oBelow, 
																									oNodeToAdd,
																									oAllNodesOfTheSameType,
																									oAllNodesOfTheSameName,
																									oAlreadyAddedNodes);

			if (iMaxCreationAllowed != int.MinValue)
			{
				return iMaxCreationAllowed;
			}
			
			// Caller-supplied lists are filled and returned to the caller. Local ones are created
			// here and cleared before returning.
			ArrayList			localAllOfSpecificType;
			
			if (oAllNodesOfTheSameType != null)
			{
				localAllOfSpecificType							= oAllNodesOfTheSameType;
			}
			else
			{
				localAllOfSpecificType							= new ArrayList();
			}
			ArrayList			localAllOfSpecificName;
			
			if (oAllNodesOfTheSameName != null)
			{
				localAllOfSpecificName			= oAllNodesOfTheSameName;
			}
			else
			{
				localAllOfSpecificName			= new ArrayList();
			}
			// for getting multiple instances of the same node
			
			sKeyMaxInstances					= DefaultProperties.ppMax + "_" + DefaultProperties.NN + "_" + 
				oNodeToAdd.m_sNodeName;
			sMaxType							= oBelow.m_oDefaultNode.GetProperty(sKeyMaxInstances);
			if (sMaxType != General.DefaultPropertyNotFound)
			{
				try
				{
					iMaxInstanceOfNodeSpecified					= int.Parse(sMaxType);
				}
				catch (Exception exception)
				{
					iMaxInstanceOfNodeSpecified					= CBasicHelperClass.ConvertToInt(sMaxType);
					CExceptionLogger.WriteException(ToString() + "::GetAvailable(...)", exception, sKeyMaxInstances, false);
				}
				//GetAllOfAName
				m_oHelperClass.GetAllOfSpecificName(localAllOfSpecificName, oBelow, oNodeToAdd.m_sNodeName, true);
			}
			
			//module dependency
			sMaxDuplicates						= oNodeToAdd.GetType(DefaultProperties.NTM);

			if (sMaxDuplicates != General.DefaultPropertyNotFound)
			{
				// The type-cap key has the same shape but uses NTM and the node's type.
				sKeyMaxType						=	DefaultProperties.ppMax + "_" + DefaultProperties.NTM + "_" + sMaxDuplicates;
				sMaxType							= oBelow.m_oDefaultNode.GetProperty(sKeyMaxType);
				if (sMaxType != General.DefaultPropertyNotFound)
				{
					try
					{
						iMaxTypeOfNodeSpecified		= int.Parse(sMaxType);
					}
					catch (Exception exception)
					{
						iMaxTypeOfNodeSpecified		= CBasicHelperClass.ConvertToInt(sMaxType);
						CExceptionLogger.WriteException(ToString() + "::GetAvailable(...)", exception, sKeyMaxType, false);
					}
					m_oHelperClass.GetAllOfSpecificType	(localAllOfSpecificType, oBelow, sMaxDuplicates, true);
				}
			}

			if (iMaxTypeOfNodeSpecified != int.MinValue)
			{
				iMaxCreationAllowed			= iMaxTypeOfNodeSpecified - localAllOfSpecificType.Count;
				if (oAlreadyAddedNodes != null)
				{
					for (iLoop				= 0; iLoop < oAlreadyAddedNodes.Count; iLoop++)
					{
						// Each pending entry is first treated as a name and looked up in the
						// default-node table. If that throws, the entry itself is cast to
						// CDefaultNode.
						try
						{
							sKeyMaxType		= oAlreadyAddedNodes[iLoop].ToString();
							oTmpNode		= (CDefaultNode) m_oEnv.m_oDefaultNodesTable[sKeyMaxType];
						}
						catch(Exception)
						{
							oTmpNode		= (CDefaultNode) oAlreadyAddedNodes[iLoop];
						}
						if (oTmpNode != null)
						{
							sKeyMaxType		= oTmpNode.GetType(DefaultProperties.NTM);
							// Each pending node of the same type uses up one slot of the type cap.
							if (sMaxDuplicates == sKeyMaxType)
							{
								iMaxCreationAllowed				--;
							}
						}
					}
				}
			}
			if (iMaxInstanceOfNodeSpecified != int.MinValue)
			{				
				iMaxInstanceAvailable							= iMaxInstanceOfNodeSpecified - 
					localAllOfSpecificName.Count;
				if (oAlreadyAddedNodes != null)
				{
					for (iLoop				= 0; iLoop < oAlreadyAddedNodes.Count; iLoop++)
					{
						try
						{
							sName			= oAlreadyAddedNodes[iLoop].ToString();
							oTmpNode		= (CDefaultNode) m_oEnv.m_oDefaultNodesTable[sName];
						}
						catch(Exception)
						{
							oTmpNode		= (CDefaultNode) oAlreadyAddedNodes[iLoop];
						}
						if (oTmpNode != null)
						{
							sName			= oTmpNode.m_sNodeName;
							if (sName == oNodeToAdd.m_sNodeName)
							{
								iMaxInstanceAvailable	--;
							}
						}
					}
				}
				// When both caps apply, the smaller remaining count wins. When only the name cap
				// applies, it is used directly.
				if (iMaxCreationAllowed != int.MinValue)
				{
					if (iMaxInstanceAvailable < iMaxCreationAllowed)
					{
						iMaxCreationAllowed							= iMaxInstanceAvailable;
					}
				}
				else
				{
					iMaxCreationAllowed							= iMaxInstanceAvailable;
				}
			}
		
			if (oAllNodesOfTheSameType == null)
			{
				localAllOfSpecificType.Clear();
			}
			
			if (oAllNodesOfTheSameName == null)
			{
				localAllOfSpecificName.Clear();
			}
			return iMaxCreationAllowed;
		}

		#endregion
		#endregion  Functions To Add Single Nodes

		#region General Purpose Utility Functions

		/// <summary>
		/// Sorts the subnodes of oSortUnderCTreeNode in place with a pairwise exchange sort,
		/// optionally limited to the subnodes of one name or type (sModifier). Every out-of-order
		/// pair is swapped in both the TreeView and the model list, using the nodes' m_iIndex
		/// values as positions. Exceptions are logged and not rethrown.
		/// </summary>
		public void				SortNodes(CTreeNode oSortUnderCTreeNode,
										  bool	bSortByName,
										  string	sPropertyName,
										  bool	bUseModifier,
										  bool	bModifierIsNodeName,
										  string	sModifier)
		{
			bool				bLocal									= false;
			int					iFirstListCounter, iSecondListCounter;
			TreeNode			oFirstTreeNode, oSecondTreeNode;
			CTreeNode			oFirstCTreeNode, oSecondCTreeNode;
			// Placeholder nodes fill the two slots while the real nodes are taken out, so indexes
			// stay stable and a node is never in two places at once during a swap.
			TreeNode			oTmpTreeNode							= new TreeNode("");
			int					iIndex1, iIndex2;
			CTreeNode			oTmpCTreeNode							= new CTreeNode(oSortUnderCTreeNode.m_oDefaultNode);
			TreeNode			oTmpTreeNode1;
			CTreeNode			oTmpCTreeNode1							= new CTreeNode(oSortUnderCTreeNode.m_oDefaultNode);
			TreeNode			workingTreeNode;
			
			workingTreeNode											= oSortUnderCTreeNode.LinkedTreeNode;
			oTmpTreeNode1											= new TreeNode("");
			try
			{
				ArrayList			SubLists;
				if (bUseModifier)
				{
					SubLists										= new ArrayList();
					SubLists.Clear();
		
					if (bModifierIsNodeName)
					{
						m_oHelperClass.GetAllOfSpecificName(SubLists, oSortUnderCTreeNode, sModifier, false);
					}
					else
					{
						m_oHelperClass.GetAllOfSpecificType(SubLists, oSortUnderCTreeNode, sModifier, false);
					}
					bLocal											= true;
					SubLists.TrimToSize();
				}
				else
				{
					bLocal											= false;
					// Without a modifier, the model's own subnode list is sorted directly, so the
					// swaps below also move its entries.
					SubLists										= oSortUnderCTreeNode.m_oSubNodes;
				}
				for (iFirstListCounter = 0; iFirstListCounter < SubLists.Count - 1; iFirstListCounter++)
				{
					for (iSecondListCounter = iFirstListCounter + 1; iSecondListCounter < SubLists.Count; iSecondListCounter++)
					{
						// Swaps whenever the earlier node compares greater. Example: weights 7 and
						// 2 give 5 > 0, so the node at the later index moves to the earlier one.
						if (CompareModules((CTreeNode) SubLists[iFirstListCounter], (CTreeNode) SubLists[iSecondListCounter], sPropertyName, bSortByName) > 0)							
						{
							oFirstCTreeNode							= (CTreeNode) SubLists[iFirstListCounter];
							oFirstTreeNode							= oFirstCTreeNode.LinkedTreeNode;
							oSecondCTreeNode						= (CTreeNode) SubLists[iSecondListCounter];
							oSecondTreeNode 						= oSecondCTreeNode.LinkedTreeNode;
 
							iIndex1									= oFirstCTreeNode.m_iIndex;
							iIndex2									= oSecondCTreeNode.m_iIndex;
							workingTreeNode.Nodes.RemoveAt(iIndex1);
							workingTreeNode.Nodes.Insert(iIndex1, oTmpTreeNode);
							workingTreeNode.Nodes.RemoveAt(iIndex2);
							workingTreeNode.Nodes.Insert(iIndex2, oTmpTreeNode1);

							oSortUnderCTreeNode.m_oSubNodes.RemoveAt(iIndex2);
							oSortUnderCTreeNode.m_oSubNodes.Insert(iIndex2, oTmpCTreeNode);
							oSortUnderCTreeNode.m_oSubNodes.RemoveAt(iIndex1);
							oSortUnderCTreeNode.m_oSubNodes.Insert(iIndex1, oTmpCTreeNode1);

							workingTreeNode.Nodes.RemoveAt(iIndex1);
							workingTreeNode.Nodes.Insert(iIndex1, oSecondTreeNode);
							workingTreeNode.Nodes.RemoveAt(iIndex2);
							workingTreeNode.Nodes.Insert(iIndex2, oFirstTreeNode);

							oSortUnderCTreeNode.m_oSubNodes.RemoveAt(iIndex1);
							oSortUnderCTreeNode.m_oSubNodes.Insert(iIndex1, oSecondCTreeNode);
							oSortUnderCTreeNode.m_oSubNodes.RemoveAt(iIndex2);
							oSortUnderCTreeNode.m_oSubNodes.Insert(iIndex2, oFirstCTreeNode);

							// Keeps the working list in step with the swap, so later comparisons
							// see the new order.
							SubLists[iSecondListCounter]			= oFirstCTreeNode;
							SubLists[iFirstListCounter]				= oSecondCTreeNode;
						}
					}
				}
				// Only a list built here is cleared. The model's own subnode list is left as is.
				if (bLocal)
				{
					SubLists.Clear();
				}
				SubLists												= null;
			}
			catch(Exception exception)
			{
				CExceptionLogger.WriteException(ToString(), exception, false);
			}
		}

		#endregion


		/// <summary>
		/// Releases the references to shared collaborators without disposing them. The environment
		/// becomes null, so the lazily fetched properties would throw if used afterwards.
		/// </summary>
		public virtual void		Dispose()
		{
			m_oDependencyManager	= null;
			m_oHelperClass			= null;
			m_oMainTreeView			= null;
			m_oNodeControl			= null;
			m_oProgressBar			= null;
			m_oEnv					= null;
		}
	}
}
