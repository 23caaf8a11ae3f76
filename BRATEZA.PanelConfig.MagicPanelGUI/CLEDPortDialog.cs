using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using CSharpUtil = BRATEZA.PanelConfig.Common.CBasicHelperClass;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// This class is dedicated to handling the LED port properties dialog.
	/// </summary>
	public class CLEDPortDialog : CDefaultDialog
	{
		CAutoNumber m_oAutoNumberClass = null;
		Button m_oAutoNumber;
		TextBox m_oSiNumber;
		TextBox m_oSubNumber;
		string m_sControlName = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="Env">Actual environment.</param>
		/// <param name="sControlName">Control name to add to the dialog.</param>
		public CLEDPortDialog(CEnvironmentClass Env, string sControlName) : base(Env)
		{
			//
			// Required for Windows Form Designer support
			InitializeComponent();

			// A null name falls back to the default key of the auto numbering button in
			// m_oControlList.
			if(sControlName == null)
				m_sControlName = "m_obtn_AutoNumbering";
			else
				m_sControlName = sControlName;

			m_oAutoNumberClass = null;
		}

		/// <summary>
		/// Handles the m_ocmd_AutoNumbering Button.Click event.
		/// </summary>
		/// <param name="sender">Object that fires the event.</param>
		/// <param name="e">Event data</param>
		public void m_ocmd_AutoNumbering_Click(Object sender, EventArgs e)
		{
			// Reached only while the click handler is attached. That is after load has created
			// m_oAutoNumberClass and before DisposeDialogEvents clears it.
			m_oAutoNumberClass.ShowDialog();
		}
       
        private void SiNumber_SubNumber_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int nSiNumber = CSharpUtil.ConvertToInt(m_oSiNumber.Text);
            int nSubNumber = CSharpUtil.ConvertToInt(m_oSubNumber.Text);
            // Auto numbering needs both numbers nonzero. SI number 5 with sub number 0 disables
            // the button.
            if (nSiNumber == 0 || nSubNumber == 0)
            {
                m_oAutoNumber.Enabled = false;
            }
            else
            {
                m_oAutoNumber.Enabled = true;
            }
           
        }

		/// <summary>
		/// Handles the cmdOK button click.
		/// </summary>
		/// <param name="sender">Object that fires the event.</param>
		/// <param name="e">Event data</param>
		protected override void cmdOK_Click(object sender, EventArgs e)
		{
			// Holds the form open through the base handler, so auto numbering can run after a
			// successful OK. The form then closes itself.
			m_bDoNotCloseFormOnOK = true;
			base.cmdOK_Click (sender, e);
			m_bDoNotCloseFormOnOK = false;

			if(m_oDialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// Runs only when the button is enabled, meaning both numbers were nonzero at the
				// last key-up.
				if((m_oAutoNumberClass != null) && m_oAutoNumber.Enabled == true)
				{
					m_oAutoNumberClass.PerFormOperation();
				}
				// If the result is not OK, the form stays open.
				this.Close();
			}
		}

		/// <summary>
		/// Function that performs general settings for the dialog.
		/// </summary>
		/// <param name="sender">Object that fires the event.</param>
		/// <param name="e">Event data</param>
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{ 
            base.CNodeDialog_Load(sender, e);

			// Created on every load, since it needs the tree node set by the base load.
			m_oAutoNumberClass = new CAutoNumber(m_oEnv, this, m_oTreeNode);

			m_oAutoNumber = (Button)m_oControlList[m_sControlName];
			m_oSiNumber = (TextBox)m_oControlList["m_otxti_rr20005"];
			m_oSubNumber = (TextBox)m_oControlList["m_otxti_rr20012"];
			if(m_oAutoNumber != null)
				m_oAutoNumber.Click += new System.EventHandler(this.m_ocmd_AutoNumbering_Click);
            if (m_oSiNumber != null && m_oSubNumber != null)
            {
                m_oSiNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SiNumber_SubNumber_KeyUp);
                m_oSubNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SiNumber_SubNumber_KeyUp);
                // Sets the initial button state. The handler ignores its arguments, so null is
                // accepted.
                this.SiNumber_SubNumber_KeyUp(null, null);
            }
		}

		/// <summary>
		/// Function that removes specific event handlers.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();
			if(m_oAutoNumber != null)
				m_oAutoNumber.Click -= new System.EventHandler(this.m_ocmd_AutoNumbering_Click);
            // Detaches under the same condition used to attach.
            if (m_oSiNumber != null && m_oSubNumber != null)
            {
                m_oSiNumber.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.SiNumber_SubNumber_KeyUp);
                m_oSubNumber.KeyUp -= new System.Windows.Forms.KeyEventHandler(this.SiNumber_SubNumber_KeyUp);
            }
			m_oSubNumber = null;
			m_oSiNumber = null;
			m_oAutoNumber = null;
			m_oAutoNumberClass = null;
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
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
