/*
 * Extends the generic security dialog with a second tab page that holds its own security grid for
 * one extra tree node. SetAttributes supplies the extra node and its dialog file. On load the base
 * dialog is built first, then the grid is filled from that file's field mapping and added as a new
 * tab. On OK the second grid is saved before the base handler runs.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
	/// <summary>
	/// Summary description for CMdiDlgSetSecurityBaseClass.
	/// Use this class if a dialog has more than one tabpage
	/// e.g. ESMN
	/// </summary>
	public class CMdiDlgSetSecurityBaseClass: CGenericSecurityDlg
	{
		protected SortedList m_oAdditionalDlgFiles;
		protected System.Windows.Forms.TabPage m_oTabPage2;
		protected CSetSecurityDataGrid m_oSetSecurityDataGrid2;
		protected CGUIManager m_oGUIManager;
        private CTreeNodeComparator m_oTreeNodeComparator;

		public CMdiDlgSetSecurityBaseClass():base()
		{
		}

		public CMdiDlgSetSecurityBaseClass(CEnvironmentClass oEnv):base(oEnv)
		{
			this.m_oGUIManager = new CGUIManager(this.m_oEnv);
            this.m_oTreeNodeComparator = new CTreeNodeComparator(this.m_oEnv);
            // Keyed by tree node and ordered by CTreeNodeComparator; SetAttributes swaps in the
            // caller's list, so that list sets the order actually used.
            this.m_oAdditionalDlgFiles = new SortedList(this.m_oTreeNodeComparator);
			this.m_oTabPage2 = new System.Windows.Forms.TabPage();
			this.m_oSetSecurityDataGrid2 = new CSetSecurityDataGrid(this.m_oEnv);
		}

		public bool SetAttributes(CTreeNode oTreeNode, SortedList oDisplayAndPropertyMapping, SortedList oPropertyAndControlMapping, string oDialogTitle, SortedList oAdditionalDlgFiles)
		{
			base.SetAttributes(oTreeNode, oDisplayAndPropertyMapping, oPropertyAndControlMapping, oDialogTitle);
			this.m_oAdditionalDlgFiles = oAdditionalDlgFiles;
			return true;
		}

		protected override void SetSecurityDlg_Load(System.Object sender, System.EventArgs e)
		{			
			base.SetSecurityDlg_Load (sender, e);
			CTreeNode oTreeNode;
			System.String sFileName;
			SortedList oDesiredFields = new SortedList();
			// Only the first entry, in the list's sort order, becomes a tab and any further
			// entries are ignored; an empty list leaves the dialog with its base tabs only.
			if(this.m_oAdditionalDlgFiles.Count>0)
			{
				oTreeNode = (CTreeNode)this.m_oAdditionalDlgFiles.GetKey(0);
				sFileName = this.m_oAdditionalDlgFiles.GetByIndex(0).ToString();
				this.m_oGUIManager.FormDisplayNamePropertyNameMapping(oDesiredFields,sFileName);
				this.m_oTabPage2.Text = oTreeNode.m_sDisplayName;
				this.m_oSetSecurityDataGrid2.SetAttributes(oTreeNode,oDesiredFields,null);
				this.m_oSetSecurityDataGrid2.PopulateDataGrid();
				this.m_oTabPage2.Controls.Add(this.m_oSetSecurityDataGrid2.SetSecurityDataGrid);
				this.m_oTabControl.Controls.Add(this.m_oTabPage2);	
			}
		}

		protected override void m_obtnOk_Click(System.Object sender, System.EventArgs e)
		{
			// A failed save sets DialogResult to None, which keeps the form open unless the base
			// handler sets another result; the base handler runs either way.
			bool bSuccess = this.m_oSetSecurityDataGrid2.SaveGridData();
			if(bSuccess == false)
			{
				this.DialogResult = DialogResult.None;
			}
			base.m_obtnOk_Click (sender, e);
		}
	}
}
