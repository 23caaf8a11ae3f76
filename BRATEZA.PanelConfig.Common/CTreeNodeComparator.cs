namespace BRATEZA.PanelConfig.Common
{
	using System;
	using System.Windows.Forms;
	using System.Collections;

	/// <summary>
	/// This class implements an IComparer interface used to sort the nodes of the tree view.
	/// Dependency constraints configured by the user are checked first, then nodes are sorted
	/// by their default display name and, for nodes of the same type, by their sort property.
	/// </summary>
	public class CTreeNodeComparator : IComparer
	{
        CAddition m_oAddition;
        CDependencyManager m_oDependencyManager;

        /// <summary>
        /// Property used to change the way the panel or saa are sorted in the tree.
        /// <value>true=Use physical address, false=Use LDB address</value>
        /// </summary>
        public static bool UsePhysicalAdrToSort
        {
            get
            {
                return m_bUsePhysicalAdrToSort;
            }
            set
            {
                m_bUsePhysicalAdrToSort = value;
            }
        }
        
        /// <summary>
        /// The setting is static, so changing it affects every comparator instance and every tree
        /// sorted afterwards; it starts as true.
        /// </summary>
        static bool m_bUsePhysicalAdrToSort = true; //Default
    
        /// <summary>
		/// This is the constructor for the CTreeNodeComparator class
        /// ErrorHandling not necessary here
		/// </summary>
		public CTreeNodeComparator(CEnvironmentClass oEnv)
		{
			m_oAddition = ( CAddition ) oEnv.GetObject( CEnvironmentClassKeys.AdditionObject );
			m_oDependencyManager = ( CDependencyManager ) oEnv.GetObject( CEnvironmentClassKeys.DependencyManagerKey );
		}

		/// <summary>
		/// This method performs the sort.
		/// </summary>
		public int Compare( object x, object y )
		{
			int iRet;

			// A null x is ordered before anything, even when y is also null, so two nulls never
			// compare as equal.
			if( x == null ) { return ( -1 ); }

			if( y == null ) { return ( 1 ); }

			// First check for dependency sorts.
			// The Dependency manager will determine if the user has configured a spacing constraint that would
			// affect the sort of the tree nodes.

			CTreeNode oNode1 = ( CTreeNode ) x;
			// The casts throw InvalidCastException if the tree holds nodes that are not CTreeNode.
			CTreeNode oNode2 = ( CTreeNode ) y;

            string sKey = null;

            iRet = 0;
            // Stays false when the dependency manager throws, so a failed dependency check falls
            // back to the name and property sort below.
            bool bSortHandledByDependency = false;
            try
            {
                // The Dependency manager will determine if the user has configured a spacing constraint that should
                // affect the sort of the tree nodes.
                iRet = m_oDependencyManager.CompareCTreeNodeObjects( oNode1, oNode2, ref bSortHandledByDependency);
            }
            catch( Exception Ex )
            {
                // The exception is logged and swallowed so a single bad comparison cannot abort
                // the whole tree sort.
                CExceptionLogger.WriteException( this.ToString( ), Ex, false );
            }

            if (!bSortHandledByDependency)
            {
                // If the dependency did not decide the order, then sort using the default display name.
                iRet = String.Compare(oNode1.m_oDefaultNode.m_sDefaultDisplayName, oNode2.m_oDefaultNode.m_sDefaultDisplayName);

                // If we're looking at the same node type (Drive, Door or SAA) then see if we need to compare
                // properties (i.e., custom sorting of tree).
                if (iRet == 0 && oNode1.m_oDefaultNode == oNode2.m_oDefaultNode)
                {
                    sKey = m_oAddition.SortRequirement(oNode1.m_oDefaultNode);

                    // The property comparison is skipped when no sort requirement is configured or
                    // when the second node's default node lacks that property, so the result stays
                    // 0.
                    if (sKey != General.DefaultPropertyNotFound && oNode2.m_oDefaultNode.m_oPropertyNames.Contains(sKey))
                    {
                        iRet = oNode1.CompareProperties(sKey, oNode2.GetPropertyValue(sKey), true);
                    }
                }
            }

            return iRet;
		}

    }
}
