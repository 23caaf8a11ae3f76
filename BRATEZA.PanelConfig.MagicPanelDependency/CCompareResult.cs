/*
 * Holds one difference found by CCompareFunctionality: its kind, the nodes involved, and any
 * property descriptions.
 */
using System.Collections;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CCompareResult.
	/// </summary>
	public class CCompareResult
	{
		
		CTreeNode m_oNode1, m_oNode2;
		
		CompareType m_oDifferenceType;




		/// <summary>
		/// Created empty in the constructor, so PropertyNames can be appended to right away.
		/// </summary>
		ArrayList m_oPropertyNames;

		public CTreeNode Node1
		{
			get
			{
				return m_oNode1;
			}
			set
			{
				m_oNode1 = value;
			}
		}
		public CTreeNode Node2
		{
			get
			{
				return m_oNode2;
			}
			set
			{
				m_oNode2 = value;
			}
		}
		public CompareType DifferenceType
		{
			get
			{
				return m_oDifferenceType;
			}
			set
			{
				m_oDifferenceType = value;
			}
		}
		public ArrayList PropertyNames
		{
			get
			{
				return m_oPropertyNames;
			}
		}
		public CCompareResult()
		{
			m_oPropertyNames = new ArrayList();
		}
		/// <summary>
		/// Afterwards PropertyNames returns null, so the object cannot be used for further results.
		/// </summary>
		public void Dispose()
		{
			m_oPropertyNames.Clear();
			m_oPropertyNames = null;
		}
	}
}
