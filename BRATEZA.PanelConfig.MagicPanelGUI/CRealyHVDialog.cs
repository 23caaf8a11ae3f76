/*
 * Edits a relay output node's SI type and feedback settings, and enables, shows or resets the
 * related controls to match the selected SI type and the node's port property. Load runs base
 * setup first, because base setup fills the control list. It then resolves the controls by key,
 * wires the handlers and locks an HVAC node on port 2. Finally it calls the SI type handler once
 * with a null sender to set the starting state. That handler switches the controls for the chosen
 * type, adds back or removes the no-feedback option, and resets the rest position when the type
 * really changes. OK saves through the base class, then for port 1 keeps the next tree node in
 * step with the HVAC choice before closing.
 */
using System;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using System.Windows.Forms;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CRealyHVDialog.
	/// </summary>
	public class CRealyHVDialog : CDefaultDialog
	{
		#region Private Members
		CMagicPanelSpecificHelperClass m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
		/// <summary>
		/// SI type enum list taken from the environment; its display strings are what the combo
		/// boxes hold, so every type comparison below is made on those strings.
		/// </summary>
		CEnumList		m_oEnumList = null;

		ComboBox		m_ocmb_siType;
		TextBox			m_otxt_SiNumber;
		TextBox			m_otxt_SubNumber;
		TextBox			m_otxt_Label;
		CheckBox		m_ochk_supervised;
		TextBox			m_otxt_feedbackDelay;
		TextBox			m_otxt_feedbackEOL;
		TextBox			m_otxt_Activation;
		CheckBox		m_ochk_feedback;
		ComboBox		m_ocmb_RestPosition;
		ComboBox		m_ocmb_PassiveActive;
		ComboBox		m_ocmb_ObjectType;
		GroupBox		m_ogrp_ObjectType;
		CheckBox		m_ochk_Bypass;
		CheckBox		m_ochk_Block;
		CheckBox		m_ochk_Silence;
		CheckBox		m_ochk_Drill;

		/// <summary>
		/// Display strings of the SI types, compared with the combo box's SelectedItem.ToString().
		/// </summary>
		string m_sHVAC ;
		string m_sFire;
		string m_sNAC;
		/// <summary>
		/// Resource strings used as property names when reading and writing the tree node.
		/// </summary>
		string m_sSiType;
		string m_sSiNumber;
		string m_sPort ;
		string m_sControl;
		string m_sDoorHolder;

		/// <summary>
		/// Last SI type seen by the selection handler. Load sets it before the first handler call,
		/// so that call finds no change and leaves the rest position alone.
		/// </summary>
		string m_sOldValue;

		private string m_sNoFeedBackDisplayName;
		/// <summary>
		/// Original position of the no-feedback entry in the passive/active combo, recorded at
		/// load. It is -1 when the combo or the entry is missing, which turns off the later
		/// re-insert and removal of that entry.
		/// </summary>
		private int m_iIndexOfNoFeedBack;
		#endregion
		/// <summary>
		/// Resolves every display string once from the environment's SI type list; the controls do
		/// not exist until Load.
		/// </summary>
		public CRealyHVDialog(CEnvironmentClass Env) : base (Env)
		{
			
			m_oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			m_sNoFeedBackDisplayName = m_oEnumList.GetDisplayValue(COtherEnums.F0);
			m_sHVAC = m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_HVAC);
			m_sFire = m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_FIREEXTINGUISHER);
			m_sNAC = m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_NAC);
			m_sControl = m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_CONTROL);
			m_sDoorHolder = m_oEnumList.GetDisplayValue(CAllSiTypes.MP_SI_DOORHOLDER);
			m_sSiType = m_oEnv.GetResource(20010);
			m_sSiNumber = m_oEnv.GetResource(20005);
			m_sPort = m_oEnv.GetResource(20016);
			m_sOldValue = null;
		}

		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{
			base.CNodeDialog_Load (sender, e);
			string buff = m_oEnv.GetResource(91054);
			String[] g = buff.Split(';');
			String[] l = g[1].Split(',');

			// Keys map to controls built by the base dialog. The feedback, supervised, feedback
			// EOL and passive/active controls are null-checked as optional; the others are used
			// directly, so the layout must contain them.
			m_ocmb_siType = (ComboBox)m_oControlList["m_ocmb_rr20010"];
			m_otxt_SiNumber = (TextBox)m_oControlList["m_otxti_rr20005"];
			m_otxt_SubNumber = (TextBox)m_oControlList["m_otxti_rr20012"];
			m_otxt_Label = (TextBox)m_oControlList["m_otxt_rr20003"];
			m_ochk_supervised = (CheckBox)m_oControlList["m_ochk_rr20006"];
			m_otxt_feedbackDelay = (TextBox)m_oControlList["m_otxti_rr20066"];
			m_otxt_feedbackEOL = (TextBox)m_oControlList["m_otxti_rr20067"];
			m_otxt_Activation = (TextBox)m_oControlList["m_otxti_rr20068"];
			m_ochk_feedback = (CheckBox)m_oControlList["m_ochk_rr69501"];
			if (m_ochk_feedback != null)
			{
				m_ochk_feedback.CheckedChanged +=new EventHandler(m_ochk_feedback_CheckedChanged);
			}
			if (m_ochk_supervised != null)
			{
				m_ochk_supervised.CheckedChanged +=new EventHandler(m_ochk_supervised_CheckedChanged);
			}
			m_ocmb_RestPosition = (ComboBox)m_oControlList["m_ocmb_rr20015"];
			m_ocmb_PassiveActive = (ComboBox)m_oControlList["m_ocmb_rr69512"];
			m_ogrp_ObjectType = (GroupBox)m_oControlList["m_ogrp_rr62551"];
			m_ocmb_ObjectType = (ComboBox)m_oControlList["m_ocmb_rr62551"];
			m_ochk_Bypass = (CheckBox)m_oControlList["m_ochk_rr20077"];
			m_ochk_Block = (CheckBox)m_oControlList["m_ochk_rr20079"];
			m_ochk_Silence = (CheckBox)m_oControlList["m_ochk_rr20086"];
			m_ochk_Drill = (CheckBox)m_oControlList["m_ochk_rr20087"];

			// The index is kept so that the entry goes back into the same slot after HVAC removes
			// it.
			if(m_ocmb_PassiveActive != null && m_ocmb_PassiveActive.Items.Contains(m_sNoFeedBackDisplayName))
			{
				m_iIndexOfNoFeedBack = m_ocmb_PassiveActive.Items.IndexOf(m_sNoFeedBackDisplayName);
			}
			else
			{
				m_iIndexOfNoFeedBack = -1;
			}

			// With port value 2, SI type and number can be edited. The HVAC option stays only for
			// a node that is already HVAC, and such a node gets every field locked.
			if(CBasicHelperClass.ConvertToInt(m_oTreeNode.GetPropertyValue(m_sPort)) == 2)
			{
				m_ocmb_siType.Enabled = true;
				m_otxt_SiNumber.Enabled = true;

				// if HVAC is offered but this property is not HVAC then remove it
				if(m_ocmb_siType.Items.Contains(m_sHVAC) && m_oTreeNode.GetPropertyValue(m_sSiType) != m_sHVAC)
				{
					m_ocmb_siType.Items.Remove(m_sHVAC);
				}
				else if (m_oTreeNode.GetPropertyValue(m_sSiType) == m_sHVAC)
				{
					// else set the combobox to HVAC
					m_ocmb_siType.SelectedItem = m_sHVAC;
					m_ocmb_siType.Enabled = false;
					m_otxt_SiNumber.Enabled = false;
					m_otxt_Label.Enabled = false;
					m_ochk_supervised.Enabled = false;
					m_otxt_feedbackDelay.Enabled = false;
					m_ocmb_RestPosition.Enabled =false;
					m_ocmb_ObjectType.Enabled = false;
					m_ochk_Block.Enabled = false;
					m_ochk_Bypass.Enabled = false;
					m_ochk_Silence.Enabled = false;
					m_ochk_Drill.Enabled = false;
					// If the EOL box exists, the activation box and the feedback checkbox are
					// taken to exist as well.
					if(m_otxt_feedbackEOL != null)
					{
						m_otxt_feedbackEOL.Enabled = false;
						m_otxt_Activation.Enabled = false;
						m_ochk_feedback.Enabled = false;
					}
					if(m_ocmb_PassiveActive != null)
					{
						m_ocmb_PassiveActive.Enabled = false;
					}
				}
			}

			// EOL below 1 turns off delay and supervised. For example, "0" gives 0 < 1, so both
			// are disabled. The Leave handler applies the same rule again later.
			if(m_otxt_feedbackEOL != null && CBasicHelperClass.ConvertToInt(m_otxt_feedbackEOL.Text) < 1)
			{
				m_otxt_feedbackDelay.Enabled = false;
				m_ochk_supervised.Enabled = false;
			}

			if(m_otxt_feedbackEOL != null)
			{
				m_otxt_feedbackEOL.Leave +=new EventHandler(m_otxt_feedbackEOL_Leave);
			}

			// NAC-only controls are shown by default; the check below hides them for any other
			// type.
			m_ochk_Silence.Visible = true;
			m_ochk_Drill.Visible = true;
			m_ogrp_ObjectType.Visible = true;

			if (m_ocmb_siType != null)
			{
				if (m_ocmb_siType.SelectedItem != null) 
				{
					m_sOldValue = m_ocmb_siType.SelectedItem.ToString();
				}

				if(m_ocmb_siType.SelectedItem.ToString() != m_sNAC)
				{
					m_ocmb_ObjectType.Enabled = false;
					m_ochk_Bypass.Enabled = false;
					m_ochk_Block.Enabled = false;
					m_ochk_Silence.Enabled = false;
					m_ochk_Drill.Enabled = false;
					m_otxt_SubNumber.Enabled = false;
					m_ochk_Silence.Visible = false;
					m_ochk_Drill.Visible = false;
					m_ogrp_ObjectType.Visible = false;
				}
				
				
				// The handler is subscribed before the direct call. With a null sender the call
				// skips the user message, leaves feedback delay untouched for non-fire types and
				// does not reapply feedback values at its end.
				m_ocmb_siType.SelectedIndexChanged += new EventHandler(m_ocmb_siType_SelectedIndexChanged);
				m_ocmb_siType_SelectedIndexChanged(null,null);
			}

		}

		/// <summary>
		/// Chooses the EOL, activation and delay texts from the selected type: HVAC gives
		/// 2200/1000/20, fire gives 3300/564/0, any other type gives 2200/0/20.
		/// </summary>
		protected void FillUpDefaultFeedBackValues()
		{
			if(m_ocmb_siType.SelectedItem.ToString() == m_sHVAC)
			{
				m_otxt_feedbackEOL.Text = "2200";
				m_otxt_Activation.Text = "1000";
				m_otxt_feedbackDelay.Text = "20";
			}
			else if(m_ocmb_siType.SelectedItem.ToString() == m_sFire)
			{
				m_otxt_feedbackEOL.Text = "3300";
				m_otxt_Activation.Text = "564";
				m_otxt_feedbackDelay.Text = "0";
			}
			else
			{
				m_otxt_feedbackEOL.Text = "2200";
				m_otxt_Activation.Text = "0";
				m_otxt_feedbackDelay.Text = "20";
			}
		}

		/// <summary>
		/// Unchecked writes "0" to all three fields; checked, or the checkbox missing, writes the
		/// type defaults. Handlers call it with null arguments to reapply the values for the
		/// checkbox's current state.
		/// </summary>
		private void m_ochk_feedback_CheckedChanged(object sender, EventArgs e)
		{
			if(m_ochk_feedback != null && m_ochk_feedback.Checked == false)
			{
				m_otxt_feedbackEOL.Text = "0";
				m_otxt_Activation.Text = "0";
				m_otxt_feedbackDelay.Text = "0";
			}
			else
			{
				// A failure here (for example no selected type) is ignored, so fields written
				// before the failure keep their new text.
				try
				{
					FillUpDefaultFeedBackValues();
				}
				catch(Exception)
				{
				}
			}
		}

		/// <summary>
		/// When focus leaves the EOL box, delay and supervised are enabled again only if EOL is 1
		/// or more: "2200" enables them, "0" disables them. Fire type is skipped, so its delay
		/// stays locked.
		/// </summary>
		private void m_otxt_feedbackEOL_Leave(object sender, EventArgs e)
		{
			if (m_otxt_feedbackEOL != null && m_ocmb_siType != null && m_ocmb_siType.SelectedItem != null && m_ocmb_siType.SelectedItem.ToString() != m_sFire)
			{
				if(CBasicHelperClass.ConvertToInt(m_otxt_feedbackEOL.Text) < 1)
				{
					m_otxt_feedbackDelay.Enabled = false;
					m_ochk_supervised.Enabled = false;
				}
				else
				{
					m_otxt_feedbackDelay.Enabled = true;
					m_ochk_supervised.Enabled = true;
				}
			}
		}

		/// <summary>
		/// The base save is told not to close the form, so the next node can be synced after the
		/// save. The form closes only on an OK result and otherwise stays open for correction.
		/// </summary>
		protected override void cmdOK_Click(object sender, EventArgs e)
		{
			m_bDoNotCloseFormOnOK = true;
			base.cmdOK_Click (sender, e);
			m_bDoNotCloseFormOnOK = false;
			if (m_oDialogResult == DialogResult.OK)
			{
				if(CBasicHelperClass.ConvertToInt(m_oTreeNode.GetPropertyValue(m_sPort)) == 1)
				{
					string subno = m_oEnv.GetResource(20012);
					string label = m_oEnv.GetResource(20003);
					string supervised = m_oEnv.GetResource(20006);
					string feedbackdelay = m_oEnv.GetResource(20066);
					string feedbackEOL = m_oEnv.GetResource(20067);
					string activation = m_oEnv.GetResource(20068);
					string restPosition = m_oEnv.GetResource(20015);
					string feedback = m_oEnv.GetResource(69501);
					string objecttype = m_oEnv.GetResource(62551);
					string mute = m_oEnv.GetResource(20077);
					string blocked = m_oEnv.GetResource(20079);
					string silence = m_oEnv.GetResource(20086);
					string drill = m_oEnv.GetResource(20087);
					string passiveactive = m_oEnv.GetResource(69512);

					//Node
					CTreeNode oWholeEmbeddedNodeChain = m_oTreeViewNode.NextNode != null ? (CTreeNode)m_oTreeViewNode.NextNode.Tag : null;

					// The next tree-view node's Tag holds the node kept in step. For HVAC, each
					// listed property is copied from this node, feedback is forced to ST_NO and
					// the node leaves validation. A snapshot of the old properties lets the
					// dependency manager compare before and after.
					if (m_oTreeViewNode.NextNode != null)
					{
						if((string)m_ocmb_siType.SelectedItem == m_sHVAC)
						{
							System.Collections.ArrayList oOldPropertiesArrayList = new System.Collections.ArrayList(oWholeEmbeddedNodeChain.GetProperties());
							oWholeEmbeddedNodeChain.SetPropertyValue(m_sSiType,m_oTreeNode.GetPropertyValue(m_sSiType));
							oWholeEmbeddedNodeChain.SetPropertyValue(m_sSiNumber,m_oTreeNode.GetPropertyValue(m_sSiNumber));
							oWholeEmbeddedNodeChain.SetPropertyValue(subno,m_oTreeNode.GetPropertyValue(subno));
							oWholeEmbeddedNodeChain.SetPropertyValue(label,m_oTreeNode.GetPropertyValue(label));
							oWholeEmbeddedNodeChain.SetPropertyValue(supervised,m_oTreeNode.GetPropertyValue(supervised));
							oWholeEmbeddedNodeChain.SetPropertyValue(feedbackdelay,m_oTreeNode.GetPropertyValue(feedbackdelay));
							oWholeEmbeddedNodeChain.SetPropertyValue(feedbackEOL,m_oTreeNode.GetPropertyValue(feedbackEOL));
							oWholeEmbeddedNodeChain.SetPropertyValue(activation,m_oTreeNode.GetPropertyValue(activation));
							oWholeEmbeddedNodeChain.SetPropertyValue(restPosition,m_oTreeNode.GetPropertyValue(restPosition));
							oWholeEmbeddedNodeChain.SetPropertyValue(feedback,COtherEnums.ST_NO);
							oWholeEmbeddedNodeChain.SetPropertyValue(objecttype,m_oTreeNode.GetPropertyValue(objecttype));
							oWholeEmbeddedNodeChain.SetPropertyValue(mute,m_oTreeNode.GetPropertyValue(mute));
							oWholeEmbeddedNodeChain.SetPropertyValue(blocked,m_oTreeNode.GetPropertyValue(blocked));
							oWholeEmbeddedNodeChain.SetPropertyValue(silence,m_oTreeNode.GetPropertyValue(silence));
							oWholeEmbeddedNodeChain.SetPropertyValue(drill,m_oTreeNode.GetPropertyValue(drill));
							oWholeEmbeddedNodeChain.SetPropertyValue(passiveactive,m_oTreeNode.GetPropertyValue(passiveactive));
							oWholeEmbeddedNodeChain.IncludeNodeInAllValidationChecks = false;

							GUIManager.DependencyManager.OnUpdateOfProperties(oWholeEmbeddedNodeChain, oWholeEmbeddedNodeChain.LinkedTreeNode, oOldPropertiesArrayList);
						}
						else
						{
							// Applies only when the next node was HVAC and the new type is not, so
							// that node is reverted.
							if(oWholeEmbeddedNodeChain.GetPropertyValue(m_sSiType) == m_sHVAC)
							{
								System.Collections.ArrayList oOldPropertiesArrayList = new System.Collections.ArrayList(oWholeEmbeddedNodeChain.GetProperties());
								int iPropertyPosn = oWholeEmbeddedNodeChain.GetPropertyPosition(m_sSiType);
								// The position found on the next node indexes this node's default
								// properties, so both nodes must share one property layout. SI
								// number becomes "0", supervised becomes yes and validation is
								// turned back on.
								string sOriginalSitypeValueInNode = (string)m_oTreeNode.m_oDefaultNode.m_oProperties[iPropertyPosn];
								oWholeEmbeddedNodeChain.SetPropertyValue(m_sSiType,sOriginalSitypeValueInNode);
								oWholeEmbeddedNodeChain.SetPropertyValue(m_sSiNumber,"0");
								oWholeEmbeddedNodeChain.SetPropertyValue(supervised,COtherEnums.ST_YES);
								oWholeEmbeddedNodeChain.IncludeNodeInAllValidationChecks = true;

								GUIManager.DependencyManager.OnUpdateOfProperties(oWholeEmbeddedNodeChain, oWholeEmbeddedNodeChain.LinkedTreeNode, oOldPropertiesArrayList);
							}
						}
					}
				}

				Close();
			}
		}

		/// <summary>
		/// Removes the handlers that Load added. A new delegate for the same method and instance
		/// counts as equal, so the removal works.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();

			if (m_otxt_feedbackEOL != null)
			{
				m_otxt_feedbackEOL.Leave -= new System.EventHandler(this.m_otxt_feedbackEOL_Leave);
			}

			if (m_ocmb_siType != null)
			{
				m_ocmb_siType.SelectedIndexChanged -= new EventHandler(this.m_ocmb_siType_SelectedIndexChanged);
			}

			if (m_ochk_feedback != null)
			{
				m_ochk_feedback.CheckedChanged -= new System.EventHandler(this.m_ochk_feedback_CheckedChanged);
			}

			if (m_ochk_supervised != null)
			{
				m_ochk_supervised.CheckedChanged -= new System.EventHandler(this.m_ochk_supervised_CheckedChanged);
			}
		}

		/// <summary>
		/// A null sender marks a call made by code (load, or a reapply) rather than a user change.
		/// </summary>
		public void m_ocmb_siType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string sPassiveActiveDisplay = null;
			string sSiTypeValue = m_ocmb_siType.SelectedItem.ToString();

			//ask user if configuration is appropriate, when value has been changed by user
			if(sender != null)
			{
				// HVAC chosen by the user shows a notice. Any other type enables the feedback
				// checkbox again, and the fire branch below may lock it once more.
				if (sSiTypeValue == m_sHVAC)
				{
					CMessageBox.Show(m_oEnv.GetResource(10275), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else if (m_ochk_feedback != null)
				{
					m_ochk_feedback.Enabled = true;
				}
			}
			//save previous selected value in combobox "Emergency Input Definition"
			if (m_ocmb_PassiveActive != null && m_ocmb_PassiveActive.SelectedItem != null)
			{
				// The selection is saved first because adding or removing items below can clear
				// it.
				sPassiveActiveDisplay = m_ocmb_PassiveActive.SelectedItem.ToString();
			}
			else
			{
				sPassiveActiveDisplay = "";
			}

			// Puts back the no-feedback entry that HVAC removed, at its old index, or appends it
			// when the list is now too short. Example: old index 3 with 3 items left gives 3 >= 3,
			// so Add, which still lands it at index 3.
			if (m_ocmb_PassiveActive != null && m_ocmb_PassiveActive.Items.Contains(m_sNoFeedBackDisplayName) == false && m_iIndexOfNoFeedBack >= 0)
			{
				if(m_iIndexOfNoFeedBack >= m_ocmb_PassiveActive.Items.Count)
				{
					m_ocmb_PassiveActive.Items.Add(m_sNoFeedBackDisplayName);
				}
				else
				{
					m_ocmb_PassiveActive.Items.Insert(m_iIndexOfNoFeedBack, m_sNoFeedBackDisplayName);
				}
			}

			//chk_supervised
			if(sSiTypeValue == m_sNAC)
			{
				// NAC forces supervised on and hidden, and enables the NAC-only controls. It also
				// forces feedback off and locks it; the handler call then zeroes the three
				// feedback fields.
				m_ochk_supervised.Checked = true;
				m_ochk_supervised.Enabled = false;
				m_ochk_supervised.Visible = false;

				m_ocmb_ObjectType.Enabled = true;
				m_ochk_Bypass.Enabled = true;
				m_ochk_Block.Enabled = true;
				m_ochk_Silence.Enabled = true;
				m_ochk_Drill.Enabled = true;
				m_otxt_SubNumber.Enabled = true;
				if (m_ochk_feedback != null)
				{
					m_ochk_feedback.Checked = false;
					m_ochk_feedback.Enabled = false;
					m_ochk_feedback_CheckedChanged(null,null);
				}

				m_ochk_Silence.Visible = true;
				m_ochk_Drill.Visible = true;
				m_ogrp_ObjectType.Visible = true;
			}
			else
			{
				// refresh HVAC supervised Enabled
				if (sSiTypeValue == m_sHVAC)
				{
					// HVAC leaves supervised editable only on port 1. It forces feedback on and
					// locks it, and takes the no-feedback option away.
					if(CBasicHelperClass.ConvertToInt(m_oTreeNode.GetPropertyValue(m_sPort)) == 1)
					{
						m_ochk_supervised.Enabled = true;
					}
					m_ochk_supervised.Visible = true;
					if (m_ochk_feedback != null)
					{
						m_ochk_feedback.Checked = true;
						m_ochk_feedback.Enabled = false;
					}
					if(m_ocmb_PassiveActive != null)
					{
						if(m_ocmb_PassiveActive.Items.Contains(m_sNoFeedBackDisplayName) && m_iIndexOfNoFeedBack >= 0)
						{
							m_ocmb_PassiveActive.Items.Remove(m_sNoFeedBackDisplayName);
						}
					}
				}
				else
				{
					// All other non-NAC types force supervised on and hide it.
					m_ochk_supervised.Checked = true;
					m_ochk_supervised.Enabled = false;
					m_ochk_supervised.Visible = false;
				}

				// Fire forces feedback on and locks the delay. A user change to any other type
				// unlocks the delay; a code-made call leaves it as load set it, for example
				// disabled when EOL < 1.
				if(sSiTypeValue == m_sFire)
				{
					if (m_ochk_feedback != null)
					{
						m_ochk_feedback.Checked = true;
						m_ochk_feedback.Enabled = false;
					}
					if(m_otxt_feedbackDelay.Enabled == true)
					{
						m_otxt_feedbackDelay.Enabled = false;
					}
				}
				else if (sender != null)
				{
					m_otxt_feedbackDelay.Enabled = true;
				}

				// Each non-NAC type resets the NAC-only flags to checked and the sub-number to
				// "0", then disables and hides those controls.
				m_ochk_Bypass.Checked = true;
				m_ochk_Block.Checked = true;
				m_ochk_Silence.Checked = true;
				m_ochk_Drill.Checked = true;
				m_otxt_SubNumber.Text = "0";
				m_ocmb_ObjectType.Enabled = false;
				m_ochk_Bypass.Enabled = false;
				m_ochk_Block.Enabled = false;
				m_ochk_Silence.Enabled = false;
				m_ochk_Drill.Enabled = false;
				m_otxt_SubNumber.Enabled = false;
				m_ochk_Silence.Visible = false;
				m_ochk_Drill.Visible = false;
				m_ogrp_ObjectType.Visible = false;
			}


			// Restores the saved passive/active choice if it is still offered, otherwise selects
			// item 0. Example: no-feedback was selected and HVAC removed it, so index 0 is
			// selected.
			if (m_ocmb_PassiveActive != null && m_ocmb_PassiveActive.SelectedItem == null)
			{
				if (m_ocmb_PassiveActive.Items.Contains(sPassiveActiveDisplay))
				{
					m_ocmb_PassiveActive.SelectedItem = sPassiveActiveDisplay;
				}
				else
				{
					m_ocmb_PassiveActive.SelectedIndex = 0;	
				}
			}
			// Runs only when the type really changed. The rest position combo gets the OFF value,
			// or ON for door holder; control type keeps OFF. The value is set only if the combo
			// lists it.
			if (m_sOldValue != sSiTypeValue)
			{
				string sOffValue = m_oEnumList.GetDisplayValue(COtherEnums.OOT_OFF);
				ComboBox m_ocmb_rr20015 = (ComboBox)m_oControlList["m_ocmb_rr20015"];
				m_sOldValue = sSiTypeValue;
				if (m_ocmb_rr20015 != null)
				{
					if ((m_sOldValue == m_sControl))
					{
						// nothing to do
					}
					else if (m_sOldValue == m_sDoorHolder)
					{
						sOffValue = m_oEnumList.GetDisplayValue(COtherEnums.OOT_ON);
					}
					if (m_ocmb_rr20015.Items.Contains(sOffValue))
					{
						m_ocmb_rr20015.SelectedItem = sOffValue;
					}
				}
				// refresh SI Dialog validation checks indirectly
				if (sender != null)
				{
					// For example, switching to fire with feedback checked writes 3300/564/0.
					m_ochk_feedback_CheckedChanged(null,null);
				}
			}
		}
		private void m_ochk_supervised_CheckedChanged(object sender, EventArgs e)
		{
		}	
		
	}
}
