/*
 * Runs a dialog for editing a tree node's old and new compound state, where each state is an
 * administrative part and a logical part joined by a slash. On load it finds its combo boxes, text
 * boxes and buttons by name in the base dialog's control list, then links each administrative
 * combo to its logical combo through their Tag properties. Changing the subject type loads that
 * type's allowed state pairs into the subject combo's Tag. From there it fills the administrative
 * combos, and each administrative choice in turn narrows its logical combo. OK writes both pairs
 * back to the node only after both pass the helper's state check. The Validate and PickOne buttons
 * check or choose a net/panel/number/subnumber address for the selected subject type.
 */
namespace BRATEZA.PanelConfig.MagicPanelGUI {
	using System;
	using System.Collections;

	using System.Drawing;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using BRATEZA.PanelConfig.Common;
	using BRATEZA.PanelConfig.MagicPanelConstants;
	using BRATEZA.PanelConfig.MagicPanelDependency;

	using BRATEZA.UTIL;
	using CMessageBox = BRATEZA.UTIL.CMessageBox;
	
	/// <summary>
	/// The control name fields and the two compound state property names must hold their final
	/// values before the dialog loads, because the load handler looks controls up by these names
	/// and the fill code reads and writes node properties by them; with empty names the related
	/// controls stay null and their features are skipped.
	/// </summary>
	public class CCompoundStatePickOneBase : CDefaultDialog {

		/// <summary>
		/// True from construction until the end of the load handler's first fill, so the combos
		/// first show the node's stored values; after that, a new subject type preselects the
		/// default table entries instead.
		/// </summary>
		protected bool m_bSetSelectedItems;
		protected string m_sSubjectTypeControlName;
		/// <summary>
		/// Its Tag carries the ArrayList of allowed state values for the currently selected subject
		/// type, or null when none was found; the administrative handler reads that list to narrow
		/// the logical combo.
		/// </summary>
		protected ComboBox m_ocmb_SubjectType;
		
		/// <summary>
		/// Each administrative combo's Tag points at its logical combo and the reverse, so a single
		/// handler can serve both the old and the new pair.
		/// </summary>
		protected ComboBox m_ocmb_OldAmin;
		protected ComboBox m_ocmb_OldLogical;
		protected ComboBox m_ocmb_NewAmin;
		protected ComboBox m_ocmb_NewLogical;
		
		protected CEnumsTranslater m_oEnumTranslator;
		protected CSubjectCompoundStateRelation m_oSubjectCompundStateRelation;
		protected CMagicPanelSpecificHelperClass m_oSpecificHelperClass;
		
		/// <summary>
		/// Kept as a number as well as the resolved text because IsValidState passes the number on
		/// to the helper class.
		/// </summary>
		protected int m_iSiTypeEnumListNumber;
		protected string m_sSiTypeEnumList;
		protected string m_sStateEnumList;

		/// <summary>
		/// The node's current old and new property values split at '/', so index 0 is the
		/// administrative part and index 1 the logical part; FillUpValuesInLists selects these when
		/// m_bSetSelectedItems is set.
		/// </summary>
		protected string[] m_oOldStateValues;
		protected string[] m_oNewStateValues;
		
		protected string m_sOldCompoundStatePropertyName;
		protected string m_sNewCompoundStatePropertyName;
		
		////error strings
		string  m_sGeneralError;
		protected string m_sOldErrorString;
		protected string m_sNewErrorString;
		
		////text bosex
		protected TextBox m_otxt_Net;
		protected TextBox m_otxt_Panel;
		protected TextBox m_otxt_Number;
		protected TextBox m_otxt_SubNumber;
		
		protected Button m_obtn_Validate;
		protected Button m_obtn_PickOne;
		
		protected string m_sNetControlName;
		protected string m_sPanelControlName;
		protected string m_sNumberControlName;
		protected string m_sSubNumberControlName;
		
		/// <summary>
		/// When true, RegisterEventHandlers attaches WildCardTest to the number and subnumber
		/// boxes, and DisposeDialogEvents checks it again to detach the same handlers.
		/// </summary>
		protected bool m_bWildCardsPermitted;
		
		/// <summary>
		/// Set by Validate and PickOne for the two counter types; it tells the helper and the pick
		/// dialog to match by node name, held in m_sNodeName, rather than by subject type.
		/// </summary>
		protected bool m_bNodeNameChecking;
		protected string m_sNodeName;
		
		////special for NAC and Siren, in which we have to admit more than one SiTypes
		protected string m_sSiType;
		
		/// <summary>
		/// Keyed by translated subject type, with DefaultProperties.All as the fallback key; each
		/// value is a state enum that GetAdminLogicalStates turns into the administrative and
		/// logical parts to preselect.
		/// </summary>
		protected SortedList m_oDefaultValueForOldState;
		protected SortedList m_oDefaultValueForNewState;
		/// <summary>
		/// Logical value preselected when the administrative combo belongs to neither known pair,
		/// so no default table applies.
		/// </summary>
		protected string m_sNormalKeyWord;

		public string SubjectTypeControlName {
			get{ return m_sSubjectTypeControlName; }
			set{ m_sSubjectTypeControlName = value; }
		}

		public string OldCompoundStatePropertyName {
			get{ return m_sOldCompoundStatePropertyName; }
			set{ m_sOldCompoundStatePropertyName = value; }
		}
		
		public string NewCompoundStatePropertyName {
			get{ return m_sNewCompoundStatePropertyName; }
			set{ m_sNewCompoundStatePropertyName = value; }
		}
		
		/// Required designer variable.
		
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only fills the default tables and initial values here; every control reference stays
		/// null until CNodeDialog_Load runs, which is why every handler checks for null.
		/// </summary>
		public CCompoundStatePickOneBase(CEnvironmentClass Env) : base(Env) {
			

			m_sNormalKeyWord = "Normal";

			////defaults for OLD SiType State
			m_oDefaultValueForOldState = new SortedList();
			m_oDefaultValueForNewState = new SortedList();
			
			////SiMain on OldValue
			m_oDefaultValueForOldState.Add(DefaultProperties.All, COtherEnums.MP_ET_NORMAL);
			////SiMain on NewValue
			m_oDefaultValueForNewState.Add(DefaultProperties.All, COtherEnums.MP_ET_NORMAL);
			
			////SiCityTie on OldValue
			m_oDefaultValueForOldState.Add(CAllSiTypes.MP_SI_CITYTIE, COtherEnums.MP_ET_NORMAL_WALKTEST);
			////SiCityTie on NewValue
			m_oDefaultValueForNewState.Add(CAllSiTypes.MP_SI_CITYTIE, COtherEnums.MP_ET_NORMAL_WALKTEST);
			
			////SiDoor on OldValue
			m_oDefaultValueForOldState.Add(CAllSiTypes.MP_SI_DOORHOLDER, COtherEnums.MP_ET_NORMAL);
			////SiDoor on NewValue
			m_oDefaultValueForNewState.Add(CAllSiTypes.MP_SI_DOORHOLDER, COtherEnums.MP_ET_NORMAL);
			
			////SiFat on OldValue
			m_oDefaultValueForOldState.Add(CAllSiTypes.MP_SI_FAT, COtherEnums.MP_ET_NORMAL);
			////SiFat on NewValue
			m_oDefaultValueForNewState.Add(CAllSiTypes.MP_SI_FAT, COtherEnums.MP_ET_NORMAL);
			
			////SiFbf on OldValue
			m_oDefaultValueForOldState.Add(CAllSiTypes.MP_SI_FBF, COtherEnums.MP_ET_ON);
			////SiFbf on NewValue
			m_oDefaultValueForNewState.Add(CAllSiTypes.MP_SI_FBF, COtherEnums.MP_ET_ON);
			
			////SiGroundSwitch on OldValue
			m_oDefaultValueForOldState.Add(CAllSiTypes.MP_SI_GROUND, COtherEnums.MP_ET_NORMAL);
			////SiGroundSwitch on NewValue
			m_oDefaultValueForNewState.Add(CAllSiTypes.MP_SI_GROUND, COtherEnums.MP_ET_NORMAL);
			
			////SiKeyDepot on OldValue
			m_oDefaultValueForOldState.Add(CAllSiTypes.MP_SI_KEYDEPOT, COtherEnums.MP_ET_NORMAL);
			////SiKeyDepot on NewValue
			m_oDefaultValueForNewState.Add(CAllSiTypes.MP_SI_KEYDEPOT, COtherEnums.MP_ET_NORMAL);
			
			////SiNac on OldValue
			m_oDefaultValueForOldState.Add(CAllSiTypes.MP_SI_NAC, COtherEnums.MP_ET_NORMAL_BLOCKED);
			////SiNac on NewValue
			m_oDefaultValueForNewState.Add(CAllSiTypes.MP_SI_NAC, COtherEnums.MP_ET_NORMAL_BLOCKED);
			
			
			m_bNodeNameChecking = false;
			m_sNodeName = "";
			m_bWildCardsPermitted = true;
			
			m_bSetSelectedItems = true;
			
			
			m_oOldStateValues = null;
			m_oNewStateValues = null;
			
			// Resolves the enum lists once; TranslateEnums takes these strings on every call to
			// map between displayed text and internal values.
			m_iSiTypeEnumListNumber = 91052;
			m_sSiTypeEnumList = Env.GetResource(m_iSiTypeEnumListNumber);
			m_sStateEnumList = Env.GetResource(91053);
			
			
			m_sGeneralError = Env.GetResource(10274);
			m_sOldErrorString = Env.GetResource(10274);
			m_sNewErrorString = Env.GetResource(10274);

			
			////defaults
			m_sOldCompoundStatePropertyName = "";
			m_sNewCompoundStatePropertyName = "";
			m_sSubjectTypeControlName = "";
			
			
			////objects
			m_ocmb_SubjectType = null;
		
			m_oSpecificHelperClass = null;
			m_oSubjectCompundStateRelation = null;
			m_oEnumTranslator = null;
			
			////ComboBoxs
			m_ocmb_OldAmin = null;
			m_ocmb_OldLogical = null;
			m_ocmb_NewAmin = null;
			m_ocmb_NewLogical = null;
			
			/// boxes
			m_otxt_Net = null;
			m_otxt_Panel = null;
			m_otxt_Number = null;
			m_otxt_SubNumber = null;
			
			// buttons
			m_obtn_Validate = null;
			m_obtn_PickOne = null;
			
			////controls name
			m_sNetControlName = "";
			m_sPanelControlName = "";
			m_sNumberControlName = "";
			m_sSubNumberControlName = "";
			
			
			
			InitializeComponent();

			
		}
		
		/// <summary>
		/// Each handler is attached only when its control was found on load; DisposeDialogEvents
		/// detaches them under the same conditions.
		/// </summary>
		private void RegisterEventHandlers () {
			if (m_ocmb_SubjectType != null) { 
				m_ocmb_SubjectType.SelectedIndexChanged += new System.EventHandler(m_ocmb_SubjectType_SelectedIndexChanged);
			}
			if (m_ocmb_OldAmin != null) {
				m_ocmb_OldAmin.SelectedIndexChanged += new System.EventHandler(m_ocmb_Administrative_SelectedIndexChanged);
			}
			if (m_ocmb_NewAmin != null) {
				m_ocmb_NewAmin.SelectedIndexChanged += new System.EventHandler(m_ocmb_Administrative_SelectedIndexChanged);
			}
			
			
			if (m_otxt_Number != null && m_bWildCardsPermitted) {
				m_otxt_Number.KeyPress += new System.Windows.Forms.KeyPressEventHandler(WildCardTest);
			}
			if (m_otxt_SubNumber != null && m_bWildCardsPermitted) {
				m_otxt_SubNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(WildCardTest);
			}
			
			if (m_obtn_Validate != null) {
				m_obtn_Validate.Click += new System.EventHandler(m_obtn_Validate_Click);
			}
			if (m_obtn_PickOne != null) {
				m_obtn_PickOne.Click += new System.EventHandler(m_obtn_PickOne_Click);
			}
		}

		/// <summary>
		/// Builds the helper objects before base loading so they exist before any handler can fire.
		/// The dialog then finds its controls, links each combo pair, attaches handlers and runs
		/// the subject type handler once so the lists fill with the node's stored values.
		/// </summary>
		protected override void CNodeDialog_Load(System.Object sender, System.EventArgs e) {


			///need some objects
			m_oEnumTranslator = new CEnumsTranslater(m_oEnv);
			m_oSubjectCompundStateRelation = new CSubjectCompoundStateRelation();
			m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
			
			m_bSetSelectedItems = true;
			
			base.CNodeDialog_Load(sender, e);

			try {
				
				// Everything below depends on the subject combo; when it is missing, the other
				// controls are not looked up and keep their null values.
				m_ocmb_SubjectType = (ComboBox) m_oControlList[m_sSubjectTypeControlName];
				
				if (m_ocmb_SubjectType != null) {
					
					
					// Sorting reorders the items, so the current selection is saved first and set
					// again afterwards so the same subject type stays chosen.
					Object oSelectedSiType = m_ocmb_SubjectType.SelectedItem;
					m_ocmb_SubjectType.Sorted = true;
					if (oSelectedSiType != null) {
						m_ocmb_SubjectType.SelectedItem = oSelectedSiType;
					}
					
					
					
					if (m_sNetControlName != "") {
						m_otxt_Net = (TextBox) m_oControlList[m_sNetControlName];
					}
					if (m_sPanelControlName != "") {
						m_otxt_Panel = (TextBox) m_oControlList[m_sPanelControlName];
					}
					if (m_sNumberControlName != "") {
						m_otxt_Number = (TextBox) m_oControlList[m_sNumberControlName];
					}
					if (m_sSubNumberControlName != "") {
						m_otxt_SubNumber = (TextBox) m_oControlList[m_sSubNumberControlName];
					}
					


					m_obtn_Validate = (Button) m_oControlList["m_obtn_Validate"];
					m_obtn_PickOne = (Button) m_oControlList["m_obtn_PickOne"];


					try{ 
						m_ocmb_OldAmin = (ComboBox) m_oControlList["m_ocmb_OldAmin"];
						m_ocmb_OldAmin.Sorted = true;
						
						m_ocmb_OldLogical = (ComboBox) m_oControlList["m_ocmb_OldLogical"];
						m_ocmb_OldLogical.Sorted = true;
						
						// The cross-links let the administrative handler reach its logical partner
						// through Tag, and let cleanup break the mutual references.
						m_ocmb_OldAmin.Tag = m_ocmb_OldLogical;
						m_ocmb_OldLogical.Tag = m_ocmb_OldAmin;
						
						
					}catch(Exception) {
						// If either control of this pair is missing or not a ComboBox, both fields
						// are cleared so the pair is used fully or not at all.
						if (m_ocmb_OldAmin != null) { m_ocmb_OldAmin.Tag = null; }
						m_ocmb_OldAmin = null;
						
						if (m_ocmb_OldLogical != null) { m_ocmb_OldLogical.Tag = null; }
						m_ocmb_OldLogical = null;
					}
					
					try{ 
						
						m_ocmb_NewLogical = (ComboBox) m_oControlList["m_ocmb_NewLogical"];
						m_ocmb_NewLogical.Sorted = true;

						m_ocmb_NewAmin = (ComboBox) m_oControlList["m_ocmb_NewAmin"];
						m_ocmb_NewAmin.Sorted = true;
						
						m_ocmb_NewLogical.Tag = m_ocmb_NewAmin;
						m_ocmb_NewAmin.Tag = m_ocmb_NewLogical;
						
					}catch(Exception) {
						if (m_ocmb_NewAmin != null) { m_ocmb_NewAmin.Tag = null; }
						m_ocmb_NewAmin = null;
						
						if (m_ocmb_NewLogical != null) { m_ocmb_NewLogical.Tag = null; }
						m_ocmb_NewLogical = null;
					}
					
				}
				
			}catch(Exception) {
				// Only the subject combo, text boxes and buttons are reset here; combo pairs set
				// before the failure keep their values.
				m_ocmb_SubjectType = null;
				
				m_otxt_Net = null;
				m_otxt_Panel = null;
				m_otxt_Number = null;
				m_otxt_SubNumber = null;
				
				m_obtn_Validate = null;
				m_obtn_PickOne = null;
			}

			// Handlers must be attached before the first fill, because selecting an administrative
			// item during the fill raises its SelectedIndexChanged event, and that event fills the
			// logical list.
			RegisterEventHandlers();
			
			m_ocmb_SubjectType_SelectedIndexChanged(null, null);
			
			// From here on, subject type changes select defaults instead of the node's stored
			// values.
			m_bSetSelectedItems = false;
		}
		
		/// <summary>
		/// Translates an internal state value to its displayed form and splits it at '/': a
		/// translated value X/Y gives sAdmin X and sLogical Y. A translation without a slash makes
		/// the index 1 access throw.
		/// </summary>
		private void GetAdminLogicalStates(string sPropertyToConvert, ref string sAdmin, ref string sLogical) {
			string sAdminLogical = "";
			string[] oValues = null;
			
			sAdminLogical = m_oEnumTranslator.TranslateEnums(sPropertyToConvert, m_sStateEnumList, true);
			oValues = sAdminLogical.Split(new char[]{'/'});
			sAdmin = oValues[0];
			sLogical = oValues[1];
		}
		
		/// <summary>
		/// Fills the logical combo with the logical parts of every allowed state whose
		/// administrative part matches the current one. A null list leaves the combo's items
		/// unchanged.
		/// </summary>
		private void TrimLogicalList(ArrayList oListToUse, string sCurrentAdminState, ComboBox oLogicalSelection) {
			int i = 0;
			string sAdminLogical = "";
			string sAdmin = "";
			string sLogical = "";
			
			
			if (oListToUse != null) {
				
				oLogicalSelection.Items.Clear();
				for (i = 0; i < oListToUse.Count; i++) {
					sAdmin = "";
					sLogical = "";
					
					sAdminLogical = oListToUse[i].ToString();
					
					GetAdminLogicalStates(sAdminLogical, ref sAdmin, ref sLogical);
					
					if (sAdmin == sCurrentAdminState) {
						if (!oLogicalSelection.Items.Contains(sLogical)) {////no duplicates
							oLogicalSelection.Items.Add(sLogical);
						}
					}
				}
			}
		}


		/// <summary>
		/// Shared by both administrative combos; the sender's Tag gives the paired logical combo.
		/// After narrowing the logical list, it preselects the default logical part for the current
		/// subject type. It uses the All entry when the type has no entry of its own, and "Normal"
		/// when the sender is neither pair. If that logical value is not in the list, the first
		/// entry is used instead. A state the helper rejects is then reported.
		/// </summary>
		private void m_ocmb_Administrative_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
			string sDefaultPropertyValue;
			string sCurrentAdmin = "";
			string sCurrentLogical = "";
			
			SortedList oDefaultValue = null;
			
			ComboBox oAdmin = (ComboBox) sender;
			ComboBox oLogical = (ComboBox) oAdmin.Tag;
			
			if (oAdmin == m_ocmb_NewAmin && m_ocmb_NewAmin != null) {
				oDefaultValue = m_oDefaultValueForNewState;
			}else if (oAdmin == m_ocmb_OldAmin && m_ocmb_OldAmin != null){
				oDefaultValue = m_oDefaultValueForOldState;
			}
			
			// The subject combo's Tag is the allowed state list for the current type; when it is
			// null, no trimming happens and the logical combo keeps its items.
			TrimLogicalList((ArrayList) m_ocmb_SubjectType.Tag, oAdmin.SelectedItem.ToString(), (ComboBox) oAdmin.Tag);

			////there is a default for this SiType And for All
			if (oDefaultValue != null) {
				
				////preselect defaults
				if (oDefaultValue.Contains(m_sSiType)) {
					sDefaultPropertyValue = oDefaultValue[m_sSiType].ToString();
				}else {
					//default
					sDefaultPropertyValue = oDefaultValue[DefaultProperties.All].ToString();
				}
				
				// Only the logical part of the default is used here; the administrative part has
				// already been chosen by the user or by the fill code.
				GetAdminLogicalStates(sDefaultPropertyValue,  ref sCurrentAdmin, ref sCurrentLogical);


			}else {
				//no default
				sCurrentLogical = m_sNormalKeyWord;
			}
			
			// but if that was not successful maybe, there are other States too.. Take the FIRST state as selected

			if (oLogical.Items.Count > 0) {
				// The default is used only when it is one of the logical values left after
				// trimming; otherwise the first remaining item is selected, so a non-empty list
				// always ends up with a selection.
				if (oLogical.Items.Contains(sCurrentLogical)) {
					oLogical.SelectedItem = sCurrentLogical;
				}else {
					oLogical.SelectedIndex = 0;
				}
			}
			
			// SelectedIndex below zero means nothing is chosen yet, so no message is shown during
			// clearing.
			if (oAdmin.SelectedIndex >= 0 && !IsValidState(oAdmin, (ComboBox) oAdmin.Tag)) {
				CMessageBox.Show(m_sGeneralError, m_oEnv.m_sGeneralCaption);
			}
		}

		/// <summary>
		/// Returns true whenever either combo or either selection is missing, so an absent or
		/// unfilled pair never blocks OK; otherwise the helper decides using the displayed texts
		/// and the selected subject type.
		/// </summary>
		public bool IsValidState (ComboBox oAdmin, ComboBox oLogical) {
			if (oAdmin != null && oLogical != null && oAdmin.SelectedItem != null && oLogical.SelectedItem != null) {
				string sAdmin = oAdmin.SelectedItem.ToString();
				string sLogical = oLogical.SelectedItem.ToString();
				
				return m_oSpecificHelperClass.IsValidState(sAdmin, sLogical, m_ocmb_SubjectType.SelectedItem.ToString(), m_iSiTypeEnumListNumber, m_oEnv, m_oSubjectCompundStateRelation);
			}
			return true;
		}
		
		/// <summary>
		/// Rebuilds the administrative combo from the distinct administrative parts of the allowed
		/// list and empties the logical combo. Choosing an administrative item then raises the
		/// handler that refills the logical combo.
		/// </summary>
		private void FillUpValuesInLists (ArrayList oListToUse, ComboBox oAdmin, ComboBox oLogical, string sSubjectTypeProperty, SortedList oDefaultListToUse, string[] oCurrentValues) {
			int i = 0;
			string sAdminLogical = "";
			string sAdmin = "";
			string sLogical = "";
			
			
			oAdmin.BeginUpdate();
			oLogical.BeginUpdate();
			
			oAdmin.Items.Clear();
			oLogical.Items.Clear();
			// Both combos stay disabled while their items are rebuilt, then are enabled again at
			// the end, whatever FillUpComboBoxs set before.
			oAdmin.Enabled = false;
			oLogical.Enabled = false;


			// A state that cannot be translated or split is logged and skipped, so the remaining
			// states still load.
			for (i = 0; i < oListToUse.Count; i++) {
			
				try {
					sAdmin = "";
					sLogical = "";
					
					sAdminLogical = oListToUse[i].ToString();
					
					GetAdminLogicalStates(sAdminLogical, ref sAdmin, ref sLogical);
					
					if (!oAdmin.Items.Contains(sAdmin)) {
						oAdmin.Items.Add(sAdmin);
					}
					
				}catch(Exception oE) {
					CExceptionLogger.WriteException(this.ToString(), oE, false);
				}
				
			}
			

			
			if (m_bSetSelectedItems) {
				
				// Selecting the stored administrative part raises the administrative handler,
				// which fills the logical list with matching values and preselects a default. The
				// check on the next line can then find and select the stored logical part.
				if (oAdmin.Items.Count > 0 && oAdmin.Items.Contains(oCurrentValues[0])) {
					oAdmin.SelectedItem = oCurrentValues[0];
				}
				
				// If the stored logical part is not allowed under the stored administrative part,
				// the default or first item chosen by the handler stays selected.
				if (oLogical.Items.Count > 0 && oLogical.Items.Contains(oCurrentValues[1])) {
					oLogical.SelectedItem = oCurrentValues[1];
				}
				
			}else {


				string sDefault = "";
				
				
				sAdmin = "";
				sLogical = "";
				
				// Same fallback as the administrative handler: a subject type without its own
				// entry uses the All entry.
				if (oDefaultListToUse.Contains(sSubjectTypeProperty)) {
					sDefault = oDefaultListToUse[sSubjectTypeProperty].ToString();
				}else {
					sDefault = oDefaultListToUse[DefaultProperties.All].ToString();
				}
			
				GetAdminLogicalStates(sDefault, ref sAdmin, ref sLogical);

				// Only the administrative part is selected here; its SelectedIndexChanged handler
				// then picks the logical part.
				if (oAdmin.Items.Contains(sAdmin)) {
					oAdmin.SelectedItem = sAdmin;
				}
			}
			
			oAdmin.EndUpdate();
			oLogical.EndUpdate();
			oAdmin.Enabled = true;
			oLogical.Enabled = true;
		}
		
		/// <summary>
		/// Splits the node's current value for the given property into the old or new value array,
		/// chosen by bOld. It enables the property on the node and sets the combos' enabled state
		/// from the write permission. With read permission it then fills the lists. Nothing happens
		/// when the node lacks the property or either combo is missing.
		/// </summary>
		private void FillUpComboBoxs (ComboBox oAdmin, ComboBox oLogical, string sProperty, string sSubjectPropertyValue, SortedList oDefaultList, ArrayList oListToUse, bool bValueFound, bool bOld) {
			
			string[] oPropertyValues = null;
			int iProperty = 0;

			iProperty = m_oTreeNode.GetPropertyPosition(sProperty);

			if (iProperty >= 0 && oAdmin != null && oLogical != null) {
				if (bValueFound) {

					if (bOld) {
						// The stored value is expected as administrative/logical text;
						// FillUpValuesInLists reads indexes 0 and 1 of this array.
						m_oOldStateValues = m_oTreeNode.GetPropertyValue(sProperty).Split(new char[]{'/'});
						oPropertyValues = m_oOldStateValues;
					}else {
						m_oNewStateValues = m_oTreeNode.GetPropertyValue(sProperty).Split(new char[]{'/'});
						oPropertyValues = m_oNewStateValues;
					}

					m_oTreeNode.SetDisableStatus(iProperty, false);
					
					// Without write permission the values are shown but the combos are disabled.
					if (CheckForWritePermission(sProperty)) {
						if (oAdmin != null){
							oAdmin.Enabled = true;
						}
						if (oLogical != null){
							oLogical.Enabled = true;
						}
					}else {
						if (oAdmin != null){
							oAdmin.Enabled = false;
						}
						if (oLogical != null){
							oLogical.Enabled = false;
						}
					}
					
					// Without read permission the combos are left as they are and no stored value
					// is shown.
					if (CheckForReadPermission(sProperty)) {
						FillUpValuesInLists(oListToUse, oAdmin, oLogical, sSubjectPropertyValue, oDefaultList, oPropertyValues);
					}
				}else {
					// No allowed states for this subject type, so the node property is marked
					// disabled.
					m_oTreeNode.SetDisableStatus(iProperty, true);
				}
			}
		}
		/// <summary>
		/// Drops the previous type's state list and translates the selected subject type to its
		/// internal value. That value goes into m_sSiType and is used to fetch the allowed compound
		/// state list. Both combo pairs are filled only when a list is found; otherwise their items
		/// stay as they were.
		/// </summary>
		protected virtual void m_ocmb_SubjectType_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
			
			string sSubjectType = "";
			string sSiTypeForTranslating = "";
			ArrayList oRelationList = new ArrayList();
			bool bFound = false;

			if (m_ocmb_SubjectType != null) {

				// The list stored in Tag belongs to the previously selected type; it is cleared
				// and detached before a new list is fetched.
				if (m_ocmb_SubjectType.Tag != null) {
					((ArrayList) m_ocmb_SubjectType.Tag).Clear(); 
					m_ocmb_SubjectType.Tag = null;
				}

				if (m_ocmb_SubjectType.SelectedItem != null) {
					
					sSubjectType = m_ocmb_SubjectType.SelectedItem.ToString();
					sSiTypeForTranslating = m_oEnumTranslator.TranslateEnums(sSubjectType, m_sSiTypeEnumList, false);
					
					m_sSiType = sSiTypeForTranslating;
					
					// GetList fills oRelationList in place and reports whether this subject type
					// has compound states at all.
					bFound = m_oSubjectCompundStateRelation.GetList(sSiTypeForTranslating, oRelationList);
					
					if (bFound) {
						// Stored so the administrative handler can narrow logical lists against
						// the same list.
						m_ocmb_SubjectType.Tag = oRelationList;
						
						///fill up old compound state
						FillUpComboBoxs(m_ocmb_OldAmin, m_ocmb_OldLogical, m_sOldCompoundStatePropertyName, sSiTypeForTranslating, m_oDefaultValueForOldState, oRelationList, bFound, true);
						
						///fill up new compound state
						FillUpComboBoxs(m_ocmb_NewAmin, m_ocmb_NewLogical, m_sNewCompoundStatePropertyName, sSiTypeForTranslating, m_oDefaultValueForOldState, oRelationList, bFound, false);

					}
				}
			}
		}

		/// <summary>
		/// Key filter for the number and subnumber boxes. Digits pass, and if the trimmed box text
		/// equals DefaultProperties.AllWildCard it is cleared first so the digit replaces it. '*'
		/// replaces the whole text with "*" and the key itself is swallowed. Backspace passes, and
		/// every other key is blocked.
		/// </summary>
		private void WildCardTest (object sender, System.Windows.Forms.KeyPressEventArgs e) {
			
			TextBox oWildCardCandidace = (TextBox) sender;
			
			////need the Actual text
			string sTempString = oWildCardCandidace.Text;
			
			CBasicHelperClass oHelperClass = new CBasicHelperClass();
			sTempString = oHelperClass.SafeTrim(sTempString);
			 
			if (char.IsDigit(e.KeyChar)) {
				
				/////if 0 or somethink else from 1 to 9 stands
				////reset the TextBox
				if (sTempString == DefaultProperties.AllWildCard) {
					oWildCardCandidace.Text = "";
				}

				e.Handled = false;
				return;
				
			}

			if (e.KeyChar == '*') {
				oWildCardCandidace.Text = "*";
				e.Handled = true;
				return;
			}
			
			if (e.KeyChar == '\b') { //backspace       
				e.Handled = false;
				return;
			}

			// Letters, spaces and other punctuation are swallowed.
			e.Handled = true;

		}
		
	
		/// <summary>
		/// Works out the subject type and address the user entered and asks the helper whether such
		/// an element exists, reporting the result in a message box. A found element may update the
		/// subnumber box through the ref argument.
		/// </summary>
		protected virtual void m_obtn_Validate_Click (object eventSender, System.EventArgs eventArgs) {
			
			string sNet = "";
			string sPanel = "";
			string sNumber = "";
			string sSubNumber = "";
			
			
			if (m_ocmb_SubjectType != null) {
				m_sSiType = m_oSpecificHelperClass.SafeTrim(m_ocmb_SubjectType.SelectedItem.ToString());
				m_sSiType = m_oEnumTranslator.TranslateEnums(m_sSiType, m_sSiTypeEnumList, false);
				
				// Counter types are matched by node name rather than by subject type, so the node
				// name checking flag is passed inverted to IsPresent.
				if (m_sSiType == COtherEnums.COUNTER || m_sSiType == COtherEnums.DEVCOUNTER) {
					m_bNodeNameChecking = true;
					
					if (m_sSiType == COtherEnums.COUNTER) {
						m_sNodeName = CMagicPanelNodeNames.Counter;
					}else {
						m_sNodeName = CMagicPanelNodeNames.DerivedCounter;
					}
					
				}else {
					m_bNodeNameChecking = false;
					
					// For the Any type, the search covers every other listed type: with items Any,
					// A and B, m_sSiType becomes "A:B", in the combo's sorted order.
					if (m_sSiType == CAllSiTypes.MP_SI_ANY) {
						m_sSiType = "";
						for (int i = 0; i < m_ocmb_SubjectType.Items.Count; i++) {
							
							string sTest = m_oEnumTranslator.TranslateEnums(m_ocmb_SubjectType.Items[i].ToString(), m_sSiTypeEnumList, false);
							if (sTest != CAllSiTypes.MP_SI_ANY) {
								if (m_sSiType == "") {
									m_sSiType = sTest;
								}else {
									m_sSiType = m_sSiType + ":" + sTest;
								}
							}  
						}
					}
				}
			}
					
			if (m_otxt_Net != null) {
				sNet = m_oSpecificHelperClass.SafeTrim(m_otxt_Net.Text);
			}
			if (m_otxt_Panel != null) {
				sPanel = m_oSpecificHelperClass.SafeTrim(m_otxt_Panel.Text);
			}
			if (m_otxt_Number != null) {
				sNumber = m_oSpecificHelperClass.SafeTrim(m_otxt_Number.Text);
			}
			if (m_otxt_SubNumber != null) {
				sSubNumber = m_oSpecificHelperClass.SafeTrim(m_otxt_SubNumber.Text);
			}
			
			
			// Zero in net, panel or number is rejected before any lookup; the subnumber is not
			// checked.
			if (sNet == "0" || sPanel == "0" ||sNumber == "0") {
				CMessageBox.Show(m_oEnv.GetResource(10278), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			
			if (m_obtn_Validate != null) {
				
				bool bFound = false;
				
				// For the user subject type, the two number values compared below always count as
				// not found, without calling IsPresent.
				if (m_sSiType == CAllSiTypes.MP_SI_USER) {
					////we do not KNOW the net number of the User (-1),so we accept this too.
					if (sNumber.Trim() == (10008).ToString() || sNumber.Trim() == (10001).ToString()) {
						bFound = false;
					}else {
				
						// sNet and sSubNumber are passed by ref, so IsPresent can hand back
						// values; only the subnumber is written back to its box.
						bFound = m_oSpecificHelperClass.IsPresent(ref sNet, sPanel, sNumber, true, ref sSubNumber, !m_bNodeNameChecking, m_sSiType, m_sNodeName, m_oEnv, false);
					}
				}else {
					
					bFound = m_oSpecificHelperClass.IsPresent(ref sNet, sPanel, sNumber, true, ref sSubNumber, !m_bNodeNameChecking, m_sSiType, m_sNodeName, m_oEnv, false);
				
				}
				

				if (bFound) {
					
					if (m_otxt_SubNumber != null) {
						m_otxt_SubNumber.Text = sSubNumber;
					}
					
					CMessageBox.Show(m_oEnv.GetResource(90228), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}else {
					
					CMessageBox.Show(m_oEnv.GetResource(10278), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

				}
			}
		}
		
		/// <summary>
		/// Opens the pick dialog restricted to the dialog's subject types and copies the chosen
		/// address into the text boxes. Unlike Validate, the Any type is not expanded into a list
		/// of types here.
		/// </summary>
		protected virtual void m_obtn_PickOne_Click (object eventSender, System.EventArgs eventArgs) {
			
			int i = 0;
			string[] oSiTypeList = null;
			
			string sUseItOrNotSiType = "";
			
			string sNet = "";
			string sPanel = "";
			string sNumber = "";
			string sSubNumber = "";
			

			if (m_ocmb_SubjectType != null) {
				m_sSiType = m_oSpecificHelperClass.SafeTrim(m_ocmb_SubjectType.SelectedItem.ToString());
				m_sSiType = m_oEnumTranslator.TranslateEnums(m_sSiType, m_sSiTypeEnumList, false);
				
				if (m_sSiType == COtherEnums.COUNTER || m_sSiType == COtherEnums.DEVCOUNTER) {
					m_bNodeNameChecking = true;
					
					if (m_sSiType == COtherEnums.COUNTER) {
						m_sNodeName = CMagicPanelNodeNames.Counter;
					}else {
						m_sNodeName = CMagicPanelNodeNames.DerivedCounter;
					}
					
					// For counters, the pick dialog gets the node name as its only allowed entry;
					// for other types the list stays null.
					oSiTypeList = new string[]{m_sNodeName};

				}else {
					m_bNodeNameChecking = false;
				}
			}
			

			// The pick dialog needs the subject combo below, since the type list is built from its
			// items.
			CPickOne oDialog = new CPickOne(m_oEnv, m_sSiType, m_bNodeNameChecking, oSiTypeList, false, false, m_oTreeNode);
			
			
			oDialog.UseEnum = "";
			// Builds a comma-separated list of all translated subject types except Any; Validate
			// builds a similar list joined with ':'.
			for ( i = 0; i < m_ocmb_SubjectType.Items.Count; i++ ) {
				sUseItOrNotSiType = m_oEnumTranslator.TranslateEnums(m_ocmb_SubjectType.Items[i].ToString(), m_sSiTypeEnumList, false);
				if (sUseItOrNotSiType != CAllSiTypes.MP_SI_ANY) {
					if (oDialog.UseEnum == "") {
						oDialog.UseEnum = sUseItOrNotSiType;
					}else {
						oDialog.UseEnum = oDialog.UseEnum + "," +sUseItOrNotSiType;
					}
				}    
			}
			
			if (oDialog.GetValues(ref sNet, ref sPanel, ref sNumber, ref sSubNumber) == DialogResult.OK) {
				// The net box is filled only when it exists and is disabled; an enabled net box
				// keeps what the user typed.
				if (m_otxt_Net != null && !m_otxt_Net.Enabled) {
					m_otxt_Net.Text = sNet;
				}
				if (m_otxt_Panel != null) {
					m_otxt_Panel.Text = sPanel;
				}
				if (m_otxt_Number != null) {
					m_otxt_Number.Text = sNumber;
				}
				if (m_otxt_SubNumber != null) {
					m_otxt_SubNumber.Text = sSubNumber;
				}
			}

		}

		/// <summary>
		/// Calls the base cleanup first, then detaches every handler that RegisterEventHandlers
		/// attached, under the same null and wildcard conditions. It clears the Tag links and
		/// lists, disposes the relation object and nulls all references.
		/// </summary>
		public override void DisposeDialogEvents () {


			base.DisposeDialogEvents();


			if (m_oDefaultValueForNewState != null) {
				m_oDefaultValueForNewState.Clear();
				m_oDefaultValueForNewState = null;
			}
			
			////defaults for OLD SiType State
			if (m_oDefaultValueForOldState != null) {
				m_oDefaultValueForOldState.Clear();
				m_oDefaultValueForOldState = null;
			}

			if (m_ocmb_SubjectType != null) {

				// The state list in Tag is cleared inside a try block, so an unexpected Tag
				// content does not stop the rest of the cleanup.
				m_ocmb_SubjectType.SelectedIndexChanged -= new System.EventHandler(m_ocmb_SubjectType_SelectedIndexChanged);


				if (m_ocmb_SubjectType.Tag != null) {
					try {
						((ArrayList) m_ocmb_SubjectType.Tag).Clear();
					}catch(Exception) {
					}
					m_ocmb_SubjectType.Tag = null;
				}
			}
			
			////ComboBoxs
			if (m_ocmb_OldAmin != null) {
				m_ocmb_OldAmin.SelectedIndexChanged -= new System.EventHandler(m_ocmb_Administrative_SelectedIndexChanged);
				// Clearing both Tag links removes the mutual references between each
				// administrative and logical combo.
				m_ocmb_OldAmin.Tag = null;
			}
			if (m_ocmb_OldLogical != null) {
				m_ocmb_OldLogical.Tag = null;
			}
			
			if (m_ocmb_NewAmin != null) {
				m_ocmb_NewAmin.SelectedIndexChanged -= new System.EventHandler(m_ocmb_Administrative_SelectedIndexChanged);
				m_ocmb_NewAmin.Tag = null;
			}
			if (m_ocmb_NewLogical != null) {
				m_ocmb_NewLogical.Tag = null;
			}
			
			
			if (m_otxt_Number != null && m_bWildCardsPermitted) {
				m_otxt_Number.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(WildCardTest);
			}
			if (m_otxt_SubNumber != null && m_bWildCardsPermitted) {
				m_otxt_SubNumber.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(WildCardTest);
			}
			
			if (m_obtn_Validate != null) {
				m_obtn_Validate.Click -= new System.EventHandler(m_obtn_Validate_Click);
			}
			if (m_obtn_PickOne != null) {
				m_obtn_PickOne.Click -= new System.EventHandler(m_obtn_PickOne_Click);
			}
			

			// The relation object is the only helper that is disposed; the translator and helper
			// class are just dropped.
			if (m_oSubjectCompundStateRelation != null) {
				m_oSubjectCompundStateRelation.Dispose();
			}
			
			
			m_oSubjectCompundStateRelation = null;
			m_oSpecificHelperClass = null;
			m_oEnumTranslator = null;


			m_ocmb_SubjectType = null;
			
			////ComboBoxs
			m_ocmb_OldAmin = null;
			m_ocmb_OldLogical = null;
			m_ocmb_NewAmin = null;
			m_ocmb_NewLogical = null;

			m_oOldStateValues = null;
			m_oNewStateValues = null;
			
			/// boxes
			m_otxt_Net = null;
			m_otxt_Panel = null;
			m_otxt_Number = null;
			m_otxt_SubNumber = null;
			
			m_obtn_Validate = null;
			m_obtn_PickOne = null;

		}
		
		/// <summary>
		/// Checks both pairs with IsValidState and writes each valid, fully selected pair to its
		/// node property as administrative/logical text. The base OK runs only when both pairs
		/// pass; otherwise the collected errors are shown and the dialog stays open.
		/// </summary>
		protected override void cmdOK_Click(System.Object sender, System.EventArgs e) {
			
			string sValue = "";
			string sTempError = "";
			
			// The old pair is checked and written before the new pair, so a valid old value is
			// already set on the node even when the new pair then fails.
			bool bAllAreOk = true;
			
			
			////check the state first
			if (!IsValidState(m_ocmb_OldAmin, m_ocmb_OldLogical)) {
				bAllAreOk = false;
				sTempError = m_sOldErrorString;
			}else if (m_ocmb_OldAmin != null && m_ocmb_OldLogical != null && m_ocmb_OldAmin.SelectedItem != null && m_ocmb_OldLogical.SelectedItem != null) {
				// Joined with '/' in the same form FillUpComboBoxs splits when the dialog is
				// opened again.
				sValue = m_ocmb_OldAmin.SelectedItem.ToString() + "/" + m_ocmb_OldLogical.SelectedItem.ToString();
				m_oTreeNode.SetPropertyValue(OldCompoundStatePropertyName, sValue);
			}
			
			if (!IsValidState(m_ocmb_NewAmin, m_ocmb_NewLogical)) {
				bAllAreOk = false;
				// When both pairs fail, the two messages are joined with ". ".
				if (sTempError == "") {
					sTempError = m_sNewErrorString;
				}else {
					sTempError = sTempError + ". " + m_sNewErrorString;
				}
			}else if (m_ocmb_NewAmin != null && m_ocmb_NewLogical != null && m_ocmb_NewAmin.SelectedItem != null && m_ocmb_NewLogical.SelectedItem != null) {	
				sValue = m_ocmb_NewAmin.SelectedItem.ToString() + "/" + m_ocmb_NewLogical.SelectedItem.ToString();
				m_oTreeNode.SetPropertyValue(NewCompoundStatePropertyName, sValue);
			}


			// Calling the base handler only on success keeps the dialog open for corrections after
			// an invalid state.
			if (bAllAreOk) {
				base.cmdOK_Click(sender, e);
			}else {
				CMessageBox.Show(sTempError, m_oEnv.m_sGeneralCaption);
			}

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		
		protected override void Dispose(bool disposing) {
			// Only the designer container is released here; event handlers and control references
			// are released in DisposeDialogEvents.
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets only the size and caption; the actual controls come from the base dialog and are
		/// found by name on load.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();

			this.Size = new System.Drawing.Size(300, 300);
			this.Text = "LogicalStateBaseDialog";
		}
	}
}
