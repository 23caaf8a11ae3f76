/*
 * Shows a modal login dialog whose caller reads the chosen user, passcode and callback number
 * after it closes. On Load it collects Panel nodes from the environment's first sub-node and
 * preselects the first panel. It then lists that panel's users that the dependency manager's user
 * dependency accepts. Clicking OK copies the selections into private fields before the form
 * closes, and the read-only properties return them. The properties therefore hold values only
 * after ShowDialog returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Login dialog. The OK button closes it with DialogResult.OK, and the caller reads the chosen
	/// user, passcode and callback number through the read-only properties.
	/// </summary>
	public class CLogin : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		#region Variables

		private System.Windows.Forms.Button m_oOkBtn;
		private System.Windows.Forms.Button m_oCancelBtn;
        private System.Windows.Forms.Button button3;
		private System.Windows.Forms.TextBox m_otxtPasscode;
		private System.Windows.Forms.Label m_oLblLogin;
		private System.Windows.Forms.Label m_oLblPasscode;
		private System.Windows.Forms.Label m_oLblNetwork;
		private System.Windows.Forms.Label m_oLblPanel;
		private System.Windows.Forms.Label m_oLblCallback;
		private System.Windows.Forms.ComboBox m_cmbNetwork;
		private System.Windows.Forms.ComboBox m_cmbPanel;
		private System.Windows.Forms.ComboBox m_ocmbCallback;
		private System.Windows.Forms.GroupBox m_oMainGroupBox;
		private System.Windows.Forms.ComboBox m_cmbLogin;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// These are filled only by the OK click handler and stay empty until then.
		/// </summary>
		private string user = "";
		private string passcode = "";
		private string callbackNo = "";
		private byte netId = 0;
		private byte panelId = 0;

		#endregion

		#region Properties
		public string User
		{
			get
			{
				return user;
			}
		}
		public string Passcode
		{
			get
			{
				return passcode;
			}
		}
		public string CallbackNo
		{
			get
			{
				return callbackNo;
			}
		}
		public byte NetId
		{
			get
			{
				return netId;
			}
		}
		public byte PanelId
		{
			get
			{
				return panelId;
			}
		}

		#endregion

		#region cons/Destructor
		/// <summary>
		/// The handlers use the inherited m_oEnv for the sub-node tree, the dependency manager and
		/// resource lookups.
		/// </summary>
		public CLogin(BRATEZA.PanelConfig.Common.CEnvironmentClass Env):base(Env) 
		{
			InitializeComponent();
		}
		/// <summary>
		/// The designer container is released only on an explicit Dispose, not from the finalizer,
		/// and the base form then releases its own resources.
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
		#endregion
		
		#region Windows Form Designer generated code
		/// <summary>
		/// The network, panel and callback combos are disabled drop-down lists, so input comes only
		/// from the login combo and the passcode box. Setting AcceptButton and CancelButton lets
		/// Enter and Escape close the dialog with OK or Cancel.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_otxtPasscode = new System.Windows.Forms.TextBox();
            this.m_oLblLogin = new System.Windows.Forms.Label();
            this.m_oLblPasscode = new System.Windows.Forms.Label();
            this.m_oOkBtn = new System.Windows.Forms.Button();
            this.m_oCancelBtn = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.m_oLblNetwork = new System.Windows.Forms.Label();
            this.m_oLblPanel = new System.Windows.Forms.Label();
            this.m_oLblCallback = new System.Windows.Forms.Label();
            this.m_cmbNetwork = new System.Windows.Forms.ComboBox();
            this.m_cmbPanel = new System.Windows.Forms.ComboBox();
            this.m_ocmbCallback = new System.Windows.Forms.ComboBox();
            this.m_oMainGroupBox = new System.Windows.Forms.GroupBox();
            this.m_cmbLogin = new System.Windows.Forms.ComboBox();
            this.m_oMainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_otxtPasscode
            // 
            this.m_otxtPasscode.Location = new System.Drawing.Point(104, 40);
            this.m_otxtPasscode.Name = "m_otxtPasscode";
            this.m_otxtPasscode.PasswordChar = '*';
            this.m_otxtPasscode.Size = new System.Drawing.Size(204, 20);
            this.m_otxtPasscode.TabIndex = 2;
            this.m_otxtPasscode.Text = "";
            // 
            // m_oLblLogin
            // 
            this.m_oLblLogin.Location = new System.Drawing.Point(4, 8);
            this.m_oLblLogin.Name = "m_oLblLogin";
            this.m_oLblLogin.Size = new System.Drawing.Size(96, 23);
            this.m_oLblLogin.TabIndex = 3;
            this.m_oLblLogin.Text = "%rr90800";
            this.m_oLblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_oLblPasscode
            // 
            this.m_oLblPasscode.Location = new System.Drawing.Point(4, 40);
            this.m_oLblPasscode.Name = "m_oLblPasscode";
            this.m_oLblPasscode.Size = new System.Drawing.Size(96, 23);
            this.m_oLblPasscode.TabIndex = 4;
            this.m_oLblPasscode.Text = "%rr90801";
            this.m_oLblPasscode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_oOkBtn
            // 
            this.m_oOkBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_oOkBtn.Location = new System.Drawing.Point(156, 192);
            this.m_oOkBtn.Name = "button1";
            this.m_oOkBtn.TabIndex = 5;
            this.m_oOkBtn.Text = "%rr90800";
            this.m_oOkBtn.Click += new System.EventHandler(this.m_oOkBtn_Click);
            // 
            // m_oCancelBtn
            // 
            this.m_oCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_oCancelBtn.Location = new System.Drawing.Point(236, 192);
            this.m_oCancelBtn.Name = "button2";
            this.m_oCancelBtn.TabIndex = 6;
            this.m_oCancelBtn.Text = "%rr90003";
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(4, 192);
            this.button3.Name = "button3";
            this.button3.TabIndex = 7;
            this.button3.Text = "%rr92006";
            this.button3.Visible = false;
            // 
            // m_oLblNetwork
            // 
            this.m_oLblNetwork.Location = new System.Drawing.Point(8, 16);
            this.m_oLblNetwork.Name = "m_oLblNetwork";
            this.m_oLblNetwork.Size = new System.Drawing.Size(96, 23);
            this.m_oLblNetwork.TabIndex = 8;
            this.m_oLblNetwork.Text = "%rr90813";
            this.m_oLblNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_oLblPanel
            // 
            this.m_oLblPanel.Location = new System.Drawing.Point(8, 48);
            this.m_oLblPanel.Name = "m_oLblPanel";
            this.m_oLblPanel.Size = new System.Drawing.Size(96, 24);
            this.m_oLblPanel.TabIndex = 9;
            this.m_oLblPanel.Text = "%rr90814";
            this.m_oLblPanel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_oLblCallback
            // 
            this.m_oLblCallback.Location = new System.Drawing.Point(8, 80);
            this.m_oLblCallback.Name = "m_oLblCallback";
            this.m_oLblCallback.Size = new System.Drawing.Size(96, 24);
            this.m_oLblCallback.TabIndex = 10;
            this.m_oLblCallback.Text = "%rr90815";
            this.m_oLblCallback.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmbNetwork
            // 
            this.m_cmbNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbNetwork.Enabled = false;
            this.m_cmbNetwork.Location = new System.Drawing.Point(112, 16);
            this.m_cmbNetwork.Name = "m_oCmbNetwork";
            this.m_cmbNetwork.Size = new System.Drawing.Size(184, 21);
            this.m_cmbNetwork.TabIndex = 11;
            // 
            // m_cmbPanel
            // 
            this.m_cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmbPanel.Enabled = false;
            this.m_cmbPanel.Location = new System.Drawing.Point(112, 48);
            this.m_cmbPanel.Name = "m_oCmbPanel";
            this.m_cmbPanel.Size = new System.Drawing.Size(184, 21);
            this.m_cmbPanel.TabIndex = 12;
            this.m_cmbPanel.SelectionChangeCommitted += new System.EventHandler(this.m_cmbPanel_SelectionChangeCommitted);
            // 
            // m_ocmbCallback
            // 
            this.m_ocmbCallback.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmbCallback.Enabled = false;
            this.m_ocmbCallback.Location = new System.Drawing.Point(112, 80);
            this.m_ocmbCallback.Name = "m_oCmbCallback";
            this.m_ocmbCallback.Size = new System.Drawing.Size(184, 21);
            this.m_ocmbCallback.TabIndex = 13;
            // 
            // m_oMainGroupBox
            // 
            this.m_oMainGroupBox.Controls.Add(this.m_cmbNetwork);
            this.m_oMainGroupBox.Controls.Add(this.m_cmbPanel);
            this.m_oMainGroupBox.Controls.Add(this.m_ocmbCallback);
            this.m_oMainGroupBox.Controls.Add(this.m_oLblNetwork);
            this.m_oMainGroupBox.Controls.Add(this.m_oLblPanel);
            this.m_oMainGroupBox.Controls.Add(this.m_oLblCallback);
            this.m_oMainGroupBox.Location = new System.Drawing.Point(4, 72);
            this.m_oMainGroupBox.Name = "m_oMainGroupBox";
            this.m_oMainGroupBox.Size = new System.Drawing.Size(304, 112);
            this.m_oMainGroupBox.TabIndex = 14;
            this.m_oMainGroupBox.TabStop = false;
            // 
            // m_cmbLogin
            // 
            this.m_cmbLogin.Location = new System.Drawing.Point(104, 8);
            this.m_cmbLogin.Name = "m_oLogin";
            this.m_cmbLogin.Size = new System.Drawing.Size(204, 21);
            this.m_cmbLogin.TabIndex = 15;
            // 
            // CLogin
            // 
            this.AcceptButton = this.m_oOkBtn;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.m_oCancelBtn;
            this.ClientSize = new System.Drawing.Size(314, 223);
            this.Controls.Add(this.m_cmbLogin);
            this.Controls.Add(this.m_oMainGroupBox);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.m_oCancelBtn);
            this.Controls.Add(this.m_oOkBtn);
            this.Controls.Add(this.m_oLblPasscode);
            this.Controls.Add(this.m_oLblLogin);
            this.Controls.Add(this.m_otxtPasscode);
            this.Name = "CLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "%rr90809";
            this.Load += new System.EventHandler(CLogin_Load);
            this.m_oMainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Functions
		/// <summary>
		/// Lists every Panel node under the first sub-node and preselects the first panel. The
		/// login list then shows only that panel's users that pass IsDefaultUser.
		/// </summary>
		private void CLogin_Load(object sender, System.EventArgs e)
		{
			CTreeNode oPanel = null;
			CExtendedHelperClass oExtHelper = new CExtendedHelperClass();
			// oFoundNodes is filled with panels from the first sub-node, and oAssociatedNodes with
			// users of the preselected panel.
			ArrayList oFoundNodes = new ArrayList();
			ArrayList oAssociatedNodes = new ArrayList();

			//obtemos todos los paneles.
            oExtHelper.GetAllOfSpecificName(oFoundNodes, (CTreeNode)m_oEnv.m_oSubNodes[0], CMagicPanelNodeNames.Panel, true);
			foreach(object oTmp in oFoundNodes)
			{
				// The nodes themselves are added, so SelectedItem later casts straight back to
				// CTreeNode.
				m_cmbPanel.Items.Add(oTmp);
			}

			//seleccionamos el primero de la lista
			if(m_cmbPanel.Items.Count > 0)
			{
				m_cmbPanel.SelectedIndex = 0;
				oPanel = (CTreeNode)m_cmbPanel.SelectedItem;
			}

			// Cleared even when no panel is found, so the login list is empty in that case.
			m_cmbLogin.Items.Clear();
            //si hay algun panel seleccionado
            if (oPanel != null)
			{
				CTreeNode oUser = null;
				// The user dependency is fetched once and reused for every user node checked in
				// the loop below.
				CDependencyManager oDepMgr = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
				CUserDependency oUserDep = (CUserDependency)oDepMgr.GetDependencyObject(CMagicPanelNodeNames.User);

				//rellenamos el combo de usuarios				
                oExtHelper.GetAllOfSpecificName(oAssociatedNodes, oPanel, CMagicPanelNodeNames.User, true);
				foreach(object oTmp in oAssociatedNodes)
				{
					oUser = (CTreeNode)oTmp;
					if(oUserDep.IsDefaultUser(oUser))
					{
						m_cmbLogin.Items.Add(oUser);
					}
				}
				if(m_cmbLogin.Items.Count > 0)
				{
                    // The first user is preselected, as the first panel is above.
                    m_cmbLogin.SelectedIndex = 0;
                }
			}
		}

		//panel seleccionado
		private void m_cmbPanel_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs before the dialog closes, because the button's DialogResult is OK.
		/// </summary>
		private void m_oOkBtn_Click(object sender, System.EventArgs e)
		{
			// The user comes from a property of the selected node, named by resource 69403. Text
			// typed into the combo is not used.
			user = ((CTreeNode)m_cmbLogin.SelectedItem).GetPropertyValue(m_oEnv.GetResource(69403));
			// The passcode is copied exactly as typed, with no trimming and no check for an empty
			// value.
			passcode = m_otxtPasscode.Text;
			// Without a selection the callback number is an empty string, never null.
			if(m_ocmbCallback.SelectedIndex >= 0)
				callbackNo = m_ocmbCallback.SelectedItem.ToString();
			else
				callbackNo = "";
		}
		#endregion

	}//Fin de clase.
}
