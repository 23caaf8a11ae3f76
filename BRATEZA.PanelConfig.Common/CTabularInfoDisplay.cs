/*
 * A sizable dialog that shows a message line above a read-only DataGrid, with OK and Help buttons
 * that close it with OK and Cancel results. Callers set the caption and message and fill the grid
 * through DataGridDisp. Print and Save As stay disabled, and their click handlers are empty
 * virtual hooks.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Summary description for CTabularInfoDisplay.
	/// </summary>
	public class CTabularInfoDisplay : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		#region Private members

		/// <summary>
		/// Help has DialogResult set to Cancel, so clicking it closes a modal dialog with a Cancel
		/// result.
		/// </summary>
		protected System.Windows.Forms.Button m_ocmdHelp;
		protected System.Windows.Forms.Button m_ocmdOK;
		protected System.Windows.Forms.DataGrid m_oDataGrid;
     	protected System.Windows.Forms.Label    m_olbl_Message;
		protected System.Windows.Forms.Button m_oPrint;
		protected System.Windows.Forms.Button m_oSaveAs;

		#endregion Private members

		#region Public Properties

        public string Message 
        { 
            get
            {
                return m_olbl_Message.Text;
            }
            set 
            {
                m_olbl_Message.Text = value;
            }
        }

		#endregion Public Properties

		#region Private Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only when called from Dispose(), not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Private Methods

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support. Do not change
		/// the contents of this method with the code editor.
		/// </summary>
		protected virtual void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CTabularInfoDisplay));
			this.m_ocmdHelp			= new System.Windows.Forms.Button();
			this.m_ocmdOK			= new System.Windows.Forms.Button();
			this.m_oDataGrid		= new System.Windows.Forms.DataGrid();
            this.m_olbl_Message     = new System.Windows.Forms.Label();
			this.m_oPrint = new System.Windows.Forms.Button();
			this.m_oSaveAs = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).BeginInit();
			this.SuspendLayout();
			//
			// m_ocmdHelp
			//
			this.m_ocmdHelp.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.m_ocmdHelp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_ocmdHelp.Location = new System.Drawing.Point(408, 264);
			this.m_ocmdHelp.Name = "m_ocmdHelp";
			this.m_ocmdHelp.TabIndex = 4;
			this.m_ocmdHelp.Text = "%rr90003";
			//
			// m_ocmdOK
			//
			this.m_ocmdOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.m_ocmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_ocmdOK.Location = new System.Drawing.Point(304, 264);
			this.m_ocmdOK.Name = "m_ocmdOK";
			this.m_ocmdOK.TabIndex = 3;
			this.m_ocmdOK.Text = "%rr90004";
			//
			// m_oDataGrid
			//
			this.m_oDataGrid.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_oDataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_oDataGrid.DataMember = "";
			this.m_oDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.m_oDataGrid.Location = new System.Drawing.Point(8, 40);
			this.m_oDataGrid.Name = "m_oDataGrid";
			this.m_oDataGrid.ParentRowsBackColor = System.Drawing.SystemColors.Window;
			this.m_oDataGrid.ParentRowsVisible = false;
			this.m_oDataGrid.ReadOnly = true;
			this.m_oDataGrid.Size = new System.Drawing.Size(472, 216);
			this.m_oDataGrid.TabIndex = 5;
			//
			// m_olbl_Message
			//
			this.m_olbl_Message.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_olbl_Message.Location = new System.Drawing.Point(16, 8);
			this.m_olbl_Message.Name = "m_olbl_Message";
			this.m_olbl_Message.Size = new System.Drawing.Size(464, 24);
			this.m_olbl_Message.TabIndex = 6;
			this.m_olbl_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// m_oPrint
			//
			this.m_oPrint.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.m_oPrint.Enabled = false;
			this.m_oPrint.Location = new System.Drawing.Point(8, 264);
			this.m_oPrint.Name = "m_oPrint";
			this.m_oPrint.TabIndex = 7;
			this.m_oPrint.Text = "Print";
			//
			// m_oSaveAs
			//
			this.m_oSaveAs.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.m_oSaveAs.Enabled = false;
			this.m_oSaveAs.Location = new System.Drawing.Point(104, 264);
			this.m_oSaveAs.Name = "m_oSaveAs";
			this.m_oSaveAs.TabIndex = 8;
			this.m_oSaveAs.Text = "Save As";
			//
			// CTabularInfoDisplay
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(490, 295);
			this.Controls.Add(this.m_oSaveAs);
			this.Controls.Add(this.m_oPrint);
			this.Controls.Add(this.m_olbl_Message);
			this.Controls.Add(this.m_oDataGrid);
			this.Controls.Add(this.m_ocmdHelp);
			this.Controls.Add(this.m_ocmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(384, 248);
			this.Name = "CTabularInfoDisplay";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.CTabularInfoDisplay_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_oDataGrid)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.Container components = null;

		#endregion Windows Form Designer generated code

		#region Public Methods

		public CTabularInfoDisplay(CEnvironmentClass oEnv) : base(oEnv)
		{
			InitializeComponent();
		}

		public string DialogCaption
		{
			get
			{
				return this.Text;
			}
			set
			{
				this.Text = value;
			}
		}

		/// <summary>
		/// Exposes the grid so callers can set its data source, which InitializeComponent leaves
		/// unset.
		/// </summary>
		public DataGrid DataGridDisp
		{
			get
			{
				return m_oDataGrid;
			}
		}
		#endregion Public Methods

		/// <summary>
		/// Wired to Load by InitializeComponent, so both buttons are disabled again each time the
		/// form loads.
		/// </summary>
		protected virtual void CTabularInfoDisplay_Load(object sender, System.EventArgs e)
		{
			this.m_oPrint.Enabled = false;
			this.m_oSaveAs.Enabled = false;
		}

		/// <summary>
		/// The base InitializeComponent attaches no Click handler to either button.
		/// </summary>
		public virtual void m_oPrint_Click(object sender, System.EventArgs e)
		{
		}

		public virtual void m_oSaveAs_Click(object sender, System.EventArgs e)
		{
		}
	}//End of class CTabularInfoDisplay
}//End of namespace
