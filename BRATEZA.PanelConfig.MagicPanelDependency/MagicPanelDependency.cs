using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;
using System.Collections.Generic;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
  /// <summary>
  /// Generic dependency for nodes that are derived from SI
  /// </summary>
  public class CGenericSIDependency : Common.CNodeDependency
  {
    #region Constants
    /// <summary>
    /// Rule key passed to SupressExecution on the default node while a node is being added; the
    /// suppression is lifted again with ClearSurpressedProperties once the addition has finished.
    /// </summary>
    private const string AutoINCR20005 = "Auto_INCR_rr20005"; 
    /// <summary>
    /// Every Res constant is a resource id that m_oEnv.GetResource turns into a property name at
    /// the point of use; none of them is a property value.
    /// </summary>
    private const int ResAddress = 20005;
    private const int ResAddressSC = 20008;
    private const int ResSCLocation = 20010;
    private const int ResAddrESP3 = 20012;
    private const int ResDeviceType = 20016;
    /// <summary>
    /// Property whose several values are read from the data point node in CheckForOutputSet and
    /// searched for a "location.address.0" string.
    /// </summary>
    private const int ResStation = 63902;
    private const int ResChannelAddress = 69603;
    /// <summary>
    /// Each group of three (point, address, ESP3 address) is handed out by GetPropertyNumbers in
    /// this order, and UpdatePickedNode reads it back by index 0, 1 and 2.
    /// </summary>
    private const int ResTriggerStatePoint = 64553;
    private const int ResTriggerStateAddress = 64556;
    private const int ResTriggerStateAddrESP3 = 64557;
    private const int ResConditionStatePoint = 64604;
    private const int ResConditionStateAddress = 64607;
    private const int ResConditionStateAddrESP3 = 64608;
    private const int ResCounterPoint = 67754;
    private const int ResCounterAddress = 67757;
    private const int ResCounterAddrESP3 = 67758;
    #endregion Constants

    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="oEnv">Environment manager</param>
    public CGenericSIDependency(CEnvironmentClass oEnv)
      : base(oEnv)
    {
      // Shared helper for tree searches, saved values and output checks; it is protected so
      // derived dependencies use the same instance.
      m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
      // Key captured once, so CheckForCorrectValues can suppress and restore the same rule on each
      // call.
      m_sVerify_rr20012 = CXMLReadWriteKeys.Verify_rr20012;
      // False whenever no addition is in progress; only OnBeforeAddition sets it to true.
      m_bClearSupression = false;
    } 
    #endregion Constructor

    #region Public Methods
    /// <summary>
    /// This method updates the Displaying node name 
    /// in case that something has changed in the passive nodes 
    /// </summary>
    /// <param name="oCurrentNode">the given node</param>
    /// <param name="oCurrentTreeNode">the TreeNode</param>
    /// <returns></returns>
    public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
    {
      // Any exception, such as a NullReferenceException for a node whose m_oParent is null, is
      // swallowed so the base display name update below still runs.
      try
      {
        CNACDisplayNameHandling oNACDisplayNameHandling = new CNACDisplayNameHandling(m_oEnv);
        // Only a NAC battery directly under a NAC module or LSN NAC parent gets the NAC-specific
        // name; every node then goes through the base update.
        if (oCurrentNode.m_oParent.GetNodeName() == CMagicPanelNodeNames.NAC_Module ||
            oCurrentNode.m_oParent.GetNodeName() == CMagicPanelNodeNames.LsnNac)
        {
          if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.NACBattery)
          {
            oNACDisplayNameHandling.UpdateDisplayName(oCurrentNode, true);
          }
        }
      }
      catch (Exception)
      {
        // do nothing.
      }
      //call base one
      return base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);

    }

    /// <summary>
    /// Called before the addition of a node to the tree
    /// </summary>
    /// <param name="oNewAddedNode">Node to be added</param>
    /// <returns>true on success</returns>
    public override bool OnBeforeAddition(CTreeNode oNewAddedNode)
    {
      CTreeNode oParent = oNewAddedNode.m_oParent;
      if (oParent != null)
      {
        // Decides whether this addition needs the auto-increment rule switched off. The decision
        // is stored in m_bClearSupression so that OnAfterAddition, called later for the same node,
        // knows whether to lift it.
        if (oParent.GetNodeName() == CMagicPanelNodeNames.NAC_Module ||
          oParent.GetNodeName() == CMagicPanelNodeNames.LsnNac)
        {
          // The name is compared against a literal string here; only a node with exactly this name
          // has its rule suppressed.
          if (oNewAddedNode.GetNodeName() == "NAC_BATTERY")
          {
            m_bClearSupression = true;
            oNewAddedNode.m_oDefaultNode.SupressExecution(AutoINCR20005);
          }
          else
          {
            // Each branch that does not suppress resets the flag, so a true left from an earlier
            // addition cannot make OnAfterAddition clear properties on an unrelated node.
            m_bClearSupression = false;
          }

        }
        else
        {
          m_bClearSupression = false;
        }
      }
      else
      {
        m_bClearSupression = false;
      }
      // The base result is discarded; this hook always reports true to its caller.
      base.OnBeforeAddition(oNewAddedNode);
      return true;

    }

    /// <summary>
    /// Called after the finishing the addition of the node
    /// </summary>
    /// <param name="oNewAddedNode">The added node</param>
    /// <param name="oNewAddedTreeNode">The added Tree node</param>
    /// <param name="oDragDropEffects">The drag drop specifications</param>
    /// <returns>true on success</returns>
    public override bool OnAfterAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode
      , DragDropEffects oDragDropEffects)
    {
      // The base post-addition work runs first, while the suppression set in OnBeforeAddition is
      // still active.
      base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
      if (m_bClearSupression == true)
      {
        // The flag is reset before clearing, so a second call for the same node does nothing more.
        m_bClearSupression = false;
        oNewAddedNode.m_oDefaultNode.ClearSurpressedProperties();
      }
      return true;
    }

    /// <summary>
    /// OnUpdate of Properties this method checks for wrong values 
    /// and returns an ArrayList full of Error Strings
    /// </summary>
    /// <param name="oCurrentNode">Node to be checked</param>
    /// <param name="oCurrentTreeNode">the Related TreeNode</param>
    /// <param name="oErrors">ArrayList of error Strings to be filled with</param>
    /// <param name="oControlPropertyMapping">The mapping for the Control and its Assoctiated Properties</param>
    /// <param name="oControlList">The Controls on the propertyPanel</param>
    /// <returns></returns>
    public override bool CheckForCorrectValues(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oErrors, SortedList oControlPropertyMapping, SortedList oControlList)
    {
      bool bRetVal = false;
      string sAddress = m_oEnv.GetResource(ResAddress);
      bool isAddressZero = false;
      // ConvertToInt turns the address text into a number; an address of 0 switches off the
      // verification rule only for the base check below.
      int iAddr = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(sAddress));
      if (iAddr == 0)
      {
        oCurrentNode.m_oDefaultNode.SupressExecution(m_sVerify_rr20012);
        isAddressZero = true;
      }
      // The base check fills oErrors and decides the return value; this override only brackets it
      // with the suppression.
      bRetVal = base.CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, oErrors, oControlPropertyMapping, oControlList);
      // Suppressed properties are cleared only when this call set the suppression, so a nonzero
      // address leaves the suppression state untouched.
      if (isAddressZero)
      {
        oCurrentNode.m_oDefaultNode.ClearSurpressedProperties();
      }
      return bRetVal;
    }


    /// <summary>
    /// On Update of Properties this method processes the required information changes
    /// And returns a resource to SourceView to be shown
    /// </summary>
    /// <param name="oCurrentNode">the node switched to</param>
    /// <param name="oCurrentTreeNode">the Corresponding TreeNode</param>
    /// <param name="oOldProperties">old properties of this node</param>
    /// <returns>true on successfull execution</returns>
    public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode,
        ArrayList oOldProperties)
    {
      // The base update runs first, and its result is returned whatever happens in the reference
      // updates below.
      bool bRetVal = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
      string sSCLocationProperty = m_oEnv.GetResource(ResSCLocation);
      string sAddress = m_oEnv.GetResource(ResAddress);
      string sAddrESP3 = m_oEnv.GetResource(ResAddrESP3);
      // Without old values there is nothing to compare against, so referencing nodes are left
      // alone, but the output list is still checked at the end.
      if (oOldProperties != null)
      {
        ArrayList oPropertyNumbers = new ArrayList();
        // The defaults "0" and "" stand for a missing property; the update helpers skip any
        // reference whose old address is "0".
        string sAddrESP3Old = "0";
        string sAddrESP3New = "0";
        string sAddrOld = "0";
        string sAddrNew = "0";
        string sDataPointOld = "";
        string sDataPointNew = "";

        /// Get Logical Grouping by its known posiiton in tree.
        CTreeNode oSubPanel = m_oSpecificHelperClass.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel, true);
        // The logical grouping is found starting from the enclosing panel, and all referencing
        // nodes are searched for below it, so references held outside that grouping are not
        // updated.
        CTreeNode oLogicalGrouping = m_oSpecificHelperClass.SetSelectedTreeNode(oSubPanel, CMagicPanelNodeNames.LogicalGrouping, false);
        string sAddressSC = m_oEnv.GetResource(ResAddressSC);

        // Set connections are updated first; an exception is logged without rethrowing, so address
        // propagation still continues.
        try
        {
          CSetConNodeDeletion oSetConNodeDeletion = new CSetConNodeDeletion(m_oEnv);
          oSetConNodeDeletion.CheckForAllSets(oCurrentNode, oOldProperties, true, false);
        }
        catch (Exception e)
        {
          CExceptionLogger.WriteException(this.ToString(), e, false);
        }

        // The old value is taken from oOldProperties at the property's position, so that list must
        // be in the same order as the node's properties; GetSaveValue then converts the old and
        // new values to the same stored form before they are compared.
        if (oCurrentNode.m_oDefaultNode.m_oPropertyNames.Contains(sSCLocationProperty))
        {
          //Take Old SC Location
          sDataPointOld = (string)oOldProperties[oCurrentNode.GetPropertyPosition(sSCLocationProperty)];
          sDataPointOld = m_oSpecificHelperClass.GetSaveValue(sSCLocationProperty, oCurrentNode, sDataPointOld);

          //Take New SC Location
          sDataPointNew = m_oSpecificHelperClass.GetSaveValue(sSCLocationProperty, oCurrentNode);
        }
        // Panel modules take their address from the SC address property and other nodes from the
        // plain address property; either way it ends up in sAddrOld and sAddrNew, so the helpers
        // below never see which one was used.
        if (oCurrentNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
        {
          if (oCurrentNode.m_oDefaultNode.m_oPropertyNames.Contains(sAddressSC))
          {
            sAddrOld = (string)oOldProperties[oCurrentNode.GetPropertyPosition(sAddressSC)];
            sAddrNew = oCurrentNode.GetPropertyValue(sAddressSC);
          }
        }
        else if (oCurrentNode.m_oDefaultNode.m_oPropertyNames.Contains(sAddress))
        {
          sAddrOld = (string)oOldProperties[oCurrentNode.GetPropertyPosition(sAddress)];
          sAddrNew = oCurrentNode.GetPropertyValue(sAddress);
        }

        //if esp addresses are there, take them
        if (oCurrentNode.m_oDefaultNode.m_oPropertyNames.Contains(sAddrESP3))
        {
          sAddrESP3Old = (string)oOldProperties[oCurrentNode.GetPropertyPosition(sAddrESP3)];
          sAddrESP3New = oCurrentNode.GetPropertyValue(sAddrESP3);
        }


        // Two parallel lists in a fixed order (location, address, ESP3 address); the helpers read
        // indexes 0 to 2 and fall back to defaults for lists shorter than three. For example, old
        // ("L","5","0") and new ("L","7","0") move references from address 5 to 7.
        ArrayList oOldPropertiesList = new ArrayList();
        ArrayList oNewPropertiesList = new ArrayList();


        oOldPropertiesList.Add(sDataPointOld);
        oOldPropertiesList.Add(sAddrOld);
        oOldPropertiesList.Add(sAddrESP3Old);

        oNewPropertiesList.Add(sDataPointNew);
        oNewPropertiesList.Add(sAddrNew);
        oNewPropertiesList.Add(sAddrESP3New);

        // Channels are always updated; condition counters only when the changed node is itself a
        // Counter.
        UpdateChannelNodes(oOldPropertiesList, oNewPropertiesList, oLogicalGrouping);
        if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Counter)
        {
          UpdatedConditionCounterNodes(oOldPropertiesList, oNewPropertiesList, oLogicalGrouping);
        }

        // One list is reused for all three kinds of node: GetPropertyNumbers clears it before each
        // fill, so each UpdatePickedNode call sees only its own three resource ids.
        GetPropertyNumbers(oPropertyNumbers, CMagicPanelNodeNames.TriggerState);
        UpdatePickedNode(CMagicPanelNodeNames.TriggerState, oOldPropertiesList, oNewPropertiesList, oPropertyNumbers, oLogicalGrouping);

        GetPropertyNumbers(oPropertyNumbers, CMagicPanelNodeNames.ConditionState);
        UpdatePickedNode(CMagicPanelNodeNames.ConditionState, oOldPropertiesList, oNewPropertiesList, oPropertyNumbers, oLogicalGrouping);

        GetPropertyNumbers(oPropertyNumbers, CMagicPanelNodeNames.Counter);
        UpdatePickedNode(CMagicPanelNodeNames.Counter, oOldPropertiesList, oNewPropertiesList, oPropertyNumbers, oLogicalGrouping);
      }

      // Runs even when oOldProperties is null; CheckForOutputSet then builds its own baseline from
      // the node's current values.
      CheckForOutputSet(oCurrentNode, oOldProperties);

      return bRetVal;
    }

    /// <summary>
    /// On Deletion of a node this method is called 
    /// in order to process required node modifications
    /// </summary>
    /// <param name="oNodeToBeDeleted">the node going to be deleted</param>
    /// <param name="oTreeNodeToBeDeleted">the corresponding tree node</param>
    /// <returns>true on success else false</returns>
    public override bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
    {
      // On deletion the node's current values act as the old triple, and passing null as the new
      // triple makes every helper fall back to location "" and addresses "0".
      ArrayList oPropertyNumbers = new ArrayList();
      string sAddrESp3Old = "0";
      string sAddrOld = "0";
      string sDataPointOld = "";

      /// Get Logical Grouping by its known posiiton in tree.
      CTreeNode oSubPanel = m_oSpecificHelperClass.SetSelectedTreeNode(oNodeToBeDeleted, CMagicPanelNodeNames.Panel, true);
      // The grouping is looked up the same way as in OnUpdateOfProperties, while the node is still
      // attached to the tree.
      CTreeNode oLogicalGrouping = m_oSpecificHelperClass.SetSelectedTreeNode(oSubPanel, CMagicPanelNodeNames.LogicalGrouping, false);
      string sSCLocation = m_oEnv.GetResource(ResSCLocation);
      string sAddress = m_oEnv.GetResource(ResAddress);
      string sAddressESP3 = m_oEnv.GetResource(ResAddrESP3);
      string sAddressSC = m_oEnv.GetResource(ResAddressSC);
      // Set connection cleanup runs first; any exception is ignored entirely, without logging.
      try
      {
        // Getting new object of CSetConNodeDeletion to invoke its OnDeletion method
        CSetConNodeDeletion oSetConNodeDeletion = new CSetConNodeDeletion(m_oEnv);
        oSetConNodeDeletion.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
      }
      catch (Exception)
      { }

      // The values are read straight from the node being deleted, because there is no old property
      // list here.
      if (oNodeToBeDeleted.m_oDefaultNode.m_oPropertyNames.Contains(sSCLocation))
      {
        // Getting SC Location value
        sDataPointOld = m_oSpecificHelperClass.GetSaveValue(sSCLocation, oNodeToBeDeleted);
      }

      if (oNodeToBeDeleted.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
      {
        // Same choice as in the update: panel modules use the SC address property and all other
        // nodes use the plain address property.
        if (oNodeToBeDeleted.m_oDefaultNode.m_oPropertyNames.Contains(sAddressSC))
        {
          // Getting C-NET address value
          sAddrOld = oNodeToBeDeleted.GetPropertyValue(sAddressSC);
        }
      }
      else
      {
        if (oNodeToBeDeleted.m_oDefaultNode.m_oPropertyNames.Contains(sAddress))
        {
          // Getting C-NET address value
          sAddrOld = oNodeToBeDeleted.GetPropertyValue(sAddress);
        }
      }

      if (oNodeToBeDeleted.m_oDefaultNode.m_oPropertyNames.Contains(sAddressESP3))
      {
        // Getting C-Bus address value
        sAddrESp3Old = oNodeToBeDeleted.GetPropertyValue(sAddressESP3);
      }

      // Same fixed order as in the update: location, address, ESP3 address.
      ArrayList oDeleteNode = new ArrayList();
      oDeleteNode.Add(sDataPointOld);
      oDeleteNode.Add(sAddrOld);
      oDeleteNode.Add(sAddrESp3Old);

      // With a null new list, a channel holding "L.5.0" for a deleted node at location "L",
      // address "5" and ESP3 "0" becomes "L.0.0", because the new location "" differs from "L".
      UpdateChannelNodes(oDeleteNode, null, oLogicalGrouping);
      // Condition counters that hold the deleted counter's address, unless it is "0", are set to
      // address "0".
      if (oNodeToBeDeleted.GetNodeName() == CMagicPanelNodeNames.Counter)
      {
        UpdatedConditionCounterNodes(oDeleteNode, null, oLogicalGrouping);
      }

      // With a null new list, matching trigger state, condition state and counter nodes keep their
      // location but have both addresses reset to "0" whenever the old location is not empty.
      GetPropertyNumbers(oPropertyNumbers, CMagicPanelNodeNames.TriggerState);
      UpdatePickedNode(CMagicPanelNodeNames.TriggerState, oDeleteNode, null, oPropertyNumbers, oLogicalGrouping);

      GetPropertyNumbers(oPropertyNumbers, CMagicPanelNodeNames.ConditionState);
      UpdatePickedNode(CMagicPanelNodeNames.ConditionState, oDeleteNode, null, oPropertyNumbers, oLogicalGrouping);

      GetPropertyNumbers(oPropertyNumbers, CMagicPanelNodeNames.Counter);
      UpdatePickedNode(CMagicPanelNodeNames.Counter, oDeleteNode, null, oPropertyNumbers, oLogicalGrouping);

      // A deleted output node is also removed from the shared NewOutputs list, so the list holds
      // no nodes that have left the tree.
      if (m_oSpecificHelperClass.IsOutputNode(m_oSpecificHelperClass.GetSaveValue(sSCLocation, oNodeToBeDeleted)))
      {
        // Get object for new outputs from Environment
        object oTempResult = m_oEnv.GetObject(CEnvironmentClassKeys.NewOutputs);
        if (oTempResult is ArrayList)
        {
          ArrayList oArrayListResult = (ArrayList)oTempResult;
          if (oArrayListResult.Contains(oNodeToBeDeleted))
          {
            // Removing Deleted node from new output list
            oArrayListResult.Remove(oNodeToBeDeleted);
          }
        }
      }

      #region Vaidate C Bus Address Deletion
      // sAddrOld is still "0" when the node has no address property, so such nodes also go through
      // CheckForSelectionAndCorrect.
      int iAddr = CBasicHelperClass.ConvertToInt(sAddrOld.Trim());
      if (iAddr == 0)
      {
        m_oSpecificHelperClass.CheckForSelectionAndCorrect(oNodeToBeDeleted, m_oEnv, true);
      }
      #endregion Vaidate C Bus Address Deletion

      // Base deletion runs last, after every reference has been updated while the node's values
      // could still be read.
      return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
    }

    /// <summary>
    /// On Addition of a node to tree this method takes care 
    /// of checking for correct values and returns an arrayList
    /// </summary>
    /// <param name="oNewAddedNode">the new node</param>
    /// <param name="oNewAddedTreeNode">the corresponding tree node</param>
    /// <returns></returns>
    public override bool OnAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode)
    {
      // The base addition runs first; then null old properties tell CheckForOutputSet to treat the
      // previous address as 0.
      bool bRet = base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
      CheckForOutputSet(oNewAddedNode, null);
      return bRet;
    }
    #endregion Public Methods

    #region Private & Protected Methods
    /// <summary>
    /// This method fills the list with property numbers that are 
    /// associated with the given name
    /// </summary>
    /// <param name="oListToFillup">list to be filled with</param>
    /// <param name="oNodeName">name</param>
    public void GetPropertyNumbers(ArrayList oListToFillup, string oNodeName)
    {
      // A null list is ignored; an unknown name leaves the list empty after Clear, so
      // UpdatePickedNode then keeps its property names empty.
      if (oListToFillup == null)
      {
        return;
      }
      // Clearing first is needed because callers reuse the same list for successive node kinds.
      oListToFillup.Clear();
      if (oNodeName == CMagicPanelNodeNames.TriggerState)
      {
        // Order is point, address, ESP3 address, matching the index order of the value triples.
        oListToFillup.Add(ResTriggerStatePoint);
        oListToFillup.Add(ResTriggerStateAddress);
        oListToFillup.Add(ResTriggerStateAddrESP3);
      }
      else if (oNodeName == CMagicPanelNodeNames.ConditionState)
      {
        oListToFillup.Add(ResConditionStatePoint);
        oListToFillup.Add(ResConditionStateAddress);
        oListToFillup.Add(ResConditionStateAddrESP3);
      }
      else if (oNodeName == CMagicPanelNodeNames.Counter)
      {
        oListToFillup.Add(ResCounterPoint);
        oListToFillup.Add(ResCounterAddress);
        oListToFillup.Add(ResCounterAddrESP3);
      }
    }

    /// <summary>
    /// This method checks for the Nodes that have been changed 
    /// and updates relatives that are refering to it as referal
    /// </summary>
    /// <param name="sNodeName">the Name of the Node</param>
    /// <param name="oOldProperties">old properties of the node</param>
    /// <param name="oNewProperties">new properties of the node</param>
    /// <param name="oPropertyNumbers">the related property numbers</param>
    /// <param name="oLogicalGrouping">the logical grouping node</param>
    public void UpdatePickedNode(string sNodeName, ArrayList oOldProperties, ArrayList oNewProperties
          , ArrayList oPropertyNumbers, CTreeNode oLogicalGrouping)
    {
      // These defaults apply when a list is null or has fewer than three entries; a null new list
      // therefore means location "" and addresses "0".
      string sDataPointOld = "";
      string sDataPointNew = "";

      string sAddrOld = "0";
      string sAddrNew = "0";
      string sAddrESP3Old = "0";
      string sAddrESP3New = "0";


      string sDataPointProp = "";
      string sAddrProp = "";
      string sAddrESP3Prop = "";


      string sOldValue;
      string sOldAddress;
      string sOldAddressESp3;

      ArrayList oNodeList = new ArrayList();
      if (oOldProperties != null)
      {
        if (oOldProperties.Count > 2)
        {
          sDataPointOld = (string)oOldProperties[0];
          sAddrOld = (string)oOldProperties[1];
          sAddrESP3Old = (string)oOldProperties[2];
        }
      }
      if (oNewProperties != null)
      {
        if (oNewProperties.Count > 2)
        {
          sDataPointNew = (string)oNewProperties[0];
          sAddrNew = (string)oNewProperties[1];
          sAddrESP3New = (string)oNewProperties[2];
        }
      }
      // Property names are resolved from the resource ids; with fewer than three ids they stay
      // empty.
      if (oPropertyNumbers != null)
      {
        if (oPropertyNumbers.Count > 2)
        {
          sDataPointProp = m_oEnv.GetResource((int)oPropertyNumbers[0]);
          sAddrProp = m_oEnv.GetResource((int)oPropertyNumbers[1]);
          sAddrESP3Prop = m_oEnv.GetResource((int)oPropertyNumbers[2]);
        }
      }
      // Without a grouping nothing is searched. Each node of the requested name found under the
      // grouping is compared on all three values, and only an exact match is changed.
      if (oLogicalGrouping != null)
      {
        m_oSpecificHelperClass.GetAllOfSpecificName(oNodeList, oLogicalGrouping, sNodeName, true);
        foreach (object oObject in oNodeList)
        {
          CTreeNode oNode = (CTreeNode)oObject;
          // The node's location is read through GetSaveValue, so it is compared in the same stored
          // form that the callers used for sDataPointOld.
          sOldValue = m_oSpecificHelperClass.GetSaveValue(sDataPointProp, oNode);
          sOldAddress = oNode.GetPropertyValue(sAddrProp);
          sOldAddressESp3 = oNode.GetPropertyValue(sAddrESP3Prop);
          if (sOldValue == sDataPointOld && sOldAddress == sAddrOld
            && sOldAddressESp3 == sAddrESP3Old)
          {
            // References with address "0" are never followed, so nodes that only share zero
            // addresses stay untouched.
            if (sAddrOld != "0")
            {
              // Example: old ("L","5","0") and new ("L","7","2") rewrite a match to location L,
              // address 7 and ESP3 2. With new location "M", the match keeps location "L" and both
              // addresses are set to "0", so the reference is dropped rather than moved.
              if (sDataPointOld != sDataPointNew)
              {
                oNode.SetPropertyValue(sAddrProp, "0");
                oNode.SetPropertyValue(sAddrESP3Prop, "0");
              }
              else
              {
                oNode.SetPropertyValue(sDataPointProp, sDataPointNew);
                oNode.SetPropertyValue(sAddrProp, sAddrNew);
                oNode.SetPropertyValue(sAddrESP3Prop, sAddrESP3New);
              }
              // The display name is refreshed through the dependency manager, so whichever
              // dependency owns the referencing node rebuilds its text.
              this.m_oDependencyManager.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
            }
          }
        }
      }
    }


    /// <summary>
    /// This method updates the Condition Node
    /// </summary>
    /// <param name="oOldProperties">old properties in arrayList</param>
    /// <param name="oNewProperties">new properties in arrayList</param>
    /// <param name="oLogicalGrouping">the logical grouping node</param>
    private void UpdatedConditionCounterNodes(ArrayList oOldProperties, ArrayList oNewProperties, CTreeNode oLogicalGrouping)
    {
      // Only index 1, the address, is read from each triple; location and ESP3 address play no
      // part for condition counters.
      string sAddrOld = "0";
      string sAddrNew = "0";

      string sOldAddress;


      ArrayList oNodeList = new ArrayList();
      if (oOldProperties != null)
      {
        if (oOldProperties.Count > 2)
        {
          sAddrOld = (string)oOldProperties[1];
        }
      }
      if (oNewProperties != null)
      {
        if (oNewProperties.Count > 2)
        {
          sAddrNew = (string)oNewProperties[1];
        }
      }

      CTreeNode oNode;
      // Condition counters keep their reference in the condition state address property, which is
      // the name resolved here.
      string sAddrProp1 = m_oEnv.GetResource(ResConditionStateAddress);

      m_oSpecificHelperClass.GetAllOfSpecificName(oNodeList, oLogicalGrouping, CMagicPanelNodeNames.ConditionCounter, true);
      foreach (object oObject in oNodeList)
      {
        oNode = (CTreeNode)oObject;
        sOldAddress = oNode.GetPropertyValue(sAddrProp1);
        // Only the address is compared here, so every condition counter with the old address,
        // unless it is "0", is moved to the new one; on deletion it gets "0".
        if ((sOldAddress == sAddrOld) && (sAddrOld != "0"))
        {
          oNode.SetPropertyValue(sAddrProp1, sAddrNew);
          this.m_oDependencyManager.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
        }
      }
    }

    /// <summary>
    /// This method updates the Channel Node
    /// </summary>
    /// <param name="oOldProperties">old properties in arrayList</param>
    /// <param name="oNewProperties">new properties in arrayList</param>
    /// <param name="oLogicalGrouping">the logical grouping node</param>
    private void UpdateChannelNodes(ArrayList oOldProperties, ArrayList oNewProperties, CTreeNode oLogicalGrouping)
    {
      // Same defaults as in UpdatePickedNode, so a null new list yields location "" and addresses
      // "0".
      string sDataPointOld = "";
      string sDataPointNew = "";

      string sAddrOld = "0";
      string sAddrNew = "0";
      string sAddrESP3Old = "0";
      string sAddrESP3New = "0";

      ArrayList oNodeList = new ArrayList();
      if (oOldProperties != null)
      {
        if (oOldProperties.Count > 2)
        {
          sDataPointOld = (string)oOldProperties[0];
          sAddrOld = (string)oOldProperties[1];
          sAddrESP3Old = (string)oOldProperties[2];
        }
      }
      if (oNewProperties != null)
      {
        if (oNewProperties.Count > 2)
        {
          sDataPointNew = (string)oNewProperties[0];
          sAddrNew = (string)oNewProperties[1];
          sAddrESP3New = (string)oNewProperties[2];
        }
      }

      CTreeNode oNode;
      string sOldValue;
      // Channels store a reference as one string, location.address.esp3, for example "L.5.0", so
      // all three values must match together.
      string sPointAddr = sDataPointOld + "." + sAddrOld + "." + sAddrESP3Old;
      string sPointAddrNew = sDataPointNew + "." + sAddrNew + "." + sAddrESP3New;
      // Fallback used when the location changes: the old location is kept and both addresses are
      // zeroed, for example "L.0.0".
      string sChannelNode = sDataPointOld + ".0.0";
      string sAddrProp1 = m_oEnv.GetResource(ResChannelAddress);

      m_oSpecificHelperClass.GetAllOfSpecificName(oNodeList, oLogicalGrouping, CMagicPanelNodeNames.Channel, true);
      foreach (object oObject in oNodeList)
      {
        oNode = (CTreeNode)oObject;
        sOldValue = oNode.GetPropertyValue(sAddrProp1);
        // Example: a channel holding "L.5.0" becomes "L.7.2" for new ("L","7","2"), but "L.0.0"
        // for new ("M","7","2"). Channels pointing at address "0" are never changed.
        if ((sOldValue == sPointAddr) && (sAddrOld != "0"))
        {
          if (sDataPointOld != sDataPointNew)
          {
            oNode.SetPropertyValue(sAddrProp1, sChannelNode);
          }
          else
          {
            oNode.SetPropertyValue(sAddrProp1, sPointAddrNew);
          }
          this.m_oDependencyManager.UpdateDisplayNameOfNode(oNode, oNode.LinkedTreeNode);
        }
      }
    }

    /// <summary>
    /// This method is used to set the new added Outputs 
    /// </summary>
    /// <param name="oCurrentNode">the current node</param>
    /// <param name="oOldPropertiesFromOnUpdate">the old properties</param>
    private void CheckForOutputSet(CTreeNode oCurrentNode, ArrayList oOldPropertiesFromOnUpdate)
    {
      // Keeps the environment's NewOutputs list in step with output nodes: a node is added when it
      // gets a positive address or changes location while addressed, and removed when its address
      // drops from positive to 0.
      string sSCLocation = m_oEnv.GetResource(ResSCLocation);
      string sAddress = m_oEnv.GetResource(ResAddress);
      string sSCLocationRes = m_oSpecificHelperClass.GetSaveValue(sSCLocation, oCurrentNode);
      if (m_oSpecificHelperClass.IsOutputNode(sSCLocationRes))
      {
        try
        {
          // Get the object for new outputs from environment if it does not exists insert new output node into the list
          object oTempResult = m_oEnv.GetObject(CEnvironmentClassKeys.NewOutputs);
          ArrayList oArrayListResult = null;
          if (oTempResult == null)
          {
            oArrayListResult = new ArrayList();
            m_oEnv.AttachObject(CEnvironmentClassKeys.NewOutputs, oArrayListResult);
          }
          else if (oTempResult is ArrayList)
          {
            // insert output node into the list
            oArrayListResult = (ArrayList)oTempResult;
          }
          if (oArrayListResult != null)
          {
            int iPositionOfAddress = 0;
            int iPositionOfSCLocation = 0;
            iPositionOfAddress = oCurrentNode.GetPropertyPosition(sAddress);
            iPositionOfSCLocation = oCurrentNode.GetPropertyPosition(sSCLocation);
            // Nodes without an address property are skipped.
            if (iPositionOfAddress >= 0)
            {

              #region Check for RSM node
              bool bFlagIsRSM = false;
              int iTempAddress = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(iPositionOfAddress).Trim());
              // The baseline is either the old properties from an update, or, on addition, a copy
              // of the current properties with the address forced to "0", so that a newly added
              // node with a positive address counts as newly addressed.
              ArrayList oTempoOldProperties = null;
              if (oOldPropertiesFromOnUpdate != null)
              {
                oTempoOldProperties = oOldPropertiesFromOnUpdate;
              }
              else
              {
                oTempoOldProperties = new ArrayList();
                oCurrentNode.CopyAllProperties(oTempoOldProperties, null);
                oTempoOldProperties[iPositionOfAddress] = "0";
              }
              // The RSM check only applies to nodes with a positive address whose location is one
              // of the four listed SI types; all others keep the flag false.
              if (iTempAddress > 0)
              {
                if ((sSCLocationRes == CAllSiTypes.MP_SI_POINT)
                  || (sSCLocationRes == CAllSiTypes.MP_SI_NAC)
                  || (sSCLocationRes == CAllSiTypes.MP_SI_STATUS)
                  || (sSCLocationRes == CAllSiTypes.MP_SI_HVAC)
                  )
                {
                  /// Get the Area where Nodes are sitting
                  CTreeNode oDataPointNode = null;
                  // The Area dependency is fetched from the manager to find the data point node;
                  // if GetSet32Node throws, the node is treated as missing and the station check
                  // is skipped.
                  CZoneAreaDependency oZoneAreaDependency = (CZoneAreaDependency)this.DependencyManager.GetDependencyObject(CMagicPanelNodeNames.Area);
                  if (oZoneAreaDependency != null)
                  {
                    try
                    { oDataPointNode = oZoneAreaDependency.GetSet32Node(oCurrentNode); }
                    catch (Exception)
                    { oDataPointNode = null; }

                    // An HVAC node whose device type property is not "1" is flagged at once,
                    // without looking at stations.
                    if (sSCLocationRes == CAllSiTypes.MP_SI_HVAC)
                    {
                      if (!oCurrentNode.IsEqualTo(m_oEnv.GetResource(ResDeviceType), "1", true))
                      {
                        bFlagIsRSM = true;
                      }

                    }
                    if ((oDataPointNode != null) && (bFlagIsRSM == false))
                    {
                      ArrayList oEvents = new ArrayList();
                      // Otherwise the flag is set when the data point node's station values
                      // contain "location.address.0"; for example, location L and address 12 give
                      // "L.12.0".
                      string sMatchAddressSC = sSCLocationRes + "." + iTempAddress.ToString() + ".0";
                      oDataPointNode.GetMultiplePropertyValues(m_oEnv.GetResource(ResStation), oEvents);
                      bFlagIsRSM = oEvents.Contains(sMatchAddressSC);
                    }
                  }
                }
              }
              #endregion

              // Flagged nodes are never added. A node with a positive address is added when its
              // location changed or its old address was 0; Contains prevents duplicates. A node
              // whose address went from positive to 0 is removed if it is listed.
              if ((iPositionOfSCLocation > 0) &&
                (oCurrentNode.GetPropertyValue(iPositionOfSCLocation) != oTempoOldProperties[iPositionOfSCLocation].ToString())
                && (iTempAddress > 0) && (!oArrayListResult.Contains(oCurrentNode)) && (bFlagIsRSM == false))
              {
                oArrayListResult.Add(oCurrentNode);
              }
              else if ((CBasicHelperClass.ConvertToInt(oTempoOldProperties[iPositionOfAddress].ToString().Trim()) == 0)
                && (iTempAddress > 0) && (!oArrayListResult.Contains(oCurrentNode)) && (bFlagIsRSM == false))
              {
                oArrayListResult.Add(oCurrentNode);
              }
              else if ((CBasicHelperClass.ConvertToInt(oTempoOldProperties[iPositionOfAddress].ToString().Trim()) > 0)
                && (iTempAddress == 0)
                && (oArrayListResult.Contains(oCurrentNode)))
              {
                oArrayListResult.Remove(oCurrentNode);
              }
            }
          }
        }
        catch
        { }
      }
    }
    #endregion Private & Protected Methods

    #region Protected Data Members
    /// <summary>
    /// variable holding MagicPanel Specific helper class
    /// </summary>
    protected CMagicPanelSpecificHelperClass m_oSpecificHelperClass;
    #endregion Protected Data Members

    #region Private Data Members
    /// <summary>
    /// Rule key read from CXMLReadWriteKeys in the constructor.
    /// </summary>
    private readonly string m_sVerify_rr20012;
    /// <summary>
    /// Set by OnBeforeAddition and consumed and reset by OnAfterAddition; the pair relies on one
    /// addition being processed at a time per instance.
    /// </summary>
    private bool m_bClearSupression;
    #endregion Private Data Members
  }

  /// <summary>
  /// Dependency manager for auxiliary power nodes.
  /// This manager handles the display names of these nodes
  /// </summary>
  public class CAuxPowerDependency : CGenericSIDependency
  {
    #region Constants
    /// <summary>
    /// Same rule key as the base class uses for NAC batteries.
    /// </summary>
    private const string AutoINCR20005 = "Auto_INCR_rr20005";
    /// <summary>
    /// Resource ids for the two default display names: one for nodes under an ENOT parent, one for
    /// all others.
    /// </summary>
    private const int ResDisplayNameENOTPower = 89053;
    private const int ResDisplayNamePower = 88201;
    #endregion Constants

    #region Constructors
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="oEnv">Environment Manager</param>
    public CAuxPowerDependency(CEnvironmentClass oEnv)
      : base(oEnv)
    {
    }
    #endregion Constructors

    #region Public Methods
    /// <summary>
    /// Called before the addition of a node to the tree
    /// </summary>
    /// <param name="oNewAddedNode">Node to be added</param>
    /// <returns>true on success</returns>
    public override bool OnBeforeAddition(CTreeNode oNewAddedNode)
    {
      // Unlike the base class, this suppresses for any node under a conventional module, LSN NAC
      // or NAC module, whatever its name; the base OnBeforeAddition then still applies its own
      // flag logic.
      CTreeNode oParent = oNewAddedNode.m_oParent;
      if (oParent != null
          && (oParent.GetNodeName() == CMagicPanelNodeNames.ConventionalModule
              || (oParent.GetNodeName() == CMagicPanelNodeNames.LsnNac
              || oParent.GetNodeName() == CMagicPanelNodeNames.NAC_Module)))
      {
        oNewAddedNode.m_oDefaultNode.SupressExecution(AutoINCR20005);
      }
      base.OnBeforeAddition(oNewAddedNode);
      return true;

    }

    /// <summary>
    /// Called when the node is added
    /// </summary>
    /// <param name="oNewAddedNode">node to be added</param>
    /// <param name="oNewAddedTreeNode">The corresponding tree node</param>
    /// <returns></returns>
    public override bool OnAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode)
    {
      // Set proper display name
      SetProperDisplayName(oNewAddedNode);
      // The default display name is set before the base addition runs.
      return base.OnAddition(oNewAddedNode, oNewAddedTreeNode);
    }

    /// <summary>
    /// Called after the finishing the addition of the node
    /// </summary>
    /// <param name="oNewAddedNode">The added node</param>
    /// <param name="oNewAddedTreeNode">The added Tree node</param>
    /// <param name="oDragDropEffects">The drag drop specifications</param>
    /// <returns>true on success</returns>
    public override bool OnAfterAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode,
        DragDropEffects oDragDropEffects)
    {
      // The base post-addition runs first and may clear suppression itself through its flag.
      base.OnAfterAddition(oNewAddedNode, oNewAddedTreeNode, oDragDropEffects);
      // Suppressed properties are cleared after every addition, whether or not this class
      // suppressed anything.
      oNewAddedNode.m_oDefaultNode.ClearSurpressedProperties();
      return true;
    }

    /// <summary>
    /// Sets proper display name for the node
    /// </summary>
    /// <param name="oCurrentNode">The current node</param>
    protected void SetProperDisplayName(CTreeNode oCurrentNode)
    {
      // The ENOT test is made on the direct parent; the chosen text is written to the default
      // node's display name.
      if ((oCurrentNode.m_oParent != null) &&
        (oCurrentNode.m_oParent.GetNodeName() == CMagicPanelNodeNames.ENOT))
      {
        oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName = m_oEnv.GetResource(ResDisplayNameENOTPower);
      }
      else
      {
        oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName = m_oEnv.GetResource(ResDisplayNamePower);
      }
    }

    /// <summary>
    /// On Update of Properties this method processes the required information changes
    /// And returns a resource to SourceView to be shown
    /// </summary>
    /// <param name="oCurrentNode">the node switched to</param>
    /// <param name="oCurrentTreeNode">the Corresponding TreeNode</param>
    /// <param name="oOldProperties">old properties of this node</param>
    /// <returns>true on successfull execution</returns>
    public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode
          , ArrayList oOldProperties)
    {
      // The default display name is set before the base update propagates address changes.
      SetProperDisplayName(oCurrentNode);
      return base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
    }
    /// <summary>
    /// This method updates the Displaying node name 
    /// in case that something has changed in the passive nodes 
    /// </summary>
    /// <param name="oCurrentNode">the given node</param>
    /// <param name="oCurrentTreeNode">the TreeNode</param>
    /// <returns></returns>
    public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
    {
      try
      {
        CNACDisplayNameHandling oNACDisplayNameHandling = new CNACDisplayNameHandling(m_oEnv);
        // Unlike the base class, every node under a NAC module or LSN NAC gets NAC name handling,
        // not only batteries.
        if (oCurrentNode.m_oParent.GetNodeName() == CMagicPanelNodeNames.NAC_Module ||
            oCurrentNode.m_oParent.GetNodeName() == CMagicPanelNodeNames.LsnNac)
        {
          oNACDisplayNameHandling.UpdateDisplayName(oCurrentNode, true);
        }
      }
      catch (Exception)
      {
        // do nothing.
      }
      // The default display name is set again before the base display update.
      SetProperDisplayName(oCurrentNode);
      return base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
    }
    #endregion Public Methods
  }

    /// <summary>
    /// Relay dependency with two variants, told apart by whether the property named by resource
    /// 20016 holds "1" or "2"; variant 1 also manages a RAS node under the same parent.
    /// </summary>
    public class CNSBRelaySpecificDependencies : CStatusNodeDependency
    {
        /// <summary>
        /// Variant value that marks the second relay, used in OnAddition.
        /// </summary>
        private const string m_sSecondRelay = "2";
        const string m_oDefaultNameForFirstNode = "KA";
        const string m_oDefaultNameForSecondNode = "SA";
        /// <summary>
        /// Display texts for variant 1 and for any other variant.
        /// </summary>
        const string m_oDefaultDisplayNameForFirstNode = "KA1-KA2/KR-R-RR";
        const string m_oDefaultDisplayNameForSecondNode = "SA-SB";
        /// <summary>
        /// Display text of the COtherEnums.ST_YES entry, written into the secondary relay property
        /// of each added second relay.
        /// </summary>
        private string m_sNoKeyword;
 
        public CNSBRelaySpecificDependencies(CEnvironmentClass Env): base(Env) 
        {
			// The SiTypes enum list must already be attached to the environment when this
			// constructor runs.
			CEnumList SiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            m_sNoKeyword = SiTypes.GetDisplayValue(COtherEnums.ST_YES);
        }

        public override bool OnAddition(CTreeNode NewAddedNode, TreeNode NewAddedTreeNode)
        {
            bool bRetVal = false;
            string sNodeNameProv = m_oEnv.GetResource(20016);
            string sSecondaryRelay = m_oEnv.GetResource(61802);
            // Only a variant "2" node gets the secondary relay value at addition.
            if (NewAddedNode.IsEqualTo(sNodeNameProv, m_sSecondRelay, true))
            {
                NewAddedNode.SetPropertyValue(sSecondaryRelay, m_sNoKeyword);
                bRetVal = true;
            }

            // Returns true if either this step or the base addition reported true.
            bRetVal |= base.OnAddition(NewAddedNode, NewAddedTreeNode);

            return bRetVal;
        }

        public override bool UpdateDisplayNameOfNode(CTreeNode CurrentNode, TreeNode CurrentTreeNode)
        {
            // Returns true only when an object number or a label contributed to the name; the base
            // display update is not called.
            bool bRetVal = false;
            string sDisplayName;
            string sObjectNumberProv = m_oEnv.GetResource(20005);
            string sObjectNo = m_oEnv.GetResource(20012);
            string sLabel = m_oEnv.GetResource(20003);
            string sNodeNameProv = m_oEnv.GetResource(20016);
            string sObjectNum = CurrentNode.GetPropertyValue(sObjectNumberProv);
            string sObjNo = CurrentNode.GetPropertyValue(sObjectNo);
            string sLabelCheck = CurrentNode.GetPropertyValue(sLabel);
            string sNodeNameProvValue = CurrentNode.GetPropertyValue(sNodeNameProv);
            if (sNodeNameProvValue == 1.ToString())
            {
                sDisplayName = m_oDefaultDisplayNameForFirstNode;
            }
            else
            {
                sDisplayName = m_oDefaultDisplayNameForSecondNode;
            }
            // Example: variant "1", number "12", sub number "3", label "Hall" give "1
            // KA1-KA2/KR-R-RR - 12/3 - Hall". The sub number is appended only together with a
            // valid number.
            sDisplayName = sNodeNameProvValue + " " + sDisplayName;
            if ((sObjectNum != "0") && (sObjectNum != ""))
            {
                sDisplayName = sDisplayName + " - " + sObjectNum;
                if ((sObjNo != "0") && (sObjNo != ""))
                {
                    sDisplayName = sDisplayName + "/" + sObjNo;
                }
                bRetVal = true;
            }

            if (sLabelCheck != "")
            {
                sDisplayName = sDisplayName + " - " + sLabelCheck;
                bRetVal = true;
            }

            CurrentNode.m_sDisplayName = sDisplayName;
            // The tree text is written only when it differs, so unchanged names cause no tree
            // update.
            if (CurrentTreeNode != null)
            {
                if (CurrentTreeNode.Text != sDisplayName)
                {
                    CurrentTreeNode.Text = sDisplayName;
                }
            }

            return bRetVal;
        }
        public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
        {
            bool bRetVal = base.OnUpdateOfProperties(oCurrentNode, oCurrentTreeNode, oOldProperties);
            string sObjectNumber;
            string sCardPortLabel;
            CTreeNode oResults;
            string sPhysicalAddress;
            CDeletion oDeletionProcess;
            string sNodeNameProv = m_oEnv.GetResource(20016);
            string sRASNodeIdentifier = oCurrentNode.GetPropertyValue(sNodeNameProv);
            // Only variant "1" manages the RAS node; other variants just run the base update.
            if (sRASNodeIdentifier == 1.ToString())
            {
                sObjectNumber = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20010));
                sCardPortLabel = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(61803));
                oResults = m_oHelperClass.SetSelectedTreeNode(oCurrentNode.m_oParent, CMagicPanelNodeNames.RAS, false);
                // When location and card port label joined by "." equal MP_SI_INVALID_MP_ST_RAS
                // and no RAS node exists, one is created at position 2 under the parent, in both
                // the data tree and the view.
                if (sObjectNumber + "." + sCardPortLabel == CAllSiTypes.MP_SI_INVALID_MP_ST_RAS)
                {
                    if (oResults == null)
                    {
                        oResults = new CTreeNode((CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.RAS]);
                        m_oHelperClass.AddNode(oCurrentNode.m_oParent, oResults, 2);
                        m_oHelperClass.AddToTree(oCurrentNode.m_oParent.LinkedTreeNode, oResults, 2);
                        sPhysicalAddress = m_oHelperClass.GetPhysicalAddress(oCurrentNode, m_oEnv);
                        // The physical address and the value "3" are set only when an address is
                        // found, but both properties become read-only either way.
                        if (sPhysicalAddress != null)
                        {
                            oResults.SetPropertyValue(m_oEnv.GetResource(62466), sPhysicalAddress);
                            oResults.SetPropertyValue(m_oEnv.GetResource(62471), "3");
                        }
                        oResults.SetReadOnly(m_oEnv.GetResource(62466), true);
                        oResults.SetReadOnly(m_oEnv.GetResource(62471), true);
                        m_oDependencyManager.SetFont(oResults, false);
                    }
                }
                else if (oResults != null)
                {
                    // In every other case an existing RAS node is force-deleted through the
                    // environment's deletion object.
                    oDeletionProcess = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                    oDeletionProcess.ForcedDeleteNode(oResults, oResults.LinkedTreeNode);
                }
            }

            return bRetVal;
        }
        override public bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
        {
            CTreeNode oResults;
            CDeletion oDeletionProcess;
            string sNodeNameProv = m_oEnv.GetResource(20016);
            string sRASNodeIdentifier = oNodeToBeDeleted.GetPropertyValue(sNodeNameProv);
            // Deleting a variant "1" node force-deletes the RAS node under its parent before the
            // base deletion runs.
            if (sRASNodeIdentifier == 1.ToString())
            {
                oResults = m_oHelperClass.SetSelectedTreeNode(oNodeToBeDeleted.m_oParent, CMagicPanelNodeNames.RAS, false);
                if (oResults != null)
                {
                    oDeletionProcess = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                    oDeletionProcess.ForcedDeleteNode(oResults, oResults.LinkedTreeNode);
                }
            }
            return base.OnDeletion(oNodeToBeDeleted, oTreeNodeToBeDeleted);
        }
    }
    public class COutputDependency : CNodeDependency
    {
        /// <summary>
        /// Ports up to this number are handled one way and ports above it another way in
        /// OnBeforeAddition.
        /// </summary>
        private int m_iMaxPortNumberSwitchable;
        private string m_sPortPropertyName;
        private string m_sUsedForPropertyName;
        private string m_sUsedForDefaultValue;
        private string m_sObjectNumber;
        private string m_sBatteryBackup;
        private string m_sLabel;
        private CExtendedHelperClass m_oHelperClass;

        /// <summary>
        /// Property names are resolved once here from resource ids; the used-for default is also a
        /// resource text.
        /// </summary>
        public COutputDependency(CEnvironmentClass Env) : base(Env)
        {
            m_iMaxPortNumberSwitchable = 3;
            m_sPortPropertyName = m_oEnv.GetResource(20016);
            m_sUsedForPropertyName = m_oEnv.GetResource(66751);
            m_sUsedForDefaultValue = m_oEnv.GetResource(90174);
            m_sObjectNumber = m_oEnv.GetResource(20005);
            m_sBatteryBackup = m_oEnv.GetResource(66752);
            m_sLabel = m_oEnv.GetResource(20003);
            m_oHelperClass = new CExtendedHelperClass();
        }
        override public bool OnBeforeAddition(CTreeNode oNewAddedNode)
        {
            ArrayList oSameNodesFound = new ArrayList();
            // The base result is ignored; this hook always returns true.
            base.OnBeforeAddition(oNewAddedNode);
            CTreeNode oResults;

            string sPortNumber = oNewAddedNode.GetPropertyValue(m_sPortPropertyName);
            int iPortNumber;
            // A port text that int.Parse rejects falls back to ConvertToInt.
            try
            {
                iPortNumber = int.Parse(sPortNumber);
            }
            catch (Exception)
            {
                iPortNumber = CBasicHelperClass.ConvertToInt(sPortNumber);
            }

            // The battery backup property is disabled for every port.
            int iPropIndex = oNewAddedNode.GetPropertyPosition(m_sBatteryBackup);
            oNewAddedNode.SetDisableStatus(iPropIndex, true);
            // Example: port "5" is above 3, so the used-for property gets its default and the
            // object number is filled in; port "2" instead has its object number and label
            // disabled.
            if (iPortNumber > m_iMaxPortNumberSwitchable)
            {
                oNewAddedNode.SetPropertyValue(m_sUsedForPropertyName, m_sUsedForDefaultValue);
                iPropIndex = oNewAddedNode.GetPropertyPosition(m_sBatteryBackup);

                oSameNodesFound.Clear();
                oResults = m_oHelperClass.SetSelectedTreeNode(oNewAddedNode, CMagicPanelNodeNames.Panel, true);
                if (oResults != null)
                {
                    m_oHelperClass.GetAllOfSpecificName(oSameNodesFound, oResults, oNewAddedNode.GetNodeName(), true);
                    // The object number is filled with the first value available among same-named
                    // nodes under the enclosing panel, with the limits passed as 60000 and 1;
                    // without a panel nothing is filled.
                    m_oHelperClass.FillUpWithFirstAvailable(oNewAddedNode, oSameNodesFound, m_sObjectNumber, 60000, 1);
                }
                oSameNodesFound.Clear();
            }
            else
            {
                iPropIndex = oNewAddedNode.GetPropertyPosition(m_sObjectNumber);
                oNewAddedNode.SetDisableStatus(iPropIndex, true);

                iPropIndex = oNewAddedNode.GetPropertyPosition(m_sLabel);
                oNewAddedNode.SetDisableStatus(iPropIndex, true);
            }

            return true;
        }
    }
    public class CPanelClusterDependency : CNodeDependency
    {
        public CPanelClusterDependency(CEnvironmentClass Env) : base(Env)
        {
        }
		
		/// <summary>
		/// On load the main tree view's DoNotExpandCollapse is cleared and the linked tree node is
		/// expanded; nodes not yet shown in the tree are skipped.
		/// </summary>
		override public bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
		{
			if (oCurrentNode.LinkedTreeNode != null) 
			{
				PanelView.m_otvMainTreeView.DoNotExpandCollapse = false;
				oCurrentNode.LinkedTreeNode.Expand();
			}

			return base.OnLoadFromSavedFile(oCurrentNode);
		}

        /// <summary>
        /// Builds the default name, then " - account" when the trimmed account name is not empty,
        /// then " - description" unless the description is empty or PropertyNotFound. For example,
        /// account "A1" with no description yields "&lt;default&gt; - A1". The result is also used
        /// as dialog caption.
        /// </summary>
        override public bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            CBasicHelperClass BasicHelper = new CBasicHelperClass();
            string sAccountName = m_oEnv.m_sAccountName;
            string sDisplayName = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
            string sDescription = oCurrentNode.GetPropertyValue(m_oEnv.GetResource(20003));
            sAccountName = BasicHelper.SafeTrim(sAccountName);
            if (sAccountName != "")
            {
                sDisplayName = sDisplayName + " - " + sAccountName;
            }

            if (sDescription != "" && sDescription != General.PropertyNotFound)
            {
                sDisplayName = sDisplayName + " - " + sDescription;
            }
           
            oCurrentNode.m_sDisplayName = sDisplayName;
            oCurrentNode.m_sDialogCaption = sDisplayName;
            if (oCurrentTreeNode != null)
            {
                oCurrentTreeNode.Text = sDisplayName;
            }

            // Always true; the base display update is not called.
            return true;
        }

    }
    public class CPanelCommunicationDependency : CNodeDependency
    {

        public CPanelCommunicationDependency(CEnvironmentClass Env)
            : base(Env)
        {
        }
        /// <summary>
        /// A per-node check is always requested, with empty grouping values.
        /// </summary>
        override public bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
        {

            sGroupNodesOn = "";
            sGroupType = "";
            sScope = "";
            return true;
        }


        /// <summary>
        /// Reports an inconsistency when none of the communication objects below the node has the
        /// property from resource 67051 equal to the ST_YES display text; an empty list also gives
        /// the error.
        /// </summary>
        override public CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, CTreeNode oCTreeNodeObject, ArrayList oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
        {
            CExtendedHelperClass HelperClass = new CExtendedHelperClass();
            CConsistencyCheckResult oRetVal = new CConsistencyCheckResult(oCTreeNodeObject, this);
            if (bPerNodeConsistencyCheckRequired)
            {
                if (oCTreeNodeObject != null)
                {
                    CEnumList SiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
                    int iIndex = 0;
                    string sNoProp = m_oEnv.GetResource(67051);
                    string sNoKeyword = SiTypes.GetDisplayValue(COtherEnums.ST_YES);
                    CTreeNode oCommLoc = null;
                    ArrayList oCommLocs = new ArrayList();
                    bool bError = true;

                    oCommLocs.Clear();
                    HelperClass.GetAllOfSpecificType(oCommLocs, oCTreeNodeObject, CMagicPanelNodeNames.AllCommunicationObjects, true);
                    for (iIndex = 0; iIndex < oCommLocs.Count; iIndex++)
                    {
                        oCommLoc = (CTreeNode)oCommLocs[iIndex];
                        if (oCommLoc.IsEqualTo(sNoProp, sNoKeyword, true))
                        {
                            bError = false;
                            break;
                        }
                    }
                    if (bError)
                    {
                        oRetVal.AddError(AutoCorrectionType.NotValid,
                                    Result.AnInconsistencyHasBeenDetected,
                                    AutoCorrection.NoClusterLocElemCouldBeFound,
                                    m_oEnv.GetResource(90203),
                                    null );
                    }
                    oCommLocs.Clear();
                    oCommLocs = null;
                }

            }
            // The result is added to the shared list only when it holds errors, but it is returned
            // in every case.
            if (oConsistencyCheckResults != null)
            {
                if (oRetVal.ErrorsDefined == true)
                {
                    oConsistencyCheckResults.Add(oRetVal);
                }
            }
            return oRetVal;
        }
    }

    public class CRelayHVDependency : CStatusNodeDependency
    {
        private const string Two = "2";
        public CRelayHVDependency(CEnvironmentClass Env) : base(Env)
        {
        }
        /// <summary>
        /// On load the node is excluded from validation when its location equals the HVAC display
        /// text and its variant property is "2"; every other node is included. The base load runs
        /// first.
        /// </summary>
        override public bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
        {
            CEnumList SiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            bool bRetVal = base.OnLoadFromSavedFile(oCurrentNode);
            string sType = m_oEnv.GetResource(20010);
            string sSecRelay = m_oEnv.GetResource(20016);
            string sHVAC = SiTypes.GetDisplayValue(CAllSiTypes.MP_SI_HVAC);

            string sBoard = oCurrentNode.GetPropertyValue(sType);
            string sSecRelayTmp = oCurrentNode.GetPropertyValue(sSecRelay);

            if (sBoard==sHVAC && sSecRelayTmp == Two )
            {
                oCurrentNode.IncludeNodeInAllValidationChecks = false;                
            }
            else
            {
                oCurrentNode.IncludeNodeInAllValidationChecks = true;
            }

            return bRetVal;
        }
    }

    public class CRelayMagicSensorsDependency : CStatusNodeDependency
    {
        /// <summary>
        /// Property name and display value used to decide visibility from the parent sensor.
        /// </summary>
        private string m_sLEDPresent;
        private string m_sLP_STEADY;

        public CRelayMagicSensorsDependency(CEnvironmentClass oEnv) : base(oEnv)
        {
            CEnumList SiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            m_sLEDPresent = m_oEnv.GetResource( 20075 );
            m_sLP_STEADY = SiTypes.GetDisplayValue(COtherEnums.LP_STEADY);
        }

        /// <summary>
        /// Visibility follows whether the parent sensor's LED property equals the LP_STEADY display
        /// text. With bLoadCheck true only this node's flag changes; otherwise the default node's
        /// flag is set too. Without a parent, or with a parent that is not a sensor, nothing
        /// changes.
        /// </summary>
        public void VisibleCheck( CTreeNode oCurrentNode, bool bLoadCheck )
        {
            CTreeNode oParent = oCurrentNode.m_oParent;
            if ( oParent != null )
            {
                if ( oParent.m_oDefaultNode.IsType( CMagicPanelNodeNames.AllSensors ) )
                {
                    if ( oParent.IsEqualTo( m_sLEDPresent, m_sLP_STEADY, true ) )
                    {
                        if ( !bLoadCheck )
                            oCurrentNode.m_oDefaultNode.Visible = true;

                        oCurrentNode.Visible = true;
                    }
                    else
                    {
                        if ( !bLoadCheck )
                            oCurrentNode.m_oDefaultNode.Visible = false;

                        oCurrentNode.Visible = false;
                    }
                }
            }
        }

        public override bool OnLoadFromSavedFile( CTreeNode oCurrentNode )
        {
            CTreeNode oParent = oCurrentNode.m_oParent;

            VisibleCheck( oCurrentNode, true );

            // A node hidden on load is moved to position 0 among its parent's sub nodes, and its
            // tree node is removed from the view with both links cleared.
            if ( !oCurrentNode.Visible && oParent != null )
            {
                oParent.m_oSubNodes.Remove( oCurrentNode );
                oParent.AddNode( oCurrentNode, 0 );

                if ( oParent.LinkedTreeNode != null && 
                     oCurrentNode.LinkedTreeNode != null && 
                     oParent.LinkedTreeNode.Nodes.Contains( oCurrentNode.LinkedTreeNode ) )
                {
                    oParent.LinkedTreeNode.Nodes.Remove( oCurrentNode.LinkedTreeNode );
                    oCurrentNode.LinkedTreeNode.Tag = null;
                    oCurrentNode.LinkedTreeNode = null;
                }

            }

            return base.OnLoadFromSavedFile( oCurrentNode );
        }

        public override bool OnBeforeAddition( CTreeNode oNewAddedNode )
        {
            // Sets both the default node's and this node's visibility before the base addition.
            VisibleCheck( oNewAddedNode, false );

            return base.OnBeforeAddition( oNewAddedNode );
        }
    };

    public class CRightsLevelDependency : CNodeDependency
    {
        private CExtendedHelperClass m_oHelperClass;
        private string m_sIDPropertyName;

        /// <summary>
        /// Levels with numbers up to this value are treated as fixed.
        /// </summary>
        public int FixedLevels
	    {
            get 
	        {
		        return 4;
	        }
	    }

        public CRightsLevelDependency(CEnvironmentClass Env)
            : base(Env)
        {
            m_oHelperClass = new CExtendedHelperClass();
            m_sIDPropertyName = m_oEnv.GetResource(69459);
        }

        /// <summary>
        /// Finds the enclosing Level and reads its ID, parsing with a ConvertToInt fallback; 0
        /// comes back when no Level is found, which counts as a fixed level.
        /// </summary>
        public int GetLevelNumber(CTreeNode oTreeNodeObject)
        {
            CTreeNode oResult = null;
            string sIndex = null;
            int iLevelNumber = 0;
            oResult = m_oHelperClass.SetSelectedTreeNode(oTreeNodeObject, CMagicPanelNodeNames.Level, true);
            if (oResult != null)
            {
                sIndex = oResult.GetPropertyValue(m_sIDPropertyName);
                try
                {
                    iLevelNumber = int.Parse(sIndex);
                }
                catch (Exception)
                {
                    iLevelNumber = CBasicHelperClass.ConvertToInt(sIndex);
                }
            }
            return iLevelNumber;
        }
        /// <summary>
        /// Tells the caller that DeletionPossible decides for this dependency.
        /// </summary>
        override public bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {

            return true;
        }

        /// <summary>
        /// Example: level 3 returns false and level 5 returns true.
        /// </summary>
        override public bool DeletionPossible(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            int iIndex = 0;
            bool bRetVal = true;

            iIndex = GetLevelNumber(oCurrentNode);
            if (iIndex <= FixedLevels)
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Allows 0 Right nodes below a fixed level, and returns int.MinValue in every other case.
        /// </summary>
        override public int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
        {
            if (oNodeToAdd.m_sNodeName == CMagicPanelNodeNames.Right)
            {
                if (GetLevelNumber(oBelow) <= FixedLevels)
                {
                    return 0;
                }
            }

            return int.MinValue;
        }

        override public bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            bool bRetVal = true;

            if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.Right)
            {
                string sRigthPropName = m_oEnv.GetResource(69454);
                string sMaskPropName = m_oEnv.GetResource(69455);
                string sRelativRight = m_oEnv.GetResource(69456);
                string sEveeVisibility = m_oEnv.GetResource(69457);
                string sDisplayValues = null;
                string sDisplayer = null;
                sDisplayValues = oCurrentNode.m_oDefaultNode.m_sDefaultDisplayName;
                CEnumList SiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
                if ( oCurrentNode.IsEqualTo( sEveeVisibility, SiTypes.GetDisplayValue( COtherEnums.ST_YES ), true ) )
                {
                    sDisplayer = m_oEnv.GetResource( 89457 );
                }
                else
                {
                    sDisplayer = m_oEnv.GetResource( 89458 );
                }
                sDisplayValues = sDisplayValues + " - (" + oCurrentNode.GetPropertyValue(sRigthPropName) + "/" + oCurrentNode.GetPropertyValue(sMaskPropName) + " - " + sDisplayer + "/" + oCurrentNode.GetPropertyValue(sRelativRight) + ")";
                oCurrentNode.m_sDisplayName = sDisplayValues;
                oCurrentNode.m_sDialogCaption = sDisplayValues;
                if (oCurrentTreeNode != null)
                {
                    oCurrentTreeNode.Text = sDisplayValues;
                }
                bRetVal = true;

            }
            else
            {
                bRetVal = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
            }

            return bRetVal;
        }
        /// <summary>
        /// The helper reference is dropped before the base class is disposed.
        /// </summary>
        override public void Dispose()
        {
            m_oHelperClass = null;
            base.Dispose();
        }

    }
}
