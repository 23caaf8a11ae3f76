/*
 * Turns an operation, a modifier, an error code and a SortedList of extra details into lines of
 * user-facing text, and shows those lines in message boxes or in a small status form. GetMessage
 * picks where the lines go. With a dialog control it calls FormMessage, which hands the request to
 * one builder per operation, and each builder appends resource strings and node names to a shared
 * ArrayList. FillUpErrorDialog then joins the lines and chooses the buttons from the modifier, so
 * the same modifier decides both the wording and whether the user is asked Yes/No. The m_bSuccess
 * flag is set only while DisplaySuccessMessage runs, and the special-message form lives from
 * DisplaySpecialMessage until EndSpecialMessage.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Summary description for CDisplayMessages.
	/// </summary>
	public class CDisplayMessages
	{
		protected CEnvironmentClass m_oEnv;
		protected CExtendedHelperClass m_oHelperClass;
		/// <summary>
		/// True only while DisplaySuccessMessage is running, which makes FileReadWriteMessage take
		/// its success branch instead of its failure branch.
		/// </summary>
		protected bool m_bSuccess;
		/// <summary>
		/// Fetched from the environment on the first deletion message about a tree node, then kept
		/// for later calls.
		/// </summary>
		protected CDependencyManager m_oDependencyManager;
		/// <summary>
		/// Modeless status form, created on first use, reused while open, and dropped again by
		/// EndSpecialMessage.
		/// </summary>
		protected CBlankMessage m_oBlankMessage;
		/// <summary>
		/// Fetched from the environment on the first dialog; its Text becomes the caption of every
		/// message box.
		/// </summary>
		protected CGenericFrmPanelView m_oPanelView;

		#region Constructor

		/// <summary>
		/// The three cached objects start null and are filled in lazily by the methods that need
		/// them.
		/// </summary>
		public CDisplayMessages(CEnvironmentClass Env)
		{
			m_oHelperClass = new CExtendedHelperClass();
			m_oEnv = Env;
			m_bSuccess = false;
			m_oDependencyManager = null;
			m_oBlankMessage = null;
			m_oPanelView = null;
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Builds the lines for a node-addition problem. ComputeValues fills the parent and the two
		/// names; a missing parent gives only the generic line. Example for error 2, with display
		/// name "Zone A", default name "Zone" and parent default name "Panel": the lines are
		/// "\"Zone A\" " plus resource 10229, then "\"Zone\" " plus resource 10251 plus "
		/// \"Panel\".".
		/// </summary>
		protected virtual void AdditionMessage(int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
			CDefaultNode oParentOfSourceNode = null;
			string sSourceNodeDisplayName = "";
			string sSourceNodeDefaultDisplayName = "";
						
			// If the node cannot be resolved, ComputeValues already adds the generic line and
			// leaves the parent null, so the parent check below adds the same line a second time.
			ComputeValues(ref oParentOfSourceNode, ref sSourceNodeDisplayName, ref sSourceNodeDefaultDisplayName, oAdditionalInformation, ref oErrorStrings);

			// Modifier 8 is handled before the parent check, so this message only needs the
			// display name, and it is still produced for a node without a parent.
			if (oModifier == 8)
			{
				oErrorStrings.Add(m_oEnv.GetResource(10230) + " \"" + sSourceNodeDisplayName + "\". " + m_oEnv.GetResource(10231));
				return;
			}

			if (oParentOfSourceNode==null)
			{
				oErrorStrings.Add(m_oEnv.GetResource(10102));
				return;
			}
			

			// Any error code other than 2 or 3 falls back to the generic line.
			switch (oError)
			{
				case 2:
					oErrorStrings.Add("\"" + sSourceNodeDisplayName + "\" " + m_oEnv.GetResource(10229));
					oErrorStrings.Add("\"" + sSourceNodeDefaultDisplayName + "\" " + m_oEnv.GetResource(10251) + " \"" + oParentOfSourceNode.m_sDefaultDisplayName + "\".");
					break;

				case 3:
					oErrorStrings.Add("\"" + sSourceNodeDisplayName + "\" " + m_oEnv.GetResource(10229));
					oErrorStrings.Add(m_oEnv.GetResource(10231));
					break;

				default:
					oErrorStrings.Add(m_oEnv.GetResource(10102));
					break;
			}
		}

		/// <summary>
		/// Builds the lines for a node deletion. The node comes either as a tree node or as a name
		/// looked up in the default-node table. With a tree node, the dependency manager may supply
		/// its own message first, and the generic wording below is used only when it reports that
		/// it added none.
		/// </summary>
		protected virtual void DeletionMessage(int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
			string sNodeDisplayName = "";
			string sNodeDefaultDisplayName = "";
			string sNodeNameUnderConsideration = "";
			CDefaultNode oDefaultNodeUnderConsideration = null;
			CTreeNode oNodeUnderConsideration = null;
			bool bNodeSpecificMessageDisplayed = false;

			// A tree node entry takes priority over a name entry when both are present.
			if (oAdditionalInformation.ContainsKey(CKeys.NodeUnderConsideration) == true)
			{
				oNodeUnderConsideration = (CTreeNode) oAdditionalInformation[CKeys.NodeUnderConsideration];
				oDefaultNodeUnderConsideration = oNodeUnderConsideration.m_oDefaultNode;
			}
			else if (oAdditionalInformation.ContainsKey(CKeys.NodeNameUnderConsideration))
			{
				sNodeNameUnderConsideration = oAdditionalInformation[CKeys.NodeNameUnderConsideration].ToString();
				oDefaultNodeUnderConsideration = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[sNodeNameUnderConsideration];
			}
			else
			{
				sNodeNameUnderConsideration = "";
			}

			// Neither entry was present, so there is no name to quote and only the generic
			// deletion line is added.
			if ((oNodeUnderConsideration==null) && (sNodeNameUnderConsideration==""))
			{
				oErrorStrings.Add(m_oEnv.GetResource(10103));
				return;
			}

			if (oNodeUnderConsideration!=null)
			{
				sNodeDisplayName = oNodeUnderConsideration.m_sDisplayName;
			}
			else if (sNodeNameUnderConsideration!="")
			{
				sNodeDisplayName = oDefaultNodeUnderConsideration.m_sDefaultDisplayName;
			}
										
			// Only a real tree node is passed to the dependency manager; a name-only request
			// always gets the generic wording.
			if (oNodeUnderConsideration!=null)
			{
				if (m_oDependencyManager==null)
					m_oDependencyManager = (CDependencyManager) m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
				bNodeSpecificMessageDisplayed = m_oDependencyManager.GetNodeSepcificMessage(oNodeUnderConsideration, null, CDependencyKeys.NodeDeletion, oModifier, oError, oAdditionalInformation, oErrorStrings);
			}
			if (bNodeSpecificMessageDisplayed == false)
			{
				// Modifier 5 turns the text into a question ending in "?", and FillUpErrorDialog
				// shows modifier 5 with Yes/No buttons, so the user's answer becomes the returned
				// DialogResult.
				if (oModifier == 5)
				{
					oErrorStrings.Add(m_oEnv.GetResource(90048) + " - \"" + sNodeDisplayName + "\" ?");
				}
				else
				{
					switch (oError)
					{
						case 1:
							oErrorStrings.Add("\"" + sNodeDisplayName + "\" " + m_oEnv.GetResource(10111));
							break;

						default:
							oErrorStrings.Add(m_oEnv.GetResource(10103));
							break;
					}
				}
			}
		}
		
		/// <summary>
		/// Same shape as AdditionMessage, using resource 10233 for the first line, but without the
		/// modifier-8 case.
		/// </summary>
		protected virtual void MoveMessage(int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
			CDefaultNode oParentOfSourceNode = null;
			string sSourceNodeDisplayName = "";
			string sSourceNodeDefaultDisplayName = "";
			
			ComputeValues(ref oParentOfSourceNode, ref sSourceNodeDisplayName, ref sSourceNodeDefaultDisplayName, oAdditionalInformation, ref oErrorStrings);

			if (oParentOfSourceNode==null)
			{
				oErrorStrings.Add(m_oEnv.GetResource(10102));
				return;
			}

			switch (oError)
			{
				case 2:
					oErrorStrings.Add("\"" + sSourceNodeDisplayName + "\" " + m_oEnv.GetResource(10233));
					oErrorStrings.Add("\"" + sSourceNodeDefaultDisplayName + "\" " + m_oEnv.GetResource(10251) + " \"" + oParentOfSourceNode.m_sDefaultDisplayName + "\".");
					break;

				case 3:
					oErrorStrings.Add("\"" + sSourceNodeDisplayName + "\" " + m_oEnv.GetResource(10233));
					oErrorStrings.Add(m_oEnv.GetResource(10231));
					break;

				default:
					oErrorStrings.Add(m_oEnv.GetResource(10102));
					break;
			}
		}
		
		/// <summary>
		/// Same shape as MoveMessage, using resource 10252, but it repeats the ComputeValues lookup
		/// inline. Because ContainsKey is called on oAdditionalInformation directly, the list must
		/// not be null here.
		/// </summary>
		protected virtual void CopyMessage(int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
			CDefaultNode oParentOfSourceNode = null;
			string sSourceNodeDisplayName = "";
			string sSourceNodeDefaultDisplayName = "";
			string sNodeNameUnderConsideration = "";
			CDefaultNode oDefaultNodeUnderConsideration = null;
			CTreeNode oNodeUnderConsideration = null;

			if (oAdditionalInformation.ContainsKey(CKeys.NodeUnderConsideration) == true)
			{
				oNodeUnderConsideration = (CTreeNode) oAdditionalInformation[CKeys.NodeUnderConsideration];
			}
			else if (oAdditionalInformation.ContainsKey(CKeys.NodeNameUnderConsideration))
			{
				sNodeNameUnderConsideration = oAdditionalInformation[CKeys.NodeNameUnderConsideration].ToString();
				oDefaultNodeUnderConsideration = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[sNodeNameUnderConsideration];
			}
			else
			{
				sNodeNameUnderConsideration = "";
			}

			// Neither a tree node nor a name was supplied, so the generic line is added and
			// nothing else.
			if ((oNodeUnderConsideration==null) && (sNodeNameUnderConsideration==""))
			{
				oErrorStrings.Add(m_oEnv.GetResource(10102));
				return;
			}

			if (oNodeUnderConsideration!=null)
			{
				if (oNodeUnderConsideration.m_oParent!=null)
				{
					oParentOfSourceNode = oNodeUnderConsideration.m_oParent.m_oDefaultNode;
				}
				sSourceNodeDisplayName = oNodeUnderConsideration.m_sDisplayName;
				sSourceNodeDefaultDisplayName = oNodeUnderConsideration.m_oDefaultNode.m_sDefaultDisplayName;
			}
			else if (sNodeNameUnderConsideration!="")
			{
				oParentOfSourceNode = m_oHelperClass.FindParent(oDefaultNodeUnderConsideration, m_oEnv);
				sSourceNodeDisplayName = oDefaultNodeUnderConsideration.m_sDefaultDisplayName;
				sSourceNodeDefaultDisplayName = sSourceNodeDisplayName;
			}

			if (oParentOfSourceNode==null)
			{
				oErrorStrings.Add(m_oEnv.GetResource(10102));
				return;
			}

			switch (oError)
			{
				case 2:
					oErrorStrings.Add("\"" + sSourceNodeDisplayName + "\" " + m_oEnv.GetResource(10252));
					oErrorStrings.Add("\"" + sSourceNodeDefaultDisplayName + "\" " + m_oEnv.GetResource(10251) + " \"" + oParentOfSourceNode.m_sDefaultDisplayName + "\".");
					break;

				case 3:
					oErrorStrings.Add("\"" + sSourceNodeDisplayName + "\" " + m_oEnv.GetResource(10252));
					oErrorStrings.Add(m_oEnv.GetResource(10231));
					break;

				default:
					oErrorStrings.Add(m_oEnv.GetResource(10102));
					break;
			}
		}

		protected virtual void DragDropMessage(int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
		}

		protected virtual void DependencyMessage(int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
		}

		/// <summary>
		/// Builds the lines for a property-value rule that a node broke. The property number
		/// indexes the node's own property list to get the internal name, and that name is shown
		/// through the optional PropertyNames map when it has a label there. Two header lines are
		/// added once per list, and then one line is added for the error code.
		/// </summary>
		protected virtual void UniquenessMessage(int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
			SortedList oPropertyNames;
			string sPropertyNumber;
			string sProperty = "";
			string sValue = "";
			string sTemp = "";
			string sNodeDisplayName = "";
			CTreeNode oInvolvedNode = null;
			ArrayList oAvailableProperties;
			string sSpecificNode;
			int iCounter;
			string sConnectedNodeDisplayName;
			CDefaultNode oDefaultNodeOfSpecificNode;
			CTreeNode oSpecificNode = null;
			ArrayList oSpecificNodeProperties = null;
			string sLinkingValue = "";

			#region Take the info from SortedLists passed

			// Only a tree node is accepted here; a name-only entry is treated the same as no node.
			if (oAdditionalInformation.ContainsKey(CKeys.NodeUnderConsideration) == true)
			{
				oInvolvedNode = (CTreeNode) oAdditionalInformation[CKeys.NodeUnderConsideration];
			}

			//Didn't we get this piece of information.
			if (oInvolvedNode==null)
			{
				oErrorStrings.Add(m_oEnv.GetResource(90073));
				return;
			}
			// Property numbers in the extra details are positions in this list, so its order must
			// match the order used by whoever reported the error.
			oAvailableProperties = oInvolvedNode.GetPropertyNames();

			if (oInvolvedNode!=null)
			{
				sNodeDisplayName = oInvolvedNode.m_sDisplayName;
				sTemp = oInvolvedNode.m_oDefaultNode.m_sDefaultDisplayName;
			}

			// Get the property which has an uniqueness error.
			sPropertyNumber = oAdditionalInformation[CKeys.PropertyNumberThatProducedAnError].ToString();

			// No information obtained from display store
			oPropertyNames = (SortedList) oAdditionalInformation[CKeys.PropertyNames];
			// A missing label makes the SortedList indexer return null, and the ToString call then
			// throws; the catch falls back to the internal property name.
			if (oPropertyNames!=null)
			{
				try
				{
					sProperty = oPropertyNames[oAvailableProperties[CBasicHelperClass.ConvertToInt(sPropertyNumber)].ToString()].ToString();
				}
				catch (Exception)
				{
					sProperty = oAvailableProperties[CBasicHelperClass.ConvertToInt(sPropertyNumber)].ToString();
				}
			}
			else
			{
				sProperty = oAvailableProperties[CBasicHelperClass.ConvertToInt(sPropertyNumber)].ToString();
			}
			
			// The headers are checked before being added, so several errors appended into one list
			// share a single copy of them.
			if (oErrorStrings.Contains(m_oEnv.GetResource(90073)) == false)
			{
				oErrorStrings.Add(m_oEnv.GetResource(90073));
			}

			if (oErrorStrings.Contains(m_oEnv.GetResource(90074)) == false)
			{
				oErrorStrings.Add(m_oEnv.GetResource(90074));
			}

			#endregion

			// Error codes without a case here leave only the two header lines.
			switch (oError)
			{
				case 5:
					sValue = oAdditionalInformation[CKeys.LowerBound].ToString();
					oErrorStrings.Add(sProperty + " -> " + m_oEnv.GetResource(90071) + " \"" + sValue + "\".");
					break;

				case 6:
					sValue = oAdditionalInformation[CKeys.UpperBound].ToString();
					oErrorStrings.Add(sProperty + " -> " + m_oEnv.GetResource(90072) + " \"" + sValue + "\".");
					break;

				case 4:
					sValue = oInvolvedNode.GetPropertyValue(CBasicHelperClass.ConvertToInt(sPropertyNumber));

					// The combined wording is used only when both the connected node and the list
					// of combination properties were supplied; otherwise a plain duplicate-value
					// line quoting the current value is added.
					if ((oAdditionalInformation.Contains(CKeys.ConnectedNode)==true) && (oAdditionalInformation.Contains(DefaultProperties.CombinationPropertyName)==true))
					{
						string sError1;
						string sError2;
						string sPropertyCombinationValues;

						sError1 = "";
						sError2 = "";
						sLinkingValue = "";
						
						oSpecificNode = (CTreeNode) oAdditionalInformation[CKeys.ConnectedNode];
						
						oSpecificNodeProperties = (ArrayList) oAdditionalInformation[DefaultProperties.CombinationPropertyName];
						// Maps each combination property to its label, trims it, drops blanks and
						// joins the rest with commas; for example, labels "Address" and " " give
						// "Address".
						for (iCounter=0;iCounter<oSpecificNodeProperties.Count;iCounter++)
						{
							string sSpecificNodeProperty;

							sSpecificNodeProperty = oSpecificNodeProperties[iCounter].ToString();
							if (oPropertyNames.Contains(sSpecificNodeProperty)==true)
								if (oPropertyNames[sSpecificNodeProperty] != null)
								{
									sSpecificNodeProperty = oPropertyNames[sSpecificNodeProperty].ToString().Trim();
									if (sSpecificNodeProperty!="")
									{
										if (sLinkingValue=="")
											sLinkingValue = sSpecificNodeProperty;
										else
											sLinkingValue = sLinkingValue + "," + sSpecificNodeProperty;
									}
								}
						}
						if (sLinkingValue!="")
						{
							sError1 = m_oEnv.GetResource(10271) + " " + sProperty + ", " + sLinkingValue + ". " + m_oEnv.GetResource(10272) + ". " + m_oEnv.GetResource(10256) + " \"" + oSpecificNode.m_sDisplayName + "\".";
							sError2 = m_oEnv.GetResource(10271) + " " + sLinkingValue + ", " + sProperty + ". " + m_oEnv.GetResource(10272) + ". " + m_oEnv.GetResource(10256) + " \"" + oSpecificNode.m_sDisplayName + "\".";
						}
						else
						{
							sError1 = m_oEnv.GetResource(10271) + " " + sProperty + ". " + m_oEnv.GetResource(10272) + ". " + m_oEnv.GetResource(10256) + " \"" + oSpecificNode.m_sDisplayName + "\".";
							sError2 = sError1;
						}

						// sError2 is the same text with the property order swapped. For the pair
						// Name and Address, the line "Name, Address" is added first, and when the
						// same clash is reported from Address's side its sError2 matches that
						// line, so nothing new is added.
						if ((oErrorStrings.Contains(sError1)==false) && (oErrorStrings.Contains(sError2)==false))
						{
							oErrorStrings.Add(sError1);
						}
					}
					else
					{
						oErrorStrings.Add(sProperty + " -> " + m_oEnv.GetResource(90070) + " \"" + sValue + "\".");
					}
					break;

				case 13:
					string sVerifyType;
					string sVerifyScope;

					// Get YAM/NTM and YAM/NTM name in error
					sVerifyType = oAdditionalInformation[DefaultProperties.VerifyType].ToString();
					sVerifyScope = oAdditionalInformation[DefaultProperties.VerifyScope].ToString();

					sValue = oAdditionalInformation[CKeys.PropertyValue].ToString();

					// When the verify type equals DefaultProperties.NTM, the scope is shown
					// through GetNodeTypeDisplayString; otherwise it is looked up as a
					// default-node name, with General.PropertyNotFound used when the name is not
					// in the table.
					if (sVerifyType==DefaultProperties.NTM)
					{
						sConnectedNodeDisplayName = m_oEnv.GetNodeTypeDisplayString(sVerifyScope);
					}
					else
					{
						oDefaultNodeOfSpecificNode = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[sVerifyScope];
						if (oDefaultNodeOfSpecificNode != null)
						{
							sConnectedNodeDisplayName = oDefaultNodeOfSpecificNode.m_sDefaultDisplayName;
						}
						else
						{
							sConnectedNodeDisplayName = General.PropertyNotFound;
						}
					}

					if (sNodeDisplayName != General.PropertyNotFound)
					{
						oErrorStrings.Add(sProperty + " -> " + sConnectedNodeDisplayName + " - " + sValue + " : " + m_oEnv.GetResource(10266));
					}
					break;

				case 14:
					string sErrorIfValueIsEqualTo;
					
					// The value from the extra details is shown through its PropertyNames label
					// when one exists, otherwise as it stands.
					sErrorIfValueIsEqualTo = oAdditionalInformation[DefaultProperties.ErrorIfValueIsEqualTo_CurrentNodes].ToString();
					sConnectedNodeDisplayName = sErrorIfValueIsEqualTo;
					if ((oPropertyNames!=null) && (oPropertyNames.Contains(sErrorIfValueIsEqualTo)==true))
					{
						sConnectedNodeDisplayName = oPropertyNames[sErrorIfValueIsEqualTo].ToString();
					}
					oErrorStrings.Add(sProperty + " -> " + m_oEnv.GetResource(10267) + " \"" + sConnectedNodeDisplayName + "\".");
					break;
			}
		}

		/// <summary>
		/// Adds lines only for the listed modifier and error pairs; any other combination leaves
		/// the list unchanged.
		/// </summary>
		protected virtual void GeneralMessage(int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
			switch (oModifier)
			{
				case 9:
					if (oError==7)
					{
						oErrorStrings.Add(m_oEnv.GetResource(10257));
					}
					else if (oError==8)
					{
						oErrorStrings.Add(m_oEnv.GetResource(10259));
					}
					break;

				case 10:
					if (oError==7)
					{
						oErrorStrings.Add(m_oEnv.GetResource(10258));
					}
					break;

				case 6:
					// Only need to have a change in configuration. So no conditioning on oError
					if (m_oEnv.m_bConfigFileChanged==true)
					{
						oErrorStrings.Add(m_oEnv.GetResource(90149));
						oErrorStrings.Add(m_oEnv.GetResource(90150));
						oErrorStrings.Add(m_oEnv.GetResource(90151));
						oErrorStrings.Add(m_oEnv.GetResource(90152));
					}
					else
					{
						oErrorStrings.Add(m_oEnv.GetResource(90049));
					}
					break;
			}
		}

		/// <summary>
		/// Modifiers 7, 10 and 11 share one line; any other modifier adds nothing.
		/// </summary>
		protected virtual void PanelViewMessage(int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
			switch (oModifier)
			{
				case 7:
				case 10:
				case 11:
					oErrorStrings.Add(m_oEnv.GetResource(10237));
					break;
			}
		}


		/// <summary>
		/// The same modifier values mean different things depending on m_bSuccess: failure messages
		/// are picked by modifier and error, and success messages by modifier alone.
		/// </summary>
		protected virtual void FileReadWriteMessage(int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
			// If the operation wasn't a success, display error messages specific to the operation.
			if (m_bSuccess==false)
			{
				switch (oModifier)
				{
					case 12:
					case 13:
						switch (oError)
						{
							case 9:
								oErrorStrings.Add(m_oEnv.GetResource(10228));
								break;
							
							case 10:
								oErrorStrings.Add(m_oEnv.GetResource(10227));
								break;

							case 11:
								oErrorStrings.Add(m_oEnv.GetResource(10203));
								break;

							default:
								oErrorStrings.Add(m_oEnv.GetResource(10201));
								break;
						}
						break;

					case 14: 
					case 15:
						switch (oError)
						{
							// Error 9 adds nothing for modifiers 14 and 15, so the dialog for that
							// case gets no text from here.
							case 9:
								break;

							case 11:
								oErrorStrings.Add(m_oEnv.GetResource(90130));
								break;

							case 10:
								oErrorStrings.Add(m_oEnv.GetResource(10226));
								break;

							default:
								oErrorStrings.Add(m_oEnv.GetResource(10221));
								break;
						}
						break;

					case 19:
						oErrorStrings.Add(m_oEnv.GetResource(90167));
						break;
				}
			}
			else
			{
				// Success
				switch (oModifier)
				{
					case 16:
						oErrorStrings.Add(m_oEnv.GetResource(90050));
						break;

					case 17:
						oErrorStrings.Add(m_oEnv.GetResource(90051));
						break;
				}
			}
		}

		/// <summary>
		/// A missing Exception entry makes the SortedList return null, which the overload below
		/// turns into the generic line.
		/// </summary>
		protected virtual void ExceptionMessage(int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
			Exception oException = (Exception)oAdditionalInformation[CKeys.Exception];

			ExceptionMessage(oException, oErrorStrings);
		}

		
		/// <summary>
		/// Adds three lines: the message, an empty line and the stack trace. After joining, the
		/// empty line shows as a blank row that separates the message from the trace.
		/// </summary>
		protected virtual void ExceptionMessage(Exception oException, ArrayList oErrorStrings)
		{
			if (oException==null)
			{
				oErrorStrings.Add(m_oEnv.GetResource(10000));
				return;
			}

			oErrorStrings.Add(oException.Message);
			oErrorStrings.Add("");
			oErrorStrings.Add(oException.StackTrace);
		}

		// Forward function for forms 
		protected virtual void FormMessage(int oOperation, int oModifier, int oError, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
			// An operation value with no case here adds no lines.
			switch (oOperation)
			{
				case CDisplayMessageClassOperations.NODE_ADDITION:
					AdditionMessage(oModifier, oError, oAdditionalInformation, oErrorStrings);
					break;

				case CDisplayMessageClassOperations.NODE_COPY:
					CopyMessage(oModifier, oError, oAdditionalInformation, oErrorStrings); 
					break;

				case CDisplayMessageClassOperations.NODE_DELETION:
					DeletionMessage(oModifier, oError, oAdditionalInformation, oErrorStrings);
					break;

				case CDisplayMessageClassOperations.DEPENDENCY_PROPAGATION:
					DependencyMessage(oModifier, oError, oAdditionalInformation, oErrorStrings);
					break;

				case CDisplayMessageClassOperations.NODE_DRAGGING:
					DragDropMessage(oModifier, oError, oAdditionalInformation, oErrorStrings);
					break;

				case CDisplayMessageClassOperations.NODE_MOVE:
					MoveMessage(oModifier, oError, oAdditionalInformation, oErrorStrings); 
					break;

				case CDisplayMessageClassOperations.NODE_UNIQUENESS:
					UniquenessMessage(oModifier, oError, oAdditionalInformation, oErrorStrings);
					break;

				case CDisplayMessageClassOperations.PANEL_VIEW:
					PanelViewMessage(oModifier, oError, oAdditionalInformation, oErrorStrings); 
					break;

				case CDisplayMessageClassOperations.GENERAL:
					GeneralMessage(oModifier, oError, oAdditionalInformation, oErrorStrings); 
					break;
		
				case CDisplayMessageClassOperations.FILE_READ_WRITE:
					FileReadWriteMessage(oModifier, oError, oAdditionalInformation, oErrorStrings); 
					break;

				case CDisplayMessageClassOperations.EXCEPTION:
					ExceptionMessage(oModifier, oError, oAdditionalInformation, oErrorStrings); 
					break;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Get message
		/// </summary>
		/// <param name="oOperation"></param>
		/// <param name="oModifier"></param>
		/// <param name="oError"></param>
		/// <param name="oAdditionalInformation"></param>
		/// <param name="oErrorStrings"></param>
		public virtual void GetMessage(int oOperation, int oModifier, int oError, int oControl, SortedList oAdditionalInformation, ArrayList oErrorStrings)
		{
			// The control value decides the source of the lines. LIST reads back lines stored
			// earlier in the environment, DIALOGBOX builds them now, and DISPLAY_ALL builds them
			// and stores them for a later LIST call.
			int i = 0;
			ArrayList oErrorStringsToProcess;
			
			// Only DISPLAY_ALL creates a list when none is passed. Its lines then reach the caller
			// only through the environment entry attached below.
			if (oControl == CDisplayStore.DISPLAY_ALL)
			{
				if (oErrorStrings==null)
				{
					oErrorStringsToProcess = new ArrayList(1);
				}
				else
				{
					oErrorStringsToProcess = oErrorStrings;
				}
			}
			else
			{
				oErrorStringsToProcess = oErrorStrings;
			}
			
			// Any other control value with a null list ends here without doing anything.
			if (oErrorStringsToProcess==null)
				return;

			switch (oControl)
			{
				// Operation, modifier and error are not used in this branch; the lines come only
				// from what DISPLAY_ALL attached earlier.
				case CDisplayStore.LIST:
					ArrayList oColOfErrorStrings;

					oColOfErrorStrings = (ArrayList) m_oEnv.GetObject(CKeys.GeneratedErrorMessage);
					if (oColOfErrorStrings!=null)
					{
						for (i=0;i<oColOfErrorStrings.Count;i++)
						{
							oErrorStringsToProcess.Add(oColOfErrorStrings[i].ToString());
						}
					}
					// The entry is removed even when it was missing, so a second LIST call copies
					// nothing more.
					m_oEnv.RemoveObject(CKeys.GeneratedErrorMessage);
					break;

				case CDisplayStore.DIALOGBOX:
				case CDisplayStore.DISPLAY_ALL:
					FormMessage(oOperation, oModifier, oError, oAdditionalInformation, oErrorStringsToProcess);
					if (oControl == CDisplayStore.DISPLAY_ALL)
					{
						// Attach the Error message
						m_oEnv.AttachObject(CKeys.GeneratedErrorMessage, oErrorStringsToProcess);
					}
					break;
			}
		}
		
		/// <summary>
		/// Joins the lines with "\n" and no trailing newline, so ["a", "b"] becomes "a\nb" and an
		/// empty list gives an empty text. The modifier chooses the buttons and icon, and the
		/// DialogResult is returned so callers can act on Yes, No or Cancel.
		/// </summary>
		protected virtual DialogResult FillUpErrorDialog(int oModifier, ArrayList oErrorStrings)
		{
			int i = 0;
			string sFilledString = "";
			string sCaption = "";

			if (m_oPanelView==null)
				m_oPanelView = (CGenericFrmPanelView) m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);

			sCaption = m_oPanelView.Text;
			for (i=0;i<oErrorStrings.Count;i++)
			{
				if (i<oErrorStrings.Count-1)
					sFilledString = sFilledString + oErrorStrings[i].ToString() + "\n";
				else
					sFilledString = sFilledString + oErrorStrings[i].ToString();
			}

			DialogResult oResult;
			// Modifiers without a case, including the 0 used by DisplayExceptionMessage, get an OK
			// button with the error icon.
			switch (oModifier)
			{
				case 5:
				case 13:
				case 15:
				case 19:
					oResult = BRATEZA.UTIL.CMessageBox.Show(sFilledString, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
					break;
				
				// This matches GeneralMessage case 6. When the configuration has changed, a
				// multi-line notice is answered with Yes (save), No (discard) or Cancel, as the
				// closing form expects. Otherwise a single question is answered with Yes/No.
				case 6:
					if (m_oEnv.m_bConfigFileChanged==true)
						oResult = BRATEZA.UTIL.CMessageBox.Show(sFilledString, sCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
					else
						oResult = BRATEZA.UTIL.CMessageBox.Show(sFilledString, sCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
					break;

				case 16:
				case 17:
					oResult = BRATEZA.UTIL.CMessageBox.Show(sFilledString, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
			
				case 18:
					oResult = BRATEZA.UTIL.CMessageBox.Show(sFilledString, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;


				default:
					oResult = BRATEZA.UTIL.CMessageBox.Show(sFilledString, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
			}
			return oResult;
		}

		/// <summary>
		/// Builds the exception lines and shows them with modifier 0, so the dialog has an OK
		/// button and the error icon.
		/// </summary>
		public virtual DialogResult DisplayExceptionMessage(Exception e)
		{
			ArrayList oColOfErrorStrings;
			
			oColOfErrorStrings = new ArrayList(1);
			oColOfErrorStrings.Clear();

			ExceptionMessage(e, oColOfErrorStrings);

			return FillUpErrorDialog(0, oColOfErrorStrings);
		}

		/// <summary>
		/// Display message
		/// </summary>
		/// <param name="sMessage"></param>
		/// <param name="oModifier"></param>Type of message
		/// <returns></returns>
		public virtual DialogResult DisplayMessage(string sMessage, int oModifier)
		{
			ArrayList oColOfErrorStrings;
			
			oColOfErrorStrings = new ArrayList(1);
			oColOfErrorStrings.Clear();
			oColOfErrorStrings.Add(sMessage);

			return FillUpErrorDialog(oModifier, oColOfErrorStrings);
		}

		/// <summary>
		/// The given list is shown as it stands, with no builder involved.
		/// </summary>
		public virtual DialogResult DisplayMessage(ArrayList oMessages, int oModifier)
		{
			return FillUpErrorDialog(oModifier, oMessages);
		}


		/// <summary>
		/// A fresh list is built for each call. With the LIST control, this shows the lines stored
		/// earlier by a DISPLAY_ALL request.
		/// </summary>
		public virtual DialogResult DisplayMessage(int oOperation, int oModifier, int oError, int oControl, SortedList oAdditionalInformation)
		{
			ArrayList oColOfErrorStrings;
			
			oColOfErrorStrings = new ArrayList(1);
			oColOfErrorStrings.Clear();

			GetMessage(oOperation, oModifier, oError, oControl, oAdditionalInformation, oColOfErrorStrings);

			return FillUpErrorDialog(oModifier, oColOfErrorStrings);
		}

		/// <summary>
		/// Shows a success notice. The error code is fixed at 0 and the control at DIALOGBOX, so
		/// the lines are always built fresh.
		/// </summary>
		public virtual DialogResult DisplaySuccessMessage(int oOperation, int oModifier, SortedList oAdditionalInformation)
		{
			DialogResult oResult;
			ArrayList oColOfErrorStrings;
			
			// FileReadWriteMessage reads this flag while GetMessage runs, so it must be set before
			// that call and cleared after the dialog closes.
			m_bSuccess = true;

			oColOfErrorStrings = new ArrayList(1);
			oColOfErrorStrings.Clear();

			GetMessage(oOperation, oModifier, 0, CDisplayStore.DIALOGBOX, 
				oAdditionalInformation, oColOfErrorStrings);
			oResult = FillUpErrorDialog(oModifier, oColOfErrorStrings);

			m_bSuccess = false;
			return oResult;
		}

		// Decide which messages to return
		public virtual string GetSpecialMessage(int iSpecialMessageModifier)
		{
			string sSpecialMessage;

			// Unknown values fall through to the same text as SM_OPENING_PROJECT.
			switch (iSpecialMessageModifier)
			{
				case SpecialMessageImportance.SM_ConfigFileChanged:
					sSpecialMessage = m_oEnv.GetResource(90136);
					break;

				case SpecialMessageImportance.SM_CUSTOM_CONFIG_FILE_WRITEBACK:
					sSpecialMessage = m_oEnv.GetResource(90148);
					break;

				case SpecialMessageImportance.SM_LOADING_PANEL_BACKGROUNDS:
					sSpecialMessage = m_oEnv.GetResource(90061);
					break;

				case SpecialMessageImportance.SM_OPENING_PROJECT:
				default:
					sSpecialMessage = m_oEnv.GetResource(90154);
					break;
			}
			return sSpecialMessage;
		}


		public virtual void DisplaySpecialMessage(int iSpecialMessageModifier)
		{
			DisplaySpecialMessage(iSpecialMessageModifier, null);
		}

		/// <summary>
		/// Shows a text in the modeless status form and returns at once. The caller closes it with
		/// EndSpecialMessage.
		/// </summary>
		public virtual void DisplaySpecialMessage(int iSpecialMessageModifier, Form oOwnerForm)
		{
			string sSpecialMessage;

			// A form that is already open is reused, and only its text changes.
			if (m_oBlankMessage == null)
			{
				m_oBlankMessage = new CBlankMessage();
			}

			sSpecialMessage = GetSpecialMessage(iSpecialMessageModifier);
			m_oBlankMessage.m_oTextBox.Text = sSpecialMessage;
			// With no owner given, any owner set by an earlier call stays in place.
			if (oOwnerForm!=null)
			{
				m_oBlankMessage.Owner = oOwnerForm;
			}
			// Show does not block, and Refresh paints the new text right away, so it is visible
			// even when the caller goes straight on with work on the same thread.
			m_oBlankMessage.Show();
			m_oBlankMessage.Refresh();
		}

		
		/// <summary>
		/// Does nothing when no status form is open.
		/// </summary>
		public virtual void EndSpecialMessage()
		{		
			if (m_oBlankMessage!=null)
			{
				m_oBlankMessage.Close();
				// Close disposes a modeless form, so the reference is cleared and the next
				// DisplaySpecialMessage creates a new one.
				m_oBlankMessage = null;
			}
		}
		#endregion
			  

		#region Helper Methods

		/// <summary>
		/// Resolves the node named in the extra details into its parent default node, its display
		/// name and its default display name, all returned through the ref parameters. On an early
		/// return it adds the generic line and leaves the outputs as the caller set them.
		/// </summary>
		public void ComputeValues(ref CDefaultNode oParent, ref string sDisplayName, 
			ref string sDefaultDisplayName, SortedList oAdditionalInformation, 
			ref ArrayList oErrorStrings)
		{
			CDefaultNode oConsideredNode = null;
			CTreeNode oInvolvedNode = null;
			string sNodeNameUnderConsideration = "";
			if (oAdditionalInformation==null)
			{
				oErrorStrings.Add(m_oEnv.GetResource(10102));
				return;
			}
            
			if (oAdditionalInformation.ContainsKey(CKeys.NodeUnderConsideration) == true)
			{
				oInvolvedNode = (CTreeNode) oAdditionalInformation[CKeys.NodeUnderConsideration];
			}
			else if (oAdditionalInformation.ContainsKey(CKeys.NodeNameUnderConsideration))
			{
				sNodeNameUnderConsideration = oAdditionalInformation[CKeys.NodeNameUnderConsideration].ToString();
				oConsideredNode = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[sNodeNameUnderConsideration];
			}
			else
			{
				sNodeNameUnderConsideration = "";
			}

			// An empty name counts as no name, so a name entry whose text is empty is rejected the
			// same way as a missing entry.
			if ((oInvolvedNode==null) && (sNodeNameUnderConsideration==""))
			{
				oErrorStrings.Add(m_oEnv.GetResource(10102));
				return;
			}
			
			// For a tree node at the root, m_oParent is null, so oParent stays unchanged and the
			// callers then report the generic line.
			if (oInvolvedNode!=null)
			{
				if (oInvolvedNode.m_oParent!=null)
				{
					oParent = oInvolvedNode.m_oParent.m_oDefaultNode;
				}
				sDisplayName = oInvolvedNode.m_sDisplayName;
				sDefaultDisplayName = oInvolvedNode.m_oDefaultNode.m_sDefaultDisplayName;
			}
			else if (sNodeNameUnderConsideration!="")
			{
				// A node known only by name has no separate display name, so both outputs get its
				// default display name and the parent comes from FindParent.
				oParent = m_oHelperClass.FindParent(oConsideredNode, m_oEnv);
				sDisplayName = oConsideredNode.m_sDefaultDisplayName;
				sDefaultDisplayName = sDisplayName;
			}
		}

		#endregion
	}
}
