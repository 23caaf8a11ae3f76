/*
 * Specializes the generic configuration tree control for one panel family by supplying its
 * addition, deletion, XML, GUI, dependency and toolbar helpers and by extending the base handlers
 * for keys, insertion, drag and drop, property dialogs and the OK and Save buttons. Right-click
 * menus are built from the selected node's type, write permission and login state. Each menu item
 * either carries a Modifier string and Tag or is matched by its resource text, and
 * ProcessContextMenu dispatches on these to dialogs, tree edits or the communication handler.
 * During bulk edits, the environment flag DoNotExecuteComAdrDependency and the static
 * CCurrentChecker.SkipLSNModuleChecking defer address renumbering and module current checks, which
 * then run once afterwards.
 */
using System;
using System.Resources;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using UTIL = BRATEZA.UTIL;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using GeneralEnums = BRATEZA.PanelConfig.MagicPanelDependency.GeneralEnums;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.PanelConfig.MagicPanelToolbar;

namespace BRATEZA.PanelConfig.ConfigControl
{
	///<summary>
	/// Class: CNodeControl<br></br> 	
	/// Base:  [CGenericNodeControl]CGenericNodeControl
	/// Description:  This class implements all the common behaviour required
	/// in this control of the framework. The functionalities implemented are 
	/// i) Show the xml configurations entity in a tree view form
	/// ii) Provides on demand facility to load nodes in the respective TreeNodes
	/// iii)Handles context menu's that are to be added to the Tree View
	/// iv)Generates messages like two sensors being added one after the other, zone overassigning etc which are meant to be displayed
	/// v)Provides the functionality to check for duplicate address according to the caller
	/// This control never needs to be rewritten for every new Panel type
	///</summary>
	public class CNodeControl : CGenericNodeControl
	{
		#region Data members

		/// <summary>
		/// Starts null and is fetched from CComAdrRelated.GetInstance on the first address update
		/// in CallComAdrDependency, then kept for later calls; Dispose disposes it and sets it back
		/// to null.
		/// </summary>
		private CComAdrRelated m_oComAdrRelated;
		/// <summary>
		/// Takes resource 91085, splits it at ';' and keeps the second part, then splits that at
		/// ',' and returns the third item; for a text shaped like x;p,q,r the result is r. A
		/// resource with fewer parts makes the indexing throw.
		/// </summary>
		protected string T_Tap
		{
			get
			{
				return m_oEnv.GetResource(91085).Split(';')[1].Split(',')[2];
			}
		}
		
		/// <summary>
		/// These strings are stored in CExtendedMenuItem.Modifier when menus are built and compared
		/// again in ProcessContextMenu to decide which action a clicked item runs.
		/// </summary>
		private string InsertAfter = "InsertAfter";
		private string InsertBefore = "InsertBefore";
		private string ReplaceWith = "ReplaceWith";
		private string AddNewTemplate = "AddNewTemplate";
		private string AddFromTemplate = "AddFromTemplate";
		private string AddActivatingCondition = "AddActivatingCondition";

		#endregion
		
		#region Constructors
		/// <summary>
		/// Sets static CNodeDialog checkbox values, so every node dialog shares the stored and
		/// displayed yes/no strings, which come from the SiTypes enum list held in the environment.
		/// </summary>
		public CNodeControl(CEnvironmentClass Env):base(Env)
		{
			CEnumList oSiTypesEnumList;
			oSiTypesEnumList = (CEnumList) m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			m_oComAdrRelated = null;
			CNodeDialog.CheckBoxNoValue = COtherEnums.ST_NO;
			CNodeDialog.CheckBoxYesValue = COtherEnums.ST_YES;
			CNodeDialog.CheckBoxNoDisplayValue = oSiTypesEnumList.GetDisplayValue(COtherEnums.ST_NO);
			CNodeDialog.CheckBoxYesDisplayValue = oSiTypesEnumList.GetDisplayValue(COtherEnums.ST_YES);
		}

		#endregion
		#region Overrridden protected methods
		/// <summary>
		/// Fills the helper fields that the rest of this class works through, namely m_oAddition,
		/// m_oDeletion, m_oXMLReadWrite, m_oDependencyManager and the GUI and toolbar managers,
		/// with this panel's implementations.
		/// </summary>
		protected override void CreatePanelSpecificObjects()
		{			
			m_oAddition = new CMagicPanelAddition(m_oEnv);
			m_oDeletion = new CDeletion(m_oEnv);
			m_oXMLReadWrite = new CMagicPanelXMLReadWrite(m_oEnv);
			m_oGUIManager = new CMagicPanelGUIManager(m_oEnv);
			m_oDependencyManager = new CMagicPanelDependencyManager(m_oEnv);
			m_oToolBarOperationsManager = new CMagicPanelToolBarOperationsManager(m_oEnv);
        }

		/// <summary>
		/// Gives the base insert logic this panel's insert dialog rather than the generic one.
		/// </summary>
		protected override CInsertDialog GetInsertDialog ()
		{
			return new CMagicPanelInsertDialog(m_oEnv);
		}	
		/// <summary>
		/// Tabular results are shown in the report-capable display form.
		/// </summary>
		public override CTabularInfoDisplay GetTabularInfoDisplay()
		{
			return new CTabularDisplayWithReport(m_oEnv);
		}

		///<summary>ProcessKeyPress(Keys KeyPress) [CNodeControl]
		///<br><b> Description: </b> Processes all the key press combinations as they are passed one at a time
		///</br>
		///</summary>
		public override bool ProcessKeyPress(Keys KeyPress)
		{
			CTreeNode oNode = null;
			bool bResult;
			// Syncs m_oCurrentTreeNode with the tree selection before it is read.
			TreeViewSingleClick();
			CTreeNode oCurrentNode = m_oEnv.m_oCurrentTreeNode;
			if(oCurrentNode!=null)
			{
				CExtendedHelperClass oExtendedHepler = new CExtendedHelperClass();
				// Finds the node of the AllLSNModules types that relates to the current node; its
				// current limit is checked again after the key has been processed.
				oNode = oExtendedHepler.SetSelectedPPTypeNode(oCurrentNode,CMagicPanelNodeNames.AllLSNModules,true);
				// When the current node is the module itself, no later check is made, because the
				// key may have changed or removed that module.
				if(oNode == oCurrentNode)
				{
					oNode = null;
				}
				Keys oBuild = KeyPress;
				switch(oBuild)
				{
					// For Delete, the static skip flag stops current checking during the base
					// deletion, so the module is checked only once, after the deletion has
					// finished.
					case Keys.Delete:
						CCurrentChecker.SkipLSNModuleChecking = true;
						break;
				}
			}
		
			m_oEnv.CallGarbageCollector();
			// The base class performs the actual key action between the suppression step and the
			// recheck.
			bResult = base.ProcessKeyPress(KeyPress);
			
			// The skip flag is static and shared, so it is reset here whether or not it was set
			// above.
			CCurrentChecker.SkipLSNModuleChecking = false;
			if(oNode!=null)
			{
				// Checks the surviving module's current limit against property 20082 once the
				// removal has taken effect.
				CCurrentChecker oCurrentChecker = new CCurrentChecker(m_oEnv);
				oCurrentChecker.IsLSNModuleMaxCurrent(oNode,m_oEnv.GetResource(20082),true);			
			}
			// Clears any deferral flag left by the key action so that later operations renumber
			// addresses normally.
			m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
			return bResult;
		}
		
		/// <summary>
		/// Refuses insertion under a node marked READONLY. Otherwise it runs the base insert
		/// dialog, performs a single address update if the insertion deferred one, and then checks
		/// the module's current limit again.
		/// </summary>
		protected override bool ShowInsertDialog ( CTreeNode oSelectedNode, CTreeNode oCurrentNode)
		{
			bool bResult;
			CExtendedHelperClass oExtendedHelper = new CExtendedHelperClass();
			CTreeNode oPanel = oSelectedNode;
			CTreeNode oHardwareModule = oExtendedHelper.SetSelectedPPTypeNode(oSelectedNode,CMagicPanelNodeNames.AllLSNModules,true);
			
			// The READONLY value is shown as the message, followed by the node's display name, and
			// nothing is inserted.
			if(oPanel.GetValueOfKey("READONLY")!=null)
			{
				UTIL.CMessageBox.Show(oPanel.GetValueOfKey("READONLY").ToString() + " " + oPanel.m_sDisplayName);
				return false;
			}
			// Clears the flag first, so a value found after the base call can only have been
			// attached by this insertion.
			m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
			bResult = base.ShowInsertDialog(oSelectedNode,oCurrentNode);
			// When the insertion attached the flag, per-node address updates were skipped; one
			// CallComAdrDependency on the selected node renumbers the whole module instead.
			if(m_oEnv.GetObject(GeneralEnums.DoNotExecuteComAdrDependency)!=null)
			{
				m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
				CallComAdrDependency(oSelectedNode);
			}
			//this is to calculate the hardware module max current properties again, if it has been increased
			if(oHardwareModule!=null)
			{
				// Clears the static skip flag before checking, so the check runs even if an
				// earlier step left the flag set.
				CCurrentChecker oCurrentChecker = new CCurrentChecker(m_oEnv);
				CCurrentChecker.SkipLSNModuleChecking = false;
				oCurrentChecker.IsLSNModuleMaxCurrent(oHardwareModule,m_oEnv.GetResource(20082),true);
			}
			return bResult;
		}
		
		#region Code for context menu display
		/// <summary>
		/// Adds Insert Before, Insert After and Replace With to a sensor's menu. Replace With gets
		/// a submenu of the other sensor types its parent accepts, arranged as general sensors,
		/// manual detectors, NAC and couplers, with each group sorted and separated by a dash.
		/// </summary>
		void AddSensorRelatedItems(ContextMenu oCurrentContextMenu)
		{
			int iIndex = 0;
			CDefaultNodeComparer oDefaultNodeComparer = new CDefaultNodeComparer();
			ArrayList mainsensorarr = new ArrayList();			
			ArrayList mdlist = new ArrayList(); //manual detectors
			ArrayList anlist = new ArrayList(); //addressable nac
			ArrayList mainlist = new ArrayList();
			ArrayList coupllerlist = new ArrayList();// ArrayList meant for call point coupler
			string sDisplayNameProperty = m_oEnv.GetResource(20010);
			MenuItem iDash;
			CExtendedMenuItem cInsertBefore,cInsertAfter,cReplaceWith;
			CTreeNode oParent = m_oEnv.m_oCurrentTreeNode.m_oParent;
			MenuItem oDash1 = new MenuItem("-");
			MenuItem oDash2 = new MenuItem("-");
			MenuItem oDash3 = new MenuItem("-");
			iDash = new MenuItem("-");
			// Insert Before and Insert After carry the current tree node as Tag;
			// ProcessContextMenu later inserts under that node's parent at the chosen side of it.
			cInsertBefore = new CExtendedMenuItem(m_oEnv.GetResource(40151));
			cInsertAfter = new CExtendedMenuItem(m_oEnv.GetResource(40152));
			cReplaceWith = new CExtendedMenuItem(m_oEnv.GetResource(40153));
			cInsertBefore.Modifier = InsertBefore;
			cInsertBefore.Tag = m_oEnv.m_oCurrentTreeNode;
			cInsertAfter.Modifier = InsertAfter;
			cInsertAfter.Tag = m_oEnv.m_oCurrentTreeNode;
			cReplaceWith.Tag = m_oEnv.m_oCurrentTreeNode;
								

			//Startting the Addition of the three context menu items.
			oCurrentContextMenu.MenuItems.Add(iDash);
			oCurrentContextMenu.MenuItems.Add(cInsertBefore);
			oCurrentContextMenu.MenuItems.Add(cInsertAfter);
			oCurrentContextMenu.MenuItems.Add(cReplaceWith);
			mainsensorarr.Clear();
			// Collects every default node type the parent may hold, so the replacement candidates
			// are the siblings' possible types.
			m_oEnv.m_oCurrentTreeNode.m_oParent.GetAllPossibleSubNodes(mainsensorarr);
			//Sensor.
			for(iIndex=0;iIndex<mainsensorarr.Count;iIndex++)
			{
				CDefaultNode oDefault = (CDefaultNode)mainsensorarr[iIndex];
				CPropertyModifiers oProperty = oDefault.GetDefaultPropertyModifier(sDisplayNameProperty);
				// Leaves out the current node's own type, types the user cannot add, and anything
				// that is not a sensor.
				if(oDefault!=m_oEnv.m_oCurrentTreeNode.m_oDefaultNode && oDefault.IsUserAddPossible && oDefault.IsType(CMagicPanelNodeNames.AllSensors))
				{
					//Filtering out NAC.
					if(oProperty.DefaultValue == CAllSiTypes.MP_SI_NAC)
					{
						// The NAC test comes first, so a type whose display-name default equals
						// MP_SI_NAC lands in the NAC group even if it is also a manual detector or
						// coupler.
						anlist.Add(oDefault);
					}
					//Isolating Manual Detectors.
					else if(oDefault.IsType(CMagicPanelNodeNames.ManualDetectors))
					{
						mdlist.Add(oDefault);
					}
						//CP Coupler
					else if(oDefault.IsType("COUPLER"))
					{
						coupllerlist.Add(oDefault);
					}
						//Remainig sensors are added into common ArrayList.
					else
					{
						mainlist.Add(oDefault);
					}
				}// Filtering....
			}

			// Sorted with CDefaultNodeComparer, so each group's order is independent of the order
			// GetAllPossibleSubNodes returned.
			mainlist.Sort(oDefaultNodeComparer);

			//Adding Remaining Sensors.
			for(iIndex=0;iIndex<mainlist.Count;iIndex++)
			{
				CDefaultNode oDefault = (CDefaultNode)mainlist[iIndex];
				CExtendedMenuItem oSensor = new CExtendedMenuItem(oDefault.m_sDefaultDisplayName);
				oSensor.Modifier = ReplaceWith;
				oSensor.Tag = oDefault;
				// Each candidate has Modifier ReplaceWith and its CDefaultNode as Tag; the click
				// goes to the form's handler, and the ProcessContextMenu branch for this modifier
				// reads the node type from the Tag.
				oSensor.Click += new System.EventHandler(m_oFormPanelView.m_oContextMenuToDisplay_click);
				cReplaceWith.MenuItems.Add(oSensor);
			}

			// A separator and its group are added only when the group has entries, so a menu
			// without manual detectors, NAC or couplers has no trailing dashes.
			if(mdlist.Count > 0)
			{
				//Appending "-"
				cReplaceWith.MenuItems.Add(oDash1);

				mdlist.Sort(oDefaultNodeComparer);

				//Appending Manual Detectors.
				for(iIndex=0;iIndex<mdlist.Count;iIndex++)
				{
					CDefaultNode oDefault = (CDefaultNode)mdlist[iIndex];
					
					CExtendedMenuItem oSensor = new CExtendedMenuItem(oDefault.m_sDefaultDisplayName);
					oSensor.Modifier = ReplaceWith;
					oSensor.Tag = oDefault;
					oSensor.Click += new System.EventHandler(m_oFormPanelView.m_oContextMenuToDisplay_click);
					cReplaceWith.MenuItems.Add(oSensor);
				}
			}

			if(anlist.Count > 0)
			{
				//Appending "-"
				cReplaceWith.MenuItems.Add(oDash2);

				anlist.Sort(oDefaultNodeComparer);
                
				//Appending NAC Sensors.
				for(iIndex=0;iIndex<anlist.Count;iIndex++)
				{
					CDefaultNode oDefault = (CDefaultNode)anlist[iIndex];
					CExtendedMenuItem oSensor = new CExtendedMenuItem(oDefault.m_sDefaultDisplayName);
					oSensor.Modifier = ReplaceWith;
					oSensor.Tag = oDefault;
					
					oSensor.Click += new System.EventHandler(m_oFormPanelView.m_oContextMenuToDisplay_click);
					cReplaceWith.MenuItems.Add(oSensor);
				}
			}

			if(coupllerlist.Count>0)
			{
				//Appending "-"
				cReplaceWith.MenuItems.Add(oDash3);

				coupllerlist.Sort(oDefaultNodeComparer);

				//Appending CP Coupllers Sensors.
				for(iIndex=0;iIndex<coupllerlist.Count;iIndex++)
				{
					CDefaultNode oDefault = (CDefaultNode)coupllerlist[iIndex];
					CExtendedMenuItem oSensor = new CExtendedMenuItem(oDefault.m_sDefaultDisplayName);
					oSensor.Modifier = ReplaceWith;
					oSensor.Tag = oDefault;
					
					oSensor.Click += new System.EventHandler(m_oFormPanelView.m_oContextMenuToDisplay_click);
					cReplaceWith.MenuItems.Add(oSensor);
				}
			}

			// When the parent needs no insert dialog, Insert Before and Insert After stay in the
			// menu but are disabled.
			if(!IsInsertDialogRequired(oParent))
			{
				cInsertBefore.Enabled = false;
				cInsertAfter.Enabled = false;
			}
			// The lists are local and are emptied before returning.
			mainsensorarr.Clear();
			mainlist.Clear();
			mdlist.Clear();
			coupllerlist.Clear();
			anlist.Clear();
		}

		/// <summary>
		/// Extends the base menu with items that depend on the selected node. Most branches set
		/// bResult to true when they add items. If the only addition is the navigation item, the
		/// menu is cut down to that item at the end.
		/// </summary>
		public override bool AddDetailsToContextMenu( ContextMenu CurrentContextMenu )
		{
			bool bResult = false;
			bool bResult1 = false;
			CMagicPanelSpecificHelperClass oSpecificHelper = new CMagicPanelSpecificHelperClass();
			bool bPermission = m_oEnv.GetReadWritePermission(1,false);
			TreeViewSingleClick();
			// The two day-related items are added before the base items, so they come first in the
			// menu.
			if (m_oEnv.m_oCurrentTreeNode.GetNodeName() == CMagicPanelNodeNames.Days)
			{
				MenuItem CIntroduceHolidays = new MenuItem(m_oEnv.GetResource(93569));
				MenuItem CIntroduceWeekDay = new MenuItem(m_oEnv.GetResource(93568));
				CurrentContextMenu.MenuItems.Add(CIntroduceHolidays);
				CurrentContextMenu.MenuItems.Add(CIntroduceWeekDay);
			}
			bResult = base.AddDetailsToContextMenu(CurrentContextMenu);
			// For logical and for other nodes alike, a node whose default type has a
			// connected-with property gets a navigation item at index 0 and a separator at index
			// 1; the two cases differ only in the resource text.
			if(oSpecificHelper.IsLogicalNode(m_oEnv.m_oCurrentTreeNode))
			{
				CTreeNode oLogical = m_oEnv.m_oCurrentTreeNode;
				if(oLogical.m_oDefaultNode.m_oDefaultProperties.Contains(DefaultProperties.ppConnectedWith) ||
					oLogical.m_oDefaultNode.m_oDefaultProperties.Contains(DefaultProperties.ppConnectedWithControl))
				{
					MenuItem oBack = new MenuItem(m_oEnv.GetResource(90336));
					MenuItem oDash = new MenuItem("-");
					CurrentContextMenu.MenuItems.Add(0,oBack);
					CurrentContextMenu.MenuItems.Add(1,oDash);
					bResult1 = true; //it means that we added something to the context menu.
				}
			}
			else
			{
				CTreeNode oOutput = m_oEnv.m_oCurrentTreeNode;
				if(oOutput.m_oDefaultNode.m_oDefaultProperties.Contains(DefaultProperties.ppConnectedWith)||
					oOutput.m_oDefaultNode.m_oDefaultProperties.Contains(DefaultProperties.ppConnectedWithControl))
				{
					MenuItem oBack = new MenuItem(m_oEnv.GetResource(90337));
					MenuItem oDash = new MenuItem("-");
					CurrentContextMenu.MenuItems.Add(0,oBack);
					CurrentContextMenu.MenuItems.Add(1,oDash);
					bResult1 = true; //it means that we added something to the context menu.

				}
			}
			//Enables and disables the loop related commands of a sensor.
			if(m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors))
			{
				// Resource 20080 and resource 20045 name module properties; the values are cut
				// from resources 91006 and 91085 in the same way as T_Tap, and the module's
				// properties are compared against them below.
				string sSensorTypetagValue = m_oEnv.GetResource(20080); 
				string sResistSITagValue = m_oEnv.GetResource(20045);
				string sTtapValue = m_oEnv.GetResource(91006).Split(';')[1].Split(',')[0];
				string sTtapSITagValue = m_oEnv.GetResource(91085).Split(';')[1].Split(',')[2];
				CTreeNode sTempEvacuatorNode = null;

				CTreeNode oTemp = m_oEnv.m_oCurrentTreeNode;

				// Adds the insert and replace items before the split and merge pair.
				AddSensorRelatedItems(CurrentContextMenu);
				
				// The enclosing module is looked up by its AllLSNModules type; the calls that
				// follow expect it to be found.
				sTempEvacuatorNode = oSpecificHelper.SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode,CMagicPanelNodeNames.AllLSNModules,true);
				
                MenuItem CMenuItemBefore = new MenuItem(m_oEnv.GetResource(90338));
				MenuItem CMenuItemAfter =  new MenuItem(m_oEnv.GetResource(90339));
				CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
				CurrentContextMenu.MenuItems.Add(CMenuItemBefore);
				CurrentContextMenu.MenuItems.Add(CMenuItemAfter);

				// When the module's 20080 property equals the T-tap value, both split and merge
				// are disabled.
				if(sTempEvacuatorNode.IsEqualTo(sSensorTypetagValue,sTtapSITagValue,true))
				{
					CMenuItemBefore.Enabled = false;
					CMenuItemAfter.Enabled = false;
				}
				else
				{
					// When the module's 20045 property equals the cut value, only the before item
					// (90338) stays enabled; otherwise only the after item (90339) does.
					if(sTempEvacuatorNode.IsEqualTo(sResistSITagValue,sTtapValue,true))
					{
						CMenuItemAfter.Enabled = false;
					}
					else
					{
						CMenuItemBefore.Enabled = false;
					}
					// Climbs from the sensor up to the LsnBus node; when any node on that path has
					// a coupler as its parent, both items are disabled again.
					for(;oTemp.GetNodeName() != CMagicPanelNodeNames.LsnBus;oTemp = oTemp.m_oParent)
					{
						if(oTemp.m_oParent.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllCouplers))
						{
							CMenuItemBefore.Enabled = false;
							CMenuItemAfter.Enabled = false;
							break;
						}
					}
				}

				// The last-sensor item (90266) appears only when the module matches both values.
				if(sTempEvacuatorNode.IsEqualTo(sResistSITagValue,sTtapValue,true) && sTempEvacuatorNode.IsEqualTo(sSensorTypetagValue,sTtapSITagValue,true))
				{
					bool bTest = false;
					MenuItem CLastSensor = null;
					MenuItem CDash = new MenuItem("-");
					CLastSensor = new MenuItem(m_oEnv.GetResource(90266));
					CurrentContextMenu.MenuItems.Add(CDash);
					CurrentContextMenu.MenuItems.Add(CLastSensor);
					if(bPermission == true)
					{
						string sAdressValue = m_oEnv.GetResource(20011);
						// It is enabled only with write permission and when the sensor's address
						// property is neither "0" nor empty, so unaddressed sensors cannot be
						// marked.
						if(!m_oEnv.m_oCurrentTreeNode.IsEqualTo(sAdressValue,"0",true) && !m_oEnv.m_oCurrentTreeNode.IsEqualTo(sAdressValue,"",true))
						{
							bTest = true;
						}
					}
					
					CLastSensor.Enabled = bTest; 
					bResult = true;
				}
			}
			
			// On LSN bus nodes the special-sensor item follows write permission.
			if(m_oEnv.m_oCurrentTreeNode.GetNodeName() == CMagicPanelNodeNames.LsnBus || m_oEnv.m_oCurrentTreeNode.GetNodeName() == CMagicPanelNodeNames.LsnBus_NAK100)
			{
				MenuItem CSpecialSensor = null;
				CSpecialSensor = new MenuItem(m_oEnv.GetResource(90137));
				CurrentContextMenu.MenuItems.Add(CSpecialSensor);
				if(bPermission)
				{
					CSpecialSensor.Enabled = true;
				}
				else
				{
					CSpecialSensor.Enabled = false;
				}
				bResult = true;
			}
			else if(m_oEnv.m_oCurrentTreeNode.GetNodeName() == CMagicPanelNodeNames.Panel)
			{
				MenuItem CUploadNetwork = null,CDownloadNetwork = null, CDownloadAddresses = null;
				MenuItem CSeperator = null;
				CUploadNetwork = new MenuItem(m_oEnv.GetResource(92058));
				CDownloadNetwork = new MenuItem(m_oEnv.GetResource(92060));
				CDownloadAddresses = new MenuItem(m_oEnv.GetResource(92062));
				CSeperator = new MenuItem("-");
				// The upload and download items for the panel, FK100 and DOW1171 nodes are enabled
				// only when a communication object exists and reports LoggedIn.
				CCommunicationHandler oComm = (CCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				if(oComm != null && oComm.LoggedIn)
				{
					CUploadNetwork.Enabled = true;
					CDownloadNetwork.Enabled = true;
					CDownloadAddresses.Enabled = true;
				}
				else
				{
					CUploadNetwork.Enabled = false;
					CDownloadNetwork.Enabled = false;
					CDownloadAddresses.Enabled = false;
				}

				CurrentContextMenu.MenuItems.Add(CSeperator);
				CurrentContextMenu.MenuItems.Add(CUploadNetwork);
				CurrentContextMenu.MenuItems.Add(CDownloadNetwork);
				CurrentContextMenu.MenuItems.Add(CDownloadAddresses);
				
				bResult = true;
			}
			else if(m_oEnv.m_oCurrentTreeNode.GetNodeName() == CMagicPanelNodeNames.FK100)
			{
				MenuItem CUploadFK100 = null, CDownloadFK100 = null;
				CUploadFK100 = new MenuItem(m_oEnv.GetResource(90240));
				CDownloadFK100 = new MenuItem(m_oEnv.GetResource(90241));
				CurrentContextMenu.MenuItems.Add(CUploadFK100);
				CurrentContextMenu.MenuItems.Add(CDownloadFK100);
				CCommunicationHandler oComm = (CCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				if(oComm != null && oComm.LoggedIn)
				{
					CUploadFK100.Enabled = true;
					CDownloadFK100.Enabled = true;
				}
				else
				{
					CUploadFK100.Enabled = false;
					CDownloadFK100.Enabled = false;
				}
				bResult = true;
			}
			else if(m_oEnv.m_oCurrentTreeNode.GetNodeName() == CMagicPanelNodeNames.DOW1171)
			{
				MenuItem CDownloadDOW = null;
				CDownloadDOW = new MenuItem(m_oEnv.GetResource(90242));
				CurrentContextMenu.MenuItems.Add(CDownloadDOW);
				CCommunicationHandler oComm = (CCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				if(oComm != null && oComm.LoggedIn)
				{
					CDownloadDOW.Enabled = true;
				}
				else
				{
					CDownloadDOW.Enabled = false;
				}
				bResult = true;
			}

			else if (m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
			{
				//Separator
				MenuItem CSeperator = new MenuItem("-");
				// The topology deletion item on panel modules is disabled unless a communication
				// object exists and is logged in.
				CSeperator.Enabled = false;
				CurrentContextMenu.MenuItems.Add(CSeperator);

				//Delete Topology
				MenuItem CDeleteTopology = new MenuItem(m_oEnv.GetResource(90314));
				CDeleteTopology.Enabled = false;
				CurrentContextMenu.MenuItems.Add(CDeleteTopology);
				CCommunicationHandler oComm = (CCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				if(oComm != null && oComm.LoggedIn)
				{
					CDeleteTopology.Enabled = true;
				}
				else
				{
					CDeleteTopology.Enabled = false;
				}

				// LSN 300 and LSN 1500 modules also get the passport item, which is enabled only
				// when logged in and when GetMasterModule finds no master module for this one.
				if(m_oEnv.m_oCurrentTreeNode.GetNodeName() == CMagicPanelNodeNames.Lsn300Module ||
				   m_oEnv.m_oCurrentTreeNode.GetNodeName() == CMagicPanelNodeNames.Lsn1500Module)
				{
					CLSNDependency oLSN = (CLSNDependency) m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode.GetNodeName());
					CTreeNode oMasterModule = oLSN.GetMasterModule(m_oEnv.m_oCurrentTreeNode);

					MenuItem CPassport = new MenuItem(m_oEnv.GetResource(90255));
					CurrentContextMenu.MenuItems.Add(CPassport);

					if(oComm != null && oComm.LoggedIn && oMasterModule==null)
					{
						CPassport.Enabled = true;
					}
					else
					{
						CPassport.Enabled = false;
					}

					bResult = true;
				}
			}
			// Template items carry the current node as Tag; their Modifier values select the
			// new-template and manage-templates dialogs in ProcessContextMenu.
			if(m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("LOGICAL_WITH_RULES")||
				m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.IsType("LOGICAL_WITH_OPTIONAL_RULES"))
			{
				CExtendedMenuItem CCopyFromTemplate = new CExtendedMenuItem(m_oEnv.GetResource(93570));
				CExtendedMenuItem CApplyTemplate = new CExtendedMenuItem(m_oEnv.GetResource(93571));
				CCopyFromTemplate.Modifier= AddNewTemplate;
				CCopyFromTemplate.Tag = m_oEnv.m_oCurrentTreeNode;
				CApplyTemplate.Modifier= AddFromTemplate;
				CApplyTemplate.Tag = m_oEnv.m_oCurrentTreeNode;

				CurrentContextMenu.MenuItems.Add(new MenuItem("-"));
				CurrentContextMenu.MenuItems.Add(CCopyFromTemplate);
				CurrentContextMenu.MenuItems.Add(CApplyTemplate);
			}
			if(m_oEnv.m_oCurrentTreeNode.GetNodeName() == CMagicPanelNodeNames.LedPortLedModule || 
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == CMagicPanelNodeNames.ATX100LEDPort || 
				m_oEnv.m_oCurrentTreeNode.GetNodeName() == "SWITCHPOINT")
			{
				ArrayList oAssignedNodes = new ArrayList();
				ArrayList oFreeNodes = new ArrayList();
				// Looks up the dependency object by node name first and falls back to the default
				// node's NTM type when the name has no entry.
				CSingleLogicalClassBaseDependency oDependency = (CSingleLogicalClassBaseDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode.GetNodeName());
				if(oDependency==null)
				{
					oDependency = (CSingleLogicalClassBaseDependency)m_oDependencyManager.GetDependencyObject(m_oEnv.m_oCurrentTreeNode.m_oDefaultNode.GetType(DefaultProperties.NTM));
				}
				CExtendedMenuItem CAddActivatingCondition = new CExtendedMenuItem(m_oEnv.GetResource(83404));
				CAddActivatingCondition.Modifier = AddActivatingCondition;
				if(oDependency!=null)
				{
					// With no assigned nodes the activating-condition item is disabled; otherwise
					// it carries the first assigned node, and that node is what its dialog is
					// opened for.
					oDependency.GetAssignedAndFreeNodes(oAssignedNodes,oFreeNodes,m_oEnv.m_oCurrentTreeNode);
					if(oAssignedNodes.Count<=0)
					{
						CAddActivatingCondition.Enabled = false;
					}
					else
					{
						CAddActivatingCondition.Tag = (CTreeNode)oAssignedNodes[0];
					}
				}
				CurrentContextMenu.MenuItems.Add(CAddActivatingCondition);
				bResult = true;
			}
			if(m_oEnv.m_oCurrentTreeNode.GetNodeName() == CMagicPanelNodeNames.LsnBus)
			{
				string sStubTapOption = m_oEnv.GetResource(20080);
				string sStubTapOptionLoop = m_oEnv.GetResource(20045);
				MenuItem CSeperator = new MenuItem("-");
				MenuItem CConvertLoopStubToStub =  new MenuItem(m_oEnv.GetResource(90338));
				MenuItem CConvertStubToLoopStub =  new MenuItem(m_oEnv.GetResource(90339));
				CTreeNode oSelectedLsnBus = m_oEnv.m_oCurrentTreeNode;
				CTreeNode oHardwareModule = oSelectedLsnBus.m_oParent;
				// The convert items appear only when the parent module's 20080 value is not
				// LSN_TTAP. A module in TOPOT_LOOP mode enables only the loop-to-stub item, and
				// any other mode enables only the stub-to-loop item.
				if(oSpecificHelper.GetSaveValue(sStubTapOption,oHardwareModule)!=COtherEnums.LSN_TTAP)
				{
					CurrentContextMenu.MenuItems.Add(CSeperator);
					CurrentContextMenu.MenuItems.Add(CConvertLoopStubToStub);
					CurrentContextMenu.MenuItems.Add(CConvertStubToLoopStub);

					if(oSpecificHelper.GetSaveValue(sStubTapOptionLoop,oHardwareModule) == COtherEnums.TOPOT_LOOP)
					{
						CConvertStubToLoopStub.Enabled = false;
					}
					else
					{
						CConvertLoopStubToStub.Enabled = false;
					}
				}
			}
			// When only the navigation item was added, every item after index 0 is removed,
			// leaving just that item; bResult then becomes true so the menu is still shown.
			if(bResult1 && !bResult)
			{
				while (CurrentContextMenu.MenuItems.Count > 1)
				{
					CurrentContextMenu.MenuItems.RemoveAt(1);
				}

				bResult = true;
			}
			
			return bResult;
		}
		#endregion

	
		/// <summary>
		/// After a node has been repositioned, the module's communication addresses are renumbered
		/// to match the new order.
		/// </summary>
		protected override void PositionShift(CTreeNode oMovedNode, TreeNode oMovedTreeNode)
		{		
			CallComAdrDependency(oMovedNode);
		}
		
		/// <summary>
		/// Adds a READONLY check and address deferral around the base drop. Dropping several
		/// sensors at once suppresses the per-node renumbering and runs a single update for the
		/// drop target after the base drop succeeds.
		/// </summary>
		public override bool ProcessDragAndDrop(TreeNode DroppedAt, CDefaultNode oDroppedItem, int NoOfTimes)
		{			
			CTreeNode oDropNode = (CTreeNode)DroppedAt.Tag;
			bool bResult=false;
			bool bSoOn = false ;

			// The READONLY block applies only when the target could accept the dropped type, so
			// drops that would be refused anyway give no message.
			if (oDropNode.CanBeSubNode(oDroppedItem) && oDropNode.GetValueOfKey("READONLY")!=null)
			{
				UTIL.CMessageBox.Show(oDropNode.GetValueOfKey("READONLY").ToString() + " " + oDropNode.m_sDisplayName);
				return false;
			}
			if(oDroppedItem!=null)
			{
				// Only multi-copy sensor drops attach the flag; a single drop keeps the normal
				// per-node address handling.
				if(NoOfTimes>1)
				{
					if(oDroppedItem.IsType(CMagicPanelNodeNames.AllSensors))
					{
						m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency,GeneralEnums.DoNotExecuteComAdrDependency);
						bSoOn = true;
					}
				}
			}
			bResult = base.ProcessDragAndDrop(DroppedAt,oDroppedItem,NoOfTimes);
			// Removed whether or not the base drop succeeded, so a failed drop leaves no deferral
			// behind.
			m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
			if(bSoOn)
			{
				if(bResult)
				{
					CallComAdrDependency((CTreeNode)DroppedAt.Tag);
				}
			}

			return bResult;	
		}

		/// <summary>
		/// Acts only on nodes named by resource 60500 and sorts their panel-module children,
		/// passing false as the second SortNodes argument.
		/// </summary>
		public void CallSortFunctionality(CTreeNode oCTreeNodeObject,TreeNode oTreeNodeObject)
		{
			if(oCTreeNodeObject.GetNodeName()!=m_oEnv.GetResource(60500))
			{
				return;
			}
			bool bTest ;
			try
			{
				bTest = false;
			}
			catch(Exception)
			{
				bTest = true;
			}
			// BeginUpdate and EndUpdate wrap the sort, so the tree is redrawn once and not for
			// every moved node.
			m_tvTreeView.BeginUpdate();
			m_oAddition.SortNodes(oCTreeNodeObject,bTest,m_oEnv.GetResource(20008),true,false,CMagicPanelNodeNames.AllPanelModules);
			m_tvTreeView.EndUpdate();
		}

		/// <summary>
		/// Moves a child of a replaced node under its new parent when the new parent accepts its
		/// type, and then applies the same test one level down for each of its own children. A
		/// child that is not accepted is removed with all deletion dependencies.
		/// </summary>
		private void ProcessChildNodes(CTreeNode oCurrentNode,CTreeNode oChildNode)
		{
			if(oCurrentNode.CanBeSubNode(oChildNode.m_oDefaultNode))
			{
				int iIndex = 0;
				// Detaches the child from both the old parent's m_oSubNodes and its TreeView node
				// collection, then attaches it to the new parent in both, keeping the model and
				// the display in step.
				if(oChildNode.m_oParent != oCurrentNode)
				{
					//Remove Child node from the parent node.
					oChildNode.m_oParent.m_oSubNodes.Remove(oChildNode);
					oChildNode.m_oParent.LinkedTreeNode.Nodes.Remove(oChildNode.LinkedTreeNode);

					//Add child node to the current node.
					oChildNode.m_oParent = oCurrentNode;
					
					oCurrentNode.LinkedTreeNode.Nodes.Add(oChildNode.LinkedTreeNode);
                    oCurrentNode.AddNode(oChildNode);
				}
					
				for(iIndex=0;iIndex<oChildNode.m_iNoOfSubNodes;iIndex++)
				{
					ProcessChildNodes(oChildNode,oChildNode.GetNode(iIndex));
				}
			}
			else
			{
				// Deletion dependencies run before the forced delete, so related nodes are cleaned
				// up while the child still exists.
				base.CallAllDeletionDependencies(oChildNode,oChildNode.LinkedTreeNode);
				m_oDeletion.ForcedDeleteNode(oChildNode,oChildNode.LinkedTreeNode);
			}
		}

		/// <summary>
		/// Builds a node of the chosen type, copies over the properties it shares with the old
		/// node, moves over the children it accepts, and puts the new node at the old node's
		/// position in both the model and the tree.
		/// </summary>
		private void ProcessReplaceWith(CTreeNode oReplaceNode,CDefaultNode oReplaceWith)
		{
			// The index is stored before anything is changed, since it is needed again after the
			// old node has been removed or shifted.
			int iNodeindex = oReplaceNode.m_iIndex;
			int iIndex = 0;
			int iCount = 0;
			CTreeNode oNewTreeNode = new CTreeNode(oReplaceWith);
			ArrayList oChildNodes = new ArrayList();
			CEnumsTranslater oTranslater = new CEnumsTranslater(m_oEnv);
			string sProperty;
			string sValue;
			CPropertyModifiers oPm = null;
			string sDisplayNameProperty = m_oEnv.GetResource(20010);
			string sDisplayNameValue = null;
			CExtendedHelperClass oCurrentHelper = new CExtendedHelperClass();
			CTreeNode oBelowHardwareModuleNode = oCurrentHelper.SetSelectedPPTypeNode(oReplaceNode,CMagicPanelNodeNames.AllLSNModules,true);
			CLSNDependency oCLSNDependency = (CLSNDependency)m_oDependencyManager.GetDependencyObject(oBelowHardwareModuleNode.GetNodeName());
			// Under a T-tap module the flag is reset and then attached, so address renumbering
			// stays off for the rest of the replacement; it is removed again at the end.
			if(oBelowHardwareModuleNode.IsEqualTo(m_oEnv.GetResource(20080),T_Tap,true))
			{
				m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
				m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency,GeneralEnums.DoNotExecuteComAdrDependency);
			}
			
			// The display name is held back and used below to choose between the two ways of
			// replacing; every other property is copied only when the new type defines it.
			for(iCount=0;iCount<oReplaceNode.m_iNoOfProperties;iCount++)
			{
				sProperty = oReplaceNode.m_oDefaultNode.m_oPropertyNames[iCount].ToString();
				sValue = oReplaceNode.GetPropertyValue(iCount);
				if(sProperty == sDisplayNameProperty)
				{
					sDisplayNameValue = sValue;
					continue;
				}
				oPm = oNewTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sProperty);
				if(oPm != null)
				{
					// An enum-backed property is copied only when conversion is not ignored and
					// the value translates for the new enum, so a value the new type cannot hold
					// is left at its default.
					if(oPm.EnumSpecified)
					{
						if(!oPm.IgnoreConversion && oTranslater.IsTranslationPossible(sValue,oPm.Enum,false))
						{
							//double conversion avoided.
							oNewTreeNode.SetPropertyValue(sProperty,sValue);
						}
					}
					else
					{
						oNewTreeNode.SetPropertyValue(sProperty,sValue);
					}
				}
			}
			// The tree selection is cleared first, so rebuilding nodes does not fire selection
			// logic on the node being replaced.
			m_tvTreeView.SelectedNode = null;
			
			oNewTreeNode.m_oParent = oReplaceNode.m_oParent;
			oCurrentHelper.CreateTreeNodeObject(oNewTreeNode);
				
			// Children are copied into a separate list first, because ProcessChildNodes removes
			// them from the old node while the loop is running.
			for(iIndex=0;iIndex<oReplaceNode.m_iNoOfSubNodes;iIndex++)
			{
				oChildNodes.Add(oReplaceNode.GetNode(iIndex));
			}
			for(iIndex=0;iIndex<oChildNodes.Count;iIndex++)
			{
				ProcessChildNodes(oNewTreeNode,(CTreeNode)oChildNodes[iIndex]);
			}
				
			// When the new node already has the old display name, the swap is done in place:
			// insert at the old index, copy the old icons, transfer current consumption and unlink
			// the old node without running deletion dependencies.
			if(sDisplayNameValue!=null && oNewTreeNode.IsEqualTo(sDisplayNameProperty,sDisplayNameValue,true))
			{
				//Add to the parent at this location
				oCurrentHelper.AddNode(oNewTreeNode.m_oParent,oNewTreeNode,iNodeindex);
				oCurrentHelper.AddToTree(oNewTreeNode.m_oParent.LinkedTreeNode,oNewTreeNode,iNodeindex,true);
				oNewTreeNode.LinkedTreeNode.ImageIndex = oReplaceNode.LinkedTreeNode.ImageIndex;
				oNewTreeNode.LinkedTreeNode.SelectedImageIndex = oReplaceNode.LinkedTreeNode.SelectedImageIndex ;
				
				//Old property value of Max. current for old Resistor sensor node is added in new replaced resistor sensor node
				if(oReplaceNode.m_oDefaultNode.m_oSpecialProperties.Contains(MagicPanelSpecialProperties.CurrentConsumption))
				{
					// Calls UpdateCurrentProperty on the module's 20082 total with false for the
					// old node and true for the new one, so that each consumption is applied to
					// the total.
					CCurrentChecker oCurrentChecker = new CCurrentChecker(m_oEnv);
					oCurrentChecker.UpdateCurrentProperty(oBelowHardwareModuleNode,"$rr20082",oReplaceNode,MagicPanelSpecialProperties.spCurrentConsumption,false);			
				}
				if(oNewTreeNode.m_oDefaultNode.m_oSpecialProperties.Contains(MagicPanelSpecialProperties.CurrentConsumption))
				{
					CCurrentChecker oCurrentChecker = new CCurrentChecker(m_oEnv);
					oCurrentChecker.UpdateCurrentProperty(oBelowHardwareModuleNode,"$rr20082",oNewTreeNode,MagicPanelSpecialProperties.spCurrentConsumption,true);			
				}
				// The old node now sits one index after the new one and is unlinked from the model
				// and the tree.
				oReplaceNode.m_oParent.m_oSubNodes.Remove(oReplaceNode);
				oReplaceNode.m_oParent.LinkedTreeNode.Nodes.Remove(oReplaceNode.LinkedTreeNode);
				m_oDependencyManager.SetFont(oNewTreeNode,false);
				m_oDependencyManager.UpdateDisplayNameOfNode(oNewTreeNode,oNewTreeNode.LinkedTreeNode);
			}
			else
			{
				int iImage = oReplaceNode.LinkedTreeNode.ImageIndex;
				int iSelectedIamge = oReplaceNode.LinkedTreeNode.SelectedImageIndex;
				// Otherwise the old node is deleted with its dependencies. The new node goes into
				// the freed index with the old icons and then runs the full before, during and
				// after addition dependency chain, as a fresh addition would.
				base.DeleteNode(oReplaceNode);
				//Add to the parent at this location
				oCurrentHelper.AddNode(oNewTreeNode.m_oParent,oNewTreeNode,iNodeindex);
				oCurrentHelper.AddToTree(oNewTreeNode.m_oParent.LinkedTreeNode,oNewTreeNode,iNodeindex,true);
				oNewTreeNode.LinkedTreeNode.ImageIndex = iImage;
				oNewTreeNode.LinkedTreeNode.SelectedImageIndex = iSelectedIamge;
				m_oDependencyManager.OnBeforeAddition(oNewTreeNode);
				m_oDependencyManager.OnAddition(oNewTreeNode,oNewTreeNode.LinkedTreeNode);
				m_oDependencyManager.OnAfterAddition(oNewTreeNode,oNewTreeNode.LinkedTreeNode,DragDropEffects.None);
			}
			// Adds any default children the new type requires, then selects the new node, clears
			// the deferral flag and marks the configuration as changed.
			m_oAddition.AddDefaultSubNodesIfRequired(oNewTreeNode,null);
			m_tvTreeView.SelectedNode = oNewTreeNode.LinkedTreeNode;
			m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
			m_oEnv.m_bConfigFileChanged = true;
		}	
		private void ProcessAddActivatingCondition(CTreeNode oNodeInQuestion)
		{
			// The activating-condition dialog is opened modally for the node given.
			CActivatingConditionDialog oActivatingConditionDialog = new CActivatingConditionDialog(m_oEnv,oNodeInQuestion);
			oActivatingConditionDialog.ShowDialog();
		}

		/// <summary>
		/// Runs the command for a clicked menu item. Items with a Modifier are handled by that
		/// modifier; all others are matched by their resource text. The module's current limit may
		/// be checked once at the end, and the deferral flags are always reset before returning.
		/// </summary>
		public override bool ProcessContextMenu(string Selection,object sender)
		{
			bool bResult = true;
			ArrayList oSensorChecking = new ArrayList();
			ArrayList oChecked = new ArrayList();
			CMagicPanelSpecificHelperClass oCSpecificHelper = new CMagicPanelSpecificHelperClass();
			CProgressBar oProgressBar = new CProgressBar(m_oEnv);
			bool bUseProgessBar = false; 
			int i=0;
			string sDisplayNameProperty = m_oEnv.GetResource(20010);
			
			//	This is because we cannot afford the evacuator to errupt outside a zone
			CTreeNode oEvacuator = null;
			// Finds the module around the current node; when the current node is the module
			// itself, checking is skipped and no recheck is made.
			oEvacuator = oCSpecificHelper.SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode,CMagicPanelNodeNames.AllLSNModules,true);
			if(oEvacuator == m_oEnv.m_oCurrentTreeNode)
			{
				CCurrentChecker.SkipLSNModuleChecking = true;
				oEvacuator = null;
			}
			oSensorChecking.Clear();
			oChecked.Clear();
			// Commands whose text begins with resource 90008 suppress checking while they run when
			// a module exists, and the module is checked once at the end.
			if(Selection.StartsWith(m_oEnv.GetResource(90008)))
			{
				if(oEvacuator!=null)
				{
					CCurrentChecker.SkipLSNModuleChecking = true;
				}
			}
			if (sender is CExtendedMenuItem)
			{
				CExtendedMenuItem oMenuItem = (CExtendedMenuItem)sender;
				// Replacement takes the node type from the clicked item's Tag and swaps it in for
				// the current node.
				if(oMenuItem.Modifier == ReplaceWith)
				{
					ProcessReplaceWith(m_oEnv.m_oCurrentTreeNode,(CDefaultNode)oMenuItem.Tag);
				}
				else if (oMenuItem.Modifier == AddNewTemplate)
				{
					CAddNewTemplate addNewTemplate = new CAddNewTemplate(m_oEnv);
					CTreeNode oSelectedTreeNodeToBecopied = (CTreeNode) oMenuItem.Tag;
					addNewTemplate.MainTreeNode = oSelectedTreeNodeToBecopied;
					addNewTemplate.ShowDialog();
				}
				else if (oMenuItem.Modifier == AddFromTemplate)
				{
					CManageTemplates addTemplate = new CManageTemplates(m_oEnv);
					CTreeNode oTargetTreeNodeToBecopied = (CTreeNode) oMenuItem.Tag;
					addTemplate.MainTreeNode = oTargetTreeNodeToBecopied;
					addTemplate.ShowDialog();
				}
				else if (oMenuItem.Modifier == AddActivatingCondition)
				{
					ProcessAddActivatingCondition((CTreeNode)oMenuItem.Tag);
				}
                else if (oMenuItem.Modifier == "AdditionOperationViaContextMenu")
				{
					// RuleEvent additions ask for a count before adding; every other addition is
					// handed to the base handler.
					if(oMenuItem.Tag != null && oMenuItem.Tag is CDefaultNode)
					{
						CDefaultNode oDefault = (CDefaultNode)oMenuItem.Tag;	
						if(oDefault.m_sNodeName == CMagicPanelNodeNames.RuleEvent)
						{
							
							int iHelper = 1;
							CSelectNumber oSelectNumber = new CSelectNumber(m_oEnv);
							oSelectNumber.MinValue = (int)1;
							
							//m_oEnv.m_oCurrentSelectedNode is not same asm_oEnv.m_oCurrentTreenode
							//if i right click on a selected node and than again right click on the same selected node
							//m_oEnv.m_oCurrentSelectedNode.m_oParent is not same as m_oEnv.m_oCurrentTreeNode
							//so we pick m_oEnv.m_oCurrentSelectedNode while making that call.
							int ihTemp = GetAvailable(m_oEnv.m_oCurrentSelectedNode,oDefault.m_sDefaultDisplayName,null,null,null);
							// The range runs from 1 to the number GetAvailable reports. The
							// default is 2 when that limit is at least 2 and 1 otherwise; for
							// example, a limit of 5 gives 1 to 5 with 2 preset, and a limit of 1
							// gives 1 preset.
							oSelectNumber.MaxValue = ihTemp;
							if(oSelectNumber.MaxValue>=2)
							{
								oSelectNumber.SelectedNumber = (int)2;
							}
							else
							{
								oSelectNumber.SelectedNumber = oSelectNumber.MinValue;
							}
							oSelectNumber.ShowDialog();
							if(oSelectNumber.DialogResult==DialogResult.OK)
							{
								// The insert mode is compared as a string with
								// DefaultPropertyValues.NO, and that result sets the fifth
								// AddNodes argument.
								string sInsertMode = oDefault.m_iInsertMode.ToString();
								iHelper = oSelectNumber.SelectedNumber;
								m_oEnv.AttachObject(CEnvironmentClassKeys.SelectNewAddedNode,DefaultPropertyValues.YES);
								m_tvTreeView.BeginUpdate();
								if(sInsertMode!=DefaultPropertyValues.NO)
								{
									m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode,m_oEnv.m_oCurrentSelectedNode,oDefault,iHelper,true,0,true);
								}
								else
								{
									m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode,m_oEnv.m_oCurrentSelectedNode,oDefault,iHelper,false,0,true);
								}
								m_tvTreeView.EndUpdate();

								// Both dialog outcomes return from here, so the end-of-method
								// recheck and the flag reset are skipped for this path.
								return true;
							}
							else
							{
								return false;							
							}
						}
					}
					base.ProcessContextMenu(Selection,sender);
				}
				else
				{
					// Insert Before and Insert After reach this branch with the selected node as
					// Tag and insert under that node's parent.
					CTreeNode oOriginalSelectedNode = (CTreeNode) oMenuItem.Tag;
					if(oOriginalSelectedNode!=null)
					{
						CTreeNode oOriginalstartingNode = oOriginalSelectedNode.m_oParent;
						// The insert position is overridden only for this call and then restored,
						// so later insert dialogs keep their earlier setting.
						AdditionOptions oOriginalAdditionOption = m_oInsertDialogAdditionPositionControl;
						if (oMenuItem.Modifier == InsertBefore)
						{
							m_oInsertDialogAdditionPositionControl = AdditionOptions.pbInsertBefore;
						}
						else if (oMenuItem.Modifier == InsertAfter)
						{
							m_oInsertDialogAdditionPositionControl = AdditionOptions.pbInsertAfter;
						}
						ShowInsertDialog(oOriginalstartingNode,oOriginalSelectedNode);
						m_oInsertDialogAdditionPositionControl = oOriginalAdditionOption;
					}
				}
			}
			else if(Selection == m_oEnv.GetResource(90266))
			{
				string sPropertyType = m_oEnv.GetResource(20085); //SENSORTYPE
				string sPropertyAdress = m_oEnv.GetResource(20011); //ADDRESS
				CTreeNode oLastSensor = null;
				CTreeNode oSameSensorOnOtherModule = null;
				CTreeNode oCurrentEvacuator = null;
				CLSNDependency oLSNDependency = null;

				// Marks the current sensor as the last element: the previous holder is found by
				// the module's SENSORTYPE value read as an address.
				oCurrentEvacuator = oCSpecificHelper.SetSelectedPPTypeNode(m_oEnv.m_oCurrentTreeNode,CMagicPanelNodeNames.AllLSNModules,true);
				oLSNDependency = (CLSNDependency)m_oDependencyManager.GetDependencyObject(oCurrentEvacuator.GetNodeName());
				oSameSensorOnOtherModule = oLSNDependency.GetRedundantModule(oCurrentEvacuator); //finding redundant hardware module
				m_oFormPanelView.m_otvMainTreeView.BeginUpdate();

				oLastSensor=oCSpecificHelper.GetSensor(oCurrentEvacuator,sPropertyAdress,oCurrentEvacuator.GetPropertyValue(sPropertyType));
				if(oLastSensor!=null)
				{
					// The previous holder's image indexes are set to -1 and the current node's to
					// 1.
					oLastSensor.LinkedTreeNode.ImageIndex = -1;
					oLastSensor.LinkedTreeNode.SelectedImageIndex = -1;
				}

				// The module, and any redundant module GetRedundantModule returns, store the
				// current sensor's address in SENSORTYPE, so both modules name the same sensor.
				oCurrentEvacuator.SetPropertyValue(sPropertyType,m_oEnv.m_oCurrentTreeNode.GetPropertyValue(sPropertyAdress));
				//This is done for redundant panel if any is existing
				if(oSameSensorOnOtherModule!=null)
				{
					oSameSensorOnOtherModule.SetPropertyValue(sPropertyType,m_oEnv.m_oCurrentTreeNode.GetPropertyValue(sPropertyAdress));
				}

				oCurrentEvacuator = null;
				m_oEnv.m_oCurrentTreeNode.LinkedTreeNode.ImageIndex = 1;
				m_oEnv.m_oCurrentTreeNode.LinkedTreeNode.SelectedImageIndex = 1;
				m_oFormPanelView.m_otvMainTreeView.EndUpdate();
				
				m_oEnv.m_bConfigFileChanged = true;
			}
			else if(Selection==m_oEnv.GetResource(90137))
			{
				TreeViewSingleClick();
				CSpecialSensorInsertDialog oSpecialSensorInsertDialog = new CSpecialSensorInsertDialog(m_oEnv);
				oSpecialSensorInsertDialog.ShowDialog();
				oSpecialSensorInsertDialog = null;
			}
			else if (Selection == m_oEnv.GetResource(90170))
			{
				// Both sort commands collect every node named by resource 60500 and store the
				// chosen criterion, ByName or BySlot, in the settings.
				oCSpecificHelper.GetAllOfSpecificName(oSensorChecking,oChecked,(CTreeNode)m_oEnv.m_oSubNodes[0],m_tvTreeView.Nodes[0],m_oEnv.GetResource(60500),true);
				// A progress bar is shown only when there is more than one panel to sort, and it
				// advances once per panel.
				if(oSensorChecking.Count>1)
				{
					oProgressBar.m_oProgressBar.Minimum = 0;
					oProgressBar.m_oProgressBar.Maximum = oSensorChecking.Count;
					oProgressBar.m_oOperationToBePerformed.Text = m_oEnv.GetResource(90172);
					oProgressBar.Show();
					oProgressBar.Refresh();
					bUseProgessBar = true;
				}
				m_oEnv.UpdateSetting(CConfigControlEnums.PanelSortCriteria,CConfigControlEnums.ByName);
				m_tvTreeView.BeginUpdate();
				for(i =0;i<oSensorChecking.Count;i++)
				{
					((CMagicPanelAddition)m_oAddition).SortNodes((CTreeNode)oSensorChecking[i],true,m_oEnv.GetResource(20008),true,false,CMagicPanelNodeNames.AllPanelModules);
					if(bUseProgessBar)
					{
						oProgressBar.m_oProgressBar.Increment(1);
					}
				}
				m_tvTreeView.EndUpdate();
				if(bUseProgessBar)
				{
					oProgressBar.Close();
				}
				m_oXMLReadWrite.SavePanelOptionsFile(m_oEnv.m_sOptionsFileName);
				m_oEnv.m_bConfigFileChanged = true;
			}
			else if (Selection == m_oEnv.GetResource(90171))
			{
				oCSpecificHelper.GetAllOfSpecificName(oSensorChecking,oChecked,(CTreeNode)m_oEnv.m_oSubNodes[0],m_tvTreeView.Nodes[0],m_oEnv.GetResource(60500),true);
				if(oSensorChecking.Count>1)
				{
					oProgressBar.m_oProgressBar.Minimum = 0;
					oProgressBar.m_oProgressBar.Maximum = oSensorChecking.Count;
					oProgressBar.m_oOperationToBePerformed.Text = m_oEnv.GetResource(90172);
					oProgressBar.Show();
					oProgressBar.Refresh();
					bUseProgessBar = true;
				}
				m_oEnv.UpdateSetting(CConfigControlEnums.PanelSortCriteria,CConfigControlEnums.BySlot);
				m_tvTreeView.BeginUpdate();
				for(i =0;i<oSensorChecking.Count;i++)
				{
					((CMagicPanelAddition)m_oAddition).SortNodes((CTreeNode)oSensorChecking[i],false,m_oEnv.GetResource(20008),true,false,CMagicPanelNodeNames.AllPanelModules);
					if(bUseProgessBar)
					{
						oProgressBar.m_oProgressBar.Increment(1);
					}
				}
				m_tvTreeView.EndUpdate();
				if(bUseProgessBar)
				{
					oProgressBar.Close();
				}
				m_oXMLReadWrite.SavePanelOptionsFile(m_oEnv.m_sOptionsFileName);
				m_oEnv.m_bConfigFileChanged = true;

			}
			//For uploading and downloading of CP FK100
			else if (Selection == m_oEnv.GetResource(90240))
			{
				CMagicPanelCommunicationHandler oCommMgr = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				// These upload and download commands send the selected tree node's Tag to the
				// communication handler with a fixed message type code.
				oCommMgr.SendMessageOfType(m_tvTreeView.SelectedNode.Tag,16);
			}
			else if (Selection == m_oEnv.GetResource(90241))
			{
				CMagicPanelCommunicationHandler oCommMgr = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				oCommMgr.SendMessageOfType(m_tvTreeView.SelectedNode.Tag,17);
			}
			//For downloading DOW
			else if (Selection == m_oEnv.GetResource(90242))
			{
				CMagicPanelCommunicationHandler oCommMgr = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				oCommMgr.SendMessageOfType(m_tvTreeView.SelectedNode.Tag,18);
			}
			//For passport generation
			else if (Selection == m_oEnv.GetResource(90255))
			{
				ArrayList oTempList = new ArrayList();
				CMagicPanelCommunicationHandler oCommMgr = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				// The passport command starts auto detection with the current module alone in the
				// node list, together with its parent and grandparent.
				CAutoDetection oAutoDetection = new CAutoDetection(m_oEnv, oCommMgr.PanelConnectedTo ,false, false, true, false);
				
				oTempList.Clear();
				oTempList.Add(m_oEnv.m_oCurrentTreeNode);
				oAutoDetection.SetNodes(m_oEnv.m_oCurrentTreeNode.m_oParent.m_oParent, m_oEnv.m_oCurrentTreeNode.m_oParent , oTempList);
				oAutoDetection.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(90256))
			{
				CMagicPanelCommunicationHandler oCommMgr = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				oCommMgr.SendMessageOfType(m_tvTreeView.SelectedNode.Tag,15);
			}
			else if (Selection == m_oEnv.GetResource(92058))
			{
				CMagicPanelCommunicationHandler oCommMgr = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				CAutoDetection oAutoDetection = new CAutoDetection(m_oEnv, oCommMgr.PanelConnectedTo ,false, true, false, false);
				oAutoDetection.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(92060))
			{
				CMagicPanelCommunicationHandler oCommMgr = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				CAutoDetection oAutoDetection = new CAutoDetection(m_oEnv, oCommMgr.PanelConnectedTo ,true, false, false, false);
				// Before the download-network detection starts, the dialog is set to show the
				// warning text from resource 93624.
				oAutoDetection.DisplayAutoDetectionWarning = true;
				oAutoDetection.WaringToDisplay = m_oEnv.GetResource(93624);
				oAutoDetection.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(92062))
			{
				CMagicPanelCommunicationHandler oCommMgr = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				// The address download runs only after the user confirms with OK.
				if(UTIL.CMessageBox.Show(m_oEnv.GetResource(93625), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
				{
					CAutoDetection oAutoDetection = new CAutoDetection(m_oEnv, oCommMgr.PanelConnectedTo ,true, false, false, false);
					oAutoDetection.ShowDialog();
				}
			}
			else if (Selection == m_oEnv.GetResource(90314))
			{
				ArrayList oTempList = new ArrayList();
				CMagicPanelCommunicationHandler oCommMgr = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
				CAutoDetection oAutoDetection = new CAutoDetection(m_oEnv, oCommMgr.PanelConnectedTo ,false, false, false, false);
				
				oTempList.Clear();
				// Topology deletion reuses auto detection for the current module with
				// SpecialModulePassportHandling switched on.
				oAutoDetection.SpecialModulePassportHandling = true;
				oTempList.Add(m_oEnv.m_oCurrentTreeNode);

				oAutoDetection.SetNodes(m_oEnv.m_oCurrentTreeNode.m_oParent.m_oParent, m_oEnv.m_oCurrentTreeNode.m_oParent , oTempList);
				oAutoDetection.ShowDialog();

				oTempList.Clear();
			}
			else if (Selection == m_oEnv.GetResource(90336) || Selection == m_oEnv.GetResource(90337))
			{
				// Both navigation texts are handled by NavigateTreeNodes, which uses the text to
				// pick the error message.
				NavigateTreeNodes(m_oEnv.m_oCurrentTreeNode,Selection);
			}
			else if (Selection == m_oEnv.GetResource(93568))
			{
				CAddDays cAddDays = new CAddDays(m_oEnv,CMagicPanelNodeNames.Weekday,m_oEnv.m_oCurrentTreeNode);
				cAddDays.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(93569))
			{
				CAddDays cAddHolidays = new CAddDays(m_oEnv,CMagicPanelNodeNames.Holiday,m_oEnv.m_oCurrentTreeNode);
				cAddHolidays.ShowDialog();
			}
			else if (Selection == m_oEnv.GetResource(90338)||Selection ==  m_oEnv.GetResource(90339))
			{
				// The split and merge texts are passed on to ProcessSplitMergeOperation together
				// with the current node.
				ProcessSplitMergeOperation(m_oEnv.m_oCurrentTreeNode,Selection);
			}
			else
			{
				bResult = base.ProcessContextMenu(Selection,sender);
			}
			// The check runs only when the skip flag is still set and a module exists outside the
			// current node, so operations that never suppressed checking are not checked again.
			if(CCurrentChecker.SkipLSNModuleChecking && oEvacuator!=null)
			{
				CCurrentChecker oCurrentChecker = new CCurrentChecker(m_oEnv);
				oCurrentChecker.IsLSNModuleMaxCurrent(oEvacuator,m_oEnv.GetResource(20082),true);
				oEvacuator = null;
			}
			// The environment flag and the static skip flag are cleared on every path that reaches
			// here.
			m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
			CCurrentChecker.SkipLSNModuleChecking = false;
			oSensorChecking.Clear();
			oChecked.Clear();
			oSensorChecking = null;
			oChecked=null;
			return bResult;
		}
		protected override bool Init ()
		{		
			int i=0;
			bool bResult;
			string sTemp;
			CBasicHelperClass oHelper = new CBasicHelperClass();
			ArrayList oSortEnumArray = new ArrayList();
			ArrayList oPanelArray = new ArrayList();
			oPanelArray.Clear();
			oSortEnumArray.Clear();
			// Settings and sorting are applied only after the base initialization succeeds; on
			// failure the base result is returned unchanged.
			bResult = base.Init();
			if(bResult == true)
			{
				//if none of the options are specified then pick the default sort option.
				if(m_oEnv.GetSetting(CConfigControlEnums.PanelSortCriteria)==null)
				{
					// A missing sort criterion is written to the settings as ByName.
					m_oEnv.UpdateSetting(CConfigControlEnums.PanelSortCriteria,CConfigControlEnums.ByName);
				}
				// Asking before a consistency check defaults to false without writing the setting,
				// while the on-save and on-download checks default to true and are written back
				// when they are missing.
				if(m_oEnv.GetSetting(MagicPanelOptions.AskQuestionForConsistencyCheck)!=null)
				{
					if(m_oEnv.GetSetting(MagicPanelOptions.AskQuestionForConsistencyCheck).ToString()==MagicPanelOptions.Yes)
					{
						m_bAlwaysAskAQuestionForConsistencyCheck = true;
					}
					else
					{
						m_bAlwaysAskAQuestionForConsistencyCheck = false;
					}
				}
				else
				{
					m_bAlwaysAskAQuestionForConsistencyCheck = false;
				}
				if(m_oEnv.GetSetting(MagicPanelOptions.OnSaveConsistencyCheck)!=null)
				{
					if(m_oEnv.GetSetting(MagicPanelOptions.OnSaveConsistencyCheck).ToString()==MagicPanelOptions.Yes)
					{
						m_bConsistencyCheckRequiredOnSave = true;
					}
					else
					{
						m_bConsistencyCheckRequiredOnSave = false;
					}
				}
				else
				{
					//the defaut is on for on save
					m_oEnv.UpdateSetting(MagicPanelOptions.OnSaveConsistencyCheck,MagicPanelOptions.Yes);
					m_bConsistencyCheckRequiredOnSave = true;
				}
				if(m_oEnv.GetSetting(MagicPanelOptions.OnDownloadConsistencyCheck)!=null)
				{
					if(m_oEnv.GetSetting(MagicPanelOptions.OnDownloadConsistencyCheck).ToString()==MagicPanelOptions.Yes)
					{
						m_bConsistencyCheckRequiredOnDownLoad = true;
					}
					else
					{
						m_bConsistencyCheckRequiredOnDownLoad = false;
					}
				}
				else
				{
					//the defaut is on for on download
					m_oEnv.UpdateSetting(MagicPanelOptions.OnDownloadConsistencyCheck,MagicPanelOptions.Yes);
					m_bConsistencyCheckRequiredOnDownLoad = true;
				}
				//check is the panel sort by name chosen from the config.
				bool b = ((CMagicPanelAddition)m_oAddition).IsPanelSortByNameChosen();
				// Every node named by resource 60500 is sorted at start-up using the by-name
				// choice read from the configuration.
				oHelper.GetAllOfSpecificName(oPanelArray,oSortEnumArray,(CTreeNode)m_oEnv.m_oSubNodes[0],m_tvTreeView.Nodes[0],m_oEnv.GetResource(60500),true);
				sTemp = m_oEnv.GetResource(20008);
				for(;i<oPanelArray.Count;i++)
				{
					m_oAddition.SortNodes((CTreeNode)oPanelArray[i],b,sTemp,true,false,CMagicPanelNodeNames.AllPanelModules);
				}
			}
			return bResult;
		}

		/// <summary>
		/// Refuses dialogs for READONLY nodes. Around the base dialog it sets sort options for
		/// panel modules and the PropertiesBeingUpdated flag for relay-type and RS232 nodes, and
		/// afterwards sorts the parent after OK and restores the shared flag on every exit.
		/// </summary>
		public override DialogResult ShowDialogFor(CTreeNode oNode, string dlgResxfFileName, bool bIsAdvancedDlg)
		{
			// The static flag is saved because it is shared and may already be set by an enclosing
			// dialog.
			bool bOldValue = CSetConNodeDeletion.PropertiesBeingUpdated;

			if (oNode != null)
			{
				if (oNode.GetValueOfKey("READONLY")!=null)
				{
					UTIL.CMessageBox.Show(oNode.GetValueOfKey("READONLY").ToString() + " " + oNode.m_sDisplayName);
					return DialogResult.None;
				}
				// Panel-module dialogs sort by the AllPanelModules type modifier and turn off
				// default sorting while they are open.
				if(oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
				{
					m_bUseModifierForSort = true;
					m_bModifierIsNodeName = false ;
					m_sModifier = CMagicPanelNodeNames.AllPanelModules;
					m_bDisableDefaultSort = true;
				}
				// These node names and RS232 port types have PropertiesBeingUpdated set while
				// their dialog is open.
				if (oNode.GetNodeName() == "RELAY" || oNode.GetNodeName() == "RELAY_PORT_HV" || oNode.GetNodeName() == "RELAY_PORT_LV" || oNode.GetNodeName() == "NSB_RELAY" || oNode.GetNodeName() == "RELAY_PORT_RLHVI" ||oNode.GetNodeName() == "CTie" ||oNode.GetNodeName() == "CITYTIE" ||oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllRS232Ports) )
				{
					CSetConNodeDeletion.PropertiesBeingUpdated = true;
				}
			}
			DialogResult oResult = base.ShowDialogFor(oNode,dlgResxfFileName,bIsAdvancedDlg);
			// The sort settings are cleared only for the simple dialog; the advanced dialog leaves
			// them as they are.
			if(bIsAdvancedDlg==false)
			{

				m_bUseModifierForSort = false;
				m_bDisableDefaultSort = false ;
			}

			//Sort function is executed in try.
			//reason being: user can go ahead and delete the node for weird and unknown reasons
			//by clicking OK button
			try
			{
				// The sort runs after OK only when the node still has a parent named by resource
				// 60500; any exception is caught so that the flags are still restored.
				if(oNode!=null)
				{
					if(oResult == DialogResult.OK && oNode.m_oParent!=null)
					{
						if(oNode.m_oParent.GetNodeName() == m_oEnv.GetResource(60500))
						{
							CallSortFunctionality(oNode.m_oParent,oNode.LinkedTreeNode.Parent);
						}
					}
				}
			}
			catch(Exception)
			{
				// The caught path restores the flags in the same way as the normal path: the saved
				// value first, then false when the dialog was not the advanced one.
				CSetConNodeDeletion.PropertiesBeingUpdated = bOldValue;
				if(bIsAdvancedDlg == false)
				{
					CSetConNodeDeletion.PropertiesBeingUpdated = false;
				}
				return oResult;
			}
			CSetConNodeDeletion.PropertiesBeingUpdated = bOldValue;
			if(bIsAdvancedDlg == false)
			{
				CSetConNodeDeletion.PropertiesBeingUpdated = false;
			}

			return oResult;
		}

		#endregion
		#region	Code for post property modification fix up
		///<summary>CallComAdrDependency(CTreeNode oNodeInquestion)
		/// <br>
		///Description: It sets the comminucation address for the node given to it as an argument by taking care of
		///all the operations that it needs to take care of. THis involves two things, all nodes that follow are
		///incremented and that all nodes that should be unique are tuned appropriately 
		///</br>
		///</summary>
		private void CallComAdrDependency(CTreeNode oNodeInquestion)
		{			
			// Renumbers communication addresses for the module around the given node; nothing
			// happens when no module is found or when the module's 20080 value equals T_Tap.
			CExtendedHelperClass oCExtendedHelperClass = new CExtendedHelperClass();
			CTreeNode oTempNode = null;
			oTempNode = oCExtendedHelperClass.SetSelectedPPTypeNode(oNodeInquestion,CMagicPanelNodeNames.AllLSNModules,true);
			if(oTempNode!=null)
			{
				if(!oTempNode.IsEqualTo(m_oEnv.GetResource(20080),T_Tap,true))
				{
					// The address helper comes from GetInstance and is cached in the field for
					// later calls.
					if(m_oComAdrRelated==null)
					{
						m_oComAdrRelated = CComAdrRelated.GetInstance();						
					}
					m_oComAdrRelated.UpdateCommunicationAddress(oTempNode,null,m_oEnv);
				}
			}
		}

		#endregion
        public override void Dispose()
        {
            // Communication is stopped before the base disposal, and any exception while stopping
            // is discarded so disposal continues.
            try
            {
                CCommunicationHandler oCommMgr = (CCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
                if (oCommMgr != null)
                {
                    oCommMgr.StopCommunication();
                    oCommMgr = null;
                }
            }
            catch (Exception) { }
            // The address helper is disposed after the base disposal and the field is set to null.
            base.Dispose();
            if (m_oComAdrRelated != null)
            {
                m_oComAdrRelated.Dispose();
                m_oComAdrRelated = null;
            }
        }
		/// <summary>
		/// Shows the table modally, owned by the panel view form, with the table name as the title
		/// and the given message.
		/// </summary>
		public override DialogResult ShowDataTable(System.Data.DataTable oTable,string sMessage)
		{
			CTabularDisplayWithReport oFormTabularDisplay = new CTabularDisplayWithReport(m_oEnv);
			
			oFormTabularDisplay.Text = oTable.TableName;
            oFormTabularDisplay.Message = sMessage;

			oFormTabularDisplay.DataGridDisp.DataSource = oTable;
			return oFormTabularDisplay.ShowDialog(m_oFormPanelView);
		}
		/// <summary>
		/// Selects and scrolls to the first node connected to the base node, or shows an error when
		/// there are none.
		/// </summary>
		private void NavigateTreeNodes(CTreeNode oBaseNode, string sSelection)
		{
			ArrayList oConnectedNodesList = new ArrayList();
			CMagicPanelSpecificHelperClass oHelper = new CMagicPanelSpecificHelperClass();
			// GetConnectedNodes fills the list; only its first entry is used.
			oHelper.GetConnectedNodes(oBaseNode, oConnectedNodesList, m_oEnv);
			if(oConnectedNodesList.Count > 0)
			{
				try
				{
					CTreeNode oConnectedNode = (CTreeNode)oConnectedNodesList[0];

					if(oConnectedNode.LinkedTreeNode != null)
					{
						oConnectedNode.LinkedTreeNode.TreeView.SelectedNode = oConnectedNode.LinkedTreeNode;
						// DoNotExpandCollapse is switched off while EnsureVisible expands parents
						// and is then put back; any exception in this block is discarded.
						bool bTest = ((CCustomTreeViewClass)oConnectedNode.LinkedTreeNode.TreeView).DoNotExpandCollapse;
						((CCustomTreeViewClass)oConnectedNode.LinkedTreeNode.TreeView).DoNotExpandCollapse = false;
						oConnectedNode.LinkedTreeNode.EnsureVisible();
						((CCustomTreeViewClass)oConnectedNode.LinkedTreeNode.TreeView).DoNotExpandCollapse = bTest;
						
					}
				}
				catch {}
			}
			else
			{
				// The message depends on which navigation text was chosen; any other text shows
				// nothing.
				string sErrorMessage = "";
				if(sSelection == m_oEnv.GetResource(90336))
				{
					sErrorMessage = m_oEnv.GetResource(10419);
				}
				else
					if(sSelection == m_oEnv.GetResource(90337))
				{
					sErrorMessage = m_oEnv.GetResource(10420);
				}
				if(sErrorMessage != "")
				{
					UTIL.CMessageBox.Show(sErrorMessage);
				}
			}
		}

		#region CP RelatedChanges

		/// <summary>
		/// With bExecuteOnMove set, the base move with its dependencies is used. Otherwise the node
		/// is moved directly between parents in both the model and the tree, and no move
		/// dependencies run.
		/// </summary>
		protected virtual void ProcessMove(CTreeNode oBelow, CTreeNode oMove, int iNewIndex, bool bSameParent, bool bExecuteOnMove)
		{
			if(bExecuteOnMove)
			{
				base.ProcessMove(oBelow,oMove,iNewIndex,bSameParent);
				return;
			}
			int iIndex = iNewIndex;
			m_tvTreeView.BeginUpdate();
			//remove old loop node from the loop and set new parent
			oMove.m_oParent.LinkedTreeNode.Nodes.Remove(oMove.LinkedTreeNode);
			// The node is removed from the old parent before being reparented, so it never sits in
			// two lists.
			oMove.m_oParent.m_oSubNodes.Remove(oMove);			
			oMove.m_oParent = oBelow ;

			// An index at or past the end appends the node, so passing the current child count
			// always adds at the end.
			if(iIndex < oBelow.m_iNoOfSubNodes)
			{
				oBelow.m_oSubNodes.Insert(iIndex,oMove);
				oBelow.LinkedTreeNode.Nodes.Insert(iIndex,oMove.LinkedTreeNode);
			}
			else
			{
				oBelow.m_oSubNodes.Add(oMove);
				oBelow.LinkedTreeNode.Nodes.Add(oMove.LinkedTreeNode);
			}

			m_tvTreeView.EndUpdate();
			// The destination parent becomes the selected node after the move.
			m_tvTreeView.SelectedNode = oBelow.LinkedTreeNode;
		}
		
		/// <summary>
		/// Splits a loop so that the sensors after a chosen point move to a new stub LsnBus
		/// (90338), or merges the second LsnBus back into the first (90339). It then updates the
		/// module topology property, the redundant module, the last-element marking and the
		/// addresses.
		/// </summary>
		private void ProcessSplitMergeOperation(CTreeNode oTreeNode, string sSelectedMenu)
		{
			ArrayList oNodesToBeMoved = new ArrayList();
			ArrayList oLoops = new ArrayList();
			CMagicPanelSpecificHelperClass oMagichelper = new CMagicPanelSpecificHelperClass();
			CSensorDependency oSensorDependency = new CSensorDependency(m_oEnv);
			CComAdrRelated oComAdrRelated = CComAdrRelated.GetInstance();
			CAddition oAdd = new CAddition(m_oEnv);
			CDeletion oDelete = new CDeletion(m_oEnv);
			CTreeNode oLsnBus = null;
			
			// Accepts either an LsnBus or a sensor under one; the module is the bus's parent.
			if(oTreeNode.GetNodeName()==CMagicPanelNodeNames.LsnBus)
			{
				oLsnBus = oTreeNode;
			}
			else
			{
				oLsnBus = oTreeNode.m_oParent;
			}

			CTreeNode oEvacuator = oLsnBus.m_oParent;
			CLSNDependency oLSNDependency = null;
			// If the dependency lookup throws, the redundant-module updates are skipped.
			if(oEvacuator!=null)
			{
				try
				{
					oLSNDependency = (CLSNDependency)m_oDependencyManager.GetDependencyObject(oEvacuator);
				}
				catch
				{
					oLSNDependency = null ;
				}
			}
			CTreeNode oTemp;
			CTreeNode oNewLoop = null;
			CTreeNode oOldLoop = null;
			string sSTTAP = m_oEnv.GetResource (20045);
			string sDisplayEnums = m_oEnv.GetResource(20085);
			string sTtapSensor = m_oEnv.GetResource(20011);

			if (sSelectedMenu == m_oEnv.GetResource(90338))
			{
				CDefaultNode oSensor = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.LsnBus];
				
				// A false result, because of null input or a cancelled pick dialog, leaves the
				// configuration untouched.
				bool bStatus = GetNodesToBeMoved(oNodesToBeMoved,oTreeNode,sSelectedMenu);
				if(bStatus ==true)
				{
					// The module is set to TOPOT_STUB and its display name refreshed before the
					// new bus is added.
					oEvacuator.SetPropertyValue(sSTTAP,COtherEnums.TOPOT_STUB);
					m_oDependencyManager.UpdateDisplayNameOfNode(oEvacuator,oEvacuator.LinkedTreeNode);
					if(oLSNDependency!=null)
					{
						oLSNDependency.UpdateRedundentModule(oEvacuator,sSTTAP);
					}
					// The sensor whose address matches the bus's last child's address loses its
					// last-element marking, since that position no longer ends the loop.
					if(oLsnBus.LinkedTreeNode.LastNode!=null)
					{

						string sLastSensorType = ((CTreeNode)oLsnBus.LinkedTreeNode.LastNode.Tag).GetPropertyValue(sTtapSensor);
						CTreeNode oTempSensor = oMagichelper.GetSensor(oEvacuator,sTtapSensor,sLastSensorType);
						oSensorDependency.RemoveLastElementMarking(oTempSensor);
					}
					// One new LsnBus is added under the module, and LastAddedCtreeNode gives that
					// bus as the target for the moved sensors.
					oAdd.AddNodes(oEvacuator,oEvacuator.LinkedTreeNode,oSensor,1,true,3);
					CTreeNode oLoop = oAdd.LastAddedCtreeNode ;

					// The collected list runs from the last sensor backwards, and each one is
					// appended; for S1 to S5 split at S2, the new bus receives S5, S4, S3 in that
					// order.
					if (oNodesToBeMoved.Count > 0 && oLoop != null)
					{
						foreach (object nodeToMove in oNodesToBeMoved)
						{
							oTemp = (CTreeNode)nodeToMove;
							ProcessMove(oLoop,oTemp,oLoop.m_oSubNodes.Count,false,false);
						}
						//bring back the comindication address to a valid state
						oComAdrRelated.UpdateCommunicationAddress(oEvacuator,null,m_oEnv);
						m_oDependencyManager.SetFont(oLoop,false);
					}
					m_oEnv.m_bConfigFileChanged = true;
				}
			}
			else if(sSelectedMenu == m_oEnv.GetResource(90339))
			{
				//the first LSNBUS will be the new Loop and the second will be deleted and its
				//connections will be transferred to the new Loop point. The Address value will
				//also be changed but we will need to call the comadr again
				GetNodesToBeMoved(oNodesToBeMoved,oTreeNode,sSelectedMenu);
				// For a merge, the first bus found is kept and the second is emptied into it and
				// deleted; with only one bus nothing is deleted.
				oMagichelper.GetAllOfSpecificName(oLoops,oEvacuator,CMagicPanelNodeNames.LsnBus,false);
				oNewLoop = null;
				if(oLoops.Count>=2)
				{
					oNewLoop = (CTreeNode)oLoops[0];
					oOldLoop = (CTreeNode)oLoops[1];
				}
				else
				{
					if(oLoops.Count == 1)
					{
						oNewLoop = (CTreeNode)oLoops[0];
					}
				}
				if(oNewLoop!=null)
				{

					// The second bus's children were collected last-first, so appending them
					// reverses their order on the kept bus.
					foreach (object nodeToMove in oNodesToBeMoved)
					{
						oTemp = (CTreeNode)nodeToMove;
						ProcessMove(oNewLoop,oTemp,oNewLoop.m_oSubNodes.Count,false,false);
					}
					m_oDependencyManager.SetFont(oNewLoop,false);
					if(oOldLoop!=null)
					{
						//Since all the contents of the old loop added to the new loop that is why no need to pass the 3rd argument 
						oDelete.DeleteNode(oOldLoop,oOldLoop.LinkedTreeNode);
					}

					// The topology becomes TOPOT_LOOP and the last element is worked out again
					// with icon setting briefly off, after which the helper's previous setting is
					// restored.
					oEvacuator.SetPropertyValue(sSTTAP,COtherEnums.TOPOT_LOOP);
					m_oDependencyManager.UpdateDisplayNameOfNode(oEvacuator,oEvacuator.LinkedTreeNode);
					bool bStatus = oComAdrRelated.SetLastElementIcon;
					oComAdrRelated.SetLastElementIcon = false;
					oComAdrRelated.SetLastElement(oEvacuator,null);
					oComAdrRelated.SetLastElementIcon = bStatus;
					if(oLSNDependency!=null)
					{
					    oLSNDependency.UpdateRedundentModule(oEvacuator,sSTTAP);
					    oLSNDependency.UpdateRedundentModule(oEvacuator,sDisplayEnums);
					}


					m_oEnv.m_bConfigFileChanged = true;
				}
			}
		}

		/// <summary>
		/// Fills the list with the nodes a split or merge should move and returns false only for
		/// null input or a cancelled pick. A T-tap module gets an empty list but still returns
		/// true.
		/// </summary>
		private bool GetNodesToBeMoved(ArrayList oNodesToBeMoved, CTreeNode oStartingNode, string sSelectedMenu)
		{
			if(oNodesToBeMoved == null || oStartingNode == null)
			{
				return false;
			}

			CMagicPanelSpecificHelperClass oMagicHelper = new CMagicPanelSpecificHelperClass();
			CTreeNode oLsnBus,oEvacuator;
			CTreeNode oTemp = null;
			string sLoop = m_oEnv.GetResource(20080);
			oNodesToBeMoved.Clear();
			if(oStartingNode.GetNodeName()==CMagicPanelNodeNames.LsnBus)
			{
				oLsnBus = oStartingNode;
			}
			else
			{
				oLsnBus = oStartingNode.m_oParent;
			}
			oEvacuator = oLsnBus.m_oParent;

			// The module's 20080 value is read as a stored value, and T-tap modules are excluded.
			string sType = oMagicHelper.GetSaveValue(sLoop,oEvacuator);
			CPickSplitNode oPickSplitNode = new CPickSplitNode(m_oEnv,oLsnBus);
				//The following is used to found out whether we've got an evacuator or a loop
			if(sType != COtherEnums.LSN_TTAP)
			{
				if(sSelectedMenu == m_oEnv.GetResource(90338))
				{
					if(oLsnBus.LinkedTreeNode.LastNode != null)
					{
						oTemp = (CTreeNode)oLsnBus.LinkedTreeNode.LastNode.Tag;
					}
					
					if(oStartingNode.GetNodeName()==CMagicPanelNodeNames.LsnBus)
					{
						// When the split starts on a bus with several children the user picks the
						// split point; with exactly one child that child is used, which leaves
						// nothing to move.
						if(oStartingNode.m_oSubNodes.Count>1)
						{
							oStartingNode = oPickSplitNode.GetNodeToSplit();
							if(oStartingNode==null)
							{
								return false;
							}
						}
						else if(oStartingNode.m_oSubNodes.Count==1)
						{
							oStartingNode = (CTreeNode)oStartingNode.LinkedTreeNode.LastNode.Tag;
						}
					}
					//Need to check whether user has not selected the last element in
					//the Loop, in which case user is unnecessarily playing around with
					//stuff. Only such elements will be stored
					//eg. S1->S2->S3->S4->S5
					//suppose i say i want to make a STUB CP loop out of S2
					//than S2, S3, S4 & S5 would be the elements packed in the ArrayList
					//so oTemp stores the last element S5 while oStartingNode stores S2
					//which is the lement on which i right clicked to make the CP STUB LOOP
					//so i will simply keep subtracting 1 from the last element as in S4 S3
					//and save them in the OneNodesToBeMoved ArrayList till i come across S2
					//at which point i quit
					if(oStartingNode!=null && oTemp!=null)
					{
						// Walks backwards from the bus's last child and stops at the starting node
						// without adding it; for S1 to S5 starting at S2 the list is S5, S4, S3.
						while(!oTemp.Equals(oStartingNode))
						{
							oNodesToBeMoved.Add(oTemp);
							oTemp = (CTreeNode)oTemp.LinkedTreeNode.PrevNode.Tag;
						}
					}
				}
				else if(sSelectedMenu == m_oEnv.GetResource(90339))
				{
					ArrayList oLoop = new ArrayList();
					oMagicHelper.GetAllOfSpecificName(oLoop,oEvacuator,CMagicPanelNodeNames.LsnBus,false);
					if(oLoop.Count>=2)
					{
						oTemp = (CTreeNode)oLoop[1];
						// For a merge, all children of the second bus are collected from last to
						// first; an empty second bus gives an empty list.
						if(oTemp.m_oSubNodes.Count>0)
						{
							oTemp = (CTreeNode)oTemp.LinkedTreeNode.LastNode.Tag;
							oNodesToBeMoved.Add(oTemp);
							if(oTemp.LinkedTreeNode.PrevNode!=null)
							{
								do
								{
									oTemp = (CTreeNode)oTemp.LinkedTreeNode.PrevNode.Tag;
									oNodesToBeMoved.Add(oTemp);
								}while(oTemp.LinkedTreeNode.PrevNode!=null);
							}
						}
					}
				}

			}
			return true;
		}

		#endregion CP Related Changes	

		#region Logic for addition/deletion of events.
		
		/// <summary>
		/// On OK or Save, filters the newly created outputs against each SET32 node's assigned
		/// zones and asks where to add any that remain; the base handler runs afterwards in every
		/// case.
		/// </summary>
		public override bool ProcessPanelViewButtonPress(string ButtonTag)
		{
			if(ButtonTag == ButtonTags.Ok || ButtonTag == ButtonTags.Save)
			{
				try
				{
			
			
					//Declaration of varables and objects.
					CBasicHelperClass oCBasicHelperClass = new CBasicHelperClass();
					CZoneAreaDependency oZoneArea =  (CZoneAreaDependency) m_oDependencyManager.GetDependencyObject(CMagicPanelNodeNames.Area);
					// A missing NewOutputs list throws here; the outer catch absorbs it and the
					// base handler still runs.
					ArrayList oNewOutputs = (ArrayList)m_oEnv.GetObject(CEnvironmentClassKeys.NewOutputs);

					//If items are added check each of them to be added to the panel
					//based on the RULE given for Addition.
					if(oNewOutputs.Count > 0)
					{
						//Temp ArrayLists
						ArrayList oTopLevelPanels = new ArrayList();
						ArrayList oTopLevelPanels1 = new ArrayList();
						bool bFoud = false ;
						oTopLevelPanels.Clear();
						oTopLevelPanels1.Clear();

						//Find list of panels.
						oCBasicHelperClass.GetAllOfSpecificName(oTopLevelPanels1,(CTreeNode)m_oEnv.m_oSubNodes[0],CMagicPanelNodeNames.Network,false,false);
						// Panels are collected from every Network node, and filtering happens only
						// when at least one of those panels has a SET32 node.
						foreach(CTreeNode oNetwork in oTopLevelPanels1)
						{
							oCBasicHelperClass.GetAllOfSpecificName(oTopLevelPanels,oNetwork,CMagicPanelNodeNames.Panel,false,false);
						}
						
						//Checking SET32 in the panel.
						//If SET32 is present.
						foreach(CTreeNode oPanel in oTopLevelPanels)
						{
							bFoud = oZoneArea.GetSet32Node(oPanel) != null;
							if(bFoud)
								break;
						}

						//Rules are avaiable only if SET32 is found in the panel.
						if(bFoud)
						{
							//temporary variables.
							int iIndex=0;
							string sDisplyNamePropertyName = m_oEnv.GetResource(20010),
								sZoneProperty = m_oEnv.GetResource(20005),
								sLoop = m_oEnv.GetResource(20012),
								sPanelProperty = null;
							
							CTreeNode oMyMatch = null,oNewOutput = null;
							// The special message stays on screen while the outputs are filtered.
							base.DisplayMessagesObject.DisplaySpecialMessage(0);
							
							try
							{
								//Loop to the added outputs.
								while(iIndex < oNewOutputs.Count)
								{
									//Valid node or not. Remove invalid node.
									oMyMatch = null;
									oNewOutput = (CTreeNode)oNewOutputs[iIndex];
									// Removing an entry shifts the list, so the index advances
									// only when an entry is kept.
									if(!COPSelectionDlg.IsValidNode(oNewOutput,m_oEnv))
									{
										oNewOutputs.Remove(oNewOutput);
										continue;
									}

									//Show message if SET32 is not present in the current panel
									oMyMatch = oZoneArea.GetSet32Node(oNewOutput);
									if(oMyMatch!=null)
									{
										//local variables
										string sProperty = null,sPrpertyDelectLoop = null;
										string sValue = null;
										ArrayList OzoneArrayList = new ArrayList();
										// The card number comes from the zone property and the
										// zone from the loop property, with 0 used when reading
										// the loop fails.
										int iCardNo = CBasicHelperClass.ConvertToInt(oNewOutput.GetPropertyValue(sZoneProperty));
										int iZone = 0;
										try
										{
											iZone = CBasicHelperClass.ConvertToInt(oNewOutput.GetPropertyValue(sLoop));
										}
										catch(Exception)
										{
											iZone = 0;
										}
										
										sPanelProperty = oCBasicHelperClass.GetSaveValue(sDisplyNamePropertyName,oNewOutput);
										// Builds two keys from the panel display name:
										// panel.card.zone and panel.card.0. For panel 3, card 2
										// and zone 5 they are 3.2.5 and 3.2.0, so an output is
										// dropped when either its exact zone or its whole card is
										// already assigned.
										sProperty = sPanelProperty + "."+iCardNo.ToString()+"."+iZone.ToString();
										//if e.g. 1.0 is configured.
										sPrpertyDelectLoop = sPanelProperty+"."+iCardNo.ToString() +	".0";
										oMyMatch.GetMultiplePropertyValues(m_oEnv.GetResource(63902),OzoneArrayList);
										if(OzoneArrayList.Contains(sProperty)||OzoneArrayList.Contains(sPrpertyDelectLoop))
										{
											oNewOutputs.Remove(oNewOutput);
										}
										else
										{
											iIndex++;
										}
									}
									//SET32 is not present in the panel.
									else
									{
										//Not a SET32 node, go to the next node
										iIndex ++;							
									}
								}
							}
							catch(Exception oException)
							{
								CExceptionLogger.WriteException(this.ToString(),oException,false);
							}
							// The special message is ended even after an exception, since
							// exceptions inside the loop are logged and absorbed.
							base.DisplayMessagesObject.EndSpecialMessage();

							//If we have outputs to add to the panel after applying rule,
							//prompt the user for selection of the panel to which outputs should be added.
							if(oNewOutputs.Count>0)
							{
								// Any outputs still in the list after filtering are offered in the
								// selection dialog.
								COPSelectionDlg oSelectionDlg = new COPSelectionDlg(m_oEnv);
								oSelectionDlg.ShowDialog();
							}
						}//SET32 is found.
					}
				}
				catch(Exception)
				{
					//This exception is to handle if user leaves editing tree-node and
					//choose to save. user is leaving the editing. Only to handle exception.
				}
			}
			return base.ProcessPanelViewButtonPress(ButtonTag);
		}


		#endregion
	}	
}
