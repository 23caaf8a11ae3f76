/*
 * Edits a tree node's text as three separate lines. On load, the node text is split at newline
 * characters into three text boxes taken from the control list. The arrow and Enter keys move
 * focus between those boxes in a cycle. On OK, the trimmed lines are joined back with newlines,
 * written to the node, and the configuration is marked as changed when the text differs. The key
 * handler is attached in the load step and detached in DisposeDialogEvents, so the two must run as
 * a pair.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    /// <summary>
    /// Summary description for CActivityTextsDialog.
    /// </summary>
    public class CActivityTextsDialog : CDefaultDialog
    {
        /// <summary>
        /// The three line boxes come from the base control list during load, not from
        /// InitializeComponent, so they stay null until CNodeDialog_Load has run.
        /// </summary>
        private TextBox m_otxt_Line1;
        private TextBox m_otxt_Line2;
        private TextBox m_otxt_Line3;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public CActivityTextsDialog(CEnvironmentClass Env)
            : base(Env)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container, while the base class gets
            // the call in both cases.
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared KeyDown handler for all three boxes. It finds the index of the sending box (0 to
        /// 2), adds one on Down or Enter and subtracts one on Up, wraps the result, then focuses
        /// the target box with the caret at its start. Any other key, or a sender that is none of
        /// the three boxes, returns without marking the event handled, so normal typing is left to
        /// the box.
        /// </summary>
        private void m_otxt_Note_KeyDown(object sender, KeyEventArgs e)
        {
            int iCase = -1;
            if ((TextBox)sender == m_otxt_Line1)
            {
                iCase = 0;
            }
            else if ((TextBox)sender == m_otxt_Line2)
            {
                iCase = 1;
            }
            else if ((TextBox)sender == m_otxt_Line3)
            {
                iCase = 2;
            }
            else
                return;
            
            if ((e.KeyCode == Keys.Down) ||
                (e.KeyCode == Keys.Enter) ||
                (e.KeyCode == (Keys.Control | Keys.Enter)))
            {
                iCase++;
            }
            else if (e.KeyCode == Keys.Up)
            {
                iCase--;
            }
            else
                return;
            
            // Wrap-around: Down or Enter in the third box (index 2 becomes 3) goes to the first
            // box, and Up in the first box (index 0 becomes -1) goes to the third.
            if (iCase > 2)
            {
                iCase = 0;
            }

            if (iCase < 0)
            {
                iCase = 2;
            }
            if ( (0 <= iCase) && (iCase < 3) )
            {            
                switch (iCase)
                {
                    case 0 :
                        m_otxt_Line1.Focus();
                        m_otxt_Line1.Select(0, 0);
                        break;
                    case 1 :
                        m_otxt_Line2.Focus();
                        m_otxt_Line2.Select(0, 0);
                        break;
                    case 2 :
                        m_otxt_Line3.Focus();
                        m_otxt_Line3.Select(0, 0);
                        break;
                }
            }
                
            e.Handled = true;
        }


        protected override void CNodeDialog_Load(object sender, EventArgs e)
        {
            CBasicHelperClass BasicHelper = new CBasicHelperClass();
            string sNodeValue = m_oTreeNode.NodeText;
            string[] split = sNodeValue.Split('\n');

            base.CNodeDialog_Load(sender, e);

            m_otxt_Line1 = (TextBox)m_oControlList["m_otxt_Line1"];
            // AcceptsReturn lets Enter reach the box and its key handler instead of being taken by
            // the form.
            m_otxt_Line1.AcceptsReturn = true;
            m_otxt_Line2 = (TextBox)m_oControlList["m_otxt_Line2"];
            m_otxt_Line2.AcceptsReturn = true;
            m_otxt_Line3 = (TextBox)m_oControlList["m_otxt_Line3"];
            m_otxt_Line3.AcceptsReturn = true;

            // The boxes are cleared first so that a part count the switch does not handle shows
            // empty lines.
            m_otxt_Line1.Text = "";
            m_otxt_Line2.Text = "";
            m_otxt_Line3.Text = "";

            switch (split.Length) 
            {
                case 1 :
                    m_otxt_Line1.Text = BasicHelper.SafeTrim(split[0]);
                    break;
                case 2 :
                    m_otxt_Line1.Text = BasicHelper.SafeTrim(split[0]);
                    m_otxt_Line2.Text = BasicHelper.SafeTrim(split[1]);
                    break;
                case 3 :
                    m_otxt_Line1.Text = BasicHelper.SafeTrim(split[0]);
                    m_otxt_Line2.Text = BasicHelper.SafeTrim(split[1]);
                    m_otxt_Line3.Text = BasicHelper.SafeTrim(split[2]);
                    break;
            }

            // The handler is attached on every load, and DisposeDialogEvents removes these same
            // three subscriptions.
            m_otxt_Line1.KeyDown += new KeyEventHandler(this.m_otxt_Note_KeyDown);
            m_otxt_Line2.KeyDown += new KeyEventHandler(this.m_otxt_Note_KeyDown);
            m_otxt_Line3.KeyDown += new KeyEventHandler(this.m_otxt_Note_KeyDown);

            m_otxt_Line1.Focus();
            m_otxt_Line1.Select(0, 0);
            
            Refresh();
        }


        public override void DisposeDialogEvents()
        {
            base.DisposeDialogEvents();
            // A new delegate for the same instance method compares equal to the one added in
            // CNodeDialog_Load, so this removes that subscription.
            m_otxt_Line1.KeyDown -= new KeyEventHandler(this.m_otxt_Note_KeyDown);
            m_otxt_Line2.KeyDown -= new KeyEventHandler(this.m_otxt_Note_KeyDown);
            m_otxt_Line3.KeyDown -= new KeyEventHandler(this.m_otxt_Note_KeyDown);
        }


        /// <summary>
        /// m_bDoNotCloseFormOnOK is raised only for the base OK call and cleared right after it.
        /// When m_oDialogResult is OK, the form is then closed here, after the node text has been
        /// written.
        /// </summary>
        protected override void cmdOK_Click(object sender, EventArgs e)
        {
            m_bDoNotCloseFormOnOK = true;
            base.cmdOK_Click (sender, e);
            m_bDoNotCloseFormOnOK = false;
            if (m_oDialogResult == DialogResult.OK)
            {
                string sNodeVal = null;
                CBasicHelperClass BasicHelperClass = new CBasicHelperClass();
                // The result always holds two newlines, even for empty lines: boxes 'A', '' and ''
                // give 'A\n\n'.
                sNodeVal = 
                    BasicHelperClass.SafeTrim(m_otxt_Line1.Text) + "\n" +
                    BasicHelperClass.SafeTrim(m_otxt_Line2.Text) + "\n" +
                    BasicHelperClass.SafeTrim(m_otxt_Line3.Text);

                // Only a difference in text sets the change flag. A node text of 'A' saved with
                // the boxes above becomes 'A\n\n', so it counts as changed.
                if (String.Compare(m_oTreeNode.NodeText, sNodeVal) != 0)
                {
                    m_oEnv.m_bConfigFileChanged = true;
                }
                    
                m_oTreeNode.NodeText = sNodeVal;
                this.Close();
            }
        }


        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // CActivityTextsDialog
            // 
            this.components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300, 300);
            this.Text = "ActivityTextsDialog";
        }
        #endregion


    }
}
