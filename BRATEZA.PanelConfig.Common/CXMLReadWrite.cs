using System;
using System.Data;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.ConfigurationTemplates;
using BRATEZA.PanelConfig.Common.CultureRelated;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Implements functionality to read and write XML Files from/to the memory as well as methods to import/export configuration files.
	/// </summary>
	public class CXMLReadWrite
	{

		/// <summary>
		/// static property to return the name of the template control file.
		/// </summary>
		public static string TemplateControlFile
		{
			get {	return "TEMPLATE_CONTROL";	}
		}

		#region Variable Delcarations

		/// <summary>
		/// number of spaces to indent the xml structure.
		/// </summary>
		protected const int m_iIndentSpaces = 4;
		
		/// <summary>
		/// if set to true the nodenames will be used to write to xml.otherwise the internal savenames will be used.
		/// </summary>
		protected bool m_bSaveUsingNodeNames;

		/// <summary>
		/// if set to true the xml tag names are used directly as node names while reading.
		/// </summary>
		protected bool m_bUseXMLTagsDirectlyAsNodeNames;

		/// <summary>
		/// instance of CBasicHelperClass.
		/// </summary>
		protected CBasicHelperClass m_oHelperClass;

		/// <summary>
		/// instance of CEnvironmentClass to store the environment parameters.
		/// </summary>
		protected CEnvironmentClass m_oEnv;

		/// <summary>
		/// used to write to the xml file.
		/// </summary>
		protected StreamWriter m_oWriter;

		/// <summary>
		/// the level currently to(and to be) written into the file.
		/// </summary>
		protected int m_iIndentLevel;

		/// <summary>
		/// used to build the definitions for the structure the nodes and treenodes
		/// </summary>
		protected XmlDocument m_oXmlDoc;

		/// <summary>
		/// used to display the progress while reading writing the xml file.
		/// </summary>
		protected CProgressBar m_oProgressBar;

		/// <summary>
		/// used to load/fire dependency rules.
		/// </summary>
		protected CDependencyManager m_oDependencyManager;

		/// <summary>
		/// used to split the strings for conversions.
		/// </summary>
		protected char[] m_oSplitChars;

		/// <summary>
		/// used to display messages for errors, warnings etc.
		/// </summary>
		protected CDisplayMessages m_oDisplayMessages;


		// 09-09-2003
		// to access the defaultnodecontrol
		/// <summary>
		/// used to create default node instences etc..
		/// </summary>
		protected CGenericNodeControl m_oGenericNodeControl;


		//28-04-2004
		//encoding information.

		/// <summary>
		/// determines whether to make use of the generic encoding or the one provided by the
		///     user for data that are to be saved.
		/// </summary>
		protected bool m_bGenericEncoding;
		
		/// <summary>
		/// the code word to be used to determine encoding when not using generic encoding.
		/// </summary>
		protected string m_sEncodingModifier;

		/// <summary>
		/// keeps the sortedlist of all possible modifiers and their corresponding encoding values.
		/// </summary>
		protected SortedList m_oEncodingStrings;

		/// <summary>
		/// used to append a unique increment for temporary config file.
		/// </summary>
		protected int m_iTempFileIncrement;

		/// <summary>
		/// Encoding used to read data from resource file from backend.
		/// </summary>
		protected System.Text.Encoding m_oRPSEncoder;

		/// <summary>
		/// Encoding used to write xml data to config xml file.
		/// </summary>
		protected System.Text.Encoding m_oXMLEncoder;

		/// <summary>
		/// gets/sets the status whether the language ids (environments) are differnt or same.
		/// </summary>
		protected bool m_bLanguageIdsDifferent;


		//02-06-2004
		/// <summary>
		/// set to indicate whether errors in transformer are to be fixed or ignored.
		/// </summary>
		private bool m_bTransformerErrorsToBeCorrected;


		//14-06-2004
		/// <summary>
		/// used to handle insertmodes during from transformer.
		/// </summary>
		private CAddition m_oAdditionObject;


		#endregion //Variable Declarations
				
		#region Public Properties

		/// <summary>
		/// exposes m_bGenericEncoding.
		/// </summary>
		public bool UseGenericEncoding
		{
			get 
			{	return m_bGenericEncoding;	}
			set 
			{	m_bGenericEncoding = value;	}
		}//end of Property UseGenericEncoding


		/// <summary>
		/// exposes m_sEncodingModifier.
		/// </summary>
		public string EncodingModifier
		{
			get 
			{	return m_sEncodingModifier;	}
			set 
			{	m_sEncodingModifier = value;	}
		}//end of Property EncodingModifier


		/// <summary>
		/// exposes m_bLanguageIdsDifferent.
		/// </summary>
		public bool LanguageIdsDifferent
		{
			get 
			{	return m_bLanguageIdsDifferent;	}
		}//end of Property LanguageIdsDifferent


		/// <summary>
		/// exposes m_bTransformerErrorsToBeCorrected.
		/// </summary>
		public bool TransformerErrorsToBeCorrected
		{
			get 
			{	return m_bTransformerErrorsToBeCorrected;	}
			set 
			{	m_bTransformerErrorsToBeCorrected = value;	}
		}//end of Property TransformerErrorsToBeCorrected


		/// <summary>
		/// exposes m_oAdditionObject.
		/// </summary>
		public CAddition AdditionObject
		{
			get 
			{
				if (m_oAdditionObject == null)
				{	m_oAdditionObject = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);	}
				return m_oAdditionObject;	
			}

		}//end of Property AdditionObject

		#endregion //Public Properties

		#region Constructors

		/// <summary>
		/// the constructor that takes an environment class object as its single parameter.
		/// </summary>
		/// <param name="Env">environment class object.</param>
		public CXMLReadWrite(CEnvironmentClass Env)
		{
			m_sEncodingModifier = null;
			m_oEncodingStrings = null;
			m_bGenericEncoding = true;

			m_oEnv=Env;
			m_oDisplayMessages = null;
			m_oEnv.AttachObject(CEnvironmentClassKeys.XMLReadWrite,this);
			m_oHelperClass = new CBasicHelperClass();
			m_oWriter = null;
			m_iIndentLevel = 0;
			m_oXmlDoc = null;
			m_oProgressBar=null;
			m_oGenericNodeControl = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
			m_oSplitChars = new Char[8];
			m_oSplitChars[0]='"';
			m_oSplitChars[1]='+';
			m_oSplitChars[2]='.';
			m_oSplitChars[3]='-';
			m_oSplitChars[4]='\\';
			m_oSplitChars[5]=' ';
			m_oSplitChars[6]='/';
			m_oSplitChars[7]=',';
			m_iTempFileIncrement = 0;
			//28-04-2004
			m_oXMLEncoder = System.Text.Encoding.Unicode;
			m_oRPSEncoder = System.Text.Encoding.Unicode;
			m_bSaveUsingNodeNames = false;
			//29-04-2004
			m_bUseXMLTagsDirectlyAsNodeNames = false;
			//03-05-2004
			m_bLanguageIdsDifferent = false;
			//02-06-2004
			m_bTransformerErrorsToBeCorrected = false;
			//14-06-2004
			m_oAdditionObject = null;
		}//end of constructor
		#endregion //Constructors

		#region Functions for reading

		/// <summary>
		/// used to read the default xml file and build the corresponding tree.
		/// </summary>
		/// <param name="DefaultNode">arraylist to which the default node objects are to be added.</param>
		/// <param name="DefaultNodesTable">table where the key corresponds to a node string and the value corresponds 
		///				to the default node object corresponding to that key.</param>
		/// <returns>true if succesfully read an xml file;false otherwise.</returns>
		protected virtual bool ReadConfigDefaultXMLFile(ArrayList DefaultNode,SortedList DefaultNodesTable)
		{
			int loop = 0;
			XmlNodeList ChildNodes=null;
			try 
			{
				ChildNodes = (XmlNodeList)m_oXmlDoc.DocumentElement.ChildNodes;
				//should be the templates node
				if (ChildNodes[loop].Name == CXMLReadWriteKeys.TEMPLATES)
				{
					int loop1 = 0;
					XmlNodeList templateSubNodes = ChildNodes[loop].ChildNodes;
					//each of the xmlnodes is inserted as a node into the default node table.
					for (loop1 = 0; loop1<templateSubNodes.Count; loop1++)
					{
						CDefaultNode templateDefaultNode = null;
						templateDefaultNode = m_oGenericNodeControl.CreateDefaultNodeObject(templateSubNodes[loop1].Name,null);
						if (!DefaultNodesTable.Contains(templateDefaultNode.m_sNodeName))
						{
							DefaultNodesTable.Add(templateDefaultNode.m_sNodeName,templateDefaultNode);
						}
						if (templateSubNodes[loop1].ChildNodes.Count>0)
						{	AddNode(templateSubNodes[loop1],templateDefaultNode,DefaultNodesTable,true);	}
					}
					loop++;
				}
				//the real tags of default xml file
				CDefaultNode oDefaultNode = null;
				oDefaultNode = m_oGenericNodeControl.CreateDefaultNodeObject(ChildNodes[loop].Name,null);
				m_oEnv.m_iNoOfDefaultNodes++;
				DefaultNode.Add(oDefaultNode);
				if (!DefaultNodesTable.Contains(oDefaultNode.m_sNodeName))
				{
					DefaultNodesTable.Add(oDefaultNode.m_sNodeName,oDefaultNode);
				}
				//add the subnodes under the default node.
				AddNode(ChildNodes[loop],oDefaultNode,DefaultNodesTable,true);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}//end of ReadConfigDefaultXMLFile

		/// <summary>
		/// converts the given String into a string expression.
		/// </summary>
		/// <param name="sInnerProperty">string expression that is to be converted.</param>
		/// <returns>converted string.</returns>
		private string ConvertValue(string sInnerProperty)
		{
			string[] ToBeDisplayed;
			string sReturnString = General.PropertyNotFound;
			if (sInnerProperty != null)
			{
				sInnerProperty = m_oHelperClass.SafeTrim(sInnerProperty);
				ToBeDisplayed = sInnerProperty.Split(m_oSplitChars);
				if (ToBeDisplayed.Length <= 1)
				{	sReturnString = m_oHelperClass.GetFormatValue(sInnerProperty,m_oEnv,null);		}
				else
				{	sReturnString = sInnerProperty;		}
				if (sReturnString == General.PropertyNotFound)
				{	sReturnString = sInnerProperty;		}
			}
			return sReturnString;

		}//end of ConvertValue

		/// <summary>
		/// read an xml node and populate the corresponding default node with the xml node information.
		/// </summary>
		/// <param name="oXmlNode">an xmlnode.</param>
		protected virtual void ReadNode(XmlNode oXmlNode)
		{
			XmlNode tempNode;
			string sNodeName;
			string sValue="";
			string sKey;
			XmlNodeList childNodes;
			CDefaultNode NodeToBePopulated;
			int loop,loop1;
			//used to determine whether corresponding xmlnode value is present.
			//if they are not then assign some default value.
			bool bDisplayName = false;
			bool bSaveName = false;
			bool btitleName = false;

			sNodeName = oXmlNode.Name;
			if (!m_oEnv.m_oDefaultNodesTable.Contains(sNodeName))
			{	return;	}
			NodeToBePopulated = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[sNodeName];
			XmlAttributeCollection oAttributeCollection = oXmlNode.Attributes;
			if (oAttributeCollection != null)
			{
				if (oAttributeCollection[CXMLReadWriteKeys.Enable] != null)
				{
					if (oAttributeCollection[CXMLReadWriteKeys.Enable].Value == CXMLReadWriteKeys.trueKey)
					{	NodeToBePopulated.m_bEnabled = true;	}
					else
					{	NodeToBePopulated.m_bEnabled = false;	}
				}
				if (oAttributeCollection[CXMLReadWriteKeys.Visible] != null)
				{
					if (oAttributeCollection[CXMLReadWriteKeys.Visible].Value == CXMLReadWriteKeys.trueKey)
					{	NodeToBePopulated.Visible = true;	}
					else
					{	NodeToBePopulated.Visible = false;	}
				}
				if (oAttributeCollection[CXMLReadWriteKeys.Save] != null)
				{
					if (oAttributeCollection[CXMLReadWriteKeys.Save].Value == CXMLReadWriteKeys.trueKey)
					{	NodeToBePopulated.m_bToSave = true;	}
					else
					{	NodeToBePopulated.m_bToSave = false;	}
				}
				if (oAttributeCollection[CXMLReadWriteKeys.CopyDisabledPropertiesTo] != null)
				{
					NodeToBePopulated.m_sCopyDisabledPropertiesTo = oAttributeCollection[CXMLReadWriteKeys.CopyDisabledPropertiesTo].Value;
				}
			}

			if (oXmlNode.HasChildNodes)
			{
				//this part reads the child nodes of the default node tag.
				childNodes = oXmlNode.ChildNodes;
				for (loop = 0; loop<childNodes.Count;loop++)
				{
					tempNode = childNodes[loop];
					if (tempNode.Name == CXMLReadWriteKeys.DEFAULT_PROPERTIES)
					{
						//containing tag has been read
						if (tempNode.HasChildNodes)
						{
							//these are the special tags.Read them.
							XmlNodeList propertyNodes = tempNode.ChildNodes;
							for (loop1 = 0;loop1 < propertyNodes.Count;loop1++)
							{
								XmlNode propertyNode = propertyNodes[loop1];
								sKey = m_oHelperClass.SafeTrim(propertyNode.Name);
								sValue = ConvertValue(propertyNode.InnerText);
								if (sKey == DefaultProperties.ppDisplayName)
								{	
									bDisplayName = true;
									NodeToBePopulated.m_sDefaultDisplayName = sValue;		
								}
								else if (sKey == DefaultProperties.ppSaveName)
								{
									bSaveName = true;
									NodeToBePopulated.m_sDefaultSaveName = sValue;
								}
								else if (sKey == DefaultProperties.ppDialogCaption)
								{
									btitleName = true;
									NodeToBePopulated.m_sDefaultDialogCaption = sValue;
								}
								else if (sKey == DefaultProperties.ppIcoName)
								{	NodeToBePopulated.m_sIconFile = sValue;	}
								else if (sKey == DefaultProperties.ppMaintainPosition)
								{	
									try
									{	NodeToBePopulated.m_iInsertMode = int.Parse(sValue);	}
									catch (Exception)// conversion from string "No" to type 'integer' is not valid.
									{	
										NodeToBePopulated.m_iInsertMode = CBasicHelperClass.ConvertToInt(sValue);		
									}
								}
								else
								{	NodeToBePopulated.AddDefaultNodeProperty(sKey,sValue);	}
							}//end of for
						} //end of tempnode.haschildnodes
					} //end of Default properties
					else if (tempNode.Name == CXMLReadWriteKeys.SPECIAL_PROPERTIES)
					{
						//containing tag has been read
						if (tempNode.HasChildNodes)
						{
							//these are the special tags.Read them.
							XmlNodeList propertyNodes = tempNode.ChildNodes;
							for (loop1 = 0;loop1 < propertyNodes.Count;loop1++)
							{
								XmlNode propertyNode = propertyNodes[loop1];
								sKey = m_oHelperClass.SafeTrim(propertyNode.Name);
								NodeToBePopulated.m_oSpecialProperties.Add(sKey,propertyNode.InnerText.Trim());
							}//end of for
						}//end of tempnode.haschildnodes
					} 
					else if (tempNode.Name == CXMLReadWriteKeys.COMPUTATIONAL_PROPERTIES)
					{
						//containing tag has been read
						if (tempNode.HasChildNodes)
						{
							XmlNodeList propertyNodes = tempNode.ChildNodes;
							for (loop1 = 0;loop1 < propertyNodes.Count;loop1++)
							{
								XmlNode propertyNode = propertyNodes[loop1];
								sKey = m_oHelperClass.SafeTrim(propertyNode.Name);
								sValue = ConvertValue(propertyNode.InnerText);
								NodeToBePopulated.AddDefaultNodeProperty(sKey,sValue);
							}//end of for
						}//end of tempnode.haschildnodes
					} 							
					else if (tempNode.Name == CXMLReadWriteKeys.DISABLED_PROPERTIES)
					{
						if (tempNode.HasChildNodes)
						{
							//these are the special tags.Read them.
							XmlNodeList propertyNodes = tempNode.ChildNodes;
							for (loop1 = 0;loop1 < propertyNodes.Count;loop1++)
							{
								XmlNode propertyNode = propertyNodes[loop1];
								sKey = m_oHelperClass.SafeTrim(propertyNode.Name);
								sValue = ConvertValue(propertyNode.InnerText);
								if (NodeToBePopulated.m_oDisabledProperties == null)
								{	NodeToBePopulated.m_oDisabledProperties = new SortedList();		}
								NodeToBePopulated.m_oDisabledProperties.Add(sKey,sValue);
							}//end of for
							NodeToBePopulated.m_oDisabledProperties.TrimToSize();
						}//end of tempnode.haschildnodes
					} //end of disabled properties
				} //end of for
			} //end of NodeToBePopulated.hasChildNodes

			//for some of the nodes set those default values. 
			if (!bDisplayName)
			{	NodeToBePopulated.m_sDefaultDisplayName = NodeToBePopulated.m_sNodeName;	}
			if (!bSaveName)
			{	NodeToBePopulated.m_sDefaultSaveName = NodeToBePopulated.m_sNodeName;	}
			else
			{
				//invalid save names are replaced by the node name.
				try
				{
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.CreateElement(string.Empty, NodeToBePopulated.m_sDefaultSaveName, string.Empty);
					xmlDoc = null;
				}
				catch (Exception excep)
				{
					string stdMsg = "Node Name : " + NodeToBePopulated.m_sNodeName + ". Specified Save Name : " + NodeToBePopulated.m_sDefaultSaveName;
					NodeToBePopulated.m_sDefaultSaveName = NodeToBePopulated.m_sNodeName;
					CExceptionLogger.WriteException(this.ToString(),excep,stdMsg,false);
				}
			}
			if (!btitleName)
			{	NodeToBePopulated.m_sDefaultDialogCaption = NodeToBePopulated.m_sDefaultDisplayName;	}
		}//end of ReadNode

		/// <summary>
		/// reads the xml file that overrides properties of the default nodes of the default xml.
		/// </summary>
		/// <param name="DefaultNodesTable">table where the key corresponds to a node string and the value 
		/// corresponds to the defaultnode object corresponding that key.</param>
		/// <returns>true if succesfully read an xml file and overridden all 
		/// the corresponding values in defualt node instances;false otherwise.</returns>
		protected virtual bool ReadAppDefaultXMLFile(SortedList DefaultNodesTable)
		{
			try 
			{
				XmlNode appXmlNode = null;
				XmlDocument appXmlDoc = null;
				XmlNodeList childNodes = null;
				int loop = 0;
				string sXmlFile= m_oEnv.m_sDefaultXMLFile + m_oEnv.m_sDefaultAppXMLFileName;
				
				appXmlDoc = new XmlDocument();
				appXmlDoc.Load(sXmlFile);
				if (appXmlDoc.DocumentElement.HasChildNodes)
				{
					childNodes = appXmlDoc.DocumentElement.ChildNodes;
					for (loop = 0;loop < childNodes.Count;loop++)
					{
						appXmlNode = childNodes[loop];
						ReadNode(appXmlNode);
					}//end of for
				}
				else
				{
					return false;
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}//end of ReadAppDefaultXMLFile
		
		/// <summary>
		/// read Default XML file.
		/// </summary>
		/// <param name="DefaultNodes">arraylist that holds pointers to the default nodes.</param>
		/// <param name="DefaultNodesTable">table that holds pointers to the default nodes.</param>
		/// <returns>true if successful,false otherwise.</returns>
		public virtual bool ReadDefaultXMLFile(ArrayList DefaultNodes,SortedList DefaultNodesTable)
		{
			bool bReturnValue = true;
			string sDefautAppXMLFile,sDefaultConfigXMLFile;
			CBlankMessage oBlankMessage;
			
			oBlankMessage = null;
			try 
			{
				sDefautAppXMLFile = m_oEnv.m_sDefaultXMLFile+m_oEnv.m_sDefaultAppXMLFileName;
				sDefaultConfigXMLFile = m_oEnv.m_sDefaultXMLFile+m_oEnv.m_sDefaultConfigXMLFileName;
				if ( IsFileExisting(sDefautAppXMLFile) && IsFileExisting(sDefaultConfigXMLFile) )
				{
					oBlankMessage = new CBlankMessage();
					oBlankMessage.Show();
					oBlankMessage.m_oTextBox.Text = m_oEnv.GetResource(90059);
					oBlankMessage.Refresh();
					m_oXmlDoc = new XmlDocument();
					m_oXmlDoc.Load(sDefaultConfigXMLFile);
					bReturnValue = ReadConfigDefaultXMLFile(DefaultNodes,DefaultNodesTable);
					if (bReturnValue)
					{	bReturnValue = ReadAppDefaultXMLFile(DefaultNodesTable);	}
				}
				else
				{
					if (m_oDisplayMessages == null)
					{	m_oDisplayMessages =(CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);		}
					m_oDisplayMessages.DisplayMessage(9,12,9,1,null);
					return false;
				}
			}
			catch(Exception)// file not found exception.
			{
				if (oBlankMessage != null)
					oBlankMessage.Close();
				if (m_oDisplayMessages == null)
				{	m_oDisplayMessages =(CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);		}
				m_oDisplayMessages.DisplayMessage(9,12,7,1,null);//errormessage
				return false;
			}
			oBlankMessage.Close();
			return bReturnValue;
		}//end of ReadDefaultXMLFile

		/// <summary>
		/// used in config xml.
		/// </summary>
		/// <param name="inXmlNode">xml node.</param>
		/// <param name="inNode">class instance to which the xml node has to be transformed.</param>
		/// <param name="DefaultNodesTable">table where the key corresponds to a node string and the value 
		///				corresponds to the defaultnode object corresponding that key.</param>
		/// <param name="bDefault">true if Default Node instance is getting populated.
		///				false if treenode instance is getting populated.</param>
		/// <returns></returns>
		private bool AddNode(XmlNode inXmlNode,object inNode,SortedList DefaultNodesTable,bool bDefault)
		{
			CDefaultNode oDefaultNode = null;
			CTreeNode oTreeNode = null;
			int i;

			//used to determine whether the node to be created is valid or has to be skipped (ie.default not found)
			bool bCreate=true;

			ArrayList oPropertyNames = null;
			string sNodeName;
			string sInnerText = "";

			if (!bDefault)
			{
				//if it is a tree node (and not a default node) then all the Properties of the default node 
				//instance are NOT Required (ie. disabled is true) here...
				oPropertyNames = ((CTreeNode)inNode).GetProperties();
				if (oPropertyNames != null && oPropertyNames.Count > 0)
				{
					for(i=0;i<oPropertyNames.Count;i++)
					{	((CTreeNode)inNode).SetDisableStatus(i,true);		}
				}
			}

			//now recursively read the child nodes of an xmlNode
			if (inXmlNode.HasChildNodes)
			{
				XmlNodeList lstChildNodes = inXmlNode.ChildNodes;
				XmlNode oValueNode;

				foreach (XmlNode oChildNode in lstChildNodes)
				{
					bCreate = true;		//to prevent it from missing a node property.(all nodes are valid by default).
					if (bDefault)
					{
						//if a default node instance is getting populated
						//get the leaf nodes and add them as properties.
						oValueNode = oChildNode.FirstChild;
						if (oValueNode != null && oValueNode.NodeType == XmlNodeType.Text)
						{	bCreate = false;	}
					}
					else
					{
						//if tree nodes are getting populated then skip the nodes that does not have a corresponding
						//default node.
						if (!m_bUseXMLTagsDirectlyAsNodeNames)
						{	sNodeName = m_oGenericNodeControl.ConvertToNodeName(oChildNode.Name,(CTreeNode)inNode,false,false);	}
						else
						{	sNodeName = oChildNode.Name;	}
						if (m_oEnv.m_oDefaultNodesTable[sNodeName] == null)
						{	bCreate = false;	}
					}

					if (bCreate)
					{
						if (bDefault)
						{
							//if default node instances are getting populated 
							//create the subnodes by default node objects.
							if (DefaultNodesTable.Contains(oChildNode.Name))
							{	oDefaultNode = (CDefaultNode)DefaultNodesTable[oChildNode.Name];	}
							else
							{
								oDefaultNode = m_oGenericNodeControl.CreateDefaultNodeObject(oChildNode.Name,null);
								m_oEnv.m_iNoOfDefaultNodes += 1;
								DefaultNodesTable.Add(oDefaultNode.m_sNodeName,oDefaultNode);
							}
							((CDefaultNode)inNode).AddSubNode(oDefaultNode);
							AddNode(oChildNode,oDefaultNode,DefaultNodesTable,true);
						}
						else // when not default nodes
						{
							if (!m_bUseXMLTagsDirectlyAsNodeNames)
							{	sNodeName = m_oGenericNodeControl.ConvertToNodeName(oChildNode.Name,(CTreeNode)inNode,false,false);	}
							else
							{	sNodeName = oChildNode.Name;	}
							oDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[sNodeName];
							oTreeNode = new CTreeNode(oDefaultNode);
							m_oEnv.m_iNoOfNodes++;
							if (oChildNode.Attributes.Count > 0)
							{
								if (oChildNode.Attributes[DefaultProperties.spCheckDate] !=null )
								{	
									oTreeNode.SetSpecialProperty(DefaultProperties.spCheckDate,oChildNode.Attributes[DefaultProperties.spCheckDate].Value);	
								}
								//28-04-2004
								if (!m_bLanguageIdsDifferent && oChildNode.Attributes[CXMLReadWriteKeys.RPSDisplayName] != null)
								{
									oTreeNode.m_sDisplayName = oChildNode.Attributes[CXMLReadWriteKeys.RPSDisplayName].Value;
									oTreeNode.m_sDialogCaption = oTreeNode.m_sDisplayName;
									oTreeNode.DisplayNameComputed = true;
								}
								else
								{	oTreeNode.DisplayNameComputed = false;	}
							}
							oTreeNode.m_oParent = (CTreeNode)inNode;
							if (oChildNode.InnerText != null && oDefaultNode.NodeText != null)
							{	
								sInnerText = m_oHelperClass.SafeTrim(oChildNode.InnerText);	
								oTreeNode.NodeText = sInnerText;	
							}
							else
							{	AddNode(oChildNode,oTreeNode,null,false);	}
							if (TransformerErrorsToBeCorrected)
							{
								//02-06-2004
								//trying to see if we can fix the error!..
								int iNewPositionToInsert=oTreeNode.m_oParent.m_iNoOfSubNodes;
								if (oTreeNode.m_oDefaultNode.m_iInsertMode.ToString()!=DefaultPropertyValues.NO)
								{
									iNewPositionToInsert = AdditionObject.AdjustInsertPosition(iNewPositionToInsert,true,oTreeNode.m_oParent,oTreeNode,false,DragDropEffects.None);
								}
								if (iNewPositionToInsert >= oTreeNode.m_oParent.m_iNoOfSubNodes)
								{	((CTreeNode)inNode).AddNode(oTreeNode);		}
								else
								{	((CTreeNode)inNode).AddNode(oTreeNode,iNewPositionToInsert);	}
							}
							else
							{	((CTreeNode)inNode).AddNode(oTreeNode);		}
						}
					}
					else if (bDefault)//create when not default properties as well..
					{
						CPropertyModifiers oPropertyModifier = new CPropertyModifiers(oChildNode.Name);
						string sPropertyName = "";
						string sDefaultValue = "";
						string sFieldLevelSecurities = "";
						bool bIsNode = false;
						//used to read the attributes of the node.
						sInnerText = m_oHelperClass.SafeTrim(oChildNode.InnerText);
						XmlAttributeCollection oCollection = oChildNode.Attributes;
						if (oCollection[CXMLReadWriteKeys.FieldLevelSecurities] != null)
						{	sFieldLevelSecurities = "0,0";	}
						if (oCollection[CXMLReadWriteKeys.AlwaysSaveAttribute] != null)
						{
							if (string.Compare(oCollection[CXMLReadWriteKeys.AlwaysSaveAttribute].Value.Trim(),CXMLReadWriteKeys.trueKey,true) == 0)
							{	oPropertyModifier.AlwaysSave = true;	}
							else if (string.Compare(oCollection[CXMLReadWriteKeys.AlwaysSaveAttribute].Value.Trim(),CXMLReadWriteKeys.falseKey,true) == 0)
							{	oPropertyModifier.AlwaysSave = false;	}
						}
						if (oCollection[CXMLReadWriteKeys.neverSave] != null)
						{
							if (string.Compare(oCollection[CXMLReadWriteKeys.neverSave].Value.Trim(),CXMLReadWriteKeys.trueKey,true) == 0)
							{	oPropertyModifier.NeverSave = true;	}
						}

						if (oCollection[CXMLReadWriteKeys.ReadOnlyAttribute] != null)
						{
							if (string.Compare(oCollection[CXMLReadWriteKeys.ReadOnlyAttribute].Value.Trim(),CXMLReadWriteKeys.trueKey,true) == 0)
							{	oPropertyModifier.ReadOnly = true;	}
						}
						// to see if it is required to display the tooltip resource in some other language...
						if (oCollection[CXMLReadWriteKeys.DisplayNameAttribute] != null)
						{ oPropertyModifier.DisplayNameResource = CBasicHelperClass.ConvertToInt(oCollection[CXMLReadWriteKeys.DisplayNameAttribute].Value);}

						if (oCollection[CXMLReadWriteKeys.ResourceNumberAttribute] != null)
						{
							int iResourceNumber;
							try
							{	iResourceNumber = int.Parse(m_oHelperClass.SafeTrim(oCollection[CXMLReadWriteKeys.ResourceNumberAttribute].Value));	}
							catch (Exception)
							{	
								iResourceNumber = CBasicHelperClass.ConvertToInt(m_oHelperClass.SafeTrim(oCollection[CXMLReadWriteKeys.ResourceNumberAttribute].Value));	
							}
							sPropertyName = m_oEnv.GetResource(iResourceNumber);
							oPropertyModifier.PropertyName = sPropertyName;
							oPropertyModifier.PropertyResourceNumber = iResourceNumber;

							if (oCollection[CXMLReadWriteKeys.EnumAttribute] != null && oCollection[CXMLReadWriteKeys.EnumAttribute].Value.Trim().ToLower() != "null")
							{
								try
								{	iResourceNumber = int.Parse(m_oHelperClass.SafeTrim(oCollection[CXMLReadWriteKeys.EnumAttribute].Value));	}
								catch (Exception)
								{	
									iResourceNumber = CBasicHelperClass.ConvertToInt(m_oHelperClass.SafeTrim(oCollection[CXMLReadWriteKeys.EnumAttribute].Value));	
								}
								oPropertyModifier.EnumSpecified = true;
								oPropertyModifier.EnumResourceNumber = iResourceNumber;
								oPropertyModifier.Enum = m_oEnv.GetResource(iResourceNumber);
							}
						}
						else
						{
							sPropertyName = m_oHelperClass.SafeTrim(oChildNode.Name);
							oPropertyModifier.PropertyName = sPropertyName;
						}

						sDefaultValue = m_oHelperClass.SafeTrim(sInnerText);

						if (oCollection[CXMLReadWriteKeys.IgnoreAttribute] != null)
						{
							if (string.Compare(oCollection[CXMLReadWriteKeys.IgnoreAttribute].Value.Trim(),CXMLReadWriteKeys.trueKey,true) == 0)
							{	oPropertyModifier.IgnoreConversion = true;	}
						}
						if (oPropertyModifier.EnumSpecified && !oPropertyModifier.IgnoreConversion)
						{
							CEnumsTranslater oEnumsTranslater = new CEnumsTranslater(m_oEnv);
							sDefaultValue = oEnumsTranslater.TranslateEnums(sDefaultValue,oPropertyModifier.Enum,true);		
						}
						oPropertyModifier.DefaultValue = sDefaultValue;

						//added on the 15th jan '04
						if (oCollection[CXMLReadWriteKeys.SetToDefaultOnNull] != null)
						{
							if (string.Compare(oCollection[CXMLReadWriteKeys.SetToDefaultOnNull].Value.Trim(),CXMLReadWriteKeys.trueKey,true) == 0)
							{	oPropertyModifier.SetToDefaultOnNull = true;	}
						}
						if (oCollection[CXMLReadWriteKeys.AlwaysEnabled] != null)
						{
							if (string.Compare(oCollection[CXMLReadWriteKeys.AlwaysEnabled].Value.Trim(),CXMLReadWriteKeys.trueKey,true) == 0)
							{	oPropertyModifier.AlwaysEnabled = true;	}
						}
						if (oCollection[CXMLReadWriteKeys.multiple] != null)
						{
							if (string.Compare(oCollection[CXMLReadWriteKeys.multiple].Value.Trim(),CXMLReadWriteKeys.trueKey,true) == 0)
							{	oPropertyModifier.Multiple = true;	}
						}
						if (oCollection[CXMLReadWriteKeys.resetOnDisable] != null)
						{
							if (string.Compare(oCollection[CXMLReadWriteKeys.resetOnDisable].Value.Trim(),CXMLReadWriteKeys.trueKey,true) == 0)
							{	oPropertyModifier.ResetOnDisable = true;	}
						}

						if (oCollection[CXMLReadWriteKeys.SortedComboBox] != null)
						{
							if (string.Compare(oCollection[CXMLReadWriteKeys.SortedComboBox].Value.Trim(),CXMLReadWriteKeys.falseKey,true) == 0)
							{	oPropertyModifier.SortedComboBox = false;	}
						}

						bIsNode = false;
						if (oCollection[CXMLReadWriteKeys.Node] != null)
						{
							if (string.Compare(oCollection[CXMLReadWriteKeys.Node].Value.Trim(),CXMLReadWriteKeys.trueKey,true) == 0)
							{	bIsNode = true;	}
						}
						
						if (bIsNode)
						{
							if (DefaultNodesTable.Contains(oChildNode.Name))
							{	oDefaultNode = (CDefaultNode)DefaultNodesTable[oChildNode.Name];	}
							else
							{
								oDefaultNode = m_oGenericNodeControl.CreateDefaultNodeObject(oChildNode.Name,null);
								m_oEnv.m_iNoOfDefaultNodes += 1;
								DefaultNodesTable.Add(oDefaultNode.m_sNodeName,oDefaultNode);
							}
							oDefaultNode.NodeText = oPropertyModifier.DefaultValue;
							oDefaultNode.NodeTextModifier = oPropertyModifier;
							((CDefaultNode)inNode).AddSubNode(oDefaultNode);
						}
						else
						{
							((CDefaultNode)inNode).AddProperty(oPropertyModifier);
							((CDefaultNode)inNode).m_oSecuritySetting.Add(sFieldLevelSecurities);
						}
					}// end of else
					else//when not default..
					{
						
						sInnerText = oChildNode.InnerText;
						string sPropertyName = oChildNode.Name;
						int iIndex=0;
						if (sPropertyName != null)
						{
							sPropertyName = sPropertyName.Trim();
							sInnerText = m_oHelperClass.SafeTrim(sInnerText);
							iIndex = ((CTreeNode)inNode).GetPropertyPosition(sPropertyName);
							if (iIndex != -1)
							{
								if (((CTreeNode)inNode).CanBePropertyValue(iIndex,sInnerText,false))
								{
									((CTreeNode)inNode).SetDisableStatus(iIndex,false);
									if (!((CTreeNode)inNode).SetDefaultProperty(iIndex,sInnerText))
									{	((CTreeNode)inNode).SetPropertyValue(iIndex,sInnerText);	}
								}
								else
								{
									((CTreeNode)inNode).SetDefaultProperty(iIndex,sInnerText);
									((CTreeNode)inNode).SetDisableStatus(iIndex,false);
									//added on 14th jan '04
									//since it is not possible to use the given config value, 
									//set the config file changed status to indicate that default value is being used.
									m_oEnv.m_bConfigFileChanged = true;
								}
							}
						}
					}
				}//end of for
			}
			return true;
		}//end of function AddnNode

		/// <summary>
		/// Reads the config xml file specified and populates the supplied ArrayList with top node.
		/// </summary>
		/// <param name="SubNodes">arraylist to which the TreeNode instances are to be entered.</param>
		/// <param name="FileName">complete path of the configuration xml file.</param>
		/// <returns>true if successfully read.false if something was wrong and could't read the file.</returns>
		public virtual bool ReadConfigurationXMLFile(ArrayList SubNodes, string FileName)
		{
			CBlankMessage oBlankMessage;
			oBlankMessage = null;
			if (m_oGenericNodeControl == null)
			{	m_oGenericNodeControl = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);		}

			try 
			{
				if (IsFileExisting(FileName))
				{
					oBlankMessage = new CBlankMessage();
					oBlankMessage.Show();
					oBlankMessage.m_oTextBox.Text = m_oEnv.GetResource(90058);
					oBlankMessage.Refresh();
					m_oEnv.m_oSavedXMLFileInfo = new FileInfo(FileName);
					XmlDocument doc = new XmlDocument();
					doc.Load(FileName);

					ReadHeader(GetHeaderNode(doc));

					string sXMLFilesNodeName = GetFirstConfigurationNode(doc).Name;
					sXMLFilesNodeName = m_oGenericNodeControl.ConvertToNodeName(sXMLFilesNodeName,null,false,true);
					CTreeNode oCurrentNode = new CTreeNode((CDefaultNode)m_oEnv.m_oDefaultNodesTable[sXMLFilesNodeName]);

					if (doc.DocumentElement.FirstChild.NextSibling.Attributes[DefaultProperties.spCheckDate] != null )
					{	oCurrentNode.SetSpecialProperty(DefaultProperties.spCheckDate,doc.DocumentElement.FirstChild.NextSibling.Attributes[DefaultProperties.spCheckDate].Value);	}
					m_oEnv.m_iNoOfNodes++;
					SubNodes.Add(oCurrentNode);

					AddNode(doc.DocumentElement.FirstChild.NextSibling,oCurrentNode,null,false);

					oBlankMessage.Close();
					if (m_oDependencyManager == null)
					{	m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);		}
					m_oDependencyManager.OnLoad(CKeys.General);
				}
				else
				{return false;}
			}
			catch (Exception)// file not found exception
			{
				if (m_oDisplayMessages == null)
				{	m_oDisplayMessages =(CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);		}
				if (oBlankMessage != null)
					oBlankMessage.Close();
				m_oDisplayMessages.DisplayMessage(9,14,7,1,null);//errormessage
				return false;
			}
			return true;
		}//end of function ReadConfigurationXMLFile

		#endregion //Functions for reading

		#region Common functions for reading and writing

		/// <summary>
		/// check if the given filename exists or not.
		/// </summary>
		/// <param name="filename">full name of the file to be checked.</param>
		/// <returns>true if file exists,false otherwise.</returns>
		private bool IsFileExisting(string filename)
		{
			FileInfo fileinfo = new FileInfo(filename);
			if (fileinfo.Exists == true)
			{	return true;}
			return false;
		}//end of function IsFileExisting
		
		/// <summary>
		/// SAVE Default XML File.
		/// <para>Saves the Node instances and their Default node instances specified in the FileName.</para>
		/// </summary>
		/// <param name="FileName">absolute file name of the default .xml file.</param>
		/// <returns></returns>
		public virtual bool SaveDefaultXMLFile(string FileName)
		{
			if (m_oDisplayMessages == null)
			{	m_oDisplayMessages =(CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);		}

			try
			{
				DialogResult resultOfFileOpen;
				//removing the read only attribute of the file
				if (IsFileReadOnly(FileName))
				{
					resultOfFileOpen = m_oDisplayMessages.DisplayMessage(9,13,10,1,null);					
					if (resultOfFileOpen == DialogResult.No)
					{	return false;		}
					FileAttributes reAttributes = File.GetAttributes(FileName);
					reAttributes &= ~FileAttributes.ReadOnly;
					File.SetAttributes(FileName,reAttributes);
				}

				CDefaultNode TopDefaultNode;
				
				if (m_oXmlDoc != null)
				{
					TopDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[m_oXmlDoc.DocumentElement.FirstChild.ParentNode.Name];
					PopulateFLSecurity(m_oXmlDoc.DocumentElement.FirstChild.ParentNode,TopDefaultNode);

					m_oXmlDoc.Save(FileName);
					//display success message.
					m_oDisplayMessages.DisplaySuccessMessage(9,16,null);
				}
			}
			catch (Exception)//every possible exception.
			{	
				m_oDisplayMessages.DisplayMessage(9,12,11,1,null);
				return false;
			}
			return true;
		}//end of SaveDefaultXMLFile

		/// <summary>
		/// SAVES Panel Options File.
		/// </summary>
		/// <param name="FileName">absolute path of the panel configuration information file.</param>
		public virtual void SavePanelOptionsFile(string FileName)
		{
			try
			{
				int iLoop;
				StreamWriter oWriter = new StreamWriter(FileName);
				for (iLoop=0;iLoop<m_oEnv.m_oPanelViewSettings.Count;iLoop++)
				{
					string sKey = m_oEnv.m_oPanelViewSettings.GetKey(iLoop).ToString();
					string sValue = m_oEnv.m_oPanelViewSettings.GetByIndex(iLoop).ToString();
					oWriter.WriteLine(sKey + "=" + sValue);
				}
				oWriter.Close();
			}
			catch (Exception)//every possible exception
			{	}
		}//end of SavePanelOptionsFile
		#endregion //Common functions for reading and writing

		#region Read Panel Options file details

		/// <summary>
		/// reads the panel options file.
		/// </summary>
		/// <param name="FileName">absolute path of the panel configuration information file.</param>
		public virtual void ReadPanelOptionsFile(string FileName)
		{
			try
			{
				StreamReader oReader = new StreamReader(FileName);
				string[] split;
				string line;
				while((line = oReader.ReadLine()) != null)
				{
					string StringToSplit = line;
					char CharToSplitWith = '=';
					string key;
					string value;
					split = StringToSplit.Split(CharToSplitWith);
					key = split[0];
					value = split[1];
					key = m_oHelperClass.SafeTrim(key);
					value = m_oHelperClass.SafeTrim(value);
					if (!m_oEnv.m_oPanelViewSettings.ContainsKey(key))
					{	m_oEnv.m_oPanelViewSettings.Add(key,value);		}
					else
					{
						m_oEnv.m_oPanelViewSettings.SetByIndex(m_oEnv.m_oPanelViewSettings.IndexOfKey(key),value);
					}
				}
				oReader.Close();
			}
			catch (Exception)//every possible exception
			{	}
		}//end of function ReadPanelOptionsFile

		#endregion //Read Panel Options file details

		#region Populate FLSecurities

		/// <summary>
		/// populate field level security.
		/// </summary>
		/// <param name="xmlNodeObj"></param>
		/// <param name="inDefaultNode"></param>
		private void PopulateFLSecurity(XmlNode xmlNodeObj,CDefaultNode inDefaultNode)
		{
			XmlNode oChildNode;

			XmlNodeList lstChildNodes;

			//used to determine whether a certain node is a node or a property.
			bool bCreate=true;

			CDefaultNode oDefaultNode=null;
			string sPropertyName ="";
			XmlAttributeCollection oCollection=null;
			int iResourceNumber=0;
			int iSecurityValueTobePopulated=0;

			if (xmlNodeObj.HasChildNodes)
			{
				lstChildNodes = xmlNodeObj.ChildNodes;
				foreach (XmlNode tempNode in lstChildNodes)
				{
					bCreate = true;		//to prevent it from missing a node property.(all nodes are valid by default).
					oChildNode = tempNode.FirstChild;
					if (oChildNode != null)
					{
						if (oChildNode.NodeType == XmlNodeType.Text)
						{	bCreate = false;	}
						if (!bCreate)
						{
							oCollection = tempNode.Attributes;
							if (oCollection[CXMLReadWriteKeys.ResourceNumberAttribute] != null)
							{
								try
								{	iResourceNumber = int.Parse(oCollection[CXMLReadWriteKeys.ResourceNumberAttribute].Value);	}
								catch (Exception)
								{	
									iResourceNumber = CBasicHelperClass.ConvertToInt(oCollection[CXMLReadWriteKeys.ResourceNumberAttribute].Value);	
								}
								sPropertyName = m_oEnv.GetResource(iResourceNumber);
							}
							else
							{	sPropertyName = tempNode.Name;	}
							iSecurityValueTobePopulated = inDefaultNode.m_oPropertyNames.IndexOf(sPropertyName);
							if (oCollection[CXMLReadWriteKeys.FieldLevelSecurities] != null)
							{	oCollection[CXMLReadWriteKeys.FieldLevelSecurities].Value = inDefaultNode.m_oSecuritySetting[iSecurityValueTobePopulated].ToString();	}
						}
						else
						{
							oDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[tempNode.Name];
							PopulateFLSecurity(tempNode,oDefaultNode);
						}
					}										
				}//end of foreach
			}//end of haschildnodes
		}//end of PopulateFLSecurity

		#endregion //Populate FLSecurities

		#region Save XML File

		/// <summary>
		/// saves the given node and its subnodes into the given xml file.
		/// </summary>
		/// <param name="CurrentNode">the starting node of the save.</param>
		/// <param name="sFileName">absolute path of the xml file.</param>
		/// <returns>true if successfully saved,false otherwise.</returns>
		public virtual bool SaveXMLFile(CTreeNode CurrentNode, string sFileName)
		{
			try
			{
				m_oWriter = new StreamWriter(sFileName);
				if (m_oDisplayMessages == null)
				{	m_oDisplayMessages =(CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);		}
				m_oProgressBar = new CProgressBar(m_oEnv);
				m_oProgressBar.m_oProgressBar.Maximum = m_oEnv.m_iNoOfNodes;
				m_oProgressBar.m_oProgressBar.Minimum = 0;
				m_oProgressBar.m_oProgressBar.Value = 0;
				m_oProgressBar.Show();
				m_oProgressBar.m_oOperationToBePerformed.Text = m_oDisplayMessages.GetSpecialMessage(1);
				m_oProgressBar.Refresh();
				FillHeader();
				Save(CurrentNode,m_oWriter);
				m_iIndentLevel--;
				m_oWriter.WriteLine("</CONFIGURATION>");
				m_oEnv.m_iNoOfNodes = m_oProgressBar.m_oProgressBar.Value;
				m_oProgressBar.m_oProgressBar.Value = m_oProgressBar.m_oProgressBar.Maximum;
				m_oProgressBar.Refresh();
				m_oWriter.Close();
				m_oWriter = null;
				m_oProgressBar.Close();
				return true;
			}
			catch
			{	return false;	}
		}//end of SaveXMLFile

		/// <summary>
		/// saves the configuration xml file.
		/// </summary>
		/// <param name="CurrentNode">the starting node of the save.</param>
		/// <param name="filename">absolute path of the configuration xml file.</param>
		/// <returns>true if successfully saved,false otherwise.</returns>
		public virtual bool SaveConfigurationXMLFile(CTreeNode CurrentNode, string filename)
		{
			object oParameterToBeProvided;
			oParameterToBeProvided = null;
			if (m_oDisplayMessages == null)
			{	m_oDisplayMessages =(CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);		}
			try
			{
				string sTemp=null;
				oParameterToBeProvided = m_oEnv.GetObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
				if (m_oDependencyManager == null)
				{	m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);		}
				DialogResult resultOfFileOpen;
				//removing the read only attribute of the file
				if (IsFileReadOnly(filename))
				{
					if (oParameterToBeProvided == null)
					{	resultOfFileOpen = m_oDisplayMessages.DisplayMessage(9,15,10,1,null);	}
					else
					{	resultOfFileOpen = DialogResult.Yes;	}
					if (resultOfFileOpen == DialogResult.No)
					{	return false;		}
					FileAttributes reAttributes = File.GetAttributes(filename);
					reAttributes &= ~FileAttributes.ReadOnly;
					File.SetAttributes(filename,reAttributes);
				}

				//	18-06-2004:determine encoding from file culture and then set it..
				if (UseGenericEncoding)
				{	sTemp = GetEncodingInformation(null);		}
				else
				{	sTemp = GetEncodingInformation(m_sEncodingModifier);		}

				CreateXMLEncoding(sTemp);
				FileStream oStream;
				if (m_oXMLEncoder != null)
				{
					oStream = new FileStream(filename,FileMode.Create,FileAccess.ReadWrite);
					m_oWriter = new StreamWriter(oStream,m_oXMLEncoder);
				}
				else
				{	m_oWriter = new StreamWriter(filename);	}

				m_oProgressBar = new CProgressBar(m_oEnv);
				m_oProgressBar.m_oProgressBar.Maximum = m_oEnv.m_iNoOfNodes;
				m_oProgressBar.m_oProgressBar.Minimum = 0;
				m_oProgressBar.Show();
				m_oProgressBar.m_oOperationToBePerformed.Text = m_oDisplayMessages.GetSpecialMessage(1);
				m_oProgressBar.Refresh();
				
				m_oEnv.m_oSavedXMLFileInfo = new FileInfo(filename);

				FillHeader();

				Save(CurrentNode,m_oWriter);

				EndRootNode();
				m_oWriter.Close();
	
				m_oDependencyManager.OnSave(CKeys.General);
				m_oProgressBar.Close();
				m_oProgressBar = null;
				if (oParameterToBeProvided == null)
				{
					m_oDisplayMessages.DisplaySuccessMessage(9,17,null);
				}
				m_oEnv.m_bConfigFileChanged = false;
			}
			catch (Exception)//file not opened exception
			{
				m_oEnv.m_bConfigFileChanged = true;
				if (m_oProgressBar != null)
				{	m_oProgressBar = null;		}
				m_oDisplayMessages.DisplayMessage(9,14,11,1,null);
				return false;
			}
			return true; 
		}//end of SaveConfigurationXMLFile

		#endregion //Save XML File

		#region Templates

		/// <summary>
		/// removes the template configuration xmlfile and its entry in the template control file.
		/// </summary>
		/// <param name="sRelativeFileName">name of the template file without extension.</param>
		/// <param name="oCurrentTemplates">refilled with the remaining templates.</param>
		public virtual void RemoveTemplate(string sRelativeFileName,SortedList oCurrentTemplates)
		{
			if (m_oEnv.TemplatesFullPath != null)
			{
				string sControlFile = null;
				BinaryFormatter oFormatter = new BinaryFormatter();
				oFormatter.Binder = new CTemplateControlBinder();
				FileStream oStream = null;
				FileInfo oFileInfo = null;
				SortedList oTemplates = null;
				sControlFile = m_oEnv.TemplatesFullPath + TemplateControlFile;
				oFileInfo = new FileInfo(sControlFile);
				if (oFileInfo.Exists)
				{
					oStream = new FileStream(sControlFile,FileMode.Open);
					oTemplates = (SortedList)oFormatter.Deserialize(oStream);
					oStream.Close();
					oStream = null;
					if (oTemplates != null && oTemplates.Contains(sRelativeFileName.ToUpper(PanelViewCultures.DefaultCulture)))
					{
						FileInfo oTemplateFile = new FileInfo(m_oEnv.TemplatesFullPath + sRelativeFileName + ".xml");
						oTemplates.Remove(sRelativeFileName.ToUpper(PanelViewCultures.DefaultCulture));
						try
						{
							if (oTemplateFile.Exists)
							{	oTemplateFile.Delete();	}
						}
						catch (Exception)
						{	}
						oTemplates.TrimToSize();
						oStream = new FileStream(sControlFile,FileMode.Create);
						oFormatter.Serialize(oStream,oTemplates);
						oStream.Close();
						if (oCurrentTemplates != null)
						{
							int iLoop = 0;
							oCurrentTemplates.Clear();
							for (iLoop = 0; iLoop < oTemplates.Count; iLoop++)
							{	oCurrentTemplates.Add(oTemplates.GetKey(iLoop).ToString(),oTemplates.GetByIndex(iLoop));	}
						}
					}
				}
			}
		}//end of function RemoveTemplate

		/// <summary>
		/// used to get all templates available in the template control file..
		/// </summary>
		/// <param name="oAllTemplates">sortedlist in which the template details are to be filled into..</param>
		public virtual void GetAllTemplates(ref SortedList oAllTemplates)
		{
			string sControlFile = null;
			FileInfo oFileInfo = null;
			FileStream oStream = null;
			BinaryFormatter oFormatter = new BinaryFormatter();
			oFormatter.Binder = new CTemplateControlBinder();
			if (m_oEnv.TemplatesFullPath != null)
			{
				sControlFile = m_oEnv.TemplatesFullPath + TemplateControlFile;
				oFileInfo = new FileInfo(sControlFile);
				if (oFileInfo.Exists)
				{
					oStream = new FileStream(sControlFile,FileMode.Open);
					oAllTemplates = (SortedList)oFormatter.Deserialize(oStream);
					oStream.Close();
					oStream = null;
				}
				else
				{
					oAllTemplates = new SortedList();
					oAllTemplates.Clear();
				}
				oFileInfo = null;
			}
		}//end of GetAllTemplates

		/// <summary>
		/// called to read template file ..adds the nodes configured in the template file into the 
		///			arraylist with the given node as their parent..
		/// </summary>
		/// <param name="oBelow">parent node for the template nodes.</param>
		/// <param name="oNodes">arraylist to which the template nodes are added.</param>
		/// <param name="sRelativeFileName">name of the template file without extension.</param>
		public virtual void ReadTemplate(CTreeNode oBelow, ArrayList oNodes, string sRelativeFileName)
		{
			if (m_oEnv.TemplatesFullPath != null)
			{
				string sFileName = m_oEnv.TemplatesFullPath + sRelativeFileName + ".xml";
				XmlDocument oDocument = new XmlDocument();
				oDocument.Load(sFileName);
				if (oDocument.DocumentElement.HasChildNodes)
				{
					int iLoop = 0;
					for (iLoop = 1; iLoop < oDocument.DocumentElement.ChildNodes.Count; iLoop++)
					{
						XmlNode oXmlNode = oDocument.DocumentElement.ChildNodes[iLoop];
						string sNodeName = oXmlNode.Name;
						try
						{
							CTreeNode oTreeNode = new CTreeNode((CDefaultNode)m_oEnv.m_oDefaultNodesTable[sNodeName]);
							oTreeNode.m_oParent = oBelow;
							m_bUseXMLTagsDirectlyAsNodeNames = true;
							AddNode(oXmlNode,oTreeNode,null,false);
							oNodes.Add(oTreeNode);
							m_bUseXMLTagsDirectlyAsNodeNames = false;
						}
						catch (Exception)
						{	m_bUseXMLTagsDirectlyAsNodeNames = false;	}
					}
				}
				oDocument = null;
			}
			m_bUseXMLTagsDirectlyAsNodeNames = false;
		}//end of ReadTemplate

		/// <summary>
		/// adds the new template information provided to the templatecontrol file..a part of system settings..
		/// </summary>
		/// <param name="sRelativeFileName">name of the configuration xml file to be created..</param>
		/// <param name="oApplicableFor">type of application.. node/nodetype..</param>
		/// <param name="sNodeNameOrNodeType">nodename/nodetype name, chosen whether node or nodetype.</param>
		/// <param name="sModifier">additional information for the template..occurence/necessity</param>
		/// <param name="sDescription">user given description for the template..</param>
		/// <param name="oParent">parent node</param>
		/// <param name="oNodesToSave">array of nodes to be saved..</param>
		/// <param name="oCurrentTemplates">current templates..</param>
		public virtual void AddNewTemplate(string sRelativeFileName,ApplicableFor oApplicableFor,
			string sNodeNameOrNodeType,string sModifier,string sDescription,
			CTreeNode oParent,CTreeNode[] oNodesToSave, SortedList oCurrentTemplates)
		{
			string sControlFile = null;
			if (m_oEnv.TemplatesFullPath != null)
			{
				string sFileName = m_oEnv.TemplatesFullPath + sRelativeFileName + ".xml";
				SortedList oTemplates = null;
				FileInfo oFileInfo = null;
				BinaryFormatter oFormatter = new BinaryFormatter();
				oFormatter.Binder = new CTemplateControlBinder();
				FileStream oStream = null;
				CConfigTemplateInfo oTemplateInfo = new CConfigTemplateInfo(sRelativeFileName,oApplicableFor,sNodeNameOrNodeType,sModifier,sDescription,false);
				sControlFile = m_oEnv.TemplatesFullPath + TemplateControlFile;
				oFileInfo = new FileInfo(sControlFile);
				if (oFileInfo.Exists)
				{
					oStream = new FileStream(sControlFile,FileMode.Open);
					oTemplates = (SortedList)oFormatter.Deserialize(oStream);
					oStream.Close();
					oStream = null;
				}
				else
				{	oTemplates = new SortedList();	}
				oFileInfo = null;
				if (oTemplates.Contains(oTemplateInfo.RelativeFileName.ToUpper(PanelViewCultures.DefaultCulture)))
				{	oTemplates.Remove(oTemplateInfo.RelativeFileName.ToUpper(PanelViewCultures.DefaultCulture));	}
				oTemplates.Add(oTemplateInfo.RelativeFileName.ToUpper(PanelViewCultures.DefaultCulture),oTemplateInfo);
				oTemplates.TrimToSize();
				if (SaveAsTemplate(oParent,oNodesToSave,sFileName))
				{
					oStream = new FileStream(sControlFile,FileMode.Create);
					oFormatter.Serialize(oStream,oTemplates);
					oStream.Close();
					if (oCurrentTemplates != null && oTemplates != null)
					{
						int iLoop = 0;
						oCurrentTemplates.Clear();
						for (iLoop = 0; iLoop < oTemplates.Count; iLoop++)
						{	oCurrentTemplates.Add(oTemplates.GetKey(iLoop).ToString(),oTemplates.GetByIndex(iLoop));	}
					}
				}
			}
		}//end of AddNewTemplate

		/// <summary>
		/// saves the nodes as template in the xml format.
		/// </summary>
		/// <param name="oParent">parent node, saved without its child nodes.</param>
		/// <param name="oNodesToSave">nodes to be saved.</param>
		/// <param name="sFileName">absolute path of the template file.</param>
		/// <returns>true if successfully saved,false otherwise.</returns>
		protected virtual bool SaveAsTemplate(CTreeNode oParent,CTreeNode[] oNodesToSave, string sFileName)
		{
			int iTotalNodes = 0;
			int iLoop = 0;
			bool bReturnValue = true;
			if (m_oDisplayMessages == null)
			{	m_oDisplayMessages =(CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);		}
			try
			{
				FileInfo oFileInfo = new FileInfo(sFileName);
				if (oFileInfo.Exists)
				{
					oFileInfo.Attributes = FileAttributes.Normal;
					oFileInfo.Delete();
					oFileInfo = null;
				}
				m_oWriter = new StreamWriter(sFileName);
				m_oProgressBar = new CProgressBar(m_oEnv);
				for (iLoop = 0; iLoop < oNodesToSave.Length; iLoop++)
				{
					CTreeNode oNode = oNodesToSave[iLoop];
					iTotalNodes += oNode.GetTotalNoOfSubNodes();
				}
				m_oProgressBar.m_oProgressBar.Maximum = iTotalNodes;
				m_oProgressBar.m_oProgressBar.Minimum = 0;
				m_oProgressBar.Show();
				m_oProgressBar.m_oOperationToBePerformed.Text = m_oDisplayMessages.GetSpecialMessage(1);
				m_oProgressBar.Refresh();
				UseGenericEncoding = true;
				FillUpEncodingInformation(m_oWriter);
				m_iIndentLevel = 0;
				WriteRootNode();
				m_bSaveUsingNodeNames = true;
				try
				{
					Save(oParent,m_oWriter,false);
					for (iLoop = 0; iLoop < oNodesToSave.Length; iLoop++)
					{
						CTreeNode oNode = oNodesToSave[iLoop];
						Save(oNode,m_oWriter);
					}
					m_bSaveUsingNodeNames = false;
				}
				catch (Exception)
				{
					m_bSaveUsingNodeNames = false;
					bReturnValue = false;
				}
				EndRootNode();
				m_iIndentLevel = 0;
				m_oProgressBar.m_oProgressBar.Value = m_oProgressBar.m_oProgressBar.Maximum;
				m_oProgressBar.Refresh();
				m_oWriter.Close();
				oFileInfo = new FileInfo(sFileName);
				oFileInfo.Attributes = FileAttributes.Normal;
				m_oProgressBar.Close();
				m_oProgressBar = null;
			}
			catch (Exception)
			{
				if (m_oProgressBar != null)
				{
					m_oProgressBar.Close();
					m_oProgressBar = null;
				}
				bReturnValue = false;
			}
			return bReturnValue;
		}//end of SaveAsTemplate

		#endregion //Templates

		#region Function for writing an xmlfile.

		/// <summary>
		/// this overloaded function simply calls the next method...
		/// </summary>
		/// <param name="CurrentNode">the starting node of the save.</param>
		/// <param name="oWriter">streamwriter to which the information is to be written.</param>
		private void Save(CTreeNode CurrentNode, StreamWriter oWriter)
		{	Save(CurrentNode,oWriter,true);	}
	
		/// <summary>
		/// translates the encoding of the given string from 'unicode' to the current xml encoding.
		/// then return this encoded string..
		/// </summary>
		/// <param name="sOriginal">string to be converted..</param>
		/// <returns></returns>
		private string ConvertString(string sOriginal)
		{
			string sRetVal= sOriginal;
			try
			{
				if (m_oXMLEncoder != null)
				{
					byte[] iOriginalBytes;
					byte[] bConvertedBytes;
					char[] cConvertedChars;
					//converting from 'unicode'
					iOriginalBytes = m_oRPSEncoder.GetBytes(sOriginal);
					bConvertedBytes = System.Text.Encoding.Convert(m_oRPSEncoder,m_oXMLEncoder,iOriginalBytes);
					cConvertedChars = m_oXMLEncoder.GetChars(bConvertedBytes);
					sRetVal = new string(cConvertedChars);		
				}//end of if m_oEncoder != null
			}
			catch (Exception)//every possible exception
			{	
				sRetVal = sOriginal;
			}
			return sRetVal;
		}//end of ConvertString
	
		/// <summary>
		/// <para>Saves the given node and its complete subnode information to the xml file.</para>
		/// </summary>
		/// <param name="CurrentNode">the starting node of the save.</param>
		/// <param name="oWriter">streamwriter to which the information is to be written.</param>
		/// <param name="bSaveChildNodes">should the child nodes be saved or not.</param>
		private void Save(CTreeNode CurrentNode, StreamWriter oWriter,bool bSaveChildNodes)
		{
			CTreeNode currentNode;
			
			//it will be used to write the property names
			ArrayList PropertyNames;

			//it will be used to get the property values
			ArrayList PropertyValues;

			//used to determine wheterh the property is disabled or not
			int propertyposition;

			//used to store the node names while saving with nodename
			//ignored when saving with savename..
			string sNodeName;
			
			//used to write the special properties.
			SortedList SpecialProperties;

			//used to determine whether the node must be saved or not
			bool bToBeSaved=false;

			//used to store the special property values
			string sSpecialPropertyValue="";

			//values of the property to be written
			ArrayList oValuesToWrite = new ArrayList();

			//actually CurrentNode(and its subnodes ) were being adjusted..
			if (m_oDependencyManager == null)
			{	m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);		}
			m_oDependencyManager.OnSave(CurrentNode,(TreeNode)null);

			//save using the nodename ..if set to true 
			//save with savename otherwise.
			if (m_bSaveUsingNodeNames)
			{	sNodeName = CurrentNode.GetNodeName();	}
			else
			{	sNodeName = CurrentNode.m_sSaveName;	}
			PropertyValues = CurrentNode.GetProperties();
			PropertyNames = CurrentNode.GetPropertyNames();
			SpecialProperties = CurrentNode.GetSpecialProperties();
			m_oProgressBar.m_oProgressBar.Increment(1);//increase the progress bar.
			//Saving logic
			bool bModifiable = true;//logic to save the property or not
			if (SpecialProperties != null)
			{
				if (SpecialProperties.Contains(DefaultProperties.spCheckDate))
				{
					bToBeSaved = true;
					sSpecialPropertyValue = SpecialProperties[DefaultProperties.spCheckDate].ToString();
				}
			}

			string sSaveString = sNodeName;
			if (!bToBeSaved)
			{
				//when the date need not be saved this will be used as the openning tag
				sSaveString = sNodeName;
			}
			else
			{
				//when date need to be saved this will be used as the opening tag.
				sSaveString = sNodeName + " " +  DefaultProperties.spCheckDate + "=\"" 
					+ sSpecialPropertyValue + "\"";
			}

			//28-04-2004
			// if displayname is present in the node instance then save.
			if (m_oHelperClass.SafeTrim(CurrentNode.m_sDisplayName) != "")
			{	
				string sDisplayNameAttribute = CurrentNode.m_sDisplayName;
				CheckForSpecialChars(ref sDisplayNameAttribute);
				sSaveString = sSaveString + " " + CXMLReadWriteKeys.RPSDisplayName + "=\""  
					+ sDisplayNameAttribute + "\"";
			}

			oWriter.WriteLine ("<" + sSaveString + ">");
			m_iIndentLevel++;
			
			//if there is a direct nodetext (no property )..store them directly.
			if (CurrentNode.NodeText != null)
			{
				string sValueToWrite;
				sValueToWrite = CurrentNode.NodeText;
				if (CurrentNode.NodeTextModifier.EnumSpecified && !CurrentNode.NodeTextModifier.IgnoreConversion)
				{
					CEnumsTranslater oEnumsTranslater = new CEnumsTranslater(m_oEnv);
					sValueToWrite = oEnumsTranslater.TranslateEnums(sValueToWrite,CurrentNode.NodeTextModifier.Enum,false);		
				}
				CheckForSpecialChars(ref sValueToWrite);
				sValueToWrite = ConvertString(sValueToWrite);
				oWriter.WriteLine(sValueToWrite);
			}

			
			//if the node has properties store them
			else if (PropertyValues != null)
			{
				int iLoop;
				int iInnerLoop;
				string sValueToWrite;
				CPropertyModifiers oCustomPropertyModifier;
				CEnumsTranslater oEnumsTranslater;
				
				for (iLoop=0;iLoop<PropertyValues.Count;iLoop++)
				{
					iInnerLoop=0;
					sValueToWrite = PropertyValues[iLoop].ToString();
					bModifiable = true;
					oValuesToWrite.Clear();

					oCustomPropertyModifier = CurrentNode.GetCustomPropertyModifier(PropertyNames[iLoop].ToString());
					propertyposition = CurrentNode.GetPropertyPosition(PropertyNames[iLoop].ToString());
					if (CurrentNode.IsNeverSaveSet(propertyposition))
					{
						bModifiable = false;
					}
					else
					{
						bModifiable = ! (CurrentNode.IsDisabled(propertyposition));
						if (! bModifiable)
						{	bModifiable = CurrentNode.AlwaysSave(propertyposition);	}
					}

					if (bModifiable)
					{
						//29-04-2004
						if (CurrentNode.IsMultipleProperty(PropertyNames[iLoop].ToString()))
						{	CurrentNode.GetMultiplePropertyValues(PropertyNames[iLoop].ToString(),oValuesToWrite);	}
						else
						{	oValuesToWrite.Add(CurrentNode.GetPropertyValue(PropertyNames[iLoop].ToString()));	}

						for (iInnerLoop=0;iInnerLoop<oValuesToWrite.Count;iInnerLoop++)
						{
							sValueToWrite = oValuesToWrite[iInnerLoop].ToString();
							//translate enums...
							if (oCustomPropertyModifier != null && oCustomPropertyModifier.EnumSpecified && !oCustomPropertyModifier.IgnoreConversion)
							{
								oEnumsTranslater = new CEnumsTranslater(m_oEnv);
								sValueToWrite = oEnumsTranslater.TranslateEnums(sValueToWrite,oCustomPropertyModifier.Enum,false);		
							}
							CheckForSpecialChars(ref sValueToWrite);
							sValueToWrite = ConvertString(sValueToWrite);
							//write the property to the stream
							oWriter.WriteLine("<" + PropertyNames[iLoop].ToString() + ">" +
								sValueToWrite  + "</" + PropertyNames[iLoop].ToString() + ">");
						}
					}
					oValuesToWrite.Clear();
				}
			}

			m_oDependencyManager.OnAfterSave(CurrentNode,null);//because cutomization of properties..

			if (bSaveChildNodes)
			{
				int iLoop;
				if (CurrentNode.NoOfNonVisibleSubNodes > 0)
				{
					for (iLoop=0;iLoop<CurrentNode.NoOfNonVisibleSubNodes;iLoop++)
					{
						currentNode = CurrentNode.GetNonVisibleNode(iLoop);
						Save(currentNode,oWriter);
					}
				}
				if (CurrentNode.m_iNoOfSubNodes > 0)
				{
					for (iLoop=0;iLoop<CurrentNode.m_iNoOfSubNodes;iLoop++)
					{
						currentNode = CurrentNode.GetNode(iLoop);
						Save(currentNode,oWriter);						//RECURSION OCCURS HERE.
					}
				}
			}
			m_iIndentLevel--;
			oWriter.WriteLine("</" + sNodeName + ">");
		}//end of Save

		/// <summary>
		/// used to translate special characters to their escaped values during saving.
		/// </summary>
		/// <param name="StringToConvert">string in which the character is to be replaced.</param>
		/// <param name="CharToConvert">character to be replaced.</param>
		/// <param name="StringToReplace">string to replace the character with.</param>
		private void TranslateSpecialChars(ref string StringToConvert,char CharToConvert,string StringToReplace)
		{
			string[] sArrTemp;
			string sString;
			int iLoop;
			char[] oSplitChar= new char[1];
			oSplitChar[0]=CharToConvert;
			sArrTemp = StringToConvert.Split(oSplitChar);
			sString = "";
			for (iLoop=1;iLoop<sArrTemp.Length;iLoop++)
			{
				sString += StringToReplace  + sArrTemp[iLoop];
			}
			if (sArrTemp.Length > 0)
			{	sString = sArrTemp[0] + sString;	}
			StringToConvert = sString;
		}//end of TranslateSpecialChars

		/// <summary>
		///  used to escape the special xml characters wherever any of them are encountered. 
		/// </summary>
		/// <param name="StringToCheck">Value to be cleared from Special characters.</param>
		private void CheckForSpecialChars(ref string StringToCheck)
		{
			if (StringToCheck.IndexOf('&') >= 0)
			{	TranslateSpecialChars(ref StringToCheck,'&',"&amp;");		}
			if (StringToCheck.IndexOf('<') >= 0)
			{	TranslateSpecialChars(ref StringToCheck,'<',"&lt;");		}
			if (StringToCheck.IndexOf('>') >= 0)
			{	TranslateSpecialChars(ref StringToCheck,'>',"&gt;");		}
			if (StringToCheck.IndexOf('\'') >= 0)
			{	TranslateSpecialChars(ref StringToCheck,'\'',"&apos;");		}
			if (StringToCheck.IndexOf('"') >= 0)
			{	TranslateSpecialChars(ref StringToCheck,'"',"&quot;");		}
		}//end of function CheckForSpecialChars

		#endregion //Function for writing an xmlfile.

		/// <summary>
		/// use this function to release the resources created by xmlwriter..
		/// </summary>
		public virtual void Dispose()
		{
			m_oHelperClass = null;
			m_oProgressBar = null;
			m_oEnv=null;
			m_oDependencyManager = null;
			m_oDisplayMessages = null;
			m_oSplitChars = null;
			m_oXmlDoc = null;
			m_oWriter = null;
			if (m_oEncodingStrings != null)
			{
				m_oEncodingStrings.Clear();
				m_oEncodingStrings = null;
			}
		}//end of function Dispose

		/// <summary>
		/// gets the index of the character passed as a parameter.
		/// -1 if not found.
		/// </summary>
		/// <param name="str"></param>
		/// <param name="c"></param>
		/// <returns></returns>
		private int GetIndex(string str,char c)
		{
			int iLoop=0;
			bool bFound=false;
			char[] temp=str.ToCharArray();
			for (iLoop=0;iLoop<temp.Length;iLoop++)
			{
				if (temp[iLoop] == c)
				{
					bFound=true;
					break;
				}
			}
			if (bFound)
			{return iLoop;}
			return -1;
		}//end of GetIndex

		/// <summary>
		/// used to read the XmlDoc and populates the xmlheader object.
		/// </summary>
		/// <param name="oHeaderNode">header node of the xml document.</param>
		protected virtual void ReadHeader(XmlNode oHeaderNode)
		{
			int iLoop;
			string sKey;
			string sValue;
			CXMLHeader oHeader = new CXMLHeader(m_oEnv);
			if (oHeader == null)
			{
				return;
			}
			if (oHeaderNode.HasChildNodes)
			{
				XmlNodeList lstChildNodes = oHeaderNode.ChildNodes;
				//28-04-2004
				// first retrieve the language of the file and compare it with the environment language.
				if (oHeaderNode.Attributes[CXMLReadWriteKeys.RPSLanguageSetting] != null)
				{
					oHeader.RPSLanguageID = oHeaderNode.Attributes[CXMLReadWriteKeys.RPSLanguageSetting].Value;
					m_bLanguageIdsDifferent = (oHeader.RPSLanguageID != m_oEnv.m_sLanguageUsed);
				}
				else
				{	m_bLanguageIdsDifferent = true;	}

				for (iLoop = 0; iLoop < lstChildNodes.Count; iLoop++)
				{
					sKey = m_oHelperClass.SafeTrim(lstChildNodes[iLoop].Name);
					sValue = m_oHelperClass.SafeTrim(lstChildNodes[iLoop].InnerText);
					if (sKey == oHeader.DataVersion_Tag)
					{
						oHeader.DataVersion = sValue;
					}
					else if (sKey == oHeader.DateTime_Tag)
					{
						oHeader.LastModifiedDateTime = sValue;
					}
					else if (sKey == oHeader.FileName_Tag)
					{
						oHeader.FileName = sValue;
					}
					else if (sKey == oHeader.RevisionNumber_Tag)
					{
						try
						{	oHeader.RevisionNumber = int.Parse(sValue);		}
						catch (Exception)
						{	
							oHeader.RevisionNumber = CBasicHelperClass.ConvertToInt(sValue);		
						}
					}
				}//end of for
				m_oEnv.AttachObject(CEnvironmentClassKeys.ConfigHeaderObject,oHeader);
			}//end of if
		}//end of function ReadHeader		

		/// <summary>
		/// this function creates a temporary file taken from current environment variables
		/// and some date and time.
		/// this function is called from panel configurator.
		/// </summary>
		/// <param name="sAccountName">account name, based on whose value the temporary account number is to be formed.</param>
		/// <returns>path of the created temporary file.</returns>
		public virtual string CreateTempFile(string sAccountName)
		{
			string sPath=null,sAct=null;
			CTreeNode topTreeNode;
			topTreeNode = (CTreeNode)m_oEnv.m_oSubNodes[0];
			bool bConfigChanged = m_oEnv.m_bConfigFileChanged;
			topTreeNode.SetPropertyValue(m_oEnv.GetResource(20002),DateTime.Now.ToString());
			try
			{	m_iTempFileIncrement++;		}
			catch (Exception)
			{	m_iTempFileIncrement = 0;	}
			if (sAccountName.ToUpper().EndsWith(".XML"))
			{	
				sAct = sAccountName.Substring(0,sAccountName.Length-4);		
			}
			else
			{	sAct = sAccountName;	}
			sPath = m_oEnv.m_sXMLSaveDirectory + sAct + "_" + m_iTempFileIncrement.ToString() + "_" +  DateTime.Now.Ticks.ToString() + "_TMP.xml";
			m_oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation,CEnvironmentClassKeys.NoNeedToShowConfirmation);
			SaveConfigurationXMLFile(topTreeNode,sPath);
			m_oEnv.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
			m_oEnv.m_bConfigFileChanged = bConfigChanged;
			return sPath;
		}//end of function CreateTempFile

		/// <summary>
		/// creates the xml encoding from the given encoding name..
		/// </summary>
		/// <param name="sModifier">name of the encoding required..</param>
		protected virtual void CreateXMLEncoding(string sModifier)
		{
			try
			{
				m_oXMLEncoder = System.Text.Encoding.GetEncoding(sModifier);
			}
			catch (Exception)
			{	
				m_oXMLEncoder = null;
			}
		}//end of CreateXMLEncoding

		/// <summary>
		/// gets the encoding string values from the sortedlist.. uses sModifier as an index..
		/// </summary>
		/// <param name="sModifier">index to be used to get the encoding string from the sortedlist..</param>
		/// <returns>encoding string relevant to the modifier..</returns>
        protected virtual string GetEncodingInformation(string sModifier)
        {
            string sReturnString = "UTF-8";
            if (m_oEncodingStrings != null && sModifier != null && m_oEncodingStrings.Contains(sModifier))
            {
                try
                {   sReturnString = m_oEncodingStrings[sModifier].ToString();   }
                catch (Exception)
                {   sReturnString = "UTF-8";   }
            }
            return sReturnString;
        }//end of GetEncodingInformation

		/// <summary>
		/// writes the encoding information into the configuration xml file..
		/// </summary>
		/// <param name="oWriter">writer object used to write the xml file..</param>
		protected virtual void FillUpEncodingInformation(StreamWriter oWriter)
		{
			string sXMLEncoding=null;
			string sWriteString=null;
			if (UseGenericEncoding)
			{			
				sXMLEncoding = GetEncodingInformation(null);	
				m_oXMLEncoder = null;
			}
			else
			{
				sXMLEncoding = GetEncodingInformation(EncodingModifier);
				try
				{	
					m_oXMLEncoder = System.Text.Encoding.GetEncoding(sXMLEncoding);
				}
				catch (Exception)
				{	
					m_oXMLEncoder = null;
					sXMLEncoding = GetEncodingInformation(null);					
				}
			}
			sWriteString = "<?xml version=\"1.0\" encoding=\"" + sXMLEncoding + "\" ?>";

			oWriter.WriteLine(sWriteString);
		}//end of FillUpEncodingInformation

		/// <summary>
		/// writes the xmlroot node into the xml file..
		/// </summary>
		protected virtual void WriteRootNode()
		{
			m_oWriter.WriteLine("<CONFIGURATION>");
			m_iIndentLevel++;
		}//end of WriteRootNode

		/// <summary>
		/// writes the closing root tag..
		/// </summary>
		protected virtual void EndRootNode()
		{
			m_iIndentLevel--;
			m_oWriter.WriteLine("</CONFIGURATION>");
		}//end of EndRootNode

		/// <summary>
		/// generates the header in xml file and write it..
		/// </summary>
		protected virtual void FillHeader()
		{
			string sDir;
			CXMLHeader oHeader=null;
			oHeader = (CXMLHeader)m_oEnv.GetObject(CEnvironmentClassKeys.ConfigHeaderObject);
			// A tree never read from or saved to a file (Save as XML of a new tree) has no file
			// time yet; the time of writing stands for it.
			DateTime oLastWriteTime = (m_oEnv.m_oSavedXMLFileInfo != null) ? m_oEnv.m_oSavedXMLFileInfo.LastWriteTime : DateTime.Now;
			sDir = m_oEnv.GetResource(90052) + oLastWriteTime;
			((CGenericFrmPanelView)m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey)).m_oDetailsListBox.Items[0] = sDir;
			FillUpEncodingInformation(m_oWriter);
			WriteRootNode();
			string sWriteString;
			sWriteString = "<HEADER " + CXMLReadWriteKeys.RPSLanguageSetting + "=\"" + m_oEnv.m_sLanguageUsed + "\">";
			m_oWriter.WriteLine(sWriteString);
			m_iIndentLevel++;
			string sNodeValue;
			if (oHeader != null)
			{
				oHeader.FileName = m_oEnv.m_sAccountName;
				sNodeValue = oHeader.FileName;
				CheckForSpecialChars(ref sNodeValue);
				sWriteString = "<" + oHeader.FileName_Tag + ">" + sNodeValue + "</" + oHeader.FileName_Tag + ">";
				m_oWriter.WriteLine(sWriteString);
				oHeader.RevisionNumber+=1;
				sWriteString = "<" + oHeader.RevisionNumber_Tag + ">" + oHeader.RevisionNumber.ToString() +
					"</" + oHeader.RevisionNumber_Tag + ">";
				m_oWriter.WriteLine(sWriteString);
				//10-04-2004
				//changed to use configfile details..
				oHeader.LastModifiedDateTime = oLastWriteTime.ToString(m_oHelperClass.DateTimeFormat(DateTimeFormatsToBeUsed.ForConfiguration));
				sWriteString = "<" + oHeader.DateTime_Tag + ">" + oHeader.LastModifiedDateTime + 
					"</" + oHeader.DateTime_Tag + ">";
				m_oWriter.WriteLine(sWriteString);
				//18-02-04..to add version number into the configration file..
				oHeader.DataVersion = m_oEnv.m_sDefaultXMLFileVersionNumber;
				sWriteString = "<" + oHeader.DataVersion_Tag + ">" + oHeader.DataVersion + "</" + oHeader.DataVersion_Tag + ">";
				m_oWriter.WriteLine(sWriteString);
			}
			m_iIndentLevel--;
			m_oWriter.WriteLine("</HEADER>");
		}//end of FillHeader

		/// <summary>
		/// determines whether the file is read only or not...
		/// </summary>
		/// <param name="FileName">absolute filename of the file to be checked..</param>
		/// <returns>true if the file is read only..</returns>
		private bool IsFileReadOnly(string FileName)
		{
			if (!IsFileExisting(FileName))
			{
				return false;
			}
			FileAttributes attributes = File.GetAttributes(FileName);
			if ((attributes & FileAttributes.ReadOnly) > 0)
			{
				return true;
			}
			return false;
		}//end of IsFileReadOnly

		/// <summary>
		/// used to get the (first)config node..
		/// </summary>
		/// <param name="oDocument">xml document.</param>
		/// <returns></returns>
		protected virtual XmlNode GetFirstConfigurationNode(XmlDocument oDocument)
		{
			return oDocument.DocumentElement.FirstChild.NextSibling;
		}//end of GetFirstConfigurationNode

		/// <summary>
		/// used to get the header node..
		/// </summary>
		/// <param name="oDocument">xml document.</param>
		/// <returns></returns>
		protected virtual XmlNode GetHeaderNode(XmlDocument oDocument)
		{
			return oDocument.DocumentElement.FirstChild	;
		}//end of GetHeaderNode

		/// <summary>
		/// restricts the types read from the template control file.
		/// </summary>
		private sealed class CTemplateControlBinder : System.Runtime.Serialization.SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type oType = Type.GetType(typeName + ", " + assemblyName, false);
				if (oType != null && (oType.Assembly == typeof(CConfigTemplateInfo).Assembly || oType.IsPrimitive || oType.IsEnum
					|| oType == typeof(string) || oType == typeof(DateTime)
					|| (oType.Assembly == typeof(SortedList).Assembly && (oType.Namespace == "System.Collections" || oType.Namespace == "System.Globalization"))))
				{	return oType;	}
				throw new System.Runtime.Serialization.SerializationException(typeName);
			}
		}//end of CTemplateControlBinder
	}//end of class
}//end of namespace
