/*
 * Configures the dialog for a relay node. After the base load fills m_oControlList,
 * CNodeDialog_Load fetches the controls, attaches the fault-relay and Si-type handlers and runs
 * them once to match the stored node. The Si-type handler enables the extra options only for the
 * MP_SI_NAC display value. For other types it forces those options checked, locked and hidden, and
 * it zeroes the sub-number unless the type is MP_SI_STATUS. Nodes named RelayMagicSensors also
 * lock the Si type, and they lock the numbers when the parent's value is not LP_STEADY.
 */
#define __DEFINE_DONTHAVEALL_MIT__
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CERelay.
	/// </summary>
	public class CERelay : CDefaultDialog
	{
		BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass m_oHelperClass;
		BRATEZA.PanelConfig.Common.CEnumList m_oEnumList;
		CheckBox m_oFaultRelay;
		ComboBox m_oRestPos;		
		TextBox m_oNumber;
		TextBox m_otxt_SubNumber;
		ComboBox m_ocmb_SiType;
		GroupBox m_ogrp_NACType;
		ComboBox m_ocmb_NacType;
		CheckBox m_ochk_Bypass;
		CheckBox m_ochk_Block;
		CheckBox m_ochk_Silence;
		CheckBox m_ochk_Drill;
		TextBox m_otxt_Label;
		/// <summary>
		/// Property names taken from resources in the constructor and used to read values from the
		/// tree node.
		/// </summary>
		private String m_sPort;
		private String m_sSiType;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CERelay(BRATEZA.PanelConfig.Common.CEnvironmentClass Env):
			base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_oEnumList = (BRATEZA.PanelConfig.Common.CEnumList)m_oEnv.GetObject(BRATEZA.PanelConfig.Common.CEnvironmentClassKeys.SiTypes);
			m_sPort = m_oEnv.GetResource(20016);
			m_sSiType = m_oEnv.GetResource(20010);
			m_oHelperClass = new BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass();
		}

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load( sender,  e);
			m_oFaultRelay = (CheckBox)m_oControlList["m_ochk_rr20071"];
			m_oRestPos = (ComboBox)m_oControlList["m_ocmb_rr20015"];
			m_oNumber =(TextBox)m_oControlList["m_otxti_rr20005"];
			m_otxt_SubNumber = (TextBox)m_oControlList["m_otxti_rr20012"];
			m_ocmb_SiType = (ComboBox)m_oControlList["m_ocmb_rr20010"];
			m_ogrp_NACType = (GroupBox)m_oControlList["m_ogrp_rr62551"];
			m_ocmb_NacType = (ComboBox)m_oControlList["m_ocmb_rr62551"];
			m_ochk_Bypass = (CheckBox)m_oControlList["m_ochk_rr20077"];
			m_ochk_Block = (CheckBox)m_oControlList["m_ochk_rr20079"];
			m_ochk_Silence = (CheckBox)m_oControlList["m_ochk_rr20086"];
			m_ochk_Drill = (CheckBox)m_oControlList["m_ochk_rr20087"];
			m_otxt_Label = (TextBox)m_oControlList["m_otxt_rr20003"];
			// The fault-relay handler is attached only when the port property is "1"; otherwise
			// the box is locked. The handler still runs once in both cases.
			if(m_oFaultRelay != null)
			{
				if(m_oTreeNode.GetPropertyValue(m_sPort) == "1")
				{
				m_oFaultRelay.CheckedChanged +=new System.EventHandler(m_oFaultRelay_CheckedChanged);
				}
				else
				{
				m_oFaultRelay.Enabled = false;
				}
				m_oFaultRelay_CheckedChanged(null,null);
			}
			// Runs the Si-type handler once so that the option states match the stored type before
			// the user changes anything.
			if(m_ocmb_SiType !=null)
			{
				m_ocmb_SiType.SelectedIndexChanged +=new System.EventHandler(m_ocmb_SiType_SelectedIndexChanged);
                m_ocmb_SiType_SelectedIndexChanged(null, null);
			}
			// This runs after the Si-type handler, so disabling the combo here is not undone by
			// the handler.
			if(m_oTreeNode.GetNodeName() == BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.RelayMagicSensors)
			{
				if(m_ocmb_SiType != null)
				{
					m_ocmb_SiType.Enabled = false;
				}
				BRATEZA.PanelConfig.Common.CTreeNode Parent;
				Parent = m_oTreeNode.m_oParent;
				// Any parent value other than LP_STEADY zeroes and locks both the number and the
				// sub-number.
				String Steady = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20075), Parent);
				if(Steady != BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.LP_STEADY)
				{
					m_oNumber.Text = "0";
					m_otxt_SubNumber.Text = "0";
					m_oNumber.Enabled = false;
					m_otxt_SubNumber.Enabled = false;
				}
				else
				{
					m_oNumber.Enabled = true;
					m_otxt_SubNumber.Enabled = true;		
				}
			}
		}

		/// <summary>
		/// Acts only when the box is checked, and selects the OOT_ON display value only if the
		/// rest-position combo lists it. Unchecking leaves the rest position unchanged.
		/// </summary>
		private void m_oFaultRelay_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_oFaultRelay.Checked)
			{
				String Temp = m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.OOT_ON);
				if(m_oRestPos.Items.Contains(Temp))
				{
					m_oRestPos.SelectedItem = Temp;
				}
			}
		}

		/// <summary>
		/// Public handler that compares the selected item's text with enum display values.
		/// </summary>
		public void m_ocmb_SiType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			String SiType = m_ocmb_SiType.SelectedItem.ToString();
			String Acoustic = m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.NT_ACOUSTIC);
			if(SiType == m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_NAC))
			{
				m_otxt_SubNumber.Enabled = true;
				m_ocmb_NacType.Enabled = true;
				m_ochk_Bypass.Enabled = true;
				m_ochk_Block.Enabled = true;
				m_ochk_Silence.Enabled = true;
				m_ochk_Drill.Enabled = true;
				m_ochk_Silence.Visible = true;
				m_ochk_Drill.Visible = true;
				m_ogrp_NACType.Visible = true;
			}
			else if(SiType == m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_STATUS))
			{
				m_otxt_SubNumber.Enabled = true;
				if(m_ocmb_NacType.Items.Contains(Acoustic))
				{
					m_ocmb_NacType.SelectedItem = Acoustic;
				}
				m_ochk_Bypass.Checked = true;
				m_ochk_Block.Checked = true;
				m_ochk_Silence.Checked = true;
				m_ochk_Drill.Checked = true;
				m_ocmb_NacType.Enabled = false;
				m_ochk_Bypass.Enabled = false;
				m_ochk_Block.Enabled = false;
				m_ochk_Silence.Enabled = false;
				m_ochk_Drill.Enabled = false;
				m_ochk_Silence.Visible = false;
				m_ochk_Drill.Visible = false;
				m_ogrp_NACType.Visible = false;
			}
			else
			{
				m_otxt_SubNumber.Text = "0";
				if(m_ocmb_NacType.Items.Contains(Acoustic))
				{
					m_ocmb_NacType.SelectedItem = Acoustic;	
				}
				m_ochk_Bypass.Checked = true;
				m_ochk_Block.Checked = true;
				m_ochk_Silence.Checked = true;
				m_ochk_Drill.Checked = true;
				m_otxt_SubNumber.Enabled = false;
				m_ocmb_NacType.Enabled = false;
				m_ochk_Bypass.Enabled = false;
				m_ochk_Block.Enabled = false;
				m_ochk_Silence.Enabled = false;
				m_ochk_Drill.Enabled = false;
				m_ochk_Silence.Visible = false;
				m_ochk_Drill.Visible = false;
				m_ogrp_NACType.Visible = false;
			}
		}

		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			base.cmdOK_Click(sender, e);
		}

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

		/// <summary>
		/// Detaches both handlers. Removing the fault-relay handler when the port check never
		/// attached it is a no-op for .NET events.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents ();
			if(m_oFaultRelay != null)
			{
				m_oFaultRelay.CheckedChanged -=new System.EventHandler(this.m_oFaultRelay_CheckedChanged);
			}
			if(m_ocmb_SiType !=null)
			{
				m_ocmb_SiType.SelectedIndexChanged -=new System.EventHandler(this.m_ocmb_SiType_SelectedIndexChanged);
			}
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
