namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    using System;
    using System.Windows.Forms;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.MagicPanelConstants;

    /// <summary>
    /// This is the Dialog for a MAGIC-Panel/FAT-Module, see most recent hardware manual for details
    /// </summary>
    public class CFATMgmtDialog : CRS232ConnectedBaseDialog
    {
        /// <summary>
        /// true, if the advanced dialog gets loaded in this class - the advanced resource file was the loaded resource file
        /// </summary>
        private bool m_bAdvancedDialog;

        /// <summary>
        /// Display text for the "not transmitted" SI type, shown in offset text boxes in place of
        /// the stored raw value.
        /// </summary>
        private string m_sNotTransmitted;

        /// <summary>
        /// Default advanced resource file; replaced on load when the default node names another
        /// .resx file.
        /// </summary>
        private string m_sSiOffsetRESXFileName = "FATLD.resx";
        private Button m_obtnAdvanceSeting;
        ///////////////////////////////////////////////////////////////////////////
        /// methods

        /// <summary>
        /// Initializes a new instance of the <see cref="CFATMgmtDialog"/> class.
        ///
        /// </summary>
        /// <param name="Env">BRATEZA.PanelConfig.Common.CNodeDialog.m_oEnv</param>
        public CFATMgmtDialog(CEnvironmentClass Env)
            : base(Env)
        {
            // settings & defaults
            m_bAdvancedDialog = false;
            CEnumList smEnumListSITypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
            m_sNotTransmitted = smEnumListSITypes.GetDisplayValue(COtherEnums.Not_Transmitted);
        }

        /// <summary>
        /// Cs the node dialog_ load.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">System.EventArgs</param>
        protected override void CNodeDialog_Load(object sender, System.EventArgs e)
        {
            base.CNodeDialog_Load(sender, e);

            // set RESX file name for FATModule
            string sSiResX = m_oTreeNode.m_oDefaultNode.GetProperty(DefaultProperties.ppAdvDialogFiles);

            // Only a value ending in ".resx" is accepted; anything else keeps the default file
            // name.
            if (sSiResX != General.PropertyNotFound && sSiResX.EndsWith(".resx"))
            {
                m_sSiOffsetRESXFileName = sSiResX;
            }

            //resource file used for this dialog is the advanced resource file
            if (String.Compare(m_oTreeNode.UsedRESXfile, m_sSiOffsetRESXFileName, true) == 0)
            {
                // the advanced dialog is loaded.
                // check all textbox controls in the dialog whether they're "XX"
                int j = 0;
                string name = null;
                TextBox tb = null;
                m_obtnAdvanceSeting = null;

                // Set only for the advanced resource file, so cmdOK_Click turns display text back
                // into raw values only for that dialog.
                m_bAdvancedDialog = true;
                for (j = 0; j < m_oControlList.Count; j++)
                {
                    name = m_oControlList.GetKey(j).ToString();
                    if (name.StartsWith(ControlNameFormats.TextBox) || name.StartsWith(ControlNameFormats.ReadOnlyTextBox))
                    {
                        tb = (TextBox)m_oControlList.GetByIndex(j);
                        // "XX" would not be "not transmitted" like in base-resource file.
                        if (tb.Text == COtherEnums.Not_Transmitted)
                        {
                            // Raw stored value shown as readable text; cmdOK_Click reverses this
                            // before saving.
                            tb.Text = m_sNotTransmitted;
                        }
                    }
                }
            }
            else
            {
                ///////////////////////////////////////////////////
                // only the advanced settings button has to be showned.
                m_obtnAdvanceSeting = (Button)m_oControlList["m_obtn_addressAdmin"];
                if (m_obtnAdvanceSeting != null)
                {
                    // Hooked only in the base dialog; DisposeDialogEvents unhooks it.
                    m_obtnAdvanceSeting.Click += new System.EventHandler(this.m_obtn_addressAdmin_Click);
                }
            }
        }

        /// <summary>
        /// Ms the obtn_ address admin_ click.
        ///
        /// Function that opens a new OffsetAdminDlg form for a FAT, when the user
        /// hits the address admin button.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">System.EventArgs</param>
        private void m_obtn_addressAdmin_Click(object sender, System.EventArgs e)
        {
            // Reopens the same tree node with the advanced resource file, which this class then
            // loads with m_bAdvancedDialog set.
            CGenericNodeControl oGenNodeCntrl = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
            // the resource file with the advanced dialog will be loaded instead of Panel.resx.
            oGenNodeCntrl.ShowDialogFor(m_oTreeNode, m_sSiOffsetRESXFileName, true);
        }

        /// <summary>
        /// Tests for key press.
        ///
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">e</param>
        protected override void TestForKeyPress(System.Object sender, KeyPressEventArgs e)
        {
            // Case-sensitive match here, while the load check ignores case.
            if (m_oTreeNode.UsedRESXfile == m_sSiOffsetRESXFileName)
            {
                // only numbers and not transmitted value is allowed.
                if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)Keys.Back)
                {
                    // Typing a digit or backspace over "not transmitted" first empties the box, so
                    // the text never mixes digits with that text.
                    if (((TextBox)sender).Text == m_sNotTransmitted)
                    {
                        ((TextBox)sender).Text = "";
                    }

                    e.Handled = false;
                }
                else if (e.KeyChar == 'N' || e.KeyChar == 'n')
                {
                    ((TextBox)sender).Text = m_sNotTransmitted;
                    // N or n replaces the whole text with "not transmitted"; the typed key is
                    // not passed through afterwards.
                    e.Handled = true;
                }
                else
                {
                    // Every other key is swallowed in the advanced dialog.
                    e.Handled = true;
                }
            }
            else
            {
                base.TestForKeyPress(sender, e);
            }
        }

        /// <summary>
        /// Disposes the dialog events.
        /// Remove all events from CNodeDialog.
        /// </summary>
        public override void DisposeDialogEvents()
        {
            if (m_obtnAdvanceSeting != null)
            {
                // Removing a new delegate still works because delegate equality compares target
                // and method.
                m_obtnAdvanceSeting.Click -= new System.EventHandler(this.m_obtn_addressAdmin_Click);
                m_obtnAdvanceSeting = null;
            }

            base.DisposeDialogEvents();
        }

        /// <summary>
        /// Cs the node dialog_ cmd ok_ click.
        ///
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">System.EventArgs</param>
        protected override void cmdOK_Click(object sender, System.EventArgs e)
        {
            if (m_bAdvancedDialog)
            {
                // the advanced dialog is loaded.
                // check all textbox controls in the dialog whether they are "not transmitted"
                int j = 0;
                string name;
                TextBox tb = null;
                for (j = 0; j < m_oControlList.Count; j++)
                {
                    name = m_oControlList.GetKey(j).ToString();
                    if (name.StartsWith(ControlNameFormats.TextBox) || name.StartsWith(ControlNameFormats.ReadOnlyTextBox))
                    {
                        tb = (TextBox)m_oControlList.GetByIndex(j);
                        // "XX" would not be "not transmitted" like in base-resource file.
                        if (tb.Text == m_sNotTransmitted)
                        {
                            // Must run before base.cmdOK_Click so the raw value, not the display
                            // text, is stored.
                            tb.Text = COtherEnums.Not_Transmitted;
                        }
                    }
                }
            }

            base.cmdOK_Click(sender, e);
        }
    }
}
