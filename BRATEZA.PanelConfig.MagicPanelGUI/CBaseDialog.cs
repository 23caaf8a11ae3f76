using System;
using System.Drawing;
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
	/// Summary description for CBaseDialog.
	/// </summary>
	public class CBaseDialog : CNodeDialog
	{
		private System.ComponentModel.Container components = null;
		private string m_sOldSiType;
		private int m_iOldSiNumber;
		private int m_iOldSubNumber;
		private TextBox m_oSiNumberTextBox;
		private TextBox m_oSubNumberTextBox;
		private ComboBox m_oSiTypeComboBox;

		/// <summary>
		/// Third comma-separated entry of the second semicolon-separated field of the resource. For
		/// "a;b,c,d" this gives "d". Throws if the resource has fewer fields.
		/// </summary>
		protected string T_Tap
		{
			get
			{
				return  m_oEnv.GetResource(RsrcManager.mPanelNumDesg).Split(';')[1].Split(',')[2];
			}
		}

		public
		CBaseDialog(CEnvironmentClass Env): base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_oSiNumberTextBox = null;
			m_oSubNumberTextBox = null;
		}

		/// <summary>
		/// Zeroing the remembered SI number makes SiNumber_TextChanged pick a sub-address again
		/// even though the number text has not changed, because it only acts when the number
		/// differs from the remembered one.
		/// </summary>
		protected void
		SiType_IndexChanged(object sender, EventArgs e)
		{
			if(m_oSiTypeComboBox.SelectedItem != null)
			{
				if(m_sOldSiType != m_oSiTypeComboBox.SelectedItem.ToString())
				{
					// Reset it always as the options are available based upon SiType
					// Also the SI might not create problems
					m_iOldSiNumber = 0;
					if(m_oSiNumberTextBox != null && m_oSubNumberTextBox != null)
					{
						SiNumber_TextChanged(null, null);
					}
			
					// Stored after the recompute so that only a real change of type triggers it
					// again.
					m_sOldSiType = m_oSiTypeComboBox.SelectedItem.ToString();
				}
			}
		}

		/// <summary>
		/// Only the switch to enabled triggers a new pick. Disabling is handled the next time the
		/// number text changes.
		/// </summary>
		protected void
		SubNumber_EnabledChanged(object sender, EventArgs e)
		{
			if(m_oSubNumberTextBox.Enabled)
			{
				// Reset it always as the options are available based upon enabled
				// Also the SI might not create problems
				m_iOldSiNumber = 0;
				SiNumber_TextChanged(null, null);
			}
		}

		/// <summary>
		/// Picks the first free sub-address for this node among the nodes under the same panel that
		/// share its SI type and new SI number, and shows it in the sub-address box.
		/// </summary>
		protected void SiNumber_TextChanged(object sender, EventArgs e)
		{
			string sSiNumber, sSubAdd, sSiType;
			sSiNumber = m_oEnv.GetResource(RsrcManager.mPropSINumber);
			sSubAdd = m_oEnv.GetResource(RsrcManager.mPropSubAdd);
			sSiType = m_oEnv.GetResource(RsrcManager.mPropSIType);

			//Local Variables
			CExtendedHelperClass oHelper = new CExtendedHelperClass();
			int iNewSiNumber = CBasicHelperClass.ConvertToInt(m_oSiNumberTextBox.Text);

			CTreeNode oPanelNode = oHelper.SetSelectedTreeNode(m_oTreeNode, CMagicPanelNodeNames.Panel, true);
			string sNewSiType = oHelper.GetSaveValue(sSiType, m_oTreeNode);
			if(m_oSiTypeComboBox != null && m_oSiTypeComboBox.SelectedItem != null)
			{
				sNewSiType = oHelper.GetSaveValue(sSiType, m_oTreeNode, m_oSiTypeComboBox.SelectedItem.ToString());
			}
			// A disabled number box leaves the sub-address untouched.
			if(m_oSiNumberTextBox.Enabled == false)
			{
				return;
			}
			
			// Out-of-range numbers (0 or above 60000) and a disabled sub-address box force the
			// sub-address to "0". Recording the number here means the next valid entry differs
			// from it and so triggers a new pick.
			if(iNewSiNumber == 0 || iNewSiNumber > 60000 || m_oSubNumberTextBox.Enabled == false)
			{
				//Clean UP
				m_oSubNumberTextBox.Text = "0";
				m_iOldSiNumber = iNewSiNumber;
				return;
			}							
						
			// Skipped when the number is unchanged, so retyping the same value keeps the current
			// sub-address. Also skipped when there is no panel ancestor.
			if(iNewSiNumber != m_iOldSiNumber && oPanelNode != null)
			{			
				ArrayList oSINumberNodeNameAndSINumberPropArrayList = new ArrayList();
				oSINumberNodeNameAndSINumberPropArrayList.Clear();
				//Because the value was variable Integer does not work if we pass as ref
				oHelper.SearchForNode(false, true, false, null, oSINumberNodeNameAndSINumberPropArrayList, oPanelNode,
					new string[]{sSiType, sSiNumber}, new string[]{sNewSiType, iNewSiNumber.ToString()});
				
				//DoNot consider the SI node itself
				oSINumberNodeNameAndSINumberPropArrayList.Remove(m_oTreeNode);
				//It will Fill only for existing SiType, that's intended.
				oHelper.FillUpWithFirstAvailable(m_oTreeNode, oSINumberNodeNameAndSINumberPropArrayList, sSubAdd, 255, 1);

				// The helper stores its choice on the node, so the box is refreshed from the node
				// property.
				m_oSubNumberTextBox.Text = m_oTreeNode.GetPropertyValue(sSubAdd);
				m_iOldSiNumber = iNewSiNumber;
			}
		}
		
		protected override void
		CNodeDialog_Load(object sender, EventArgs e)
		{	
			//Local Variable Initialisation
			string sSIType, sSiNumber, sSubAdd;
			sSIType = m_oEnv.GetResource(RsrcManager.mPropSIType);
			sSubAdd = m_oEnv.GetResource(RsrcManager.mPropSubAdd);
			sSiNumber = m_oEnv.GetResource(RsrcManager.mPropSINumber);
			//Base class event first
			base.CNodeDialog_Load(sender, e);	
			
			// The sub-address logic is wired only for nodes that carry both the SI number and the
			// sub-address properties.
			if(m_oTreeNode.GetPropertyPosition(sSiNumber) != -1 && m_oTreeNode.GetPropertyPosition(sSubAdd) != -1)
			{
				string sPropertyName = null;
				// A missing mapping entry or a control of another type lands in the catch. Both
				// boxes are then null, so neither the number handler nor the enabled handler is
				// attached.
				try
				{
					// Get hold of SiNumber Control if present
					sPropertyName = m_oControlPropertyMapping[sSiNumber].ToString();
					m_oSiNumberTextBox = (TextBox)m_oControlList[sPropertyName];
					// Get hold of SubNumber Control if present
					sPropertyName = m_oControlPropertyMapping[sSubAdd].ToString();
					m_oSubNumberTextBox = (TextBox)m_oControlList[sPropertyName];

					// Get hold of SiNumber initial Value
					m_iOldSiNumber = CBasicHelperClass.ConvertToInt(m_oTreeNode.GetPropertyValue(sSiNumber));
					m_iOldSubNumber = CBasicHelperClass.ConvertToInt(m_oTreeNode.GetPropertyValue(sSubAdd));
				}
				catch(Exception)
				{
					m_oSiNumberTextBox = null;
					m_oSubNumberTextBox = null;
				}
			
				// The type combo is optional. Without it, only the reaction to type changes is
				// lost.
				try
				{
					m_sOldSiType = m_oTreeNode.GetPropertyValue(sSIType);
					sPropertyName = m_oControlPropertyMapping[sSIType].ToString();
					m_oSiTypeComboBox = (ComboBox)m_oControlList[sPropertyName];
				}
				catch(Exception)
				{
					m_oSiTypeComboBox = null;
				}

				if(m_oSiNumberTextBox != null)
				{
					m_oSiNumberTextBox.TextChanged += new System.EventHandler(SiNumber_TextChanged);
				}

				if(m_oSubNumberTextBox != null)
				{
					m_oSubNumberTextBox.EnabledChanged += new System.EventHandler(SubNumber_EnabledChanged);
				}

				if(m_oSiTypeComboBox != null)
				{
					m_oSiTypeComboBox.SelectedIndexChanged +=new EventHandler(SiType_IndexChanged);
				}
			}

			// For sensors, the box is enabled only when the enclosing LSN module's external SAC
			// property equals T_Tap.
			if(m_oTreeNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors) == true)
			{
				CExtendedHelperClass oHelper = new CExtendedHelperClass();
				TextBox oLSNConfigSIOldTextBox = (TextBox)m_oControlList["m_otxti_rr20011"];
				CTreeNode oLSNModuleNode = null; 
				
					oLSNModuleNode = oHelper.SetSelectedPPTypeNode(m_oTreeNode, CMagicPanelNodeNames.AllLSNModules, true);

				if(oLSNModuleNode != null && oLSNConfigSIOldTextBox != null)
				{
					string sLSNExternalSACType = m_oEnv.GetResource(RsrcManager.mExtrnalSAC);
					if(oLSNModuleNode.IsEqualTo(sLSNExternalSACType, T_Tap, true))
					{					
						oLSNConfigSIOldTextBox.Enabled = true;
					}
					else
					{
						oLSNConfigSIOldTextBox.Enabled = false;
					}
					
					// In components generated XSLT ParentGroup node is set with this property, but not for 
					// this one... so simply sync them up and get rid of complexities
					oLSNConfigSIOldTextBox.Tag = base.AlwaysSaveThisProperty;
				}
			}
		}

		/// <summary>
		/// Detaching with fresh delegate instances works because delegates compare by target and
		/// method. Nulling the fields makes a second call a no-op.
		/// </summary>
		public override void
		DisposeDialogEvents()
		{
			//Call Base Class to do the house keeping
			base.DisposeDialogEvents();
			if(m_oSiNumberTextBox != null)
			{
				m_oSiNumberTextBox.TextChanged -= new System.EventHandler(SiNumber_TextChanged);
				m_oSiNumberTextBox = null;
			}

			if(m_oSiTypeComboBox != null)
			{
				m_oSiTypeComboBox.SelectedIndexChanged -=new EventHandler(SiType_IndexChanged);
				m_oSiTypeComboBox = null;
			}

			if(m_oSubNumberTextBox != null)
			{
				m_oSubNumberTextBox.EnabledChanged -= new System.EventHandler(SubNumber_EnabledChanged);
				m_oSubNumberTextBox = null;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			m_oControlList = null;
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			//
			//Set default size
			//
			this.Size = new System.Drawing.Size(300,300);
			//
			//Set up default text for dialog
			//
			this.Text = "CBaseDialog";
		}
		#endregion
	}
}
