/*
 * Edits one pair of on and off times through four drop-down lists, two for hours and two for
 * minutes, and writes the result back as "HH:MM/HH:MM" text. A constructor picks the starting
 * times and the edit mode. The Load handler fills the lists from resource strings and preselects
 * the stored times. The OK handler builds the pair, checks it with ValidTime, and then either
 * replaces the entry at the edit index in the caller's list or appends to that list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;


namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CProgramOnOffDlg.
	/// </summary>
	public class CProgramOnOffDlg : CGeneralForm
	{
        private Button m_obtn_cancel;
        private Button m_obtn_ok;
        private GroupBox m_ogrp_OffTime;
        private GroupBox m_ogrp_OnTime;
        /// <summary>
        /// Created in InitResource; the list-editing constructor needs it for SafeTrim, so
        /// InitResource must run before that trim.
        /// </summary>
        private CMagicPanelSpecificHelperClass m_oSpecificHelperClass;
        /// <summary>
        /// Holds "HH:MM" text set by a constructor; LoadComboBoxes splits it on ':' to preselect
        /// the on-time hour and minute.
        /// </summary>
        private string m_sOnTime;
        private string m_sOffTime;
        private string m_sTimeProperty;
        /// <summary>
        /// Position in m_oTimeList to overwrite on OK, or -1 to append a new entry.
        /// </summary>
        private int m_nEditIndex;
        /// <summary>
        /// The caller's own list object, so the OK handler's insert, remove or add changes what the
        /// caller sees.
        /// </summary>
        private ArrayList m_oTimeList;
        private string m_sErrorMsg;
        private string m_sErrorTime;
        private string m_sErrorDlgCaption;
        /// <summary>
        /// Matches what the OK handler builds when both lists of one side hold "--", since it joins
        /// hour and minute with ':'.
        /// </summary>
        private const string m_sBlankTime     = "--:--";
        private string m_sHHValues;
        private string m_sMMValues;
        /// <summary>
        /// Split results of the resource strings; every combo box item comes from these arrays.
        /// </summary>
        private string[] m_sHHValuesList;
        private string[] m_sMMValuesList;
        private Label m_olbl_MM1;
        private Label m_olbl_HH1;
        private ComboBox m_ocmb_MM1;
        private ComboBox m_ocmb_HH1;
        private Label m_olbl_MM2;
        private Label m_olbl_HH2;
        private ComboBox m_ocmb_MM2;
        private ComboBox m_ocmb_HH2;
        private Label m_olbl_Separator1;
        private Label m_olbl_Separator2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only presets the displayed times from the linked node's text; it sets neither a list nor
		/// an edit index.
		/// </summary>
		public CProgramOnOffDlg(CEnvironmentClass oEnv, CTreeNode oTreeNode)
            :base(oEnv)
		{
            InitializeComponent();
            InitResource();

            string sText = oTreeNode.LinkedTreeNode.Text;

            // Unlike the list constructors, this one splits on every '/', so text with more than
            // one slash leaves both times null and load keeps the first items.
            string[] sStringValue = sText.Split('/');

            if(sStringValue.Length == 2)
            {
                // The parts are not trimmed, so "07:30 / 18:00" gives an on time of "07:30 " whose
                // minute "30 " matches no item and stays at index 0.
                m_sOnTime  = sStringValue[0];
                m_sOffTime = sStringValue[1];
            }
		}

        /// <summary>
        /// Sets up editing of the existing entry at nSelectedIndex in the caller's list.
        /// </summary>
        public CProgramOnOffDlg(CEnvironmentClass oEnv, ref ArrayList oTimeList, int nSelectedIndex)
            :base(oEnv)
		{
            InitializeComponent();
            // InitResource must come before the trim below, because it creates the helper the trim
            // uses.
            InitResource();

            m_oTimeList = oTimeList;

            string sText = "";

            char[] splitter = {'/'};

            m_nEditIndex = nSelectedIndex;

            // The edit index must be a valid position in the caller's list, or the indexer throws
            // before the dialog is shown.
            sText = m_oSpecificHelperClass.SafeTrim(m_oTimeList[m_nEditIndex].ToString());

            // Splitting into at most two parts keeps any later '/' inside the off time; an entry
            // without a '/' leaves both times empty, so load keeps the first list item selected.
            string[] sStringValue = sText.Split(splitter, 2);
            m_sOnTime = "";
            m_sOffTime = "";
            if(sStringValue.Length == 2)
            {
                // For example " 07:30 / 18:00 " yields "07:30" and "18:00", which can match the
                // list items exactly.
                m_sOnTime  = sStringValue[0].Trim();
                m_sOffTime = sStringValue[1].Trim();
            }
		}

        /// <summary>
        /// Sets up adding a new entry; both sides start from the blank marker.
        /// </summary>
        public CProgramOnOffDlg(CEnvironmentClass oEnv, ref ArrayList oTimeList)
            :base(oEnv)
		{
            InitializeComponent();
            InitResource();

            m_oTimeList = oTimeList;

            // On load, "--:--" splits into "--" and "--", so each list preselects its "--" item
            // when that item exists.
            m_sOnTime  = m_sBlankTime;
            m_sOffTime = m_sBlankTime;

            // An edit index of -1 tells the OK handler to append a new pair rather than replace
            // one.
            m_nEditIndex = -1;
		}

        private void InitResource()
        {
            // The resource IDs below are lookup keys passed to the environment object.
            m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();

            m_sTimeProperty = m_oEnv.GetResource(69653);
            m_sErrorMsg    = m_oEnv.GetResource(10288);
            m_sErrorDlgCaption = m_oEnv.GetResource(90113);
            m_sErrorTime = m_oEnv.GetResource(10296);
            m_sHHValues = m_oEnv.GetResource(69654);
            m_sMMValues = m_oEnv.GetResource(69655);

            // The hour and minute choices come from semicolon-separated resource strings; the
            // blank marker only works if those lists include "--" items.
            m_sHHValuesList = m_sHHValues.Split(';');
            m_sMMValuesList = m_sMMValues.Split(';');
        }

        protected void CProgramOnOffDlg_Load(object sender, EventArgs e)
        {
            // LoadComboBoxes reads the list by position, so this order, hours first and then
            // minutes, must be kept.
            ArrayList oCmbBoxList = new ArrayList();
            oCmbBoxList.Clear();
            oCmbBoxList.Add(m_ocmb_HH1);
            oCmbBoxList.Add(m_ocmb_HH2);
            oCmbBoxList.Add(m_ocmb_MM1);
            oCmbBoxList.Add(m_ocmb_MM2);

            LoadComboBoxes(oCmbBoxList);
        }

        protected void m_obtn_ok_Click(object sender, EventArgs e)
        {
            string sOnTime  = "";
            string sOffTime = "";
            string sReturnValue = "";

            // SelectedItem is never null here: every list is filled and set to index 0 on load, so
            // a missing item only happens if a resource list comes back empty.
            sOnTime  = m_ocmb_HH1.SelectedItem.ToString() + ":" + m_ocmb_MM1.SelectedItem.ToString();
            sOffTime = m_ocmb_HH2.SelectedItem.ToString() + ":" + m_ocmb_MM2.SelectedItem.ToString();

            // Only a pair where both sides are blank is refused; one blank side with one full side
            // still passes, because ValidTime accepts the whole blank marker.
            if (sOnTime == m_sBlankTime && sOffTime == m_sBlankTime)
            {
                CMessageBox.Show(m_sErrorTime, m_sErrorDlgCaption, MessageBoxButtons.OK);
                // Setting None keeps the dialog open, since the OK button's own DialogResult would
                // otherwise close it after this handler returns.
                this.DialogResult = DialogResult.None;
                return;
            }

            // ValidTime shows its own error box on failure, and && skips the off-time check if the
            // on time fails, so at most one box appears.
            if ((ValidTime(sOnTime)) && (ValidTime(sOffTime)))
            {
                // Continuing the example, the stored entry becomes "07:30/--:--".
                sReturnValue = sOnTime + "/" + sOffTime;

                if (m_nEditIndex >= 0)
                {
                    // Remove then insert at the same index puts the new pair in place of the old
                    // one, so the caller's order is kept.
                    m_oTimeList.RemoveAt(m_nEditIndex);
                    m_oTimeList.Insert(m_nEditIndex, sReturnValue);
                }
                else
                {
                   m_oTimeList.Add(sReturnValue);
                }

                // DialogResult is still OK from the button unless a check above reset it; closing
                // here ends the modal loop with that result.
                if (this.DialogResult == DialogResult.OK)
                {
                    this.Close();
                }
            }
            else
            {
                // Keeps the dialog open after ValidTime has already told the user what is wrong.
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Accepts the whole blank marker or any text without a '-'; the hour and minute ranges
        /// come only from the list items.
        /// </summary>
        public bool ValidTime(string sTime)
        {
            bool bVal = false;

            // Trimming lets " --:-- " count as the blank marker.
            sTime = sTime.Trim (); 

            if (sTime == m_sBlankTime)
            {
                bVal = true;
            }
            else
            {
                // A partly blank time such as "07:--" still holds a dash from the blank marker, so
                // any dash outside the full marker means a half-picked time and is rejected.
                if (sTime.IndexOf("-") < 0)
                {
                    bVal = true;
                }
                else
                {
                    bVal = false;
                    CMessageBox.Show(m_sErrorMsg, m_sErrorDlgCaption, MessageBoxButtons.OK);
                    return bVal;
                }
            }
            return bVal;
        }


        /// <summary>
        /// Returns false only when a cast or Clear in the try block throws, and returns true
        /// otherwise, including when the count is not four.
        /// </summary>
        public bool LoadComboBoxes(ArrayList oComboBoxList)
        {
            int nLoop;
            string[] OnOffTime;

            ComboBox CbHH1 = null, CbHH2 = null, CbMM1 = null, CbMM2 = null;

            // The list must hold exactly four combo boxes in the order HH1, HH2, MM1, MM2; any
            // other count leaves all four null and nothing is filled.
            if (oComboBoxList.Count == 4)
            {
                try
                {
                    CbHH1 = (ComboBox) oComboBoxList[0];
                    CbHH2 = (ComboBox) oComboBoxList[1];

                    CbMM1 = (ComboBox) oComboBoxList[2];
                    CbMM2 = (ComboBox) oComboBoxList[3];

                    CbHH1.Items.Clear();
                    CbHH2.Items.Clear();
                    CbMM1.Items.Clear();
                    CbMM2.Items.Clear();

                }
                catch (Exception )
                {
                    return false;
                }
            }

            // String.Split always returns at least one element, so an empty resource string still
            // adds one empty item and index 0 is valid.
            for (nLoop = 0; nLoop < m_sHHValuesList.Length; nLoop ++)
            {
                if(CbHH1 != null)
                {
                    CbHH1.Items.Add(m_sHHValuesList[nLoop]);
                    // Setting the index on each pass leaves the first item selected once the loop
                    // ends.
                    CbHH1.SelectedIndex = 0;
                }
                if(CbHH2 != null)
                {
                    CbHH2.Items.Add(m_sHHValuesList[nLoop]);
                    CbHH2.SelectedIndex = 0;
                }
            }

            for (nLoop = 0; nLoop < m_sMMValuesList.Length; nLoop ++)
            {
                if(CbMM1 != null)
                {
                    CbMM1.Items.Add(m_sMMValuesList[nLoop]);
                    CbMM1.SelectedIndex = 0;
                }
                if(CbMM2 != null)
                {
                    CbMM2.Items.Add(m_sMMValuesList[nLoop]);
                    CbMM2.SelectedIndex = 0;
                }
            }

            // The stored times are matched against the list items as exact strings, so a value not
            // in the list keeps index 0.
            if(!string.IsNullOrEmpty(m_sOnTime))
            {
                // "07:30" splits into "07" and "30"; text without exactly one ':' leaves the
                // index-0 choices in place.
                OnOffTime = m_sOnTime.Split(':');
                if (OnOffTime.Length == 2)
                {
                    // These lines use the combo boxes without a null check, so a list of any size
                    // other than four throws here when a stored time splits into two parts.
                    if (CbHH1.Items.Contains(OnOffTime[0]))
                    {
                        CbHH1.SelectedItem = OnOffTime[0];
                    }
    
                    if (CbMM1.Items.Contains(OnOffTime[1]))
                    {
                        CbMM1.SelectedItem = OnOffTime[1];
                    }
                }                
            }

            if(!string.IsNullOrEmpty(m_sOffTime))
            {
                // The off time is matched into the second pair of lists in the same way as the on
                // time.
                OnOffTime = m_sOffTime.Split(':');
                if (OnOffTime.Length == 2)
                {
                    if (CbHH2.Items.Contains(OnOffTime[0]))
                    {
                        CbHH2.SelectedItem = OnOffTime[0];
                    }
    
                    if (CbMM2.Items.Contains(OnOffTime[1]))
                    {
                        CbMM2.SelectedItem = OnOffTime[1];
                    }
                }
            }
           
            return true;
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on explicit disposal, and base.Dispose runs
			// in both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new global::System.Resources.ResourceManager(typeof(CProgramOnOffDlg));
            this.m_ogrp_OffTime = new System.Windows.Forms.GroupBox();
            this.m_olbl_Separator2 = new System.Windows.Forms.Label();
            this.m_olbl_MM2 = new System.Windows.Forms.Label();
            this.m_olbl_HH2 = new System.Windows.Forms.Label();
            this.m_ocmb_MM2 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_HH2 = new System.Windows.Forms.ComboBox();
            this.m_ogrp_OnTime = new System.Windows.Forms.GroupBox();
            this.m_olbl_Separator1 = new System.Windows.Forms.Label();
            this.m_olbl_MM1 = new System.Windows.Forms.Label();
            this.m_olbl_HH1 = new System.Windows.Forms.Label();
            this.m_ocmb_MM1 = new System.Windows.Forms.ComboBox();
            this.m_ocmb_HH1 = new System.Windows.Forms.ComboBox();
            this.m_obtn_cancel = new System.Windows.Forms.Button();
            this.m_obtn_ok = new System.Windows.Forms.Button();
            this.m_ogrp_OffTime.SuspendLayout();
            this.m_ogrp_OnTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_OffTime
            // 
            this.m_ogrp_OffTime.AccessibleDescription = resources.GetString("m_ogrp_OffTime.AccessibleDescription");
            this.m_ogrp_OffTime.AccessibleName = resources.GetString("m_ogrp_OffTime.AccessibleName");
            this.m_ogrp_OffTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_OffTime.Anchor")));
            this.m_ogrp_OffTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_OffTime.BackgroundImage")));
            this.m_ogrp_OffTime.Controls.Add(this.m_olbl_Separator2);
            this.m_ogrp_OffTime.Controls.Add(this.m_olbl_MM2);
            this.m_ogrp_OffTime.Controls.Add(this.m_olbl_HH2);
            this.m_ogrp_OffTime.Controls.Add(this.m_ocmb_MM2);
            this.m_ogrp_OffTime.Controls.Add(this.m_ocmb_HH2);
            this.m_ogrp_OffTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_OffTime.Dock")));
            this.m_ogrp_OffTime.Enabled = ((bool)(resources.GetObject("m_ogrp_OffTime.Enabled")));
            this.m_ogrp_OffTime.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_OffTime.Font")));
            this.m_ogrp_OffTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_OffTime.ImeMode")));
            this.m_ogrp_OffTime.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_OffTime.Location")));
            this.m_ogrp_OffTime.Name = "m_ogrp_OffTime";
            this.m_ogrp_OffTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_OffTime.RightToLeft")));
            this.m_ogrp_OffTime.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_OffTime.Size")));
            this.m_ogrp_OffTime.TabIndex = ((int)(resources.GetObject("m_ogrp_OffTime.TabIndex")));
            this.m_ogrp_OffTime.TabStop = false;
            this.m_ogrp_OffTime.Text = resources.GetString("m_ogrp_OffTime.Text");
            this.m_ogrp_OffTime.Visible = ((bool)(resources.GetObject("m_ogrp_OffTime.Visible")));
            // 
            // m_olbl_Separator2
            // 
            this.m_olbl_Separator2.AccessibleDescription = resources.GetString("m_olbl_Separator2.AccessibleDescription");
            this.m_olbl_Separator2.AccessibleName = resources.GetString("m_olbl_Separator2.AccessibleName");
            this.m_olbl_Separator2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Separator2.Anchor")));
            this.m_olbl_Separator2.AutoSize = ((bool)(resources.GetObject("m_olbl_Separator2.AutoSize")));
            this.m_olbl_Separator2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Separator2.Dock")));
            this.m_olbl_Separator2.Enabled = ((bool)(resources.GetObject("m_olbl_Separator2.Enabled")));
            this.m_olbl_Separator2.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Separator2.Font")));
            this.m_olbl_Separator2.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Separator2.Image")));
            this.m_olbl_Separator2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Separator2.ImageAlign")));
            this.m_olbl_Separator2.ImageIndex = ((int)(resources.GetObject("m_olbl_Separator2.ImageIndex")));
            this.m_olbl_Separator2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Separator2.ImeMode")));
            this.m_olbl_Separator2.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Separator2.Location")));
            this.m_olbl_Separator2.Name = "m_olbl_Separator2";
            this.m_olbl_Separator2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Separator2.RightToLeft")));
            this.m_olbl_Separator2.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Separator2.Size")));
            this.m_olbl_Separator2.TabIndex = ((int)(resources.GetObject("m_olbl_Separator2.TabIndex")));
            this.m_olbl_Separator2.Text = resources.GetString("m_olbl_Separator2.Text");
            this.m_olbl_Separator2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Separator2.TextAlign")));
            this.m_olbl_Separator2.Visible = ((bool)(resources.GetObject("m_olbl_Separator2.Visible")));
            // 
            // m_olbl_MM2
            // 
            this.m_olbl_MM2.AccessibleDescription = resources.GetString("m_olbl_MM2.AccessibleDescription");
            this.m_olbl_MM2.AccessibleName = resources.GetString("m_olbl_MM2.AccessibleName");
            this.m_olbl_MM2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_MM2.Anchor")));
            this.m_olbl_MM2.AutoSize = ((bool)(resources.GetObject("m_olbl_MM2.AutoSize")));
            this.m_olbl_MM2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_MM2.Dock")));
            this.m_olbl_MM2.Enabled = ((bool)(resources.GetObject("m_olbl_MM2.Enabled")));
            this.m_olbl_MM2.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_MM2.Font")));
            this.m_olbl_MM2.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_MM2.Image")));
            this.m_olbl_MM2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_MM2.ImageAlign")));
            this.m_olbl_MM2.ImageIndex = ((int)(resources.GetObject("m_olbl_MM2.ImageIndex")));
            this.m_olbl_MM2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_MM2.ImeMode")));
            this.m_olbl_MM2.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_MM2.Location")));
            this.m_olbl_MM2.Name = "m_olbl_MM2";
            this.m_olbl_MM2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_MM2.RightToLeft")));
            this.m_olbl_MM2.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_MM2.Size")));
            this.m_olbl_MM2.TabIndex = ((int)(resources.GetObject("m_olbl_MM2.TabIndex")));
            this.m_olbl_MM2.Text = resources.GetString("m_olbl_MM2.Text");
            this.m_olbl_MM2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_MM2.TextAlign")));
            this.m_olbl_MM2.Visible = ((bool)(resources.GetObject("m_olbl_MM2.Visible")));
            // 
            // m_olbl_HH2
            // 
            this.m_olbl_HH2.AccessibleDescription = resources.GetString("m_olbl_HH2.AccessibleDescription");
            this.m_olbl_HH2.AccessibleName = resources.GetString("m_olbl_HH2.AccessibleName");
            this.m_olbl_HH2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_HH2.Anchor")));
            this.m_olbl_HH2.AutoSize = ((bool)(resources.GetObject("m_olbl_HH2.AutoSize")));
            this.m_olbl_HH2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_HH2.Dock")));
            this.m_olbl_HH2.Enabled = ((bool)(resources.GetObject("m_olbl_HH2.Enabled")));
            this.m_olbl_HH2.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_HH2.Font")));
            this.m_olbl_HH2.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_HH2.Image")));
            this.m_olbl_HH2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_HH2.ImageAlign")));
            this.m_olbl_HH2.ImageIndex = ((int)(resources.GetObject("m_olbl_HH2.ImageIndex")));
            this.m_olbl_HH2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_HH2.ImeMode")));
            this.m_olbl_HH2.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_HH2.Location")));
            this.m_olbl_HH2.Name = "m_olbl_HH2";
            this.m_olbl_HH2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_HH2.RightToLeft")));
            this.m_olbl_HH2.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_HH2.Size")));
            this.m_olbl_HH2.TabIndex = ((int)(resources.GetObject("m_olbl_HH2.TabIndex")));
            this.m_olbl_HH2.Text = resources.GetString("m_olbl_HH2.Text");
            this.m_olbl_HH2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_HH2.TextAlign")));
            this.m_olbl_HH2.Visible = ((bool)(resources.GetObject("m_olbl_HH2.Visible")));
            // 
            // m_ocmb_MM2
            // 
            this.m_ocmb_MM2.AccessibleDescription = resources.GetString("m_ocmb_MM2.AccessibleDescription");
            this.m_ocmb_MM2.AccessibleName = resources.GetString("m_ocmb_MM2.AccessibleName");
            this.m_ocmb_MM2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_MM2.Anchor")));
            this.m_ocmb_MM2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_MM2.BackgroundImage")));
            this.m_ocmb_MM2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_MM2.Dock")));
            this.m_ocmb_MM2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_MM2.Enabled = ((bool)(resources.GetObject("m_ocmb_MM2.Enabled")));
            this.m_ocmb_MM2.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_MM2.Font")));
            this.m_ocmb_MM2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_MM2.ImeMode")));
            this.m_ocmb_MM2.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_MM2.IntegralHeight")));
            this.m_ocmb_MM2.ItemHeight = ((int)(resources.GetObject("m_ocmb_MM2.ItemHeight")));
            this.m_ocmb_MM2.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_MM2.Location")));
            this.m_ocmb_MM2.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_MM2.MaxDropDownItems")));
            this.m_ocmb_MM2.MaxLength = ((int)(resources.GetObject("m_ocmb_MM2.MaxLength")));
            this.m_ocmb_MM2.Name = "m_ocmb_MM2";
            this.m_ocmb_MM2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_MM2.RightToLeft")));
            this.m_ocmb_MM2.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_MM2.Size")));
            this.m_ocmb_MM2.TabIndex = ((int)(resources.GetObject("m_ocmb_MM2.TabIndex")));
            this.m_ocmb_MM2.Text = resources.GetString("m_ocmb_MM2.Text");
            this.m_ocmb_MM2.Visible = ((bool)(resources.GetObject("m_ocmb_MM2.Visible")));
            // 
            // m_ocmb_HH2
            // 
            this.m_ocmb_HH2.AccessibleDescription = resources.GetString("m_ocmb_HH2.AccessibleDescription");
            this.m_ocmb_HH2.AccessibleName = resources.GetString("m_ocmb_HH2.AccessibleName");
            this.m_ocmb_HH2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_HH2.Anchor")));
            this.m_ocmb_HH2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_HH2.BackgroundImage")));
            this.m_ocmb_HH2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_HH2.Dock")));
            this.m_ocmb_HH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_HH2.Enabled = ((bool)(resources.GetObject("m_ocmb_HH2.Enabled")));
            this.m_ocmb_HH2.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_HH2.Font")));
            this.m_ocmb_HH2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_HH2.ImeMode")));
            this.m_ocmb_HH2.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_HH2.IntegralHeight")));
            this.m_ocmb_HH2.ItemHeight = ((int)(resources.GetObject("m_ocmb_HH2.ItemHeight")));
            this.m_ocmb_HH2.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_HH2.Location")));
            this.m_ocmb_HH2.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_HH2.MaxDropDownItems")));
            this.m_ocmb_HH2.MaxLength = ((int)(resources.GetObject("m_ocmb_HH2.MaxLength")));
            this.m_ocmb_HH2.Name = "m_ocmb_HH2";
            this.m_ocmb_HH2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_HH2.RightToLeft")));
            this.m_ocmb_HH2.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_HH2.Size")));
            this.m_ocmb_HH2.TabIndex = ((int)(resources.GetObject("m_ocmb_HH2.TabIndex")));
            this.m_ocmb_HH2.Text = resources.GetString("m_ocmb_HH2.Text");
            this.m_ocmb_HH2.Visible = ((bool)(resources.GetObject("m_ocmb_HH2.Visible")));
            // 
            // m_ogrp_OnTime
            // 
            this.m_ogrp_OnTime.AccessibleDescription = resources.GetString("m_ogrp_OnTime.AccessibleDescription");
            this.m_ogrp_OnTime.AccessibleName = resources.GetString("m_ogrp_OnTime.AccessibleName");
            this.m_ogrp_OnTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_OnTime.Anchor")));
            this.m_ogrp_OnTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_OnTime.BackgroundImage")));
            this.m_ogrp_OnTime.Controls.Add(this.m_olbl_Separator1);
            this.m_ogrp_OnTime.Controls.Add(this.m_olbl_MM1);
            this.m_ogrp_OnTime.Controls.Add(this.m_olbl_HH1);
            this.m_ogrp_OnTime.Controls.Add(this.m_ocmb_MM1);
            this.m_ogrp_OnTime.Controls.Add(this.m_ocmb_HH1);
            this.m_ogrp_OnTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_OnTime.Dock")));
            this.m_ogrp_OnTime.Enabled = ((bool)(resources.GetObject("m_ogrp_OnTime.Enabled")));
            this.m_ogrp_OnTime.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_OnTime.Font")));
            this.m_ogrp_OnTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_OnTime.ImeMode")));
            this.m_ogrp_OnTime.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_OnTime.Location")));
            this.m_ogrp_OnTime.Name = "m_ogrp_OnTime";
            this.m_ogrp_OnTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_OnTime.RightToLeft")));
            this.m_ogrp_OnTime.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_OnTime.Size")));
            this.m_ogrp_OnTime.TabIndex = ((int)(resources.GetObject("m_ogrp_OnTime.TabIndex")));
            this.m_ogrp_OnTime.TabStop = false;
            this.m_ogrp_OnTime.Text = resources.GetString("m_ogrp_OnTime.Text");
            this.m_ogrp_OnTime.Visible = ((bool)(resources.GetObject("m_ogrp_OnTime.Visible")));
            // 
            // m_olbl_Separator1
            // 
            this.m_olbl_Separator1.AccessibleDescription = resources.GetString("m_olbl_Separator1.AccessibleDescription");
            this.m_olbl_Separator1.AccessibleName = resources.GetString("m_olbl_Separator1.AccessibleName");
            this.m_olbl_Separator1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Separator1.Anchor")));
            this.m_olbl_Separator1.AutoSize = ((bool)(resources.GetObject("m_olbl_Separator1.AutoSize")));
            this.m_olbl_Separator1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Separator1.Dock")));
            this.m_olbl_Separator1.Enabled = ((bool)(resources.GetObject("m_olbl_Separator1.Enabled")));
            this.m_olbl_Separator1.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Separator1.Font")));
            this.m_olbl_Separator1.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Separator1.Image")));
            this.m_olbl_Separator1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Separator1.ImageAlign")));
            this.m_olbl_Separator1.ImageIndex = ((int)(resources.GetObject("m_olbl_Separator1.ImageIndex")));
            this.m_olbl_Separator1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Separator1.ImeMode")));
            this.m_olbl_Separator1.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Separator1.Location")));
            this.m_olbl_Separator1.Name = "m_olbl_Separator1";
            this.m_olbl_Separator1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Separator1.RightToLeft")));
            this.m_olbl_Separator1.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Separator1.Size")));
            this.m_olbl_Separator1.TabIndex = ((int)(resources.GetObject("m_olbl_Separator1.TabIndex")));
            this.m_olbl_Separator1.Text = resources.GetString("m_olbl_Separator1.Text");
            this.m_olbl_Separator1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Separator1.TextAlign")));
            this.m_olbl_Separator1.Visible = ((bool)(resources.GetObject("m_olbl_Separator1.Visible")));
            // 
            // m_olbl_MM1
            // 
            this.m_olbl_MM1.AccessibleDescription = resources.GetString("m_olbl_MM1.AccessibleDescription");
            this.m_olbl_MM1.AccessibleName = resources.GetString("m_olbl_MM1.AccessibleName");
            this.m_olbl_MM1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_MM1.Anchor")));
            this.m_olbl_MM1.AutoSize = ((bool)(resources.GetObject("m_olbl_MM1.AutoSize")));
            this.m_olbl_MM1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_MM1.Dock")));
            this.m_olbl_MM1.Enabled = ((bool)(resources.GetObject("m_olbl_MM1.Enabled")));
            this.m_olbl_MM1.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_MM1.Font")));
            this.m_olbl_MM1.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_MM1.Image")));
            this.m_olbl_MM1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_MM1.ImageAlign")));
            this.m_olbl_MM1.ImageIndex = ((int)(resources.GetObject("m_olbl_MM1.ImageIndex")));
            this.m_olbl_MM1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_MM1.ImeMode")));
            this.m_olbl_MM1.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_MM1.Location")));
            this.m_olbl_MM1.Name = "m_olbl_MM1";
            this.m_olbl_MM1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_MM1.RightToLeft")));
            this.m_olbl_MM1.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_MM1.Size")));
            this.m_olbl_MM1.TabIndex = ((int)(resources.GetObject("m_olbl_MM1.TabIndex")));
            this.m_olbl_MM1.Text = resources.GetString("m_olbl_MM1.Text");
            this.m_olbl_MM1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_MM1.TextAlign")));
            this.m_olbl_MM1.Visible = ((bool)(resources.GetObject("m_olbl_MM1.Visible")));
            // 
            // m_olbl_HH1
            // 
            this.m_olbl_HH1.AccessibleDescription = resources.GetString("m_olbl_HH1.AccessibleDescription");
            this.m_olbl_HH1.AccessibleName = resources.GetString("m_olbl_HH1.AccessibleName");
            this.m_olbl_HH1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_HH1.Anchor")));
            this.m_olbl_HH1.AutoSize = ((bool)(resources.GetObject("m_olbl_HH1.AutoSize")));
            this.m_olbl_HH1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_HH1.Dock")));
            this.m_olbl_HH1.Enabled = ((bool)(resources.GetObject("m_olbl_HH1.Enabled")));
            this.m_olbl_HH1.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_HH1.Font")));
            this.m_olbl_HH1.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_HH1.Image")));
            this.m_olbl_HH1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_HH1.ImageAlign")));
            this.m_olbl_HH1.ImageIndex = ((int)(resources.GetObject("m_olbl_HH1.ImageIndex")));
            this.m_olbl_HH1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_HH1.ImeMode")));
            this.m_olbl_HH1.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_HH1.Location")));
            this.m_olbl_HH1.Name = "m_olbl_HH1";
            this.m_olbl_HH1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_HH1.RightToLeft")));
            this.m_olbl_HH1.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_HH1.Size")));
            this.m_olbl_HH1.TabIndex = ((int)(resources.GetObject("m_olbl_HH1.TabIndex")));
            this.m_olbl_HH1.Text = resources.GetString("m_olbl_HH1.Text");
            this.m_olbl_HH1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_HH1.TextAlign")));
            this.m_olbl_HH1.Visible = ((bool)(resources.GetObject("m_olbl_HH1.Visible")));
            // 
            // m_ocmb_MM1
            // 
            this.m_ocmb_MM1.AccessibleDescription = resources.GetString("m_ocmb_MM1.AccessibleDescription");
            this.m_ocmb_MM1.AccessibleName = resources.GetString("m_ocmb_MM1.AccessibleName");
            this.m_ocmb_MM1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_MM1.Anchor")));
            this.m_ocmb_MM1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_MM1.BackgroundImage")));
            this.m_ocmb_MM1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_MM1.Dock")));
            this.m_ocmb_MM1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_MM1.Enabled = ((bool)(resources.GetObject("m_ocmb_MM1.Enabled")));
            this.m_ocmb_MM1.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_MM1.Font")));
            this.m_ocmb_MM1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_MM1.ImeMode")));
            this.m_ocmb_MM1.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_MM1.IntegralHeight")));
            this.m_ocmb_MM1.ItemHeight = ((int)(resources.GetObject("m_ocmb_MM1.ItemHeight")));
            this.m_ocmb_MM1.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_MM1.Location")));
            this.m_ocmb_MM1.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_MM1.MaxDropDownItems")));
            this.m_ocmb_MM1.MaxLength = ((int)(resources.GetObject("m_ocmb_MM1.MaxLength")));
            this.m_ocmb_MM1.Name = "m_ocmb_MM1";
            this.m_ocmb_MM1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_MM1.RightToLeft")));
            this.m_ocmb_MM1.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_MM1.Size")));
            this.m_ocmb_MM1.TabIndex = ((int)(resources.GetObject("m_ocmb_MM1.TabIndex")));
            this.m_ocmb_MM1.Text = resources.GetString("m_ocmb_MM1.Text");
            this.m_ocmb_MM1.Visible = ((bool)(resources.GetObject("m_ocmb_MM1.Visible")));
            // 
            // m_ocmb_HH1
            // 
            this.m_ocmb_HH1.AccessibleDescription = resources.GetString("m_ocmb_HH1.AccessibleDescription");
            this.m_ocmb_HH1.AccessibleName = resources.GetString("m_ocmb_HH1.AccessibleName");
            this.m_ocmb_HH1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_HH1.Anchor")));
            this.m_ocmb_HH1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_HH1.BackgroundImage")));
            this.m_ocmb_HH1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_HH1.Dock")));
            this.m_ocmb_HH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_HH1.Enabled = ((bool)(resources.GetObject("m_ocmb_HH1.Enabled")));
            this.m_ocmb_HH1.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_HH1.Font")));
            this.m_ocmb_HH1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_HH1.ImeMode")));
            this.m_ocmb_HH1.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_HH1.IntegralHeight")));
            this.m_ocmb_HH1.ItemHeight = ((int)(resources.GetObject("m_ocmb_HH1.ItemHeight")));
            this.m_ocmb_HH1.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_HH1.Location")));
            this.m_ocmb_HH1.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_HH1.MaxDropDownItems")));
            this.m_ocmb_HH1.MaxLength = ((int)(resources.GetObject("m_ocmb_HH1.MaxLength")));
            this.m_ocmb_HH1.Name = "m_ocmb_HH1";
            this.m_ocmb_HH1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_HH1.RightToLeft")));
            this.m_ocmb_HH1.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_HH1.Size")));
            this.m_ocmb_HH1.TabIndex = ((int)(resources.GetObject("m_ocmb_HH1.TabIndex")));
            this.m_ocmb_HH1.Text = resources.GetString("m_ocmb_HH1.Text");
            this.m_ocmb_HH1.Visible = ((bool)(resources.GetObject("m_ocmb_HH1.Visible")));
            // 
            // m_obtn_cancel
            // 
            this.m_obtn_cancel.AccessibleDescription = resources.GetString("m_obtn_cancel.AccessibleDescription");
            this.m_obtn_cancel.AccessibleName = resources.GetString("m_obtn_cancel.AccessibleName");
            this.m_obtn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_cancel.Anchor")));
            this.m_obtn_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.BackgroundImage")));
            this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_obtn_cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_cancel.Dock")));
            this.m_obtn_cancel.Enabled = ((bool)(resources.GetObject("m_obtn_cancel.Enabled")));
            this.m_obtn_cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_cancel.FlatStyle")));
            this.m_obtn_cancel.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_cancel.Font")));
            this.m_obtn_cancel.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.Image")));
            this.m_obtn_cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.ImageAlign")));
            this.m_obtn_cancel.ImageIndex = ((int)(resources.GetObject("m_obtn_cancel.ImageIndex")));
            this.m_obtn_cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_cancel.ImeMode")));
            this.m_obtn_cancel.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_cancel.Location")));
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            this.m_obtn_cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_cancel.RightToLeft")));
            this.m_obtn_cancel.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_cancel.Size")));
            this.m_obtn_cancel.TabIndex = ((int)(resources.GetObject("m_obtn_cancel.TabIndex")));
            this.m_obtn_cancel.Text = resources.GetString("m_obtn_cancel.Text");
            this.m_obtn_cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.TextAlign")));
            this.m_obtn_cancel.Visible = ((bool)(resources.GetObject("m_obtn_cancel.Visible")));
            // 
            // m_obtn_ok
            // 
            this.m_obtn_ok.AccessibleDescription = resources.GetString("m_obtn_ok.AccessibleDescription");
            this.m_obtn_ok.AccessibleName = resources.GetString("m_obtn_ok.AccessibleName");
            this.m_obtn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_ok.Anchor")));
            this.m_obtn_ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_ok.BackgroundImage")));
            this.m_obtn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_obtn_ok.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_ok.Dock")));
            this.m_obtn_ok.Enabled = ((bool)(resources.GetObject("m_obtn_ok.Enabled")));
            this.m_obtn_ok.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_ok.FlatStyle")));
            this.m_obtn_ok.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_ok.Font")));
            this.m_obtn_ok.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_ok.Image")));
            this.m_obtn_ok.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ok.ImageAlign")));
            this.m_obtn_ok.ImageIndex = ((int)(resources.GetObject("m_obtn_ok.ImageIndex")));
            this.m_obtn_ok.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_ok.ImeMode")));
            this.m_obtn_ok.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_ok.Location")));
            this.m_obtn_ok.Name = "m_obtn_ok";
            this.m_obtn_ok.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_ok.RightToLeft")));
            this.m_obtn_ok.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_ok.Size")));
            this.m_obtn_ok.TabIndex = ((int)(resources.GetObject("m_obtn_ok.TabIndex")));
            this.m_obtn_ok.Text = resources.GetString("m_obtn_ok.Text");
            this.m_obtn_ok.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_ok.TextAlign")));
            this.m_obtn_ok.Visible = ((bool)(resources.GetObject("m_obtn_ok.Visible")));
            this.m_obtn_ok.Click += new System.EventHandler(this.m_obtn_ok_Click);
            // 
            // CProgramOnOffDlg
            // 
            this.AcceptButton = this.m_obtn_ok;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.m_obtn_cancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.m_ogrp_OffTime);
            this.Controls.Add(this.m_ogrp_OnTime);
            this.Controls.Add(this.m_obtn_cancel);
            this.Controls.Add(this.m_obtn_ok);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "CProgramOnOffDlg";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.CProgramOnOffDlg_Load);
            this.m_ogrp_OffTime.ResumeLayout(false);
            this.m_ogrp_OnTime.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
