/*
 * Adds bypass and block checkbox handling to the SI dialog, plus a reset of the SI number on OK.
 * On load it records the saved Bypass and Block values and the initial checked state of each
 * checkbox. On OK, switching either one from ST_YES to ST_NO is checked against the panel's bypass
 * or block group sets. The user can remove the node's addresses from those sets or keep the old
 * value, which restores the checkbox. After the base OK runs, an SI with a nonzero number is
 * checked by the helper, and if the check fails its SI number and sub address are set to "0".
 */
using System.Windows.Forms;
using System;
using System.Collections;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelSetSecurity;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CDefaultDialog.
	/// </summary>
	public class CDefaultDialog : CBaseDialog
	{
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Shared by load, the set validation and the reset logic for tree searches and
		/// logical-address lookups.
		/// </summary>
		private CMagicPanelSpecificHelperClass m_oHelper;

		/// <summary>
		/// Bypass and Block values as saved on the node at load time; these are the "old" values
		/// passed to the Validate methods on OK.
		/// </summary>
		private string m_sBypassVal = "";
		private string m_sBlockVal = "";
		/// <summary>
		/// Checked state of each checkbox at load; cmdOK_Click puts the checkbox back to this state
		/// when the user keeps the old value.
		/// </summary>
		private bool bBypass =false;
		private bool bBlock = false;

		private CEnumList m_oEnumList;
		private string m_sYes;

		/// <summary>
		/// Stay null unless the mapped control is a CheckBox; cmdOK_Click skips the bypass or block
		/// check while they are null.
		/// </summary>
		private CheckBox m_oBypassCtrl = null;
		private CheckBox m_oBlockCtrl = null;

		/// <summary>
		/// Property names read from resources in the constructor; used as keys into the node and
		/// into the control-property mapping.
		/// </summary>
		private string m_sBypass = "";
		private string m_sBlock = "";

		public 
		CDefaultDialog(CEnvironmentClass Env): base(Env)
		{
			InitializeComponent();
			m_oHelper = new CMagicPanelSpecificHelperClass();
			m_oEnumList = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			m_sYes = m_oEnumList.GetDisplayValue(COtherEnums.ST_YES);

			m_sBypass = m_oEnv.GetResource(RsrcManager.mBypass);
			m_sBlock = m_oEnv.GetResource(RsrcManager.mBlock);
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

		//Common Stuff
		protected override void
		cmdSetSecurity_Click(object sender, EventArgs e)
		{
			// Picks the security dialog for this node's name and passes it the node, both label
			// and control mappings and this dialog's title; it runs modally and is disposed once
			// closed.
			CMagicPanelSetSecurityManager oMagicPanelSetSecurityManager = new CMagicPanelSetSecurityManager(m_oEnv);
			CGenericSecurityDlg SetSecurityDlg = oMagicPanelSetSecurityManager.GetSetSecurityObject(m_oTreeNode.GetNodeName());
			SetSecurityDlg.SetAttributes(m_oTreeNode, m_oLabelAndPropertyNameMapping, m_oControlPropertyMapping, this.Text);
			SetSecurityDlg.ShowDialog();
			SetSecurityDlg.Dispose();
		}

		protected override void
		cmdOK_Click(object sender, EventArgs e)
		{	

			//Default Values
			string newPropValue = "";
			bool bValidated = false;
			// Entry value of the close flag; every path restores it after base.cmdOK_Click, so the
			// true values set below only last through that call.
			bool m_bCancelClicked = m_bDoNotCloseFormOnOK;
			
			//Bypass and Block Functionality Implementation
			#region Bypass
			if(this.m_oBypassCtrl != null)
			{
				if(m_oTreeNode.GetPropertyValue(m_sBypass) != General.DefaultPropertyNotFound)
				{
					if(m_oBypassCtrl.Checked)
					{
						newPropValue = COtherEnums.ST_YES;
					}
					else
					{
						newPropValue = COtherEnums.ST_NO;
					}

					// Returns true only when the user declined to remove the node from a bypass
					// set; the node's property has then been written back, so the checkbox is
					// restored and the flag is set.
					bValidated = ValidateBypassSets(m_sBypassVal, newPropValue, m_oTreeNode);
					if(bValidated == true)
					{
						m_oBypassCtrl.Checked = bBypass;
						m_bDoNotCloseFormOnOK = true;
					}
				}
			}
			#endregion

			#region Block
			if(this.m_oBlockCtrl != null)
			{
				if(m_oTreeNode.GetPropertyValue(m_sBlock) != General.DefaultPropertyNotFound)
				{
					if(m_oBlockCtrl.Checked)
					{
						newPropValue = COtherEnums.ST_YES;
					}
					else
					{
						newPropValue = COtherEnums.ST_NO;
					}

					bValidated = ValidateBlockSets(m_sBlockVal, newPropValue, m_oTreeNode);
					if(bValidated == true)
					{
						m_oBlockCtrl.Checked = bBlock;
						m_bDoNotCloseFormOnOK = true;
					}
				}
			}
			#endregion

			//Reset logic
			try
			{
				// If the SI number mapping is missing, ToString on null throws, and a wrong
				// control type fails the cast; both land in the outer catch, which still runs the
				// base OK.
				string sSineNumberProp = m_oEnv.GetResource(RsrcManager.mPropSINumber);
				TextBox oSINumberValueCtrl = (TextBox)m_oControlList[m_oControlPropertyMapping[sSineNumberProp].ToString()];
				string sSubaddrProp = m_oEnv.GetResource(RsrcManager.mPropSubAdd);
				TextBox oSubAddValueCtrl = null;
				// The sub address control is optional; if it cannot be found, the reset check
				// below is skipped.
				try
				{
					oSubAddValueCtrl = (TextBox)m_oControlList[m_oControlPropertyMapping[sSubaddrProp].ToString()];
				}
				catch
				{
					oSubAddValueCtrl = null;
				}
				
				string sNewSINumber = oSINumberValueCtrl.Text;

				// Only an SI with a nonzero number is checked; a zero number goes straight to the
				// plain base OK in the else branch.
				if(sNewSINumber.Trim() != General.PropertyNotFound && CBasicHelperClass.ConvertToInt(sNewSINumber.Trim()) != 0)
				{
					string sNewSubAdd = "";
					// A disabled sub address field leaves sNewSubAdd empty, because its text is
					// not meaningful then.
					if(oSubAddValueCtrl != null && oSubAddValueCtrl.Enabled)
					{
						sNewSubAdd = oSubAddValueCtrl.Text;
					}

					bool bIsValid = true;

					// The base OK handling runs first; the check below runs only if
					// m_oDialogResult is OK after this call.
					base.cmdOK_Click(sender, e);
					try
					{					
						if(oSubAddValueCtrl != null)
						{	
							// Checks only consistent pairs, such as sub address 3 with the field
							// enabled, or 0 with it disabled; for example, 0 with the field
							// enabled skips the check.
							if((CBasicHelperClass.ConvertToInt(sNewSubAdd.Trim()) != 0 && oSubAddValueCtrl.Enabled) ||
								(CBasicHelperClass.ConvertToInt(sNewSubAdd.Trim()) == 0 && oSubAddValueCtrl.Enabled == false))
							{
								if(m_oDialogResult == System.Windows.Forms.DialogResult.OK)
								{
									bIsValid = m_oHelper.CheckForSelectionAndCorrect(m_oTreeNode, m_oEnv, false);
								}
							}
						}
						//Reset only if Invalid
						//m_oTreeNode points to the SI which has wrong settings
						if(!bIsValid)
						{
							// CheckForSelectionAndCorrect said the SI settings are invalid, so
							// both the SI number and the sub address on this node are zeroed.
							m_oTreeNode.SetPropertyValue(sSineNumberProp, "0");
							m_oTreeNode.SetPropertyValue(sSubaddrProp, "0");
						}
					}
					catch
					{}
				
					m_bDoNotCloseFormOnOK = m_bCancelClicked;
				}
				else
				{
					base.cmdOK_Click(sender, e);
					m_bDoNotCloseFormOnOK = m_bCancelClicked;
				}
			}
			catch
			{
				//Do not interfere with this SI & just assume that....it ends up with some ID...
				//that's why put the code in top try block...not here.
				base.cmdOK_Click(sender, e);
				m_bDoNotCloseFormOnOK = m_bCancelClicked;
			}
		}

		//Error Message Boxes for finding if we are breaking the UCFG SET contract
		private bool
		ValidateBlockSets(string sOldPropertyValue, string sNewPropertyValue, CTreeNode oCurrentNode)
		{
			bool bRetVal = false;
			string sLogicalAdd1 = "";
			ArrayList oConnectedNodes = new ArrayList();

			bool bChkLG = false;
			// bChkLG is true when the helper finds a LogicalGrouping node for this node; the flag
			// chooses how the logical address is built.
			if(m_oHelper.SetSelectedTreeNode(oCurrentNode,	CMagicPanelNodeNames.LogicalGrouping, true) == null)			
			{
				bChkLG = false;
			}
			else
			{
				bChkLG = true;
			}
			string sLogicalAddText = m_oHelper.GetLogAddrFromNode(oCurrentNode, m_oEnv, bChkLG, true);

			//Get the highest Condition Input - ASSUME ONLY ONE AT A TIME
			m_oHelper.GetConnectedNodes(oCurrentNode, oConnectedNodes, m_oEnv);
			// Only when exactly one connected node exists is its parent's address also matched,
			// built with the opposite grouping flag.
			if(oConnectedNodes.Count == 1)	//hard coded for this issue
			{
				sLogicalAdd1 = m_oHelper.GetLogAddrFromNode(
					((CTreeNode)oConnectedNodes[0]).m_oParent, 
					m_oEnv, !bChkLG, true);			
			}

			// Only a change from ST_YES to ST_NO is checked; every other change returns false and
			// lets OK proceed.
			if(sOldPropertyValue == COtherEnums.ST_YES && sNewPropertyValue == COtherEnums.ST_NO)
			{
				ArrayList oNodeList = new ArrayList();
				ArrayList oMultiPropList = new ArrayList();
				
				CTreeNode oPanel = m_oHelper.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel, true);
				// Collects every node in the panel whose SI type is a block group; these are the
				// sets whose multiple inputs may list this node.
				m_oHelper.GetAllNoddeOfSpecificPropValue(oNodeList, oPanel, m_oEnv.GetResource(RsrcManager.mPropSIType), CAllSiTypes.MP_SI_BLOCK_GROUP, 
					true);

				foreach(object oSets in oNodeList)
				{
					CTreeNode oSetNode = (CTreeNode)oSets;
					oSetNode.GetMultiplePropertyValues(m_oEnv.GetResource(RsrcManager.mPropMultipleInput), oMultiPropList);
					
					// The first set that lists either address raises the prompt; the loop breaks
					// after the user answers, so at most one prompt appears.
					if((oMultiPropList.Contains(sLogicalAddText)) || (oMultiPropList.Contains(sLogicalAdd1)))
					{
						string sNewMessageText = m_oEnv.GetResource(RsrcManager.mBlockSetMessageText);
						DialogResult eRetVal = CMessageBox.Show(sNewMessageText, m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo);
						if(eRetVal == DialogResult.Yes)
						{
							// Yes: this node's address is removed from every block set, then the
							// addresses of connected condition groups are removed as well.
							ClearNodeFromSets(oNodeList, sLogicalAddText);
							ClearGroupNode(oNodeList, oCurrentNode);
							bRetVal = false;
							break;
						}
						else
						{
							string sValue = "";
							// Inside this branch the old value is always ST_YES, so the block
							// property is written back as ST_YES.
							if(sOldPropertyValue == COtherEnums.ST_YES)
							{
								sValue = COtherEnums.ST_YES;
							}
							else
							{
								sValue = COtherEnums.ST_NO;
							}
							oCurrentNode.SetPropertyValue(m_oEnv.GetResource(RsrcManager.mBlock), sValue);
							bRetVal = true;
							break;
						}
					}
				}
			}
			else
			{
				bRetVal = false;
			}

			return bRetVal;
		}
		
		private bool
		ValidateBypassSets(string sOldPropertyValue, string sNewPropertyValue, CTreeNode oCurrentNode)
		{
			bool bRetVal = false;
			string sLogicalAdd1 = "";
			ArrayList oConnectedNodes = new ArrayList();
			
			bool bChkLG = false;
			if(m_oHelper.SetSelectedTreeNode(oCurrentNode,	CMagicPanelNodeNames.LogicalGrouping, true) == null)			
			{
				bChkLG = false;
			}
			else
			{
				bChkLG = true;
			}
			string sLogicalAddText = m_oHelper.GetLogAddrFromNode(oCurrentNode, m_oEnv, bChkLG, true);

			//Get the highest Condition Input - ASSUME ONLY ONE AT A TIME
			m_oHelper.GetConnectedNodes(oCurrentNode, oConnectedNodes, m_oEnv);
			// Same rule as in ValidateBlockSets: exactly one connected node adds its parent's
			// address, built with the opposite grouping flag.
			if(oConnectedNodes.Count == 1)	//hard coded for this issue
			{
				sLogicalAdd1 = m_oHelper.GetLogAddrFromNode(
					((CTreeNode)oConnectedNodes[0]).m_oParent, 
					m_oEnv, !bChkLG, true);			
			}

			if(sOldPropertyValue == COtherEnums.ST_YES && sNewPropertyValue == COtherEnums.ST_NO)
			{
				ArrayList oNodeList = new ArrayList();
				ArrayList oMultiPropList = new ArrayList();
				
				CTreeNode oPanel = m_oHelper.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel, true);
				// Same flow as ValidateBlockSets, but it searches the bypass group sets and uses
				// the bypass message and property.
				m_oHelper.GetAllNoddeOfSpecificPropValue(oNodeList, oPanel, m_oEnv.GetResource(RsrcManager.mPropSIType), CAllSiTypes.MP_SI_BYPASS_GROUP, 
					true);

				foreach(object oSets in oNodeList)
				{
					CTreeNode oSetNode = (CTreeNode)oSets;
					oSetNode.GetMultiplePropertyValues(m_oEnv.GetResource(RsrcManager.mPropMultipleInput), oMultiPropList);
					
					if((oMultiPropList.Contains(sLogicalAddText)) ||
						(oMultiPropList.Contains(sLogicalAdd1)))
					{
						string sNewMessageText = m_oEnv.GetResource(RsrcManager.mBypassSetMessageText);
						DialogResult eRetVal = CMessageBox.Show(sNewMessageText, m_oEnv.m_sGeneralCaption, MessageBoxButtons.YesNo);
						if(eRetVal == DialogResult.Yes)
						{
							
							ClearNodeFromSets(oNodeList, sLogicalAddText);
							ClearGroupNode(oNodeList, oCurrentNode);
							bRetVal = false;
							break;
						}
						else
						{
							string sValue = "";
							if(sOldPropertyValue == COtherEnums.ST_YES)
							{
								sValue = COtherEnums.ST_YES;
							}
							else
							{
								sValue = COtherEnums.ST_NO;
							}
							oCurrentNode.SetPropertyValue(m_oEnv.GetResource(RsrcManager.mBypass), sValue);
							bRetVal = true;
							break;
						}
					}
				}
			}
			else
			{
				bRetVal = false;
			}

			return bRetVal;
		}



		//Add the control in the dialog
		protected override void
		CNodeDialog_Load(object sender, EventArgs e)
		{
			//Base class event first
			base.CNodeDialog_Load(sender, e);			

			// GetPropertyValue returns DefaultPropertyNotFound when the node has no Bypass
			// property; the bypass checkbox is then never tracked.
			if(m_oTreeNode.GetPropertyValue(m_sBypass) != General.DefaultPropertyNotFound)
			{
				m_sBypassVal = m_oHelper.GetSaveValue(m_sBypass, m_oTreeNode);
				if(m_oControlPropertyMapping[m_sBypass] != null)
				{
					if(m_oControlList[m_oControlPropertyMapping[m_sBypass]] is CheckBox)
					{
						// The initial checked state is recorded here, after base load has filled
						// the controls.
						m_oBypassCtrl = (CheckBox)m_oControlList[m_oControlPropertyMapping[m_sBypass]];
						if(m_oBypassCtrl.Checked)
						{
							bBypass =true;
						}
						else
						{
							bBypass = false;
						}
					}
				}
			}

			if(m_oTreeNode.GetPropertyValue(m_sBlock) != General.DefaultPropertyNotFound)
			{
				m_sBlockVal = m_oHelper.GetSaveValue(m_sBlock, m_oTreeNode);
				if(m_oControlPropertyMapping[m_sBlock] != null)
				{
					if(m_oControlList[m_oControlPropertyMapping[m_sBlock]] is CheckBox)
					{
						m_oBlockCtrl = (CheckBox)m_oControlList[m_oControlPropertyMapping[m_sBlock]];

						if(m_oBlockCtrl.Checked)
						{
							bBlock = true;
						}
						else
						{
							bBlock = false;
						}
					}
				}
			}
			
		}

		private void 
		ClearNodeFromSets(ArrayList oSets, string sLogicalAdd)
		{			
			// Each set's input list is read fresh, filtered and rewritten; sets that do not
			// contain the address are left untouched.
			ArrayList oCurrList = new ArrayList();
			foreach(object oTemp in oSets)
			{
				oCurrList.Clear();
				//Get all the multimple properties
				CTreeNode oCurrentNode = (CTreeNode)oTemp;
				oCurrentNode.GetMultiplePropertyValues(m_oEnv.GetResource(RsrcManager.mPropMultipleInput), oCurrList);
				if(oCurrList.Contains(sLogicalAdd))
				{
					// ArrayList.Remove drops only the first matching entry; the list is then
					// cleared and written back in full.
					oCurrList.Remove(sLogicalAdd);
					oCurrentNode.ClearMultipleProperties(m_oEnv.GetResource(RsrcManager.mPropMultipleInput));
					oCurrentNode.SetMultiplePropertyValues(m_oEnv.GetResource(RsrcManager.mPropMultipleInput), oCurrList);
				}
			}
		}

		private void
		ClearGroupNode(ArrayList oSetLst, CTreeNode oCurrentNode)
		{
			ArrayList oConNodeArrayList = new ArrayList();
			string sSubAddr = "";
			// Each connected node's parent counts as a condition group only if it has no sub
			// address property; that group's logical address is then stripped from all the sets.
			m_oHelper.GetConnectedNodes(oCurrentNode, oConNodeArrayList, m_oEnv);

			foreach(object oTemp in oConNodeArrayList)
			{
				CTreeNode oCondInp = (CTreeNode)oTemp;
				CTreeNode oCondGroup = oCondInp.m_oParent;
				if(oCondGroup != null)
				{
						
					//check for Condition Group Node
					if(oCondGroup.GetPropertyValue(m_oEnv.GetResource(RsrcManager.mPropSubAdd)) == General.DefaultPropertyNotFound)
					{
						sSubAddr = m_oHelper.GetLogAddrFromNode(oCondGroup, m_oEnv, true, true);
						ClearNodeFromSets(oSetLst, sSubAddr);
					}
				}
			}
		}
	}
}
