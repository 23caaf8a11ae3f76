using System;
using System.Resources;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CDM210.
	/// </summary>
	public class CDM210 : CDefaultDialog
	{
		private System.Windows.Forms.TextBox m_otxt_SiNumber;
		private string m_sSiNumber;
		private System.Windows.Forms.TextBox m_otxt_SubNumber;
		private string m_sSubNumber;
		private string m_sSiNumStr;
		private string m_sUsageType;
		private System.Windows.Forms.ComboBox m_ocmb_UsageType;
		private string m_sSelectedUsageType;
	
		protected CMagicPanelSpecificHelperClass m_oHelper;

		CEnumList m_oEnumList;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CDM210(CEnvironmentClass Env)
			: base(Env)
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_oHelper = new CMagicPanelSpecificHelperClass();
			m_oEnumList = (CEnumList)(m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes));
			m_sSiNumStr = m_oEnv.GetResource(20005);
			m_sUsageType = m_oEnv.GetResource(20059);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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

		override protected void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			// The base load fills m_oControlList, so the controls can only be looked up after it.
			base.CNodeDialog_Load(null, null);

			m_otxt_SiNumber = (TextBox)m_oControlList["m_otxti_rr20005"];
			m_otxt_SubNumber = (TextBox)m_oControlList["m_otxti_rr20012"];
			m_ocmb_UsageType = (ComboBox)m_oControlList["m_ocmb_rr20059"];
		}


		override public void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();
		}

		override protected void cmdOK_Click(object sender, System.EventArgs e)
		{
			ArrayList arlTemp = new ArrayList();// get all DM210 nodes
			ArrayList arl = new ArrayList(); // get all DM210 nodes with same SI number
			string sPlugNode = m_oEnv.GetResource(20010);
			string sPlugValue = m_oTreeNode.GetPropertyValue(sPlugNode);
			m_sSiNumber = ((TextBox)m_otxt_SiNumber).Text;
			m_sSubNumber = ((TextBox)m_otxt_SubNumber).Text;
			
			// get sub tree structured parent node
			CTreeNode oTemp = m_oHelper.SetSelectedTreeNode(m_oTreeNode,
				CMagicPanelNodeNames.Panel,
				true);
			//Get all nodes from Search Tree
			m_oHelper.GetAllNoddeOfSpecificPropValue(arlTemp,
				oTemp, 
				sPlugNode,
				sPlugValue, 
				true);
			//Sorts DM210 load node
			foreach (object oName in arlTemp)
			{
				CTreeNode oObject = (CTreeNode)oName;
				// A clash candidate has the same SI number and is not the node being edited.
				if ((oObject.GetPropertyValue(m_sSiNumStr) == m_sSiNumber) 
					&& (oObject != m_oTreeNode))
					arl.Add(oObject);
			}
				
			// With no other node using this SI number, the dialog saves as usual.
			if (arl.Count==0) //save dialog if there is no matching load node
			{
				m_bDoNotCloseFormOnOK = false;
				base.cmdOK_Click(sender, e);
				return;
			}
			else
			{  // get selected comboValue
				// An empty usage type means no usage check is made on the matches below.
				if (m_ocmb_UsageType != null)
					m_sSelectedUsageType = m_ocmb_UsageType.SelectedItem.ToString();
				else
				{
					m_sSelectedUsageType = ""; //if combobox not visible for XML with UsageType set N/A
					m_bDoNotCloseFormOnOK = false;
					base.cmdOK_Click(sender, e);
					return;
				}
			}   
	  
			int iCount = 0;
			foreach (object data in arl)
			{
				iCount++;
				CTreeNode oObject = (CTreeNode)data;
				if (oObject != m_oTreeNode)
				{   
					
					string m_sCheckUsageType = oObject.GetPropertyValue(m_sUsageType);
                    string m_sTroubleUType = m_oEnumList.GetDisplayValue(COtherEnums.MP_UT_TROUBLE);
					if (m_sSelectedUsageType != "")
					{	
						// A trouble usage on either side exempts that match. The save happens only
						// when the last match is reached; otherwise the loop moves on to check the
						// rest.
						if (m_sCheckUsageType == m_sTroubleUType || m_sSelectedUsageType == m_sTroubleUType)// no check if usage type is troubleshoot
						{
							if (iCount != arl.Count)
								continue;
							m_bDoNotCloseFormOnOK = false;
							base.cmdOK_Click(sender, e);
							return;
						}
						//else condition for finding matches of SI Number &
						//& Usage Type
						else if (m_sCheckUsageType != m_sSelectedUsageType && m_sSiNumber != "0")
						{													
							string m_sMessage1 = m_oEnv.GetResource(10399);
							m_sMessage1 = m_sMessage1 + oObject.m_sDisplayName;
							m_sMessage1 = m_sMessage1 + " " + m_oEnv.GetResource(10400);
							
							// Yes sets the SI number to "0" and keeps the dialog open so the user
							// can confirm again. No restores the node's stored SI number and usage
							// type, then saves.
							if (BRATEZA.UTIL.CMessageBox.Show(
								m_sMessage1,
								m_oEnv.m_sGeneralCaption,
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Error) == DialogResult.Yes)
							{
								((TextBox)m_otxt_SiNumber).Text = "0";
								m_bDoNotCloseFormOnOK = true;
								break;
							}
							else
							{
								((TextBox)m_otxt_SiNumber).Text = m_oTreeNode.GetPropertyValue(m_sSiNumStr);
								m_ocmb_UsageType.SelectedItem = m_oTreeNode.GetPropertyValue(m_sUsageType);
								m_bDoNotCloseFormOnOK = false; //set false dialogue not to be closed
								base.cmdOK_Click(sender, e);
								break;
							}
						}
						else
						{
							// A match with the same usage type saves at once, so later matches are
							// not checked.
							m_bDoNotCloseFormOnOK = false;
							base.cmdOK_Click(sender, e);
							return;
						}
					}
				}
			}
			
			arlTemp.Clear();
			arl.Clear();
		}
	}
}
