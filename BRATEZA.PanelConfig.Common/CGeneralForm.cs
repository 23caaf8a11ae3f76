using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common ;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Summary description for CGeneralForm.
	/// </summary>
	public class CGeneralForm : System.Windows.Forms.Form
	{
		protected CExtendedHelperClass m_oHelperClass ;
		protected CEnvironmentClass	m_oEnv ;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CGeneralForm()
		{
			// The helper must exist before the Load event uses it. CreateHelperClass is virtual
			// and runs from the base constructor, before any derived constructor body.
			CreateHelperClass();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public CGeneralForm( CEnvironmentClass oEnv )
		{
			m_oEnv = oEnv ;
			CreateHelperClass();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected virtual void CreateHelperClass()
		{
			m_oHelperClass = new CExtendedHelperClass();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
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
			// 
			// CGeneralForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CGeneralForm";
			this.Load +=new System.EventHandler(CGeneralForm_Load);

		}
		#endregion

		/// <summary>
		/// Walks the controls depth first and replaces each text with its formatted value. The
		/// original text is kept when the lookup returns DefaultPropertyNotFound.
		/// </summary>
		protected void AssignControlTexts(System.Windows.Forms.Control.ControlCollection oControlCollection)
		{
			if ( oControlCollection != null )
			{
				for ( int i=0; i < oControlCollection.Count; i++)
				{
					// A failure on one control is swallowed so the remaining controls are still
					// translated.
					try
					{
						Control oControl = oControlCollection[i];
						if ( oControl != null )
						{
							string sPropValue = m_oHelperClass.GetFormatValue(oControl.Text, m_oEnv, null);
							if ( sPropValue != General.DefaultPropertyNotFound )
							{
								oControl.Text = sPropValue ;
							}
							if ( oControl.Controls != null )
							{
								AssignControlTexts(oControl.Controls);
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
		}
        /// <summary>
        /// Only digits and backspace (char 8) pass; every other key is marked handled and dropped.
        /// </summary>
        protected virtual void TestForIntegerKeyPress(object sender, KeyPressEventArgs e) 
		{
			// Numeric / Backspace Validation only
			if (Char.IsDigit(e.KeyChar) || (e.KeyChar == 8)) 
				e.Handled = false;
			else
				e.Handled = true;
		}
	
		protected void CGeneralForm_Load(object sender, System.EventArgs e)
		{
			// The form title is translated before the controls, using the same not-found rule.
			string sText = m_oHelperClass.GetFormatValue(Text, m_oEnv, null);
			if ( sText != General.DefaultPropertyNotFound)
			{
				Text = sText ;
			}
			AssignControlTexts(Controls);
			this.Activate();
		}
	}
}
