namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    using System.Collections;
    using System.Windows.Forms;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.MagicPanelConstants;
    using BRATEZA.PanelConfig.MagicPanelDependency;

    /// <summary>
    /// This class is the base for RS232 Dependency GUI forms.
    /// It is not inteded to be used within the configurator directly used,
    /// but mean to be used by configurator extensions, who need a dialog,
    /// that gives the user the possiblity to connect a node to a RS232Port node of the configuration.
    ///
    /// The connected with port
    /// (or None if not connected with anything) is set in a combo box with the name specified by
    /// CRS232ConnectedBaseDialog.m_sConnectedWithControlName
    ///
    /// To derive this class, you only need to provide a m_oDependency-CDependencyClass,
    /// so potentiell free and assigned nodes can be found.
    /// Also you must override the cmdOK_Click method.
    /// </summary>
    public class CRS232ConnectedBaseDialog : CDefaultDialog
    {
        /// <summary>
        /// access to TreeNodes
        /// </summary>
        protected CDependencyManager m_oDependencyManager;


        /// <summary>
        /// If the node is connected already, this variable contains a reference,
        /// to the connected port.
        /// </summary>
        protected CTreeNode m_oCurrentConnectedNode;

        /// <summary>
        /// if not connected with anything, this string is shown in the combobox
        /// </summary>
        protected string m_sNotConnected;

        /// <summary>
        /// combobox for showing all possible connections in form of the connected part of the display name
        /// </summary>
        protected ComboBox m_ocmb_ConnectedWith;

        /// <summary>
        /// name of the combobox, defaults to "m_ocmb_ConnectedWith"
        /// </summary>
        protected string m_sConnectedWithControlName;

        /// <summary>
        /// is created and loaded in the constructor of a derived class.
        ///  needed for:
        ///  - GetAssignedNodes
        ///  - GetFreeNodes
        /// </summary>
        protected CSingleLogicalClassBaseDependency m_oDependency;

        /// <summary>
        /// this list contains all CTreeNodes the current object is connected to,
        /// only one allowed, but needed for consistency with CDependencyManager
        /// </summary>
        protected ArrayList m_oAssignedRS232Ports;

        /// <summary>
        /// all available RS232-Ports
        /// </summary>
        protected ArrayList m_oFreeRS232Ports;

        /// <summary>
        /// Contains all CTreeNodes that are referenced in the combobox in their relative order of appearance.
        /// </summary>
        protected ArrayList m_oFullList;

        /// <summary>
        /// special MagicPanel-HelperClass to use the MagicPanel-specific GetDisplayName function
        /// </summary>
        protected CMagicPanelSpecificHelperClass m_oSpecificHelperClass;

        /// <summary>
        /// Initializes a new instance of the <see cref="CRS232ConnectedBaseDialog"/> class.
        /// </summary>
        /// <param name="Env"> see BRATEZA.PanelConfig.Common.CNodeDialog.m_oEnv</param>
        public CRS232ConnectedBaseDialog(CEnvironmentClass Env)
            : base(Env)
        {
            // default settings
            m_oSpecificHelperClass = new CMagicPanelSpecificHelperClass();
            // The combo box is looked up by this name in the control list on load, so a derived
            // dialog can rename it before the load runs.
            m_sConnectedWithControlName = "m_ocmb_ConnectedWith";
            m_ocmb_ConnectedWith = null;
            m_oDependency = null;
            m_oAssignedRS232Ports = null;
            m_oFreeRS232Ports = null;
            m_oCurrentConnectedNode = null;
            m_oFullList = null;

            // The "do not transmit" resource text serves as the visible "not connected" entry and
            // as index 0 of m_oFullList.
            m_sNotConnected = m_oEnv.GetResource((int)COtherEnums.DoNotTransmitResourceID);
            m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
        }

        /// <summary>
        /// Gets the display name using specific MagicPanel helper class.
        ///
        /// it is setup with the helper CMagicPanelSpecificHelperClass from MagicPanelDependencies.
        ///
        /// Shortcut to the method
        /// CMagicPanelSpecificHelperClass.GetDisplayName
        ///
        /// </summary>
        /// <param name="oTreeNode">TreeNode</param>
        /// <param name="sFullAddress">formatted Address</param>
        /// <returns></returns>
        protected string GetDisplayName(CTreeNode oTreeNode, ref string sFullAddress)
        {
            string stemp1 = "";
            string stemp2 = "";
            string stemp3 = "";
            string stemp4 = "";
            return m_oSpecificHelperClass.GetDisplayName(oTreeNode, ref stemp1, ref stemp2, ref stemp3, ref stemp4, ref sFullAddress);
        }

        /// <summary>
        /// Cs the node dialog_ load.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">System.EventArgs</param>
        protected override void CNodeDialog_Load(object sender, System.EventArgs e)
        {
            int i = 0;
            string sConnectionParam = "";
            string dummy = "";
            CTreeNode Port;
            string sRS232Port = m_oEnv.GetResource((int)CPropertyNames.RS232_PORT_ID);
            CDependencyManager DepMgmt = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
            // This String is valid for all classes that use the RS232 port as parameter
            base.CNodeDialog_Load(sender, e);

            // get dependency
            try
            {
                // A node without a registered dependency, or with one of another type, fails the
                // cast or lookup; m_oDependency then stays null and the whole port list is
                // skipped.
                m_oDependency = (CSingleLogicalClassBaseDependency)DepMgmt.GetDependencyObject((string)m_oTreeNode.GetNodeName());
            }
            catch (System.Exception)
            {
                m_oDependency = null;
            }

            // Null when the resource file defines no control with this name; every later use
            // checks for null.
            m_ocmb_ConnectedWith = (ComboBox)m_oControlList[(object)m_sConnectedWithControlName];

            // Security-stuff for property-access
            if (base.CheckForReadPermission(sRS232Port) && m_oDependency != null && m_ocmb_ConnectedWith != null)
            {
                // get the appropriate nodes
                m_oAssignedRS232Ports = new ArrayList();
                m_oFreeRS232Ports = new ArrayList();
                m_oFullList = new ArrayList();
                // The lists were just created, so these Clear calls leave them unchanged.
                m_oAssignedRS232Ports.Clear();
                m_oFreeRS232Ports.Clear();
                m_oFullList.Clear();
                m_oDependency.GetAssignedAndFreeNodes(m_oAssignedRS232Ports, m_oFreeRS232Ports, m_oTreeNode);
                // Index 0 is the "not connected" string, so m_oFullList indexes line up one to one
                // with the combo box items; cmdOK_Click relies on that.
                m_oFullList.Add(m_sNotConnected);

                m_ocmb_ConnectedWith.Items.Add(m_sNotConnected);
                // Default selection; only an assigned port found below replaces it.
                m_ocmb_ConnectedWith.SelectedItem = m_sNotConnected; // will be overwritten with the right item if assigned

                // Assigned ports go in right after index 0, in the same order as the combo items
                // added in the loop below.
                m_oFullList.AddRange(m_oAssignedRS232Ports);

                for (i = 0; i < m_oAssignedRS232Ports.Count; i++)
                {
                    Port = (CTreeNode)m_oAssignedRS232Ports[i];
                    // Only one assigned port is expected; with several, the last one wins both
                    // here and as the selected item.
                    m_oCurrentConnectedNode = Port;
                    sConnectionParam = GetDisplayName(Port, ref dummy);
                    m_ocmb_ConnectedWith.Items.Add(sConnectionParam);
                    m_ocmb_ConnectedWith.SelectedItem = sConnectionParam; // set possibly the right selected item
                }

                // Free ports follow the assigned ones in both lists, keeping the index mapping
                // intact.
                m_oFullList.AddRange(m_oFreeRS232Ports);

                // add all free ports also
                for (i = 0; i < m_oFreeRS232Ports.Count; i++)
                {
                    Port = (CTreeNode)m_oFreeRS232Ports[i];
                    sConnectionParam = GetDisplayName(Port, ref dummy);
                    m_ocmb_ConnectedWith.Items.Add(sConnectionParam);
                }
                m_oFullList.TrimToSize();

                // no need for free and assigned ports anymore:

                m_oAssignedRS232Ports.Clear();
                // Only m_oFullList is kept; the helper lists are dropped once their nodes have
                // been copied into it.
                m_oFreeRS232Ports.Clear();
                m_oAssignedRS232Ports = null;
                m_oFreeRS232Ports = null;
                // The list is still shown when read is allowed but write is not; it is just
                // disabled, and a disabled box is skipped on OK.
                m_ocmb_ConnectedWith.Enabled = base.CheckForWritePermission(sRS232Port);
            }
        }

        /// <summary>
        /// Cs the node dialog_ cmd ok_ click.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">System.EventArgs</param>
        protected override void cmdOK_Click(object sender, System.EventArgs e)
        {
            int iSelectedIndex;

            string sAddress = "";
            string sIDNumber = m_oEnv.GetResource((int)CPropertyNames.ADDRESS); // IdNumber
            string sNoConnection = m_oEnv.GetResource((int)COtherEnums.NoConnectionResourceID);
            string sRS232Port = m_oEnv.GetResource((int)CPropertyNames.RS232_PORT_ID);
            CTreeNode SelectedNode = null;

            // do the appropriate over-riden functions from base class
            bool bTempDeleteValue = m_bDoNotCloseFormOnOK;
            // Forces the base not to close the form so the port property can still be written
            // afterwards; the caller's flag is restored right after.
            m_bDoNotCloseFormOnOK = true;
            base.cmdOK_Click(sender, e);
            m_bDoNotCloseFormOnOK = bTempDeleteValue;

            // do only if ok _ button with accept is pressed
            if (m_oDialogResult == DialogResult.OK)
            {
                // via testing if control still exists and if enabled ensures that identifier really has no connection
                // skip this step if there is no connection at all and setting has no chance of changing
                if ((m_oTreeNode.GetPropertyValue(sIDNumber) == "0") || m_oTreeNode.GetPropertyValue(sIDNumber) == "")
                {
                    // A node with address "0" or none has no connection, so the port is reset
                    // whatever the combo shows.
                    sAddress = FixedPhysicalAddresses.EmptyPortAddress;
                    m_oTreeNode.SetPropertyValue(sRS232Port, sAddress);
                }
                else if (m_ocmb_ConnectedWith != null && m_ocmb_ConnectedWith.Enabled && base.CheckForReadPermission(sRS232Port)) // Security-stuff
                {
                    // SelectedIndex maps straight into m_oFullList because both were filled in the
                    // same order on load.
                    iSelectedIndex = m_ocmb_ConnectedWith.SelectedIndex;
                    if (iSelectedIndex == 0)
                    {
                        // not connected case
                        sAddress = FixedPhysicalAddresses.EmptyPortAddress;
                    }
                    else
                    {
                        // find the connected node and set it
                        SelectedNode = (CTreeNode)m_oFullList[iSelectedIndex];
                        // The display name text is ignored here; only the formatted address
                        // returned by reference is stored as the port value.
                        GetDisplayName(SelectedNode, ref sAddress);
                    }
                    // Written for index 0 too, so choosing "not connected" clears an earlier link.
                    m_oTreeNode.SetPropertyValue(sRS232Port, sAddress);
                }
                // the actual setting up of the properties-values is done in the derived classes cmdOK_Click to provide
                // more flexibility and independence

                // only close, if not equired not to
                if (!m_bDoNotCloseFormOnOK)
                {
                    // Closes only when neither a derived class nor the caller has asked to keep
                    // the form open.
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Disposes the dialog events.
        ///
        /// </summary>
        public override void DisposeDialogEvents()
        {
            // remove all events from base class first
            base.DisposeDialogEvents();
            if (m_ocmb_ConnectedWith != null)
            {
                // Items are cleared before dropping the reference so the combo holds no strings
                // after disposal.
                m_ocmb_ConnectedWith.Items.Clear();
                m_ocmb_ConnectedWith = null;
            }

            m_oDependency = null;

            if (m_oAssignedRS232Ports != null)
            {
                m_oAssignedRS232Ports.Clear();
            }
            if (m_oFreeRS232Ports != null)
            {
                m_oFreeRS232Ports.Clear();
            }
            if (m_oFullList != null)
            {
                m_oFullList.Clear();
            }

            m_oFullList = null;

            m_oAssignedRS232Ports = null;
            m_oFreeRS232Ports = null;
            m_oDependencyManager = null;
            m_oCurrentConnectedNode = null;
            m_oSpecificHelperClass = null;
        }
    }
}
