using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CSetSecurityDialog : System.Windows.Forms.Form
	{
		#region Member Declaration

		//This dialog is generated on the fly and will be displayed to the user
		//for editing the security settings of the properties of the selected node in the XML tree.
		protected System.Windows.Forms.Button m_ocmdOK;
		protected System.Windows.Forms.Button m_ocmdCANCEL;
		
		private System.Windows.Forms.GroupBox m_oSetSecurity;
		private System.Windows.Forms.Label m_olblReadPermission;
		private System.Windows.Forms.Label m_otxtEditPermission;
		private System.Windows.Forms.Label m_olblSetPermissionsFor;
		private System.Windows.Forms.Button m_ocmdHelp;

		//This represents the object of the tree node selected in the treeview.
		private TreeNode m_oTreeViewNode;

		//This is the object of the CTreeNode object associated with the treenode object.
		private CTreeNode m_oTreeNode;

		//Object of the CEnvironmentClass parameter
		private CEnvironmentClass m_oEnv;

		//This contains the available controls added to this light-weight dialog
		private SortedList m_oControls;

		//Contains the MainDialog PropertyName vs. Control's Name.
		private SortedList m_oMainDialogPRopertyAndControlMapping;

		//Contains the dialog's name vs. Property name references
		private SortedList m_oDialogDisplayAndPropertyMapping;

		//This is required to set the title of the dialog box generated in code
		private string m_oDialogTitle;

		//This is required to suppress the edit combo box event while its selection is changed in code
		private bool m_bDoNotExecuteEvent;

		//This is required for the Help button functionality
		private HelpProvider m_oHelpProvider;

		//This is required to do the action while in the init mode
		private bool m_bInitMode;

		//This is required to add the help keyword
		private string m_sHelpKeyWord;

		private System.ComponentModel.IContainer components = null;
		#endregion


		#region Constructor/Destructor

		//Constructor needs the environment object as a parameter and assigns it to a
		//its local member
		public CSetSecurityDialog(CEnvironmentClass Env)
		{
			m_sHelpKeyWord = "Administration";
			m_oEnv = Env;
			m_oControls = new System.Collections.SortedList();
			m_oControls.Clear();
			m_bDoNotExecuteEvent = false;
			//Otherwise required to draw the components of the dialog box.
			InitializeComponent();
			
		}

		//For cleaning up all the referenced and objects which are not being used in the dialog.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				//Clearing for the SortedList containing controls.
				m_oControls.Clear();
				//Freeing the Pointers.
				m_oDialogDisplayAndPropertyMapping = null;
				m_oEnv = null;				
				m_oTreeNode = null;
				m_oTreeViewNode = null;
				m_oMainDialogPRopertyAndControlMapping = null;

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Initialization Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_ocmdOK = new System.Windows.Forms.Button();
			this.m_ocmdCANCEL = new System.Windows.Forms.Button();
			this.m_ocmdHelp = new System.Windows.Forms.Button();
			this.m_oSetSecurity = new System.Windows.Forms.GroupBox();
			this.m_olblReadPermission = new System.Windows.Forms.Label();
			this.m_otxtEditPermission = new System.Windows.Forms.Label();
			this.m_olblSetPermissionsFor = new System.Windows.Forms.Label();
			//
			// m_oHelpProvider
			// 
			this.m_oHelpProvider = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// m_ocmdOK
			//
			this.m_ocmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_ocmdOK.Location = new System.Drawing.Point(144, 240);
			this.m_ocmdOK.Name = "m_ocmdOK";
			this.m_ocmdOK.TabIndex = 0;
			this.m_ocmdOK.Text = "OK";
			this.m_ocmdOK.Size = new System.Drawing.Size(72, 23);
			this.m_ocmdOK.Click +=new System.EventHandler(m_ocmdOK_Click);
			// 
			// m_ocmdCANCEL
			// 
			this.m_ocmdCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_ocmdCANCEL.Location = new System.Drawing.Point(224, 240);
			this.m_ocmdCANCEL.Name = "m_ocmdCANCEL";
			this.m_ocmdCANCEL.TabIndex = 1;
			this.m_ocmdCANCEL.Text = "Cancel";
			this.m_ocmdCANCEL.Size = new System.Drawing.Size(72, 23);
			this.m_ocmdCANCEL.Click +=new System.EventHandler(m_ocmdCANCEL_Click);
			// 
			// m_ocmdHelp
			// 
			this.m_ocmdHelp.Location = new System.Drawing.Point(304, 240);
			this.m_ocmdHelp.Name = "m_ocmdHelp";
			this.m_ocmdHelp.TabIndex = 2;
			this.m_ocmdHelp.Text = "Help";
			this.m_ocmdHelp.Size = new System.Drawing.Size(72, 23);
			this.m_ocmdHelp.Click +=new System.EventHandler(m_ocmdHelp_Click);
			// 
			// m_oSetSecurity
			// 
			this.m_oSetSecurity.Location = new System.Drawing.Point(7, 24);
			this.m_oSetSecurity.Name = "m_oSetSecurity";
			this.m_oSetSecurity.Size = new System.Drawing.Size(368, 208);
			this.m_oSetSecurity.TabStop = false;
			this.m_oSetSecurity.TabIndex = 3;
			// 
			// m_olblReadPermission
			// 
			this.m_olblReadPermission.Location = new System.Drawing.Point(232, 8);
			this.m_olblReadPermission.Name = "m_olblReadPermission";
			this.m_olblReadPermission.TabIndex = 4;
			this.m_olblReadPermission.Text = "Read";
			this.m_olblReadPermission.Size = new System.Drawing.Size(48, 16);
			// 
			// m_otxtEditPermission
			// 
			this.m_otxtEditPermission.Location = new System.Drawing.Point(304, 8);
			this.m_otxtEditPermission.Name = "m_otxtEditPermission";
			this.m_otxtEditPermission.TabIndex = 5;
			this.m_otxtEditPermission.Text = "Edit";
			this.m_otxtEditPermission.Size = new System.Drawing.Size(48, 16);
			// 
			// m_olblSetPermissionsFor
			// 
			this.m_olblSetPermissionsFor.Location = new System.Drawing.Point(8, 8);
			this.m_olblSetPermissionsFor.Name = "m_olblSetPermissionsFor";
			this.m_olblSetPermissionsFor.TabIndex = 6;
			this.m_olblSetPermissionsFor.Text = "Set Permissions for :";
			this.m_olblSetPermissionsFor.Size = new System.Drawing.Size(112, 16);
			// 
			// CSetSecurityDialog
			// 
			this.AcceptButton = this.m_ocmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.m_ocmdCANCEL;
			this.ClientSize = new System.Drawing.Size(378, 271);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.m_olblSetPermissionsFor,
																		  this.m_otxtEditPermission,
																		  this.m_olblReadPermission,
																		  this.m_oSetSecurity,
																		  this.m_ocmdHelp,
																		  this.m_ocmdCANCEL,
																		  this.m_ocmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CSetSecurityDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Security";
			this.Load +=new System.EventHandler(CSetSecurityDialog_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// To setting the attributes for this dialog box for the display purpose.
		/// This routine must be called right after the constructor of this class.
		/// </summary>
		public bool SetAttributes(CTreeNode TreeNodeObject, System.Windows.Forms.TreeNode TreeViewNode, System.Collections.SortedList DialogAndPropertyMapping, System.Collections.SortedList MainDialogPRopertyAndControlMapping, string sDialogTitle)
		{
			//To populate the mapping between dialog's property name & Main dialog's Properties.
			m_oMainDialogPRopertyAndControlMapping = MainDialogPRopertyAndControlMapping;

			//To populate the mapping between dialog's name & property names.
			m_oDialogDisplayAndPropertyMapping = DialogAndPropertyMapping;

			//To populate the member object for the tree view node.
			m_oTreeViewNode = TreeViewNode;

			//To populate the member object for the tree node.
			m_oTreeNode = TreeNodeObject;

			m_oDialogTitle = sDialogTitle;
			return true;
		}

		//The Dialog box is shown in this routine. We can read and modify the controls
		//added by using the properties of this class.
		private void CSetSecurityDialog_Load(object sender, System.EventArgs e)
		{
			int i;
			int iStartX = 8;
			int iStartY = 18;
			int iDialogHeight = 0;
			//The height of the group box containing the controls for simulating properties
			int iSecurityGroupBoxHeight = 0;
			//To store the names of the control
			ArrayList oPropertyName;

			ArrayList oPropertyValue;
			//To store the property values
			string[] osVal;
			//To know whether the control is enabled or not.
			bool bEnabled = false;
			//Required internally in the functions
			string sPropName = "";
			//Required internally in the functions
			string sDisplayName = "";
			int ii;
			Label oLabel;
			ComboBox oComboBoxForRead;
			ComboBox oComboBoxForEdit;

			try
			{
				//Initializing to the Init mode.
				m_bInitMode = true;

				//Suspending the Layout while initializing the controls.
				this.SuspendLayout();

				//Getting all required member objects
				oPropertyName = m_oTreeNode.GetPropertyNames();	
				oPropertyValue = m_oTreeNode.m_oDefaultNode.m_oSecuritySetting;
				iDialogHeight = this.Height;
				iSecurityGroupBoxHeight = m_oSetSecurity.Height;

				//Loop that adds the controls for each properties.
				for(i = 0; i < m_oTreeNode.m_iNoOfProperties; i++)
				{
					sPropName = "";
					sDisplayName = "";
					// Each non-empty setting is a comma-separated pair, edit level first and read
					// level second; for example "5,3" means edit 5 and read 3, and it puts 3 in
					// the read combo and 5 in the edit combo.
					osVal = m_oTreeNode.m_oDefaultNode.m_oSecuritySetting[i].ToString().Split(',');
					//We should not display any control if the attribute contains empty string.
					if(m_oTreeNode.m_oDefaultNode.m_oSecuritySetting[i].ToString() != "")
					{
						//Create a label, a read combobox and an edit combobox
						oLabel = new Label();
						oComboBoxForRead = new ComboBox();
						oComboBoxForRead.DropDownStyle = ComboBoxStyle.DropDownList;
						oComboBoxForEdit = new ComboBox();
						oComboBoxForEdit.DropDownStyle = ComboBoxStyle.DropDownList;
						// The edit combo is disabled only for properties mapped to a main-dialog
						// control whose name starts with m_otxtr, m_ocmbr or m_ochkr. In that case
						// bEnabled is true, so only the read level can be changed.
						if(m_oMainDialogPRopertyAndControlMapping.Contains(oPropertyName[i].ToString()))
						{
							sPropName = m_oMainDialogPRopertyAndControlMapping[oPropertyName[i].ToString()].ToString();
							//Set whether the Edit control should be disabled for the text box.
							if((sPropName.StartsWith("m_otxtr"))||(sPropName.StartsWith("m_ocmbr"))||(sPropName.StartsWith("m_ochkr")))
							{
								bEnabled = true;
							}
							else
							{
								bEnabled = false;
							}
						}
						else
						{
							bEnabled = false;
						}
						if(m_oDialogDisplayAndPropertyMapping.ContainsKey(oPropertyName[i].ToString()))
						{
							sDisplayName = m_oDialogDisplayAndPropertyMapping[oPropertyName[i].ToString()].ToString();
						}
						else
						{
							sDisplayName = oPropertyName[i].ToString();
						}

						//To add for the Security Group box
						this.m_oSetSecurity.Controls.Add(oLabel);
						// Control names follow the pattern property_index_READ or
						// property_index_EDIT. The OK handler and both combo handlers split on '_'
						// and expect the property name at position 0, so a property name that
						// contains '_' would break that lookup.
						oLabel.Name = oPropertyName[i] + "_" + i.ToString();
						oLabel.Size = new System.Drawing.Size(200,16);
						oLabel.Location = new System.Drawing.Point(iStartX,iStartY);
						oLabel.Text = sDisplayName;
						m_oControls.Add(oLabel.Name,oLabel);
						
						//To add for the Security Group box
						this.m_oSetSecurity.Controls.Add(oComboBoxForRead);
						oComboBoxForRead.Name = oPropertyName[i] + "_" + i.ToString() + "_READ";
						oComboBoxForRead.Size = new System.Drawing.Size(56,21);
						oComboBoxForRead.Location = new System.Drawing.Point(230,iStartY);
						m_oControls.Add(oComboBoxForRead.Name, oComboBoxForRead);
						oComboBoxForRead.SelectedIndexChanged +=new System.EventHandler(ReadSecurityComboBox_SelectedIndexChanged);

						
						//To add for the Security Group box
						this.m_oSetSecurity.Controls.Add(oComboBoxForEdit);
						oComboBoxForEdit.Name = oPropertyName[i] + "_" + i.ToString() + "_EDIT";
						oComboBoxForEdit.Size = new System.Drawing.Size(56,21);
						oComboBoxForEdit.Location = new System.Drawing.Point(296,iStartY);
						m_oControls.Add(oComboBoxForEdit.Name, oComboBoxForEdit);
						oComboBoxForEdit.SelectedIndexChanged +=new System.EventHandler(EditSecurityComboBox_SelectedIndexChanged);

						// Each row moves the next one down by the combo height plus 10 pixels. The
						// group box keeps an extra 10 pixels below the last row.
						iStartY = iStartY + oComboBoxForEdit.Height + 10;
						iSecurityGroupBoxHeight = iStartY + 10;

						// Both combos list the levels 1 to 15 as strings. A stored value outside
						// that range, or one that is not a plain number, will match no item and
						// leave the combo with no selection.
						for(ii = 1; ii <= 15; ii++)
						{
							oComboBoxForRead.Items.Add(ii.ToString());
							oComboBoxForEdit.Items.Add(ii.ToString());
						}

						oComboBoxForRead.SelectedItem = osVal[1];
						oComboBoxForEdit.SelectedItem = osVal[0];

						if(bEnabled)
						{
							oComboBoxForEdit.Enabled = false;
						}

					}
				}

				//Required variables.
				int iSpaceDifference = 0;
				// This records the buttons' distance from the bottom of the form before resizing,
				// so they stay at the same offset from the new bottom edge.
				int iButtonLocation = (this.Size.Height - m_ocmdOK.Location.Y);

				//Get the difference for height for all controls(Buttons, Group Box and form)
				iSpaceDifference = this.Size.Height;
				// This is the form height that the group box does not use. It is added back after
				// the box is resized to its rows, so the form grows or shrinks by the same amount
				// as the box.
				iSpaceDifference = iSpaceDifference - m_oSetSecurity.Size.Height;

				//Set the height of the small group box.
				this.m_oSetSecurity.Size = new System.Drawing.Size(this.m_oSetSecurity.Width, iSecurityGroupBoxHeight);

				//Set the total height to fit all the controls inside.
				iDialogHeight = iSecurityGroupBoxHeight + iSpaceDifference;

				//Set the height of the Dialog.
				this.Size = new System.Drawing.Size(this.Width, iDialogHeight);

				//Shift all the Buttons.
				this.m_ocmdOK.Location = new System.Drawing.Point(this.m_ocmdOK.Location.X, (iDialogHeight - iButtonLocation));
				this.m_ocmdCANCEL.Location = new System.Drawing.Point(this.m_ocmdCANCEL.Location.X, (iDialogHeight - iButtonLocation));
				this.m_ocmdHelp.Location = new System.Drawing.Point(this.m_ocmdHelp.Location.X,(iDialogHeight - iButtonLocation));

				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

				this.Text	=	m_oDialogTitle;
				this.CenterToParent();

				//To show the help window of the help file is not empty.
				if((m_oEnv.m_sFileName != "") && (m_sHelpKeyWord != ""))
				{
					((HelpProvider)m_oHelpProvider).HelpNamespace = m_oEnv.m_sFileName;
					((HelpProvider)m_oHelpProvider).SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
					((HelpProvider)m_oHelpProvider).SetHelpKeyword(this, m_sHelpKeyWord);
				}

				//Otherwise required to reflect to the changes.
				this.ResumeLayout(false);
				this.Refresh();

				//Changing the mode to the user mode
				m_bInitMode = false;
			}
			catch(System.Exception)
			{
				// Any failure while building the rows shows a critical error and closes the dialog
				// through Cancel, so a half-built dialog is never left open.
				CConfigurationException oConfigExpn = new CConfigurationException(CErrorInfo.ERROR_TYPE_CRITICAL, 
					10248,
					"CSetSecurityDialog::CSetSecurityDialog_Load()",
					m_oEnv);
				oConfigExpn.ShowExceptionDialog();
				this.m_ocmdCANCEL_Click(null, null);
			}
		}

		//This is what happens when we click on the OK button of the dialog box.
		private void m_ocmdOK_Click(object sender, System.EventArgs e)
		{
			int i;
			string sPropertyName = null;
			string sPropertyValue = null;
			string[] osName = null;
			SortedList oSortedList1 = new SortedList();
			SortedList oSortedList2 = new SortedList();
			System.Collections.ArrayList oPropertyValue = m_oTreeNode.m_oDefaultNode.m_oSecuritySetting;
			System.Collections.ArrayList oPropertyName = m_oTreeNode.GetPropertyNames();
			ComboBox oComboBox = null;
			int iPosition = 0;

			//No properties means will not store any values.
			try
			{
				// The keys are split on '_' so that the read and edit values are collected
				// separately, each keyed by property name. The label keys have fewer than three
				// parts and are not used here.
				for(i = 0; i < m_oControls.Count; i++)
				{
					osName = m_oControls.GetKey(i).ToString().Split('_');
					if(osName.Length >= 3)
					{
						if(osName[2] == "READ")
						{
							oComboBox = (ComboBox)m_oControls.GetByIndex(i);
							oSortedList1.Add(osName[0], oComboBox.SelectedItem.ToString());
						}
						if(osName[2] == "EDIT")
						{
							oComboBox = (ComboBox)m_oControls.GetByIndex(i);
							oSortedList2.Add(osName[0], oComboBox.SelectedItem.ToString());
						}
					}
				}
				for(i = 0; i < oSortedList1.Count; i++)
				{
					sPropertyName = oSortedList1.GetKey(i).ToString();
					// This writes the setting back in the same edit,read order that the load step
					// parsed. For example, read 3 and edit 5 give "5,3". The value is stored at
					// the property's position in the name list.
					sPropertyValue = oSortedList2[sPropertyName].ToString() + "," + oSortedList1[sPropertyName].ToString();
					iPosition = oPropertyName.IndexOf(sPropertyName);
					oPropertyValue[iPosition] = sPropertyValue;
				}
				this.Close();
			}
			catch(System.Exception)
			{
				CConfigurationException oConfigExpn = new CConfigurationException(CErrorInfo.ERROR_TYPE_CRITICAL, 
					10248,
					"CSetSecurityDialog::CSetSecurityDialog_Load()",
					m_oEnv);
				oConfigExpn.ShowExceptionDialog();
				this.m_ocmdCANCEL_Click(null, null);
			}
		}

		//This is what happens when we click on the Cancel button of the dialog box.
		private void m_ocmdCANCEL_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ReadSecurityComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iReadSelection;
			int iEditSelection;
			string[] ostrName;
			string sEditControl;
			string sReadControl;
			ComboBox oComboBox;
			ComboBox oComboBox1;
			try
			{
				// While the rows are being built, setting SelectedItem raises this event before
				// the pairs are complete, so the check is skipped during init.
				if(m_bInitMode)
				{
					return;
				}
				oComboBox = (ComboBox)sender;
				sReadControl = oComboBox.Name;
				ostrName = sReadControl.Split('_');
				sEditControl = ostrName[0] + "_" + ostrName[1] + "_" + "EDIT";
				oComboBox1 = (ComboBox)m_oControls[sEditControl];
				iReadSelection = CBasicHelperClass.ConvertToInt(oComboBox.SelectedItem.ToString());
				iEditSelection = CBasicHelperClass.ConvertToInt(oComboBox1.SelectedItem.ToString());
				// Edit must never be lower than read, so raising read also raises edit to match.
				// m_bDoNotExecuteEvent stops the edit handler from treating that change as user
				// input and showing its warning.
				if(iEditSelection < iReadSelection)
				{
					iEditSelection = iReadSelection;
					m_bDoNotExecuteEvent = true;
					// A disabled edit combo is left unchanged, so for those properties read can
					// end up above edit.
					if(oComboBox1.Enabled)
					{
						oComboBox1.SelectedItem = iEditSelection.ToString();
					}
					m_bDoNotExecuteEvent = false;
				}
			}
			catch(System.Exception)
			{
				CConfigurationException oConfigExpn = new CConfigurationException(CErrorInfo.ERROR_TYPE_CRITICAL, 
					10248,
					"CSetSecurityDialog::CSetSecurityDialog_Load()",
					m_oEnv);
				oConfigExpn.ShowExceptionDialog();
				this.m_ocmdCANCEL_Click(null, null);
			}
		}


		private void EditSecurityComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int iReadSelection;
			int iEditSelection;
			string[] ostrName;
			string sEditControl;
			string sReadControl;
			ComboBox oComboBox;
			ComboBox oComboBox1;
			CMessageBox oMessage;
			try
			{
				if(m_bInitMode)
				{
					return;
				}
				if(m_bDoNotExecuteEvent)
				{
					return;
				}
				oComboBox1 = (ComboBox)sender;
				sEditControl = oComboBox1.Name;
				ostrName = sEditControl.Split('_');
				sReadControl = ostrName[0] + "_" + ostrName[1] + "_" + "READ";
				oComboBox = (ComboBox)m_oControls[sReadControl];
				iReadSelection = CBasicHelperClass.ConvertToInt(oComboBox.SelectedItem.ToString());
				iEditSelection = CBasicHelperClass.ConvertToInt(oComboBox1.SelectedItem.ToString());
				// If the user picks an edit level below read, a warning is shown and edit snaps
				// back up to the read level. The flag stops this handler from running again for
				// its own change.
				if(iEditSelection < iReadSelection)
				{
					oMessage = new CMessageBox(m_oEnv, 1, CMessageBoxIconToUse.MB_ICONEXCLAMATION);
					oMessage.ShowMessage(10232);
					iEditSelection = iReadSelection;
					m_bDoNotExecuteEvent = true;
					oComboBox1.SelectedItem = iEditSelection.ToString();
					m_bDoNotExecuteEvent = false;
				}
			}
			catch(System.Exception)
			{
				CConfigurationException oConfigExpn = new CConfigurationException(CErrorInfo.ERROR_TYPE_CRITICAL, 
					10248,
					"CSetSecurityDialog::CSetSecurityDialog_Load()",
					m_oEnv);
				oConfigExpn.ShowExceptionDialog();
				this.m_ocmdCANCEL_Click(null, null);
			}
		}


		//This is what happens when we click on the Help button of the dialog box.
		private void m_ocmdHelp_Click(object sender, System.EventArgs e)
		{
			if((m_oEnv.m_sFileName != "") && (m_sHelpKeyWord != ""))
			{
				//To open the help file for the keyword for this dialog.
				System.Windows.Forms.Help.ShowHelp(this, m_oEnv.m_sFileName, System.Windows.Forms.HelpNavigator.KeywordIndex, m_sHelpKeyWord);
			}
		}

		#endregion
	}
}
