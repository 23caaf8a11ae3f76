namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
    using BRATEZA.PanelConfig.Common;
	using BRATEZA.PanelConfig.MagicPanelDependency;

	/// <summary>
	/// Dialog for a city tie output: either a timed activation or steady, where steady is saved as
	/// time "0".
	/// </summary>
	public class CCityTie : CDefaultDialog
	{
		#region Member Variables

		#region Variables from dialog layout file
		//*********************************************************
		//* Define your member variables (controls) that are      *
		//*placed in your dialog within the VS Studio here. Tell  *
		//* the name of the control by using its tag.Name property*
		//*********************************************************
		private System.Windows.Forms.CheckBox m_oSteady;
		private System.Windows.Forms.TextBox m_oActivationTime;
		private System.Windows.Forms.Label m_oUnit;
		#endregion

		private System.ComponentModel.Container components = null;
		#endregion // Member Variables

		#region Constructor & Destructor
		//*************************************************
		//* Put here constructors and Destructors         *
		//*************************************************
		public CCityTie(CEnvironmentClass Env) : base(Env)
		{
			//
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#endregion // Constructor & Destructor

		#region Methods

		#region DisposeDialogEvents

		/// <summary>
		/// Method used to Dispose all Events
		/// </summary>
		/// <returns></returns>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();
			// Unsubscribe before nulling the field so the handler cannot fire against a null
			// reference.
			m_oSteady.CheckedChanged -= new EventHandler(m_oSteady_CheckedChanged);
			m_oSteady = null;
		}

		#endregion // DisposeDialogEvents

		#region Common Events

		/// <summary>
		/// Event used to initialize the dialogs fields 
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">arguments of the Load event</param>
		/// <returns></returns>
		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{
			string strHelpID;
			CBasicHelperClass Helper = new CBasicHelperClass();

			base.CNodeDialog_Load(sender, e);

			// These lookups rely on the control names in the dialog layout; a missing name leaves
			// the field null and the code below throws.
			m_oSteady = (System.Windows.Forms.CheckBox)m_oControlList["m_ochk_Steady"];
			m_oActivationTime = (System.Windows.Forms.TextBox)m_oControlList["m_otxti_rr66853"];
			m_oUnit = (System.Windows.Forms.Label)m_oControlList["m_olbl_Unit"];

			// Tagged so the time is saved even while the box is disabled, which keeps the "0"
			// written by the steady checkbox.
			m_oActivationTime.Tag = base.AlwaysSaveThisProperty;

			strHelpID = Helper.SafeTrim(m_oActivationTime.Text);

			// An empty or "0" activation time means steady, so the checkbox starts checked and the
			// time box is locked; any other text, even non-numeric, counts as a timed output.
			if((strHelpID == "0")||(strHelpID == ""))
			{
				this.m_oSteady.Checked = true;
				m_oActivationTime.Enabled = false;
			}
			else
			{
				this.m_oSteady.Checked = false;
				m_oActivationTime.Enabled = true;
			}
			// Subscribed only after the initial state is set, so loading never overwrites the
			// stored time with "0".
			m_oSteady.CheckedChanged +=new EventHandler(m_oSteady_CheckedChanged);
		}
		#endregion // Common Events

		#region Events

		/// <summary>
		/// Event used to set the dialogs fields 
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">arguments of the CheckedChanged event</param>
		/// <returns></returns>
		private void m_oSteady_CheckedChanged(object sender, EventArgs e)
		{
			if(m_oSteady.Checked)
			{
				// Steady is stored as an activation time of zero; unchecking leaves this "0" in
				// place until the user types a new value.
				m_oActivationTime.Text = "0";
				m_oActivationTime.Enabled = false;	
			}
			else
			{
				m_oActivationTime.Enabled = true;		
			}	
		}

		#endregion // Events

		#region Private Methods

		///<summary>
		/// Dispose Method
		///</summary>
		/// <remarks>
		/// Clean up any resources being used.
		/// </remarks>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		///<summary>
		///  InitializeComponent() - Generated
		///</summary>
		/// <remarks>
		/// Required method for Designer support
		/// </remarks>
		private void InitializeComponent()
		{
			// 
			// add your components to the container.
			// 
			components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "CityTie";
		}
		#endregion // Private Methods

		#endregion // Methods
	}
}
