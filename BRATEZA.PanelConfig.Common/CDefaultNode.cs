using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>Defines the basic behaviour and properties of the objects that can be added to the TreeView witnessing the replication and validation checks among others and the objects which can be added below this object defined.</summary>
	/// <remarks>This class represents an entity in the application and which has to be added to the TreeView with all its subnodes and associated properties for replication and validation checks using other relationship objects.</remarks>
	public class CDefaultNode : IComparer
	{
		//1.int.MinValue signifies error or negative condition
		//2.int.MaxValue signifies the search entity went beyond all valid cases
		/// <summary>A static variable wheterh to return the node name or the default display name, if the ToString method is called</summary>
		public static bool ReturnNodeName=false;
		/// <summary>Environment object handle for this to get access to other classes and files in the program</summary>
		public CEnvironmentClass				m_oEnv;
		/// <summary>This object is used to point to the main copy if this object is a copy of another</summary>
		private CDefaultNode					m_oCopiedFrom;
		///<summary>This <see cref="ArrayList"/> object holds a list of properties to be suppressed from program execution. Usually this is done when a particular code wants to manage setting of some property on its own and wants to avoid the consequent executions of the program on account of the change guaranteed</summary>
		private ArrayList						m_oSurpressedProperties;
		///<summary>List of other defaults nodes that are copies of this</summary>
		public	System.Collections.ArrayList	m_oCopies;
		///<summary>List of name-value pairs for the default appearance of the node</summary>
		public SortedList						m_oDefaultProperties;
		///<summary>List of name-value pairs for the node, which require immediate action on changing their value in the display TreeView.  The value is from possible TreeNodes having the same Default Display Name of this.</summary>
		protected SortedList					m_oComputationProperties;
		///<summary>List of name-value pairs for the node, which require immediate action on changing their value in the display TreeView using Special Actions such as those found in DefaultProperties.SpecialActionProperties. This is a sub-list pf m_oComputationProperties. The value is from possible TreeNodes having the same Default Display Name of this.</summary>
		protected SortedList					m_oAutoIncrProperties;
		///<summary>List of name-value pairs for the default node, which require immediate action on change of number of sub-nodes of an actual node in the TreeView.  The value is from possible TreeNodes having the same Default Display Name of this.</summary>
		protected SortedList					m_oAdditionDeletionUpdation;
		///<summary>List of special name-value pairs for the node, such actions need to be taken into consideration for inter-dependencies among entities of actual nodes in the TreeView</summary>
		public SortedList						m_oSpecialProperties;
		///<summary>List of names of the properties of the node. This is ordered to be identical based on index to the Properties. The names are kept to be non duplicate of names of actual TreeNode objects. The list is not a sorted one.</summary>
		public ArrayList						m_oPropertyNames;
		///<summary>List of default property values of the node.</summary>
		public System.Collections.ArrayList		m_oProperties;
		///<summary>List of enums specifying the default security settings on the properties of the node. This is ordered to be identical based on index to the PropertyNames.</summary>
		public System.Collections.ArrayList		m_oSecuritySetting;
		///<summary>List of enums specifying the default attributes of the properties of the node. This is ordered to be identical based on index to the PropertyNames.</summary>
		protected ArrayList						m_oPropertyAttributes;
		///<summary>Name of the node. Should be unique and should match a possible node configuration in a file in the program directory named as &lt;value of m_sNodeName&gt;.xml</summary>
		public string							m_sNodeName;
		///<summary>Default save name of the node.</summary>
		public string							m_sDefaultSaveName;
		///<summary>Default display name of the node.</summary>
		public string							m_sDefaultDisplayName;
		///<summary>Default Dialog Caption name of the node.</summary>
		public string							m_sDefaultDialogCaption;
		///<summary>Default icon related to the node.</summary>
		public string							m_sIconFile;
		///<summary>Default mode of insertion. It is to insert as sibling or child of the current node in the TreeView upon addition of the node.</summary>
		public int								m_iInsertMode;
		///<summary>List of possible subnodes of this node.</summary>
		protected System.Collections.ArrayList	m_oCanContain;
		///<summary>If this member is true, then conditional add of nodes will be not considered for the particular development node</summary>
		protected bool							m_bDoNotProcessConditionalAdd;
				
		///<summary>Specifies whether this node is enabled for user to add</summary>
		public bool								m_bEnabled;
		///<summary>Specifies whether this is to be written back to the files</summary>
		public bool								m_bToSave;
		///<summary>This variable holds the name of the parent node specified in the XML files. These parent nodes cannot have their own children and are used to ensure that the apparent parent of the effective subnodes of a particular node are rightly displayed on the TreeView. For example, Item refers to the node List but all items have a Task sub-node, which has another node named Task and subsequently another node named Data.  To resolve this issue we nest the items in a node named Task. In this manner we can handle nesting on multiple levels.</summary>
		public string							m_sParentNode;
		///<summary>After disabling a property on the TreeView, we would like to change some other property/properties as well. For example, we would like to change the disabled status of Forecolor/BackColor when BackColor/Forecolor is disabled and vice versa. This variable specifies the copying relationship as described above.</summary>	
		public string							m_sCopyDisabledPropertiesTo;
		///<summary>Name of the actual parent of the node as reflected on the TreeView. This has to be in some processing pages files instead of or in addition to the Node Name files.  Usually these parent nodes do not have nodes below them.</summary>
		public string							m_sActualParent;
		///<summary>Contains the name-value pairs of the disabled status of the properties freom 0 to (number of properties-1)</summary>
		public System.Collections.SortedList	m_oDisabledProperties;
		///<summary>Contains the <see cref="TreeNode"/> objects of which this default node can be a sub node.</summary>
		protected ArrayList						m_oPossibleParents;
		///<summary>Holds the visibility status of the node.</summary>
		private bool							m_bVisible=true;
		///<summary>This variable holds the text for the node if the NodeText is used. The variable holds null if NodeTextModifier is used.</summary>
		private string							m_sText=null;
		///<summary>This variable holds the property modifer for the node if the NodeTextModifier is used. The variable holds null if NodeText is used.</summary>
		private CPropertyModifiers				m_oNodeTextModifier=null;
		///<summary>If this variable is true, all children nodes of the node will be not considered for validation checks in all panels but in the current processpage if any.</summary>
		private bool							m_bHideAllChildNodes=false;
		///<summary>If this variable is true, the node will participate in validation checks in all panels.</summary>
		private bool							m_bIncludeNodeInAllValidationChecks=true;
		///<summary>Execution of replication and check and related actions are handled using this object built from Dependency.xml file.</summary>
		private CDependencyManager				m_oDependencyManager=null;

		/// <summary>Gets the static source of this node. It is in case of copies.</summary>
		public CDefaultNode						CopiedFrom{get{return m_oCopiedFrom;}}
		/// <summary>Gives the total number of multiple-level separated by dots properties of the node</summary>
		/// <returns>A non-negative integer indicating the number of multiple-level properties</returns>
		public int								NoOfMultipleLevelProperties
		{
			// Counts only attributes whose Multiple flag is set. Every entry of
			// m_oPropertyAttributes is cast to CPropertyModifiers, so an entry of any other type
			// throws here.
			get{
					int	iIndex;
					int iCounter=0;
					CPropertyModifiers oAttributes;

					for(iIndex=0;iIndex<this.m_oPropertyAttributes.Count;iIndex++)
					{
						oAttributes=(CPropertyModifiers)this.m_oPropertyAttributes[iIndex];
						if(oAttributes.Multiple==true)
							iCounter++;
					}
					return iCounter;
				}
		}
		/// <summary>Gives the total number of computation stored in list against node compute properties</summary>
		/// <returns>A non-negative integer indicating the number of compute properties</returns>
		public int								NoOfCompProperties
		{
			// Returns 0 both when the list was never created and when it was created but nothing
			// passed the checks in AddDefaultNodeProperty.
			get {
					int		iCounter=0;

					if(this.m_oComputationProperties!=null)
						iCounter=this.m_oComputationProperties.Count;

					return iCounter;
				}
		}
		/// <summary>Gives the total number of computation stored in list against special node compute properties</summary>
		/// <returns>A non-negative integer indicating the number of autoincrement properties</returns>
		public int								NoOfAutoIncrProperties
		{
			get {
					int		iCounter=0;

					if(this.m_oAutoIncrProperties!=null)
						iCounter=this.m_oAutoIncrProperties.Count;

					return iCounter;
				}
		}
		/// <summary>Gives the total number of computation stored in list against special node updation addition deletion properties</summary>
		/// <returns>A non-negative integer indicating the number of updation/addition/deletion properties</returns>
		public int								NoOfUpDelAddProperties
		{
			get {
					int		iCounter=0;

					if(this.m_oAdditionDeletionUpdation!=null)
						iCounter=this.m_oAdditionDeletionUpdation.Count;

					return iCounter;
				}
		}
		/// <summary>Gives the total number of subnodes possible for this node</summary>
		/// <returns>A non-negative integer indicating the number of subnodes</returns>
		public virtual int								NoOfSubNodes
		{
			get {
					int		iCounter=0;

					if(this.m_oCanContain!=null)
						iCounter=this.m_oCanContain.Count;

					return iCounter;
				}
		}
		/// <summary>Gets or sets wheterh the conditional add has to be processed or not</summary>
		/// <returns>A boolean value indicating whether the conditional add has to be processed or not</returns>
		public bool								DoNotProcessConditionalAdd
		{
			get {
					return this.m_bDoNotProcessConditionalAdd;
				}
			set {
					this.m_bDoNotProcessConditionalAdd=value;
				}
		}
		/// <summary>Gets or sets the visibility status of the node. This is assigned to the visibility property of the node when it is added to the treeview by another node (dialog or treeview) after discounting for parents visibility.</summary>
		/// <returns>A boolean value indicating whether the node is visible or not</returns>
		public bool								Visible
		{
			get{
					return this.m_bVisible;
				}
			set{
					this.m_bVisible=value;
				}
		}
		/// <summary>Gets or sets the text for the node. The value will be null if the node text modifier has been assigned anything else</summary>
		/// <returns>The text of the node</returns>
		public string							NodeText
		{
			get{
					// Node text and property attributes exclude each other: once any property
					// attribute exists, this getter returns null whatever was stored earlier.
					if(this.m_oPropertyAttributes.Count<=0)
						return this.m_sText;
					else
						return null;
				}
			set{
					// The setter stores null instead of the value while the node has property
					// attributes, so assigning text to such a node has no effect.
					if(this.m_oPropertyAttributes.Count<=0)
						this.m_sText=value;
					else
						this.m_sText=null;
				}
		}
		/// <summary>Gets or sets the property modifier for the node. The value will be null if the node text has been assigned anything else</summary>
		/// <returns>The text modifier of the node</returns>
		public CPropertyModifiers				NodeTextModifier
		{
			get{
					return this.m_oNodeTextModifier;
				}
			set{
					this.m_oNodeTextModifier=value;
				}
		}
		/// <summary>Gets the Dependency manager object</summary>
		/// <returns>The dependency object associated with this node for validation checks.</returns>
		public CDependencyManager				DependencyManagerObject
		{
			get
			{
				// Fetched lazily from the environment and then cached. A null result is not
				// cached, so the lookup is repeated on the next access.
				if(this.m_oDependencyManager==null)
				{
					this.m_oDependencyManager=(CDependencyManager)this.m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
				}
				return this.m_oDependencyManager;
			}
		}
		/// <summary>Gets or sets wheterh user addition is possible for this node or not</summary>
		/// <returns>A boolean value wheter user addition is possible or not for this node as a subnode of a particular node in the treeview</returns>
		public bool								IsUserAddPossible
		{
			get{
					// Only an explicit "false", compared case-insensitively, disables user
					// addition. A missing key yields the not-found marker and counts as allowed.
					string sValue=this.GetProperty(DefaultProperties.UserAdd);
					if(String.Compare(sValue,CXMLReadWriteKeys.falseKey,true)==0)
						return false;
					else
						return true;
				}
			set{
					// Setting true removes the key instead of storing "true", because absence
					// already means "allowed".
					if(value==false)
					{
						if(this.m_oDefaultProperties.ContainsKey(DefaultProperties.UserAdd)==true)
						{
							this.m_oDefaultProperties[DefaultProperties.UserAdd]=CXMLReadWriteKeys.falseKey;
						}
						else
						{
							this.m_oDefaultProperties.Add(DefaultProperties.UserAdd,CXMLReadWriteKeys.falseKey);
						}
					}
					else
					{
						this.m_oDefaultProperties.Remove(DefaultProperties.UserAdd);
					}
				}
		}
		/// <summary>Gets whether all its child nodes to be hidden from participation in validation checks</summary>
		public bool								HideAllChildNodes
		{
			get{
					// Recomputed from the default properties on every read, so the backing field
					// only mirrors the last read.
					string sValue=this.GetProperty(DefaultProperties.HideChildrenFromValidation);
					// Only a case-insensitive "true" hides the children. Any other value, or a
					// missing key, leaves them included.
					if(String.Compare(sValue,CXMLReadWriteKeys.trueKey,true)==0)
						this.m_bHideAllChildNodes=true;
					else
						this.m_bHideAllChildNodes=false;

					return this.m_bHideAllChildNodes;
				}
		}
		/// <summary>Gets whether this node to be hidden from participation in validation checks</summary>
		public bool								IncludeNodeInAllValidationChecks
		{
			get{
					string sValue=this.GetProperty(DefaultProperties.HideFromValidation);
					// The sense is inverted: a "true" HideFromValidation property makes this
					// return false.
					if(String.Compare(sValue,CXMLReadWriteKeys.trueKey,true)==0)
						this.m_bIncludeNodeInAllValidationChecks=false;
					else
						this.m_bIncludeNodeInAllValidationChecks=true;

					return this.m_bIncludeNodeInAllValidationChecks;
				}
		}

		#region Core methods
		/// <summary>The constructor for the node. Initializes all the variables.</summary>
		/// <param name="oEnv">The environment object for the node</param>
		public CDefaultNode(CEnvironmentClass oEnv)
		{
			this.m_bVisible=true;
			this.m_bEnabled=true;
			this.m_bToSave=true;
			this.m_sParentNode="";
			this.m_sActualParent="";
			this.m_sCopyDisabledPropertiesTo="";
			this.m_oDisabledProperties=null;
			// Left null until the first AddSubNode, so every reader of m_oCanContain must check
			// for null.
			this.m_oCanContain=null;
			this.m_iInsertMode=0;
			this.m_oSurpressedProperties=null;
			this.m_oPossibleParents=new ArrayList(1);
			this.m_oDefaultProperties=new SortedList(1);
			this.m_oSpecialProperties=new SortedList(1);
			this.m_oPropertyNames=new ArrayList(1);
			this.m_oProperties=new ArrayList(1);
			this.m_oPropertyAttributes=new ArrayList(1);
			this.m_oSecuritySetting=new ArrayList(1);
			this.m_oCopiedFrom=null;
			this.m_oCopies=null;
			this.m_oEnv=oEnv;
			this.m_sText=null;
			this.m_oNodeTextModifier=null;
			this.m_oDependencyManager=null;
			// These three lists stay null until AddDefaultNodeProperty meets a key with the
			// matching prefix. Their count properties report 0 while they are null.
			this.m_oComputationProperties=null;
			this.m_oAutoIncrProperties=null;
			this.m_oAdditionDeletionUpdation=null;
		}
		/// <summary>Sets the specified node as the parent.</summary>
		/// <param name="oParent">The default node object</param>
		public void SetParent(CDefaultNode oParent)
		{
			if(oParent!=null)
			{
				// ArrayList.Contains falls back to Equals, and this class does not override it, so
				// duplicates are detected by reference.
				if(this.m_oPossibleParents.Contains(oParent)==false)
				{
					this.m_oPossibleParents.Add(oParent);
					this.m_oPossibleParents.TrimToSize();
				}
			}
		}
		/// <summary>Checks if the specified default node can be the parent node of this default node</summary>
		/// <param name="oParent">The default node object</param>
		/// <returns>Returns true if the specified default node can be a parent of this default node.</returns>
		public bool CanBeParent(CDefaultNode oParent)
		{
			bool	bRet=false;
			if(oParent!=null)
			{
				if(this.m_oPossibleParents.Contains(oParent))
					bRet=true;
			}
			return bRet;
		}
		/// <summary>Checks if the node with the specified name can be the parent node of this default node.</summary>
		/// <param name="sParent">The default node name</param>
		/// <returns>Returns true if the node with the specified name can be the parent</returns>
		public bool CanBeParent(string sParent)
		{
			// The name is resolved through the environment's default nodes table, and the result
			// is then tested by reference against the registered parents.
			CDefaultNode oAsk=(CDefaultNode)this.m_oEnv.m_oDefaultNodesTable[sParent];
			return CanBeParent(oAsk);
		}
		/// <summary>Checks if the specified node name can be the parent node of this default node.</summary>
		/// <param name="oInList">The ArrayList in which the check has to be made</param>
		/// <param name="sName">Name to be searched in list</param>
		/// <returns>
		///		<list type="number">
		///			<item>
		///				-1 : If the parameters are null
		///			</item>
		///			<item>
		///				A non-negative value specifying the index of the matching entity in the list
		///			</item>
		///		</list>
		/// </returns>
		private int	CheckForName(ArrayList oInList,string sName)
		{
			try
			{
				// Returns -1 for a null name or a name not in the list. Any exception, for example
				// from a null list, is also turned into -1.
				if(sName!=null)
				{
					if(oInList.Contains(sName)==true)
					{
						return oInList.IndexOf(sName);
					}
				}
				return -1;
			}
			catch(Exception )
			{
				return -1;
			}
		}
		/// <summary>Initializer for the node. Trims all arraylists and sortedlists to need size and sets the displayname and savename if not already given explicitly.</summary>
		/// <param name="bCallSetInitialState">Specifies wheterh to call SetInitialState method. The default value is true</param>
		public void Init(bool bCallSetInitialState)
		{
			try
			{
				if(this.m_oAutoIncrProperties!=null)
				{
					this.m_oAutoIncrProperties.TrimToSize();
				}
				if(this.m_oComputationProperties!=null)
				{
					this.m_oComputationProperties.TrimToSize();
				}
				if(this.m_oDefaultProperties!=null)
				{
					this.m_oDefaultProperties.TrimToSize();
				}
				if(this.m_oSpecialProperties!=null)
				{
					this.m_oSpecialProperties.TrimToSize();
				}

				if(this.m_oPropertyNames!=null)
				{
					this.m_oPropertyNames.TrimToSize();
				}
				if(this.m_oProperties!=null)
				{
					this.m_oProperties.TrimToSize();
				}
				if(this.m_oSecuritySetting!=null)
				{
					this.m_oSecuritySetting.TrimToSize();
				}
				if(this.m_oCanContain!=null)
				{
					this.m_oCanContain.TrimToSize();
				}
				if(this.m_oPropertyAttributes!=null)
				{
					this.m_oPropertyAttributes.TrimToSize();
				}
				// An empty or null display name or save name falls back to m_sNodeName. Example: a
				// node named "List" with no display name shows as "List".
				if(this.m_sDefaultDisplayName==null || this.m_sDefaultDisplayName=="")
				{
					this.m_sDefaultDisplayName=this.m_sNodeName;
				}
				if(this.m_sDefaultSaveName==null || this.m_sDefaultSaveName=="")
				{
					this.m_sDefaultSaveName=this.m_sNodeName;
				}
			}
			catch(Exception e)
			{
				CExceptionLogger.WriteException(this.ToString()+"Init()",e,false);
			}
			// Runs after the trimming block even if that block threw and was logged, so the
			// enabled states are still computed.
			if(bCallSetInitialState==true)
			{
				this.SetInitialState();
			}
		}
		/// <summary>Gets the initial state of the property i.e. wheterh it is enabled or disabled</summary>
		/// <param name="iPropertyNumber">Index of the property for which the initial state to be returned</param>
		/// <returns>A boolean value indicating the initial state of the property</returns>
		public bool GetInitialState(int iPropertyNumber)
		{
			bool bState=false;
			CPropertyModifiers oModifiers;

			// No range check: an index outside m_oPropertyAttributes throws
			// ArgumentOutOfRangeException to the caller.
			oModifiers=(CPropertyModifiers)this.m_oPropertyAttributes[iPropertyNumber];
			bState=oModifiers.Disabled;

			return bState;
		}
		/// <summary>Based on all the properties configured for the node, calculates the consequential cooperation among enabled and disabled properties for the node</summary>
		private void SetInitialState()
		{
			bool	bDisable=false;
			int		iDefProperty=0;
			int		iCounter=0;
			int		iIndex=0;
			// Keys handled here have the form <ppDialogBinding>_<Enable>_<property>. The part
			// after the prefix names the controlling property.
			string	sConfig=DefaultProperties.ppDialogBinding+"_"+DefaultProperties.Enable+"_";
			string	sKey="";
			string	sValue="";
			string	sConfigValue="";
			string	sPropValue="";
			string[]results=null;
			string[]secondarySplits=null;
			CBasicHelperClass oHelper=new CBasicHelperClass();

			// A node without property attributes has nothing to enable or disable.
			if(this.m_oPropertyAttributes.Count==0)
				return;
		
			// Keys are visited in SortedList key order. When two rules target the same property,
			// the later key's result wins.
			for(iDefProperty=0;iDefProperty<this.m_oDefaultProperties.Count;iDefProperty++)
			{
				sKey=this.m_oDefaultProperties.GetKey(iDefProperty).ToString();
				if(sKey.StartsWith(sConfig))
				{
					sPropValue=sKey.Substring(sConfig.Length);
					sPropValue=oHelper.GetFormatValue(sPropValue,this.m_oEnv,null);
					if(sPropValue!=null && sPropValue!=General.PropertyNotFound)
					{
						iIndex=CheckForName(this.m_oPropertyNames,sPropValue);
						if(iIndex!=-1)
						{
							// The value compared is the controlling property's default value, not
							// a value taken from any tree node.
							sConfigValue=this.m_oProperties[iIndex].ToString();

							sValue=this.m_oDefaultProperties[sKey].ToString();
							// The value has the form "v1,v2/p1,p2". If the default value matches
							// any of v1 or v2, properties p1 and p2 are enabled; otherwise they
							// are disabled. Example: "Yes,On/Color,Font" with a default of "On"
							// enables Color and Font. The value must contain a '/', or results[1]
							// throws.
							results=sValue.Split(new char[]{'/'});
							secondarySplits=results[0].Split(new char[]{','});
							bDisable=true;
							for(iCounter=0;iCounter<secondarySplits.Length;iCounter++)
							{
								sValue=oHelper.GetFormatValue(secondarySplits[iCounter],this.m_oEnv,null);
								if(sValue==sConfigValue)
								{
									bDisable=false;
									break;
								}
							}

							secondarySplits=results[1].Split(new char[]{','});
							for(iCounter=0;iCounter<secondarySplits.Length;iCounter++)
							{
								sValue=oHelper.GetFormatValue(secondarySplits[iCounter],this.m_oEnv,null);
								// Names in the second list that are not property names of this
								// node are skipped silently.
								iIndex=CheckForName(this.m_oPropertyNames,sValue);
								if(iIndex!=-1)
								{
									((CPropertyModifiers)this.m_oPropertyAttributes[iIndex]).Disabled=bDisable;
								}
							}
						}
					}
				}
			}
		}
		/// <summary>Sets the property state indicated by the index with the specified enabled/disabled value</summary>
		/// <param name="iPropertyNumber">Index of the property for which the state to be set/reset</param>
		/// <param name="bDisabled">Boolean value specifying the disabled state of the property</param>
		public void SetInitialState(int iPropertyNumber,bool bDisabled)
		{
			// An index that is out of range, including the -1 passed for an unknown name, is
			// caught here and logged rather than thrown.
			try
			{
				CPropertyModifiers oModifiers;
				oModifiers=(CPropertyModifiers)this.m_oPropertyAttributes[iPropertyNumber];
				oModifiers.Disabled=bDisabled;
			}
			catch(Exception e)
			{
				CExceptionLogger.WriteException(this.ToString()+"::SetInitialState(int iPropertyNumber,bool bDisabled)",e,false);
			}
		}
		/// <summary>Sets the property state indicated by the name with the specified enabled/disabled value</summary>
		/// <param name="sPropertyName">the name of the property for which the state to be set/reset</param>
		/// <param name="bDisabled">Boolean value specifying the disabled state of the property</param>
		public void SetInitialState(string sPropertyName, bool bDisabled)
		{
			string				sTrim;
			int					iIndex;
			CBasicHelperClass	oHelper=new CBasicHelperClass();
			try
			{
				// A blank name is ignored. An unknown name becomes -1 and is logged by the index
				// overload.
				sTrim=oHelper.SafeTrim(sPropertyName);
				if(sTrim!="")
				{
					iIndex=CheckForName(this.m_oPropertyNames,sTrim);
					SetInitialState(iIndex,bDisabled);
				}
			}
			catch(Exception e)
			{
				CExceptionLogger.WriteException(this.ToString()+"::SetInitialState(string sPropertyName,bool bDisabled)",e,false);
			}
		}
		/// <summary>Constructor for the object creating a copy from the given source. If the basic properties of this match with the actual object specifed, this becomes a copy of it.</summary>
		/// <param name="oEnv">The environment object for the node</param>
		/// <param name="oDefaultNode">The actual default node object from which this is to be a copy</param>
		public CDefaultNode(CEnvironmentClass oEnv,CDefaultNode oDefaultNode):this(oEnv)
		{
			// Only the link to the source is set; nothing is copied from it, and the source's
			// m_oCopies list is not updated here.
			m_oCopiedFrom=oDefaultNode;
		}
		/// <summary>Compares two default nodes based on the node name</summary>
		/// <param name="x">First node</param>
		/// <param name="y">Second node</param>
		/// <returns>An integer value indicating the result of the comparision as the method specifies for the Compare method of the IComparer class.</returns>
		public int Compare(object x, object y)
		{
			int iRet=0;
			CDefaultNode oOne;
			CDefaultNode oTwo;

			// Null sorts before any node. Non-null names are compared with the culture-sensitive
			// String.Compare.
			if(x==null)
			{
				return -1;
			}
			if(y==null)
			{
				return 1;
			}

			oOne=(CDefaultNode)x;
			oTwo=(CDefaultNode)y;

			iRet=String.Compare(oOne.m_sNodeName,oTwo.m_sNodeName);
			
			return iRet;
		}
		/// <summary>Gets this node default instance if the node name given matches or the node with name specified in the default nodes table of the env object.</summary>
		/// <param name="sKey">Name of the node to be searched in the environment's default nodes table</param>
		/// <returns>The default node instance specified by the string or the null value for the node not found</returns>
		public CDefaultNode GetDefaultNode(string sKey)
		{
			// Checks this node's own name first, so it is found even if it is not in the
			// environment table.
			if(sKey==this.m_sNodeName)
				return this;
			if(this.m_oEnv.m_oDefaultNodesTable.Contains(sKey))
				return (CDefaultNode)this.m_oEnv.m_oDefaultNodesTable[sKey];
			else
				return null;
		}
		/// <summary>Gets the number of properties of this node</summary>
		/// <returns>A non-negative value indicating the number</returns>
		public int GetNumberOfProperties()
		{
			return this.m_oPropertyNames.Count;
		}
		/// <summary>Gets the value of the specified property of the node</summary>
		/// <param name="sKey">The name of the default property of this TreeNode</param>
		/// <returns>The value for the property (or General.DefaultPropertyNotFound for the property of this TreeNode is not found)</returns>
		public string GetProperty(string sKey)
		{
			// Values are returned trimmed. A missing key returns General.DefaultPropertyNotFound,
			// never null, so callers compare against that marker.
			if(this.m_oDefaultProperties.Contains(sKey))
				return  this.m_oDefaultProperties[sKey].ToString().Trim();
			return General.DefaultPropertyNotFound;
		}
		/// <summary>Gets the computation property at the specified position for the node</summary>
		/// <param name="iPosition">index of the sorted list</param>
		/// <returns>The computation property at the position or null</returns>
		public CPropertyHolder_Compute				GetComputationProperty(int iPosition)
		{
			// A null list or an out-of-range position returns null instead of throwing.
			if(this.m_oComputationProperties!=null && iPosition<this.m_oComputationProperties.Count && iPosition>=0)
				return (CPropertyHolder_Compute)this.m_oComputationProperties.GetByIndex(iPosition);
			return null;
		}
		/// <summary>Gets the list of default properties related to those found in DefaultProperties.SpecialActionProperties for the node</summary>
		/// <param name="iPosition">index of the sorted list</param>
		/// <returns>An sorted list of default auto increment properties for this node</returns>
		public CPropertyHolder_AutoIncr				GetAutoIncrProperty(int iPosition)
		{
			if(this.m_oAutoIncrProperties!=null && iPosition<this.m_oAutoIncrProperties.Count && iPosition>=0)
				return (CPropertyHolder_AutoIncr)this.m_oAutoIncrProperties.GetByIndex(iPosition);
			return null;
		}
		/// <summary>Gets the list of default properties related to those found in DefaultProperties.SpecialActionProperties for the node</summary>
		/// <param name="sKey">key of the sorted list</param>
		/// <returns>An sorted list of default auto increment properties for this node</returns>
		public CPropertyHolder_AutoIncr				GetAutoIncrProperty(string sKey)
		{
			if(this.m_oAutoIncrProperties!=null && this.m_oAutoIncrProperties.ContainsKey(sKey))
				return (CPropertyHolder_AutoIncr)this.m_oAutoIncrProperties[sKey];
			return null;
		}
		/// <summary>Gets the list of default properties related to those found in DefaultProperties.SpecialActionProperties for the node</summary>
		/// <param name="iPosition">index of the sorted list</param>
		/// <returns>An sorted list of default auto increment properties for this node</returns>
		public CPropertyHolder_UpAddDel				GetUpAddDelProperty(int iPosition)
		{
			if(this.m_oAdditionDeletionUpdation!=null && iPosition<this.m_oAdditionDeletionUpdation.Count && iPosition>=0)
				return (CPropertyHolder_UpAddDel)this.m_oAdditionDeletionUpdation.GetByIndex(iPosition);
			return null;
		}
		/// <summary>Adds a default property name and value for the default node</summary>
		/// <param name="sKey">Name of the property</param>
		/// <param name="sValue">Default value of the property</param>
		public void AddDefaultNodeProperty(string sKey,string sValue)
		{
			CPropertyHolder_Compute propertyComp;
			CPropertyHolder_AutoIncr propertyAutoIncr;
			CPropertyHolder_UpAddDel propertyUpAddDel;
			// The key prefix routes the entry to at most one of the computation, auto-increment or
			// add/delete/update lists. Every key is still added to m_oDefaultProperties below.
			if(sKey.StartsWith(DefaultProperties.ppCompute))
			{
				propertyComp=new CPropertyHolder_Compute(sKey,sValue);
				if(this.m_oComputationProperties==null)
					this.m_oComputationProperties=new SortedList();
				if(this.m_oComputationProperties.ContainsKey(sKey)==false)
				{
					this.m_oComputationProperties.Add(sKey,propertyComp);
				}
			}
			else if(sKey.StartsWith(DefaultProperties.ppAutoIncr))
			{
				propertyAutoIncr=new CPropertyHolder_AutoIncr(sKey,sValue,this.m_oEnv);
				if(this.m_oAutoIncrProperties==null)
					this.m_oAutoIncrProperties=new SortedList();
				// Auto-increment entries are kept only when the holder reports itself valid. A
				// repeated key keeps the first holder.
				if(this.m_oAutoIncrProperties.ContainsKey(sKey)==false && propertyAutoIncr.PropertyValid)
				{
					this.m_oAutoIncrProperties.Add(sKey,propertyAutoIncr);
				}
			}
			else if(sKey.StartsWith(DefaultProperties.ppOnAddition) || sKey.StartsWith(DefaultProperties.ppOnDeletion) || sKey.StartsWith(DefaultProperties.ppOnUpdation))
			{
				propertyUpAddDel=new CPropertyHolder_UpAddDel(this.m_oEnv,sKey,sValue);
				if(this.m_oAdditionDeletionUpdation==null)
					this.m_oAdditionDeletionUpdation=new SortedList();
				// Entries that resolve to no properties are dropped.
				if(this.m_oAdditionDeletionUpdation.ContainsKey(sKey)==false && propertyUpAddDel.NoOfProperties>0)
				{
					this.m_oAdditionDeletionUpdation.Add(sKey,propertyUpAddDel);
				}
			}
			// SortedList.Add throws on a duplicate key. By this point the special lists may
			// already hold the first entry for that key.
			this.m_oDefaultProperties.Add(sKey,sValue);
		}
		/// <summary>Gets all the types available for this node</summary>
		/// <returns>Strings of all the types available for this node separated with ";" : A string list type</returns>
		public string [] GetAllTypes()
		{
			string	sTypeAll=General.DefaultPropertyNotFound;
			sTypeAll=this.GetProperty(DefaultProperties.ppType);
			// Without a type property the result is a single element holding the not-found marker,
			// not an empty array.
			return sTypeAll.Split(new char[]{';'});
		}
		/// <summary>Gets the indexed type name</summary>
		/// <param name="sTypeVariable">Can be of the form NTM# where # should be an integer</param>
		/// <returns>The type name or an empty string</returns>
		public string GetType(string sTypeVariable)
		{
			int	iTypeRank=0;
			string[]sTypes;
			string	sRet=General.DefaultPropertyNotFound;
			// Null, empty or too-short input keeps rank 0, so the first type is returned.
			if(sTypeVariable!=null && sTypeVariable != "" && sTypeVariable.Length>=DefaultProperties.NTM.Length)
			{
				// "NTM" alone means rank 0. Example: "NTM2" with types "A;B;C" returns "C".
				if(sTypeVariable==DefaultProperties.NTM)
				{
					iTypeRank=0;
				}
				else
				{
					string	sRank=sTypeVariable.Substring(DefaultProperties.NTM.Length);
					try
					{
						iTypeRank=Int32.Parse(sRank);
					}
					catch(Exception)
					{
						// When Int32.Parse fails on the suffix, the helper conversion is used as a
						// fallback.
						iTypeRank=CBasicHelperClass.ConvertToInt(sRank);
					}
				}
			}
			try
			{
				sTypes=GetAllTypes();
				// A rank past the end, or a negative rank that throws and is caught, yields the
				// not-found marker.
				if(iTypeRank<sTypes.Length)
					sRet=sTypes[iTypeRank].Trim();
			}
			catch(Exception)
			{
				sRet=General.DefaultPropertyNotFound;
			}
			
			return sRet;
		}
		/// <summary>
		/// Checks whether this node is having this particular type
		/// </summary>
		/// <param name="sTypeValue">A string value</param>
		/// <returns>A bool Value true specifying the type presence or false value</returns>
		public bool IsType(string sTypeValue)
		{
			CBasicHelperClass	oHelper=new CBasicHelperClass();
			string[]			sTypeAll=null;
			string				sTypeOriginal="";
			string				sTypeCompare="";
			bool				bRet=false;
			sTypeOriginal=this.GetProperty(DefaultProperties.ppType);
			if(sTypeOriginal!=General.DefaultPropertyNotFound)
			{
				sTypeAll=sTypeOriginal.Split(new char[]{';'});
				for(int iCtr=0;iCtr<sTypeAll.Length;iCtr++)
				{
					// Each ';'-separated entry is trimmed, then compared exactly and
					// case-sensitively.
					sTypeCompare=oHelper.SafeTrim(sTypeAll[iCtr]);
					if(sTypeCompare==sTypeValue)
					{
						bRet=true;
						break;
					}
				}
			}
			return bRet;
		}
		/// <summary>Specifies not to execute the default execution of code change on change of the value of the specified property, that is if any set of actions are configured for the change of the specified property, they are not to be executed.</summary>
		/// <param name="sProperty">The name of the property for which the execution is to be suppressed</param>
		public void SupressExecution(string sProperty)
		{
			if(this.m_oSurpressedProperties==null)
			{
				this.m_oSurpressedProperties=new ArrayList();
				this.m_oSurpressedProperties.Clear();
			}
			// The same property can be added more than once. ClearSurpressedProperties drops all
			// suppressions at once, not per property.
			this.m_oSurpressedProperties.Add(sProperty);
			this.m_oSurpressedProperties.TrimToSize();
		}
		/// <summary>Allows all properties for the execution of the set of actions to be executed on change of the values of them</summary>
		public void ClearSurpressedProperties()
		{
			if(this.m_oSurpressedProperties!=null)
			{
				this.m_oSurpressedProperties.Clear();
				this.m_oSurpressedProperties=null;
			}
		}
		/// <summary>Checks whether the default execution is enforced on change of the specified property</summary>
		/// <param name="sProperty">The name of the property for which the execution is to be checked</param>
		/// <returns>A boolean value indicating whether the execution is permitted or not</returns>
		public bool IsExecutionPermitted(string sProperty)
		{
			bool bRet=true;
			if(this.m_oSurpressedProperties!=null)
			{
				// With no suppression list, every property is permitted.
				bRet=(!this.m_oSurpressedProperties.Contains(sProperty));
			}
			return bRet;
		}
		/// <summary>Specifies an object that can be added below this</summary>
		/// <param name="oNewSubNode">The default node object that can be added below this object</param>
		public virtual void AddSubNode(CDefaultNode oNewSubNode)
		{
			// Int32.MaxValue is never below Count, so this always appends at the end.
			int iPosition=Int32.MaxValue;
			AddSubNode(oNewSubNode,iPosition);
		}
		/// <summary>Specifies an object that can be added below this</summary>
		/// <param name="oNewSubNode">The default node object that can be added below this object</param>
		/// <param name="iPosition">The position where this must be added</param>
		public virtual void AddSubNode(CDefaultNode oNewSubNode,int iPosition)
		{
			if(this.m_oCanContain==null)
			{
				this.m_oCanContain=new ArrayList();
				this.m_oCanContain.Clear();
			}
			// A node already in the list is neither moved nor duplicated, even when a different
			// position is asked for.
			if(this.m_oCanContain.Contains(oNewSubNode)==false)
			{
				if(iPosition<this.m_oCanContain.Count)
					this.m_oCanContain.Insert(iPosition,oNewSubNode);
				else
					this.m_oCanContain.Add(oNewSubNode);
			}
			this.m_oCanContain.TrimToSize();
		}
		/// <summary>Specifies an object can not be added below this</summary>
		/// <param name="oNewSubNode">The default node object that can not be added below</param>
		public virtual void RemoveSubNode(CDefaultNode oNewSubNode)
		{
			if(this.m_oCanContain!=null)
			{
				this.m_oCanContain.Remove(oNewSubNode);
			}
		}
		/// <summary>Specifies an object above the specified position can be added below this</summary>
		/// <param name="iPosition">The position of the object in the list of all objects that can be added below this object</param>
		public virtual void RemoveSubNode(int iPosition)
		{
			if(this.m_oCanContain!=null)
			{
				// A position outside the list is ignored silently.
				if(iPosition>=0 && iPosition<this.NoOfSubNodes)
				{
					this.m_oCanContain.RemoveAt(iPosition);
				}
			}
		}
		/// <summary>Calculates the actual maximum number of sub nodes that can be added below this object based upon the conditional xml file</summary>
		/// <param name="oCurrentParent">The parent under which the sub nodes are to be added. Typically a null value is to be used if we want to calculate the number of nodes that can appear at the root level</param>
		/// <returns>A non-negative value indicating the number of allowed subnodes</returns>
		public virtual int NumberOfPossibleSubNodes(CTreeNode oCurrentParent)
		{
			ArrayList	oSubNodes=new ArrayList();
			oSubNodes.Clear();

			GetAllPossibleSubNodes(oCurrentParent,oSubNodes);

			return oSubNodes.Count;
		}
		/// <summary>Gives the list of default nodes which can be the possible subnodes for this node instance</summary>
		/// <param name="oCurrentParent">The parent under which the sub nodes are to be added. Typically a null value is to be used if we want to calculate the number of nodes that can appear at the root level</param>
		/// <param name="oSubNodes">The arraylist of default nodes to be filled up containing the list of defaultnodes</param>
		public virtual void GetConditionalSubNodes(CTreeNode oCurrentParent,System.Collections.ArrayList oSubNodes)
		{
			string[] sFlatKeyValue;
			string[] sValue;
			string[] sSubNodes;
			string sNode;
			if(oSubNodes!=null)
			{
				// The value holds ';'-separated entries of the form
				// "condition0\condition1\NodeA:NodeB". Each entry must have at least three
				// '\'-separated parts, or indexing throws.
				string sAddSubNodeCondition=this.GetProperty(DefaultProperties.ppConditionalAddSubNodes);
				if(sAddSubNodeCondition!=General.DefaultPropertyNotFound)
				{
					CBasicHelperClass oHelper=new CBasicHelperClass();
					CDefaultNode	oGet;
					int iCounter=0,k=0;
					sValue=sAddSubNodeCondition.Split(new char[]{';'});
					for(iCounter=0;iCounter<sValue.Length;iCounter++)
					{
						sFlatKeyValue=null;
						sFlatKeyValue=sValue[iCounter].Split(new char[]{'\\'});
						// With no current parent, the root-level case, every listed node is
						// offered without evaluating the condition.
						if(oCurrentParent==null)
						{
							sSubNodes=sFlatKeyValue[2].Split(new char[]{':'});
							for(k=0;k<sSubNodes.Length;k++)
							{
								sNode=oHelper.SafeTrim(sSubNodes[k]);
								if(sNode!="")
								{
									// Names missing from the default nodes table give null and are
									// skipped. Nodes already collected are not added again.
									oGet=(CDefaultNode)this.m_oEnv.m_oDefaultNodesTable[sNode];
									if(oSubNodes.Contains(oGet)==false && oGet!=null)
									{						
										oSubNodes.Add(oGet);
									}
								}
							}
						}
						else if(oHelper.PropertyValid(sFlatKeyValue[0],sFlatKeyValue[1],oCurrentParent,':',this.m_oEnv)==true)
						{
							sSubNodes=sFlatKeyValue[2].Split(new char[]{':'});
							for(k=0;k<sSubNodes.Length;k++)
							{
								sNode=oHelper.SafeTrim(sSubNodes[k]);
								if(sNode!="")
								{
									oGet=(CDefaultNode)this.m_oEnv.m_oDefaultNodesTable[sNode];
									if(oSubNodes.Contains(oGet)==false && oGet!=null)
									{						
										oSubNodes.Add(oGet);
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>Gives the list of default nodes which can be the possible subnodes for this node instance</summary>
		/// <param name="oCurrentParent">The parent under which the sub nodes are to be added. Typically a null value is to be used if we want to calculate the number of nodes that can appear at the root level</param>
		/// <param name="oSubNodes">The arraylist of default nodes to be filled up containing the list of defaultnodes</param>
		public virtual void GetAllPossibleSubNodes(CTreeNode oCurrentParent,System.Collections.ArrayList oSubNodes)
		{
			ArrayList	oConditionalSubNodes=new ArrayList();
			oConditionalSubNodes.Clear();
			if(oSubNodes!=null)
			{
				// Results are appended, not replaced: fixed subnodes come first, then the
				// dependency manager's conditional nodes, then this node's own conditional nodes.
				// GetSubNode relies on this order for its positions.
				if(this.m_oCanContain!=null && this.m_oCanContain.Count>0)
				{
					oSubNodes.AddRange(this.m_oCanContain);
				}
				if(this.m_bDoNotProcessConditionalAdd==false)
				{
					this.DependencyManagerObject.GetConditionalSubNodes(this,oCurrentParent,oConditionalSubNodes);
					this.GetConditionalSubNodes(oCurrentParent,oConditionalSubNodes);
					// Conditional nodes are not checked against the fixed ones, so one node can
					// appear twice and be counted twice by NumberOfPossibleSubNodes.
					oSubNodes.AddRange(oConditionalSubNodes);
				}
			}
			oConditionalSubNodes.Clear();
			oConditionalSubNodes=null;
		}
		/// <summary>Checks whether the given default node can be added below this object</summary>
		/// <param name="oCurrentParent">The parent under which the sub nodes are to be added. Typically a null value is to be used if we want to calculate the number of nodes that can appear at the root level</param>
		/// <param name="oDefaultNode">The default node object which is to be checked</param>
		/// <returns>A boolean value indicating whether the node can be added below or not</returns>
		public virtual bool CanBeSubNode(CTreeNode oCurrentParent,CDefaultNode oDefaultNode)
		{
			bool	bRet=false;
			ArrayList oSubNodes=new ArrayList();
			oSubNodes.Clear();

			GetAllPossibleSubNodes(oCurrentParent,oSubNodes);
			bRet=oSubNodes.Contains(oDefaultNode);
			
			oSubNodes.Clear();
			oSubNodes=null;

			return bRet;
		}
		/// <summary>Gets the sub node number given the index or returns null</summary>
		/// <param name="oCurrentParent">The parent under which the sub nodes are to be added. Typically a null value is to be used if we want to account the actual number of nodes that can appear at the root level</param>
		/// <param name="iPosition">The position of the node against all possible subnodes</param>
		/// <returns>The default node instance associated with the position given</returns>
		public virtual CDefaultNode GetSubNode(CTreeNode oCurrentParent,int iPosition)
		{
			// The full list is rebuilt on each call, so a position is only meaningful for the same
			// parent and the same conditions.
			CDefaultNode oRet=null;
			if(iPosition>=0)
			{
				ArrayList oSubNodes=new ArrayList();
				oSubNodes.Clear();

				GetAllPossibleSubNodes(oCurrentParent,oSubNodes);

				if(iPosition<oSubNodes.Count)
				{
					oRet=(CDefaultNode)oSubNodes[iPosition];
				}
			}
			return oRet;
		}
		/// <summary>Gets all the properties of default property and structure list initialized</summary>
		/// <param name="oDefaultValues">List of default values to be filled up</param>
		/// <param name="oAttributeList">List of property attributes to be filled up</param>
		public void GetAllProperties(ArrayList oDefaultValues,ArrayList oAttributeList)
		{
			int			iIndex=0;
			CPropertyModifiers	oGet,oCopy;
			if(oDefaultValues!=null)
			{			
				// The default values are appended as they are, while the attributes below are
				// copied, so a caller can change the attribute copies without touching this node's
				// defaults.
				oDefaultValues.AddRange(this.m_oProperties);
			}
			if(oAttributeList!=null)
			{
				//Then we shall copy all other items from it
				for(iIndex=0;iIndex<this.m_oPropertyAttributes.Count;iIndex++)
				{
					oGet=this.GetDefaultPropertyModifier(iIndex);
					oCopy=new CPropertyModifiers(oGet);
					oAttributeList.Add(oCopy);
				}
			}
			if(oDefaultValues!=null)
				oDefaultValues.TrimToSize();
			if(oAttributeList!=null)
				oAttributeList.TrimToSize();
		}
		/// <summary>Adds a new property with all its attributes</summary>
		/// <param name="oPropertyModifiers">The structure with all the property and attrbutes values</param>
		public void AddProperty(CPropertyModifiers oPropertyModifiers)
		{
			// Names, values and attributes are three parallel lists, and a property's index must
			// be the same in all of them. Always add through this method so they stay aligned.
			this.m_oPropertyNames.Add(oPropertyModifiers.PropertyName);
			this.m_oProperties.Add(oPropertyModifiers.DefaultValue);
			this.m_oPropertyAttributes.Add(oPropertyModifiers);
			this.m_oPropertyNames.TrimToSize();
			this.m_oProperties.TrimToSize();
			this.m_oPropertyAttributes.TrimToSize();
		}
		/// <summary>Adds property with all its attributes and security setting</summary>
		/// <param name="oModifiers">List of attributes and securities (as structures) for the property</param>
		/// <param name="bClearOldValues">Indicates wheterh to clear the old values before setting this. This is useful (for use) to retain any previously set values in this properties, if there were some which have to be used over the properties specified presently</param>
		public void AddProperties(ArrayList oModifiers,bool bClearOldValues)
		{
			int		iPropsCtr=0;
			// When old values are kept, the new properties are appended after the existing ones,
			// and a repeated name then has two indices.
			if(bClearOldValues)
			{
				this.m_oPropertyNames.Clear();
				this.m_oProperties.Clear();
				this.m_oPropertyAttributes.Clear();
			}

			for(iPropsCtr=0;iPropsCtr<oModifiers.Count;iPropsCtr++)
			{
				CPropertyModifiers oGetAttributes,oModifierCopy=null;
				oGetAttributes=(CPropertyModifiers)oModifiers[iPropsCtr];
				// Each modifier is copied, so the caller's list stays independent of this node.
				oModifierCopy=new CPropertyModifiers(oGetAttributes);
				this.AddProperty(oModifierCopy);
			}
		}
		/// <summary>Gets the structure containing the attributes and security setting for the property</summary>
		/// <param name="sPropertyName">The name of the property</param>
		/// <returns>The object with all the values initialized</returns>
		public CPropertyModifiers GetDefaultPropertyModifier(string sPropertyName)
		{
			// An unknown name gives -1, which the index overload turns into null.
			int	iPropertyIndex=this.m_oPropertyNames.IndexOf(sPropertyName);
			return GetDefaultPropertyModifier(iPropertyIndex);
		}
		/// <summary>Gets the structure containing the attributes and security setting for the property</summary>
		/// <param name="iPropertyIndex">Index of the property in the list</param>
		/// <returns>The object with all the values initialized</returns>
		public CPropertyModifiers GetDefaultPropertyModifier(int iPropertyIndex)
		{
			CPropertyModifiers	oRet=null;
			if(iPropertyIndex>=0 && iPropertyIndex<this.m_oPropertyAttributes.Count)
			{
				oRet=(CPropertyModifiers)this.m_oPropertyAttributes[iPropertyIndex];
			}
			return oRet;
		}
		/// <summary>Compares the property to the string specified</summary>
		/// <param name="oNodeInQuestion">The tree-node containing this node. If null or the node name of this does not match, the match occurs at the type of property</param>
		/// <param name="sName">The name of the property for this default node</param>
		/// <param name="sCompareWith">The string to compare the property against</param>
		/// <param name="bIgnoreCase">Specifies wheterh to ignore the case during comparision</param>
		/// <returns>The value of the String.Compare method as in the System.String class. Returns int.MinValue when the name of the property does not match any of those for this node</returns>
		public int CompareProperties(CTreeNode oNodeInQuestion,string sName, string sCompareWith,bool bIgnoreCase)
		{
			int	iPropertyPosition=this.m_oPropertyNames.IndexOf(sName);
			return CompareProperties(oNodeInQuestion,iPropertyPosition,sCompareWith,bIgnoreCase);
		}
		/// <summary>Compares the property to the string specified</summary>
		/// <param name="oNodeInQuestion">The tree-node containing this node. If null or the node name of this does not match, the match occurs at the type of property</param>
		/// <param name="iPropertyPosition">The position of the property in this node's list</param>
		/// <param name="sCurrentValue">The string to compare the current property from</param>
		/// <param name="sCompareWith">The string to compare the property against</param>
		/// <param name="bIgnoreCase">Specifies wheterh to ignore the case during comparision</param>
		/// <returns>The value of the String.Compare method as in the System.String class. Return int.MinValue when the name of the property does not match any of those for this node</returns>
		public int CompareProperties(CTreeNode oNodeInQuestion,int iPropertyPosition, string sCurrentValue,string sCompareWith,bool bIgnoreCase)
		{
			bool	bNodeMatch=false;
			// int.MinValue means either that the tree node belongs to another node type or that
			// the property index is invalid.
			int		iRet=int.MinValue;
			CPropertyModifiers oModifiers;
			
			if(oNodeInQuestion!=null)
			{
				if(oNodeInQuestion.GetNodeName()==this.m_sNodeName)
					bNodeMatch=true;
				else
					bNodeMatch=false;
			}
			else
				bNodeMatch=true;

			if(bNodeMatch)
			{
				oModifiers=this.GetDefaultPropertyModifier(iPropertyPosition);

				if(oModifiers!=null)
				{
					// A null current value, including every call without a tree node, is compared
					// using the property's default value.
					if(sCurrentValue==null)
						sCurrentValue=oModifiers.DefaultValue;

					iRet=String.Compare(sCurrentValue,sCompareWith,bIgnoreCase);

					// If the plain comparison fails on an enum property, the value is translated
					// and compared once more, so either form of the value can match.
					if(iRet!=0)
					{
						//to sate checking for enum values
						if(oModifiers.EnumSpecified==true)
						{
							CEnumsTranslater oTranslate=new CEnumsTranslater(this.m_oEnv);
							sCurrentValue=oTranslate.TranslateEnums(sCurrentValue,oModifiers.Enum,true);
							iRet=String.Compare(sCurrentValue,sCompareWith,bIgnoreCase);
						}
					}
				}
			}

			return iRet;
		}
		/// <summary>Compares the property to the string specified. Compares for the value of the property from the node</summary>
		/// <param name="oNodeInQuestion">The tree-node containing this node. If null or the node name of this does not match, the match occurs at the type of property</param>
		/// <param name="iPropertyPosition">The position of the property in this node's list</param>
		/// <param name="sCompareWith">The string to compare the property against</param>
		/// <param name="bIgnoreCase">Specifies wheterh to ignore the case during comparision</param>
		/// <returns>The value of the String.Compare method as in the System.String class. Return int.MinValue when the name of the property does not match any of those for this node</returns>
		public int CompareProperties(CTreeNode oNodeInQuestion,int iPropertyPosition,string sCompareWith,bool bIgnoreCase)
		{
			string	sCurrent=null;
			// Without a tree node there is no current value, and the comparison uses the default
			// value.
			if(oNodeInQuestion!=null)
			{
				sCurrent=oNodeInQuestion.GetPropertyValue(iPropertyPosition);
			}
			return CompareProperties(oNodeInQuestion,iPropertyPosition,sCurrent,sCompareWith,bIgnoreCase);
		}
		/// <summary>Compares the property to the string specified</summary>
		/// <param name="oNodeInQuestion">The tree-node containing this node. If null or the node name of this does not match, the match occurs at the type of property</param>
		/// <param name="iPropertyPosition">The position of the property in this node's list</param>
		/// <param name="sCurrentValue">The string to compare the current property from</param>
		/// <param name="sCompareWith">The string to compare the property against</param>
		/// <param name="bIgnoreCase">Specifies wheterh to ignore the case during comparision</param>
		/// <returns>A boolean value specifying TRUE for property equality</returns>
		public bool IsEqualTo(CTreeNode oNodeInQuestion,int iPropertyPosition,string sCurrentValue,string sCompareWith,bool bIgnoreCase)
		{
			int		iRet;

			iRet=CompareProperties(oNodeInQuestion,iPropertyPosition,sCurrentValue,sCompareWith,bIgnoreCase);
			// int.MinValue never equals 0, so a mismatched node or an invalid index gives false.
			if(iRet==0)
				return true;
			return false;
		}
		/// <summary>Compares the property to the string specified. Compares for the value of the property from the node</summary>
		/// <param name="oNodeInQuestion">The tree-node containing this node. If null or the node name of this does not match, the match occurs at the type of property</param>
		/// <param name="iPropertyPosition">The position of the property in this node's list</param>
		/// <param name="sCompareWith">The string to compare the property against</param>
		/// <param name="bIgnoreCase">Specifies wheterh to ignore the case during comparision</param>
		/// <returns>A boolean value specifying TRUE for property equality</returns>
		public bool IsEqualTo(CTreeNode oNodeInQuestion,int iPropertyPosition,string sCompareWith,bool bIgnoreCase)
		{
			int		iRet;

			iRet=CompareProperties(oNodeInQuestion,iPropertyPosition,sCompareWith,bIgnoreCase);
			if(iRet==0)
				return true;
			return false;
		}
		/// <summary>Compares the property to the string specified. Compares for the value of the property from the node</summary>
		/// <param name="oNodeInQuestion">The tree-node containing this node. If null or the node name of this does not match, the match occurs at the type of property</param>
		/// <param name="sPropertyName">The name if the property in the node</param>
		/// <param name="sCompareWith">The string to compare the property against</param>
		/// <param name="bIgnoreCase">Specifies wheterh to ignore the case during comparision</param>
		/// <returns>A boolean value specifying TRUE for property equality</returns>
		public bool IsEqualTo(CTreeNode oNodeInQuestion,string sPropertyName,string sCompareWith,bool bIgnoreCase)
		{
			int		iRet;

			iRet=CompareProperties(oNodeInQuestion,sPropertyName,sCompareWith,bIgnoreCase);
			if(iRet==0)
				return true;
			return false;
		}
		/// <summary>Gets a nice display of the node</summary>
		/// <returns>Returns the node name or the default display name based on the static variable named ReturnNodeName</returns>
		public override string ToString()
		{
			// The flag is static, so switching it changes the text of every node, including the
			// logging prefixes built from ToString.
			if(CDefaultNode.ReturnNodeName==true)
				return this.m_sNodeName;
			return this.m_sDefaultDisplayName;
		}
		/// <summary>Releases all the reference objects held by this node</summary>
		public void Dispose()
		{
			int	i=0;

			// A node is reached again through every parent that can contain it and through the
			// environment's table; it is released the first time only.
			if(this.m_oPossibleParents==null)
				return;
			this.m_oDependencyManager=null;
			this.m_oPossibleParents.Clear();
			this.m_oDefaultProperties.Clear();
			this.m_oSpecialProperties.Clear();
			this.m_oPropertyNames.Clear();
			this.m_oProperties.Clear();
			this.m_oSecuritySetting.Clear();
			this.m_oPropertyAttributes.Clear();
			if(this.m_oCanContain!=null)
			{
				// Contained nodes are disposed recursively. After Dispose the environment and the
				// parent list are null, so the node cannot be used again.
				for(i=0;i<this.m_oCanContain.Count;i++)
				{
					((CDefaultNode)this.m_oCanContain[i]).Dispose();
				}
				this.m_oCanContain.Clear();
			}
			
			this.m_oEnv=null;
			if(this.m_oCopies!=null)
			{
				this.m_oCopies.Clear();
			}
			this.m_oCopies=null;
			this.m_oCopiedFrom=null;
			this.m_oPossibleParents=null;

			if(this.m_oDisabledProperties!=null)
			{
				this.m_oDisabledProperties.Clear();
				this.m_oDisabledProperties=null;
			}
			if(this.m_oSurpressedProperties!=null)
			{
				this.m_oSurpressedProperties.Clear();
				this.m_oSurpressedProperties=null;
			}
		}
		#endregion
	}
	/// <summary>Used for sorting the nodes through the default display names</summary>
	public class CDefaultNodeComparer : IComparer
	{
		/// <summary>Initializer for the comparer object</summary>
		public CDefaultNodeComparer()
		{
		}
		/// <summary>Implements the comparer method</summary>
		/// <param name="x">First node</param>
		/// <param name="y">Second node</param>
		/// <returns>Value as specified by the Compare method of the IComparer interface</returns>
		public int Compare(object x, object y)
		{
			// Null sorts first. The comparison uses display names, unlike CDefaultNode.Compare,
			// which uses node names.
			if(x==null)
			{
				return -1;
			}
			else if(y==null)
			{
				return 1;
			}
			CDefaultNode oOne;
			CDefaultNode oTwo;
			try
			{
				// An object of another type makes the pair compare as equal instead of throwing.
				oOne=(CDefaultNode)x;
			}
			catch(Exception)
			{
				return 0;
			}
			try
			{
				oTwo=(CDefaultNode)y;
			}
			catch(Exception)
			{
				return 0;
			}
			return String.Compare(oOne.m_sDefaultDisplayName,oTwo.m_sDefaultDisplayName);
		}
	}
}
