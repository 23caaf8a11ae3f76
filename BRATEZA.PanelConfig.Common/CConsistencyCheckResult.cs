using System;
using System.Collections;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Holds the consistency check errors defined for a node
	/// </summary>
	public class CConsistencyCheckResult
	{
		#region Class's data members
		/// <summary>
		/// The six lists are parallel: entry i of each list describes the same error, so every add
		/// must append to all of them in the same order.
		/// </summary>
		private ArrayList m_oAutoCorrectionType, m_oAutoCorrection, m_oResult;
		private ArrayList m_oErrorString;
		private ArrayList m_oConnectedNode;
		private ArrayList m_oNodeSpecificErrorCodes;
		private CTreeNode m_oNodeInQuestion;
		private CNodeDependency m_oNodeDependency;
		#endregion
		#region property definitions
		/// <summary>
		/// Gets the node for which the consistency check result is defined
		/// </summary>
		public CTreeNode NodeInQuestion
		{
			get
			{
				return	m_oNodeInQuestion;
			}
		}
		/// <summary>
		/// Gets the refrence to the node dependency object which is associated with the consistency check result
		/// </summary>
		public CNodeDependency NodeDependency
		{
			get
			{
				return m_oNodeDependency;
			}
		}
		/// <summary>
		/// Returns true or false depending on whether errors have been defined
		/// </summary>
		public bool ErrorsDefined
		{
			get
			{
				#region look for number of errors defined in the result
				//Return true if some value has been added in this array
				if(m_oResult.Count>0)
				{
					return true;
				}
				else
				{
					return false;
				}
				#endregion
			}
		}
		/// <summary>
		/// Gets the total number of errors defined
		/// </summary>
		public int NoOfErrors
		{
			get
			{
				//Return no. of errors which is defined
				return m_oResult.Count;
			}
		}
		#endregion
		#region constructor(s)
		/// <summary>
		/// Constructor
		/// </summary>
		public CConsistencyCheckResult(CTreeNode oNodeInQuestion, CNodeDependency oDependencyObject)
		{
			m_oNodeInQuestion = oNodeInQuestion;
			m_oNodeDependency = oDependencyObject;
			m_oNodeSpecificErrorCodes = new ArrayList();
			m_oNodeSpecificErrorCodes.TrimToSize();
			m_oAutoCorrectionType=new System.Collections.ArrayList();
			m_oAutoCorrectionType.TrimToSize();
			m_oAutoCorrection=new System.Collections.ArrayList();
			m_oAutoCorrection.TrimToSize();
			m_oResult=new System.Collections.ArrayList();
			m_oResult.TrimToSize();
			m_oErrorString=new System.Collections.ArrayList();
			m_oErrorString.TrimToSize();
			m_oConnectedNode=new System.Collections.ArrayList();
			m_oConnectedNode.TrimToSize();
		}
		#endregion
		/// <summary>
		/// To add an entry to the arraylists of the class
		/// </summary>
		public void AddError(ConsistencyCheck.AutoCorrectionType	oAutoCorrectionType, 
			ConsistencyCheck.Result oResult, 
			ConsistencyCheck.AutoCorrection oAutoCorrectionPossible, 
			string sErrorString, 
			CTreeNode oConnectedNode, int iNodeSpecificErrorCode)
		{
			//Add the values to the arraylists
			m_oAutoCorrectionType.Add(oAutoCorrectionType);
			// NoOfErrors and ErrorsDefined count this list, so an error only counts once it is
			// added here.
			m_oResult.Add(oResult);
			m_oAutoCorrection.Add(oAutoCorrectionPossible);
			m_oErrorString.Add(sErrorString);
			if(oConnectedNode!=null)
			{
				m_oConnectedNode.Add(oConnectedNode);
			}
			else
			{
				// A null connected node falls back to the node in question, so GetConnectedNode
				// never returns null for an index that exists.
				m_oConnectedNode.Add(NodeInQuestion);
			}
			m_oNodeSpecificErrorCodes.Add(iNodeSpecificErrorCode);
		}
		public void AddError(ConsistencyCheck.AutoCorrectionType	oAutoCorrectionType, 
			ConsistencyCheck.Result oResult, 
			ConsistencyCheck.AutoCorrection oAutoCorrectionPossible, 
			string sErrorString, 
			CTreeNode oConnectedNode)
		{
			//Add the values to the arraylists
			m_oAutoCorrectionType.Add(oAutoCorrectionType);
			m_oResult.Add(oResult);
			m_oAutoCorrection.Add(oAutoCorrectionPossible);
			m_oErrorString.Add(sErrorString);
			if(oConnectedNode!=null)
			{
				m_oConnectedNode.Add(oConnectedNode);
			}
			else
			{
				m_oConnectedNode.Add(NodeInQuestion);
			}
			// int.MinValue marks an entry that has no node specific error code, so the code list
			// stays aligned with the other lists.
			m_oNodeSpecificErrorCodes.Add(int.MinValue);
		}
		/// <summary>
		/// To get the connected node for a particular entry
		/// </summary>
		public CTreeNode GetConnectedNode(int iPosition)
		{
			if(iPosition>=0 && iPosition<m_oConnectedNode.Count)
			{
				return (CTreeNode)m_oConnectedNode[iPosition];
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// To get the error defined at a particular entry
		/// </summary>
		public bool GetError(int iPosition, ref ConsistencyCheck.AutoCorrectionType	oAutoCorrectionType,
			ref ConsistencyCheck.Result oResult,
			ref ConsistencyCheck.AutoCorrection	oAutoCorrectionPossible,
			ref string sErrorString,
			ref CTreeNode oConnectedNode
			)
		{
			bool bReturnValue = false;
			// An index out of range returns false and leaves every ref argument unchanged, so
			// callers must check the return value before using them.
			if(iPosition>=0 && iPosition<m_oAutoCorrectionType.Count)
			{
				bReturnValue = true;
				oAutoCorrectionType = (ConsistencyCheck.AutoCorrectionType)m_oAutoCorrectionType[iPosition];
				oResult = (ConsistencyCheck.Result)m_oResult[iPosition];
				oAutoCorrectionPossible = (ConsistencyCheck.AutoCorrection)m_oAutoCorrection[iPosition];
				sErrorString = m_oErrorString[iPosition].ToString();
				oConnectedNode = GetConnectedNode(iPosition);
			}
			return	bReturnValue;
		}
		public bool GetError(int iPosition, ref ConsistencyCheck.AutoCorrectionType	oAutoCorrectionType,
			ref ConsistencyCheck.Result oResult,
			ref ConsistencyCheck.AutoCorrection	oAutoCorrectionPossible,
			ref string sErrorString,
			ref CTreeNode oConnectedNode,
			ref int iNodeSpecificError
			)
		{
			bool bReturnValue = false;
			if(iPosition>=0 && iPosition<m_oAutoCorrectionType.Count)
			{
				bReturnValue = true;
				oAutoCorrectionType = (ConsistencyCheck.AutoCorrectionType)m_oAutoCorrectionType[iPosition];
				oResult = (ConsistencyCheck.Result)m_oResult[iPosition];
				oAutoCorrectionPossible = (ConsistencyCheck.AutoCorrection)m_oAutoCorrection[iPosition];
				sErrorString = m_oErrorString[iPosition].ToString();
				oConnectedNode = GetConnectedNode(iPosition);
				// For entries added by the overload without a code, this returns int.MinValue.
				iNodeSpecificError = (int)m_oNodeSpecificErrorCodes[iPosition];
			}
			return	bReturnValue;
		}
		/// <summary>
		/// Trims the arraylists to their actual size
		/// </summary>
		public void TrimToSize()
		{
			// Exceptions from trimming are swallowed, so this method never throws.
			try
			{
				m_oAutoCorrectionType.TrimToSize();
				m_oAutoCorrection.TrimToSize();
				m_oResult.TrimToSize();
				m_oErrorString.TrimToSize();
				m_oConnectedNode.TrimToSize();
			}
			catch (Exception)
			{
			}
		}
		#region Dispose
		/// <summary>
		/// Clears and releases the arraylists and references
		/// </summary>
		public void Dispose()
		{
			if (m_oAutoCorrectionType!=null)
			{
				m_oAutoCorrectionType.Clear();
			}
			if (m_oAutoCorrection!=null)
			{
				m_oAutoCorrection.Clear();
			}
			if (m_oResult!=null)
			{
				m_oResult.Clear();
			}
			if (m_oErrorString!=null)
			{
				m_oErrorString.Clear();
			}
			if (m_oConnectedNode!=null)
			{
				m_oConnectedNode.Clear();
			}
			if (m_oNodeSpecificErrorCodes != null)
			{
				m_oNodeSpecificErrorCodes.Clear();
			}
			// This runs before the fields are set to null below, because TrimToSize reads those
			// fields.
			TrimToSize();  //Resize the Arraylists
			// After Dispose every list is null, so any later AddError, GetError or count call
			// throws a NullReferenceException.
			m_oAutoCorrectionType = null;
			m_oAutoCorrection = null;
			m_oResult = null;
			m_oErrorString = null;
			m_oNodeDependency = null;
			m_oNodeInQuestion = null;
			m_oConnectedNode = null;
			m_oNodeSpecificErrorCodes = null;
		}
		#endregion
	}
}
