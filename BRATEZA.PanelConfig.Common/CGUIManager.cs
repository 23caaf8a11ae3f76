using System;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.Common
{
	
	/// <summary>
	/// Creates the node dialogs from the dialog resource files.
	/// </summary>
	public class CGUIManager
	{
		
		//True/False...UI create with MDI perspective or not!
		private bool m_bMDIModeOfDialogCreation;

		public bool MDIMode
		{
			set 
			{
				m_bMDIModeOfDialogCreation = value;
			}
			get
			{
				return (m_bMDIModeOfDialogCreation);
			}
		}

		#region properties
		/// Class that has methods to display any type of message.
		protected CDisplayMessages m_oDisplayMessages;
		public CDisplayMessages DisplayMessages
		{
			get 
			{
				if (m_oDisplayMessages == null)
				{
					m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				return (m_oDisplayMessages);
			}
			
		}

		/// Managers all the dependencies.
		private CDependencyManager m_oDependencyManager;
		public CDependencyManager DependencyManager
		{
			get 
			{
				if (m_oDependencyManager == null)
				{
					m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
				}
				return (m_oDependencyManager);
			}
			
		}

		/// Knows how to add or delete the Tree View Nodes.
		private CGenericNodeControl  m_oNodeControl;
		public CGenericNodeControl NodeControl
		{
			get 
			{
				if (m_oNodeControl == null)
				{
					m_oNodeControl = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
				}
				return (m_oNodeControl);
			}
			
		}
		#endregion


		#region constructors
		//class constructor
		public CGUIManager(CEnvironmentClass Env)
		{
			m_bMDIModeOfDialogCreation = false;
			m_oNodeControl = null;
			m_oEnv = Env;
			m_oDisplayMessages = null;
			m_oDependencyManager = null;
			// Attching the !CGUIManager! object to the Environment table.
			m_oEnv.AttachObject(CEnvironmentClassKeys.GUIManagerKey, this);
			// Cache of parsed resource files, keyed by the full path; each value is a SortedList
			// of controls and of form values.
			m_oDialogResources  = new SortedList(1);
		}

		#endregion

		//instance of the environment class
		protected CEnvironmentClass m_oEnv;

		protected SortedList m_oDialogResources;

		/// <summary>
		/// Override point for subclasses that create a different dialog type for a node; this
		/// version ignores the node name.
		/// </summary>
		protected virtual void CreateDialogObject(string NodeName)
		{
			m_NodeDialog = new CNodeDialog(m_oEnv);
		}

		//The instance of the actual node dialog. This is returned by ReturnGUI.
		protected CNodeDialog m_NodeDialog;

		/// <summary>
		/// When dlgResxfFileName is null, the node's default dialog file property is used instead.
		/// Returns null after showing a message if a step fails, and also returns null when no
		/// dialog file is defined.
		/// </summary>
		public virtual CNodeDialog ReturnGUI(CTreeNode CurrentNode,TreeNode CurrentTreeViewNode,string dlgResxfFileName)
		{

			string sMainDlgFileName ="";
			if ( dlgResxfFileName == null )
				sMainDlgFileName = CurrentNode.m_oDefaultNode.GetProperty(DefaultProperties.ppDialogFile);
			else
				sMainDlgFileName = dlgResxfFileName ;

			if (sMainDlgFileName != General.DefaultPropertyNotFound  && sMainDlgFileName != null)
			{
				if (sMainDlgFileName == null)
				{
					sMainDlgFileName="";
				}

				m_NodeDialog = null;

				if (sMainDlgFileName.Trim() != "")
				{
					// The bare file name is stored before the path is prefixed, because the
					// mapping methods add the path again themselves.
					CurrentNode.UsedRESXfile = sMainDlgFileName ;
						
					sMainDlgFileName = m_oEnv.m_sDialogRESXFilesPath + sMainDlgFileName ;
					//Check the length of the properties.
					if (sMainDlgFileName != "" )
					{
						// In MDI mode the cached entry is dropped so the file is read again and
						// every dialog gets its own control objects.
						if (m_bMDIModeOfDialogCreation && m_oDialogResources.Contains(sMainDlgFileName))
							m_oDialogResources.Remove(sMainDlgFileName);
					
						if (m_bMDIModeOfDialogCreation || (!m_oDialogResources.Contains(sMainDlgFileName)))
						{
							if (!ReadResourceFile(sMainDlgFileName,null,false))
							{
								if (m_oDisplayMessages == null)
								{
									m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
								}

								m_oDisplayMessages.DisplayMessage(10, 9, 7, 1, null);
							
								return null;
							}
						}
				
						// Cleared so that a failed CreateDialogObject cannot leave the previous
						// dialog in place.
						m_NodeDialog = null;

						CreateDialogObject(CurrentNode.GetNodeName());
					
						//Set attributes to dlg instance.
						if (!m_NodeDialog.SetAttributes(CurrentNode, CurrentTreeViewNode))
						{
							if (m_oDisplayMessages == null)
							{
								m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
							}

							m_oDisplayMessages.DisplayMessage(10, 10, 7, 1,null);
						
							return null;
						}
			
						if (!m_NodeDialog.FormDialog((SortedList) m_oDialogResources[sMainDlgFileName]))
						{
							if (m_oDisplayMessages == null)
							{
								m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
							}

							m_oDisplayMessages.DisplayMessage(10, 9, 8, 1,null);
						
							return null;
						}

						// In MDI mode the entry is removed again after use, so the next dialog
						// does not share these control instances.
						if (m_bMDIModeOfDialogCreation && m_oDialogResources.Contains(sMainDlgFileName))
							m_oDialogResources.Remove(sMainDlgFileName);

						
					}
				}
			}
			else
			{
				m_NodeDialog = null;
			}

			return m_NodeDialog;
		}


		/// This method finds out if the current locale is one that we support by means of localized resx files
		/// (like en-US and fr-FR) and changes the file names to the localized file names. This is done to avoid
		/// a problem in the Windows Framework with respect to reading resx files with cyrillic/European characters
		/// where all these characters were coming across as question marks (??). For more information see
		/// knowledgebase article Q327291. Separate versions of the localized files are used for this.
		/// If no localized file exists, the original file name is returned.
		/// <param name= "sOriginalFileName"> The resx file name to be modified to a locale specific name.</param>
		public virtual string GetLocalizedFileName(string sOriginalFileName)
		{
			// The uppercase copy is used only to find the extension; the inserted name keeps the
			// original casing.
			string sFileNameOnly = sOriginalFileName.ToUpper(PanelViewCultures.DefaultCulture) ;
			string sNewFileName = sOriginalFileName;
			string sResxExtension =".RESX"; //Only these files get localized.
			string sChosenLanguage = null;
			CGenericFrmPanelView oForm = (CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
			sChosenLanguage =  oForm.GetWindowsLanguageSpecifier(m_oEnv.m_sLanguageUsed);
			if (sChosenLanguage != "")
			{
				int temp;
				System.IO.FileInfo DlgFile = null;
				if (sFileNameOnly.EndsWith(sResxExtension))
				{
					// IndexOf finds the first ".RESX", so a name that also contains it earlier in
					// the path gets the language inserted at that earlier place.
					temp = sFileNameOnly.IndexOf(sResxExtension);
				}
				else
				{
					temp = sFileNameOnly.Length;
				}
				// With ".RESX" the language goes before the extension, so "Dlg.resx" becomes
				// "Dlg.fr-FR.resx"; any other name just gets ".fr-FR" appended.
				if (temp != sFileNameOnly.Length)
				{
					string language = "." + sChosenLanguage;
					sNewFileName = sNewFileName.Insert(temp, language);
				}
				else
				{
					sNewFileName = sNewFileName +"."+ sChosenLanguage;
				}
				// The original name is returned when no localized file exists on disk.
				DlgFile = new System.IO.FileInfo(sNewFileName);
				if (!DlgFile.Exists)
				{
					sNewFileName = sOriginalFileName;
				}
			}
			return sNewFileName;
		}

		/// This method while searching through the various controls to get the property
		/// information will identify all label and group box and other controls that have 
		/// the special prefix in the name field which says "RR" this indicates that these controls
		/// have displayable texts. This method will only retrieve these texts and create a mapping 
		/// just for these property name for display name where the property name refers to the name 
		/// of the property and the display name refers to the display name/ user identifiable name 
		/// these controls/ values map to. example: Propertyname Backcolor maps to DisplayName "Back Color"
		/// The parameter sResxFileName names the resx file from which the mapping is read, as there is no
		/// default resx file for every dialog.
		public virtual void FormDisplayNamePropertyNameMapping(SortedList oMapping,string sResxFileName)
		{
			//type int to loop through the resource contents
			int iCounter ;
			SortedList  oResourceContents;
			string sFileNameOnly =null ;
			string[] sSplitText;
			//Holds the mapping name/ user Identifiable Name
			string sUserIdentify = "";
			//Holds the actual text value at the end of the search
			string sPropertyValue = "";
			//In case the value is special name value or property will have the property name/ control code assigned to this
			//variable
			string sControlName = "";
			//The object to auccess some pf the utilitues needed to administer the controls from the config file sections
			CBasicHelperClass oBasicHelper = new CBasicHelperClass();
			// A missing dialog file property yields no mapping at all.
			if (sResxFileName != General.DefaultPropertyNotFound)
			{
				sFileNameOnly =	 m_oEnv.m_sDialogRESXFilesPath + sResxFileName ;
				
					//Get rid of the duplicate resource file reading.
					if (!(m_oDialogResources.Contains(sFileNameOnly)))
					{
						// If the file cannot be read, the mapping is left unchanged.
						if (!ReadResourceFile(sFileNameOnly,null,false))
						{
							return ;
						}
					}
		
				oResourceContents	=	(SortedList) m_oDialogResources[sFileNameOnly] ;

				for(iCounter = 0 ; iCounter< oResourceContents.Count ; iCounter++) 
				{		

					sControlName = oResourceContents.GetKey(iCounter).ToString();
					// The third part after splitting on '_' is required, so a label, group box or
					// check box key with fewer than two underscores throws here.
					sSplitText = sControlName.Split('_');
					if (sControlName.StartsWith(ControlNameFormats.Label) || 
						sControlName.StartsWith(ControlNameFormats.GroupBox ) || 
						sControlName.StartsWith(ControlNameFormats.CheckBox))
						//If the tag has a special prefix to identify a user identifiable name
						if (sSplitText[2].StartsWith("rr") || 
							sSplitText[2].StartsWith("%rr"))
						{
						// The key's third part is resolved to the name the user sees; only a
						// non-null result is mapped.
						sUserIdentify = oBasicHelper.GetFormatValue(sSplitText[2], m_oEnv, null);
                            if(sUserIdentify != null)
                            {
                                if(sControlName.StartsWith(ControlNameFormats.Label))
                                {
                                    sPropertyValue =    ((Label) oResourceContents[sControlName]).Text;
                                }
                                else if(sControlName.StartsWith(ControlNameFormats.GroupBox))
                                {
                                    sPropertyValue =    ((GroupBox) oResourceContents[sControlName] ).Text;
                                }
                                else if(sControlName.StartsWith(ControlNameFormats.CheckBox))
                                {
                                    sPropertyValue =    ((CheckBox) oResourceContents[sControlName] ).Text;
                                }
						//Check whether the above value is also customizable - it is a special value and will have a special
						//beginning sequence
						if (sPropertyValue.StartsWith("rr") || sPropertyValue.StartsWith("%rr"))
						{
							// A control text that is itself a resource reference is resolved to
							// its actual value.
							sPropertyValue = oBasicHelper.GetFormatValue(sPropertyValue, m_oEnv, null);
						}

                                // The first mapping found is kept, so main dialog entries win over
                                // later tab files.
                                if (!oMapping.Contains(sUserIdentify))
                                {
                                    oMapping.Add(sUserIdentify, sPropertyValue);
                                }
                            }
						}
				}
			}
		} // End FormDisplayNamePropertyNameMapping.


		public void GetTheDisplayNamePropertyNameMapping(string sNodeInQuestion, SortedList oMapping)
		{
			//Get the default node
			string sMainDlg = null;
			string sAdvDlgs = null;
			string[] sAdvDlgsArray; //to hold the array of tabs contained in the AdvDlgFiles property
			CDefaultNode oNodeInQuestion = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[sNodeInQuestion];
			if (oNodeInQuestion!=null)
			{
				sMainDlg = oNodeInQuestion.GetProperty(DefaultProperties.ppDialogFile);

				//Form the initial part of the mapping.
				FormDisplayNamePropertyNameMapping(oMapping,sMainDlg);

				//Now start the mapping from the possible other tabs.
				sAdvDlgs = oNodeInQuestion.GetProperty(DefaultProperties.ppAdvDialogFiles);
				// Advanced tab files are separated by ';'; each file adds to the same mapping.
				if (sAdvDlgs != General.PropertyNotFound)
				{
					sAdvDlgsArray = sAdvDlgs.Split(';'); //Array to hold the resource file names of the tabs
                
					//Append the mapping of each tab
					foreach(string sResFilename in sAdvDlgsArray)
					{
						FormDisplayNamePropertyNameMapping(oMapping,sResFilename);
					}
				}
			}
		}

		public void GetTheDisplayNamePropertyNameMapping(CTreeNode oNodeInQuestion, SortedList oMapping)
		{
			// Uses the file recorded by ReturnGUI, which is empty until a dialog has been built
			// for this node.
			FormDisplayNamePropertyNameMapping(oMapping, oNodeInQuestion.UsedRESXfile );
		}


		/// This method creates a sorted list that contains the contents of the resource file that for the specified
		/// file name (FileName). Internally the the xml file is read and entered into a sorted list with keys like DockingArea
		/// DockingArea.Value 12 where the key is the tag value and the Value is the actual value which is type cast accordingly.
		protected virtual bool ReadResourceFile(string FileName, string sOriginalFileName, bool bLocalized)
		{
			string sLocalizedFileName = null;
			//This sorted list contains all the controls that are to be excluded while loading the dialog resx file.
			//These are special controls that need to be handled differntly whohc is the mechanism used for setting properties.
			SortedList oControlExclusionItems ;

			SortedList oControlObjectsAndValues ;
			//This sorted list contains the values set for the current form itself.
			SortedList oCurrentFormValues ;
			string[] sSplitText ;
			object oCtrl = null ;
			System.Reflection.PropertyInfo oPropertyIn ;
			System.Reflection.MethodInfo oMethodIn;
			object[] oNewValue;
				
			try
			{
				// The localized pass adds to the lists from the first read, so localized values
				// overwrite the base values and the file is cached only once.
				if(bLocalized)
				{
					oControlObjectsAndValues	=	(SortedList) m_oDialogResources[sOriginalFileName] ;
					oControlExclusionItems = (SortedList) oControlObjectsAndValues[ControlNameFormats.SortedListForExclusionOfControls];
					oCurrentFormValues = (SortedList) oControlObjectsAndValues[ControlNameFormats.SortedListForTheCurrentForm];
				}
				else
				{
					oControlExclusionItems = new SortedList(1);
					oCurrentFormValues = new SortedList(1);
					oControlObjectsAndValues = new SortedList(1);
					oControlObjectsAndValues.Add(ControlNameFormats.SortedListForTheCurrentForm	,	oCurrentFormValues);
					oControlObjectsAndValues.Add(ControlNameFormats.SortedListForExclusionOfControls	,	oControlExclusionItems);
					// This is computed only on the first pass; the localized pass receives it as
					// FileName.
					sLocalizedFileName = GetLocalizedFileName(FileName);
				}

				oPropertyIn = null ;
				oMethodIn = null;
				ResXResourceReader reader = new ResXResourceReader (FileName);
				//Create Enumerator and oStore contents into an Hashtable
				IDictionaryEnumerator oEnumerator = reader.GetEnumerator();
				oEnumerator.Reset();
				while(oEnumerator.MoveNext()) // Move forward,return true otherwise return false until the end is reached
				{
					oCtrl = null ;
					oPropertyIn = null;
					oMethodIn = null;
					if (oEnumerator.Key.ToString().StartsWith(ControlNameFormats.SpecialControlNameStart))
					{
						// The special and current-form prefixes are stripped so that the key's
						// first part is the bare control name.
						sSplitText = (oEnumerator.Key.ToString().Substring(2) ).Split('.');
					}
					else if (oEnumerator.Key.ToString().StartsWith(ControlNameFormats.TheCurrentForm))
					{
						sSplitText = (oEnumerator.Key.ToString().Substring(1) ).Split('.');
					}
					else
					{
						sSplitText = oEnumerator.Key.ToString().Split('.');
					}
					// The control type is taken from the name prefix; names matching no prefix get
					// no control, and their properties are silently skipped.
					if (!oControlObjectsAndValues.Contains(sSplitText[0]))
					{
						if (sSplitText[0].StartsWith(ControlNameFormats.TextBox))
						{
							oCtrl = new TextBox() ;
							oControlObjectsAndValues.Add(sSplitText[0],oCtrl);
							//Changing this for the non-editable message text box.
							if (sSplitText[0].StartsWith(ControlNameFormats.ReadOnlyTextBox))
							{
								((TextBox) oCtrl).ReadOnly = true;
							}
						}
						else if (sSplitText[0].StartsWith(ControlNameFormats.Label))
						{
							oCtrl = new Label();
							oControlObjectsAndValues.Add(sSplitText[0],oCtrl);
						}
						else if (sSplitText[0].StartsWith(ControlNameFormats.Button))
						{
							oCtrl = new Button();
							oControlObjectsAndValues.Add(sSplitText[0],oCtrl);
						}
						else if (sSplitText[0].StartsWith(ControlNameFormats.GroupBox))
						{
							oCtrl = new GroupBox();
							oControlObjectsAndValues.Add(sSplitText[0],oCtrl);
						}
						else if (sSplitText[0].StartsWith(ControlNameFormats.ComboBox))
						{
							//The combobox refers to the utility combobox
							oCtrl = new RPSComboBox();
							oControlObjectsAndValues.Add(sSplitText[0],oCtrl);
						}
						else if (sSplitText[0].StartsWith(ControlNameFormats.CheckBox))
						{
							oCtrl = new CheckBox();
							oControlObjectsAndValues.Add(sSplitText[0],oCtrl);
						}
                        else if (sSplitText[0].StartsWith(ControlNameFormats.ListBox))
                        {
                            oCtrl = new ListBox();
                            oControlObjectsAndValues.Add(sSplitText[0], oCtrl);
                        }
						
					}
					if (oEnumerator.Value != null)
					{
						if (sSplitText[0] != ControlNameFormats.This)
						{
							oNewValue = new object[1];
							oNewValue[0] = oEnumerator.Value;

							
							// A key without a '.' has no second part, so this throws; the catch
							// makes the whole file count as unreadable.
							switch(sSplitText[1])
							{
								case "Parent"	:
									
									oCtrl = (Control) oControlObjectsAndValues[sSplitText[0]];
									//Refers to the current form
									if (oEnumerator.Value.ToString() == ControlNameFormats.TheCurrentForm)
									{
										//Do nothing
									}
									else
									{
										GroupBox oParentGroupBox;
										//Cant find such a control in the file, so will assume the control to be a group box.
										if (!oControlObjectsAndValues.Contains(oEnumerator.Value.ToString()))
										{
											oParentGroupBox = new GroupBox() ;
											oControlObjectsAndValues.Add( oEnumerator.Value.ToString(),oParentGroupBox);
										}
										else
										{
											oParentGroupBox = (GroupBox) oControlObjectsAndValues[oEnumerator.Value.ToString()];
										}
										// A Parent value naming an unknown control is assumed to
										// be a group box, and child controls are added to it once;
										// the child is also marked as excluded so it is not placed
										// on the form directly.
										if (!oParentGroupBox.Controls.Contains((Control) oCtrl))
											oParentGroupBox.Controls.Add((Control) oCtrl) ;
										if (!oControlExclusionItems.Contains(sSplitText[0]))
											oControlExclusionItems.Add(sSplitText[0],null) ; 
									}
									break;
								
								case  "Type"  :
								case  "ZOrder"	: break;
								default :
									// Only public settable properties are set through reflection;
									// Locked is skipped and so are unknown names.
									oCtrl = ((Control) oControlObjectsAndValues[sSplitText[0]]) ;
									
									//The Locked property is not set on the control.
									if (sSplitText[1] != ControlNameFormats.Locked)
									{
										// Get the Control or object.
										if (oCtrl != null)
											oPropertyIn = oCtrl.GetType().GetProperty(sSplitText[1]);
										// Get the get access method of the control.
										if (oPropertyIn != null)
											// Get the property name from the resource and set it !
											//So name here is set to the actual object and the values are all these microsoft class names
											//with theot value
											oMethodIn = oPropertyIn.GetSetMethod(false);

										// Call the method to set the value !
										if (oMethodIn != null)
											oMethodIn.Invoke(oCtrl, oNewValue) ;
									}
									break;
							}
						}
							//In the case of the main file we deal with the resource value with the source control name
							//of This/ Main form and because of this we need to cater a seperate handling logic for these.
						else
						{
							//This thing is to check the version of the value set and stored in the dictionary whether it 
							//already exists in the dictionary or a new key entry needs to be assigned.
							if (oCurrentFormValues.Contains(sSplitText[1]))
							{
								// Values for the form itself are kept as data, with later keys
								// replacing earlier ones, so localized values win.
								oCurrentFormValues[sSplitText[1]] = oEnumerator.Value;
							}
							else
							{
								oCurrentFormValues.Add(sSplitText[1], oEnumerator.Value);
							}
						}
				}
			}



				// The entry is added before the localized pass, because that pass reads it back by
				// the original name.
				if (!bLocalized)
					m_oDialogResources.Add(FileName, oControlObjectsAndValues);
				//If a localized file exists for this file, its values are read over the ones just read.
				if ((string.Compare(sLocalizedFileName, FileName, true) != 0) && (bLocalized ==false) )
				{
					ReadResourceFile(sLocalizedFileName, FileName, true);
				}
			}



			catch (Exception)
			{
				// Any error, including a missing file or a bad cast, reports failure; the cache
				// entry may not have been added yet.
				return false ; // unsuccessfull!
			}
			return true; // successfull ops!
		}

		/// <summary>
		/// Dispose the objects.
		/// </summary>
		public virtual void Dispose()
		{

			m_oEnv = null;
			m_NodeDialog = null;
			// These keys are only present inside the per-file lists, not at the top level, so in
			// this cache the checks find nothing.
			if ( m_oDialogResources.ContainsKey(ControlNameFormats.SortedListForTheCurrentForm))
				((SortedList) m_oDialogResources[ControlNameFormats.SortedListForTheCurrentForm]).Clear();
			if (m_oDialogResources.ContainsKey(ControlNameFormats.SortedListForExclusionOfControls))
				((SortedList) m_oDialogResources[ControlNameFormats.SortedListForExclusionOfControls]).Clear();
			m_oDialogResources.Clear();
			m_oDialogResources = null;
		}
	}
}
