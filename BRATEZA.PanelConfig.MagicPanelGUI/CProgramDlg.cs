/*
 * Edits the on/off time pairs that the selected node holds as Time child nodes. On load,
 * RefreshOnOffList copies each child's NodeText, a string like "08:00/17:30", into m_oTimeList and
 * splits it across two parallel list boxes whose selections stay on the same row. Add and edit
 * pass m_oTimeList by ref to CProgramOnOffDlg and refresh the lists when it returns OK; delete
 * removes an entry directly. cmdOK_Click rebuilds the strings from the list boxes, replaces every
 * Time child with new nodes and marks the configuration as changed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CProgramDlg.
	/// </summary>
	public class CProgramDlg : CDefaultDialog
	{
		/// <summary>
		/// Shown in place of an empty on or off time; cmdOK_Click turns it back into an empty
		/// string before saving.
		/// </summary>
		const string m_sBlankTime = "--:--";

		private CMagicPanelSpecificHelperClass m_oSpecificHelperClass;
		private CProgramOnOffDlg m_oProgramOnOffDlg;

		private System.Windows.Forms.ListBox m_oLst_OnTime;
		private System.Windows.Forms.ListBox m_oLst_OffTime;
		private System.Windows.Forms.Button m_oBtn_AddOnOff;
		private System.Windows.Forms.Button m_oBtn_Delete;
		private string m_sTimeProperty;
		/// <summary>
		/// Working copy of the "on/off" strings. Edit and Delete use the selected list row as the
		/// index into it, and the tree changes only from it in cmdOK_Click.
		/// </summary>
		private ArrayList m_oTimeList;
		private string m_sErrorMsg;
		private string m_sErrorDlgCaption;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CProgramDlg(CEnvironmentClass Env) : base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
			m_sTimeProperty = m_oEnv.GetResource(69653);	//Time 
			m_sErrorMsg = m_oEnv.GetResource(10289);		//Error message alert 
			m_sErrorDlgCaption = m_oEnv.GetResource(90113);	//error dialog title
			m_oTimeList = new ArrayList();
		}

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load(sender, e);

			m_oLst_OnTime = (ListBox)m_oControlList["m_olst_OnTime"];
			m_oLst_OffTime = (ListBox)m_oControlList["m_olst_OffTime"];
			m_oBtn_AddOnOff = (Button)m_oControlList["m_obtn_Add"];
			m_oBtn_Delete = (Button)m_oControlList["m_obtn_Delete"];
		
			// Passing true reloads m_oTimeList from the node's children; later refreshes keep the
			// in-memory edits instead.
			RefreshOnOffList(true);
			CreateEventHandlers();
		}

		private void CreateEventHandlers()
		{
			if(m_oLst_OnTime != null)
			{
				m_oLst_OnTime.DoubleClick +=new EventHandler(this.m_oLst_OnOffTime_DoubleClick);
				this.m_oLst_OnTime.SelectedIndexChanged +=new System.EventHandler(this.m_oLst_OnTime_SelectedIndexChanged);
			}


			if(m_oLst_OffTime != null)
			{
				m_oLst_OffTime.DoubleClick +=new EventHandler(this.m_oLst_OnOffTime_DoubleClick);
				this.m_oLst_OffTime.SelectedIndexChanged +=new System.EventHandler(this.m_oLst_OffTime_SelectedIndexChanged);
			}

			if(m_oBtn_AddOnOff != null)
				m_oBtn_AddOnOff.Click +=new EventHandler(this.m_oBtn_AddOnOff_Click);

			if(m_oBtn_Delete != null)
				m_oBtn_Delete.Click +=new EventHandler(this.m_oBtn_Delete_Click);
		}

		private void m_oLst_OnOffTime_DoubleClick(object sender, System.EventArgs e)
		{
			// Both list boxes share this handler; the on-time index is used because the two
			// selections are kept equal.
			int iIndex = m_oLst_OnTime.SelectedIndex;
			if(iIndex > -1)
			{
				DialogResult oResult = DialogResult.None;

				// The editor receives the list by ref along with the row index. The lists are
				// rebuilt only when it returns OK, and they are not reloaded from the tree.
				m_oProgramOnOffDlg = new CProgramOnOffDlg(m_oEnv, ref m_oTimeList, iIndex);
				oResult = m_oProgramOnOffDlg.ShowDialog();
				if(oResult == DialogResult.OK)
					RefreshOnOffList(false);
			}
		}

		/// <summary>
		/// Setting SelectedIndex on the other box raises that box's handler. The inequality test
		/// there stops the echo after one step.
		/// </summary>
		private void m_oLst_OnTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Keep the selected index on the OnTime listbox for the OffTime box
			if(m_oLst_OnTime.SelectedIndex != m_oLst_OffTime.SelectedIndex)
				m_oLst_OffTime.SelectedIndex = m_oLst_OnTime.SelectedIndex;
		}

		private void m_oLst_OffTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//Keep the selected index on the OffTime listbox for the OnTime box
			if(m_oLst_OnTime.SelectedIndex != m_oLst_OffTime.SelectedIndex)
				m_oLst_OnTime.SelectedIndex = m_oLst_OffTime.SelectedIndex;
		}

		private void m_oBtn_AddOnOff_Click(object sender, System.EventArgs e)
		{
			// At most ten pairs are allowed; any further add shows the error message and opens no
			// editor.
			if(m_oTimeList.Count >= 10)
			{
				 CMessageBox.Show(	m_sErrorMsg, 
					m_sErrorDlgCaption,
					MessageBoxButtons.OK);

				return;
			}
			DialogResult oResult = DialogResult.None;
			m_oProgramOnOffDlg = new CProgramOnOffDlg(m_oEnv, ref m_oTimeList);
			oResult = m_oProgramOnOffDlg.ShowDialog();
			if(oResult == DialogResult.OK)
				RefreshOnOffList(false);
		}

		private void m_oBtn_Delete_Click(object sender, System.EventArgs e)
		{
			// Only m_oTimeList changes here; the Time nodes in the tree are replaced in
			// cmdOK_Click.
			int iIndex = m_oLst_OnTime.SelectedIndex;
			if(iIndex > -1)
			{
				m_oTimeList.RemoveAt(iIndex);
				RefreshOnOffList(false);
			}
		}

		//whenever the data will change we have to call RefreshOnOffList
		//to resync the listbox
		private void RefreshOnOffList(bool bDialogLoadEvent)
		{
			string strOn = "";
			string strOff = "";
			string strLine;
			string[] oStr;
			char[] delimit = {'/'};

			m_oLst_OnTime.Items.Clear();
			m_oLst_OffTime.Items.Clear();

			if(bDialogLoadEvent == true)
			{
				ArrayList timeArrayList = m_oTreeNode.m_oSubNodes;
				CTreeNode oNode = null;

				m_oTimeList.Clear();
				foreach(object oTemp in timeArrayList)
				{
					oNode = (CTreeNode) oTemp;
					m_oTimeList.Add(oNode.NodeText);
				}
			}

			for(int i = 0; i < m_oTimeList.Count; i++)
			{
				strLine = m_oTimeList[i].ToString();
				// An empty entry adds no row to either list.
				if(strLine.Length > 0)
				{
					// Splits at the first '/' only. For example, "08:00/17:30" gives "08:00" and
					// "17:30", and "/17:30" gives "--:--" and "17:30". A string with no '/' gives
					// "--:--" for both.
					oStr = strLine.Split(delimit, 2);
					strOn = "";
					strOff = "";
					if(oStr.Length == 2)
					{
						strOn = oStr[0].Trim();
						strOff = oStr[1].Trim();
					}

					if(strOn == "")
						strOn = m_sBlankTime;
					if(strOff == "")
						strOff = m_sBlankTime;

					m_oLst_OnTime.Items.Add(strOn);
					m_oLst_OffTime.Items.Add(strOff);
				}
			}
		}

		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			string strLine = "";
			string strOn = "";
			string strOff = "";

			// As in the other dialogs, the flag keeps the base OK call from closing the form until
			// the time nodes below are rewritten.
			m_bDoNotCloseFormOnOK = true;
			base.cmdOK_Click (sender, e);
			m_bDoNotCloseFormOnOK = false;

			if(m_oDialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// The list boxes, not the strings read at load, become the source here. Each row
				// pair is joined back as "on/off" with "--:--" turned into an empty side, so
				// "--:--" and "17:30" give "/17:30".
				m_oTimeList.Clear();
				for(int i = 0; i < m_oLst_OnTime.Items.Count; i++)
				{
					strOn = m_oSpecificHelperClass.SafeTrim(m_oLst_OnTime.Items[i].ToString());
					strOff = m_oSpecificHelperClass.SafeTrim(m_oLst_OffTime.Items[i].ToString());
					if(strOn == m_sBlankTime)
						strOn = "";
					if(strOff == m_sBlankTime)
						strOff = "";
					strLine = strOn + "/" + strOff;
					m_oTimeList.Add(strLine);
				}

				CAddition oAddition = new CAddition(m_oEnv);

				//Deletion instance to unlink Program's time nodes
				CDeletion oDeletion = new CDeletion(m_oEnv);

				ArrayList oExistingTimeNodes = new ArrayList();
				CTreeNode oTimeNode = null;
				// Every existing Time child is removed before the new ones are added, so the node
				// ends up with one Time child per entry whenever an addition returns a node.
				m_oSpecificHelperClass.GetAllOfSpecificName(oExistingTimeNodes, m_oTreeNode, CMagicPanelNodeNames.Time, false);
			
				//Do deletion of Time nodes 
				foreach (Object oTempData in oExistingTimeNodes)
				{
					// The dependency manager is told about each node before ForcedDeleteNode
					// removes it.
					oTimeNode = (CTreeNode)(oTempData);
					
					//Update DependencyManager's UsedNodeList
					base.GUIManager.DependencyManager.OnDeletion(oTimeNode, oTimeNode.LinkedTreeNode);
				
					//Delete existing time, if any set by the user at previous instance
					oDeletion.ForcedDeleteNode(oTimeNode, oTimeNode.LinkedTreeNode);
				}
				
				// This default Time node is passed to AddNodes once for each entry.
				CDefaultNode oDefaultTimeNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Time];

				//Adding new time nodes based on the time list
				CTreeNode oCTreeNode = null;
				foreach (string strSubNode in m_oTimeList)
				{
					// Adds one node at the position given by the current sub-node count, then
					// reads it back through LastAddedCtreeNode. A null result skips the text and
					// display update for that entry.
					oAddition.AddNodes(m_oTreeNode, m_oTreeNode.LinkedTreeNode, oDefaultTimeNode, 1, true, m_oTreeNode.m_iNoOfSubNodes);

					oCTreeNode = oAddition.LastAddedCtreeNode;

					//Only apply the time string to the time node if the Addition
					//procedure returns a valid node
					if(oCTreeNode != null)
					{
						oCTreeNode.NodeText = strSubNode;
				
						//Update DependencyManager's UsedNodeList
						base.GUIManager.DependencyManager.UpdateDisplayNameOfNode(oCTreeNode, oCTreeNode.LinkedTreeNode);
					}
				}
				// The parent's display name is refreshed last, after all its Time children are in
				// place, and the configuration is then flagged as changed.
				base.GUIManager.DependencyManager.UpdateDisplayNameOfNode(m_oTreeNode, m_oTreeNode.LinkedTreeNode);
				m_oEnv.m_bConfigFileChanged = true;
			}

			// Closes only on an OK result; otherwise the form stays open and the tree has not been
			// touched.
			if(m_oDialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.Close();
			}
		}
		#region Dispose
		/// <summary>
		/// Removes every handler that CreateEventHandlers attached, using the same null checks.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents ();
			if(m_oLst_OnTime != null)
			{
				m_oLst_OnTime.DoubleClick -=new EventHandler(this.m_oLst_OnOffTime_DoubleClick);
				this.m_oLst_OnTime.SelectedIndexChanged -=new System.EventHandler(this.m_oLst_OnTime_SelectedIndexChanged);
			}


			if(m_oLst_OffTime != null)
			{
				m_oLst_OffTime.DoubleClick -=new EventHandler(this.m_oLst_OnOffTime_DoubleClick);
				this.m_oLst_OffTime.SelectedIndexChanged -=new System.EventHandler(this.m_oLst_OffTime_SelectedIndexChanged);
			}

			if(m_oBtn_AddOnOff != null)
				m_oBtn_AddOnOff.Click -=new EventHandler(this.m_oBtn_AddOnOff_Click);

			if(m_oBtn_Delete != null)
				m_oBtn_Delete.Click -=new EventHandler(this.m_oBtn_Delete_Click);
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
		#endregion //Dispose

		#region Designer Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "ProgramDlg";
		}
		#endregion //Designer Code
	}
}
