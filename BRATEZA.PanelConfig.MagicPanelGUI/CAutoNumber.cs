/*
 * Runs a modal numbering dialog for one tree node. When it loads, it counts the siblings that
 * share the node's Si type, forward and backward, and offers those counts in a combo box; OK
 * refuses a count larger than the computed one. Closing with OK only sets a flag. The numbering
 * happens when a caller then invokes PerFormOperation, which does nothing unless that flag, the
 * enable check box and a positive count are all set. Group-address mode zeroes the target
 * siblings' Si numbers and then hands out rising Si numbers through AssignSiNumber; sub-address
 * mode keeps the current Si number and fills in free sub numbers, and each changed node is
 * reported to the dependency manager.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using System.Text;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;



namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for AutoNumber.
	/// </summary>
	public class CAutoNumber : CGeneralForm
	{
		/// <summary>
		/// Holds the direction radio buttons and the count combo; its Enabled state follows the
		/// enable check box through m_ochk_AutoNumber_CheckedChanged.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrp_MainGroupBox;
		/// <summary>
		/// Checked in the designer, but its CheckedChanged handler is attached in Load rather than
		/// in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.RadioButton m_orad_Next;
		/// <summary>
		/// Enabled only when GetNoOfElements finds at least one matching sibling before the current
		/// node.
		/// </summary>
		private System.Windows.Forms.RadioButton m_orad_Previous;
		private System.Windows.Forms.Label m_olbl_Elements;
		/// <summary>
		/// Items are the strings "0" up to the count for the chosen direction, and Tag holds that
		/// count as an int. The OK handler unboxes Tag, so ClearComboBox and GetNoOfElements always
		/// store an int there.
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmb_ElementCount;
		private System.Windows.Forms.Button m_obtn_Ok;
		private System.Windows.Forms.Button m_obtn_cancel;
		/// <summary>
		/// Only its caption is used, copied into this dialog's title on Load; a null value leaves
		/// the title unchanged.
		/// </summary>
		private Form m_oParentForm;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// The node that numbering starts from; its m_iIndex and m_oParent give the sibling
        /// positions scanned, and its own Si and sub numbers seed PerFormOperation.
        /// </summary>
        private CTreeNode m_oCurrentNode;
        /// <summary>
        /// Set only by the parameterized constructor, from resource 20010; with the parameterless
        /// constructor it stays null.
        /// </summary>
        private String m_sSiTypePropertyName;
        /// <summary>
        /// The Si type value that every counted or numbered sibling must match.
        /// </summary>
        private String m_sSiTypePropertyValue;
        /// <summary>
        /// False means the Previous direction is chosen.
        /// </summary>
        public bool SetNextElements { get { return m_orad_Next.Checked; } }
        /// <summary>
        /// Parses the combo every time it is read, so it reflects typed text as well as a chosen
        /// item; the OK handler and PerFormOperation both read it.
        /// </summary>
        public int NoOfElementsToSet
        {
            get
            {
                string sBuffer = null;
                try
                {
                    // A chosen item wins over typed text, and any failure while reading reads as
                    // "0".
                    if (m_ocmb_ElementCount.SelectedItem != null)
                    {
                        sBuffer = m_ocmb_ElementCount.SelectedItem.ToString();
                    }
                    else
                    {
                        sBuffer = m_ocmb_ElementCount.Text;
                    }
                }
                catch (Exception)
                {
                    sBuffer = "0";
                }
                // For example, a selected item "3" gives 3; with no item selected, the typed text
                // is converted instead.
                return CBasicHelperClass.ConvertToInt(sBuffer);
            }
        }
        /// <summary>
        /// Checked by default; PerFormOperation does nothing when it is cleared, and its state
        /// enables or disables both group boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox m_ochk_AutoNumber;
        /// <summary>
        /// Set to true only by the OK handler and never reset here, so if the same instance is
        /// shown again, Load restores the earlier direction and count.
        /// </summary>
        bool m_bActivated;
        private System.Windows.Forms.GroupBox m_ogrp_TypeOfAssignetment;
        /// <summary>
        /// Checked in the designer, so sub-address numbering is the initial mode.
        /// </summary>
        private System.Windows.Forms.RadioButton m_orad_SubAddress;
        private System.Windows.Forms.RadioButton m_oradGroupAddress;
        /// <summary>
        /// False means group-address numbering.
        /// </summary>
        private bool SubAddressAssignment { get { return m_orad_SubAddress.Checked; } }
        private System.Windows.Forms.Button m_obtn_help;
        private System.Windows.Forms.HelpProvider m_oHelpProvider;
        /// <summary>
        /// Snapshot of the enable check box taken in Load, put back by Cancel and by a later Load
        /// after OK.
        /// </summary>
        private bool m_bEnabled;
        /// <summary>
        /// Shown and enabled only when the parent is an LED module; when checked, the counting and
        /// numbering loops skip a sibling between numbered elements.
        /// </summary>
        private System.Windows.Forms.CheckBox m_oAlternateNumbering;
        /// <summary>
        /// Empty until the help button loads resource 1169 into it; Load hands whatever it holds to
        /// the help provider.
        /// </summary>
        private string m_sHelpKeyWord;
		/// <summary>
		/// Does not set m_oCurrentNode, which Load and GetNoOfElements dereference, so a dialog
		/// that is to be shown needs the other constructor.
		/// </summary>
		public CAutoNumber()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            m_bActivated = false;
            m_sHelpKeyWord = "";
		}

        /// <summary>
        /// Reads the Si type of oCurrentNode once; only siblings with this same value are counted
        /// and numbered.
        /// </summary>
        public CAutoNumber(CEnvironmentClass oEnv, Form oParentForm, CTreeNode oCurrentNode)
            : base(oEnv)
        {
            InitializeComponent();
            m_oParentForm = oParentForm;
            // Only the current node is stored; siblings are reached through its m_oParent each
            // time they are counted or numbered.
            m_oCurrentNode = oCurrentNode;
            // Resource 20010 names the Si type property.
            m_sSiTypePropertyName = m_oEnv.GetResource(20010);
            m_sSiTypePropertyValue = oCurrentNode.GetPropertyValue(m_sSiTypePropertyName);
            m_bActivated = false;
            m_sHelpKeyWord = "";
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the base form disposes the controls.
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CAutoNumber));
			this.m_ogrp_MainGroupBox = new System.Windows.Forms.GroupBox();
			this.m_ocmb_ElementCount = new System.Windows.Forms.ComboBox();
			this.m_olbl_Elements = new System.Windows.Forms.Label();
			this.m_orad_Previous = new System.Windows.Forms.RadioButton();
			this.m_orad_Next = new System.Windows.Forms.RadioButton();
			this.m_obtn_Ok = new System.Windows.Forms.Button();
			this.m_obtn_cancel = new System.Windows.Forms.Button();
			this.m_ochk_AutoNumber = new System.Windows.Forms.CheckBox();
			this.m_ogrp_TypeOfAssignetment = new System.Windows.Forms.GroupBox();
			this.m_oradGroupAddress = new System.Windows.Forms.RadioButton();
			this.m_orad_SubAddress = new System.Windows.Forms.RadioButton();
			this.m_obtn_help = new System.Windows.Forms.Button();
			this.m_oHelpProvider = new System.Windows.Forms.HelpProvider();
			this.m_oAlternateNumbering = new System.Windows.Forms.CheckBox();
			this.m_ogrp_MainGroupBox.SuspendLayout();
			this.m_ogrp_TypeOfAssignetment.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_MainGroupBox
			// 
			this.m_ogrp_MainGroupBox.AccessibleDescription = resources.GetString("m_ogrp_MainGroupBox.AccessibleDescription");
			this.m_ogrp_MainGroupBox.AccessibleName = resources.GetString("m_ogrp_MainGroupBox.AccessibleName");
			this.m_ogrp_MainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_MainGroupBox.Anchor")));
			this.m_ogrp_MainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_MainGroupBox.BackgroundImage")));
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_ocmb_ElementCount);
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_olbl_Elements);
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_orad_Previous);
			this.m_ogrp_MainGroupBox.Controls.Add(this.m_orad_Next);
			this.m_ogrp_MainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_MainGroupBox.Dock")));
			this.m_ogrp_MainGroupBox.Enabled = ((bool)(resources.GetObject("m_ogrp_MainGroupBox.Enabled")));
			this.m_ogrp_MainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_MainGroupBox.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrp_MainGroupBox, resources.GetString("m_ogrp_MainGroupBox.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrp_MainGroupBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrp_MainGroupBox.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrp_MainGroupBox, resources.GetString("m_ogrp_MainGroupBox.HelpString"));
			this.m_ogrp_MainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_MainGroupBox.ImeMode")));
			this.m_ogrp_MainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_MainGroupBox.Location")));
			this.m_ogrp_MainGroupBox.Name = "m_ogrp_MainGroupBox";
			this.m_ogrp_MainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_MainGroupBox.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrp_MainGroupBox, ((bool)(resources.GetObject("m_ogrp_MainGroupBox.ShowHelp"))));
			this.m_ogrp_MainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_MainGroupBox.Size")));
			this.m_ogrp_MainGroupBox.TabIndex = ((int)(resources.GetObject("m_ogrp_MainGroupBox.TabIndex")));
			this.m_ogrp_MainGroupBox.TabStop = false;
			this.m_ogrp_MainGroupBox.Text = resources.GetString("m_ogrp_MainGroupBox.Text");
			this.m_ogrp_MainGroupBox.Visible = ((bool)(resources.GetObject("m_ogrp_MainGroupBox.Visible")));
			// 
			// m_ocmb_ElementCount
			// 
			this.m_ocmb_ElementCount.AccessibleDescription = resources.GetString("m_ocmb_ElementCount.AccessibleDescription");
			this.m_ocmb_ElementCount.AccessibleName = resources.GetString("m_ocmb_ElementCount.AccessibleName");
			this.m_ocmb_ElementCount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_ElementCount.Anchor")));
			this.m_ocmb_ElementCount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_ElementCount.BackgroundImage")));
			this.m_ocmb_ElementCount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_ElementCount.Dock")));
			this.m_ocmb_ElementCount.Enabled = ((bool)(resources.GetObject("m_ocmb_ElementCount.Enabled")));
			this.m_ocmb_ElementCount.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_ElementCount.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ocmb_ElementCount, resources.GetString("m_ocmb_ElementCount.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ocmb_ElementCount, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ocmb_ElementCount.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ocmb_ElementCount, resources.GetString("m_ocmb_ElementCount.HelpString"));
			this.m_ocmb_ElementCount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_ElementCount.ImeMode")));
			this.m_ocmb_ElementCount.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_ElementCount.IntegralHeight")));
			this.m_ocmb_ElementCount.ItemHeight = ((int)(resources.GetObject("m_ocmb_ElementCount.ItemHeight")));
			this.m_ocmb_ElementCount.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_ElementCount.Location")));
			this.m_ocmb_ElementCount.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_ElementCount.MaxDropDownItems")));
			this.m_ocmb_ElementCount.MaxLength = ((int)(resources.GetObject("m_ocmb_ElementCount.MaxLength")));
			this.m_ocmb_ElementCount.Name = "m_ocmb_ElementCount";
			this.m_ocmb_ElementCount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_ElementCount.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ocmb_ElementCount, ((bool)(resources.GetObject("m_ocmb_ElementCount.ShowHelp"))));
			this.m_ocmb_ElementCount.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_ElementCount.Size")));
			this.m_ocmb_ElementCount.TabIndex = ((int)(resources.GetObject("m_ocmb_ElementCount.TabIndex")));
			this.m_ocmb_ElementCount.Text = resources.GetString("m_ocmb_ElementCount.Text");
			this.m_ocmb_ElementCount.Visible = ((bool)(resources.GetObject("m_ocmb_ElementCount.Visible")));
			// 
			// m_olbl_Elements
			// 
			this.m_olbl_Elements.AccessibleDescription = resources.GetString("m_olbl_Elements.AccessibleDescription");
			this.m_olbl_Elements.AccessibleName = resources.GetString("m_olbl_Elements.AccessibleName");
			this.m_olbl_Elements.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Elements.Anchor")));
			this.m_olbl_Elements.AutoSize = ((bool)(resources.GetObject("m_olbl_Elements.AutoSize")));
			this.m_olbl_Elements.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Elements.Dock")));
			this.m_olbl_Elements.Enabled = ((bool)(resources.GetObject("m_olbl_Elements.Enabled")));
			this.m_olbl_Elements.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Elements.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olbl_Elements, resources.GetString("m_olbl_Elements.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olbl_Elements, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olbl_Elements.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olbl_Elements, resources.GetString("m_olbl_Elements.HelpString"));
			this.m_olbl_Elements.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Elements.Image")));
			this.m_olbl_Elements.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Elements.ImageAlign")));
			this.m_olbl_Elements.ImageIndex = ((int)(resources.GetObject("m_olbl_Elements.ImageIndex")));
			this.m_olbl_Elements.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Elements.ImeMode")));
			this.m_olbl_Elements.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Elements.Location")));
			this.m_olbl_Elements.Name = "m_olbl_Elements";
			this.m_olbl_Elements.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Elements.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olbl_Elements, ((bool)(resources.GetObject("m_olbl_Elements.ShowHelp"))));
			this.m_olbl_Elements.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Elements.Size")));
			this.m_olbl_Elements.TabIndex = ((int)(resources.GetObject("m_olbl_Elements.TabIndex")));
			this.m_olbl_Elements.Tag = "";
			this.m_olbl_Elements.Text = resources.GetString("m_olbl_Elements.Text");
			this.m_olbl_Elements.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Elements.TextAlign")));
			this.m_olbl_Elements.Visible = ((bool)(resources.GetObject("m_olbl_Elements.Visible")));
			// 
			// m_orad_Previous
			// 
			this.m_orad_Previous.AccessibleDescription = resources.GetString("m_orad_Previous.AccessibleDescription");
			this.m_orad_Previous.AccessibleName = resources.GetString("m_orad_Previous.AccessibleName");
			this.m_orad_Previous.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_orad_Previous.Anchor")));
			this.m_orad_Previous.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_orad_Previous.Appearance")));
			this.m_orad_Previous.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_orad_Previous.BackgroundImage")));
			this.m_orad_Previous.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_Previous.CheckAlign")));
			this.m_orad_Previous.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_orad_Previous.Dock")));
			this.m_orad_Previous.Enabled = ((bool)(resources.GetObject("m_orad_Previous.Enabled")));
			this.m_orad_Previous.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_orad_Previous.FlatStyle")));
			this.m_orad_Previous.Font = ((System.Drawing.Font)(resources.GetObject("m_orad_Previous.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_orad_Previous, resources.GetString("m_orad_Previous.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_orad_Previous, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_orad_Previous.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_orad_Previous, resources.GetString("m_orad_Previous.HelpString"));
			this.m_orad_Previous.Image = ((System.Drawing.Image)(resources.GetObject("m_orad_Previous.Image")));
			this.m_orad_Previous.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_Previous.ImageAlign")));
			this.m_orad_Previous.ImageIndex = ((int)(resources.GetObject("m_orad_Previous.ImageIndex")));
			this.m_orad_Previous.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_orad_Previous.ImeMode")));
			this.m_orad_Previous.Location = ((System.Drawing.Point)(resources.GetObject("m_orad_Previous.Location")));
			this.m_orad_Previous.Name = "m_orad_Previous";
			this.m_orad_Previous.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_orad_Previous.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_orad_Previous, ((bool)(resources.GetObject("m_orad_Previous.ShowHelp"))));
			this.m_orad_Previous.Size = ((System.Drawing.Size)(resources.GetObject("m_orad_Previous.Size")));
			this.m_orad_Previous.TabIndex = ((int)(resources.GetObject("m_orad_Previous.TabIndex")));
			this.m_orad_Previous.Text = resources.GetString("m_orad_Previous.Text");
			this.m_orad_Previous.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_Previous.TextAlign")));
			this.m_orad_Previous.Visible = ((bool)(resources.GetObject("m_orad_Previous.Visible")));
			// 
			// m_orad_Next
			// 
			this.m_orad_Next.AccessibleDescription = resources.GetString("m_orad_Next.AccessibleDescription");
			this.m_orad_Next.AccessibleName = resources.GetString("m_orad_Next.AccessibleName");
			this.m_orad_Next.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_orad_Next.Anchor")));
			this.m_orad_Next.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_orad_Next.Appearance")));
			this.m_orad_Next.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_orad_Next.BackgroundImage")));
			this.m_orad_Next.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_Next.CheckAlign")));
			this.m_orad_Next.Checked = true;
			this.m_orad_Next.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_orad_Next.Dock")));
			this.m_orad_Next.Enabled = ((bool)(resources.GetObject("m_orad_Next.Enabled")));
			this.m_orad_Next.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_orad_Next.FlatStyle")));
			this.m_orad_Next.Font = ((System.Drawing.Font)(resources.GetObject("m_orad_Next.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_orad_Next, resources.GetString("m_orad_Next.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_orad_Next, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_orad_Next.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_orad_Next, resources.GetString("m_orad_Next.HelpString"));
			this.m_orad_Next.Image = ((System.Drawing.Image)(resources.GetObject("m_orad_Next.Image")));
			this.m_orad_Next.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_Next.ImageAlign")));
			this.m_orad_Next.ImageIndex = ((int)(resources.GetObject("m_orad_Next.ImageIndex")));
			this.m_orad_Next.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_orad_Next.ImeMode")));
			this.m_orad_Next.Location = ((System.Drawing.Point)(resources.GetObject("m_orad_Next.Location")));
			this.m_orad_Next.Name = "m_orad_Next";
			this.m_orad_Next.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_orad_Next.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_orad_Next, ((bool)(resources.GetObject("m_orad_Next.ShowHelp"))));
			this.m_orad_Next.Size = ((System.Drawing.Size)(resources.GetObject("m_orad_Next.Size")));
			this.m_orad_Next.TabIndex = ((int)(resources.GetObject("m_orad_Next.TabIndex")));
			this.m_orad_Next.TabStop = true;
			this.m_orad_Next.Tag = "";
			this.m_orad_Next.Text = resources.GetString("m_orad_Next.Text");
			this.m_orad_Next.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_Next.TextAlign")));
			this.m_orad_Next.Visible = ((bool)(resources.GetObject("m_orad_Next.Visible")));
			// 
			// m_obtn_Ok
			// 
			this.m_obtn_Ok.AccessibleDescription = resources.GetString("m_obtn_Ok.AccessibleDescription");
			this.m_obtn_Ok.AccessibleName = resources.GetString("m_obtn_Ok.AccessibleName");
			this.m_obtn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_Ok.Anchor")));
			this.m_obtn_Ok.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_Ok.BackgroundImage")));
			this.m_obtn_Ok.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_Ok.Dock")));
			this.m_obtn_Ok.Enabled = ((bool)(resources.GetObject("m_obtn_Ok.Enabled")));
			this.m_obtn_Ok.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_Ok.FlatStyle")));
			this.m_obtn_Ok.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_Ok.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_obtn_Ok, resources.GetString("m_obtn_Ok.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_obtn_Ok, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_obtn_Ok.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_obtn_Ok, resources.GetString("m_obtn_Ok.HelpString"));
			this.m_obtn_Ok.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_Ok.Image")));
			this.m_obtn_Ok.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Ok.ImageAlign")));
			this.m_obtn_Ok.ImageIndex = ((int)(resources.GetObject("m_obtn_Ok.ImageIndex")));
			this.m_obtn_Ok.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_Ok.ImeMode")));
			this.m_obtn_Ok.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_Ok.Location")));
			this.m_obtn_Ok.Name = "m_obtn_Ok";
			this.m_obtn_Ok.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_Ok.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_obtn_Ok, ((bool)(resources.GetObject("m_obtn_Ok.ShowHelp"))));
			this.m_obtn_Ok.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_Ok.Size")));
			this.m_obtn_Ok.TabIndex = ((int)(resources.GetObject("m_obtn_Ok.TabIndex")));
			this.m_obtn_Ok.Text = resources.GetString("m_obtn_Ok.Text");
			this.m_obtn_Ok.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_Ok.TextAlign")));
			this.m_obtn_Ok.Visible = ((bool)(resources.GetObject("m_obtn_Ok.Visible")));
			this.m_obtn_Ok.Click += new System.EventHandler(this.m_obtn_Ok_Click);
			// 
			// m_obtn_cancel
			// 
			this.m_obtn_cancel.AccessibleDescription = resources.GetString("m_obtn_cancel.AccessibleDescription");
			this.m_obtn_cancel.AccessibleName = resources.GetString("m_obtn_cancel.AccessibleName");
			this.m_obtn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_cancel.Anchor")));
			this.m_obtn_cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.BackgroundImage")));
			this.m_obtn_cancel.Cursor = System.Windows.Forms.Cursors.Default;
			this.m_obtn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_obtn_cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_cancel.Dock")));
			this.m_obtn_cancel.Enabled = ((bool)(resources.GetObject("m_obtn_cancel.Enabled")));
			this.m_obtn_cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_cancel.FlatStyle")));
			this.m_obtn_cancel.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_cancel.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_obtn_cancel, resources.GetString("m_obtn_cancel.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_obtn_cancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_obtn_cancel.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_obtn_cancel, resources.GetString("m_obtn_cancel.HelpString"));
			this.m_obtn_cancel.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_cancel.Image")));
			this.m_obtn_cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.ImageAlign")));
			this.m_obtn_cancel.ImageIndex = ((int)(resources.GetObject("m_obtn_cancel.ImageIndex")));
			this.m_obtn_cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_cancel.ImeMode")));
			this.m_obtn_cancel.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_cancel.Location")));
			this.m_obtn_cancel.Name = "m_obtn_cancel";
			this.m_obtn_cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_cancel.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_obtn_cancel, ((bool)(resources.GetObject("m_obtn_cancel.ShowHelp"))));
			this.m_obtn_cancel.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_cancel.Size")));
			this.m_obtn_cancel.TabIndex = ((int)(resources.GetObject("m_obtn_cancel.TabIndex")));
			this.m_obtn_cancel.Text = resources.GetString("m_obtn_cancel.Text");
			this.m_obtn_cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_cancel.TextAlign")));
			this.m_obtn_cancel.Visible = ((bool)(resources.GetObject("m_obtn_cancel.Visible")));
			this.m_obtn_cancel.Click += new System.EventHandler(this.m_obtn_cancel_Click);
			// 
			// m_ochk_AutoNumber
			// 
			this.m_ochk_AutoNumber.AccessibleDescription = resources.GetString("m_ochk_AutoNumber.AccessibleDescription");
			this.m_ochk_AutoNumber.AccessibleName = resources.GetString("m_ochk_AutoNumber.AccessibleName");
			this.m_ochk_AutoNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ochk_AutoNumber.Anchor")));
			this.m_ochk_AutoNumber.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_ochk_AutoNumber.Appearance")));
			this.m_ochk_AutoNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ochk_AutoNumber.BackgroundImage")));
			this.m_ochk_AutoNumber.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_AutoNumber.CheckAlign")));
			this.m_ochk_AutoNumber.Checked = true;
			this.m_ochk_AutoNumber.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_ochk_AutoNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ochk_AutoNumber.Dock")));
			this.m_ochk_AutoNumber.Enabled = ((bool)(resources.GetObject("m_ochk_AutoNumber.Enabled")));
			this.m_ochk_AutoNumber.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ochk_AutoNumber.FlatStyle")));
			this.m_ochk_AutoNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_ochk_AutoNumber.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ochk_AutoNumber, resources.GetString("m_ochk_AutoNumber.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ochk_AutoNumber, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ochk_AutoNumber.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ochk_AutoNumber, resources.GetString("m_ochk_AutoNumber.HelpString"));
			this.m_ochk_AutoNumber.Image = ((System.Drawing.Image)(resources.GetObject("m_ochk_AutoNumber.Image")));
			this.m_ochk_AutoNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_AutoNumber.ImageAlign")));
			this.m_ochk_AutoNumber.ImageIndex = ((int)(resources.GetObject("m_ochk_AutoNumber.ImageIndex")));
			this.m_ochk_AutoNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ochk_AutoNumber.ImeMode")));
			this.m_ochk_AutoNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_ochk_AutoNumber.Location")));
			this.m_ochk_AutoNumber.Name = "m_ochk_AutoNumber";
			this.m_ochk_AutoNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ochk_AutoNumber.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ochk_AutoNumber, ((bool)(resources.GetObject("m_ochk_AutoNumber.ShowHelp"))));
			this.m_ochk_AutoNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_ochk_AutoNumber.Size")));
			this.m_ochk_AutoNumber.TabIndex = ((int)(resources.GetObject("m_ochk_AutoNumber.TabIndex")));
			this.m_ochk_AutoNumber.Text = resources.GetString("m_ochk_AutoNumber.Text");
			this.m_ochk_AutoNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_AutoNumber.TextAlign")));
			this.m_ochk_AutoNumber.Visible = ((bool)(resources.GetObject("m_ochk_AutoNumber.Visible")));
			this.m_ochk_AutoNumber.CheckedChanged += new System.EventHandler(this.m_ochk_AutoNumber_CheckedChanged);
			// 
			// m_ogrp_TypeOfAssignetment
			// 
			this.m_ogrp_TypeOfAssignetment.AccessibleDescription = resources.GetString("m_ogrp_TypeOfAssignetment.AccessibleDescription");
			this.m_ogrp_TypeOfAssignetment.AccessibleName = resources.GetString("m_ogrp_TypeOfAssignetment.AccessibleName");
			this.m_ogrp_TypeOfAssignetment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_TypeOfAssignetment.Anchor")));
			this.m_ogrp_TypeOfAssignetment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_TypeOfAssignetment.BackgroundImage")));
			this.m_ogrp_TypeOfAssignetment.Controls.Add(this.m_oradGroupAddress);
			this.m_ogrp_TypeOfAssignetment.Controls.Add(this.m_orad_SubAddress);
			this.m_ogrp_TypeOfAssignetment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_TypeOfAssignetment.Dock")));
			this.m_ogrp_TypeOfAssignetment.Enabled = ((bool)(resources.GetObject("m_ogrp_TypeOfAssignetment.Enabled")));
			this.m_ogrp_TypeOfAssignetment.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_TypeOfAssignetment.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrp_TypeOfAssignetment, resources.GetString("m_ogrp_TypeOfAssignetment.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrp_TypeOfAssignetment, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrp_TypeOfAssignetment.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrp_TypeOfAssignetment, resources.GetString("m_ogrp_TypeOfAssignetment.HelpString"));
			this.m_ogrp_TypeOfAssignetment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_TypeOfAssignetment.ImeMode")));
			this.m_ogrp_TypeOfAssignetment.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_TypeOfAssignetment.Location")));
			this.m_ogrp_TypeOfAssignetment.Name = "m_ogrp_TypeOfAssignetment";
			this.m_ogrp_TypeOfAssignetment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_TypeOfAssignetment.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrp_TypeOfAssignetment, ((bool)(resources.GetObject("m_ogrp_TypeOfAssignetment.ShowHelp"))));
			this.m_ogrp_TypeOfAssignetment.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_TypeOfAssignetment.Size")));
			this.m_ogrp_TypeOfAssignetment.TabIndex = ((int)(resources.GetObject("m_ogrp_TypeOfAssignetment.TabIndex")));
			this.m_ogrp_TypeOfAssignetment.TabStop = false;
			this.m_ogrp_TypeOfAssignetment.Text = resources.GetString("m_ogrp_TypeOfAssignetment.Text");
			this.m_ogrp_TypeOfAssignetment.Visible = ((bool)(resources.GetObject("m_ogrp_TypeOfAssignetment.Visible")));
			// 
			// m_oradGroupAddress
			// 
			this.m_oradGroupAddress.AccessibleDescription = resources.GetString("m_oradGroupAddress.AccessibleDescription");
			this.m_oradGroupAddress.AccessibleName = resources.GetString("m_oradGroupAddress.AccessibleName");
			this.m_oradGroupAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oradGroupAddress.Anchor")));
			this.m_oradGroupAddress.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oradGroupAddress.Appearance")));
			this.m_oradGroupAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oradGroupAddress.BackgroundImage")));
			this.m_oradGroupAddress.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oradGroupAddress.CheckAlign")));
			this.m_oradGroupAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oradGroupAddress.Dock")));
			this.m_oradGroupAddress.Enabled = ((bool)(resources.GetObject("m_oradGroupAddress.Enabled")));
			this.m_oradGroupAddress.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oradGroupAddress.FlatStyle")));
			this.m_oradGroupAddress.Font = ((System.Drawing.Font)(resources.GetObject("m_oradGroupAddress.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oradGroupAddress, resources.GetString("m_oradGroupAddress.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oradGroupAddress, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oradGroupAddress.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oradGroupAddress, resources.GetString("m_oradGroupAddress.HelpString"));
			this.m_oradGroupAddress.Image = ((System.Drawing.Image)(resources.GetObject("m_oradGroupAddress.Image")));
			this.m_oradGroupAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oradGroupAddress.ImageAlign")));
			this.m_oradGroupAddress.ImageIndex = ((int)(resources.GetObject("m_oradGroupAddress.ImageIndex")));
			this.m_oradGroupAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oradGroupAddress.ImeMode")));
			this.m_oradGroupAddress.Location = ((System.Drawing.Point)(resources.GetObject("m_oradGroupAddress.Location")));
			this.m_oradGroupAddress.Name = "m_oradGroupAddress";
			this.m_oradGroupAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oradGroupAddress.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oradGroupAddress, ((bool)(resources.GetObject("m_oradGroupAddress.ShowHelp"))));
			this.m_oradGroupAddress.Size = ((System.Drawing.Size)(resources.GetObject("m_oradGroupAddress.Size")));
			this.m_oradGroupAddress.TabIndex = ((int)(resources.GetObject("m_oradGroupAddress.TabIndex")));
			this.m_oradGroupAddress.Tag = "";
			this.m_oradGroupAddress.Text = resources.GetString("m_oradGroupAddress.Text");
			this.m_oradGroupAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oradGroupAddress.TextAlign")));
			this.m_oradGroupAddress.Visible = ((bool)(resources.GetObject("m_oradGroupAddress.Visible")));
			// 
			// m_orad_SubAddress
			// 
			this.m_orad_SubAddress.AccessibleDescription = resources.GetString("m_orad_SubAddress.AccessibleDescription");
			this.m_orad_SubAddress.AccessibleName = resources.GetString("m_orad_SubAddress.AccessibleName");
			this.m_orad_SubAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_orad_SubAddress.Anchor")));
			this.m_orad_SubAddress.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_orad_SubAddress.Appearance")));
			this.m_orad_SubAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_orad_SubAddress.BackgroundImage")));
			this.m_orad_SubAddress.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SubAddress.CheckAlign")));
			this.m_orad_SubAddress.Checked = true;
			this.m_orad_SubAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_orad_SubAddress.Dock")));
			this.m_orad_SubAddress.Enabled = ((bool)(resources.GetObject("m_orad_SubAddress.Enabled")));
			this.m_orad_SubAddress.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_orad_SubAddress.FlatStyle")));
			this.m_orad_SubAddress.Font = ((System.Drawing.Font)(resources.GetObject("m_orad_SubAddress.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_orad_SubAddress, resources.GetString("m_orad_SubAddress.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_orad_SubAddress, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_orad_SubAddress.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_orad_SubAddress, resources.GetString("m_orad_SubAddress.HelpString"));
			this.m_orad_SubAddress.Image = ((System.Drawing.Image)(resources.GetObject("m_orad_SubAddress.Image")));
			this.m_orad_SubAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SubAddress.ImageAlign")));
			this.m_orad_SubAddress.ImageIndex = ((int)(resources.GetObject("m_orad_SubAddress.ImageIndex")));
			this.m_orad_SubAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_orad_SubAddress.ImeMode")));
			this.m_orad_SubAddress.Location = ((System.Drawing.Point)(resources.GetObject("m_orad_SubAddress.Location")));
			this.m_orad_SubAddress.Name = "m_orad_SubAddress";
			this.m_orad_SubAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_orad_SubAddress.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_orad_SubAddress, ((bool)(resources.GetObject("m_orad_SubAddress.ShowHelp"))));
			this.m_orad_SubAddress.Size = ((System.Drawing.Size)(resources.GetObject("m_orad_SubAddress.Size")));
			this.m_orad_SubAddress.TabIndex = ((int)(resources.GetObject("m_orad_SubAddress.TabIndex")));
			this.m_orad_SubAddress.TabStop = true;
			this.m_orad_SubAddress.Text = resources.GetString("m_orad_SubAddress.Text");
			this.m_orad_SubAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_orad_SubAddress.TextAlign")));
			this.m_orad_SubAddress.Visible = ((bool)(resources.GetObject("m_orad_SubAddress.Visible")));
			// 
			// m_obtn_help
			// 
			this.m_obtn_help.AccessibleDescription = resources.GetString("m_obtn_help.AccessibleDescription");
			this.m_obtn_help.AccessibleName = resources.GetString("m_obtn_help.AccessibleName");
			this.m_obtn_help.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_obtn_help.Anchor")));
			this.m_obtn_help.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_obtn_help.BackgroundImage")));
			this.m_obtn_help.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_obtn_help.Dock")));
			this.m_obtn_help.Enabled = ((bool)(resources.GetObject("m_obtn_help.Enabled")));
			this.m_obtn_help.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_obtn_help.FlatStyle")));
			this.m_obtn_help.Font = ((System.Drawing.Font)(resources.GetObject("m_obtn_help.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_obtn_help, resources.GetString("m_obtn_help.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_obtn_help, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_obtn_help.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_obtn_help, resources.GetString("m_obtn_help.HelpString"));
			this.m_obtn_help.Image = ((System.Drawing.Image)(resources.GetObject("m_obtn_help.Image")));
			this.m_obtn_help.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_help.ImageAlign")));
			this.m_obtn_help.ImageIndex = ((int)(resources.GetObject("m_obtn_help.ImageIndex")));
			this.m_obtn_help.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_obtn_help.ImeMode")));
			this.m_obtn_help.Location = ((System.Drawing.Point)(resources.GetObject("m_obtn_help.Location")));
			this.m_obtn_help.Name = "m_obtn_help";
			this.m_obtn_help.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_obtn_help.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_obtn_help, ((bool)(resources.GetObject("m_obtn_help.ShowHelp"))));
			this.m_obtn_help.Size = ((System.Drawing.Size)(resources.GetObject("m_obtn_help.Size")));
			this.m_obtn_help.TabIndex = ((int)(resources.GetObject("m_obtn_help.TabIndex")));
			this.m_obtn_help.Text = resources.GetString("m_obtn_help.Text");
			this.m_obtn_help.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_obtn_help.TextAlign")));
			this.m_obtn_help.Visible = ((bool)(resources.GetObject("m_obtn_help.Visible")));
			this.m_obtn_help.Click += new System.EventHandler(this.m_obtn_help_Click);
			// 
			// m_oHelpProvider
			// 
			this.m_oHelpProvider.HelpNamespace = resources.GetString("m_oHelpProvider.HelpNamespace");
			// 
			// m_oAlternateNumbering
			// 
			this.m_oAlternateNumbering.AccessibleDescription = resources.GetString("m_oAlternateNumbering.AccessibleDescription");
			this.m_oAlternateNumbering.AccessibleName = resources.GetString("m_oAlternateNumbering.AccessibleName");
			this.m_oAlternateNumbering.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oAlternateNumbering.Anchor")));
			this.m_oAlternateNumbering.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oAlternateNumbering.Appearance")));
			this.m_oAlternateNumbering.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oAlternateNumbering.BackgroundImage")));
			this.m_oAlternateNumbering.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAlternateNumbering.CheckAlign")));
			this.m_oAlternateNumbering.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oAlternateNumbering.Dock")));
			this.m_oAlternateNumbering.Enabled = ((bool)(resources.GetObject("m_oAlternateNumbering.Enabled")));
			this.m_oAlternateNumbering.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oAlternateNumbering.FlatStyle")));
			this.m_oAlternateNumbering.Font = ((System.Drawing.Font)(resources.GetObject("m_oAlternateNumbering.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oAlternateNumbering, resources.GetString("m_oAlternateNumbering.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oAlternateNumbering, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oAlternateNumbering.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oAlternateNumbering, resources.GetString("m_oAlternateNumbering.HelpString"));
			this.m_oAlternateNumbering.Image = ((System.Drawing.Image)(resources.GetObject("m_oAlternateNumbering.Image")));
			this.m_oAlternateNumbering.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAlternateNumbering.ImageAlign")));
			this.m_oAlternateNumbering.ImageIndex = ((int)(resources.GetObject("m_oAlternateNumbering.ImageIndex")));
			this.m_oAlternateNumbering.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oAlternateNumbering.ImeMode")));
			this.m_oAlternateNumbering.Location = ((System.Drawing.Point)(resources.GetObject("m_oAlternateNumbering.Location")));
			this.m_oAlternateNumbering.Name = "m_oAlternateNumbering";
			this.m_oAlternateNumbering.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oAlternateNumbering.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oAlternateNumbering, ((bool)(resources.GetObject("m_oAlternateNumbering.ShowHelp"))));
			this.m_oAlternateNumbering.Size = ((System.Drawing.Size)(resources.GetObject("m_oAlternateNumbering.Size")));
			this.m_oAlternateNumbering.TabIndex = ((int)(resources.GetObject("m_oAlternateNumbering.TabIndex")));
			this.m_oAlternateNumbering.Text = resources.GetString("m_oAlternateNumbering.Text");
			this.m_oAlternateNumbering.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAlternateNumbering.TextAlign")));
			this.m_oAlternateNumbering.Visible = ((bool)(resources.GetObject("m_oAlternateNumbering.Visible")));
			this.m_oAlternateNumbering.CheckedChanged += new System.EventHandler(this.m_oAlternateNumbering_CheckedChanged);
			// 
			// CAutoNumber
			// 
			this.AcceptButton = this.m_obtn_Ok;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_obtn_cancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oAlternateNumbering);
			this.Controls.Add(this.m_obtn_help);
			this.Controls.Add(this.m_ogrp_TypeOfAssignetment);
			this.Controls.Add(this.m_ochk_AutoNumber);
			this.Controls.Add(this.m_obtn_Ok);
			this.Controls.Add(this.m_obtn_cancel);
			this.Controls.Add(this.m_ogrp_MainGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CAutoNumber";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CAutoNumber_Closing);
			this.Load += new System.EventHandler(this.AutoNumber_Load);
			this.m_ogrp_MainGroupBox.ResumeLayout(false);
			this.m_ogrp_TypeOfAssignetment.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Refills the combo for the newly checked direction: if Next is checked the count runs
        /// forward, and if it was just unchecked the count runs backward.
        /// </summary>
        private void m_orad_Next_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clearing first empties the text as well, so a count typed for the old direction does
            // not carry over to the new one.
            ClearComboBox();
            GetNoOfElements(m_orad_Next.Checked,m_ocmb_ElementCount);
        }
    
        /// <summary>
        /// Gives oNode the Si number iSiNumber and the sub number iSubNumber unless another element
        /// in oSearchIn already holds that exact pair. In that case it first looks for a free sub
        /// number under the same Si number, and only if none is found does it look for a free Si
        /// number while keeping iSubNumber. Returns false only when neither search gives a non-zero
        /// value, and then oNode is not put back into oSearchIn.
        /// </summary>
        private bool AssignSiNumber(CTreeNode oNode, int iSiNumber, int iSubNumber, ArrayList oSearchIn)
        {
            bool bAssigned = false;
            // Starts true and turns false only when some element already holds both the requested
            // Si number and the requested sub number.
            bool bMayHaveSameSubSi = true;

            // Collects every element already on iSiNumber; the first fallback looks for a free sub
            // number among these elements only.
            ArrayList oSamesSiList = new ArrayList();

            // The node is taken out first so its own current values never count as a collision.
            // Every successful path adds it back, so later calls see the number it now holds.
            oSearchIn.Remove(oNode);
            oSamesSiList.Clear();
            foreach (CTreeNode oSiNode in oSearchIn)
            {
                // Resource 20005 names the Si number property and 20012 the sub number property,
                // the same names PerFormOperation reads into m_sSiNumberPropertyName and
                // m_sSiSubPropertyName.
                if (oSiNode.IsEqualTo(m_oEnv.GetResource(20005), iSiNumber.ToString(), true))
                {
                    oSamesSiList.Add(oSiNode);
                    // Both properties are compared as strings built from the integers, so the
                    // stored values must be plain decimal text to match.
                    if (oSiNode.IsEqualTo(m_oEnv.GetResource(20012), iSubNumber.ToString(), true))
                    {
                        bMayHaveSameSubSi = false;
                    }
                }
            }

            if (!bMayHaveSameSubSi)
            {
                // The limits passed here, 0xff for sub numbers and 60000 for Si numbers, match
                // those used in PerFormOperation. A value of "0" or an empty value afterwards is
                // treated as no free number found.
                m_oHelperClass.FillUpWithFirstAvailable(oNode, oSamesSiList, m_oEnv.GetResource(20012), 0xff, 1);
                // Checks whether the sub-number search left a usable value before falling back to
                // moving the Si number.
                if ((oNode.GetPropertyValue(m_oEnv.GetResource(20012)) == "0") || (oNode.GetPropertyValue(m_oEnv.GetResource(20012)) == ""))
                {
                    // The fallback searches the whole collision list, not only the same-Si
                    // elements, for a free Si number.
                    m_oHelperClass.FillUpWithFirstAvailable(oNode, oSearchIn, m_oEnv.GetResource(20005), 60000, 1);
                    if ((oNode.GetPropertyValue(m_oEnv.GetResource(20005)) != "0") && (oNode.GetPropertyValue(m_oEnv.GetResource(20005)) != ""))
                    {
                        // Here the Si number was moved instead, and the requested sub number is
                        // kept.
                        oNode.SetPropertyValue(m_oEnv.GetResource(20012), iSubNumber.ToString());
                        // The Contains check keeps oSearchIn free of duplicates when the caller
                        // later adds the node again.
                        if (!oSearchIn.Contains(oNode))
                        {
                            oSearchIn.Add(oNode);
                        }
                        bAssigned = true;
                    }
                }
                else
                {
                    // A free sub number was found under the requested Si number, so only the Si
                    // number still has to be set.
                    oNode.SetPropertyValue(m_oEnv.GetResource(20005), iSiNumber.ToString());
                    if (!oSearchIn.Contains(oNode))
                    {
                        oSearchIn.Add(oNode);
                    }
                    bAssigned = true;
                }
            }
            else
            {
                // No collision, so the requested pair is written unchanged.
                oNode.SetPropertyValue(m_oEnv.GetResource(20005), iSiNumber.ToString());
                oNode.SetPropertyValue(m_oEnv.GetResource(20012), iSubNumber.ToString());
                if (!oSearchIn.Contains(oNode))
                {
                    oSearchIn.Add(oNode);
                }
                bAssigned = true;
            }
            // For example, for a request of Si 5 and sub 2 where another element already holds
            // 5/2: if the sub search writes 3, oNode ends as 5/3 and true is returned.
            return bAssigned;
        }    

        
           
            
        /// <summary>
        /// Numbers up to NoOfElementsToSet siblings of the current node that share its Si type,
        /// after the current node when Next is chosen and before it otherwise. Sub-address mode
        /// keeps the current Si number and gives each element a free sub number. Group-address mode
        /// counts the Si number up from the current one. Every changed node goes through
        /// CheckForSelectionAndCorrect and the dependency manager.
        /// </summary>
        public void PerFormOperation()
        {
            // The manager is fetched before any check, so this lookup also happens when nothing
            // ends up numbered.
            CDependencyManager oManager = (CDependencyManager)m_oEnv.GetObject (CEnvironmentClassKeys.DependencyManagerKey);
            // Both hold the same value: the backward loops are bounded by iTotalNoOfElementsToSet,
            // and the forward loops by iEndPos minus iStartPos, which equals this count.
            int iTotalNoOfElementsToSet = NoOfElementsToSet;
            int iNoOfElementsToSet = NoOfElementsToSet;
            
            // Nothing happens unless the dialog was closed with OK, the check box is ticked and a
            // count above zero was chosen. The combo starts at "0", so the default does nothing.
            if ((m_ochk_AutoNumber.Checked) && (m_bActivated) && (iNoOfElementsToSet > 0))
            {
                int iIncreaseNo = 0;
                int iStartPos = 0;
                int iEndPos = 0;
                ArrayList oList = new ArrayList();
                ArrayList oListNoAdd = new ArrayList();
                CTreeNode oNode = null;
                CMagicPanelSpecificHelperClass m_oSpecificHelper = new CMagicPanelSpecificHelperClass();
                // The collision searches below start from oPanel, the node SetSelectedTreeNode
                // returns for the Panel node name, so conflicts are looked for beyond the
                // immediate siblings.
                CTreeNode oPanel = m_oSpecificHelper.SetSelectedTreeNode(m_oCurrentNode, CMagicPanelNodeNames.Panel, true);
                String m_sSiNumberPropertyName = m_oEnv.GetResource(20005);
                String m_sSiSubPropertyName = m_oEnv.GetResource(20012);

                // The current node's own numbers seed both modes: sub-address mode reuses this Si
                // number string, and group-address mode counts up from iSiValue and offers
                // iSubValue to every element.
                String m_sSiNumberPropertyValue = m_oCurrentNode.GetPropertyValue(m_sSiNumberPropertyName);
                String m_sSiSubPropertyValue = m_oCurrentNode.GetPropertyValue(m_sSiSubPropertyName);

                int iSiValue = CBasicHelperClass.ConvertToInt(m_sSiNumberPropertyValue);
                int iSubValue = CBasicHelperClass.ConvertToInt(m_sSiSubPropertyValue);
                
                

                oList.Clear();
                if (SubAddressAssignment)
                {
                        
                    // In sub-address mode oList holds the panel's elements with the current Si
                    // type and Si number, whose sub numbers must not be reused.
                    m_oSpecificHelper.SearchForNode(false, true, false, null, oList, oPanel, new string[] { m_sSiTypePropertyName, m_sSiNumberPropertyName }, new string[] { m_sSiTypePropertyValue, m_sSiNumberPropertyValue });
                }
                else
                {
                    // In group-address mode both lists start with every element of the panel with
                    // this Si type. oListNoAdd is the list AssignSiNumber checks for collisions.
                    m_oSpecificHelper.SearchForNode(false, true, false, null, oList, oPanel, new string[] { m_sSiTypePropertyName }, new string[] { m_sSiTypePropertyValue });
                    oListNoAdd.Clear();
                    oListNoAdd.AddRange(oList);
                }

               
                if (SetNextElements)
                {
                    // Forward range: iEndPos minus iStartPos equals the requested count, so index
                    // 4 and a count of 3 give positions 5 up to 8, though the loops also stop at
                    // the last sibling.
                    iStartPos = m_oCurrentNode.m_iIndex + 1;
                    iEndPos = iStartPos + iNoOfElementsToSet;
                    if (m_oAlternateNumbering.Checked)
                        iIncreaseNo = 1;
                }
                else
                {
                    // The backward range runs down to index 0; iEndPos is not read again in this
                    // direction.
                    iStartPos = m_oCurrentNode.m_iIndex - 1;
                    iEndPos = 0;
                    if (m_oAlternateNumbering.Checked)
                        iIncreaseNo = -1;
                }

                // Only siblings of the matching Si type raise iFoundValues, so other siblings in
                // between do not use up the requested count.
                int iFoundValues = 0;
                int i=0;
                if (SetNextElements)
                {

                    // The zeroing pass runs only in group-address mode, where oListNoAdd is the
                    // collision list that must lose the target elements.
                    if (!SubAddressAssignment)
                    {
                        //setze alle nachfolgenden Nodes auf 0
                        for (i = iStartPos; ((iFoundValues < (iEndPos - iStartPos)) && i < m_oCurrentNode.m_oParent.m_iNoOfSubNodes); i++)
                        {
                            // With alternate numbering, iIncreaseNo adds one step on top of the
                            // loop's own i++, so every second sibling is visited. For example,
                            // going forward from index 3 visits 5, 7, 9, and going backward from
                            // index 6 visits 4, 2, 0.
                            i += iIncreaseNo;
                            // With alternate numbering i can only grow here, so this check matters
                            // mainly for the backward loops.
                            if (i >= 0)
                            {

                                oNode = m_oCurrentNode.m_oParent.GetNode(i);
                                if (m_oHelperClass.GetSaveValue(m_sSiTypePropertyName, oNode) != m_sSiTypePropertyValue)
                                {
                                    continue;
                                }
                                iFoundValues++;

                                // The target elements first get Si number "0" and leave
                                // oListNoAdd, so their old numbers cannot block the new sequence
                                // handed out in the second loop.
                                oListNoAdd.Remove(oNode);
                                // The property list is taken before the value changes and then
                                // passed to the dependency manager together with the node.
                                ArrayList oAffectedProperties = new ArrayList();
                                oAffectedProperties.Clear();
                                oAffectedProperties.AddRange(oNode.GetProperties());
                                oNode.SetPropertyValue(m_sSiNumberPropertyName, "0");
                                
                                oManager.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oAffectedProperties);
                                continue;
                            }
                        }

                    }
                    // The count restarts for the numbering pass, which steps through the same
                    // positions as the zeroing pass because the Si type values were not changed.
                    iFoundValues = 0;
                    i = iStartPos;
                    // Each step in this pass handles one matching sibling completely: save the old
                    // values, clear the sub number, assign new numbers, check the selection and
                    // notify the manager.
                    for (i = iStartPos; ((iFoundValues < (iEndPos - iStartPos)) && (i < m_oCurrentNode.m_oParent.m_iNoOfSubNodes)); i++)
                    {
                        ArrayList oAffectedPropertiesSecond = new ArrayList();
                        oAffectedPropertiesSecond.Clear();
                        i += iIncreaseNo;
                        if (i >= 0)
                        {
                            oNode = m_oCurrentNode.m_oParent.GetNode(i);
                        }
                        else
                            oNode = null;
                        if (oNode != null)
                        {


                            // Siblings of another Si type are skipped and do not count toward the
                            // requested number.
                            if (m_oHelperClass.GetSaveValue(m_sSiTypePropertyName, oNode) != m_sSiTypePropertyValue)
                            {
                                continue;
                            }
                            iFoundValues++;

                            

                            // The old Si and sub numbers are saved so that sub-address mode can
                            // restore them when no free sub number exists.
                            String sNumHelper = oNode.GetPropertyValue(m_sSiNumberPropertyName);
                            String sSubNumHelp = oNode.GetPropertyValue(m_sSiSubPropertyName);
                            oAffectedPropertiesSecond.AddRange(oNode.GetProperties());

                            // Clearing the sub number first means the node's old value is not
                            // treated as taken if the node is itself in oList.
                            oNode.SetPropertyValue(m_sSiSubPropertyName, "0");
                            
                                                      
                            if (SubAddressAssignment)
                            {

                                // oList holds the elements already on the current Si number plus
                                // those numbered earlier in this pass, so each new sub number
                                // differs from all of them.
                                m_oSpecificHelper.FillUpWithFirstAvailable(oNode, oList, m_sSiSubPropertyName, 0xff, 1);
                                // When no sub number is free, the node gets back both saved
                                // values, so it is left as it was rather than half numbered.
                                if ((oNode.GetPropertyValue(m_sSiSubPropertyName) == "0") || (oNode.GetPropertyValue(m_sSiSubPropertyName) == ""))
                                {
                                    // Fall  wenn Sub weg ist
                                    oNode.SetPropertyValue(m_sSiNumberPropertyName, sNumHelper);
                                    oNode.SetPropertyValue(m_sSiSubPropertyName, sSubNumHelp);
                                }
                                else
                                {
                                    // On success the node joins the current Si number and is added
                                    // to oList, so the next element cannot get the same sub
                                    // number.
                                    oNode.SetPropertyValue(m_sSiNumberPropertyName, m_sSiNumberPropertyValue);
                                    oList.Add(oNode);
                                }
                            }
                            else
                            {
                                // The Si number is cleared again so that AssignSiNumber starts
                                // from a blank number on this node.
                                oNode.SetPropertyValue(m_sSiNumberPropertyName, "0");
                                // The counter advances once per element visited, even when
                                // AssignSiNumber picks a different number, and wraps from 60000 to
                                // 1. For example, starting from 59999, the next two elements are
                                // offered 60000 and 1.
                                iSiValue++;
                                if (iSiValue > 60000)
                                {
                                    iSiValue = 1;
                                }


                                //assigns No
                                if (AssignSiNumber(oNode, iSiValue, iSubValue, oListNoAdd))
                                {
                                    // In group-address mode oList is only kept in step here; the
                                    // collision check reads oListNoAdd, to which the node is
                                    // returned below.
                                    if (!oList.Contains(oNode))
                                    {
                                        oList.Add(oNode);
                                    }
                                    if (!oListNoAdd.Contains(oNode))
                                    {
                                        oListNoAdd.Add(oNode);
                                    }
                                }
                            }

                            // Always true here, because this block is entered only with a node.
                            if (oNode != null)
                            {
                                // The property list was gathered before the values were set, and
                                // the dependency manager is told of the change after the selection
                                // check.
                                m_oSpecificHelper.CheckForSelectionAndCorrect(oNode, m_oEnv, true);
                                oManager.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oAffectedPropertiesSecond);
                            }

                            oAffectedPropertiesSecond.Clear();
                            oAffectedPropertiesSecond = null; 
                            continue;

                        }
                    }

                }
                else
                {
                    

                    // Mirrors the forward zeroing pass, walking down from the node before the
                    // current one.
                    if (!SubAddressAssignment)
                    {
                        //setze alle nachfolgenden Nodes auf 0
                        for (i = iStartPos; ((iFoundValues < iTotalNoOfElementsToSet) && i >= 0); i--)
                        {
                            // With alternate numbering iIncreaseNo is -1, so together with i--
                            // each step moves two positions down; without it, index 5 and a count
                            // of 2 try 4 and then 3.
                            i += iIncreaseNo;
                            if (i >= 0)
                            {

                                oNode = m_oCurrentNode.m_oParent.GetNode(i);
                                if (m_oHelperClass.GetSaveValue(m_sSiTypePropertyName, oNode) != m_sSiTypePropertyValue)
                                {
                                    continue;
                                }
                                iFoundValues++;

                                oListNoAdd.Remove(oNode);
                                ArrayList oAffectedProperties = new ArrayList();
                                oAffectedProperties.Clear();
                                oAffectedProperties.AddRange(oNode.GetProperties());
                                oNode.SetPropertyValue(m_sSiNumberPropertyName, "0");
                                oManager.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oAffectedProperties);
                                
                                continue;
                            }
                        }
                    }

                    // Reset so that the numbering pass counts the same siblings the zeroing pass
                    // just cleared.
                    iFoundValues = 0;
                    i = iStartPos;
                    // Same steps as the forward loop, counting down and stopping at index 0 or
                    // after iTotalNoOfElementsToSet matching siblings.
                    for (i = iStartPos; ((iFoundValues < iTotalNoOfElementsToSet) && (i >= 0)); i--)
                    {
                        // A fresh property list for each visited sibling, filled before its values
                        // change.
                        ArrayList oAffectedPropertiesSecond = new ArrayList();
                        oAffectedPropertiesSecond.Clear();

                        i += iIncreaseNo;
                        if (i >= 0)
                        {
                            oNode = m_oCurrentNode.m_oParent.GetNode(i);
                        }
                        else
                            oNode = null;
                        if (oNode != null)
                        {


                            if (m_oHelperClass.GetSaveValue(m_sSiTypePropertyName, oNode) != m_sSiTypePropertyValue)
                            {
                                continue;
                            }
                            iFoundValues++;
                            // Saved for the same restore step as in the forward loop.
                            String sNumHelper = oNode.GetPropertyValue(m_sSiNumberPropertyName);
                            String sSubNumHelp = oNode.GetPropertyValue(m_sSiSubPropertyName);
                            oAffectedPropertiesSecond.AddRange(oNode.GetProperties());

                            oNode.SetPropertyValue(m_sSiSubPropertyName, "0");
                            

                            if (SubAddressAssignment)
                            {

                                // Same search as forward, so backward elements also take sub
                                // numbers not used in oList.
                                m_oSpecificHelper.FillUpWithFirstAvailable(oNode, oList, m_sSiSubPropertyName, 0xff, 1);
                                if ((oNode.GetPropertyValue(m_sSiSubPropertyName) == "0") || (oNode.GetPropertyValue(m_sSiSubPropertyName) == ""))
                                {
                                    // Fall  wenn Sub weg ist
                                    oNode.SetPropertyValue(m_sSiNumberPropertyName, sNumHelper);
                                    oNode.SetPropertyValue(m_sSiSubPropertyName, sSubNumHelp);
                                }
                                else
                                {
                                    oNode.SetPropertyValue(m_sSiNumberPropertyName, m_sSiNumberPropertyValue);
                                    oList.Add(oNode);
                                }
                            }
                            else
                            {
                                oNode.SetPropertyValue(m_sSiNumberPropertyName, "0");
                                // Backward numbering still counts the Si number up, so with a
                                // current Si number of 10 the nearest earlier sibling is offered
                                // 11, the next one 12, and so on.
                                iSiValue++;
                                if (iSiValue > 60000)
                                {
                                    iSiValue = 1;
                                }


                                //assigns No
                                if (AssignSiNumber(oNode, iSiValue, iSubValue, oListNoAdd))
                                {
                                    if (!oList.Contains(oNode))
                                    {
                                        oList.Add(oNode);
                                    }
                                    if (!oListNoAdd.Contains(oNode))
                                    {
                                        oListNoAdd.Add(oNode);
                                    }
                                }
                            }

                            if (oNode != null)
                            {
                                // The selection check runs before the notification, in the same
                                // order as the forward loop.
                                m_oSpecificHelper.CheckForSelectionAndCorrect(oNode, m_oEnv, true);
                                oManager.OnUpdateOfProperties(oNode, oNode.LinkedTreeNode, oAffectedPropertiesSecond);
                            }

                            oAffectedPropertiesSecond.Clear();
                            oAffectedPropertiesSecond = null; 
                            continue;

                        }
                    }
                }
                
            }
        }
         

        /// <summary>
        /// Unboxing Tag relies on ClearComboBox or GetNoOfElements having stored an int there,
        /// which Load does before the dialog is shown.
        /// </summary>
        private void m_obtn_Ok_Click(object sender, System.EventArgs e)
        {
            // The combo's Tag holds the count computed by GetNoOfElements, so a typed count above
            // it is refused and the dialog stays open.
            int iTempTag = (int)m_ocmb_ElementCount.Tag;
            int iEnteredValue = NoOfElementsToSet;
            if (iEnteredValue > iTempTag)
            {
                // The message is resource 10457 followed by the allowed maximum; the caption is
                // the dialog title.
                CMessageBox.Show( (m_oEnv.GetResource(10457) + " " + iTempTag.ToString()), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The only place that sets m_bActivated, which PerFormOperation requires before it
            // changes anything.
            m_bActivated = true;
            this.Close();
        }

        private void m_obtn_cancel_Click(object sender, System.EventArgs e)
        {
            // Cancel puts the check box back to its state at load and leaves m_bActivated
            // unchanged.
            m_ochk_AutoNumber.Checked = m_bEnabled ;
            this.Close();
        }
        
        /// <summary>
        /// Counts the siblings of the Si type in one direction. When a combo is given, it fills it
        /// with "0" up to that count, selects "0" and stores the count in its Tag. With a null
        /// combo it only counts, which is how Load and CanBeExecuted probe both directions.
        /// </summary>
        private int GetNoOfElements(bool bNext, ComboBox oComboBoxToFillUp)
        {
            // Stays 0, or becomes +1 forward or -1 backward when alternate numbering is checked.
            int iIncreaseNo = 0;
            int iNoOfPossibleElements = 0;
            int iStartPos = 0;
            int iEndPos = 0;
            CTreeNode oNode = null;

            if (oComboBoxToFillUp != null)
                oComboBoxToFillUp.Items .Clear();

            if (bNext)
            {
                iStartPos = m_oCurrentNode.m_iIndex + 1;
                // The forward scan runs to the last sibling, so the count is the largest number
                // that can be requested, not a requested amount.
                iEndPos = m_oCurrentNode.m_oParent.m_iNoOfSubNodes;
                if (m_oAlternateNumbering.Checked)
                    iIncreaseNo++;
                
                // The start is shifted as well, so with alternate numbering the first sibling
                // checked is two positions from the current node, matching where PerFormOperation
                // begins.
                iStartPos += iIncreaseNo;
            }
            else
            {
                iStartPos = m_oCurrentNode.m_iIndex - 1;
                iEndPos = 0;
                if (m_oAlternateNumbering.Checked)
                    iIncreaseNo--;
                
                iStartPos += iIncreaseNo;
            }
            

            if (bNext)
            {
                // For example, for current index 3 with five siblings and no alternate numbering,
                // positions 4 only are checked.
                for (int i = iStartPos; i < iEndPos; i++)
                {
                    oNode = m_oCurrentNode.m_oParent.GetNode(i);
                    // A null node is skipped without being counted.
                    if (oNode != null)
                    {
                        if (oNode.IsEqualTo(m_sSiTypePropertyName, m_sSiTypePropertyValue, true))
                        {
                            iNoOfPossibleElements++;
                            if (oComboBoxToFillUp != null)
                                oComboBoxToFillUp.Items.Add(iNoOfPossibleElements.ToString());
                            // A skip happens only after a match, so with alternate numbering a
                            // non-matching sibling moves the scan on by one. For example, going
                            // forward from index 3, a match at 5 skips 6 and checks 7, while a
                            // non-match at 5 checks 6 next.
                            i +=  iIncreaseNo;
                        }
                    }
                }
            }
            else
            {
                // For example, for current index 3 without alternate numbering, positions 2, 1 and
                // 0 are checked.
                for (int i = iStartPos; i >= iEndPos; i--)
                {
                    oNode = m_oCurrentNode.m_oParent.GetNode(i);
                    if (oNode != null)
                    {
                        if (oNode.IsEqualTo(m_sSiTypePropertyName, m_sSiTypePropertyValue, true))
                        {
                            iNoOfPossibleElements++;
                            if (oComboBoxToFillUp != null)
                                oComboBoxToFillUp.Items.Add(iNoOfPossibleElements.ToString());
                            // Backward, iIncreaseNo is -1, so after a match the loop's i-- plus
                            // this step moves two positions down.
                            i += iIncreaseNo;
                        }
                    }
                }
            }
            if (oComboBoxToFillUp != null)
            {
                // "0" is always first, so an empty direction still gives a valid item, and the
                // default selection means no numbering.
                if (oComboBoxToFillUp.Items.Count > 0)
                    oComboBoxToFillUp.Items.Insert(0, "0");
                else
                    oComboBoxToFillUp.Items.Add("0");

                // Selecting index 0 picks "0", so NoOfElementsToSet reads 0 until the user changes
                // the choice.
                oComboBoxToFillUp.SelectedIndex = 0;
                // Tag gets the highest count, the limit the OK handler enforces; for example,
                // three matches give items "0", "1", "2", "3" and Tag 3.
                oComboBoxToFillUp.Tag = iNoOfPossibleElements;
            }


            return iNoOfPossibleElements;
        }


        /// <summary>
        /// Resets items, text and Tag together; Tag becomes 0 rather than null so that the OK
        /// handler can always unbox it.
        /// </summary>
        private void ClearComboBox()
        {
            m_ocmb_ElementCount.Items.Clear();
            m_ocmb_ElementCount.Text = "";
            m_ocmb_ElementCount.Tag = 0;
        }

        private void AutoNumber_Load(object sender, System.EventArgs e)
        {
            // Direction and count are read before ClearComboBox wipes them, so a dialog shown
            // again after OK can restore the earlier choice.
            bool bNext = SetNextElements;
            String sNoOfElementsToSet = NoOfElementsToSet.ToString();
            // The check box state is remembered so that Cancel and a later showing can put it
            // back.
            m_bEnabled = m_ochk_AutoNumber.Checked;

            if (m_oParentForm != null)
                this.Text = m_oParentForm.Text;

            ClearComboBox();

            // Alternate numbering is offered only when the parent is an LED module; otherwise it
            // stays hidden and disabled.
            if (m_oCurrentNode.m_oParent.GetNodeName() == CMagicPanelNodeNames.LedModule)
            {
                m_oAlternateNumbering.Enabled = true;
                m_oAlternateNumbering.Visible = true;
            }
            else
            {
                m_oAlternateNumbering.Enabled = false;
                m_oAlternateNumbering.Visible = false ;
            }

            // Next is preferred whenever it has elements; Previous is checked only when Next has
            // none.
            if (GetNoOfElements(true, null) > 0)
            {
                m_orad_Next.Enabled = true;
                m_orad_Next.Checked = true;

                // The combo is filled for the forward direction, so Tag limits the count to the
                // forward matches.
                GetNoOfElements(true, m_ocmb_ElementCount);
            }
            else
            {
                // With no forward matches Next is disabled; if Previous also has none, the combo
                // stays empty with Tag 0, and only 0 passes the OK check.
                m_orad_Next.Enabled = false;
            }
            if (GetNoOfElements(false, null) > 0)
            {
                m_orad_Previous.Enabled = true;
                if (!m_orad_Next.Enabled)
                {
                    m_orad_Previous.Checked = true;

                    // Previous fills the combo only when Next could not, so at most one direction
                    // fills it here.
                    GetNoOfElements(false, m_ocmb_ElementCount);
                }
            }
            else
            {
                m_orad_Previous.Enabled = false;
            }
            // The handler is attached only after the radio buttons were set, so those changes do
            // not clear and refill the combo again. Unchecking Next also fires it, so this one
            // handler covers choosing Previous too.
            m_orad_Next.CheckedChanged += new System.EventHandler(this.m_orad_Next_CheckedChanged);

            // True only after an earlier OK on this instance; setting the radio buttons now fires
            // the handler attached above, which refills the combo for the saved direction.
            if (m_bActivated)
            {
                m_orad_Next.Checked = bNext;
                m_orad_Previous.Checked = !bNext;

                // A saved count is selected if it is still in the list; otherwise it is written as
                // text, and the OK check still limits it.
                if (m_ocmb_ElementCount.Items.Contains(sNoOfElementsToSet))
                    m_ocmb_ElementCount.SelectedItem = sNoOfElementsToSet;
                else
                    m_ocmb_ElementCount.Text = sNoOfElementsToSet;
                
                m_ochk_AutoNumber.Checked = m_bEnabled ;
            }
            // Called directly so the group boxes match the check box state on first show.
            m_ochk_AutoNumber_CheckedChanged(null, null);

            // Help is wired only when the environment has a help file name; the keyword used is
            // whatever m_sHelpKeyWord holds, empty until the help button has been pressed.
            if (m_oEnv.m_sFileName != "")
            {
                m_oHelpProvider.HelpNamespace = m_oEnv.m_sFileName;
                m_oHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                m_oHelpProvider.SetHelpKeyword(this, m_sHelpKeyWord);
            }
        }
		
		/// <summary>
		/// True when at least one sibling with the same Si type exists in either direction, using
		/// the current alternate setting.
		/// </summary>
		public bool CanBeExecuted()
		{
			// Only counts and never touches the combo; on a fresh instance alternate numbering is
			// unchecked, because the designer leaves it unchecked.
			bool bRetVal = false;
			
			bRetVal = (GetNoOfElements(true, null) > 0) || (GetNoOfElements(false, null) > 0);

			return bRetVal;
		}

        private void CAutoNumber_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Runs on every change and once directly from Load, and disables the direction, count and
        /// mode controls while numbering is switched off.
        /// </summary>
        private void m_ochk_AutoNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            m_ogrp_MainGroupBox.Enabled = m_ochk_AutoNumber.Checked;
            m_ogrp_TypeOfAssignetment.Enabled = m_ochk_AutoNumber.Checked;
        }

        private void m_obtn_help_Click(object sender, System.EventArgs e)
        {
            // The keyword is reloaded on each click and kept, so a later Load hands it to the help
            // provider.
            m_sHelpKeyWord = m_oEnv.GetResource(1169);
            if (m_oEnv.m_sFileName != "")
            {
                Help.ShowHelp(this, m_oEnv.m_sFileName, HelpNavigator.Topic, m_sHelpKeyWord);
            }
        }

        private void m_oAlternateNumbering_CheckedChanged(object sender, System.EventArgs e)
        {
            // Does nothing while the box is disabled, which is the case when the parent is not an
            // LED module.
            if (m_oAlternateNumbering.Enabled)
            {
                // Keeps the user's selected count or typed text across the refill. A selected
                // count is restored only if it still appears in the new list.
                string sCurrentSelectedValue = "0";
                string sHelpTextValue = null;
                try
                {
                    if (m_ocmb_ElementCount.SelectedItem != null)
                    {
                        sCurrentSelectedValue = m_ocmb_ElementCount.SelectedItem.ToString();
                    }
                    else
                    {
                        sHelpTextValue = m_ocmb_ElementCount.Text;
                    }
                }
                catch (Exception)
                {
                    sCurrentSelectedValue = "0";
                    sHelpTextValue = null;
                }

                // Clearing first also resets Tag, so the new limit matches the new stepping.
                ClearComboBox();

                // As in Load, this switches back to Next whenever Next has elements, even if
                // Previous was chosen.
                if (GetNoOfElements(true, null) > 0)
                {
                    // Setting these radio buttons can fire the Next handler, which refills the
                    // combo before the explicit fill below.
                    m_orad_Next.Enabled = true;
                    m_orad_Next.Checked = true;

                    GetNoOfElements(true, m_ocmb_ElementCount);
                }
                else
                {
                    m_orad_Next.Enabled = false;
                }
                if (GetNoOfElements(false, null) > 0)
                {
                    m_orad_Previous.Enabled = true;
                    if (!m_orad_Next.Enabled)
                    {
                        m_orad_Previous.Checked = true;

                        GetNoOfElements(false, m_ocmb_ElementCount);
                    }
                }
                else
                {
                    m_orad_Previous.Enabled = false;
                }
                // Typed text takes precedence over a selection, the same precedence
                // NoOfElementsToSet applies in reverse when an item is selected.
                if (sHelpTextValue != null)
                {
                    m_ocmb_ElementCount.Text = sHelpTextValue;
                }
                else
                {
                    if (m_ocmb_ElementCount.Items.Contains(sCurrentSelectedValue))
                    {
                        m_ocmb_ElementCount.SelectedItem = sCurrentSelectedValue;
                    }
                }
            }
        }
    }

    
}
