using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// This class provides default rule addition and management.
	/// Default rules are provided for the following logical elements:<BR></BR>
	/// 1) Fire<BR></BR>
	/// 2) NAC Group Module<BR></BR>
	/// 3) Printer<BR></BR>
	/// 4) Logical Citytie<BR></BR>
	/// 5) Door Holder<BR></BR>
	/// 6) Keydepot<BR></BR>
	/// </summary>
	public class CDefaultRules
	{
		/// <summary>Has a handle to the deletion object. </summary>
		protected CDeletion m_oDeletion;
		
		/// <summary>Has a handle to the addition object. </summary>
		protected CAddition m_oAddition;

		/// <summary>Has a handle to the depemdency manager object. </summary>
		protected CDependencyManager m_oDependencyManager;

		/// <summary>Environment Class object.</summary>
		protected CEnvironmentClass m_oEnv;

		/// <summary>Handle to MagicPanel specific helper class so as to access it in rest of the member functions without instantiating it everytime. </summary>
		protected CMagicPanelSpecificHelperClass m_oHelperClass; 

		/// <summary>Constructor.
		/// </summary>
		/// <param name="oEnv">CEnvironment class object</param>
		public CDefaultRules(CEnvironmentClass oEnv)
		{
			m_oEnv = oEnv;
			m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
			m_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
			m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			m_oHelperClass = new CMagicPanelSpecificHelperClass();
		}//end of constructor
	

		/// <summary>
		/// Adds the default rule associated with a new logical element that is being added to the tree.
		/// </summary>
		/// <param name="oLogicalNode">The logical element, for which the default rule(s) is being added.</param>
		public void AddDefaultRulesFor(CTreeNode oLogicalNode)
		{
			string sNodeName = oLogicalNode.GetNodeName();

			// During a copy, a failing default rule is swallowed so the copy can finish; outside a
			// copy the same calls let exceptions reach the caller.
			if (CTreeNode.m_bCopyOperationGoingOn)
			{
				try
				{
					switch (sNodeName)
					{
						case "NAC_GROUP_MODULE":
						case "LOGICAL_CITYTIE":
						case "DOORHOLDER":
						case "CONTROL":
							CounterOneRule(oLogicalNode);
							break;
						case "FIRE":
							PointZeroRule(oLogicalNode);
							break;
						case "PRINTER":
							DefaultPrinterRule(oLogicalNode);
							break;
						// Key depot is resolved from the logical side here; the physical node is
						// looked up through its assigned nodes.
						case "LOGICAL_KEYDEPOT":					
							DefaultKeyDepotRule(oLogicalNode, null);
							break;
					}//end of switch		
				}//end of try
				catch (Exception){}//do not worry if some default rule fails, it might be a conscious decision!
			}//end of if
			else
			{
				switch (sNodeName)
				{
					case "NAC_GROUP_MODULE":
					case "LOGICAL_CITYTIE":
					case "DOORHOLDER":
					case "CONTROL":
						CounterOneRule(oLogicalNode);
						break;
					case "FIRE":
						PointZeroRule(oLogicalNode);
						break;
					case "PRINTER":
						DefaultPrinterRule(oLogicalNode);
						break;
					case "LOGICAL_KEYDEPOT":					
						DefaultKeyDepotRule(oLogicalNode, null);
						break;
				}//end of switch
			}//end of else

		}//end of function
		//---------------------------------------------------------------------

		/// <summary>
		/// Default rule for an addition of a NAC Logical Citytie.
		/// A logical citytie will always have a visual equivalent Citytie to read the status
		/// of a remote panel citytie status. The default rule creates a "CityTie is Activated"  condition
		/// and adds it under the only rule that will be added to the logical node.
		/// </summary>
		/// <param name="oLogicalNode">The logical citytie node, for which the default rule for the "CityTie is Activated"  condition is being added.</param>
		/// <param name="oPhysicalNode">The visual or physical citytie node, for which the default rule for the "CityTie is Activated"  condition is being added.</param>
		public void DefaultKeyDepotRule(CTreeNode oLogicalNode, CTreeNode oPhysicalNode)
		{
			CTreeNode oCTieNode = null;
			CTreeNode oENotNode = null;

			CTreeNode oLogNode = null;
			CTreeNode oPhysNode = null;
			CSingleLogicalClassBaseDependency oSiClassDependencyObject = null;

			ArrayList oetList = new ArrayList();

			CDefaultNode oRuleNode = (CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.RuleState]);

			// Exactly one of the two nodes is expected; the other side is found as the first
			// assigned node, and when none is assigned nothing is added.
			if (oLogicalNode != null)
			{
				oLogNode = oLogicalNode;
				oSiClassDependencyObject = (CSingleLogicalClassBaseDependency)m_oDependencyManager.GetDependencyObject(oLogicalNode.GetNodeName());
				oSiClassDependencyObject.GetAssignedNodes(oetList, oLogNode);
				if (oetList.Count > 0)
				{
					oPhysNode = (CTreeNode)oetList[0];
				}
			}
			else if (oPhysicalNode != null)
			{
				oPhysNode = oPhysicalNode;
				oSiClassDependencyObject = (CSingleLogicalClassBaseDependency)m_oDependencyManager.GetDependencyObject(oPhysicalNode.GetNodeName());
				oSiClassDependencyObject.GetAssignedNodes(oetList, oPhysNode);
				if (oetList.Count > 0)
				{
					oLogNode = (CTreeNode)oetList[0];
				}
			}// else if (oPhysicalNode != null)

			// Rules are only added when the physical key depot sits directly under an ENOT node
			// that has a CTie child with a nonzero number.
			if (oLogNode != null && oPhysNode != null)
			{
				//Now oLogicalNode is actually a logical node
				oENotNode = oPhysNode.m_oParent;

				if (oENotNode.GetNodeName() == "ENOT")
				{
					oCTieNode = oENotNode.GetNode("CTie");

					if (oCTieNode != null)
					{
						string sCTieNumberResource = m_oEnv.GetResource(20005);
						string sCTieNumber = oCTieNode.GetPropertyValue(sCTieNumberResource);

						// A city tie number of "0" or empty means no tie is configured, so no
						// condition can point at it.
						if (sCTieNumber != "0" && sCTieNumber != "")
						{
							int No_of_R_added = 0;
							int j = 0;
							CTreeNode oTempNode = null;
							CTreeNode oDefaultCondition = null;
							ArrayList oAddedNodes = new ArrayList();

							string sNetIDID = m_oEnv.GetResource(64604);
							string sIDID = m_oEnv.GetResource(64607);
							string sParameter1ID = m_oEnv.GetResource(64610);

							// Two state rules are appended after the existing children; the loop
							// below sees only the nodes just created, not rules that were there before.
							m_oAddition.AddNodes(oLogNode, oLogNode.LinkedTreeNode, oRuleNode, 2, true, 
								oLogNode.m_iNoOfSubNodes, true, oAddedNodes);
	
							for (j = 0; j < oAddedNodes.Count; j++)
							{
								oTempNode = (CTreeNode)oAddedNodes[j];
								if (oTempNode.GetNodeName() == CMagicPanelNodeNames.RuleState)
								{
									oDefaultCondition = oTempNode.GetNodeByType(CMagicPanelNodeNames.AllConditions);
									if (oDefaultCondition != null)
									{
										// Counting only rules that have a condition: the first
										// gets activation, the second activation-bypass.
										No_of_R_added ++;

										oDefaultCondition.SetPropertyValue(sNetIDID, CAllSiTypes.MP_SI_CITYTIE);
										oDefaultCondition.SetPropertyValue(sIDID, sCTieNumber);

										switch (No_of_R_added)
										{
											case 1:
												oDefaultCondition.SetPropertyValue(sParameter1ID, COtherEnums.MP_ET_ACTIVATION);
												break;
											case 2:
												oDefaultCondition.SetPropertyValue(sParameter1ID, "MP_ET_ACTIVATION_BYPASS");
												break;
											default:
												break;
										}	//end of switch
										m_oDependencyManager.UpdateDisplayNameOfNode(oDefaultCondition, oDefaultCondition.LinkedTreeNode);
									}//end of if
								}//end of if
							}
						}	//end of if
					}	//end of if
				}	//end of if
			}//end of if
		}//end of function
		//---------------------------------------------------------------------
		
		/// <summary>
		/// Default rule for addition of the printer node.
		/// A printer typically has four rules associated by default.
		/// One to Trigger<BR></BR>
		/// a) The Printer if a Fire message is reeived from a remote Fire control panel<BR></BR>
		///		->So default condition is: "EventType is Fire"<BR></BR>
		/// b) The Printer if a Trouble message is reeived from a remote Fire control panel<BR></BR>
		///		->So default condition is: "EventType is Trouble"<BR></BR>
		/// c) Set "FRG", "*" "Bypassed" i.e. FRGBypass<BR></BR>
		/// </summary>
		/// <param name="oLogicalNode">The logical printer node, for which the default rules are being added.</param>
		protected void DefaultPrinterRule(CTreeNode oLogicalNode)
		{
			//Rule

			//defaults added are for receiving externally network alarms and troubles
			//hence, E, FRG, * OR T, FRG, *

			int iteLoop = 0;
			int No_of_R_added = 0;
			CTreeNode oTempRuleNode = null;
			CTreeNode oTempConditionNode = null;
			ArrayList ptrList = new ArrayList();
			// Event rules are used here, unlike the state rules of the other defaults.
			CDefaultNode oRuleNode = (CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.RuleEvent]);
			CDefaultNode oTriggerAdmin = (CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.TriggerAdmin]);

			//Condition
			string netidID  = m_oEnv.GetResource(64553);
			string idID     = m_oEnv.GetResource(64556);
			string parameter1ID = m_oEnv.GetResource(64557);
			string parameter2ID = m_oEnv.GetResource(64561);

			//Action
			string commandID = m_oEnv.GetResource(64563);
			string resultID  = m_oEnv.GetResource(64562);

			// Four rules are appended: the first two keep their condition (fire, trouble), the
			// last two swap it for a trigger action.
			m_oAddition.AddNodes(oLogicalNode, oLogicalNode.LinkedTreeNode, oRuleNode, 4, true, 
					oLogicalNode.m_iNoOfSubNodes, true,ptrList);

			// ptrList holds only the nodes just created (the rules and their sub nodes), so rules
			// the printer already had are neither counted nor changed.
			for (iteLoop = 0 ; iteLoop < ptrList.Count ; iteLoop++)
			{
				oTempRuleNode = (CTreeNode)ptrList[iteLoop];

				if(oTempRuleNode.GetNodeName() == CMagicPanelNodeNames.RuleEvent)
				{
					No_of_R_added ++;

					// Child 0 of a new event rule is taken to be its default condition.
					oTempConditionNode = oTempRuleNode.GetNode(0);

					switch(No_of_R_added)
					{
						case 1:
						case 2:
							oTempConditionNode.SetPropertyValue(netidID, CAllSiTypes.MP_SI_ANY);
							oTempConditionNode.SetPropertyValue(idID, "*");
							oTempConditionNode.SetPropertyValue(parameter1ID, "*");
							if(No_of_R_added == 1)
								oTempConditionNode.SetPropertyValue(parameter2ID, COtherEnums.MP_ET_FIRE);
							else
								oTempConditionNode.SetPropertyValue(parameter2ID, COtherEnums.MP_ET_TROUBLE);
							break;
						case 3:
						case 4:
							// The condition is deleted and a trigger action added in its place;
							// oTempL receives the new node, so index 0 is the action.
							ArrayList oTempL = new ArrayList();

							//leftnodes are not maintained for actions under a rule, hence use update / delete rather than cut/ paste
							m_oDeletion.ForcedDeleteNode(oTempConditionNode, oTempConditionNode.LinkedTreeNode);
							m_oAddition.AddNodes(oTempRuleNode, oTempRuleNode.LinkedTreeNode,
								oTriggerAdmin, 1, true, 0, true, oTempL);

							oTempConditionNode = (CTreeNode)oTempL[0];
							oTempConditionNode.SetPropertyValue(commandID, COtherEnums.MP_CMD_BYPASS);

							// Rule 3 sets bypass on and rule 4 sets bypass off.
							if(No_of_R_added == 3)
								oTempConditionNode.SetPropertyValue(resultID, COtherEnums.OOT_ON);
							else
								oTempConditionNode.SetPropertyValue(resultID, COtherEnums.OOT_OFF);
							break;
						default:
							break;
					}

					// Runs for every new rule counted.
					m_oDependencyManager.UpdateDisplayNameOfNode(oTempConditionNode, oTempConditionNode.LinkedTreeNode);
				}
			}
		}//end of function
		//---------------------------------------------------------------------

		/// <summary>
		/// Default rule for the addition of the Fire logical node.
		/// The fire node by deafult has a rule and condition added
		/// i.e. we need to only add a condtion that checks, <BR></BR>
		/// -- IF ANY Fire <BR></BR>
		/// </summary>
		/// <param name="oLogicalNode">The logical fire node, for which the default rules are being added.</param>
		protected void PointZeroRule(CTreeNode oLogicalNode)
		{
			CTreeNode oTempNode = null;
			CTreeNode oTempNode2 = null;
			ArrayList ptrList = new ArrayList();
			CDefaultNode oRuleNode = (CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.RuleState]);

			string parameter1ID = m_oEnv.GetResource(64610);

			m_oAddition.AddNodes(oLogicalNode, oLogicalNode.LinkedTreeNode, oRuleNode, 1, true, 
				oLogicalNode.m_iNoOfSubNodes, true ,ptrList);

			// A rule added without a condition child, or an empty ptrList, is ignored rather than
			// failing the addition.
			try
			{
				oTempNode = (CTreeNode)(ptrList[0]);
				oTempNode2 = oTempNode.GetNode(0);

				if (oTempNode2 != null)
				{
					oTempNode2.SetPropertyValue(parameter1ID, COtherEnums.MP_ET_FIRE);
					m_oDependencyManager.UpdateDisplayNameOfNode(oTempNode2, oTempNode2.LinkedTreeNode);
				}
			}
			catch (Exception)
			{
			}
		}//end of function
		//---------------------------------------------------------------------


		/// <summary>
		/// Default Rule for the addition of the NAC Group Module, Logical Citytie,
		/// Door Holder and Control logical elements.<BR></BR>
		/// Adds a rule that has a condition variable attached to it, and
		/// the variable is in turn attached to all output actions via parameters.
		/// </summary>
		/// <param name="oLogicalNode">The logical node, for which the default rules are being added.</param>
		protected void CounterOneRule(CTreeNode oLogicalNode)
		{
			CTreeNode oTempNode = null;
			CTreeNode oTempNode2 = null;
			ArrayList ptrList = new ArrayList();

			CDefaultNode oRuleNode  = (CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.RuleState]);
			CDefaultNode oConditionCounter = (CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.ConditionCounter]);

			//Condition counter 
			string paraValueID     = m_oEnv.GetResource(64607);

			//Set filters
			string result1ID     = m_oEnv.GetResource(64609);

			m_oAddition.AddNodes(oLogicalNode, oLogicalNode.LinkedTreeNode, oRuleNode, 1, true, 
				oLogicalNode.m_iNoOfSubNodes, true,ptrList);
			
			// ptrList[0] is the rule just added; its first child is the default condition that
			// gets replaced by a counter condition.
			oTempNode = (CTreeNode)ptrList[0];
			oTempNode2 = oTempNode.GetNode(0);
			
			m_oDeletion.ForcedDeleteNode(oTempNode2, oTempNode2.LinkedTreeNode);

			//and so create a new one, and add it at position 0 for the rule that has been added.
			oTempNode2 = new CTreeNode(oConditionCounter);
			// The parent is set before OnBeforeAddition so dependency handlers can see where the
			// node is going.
			oTempNode2.m_oParent = oTempNode;
			m_oDependencyManager.OnBeforeAddition(oTempNode2);

			//using the internal helper methods as ptrNode is not preserved for addition hence can not use m_oAddition.addNodes()
			m_oHelperClass.AddNode(oTempNode, oTempNode2, 0);
			m_oHelperClass.AddToTree(oTempNode.LinkedTreeNode, oTempNode2, 0);

			m_oDependencyManager.OnAddition(oTempNode2, oTempNode2.LinkedTreeNode);
			m_oDependencyManager.OnAfterAddition(oTempNode2, oTempNode2.LinkedTreeNode, DragDropEffects.None);

			//set the default properties of the counter
			oTempNode2.SetPropertyValue(paraValueID, "1");
			oTempNode2.SetPropertyValue(result1ID, "0");

			m_oDependencyManager.UpdateDisplayNameOfNode(oTempNode2, oTempNode2.LinkedTreeNode);
		}//end of function
		//---------------------------------------------------------------------
	}//end of class
}//end of namespace
