/*
 * Sets up the shared condition dialog so it shows either the state-condition layout or the
 * counter-condition layout. On load it first sets the control names and resource-based property
 * names that the base dialog reads, then calls the base load. After that it locks or unlocks the
 * activation group, fills the node-type and comparator combo boxes, and hides the controls that do
 * not apply to the current node. When the user commits a new node type, every layout change is
 * reset through clearDialogForAll, the matching layout is applied, and defaults for that node are
 * loaded. The comparator is read into m_ocmb_Comp on load and written back to the tree node only
 * after base.cmdOK_Click has run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Summary description for CConditionBaseDialog.
    /// </summary>
    public class CConditionBaseDialog : CTriggerConditionBaseDialog
    {
        #region variables

        /// <summary>
        /// Container created in InitializeComponent and released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Taken from the base control list during load and left null when the layout has no
        /// m_ocmb_NodeType; DisposeDialogEvents detaches its handler only when it is non-null.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ocmb_NodeType = null;
        /// <summary>
        /// Assigned only when the control list contains m_ocmb_Comp; LoadDialogDefaultProperties,
        /// LoadDialogOriginalProperties and cmdOK_Click use it for counter conditions.
        /// </summary>
        private System.Windows.Forms.ComboBox m_ocmb_Comp = null;

        /// <summary>
        /// Name of the comparator property, read from resource 64611 during load; it is the key for
        /// GetPropertyValue and SetPropertyValue and is looked up in a default node's
        /// m_oPropertyNames.
        /// </summary>
        private string m_sPropComperator = "";

        #endregion variables

        /// <summary>
        /// Env is passed straight to the base; InitializeComponent then creates the components
        /// container and sets the size and title.
        /// </summary>
        public CConditionBaseDialog(CEnvironmentClass Env) : base(Env)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            // Owned components are released only on an explicit dispose; the base dispose runs in
            // both cases.
            if(disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code from designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();

            this.Size = new System.Drawing.Size(300,300);
            this.Text = "ConditionBaseDialog";
        }

        #endregion code from designer

        // this handles the dialog's loading event
        protected override void CNodeDialog_Load(System.Object sender, System.EventArgs e)
        {
            // set m_sSubjectTypeControlName 
            m_sSubjectTypeControlName = "m_ocmb_rr64604";

            // this information is necessary for setting up the dialog
            if (this.m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.ConditionState)
            {
                // Set before base.CNodeDialog_Load so the state condition's compound-state
                // property name is in place when the base load runs.
                m_sNewCompoundStatePropertyName = m_oEnv.GetResource(64610);
            }	
            else if (this.m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.ConditionCounter)
            {
                // For a counter condition the subject-type enum list name comes from resource
                // 91056 and is likewise set before the base load.
                m_sSiTypeEnumList = m_oEnv.GetResource(91056);
            }

            // set m_sNetControlName etc.
            m_sNetControlName = "m_otxtr_rr64605";
            m_sPanelControlName = "m_otxtr_rr64606";
            m_sNumberControlName = "m_otxti_rr64607";
            m_sSubNumberControlName = "m_otxti_rr64608";

            // Read before the combo boxes are filled, because the counter comparator lookup below
            // and the OK handler both key on this name.
            m_sPropComperator = m_oEnv.GetResource(64611);

            // WildCards are not Permited for conditions:
            m_bWildCardsPermitted = false;

            // Set the ThresHold Text Box:
            m_otxti_Threshold = (TextBox) this.m_oControlList["m_otxti_rr64609"];
            // Both labels are assigned from the control list before the base load, so they are
            // already set when it runs.
            this.m_oLblSiNumber = (Label) this.m_oControlList["m_olbl_rr64607"];
            this.m_oLblSubNumber = (Label) this.m_oControlList["m_olbl_rr64608"];			

            // Every name and field set above feeds this call; the activation and combo setup below
            // depend on the controls being loaded.
            base.CNodeDialog_Load(sender, e);
            // Any exception in this block is swallowed. If m_ogrp_Activation is absent, the else
            // branch throws on oTemp and m_bActivationEnabled keeps its previous value.
            try 
            {
                // the following disables the GroupBox activation which is only applicable
                // to Events and Actions ...
                GroupBox oTemp = null;

                oTemp = (GroupBox) m_oControlList["m_ogrp_Activation"];
                // Activation is switched off when the parent node is a RuleEvent or when it is
                // already off, so once it is false it stays false on later loads; only otherwise
                // is it turned on.
                if ((oTemp != null)
                    && ((this.m_oTreeNode.m_oParent.GetNodeName() == CMagicPanelNodeNames.RuleEvent)
                        || (m_bActivationEnabled == false)))
                {
                    oTemp.Enabled = false;
                    m_bActivationEnabled = false;
                }
                else 
                {
                    oTemp.Enabled = true;
                    m_bActivationEnabled = true;
                }
            }
            catch{}

            m_ocmb_NodeType = (ComboBox) m_oControlList["m_ocmb_NodeType"];
            if (m_ocmb_NodeType != null)
            {
                // Cleared first so that reloading the dialog does not append a second copy of the
                // enum entries.
                m_ocmb_NodeType.Items.Clear();

                string lsEnumName = m_oEnv.GetResource(91125);
                // SelectionChangeCommitted is raised only for user changes, so setting
                // SelectedItem on the next line does not run the handler during load.
                m_oEnumTranslator.PopulateComboBox(m_ocmb_NodeType, lsEnumName, true);
                m_ocmb_NodeType.SelectionChangeCommitted += new System.EventHandler(this.m_ocmb_NodeType_SelectionChangeCommitted);
				
                // The current node name is translated to its display text; the true flag is used
                // wherever an enum value becomes display text, and false for the reverse, as in
                // the node-type handler.
                m_ocmb_NodeType.SelectedItem = m_oEnumTranslator.TranslateEnums(this.m_oTreeNode.GetNodeName(), lsEnumName, true);
            }

            // The layout is applied after the node-type combo is filled; nodes that are neither
            // state nor counter conditions keep every group as loaded.
            if (this.m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.ConditionState)
            {
                SetDialogForConditionState();
            }
            else if (this.m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.ConditionCounter)
            {
                SetDialogForConditionCounter();
            }

            // S64610 Condition Counter Bet Next Comp Code Addition Begins
            if (m_oEnumTranslator != null)
            {
                m_oEnumTranslator = new CEnumsTranslater(m_oEnv);
            }

            // The comparator combo is filled only when the layout contains it, using the enum list
            // named by resource 91064.
            if (m_oControlList["m_ocmb_Comp"] != null)
            {
                m_ocmb_Comp =(ComboBox) m_oControlList["m_ocmb_Comp"];
                string lsEnumName = m_oEnv.GetResource(91064);
                
                m_oEnumTranslator.PopulateComboBox(m_ocmb_Comp, lsEnumName, true);

                // A selection is made only for counter conditions whose comparator combo is
                // enabled; in every other case the list is filled with nothing selected.
                if ((this.m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.ConditionCounter) && (m_ocmb_Comp.Enabled))
                {
                    m_ocmb_Comp.SelectedItem = m_oEnumTranslator.TranslateEnums(this.m_oTreeNode.GetPropertyValue(m_sPropComperator), lsEnumName, true);
                }
            }
            // S64610 Condition Counter Bet Next Comp Code Addition Ends
        }

        /// <summary>
        /// Called from the node-type handler with the newly chosen node name. For a counter
        /// condition it sets the comparator and rebuilds the subject-type list from the default
        /// node before the base loads the remaining defaults.
        /// </summary>
        protected override void LoadDialogDefaultProperties(string sNodeName)
        {
            // Default nodes are looked up by name; a default value is found at the index of its
            // property name in m_oPropertyNames, which m_oProperties mirrors position by position.
            CDefaultNode oNode = (CDefaultNode) this.m_oEnv.m_oDefaultNodesTable[sNodeName];

            // S64610 Condition Counter Bet Next Comp Code Addition Begins
            if (sNodeName ==  CMagicPanelNodeNames.ConditionCounter)
            {
                // For example, if the comparator name is at index 2 in m_oPropertyNames, entry 2
                // of m_oProperties is translated to display text and selected.
                string lsComp = (string)oNode.m_oProperties[oNode.m_oPropertyNames.IndexOf(m_sPropComperator)];
                m_ocmb_Comp.SelectedItem = m_oEnumTranslator.TranslateEnums(lsComp, m_oEnv.GetResource(91064), true);

                // The subject-type list is rebuilt only when the default property modifier names
                // an enum; otherwise the combo is left empty after Clear.
                if (m_ocmb_SubjectType != null)
                {
                    m_ocmb_SubjectType.Items.Clear();
                    string sPropSubjectType = m_oEnv.GetResource(64604);
                    CPropertyModifiers oPropertyModifier = oNode.GetDefaultPropertyModifier(sPropSubjectType);
                    if (oPropertyModifier.EnumSpecified)
                    {
                        m_oEnumTranslator.PopulateComboBox(m_ocmb_SubjectType, oPropertyModifier.Enum, true);

                        lsComp = (string)oNode.m_oProperties[oNode.m_oPropertyNames.IndexOf(sPropSubjectType)];
                        m_ocmb_SubjectType.SelectedItem = m_oEnumTranslator.TranslateEnums(lsComp, oPropertyModifier.Enum, true);
                    }
                }
            }
            // S64610 Condition Counter Bet Next Comp Code Addition Ends

            base.LoadDialogDefaultProperties(sNodeName);
        }

        /// <summary>
        /// Mirrors LoadDialogDefaultProperties for an existing node. The comparator comes from the
        /// node's own value, but the subject-type selection is still taken from the node's default
        /// node.
        /// </summary>
        protected override void LoadDialogOriginalProperties(CTreeNode oNode)
        {
            // S64610 Condition Counter Bet Next Comp Code Addition Begins
            if (oNode.GetNodeName() ==  CMagicPanelNodeNames.ConditionCounter)
            {
                string lsComp = oNode.GetPropertyValue(m_sPropComperator);
                m_ocmb_Comp.SelectedItem = m_oEnumTranslator.TranslateEnums(lsComp, m_oEnv.GetResource(91064), true);

                if (m_ocmb_SubjectType != null)
                {
                    m_ocmb_SubjectType.Items.Clear();
                    string sPropSubjectType = m_oEnv.GetResource(64604);
                    CPropertyModifiers oPropertyModifier = oNode.m_oDefaultNode.GetDefaultPropertyModifier(sPropSubjectType);
                    if (oPropertyModifier.EnumSpecified)
                    {
                        m_oEnumTranslator.PopulateComboBox(m_ocmb_SubjectType, oPropertyModifier.Enum, true);

                        lsComp = (string)oNode.m_oDefaultNode.m_oProperties[oNode.m_oDefaultNode.m_oPropertyNames.IndexOf(sPropSubjectType)];
                        m_ocmb_SubjectType.SelectedItem = m_oEnumTranslator.TranslateEnums(lsComp, oPropertyModifier.Enum, true);
                    }
                }
            }
            // S64610 Condition Counter Bet Next Comp Code Addition Ends

            base.LoadDialogOriginalProperties(oNode);
        }

        /// <summary>
        /// Uses the tree node behind the next node after LinkedTreeNode as the activation target,
        /// and keeps it only if its default node is one of AllActivationNodes. When there is no
        /// next node, m_oActivationNode is left as it was before the base runs.
        /// </summary>
        protected override void InitActivation()
        {
            // S70140 Fixed begin
            if (m_oTreeNode.LinkedTreeNode.NextNode != null)  
            {
                m_oActivationNode = (CTreeNode) m_oTreeNode.LinkedTreeNode.NextNode.Tag;
                // make sure the node can hold an activation-call, meaning it's an ACTVATION, CALLEVENT or CALLRULE       
                if (m_oActivationNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllActivationNodes) == false)
                {
                    m_oActivationNode = null;
                }
            }
            // S70140 Fixed end
            base.InitActivation();
        }


        // Specific Code
		
        private void SetDialogForConditionState()
        {
            ((Control)this.m_oControlList["m_ocmb_rr64604"]).Enabled = true;
            ((Control)this.m_oControlList["m_ogrp_CounterSetting"]).Enabled = false;
            ((Control)this.m_oControlList["m_ogrp_CounterSetting"]).Visible = false;
        }

        /// <summary>
        /// In the counter layout the subject-type combo is disabled, the sub-number label and box
        /// are hidden, and the is-in-state group is disabled and hidden.
        /// </summary>
        private void SetDialogForConditionCounter()
        {
            ((Control)this.m_oControlList["m_ocmb_rr64604"]).Enabled = false;
            ((Control)this.m_oControlList["m_olbl_rr64608"]).Visible = false;
            ((Control)this.m_oControlList["m_otxti_rr64608"]).Visible = false;
            ((Control)this.m_oControlList["m_ogrp_IsinState"]).Enabled = false;
            ((Control)this.m_oControlList["m_ogrp_IsinState"]).Visible = false;
        }
		
        /// <summary>
        /// Reverses only the counter-settings part of SetDialogForConditionState; the subject-type
        /// combo is re-enabled only by SetDialogForConditionState.
        /// </summary>
        private void ClearDialogForConditionState()
        {

            ((Control)this.m_oControlList["m_ogrp_CounterSetting"]).Enabled = true;
            ((Control)this.m_oControlList["m_ogrp_CounterSetting"]).Visible = true;
        }

        /// <summary>
        /// Undoes what SetDialogForConditionCounter hides, except the disabled subject-type combo.
        /// </summary>
        private void ClearDialogForConditionCounter()
        {
            ((Control)this.m_oControlList["m_olbl_rr64608"]).Visible = true;
            ((Control)this.m_oControlList["m_otxti_rr64608"]).Visible = true;
            ((Control)this.m_oControlList["m_ogrp_IsinState"]).Enabled = true;
            ((Control)this.m_oControlList["m_ogrp_IsinState"]).Visible = true;
        }

        /// <summary>
        /// Puts both condition-specific groups back to shown and enabled, so the next Set call
        /// starts from a full layout.
        /// </summary>
        private void clearDialogForAll()
        {
            // Need to enable the Condition Counter Controls
            ClearDialogForConditionCounter();
            ClearDialogForConditionState();
        }
		
        /// <summary>
        /// Maps the committed display text back to a node name, then resets and reapplies the
        /// layout. It sets the property names before loading defaults so they are current when the
        /// defaults are loaded.
        /// </summary>
        private void m_ocmb_NodeType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // m_sSelectedNode is shared with the base and holds the node name, not the display
            // text.
            m_sSelectedNode = m_oEnumTranslator.TranslateEnums((string)m_ocmb_NodeType.SelectedItem, m_oEnv.GetResource(91125), false);

            clearDialogForAll();

            if (m_sSelectedNode == CMagicPanelNodeNames.ConditionState)
            {
                SetDialogForConditionState();
            }
            else if (m_sSelectedNode == CMagicPanelNodeNames.ConditionCounter)
            {
                SetDialogForConditionCounter();
            }

            // this information is necessary for setting up the dialog
            if (m_sSelectedNode == CMagicPanelNodeNames.ConditionState)
            {
                m_sNewCompoundStatePropertyName = m_oEnv.GetResource(64610);
            }	
            else if (m_sSelectedNode == CMagicPanelNodeNames.ConditionCounter)
            {
                m_sSiTypeEnumList = m_oEnv.GetResource(91056);
            }

            // Replaces the shown values with the defaults of the newly chosen node type.
            LoadDialogDefaultProperties(m_sSelectedNode);
        }

        /// <summary>
        /// Restores every condition-specific group and detaches the node-type handler before the
        /// base detaches its own events.
        /// </summary>
        public override void DisposeDialogEvents()
        {
            clearDialogForAll();

            if (m_ocmb_NodeType != null)
            {
                // Delegate removal matches on target and method, so this new delegate removes the
                // one attached during load.
                m_ocmb_NodeType.SelectionChangeCommitted -= new System.EventHandler(this.m_ocmb_NodeType_SelectionChangeCommitted);
            }

            // Dialog Events Disposed by Base class
            base.DisposeDialogEvents();
        }

        // overrides the OK Button
        protected override void cmdOK_Click(System.Object sender, System.EventArgs e)
        {
            // this mus be executed first
            base.cmdOK_Click(sender, e);

            // S64610 Condition Counter Bet Next Comp Code Addition Begins
            if ((this.m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.ConditionCounter) && (m_ocmb_Comp.Enabled) && (m_ocmb_Comp.SelectedItem != null))
            {
                // This runs after base.cmdOK_Click and only for counter conditions with an enabled
                // comparator; the selected item is turned back into its enum value and stored.
                m_oTreeNode.SetPropertyValue(m_sPropComperator, m_oEnumTranslator.TranslateEnums((string)m_ocmb_Comp.SelectedItem, m_oEnv.GetResource(91064), false));
            }
            // S64610 Condition Counter Bet Next Comp Code Addition Ends
        }
    }
}
