using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// This class defines the Area dialog. This is made up of two list boxes
	/// one facilitates the selection of the unassigned nodes and the other
	/// all the assigned nodes both are sortable list boxes.
	/// The device series of list boxes present the possible nodes and the Set Type  
	/// combo lists all the possible combination that can be represented by the panel.
	/// The behaviour of the dialog is dependant on the selection from the Set Type list box.
	/// Depending the selection the Device present all the nodes that can be selected to be
	/// included into the Area. The move buttons can be used to add or remove selected nodes
	/// into the area.
	/// </summary>
	public class CAreaDialog : CDefaultDialog
	{
		/// <summary>
		/// member to access the Device combo box
		/// </summary>
		private ComboBox m_oCmb_Device  = null;
		/// <summary>
		/// member to access the SetType combo box
		/// </summary>
		private ComboBox m_oCmb_SetType = null;
		/// <summary>
		/// member to access the unassigned list box
		/// </summary>
		private ListBox m_oLst_unAssigned = null;
		/// <summary>
		/// member to access the assigned list box
		/// </summary>
		private ListBox m_oLst_Assigned = null;
		/// <summary>
		/// member to access the Add Button
		/// </summary>
		private Button m_obtn_Add = null;
		/// <summary>
		/// member to access the Remove Button
		/// </summary>
		private Button m_obtn_Remove = null;	
		/// <summary>
		/// member to access the unassigned Group Box
		/// </summary>
		private GroupBox m_ogrp_NotAssigned = null;
		/// <summary>
		/// member to access the assigned Group Box
		/// </summary>
		private GroupBox m_ogrp_Assigned = null;
		/// <summary>
		/// member to access the OK Button
		/// </summary>
		protected Button m_obtn_OK = null;
		/// <summary>
		/// member to access the Cancel Button
		/// </summary>
		protected Button m_obtn_Cancel = null;
		/// <summary>
		/// member to access the Help Button
		/// </summary>
		protected Button m_obtn_Help = null;
		/// <summary>
		/// member to access the Security Button
		/// </summary>
		protected Button m_obtn_Security = null;
		/// <summary>
		/// Array List to store the unassigned nodes
		/// </summary>
		private ArrayList m_oUnAssignedList = null;
		/// <summary>
		/// Array List to store the assigned nodes
		/// </summary>
		private ArrayList m_oAssignedList = null;
		/// <summary>
		/// member to acces the helper class design for handling
		/// the MagicPanelView method calls
		/// </summary>
		private CMagicPanelSpecificHelperClass m_oMPHelper = null;
		/// <summary>
		/// member to store the enumlist from enviornment
		/// </summary>
		private CEnumList m_oEnumList;
		/// <summary>
		/// Member to store the Mapping between the Nodes and like display values as appear on
		/// the UI.
		/// </summary>
		private SortedList m_oNodeDispMap = null;
		/// <summary>
		/// Member to store the Mapping between the Input nodes and like display values as appear on
		/// the UI.
		/// </summary>
		private SortedList m_oInputSiTypeDispMap = null;
		/// <summary>
		/// Member to store the Mapping between the Output nodes and like display values as appear on
		/// the UI.
		/// </summary>
		private SortedList m_oOutputSiTypeDispMap = null;        
		/// <summary>
		/// Member to store the Mapping between the Nodes that can avail a Bypass property.
		/// </summary>
		private SortedList m_oByPassPossible = null;
		/// <summary>
		/// Member to store the Mapping between the Nodes that can avail the Block property.
		/// </summary>
		private SortedList m_oBlockPossible = null;
		/// <summary>
		/// members stying the previous SiType in case of Wheelchair/Keyswitch zones.
		/// this is to check if the user has modified the sitype prtoperty of the area
		/// and the processing required if any
		/// </summary>
		private string m_sOldSIType = "";
		/// <summary>
		/// member to store the comparator used for sorting the tree nodes
		/// </summary>
		private CTreeNodeComparator m_oComparator;
		/// <summary>
		/// member storing whether key press event has already 
		/// called the corresponding functions
		/// </summary>
		protected bool m_bKeyPressHandled;
		private bool m_bMsgDisplayd = false;
		/// <summary>
		/// member storing the SiType property name
		/// </summary>
		private string m_sSiTypeProperty;
		/// <summary>
		/// member storing the SiNumber property name
		/// </summary>
		private string m_sSiNumberProperty;
		/// <summary>
		/// member for storing the node that are part of the Area
		/// </summary>
		private ArrayList m_oFltrdUnassignedNodes = null;
		/// <summary>
		/// member for storing the node that are the sub nodes of the logical node
		/// in case of keyswitch or etc selections
		/// </summary>
		private SortedList m_oNodeConNodeMap = null;
		/// <summary>
		/// member storing wether wait message need to be shown or not
		/// </summary>
		private bool m_bShowWaitMessage = false;
		/// <summary>
		/// member for utilising the node set deletion for checking the 
		/// BlockPossible/Bypass Possible for Nodes
		/// </summary>
		protected CSetConNodeDeletion m_oSetConNodeDeletion;
		/// <summary>
		/// member for accessing the SitType property name
		/// </summary>
		private string m_sSiTypePropertyName;
		/// <summary>
		/// logical device sitypes
		/// </summary>
		private CLogicalDeviceSiTypes m_oLogcalDevSiTypes;
		/// <summary>
		/// member to inidicate if the Group node being worked on is output
		/// group, because in case of output group a specail Group will represent
		/// the group.
		/// </summary>
		private bool m_bSpecialOutputGroup;
		/// <summary>
		/// member to store all the new added ouputs for an output group, so that
		/// these new added elements an be checked for the area moving
		/// </summary>
		private ArrayList m_oAllNewAddedElements;

		public CAreaDialog(CEnvironmentClass Env) : base(Env)
		{
			m_oLogcalDevSiTypes = new CLogicalDeviceSiTypes();
			m_sSiTypePropertyName = m_oEnv.GetResource(20010);
			m_oMPHelper = new CMagicPanelSpecificHelperClass();
			m_oEnumList = (CEnumList) m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			m_oNodeDispMap = new SortedList();
			m_oInputSiTypeDispMap = new SortedList();
			m_oOutputSiTypeDispMap = new SortedList();
			m_oByPassPossible = new SortedList();
			m_oBlockPossible = new SortedList();
			m_oNodeDispMap.Add("OP/" + CMagicPanelNodeNames.StatusGroup, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_STATUS));
			m_oNodeDispMap.Add("OP/" + CMagicPanelNodeNames.NacGroupModule, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_NAC));
			m_oNodeDispMap.Add("OP/" + CMagicPanelNodeNames.CONTROL, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_CONTROL));
			m_oNodeDispMap.Add("OP/" + CMagicPanelNodeNames.HVAC, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_HVAC));
			m_oNodeDispMap.Add("OP/" + CMagicPanelNodeNames.FIRE, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_FIREEXTINGUISHER));
			m_oNodeDispMap.Add("OP/" + CMagicPanelNodeNames.LogicalKeydepot, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_KEYDEPOT));
			m_oNodeDispMap.Add("OP/" + CMagicPanelNodeNames.LogicalCitytie, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_CITYTIE));
			m_oNodeDispMap.Add("OP/" + CMagicPanelNodeNames.DoorHolder, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_DOORHOLDER));
			m_oNodeDispMap.Add("OP/" + CMagicPanelNodeNames.Dialer, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_DIALER));
			m_oNodeDispMap.Add("OP/" + CMagicPanelNodeNames.Printer, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_PRINTER));
			m_oNodeDispMap.Add("OP/" + CMagicPanelNodeNames.Fat, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_FAT));
			m_oNodeDispMap.Add("IP/" + CMagicPanelNodeNames.Zone, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_POINT));			
			m_oNodeDispMap.Add("ALL", 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_ANY));
			m_oInputSiTypeDispMap.Add(CAllSiTypes.MP_SI_MODULE, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_MODULE));
			m_oInputSiTypeDispMap.Add(CAllSiTypes.MP_SI_COUPLER, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_COUPLER));
			m_oInputSiTypeDispMap.Add(CAllSiTypes.MP_SI_INPUT, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_INPUT));
			m_oInputSiTypeDispMap.Add(CAllSiTypes.MP_SI_AUXPOWER, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_AUXPOWER));
			m_oInputSiTypeDispMap.Add(CAllSiTypes.MP_SI_BATTERY, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_BATTERY));
			m_oInputSiTypeDispMap.Add(CAllSiTypes.MP_SI_MAINPOWER, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_MAINPOWER));
			m_oInputSiTypeDispMap.Add(CAllSiTypes.MP_SI_RAILPOWER, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_RAILPOWER));
			m_oInputSiTypeDispMap.Add(CAllSiTypes.MP_SI_GROUND, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_GROUND));
			m_oInputSiTypeDispMap.Add(CAllSiTypes.MP_SI_FBF, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_FBF));
			m_oInputSiTypeDispMap.Add(CAllSiTypes.MP_SI_LOOP, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_LOOP));
			m_oInputSiTypeDispMap.Add(CAllSiTypes.MP_SI_PANEL, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_PANEL));
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_POINT, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_POINT));
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_NAC, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_NAC));
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_COUPLER, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_COUPLER));
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_CONTROL, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_CONTROL));
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_INPUT, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_INPUT));
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_CITYTIE, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_CITYTIE));
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_FIREEXTINGUISHER, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_FIREEXTINGUISHER));
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_DOORHOLDER, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_DOORHOLDER));
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_KEYDEPOT, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_KEYDEPOT));					
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_DIALER, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_DIALER));					
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_STATUS, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_STATUS));					
			m_oByPassPossible.Add(CAllSiTypes.MP_SI_HVAC, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_HVAC));					
			m_oBlockPossible.Add(CAllSiTypes.MP_SI_POINT, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_POINT));
			m_oBlockPossible.Add(CAllSiTypes.MP_SI_NAC, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_NAC));
			m_oBlockPossible.Add(CAllSiTypes.MP_SI_CONTROL, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_CONTROL));
			m_oBlockPossible.Add(CAllSiTypes.MP_SI_INPUT, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_INPUT));
			m_oBlockPossible.Add(CAllSiTypes.MP_SI_CITYTIE, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_CITYTIE));
			m_oBlockPossible.Add(CAllSiTypes.MP_SI_FIREEXTINGUISHER, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_FIREEXTINGUISHER));
			m_oBlockPossible.Add(CAllSiTypes.MP_SI_DOORHOLDER, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_DOORHOLDER));
			m_oBlockPossible.Add(CAllSiTypes.MP_SI_KEYDEPOT, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_KEYDEPOT));
			m_oBlockPossible.Add(CAllSiTypes.MP_SI_DIALER, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_DIALER));
			m_oBlockPossible.Add(CAllSiTypes.MP_SI_HVAC, 
				m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_HVAC));
			m_oOutputSiTypeDispMap.TrimToSize();
			m_oInputSiTypeDispMap.TrimToSize();
			m_oBlockPossible.TrimToSize();
			m_oByPassPossible.TrimToSize();	
			m_oUnAssignedList = new ArrayList();
			m_oAssignedList = new ArrayList();
			m_oNodeConNodeMap = new SortedList();
			m_oFltrdUnassignedNodes = new ArrayList();
			m_oComparator = new CTreeNodeComparator(Env);
			m_bKeyPressHandled = false;
			m_sSiTypeProperty = m_oEnv.GetResource(20010);
			m_sSiNumberProperty = m_oEnv.GetResource(20005);
			m_oSetConNodeDeletion = new CSetConNodeDeletion(m_oEnv);
			m_bShowWaitMessage = false;
			m_bSpecialOutputGroup = false;
			m_oAllNewAddedElements = null;
		}

		/// <summary>
		/// @see CNodeDialog#cmdOK_Click
		/// calls base.cmdOK_Click and interact with the Grouping node and update 
		/// </summary>
		/// <returns></returns>
		protected override void cmdOK_Click(object sender, EventArgs e)
		{
			base.cmdOK_Click(sender, e);
			ArrayList oAssignedZones = new ArrayList();                       
		    string sAssignedZone = null;
			ArrayList oFrndlyBlockZones = new ArrayList();
			// These are the addresses as saved before the dialog was opened. They are read before
			// being overwritten below and are used to find newly added zones.
			m_oTreeNode.GetMultiplePropertyValues(
						m_oEnv.GetResource(63902),
						oFrndlyBlockZones);
			string sSetType = "";

			sSetType = m_oMPHelper.GetSaveValue(
				m_sSiTypeProperty,m_oTreeNode,m_oCmb_SetType.SelectedItem.ToString());	
			
			// Assigned nodes are saved as logical addresses. A node that gives a null address is
			// left out of the saved list, but it can still receive the bypass or block mark below.
			foreach ( object o in m_oAssignedList )
			{
				CTreeNode oAssignedNode = (CTreeNode) o;
				sAssignedZone = m_oMPHelper.GetLogAddrFromNode 
					(oAssignedNode, m_oEnv,
					m_oMPHelper.IsLogicalNode((CTreeNode)o),true);

				// Every output now assigned to this special output group is taken out of the
				// shared NewOutputs list held by the environment.
				if( m_bSpecialOutputGroup && m_oAllNewAddedElements != null && m_oAllNewAddedElements.Count > 0 && 
					m_oAllNewAddedElements.Contains(oAssignedNode) )
				{
					m_oAllNewAddedElements.Remove(oAssignedNode);
				}

				if( sSetType == CAllSiTypes.MP_SI_BYPASS_GROUP ||
					sSetType == CAllSiTypes.MP_SI_BLOCK_GROUP)
				{
					try
					{
						// When the set type is unchanged, only zones that were not saved
						// previously are marked again. When the set type changed, every assigned
						// node is marked.
						if( sSetType == m_sOldSIType )
						{
							if( !oFrndlyBlockZones.Contains(sAssignedZone) )
							{
								UpdateSetType(oAssignedNode,sSetType);
							}
						}
						else
						{
							UpdateSetType(oAssignedNode,sSetType);
						}
					}
					catch(Exception oEx)
					{
						// A failed mark is swallowed so the remaining nodes are still processed
						// and the address list is still saved.
						oEx.ToString();
					}
				}
				if( sAssignedZone != null)
				{
				    oAssignedZones.Add(sAssignedZone);
				}
			}

			// The saved address list is cleared first and then written again, so it holds exactly
			// the assigned list from this session.
			m_oTreeNode.ClearMultipleProperties(
				m_oEnv.GetResource(63902));
			m_oTreeNode.SetMultiplePropertyValues
				(m_oEnv.GetResource(63902),oAssignedZones);
		}

		/// <summary>
		/// @see CNodeDialog#CNodeDialog_Load
		/// Intialising the controls.
		/// </summary>
		/// <returns></returns>
		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{
			InintControls();
			Icon oIcon = null;
			Bitmap oBitMap = null;
			base.CNodeDialog_Load (sender,e);

			// The SiType as it was on opening, kept so OK can tell whether the user changed it.
			m_sOldSIType = m_oMPHelper.GetSaveValue(m_sSiTypeProperty,m_oTreeNode);

			FormBorderStyle = FormBorderStyle.Sizable;

			MaximizeBox = true;
			MinimizeBox = true;			
			string sImagePath = m_oEnv.m_sIconFilesPath + 
				m_oTreeNode.m_oDefaultNode.m_sIconFile;
			if( sImagePath.ToUpper().EndsWith("ICO") )
			{
				try
				{
					oIcon = new Icon(sImagePath);
					oBitMap = oIcon.ToBitmap();

				}
				catch(Exception oEx)
				{
					oEx.ToString();
					oBitMap = null;
				}
			}
			else if( sImagePath.ToUpper().EndsWith("BMP") )
			{
				try
				{
					oBitMap = new Bitmap(sImagePath);
				}
				catch(Exception oEx)
				{
					oEx.ToString();
					oBitMap = null;
				}
			}
			if( oBitMap != null )
			{
				oBitMap.MakeTransparent( Color.White );
				Icon oNewIcon = System.Drawing.Icon.FromHandle(oBitMap.GetHicon());
				this.Icon = oNewIcon;
			}
			base.Resize += new EventHandler(CAreaDialog_Resize);

			PopulateDeviceCombo();

			//fill up unassigned list box contents
			ArrayList oAllNodes = new ArrayList();
			// Candidates come from the panel's logical grouping. IsUnAssigned depends on
			// m_oNodeConNodeMap, which GetAllRelatedNodes fills, so that call must run before the
			// unassigned list is built.
			CTreeNode oLogicalGroup = m_oMPHelper.SetSelectedTreeNode(m_oTreeNode,
						CMagicPanelNodeNames.LogicalGrouping,true);
			GetAllRelatedNodes(oAllNodes,oLogicalGroup);

			ArrayList oAssignedZones = new ArrayList();
			m_oAssignedList.Clear();
			m_oMPHelper.GetAllElementsAssignedNodes(
						oAssignedZones,oLogicalGroup,
						m_oTreeNode.GetNodeName(),m_oEnv,true);
			//show the already assigned list and remove them from the
			//before list. 
			ArrayList oAssignedItems = new ArrayList();
			m_oTreeNode.GetMultiplePropertyValues(
					m_oEnv.GetResource(63902),
					oAssignedItems);
			CTreeNode oPanelNode = m_oMPHelper.SetSelectedTreeNode(m_oTreeNode,
				CMagicPanelNodeNames.Panel,true);
			m_oLst_Assigned.Items.Clear();
			
			foreach ( object o in oAssignedItems )
			{
				// Saved addresses that no longer resolve to a node are skipped silently, and they
				// disappear from the saved list the next time OK is pressed.
				CTreeNode oAssignedNode = m_oMPHelper
					.GetNodeFromAddr(o.ToString(),m_oEnv,true,oPanelNode);
				if( oAssignedNode != null )
				{
					m_oAssignedList.Add(oAssignedNode);
					m_oLst_Assigned.Items.Add(GetDisplayName(oAssignedNode));
					// Each loaded node also narrows the set type combo, exactly as if the user had
					// added it.
					FilterSetType(oAssignedNode,true);
				}				
			}
			SortListbox(m_oLst_Assigned,m_oAssignedList,m_oComparator );
			m_oLst_unAssigned.Items.Clear();
			foreach ( object o in oAllNodes )
			{
				if( IsUnAssigned(m_oAssignedList,(CTreeNode)o) )
				{
					m_oUnAssignedList.Add((CTreeNode)o);
				}
			}
			PopulateUnAssignedList(false);	
			SortListbox(m_oLst_unAssigned,m_oFltrdUnassignedNodes,m_oComparator );

			string sAreaType = m_oTreeNode.GetPropertyValue(
				m_sSiNumberProperty);
			// Area numbers 1, 2, 32 and 33 have a fixed set type, so the combo and the number
			// field are disabled. Only number 32 uses the special output group handling.
			if( sAreaType == "1" || 
				sAreaType == "2" ||
				sAreaType == "32" ||
				sAreaType == "33")
			{
				m_oCmb_SetType.Enabled = false;
				((Control)m_oControlList[
					"m_otxti_rr20005"]).Enabled = false;
				if( sAreaType == "32")
				{
					m_bSpecialOutputGroup = true;
					object oTemp = m_oEnv.GetObject(CEnvironmentClassKeys.NewOutputs);
					// The special output handling is enabled only when the environment holds an
					// ArrayList of new outputs.
					if( oTemp is ArrayList )
					{
						m_oAllNewAddedElements = (ArrayList)oTemp;
					}
					else
					{
						m_oAllNewAddedElements = null;
						m_bSpecialOutputGroup = false;
					}
				}
				else
				{
					m_bSpecialOutputGroup = false;
				}
			}			
			else
			{
				m_oCmb_SetType.Enabled = true;

				((Control)m_oControlList[
					"m_otxti_rr20005"]).Enabled = true;
			}
			if( m_ogrp_NotAssigned == null )
			{
				m_ogrp_NotAssigned = (GroupBox)
					m_oControlList["m_ogrp_otherZones"];
			}
			if( m_ogrp_Assigned == null )
			{
				m_ogrp_Assigned = (GroupBox)
					m_oControlList["m_ogrp_areaZones"];
			}
			m_obtn_OK = (Button)m_oControlList["m_obtn_ok"];
			m_obtn_Cancel = (Button)m_oControlList["m_obtn_cancel"];
			m_obtn_Help = (Button)m_oControlList["m_obtn_help"];
			m_obtn_Security = (Button)m_oControlList["m_obtn_security"];
			CAreaDialog_Resize(null,null);
		}

		/// <summary>
		/// function to check if the node is assigned or not.
		/// </summary>
		/// <param name="a_oAssignedList"></param>
		/// <param name="a_oNode"></param>
		/// <returns></returns>
		private bool IsUnAssigned(ArrayList a_oAssignedList,CTreeNode a_oNode)
		{
			if( a_oAssignedList.Contains(a_oNode) )
			{
				return false;
			}
			else if( m_oMPHelper.IsLogicalNode(a_oNode) )
			{
				//try to locate the nodes connected
				// to this logical node
				ArrayList oConnectedNodes = null;
				// The map is keyed by GetHashCode. This matches only for the same node instance
				// that was stored, unless CTreeNode overrides hashing.
				oConnectedNodes = (ArrayList)m_oNodeConNodeMap[
					a_oNode.GetHashCode()];
				if( oConnectedNodes == null )
				{
					return true;
				}
				foreach ( object o in oConnectedNodes )
				{
					if(a_oAssignedList.Contains(o) )
					{
						return false;
					}
				}
			}
			else
			{
				//try to locate the nodes to him as part of the
				//logical node sub list
				CTreeNode oCheck;
				CLogicalDeviceSiTypes oLogicalTypes = new CLogicalDeviceSiTypes();
				string sSiType = m_oMPHelper.GetSaveValue(
					m_sSiTypeProperty,a_oNode);
				string sCurrentSiType;
				foreach ( object o in a_oAssignedList )
				{
					oCheck = (CTreeNode)o;
					if( m_oMPHelper.IsLogicalNode(oCheck) )
					{
						sCurrentSiType = oLogicalTypes.
							GetSiType(oCheck.GetNodeName() );
					
						// A physical node counts as assigned when an assigned logical node has the
						// same SiType and the same SiNumber.
						if( sSiType == sCurrentSiType )
						{	
							string sNumber = a_oNode.GetPropertyValue(
								m_sSiNumberProperty).ToString();
							string sMatch = oCheck.GetPropertyValue(
								m_sSiNumberProperty).ToString();
							if( sMatch == sNumber )
							{
								return false;
							}
						}
					}					
				}
			}
			return true;
		}

		/// <summary>
		/// funtion to fill up all of different sitypes in designated nodes
		/// </summary>
		/// <param name="a_oCheck"></param>
		/// <param name="a_oSpecificNodes"></param>
		protected void FillUpAllOfSiType(CTreeNode a_oCheck, ArrayList a_oSpecificNodes)
		{
			string sProperty = null;
			string sValue =  null; 

			string sSitype = m_oMPHelper.GetSaveValue(m_sSiTypePropertyName, a_oCheck);
			
			// Only nodes whose SiType is in the input or output map are collected. Panel modules
			// are numbered by the property from resource 20008, and all other nodes by 20005. A
			// value of "0", an empty value or a missing property excludes the node.
			if ((m_oInputSiTypeDispMap.ContainsKey(sSitype)) || (m_oOutputSiTypeDispMap.ContainsKey(sSitype)))
			{
				if (a_oCheck.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
				{
					sProperty = m_oEnv.GetResource(20008);
				}
				else
				{
					sProperty = m_oEnv.GetResource(20005);
				}
				sValue =  a_oCheck.GetPropertyValue(sProperty);
				if (sValue != "0" && 
					sValue != "" && sValue != General.PropertyNotFound)
				{
                    // The recursion skips LogicalGrouping subtrees so that logical devices are
                    // added only through the node map pass. Errors in a single subnode are ignored
                    // so the rest of the walk continues.
                    if (!a_oSpecificNodes.Contains(a_oCheck))
                    {
                        a_oSpecificNodes.Add(a_oCheck);
                    }
                    
				}
			}
           
            try
            {
                if (a_oCheck.m_iNoOfSubNodes > 0)
                {
                    for (int i = 0; i < a_oCheck.m_oSubNodes.Count; i++)
                    {
                        try
                        {
                            CTreeNode oTemp = (CTreeNode)a_oCheck.m_oSubNodes[i];
                            if (oTemp.GetNodeName() != CMagicPanelNodeNames.LogicalGrouping)
                            {
                                FillUpAllOfSiType(oTemp, a_oSpecificNodes);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                
            }
            catch (Exception)
            {
            }
            try
            {
                if (a_oCheck.NoOfNonVisibleSubNodes > 0)
                {
                    for (int i = 0; i < a_oCheck.m_oNonVisibleSubNodes.Count; i++)
                    {
                        try
                        {
                            CTreeNode oTemp = (CTreeNode)a_oCheck.m_oNonVisibleSubNodes[i];
                            if (oTemp.GetNodeName() != CMagicPanelNodeNames.LogicalGrouping)
                            {
                                FillUpAllOfSiType(oTemp, a_oSpecificNodes);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

		/// <summary>
		/// getting all the related nodes that should be present in the section dialog
		/// </summary>
		/// <param name="a_oAllNodes"></param>
		/// <param name="a_oLogicalGroup"></param>
		private void GetAllRelatedNodes(ArrayList a_oAllNodes,CTreeNode a_oLogicalGroup)
		{
			//Fill up Normal nodes.
			int i = 0;
			ArrayList oSpecificNodes;
			CTreeNode oPanelNode = m_oMPHelper.SetSelectedTreeNode(a_oLogicalGroup,
				CMagicPanelNodeNames.Panel,true);
			if ((m_oInputSiTypeDispMap.Count > 0) || (m_oOutputSiTypeDispMap.Count > 0))
			{
				FillUpAllOfSiType(oPanelNode, a_oAllNodes);
			}
			foreach(object oKey in m_oNodeDispMap.Keys)
			{
				string sNodeName = null;
				oSpecificNodes = new ArrayList();
				if (oKey.ToString() == "ALL")
				{
					continue;// do nothing
				}
				else
				{
					sNodeName = oKey.ToString().Split('/')[1];
					m_oMPHelper.GetAllOfSpecificName(oSpecificNodes,a_oLogicalGroup,
						sNodeName,true);
					i = 0;
					// A while loop is used because an entry can be removed inside the loop. After
					// a removal i is not increased, so the element that moved into slot i is
					// checked next.
					while (i < oSpecificNodes.Count)
					{
						CTreeNode oNode = (CTreeNode)oSpecificNodes[i];
						if (oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.ConnectedToRS232) && 
							(oNode.IsEqualTo(m_oEnv.GetResource(20065),
							FixedPhysicalAddresses.EmptyPortAddress,true)))
						{// To remove ConnectedToRS232 empty module during Area Dialog display.
							oSpecificNodes.Remove(oNode);
							continue;
						}
						ArrayList  oConnectedNodes = new ArrayList();
						if(oNode.GetNodeName() == CMagicPanelNodeNames.Zone ||
							oNode.GetNodeName() == CMagicPanelNodeNames.NacGroupModule ||
                            oNode.GetNodeName() == CMagicPanelNodeNames.NACGroupLsn ||
							oNode.GetNodeName() == CMagicPanelNodeNames.StatusGroup)
						{
							m_oMPHelper.GetConnectedNodes(oNode,oConnectedNodes,m_oEnv);
						}
						// The logical node is added before its connected nodes, and both become
						// candidates. IsUnAssigned hides whichever one conflicts with an
						// assignment.
						a_oAllNodes.Add(oNode);
						if( oConnectedNodes.Count > 0 )
						{
							// Add throws if the same hash key is already present. The map is never
							// cleared here, so this method must run only once per dialog.
							m_oNodeConNodeMap.Add(oNode.GetHashCode(),
								oConnectedNodes);
						}
						foreach ( object o in oConnectedNodes )
						{
							a_oAllNodes.Add((CTreeNode)o);
						}
						i++;
					}
				}
			}
		}

		/// <summary>
		/// Intialising all the controls on the dialog
		/// </summary>
		private void InintControls()
		{
			m_oCmb_Device = (ComboBox)m_oControlList["m_ocmb_Device"];
			m_oCmb_SetType = (ComboBox)m_oControlList["m_ocmb_rr20010"];
			m_oCmb_Device.Sorted = true;
			m_oCmb_SetType.Sorted = true;
			m_oLst_unAssigned = (ListBox)m_oControlList["m_olst_NotAssigned"];
			m_oLst_Assigned = (ListBox)m_oControlList["m_olst_Assigned"];
			m_obtn_Add = (Button)m_oControlList["m_obtn_Add"];
			m_obtn_Remove = (Button)m_oControlList["m_obtn_Remove"];


			//clear all the controls
			m_oCmb_Device.Items.Clear(); 
			m_oCmb_SetType.Items.Clear();

			// add event handlers
			m_oCmb_SetType.SelectionChangeCommitted +=
				new EventHandler(m_oCmb_SetType_SelectionChangeCommitted);
			m_oCmb_Device.SelectionChangeCommitted +=
				new EventHandler(m_ocmb_Device_SelectionChangeCommitted);
			if( m_obtn_Add != null )
			{
				m_obtn_Add.Click += new EventHandler(m_obtn_Add_Click);
			}
			if( m_obtn_Remove != null )
			{
				m_obtn_Remove.Click += new EventHandler(m_obtn_Remove_Click);
			}
			if( m_oLst_unAssigned != null )
			{
				m_oLst_unAssigned.DoubleClick += 
					new EventHandler(m_oLst_unAssigned_DoubleClick);
				// The assigned list shares the same KeyPress and KeyUp handlers, so
				// m_bKeyPressHandled suppresses the character that follows a handled KeyDown in
				// either list.
				m_oLst_unAssigned.KeyPress+=new KeyPressEventHandler(m_oLst_unAssigned_KeyPress);
				m_oLst_unAssigned.KeyDown+=new KeyEventHandler(m_oLst_unAssigned_KeyDown);
				m_oLst_unAssigned.KeyUp+=new KeyEventHandler(m_oLst_unAssigned_KeyUp);

			}
			if( m_oLst_Assigned != null )
			{
				m_oLst_Assigned.DoubleClick += 
					new EventHandler(m_oLst_Assigned_DoubleClick);

				m_oLst_Assigned.KeyDown += new KeyEventHandler(m_oLst_Assigned_KeyDown);
				m_oLst_Assigned.KeyPress+=new KeyPressEventHandler(m_oLst_unAssigned_KeyPress);
				m_oLst_Assigned.KeyUp+=new KeyEventHandler(m_oLst_unAssigned_KeyUp);

			}
		}
		/// <summary>
		/// Populating the Device Combo Box based on the Selection from the SetType combo
		/// </summary>
		private void PopulateDeviceCombo()
		{
			if( m_oCmb_Device != null )
			{
				string sValue = "";
				m_oCmb_Device.Items.Clear();
				m_oCmb_Device.Sorted = true;
				if (m_oCmb_SetType.SelectedItem != null)
				{
					sValue = m_oMPHelper.GetSaveValue(m_sSiTypeProperty, 
					m_oTreeNode,m_oCmb_SetType.SelectedItem.ToString());
				}
				
				if ( sValue == CAllSiTypes.MP_SI_SET)
				{
					foreach ( object o in  m_oNodeDispMap.Values )
					{
                        // For the set type the option from resource 87350 is left out. Input and
                        // output items that already have the same text are not added twice.
                        if (o.ToString() != m_oEnv.GetResource(87350))
                        {
                            m_oCmb_Device.Items.Add(o.ToString());
                        }
                    }										 										
					foreach ( object o in m_oInputSiTypeDispMap.Values )
					{
						string sItem = o.ToString();
						if (!m_oCmb_Device.Items.Contains(sItem) )
						{
							m_oCmb_Device.Items.Add(sItem);
						}						
					}
					foreach ( object o in m_oOutputSiTypeDispMap.Values )
					{
						string sItem = o.ToString();
						if (!m_oCmb_Device.Items.Contains(sItem) )
						{
							m_oCmb_Device.Items.Add(sItem);
						}						
					}
					// This branch and the one above set index 0 and return, so "ALL" is never
					// added for them. An empty combo makes SelectedIndex = 0 throw.
					m_oCmb_Device.SelectedIndex = 0;
					return;												
				}
				else if ( sValue == CAllSiTypes.MP_SI_BYPASS_GROUP ||
					sValue == CAllSiTypes.MP_SI_BLOCK_GROUP)
				{
					if ( sValue == CAllSiTypes.MP_SI_BYPASS_GROUP )
					{
						foreach ( object o in  m_oByPassPossible.Values )
						{
							string sItem = o.ToString();
							if (!m_oCmb_Device.Items.Contains(sItem) )
							{
								m_oCmb_Device.Items.Add(sItem);
							}
						}						
					}
					else
					{
						foreach ( object o in  m_oBlockPossible.Values )
						{
							string sItem = o.ToString();
							if (!m_oCmb_Device.Items.Contains(sItem) )
							{
								m_oCmb_Device.Items.Add(sItem);
							}
						}
					}
				}
				else if( sValue == CAllSiTypes.MP_SI_WT_GROUP  )
				{
					//fill up everything except Status Group
					foreach ( object o in m_oNodeDispMap.Values )
					{
						// For this set type the option from resource 87800 is excluded from every
						// map.
						if ( o.ToString() != m_oEnv.GetResource(87800) )
						{
							m_oCmb_Device.Items.Add(o.ToString());
						}						
					}
					foreach ( object o in m_oInputSiTypeDispMap.Values )
					{
						string sItem = o.ToString();
						if ( sItem != m_oEnv.GetResource(87800) )
						{
							if (!m_oCmb_Device.Items.Contains(sItem) )
							{
								m_oCmb_Device.Items.Add(sItem);
							}						
						}
					}
					foreach ( object o in m_oOutputSiTypeDispMap.Values )
					{
						string sItem = o.ToString();
						if ( sItem != m_oEnv.GetResource(87800) )
						{
							if (!m_oCmb_Device.Items.Contains(sItem) )
							{
								m_oCmb_Device.Items.Add(sItem);
							}						
						}
					}
					m_oCmb_Device.SelectedIndex = 0;
					return;
				}
				else if( sValue == CAllSiTypes.MP_SI_OUTPUT_GROUP)
				{
					foreach ( object o in m_oNodeDispMap.Keys )
					{
						if ( o.ToString().StartsWith("OP/") )
						{
							m_oCmb_Device.Items.Add(
								m_oNodeDispMap[o].ToString());
						}
					}
					foreach ( object o in m_oOutputSiTypeDispMap.Values )
					{
						string sItem = o.ToString();
						if ( !m_oCmb_Device.Items.Contains(sItem) )
						{
							m_oCmb_Device.Items.Add(sItem);
						}
					}
				}
				else if( sValue ==  CAllSiTypes.MP_SI_INPUT_GROUP)
				{
					foreach ( object o in m_oNodeDispMap.Keys )
					{
						if ( o.ToString().StartsWith("IP/") )
						{
							m_oCmb_Device.Items.Add(
								m_oNodeDispMap[o].ToString());
						}
					}
					foreach ( object o in m_oInputSiTypeDispMap.Values )
					{
						string sItem = o.ToString();
						if ( !m_oCmb_Device.Items.Contains(sItem) )
						{
							m_oCmb_Device.Items.Add(sItem);
						}
					}										
				}
				// "ALL" is offered only when more than one device choice exists, so a single
				// choice is never hidden behind it.
				if( m_oCmb_Device.Items.Count > 1)
				{
					m_oCmb_Device.Items.Add(
						m_oNodeDispMap["ALL"]);
				}
				m_oCmb_Device.Sorted = true;
				m_oCmb_Device.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Event handler for hanlding the operation that are required
		/// on change of Setype Combo
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_oCmb_SetType_SelectionChangeCommitted(
			object sender, System.EventArgs e)
		{
			// The selection is written to the node right away, so HasBypass, HasBlocked and the
			// list rebuild below see the new set type.
			m_oTreeNode.SetPropertyValue(m_sSiTypeProperty,
				m_oCmb_SetType.SelectedItem.ToString());
			PopulateDeviceCombo();
			PopulateUnAssignedList(false);
			SortListbox(m_oLst_unAssigned,m_oFltrdUnassignedNodes,m_oComparator );
		}

		/// <summary>
		/// @see CNodeDialog#DisposeDialogEvents
		/// Disposing all the events on the dialog.
		/// </summary>
		/// <returns></returns>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();
			m_oCmb_SetType.SelectionChangeCommitted -=
				new EventHandler(m_oCmb_SetType_SelectionChangeCommitted);
			m_oCmb_Device.SelectionChangeCommitted -=
				new EventHandler(m_ocmb_Device_SelectionChangeCommitted);
			if( m_obtn_Add != null )
			{
				m_obtn_Add.Click -= new EventHandler(m_obtn_Add_Click);
			}
			if( m_obtn_Remove != null )
			{
				m_obtn_Remove.Click -= new EventHandler(m_obtn_Remove_Click);
			}
			if( m_oLst_unAssigned != null )
			{
				m_oLst_unAssigned.DoubleClick -= 
					new EventHandler(m_oLst_unAssigned_DoubleClick);
				m_oLst_unAssigned.KeyPress-=new KeyPressEventHandler(m_oLst_unAssigned_KeyPress);
				m_oLst_unAssigned.KeyDown-=new KeyEventHandler(m_oLst_unAssigned_KeyDown);
				m_oLst_unAssigned.KeyUp-=new KeyEventHandler(m_oLst_unAssigned_KeyUp);
			}
			if( m_oLst_Assigned != null )
			{
				m_oLst_Assigned.DoubleClick -= 
					new EventHandler(m_oLst_Assigned_DoubleClick);
				m_oLst_Assigned.KeyDown -= new KeyEventHandler(m_oLst_Assigned_KeyDown);
				m_oLst_Assigned.KeyPress-=new KeyPressEventHandler(m_oLst_unAssigned_KeyPress);
				m_oLst_Assigned.KeyUp-=new KeyEventHandler(m_oLst_unAssigned_KeyUp);
			}
			m_oAssignedList = null;
			m_oUnAssignedList = null;
			m_oDisplayMessages = null;
		}

		/// <summary>
		/// funciton to populate unassigned List
		/// </summary>
		/// <param name="bSorted"></param>
		private void PopulateUnAssignedList(bool bSorted)
		{
			m_oLst_unAssigned.Items.Clear();
			m_oFltrdUnassignedNodes.Clear();
			string sValue = null;
			bool bIO = false;
			try
			{
				// The selected device text is looked up in the node map, then the input map, then
				// the output map. IndexOfValue returns -1 when the text is absent and GetKey(-1)
				// throws, so each catch falls through to the next map. If none of them match, the
				// method returns with both unassigned lists already cleared.
				sValue = (string)m_oNodeDispMap.GetKey(
					m_oNodeDispMap.IndexOfValue(
					m_oCmb_Device.SelectedItem));
			}
			catch(Exception oEx)
			{
				oEx.ToString();
				try
				{
					sValue = (string)m_oInputSiTypeDispMap.GetKey(
						m_oInputSiTypeDispMap.IndexOfValue(
						m_oCmb_Device.SelectedItem));
					// bIO marks a value that is a SiType key from the input or output map rather
					// than an "IP/" or "OP/" node key, so the filter below matches on SiType alone
					// and sets sNodeName to null.
					bIO = true;
				}
				catch(Exception oException)
				{
					oException.ToString();
					try
					{
						sValue = (string)m_oOutputSiTypeDispMap.GetKey(
							m_oOutputSiTypeDispMap.IndexOfValue(
							m_oCmb_Device.SelectedItem));
						bIO = true;
					}
					catch(Exception oExc)
					{
						oExc.ToString();
						return;
					}
				}
			}
			CLogicalDeviceSiTypes oLogicalTypes = new CLogicalDeviceSiTypes();
			if( sValue == "ALL" )
			{
				foreach ( object o in m_oUnAssignedList )
				{
					string sType = m_oMPHelper.GetSaveValue(
						m_sSiTypeProperty,m_oTreeNode,
						m_oCmb_SetType.SelectedItem.ToString());
					int iSetTypeNode = GetNodeTypePossible(sType);
					CTreeNode oCheck = (CTreeNode)o;
					string sPotNodeSiType = null; 
					if( !m_oMPHelper.IsLogicalNode(oCheck)  )
					{
						sPotNodeSiType = m_oMPHelper.GetSaveValue(
							m_sSiTypeProperty,oCheck);
					}
					else
					{
						sPotNodeSiType = oLogicalTypes.GetSiType(
							oCheck.GetNodeName() );
					}
					// A node is listed only if it passes both the bypass and block checks. Each
					// check returns true unless the selected set type is its own group, so for
					// other set types every node passes.
					if( HasBypass(oCheck) && HasBlocked(oCheck))
					{
						if( sType == CAllSiTypes.MP_SI_WT_GROUP  && 
							sPotNodeSiType == CAllSiTypes.MP_SI_STATUS )
						{
							//status cannot be part of a either block group
							//or Bypass Group.
							continue;
						}
						int iNodeIO = m_oMPHelper.GetNodeIOType(sPotNodeSiType);
						// With "ALL", a node is shown when the set type accepts both IO kinds or
						// when its IO kind matches the set type. For example, an input group shows
						// only input nodes.
						if(iSetTypeNode == CLogicalDeviceSiTypes.IO ||
							iSetTypeNode == iNodeIO )
						{
							if( bSorted )
							{
								InsertObjectToListBox(m_oLst_unAssigned,m_oFltrdUnassignedNodes,m_oComparator,o );
							}
							else
							{
								m_oFltrdUnassignedNodes.Add((CTreeNode)o);
								m_oLst_unAssigned.Items.Add(GetDisplayName((CTreeNode)o));
							}
						}
					}										
				}
			}
			else
			{
				string sNodeName = null;
				string sSiType = null;
				string sCheckSiType = "";
				if( bIO )
				{
					sSiType = sValue;
					sNodeName = null;
				}
				else
				{
					// Node map keys have the form "OP/name" or "IP/name". For example, "IP/" +
					// Zone yields the node name Zone, and its SiType comes from
					// CLogicalDeviceSiTypes.
					sNodeName = sValue.Split('/')[1];
					sSiType = oLogicalTypes.GetSiType(sNodeName);
				}
				foreach ( object o in m_oUnAssignedList )
				{
					sCheckSiType = m_oMPHelper.GetSaveValue(
						m_sSiTypeProperty,(CTreeNode)o);
					if( sCheckSiType == sSiType || 
						((CTreeNode)o).GetNodeName() == sNodeName )
					{
						if( HasBypass((CTreeNode)o) && HasBlocked((CTreeNode)o) )
						{
							if( bSorted )
							{
								InsertObjectToListBox(m_oLst_unAssigned, m_oFltrdUnassignedNodes, m_oComparator, o);
							}
							else
							{
								m_oFltrdUnassignedNodes.Add((CTreeNode)o);
								m_oLst_unAssigned.Items.Add(GetDisplayName((CTreeNode)o));
							}
						}
					}					
				}
			}
		}

		/// <summary>
		/// Event handler for hanlding the operation that are required
		/// on Device Combo selection change
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_ocmb_Device_SelectionChangeCommitted(
			object sender, System.EventArgs e)
		{
			PopulateUnAssignedList(false);	
			SortListbox(m_oLst_unAssigned,m_oFltrdUnassignedNodes,m_oComparator );
		}

		/// <summary>
		/// Event handler to handle Add button clicck - which would
		/// interact with the lists to acheive the required functionality
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void m_obtn_Add_Click(object sender, System.EventArgs e)
		{
			// The assigned list is capped at 255 entries. The check uses ==, so only the 256th add
			// is refused. Removing an entry lets adds go through again.
			if (m_oLst_Assigned.Items.Count == 255)
			{
				CMessageBox.Show(m_oEnv.GetResource(10401),m_oEnv.m_sGeneralCaption,
					MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			m_oEnv.m_bConfigFileChanged = true;
			if( m_oLst_unAssigned.SelectedItem != null )
			{
				int iPreIndex = m_oLst_unAssigned.SelectedIndex;
				// m_oFltrdUnassignedNodes is kept index-aligned with m_oLst_unAssigned. The
				// selected list index therefore identifies the node, and every add or remove must
				// update both collections together.
				CTreeNode oSelected = 
					(CTreeNode)m_oFltrdUnassignedNodes[
					m_oLst_unAssigned.SelectedIndex];
				
				InsertObjectToListBox(m_oLst_Assigned,
					m_oAssignedList,m_oComparator,
					(CTreeNode)m_oFltrdUnassignedNodes[
					m_oLst_unAssigned.SelectedIndex]);
				// The node is removed by reference from the full unassigned list and by index from
				// the filtered list. The list box row is removed last because SelectedIndex is
				// read above and would change once the row is gone.
				m_oUnAssignedList.Remove((CTreeNode)m_oFltrdUnassignedNodes[
					m_oLst_unAssigned.SelectedIndex]);
				m_oFltrdUnassignedNodes.RemoveAt(
					m_oLst_unAssigned.SelectedIndex);
				m_oLst_unAssigned.Items.Remove(m_oLst_unAssigned.SelectedItem);

				// NodeMoveConditions runs before FilterSetType. Connected nodes of a logical node
				// are pulled out of the unassigned lists first, then the set type choices are
				// narrowed for the moved node.
				NodeMoveConditions(oSelected,true);
				FilterSetType(oSelected,true);
				
				if( iPreIndex < m_oLst_unAssigned.Items.Count )
				{
					m_oLst_unAssigned.SelectedIndex = iPreIndex;
				}
				else
				{
					if( m_oLst_unAssigned.Items.Count > 0 )
					{
						m_oLst_unAssigned.SelectedIndex = 
							m_oLst_unAssigned.Items.Count - 1;
					}
				}
				// InsertObjectToListBox re-sorts the assigned list. The last row is therefore not
				// always the node just added.
				m_oLst_Assigned.SelectedIndex = m_oLst_Assigned.Items.Count - 1;
			}
		}
		/// <summary>
		/// Event handler to handle REmove button clicck - which would
		/// interact with the lists to acheive the required functionality
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void m_obtn_Remove_Click(object sender, System.EventArgs e)
		{
			m_oEnv.m_bConfigFileChanged = true;
			if( m_oLst_Assigned.SelectedItem != null )
			{
				CTreeNode oSelected = (CTreeNode)m_oAssignedList[m_oLst_Assigned.SelectedIndex];
				int iPreSelect = m_oLst_Assigned.SelectedIndex;
				
				InsertObjectToListBox(m_oLst_unAssigned,
					m_oFltrdUnassignedNodes,m_oComparator,
					m_oAssignedList[m_oLst_Assigned.SelectedIndex]);
				// The node is taken by index from m_oAssignedList before RemoveAt below, because
				// after the removal the same index points to a different node or is out of range.
				m_oUnAssignedList.Add((CTreeNode)m_oAssignedList[m_oLst_Assigned.SelectedIndex]);

				m_oAssignedList.RemoveAt(m_oLst_Assigned.SelectedIndex);
				m_oLst_Assigned.Items.Remove(m_oLst_Assigned.SelectedItem);
				NodeMoveConditions(oSelected,false);
				FilterSetType(oSelected,false);
				if( iPreSelect < m_oLst_Assigned.Items.Count )
				{
					m_oLst_Assigned.SelectedIndex = iPreSelect;
				}
				else
				{
					if( m_oLst_Assigned.Items.Count > 0 )
					{
						m_oLst_Assigned.SelectedIndex = 
							m_oLst_Assigned.Items.Count - 1;
					}
				}
			}
		}

		/// <summary>
		/// Event handler for Double click over the unassigned node list
		/// This event triggers Add method
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void m_oLst_unAssigned_DoubleClick(
			object sender, EventArgs e)
		{
			m_obtn_Add_Click(null,null);
		}
		/// <summary>
		/// Event handler for Double click over the Assigned node list
		/// this event triggers the REmove method
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected virtual void m_oLst_Assigned_DoubleClick(
			object sender, EventArgs e)
		{
			m_obtn_Remove_Click(null,null);
		}
		/// <summary>
		/// gets the display name fro the node.
		/// </summary>
		/// <param name="a_oNode"></param>
		/// <returns></returns>
		private string GetDisplayName(CTreeNode a_oNode)
		{
			string sAddress = a_oNode.GetPropertyValue(
				m_sSiNumberProperty);
			string sLnAddr = a_oNode.GetPropertyValue(
				m_oEnv.GetResource(20012));
            if (a_oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
            {
                sAddress = a_oNode.GetPropertyValue(m_oEnv.GetResource(20008));
            }
			if (sAddress == null || (sAddress == General.PropertyNotFound &&
				sLnAddr != null && sLnAddr != General.PropertyNotFound))
			{
				// When the node has no number but has an address from resource 20012, the parent's
				// number is used instead. The text then reads "number/address - name", for example
				// "3/12 - name".
				sAddress = a_oNode.m_oParent.GetPropertyValue(
					m_sSiNumberProperty);
			}
			string sDisplayname = a_oNode.m_oDefaultNode.m_sDefaultDisplayName;
			if (sAddress != null && sAddress != General.PropertyNotFound)
			{
				if( sLnAddr != null && sLnAddr != General.PropertyNotFound)
				{
					sDisplayname = sAddress + "/" + 
						sLnAddr + " - " + sDisplayname;
				}
				else
				{
					sDisplayname = sAddress + " - " + sDisplayname;
				}
			}			
			return sDisplayname;
		}

		/// <summary>
		/// fucntion to check additional conditions that should be fullfiled when a node
		/// is moved from one listbox to other.
		/// </summary>
		/// <param name="oNodeMoved"></param>
		/// <param name="bUnassignedToAssigned"></param>
		private void NodeMoveConditions(CTreeNode oNodeMoved,bool bUnassignedToAssigned)
		{
			m_bShowWaitMessage = true;
			if( m_oMPHelper.IsLogicalNode(oNodeMoved))
			{
				if( bUnassignedToAssigned )
				{
					//if assigning to list
					ArrayList oConnectedNodes = (ArrayList)m_oNodeConNodeMap[
						oNodeMoved.GetHashCode() ];
					if( oConnectedNodes != null )
					{
						// remove all the connected associated elements
						//from unassigned list.
						foreach ( object o in oConnectedNodes )
						{
							// The index is read before the removals, so the list box row and the
							// filtered list entry stay aligned. A connected node not present in
							// the filtered list gives -1 and has no row to remove.
							int iIndex = m_oFltrdUnassignedNodes.IndexOf(
								(CTreeNode)o);
							m_oUnAssignedList.Remove((CTreeNode)o);
							if( iIndex >= 0 )
							{
								m_oLst_unAssigned.Items.RemoveAt(iIndex);
							}
							m_oFltrdUnassignedNodes.Remove((CTreeNode)o);
						}
					}
							
				}
				else
				{
					//if removing from list
					// print all the items con nodes as possible unassigned node.
					ArrayList oConnectedNodes = (ArrayList)m_oNodeConNodeMap[
						oNodeMoved.GetHashCode() ];
					if( oConnectedNodes != null )
					{
						m_oLst_unAssigned.BeginUpdate();
						base.DisplayMessages.DisplaySpecialMessage(0,this);
						foreach ( object o in oConnectedNodes )
						{
							m_oUnAssignedList.Add((CTreeNode)o);
							m_oFltrdUnassignedNodes.Add((CTreeNode)o);
						}	
						// The filtered list is sorted once after all connected nodes are appended.
						// InsertObjectToListBox is then called with a null object, which only
						// rebuilds the list box rows from the sorted list.
						m_oFltrdUnassignedNodes.Sort(m_oComparator);
						InsertObjectToListBox(m_oLst_unAssigned,
							m_oFltrdUnassignedNodes,null,
							null);
						base.DisplayMessages.EndSpecialMessage();
						m_oLst_unAssigned.EndUpdate();
					}
				}
			}
			else
			{
				CTreeNode oLogicalNode = null;
				oLogicalNode = m_oMPHelper.GetMgmtNode(oNodeMoved,m_oEnv);
				if( oLogicalNode != null )
				{
					ArrayList oConnectedNodes = null;
					oConnectedNodes = (ArrayList)m_oNodeConNodeMap[
						oLogicalNode.GetHashCode() ];
					if( oConnectedNodes != null )
					{
						// If a connected node is assigned while its logical node is still listed
						// as unassigned, the logical node is taken out of the unassigned lists, so
						// the two cannot both be chosen.
						if( bUnassignedToAssigned && 
							m_oFltrdUnassignedNodes.Contains(
							oLogicalNode) )
						{
							int iIndex = m_oFltrdUnassignedNodes.IndexOf(
								oLogicalNode);
							m_oUnAssignedList.Remove(oLogicalNode);
							m_oLst_unAssigned.Items.RemoveAt(iIndex);
							m_oFltrdUnassignedNodes.Remove(
								oLogicalNode);
						}
						else
						{
							// On removal, the logical node returns to the unassigned list only
							// when none of its connected nodes are still assigned.
							bool bFound = false;
							foreach ( object o in oConnectedNodes )
							{
								if( m_oAssignedList.Contains(
									(CTreeNode)o) )
								{
									bFound = true;
									break;
								}
							}
							if( !bFound )
							{
								m_oUnAssignedList.Add(oLogicalNode);
								m_oLst_unAssigned.BeginUpdate();
								InsertObjectToListBox(m_oLst_unAssigned,
									m_oFltrdUnassignedNodes,
									m_oComparator,oLogicalNode);
								m_oLst_unAssigned.EndUpdate();
							}
						}
					}
				}
			}
			m_bShowWaitMessage = false;
		}


		/// <summary>
		/// this method filters the set type based on the inclusion or
		/// exclusion of a node to the sector.
		/// </summary>
		/// <param name="oNodeMoved"></param>
		/// <param name="bUnassignedToAssigned"></param>
		private void FilterSetType(CTreeNode oNodeMoved, bool bUnassignedToAssigned)
		{
			string sSiType = null;
			CLogicalDeviceSiTypes oLogicalTypes = new CLogicalDeviceSiTypes();
			if( !m_oMPHelper.IsLogicalNode(oNodeMoved) )
			{
				sSiType = m_oMPHelper.GetSaveValue(
					m_sSiTypeProperty,oNodeMoved);
			}
			else
			{
				sSiType = oLogicalTypes.GetSiType(
					oNodeMoved.GetNodeName() );
			}
			if( sSiType != null )
			{
				// Resource 91097 is split on ';' and its second part is a comma list of set type
				// display names. A string without a ';' makes the index 1 throw.
				string sString = m_oEnv.GetResource(91097);
				// Each listed set type is converted back to its saved SiType. An empty result
				// means the name could not be converted, and that entry is skipped.
				string sSetPossibleSiType = sString.Split(';')[1];
				string [] sPossibles = sSetPossibleSiType.Split(',');
				int iCurrentNode = m_oMPHelper.GetNodeIOType(
					sSiType);
				string sCheckSiType = "";
				int iCmbBoxNodeIOType;
				for (int i = 0; i < sPossibles.Length; i++ )
				{
					sCheckSiType = m_oMPHelper.GetSaveValue
						(m_sSiTypeProperty,m_oTreeNode,sPossibles[i]);
					if( sCheckSiType != "" )
					{
						iCmbBoxNodeIOType = GetNodeTypePossible(sCheckSiType);
						if( iCmbBoxNodeIOType == CLogicalDeviceSiTypes.IO )
						{
							// set types common to inputs and outputs depend
							// only on the block/bypass possibility
							UpdateSetTypeCombo(oNodeMoved,bUnassignedToAssigned);
						}
						else
						{
							if( bUnassignedToAssigned )
							{
								// An input-only or output-only set type is dropped from the combo
								// once an assigned node of the other IO kind is present.
								if( (iCmbBoxNodeIOType != iCurrentNode) && 
									(m_oCmb_SetType.Items.Contains(sPossibles[i])) )
								{
									m_oCmb_SetType.Items.Remove(sPossibles[i]);
								}
							}
							else
							{
								if( iCmbBoxNodeIOType != iCurrentNode )
								{
									bool bAdd = true;
									// On removal, a set type is offered again only if no remaining
									// assigned node has the same IO kind as the removed node.
									foreach (  object o in 
										m_oAssignedList )
									{
										sCheckSiType = "";
										if( !m_oMPHelper.IsLogicalNode(
											(CTreeNode)o ))
										{
											sCheckSiType = m_oMPHelper.GetSaveValue
												(m_sSiTypeProperty,(CTreeNode)o);
										}
										else
										{
											sCheckSiType = oLogicalTypes.GetSiType(
												((CTreeNode)o).GetNodeName() );
										}
										int iCheck =  m_oMPHelper.GetNodeIOType(sCheckSiType);
										if( iCurrentNode == iCheck )
										{
											bAdd = false;
											break;
										}
									}
									if( bAdd && !m_oCmb_SetType.Items.Contains(sPossibles[i]))
									{
										m_oCmb_SetType.Items.Add(sPossibles[i]);
									}
								}
							}
						}
					}
				}
			}			
		}

		/// <summary>
		/// funciton getting the Input OUtput type possiblity based on the Set type
		/// </summary>
		/// <param name="sSetType"></param>
		/// <returns></returns>
		private int GetNodeTypePossible(string sSetType)
		{
			if( sSetType == CAllSiTypes.MP_SI_SET ||
				sSetType == CAllSiTypes.MP_SI_WT_GROUP ||
				sSetType == CAllSiTypes.MP_SI_BYPASS_GROUP ||
				sSetType == CAllSiTypes.MP_SI_BLOCK_GROUP )
			{
				return CLogicalDeviceSiTypes.IO;
			}
			else if ( sSetType == CAllSiTypes.MP_SI_INPUT_GROUP )
			{
				return CLogicalDeviceSiTypes.INPUT;
			}
			else if ( sSetType == CAllSiTypes.MP_SI_OUTPUT_GROUP )
			{
				return CLogicalDeviceSiTypes.OUTPUT;
			}
			else
			{
				return CLogicalDeviceSiTypes.IO;	
			}
		}

		/// <summary>
		/// Event handler for the resizeing the dialog box.
		/// This would help is changing the size of all the listboxes
		/// GroupBoxes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CAreaDialog_Resize(object sender, System.EventArgs e)
		{
			int iNewX, iNewY;
			// The buttons sit near the horizontal middle. For a 600x400 form, Add is at (280,200)
			// and Remove at (280,288).
			iNewX = (this.Size.Width/2) - 20;
			iNewY = this.Size.Height/2;

			m_obtn_Add.Location = new Point(iNewX,iNewY);
			m_obtn_Remove.Location = new Point(iNewX,iNewY+88);

			int iNewWidth = m_obtn_Add.Location.X - 20;
			// The height is derived from the group's X position, not its Y position, and both
			// groups get the same height.
			int iNewHeight = this.Size.Height - m_ogrp_NotAssigned.Location.X - 180;
		 	m_ogrp_NotAssigned.Size = new Size(iNewWidth, iNewHeight);

			iNewX = m_obtn_Add.Location.X + 64 + 10;
			m_ogrp_Assigned.Location = new Point
				(iNewX,m_ogrp_Assigned.Location.Y);
			iNewWidth = this.Size.Width - m_ogrp_Assigned.Location.X - 10;
			m_ogrp_Assigned.Size = new Size(iNewWidth, iNewHeight);
				
			int iListNewheight = m_ogrp_NotAssigned.Location.Y - m_oLst_unAssigned.Location.Y;
			int itemp = m_ogrp_NotAssigned.Size.Height - 25 - iListNewheight;
			m_oLst_unAssigned.Size = new Size(m_ogrp_NotAssigned.Size.Width - 15,itemp);
			m_oLst_Assigned.Size = new Size(
				m_ogrp_Assigned.Size.Width-15, (m_ogrp_Assigned.Size.Height -  25));

			// Help, Cancel and OK are laid out right to left with 20 pixel gaps. Security keeps
			// its X position and only follows the row.
			iNewX = this.Size.Width - 86;
			iNewY = this.Size.Height - 56;
			m_obtn_Help.Location = new Point(iNewX,iNewY);
			iNewX = iNewX - 20 - m_obtn_Cancel.Size.Width;
			m_obtn_Cancel.Location = new Point(iNewX,iNewY);
			iNewX = iNewX - 20 - m_obtn_OK.Size.Width;
			m_obtn_OK.Location = new Point(iNewX,iNewY);
			m_obtn_Security.Location = new Point(
				m_obtn_Security.Location.X,iNewY);
			this.Refresh();
		}

		/// <summary>
		/// member for sorting the list box
		/// </summary>
		/// <param name="oListbox"></param>
		/// <param name="oObjListForCntrl"></param>
		/// <param name="oComparer"></param>
		private void SortListbox(ListBox oListbox, 
			ArrayList oObjListForCntrl,IComparer oComparer)
		{
			try
			{
				oListbox.Items.Clear();

				if( oComparer != null )
				{
					oObjListForCntrl.Sort(oComparer);
				}
				else
				{
					oObjListForCntrl.Sort();
				}
			}
			catch
			{
			}
			// finally after the array list has been sorted add members
			// in a sorted order.
			string sTemp = "";
			foreach ( object o in oObjListForCntrl )
			{
				if( o is CTreeNode )
				{
					sTemp = GetDisplayName((CTreeNode)o);
				}
				else
				{
					sTemp = o.ToString();
				}
				oListbox.Items.Add(sTemp);
			}
		}

		/// <summary>
		/// to insert an object into the list box while a tree node is involved
		/// </summary>
		/// <param name="oListBox"></param>
		/// <param name="oObjListForCntrl"></param>
		/// <param name="oComparer"></param>
		/// <param name="oToInsert"></param>
		private void InsertObjectToListBox(ListBox oListBox,
			ArrayList oObjListForCntrl,IComparer oComparer, object oToInsert)
		{
			if( oToInsert != null)
			{
					// The object is appended and the whole list is sorted again, then every row is
					// rebuilt. Row i therefore always shows element i. Sort failures are ignored
					// and the order is kept as it stands.
					oObjListForCntrl.Add(oToInsert);
				try
				{
					//sort the array
					if( oComparer != null )
					{
						oObjListForCntrl.Sort(oComparer);
					}
					else
					{
						oObjListForCntrl.Sort();
					}					
				}
				catch
				{
				}
			}
			try
			{
				//reset the items
				oListBox.Items.Clear();
				string sTemp = "";
				// finally after the array list has been sorted add members
				// in a sorted order.
				foreach ( object o in oObjListForCntrl )
				{
					if( o is CTreeNode )
					{
						sTemp = GetDisplayName((CTreeNode)o);
					}
					else
					{
						sTemp = o.ToString();
					}
					oListBox.Items.Add(sTemp);
				}
			}
			catch(Exception oEx)
			{
				oEx.ToString();
				// Ends any wait message still showing, in case the error happened between
				// DisplaySpecialMessage and EndSpecialMessage.
				base.DisplayMessages.EndSpecialMessage();
				return;
			}
		}

		/// <summary>
		/// member to check if the logical node has a possiblity for
		/// having the property bypass.
		/// </summary>
		/// <param name="oNode"></param>
		/// <returns></returns>
		private bool HasBypass(CTreeNode oNode)
		{
			bool bMergeNode = false;
			string usBypassProp = m_oEnv.GetResource(20012);
			string sResult = "";
			string usBlockProp = m_oEnv.GetResource(62554);
			string sType = "";
			if( oNode == null )
			{
				return false;
			}
			CTreeNode oLogicalNode = m_oMPHelper.SetSelectedTreeNode(
				oNode,CMagicPanelNodeNames.LogicalGrouping,true);
			if( oLogicalNode == null )
			{
				bMergeNode = false;
			}
			else
			{
				bMergeNode = true;
			}
			if (m_oCmb_SetType.SelectedItem != null)
			{
				sResult = m_oEnumList.GetSiType(m_oCmb_SetType.SelectedItem.ToString());
			}
			else
			{
				sResult = m_oMPHelper.GetSaveValue(m_sSiTypeProperty,m_oTreeNode);
			}
				
			// The restriction applies only to bypass groups, and every other set type returns
			// true. A node outside a logical grouping passes when its SiType is accepted. A
			// grouped node without the 20012 property is checked through its connected nodes, or
			// by its own logical SiType when it has none.
			if( sResult == CAllSiTypes.MP_SI_BYPASS_GROUP )
			{			
				if( !bMergeNode )
				{
					sType = m_oMPHelper.GetSaveValue(
						m_sSiTypeProperty,oNode);
					return m_oSetConNodeDeletion.CheckForSiType(
						m_oTreeNode,sType);
				}
				if( oNode.GetPropertyValue(usBypassProp) == 
					General.DefaultPropertyNotFound )
				{
					ArrayList oConnectedNodes = new ArrayList();
					m_oMPHelper.GetConnectedNodes(oNode,
						oConnectedNodes,m_oEnv);
					if( oConnectedNodes.Count > 0 )
					{
						foreach ( object o in oConnectedNodes )
						{
							CTreeNode oConTn = (CTreeNode)o;
							sType = m_oMPHelper.GetSaveValue(
								m_sSiTypeProperty,oConTn);
							if( m_oSetConNodeDeletion.CheckForSiType(
								m_oTreeNode,sType ) )
							{
								return true;
							}
						}
					}
					else
					{
						sType = m_oLogcalDevSiTypes.GetSiType(
							oNode.GetNodeName());
						if( m_oSetConNodeDeletion.CheckForSiType(
							m_oTreeNode,sType ) )
						{
							return true;
						}
						return false;
					}
				}
				else
				{
					if( oNode.GetPropertyValue(usBlockProp) != 
						General.DefaultPropertyNotFound )
					{
						return true;
					}
					return false;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// member to check if the logical node has a possiblity for
		/// having the property Block .
		/// </summary>
		/// <param name="oNode"></param>
		/// <returns></returns>
		private bool HasBlocked(CTreeNode oNode)
		{
			bool bMergeNode = false;
			string usBypassProp = m_oEnv.GetResource(20012);
			string sResult = "";
			string usBlockProp = m_oEnv.GetResource(62555);
			string sType = "";
			if( oNode == null )
			{
				return false;
			}
			CTreeNode oLogicalNode = m_oMPHelper.SetSelectedTreeNode(
				oNode,CMagicPanelNodeNames.LogicalGrouping,true);
			if( oLogicalNode == null )
			{
				bMergeNode = false;
			}
			else
			{
				bMergeNode = true;
			}
			if (m_oCmb_SetType.SelectedItem != null)
			{
				sResult = m_oEnumList.GetSiType(m_oCmb_SetType.SelectedItem.ToString());
			}
			else
			{
				sResult = m_oMPHelper.GetSaveValue(m_sSiTypeProperty,m_oTreeNode);
			}
				
			// The same rule as HasBypass is applied to block groups, but the property checked at
			// the end comes from resource 62555.
			if( sResult == CAllSiTypes.MP_SI_BLOCK_GROUP )
			{			
				if( !bMergeNode )
				{
					sType = m_oMPHelper.GetSaveValue(
						m_sSiTypeProperty,oNode);
					return m_oSetConNodeDeletion.CheckForSiType(
						m_oTreeNode,sType);
				}
				if( oNode.GetPropertyValue(usBypassProp) ==
					General.DefaultPropertyNotFound )
				{
					ArrayList oConnectedNodes = new ArrayList();
					m_oMPHelper.GetConnectedNodes(oNode,
						oConnectedNodes,m_oEnv);
					if( oConnectedNodes.Count > 0 )
					{
						foreach ( object o in oConnectedNodes )
						{
							CTreeNode oConTn = (CTreeNode)o;
							sType = m_oMPHelper.GetSaveValue(
								m_sSiTypeProperty,oConTn);
							if( m_oSetConNodeDeletion.CheckForSiType(
								m_oTreeNode,sType ) )
							{
								return true;
							}
						}
					}
					else
					{
						sType = m_oLogcalDevSiTypes.GetSiType(
							oNode.GetNodeName());
						if( m_oSetConNodeDeletion.CheckForSiType(
							m_oTreeNode,sType ) )
						{
							return true;
						}
						return false;
					}
				}
				else
				{
					if( oNode.GetPropertyValue(usBlockProp) !=
						General.DefaultPropertyNotFound )
					{
						return true;
					}
					return false;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// member to update set type for the tree nodes according to the set
		/// type.
		/// </summary>
		/// <param name="oAssignedNode"></param>
		/// <param name="sNewSIType"></param>
		private void UpdateSetType(CTreeNode oAssignedNode,string sNewSIType)
		{
			string usBypassProp = m_oEnv.GetResource(62554);
			string usBlockProp = m_oEnv.GetResource(62555);
			if( m_oMPHelper.IsLogicalNode(oAssignedNode) )
			{
				ArrayList oConnectedClones = new ArrayList();
				m_oMPHelper.GetConnectedNodes(oAssignedNode,
					oConnectedClones,m_oEnv);
				// A logical node is not marked itself. The bypass or block mark goes to each of
				// its connected nodes.
				foreach ( object o in oConnectedClones )
				{
					CTreeNode oCheck = (CTreeNode)o;
					if( sNewSIType == CAllSiTypes.MP_SI_BYPASS_GROUP )
					{
						// The notice is shown at most once for the lifetime of the dialog, however
						// many nodes are marked.
						if( !m_bMsgDisplayd )
						{
							m_bMsgDisplayd = true;
                            CMessageBox.Show(m_oEnv.GetResource(10421));
						}
						oCheck.SetPropertyValue(usBypassProp,COtherEnums.ST_YES);
					}
					else if( sNewSIType == CAllSiTypes.MP_SI_BLOCK_GROUP )
					{
						if( !m_bMsgDisplayd )
						{
							m_bMsgDisplayd = true;
                            CMessageBox.Show(m_oEnv.GetResource(10422));
						}
						oCheck.SetPropertyValue(usBlockProp,COtherEnums.ST_YES);
					}
				}
			}
			else
			{
				if( sNewSIType == CAllSiTypes.MP_SI_BYPASS_GROUP )
				{
					if( !m_bMsgDisplayd )
					{
						m_bMsgDisplayd = true;
                        CMessageBox.Show(m_oEnv.GetResource(10421));
					}
					oAssignedNode.SetPropertyValue(usBypassProp,COtherEnums.ST_YES);
				}
				else if( sNewSIType == CAllSiTypes.MP_SI_BLOCK_GROUP )
				{
					if( !m_bMsgDisplayd )
					{
						m_bMsgDisplayd = true;
                        CMessageBox.Show(m_oEnv.GetResource(10422));
					}
					oAssignedNode.SetPropertyValue(usBlockProp,COtherEnums.ST_YES);
				}
			}
		}

		//force to use keydown event for special keys like "Ctrl", "Shift", "Alt",
		private void m_oLst_unAssigned_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.Control==true)
			{
				// Any Ctrl chord is consumed. Only Ctrl+A (key value 65) adds, and Space also
				// adds.
				e.Handled = true;
				m_bKeyPressHandled=true;
			
				// To invoke m_obtn_Add_Click()
				if(e.KeyValue == 65) // Ctrl + A
				{
					m_obtn_Add_Click(null,null);
				}
			}
			else if(e.KeyData == Keys.Space)
			{
				e.Handled = true;
				m_bKeyPressHandled=true;
				m_obtn_Add_Click(null,null);
			}		
		}

		private void m_oLst_unAssigned_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			m_bKeyPressHandled=false;

		}
		private void m_oLst_unAssigned_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled=m_bKeyPressHandled;
		}

		
		private void m_oLst_Assigned_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.Control==true)
			{
				e.Handled = true;
				m_bKeyPressHandled=true;
				// To invoke m_obtn_Remove_Click()
				if(e.KeyValue == 82) //Ctrl + R
				{
					m_obtn_Remove_Click(null,null);
				}
			}
			else if(e.KeyData == Keys.Space)
			{
				e.Handled = true;
				m_bKeyPressHandled=true;
				m_obtn_Remove_Click(null,null);
			}		
		}	

		private void UpdateSetTypeCombo(CTreeNode oNodeMoved, bool bUnassignedToAssigned)
		{
			string sBlockValue = m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_BLOCK_GROUP);
			string sByPassValue = m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_BYPASS_GROUP);
			if( bUnassignedToAssigned )
			{
				// add removed nodes to
				if( !HasBlocked(oNodeMoved) &&
					(m_oCmb_SetType.Items.Contains(sBlockValue))
					&& (m_oCmb_SetType.SelectedItem != null ) &&
					(m_oCmb_SetType.SelectedItem.ToString() != sBlockValue) )
				{
					m_oCmb_SetType.Items.Remove(sBlockValue);
				}
				if( !HasBypass(oNodeMoved) && 
					(m_oCmb_SetType.Items.Contains(sByPassValue))
					&& (m_oCmb_SetType.SelectedItem != null ) &&
					(m_oCmb_SetType.SelectedItem.ToString() != sByPassValue) )
				{
						m_oCmb_SetType.Items.Remove(sByPassValue);
				}
			}
			else
			{
				if( !HasBlocked(oNodeMoved) )
				{
					bool bAdd = true;
					// On removal, a block or bypass choice returns only when every remaining
					// assigned node passes the matching check.
					foreach ( object o in m_oAssignedList )
					{
						CTreeNode oNode = (CTreeNode)o;
						if( !HasBlocked(oNode)  )
						{
							bAdd = false;
							break;
						}
					}
					if ( bAdd && 
						!m_oCmb_SetType.Items.Contains(sBlockValue) )
					{
						m_oCmb_SetType.Items.Add(sBlockValue);
					}
				}
				if( !HasBypass(oNodeMoved) )
				{
					bool bAdd = true;
					foreach ( object o in m_oAssignedList )
					{
						CTreeNode oNode = (CTreeNode)o;
						if( !HasBypass(oNode) )
						{
							bAdd = false;
							break;
						}
					}
					if ( bAdd && 
						!m_oCmb_SetType.Items.Contains(sByPassValue) )
					{
						m_oCmb_SetType.Items.Add(sByPassValue);
					}
				}
			}
		}

	}
}
