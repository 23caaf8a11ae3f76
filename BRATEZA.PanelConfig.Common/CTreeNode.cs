/*
 * Represents one node of an editable configuration tree that is built from a CDefaultNode
 * template. The template supplies the property names, initial values, attributes, special
 * properties and allowed children, and every instance keeps a link to it. Property values sit in a
 * list whose indexes match both the attribute list and the template's name list, while properties
 * marked Multiple keep their values in separate per-name lists. Children are split into a visible
 * list and a non-visible list by each child's Visible flag when it is added. Cloning constructors
 * copy values, attributes and subtrees, and deletion walks each subtree, unlinking and disposing
 * nodes before the dependency manager is told.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// A node of the configuration tree, holding its property values, attributes and sub nodes.
	/// </summary>
	public class CTreeNode
	{
		/// <summary>
		/// Plain flag: nothing here sets it true, and the name-copying clone copies it from the
		/// source node.
		/// </summary>
		public bool DisplayNameComputed
		{
			get
			{
                return m_bDisplayNameComputed;
			}
			set
			{
                m_bDisplayNameComputed = value;
			}
		}

		private bool m_bDisplayNameComputed;
        /// <summary>
        /// When true, DeleteAllSubNodes empties the subtree but does not dispose this node;
        /// DeleteAllSubNodes_Safe sets it around its call.
        /// </summary>
        private bool m_bDoNotDisposeCurrentNode;

        /// <summary>
        /// Template this node was built from. Property positions, names, dependency manager lookup
        /// and the Visible/Default rules are all read through it, so it must stay set until Dispose
        /// clears it.
        /// </summary>
        public CDefaultNode m_oDefaultNode;

        /// <summary>
        /// WinForms TreeNode shown for this node; deletion clears that TreeNode's Tag and drops
        /// this link.
        /// </summary>
        private TreeNode m_oTreeNode;
        private CDependencyManager m_oDependencyManager;

        /// <summary>
        /// Static, so it changes ToString output for every node at once.
        /// </summary>
        public static bool ShowParentInfoInDisplayName = false;
        /// <summary>
        /// Static switch shared by all instances; while true, each sub-node made by a cloning
        /// constructor is passed through AdjustSubNode before it is added.
        /// </summary>
        public static bool m_bCopyOperationGoingOn = false;
        /// <summary>
        /// One CPropertyModifiers per property, at the same index as its value in m_oProperties.
        /// </summary>
        protected ArrayList m_oPropertyAttributes;

		/// <summary>
		/// Set by AddNode; m_iIndex and ToString read it, and Dispose clears it.
		/// </summary>
		public CTreeNode m_oParent;
		public bool m_bPropertiesUpdated;
        public string m_sDialogCaption;
        public string m_sDisplayName;
        public string m_sSaveName;

        /// <summary>
        /// Property values by index, matching m_oPropertyAttributes and the template's
        /// m_oPropertyNames; null when the template has no properties, in which case the node may
        /// carry NodeText instead.
        /// </summary>
        protected ArrayList m_oProperties;
		/// <summary>
		/// Children whose Visible flag was true when added; null when the template allows no
		/// sub-nodes.
		/// </summary>
		public ArrayList m_oSubNodes;
        /// <summary>
        /// Children whose Visible flag was false when added; created and left null together with
        /// m_oSubNodes.
        /// </summary>
        public ArrayList m_oNonVisibleSubNodes;


        /// <summary>
        /// Maps a property name to an ArrayList of values for properties whose attribute is
        /// Multiple; created only when the template reports multiple-level properties.
        /// </summary>
        protected SortedList m_oMultipleLevelProperties;
        /// <summary>
        /// Special properties copied from the template, keyed by name in sorted order.
        /// </summary>
        protected SortedList m_oSpecialProperties;
        protected string m_sNodeName;

        private string m_sUsedRESXfile;

        public TreeNode LinkedTreeNode
        {
            get 
            {
                return m_oTreeNode;
            }
            set
            {
                m_oTreeNode = value;
            }
        }

        /// <summary>
        /// Fetched lazily from the template's environment on first use and cached until Dispose
        /// clears it.
        /// </summary>
        private CDependencyManager DependencyManager
        {
            get
            {
                if(m_oDependencyManager == null)
                {
                    m_oDependencyManager = (CDependencyManager)m_oDefaultNode.m_oEnv.GetObject
                                                                                (
                                                                                    CEnvironmentClassKeys.DependencyManagerKey
                                                                                );
                }

                return m_oDependencyManager;
            }
        }
        public int NoOfPossibleSubNodes
        {
            get
            {
                return m_oDefaultNode.NoOfSubNodes;
            }
        }

        /// <summary>
        /// Counts stored values, so it is 0 for a node with no property list, which is also the
        /// condition that lets NodeText hold a value.
        /// </summary>
        public int m_iNoOfProperties
		{
			get
			{
				if (m_oProperties != null)
				{
					return m_oProperties.Count;
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Position among the parent's visible children. A root node, or one not found in the
		/// visible list (for example one kept in the non-visible list), reports 0, so the result
		/// cannot tell them apart from the first child.
		/// </summary>
		public int m_iIndex
		{
			get
			{
				int iPosition = 0;
				if (m_oParent != null)
				{
					iPosition = m_oParent.m_oSubNodes.IndexOf(this);
					if (iPosition < 0)
					{
						iPosition = 0;
					}
				}
				return (iPosition);
			}
		}

		public int m_iNoOfSubNodes
		{
			get
			{
				if (m_oSubNodes != null)
				{
					return m_oSubNodes.Count;
				}
				else
				{
					return 0;
				}
			}
		}

        /// <summary>
        /// Counts only direct non-visible children; GetTotalNoOfSubNodes counts the whole subtree.
        /// </summary>
        public int NoOfNonVisibleSubNodes
        {
            get
            {
                if (m_oNonVisibleSubNodes != null)
                {
                    return m_oNonVisibleSubNodes.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Read from the template's ppDialogFile property on first use and cached; setting null
        /// makes the next read fetch it from the template again.
        /// </summary>
        public string UsedRESXfile
        {
            get
            {
                if (m_sUsedRESXfile == null)
                {
                    m_sUsedRESXfile = m_oDefaultNode.GetProperty(DefaultProperties.ppDialogFile);
                }
                return m_sUsedRESXfile;
            }
            set
            {
                m_sUsedRESXfile = value;
            }
        }

        private string m_sText;
        
        /// <summary>
        /// Single text value used by nodes that have no properties. Both getter and setter yield
        /// null once any property exists, so a non-null NodeText is what other methods test to
        /// decide they are in text mode.
        /// </summary>
        public string NodeText
        {
            get
            {
                if (m_iNoOfProperties <= 0)
                {
                    return m_sText;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (m_iNoOfProperties <= 0)
                {
                    m_sText = value;
                }
                else
                {
                    m_sText = null;
                }
            }
        }

        private CPropertyModifiers m_oNodeTextModifier;
        public CPropertyModifiers NodeTextModifier
        {
            get
            {
                return m_oNodeTextModifier;
            }
            set
            {
                m_oNodeTextModifier = value;
            }
        }

		 private bool m_bIncludeNodeInAllValidationChecks;
		 public bool IncludeNodeInAllValidationChecks
		 {
			 get
			 {
				 return m_bIncludeNodeInAllValidationChecks;
			 }
			 set
			 {
				 m_bIncludeNodeInAllValidationChecks = value;
			 }
		 }
		

        private bool m_bHideAllChildNodes;
        public bool HideAllChildNodes
        {
            get
            {
                return m_bHideAllChildNodes;
            }
            set
            {
                m_bHideAllChildNodes = value;
            }
        }

        private bool m_bDefault;
        /// <summary>
        /// Recomputed on every read. A ppDefault value of YES sets the stored flag true; then a
        /// ppDefaultControl rule, four backslash-separated fields, is checked: fields 0 to 2 go to
        /// PropertyValid against this node, and only if it holds does field 3, compared
        /// case-insensitively with trueKey, decide the result. Otherwise the last stored value is
        /// returned.
        /// </summary>
        public bool Default
		{
			get
			{
                string sDefaultValue;
                sDefaultValue = m_oDefaultNode.GetProperty(DefaultProperties.ppDefault);
                if (sDefaultValue == DefaultPropertyValues.YES)
                {
                    m_bDefault = true;
                }

                sDefaultValue = m_oDefaultNode.GetProperty(DefaultProperties.ppDefaultControl);
                if (sDefaultValue != General.DefaultPropertyNotFound)
                {
                    CBasicHelperClass oBasicHelper = new CBasicHelperClass();

                    // The rule must have at least four backslash-separated fields, since indexes 0
                    // to 3 are read.
                    string [] sTemp = sDefaultValue.Split('\\');
                    if (oBasicHelper.PropertyValid(sTemp[0], sTemp[1], sTemp[2], this, ':', m_oDefaultNode.m_oEnv))
                    {
                        if (String.Compare(sTemp[3],CXMLReadWriteKeys.trueKey, true) == 0)
                        {
                            m_bDefault = true;
                        }
                        else
                        {
                            m_bDefault = false;
                        }
                    }
                }
                return (m_bDefault);
			}
			set
			{
                m_bDefault = value;
			}
		}

        private bool m_bVisible;
        /// <summary>
        /// Same rule scheme as Default, read from VisibleControl: when the condition holds, field 3
        /// sets the flag; when it does not, or no rule exists, the value last set is kept. Because
        /// AddNode reads this to choose a list, a rule can move a node into the non-visible list at
        /// insert time.
        /// </summary>
        public bool Visible
        {
            get
            {
                string sPropertyValueToBeUsed = null;
                sPropertyValueToBeUsed = m_oDefaultNode.GetProperty(DefaultProperties.VisibleControl);
                if (sPropertyValueToBeUsed != General.DefaultPropertyNotFound)
                {
                    CBasicHelperClass oBasicHelper = new CBasicHelperClass();

                    string[] sTemp = sPropertyValueToBeUsed.Split('\\');
                    if (oBasicHelper.PropertyValid(sTemp[0], sTemp[1], sTemp[2], this, ':', m_oDefaultNode.m_oEnv))
                    {
                        if (String.Compare(sTemp[3], CXMLReadWriteKeys.trueKey, true) == 0)
                        {
                            m_bVisible = true;
                        }
                        else
                        {
                            m_bVisible = false;
                        }
                    }
                }
                return (m_bVisible);
            }
            set
            {
                m_bVisible = value;
            }
        }

        #region OverLoaded Constructors
        /// <summary>
        /// 12/11/03. This is used for cloning TreeNode Objects.
        /// </summary>
        /// <param name="TreeNodeToUse"></param>
        public CTreeNode(CTreeNode TreeNodeToUse, CDefaultNode oDefaultNodeToUse) : this(oDefaultNodeToUse)
		{
            // Clones TreeNodeToUse under a given template: values and attribute copies are taken
            // from the source, flags, NodeText and special properties follow, then visible
            // children are cloned with templates looked up for the new parent. Non-visible
            // children are not copied here.
            string[] sLookUpKeyFields;
		    String sLookUpKeyFieldToUse = "";
			CTreeNode oSubNodeToClone;
			CDefaultNode oSubNodeDefaultNode;

            SortedList oSpecialProperties;

            int iPropertyCounter = 0;
            ArrayList oPropValues = new ArrayList();
			ArrayList oPropAttributes = new ArrayList();

            // CopyAllProperties appends, so the target lists must start empty.
            oPropValues.Clear();
            oPropAttributes.Clear();
			TreeNodeToUse.CopyAllProperties(oPropValues, oPropAttributes);
            
            // The chained constructor only creates m_oProperties when the default node has
            // properties; with none, empty lists are created here.
            if (m_oProperties == null)
            {
                // Replaces the template's initial values, so the clone carries the source's
                // current values, not the template defaults.
                m_oProperties = new ArrayList();
            }
            m_oProperties.Clear();
            m_oProperties.AddRange(oPropValues); //Copy each property value individually.

            if (m_oPropertyAttributes == null)
            {
                m_oPropertyAttributes = new ArrayList();
            }
            m_oPropertyAttributes.Clear();
            // The attributes are fresh CPropertyModifiers objects from CopyAllProperties, so
            // changing the clone's flags leaves the source untouched.
            m_oPropertyAttributes.AddRange(oPropAttributes);  // Copy each property attribute individually.
			
			// Copy across the ExcludeFromAllValidationChecks flag.
            this.IncludeNodeInAllValidationChecks = TreeNodeToUse.IncludeNodeInAllValidationChecks;

            this.HideAllChildNodes = TreeNodeToUse.HideAllChildNodes;

            // Sets the stored flag only; a VisibleControl rule on the template can still override
            // it on later reads.
            this.Visible = TreeNodeToUse.Visible;

            this.NodeText = TreeNodeToUse.NodeText;
            // The modifier is copied only in text mode, which exists only when there are no
            // properties.
            if (this.NodeText != null)
            {
                this.NodeTextModifier = new CPropertyModifiers(TreeNodeToUse.NodeTextModifier);
            }

            oSpecialProperties = TreeNodeToUse.GetSpecialProperties();
            // Runs after the base constructor has filled m_oSpecialProperties, whose CheckDate
            // entry keeps this clone's own creation time.
            this.CopySpecialProperties(oSpecialProperties);
			
			for (iPropertyCounter = 0; iPropertyCounter < TreeNodeToUse.m_iNoOfSubNodes; iPropertyCounter++)
			{
                    oSubNodeToClone = TreeNodeToUse.GetNode(iPropertyCounter);
                    // Template key is the child's name joined to the new parent template's name
                    // with a dot; for example a child named Port under a template named Panel is
                    // looked up as Port.Panel.
                    sLookUpKeyFieldToUse = oSubNodeToClone.GetNodeName() + "." + oDefaultNodeToUse.m_sNodeName;
                    oSubNodeDefaultNode = oSubNodeToClone.m_oDefaultNode.GetDefaultNode(sLookUpKeyFieldToUse);

                    if (oSubNodeDefaultNode == null)
                    {
                        // Fallback: the part of the child's name before the first dot, so
                        // Port.Extra is tried as Port.
                        sLookUpKeyFields = oSubNodeToClone.GetNodeName().Split('.');
                        if (sLookUpKeyFields.Length >= 1)
                        {
                            oSubNodeDefaultNode = oSubNodeToClone.m_oDefaultNode.GetDefaultNode(sLookUpKeyFields[0]);
                        }
                    }

                    // A child whose template is found under neither key is left out of the clone.
                    if (oSubNodeDefaultNode != null)
                    {
                        CTreeNode oNewNode = new CTreeNode(oSubNodeToClone,oSubNodeDefaultNode);
                        if (m_bCopyOperationGoingOn)
                        {
                            // Adjust after the recursive clone, so the new child's own descendants
                            // already exist when its properties are rewritten.
                            AdjustSubNode(oNewNode, oNewNode.m_oDefaultNode);
                        }
                        // AddNode needs the target list to exist, which the base constructor
                        // creates only when the template allows sub-nodes.
                        AddNode(oNewNode);
                    }
			}
		}

        /// <summary>
		/// 12/11/03. This is used for cloning TreeNode Objects.So what if copy all sub-nodes is set to no. This is not for cloning.
		/// </summary>
		/// <param name="TreeNodeToUse"></param>
		public CTreeNode(CTreeNode TreeNodeToUse, bool bCopySubNodes): this(TreeNodeToUse,bCopySubNodes,false)
		{}
		// Version 0.3.5

		/// <summary>
		/// 12/11/03. This is used for cloning TreeNode Objects.
		/// </summary>
		/// <param name="TreeNodeToUse"></param>
		/// <param name="bCopyAllSubNodes"> specifies whether to copy subnodes.</param>
		public CTreeNode(CTreeNode TreeNodeToUse,bool bCopySubNodes, bool bCopyNamesAlso) : this(TreeNodeToUse.m_oDefaultNode)
		{	
			// Clones TreeNodeToUse under its own template. Values and attributes are copied only
			// when the source has some, so a node without properties keeps what the base
			// constructor set up; children and names follow the two flags.
			CTreeNode oSubNodeToClone;
            SortedList oSpecialProperties;
            int iPropertyCounter = 0;
            ArrayList oPropValues = new ArrayList();
			ArrayList oPropAttributes = new ArrayList();

            // Set before AddNode is ever called on this clone, so the parent sorts it into the
            // list matching the source.
            this.Visible = TreeNodeToUse.Visible;
            oPropValues.Clear();
            oPropAttributes.Clear();
            TreeNodeToUse.CopyAllProperties(oPropValues, oPropAttributes);

            // With no source values, m_oProperties stays as the base constructor left it, null
            // when the template has no properties, which keeps NodeText mode possible.
            if (oPropValues.Count > 0)
            {
                if (m_oProperties == null)
                {
                    m_oProperties = new ArrayList();
                }

                m_oProperties.Clear();
                m_oProperties.AddRange(oPropValues); // Copy each property value individually.

                if (m_oPropertyAttributes == null)
                {
                    m_oPropertyAttributes = new ArrayList();
                }
                m_oPropertyAttributes.Clear();
                m_oPropertyAttributes.AddRange(oPropAttributes);  // Copy each property attribute individually.
            }
			

			// Copy across the ExcludeFromAllValidationChecks flag.
            this.IncludeNodeInAllValidationChecks = TreeNodeToUse.IncludeNodeInAllValidationChecks;

            this.HideAllChildNodes = TreeNodeToUse.HideAllChildNodes;

  
            // copy across the props.
            oSpecialProperties = TreeNodeToUse.GetSpecialProperties();
            this.CopySpecialProperties(oSpecialProperties);

            this.NodeText = TreeNodeToUse.NodeText;
            if (this.NodeText != null)
            {
                this.NodeTextModifier = new CPropertyModifiers(TreeNodeToUse.NodeTextModifier);
            }

            // Children are recursed with the same flags, so bCopyNamesAlso applies to the whole
            // subtree.
            if (bCopySubNodes)  // Security copy sub Nodes only if they are allowed to do so.
            {
                for (iPropertyCounter = 0; iPropertyCounter < TreeNodeToUse.m_iNoOfSubNodes; iPropertyCounter++)
                {
                        oSubNodeToClone = TreeNodeToUse.GetNode(iPropertyCounter);

                        CTreeNode oNewNode = new CTreeNode(oSubNodeToClone, bCopySubNodes, bCopyNamesAlso);
                        if (m_bCopyOperationGoingOn)
                        {
                            AdjustSubNode(oNewNode, oNewNode.m_oDefaultNode);
                        }
                        AddNode(oNewNode);
                }
                
                // Any exception here, for example from a source whose non-visible list is null,
                // ends the non-visible copy silently; visible children already added stay.
                try
                {
                    CTreeNode oNewNode;
                    // Non-visible children are cloned with the one-argument constructor, which
                    // copies their subtrees but not their names, and are never passed through
                    // AdjustSubNode.
                    foreach (CTreeNode oInVisibleNode in TreeNodeToUse.m_oNonVisibleSubNodes)
                    {
                        oNewNode = new CTreeNode(oInVisibleNode);
                        // Forced false so AddNode puts the clone into the non-visible list even if
                        // its template says visible.
                        oNewNode.Visible = false;
                        AddNode(oNewNode);
                    }
                }
                catch (System.Exception)
                {
                }
            }
			
			
			// Copy the custom names also if required.
			if(bCopyNamesAlso)
			{
                // Without this block the clone keeps the template's default display name, save
                // name and dialog caption set by the base constructor.
                DisplayNameComputed = TreeNodeToUse.DisplayNameComputed;

				m_sDisplayName = TreeNodeToUse.m_sDisplayName;
				m_sSaveName    = TreeNodeToUse.m_sSaveName;
				m_sDialogCaption = TreeNodeToUse.m_sDialogCaption;

			}
		}

		/// <summary>
		/// Full-depth clone with sub-nodes but without custom names; same as passing true and false
		/// to the three-argument constructor.
		/// </summary>
		public CTreeNode(CTreeNode TreeNodeToUse) : this(TreeNodeToUse,true)
		{}

        /// <summary>
        /// Copies values by index, skipping CheckDate so the time stamp set at this node's creation
        /// stays. Matching by index relies on both sorted lists holding the same keys; the values
        /// are stored as strings.
        /// </summary>
        private void CopySpecialProperties(SortedList oSpecialProperties)
        {
            if (oSpecialProperties != null)
            {
                for (int iPropertyCounter = 0; iPropertyCounter < oSpecialProperties.Count; iPropertyCounter++)
                {
                    // Copy all the special properties except the CheckDate one.
                    if (oSpecialProperties.GetKey(iPropertyCounter).ToString() != DefaultProperties.spCheckDate)
                    {
                        m_oSpecialProperties.SetByIndex(iPropertyCounter, oSpecialProperties.GetByIndex(iPropertyCounter).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Keeps every key and blanks each value to an empty string.
        /// </summary>
        public void ClearSpecialProperties()
        {
            if (m_oSpecialProperties != null)
            {
                for (int iPropertyCounter = 0; iPropertyCounter < m_oSpecialProperties.Count; iPropertyCounter++)
                {
                    m_oSpecialProperties.SetByIndex(iPropertyCounter, "");
                }
            }
        }

        /**
           This function adjusts the properties of a sub node created by a copy operation:
        ppAutoFill - the named property of the new node is filled with the value of the matching default property
                        ( "0" if that value is "null" ).
        ppAutoIncr - the named property of the new node is set to 0.
        ppOnCopy_Set - the named property of the new node is set to the value given in the default properties.
        */
        private void AdjustSubNode(CTreeNode oSubNode, CDefaultNode oDefaultNode)
        {
            // Two passes over the template's default properties. The first handles ppAutoFill and
            // ppAutoIncr keys, the second ppOnCopy_Set keys, so when both name the same target
            // property the OnCopy_Set value is written last and wins. Each touched property is
            // also enabled.
            int iPropertyCounter = 0;
            CBasicHelperClass oBasicHelper = new CBasicHelperClass();

            string[] sTemp;
            string sPropertyName, sPropertyDestination, sPropertyToBeCopied, sPropertyValue;
            int iPropertyPosition;
            for (iPropertyCounter = 0; iPropertyCounter < oDefaultNode.m_oDefaultProperties.Count; iPropertyCounter++)
            {
                sPropertyName = oDefaultNode.m_oDefaultProperties.GetKey(iPropertyCounter).ToString();
                if ((sPropertyName.StartsWith(DefaultProperties.ppAutoFill)) || (sPropertyName.StartsWith(DefaultProperties.ppAutoIncr)))
                {
                    // The target is taken from the third '_'-separated segment of the key,
                    // resolved by GetFormatValue against the new sub-node; the key must have at
                    // least three segments.
                    sTemp = sPropertyName.Split('_');

                    sPropertyToBeCopied = oBasicHelper.GetFormatValue(sTemp[2], this.m_oDefaultNode.m_oEnv, oSubNode);
                    if (sPropertyToBeCopied != General.PropertyNotFound)
                    {
                        iPropertyPosition = oSubNode.GetPropertyPosition(sPropertyToBeCopied);

                        // The source value is read from the template's m_oProperties at the
                        // position found on the sub-node.
                        sPropertyValue = oDefaultNode.m_oProperties[iPropertyPosition].ToString();
                        // AutoIncr targets always become "0"; AutoFill targets become "0" only
                        // when the template value is the literal text "null", otherwise they take
                        // that value.
                        if ((sPropertyName.StartsWith(DefaultProperties.ppAutoIncr)) || (sPropertyValue == "null"))
                        {
                            oSubNode.SetPropertyValue(iPropertyPosition, "0");
                        }
                        else
                        {
                            oSubNode.SetPropertyValue(iPropertyPosition, sPropertyValue);
                        }

                        oSubNode.SetDisableStatus(iPropertyPosition, false);
                    }
                }
            }

            for (iPropertyCounter = 0; iPropertyCounter < oDefaultNode.m_oDefaultProperties.Count; iPropertyCounter++)
            {
                sPropertyName = oDefaultNode.m_oDefaultProperties.GetKey(iPropertyCounter).ToString();
                // For OnCopy_Set, the default property's own value is what gets written, without
                // change.
                sPropertyToBeCopied  = oDefaultNode.m_oDefaultProperties.GetByIndex(iPropertyCounter).ToString();
                if (sPropertyName.StartsWith(DefaultProperties.ppOnCopy_Set))
                {
                    sTemp = sPropertyName.Split('_');

                    sPropertyDestination = oBasicHelper.GetFormatValue(sTemp[2], this.m_oDefaultNode.m_oEnv, oSubNode);
                    if (sPropertyDestination != General.PropertyNotFound)
                    {
                        iPropertyPosition = oSubNode.GetPropertyPosition(sPropertyDestination);
                        oSubNode.SetPropertyValue(iPropertyPosition, sPropertyToBeCopied);
                        oSubNode.SetDisableStatus(iPropertyPosition, false);
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Free-form key/value store, created lazily by AddNewKeyValue or EditValueOfKey. As a
        /// SortedList, its keys must be mutually comparable.
        /// </summary>
        private SortedList m_oGenericKeyValue = null;
		
		/// <summary>
		/// This will be the entry point to construct this class. This will hold collection of nodes
		/// </summary>
		 // 12/11/03. *********************************
		public CTreeNode(CDefaultNode DefaultNode)
		{
			// Builds a fresh node from a template: names, flags and NodeText come from the
			// template, values and attributes are filled from it with their initial disabled
			// state, special properties are copied with CheckDate stamped, and child lists are
			// created only if children are possible.
			int iNoOfMultipleProperties = 0;
			ArrayList oPossibleSubNodes = new ArrayList();
            CBasicHelperClass oBasicHelper = new CBasicHelperClass();
            DisplayNameComputed = false;
            // Uses the setter only; the getter would read m_oDefaultNode, which is not assigned
            // until further down.
            Visible = DefaultNode.Visible;

            // Properties which need to be set before anything else. . . like NodeText.
            m_sText = null;

            m_sUsedRESXfile = null;
            m_oProperties   = null;
			m_oParent       = null;
            m_oSpecialProperties = null;
            m_oSubNodes = null;
            m_oNonVisibleSubNodes = null;
			m_oDependencyManager = null;
	
			// Transfer the Exclude from validation entries.
			m_bIncludeNodeInAllValidationChecks = DefaultNode.IncludeNodeInAllValidationChecks;

            m_bHideAllChildNodes = DefaultNode.HideAllChildNodes;

            //Security - used for add/edit dialog boxes
            m_bDoNotDisposeCurrentNode = false;
			
			m_sNodeName        = DefaultNode.m_sNodeName;
			m_sDisplayName     = DefaultNode.m_sDefaultDisplayName;
			m_sSaveName        = DefaultNode.m_sDefaultSaveName;
			m_sDialogCaption   = DefaultNode.m_sDefaultDialogCaption;

			m_oDefaultNode     = DefaultNode;
			// A new node starts marked as updated.
			m_bPropertiesUpdated = true;

            NodeText = DefaultNode.NodeText;
            if (NodeText != null)
            {
                NodeTextModifier = new CPropertyModifiers(DefaultNode.NodeTextModifier);
            }

            // The multiple-value map must exist before the property loop below, which adds an
            // entry for each Multiple attribute.
            iNoOfMultipleProperties = DefaultNode.NoOfMultipleLevelProperties;
            if (iNoOfMultipleProperties > 0)
			{
				m_oMultipleLevelProperties		= new SortedList();
			}
			
			if (DefaultNode.GetNumberOfProperties() > 0)
			{
				int wCounter = 0;
				
				m_oProperties   = new ArrayList();
				m_oPropertyAttributes   = new ArrayList();

				m_oProperties.Clear();
				m_oPropertyAttributes.Clear();

				// Fills the value and attribute lists side by side, which sets up the index
				// pairing the rest of the class relies on.
				DefaultNode.GetAllProperties(m_oProperties,m_oPropertyAttributes);
								
				for(wCounter = 0; wCounter < m_oProperties.Count; wCounter++)
				{
					((CPropertyModifiers)m_oPropertyAttributes[wCounter]).Disabled = DefaultNode.GetInitialState(wCounter);

					if (((CPropertyModifiers)m_oPropertyAttributes[wCounter]).Multiple)
					{
						ArrayList oPropertyValues = new ArrayList();
						oPropertyValues.Clear();
						oPropertyValues.TrimToSize();
						// Each Multiple property starts with an empty value list keyed by its
						// name. SetPropertyValue appends to this list and GetPropertyValue returns
						// "" for it.
						m_oMultipleLevelProperties.Add(((CPropertyModifiers)m_oPropertyAttributes[wCounter]).PropertyName,oPropertyValues);
						m_oMultipleLevelProperties.TrimToSize();
					}
				}
			}

			// If there are any special properties defined copy them across.
    		if (DefaultNode.m_oSpecialProperties.Count > 0)
			{
				int wCounter = 0;
				// Created only when the template has special properties; otherwise it stays null
				// and SearchForSpecialProperty returns -1.
				m_oSpecialProperties = new SortedList(1);
				
				for(wCounter = 0; wCounter < DefaultNode.m_oSpecialProperties.Count; wCounter ++ )
				{
					// If the special property is CheckDate then set it to the date/time stamp of the current
					// TreeNode creation.
					if (DefaultNode.m_oSpecialProperties.GetKey(wCounter).ToString() == DefaultProperties.spCheckDate)
					{
						// CheckDate gets the creation time formatted with the configuration
						// date/time format, so clones get their own stamp.
						m_oSpecialProperties.Add(DefaultNode.m_oSpecialProperties.GetKey(wCounter),System.DateTime.Now.ToString(oBasicHelper.DateTimeFormat(DateTimeFormatsToBeUsed.ForConfiguration)));
					}
                    else if (DefaultNode.m_oSpecialProperties.GetByIndex(wCounter).ToString() == "null")
                    {
                        // A template value of the literal text "null" is stored as an empty
                        // string.
                        m_oSpecialProperties.Add(DefaultNode.m_oSpecialProperties.GetKey(wCounter), "");
                    }
					else
					{
						m_oSpecialProperties.Add(DefaultNode.m_oSpecialProperties.GetKey(wCounter),DefaultNode.m_oSpecialProperties.GetByIndex(wCounter));
					}
				}
			}

			oPossibleSubNodes.Clear();
			DefaultNode.GetAllPossibleSubNodes(null,oPossibleSubNodes);
			
			if(oPossibleSubNodes.Count > 0)
			{
				// Both child lists are created together, so a node either has both or neither;
				// AddNode on a node with neither would fail.
				m_oSubNodes = new ArrayList(1);
                m_oNonVisibleSubNodes = new ArrayList(1);

                m_oSubNodes.TrimToSize();
                m_oNonVisibleSubNodes.TrimToSize();
			}
		}

		public void SetReadOnly(string sPropertyName, bool bReadOnly)
		{
			// An unknown name gives -1 and leaves all flags unchanged.
			int iPropertyPosition = GetPropertyPosition(sPropertyName);
			if (iPropertyPosition >= 0)
			{
				((CPropertyModifiers)m_oPropertyAttributes[iPropertyPosition]).ReadOnly = bReadOnly;
			}
		}

		public void ClearAllReadOnlyTags()
		{
			
		}

		public bool IsReadOnly(string sPropertyName)
		{
			int iPropertyPosition = GetPropertyPosition(sPropertyName);
			return(IsReadOnly(iPropertyPosition));
		}

		/// <summary>
		/// Only negative positions are guarded; the upper bound is left to the ArrayList indexer.
		/// </summary>
		public bool IsReadOnly(int iPropertyPosition)
		{
			bool bRet = false;
			if(iPropertyPosition >= 0)
			{
				bRet = ((CPropertyModifiers)m_oPropertyAttributes[iPropertyPosition]).ReadOnly;
			}
			return(bRet);
		}


		/// <summary>
		/// True only for names registered as Multiple by the constructor; false for every name when
		/// the map was never created.
		/// </summary>
		public bool IsMultipleProperty(string sPropertyName)
		{
			bool bRet = false;
			if (m_oMultipleLevelProperties != null)
			{
				if(m_oMultipleLevelProperties.Contains(sPropertyName))
				{
					bRet = true;
				}
			}
			return(bRet);
		}

		public ArrayList GetPropertyNames()
		{
			return m_oDefaultNode.m_oPropertyNames;
		}

		public void ClearMultipleProperties(string sPropertyName)
		{
			// Empties the value list but keeps the name registered as Multiple.
			if(IsMultipleProperty(sPropertyName))
			{
				((ArrayList)m_oMultipleLevelProperties[sPropertyName]).Clear();
			}
		}

		/// <summary>
		/// Appends to any existing values rather than replacing them; call ClearMultipleProperties
		/// first to replace. Returns false for a null list or a non-Multiple name.
		/// </summary>
		public bool SetMultiplePropertyValues(string sPropertyName, ArrayList oMultiplePropertyValues)
		{
			ArrayList oPropertyValues = null;
			bool bRet = false;

			if(oMultiplePropertyValues != null)
			{
				if(IsMultipleProperty(sPropertyName))
				{
					oPropertyValues = (ArrayList)m_oMultipleLevelProperties[sPropertyName];
					oPropertyValues.AddRange(oMultiplePropertyValues);
					oPropertyValues.TrimToSize();
					bRet = true;
				}
			}
			return bRet;
		}

        /// <summary>
        /// Appends the stored values to the caller's list, so the caller should pass an empty list
        /// to get only this property's values.
        /// </summary>
        public bool GetMultiplePropertyValues(string sPropertyName, ArrayList oMultiplePropertyValues)
        {
            bool bRet = false;

            if (oMultiplePropertyValues != null)
            {
                if (IsMultipleProperty(sPropertyName))
                {
                    oMultiplePropertyValues.AddRange((ArrayList)m_oMultipleLevelProperties[sPropertyName]);
                    bRet = true;
                }
            }
            return bRet;
        }
		
        /// <summary>
        /// An unknown name gives position -1, which SetPropertyValue(int) skips while still
        /// returning true, so the result reports only whether an exception occurred, not whether a
        /// value was stored.
        /// </summary>
        public bool SetPropertyValue(string PropertyName, string PropertyValue) // 13th Nov 
		{
			try
			{
				int iPosition = GetPropertyPosition(PropertyName);

                SetPropertyValue(iPosition, PropertyValue);
				
				return(true);
			}
			catch(Exception)
			{
				return(false);
			}
		}

        /// <summary>
        /// Returns true in text mode, for an out-of-range index, or when no enum check applies;
        /// otherwise the enum translator decides, with the inverted bTranslatedValue flag passed as
        /// its third argument.
        /// </summary>
        public bool CanBePropertyValue(int iPropertyIndex, string sPropertyValue, bool bTranslatedValue)
        {
            CPropertyModifiers oPropertyModifier;
			CEnumsTranslater oEnumTranslater = new CEnumsTranslater(m_oDefaultNode.m_oEnv);
            bool bRet = true;

            if (NodeText != null)
            {
                // No need to perform any operations.
                bRet = true;
            }
            else
            {
			    if ((iPropertyIndex >= 0) && (iPropertyIndex < m_oPropertyAttributes.Count))
			    {
				    oPropertyModifier = (CPropertyModifiers)m_oPropertyAttributes[iPropertyIndex];

				    if (oPropertyModifier.EnumSpecified && !oPropertyModifier.IgnoreConversion)
				    {
					    bRet = oEnumTranslater.IsTranslationPossible(sPropertyValue, oPropertyModifier.Enum, !bTranslatedValue);
				    }
			    }
            }
			return bRet;
        }

        public bool CanBePropertyValue(string sPropertyName, string sPropertyValue, bool bTranslatedValue)
        {
            int iPropertyIndex = GetPropertyPosition(sPropertyName);

            return (CanBePropertyValue(iPropertyIndex, sPropertyValue, bTranslatedValue));
        }

        /// <summary>
        /// Applies the attribute's DefaultValue only when the trimmed XML value is empty or null
        /// and the attribute has SetToDefaultOnNull. It then marks the environment's configuration
        /// as changed and returns true; every other case returns false and changes nothing.
        /// </summary>
        public bool SetDefaultProperty(int iPropertyIndex, string sPropertyValueFromXML)
        {
            CPropertyModifiers oPropertyModifier;
            CBasicHelperClass oBasicHelper = new CBasicHelperClass();
            string scurrentValue = oBasicHelper.SafeTrim(sPropertyValueFromXML);


            if (NodeText == null)
            {
                if ((iPropertyIndex >= 0) && (iPropertyIndex < m_oPropertyAttributes.Count))
                {
                    oPropertyModifier = (CPropertyModifiers)m_oPropertyAttributes[iPropertyIndex];

                    if (oPropertyModifier.SetToDefaultOnNull)
                    {
                        if ((scurrentValue == "") || (scurrentValue == null))
                        {
                            this.SetPropertyValue(iPropertyIndex, oPropertyModifier.DefaultValue);
                            this.m_oDefaultNode.m_oEnv.m_bConfigFileChanged = true;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

		/// <summary>
		/// In text mode the value goes to NodeText whatever the position. Otherwise an out-of-range
		/// position is skipped silently, enum values are translated before storing, and Multiple
		/// properties get the value appended to their list instead of written into m_oProperties.
		/// </summary>
		public bool SetPropertyValue(int Position, string PropertyValue) // 13th Nov 
		{
			try
			{
				CPropertyModifiers oPropertyModifier = null;
				string sPropertyValueToUse = PropertyValue;

                if (NodeText != null)
                {
                    NodeText = PropertyValue;
                }
                else
                {
                    // You can set property value only if the Possition is within limits.
                    if ((Position >= 0) && (Position < m_oPropertyAttributes.Count))
                    {
                        oPropertyModifier = (CPropertyModifiers)m_oPropertyAttributes[Position];

                        if (oPropertyModifier.EnumSpecified && !oPropertyModifier.IgnoreConversion)
                        {
                            CEnumsTranslater oEnumsTranslater = new CEnumsTranslater(m_oDefaultNode.m_oEnv);
                            sPropertyValueToUse = oEnumsTranslater.TranslateEnums(PropertyValue, oPropertyModifier.Enum, true);
                        }

                        if (oPropertyModifier.Multiple)
                        {
                            ArrayList oPropertyValues = null;
                            oPropertyValues = (ArrayList)m_oMultipleLevelProperties[oPropertyModifier.PropertyName];
                            oPropertyValues.Add(sPropertyValueToUse);
                            oPropertyValues.TrimToSize();
                        }
                        else
                        {
                            // Multiple properties never change their slot in m_oProperties; only
                            // their separate list grows.
                            m_oProperties[Position] = sPropertyValueToUse;
                        }
                    }
				}
				return(true);
			}
			catch(Exception)
			{
				return(false);
			}
		}
		 
		// 14th Nov.
		public string GetPropertyValue(string PropertyName)
		{
			try
			{
                if (NodeText != null)
                {
                    if (PropertyName == this.NodeTextModifier.PropertyName)
                    {
                        return (NodeText);
                    }
                }
                else
                {
                    if (this.IsMultipleProperty(PropertyName))
                    {
                        return ("");
                    }

                    int iPosition = GetPropertyPosition(PropertyName);
                    if (iPosition != -1)
                    {
                        return (m_oProperties[iPosition].ToString());
                    }
                }
				return(General.PropertyNotFound);
			}
			catch(Exception)
			{
				return("");
			}
		}

		// 14th Nov.
		public string GetPropertyValue(int Position)
		{
			try
			{
				return(m_oProperties[Position].ToString());
			}
			catch(Exception)
			{
				return("");
			}
		}


		// 14th Nov.
		public int GetPropertyPosition(string PropertyName)
		{
			try
			{
                if (PropertyName == null)
                {
                    return -1;
                }

				int iCounter;
	
				for(iCounter = 0;iCounter < this.m_iNoOfProperties; iCounter++)
				{
					if(m_oDefaultNode.m_oPropertyNames[iCounter].ToString() == PropertyName)
					{
						return(iCounter);
					}
				}
				return(-1);
			}
			catch(Exception)
			{
				return(-1);
			}
		}

		// 14th Nov
		public ArrayList GetProperties()
		{
            // Returns the live list, so changes made through it change this node.
            return (m_oProperties);
		}

        public SortedList GetSpecialProperties()
        {
            return m_oSpecialProperties;
        }

        /// <summary>
        /// Returns the key's index in the sorted list, or -1 when the key is absent or the list is
        /// null; exceptions are logged and also give -1.
        /// </summary>
        public int SearchForSpecialProperty(string PropertyName)
        {
            int rv = -1;
            try
            {
                if (m_oSpecialProperties != null)
                {
                    if (m_oSpecialProperties.Contains(PropertyName))
                    {
                        rv = m_oSpecialProperties.IndexOfKey(PropertyName);
                    }
                }
            }
            catch (Exception Ex)
            {
                rv = -1;
				string sReport = "CTreeNode : " + this.GetNodeName();
				CExceptionLogger.WriteException(ToString() + "::SearchForSpecialProperty(string PropertyName)", Ex, sReport, false);
            }
            return (rv);
        }

        /// <summary>
        /// Only updates keys that already exist and refuses a null value, returning false in both
        /// cases, so no new special property can be added this way.
        /// </summary>
        public bool SetSpecialProperty(string sPropertyName, string sPropertyValue)
        {
            bool rv = false;
            try
            {
                int i = this.SearchForSpecialProperty(sPropertyName);
                if ((i != -1) && (sPropertyValue != null))
                {
                    m_oSpecialProperties.SetByIndex(i, sPropertyValue);
                    rv = true;
                }
            }
            catch (Exception Ex)
            {
				string sReport = "CTreeNode : " + this.GetNodeName();
				CExceptionLogger.WriteException(ToString() + "::SetSpecialProperty(string sPropertyName, string sPropertyValue)", Ex, sReport, false);
			}
		
            return (rv);
        }
	
		
		/// <summary>
		/// A private function whose job is get the node from the passed list
		/// This was added as both the visible and non-visible list of nodes need 
		/// to be searched through
		/// </summary>
		/// <param name="oList"> list of nodes </param>
		/// <param name="iPosition"> Postion of the node wanted</param>
		/// <returns>The sub node at the specified position from the said list </returns>
        private CTreeNode GetNodeFromList(ArrayList oList, int iPosition)
        {
            // Returns null for a null list, a position past the end, or a failing lookup such as a
            // negative index.
            try
            {
                if (oList == null)
                {
                    return null;
                }

                if (iPosition > oList.Count - 1)
                {
                    return null;
                }
                return (CTreeNode)oList[iPosition];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Maps the index to a name through the template's name list and defers to the name
        /// overload; out-of-range indexes are ignored.
        /// </summary>
        public void TogglePropertyState(int iPropertyIndex, bool bDisabled, bool bAlwaysSave)
        {
            try
            {
                if (iPropertyIndex < m_iNoOfProperties && iPropertyIndex >= 0)
                {
                    string sPropertyName = m_oDefaultNode.m_oPropertyNames[iPropertyIndex].ToString();
                    TogglePropertyState(sPropertyName, bDisabled, bAlwaysSave);
                }
            }
            catch (Exception)
            {
            }
        }

		public void TogglePropertyState(string sPropertyName, bool bDisabled, bool bAlwaysSave)
		{
			try
			{
				int iPropertyIndex = GetPropertyPosition(sPropertyName);
				
				if (iPropertyIndex >= 0)
				{
					CPropertyModifiers oPropertyModifier;
					oPropertyModifier =  (CPropertyModifiers)(m_oPropertyAttributes[iPropertyIndex]);

                    bool bReadOnly = oPropertyModifier.ReadOnly;

					// A read-only property keeps its Disabled and AlwaysSave flags and its value
					// unchanged.
					if (!bReadOnly)
					{
					    oPropertyModifier.Disabled   = bDisabled;
						oPropertyModifier.AlwaysSave = bAlwaysSave;

                        if (oPropertyModifier.ResetOnDisable)
                        {
                            if (bDisabled)
                            {
                                // When disabling with ResetOnDisable, a Multiple property keeps
                                // its value count but every entry becomes the DefaultValue; a
                                // single property is set through SetPropertyValue, so enum
                                // translation applies to the default.
                                if (IsMultipleProperty(sPropertyName))
                                {
                                    int iCounter;
                                    ArrayList oPropertyValues = (ArrayList)m_oMultipleLevelProperties[sPropertyName];

                                    for (iCounter = 0; iCounter < oPropertyValues.Count; iCounter++)
                                    {
                                        oPropertyValues[iCounter] = oPropertyModifier.DefaultValue;
                                    }
                                }
                                else if (oPropertyModifier.ResetOnDisable)
                                {
                                    SetPropertyValue(sPropertyName,oPropertyModifier.DefaultValue);
                                }
                            }
                        }
					}
				}
			}
			catch(Exception)
			{
			}
		}

        public CTreeNode GetNonVisibleNode(int iPosition)
        {
            return GetNodeFromList(m_oNonVisibleSubNodes, iPosition);
        }

        /// <summary>
        /// Returns the first non-visible child with that exact name, or null.
        /// </summary>
        public CTreeNode GetNonVisibleNode(string sNodeName)
        {
            int iPosition;
            CTreeNode oTreeNode = null;

            for (iPosition = 0; iPosition < NoOfNonVisibleSubNodes; iPosition++)
            {
                oTreeNode = (CTreeNode)m_oNonVisibleSubNodes[iPosition];
                if (oTreeNode.GetNodeName() == sNodeName)
                {
                    break;
                }
                else
                {
                    oTreeNode = null;
                }
            }
            return oTreeNode;
        }  
        

        /// <summary>
        /// First non-visible child whose template reports the given type, or null.
        /// </summary>
        public CTreeNode GetNonVisibleNodeByType(string sNodeType)
        {
            int iPosition;
            CTreeNode oTreeNode = null;

            for (iPosition = 0; iPosition < NoOfNonVisibleSubNodes; iPosition++)
            {
                oTreeNode = (CTreeNode)m_oNonVisibleSubNodes[iPosition];
                if (oTreeNode.m_oDefaultNode.IsType(sNodeType))
                {
                    break;
                }
                else
                {
                    oTreeNode = null;
                }
            }
            return oTreeNode;
        }

        public CTreeNode GetNode(int Position)
        {
            return GetNodeFromList(m_oSubNodes, Position);
        }

        /// <summary>
        /// Searches visible children only; non-visible ones need GetNonVisibleNodeByType.
        /// </summary>
        public CTreeNode GetNodeByType(string sNodeType)
        {
            CTreeNode oNode = null;

            int iPosition = 0;

            for (iPosition = 0; iPosition < m_iNoOfSubNodes; iPosition++)
            {
                oNode = GetNode(iPosition);
                if (oNode.m_oDefaultNode.IsType(sNodeType))
                {
                    break;
                }
                else
                {
                    oNode = null;
                }
            }

            return oNode;
        }

		/// <summary>
		/// First visible child with that exact name, or null.
		/// </summary>
		public CTreeNode GetNode(string sNodeName)
		{
			CTreeNode o_TargetnNode = null;
			int iCounter = 0;

			for (iCounter = 0; iCounter < m_iNoOfSubNodes ; iCounter++)
			{
				o_TargetnNode = GetNode(iCounter);
	
				if (o_TargetnNode.GetNodeName() == sNodeName)
				{
					break;
				}
				else 
				{
					o_TargetnNode = null;
				}
			}
			return(o_TargetnNode);
		}
	
	

		public string GetNodeName()
		{
			return this.m_sNodeName;
		}


		/// <summary>
		/// This function allows you to add a node to the date member of the node list, kept up by your object.
		/// </summary>
		/// i<param name="ObjectToInsert">The CTreeNode object containing date to be added</param>
		/// <returns>true if the addition succeeds else false</returns>
		public bool AddNode(CTreeNode ObjectToInsert)
		{
            // The list is chosen by the child's Visible getter at this moment, which may apply its
            // template's VisibleControl rule.
            ArrayList oNodeList;

            if (ObjectToInsert.Visible)
            {
                oNodeList = this.m_oSubNodes;
            }
            else
            {
                oNodeList = this.m_oNonVisibleSubNodes;
            }

            // ArrayList.Add returns the new index, which is never negative, so a successful add
            // always returns true after setting the parent.
            if (oNodeList.Add(ObjectToInsert) >= 0)
            {
                ObjectToInsert.m_oParent = this;
                oNodeList.TrimToSize();
                return (true);
            }
            return (false);
		}

		
		
		/// <summary>
		/// This function allows you to add a node PositionToInsertthe m_oConfiguration, kept up by your object.
		/// </summary>
		/// <param name="ObjectToInsert">The CTreeNode object containing date to be added</param>
		/// <param name="PositionToInsertAt">At which index number.</param>
		/// <returns></returns>
		public bool AddNode(CTreeNode ObjectToInsert,  int PositionToInsertAt)
		{
            // Uses the same visible/non-visible choice as the one-argument AddNode; the position
            // counts within that list only.
            ArrayList oNodeList;
            if (ObjectToInsert.Visible)
            {
                oNodeList = this.m_oSubNodes;
            }
            else
            {
                oNodeList = this.m_oNonVisibleSubNodes;
            }
            // Any position past the last index appends; with three nodes, positions 3 and 10 both
            // add at the end.
            if (PositionToInsertAt > oNodeList.Count - 1)
            {
                return (AddNode(ObjectToInsert));
            }

            oNodeList.Insert(PositionToInsertAt, ObjectToInsert);
            oNodeList.TrimToSize();

			
            ObjectToInsert.m_oParent = this;
            return (true);
		}

		
		/// <summary>
		/// You to delete a specific node from the visible or non-visible list
		/// </summary>
		/// <param name="oNodeToDelete">The node to be deleted</param>
		/// <returns> the number of objects deleted as a result of this operation</returns>
		public int DeleteNode(CTreeNode oNodeToDelete)
		{
		
			// Returns 0 when the node is in neither child list. Otherwise the count is the node
			// plus its whole subtree: a node with two children that each have one child gives 2 +
			// 1 + 1 from DeleteAllSubNodes plus 1, so 5.
			int iNoOfNodesDeleted=0;
            ArrayList oNodeList = null;
			
            if (m_oSubNodes.Contains(oNodeToDelete))
            {
                oNodeList = m_oSubNodes;
            }
            else if (m_oNonVisibleSubNodes.Contains(oNodeToDelete))
            {
                oNodeList = m_oNonVisibleSubNodes;
            }
            else
            {
                return 0;
            }


            // DeleteAllSubNodes also disposes oNodeToDelete, since its own no-dispose flag is
            // false, before it is removed from the list.
            iNoOfNodesDeleted = oNodeToDelete.DeleteAllSubNodes();
            iNoOfNodesDeleted++;
            if (oNodeToDelete.LinkedTreeNode != null)
            {
                oNodeToDelete.LinkedTreeNode.Tag = null;
                oNodeToDelete.LinkedTreeNode = null;
            }
			
			
			oNodeList.Remove(oNodeToDelete);
            oNodeToDelete = null;
            oNodeList.TrimToSize();
			
			// Runs after removal, passing this parent so dependencies see the reduced child list.
			DependencyManager.OnAfterDeletion(this);

			return(iNoOfNodesDeleted);
		}

		/// <summary>
		/// You to delete a specific node from the list based on the position number
		/// </summary>
		/// <param name="PositionToDelete">Position of the node to be deleted, in the list</param>
		/// <returns> the number of objects deleted as a result of this operation</returns>
		public int DeleteNode(int PositionToDelete)
		{
			// Works on the visible list only and returns -1 for a position past its end, unlike
			// the object overload, which returns 0 for a node it cannot find.
			int iNoOfNodesDeleted=0;

			if(PositionToDelete > m_oSubNodes.Count - 1)
			{
				return(-1);
			}
			
			CTreeNode o_NodeToDelete = (CTreeNode) m_oSubNodes[PositionToDelete];
				
			
			iNoOfNodesDeleted = o_NodeToDelete.DeleteAllSubNodes();
			iNoOfNodesDeleted ++;
            if (o_NodeToDelete.LinkedTreeNode != null)
            {
                o_NodeToDelete.LinkedTreeNode.Tag = null;
                o_NodeToDelete.LinkedTreeNode = null;
            }
            o_NodeToDelete = null;
								
			m_oSubNodes.RemoveAt(PositionToDelete);
			m_oSubNodes.TrimToSize();

			DependencyManager.OnAfterDeletion(this);
			

			return(iNoOfNodesDeleted);
		}

        /// <summary>
        /// Empties this node's subtree but keeps this node usable; the children themselves are
        /// still disposed.
        /// </summary>
        public int DeleteAllSubNodes_Safe()
        {
            int iRetVal = 0;
            m_bDoNotDisposeCurrentNode = true;
            iRetVal = DeleteAllSubNodes();
            m_bDoNotDisposeCurrentNode = false;
            return iRetVal;
        }
		
		/// <summary>
		/// Deletes front-first until both lists are empty, recursing before disposing each child.
		/// The count adds each list's size plus what each child's recursion returns, so descendants
		/// at every depth are counted once. This node is disposed at the end unless the no-dispose
		/// flag is set.
		/// </summary>
		public int DeleteAllSubNodes()
		{
			int iNoOfSubNodesInstances = 0;

            CTreeNode o_NodeToDelete;

            if (m_oSubNodes != null)
            {
                // Counted before the loop removes them, while the list still holds every direct
                // child.
                iNoOfSubNodesInstances = m_oSubNodes.Count;

                while (m_oSubNodes.Count > 0)
                {
                    o_NodeToDelete = (CTreeNode)m_oSubNodes[0];
                    // Only visible children are unlinked from a WinForms TreeNode here;
                    // non-visible ones are not.
                    if (o_NodeToDelete.LinkedTreeNode != null)
                    {
                        o_NodeToDelete.LinkedTreeNode.Tag = null;
                        o_NodeToDelete.LinkedTreeNode = null;
                    }
                    m_oSubNodes.RemoveAt(0);
                    iNoOfSubNodesInstances += o_NodeToDelete.DeleteAllSubNodes();

                    o_NodeToDelete.Dispose();
                    o_NodeToDelete = null;
                }
            }
			
	
			if (m_oNonVisibleSubNodes != null)
			{
                iNoOfSubNodesInstances += m_oNonVisibleSubNodes.Count;
				while (m_oNonVisibleSubNodes.Count > 0)
				{
					o_NodeToDelete = (CTreeNode)m_oNonVisibleSubNodes[0];
					m_oNonVisibleSubNodes.RemoveAt(0);
                    iNoOfSubNodesInstances += o_NodeToDelete.DeleteAllSubNodes();

                    o_NodeToDelete.Dispose();
                    o_NodeToDelete = null;
				}
			}

            if (!m_bDoNotDisposeCurrentNode)
            {
                Dispose();
            }
			return(iNoOfSubNodesInstances);
		}
	
        #region BRATEZA.NET - .NET-Wrapper - IDefaultNode

        /// <summary>
        /// Delegates to the template, passing this node so the answer can depend on its current
        /// state.
        /// </summary>
        public virtual void GetAllPossibleSubNodes(ArrayList oSubNodes)
        {
            m_oDefaultNode.GetAllPossibleSubNodes(this, oSubNodes);
        }

        public virtual bool CanBeSubNode(CDefaultNode oDefaultNode)
        {
            return m_oDefaultNode.CanBeSubNode(this,oDefaultNode);
        }

        public virtual int NumberOfPossibleSubNodes()
        {
            return m_oDefaultNode.NumberOfPossibleSubNodes(this);
        }


        #endregion

        /// <summary>
        /// False for any out-of-range position, including -1 from a failed name lookup.
        /// </summary>
        public bool IsDisabled(int iPropertyNumber)
        {
			bool bRet = false;
			if ((iPropertyNumber >= 0) && (iPropertyNumber < m_oPropertyAttributes.Count))
			{
                bRet = ((CPropertyModifiers)m_oPropertyAttributes[iPropertyNumber]).Disabled;
			}
			return(bRet);
        }

        public bool IsNeverSaveSet(int iPropertyNumber)
        {
			bool bRet = false;
			if ((iPropertyNumber >= 0) && (iPropertyNumber < m_oPropertyAttributes.Count))
			{
				bRet = ((CPropertyModifiers)m_oPropertyAttributes[iPropertyNumber]).NeverSave;
			}
			return(bRet);
        }
		public bool IsDisabled(string sPropertyName)
		{
			int iPropertyPosition = GetPropertyPosition(sPropertyName);
			return(IsDisabled(iPropertyPosition));
		}

		public bool AlwaysSave(string sPropertyName)
		{
			int iPropertyPosition = GetPropertyPosition(sPropertyName);
			return(AlwaysSave(iPropertyPosition));
		}

		public bool AlwaysSave(int iPropertyPosition)
		{
			bool bRet = false;
			CPropertyModifiers oPropertyModifier = null;

			if((iPropertyPosition >= 0) && (iPropertyPosition < m_oPropertyAttributes.Count))
			{
				oPropertyModifier = (CPropertyModifiers)m_oPropertyAttributes[iPropertyPosition];
				bRet = oPropertyModifier.AlwaysSave;
			}
			return(bRet);
		}
		
		
		public void SetDisableStatus(int iPropertyNumber, bool bDisable)
		{
			if ((iPropertyNumber >= 0) && (iPropertyNumber < m_oPropertyAttributes.Count))
			{
                ((CPropertyModifiers)m_oPropertyAttributes[iPropertyNumber]).Disabled = bDisable;
			}
		}

		
		/// <summary>
		/// Appends to the caller's lists: values as the same objects, attributes as new
		/// CPropertyModifiers built from each. A node without properties adds nothing, but the
		/// lists are still trimmed.
		/// </summary>
		public void CopyAllProperties(ArrayList oValues, ArrayList oAttributes)
		{
			if(m_oProperties != null)
			{
				if(oValues != null)
				{
					oValues.AddRange(m_oProperties);
				}

				if(oAttributes != null)
				{
					for(int pc=0;pc<m_oPropertyAttributes.Count;pc++)
					{
						CPropertyModifiers oPropertyModifier = (CPropertyModifiers) m_oPropertyAttributes[pc];
						CPropertyModifiers oNewPropertyModifier = new CPropertyModifiers(oPropertyModifier);
						oAttributes.Add(oNewPropertyModifier);   
					}
				}
			}

			if(oValues != null)
			{
				oValues.TrimToSize();
			}
			if(oAttributes != null)
			{
				oAttributes.TrimToSize();
			}
		}
		
		public void SetDisableStatus(string sPropertyName, bool bDisable)
		{
            int iPropertyPosition = GetPropertyPosition(sPropertyName);
            SetDisableStatus(iPropertyPosition, bDisable);
		}

		
		/// <summary>
		/// Delegates to the template, which compares this node's property value.
		/// </summary>
		public int CompareProperties(string sName, string sCompareWith, bool bIgnoreCase)
		{
			return(m_oDefaultNode.CompareProperties(this,sName,sCompareWith,bIgnoreCase));
		}
		
		public int CompareProperties(int iPropertyPosition, string sCompareWith, bool bIgnoreCase)
		{
			return(m_oDefaultNode.CompareProperties(this,iPropertyPosition,sCompareWith,bIgnoreCase));
		}

        public bool IsEqualTo(int iPropertyPosition, string sCurrentValue, string sCompareWith, bool bIgnoreCase)
        {
            return (m_oDefaultNode.IsEqualTo(this, iPropertyPosition, sCurrentValue, sCompareWith, bIgnoreCase));
        }

        public bool IsEqualTo(int iPropertyPosition, string sCompareWith, bool bIgnoreCase)
		{
			return(m_oDefaultNode.IsEqualTo(this,iPropertyPosition,sCompareWith,bIgnoreCase));
		}

		public bool IsEqualTo(string sPropertyName, string sCompareWith, bool bIgnoreCase)
		{
			return(m_oDefaultNode.IsEqualTo(this,sPropertyName,sCompareWith,bIgnoreCase));
		}

		/// <summary>
		/// Drops the template, parent and dependency manager references and empties every
		/// collection. Child nodes are not disposed here; DeleteAllSubNodes does that before
		/// calling this. Visible, Default, UsedRESXfile and DependencyManager all read the
		/// template, so they are not usable afterwards.
		/// </summary>
		public void Dispose()
		{

			m_oDependencyManager = null;
		
			m_oDefaultNode = null;
			m_oParent = null;

            if (m_oMultipleLevelProperties != null)
            {
                m_oMultipleLevelProperties.Clear();
                m_oMultipleLevelProperties = null;
            }

            if (m_oProperties != null)
            {
                m_oProperties.Clear();
            }

            if (m_oSpecialProperties != null)
            {
                m_oSpecialProperties.Clear();
            }

            if (m_oSubNodes != null)
            {
                m_oSubNodes.Clear();
            }

            if (m_oNonVisibleSubNodes != null)
            {
                m_oNonVisibleSubNodes.Clear();
            }
			

            if(m_oPropertyAttributes != null)
            {
                m_oPropertyAttributes.Clear();
            }
		}

		/// <summary>
		/// With ShowParentInfoInDisplayName set and a parent present, gives for example "Input 1 (
		/// Panel A )"; otherwise just the display name.
		/// </summary>
		public override string ToString() 
		{
            string sName = m_sDisplayName;

            if (ShowParentInfoInDisplayName)
            {
                if (m_oParent != null)
                {
                    sName = sName + " ( " + m_oParent.m_sDisplayName + " )";
                }
            }
            return (sName);
		}

        /// <summary>
        /// Adds the pair, or overwrites the value when the key exists; returns true in both cases.
        /// </summary>
        public bool AddNewKeyValue(object oKey, object oValue)
        {
            if (m_oGenericKeyValue == null)
            {
                m_oGenericKeyValue = new SortedList();
            }

            if (!m_oGenericKeyValue.Contains(oKey))
            {
                m_oGenericKeyValue.Add(oKey, oValue);
                return true;
            }
            else
            {
                EditValueOfKey(oKey,oValue);
            }
            return true;
        }

        /// <summary>
        /// Changes only existing keys; returns false, and stores nothing, when the key is absent.
        /// </summary>
        public bool EditValueOfKey(object oKey, object oNewValue)
        {
            if (m_oGenericKeyValue == null)
            {
                m_oGenericKeyValue = new SortedList();
            }

            if (m_oGenericKeyValue.Contains(oKey))
            {
                m_oGenericKeyValue.SetByIndex(m_oGenericKeyValue.IndexOfKey(oKey), oNewValue);
                return true;
            }	
            return false;
        }


        public bool RemoveKeyValue(object oKey)
        {
            if (m_oGenericKeyValue == null)
            {
                return false;
            }

            if (m_oGenericKeyValue.Contains(oKey))
            {
                m_oGenericKeyValue.Remove(oKey);
                return true;
            }
            return false;
        }

        public bool IsKeyExists(object oKey)
        {
            if (m_oGenericKeyValue == null)
            {
                return false;
            }
            return m_oGenericKeyValue.Contains(oKey);
        }

        /// <summary>
        /// Returns null both when the key is missing and when the stored value is null.
        /// </summary>
        public object GetValueOfKey(object oKey)
        {
            if (m_oGenericKeyValue != null)
            {
                return m_oGenericKeyValue[oKey];
            }
            return null;
        }

        /// <summary>
        /// Returns the live attribute object, so changes made through it apply to this node; null
        /// for an unknown name.
        /// </summary>
        public CPropertyModifiers GetCustomPropertyModifier(string sPropertyName)
        {
            try
            {
                int iPropertyIndex = this.GetPropertyPosition(sPropertyName);
                if (iPropertyIndex != -1)
                {
                    return (this.GetCustomPropertyModifier(iPropertyIndex));
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Counts every descendant in both lists, excluding this node: two children each holding
        /// three grandchildren give 2 + 3 + 3 = 8.
        /// </summary>
        public int GetTotalNoOfSubNodes()
        {
            int iTotalCount = 0;
            int iIterator = 0;

            if (m_oSubNodes != null)
            {
                iTotalCount += m_oSubNodes.Count;
            }

            if (m_oNonVisibleSubNodes != null)
            {
                iTotalCount += m_oNonVisibleSubNodes.Count;
            }

            if (m_oSubNodes != null)
            {
                for (iIterator = 0; iIterator < m_oSubNodes.Count; iIterator++)
                {
                    iTotalCount += ((CTreeNode)m_oSubNodes[iIterator]).GetTotalNoOfSubNodes();
                }
            }

            if (m_oNonVisibleSubNodes != null)
            {
                for (iIterator = 0; iIterator < m_oNonVisibleSubNodes.Count; iIterator++)
                {
                    iTotalCount += ((CTreeNode)m_oNonVisibleSubNodes[iIterator]).GetTotalNoOfSubNodes();
                }
            }

            return iTotalCount;
        }

        /// <summary>
        /// Returns the stored attribute object itself, or null when the position is out of range or
        /// the list is null.
        /// </summary>
        public CPropertyModifiers GetCustomPropertyModifier(int iPosition)
        {
            try
            {
                return ((CPropertyModifiers)m_oPropertyAttributes[iPosition]);
            }
            catch (Exception)
            {
                return null;
            }
        }
	}
}
