/*
 * Picks which action node types may be added under a channel's on or off action and builds display
 * names for those action nodes. GetConditionalSubNodes reads the parent channel's target property
 * and uses the first value taken from it to choose an action default node. Some kinds also get the
 * general administration default node. A null node, or a kind not listed, offers every action
 * type. UpdateDisplayNameOfNode builds a caption from the first hidden child's type, name or
 * priority, and OnAfterAddition calls it so a new node is named right away.
 */
using System.Collections;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data.OleDb;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary class="cs">
	/// CChannelOnOffActionDependency
	/// </summary>
	public class CChannelOnOffActionDependency:CGenericPanelModulesDependency
	{
		/// <summary>
		/// Name of the parent channel property (resource 69603) whose first part decides which
		/// action types are offered.
		/// </summary>
		string m_sTargetProperty;
		public CChannelOnOffActionDependency(CEnvironmentClass Env):base(Env) 
		{
			m_oEnv = Env;
			m_sTargetProperty = m_oEnv.GetResource(69603); //"PropNo";
		}

		public override void GetConditionalSubNodes(CTreeNode oNodeInQuestion, ArrayList oConditionalSubNodes)
		{
			// The base class fills the list first; the entries chosen here are appended after
			// them.
			base.GetConditionalSubNodes(oNodeInQuestion, oConditionalSubNodes);
			
			if(oConditionalSubNodes != null)
			{
				CDefaultNode oTargetSubNode = null;
				// The general administration default node is the secondary entry unless a case
				// below clears it.
				CDefaultNode oSecondaryTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.GenerallAdministration];
				string sSi = "";
				string sType = ""; 
				string sNo = "";
				string sOn = "";

				// With no node, "XYZ" matches no case, so the default branch offers every action
				// type.
				if (oNodeInQuestion == null)
				{
					sSi = "XYZ";
				}
				else
				{
                    // Reads the parent's property, so this node must have a parent channel.
                    sOn = oNodeInQuestion.m_oParent.GetPropertyValue(m_sTargetProperty);
					m_oSpecificHelperClass.BreakUpConnectedWith(sOn, ref sSi, ref sType, ref sNo, '.');
				}

				// For example, a first part of "MP_SI_PANEL" offers only PanelActivation, while
				// "MP_SI_STATUS" offers Status_Action plus the general administration node.
				switch(sSi)
				{
						//point/panel/set
					case "MP_SI_POINT":
					{
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.PointAction];
						oSecondaryTargetSubNode = null;
						break;
					}
					case "MP_SI_PANEL":
					{
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.PanelActivation];
						oSecondaryTargetSubNode = null;
						break;
					}
					// All these group kinds share the PointAction type and keep the general
					// administration node as well.
					case "MP_SI_SET":
					case "MP_SI_BLOCK_GROUP":
					case "MP_SI_BYPASS_GROUP":
					case "MP_SI_INPUT_GROUP":
					case "MP_SI_WT_GROUP":
					{
						//set also
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.PointAction];
						break;
					}
					case "MP_SI_OUTPUT_GROUP":
					{
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.SetAction];
						break;
					}
					case "MP_SI_STATUS":
					{
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Status_Action];
						break;
					}
					case "MP_SI_HVAC":
					{
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.HVAC_Action];
						oSecondaryTargetSubNode = null;
						break;
					}
					case "MP_SI_CONTROL":
					{
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Control_Action];
						break;
					}
					case "MP_SI_DOORHOLDER":
					{
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Door_Action];
						break;
					}
					case "MP_SI_NAC":
					{
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Nac_Action];
						break;
					}
					case "MP_SI_FIREEXTINGUISHER":
					{
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Fire_Action];
						break;
					}
					case "MP_SI_CITYTIE":
					{
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Citytie_Action];
						break;
					}
					case "MP_SI_KEYDEPOT":
					{
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Keydepot_Action];
						break;
					}
					// The default branch adds each action type found in the default nodes table,
					// skipping any that are missing, and then the general administration node.
					default:
					{//point/panel/set
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.PointAction];

						if(oTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oTargetSubNode);
						}
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.PanelActivation];
						if(oTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oTargetSubNode);
						}

						//set also
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.SetAction];
						if(oTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oTargetSubNode);
						}

						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Status_Action];
						if(oTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oTargetSubNode);
						}
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.HVAC_Action];
						if(oTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oTargetSubNode);
						}
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Control_Action];
						if(oTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oTargetSubNode);
						}
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Door_Action];
						if(oTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oTargetSubNode);
						}
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Nac_Action];
						if(oTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oTargetSubNode);
						}
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Fire_Action];
						if(oTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oTargetSubNode);
						}
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Citytie_Action];
						if(oTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oTargetSubNode);
						}
						oTargetSubNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Keydepot_Action];
						if(oTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oTargetSubNode);
						}
						if (oSecondaryTargetSubNode != null)
						{
							oConditionalSubNodes.Add(oSecondaryTargetSubNode);
						}

						break;
					}
				}

				// After a specific case, its one target is appended, followed by the secondary
				// node if that case kept it.
				if(oTargetSubNode != null)
				{
					oConditionalSubNodes.Add(oTargetSubNode);
					if(oSecondaryTargetSubNode != null)
					{
						oConditionalSubNodes.Add(oSecondaryTargetSubNode);
					}
				}
			}

			return;
		}

		public override bool OnAfterAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
		{
			return  UpdateDisplayNameOfNode(oNewAddedNode, oNewAddedTreeNode);
		}

		public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			string sActionTypeName = null;
			string sDefaultDisplayTypeString = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;

			// The caption comes from the first hidden child of the action node; without one, only
			// the default display name is used.
			CTreeNode oActionModuleNonVisibleNode = oCurrentNode.GetNonVisibleNode(0);
			if(oActionModuleNonVisibleNode != null)
			{
				CEnumsTranslater oEnumsTranslater = new CEnumsTranslater(m_oEnv);
                string sActionType = oActionModuleNonVisibleNode.GetPropertyValue(m_oEnv.GetResource(20091));
                string sActionName = oActionModuleNonVisibleNode.GetPropertyValue(m_oEnv.GetResource(20093));
                string sPriority = oActionModuleNonVisibleNode.GetPropertyValue(m_oEnv.GetResource(20092));

                // If the type property (resource 20091) is missing, the type is read from
                // resource-68601 and translated with enum 91073.
                if (sActionType == General.PropertyNotFound)
                {
                    sActionType = oActionModuleNonVisibleNode.GetPropertyValue(m_oEnv.GetResource(68601));
                    sActionTypeName = oEnumsTranslater.TranslateEnums(sActionType, m_oEnv.GetResource(91073), true);
                }
                else
                {
                    sActionTypeName = oEnumsTranslater.TranslateEnums(sActionType, m_oEnv.GetResource(91138), true);
                    // If the translation comes back unchanged, a second enum (91139) is tried.
                    if (sActionTypeName == sActionType)
                    {
                        sActionTypeName = oEnumsTranslater.TranslateEnums(sActionType, m_oEnv.GetResource(91139), true);
                    }
                }

                sDefaultDisplayTypeString = sDefaultDisplayTypeString + " " + sActionTypeName;

					// If the name property exists, a non-empty name is appended with an "s" added;
					// an empty name adds nothing. If the property is missing, the translated
					// priority is appended instead, again trying a second enum when the first
					// leaves the value unchanged.
					if(sActionName != General.PropertyNotFound)
					{
						if(sActionName != "")
						{
							sDefaultDisplayTypeString = sDefaultDisplayTypeString + " - " + sActionName + "s";
						}
					}
					else
					{
                        sActionTypeName = oEnumsTranslater.TranslateEnums(sPriority, m_oEnv.GetResource(91000), true);
                        if (sActionTypeName == sPriority)
                        {
                            sActionTypeName = oEnumsTranslater.TranslateEnums(sPriority, m_oEnv.GetResource(91008), true);
                        }
						sDefaultDisplayTypeString = sDefaultDisplayTypeString + " - " + sActionTypeName;
                    }
			}

			// The dialog caption, the stored display name and the linked tree text all get the
			// same string.
			oCurrentNode.m_sDialogCaption = sDefaultDisplayTypeString;
			oCurrentNode.m_sDisplayName = sDefaultDisplayTypeString;
			if(oCurrentNode.LinkedTreeNode != null)
			{
				oCurrentNode.LinkedTreeNode.Text = sDefaultDisplayTypeString;
			}
			return true;
		}
	}
}
