/*
 * Lets the user move tree nodes between an unassigned and an assigned list box, then writes the
 * result back to the nodes when OK is pressed. On load the dependency object supplies the assigned
 * and free nodes; both are sorted with the comparator and shown by display name. Each ArrayList is
 * kept index-aligned with its list box, so row i of a list box is always node i of its list, and
 * the Add/Remove handlers rely on this. On OK the assigned nodes get this node's property value
 * and fresh sub numbers, and the unassigned nodes are reset to "0". DisposeDialogEvents undoes the
 * load-time environment flag and the event hooks, and clears the lists.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CMgmtSubNodeBaseDialog : CDefaultDialog
	{
		/// <summary>
		/// Lowest sub number handed out; together with SUB_NUMBER_MAX it gives the range passed to
		/// FillUpWithFirstAvailable.
		/// </summary>
		protected const int SUB_NUMBER_START = 1;
		//the sub number is stored in CPU data, and MLP data has 
		//only 1 byte allocated, so panel sub number should not exceed 255, the same, ethernet
		//also has 1 byte allocated for panel sub number
		protected const int SUB_NUMBER_MAX = 255;

		/// <summary>
		/// Filled on OK with every node in the assigned list before the list is narrowed down to
		/// the nodes that still need a sub number.
		/// </summary>
		protected ArrayList m_oAllAddedNodes;
		/// <summary>
		/// Holds the assigned nodes found at load; on OK it is narrowed to the nodes that keep
		/// their current sub number, and then each newly numbered node is added to it.
		/// </summary>
		protected ArrayList m_oAlstOriginalAssigned;
		/// <summary>
		/// Working copy of the assigned side, index-aligned with m_olst_Assigned.
		/// </summary>
		protected ArrayList m_oALstNewAssigned;
		/// <summary>
		/// Working copy of the unassigned side, index-aligned with m_olst_NotAssigned.
		/// </summary>
		protected ArrayList m_oALstNewUnassigned;
		/// <summary>
		/// Snapshot of the free nodes taken at load, before any Add or Remove, so OK can tell which
		/// of them were assigned in this session.
		/// </summary>
		ArrayList m_oInitialUnassigned = null;
		
		/// <summary>
		/// Derived dialogs may set one of these names to "" in their constructor; the load then
		/// skips that lookup, leaves the control null, and RegisterEvents does not hook it.
		/// </summary>
		protected string m_sAddButtonControlName;
		protected string m_sRemoveButtonControlName;
		protected string m_sLeftListControlName;
		protected string m_sRightListControlName;
		
		// Control objects
		protected ListBox m_olst_NotAssigned, m_olst_Assigned;
		protected Button m_obtn_Add, m_obtn_Remove, m_obtn_OK, m_obtn_Cancel,m_obtn_Help,m_obtn_Security;
		protected GroupBox m_ogrp_NotAssigned,m_ogrp_Assigned;
		
		// Dependency manager
		protected CMagicPanelSpecificHelperClass m_oHelperClass = null;
		protected CDependencyManager m_oDependencyManager;
		protected CNodeDependency m_oNodeDependency;

		protected CDisplayMessages m_oDisplayMessges;
		private string m_sSlotNumberPropertyName;
		private int m_iBtnDistX,m_iBtnDistY;
		/// <summary>
		/// Shared sort order for both lists; sorting before each refill is what keeps list box rows
		/// and ArrayList entries aligned.
		/// </summary>
		protected CTreeNodeComparator m_oComparator;
		/// <summary>
		/// Set in KeyDown when a key has been used as a shortcut, read in KeyPress to swallow the
		/// matching character, and cleared in KeyUp.
		/// </summary>
		protected bool m_bKeyPressHandled;
		/// <summary>
		/// Only names and helpers are set here; the lists, controls and dependency objects are
		/// created or looked up in CNodeDialog_Load.
		/// </summary>
		public CMgmtSubNodeBaseDialog(CEnvironmentClass Env):base(Env)
		{
			m_sSlotNumberPropertyName = m_oEnv.GetResource(20008); 
			m_oDependencyManager = null;

			m_sAddButtonControlName = "m_obtn_Add";
			m_sRemoveButtonControlName = "m_obtn_Remove";
			m_sLeftListControlName = "m_olst_NotAssigned";
			m_sRightListControlName = "m_olst_Assigned";

			m_oComparator = new CTreeNodeComparator(m_oEnv);
			m_bKeyPressHandled = false;

		}
		/// <summary>
		/// Builds the text of a list row: the node's display name, plus, when the helper finds a
		/// related AllPanelModules node, that node's slot value and default display name in
		/// brackets. For example, "Out1" under a node with slot value "3" and default name "Module"
		/// gives "Out1 ( 3 Module )"; with no such node the result is just "Out1".
		/// </summary>
		protected string GetDisplayName(CTreeNode oTreeNode)
		{
			string sRetVal = ""; 
			string sPropertyValue;
			CTreeNode oTemp = null;
			sPropertyValue = General.DefaultPropertyNotFound;
			
			oTemp = m_oHelperClass.SetSelectedPPTypeNode(oTreeNode,CMagicPanelNodeNames.AllPanelModules,true);
			if(oTemp != null)
			{
				sPropertyValue = oTemp.GetPropertyValue(m_sSlotNumberPropertyName);
				sRetVal = " ( " + sPropertyValue + " " + oTemp.m_oDefaultNode.m_sDefaultDisplayName +" )";
			}
			else
			{
				sRetVal = "";
			}
			
			sRetVal = oTreeNode.m_sDisplayName + sRetVal;

			return sRetVal;
		}

		/// <summary>
		/// Order matters here: the lists are created first, the environment objects are fetched,
		/// base load runs, the controls are looked up by name, and only then are the lists filled,
		/// the events hooked and the first layout done.
		/// </summary>
		protected override void CNodeDialog_Load(System.Object sender, System.EventArgs e)
		{
			System.Drawing.Icon icon = null;

			System.Drawing.Bitmap bmp = null;

			m_oHelperClass = new CMagicPanelSpecificHelperClass();
			//RemovableSimpleLogicalOutput Gruppen oder RemovableSimpleLogicalInput Gruppen nicht löschen!
			m_oEnv.AttachObject(CManagementDependencyBaseClass.DoNotDeleteEmptyGroups,CManagementDependencyBaseClass.DoNotDeleteEmptyGroups);
			m_oAllAddedNodes = new ArrayList();
			m_oAlstOriginalAssigned = new ArrayList();
			m_oALstNewAssigned = new ArrayList();
			m_oALstNewUnassigned = new ArrayList();
			m_oInitialUnassigned = new ArrayList();

			m_oAllAddedNodes.Clear();
			m_oAlstOriginalAssigned.Clear();
			m_oALstNewAssigned.Clear();
			m_oALstNewUnassigned.Clear();

			// Fetched only when still null, so a derived dialog can supply its own instances
			// beforehand.
			if(m_oDependencyManager == null)
			{
				m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			}
			if(m_oDisplayMessges == null)
			{
				m_oDisplayMessges = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
			}

			base.CNodeDialog_Load(sender,e);

			//Allow for maximize
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			

			// The extension test is case-insensitive; an ICO file is converted to a bitmap, a BMP
			// file is loaded directly, and any load failure leaves bmp null so the dialog keeps
			// its current icon.
			string icoFile = m_oEnv.m_sIconFilesPath + m_oTreeNode.m_oDefaultNode.m_sIconFile;
			if(icoFile.ToUpper().EndsWith("ICO"))
			{
				try
				{
					icon = new System.Drawing.Icon(icoFile);
					bmp = icon.ToBitmap();
				}
				catch(Exception)
				{
					bmp = null;
				}
			}
			else if (icoFile.ToUpper().EndsWith("BMP"))
			{
				try
				{
					bmp = new Bitmap(icoFile);					
				}
				catch(Exception)
				{
					bmp = null;
				}
			}


			// White is made transparent before the bitmap is turned into an icon handle.
			if(bmp != null)
			{
				bmp.MakeTransparent(Color.White);
				System.Drawing.Icon dlgIcon = System.Drawing.Icon.FromHandle(bmp.GetHicon());
				this.Icon = dlgIcon;
			}
			#region Default Controls Assignment
			//Logic area
			m_oNodeDependency = m_oDependencyManager.GetDependencyObject(m_oTreeNode.GetNodeName());

			// The casts below throw if a control under that name has another type.
			if(m_sAddButtonControlName != "")
			{
				m_obtn_Add = (Button)m_oControlList[m_sAddButtonControlName];
			}
			if(m_sRemoveButtonControlName != "")
			{
				m_obtn_Remove = (Button)m_oControlList[m_sRemoveButtonControlName];
			}
			if(m_sLeftListControlName != "")
			{
				m_olst_NotAssigned = (ListBox)m_oControlList[m_sLeftListControlName];
			}
			if(m_sRightListControlName != "")
			{
				m_olst_Assigned = (ListBox)m_oControlList[m_sRightListControlName];
			}

			m_ogrp_NotAssigned = (GroupBox)m_oControlList["m_ogrp_Unassigned"];
			m_ogrp_Assigned = (GroupBox)m_oControlList["m_ogrp_Assigned"];


			m_obtn_OK = (Button)m_oControlList["m_obtn_ok"];
			m_obtn_Cancel = (Button)m_oControlList["m_obtn_cancel"];
			m_obtn_Help = (Button)m_oControlList["m_obtn_help"];
			m_obtn_Security = (Button)m_oControlList["m_obtn_security"];
			#endregion

			if(m_oNodeDependency != null)
			{
				int i;
				// Dependency objects of another type make this cast throw; the exception is
				// swallowed, so only the flag is skipped and loading goes on.
				try
				{	
					((CManagementDependencyBaseClass)m_oNodeDependency).EmptyGroupsNotToBeDeleted = true;
				}
				catch(Exception)
				{
				}
				((CSingleLogicalClassDependency)m_oNodeDependency).GetAssignedAndFreeNodes(m_oAlstOriginalAssigned,m_oALstNewUnassigned,m_oTreeNode);
				// Taken before either list is sorted or changed, so it holds the free nodes
				// exactly as the dependency returned them.
				m_oInitialUnassigned.AddRange(m_oALstNewUnassigned);

				if(m_olst_Assigned != null)
				{
					m_olst_Assigned.Items.Clear();
					// Sorting the original list before filling the box, and copying it afterwards
					// into m_oALstNewAssigned, gives that copy the same order as the rows.
					m_oAlstOriginalAssigned.Sort(m_oComparator);
					for(i=0;i < m_oAlstOriginalAssigned.Count ; i++)
					{
						CTreeNode oNode = (CTreeNode) m_oAlstOriginalAssigned[i];
						m_olst_Assigned.Items.Add(GetDisplayName( oNode));
					}
				}

				m_oALstNewAssigned.AddRange(m_oAlstOriginalAssigned);

				if(m_olst_NotAssigned!= null)
				{
					m_olst_NotAssigned.Items.Clear();
					m_oALstNewUnassigned.Sort(m_oComparator);
					for(i=0;i < m_oALstNewUnassigned.Count ; i++)
					{
						CTreeNode oNode = (CTreeNode) m_oALstNewUnassigned[i];
						m_olst_NotAssigned.Items.Add(GetDisplayName(oNode));
					}
				}
			}
			
			// Hooked after the lists are filled, so filling them raises none of these handlers.
			RegisterEvents();

			m_iBtnDistY = this.Size.Height - m_obtn_OK.Location.Y - m_obtn_OK.Size.Height;
			m_iBtnDistX = this.Size.Width - m_obtn_Help.Location.X - m_obtn_Help.Width;
			// Lays out the controls once for the starting size; later layouts come from the Resize
			// event.
			CMgmtSubNodeBaseDialog_Resize(null,null);

		}

		/// <summary>
		/// Null controls are skipped, so a dialog that blanked a control name gets no handlers for
		/// it.
		/// </summary>
		protected virtual void RegisterEvents()
		{
			if(m_obtn_Add != null)
			{
				m_obtn_Add.Click +=new EventHandler(m_obtn_Add_Click);
			}
			if(m_obtn_Remove != null)
			{
				m_obtn_Remove.Click +=new EventHandler(m_obtn_Remove_Click);
			}
			if(m_olst_NotAssigned != null)
			{
				m_olst_NotAssigned.DoubleClick +=new EventHandler(this.m_olst_NotAssigned_DoubleClick);
				m_olst_NotAssigned.KeyDown +=new KeyEventHandler(m_olst_NotAssigned_KeyDown);
				m_olst_NotAssigned.KeyPress +=new KeyPressEventHandler(m_olst_NotAssigned_KeyPress);
				m_olst_NotAssigned.KeyUp +=new KeyEventHandler(m_olst_NotAssigned_KeyUp); //eventhandler because of KeyPresseventhandler does not work for ctrl a 
			}
			if(m_olst_Assigned != null)
			{
				m_olst_Assigned.DoubleClick +=new EventHandler(this.m_olst_Assigned_DoubleClick);
				m_olst_Assigned.KeyDown +=new KeyEventHandler(m_olst_Assigned_KeyDown);
				// The assigned list reuses the unassigned list's KeyPress and KeyUp handlers, as
				// these only read and reset the shared m_bKeyPressHandled flag.
				m_olst_Assigned.KeyPress +=new KeyPressEventHandler(m_olst_NotAssigned_KeyPress);
				m_olst_Assigned.KeyUp +=new KeyEventHandler(m_olst_NotAssigned_KeyUp); //eventhandler because of KeyPresseventhandler does not work for ctrl a 
			}
			
			this.Resize +=new EventHandler(CMgmtSubNodeBaseDialog_Resize);
		}

		/// <summary>
		/// The selected rows, highest first, so that removing one row does not shift the rows
		/// still to be removed. The indices are copied, as removing rows changes the selection.
		/// </summary>
		protected int[] GetSelectedIndicesFromLast(ListBox oList)
		{
			int[] aiSelected = new int[oList.SelectedIndices.Count];
			oList.SelectedIndices.CopyTo(aiSelected, 0);
			Array.Sort(aiSelected);
			Array.Reverse(aiSelected);
			return aiSelected;
		}

		/// <summary>
		/// Moves the selected unassigned nodes to the assigned side in three steps: append them to
		/// m_oALstNewAssigned, re-sort it and rebuild the assigned box, then delete the moved rows
		/// from the unassigned box and list together.
		/// </summary>
		protected virtual void m_obtn_Add_Click(System.Object sender, System.EventArgs e)
		{
			if(m_olst_NotAssigned.SelectedItems.Count > 0)
			{

				// Shows an error box and adds nothing once the assigned box already holds
				// SUB_NUMBER_MAX rows.
				if(m_olst_Assigned.Items.Count == SUB_NUMBER_MAX)
				{

					CMessageBox.Show(m_oEnv.GetResource(10401),
						m_oEnv.m_sGeneralCaption,
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Error);
					
					return;
				}
				int iIndex;
				CTreeNode oNode;
				// Row indices map straight to m_oALstNewUnassigned because the box and the list
				// are kept in the same order.
				foreach (int i in m_olst_NotAssigned.SelectedIndices)
				{
					iIndex = (int) i;
					oNode = (CTreeNode) m_oALstNewUnassigned[iIndex];
					m_oALstNewAssigned.Add(oNode);
				}

				//Added
				m_olst_Assigned.Items.Clear();
				// Rebuilding the box from the re-sorted list keeps row i equal to node i after new
				// nodes were added at the end.
				m_oALstNewAssigned.Sort(m_oComparator);
				foreach(object oObject in m_oALstNewAssigned)
				{
					oNode = (CTreeNode) oObject;
					m_olst_Assigned.Items.Add(GetDisplayName(oNode));
					m_olst_Assigned.SelectedIndex = m_olst_Assigned.Items.Count -1;
				}

				//Removed
				foreach (int i in GetSelectedIndicesFromLast(m_olst_NotAssigned))
				{
					iIndex = (int) i;

					// Rows go from the highest index down: with rows 1 and 3 of 5 selected, row 3
					// goes first, then row 1, leaving rows 0, 2 and 4. Box and list lose the same
					// index, so they stay aligned.
					m_olst_NotAssigned.Items.RemoveAt(iIndex);
					m_oALstNewUnassigned.RemoveAt(iIndex);

					// Moves the selection to the row that slid into the removed place, or to the
					// new last row when the removed row was last; an emptied box gets no
					// selection.
					if(iIndex < m_olst_NotAssigned.Items.Count)
					{
						m_olst_NotAssigned.SelectedIndex = iIndex;
					}
					else
					{
						if(m_olst_NotAssigned.Items.Count >0)
						{
							m_olst_NotAssigned.SelectedIndex = m_olst_NotAssigned.Items.Count -1;
						}
					}
				}
			}
		}

		/// <summary>
		/// Mirror of m_obtn_Add_Click for the other direction, without a count limit: the selected
		/// assigned nodes are appended to the unassigned list, the unassigned box is rebuilt
		/// sorted, and the moved rows are removed from the assigned box and list.
		/// </summary>
		protected virtual void m_obtn_Remove_Click(System.Object sender, System.EventArgs e)
		{

			if(m_olst_Assigned.SelectedItems.Count > 0)
			{
				int iIndex;
				CTreeNode oNode;
				// Row indices map straight to m_oALstNewAssigned, relying on the same alignment as
				// in the add handler.
				foreach (int i in m_olst_Assigned.SelectedIndices)
				{
					iIndex = (int) i;
					oNode = (CTreeNode) m_oALstNewAssigned[iIndex];
					m_oALstNewUnassigned.Add(oNode);
				}

				//Added
				m_olst_NotAssigned.Items.Clear();
				m_oALstNewUnassigned.Sort(m_oComparator);
				foreach(object oObject in m_oALstNewUnassigned)
				{
					oNode = (CTreeNode) oObject;
					m_olst_NotAssigned.Items.Add(GetDisplayName(oNode));
				}

				//Removed
				foreach (int i in GetSelectedIndicesFromLast(m_olst_Assigned))
				{
					iIndex = (int) i;
					// Removing from the highest index down keeps the lower indices still to be
					// removed valid.
					m_olst_Assigned.Items.RemoveAt(iIndex);
					m_oALstNewAssigned.RemoveAt(iIndex);

					if(iIndex < m_olst_Assigned.Items.Count)
					{
						m_olst_Assigned.SelectedIndex = iIndex;
					}
					else
					{
						if(m_olst_Assigned.Items.Count >0)
						{
							m_olst_Assigned.SelectedIndex = m_olst_Assigned.Items.Count -1;
						}
					}
				}
			}

		}
		/// <summary>
		/// Double-click does the same as Add, and the assigned list's double-click the same as
		/// Remove.
		/// </summary>
		protected virtual void m_olst_NotAssigned_DoubleClick(System.Object sender, System.EventArgs e)
		{
			m_obtn_Add_Click(null,null);
		}
		protected virtual void m_olst_Assigned_DoubleClick(System.Object sender, System.EventArgs e)
		{
			m_obtn_Remove_Click(null,null);
		}
		/// <summary>
		/// Gives each node in the list a sub number unless its default property modifier for that
		/// key is marked NeverSave. Each node is added to m_oAlstOriginalAssigned right after it is
		/// handled, so the next node in the loop sees its number as taken; the order of the list
		/// therefore decides who gets which number.
		/// </summary>
		protected virtual void AssignSubNumbers(ArrayList list,bool bUpdateDisplayName)
		{
			foreach(object oObject in list)
			{
				//never save subNo. if the property is marked as never saved
				string subNoKey=m_oEnv.GetResource(20012);
				bool bAssignSubNo=false;
				CTreeNode node=(CTreeNode)oObject;
				CPropertyModifiers subNoPropertyStatistics;
				// This is the same resource key that cmdOK_Click reads into sReverseIndex.
				subNoPropertyStatistics=node.m_oDefaultNode.GetDefaultPropertyModifier(subNoKey);
				if(subNoPropertyStatistics!=null)
				{
					bAssignSubNo=subNoPropertyStatistics.NeverSave;
				}
				if(!bAssignSubNo)
				{
					// m_oAlstOriginalAssigned is passed in as the set of nodes whose numbers are
					// already in use, within SUB_NUMBER_START to SUB_NUMBER_MAX.
					m_oHelperClass.FillUpWithFirstAvailable((CTreeNode)oObject, m_oAlstOriginalAssigned, subNoKey, SUB_NUMBER_MAX,SUB_NUMBER_START);
				}
				m_oAlstOriginalAssigned.Add((CTreeNode)oObject);
				if(bUpdateDisplayName)
				{
					m_oDependencyManager.UpdateDisplayNameOfNode((CTreeNode)oObject,((CTreeNode)oObject).LinkedTreeNode);
				}
			}//foreach
		}//void AssignSubNumbers(ArrayList list)
		/// <summary>
		/// Sets one property on every node in the list, and for each node passes a copy of its
		/// properties from before the change to CheckForAllSets.
		/// </summary>
		protected virtual void AssignProperty(ArrayList list,string sPropertyName,string sValue, bool bUpdateDisplayName)
		{
			//ReverseIndex: Afterwards we have to set the revese index from the 
			//new assigned und unassigned group  
			//Cable: Afterwards we have to check sets ( Safetylooping, ...)

			ArrayList oOldProperties = new ArrayList();
			CTreeNode oNode;
			CSetConNodeDeletion oConDel = new CSetConNodeDeletion(m_oEnv);
			oConDel.StoreInformation = true;
			foreach(object oObject in list)
			{	

				oNode = (CTreeNode) oObject;
				oOldProperties.Clear();
				// The old values have to be copied before SetPropertyValue overwrites them, or
				// CheckForAllSets would get nothing to compare with.
				oNode.CopyAllProperties(oOldProperties,null);
				oNode.SetPropertyValue(sPropertyName,sValue);
				if(bUpdateDisplayName)
				{
					m_oDependencyManager.UpdateDisplayNameOfNode((CTreeNode)oObject,((CTreeNode)oObject).LinkedTreeNode);
				}
				// The shared oConDel has StoreInformation set, and its data is cleared once all
				// nodes have been handled.
				oConDel.CheckForAllSets(oNode,oOldProperties,true,false);
			}
			oOldProperties.Clear();
			oConDel.ClearAllData();
			oOldProperties = null;
			oConDel= null;
		}
		/// <summary>
		/// Applies the edited assignment when the base OK handling reports DialogResult.OK. In
		/// order, it deletes certain connected nodes, writes the property values, decides which
		/// assigned nodes need a sub number and numbers them, records outputs that became assigned,
		/// and finally closes the form.
		/// </summary>
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			bool bLastValue = false;
			string sPropertyName = m_oEnv.GetResource(20005);
			string sReverseIndex = m_oEnv.GetResource(20012);
			// A caller that had already set m_bDoNotCloseFormOnOK is treated as owning the
			// progress message, so the message is shown and ended here only when the flag was
			// clear.
			bLastValue = m_bDoNotCloseFormOnOK;
			if(!bLastValue)
			{
				m_oDisplayMessges.DisplaySpecialMessage(0);
			}

			// The flag is forced on so the base handler does not close the form before the nodes
			// are updated; the caller's value is restored right after.
			m_bDoNotCloseFormOnOK = true;
			base.cmdOK_Click(sender,e);
			m_bDoNotCloseFormOnOK = bLastValue;

			if(m_oDialogResult == DialogResult.OK)
			{
				//update the slotnumber
				int i;
				CTreeNode oNode;
				// This node's own value of the property is what every assigned node receives.
				string sValue = m_oTreeNode.GetPropertyValue(sPropertyName);
				ArrayList freeNodes = new ArrayList();
				//delete removed output nodes
				CDeletion oDeletion = (CDeletion) m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
				foreach(CTreeNode oRemovedNode in m_oALstNewUnassigned)
				{
					m_oHelperClass.GetConnectedNodes(oRemovedNode,freeNodes,m_oEnv);
					// The connected node is deleted only when the helper's list holds exactly one
					// node.
					if(freeNodes.Count == 1)
					{
						CTreeNode oNodeToDelete = (CTreeNode) freeNodes[0];
						oDeletion.DeleteNode(oNodeToDelete,oNodeToDelete.LinkedTreeNode);
					}
					
				}
				AssignProperty(m_oALstNewAssigned,sPropertyName,sValue,true);
				// The unassigned nodes get "0" for both the property and the sub number key.
				AssignProperty(m_oALstNewUnassigned,sPropertyName,"0",true);
				AssignProperty(m_oALstNewUnassigned,sReverseIndex,"0",true);
				m_oAllAddedNodes.AddRange(m_oALstNewAssigned);
				// i only advances when the node at i stays in the list; after a Remove the next
				// node has slid into slot i.
				for( i=0; i < m_oAlstOriginalAssigned.Count; )
				{
					oNode = (CTreeNode) (m_oAlstOriginalAssigned[i]);
					// Nodes moved to the unassigned side were just given "0" here, so they also
					// fall into this branch.
					if(oNode.GetPropertyValue(sReverseIndex) == "" ||
						oNode.GetPropertyValue(sReverseIndex) == "0")
					{
						// When the only newly assigned node is this one, it stays in the original
						// list and is dropped from the nodes to number.
						if(m_oALstNewAssigned.Count == 1 && m_oALstNewAssigned.Contains(oNode))
						{
							m_oALstNewAssigned.Remove(oNode);
							i++;
						}
						else
						{
							m_oAlstOriginalAssigned.Remove(oNode);
						}
					}
					else
					{
						// A node that still has a sub number keeps it: it stays in the original
						// list and needs no new number. For example, with original {A=5, B=0} and
						// assigned {A, B, C}, the loop leaves original {A} and the list to number
						// {B, C}, with 5 counted as taken.
						m_oALstNewAssigned.Remove(oNode);
						i++;
					}
				}

				AssignSubNumbers(m_oALstNewAssigned,true);
				
				try
				{
					// Outputs are recognised by testing only the first initially free node; any
					// exception in this block is swallowed.
					if(m_oInitialUnassigned != null && m_oInitialUnassigned.Count > 0)
					{
						CTreeNode oFirstUnassNode = (CTreeNode) m_oInitialUnassigned[0];
						if(this.m_oHelperClass.IsOutputNode(m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20010),oFirstUnassNode)))
						{
							ArrayList oNewOutputs = (ArrayList) m_oEnv.GetObject(CEnvironmentClassKeys.NewOutputs);
							if(oNewOutputs == null)
							{
								oNewOutputs = new ArrayList();
								m_oEnv.AttachObject(CEnvironmentClassKeys.NewOutputs,oNewOutputs);
							}
							foreach(CTreeNode oUnassignedOutput in m_oInitialUnassigned)
							{
								
								// A value above 0 means that this initially free node received
								// this node's property value on the assigned side.
								if(CBasicHelperClass.ConvertToInt(oUnassignedOutput.GetPropertyValue(sPropertyName)) > 0)
								{
									
									m_oHelperClass.CheckForSelectionAndCorrect(oUnassignedOutput,m_oEnv,true);
									oNewOutputs.Add(oUnassignedOutput);
								}

							}

						}
					}
				}
				catch{}

				// Marks the configuration as changed even when the lists were left as they were.
				m_oEnv.m_bConfigFileChanged = true;

				if(!bLastValue)
				{
					m_oDisplayMessges.EndSpecialMessage();
				}

				if(!m_bDoNotCloseFormOnOK)
				{
					this.Close();
				}
			}//if(m_oDialogResult == DialogResult.OK)
			else
			{
				m_oDisplayMessges.EndSpecialMessage();
			}
		}
		/// <summary>
		/// Undoes the load: it removes the environment object, clears EmptyGroupsNotToBeDeleted
		/// again, unhooks the events, and drops the lists and helpers.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			try
			{
				if(m_oEnv!= null)
				{
					m_oEnv.RemoveObject(CManagementDependencyBaseClass.DoNotDeleteEmptyGroups);
				}
			}
			catch(Exception)
			{
			}
			base.DisposeDialogEvents();

			//Logic area
			if(m_oNodeDependency != null)
			{
				try
				{	
					((CManagementDependencyBaseClass)m_oNodeDependency).EmptyGroupsNotToBeDeleted = false;
				}
				catch(Exception)
				{
				}
			}

			// Removing a new delegate works because delegates with the same target and method
			// compare equal.
			if(m_obtn_Add != null)
			{
				m_obtn_Add.Click -=new EventHandler(m_obtn_Add_Click);
			}
			if(m_obtn_Remove != null)
			{
				m_obtn_Remove.Click -=new EventHandler(m_obtn_Remove_Click);
			}
			if(m_olst_NotAssigned != null)
			{
				m_olst_NotAssigned.DoubleClick -=new EventHandler(this.m_olst_NotAssigned_DoubleClick);
				m_olst_NotAssigned.KeyDown -=new KeyEventHandler(m_olst_NotAssigned_KeyDown);
				m_olst_NotAssigned.KeyPress -=new KeyPressEventHandler(m_olst_NotAssigned_KeyPress);
				m_olst_NotAssigned.KeyUp -=new KeyEventHandler(m_olst_NotAssigned_KeyUp);
				m_olst_NotAssigned.Items.Clear();
				m_olst_NotAssigned = null;
			}
			if(m_olst_Assigned != null)
			{
				m_olst_Assigned.DoubleClick -=new EventHandler(this.m_olst_Assigned_DoubleClick);
				m_olst_Assigned.KeyDown -=new KeyEventHandler(m_olst_Assigned_KeyDown);
				m_olst_Assigned.KeyPress -=new KeyPressEventHandler(m_olst_NotAssigned_KeyPress);
				m_olst_Assigned.KeyUp -=new KeyEventHandler(m_olst_NotAssigned_KeyUp);
				m_olst_Assigned.Items.Clear();
				m_olst_Assigned = null;
			}

			this.Resize -=new EventHandler(CMgmtSubNodeBaseDialog_Resize);


			m_oAlstOriginalAssigned.Clear();
			m_oALstNewAssigned.Clear();
			m_oALstNewUnassigned.Clear();
			m_oAllAddedNodes.Clear();


			m_oAlstOriginalAssigned = null;
			m_oALstNewAssigned = null;
			m_oALstNewUnassigned = null;
			m_oAllAddedNodes = null;

			m_obtn_Add = null;
			m_obtn_Remove = null;
			m_oDependencyManager = null;
			m_oHelperClass = null;
			m_oDisplayMessges = null;

		}

		/// <summary>
		/// Lays out the form around its centre. For a form 600 wide, Add goes to x=280 and the left
		/// group becomes 260 wide; the right group starts 50 further right at x=330 and is
		/// 600-330-10=260 wide. The list boxes are 15 narrower and 25 shorter than their groups.
		/// </summary>
		protected virtual void CMgmtSubNodeBaseDialog_Resize(object sender, System.EventArgs e)
		{
			int iAddBtnX;
			int iAddBtnY;

			int iNotAssgGrpWidth;
			int iNotAssgGrpHeight;
			int iAssgGrpX;
			int iAssgGrpWidth;
			int iAssgGrpHeight;
			int iHelpBtnX;
			int iHelpBtnY;
			// Every control used below is read without a null check, so each must have been found
			// during load.
			iAddBtnX = (this.Size.Width / 2)-20;
			iAddBtnY = (this.Size.Height / 2);
			m_obtn_Add.Location = new Point(iAddBtnX,iAddBtnY);
			m_obtn_Remove.Location = new Point(iAddBtnX,iAddBtnY + 40);

			iNotAssgGrpWidth = m_obtn_Add.Location.X - 20;
			iNotAssgGrpHeight = this.Size.Height - (m_ogrp_NotAssigned.Location.X) - 180;
			m_ogrp_NotAssigned.Size = new Size(iNotAssgGrpWidth,iNotAssgGrpHeight);


			iAssgGrpX = m_obtn_Add.Location.X + 40 + 10; //10 border
			m_ogrp_Assigned.Location = new Point(iAssgGrpX,m_ogrp_Assigned.Location.Y);
			iAssgGrpWidth = this.Size.Width - m_ogrp_Assigned.Location.X - 10;  //10 border
			iAssgGrpHeight = iNotAssgGrpHeight;
			m_ogrp_Assigned.Size = new Size(iAssgGrpWidth,iAssgGrpHeight);

			m_olst_NotAssigned.Size = new Size(m_ogrp_NotAssigned.Size.Width - 15,m_ogrp_NotAssigned.Size.Height -25 );

			m_olst_Assigned.Size = new Size(m_ogrp_Assigned.Size.Width - 15,m_ogrp_Assigned.Size.Height - 25);


			// The bottom buttons are placed right to left from Help, with 20 pixels between them;
			// Security keeps its x and only takes the new y.
			iHelpBtnX = this.Size.Width - 86;
			iHelpBtnY = (this.Size.Height - 56);
			m_obtn_Help.Location = new Point(iHelpBtnX,iHelpBtnY);

			iHelpBtnX = iHelpBtnX - 20 - m_obtn_Cancel.Size.Width;
			m_obtn_Cancel.Location = new Point(iHelpBtnX,iHelpBtnY);

			iHelpBtnX = iHelpBtnX - 20 - m_obtn_OK.Size.Width;
			m_obtn_OK.Location = new Point(iHelpBtnX,iHelpBtnY);

			m_obtn_Security.Location = new Point(m_obtn_Security.Location.X,iHelpBtnY);
			this.Refresh();
			
		}

		#region Event handlers
		/// <summary>
		/// Ctrl+A adds the selected rows and Space does the same; any other Ctrl combination is
		/// swallowed too, because e.Handled and the flag are set before the key is tested.
		/// </summary>
		protected void m_olst_NotAssigned_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.Control)
			{
				e.Handled = true;
				m_bKeyPressHandled = true;
				if(e.KeyValue == (int) Keys.A)
				{
					m_obtn_Add_Click(null,null);
				}
			}
			else if(e.KeyData == Keys.Space)
			{
				e.Handled = true;
				m_bKeyPressHandled = true;
				m_obtn_Add_Click(null,null);
			}
		}
		protected void m_olst_NotAssigned_KeyPress(object sender, KeyPressEventArgs e)
		{
			//only in keyup the event can be set to false, because if already in keypress
			//wrong events are fired such as for alpha keys
			e.Handled = m_bKeyPressHandled;
		}
		/// <summary>
		/// Clearing the flag here, rather than in KeyPress, keeps it set for the character events
		/// that follow a handled KeyDown.
		/// </summary>
		protected void m_olst_NotAssigned_KeyUp(object sender, KeyEventArgs e)
		{
			this.m_bKeyPressHandled = false;
		}
		/// <summary>
		/// Same as the unassigned list's KeyDown, but Ctrl+R or Space removes the selected rows.
		/// </summary>
		private void m_olst_Assigned_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.Control)
			{
				e.Handled = true;
				m_bKeyPressHandled = true;
				if(e.KeyValue == (int) Keys.R)
				{
					m_obtn_Remove_Click(null,null);
				}
			}
			else if(e.KeyData == Keys.Space)
			{
				e.Handled = true;
				m_bKeyPressHandled = true;
				m_obtn_Remove_Click(null,null);
			}
		}
		#endregion Event handlers

	}
}
