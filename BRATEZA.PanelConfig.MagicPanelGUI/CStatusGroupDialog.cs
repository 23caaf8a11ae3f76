/*
 * Edits a status group node on top of the management sub-node base dialog. On load, the status
 * group dependency decides whether the group is read-only; if it is, the assignment lists, the add
 * and remove buttons and the number box are locked. On OK for an editable group, the base handler
 * runs without closing the dialog. If the result is OK and the assignments changed, the group's
 * Status children are rebuilt. An existing Status child is kept only when its connected node is
 * still in the added list, and a new Status child, copying the property named by resource 20012,
 * is inserted for each remaining added node. The dialog then closes itself.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CStatusGroupDialog : BRATEZA.PanelConfig.MagicPanelGUI.CMgmtSubNodeBaseDialog
	{
		/// <summary>
		/// Number of nodes assigned when the dialog opened; OK compares it with the added list to
		/// spot removals.
		/// </summary>
		private int m_iInitialAssignedCount;
		private bool m_bReadOnlyStatusGroup;

		/// <summary>
		/// The dependency object is looked up again from the manager on every access.
		/// </summary>
		private CStatusGroupDependency StatusGroupDependency
		{
			get
			{
				return (CStatusGroupDependency)DependencyManager.GetDependencyObject(CMagicPanelNodeNames.StatusGroup);
			}
		}

		public CStatusGroupDialog(CEnvironmentClass Env) : base(Env)
		{
		}

		protected override void CNodeDialog_Load(Object sender, EventArgs e)
		{
			// The read-only decision is made before the base load runs.
			m_bReadOnlyStatusGroup = StatusGroupDependency.IsReadOnlyStatusGroup(m_oTreeNode);

			base.CNodeDialog_Load(sender, e);

			//--------------

			TextBox txtNumber = (TextBox)m_oControlList["m_otxti_rr20005"];
			// This is read after the base load, from the original assigned list.
			m_iInitialAssignedCount = m_oAlstOriginalAssigned.Count;
			//--------------

			if (m_bReadOnlyStatusGroup)
			{
				m_olst_Assigned.Enabled = false;
				m_olst_NotAssigned.Enabled = false;
				m_obtn_Add.Enabled = false;
				m_obtn_Remove.Enabled = false;
				if (txtNumber != null)
				{
					// A read-only number box is still flagged so that its property is always
					// saved.
					txtNumber.Tag = AlwaysSaveThisProperty;
					txtNumber.ReadOnly = true;
				}
			}
			else
			{
				m_olst_Assigned.Enabled = true;
				m_olst_NotAssigned.Enabled = true;
				m_obtn_Add.Enabled = true;
				m_obtn_Remove.Enabled = true;
				if (txtNumber != null)
				{
					txtNumber.ReadOnly = false;
				}
			}
		}

		//------------------------

		protected override void			cmdOK_Click(Object sender, EventArgs e)
		{
			//------------------------------

			if (m_bReadOnlyStatusGroup)
			{
				this.Close(); // don't change this line, because cmdOk_clicked is called before close-form.
				return;
			}

			//------------------------------
			m_bDoNotCloseFormOnOK = true; // to avoid closing of the dialog by cmbOk_Clicked it must be set to true
			
			// The flag set just before this call stops the base handler from closing the form, so
			// this method can rebuild the children and close the dialog itself.
			base.cmdOK_Click(sender, e);


			//------------------------------
			m_bDoNotCloseFormOnOK = false; // on ok: has to be set to false

			//------------------------------

			int assignedDiff = 0;
			// A count change gives a nonzero value, for example 3 at load and 2 now gives 1; that
			// alone, or any new assignment, triggers the rebuild.
			assignedDiff = m_iInitialAssignedCount - m_oAllAddedNodes.Count;  // if asssign-node will be removed assignedAdd is for example 2-3
			if (m_oDialogResult == DialogResult.OK) 
			{
				if ((m_oALstNewAssigned.Count != 0) || assignedDiff != 0)
				{
					int i = 0;

					CTreeNode addedNode = null;
					ArrayList oNodes = new ArrayList();
					string anAddressPropName = m_oEnv.GetResource(20012);

					CAddition add = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
					CDeletion del = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);

					//------------------------------

					m_oDisplayMessges.DisplaySpecialMessage(0);

					//------------------------------

					int offset = 0;
					CDefaultNode oTemplateToUseForInsert = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Status]; 

					//------------------------------
					// remove all nodes...
					//------------------------------  
					oNodes.Clear();
					m_oHelperClass.GetAllOfSpecificName(oNodes, m_oTreeNode, CMagicPanelNodeNames.Status, false);		
					ArrayList CorrespondingSI = new ArrayList();
					for (i = 0; i < oNodes.Count; i++) {
						addedNode  = (CTreeNode)oNodes[i];
						CorrespondingSI.Clear();
						// The first connected node found for an existing Status child is matched
						// against the added list.
						m_oHelperClass.GetConnectedNodes(addedNode, CorrespondingSI, m_oEnv );
						// if si to addedNode is added again, do not delete si and addedNode
						if(CorrespondingSI.Count > 0 && m_oAllAddedNodes.Contains(                                CorrespondingSI[0])){
							// Taking the match out of the added list keeps the existing child and
							// stops the insert loop below from adding a duplicate.
							m_oAllAddedNodes.Remove(CorrespondingSI[0]);// remove node for which SI was deleted, so it wont be added again										
						}
						else{
							// delete only if al does not exist
							del.DeleteNode(addedNode, addedNode.LinkedTreeNode);
						}

					}

					//------------------------------
					for (i = 0; i < m_oAllAddedNodes.Count; i++) 
					{
						CTreeNode oChild = new CTreeNode(oTemplateToUseForInsert);

						//--------------


					
						addedNode  = (CTreeNode)m_oAllAddedNodes[i];
						oChild.SetPropertyValue(anAddressPropName, addedNode.GetPropertyValue(anAddressPropName));
						oChild.m_oParent = m_oTreeNode;
					
						// The running offset is adjusted before each insert and incremented after
						// it, so new children follow the order of the added list.
						offset = add.AdjustInsertPosition(offset, true, m_oTreeNode, oChild, true, DragDropEffects.None);


						m_oHelperClass.AddNode(m_oTreeNode, oChild, offset);
						m_oHelperClass.AddToTree(m_oTreeViewNode, oChild, offset);
				
						//update display name of traffic lights
						m_oDependencyManager.UpdateDisplayNameOfNode(oChild,oChild.LinkedTreeNode);
						m_oDependencyManager.SetFont(oChild, false);
						offset = offset + 1;


					}

					// This closes the special message opened with DisplaySpecialMessage(0) before
					// the rebuild.
					m_oDisplayMessges.EndSpecialMessage();

				}
				this.Close();//show data before close window!
			}
		}
	}
}
