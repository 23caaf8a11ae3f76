/*
 * Base dialog for Counter and LifeTimeEventCounter nodes. On load it sets the control and property
 * names that the compound-state base needs, runs the base load, then enables or disables the
 * editable controls; a lifetime counter has them disabled and tagged always-save. For an ordinary
 * counter it collects the derived-counter containers that refer to this counter. On OK it runs the
 * base save with closing held back, adds this node to each collected container's counter list, and
 * then closes. Changing the subject type also refreshes the address labels and, for a Counter,
 * removes two event types from m_ocmb_NewLogical.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    public class CCountersBaseDialog : CCompoundStatePickOneBase
    {
        #region variables

        /// <summary>
        /// Filled lazily by DerivedCounterDependency from the GUI manager's dependency manager,
        /// then reused.
        /// </summary>
        protected MagicPanelDependency.CDerivedCounters m_oDerivedCounterDependency;

        /// <summary>
        /// Property name from resource 20005, set once in the constructor.
        /// </summary>
        protected string m_sSiNumber;
        /// <summary>
        /// Value of the m_sSiNumber property captured at load for non-lifetime counters; it remains
        /// null for lifetime counters.
        /// </summary>
        protected string m_sOriginalValue;
        /// <summary>
        /// Containers this counter is added to on OK. It is built at load only for non-lifetime
        /// counters, and cleared and set to null after the OK update, so a later OK without a
        /// reload skips the container step.
        /// </summary>
        protected ArrayList m_oAssignedContainers;

        private System.ComponentModel.IContainer components = null;

        protected Label m_olbl_SiNumber;
        protected Label m_olbl_SubNumber;

        #endregion variables
		
        #region Properties
		
        /// <summary>
        /// Looks up the DerivedCounter dependency object on first use and caches it in
        /// m_oDerivedCounterDependency.
        /// </summary>
        public MagicPanelDependency.CDerivedCounters DerivedCounterDependency
        {
            get 
            {
                if (m_oDerivedCounterDependency == null)
                {
                    m_oDerivedCounterDependency = (MagicPanelDependency.CDerivedCounters) base.GUIManager.DependencyManager.GetDependencyObject(CMagicPanelNodeNames.DerivedCounter);                       
                }
                return m_oDerivedCounterDependency;
            }
        }
        #endregion Properties

        /// <summary>
        /// Resets the cached fields and reads the m_sSiNumber property name before the designer
        /// setup.
        /// </summary>
        public CCountersBaseDialog(CEnvironmentClass Env) : base(Env) 
        {
            m_oDerivedCounterDependency = null;
            m_oAssignedContainers = null;
            m_sOriginalValue = null;

            m_sSiNumber = m_oEnv.GetResource(20005);
            InitializeComponent();
        }

        // this handles the dialog's loading event
        protected override void CNodeDialog_Load(System.Object sender, System.EventArgs e) 
        {
            int i = 0;
            Control oControl = null;
            bool LabelDisable = false;
            ArrayList oAssignedCounters = new ArrayList();
            CMagicPanelSpecificHelperClass oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
            CPropertyModifiers propMod = null;

            // Clear the array
            oAssignedCounters.Clear();

            // Only Counter and LifeTimeEventCounter get control names and a compound-state
            // property name; any other node gets empty strings.
            if (
                (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.Counter)
                || (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.LifeTimeEventCounter)
               )
            {
                // This is the Compound State property Name of the Counter
                m_sNewCompoundStatePropertyName = m_oEnv.GetResource(67751);

                m_sSubjectTypeControlName = "m_ocmb_rr67754";
                m_sNetControlName = "m_otxtr_rr67755";
                m_sPanelControlName = "m_otxtr_rr67756";
                m_sNumberControlName = "m_otxti_rr67757";
                m_sSubNumberControlName = "m_otxti_rr67758";
                this.m_olbl_SiNumber = (Label) this.m_oControlList["m_olbl_rr67757"];
                this.m_olbl_SubNumber = (Label) this.m_oControlList["m_olbl_rr67758"];
                // For a lifetime counter the editable controls are locked in the loop below, and
                // container collection is skipped.
                if (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.LifeTimeEventCounter)
                {
                    LabelDisable = true;
                }
                // Modifier of the subject-type property; it stays null for other nodes, so the
                // enum list fields keep their previous values.
                propMod = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(m_oEnv.GetResource(67754));
            }
            else
            {
                m_sSubjectTypeControlName = "";
                m_sNetControlName = "";
                m_sPanelControlName = "";
                m_sNumberControlName = "";
                m_sSubNumberControlName = "";

                m_sNewCompoundStatePropertyName = "";
            }

            if (propMod != null)
            {
                m_sSiTypeEnumList = propMod.Enum;
                m_iSiTypeEnumListNumber = propMod.EnumResourceNumber;
            }

            // The base load runs after the names and enum list above are set.
            base.CNodeDialog_Load(sender, e);

            //Disable all the Textboxes , Combo Boxes and 
            //Button
            for (i = 0; i < m_oControlList.Count; i++) 
            {
                try 
                {
                    oControl = (Control) m_oControlList.GetByIndex(i);

                    // A control is kept only if its name starts with the text, combo, list or
                    // check box prefix, or if it is a button other than security, OK, cancel or
                    // help; everything else is set to null and skipped.
                    if ((!oControl.Name.StartsWith(ControlNameFormats.TextBox))
                        && (!oControl.Name.StartsWith(ControlNameFormats.ComboBox))
                        && (!oControl.Name.StartsWith(ControlNameFormats.ListBox))
                        && (!oControl.Name.StartsWith(ControlNameFormats.CheckBox))
                        )
                    {
                        //Check if its a Button
                        if (oControl.Name.StartsWith(ControlNameFormats.Button))
                        {
                            // Matching is case-insensitive, so the dialog's own command buttons
                            // stay usable even for lifetime counters.
                            if ((oControl.Name.ToLower() == "m_obtn_security")
                                || (oControl.Name.ToLower() == "m_obtn_ok")
                                || (oControl.Name.ToLower() == "m_obtn_cancel")
                                || (oControl.Name.ToLower() == "m_obtn_help"))
                            {
                                oControl = null;
                            }
                        }
                        else
                        {
                            oControl = null;
                        }
                    }

                    if (oControl != null)
                    {
                        // Lifetime counters disable each kept control and tag it
                        // AlwaysSaveThisProperty. Other counters enable it and remove that tag
                        // only when it is present.
                        if (LabelDisable)
                        {
                            oControl.Enabled = false;
                            oControl.Tag = base.AlwaysSaveThisProperty;
                        }
                        else
                        {
                            oControl.Enabled = true;
                            
                            if (oControl.Tag.ToString() == base.AlwaysSaveThisProperty)
                            {
                                oControl.Tag = null;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // An exception on one control only skips that control; the loop moves on to
                    // the next index.
                    oControl = null;
                }
            }

            if  (!LabelDisable )
            {
                // Collects every DerivedCounter under the parent node, then the containers among
                // them that are assigned to this counter, using the dependency object.
                m_oAssignedContainers = new ArrayList();

                m_oAssignedContainers.Clear();

                // Get All Containers
                oSpecificHelperClass.GetAllOfSpecificName(
                    oAssignedCounters,
                    m_oTreeNode.m_oParent,
                    CMagicPanelNodeNames.DerivedCounter,
                    true
                    );

                // Get Assigned Containers
                oSpecificHelperClass.GetListOfAssignedCounterContainers(
                    m_oTreeNode,
                    oAssignedCounters,
                    m_oAssignedContainers,
                    DerivedCounterDependency,
                    m_oEnv
                    );

                // Stores the current value so it can be compared after editing.
                m_sOriginalValue = m_oTreeNode.GetPropertyValue(m_sSiNumber);
            }

            // Lifetime counters only enable m_otxt_rr20003; ordinary counters run the subject-type
            // handler instead.
            if (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.LifeTimeEventCounter)
            {
                if (m_oControlList["m_otxt_rr20003"] != null)
                {
                    TextBox Number =  (TextBox) m_oControlList["m_otxt_rr20003"];
                    Number.Enabled = true;
                }
            }
            else
            {
                // This will set up the control description labels ...
                m_bSetSelectedItems = true;
                // Called with null arguments while m_bSetSelectedItems is true, and the flag is
                // reset immediately after.
                m_ocmb_SubjectType_SelectedIndexChanged(null, null);
                m_bSetSelectedItems = false;
            }
        }

        /// <summary>
        /// Runs the base OK with closing suppressed, then saves the container references, and
        /// closes only if closing was not suppressed before the call.
        /// </summary>
        protected override void cmdOK_Click(System.Object sender, System.EventArgs e) 
        {
            bool bOld = false;
            CCounter oCounter = null;
            CMagicPanelSpecificHelperClass oSpecificHelperClass = new CMagicPanelSpecificHelperClass();

            // The previous flag is saved so that a caller which already suppresses closing keeps
            // that setting.
            bOld = m_bDoNotCloseFormOnOK;
            m_bDoNotCloseFormOnOK = true;

            base.cmdOK_Click(sender, e);

            m_bDoNotCloseFormOnOK = bOld;

            // The containers are updated only when the base save produced DialogResult.OK.
            if (m_oDialogResult == DialogResult.OK)
            {
                CTreeNode oAssignedContainer = null;
                ArrayList oReferenceList = new ArrayList();
                int i = 0;

                // Save changes of the Container list:
                if (m_oAssignedContainers != null)
                {
                    // Set the Counter-References to the Containers
                    // iterate through all containers

                    ArrayList oList = new ArrayList();
                    // For each container the stored IDs are turned into node references, this node
                    // is added if it is missing, and the list is turned back into IDs. The IDs are
                    // then sorted and written over the old values.
                    for (i = 0; i < m_oAssignedContainers.Count; i++)
                    {
                        oList.Clear();
                        oAssignedContainer = (CTreeNode) m_oAssignedContainers[i];

                        //Read the Multiple Property Values of the CounterPropertyName 
                        oAssignedContainer.GetMultiplePropertyValues(DerivedCounterDependency.CounterPropertyName, oList);
                        DerivedCounterDependency.ConvertToNodeReferences(oAssignedContainer, oList);

                        //check if this counter-reference is already in this list:
                        if (!oList.Contains(m_oTreeNode))
                        {
                            oList.Add(m_oTreeNode);
                        }


                        DerivedCounterDependency.ConvertToNodeIDs(oAssignedContainer, oList);
                        // Sorting gives the same stored order no matter how the containers were
                        // visited.
                        oList.Sort();
                        //ClearMultipleProperties
                        oAssignedContainer.ClearMultipleProperties(DerivedCounterDependency.CounterPropertyName);
                        oAssignedContainer.SetMultiplePropertyValues(DerivedCounterDependency.CounterPropertyName,oList);

                    }

                    m_oAssignedContainers.Clear();
                    m_oAssignedContainers = null;   

                }

                // The flag has been restored to its value before this call at this point.
                if (m_bDoNotCloseFormOnOK == false)
                {
                    base.Close();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            if( disposing ) 
            {
                if(components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
        }

        // -----------------------------------------------------------
        // more specific code (only for the Counter dialog)
        // -----------------------------------------------------------
		

        protected override void m_ocmb_SubjectType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // After the base handler, Counter and LifeTimeEventCounter nodes get their number and
            // sub-number labels set up for the current m_sSiType through SetupCntrls4LogicalAddr.
            base.m_ocmb_SubjectType_SelectedIndexChanged(sender, e);

            // this is the special code for COUNTER
            if (
                (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.Counter)
                || (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.LifeTimeEventCounter)
               )
            {
                // Setup Control Description Labels
                m_oSpecificHelperClass.SetupCntrls4LogicalAddr(
                    this.m_sSiType,
                    m_otxt_Number, 
                    m_otxt_SubNumber, 
                    m_olbl_SiNumber, 
                    m_olbl_SubNumber,
                    this.m_oEnv
                    );

                // S64595 Do not display MP_ET_PAS and MP_ET_PAS_ACKNOWLEDGE events to Users.
                // Must be used by Magic Panel only.
                if (
                    (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.Counter)
                    && (m_ocmb_NewAmin != null)
                    && (m_ocmb_NewLogical != null)
                    )
                {
                    // For each of the two event types, the text after the first '/' in its display
                    // value is removed from m_ocmb_NewLogical. For example, "X/Y" removes "Y"; a
                    // value with no '/' removes nothing.
                    try
                    {
                        // Any exception from the lookups or removals is caught below, leaving the
                        // remaining items in place.
                        CEnumList oEnum = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

                        string lsPQ = oEnum.GetDisplayValue(COtherEnums.MP_ET_PAS);
                        string lsPQAck = oEnum.GetDisplayValue(COtherEnums.MP_ET_PAS_ACKNOWLEDGE);

                        if (lsPQ != null && lsPQ != "")
                        {
                            String [] List_Spl = lsPQ.Split('/');
                            if (List_Spl.Length > 1 && m_ocmb_NewLogical.Items.Contains(List_Spl[1]))
                            {
                                m_ocmb_NewLogical.Items.Remove(List_Spl[1]);
                            }
                        }
                        if (lsPQAck != null && lsPQAck != "")
                        {
                            String [] List_Spl = lsPQAck.Split('/');
                            if (List_Spl.Length > 1 && m_ocmb_NewLogical.Items.Contains(List_Spl[1]))
                            {
                                m_ocmb_NewLogical.Items.Remove(List_Spl[1]);
                            }
                        }

                    }
                    catch{}
                }
            }
        }
    }
}
