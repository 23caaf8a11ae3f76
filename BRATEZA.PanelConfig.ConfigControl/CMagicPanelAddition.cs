using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Provides methods that look after the dynamic update of the tree.
	/// </summary>
	public class CMagicPanelAddition : CAddition
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CMagicPanelAddition"/> class.
		/// </summary>
		/// <param name="Env">The environment.</param>
		public CMagicPanelAddition(CEnvironmentClass Env) : base(Env)
		{
		}

		/// <summary>
		/// Determines whether the panel modules are sorted by name.
		/// </summary>
		/// <returns></returns>
		public bool IsPanelSortByNameChosen()
		{
			// Always false, so panel positioning in this class takes the base class paths below.
			return false;
		}

		/// <summary>
		/// Modifies the insert position to be used when moving modules.
		/// </summary>
		/// <param name="iSpecifiedPosition">The specified position.</param>
		/// <param name="bMaintainInsertPosition">sets whether the insert position needs to be maintained.</param>
		/// <param name="oBelowNode">The below node.</param>
		/// <param name="oMovedOrCopiedNode">The moved or copied node.</param>
		/// <param name="oDragDropEffects">The drag drop effects.</param>
		/// <returns></returns>
		public override int AdjustInsertPositionForMove(int iSpecifiedPosition, bool bMaintainInsertPosition, CTreeNode oBelowNode, CTreeNode oMovedOrCopiedNode, DragDropEffects oDragDropEffects)
		{
			int iPosition;
			bool bSortTypeIsName;
			ArrayList oTestModuleAndAffectedModules = new ArrayList();

			oTestModuleAndAffectedModules.Clear();
			iPosition = iSpecifiedPosition;

			// Moving, not copying, a module onto the panel that already directly holds it returns
			// the int.MinValue sentinel instead of an index.
			if (oBelowNode.GetNodeName() == CMagicPanelNodeNames.Panel && oDragDropEffects != DragDropEffects.Copy && oMovedOrCopiedNode.m_oParent == oBelowNode)
			{
				return int.MinValue;
			}

			if (oBelowNode.GetNodeName() == CMagicPanelNodeNames.Panel)
			{
				bSortTypeIsName		= IsPanelSortByNameChosen();
				m_oEnv.GetResource(20008);

				if (bSortTypeIsName)
				{
					// The flag is raised only for the base call and cleared right after, so it
					// does not stay set between calls.
					m_bDisableSortTypeChecking	= true;
					iPosition = base.AdjustInsertPositionForMove(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oMovedOrCopiedNode, oDragDropEffects);
					m_bDisableSortTypeChecking	= false;
				}
				else
				{
					iPosition = base.AdjustInsertPositionForMove(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oMovedOrCopiedNode, oDragDropEffects);
				}
			}
			else
			{
				iPosition = base.AdjustInsertPositionForMove(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oMovedOrCopiedNode, oDragDropEffects);
			}

			return iPosition;
		}

		/// <summary>
		/// Modifies the insert position to take into account whether adding to panelbus.
		/// </summary>
		/// <param name="iSpecifiedPosition">The specified position.</param>    
		/// <param name="bMaintainInsertPosition">if set to <c>true</c> [b maintain insert position].</param>
		/// <param name="oBelowNode">The below node.</param>
		/// <param name="oAddedNode">The added node.</param>
		/// <param name="bAdditionOperation">sets whether the operation involved addition. This will be <c>false</c> when modules are being moved around or copied.</param>
		/// <param name="oDragDropEffects">The drag drop effects.</param>
		/// <returns></returns>
		public override int AdjustInsertPosition(int iSpecifiedPosition, bool bMaintainInsertPosition, CTreeNode oBelowNode, CTreeNode oAddedNode, bool bAdditionOperation, DragDropEffects oDragDropEffects)
		{
			int iPosition;
			bool bSortTypeIsName;
			ArrayList oTestModuleAndAffectedModules = new ArrayList();
			CTreeNode oTestModule = oAddedNode;

			// A sensor dropped on a sensor whose child list covers the requested position goes
			// before the first sensor child, or to Count if there is none; e.g. children [module,
			// module, sensor] give 2. This check runs before the init and maintain checks, so it
			// always applies.
			if (oBelowNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors) && oAddedNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors) &&
				oBelowNode.m_oSubNodes != null && iSpecifiedPosition <= oBelowNode.m_oSubNodes.Count-1)
			{
				int idx;

				for (idx=0; idx < oBelowNode.m_oSubNodes.Count; idx++)
				{
					if (((CTreeNode) oBelowNode.m_oSubNodes[idx]).m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors))
					{
						break;
					}
				}

				return idx;
			}

			// Until tree initialisation is over, and when the position need not be kept, the
			// requested index is returned as is, without the clamp at the end.
			if (!m_oNodeControl.InitOver)
			{
				return iSpecifiedPosition;
			}

			if (!bMaintainInsertPosition)
			{
				return iSpecifiedPosition;
			}

			iPosition = iSpecifiedPosition;

			if (oBelowNode.GetNodeName() == CMagicPanelNodeNames.Panel)
			{
				bSortTypeIsName		= IsPanelSortByNameChosen();
				oTestModuleAndAffectedModules.Clear();

				// A copy is treated as an addition, and the base class receives true for it.
				if (bAdditionOperation || oDragDropEffects == DragDropEffects.Copy)
				{
					bAdditionOperation = true;

					if (bSortTypeIsName)
					{
						ArrayList oModulesToSort = new ArrayList();
						String sSortPropertyName		= m_oEnv.GetResource(20008);
						
						((CBasicHelperClass) m_oHelperClass).GetAllOfSpecificType(oModulesToSort, oBelowNode, CMagicPanelNodeNames.AllPanelModules, true);
						m_bDisableSortTypeChecking	= true;

						// With no panel modules yet, the new module goes to index 1, not 0.
						if (oModulesToSort.Count == 0)
						{
							iPosition = 1;
						}
						else
						{
							iPosition = FindSortedPosition(oModulesToSort, oAddedNode, sSortPropertyName, true);
						}

						m_bDisableSortTypeChecking	= false;
					}
					else
					{
						iPosition = base.AdjustInsertPosition(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oAddedNode, bAdditionOperation, oDragDropEffects);
					}
				}
				else
				{
					iPosition = base.AdjustInsertPosition(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oAddedNode, bAdditionOperation, oDragDropEffects);
				}
			}
			else
			{
				iPosition = base.AdjustInsertPosition(iSpecifiedPosition, bMaintainInsertPosition, oBelowNode, oAddedNode, bAdditionOperation, oDragDropEffects);
			}


			// Negative results are clamped to 0; e.g. -1 becomes 0.
			if (iPosition < 0)
			{
				iPosition = 0;
			}
			oTestModuleAndAffectedModules.Clear();

			return iPosition;
		}

		/// <summary>
		/// Compares the modules.
		/// </summary>
		/// <param name="oModule1">The o module1.</param>
		/// <param name="oModule2">The o module2.</param>
		/// <param name="sPropertyName">Name of the s property.</param>
		/// <param name="bNameCompare">if set to <c>true</c> [b name compare].</param>
		/// <returns></returns>
		protected override int CompareModules(CTreeNode oModule1, CTreeNode oModule2, string sPropertyName, bool bNameCompare)
		{
			// Special comparison is switched off for modules directly under the panel and on for
			// all others. The flag is set on every call, so no earlier state carries over.
			// oModule1 must have a parent.
			if (oModule1.m_oParent.GetNodeName() == CMagicPanelNodeNames.Panel)
			{	
				m_bDisableSpecialCompareProcessing = true;
			}
			else
			{
				m_bDisableSpecialCompareProcessing = false;
			}
			
			return base.CompareModules(oModule1, oModule2, sPropertyName, bNameCompare);
		}
	}
}
