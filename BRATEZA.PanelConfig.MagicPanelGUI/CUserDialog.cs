/*
 * Edits a user node in a dialog whose controls switch between two layouts depending on the node's
 * access-level property. When IsDefaultUser matches RemoteAccess or DirectAccess, the load step
 * copies the stored password property into property 20003 before the base load runs. It then shows
 * the label text box masked, read-only and capped at MaxPasswordLength, and enables the Change
 * Password button; otherwise the same box is a plain label field capped at MaxLabelLength.
 * cmdOK_Click reverses the copy after the base OK handling, and m_bTextBoxEvent records which
 * layout was set up so that OK and DisposeDialogEvents act only for the password layout.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    public class CUserDialog : CDefaultDialog
    {
        /// <summary>
        /// Access-level values compared against the integer in the node's 69403 property; either
        /// one makes IsDefaultUser return true, and DirectAccess also disables the department combo
        /// box.
        /// </summary>
        public const int DirectAccess = 10008;
        public const int RemoteAccess = 10001;
        /// <summary>
        /// Keys into m_oControlList for the controls fetched in CNodeDialog_Load.
        /// </summary>
        private const string IDChangePasswordButton = "m_obtn_ChangePassword";
        private const string IDTextBox = "m_otxti_rr69403";
        private const string IdLabel = "m_olbl_rr69403";
        private const string PasswordLength = "m_olbl_PasswordLength";
        private const string LabelField = "m_olbl_rr20003";
        private const string LabelTextBox = "m_otxt_rr20003";
        /// <summary>
        /// MaxLength for m_oLabelTextBox: 8 in the password layout and 31 in the label layout; 8 is
        /// also passed to the ChangePassword dialog.
        /// </summary>
        private const int MaxPasswordLength = 8;
        private const int MaxLabelLength = 31;
        private System.Windows.Forms.Button m_obtn_ChangePassword;
        private System.Windows.Forms.TextBox m_oLabelTextBox;
        private Label m_olbl_Id;
        /// <summary>
        /// True only after the KeyPress handler was attached in the password layout; it gates both
        /// the detach in DisposeDialogEvents and the property move in cmdOK_Click.
        /// </summary>
        private bool m_bTextBoxEvent;

        //===========================================================================================================================
        public CUserDialog(CEnvironmentClass Env)
            : base(Env)
        {
            m_bTextBoxEvent = false;
            m_oLabelTextBox = null;
        }

        //===========================================================================================================================
        protected override void CNodeDialog_Load(System.Object sender, System.EventArgs e)
        {
            int iUserAccessLevel = 0;
            TextBox oTextBox = null;
            Label oIDLabel = null;
            Label oLblPassword = null;
            Label oLbl = null;
            ComboBox oDepartmentCombo = null;
            CUserDependency oUsrDependency = null;

            CDependencyManager depManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            if (depManager != null)
            {
                oUsrDependency = (CUserDependency)depManager.GetDependencyObject(CMagicPanelNodeNames.User);
            }

            bool bShowPassword = false;
            // The copy into property 20003 has to happen before base.CNodeDialog_Load runs;
            // cmdOK_Click later moves the value back and clears 20003.
            bShowPassword = IsDefaultUser(m_oTreeNode);
            if (bShowPassword == true)
            {
                string sInitialPW = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(69406));
                m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(20003), sInitialPW);
            }

            base.CNodeDialog_Load(sender, e);
            // Control lookups follow the base load; the button is read even when no user
            // dependency is found, but its Click handler is attached only in the password layout.
            m_obtn_ChangePassword = (Button)m_oControlList[IDChangePasswordButton];
            if (oUsrDependency != null)
            {
                oTextBox = (TextBox)m_oControlList[IDTextBox];
                m_olbl_Id = (Label)m_oControlList[IdLabel];
                oLblPassword = (Label)m_oControlList[PasswordLength];


                oLbl = (Label)m_oControlList[LabelField];
                m_oLabelTextBox = (TextBox)m_oControlList[LabelTextBox];
                oDepartmentCombo = (ComboBox)m_oControlList["m_ocmb_rr69404"];

                // If any of these four controls is missing, neither layout is applied and
                // m_bTextBoxEvent stays false.
                if ((oTextBox != null) && (oLblPassword != null) && (oLbl != null) && (m_oLabelTextBox != null))
                {
                    if (bShowPassword == true)
                    {
                        oTextBox.ReadOnly = true;
                        oTextBox.Visible = false;
                        m_olbl_Id.Visible = false;
                        oLblPassword.Visible = true;

                        iUserAccessLevel = CBasicHelperClass.ConvertToInt(m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(69403)));
                        if (iUserAccessLevel == DirectAccess)
                        {
                            oDepartmentCombo.Enabled = false;
                        }
                        else
                        {
                            oDepartmentCombo.Enabled = true;
                        }

                        m_oLabelTextBox.PasswordChar = '*';
                        m_oLabelTextBox.MaxLength = MaxPasswordLength;
                        // Read-only, so the masked value changes only through the Change Password
                        // button handler, which writes NewPassword into this box.
                        m_oLabelTextBox.ReadOnly = true;
                        m_oLabelTextBox.Tag = AlwaysSaveThisProperty;
                        oLbl.Text = m_oEnv.GetResource(89405);

                        m_oLabelTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TestForKeyPress);
                        m_bTextBoxEvent = true;
                        m_obtn_ChangePassword.Enabled = true;
                        m_obtn_ChangePassword.Visible = true;
                        m_obtn_ChangePassword.Click += new System.EventHandler(this.m_obtn_ChangePassword_Click);
                    }
                    else
                    {
                        oTextBox.ReadOnly = false;
                        oTextBox.Visible = true;
                        m_olbl_Id.Visible = true;
                        oLblPassword.Visible = false;
                        oDepartmentCombo.Enabled = true;

                        m_oLabelTextBox.PasswordChar = '\0';
                        m_oLabelTextBox.MaxLength = MaxLabelLength;
                        m_oLabelTextBox.ReadOnly = false;
                        m_oLabelTextBox.Tag = null;
                        oLbl.Text = m_oEnv.GetResource(40001);

                        m_bTextBoxEvent = false;
                        m_obtn_ChangePassword.Enabled = false;
                        m_obtn_ChangePassword.Visible = false;
                        // Clearing the field makes DisposeDialogEvents skip detaching a Click
                        // handler that was never attached.
                        m_obtn_ChangePassword = null;
                    }
                }
            }
            oTextBox = null;
            oLblPassword = null;
            oLbl = null;
        }

        //============================================================================================================================
        public override void DisposeDialogEvents()
        {
            if ((m_bTextBoxEvent == true) && (m_oLabelTextBox != null))
            {
                // A new delegate for the same instance method compares equal to the attached one,
                // so this removes the handler added in CNodeDialog_Load.
                m_oLabelTextBox.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(TestForKeyPress);
                m_oLabelTextBox = null;
            }
            if (m_obtn_ChangePassword != null)
            {
                m_obtn_ChangePassword.Click -= new System.EventHandler(this.m_obtn_ChangePassword_Click);
            }
            base.DisposeDialogEvents();
        }

        protected override void cmdOK_Click(System.Object sender, System.EventArgs e)
        {
            base.cmdOK_Click(sender, e);
            // Runs after the base OK handling; e.g. a value "abc" in property 20003 ends up in
            // property 69406 and 20003 becomes empty.
            if (m_bTextBoxEvent == true)
            {
                string sPassword = m_oTreeNode.GetPropertyValue(m_oEnv.GetResource(20003));
                m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(69406), sPassword);
                m_oTreeNode.SetPropertyValue(m_oEnv.GetResource(20003), "");
            }
        }

        public bool IsDefaultUser(CTreeNode oUserNode)
        {
            // ConvertToInt turns the stored text into the access level; e.g. "10008" matches
            // DirectAccess and returns true, while any other number falls through to false.
            int iUserAccessLevel = CBasicHelperClass.ConvertToInt(oUserNode.GetPropertyValue(m_oEnv.GetResource(69403)));
            switch (iUserAccessLevel)
            {
                case CUserDialog.RemoteAccess:
                    return true;
                case CUserDialog.DirectAccess:
                    return true;
            }
            return false;
        }

        private void m_obtn_ChangePassword_Click(object sender, EventArgs e)
        {
            ChangePassword oPwDialog = new ChangePassword(m_oEnv, m_oTreeNode.m_sDisplayName, MaxPasswordLength);
            oPwDialog.ShowDialog();
            // A null NewPassword leaves the box, and so the current value, unchanged.
            if (oPwDialog.NewPassword != null)
            {
                m_oLabelTextBox.Text = oPwDialog.NewPassword;
            }
        }
    } // class CUserDialog
}
