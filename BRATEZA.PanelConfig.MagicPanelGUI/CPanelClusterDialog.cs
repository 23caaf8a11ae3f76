/*
 * Shows, when the cluster dialog loads, read-only details about the XML file being worked on: its
 * name, its revision number and its last write time. The base dialog's load runs first. The text
 * boxes are then fetched by name from m_oControlList and filled from the shared environment
 * object. The view mode decides whether the configuration or the template file name is shown.
 */
using System;
using System.IO;

using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    public class CPanelClusterDialog : CDefaultDialog
    {
        #region members
        /// <summary>
        /// Two-digit year first, then month and day, then 24-hour time with seconds, all separated
        /// by dots and colons.
        /// </summary>
        private const string m_sDateFormat = "yy.MM.dd HH:mm:ss";

        /// <summary>
        /// These fields are not created here; they are assigned in CNodeDialog_Load by looking up
        /// controls by name.
        /// </summary>
        private TextBox m_otxtr_FileLastModifiedDate;
        private TextBox m_otxtr_FileName;
        private TextBox m_otxtr_RevisionNumber;
        private IContainer components = null;
        #endregion members

        public CPanelClusterDialog(CEnvironmentClass Env)
            : base(Env)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        protected override void CNodeDialog_Load(object sender, EventArgs e)
        {
            // The base load runs before the text boxes are looked up in m_oControlList.
            base.CNodeDialog_Load(sender, e);

            string loadedXMLFileName;

            // Any mode other than the two configuration modes falls through to the template file
            // name.
            if (m_oEnv.m_iPanelViewMode == (int)EPanelViewMode.EDIT_CONFIG_MODE ||
                m_oEnv.m_iPanelViewMode == (int)EPanelViewMode.READ_ONLY_CONFIG_MODE)
            {
                loadedXMLFileName = m_oEnv.m_sConfigurationXMLFileName;
            }
            else // for EDIT_TEMPLATE_MODE
            {
                loadedXMLFileName = m_oEnv.m_sTemplateXMLFileName;
            }

            // Get Textboxes in the PanelClusterDialog
            m_otxtr_FileLastModifiedDate = (TextBox)m_oControlList[@"m_otxtr_FileLastModifiedDate"];
            // Each box gets TabStop set to false, so keyboard tabbing skips these display-only
            // boxes.
            m_otxtr_FileLastModifiedDate.TabStop = false;

            m_otxtr_RevisionNumber = (TextBox)m_oControlList[@"m_otxtr_RevisionNumber"];
            m_otxtr_RevisionNumber.TabStop = false;

            // Display XML Header infomation

            if (m_otxtr_RevisionNumber != null)
            {
                CXMLHeader xmlHeader =null;

                // The revision is written only when the environment holds a header object;
                // otherwise the box text is left as it was.
                xmlHeader = (CXMLHeader)m_oEnv.GetObject(CEnvironmentClassKeys.ConfigHeaderObject);
                // if a header was loaded
                if (xmlHeader != null)
                    m_otxtr_RevisionNumber.Text = xmlHeader.RevisionNumber.ToString();

            }
            // for FileInfo
            if (m_oEnv.m_oSavedXMLFileInfo != null)
            {
                // When file info is present but the file does not exist, the date box keeps its
                // current text; it is cleared only when there is no file info.
                if (m_oEnv.m_oSavedXMLFileInfo.Exists)
                    m_otxtr_FileLastModifiedDate.Text = m_oEnv.m_oSavedXMLFileInfo.LastWriteTime.ToString(m_sDateFormat);
            }
            else
            {
                 m_otxtr_FileLastModifiedDate.Text = "";
            }

            m_otxtr_FileName = (TextBox)m_oControlList[@"m_otxtr_FileName"];
            m_otxtr_FileName.TabStop = false;
            m_otxtr_FileName.Text = loadedXMLFileName;
        }
    }
}
