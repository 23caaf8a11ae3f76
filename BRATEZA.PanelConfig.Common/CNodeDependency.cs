/*
 * Supplies the base behaviour for per-node dependency classes in a configuration tree. Each
 * lifecycle hook (addition, deletion, property update, load, double-click, verification) reads
 * rules stored as default properties of the node's CDefaultNode and applies them to the node and
 * to related nodes found by address. Collaborators come from the shared environment: some are
 * fetched in the constructor and the rest on first use. OnAddition runs the date update, "ADD"
 * rules, compute rules, display name, "UPD" rules and save name in that order, and
 * ProcessOperation may insert nodes through the dependency manager's addition hooks. Instance
 * flags set around nested calls stop finished work from being repeated, while the static font
 * flags affect every instance.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.CultureRelated;
using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Contains dependency methods that are specific to Node sub types. Dependency classes of all node 
	/// specific dependency classes should inherit this class.
	/// </summary>
	public class CNodeDependency : CBaseDependency
	{
		/// <summary>
		/// Specified whether to show a yes/no messagebox for reult of consistency check
		/// </summary>
		public static bool DisplayConsistencyCheckConfirmation = false ;

		/// <summary>
		/// Used to avoid checking of font when updating a node. It is generally used  when GUI is not created.
		/// </summary>
		public static bool SkipParentFontChecking = false;

		/// <summary>
		/// Used to avoid checking of font when updating a node. It is generally used  when GUI is not created.
		/// </summary>
		public static bool SkipFontChecking = false;

		/// <summary>
		/// Stores information of the selected node in the tree
		/// </summary>
		protected CGenericNodeControl m_oNodeControl ;

		/// <summary>
		/// Stores information of the selected node in the tree
		/// </summary>
		protected CAddition m_oAddition ;

		/// <summary>
		/// Stores information of all the dependency classes for indivihual nodes.
		/// </summary>
		protected CDependencyManager m_oDependencyManager ;

		/// <summary>
		/// Stores information of the panel view form
		/// </summary>
		protected CGenericFrmPanelView m_oPanelView ;

		/// <summary>
		/// Handles all messages
		/// </summary>
		protected CDisplayMessages m_oDisplayMessages ;

		/// <summary>
		/// Contains information of all GUI controls on the main form.
		/// </summary>
		protected CGUIManager m_oGUIManager ;

		/// <summary>
		/// Mainview tree view control
		/// </summary>
		protected TreeView m_oMainTreeView ;

		/// <summary>
		/// No need to call updatedisplayeNameOfNode method
		/// </summary>
		protected bool m_bNoNeedToUpdateDisplayNameOfNode ;

		/// <summary>
		/// No need to check dependencies
		/// </summary>
		protected bool m_bNoNeedToCheckDependency;

		/// <summary>
		/// Stores key value pair of displayable form of the property name and property name
		/// </summary>
		protected SortedList m_oDisplayNamePropertyNameMapping ;

		/// <summary>
		/// List of nodes that need not be checked by node dependency mechanism for zeros
		/// </summary>
		protected ArrayList m_oNoZeroChecking ;

		/// <summary>
		/// Used by per clas oerrides
		/// </summary>
		protected bool m_bDoNotClearDisplayPropertyNameMappingList ;

		/// <summary>
		/// Readonly property to obtain a reference to the node control
		/// </summary>
		public CGenericNodeControl NodeControl
		{
			get
			{
				// Lazy lookup: the environment is asked again on every access while the field is
				// null, and the first non-null result is kept. The properties below follow the
				// same pattern.
				if(m_oNodeControl == null)
				{
					m_oNodeControl = (CGenericNodeControl) m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl) ;
				}
				return m_oNodeControl;
			}
		}

		/// <summary>
		/// Readonly property to obtain a reference to the addition class
		/// </summary>
		public CAddition Addition
		{
			get
			{
				if(m_oAddition == null)
				{
					m_oAddition = (CAddition) m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) ;
				}
				return m_oAddition;
			}
		}

		/// <summary>
		/// Readonly property to obtain a reference to the dependency manager class
		/// </summary>
		public CDependencyManager DependencyManager
		{
			get
			{
				if(m_oDependencyManager == null)
				{
					m_oDependencyManager = (CDependencyManager) m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey) ;
				}
				return m_oDependencyManager;
			}
		}

		/// <summary>
		/// Readonly property to obtain a reference to the panel view
		/// </summary>
		public CGenericFrmPanelView PanelView
		{
			get
			{
				if(m_oPanelView == null)
				{
					m_oPanelView = (CGenericFrmPanelView) m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey) ;
				}
				return m_oPanelView;
			}
		}

		/// <summary>
		/// Readonly property to obtain a reference to the display messages
		/// </summary>
		public CDisplayMessages DisplayMessages
		{
			get
			{
				if(m_oDisplayMessages == null)
				{
					m_oDisplayMessages = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject) ;
				}
				return m_oDisplayMessages;
			}
		}

		/// <summary>
		/// Readonly property to obtain a reference to the GUI manager
		/// </summary>
		public CGUIManager GUIManager
		{
			get
			{
				if(m_oGUIManager == null)
				{
					m_oGUIManager = (CGUIManager) m_oEnv.GetObject(CEnvironmentClassKeys.GUIManagerKey);
				}
				return m_oGUIManager;
			}
		}

		/// <summary>
		/// Readonly property to obtain a reference to the panel view's main tree view
		/// </summary>
		public System.Windows.Forms.TreeView MainTreeView
		{
			get
			{
				if(m_oMainTreeView == null)
				{
                    // Goes through the PanelView property, so the panel view is resolved first if
                    // needed, and the tree view reference is then cached.
                    m_oMainTreeView = PanelView.m_otvMainTreeView;
				}
				return m_oMainTreeView;
			}		
		}


		/// <summary>
		/// Initializes the class and should be called by rreceiving classess
		/// </summary>
		/// <param name="Env"></param>
		public CNodeDependency(CEnvironmentClass Env)
		{
			m_oAddition			= null;
			m_oDisplayMessages	= null;
			// m_oEnv must be assigned before the two GetObject calls that follow, because they
			// read it.
			m_oEnv = Env;
			m_bNoNeedToCheckDependency = false;
			// Only the node control and the dependency manager are fetched here. The other
			// collaborators stay null and are resolved on first use.
			m_oNodeControl = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl) ;
			m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey) ;
			m_oGUIManager = null;
			m_oPanelView = null;
			m_bNoNeedToUpdateDisplayNameOfNode = false;
			// Capacity 1 is only an initial size. The SortedList grows as the GUI manager adds
			// entries.
			m_oDisplayNamePropertyNameMapping = new SortedList(1);
			m_oDisplayNamePropertyNameMapping.Clear();
			m_oNoZeroChecking = null ;
			m_bDoNotClearDisplayPropertyNameMappingList = false;
			m_oMainTreeView = null;
		}

		/// <summary>
		/// Is execution permitted besed on the user level
		/// </summary>
		protected virtual bool IsExecutionPermitted(CDefaultNode oDefaultNode, string sDependencyName)
		{
			// Virtual so a subclass can change the rule. The base defers to the default node's own
			// check for the named dependency key.
			return oDefaultNode.IsExecutionPermitted(sDependencyName) ;
		}

		/// <summary>
		/// Is execution of the depencencies permitted based on move
		/// </summary>
		protected bool ExecutionAllowed(CTreeNode oTreeNode, string sDependencyName)
		{
			// Outside a move, every dependency is allowed. During a move the rule depends on the
			// kind of key. Keys starting with the auto-increment or autofill prefix are blocked
			// unless listed in the node's allow list. All other keys run unless listed in its
			// block list.
			if(PanelView.MoveOperationGoingOn)
			{
				if(sDependencyName.StartsWith(DefaultProperties.ppAutoIncr) || sDependencyName.StartsWith(DefaultProperties.ppAutoFill))
				{
					// The allow list is a set of full dependency keys separated by ';', compared
					// exactly. For example, a list "K1;K2" lets key K2 through but not K20,
					// because matching is by whole entry, not by prefix.
					string sModifiers = oTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.ppOnMove_AllowExecution) ;
					if(sModifiers == General.DefaultPropertyNotFound)
					{
						// A node without an allow-list property blocks all its auto-increment and
						// autofill rules while a move is going on.
						return false ;
					}
					else
					{
						foreach(string m in sModifiers.Split(';'))
						{
							if(m == sDependencyName)
							{
								return true;
							}
						}
						return false;
					}
				}
				else
				{
					// Mirror of the branch above. A missing block list means the rule runs, and
					// any ';' entry exactly equal to the key stops it.
					string sModifiers = oTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.ppOnMove_BlockExecution) ;
					if(sModifiers == General.DefaultPropertyNotFound)
						return true ;
					else
					{
						foreach(string m in sModifiers.Split(';'))
						{
							if(m == sDependencyName)
							{
								return false;
							}
						}
						return true;
					}
				}
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the DateTime format supported on this platform
		/// </summary>
		protected virtual string DateTimeFormat()
		{  
			// Virtual so a subclass can supply another pattern. UpdateDate formats the current
			// time with whatever this returns.
			CBasicHelperClass Helper = new CBasicHelperClass() ;
			return Helper.DateTimeFormat(DateTimeFormatsToBeUsed.ForConfiguration) ;
		}

				/// <summary>
		/// Updates the date on which configuration is checked
		/// </summary>
		protected virtual bool UpdateDate(CTreeNode oTreeNode)
		{
			string sDate ;
			bool bDependencyExecuted = false;
			SortedList sSpecialProperties ;
			CExtendedHelperClass Helper = new CExtendedHelperClass() ;
			CTreeNode oCurrentTreeNode ;
			string sNGH ;
			CDefaultNode temp ;

			temp = oTreeNode.m_oDefaultNode ;

			// The time stamp is taken once, so the node and any referenced node receive the same
			// string.
			sDate = System.DateTime.Now.ToString(DateTimeFormat());
			// The check-date special property is overwritten only when the node already has one.
			// SearchForSpecialProperty returns -1 when it is absent, and no new property is
			// created.
			if(oTreeNode.SearchForSpecialProperty(DefaultProperties.spCheckDate) != -1)
			{
				oTreeNode.SetSpecialProperty(DefaultProperties.spCheckDate, sDate) ;
			}
			// An optional node property names a second node whose check date also changes. A value
			// containing a backslash or starting with a dot is a path resolved from this node by
			// ProcessAddress. Any other value is a plain name looked up by the helper's exact
			// search.
			sNGH = temp.GetProperty(DefaultProperties.ppCheckDateUpdate) ;
			if(sNGH != General.DefaultPropertyNotFound)
			{
				// For example, a value like ..\Rack splits into "..", "Rack": the address climbs
				// to the parent and then to its child Rack. A bare Rack is passed to
				// SetSelectedTreeNode instead.
				if((sNGH.IndexOf("\\") >= 0 )|| (sNGH.StartsWith(".")) || (sNGH.StartsWith("..")))  
				{
					oCurrentTreeNode = ProcessAddress(oTreeNode, sNGH.Split('\\'));					
				}
				else
				{
					oCurrentTreeNode = Helper.SetSelectedTreeNode(oTreeNode, sNGH, true);
				}
				// The result is true only when the referenced node was found, even if that node
				// has no check date. Updating only this node's own date returns false.
				if(oCurrentTreeNode != null)
				{
					sSpecialProperties = oCurrentTreeNode.GetSpecialProperties() ;
					if(sSpecialProperties.ContainsKey(DefaultProperties.spCheckDate))
					{
						oCurrentTreeNode.SetSpecialProperty(DefaultProperties.spCheckDate, sDate) ;
					}
					bDependencyExecuted = true;
				}
			}  
			return bDependencyExecuted;
		}

		/// <summary>
		/// Assigns specified property the specified value
		/// </summary>
		protected virtual void AssignValueTo(CTreeNode oTreeNode, string sProperty, string sValue)
		{
			string sPropertyName = "" ;
			// A target starting with "rr" is first resolved through GetPropertyValue to the actual
			// property name and then written with SetPropertyValue. The return skips the
			// name-field checks below.
			if(sProperty.StartsWith("rr")) // IT IS A PROPERTY
			{
				sPropertyName = GetPropertyValue(sProperty, oTreeNode) ;
				oTreeNode.SetPropertyValue(sPropertyName, sValue) ;
				return ;
			}
			// Any other target is matched against the three name fields. A target that matches
			// none of them is ignored without any signal to the caller.
			if(sProperty == DefaultProperties.ppDisplayName)
			{
				oTreeNode.m_sDisplayName = sValue ;
			}
			if(sProperty == DefaultProperties.ppSaveName)
			{
				oTreeNode.m_sSaveName = sValue ;
			}
			if(sProperty == DefaultProperties.ppDialogCaption)
			{
				oTreeNode.m_sDialogCaption = sValue ;
			}
		}

		/// <summary>
		/// Returns the final (dereferenced form) of the property. It works recursively
		/// </summary>
		protected virtual string GetPropertyValue(string sProperty, CTreeNode oCurrentNode)
		{
			// Creates a new helper for each call. Loops such as ExecuteComputeDependency pass one
			// in through the three-argument overload instead.
			CBasicHelperClass Helper = new CBasicHelperClass() ;
			return GetPropertyValue(sProperty, oCurrentNode, Helper);
		}

		/// <summary>
		/// Returns the value of the supplied property value. Property value can be a value or a reference
		/// for a value. If it is a reference then it dereferences recursively till it finds a simple string
		/// or the value specified by the reference.
		/// </summary>
		protected virtual string GetPropertyValue(string sProperty, CTreeNode oCurrentNode, CBasicHelperClass oHelperClass )
		{
			// All dereferencing is done by the helper's GetFormatValue, using the environment and
			// this node. Callers detect a failed lookup by comparing the result with
			// General.PropertyNotFound or General.DefaultPropertyNotFound.
			return oHelperClass.GetFormatValue(sProperty,m_oEnv,oCurrentNode)  ;
		}

		/// <summary>
		/// Executes the compute dependency
		/// </summary>
		/// <returns>True if atleast one of the compute dependencies is executed. False otherwise</returns>
		protected virtual bool ExecuteComputeDependency(CTreeNode oTreeNode, string sModifier)
		{
			bool bExecutionNecessary = false;
			bool bDependencyExecuted = false;
			bool bExecuteDependency;
			int k = 0;
			string sValue ;
			string[] sValuesToCheck, sValuesToCheckAt ;
			bool bIam = true;
			bool bStrictChecking = false;
            int iNodePointer = 0;
			string[] sEvaluatedValues = null ;
			string sEvaluatedValue;
            CDefaultNode defaultNode;
            defaultNode = oTreeNode.m_oDefaultNode;
            
            CBasicHelperClass helper = new CBasicHelperClass();

			// Each computation property of the default node is one rule. A rule assigns
			// holder.AssignTo a string built by concatenating the evaluated parts of one
			// alternative. Alternatives come from holder.MainSplit, and GetSubSplit gives the
			// parts of each.
			for(int i = 0 ; i < defaultNode.NoOfCompProperties; i++)
			{
				CPropertyHolder_Compute holder = defaultNode.GetComputationProperty(i) ;

				bExecuteDependency = false ;

				if(holder == null)
				{
					bExecutionNecessary |= bDependencyExecuted ;
					continue;
				}

				// Null holders and rules blocked during a move are skipped and do not count toward
				// the return value.
				if(!ExecutionAllowed(oTreeNode, holder.PropertyName))
				{
					bExecutionNecessary |= bDependencyExecuted ;
					continue ;
				}
				bIam = true;
				bStrictChecking = holder.StrictChecking ;
				sValue = "" ;
				// In the "UDN" pass only rules flagged DisplayName or DialogCaption run, so
				// recomputing a display name leaves other computed properties alone.
				if(sModifier == "UDN")
				{
					if(!holder.DisplayName && !holder.DialogCaption)
					{
                        bExecutionNecessary |= bDependencyExecuted;
						continue;
					}
				}
				sValuesToCheck = holder.MainSplit;
                int loop;
                // Alternatives are tried in order. Without strict checking, every alternative is
                // assigned in turn, so the last one wins. With strict checking, the first
                // alternative whose kept parts are all neither "0" nor empty is assigned and the
                // loop stops.
                for (iNodePointer = 0; iNodePointer < sValuesToCheck.Length; iNodePointer++)
                {
                    sValuesToCheckAt = holder.GetSubSplit(iNodePointer);
                    bIam = true;
                    if (bStrictChecking)
                    {
                        // The buffer is sized to the part count. k counts the parts actually kept,
                        // because parts that evaluate to DefaultPropertyNotFound are dropped
                        // rather than stored.
                        sEvaluatedValues = new string[sValuesToCheckAt.Length];
                        k = 0;
                    }

                    for (loop = 0; loop < sValuesToCheckAt.Length; loop++)
                    {
                        sEvaluatedValue = GetPropertyValue(sValuesToCheckAt[loop], oTreeNode, helper);
                        // A part that does not resolve as a property reference falls back to its
                        // own literal text, so constants can be mixed with references within one
                        // alternative.
                        if (sEvaluatedValue == General.PropertyNotFound)
                        {
                            if (sEvaluatedValue.Trim() != "" || sEvaluatedValue.Trim() != null)
                            {
                                sEvaluatedValue = sValuesToCheckAt[loop];
                            }
                        }
                        if (!bStrictChecking)
                        {
                            if (sEvaluatedValue != General.DefaultPropertyNotFound)
                            {
                                sValue = sValue + sEvaluatedValue;
                            }
                        }
                        else
                        {
                            if (sEvaluatedValue != General.DefaultPropertyNotFound)
                            {
                                // For example, parts evaluating to "Slot" and "3" give "Slot3". If
                                // the second part evaluated to "0" instead, the alternative would
                                // be rejected at that part and the next alternative tried.
                                if (sEvaluatedValue == "0" || sEvaluatedValue == "")
                                {
                                    bIam = false;	// not even one node should have 0 property
                                    break;
                                }
                                sEvaluatedValues[k] = sEvaluatedValue;
                                k++;
                            }
                        }
                    }

                    if (bStrictChecking)
                    {
                        if (bIam)
                        {
                            for (loop = 0; loop < k; loop++)
                            {
                                sValue = sValue + sEvaluatedValues[loop];
                            }
                            sEvaluatedValues = null;
                            k = 0;
                            bExecuteDependency = true;
                        }
                        if (bExecuteDependency)
                        {
                            AssignValueTo(oTreeNode, holder.AssignTo, sValue);
                            break;
                        }
                        else
                        {
                            // A rejected strict alternative writes the node type's default display
                            // name as a placeholder. A later passing alternative overwrites it; if
                            // none passes, the placeholder remains.
                            AssignValueTo(oTreeNode, holder.AssignTo, oTreeNode.m_oDefaultNode.m_sDefaultDisplayName);
                        }
                    }
                    else
                    {
                        AssignValueTo(oTreeNode, holder.AssignTo, sValue);
                    }
                }
				// Set for every rule that got past the filters, so the method returns true once
				// any rule was processed, even if the value it wrote did not change.
				bDependencyExecuted = true;
			}
			return bDependencyExecuted;
		}

		/// <summary>
		/// Process the addess specified. The address can contain .\ and .. to denote current and parent
		/// node respectively.
		/// </summary>
		protected virtual CTreeNode ProcessAddress(CTreeNode oCurrentNode, string[] oAddress)
		{
			CTreeNode oSelectedTreeNode = null ;
			int i = 0;
			CExtendedHelperClass Helper = new CExtendedHelperClass();
			// Segments are walked left to right, and each one moves the selection. For example,
			// "..", "..", "Rack" goes to the parent, then the grandparent, then a child named Rack
			// of the grandparent.
			for(i = 0; i < oAddress.Length; i++)
			{
				if(oAddress[i] == "..")		// To denote the parent
				{
					// A ".." in the first position starts from the current node's parent. A later
					// ".." climbs from the previous selection.
					if(i == 0)
					{
						oSelectedTreeNode = oCurrentNode.m_oParent ;
					}
					else
					{
						oSelectedTreeNode = oSelectedTreeNode.m_oParent ;
					}
				}
				else 
				{
					// "." has an effect only as the first segment, where it selects the current
					// node. Anywhere else it leaves the selection unchanged.
					if(oAddress[i] == ".")		// To denote the current
					{
						if(i == 0)
						{
							oSelectedTreeNode = oCurrentNode;
						}
					}
					else 
					{
						// A segment containing '/' is passed to the helper as a multi-part path
						// starting from the selection so far. That selection is still null when
						// this is the first segment.
						if(oAddress[i].IndexOf("/") >= 0)
						{
							string[] sAddress ;
							sAddress = oAddress[i].Split('/') ;
							oSelectedTreeNode = Helper.SetSelectedTreeNode(oSelectedTreeNode, sAddress);
						}
						else
						{
							String sCurrentPointer ;
							CTreeNode oTreeNode ;
							sCurrentPointer = Helper.SafeTrim(oAddress[i]) ;
							// A plain name is looked up only below an existing selection, so an
							// address whose first segment is a bare name leaves the selection
							// null. Segments that are empty after trimming, as from a trailing
							// backslash, are ignored.
							if((oSelectedTreeNode != null) && (sCurrentPointer != "")) 
							{
								// The exact search (true) is tried first. Only if it finds nothing
								// is the looser search (false) used, and its result, possibly
								// null, replaces the selection.
								oTreeNode = Helper.SetSelectedTreeNode(oSelectedTreeNode, sCurrentPointer, true);
								if(oTreeNode == null)
								{
									// check if we can have a semi successful search
									oTreeNode = Helper.SetSelectedTreeNode(oSelectedTreeNode, sCurrentPointer, false);
								}
								oSelectedTreeNode = oTreeNode ;
							}
						}
					}
				}
			}
			// Null means the address could not be resolved. ProcessOperation takes that as the cue
			// to create the missing nodes along the address.
			return oSelectedTreeNode;
		}

		/// <summary>
		/// Depending on the address and concerned operator the appropriate calculations are made
		/// </summary>
		protected virtual void ProcessOperation(CTreeNode oCurrentNode, CTreeNode oNewSelectedTreeNode, CSingleHolder_UpAddDel oPropertyHolder)
		{
			string sNewValueOfProperty ;
			double oPropertyValue; 
			double dValueToAddSub ;

			string[] sAddress ;
			// Increment and decrement rules only adjust a numeric property on the resolved target
			// and then return, so the node-addition logic below never runs for them.
			if(oPropertyHolder.IncrDecr)
			{
				try
				{
					// A missing or non-numeric value counts as 0. Parsing and writing both use the
					// fixed default culture, so the stored text does not depend on the user's
					// locale. For example, "4" with ValueToAddSub 1.5 becomes "5.5" on increment
					// and "2.5" on decrement.
					oPropertyValue = Double.Parse(oNewSelectedTreeNode.GetPropertyValue(oPropertyHolder.IncrDecrProperty), PanelViewCultures.DefaultCulture);
				}
				catch(Exception)
				{
					oPropertyValue = 0 ;
				}
				dValueToAddSub = oPropertyHolder.ValueToAddSub ;
				
				if(oPropertyHolder.Incr)
				{
					oPropertyValue = oPropertyValue + dValueToAddSub ;
				}
				else
				{
					oPropertyValue = oPropertyValue - dValueToAddSub ;
				}
                       
				sNewValueOfProperty = oPropertyValue.ToString(PanelViewCultures.DefaultCulture) ;	// for xml save
				oNewSelectedTreeNode.SetPropertyValue(oPropertyHolder.IncrDecrProperty, sNewValueOfProperty) ;
				// After the value changes, the target's display and save names are refreshed
				// through the dependency manager, so the target's own dependency class recomputes
				// them.
				DependencyManager.UpdateDisplayNameOfNode(oNewSelectedTreeNode, oNewSelectedTreeNode.LinkedTreeNode) ;
				DependencyManager.UpdateSaveNameOfNode(oNewSelectedTreeNode) ;
				return ;
			}
			// The following if block is executed rarely.
			// The clubing of node and property addition modifiers could potentially result in creation of a new branch 
			// in the tree and/or a new sub node. So the change in the tree view should be appropriately reflected by 
			// by the tree.
			sAddress = oPropertyHolder.AddressSplit;
			// Node addition runs unless the manager has set m_bLeaveOutNodeAdditionDependency. The
			// steps are: parse the conditions; give up if a required value is empty or zero or a
			// literal comparison fails; resolve or create the parent path; look for an existing
			// NodeToAdd node whose properties match; and add a new one only when none matches.
			if(oPropertyHolder.NodeAddition && !m_oDependencyManager.m_bLeaveOutNodeAdditionDependency)
			{
				CTreeNode oSelectedTreeNode = null ;
				
				bool bFound = false ;
				bool bIam = false;
				bool bNoNewAdditionNecessary = false ;
                ArrayList items = new ArrayList(1);
				ArrayList propName = new ArrayList() ;
				ArrayList propValue = new ArrayList() ;
				bool bLocal = false ;
				ArrayList groupParentPropName = new ArrayList() ;
				ArrayList groupParentPropValue = new ArrayList() ;
				groupParentPropValue.Clear() ;
				groupParentPropName.Clear() ;



				CExtendedHelperClass oHelper = new CExtendedHelperClass() ;

				string[] sConditions = oPropertyHolder.NodeAdditionConditions ; 
				string sLHS = "" ;
				string sRHS = "" ;
				string sActualValue;
				string sValueToCheckAgainst ;
				bool bHunter ;
				int j, k;

				int iIndexOfFirstDelimiter = 0;
				string UniqueProperty;
				bool NoZeroCheck = false ;

                for (iIndexOfFirstDelimiter = 0; iIndexOfFirstDelimiter < sConditions.Length; iIndexOfFirstDelimiter++)
                {
                    sLHS = "";
                    sRHS = "";
                    bHunter = false ;
                    // Each condition is split at '!' or '=' into a left and a right text. The
                    // operator characters themselves are dropped, so "A!=B" and "A=B" both give
                    // left A and right B.
                    for (k = 0; k < sConditions[iIndexOfFirstDelimiter].Length; k++)
                    {
                        if ((sConditions[iIndexOfFirstDelimiter][k] == '!') || (sConditions[iIndexOfFirstDelimiter][k] == '='))
                        {
                            bHunter = true;
                        }
                        else
                        {
                            if (!bHunter)
                            {
                                sLHS += sConditions[iIndexOfFirstDelimiter][k];
                            }
                            else
                            {
                                sRHS += sConditions[iIndexOfFirstDelimiter][k];
                            }
                        }
                    }

                    bLocal = false ;

					// A quoted left side is formatted as a constant. Otherwise it is a property
					// reference on the current node: its resolved name is kept in UniqueProperty
					// for the zero-check exemption, and its saved value becomes the left side.
					if(sLHS.StartsWith("\""))
					{
						sLHS = oHelper.GetFormatValue(sLHS, m_oEnv, null) ;

						UniqueProperty = sLHS ;
					}
					else
					{
						sLHS = GetPropertyValue(sLHS, oCurrentNode) ;
						UniqueProperty = sLHS ;
						sLHS = oHelper.GetSaveValue(sLHS, oCurrentNode) ;
					}

					if(m_oNoZeroChecking != null)
						NoZeroCheck = m_oNoZeroChecking.Contains(UniqueProperty) ;
					else
						NoZeroCheck = false ;

					// check if it is a 0
					if(!NoZeroCheck)
					{
						// An empty or "0" left side means there is nothing to create, so the whole
						// addition is abandoned at the first such condition.
						if(sLHS == "" || sLHS == "0")
						{
							bNoNewAdditionNecessary = true ;
							break ;
						}
					}
					
					// Right sides starting with "%rr" or a quote are dereferenced now. A right
					// side starting with the parent keyword loses the keyword and the one
					// character after it, and becomes a group-parent condition checked on a
					// candidate's parent. Other right sides stay as raw text.
					if(sRHS.StartsWith("%rr") || (sRHS.StartsWith("\"")))
					{
						sRHS = GetPropertyValue(sRHS, oCurrentNode) ;
					}
					else if(sRHS.StartsWith(DefaultProperties.ParentKeyWord))
					{
						bLocal = true ;
						sRHS = sRHS.Substring(DefaultProperties.ParentKeyWord.Length+1) ;
						sRHS = oHelper.GetFormatValue(sRHS, m_oEnv, null) ;
					}
					if(!bLocal)
					{
						propName.Add(sLHS) ;
						propValue.Add(sRHS) ;
					}
					else
					{
						groupParentPropName.Add(sLHS) ;
						groupParentPropValue.Add(sRHS) ;
					}
				}
				j = 0;

				if(!bNoNewAdditionNecessary)
				{
					// A pair whose right side does not start with "rr" is a plain comparison: it
					// is removed from the lists, and any mismatch cancels the addition. Pairs
					// whose right side starts with "rr" name properties that the matched or new
					// node must carry. j advances only when nothing was removed, because RemoveAt
					// shifts later entries down.
					while(j < propName.Count)
					{
						sLHS = propName[j].ToString() ;
						sRHS = propValue[j].ToString() ;

						if(!sRHS.StartsWith("rr"))
						{
							propName.RemoveAt(j);
							propValue.RemoveAt(j);
							if(sLHS != sRHS)
							{
								bNoNewAdditionNecessary = true ;
								break ;
							}
						}
						else
						{
							j++;
						}
					}
				}

				if(!bNoNewAdditionNecessary)
				{
					k = 0 ;

					// The remaining right sides are resolved to property names once here. Both the
					// match check and the SetPropertyValue calls below then use the resolved
					// names.
					for(j = 0; j < propValue.Count; j++)
					{
						sRHS = propValue[j].ToString() ;
						sRHS = oHelper.GetFormatValue(sRHS, m_oEnv, null);
						propValue[j] = sRHS ;
					}

					// If the target address did not resolve, missing ancestors are created. g
					// shortens the address one segment at a time and records each dropped segment
					// as a node name to create, until a prefix resolves.
					oSelectedTreeNode = oNewSelectedTreeNode ;
					if(oSelectedTreeNode == null)
					{
						int h ;
						int g = sAddress.Length-1 ;
						ArrayList NameAndSupposedTypeList = new ArrayList() ;
						NameAndSupposedTypeList.Clear() ;
						// This loop ends once some prefix resolves, or after the empty prefix when
						// none does; the null check after it then adds nothing.
						while(oSelectedTreeNode == null && g >= 0)
						{
							string[] sAddr ;
							// For example, with address ".", "A", "B" where only "." resolves, the
							// loop tries ".", "A" and then ".", recording "B" and then "A".
							// Creation runs from the end of the record, adding A under the current
							// node and then B under A.
							sAddr = new string[g];
							for(h = 0; h < g; h++)
							{
								sAddr[h] = sAddress[h];
							}
							NameAndSupposedTypeList.Add(sAddress[g]);
							oSelectedTreeNode = ProcessAddress(oCurrentNode, sAddr);
							g--;
						}
						if(oSelectedTreeNode == null)
						{
							return ;
						}
						else
						{
							h = NameAndSupposedTypeList.Count-1;
							for(;h >= 0; h--)
							{
								int id = 0 ;
								CDefaultNode oNodeToAdd = null;
								CTreeNode oNodeAdded = null;

								// Each recorded segment must be a key in the environment's
								// default-node table. The segment text is used as the type of the
								// node to instantiate.
								oNodeToAdd = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[NameAndSupposedTypeList[h].ToString()];

								oNodeAdded = new CTreeNode(oNodeToAdd);
								oNodeAdded.m_oParent     = oSelectedTreeNode;
								if(m_oAddition == null)
								{
									m_oAddition  = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) ;
								}
								id = 0;
								// Each created ancestor goes through the same sequence as a normal
								// addition: position adjustment, OnBeforeAddition, model insert,
								// tree insert, OnAddition and OnAfterAddition. The next ancestor
								// is then created under it.
								id = m_oAddition.AdjustInsertPosition(id, true, oSelectedTreeNode, oNodeAdded, true, DragDropEffects.None);
								m_oDependencyManager.OnBeforeAddition(oNodeAdded) ;
								oHelper.AddNode(oSelectedTreeNode,oNodeAdded, id  );
								oHelper.AddToTree(oSelectedTreeNode.LinkedTreeNode, oNodeAdded, id) ;
								m_oDependencyManager.OnAddition( oNodeAdded, oNodeAdded.LinkedTreeNode);
								m_oDependencyManager.OnAfterAddition(oNodeAdded, oNodeAdded.LinkedTreeNode, DragDropEffects.None) ;
								oSelectedTreeNode = oNodeAdded;
							}
						}
					}

					// Candidates are all nodes named NodeToAdd under the resolved parent. A
					// candidate is dropped when, on its parent, the saved value of a group-parent
					// right-side property differs from the paired left-side value. j advances only
					// when the candidate stays, because Remove shifts the list.
					oHelper.GetAllOfSpecificName(items, oSelectedTreeNode, oPropertyHolder.NodeToAdd, true) ;
					j = 0;
					if(items.Count > 0)
					{
						bIam = false;
						while(j < items.Count)
						{
							bIam = false;
							oNewSelectedTreeNode = (CTreeNode) items[j];
							// lets confirm if it satifies the condition group
							k = 0;
							for(; k < groupParentPropValue.Count; k++)
							{
								sActualValue = groupParentPropValue[k].ToString();
								sValueToCheckAgainst = groupParentPropName[k].ToString();
								if(oHelper.GetSaveValue(sActualValue, oNewSelectedTreeNode.m_oParent) != sValueToCheckAgainst)
								{
									items.Remove(oNewSelectedTreeNode);
									bIam = true;
									break ;
								}
							}
							if(!bIam)
							{
								j++;
							}
						}
					}
					bFound = false ;
					int l = 0;
					// A candidate matches when, for every remaining pair, its saved value of the
					// right-side property equals the left-side value. The first full match stops
					// the search, and nothing is added. If no pairs remain, bFound stays false and
					// a new node is added even when candidates exist.
					for(; l < items.Count; l++)
					{
						oNewSelectedTreeNode = (CTreeNode) items[l] ;
						for(j = 0; j < propName.Count; j++)
						{
							sLHS = propName[j].ToString();
							sRHS = propValue[j].ToString();
							sRHS = oHelper.GetSaveValue(sRHS, oNewSelectedTreeNode) ;
							if(sLHS == sRHS)
							{
								bFound = true;
							}
							else
							{
								bFound = false ;
								break ;
							}
						}
						if(bFound)
						{
							break;
						}
					}
					if(!bFound)
					{
						CDefaultNode oNodeToAdd ;
						CTreeNode oNewNodeToAdd ;
						bool bCompBit = false ;
						oNodeToAdd = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[oPropertyHolder.NodeToAdd];
						// bCompBit is true when the type's insert mode, as text, equals
						// DefaultPropertyValues.YES. It is passed to AdjustInsertPosition as the
						// maintain-position argument.
						if(oNodeToAdd.m_iInsertMode.ToString() == DefaultPropertyValues.YES)
						{
							bCompBit = true;
						}
						else
						{
							bCompBit = false;
						}
						if(m_oAddition == null)
						{
							m_oAddition  = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) ;
						}
						oNewNodeToAdd = new CTreeNode(oNodeToAdd);
						j = 0;
						for(; j < propName.Count; j++)
						{
							sLHS = propName[j].ToString();
							sRHS = propValue[j].ToString();
							// The resolved right side is the property name and the left side is
							// the value, so the new node starts with exactly the values the match
							// loop looked for.
							oNewNodeToAdd.SetPropertyValue(sRHS, sLHS) ;
						}
						// Auto-increment is suppressed while this node, and any parent created for
						// it, is added, so the values just set are kept. The flag is cleared after
						// OnAfterAddition.
						m_oDependencyManager.m_bLeaveOutAutoIncrDependency = true ;

                        // When the resolved node is not of the declared parent type of NodeToAdd,
                        // a node of that parent type below it is searched for that passes the
                        // group-parent conditions. If none passes, a new parent of that type is
                        // created with those values and inserted; otherwise the first passing one
                        // is used.
                        if (m_oNodeControl.FindParent(oNodeToAdd) != oSelectedTreeNode.m_oDefaultNode)
                        {
                            CTreeNode ParentInBenchMark = null;
                            ArrayList al = new ArrayList();
                            al.Clear();
                            oHelper.GetAllOfSpecificName(al, oSelectedTreeNode, m_oNodeControl.FindParent(oNodeToAdd).m_sNodeName, false);
                            if (al.Count == 0)
                            {
                                oNewSelectedTreeNode = null;
                            }
                            for (int i = 0; i < al.Count; i++)
                            {
                                ParentInBenchMark = (CTreeNode)al[i];
                                for (j = 0; j < groupParentPropValue.Count; j++)
                                {
                                    sLHS = groupParentPropValue[j].ToString();
                                    sRHS = groupParentPropName[j].ToString();
                                    if (oHelper.GetSaveValue(sLHS, ParentInBenchMark) != sRHS)
                                    {
                                        ParentInBenchMark = null;
                                        break;
                                    }
                                }
                                if (ParentInBenchMark != null)
                                    break;
                            }
                            if (ParentInBenchMark == null)
                            {
                                CTreeNode oNewParentNode = new CTreeNode(m_oNodeControl.FindParent(oNodeToAdd));
                                oNewParentNode.m_oParent = oSelectedTreeNode;
                                oSelectedTreeNode = oNewParentNode;
                                for (j = 0; j < groupParentPropValue.Count; j++)
                                {
                                    sLHS = groupParentPropValue[j].ToString();
                                    sRHS = groupParentPropName[j].ToString();
                                    oNewParentNode.SetPropertyValue(sLHS, sRHS);
                                }
                                int id = 0;
                                // Starting from the sub-node count asks for the end of the sibling
                                // list before AdjustInsertPosition adjusts the index.
                                id = oNewParentNode.m_oParent.m_iNoOfSubNodes;
                                id = m_oAddition.AdjustInsertPosition(id, bCompBit, oNewParentNode.m_oParent, oNewParentNode, true, DragDropEffects.None);
                                oHelper.AddNode(oNewParentNode.m_oParent, oNewParentNode, id);
                                oHelper.AddToTree(oNewParentNode.m_oParent.LinkedTreeNode, oNewParentNode, id);
                                m_oDependencyManager.OnAddition(oNewParentNode, oNewParentNode.LinkedTreeNode);
                                m_oDependencyManager.OnAfterAddition(oNewParentNode, oNewParentNode.LinkedTreeNode, DragDropEffects.None);
                            }
                            else
                            {
                                oSelectedTreeNode = ParentInBenchMark;
                            }
                        }
                        // The final insertion mirrors a normal addition. The tree node returned by
                        // AddToTree is passed to OnAddition, AddSubNodes then creates the new
                        // node's own sub-nodes, and the environment's node count grows by one.
                        oNewNodeToAdd.m_oParent = oSelectedTreeNode;
						m_oDependencyManager.OnBeforeAddition(oNewNodeToAdd) ;
						j = oNewNodeToAdd.m_oParent.m_iNoOfSubNodes ;
						j = m_oAddition.AdjustInsertPosition(j, bCompBit, oNewNodeToAdd.m_oParent, oNewNodeToAdd, true, DragDropEffects.None) ;
						oHelper.AddNode(oNewNodeToAdd.m_oParent,oNewNodeToAdd, j);
						TreeNode NewlyAddedNode = oHelper.AddToTree(oNewNodeToAdd.m_oParent.LinkedTreeNode, oNewNodeToAdd, j);
						m_oDependencyManager.OnAddition(oNewNodeToAdd, NewlyAddedNode);
						m_oDependencyManager.OnAfterAddition(oNewNodeToAdd,oNewNodeToAdd.LinkedTreeNode, DragDropEffects.None) ;
						m_oDependencyManager.m_bLeaveOutAutoIncrDependency = false;
						m_oAddition.AddSubNodes(oNewNodeToAdd, oNewNodeToAdd.LinkedTreeNode);
                        m_oEnv.m_iNoOfNodes++;
					}
				}
				// The working lists are cleared and released on every path through this branch,
				// except the early return taken when no ancestor could be resolved.
				groupParentPropValue.Clear() ;
				groupParentPropName.Clear() ;
				propName.Clear() ;
				propValue.Clear() ;
				items.Clear() ;
				groupParentPropName = null ;
				groupParentPropValue = null ;
				propName = null ;
				propValue = null ;
				items = null;
			}
		}

		/// <summary>
		/// Executes the OnAddition, OnDeletion, OnUpdation and OnLoad dependencies
		/// </summary>
		protected virtual bool ExecuteOnAdditionOnDeletionOnUpdationDependency(CTreeNode oCurrentNode, string sModifier)
		{
			bool bExecutionNecessary = false;
			bool bDependencyExecuted = false;
			int i, j;
            string sModifierIn = "";

			CTreeNode oNewSelectedTreeNode = null ;
			CPropertyHolder_UpAddDel oPropertyHolder = null ;
			// Each up/add/del holder is keyed. Only holders whose key starts with the prefix for
			// the requested modifier ("ADD", "DEL", "UPD" or "LOAD") run. Any other modifier
			// matches nothing, and the method returns false.
			for(i = 0; i < oCurrentNode.m_oDefaultNode.NoOfUpDelAddProperties; i++)
			{
				CSingleHolder_UpAddDel oSingleHolder = null;
				oPropertyHolder = oCurrentNode.m_oDefaultNode.GetUpAddDelProperty(i) ;
				sModifierIn = oPropertyHolder.Key;
				if((sModifier == "ADD" && sModifierIn.StartsWith(DefaultProperties.ppOnAddition)) 
					|| (sModifier == "DEL" && sModifierIn.StartsWith(DefaultProperties.ppOnDeletion))
					|| (sModifier == "UPD" && sModifierIn.StartsWith(DefaultProperties.ppOnUpdation))
					|| (sModifier == "LOAD" && sModifierIn.StartsWith(DefaultProperties.ppOnLoad)))
				{
					// A holder must pass both the permission check and the move check. Failing
					// either one skips the whole holder.
					if(!IsExecutionPermitted(oCurrentNode.m_oDefaultNode, sModifierIn)) 
					{
						bExecutionNecessary |= bDependencyExecuted ;
						continue ;
					}

					if(!ExecutionAllowed(oCurrentNode, sModifierIn))
					{
						bExecutionNecessary |= bDependencyExecuted ;
						continue ;
					}
					for(j = 0 ; j < oPropertyHolder.NoOfProperties; j++)
					{
						oSingleHolder = oPropertyHolder.GetProperty(j);
						// Each single holder is resolved to a target by its address and then
						// applied. An unresolved null target is still passed on, and
						// ProcessOperation uses that case to create missing nodes.
						oNewSelectedTreeNode = ProcessAddress(oCurrentNode, oSingleHolder.AddressSplit);
						ProcessOperation(oCurrentNode, oNewSelectedTreeNode, oSingleHolder);
					}
					// True as soon as any holder ran, whatever its operations changed.
					bDependencyExecuted = true;
				}
			}
			return bDependencyExecuted;
		}

		/// <summary>
		/// Executes the auto increment dependency
		/// </summary>
		protected virtual bool ExecuteAutoIncrDependency(CTreeNode oCurrentNode)
		{
			CPropertyHolder_AutoIncr oPropertyHolder = null ;
			string sTypeOfNodesToBeProcessed, sNameOfNodesToBeProcessed ;
            string uniqueFor;
			int iStartsWith = 0 ;
			int iEndsWith = 0;
			string sValueToBeModified = "";
			int i ;
			CExtendedHelperClass oHelper = new CExtendedHelperClass() ;
			bool bExecutionNecessary = false ;
            ArrayList ohl;
            CTreeNode oBench;
			string sScope ;
			// While ProcessOperation inserts a configured node, the manager's flag turns this
			// method into a no-op, so that node keeps the values assigned to it.
			if(m_oDependencyManager.m_bLeaveOutAutoIncrDependency)
				return false ;
            ohl = new ArrayList(1);
			for(i = 0; i < oCurrentNode.m_oDefaultNode.NoOfAutoIncrProperties; i++)
			{
				oPropertyHolder = oCurrentNode.m_oDefaultNode.GetAutoIncrProperty(i) ;
				// Set as soon as any auto-increment rule exists, even if the rule is then skipped,
				// so the return value reports that rules are present rather than that values
				// changed.
				bExecutionNecessary = true ;
				if(!ExecutionAllowed(oCurrentNode, oPropertyHolder.Key))
				{
					bExecutionNecessary |= bExecutionNecessary ;
					continue ;
				}

				if(!IsExecutionPermitted(oCurrentNode.m_oDefaultNode, oPropertyHolder.Key)) 
				{
					bExecutionNecessary |= bExecutionNecessary ;
					continue ;
				}

				sValueToBeModified = oPropertyHolder.PropertyName ; 
				iStartsWith = oPropertyHolder.StartsWith;
				iEndsWith = oPropertyHolder.EndsWith;
				uniqueFor = oPropertyHolder.UniqueFor ;
				sScope = oPropertyHolder.ScopeOfUniqueness;
				// Peers are gathered under the node found from the rule's scope. With UniqueForNTM
				// they are all nodes of the type resolved from UniqueFor; otherwise they are all
				// nodes with this node's name. The helper then writes the first free or the next
				// free number into PropertyName. The end bound is passed before the start bound.
				oBench = oHelper.SetSelectedTreeNode(oCurrentNode, sScope) ;
				ohl.Clear() ;
				if(oPropertyHolder.UniqueForNTM)
				{
					sTypeOfNodesToBeProcessed = oCurrentNode.m_oDefaultNode.GetType(uniqueFor)  ;
					oHelper.GetAllOfSpecificType(ohl, oBench, sTypeOfNodesToBeProcessed, true) ;
				}
				else
				{
					sNameOfNodesToBeProcessed = oCurrentNode.GetNodeName();
					oHelper.GetAllOfSpecificName(ohl, oBench, sNameOfNodesToBeProcessed, true) ;
				}
				if(oPropertyHolder.FillUpWithFirstAvailable)
				{
					oHelper.FillUpWithFirstAvailable(oCurrentNode, ohl, sValueToBeModified,iEndsWith,iStartsWith) ;	
				}
				else
				{
					oHelper.FillUpWithNextAvailable(oCurrentNode, ohl, sValueToBeModified,iEndsWith, iStartsWith) ;
				}
			}
			oBench = null;
			return bExecutionNecessary;
		}

		/// <summary>
		/// Executes the autofill dependency
		/// </summary>
		protected virtual bool ExecuteAutoFillDependency(CTreeNode oCurrentNode)
		{
			string sKey, sKeyValue ;
			string[] splittedKey, splittedKeyValue ;
			string sNodeToBanked ;
			string sStartPos, sEndPos, sUniqueFor;
			int iStartPos=0, iEndPos = 0;
			int iKeyLoop ;
			int iLenghtOfInitialString=0, iFinalLength=0;
			string sNodeWrapper;
			int iKeyValLen ;
			CExtendedHelperClass oHelper = new CExtendedHelperClass() ;
			bool bExecutionNecessary = false ;
            ArrayList unique;
			int iCounter;
			string[] presentIndexes;
			int iMatchingIndex=0;
			int iMatchingLength=0;
			string sIndexInString;
			bool[] allusedIndexes;
			string sPerNodeActualProperty = "" ;
            ArrayList propNames;
			CTreeNode baseNode=null ;

			int iIndexPos ;
			int iEnd ;
			unique = new ArrayList(1);
			// Autofill rules are default properties whose key starts with the autofill prefix. The
			// third '_' field of the key names the target property. The value is a comma list:
			// item 0 picks the mode, and items 1 to 4 each carry a '/'-separated setting in their
			// second field, namely start, end, unique-for and the scope node.
			for(iKeyLoop = 0; iKeyLoop < oCurrentNode.m_oDefaultNode.m_oDefaultProperties.Count; iKeyLoop++)
			{
				iStartPos = 0 ;
				iEndPos		= 0 ;
				sKey = oCurrentNode.m_oDefaultNode.m_oDefaultProperties.GetKey(iKeyLoop).ToString() ;
				if(sKey.StartsWith(DefaultProperties.ppAutoFill))
				{
					bExecutionNecessary = true ;
					sKeyValue = oCurrentNode.m_oDefaultNode.m_oDefaultProperties[sKey].ToString() ;
					if(!ExecutionAllowed(oCurrentNode, sKey))
					{
						bExecutionNecessary |= bExecutionNecessary ;
						continue ;
					}
					splittedKey = sKey.Split('_') ;
					splittedKeyValue = sKeyValue.Split(',') ;
					// Despite its name, iFinalLength holds a property position: the target
					// property's index, used for this node and for every peer.
					iFinalLength = oCurrentNode.GetPropertyPosition(GetPropertyValue(splittedKey[2], oCurrentNode));
					sPerNodeActualProperty = oCurrentNode.GetPropertyValue(iFinalLength);
					// The node's current text is a template in which '?' marks the number.
					// iCounter is the length before the first '?', and iEnd is the length without
					// any '?', so iKeyValLen - iEnd is the number width read from each peer. For
					// example, "Slot??" gives iCounter 4, iEnd 4 and width 2, so peer "Slot07"
					// yields "07".
					iKeyValLen = sPerNodeActualProperty.Length;
					iCounter = sPerNodeActualProperty.Split('?')[0].Length;
					iEnd = sPerNodeActualProperty.Split('?')[0].Length;
					for(iIndexPos = 1; iIndexPos < sPerNodeActualProperty.Split('?').Length ; iIndexPos++)
					{
						iEnd = iEnd + sPerNodeActualProperty.Split('?')[iIndexPos].Length ;
					}
					sStartPos = splittedKeyValue[1].Split('/')[1];
					iStartPos = CBasicHelperClass.ConvertToInt(sStartPos);
					sEndPos = splittedKeyValue[2].Split('/')[1];

					iEndPos = CBasicHelperClass.ConvertToInt(sEndPos);
					sUniqueFor = splittedKeyValue[3].Split('/')[1];
					sNodeToBanked = splittedKeyValue[4].Split('/')[1];
					baseNode = oHelper.SetSelectedTreeNode(oCurrentNode, sNodeToBanked, true) ;
					unique.Clear() ;
                    if (sUniqueFor.StartsWith(DefaultProperties.NTM))
					{
						sNodeWrapper = oCurrentNode.m_oDefaultNode.GetType(sUniqueFor);
						oHelper.GetAllOfSpecificType(unique, baseNode, sNodeWrapper, true);
					}
					else
					{
						string sType = oCurrentNode.GetNodeName();
						oHelper.GetAllOfSpecificName(unique, baseNode, sType, true);
					}
					// One flag for each number from 0 to the end bound. Every peer other than this
					// node marks the number it carries.
					allusedIndexes = new bool[iEndPos+1];
					int oil;
					
					for(oil = 0; oil < unique.Count; oil++)
					{
						iLenghtOfInitialString = 1;
						if((CTreeNode)unique[oil] != oCurrentNode)
						{
							sPerNodeActualProperty = ((CTreeNode)unique[oil]).GetPropertyValue(iFinalLength);					
							iLenghtOfInitialString = iKeyValLen-iEnd;
							sIndexInString = sPerNodeActualProperty.Substring(iCounter, iLenghtOfInitialString);
							iMatchingIndex = CBasicHelperClass.ConvertToInt(sIndexInString);
							allusedIndexes[iMatchingIndex] = true;
						}
					}
					// First-available picks the lowest unmarked number from start to end. When all
					// of them are taken, the start value is used.
					if(splittedKeyValue[0] == DefaultProperties.FillUpWithFirstAvailable)
					{

						iMatchingIndex = iStartPos;
						for(iIndexPos = iStartPos; iIndexPos <= iEndPos; iIndexPos++)
						{
							if(!allusedIndexes[iIndexPos])
							{
								iMatchingIndex = iIndexPos;
								break;
							}
						}
						sPerNodeActualProperty = oCurrentNode.GetPropertyValue(iFinalLength);			
				
						presentIndexes = sPerNodeActualProperty.Split('?');
						if(presentIndexes.Length > 1)
						{
							// Only the text around the first '?' is kept: presentIndexes[0] before
							// it and presentIndexes[1] after it. With "Slot??" the split gives
							// "Slot", "", "", so choosing 3 gives "Slot3".
							sPerNodeActualProperty = presentIndexes[0] + iMatchingIndex.ToString() + presentIndexes[1];
							oCurrentNode.SetPropertyValue(iFinalLength, sPerNodeActualProperty);	
						}
					}
					else
					{
						// Next-available takes one above the highest peer number, but not past end,
						// or start when no peer is numbered at start or above.
						iMatchingLength = iStartPos;
						// For example, with start 1, end 8 and peers numbered 2 and 5, the running
						// value goes 1, 3, 6, so 6 is used. A peer numbered 8 caps it at 8.
						for(int i = 0; i < unique.Count; i++)
						{
							if((CTreeNode)unique[i] != oCurrentNode)
							{
								iLenghtOfInitialString = 1;
								// Peer values here are read by position through GetProperties
								// rather than GetPropertyValue, using the same position, offset
								// and width as above.
								propNames = ((CTreeNode)unique[i]).GetProperties() ;
								sPerNodeActualProperty = propNames[iFinalLength].ToString();
								iLenghtOfInitialString = iKeyValLen-iEnd;
								sIndexInString = sPerNodeActualProperty.Substring(iCounter, iLenghtOfInitialString);
								iMatchingIndex = CBasicHelperClass.ConvertToInt(sIndexInString);
								if(iMatchingIndex >= iMatchingLength)
								{
									iMatchingLength = Math.Min(iMatchingIndex + 1, iEndPos);
								}
							}
						}
						sPerNodeActualProperty = oCurrentNode.GetPropertyValue(iFinalLength);
						presentIndexes = sPerNodeActualProperty.Split('?');
						// A value already numbered (no '?') is left unchanged, as above.
						if(presentIndexes.Length > 1)
						{
							sPerNodeActualProperty = presentIndexes[0] + iMatchingLength.ToString() + presentIndexes[1];
							oCurrentNode.SetPropertyValue(iFinalLength, sPerNodeActualProperty);
						}
					}
				}
			}
			baseNode = null ;
			return bExecutionNecessary;
		}

		/// <summary>
		/// This funtion is called when a node is found during xml parsing. 
		/// It is mainly used for adding tag dependency on the basis of other nodes like a the slot tag depends on Fore_CL.
		/// </summary>
		public virtual bool OnDefaultLoad(CDefaultNode oDefaultNode)
		{
			// The base adds no dependencies and returns false.
			return false ;
		}

		/// <summary>
		/// Is called just before the node is added
		/// </summary>
		/// <returns>True, dependencies are executed, false otherwise</returns>
		public virtual bool OnBeforeAddition(CTreeNode oNewAddedNode)
		{
			bool AppliedSomething = false ;
			// Auto-increment runs before autofill. Each returns true when the node has any rule of
			// its kind, so the result reports that rules are present. Only auto-increment honours
			// the manager's leave-out flag.
			AppliedSomething |= ExecuteAutoIncrDependency(oNewAddedNode) ;
			AppliedSomething |= ExecuteAutoFillDependency(oNewAddedNode) ;
			return AppliedSomething ;
		}

		/// <summary>
		/// Double plick on the node
		/// </summary>
		public virtual CTreeNode OnDoubleClick(CTreeNode oNodeDoubleClickedUpon, ref string sDialogResourceFile)
		{
			int i = 0 ;
			CTreeNode oSelectedTreeNode = null ;
			CTreeNode oFoundNode = null ;
			
			bool bSearchForMatchin = false, bSameType = false ;
			string[] sSearchQualifier = null;
			string[] sPropertyNames = null;
            string[] sValues = null;
            string str ;
			string sValue;
			string sSearchFor, sScope, sQualifier ;
			CDefaultNode optValue;

			SortedList oKeyValueMapping = new SortedList();
			CExtendedHelperClass oHelper = new CExtendedHelperClass() ;

			ArrayList readOnlyProperties = new ArrayList() ;

			bool bOK = false ;
			
			string sReadOnly = "" ;

			readOnlyProperties.Clear();

			
			optValue = oNodeDoubleClickedUpon.m_oDefaultNode ;
			// The node's on-double-click property is a key/value string parsed into a mapping. The
			// search needs a scope node, a search mode, property names and equal-to values, all
			// present with matching counts. If any is missing, bOK stays false and null is
			// returned.
			if(optValue.m_oDefaultProperties.Contains(DefaultProperties.ppOnDoubleClick))
			{
				str = optValue.m_oDefaultProperties[DefaultProperties.ppOnDoubleClick].ToString() ;
				oKeyValueMapping.Clear();
				oHelper.GetKeyValueMapping(oKeyValueMapping, str);
				sScope = oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.Scope);
				if(sScope != General.PropertyNotFound)
				{
					oSelectedTreeNode = oHelper.SetSelectedTreeNode(oNodeDoubleClickedUpon, sScope, true);
					if(oSelectedTreeNode != null)
					{
                        bOK = true;
					}
				}
				sSearchFor = oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.SearchFor);
				if(bOK && sSearchFor != General.PropertyNotFound)
				{
					// NN clears bSameType and NTM sets it, and both require a ':'-separated
					// qualifier list. Any other mode is accepted only when the entry under the
					// upper-cased SearchFor key equals All, which turns on the matching search.
					if(sSearchFor == DefaultProperties.NN)
					{
						bSameType = false;
						bSearchForMatchin = false;
						sQualifier = oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.SearchQualifier);
						if(sQualifier != General.PropertyNotFound)
						{
							sSearchQualifier = sQualifier.Split(':');
						}
						else
						{
							bOK = false;
						}
					}
					else 
					{
						if(sSearchFor == DefaultProperties.NTM)
						{
							bSameType = true;
							bSearchForMatchin = false;
							sQualifier = oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.SearchQualifier);
							if(sQualifier != General.PropertyNotFound)
							{
								sSearchQualifier = sQualifier.Split(':');
							}
							else
							{
								bOK = false;
							}
						}
						else
						{
							if(oKeyValueMapping[DefaultProperties.SearchFor.ToUpper()].ToString() == DefaultProperties.All)
							{
								bSearchForMatchin = true;
							}
							else
							{ 
								bOK = false;
							}
						}
					}
				}
				else
				{
					bOK = false;
				}

				str = oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.PropertyNames);
				if(bOK && str != General.PropertyNotFound)
				{
					sPropertyNames = str.Split(':');
					for(i = 0; i < sPropertyNames.Length; i++)
					{
						// Each property name is dereferenced through the helper, so the search
						// compares real property names.
						sPropertyNames[i] = oHelper.GetFormatValue(sPropertyNames[i], m_oEnv, null);
					}
				}
				else
				{
					bOK = false;
				}

				sReadOnly = oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.ReadOnly);
				// Read-only names are collected only while the search is still valid. They are
				// applied to the found node after the search.
				if(bOK && sReadOnly != General.PropertyNotFound)
				{
					sReadOnly = oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.ReadOnly);
					foreach(string s in sReadOnly.Split(':'))
					{
						sReadOnly = s ;
						sReadOnly = oHelper.GetFormatValue(sReadOnly,m_oEnv,null) ;
						readOnlyProperties.Add(sReadOnly) ;
					}
				}

				str = oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.EqualTo);
				if(bOK && str != General.PropertyNotFound)
				{
					CTreeNode CurrentNode = null;
					// Each ':'-separated value is built separately. A value prefixed with the
					// parent keyword is evaluated against the clicked node's parent, after the
					// keyword and one following character are removed. A "$" prefix means the rest
					// is a reference whose saved value is used; other values are formatted against
					// the node.
					sValues = str.Split(':');
					for(i = 0; i < sValues.Length; i++)
					{
						int jCounter = 0;
						string[] sIndividualValues = sValues[i].Split(':');
						string sFullValue = "";
						string sFinalValue = "";
						for(jCounter = 0; jCounter < sIndividualValues.Length; jCounter++)
						{
							string sIndividualValue = sIndividualValues[jCounter];
							
							if(sIndividualValue.StartsWith(DefaultProperties.ParentKeyWord))
							{
								sIndividualValue = sIndividualValue.Substring(DefaultProperties.ParentKeyWord.Length+1);
								CurrentNode = oNodeDoubleClickedUpon.m_oParent;
							}
							else
							{
								CurrentNode = oNodeDoubleClickedUpon ;
							}

							// Check is needed for values like $0.0 ; $0.20 etc
							if(sIndividualValue.StartsWith("$"))
							{
								sIndividualValue = sIndividualValue.Substring(1);
								sIndividualValue = oHelper.GetFormatValue(sIndividualValue, m_oEnv, null);
								sFinalValue = oHelper.GetSaveValue(sIndividualValue, CurrentNode);
							}
							else
							{ 
								sFinalValue = oHelper.GetFormatValue(sIndividualValue, m_oEnv, CurrentNode);
							}

							if(jCounter == 0)
							{
								sFullValue = sFinalValue ;
							}
							else
							{
								sFullValue = sFullValue + ":" + sFinalValue ;
							}
						}
						sValues[i] = sFullValue;
					}
				}
				else
				{
					bOK = false;
				}
				// Names and values pair by position, so differing counts cancel the search. For
				// example, names "A:B" with values "1" give 2 against 1, and null is returned.
				if(bOK && sPropertyNames.Length != sValues.Length)
				{
					bOK = false;
				}
				if(bOK)
				{
					oFoundNode = oHelper.SearchForNode(true, bSearchForMatchin, bSameType, sSearchQualifier, null, oSelectedTreeNode, sPropertyNames, sValues);
				}
				if(oFoundNode != null && readOnlyProperties.Count != 0)
				{
					for(i = 0; i < readOnlyProperties.Count; i++)
					{
						sValue = readOnlyProperties[i].ToString() ;
						oFoundNode.SetReadOnly(sValue, true) ;
					}
				}
			}
			readOnlyProperties.Clear() ;
			oKeyValueMapping.Clear() ;
			readOnlyProperties = null;
			oKeyValueMapping = null ;
			if(oFoundNode != null)
			{
				// The caller's dialog file is overwritten only when a node is found: with the
				// type's dialog-file property, or null when the type has none. When nothing is
				// found, the ref value keeps whatever the caller passed in.
				sDialogResourceFile = oFoundNode.m_oDefaultNode.GetProperty(DefaultProperties.ppDialogFile);
				if(sDialogResourceFile == General.DefaultPropertyNotFound)
				{
					sDialogResourceFile = null ;
				}
			}
			return oFoundNode ;
		}

		/// <summary>
		/// Sets the font of the node depending on its sub trees i.e it makes the node bold if it has
		/// sub nodes. If it does not have sub nodes then it makes too bold of the parent of the node
		/// has sub nodes does not have too node.
		/// </summary>
		public virtual void SetFont(CTreeNode oNodeInQuestion, bool bResetTextFiled)
		{
			// bold font check
			if(SkipFontChecking)
			{
				return ;
			}
			// Only nodes shown in the tree are styled. A node with sub-nodes gets a bold copy of
			// the tree's font, and a leaf gets a regular one.
			if(oNodeInQuestion.LinkedTreeNode != null)
			{
				bool bDone = true;
				CTreeNode oCurrentNode = oNodeInQuestion.m_oParent;
				if(oNodeInQuestion.m_iNoOfSubNodes > 0)
				{
					oNodeInQuestion.LinkedTreeNode.NodeFont = new System.Drawing.Font(MainTreeView.Font,System.Drawing.FontStyle.Bold);
				}
				else
				{
					oNodeInQuestion.LinkedTreeNode.NodeFont = new System.Drawing.Font(MainTreeView.Font,System.Drawing.FontStyle.Regular);
				}
				if(!SkipParentFontChecking)
				{
					// Ancestors are restyled the same way, climbing while an ancestor's style
					// stays the same. The climb stops right after the first ancestor whose style
					// changes, at the root, or at an ancestor not shown. For example, adding a
					// first child makes a leaf parent bold and stops there.
					while((oCurrentNode != null) && (oCurrentNode.LinkedTreeNode != null) && (bDone != false))
					{
						// The previous style is captured before the font is replaced. An ancestor
						// without its own font counts as having the tree's style.
						System.Drawing.Font oCurrentStyle = new System.Drawing.Font(MainTreeView.Font,MainTreeView.Font.Style);
						if(oCurrentNode.LinkedTreeNode.NodeFont != null)
						{
							oCurrentStyle = new System.Drawing.Font(oCurrentNode.LinkedTreeNode.NodeFont,oCurrentNode.LinkedTreeNode.NodeFont.Style);
						}
						if(oCurrentNode.m_iNoOfSubNodes > 0)
						{
							oCurrentNode.LinkedTreeNode.NodeFont = new System.Drawing.Font(MainTreeView.Font ,System.Drawing.FontStyle.Bold);
						}
						else
						{
							oCurrentNode.LinkedTreeNode.NodeFont = new System.Drawing.Font(MainTreeView.Font ,System.Drawing.FontStyle.Regular);
						}
						if(oCurrentStyle.Style != oCurrentNode.LinkedTreeNode.NodeFont.Style )
						{
							bDone = false;
							break;
						}
						oCurrentNode = oCurrentNode.m_oParent ;
					}
				}
			}
		}

		/// <summary>
		/// Executes all the OnAfterAddition functions after an addition has been made.
		/// </summary>
		public virtual bool OnAfterAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode, DragDropEffects oDragDropEffects)
		{
			// Only the font refresh happens here. The dependency rules already ran in
			// OnBeforeAddition and OnAddition.
			SetFont(oNewAddedNode, false);
			return false ;
		}

		/// <summary>
		/// Executes ll the OnAddition methods after successfully completing an addition
		/// </summary>
		public virtual bool OnAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode)
		{
			bool AppliedSomething = false;
			// Order matters: the date, then "ADD" rules (which may add or change other nodes),
			// then compute rules, then the display name with the compute pass suppressed because
			// it just ran, then "UPD" rules and the save name. Only the first three affect the
			// return value.
			AppliedSomething = UpdateDate(oNewAddedNode);
			AppliedSomething |= ExecuteOnAdditionOnDeletionOnUpdationDependency(oNewAddedNode, "ADD") ;
			AppliedSomething |= ExecuteComputeDependency(oNewAddedNode, "ADD") ;
			if(!m_bNoNeedToUpdateDisplayNameOfNode)
			{
				m_bNoNeedToCheckDependency = true;
				UpdateDisplayNameOfNode(oNewAddedNode, oNewAddedTreeNode) ;
				m_bNoNeedToCheckDependency = false ;
			}
			else
			{
				// A pending skip request is consumed here, so it applies to this addition only.
				m_bNoNeedToUpdateDisplayNameOfNode = false ;
			}
			ExecuteOnAdditionOnDeletionOnUpdationDependency(oNewAddedNode, "UPD") ;
			UpdateSaveNameOfNode(oNewAddedNode);
			return AppliedSomething ;
		}

		/// <summary>
		/// Executes all the OnDeletion methods after a node has been successfully deleted
		/// </summary>
		public virtual bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
			bool AppliedSomething = false;
			// Runs the date update and "DEL" rules while the node is still in place. Fonts are
			// refreshed later on the parent, in OnAfterDeletion.
			AppliedSomething = UpdateDate(oNodeToBeDeleted);
			AppliedSomething |= ExecuteOnAdditionOnDeletionOnUpdationDependency(oNodeToBeDeleted, "DEL") ;
			return AppliedSomething ;
		}

		/// <summary>
		/// Reset the bold item same as we do in a file browser
		/// </summary>
		public virtual bool OnAfterDeletion(CTreeNode oParentCTreeNode)
		{
			SetFont(oParentCTreeNode, false);
			return false ;
		}

		/// <summary>
		/// Encountered value does not falll in the range. Which mean the user has entered a zero.
		/// Zeros are allowed for certain types of nodes
		/// </summary>
		protected virtual bool LeaveOutValue(string sValueToCheck, string[] oValuesNotToBeChecked)
		{
			try
			{
				// True only when the value equals one of the listed values exactly. A null list
				// leaves out nothing. For example, list "0", "255" with "0" returns true, and with
				// "00" returns false.
				bool bOK = false ;
				if(oValuesNotToBeChecked != null)
				{
					for(int i = 0; i < oValuesNotToBeChecked.Length; i++)
					{
						if(oValuesNotToBeChecked[i] == sValueToCheck)
						{
							bOK = true ;
							break;
						}
					}
				}
				return bOK;
			}
			catch(Exception)
			{
				return false ;
			}
		}
		
		/// <summary>
		/// Checks for correct values for the property
		/// </summary>
		protected virtual bool CheckForCorrectValues(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, int iPropertyNumber, int iIntegralValueOfValueToCheckFor, SortedList oMapping, SortedList oAdditionalInformation, ArrayList oErrors, CExtendedHelperClass oHelperClass)
		{
			bool bOK = false ;
			string sVerifyBelow = "";
			string sVerifyType = "";
			string sVerifyScope = "";
			string sProperty ;
			string sEqualTo = General.PropertyNotFound;
			string sValue = General.PropertyNotFound;
			ArrayList scrap = new ArrayList() ;
			CTreeNode oVerifyScope;

			// Handles verify rules that have no start bound. The value must appear in the named
			// property of some node below the VerifyBelow address, among nodes chosen by name (NN)
			// or otherwise by type. All four keys must be present; otherwise nothing is checked
			// and false is returned.
			sVerifyBelow = oHelperClass.GetStringValue(oMapping, DefaultProperties.VerifyBelow);
			sVerifyType = oHelperClass.GetStringValue(oMapping, DefaultProperties.VerifyType);
			sVerifyScope = oHelperClass.GetStringValue(oMapping, DefaultProperties.VerifyScope);
			sProperty = oHelperClass.GetStringValue(oMapping, DefaultProperties.Property);
			sEqualTo = oHelperClass.GetStringValue(oMapping, DefaultProperties.ErrorIfValueIsEqualTo_CurrentNodes);
			if((sVerifyBelow != General.PropertyNotFound )
			&& (sVerifyType != General.PropertyNotFound) 
			&& (sVerifyScope != General.PropertyNotFound) 
			&& (sProperty != General.PropertyNotFound))
			{
				sProperty = oHelperClass.GetFormatValue(sProperty, m_oEnv, null) ;
				// The optional equal-to key names a property of the current node. Its value is
				// compared with the checked value below.
				if(sEqualTo != General.PropertyNotFound)
				{
					sEqualTo = oHelperClass.GetFormatValue(sEqualTo, m_oEnv, null) ;
					sValue = oCurrentNode.GetPropertyValue(sEqualTo);
				}
				oVerifyScope = ProcessAddress(oCurrentNode, sVerifyBelow.Split('\\'));
				if(sVerifyType == DefaultProperties.NN)
				{
					oHelperClass.GetAllOfSpecificName(scrap, oVerifyScope, sVerifyScope, true) ;
				}
				else
				{
					oHelperClass.GetAllOfSpecificType(scrap, oVerifyScope, sVerifyScope, true) ;
				}
				// When some node carries the value, an error is recorded only if this node's
				// equal-to property holds that same value. When no node carries it, a "not
				// specified in scope" error is recorded. For example, value 4 found in scope with
				// equal-to value 4 is an error; with equal-to 5 it is not.
				if(oHelperClass.IsAlreadyPresent(scrap, sProperty, iIntegralValueOfValueToCheckFor.ToString()))
				{
					if(sValue != General.PropertyNotFound && sValue != "" && sValue == iIntegralValueOfValueToCheckFor.ToString())
					{
						oAdditionalInformation.Add(CKeys.PropertyNumberThatProducedAnError, iPropertyNumber.ToString()) ;
						oAdditionalInformation.Add(CKeys.PropertyValue, iIntegralValueOfValueToCheckFor.ToString()) ;
						oAdditionalInformation.Add(DefaultProperties.ErrorIfValueIsEqualTo_CurrentNodes, sEqualTo) ;
						m_oDisplayMessages.GetMessage(
							MessageModifiers.Value_errorneous,
							MessageOperations.Verification, 
							MessageErrors.Value_not_falling_in_desired_range,
							MessagePriorities.Normal,
							oAdditionalInformation, 
							oErrors) ;
						// Keys added for a message are removed right after it, because
						// oAdditionalInformation is shared across all rules and SortedList.Add
						// throws on a duplicate key.
						oAdditionalInformation.Remove(CKeys.PropertyValue) ;
						oAdditionalInformation.Remove(CKeys.PropertyNumberThatProducedAnError);
						oAdditionalInformation.Remove(DefaultProperties.ErrorIfValueIsEqualTo_CurrentNodes);
						bOK = true;
					}
				}
				else 
				{
					oAdditionalInformation.Add(CKeys.PropertyNumberThatProducedAnError, iPropertyNumber.ToString()) ;
					oAdditionalInformation.Add(CKeys.PropertyValue, iIntegralValueOfValueToCheckFor.ToString()) ;
					oAdditionalInformation.Add(DefaultProperties.VerifyType, sVerifyType) ;
					oAdditionalInformation.Add(DefaultProperties.VerifyScope, sVerifyScope) ;
					m_oDisplayMessages.GetMessage(
						MessageModifiers.Value_errorneous,
						MessageOperations.Verification, 
						MessageErrors.Value_not_specified_in_specified_scope,
						MessagePriorities.Normal, 
						oAdditionalInformation, 
						oErrors) ;
					oAdditionalInformation.Remove(CKeys.PropertyNumberThatProducedAnError) ;
					oAdditionalInformation.Remove(CKeys.PropertyValue) ;
					oAdditionalInformation.Remove(DefaultProperties.VerifyType);
					oAdditionalInformation.Remove(DefaultProperties.VerifyScope);
					bOK = true;
				}
			}
			scrap.Clear() ;
			return bOK ;
		}

		/// <summary>
		/// Checks if all the property values(that need to be checked) are consistent
		/// </summary>
		public virtual bool CheckForCorrectValues(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oErrors, SortedList oControlPropertyMapping, SortedList oControlList)
		{
            ArrayList baseValues = new ArrayList();
            ArrayList matchValues = new ArrayList();
            baseValues.Clear();
            matchValues.Clear();
			bool bOK = false ;
			int i = 0;
			string sCombinationValue = "";
			string sKey = "";
			string sValue = "";
			string[] splittedKey ;
			string rr = "";
			string sPropertyNumber = "";
			int ipropertyNumber = 0;
			int iPropertyValue = 0;
			CDefaultNode oDefaultNode ;
			CExtendedHelperClass oHelper = new CExtendedHelperClass();
            ArrayList filter = new ArrayList(1);
			string sScope = "";
			string sTYpeOfNode = "";
			ArrayList propertyNames ;
			bool IsDisabled = false ;
			string sCurrentControlName = "";
			object bCurrentControl;
			SortedList oAdditionalInformation = new SortedList(1);
			bool bFound = false ;
			SortedList oKeyValueMapping = new SortedList();
			string sKeyValue = "";
			string[] sLeaveOutValues=null ;
			string sUniqueForKeyword = "";
			string sScopeOfUniquenessKeyword = "";
			string sLeaveOutKeyword = "";
			int iStartingValue = 0 ;
			int iEndingValue = 0 ;
			bool bHunter = true ;
			bool IsPerformingUniquenessCheck = false;
			bool Flag = false ;
			string sCombinationProperyName = "";
			string[] splittedCombinationProperty = null;
			CTreeNode oBaseNodeInQuestion = null;
			string[] sParts ;
			string[] propMatching ;
			string[] MatchingValues ;
			string sSearchType ;
			bool bSameType ;
			string[] SearchQualifier ;
			string sType ;
			if(!m_bDoNotClearDisplayPropertyNameMappingList)
			{
				m_oDisplayNamePropertyNameMapping.Clear() ;
			}
			else
			{
				m_bDoNotClearDisplayPropertyNameMappingList = false ;
			}
			if(m_oGUIManager == null)
			{
				m_oGUIManager = (CGUIManager) m_oEnv.GetObject(CEnvironmentClassKeys.GUIManagerKey);
			}
			m_oGUIManager.GetTheDisplayNamePropertyNameMapping(oCurrentNode, m_oDisplayNamePropertyNameMapping);
			m_oDisplayNamePropertyNameMapping.TrimToSize() ;

			oAdditionalInformation.Clear() ;
			// oErrors is cleared first, so it ends up holding only messages from this run. The
			// return value is true when at least one message was produced.
			oErrors.Clear() ;
			// The node, the control mapping and the display-name mapping stay in
			// oAdditionalInformation for every rule. Per-rule keys are added and removed around
			// each message.
			oAdditionalInformation.Add(CKeys.NodeUnderConsideration, oCurrentNode) ;
			oAdditionalInformation.Add(CKeys.ControlPropertyMapping, oControlPropertyMapping) ;
			oAdditionalInformation.Add(CKeys.PropertyNames, m_oDisplayNamePropertyNameMapping) ;
			oDefaultNode = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[oCurrentNode.GetNodeName()] ;

			if(m_oDisplayMessages == null)
			{
				m_oDisplayMessages = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
			}
			propertyNames = oCurrentNode.GetPropertyNames();
			for(i = 0; i < oDefaultNode.m_oDefaultProperties.Count;i++)
			{
				sKey = oDefaultNode.m_oDefaultProperties.GetKey(i).ToString();
				// Verify rules are default properties whose key starts with the verify prefix and
				// is permitted for this node. The second '_' field of the key resolves to the
				// property to check.
				if(sKey.StartsWith(DefaultProperties.ppVerify) && oCurrentNode.m_oDefaultNode.IsExecutionPermitted(sKey))
				{
					splittedKey = sKey.Split('_');
					rr = splittedKey[1];
					sPropertyNumber = GetPropertyValue(rr, oCurrentNode);
					ipropertyNumber = oCurrentNode.GetPropertyPosition(sPropertyNumber);
					sValue = oCurrentNode.GetPropertyValue(ipropertyNumber);
					
					// The property is normalised through ConvertToInt and written back before
					// checking, so the node stores the text of the integer that is actually
					// validated.
					iPropertyValue = CBasicHelperClass.ConvertToInt(sValue);
					sValue = iPropertyValue.ToString();
					oCurrentNode.SetPropertyValue(ipropertyNumber, iPropertyValue.ToString());

					// IsDisabled ends false, and the rule is skipped, in several cases: the
					// property is disabled on the node; a mapping and control list are given but
					// the property has no mapped control; or its text box is read-only or
					// disabled, or its combo or check box is disabled. Rules run only when it
					// stays true.
					if(oCurrentNode.IsDisabled(ipropertyNumber))
					{
						IsDisabled = false ;
					}
					else
					{
						IsDisabled = true ;
						if(oControlPropertyMapping != null && oControlList != null)
						{
							if(oControlPropertyMapping.Contains(propertyNames[ipropertyNumber].ToString()))
							{
								sCurrentControlName = oControlPropertyMapping[propertyNames[ipropertyNumber].ToString()].ToString() ;
								bCurrentControl = oControlList[sCurrentControlName] ;
							}
							else
							{
								bCurrentControl = null;
								sCurrentControlName = "" ;
								IsDisabled = false ;
							}
							if(bCurrentControl != null)
							{
								if(sCurrentControlName.StartsWith(ControlNameFormats.TextBox))
								{
									if(((TextBox) bCurrentControl).ReadOnly || ! ((TextBox) bCurrentControl).Enabled)
									{
										IsDisabled = false ;
									}
								}
								else if(sCurrentControlName.StartsWith(ControlNameFormats.ComboBox))
								{
									if(!((ComboBox) bCurrentControl).Enabled)
									{
										IsDisabled = false ;
									}
								}
								else if(sCurrentControlName.StartsWith(ControlNameFormats.CheckBox))
								{
									if(!  ((CheckBox) bCurrentControl).Enabled  )
									{
										IsDisabled = false ;
									}
								}
							}
						}
					}
					
					if(IsDisabled)
					{
					
						sKeyValue = oDefaultNode.m_oDefaultProperties[sKey].ToString() ;
						oKeyValueMapping.Clear() ;
						oHelper.GetKeyValueMapping(oKeyValueMapping, sKeyValue) ;
						sLeaveOutKeyword 	= oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.LeaveOutKeyword) ;
						if(sLeaveOutKeyword != General.PropertyNotFound)
						{
							sLeaveOutValues = sLeaveOutKeyword.Split(':') ;
							// A value found in the rule's leave-out list skips the rule entirely.
							if(LeaveOutValue(iPropertyValue.ToString(), sLeaveOutValues))
							{
								continue ;
							}
						}
						else
						{
							sLeaveOutValues = null;
						}

						// int.MinValue is the helper's result for a missing key. Rules without a
						// start bound go to the scope-based overload; rules with one get range and
						// uniqueness checks here.
						iStartingValue = oHelper.GetIntegerValue(oKeyValueMapping, DefaultProperties.StartKeyword);
						if(iStartingValue != int.MinValue)
						{
							// bHunter is set again for each rule. A rule that lacks end, uniqueFor
							// or scope skips its own range and uniqueness checks only.
							bHunter = true ;
							if(bHunter)
							{
								iEndingValue = oHelper.GetIntegerValue(oKeyValueMapping, DefaultProperties.EndKeyword);
								if(iEndingValue == int.MinValue)
								{
									bHunter = false ;
								}
							}
							if(bHunter)
							{
								sUniqueForKeyword = oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.UniqueForKeyword);
								if(sUniqueForKeyword == General.PropertyNotFound)
								{
									bHunter = false;
								}
							}
							if(bHunter)
							{
								sScopeOfUniquenessKeyword = oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.ScopeOfUniquenessKeyword);
								if(sScopeOfUniquenessKeyword == General.PropertyNotFound)
								{
									bHunter = false;
								}
							}
							baseValues.Clear();
							matchValues.Clear();
							// An optional combination list names further properties that must be
							// unique together with the checked one. Disabled ones are marked not
							// found. Enabled ones are recorded with their saved value unless that
							// value is left out, and kept values get ":" plus the leave-out list
							// appended.
							sCombinationProperyName = oHelper.GetStringValue(oKeyValueMapping, DefaultProperties.CombinationPropertyName);
							if(sCombinationProperyName != General.PropertyNotFound)
							{
								splittedCombinationProperty = sCombinationProperyName.Split(':');
								IsPerformingUniquenessCheck = false;
								for(int d = 0; d < splittedCombinationProperty.Length; d++)
								{
									sCombinationProperyName = oHelper.GetFormatValue(splittedCombinationProperty[d], m_oEnv, null);

									if(oCurrentNode.IsDisabled(sCombinationProperyName))
									{
										splittedCombinationProperty[d] = General.PropertyNotFound ;
									}
									else
									{
							
										splittedCombinationProperty[d] = sCombinationProperyName ;
										sCombinationValue = oHelper.GetSaveValue(sCombinationProperyName,  oCurrentNode);
								
										if(!LeaveOutValue(sCombinationValue, sLeaveOutValues))
										{
											baseValues.Add(sCombinationProperyName) ;
											if(sLeaveOutKeyword != General.PropertyNotFound)
											{
												sCombinationValue += ":" + sLeaveOutKeyword;
											}
											matchValues.Add(sCombinationValue) ;
										}
										IsPerformingUniquenessCheck = true;
									}
								}
							}
							else
							{
								IsPerformingUniquenessCheck = false;
								splittedCombinationProperty = null ;
							}
						}
						else
						{
							bHunter = false ;
							bOK |= CheckForCorrectValues(oCurrentNode, oCurrentTreeNode, ipropertyNumber, iPropertyValue, oKeyValueMapping, oAdditionalInformation, oErrors, oHelper);
							continue ;
						}
						if(bHunter)
						{
							// The range is checked first. A value below start or above end
							// produces a bound error and skips the uniqueness check for this rule.
							if(iPropertyValue < iStartingValue)
							{
								oAdditionalInformation.Add(CKeys.PropertyNumberThatProducedAnError, ipropertyNumber.ToString()) ;
								oAdditionalInformation.Add(CKeys.LowerBound, iStartingValue.ToString()) ;
								m_oDisplayMessages.GetMessage(
									MessageModifiers.Value_errorneous,
									MessageOperations.Verification, 
									MessageErrors.Value_breaches_the_lower_limit,
									MessagePriorities.Normal, 
									oAdditionalInformation, 
									oErrors) ;
								oAdditionalInformation.Remove(CKeys.LowerBound) ;
								oAdditionalInformation.Remove(CKeys.PropertyNumberThatProducedAnError);
								bOK = true ;
							}
							else if(iPropertyValue > iEndingValue)
							{
								oAdditionalInformation.Add(CKeys.PropertyNumberThatProducedAnError, ipropertyNumber.ToString()) ;
								oAdditionalInformation.Add(CKeys.UpperBound, iEndingValue.ToString()) ;
								m_oDisplayMessages.GetMessage(
									MessageModifiers.Value_errorneous,
									MessageOperations.Verification, 
									MessageErrors.Value_breaches_the_upper_limit,
									MessagePriorities.Normal, 
									oAdditionalInformation, 
									oErrors) ;
								oAdditionalInformation.Remove(CKeys.PropertyNumberThatProducedAnError);
								oAdditionalInformation.Remove(CKeys.UpperBound);
								bOK = true ;
							}
							else if((sUniqueForKeyword != "NULL") && (sScopeOfUniquenessKeyword != "NULL"))
							{
								sParts = sScopeOfUniquenessKeyword.Split('.');
								oBaseNodeInQuestion = oHelper.SetSelectedTreeNode(oCurrentNode, sParts);
								// The candidate list is cached across properties and rebuilt when
								// the scope or uniqueFor changes. A combination search matches this
								// rule's values, so it is rebuilt for it and for the rule after it.
								// The node itself is always excluded.
								if(sScope == "" || IsPerformingUniquenessCheck || sScope != sScopeOfUniquenessKeyword || sTYpeOfNode != sUniqueForKeyword)
								{
									filter.Clear();
									sScope = sScopeOfUniquenessKeyword;
									sTYpeOfNode = sUniqueForKeyword;
									if(IsPerformingUniquenessCheck)
									{
										if(baseValues.Count != 0)
										{
											// The combination search matches nodes whose checked
											// property and every kept combination property carry
											// this node's values. All searches every node, NN
											// searches nodes with this node's name, and any other
											// keyword searches the type it names.
											propMatching = new string[baseValues.Count + 1];
											MatchingValues = new string[matchValues.Count + 1];
											bSameType = true;
											propMatching[0] = oCurrentNode.GetPropertyNames()[ipropertyNumber].ToString();
											MatchingValues[0] = oCurrentNode.GetPropertyValue(ipropertyNumber);
											baseValues.CopyTo(propMatching,1);
											matchValues.CopyTo(MatchingValues, 1);
											if(sUniqueForKeyword == DefaultProperties.All)
											{
												sSearchType = DefaultProperties.All;
												bSameType = false;
											}
											else if(sUniqueForKeyword == DefaultProperties.NN)
											{
												sSearchType = oCurrentNode.GetNodeName();
												bSameType = false;
											}
											else
											{
												sSearchType = oDefaultNode.GetType(sUniqueForKeyword);
											}
											SearchQualifier = new string[1];
											SearchQualifier[0] = sSearchType;
											if(sSearchType == DefaultProperties.All)
											{
												oHelper.SearchForNode(false, true, bSameType, SearchQualifier, filter, oBaseNodeInQuestion, propMatching, MatchingValues);
											}
											else
											{
												oHelper.SearchForNode(false, false, bSameType, SearchQualifier, filter, oBaseNodeInQuestion, propMatching, MatchingValues);
											}
											sScope = "";
										}
										else
										{
											// If every combination value was left out, the rule
											// falls back to a plain single-property check.
											IsPerformingUniquenessCheck = false;
										}
									}
									if(!IsPerformingUniquenessCheck)
									{
										if(sUniqueForKeyword == DefaultProperties.All)
										{
											oHelper.GetAllOfSpecificName(filter, oBaseNodeInQuestion, DefaultProperties.All, true);
										}
										else if(sUniqueForKeyword == DefaultProperties.NN)
										{
											oHelper.GetAllOfSpecificName(filter, oBaseNodeInQuestion, oCurrentNode.GetNodeName(), true);
										}
										else
										{
											sType = oDefaultNode.GetType(sUniqueForKeyword);
											oHelper.GetAllOfSpecificType(filter, oBaseNodeInQuestion, sType ,true);
										}
									}
									filter.Remove(oCurrentNode);
								}
								if(!IsPerformingUniquenessCheck)
								{
									// In a plain check, a duplicate is any peer holding the same
									// normalised value. In a combination check, a duplicate is any
									// node the search returned, and the first one is reported as
									// the connected node along with the combination names.
									bFound = oHelper.IsAlreadyPresent(filter, oCurrentNode.GetPropertyNames()[ipropertyNumber].ToString(),sValue);
								}
								else
								{
									Flag = false;
									bFound = false;
									if(filter.Count > 0)
									{
										Flag = true;
										bFound = true ;
										oAdditionalInformation.Add(CKeys.ConnectedNode, (CTreeNode)filter[0]);
										oAdditionalInformation.Add(DefaultProperties.CombinationPropertyName, baseValues);
									}
								}
								if(bFound)
								{
									oAdditionalInformation.Add(CKeys.PropertyNumberThatProducedAnError, ipropertyNumber.ToString()) ;
									m_oDisplayMessages.GetMessage(
										MessageModifiers.Value_errorneous,
										MessageOperations.Verification, 
										MessageErrors.Value_already_present_Verify, 
										MessagePriorities.Normal,
										oAdditionalInformation, 
										oErrors) ;
									oAdditionalInformation.Remove(CKeys.PropertyNumberThatProducedAnError) ;
									if(Flag)
									{
										oAdditionalInformation.Remove(CKeys.ConnectedNode);
										oAdditionalInformation.Remove(DefaultProperties.CombinationPropertyName);	
									}
									bOK = true;
								}
							}
						}
					}
				}
			}
			filter.Clear();
			oAdditionalInformation.Clear() ;
			oKeyValueMapping.Clear() ;
			oBaseNodeInQuestion = null ;
			return bOK ;
		}

		/// <summary>
		/// Updates the properties of the selected notebook node. Specifically takese cares of updating the date on
		/// which configuration comparision has been made.
		/// </summary>
		public virtual bool OnUpdateOfProperties(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldProperties)
		{
			int i = 0;
			bool bExecutionSuccessful = false;
			bool ANewBit = false ;
			// Compares the current properties with the old snapshot by position and reacts to the
			// first difference. It marks the configuration changed, runs the date, "UPD" rules,
			// compute rules, display name and save name once, and stops. A null snapshot counts as
			// a change but does not set the changed flag.
			for(i = 0; i < oCurrentNode.m_iNoOfProperties; i++)
			{
				if(oOldProperties == null)
                {
                    ANewBit = true ;
                }
				else if(oCurrentNode.GetProperties()[i].ToString() != oOldProperties[i].ToString())
				{
					m_oEnv.m_bConfigFileChanged = true ;
					ANewBit = true ;
				}
				if(ANewBit)
				{
					bExecutionSuccessful = UpdateDate(oCurrentNode);
					bExecutionSuccessful |= ExecuteOnAdditionOnDeletionOnUpdationDependency(oCurrentNode, "UPD") ;
					bExecutionSuccessful |= ExecuteComputeDependency(oCurrentNode, "UPD") ;
					// The compute pass inside the display-name update is suppressed because it
					// just ran. The display name is refreshed only when a tree node is given.
					m_bNoNeedToCheckDependency = true ;
					if(oCurrentTreeNode != null)
					{
						UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode) ;
					}
					UpdateSaveNameOfNode(oCurrentNode);
					m_bNoNeedToCheckDependency = false ;
					break ;
				}
			}
			// Fonts are refreshed even when no property changed.
			SetFont(oCurrentNode, false);
			return bExecutionSuccessful;
		}

		/// <summary>
		/// Updates the security properties of the selected notebook node. Specifically takess care of updating the date on
		/// which configuration comparision has been made.
		/// </summary>
		public virtual bool OnUpdateOfSecurity(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode, ArrayList oOldSecuritySettings)
		{
			return false ;
		}

		/// <summary>
		/// Executes on save dependency. It is called just before an attempt is made to save the configuration
		/// </summary>
		public virtual bool OnSave(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			return false ;
		}

		/// <summary>
		/// Executes on after save dependency. It is called just after an attempt is made to save the configuration
		/// </summary>
		public virtual bool OnAfterSave(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			return false ;
		}

		/// <summary>
		/// Executes when a node is loaded from another file from within a file
		/// </summary>
		public virtual bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
		{   
			bool bRetVal = false ;
			// The save name is refreshed every time. The display name is computed only once per
			// node, guarded by DisplayNameComputed, which UpdateDisplayNameOfNode also sets.
			bRetVal = UpdateSaveNameOfNode(oCurrentNode);
			if(!oCurrentNode.DisplayNameComputed)
			{
				bRetVal |= UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);
				oCurrentNode.DisplayNameComputed = true ;
			}
			SetFont(oCurrentNode, false);
			return bRetVal ;
		}

		/// <summary>
		/// Updates the save name of the node i.e the name which is used to identify node in the xml file.
		/// </summary>
		public virtual bool UpdateSaveNameOfNode(CTreeNode oCurrentNode)
		{
			return false ;
		}

		/// <summary>
		/// Updates the display name of the node i.e the name which is shown in the tree control.
		/// The value returned indicates whether any extra dependency has been executed or not.
		/// </summary>
		public virtual bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			bool bExecutionSuccessful = false;
			// Marks the name as computed first. It then runs the "UDN" compute pass unless a
			// caller has suppressed it, and copies the display name into the tree node text only
			// when it differs.
			oCurrentNode.DisplayNameComputed = true ;
			if(!m_bNoNeedToCheckDependency)
			{
				bExecutionSuccessful = ExecuteComputeDependency(oCurrentNode, "UDN");
			}

			if(oCurrentTreeNode != null)
			{
				if(oCurrentTreeNode.Text != oCurrentNode.m_sDisplayName)
				{
					oCurrentTreeNode.Text = oCurrentNode.m_sDisplayName;
				}
			}

			return bExecutionSuccessful;
		}

		/// <summary>
		/// Checks whether the node which is being inserted in the tree needs to be inserted at a specified position
		/// and not at any other place. Returns 1 if this check is to be overridden. 0 otherwise.
		/// This method is not required to be overriden. It should be used only when the dependency requires re-ordering  
		/// of the >inserted after< the insertion has been made.
		/// </summary>
		public virtual bool IsPositionControlOverriden(bool bMaintainInsertPosition, CTreeNode oBelowNode, CTreeNode oAddedNode)
		{
			return false ;
		}

		/// <summary>
		/// Insert Position of the node needs to be adjusted
		/// </summary>
		public virtual int AdjustInsertPosition(int iSpecifiedPosition,	bool bMaintainInsertPosition,CTreeNode oBelowNode,
			CTreeNode oAddedNode, bool bAdditionOperation, DragDropEffects oDragDropEffects)
		{
			return 0;
		}

		/// <summary>
		/// The dependency which checks whether a deletion of the selected node is necessary or not should
		/// override this method.
		/// </summary>
		public virtual bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			return false ;
		}

		/// <summary>
		/// While deleting a node the concerned dependency class can check whether a deletion is necessary
		///	or not.
		/// </summary>
		public virtual bool DeletionPossible(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			return false ;
		}  

		/// <summary>
		/// In some cases the GAP menu were used the settings on the insert mode need to be adjusted.
		/// This is the place to do this. All the nodes of the same type as of the node to be added are
		/// checked for the scope upto which node needs to be checked for the node
		/// </summary>
		public virtual int GetAvailable(CTreeNode oBelow,
			CDefaultNode oNodeToAdd, ArrayList oAllNodesOfTheSameType,
			ArrayList oAllNodesOfTheSameName, ArrayList oAlreadyAddedNodes)
		{
			// Returns int.MinValue, the same value the helpers here use for a missing result.
			return int.MinValue ;
		}

		/// <summary>
		/// Returns the available index for the node which is about to be moved
		/// </summary>
		public virtual int GetAvailableForMove(CTreeNode oBelow, CTreeNode oMovedOrCopiedNode, CDefaultNode oNodeToAdd, DragDropEffects oDragDropEffects)
		{
			return int.MinValue ;
		}
		
		/// <summary>
		/// Checks node moving manipulations required due to the move
		/// </summary>
		public virtual bool MoveSetup(
			CTreeNode oMovedNode, 	CTreeNode oNewParent,
			ref int iNewIndex, ref bool bMoveSetup)
		{
			// The ref flag is reset, so callers see no move setup unless an override sets it.
			bMoveSetup = false;
			return false ;
		}

		/// <summary>
		/// Executes the on move dependency
		/// </summary>
		public virtual bool OnBeforeMove(CTreeNode oMovedNode, CTreeNode oNewParent, ref int iIndex)
		{
			return false ;
		}

		/// <summary>
		/// Executes the on move dependency
		/// </summary>
		public virtual bool OnMove(CTreeNode oMovedNode, TreeNode oMovedTreeNode)
		{
			return false ;
		}

		/// <summary>
		/// Executes the OnBeforeCopy dependencyt
		/// </summary>
		public virtual bool OnBeforeCopy(CTreeNode oOriginalNode, CTreeNode oCopyBelow, CTreeNode oCopiedNode, ref int iIndex)
		{
			return false ;
		}

		/// <summary>
		/// Executes the OnCopy dependency
		/// </summary>
		public virtual bool OnCopy(CTreeNode oCopiedNode, TreeNode oCopiedTreeNode)
		{
			return false ;
		}

		/// <summary>
		/// Executes the OnCopy dependency
		/// </summary>
		public virtual bool OnCopyOfMainNode(CTreeNode oCopiedNode, TreeNode oCopiedTreeNode)
		{
			return false ;
		}

		/// <summary>
		/// Checks oif there is any node specific check for this node
		/// </summary>
		public virtual bool GetNodeSepcificMessage(
			CTreeNode oCTreeNode, TreeNode oTreeNode,
			int oOperation, int oModifier, int oError,
			SortedList oAdditionalInformation, ArrayList oMessages
			)
		{
			return false ;
		}
				
		/// <summary>
		/// Checks whether this node needs to consistency checked against other nodes or not
		/// </summary>
		public virtual bool IsPerNodeConsistencyCheckRequired(CTreeNode oNodeInQuestion, ref string sGroupNodesOn, ref string sGroupType, ref string sScope)
		{
			// Fills the grouping outputs with defaults: group by this node's name (NN) within the
			// parent's name. sScope keeps its incoming value for a root node. Always returns
			// false.
			sGroupNodesOn = oNodeInQuestion.GetNodeName();
			sGroupType = DefaultProperties.NN ;
			if(oNodeInQuestion.m_oParent != null)
			{
				sScope = oNodeInQuestion.m_oParent.GetNodeName();
			}
			return false ;
		}

		/// <summary>
		/// Executes the conistency check for a node. bPerNodeConsistencyCheckRequired tells whether the consistency
		/// check needs to be performed for a node or on a bunch of nodes.
		/// </summary>
		public virtual CConsistencyCheckResult ExecuteConsistencyCheck(
			bool bPerNodeConsistencyCheckRequired, 
			CTreeNode oCTreeNodeObject, 
			ArrayList oGroupedNodes, 
			string sNodesGroupedOn,
			string sGroupType,
			ArrayList oConsistencyCheckResults,
			System.Windows.Forms.ProgressBar oProgressBar) 
		{
			// Only advances the progress bar, by one for a per-node check and by the group size
			// otherwise, and returns no result.
			if(oProgressBar != null)
			{
				if(bPerNodeConsistencyCheckRequired)
				{
					oProgressBar.Increment(1) ;
				}
				else
				{
					oProgressBar.Increment(oGroupedNodes.Count);
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the conditional sub nodes of the specified node
		/// </summary>
		public virtual void GetConditionalSubNodes(CTreeNode oNodeInQuestion, ArrayList oConditionalSubNodes)
		{
		}

		/// <summary>
		/// Checks if the passed string is same as the specified display/save name
		/// </summary>
		public virtual bool ValidateNames(CTreeNode oParent, string sUnKnown, CDefaultNode oCheckIn, bool bDisplayName, bool bIgnoreCase)
		{
			bool Result = false;

			string sCheckWith = null;

			// Compares with the type's default display or save name. For example, "slot" against
			// "Slot" matches only when bIgnoreCase is true.
			if(bDisplayName)
			{
				sCheckWith = oCheckIn.m_sDefaultDisplayName;
			}
			else
			{
				sCheckWith = oCheckIn.m_sDefaultSaveName;
			}

			Result = string.Compare(sUnKnown, sCheckWith, bIgnoreCase) == 0 ;
			return Result ;
		}

		/// <summary>
		/// Can be overriden by inheriting notebook dependency classes to auto correct errors reported. This will enable
		/// some errors to be corrected automatically
		/// </summary>
		public virtual void AutoCorrectError(CTreeNode oNodeInQuestion, CTreeNode oConnectedNode, int iErrorCode)
		{
		}

		public virtual bool IsMoveCheckingOverridden(CTreeNode oCTreeNodeDroppedItem, CTreeNode oCTreeNodeDroppedAt, DragDropEffects oDragDropEffects)
		{
			return false ;
		}

		/// <summary>
		/// Should be overriden by inheriting notebook dependency classes to add move specific checks
		/// </summary>
		public virtual bool CheckMoveRequest(CTreeNode oCTreeNodeDroppedItem, CTreeNode oCTreeNodeDroppedAt, DragDropEffects oDragDropEffects)
		{
			return false ;
		}

		public override void Dispose()
		{
			// The base class is disposed first. The lists this instance owns are then cleared
			// before their references are dropped.
			base.Dispose();
			m_oNodeControl = null ;
			m_oAddition = null;
			m_oPanelView = null ;
			if(m_oDisplayNamePropertyNameMapping != null)
			{
				m_oDisplayNamePropertyNameMapping.Clear();
				m_oDisplayNamePropertyNameMapping = null;
			}
			if(m_oNoZeroChecking != null)
			{
				m_oNoZeroChecking.Clear() ;
			}
			m_oNoZeroChecking = null ;
		}

    }
}
