/*
 * Shows seven priority rows, each a text box paired by array index with a check box, and lets each
 * check box switch its row's text between "1" and a default value. CNodeDialog_Load fetches the
 * controls from m_oControlList, tags each check box it finds with a resource string, sets every
 * check state from the current texts and only then attaches CPriorityTableDialog_CheckedChanged.
 * The handler uses that tag to look up the default value on m_oTreeNode's default node.
 * DisposeDialogEvents detaches the same handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CPriorityTableDialog : CDefaultDialog
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Slot i here and slot i in m_arCheckBox form one row, and every method below relies on
		/// that pairing, so both arrays must keep the same order.
		/// </summary>
		private TextBox[] m_arTxtPriority = new TextBox[7];
		private CheckBox[] m_arCheckBox = new CheckBox[7];


		#region Constructor

		public CPriorityTableDialog(CEnvironmentClass Env) : base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion Constructor
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load (sender, e);		

			//Get the dialoge control
			m_arTxtPriority[0] = (TextBox)m_oControlList["m_otxtr_rr69760"];
			m_arTxtPriority[1] = (TextBox)m_oControlList["m_otxtr_rr69761"];
			m_arTxtPriority[2] = (TextBox)m_oControlList["m_otxtr_rr69756"];
			m_arTxtPriority[3] = (TextBox)m_oControlList["m_otxtr_rr69768"];
			m_arTxtPriority[4] = (TextBox)m_oControlList["m_otxtr_rr69758"];
			m_arTxtPriority[5] = (TextBox)m_oControlList["m_otxtr_rr69759"];
			m_arTxtPriority[6] = (TextBox)m_oControlList["m_otxtr_rr69807"];

			// The null checks cover a check box the lookup did not return; the tag set here is the
			// property name the change handler later passes to GetDefaultPropertyModifier.
			m_arCheckBox[0] = (CheckBox)m_oControlList["m_ochk_PaperOut"];
			if(m_arCheckBox[0] != null)
				m_arCheckBox[0].Tag = m_oEnv.GetResource(69760);

			m_arCheckBox[1] = (CheckBox)m_oControlList["m_ochk_CoverOpen"];
			if(m_arCheckBox[1] != null)
				m_arCheckBox[1].Tag = m_oEnv.GetResource(69761);

			m_arCheckBox[2] = (CheckBox)m_oControlList["m_ochk_Trouble"];
			if(m_arCheckBox[2] != null)
				m_arCheckBox[2].Tag = m_oEnv.GetResource(69756);

			m_arCheckBox[3] = (CheckBox)m_oControlList["m_ochk_Powerfail"];
			if(m_arCheckBox[3] != null)
				m_arCheckBox[3].Tag = m_oEnv.GetResource(69768);

			m_arCheckBox[4] = (CheckBox)m_oControlList["m_ochk_Pollution"];
			if(m_arCheckBox[4] != null)
				m_arCheckBox[4].Tag = m_oEnv.GetResource(69758);

			m_arCheckBox[5] = (CheckBox)m_oControlList["m_ochk_Supervisory"];
			if(m_arCheckBox[5] != null)
				m_arCheckBox[5].Tag = m_oEnv.GetResource(69759);

			m_arCheckBox[6] = (CheckBox)m_oControlList["m_ochk_TroubleIndication"];
			if(m_arCheckBox[6] != null)
				m_arCheckBox[6].Tag = m_oEnv.GetResource(69807);

			// First every check box in the dialog is checked and disabled, so any check box
			// outside the seven rows stays fixed in the checked state.
			foreach(object oCheckbox in m_oControlList.Values)
			{
				if(oCheckbox is CheckBox)
				{
					((CheckBox)oCheckbox).Checked = true;
					((CheckBox)oCheckbox).Enabled = false;
				}
			}

			// Next the seven row check boxes are enabled again and take their state from the
			// paired text: "1" clears the box and any other text, empty included, sets it. The
			// handlers are attached only after this step, so setting Checked here rewrites no
			// text. Attached earlier, a row showing "3" would be checked and its text replaced by
			// the default value.
			for(int i = 0; i < m_arCheckBox.Length; i++)
			{
				if(m_arCheckBox[i] != null)
				{
					m_arCheckBox[i].Enabled = true;

					if(m_arTxtPriority[i].Text == "1")
						m_arCheckBox[i].Checked = false;
					else
						m_arCheckBox[i].Checked = true;
				}
			}

			//Following attach event handler for the checkbox
			if(m_arCheckBox[0] != null)
				m_arCheckBox[0].CheckedChanged += new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[1] != null)
				m_arCheckBox[1].CheckedChanged += new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[2] != null)
				m_arCheckBox[2].CheckedChanged += new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[3] != null)
				m_arCheckBox[3].CheckedChanged += new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[4] != null)
				m_arCheckBox[4].CheckedChanged += new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[5] != null)
				m_arCheckBox[5].CheckedChanged += new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[6] != null)
				m_arCheckBox[6].CheckedChanged += new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "PriorityTableDialog";
		}
		#endregion
		
		/// <summary>
		/// Rewrites only the sender's row text. Unchecked gives "1" and checked
		/// gives the default value for that Tag property. Other rows keep their texts.
		/// </summary>
		private void CPriorityTableDialog_CheckedChanged(object sender, System.EventArgs e)
		{
			// Scans the rows to find which check box raised the event; a sender that is not one of
			// the seven changes nothing.
			for(int i = 0; i < m_arCheckBox.Length; i++)
			{
				if(m_arCheckBox[i] != null && m_arCheckBox[i] == sender)
				{
					// The default is looked up for both states, though only the checked branch
					// uses it. Example: unchecking a row that shows "3" writes "1", and checking
					// it again writes the default value, not "3".
					string strModifierProperty = 
						m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(m_arCheckBox[i].Tag.ToString()).DefaultValue;
		
					if(m_arCheckBox[i].Checked == false)
						m_arTxtPriority[i].Text = "1";
		
					else if(m_arCheckBox[i].Checked == true)
						m_arTxtPriority[i].Text = strModifierProperty;
				}
			}
		}
		/// <summary>
		/// Removes the handlers attached at the end of CNodeDialog_Load, after the base version
		/// runs; a slot left null at load is skipped here too.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents ();

			if(m_arCheckBox[0] != null)
				m_arCheckBox[0].CheckedChanged -= new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[1] != null)
				m_arCheckBox[1].CheckedChanged -= new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[2] != null)
				m_arCheckBox[2].CheckedChanged -= new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[3] != null)
				m_arCheckBox[3].CheckedChanged -= new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[4] != null)
				m_arCheckBox[4].CheckedChanged -= new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[5] != null)
				m_arCheckBox[5].CheckedChanged -= new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
			if(m_arCheckBox[6] != null)
				m_arCheckBox[6].CheckedChanged -= new System.EventHandler(this.CPriorityTableDialog_CheckedChanged);
		}
	}
}
