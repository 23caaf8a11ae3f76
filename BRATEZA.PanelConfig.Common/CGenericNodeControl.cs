using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using System.IO;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Controls the tree of configuration nodes: building, addition, deletion,
	/// copy, move, drag and drop and saving.
	/// </summary>
	public class CGenericNodeControl 
	{
		#region member variables - PROTECTED

		protected const string AdditionOperationViaContextMenu	=	"AdditionOperationViaContextMenu";
		protected CAddition m_oAddition;
		protected CDeletion m_oDeletion;
		protected CXMLReadWrite m_oXMLReadWrite;
		protected CEnvironmentClass m_oEnv;
		protected ArrayList m_oDefaultNodes;
		protected SortedList m_oDefaultNodesTable;		
		protected CDependencyManager m_oDependencyManager;
		protected CToolBarOperationsManager m_oToolBarOperationsManager;
		protected CGUIManager m_oGUIManager;
		protected TreeView m_tvTreeView;
		protected ArrayList m_oSubNodes;
		protected string m_sDefaultXMLFileName;
		protected string m_sFileName;
		protected CGenericFrmPanelView m_oFormPanelView;
		protected AdditionOptions			m_oInsertDialogAdditionPositionControl;
		protected AdditionOptions			m_oContextMenuAdditionPositionControl;
		protected AdditionOptions			m_oDragAndDropGeneralAdditionPositionControl;
		protected AdditionOptions			m_oDragAndDropAdditionPositionControl;
		protected bool m_bSaveMoveCopiedNodeReferences;
		protected bool m_bDisableDefaultSort;

		private bool					m_bDoNotShowMessageBox;

        protected string                m_sModifier;

        protected bool                  m_bModifierIsNodeName;
        /// <summary>
        /// This controls the performance of the consistency
        /// check, which get initiated, when we 
        /// delete, save, download or upload 
        /// configuration. The default value is false if 
        /// not initiation in constructor is done.
        /// </summary>
		public bool						m_bConsistencyCheckRequiredOnSave;

        /// <summary>
        /// True if consistency check every time user saves/upload/download should be asked
        /// irrespective of the two stated above. Default value is assumed false and
        /// nothing is set in constructor. This overrides the above settings.
        /// </summary>
		public bool						m_bAlwaysAskAQuestionForConsistencyCheck;

        /// <summary>
        /// This controls the performance of the consistency
        /// check, which get initiated, when we download the 
        /// configuration. The default value is false if 
        /// not initiation in constructor is done.
        /// </summary>
		public bool						m_bConsistencyCheckRequiredOnDownLoad;

        /// <summary>
        /// This controls the performance of the consistency
        /// check, which get initiated, when we upload the 
        /// configuration. The default value is false if 
        /// not initiation in constructor is done.
        /// </summary>
		public bool						m_bConsistencyCheckRequiredOnUpload;
		private bool					m_bInitOver;
		private CDisplayMessages		m_oDisplayMessagesObject;
		protected bool					m_bUseModifierForSort;
		private CExtendedHelperClass	m_oHelperClass = new CExtendedHelperClass();
		#endregion


		#region public variables - PUBLIC

		/// <summary>
		/// Static, so it affects every instance. It is read by ProcessMoveOperation.
		/// </summary>
		public static bool PasteBelowCheckFirst = false;

		/// <summary>
		/// This denotes the configuration which we are working.
		/// This is useful for knowing in which sample and or cfg
		/// and or cls the user is working and stuffs like that.
		/// If there is any problem then the attribute will be 
		/// set as blank.
		/// </summary>
		public string FullPathFileName
		{
			// Empty when the configuration file could not be determined.
			get { return m_sFileName; }
			set { m_sFileName = value; }
		}

		public AdditionOptions DragAndDropGenerailAdditionPositionControl
		{
			get { return m_oDragAndDropGeneralAdditionPositionControl; }
		}

		public AdditionOptions DragAndDropAdditionPositionControl
		{
			get { return m_oDragAndDropAdditionPositionControl; }
		}

		/// <summary>
		/// The messages object registered in the environment.
		/// </summary>
		public CDisplayMessages DisplayMessagesObject
		{
			get
			{
				if(m_oDisplayMessagesObject == null)
				{
					m_oDisplayMessagesObject = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				return m_oDisplayMessagesObject;
			}
		}

		public bool InitOver
		{
			get { return m_bInitOver; }
		}

		#endregion

		#region Constructor - PUBLIC

		public CGenericNodeControl(CEnvironmentClass Env)
		{
			m_bDisableDefaultSort	=	false;
			m_bSaveMoveCopiedNodeReferences = false;
			m_bInitOver = false;
			m_bConsistencyCheckRequiredOnSave		=	false;
			m_bAlwaysAskAQuestionForConsistencyCheck	=	false;
			m_bConsistencyCheckRequiredOnDownLoad	=	false;
			m_bConsistencyCheckRequiredOnUpload		=	false;
			m_oInsertDialogAdditionPositionControl		=	AdditionOptions.DargAndDrop_InsertAfterCurrentNode;
			m_oContextMenuAdditionPositionControl		=	AdditionOptions.DargAndDrop_InsertAfterCurrentNode;
			m_oDragAndDropGeneralAdditionPositionControl=	AdditionOptions.DargAndDrop_InsertAfterCurrentNode;
			m_oDragAndDropAdditionPositionControl		=	AdditionOptions.DargAndDrop_InsertAtTopOfTree;

			m_oDisplayMessagesObject = null;

			m_oEnv = Env;

			m_oDefaultNodesTable		= Env.m_oDefaultNodesTable;
			m_oSubNodes					= Env.m_oSubNodes;
			m_oDefaultNodes				= Env.m_oDefaultNodes;
			m_tvTreeView				= (TreeView) Env.GetObject(CEnvironmentClassKeys.TreeViewKey);
			m_oFormPanelView			= (CGenericFrmPanelView) Env.GetObject(CEnvironmentClassKeys.PanelViewKey);

			Env.AttachObject(CEnvironmentClassKeys.NodeControl,this);

			this.m_bDoNotShowMessageBox=false;			
			CreatePanelSpecificObjects();

			Init();
            
			m_bInitOver = true;
			m_bUseModifierForSort	 = false;
			m_bModifierIsNodeName	 = false;
			m_sModifier		 = "";
		}


		#endregion

		#region Helper functions - PROTECTED
		protected virtual void CreatePanelSpecificObjects()
		{
			m_oAddition			=	new CAddition(m_oEnv);
			m_oDeletion			=	new CDeletion(m_oEnv);
			m_oXMLReadWrite		=	new CXMLReadWrite(m_oEnv);
		}

		/// <summary>
		/// This function checks whether the parent node specifies
		/// any instructions to overwrite default properties of 
		/// child nodes.
		/// </summary>
		/// <param name="CurrentNode">Parent node</param>
		/// <param name="NewAddedNode">Child Node</param>
		/// <param name="Key">The name of default property to be overwriten. example
		/// ppDisplayName, pp034, etc.</param>
		/// <returns></returns>

		private string CheckForOverwrite(CDefaultNode CurrentNode, CDefaultNode NewAddedNode, string Key)
		{
			string sKeyToCheck;
			string sValueToBeSet = General.PropertyNotFound;

			// The parent can override a child's property with ppOverwrite_<child name>_<key>. Only
			// when that key is absent does ppOverwrite_ALL_<key> apply. The result is
			// General.PropertyNotFound when neither key exists.
			sKeyToCheck = DefaultProperties.ppOverwrite + "_" + NewAddedNode.m_sNodeName + "_" + Key;
			
			if(CurrentNode.m_oDefaultProperties.Contains(sKeyToCheck))
			{
				sValueToBeSet = CurrentNode.m_oDefaultProperties[sKeyToCheck].ToString();
			}
			else
			{
				sKeyToCheck = DefaultProperties.ppOverwrite + "_ALL_" + Key;
				if(CurrentNode.m_oDefaultProperties.Contains(sKeyToCheck))
				{
					sValueToBeSet = CurrentNode.m_oDefaultProperties[sKeyToCheck].ToString();
				}
			}
			return sValueToBeSet;
		}

		/// <summary>
		/// Old default node and new one are passed. Two nodes have the same node name, but they
		/// may point to different RESX files.
		/// Transfer all the values of the old default node to the new one.
		/// </summary>
		/// <param name="NewNode">New default node in the process of creation. (already properties assigned)</param>
		/// <param name="BaseNode">The base default node already in the collection.</param>
		/// <returns></returns>
		private bool FillUpProperties(CDefaultNode CurrentDefaultNode, CDefaultNode NewNode, CDefaultNode BaseNode, bool NewNodeNamePresent)
		{
			string sKey;
			int i;
			int j;
			string sVal;
			string sOriginalKey = "";
			string sTemp;
			string[] derivedKey;
			string sValueToBeSet;
			ArrayList m_oAllProperties = new ArrayList();
			NewNode.m_iInsertMode = BaseNode.m_iInsertMode;

			for(i=0; i<BaseNode.m_oDefaultProperties.Count; i=i+1)
			{
				sKey = BaseNode.m_oDefaultProperties.GetKey(i).ToString();

				//Set node specific maximum values
				if(sKey.StartsWith(DefaultProperties.ppMax))
				{
					// A ppMax key is split on '_'. Part 1 is kept as is, and parts 2 onwards are
					// joined again with '_' and given the new node's name as a suffix. For
					// example, with new node "N", ppMax_A_B_C becomes ppMax_A_B_C.N, so each copy
					// keeps its own limit.
					derivedKey = sKey.Split('_');
					sTemp = derivedKey[1];
					sOriginalKey = "";
					for(j=2;j<derivedKey.Length;j=j+1)
					{
						sOriginalKey = sOriginalKey + derivedKey[j];
						if(j<derivedKey.Length-1)
						{
							sOriginalKey = sOriginalKey + "_";
						}
					}
					sVal = sOriginalKey + "." + NewNode.m_sNodeName;
					sKey = DefaultProperties.ppMax + "_" + sTemp + "_" + sVal;
				}

				sVal = BaseNode.m_oDefaultProperties.GetByIndex(i).ToString();
				// ppAlsoRefer and every ppOverwrite key are left out of the copy. Copying them
				// would make the copy spawn further copies and overrides of its own.
				if(sKey != DefaultProperties.ppAlsoRefer 
					&& sKey.StartsWith(DefaultProperties.ppOverwrite) == false)
				{
					// Overrides from the parent apply only when the AlsoRefer entry named the copy
					// explicitly. An unnamed copy keeps the base values unchanged.
					if(NewNodeNamePresent)
					{
						sValueToBeSet = CheckForOverwrite(CurrentDefaultNode, NewNode, sKey);
						if(sValueToBeSet != General.PropertyNotFound)
						{
							sVal = sValueToBeSet;
						}
					}
					NewNode.m_oDefaultProperties.Add(sKey, sVal);
				}
			}
			m_oAllProperties.Clear();
			BaseNode.GetAllProperties(null, m_oAllProperties);
			NewNode.AddProperties(m_oAllProperties, true);


			for(i=0;i<BaseNode.m_oSecuritySetting.Count;i=i+1)
			{
				sVal = BaseNode.m_oSecuritySetting[i].ToString();
				NewNode.m_oSecuritySetting.Add(sVal);
			}

			for(i=0; i<BaseNode.m_oSpecialProperties.Count; i=i+1)
			{
				sKey = BaseNode.m_oSpecialProperties.GetKey(i).ToString();
				sVal = BaseNode.m_oSpecialProperties.GetByIndex(i).ToString();

				if(NewNodeNamePresent)
				{
					// Overrides for special properties are looked up with the key prefixed by
					// "sp", so ppOverwrite_<child>_sp<key> targets them.
					sValueToBeSet = CheckForOverwrite(CurrentDefaultNode, NewNode, "sp" + sKey);
					if(sValueToBeSet != General.PropertyNotFound)
					{
						sVal = sValueToBeSet;
					}
				}
				NewNode.m_oSpecialProperties.Add(sKey, sVal);
			}

			if(NewNodeNamePresent)
			{
				sValueToBeSet = CheckForOverwrite(CurrentDefaultNode, NewNode, "pp" + DefaultProperties.ppDisplayName);
			}
			else
			{
				sValueToBeSet = General.PropertyNotFound;
			}

			if(sValueToBeSet != General.PropertyNotFound)
			{
				NewNode.m_sDefaultDisplayName = m_oHelperClass.GetFormatValue(sValueToBeSet, m_oEnv, null);
			}
			else
			{
				NewNode.m_sDefaultDisplayName = BaseNode.m_sDefaultDisplayName;
			}
			
			if(NewNodeNamePresent)
			{
				sValueToBeSet = CheckForOverwrite(CurrentDefaultNode, NewNode, "pp" + DefaultProperties.ppSaveName);
			}
			else
			{
				sValueToBeSet = General.PropertyNotFound;
			}

			if(sValueToBeSet != General.PropertyNotFound)
			{
				NewNode.m_sDefaultSaveName = m_oHelperClass.GetFormatValue(sValueToBeSet, m_oEnv, null);
			}
			else
			{
				NewNode.m_sDefaultSaveName = BaseNode.m_sDefaultSaveName;
			}

			if(NewNodeNamePresent)
			{
				sValueToBeSet = CheckForOverwrite(CurrentDefaultNode, NewNode, "pp" + DefaultProperties.ppDialogCaption);
			}
			else
			{
				sValueToBeSet = General.PropertyNotFound;
			}

			if(sValueToBeSet != General.PropertyNotFound)
			{
				NewNode.m_sDefaultDialogCaption	= m_oHelperClass.GetFormatValue(sValueToBeSet, m_oEnv, null);
			}
			else
			{
				NewNode.m_sDefaultDialogCaption = BaseNode.m_sDefaultDialogCaption;
			}

			NewNode.m_sIconFile				=	BaseNode.m_sIconFile;
			// Init runs last, after all properties, security settings, names and the icon are in
			// place.
			NewNode.Init(false);
			return true;
		}

		/// <summary>
		/// This function create a new default node of same name
		/// as of another existing default node, but the new one
		/// takes its properties from the saved one. The two are
		/// no longer same. The new one has user defined properties,
		/// whereas earlier one had standard properties. And likewise.
		/// The new one also has .<node name> extension to its name
		/// denoting for which node it has been created for. This is
		/// specially done to take care of present new nodes that are
		/// created to take care of overlapping of properties in terms
		/// of pointing to different configuration files.
		/// </summary>
		/// <param name="NewNodesList"> List Of DefaultNodes</param>
		/// <param name="ControlNode"> the parent node.</param>
		/// <param name="NewNode"> The newly created by extension default node</param>
		/// <param name="CopyNode"> The default node to copy from</param>
		private void FormSubNodes(CDefaultNode ControlNode, CDefaultNode NewNode, CDefaultNode CopyNode, SortedList NewNodesList)
		{
			ArrayList m_oAllPossibleSubNodes = new ArrayList();
			int i;
			string sNodeName;

			m_oAllPossibleSubNodes.Clear();
			CopyNode.GetAllPossibleSubNodes(null, m_oAllPossibleSubNodes);

			if(m_oAllPossibleSubNodes.Count <= 0)
			{
				return;
			}

			CDefaultNode ReplaceThisNode;
			CDefaultNode CopyThisToReplace;

			for(i=0;i<m_oAllPossibleSubNodes.Count;i++)
			{
				ReplaceThisNode = null;
				ReplaceThisNode = (CDefaultNode) m_oAllPossibleSubNodes[i];
				CopyThisToReplace = CreateDefaultNodeObject(General.PropertyNotFound, ReplaceThisNode);

				// m_oCopies is created lazily. Each base node records every copy made from it, and
				// AdjustForParents later uses that list to find a copy that fits a drop target.
				if(ReplaceThisNode.m_oCopies == null)
				{
					ReplaceThisNode.m_oCopies = new ArrayList(1);
				}

				ReplaceThisNode.m_oCopies.Add(CopyThisToReplace);

				m_oEnv.m_iNoOfDefaultNodes = m_oEnv.m_iNoOfDefaultNodes + 1;
				// A sub node copy is named <base name>.<new parent copy name>, which keeps it
				// apart from the base in the default node table. For example, sub node S under
				// copy C becomes "S.C".
				sNodeName = ReplaceThisNode.m_sNodeName + "." + NewNode.m_sNodeName;
				CopyThisToReplace.m_sNodeName = sNodeName;
				// SortedList.Add throws when the key already exists. Two AlsoRefer copies that
				// produce the same derived name therefore abort the build.
				NewNodesList.Add(CopyThisToReplace.m_sNodeName, CopyThisToReplace);
				NewNode.AddSubNode(CopyThisToReplace);
				// FillUpProperties always returns true, so in practice the copy is always kept and
				// its own sub nodes are copied recursively.
				if(FillUpProperties(ControlNode, CopyThisToReplace, ReplaceThisNode, true))
				{
					FormSubNodes(ControlNode, CopyThisToReplace, ReplaceThisNode, NewNodesList);
				}
				else
				{
					NewNodesList.Remove(CopyThisToReplace.m_sNodeName);
					NewNode.RemoveSubNode(CopyThisToReplace);
				}
			}
			ReplaceThisNode = null;
		}

		/// <summary>
		/// Two kinds of things are done in this function.
		/// Firstly, all the To appropriate other default nodes
		/// are added to the "m_oAddSubNodes" property of a default node,
		/// if it exists. The second is concerned with the "Alsorefer" property
		/// of a default node. "Alsorefer" property is parsed and individual
		/// nodenames are used to create new copies of nodes using its own
		/// properties and also copies of its ancestors. The new copies are
		/// added in a TempList, and later after checks are appended to the
		/// actual complete list of default nodes - m_oDefaultNodesTable
		/// </summary>
		protected virtual void FormatAllDefaultNodes()
		{
			SortedList TempList = new SortedList(1);
			string Property;
			string[] Properties;
			string[] Properties1;

			string sOriginalNode = "";
			string sNewNodeName = "";
			string SubProps;
			CDefaultNode oDefaultNodeOld;
			int i;
			int j;
			int iPos;
			CDefaultNode NewDefaultNode = null;
			CDefaultNode CurrentDefaultNode = null;
			string sKey;
			CDefaultNode ReplaceThisNode;
			bool NewNodeNamePresent = false;

			TempList.Clear();
			// Every default node is initialised and given to the dependency manager before its
			// AddSubNodes and AlsoRefer properties are resolved.
			for(i = 0;i < this.m_oDefaultNodesTable.Count;i=i+1)
			{
				oDefaultNodeOld = (CDefaultNode) this.m_oDefaultNodesTable.GetByIndex(i);
				CurrentDefaultNode = oDefaultNodeOld;
				oDefaultNodeOld.Init(true);
				this.m_oDependencyManager.OnDefaultLoad(oDefaultNodeOld);

				// ppAddSubNodes is a ';' separated list of default node names. Each entry may
				// carry an insert position, which AddSubNodesPositionToInsert strips from the name
				// and returns; a negative result means append. Names not found in the table are
				// ignored.
				Property = oDefaultNodeOld.GetProperty(DefaultProperties.ppAddSubNodes);
				if(Property!=General.DefaultPropertyNotFound)
				{
					//This is done to safeguard against multiple of ";" and " " in the end.
					Properties = Property.Split(';');
					for(j=0;j<Properties.Length;j=j+1)
					{
						SubProps = m_oHelperClass.SafeTrim(Properties[j]);
						iPos = m_oHelperClass.AddSubNodesPositionToInsert(ref SubProps);
						//By now, after removing the "&insertoffset_x" if it exists.
						ReplaceThisNode = (CDefaultNode) this.m_oEnv.m_oDefaultNodesTable[SubProps];

						if(ReplaceThisNode != null)
						{
							if(iPos < 0)		
							{
								oDefaultNodeOld.AddSubNode(ReplaceThisNode);
							}
							else
							{
								oDefaultNodeOld.AddSubNode(ReplaceThisNode, iPos);
							}
							// The link is two way: the child is added to the parent's sub node
							// list and the parent is recorded on the child.
							ReplaceThisNode.SetParent(oDefaultNodeOld);
						}
					}
				}
				Property = oDefaultNodeOld.GetProperty(DefaultProperties.ppAlsoRefer);
				if(Property!=General.DefaultPropertyNotFound)
				{
					// ppAlsoRefer is a ';' separated list of entries of the form "Original" or
					// "Original/NewName". An entry with no new name becomes "Original_<current
					// node name>", and the parent's overrides are then not applied to it.
					Properties = Property.Split(';');
					for(j=0;j<Properties.Length;j=j+1)
					{
						NewNodeNamePresent = false;
						Properties1 = Properties[j].Split('/');
						sOriginalNode = Properties1[0].Trim();
						if(m_oDefaultNodesTable.ContainsKey(sOriginalNode))
						{
							// oDefaultNodeOld is reused here to hold the referred node.
							// CurrentDefaultNode keeps the node whose property is being parsed,
							// and it becomes the copy's parent.
							oDefaultNodeOld = (CDefaultNode) m_oDefaultNodesTable[sOriginalNode];
							if(Properties1.Length >= 2)
							{
								sNewNodeName = Properties1[1].Trim();
							}
							else
							{
								sNewNodeName = "";
							}
							if(sNewNodeName == "")
							{
								NewNodeNamePresent = false;
								sNewNodeName = sOriginalNode + "_" + CurrentDefaultNode.m_sNodeName;
							}
							else
							{
								NewNodeNamePresent = true;
							}
							//At this point we have all we need
							NewDefaultNode = CreateDefaultNodeObject(sNewNodeName, oDefaultNodeOld);

							if(oDefaultNodeOld.m_oCopies == null)
							{
								oDefaultNodeOld.m_oCopies = new ArrayList(1);
							}

							oDefaultNodeOld.m_oCopies.Add(NewDefaultNode);

							m_oEnv.m_iNoOfDefaultNodes = m_oEnv.m_iNoOfDefaultNodes + 1;
							// New copies are collected in TempList and merged only after the loop.
							// Adding them to m_oDefaultNodesTable during the loop would change the
							// collection that is being indexed.
							TempList.Add(sNewNodeName, NewDefaultNode);
							CurrentDefaultNode.AddSubNode(NewDefaultNode);
							FillUpProperties(CurrentDefaultNode, NewDefaultNode, oDefaultNodeOld, NewNodeNamePresent);
							FormSubNodes(CurrentDefaultNode, NewDefaultNode, oDefaultNodeOld, TempList);
						}
					}
				}
			}
			for(i=0;i<TempList.Count;i++)
			{
				sKey = TempList.GetKey(i).ToString();
				// Adding to a SortedList throws when the name already exists, so a copy name that
				// clashes with an existing default node stops the merge.
				m_oDefaultNodesTable.Add(sKey, TempList.GetByIndex(i));
			}

			m_oDefaultNodesTable.TrimToSize();
			m_oDefaultNodes.TrimToSize();
			TempList.Clear();
			TempList = null;
			Properties = null;
		}
		#endregion

		#region virtual functions - PUBLIC

		/// <summary>
		/// This function is called to clear the entire tree view. The 
		/// tree is reduced to a single node in the ProcessTest Panel. The
		/// whole .cfg like tree structure is removed.
		/// </summary>
		/// <returns></returns>
		public bool Clear()
		{
			int i = 0;
			CTreeNode oTemporaryCTreeNode = null;

			m_oEnv.m_oCurrentSelectedNode = null;
			m_oEnv.m_oCurrentTreeNode = null;

			//Free the current control being displayed.
			m_oFormPanelView.FreeNode();
			
			//Clear the tree view
			m_tvTreeView.BeginUpdate();
			m_tvTreeView.Nodes.Clear();
			m_tvTreeView.EndUpdate();

			//Free up memory first.
			for(i=0;i<m_oEnv.m_oSubNodes.Count;i=i+1)
			{
				oTemporaryCTreeNode = (CTreeNode) m_oEnv.m_oSubNodes[i];
				oTemporaryCTreeNode.DeleteAllSubNodes();
			}
			
			//Then Empty the linked list itself.
			m_oEnv.m_oSubNodes.Clear();
			m_oEnv.m_oSubNodes.TrimToSize();
			oTemporaryCTreeNode = null;
			return true;
		}
		/// <summary>
		/// This function reads in the XML configuration file and
		/// initializes and creates the GUI-user-interface.
		/// </summary>
		/// <param name="sFileName">The file to read from.</param>
		/// <param name="bReadFile">Yes - read from the file.
		/// No - build the tree from the default nodes.</param>

		public bool InitTreeView(string sFileName, bool bReadFile)
		{
			CBlankMessage oBlank = new CBlankMessage();
			bool bFileReadAccessSuccessful = false;
			m_oEnv.m_bConfigFileChanged = false;

			if(bReadFile)
			{
				bFileReadAccessSuccessful = m_oXMLReadWrite.ReadConfigurationXMLFile(m_oSubNodes, sFileName);
				m_oDependencyManager.OnLoad(CKeys.General);
			}

			try
			{
				//We don't read from a file or file access has failed.
				if(bReadFile == false || 
					(bFileReadAccessSuccessful == false && InitOver == false))
				{
					//Show the proper Operation In Progress Message.

					oBlank.Show();
					oBlank.m_oTextBox.Text = m_oEnv.GetResource(90069);
					oBlank.Refresh();

					// A tree built from defaults is marked as changed so that it can be saved.
					m_oEnv.m_bConfigFileChanged = true;
					BuildTree(m_oDefaultNodes, null, null, true, true);									//We are using default nodes
				}
				else if(bFileReadAccessSuccessful == true)
				{
					//Show the proper Operation In Progress Message.
					oBlank.Show();
					oBlank.m_oTextBox.Text = m_oEnv.GetResource(90069);
					oBlank.Refresh();

					//Allow the saving business only if a change has been detected.
					if(m_oXMLReadWrite.LanguageIdsDifferent == true)
					{
						m_oEnv.m_bConfigFileChanged = true;
					}

					BuildTree(m_oSubNodes, null, null, false, true);									//We are using copies of default nodes created by file access
				}
			}
			catch(Exception e)
			{
				oBlank.Close();
                // oBlank is set to null here so that the Close below is not called a second time.
                oBlank = null;
				bFileReadAccessSuccessful = false;
				CExceptionLogger.WriteException(ToString(), e, false);
				BRATEZA.UTIL.CMessageBox.Show("CGenericNodeControl Exception has occured.");
			}
			if(oBlank!=null)
			{
				oBlank.Close();
			}
			oBlank = null;
			return bFileReadAccessSuccessful;
		}

		/// <summary>
		/// This function is used to get the name of the
		/// def file that is used for populating the controls.
		/// It is the name of def file with no path.
		/// </summary>
		/// <returns>The name of the def file</returns>              
		public string GetDefFile(string sVersionNumber)
		{           
			return "MagicPanelData.def";
		}

		/// <summary>
		/// This function should is called in the constructor for initializing
		/// all objects and default objects to their predefined state.
		/// </summary>
		/// <returns>true - successful
		/// false - Not Successful, something fatally wrong happened,
		/// forcing the application to exit.</returns>
		protected virtual bool Init()
		{
			bool bSuccess;
			bool bReadFile = true;
			
			bSuccess = m_oXMLReadWrite.ReadDefaultXMLFile(m_oDefaultNodes, m_oDefaultNodesTable);
			// Without the default definitions nothing can be built, so the form is flagged for
			// forced shutdown and the caller gets false.
			if(bSuccess == false)
			{
				m_oFormPanelView.m_bForcedShutDown = true;
				return false;
			}

			FormatAllDefaultNodes();

			//Load everything for default loading.

			m_oDependencyManager.OnDefaultLoad();

			//If the mode of operation is the template mode then set the right file.
			if(m_oEnv.m_iPanelViewMode == 3)
			{
				if(m_oEnv.m_sTemplateXMLFileName != General.PropertyNotFound)
				{
					m_sFileName = m_oEnv.m_sTemplateSaveDirectory + m_oEnv.m_sTemplateXMLFileName;
				}
				else
				{
					bReadFile = false;
				}
			}
			
			//If the mode of operation is CMS then set the right file.
			if(m_oEnv.m_iPanelViewMode == 1)
			{
				//We are trying to create a new file in DB.
				if(m_oEnv.CMSNewFile)
				{
					string sTempFile = m_oEnv.RPSTempFolderPath + "TempXMLFile.xml";
					string sSourceFile = m_oEnv.m_sDatabaseDirectory + GetDefFile("*");
					FileInfo fileToCopy = new FileInfo(sSourceFile);
					// The def file is copied with overwrite into the temporary folder, so a new
					// configuration never writes to the def file itself.
					fileToCopy.CopyTo(sTempFile, true);
					m_sFileName	= sTempFile;
				}
				else if(m_oEnv.m_sConfigurationXMLFileName != General.PropertyNotFound)
				{
					m_sFileName = m_oEnv.m_sXMLSaveDirectory + m_oEnv.m_sConfigurationXMLFileName;
				}
				else
				{
					bReadFile = false;
				}
			}
			
			m_oXMLReadWrite.ReadPanelOptionsFile(m_oEnv.m_sOptionsFileName);
			new ColorSettings(m_oEnv,false);
			InitTreeView(m_sFileName, bReadFile);
			m_oEnv.m_oDefaultNodes.TrimToSize();
			m_oEnv.m_oDefaultNodesTable.TrimToSize();

			//Towards the end garbage can be collected.
			m_oEnv.CallGarbageCollector();
			return true;
		}

		/// <summary>
		/// This function Everytime a context menu is clicked upon,
		/// The context menu will be again filled and again reloaded.
		/// This is because the context menu would be different for different
		/// children of this node, and it is hard to force one context menu
		/// to load different items. Everytime the context menu - EventHandler is
		/// all rewritten again. Common functionality is included.
		/// </summary>
		/// <param name="CurrentContextMenu"> The current context menu. </param>
		/// <returns></returns>
		public virtual bool AddDetailsToContextMenu(ContextMenu CurrentContextMenu)
		{
			ArrayList FinalNodeSetToCopyFrom = new ArrayList();
			CTreeNode CurrentCTreeNode = null;
			CDefaultNode oSelectedCurrentDefaultNode;
			CDefaultNode TempDefaultNode;
			MenuItem TempMenuItem = null;
			int i = 0;

			try
			{
				int iButtons = 0;
				int iSubNodesThatAreUserAddable = 0;
				
				if(CurrentContextMenu == null)
				{
					return false;
				}
				
				if(m_tvTreeView.SelectedNode == null)
				{
					return false;
				}

				this.TreeViewSingleClick();

				if(m_oEnv.m_oCurrentTreeNode == null)
				{
					return false;
				}

				CurrentCTreeNode = this.m_oEnv.m_oCurrentTreeNode;
				FinalNodeSetToCopyFrom.Clear();
				CurrentCTreeNode.GetAllPossibleSubNodes(FinalNodeSetToCopyFrom);
				oSelectedCurrentDefaultNode = CurrentCTreeNode.m_oDefaultNode;
				iButtons = FinalNodeSetToCopyFrom.Count;
				iSubNodesThatAreUserAddable = iButtons;

				for(i=0;i<FinalNodeSetToCopyFrom.Count;i++)
				{
					if(((CDefaultNode)FinalNodeSetToCopyFrom[i]).IsUserAddPossible == false)
					{
						iSubNodesThatAreUserAddable--;
					}
				}

				// With fewer than 5 user addable children, each one gets its own "add" menu item.
				// Otherwise a single insert item opens the insert dialog.
				if(iSubNodesThatAreUserAddable < 5)
				{
					//Add to the context menu all possible kinds of children from which the current node can take from.
					for(i=0;i<FinalNodeSetToCopyFrom.Count;i++)
					{
						TempDefaultNode = (CDefaultNode) FinalNodeSetToCopyFrom[i];
						if(this.m_oDeletion.IsDeletable(TempDefaultNode.m_sNodeName) && ((CDefaultNode) TempDefaultNode).IsUserAddPossible)
						{
							TempMenuItem = new CExtendedMenuItem(m_oEnv.GetResource(90006) + " " + TempDefaultNode.m_sDefaultDisplayName);
							((CExtendedMenuItem)TempMenuItem).Modifier = AdditionOperationViaContextMenu;
							((CExtendedMenuItem)TempMenuItem).Tag = TempDefaultNode;

							// Int32.MinValue is passed as the maximum argument, the same value
							// every addition check in this class uses.
							if(m_oAddition.IsAdditionPossible(this.m_oEnv.m_oCurrentTreeNode, this.m_oEnv.m_oCurrentSelectedNode, TempDefaultNode.m_sNodeName, 1, Int32.MinValue) == false)
							{
								TempMenuItem.Enabled = false;
							}
							else if(m_oEnv.GetReadWritePermission(1, false))
							{
								TempMenuItem.Enabled = true;
							}
							else
							{
								TempMenuItem.Enabled = false;
							}
							CurrentContextMenu.MenuItems.Add(TempMenuItem);
						}
					}
				}
				else
				{
					for(i=0;i<FinalNodeSetToCopyFrom.Count;i++)
					{
						TempDefaultNode = (CDefaultNode) FinalNodeSetToCopyFrom[i];
						if(this.m_oDeletion.IsDeletable(TempDefaultNode.m_sNodeName))
						{
							TempMenuItem = new MenuItem(m_oEnv.GetResource(90007));

							if(IsInsertDialogRequired(CurrentCTreeNode))
							{
								if(m_oEnv.GetReadWritePermission(1, false))
								{
									TempMenuItem.Enabled = true;
								}
								else
								{
									TempMenuItem.Enabled = false;
								}
							}
							else
							{
								TempMenuItem.Enabled = false;
							}
							CurrentContextMenu.MenuItems.Add(TempMenuItem);
							// Only one insert item is added, for the first deletable child type
							// found.
							break;
						}
					}
				}

				// The delete item is offered only for node types that can be deleted at all. It is
				// disabled when this particular node cannot be deleted or the user lacks delete
				// permission (2).
				if(this.m_oDeletion.IsDeletable(oSelectedCurrentDefaultNode.m_sNodeName))
				{
					TempMenuItem = new MenuItem(this.m_oEnv.GetResource(90008) + " " + oSelectedCurrentDefaultNode.m_sDefaultDisplayName);
					CurrentContextMenu.MenuItems.Add(TempMenuItem);
					if(this.m_oDeletion.IsDeletable(this.m_oEnv.m_oCurrentTreeNode, this.m_oEnv.m_oCurrentSelectedNode)==false)
					{
						TempMenuItem.Enabled = false;
					}
					else if(m_oEnv.GetReadWritePermission(2, false))
					{
						TempMenuItem.Enabled = true;
					}
					else
					{
						TempMenuItem.Enabled = false;
					}
				}

				if(FinalNodeSetToCopyFrom!=null)
				{
					FinalNodeSetToCopyFrom.Clear();
				}
				FinalNodeSetToCopyFrom = null;

				//Final check for the previous specifications.
				if(CurrentContextMenu.MenuItems.Count == 0)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			catch(Exception e)
			{
				this.DisplayMessagesObject.DisplayExceptionMessage(e);
				return false;
			}
		}

		/// <summary>
		/// This function is called when you want to display the corresponding
		/// property display screen, which would reflect and modify and uses
		/// the CTreeNode object.
		/// </summary>
		/// <returns>Dialog Result - Ok, Cancel, etc. according to what the user chooses
		/// by reading the contents of property screen.</returns>
		public virtual DialogResult ShowDialogFor(CTreeNode oNode)
		{
			return ShowDialogFor(oNode, null, false);
		}

		/// <summary>
		/// this function is called when we want to display a dialog with a custom resx file
		/// for display. This could take account of cases, when we have standard nodes 
		/// like padlock, etc. that could be configured from the other gui. Similarly for 
		/// syncro node or probemanager node or flash parameters.
		/// </summary>
		/// <param name="oNode">The tree node whose properties will be modified.</param>
		/// <param name="dlgResxfFileNameWithoutExt">dlgResxfFileNameWithoutExt Pass null to use the standard resx file
		/// or any other resx file that is known. This file name is assumed to be present in the same folder in which
		/// the running executable file is currently running. Please give only the name of the file and do not include
		/// its extension with it e.g. just writo "GenericNodeDlg" and not "GenericNodeDlg.resx".</param>
		/// <returns>Dialog Result - Ok, Cancel, etc. according to what the user chooses
		/// by reading the contents of property screen.</returns>
		public virtual DialogResult ShowDialogFor(CTreeNode oNode, string dlgResxfFileName, bool bIsAdvancedDlg)
		{
			string sSavedUsedRESXFile = null;
			CNodeDialog oObject;
			string sSortRequirement;
			string sValue;
			ArrayList oListOfPropsAllowed;
			ArrayList oCopyAllPropsOfDefaultNode;
            string sSavedName = null;
			int j;
			DialogResult Result = 0;

			oListOfPropsAllowed = new ArrayList(1);
			// The property values are copied before the dialog opens so that Cancel can restore
			// them. If the node has no properties, only its text is saved.
			oCopyAllPropsOfDefaultNode = oNode.GetProperties();

			if(oCopyAllPropsOfDefaultNode != null)
			{
				for(j=0;j<oCopyAllPropsOfDefaultNode.Count;j++)
				{
					sValue = oCopyAllPropsOfDefaultNode[j].ToString();	//It is probably dynamic now.
					oListOfPropsAllowed.Add(sValue);	//contains dynamic properties if any coming from the Tree Node now.
				}

			}
			else
			{
				oListOfPropsAllowed = null;
				sSavedName = oNode.NodeText;
			}
			oCopyAllPropsOfDefaultNode = null;

			sSavedUsedRESXFile = oNode.UsedRESXfile;

			oObject = m_oGUIManager.ReturnGUI(oNode, oNode.LinkedTreeNode, dlgResxfFileName);
			if(oObject!=null)
			{
				Result = oObject.DisplayNodeDialog();
				oObject.DisposeDialogEvents();
				
				if(Result == DialogResult.OK)
				{
					CTreeNode oTempNode;

					//check whether any "ReplaceWith" string has been set, and change the value of oNode.
					oTempNode = (CTreeNode) m_oEnv.GetObject(CEnvironmentClassKeys.ReplacedWithCTreeNode);
					// The dialog may swap in a replacement node through the environment. In that
					// case the updates and the sort apply to the replacement, and the key is
					// removed so the next dialog does not see it.
					if(oTempNode != null)
					{
						oNode = oTempNode;
						m_oEnv.RemoveObject(CEnvironmentClassKeys.ReplacedWithCTreeNode);
					}
					m_oDependencyManager.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oListOfPropsAllowed);
					
					if(!bIsAdvancedDlg)	//Sorting is applied only for the general dialog and not for the advanced dialog
					{
						sSortRequirement = this.m_oAddition.SortRequirement(oNode.m_oDefaultNode);
						if(sSortRequirement != General.PropertyNotFound)
						{
							if(!m_bDisableDefaultSort)
							{
								this.m_tvTreeView.BeginUpdate();
								this.m_oAddition.SortNodes(oNode.m_oParent, false, sSortRequirement, m_bUseModifierForSort, m_bModifierIsNodeName, m_sModifier);
								// The modifier sort applies to one sort only and is then turned
								// off.
								m_bUseModifierForSort = false;
								this.m_tvTreeView.EndUpdate();
							}
							// m_bDisableDefaultSort also skips just one sort and is then reset,
							// even if the sort did not run.
							m_bDisableDefaultSort = false;
						}
					}
				}
				else
				{
					if(oListOfPropsAllowed!=null)
					{
						for(j=0;j<oListOfPropsAllowed.Count;j++)
						{
							oNode.SetPropertyValue(j, oListOfPropsAllowed[j].ToString());
						}
					}
					else
					{
						oNode.NodeText = sSavedName;
					}
				}
				// The RESX file in use is restored whether the dialog was confirmed or cancelled.
				oNode.UsedRESXfile = sSavedUsedRESXFile;
			}
			oObject = null;
			return Result;
		}

		/// <summary>
		/// This function is called when a node from TreeView was double-clicked.
		/// It will call up the dialog or run the corresponding GUI registered for
		/// the CTreeNode of the corresponding CDefaultNode object.
		/// </summary>
		/// <returns>DialogResult.None if no node is selected, otherwise the
		/// result of the displayed dialog.</returns>
		public virtual DialogResult TreeViewDoubleClick()
		{
			DialogResult Result = DialogResult.None;
			CTreeNode oNode;
			string sDialogFile = null;
			string sSortRequirement;

			try
			{
				//I am going to treat this as a single click to make sure
				//that the node has been properly selected for processing.
				this.TreeViewSingleClick();
			
				if(m_oEnv.m_oCurrentSelectedNode == null)
				{
					return Result;
				}
				
				//At this point the i am guaranteed that the currently
				//selected node and the currently selected Tree node
				//are both stored in - CurrentSelectedNode and CurrentCTreeNode

				oNode = this.m_oDependencyManager.OnDoubleClick(this.m_oEnv.m_oCurrentTreeNode, ref sDialogFile);
				if(oNode == null)
				{
					oNode = m_oEnv.m_oCurrentTreeNode;
				}
				Result = ShowDialogFor(oNode, sDialogFile, false);

				// When the double click handler chose a different node to edit, the siblings of
				// the clicked node are sorted again, because the edit may have changed their sort
				// keys.
				if(oNode!=m_oEnv.m_oCurrentTreeNode && m_oEnv.m_oCurrentTreeNode.m_oParent != null && m_oEnv.m_oCurrentTreeNode.m_oDefaultNode!=null)
				{
					sSortRequirement = this.m_oAddition.SortRequirement(m_oEnv.m_oCurrentTreeNode.m_oDefaultNode);
					if(sSortRequirement != General.PropertyNotFound)
					{
						this.m_tvTreeView.BeginUpdate();
						this.m_oAddition.SortNodes(m_oEnv.m_oCurrentTreeNode.m_oParent, false, sSortRequirement, m_bUseModifierForSort, m_bModifierIsNodeName, m_sModifier);
						this.m_tvTreeView.EndUpdate();
					}
				}
				
				// A node its dialog replaced has left the tree and is not reselected.
				if(m_oEnv.m_oCurrentSelectedNode!=null && m_oEnv.m_oCurrentSelectedNode.TreeView!=null)
				{
					m_tvTreeView.SelectedNode = m_oEnv.m_oCurrentSelectedNode;
				}
			}
			catch(Exception e)
			{
				this.DisplayMessagesObject.DisplayExceptionMessage(e);
			}
			return Result;
		}

		/// <summary>
		/// Everytime a single click occurs on the tree view node, 
		/// many things need to be done.  This function is called
		/// to do them all. 
		/// </summary>
		public virtual void TreeViewSingleClick()
		{
			try
			{
				m_oEnv.m_oCurrentSelectedNode = m_tvTreeView.SelectedNode;
				if(m_oEnv.m_oCurrentSelectedNode == null)
				{
					m_oEnv.m_oCurrentTreeNode = null;
					return;
				}
				// Each tree view node's Tag holds its CTreeNode. The two current-node fields in
				// the environment are always set as a pair, or both to null.
				m_oEnv.m_oCurrentTreeNode = (CTreeNode) m_oEnv.m_oCurrentSelectedNode.Tag;
			}
			catch(Exception oException)
			{
				this.DisplayMessagesObject.DisplayExceptionMessage(oException);
				m_oEnv.m_oCurrentTreeNode = null;
				m_oEnv.m_oCurrentSelectedNode  = null;
			}
		}

		/// <summary>
		/// Call all the doubts of deletion and cascade the effects into our
		/// deletion manager.
		/// </summary>
		/// <param name="NodeToBeDeleted"></param>
		/// <param name="TreeNodeToBeDeleted"></param>
		public void CallAllDeletionDependencies(CTreeNode NodeToBeDeleted, TreeNode TreeNodeToBeDeleted)
		{
			m_oDependencyManager.OnDeletion(NodeToBeDeleted, TreeNodeToBeDeleted);
			// Dependents of children are notified after their parent, walking the whole subtree
			// before anything is removed.
			for(int i=0;i<NodeToBeDeleted.m_iNoOfSubNodes;i++)
			{	
				CallAllDeletionDependencies(NodeToBeDeleted.GetNode(i), NodeToBeDeleted.GetNode(i).LinkedTreeNode);
			}
		}

		/// <summary>
		/// This function is called when anybody chooses an item from a
		/// ContextMenuOperation. Be it a deletion/addition operation.
		/// This function processes all such actions.
		/// </summary>
		/// <param name="Selection">The selected string.</param>
		/// <param name="sender">The object passed by the handler.
		/// Here it should be a MenuItem object</param>
		/// <returns></returns>
		public virtual bool ProcessContextMenu(string Selection, object sender)
		{
			bool bOperationSuccessful = true;
			CTreeNode oCurrentCTreeNode;
			string[] sActionToBeTaken;
			string sAction;
			string sDefaultNodeName;
			int i;
			string sNodeNames;
			CDefaultNode oRetrievedDefaultNode;		//To Add
			SortedList oAdditionalInformationPassed = null;
			string sInsertMode;
			DialogResult DeleteResult = DialogResult.Yes;

			try
			{
				sAction = "";
				sNodeNames = "";
				i = 0;
				oAdditionalInformationPassed = new SortedList(1);
				m_oEnv.CallGarbageCollector();

				//There was no processing done on this message:-
				if(Selection == m_oEnv.GetResource(90007))
				{
					bOperationSuccessful = ProcessKeyPress(Keys.Insert);
					return bOperationSuccessful;
				}

				//From this has to do with the real work.
				sActionToBeTaken = Selection.Split(' ');
				sAction = sActionToBeTaken[0];
				for(i=1;i<sActionToBeTaken.Length;i++)
				{
					sNodeNames = sNodeNames + sActionToBeTaken[i];
					if(i<sActionToBeTaken.Length-1)
					{
						sNodeNames = sNodeNames + " ";
					}
				}
				
				TreeViewSingleClick();

				if(m_oEnv.m_oCurrentTreeNode == null)
				{
					return false;
				}
				oCurrentCTreeNode = m_oEnv.m_oCurrentTreeNode;

				if(sAction == m_oEnv.GetResource(90006))
				{
					// The display name is mapped back to a default node name among the children
					// allowed below the current node.
					sDefaultNodeName = ConvertToNodeName(sNodeNames, oCurrentCTreeNode, true, false);
					oRetrievedDefaultNode = (CDefaultNode) m_oDefaultNodesTable[sDefaultNodeName];
					//Now assuming that the is a valid operation we are going to add these nodes to the current tree view.
					if(this.IsAdditionPossible(m_oEnv.m_oCurrentSelectedNode, sDefaultNodeName, 1, Int32.MinValue, true))
					{
						sInsertMode = oRetrievedDefaultNode.m_iInsertMode.ToString();
						// SelectNewAddedNode asks AddNodes to publish the new tree node as
						// NewSelectedTreeNode so it can be selected afterwards. The key is removed
						// again once the node is selected.
						m_oEnv.AttachObject(CEnvironmentClassKeys.SelectNewAddedNode, DefaultPropertyValues.YES);
						m_tvTreeView.BeginUpdate();
						if(sInsertMode != DefaultPropertyValues.NO)
						{
							m_oAddition.AddNodes(oCurrentCTreeNode, m_oEnv.m_oCurrentSelectedNode, oRetrievedDefaultNode, 1, true, 0, true);
						}
						else
						{
							m_oAddition.AddNodes(oCurrentCTreeNode, m_oEnv.m_oCurrentSelectedNode, oRetrievedDefaultNode, 1, false, 0, true);
						}
						m_tvTreeView.EndUpdate();
						if(m_oEnv.GetObject(CEnvironmentClassKeys.NewSelectedTreeNode) != null)
						{
							m_tvTreeView.SelectedNode = (TreeNode) m_oEnv.GetObject(CEnvironmentClassKeys.NewSelectedTreeNode);
						}
						m_oEnv.RemoveObject(CEnvironmentClassKeys.SelectNewAddedNode);
					}
					else
					{
						oAdditionalInformationPassed.Clear();
						oAdditionalInformationPassed.Add(CKeys.NodeNameUnderConsideration, sDefaultNodeName);
						DisplayMessagesObject.DisplayMessage(1, 0, 3, 1, oAdditionalInformationPassed);
						bOperationSuccessful = false;
					}
				}
				else if(sAction == m_oEnv.GetResource(90008))		// Delete
				{
					if(IsDeletable(m_oEnv.m_oCurrentTreeNode, this.m_oEnv.m_oCurrentSelectedNode))
					{
						oAdditionalInformationPassed.Clear();
						oAdditionalInformationPassed.Add(CKeys.NodeUnderConsideration, m_oEnv.m_oCurrentTreeNode);
                        if (!m_bDoNotShowMessageBox)
                        {
                            DeleteResult = DisplayMessagesObject.DisplayMessage(2, 5, 0, 1, oAdditionalInformationPassed);
                        }
                        else
                        {
                            DeleteResult = DialogResult.Yes;
                        }
						if(DeleteResult == DialogResult.Yes)
						{
							this.m_tvTreeView.BeginUpdate();
							DisplayMessagesObject.DisplaySpecialMessage(0);
							// Dependents are told of the whole subtree before the node is removed,
							// while the nodes are still linked.
							CallAllDeletionDependencies(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode);

							m_oDeletion.DeleteNode(oCurrentCTreeNode, m_oEnv.m_oCurrentSelectedNode);
							DisplayMessagesObject.EndSpecialMessage();
							this.m_tvTreeView.EndUpdate();
						}
					}
					else
					{
						oAdditionalInformationPassed.Clear();
						oAdditionalInformationPassed.Add(CKeys.NodeUnderConsideration, m_oEnv.m_oCurrentTreeNode);
						DisplayMessagesObject.DisplayMessage(2, 0, 1, 1, oAdditionalInformationPassed);
						bOperationSuccessful = false;
					}
				}
				
				oCurrentCTreeNode = null;
				oRetrievedDefaultNode = null;
				
				if(oAdditionalInformationPassed != null)
				{
					oAdditionalInformationPassed.Clear();
					oAdditionalInformationPassed = null;
				}
			}
			catch(Exception oException)
			{
				bOperationSuccessful = false;
				this.DisplayMessagesObject.DisplayExceptionMessage(oException);
			}
			//Towards the end garbage can be collected.
			m_oEnv.CallGarbageCollector();
			return bOperationSuccessful;
		}

		/// <summary>
		/// This function is called by context menu addition and deletion options.
		/// It checks whether any user addable sub node can be added below the node.
		/// </summary>
		/// <param name="oSelectedNode"></param>
		/// <returns></returns>
		protected bool IsInsertDialogRequired(CTreeNode oSelectedNode)
		{
			int i;
			string Property;
			bool bActualResult = false;
			ArrayList CollectAllPossibleSubNodes = new ArrayList();
			try
			{
				CollectAllPossibleSubNodes.Clear();
				if(oSelectedNode!=null)
				{
					CDefaultNode oAllowedSubNode = null;
					oSelectedNode.GetAllPossibleSubNodes(CollectAllPossibleSubNodes);
					for(i=0;i<CollectAllPossibleSubNodes.Count;i++)
					{
						oAllowedSubNode = (CDefaultNode) CollectAllPossibleSubNodes[i];
						Property = oAllowedSubNode.m_sNodeName;
						if(this.m_oAddition.IsAdditionPossible(oSelectedNode, oSelectedNode.LinkedTreeNode, Property, 1, Int32.MinValue) && oAllowedSubNode.IsUserAddPossible)
						{
							bActualResult = true;
							break;
						}
					}
				}
				CollectAllPossibleSubNodes.Clear();
				CollectAllPossibleSubNodes = null;
				return bActualResult;
			}
			catch(Exception e)
			{
				this.DisplayMessagesObject.DisplayExceptionMessage(e);
				return bActualResult;
			}
		}
		/// <summary>
		/// This method should be overridden inside appropriately in possible child classes.
		/// </summary>
		/// <returns>Instance of insert dialog in this base class.</returns>
		protected virtual CInsertDialog GetInsertDialog()
		{
			return new CInsertDialog(m_oEnv);
		}

		/// <summary>
		/// 	This function is called when Context Menu Deletion or keypress insert is called upon.
		/// 	The function checks whether any dialog needs to be displayed for even performing an operation
		/// 	at all.
		/// 	Clicking up ok or cancel on the insert Dialog should have no side-effects at all.
		/// </summary>
		/// <param name="oSelectedNode"></param>
		/// <returns></returns>
		protected virtual bool ShowInsertDialog(CTreeNode oSelectedNode, CTreeNode oCurrentNode)
		{
			// All Show Control Dialog Functionality
			bool bDialogRequired = false;
			int iPositionAt = 0;
			int i;
			bool bMakeOneTimeDerived = false;
			CDefaultNode TempDefaultNode = null;
			string sPreviousValue = "";
			string sNewValue = "";
			DialogResult ShowControlResult = DialogResult.Cancel;
			SortedList MessageList = new SortedList(1);
			ArrayList m_oNodesToBeAdded = new ArrayList(1);
            CInsertDialog oInsertDialog = null;

			MessageList.Clear();
            oInsertDialog = GetInsertDialog();
			if(IsInsertDialogRequired(oSelectedNode))
			{
				oInsertDialog.SetValue(oSelectedNode, oSelectedNode.LinkedTreeNode);
				ShowControlResult = oInsertDialog.NodesToBeAdded(m_oNodesToBeAdded);
				// A count is never negative, so this test always passes and the dialog counts as
				// shown even if the user picked nothing.
				if(m_oNodesToBeAdded.Count >= 0)
				{
					bDialogRequired = true;
				}
				else
				{
					bDialogRequired = false;							
				}
			}
			else
			{
				MessageList.Add(CKeys.NodeUnderConsideration, this.m_oEnv.m_oCurrentTreeNode);
				this.DisplayMessagesObject.DisplayMessage(1, 8, 0, 1, MessageList);
				bDialogRequired = false;
			}

			if(bDialogRequired == true)
			{
				CAddition.TypeOfAdditionOperationGoingOn = AdditionType.InsertDialog;
				if(ShowControlResult == DialogResult.OK)
				{		
					CProgressBar oMyProgressBar = null;

					if(m_oNodesToBeAdded.Count>1)
					{
						oMyProgressBar = new CProgressBar(m_oEnv);
						oMyProgressBar.m_oProgressBar.Maximum = m_oNodesToBeAdded.Count;
						oMyProgressBar.m_oProgressBar.Minimum = 0;
						oMyProgressBar.Show();
						oMyProgressBar.Refresh();
						// With more than one node, this shared progress bar replaces the one
						// AddNodes would show for each call. The original state is restored
						// afterwards.
						m_oAddition.m_bToShowProgressBar = false;
						m_oAddition.m_oProgressBar		 = oMyProgressBar;
					}

					m_tvTreeView.BeginUpdate();

					if(m_oInsertDialogAdditionPositionControl == AdditionOptions.InsertDialog_InsertAfterCurrentPosition && oCurrentNode!=null)
					{
						iPositionAt = oCurrentNode.m_iIndex; 
					}
					for(i=0;i<m_oNodesToBeAdded.Count;i++)
					{
						// Permission is checked again before every node. A denial stops the
						// remaining additions, but the nodes already added stay.
						if(m_oEnv.GetReadWritePermission(1, true) == false)
						{
							break;
						}
						sNewValue = m_oNodesToBeAdded[i].ToString();
						// The default node is looked up again only when the name changes, because
						// the dialog list may repeat a name for multiple instances.
						if(sPreviousValue != sNewValue)
						{
							sPreviousValue = sNewValue;
							TempDefaultNode = (CDefaultNode) m_oDefaultNodesTable[sNewValue];
							if(TempDefaultNode.m_iInsertMode.ToString() == DefaultPropertyValues.YES)
							{
								bMakeOneTimeDerived = true;
							}
							else
							{
								bMakeOneTimeDerived = false;
							}
						}

						if(m_oInsertDialogAdditionPositionControl == AdditionOptions.DargAndDrop_InsertBeforeCurrentNode)
						{
							iPositionAt = i;
						}
						else if(m_oInsertDialogAdditionPositionControl == AdditionOptions.InsertDialog_InsertBeforeCurrentPosition)
						{
							if(oCurrentNode != null)
							{
								iPositionAt = oCurrentNode.m_iIndex;
							}
							else
							{
								iPositionAt = i;
							}
						}
						else if(m_oInsertDialogAdditionPositionControl == AdditionOptions.InsertDialog_InsertAfterCurrentPosition)
						{
							if(oCurrentNode!=null)
							{
								// Insert-after keeps the nodes in dialog order, placing each one a
								// step further right after the current node.
								iPositionAt = iPositionAt +1;
							}
							else
							{
								iPositionAt = i;
							}
						}
						else
						{
							// With any other option the nodes are appended at the end of the
							// currently selected tree node.
							iPositionAt = m_oEnv.m_oCurrentSelectedNode.Nodes.Count;
						}
						if(TempDefaultNode!=null)
						{
							m_oAddition.AddNodes(oSelectedNode, oSelectedNode.LinkedTreeNode, TempDefaultNode, 1, bMakeOneTimeDerived, iPositionAt, true);
						}
					}
					
					m_tvTreeView.EndUpdate();
					
					if(m_oNodesToBeAdded.Count>1)
					{
						m_oAddition.m_bToShowProgressBar = true;
						m_oAddition.m_oProgressBar		 = null;

						oMyProgressBar.Close();
					}
					if(m_oEnv.GetObject(CEnvironmentClassKeys.NewSelectedTreeNode) != null)
					{
						m_tvTreeView.SelectedNode = (TreeNode) m_oEnv.GetObject(CEnvironmentClassKeys.NewSelectedTreeNode);
					}
				}
				CAddition.TypeOfAdditionOperationGoingOn = AdditionType.NotDefined;
			}
			if(MessageList!=null)
			{
				MessageList.Clear();
				MessageList = null;
			}
			if(m_oNodesToBeAdded!=null)
			{
				m_oNodesToBeAdded.Clear();
				m_oNodesToBeAdded = null;
			}
			return bDialogRequired;
		}

		/// <summary>
		/// This function is called by ProcessButtonPress and ProcessKeyPress(delete button only).
		/// </summary>
		public bool DeleteNode(CTreeNode oNode, SortedList oAdditionalInformationPassed)
		{
			SortedList oAdditionalInformationPassed1;
			bool bCreatedNewObject  = false;
			bool bReturnValue = true;
	
			if(oAdditionalInformationPassed!=null)
			{
				oAdditionalInformationPassed1 = oAdditionalInformationPassed;
			}
			else
			{
				oAdditionalInformationPassed1 = new SortedList();
				bCreatedNewObject = true;
			}

			if(m_oEnv.GetReadWritePermission(2, false))
			{
				if(oNode == null)
				{
					bReturnValue = false;
				}
				else
				{
					DialogResult Result;
					oAdditionalInformationPassed1.Add(CKeys.NodeUnderConsideration, oNode);
					if(m_oDeletion.IsDeletable(oNode, oNode.LinkedTreeNode))
					{
						Result = DisplayMessagesObject.DisplayMessage(2, 5, 0, 1, oAdditionalInformationPassed1);
					}
					else
					{
						Result = DialogResult.No;
						DisplayMessagesObject.DisplayMessage(2, 0, 1, 1, oAdditionalInformationPassed1);
					}

					if(Result == DialogResult.Yes)
					{
						m_tvTreeView.BeginUpdate();
						DisplayMessagesObject.DisplaySpecialMessage(0);
						CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
						m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
						DisplayMessagesObject.EndSpecialMessage();
						m_tvTreeView.EndUpdate();
					}
					else
					{
						bReturnValue = false;
					}
				}
			}
			else
			{
				bReturnValue = false;
			}

			if(bCreatedNewObject)
			{
				oAdditionalInformationPassed1.Clear();
				oAdditionalInformationPassed1 = null;
			}

			return bReturnValue;
		}

		/// <summary>
		/// This function is called when there is a keypress event.
		/// </summary>
		/// <param name="KeyPress"> the sender object denotes the node to which
		/// the event is associated with.</param>
		/// <returns></returns>
		public virtual bool ProcessKeyPress(Keys KeyPress)
		{
			int i = 0;
			bool bRequired = false;
			bool bReturnValue = false;
			CTreeNode oCurrentCTreeNode;
			string sDerivedType = "";
			ArrayList AllPossibleSubNodes = new ArrayList();
			SortedList oAdditionalInformationPassed = new SortedList(1);
			oAdditionalInformationPassed.Clear();

			TreeViewSingleClick();
			AllPossibleSubNodes.Clear();
			oCurrentCTreeNode = m_oEnv.m_oCurrentTreeNode;
			if(oCurrentCTreeNode != null)
			{
				oCurrentCTreeNode.GetAllPossibleSubNodes(AllPossibleSubNodes);
			}
			m_oEnv.CallGarbageCollector();
			
			switch(KeyPress)
			{
				case Keys.Insert:
					if(m_oEnv.GetReadWritePermission(1, false))
					{
						if(oCurrentCTreeNode == null)
						{
							return false;
						}

						// Insert opens the dialog only if at least one possible child has
						// ppDeletable set to YES. Other children cannot be added by the user.
						for(i=0;i<AllPossibleSubNodes.Count;i=i+1)
						{
							sDerivedType = ((CDefaultNode)AllPossibleSubNodes[i]).GetProperty(DefaultProperties.ppDeletable);
							if(sDerivedType==DefaultPropertyValues.YES)
							{
								bRequired = true;
								break;
							}
						}

						if(bRequired==true)
						{
							bReturnValue = ShowInsertDialog(oCurrentCTreeNode, null);
						}
					}

					else
					{
						return false;
					}
					break;
				case Keys.Delete:
					if(oCurrentCTreeNode != null)
					{
						bReturnValue = DeleteNode(oCurrentCTreeNode, oAdditionalInformationPassed);
					}
					break;
				case Keys.Enter:
					TreeViewDoubleClick();
					break;
			}
			if(oAdditionalInformationPassed!=null)
			{
				oAdditionalInformationPassed.Clear();
				oAdditionalInformationPassed = null;
			}
			AllPossibleSubNodes.Clear();
			AllPossibleSubNodes = null;
			m_oEnv.CallGarbageCollector();
			return bReturnValue;
		}

		/// <summary>
		/// This function is called when the buttons are pressed in the panel view.
		/// Ok, Cancel, Apply, etc.
		/// Base - supports ok and cancel.
		/// </summary>
		/// <param name="ButtonTag"></param>
		/// <returns></returns>
		public virtual bool ProcessPanelViewButtonPress(string ButtonTag)
		{

			DialogResult Result = DialogResult.Cancel;
			
			//Towards the end garbage can be collected.
			m_oEnv.CallGarbageCollector();

			//Either Ok or Save.
			bool bReturnValue = true;
			if(ButtonTag == ButtonTags.Ok || ButtonTag == ButtonTags.Save)
			{
				string sTemp;
				// The consistency check runs only when m_iReadWriteOptions is 0 and no
				// NoNeedToShowConfirmation object is attached.
				// m_bAlwaysAskAQuestionForConsistencyCheck takes precedence over the plain on-save
				// flag.
				if(m_oEnv.m_iReadWriteOptions == 0 &&
					m_oEnv.GetObject(CEnvironmentClassKeys.NoNeedToShowConfirmation) == null)
				{
					if(m_bAlwaysAskAQuestionForConsistencyCheck)
					{
						Result = DisplayMessagesObject.DisplayMessage(9, 19, 0, 1, null);
						if(Result == DialogResult.Yes)
						{
							m_oDependencyManager.PerformConsistencyCheck();
						}
					}
					else if(m_bConsistencyCheckRequiredOnSave == true)
					{
						m_oDependencyManager.PerformConsistencyCheck();
					}
				}

				if(m_oEnv.CMSNewFile)
				{
					if(m_oEnv.GetObject(CEnvironmentClassKeys.NoNeedToShowConfirmation) == null ||
						m_oEnv.GetObject(CEnvironmentClassKeys.AskForCMSFileName) != null)
					{
						SaveFileDialog oMyDialog = new SaveFileDialog();
						oMyDialog.AddExtension = true;
						oMyDialog.CheckPathExists = true;
						oMyDialog.CreatePrompt = false;
						oMyDialog.DefaultExt = "xml";
						oMyDialog.InitialDirectory = m_oEnv.m_sXMLSaveDirectory;
						oMyDialog.OverwritePrompt = true;
						oMyDialog.ShowHelp = false;
						oMyDialog.Title = m_oEnv.m_sGeneralCaption;
						oMyDialog.ValidateNames = true;
						oMyDialog.Filter = "XML|*.xml";
						oMyDialog.FilterIndex = 0;
						oMyDialog.ShowDialog();
						if(oMyDialog.FileName != null && oMyDialog.FileName != "")
						{
							//Now since a file name has been given change the file name settings.
							bool ProceedSave = true;
							string sDirName = System.IO.Path.GetDirectoryName(oMyDialog.FileName);

							if(sDirName.EndsWith(@"\") == false)
							{
								sDirName = sDirName + @"\";
							}

							// The comparison is case sensitive. Yes keeps the chosen folder, No
							// saves the chosen file name in the standard XML folder, and Cancel
							// stops the save.
							if(String.Compare(sDirName, m_oEnv.m_sXMLSaveDirectory,false) != 0)
							{
								DialogResult TempResult = DialogResult.Cancel;
								TempResult = BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(10458), m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
								ProceedSave = false;
								bReturnValue = false;
								if(TempResult == DialogResult.Yes)
								{
									ProceedSave = true;
									bReturnValue = true;
								}
								else if(TempResult == DialogResult.No)
								{
									ProceedSave = true;
									bReturnValue = true;
									sDirName = m_oEnv.m_sXMLSaveDirectory;
								}
							}

							if(ProceedSave == true)
							{
								m_oEnv.m_sXMLSaveDirectory			=	sDirName;
								m_oEnv.m_sConfigurationXMLFileName	=	System.IO.Path.GetFileName(oMyDialog.FileName);
								m_sFileName					=	m_oEnv.m_sXMLSaveDirectory	+ 
																			m_oEnv.m_sConfigurationXMLFileName;
								m_oEnv.CMSNewFile = false;
								m_oFormPanelView.UpdateAllCaptions(m_sFileName);
								m_oFormPanelView.Refresh();
								// The root node's display name is refreshed because the file name
								// has changed.
								m_oDependencyManager.UpdateDisplayNameOfNode((CTreeNode) m_oEnv.m_oSubNodes[0],((CTreeNode) m_oEnv.m_oSubNodes[0]).LinkedTreeNode);
							}
						}
						else
						{
							bReturnValue = false;
						}
					}
				}
				if(bReturnValue==true)
				{
					CTreeNode oTempNode = (CTreeNode) m_oSubNodes[0];
					// Before every save, the root node's property named by resource 20002 is
					// stamped with the current local time.
					oTempNode.SetPropertyValue(m_oEnv.GetResource(20002), System.DateTime.Now.ToString());
					// Modes 1 and 2 save to the configuration file and mode 3 to the template. In
					// any other mode nothing is written, but the call still returns true.
					if(m_oEnv.m_iPanelViewMode == 1 || m_oEnv.m_iPanelViewMode == 2)
					{
						sTemp = m_oEnv.m_sXMLSaveDirectory + m_oEnv.m_sConfigurationXMLFileName;
						m_oXMLReadWrite.SaveConfigurationXMLFile(oTempNode, sTemp);
					}
					if(m_oEnv.m_iPanelViewMode == 3)
					{
						sTemp = m_oEnv.m_sTemplateSaveDirectory + m_oEnv.m_sTemplateXMLFileName;
						m_oXMLReadWrite.SaveConfigurationXMLFile(oTempNode, sTemp);
					}
				}
			}
			//Towards the end garbage can be collected.
			m_oEnv.CallGarbageCollector();
			return bReturnValue;
		}

		/// <summary>
		/// This function is called from buttons on the main menu.
		/// But they have been taken to the toolbar.
		/// </summary>
		/// <param name="ButtonTag"></param>
		/// <param name="MainMenuBar"></param>
		/// <param name="MainToolBar"></param>
		/// <returns></returns>
		public virtual bool ProcessToolBarButtonPress(string ButtonTag, MainMenu MainMenuBar, ToolBar MainToolBar)
		{
			//Towards the end garbage can be collected.
			m_oEnv.CallGarbageCollector();
			bool bResult;

			SortedList oMessage = new SortedList(1);
			oMessage.Add(CKeys.MainMenu, MainMenuBar);
			oMessage.Add(CKeys.ToolBar, MainToolBar);
			bResult = m_oToolBarOperationsManager.ProcessButton(ButtonTag, oMessage);
			oMessage.Clear();
			oMessage = null;
			//Towards the end garbage can be collected.
			m_oEnv.CallGarbageCollector();
			return bResult;
		}

		/// <summary>
		/// Called after a node has changed its position. Nothing is done in the base class.
		/// </summary>
		/// <param name="oMovedNode"></param>
		/// <param name="oMovedTreeNode"></param>
		protected virtual void PositionShift(CTreeNode oMovedNode, TreeNode oMovedTreeNode)
		{
		}

		/// <summary>
		/// Sets up the properties of a freshly copied node. Auto fill and auto
		/// increment properties are reset, on copy set properties are assigned.
		/// </summary>
		/// <param name="oNewCopiedNode">The newly copied node.</param>
		protected virtual void ProcessNewNode(CTreeNode oNewCopiedNode)
		{
			int i = 0;
			int iPropertyPosition = 0;
			string sKey = null;
			string sValue = null;
			string sDefaultValue = null;
			string sPropertyName = null;
			string[] sKeyParts = null;
			CDefaultNode oDefaultNode = oNewCopiedNode.m_oDefaultNode;

			for(i=0;i<oDefaultNode.m_oDefaultProperties.Count;i++)
			{
				sKey = oDefaultNode.m_oDefaultProperties.GetKey(i).ToString();
				if(sKey.StartsWith(DefaultProperties.ppAutoFill) || sKey.StartsWith(DefaultProperties.ppAutoIncr))
				{
					// Key layout is <prefix>_<x>_<property>. Part 2 is resolved by GetFormatValue
					// into the property name to reset.
					sKeyParts = sKey.Split('_');
					sValue = m_oHelperClass.GetFormatValue(sKeyParts[2], m_oEnv, oNewCopiedNode);
					if(sValue != General.PropertyNotFound)
					{
						iPropertyPosition = oNewCopiedNode.GetPropertyPosition(sValue);
						sDefaultValue = oDefaultNode.m_oProperties[iPropertyPosition].ToString();
						if(sKey.StartsWith(DefaultProperties.ppAutoIncr) || sDefaultValue == "null")
						{
							// Auto increment properties, and auto fill properties whose default is
							// the text "null", restart at "0" in a copy. Other auto fill
							// properties go back to their default value.
							oNewCopiedNode.SetPropertyValue(iPropertyPosition, "0");
						}
						else
						{
							oNewCopiedNode.SetPropertyValue(iPropertyPosition, sDefaultValue);
						}
						oNewCopiedNode.SetDisableStatus(iPropertyPosition, false);
					}
				}
			}

			// The OnCopy_Set values are applied after the auto reset, so they win when both target
			// the same property.
			for(i=0;i<oDefaultNode.m_oDefaultProperties.Count;i++)
			{
				sKey = oDefaultNode.m_oDefaultProperties.GetKey(i).ToString();
				sValue = oDefaultNode.m_oDefaultProperties.GetByIndex(i).ToString();
				if(sKey.StartsWith(DefaultProperties.ppOnCopy_Set))
				{
					sKeyParts = sKey.Split('_');
					sPropertyName = m_oHelperClass.GetFormatValue(sKeyParts[2], m_oEnv, oNewCopiedNode);
					if(sPropertyName != General.PropertyNotFound)
					{
						iPropertyPosition = oNewCopiedNode.GetPropertyPosition(sPropertyName);
						oNewCopiedNode.SetPropertyValue(iPropertyPosition, sValue);
						oNewCopiedNode.SetDisableStatus(iPropertyPosition, false);
					}
				}
			}
		}

		/// <summary>
		/// Creates a copy of a node and adds it below the given node.
		/// </summary>
		/// <param name="oBelow">The new parent.</param>
		/// <param name="oCopy">The node to be copied.</param>
		/// <param name="iAtIndex">The position to insert at.</param>
		protected virtual void ProcessCopy(CTreeNode oBelow, CTreeNode oCopy, int iAtIndex)
		{
			int iInsertAt = iAtIndex;
			CTreeNode oNewNode = new CTreeNode(oCopy);
			oNewNode.m_oParent = oBelow;
			ProcessNewNode(oNewNode);
			// OnBeforeCopy may change the insert position. For insert mode YES, the position is
			// then recomputed from the original index, which replaces that change.
			m_oDependencyManager.OnBeforeCopy(oCopy, oBelow, oNewNode, ref iInsertAt);
			m_oDependencyManager.OnBeforeAddition(oNewNode);
			if(oCopy.m_oDefaultNode.m_iInsertMode.ToString() == DefaultPropertyValues.YES)
			{
				iInsertAt = m_oAddition.AdjustInsertPositionForMove(iAtIndex, true, oBelow, oNewNode, DragDropEffects.Copy);
			}
			m_tvTreeView.BeginUpdate();
			m_oAddition.AddNodes(oBelow, oBelow.LinkedTreeNode, oNewNode, iInsertAt, DragDropEffects.Copy, m_bSaveMoveCopiedNodeReferences);
			m_tvTreeView.EndUpdate();
			m_tvTreeView.SelectedNode = oNewNode.LinkedTreeNode;
			m_oDependencyManager.OnCopyOfMainNode(oNewNode, oNewNode.LinkedTreeNode);
		}

		/// <summary>
		/// Moves a node below the given node.
		/// </summary>
		/// <param name="oBelow">The new parent.</param>
		/// <param name="oMove">The node to be moved.</param>
		/// <param name="iNewIndex">The position to insert at.</param>
		/// <param name="bSameParent"></param>
		protected virtual void ProcessMove(CTreeNode oBelow, CTreeNode oMove, int iNewIndex, bool bSameParent)
		{
			bool bAlreadyRemoved = false;
			int iInsertAt = iNewIndex;

			m_tvTreeView.BeginUpdate();
			// MoveSetup may detach the node itself. It also receives iNewIndex, but only
			// iInsertAt, after OnBeforeMove, decides where the node goes.
			m_oDependencyManager.MoveSetup(oMove, oBelow, ref iNewIndex, ref bAlreadyRemoved);
			if(bAlreadyRemoved == false)
			{
				oMove.m_oParent.LinkedTreeNode.Nodes.Remove(oMove.LinkedTreeNode);
				oMove.m_oParent.m_oSubNodes.Remove(oMove);
			}
			m_oDependencyManager.OnBeforeMove(oMove, oBelow, ref iInsertAt);
			oMove.m_oParent = oBelow;
			// An index past the end appends. The node was already removed, so for a move within
			// the same parent the old indices to its right have moved down by one.
			if(iInsertAt < oBelow.m_iNoOfSubNodes)
			{
				oBelow.m_oSubNodes.Insert(iInsertAt, oMove);
				oBelow.LinkedTreeNode.Nodes.Insert(iInsertAt, oMove.LinkedTreeNode);
			}
			else
			{
				oBelow.m_oSubNodes.Add(oMove);
				oBelow.LinkedTreeNode.Nodes.Add(oMove.LinkedTreeNode);
			}
			m_tvTreeView.EndUpdate();
			m_tvTreeView.SelectedNode = oMove.LinkedTreeNode;
			m_oDependencyManager.OnMove(oMove, oMove.LinkedTreeNode);
		}

		/// <summary>
		/// This function is called when a tree node is dropped on another tree node,
		/// either for a copy or for a move.
		/// </summary>
		/// <param name="oDroppedAt">The tree node on which the item was dropped.</param>
		/// <param name="oDroppedItem">The dropped tree node.</param>
		/// <param name="oDragDropEffects">Copy or Move.</param>
		/// <returns>true if the operation was performed.</returns>
		public virtual bool ProcessMoveOperation(TreeNode oDroppedAt, TreeNode oDroppedItem, DragDropEffects oDragDropEffects)
		{
			bool bOperationSuccessful = false;
			CTreeNode oDroppedAtCTreeNode = (CTreeNode) oDroppedAt.Tag;
			CTreeNode oDroppedCTreeNode = (CTreeNode) oDroppedItem.Tag;
			int iIndex = oDroppedAtCTreeNode.m_iIndex;
			int iMessageCategory = 4;
			SortedList oAdditionalInformationPassed = new SortedList();

			m_oEnv.RemoveObject(CKeys.GeneratedErrorMessage);
			m_oEnv.CallGarbageCollector();

			if(oDragDropEffects == DragDropEffects.None)
			{
				return bOperationSuccessful;
			}
			if(oDragDropEffects == DragDropEffects.Copy)
			{
				// m_bCopyOperationGoingOn is static and is cleared on every exit from this method
				// except the Move permission refusal, which returns before the flag could be set.
				CTreeNode.m_bCopyOperationGoingOn = true;
			}
			else
			{
				iMessageCategory = 3;
				CTreeNode.m_bCopyOperationGoingOn = false;
			}
			if(m_oEnv.GetReadWritePermission(3, true) == false && oDragDropEffects == DragDropEffects.Move)
			{
				return bOperationSuccessful;
			}
			if(m_oEnv.GetReadWritePermission(4, true) == false && oDragDropEffects == DragDropEffects.Copy)
			{
				CTreeNode.m_bCopyOperationGoingOn = false;
				return bOperationSuccessful;
			}

			oAdditionalInformationPassed.Add(CKeys.NodeUnderConsideration, oDroppedCTreeNode);

			// When PasteBelowCheckFirst is set, the drop target is tried as the new parent first
			// and the node goes to index 0. Otherwise sibling placement is preferred.
			if(PasteBelowCheckFirst)
			{
				if(oDroppedAtCTreeNode.CanBeSubNode(oDroppedCTreeNode.m_oDefaultNode))
				{
					iIndex = 0;
					if(m_oAddition.CheckMoveRequest(oDroppedCTreeNode, oDroppedAtCTreeNode, oDragDropEffects))
					{
						if(oDragDropEffects == DragDropEffects.Copy)
						{
							ProcessCopy(oDroppedAtCTreeNode, oDroppedCTreeNode, iIndex);
						}
						else
						{
							ProcessMove(oDroppedAtCTreeNode, oDroppedCTreeNode, iIndex, true);
						}
						bOperationSuccessful = true;
					}
					else
					{
						bOperationSuccessful = false;
					}
				}
				else
				{
					DisplayMessagesObject.GetMessage(iMessageCategory, 0, 2, 3, oAdditionalInformationPassed, null);
					bOperationSuccessful = false;
				}
			}
			else if(oDroppedAtCTreeNode.m_oParent == oDroppedCTreeNode.m_oParent)
			{
				// A move among siblings skips CheckMoveRequest, because the parent, and so the
				// limits, stay the same.
				if(oDragDropEffects == DragDropEffects.Move)
				{
					ProcessMove(oDroppedAtCTreeNode.m_oParent, oDroppedCTreeNode, iIndex, true);
					bOperationSuccessful = true;
				}
				else if(m_oAddition.CheckMoveRequest(oDroppedCTreeNode, oDroppedAtCTreeNode.m_oParent, oDragDropEffects))
				{
					ProcessCopy(oDroppedAtCTreeNode.m_oParent, oDroppedCTreeNode, iIndex);
					bOperationSuccessful = true;
				}
			}
			else if(oDroppedCTreeNode.m_oParent == oDroppedAtCTreeNode)
			{
				iIndex = 0;
				if(oDragDropEffects == DragDropEffects.Move)
				{
					ProcessMove(oDroppedAtCTreeNode, oDroppedCTreeNode, iIndex, true);
					bOperationSuccessful = true;
				}
				else if(m_oAddition.CheckMoveRequest(oDroppedCTreeNode, oDroppedAtCTreeNode, oDragDropEffects))
				{
					ProcessCopy(oDroppedAtCTreeNode, oDroppedCTreeNode, iIndex);
					bOperationSuccessful = true;
				}
			}
			else
			{
				// For a drop on an unrelated node, the target's parent is preferred, inserting at
				// the target's index. Otherwise the node goes below the target at index 0.
				if(oDroppedAtCTreeNode.m_oParent != null && oDroppedAtCTreeNode.m_oParent.CanBeSubNode(oDroppedCTreeNode.m_oDefaultNode))
				{
					oDroppedAtCTreeNode = oDroppedAtCTreeNode.m_oParent;
				}
				else if(oDroppedAtCTreeNode.CanBeSubNode(oDroppedCTreeNode.m_oDefaultNode))
				{
					iIndex = 0;
				}
				else
				{
					oDroppedAtCTreeNode = null;
				}

				if(oDroppedAtCTreeNode != null)
				{
					if(m_oAddition.CheckMoveRequest(oDroppedCTreeNode, oDroppedAtCTreeNode, oDragDropEffects))
					{
						if(oDragDropEffects == DragDropEffects.Copy)
						{
							ProcessCopy(oDroppedAtCTreeNode, oDroppedCTreeNode, iIndex);
						}
						else
						{
							ProcessMove(oDroppedAtCTreeNode, oDroppedCTreeNode, iIndex, true);
						}
						bOperationSuccessful = true;
					}
				}
				else
				{
					DisplayMessagesObject.GetMessage(iMessageCategory, 0, 2, 3, oAdditionalInformationPassed, null);
				}
			}

			if(bOperationSuccessful == false && m_oEnv.GetObject(CKeys.GeneratedErrorMessage) != null)
			{
				DisplayMessagesObject.DisplayMessage((ArrayList) m_oEnv.GetObject(CKeys.GeneratedErrorMessage), 0);
			}
			m_oEnv.RemoveObject(CKeys.GeneratedErrorMessage);
			CTreeNode.m_bCopyOperationGoingOn = false;
			// The file is marked as changed even when the operation failed.
			m_oEnv.m_bConfigFileChanged = true;
			m_oEnv.CallGarbageCollector();
			return bOperationSuccessful;
		}

		/// <summary>
		/// Finds a valid parent for the node to be dropped. If the default node itself
		/// cannot be placed, the node it was copied from and its copies are tried.
		/// </summary>
		/// <param name="oDroppedAt">The tree node on which the item was dropped.</param>
		/// <param name="sNodeName">The name of the default node, changed to the one used.</param>
		/// <param name="oDefaultNodeToUse">The default node that will be used.</param>
		/// <returns>The valid parent or null.</returns>
		protected virtual TreeNode AdjustForParents(TreeNode oDroppedAt, ref string sNodeName, ref CDefaultNode oDefaultNodeToUse)
		{
			oDefaultNodeToUse = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[sNodeName];
			CDefaultNode oCopiedNode;
			TreeNode oValidParent = GetValidParent(oDroppedAt, sNodeName);

			if(oValidParent == null)
			{
				// When the node itself fits nowhere, the node it was copied from is tried, then
				// each of its copies. sNodeName and oDefaultNodeToUse report the node that fit.
				if(oDefaultNodeToUse.CopiedFrom != null)
				{
					sNodeName = oDefaultNodeToUse.CopiedFrom.m_sNodeName;
					oValidParent = GetValidParent(oDroppedAt, sNodeName);
				}
				if(oValidParent == null)
				{
					if(oDefaultNodeToUse.m_oCopies != null)
					{
						for(int i=0;i<oDefaultNodeToUse.m_oCopies.Count;i++)
						{
							oCopiedNode = (CDefaultNode) oDefaultNodeToUse.m_oCopies[i];
							sNodeName = oCopiedNode.m_sNodeName;
							oValidParent = GetValidParent(oDroppedAt, sNodeName);
							if(oValidParent != null)
							{
								oDefaultNodeToUse = oCopiedNode;
								break;
							}
						}
					}
				}
				else
				{
					// The node it was copied from fitted, so that node is used.
					oDefaultNodeToUse = oDefaultNodeToUse.CopiedFrom;
				}
			}
			return oValidParent;
		}

		/// <summary>
		/// This function is called when a default node is dropped on the tree view.
		/// </summary>
		/// <param name="DroppedAt">The tree node on which the item was dropped.</param>
		/// <param name="oDroppedItem">The dropped default node.</param>
		/// <param name="NoOfTimes">Number of nodes to be added.</param>
		/// <returns>true if the nodes were added.</returns>
		public virtual bool ProcessDragAndDrop(TreeNode DroppedAt, CDefaultNode oDroppedItem, int NoOfTimes)
		{
			CDefaultNode oDefaultNodeToAdd;
			CDefaultNode oParentDefaultNode;
			int iPositionAt;
			TreeNode oValidParent;
			string sNodeName;
			SortedList oAdditionalInformationPassed = new SortedList(1);

			oAdditionalInformationPassed.Clear();
			m_oEnv.CallGarbageCollector();

			sNodeName = oDroppedItem.m_sNodeName;
			oDefaultNodeToAdd = oDroppedItem;
			oParentDefaultNode = FindParent(oDefaultNodeToAdd);
			if(oDefaultNodeToAdd == null || oParentDefaultNode == null)
			{
				return false;
			}

			CAddition.TypeOfAdditionOperationGoingOn = AdditionType.DragAndDrop;
			if(sNodeName != General.PropertyNotFound)
			{
				oValidParent = AdjustForParents(DroppedAt, ref sNodeName, ref oDefaultNodeToAdd);
				if(oValidParent != null)
				{
					// A drop on a valid parent goes at the top or the bottom depending on the
					// option. When the target's parent was chosen, the node goes before or after
					// the target.
					if(oValidParent == DroppedAt)
					{
						if(m_oDragAndDropAdditionPositionControl == AdditionOptions.DargAndDrop_InsertAtTopOfTree)
						{
							iPositionAt = 0;
						}
						else
						{
							iPositionAt = oValidParent.Nodes.Count;
						}
					}
					else if(m_oDragAndDropGeneralAdditionPositionControl == AdditionOptions.DargAndDrop_InsertBeforeCurrentNode)
					{
						iPositionAt = DroppedAt.Index;
					}
					else
					{
						iPositionAt = DroppedAt.Index + 1;
					}

					m_oEnv.m_oCurrentSelectedNode = oValidParent;
					m_oEnv.m_oCurrentTreeNode = (CTreeNode) oValidParent.Tag;
					if(m_oEnv.m_oCurrentSelectedNode == null || m_oEnv.m_oCurrentTreeNode == null)
					{
						return false;
					}

					if(IsAdditionPossible(oValidParent, sNodeName, NoOfTimes, Int32.MinValue, false))
					{
						bool bMakeOneTimeDerived;
						if(oDefaultNodeToAdd.m_iInsertMode.ToString() == DefaultPropertyValues.YES)
						{
							bMakeOneTimeDerived = true;
						}
						else
						{
							bMakeOneTimeDerived = false;
						}

						if(m_oEnv.GetReadWritePermission(5, true))
						{
							m_tvTreeView.BeginUpdate();
							if(NoOfTimes == 1)
							{
								// Only a single added node is selected afterwards.
								m_oEnv.AttachObject(CEnvironmentClassKeys.SelectNewAddedNode, DefaultPropertyValues.YES);
							}
							m_oAddition.AddNodes(m_oEnv.m_oCurrentTreeNode, m_oEnv.m_oCurrentSelectedNode, oDefaultNodeToAdd, NoOfTimes, bMakeOneTimeDerived, iPositionAt, true);
							if(NoOfTimes == 1)
							{
								m_oEnv.RemoveObject(CEnvironmentClassKeys.SelectNewAddedNode);
							}
							if(m_oEnv.GetObject(CEnvironmentClassKeys.NewSelectedTreeNode) != null)
							{
								m_tvTreeView.SelectedNode = (TreeNode) m_oEnv.GetObject(CEnvironmentClassKeys.NewSelectedTreeNode);
							}
							oValidParent.Expand();
							m_tvTreeView.EndUpdate();
						}
						else
						{
							CAddition.TypeOfAdditionOperationGoingOn = AdditionType.NotDefined;
							return false;
						}
						TreeViewSingleClick();
					}
					else
					{
						oAdditionalInformationPassed.Add(CKeys.NodeNameUnderConsideration, sNodeName);
						DisplayMessagesObject.DisplayMessage(1, 0, 3, 1, oAdditionalInformationPassed);
						CAddition.TypeOfAdditionOperationGoingOn = AdditionType.NotDefined;
						m_oEnv.CallGarbageCollector();
						return false;
					}
				}
				else
				{
					oAdditionalInformationPassed.Add(CKeys.NodeNameUnderConsideration, sNodeName);
					DisplayMessagesObject.DisplayMessage(1, 0, 2, 1, oAdditionalInformationPassed);
					CAddition.TypeOfAdditionOperationGoingOn = AdditionType.NotDefined;
					m_oEnv.CallGarbageCollector();
					return false;
				}
			}
			else
			{
				CAddition.TypeOfAdditionOperationGoingOn = AdditionType.NotDefined;
				m_oEnv.CallGarbageCollector();
				return false;
			}

			if(oAdditionalInformationPassed != null)
			{
				oAdditionalInformationPassed.Clear();
				oAdditionalInformationPassed = null;
			}
			CAddition.TypeOfAdditionOperationGoingOn = AdditionType.NotDefined;
			return true;
		}

		/// <summary>
		/// Fills the list with the default nodes that can be added below the
		/// given node together with the path of their icon files.
		/// </summary>
		/// <param name="oList">The list to fill: default node and icon file.</param>
		/// <param name="oCurrentNode">The tree node to look below.</param>
		/// <param name="bFirstCall">True - the node referred by the "also use list" property is searched too.</param>
		/// <param name="oSensorType">The sensor type used to filter the sensors.</param>
		/// <returns>true if the list holds any entry.</returns>
		public virtual bool GetListViewDetails(SortedList oList, TreeNode oCurrentNode, bool bFirstCall, SensorCountryType oSensorType)
		{
			int i;
			ArrayList oAllPossibleSubNodes = new ArrayList();
			CDefaultNode oDefaultNode;
			CTreeNode oCurrentCTreeNode = (CTreeNode) oCurrentNode.Tag;
			CTreeNode oAlsoUseNode = null;
			// ppAlsoUseList names one more node whose possible children are offered as well. A
			// value that starts with the parent keyword means the parent node. Only one level is
			// followed, because the recursive call passes false.
			string sAlsoUseList = oCurrentCTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.ppAlsoUseList);
			CCountrySpecificSensors oSensorTypes = (CCountrySpecificSensors) m_oEnv.GetObject(CEnvironmentClassKeys.SensorTypesClass);

			oAllPossibleSubNodes.Clear();
			oCurrentCTreeNode.GetAllPossibleSubNodes(oAllPossibleSubNodes);
			CTreeNode oLsnBusNode = m_oHelperClass.SetSelectedTreeNode(oCurrentCTreeNode, CMagicPanelNodeNames.LsnBus, true);
			if(oLsnBusNode != null)
			{
				// The sensor list is filtered by country type only when an LsnBus node is found
				// from the current node.
				oSensorTypes.FilterSensorList(oAllPossibleSubNodes, oSensorType, true);
			}

			for(i=0;i<oAllPossibleSubNodes.Count;i++)
			{
				oDefaultNode = (CDefaultNode) oAllPossibleSubNodes[i];
				// Entries are keyed by default node, so each type appears once. Only deletable,
				// user addable types that have an icon are listed.
				if(m_oDeletion.IsDeletable(oDefaultNode.m_sNodeName) && oList.ContainsKey(oDefaultNode) == false && 
					oDefaultNode.m_sIconFile != null && oDefaultNode.m_sIconFile != "" && oDefaultNode.IsUserAddPossible)
				{
					oList.Add(oDefaultNode, m_oEnv.m_sIconFilesPath + oDefaultNode.m_sIconFile);
				}
			}

			if(bFirstCall)
			{
				if(sAlsoUseList.StartsWith(DefaultProperties.ParentKeyWord))
				{
					oAlsoUseNode = oCurrentCTreeNode.m_oParent;
				}
				else
				{
					oAlsoUseNode = m_oHelperClass.SetSelectedTreeNode(oCurrentCTreeNode, sAlsoUseList, true);
				}
				if(oAlsoUseNode != null)
				{
					GetListViewDetails(oList, oAlsoUseNode.LinkedTreeNode, false, oSensorType);
				}
			}

			if(oList.Count > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the tree node below which the node can be inserted. This is
		/// either the given tree node or its parent.
		/// </summary>
		/// <param name="InsertBelow"></param>
		/// <param name="NodeToInsert">The name of the default node.</param>
		/// <returns>The valid parent or null.</returns>
		public virtual TreeNode GetValidParent(TreeNode InsertBelow, string NodeToInsert)
		{
			try
			{
				CTreeNode oBelow = (CTreeNode) InsertBelow.Tag;
				TreeNode oParent;
				CDefaultNode oNodeToInsert = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[NodeToInsert];

				// Only the node itself and its direct parent are tried, not higher ancestors.
				if(oBelow.CanBeSubNode(oNodeToInsert))
				{
					return InsertBelow;
				}
				if(InsertBelow.Parent != null)
				{
					oParent = InsertBelow.Parent;
				}
				else
				{
					return null;
				}
				oBelow = (CTreeNode) oParent.Tag;
				if(oBelow.CanBeSubNode(oNodeToInsert))
				{
					return oParent;
				}
				return null;
			}
			catch(Exception e)
			{
				this.DisplayMessagesObject.DisplayExceptionMessage(e);
				return null;
			}
		}

		/// <summary>
		/// Checks whether the node can be added below the given tree node.
		/// </summary>
		/// <param name="InsertBelow"></param>
		/// <param name="NodeToInsert">The name of the default node.</param>
		/// <param name="iNoOfTimes"></param>
		/// <param name="iMaxSpecified"></param>
		/// <param name="bNormalizeFirst">True - look for a valid parent first and select it.</param>
		/// <returns></returns>
		public virtual bool IsAdditionPossible(TreeNode InsertBelow, string NodeToInsert, int iNoOfTimes, int iMaxSpecified, bool bNormalizeFirst)
		{
			CTreeNode oBelow;
			if(bNormalizeFirst)
			{
				TreeNode oValidParent = GetValidParent(InsertBelow, NodeToInsert);
				if(oValidParent == null)
				{
					return false;
				}
				// This has the side effect of changing the environment's selected node to the
				// valid parent.
				m_oEnv.m_oCurrentSelectedNode = oValidParent;
			}
			oBelow = (CTreeNode) m_oEnv.m_oCurrentSelectedNode.Tag;
			return oBelow != null && m_oAddition.IsAdditionPossible(oBelow, InsertBelow, NodeToInsert, iNoOfTimes, iMaxSpecified);
		}

		/// <summary>
		/// Checks whether the tree node can be moved or copied.
		/// </summary>
		/// <param name="TreeNodeToBeMoved"></param>
		/// <param name="oDragDropEffects"></param>
		/// <returns></returns>
		public virtual bool IsMovable(TreeNode TreeNodeToBeMoved, DragDropEffects oDragDropEffects)
		{
			if(oDragDropEffects == DragDropEffects.None)
			{
				return false;
			}
			CDefaultNode oDefaultNode = ((CTreeNode) TreeNodeToBeMoved.Tag).m_oDefaultNode;
			string sCutCopyType = oDefaultNode.GetProperty(DefaultProperties.ppCutCopyType);
			if(oDragDropEffects == DragDropEffects.Move)
			{
				if(sCutCopyType == General.DefaultPropertyNotFound)
				{
					return IsDeletable(TreeNodeToBeMoved);
				}
				if(sCutCopyType == DefaultPropertyValues.Move || sCutCopyType == DefaultPropertyValues.All)
				{
					return true;
				}
				return false;
			}
			// When no cut/copy type is set, the node can be copied, and it can be moved only if it
			// is deletable. Copy is allowed only when the value is exactly Copy, so "All" permits
			// moving but not copying.
			if(sCutCopyType == General.DefaultPropertyNotFound)
			{
				sCutCopyType = DefaultPropertyValues.Copy;
			}
			if(sCutCopyType != DefaultPropertyValues.Copy)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks whether the node can be moved or copied.
		/// </summary>
		/// <param name="NodeToBeDeleted"></param>
		/// <param name="TreeNodeToBeDeleted"></param>
		/// <param name="oDragDropEffects"></param>
		/// <returns></returns>
		public virtual bool IsMovable(CTreeNode NodeToBeDeleted, TreeNode TreeNodeToBeDeleted, DragDropEffects oDragDropEffects)
		{
			if(oDragDropEffects == DragDropEffects.None)
			{
				return false;
			}
			CDefaultNode oDefaultNode = NodeToBeDeleted.m_oDefaultNode;
			string sCutCopyType = oDefaultNode.GetProperty(DefaultProperties.ppCutCopyType);
			if(oDragDropEffects == DragDropEffects.Move)
			{
				if(sCutCopyType == General.DefaultPropertyNotFound)
				{
					return IsDeletable(NodeToBeDeleted, TreeNodeToBeDeleted);
				}
				if(sCutCopyType == DefaultPropertyValues.Move || sCutCopyType == DefaultPropertyValues.All)
				{
					return true;
				}
				return false;
			}
			if(sCutCopyType == General.DefaultPropertyNotFound)
			{
				sCutCopyType = DefaultPropertyValues.Copy;
			}
			if(sCutCopyType != DefaultPropertyValues.Copy)
			{
				return false;
			}
			return true;
		}

		public virtual bool IsDeletable(TreeNode TreeNodeToBeDeleted)
		{
			bool bDeletable;
			CTreeNode oNode = (CTreeNode) TreeNodeToBeDeleted.Tag;
			if(oNode == null)
			{
				return false;
			}
			bDeletable = m_oDeletion.IsDeletable(oNode, TreeNodeToBeDeleted);
			oNode = null;
			return bDeletable;
		}

		public virtual bool IsDeletable(CTreeNode NodeToBeDeleted, TreeNode TreeNodeToBeDeleted)
		{
			return m_oDeletion.IsDeletable(NodeToBeDeleted, TreeNodeToBeDeleted);
		}

		public virtual bool IsDeletable(string NodeToBeDeleted)
		{
			return m_oDeletion.IsDeletable(NodeToBeDeleted);
		}

		/// <summary>
		/// 	This function is meant for use by CMS routines only.
		/// </summary>
		/// <param name="oBelow"></param>
		/// <param name="oNodeToAdd"></param>
		/// <returns></returns>
		public virtual int GetAvailable(CTreeNode oBelow, CDefaultNode oNodeToAdd, ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			int iAvailable = Int32.MinValue;
			iAvailable = m_oAddition.GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
			return iAvailable;
		}

		/// <summary>
		/// This function searches for an type of an CTreeNode if the current CTreeNode
		/// can be added to the current treeview environment. Or more than once if needed.
		/// Basically it returns the amount of space available.
		/// </summary>
		/// <param name="oTreeNodeBelow"></param>
		/// <param name="sNodeToAdd"></param>
		/// <returns></returns>
		public virtual int GetAvailable(TreeNode oTreeNodeBelow, string sNodeToAdd, ArrayList oAllNodesOfTheSameType, ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			CDefaultNode oNodeToAdd = null;
			TreeNode oCorrectParent = null;
			CTreeNode oBelow = null;
			string sNodeName;
			int iAvailable = Int32.MinValue;
			try
			{
				oBelow = (CTreeNode) oTreeNodeBelow.Tag;
				sNodeName = ConvertToNodeName(sNodeToAdd, oBelow, true, false);				
				// If the name is unknown below the given node, its parent's allowed children are
				// searched instead.
				if(sNodeName == General.PropertyNotFound)
				{
					oBelow = (CTreeNode) oTreeNodeBelow.Parent.Tag;
					sNodeName = ConvertToNodeName(sNodeToAdd, oBelow, true, false);
				}
						
				//Only if the currently selected node can be an appropriate parent,
				//do we add a node from our interested node to be added list.
				oCorrectParent = GetValidParent(oTreeNodeBelow, sNodeName);
				if(oCorrectParent != null)
				{
					oBelow = (CTreeNode) oCorrectParent.Tag;
					oNodeToAdd = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[sNodeName];
					if(oNodeToAdd != null)
					{
						iAvailable = GetAvailable(oBelow, oNodeToAdd, oAllNodesOfTheSameType, oAllNodesOfTheSameName, oAlreadyAddedNodes);
					}
					else
					{
						throw new Exception("1. oNodeToAdd points to null");
					}
				}
				else
				{
					throw new Exception("1. oCorrectParent points to null");
				}
			}
			catch(Exception e)
			{
				CExceptionLogger.WriteException(this.ToString() + "::GetAvailable(...) Case 2", e, false);
			}
			// Int32.MinValue is returned when no valid parent or default node is found. The
			// exception is only logged.
			return iAvailable;
		}
		/// <summary>
		/// This function checks the existence of the string sUnKnown in terms of being an
		/// string version of a recognized CDefaultNode. It can be either the actual name or
		/// the display name of the node under discussion. One can control what he/she wants
		/// to check and the search space to check through. Search space can be all the defaultnodes
		/// or only a few of one's choosing.
		/// </summary>
		/// <param name="sUnKnown">The node format of a node.</param>
		/// <param name="bDisplayName">True - check the entire search space for a match with a displayname
		/// of a node. False - check the entire search space for a match with the node name of that CDefaultNode.</param>
		/// <param name="oIsBelow">The CTreeNode whose set of available CDefaultNodes will form the search space.</param>
		/// <param name="bAtRoot">True - search entire default node space. False - search only that set of default
		/// nodes that are available for that CTreeNode.</param>
		/// <returns>String version of the actual node name of a recongized CDefaultNode. It is General.PropertyNotFound if
		/// and only if there if all the default nodes were not able to match with the parameter sUnKnown.</returns>
		public virtual string ConvertToNodeName(string sUnKnown, CTreeNode oIsBelow, bool bDisplayName, bool bAtRoot)
		{
			int i;
			ArrayList oAllAvailableDefaultNodes = new ArrayList();
			CDefaultNode oDefaultNode = null;
			bool bContinue = false;
			oAllAvailableDefaultNodes.Clear();

			if(bAtRoot)
			{
				// This uses the environment's own list, not a copy, and the list is only read
				// here.
				oAllAvailableDefaultNodes = m_oEnv.m_oDefaultNodes;
			}
			else
			{
				oIsBelow.GetAllPossibleSubNodes(oAllAvailableDefaultNodes);
			}

			for(i=0;i<oAllAvailableDefaultNodes.Count;i=i+1)
			{
				oDefaultNode = (CDefaultNode) oAllAvailableDefaultNodes[i];
				// The first default node accepted by ValidateNames wins. A null result means
				// General.PropertyNotFound is returned.
				bContinue = m_oDependencyManager.ValidateNames(oIsBelow, sUnKnown, oDefaultNode, bDisplayName, true);
				if(bContinue == true)
				{
					break;
				}
				oDefaultNode = null;
			}
			oAllAvailableDefaultNodes = null;
			if(oDefaultNode != null)
			{
				return oDefaultNode.m_sNodeName;
			}
			else
			{
				return General.PropertyNotFound;
			}
		}
		#endregion

		#region General Functions - PUBLIC
		/// <summary>
		/// This function is called for initializing the empty treeview
		/// tree, from information based on a tabular structure or from
		/// information based from a XML-stored format. The functionality
		/// to read both from a file or from tabular structure is included.
		/// If new nodes are to be added it reads from Tabular structure
		/// else it reads from a XML-file.
		/// </summary>
		/// <param name="NodeList">The ArrayList is the source if we are reading from 
		/// Tabular information, null if reading from a file.</param>
		/// <param name="Below">The current node below which the tree view node</param>
		/// <param name="BelowTreeNode">This is the place on the tree-view where we
		/// would place this node. Considering that if a section of nodes
		/// needs to be opened the first-node in that section will be called
		/// with null - <code>Below</code> context, and if not then
		/// <code>BelowTreeNode</code> this will be equal to null.
		/// - Appropriate relationships need to be met between them two.</param>
		/// <param name="DefaultNodeType">We need this parameter, 
		/// when we are initing the tree structure from a Tabular Order.
		/// If <code>DefaultNodeType</code> is true, then we are initing from a 
		/// Tabular Order.
		/// When it is false it, we are initing from an XML-file.
		/// </param>
		/// <param name="Root">Denotes, whether we are processing the root node,
		/// the root node for a section to be processed now, or not - false.</param>
		/// <returns></returns>
		public virtual void BuildTree(ArrayList NodeList,CTreeNode Below, TreeNode BelowTreeNode, bool DefaultNodeType, bool Root)
		{
			CTreeNode oTempCTreeNode = null;
			TreeNode oTempTreeNode = null;
			int i = 0;
			CDefaultNode oTempDefaultNode;
			CTreeNode oTreeNode;
			TreeNode oNewTreeNode;
			ArrayList allSubNodes;
			string Property;

			if(DefaultNodeType)
			{
				allSubNodes = new ArrayList();
				//Init Tree View from default nodes
				for(i=0;i<NodeList.Count;i++)
				{
					oTempDefaultNode = (CDefaultNode) NodeList[i];
					// Only create a copied node if the default node is non mandatory.
					Property = oTempDefaultNode.GetProperty(DefaultProperties.ppDefault);
					// A default node becomes a tree node only when ppDefault is present and not
					// NO. Absent or NO means the node is only added on request.
					if(Property != General.DefaultPropertyNotFound &&
					   Property != DefaultPropertyValues.NO)
					{
						if(Root)
						{
							oTreeNode = new CTreeNode(oTempDefaultNode);

							m_oEnv.m_iNoOfNodes++;

							if(oTempDefaultNode.Visible == true)
							{
								oNewTreeNode = new TreeNode(oTempDefaultNode.m_sDefaultDisplayName);
								oNewTreeNode.Tag = oTreeNode;
								oTreeNode.LinkedTreeNode = oNewTreeNode;
								m_tvTreeView.Nodes.Add(oNewTreeNode);
							}
							else
							{
								oNewTreeNode = null;
							}

							m_oSubNodes.Add(oTreeNode);

							m_oDependencyManager.OnAddition(oTreeNode, oNewTreeNode);

							Property = oTempDefaultNode.GetProperty(DefaultProperties.ppSubNodesPossible);

							// Children are built only under a visible root. An invisible root has
							// no tree view node to hang them on.
							if(Property != DefaultPropertyValues.NO && Property != General.DefaultPropertyNotFound && oNewTreeNode != null)
							{
								allSubNodes.Clear();
								oTempDefaultNode.GetAllPossibleSubNodes(null, allSubNodes);
								BuildTree(allSubNodes, oTreeNode, oNewTreeNode, true,false);
							}
						}
						else
						{
							oTempTreeNode = BelowTreeNode;
							oTempCTreeNode = Below;
							m_oAddition.AddNodes(Below, BelowTreeNode, oTempDefaultNode, 1, false, Below.m_iNoOfSubNodes);
							Property = oTempDefaultNode.GetProperty(DefaultProperties.ppSubNodesPossible);
							if(Property != DefaultPropertyValues.NO && Property != General.DefaultPropertyNotFound && oTempDefaultNode.Visible == true)
							{
								allSubNodes.Clear();
								oTempDefaultNode.GetAllPossibleSubNodes(null, allSubNodes);
								// AddNodes appends at index m_iNoOfSubNodes, so the node just
								// added is the last CTreeNode child and the last tree view child.
								// Recursion continues from that pair.
								BuildTree(allSubNodes, Below.GetNode(Below.m_iNoOfSubNodes-1), BelowTreeNode.LastNode, true,false);
							}
							// Below and BelowTreeNode are restored so every sibling in this loop
							// is added under the same parent, whatever the recursive call did.
							BelowTreeNode = oTempTreeNode;
							Below = oTempCTreeNode;
						}
					}
				}
			}
			else
			// if is false if defaultNode false
			{
				int size;
				size = NodeList.Count;
				if(Root == false)
				{
					m_oEnv.CurrentInitLevel = m_oEnv.CurrentInitLevel + 1;
				}
				//The loop counter is advanced only when no node has been removed from the list,
				//to prevent re-addition of old nodes.
				for(i = 0 ; i < size ; )
				{
					CTreeNode oTempCTreeNodeToBeAdded = (CTreeNode) NodeList[i];
					//Init Tree View from XML nodes
					if(Root == true)
					{
						// The level is reset for every root node so the depth of one root's
						// subtree does not carry over to the next.
						m_oEnv.CurrentInitLevel = 0;
						// Parent font checks are skipped while a whole saved root is rebuilt. The
						// flag is cleared again after each root.
						CNodeDependency.SkipParentFontChecking = true;
						if(oTempCTreeNodeToBeAdded.Visible == true)
						{
							oNewTreeNode = new TreeNode(oTempCTreeNodeToBeAdded.m_oDefaultNode.m_sDefaultDisplayName);
							oNewTreeNode.Tag = oTempCTreeNodeToBeAdded;
							oTempCTreeNodeToBeAdded.LinkedTreeNode = oNewTreeNode;
							m_tvTreeView.Nodes.Add(oNewTreeNode);
							//If the remaining children count is greater than zero, then add some more.
							if(oTempCTreeNodeToBeAdded.m_iNoOfSubNodes != 0)
							{
								BuildTree(oTempCTreeNodeToBeAdded.m_oSubNodes, null, oNewTreeNode, false, false);
							}
							m_oEnv.CurrentInitLevel = 0;
							m_oDependencyManager.OnLoadFromSavedFile(oTempCTreeNodeToBeAdded);
						}
						else
						{
							oNewTreeNode = null;
						}

						CNodeDependency.SkipParentFontChecking = false;
					}
					else
					{
						oTempTreeNode = BelowTreeNode;
						oTempCTreeNode = Below;
						if(oTempCTreeNodeToBeAdded.Visible == true)
						{
							oNewTreeNode = m_oHelperClass.AddToTree(BelowTreeNode, oTempCTreeNodeToBeAdded, oTempCTreeNodeToBeAdded.m_iIndex);
							if(oNewTreeNode != null)
							{
								//If the remaining children count is greater than zero, then add some more.
								if(oTempCTreeNodeToBeAdded.m_iNoOfSubNodes != 0)
								{
									BuildTree(oTempCTreeNodeToBeAdded.m_oSubNodes, null, oTempCTreeNodeToBeAdded.LinkedTreeNode, false, false);
									// Each nested non-root call raises CurrentInitLevel by one on
									// entry, so it is lowered here once that call returns. The
									// level then matches the depth of the node being loaded.
									m_oEnv.CurrentInitLevel = m_oEnv.CurrentInitLevel - 1;
								}
								
								m_oDependencyManager.OnLoadFromSavedFile(oTempCTreeNodeToBeAdded);

							}
						}

						BelowTreeNode = oTempTreeNode;
						Below = oTempCTreeNode;
					}
					// OnLoadFromSavedFile may remove entries from NodeList. When the list shrank,
					// the same index now holds the next node, so i stays put and only size is
					// lowered. Advancing i here would skip a node, and keeping the old size would
					// read past the end.
					if(NodeList.Count < size)         // avoid infinite loop
					{
						size = NodeList.Count;
					}
					else
					{
						// The list length is unchanged, so the current node stays at index i and
						// the loop moves on.
						i = i + 1; //When modifications take place in this array list do not increment the loop counter.
					}
				}
			}
		}
		/// <summary>
		/// This function finds the parent of current node.
		/// </summary>
		/// <param name="oCurrent"></param>
		/// <returns></returns>
		public virtual CDefaultNode FindParent(CDefaultNode oCurrent)
		{
			return m_oHelperClass.FindParent(oCurrent, m_oEnv);
		}
		#endregion

		#region Public Functions - PUBLIC

		#region Functions to be used with m_oDefaultTableNodes structure ONLY.
		/// <summary>
		/// This function is a wrapper function around the default node constructor
		/// for copying an instance of it.
		/// </summary>
		/// <param name="sNodeName"></param>
		/// <param name="oFromDefaultNode"></param>
		/// <returns></returns>
		public virtual CDefaultNode CreateDefaultNodeObject(string sNodeName, CDefaultNode oFromDefaultNode)
		{
			CDefaultNode oNewDefaultNode = null;
			if(oFromDefaultNode == null)
			{
				oNewDefaultNode = new CDefaultNode(m_oEnv);
				oNewDefaultNode.m_sNodeName = sNodeName;
			}
			else
			{
				oNewDefaultNode = new CDefaultNode(m_oEnv, oFromDefaultNode);
				oNewDefaultNode.m_sNodeName = sNodeName;
			}
			return oNewDefaultNode;
		}
		#endregion

		/// <summary>
		/// This function disposes and clears all the allocation of memory in this class.
		/// </summary>
		public virtual void Dispose()
		{
			try
			{
				CProgressBar oMyProgressBar = new CProgressBar(m_oEnv);
				oMyProgressBar.m_oOperationToBePerformed.Text = m_oEnv.GetResource(90075);
				oMyProgressBar.m_oProgressBar.Minimum = 0;
				// 15 matches the number of Increment(1) calls below.
				oMyProgressBar.m_oProgressBar.Maximum = 15;
				oMyProgressBar.Show();
				oMyProgressBar.Refresh();


				this.m_oAddition.Dispose();
				oMyProgressBar.m_oProgressBar.Increment(1);
				this.m_oDeletion.Dispose();
				oMyProgressBar.m_oProgressBar.Increment(1);
				this.m_oXMLReadWrite.Dispose();
				oMyProgressBar.m_oProgressBar.Increment(1);
				this.m_oToolBarOperationsManager.Dispose();
				oMyProgressBar.m_oProgressBar.Increment(1);
				this.m_oGUIManager.Dispose();
				oMyProgressBar.m_oProgressBar.Increment(1);
				this.m_oDependencyManager.Dispose();
				oMyProgressBar.m_oProgressBar.Increment(1);

				this.m_oToolBarOperationsManager	=	null;
				oMyProgressBar.m_oProgressBar.Increment(1);
				this.m_oGUIManager					=	null;
				oMyProgressBar.m_oProgressBar.Increment(1);
				this.m_oDependencyManager			=	null;
				oMyProgressBar.m_oProgressBar.Increment(1);
				
				this.m_oDefaultNodesTable			=	null;
				oMyProgressBar.m_oProgressBar.Increment(1);
				this.m_oDefaultNodes.Clear();
				oMyProgressBar.m_oProgressBar.Increment(1);
				this.m_oDefaultNodes				=	null;
				oMyProgressBar.m_oProgressBar.Increment(1);
				this.m_tvTreeView					=	null;
				oMyProgressBar.m_oProgressBar.Increment(1);
				this.m_oSubNodes					=	null;
				oMyProgressBar.m_oProgressBar.Increment(1);
				
				m_oHelperClass						=	null;
				// The environment is used for collection before it is released, because later code
				// cannot reach it.
				this.m_oEnv.CallGarbageCollector();
				this.m_oEnv							=	null;
				oMyProgressBar.m_oProgressBar.Increment(1);
				oMyProgressBar.Close();
				
			}
			catch(Exception e)
			{
				if(m_oEnv!= null)
				{
					if(m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject) != null)
					{
						this.DisplayMessagesObject.DisplayExceptionMessage(e);
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(e.Message + ".\n"+ e.StackTrace + ".\n" + e.Source);
				}
			}
		}

		/// <summary>
		/// Deletes all the subnodes of a node, but does not delete the node itself.
		/// </summary>
		/// <param name="oNode">The node whose subnodes are to be deleted.</param>
		public void DeleteSubNodes(CTreeNode oNode)
		{
			// Only dependents are notified here. The child lists and tree view nodes are cleared
			// afterwards in one step, leaving the node itself in place.
			foreach(CTreeNode oTemp in oNode.m_oSubNodes)
			{
				this.CallAllDeletionDependencies(oTemp, oTemp.LinkedTreeNode);
				oTemp.DeleteAllSubNodes();
			}
			oNode.m_oSubNodes.Clear();
			oNode.LinkedTreeNode.Nodes.Clear();
		}

		/// <summary>
		/// Deletes the given node.
		/// </summary>
		/// <param name="oNode">The node to be deleted.</param>
		public void DeleteNode(CTreeNode oNode)
		{
			// Dependents are notified only for a node that is shown in the tree view. The node is
			// deleted either way.
			if(oNode.LinkedTreeNode != null)
			{
				this.CallAllDeletionDependencies(oNode, oNode.LinkedTreeNode);
			}
			this.m_oDeletion.DeleteNode(oNode, oNode.LinkedTreeNode);
		}

		/// <summary>
		/// This function adds and creates if a node at a particular position.
		/// It is used from the dependency managers.
		/// </summary>
		/// <param name="oNodeBelow"></param>
		/// <param name="oNode"></param>
		/// <param name="iPosition"></param>
		/// <returns></returns>
		public bool AddNode(CTreeNode oNodeBelow, CTreeNode oNode, int iPosition)
		{
			if(m_oHelperClass.AddNode(oNodeBelow, oNode, iPosition))
			{
				oNode.m_oParent = oNodeBelow;
				m_oDependencyManager.OnBeforeAddition(oNode);
				//Make sure you created a node
				if(m_oHelperClass.AddToTree(oNodeBelow.LinkedTreeNode, oNode, iPosition) != null)
				{
					this.m_oEnv.m_iNoOfNodes = this.m_oEnv.m_iNoOfNodes + 1;
					m_oDependencyManager.OnAddition(oNode, oNode.LinkedTreeNode);
					m_oAddition.AddSubNodes(oNode, oNode.LinkedTreeNode);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// This function is used to display messages to user, a
		/// wrapper around Message Box to handle positioning and alignment.
		/// </summary>
		/// <param name="sMsg"></param>
		/// <param name="sCaption"></param>
		/// <param name="oBtns"></param>
		/// <param name="oIcon"></param>
		/// <returns></returns>
		public DialogResult ShowMessage(string sMsg, string sCaption, MessageBoxButtons oBtns, MessageBoxIcon oIcon)
		{
			return BRATEZA.UTIL.CMessageBox.Show(sMsg, sCaption, oBtns, oIcon);
		}

		/// <summary>
		/// This function is used to display information in a tabular structure
		/// to a message box that can be also modified.
		/// </summary>
		/// <param name="oTable"></param>
		/// <param name="sMessage"></param>
		/// <returns></returns>
		public virtual DialogResult ShowDataTable(DataTable oTable, string sMessage)
		{
			CTabularInfoDisplay oTemp = new CTabularInfoDisplay(m_oEnv);
			oTemp.Text = oTable.TableName;
			oTemp.Message = sMessage;
			oTemp.DataGridDisp.DataSource = oTable;
			return oTemp.ShowDialog(m_oFormPanelView);
		}

		/// <summary>
		/// This function is used to get an instance of a dialogbox
		/// in the middle of a datagrid for displaying data that can
		/// be edited and modified. It was created so that in case a
		/// child wants to add additional buttons or functionality,
		/// it is enabled.
		/// </summary>
		/// <returns></returns>
		public virtual CTabularInfoDisplay GetTabularInfoDisplay()
		{
			return new CTabularInfoDisplay(m_oEnv);
		}

		/// <summary>
		/// This function writes the whole tree, held at index 0 of the
		/// sub nodes, to the given XML file.
		/// </summary>
		/// <param name="sFileName"></param>
		/// <returns></returns>
		public virtual bool SaveAsXML(string sFileName)
		{
			bool bReturn;
			try
			{
				// The root is always index 0 of the sub node list. Any failure, including an empty
				// list, returns false.
				CTreeNode oTempNode = (CTreeNode) m_oSubNodes[0];
				oTempNode.SetPropertyValue(m_oEnv.GetResource(20002), System.DateTime.Now.ToString());
				bReturn = m_oXMLReadWrite.SaveXMLFile(oTempNode, sFileName);
			}
			catch
			{
				bReturn = false;
			}
			return bReturn;
		}
		#endregion
	}
}
