/*
 * Lets the user pick a channel and a program for the selected node and writes their IDs back to
 * the node's channel and program properties. CNodeDialog_Load collects the Channel and Program
 * nodes under the node that SetSelectedTreeNode returns for the Scheduler name, drops channels
 * already used by sibling nodes and preselects the entries that match the node's current values.
 * The channel whose ID is "20" is kept in m_oChannel20Node. Choosing it hides the program group
 * and makes cmdOK_Click store "20" as the program.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CProgramActivityDlg.
	/// </summary>
	public class CProgramActivityDlg : CDefaultDialog
	{
		private CMagicPanelSpecificHelperClass m_oSpecificHelperClass;
		private CEnumsTranslater m_oEnumTranslator;
		private string m_sChannelProperty;
		private string m_sProgramProperty;
		private string m_sChannelId;
		private string m_sProgramId;
		private ComboBox m_oCmb_Channel;
		private ComboBox m_oCmb_Program;
		private CTreeNode m_oChannel20Node;
		private CTreeNode m_oProgram20Node;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CProgramActivityDlg(CEnvironmentClass Env) : base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
			m_oEnumTranslator = new CEnumsTranslater(m_oEnv);
			// These property names come from resources, so every read and write below uses these
			// strings and not literal names.
			m_sChannelProperty = m_oEnv.GetResource(69712);		//Channel
			m_sProgramProperty = m_oEnv.GetResource(69713);		//Program
			m_sChannelId = m_oEnv.GetResource(69602);			//Channel ID
			m_sProgramId = m_oEnv.GetResource(69652);			//Program ID

			m_oChannel20Node = null;
			m_oProgram20Node = null;
		}

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load(sender,e);

			int i,j;
			string strChannel = "";
			string strProgram = "";
			CTreeNode oCtreeNode = null;
			CTreeNode oBoard20TreeNode = null;
			ArrayList oChannelNames = new ArrayList();
			ArrayList oSameLevelChannel  = new ArrayList();
			
			m_oCmb_Channel = (ComboBox)m_oControlList["m_ocmb_Channel"];
			m_oCmb_Program = (ComboBox)m_oControlList["m_ocmb_Program"];

			(oBoard20TreeNode) = m_oSpecificHelperClass.SetSelectedTreeNode(m_oTreeNode, CMagicPanelNodeNames.Scheduler, true);
			oChannelNames.Clear();
			// If no channel matches, i stays -1, which leaves the channel combo box with no
			// selection when it is applied below.
			i = -1;
			strChannel = m_oTreeNode.GetPropertyValue(m_sChannelProperty);
			
			m_oSpecificHelperClass.GetAllOfSpecificName(oChannelNames, oBoard20TreeNode, CMagicPanelNodeNames.Channel, true);
			// Remembers the channel whose ID is "20"; the OK and selection handlers compare combo
			// items to this node by reference.
			m_oChannel20Node = m_oSpecificHelperClass.SearchForNode(true, false, false,
				new string[]{CMagicPanelNodeNames.Channel}, null,
				oBoard20TreeNode,
				new string[]{m_oEnv.GetResource(69602)},
				new string[]{ "20"}, true);
						
			// Collects the siblings under the same parent that have the same node name. The
			// current node is removed from that list so its own channel is still offered.
			m_oSpecificHelperClass.GetAllOfSpecificName(oSameLevelChannel, m_oTreeNode.m_oParent, m_oTreeNode.GetNodeName(), false);
			oSameLevelChannel.Remove(m_oTreeNode);
			
			for(j = 0; j < oSameLevelChannel.Count; j++)
			{
				oCtreeNode = (CTreeNode)oSameLevelChannel[j];
				strProgram = oCtreeNode.GetPropertyValue(m_sChannelProperty);

				// A channel used by a sibling is taken out of the choices. "0", "20" and an empty
				// value never remove anything, so channel 20 stays available to every sibling.
				// Example: if a sibling holds channel "3", the channel node with ID "3" is not
				// listed.
				if(strProgram != "0" 
					&& strProgram != "20"
					&& strProgram != "")
				{
					CTreeNode oProgramsChannelTreeNode = m_oSpecificHelperClass.SearchForNode(true, false, false,
						new string[]{CMagicPanelNodeNames.Channel}, null,
						oBoard20TreeNode,
						new string[]{m_oEnv.GetResource(69602)},
						new string[]{ strProgram});
			
					if (oProgramsChannelTreeNode != null)
					{
						oChannelNames.Remove(oProgramsChannelTreeNode);
					}
				}
			}
			oSameLevelChannel.Clear();

			if(m_oCmb_Channel != null)
			{
				m_oCmb_Channel.Items.Clear();

				for(j = 0; j < oChannelNames.Count; j++)
				{
					m_oCmb_Channel.Items.Add(oChannelNames[j]);
					oCtreeNode = (CTreeNode)oChannelNames[j];
					if(oCtreeNode.GetPropertyValue(m_sChannelId) == strChannel)
						i = j;
				}

				//Before every call open to this dialog the validation has been done
				//whether channels exist in the system or not
				//Following only for safety
				if(m_oCmb_Channel.Items.Count <= 0)
				{
					// With no channel left, the dialog reports the error, sets Cancel and closes
					// before the program list is filled or the channel handler is attached.
					BRATEZA.UTIL.CMessageBox.Show(	m_oEnv.GetResource(93619), 
						m_oEnv.m_sGeneralCaption,
						MessageBoxButtons.OK, 
						MessageBoxIcon.Error);
					this.DialogResult = DialogResult.Cancel;
					this.Close();
					return;

				}

				m_oCmb_Channel.SelectedIndex = i;
			
			}

			oChannelNames.Clear();
			i = -1;

			strProgram = m_oTreeNode.GetPropertyValue(m_sProgramProperty);

			m_oSpecificHelperClass.GetAllOfSpecificName(oChannelNames, oBoard20TreeNode, CMagicPanelNodeNames.Program, true);
			m_oProgram20Node = m_oSpecificHelperClass.SearchForNode(true, true, false,
				null, null,
				oBoard20TreeNode,
				new string[]{m_oEnv.GetResource(69652)},
				new string[]{ "20"}, true);
			
			if(m_oCmb_Program != null)
			{
				m_oCmb_Program.Items.Clear();

				for(j = 0; j < oChannelNames.Count; j++)
				{
					m_oCmb_Program.Items.Add(oChannelNames[j]);
					oCtreeNode = (CTreeNode)oChannelNames[j];
					if(oCtreeNode.GetPropertyValue(m_sProgramId) == strProgram)
						i = j;
				}

				// A stored program of "20-" leaves the program combo box without a selection; any
				// other value selects its match, or nothing if i is still -1.
				if(strProgram != "20-")
				{
					m_oCmb_Program.SelectedIndex = i;
				}
			}

			// Applies the program group visibility once for the preselected channel, then attaches
			// the handler so later user changes go through the same logic.
			m_ocmb_Channel_SelectedIndexChanged(null, null);
			this.m_oCmb_Channel.SelectedIndexChanged += new System.EventHandler(this.m_ocmb_Channel_SelectedIndexChanged);
		}

		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			string strChannelID = "";
			string strProgramID = "";

			// The flag is set only for the duration of the base OK call, so that call does not
			// close the form before the properties below are written.
			m_bDoNotCloseFormOnOK = true;
			base.cmdOK_Click(sender, e);
			m_bDoNotCloseFormOnOK = false;

			if(m_oCmb_Channel.SelectedIndex >= 0)
			{
				CTreeNode oCtreeNode = (CTreeNode)m_oCmb_Channel.SelectedItem;
				strChannelID = oCtreeNode.GetPropertyValue(m_sChannelId);
				m_oTreeNode.SetPropertyValue(m_sChannelProperty, strChannelID);
			}

			// Channel 20 overrides the program combo box and stores "20". Otherwise the selected
			// program's ID is stored, or "0" when no program is selected.
			if((m_oCmb_Channel.SelectedItem != null) && 
				((CTreeNode)m_oCmb_Channel.SelectedItem == m_oChannel20Node))
			{
				m_oTreeNode.SetPropertyValue(m_sProgramProperty, "20");
			}
			else if(m_oCmb_Program.SelectedIndex >= 0)
			{
				CTreeNode oCtreeNode = (CTreeNode)m_oCmb_Program.SelectedItem;
				strProgramID = oCtreeNode.GetPropertyValue(m_sProgramId);
				m_oTreeNode.SetPropertyValue(m_sProgramProperty, strProgramID);
			}
			else
			{
				m_oTreeNode.SetPropertyValue(m_sProgramProperty, "0");
			}

			// Closing depends on the result the base handler left in m_oDialogResult; the property
			// writes above run in either case.
			if (m_oDialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.Close();
			}
		}
		private void m_ocmb_Channel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			GroupBox oGRPProgram = (GroupBox)m_oControlList["m_ogrp_rr69713"];
			if(oGRPProgram != null)
			{
				//If the channel is 20, does not allow user to select the program and eevry program on the
				//channel should be selected
				if(m_oCmb_Channel.SelectedItem == (object)m_oChannel20Node)
				{
					oGRPProgram.Visible = false;
					return;
				}

				oGRPProgram.Visible = true;
				// After a switch back to an ordinary channel, the first program is selected if
				// none is, so OK stores a program ID instead of "0".
				if(m_oCmb_Program.SelectedItem == null && m_oCmb_Program.Items.Count>0)
					m_oCmb_Program.SelectedIndex = 0;
			}
		}


		#region Dispose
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
		

		public override void DisposeDialogEvents ()
		{
			base.DisposeDialogEvents ();
			// Detaches the handler attached at the end of CNodeDialog_Load.
			this.m_oCmb_Channel.SelectedIndexChanged -= new System.EventHandler(this.m_ocmb_Channel_SelectedIndexChanged);
		}
		#endregion  //Dispose


		#region Designer Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "ProgramActivityDlg";
		}

		#endregion //Designer Code
	}
}
