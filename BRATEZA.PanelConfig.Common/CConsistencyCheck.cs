using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// base class for implementing consitency checks.
	/// </summary>
	public class CConsistencyCheck: CBaseDependency
	{
		// Dependency manager hook
		protected CDependencyManager m_oDependencyManager;

		// Consistency level for the given list of config nodes
		protected ArrayList	m_oConsistencyCheckOverFor;

		protected ArrayList	m_oConsistencyCheckScope;
		protected ArrayList m_oConsistencyCheckResults;

		protected CExtendedHelperClass m_oHelperClass;

		protected ProgressBar m_oProgressBar;

		protected CDisplayMessages m_oMessages;

		protected ArrayList m_ConsistencyCheckToBeDoneFor;

		/// <summary>
		/// The dependency manager and message object stay null until SpecificConsistencyCheck
		/// fetches them from the environment.
		/// </summary>
		public CConsistencyCheck(CEnvironmentClass oEnv)
		{
			m_oEnv						= oEnv;
			m_ConsistencyCheckToBeDoneFor	= new ArrayList ();
			m_oConsistencyCheckOverFor	= new ArrayList ();
			m_oConsistencyCheckResults	= new ArrayList ();
			m_oConsistencyCheckScope		= new ArrayList ();
			m_oConsistencyCheckOverFor.TrimToSize();
			m_oConsistencyCheckResults.TrimToSize();
			m_oConsistencyCheckScope.TrimToSize();
			m_oDependencyManager		= null;
			m_oHelperClass				= new CExtendedHelperClass();
			m_oProgressBar				= null;
			m_oMessages					= null;
		}


		public virtual bool GenericConsistencyCheck()
		{
			return false;
		}

		/// <summary>
		/// Walks the tree depth-first. Only nodes whose default node is in
		/// m_ConsistencyCheckToBeDoneFor are checked, but the children of every node are visited.
		/// Requires m_oDependencyManager to be set. Returns the value from the last child visited,
		/// or false for a leaf.
		/// </summary>
		private bool ExecuteConsistencyCheckFor(CTreeNode oParentNode)
		{
			int		i;
			bool	bChecksPerformed	= true;
			bool	bDevicesUpdated		= false;

			bool	bRqrdCheck;
			CTreeNode	oParentForScope = null;
			string		sNodeName = "";
			string		sNodeType = "";
			string		sDepChkScopeInd = "";
			ArrayList	aoNodesArray = new ArrayList ();

			if (m_ConsistencyCheckToBeDoneFor.Contains(oParentNode.m_oDefaultNode))
			{
				bRqrdCheck = m_oDependencyManager.IsPerNodeConsistencyCheckRequired(oParentNode, ref sNodeName, ref sNodeType, ref sDepChkScopeInd);

				// check only against the current device node
				if (bRqrdCheck == true)
				{
					// Per-node check, so no list of matching nodes is passed.
					m_oDependencyManager.ExecuteConsistencyCheck(bRqrdCheck, oParentNode, null, sNodeName, sNodeType, m_oConsistencyCheckResults, m_oProgressBar);

				} 
				else
				{
					// This condition implies that a check against matching nodes is required

					// first determine the most inclusive scope of objects within which
					// the relevant node instance exists, then perform a dependency check
					// against all nodes within that scope that meet the criteria specified
					// in the supplied parameters

					if (sDepChkScopeInd != "")
					{
						// (the ScopeIndicator is a message string that maps directly to a causally associated delegate)
						oParentForScope = m_oHelperClass.SetSelectedTreeNode(oParentNode, sDepChkScopeInd, true);
					} 
					else
					{
						// Raise the scope to the direct parent
						oParentForScope = oParentNode.m_oParent;
					}

					// A null scope means this node is not checked.
					if (oParentForScope != null)
					{
						// Name and scope are kept as pairs at the same index in two lists, and a
						// check is skipped only when that pair already appears.
						if (IsCheckOverFor(sNodeName, oParentForScope))
						{
							// A device will not be checked twice unless required in a different scope
							bChecksPerformed = false;
						}
					} 
					else
					{
						bChecksPerformed = false;
					}

					if ((bChecksPerformed == true) && (oParentForScope != null))
					{
						// Get an array of all nodes that match the node to be checked for
						if (sNodeType == DefaultProperties.NTM)
						{
							m_oHelperClass.GetAllOfSpecificType(aoNodesArray, oParentForScope, sNodeName, true);
						} 
						else
						{
							m_oHelperClass.GetAllOfSpecificName(aoNodesArray, oParentForScope, sNodeName, true);
						}

						m_oDependencyManager.ExecuteConsistencyCheck(bRqrdCheck, oParentNode, aoNodesArray, sNodeName, sNodeType, m_oConsistencyCheckResults, m_oProgressBar);
						m_oConsistencyCheckOverFor.Add(sNodeName);
						m_oConsistencyCheckScope.Add(oParentForScope);
					}
				}
				
			}

			// Now peek into subnodes and do the same
			for (i = 0; i < oParentNode.m_iNoOfSubNodes; i++)
			{
				CTreeNode oTempChildNode = oParentNode.GetNode(i);
				bDevicesUpdated		= ExecuteConsistencyCheckFor(oTempChildNode);
			}

			return bDevicesUpdated;
		}

		private bool IsCheckOverFor(string sNodeName, CTreeNode oScope)
		{
			for (int i = 0; i < m_oConsistencyCheckOverFor.Count && i < m_oConsistencyCheckScope.Count; i++)
			{
				if (Object.Equals(m_oConsistencyCheckOverFor[i], sNodeName) && Object.Equals(m_oConsistencyCheckScope[i], oScope))
				{
					return true;
				}
			}
			return false;
		}

		public virtual bool ExecuteConfigCheck()
		{
			int iCount;
			CTreeNode oTempNode;
			bool	bDevicesUpdated = false;
			
			CBlankMessage oSplash	= new CBlankMessage();

			// Results from an earlier run are dropped here; after this run they stay in the list
			// until Dispose.
			m_oConsistencyCheckResults.Clear();
			m_oConsistencyCheckOverFor.Clear();       
			m_oConsistencyCheckScope.Clear();

			// Without a dependency manager nothing is checked and false is returned.
			if(m_oDependencyManager != null)
			{
				// Show progress splash
				oSplash.Show();
				oSplash.m_oTextBox.Text = m_oEnv.GetResource(90188);
				// Paints the text now, because the checks below run before this method returns to
				// the message loop.
				oSplash.Refresh();

				// recursively descend the config tree and execute all associated dependency 'Check' Methods.
				for (iCount = 0; iCount < m_oEnv.m_oSubNodes.Count; iCount++)
				{
					oTempNode = (CTreeNode) m_oEnv.m_oSubNodes[iCount];
					bDevicesUpdated = ExecuteConsistencyCheckFor(oTempNode);
				}

				m_oProgressBar = null;
				oSplash.Close();
			}
			m_oConsistencyCheckOverFor.Clear();       
			m_oConsistencyCheckScope.Clear();
			m_oConsistencyCheckOverFor.TrimToSize();       
			m_oConsistencyCheckScope.TrimToSize();
			m_oConsistencyCheckResults.TrimToSize();			


			return bDevicesUpdated;
			
		}

		

		/// <summary>
		/// this method needs to determine before the CEnv progressbar hook is called
		/// and passed into the base (specfic) checkconsistency method as to whether a 
		/// consistency check is warranted.
		/// </summary>
		/// <returns></returns>
		public virtual bool SpecificConsistencyCheck()
		{
			bool bResult =	true;

			// Looked up once. If the environment has no such object it stays null and
			// ExecuteConfigCheck skips the checks.
			if (m_oDependencyManager == null)
			{
				m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			}
			if (m_oMessages == null)
			{
				m_oMessages         = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
			}

			//execute
			bResult = ExecuteConfigCheck();
			
			return bResult;
		}

		public override void Dispose ()
		{
			base.Dispose ();

			// Dispose each result
			if (m_oConsistencyCheckResults != null)
			{
				// Each result is disposed before the list is cleared, since clearing drops the
				// references held here. Every entry must be a CConsistencyCheckResult or the cast
				// throws.
				for (int i = 0; i < m_oConsistencyCheckResults.Count; i++)
				{
					((CConsistencyCheckResult)m_oConsistencyCheckResults[i]).Dispose ();
				}
			}

			if (m_ConsistencyCheckToBeDoneFor != null)
			{
				m_ConsistencyCheckToBeDoneFor.Clear();
				m_ConsistencyCheckToBeDoneFor = null;
			}
			if (m_oConsistencyCheckOverFor != null)
			{
				m_oConsistencyCheckOverFor.Clear();
				m_oConsistencyCheckOverFor = null;
			}
			if (m_oConsistencyCheckResults != null)
			{
				m_oConsistencyCheckResults.Clear();
				m_oConsistencyCheckResults = null;
			}
			if (m_oConsistencyCheckScope != null)
			{
				m_oConsistencyCheckScope.Clear();
				m_oConsistencyCheckScope = null;
			}
			m_oHelperClass = null;
			m_oDependencyManager = null;
			m_oEnv = null;
			m_oProgressBar = null;
			m_oMessages = null;
		}
	}
}
