using System.Windows.Forms;
using System.Drawing;
using System;
using System.Collections;

namespace BRATEZA.PanelConfig.Common{
	/// <summary>
	/// Dialog for setting the security attributes of a node.
	/// </summary>
	public class CGenericSecurityDlg:CGeneralForm{

		#region Constructors
		// Default one
		public CGenericSecurityDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_oTabPage1=new TabPage();
			m_oSetSecurityDataGrid=new CSetSecurityDataGrid(m_oEnv);
		}

		// Adding the constructor with the Env.
		public CGenericSecurityDlg(CEnvironmentClass oEnv):base(oEnv)
		{
			// The field is assigned here as well as by the base constructor, so the grid created
			// below gets the same environment.
			m_oEnv=oEnv;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			//Creating the Grid for setting the general security attributes
			//
			m_oTabPage1=new TabPage();
			// The grid is built before any attributes are known; SetAttributes fills it only when
			// the dialog loads.
			m_oSetSecurityDataGrid=new CSetSecurityDataGrid(m_oEnv);
		}
		#endregion

		#region Data Members
		// The Tab contol in which the Grids for the General, Network & Alarm
		// properties are created.
		protected System.Windows.Forms.TabControl m_oTabControl;

		// The label for displaying the selected node.
		private System.Windows.Forms.Label m_olbl_Msg;

		// The help button
		private System.Windows.Forms.Button m_obtnHelp;

		// The Close button
		protected System.Windows.Forms.Button m_obtnCancel;

		// The button to save the general properties
		protected System.Windows.Forms.Button m_obtnOk;
       
		// The tabpage for the General tab
		private System.Windows.Forms.TabPage m_oTabPage1;

		// The default node about which the properties are to displayed.
		protected CTreeNode m_oTreeNode;
	
		// The data grid for the general properties.
		protected CSetSecurityDataGrid m_oSetSecurityDataGrid;

		// Sorted list of the property names displayed.
		protected System.Collections.ArrayList m_oNodePropertyNames;

		/** 
			* Sorted List to represent the Panel object properties 
			* to be displayed in the dialog box.
			* key: Display Name of the property
			* Value: Property name
			**/
		protected SortedList m_oDisplayAndPropertyMapping;

		/** 
			* Sorted List to represent the Panel object properties 
			* to be displayed in the dialog box.
			* key: Property name
			* Value: Control associated to the property
			**/
		protected SortedList m_oPropertyAndControlMapping;
		
		/// The title of the tab page that holds the security grid.
		string m_oDialogTitle ;

		/// Required designer variable.
		private System.ComponentModel.Container components = null;
		#endregion
		
		#region Public Methods

		/// <summary>
		/// The method is provided for setting the Default Node (the default attribute of the Tree)
		/// and the List of Properties to be displayed for that node.
		/// </summary>
		/// <param name="oTreeNode">CTreeNode object</param>
		/// <param name="oDisplayAndPropertyMapping">Sortedlist of Display Name and Propertyname</param>
		/// <param name="oPropertyAndControlMapping">Sortedlist of Propertyname and Control</param>
		/// <param name="oDialogTitle">Title of the Dialog</param>
		/// <returns>true/false based on the success/failure</returns>
		public bool SetAttributes(CTreeNode oTreeNode, SortedList oDisplayAndPropertyMapping ,SortedList oPropertyAndControlMapping,string oDialogTitle)
		{			
			// Setting the treenode reference
			m_oTreeNode=oTreeNode;
			// The lists are kept by reference, so later changes the caller makes to them are seen
			// when the dialog loads.
			m_oDisplayAndPropertyMapping = oDisplayAndPropertyMapping;
			m_oPropertyAndControlMapping = oPropertyAndControlMapping;
			m_oDialogTitle=oDialogTitle;
			// The node must not be null, or this line throws before the method can return.
			m_oNodePropertyNames = m_oTreeNode.GetPropertyNames();
			//Returning true
			return true;
		}

        /// <summary>
        /// The event handler of the load event of the Set Security dialog.
        /// </summary>
        /// <param name="sender"> The sender object</param>
        /// <param name="e">Event arguments</param>
        protected virtual void SetSecurityDlg_Load(object sender, System.EventArgs e)
        {
			// SetAttributes must be called before the dialog is shown, otherwise the title, node
			// and mappings are still null here.
			m_oTabPage1.Text = m_oDialogTitle;
			// The grid is given its data before it is populated, and the tab page is added to the
			// tab control only after the grid is on it.
			m_oSetSecurityDataGrid.SetAttributes(m_oTreeNode, m_oDisplayAndPropertyMapping,m_oPropertyAndControlMapping);
			m_oSetSecurityDataGrid.PopulateDataGrid();
			m_oTabPage1.Controls.Add(m_oSetSecurityDataGrid.SetSecurityDataGrid);
			m_oTabControl.Controls.Add(m_oTabPage1);
            // Resizing runs last because it measures the grid's final height and the tab count.
            ResizeDialog();		
			
		}

		private void ResizeDialog()
		{
			// Stays zero when the tab control holds more than one page, which leaves the tab
			// control at only its 45 pixel margin.
			int nHeightOfDialog = 0;
			// The size of the dialog is fitted to the grid so that the dialog
			// does not stay oversized when there are only a few controls on it.
            int nHeightOfTabControl = Size.Height - m_oTabControl.Height;
			// These are distances from the bottom edge, so the buttons and the label keep their
			// spacing below the tab control once the height changes.
			int nHeightOfOK = Size.Height - m_obtnOk.Location.Y;  
			int nHeightOfLabel = Size.Height - m_olbl_Msg.Location.Y;  
			// Only a single tab is sized to the grid height.
			if (m_oTabControl.TabCount == 1)
				nHeightOfDialog = m_oSetSecurityDataGrid.SetSecurityDataGrid.Height ;
						
            // The 45 pixels leave room for the tab header and border around the grid; for a 200
            // pixel grid the tab control becomes 245 high.
            m_oTabControl.Size = new Size(m_oTabControl.Width, nHeightOfDialog+45 );
			// The space outside the tab control is added back; if the form is 100 pixels taller
			// than the tab control, a 245 pixel tab control gives a 345 pixel form.
			nHeightOfDialog = m_oTabControl.Height+nHeightOfTabControl;
			Size = new Size(Width,nHeightOfDialog);
			m_olbl_Msg.Location    = new Point(m_olbl_Msg.Location.X,    Size.Height - nHeightOfLabel);
			m_obtnOk.Location    = new Point(m_obtnOk.Location.X,    Size.Height - nHeightOfOK);
			m_obtnCancel.Location = new Point(m_obtnCancel.Location.X, Size.Height - nHeightOfOK);
			m_obtnHelp.Location = new Point(m_obtnHelp.Location.X, Size.Height - nHeightOfOK);
			// Centering happens again because the size changed after the start position was
			// applied.
			this.CenterToParent();

		}
		#endregion

		#region Event Handling
		/// The event handler for the Cancel button
		protected void m_obtnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The event handler for the Ok button.
		/// </summary>
		/// <param name="sender"> The sender object.</param>
		/// <param name="e">Event arguments</param>
		protected virtual void m_obtnOk_Click(object sender, System.EventArgs e)
		{
			//Calling the method that saves the data.
			bool bStatus=m_oSetSecurityDataGrid.SaveGridData();
			//if the status is false (which happens only if theere is a problem while saving)
			//then the dialog will not be closed.Rather the dialogresult is set so that the 
			//calling program can come to know about the dialog not being closed.
			if (bStatus==false)
			{
				// None overrides the OK result that the button set, so the form stays open when
				// saving fails.
				DialogResult=DialogResult.None;
			}
		}

		#endregion

		#region Code Generated by Visual Studio designer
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
            this.m_obtnHelp = new System.Windows.Forms.Button();
            this.m_obtnCancel = new System.Windows.Forms.Button();
            this.m_obtnOk = new System.Windows.Forms.Button();
            this.m_oTabControl = new System.Windows.Forms.TabControl();
            this.m_olbl_Msg = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.m_obtnHelp.Location = new System.Drawing.Point(296, 400);
            this.m_obtnHelp.Name = "m_obtnHelp";
            this.m_obtnHelp.Size = new System.Drawing.Size(72, 24);
            this.m_obtnHelp.TabIndex = 2;
            this.m_obtnHelp.Text = "%rr90005";

            this.m_obtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_obtnCancel.Location = new System.Drawing.Point(208, 400);
            this.m_obtnCancel.Name = "m_obtnCancel";
            this.m_obtnCancel.Size = new System.Drawing.Size(72, 24);
            this.m_obtnCancel.TabIndex = 1;
            this.m_obtnCancel.Text = "%rr90003";
            this.m_obtnCancel.Click += new System.EventHandler(this.m_obtnCancel_Click);

            this.m_obtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_obtnOk.Location = new System.Drawing.Point(120, 400);
            this.m_obtnOk.Name = "m_obtnOk";
            this.m_obtnOk.Size = new System.Drawing.Size(72, 24);
            this.m_obtnOk.TabIndex = 0;
            this.m_obtnOk.Text = "%rr90004";
            this.m_obtnOk.Click += new System.EventHandler(this.m_obtnOk_Click);

            this.m_oTabControl.Location = new System.Drawing.Point(8, 8);
            this.m_oTabControl.Name = "m_oTabControl";
            this.m_oTabControl.SelectedIndex = 0;
            this.m_oTabControl.Size = new System.Drawing.Size(360, 352);
            this.m_oTabControl.TabIndex = 3;

            this.m_olbl_Msg.Location = new System.Drawing.Point(8, 368);
            this.m_olbl_Msg.Name = "m_olbl_Msg";
            this.m_olbl_Msg.Size = new System.Drawing.Size(360, 32);
            this.m_olbl_Msg.TabIndex = 4;
            this.m_olbl_Msg.Text = "%rr10404";

            this.AcceptButton = this.m_obtnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.m_obtnCancel;
            this.ClientSize = new System.Drawing.Size(378, 431);
            this.Controls.Add(this.m_olbl_Msg);
            this.Controls.Add(this.m_oTabControl);
            this.Controls.Add(this.m_obtnHelp);
            this.Controls.Add(this.m_obtnCancel);
            this.Controls.Add(this.m_obtnOk);
            this.Name = "CGenericSecurityDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%rr40137";

            this.Load += new System.EventHandler(this.SetSecurityDlg_Load);
            this.ResumeLayout(false);

		}

        #endregion
        #endregion
    }
}
