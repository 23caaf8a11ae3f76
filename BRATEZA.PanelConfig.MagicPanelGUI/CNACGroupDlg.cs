/*
 * Lets the user move NAC nodes between an unassigned and an assigned list, then rebuilds the NAC
 * child nodes under the edited node on OK. m_ALstOriginalUnassigned holds the full pool of
 * candidates. m_oALstNewUnassigned stays row-for-row aligned with the unassigned list box, which
 * PopulateUnAssignedList refills from the pool according to the type of the first assigned node.
 * Add and Remove move nodes between the lists and the pool, repopulating when the filter may have
 * changed. OK hands the base the whole pool, deletes NAC nodes whose connected node was not added,
 * and creates new ones for the rest.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.Resources.CResourceID.MagicPanel;
using BRATEZA.PanelConfig.MagicPanelDependency.NACMgmtRelated;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CNACGroupDlg.
	/// </summary>
	public class CNACGroupDlg : CMgmtSubNodeBaseDialog
	{
		private CMagicPanelSpecificHelperClass m_oSpecificHelperClass;

		/// <summary>
		/// Assigned count at load time; OK subtracts the added-node count from it to decide whether
		/// anything changed.
		/// </summary>
		private int m_iInitialAssignedCount;

		/// <summary>
		/// Full pool of nodes that can still be assigned. Unlike the list-box mirror it is never
		/// filtered, so the filter can always be recomputed from it.
		/// </summary>
		protected System.Collections.ArrayList m_ALstOriginalUnassigned;
		/// <summary>
		/// Property name read from a resource. It is read on each candidate's parent to compare or
		/// test master slot numbers.
		/// </summary>
		private string m_sMasterSlotPropery;
		private System.ComponentModel.IContainer components = null;

		public CNACGroupDlg(CEnvironmentClass Env):base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_ALstOriginalUnassigned = new System.Collections.ArrayList();
			m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
			m_sMasterSlotPropery =  m_oEnv.GetResource(CMagicPanelStrings.MasterSlotNumber_rr62504);
		}

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load(sender,e);

			// Captured after the base load, so it reflects the lists the base filled.
			m_iInitialAssignedCount = m_oAlstOriginalAssigned.Count;

			m_ALstOriginalUnassigned.Clear();

			// The pool starts as a copy of what the base put in the unassigned list.
			m_ALstOriginalUnassigned.AddRange(m_oALstNewUnassigned);

			if(m_olst_NotAssigned!=null)
			{
				PopulateUnAssignedList();
			}
		}

		

		/// <summary>
		/// Rebuilds the unassigned list box and its node mirror together, so row i of one is node i
		/// of the other. With nothing assigned, the whole pool shows. Otherwise the first assigned
		/// node sets the reference type, and each pool node is kept only by the rule for its type
		/// pair. Pairs with no rule are left out.
		/// </summary>
		protected void PopulateUnAssignedList()
		{
			CTreeNode oNode;
			NACGroupType iType2;

			NACGroupType iType;
			m_olst_NotAssigned.Items.Clear();
			m_oALstNewUnassigned.Clear();
			if(m_olst_Assigned.Items.Count==0)
			{
				//populate all of the module nodes
				for(int i=0; i<m_ALstOriginalUnassigned.Count; i++)
				{
					oNode = (CTreeNode)m_ALstOriginalUnassigned[i];
					m_oALstNewUnassigned.Add(oNode);
					m_olst_NotAssigned.Items.Add(GetDisplayName(oNode));
				}
				return;
			}
			CTreeNode oAssignedNode = (CTreeNode)m_oALstNewAssigned[0];
			string sAssignedNode = oAssignedNode.GetNodeName();

			iType = m_oSpecificHelperClass.GetNACType(oAssignedNode, m_oEnv);

			m_oALstNewUnassigned.Clear();

			foreach(object oTmp in m_ALstOriginalUnassigned)
			{
				oNode = (CTreeNode)(oTmp);
				iType2 = (NACGroupType)(m_oSpecificHelperClass.GetNACType(oNode, m_oEnv));
				//Add onto Zone
				if((iType2 == NACGroupType.NACZone) && (iType == NACGroupType.NACZone))
				{
					CTreeNode oParentNode1 = m_oHelperClass.SetSelectedPPTypeNode(oNode, CMagicPanelNodeNames.AllLSNModules, true);
					CTreeNode oParentNode2 = m_oHelperClass.SetSelectedPPTypeNode(oAssignedNode, CMagicPanelNodeNames.AllLSNModules, true);
					if((oParentNode1!=null)&&(oParentNode2!=null))
					{
						if(oParentNode1==oParentNode2)
						{
							m_olst_NotAssigned.Items.Add(GetDisplayName(oNode));
							m_oALstNewUnassigned.Add(oNode);
						}
					}
				}
				//Add onto Device
				else if((iType2 == NACGroupType.MSS40x)  && (iType == NACGroupType.MSS40x))
				{
					string sTempDeviceCtrol;
					string sZoneDevCtrol;
					sTempDeviceCtrol = oNode.m_oParent.GetPropertyValue(m_sMasterSlotPropery);
					sZoneDevCtrol = oAssignedNode.m_oParent.GetPropertyValue(m_sMasterSlotPropery);
					// A device joins other devices only when both parents have equal master slot
					// numbers, compared as integers, and the protocols match.
					if(CBasicHelperClass.ConvertToInt(sTempDeviceCtrol) == CBasicHelperClass.ConvertToInt(sZoneDevCtrol))
					{
						if(m_oHelperClass.CompareProtocolForNACZones(m_oEnv, oAssignedNode , oNode))
						{
							m_olst_NotAssigned.Items.Add(GetDisplayName(oNode));
							m_oALstNewUnassigned.Add(oNode);
						}
					}
				}
				else if((iType2 == NACGroupType.Relays)  && (iType == NACGroupType.Relays))
				{
					if(m_oHelperClass.CompareProtocolForNACZones(m_oEnv ,oAssignedNode , oNode))
					{
						m_olst_NotAssigned.Items.Add(GetDisplayName(oNode));
						m_oALstNewUnassigned.Add(oNode);
					}
				}
					//Same Type
				else if(iType2 == iType)
				{
					m_olst_NotAssigned.Items.Add(GetDisplayName(oNode));
					m_oALstNewUnassigned.Add(oNode);
				}
					//Device into Relay
				else if((iType2 == NACGroupType.MSS40x)  && (iType == NACGroupType.Relays))
				{
					string sDevCtrol1;
					sDevCtrol1 = oNode.m_oParent.GetPropertyValue(m_sMasterSlotPropery);
					// A device joins relays only when its parent's master slot converts to 0.
					// Example: "0" goes on to the protocol check, while a value converting to 3 is
					// dropped.
					if(CBasicHelperClass.ConvertToInt(sDevCtrol1) ==0)
					{
						if(m_oHelperClass.CompareProtocolForNACZones(m_oEnv ,oAssignedNode , oNode))
						{
							m_olst_NotAssigned.Items.Add(GetDisplayName(oNode));
							m_oALstNewUnassigned.Add(oNode);
						}
					}
				}
					//Relay into Device
				else if((iType == NACGroupType.MSS40x) && (iType2 == NACGroupType.Relays))
				{
					bool bFlag =true;
					string sDevCtrol="";
					CTreeNode oTmpNode;
					// A relay joins devices only if every assigned node's parent has master slot
					// 0. The first nonzero value stops the scan and excludes the relay.
					foreach(object oTmp1 in m_oALstNewAssigned)
					{
						oTmpNode = (CTreeNode)oTmp1;
						sDevCtrol = oTmpNode.m_oParent.GetPropertyValue(m_sMasterSlotPropery);
						if(CBasicHelperClass.ConvertToInt(sDevCtrol)!=0)
						{
							bFlag =false;
							break;
						}
					}
					if(bFlag==true)			
					{
						if(m_oHelperClass.CompareProtocolForNACZones(m_oEnv, oAssignedNode , oNode))
						{
							m_olst_NotAssigned.Items.Add(GetDisplayName(oNode));
							m_oALstNewUnassigned.Add(oNode);
						}
					}
				}	
			}
		}


		/// <summary>
		/// Appends each selected row and its node to the assigned side and drops the node from the
		/// pool. It then removes the rows from the back so earlier indices stay valid. The filter
		/// is rebuilt after the first assignment, since the reference type exists only now. It is
		/// also rebuilt when a device or relay is added, since their rules depend on the assigned
		/// set.
		/// </summary>
		protected override void m_obtn_Add_Click(object sender, System.EventArgs e)
		{
			int iPrevAssignedCount = m_olst_Assigned.Items.Count;
			bool bRepopulate = false;
			int iOldIndex = 0;
			if(m_olst_NotAssigned.SelectedItems.Count>0)
			{
				foreach(int iIndex in m_olst_NotAssigned.SelectedIndices)
				{
					string sTemp = m_olst_NotAssigned.Items[iIndex].ToString();
					// Reads the node at the same index as the row, which relies on the mirror
					// staying aligned with the list box.
					CTreeNode oTmp = (CTreeNode)m_oALstNewUnassigned[iIndex];

					NACGroupType i = m_oSpecificHelperClass.GetNACType(oTmp, m_oEnv);

					m_olst_Assigned.Items.Add(sTemp);
					m_oALstNewAssigned.Add(oTmp);
					m_ALstOriginalUnassigned.Remove(oTmp);
					m_olst_Assigned.SelectedIndex = m_olst_Assigned.Items.Count - 1;
					if((i==NACGroupType.MSS40x) || (i==NACGroupType.Relays))
					{
						bRepopulate = true;
					}
				}

				// SelectedIndex gives the first selected row, which is used below to keep the
				// selection near where it was.
				iOldIndex = m_olst_NotAssigned.SelectedIndex;

				foreach(int iIndex in GetSelectedIndicesFromLast(m_olst_NotAssigned))
				{
					m_olst_NotAssigned.Items.RemoveAt(iIndex);
					m_oALstNewUnassigned.RemoveAt(iIndex);
				}
			}

			if((iPrevAssignedCount==0) || bRepopulate)
			{
				PopulateUnAssignedList();
			}

			// If the rebuilt list is shorter, the selection moves to its last row; an empty list
			// gets no selection.
			if(iOldIndex < m_olst_NotAssigned.Items.Count)
				m_olst_NotAssigned.SelectedIndex = iOldIndex;
			else if(m_olst_NotAssigned.Items.Count > 0)
				m_olst_NotAssigned.SelectedIndex = m_olst_NotAssigned.Items.Count - 1;
		}

		/// <summary>
		/// Moves selected assigned rows back into both the view and the pool, removing them from
		/// the back. Emptying the assigned side or removing a device triggers a rebuild from the
		/// pool, because the relay rule checks the master slot of every assigned node.
		/// </summary>
		protected override void m_obtn_Remove_Click(object sender, System.EventArgs e)
		{
			bool bFlag = false;
			if(m_olst_Assigned.SelectedItems.Count>0)
			{
				foreach(int iIndex in m_olst_Assigned.SelectedIndices)
				{
					string sTemp = m_olst_Assigned.Items[iIndex].ToString();
					CTreeNode oNode = (CTreeNode)m_oALstNewAssigned[iIndex];
					m_olst_NotAssigned.Items.Add(sTemp);
					m_oALstNewUnassigned.Add(oNode);
					m_ALstOriginalUnassigned.Add(oNode);
					if(m_oSpecificHelperClass.GetNACType(oNode, m_oEnv) == NACGroupType.MSS40x)
					{
						bFlag = true; 
					}
				}

				foreach(int iIndex in GetSelectedIndicesFromLast(m_olst_Assigned))
				{
					m_olst_Assigned.Items.RemoveAt(iIndex);
					m_oALstNewAssigned.RemoveAt(iIndex);

					if(iIndex < m_olst_Assigned.Items.Count)
						m_olst_Assigned.SelectedIndex = iIndex;
					else if(m_olst_Assigned.Items.Count > 0)
						m_olst_Assigned.SelectedIndex = m_olst_Assigned.Items.Count - 1;
				}
			}

			if((m_oALstNewAssigned.Count==0) || (bFlag))
			{
				m_oALstNewUnassigned.Clear();
				m_oALstNewUnassigned.AddRange(m_ALstOriginalUnassigned);
				PopulateUnAssignedList();
			}
		}


		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			// This gives the base OK a copy of the pool, so it sees every
			// unassigned node and not just the filtered view.
			ArrayList oViewUnassigned = m_oALstNewUnassigned;
			m_oALstNewUnassigned = new ArrayList(m_ALstOriginalUnassigned);
			// The flag is raised only for the duration of the base call and is false again when
			// the final check reads it.
			m_bDoNotCloseFormOnOK = true;

			base.cmdOK_Click(sender,e);

			m_bDoNotCloseFormOnOK = false;

			// On any result other than OK, the filtered view is restored so it matches the list
			// box again.
			if(m_oDialogResult != DialogResult.OK)
			{
				m_oALstNewUnassigned = oViewUnassigned;
			}

			int iAssignedCount = 0;
			// Example: 4 nodes assigned at load and 4 in the added list give 0, so with the
			// assigned list also empty, no rebuild happens.
			iAssignedCount=m_iInitialAssignedCount-m_oAllAddedNodes.Count;

			if(m_oDialogResult == DialogResult.OK)
			{
				if((m_oALstNewAssigned.Count !=0) || (iAssignedCount != 0))
				{
					CTreeNode oNode = null;

					string sPropName;
					string sPropValue;
					ArrayList oTmpNodesList = new ArrayList() ;
					sPropName =m_oEnv.GetResource(CMagicPanelStrings.Address_rr20012);
					CAddition oAddition =(CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
					CDeletion oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
					m_oDisplayMessges.DisplaySpecialMessage(0);


			
					int iInsertPos=0;
					CDefaultNode oDefaultNode;
					oDefaultNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.NAC]);
					oTmpNodesList.Clear();

					// Collects every NAC node under the edited node.
					m_oHelperClass.GetAllOfSpecificName(oTmpNodesList,m_oTreeNode,CMagicPanelNodeNames.NAC,false);

					ArrayList oConnectedModules = new ArrayList();
					for(int i=0; i< oTmpNodesList.Count; i++)
					{
						oNode = (CTreeNode)oTmpNodesList[i];
						oConnectedModules.Clear();
						m_oHelperClass.GetConnectedNodes(oNode,oConnectedModules,m_oEnv);
						// A NAC node whose first connected node is among the added nodes is kept,
						// and that node is taken off the list so it gets no second NAC node. Any
						// other NAC node is deleted. Whatever remains in the list after this loop
						// still needs a new NAC node.
						if(oConnectedModules.Count > 0 && m_oAllAddedNodes.Contains(oConnectedModules[0]))
						{
							m_oAllAddedNodes.Remove(oConnectedModules[0]);
						}
						else
						{
							oDeletion.DeleteNode(oNode,oNode.LinkedTreeNode);
						}
					}

					string sMastrSlot = m_oEnv.GetResource(20005);

					sPropValue=m_oTreeNode.GetPropertyValue(sMastrSlot);
					// Master slot and sub numbers go only onto the nodes that will get new NAC
					// entries, with the slot value taken from the edited node.
					AssignProperty(m_oAllAddedNodes,sMastrSlot,sPropValue,true);
					AssignSubNumbers(m_oAllAddedNodes,true);

				
					foreach(object oTmp in m_oAllAddedNodes)
					{
						oNode = (CTreeNode) oTmp;
						CTreeNode oNewNode;
						// Each new NAC node copies the address from its source node and is placed
						// under the edited node. The addition object adjusts its position, which
						// then advances by one so the next node lands after it.
						oNewNode = new CTreeNode(oDefaultNode);
						oNewNode.SetPropertyValue(sPropName,oNode.GetPropertyValue(sPropName));
						oNewNode.m_oParent = m_oTreeNode;

						iInsertPos = oAddition.AdjustInsertPosition(iInsertPos,true,m_oTreeNode,oNewNode,true,DragDropEffects.None);
						m_oHelperClass.AddNode(m_oTreeNode,oNewNode,iInsertPos);
						m_oHelperClass.AddToTree(m_oTreeViewNode,oNewNode,iInsertPos);
						m_oDependencyManager.UpdateDisplayNameOfNode(oNewNode,oNewNode.LinkedTreeNode);
						m_oDependencyManager.SetFont(oNewNode,false);
						iInsertPos++;
					}
					m_oDisplayMessges.EndSpecialMessage();
				}

				// m_bDoNotCloseFormOnOK was reset to false above, so a successful OK closes the
				// dialog here.
				if(m_bDoNotCloseFormOnOK==false)
				{
					Close();
				}
			}
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		
	}
}
