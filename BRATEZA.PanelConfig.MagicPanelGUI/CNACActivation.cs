/*
 * Manages a dialog's nine combo boxes: six beep steps, time gap, repeat and follow-up. On load it
 * fills the beep combos from the default Nac_Action node when the edited node is not one. It then
 * writes the action enum from the action combo's Tag onto the node's property modifier and
 * disables every combo. Finally it wires the beep handlers and runs the action and beep handlers
 * once, so the enabled states match the current selections. Choosing the custom-activate entry
 * opens the first two beeps and the timing combos. Any other entry resets all nine to their first
 * item and locks them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Summary description for CNACActivation.
    /// </summary>
    public class CNACActivation : CActivationAdministrationCommonDailog
    {
        /// <summary>
        /// The beeps form a chain: for N from 2 to 5, beep N+1 is enabled only while beep N holds
        /// an item other than index 0. Beep 1 has no handler of its own.
        /// </summary>
        private ComboBox m_oBeep1;
        private ComboBox m_oBeep2;
        private ComboBox m_oBeep3;
        private ComboBox m_oBeep4;
        private ComboBox m_oBeep5;
        private ComboBox m_oBeep6;
        private ComboBox m_oTimeGap;
        private ComboBox m_oRepeat;
        private ComboBox m_oFollowUp;
		private CDependencyManager m_oDependencyManager;
		/// <summary>
		/// Translates between stored enum values and combo entries. It is built in the constructor,
		/// so it exists before any load or fill call uses it.
		/// </summary>
		private CEnumsTranslater m_oEnumsTrans;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		public CNACActivation(CEnvironmentClass Env):base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			
			m_oEnumsTrans = new CEnumsTranslater(m_oEnv);
		}

        protected override void CNodeDialog_Load(object sender, System.EventArgs e)
        {
		    m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            base.CNodeDialog_Load(sender, e);
            
		    // Each combo name carries the same number as a resource ID in PopulateBeepsCombo,
		    // whose combo array keeps this same order, so changing one list means changing the
		    // other.
		    m_oBeep1 = (ComboBox)m_oControlList["m_ocmb_rr68605"];
            m_oBeep2 = (ComboBox)m_oControlList["m_ocmb_rr68606"];
            m_oBeep3 = (ComboBox)m_oControlList["m_ocmb_rr68607"];
            m_oBeep4 = (ComboBox)m_oControlList["m_ocmb_rr68608"];
            m_oBeep5 = (ComboBox)m_oControlList["m_ocmb_rr68609"];
            m_oBeep6 = (ComboBox)m_oControlList["m_ocmb_rr68610"];
            m_oTimeGap = (ComboBox)m_oControlList["m_ocmb_rr68611"];
            m_oRepeat =  (ComboBox)m_oControlList["m_ocmb_rr68612"];
            m_oFollowUp =  (ComboBox)m_oControlList["m_ocmb_rr68613"];

            // When the edited node is not a Nac_Action node, the entries come from a fresh tree
            // node built on the default Nac_Action node. Its property values, not the edited
            // node's, then decide the initial selections.
            if(m_oTreeNode.GetNodeName() != CMagicPanelNodeNames.Nac_Action)
            {
                CDefaultNode oDefaultNode;
                oDefaultNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Nac_Action]);
                CTreeNode DefaultNode = new CTreeNode(oDefaultNode);
                PopulateBeepsCombo(DefaultNode);
            }

			// Get the Enum from the Tag
			if(ActionOrActivation.Tag != null)
			{
                // If Tag holds something other than a string, the cast throws and the helper class
                // derives the enum from the working node instead.
                try
                {
				    ActionEnum = (String)ActionOrActivation.Tag;
                }
                catch
                {
                    ActionEnum = m_oSpecificHelperClass.ActivationAndAdministrationEnum(WorkNode, m_oEnv);
                }
			}

			// Setup the Selected Enum Filter
			if(WorkNode!=null && ActionEnum!=null)
			{
				// Writing the enum name onto the node's custom modifier for the action property
				// limits that property to the chosen enum.
				CPropertyModifiers oPropMod = WorkNode.GetCustomPropertyModifier(GetPropertyNameAction(WorkNode));
				oPropMod.Enum = ActionEnum;
            }
			// If any drop downs match "0", remove it.
			if (m_oBeep1.Items.Contains("0"))
			{
				m_oBeep1.Items.Remove("0");
			}
			//
			// Most of the dialog controls are enabled only when CustomActivate is choosen
			//
			m_oBeep1.Enabled = false;
			// All nine start locked, including beep 1 above. The calls at the end of this method
			// reopen what the current action and beep selections allow.
			m_oBeep2.Enabled = false;
			m_oBeep3.Enabled = false;
			m_oBeep4.Enabled = false;
			m_oBeep5.Enabled = false;
			m_oBeep6.Enabled = false;
			m_oTimeGap.Enabled = false;
			m_oRepeat.Enabled= false;
			m_oFollowUp.Enabled = false;
			
			
            // The handlers are attached only after the initial fill and the first-beep edit, so
            // those changes do not trigger the cascade. Beep 6 has no successor, so it needs no
            // handler.
            m_oBeep2.SelectedValueChanged += new System.EventHandler(this.m_oBeep2_ValueChanged);
            m_oBeep3.SelectedValueChanged += new System.EventHandler(this.m_oBeep3_ValueChanged);
            m_oBeep4.SelectedValueChanged += new System.EventHandler(this.m_oBeep4_ValueChanged);
            m_oBeep5.SelectedValueChanged += new System.EventHandler(this.m_oBeep5_ValueChanged);

			// Run once by hand to apply the enable rules for whichever action is already selected;
			// the sender and event arguments are not read.
			ActionComboBoxSelectedIndexChange(null, null);
			

            // The cascade runs from beep 2 onward, after the action handler, so later beeps unlock
            // step by step. Example: custom activate is selected, beeps 2 and 3 are set and beep 4
            // is at index 0. The action handler enables beeps 1 and 2, beep 2's handler enables 3,
            // beep 3's enables 4, and beep 4's clears and locks 5 and 6.
            m_oBeep2_ValueChanged(null, null);
            m_oBeep3_ValueChanged(null, null);
            m_oBeep4_ValueChanged(null, null);
            m_oBeep5_ValueChanged(null, null);
 
		}


		/// <summary>
		/// Lets the base fill the action combo, then re-derives the enum from the Tag as the load
		/// does and applies it as the filter on the given node. It then selects the node's stored
		/// action value, translated through that enum. A value with no matching item falls back to
		/// index 0.
		/// </summary>
		public override void  FillUpActionComboBox(CTreeNode oNode,bool bBlankSetting)
		{
			base.FillUpActionComboBox(oNode,bBlankSetting);
			// Get Selected Enum for Node
			if(ActionOrActivation.Tag != null)
			{
                try
                {
				    ActionEnum = (String)ActionOrActivation.Tag;
                }
                catch
                {
                    ActionEnum = m_oSpecificHelperClass.ActivationAndAdministrationEnum(oNode, m_oEnv);
                }
			}
		    
            // Setup the Selected Enum Filter
			if(oNode!=null && ActionEnum!=null)
			{
				CPropertyModifiers oPropMod = oNode.GetCustomPropertyModifier(GetPropertyNameAction(oNode));
				oPropMod.Enum = ActionEnum;
			}
            // Update the value
			string ActionValue = oNode.GetPropertyValue(GetPropertyNameAction(oNode));
			ActionValue = m_oEnumsTrans.TranslateEnums(ActionValue, ActionEnum, true);
			
			if (ActionOrActivation.Items.Contains(ActionValue))
			{
				ActionOrActivation.SelectedItem = ActionValue;
			}
			else
			{
				ActionOrActivation.SelectedIndex = 0;
			}
		}


		/// <summary>
		/// Compares the displayed text of the selected action with the localized custom-activate
		/// string. Any exception, such as one from a null selection, is caught and dropped, leaving
		/// the controls as far as the steps got.
		/// </summary>
		public override void ActionComboBoxSelectedIndexChange(System.Object sender, System.EventArgs e)
		{
			base.ActionComboBoxSelectedIndexChange(sender,e);
			try
			{
				//
				// Most of the dialog controls are enabled only when CustomActivate is choosen
				//
				if(ActionOrActivation.SelectedItem.ToString() == m_oEnv.GetResource(BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel.CMagicPanelStrings.Act_CustomActivate_rr88614))
				{
					// Beeps 3 to 6 are left as they are here; the beep change handlers decide
					// whether they open.
					m_oBeep1.Enabled = true;
					m_oBeep2.Enabled = true;
					m_oTimeGap.Enabled = true;
					m_oRepeat.Enabled= true;
					m_oFollowUp.Enabled = true;

					// Custom activation forces Steady on, locks it and also locks Duration. Steady
					// may be absent, which is why it is checked for null.
					if(Steady!=null)
					{
						Steady.Checked = true;
						Steady.Enabled = false;
					}

					Duration.Enabled = false;
				}
				else
				{
					//
					// To remove value from "DoNotAssign", made to "None".
					//
					m_oBeep1.SelectedIndex = 0;
					m_oBeep2.SelectedIndex = 0;
					m_oBeep3.SelectedIndex = 0;
					m_oBeep4.SelectedIndex = 0;
					m_oBeep5.SelectedIndex = 0;
					m_oBeep6.SelectedIndex = 0;
					m_oTimeGap.SelectedIndex = 0;
					m_oRepeat.SelectedIndex = 0;
					m_oFollowUp.SelectedIndex = 0;

					//
					// Most of the dialog controls are Disabled when CustomActivation is not chosen.
					//
					m_oBeep1.Enabled = false;
					m_oBeep2.Enabled = false;
					m_oBeep3.Enabled = false;
					m_oBeep4.Enabled = false;
					m_oBeep5.Enabled = false;
					m_oBeep6.Enabled = false;
					m_oTimeGap.Enabled = false;
					m_oRepeat.Enabled= false;
					m_oFollowUp.Enabled = false;

					// Duration handling for the non-custom case is left to DurationRelated on the
					// current working node.
					DurationRelated(WorkNode);
				}
			}
			catch(Exception ex)
			{
				ex.GetType();
			}
		}
		/// <summary>
		/// Index 0 on beep 2 clears and locks beeps 3 to 6. Any other index unlocks only beep 3,
		/// leaving 4 to 6 to their own handlers. The next three handlers repeat this one step
		/// further down the chain.
		/// </summary>
		private void m_oBeep2_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_oBeep2.SelectedIndex == 0)
			{
				m_oBeep3.SelectedIndex = 0;
				m_oBeep4.SelectedIndex = 0;
				m_oBeep5.SelectedIndex = 0;
				m_oBeep6.SelectedIndex = 0;
				m_oBeep3.Enabled = false;
				m_oBeep4.Enabled = false;
				m_oBeep5.Enabled = false;
				m_oBeep6.Enabled = false;
			}
			else
				m_oBeep3.Enabled = true;
		}
        private void m_oBeep3_ValueChanged(object sender, System.EventArgs e)
        {
            if (m_oBeep3.SelectedIndex == 0)
            {
                m_oBeep4.SelectedIndex = 0;
                m_oBeep5.SelectedIndex = 0;
                m_oBeep6.SelectedIndex = 0;
                m_oBeep4.Enabled = false;
                m_oBeep5.Enabled = false;
                m_oBeep6.Enabled = false;
            }
            else
                m_oBeep4.Enabled = true;
        }
		private void m_oBeep4_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_oBeep4.SelectedIndex == 0)
			{
				m_oBeep5.SelectedIndex = 0;
				m_oBeep6.SelectedIndex = 0;
				m_oBeep5.Enabled = false;
				m_oBeep6.Enabled = false;
			}
			else
				m_oBeep5.Enabled = true;
		}
		private void m_oBeep5_ValueChanged(object sender, System.EventArgs e)
		{
			if (m_oBeep5.SelectedIndex == 0)
			{
				m_oBeep6.SelectedIndex = 0;
				m_oBeep6.Enabled = false;
			}
			else
				m_oBeep6.Enabled = true;
		
		}
		/// <summary>
		/// Looks up each combo's property name by the resource ID at the same position and reads
		/// that property's modifier from the default node. If the modifier specifies an enum, it
		/// fills the combo with it and selects the node's current value, translated through that
		/// enum. Position i links arrBeeps[i] to arrCombos[i]. A modifier with no enum leaves its
		/// combo untouched, and nothing happens unless the node is named Nac_Action.
		/// </summary>
		private void PopulateBeepsCombo(CTreeNode oWorkNode)
		{
            if(oWorkNode.GetNodeName() == CMagicPanelNodeNames.Nac_Action)
            {
                int[] arrBeeps = {BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel.CMagicPanelStrings.rr68605,
							  BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel.CMagicPanelStrings.rr68606,
							  BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel.CMagicPanelStrings.rr68607,
							  BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel.CMagicPanelStrings.rr68608,
							  BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel.CMagicPanelStrings.rr68609,
							  BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel.CMagicPanelStrings.rr68610,
							  BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel.CMagicPanelStrings.rr68611,
							  BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel.CMagicPanelStrings.rr68612,
							  BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel.CMagicPanelStrings.rr68613};
                ComboBox[] arrCombos = {m_oBeep1, m_oBeep2, m_oBeep3, m_oBeep4, m_oBeep5, m_oBeep6, m_oTimeGap, m_oRepeat, m_oFollowUp};
                for (int i=0; i<arrBeeps.Length; i++)
                {
                    string strName = m_oEnv.GetResource(arrBeeps[i]);
                    CPropertyModifiers oPropMod=oWorkNode.m_oDefaultNode.GetDefaultPropertyModifier(strName);
                    if (oPropMod.EnumSpecified)
                    {
                        string strEnumName = oPropMod.Enum;
                        m_oEnumsTrans.PopulateComboBox(arrCombos[i], strEnumName, true);
                        arrCombos[i].SelectedItem = m_oEnumsTrans.TranslateEnums(oWorkNode.GetPropertyValue(strName),strEnumName, true);
                    }
                }
            }
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			// 
			// CNACActivation
			// 
			this.Size = new System.Drawing.Size(300, 300);
			this.Text = "NACActivation";

		}
		#endregion



		/// <summary>
		/// The fields stay null until the load has run, hence the checks. Removing a handler
		/// through a new delegate works because delegates compare equal when their target and
		/// method match.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents ();
			try
			{
                if (m_oBeep2 != null)
                {
                m_oBeep2.SelectedValueChanged -= new System.EventHandler(this.m_oBeep2_ValueChanged);
                }
                if (m_oBeep3 != null)
                {
                    m_oBeep3.SelectedValueChanged -= new System.EventHandler(this.m_oBeep3_ValueChanged);
                }
    		    if (m_oBeep4 != null)
                {
                    m_oBeep4.SelectedValueChanged -= new System.EventHandler(this.m_oBeep4_ValueChanged);
                }
                if (m_oBeep5 != null)
                {
                    m_oBeep5.SelectedValueChanged -= new System.EventHandler(this.m_oBeep5_ValueChanged);
                }
			}
			catch(Exception ex)
			{
				ex.GetType();
			}
		}
	}
}
