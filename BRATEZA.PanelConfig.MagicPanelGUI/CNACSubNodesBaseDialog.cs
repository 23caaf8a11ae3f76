/*
 * Provides node dialogs for a panel configuration tree, all built on CDefaultDialog.
 * CNacSubNodesBaseDialog finds a checkbox among the loaded controls and tags it. On OK it runs the
 * base save without closing. Then, for NAC_BATTERY and NAC_AUXPOWER nodes, it makes the user
 * settle a parent property set to yes against a nonzero, nonempty node value. CAuxPower enables or
 * hides controls by parent module type and port number. CBatteryControllerModuleDlg adds a
 * Ctrl+Alt+B shortcut that reopens the node with an advanced resx layout, and removes it when
 * dialog events are disposed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CNacSubNodesBaseDialog : CDefaultDialog
	{
		/// <summary>
		/// Protected so CAuxPower can enable or disable it; it is null before load and after
		/// DisposeDialogEvents.
		/// </summary>
		protected System.Windows.Forms.CheckBox m_oBatterySaver;

		private BRATEZA.PanelConfig.Common.CEnumList m_oEnumList;

		private System.ComponentModel.IContainer components = null;
		public CNacSubNodesBaseDialog(CEnvironmentClass Env) : base(Env)
		{
			InitializeComponent();
			// Used on OK to turn the yes and no enum constants into the display text that node
			// properties are compared with.
			m_oEnumList=(CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();
			m_oBatterySaver = null;
		}

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load (sender, e);
			// m_oControlList is filled by the base load, so this lookup must come after it; the
			// null check covers layouts that return no such checkbox.
			m_oBatterySaver=(System.Windows.Forms.CheckBox)m_oControlList["m_ochk_rr66752"];
			if (m_oBatterySaver != null)
			{
				m_oBatterySaver.Tag=AlwaysSaveThisProperty;
			}
		}

		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			// Setting the flag stops the base handler from closing the form, so the check below
			// can still change values after the base has processed OK; it is cleared straight
			// afterwards.
			m_bDoNotCloseFormOnOK=true;
			base.cmdOK_Click(sender,e);
			m_bDoNotCloseFormOnOK=false;

			string ST_YES=m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.ST_YES);
			string ST_NO=m_oEnumList.GetDisplayValue(BRATEZA.PanelConfig.MagicPanelConstants.COtherEnums.ST_NO);
			// m_oDialogResult is set by the base handler; when it is not OK the form stays open.
			if (m_oDialogResult == DialogResult.OK)
			{
				// Example: node NAC_BATTERY, parent property 62502 equal to the yes display text,
				// node property 20005 equal to "2" gives the warning; Yes sets the parent to no,
				// No sets the node value to "0", so either way the condition no longer holds.
				if ((m_oTreeNode.GetNodeName()=="NAC_BATTERY" || m_oTreeNode.GetNodeName()=="NAC_AUXPOWER") &&
					m_oTreeNode.m_oParent.IsEqualTo(m_oEnv.GetResource(62502),ST_YES,true) &&
					!m_oTreeNode.IsEqualTo(m_oEnv.GetResource(20005),"0",true) &&
					!m_oTreeNode.IsEqualTo(m_oEnv.GetResource(20005),"",true))
				{
					DialogResult iRes=CMessageBox.Show(m_oEnv.GetResource(10362),m_oEnv.m_sGeneralCaption,MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
					if (iRes==DialogResult.Yes)
					{
						m_oTreeNode.m_oParent.SetPropertyValue(m_oEnv.GetResource(62502),ST_NO);
					}
					else
					{
						m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(20005),"0");
					}
				}

				// Closing is done here because the flag above suppressed it in the base handler.
				Close();
			}
		}
	}

	public class CAuxPower : CNacSubNodesBaseDialog
	{
		private BRATEZA.PanelConfig.Common.CEnumList m_oEnumList;
		private int m_iPortNumber;
		private int m_iMaxPortNumber;
		private System.ComponentModel.Container components = null;

		public CAuxPower(CEnvironmentClass Env) : base(Env)
		{
			InitializeComponent();
			m_oEnumList=(CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
	    }

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			System.Windows.Forms.GroupBox obGroupBox=null;
			System.Windows.Forms.TextBox m_oAmp = null;

			base.CNodeDialog_Load (sender,e);

			// Ports numbered above this limit lock the property group.
			m_iMaxPortNumber=3;
			m_oAmp=(System.Windows.Forms.TextBox)m_oControlList["m_otxti_rr20005"];
			// Re-enabled on every load because the shared-device case below may disable it.
			m_oAmp.Enabled = true;
			
			obGroupBox=(System.Windows.Forms.GroupBox)m_oControlList["m_ogrp_properties"];
			// Example under a Battery_Controller parent: port 4 shows the group but disables it
			// and the checkbox; port 2 enables both.
			if (m_oTreeNode.m_oParent.m_oDefaultNode.m_sNodeName==CMagicPanelNodeNames.Battery_Controller)
			{
				obGroupBox.Visible=true;
				m_iPortNumber=CBasicHelperClass.ConvertToInt(m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(20016)));
				if (m_iPortNumber>m_iMaxPortNumber)
				{
					obGroupBox.Visible=true;
					obGroupBox.Enabled=false;					
					m_oBatterySaver.Enabled=false;
				}
				else
				{
					obGroupBox.Enabled=true;					
					m_oBatterySaver.Enabled=true;
				}
			}
			else
			{
				// Any other parent hides the group and disables the checkbox.
				obGroupBox.Visible=false;
				m_oBatterySaver.Enabled=false;
				if (m_oTreeNode.m_oParent.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules))
				{
					CMagicPanelSpecificHelperClass oHelpClass=new CMagicPanelSpecificHelperClass();
					string shareddevice=oHelpClass.GetSaveValue(m_oEnv.GetResource(20083),m_oTreeNode.m_oParent);
					string portnumber=m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(20016));
					// Compares against the constant COtherEnums.ST_YES itself, not its display
					// text as the OK handler does; only port "2" with a shared device disables the
					// amp box.
					if (portnumber=="2" && shareddevice==COtherEnums.ST_YES)
						{
							m_oAmp.Enabled=false;
						}
				}
			}
			
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "CityTie";
		}
		#endregion
	}

	/// <summary>
	/// Fake class for Battery Controller Module Dialog.
	/// </summary>
	public class CBatteryControllerModuleDlg : CDefaultDialog
	{
		/// <summary>
		/// Default advanced layout, kept unless the node's default properties name another file
		/// ending in ".resx".
		/// </summary>
		private string m_sAdvancedDialogRESX = "BatteryModAdvDlg.resx";

		public CBatteryControllerModuleDlg(BRATEZA.PanelConfig.Common.CEnvironmentClass Env) : base(Env)
		{
		}

		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load (sender, e);

			string sAdvancedDialogRESX = m_oTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.ppAdvDialogFiles);
			// Example: "Other.resx" replaces the default; a missing property or "Other.xml" keeps
			// it.
			if (sAdvancedDialogRESX != General.PropertyNotFound && sAdvancedDialogRESX.EndsWith(".resx"))
			{
				m_sAdvancedDialogRESX = sAdvancedDialogRESX;
			}

			KeyPreview = true; // to receive keyevents from form
			// The shortcut is attached only when the dialog is not already showing the advanced
			// layout, so that layout cannot reopen itself.
			if (m_oTreeNode.UsedRESXfile != m_sAdvancedDialogRESX)
			{
				this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CBatteryControllerModuleDlg_KeyDown);
			}
		}

		/// <summary>
		/// Handles Key down event
		/// Ctrl+Alt+B for Battery.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CBatteryControllerModuleDlg_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyValue 'B' is the key code for B whether or not Shift is held.
			if ( e.Control == true && e.Alt == true && e.KeyValue == ((int)'B') )
			{
				CGenericNodeControl oGenNodeControl = (CGenericNodeControl) m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
				oGenNodeControl.ShowDialogFor(m_oTreeNode, m_sAdvancedDialogRESX, true);
			}
		}

		public override void DisposeDialogEvents()
		{
			// Uses the same test as load so removal matches registration; a new delegate for the
			// same method compares equal and removes the earlier one.
			if (m_oTreeNode.UsedRESXfile != m_sAdvancedDialogRESX)
			{
				this.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.CBatteryControllerModuleDlg_KeyDown);
			}
			base.DisposeDialogEvents();
		}
	}
}
