/*
 * Fits one trigger dialog to five trigger kinds, chosen in the trigger-for combo. After the base
 * load, the load method caches the group boxes and buttons, plus the activation group's position
 * and the activating group's size and texts. It then fills the combo with only the kinds the
 * parent node may hold. Each commit in that combo first undoes every kind's layout changes, then
 * applies the chosen kind's hides and moves, resizes the form and button row from the activation
 * group, and reloads defaults. For the admin and user kinds, CommandCheck keeps the command and
 * action combos from showing the same value.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CTriggerBaseDialog.
	/// </summary>
	public class CTriggerBaseDialog : CTriggerConditionBaseDialog
	{
		#region Constant Variables

		/// <summary>
		/// Activation group position taken before any layout moves it; the Counter, Admin and
		/// Download clears put the group back here.
		/// </summary>
		private Point m_oOldActivationLocation;		
		private Point m_oOriginalFrmSize;
		/// <summary>
		/// Width and height of the activating-element group, kept in X and Y; the Download clear
		/// rebuilds the size from them because the Download layout changes the height.
		/// </summary>
		private Point m_oOrigActiveEltSize;
		/// <summary>
		/// Label and group captions as loaded; the Download clear writes them back after the
		/// Download layout has replaced them with resource text.
		/// </summary>
		private string m_sLblOrgActEltText ;
		private string m_sGrpOrgActEltText ;

		#endregion
		#region variables
		/// <summary>
		/// True while CommandCheck is attached to both combos; stops the admin layout from
		/// attaching it twice and tells clearDialogForAll to detach it.
		/// </summary>
		private bool m_bEventsForTriggerAdmin;
		/// <summary>
		/// Command and action combos, held only while the admin or user layout has them hooked to
		/// CommandCheck.
		/// </summary>
		private ComboBox m_oCommand;
		private ComboBox m_oActivation;

		// definition following by initialization
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox m_ogrp_Command = null;
		private System.Windows.Forms.GroupBox m_ogrp_ActivatingElt = null;
		private System.Windows.Forms.GroupBox m_ogrp_ToState = null;
		private System.Windows.Forms.GroupBox m_ogrp_FromState=null;
		private System.Windows.Forms.GroupBox m_ogrp_Activation = null;
		private System.Windows.Forms.GroupBox m_ogrp_CounterSetting = null;		
		private System.Windows.Forms.Label m_olbl_EltType = null;
		private System.Windows.Forms.Button m_obtn_OK=null;
		private System.Windows.Forms.Button m_obtn_Cancel = null;
		private System.Windows.Forms.Button m_obtn_Help = null;
		private System.Windows.Forms.Button m_obtn_SetSecurity = null;

		private System.Windows.Forms.TextBox m_oUserId = null;	
		private System.Windows.Forms.ComboBox m_ocmb_triggerFor=null;
															   
		#endregion
		#region Constructors
		public CTriggerBaseDialog(CEnvironmentClass Env):base(Env)
		{
			m_bEventsForTriggerAdmin    = false;
			m_oCommand                  = null;
			m_oActivation               = null;
		
			InitializeComponent();			
		}
		#endregion

		#region Base Class over-ride
		/// <summary>
		/// Begin CDialog mmethods
		/// </summary>

		/// <summary>
		/// Names the address controls the base load reads (SI type 64553, number 64556, sub number
		/// 64557), takes the groups and buttons from the layout, keeps the sizes and texts the
		/// clear functions restore, and applies the layout of this trigger's type.
		/// </summary>
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			m_sSubjectTypeControlName	= "m_ocmb_rr64553";
			m_sNumberControlName		= "m_otxti_rr64556";
			m_sSubNumberControlName		= "m_otxti_rr64557";
			m_oLblSiNumber				= (Label)m_oControlList["m_olbl_rr64556"];
			m_oLblSubNumber				= (Label)m_oControlList["m_olbl_rr64557"];
			// A state trigger's stored states are preselected by the base load's first fill.
			if (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.TriggerState)
			{
				m_sOldCompoundStatePropertyName = m_oEnv.GetResource(64560);
				m_sNewCompoundStatePropertyName = m_oEnv.GetResource(64561);
			}
			// The lookups below follow the base load, and every Set and Clear function later
			// relies on these fields being non-null.
			base.CNodeDialog_Load(sender, e);

			m_ogrp_Command			= (GroupBox)m_oControlList["m_ogrp_Command"];
			m_ogrp_ActivatingElt	= (GroupBox)m_oControlList["m_ogrp_ActivatingElt"];
			m_ogrp_ToState			= (GroupBox)m_oControlList["m_ogrp_ToState"];
			m_ogrp_FromState		= (GroupBox)m_oControlList["m_ogrp_FromState"];
			m_ogrp_Activation		= (GroupBox)m_oControlList["m_ogrp_Activation"];
			m_ogrp_CounterSetting	= (GroupBox)m_oControlList["m_ogrp_CounterSetting"];
			m_olbl_EltType			= (Label)m_oControlList["m_olbl_EltType"];
			m_obtn_OK				= (Button)m_oControlList["m_obtn_ok"];
			m_obtn_Cancel			= (Button)m_oControlList["m_obtn_cancel"];
			m_obtn_Help				= (Button)m_oControlList["m_obtn_help"];
			m_obtn_SetSecurity		= (Button)m_oControlList["m_obtn_security"];
			m_oUserId				= (TextBox)m_oControlList["m_otxti_rr64564"];
			m_ocmb_triggerFor		= (ComboBox)m_oControlList["m_ocmb_triggerFor"];
			// Captured before the direct handler call at the end of the load, so the clears get
			// the untouched position and size.
			m_oOldActivationLocation = m_ogrp_Activation.Location;
			m_oOrigActiveEltSize	= new Point(m_ogrp_ActivatingElt.Size.Width, m_ogrp_ActivatingElt.Size.Height);
			m_sGrpOrgActEltText		= m_ogrp_ActivatingElt.Text;
			m_sLblOrgActEltText		= m_olbl_EltType.Text;
			// WildCardTest filters keys in the user-id box and is detached again in
			// DisposeDialogEvents.
			m_oUserId.KeyPress		+= new System.Windows.Forms.KeyPressEventHandler(WildCardTest);

			m_ocmb_triggerFor.Items.Clear();
			// Fill the combo with every kind from resource 91124, drop the kinds the parent may
			// not hold, then select the entry translated from this node's own name.
			m_oEnumTranslator.PopulateComboBox(m_ocmb_triggerFor, m_oEnv.GetResource(91124));
			FilterTriggerForCombo();
			m_ocmb_triggerFor.SelectedItem = m_oEnumTranslator.TranslateEnums(m_oTreeNode.GetNodeName(), m_oEnv.GetResource(91124), true);
			m_ocmb_triggerFor.SelectionChangeCommitted += new EventHandler(m_ocmb_triggerFor_SelectionChangeCommitted);
			// Called directly so the preselected kind's layout is applied before the user changes
			// anything; the handler does not read its null arguments.
			m_ocmb_triggerFor_SelectionChangeCommitted(null, null);
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		public override void  DisposeDialogEvents()
		{
			// Layout is restored and CommandCheck detached before this class's own handlers are
			// removed and the base runs.
			clearDialogForAll();			
			if(m_ocmb_triggerFor!=null)
				m_ocmb_triggerFor.SelectionChangeCommitted   -=new EventHandler(m_ocmb_triggerFor_SelectionChangeCommitted); 
			if(m_oUserId!=null)
				m_oUserId.KeyPress	              -=new System.Windows.Forms.KeyPressEventHandler(WildCardTest);
			
			base.DisposeDialogEvents();
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "TriggerBaseDialog";
		}

		/// <summary>
		/// State kind: hides the command and counter groups and the rr64567 label and combo.
		/// </summary>
		private void SetDialogForTriggerState()
		{
			m_ogrp_Command.Visible					           = false;			
			m_ogrp_CounterSetting.Visible			       	   = false;			
			((Control)m_oControlList["m_olbl_rr64567"]).Visible						   = false;
			((Control)m_oControlList["m_ocmb_rr64567"]).Visible						   = false;
		
		}		
		/// <summary>
		/// Counter kind: hides the command group, the sub-number pair, the rr64567 pair and both
		/// state groups, then pulls the activation group up.
		/// </summary>
		private void SetDialogForTriggerCounter()
		{			
			m_ogrp_Command.Visible			         	= false;
	
			((Control)m_oControlList["m_olbl_rr64557"]).Visible		         	    = false;
			((Control)m_oControlList["m_otxti_rr64557"]).Visible		                = false;

			((Control)m_oControlList["m_olbl_rr64567"]).Visible						    = false;
			((Control)m_oControlList["m_ocmb_rr64567"]).Visible						    = false;
			
			m_ogrp_FromState.Enabled			           				= false;
			m_ogrp_FromState.Visible			           				= false;	
			
			m_ogrp_ToState.Enabled				                   			= false;
			m_ogrp_ToState.Visible					          				= false;
			// New Y is ToState.Y plus ActivatingElt.Y; for example, with ToState at 120 and
			// ActivatingElt at 8, the group moves to 128.
			m_ogrp_Activation.Location      = new Point(m_ogrp_Activation.Location.X,m_ogrp_ToState.Location.Y+m_ogrp_ActivatingElt.Location.Y);
		}

		/// <summary>
		/// Runs for changes in either the command or the action combo. When the changed combo's
		/// text equals the other combo's selection, it selects the first other item whose text
		/// differs. If every item matches, nothing changes.
		/// </summary>
		private void CommandCheck(object sender,System.EventArgs e)
		{
			ComboBox commandObj = (ComboBox)sender;
			ComboBox otherObj = null;
			
			if(commandObj == m_oCommand)
				otherObj = m_oActivation;
			else
				otherObj = m_oCommand;

			if(commandObj.SelectedItem != null)
			{
				string commandValue = commandObj.SelectedItem.ToString();
				if(otherObj.Items.Count > 0 && otherObj.SelectedItem != null && otherObj.SelectedItem.ToString() == commandValue)
				{
					for(int i = 0; i < otherObj.Items.Count; i++)
					{
						if(otherObj.Items[i].ToString() != commandValue)
						{
							// Setting SelectedIndex re-enters this handler for the other combo,
							// but its new text already differs, so the nested call changes
							// nothing.
							otherObj.SelectedIndex = i;
							// The action combo's commit handler runs only when the action combo
							// was the one changed here; any exception it throws is ignored.
							if(otherObj != m_oActivation)
							{
								break;
							}
							try
							{
								m_ocmb_Action_SelectionChangeCommitted((object)otherObj, null);
							}
							catch (System.Exception )
							{
							}
							break;

						}
					}
				}
			}
		}
		/// <summary>
		/// Admin kind: hides the activating and counter groups, disables both state groups, shows
		/// rr64562, hides the user-id and rr64567 pairs, and moves the activation group to the
		/// counter group's Y.
		/// </summary>
		private void SetDialogForTriggerAdmin()
		{
			m_ogrp_ActivatingElt.Visible				    	      	= false;
			m_ogrp_FromState.Enabled			    	      				= false;
			m_ogrp_ToState.Enabled				                      	= false;
			
			m_ogrp_CounterSetting.Enabled        	        			= false;			
			m_ogrp_CounterSetting.Visible					         	= false;
			
			((Control)m_oControlList["m_ocmb_rr64562"]).Visible					     = true;
			
			((Control)m_oControlList["m_olbl_rr64564"]).Visible						    = false;
			((Control)m_oControlList["m_otxti_rr64564"]).Visible					    	= false;
		
			((Control)m_oControlList["m_olbl_rr64567"]).Visible					    	= false;			
			((Control)m_oControlList["m_ocmb_rr64567"]).Visible						    = false;
			
			m_ogrp_Activation.Location                = new Point(m_ogrp_Activation.Location.X,m_ogrp_CounterSetting.Location.Y);
			
			// A failed cast clears both fields. If either combo is null, CommandCheck is not
			// attached and the flag stays false, so the next admin or user layout tries again.
			if(!m_bEventsForTriggerAdmin)
			{
			
				try
				{
					m_oCommand	             = (ComboBox)m_oControlList["m_ocmb_rr64563"];
					m_oActivation            = (ComboBox)m_oControlList["m_ocmb_Action"];
				}
				catch(Exception )
				{
					m_oCommand				 = null;
					m_oActivation			 = null;
				}
				if(m_oCommand!=null && m_oActivation!=null )
				{
					m_oCommand.SelectedIndexChanged		+= new System.EventHandler(CommandCheck);
					m_oActivation.SelectedIndexChanged  += new System.EventHandler(CommandCheck);
					m_bEventsForTriggerAdmin			= true;
				}
				else
				{
					m_bEventsForTriggerAdmin			= false;
				}
			}
		}

		/// <summary>
		/// Download kind: hides the number and sub-number pairs, the validate and pick buttons, and
		/// the state and counter groups, and retitles the activating group from resources.
		/// </summary>
		private void  SetDialogForTriggerDownload()
		{
			m_ogrp_Command.Visible					    = false;
			((Control)m_oControlList["m_olbl_rr64556"]).Visible			= false;
			((Control)m_oControlList["m_otxti_rr64556"]).Visible	    	= false;
			
			((Control)m_oControlList["m_olbl_rr64557"]).Visible			= false;
			((Control)m_oControlList["m_otxti_rr64557"]).Visible  	    	= false;

			m_ogrp_ActivatingElt.Text                           = m_oEnv.GetResource(84571);
			m_olbl_EltType.Text	                       		    = m_oEnv.GetResource(84566);
			
			m_obtn_Validate.Visible				       			= false;
			m_obtn_PickOne.Visible					       		= false;
			 
			m_obtn_Validate.Enabled				       			= false;
			m_obtn_PickOne.Enabled					       		= false;
			
			
			m_ogrp_FromState.Enabled			       				= false;
			m_ogrp_FromState.Visible			       				= false;
			
			m_ogrp_ToState.Enabled			                      	= false;
			m_ogrp_ToState.Visible			                      	= false;
			
			m_ogrp_CounterSetting.Enabled		       				= false;	
			m_ogrp_CounterSetting.Visible		                    	= false;
			
			// The activating group takes the activation group's height, and the activation group
			// moves to FromState.Y plus ActivatingElt.Y; the Download clear restores both from the
			// cached values.
			m_ogrp_ActivatingElt.Size          = new Size(m_ogrp_ActivatingElt.Size.Width,m_ogrp_Activation.Size.Height);
			m_ogrp_Activation.Location = new Point(m_ogrp_Activation.Location.X,m_ogrp_FromState.Location.Y + m_ogrp_ActivatingElt.Location.Y);

		}

		/// <summary>
		/// Reuses the admin layout, including the CommandCheck hookup, then hides rr64562 and shows
		/// the user-id pair instead.
		/// </summary>
		private void SetDialogForTriggerUser()
		{
			SetDialogForTriggerAdmin();
			((Control)m_oControlList["m_ocmb_rr64562"]).Visible						 = false;
			((Control)m_oControlList["m_olbl_rr64564"]).Visible						 = true;
			((Control)m_oControlList["m_otxti_rr64564"]).Visible						 = true;
		}


		/// <summary>
		/// Each Clear function shows or enables again what the matching Set function hid or
		/// disabled.
		/// </summary>
		private void ClearDialogForTriggerState()
		{
			m_ogrp_Command.Visible		          				= true;			
			m_ogrp_CounterSetting.Visible			         	= true;
			((Control)m_oControlList["m_olbl_rr64567"]).Visible					    = true;
			((Control)m_oControlList["m_ocmb_rr64567"]).Visible						= true;
		}
		private void ClearDialogForTriggerCounter()
		{
			m_ogrp_Command.Visible					    = true;
	
			((Control)m_oControlList["m_olbl_rr64557"]).Visible		    	= true;
			((Control)m_oControlList["m_otxti_rr64557"]).Visible	    		= true;

			m_ogrp_FromState.Enabled					= true;
			m_ogrp_ToState.Enabled		        		= true;

			m_ogrp_FromState.Visible			        = true;
			m_ogrp_ToState.Visible				    	= true;
		
			((Control)m_oControlList["m_olbl_rr64567"]).Visible				    = true;
			((Control)m_oControlList["m_ocmb_rr64567"]).Visible					= true;
			
			m_ogrp_Activation.Location	 = new Point(m_oOldActivationLocation.X,m_oOldActivationLocation.Y);

		}

		/// <summary>
		/// Leaves rr64562 as the admin layout set it; ClearDialogForTriggerUser, which runs after
		/// this in clearDialogForAll, shows it.
		/// </summary>
		private void ClearDialogForTriggerAdmin()
		{
			m_ogrp_ActivatingElt.Visible					        = true;
			m_ogrp_FromState.Enabled			    	      		= true;
			m_ogrp_ToState.Enabled				            		= true;
			
			m_ogrp_CounterSetting.Enabled				        	= true;			
			m_ogrp_CounterSetting.Visible					        = true;
			
			((Control)m_oControlList["m_olbl_rr64564"]).Visible				    	= true;
			((Control)m_oControlList["m_otxti_rr64564"]).Visible						    = true;			
			
			((Control)m_oControlList["m_olbl_rr64567"]).Visible						    = true;
			((Control)m_oControlList["m_ocmb_rr64567"]).Visible						    = true;
			
			m_ogrp_Activation.Location	 = new Point(m_oOldActivationLocation.X,m_oOldActivationLocation.Y);
			
		}

		/// <summary>
		/// Does not move the activation group; ClearDialogForTriggerAdmin, run just before this,
		/// has already moved it back.
		/// </summary>
		private void ClearDialogForTriggerUser()
		{
			m_ogrp_ActivatingElt.Visible				    		    = true;
			m_ogrp_FromState.Enabled			       					= true;
			m_ogrp_ToState.Enabled				       					= true;
			
			m_ogrp_CounterSetting.Enabled				       			= true;			
			m_ogrp_CounterSetting.Visible					       		= true;
			
			((Control)m_oControlList["m_olbl_rr64564"]).Visible					   		= true;
			((Control)m_oControlList["m_otxti_rr64564"]).Visible						    = true;			
			
			((Control)m_oControlList["m_ocmb_rr64562"]).Visible					    	= true;

		}

		private void ClearDialogForTriggerDownload()
		{
			m_ogrp_Command.Visible					    = true;

			((Control)m_oControlList["m_olbl_rr64556"]).Visible			= true;
			((Control)m_oControlList["m_otxti_rr64556"]).Visible	    	= true;
			
			((Control)m_oControlList["m_olbl_rr64557"]).Visible			= true;
			((Control)m_oControlList["m_otxti_rr64557"]).Visible  	    	= true;

			m_ogrp_ActivatingElt.Text                           = m_sGrpOrgActEltText;
			m_olbl_EltType.Text	                       		    = m_sLblOrgActEltText ;
			
			m_obtn_Validate.Visible				       			= true;
			m_obtn_PickOne.Visible					       		= true;
			 
			m_obtn_Validate.Enabled				       			= true;
			m_obtn_PickOne.Enabled					       		= true;
			
			
			m_ogrp_FromState.Enabled			       				= true;
			m_ogrp_FromState.Visible			       				= true;
			
			m_ogrp_ToState.Enabled			                      	= true;
			m_ogrp_ToState.Visible			                      	= true;
			
			m_ogrp_CounterSetting.Enabled		       				= true;	
			m_ogrp_CounterSetting.Visible		                    = true;

			m_ogrp_ActivatingElt.Size          = new Size(m_oOrigActiveEltSize.X,m_oOrigActiveEltSize.Y);
			m_ogrp_Activation.Location         = new Point(m_oOldActivationLocation.X,m_oOldActivationLocation.Y);

		}


		/// <summary>
		/// Runs every Clear function whatever kind is current, so each Set function starts from the
		/// loaded layout. ClearDialogForTriggerDownload runs last and restores the activating
		/// group's size and the activation group's position.
		/// </summary>
		private void clearDialogForAll()
		{
			if(m_bEventsForTriggerAdmin)
			{
				if(m_oCommand!=null && m_oActivation!=null )
				{
					m_oCommand.SelectedIndexChanged	-= new System.EventHandler(CommandCheck);
					m_oActivation.SelectedIndexChanged	-= new System.EventHandler(CommandCheck);
					m_bEventsForTriggerAdmin			= false;
				}
				// Both fields are dropped even if either was null and the detach was skipped.
				m_oCommand				 				= null;
				m_oActivation			 	  			= null;
			}

			ClearDialogForTriggerState();
			ClearDialogForTriggerCounter();
			ClearDialogForTriggerAdmin();
			ClearDialogForTriggerUser();
			ClearDialogForTriggerDownload();			
		}
		#endregion
		#region UI event functions

		private void m_ocmb_triggerFor_SelectionChangeCommitted(object sender, System.EventArgs e)
		{

			// The display text is translated back to a node name via resource 91124;
			// LoadDialogDefaultProperties reads m_sSelectedNode too.
			m_sSelectedNode = m_oEnumTranslator.TranslateEnums((String)(this.m_ocmb_triggerFor.SelectedItem),m_oEnv.GetResource(91124), false);
			clearDialogForAll();
			if(m_sSelectedNode == CMagicPanelNodeNames.TriggerState)
			{
				SetDialogForTriggerState();
			}
			else if(m_sSelectedNode == CMagicPanelNodeNames.TriggerAdmin)
			{
				SetDialogForTriggerAdmin();
			}
			else if(m_sSelectedNode == CMagicPanelNodeNames.TriggerCounter)
			{
				SetDialogForTriggerCounter();
			}
			else if(m_sSelectedNode == CMagicPanelNodeNames.TriggerUser)
			{
				SetDialogForTriggerUser();
			}
			else if(m_sSelectedNode == CMagicPanelNodeNames.TriggerDownload)
			{
				SetDialogForTriggerDownload();
			}
			// Form height and button row follow the activation group; with the group at Y 200, the
			// form becomes 376 tall and the buttons sit at Y 316.
			this.Size = new Size(this.Size.Width,m_ogrp_Activation.Location.Y + 176);
			m_obtn_OK.Location        = new Point(m_obtn_OK.Location.X,m_ogrp_Activation.Location.Y + 116);
			m_obtn_Cancel.Location    = new Point(m_obtn_Cancel.Location.X,m_ogrp_Activation.Location.Y + 116);
			m_obtn_Help.Location      = new Point(m_obtn_Help.Location.X,m_ogrp_Activation.Location.Y + 116);
			m_obtn_SetSecurity.Location = new Point(m_obtn_SetSecurity.Location.X,m_ogrp_Activation.Location.Y + 116);
			// Defaults are loaded only after the chosen layout is in place.
			LoadDialogDefaultProperties(m_sSelectedNode);
		}


		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{			
			
			base.cmdOK_Click(sender, e);
			// Tests the tree node's own name, not the combo's choice. A number box holding just
			// "*" stores "*" as the number; the sub number gets "*" only for a State trigger,
			// because the Counter layout hides that box.
			if (m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.TriggerState
				|| m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.TriggerCounter)
			{

				if (m_otxt_Number != null && m_otxt_Number.Text == "*")
				{
					m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(64556), "*");
				}
				if (m_otxt_SubNumber != null && m_otxt_SubNumber.Text == "*"
					&& m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.TriggerState)
				{
					m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(64557), "*");
				}
			}
			
		}				

		protected override void cmdCANCEL_Click(object sender, EventArgs e)
		{
			// Layout is restored and CommandCheck detached before the base cancel runs.
			clearDialogForAll();
			base.cmdCANCEL_Click(sender,e);
			
		}
       
		/// <summary>
		/// Removes each combo entry whose translated node name the parent's default node rejects in
		/// CanBeSubNode. The index steps back after each removal so the item that slides into that
		/// slot is still checked. Any exception ends filtering and leaves the combo as filtered so
		/// far.
		/// </summary>
		private void FilterTriggerForCombo()
		{
			#region try
			try
			{
				if(m_ocmb_triggerFor!=null)
				{
					string sStrResTE =m_oEnv.GetResource(91124);
					CTreeNode oParentNode=m_oTreeNode.m_oParent;
					ArrayList oGroup=new ArrayList();

					oParentNode.m_oDefaultNode.GetAllPossibleSubNodes(oParentNode,oGroup);
					string sValue="";
					for(int iTriggerCombo=0;iTriggerCombo<m_ocmb_triggerFor.Items.Count;iTriggerCombo++)
					{
						sValue=m_oEnumTranslator.TranslateEnums(m_ocmb_triggerFor.Items[iTriggerCombo].ToString(),sStrResTE,false);
						CDefaultNode oDefaultNode=(CDefaultNode)m_oEnv.m_oDefaultNodesTable[sValue];
					
						if(!oParentNode.m_oDefaultNode.CanBeSubNode(oParentNode,oDefaultNode))
						{
							m_ocmb_triggerFor.Items.RemoveAt(iTriggerCombo);
							iTriggerCombo--;
						}
					}
				}
			}
			#endregion
			#region catch
			catch{}	
			#endregion
		}

		protected override void LoadDialogDefaultProperties(string sNodeName)
		{
			base.LoadDialogDefaultProperties(sNodeName);
			#region if(m_sSelectedNode == CMagicPanelNodeNames.TriggerAdmin)

			// Admin kind only: when the SetSelectedTreeNode call with Printer returns a node, the
			// none and normal command values are removed.
			if(m_sSelectedNode == CMagicPanelNodeNames.TriggerAdmin)
			{
				CTreeNode oAncestorUnit =((CExtendedHelperClass)m_oSpecificHelperClass).SetSelectedTreeNode(m_oTreeNode,CMagicPanelNodeNames.Printer,true);
				if(oAncestorUnit != null)
				{
					bool bValuesRemoved                     = false;
					CEnumList oTypes					    = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
					
					string sCmdNone						    = oTypes.GetDisplayValue(COtherEnums.MP_CMD_NONE);
					if(m_ocmb_Command != null && m_ocmb_Command.Items.Contains(sCmdNone))
					{
						m_ocmb_Command.Items.Remove(sCmdNone);
						bValuesRemoved                      = true;
					}
					
					string sCmdNormal						= oTypes.GetDisplayValue(COtherEnums.MP_CMD_NORMAL);
					if(m_ocmb_Command != null && m_ocmb_Command.Items.Contains(sCmdNormal))
					{
						m_ocmb_Command.Items.Remove(sCmdNormal);
						bValuesRemoved                      = true;
					}

					// The first remaining command is chosen only if something was removed and
					// nothing is left selected.
					if (m_ocmb_Command.Items.Count > 0)
					{
						if(bValuesRemoved && m_ocmb_Command.SelectedItem == null)
						{
							m_ocmb_Command.SelectedIndex              = 0;
						}
					}

				}
			}
			#endregion
		}
		#endregion
	}
}
