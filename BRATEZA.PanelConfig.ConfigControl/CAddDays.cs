/*
 * Lets the user tick weekday or holiday items and then makes the child nodes under m_oDays match
 * the ticks. The constructor picks the enum string. The Load handler fills the checklist with one
 * item per enum entry and ticks those whose translated value matches an existing node. It then
 * appends, ticked, any existing nodes that matched no entry. Load records every existing node in
 * m_oAddedNodes, keyed by its save value. The OK handler uses that table to tell days that already
 * existed from new ones. It uses m_iEnumItemCount to pick which enum string translates each item
 * back.
 */
namespace BRATEZA.PanelConfig.ConfigControl
{
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.MagicPanelConstants;
    using BRATEZA.PanelConfig.MagicPanelDependency;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that lists weekdays or holidays as checkboxes and, on OK, adds or deletes the
    /// matching child nodes of m_oDays.
    /// </summary>
    public class CAddDays : CGeneralForm
    {
        private Button m_obtn_OK;
        private Button m_obtn_cancel;
        private Label m_olbl_Msg;
        private CheckedListBox m_ochklst_Days;
        /// <summary>
        /// Used both as the key into m_oEnv.m_oDefaultNodesTable and as the node name searched for
        /// under m_oDays.
        /// </summary>
        private string m_sNodeName;
        /// <summary>
        /// Item list in the form "prefix;item,item,...". It is set in the constructor and, for
        /// holidays, replaced in Load by the country-specific list.
        /// </summary>
        private string m_sEnumToUse;
        private Button m_obtn_CheckAll;
        private Button m_obtn_ClearAll;
        private string m_sEnumForTranslation = null;
        /// <summary>
        /// Items at an index below this count come from the enum; items at or above it are leftover
        /// existing nodes.
        /// </summary>
        private int m_iEnumItemCount = 0;
        private CTreeNode m_oDays = null;
        private CMagicPanelSpecificHelperClass m_oMPHelper = null;
        /// <summary>
        /// Maps a save value to the existing CTreeNode. Both OK branches depend on whether a key is
        /// present here.
        /// </summary>
        private SortedList m_oAddedNodes = new SortedList();
        private Container components = null;

        /// <summary>
        /// m_sNodeName must be a key in the default nodes table, because the cast result is
        /// dereferenced at once. The Text from InitializeComponent is overwritten with the node's
        /// default display name.
        /// </summary>
        public CAddDays(CEnvironmentClass oEnv, string sNodeName, CTreeNode oDays) : base(oEnv)
        {
            this.InitializeComponent();
            this.m_sNodeName = sNodeName;

            CDefaultNode objDefaultNode = (CDefaultNode)base.m_oEnv.m_oDefaultNodesTable[this.m_sNodeName];
            this.Text = objDefaultNode.m_sDefaultDisplayName;
            CPropertyModifiers objPropertyMod = objDefaultNode.GetDefaultPropertyModifier(m_oEnv.GetResource(0x11048));
            // Sorted is set here and again below by node type; the load handler clears it when
            // leftover nodes exist.
            m_ochklst_Days.Sorted = true;
            // An Enum on the property modifier takes precedence over the weekday and holiday
            // resources. For any other node name without one, m_sEnumToUse stays null, and Load
            // then fails silently with an empty list.
            if (objPropertyMod.EnumSpecified)
            {
                this.m_sEnumToUse = objPropertyMod.Enum;
            }
            else if (this.m_sNodeName == CMagicPanelNodeNames.Weekday)
            {
                this.m_sEnumToUse = m_oEnv.GetResource(0x163d8);
            }
            else if (this.m_sNodeName == CMagicPanelNodeNames.Holiday)
            {
                this.m_sEnumToUse = m_oEnv.GetResource(0x163d7);
            }

            this.m_oDays = oDays;
            this.m_oMPHelper = new CMagicPanelSpecificHelperClass();

            // Holidays are shown sorted, weekdays keep enum order.
            if (this.m_sNodeName == CMagicPanelNodeNames.Holiday)
            {
                this.m_ochklst_Days.Sorted = true;
            }
            else
            {
                this.m_ochklst_Days.Sorted = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, text and images come from the form's resources. Cancel has DialogResult.Cancel
        /// but no click handler, so it closes the form without touching m_oDays.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(CAddDays));
            this.m_obtn_OK = new Button();
            this.m_obtn_cancel = new Button();
            this.m_olbl_Msg = new Label();
            this.m_ochklst_Days = new CheckedListBox();
            this.m_obtn_CheckAll = new Button();
            this.m_obtn_ClearAll = new Button();
            base.SuspendLayout();
            this.m_obtn_OK.AccessibleDescription = manager.GetString("m_obtn_OK.AccessibleDescription");
            this.m_obtn_OK.AccessibleName = manager.GetString("m_obtn_OK.AccessibleName");
            this.m_obtn_OK.Anchor = (AnchorStyles)manager.GetObject("m_obtn_OK.Anchor");
            this.m_obtn_OK.BackgroundImage = (Image)manager.GetObject("m_obtn_OK.BackgroundImage");
            this.m_obtn_OK.DialogResult = DialogResult.OK;
            this.m_obtn_OK.Dock = (DockStyle)manager.GetObject("m_obtn_OK.Dock");
            this.m_obtn_OK.Enabled = (bool)manager.GetObject("m_obtn_OK.Enabled");
            this.m_obtn_OK.FlatStyle = (FlatStyle)manager.GetObject("m_obtn_OK.FlatStyle");
            this.m_obtn_OK.Font = (Font)manager.GetObject("m_obtn_OK.Font");
            this.m_obtn_OK.Image = (Image)manager.GetObject("m_obtn_OK.Image");
            this.m_obtn_OK.ImageAlign = (ContentAlignment)manager.GetObject("m_obtn_OK.ImageAlign");
            this.m_obtn_OK.ImageIndex = (int)manager.GetObject("m_obtn_OK.ImageIndex");
            this.m_obtn_OK.ImeMode = (ImeMode)manager.GetObject("m_obtn_OK.ImeMode");
            this.m_obtn_OK.Location = (Point)manager.GetObject("m_obtn_OK.Location");
            this.m_obtn_OK.Name = "m_obtn_OK";
            this.m_obtn_OK.RightToLeft = (RightToLeft)manager.GetObject("m_obtn_OK.RightToLeft");
            this.m_obtn_OK.Size = (Size)manager.GetObject("m_obtn_OK.Size");
            this.m_obtn_OK.TabIndex = (int)manager.GetObject("m_obtn_OK.TabIndex");
            this.m_obtn_OK.Text = manager.GetString("m_obtn_OK.Text");
            this.m_obtn_OK.TextAlign = (ContentAlignment)manager.GetObject("m_obtn_OK.TextAlign");
            this.m_obtn_OK.Visible = (bool)manager.GetObject("m_obtn_OK.Visible");
            this.m_obtn_OK.Click += new EventHandler(this.m_obtn_OK_Click);
            this.m_obtn_cancel.AccessibleDescription = manager.GetString("m_obtn_cancel.AccessibleDescription");
            this.m_obtn_cancel.AccessibleName = manager.GetString("m_obtn_cancel.AccessibleName");
            this.m_obtn_cancel.Anchor = (AnchorStyles)manager.GetObject("m_obtn_cancel.Anchor");
            this.m_obtn_cancel.BackgroundImage = (Image)manager.GetObject("m_obtn_cancel.BackgroundImage");
            this.m_obtn_cancel.DialogResult = DialogResult.Cancel;
            this.m_obtn_cancel.Dock = (DockStyle)manager.GetObject("m_obtn_cancel.Dock");
            this.m_obtn_cancel.Enabled = (bool)manager.GetObject("m_obtn_cancel.Enabled");
            this.m_obtn_cancel.FlatStyle = (FlatStyle)manager.GetObject("m_obtn_cancel.FlatStyle");
            this.m_obtn_cancel.Font = (Font)manager.GetObject("m_obtn_cancel.Font");
            this.m_obtn_cancel.Image = (Image)manager.GetObject("m_obtn_cancel.Image");
            this.m_obtn_cancel.ImageAlign = (ContentAlignment)manager.GetObject("m_obtn_cancel.ImageAlign");
            this.m_obtn_cancel.ImageIndex = (int)manager.GetObject("m_obtn_cancel.ImageIndex");
            this.m_obtn_cancel.ImeMode = (ImeMode)manager.GetObject("m_obtn_cancel.ImeMode");
            this.m_obtn_cancel.Location = (Point)manager.GetObject("m_obtn_cancel.Location");
            this.m_obtn_cancel.Name = "m_obtn_cancel";
            this.m_obtn_cancel.RightToLeft = (RightToLeft)manager.GetObject("m_obtn_cancel.RightToLeft");
            this.m_obtn_cancel.Size = (Size)manager.GetObject("m_obtn_cancel.Size");
            this.m_obtn_cancel.TabIndex = (int)manager.GetObject("m_obtn_cancel.TabIndex");
            this.m_obtn_cancel.Text = manager.GetString("m_obtn_cancel.Text");
            this.m_obtn_cancel.TextAlign = (ContentAlignment)manager.GetObject("m_obtn_cancel.TextAlign");
            this.m_obtn_cancel.Visible = (bool)manager.GetObject("m_obtn_cancel.Visible");
            this.m_olbl_Msg.AccessibleDescription = manager.GetString("m_olbl_Msg.AccessibleDescription");
            this.m_olbl_Msg.AccessibleName = manager.GetString("m_olbl_Msg.AccessibleName");
            this.m_olbl_Msg.Anchor = (AnchorStyles)manager.GetObject("m_olbl_Msg.Anchor");
            this.m_olbl_Msg.AutoSize = (bool)manager.GetObject("m_olbl_Msg.AutoSize");
            this.m_olbl_Msg.Dock = (DockStyle)manager.GetObject("m_olbl_Msg.Dock");
            this.m_olbl_Msg.Enabled = (bool)manager.GetObject("m_olbl_Msg.Enabled");
            this.m_olbl_Msg.Font = (Font)manager.GetObject("m_olbl_Msg.Font");
            this.m_olbl_Msg.Image = (Image)manager.GetObject("m_olbl_Msg.Image");
            this.m_olbl_Msg.ImageAlign = (ContentAlignment)manager.GetObject("m_olbl_Msg.ImageAlign");
            this.m_olbl_Msg.ImageIndex = (int)manager.GetObject("m_olbl_Msg.ImageIndex");
            this.m_olbl_Msg.ImeMode = (ImeMode)manager.GetObject("m_olbl_Msg.ImeMode");
            this.m_olbl_Msg.Location = (Point)manager.GetObject("m_olbl_Msg.Location");
            this.m_olbl_Msg.Name = "m_olbl_Msg";

            this.m_olbl_Msg.RightToLeft = (RightToLeft)manager.GetObject("m_olbl_Msg.RightToLeft");
            this.m_olbl_Msg.Size = (Size)manager.GetObject("m_olbl_Msg.Size");
            this.m_olbl_Msg.TabIndex = (int)manager.GetObject("m_olbl_Msg.TabIndex");
            this.m_olbl_Msg.Tag = "";
            this.m_olbl_Msg.Text = manager.GetString("m_olbl_Msg.Text");
            this.m_olbl_Msg.TextAlign = (ContentAlignment)manager.GetObject("m_olbl_Msg.TextAlign");
            this.m_olbl_Msg.Visible = (bool)manager.GetObject("m_olbl_Msg.Visible");
            this.m_ochklst_Days.AccessibleDescription = manager.GetString("m_ochklst_Days.AccessibleDescription");
            this.m_ochklst_Days.AccessibleName = manager.GetString("m_ochklst_Days.AccessibleName");
            this.m_ochklst_Days.Anchor = (AnchorStyles)manager.GetObject("m_ochklst_Days.Anchor");
            this.m_ochklst_Days.BackgroundImage = (Image)manager.GetObject("m_ochklst_Days.BackgroundImage");
            this.m_ochklst_Days.CheckOnClick = true;
            this.m_ochklst_Days.ColumnWidth = (int)manager.GetObject("m_ochklst_Days.ColumnWidth");
            this.m_ochklst_Days.Dock = (DockStyle)manager.GetObject("m_ochklst_Days.Dock");
            this.m_ochklst_Days.Enabled = (bool)manager.GetObject("m_ochklst_Days.Enabled");
            this.m_ochklst_Days.Font = (Font)manager.GetObject("m_ochklst_Days.Font");
            this.m_ochklst_Days.HorizontalExtent = (int)manager.GetObject("m_ochklst_Days.HorizontalExtent");
            this.m_ochklst_Days.HorizontalScrollbar = (bool)manager.GetObject("m_ochklst_Days.HorizontalScrollbar");
            this.m_ochklst_Days.ImeMode = (ImeMode)manager.GetObject("m_ochklst_Days.ImeMode");
            this.m_ochklst_Days.IntegralHeight = (bool)manager.GetObject("m_ochklst_Days.IntegralHeight");
            this.m_ochklst_Days.Location = (Point)manager.GetObject("m_ochklst_Days.Location");
            this.m_ochklst_Days.Name = "m_ochklst_Days";
            this.m_ochklst_Days.RightToLeft = (RightToLeft)manager.GetObject("m_ochklst_Days.RightToLeft");
            this.m_ochklst_Days.ScrollAlwaysVisible = (bool)manager.GetObject("m_ochklst_Days.ScrollAlwaysVisible");
            this.m_ochklst_Days.Size = (Size)manager.GetObject("m_ochklst_Days.Size");
            this.m_ochklst_Days.TabIndex = (int)manager.GetObject("m_ochklst_Days.TabIndex");
            this.m_ochklst_Days.Visible = (bool)manager.GetObject("m_ochklst_Days.Visible");
            this.m_obtn_CheckAll.AccessibleDescription = manager.GetString("m_obtn_CheckAll.AccessibleDescription");
            this.m_obtn_CheckAll.AccessibleName = manager.GetString("m_obtn_CheckAll.AccessibleName");
            this.m_obtn_CheckAll.Anchor = (AnchorStyles)manager.GetObject("m_obtn_CheckAll.Anchor");
            this.m_obtn_CheckAll.BackgroundImage = (Image)manager.GetObject("m_obtn_CheckAll.BackgroundImage");
            this.m_obtn_CheckAll.Dock = (DockStyle)manager.GetObject("m_obtn_CheckAll.Dock");
            this.m_obtn_CheckAll.Enabled = (bool)manager.GetObject("m_obtn_CheckAll.Enabled");
            this.m_obtn_CheckAll.FlatStyle = (FlatStyle)manager.GetObject("m_obtn_CheckAll.FlatStyle");
            this.m_obtn_CheckAll.Font = (Font)manager.GetObject("m_obtn_CheckAll.Font");
            this.m_obtn_CheckAll.Image = (Image)manager.GetObject("m_obtn_CheckAll.Image");
            this.m_obtn_CheckAll.ImageAlign = (ContentAlignment)manager.GetObject("m_obtn_CheckAll.ImageAlign");
            this.m_obtn_CheckAll.ImageIndex = (int)manager.GetObject("m_obtn_CheckAll.ImageIndex");
            this.m_obtn_CheckAll.ImeMode = (ImeMode)manager.GetObject("m_obtn_CheckAll.ImeMode");
            this.m_obtn_CheckAll.Location = (Point)manager.GetObject("m_obtn_CheckAll.Location");
            this.m_obtn_CheckAll.Name = "m_obtn_CheckAll";
            this.m_obtn_CheckAll.RightToLeft = (RightToLeft)manager.GetObject("m_obtn_CheckAll.RightToLeft");
            this.m_obtn_CheckAll.Size = (Size)manager.GetObject("m_obtn_CheckAll.Size");
            this.m_obtn_CheckAll.TabIndex = (int)manager.GetObject("m_obtn_CheckAll.TabIndex");
            this.m_obtn_CheckAll.Tag = "";
            this.m_obtn_CheckAll.Text = manager.GetString("m_obtn_CheckAll.Text");
            this.m_obtn_CheckAll.TextAlign = (ContentAlignment)manager.GetObject("m_obtn_CheckAll.TextAlign");
            this.m_obtn_CheckAll.Visible = (bool)manager.GetObject("m_obtn_CheckAll.Visible");
            this.m_obtn_CheckAll.Click += new EventHandler(this.m_obtn_CheckAll_Click);
            this.m_obtn_ClearAll.AccessibleDescription = manager.GetString("m_obtn_ClearAll.AccessibleDescription");
            this.m_obtn_ClearAll.AccessibleName = manager.GetString("m_obtn_ClearAll.AccessibleName");
            this.m_obtn_ClearAll.Anchor = (AnchorStyles)manager.GetObject("m_obtn_ClearAll.Anchor");
            this.m_obtn_ClearAll.BackgroundImage = (Image)manager.GetObject("m_obtn_ClearAll.BackgroundImage");
            this.m_obtn_ClearAll.Dock = (DockStyle)manager.GetObject("m_obtn_ClearAll.Dock");
            this.m_obtn_ClearAll.Enabled = (bool)manager.GetObject("m_obtn_ClearAll.Enabled");
            this.m_obtn_ClearAll.FlatStyle = (FlatStyle)manager.GetObject("m_obtn_ClearAll.FlatStyle");
            this.m_obtn_ClearAll.Font = (Font)manager.GetObject("m_obtn_ClearAll.Font");
            this.m_obtn_ClearAll.Image = (Image)manager.GetObject("m_obtn_ClearAll.Image");
            this.m_obtn_ClearAll.ImageAlign = (ContentAlignment)manager.GetObject("m_obtn_ClearAll.ImageAlign");
            this.m_obtn_ClearAll.ImageIndex = (int)manager.GetObject("m_obtn_ClearAll.ImageIndex");
            this.m_obtn_ClearAll.ImeMode = (ImeMode)manager.GetObject("m_obtn_ClearAll.ImeMode");
            this.m_obtn_ClearAll.Location = (Point)manager.GetObject("m_obtn_ClearAll.Location");
            this.m_obtn_ClearAll.Name = "m_obtn_ClearAll";
            this.m_obtn_ClearAll.RightToLeft = (RightToLeft)manager.GetObject("m_obtn_ClearAll.RightToLeft");
            this.m_obtn_ClearAll.Size = (Size)manager.GetObject("m_obtn_ClearAll.Size");
            this.m_obtn_ClearAll.TabIndex = (int)manager.GetObject("m_obtn_ClearAll.TabIndex");
            this.m_obtn_ClearAll.Tag = "";
            this.m_obtn_ClearAll.Text = manager.GetString("m_obtn_ClearAll.Text");
            this.m_obtn_ClearAll.TextAlign = (ContentAlignment)manager.GetObject("m_obtn_ClearAll.TextAlign");
            this.m_obtn_ClearAll.Visible = (bool)manager.GetObject("m_obtn_ClearAll.Visible");
            this.m_obtn_ClearAll.Click += new EventHandler(this.m_obtn_ClearAll_Click);
            base.AccessibleDescription = manager.GetString("$this.AccessibleDescription");
            base.AccessibleName = manager.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = (Size)manager.GetObject("$this.AutoScaleBaseSize");
            this.AutoScroll = (bool)manager.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (Size)manager.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (Size)manager.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (Image)manager.GetObject("$this.BackgroundImage");
            this.ClientSize = (Size)manager.GetObject("$this.ClientSize");
            base.Controls.Add(this.m_obtn_ClearAll);
            base.Controls.Add(this.m_obtn_CheckAll);
            base.Controls.Add(this.m_ochklst_Days);
            base.Controls.Add(this.m_olbl_Msg);
            base.Controls.Add(this.m_obtn_cancel);
            base.Controls.Add(this.m_obtn_OK);
            base.Enabled = (bool)manager.GetObject("$this.Enabled");
            this.Font = (Font)manager.GetObject("$this.Font");
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.ImeMode = (ImeMode)manager.GetObject("$this.ImeMode");
            base.Location = (Point)manager.GetObject("$this.Location");
            base.MaximumSize = (Size)manager.GetObject("$this.MaximumSize");
            base.MinimumSize = (Size)manager.GetObject("$this.MinimumSize");
            base.Name = "CAddDays";
            this.RightToLeft = (RightToLeft)manager.GetObject("$this.RightToLeft");
            base.ShowInTaskbar = false;
            base.StartPosition = (FormStartPosition)manager.GetObject("$this.StartPosition");
            this.Text = manager.GetString("$this.Text");
            base.Load += new EventHandler(this.AddDays_Load);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Example: the enum "x;Mon,Tue,Wed" gives three items and m_iEnumItemCount = 3. If the
        /// existing nodes save Tue's translation plus a value "Foo", then Tue is ticked and "Foo"
        /// is appended, ticked, at index 3. Any exception stops filling part-way and is swallowed.
        /// </summary>
        private void AddDays_Load(object sender, EventArgs e)
        {
            try
            {
                // Panel node holding the country setting used to pick the holiday list.
                CTreeNode node = this.m_oMPHelper.SetSelectedTreeNode(this.m_oDays, CMagicPanelNodeNames.Panel, true);

                string sDefaultEnumHandling = base.m_oEnv.GetResource(0x11048);
                string DeacLanguage = m_oMPHelper.GetSaveValue(base.m_oEnv.GetResource(20004), node);
                // The original enum is kept for translating the listed configured nodes back on OK,
                // because for holidays m_sEnumToUse is replaced by the country list below.
                this.m_sEnumForTranslation = this.m_sEnumToUse;
                if (this.m_sNodeName == CMagicPanelNodeNames.Holiday)
                {
                    this.m_sEnumToUse = base.m_oEnv.GetResource(CCountryBasedConstants.GetHoildayListResourceNumber(DeacLanguage));
                }
                // The enum string is split on ';' and field 1 is taken as the comma-separated item
                // list; a string without a ';' throws here and the empty catch leaves the list
                // unfilled.
                string[] comboArray = this.m_sEnumToUse.Split(new char[] { ';' })[1].Split(new char[] { ',' });
                this.m_iEnumItemCount = comboArray.Length;
                ArrayList oAddedNodes = new ArrayList();
                ((CBasicHelperClass)this.m_oMPHelper).GetAllOfSpecificName(oAddedNodes, this.m_oDays, this.m_sNodeName, false);
                CEnumsTranslater objTranslate = new CEnumsTranslater(base.m_oEnv);
                for (int i = 0; i < comboArray.Length; i++)
                {
                    // The translated value is what CheckAndUpdate compares with each node's save
                    // value.
                    string sNodeType = objTranslate.TranslateEnums(comboArray[i], this.m_sEnumToUse, false);
                    this.m_ochklst_Days.Items.Add(comboArray[i], this.CheckAndUpdate(oAddedNodes, sNodeType));
                }
                // Unsorting before the extra items are appended keeps them after the enum items
                // instead of being merged into sorted order.
                if (oAddedNodes.Count > 0)
                {
                    this.m_ochklst_Days.Sorted = false;
                }
                // Configured nodes with no matching enum item are still listed, ticked, so that
                // unticking them on OK deletes them.
                foreach (CTreeNode node3 in oAddedNodes)
                {
                    string str5 = this.m_oMPHelper.GetDispValue(sDefaultEnumHandling, node3, node3.GetPropertyValue(sDefaultEnumHandling));
                    // The key is the node's save value, the same value the OK handler gets back by
                    // translating the display text through m_sEnumForTranslation. A duplicate key
                    // here also throws into the empty catch.
                    string key = this.m_oMPHelper.GetSaveValue(sDefaultEnumHandling, node3);
                    this.m_ochklst_Days.Items.Add(str5, true);
                    this.m_oAddedNodes.Add(key, node3);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when a configured node's saved value equals sNodeType, recording it in
        /// m_oAddedNodes keyed by that value.
        /// </summary>
        private bool CheckAndUpdate(ArrayList oAddedNodes, string sNodeType)
        {
            string strNodeType = "";
            CEnumsTranslater objTranslater = new CEnumsTranslater(base.m_oEnv);
            for (int i = 0; i < oAddedNodes.Count; i++)
            {
                // Reads the same property that Load and the OK handler use, so that keys and
                // comparisons agree.
                strNodeType = this.m_oMPHelper.GetSaveValue(base.m_oEnv.GetResource(0x11048), (CTreeNode)oAddedNodes[i]);
                if (strNodeType == sNodeType)
                {
                    // SortedList.Add throws on a duplicate key, so two items translating to the
                    // same node type abort loading through the empty catch.
                    this.m_oAddedNodes.Add(sNodeType, oAddedNodes[i]);
                    // Removing the match means each existing node ticks at most one item, and the
                    // nodes left over are those whose value is not in the enum list.
                    oAddedNodes.RemoveAt(i);
                    return true;
                }
            }
            // An unmatched item records nothing and is shown unticked.
            return false;
        }

        /// <summary>
        /// Each item is translated back to a save value and looked up in m_oAddedNodes. Missing and
        /// ticked adds a node. Present and unticked deletes that node. The other two cases leave
        /// the tree unchanged. Example: Wed was untouched at load and is ticked now, so one node is
        /// added; Tue was present and is now unticked, so its node is deleted.
        /// </summary>
        private void m_obtn_OK_Click(object sender, EventArgs e)
        {
            CAddition oAdd = new CAddition(base.m_oEnv);
            CDeletion oDeletion = new CDeletion(base.m_oEnv);
            CEnumsTranslater objTranslate = new CEnumsTranslater(base.m_oEnv);
            for (int i = 0; i < this.m_ochklst_Days.Items.Count; i++)
            {
                // Enum items were keyed at load through m_sEnumToUse; the configured nodes listed after
                // them were keyed by their save value, which the original enum gives back.
                string sEnum = (i < this.m_iEnumItemCount) ? this.m_sEnumToUse : this.m_sEnumForTranslation;
                string sNodeType = objTranslate.TranslateEnums(this.m_ochklst_Days.Items[i].ToString(), sEnum, false);
                // A node found under this key means the day was configured when the dialog opened;
                // the branches below add only newly ticked days and delete only unticked existing
                // ones.
                object obj2 = this.m_oAddedNodes[sNodeType];
                if ((obj2 == null) && this.m_ochklst_Days.CheckedIndices.Contains(i))
                {
                    CDefaultNode objDefaultNode = (CDefaultNode)base.m_oEnv.m_oDefaultNodesTable[this.m_sNodeName];
                    // The item index i is passed through to AddNodes.
                    oAdd.AddNodes(this.m_oDays, this.m_oDays.LinkedTreeNode, objDefaultNode, 1, true, i, true);
                    // The new node stores the item's display text in the same property that
                    // supplies save values. Its display name is refreshed afterwards from that
                    // value.
                    oAdd.LastAddedCtreeNode.SetPropertyValue(base.m_oEnv.GetResource(0x11048), this.m_ochklst_Days.Items[i].ToString());
                    oAdd.DependencyManager.UpdateDisplayNameOfNode(oAdd.LastAddedCtreeNode, oAdd.LastAddedCtreeNode.LinkedTreeNode);
                }
                else if ((obj2 != null) && !this.m_ochklst_Days.CheckedIndices.Contains(i))
                {
                    oDeletion.DeleteNode((CTreeNode)obj2, ((CTreeNode)obj2).LinkedTreeNode);
                }
            }
        }

        private void m_obtn_CheckAll_Click(object sender, EventArgs e)
        {
            // This also ticks appended leftover nodes, which are already present, so they cause no
            // addition.
            for (int i = 0; i < this.m_ochklst_Days.Items.Count; i++)
            {
                this.m_ochklst_Days.SetItemChecked(i, true);
            }
        }

        private void m_obtn_ClearAll_Click(object sender, EventArgs e)
        {
            // This unticks the leftover nodes too, so pressing OK afterwards deletes every
            // existing node listed in the dialog.
            for (int i = 0; i < this.m_ochklst_Days.Items.Count; i++)
            {
                this.m_ochklst_Days.SetItemChecked(i, false);
            }
        }
    }
}
