using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;
	


namespace BRATEZA.PanelConfig.Common 
{
	/// <summary>
	/// CNodeDialog - This should be the base class for all clases which represent
	/// a dialog on the panel tree
	/// </summary>
	public class CNodeDialog : System.Windows.Forms.Form	{
		// Node Specefic
		protected CTreeNode m_oTreeNode;
		protected TreeNode m_oTreeViewNode;

		// General Objects
		protected CEnvironmentClass m_oEnv;
		
		// Mapping
		protected SortedList m_oLabelAndPropertyNameMapping;	
		protected SortedList m_oControlPropertyMapping;
		protected SortedList m_oControlList;
		protected SortedList m_oButtonList;
		protected SortedList m_oGroupBoxes;
		
		// Dialog related
		protected DialogResult m_oDialogResult;
		protected bool m_bDoNotCloseFormOnOK;
		protected bool m_bUseHelp;
		protected string m_sHelpKey;
		protected SortedList m_oDialogDependencies;
		protected SortedList m_oDialogBindings;
		
		// General Classes
		private CBasicHelperClass m_oHelperClass;
		private CEnumsTranslater m_oEnumTranslator;
		protected CGUIManager m_oGUIManager;
		protected CDisplayMessages m_oDisplayMessages;
		protected  bool m_bUseDiaplayNameAsDialogCaption;

		private System.Windows.Forms.Timer m_oTimer;


		/// <summary>
		/// Always save this propery on OK, when set in tag for any control
		/// </summary>
		protected string AlwaysSaveThisProperty { get { return "AlwaysSaveThisProperty"; } }

		#region Properties
		/// <summary>
		/// GUIManager Instance
		/// </summary>
		public CGUIManager GUIManager 
		{
			get 
			{
				if (m_oGUIManager == null)
				{
					m_oGUIManager = (CGUIManager)m_oEnv.GetObject(CEnvironmentClassKeys.GUIManagerKey);
				}
				return m_oGUIManager;
			}
		}


		/// <summary>
		/// Dependency Manager Instance
		/// </summary>
		public CDependencyManager DependencyManager 
		{
			get 
			{
				return this.GUIManager.DependencyManager;
			}
		}


		/// <summary>
		/// Display Messages
		/// </summary>
		public CDisplayMessages DisplayMessages
		{
			get 
			{
				if (m_oDisplayMessages == null)
				{
					m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				return m_oDisplayMessages;
			}
		}

		/// <summary>
		/// Should this class use display name as it's title
		/// </summary>
		public bool UseDiaplayNameAsDialogCaption { get { return m_bUseDiaplayNameAsDialogCaption ; } set {  m_bUseDiaplayNameAsDialogCaption = value ; } }
		#endregion




		#region Constructors
		public CNodeDialog(CEnvironmentClass Env) 
		{
			//
			// Required for Windows Form Designer support
			//
			m_bMDIModeOfDialogCreation = false;

			InitializeComponent();
			
			//
			// Local variable initalizations
			//
			m_oGUIManager = null;
			m_bUseHelp = false;
			m_oControlList = null;
			m_oEnv = Env;
			m_oControlPropertyMapping = new SortedList();
			m_oButtonList = new SortedList();
			m_oGroupBoxes = new SortedList();
			m_oLabelAndPropertyNameMapping = new SortedList();
			m_bDoNotCloseFormOnOK = false;
			m_oDialogDependencies = new SortedList();
			m_oDialogBindings = new SortedList();
			m_oDisplayMessages = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject) ;

			//
			// Create Helper Class
			//
			m_oHelperClass = new CBasicHelperClass();
			m_oEnumTranslator = new CEnumsTranslater(m_oEnv);

			//
			// if file name is null make it ""
			//
			if (m_oEnv.m_sFileName == null)
				m_oEnv.m_sFileName = "";

			//
			// Store some constants
			//
			m_oEnumlist = (CEnumList) m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			// These fields are static, so each new dialog overwrites them for every open dialog.
			// The check box code reads them.
			CheckBoxYesDisplayValue = m_oEnumlist.GetDisplayValue("ST_YES");
			CheckBoxNoDisplayValue = m_oEnumlist.GetDisplayValue("ST_NO");
			m_bUseDiaplayNameAsDialogCaption = true;
			// A null help key makes FormDialog read the help index from the node.
			m_sHelpKey = null;
			
			// allow for help on dialog box with key presses.
			this.KeyPreview = true;
		}
		#endregion
		
		#region Private members
		private bool m_bMDIModeOfDialogCreation;
		private System.ComponentModel.Container components = null;
		private CEnumList m_oEnumlist;
		#endregion
		#region public Statics
		//Defines the constants to store
		public static string CheckBoxYesDisplayValue;
		public static string CheckBoxNoDisplayValue;
		public static string CheckBoxYesValue = "ST_YES";
		public static string CheckBoxNoValue = "ST_NO";
	
		#endregion public Statics

		#region Public members
		public bool MDIMode 
		{
			get 
			{
				return m_bMDIModeOfDialogCreation;				
			}
			set 
			{
				m_bMDIModeOfDialogCreation = value;
			}
		}
		#endregion public members
		#region Mothods
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// components holds the timer, so disposing it also disposes the timer.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region private methods

		#region generic components
		private void InitializeComponent()
		{
			//
			// m_oTimer
			//
			this.components = new System.ComponentModel.Container();
			this.m_oTimer = new System.Windows.Forms.Timer(this.components);
			this.m_oTimer.Enabled = true;
			this.m_oTimer.Interval = 1000;
			this.m_oTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(290, 271);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CNodeDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown);
			this.Load += new System.EventHandler(this.CNodeDialog_Load);

		}
		#endregion


		#endregion
		public bool HasOperaotorChangedNodeProperties()
		{
			return false;
		}
		#endregion

		#region protected members
		/// <summary>
		/// Check for read permission on a property
		/// </summary>
		/// <param name="PropertyName">Property Name for which permission has to be checked</param>
		/// <returns>True if has read permissions</returns>
		protected bool CheckForReadPermission(string PropertyName) 
		{
			// Check permission
			try 
			{

				// The security setting for a property is a comma-separated pair. The second field
				// is the level needed to read and the first the level needed to write. Access is
				// granted when that level is at or below the environment's level. For example,
				// "3,1" with level 2 allows reading but not writing.
				string[] sl = m_oTreeNode.m_oDefaultNode.m_oSecuritySetting[m_oTreeNode.GetPropertyPosition(PropertyName)].ToString().Split(',');
				int iSettingLevel = System.Int32.Parse(sl[1]);
				if (iSettingLevel <= m_oEnv.m_iSecurityLevel) 
				{
					return true;
				}
				else 
				{
					return false;
				}
			}
			catch (System.Exception) 
			{
				// Any failure here grants read access. Examples are no setting at the property's
				// position, a missing second field or a non-numeric level.
				return true;
			}
		}
		
		/// <summary>
		/// Check for write permission on a property
		/// </summary>
		/// <param name="PropertyName">Property Name for which permission has to be checked</param>
		/// <returns>True if has write permissions</returns>
		protected bool CheckForWritePermission(string PropertyName) 
		{
			// Check permission
			try 
			{
				string[] sl = m_oTreeNode.m_oDefaultNode.m_oSecuritySetting[m_oTreeNode.GetPropertyPosition(PropertyName)].ToString().Split(',');
				int iSettingLevel = System.Int32.Parse(sl[0]);
				if (iSettingLevel <= m_oEnv.m_iSecurityLevel) 
				{
					return true;
				}
				else 
				{
					return false;
				}
			}
			catch (System.Exception) 
			{
				// Any failure here denies write access, so a property without a usable setting can
				// be seen but not edited.
				return false ;
			}
		}
		

		/// <summary>
		/// This function displays the dialog form as a modal dialog.
		/// </summary>
		/// <returns>The result of the dialog box</returns>
		public virtual System.Windows.Forms.DialogResult DisplayNodeDialog() 
		{
			// This returns the value set by the OK or Cancel handlers, not the result of
			// ShowDialog. If the form is closed any other way, it keeps its previous value, which
			// is DialogResult.None on first use.
			base.ShowDialog();
			return m_oDialogResult;
		}
		

		/// <summary>
		/// Check for the dialog bindings
		/// </summary>
		/// <param name="ControlName">Name of control</param>
		/// <param name="Control">Object</param>
		protected virtual void CheckForDialogBindings(string ControlName, object Control) 
		{
			// Variable section
			string sTemp, sValueToCompare;
			string [] str1, str2;
			string sKey;
			int iCount = 0;
			int iCounter = 0;
			ArrayList TempList;
			string sTempValue;
			ArrayList AreaToHide;
			string [] sTemp3;
			ArrayList Ta1;

			// Split the id name to retrive the property name
			str1 = ControlName.Split('_');

			// If the property is not found the ignore
			sTemp = m_oHelperClass.GetFormatValue(str1[2], m_oEnv, m_oTreeNode);
			// The third '_' field of the control name is the property token. Controls whose
			// property cannot be resolved, or that are neither readable nor writable, get no
			// binding.
			if (sTemp == General.PropertyNotFound)
			{
				return;
			}
			// If there is not read or write permission for the property then ignore
			if ((!this.CheckForReadPermission(sTemp)) && (!this.CheckForWritePermission(sTemp)))
			{
				return;
			}
			// Form the property name to search in the hashtable
			sKey = DefaultProperties.ppDialogBinding + "_" + DefaultProperties.AllowCharacters + "_" + str1[2];
			// Allowed-character rules apply only to plain text boxes. The rule value is a comma
			// list. NumeralsOnly adds "0" to "9" and AlphabetsOnly adds "A" to "Z" (codes 65 to
			// 90). Any other entry is resolved through GetFormatValue, after being upper-cased if
			// it starts with a quote. TestForGeneralKeyPress upper-cases each typed character
			// before the lookup, so lower-case letters pass too.
			if ((m_oDialogDependencies.Contains(sKey)) && (str1[1] == SplitControlNameFormats.TextBox))
			{
				TempList = new ArrayList();
				TempList.Clear();
				((TextBox)Control).KeyPress += new KeyPressEventHandler(TestForGeneralKeyPress);

				// Check for all allowed characters. Keep the list in the hashtable,
				// when the user press a valid key it is allowed to be typed.
				str2 = m_oDialogDependencies[sKey].ToString().Split(',');
				iCounter = 0;
				while (iCounter < str2.Length)
				{
					if (str2[iCounter].ToUpper() == DialogBindingValues.NumeralsOnly)
					{
						for (iCount = 0; iCount <= 9; iCount++)
						{
							TempList.Add(iCount.ToString());
						}
					}
					else if (str2[iCounter].ToUpper() == DialogBindingValues.AlphabetsOnly)
					{
						for (iCount = 65; iCount <= 90; iCount++)
						{
							TempList.Add(((char)iCount).ToString());
						}
					}
					else
					{
						sValueToCompare = str2[iCounter];
						if (sValueToCompare.StartsWith("\""))
						{
							sValueToCompare = sValueToCompare.ToUpper();
						}
						sTemp = m_oHelperClass.GetFormatValue(sValueToCompare, m_oEnv, m_oTreeNode);
						TempList.Add(sTemp);
					}
					iCounter++;
				}
				// m_oDialogBindings is keyed by control name and adding the same control twice
				// throws, so this method must run only once per control.
				m_oDialogBindings.Add(ControlName, TempList);
			}
			
			// Enable rules apply only to combo boxes and check boxes. The value is a ';' list of
			// "values/targets" entries, each side a ',' list, and an entry without '/' throws. For
			// example, "A,B/p1;C/p2,p3" is stored as [Enable, ["A,B", "p1"], ["C", "p2,p3"]]. The
			// handlers skip element 0.
			sKey = DefaultProperties.ppDialogBinding + "_" + DefaultProperties.Enable + "_" + str1[2];
			if (m_oDialogDependencies.Contains(sKey)) 
			{
				if ((str1[1] == SplitControlNameFormats.ComboBox) || (str1[1] == SplitControlNameFormats.CheckBox)) 
				{
					if(str1[1] == SplitControlNameFormats.ComboBox) 
					{
						((ComboBox)Control).SelectedIndexChanged += new EventHandler(this.ComboBoxSelectedIndexChanged);
					}

					if (str1[1] == SplitControlNameFormats.CheckBox) 
					{
						((CheckBox)Control).CheckedChanged += new EventHandler(this.CheckBoxCheckedChanged);
					}
					
					if(str1[1] == SplitControlNameFormats.TextBox) 
					{
						((TextBox)Control).TextChanged += new EventHandler(this.TextBoxTextChanged);
					}

					AreaToHide = new ArrayList();
					AreaToHide.Add(DefaultProperties.Enable);
					str2 = (m_oDialogDependencies[sKey].ToString()).Split(';');
					iCounter = 0;
					while (iCounter < str2.Length) 
					{
						Ta1 = new ArrayList();
						sTempValue = str2[iCounter];
						sTemp3 = sTempValue.Split('/');
						Ta1.Add(sTemp3[0]);
						Ta1.Add(sTemp3[1]);
						AreaToHide.Add(Ta1);
						iCounter++;
					}

					// Add it to the hash table
					m_oDialogBindings.Add(ControlName, AreaToHide);
					// Now update the dialog
					if (str1[1] == SplitControlNameFormats.ComboBox) 
					{
						// Running the handler once now makes the dependent controls match the
						// value just loaded, before the user changes anything.
						ComboBoxSelectedIndexChanged((ComboBox)Control, null);
					}
					if (str1[1] == SplitControlNameFormats.CheckBox) 
					{
						CheckBoxCheckedChanged((CheckBox)Control, null);
					}

				}
			}
		}
		
		
		private bool SecurityDialogRequired() 
		{
			// This is true when any security setting is non-blank after trimming. A null settings
			// list gives false.
			bool bValue = false;
			if (m_oTreeNode.m_oDefaultNode.m_oSecuritySetting != null) 
			{
				for (int i=0; i<m_oTreeNode.m_oDefaultNode.m_oSecuritySetting.Count; i++) 
				{
					if (m_oHelperClass.SafeTrim(m_oTreeNode.m_oDefaultNode.m_oSecuritySetting[i].ToString()) != "") 
					{
						bValue = true;
						break;
					}
				}
			}
			return bValue;
		}
		
		/// <summary>
		/// Called when the dialog is being displyed
		/// This function populates all data on the dialog with the correct data
		/// </summary>
		protected virtual void CNodeDialog_Load(object sender, System.EventArgs e) 
		{
			// Every exception below is swallowed. One bad control key or failed lookup stops the
			// remaining controls from being filled, and no message is shown.
			try 
			{
				// Variable Section
				int iCounter = 0;
				string sTemp, sTemp2, sTemp3;
				string [] str;
				CPropertyModifiers oProperty;
				
				// Clear lists
				m_oControlPropertyMapping.Clear();
				m_oLabelAndPropertyNameMapping.Clear();
				
				// Remove control box since it cannot be displays on MDI forms
				if(MDIMode == true) 
				{
					ControlBox = false;
				}
				else
				{
					ControlBox = true;
				}
				
				// Loop through all the controls to set its text and color
				for (iCounter=0; iCounter<m_oControlList.Count; iCounter++) 
				{
					// Check for special sorted list
					if ((m_oControlList.GetKey(iCounter).ToString() != ControlNameFormats.SortedListForTheCurrentForm) && (m_oControlList.GetKey(iCounter).ToString() != ControlNameFormats.SortedListForExclusionOfControls))
					{
						// Get objects
						Object oControl = m_oControlList.GetByIndex(iCounter);
						string oCtrlKey = m_oControlList.GetKey(iCounter).ToString();
					
						// The Object
						if (oCtrlKey.StartsWith(ControlNameFormats.Button) == true) 
						{
							// set the labels as read from the file
							sTemp = m_oHelperClass.GetFormatValue(((Button)oControl).Text, m_oEnv, null);
							// Check if it is from the rules file
							// If not found, then get it from the dialog itself
							if (sTemp != General.PropertyNotFound)
							{
								((Button)oControl).Text = sTemp;
							}
							else
							{
								sTemp = ((Button)oControl).Text;
							}
							
							// Check if the button is an OK button
							sTemp2 = m_oHelperClass.GetFormatValue("rr90004", m_oEnv, null);
							// A button's role is found by comparing its resolved caption with the
							// resolved text of a fixed resource key, so changing a caption changes
							// which handler the button gets. Each role can be registered once; a
							// second matching button makes m_oButtonList.Add throw.
							if (sTemp == sTemp2) 
							{
								m_oButtonList.Add(CNodeDialogButtonTags.TagForOKButton, (Button)oControl);
								((Button)oControl).Click += new EventHandler(this.cmdOK_Click);
								if(MDIMode == true) 
								{
									((Button)oControl).Visible = false;
									((Button)oControl).Enabled = false;
								}
								else
								{
									// Only outside MDI mode does OK become the accept button. In
									// MDI mode it stays hidden and disabled here.
									this.AcceptButton = (Button)oControl;
									((Button)oControl).Visible = true;
									if (m_oEnv.GetReadWritePermission((int)PanelConfigModelActions.EditDelete, false) == true) 
									{
										((Button)oControl).Enabled = true;
									}
									else 
									{
										((Button)oControl).Enabled = false;	
									}
								}
							}

							// Check if the button is a Cancel button
							sTemp2 = m_oHelperClass.GetFormatValue("rr90003", m_oEnv, null);
							if (sTemp == sTemp2) 
							{
								m_oButtonList.Add(CNodeDialogButtonTags.TagForCancelButton, (Button)oControl);
								((Button)oControl).Click += new EventHandler(this.cmdCANCEL_Click);
								this.CancelButton = (Button)oControl;
								if(MDIMode == true) 
								{
									((Button)oControl).Enabled = false;
									((Button)oControl).Visible = false;
								}
								else 
								{
									((Button)oControl).Enabled = true;
									((Button)oControl).Visible = true;
								}
							}

							// Check if the button is a Help button
							sTemp2 = m_oHelperClass.GetFormatValue("rr90005", m_oEnv, null);
							if (sTemp == sTemp2) 
							{
								m_oButtonList.Add(CNodeDialogButtonTags.TagForHelpButton, (Button)oControl);
								((Button)oControl).Click += new EventHandler(this.cmdHelp_Click);									
							}

							// Check if the button is a Set Security button
							sTemp2 = m_oHelperClass.GetFormatValue("rr90037", m_oEnv, null);
							if (sTemp == sTemp2) 
							{								
								// The security button is hidden outside security mode. It is shown
								// but disabled when the node has no non-blank security setting.
								if (m_oEnv.m_bSecurityMode) 
								{
									if (this.SecurityDialogRequired()) 
									{
										((Button)oControl).Visible = true;
										((Button)oControl).Enabled = true;
										m_oButtonList.Add(CNodeDialogButtonTags.TagForSetSecurityButton, (Button)oControl);
										((Button)oControl).Click += new EventHandler(this.cmdSetSecurity_Click);
										if(MDIMode == true) 
										{
											((Button)oControl).Enabled = false;
											((Button)oControl).Visible = false;
										}
										else 
										{
											((Button)oControl).Visible = true;
											if (m_oEnv.GetReadWritePermission((int)PanelConfigModelActions.EditDelete, false) == true) 
											{
												((Button)oControl).Enabled = true;
											}
											else 
											{
												((Button)oControl).Enabled = false;	
											}
										}
									}
									else 
									{
										((Button)oControl).Visible = true;
										((Button)oControl).Enabled = false;
									}
								}
								else 
								{
									((Button)oControl).Visible = false;
									((Button)oControl).Enabled = false;
								}
							}
						}
						else
						{
							// This check is not part of the else-if chain below. A check box key
							// therefore gives its caption to the label mapping, then falls through
							// to the final else and is also loaded as a data control.
							if (oCtrlKey.StartsWith(ControlNameFormats.CheckBox) == true) 
							{
								sTemp = m_oHelperClass.GetFormatValue(((CheckBox)oControl).Text, m_oEnv, null);
								if (sTemp != General.PropertyNotFound)
								{
									((CheckBox)oControl).Text = sTemp;
								}

								// Add the label and its corresponding property name to the sorted list
								// 1. Split the control name and get the property name
								str = oCtrlKey.Split('_');
								
								// 2. Get the property name from the control name
								sTemp = m_oHelperClass.GetFormatValue (str[2], m_oEnv, m_oTreeNode);

								// 3. Check for the presence of property name and avoid duplicates
								if ((sTemp != null) && (sTemp != General.PropertyNotFound) && (!m_oLabelAndPropertyNameMapping.Contains(sTemp)))
								{
									m_oLabelAndPropertyNameMapping.Add(sTemp, ((CheckBox)oControl).Text);
								}
							}

							if (oCtrlKey.StartsWith(ControlNameFormats.Label) == true) 
							{
								sTemp = m_oHelperClass.GetFormatValue(((Label)oControl).Text, m_oEnv, null);
								if (sTemp != General.PropertyNotFound)
								{
									((Label)oControl).Text = sTemp;
								}

								// Add the label and its corresponding property name to the sorted list
								// 1. Split the control name and get the property name
								str = oCtrlKey.Split('_');

								// 2. Get the property name from the control name
								sTemp = m_oHelperClass.GetFormatValue (str[2], m_oEnv, m_oTreeNode);

								// 3. Check for the presence of property name and avoid duplicates
								if ((sTemp != null) && (sTemp != General.PropertyNotFound) && (!m_oLabelAndPropertyNameMapping.Contains(sTemp)))
								{
									m_oLabelAndPropertyNameMapping.Add(sTemp, ((Label)oControl).Text);
								}
							}
							else if (oCtrlKey.StartsWith(ControlNameFormats.GroupBox) == true) 
							{
								sTemp = m_oHelperClass.GetFormatValue(((GroupBox)oControl).Text, m_oEnv, null);
								if (sTemp != General.PropertyNotFound)
								{
									((GroupBox)oControl).Text = sTemp;
								}

								// Add the label and its corresponding property name to the sorted list
								// 1. Split the control name and get the property name
								str = oCtrlKey.Split('_');

								// 2. Get the property name from the control name
								sTemp = m_oHelperClass.GetFormatValue(str[2], m_oEnv, m_oTreeNode);

								// 3. Check for the presence of property name and avoid duplicates
								if ((sTemp != null) && (sTemp != General.PropertyNotFound) && (!m_oLabelAndPropertyNameMapping.Contains(sTemp)))
								{
									m_oLabelAndPropertyNameMapping.Add(sTemp, ((GroupBox)oControl).Text);
								}
							}
							else if (oCtrlKey.StartsWith(ControlNameFormats.This) == true)
							{
								sTemp = m_oHelperClass.GetFormatValue(this.Text, m_oEnv, null);
								if (sTemp != General.PropertyNotFound)
								{
									this.Text = sTemp;
								}
							}
							else if (oCtrlKey.StartsWith(ControlNameFormats.ListBox) == true) 
							{
								//Do Nothing
							}
							else
							{
								// Now lets load the data corresponding to the dialog fields
								str = oCtrlKey.Split('_');
				
								// Data control keys have the form prefix_type_property. The second
								// '_' field selects the case below and the third is resolved to
								// the property name. A key with fewer than three fields throws and
								// ends the load.
								sTemp = m_oHelperClass.GetFormatValue(str[2], m_oEnv, m_oTreeNode);
								// The Object
								if (sTemp != General.DefaultPropertyNotFound) 
								{
									sTemp2 = "";
									Boolean bPropertyIsReadOnly = false;
									sTemp3 = null;
									// Names with the "sp" prefix are looked up among the special
									// properties without that prefix, so "spName" is looked up as
									// "Name", falling back to the ordinary property value. Such
									// properties get no read-only check and no save value.
									if(sTemp.StartsWith("sp")) 
									{
										if (m_oTreeNode.SearchForSpecialProperty(sTemp.Substring(2)) != -1) 
										{
											sTemp2 = m_oTreeNode.GetSpecialProperties()[sTemp.Substring(2)].ToString();
										}
										else 
										{
											sTemp2 = m_oTreeNode.GetPropertyValue(sTemp);
										}
										
										sTemp3 = null;
									}
									else
									{
										oProperty = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sTemp);
										sTemp3 = null;
										bPropertyIsReadOnly = m_oTreeNode.IsReadOnly(sTemp);
										sTemp2 = m_oTreeNode.GetPropertyValue(sTemp);
										// For enum properties the stored save value is also
										// fetched, so the check boxes below can compare it with
										// CheckBoxYesValue. If it cannot be fetched, sTemp3 stays
										// null and the display value is compared with
										// CheckBoxYesDisplayValue instead.
										if (oProperty != null && oProperty.EnumSpecified && (oProperty.IgnoreConversion == false))
										{
											try
											{
												sTemp3 = m_oHelperClass.GetSaveValue(sTemp, m_oTreeNode);
											}
											catch(System.Exception)
											{
												sTemp3 = null;
											}
										}
									}
									if (sTemp2 != General.DefaultPropertyNotFound)
									{
										//Statement
										switch (str[1]) 
										{	
											case SplitControlNameFormats.ReadOnlyTextBox:
												((TextBox)oControl).Text = "";
												((Control)oControl).TabStop = false;
												if(this.CheckForReadPermission(sTemp) == true) 
												{
													((TextBox)oControl).Text = sTemp2;
													((Control)oControl).Enabled = true;
													((TextBox)oControl).ReadOnly = true;
												}
												else 
												{
													((Control)oControl).Enabled = false;
												}
												break;
											
											case SplitControlNameFormats.TextBox:
											case SplitControlNameFormats.IntegerTextBox:
												((TextBox)oControl).Text = "";
												if(this.CheckForReadPermission(sTemp) == true) 
												{
													((Control)oControl).Enabled = true;
													((TextBox)oControl).Text = sTemp2;
													if (CheckForWritePermission(sTemp) == true) 
													{
														if (bPropertyIsReadOnly == false) 
														{
															((TextBox)oControl).ReadOnly = false;
															// Character restrictions are attached only to text
															// boxes the user can actually edit.
															this.CheckForDialogBindings (oCtrlKey, oControl);
														}
														else 
														{
															((TextBox)oControl).ReadOnly = true;
														}
													}
													else
													{
														((TextBox)oControl).ReadOnly = true;
													}
												}
												else 
												{
													((Control)oControl).Enabled = false;
												}
												break;

											// Read-only combo boxes stay disabled in every case.
											// They are filled only when the property is readable.
											case SplitControlNameFormats.ReadOnlyComboBox:
												((ComboBox)oControl).Items.Clear();
												((Control)oControl).Enabled = false;
												if (this.CheckForReadPermission(sTemp) == true) 
												{
													oProperty = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sTemp);
													if ((oProperty != null) && (oProperty.EnumSpecified) && (oProperty.Enum != General.DefaultPropertyNotFound))
													{
														m_oEnumTranslator.PopulateComboBox((ComboBox)oControl,oProperty.Enum);
														((ComboBox)oControl).SelectedItem = sTemp2;
													}
												}
												break;

											case SplitControlNameFormats.ComboBox :
												((ComboBox)oControl).Items.Clear();
												if(this.CheckForReadPermission(sTemp) == true) 
												{
													((Control)oControl).Enabled = true;
													oProperty = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sTemp);
													if ((oProperty != null) && (oProperty.EnumSpecified) && (oProperty.Enum != General.DefaultPropertyNotFound))
													{
														try 
														{
															// Editable combo boxes honour the property's
															// SortedComboBox flag. A failure while filling or
															// selecting leaves the box as it is.
															m_oEnumTranslator.PopulateComboBox((ComboBox)oControl, oProperty.Enum, oProperty.SortedComboBox);
															((ComboBox)oControl).SelectedItem = sTemp2;
														}
														catch (System.Exception) 
														{}
													}
													// This overwrites the state set above. The box ends
													// enabled only with write permission on a property
													// that is not read-only.
													if (CheckForWritePermission(sTemp) == true) 
													{
														if (bPropertyIsReadOnly == false) 
														{
															((Control)oControl).Enabled = true;
														}
														else 
														{
															((Control)oControl).Enabled = false;
														}
													}
													else 
													{
														((Control)oControl).Enabled = false;
													}
												}
												else 
												{
													((Control)oControl).Enabled = false;
												}
												break;
											
											case SplitControlNameFormats.ReadOnlyCheckBox:
												((Control)oControl).Enabled = false;
												((CheckBox)oControl).Checked = false;
												if(this.CheckForReadPermission(sTemp) == true) 
												{
													oProperty = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sTemp);
													if ((oProperty != null) && (oProperty.EnumSpecified) && (oProperty.Enum != General.DefaultPropertyNotFound))
													{
														if (sTemp3 != null) 
														{
															if (sTemp3 == CheckBoxYesValue) 
															{
																((CheckBox)oControl).Checked = true;
															}
															else 
															{
																((CheckBox)oControl).Checked = false;
															}
														}
														else
														{
															if (sTemp2 == CheckBoxYesDisplayValue ) 
															{
																((CheckBox)oControl).Checked = true;
															}
															else 
															{
																((CheckBox)oControl).Checked = false;
															}
														}
													}
												}
												break;

											case SplitControlNameFormats.CheckBox:
												if(this.CheckForReadPermission(sTemp) == true) 
												{
													((Control)oControl).Enabled = true;
													oProperty = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(sTemp);
													if ((oProperty != null) && (oProperty.EnumSpecified) && (oProperty.Enum != General.DefaultPropertyNotFound))
													{
														if (sTemp3 != null)
														{
															if (sTemp3 == CheckBoxYesValue) 
															{
																((CheckBox)oControl).Checked = true;
															}
															else 
															{
																((CheckBox)oControl).Checked = false;
															}
														}
														else
														{
															if (sTemp2 == CheckBoxYesDisplayValue ) 
															{
																((CheckBox)oControl).Checked = true;
															}
															else 
															{
																((CheckBox)oControl).Checked = false;
															}
														}
													}
													if (CheckForWritePermission(sTemp)) 
													{
														if (bPropertyIsReadOnly == false) 
														{
															((Control)oControl).Enabled = true;
														}
														else 
														{
															((Control)oControl).Enabled = false;
														}
													}
													else 
													{
														((Control)oControl).Enabled = false;
													}
												}
												else 
												{
													((Control)oControl).Enabled = false;
												}
												break;
											
											default:
												break;
										}
										// SortedList.Add throws on a duplicate key, so each
										// property may be bound to only one data control. A second
										// one ends the load through the outer catch and leaves the
										// later controls unfilled.
										m_oControlPropertyMapping.Add(sTemp, oCtrlKey);
									}	
								}
							}
						}
					} // End if
				}
			
				// Loop through all the controls to set its dependencies
				for (iCounter = 0; iCounter<m_oControlList.Count; iCounter++) 
				{
					// This pass must follow the loading loop above. The initial enable update run
					// by CheckForDialogBindings finds its target controls through
					// m_oControlPropertyMapping, which is complete only after every control has
					// been loaded.
					if ((m_oControlList.GetKey(iCounter).ToString().StartsWith(ControlNameFormats.ComboBox) == true) && (m_oControlList.GetKey(iCounter).ToString().StartsWith(ControlNameFormats.ReadOnlyComboBox) == false))
					{
						CheckForDialogBindings(m_oControlList.GetKey(iCounter).ToString(), (ComboBox)m_oControlList.GetByIndex(iCounter));
					}

					if ((m_oControlList.GetKey(iCounter).ToString().StartsWith(ControlNameFormats.CheckBox) == true) && (m_oControlList.GetKey(iCounter).ToString().StartsWith(ControlNameFormats.ReadOnlyCheckBox) == false))
					{
						CheckForDialogBindings(m_oControlList.GetKey(iCounter).ToString(), (CheckBox)m_oControlList.GetByIndex(iCounter));
					}
				}
				
				//Change the dialog name to the display name here
				if (this.Text == "")	//if text is blank
				{
					// The caption is set only when the form text is still empty after the form
					// settings and the "This" entry have been applied.
					if (m_bUseDiaplayNameAsDialogCaption == true)
					{
						Text = m_oTreeNode.m_sDisplayName;						
					}
					else
					{
						Text = m_oTreeNode.m_sDialogCaption;
					}
					Refresh();
				}
				
			} // End try
			catch (System.Exception) {}		// Ignore Errors.
		} // End of Function CNodeDialog_Load
		
		
		protected string GetTag(System.Windows.Forms.Control oObject)
		{
			if (oObject != null)
			{
				if (oObject.Tag != null)
				{
					return oObject.Tag.ToString();
				}
			}
			// A null control or a missing tag gives the not-found marker instead of a tag.
			return General.PropertyNotFound;
		}
		
		/// <summary>
		/// Called to save the dialog information and it's validation
		/// </summary>
		public virtual void SaveAndValidateAllProperties()
		{
			// This runs the full OK path. On success the form closes, unless MDI mode is on or
			// m_bDoNotCloseFormOnOK is set.
			cmdOK_Click(null, null);			
		}

		/// <summary>
		/// Save all the data and apply it to the node
		/// </summary>
		protected virtual void cmdOK_Click(object sender, System.EventArgs e) 
		{
			// Variable section
			System.Collections.ArrayList validationFailureArrayList;
			bool bDataShownIsValid = false;
			
			// Save the data from the dialog, including correponding validation
			// if not then get the information about the failure
			validationFailureArrayList = this.SaveDialogData();
			
			// Check if all the data from the dialog is correct, in comparision
			// with the corresponding rules specified in the panel rules
			m_oHelperClass.SafeTrim(m_oTreeNode.GetProperties());

			// The branch below treats a false result as success: the result becomes OK and the
			// form may close. A true result keeps the dialog open and reports the failures.
			bDataShownIsValid = DependencyManager.CheckForCorrectValues(m_oTreeNode, m_oTreeViewNode, validationFailureArrayList, m_oControlPropertyMapping, m_oControlList);
			
			
			// if the data is corrent then
			if  (bDataShownIsValid == false) 
			{
				m_oDialogResult = System.Windows.Forms.DialogResult.OK;

				// if the user asked for the dialog not to close
				if((m_bDoNotCloseFormOnOK == false) && (MDIMode == false))
					Close();
			}

			// Else the data is not correct, notify user and stay on the dialog
			else
			{
				//Verify the dialog boxes to see all the values are within range
				m_oEnv.AttachObject(CKeys.GeneratedErrorMessage, validationFailureArrayList);
				// The failures reach the message only through the environment object attached
				// above; this call is given none of them.
				m_oDisplayMessages.DisplayMessage(0, 0, 0, MessageType.Error, null);

			}
		} // End of Function cmdOK_Click
		
		
		/// <summary>
		/// Cancel the dialog
		/// </summary>
		protected virtual void cmdCANCEL_Click(object sender, System.EventArgs e) 
		{
			m_oDialogResult = DialogResult.Cancel;
			Close();
		} // End of Function cmdCANCEL_Click
		
		
		/// <summary>
		/// To be used
		/// </summary>
		protected virtual void cmdSetSecurity_Click(object sender, System.EventArgs e) 
		{
		} // End of cmdSetSecurity_Click
		
		
		/// <summary>
		/// If Help Key is specified then display the help
		/// also if it is specified that help should be displayed
		/// The dialog should display help
		/// </summary>
		protected virtual void cmdHelp_Click(object sender, System.EventArgs e) 
		{
			// These are the same conditions that set m_bUseHelp. The key is opened as a topic in
			// the help file.
			if((m_sHelpKey != General.DefaultPropertyNotFound) && (m_oEnv.m_sFileName != "")) 
			{
				Help.ShowHelp(this, m_oEnv.m_sFileName, HelpNavigator.Topic, m_sHelpKey);
			}
		} // End Of Function cmdHelp_Click
		
		
		/// <summary>
		/// Lay the form out for other uses.
		/// </summary>
		public virtual bool FormDialog(SortedList controlList) 
		{
			// variable section

			bool instanceVariableMode = false;
			SortedList m_oControlListExclude;
			PropertyInfo myProp = null;
			MethodInfo mySetMethod = null;
			ContextMenu PopUpMenu = new ContextMenu();

			// Set the control list
			m_oControlList = controlList;
			// The list must hold a SortedList under the key "Exclude", or ContainsKey below
			// throws. Excluded controls are not added to the form but still get the integer text
			// box and combo box setup.
			m_oControlListExclude = (SortedList)controlList["Exclude"];

			// temp arrays 
			string [] valueArray;
			string valueHigheststring, menuname, maxString;
			SuspendLayout();
			
			// Help provision
			if (m_sHelpKey == null) 
			{
				try 
				{
					m_sHelpKey = m_oTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.ppHelpIndex);
				}
				catch (System.Exception) 
				{
					m_sHelpKey = General.DefaultPropertyNotFound;
				}
			}
			// Help is used only when the node has a help index and a help file name is set. The
			// constructor turns a null file name into "", so this comparison holds.
			if (m_sHelpKey != General.DefaultPropertyNotFound) 
			{
				if (m_oEnv.m_sFileName != "") 
				{					
					m_bUseHelp = true;
				}
				else 
				{
					m_bUseHelp = false;
				}
			}
			else 
			{
				m_bUseHelp = false;
			}

			// iterative dummy variable	
			for (int iCount=0; iCount<controlList.Count; iCount++) 
			{
				// Special list present
				// This is used to add other windows based custom dialog 
				// controls
				if ((controlList.GetKey(iCount).ToString() != ControlNameFormats.SortedListForTheCurrentForm) && (controlList.GetKey(iCount).ToString() != ControlNameFormats.SortedListForExclusionOfControls))
				{
					if(!m_oControlListExclude.ContainsKey(controlList.GetKey(iCount)))
					{
						if (controlList.GetKey(iCount).ToString().StartsWith(ControlNameFormats.GroupBox)) 
						{
							((GroupBox)controlList.GetByIndex(iCount)).SuspendLayout();
							m_oGroupBoxes.Add(controlList.GetKey(iCount), controlList.GetByIndex(iCount));
						}

						Controls.Add((Control)controlList.GetByIndex(iCount));
					}
					
					// Integer text boxes accept only digits and backspace, and an empty context
					// menu replaces the default edit menu. They are kept in m_oButtonList so that
					// DisposeDialogEvents can detach the handler.
					if (controlList.GetKey(iCount).ToString().StartsWith(ControlNameFormats.IntegerTextBox))
					{
						// set key
						valueArray = controlList.GetKey(iCount).ToString().Split('_');
						valueHigheststring = DefaultProperties.ppVerify + "_" + valueArray[2];
						// Whenever an integer text box is present, this reads the node, so
						// SetAttributes must have been called before FormDialog.
						maxString = m_oTreeNode.m_oDefaultNode.GetProperty(valueHigheststring);
						if(maxString != General.DefaultPropertyNotFound)
						{
							maxString = m_oHelperClass.GetDefaultPropertyValue(maxString, "End", ',', '/');
						}
						
						((TextBox)controlList.GetByIndex(iCount)).KeyPress +=new KeyPressEventHandler(this.TestForKeyPress);
						((TextBox)controlList.GetByIndex(iCount)).ContextMenu = PopUpMenu;
						
						// Add it to this list so that you can specifically manage actions on 
						// this event
						m_oButtonList.Add(controlList.GetKey(iCount).ToString(), (TextBox)controlList.GetByIndex(iCount));
					}
					// DropDownList limits combo boxes to their listed items, so a saved value is
					// always a listed item or empty.
					if (controlList.GetKey(iCount).ToString().StartsWith(ControlNameFormats.ComboBox)) 
					{
						((ComboBox)controlList.GetByIndex(iCount)).DropDownStyle = ComboBoxStyle.DropDownList;
					}
				}
				else 
				{
					// Both special keys lead here, and the flag applies the form settings only
					// once. The form settings list must exist whenever this branch runs, or
					// m_oForm is null.
					if (instanceVariableMode == false) 
					{
						// set special form properties from the sorted list but only for the first
						// SortedListForTheCurrentForm encountered from m_oControlList
						SortedList m_oForm = (SortedList) controlList[ControlNameFormats.SortedListForTheCurrentForm];
						for (int i = 0; i < m_oForm.Count; i++)
						{
							myProp = null;
							mySetMethod = null;
							// Settings are applied by name through reflection to public settable
							// properties of the runtime type, and unknown names are skipped.
							// Values are passed unconverted, so a value of the wrong type makes
							// Invoke throw out of this method. A "Text" entry is translated first
							// and written back into the list.
							myProp = this.GetType().GetProperty(m_oForm.GetKey(i).ToString());

							// If the property is text then get it from the context
							if(m_oForm.GetKey(i).ToString() == "Text") 
							{
								menuname = m_oHelperClass.GetFormatValue(m_oForm.GetByIndex(i).ToString(),
									m_oEnv, null);
								if (menuname != null && menuname != General.PropertyNotFound)
								{
									m_oForm.SetByIndex(i, menuname);
								}
							}
							
							if (myProp != null)
							{
								mySetMethod = myProp.GetSetMethod(false);
							}
							if (mySetMethod != null)
							{
								object[] myParams = new object[1];
								myParams[0] = m_oForm.GetByIndex(i);
								mySetMethod.Invoke(this, myParams);
							}
						}				
						instanceVariableMode = true;
					}
				}
			}

			// Group boxes resume before the form does. ResumeLayout(false) does not force a layout
			// pass.
			for(int i = 0; i <m_oGroupBoxes.Count; i++)
			{
				((GroupBox)m_oGroupBoxes.GetByIndex(i)).ResumeLayout(false);
			}

			ResumeLayout(false);
			
			return true;
		}
		
		
		/// <summary>
		/// This must be called before FormDialog and before the dialog is shown. It sets the node
		/// used there and during loading, and it collects the node's dialog-binding properties.
		/// Entries whose key or value cannot be turned into text are skipped.
		/// </summary>
		public virtual bool SetAttributes(CTreeNode TreeNodeObject, TreeNode TreeViewNode) 
		{
			// Variable section
			string sKey;
			string sValue;

			// Set Coordinates
			m_oTreeViewNode = TreeViewNode;
			m_oTreeNode = TreeNodeObject;

			// Get the dialog dependencies
			m_oDialogDependencies.Clear();
			for (int iCounter=0; iCounter < m_oTreeNode.m_oDefaultNode.m_oDefaultProperties.Count; iCounter++) 
			{
				try 
				{
					sKey = m_oTreeNode.m_oDefaultNode.m_oDefaultProperties.GetKey(iCounter).ToString();
					sValue = m_oTreeNode.m_oDefaultNode.m_oDefaultProperties.GetByIndex(iCounter).ToString();
				}
				catch (System.Exception) 
				{
					continue;
				}
				if (sKey.StartsWith(DefaultProperties.ppDialogBinding)) 
				{
					m_oDialogDependencies.Add(sKey, sValue);
				}
			}
			return true;
		}
		
		
		public virtual void DisposeDialogEvents() 
		{
			// Loop Variables
			string sKey;
			Button cmdControl;
			
			// Some Variables
			int iCounter = 0;
			ArrayList TempList;

			// Fields are set to null as they are released, so this method can run only once.
			// Afterwards the dialog cannot be loaded or saved, and GUIManager and DisplayMessages
			// throw because the environment is gone.
			m_oDialogDependencies.Clear();
			m_oDialogDependencies = null;
			// This loop reads m_oControlList, so it must run before that list is released below.
			// Removing with a new delegate works because delegates compare equal by target and
			// method.
			for (iCounter=0; iCounter < m_oDialogBindings.Count; iCounter++) 
			{
				sKey = m_oDialogBindings.GetKey(iCounter).ToString();
				// Remove Text box event
				if (sKey.StartsWith(ControlNameFormats.TextBox)) 
				{
					((TextBox)m_oControlList[sKey]).KeyPress -= new KeyPressEventHandler(TestForGeneralKeyPress);
				}
				
				// Remove combo box event
				if (sKey.StartsWith(ControlNameFormats.ComboBox)) 
				{
					TempList = (ArrayList)m_oDialogBindings[sKey];

					if (TempList[0].ToString() == DefaultProperties.Enable) 
					{
						((ComboBox)m_oControlList[sKey]).SelectedIndexChanged -= new EventHandler(this.ComboBoxSelectedIndexChanged);
					}
				}

				// Check Box Removal
				if (sKey.StartsWith(ControlNameFormats.CheckBox)) 
				{
					TempList = (ArrayList)m_oDialogBindings[sKey];

					if (TempList[0].ToString() == DefaultProperties.Enable) 
					{
						((CheckBox)m_oControlList[sKey]).CheckedChanged -= new EventHandler(this.CheckBoxCheckedChanged);
					}
				}
			}
			m_oDialogBindings.Clear();
			m_oDialogBindings = null;

			// Remove events attached to the buttons (including the OK, Cancel and Help) of the dialog box to avoid memory leaks
			for (iCounter=0; iCounter < m_oButtonList.Count; iCounter++) 
			{
				sKey = m_oButtonList.GetKey(iCounter).ToString();
				if (sKey == CNodeDialogButtonTags.TagForSetSecurityButton) 	//sec set
				{
					cmdControl = (Button)m_oButtonList.GetByIndex(iCounter);
					cmdControl.Click -= new EventHandler(this.cmdSetSecurity_Click);
				}
				else if (sKey == CNodeDialogButtonTags.TagForOKButton) 	//ok
				{
					cmdControl = (Button)m_oButtonList.GetByIndex(iCounter);
					cmdControl.Click -= new EventHandler(this.cmdOK_Click);
				}
				else if (sKey == CNodeDialogButtonTags.TagForCancelButton) 	//cancel
				{
					cmdControl = (Button)m_oButtonList.GetByIndex(iCounter);
					cmdControl.Click -= new EventHandler(this.cmdCANCEL_Click);
				}
				else if (sKey == CNodeDialogButtonTags.TagForHelpButton) 	//help
				{
					cmdControl = (Button)m_oButtonList.GetByIndex(iCounter);
					cmdControl.Click -= new EventHandler(this.cmdHelp_Click);
				}
				if (sKey.StartsWith(ControlNameFormats.IntegerTextBox)) 
				{
					TextBox myTextBox = (TextBox)m_oButtonList.GetByIndex(iCounter);

					//Remove all the Event on Integer Textboxes
					myTextBox.KeyPress -= new KeyPressEventHandler(TestForKeyPress);
				}
			}

			// Remove references to the m_oButtonList, this list contains the buttons and the integer text boxes
			m_oButtonList.Clear();
			m_oButtonList = null;

			// Remove references to the group boxes
			m_oGroupBoxes.Clear();
			m_oGroupBoxes = null;

			// Remove references to the combo boxes, as these combo boxes holds references to the arraylist in the tag
			// which holds reference to rule structures whcih also holds references to the CTreeNode via the CTrree object which
			// holds a reference to the dialog via the variable m_poCurrentCategoryDialog
			for(iCounter = 0; iCounter < m_oControlList.Count; iCounter++) 
			{
				if (m_oControlList.GetKey(iCounter).ToString().StartsWith(ControlNameFormats.ComboBox)) 
				{
					((ComboBox)m_oControlList.GetByIndex(iCounter)).Items.Clear();
				}
			}

			// Remove references to the controls in the dialog box
			m_oControlList = null;

			// Remove all the references of the controls in the dialog box plus lables in the dialog box which have link to the properties
			if(m_oControlPropertyMapping != null)
				m_oControlPropertyMapping.Clear();
			m_oControlPropertyMapping = null;
			m_oLabelAndPropertyNameMapping.Clear();
			m_oLabelAndPropertyNameMapping = null;

			// Remove refernece to environment, and CTreeNode which has the reference to the current Dialog box.
			m_oEnv = null;

			// Remove reference to CTreeNode and TreeNode
			m_oTreeNode = null;		
			m_oTreeViewNode = null;
			m_oGUIManager = null;	//Prevent Out of Memory.
			m_oDisplayMessages = null;


			// Remove all the controls from the dialog box.
			try
			{
				Controls.Clear();
			}
			catch (System.Exception){}

			// Stop The timer
			m_oTimer.Enabled = false;
			m_oTimer.Stop();
			m_oTimer.Tick -= new System.EventHandler(this.m_oTimer_Tick);
				
		}
		
		/// <summary>
		/// Called when a key ius to be typed on the control
		/// </summary>
		protected virtual void TestForKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) 
		{
			// Code 8 is backspace. char.IsDigit accepts any Unicode decimal digit, not only 0 to
			// 9.
			if(char.IsDigit(e.KeyChar) || (e.KeyChar == 8)) 
			{
				e.Handled = false;
			}
			else 
			{
				e.Handled = true;
			}
		}
		
		
		/// <summary>
		/// Called before any key is to be typed on the control
		/// </summary>
		protected virtual void TestForGeneralKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) 
		{
			// Variables
			ArrayList Temp;
			string sTemp;

			// Get the control and get its name
			System.Windows.Forms.TextBox oTextBox = (TextBox)sender;
			// Bindings are keyed by control list key, so Name must match that key or Temp is null.
			sTemp = oTextBox.Name;
			
			// Get the list of Valid Values
			Temp = (ArrayList)m_oDialogBindings[sTemp];
			
			// Check if the valid values contains the string passed in
			if (Temp.Contains(e.KeyChar.ToString().ToUpper()))	// Check for displyer property
			{
				e.Handled = false;
			}
			else if (e.KeyChar == 8) 
			{
				e.Handled = false;
			}
			else 
			{
				e.Handled = true;
			}
		}

		
		protected virtual void ComboBoxSelectedIndexChanged(object sender, System.EventArgs e) 
		{
			// variable section
			int i, j;
			string[] sTemp1;
			string[] sTemp;
			ComboBox oBox;
			string ControlName;
			bool bTemp = false;
			ArrayList TempList, Ta;
			ArrayList IntegerEvents, CheckBoxEvents;
            IntegerEvents = new ArrayList();
			CheckBoxEvents = new ArrayList();
			IntegerEvents.Clear();
			CheckBoxEvents.Clear();

			// Get the control name
			oBox = (ComboBox)sender;
			// With nothing selected the rule is not applied, and the dependent controls keep their
			// state.
			if (oBox.SelectedItem == null) 
			{
				return;
			}
			ControlName = oBox.Name;
			// The control's Name must equal its key in the control list, because bindings are
			// stored under that key. Otherwise TempList is null and the loop throws.
			TempList = (ArrayList)m_oDialogBindings[ControlName];

			for (i=1; i<TempList.Count; i++) 
			{
				Ta = (ArrayList)TempList[i];
				sTemp = Ta[0].ToString().Split(',');
				for (j=0; j<sTemp.Length; j++) 
				{
					// Trigger values are resolved through GetFormatValue. Unresolved ones are
					// compared literally with the selected item's text.
					string value = m_oHelperClass.GetFormatValue(sTemp[j], m_oEnv, m_oTreeNode);
					if (value != General.PropertyNotFound) 
					{
						sTemp[j] = value;
					}
				}
				sTemp1 = Ta[1].ToString().Split(',');

				bTemp = false;
				for (j=0; j<sTemp.Length; j++) 
				{
					if (oBox.SelectedItem.ToString() == sTemp[j]) 
					{
						bTemp = true;
						break;
					}
				}
				// sTemp and sTemp1 are reused as scratch here. The trigger values in sTemp are no
				// longer needed once bTemp is set, and sTemp1[0] is read at j = 0 before it is
				// overwritten.
				for (j=0; j<sTemp1.Length; j++) 
				{
					sTemp[0] = m_oHelperClass.GetFormatValue(sTemp1[j], m_oEnv, m_oTreeNode);
					if (m_oControlPropertyMapping.Contains(sTemp[0]) && m_oControlPropertyMapping.Contains(sTemp[0]))
					{
						sTemp1[0] = m_oControlPropertyMapping[sTemp[0]].ToString();
						Object TempObj = (Object)m_oControlList[sTemp1[0]];
						// A target is switched only when the user may both read and write its
						// property, and read-only control types are never switched. When several
						// entries name the same target, the last one processed wins.
						if ((CheckForReadPermission(sTemp[0]) == true) && (CheckForWritePermission(sTemp[0])==true))
						{
							if ((sTemp1[0].StartsWith(ControlNameFormats.TextBox)) && (!sTemp1[0].StartsWith(ControlNameFormats.ReadOnlyTextBox)))
							{
								((TextBox)TempObj).Enabled = bTemp;
							}
							if ((sTemp1[0].StartsWith(ControlNameFormats.ComboBox)) && (!sTemp1[0].StartsWith(ControlNameFormats.ReadOnlyComboBox)))
							{
								((ComboBox)TempObj).Enabled = bTemp;
								if (m_oDialogBindings.Contains(sTemp1[0]))
								{
									if (bTemp) 
									{
										IntegerEvents.Add(TempObj);
									}
								}
							}
							if ((sTemp1[0].StartsWith(ControlNameFormats.CheckBox)) && (!sTemp1[0].StartsWith(ControlNameFormats.ReadOnlyCheckBox)))
							{
								((CheckBox)TempObj).Enabled = bTemp;
								if (m_oDialogBindings.Contains(sTemp1[0])) 
								{
									if (bTemp) 
									{
										CheckBoxEvents.Add(TempObj);
									}
								}
							}
						}
					}
				}
			}
			
			// Enabled targets that carry their own enable rule are re-evaluated, so rules cascade.
			// Disabled targets are not, and their own dependents keep their state. The rules must
			// not form a cycle, because each re-evaluation calls back into these handlers.
			for (i = 0; i<IntegerEvents.Count; i++) 
			{
				ComboBoxSelectedIndexChanged((ComboBox)IntegerEvents[i], null);
			}
			for (i = 0; i<CheckBoxEvents.Count; i++) 
			{
				CheckBoxCheckedChanged((CheckBox)CheckBoxEvents[i], null);
			}
			IntegerEvents.Clear();
			CheckBoxEvents.Clear();
		}
		
		
		protected virtual void CheckBoxCheckedChanged(object sender, System.EventArgs e) 
		{
			// variable section
			int i, j;
			string[] sTemp1;
			string[] sTemp;
			CheckBox oBox;
			string ControlName;
			bool bTemp = false;
			ArrayList TempList, Ta;
			ArrayList IntegerEvents, CheckBoxEvents;
            IntegerEvents = new ArrayList();
			CheckBoxEvents = new ArrayList();
			IntegerEvents.Clear();
			CheckBoxEvents.Clear();

			// Get the control name
			oBox = (CheckBox)sender;
			// As with combo boxes, the Name must equal the control list key under which the
			// binding was stored.
			ControlName = oBox.Name;
			TempList = (ArrayList)m_oDialogBindings[ControlName];
			
			for (i=1; i<TempList.Count; i++) 
			{
				Ta = (ArrayList)TempList[i];
				sTemp = Ta[0].ToString().Split(',');
				
				// Get the value of the property
				string value = m_oHelperClass.GetFormatValue(sTemp[0], m_oEnv, m_oTreeNode);
				if (value != General.PropertyNotFound) 
				{
					sTemp[0] = value;
				}
				
				bTemp = false;
				if ((sTemp[0] == CheckBoxYesDisplayValue) && (oBox.Checked == true))
				{
					bTemp = true;
				}
				else if ((sTemp[0] == CheckBoxNoDisplayValue) && (oBox.Checked == false))
				{
					bTemp = true;
				}

				sTemp1 = Ta[1].ToString().Split(',');
				for (j=0; j<sTemp1.Length; j++) 
				{
					sTemp[0] = m_oHelperClass.GetFormatValue(sTemp1[j], m_oEnv, m_oTreeNode);
					if (m_oControlPropertyMapping.Contains(sTemp[0]) && m_oControlPropertyMapping.Contains(sTemp[0]))
					{
						sTemp1[0] = m_oControlPropertyMapping[sTemp[0]].ToString();
						Object TempObj = (Object)m_oControlList[sTemp1[0]];
						if ((CheckForReadPermission(sTemp[0]) == true) && (CheckForWritePermission(sTemp[0]) == true))
						{
							if ((sTemp1[0].StartsWith(ControlNameFormats.TextBox)) && (!sTemp1[0].StartsWith(ControlNameFormats.ReadOnlyTextBox)))
							{
								((TextBox)TempObj).Enabled = bTemp;
							}
							if ((sTemp1[0].StartsWith(ControlNameFormats.ComboBox)) && (!sTemp1[0].StartsWith(ControlNameFormats.ReadOnlyComboBox)))
							{
								((ComboBox)TempObj).Enabled = bTemp;
								if (m_oDialogBindings.Contains(sTemp1[0]))
								{
									if (bTemp)
									{
										IntegerEvents.Add(TempObj);
									}
								}
							}
							if ((sTemp1[0].StartsWith(ControlNameFormats.CheckBox)) && (!sTemp1[0].StartsWith(ControlNameFormats.ReadOnlyCheckBox)))
							{
								((CheckBox)TempObj).Enabled = bTemp;
								if (m_oDialogBindings.Contains(sTemp1[0])) 
								{
									if (bTemp) 
									{
										CheckBoxEvents.Add(TempObj);
									}
								}
							}
						}
					}
				}
			}
			
			for (i = 0; i<IntegerEvents.Count; i++) 
			{
				ComboBoxSelectedIndexChanged((ComboBox)IntegerEvents[i], null);
			}
			for (i = 0; i<CheckBoxEvents.Count; i++) 
			{
				CheckBoxCheckedChanged((CheckBox)CheckBoxEvents[i], null);
			}
			IntegerEvents.Clear();
			CheckBoxEvents.Clear();
		}
		
		
		/// <summary>
		/// Disable the OK button if the user does not have permission
		/// </summary>
		private void m_oTimer_Tick(object sender, System.EventArgs e)
		{
			try 
			{
				// Every second (Interval 1000), the OK button follows the current edit permission.
				// Only Enabled changes, so in MDI mode the button stays hidden.
				if (m_oEnv.GetReadWritePermission((int)PanelConfigModelActions.EditDelete, false) == true) 
				{
					((Button)m_oButtonList[CNodeDialogButtonTags.TagForOKButton]).Enabled = true;
				}
				else 
				{
					((Button)m_oButtonList[CNodeDialogButtonTags.TagForOKButton]).Enabled = false;	
				}
			}
			catch (System.Exception) 
			{
				// Any failure stops the timer for good, for instance when no OK button has been
				// registered. Nothing restarts it.
				m_oTimer.Enabled = false;
				m_oTimer.Stop();
			}
		}
		

		/// <summary>
		/// The Text change has been made
		/// </summary>
		protected virtual void TextBoxTextChanged(object sender, System.EventArgs e) 
		{
		}
		

		/// <summary>
		/// Display the help when F1 is pressed.
		/// </summary>
		protected virtual void FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
		{
			// Help			
			if (e.KeyCode == Keys.F1) 
			{
				cmdHelp_Click(null, null);
			}
		}

		#region Data Saving on dialog
		protected ArrayList SaveDialogData()
		{
			int i;
			string sKey;
			string sValue;
			string[] sTemp;
			ArrayList ErrorList = new ArrayList();
			Object Temp;
			int iPosition;
			bool bAlwaysSave = false;
			
			// If not write permission then do not save
			if (m_oEnv.GetReadWritePermission((int)PanelConfigModelActions.EditDelete, false) == false) 
			{
				((Button)m_oButtonList[CNodeDialogButtonTags.TagForOKButton]).Enabled = false;	
				// Without edit permission nothing is written to the node and the OK button is
				// disabled. The empty list still goes on to validation.
				return ErrorList;
			}
			
			ErrorList.Clear();
			CDependencyManager oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			for (i=0; i<m_oControlPropertyMapping.Count; i++) 
			{
				// Default Values
				bAlwaysSave = false;

				sKey = m_oControlPropertyMapping.GetKey(i).ToString();
				sValue = m_oControlPropertyMapping[sKey].ToString();
				Temp = m_oControlList[sValue];

				// Get the position of the property; compare with the number of properties
				// in the node.
				if(m_oTreeNode.NodeText == null) 
				{
					// When the node has no NodeText, the property's position drives state toggling
					// and its AlwaysSave flag. Otherwise position -1 skips TogglePropertyState,
					// and the flag comes from NodeTextModifier.
					iPosition = m_oTreeNode.GetPropertyPosition(sKey);
					bAlwaysSave = m_oTreeNode.AlwaysSave(iPosition);
				}
				else	// For text property I dont know why it is different
				{
					iPosition = -1;
					bAlwaysSave = m_oTreeNode.NodeTextModifier.AlwaysSave;
				}

				// Text Box
				sTemp = sValue.ToString().Split('_');
				if ((sTemp[1] == SplitControlNameFormats.TextBox) || (sTemp[1] == SplitControlNameFormats.IntegerTextBox) || (sTemp[1] == SplitControlNameFormats.ReadOnlyTextBox))
				{
					// Text boxes, read-only ones included, are written whenever the property is
					// readable, with no write check. The property is marked disabled when its
					// control is disabled, for example by an enable rule.
					if (this.CheckForReadPermission(sKey) == true) 
					{
						m_oTreeNode.SetPropertyValue(sKey, ((TextBox)Temp).Text);
						// If the control asks for always saving this property then save it over here
						if (this.GetTag((TextBox)Temp) == AlwaysSaveThisProperty)
						{
							bAlwaysSave = true;
						}
						if (iPosition >= 0)
						{
							m_oTreeNode.TogglePropertyState(iPosition, ((Control)Temp).Enabled==false, bAlwaysSave);
						}
					}
				}
				
				// Combo Box
				else if ((sTemp[1] == SplitControlNameFormats.ComboBox) || (sTemp[1] == SplitControlNameFormats.ReadOnlyComboBox)) 
				{
					if (this.CheckForReadPermission(sKey) == true) 
					{
						// An empty selection is stored as an empty string.
						if (((ComboBox)Temp).SelectedItem != null)
						{
							m_oTreeNode.SetPropertyValue(sKey, ((ComboBox)Temp).SelectedItem.ToString());
						}
						else
						{
							m_oTreeNode.SetPropertyValue(sKey, "");
						}
						
						// If the control asks for always saving this property then save it over here
						if (this.GetTag((ComboBox)Temp) == AlwaysSaveThisProperty)
						{
							bAlwaysSave = true;
						}
						if (iPosition >= 0 && this.CheckForWritePermission(sKey) == true) 
						{
							bool bIsDisabled = false;
							// Read-only combo boxes are always disabled, so their Enabled flag is
							// ignored and they are never marked disabled.
							if (sTemp[1] != SplitControlNameFormats.ReadOnlyComboBox)
							{
								bIsDisabled = ((Control)Temp).Enabled==false;
							}
							m_oTreeNode.TogglePropertyState(iPosition, bIsDisabled, bAlwaysSave);
						}
					}
				}
				else if ((sTemp[1] == SplitControlNameFormats.CheckBox) || (sTemp[1] == SplitControlNameFormats.ReadOnlyCheckBox)) 
				{
					if (this.CheckForReadPermission(sKey) == true) 
					{
						if (((CheckBox)Temp).Checked == true) 
						{
							// The save values CheckBoxYesValue and CheckBoxNoValue are stored, not
							// the display texts.
							m_oTreeNode.SetPropertyValue(sKey, CheckBoxYesValue);
						}
						else
						{
							m_oTreeNode.SetPropertyValue(sKey, CheckBoxNoValue);
						}

						// If the control asks for always saving this property then save it over here
						if (this.GetTag((CheckBox)Temp) == AlwaysSaveThisProperty)
						{
							bAlwaysSave = true;
						}
						if (iPosition >= 0 && this.CheckForWritePermission(sKey) == true) 
						{
							bool bIsDisabled = false;
							if (sTemp[1] != SplitControlNameFormats.ReadOnlyCheckBox)
							{
								bIsDisabled = ((Control)Temp).Enabled==false;
							}
							m_oTreeNode.TogglePropertyState(iPosition, bIsDisabled, bAlwaysSave);
						}
					}
				}
			}
			
			return ErrorList;
		} // End of SaveDialogData
		#endregion

		#region Data initialization on the Dialog
		/// <summary>
		/// Get all the attributes and fill in the dialog data
		/// </summary>
		protected void RefreshDialogData() 
		{
			// Variable section
			int iCount;
			string sTemp;
			string[] sTemp1;
			string ID = "";
			string sValueToDisplay = "";
			
			// iterative dummy variable
			for (iCount=0; iCount<this.m_oControlList.Count; iCount++) 
			{
				// This pass only reloads values and leaves enabled states, read-only flags and
				// bindings untouched. Every key other than the two special lists must have at
				// least three '_' fields, and nothing here catches a failure. Combo boxes are
				// refilled without the SortedComboBox flag, and check boxes compare only the
				// display value.
				if ((m_oControlList.GetKey(iCount).ToString() != ControlNameFormats.SortedListForTheCurrentForm) && (m_oControlList.GetKey(iCount).ToString() != ControlNameFormats.SortedListForExclusionOfControls))
				{
					object TempObj = m_oControlList.GetByIndex(iCount);

					// split the ids
					sTemp = m_oControlList.GetKey(iCount).ToString();
					sTemp1 = sTemp.Split('_');

					// Get the property
					ID = m_oHelperClass.GetFormatValue(sTemp1[2], m_oEnv, m_oTreeNode);

					if (ID != General.DefaultPropertyNotFound) 
					{
						// Get the value of the property
						if(ID.StartsWith("sp")) 
						{
							if (m_oTreeNode.SearchForSpecialProperty(ID.Substring(2)) != -1) 
							{
								sValueToDisplay = m_oTreeNode.GetSpecialProperties()[ID.Substring(2)].ToString();
							}
							else 
							{
								sValueToDisplay = m_oTreeNode.GetPropertyValue(ID);
							}
						}
						else
						{
							sValueToDisplay = m_oTreeNode.GetPropertyValue(ID);
						}
						
						if (sValueToDisplay != General.DefaultPropertyNotFound) 
						{
							switch (sTemp1[1]) 
							{	// The following controls are given boxes. 
								// Read Only Text Box
								case SplitControlNameFormats.ReadOnlyTextBox:
									// Text box can always be writen
								case SplitControlNameFormats.TextBox:
									// Integer Text box can always be writen
								case SplitControlNameFormats.IntegerTextBox:
									if (this.CheckForReadPermission(ID) == true) 
									{
										((TextBox)TempObj).Text = sValueToDisplay;
									}
									break;
									
								// Read Only Combo Boxes
								case SplitControlNameFormats.ReadOnlyComboBox:
								case SplitControlNameFormats.ComboBox:
									((ComboBox)TempObj).Items.Clear();
									if (this.CheckForReadPermission(ID) == true) 
									{
										CPropertyModifiers oProperty = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(ID);
										if ((oProperty != null) && (oProperty.EnumSpecified == true) && (oProperty.Enum != General.DefaultPropertyNotFound))
										{
											m_oEnumTranslator.PopulateComboBox((ComboBox)TempObj, oProperty.Enum);
											((ComboBox)TempObj).SelectedItem = sValueToDisplay;
										}
									}
									break;
					
								// Check boxes
								case SplitControlNameFormats.ReadOnlyCheckBox:
								case SplitControlNameFormats.CheckBox:
									((CheckBox)TempObj).Checked = false;
									if (this.CheckForReadPermission(ID) == true) 
									{
										CPropertyModifiers oProperty = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(ID);
										if ((oProperty != null) && (oProperty.EnumSpecified == true) && (oProperty.Enum != General.DefaultPropertyNotFound))
										{
											if (sValueToDisplay == CheckBoxYesDisplayValue) 
											{
												((CheckBox)TempObj).Checked = true;
											}
											else 
											{
												((CheckBox)TempObj).Checked = false;
											}
										}
									}
									break;									
								default:
									continue;
							}
						} //sValueToDisplay
					} //ID
				} //if
			} //for
		} //RefreshDialogData
		#endregion Data initialization on the Dialog
		#endregion protected members
	}
}
