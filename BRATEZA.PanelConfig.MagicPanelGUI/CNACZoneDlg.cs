/*
 * Extends the default node dialog for a NAC zone with a synchronization protocol combo box and
 * extra work after OK. On load it finds the combo among the base's generated controls and hooks a
 * handler that shows an information message when a value other than NONE is picked. On OK the base
 * validates and saves without closing. If the saved protocol is not NONE, it sets the parent's
 * rail property and forces the supported protocol of NAC action nodes under the related panel or
 * NAC group module to continuous before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;

using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using CMagicPanelConstants = BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CNACZoneDlg : CDefaultDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private CMagicPanelSpecificHelperClass m_oSpecificHelperClass = null;
		private CEnumList m_oEnumList = null;
		private ComboBox m_oCmb_SyncProtocol = null;

		public CNACZoneDlg(CEnvironmentClass Env) : base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
			// Maps enum constants to the display text shown in combo boxes; the change handler
			// needs it to compare against NONE.
			m_oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
		}

		#region Dialog Handling Functions

		/// <summary>
		/// This function initializes all UI items and all control action handlers
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			// Over ride to set the values
			base.CNodeDialog_Load(sender, e);

			// Create & initialize the controls
			m_oCmb_SyncProtocol = (ComboBox)(m_oControlList["m_ocmb_rr62505"]);
			// The combo is looked up by its control key and may be absent for a node, so it is
			// hooked only when found; DisposeDialogEvents makes the same check before unhooking.
			if(m_oCmb_SyncProtocol!=null)
			{
				m_oCmb_SyncProtocol.SelectedIndexChanged +=new EventHandler(m_oCmb_SyncProtocol_SelectedIndexChanged);
			}
		}

		private void m_oCmb_SyncProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string sToDisplay = m_oEnv.GetResource(10403);
			// The selected item is display text, so NONE is converted to its display form before
			// comparing.
			if (m_oCmb_SyncProtocol.SelectedItem.ToString() != m_oEnumList.GetDisplayValue(CMagicPanelConstants.COtherEnums.NAC_SP_NONE))
			{
				// Show information
				CMessageBox.Show(sToDisplay,"", MessageBoxButtons.OK, MessageBoxIcon.Information);	
			}
		}
		#endregion

		protected override void cmdOK_Click(object sender, EventArgs e)
		{
			// OK button passes through dependecy check
			bool bCloseDlg = m_bDoNotCloseFormOnOK;
			// The caller's close setting is saved and forced to true so the base saves but leaves
			// the form open. It is restored afterwards, so the Close at the end still follows the
			// caller's setting.
			m_bDoNotCloseFormOnOK = true;
			base.cmdOK_Click (sender, e);
			m_bDoNotCloseFormOnOK = bCloseDlg;

			if (m_oDialogResult == DialogResult.OK)
			{
				// code to track the Synchronisation Protocol changes in 
				// NAC Zone(s)
				ArrayList oNACZoneList = new ArrayList();
				ArrayList oNormalNacActions = new ArrayList();
				CTreeNode oNACZoneNode;
				string sKeySyncProtocol = m_oEnv.GetResource(62505); // Synchronization protocol
				string sKeyUseRail = m_oEnv.GetResource(62503);
				string sSuppSyncProtocolEnums = m_oEnv.GetResource(68601); //ACM_SUPPORTED_SYNCH_PROTOCOL
				string sSyncProtNone = m_oEnv.GetResource(91157); //ACM_SP_NONE

				// Feature 12809
				if(m_oSpecificHelperClass.GetSaveValue(sKeySyncProtocol,m_oTreeNode) != CMagicPanelConstants.COtherEnums.NAC_SP_NONE)
				{
					// Reached only when the value just saved for the protocol is not NONE; the
					// parent node's rail property is then set to SO_US.
					m_oTreeNode.m_oParent.SetPropertyValue(sKeyUseRail, CMagicPanelConstants.COtherEnums.SO_US);

					
					// Get panel node
					m_oSpecificHelperClass.GetConnectedNodes(m_oTreeNode,oNACZoneList,m_oEnv);

					if(oNACZoneList.Count > 0)
					{
						string sSyncProtocolValue;
						// Only the first connected node serves as the search root. If it sits
						// inside a NAC group module, the root moves up to that module so actions
						// of all its zones are included.
						CTreeNode oPanelNode = (CTreeNode)oNACZoneList[0];

						if((oPanelNode.m_oParent != null )&&( oPanelNode.m_oParent.GetNodeName() ==  CMagicPanelNodeNames.NacGroupModule))
						{
							oPanelNode = oPanelNode.m_oParent;
						}
						// Get all NAC Action Management nodes
						m_oSpecificHelperClass.GetAllOfSpecificName(oNormalNacActions, oPanelNode, CMagicPanelNodeNames.Nac_Action,true);

						foreach(object oTmp in oNormalNacActions)
						{
							oNACZoneNode = (CTreeNode)oTmp;
							sSyncProtocolValue = m_oSpecificHelperClass.GetSaveValue(sSuppSyncProtocolEnums,oNACZoneNode);
							// IndexOf tests whether the current value occurs inside the NONE
							// resource text; an empty value is found at position 0 and is left
							// alone. Other values become continuous and the tree label is
							// refreshed.
							if(sSyncProtNone.IndexOf(sSyncProtocolValue)==-1)
							{
								oNACZoneNode.SetPropertyValue(sSuppSyncProtocolEnums, CMagicPanelConstants.COtherEnums.MP_ACM_CONTINOUS);
								GUIManager.DependencyManager.UpdateDisplayNameOfNode(oNACZoneNode,oNACZoneNode.LinkedTreeNode);
							}
						}
					}
				}
				// Feature 12809 end
				if (m_bDoNotCloseFormOnOK == false)
				{
					// Close the dialog
					Close();
				}
			}
		}

		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents ();
			if(m_oCmb_SyncProtocol!=null)
			{
				m_oCmb_SyncProtocol.SelectedIndexChanged -=new EventHandler(m_oCmb_SyncProtocol_SelectedIndexChanged);
			}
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

		#region Auto-Generated Code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();

			this.Size 					= new System.Drawing.Size(300, 300);
			this.Text = "NACZoneDlg";
		}


		#endregion



	
	}
}
