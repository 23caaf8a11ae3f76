/*
 * Edits one relay of a pair of NSB relay nodes that share a parent. The relay index property
 * decides whether this node is relay one or relay two, and the other relay of the pair is looked
 * up as the sibling. Load fetches the controls by name, fills the type combo and trims it for
 * relay two. It then calls the type and feedback handlers directly, so the initial control state
 * matches the stored type. Type changes reset the NAC fields and the feedback and supervision
 * flags through SetSpecialCombinationValues and SetFeedbackRelayTwo. On OK the type is written
 * back, and the sibling's feedback (and for relay two its supervision) is cleared before the base
 * dialog saves.
 */
namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.MagicPanelConstants;
    using BRATEZA.PanelConfig.MagicPanelDependency;
    using BRATEZA.PanelConfig.MagicPanelSetSecurity;
using System;
	using System.Windows.Forms;
	using System.Collections;


	/// <summary>
	/// Summary description for CNSB100RelayDialog.
	/// </summary>
	#region CNSB100RelayDialog
	public class CNSB100RelayDialog: CDefaultDialog
	{
		#region variables

		private CEnumsTranslater m_oEnumTranslater = null;
		private CMagicPanelSpecificHelperClass m_oMPHelper = null;
		/// <summary>
		/// The other relay under the same parent, found by SetSibling; null when no such relay
		/// exists.
		/// </summary>
		private CTreeNode m_oSibling = null;
		/// <summary>
		/// False only when the relay index property is "2". Relay two gets a reduced type list and
		/// forced supervision, and it takes no part in the feedback/supervision exclusion.
		/// </summary>
		private bool m_bFirstNode;


		private string m_sSiTypeProperty;
		private string m_sFeedbackProperty;
		private const string m_sDefaultNameForSecondNode = "SA";
		/// <summary>
		/// Set while SetSpecialCombinationValues changes relay one's checkboxes, so the
		/// CheckedChanged handlers skip their mutual exclusion for those programmatic changes.
		/// </summary>
		private bool m_bFromProgram = false;

		private ComboBox m_ocmb_Type = null;
		private TextBox m_otxt_SiNumber = null;
		private TextBox m_otxt_SubNumber = null;
		private GroupBox m_ogrp_NACType = null;
		private ComboBox m_ocmb_NACType = null;
		private CheckBox m_ochk_Bypass = null;
		private CheckBox m_ochk_Block = null;
		private CheckBox m_ochk_Silence = null;
		private CheckBox m_ochk_Drill = null;
		private CheckBox m_oChk_feedback = null;
		private TextBox m_otxt_FeedbackDelay = null;
		private CheckBox m_oChk_Supervision = null;

		/// <summary>
		/// Internal type (SiType.SiNumber) last applied. The FO device default is reset only when a
		/// committed selection differs from it.
		/// </summary>
		private String m_sOldType = null;

		#endregion

		#region Construktoren
		public CNSB100RelayDialog(CEnvironmentClass Env) : base(Env)
		{
			m_oEnumTranslater = new CEnumsTranslater(Env);
			
			// Property names are resource strings, resolved once here and reused as keys for both
			// this node and the sibling.
			m_sSiTypeProperty       = m_oEnv.GetResource(20010);
			m_sFeedbackProperty     = m_oEnv.GetResource(20089);
			m_sOldType              = null;
		}

		#endregion

		#region Event_Handling

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load(sender, e);

			m_ocmb_Type = (ComboBox)m_oControlList["m_ocmb_Type"];

			// Resource 91116 names the enum list that translates between displayed type texts and
			// internal SiType.SiNumber values.
			string sType = m_oEnv.GetResource(91116);
			m_ocmb_Type.Items.Clear();
			m_oEnumTranslater.PopulateComboBox(m_ocmb_Type, sType, true);

			// The helper must exist before SetSibling and the relay-one branch below use it.
			m_oMPHelper = new CMagicPanelSpecificHelperClass();
			string sSiType      = m_oTreeNode.GetPropertyValue(m_sSiTypeProperty);
			string sSiNumber    = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(61803));
			// The stored type and number are joined with a dot to form the internal key, which is
			// translated to display text to preselect the combo.
			string sValue       = m_oEnumTranslater.TranslateEnums(sSiType + "." + sSiNumber, sType, true);
			m_ocmb_Type.SelectedItem = sValue;

			m_oChk_feedback         = (CheckBox) m_oControlList["m_ochk_rr20089"];
			m_oChk_Supervision      = (CheckBox) m_oControlList["m_ochk_rr61802"];
			m_otxt_FeedbackDelay    = (TextBox) m_oControlList["m_otxti_rr20066"];

			m_otxt_SiNumber     = (TextBox)m_oControlList["m_otxti_rr20005"];
			m_otxt_SubNumber    = (TextBox)m_oControlList["m_otxti_rr20012"];
			m_ogrp_NACType      = (GroupBox)m_oControlList["m_ogrp_rr62551"];
			m_ocmb_NACType      = (ComboBox)m_oControlList["m_ocmb_rr62551"];
			m_ochk_Bypass       = (CheckBox)m_oControlList["m_ochk_rr20077"];
			m_ochk_Block        = (CheckBox)m_oControlList["m_ochk_rr61151"];
			m_ochk_Silence      = (CheckBox)m_oControlList["m_ochk_rr61152"];
			m_ochk_Drill        = (CheckBox)m_oControlList["m_ochk_rr61153"];

			if (m_ocmb_Type != null)
			{
				m_ocmb_Type.SelectionChangeCommitted += new EventHandler(m_ocmb_Type_SelectionChangeCommitted);
			}
			
			if ( m_oChk_feedback != null)
			{
				m_oChk_feedback.CheckedChanged += new EventHandler(m_ochk_feedback_CheckedChanged);
			}

			if (m_oChk_Supervision != null)
			{
				if (m_oChk_Supervision.Parent != null) 
				{
					// The supervision checkbox's container is hidden, so the user never edits it
					// directly. It is tagged AlwaysSaveThisProperty and driven only by code.
					m_oChk_Supervision.Parent.Visible = false;		
				}
				m_oChk_Supervision.Tag = AlwaysSaveThisProperty;  
				m_oChk_Supervision.CheckedChanged += new System.EventHandler(m_ochk_Supervision_CheckedChanged);
			}


			SetSibling();

			// Only the value "2" marks relay two; "1", an empty value or any other value makes
			// this relay one.
			if ( m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(20016)) == "2")
				m_bFirstNode = false;
			else
				m_bFirstNode = true;

			/////////////////////Relay two //////////////////
			if (m_bFirstNode == false)
			{
				int i;
				String v;
				for(i=0; i < m_ocmb_Type.Items.Count; i++)
				{
					v = m_oEnumTranslater.TranslateEnums(m_ocmb_Type.Items[i].ToString(), sType, false);
					// Relay two may not use these three types, so they are dropped from its list.
					// RemoveAt shifts later items down, so i is decremented to recheck the same
					// index.
					if ((v ==  CAllSiTypes.MP_SI_DOORHOLDER_MP_ST_DIBT)||
						(v ==  CAllSiTypes.MP_SI_FIREEXTINGUISHER_MP_ST_FIREEX_VDS)||
							(v ==  CAllSiTypes.MP_SI_INVALID_MP_ST_RAS))
					{	
						m_ocmb_Type.Items.RemoveAt(i);	
						i--;
					}
				}
				// Relay two always has supervision on and cannot change it.
				m_oChk_Supervision.Checked = true;
				m_oChk_Supervision.Enabled = false;
			}
			else
			{  //////////////////Relay one //////////////
				// Relay one may change supervision only while the sibling's saved feedback is not
				// ST_YES.
				string sResult = m_oMPHelper.GetSaveValue(m_sFeedbackProperty,m_oSibling);
				if (sResult == COtherEnums.ST_YES)
				{
					m_oChk_Supervision.Enabled = false;
				}
				else
				{
					m_oChk_Supervision.Enabled = true;
				}		
			}

			if (m_ocmb_Type.SelectedItem != null)
			{
				// Taken after the relay-two trimming, so m_sOldType equals the loaded type and the
				// direct handler call below does not reset the FO device.
				m_sOldType = m_oEnumTranslater.TranslateEnums(m_ocmb_Type.SelectedItem.ToString(), m_oEnv.GetResource(91116), false);
			}

			// The null sender applies the loaded type's control state and keeps the feedback
			// handler from writing its default delay of 20.
			this.m_ocmb_Type_SelectionChangeCommitted(null, null);
			this.m_ochk_feedback_CheckedChanged(null, null);

			///////////////
			SetFeedbackRelayTwo();
		}

		/// <summary>
		/// Looks for the opposite index under the same parent: a "1" node looks for "2", and any
		/// other value looks for "1". Only the first match is kept; m_oSibling is null if nothing
		/// matches.
		/// </summary>
		private void SetSibling()
		{
			string sLabel = m_oEnv.GetResource(20016);
			string sValue = "";
			if ( m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(20016)) == "1")
				sValue = "2";
			else
				sValue = "1";

			ArrayList oAllNodes  = new ArrayList();   
			m_oMPHelper.GetAllOfSpecificProperty(oAllNodes,m_oTreeNode.m_oParent,CMagicPanelNodeNames.NSB_RELAY,
				sLabel,sValue,false,false);
			if (oAllNodes.Count > 0)
			{
				m_oSibling = (CTreeNode)oAllNodes[0];
			}
			else
			{
				m_oSibling = null;
			}
		}

		private void m_ocmb_Type_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			string sType = m_oEnv.GetResource(91116);
			// The display text is translated back to the internal SiType.SiNumber form; the
			// Split('.')[1] tests below need that dot.
			string sValue = m_oEnumTranslater.TranslateEnums(m_ocmb_Type.SelectedItem.ToString(), sType, false);
			CEnumList oSiTypesEnums = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

			if (sValue.Split('.')[0] == CAllSiTypes.MP_SI_NAC)
			{
				m_otxt_SiNumber.Enabled = true;
				m_otxt_SubNumber.Enabled = true;
				m_ocmb_NACType.Enabled = true;
				m_ochk_Bypass.Enabled = true;
				m_ochk_Block.Enabled = true;
				m_ochk_Silence.Enabled = true;
				m_ochk_Drill.Enabled = true;

				m_ochk_Silence.Visible = true;
				m_ochk_Drill.Visible = true;
				m_ogrp_NACType.Visible = true;
			}
			else
			{
				// This test runs before the INVALID test, so any value whose second part is
				// MP_ST_RAS takes this branch, whatever its first part.
				if (sValue.Split('.')[1] == COtherEnums.MP_ST_RAS)
				{
					m_otxt_SiNumber.Text = "0";
					m_otxt_SubNumber.Text = "0";
					string sSelect = oSiTypesEnums.GetDisplayValue(COtherEnums.NT_ACOUSTIC);
					if(m_ocmb_NACType.Items.Contains(sSelect))
					{
						m_ocmb_NACType.SelectedItem = sSelect;
					}

					m_ochk_Bypass.Checked = true;
					m_ochk_Block.Checked = true;
					m_ochk_Silence.Checked = true;
					m_ochk_Drill.Checked = true;

					m_otxt_SiNumber.Enabled = false;
					m_otxt_SubNumber.Enabled = false;
					m_ocmb_NACType.Enabled = false;
					m_ochk_Bypass.Enabled = false;
					m_ochk_Block.Enabled = false;
					m_ochk_Silence.Enabled = false;
					m_ochk_Drill.Enabled = false;

					m_ochk_Silence.Visible = false;
					m_ochk_Drill.Visible = false;
					m_ogrp_NACType.Visible = false;
				}
				else if (sValue.Split('.')[0] == CAllSiTypes.MP_SI_INVALID)
				{
					
					// Unlike the RAS and default branches, this branch leaves the NAC type and the
					// four flags at their current values; it only disables and hides them.
					m_otxt_SiNumber.Text = "0";
					m_otxt_SubNumber.Text = "0";
					m_otxt_SiNumber.Enabled = false;
					m_otxt_SubNumber.Enabled = false;
					m_ocmb_NACType.Enabled = false;
					m_ochk_Bypass.Enabled = false;
					m_ochk_Block.Enabled = false;
					m_ochk_Silence.Enabled = false;
					m_ochk_Drill.Enabled = false;

					m_ochk_Silence.Visible = false;
					m_ochk_Drill.Visible = false;
					m_ogrp_NACType.Visible = false;
				}
				else
				{
					// Any other non-NAC type keeps SiNumber editable, forces the sub number to 0,
					// sets the NAC type to acoustic and turns all four flags on.
					m_otxt_SubNumber.Text = "0";

					m_otxt_SiNumber.Enabled = true;

					string sSelect = oSiTypesEnums.GetDisplayValue(COtherEnums.NT_ACOUSTIC);
					if(m_ocmb_NACType.Items.Contains(sSelect))
						m_ocmb_NACType.SelectedItem = sSelect;

					m_ochk_Bypass.Checked = true;
					m_ochk_Block.Checked = true;
					m_ochk_Silence.Checked = true;
					m_ochk_Drill.Checked = true;

					m_otxt_SubNumber.Enabled = false;
					m_ocmb_NACType.Enabled = false;
					m_ochk_Bypass.Enabled = false;
					m_ochk_Block.Enabled = false;
					m_ochk_Silence.Enabled = false;
					m_ochk_Drill.Enabled = false;

					m_ochk_Silence.Visible = false;
					m_ochk_Drill.Visible = false;
					m_ogrp_NACType.Visible = false;
				}
			}
			
			// SetFeedbackRelayTwo runs after this call because, for relay two,
			// SetSpecialCombinationValues may re-enable feedback and SetFeedbackRelayTwo must be
			// able to disable it again.
			this.SetSpecialCombinationValues(sValue);
			
			//////////////////check also sibling
			this.SetFeedbackRelayTwo();
			//////////////////////////////
			if (m_sOldType != sValue)
			{
				ComboBox m_ocmb_FODevice = (ComboBox)m_oControlList["m_ocmb_rr20015"];
				CEnumList oSiTypesEnumsTemp = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
				string sVal = null;
				String[] sTypes = sValue.Split('.');
				// Updated before the defaults are applied, so recommitting the same type leaves
				// the user's FO choice alone.
				m_sOldType = sValue;

				// Door holder types and any RAS subtype default the FO device to ON, and all
				// others to OFF. The value is applied only if the combo lists it.
				if (sTypes[0] == CAllSiTypes.MP_SI_DOORHOLDER)
				{
					sVal = oSiTypesEnumsTemp.GetDisplayValue(COtherEnums.OOT_ON);
				}
				else if (sTypes[1] == COtherEnums.MP_ST_RAS)
				{
					sVal = oSiTypesEnumsTemp.GetDisplayValue(COtherEnums.OOT_ON);
				}
				else
				{
					sVal = oSiTypesEnumsTemp.GetDisplayValue(COtherEnums.OOT_OFF);
				}

				if(m_ocmb_FODevice.Items.Contains(sVal))
				{
					m_ocmb_FODevice.SelectedItem = sVal;
				}
			}
		}

		/// <summary>
		/// set the feedback of relay two
		/// </summary>
		private void SetFeedbackRelayTwo()
		{
			// Affects relay two only. When the sibling's saved type and number join to FIREEX_VDS
			// or INVALID_RAS, feedback is disabled; this method never re-enables it.
			if (m_bFirstNode == false)
			{
				string sLabel       = m_oEnv.GetResource(61803);
				string sSiType      = m_oMPHelper.GetSaveValue(m_sSiTypeProperty,m_oSibling);
				string sSiNumber    = m_oMPHelper.GetSaveValue(sLabel,m_oSibling);
				string sValue       = sSiType + "." +  sSiNumber;
				if ((sValue == CAllSiTypes.MP_SI_FIREEXTINGUISHER_MP_ST_FIREEX_VDS)||
					(sValue == CAllSiTypes.MP_SI_INVALID_MP_ST_RAS))
				{
					m_oChk_feedback.Enabled = false;
				}
			}
		}

		//special settings for special types !!!
		private void SetSpecialCombinationValues(string sType)
		{
			if (m_bFirstNode == true)
			{
				// Brackets relay one's changes so the CheckedChanged handlers do not apply the
				// feedback/supervision exclusion to them.
				m_bFromProgram = true;
				// DIBT locks feedback, delay and supervision off. FIREEX_VDS and INVALID_RAS lock
				// feedback off but supervision on.
				if (sType == CAllSiTypes.MP_SI_DOORHOLDER_MP_ST_DIBT)
				{
					m_oChk_feedback.Checked = false;
					m_oChk_feedback.Enabled = false;
					m_otxt_FeedbackDelay.Text = "0";
					m_otxt_FeedbackDelay.Enabled = false;
					m_oChk_Supervision.Checked = false;
					m_oChk_Supervision.Enabled = false;
				}
				else if ((sType == CAllSiTypes.MP_SI_FIREEXTINGUISHER_MP_ST_FIREEX_VDS)||
					(sType == CAllSiTypes.MP_SI_INVALID_MP_ST_RAS))
				{
					m_oChk_feedback.Checked = false;
					m_oChk_feedback.Enabled = false;
					m_otxt_FeedbackDelay.Text = "0";
					m_otxt_FeedbackDelay.Enabled = false;
					m_oChk_Supervision.Checked = true;
					m_oChk_Supervision.Enabled = false;
				}
				else
				{
					// Other types clear supervision. Feedback is locked off while the sibling
					// already has feedback, so at most one relay of the pair carries it; otherwise
					// feedback is restored from this node's saved value.
					m_oChk_Supervision.Checked = false;
					string sResultTwo  = m_oMPHelper.GetSaveValue(m_sFeedbackProperty,m_oSibling);
					if (sResultTwo == COtherEnums.ST_YES)
					{
						m_oChk_feedback.Checked = false;
						m_oChk_feedback.Enabled = false;
						m_oChk_Supervision.Enabled = false;
					}
					else
					{
						m_oChk_feedback.Enabled = true;
						string sResultOne = m_oMPHelper.GetSaveValue(m_sFeedbackProperty,m_oTreeNode);
						m_oChk_feedback.Checked = (sResultOne == COtherEnums.ST_YES);
						m_oChk_Supervision.Enabled = true;
					}
				}
				m_bFromProgram = false;
			}
			else
			{
				// Relay two applies the same sibling rule to feedback and leaves supervision as
				// Load set it.
				string sResultTwo  = m_oMPHelper.GetSaveValue(m_sFeedbackProperty,m_oSibling);
				if (sResultTwo == COtherEnums.ST_YES)
				{
					m_oChk_feedback.Checked = false;
					m_oChk_feedback.Enabled = false;
					return;
				}
				else
				{
					m_oChk_feedback.Enabled = true;
					var result = m_oMPHelper.GetSaveValue(m_sFeedbackProperty,m_oTreeNode);
					m_oChk_feedback.Checked = (result == COtherEnums.ST_YES);
				}
			}			
		}

		private void m_ochk_feedback_CheckedChanged(object sender, System.EventArgs e)
		{
			// For user changes on relay one, feedback and supervision exclude each other, so
			// checking feedback clears supervision.
			if ((m_bFirstNode == true)&&(m_bFromProgram == false))
			{
				if ((m_oChk_Supervision.Checked == true)&&(m_oChk_feedback.Checked == true))
				{
					m_oChk_Supervision.Checked = !m_oChk_feedback.Checked;
				}
			}

			// Example: the user checks feedback, so the delay becomes 20 and editable; unchecking
			// resets it to 0 and disables it.
			if (m_oChk_feedback.Checked == true)
			{
				if (sender != null) // do not set default if this is called without param from Load
				{
					m_otxt_FeedbackDelay.Text = "20";
				}
				m_otxt_FeedbackDelay.Enabled = true;
			}
			else
			{
				m_otxt_FeedbackDelay.Text = "0";
				m_otxt_FeedbackDelay.Enabled = false;
			}
		}

		private void m_ochk_Supervision_CheckedChanged(object sender, System.EventArgs e)
		{
			// only the first relay can set the feedback !!!
			if (m_bFirstNode == false) return;
			
			// Mirrors the feedback rule: checking supervision on relay one clears feedback, which
			// fires the feedback handler and resets the delay to 0.
			if ((m_bFirstNode == true)&&(m_bFromProgram == false))
			{
				if ((m_oChk_Supervision.Checked == true)&&(m_oChk_feedback.Checked == true))
				{
					m_oChk_feedback.Checked = !m_oChk_Supervision.Checked;
				}
			}
 
		}

		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
            string sType = m_oEnv.GetResource(91116);
			// The selected display text is translated back to SiType.SiNumber and split into the
			// two stored properties; the value must contain a dot for sValues[1].
			string sValue = m_oEnumTranslater.TranslateEnums(m_ocmb_Type.SelectedItem.ToString(), sType, false);  
			string[] sValues = sValue.Split(new char[] {'.'});
			m_oTreeNode.SetPropertyValue(m_sSiTypeProperty,sValues[0]);
			m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(61803),sValues[1]);
			////
			if (m_oChk_feedback.Checked == true)
			{
				// Only one relay of the pair keeps feedback, so the sibling's feedback is saved as
				// ST_NO. These sibling writes dereference m_oSibling, so a sibling must exist
				// whenever one of them runs.
				m_oSibling.SetPropertyValue(m_sFeedbackProperty,COtherEnums.ST_NO);
			}

			if ((m_bFirstNode == false)&&(m_oChk_feedback.Checked == true))
			{
				// Relay two with feedback also clears the sibling's supervision property (resource
				// 61802).
				m_oSibling.SetPropertyValue(m_oEnv.GetResource(61802),COtherEnums.ST_NO);
			}

			if (m_bFirstNode == true)
			{
				// These two types on relay one clear the sibling's feedback, matching
				// SetFeedbackRelayTwo, which disables feedback on relay two for the same types.
				if ((sValue == CAllSiTypes.MP_SI_FIREEXTINGUISHER_MP_ST_FIREEX_VDS)||
					(sValue == CAllSiTypes.MP_SI_INVALID_MP_ST_RAS))
				{
					//set the sibling node to no new value
					m_oSibling.SetPropertyValue(m_sFeedbackProperty,COtherEnums.ST_NO);
				}
			}
			/////
			base.cmdOK_Click (sender, e);
		}
		
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();
			// Detaches the three handlers attached in Load; the null checks cover a dialog
			// disposed before Load assigned the controls.
			if (m_ocmb_Type != null)
			{
				m_ocmb_Type.SelectionChangeCommitted -= new System.EventHandler(this.m_ocmb_Type_SelectionChangeCommitted);
			}
			if ( m_oChk_feedback != null)
			{
				m_oChk_feedback.CheckedChanged -= new System.EventHandler(this.m_ochk_feedback_CheckedChanged);
			}
			if (m_oChk_Supervision != null)
			{
				m_oChk_Supervision.CheckedChanged -= new System.EventHandler(this.m_ochk_Supervision_CheckedChanged);
			}
		}

		#endregion
	}
	#endregion
}
