/*
 * Sets up the serial settings dialog after the base load. When the node's parent is a Fat node,
 * the speed and format combos are locked and tagged AlwaysSaveThisProperty. The format combo is
 * also locked for the CONNECTEDTO_OB_UART node. Under a Printer parent of either named printer
 * type, every speed except 9600 is removed. DisposeDialogEvents re-enables only the combos held in
 * m_oSpeed and m_oFrame, which only the Fat branch sets.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CUartDialog.
	/// </summary>
	public class CUartDialog : CDefaultDialog
	{
		#region Variable Definition
		/// <summary>
		/// Set only by the Fat branch, so DisposeDialogEvents can re-enable exactly the combos that
		/// branch locked.
		/// </summary>
		private System.Windows.Forms.ComboBox m_oSpeed;
		private System.Windows.Forms.ComboBox m_oFrame;
		private System.ComponentModel.IContainer components = null;
 		#endregion
		#region Constructor
		public CUartDialog(CEnvironmentClass Env):base(Env)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_oSpeed                = null;
			m_oFrame				= null;
		}
		#endregion

		#region Methods
		public override void  DisposeDialogEvents()
		{
			
			base.DisposeDialogEvents();
			if (m_oSpeed != null)
			{
				m_oSpeed.Enabled			  = true;
				m_oSpeed					  = null;
			}

			if(m_oFrame != null)
			{
				m_oFrame.Enabled			  = true;
				m_oFrame					  = null;
			}
			
		}


		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			ArrayList arrSpeed		= new ArrayList();

			// oGrandParent holds the node's m_oParent and may be null, which skips both parent
			// checks.
			CTreeNode oGrandParent      = m_oTreeNode.m_oParent;
			ComboBox oSpeed             = null;
			ComboBox oFrame             = null;
			string sStrResP20073        = m_oEnv.GetResource(20073);
			string sStrResM68100        = m_oEnv.GetResource(68100);

			base.CNodeDialog_Load(sender, e);
		
			// The combos are looked up after the base load; either may be null, and each use below
			// checks for that.
			oSpeed			        = (ComboBox)m_oControlList[ "m_ocmb_rr20073" ];
			oFrame					= (ComboBox)m_oControlList[ "m_ocmb_rr20074" ];

			// Under a Fat node, speed and format are locked and always saved
			
			if(oGrandParent != null && oGrandParent.GetNodeName()==CMagicPanelNodeNames.Fat)
			{
				if(oSpeed!=null)
				{
					oSpeed.Enabled				        =false;
					oSpeed.Tag                          = AlwaysSaveThisProperty;
				}
				if(oFrame!=null)
				{
					oFrame.Enabled						=false;
					oFrame.Tag							=AlwaysSaveThisProperty;
				}
				m_oSpeed								=oSpeed;
				m_oFrame								=oFrame;
			}

			// Format is not editable for this UART connection
			if(oFrame != null && this.m_oTreeNode.GetNodeName() == CMagicPanelNodeNames.CONNECTEDTO_OB_UART)
			{
				oFrame.Enabled						=false;
				oFrame.Tag                          = AlwaysSaveThisProperty;
				// Only the local is cleared; m_oFrame keeps any reference the Fat branch stored.
				oFrame								= null;
			}
		
			arrSpeed.Clear();	

			arrSpeed.Add("9600");

			// Filter Speed for DR2020. 
			// We need to remove any speed values that aren't supported.
			if(oGrandParent != null && 
				(oGrandParent.GetNodeName() == CMagicPanelNodeNames.Printer) &&
				oSpeed != null )
			{
                CBasicHelperClass basicHelperClass = new CBasicHelperClass();

                // Printer type is read from the parent's saved value for resource 68100.
                string sPrinterType = basicHelperClass.GetSaveValue(sStrResM68100, oGrandParent);
				if(sPrinterType == COtherEnums.PT_DR2020 || sPrinterType == COtherEnums.PT_DR2020_BUILTIN)
				{
					// i advances only when an item is kept, because RemoveAt shifts the next item
					// into slot i; with 4800, 9600 and 19200 listed, only 9600 remains.
					for(int i = 0; i < oSpeed.Items.Count; )
					{
						if(!arrSpeed.Contains(oSpeed.Items[i].ToString()))
						{
							oSpeed.Items.RemoveAt(i);
						}
						else
							i++;
					}
					// If removal left nothing selected, the node's stored speed is reselected when
					// it is still listed, otherwise the first item.
					if(oSpeed.SelectedItem == null && oSpeed.Items.Count > 0)
					{
						if(oSpeed.Items.Contains(m_oTreeNode.GetPropertyValue(sStrResP20073)))
							oSpeed.SelectedItem = m_oTreeNode.GetPropertyValue(sStrResP20073);
						else
							oSpeed.SelectedIndex = 0;
					}
				}
				arrSpeed.Clear();
				oSpeed=null;
			    arrSpeed=null;
			}
		}
		#endregion

		#region Component Designer generated code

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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion Component Designer generated code.	
	}
}
