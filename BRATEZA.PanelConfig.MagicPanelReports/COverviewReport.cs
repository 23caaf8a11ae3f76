/*
 * Builds the data set behind the overview report by walking the configuration tree from its first
 * root node downward, writing one row per item found. GetData resets three running ID counters and
 * calls LoadNetworkTable, which descends through networks, panels, modules, LSN buses and sensors,
 * then each panel's logical grouping for sets, zones, connected groups and special logical nodes.
 * Child rows point to their parent by its caption or by the current counter value, so the
 * depth-first call order is what ties each row to the right parent. GetReport binds the filled set
 * to the report object.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
namespace BRATEZA.PanelConfig.MagicPanelReports {
public class COverviewReport : CStandardReport {
  #region constants
  /// <summary>
  /// GetProperties fills the value array in the order of these IDs, so positions matter: index 0
  /// (the caption) is converted to an int and written as the network key.
  /// </summary>
  private readonly int[] m_iArrPropRequiredNetwork = {
    DefaultProperties.spDialogCaption,
    DefaultProperties.spComment,
    20006
  };
  /// <summary>
  /// Index 3 holds the comma-separated list that LoadPanelTable sums into the supported-systems
  /// value; indexes 0 to 2 are copied to the panel row unchanged.
  /// </summary>
  private readonly int[] m_iArrPropRequiredPanel = {
    DefaultProperties.spDialogCaption,
    DefaultProperties.spComment,
    20009,
    60508
  };
  /// <summary>
  /// Index 0 is the comment, index 1 the next module column, and index 2 goes to the last column of
  /// the module row.
  /// </summary>
  private readonly int[] m_iArrPropRequiredModule = {
    DefaultProperties.spComment,
    20009,
    20008
  };
  /// <summary>
  /// Indexes 0 to 2 are written in this order as the second to fourth columns of each sensor row.
  /// </summary>
  private readonly int[] m_iArrPropRequiredSensor = {
    20011,
    DefaultProperties.spDialogCaption,
    20012
  };
  private readonly int[] m_iArrPropRequiredSets = {
    DefaultProperties.spDialogCaption,
    DefaultProperties.spComment
  };
  private readonly int[] m_iArrPropRequiredZones = {
    DefaultProperties.spDialogCaption,
    DefaultProperties.spComment
  };
  #endregion
  #region variables
  /// <summary>
  /// Running IDs shared by the whole report. A module's or bus's counter is increased only after
  /// its children are loaded, so child rows written meanwhile read the parent's current value as
  /// their parent ID.
  /// </summary>
  private int m_iModuleId = 1;
  private int m_iLSNBusId = 1;
  private int m_iSesnorId = 1;
  #endregion
  #region Contructor
  public COverviewReport(CEnvironmentClass Env) : base(Env) {
  }
  #endregion
  #region Overrides
  /// <summary>
  /// Opens the report form modally; the report content is produced through GetReport.
  /// </summary>
  public override void ShowReport() {
    this.ShowDialog();
  }
  /// <summary>
  /// Fills the data source first, then applies resources and customer info to the report
  /// definition.
  /// </summary>
  protected override System.Object GetReport() {
    OverviewRpt rptObj = new OverviewRpt();
    rptObj.SetDataSource(GetData());
    UpdateReportResources(rptObj.ReportDefinition.Sections, rptObj);
    SetCutomerInfo(rptObj);
    return rptObj;
  }
  /// <summary>
  /// The counters are reset here, so a second report run numbers modules, buses and sensors from 1
  /// again.
  /// </summary>
  protected override System.Data.DataSet GetData() {
    m_iSesnorId = 1;
    m_iLSNBusId = 1;
    m_iModuleId = 1;
    OverviewReportData oData = new OverviewReportData();
    LoadNetworkTable(oData);
    return (oData);
  }
  #endregion
  #region OVERVIEW
  private void LoadNetworkTable(OverviewReportData oData) {
    ArrayList oNetworks = new ArrayList();
    // Networks are searched below the first root sub-node only, with the flag set to false, unlike
    // the panel search below.
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(oNetworks,(CTreeNode)m_oEnv.m_oSubNodes[0],CMagicPanelNodeNames.Network,false);
    string[] sArrPropValues = new string[m_iArrPropRequiredNetwork.Length];
    CTreeNode oNetNode = null;
    // Each network row is added before its panels are loaded, so rows appear in tree order.
    foreach (object node in oNetworks){
      oNetNode = (CTreeNode)node;
      CReportHelper.GetProperties(sArrPropValues,oNetNode,m_iArrPropRequiredNetwork,m_oEnv);
      SortedList spProps = oNetNode.GetSpecialProperties();
      // The check date is a special property, not a regular one; an empty string is written when
      // the network has none (or no special properties at all).
      if (spProps != null && spProps[DefaultProperties.spCheckDate] !=null){        
        oData.Network.AddNetworkRow(CBasicHelperClass.ConvertToInt(sArrPropValues[0]),sArrPropValues[1],sArrPropValues[2],spProps[DefaultProperties.spCheckDate].ToString());
      }else{
        oData.Network.AddNetworkRow(CBasicHelperClass.ConvertToInt(sArrPropValues[0]),sArrPropValues[1],sArrPropValues[2],"");
      }
      LoadPanelTable(oData, oNetNode);
    }
  }
  private void LoadPanelTable(OverviewReportData oData, CTreeNode oNetwork) {
    ArrayList alPanels = new ArrayList();
    // All panels below oNetwork are collected, and each row is tagged with the caption of the
    // network passed in.
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alPanels,oNetwork,CMagicPanelNodeNames.Panel,true);
    // The value array is reused for every panel; GetProperties overwrites all positions each time.
    string[] sArrPropValues = new string[m_iArrPropRequiredPanel.Length];
    foreach (object node in alPanels) {
      CTreeNode oPanelNode = (CTreeNode)node;
      CReportHelper.GetProperties(sArrPropValues,oPanelNode,m_iArrPropRequiredPanel,m_oEnv);
      string[] arrSupportedSystems;
      // The supported-systems value is the sum of the listed integers, e.g. "1,4,16" gives 21.
      // Casting through uint keeps the bit pattern of a negative sum, so -1 would become
      // 4294967295.
      arrSupportedSystems = sArrPropValues[3].Split(new char[]{','});
      int iSupportHeader = 0;
      for ( int i =0;i<arrSupportedSystems.Length;i++){
        int iFlag = CBasicHelperClass.ConvertToInt(arrSupportedSystems[i]);
        iSupportHeader = iSupportHeader + iFlag;
      }
      oData.Panel.AddPanelRow(sArrPropValues[0],sArrPropValues[1]
                              ,sArrPropValues[2], (ulong)(uint)iSupportHeader,CBasicHelperClass.ConvertToInt(oNetwork.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption))));
      // Modules are loaded before the logical data, so the module, bus and sensor counters for
      // this panel advance before any logical rows are written.
      LoadModuleTable(oData, oPanelNode);
      LoadLogicalData(oData,oPanelNode);      
    }
  }

  private void LoadModuleTable(OverviewReportData oData, CTreeNode oPanel) {
    ArrayList alModules = new ArrayList();
    CReportHelper.m_oHelperObj.GetAllOfSpecificType(alModules, oPanel, CMagicPanelNodeNames.AllPanelModules,false);
    string[] sArrPropValues = new string[m_iArrPropRequiredModule.Length];
    foreach (object node in alModules) {
      CTreeNode oModule = (CTreeNode)node;
      CReportHelper.GetProperties(sArrPropValues, oModule, m_iArrPropRequiredModule, m_oEnv);
      // The module's own ID is the current m_iModuleId; its row also carries the panel caption as
      // its link to the panel.
      oData.Module.AddModuleRow(m_iModuleId.ToString(),oModule.m_sDialogCaption,sArrPropValues[0],sArrPropValues[1],
        CReportHelper.GetChildNodeInfo(oModule),
        oPanel.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption)),sArrPropValues[2]);
      // Only modules whose default node is of an LSN module type have bus rows; their buses are
      // written with this module's ID before the counter moves on.
      if (oModule.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules)) {
        LoadLSNBusTable(oData,oModule);        
      }
      m_iModuleId++;
    }
  }
  private void LoadLSNBusTable(OverviewReportData oData, CTreeNode oLSNModule) {
    // The LSN mode is read once per module and passed to every bus, where it decides how sensors
    // are gathered.
    string sLSNMode = CReportHelper.m_oHelperObj.GetSaveValue(m_oEnv.GetResource(20080),oLSNModule);
    foreach (CTreeNode node in oLSNModule.m_oSubNodes){
      // Only direct children named as LSN buses are used; other sub-nodes of the module are
      // ignored.
      if (node.GetNodeName() == CMagicPanelNodeNames.LsnBus){
        // The third column is the owning module's ID, still unchanged because LoadModuleTable
        // increases it only after this call returns.
        oData.LSNBus.AddLSNBusRow(m_iLSNBusId.ToString(),node.m_sDisplayName,m_iModuleId.ToString());
        LoadSensorsTable(oData,node,null, sLSNMode);
        m_iLSNBusId ++;
      }
    }
  }
  /// <summary>
  /// Called per bus with sNAKNodeId null, and again for each NAK100 sensor with that sensor's ID;
  /// nested calls pass a null mode, so they always use the direct children of the given node.
  /// </summary>
  private void LoadSensorsTable(OverviewReportData oData, CTreeNode oLSNBusNode,string sNAKNodeId, string sLSNMode) {
    // in TTAP mode all sensors are collected from the flattened subtree of the bus
    ArrayList omSensorNode = new ArrayList();
    if (sNAKNodeId == null && sLSNMode == COtherEnums.LSN_TTAP)
      CReportHelper.m_oHelperObj.GetAllOfSpecificType(omSensorNode,oLSNBusNode,CMagicPanelNodeNames.AllSensors,true);      
    else
      omSensorNode = oLSNBusNode.m_oSubNodes;
    string[] sArrPropValues = new string[m_iArrPropRequiredSensor.Length];
    // Sensor rows are linked to the bus through the current bus counter, captured once before the
    // loop; nested NAK100 calls happen before the bus counter changes, so they capture the same
    // value.
    string sModuleId = m_iLSNBusId.ToString();
    foreach (CTreeNode node in omSensorNode) {
      CReportHelper.GetProperties(sArrPropValues, node, m_iArrPropRequiredSensor, m_oEnv);
      oData.Sensors.AddSensorsRow(m_iSesnorId.ToString(),
                                  sArrPropValues[0],
                                  sArrPropValues[1],
                                  sArrPropValues[2], node.m_sDialogCaption,
                                  CReportHelper.GetChildNodeInfo(node),
                                  sNAKNodeId,sModuleId);
      // The ID is increased right after the row is written, so m_iSesnorId - 1 below is the ID
      // just given to this NAK100 sensor. For example, if it got ID 7, its sensors are written
      // with 7 as their parent and get IDs from 8.
      m_iSesnorId++;
      // Sensors under a NAK100 are read from its first sub-node and become rows of their own,
      // nested at any depth the tree holds.
      if (node.m_oDefaultNode.m_sNodeName == CMagicPanelNodeNames.NAK100)
        LoadSensorsTable(oData,(CTreeNode)node.m_oSubNodes[0],(m_iSesnorId-1).ToString(), null);      
    }
  }

  private void LoadLogicalData(OverviewReportData oData, CTreeNode oPanel) {
    ArrayList alLogicalGrouping = new ArrayList();
    ArrayList alResultNode = new ArrayList();
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alLogicalGrouping,oPanel,CMagicPanelNodeNames.LogicalGrouping,false);
    // Only the first logical grouping and its first areas admin node are used; a panel without
    // them adds no logical rows, one without areas admin no set rows.
    if (alLogicalGrouping.Count == 0) return;
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.AreasAdmin,false);
    CTreeNode oSetsNode = alResultNode.Count > 0 ? (CTreeNode)alResultNode[0] : null;
    if (oSetsNode != null) LoadSetsDataTable(oData, oSetsNode, oPanel);
    alResultNode.Clear();
    // Zones and status groups are collected into the same list, with no Clear between, and
    // reported together as zone rows.
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.Zone,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.StatusGroup,true);
    if (alResultNode.Count > 0){
      LoadZonesDataTable(oData, alResultNode, oPanel);
    }
    alResultNode.Clear();
    // All the types gathered from here to the dialer call are written to one connected-groups
    // table, in the order of these searches.
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.LogicalBuzzer,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.CONTROL,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.Counter,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.DoorHolder,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.LogicalCitytie,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.FIRE,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.HVAC,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.LogicalKeydepot,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.Printer,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.Fat,true);
    // dialer as logic output
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.Dialer,true);
    LoadConNodesDataTbl(oData, alResultNode, oPanel);
    alResultNode.Clear();
    // Users, levels, transfers, activity texts and schedulers share one list;
    // LoadSpecialLogicalNodesData picks the row layout by each node's name.
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.User,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.Level,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.TRANSFER,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.ACTIVITYTEXTS,true);
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode,(CTreeNode)alLogicalGrouping[0],CMagicPanelNodeNames.Scheduler,true);
    LoadSpecialLogicalNodesData( oData, alResultNode, oPanel );
  }
  private void LoadSetsDataTable(OverviewReportData oData, CTreeNode oSetsNode, CTreeNode oPanel) {
    foreach (object node in oSetsNode.m_oSubNodes){
      string[] sArrPropValues = new string[m_iArrPropRequiredSets.Length];
      CTreeNode oSetNode = (CTreeNode)node;
      CReportHelper.GetProperties(sArrPropValues,oSetNode,m_iArrPropRequiredSets,m_oEnv);
      // A fresh list per set holds every value of the multi-valued property, empty entries
      // included.
      ArrayList alSensors = new ArrayList();
      ((CTreeNode)node).GetMultiplePropertyValues(m_oEnv.GetResource(63902),alSensors);
      // Remove drops only the first match, so the loop repeats until no empty entry is left; e.g.
      // {"A", "", "B", ""} counts as 2.
      while (alSensors.Contains("")){
        alSensors.Remove("");
      }
      oData.Sets.AddSetsRow(sArrPropValues[0],sArrPropValues[1]
        ,alSensors.Count.ToString(),
        oPanel.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption)));
    }
  }
  private void LoadZonesDataTable(OverviewReportData oData, ArrayList oZonesNode, CTreeNode oPanel) {
    string[] sArrPropValues = new string[m_iArrPropRequiredZones.Length];
    foreach (object node in oZonesNode){
      CTreeNode oCurrNode = (CTreeNode)node;
      CReportHelper.GetProperties(sArrPropValues,oCurrNode,m_iArrPropRequiredZones,m_oEnv);
      string noOfSensors = CReportHelper.GetNoOfSensors(oCurrNode);
      CTreeNode oSetNode = CReportHelper.GetSetAssignedTo(oCurrNode, m_oEnv);
      // "--" is written when GetSetAssignedTo finds no set for the zone.
      string sGroupText = "--";
      if ( oSetNode != null ) {
        sGroupText = oSetNode.m_sDisplayName;
      }
      // Zones pass true for the subtree flag of the rule search; connected groups pass false.
      string sRuleText = GetRuleDefined((CTreeNode)node, true );
      oData.Zones.AddZonesRow(sArrPropValues[0], sArrPropValues[1]
        ,noOfSensors,sGroupText, oPanel.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption)),
        oCurrNode.m_oDefaultNode.m_sDefaultDisplayName, sRuleText);
    }
    // Called once after all zones of this panel have been processed.
    CReportHelper.FreeResources();
  }
  private void LoadConNodesDataTbl(OverviewReportData oData, ArrayList oConTypeGroup, CTreeNode oPanel) {
    ArrayList alConNodes = new ArrayList();
    foreach (object node in oConTypeGroup){
      string sConnectedNodes = ((CTreeNode)node).GetPropertyValue(m_oEnv.GetResource(20065));
      // The property value is used directly when present; only when it is not found are the
      // connected nodes looked up and listed instead.
      if (sConnectedNodes == General.PropertyNotFound) {
        // The list is reused for every node, so it is cleared before each lookup.
        alConNodes.Clear();
        CReportHelper.m_oHelperObj.GetConnectedNodes(((CTreeNode)node),alConNodes,m_oEnv);
        sConnectedNodes = "";
        foreach (object node2 in alConNodes) {
          // Each name is followed by a newline, so the list ends with one, e.g. "A\nB\n".
          sConnectedNodes = sConnectedNodes + ((CTreeNode)node2).m_sDisplayName + "\n";
        }
      }
      string sRuleText = GetRuleDefined((CTreeNode)node, false );
      oData.ConnectedGroups.AddConnectedGroupsRow( ((CTreeNode)node).m_oDefaultNode.m_sDefaultDisplayName, 
        ((CTreeNode)node).GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption)), 
        sConnectedNodes, oPanel.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption)), sRuleText);
    }
  }

  // logical activation for all special logical type nodes is defined by rules
  private string GetRuleDefined( CTreeNode oNode, bool bProcessSubTree ) {
    // Builds a short summary of rule counts for a node. With 2 event rules and 1 state rule the
    // result is the event display name + "(2)\n" + the state display name + "(1)"; with no rules
    // it is an empty string.
    ArrayList alResultNode = new ArrayList();
    ArrayList alResultNode2 = new ArrayList();
    alResultNode.Clear();
    alResultNode2.Clear();
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode, oNode, CMagicPanelNodeNames.RuleEvent, bProcessSubTree );
    CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode2, oNode, CMagicPanelNodeNames.RuleState, bProcessSubTree );
    string sRuleText = "";
    // The display names come from the default-node table keyed by node name; only counts are
    // reported, not rule content.
    if ( alResultNode.Count > 0 ) {
      sRuleText = ((CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.RuleEvent]).m_sDefaultDisplayName
        + "(" + alResultNode.Count + ")\n";
    }
    if ( alResultNode2.Count > 0 ) {
      sRuleText = sRuleText
        + ((CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.RuleState]).m_sDefaultDisplayName
        + "(" + alResultNode2.Count + ")";
    }
    return sRuleText;
  }

  private void LoadSpecialLogicalNodesData( OverviewReportData oData, ArrayList oSpTypeNodes, CTreeNode oPanel ) {
    foreach (object node in oSpTypeNodes){
      CTreeNode oNode = (CTreeNode)node;
      string sNodeName = oNode.GetNodeName();
      if ( CMagicPanelNodeNames.User == sNodeName ) {
        // The default display name and the property value are joined with no separator.
        string sDisplayName = oNode.m_oDefaultNode.m_sDefaultDisplayName + oNode.GetPropertyValue(m_oEnv.GetResource(69403));
        SortedList oPropNameDispNameList = new SortedList();
        ((CGUIManager)m_oEnv.GetObject(CEnvironmentClassKeys.GUIManagerKey)).GetTheDisplayNamePropertyNameMapping(oNode.GetNodeName(),oPropNameDispNameList);
        // The labels come from the GUI manager mapping for this node type; a property with no
        // entry in that mapping is labelled with its property name.
        string sInfoText = (oPropNameDispNameList[m_oEnv.GetResource(69404)] ?? m_oEnv.GetResource(69404)).ToString()
        + " = " + oNode.GetPropertyValue(m_oEnv.GetResource(69404)) + "\n"
        + (oPropNameDispNameList[m_oEnv.GetResource(DefaultProperties.spComment)] ?? m_oEnv.GetResource(DefaultProperties.spComment)).ToString()
        + " = " + oNode.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spComment));
        // The third column is the type name of the parent node, not of this node.
        oData.SpecialLogicalNodes.AddSpecialLogicalNodesRow(
              sDisplayName, sInfoText, oNode.m_oParent.m_oDefaultNode.m_sDefaultDisplayName, 
              oPanel.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption)) );
      } else if ( CMagicPanelNodeNames.Level == sNodeName ) {
        string sDisplayName = oNode.m_oDefaultNode.m_sDefaultDisplayName + " - " + oNode.GetPropertyValue(m_oEnv.GetResource(69459));
        string sInfoText = m_oEnv.GetResource(89452);
        // The child count is appended only when the sub-node list exists, e.g. resource text +
        // "(3)".
        if ( null != oNode.m_oSubNodes ) {
          sInfoText = sInfoText + "(" + oNode.m_oSubNodes.Count + ")";
        }
        oData.SpecialLogicalNodes.AddSpecialLogicalNodesRow(
              sDisplayName, sInfoText, oNode.m_oParent.m_oDefaultNode.m_sDefaultDisplayName, 
              oPanel.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption)) );
      } else if ( CMagicPanelNodeNames.TRANSFER == sNodeName ) {
        // Unlike users and levels, a transfer uses its own display name, followed by its caption.
        string sDisplayName = oNode.m_sDisplayName + " - " + oNode.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption));
        string sInfoText = oNode.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spComment));
        oData.SpecialLogicalNodes.AddSpecialLogicalNodesRow(
              sDisplayName, sInfoText, oNode.m_oParent.m_oDefaultNode.m_sDefaultDisplayName, 
              oPanel.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption)) );
      } else if ( CMagicPanelNodeNames.ACTIVITYTEXTS == sNodeName ) {
        // One row per child text; the third column here is this node's type name, not its
        // parent's.
        foreach (object node2 in oNode.m_oSubNodes){
          CTreeNode oNode2 = (CTreeNode)node2;
          string sDisplayName = oNode2.m_sDisplayName;
          string sInfoText = oNode2.NodeText;
          sInfoText += "\n";
          // Replaces the two-character sequence backslash-r in the text with a newline, after a
          // newline is appended at the end.
          sInfoText = sInfoText.Replace("\\r","\n");
          oData.SpecialLogicalNodes.AddSpecialLogicalNodesRow(
                sDisplayName, sInfoText, oNode.m_oDefaultNode.m_sDefaultDisplayName, 
                oPanel.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption)) );
        }
      } else if ( CMagicPanelNodeNames.Scheduler == sNodeName ) {
        foreach (object node3 in oNode.m_oSubNodes){
          CTreeNode oNode2 = (CTreeNode)node3;
          string sDisplayName = oNode2.m_sDisplayName;
          // " -- " stays as the info text for children other than CHANNELS, PROGRAMS and DAYS, and
          // for a DAYS node without weekdays, special days or holidays.
          string sInfoText = " -- ";
          if ( oNode2.GetNodeName() == "CHANNELS" 
              || oNode2.GetNodeName() == "PROGRAMS") {
            // Shows the type name of the child and how many children it has, e.g. "<channels name>
            // = 4".
            sInfoText = oNode2.m_oDefaultNode.m_sDefaultDisplayName + " = " + oNode2.m_oSubNodes.Count;
          } else if( oNode2.GetNodeName() == "DAYS") {
            ArrayList alResultNode = new ArrayList();
            CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode, oNode2, CMagicPanelNodeNames.Weekday, false );
            if ( alResultNode.Count > 0 ) {
              // Each of the three day kinds found is appended with two spaces between. If there
              // are no weekdays but 3 special days, the text becomes " -- " + "  " + the
              // special-day name + " = 3".
              sInfoText = ((CTreeNode)alResultNode[0]).m_oDefaultNode.m_sDefaultDisplayName + " = " + alResultNode.Count;
            }
            alResultNode.Clear();
            CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode, oNode2, CMagicPanelNodeNames.Specialday, false );
            if ( alResultNode.Count > 0 ) {
              sInfoText = sInfoText + "  " + ((CTreeNode)alResultNode[0]).m_oDefaultNode.m_sDefaultDisplayName + " = " + alResultNode.Count;
            }
            alResultNode.Clear();
            CReportHelper.m_oHelperObj.GetAllOfSpecificName(alResultNode, oNode2, CMagicPanelNodeNames.Holiday, false );
            if ( alResultNode.Count > 0 ) {
              sInfoText = sInfoText + "  " + ((CTreeNode)alResultNode[0]).m_oDefaultNode.m_sDefaultDisplayName + " = " + alResultNode.Count;
            }
          }
          oData.SpecialLogicalNodes.AddSpecialLogicalNodesRow(
                sDisplayName, sInfoText, oNode.m_oDefaultNode.m_sDefaultDisplayName, 
                oPanel.GetPropertyValue(m_oEnv.GetResource(DefaultProperties.spDialogCaption)) );
        }
      }
    }
  }
  #endregion
  #region AdvancedInitForm

  /// <summary>
  /// The form caption is set before the base load runs.
  /// </summary>
  protected override void CStandardReport_Load(object sender, System.EventArgs e) {
    this.Text=m_oEnv.GetResource(92800);
    base.CStandardReport_Load(sender, e);
  }
  #endregion
}
}
