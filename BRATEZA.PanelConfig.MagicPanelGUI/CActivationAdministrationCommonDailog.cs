/*
 * Runs a configuration dialog for activation and administration nodes, where the user picks an
 * action and, depending on that action, a direction and a duration with a Steady check box. The
 * load override looks up the controls by name, wires their handlers and fills the action list.
 * Each change in the action list picks the default node type that fits the action. When that type
 * differs from the node's current one, a new work node is built in its place. On OK the chosen
 * values are written into the work node, and a replaced node is swapped into the tree at the old
 * node's index.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;


namespace BRATEZA.PanelConfig.MagicPanelGUI{
    /// <summary>
    /// Shared base for the activation dialogs; subclasses can override the action handler, the
    /// action list filling and the admin filtering.
    /// </summary>
    public class CActivationAdministrationCommonDailog :CDefaultDialog{

        private CEnumsTranslater m_oEnumTrans = null;
		/// <summary>
		/// Set to true by SaveToWorkNode when "-" is the saved selection; nothing in this class
		/// sets it back to false.
		/// </summary>
		private bool m_bNoSelected_Selected=false;
		private CEnumList m_oEnumList;
		/// <summary>
		/// An empty string means the action enum is not yet known; the load override and the
		/// translate helpers fill it in on demand.
		/// </summary>
		private string m_sActionEnum = "";
		/// <summary>
		/// While true, DisposeDialogEvents leaves the base events and the action list handler
		/// attached.
		/// </summary>
		private bool m_bAggregationMode = false;
		private ComboBox m_ocmb_ActionOrActivation = null;
		private TextBox  m_otxt_Duration = null;
		private CheckBox m_ochk_Steady = null;
		private ComboBox m_ocmb_Direction = null;
		private Control m_ocntrl_DirectionLbl = null;
		/// <summary>
		/// Keeps the direction group's normal caption so that FillUpDirectionComboBox can restore
		/// it after login or logoff actions have relabelled it.
		/// </summary>
		private string m_sDirectionLbl = "";
		private bool m_bNoneAllowedforActivation = false;
        /// <summary>
        /// Starts as the dialog's tree node, but the action handler can replace it with a new,
        /// detached node of another default type.
        /// </summary>
        private CTreeNode m_oWorkNode = null;
        /// <summary>
        /// Parent under which a replacement work node is attached and then inserted on OK.
        /// </summary>
        private CTreeNode m_oParent = null;
        private System.ComponentModel.IContainer components = null;    
        protected CMagicPanelSpecificHelperClass m_oSpecificHelperClass = null;

        public CActivationAdministrationCommonDailog(CEnvironmentClass Env) : base(Env){
			m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
			m_oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			m_oEnumTrans = new CEnumsTranslater(Env);
		}

		public string ActionEnum{
			get{
				return m_sActionEnum;
			}
			set{
				m_sActionEnum = value;
			}
		}

		public bool NoSelection_Selected{
			get{
				return m_bNoSelected_Selected;
			}
		}

		public bool AggregationMode{
			get{
				return m_bAggregationMode;
			}
			set{
				m_bAggregationMode = value;
			}
		}

		/// <summary>
		/// Placeholder shown as the first list item when no action may be chosen;
		/// GetCurrentSelection also returns it when nothing is selected.
		/// </summary>
		public string NoSelection{
			get{
				return "-";
			}
		}

		public ComboBox ActionOrActivation{
			get {
                return m_ocmb_ActionOrActivation;
			}
			set{
				m_ocmb_ActionOrActivation = value;
			}
		}

		public TextBox Duration{
			get
			{
				return m_otxt_Duration;
			}
			set
			{
				m_otxt_Duration = value;
			}
			
		}

		public CheckBox Steady{
			get
			{
				return m_ochk_Steady;
			}
			set
			{
				m_ochk_Steady = value;
			}
		}

		public ComboBox Direction{
			get
			{
				return m_ocmb_Direction;
			}
			set
			{
				m_ocmb_Direction = value;
			}
		}

		public Control DirectionLblCntrl{
			get
			{
				return m_ocntrl_DirectionLbl;
			}
			set
			{
				m_ocntrl_DirectionLbl = value;
			}
		}


		public bool NoneAllowedforActivation{
			get{
				return m_bNoneAllowedforActivation;
			}
			set{
				m_bNoneAllowedforActivation = value;
			}
		}

		public string PropertyNameDuration{
			get{
				return m_oEnv.GetResource(CResourceStrings.StrRR20093);
			}
		}

		public string PropertyNameDirection{
			get{
				return m_oEnv.GetResource(CResourceStrings.StrRR20092);
			}
		}
		
		public string Off{
			get{
                return m_oEnumList.GetDisplayValue(COtherEnums.OOT_OFF);
			}
		}

		public CTreeNode WorkNode{
			get{
                return m_oWorkNode;
			}
			set{
                m_oWorkNode = value;
			}
		}

		public CTreeNode ParentNode{
			get{
                return m_oParent;
			}
			set{
                m_oParent = value;
			}
		}

        /// <summary>
        /// Administration-activation nodes and activation nodes share one action property name,
        /// except Nac_Action nodes; any other node type gives null.
        /// </summary>
        public string GetPropertyNameAction(CTreeNode oNode) {
			if (oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation)){
				return m_oEnv.GetResource(CResourceStrings.StrRR20091);
            }
            else if (oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllActivationNodes)){
				if (oNode.GetNodeName() == CMagicPanelNodeNames.Nac_Action){
					return m_oEnv.GetResource(CResourceStrings.StrRR68601);
				} else {
					return m_oEnv.GetResource(CResourceStrings.StrRR20091);
				}
			}

			return null;
		}

		/// <summary>
		/// Mirrors GetPropertyNameAction but gives the name of the combo box control, which the
		/// load override uses to find the action list.
		/// </summary>
		public string GetControlNameAction(CTreeNode oNode)
		{
			if (oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation))
			{
				return "m_ocmb_rr20091";
			}
			else if (oNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllActivationNodes))
			{
				if (oNode.GetNodeName() == CMagicPanelNodeNames.Nac_Action)
				{
					return "m_ocmb_rr68601";
				} 
				else 
				{
					return "m_ocmb_rr20091";
				}
			}

			return null;
		}

		
		/// <summary>
		/// Compares against saved (translated) values, not display text: only the part of the
		/// resource before the first ';' is split on ','. For example, "A, B;C" yields "A" and "B",
		/// so "C" is false.
		/// </summary>
		public bool IsAdministration(string sValue){
			string sAdminValues;
			string[] sValues;
			int i;
			sAdminValues = "";
			sAdminValues = m_oEnv.GetResource(CResourceStrings.StrRR91138);
			sValues = sAdminValues.Split(new char[1]{';'})[0].Split(new char[1]{','});
			for (i = 0; i < sValues.Length; i++){
				sValues[i] = sValues[i].Trim();
				if (sValues[i] == sValue){
					return true;
				}
			}
			return false;

		}

        /// <summary>
        /// With bAdministration set, a node that is already administration-activation keeps its own
        /// type; otherwise GENERAL_ADMINISTRATION is used. Without it, an administration node is
        /// swapped for the first possible sibling type that is an activation type but not
        /// administration; null if none, and then the caller keeps the current node.
        /// </summary>
        public CDefaultNode GetDefaultNode(bool bAdministration)
        {
			if (bAdministration){
                if (WorkNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation))
				{
                    return WorkNode.m_oDefaultNode;
				}
                return (CDefaultNode)m_oEnv.m_oDefaultNodesTable["GENERAL_ADMINISTRATION"];

			}
            if(WorkNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation))
            {   
                ArrayList arrPossibleDefaultNodes = new ArrayList();
                WorkNode.m_oParent.GetAllPossibleSubNodes(arrPossibleDefaultNodes);
                foreach( CDefaultNode oDefaultNode in arrPossibleDefaultNodes)
                {
                	if ( oDefaultNode.IsType(CMagicPanelNodeNames.AllActivationNodes) && ! oDefaultNode.IsType(CMagicPanelNodeNames.AllAdministration_Activation) )
                		return oDefaultNode;
                }
                return null;
			}

			return WorkNode.m_oDefaultNode;

		}

		public string  GetActionOrAdminSaveValue(CTreeNode oNode, string sSelectedValue)
		{
			// The enum is resolved from WorkNode, not from oNode, and is cached for later calls.
			if (m_sActionEnum == ""){
				m_sActionEnum = m_oSpecificHelperClass.ActivationAndAdministrationEnum(WorkNode, m_oEnv);
			}
			return m_oEnumTrans.TranslateEnums(sSelectedValue, m_sActionEnum, false);
		}

        public string GetActionOrAdminDisplayName(CTreeNode oNode, string sPropertyValue)
        {
			if (m_sActionEnum == ""){
				m_sActionEnum = m_oSpecificHelperClass.ActivationAndAdministrationEnum(WorkNode, m_oEnv);
			}
			return m_oEnumTrans.TranslateEnums(sPropertyValue, m_sActionEnum, true);
		}

		/// <summary>
		/// Reacts to a new action choice: it may replace the work node's type, then enables the
		/// direction, duration and Steady controls to match the choice.
		/// </summary>
		public virtual void ActionComboBoxSelectedIndexChange(object sender, System.EventArgs e)
		{
            CDefaultNode oDefNode = null;
			string sSelectedValue=null;

			if (ActionOrActivation.SelectedItem != null){
				sSelectedValue = ActionOrActivation.SelectedItem.ToString();
                if (sSelectedValue != NoSelection){
         
                    string sSavedSelectedValue = GetActionOrAdminSaveValue(WorkNode, sSelectedValue);
                    bool bIsAdministration = IsAdministration(sSavedSelectedValue);
                    oDefNode = GetDefaultNode(bIsAdministration);

					// The new node only gets its parent set here; it is inserted into the tree by
					// cmdOK_Click.
					if (oDefNode != null && WorkNode.GetNodeName() != oDefNode.m_sNodeName){
						m_oWorkNode = new CTreeNode(oDefNode);
						m_oWorkNode.m_oParent = ParentNode;
                        // Gives a fresh general administration node's action property the same
                        // enum as this dialog, so that saved values translate the same way.
                        if (oDefNode.m_sNodeName == "GENERAL_ADMINISTRATION")
						{
							string sActionProperty = GetPropertyNameAction(m_oWorkNode);
							CPropertyModifiers oModifier = m_oWorkNode.GetCustomPropertyModifier(sActionProperty);
							if (oModifier != null)
							{
								if (!string.IsNullOrEmpty(ActionEnum))
								{
									oModifier.Enum = ActionEnum;
									oModifier.EnumSpecified = true;
								}
							}
						}
					}
                    if (bIsAdministration)
					{
						Direction.Enabled = true;
						Duration.Enabled = false;
						Steady.Enabled = false;
						Steady.Checked = false;
						FillUpDirectionComboBox(m_oWorkNode);
                    }
                    else
					{
						Direction.Enabled = false;
						// Enables the pair only when Steady is disabled, so that a Steady check
						// state the user already set is kept.
						if (!Steady.Enabled) {
							Duration.Enabled = true;
							Steady.Enabled = true;
						}
                    }

					DurationRelated(m_oWorkNode);
				} else {
					// The "-" choice clears direction and duration; Steady is null-checked only on
					// this path.
					Direction.Enabled = false;
					Duration.Enabled = false;
					if (Steady != null){
						Steady.Enabled = false;
					}
					Direction.Items.Clear();
					Duration.Text = "0";
				}
            }
        }

		/// <summary>
		/// fills up the action combo box
		/// </summary>
		public virtual void FillUpActionComboBox(CTreeNode oNode, bool bBlankSetting)
		{
			// Read before the list is cleared and refilled, because a refill can change what
			// GetPropertyValue gives back.
			string sCurPropValue = oNode.GetPropertyValue(GetPropertyNameAction(oNode));

			ActionOrActivation.Items.Clear();

			m_oSpecificHelperClass.FillUpActivationAndAdministration(oNode, ActionOrActivation, false, false, m_oEnv);

			if (NoneAllowedforActivation){
				ActionOrActivation.Items.Insert(0, NoSelection);
			}
			// With a blank setting and "-" allowed, "-" is selected and the stored value is
			// ignored.
			if (bBlankSetting && NoneAllowedforActivation){
				ActionOrActivation.SelectedIndex = 0;
				return;
			}
			// The stored value is translated to its display text. If that text is in the list it
			// is selected, otherwise the first item is. Either change raises the action handler
			// once it is wired.
			if (ActionOrActivation.SelectedItem == null){
				sCurPropValue = GetActionOrAdminDisplayName(oNode, sCurPropValue);
				sCurPropValue = m_oEnumTrans.TranslateEnums(sCurPropValue, ActionEnum, true);
				if (ActionOrActivation.Items.Contains(sCurPropValue)){
					ActionOrActivation.SelectedItem = sCurPropValue;
				} else {
					ActionOrActivation.SelectedIndex = 0;
				}
			}


        }


		/// <summary>
		/// Returns "-" for an empty or "-" selection; otherwise returns the display text, or the
		/// saved value when bTranslate is set.
		/// </summary>
		public string GetCurrentSelection(CTreeNode oNode, bool bTranslate)
		{
			string sSelectedValue = NoSelection;
			if (ActionOrActivation.SelectedItem != null){
				sSelectedValue = ActionOrActivation.SelectedItem.ToString();
			}
            if (sSelectedValue != NoSelection){
                if (bTranslate){
					sSelectedValue = GetActionOrAdminSaveValue(oNode, sSelectedValue);
				}
			}
			return sSelectedValue;
		}

        public void FillUpDirectionComboBox(CTreeNode oNode)
        {
			CEnumsTranslater oEnumTranslater = new CEnumsTranslater(m_oEnv);
			CPropertyModifiers oModifierLocal = oNode.m_oDefaultNode.GetDefaultPropertyModifier(PropertyNameDirection);
			string sCurPropValue = null;

			CEnumList oEnumList = ((CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes));
            string sSuperIntenseON = oEnumList.GetDisplayValue(COtherEnums.OOT_ON);
			string sCurAction = GetCurrentSelection(oNode, true);
            // Restores the caption first, so that a label changed for an earlier login or logoff
            // action does not stay.
            if (m_sDirectionLbl == "" && m_ocntrl_DirectionLbl != null)
                m_sDirectionLbl = m_ocntrl_DirectionLbl.Text;

			if (m_ocntrl_DirectionLbl != null){
				m_ocntrl_DirectionLbl.Text = m_sDirectionLbl;
			}
            // The previous direction is kept, from the current selection or else from the node's
            // property, so that it can be selected again after the refill.
            if (oModifierLocal != null && sCurAction != NoSelection){

				if (Direction.SelectedItem != null){
					sCurPropValue = Direction.SelectedItem.ToString();
				} else {
					sCurPropValue = oNode.GetPropertyValue(oModifierLocal.PropertyName);
				}
				Direction.Items.Clear();
                // Login and logoff list the names of the non-default users found under the node's
                // logical grouping, and the group is relabelled.
                if (sCurAction == COtherEnums.MP_CMD_LOGIN || sCurAction == COtherEnums.MP_CMD_LOGOFF)
				{
					ArrayList arrUsers = new ArrayList();
					CUserDependency oUserDependency = (CUserDependency)GUIManager.DependencyManager.GetDependencyObject(CMagicPanelNodeNames.User);
					CTreeNode oLogicalGrouping = m_oSpecificHelperClass.SetSelectedTreeNode(oNode, CMagicPanelNodeNames.LogicalGrouping, true);
					m_oSpecificHelperClass.GetAllOfSpecificName(arrUsers, oLogicalGrouping, CMagicPanelNodeNames.User, true);
					foreach( CTreeNode oNode1 in arrUsers )
					{
						if ( ! oUserDependency.IsDefaultUser(oNode1) )
						{
							Direction.Items.Add(oNode1.GetPropertyValue(m_oEnv.GetResource(CResourceStrings.StrRR69403)));
						}
					}
					if (m_ocntrl_DirectionLbl != null)
					{
						m_ocntrl_DirectionLbl.Text = m_oEnv.GetResource(CResourceStrings.StrRR89403);
					}
				} else if (sCurAction == COtherEnums.MP_CMD_CONFIG || sCurAction == COtherEnums.MP_CMD_RESET || sCurAction == COtherEnums.MP_CMD_ACK)
				{

					// The modifier's enum resource decides whether the values come from a fixed
					// resource enum or from the modifier's own Enum.
					if (oModifierLocal.EnumResourceNumber == CResourceStrings.StrRR91152){
						oEnumTranslater.PopulateComboBox(Direction, m_oEnv.GetResource(CResourceStrings.StrRR91008), true);
					} else {
						oEnumTranslater.PopulateComboBox(Direction, oModifierLocal.Enum, true);
					}

					if (Direction.Items.Contains(sSuperIntenseON)){
						Direction.SelectedItem = sSuperIntenseON;
					}
					Direction.Enabled = false;
					return;

                }
                else if (sCurAction == COtherEnums.MP_CMD_DAYMODE)
                {
					if (oModifierLocal.EnumResourceNumber == CResourceStrings.StrRR91152){
						oEnumTranslater.PopulateComboBox(Direction, m_oEnv.GetResource(CResourceStrings.StrRR91008), true);
					} else {
						oEnumTranslater.PopulateComboBox(Direction, oModifierLocal.Enum, true);
					}
                    CTreeNode tn1 = null;
					if (WorkNode != null)
						tn1 = m_oSpecificHelperClass.SetSelectedTreeNode(WorkNode, CMagicPanelNodeNames.PanelAdministration, true);

					// Day mode offers ON only when a PanelAdministration node is found from the
					// work node.
					if (!string.IsNullOrEmpty(sSuperIntenseON) && tn1 == null)
					{
						Direction.Items.Remove(sSuperIntenseON);
                    }
                }
				else
				{
					if (oModifierLocal.EnumResourceNumber == CResourceStrings.StrRR91152){
						oEnumTranslater.PopulateComboBox(Direction, m_oEnv.GetResource(CResourceStrings.StrRR91008), true);
					} else {
						oEnumTranslater.PopulateComboBox(Direction, oModifierLocal.Enum, true);
					}
				}
                    
				// A previous value that is no longer listed falls back to the first item of the
				// sorted list.
				if (Direction.Items.Count > 0){
					Direction.Enabled = true;
					Direction.Sorted = true;
					if (Direction.Items.Contains(sCurPropValue)){
						Direction.SelectedItem = sCurPropValue;
					} else {
						Direction.SelectedIndex = 0;
					}
				}
            }
			if (Direction.Items.Count == 0){
				Direction.Enabled = false;
			}
			
		}

		/// <summary>
		/// Sets the duration and Steady controls from the current action and the node's stored
		/// duration.
		/// </summary>
		public void DurationRelated(CTreeNode oNode)
		{
			CPropertyModifiers oModifierLocal = oNode.m_oDefaultNode.GetDefaultPropertyModifier(PropertyNameDuration);
            // Nodes under a rule state, and fire actions, are always steady: the duration is
            // forced to "0" and both controls are locked.
            if (WorkNode.m_oParent.GetNodeName() == CMagicPanelNodeNames.RuleState || WorkNode.GetNodeName() == CMagicPanelNodeNames.Fire_Action)
            {
				Duration.Text = "0";
				Steady.Checked = true;
				Duration.Enabled = false;
				Steady.Enabled = false;
				return;
			}
			string sCurAction = GetCurrentSelection(oNode, false);
			// No duration modifier, "-", or the Off action: both controls are disabled and the
			// duration is reset to "0".
			if (oModifierLocal == null || sCurAction == NoSelection){
				Duration.Enabled = false;
				Steady.Enabled = false;
				Steady.Checked = false;
				Duration.Text = "0";
			} else {
				if (sCurAction == Off){
					Duration.Enabled = false;
					Steady.Enabled = false;
					Steady.Checked = false;
					Duration.Text = "0";
					Steady.Checked = false;
					return;
				}
				// Enables both controls if Steady was disabled, then loads the stored duration.
				if (!Steady.Enabled){
					Duration.Enabled = true;
					Steady.Enabled = true;
				}
				Duration.Text = oNode.GetPropertyValue(oModifierLocal.PropertyName);
				// A duration of "0" means steady. If Steady is already checked, setting Checked
				// again raises no CheckedChanged, so the handler is called directly to disable the
				// duration box.
				if (Duration.Text == "0" ){
					if (Steady.Checked){
						m_ochk_Steady_CheckedChanged(null, null);
					} else {
						Steady.Checked = true;
					}
				}
			}
		}

		/// <summary>
		/// Returns false only when the check is requested and fails, and then nothing is written.
		/// Otherwise the action, the duration and, for administration actions, the direction are
		/// saved, and it returns true.
		/// </summary>
		public bool SaveToWorkNode(bool bCheckForCorrectness, ArrayList oErrors)
		{
			bool ret;
			if (bCheckForCorrectness){
				ret = CheckForCorrectValues(oErrors);
				if (!ret){
					return ret;
				}
			}
            string sSelectedValue = GetCurrentSelection(m_oWorkNode, true);
            if (sSelectedValue == NoSelection){
				m_bNoSelected_Selected = true;
			} else {
				m_oWorkNode.SetPropertyValue(GetPropertyNameAction(m_oWorkNode), sSelectedValue);
				if (Duration.Enabled){
					
					// The text is passed through CBasicHelperClass.ConvertToInt before it is
					// stored; a disabled duration is saved as "0".
					string sTemp = CBasicHelperClass.ConvertToInt(Duration.Text).ToString();
					m_oWorkNode.SetPropertyValue(PropertyNameDuration, sTemp);
				} else {
					m_oWorkNode.SetPropertyValue(PropertyNameDuration, "0");
				}
				bool bAdministration = IsAdministration(sSelectedValue);

				if (bAdministration){
					string sDirection = null;
					CPropertyModifiers oModifierLocal = m_oWorkNode.m_oDefaultNode.GetDefaultPropertyModifier(PropertyNameDirection);
					if (Direction.Enabled && Direction.SelectedItem != null){
						sDirection = Direction.SelectedItem.ToString();
						m_oWorkNode.SetPropertyValue(PropertyNameDirection, sDirection);
					} else if (oModifierLocal != null){
						m_oWorkNode.SetPropertyValue(oModifierLocal.PropertyName, oModifierLocal.DefaultValue);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Checks the duration against the start and end bounds in the node's verify property,
		/// adding messages to oErrorMsg. It passes when the duration is disabled or when neither
		/// verify property exists.
		/// </summary>
		private bool CheckForCorrectValues(ArrayList oErrorMsg)
		{
			bool ret = true;
			// One verify property name is tried, and a second one is used when the node's defaults
			// lack the first.
			string sVerifyName = DefaultProperties.ppVerify + "_rr" + (64663).ToString();
            if (WorkNode.m_oDefaultNode.m_oDefaultProperties[sVerifyName] == null){
				sVerifyName = DefaultProperties.ppVerify + "_rr" + (68602).ToString();
			}
			SortedList arrVerifyPositions = new SortedList();

			int iValue;
			iValue = int.MinValue;
            if (Duration.Enabled)
            {
                iValue = CBasicHelperClass.ConvertToInt(Duration.Text);
                if (WorkNode.m_oDefaultNode.m_oDefaultProperties[sVerifyName] != null){
                	string sTemp=WorkNode.m_oDefaultNode.m_oDefaultProperties[sVerifyName].ToString();
                	m_oSpecificHelperClass.GetKeyValueMapping(arrVerifyPositions, sTemp);
					int start, end;
					start = m_oSpecificHelperClass.GetIntegerValue(arrVerifyPositions, DefaultProperties.StartKeyword);
					end = m_oSpecificHelperClass.GetIntegerValue(arrVerifyPositions, DefaultProperties.EndKeyword);
					// A missing bound (int.MinValue) counts as a failure. With start 1 and end
					// 255, a value of 0 gives only the lower-bound error and 300 only the upper
					// one; both errors can be added together.
					if (start != int.MinValue && start <= iValue) {
						ret = true;
					} else {
						SortedList hss1 = new SortedList();
						hss1.Add(CKeys.NodeUnderConsideration, WorkNode);
						hss1.Add(CKeys.PropertyNumberThatProducedAnError, WorkNode.GetPropertyPosition(m_oEnv.GetResource(CResourceStrings.StrRR20093)).ToString());
						hss1.Add(CKeys.LowerBound, start.ToString());
						m_oDisplayMessages.GetMessage(7, 0, 5, 1, hss1, oErrorMsg);

						ret = false;
					}
					if (end == int.MinValue || end < iValue) {
						SortedList hss1 = new SortedList();
						hss1.Add(CKeys.NodeUnderConsideration, WorkNode);
						hss1.Add(CKeys.PropertyNumberThatProducedAnError, WorkNode.GetPropertyPosition(m_oEnv.GetResource(CResourceStrings.StrRR20093)).ToString());
						hss1.Add(CKeys.UpperBound, end.ToString());
						m_oDisplayMessages.GetMessage(7, 0, 6 , 1, hss1, oErrorMsg);

						ret = false;
					}
                }
			}
			return ret;
		}

		/// <summary>
		/// The controls are looked up by name only after the base load has run.
		/// </summary>
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load(sender, e);

			// The action enum is taken from the dialog's tree node, before any replacement of the
			// work node.
			m_sActionEnum = m_oSpecificHelperClass.ActivationAndAdministrationEnum(m_oTreeNode, m_oEnv);
			
			string sAction = GetControlNameAction(m_oTreeNode);
			m_ocmb_ActionOrActivation = (ComboBox)(m_oControlList[sAction]);
			if (m_ocmb_ActionOrActivation == null){
				m_ocmb_ActionOrActivation = (ComboBox)(m_oControlList["m_ocmb_rr68601"]);
			}
			m_ocmb_Direction = (ComboBox)(m_oControlList["m_ocmb_rr20092"]);
			m_ocntrl_DirectionLbl = (Control)(m_oControlList["m_ogrp_20092"]);
			if (m_ocntrl_DirectionLbl != null){
				m_ocntrl_DirectionLbl.Text = m_oEnv.GetResource(CResourceStrings.StrRR40135);
				m_sDirectionLbl = m_ocntrl_DirectionLbl.Text;
			}

			m_otxt_Duration= (TextBox)(m_oControlList["m_otxti_rr20093"]);
			m_ochk_Steady = (CheckBox)(m_oControlList["m_ochk_Steady"]);
			m_oWorkNode = m_oTreeNode;
            m_oParent = m_oTreeNode.m_oParent;
			// Handlers are attached before the list is filled, so the selection made by
			// FillUpActionComboBox raises ActionComboBoxSelectedIndexChange and sets up the
			// dependent controls.
			if (m_ocmb_ActionOrActivation != null){
				m_ocmb_ActionOrActivation.SelectedIndexChanged += new System.EventHandler(ActionComboBoxSelectedIndexChange);
			}
			if (m_otxt_Duration != null && m_ochk_Steady != null){
				m_ochk_Steady.CheckedChanged += new System.EventHandler(m_ochk_Steady_CheckedChanged);
			}
			FillUpActionComboBox(m_oWorkNode, false);

			// A still-editable zero duration is shown as steady.
			if (m_otxt_Duration != null && m_otxt_Duration.Enabled && m_otxt_Duration.Text == "0" && m_ochk_Steady != null && m_ochk_Steady.Enabled){
				m_ochk_Steady.Checked = true;
				m_otxt_Duration.Enabled = false;
			}

            // Runs last, so that it filters the list that has just been filled.
            FilterAdminTypes();
        }

		/// <summary>
		/// Saves without the value check, so no error list is needed. If the action changed the
		/// node's type, the original node is deleted and the new one is added at the same index,
		/// both in the data and in the linked tree. The environment is then told which node
		/// replaced it.
		/// </summary>
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			base.cmdOK_Click(sender, e);
			SaveToWorkNode(false, null);
			if ( m_oWorkNode != m_oTreeNode && m_oTreeNode.LinkedTreeNode != null){
				int i = m_oTreeNode.m_iIndex;
                CDeletion oDelete = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
                oDelete.ForcedDeleteNode(m_oTreeNode, m_oTreeNode.LinkedTreeNode);
                m_oSpecificHelperClass.AddNode(m_oParent, m_oWorkNode, i);

                m_oSpecificHelperClass.AddToTree(m_oParent.LinkedTreeNode, m_oWorkNode, i);
                m_oEnv.AttachObject(CEnvironmentClassKeys.ReplacedWithCTreeNode, m_oWorkNode);
            }
            m_oDialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Handlers are removed with new delegates, which match the attached ones because delegate
		/// equality compares target and method.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			if (!AggregationMode){
				base.DisposeDialogEvents(); 

				m_ocmb_ActionOrActivation.SelectedIndexChanged -= new System.EventHandler(ActionComboBoxSelectedIndexChange);
			}
			if (m_otxt_Duration != null && m_ochk_Steady != null){
				m_ochk_Steady.CheckedChanged -= new System.EventHandler(m_ochk_Steady_CheckedChanged);
			}


			// Drops the references so that no later call reaches controls or nodes of a closed
			// dialog.
			m_ocmb_ActionOrActivation = null;
			m_ocmb_Direction= null;
			m_otxt_Duration= null;
			m_oWorkNode = null;
			m_oParent = null;
		}

        protected override void Dispose(bool disposing) { 
            if( disposing ) { 
                if(components != null) { 
                    components.Dispose(); 
                } 
            } 
            base.Dispose(disposing); 
        } 

        private void InitializeComponent() { 
            this.components = new System.ComponentModel.Container(); 
         
        } 


		/// <summary>
		/// Checks Steady when the duration text becomes "0" while Steady is unchecked.
		/// </summary>
		private void m_otxt_Duration_TextChanged(object sender, System.EventArgs e)
		{
			if(m_otxt_Duration.Text == "0" && m_ochk_Steady != null && !m_ochk_Steady.Checked){
				m_ochk_Steady.Checked = true;
				return;
			} 
			if(m_ochk_Steady != null && !m_ochk_Steady.Checked){
				m_ochk_Steady.Checked = false;
			}		
		}

        /// <summary>
        /// Acts only while Steady is enabled. Checking it zeroes and locks the duration box;
        /// unchecking it unlocks the box.
        /// </summary>
        public void m_ochk_Steady_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_ochk_Steady.Enabled)
			{
				if (m_ochk_Steady.Checked && m_otxt_Duration.Enabled)
				{
					m_otxt_Duration.Text = "0";
					m_otxt_Duration.Enabled = false;
					return;
				} 
				if(!m_ochk_Steady.Checked)
				{
					m_otxt_Duration.Enabled = true;
				}
			}
		}

        /// <summary>
        /// In rule events, drops from the action list the trigger level of the event's
        /// administration trigger, or of its user trigger if there is none. Any exception is
        /// swallowed, so loading goes on without filtering.
        /// </summary>
        protected virtual void FilterAdminTypes()
        {
            try
            {
                //in rule events, we only deliver admin of trigger
                if (WorkNode.m_oParent != null && WorkNode.m_oParent.GetNodeName() == CMagicPanelNodeNames.RuleEvent)
                {
                    //first try administration
                    CTreeNode oEvt = m_oSpecificHelperClass.SetSelectedTreeNode(WorkNode.m_oParent,
                        CMagicPanelNodeNames.TriggerAdmin, false);

                    //not found, try user
                    if (oEvt == null)
                    {
                        oEvt = m_oSpecificHelperClass.SetSelectedTreeNode(WorkNode.m_oParent,
                            CMagicPanelNodeNames.TriggerUser, false);
                    }
                    if (oEvt != null)
                    {
                        string sTriggerType = m_oSpecificHelperClass.GetDispValue(
                            m_oEnv.GetResource(CResourceStrings.StrRR64563), oEvt, //Enum of Level on Trigger
                            oEvt.GetPropertyValue(m_oEnv.GetResource(CResourceStrings.StrRR64563)));

                        //remove matching value from box
                        if (m_ocmb_ActionOrActivation != null && m_ocmb_ActionOrActivation.Items.Contains(sTriggerType))
                        {
                            // Removing the selected item leaves nothing selected, so the first
                            // remaining item is selected, which raises the action handler again.
                            m_ocmb_ActionOrActivation.Items.Remove(sTriggerType);
                            if (m_ocmb_ActionOrActivation.SelectedItem == null &&
                                m_ocmb_ActionOrActivation.Items.Count > 0)
                                m_ocmb_ActionOrActivation.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch { }
        }
	}
}
