/*
 * Edits the "connected with" property of an RS232 port node, kept as three dot-separated parts:
 * MP_SI_TRANSFER + ".1." + address for a transfer, type + "." + number + ".0" for other types, or
 * MP_SI_INVALID + ".0.0". On load the stored value is split into a type, shown in the connected-to
 * combo box, and a number, shown in the address box. Event handlers are wired only after that
 * setup. Changing either control rebuilds the value the node would get and shows the label of the
 * first node that the RS232 dependency reports as assigned for it. OK rebuilds the value, checks
 * it, writes it and the label to the node, and closes the dialog.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	public class CRs232Dialog : CDefaultDialog
	{
		/// <summary>
		/// Display strings for the three transfer choices, read from resources and compared with
		/// combo item text, since the combo shows display text and not internal values.
		/// </summary>
		private readonly string DirectConnectionIrDA;
		private readonly string DirectConnection;
		private readonly string RemoteConnection;
		/// <summary>
		/// Combo text last handled by the selection handler; the label is cleared and rebuilt only
		/// when the selection differs from it.
		/// </summary>
		private string m_sOldValue;
		const string TeleserviceObjectNumber = "1";
		const string NoSubNumber = "0";

		/// <summary>
		/// Looks up the dependency by the node's name first and, if that gives null, by the node
		/// object; the result can still be null.
		/// </summary>
		private BRATEZA.PanelConfig.MagicPanelDependency.CRS232PortsDependency RS232PortsDependency
		{
			get
			{
				BRATEZA.PanelConfig.MagicPanelDependency.CRS232PortsDependency oRS232Ports=null;
				oRS232Ports=
						(BRATEZA.PanelConfig.MagicPanelDependency.CRS232PortsDependency)base.GUIManager.DependencyManager.GetDependencyObject(m_oTreeNode.GetNodeName());
				if(oRS232Ports==null)
				{
					oRS232Ports=
							(BRATEZA.PanelConfig.MagicPanelDependency.CRS232PortsDependency)base.GUIManager.DependencyManager.GetDependencyObject(m_oTreeNode);
				}
				return oRS232Ports;
			}
		}

		private BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass m_oHelperClass;
		private ComboBox m_ocmb_ConnectedTo;
		private TextBox m_ocmb_Address;
		private string m_sConnectedWith;
		private string m_sNotValid;
		private string m_sTeleservice;
		private BRATEZA.PanelConfig.Common.CEnumsTranslater m_oEnumsTranslator;
		private BRATEZA.PanelConfig.Common.CPropertyModifiers m_oPropertyModifier;
		private TextBox m_otxt_Label;
		/// <summary>
		/// Second MP TRANSFER node under the panel's Logical_Grouping node, whose label is shown
		/// for a remote connection; null when fewer than two exist.
		/// </summary>
		private BRATEZA.PanelConfig.Common.CTreeNode m_oRemoteConnection;
		private string m_sLabel;
		private string m_sDialler;

		/// <summary>
		/// Only reads display strings and builds helpers; the controls are bound in
		/// CNodeDialog_Load, so nothing that touches them may run before it.
		/// </summary>
		public CRs232Dialog(BRATEZA.PanelConfig.Common.CEnvironmentClass Env):base(Env)
		{
			BRATEZA.PanelConfig.Common.CEnumList oSiTypes = (BRATEZA.PanelConfig.Common.CEnumList)m_oEnv.GetObject(BRATEZA.PanelConfig.Common.CEnvironmentClassKeys.SiTypes);			
			m_sDialler = oSiTypes.GetDisplayValue(CAllSiTypes.MP_SI_DIALER);
			m_oHelperClass=new BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass();
			DirectConnectionIrDA = m_oEnv.GetResource(86951);
			DirectConnection = m_oEnv.GetResource(90330);
			RemoteConnection = m_oEnv.GetResource(90331);
			m_ocmb_ConnectedTo=null;
			m_sConnectedWith=m_oEnv.GetResource(20065);
			m_sNotValid=oSiTypes.GetDisplayValue(CAllSiTypes.MP_SI_INVALID);			
			m_sTeleservice=oSiTypes.GetDisplayValue(CAllSiTypes.MP_SI_TELESERVICE);
			m_oEnumsTranslator = new BRATEZA.PanelConfig.Common.CEnumsTranslater (m_oEnv);
			m_oPropertyModifier=null;
			m_otxt_Label = null;
			m_sOldValue = null;
			m_sLabel = m_oEnv.GetResource(20003);
			m_oRemoteConnection = null;
		}

		#region "Register EventHandlers"
		private void RegisterEventHandlers()
		{
			m_ocmb_ConnectedTo.SelectedIndexChanged += new EventHandler(m_ocmb_ConnectedTo_SelectedIndexChanged);
			m_ocmb_Address.KeyPress += new KeyPressEventHandler(m_ocmb_Address_KeyPress);
			m_ocmb_Address.TextChanged += new EventHandler(m_otxti_ConnectionNumber_TextChanged);
		}
		#endregion

		#region "Modify Default Events"

		private void m_ocmb_Address_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only for a remote connection: when the box parses to 0 or all its text is selected,
			// a typed '2' is swallowed, so the first digit can't be 2. An empty box rejects '2',
			// but "1" followed by '2' gives "12".
			if (m_ocmb_ConnectedTo.SelectedItem.ToString() == RemoteConnection)
			{
				int iAddress = CBasicHelperClass.ConvertToInt(m_ocmb_Address.Text);
				if(iAddress == 0 || m_ocmb_Address.SelectedText == m_ocmb_Address.Text) 
				{
					if(e.KeyChar == '2')
						e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Shows the remote-connection node's label only when the Remote choice is selected, and
		/// leaves the box unchanged when that node is null.
		/// </summary>
		protected void SetBlankLabelForTeleservice(string sSelectedValue, string sSubNumber)
		{
			if(sSelectedValue == RemoteConnection)
			{
				if(m_oRemoteConnection != null)
					m_otxt_Label.Text = m_oRemoteConnection.GetPropertyValue(m_sLabel);
			}
		}
		/// <summary>
		/// Previews the label for the current control values without changing the node.
		/// </summary>
		protected void SetLabel()
		{
			System.Collections.ArrayList oAssignedNodesList = new System.Collections.ArrayList(); 
			System.Collections.ArrayList oFreeNodesList = new System.Collections.ArrayList(); 
			System.Collections.ArrayList oSavedPropertyList = new System.Collections.ArrayList(); 
			System.Collections.ArrayList oCurrentPropertyList = new System.Collections.ArrayList(); 
			CTreeNode m;
			m = null;
			string sSelectedValue = "";
			string sNewConnectingWithValue;
			sSelectedValue = m_ocmb_ConnectedTo.SelectedItem.ToString();
			// Turns the display text back into the internal value, so the comparisons below work
			// on MP_SI_* constants.
			sSelectedValue = m_oEnumsTranslator.TranslateEnums(sSelectedValue,m_oPropertyModifier.Enum,false);
			string sNewNumberValue;
			sNewNumberValue = CBasicHelperClass.ConvertToInt(m_ocmb_Address.Text).ToString();
			// Position of the connected-with property (resource 20065) in the node's property
			// list, where the proposed value is written below.
			int iLabelArrayPosition = m_oTreeNode.GetPropertyPosition(m_oEnv.GetResource(20065));
			// Same format as cmdOK_Click. A transfer with address "7" gives MP_SI_TRANSFER +
			// ".1.7", another type with 5 gives type + ".5.0", and invalid ignores the number.
			if (sSelectedValue == CAllSiTypes.MP_SI_TRANSFER)
			{
				sNewConnectingWithValue = sSelectedValue + ".1." + sNewNumberValue;
			}
			else if(sSelectedValue == CAllSiTypes.MP_SI_INVALID)
			{
				sNewConnectingWithValue = sSelectedValue + ".0." + "0";
			}
			else
			{
				sNewConnectingWithValue = sSelectedValue + "." + sNewNumberValue +  ".0";
			}

			// Works on copied lists so the node keeps its stored value; only the saved-list copy
			// gets the proposed value.
			m_oTreeNode.CopyAllProperties(oSavedPropertyList,oCurrentPropertyList);
			oSavedPropertyList[iLabelArrayPosition]=sNewConnectingWithValue;

			// The dependency reports which nodes would be assigned to this port if the copied
			// properties were stored.
			RS232PortsDependency.GetAssignedAndFreeNodes(oAssignedNodesList,
				oFreeNodesList,
				m_oTreeNode,
				oSavedPropertyList);

			// Only the first assigned node counts. Its label is used when it has one; otherwise
			// the box is cleared, except that a transfer falls back to the remote-connection
			// label.
			if(oAssignedNodesList.Count > 0)
			{				
				m = (BRATEZA.PanelConfig.Common.CTreeNode)oAssignedNodesList[0];
				if(m.GetPropertyPosition(m_sLabel) != -1)
				{
					m_otxt_Label.Text = m.GetPropertyValue(m_sLabel);
				}
				else if ( sSelectedValue != CAllSiTypes.MP_SI_TRANSFER)
				{
					m_otxt_Label.Text = "";
				}
				else 
				{
					SetBlankLabelForTeleservice(m_ocmb_ConnectedTo.SelectedItem.ToString(),sNewNumberValue);
				}
				return;
			}
			else 
			{
				if (sSelectedValue != CAllSiTypes.MP_SI_TRANSFER)
				{
					m_otxt_Label.Text = "";
				}
				else 
				{					
					SetBlankLabelForTeleservice(m_ocmb_ConnectedTo.SelectedItem.ToString(),sNewNumberValue);										
				}
			}
		}
		private void m_otxti_ConnectionNumber_TextChanged(object sender, EventArgs e)
		{
			SetLabel();
		}
		/// <summary>
		/// Fixed choices set the address and make it read-only: Not valid 0, Direct 1, IrDA 2,
		/// Remote 3. Any other type keeps its text and becomes editable. Each Text change fires
		/// TextChanged and so SetLabel.
		/// </summary>
		private void m_ocmb_ConnectedTo_SelectedIndexChanged(object sender, EventArgs e)
		{
			int iIndex = -1;
			string sSelectedItemString;
			iIndex = m_ocmb_ConnectedTo.SelectedIndex;
			if (iIndex >= 0)
			{
				sSelectedItemString = m_ocmb_ConnectedTo.Items[iIndex].ToString();
				if(sSelectedItemString == m_sNotValid)
				{
					m_ocmb_Address.Text = "0";
					m_ocmb_Address.ReadOnly = true;
				}
				else if(sSelectedItemString == DirectConnection)
				{
					m_ocmb_Address.Text = "1";
					m_ocmb_Address.ReadOnly = true;

				}
				else if(sSelectedItemString == DirectConnectionIrDA)
				{
					m_ocmb_Address.Text = "2";
					m_ocmb_Address.ReadOnly = true;

				}
				else if(sSelectedItemString == RemoteConnection)
				{
					m_ocmb_Address.Text = "3";
					m_ocmb_Address.ReadOnly = true;
				}
				else
				{
					m_ocmb_Address.ReadOnly = false;
				}
				// The load stores the selection in m_sOldValue before calling this handler by
				// hand, so the label it loaded is not cleared here.
				if(m_sOldValue != sSelectedItemString)
				{
					m_sOldValue = sSelectedItemString;
					m_otxt_Label.Text = "";
					SetLabel();
				}
			}
		}
		#endregion

		#region "Standard Methods"
		/// <summary>
		/// Order matters: tree lookups, then the base load, then control lookups, then filling the
		/// controls, and only then the handlers.
		/// </summary>
		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{
			string sConnectedWith = null;
			string sTheCommandString = "";
			string sDestinationBoard = "";
			string sTransfer = "";
			string sPrefix = "";
			BRATEZA.PanelConfig.MagicPanelDependency.CRS232PortsDependency oRS232Ports = (BRATEZA.PanelConfig.MagicPanelDependency.CRS232PortsDependency)DependencyManager.GetDependencyObject(CMagicPanelNodeNames.AllRS232Ports);
			System.Collections.ArrayList oAssignedNodesList = new System.Collections.ArrayList();
			System.Collections.ArrayList oFreeNodesList = new System.Collections.ArrayList();
			System.Collections.ArrayList oLogicalList = new System.Collections.ArrayList();
			BRATEZA.PanelConfig.Common.CTreeNode oTopLevelLogical = null;
			// Goes to the Panel node for this node, then to Logical_Grouping, and collects the
			// TRANSFER nodes beneath it.
			oTopLevelLogical = m_oHelperClass.SetSelectedTreeNode(m_oTreeNode,CMagicPanelNodeNames.Panel,true);
			oTopLevelLogical = m_oHelperClass.SetSelectedTreeNode(oTopLevelLogical,"Logical_Grouping",false);
			m_oHelperClass.GetAllOfSpecificName(oLogicalList,oTopLevelLogical,CMagicPanelNodeNames.TRANSFER,true);
			if (oLogicalList.Count > 1)
				m_oRemoteConnection = (CTreeNode)oLogicalList[1];
			else
				m_oRemoteConnection = null;
			base.CNodeDialog_Load (sender, e);
						
			// Controls are looked up only after the base load; any may be null, so the code below
			// checks each one before using it.
			m_ocmb_ConnectedTo=(ComboBox)m_oControlList["m_ocmb_ConnectedWith"];
			m_ocmb_Address=(TextBox)m_oControlList["m_otxti_ConnectionNumber"];
			m_otxt_Label = (TextBox)m_oControlList["m_otxt_Label"];

			//get the label of a parallel logical
			if (m_otxt_Label != null)
			{
				// The initial label comes from the first node assigned under the stored
				// properties; it stays blank when there is none or the property is not found.
				oRS232Ports.GetAssignedAndFreeNodes(oAssignedNodesList,
					oFreeNodesList,
					m_oTreeNode);
				m_otxt_Label.Text = "";
				if (oAssignedNodesList.Count > 0)
				{
					string sLabel = m_oEnv.GetResource(20003);
					string sLabelValue = ((BRATEZA.PanelConfig.Common.CTreeNode) oAssignedNodesList[0]).GetPropertyValue(sLabel);
					if (sLabelValue != General.PropertyNotFound)
					{
						m_otxt_Label.Text = sLabelValue;
					}
				}
			}

			if ((m_ocmb_ConnectedTo != null) && (m_ocmb_Address != null))
			{
				sConnectedWith=m_oTreeNode.GetPropertyValue(m_sConnectedWith);
				m_oPropertyModifier=m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(m_sConnectedWith);
				// Splits the stored value at '.'. For a transfer the third part is the address;
				// for other types it is the second, so type + ".5.0" gives 5.
				m_oHelperClass.BreakUpConnectedWith(sConnectedWith,
					ref sTheCommandString,
					ref sDestinationBoard,
					ref sTransfer,
					'.');
				if(sTheCommandString == CAllSiTypes.MP_SI_TRANSFER)
					sPrefix = sTransfer;
				else
					sPrefix =sDestinationBoard;

				// A transfer stays internal because its combo text is one of the three connection
				// strings chosen below, not a translated enum.
				if(sTheCommandString != CAllSiTypes.MP_SI_TRANSFER)
					sTheCommandString = m_oEnumsTranslator.TranslateEnums(sTheCommandString,m_oPropertyModifier.Enum,true);

				m_ocmb_ConnectedTo.Items.Clear();
				m_oEnumsTranslator.PopulateComboBox(m_ocmb_ConnectedTo,m_oPropertyModifier.Enum);
				m_ocmb_ConnectedTo.Sorted = true;

				// Address 1 maps to Direct, 2 to IrDA, and any other address to Remote.
				if(sTheCommandString == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_TRANSFER)
				{
					if (sPrefix == "1")
					{
						m_ocmb_ConnectedTo.SelectedItem = DirectConnection;
					}
					else if (sPrefix == "2")
					{
						m_ocmb_ConnectedTo.SelectedItem = DirectConnectionIrDA;
					}
					else
					{
						m_ocmb_ConnectedTo.SelectedItem = RemoteConnection;
					}
				}
				else
				{
					// The dialler entry stays only when it is the stored type or the panel's
					// country save value (resource 20004) is USA; otherwise it is removed from the
					// choices.
					if ((sTheCommandString != m_sDialler) && m_ocmb_ConnectedTo.Items.Contains(m_sDialler))
					{
						CTreeNode oTopLevelNode;
						oTopLevelNode = m_oHelperClass.SetSelectedTreeNode(m_oTreeNode, CMagicPanelNodeNames.Panel, true);
						if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20004), oTopLevelNode) != CountrySaveNames.USA)
						{
							m_ocmb_ConnectedTo.Items.Remove(m_sDialler);
						}
					}
					m_ocmb_ConnectedTo.SelectedItem = sTheCommandString;
				}

				// Set before the handlers are registered, so neither this nor the SelectedItem
				// assignments above run SetLabel.
				m_ocmb_Address.Text=sPrefix;

				RegisterEventHandlers();

				if(m_ocmb_ConnectedTo.SelectedItem != null)
					m_sOldValue = m_ocmb_ConnectedTo.SelectedItem.ToString();

				// Runs the selection handler once by hand to apply the address rule and the
				// read-only state; its arguments are unused, so null is passed. For Remote this
				// replaces the loaded address with "3".
				m_ocmb_ConnectedTo_SelectedIndexChanged(null,null);				
			}
		}
		/// <summary>
		/// Builds the new value and writes it to the node, then lets the base OK run without
		/// closing, so the label is stored only on an OK result.
		/// </summary>
		protected override void cmdOK_Click(object sender, EventArgs e)
		{
			string sSelectedValue;
			string sNewConnectingWithValue = CAllSiTypes.MP_SI_INVALID+".0." + "0";
			string sNewNumberValue="";

			sNewNumberValue = m_oHelperClass.SafeTrim(m_ocmb_Address.Text);
			try
			{
				// Normalises the number, so "007" becomes "7"; text that int.Parse rejects goes
				// through ConvertToInt instead.
				sNewNumberValue=int.Parse(sNewNumberValue).ToString();
			}
			catch (Exception)
			{
				sNewNumberValue=CBasicHelperClass.ConvertToInt(sNewNumberValue).ToString();
			}

			if ((sNewNumberValue != "0") && (sNewNumberValue != ""))
			{
				int iNumber = CBasicHelperClass.ConvertToInt(sNewNumberValue);
				string sInternalConnectionText;
				sInternalConnectionText = null;
				sSelectedValue = m_ocmb_ConnectedTo.SelectedItem.ToString();
				sInternalConnectionText = sSelectedValue;

				sSelectedValue = m_oEnumsTranslator.TranslateEnums(sSelectedValue,m_oPropertyModifier.Enum,false);
				sNewConnectingWithValue = sSelectedValue;

				if (sSelectedValue == BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_TRANSFER)
				{
					// A remote transfer needs an address above 2, since 1 and 2 load as Direct and
					// IrDA. Error 10327 is shown and the method returns with nothing saved.
					if ((iNumber<=2) && (sInternalConnectionText == RemoteConnection))
					{
						CMessageBox.Show(m_oEnv.GetResource(10327),
							m_oEnv.m_sGeneralCaption,
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
						return;
					}
					sNewConnectingWithValue = sNewConnectingWithValue + ".1." + sNewNumberValue ;
				}
				else 
				{
					sNewConnectingWithValue = sNewConnectingWithValue + "." + sNewNumberValue +  ".0";
				}
			}
			else
			{
				sSelectedValue = m_ocmb_ConnectedTo.SelectedItem.ToString();
				sSelectedValue = m_oEnumsTranslator.TranslateEnums(sSelectedValue,m_oPropertyModifier.Enum,false);

				// A zero address with a real type asks Yes/No. Yes returns for editing. No stores
				// Not valid when it is offered, else a direct transfer ".1.1", else the invalid
				// default.
				if (sSelectedValue != CAllSiTypes.MP_SI_INVALID)
				{
					DialogResult oReturnValue;
					oReturnValue=CMessageBox.Show(m_oEnv.GetResource(10450),
						m_oTreeNode.m_sDisplayName,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning);
					BRATEZA.PanelConfig.Common.CEnumList oSiTypes = (BRATEZA.PanelConfig.Common.CEnumList)m_oEnv.GetObject(BRATEZA.PanelConfig.Common.CEnvironmentClassKeys.SiTypes);
					string sNotValid = oSiTypes.GetDisplayValue (BRATEZA.PanelConfig.MagicPanelConstants.CAllSiTypes.MP_SI_INVALID);
					if (oReturnValue==DialogResult.Yes)
					{
						return;
					}
					if (m_ocmb_ConnectedTo.Items.Contains(sNotValid))
					{
						sNewConnectingWithValue = CAllSiTypes.MP_SI_INVALID + ".0." + "0";
					}
					else if (m_ocmb_ConnectedTo.Items.Contains(DirectConnection))
					{
						sNewConnectingWithValue = CAllSiTypes.MP_SI_TRANSFER + ".1." + "1" ;
					}
				}
				else
				{
					sNewConnectingWithValue = CAllSiTypes.MP_SI_INVALID + ".0." + "0";
				}
			}
			// Written before the base OK runs, so the base handling sees the new value.
			m_oTreeNode.SetPropertyValue(m_sConnectedWith,sNewConnectingWithValue);
			// Keeps the base handler from closing the form so the label can be saved first; the
			// flag is reset right after.
			m_bDoNotCloseFormOnOK=true;
			base.cmdOK_Click (sender, e);
			m_bDoNotCloseFormOnOK =false;

			if (m_oDialogResult == DialogResult.OK)
			{
				string sLabel = m_oEnv.GetResource(20003);
				if (m_otxt_Label != null)
				{
					string sNewLabelValue = m_oHelperClass.SafeTrim(m_otxt_Label.Text);
					m_oTreeNode.AddNewKeyValue(sLabel,sNewLabelValue);
				}
				Close();
			}
		}
		/// <summary>
		/// Unsubscribes the three handlers added by RegisterEventHandlers and drops the control
		/// references before the base cleanup; the null checks cover a load that never bound the
		/// controls.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			if (m_ocmb_ConnectedTo!= null)
				m_ocmb_ConnectedTo.SelectedIndexChanged -= new System.EventHandler(this.m_ocmb_ConnectedTo_SelectedIndexChanged);
			if (m_ocmb_Address!=null)
				m_ocmb_Address.KeyPress-=new KeyPressEventHandler(m_ocmb_Address_KeyPress);
			if (m_ocmb_Address!=null)
				m_ocmb_Address.TextChanged-=new System.EventHandler(this.m_otxti_ConnectionNumber_TextChanged);			
			m_ocmb_Address = null;			
			m_ocmb_ConnectedTo = null;
			m_ocmb_Address = null;
			m_otxt_Label = null;	
			base.DisposeDialogEvents();
		}
		#endregion
	}
}
