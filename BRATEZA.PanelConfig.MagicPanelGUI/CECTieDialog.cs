/*
 * Runs the node dialog for a tie, where the selected type decides which of the supply, deactivate,
 * feedback, feedback-time and resistance controls can be edited and which values they are forced
 * to. The constructor caches enum display strings and builds a sorted lookup from two resource
 * lists. CNodeDialog_Load takes the controls from the base class's m_oControlList, wires the
 * change handlers and runs them once so the form matches the stored node.
 * m_oType_SelectedIndexChanged applies the per-type rules and writes the tie-type property.
 * cmdOK_Click turns the feedback combo choice back into a time and saves the resistance only for
 * the custom type.
 */
#define __DEFINE_DONTHAVEALL_MIT__
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;




namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CECTieDialog.
	/// </summary>
	/// 
	public class CECTieDialog : CDefaultDialog
	{

		/// <summary>
		/// Feedback time written into the feedback-time box when a TF2F type or the fallback type
		/// is chosen; it is text, not a number.
		/// </summary>
		const string m_sDefaultFeedbackTime= "20";
		/// <summary>
		/// The translater maps between stored enum values and display strings: TranslateEnums with
		/// true fills the feedback combo at load, and with false turns the combo text back on OK.
		/// </summary>
		BRATEZA.PanelConfig.Common.CEnumsTranslater m_oEnumTranslater;
		BRATEZA.PanelConfig.Common.CEnumList m_oEnumList;
		/// <summary>
		/// These control fields stay null until CNodeDialog_Load fetches them by key, so no handler
		/// may run before the load.
		/// </summary>
		CheckBox m_oSteady;
		TextBox m_oActivationTime;
		ComboBox m_oType;
		CheckBox m_ochk_Feedback;
		TextBox m_otxt_FeedBackTime;
		TextBox m_oResistance;		
		GroupBox m_ogrp_Feedback;
		ComboBox m_ocmb_Feedback;
		CheckBox m_ochk_Deactivate;
		ComboBox m_ocmb_Supply;
		
		/// <summary>
		/// Display strings cached once so the handlers can compare them with combo selections. Type
		/// comparisons mostly ignore case through string.Compare, while supply comparisons use ==
		/// and are case-sensitive.
		/// </summary>
		private string m_sCustomType;
		private string m_sTUS35SenderType;
		private string m_sAT2000Type;
		private string m_sTF2FOldType;
		private string m_sTF2FNewType;
		private string m_sSupply12V;
		private string m_sSupply24V;
		private string m_sConnectionType;
		/// <summary>
		/// m_sFeedbackTime is the property name taken from a resource; m_sFeedbackTimeValue is that
		/// property's value read from the node at load.
		/// </summary>
		private string m_sFeedbackTime;
		private string m_sFeedbackTimeValue;
		private string m_sCityTieType;
		/// <summary>
		/// Lookup used by GetResistance, keyed by the entries of one resource list and holding the
		/// entry at the same position in a second list.
		/// </summary>
		SortedList m_oResistancesToBeUsed;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Both resources must have the form prefix;a,b,c, because only the text after the first
		/// semicolon is split on commas. For example, "x;A,B" yields A and B. The second list needs
		/// at least as many entries as the first.
		/// </summary>
		public CECTieDialog(BRATEZA.PanelConfig.Common.CEnvironmentClass Env):
			base(Env)
		{
			m_oEnumTranslater = new BRATEZA.PanelConfig.Common.CEnumsTranslater(m_oEnv);
			m_oEnumList = (BRATEZA.PanelConfig.Common.CEnumList)m_oEnv.GetObject(BRATEZA.PanelConfig.Common.CEnvironmentClassKeys.SiTypes);

			int intLoopCounter = 0;
			string[] arrResistanceList = null;
			string[] arrTieTypeList = null;
			m_oResistancesToBeUsed = new SortedList();
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			string sResistList = Env.GetResource(91067);
			string sResistNamesList = sResistList.Split(';')[1];
			arrResistanceList = sResistNamesList.Split(',');

			string sTieTypeList = Env.GetResource(91118);
			string sTieTypeNamesList = sTieTypeList.Split(';')[1];
			arrTieTypeList = sTieTypeNamesList.Split(',');

			m_sCustomType = m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.UET_CUSTOM);
			m_sTUS35SenderType = m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.UET_TUS35);
			m_sAT2000Type = m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.UET_AT2000);
			m_sTF2FOldType = m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.UET_TF2F_OLD);
			m_sTF2FNewType = m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.UET_TF2F);
			m_sSupply12V = m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.SVT_12V);
			m_sSupply24V = m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.SVT_24V);
			m_sConnectionType = m_oEnv.GetResource(91126);
			m_sFeedbackTime =m_oEnv.GetResource(20030);
			m_sCityTieType = m_oEnv.GetResource(66855);

			// Pairs the two lists by position. A repeated key makes SortedList.Add throw
			// ArgumentException.
			for (intLoopCounter=0;intLoopCounter < arrResistanceList.Length;intLoopCounter++)
			{
				m_oResistancesToBeUsed.Add(arrResistanceList[intLoopCounter],arrTieTypeList[intLoopCounter]);
			}
			// The list is not added to after construction, so its capacity is shrunk to its count.
			m_oResistancesToBeUsed.TrimToSize();

		}

		/// <summary>
		/// base.CNodeDialog_Load must run first because it fills m_oControlList. The direct casts
		/// throw if a key maps to a control of another type.
		/// </summary>
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			string sSteadyTime = null;
            BRATEZA.PanelConfig.Common.CBasicHelperClass oHelper = new BRATEZA.PanelConfig.Common.CBasicHelperClass();
			base.CNodeDialog_Load(sender,e);
			m_oType = (ComboBox)m_oControlList["m_ocmb_rr66857"];
			m_ochk_Feedback = (CheckBox)m_oControlList["m_ochk_rr20029"];
			m_oResistance = (TextBox)m_oControlList["m_otxti_rr66858"];
			m_oSteady = (CheckBox)m_oControlList["m_ochk_Steady"];
			m_otxt_FeedBackTime = (TextBox)m_oControlList["m_otxti_rr20030"];
			m_oActivationTime = (TextBox)m_oControlList["m_otxti_rr64653"];
			m_ogrp_Feedback = (GroupBox)m_oControlList["m_ogrp_Feedback"];
			m_ocmb_Feedback = (ComboBox)m_oControlList["m_ocmb_TimeValue"];
			m_ochk_Deactivate = (CheckBox)m_oControlList["m_ochk_rr66854"];
			m_ocmb_Supply = (ComboBox)m_oControlList["m_ocmb_rr66856"];
			
			// Rebuilds the feedback combo from the connection-type enum and keeps it sorted.
			m_ocmb_Feedback.Items.Clear();
			m_oEnumTranslater.PopulateComboBox(m_ocmb_Feedback,m_sConnectionType);
			m_ocmb_Feedback.Sorted=true;//Bug 67378.			

			// The steady state comes from the activation time: "0" or empty after SafeTrim checks
			// Steady and locks the box. SteadyChecked is not wired yet, so setting Checked here
			// does not overwrite the text.
			sSteadyTime =oHelper.SafeTrim(m_oActivationTime.Text);
			if(sSteadyTime== "0" ||sSteadyTime== "")
			{
				m_oSteady.Checked = true;
				m_oActivationTime.Enabled = false;
			}
			else
			{
				m_oSteady.Checked = false;
				m_oActivationTime.Enabled = true;
			}
			if(m_oSteady !=null)
			{m_oSteady.CheckedChanged +=new System.EventHandler(this.SteadyChecked);}
			if(m_ochk_Feedback !=null)
			{
				m_ochk_Feedback.CheckedChanged += new System.EventHandler(this.m_ochk_Feedback_CheckedChanged);
			}
			if(m_ocmb_Supply !=null)
			{
				m_ocmb_Supply.SelectedIndexChanged +=new System.EventHandler(this.m_ocmb_Supply_SelectedIndexChanged);
			}



			// Read before the type branch so that the custom and AT2000 paths can restore the
			// stored feedback time.
			m_sFeedbackTimeValue= m_oTreeNode.GetPropertyValue(m_sFeedbackTime);
			if(m_oType !=null)
			{
				// The custom type unlocks its options and restores the feedback time and
				// resistance from the node.
				if(m_oType.SelectedItem.ToString() == m_sCustomType)
				{
					m_ocmb_Supply.Enabled  = true;
					m_ochk_Deactivate.Enabled =true;
					m_ochk_Feedback.Enabled =true;
					m_otxt_FeedBackTime.Visible = true;
					m_otxt_FeedBackTime.Text = m_sFeedbackTimeValue;
					m_oResistance.Text = GetResistance(m_sCustomType);

				}
				else
				{
					if(m_oType.SelectedItem.ToString() == m_sTUS35SenderType)
					{
						m_ochk_Feedback.Enabled  = true;
					}
					// For AT2000 the time is shown as a combo choice inside m_ogrp_Feedback,
					// mapped from the stored value.
					if(m_oType.SelectedItem.ToString() == m_sAT2000Type)
					{
						m_otxt_FeedBackTime.Visible = false;
						m_ogrp_Feedback.Visible = true;

						m_ocmb_Feedback.SelectedItem = m_oEnumTranslater.TranslateEnums(m_sFeedbackTimeValue,m_sConnectionType,(bool)true);
					}
					// This makes the text box visible for AT2000 as well. The replay of
					// m_oType_SelectedIndexChanged at the end of the load hides it again for that
					// type.
					m_otxt_FeedBackTime.Visible = true;
					m_ocmb_Supply.Enabled = false;
					m_ochk_Deactivate.Enabled = false;

				}
                
				m_oType.SelectedIndexChanged +=new System.EventHandler(this.m_oType_SelectedIndexChanged);
			}
			// Replays the handlers, which ignore their arguments. The feedback handler runs first,
			// so an unchecked box zeroes the time. The type handler then applies its forced values
			// on top.
			m_ochk_Feedback_CheckedChanged(null,null);
			m_oType_SelectedIndexChanged(null,null);
		}
        
		/// <summary>
		/// For the custom selection this returns the node's stored resistance property and ignores
		/// sType. Otherwise it looks sType up in m_oResistancesToBeUsed and returns "0" when the
		/// key is absent.
		/// </summary>
		private string GetResistance(string sType)
		{
			if(string.Compare(m_oType.SelectedItem.ToString(),m_sCustomType,true)==0)
			{return m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(66858)); }
			else
			{
				if(m_oResistancesToBeUsed.ContainsKey(sType)) { return m_oResistancesToBeUsed[sType].ToString(); }
				else
				{ return "0"; }
			}
		}
		/// <summary>
		/// Each change first sets the tie-type property to CTT_UEE, and only the TUS35 branch
		/// replaces it with CTT_TUS. Setting m_ochk_Feedback.Checked fires
		/// m_ochk_Feedback_CheckedChanged, so the branches set the time box's Enabled after the
		/// Checked assignment, where the order matters.
		/// </summary>
		private void m_oType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(m_oType.SelectedItem != null)
			{
				m_oTreeNode.SetPropertyValue(m_sCityTieType,BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.CTT_UEE);

				if (string.Compare(m_oType.SelectedItem.ToString(),m_sCustomType,true)==0)
				{
					m_oResistance.Enabled = true;
					m_ocmb_Supply.Enabled  = true;
					m_ochk_Deactivate.Enabled =true;
					m_ochk_Feedback.Enabled =true;
					m_ochk_Feedback_CheckedChanged(null,null);    
					m_otxt_FeedBackTime.Visible = true;
					m_ogrp_Feedback.Visible =false;					
				}
				else
				{
					if(string.Compare(m_oType.SelectedItem.ToString(),m_sTUS35SenderType,true)==0)
					{
						m_ochk_Feedback.Checked = false;	
						m_ochk_Feedback.Enabled  = false;
						m_ochk_Deactivate.Checked = false;	
						m_ochk_Deactivate.Enabled =false;	
						m_oResistance.Enabled = false;
						m_oResistance.Text = GetResistance(m_oType.SelectedItem.ToString());
						// Changing SelectedItem can fire m_ocmb_Supply_SelectedIndexChanged, which
						// acts only for AT2000, so it has no effect here.
						m_ocmb_Supply.SelectedItem = m_sSupply24V;
						m_ocmb_Supply.Enabled = false;
						m_otxt_FeedBackTime.Visible = true;
						m_otxt_FeedBackTime.Enabled = false;
						m_otxt_FeedBackTime.Text = "0";
						m_ogrp_Feedback.Visible =false;
						m_oTreeNode.SetPropertyValue(m_sCityTieType,BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.CTT_TUS);
					}
					else if(string.Compare(m_oType.SelectedItem.ToString(),m_sAT2000Type,true)==0)
					{
					   // AT2000 takes its supply from the node and keeps it editable. The
					   // resistance then follows the supply.
					   m_ocmb_Supply.SelectedItem = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(66856));
					   m_ocmb_Supply.Enabled  = true;
					   m_ochk_Deactivate.Checked = false;	
					   m_ochk_Deactivate.Enabled =false;	
					   m_ochk_Feedback.Enabled  = true;		

					   m_oResistance.Enabled = false;
					   // 12V gives "440" and 24V gives "880". Any other supply leaves the
					   // resistance text as it was.
					   if(m_ocmb_Supply.SelectedItem.ToString() == m_sSupply12V)
					   {
						   m_oResistance.Text = "440";
					   }
					   else if(m_ocmb_Supply.SelectedItem.ToString() == m_sSupply24V)
					   {
						   m_oResistance.Text = "880";
					   }
					   m_otxt_FeedBackTime.Visible = false;
					   m_ogrp_Feedback.Visible = true;
					   // Picks the first feedback entry when none is selected, so cmdOK_Click
					   // finds an item to translate.
					   if(m_ocmb_Feedback.SelectedItem == null)
					   {
						   m_ocmb_Feedback.SelectedIndex =0;
					   }
					}						
					else if(string.Compare(m_oType.SelectedItem.ToString(),m_sTF2FNewType,true)==0 ||
							string.Compare(m_oType.SelectedItem.ToString(),m_sTF2FOldType,true)==0)
					{
						   // TF2F types force 12V, turn feedback on and lock the time at
						   // m_sDefaultFeedbackTime. Setting Checked to true enables the box
						   // through the handler, and the next lines lock it again.
						   m_ocmb_Supply.SelectedItem = m_sSupply12V;
						   m_ocmb_Supply.Enabled  = false;
						   m_ochk_Deactivate.Checked = false;	
						   m_ochk_Deactivate.Enabled =false;	
						   m_ochk_Feedback.Checked = true;	
						   m_ochk_Feedback.Enabled  = false;		
						   m_oResistance.Enabled = false;
						   m_oResistance.Text = GetResistance(m_oType.SelectedItem.ToString());
						   m_otxt_FeedBackTime.Visible = true;
						   m_otxt_FeedBackTime.Enabled = false;
						   m_otxt_FeedBackTime.Text =m_sDefaultFeedbackTime;
						   m_ogrp_Feedback.Visible =false;
					}
					else
					{
						// Every type not matched above falls back to the same forced settings as
						// TF2F, but with 24V.
						m_ocmb_Supply.SelectedItem = m_sSupply24V;
						m_ocmb_Supply.Enabled  = false;
						m_ochk_Deactivate.Checked = false;	
						m_ochk_Deactivate.Enabled =false;	
						m_ochk_Feedback.Checked = true;	
						m_ochk_Feedback.Enabled  = false;		
						m_oResistance.Enabled = false;
						m_oResistance.Text = GetResistance(m_oType.SelectedItem.ToString());
						m_otxt_FeedBackTime.Visible = true;
						m_otxt_FeedBackTime.Enabled = false;
						m_otxt_FeedBackTime.Text =m_sDefaultFeedbackTime;
						m_ogrp_Feedback.Visible =false;
					}
				}
			}
		}

		/// <summary>
		/// Unchecking feedback both locks the time box and resets it to "0", so the saved time is
		/// zero.
		/// </summary>
		private void m_ochk_Feedback_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_ochk_Feedback.Checked)
			{
				m_otxt_FeedBackTime.Enabled = true;
			}
			else
			{
				m_otxt_FeedBackTime.Enabled = false;
				m_otxt_FeedBackTime.Text = "0";
			}

		}
		/// <summary>
		/// Checking Steady forces the activation time to "0". Unchecking only re-enables the box
		/// and leaves the "0" in place.
		/// </summary>
		private void SteadyChecked(object sender, EventArgs e)
		{
			if(m_oSteady.Checked)
			{
				m_oActivationTime.Text = "0";
				m_oActivationTime.Enabled = false;
			}
			else 
			{
				m_oActivationTime.Enabled = true;	
			}
		}

		/// <summary>
		/// m_ocmb_Feedback.Visible is false while m_ogrp_Feedback is hidden, so the combo path
		/// applies only to AT2000. Its translated value goes into the text box before
		/// base.cmdOK_Click runs.
		/// </summary>
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			string sFeedBackTime = "";
			if(m_ocmb_Feedback.Visible == true)
			{
				string sCombotxt = m_ocmb_Feedback.SelectedItem.ToString();
				sFeedBackTime = m_oEnumTranslater.TranslateEnums(sCombotxt,m_sConnectionType,(bool)false);
			
				m_otxt_FeedBackTime.Text = sFeedBackTime;
			}
			else
			{
				sFeedBackTime = m_otxt_FeedBackTime.Text;
			}

			// Keeps the base from closing the form, so the resistance can still be written when
			// the base reports OK. The flag is then reset, and Close runs only on OK.
			m_bDoNotCloseFormOnOK = true;
			base.cmdOK_Click(sender, e);
			m_bDoNotCloseFormOnOK = false;
			if(m_oDialogResult == DialogResult.OK)
			{
				// Only the custom type saves the resistance; every other type derives it again
				// from the type or supply.
				if (string.Compare(m_oType.SelectedItem.ToString(),m_sCustomType,true)==0)
				{
					string sResist = m_oResistance.Text;
					m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(66858), sResist); 
				}
				Close();
			}
		}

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

		/// <summary>
		/// Detaches the four handlers wired in CNodeDialog_Load and releases the resistance lookup.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();

			if(m_oResistancesToBeUsed !=null)
			{
				m_oResistancesToBeUsed.Clear();
				m_oResistancesToBeUsed =null;
			}
			if(m_oSteady !=null)
			{m_oSteady.CheckedChanged -=new System.EventHandler(this.SteadyChecked);}

			if(m_oType !=null)
			{	
				m_oType.SelectedIndexChanged -=new System.EventHandler(this.m_oType_SelectedIndexChanged);
			}

			if(m_ochk_Feedback !=null)
			{
				m_ochk_Feedback.CheckedChanged -=new System.EventHandler(this.m_ochk_Feedback_CheckedChanged);
			}
			if(m_ocmb_Supply !=null)
			{
				m_ocmb_Supply.SelectedIndexChanged -=new System.EventHandler(this.m_ocmb_Supply_SelectedIndexChanged);
			}
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Recomputes the resistance from the supply only while AT2000 is selected, using the same
		/// 12V and 24V values as the type handler.
		/// </summary>
		private void m_ocmb_Supply_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			{
				if(string.Compare(m_oType.SelectedItem.ToString(),m_sAT2000Type,true)==0)
				{
					if(m_ocmb_Supply.SelectedItem.ToString() == m_sSupply12V)
					{
						m_oResistance.Text = "440";
					}
					else if(m_ocmb_Supply.SelectedItem.ToString() == m_sSupply24V)
					{
						m_oResistance.Text = "880";
					}
					m_oResistance.Enabled = false;
				}	
			}

		}
	}
}
