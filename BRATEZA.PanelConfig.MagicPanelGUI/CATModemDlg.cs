using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Dialog for configuring an AT modem.
	/// </summary>
	public class CATModemDlg:CDefaultDialog
	{
		///<summary> Node for RS232 </summary>
		private CTreeNode				m_oRS232NodeObject;

		///<summary> An instance for ModemCOnstants </summary>
		private CModemConstants			m_oModemConstants;

		///<summary> A clone of the RS Node for internal purpose with the real node </summary>
		private	CTreeNode				m_oTemoRS232Node										= null;
		
		///<summary> Flag to specify true if value updated in the template node. </summary>
		private bool					m_bUpdateRS232											= false;

		/// <summary>
		/// Browse Button for Updating RS232 values
		/// </summary>
		private System.Windows.Forms.Button m_obtn_RS232 										= null;
		private System.Windows.Forms.ComboBox m_ocmb_ModemType;
		private System.Windows.Forms.TextBox m_otxt_Init;
		private System.Windows.Forms.TextBox m_otxt_Dial;
		private System.Windows.Forms.TextBox m_otxt_Answer;
		private System.Windows.Forms.Button m_obtn_Default;
		private System.Windows.Forms.TextBox m_otxt_AnswerOff;
		private System.Windows.Forms.TextBox m_otxt_Online;
		private System.Windows.Forms.TextBox m_otxt_Disconnect;
		private System.Windows.Forms.TextBox m_otxt_Escape;
		private System.Windows.Forms.TextBox m_otxt_Wait;
		private string m_sOtherModem;
		private System.ComponentModel.Container components								= null;
		
		///<summary> List holder for gathering textboxes </summary>
		private ArrayList				m_oAllTextBoxes											= new ArrayList();

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Env">Environment</param>
		public CATModemDlg(CEnvironmentClass Env): base(Env)
		{
			CEnumList					oEnum;
			oEnum					     					= (CEnumList ) m_oEnv.GetObject( CEnvironmentClassKeys.SiTypes);
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_oRS232NodeObject      		   				= null;
			m_oModemConstants									= new CModemConstants( m_oEnv );
			// This is the display text of the custom modem type. The combo selection is compared
			// to it by plain string equality.
			m_sOtherModem										= oEnum.GetDisplayValue( COtherEnums.MT_OTHER);
		}

		/// <summary>
		/// Loads the dialog, prepares the RS232 node copy and hooks up the controls.
		/// </summary>
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			base.CNodeDialog_Load (sender, e);
			CTreeNode				oParent;
			// Get RS232 Node
			oParent = m_oTreeNode.m_oParent;
			// The RS232 node is looked up among the siblings of this node. When it is absent, no
			// copy is made, and the browse button and the write-back both depend on that copy.
			m_oRS232NodeObject = oParent.GetNode(CMagicPanelNodeNames.OB_UART);
			if(m_oRS232NodeObject!=null)
			{
				// Edits go to a copy, so cancelling this dialog after editing the RS232 settings
				// leaves the real node unchanged. The copy is given the same parent so the node
				// dialog sees the same context.
				m_oTemoRS232Node					= new CTreeNode(m_oRS232NodeObject);
				m_oTemoRS232Node.m_oParent			= m_oRS232NodeObject.m_oParent;
			}
			// Set the Control events
			try
			{
				///
				/// Get handle for RS232 browse button and attach event
				/// User is pressed for RS232 updation.
				/// 
				m_obtn_RS232=(System.Windows.Forms.Button) m_oControlList["m_obtn_RS232"];
				m_obtn_RS232.Click += new System.EventHandler(this.m_obtn_RS232_Click);
				
				///
				/// Get handle for Default button and attach event
				/// User is pressed for Default button button.
				/// 
				m_obtn_Default=(System.Windows.Forms.Button) m_oControlList["m_obtn_Default"];
				if(m_obtn_Default!=null)
				{
					m_obtn_Default.Click += new System.EventHandler(this.m_obtn_Default_Click);
				}

				///
				/// Get handle for ModemType combo box and attach event
				/// 
				m_ocmb_ModemType=(ComboBox) m_oControlList["m_ocmb_rr67081"];
				if(m_ocmb_ModemType!=null)
				{
					m_ocmb_ModemType.SelectedIndexChanged += new System.EventHandler(this.m_ocmb_ModemType_SelectedIndexChanged);
				}
				// The default button is always hidden and disabled, so its click handler cannot be
				// reached through the user interface.
				m_obtn_Default.Visible		= false;
				m_obtn_Default.Enabled		= false;

				// Gather all the textboxes
				m_oAllTextBoxes.Clear();
				m_otxt_Init=(TextBox) m_oControlList["m_otxt_rr67083"];
				m_oAllTextBoxes.Add( m_otxt_Init );
				m_otxt_Dial=(TextBox) m_oControlList["m_otxt_rr67085"];
				m_oAllTextBoxes.Add( m_otxt_Dial );
				m_otxt_Answer=(TextBox) m_oControlList["m_otxt_rr67086"];
				m_oAllTextBoxes.Add( m_otxt_Answer );
				m_otxt_AnswerOff=(TextBox) m_oControlList["m_otxt_rr67082"];
				m_oAllTextBoxes.Add( m_otxt_AnswerOff );
				m_otxt_Online=(TextBox) m_oControlList["m_otxt_rr67087"];
				m_oAllTextBoxes.Add( m_otxt_Online );
				m_otxt_Disconnect=(TextBox) m_oControlList["m_otxt_rr67084"];
				m_oAllTextBoxes.Add( m_otxt_Disconnect );
				m_otxt_Escape=(TextBox) m_oControlList["m_otxt_rr67088"];
				m_oAllTextBoxes.Add( m_otxt_Escape );
				m_otxt_Wait=(TextBox) m_oControlList["m_otxti_rr67089"];
				m_oAllTextBoxes.Add( m_otxt_Wait );

				// Execute relevent changes in text boxes
				m_ocmb_ModemType_SelectedIndexChanged( null, null );
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes back the edited RS232 values when the dialog is confirmed.
		/// </summary>
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			base.cmdOK_Click (sender, e);
			int i;
			// Write back the RS232 object
			if( m_bUpdateRS232 == true && m_oDialogResult == DialogResult.OK )
			{
				// Copies every property by index. This relies on the copy having the same property
				// layout as the real node.
				for( i=0; i<m_oTemoRS232Node.m_iNoOfProperties; ++i )
				{
					m_oRS232NodeObject.SetPropertyValue(i, m_oTemoRS232Node.GetPropertyValue(i) );
				}

				// Update displayName of modified node with respect to linked node
				GUIManager.DependencyManager.UpdateDisplayNameOfNode
					(m_oRS232NodeObject, m_oRS232NodeObject.LinkedTreeNode);
			}
		}

		/// <summary>
		/// Detaches the control event handlers.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents ();
			///
			/// Reset handle for RS232 browse button with respect Event handlers.
			/// When the is closed.
			/// 
			if(m_obtn_RS232!=null)
			{
				m_obtn_RS232.Click -= new System.EventHandler(this.m_obtn_RS232_Click);
			}
				
			///
			/// Reset handle for Default button button with respect Event handlers.
			/// When the is closed.
			/// 
			if(m_obtn_Default!=null)
			{
				m_obtn_Default.Click -= new System.EventHandler(this.m_obtn_Default_Click);
			}

			///
			/// Reset handle for ModemType combo box with respect Event handlers.
			/// When the is closed.
			/// 
			if(m_ocmb_ModemType!=null)
			{
				m_ocmb_ModemType.SelectedIndexChanged -= new System.EventHandler(this.m_ocmb_ModemType_SelectedIndexChanged);
			}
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

		#region Window Form Designer generated code

		private void InitializeComponent()
		{
			// 
			// ATModemDlg
			// 
			this.components = new System.ComponentModel.Container ();
			this.Size = new System.Drawing.Size (300, 300);
			this.Text = "ATModemDlg";
		}
		#endregion

		private void m_obtn_RS232_Click(object sender, System.EventArgs e)
		{
			// The result of the last RS232 dialog wins. Cancelling a later one clears the flag, so
			// earlier accepted edits to the copy are then not written back.
			if ( DialogResult.OK == GUIManager.NodeControl.ShowDialogFor( m_oTemoRS232Node ) )
			{
				m_bUpdateRS232 = true;
			}
			else
			{
				m_bUpdateRS232 = false;
			}
		}

		/// <summary>
		/// Handle Event when Modem Combo box changed its value.
		/// </summary>
		private void m_ocmb_ModemType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			int				i;
			bool			bSetKeys;
			bSetKeys	=false;
			// Picking the custom type leaves the current strings as they are so the user can edit
			// them. Any other type overwrites every text box from the modem table, even if the
			// user edited them.
			if(m_ocmb_ModemType.SelectedItem.ToString() == m_sOtherModem)
			{
				bSetKeys	= true;
				
			}
			else
			{
				// take the string combo box , search in the csv table.  
				// table line results in the list of strings for text boxes in a ArrayList.
				// copy those strings to the textboxes.
				m_oModemConstants.SetModemConfigString(m_ocmb_ModemType.SelectedItem.ToString(),m_oAllTextBoxes);
			}
			// Only the custom type leaves the boxes enabled. Each box is tagged to be saved on
			// every OK, so strings filled from the table are stored even when the user never
			// touched them.
			for(i=0; i< m_oAllTextBoxes.Count;++i)
			{
				((TextBox)m_oAllTextBoxes[i]).Enabled		= bSetKeys;
				((TextBox)m_oAllTextBoxes[i]).Tag = AlwaysSaveThisProperty;
			}
			
		}

		/// <summary>
		/// Restores the configuration strings of the selected modem type.
		/// </summary>
		private void m_obtn_Default_Click(object sender, System.EventArgs e)
		{
			m_oModemConstants.SetModemConfigString(m_ocmb_ModemType.SelectedItem.ToString(),m_oAllTextBoxes);
		}

	}
}
