/*
 * Compares two configuration trees and returns a flat list of CCompareResult entries. StartCompare
 * flattens the first root of each side with FillUpSubNodes. CompareNodes then pairs source and
 * target nodes, either by a sort property or by name and default node. Each pair goes to
 * CompareNode, which checks plain properties itself and passes "x400" and multiple-valued
 * properties to CompareMultivaluedProperties and CompareMultipleProperties. Every method appends
 * to the caller's result list instead of returning its own.
 */
using System;
using System.Collections;
using System.Data;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CCompareFunctionality.
	/// </summary>
	/// 
	public class CCompareFunctionality 
	{
		
		/// <summary>
		///Environment object
		/// </summary>
		private CEnvironmentClass m_oEnv;
		/// <summary>
		///Helper object
		/// </summary>
		private CBasicHelperClass m_oHelperClass;
		/// <summary>
		///Addition object
		/// </summary>
		private CAddition m_oAddition;
		

		public CCompareFunctionality(CEnvironmentClass oEnv)
		{
			m_oEnv = oEnv;
			// The addition object is fetched once here; CompareNodes uses it for SortRequirement.
			m_oAddition = (CAddition) m_oEnv.GetObject (CEnvironmentClassKeys.AdditionObject);
			m_oHelperClass = new CBasicHelperClass();
		}

		/// <summary>
		/// Returns false only when the two nodes have different default nodes. Those two
		/// NodeNotPresentInLists results are stored only if bSaveEverything is set, and
		/// CompareNodes relies on this return to accept a match.
		/// </summary>
		public bool CompareNode(CTreeNode oNode1, CTreeNode oNode2, ArrayList oCompareResultsList, ArrayList oLeaveOutProperties, bool bSaveEverything)
		{
			int i;
			string sPropName, sPropValue1, sPropValue2;
			ArrayList PropertyNames1;
			bool bReturnVal = true;
			if(oNode1.NodeText != null)
			{
				// For text nodes, the result carries the parents as Node1 and Node2 and the node
				// itself in PropertyNames.
				if(oNode1.NodeText != oNode2.NodeText)
				{
					CCompareResult oResult = new CCompareResult();
					oResult.DifferenceType = CompareType.PropertyMismatch;
					oResult.PropertyNames.Add(oNode1);
					oResult.Node1 = oNode1.m_oParent;
					oResult.Node2 = oNode2.m_oParent;
					if(oResult != null)
						oCompareResultsList.Add(oResult);
				}
				
			}
			else if(oNode1.m_oDefaultNode != oNode2.m_oDefaultNode)
			{
				CCompareResult oResult1 = new CCompareResult();
				CCompareResult oResult2 = new CCompareResult();
				
				oResult1.DifferenceType = CompareType.NodeNotPresentInLists;
				oResult1.Node1 = oNode1;
				
				oResult2.DifferenceType = CompareType.NodeNotPresentInLists;
				oResult2.Node2 = oNode2;
				bReturnVal = false;
				if(bSaveEverything)
				{
					oCompareResultsList.Add(oResult1);
					oCompareResultsList.Add(oResult2);
				}
				
			}
			else
			{
				CCompareResult oResult = null;
				// The property index i is also used for GetCustomPropertyModifier, so modifiers
				// must follow the default node's property order.
				PropertyNames1 = oNode1.m_oDefaultNode.m_oPropertyNames;
				for(i=0; i<PropertyNames1.Count; ++i)
				{
					if(!oNode1.GetCustomPropertyModifier(i).NeverSave)
					{
						sPropName = PropertyNames1[i].ToString();
						// A pending plain-property result is stored before being replaced by the
						// special result. A result whose Node1 is null had no differences and is
						// dropped. Later plain mismatches are then appended to the special result,
						// since oResult is no longer null.
						if(sPropName.Equals("x400"))
						{
							if(oResult != null)
								oCompareResultsList.Add(oResult);
							oResult = CompareMultivaluedProperties(oNode1,oNode2);
							if(oResult.Node1 == null)
								oResult = null;
						}
						else
						{
							if(oNode1.IsMultipleProperty(sPropName))
							{
								if(oResult != null)
									oCompareResultsList.Add(oResult);
								oResult = CompareMultipleProperties(oNode1, oNode2, sPropName);
								if(oResult.Node1 == null)
									oResult = null;
							}
							else
							{
								sPropValue1 = oNode1.GetPropertyValue(sPropName);
								sPropValue2 = oNode2.GetPropertyValue(sPropName);
								if(oLeaveOutProperties==null || 
									!oLeaveOutProperties.Contains(sPropName))
								{
									// A property missing on oNode2 is not reported, nor is one
									// listed in oLeaveOutProperties.
									if(sPropValue2 != General.PropertyNotFound && 
										sPropValue1 != sPropValue2)
									{
										if(oResult == null)
											oResult = new CCompareResult();
										oResult.DifferenceType = CompareType.PropertyMismatch;
										SortedList oAllProps = new SortedList();
										CMagicPanelSpecificHelperClass oHelperClass = new CMagicPanelSpecificHelperClass();
										oHelperClass.GetAllPropsDisplayNames(oNode1.GetNodeName(), oAllProps, m_oEnv);
										// With a display name, the entry reads "<display name>;
										// <resource 90080> v1; <resource 90081> v2."; without one
										// it holds just the property name.
										if(oAllProps.Contains(sPropName))
										{
											string sPropResult = oAllProps[sPropName].ToString() + "; " + m_oEnv.GetResource(90080) + " " + sPropValue1 + "; " + 
												m_oEnv.GetResource(90081) + " " + sPropValue2 + ".";
											oResult.PropertyNames.Add(sPropResult);


										}
										else
											oResult.PropertyNames.Add(sPropName);
											
										oResult.Node1 = oNode1;
										oResult.Node2 = oNode2;
									}
								}
							}
						}
					}
				}
				if(oResult != null)
					oCompareResultsList.Add(oResult);
			}
			return bReturnVal;
		}

		public bool CompareNode(CTreeNode oNode1, CTreeNode oNode2, ArrayList oCompareResultsList)
		{
			return CompareNode(oNode1, oNode2, oCompareResultsList, null, false);
		}

		/// <summary>
		/// Works on copies, so the caller's lists are left unchanged while matched target nodes are
		/// removed.
		/// </summary>
		public void CompareNodes(System.Collections.ArrayList oSubNodes1, System.Collections.ArrayList oSubNodes2, ArrayList oCompareResultsList)
		{
			int i,j;
			bool bFoundMatch = false;
			bool bWillTheySeeEachOtherAgain = false;
			CTreeNode oNode1, oNode2;
			ArrayList oSourceNodes,oTargetNodes;
			string sSortProperty;
			

			if(oSubNodes1==null || oSubNodes2==null)
				return;

			oSourceNodes = new ArrayList(oSubNodes1);
			oTargetNodes = new ArrayList(oSubNodes2);

			for(i=0; i<oSourceNodes.Count; ++i)
			{
				bWillTheySeeEachOtherAgain = false;
				bFoundMatch = false;
				oNode1 = (CTreeNode)oSourceNodes[i];
				// A node type with a sort property is matched on that property's value plus node
				// name; other types are matched on name and default node.
				sSortProperty = m_oAddition.SortRequirement(oNode1.m_oDefaultNode);
				if(sSortProperty != General.PropertyNotFound)
				{			
					for(j=0; j<oTargetNodes.Count; ++j)
					{
						oNode2 = (CTreeNode)oTargetNodes[j];

						if(oNode1.GetPropertyValue(sSortProperty) == oNode2.GetPropertyValue(sSortProperty)
							&& oNode1.GetNodeName() == oNode2.GetNodeName())
						{
							bFoundMatch = CompareNode(oNode1, oNode2,oCompareResultsList);
							if(bFoundMatch)
							{
								oTargetNodes.Remove(oNode2);
								bWillTheySeeEachOtherAgain = true;
								break;
							}
						}							
						// A same-named node that did not match is taken as moved and removed from
						// the target list; j steps back after the removal so the next target node
						// is still checked.
						if(!bFoundMatch && oNode1.GetNodeName() == oNode2.GetNodeName())
						{
							CCompareResult oResult = new CCompareResult();
							oResult.DifferenceType = CompareType.SameNodeNameButDifferentLocation;
							oResult.Node1 = oNode1;
							oResult.Node2 = oNode2;
							oCompareResultsList.Add(oResult);
							oTargetNodes.Remove(oNode2);
							--j;
							bWillTheySeeEachOtherAgain = true;
						}
					}
				}
				else
				{
					for(j=0; j<oTargetNodes.Count; ++j)
					{
						oNode2 = (CTreeNode)oTargetNodes[j];
						if(oNode1.GetNodeName() == oNode2.GetNodeName()
							&& oNode1.m_oDefaultNode == oNode2.m_oDefaultNode)
						{
							// In this branch the pair is taken as matched whatever CompareNode
							// returns.
							CompareNode(oNode1, oNode2, oCompareResultsList);
							oTargetNodes.Remove(oNode2);
							bWillTheySeeEachOtherAgain = true;
							break;
						}
					}
				}
				// Source nodes that were never paired or moved are reported as missing in the
				// target.
				if(!bWillTheySeeEachOtherAgain)
				{
					CCompareResult oResult = new CCompareResult();
					oResult.Node1 = (CTreeNode) oSourceNodes[i];
					oResult.DifferenceType = CompareType.NodeNotPresentInTarget;
					oCompareResultsList.Add(oResult);
				}

			}
			// Unpaired target nodes are reported with the node in Node1, not Node2.
			for(j=0; j<oTargetNodes.Count; ++j)
			{
				CCompareResult oResult = new CCompareResult();
				oResult.Node1 = (CTreeNode) oTargetNodes[j];
				oResult.DifferenceType = CompareType.NodeNotPresentInSource;
				oCompareResultsList.Add(oResult);
			}

		}

		public ArrayList StartCompare(ArrayList SourceNodes, ArrayList TargetNodes)
		{
			ArrayList oSource = new ArrayList() ;
			ArrayList oTarget = new ArrayList();

			ArrayList oCompareResultsList = new ArrayList();

			// Only the first element of each list is used as the root.
			FillUpSubNodes((CTreeNode)SourceNodes[0], oSource);
			FillUpSubNodes((CTreeNode) TargetNodes[0],oTarget);

			CompareNodes(oSource, oTarget,oCompareResultsList );

			return oCompareResultsList;
		}

		/// <summary>
		/// Adds the root first, then visible children: childless ones are added directly, the rest
		/// recursively. Non-visible children are included only when their property named by
		/// resource 20010 converts to below 60000.
		/// </summary>
		public void FillUpSubNodes(CTreeNode oRoot, ArrayList oArrayToFillUp)
		{
			if(oArrayToFillUp==null)
				return;
			if(oRoot==null)
				return;

			oArrayToFillUp.Add(oRoot);
			if(oRoot.m_iNoOfSubNodes !=0)
			{
				for(int i=0; i<oRoot.m_iNoOfSubNodes; ++i)
				{
					CTreeNode oCurrentNode = oRoot.GetNode(i);
					if(oCurrentNode.m_iNoOfSubNodes == 0 && oCurrentNode.NoOfNonVisibleSubNodes == 0)
						oArrayToFillUp.Add(oCurrentNode);
					else
						FillUpSubNodes(oCurrentNode, oArrayToFillUp);
				}
			}
			if(oRoot.NoOfNonVisibleSubNodes != 0)
			{
				for(int i=0; i<oRoot.NoOfNonVisibleSubNodes; ++i)
				{
					CTreeNode oCurrentNode = oRoot.GetNonVisibleNode(i);
					
					if(CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20010)))
                        < 60000)
					{
						// A non-visible child is recursed into only when it has non-visible sub
						// nodes of its own.
						if(oCurrentNode.NoOfNonVisibleSubNodes == 0)
							oArrayToFillUp.Add(oCurrentNode);
						else
							FillUpSubNodes(oCurrentNode, oArrayToFillUp);
					}
				}
			}

		}
		/// <summary>
		/// Removes common values one occurrence at a time and reports what is left. For example,
		/// [a,a,b] against [a,c] leaves [a,b] and [c]: "a" and "b" get resource 90304 appended and
		/// "c" gets resource 90303.
		/// </summary>
		public CCompareResult CompareMultipleProperties(CTreeNode oNode1, CTreeNode oNode2, string sPropertyName)
		{
			ArrayList PropertyValues1 = new ArrayList();
			ArrayList PropertyValues2 = new ArrayList();
			CCompareResult oResult ;
			int i,j;
			string sReturnValue;

			oResult  = new CCompareResult();

			if(oNode1.GetMultiplePropertyValues(sPropertyName, PropertyValues1)
				&& oNode2.GetMultiplePropertyValues(sPropertyName , PropertyValues2))
			{
				for(i=0;i<PropertyValues1.Count; ++i)
				{
					if(PropertyValues2.Contains(PropertyValues1[i]))
					{
						PropertyValues2.Remove(PropertyValues1[i]);
						PropertyValues1.RemoveAt(i);
						i--;
					}
				}
				for(j=0;j<PropertyValues2.Count; ++j)
				{
					if(PropertyValues1.Contains(PropertyValues2[j]))
					{
						PropertyValues1.Remove(PropertyValues2[j]);
						PropertyValues2.RemoveAt(j);
						j--;
					}
				}
			}
			// Node1 is set only when a value is left over, which is how CompareNode tells whether
			// anything differed.
			for(i=0; i<PropertyValues1.Count; ++i)
			{
				oResult.DifferenceType = CompareType.PropertyMismatch;
				sReturnValue = sPropertyName + ": " + PropertyValues1[i] + " " + m_oEnv.GetResource( 90304 );
				oResult.PropertyNames.Add(sReturnValue);
				if(oResult!=null)
				{
					oResult.Node1 = oNode1;
					oResult.Node2 = oNode2;
				}
			}

			for(j=0; j<PropertyValues2.Count; ++j)
			{
				oResult.DifferenceType = CompareType.PropertyMismatch;
				sReturnValue = sPropertyName + ": " + PropertyValues2[j] + " " + m_oEnv.GetResource( 90303 );
				oResult.PropertyNames.Add(sReturnValue);
				if(oResult!=null)
				{
					oResult.Node1 = oNode1;
					oResult.Node2 = oNode2;
				}
			}

			return oResult;
		}

		/// <summary>
		/// The display names come from the "x400" modifier's resource text split on ';'. They are
		/// paired by position with the source keys in sorted key order.
		/// </summary>
		public CCompareResult CompareMultivaluedProperties(CTreeNode oNode1, CTreeNode oNode2)
		{
			SortedList Source_X400 = new SortedList();
			SortedList Target_X400 = new SortedList();
			SortedList KeyName_PropertyName = new SortedList();
			CCompareResult oResult = new CCompareResult();
			CMagicPanelSpecificHelperClass oHelperClass = new CMagicPanelSpecificHelperClass();

			oHelperClass.GetCustomerDialogX400Information(oNode1, Source_X400);
			oHelperClass.GetCustomerDialogX400Information(oNode2, Target_X400);

			CPropertyModifiers oModifier = oNode1.m_oDefaultNode.GetDefaultPropertyModifier("x400");
			String mychar = m_oEnv.GetResource(oModifier.DisplayNameResource);

			string[] PropertyNamesForX400 = mychar.Split(';');
			for(int a= 0; a<Source_X400.Count; a++)
			{
				KeyName_PropertyName.Add (Source_X400.GetKey(a), PropertyNamesForX400.GetValue(a));
			}
			for(int i=0; i<Source_X400.Count; ++i)
			{
				String sSrcX400 = Source_X400.GetKey(i).ToString();
				for(int j=0; j<Target_X400.Count; ++j)
				{
					String sTgtX400 = Target_X400.GetKey(j).ToString();
					// Values are compared by reference and then by string, so equal texts in
					// different objects are not reported.
					if(sSrcX400 == sTgtX400)
					{
						if(Source_X400[sSrcX400] != Target_X400[sTgtX400])
						{
							if(Source_X400[sSrcX400].ToString() != Target_X400[sTgtX400].ToString())
							{
								oResult.DifferenceType = CompareType.PropertyMismatch;
								string sPropResult = KeyName_PropertyName[sSrcX400] + "; Source: '" + Source_X400[sSrcX400].ToString() + "'; Target: '" + 
									Target_X400[sTgtX400].ToString() + "'";
								oResult.PropertyNames.Add(sPropResult);
								if(oResult!=null)
								{
									oResult.Node1 = oNode1;
									oResult.Node2 = oNode2;
								}
							}
						}
						// Matched keys are removed from both sides and both indices step back, so
						// the loops carry on over the shortened lists. Keys present on only one
						// side produce no entry.
						Source_X400.Remove(sSrcX400);
						Target_X400.Remove(sTgtX400);
						--i;
						--j;
					}
				}
			}

			return oResult;
		}
	}
}
