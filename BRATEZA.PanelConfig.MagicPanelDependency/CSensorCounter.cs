/*
 * Computes how many more sensors fit on an LSN module of the panel tree, both for adding nodes and
 * for drag-and-drop moves or copies. One shared instance is built by the static Init and reached
 * through the static wrappers, which return int.MinValue until it exists. The capacity comes from
 * the module's loop type and the used count from a subtree search for sensor nodes. The difference
 * is then reduced by queued additions, FK100 weighting and, on FK100 buses, a DOW1171 limit. The
 * instance caches the last module limit and the DOW1171 limit in fields, so results can depend on
 * earlier calls.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CSensorCounter.
	/// </summary>
	public class CSensorCounter
	{
		/// <summary>
		/// Single shared instance, created by the static Init and cleared by Dispose or
		/// FinalDispose; every static wrapper goes through it.
		/// </summary>
		protected static CSensorCounter m_oSelfPointer			= null;
		protected static bool			m_bInit					= false;

		#region Class Members...	
		protected CEnvironmentClass m_oEnv						= null;
		/// <summary>
		/// Last limit worked out by GetMaxSensorsAllowed; a known loop type overwrites it, any
		/// other loop type leaves it as it was.
		/// </summary>
		protected int				m_iMaxSensorsAllowed		= int.MinValue;
		/// <summary>
		/// Read once from the FK100 bus defaults the first time it is needed, then reused by every
		/// later call on this instance.
		/// </summary>
		protected int				m_iMaxDOW1171Allowed		= int.MinValue;
		/// <summary>
		/// Resource text used as the property name of an LSN module's element count in
		/// GetTotalNumberOfSensorsBelowAPanel.
		/// </summary>
		protected string			m_sNumberOfElements			= null;
		protected string			m_sMaxLSNPoints				= null;
		protected CExtendedHelperClass m_oHelperClass			= null;
		protected bool				m_bPanelCheckingRequired	= true;
		#endregion
        #region Class Constants...
        /// <summary>
        /// Module capacities: classic loops hold 127 sensors, extended and TTAP loops hold 254.
        /// </summary>
        private readonly int NO_OF_CSENSORS = 127;
        private readonly int NO_OF_ESENSORS = 254;
        #endregion
		#region Constructors...
		/// <summary>
		/// Protected, so instances come only from the static Init; the resource names are fetched
		/// once here instead of on every call.
		/// </summary>
		protected CSensorCounter(CEnvironmentClass oEnv)
		{
			m_bPanelCheckingRequired = true;
			m_oEnv					 = oEnv;
			m_iMaxSensorsAllowed	 = int.MinValue;
			m_iMaxDOW1171Allowed	 = int.MinValue;
			m_oHelperClass			 = new CExtendedHelperClass();

			m_sNumberOfElements		 = m_oEnv.GetResource(20026);
			m_sMaxLSNPoints			 = m_oEnv.GetResource(60508);

			this.Init();
		}
		#endregion		
		#region Private Property Methods...
		#endregion		
		#region Initialization...
		protected void Init()
		{
			m_bInit = true;
		}
		#endregion		
		/// <summary>
		/// Looks up an LSN 300 module for the node through the helper and tries an LSN 1500 module
		/// only when that gives null; the second lookup's result is returned as is.
		/// </summary>
		private CTreeNode GetLSNModuleAbove(CTreeNode oNode)
		{
			CTreeNode oModule = m_oHelperClass.SetSelectedTreeNode(oNode, CMagicPanelNodeNames.Lsn300Module, true);
			if (oModule == null)
			{
				oModule = m_oHelperClass.SetSelectedTreeNode(oNode, CMagicPanelNodeNames.Lsn1500Module, true);
			}
			return oModule;
		}

		#region Public Methods...
		/// <summary>
		/// Summary description for GetAvailableNumberOfSensors.
		/// This function returns the number of sensors that are
		/// available for a DropMove...
		/// </summary>
		/// <param name="oBelow"></param>
		/// <param name="oMovedOrCopiedNode"></param>
		/// <param name="oNodeToAdd"></param>
		/// <returns></returns>
		public int GetAvailableNumberOfSensorsForMove(CTreeNode oBelow, CTreeNode oMovedOrCopiedNode, 
										  CDefaultNode oNodeToAdd, System.Windows.Forms.DragDropEffects oDragDropEffects)
		{
			int iAlreadyAddedSensors						= 0;
			int iAvailableNumberOfSensors					= int.MinValue;
			ArrayList oSensorsOnly							= new ArrayList();
			CTreeNode oBelowLSNModule						= null;
			CTreeNode oAddedLSNModule						= null;
			CTreeNode oBelowPanel							= null;
			CTreeNode oAddedPanel							= null;

			// The drop target and the dragged node are each resolved to a module and a panel, so
			// the drop can be classed as inside one module, inside one panel, or across panels.
			oBelowLSNModule		= GetLSNModuleAbove(oBelow);
			oAddedLSNModule		= GetLSNModuleAbove(oMovedOrCopiedNode);
			oBelowPanel			= m_oHelperClass.SetSelectedTreeNode(oBelowLSNModule, CMagicPanelNodeNames.Panel, true);
			oAddedPanel			= m_oHelperClass.SetSelectedTreeNode(oAddedLSNModule, CMagicPanelNodeNames.Panel, true);

			// The panel flag is lowered only for a move inside one panel, and it is set back to
			// true before returning.
			if (oBelowPanel == oAddedPanel && oDragDropEffects == DragDropEffects.Move)
			{
				m_bPanelCheckingRequired = false;
			}
			else
			{
				m_bPanelCheckingRequired = true;
			}

			// Counts every sensor in the dragged subtree; these are the sensors the target module
			// would have to take on.
			m_oHelperClass.GetAllOfSpecificType(oSensorsOnly, oMovedOrCopiedNode, CMagicPanelNodeNames.AllSensors, true);
			iAlreadyAddedSensors			 = oSensorsOnly.Count;

			// A move inside the same module leaves that module's sensor total unchanged, so a
			// positive 1 is returned whatever the module's current fill.
			if (oBelowLSNModule == oAddedLSNModule && oDragDropEffects == DragDropEffects.Move)
			{
				iAvailableNumberOfSensors = 1;
			}
			else
			{
				// Otherwise the dragged sensors are taken from the target's free count, e.g. 10
				// free and 4 dragged gives 6; the result goes negative when more are dragged than
				// fit.
				iAvailableNumberOfSensors = GetAvailableNumberOfSensors(oBelow, oNodeToAdd, null, null, null);
				iAvailableNumberOfSensors -= iAlreadyAddedSensors;
			}

			oSensorsOnly.Clear();
			m_bPanelCheckingRequired = true;
			return iAvailableNumberOfSensors;
		}

		/// <summary>
		/// Summary description for GetAvailableNumberOfSensors.
		/// This function returns the number of sensors
		/// still available in a Module 300
		/// </summary>
		/// <param name="oBelow"></param>
		/// <param name="oNodeToAdd"></param>
		/// <param name="oAllNodesOfTheSameType"></param>
		/// <param name="oAllNodesOfTheSameName"></param>
		/// <param name="oAlreadyAddedNodes"></param>
		/// <returns></returns>
		public int GetAvailableNumberOfSensors(CTreeNode oBelow, CDefaultNode oNodeToAdd, 
											   ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName,
											   ArrayList oAlreadyAddedNodes)
		{
			CTreeNode oModule					= null;
			bool bCheckForFK100					= false;
			string sPropertyFromNode			= null;
			string sValueFromDefaults			= null;
			string sPropertyToCheck				= null;
			int iLoop							= int.MinValue;
			int iNumberOfSensors				= int.MinValue;
			int iDefaultValueToUse				= int.MinValue;
			int iAvailableNumberOfSensors		= int.MinValue;
			int iAlreadyAddedSensors			= 0;
			ArrayList oTempArr					= new ArrayList();
			int iAlreadyAddedDOW1171Sensors		= int.MinValue;
			int iMaxDOW1171PointsAllowed		= int.MinValue;
			
			oTempArr.Clear();
			// The target's own node name decides further down whether the DOW1171 limit applies.
			sPropertyFromNode					= oBelow.GetNodeName();
			
			// When no LSN module is found for the target, the failure is logged and int.MinValue
			// is returned.
			oModule = GetLSNModuleAbove(oBelow);
			if (oModule == null)
			{
				CExceptionLogger.WriteException(this.ToString() + "::GetAvailableNumberOfSensors(...)", null, "oLSNModule==null", false);
				return iAvailableNumberOfSensors;
			}

			// Only the FK100 type is singled out; it halves the result at the end unless the
			// target is an FK100 bus.
			if (oNodeToAdd.m_sNodeName == CMagicPanelNodeNames.FK100)
			{
				bCheckForFK100 = true;
			}

			// Free slots are the module limit minus every sensor already under it, e.g. 254 - 200
			// = 54 on an extended loop.
			m_iMaxSensorsAllowed				= GetMaxSensorsAllowed(oModule, true);
			iAlreadyAddedSensors				= GetNumberOfSensors(oModule, true);
			iAvailableNumberOfSensors			= m_iMaxSensorsAllowed - iAlreadyAddedSensors;
			

			if (iDefaultValueToUse != int.MinValue)
			{
				if (iDefaultValueToUse < iAvailableNumberOfSensors)
				{
					iAvailableNumberOfSensors = iDefaultValueToUse;
				}
			}

			// Nodes queued in the same operation but not yet in the tree are taken off one by one;
			// FK100 entries cost two, matching the halving below.
			if (oAlreadyAddedNodes != null)
			{
				for (iLoop = 0; iLoop < oAlreadyAddedNodes.Count; iLoop ++)
				{
					sValueFromDefaults = oAlreadyAddedNodes[iLoop].ToString();
					if (sValueFromDefaults == CMagicPanelNodeNames.FK100)	// If FK100...  
					{
						iAvailableNumberOfSensors --;	// ... decrement the count...
					}
					
					iAvailableNumberOfSensors --;
				}
			}

			// On an FK100 bus the result is also capped by the DOW1171 limit, less the DOW1171
			// nodes already below the bus and every queued node, e.g. limit 8, 3 present, 2 queued
			// caps it at 3.
			if (sPropertyFromNode == CMagicPanelNodeNames.LsnBus_FK100)
			{
				if (m_iMaxDOW1171Allowed == int.MinValue)
				{
					// The property name is built from the max prefix, the NN tag and the DOW1171
					// name; when the property is missing the cache stays int.MinValue and is
					// looked up again on the next call.
					sPropertyToCheck = DefaultProperties.ppMax + "_" + DefaultProperties.NN + "_" + CMagicPanelNodeNames.DOW1171;
					sValueFromDefaults		= oBelow.m_oDefaultNode.GetProperty(sPropertyToCheck);
					if (sValueFromDefaults != General.DefaultPropertyNotFound)
					{
						try
						{
							// int.Parse is tried first, and ConvertToInt is used only when it
							// throws.
							m_iMaxDOW1171Allowed = int.Parse(sValueFromDefaults);
						}
						catch (Exception)
						{
							m_iMaxDOW1171Allowed = CBasicHelperClass.ConvertToInt(sValueFromDefaults);
						}
					}
				}

				m_oHelperClass.GetAllOfSpecificName(oTempArr, oBelow, CMagicPanelNodeNames.DOW1171, false);
				iAlreadyAddedDOW1171Sensors		= oTempArr.Count;
				iMaxDOW1171PointsAllowed		= m_iMaxDOW1171Allowed-iAlreadyAddedDOW1171Sensors;
				if (oAlreadyAddedNodes != null)
				{
					iMaxDOW1171PointsAllowed -= oAlreadyAddedNodes.Count;
				}

				if (iAvailableNumberOfSensors > iMaxDOW1171PointsAllowed)
				{
					iAvailableNumberOfSensors = iMaxDOW1171PointsAllowed;
				}

				oTempArr.Clear();
			}
			else if (bCheckForFK100 == true)
			{
				// Integer division rounds down, so 7 free normal slots allow 3 FK100 points.
				iAvailableNumberOfSensors = iAvailableNumberOfSensors / 2;	// Since each point now takes up 2 "normal" points...
			}

			return iAvailableNumberOfSensors;
		}

		/// <summary>
		/// Summary description for GetNumberOfSensors.
		/// This function returns a count of all the sensors present under an LSN Module...
		/// </summary>
		/// <param name="oNodeInQuestion"></param>
		/// <param name="IsLSNModule"></param>
		/// <returns></returns>
		public int GetNumberOfSensors(CTreeNode oNodeInQuestion, bool IsLSNModule)
		{
			CTreeNode oLSNModule = null; 
			ArrayList oAllSensors = new ArrayList();
			int iAvailableNumberOfSensors = int.MinValue;

			// When the caller does not pass a module, the helper looks up a node of any LSN module
			// type for it.
			if(IsLSNModule)
				oLSNModule = oNodeInQuestion;
			else
				oLSNModule = m_oHelperClass.SetSelectedPPTypeNode(oNodeInQuestion, CMagicPanelNodeNames.AllLSNModules, true);

			// int.MinValue is returned when no module is found, which callers can tell apart from
			// an empty module, which gives 0.
			if (oLSNModule != null)
			{
				m_oHelperClass.GetAllOfSpecificType(oAllSensors, oLSNModule, CMagicPanelNodeNames.AllSensors, true);
				iAvailableNumberOfSensors	= oAllSensors.Count;
				oAllSensors.Clear();
			}

			return iAvailableNumberOfSensors;
		}

		/// <summary>
		/// Summary description for GetMaxSensorsAllowed.
		/// This function returns a count of all the sensors allowed under an LSN Module...
		/// </summary>
		/// <param name="oNodeInQuestion"></param>
		/// <param name="IsLSNModule"></param>
		/// <returns></returns>
		public int GetMaxSensorsAllowed(CTreeNode oNodeInQuestion, bool IsLSNModule)
		{
			CTreeNode oLSNModule = null;

			int iTempSensorCount = int.MinValue;
			
			if(IsLSNModule)
			{
				oLSNModule = oNodeInQuestion;
			}
			else
			{
				oLSNModule = GetLSNModuleAbove(oNodeInQuestion);
			}

			if (oLSNModule != null)
			{
				// The loop type is read from the module's saved value under a resource-named
				// property and compared with the literal type names.
				string sLoopTypeFeatVal			= (string) m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oLSNModule);
				
				if (sLoopTypeFeatVal == "LSN_CLASSIC")
				{
					m_iMaxSensorsAllowed = NO_OF_CSENSORS;
				}
				else if (sLoopTypeFeatVal == "LSN_EXTENDED" || sLoopTypeFeatVal == "LSN_TTAP")
				{
					m_iMaxSensorsAllowed = NO_OF_ESENSORS;
				}
				// For any loop type other than these three the field is not updated, so the value
				// from the previous call, or int.MinValue before any, is returned.
				iTempSensorCount = m_iMaxSensorsAllowed;
			}

			return iTempSensorCount;
		}

		/// <summary>
		/// Summary description for GetTotalNumberOfSensorsBelowAPanel.
		/// </summary>
		/// <param name="oNodeInQuestion"></param>
		/// <param name="iTotalNumber"></param>
		/// <returns></returns>
		public CTreeNode GetTotalNumberOfSensorsBelowAPanel(CTreeNode oNodeInQuestion, ref int iTotalNumber)
		{
			CTreeNode oPanel	= null;
			CTreeNode oLSN		= null;
			
			// The count is added onto the caller's total, which is never reset here; the panel is
			// returned, or null when none is found, and in that case the total is left untouched.
			oPanel = m_oHelperClass.SetSelectedTreeNode(oNodeInQuestion, CMagicPanelNodeNames.Panel, true);
			if (oPanel != null)
			{
				// Only direct children of the panel are examined, and only those of an LSN module
				// type add to the total.
				for (int iLoop = 0; iLoop < oPanel.m_iNoOfSubNodes; iLoop ++)
				{
					oLSN		= oPanel.GetNode(iLoop);
					if (oLSN.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules))
					{
						int iTmp = 0;
						try
						{
							// The element count is parsed with int.Parse, and ConvertToInt is used
							// when that throws.
							iTmp		= int.Parse(oLSN.GetPropertyValue(m_sNumberOfElements));
						}
						catch(Exception)
						{
							iTmp = CBasicHelperClass.ConvertToInt(oLSN.GetPropertyValue(m_sNumberOfElements));							
						}
						
						iTotalNumber = iTotalNumber + iTmp;
					}
				}
			}

			return oPanel;
		}

		/// <summary>
		/// Summary description for Dispose.
		/// </summary>
		public void Dispose()
		{
			// Also clears the static pointer, so the next static Init builds a fresh instance and
			// the wrappers return int.MinValue until then.
			m_oHelperClass	= null;			
			m_bInit			= false;
			m_oSelfPointer	= null;
		}
		#endregion		
		#region Events...
		#endregion		
		#region Misc Methods...
		/// <summary>
		/// Summary description for Init.
		/// </summary>
		/// <param name="oEnv"></param>
		/// <returns></returns>
		public static CSensorCounter Init(CEnvironmentClass oEnv)
		{
			// Later calls return the existing instance and ignore their argument; a null
			// environment before the first creation returns null.
			if (m_oSelfPointer == null && oEnv != null)
			{
				m_oSelfPointer = new CSensorCounter(oEnv);
			}
			return m_oSelfPointer;
		}

		/// <summary>
		/// Summary description for GetAvailable.
		/// </summary>
		/// <param name="oBelow"></param>
		/// <param name="oNodeToAdd"></param>
		/// <param name="oAllNodesOfTheSameType"></param>
		/// <param name="oAllNodesOfTheSameName"></param>
		/// <param name="oAlreadyAddedNodes"></param>
		/// <returns></returns>
		public static int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, 
									   ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName,
									   ArrayList oAlreadyAddedNodes)
		{
			int iCount					= int.MinValue;
	
			// Each static wrapper returns int.MinValue when Init has not yet created the instance.
			if (m_oSelfPointer != null)
			{
				iCount					= m_oSelfPointer.GetAvailableNumberOfSensors(oBelow, oNodeToAdd, 
																					 oAllNodesOfTheSameType, oAllNodesOfTheSameName,
																					 oAlreadyAddedNodes);
			}
			return iCount;
		}

		/// <summary>
		/// Summary description for GetAvailableForMove.
		/// </summary>
		/// <param name="oBelow"></param>
		/// <param name="oMovedOrCopiedNode"></param>
		/// <param name="oNodeToAdd"></param>
		/// <returns></returns>
		public static int GetAvailableForMove(CTreeNode oBelow, CTreeNode oMovedOrCopiedNode, 
										  CDefaultNode oNodeToAdd, System.Windows.Forms.DragDropEffects oDragDropEffects)
		{
			int iCount					= int.MinValue;
	
			if (m_oSelfPointer != null)
			{
				iCount					= m_oSelfPointer.GetAvailableNumberOfSensorsForMove(oBelow, oMovedOrCopiedNode, oNodeToAdd, oDragDropEffects);
			}
			return iCount;
		}

		/// <summary>
		/// Summary description for GetMaxAllowed.
		/// </summary>
		/// <param name="oNodeInQuestion"></param>
		/// <param name="IsLSN300Module"></param>
		/// <returns></returns>
		public static int GetMaxAllowed(CTreeNode oNodeInQuestion, bool IsLSN300Module)
		{
			int iCount					= int.MinValue;
	
			if (m_oSelfPointer != null)
			{
				iCount					= m_oSelfPointer.GetMaxSensorsAllowed(oNodeInQuestion, IsLSN300Module);
			}
			return iCount;
		}

		/// <summary>
		/// Summary description for GetCountOfSensors.
		/// </summary>
		/// <param name="oNodeInQuestion"></param>
		/// <param name="IsLSN300Module"></param>
		/// <returns></returns>
		public static int GetCountOfSensors(CTreeNode oNodeInQuestion, bool IsLSN300Module)
		{
			int iCount					= int.MinValue;
	
			if (m_oSelfPointer != null)
			{
				iCount					= m_oSelfPointer.GetNumberOfSensors(oNodeInQuestion, IsLSN300Module);
			}
			return iCount;
		}

		/// <summary>
		/// Summary description for FinalDispose.
		/// </summary>
		public static void FinalDispose()
		{
			m_oSelfPointer = null;
		}

		#endregion		
	}
}
