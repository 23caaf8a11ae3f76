/*
 * Routes tree-editor events such as addition, deletion, move, copy, save, load, validation and
 * consistency checks to per-node handler objects held in one sorted table keyed by string. Most
 * hooks try three keys in turn: the node's own name, then the first of its default node's type
 * strings that has an entry, then the CKeys.DefaultDependency fallback. The first match handles
 * the call, and the others are never consulted. A few hooks, such as connect, compare, the keyed
 * save and load, and the tree-node comparer, go only to fixed entries like CKeys.General or
 * CKeys.SecurityDependency. Every hook catches its own exceptions, shows them through a message
 * object fetched lazily from the shared environment, and returns a neutral value (false, null, 0
 * or int.MinValue), so callers never see the exception itself.
 */
using System;


using System.Windows.Forms;
using System.Collections;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Each virtual hook can be overridden to change routing for one event. Each returns its own
	/// neutral value both when no handler is found and when a handler throws, so a caller cannot
	/// tell those two cases apart from the return value alone.
	/// </summary>
	public class CDependencyManager
	{
		#region variable_declaration

		/// <summary>
		/// Shared environment object. It provides the message display object on demand and receives
		/// this manager under DependencyManagerKey. Dispose sets it to null.
		/// </summary>
		protected CEnvironmentClass m_oEnv;
		/// <summary>
		/// Table of handler objects keyed by node name, type string or one of the CKeys constants.
		/// It is a SortedList, so a missing key reads back as null rather than throwing, but a null
		/// key throws ArgumentNullException. Each read is cast to the type the caller expects, so
		/// an entry of another type under a looked-up key makes the cast throw.
		/// </summary>
		protected SortedList m_oDependencyObject;
		/// <summary>
		/// Cached message display object. It stays null until the first caught exception, when it
		/// is read from the environment under MessagesObject and then reused by every later catch
		/// block.
		/// </summary>
		protected CDisplayMessages	m_oDisplayMessages;

	    
		/// <summary>
		/// Public flag set to false in the constructor. Nothing in this class reads it.
		/// </summary>
		public	bool			m_bLeaveOutAutoIncrDependency;
		/// <summary>
		/// Public flag set to false in the constructor. Nothing in this class reads it, just like
		/// the flag above.
		/// </summary>
		public  bool			m_bLeaveOutNodeAdditionDependency;
		#endregion
		/// <summary>
		/// The environment must not be null, because AttachObject is called on it straight away.
		/// The manager registers itself there before its handler table exists.
		/// </summary>
		public CDependencyManager( CEnvironmentClass	oEnv)
		{
			m_oEnv							=		oEnv;
			m_oDisplayMessages				=		null;

			// Stores this instance in the environment so that other code holding only the
			// environment can look the manager up by DependencyManagerKey.
			m_oEnv.AttachObject( CEnvironmentClassKeys.DependencyManagerKey, this );
			// Starts with capacity 1. SortedList grows as entries are added and keeps its keys in
			// sorted order, which is the order Dispose walks through.
			m_oDependencyObject				=		new SortedList( 1 );

			m_bLeaveOutAutoIncrDependency	=		false;
			m_bLeaveOutNodeAdditionDependency =		false;
		}

		/// <summary>
		/// Direct lookup by key only, with no type or default fallback. It returns null when the
		/// key is absent. A null key throws, because this method has no catch block.
		/// </summary>
		public CNodeDependency GetDependencyObject( string	sModifier )
		{
			CNodeDependency		oObject	=		null;

			oObject				=	(CNodeDependency)m_oDependencyObject[ sModifier ];

			return	oObject;
		}
		
		/// <summary>
		/// Resolves the handler for a node with the same three-step chain the hooks use: the node
		/// name first, then a type match on m_oDefaultNode, then the DefaultDependency entry. It
		/// has no catch block, so a null node or a wrong-typed entry throws to the caller. It
		/// returns null only when none of the three steps finds an entry.
		/// </summary>
		public CNodeDependency GetDependencyObject( CTreeNode	oNode	)
		{
			CNodeDependency	oObject	=		(CNodeDependency) m_oDependencyObject[oNode.GetNodeName()];
			if( oObject == null )
			{
				oObject			=		GetTypeDependency( oNode.m_oDefaultNode );
			}

			if( oObject == null )
			{
				oObject							=		(CNodeDependency)m_oDependencyObject[   CKeys.DefaultDependency	];
			}

			return	oObject;
		}

		/// <summary>
		/// Walks the default node's type strings in array order and returns the first one present
		/// in the table. For example, with types {"T1","T2"} and only "T2" registered, "T1" misses
		/// and the "T2" handler is returned. If both were registered, "T1" would win. A null
		/// default node or a null types array gives null.
		/// </summary>
		protected CNodeDependency GetTypeDependency( CDefaultNode	oDefaultNode	)
		{
			int				i;
			string[]		sAllTypes		=   null;
			string			sValue;

			CNodeDependency		oDependency =   null;
			// A new helper is created on every call. It is used only to pass each type string
			// through SafeTrim before the lookup.
			CBasicHelperClass	oBasicHelper =	new CBasicHelperClass();

			if( oDefaultNode != null )
			{
				sAllTypes			=		oDefaultNode.GetAllTypes();

				if( sAllTypes	!= null )
				{
					for( i=0; i<sAllTypes.Length; i++ )
					{
						sValue		=		oBasicHelper.SafeTrim( sAllTypes[i] );
						// The cast expects a node handler, so a type string that collides with a
						// special key whose entry is of another type would throw here.
						oDependency =		(CNodeDependency)m_oDependencyObject[sValue];
						if( oDependency != null )
						{
							// Stops at the first hit, so type strings later in the array are only
							// reached when every earlier one missed.
							break;
						}
					}
				}
			}
			
			return oDependency;
		}
		
		/// <summary>
		/// Convenience overload for tree nodes. Reading m_oDefaultNode on a null node throws
		/// NullReferenceException, which the calling hooks catch and display.
		/// </summary>
		protected CNodeDependency GetTypeDependency( CTreeNode	oNode	)
		{
			return GetTypeDependency( oNode.m_oDefaultNode );
		}
		#region event_routines

		/// <summary>
		/// Asks the resolved handler for the new node whether the addition may go ahead, or
		/// whatever its bool result means. With no handler at any of the three levels, it returns
		/// false.
		/// </summary>
		public virtual bool OnBeforeAddition( CTreeNode  oNewAddedNode)
		{
			bool					bReturnCode		=			false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oNewAddedNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					// The |= against an initial false gives the same result as plain assignment,
					// because no earlier value can be true at this point.
					bReturnCode		|=			oDependency.OnBeforeAddition( oNewAddedNode );
					return	bReturnCode;
				}


				// Reached only when no entry exists under the node's own name. A type-level
				// handler found here shadows the default handler completely.
				oDependency					=		GetTypeDependency( oNewAddedNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnBeforeAddition( oNewAddedNode );
					return	bReturnCode;
				}

				// Last resort. If the table has no DefaultDependency entry either, the initial
				// false is returned.
				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnBeforeAddition( oNewAddedNode );
				}

				return bReturnCode;

			}
			catch(Exception exe)
			{
				// Lazy fetch of the message display object. If the environment has no
				// MessagesObject, or was cleared by Dispose, the display call itself would throw
				// out of the catch block.
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		

		/// <summary>
		/// Routes a double-click to the resolved handler. The handler may replace
		/// sDialogResourceFile through the ref parameter, and it returns the node to act on. When
		/// no handler matches, or an exception is caught, the result is null and
		/// sDialogResourceFile is left as the handler left it, or unchanged if no handler ran.
		/// </summary>
		public virtual CTreeNode OnDoubleClick( CTreeNode	oNodeDoubleClickedUpon, ref string	sDialogResourceFile )
		{
			CTreeNode				oReturnCode		=	null;
			

			try
			{
				CNodeDependency			oDependency		=	(CNodeDependency) m_oDependencyObject[ oNodeDoubleClickedUpon.GetNodeName() ];
				if( oDependency	!=	null )
				{
					oReturnCode		=	oDependency.OnDoubleClick( oNodeDoubleClickedUpon, ref sDialogResourceFile );
					return	oReturnCode;
				}

                

				oDependency					=		GetTypeDependency( oNodeDoubleClickedUpon );
				if( oDependency	!= null )
				{
					oReturnCode				=		oDependency.OnDoubleClick( oNodeDoubleClickedUpon, ref sDialogResourceFile );
					return	oReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					oReturnCode					=		oDependency.OnDoubleClick( oNodeDoubleClickedUpon,  ref sDialogResourceFile );
				}

				return oReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );			
				
				return	null;
			}
		}

		/// <summary>
		/// Post-addition hook. It receives the model node, its TreeNode and the drag-drop effect,
		/// so a handler can distinguish a plain add from a dropped copy or move. Routing uses the
		/// new node's name and types.
		/// </summary>
		public virtual bool OnAfterAddition( CTreeNode oNewAddedNode, TreeNode   oNewAddedTreeNode, DragDropEffects  oDragDropEffects	)
		{
			bool					bReturnCode		=			false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oNewAddedNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		|=			oDependency.OnAfterAddition(  oNewAddedNode, oNewAddedTreeNode, oDragDropEffects );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oNewAddedNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnAfterAddition( oNewAddedNode, oNewAddedTreeNode, oDragDropEffects );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[   CKeys.DefaultDependency	];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnAfterAddition( oNewAddedNode, oNewAddedTreeNode, oDragDropEffects );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}

				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}
		}

		/// <summary>
		/// Addition hook for the model node and its TreeNode. Same three-step routing. It returns
		/// false when nothing is registered or a handler throws.
		/// </summary>
		public virtual bool OnAddition( CTreeNode oNewAddedNode, TreeNode   oNewAddedTreeNode	)
		{
			bool					bReturnCode		=			false;
			try
			{				
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oNewAddedNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		|=			oDependency.OnAddition(  oNewAddedNode, oNewAddedTreeNode );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oNewAddedNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnAddition( oNewAddedNode, oNewAddedTreeNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnAddition( oNewAddedNode, oNewAddedTreeNode );
				}
				return bReturnCode;

			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}

				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;

			}
		}

		/// <summary>
		/// Deletion hook, routed by the node being deleted rather than its parent. A false result
		/// can mean the handler said false, no handler was found, or an exception was shown.
		/// </summary>
		public virtual bool OnDeletion( CTreeNode   oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted	)
		{
			bool					bReturnCode		=			false;
			try
			{								
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oNodeToBeDeleted.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		|=			oDependency.OnDeletion( oNodeToBeDeleted, oTreeNodeToBeDeleted );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oNodeToBeDeleted );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnDeletion( oNodeToBeDeleted, oTreeNodeToBeDeleted );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnDeletion( oNodeToBeDeleted, oTreeNodeToBeDeleted);
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}

				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}
		}

		/// <summary>
		/// Routed by the parent of the deleted node, because the deleted node is no longer passed
		/// in. Handlers registered under the parent's name or types are the ones notified.
		/// </summary>
		public virtual bool OnAfterDeletion( CTreeNode		oParentCTreeNode )
		{
			bool					bReturnCode		=			false;
			try
			{								
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oParentCTreeNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		|=			oDependency.OnAfterDeletion( oParentCTreeNode );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oParentCTreeNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnAfterDeletion( oParentCTreeNode  );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnAfterDeletion( oParentCTreeNode );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		/// <summary>
		/// Gives the handler the node, its TreeNode and the list of previous property values, so it
		/// can compare old and new values after an edit.
		/// </summary>
		public virtual bool OnUpdateOfProperties( CTreeNode  oCurrentNode, TreeNode  oCurrentTreeNode, ArrayList oOldProperties )
		{
			bool					bReturnCode		=			false;
			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCurrentNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		|=			oDependency.OnUpdateOfProperties( oCurrentNode, oCurrentTreeNode, oOldProperties );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oCurrentNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnUpdateOfProperties( oCurrentNode,	oCurrentTreeNode, oOldProperties );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnUpdateOfProperties( oCurrentNode, oCurrentTreeNode, oOldProperties );
				}
				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		/// <summary>
		/// Same routing as the property update hook, but it passes the previous security settings
		/// list instead of properties.
		/// </summary>
		public virtual bool OnUpdateOfSecurity( CTreeNode  oCurrentNode, TreeNode  oCurrentTreeNode, ArrayList oOldSecuritySettings )
		{
			bool					bReturnCode		=			false;
			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCurrentNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		|=			oDependency.OnUpdateOfSecurity( oCurrentNode, oCurrentTreeNode, oOldSecuritySettings );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oCurrentNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnUpdateOfSecurity( oCurrentNode,	oCurrentTreeNode, oOldSecuritySettings );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnUpdateOfSecurity( oCurrentNode, oCurrentTreeNode, oOldSecuritySettings );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		/// <summary>
		/// Post-save hook for one node and its TreeNode, routed by node name, then type, then
		/// default.
		/// </summary>
		public virtual bool OnAfterSave(CTreeNode	oCurrentNode, TreeNode   oCurrentTreeNode)
		{
			bool					bReturnCode		=			false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCurrentNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		|=			oDependency.OnAfterSave( oCurrentNode, oCurrentTreeNode );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oCurrentNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnAfterSave( oCurrentNode,	oCurrentTreeNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnAfterSave( oCurrentNode, oCurrentTreeNode );
				}
				return bReturnCode;

			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		/// <summary>
		/// Per-node save hook. It differs from the OnSave overload that takes a string key, which
		/// goes only to the security or general handler.
		/// </summary>
		public virtual bool OnSave(	CTreeNode  oCurrentNode, TreeNode  oCurrentTreeNode )
		{
			bool					bReturnCode		=			false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCurrentNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		|=			oDependency.OnSave( oCurrentNode, oCurrentTreeNode );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oCurrentNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnSave( oCurrentNode,	oCurrentTreeNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnSave( oCurrentNode, oCurrentTreeNode );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );


				return	false;
			}
		}

		/// <summary>
		/// Called per node while loading from a saved file. It receives only the model node,
		/// because no TreeNode is passed at this stage.
		/// </summary>
		public virtual bool OnLoadFromSavedFile( CTreeNode oCurrentNode )
		{
			bool					bReturnCode		=			false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCurrentNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		|=			oDependency.OnLoadFromSavedFile( oCurrentNode );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oCurrentNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnLoadFromSavedFile(  oCurrentNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnLoadFromSavedFile(  oCurrentNode );
				} 
				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}
		
		/// <summary>
		/// Lets the resolved handler recompute the name under which the node is saved. The bool
		/// result comes straight from the handler, or false on a miss or an exception.
		/// </summary>
		public virtual bool UpdateSaveNameOfNode( CTreeNode	oCurrentNode	)
		{
			bool					bReturnCode		=			false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCurrentNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		|=			oDependency.UpdateSaveNameOfNode( oCurrentNode );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oCurrentNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.UpdateSaveNameOfNode( oCurrentNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.UpdateSaveNameOfNode( oCurrentNode );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		/// <summary>
		/// Lets the resolved handler recompute the node's displayed name. It receives the TreeNode
		/// too, so the handler can update the visible text as well as the model.
		/// </summary>
		public virtual bool UpdateDisplayNameOfNode( CTreeNode	oCurrentNode, TreeNode  oCurrentTreeNode )
		{
			bool					bReturnCode		=			false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCurrentNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		|=			oDependency.UpdateDisplayNameOfNode( oCurrentNode, oCurrentTreeNode );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oCurrentNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.UpdateDisplayNameOfNode( oCurrentNode,  oCurrentTreeNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.UpdateDisplayNameOfNode( oCurrentNode,  oCurrentTreeNode );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}
		/// <summary>
		/// The bool comes from the handler with plain assignment. A miss or an exception gives
		/// false, which callers read as the normal deletion checks not being overridden.
		/// </summary>
		public virtual bool IsDeletionCheckingOverridden( CTreeNode   oCurrentNode, TreeNode oCurrentTreeNode)
		{
			bool					bReturnCode		=			false;
			try
			{								
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCurrentNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode			=			oDependency.IsDeletionCheckingOverridden( oCurrentNode, oCurrentTreeNode );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oCurrentNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.IsDeletionCheckingOverridden( oCurrentNode, oCurrentTreeNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.IsDeletionCheckingOverridden( oCurrentNode, oCurrentTreeNode );
				}
				
				return bReturnCode;				
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}
		/// <summary>
		/// Returns the handler's verdict on whether the node may be deleted. Because both a miss
		/// and an exception give false, a node with no handler at any level is reported as not
		/// deletable.
		/// </summary>
		public  virtual bool DeletionPossible( CTreeNode   oCurrentNode, TreeNode oCurrentTreeNode)
		{
			bool					bReturnCode		=			false;
			try
			{								
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCurrentNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode			=			oDependency.DeletionPossible( oCurrentNode, oCurrentTreeNode );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oCurrentNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.DeletionPossible( oCurrentNode, oCurrentTreeNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.DeletionPossible( oCurrentNode, oCurrentTreeNode );
				}
				
				return bReturnCode;				
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		/// <summary>
		/// Both iNewIndex and bMoveSetup are passed by ref through to the handler, so any change it
		/// makes flows back to the caller. If no handler is found, both keep their incoming values.
		/// </summary>
		public virtual bool MoveSetup( CTreeNode oMovedNode, CTreeNode oNewParent, ref int iNewIndex, ref bool  bMoveSetup)
 		{
			bool							bReturnCode		=		false;
			
			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oMovedNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode			=			oDependency.MoveSetup( oMovedNode, oNewParent, ref iNewIndex, ref bMoveSetup );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oMovedNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.MoveSetup( oMovedNode, oNewParent, ref iNewIndex, ref bMoveSetup  );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.MoveSetup( oMovedNode, oNewParent, ref iNewIndex, ref bMoveSetup  );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}


		/// <summary>
		/// Routed by the moved node. The handler may rewrite iIndex, the target position under
		/// oNewParent, through the ref parameter before the move happens.
		/// </summary>
		public virtual bool OnBeforeMove(	CTreeNode oMovedNode, CTreeNode oNewParent, ref int iIndex)
		{
			bool							bReturnCode		=		false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oMovedNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode			=			oDependency.OnBeforeMove( oMovedNode, oNewParent, ref iIndex );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oMovedNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnBeforeMove( oMovedNode, oNewParent, ref iIndex  );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnBeforeMove( oMovedNode, oNewParent, ref iIndex  );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		/// <summary>
		/// Post-move notification for the moved model node and its TreeNode, routed by the moved
		/// node's name and types.
		/// </summary>
		public virtual bool OnMove(			CTreeNode  oMovedNode, TreeNode  oMovedTreeNode)
		{
			bool							bReturnCode		=		false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oMovedNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode			=			oDependency.OnMove( oMovedNode, oMovedTreeNode );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oMovedNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnMove( oMovedNode, oMovedTreeNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnMove( oMovedNode, oMovedTreeNode );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		/// <summary>
		/// Routed by the original node rather than the copy, so the copy is handled by the source's
		/// handler even if its own name differs. The handler may change iIndex by ref.
		/// </summary>
		public virtual bool OnBeforeCopy(	CTreeNode oOriginalNode, CTreeNode oCopyBelow, CTreeNode oCopiedNode, ref int iIndex)
		{
			bool							bReturnCode		=		false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oOriginalNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode			=			oDependency.OnBeforeCopy( oOriginalNode, oCopyBelow, oCopiedNode, ref iIndex );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oOriginalNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnBeforeCopy( oOriginalNode, oCopyBelow, oCopiedNode, ref iIndex  );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnBeforeCopy( oOriginalNode, oCopyBelow, oCopiedNode, ref iIndex );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		/// <summary>
		/// Routed by the copied node itself. This can choose a different handler than OnBeforeCopy,
		/// which routes by the original.
		/// </summary>
		public virtual bool OnCopy(			CTreeNode  oCopiedNode, TreeNode  oCopiedTreeNode)
		{
			bool							bReturnCode		=		false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCopiedNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode			=			oDependency.OnCopy( oCopiedNode, oCopiedTreeNode );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oCopiedNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnCopy( oCopiedNode, oCopiedTreeNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnCopy( oCopiedNode, oCopiedTreeNode );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		/// <summary>
		/// Copy hook for a main node, with the same routing as OnCopy but calling the handler's
		/// main-node variant.
		/// </summary>
		public virtual bool OnCopyOfMainNode(			CTreeNode  oCopiedNode, TreeNode  oCopiedTreeNode)
		{
			bool							bReturnCode		=		false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCopiedNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode			=			oDependency.OnCopyOfMainNode( oCopiedNode, oCopiedTreeNode );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oCopiedNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnCopyOfMainNode( oCopiedNode, oCopiedTreeNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnCopyOfMainNode( oCopiedNode, oCopiedTreeNode );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );

				return	false;
			}
		}

		/// <summary>
		/// Routed by the parent oBelow, not by the node being added, so the parent's handler
		/// decides how many more children of this kind are allowed given the three lists of
		/// existing, same-name and already-added nodes.
		/// </summary>
		public virtual int GetAvailable( CTreeNode   oBelow ,  CDefaultNode  oNodeToAdd,  ArrayList  oAllNodesOfTheSameType,  ArrayList  oAllNodesOfTheSameName,  ArrayList  oAlreadyAddedNodes )
		{
			// int.MinValue is returned both when no handler exists at any level and when an
			// exception is caught.
			int					iReturnCode		=		int.MinValue;
			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oBelow.GetNodeName() ];
				if( oDependency	!=	null )
				{
					iReturnCode	=			oDependency.GetAvailable(   oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
					return	iReturnCode;
				}


				oDependency					=		GetTypeDependency( oBelow );
				if( oDependency	!= null )
				{
					iReturnCode				=		oDependency.GetAvailable(   oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
					return iReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					iReturnCode					=		oDependency.GetAvailable(  oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
				}

				return iReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				// The catch returns the current value of iReturnCode. That is still int.MinValue
				// if the handler itself threw, because the assignment never completed.
				return iReturnCode;
			}
		}

		/// <summary>
		/// Move and copy counterpart of GetAvailable, again routed by the drop target oBelow. It
		/// gets the dragged node and the drag-drop effect so that move and copy can be counted
		/// differently. It returns int.MinValue on a miss or an exception.
		/// </summary>
		public virtual int GetAvailableForMove( CTreeNode   oBelow, CTreeNode oMovedOrCopiedNode, CDefaultNode oNodeToAdd, DragDropEffects oDragDropEffects)
		{
			int					iReturnCode		=		int.MinValue;
			
			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oBelow.GetNodeName() ];
				if( oDependency	!=	null )
				{
					iReturnCode	=			oDependency.GetAvailableForMove(   oBelow, oMovedOrCopiedNode, oNodeToAdd, oDragDropEffects);
					return	iReturnCode;
				}


				oDependency					=		GetTypeDependency( oBelow );
				if( oDependency	!= null )
				{
					iReturnCode				=		oDependency.GetAvailableForMove(   oBelow,  oMovedOrCopiedNode, oNodeToAdd, oDragDropEffects);
					return iReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					iReturnCode					=		oDependency.GetAvailableForMove(  oBelow, oMovedOrCopiedNode, oNodeToAdd, oDragDropEffects);
				}

				return iReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return iReturnCode;
			}
		}
		
		/// <summary>
		/// Uses only the entry under CKeys.ConsistencyCheck, cast to CConsistencyCheck. It returns
		/// false when that entry is absent.
		/// </summary>
		public virtual bool PerformConsistencyCheck()
		{
			bool				bReturnCode		=		false;
			
			try
			{
				CConsistencyCheck	oCheck		=		(CConsistencyCheck)m_oDependencyObject[ CKeys.ConsistencyCheck ];
				if( oCheck != null )
				{
					// The generic check always runs before the specific one, and both run whenever
					// the entry exists. The results are OR'd, so the overall result is true if
					// either check returns true. For example, false then true gives true.
					bReturnCode		=		oCheck.GenericConsistencyCheck();
					bReturnCode		|=		oCheck.SpecificConsistencyCheck();
				}
				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}		
		}

		/// <summary>
		/// Comparer entry point backed only by the CKeys.General handler. bCompareDone tells the
		/// caller whether the returned ordering value is meaningful. With no general handler it is
		/// set to false and 0 is returned.
		/// </summary>
		public	virtual	int CompareCTreeNodeObjects( CTreeNode oX, CTreeNode oY, ref bool bCompareDone )
		{
			int					iReturnCode		=		0;
			
			try
			{
				// Read as CBaseDependency and then cast to CGeneralDependencies, so the General
				// entry must be a CGeneralDependencies or the cast throws into the catch block.
				CBaseDependency			oDependency		=		(CBaseDependency)m_oDependencyObject[CKeys.General];		
				if( oDependency != null )
				{
					iReturnCode		=		((CGeneralDependencies)oDependency).CompareCTreeNodeObjects( oX, oY, ref bCompareDone );
				}
				else
				{
					bCompareDone	=		false;
				}
				return iReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				// Forced to false after an exception, so the caller ignores the 0 and can fall
				// back to its own comparison.
				bCompareDone					=		false;
				return iReturnCode;
			}
		}


		/// <summary>
		/// Keyed save that serves only two keys. SecurityDependency goes to the security handler's
		/// OnSave and General to the general handler's OnSave. Any other key, even one with an
		/// entry, returns false without calling anything.
		/// </summary>
		public virtual bool OnSave( string sModifier )
		{
			bool				bReturnCode		=		false;
			
			try
			{
				CBaseDependency		oDependency			=		(CBaseDependency)m_oDependencyObject[ sModifier ];
				if( oDependency != null )
				{
					// The == on strings compares values, so the key passed in need not be the same
					// string instance as the CKeys constant.
					if( sModifier	==		CKeys.SecurityDependency )
					{
						bReturnCode		=		((CSecurityDependency)oDependency).OnSave();
					}
					if( sModifier	==		CKeys.General )
					{
						bReturnCode		=		((CGeneralDependencies)oDependency).OnSave();
					}
				}
				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}		
		}
		/// <summary>
		/// Load counterpart of the keyed OnSave, with the same two recognised keys. Any other key
		/// yields false.
		/// </summary>
		public virtual bool OnLoad( string sModifier )
		{
			bool				bReturnCode		=		false;
			
			try
			{
				CBaseDependency		oDependency			=		(CBaseDependency)m_oDependencyObject[ sModifier ];
				if( oDependency != null )
				{
					if( sModifier	==		CKeys.SecurityDependency )
					{
						bReturnCode		=		((CSecurityDependency)oDependency).OnLoad();
					}
					if( sModifier	==		CKeys.General )
					{
						bReturnCode		=		((CGeneralDependencies)oDependency).OnLoad();
					}
				}
				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}		
		}

		/// <summary>
		/// Routes by the default node's m_sNodeName field instead of a tree node name, then by the
		/// default node's own types, then by the default handler.
		/// </summary>
		public virtual bool OnDefaultLoad(CDefaultNode	oDefaultNode)
		{
			bool				bReturnCode		=		false;
			
			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oDefaultNode.m_sNodeName];
				if( oDependency	!=	null )
				{
					bReturnCode		=		oDependency.OnDefaultLoad(	oDefaultNode );
					return	bReturnCode;
				}


				oDependency					=		GetTypeDependency( oDefaultNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.OnDefaultLoad( oDefaultNode );
					return	bReturnCode;
				}

				oDependency						=		(CNodeDependency)m_oDependencyObject[CKeys.DefaultDependency];
				if( oDependency != null)
				{
					bReturnCode					=		oDependency.OnDefaultLoad( oDefaultNode );
				}
				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}		
		}
		/// <summary>
		/// Default load that takes no node, handled only by the CKeys.General handler. It returns
		/// false when there is none.
		/// </summary>
		public virtual bool OnDefaultLoad()
		{
			bool				bReturnCode		=		false;
			
			try
			{
				CBaseDependency			oDependency		=		(CBaseDependency)m_oDependencyObject[CKeys.General];		
				if( oDependency != null )
				{
					bReturnCode		=		((CGeneralDependencies)oDependency).OnDefaultLoad();
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}		
		}

		/// <summary>
		/// Connect event handled only by the General handler. The table entry is cast straight to
		/// CGeneralDependencies here, so an entry of another type under that key throws into the
		/// catch block.
		/// </summary>
		public virtual bool OnConnect()
		{
			bool							bReturnCode		=		false;
			
			try
			{
				CGeneralDependencies		oDependency		=	(CGeneralDependencies)m_oDependencyObject[CKeys.General];		
			
				if( oDependency != null )
				{
					bReturnCode		=		oDependency.OnConnect();
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}			

		}
		
		/// <summary>
		/// Compare event with the same General-only routing and casting as OnConnect. It returns
		/// false on a miss or an exception.
		/// </summary>
		public virtual bool OnCompare()
		{
			bool							bReturnCode		=		false;
			
			try
			{
				CGeneralDependencies		oDependency		=		(CGeneralDependencies)m_oDependencyObject[CKeys.General];		
			
				if( oDependency != null )
				{
					bReturnCode		=		oDependency.OnCompare();
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}			
		}
		#endregion
		/// <summary>
		/// Validates entered values for the node using the handler chosen by node name, then type,
		/// then default. The handler receives the error list plus the control-to-property and
		/// control lookups, so it can record which property numbers failed.
		/// </summary>
		public virtual bool CheckForCorrectValues( CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oPropertyNumbersWhichProducedAnError, SortedList oControlPropertyMapping, SortedList oControlList)
		{
			bool			bReturnCode		=		false;

			
			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCurrentNode.GetNodeName() ];
	
				if( oDependency	!=	null )
				{
					bReturnCode		=			oDependency.CheckForCorrectValues( oCurrentNode, oCurrentTreeNode, oPropertyNumbersWhichProducedAnError, oControlPropertyMapping, oControlList );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oCurrentNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.CheckForCorrectValues(  oCurrentNode,  oCurrentTreeNode, oPropertyNumbersWhichProducedAnError, oControlPropertyMapping, oControlList);
					return	bReturnCode;
				}
				
			
				oDependency			=		(CNodeDependency)m_oDependencyObject[ CKeys.DefaultDependency ];
				if( oDependency != null )
				{
					bReturnCode		=		oDependency.CheckForCorrectValues( oCurrentNode, oCurrentTreeNode, oPropertyNumbersWhichProducedAnError, oControlPropertyMapping, oControlList );
				}
				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}		
		}

		/// <summary>
		/// Message builder routed by node name, then type, then default. The handler gets the
		/// operation, modifier and error codes with extra information and appends text to
		/// oMessages. The result flag is declared inside the try block, so the catch block returns
		/// a literal false.
		/// </summary>
		public virtual bool GetNodeSepcificMessage(	CTreeNode oCTreeNode,	TreeNode oTreeNode,		int oOperation,		int oModifier,		int oError,		SortedList oAdditionalInformation,  ArrayList oMessages)
		{
			try
			{
				CNodeDependency			oDependency			=	null;
				CDefaultNode			oDefaultNode		=	null;
				bool					bReturnCode			=   false;

				oDependency		=		(CNodeDependency)m_oDependencyObject[ oCTreeNode.GetNodeName() ];
				if( oDependency != null )
				{
					bReturnCode   =		oDependency.GetNodeSepcificMessage( oCTreeNode, oTreeNode,  oOperation, oModifier, oError, oAdditionalInformation, oMessages);
					return bReturnCode;
				}

				// Checks the default node here before the type lookup. When it is null, control
				// goes straight to the DefaultDependency handler.
				oDefaultNode		=		oCTreeNode.m_oDefaultNode;
				if( oDefaultNode != null )
				{
					oDependency			=		GetTypeDependency(  oDefaultNode );
					if( oDependency != null )
					{
						bReturnCode   =		oDependency.GetNodeSepcificMessage( oCTreeNode, oTreeNode,  oOperation, oModifier, oError, oAdditionalInformation, oMessages);
						return bReturnCode;
					}
				}

				oDependency		=		(CNodeDependency)m_oDependencyObject[ CKeys.DefaultDependency ];
				if( oDependency != null )
				{
					bReturnCode   =		oDependency.GetNodeSepcificMessage( oCTreeNode, oTreeNode,  oOperation, oModifier, oError, oAdditionalInformation, oMessages);
				}
				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}		
		}
				
		/// <summary>
		/// Asks the resolved handler whether this node needs its own consistency check. The three
		/// ref strings, group-by field, group type and scope, are filled by the handler and stay
		/// unchanged when no handler is found.
		/// </summary>
		public	virtual		bool	IsPerNodeConsistencyCheckRequired(	CTreeNode oNodeInQuestion, ref string  sGroupNodesOn, ref string  sGroupType, ref string sScope )
		{
			bool					bReturnCode		=		false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency)m_oDependencyObject[ oNodeInQuestion.GetNodeName() ];
				if( oDependency != null )
				{
					bReturnCode		=		oDependency.IsPerNodeConsistencyCheckRequired( oNodeInQuestion, ref sGroupNodesOn, ref sGroupType, ref sScope );
					return bReturnCode;
				}

				oDependency					=		GetTypeDependency( oNodeInQuestion );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.IsPerNodeConsistencyCheckRequired( oNodeInQuestion,  ref sGroupNodesOn, ref sGroupType, ref sScope );
					return	bReturnCode;
				}

				oDependency			=		(CNodeDependency)m_oDependencyObject[ CKeys.DefaultDependency ];
				if( oDependency != null )
				{
					bReturnCode			=		oDependency.IsPerNodeConsistencyCheckRequired( oNodeInQuestion, ref sGroupNodesOn, ref sGroupType, ref sScope );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}

		}

		/// <summary>
		/// Lookup uses the default node's name and types, not oNodeInQuestion's, yet the handler is
		/// given only oNodeInQuestion and the output list. The method returns nothing, so results
		/// reach the caller only through entries the handler adds to oConditionalSubNodes.
		/// </summary>
		public	virtual	void	GetConditionalSubNodes( CDefaultNode oDefaultNode,  CTreeNode oNodeInQuestion, ArrayList oConditionalSubNodes )
		{
			CNodeDependency			oDependency		=		null;

			try
			{
                // A null oDefaultNode throws here, and the exception is caught and displayed,
                // leaving the list untouched.
                oDependency = (CNodeDependency)m_oDependencyObject[oDefaultNode.m_sNodeName];
                if (oDependency != null)
                {
                    oDependency.GetConditionalSubNodes(oNodeInQuestion, oConditionalSubNodes);
                    return;
                }

				oDependency					=		GetTypeDependency( oDefaultNode );
				if( oDependency	!= null )
				{
					oDependency.GetConditionalSubNodes( oNodeInQuestion, oConditionalSubNodes );
					return;
				}

				oDependency			=		(CNodeDependency)m_oDependencyObject[ CKeys.DefaultDependency ];
				if( oDependency != null )
				{
					oDependency.GetConditionalSubNodes( oNodeInQuestion, oConditionalSubNodes);
				}
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );			
			}
		}
		
		/// <summary>
		/// Runs the check with the handler resolved from the tree node, passing grouping data from
		/// IsPerNodeConsistencyCheckRequired and the shared results list. It returns the handler's
		/// result object, or null on a miss or an exception. The progress bar is passed through for
		/// the handler to update.
		/// </summary>
		public virtual CConsistencyCheckResult ExecuteConsistencyCheck( bool bPerNodeConsistencyCheckRequired, CTreeNode   oCTreeNodeObject, ArrayList oGroupedNodes, string   sNodesGroupedOn, string  sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
		{
			CConsistencyCheckResult		oReturnCode		=		null;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oCTreeNodeObject.GetNodeName() ];
				if( oDependency	!=	null )
				{
					oReturnCode		=		oDependency.ExecuteConsistencyCheck( bPerNodeConsistencyCheckRequired, oCTreeNodeObject, oGroupedNodes, sNodesGroupedOn, sGroupType, oConsistencyCheckResults,  oProgressBar );
					return	oReturnCode;
				}

				oDependency					=		GetTypeDependency( oCTreeNodeObject );
				if( oDependency	!= null )
				{
					oReturnCode				=		oDependency.ExecuteConsistencyCheck( bPerNodeConsistencyCheckRequired, oCTreeNodeObject, oGroupedNodes, sNodesGroupedOn, sGroupType, oConsistencyCheckResults,  oProgressBar );
					return	oReturnCode;
				}

				oDependency			=		(CNodeDependency)m_oDependencyObject[ CKeys.DefaultDependency ];
				if( oDependency != null )
				{
					oReturnCode		=		oDependency.ExecuteConsistencyCheck( bPerNodeConsistencyCheckRequired, oCTreeNodeObject, oGroupedNodes, sNodesGroupedOn, sGroupType, oConsistencyCheckResults, oProgressBar );
				}
				return oReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	null;
			}
			
		}

		/// <summary>
		/// Routed by the added node, not the parent. It returns whether the handler takes over
		/// insert positioning. A miss or an exception gives false, which leaves positioning to the
		/// caller.
		/// </summary>
		public	virtual bool IsPositionControlOverriden(	bool  bMaintainInsertPosition, CTreeNode oBelowNode, CTreeNode oAddedNode)
		{
			bool						bReturnCode		=	false;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oAddedNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		=		oDependency.IsPositionControlOverriden( bMaintainInsertPosition, oBelowNode, oAddedNode );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oAddedNode );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.IsPositionControlOverriden( bMaintainInsertPosition, oBelowNode, oAddedNode );
					return	bReturnCode;
				}

				oDependency			=		(CNodeDependency)m_oDependencyObject[ CKeys.DefaultDependency ];
				if( oDependency != null )
				{
					bReturnCode		=		oDependency.IsPositionControlOverriden( bMaintainInsertPosition, oBelowNode, oAddedNode );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}
		}

		/// <summary>
		/// Returns the handler's adjusted insert position for the added node.
		/// </summary>
		public	virtual int AdjustInsertPosition( int iSpecifiedPosition, bool bMaintainInsertPosition, CTreeNode oBelowNode, CTreeNode oAddedNode, bool bAdditionOperation, DragDropEffects oDragDropEffects)
		{
			int							iReturnCode		=	0;

			try
			{
				CNodeDependency			oDependency		=		(CNodeDependency) m_oDependencyObject[ oAddedNode.GetNodeName() ];
				if( oDependency	!=	null )
				{
					iReturnCode		=		oDependency.AdjustInsertPosition( iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oAddedNode, bAdditionOperation, oDragDropEffects );
					return	iReturnCode;
				}

				oDependency					=		GetTypeDependency( oAddedNode );
				if( oDependency	!= null )
				{
					iReturnCode				=		oDependency.AdjustInsertPosition( iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oAddedNode, bAdditionOperation, oDragDropEffects );
					return	iReturnCode;
				}

				oDependency			=		(CNodeDependency)m_oDependencyObject[ CKeys.DefaultDependency ];
				if( oDependency != null )
				{
					iReturnCode		=		oDependency.AdjustInsertPosition( iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oAddedNode, bAdditionOperation, oDragDropEffects );
				}
				
				return iReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				// Both the no-handler case and the exception case return 0, not
				// iSpecifiedPosition.
				return	0;
			}
		}

		/// <summary>
		/// Name check routed by oCheckIn.m_sNodeName and oCheckIn's types. It passes the parent,
		/// the candidate string and the display-name and ignore-case switches unchanged to the
		/// handler.
		/// </summary>
		public virtual bool ValidateNames(		CTreeNode oParent,	string sUnKnown, CDefaultNode oCheckIn,	bool	bDisplayName, bool bIgnoreCase	)
		{
			bool							bReturnCode		=	false;

			try
			{
				CNodeDependency			oDependency		= (CNodeDependency) m_oDependencyObject[ oCheckIn.m_sNodeName ];
				if( oDependency	!=	null )
				{
					bReturnCode		=		oDependency.ValidateNames( oParent, sUnKnown, oCheckIn, bDisplayName, bIgnoreCase );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oCheckIn );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.ValidateNames( oParent, sUnKnown, oCheckIn, bDisplayName, bIgnoreCase );
					return	bReturnCode;
				}

				oDependency				=		(CNodeDependency)m_oDependencyObject[ CKeys.DefaultDependency ];
				if( oDependency != null )
				{
					bReturnCode			=		oDependency.ValidateNames( oParent, sUnKnown, oCheckIn, bDisplayName, bIgnoreCase );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}
		}


		/// <summary>
		/// Routed by the dropped item's name and types. It returns whether the handler overrides
		/// the normal move checks for this drop target and effect, and false on a miss or an
		/// exception.
		/// </summary>
		public virtual bool IsMoveCheckingOverridden(	CTreeNode oCTreeNodeDroppedItem, CTreeNode oCTreeNodeDroppedAt , DragDropEffects oDragDropEffects)
		{
			bool					bReturnCode		=	false;

			try
			{
				CNodeDependency			oDependency		= (CNodeDependency) m_oDependencyObject[ oCTreeNodeDroppedItem.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		=		oDependency.IsMoveCheckingOverridden( oCTreeNodeDroppedItem, oCTreeNodeDroppedAt, oDragDropEffects );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oCTreeNodeDroppedItem );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.IsMoveCheckingOverridden( oCTreeNodeDroppedItem, oCTreeNodeDroppedAt, oDragDropEffects );
					return	bReturnCode;
				}

				oDependency				=		(CNodeDependency)m_oDependencyObject[ CKeys.DefaultDependency ];
				if( oDependency != null )
				{
					bReturnCode			=		oDependency.IsMoveCheckingOverridden( oCTreeNodeDroppedItem, oCTreeNodeDroppedAt, oDragDropEffects );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}
		}

		/// <summary>
		/// Same routing and arguments as IsMoveCheckingOverridden, but it asks the handler to judge
		/// the move or copy request itself.
		/// </summary>
		public virtual bool CheckMoveRequest(	CTreeNode oCTreeNodeDroppedItem, CTreeNode oCTreeNodeDroppedAt , DragDropEffects oDragDropEffects)
		{
			bool					bReturnCode		=	false;

			try
			{
				CNodeDependency			oDependency		= (CNodeDependency) m_oDependencyObject[ oCTreeNodeDroppedItem.GetNodeName() ];
				if( oDependency	!=	null )
				{
					bReturnCode		=		oDependency.CheckMoveRequest( oCTreeNodeDroppedItem, oCTreeNodeDroppedAt, oDragDropEffects );
					return	bReturnCode;
				}

				oDependency					=		GetTypeDependency( oCTreeNodeDroppedItem );
				if( oDependency	!= null )
				{
					bReturnCode				=		oDependency.CheckMoveRequest( oCTreeNodeDroppedItem, oCTreeNodeDroppedAt, oDragDropEffects );
					return	bReturnCode;
				}

				oDependency				=		(CNodeDependency)m_oDependencyObject[ CKeys.DefaultDependency ];
				if( oDependency != null )
				{
					bReturnCode			=		oDependency.CheckMoveRequest( oCTreeNodeDroppedItem, oCTreeNodeDroppedAt, oDragDropEffects );
				}

				return bReturnCode;
			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );
				return	false;
			}
		}
		
		/// <summary>
		/// The only non-virtual hook, so routing of font updates cannot be changed by overriding.
		/// The resolved handler sets the node's font, and bResetTextFiled is passed through
		/// unchanged. Exceptions are caught and shown, with no result returned.
		/// </summary>
		public void	SetFont(	CTreeNode	oNodeInQuestion, bool bResetTextFiled	)
		{
			CNodeDependency		oDependency	=	null;

			try
			{
				oDependency		=		(CNodeDependency)m_oDependencyObject[ oNodeInQuestion.GetNodeName() ];
				if( oDependency != null )
				{
					oDependency.SetFont( oNodeInQuestion, bResetTextFiled );
					return;
				}

				oDependency					=		GetTypeDependency( oNodeInQuestion );
				if( oDependency	!= null )
				{
					oDependency.SetFont( oNodeInQuestion, bResetTextFiled  );
					return;
				}

				oDependency			=		(CNodeDependency)m_oDependencyObject[ CKeys.DefaultDependency ];
				if( oDependency != null )
				{
					oDependency.SetFont( oNodeInQuestion, bResetTextFiled );
				}

			}
			catch(Exception exe)
			{
				if( m_oDisplayMessages == null )
				{
					m_oDisplayMessages	=	(CDisplayMessages)m_oEnv.GetObject( CEnvironmentClassKeys.MessagesObject );
				}
				m_oDisplayMessages.DisplayExceptionMessage( exe );			
			}
		}
		/// <summary>
		/// Releases the handlers. After this the manager holds no environment, so it should not be
		/// used again.
		/// </summary>
		public virtual void Dispose()
		{
			int			i;

			// The environment reference is cleared before the handlers are disposed.
			m_oEnv				=		null;

			// Every stored value is cast to CBaseDependency. A value of another type throws here,
			// and since Dispose has no catch block, the loop stops and the table is not cleared.
			for( i=0; i<m_oDependencyObject.Count; i++ )
			{
				((CBaseDependency)m_oDependencyObject.GetByIndex(i)).Dispose();
				
			}
			// Runs only after every handler's Dispose has returned. It leaves the table empty, so
			// later lookups return null.
			m_oDependencyObject.Clear();
		}
	}
}
