namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.MagicPanelConstants;
    using BRATEZA.PanelConfig.MagicPanelDependency;
    using BRATEZA.UTIL;

    /// <summary>
    /// Dialog for the FBF100, which can be assigned to a city tie.
    /// </summary>
    public class CFBF100Dlg : CDefaultDialog
    {
        /// <summary>
        /// m_oCityTiesAddressProperty
        /// </summary>
        private CPropertyModifiers m_oCityTiesAddressProperty = null;

        /// <summary>
        /// The m_s no connected city save value.
        /// </summary>
        private string m_sNoConnectedCity_SaveValue;

        /// <summary>
        /// The m_s no connected city.
        /// </summary>
        private string m_sNoConnectedCity;

        /// <summary>
        /// The m_ocmb_ connected city ties.
        /// </summary>
        private ComboBox m_ocmb_ConnectedCityTies;

        /// <summary>
        /// The m_o M p_ helper.
        /// </summary>
        private CMagicPanelSpecificHelperClass m_oMP_Helper = null;
        /// <summary>
        /// Initializes a new instance of the <see cref="CFBF100Dlg"/> class.
        /// Init the FBF100Dlg
        /// </summary>
        /// <param name="Env"> set some envirionment variables to MP_Helper and give it to CNodeDialog</param>
        public CFBF100Dlg(CEnvironmentClass Env)
            : base(Env)
        {
            // Used on load for the tree search up to the panel and to collect city ties.
            m_oMP_Helper = new CMagicPanelSpecificHelperClass();
        }

        /// <summary>
        /// Cs the node dialog_ load.
        /// The FBF100 has a city ties and the dialog get the data for it and load the dialog with that data.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">System.EventArgs</param>
        protected override void CNodeDialog_Load(object sender, System.EventArgs e)
        {
            int idValue = 0;
            base.CNodeDialog_Load(sender, e);
            /// read additional texts
            m_sNoConnectedCity = m_oEnv.GetResource((int)COtherEnums.NotConnectedCityResourceID);

            try
            {
                m_ocmb_ConnectedCityTies = (ComboBox)m_oControlList["m_ocmb_AssignedCityTies"];
            }
            catch (System.Exception)
            {
                // Indexing the control list may throw for a missing key; the dialog then stays
                // without the city tie list.
                m_ocmb_ConnectedCityTies = null;
            }

            m_oCityTiesAddressProperty = m_oTreeNode.m_oDefaultNode.GetDefaultPropertyModifier(m_oEnv.GetResource((int)CPropertyNames.CITYTIE));

            if ((m_oCityTiesAddressProperty != null)
                && (m_ocmb_ConnectedCityTies != null))
            {
                // assume that there is always a city ties available.
                ArrayList oCityTies = new ArrayList();
                // Walks up to the owning Panel node, so city ties are collected across the whole
                // panel.
                CTreeNode oTopNode = ((CExtendedHelperClass)m_oMP_Helper).SetSelectedTreeNode
                    (m_oTreeNode, CMagicPanelNodeNames.Panel, true);
                string sSelectedCityTie = m_oTreeNode.GetPropertyValue(m_oCityTiesAddressProperty.PropertyName);

                // the code is based on the CCityTiesDlg-ComboBox. There both possibilities are shown anyway.
                if (oTopNode != null)
                {
                    int i = 0;
                    CComboBoxItemsClass oCBItem;
                    string sTemp;
                    string sIDNumberString = m_oEnv.GetResource((int)CPropertyNames.ADDRESS);

                    // basic items
                    CComboBoxItemsClass oNotConnectedCBItem = new CComboBoxItemsClass(m_sNoConnectedCity,
                        m_oCityTiesAddressProperty.DefaultValue);
                    CComboBoxItemsClass oSearchMe = new CComboBoxItemsClass(m_oEnv.GetResource((int)CPropertyNames.AssignEachCityTie),
                        (CAllSiTypes.MP_SI_CITYTIE + ".*.*"));

                    // The wildcard value means "assign each city tie"; any value matched by no
                    // item below falls back to "not connected".
                    if (sSelectedCityTie == (CAllSiTypes.MP_SI_CITYTIE + ".*.*"))
                    {
                        // search for this one
                        oCBItem = oSearchMe;
                    }
                    else
                    {
                        // search for this
                        oCBItem = oNotConnectedCBItem;
                    }

                    // Default property value that means "no city tie assigned".
                    m_sNoConnectedCity_SaveValue = m_oCityTiesAddressProperty.DefaultValue;
                    m_ocmb_ConnectedCityTies.Items.Clear();

                    // always not connected should be inside
                    m_ocmb_ConnectedCityTies.Items.Add(oNotConnectedCBItem);

                    // add different option too
                    m_ocmb_ConnectedCityTies.Items.Add(oSearchMe);

                    (m_oMP_Helper).GetAllOfSpecificType(oCityTies, oTopNode, "CITYTIE", true);

                    while (i < oCityTies.Count)
                    {
                        CComboBoxItemsClass oComboBoxItem = null;
                        // MODEL1: Include only CityTies which have !=0 as the id number
                        CTreeNode oCityTie = (CTreeNode)oCityTies[i];
                        string sSITypeID = oCityTie.GetPropertyValue(sIDNumberString);

                        // Ties with an id of zero or less, including ones that cannot be parsed if
                        // ConvertToInt returns zero for them, are dropped.
                        idValue = CBasicHelperClass.ConvertToInt(sSITypeID);
                        if (idValue <= 0)
                        {
                            // The index is not incremented because RemoveAt shifts the next entry
                            // into slot i.
                            oCityTies.RemoveAt(i); // dont increment counter, cause we removed that entry.
                            continue;
                        }

                        // Stored value has the form "<CITYTIE type>.<id>.0"; for id 5 it ends in
                        // ".5.0".
                        sTemp = CAllSiTypes.MP_SI_CITYTIE + "." + oCityTie.GetPropertyValue(sIDNumberString) +
                            ".0";
                        oComboBoxItem = new CComboBoxItemsClass(oCityTie.m_sDisplayName + " ( " + oCityTie.m_oParent.m_sDisplayName +
                            " )", sTemp);

                        if (sSelectedCityTie == sTemp)
                        {
                            // Matching is done on the stored value, so the item to select is
                            // remembered before sorting.
                            oCBItem = oComboBoxItem; //hold the selected item.
                        }

                        m_ocmb_ConnectedCityTies.Items.Add(oComboBoxItem);
                        i++;
                    }

                    // Sorting moves the fixed items too, so the selection is done by item
                    // reference, not by index.
                    m_ocmb_ConnectedCityTies.Sorted = true; //sort the items.

                    // handle security stuff here.
                    if (m_ocmb_ConnectedCityTies.Items.Count > 0)
                    {
                        try
                        {
                            m_ocmb_ConnectedCityTies.SelectedItem = oCBItem;
                        }
                        catch (System.Exception)
                        {
                            // Falls back to the first sorted item if the selection cannot be set.
                            m_ocmb_ConnectedCityTies.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cs the node dialog_ cmd ok_ click.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">System.EventArgs</param>
        protected override void cmdOK_Click(object sender, System.EventArgs e)
        {
            // Keeps the base from closing so the city tie value can be stored first.
            m_bDoNotCloseFormOnOK = true;
            base.cmdOK_Click(sender, e);
            m_bDoNotCloseFormOnOK = false;

            // m_ocmb_ConnectedCityTies is used here without a null check, unlike on load.
            if ((m_ocmb_ConnectedCityTies.SelectedItem != null) && (m_oDialogResult == DialogResult.OK))
            {
                CComboBoxItemsClass oCBItem = (CComboBoxItemsClass)m_ocmb_ConnectedCityTies.SelectedItem;
                m_oTreeNode.SetPropertyValue(m_oCityTiesAddressProperty.PropertyName, oCBItem.SaveObject.ToString());
                // Closes only on an accepted OK with a selection; otherwise the form stays open.
                this.Close();
            }
        }
    }
}
