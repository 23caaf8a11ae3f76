namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	using System;
	using System.Windows.Forms;
	using System.Collections;
    using BRATEZA.PanelConfig.Common;
	using BRATEZA.PanelConfig.MagicPanelDependency;
	using BRATEZA.PanelConfig.MagicPanelConstants;

	/// <summary>
	/// Summary description for CCommunicationElement.
	/// </summary>
	public class CCommunicationElement : CDefaultDialog
	{
		#region Member Variables

		//enum lists
		private CEnumList m_oEnumList; //Used in all dialogues

		//Dialog control variables
		private System.Windows.Forms.Button m_obtn_Advanced; //Standard communication dialog (all advanced functions)
		private System.Windows.Forms.Button m_obtn_Modem; // Used in all dialogues
		private CCommunicationElementDependency m_oNodeDependency;
		private CTreeNode m_oEnabledTransferObject; //Used in all dialogues
		private CheckBox m_ochk_enabled;// OutDial Dialog only
		private CheckBox m_ochk_Teleservice; // OutDial Dialog only
		private CheckBox m_ochk_CallbackConfirmation; // OutDial Dialog only
		private CheckBox m_ochk_CallbackRequired; // OutDial Dialog only


		public static bool WarningDisplayed = false; //Used in all dialogues
		#endregion // Member Variables
		#region Constructor & Destructor
		//*************************************************
		//* Put here constructors and Destructors         *
		//*************************************************
		public CCommunicationElement(CEnvironmentClass Env) : base(Env)
		{
			m_oEnabledTransferObject = null;
			m_obtn_Advanced= null;
			m_oNodeDependency = null;
			m_ochk_enabled = null;
			m_ochk_Teleservice = null;
			// This flag is static, so creating any communication element dialog resets it for all
			// of them.
			WarningDisplayed = false;
			m_ochk_CallbackConfirmation = null;
			m_ochk_CallbackRequired = null;

			m_oEnumList = (CEnumList) m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
		}
		#endregion // Constructor & Destructor
		#region Methods

		#region DisposeDialogEvents
		/// <summary>
		/// Method used to Dispose all Events
		/// </summary>
		/// <returns></returns>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();
			if(m_ochk_CallbackRequired!=null)
			{
				m_ochk_CallbackRequired.CheckedChanged  -=new EventHandler(m_ochk_rr67052_CheckedChanged);
				m_ochk_CallbackRequired=null;
			}
			m_ochk_CallbackConfirmation=null;
			if(m_obtn_Advanced!=null)
			{
				m_obtn_Advanced.Click -=new EventHandler(m_obtn_Advanced_Click);
			}
			if(m_obtn_Modem!=null)
			{
				m_obtn_Modem.Click -=new EventHandler(m_obtn_Modem_Click);
			}
			m_obtn_Advanced=null;
			m_ochk_enabled=null;
			m_oNodeDependency=null;
			m_oEnabledTransferObject=null;
		}
		#endregion //DisposeDialogEvents
		
		#region Button Events

		/// <summary>
		/// Event used to show the modem dialog of the current node
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">arguments of the Click event</param>
		/// <returns></returns>
		private void m_obtn_Modem_Click(object sender, EventArgs e)
		{
			// Call modem dialog for the fax element of the current node
			CGenericNodeControl oNC = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
			oNC.ShowDialogFor(m_oTreeNode.GetNode(CMagicPanelNodeNames.Modem));
		}



		/// <summary>
		/// Event used to show the advanced dialog of the current node
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">arguments of the Click event</param>
		/// <returns></returns>
		private void m_obtn_Advanced_Click(object sender, EventArgs e)
		{
			
			String sXMLFile=m_oTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.ppAdvDialogFiles);
			// Saves first so the advanced dialog sees the current edits, then refreshes to show
			// what it changed.
			SaveDialogData();

			// Advanced fax/data dialog
			base.GUIManager.NodeControl.ShowDialogFor(m_oTreeNode,sXMLFile, true);
			
			RefreshDialogData();
		}


		/// <summary>
		/// Event used to save the dialog data and close the dialog
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">arguments of the Click event</param>
		/// <returns></returns>
		protected override void cmdOK_Click(object sender, EventArgs e)
		{
			// Stops the base handler from closing the form, so the enabled-transfer check below
			// can still run after the data is saved.
			m_bDoNotCloseFormOnOK = true;
			base.cmdOK_Click(sender,e);
			m_bDoNotCloseFormOnOK = false;
			// Only after a successful save may another transfer node be switched off and the form
			// closed; on failure the dialog stays open.
			if(this.m_oDialogResult== DialogResult.OK )
			{
				// Only one transfer node may be enabled: if this one is enabled, the other node
				// found at load is set to No.
				if((m_ochk_enabled != null) && (m_oEnabledTransferObject !=null) )
					{
                    //If user wants to configure a fax/data number, determine if another fax/data number already is enabled
						if(m_ochk_enabled.Checked  )
						{	
							//Set found fax/data number to "No" for enabled status
                            String sPropertyName = m_oEnv.GetResource(67051);
							m_oEnabledTransferObject.SetPropertyValue(sPropertyName,m_oEnumList.GetDisplayValue(COtherEnums.ST_NO));
						}
					}
				base.Close();
			}
		}


		#endregion //Button Events
			
		#region CheckBox Events

		private void m_ochk_rr67052_CheckedChanged(object sender, EventArgs e)
		{
			if(m_ochk_CallbackConfirmation !=null)
			{
				// Kept saved even while disabled, so the cleared value reaches the node.
				m_ochk_CallbackConfirmation.Tag = base.AlwaysSaveThisProperty;
				// Confirmation is only possible while a callback is required; turning that off
				// also clears confirmation.
				m_ochk_CallbackConfirmation.Enabled = m_ochk_CallbackRequired.Checked;
				if(m_ochk_CallbackConfirmation.Enabled ==false)
				{
					m_ochk_CallbackConfirmation.Checked = false;
				}
			}
		}

		#endregion //CheckBox Events


		#region CLoad

		/// <summary>
		/// CLoad used to initialize the dialogs fields 
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">arguments of the Load event</param>
		/// <returns></returns>
		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{
			int i = 0;
			int k = 0;
			CTreeNode oTreeNode = null;
			bool bFirst = true;

			System.Windows.Forms.Control oControlComponent=null;
			System.Windows.Forms.Control oTelephoneNumber=null;
			ArrayList oTransferNodes = new ArrayList();
			CBasicHelperClass oBasicHelper = new CBasicHelperClass();

        //Extract all resource strings
        String sPropertyName = m_oEnv.GetResource(67051);

//*********************************************************
//* Add here your code                                    *
//* (Initializing of fields in the dialog, getting        *
//*  references to Dialogs components).                   *
//*********************************************************
			base.CNodeDialog_Load(sender, e);

			m_ochk_Teleservice = (CheckBox)m_oControlList["m_ochk_rr67055"];
			
			//**************************************************************
			//  try to find a transfer Node where enabled is set to YES
			//**************************************************************
			m_oEnabledTransferObject = null;
			// Collects every TRANSFER node under the parent, this node included, which is why the
			// loop skips the current node.
			oBasicHelper.GetAllOfSpecificName(oTransferNodes,m_oTreeNode.m_oParent,CMagicPanelNodeNames.TRANSFER,true);
			for(i=0;i < oTransferNodes.Count;i++)
			{
				oTreeNode = (CTreeNode)oTransferNodes[i];
				// Only the first other enabled node is kept; any further enabled nodes are left as
				// they are.
				if(oTreeNode.IsEqualTo(sPropertyName,m_oEnumList.GetDisplayValue(COtherEnums.ST_YES),true))
				{
					//We found a transfer node where the property enabled has value YES
					if(oTreeNode != m_oTreeNode)
					{
						m_oEnabledTransferObject = oTreeNode;
						break;
					}
				}
			}

            // Without a dependency object, the telephone number and the IRDA enable/disable pass
            // are skipped and all controls keep their layout state.
            m_oNodeDependency = (CCommunicationElementDependency)this.DependencyManager.GetDependencyObject(m_oTreeNode.GetNodeName());
            m_obtn_Advanced =((Button)m_oControlList["m_obtn_Advanced"]);
            m_obtn_Modem =((Button)m_oControlList["m_obtn_Modem"]);

			if(m_obtn_Advanced !=null)
				{
				m_obtn_Advanced.Click +=new EventHandler(this.m_obtn_Advanced_Click);
				}
			if(m_obtn_Modem !=null)
				{
				m_obtn_Modem.Click +=new EventHandler(this.m_obtn_Modem_Click);
				}
			if(m_oNodeDependency!=null)
			{
				//Disable Telephone Number Textbox if necessary
				oTelephoneNumber =((Control)m_oControlList["m_otxti_rr20012"]);
				if(oTelephoneNumber !=null)
				{
					// A fixed sub-number is locked but still saved; any other number is editable.
					if(m_oNodeDependency.IsFixedSubNumber(m_oTreeNode))
					{
						oTelephoneNumber.Enabled = false;
						oTelephoneNumber.Tag = base.AlwaysSaveThisProperty;
					}
					else
					{
						oTelephoneNumber.Enabled = true;
						oTelephoneNumber.Tag = null;
					}
				}
				//Configure Communication Element dialog if current fax/data number is an IRDA number or not
				bFirst = !m_oNodeDependency.IsIRDASubNumber(m_oTreeNode);
				//Disable/Enable all controls of dialog except Teleservice Checkbox
				for(k=0;k<m_oControlList.Count;k++)
				{
					// Entries that are not controls are skipped through the exception rather than
					// aborting the whole pass.
					try
					{
						oControlComponent = (Control)m_oControlList.GetByIndex(k);
						if(m_ochk_Teleservice !=null)
						{
							if(oControlComponent == m_ochk_Teleservice)
							{
								continue;
							}
						}
					}
					catch(System.Exception)
					{
						oControlComponent = null;
						continue;
					}
					// Only text boxes, combo boxes and check boxes, as recognised by their name
					// prefix, are toggled; buttons and labels are not.
					if((oControlComponent.Name.StartsWith(ControlNameFormats.TextBox))||
						(oControlComponent.Name.StartsWith(ControlNameFormats.ComboBox))||
						(oControlComponent.Name.StartsWith(ControlNameFormats.CheckBox))
						)
					{
						if(oControlComponent != oTelephoneNumber)
							{
								// A null tag follows the normal save rules; AlwaysSaveThisProperty
								// keeps disabled values saved.
								oControlComponent.Enabled = bFirst;
								if(bFirst)
								{
									oControlComponent.Tag = null;
								}
								else
								{
									oControlComponent.Tag = base.AlwaysSaveThisProperty;
								}
							}
					}
				}
			}

			//Configure Teleservice
			oTelephoneNumber=null;
			if(m_ochk_Teleservice != null)
			{
				// Teleservice is read-only, yet tagged so its stored value is still saved.
				m_ochk_Teleservice.Enabled = false; //This checkbox shouldn't be changed by the user
				m_ochk_Teleservice.Tag = base.AlwaysSaveThisProperty;
				if(m_ochk_Teleservice.Checked)
				{
					//If teleservice is set to true setup according checkboxes and help topic
					if(m_oControlList.Contains("m_ochk_rr67053")==true)
						((CheckBox)m_oControlList["m_ochk_rr67053"]).Enabled = true;
					if(m_oControlList.Contains("m_ochk_rr67054")==true)
					{
						m_ochk_CallbackConfirmation = (CheckBox)m_oControlList["m_ochk_rr67054"];
						((CheckBox)m_oControlList["m_ochk_rr67054"]).Enabled = true;
					}
					if(m_oControlList.Contains("m_ochk_rr67052")==true)
					{
						m_ochk_CallbackRequired = (CheckBox)m_oControlList["m_ochk_rr67052"];
						// Subscribed only when teleservice is on; DisposeDialogEvents removes it
						// only when the field was set.
						m_ochk_CallbackRequired.CheckedChanged  +=new EventHandler(m_ochk_rr67052_CheckedChanged);
						((CheckBox)m_oControlList["m_ochk_rr67052"]).Enabled = true;
						// Runs once by hand so the confirmation box matches the current Callback
						// Required state before any user change.
						m_ochk_rr67052_CheckedChanged(null,null);
					}
					m_sHelpKey = m_oEnv.GetResource(1119);
				}
				else
				{
					//If teleservice is set to false set all teleservice checkboxes to no access
					if(m_oControlList.Contains("m_ochk_rr67053")==true)
					{
						((CheckBox)m_oControlList["m_ochk_rr67053"]).Enabled = false;
						((CheckBox)m_oControlList["m_ochk_rr67053"]).Tag = base.AlwaysSaveThisProperty;
					}
					if(m_oControlList.Contains("m_ochk_rr67054")==true)
					{
						((CheckBox)m_oControlList["m_ochk_rr67054"]).Enabled = false;
						((CheckBox)m_oControlList["m_ochk_rr67054"]).Tag = base.AlwaysSaveThisProperty;
					}
					if(m_oControlList.Contains("m_ochk_rr67052")==true)
					{
						((CheckBox)m_oControlList["m_ochk_rr67052"]).Enabled = false;
						((CheckBox)m_oControlList["m_ochk_rr67052"]).Tag = base.AlwaysSaveThisProperty;
					}
				}
			}
		}
		#endregion // CLoad
		#endregion // Methods
    }
}
