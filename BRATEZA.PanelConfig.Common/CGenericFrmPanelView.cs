/*
 * Provides a base window for editing a panel's configuration as a tree. The tree view holds the
 * configuration nodes, the list view offers default items that can be inserted, and the buttons
 * save, confirm or cancel. Every real change to the tree is handed to a node-control object built
 * by a virtual factory, while an environment object carries the shared state: the changed flag,
 * read/write permissions, language resources and attached objects. A host calls bModify with Init
 * to record account data, then with InitOver, which builds the node control and the delegates.
 * Load then fills the window, Closing offers to save, and Exit releases both objects. Cut, copy,
 * paste, drag and drop and Shift+arrow moves share the clipboard-node fields and the move and drag
 * flags, and the Extern methods let other threads run tree operations on the window's own thread
 * through the delegates.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BRATEZA.DataStorage;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.ConfigurationSettings;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Key strokes used in Treeview
    /// Del   :Delete the selected node
    /// Ins   :Insert default node's below
    /// Shift :Keep shift pressed to move the selected node up or down
    /// Ctrl->C : Copies selected node     Ctrl->X : Cuts selected node     Ctrl->V : Pastes copied/cuts nodes below the current node
    /// </summary>
    public class CGenericFrmPanelView : System.Windows.Forms.Form
    {
        #region Global variable declarations

		#region Variables to control drag and drop and cut copy paste options
		/// <summary>
		/// Used to decide if this the drag and drop operation is going on (same as below in reverse). 
		/// If true  drag and drop is not a move operation
		/// If false drag and drop is not a copy operation
		/// </summary>
        protected bool m_bDragOperationGoingOn;
		/// <summary>
		/// Used to decide if this is a move operation (same as above in reverse)
		/// If true  drag and drop is a move operation
		/// If false drag and drop is a copy operation
		/// </summary>
        protected bool m_bMoveOperation;
		/// <summary>
		/// Keeps track of the copied TreeNode
		/// </summary>
		protected System.Windows.Forms.TreeNode  m_oCopiedTreeNode; 
		/// <summary>
		/// Keeps track of the moved TreeNode
		/// </summary>
		protected System.Windows.Forms.TreeNode  m_oMovedTreeNode; 
		/// <summary>
		/// Keeps track of the cut TreeNode
		/// </summary>
		protected System.Windows.Forms.TreeNode  m_oCutTreeNode; 
		/// <summary>
		/// Keeps track of the node where something was just dropped
		/// </summary>
		protected System.Windows.Forms.TreeNode  m_oDroppedAt; 
		/// <summary>
		/// Determines if the cut paste operation is allowed 
		/// </summary>
		protected bool m_bAllowCutPasteOperation;
		/// <summary>
		/// Determines if the copy paste operation is allowed 
		/// </summary>
		protected bool m_bAllowCopyPasteOperation;
		/// <summary>
		/// Set when the context menu of the tree view has been shown
		/// </summary>
		protected bool m_bContextMenuShown;
		#endregion

		#region Variables to control various aspects of the panel view user interface
		/// <summary>
		/// Determines if the list view is to be updated
		/// </summary>
        public bool m_bUpdateListView;
		/// <summary>
		/// Stores the context menu to be shown
		/// </summary>
        protected ContextMenu m_oContextMenuToDisplay;
		/// <summary>
		/// Index of the last selected item in the list view
		/// </summary>
		protected int m_iListBoxSelectedIndex;
		#endregion

		#region Other variables
		/// <summary>
		/// Basic caption of the form/application
		/// </summary>
        protected string m_sBasicCaption;
		/// <summary>
		/// Basic caption of the account being viewed/edited
		/// </summary>
        protected string m_sLabelBasicCaption;
		/// <summary>
		/// Manages exceptions
		/// </summary>
        protected CDisplayMessages m_oDisplayMessages;
        /// <summary>
        /// ListBox control
        /// </summary>
        public System.Windows.Forms.ListBox m_oDetailsListBox;
		/// <summary>
		/// Used to store the last selected node of the Treeview
		/// </summary>
        protected TreeNode m_oLastSelectedNode;
		/// <summary>
		/// Shows the blank message when the panel view is loading up
		/// </summary>
        protected CBlankMessage m_oBlankMessage;
		/// <summary>
		/// Color of the cut node on screen
		/// </summary>
        protected Color m_oCutNodeColor = Color.Black;
		/// <summary>
		/// Set if the view is closed without asking the user
		/// </summary>
		public bool m_bForcedShutDown;
		/// <summary>
		/// Country specific sensors
		/// </summary>
		private CCountrySpecificSensors m_oCountrySpSensors;
		/// <summary>
		/// Currently selected sensor type
		/// </summary>
		private SensorCountryType m_oSensorCountryType;
#endregion
        #endregion

        #region Delegate implementation
        /// <summary>
        /// Delegate for initializing the tree view
        /// </summary>
        private CDelegates.InitTreeView m_oInitTreeViewDelegate;

		/// <summary>
		///		Property to get the delegate (accessed through threads)
		/// </summary>
		public CDelegates.InitTreeView InitTreeViewDelegate {
			// Null until bModify runs with InitOver, which binds this and the other delegates
			// below to the node control's methods; the Extern methods hand them to BeginInvoke, so
			// they fail before that point.
			get { return m_oInitTreeViewDelegate;}
		}
        /// <summary>
        /// Delegate for clearing the tree view
        /// </summary>
        private CDelegates.Clear m_oClearDelegate;

		/// <summary>
		///		Property to get the delegate (accessed through threads)
		/// </summary>
		public CDelegates.Clear ClearDelegate {
			// Bound to the node control's Clear method in bModify InitOver; ExternalClear invokes
			// it.
			get { return m_oClearDelegate;}
		}
        /// <summary>
        /// Delegate for clearing sub nodes of a particular node
        /// </summary>
        private CDelegates.DeleteSubNode m_oDeleteSubNodeDelegate;

		/// <summary>
		///		Property to get the delegate (accessed through threads)
		/// </summary>
		public CDelegates.DeleteSubNode DeleteSubNodeDelegate {
			// Bound to the node control's DeleteSubNodes in bModify InitOver; ExternDeleteSubNodes
			// invokes it.
			get { return m_oDeleteSubNodeDelegate;}
		}
        /// <summary>
        /// Delegate for clearing a node (and it sub-nodes) in tree view
        /// </summary>
        private CDelegates.DeleteNode m_oDeleteNodeDelegate;

		/// <summary>
		///		Property to get the delegate (accessed through threads)
		/// </summary>
		public CDelegates.DeleteNode DeleteNodeDelegate {
			// Bound to the node control's DeleteNode in bModify InitOver; ExternDeleteNode invokes
			// it.
			get { return m_oDeleteNodeDelegate;}
		}
        /// <summary>
        /// Delegate for adding a node to the tree view
        /// </summary>
        private CDelegates.AddNode m_oAddNodeDelegate;

        /// <summary>
		///		Property to get the delegate (accessed through threads)
		/// </summary>
		public CDelegates.AddNode AddNodeDelegate
        {
			// Bound to the node control's AddNode in bModify InitOver; ExternAddNode invokes it
			// and returns its bool result.
			get { return m_oAddNodeDelegate;}
		}
        /// <summary>
        /// Delegate for displaying a message on screen
        /// </summary>
        private CDelegates.ShowMessage m_oShowMessageDelegate;

		/// <summary>
		///		Property to get the delegate (accessed through threads)
		/// </summary>
		public CDelegates.ShowMessage ShowMessageDelegate {
			// Bound to the node control's ShowMessage; ExternShowMessage invokes it and returns
			// the DialogResult.
			get { return m_oShowMessageDelegate;}
		}
        /// <summary>
        /// Delegate for showing a data table to the user
        /// </summary>
        private CDelegates.ShowDataTable m_oShowDataTableDelegate;
		/// <summary>
		///		Property to get the delegate (accessed through threads)
		/// </summary>
		public CDelegates.ShowDataTable ShowDataTableDelegate {
			// Bound to the node control's ShowDataTable; ExternShowDataTable invokes it.
			get { return m_oShowDataTableDelegate;}
		}
        #endregion

        #region Reusable UI controls
		/// <summary>
		/// Group box. Can display details for nodes eg. SpiTypes
		/// </summary>
        public System.Windows.Forms.GroupBox m_ogrpAvailableItems;
        /// <summary>
        /// Caption for the Available count box; Load sets its text from resources.
        /// </summary>
        protected System.Windows.Forms.Label m_olblAvailable;
        /// <summary>
        /// TextBox control. Displayed a count to the user
        /// </summary>
        public System.Windows.Forms.TextBox m_otxtAvailable;
        /// <summary>
        /// Number of times a node is to be inserted
        /// </summary>
        public System.Windows.Forms.TextBox m_otxtNoOfTimes;
        /// <summary>
        /// Label control
        /// </summary>
        public System.Windows.Forms.Label m_olblNoOfTimes;
        /// <summary>
        /// ListView control
        /// </summary>
        public System.Windows.Forms.ListView m_olstMainListView;
        /// <summary>
        /// Label control to show the name of account being edited
        /// </summary>
        public System.Windows.Forms.Label m_olblActualPanelName;
        /// <summary>
        /// Label control to be used when showing account name
        /// </summary>
        public System.Windows.Forms.Label m_olblAccountName;
        /// <summary>
        /// Splitter used for the panel between ListView and TreeView
        /// </summary>
        private System.Windows.Forms.Splitter m_osplitter1;
        /// <summary>
        /// Panel that contains m_ogrpAvailableItems
        /// </summary>
        private System.Windows.Forms.Panel m_oGrpAvailablepanel;
        /// <summary>
        /// Panel where TreeView is located
        /// </summary>
        private System.Windows.Forms.Panel m_oTreeviewPanel;

		/// <summary>
		/// OK button
		/// </summary>
		protected System.Windows.Forms.Button m_oOK;
        /// <summary>
        /// SAVE button
        /// </summary>
		public System.Windows.Forms.Button m_oSave;
        /// <summary>
        /// CANCEL button
        /// </summary>
		protected System.Windows.Forms.Button m_oCancel;
        /// <summary>
        /// Group box for the sensor type selection
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_SensorType;
        /// <summary>
        /// Combo box for the sensor type selection
        /// </summary>
        private System.Windows.Forms.ComboBox m_ocmb_SensorType;
        #endregion

        #region Controls used by CGenericFrmPanelView's constructor
        /// <summary>
        /// myAccount TreeView
        /// </summary>
        public CCustomTreeViewClass m_otvMainTreeView;
        /// <summary>
        /// myAccount GroupBox located at the bottom of TreeView
        /// </summary>
        public System.Windows.Forms.GroupBox m_ogrpDetails;
        /// <summary>
        /// myAccount StatusBar
        /// </summary>
        protected System.Windows.Forms.StatusBar m_oStatusBar;
        /// <summary>
        /// myAccount ToolBar
        /// </summary>
        protected System.Windows.Forms.ToolBar m_oToolBar;
        /// <summary>
        /// myAccount's main menu
        /// </summary>
        protected System.Windows.Forms.MainMenu m_oMainMenu;
        /// <summary>
        /// HelpProvider control
        /// </summary>
        protected System.Windows.Forms.HelpProvider m_oHelpProvider;
        /// <summary>
        /// ToolTip control
        /// </summary>
        protected System.Windows.Forms.ToolTip m_oToolTip;
        /// <summary>
        /// ImageList control
        /// </summary>
        protected System.Windows.Forms.ImageList m_oImageList;
        /// <summary>
        /// Container for holding other controls (required for VS.NET)
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region Controls that might be used by CGenericFrmPanelView's derived classes
		/// <summary>
		///   This view's Environment class object
		/// </summary>
        protected CEnvironmentClass m_oEnv;
		/// <summary>
		///   Node control class object
		/// </summary>
        protected CGenericNodeControl m_oNodeControl;
        #endregion
        #region Cut Copy Paste properties
		/// <summary>
		///		Property to determine if drag and drop is going on ...
		/// </summary>
		public bool DragOperationGoingOn {
			// True only while an item dragged from the list view is in progress; DragDrop,
			// DragLeave and the start of any tree-node move clear it.
			get { return m_bDragOperationGoingOn;}
		}

		/// <summary>
		///		Property to determine if move operation is going on ...
		/// </summary>
		public bool MoveOperationGoingOn {
			// True during a tree-node drag, a Shift+arrow move and the paste of a cut node; each
			// of those paths clears it when done.
			get { return m_bMoveOperation;}
		}
		#endregion

		#region Default Constructor of CGenericFrmPanelView
		/// <summary>
		/// Default Constructor of CGenericFrmPanelView
		/// </summary>
        public CGenericFrmPanelView()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// InitClass runs after the designer setup here but before it in the language
			// constructor; it touches only the environment and state fields, not controls. This
			// constructor builds neither the type list nor the sensor object that the other
			// constructor attaches, and it does not change the thread culture.
			InitClass();
		}
		#endregion

		#region Other Constructor of CGenericFrmPanelView
		/// <summary>
		/// Other Constructor of CGenericFrmPanelView
		/// </summary>
        /// <param name="sLangId">Locale language id as string e.g "1033" (English) or "1031" (Germany)</param>
		public CGenericFrmPanelView(string sLangId)
		{
			// InitClass comes first because the lines below need m_oEnv, which it creates through
			// CreatePanelSpecificEnvironmentClass.
			InitClass();

			#region Setup the SIType object
			// The type list and the sensor object are attached to the environment under fixed
			// keys, so code holding only m_oEnv can reach them. The sensor object is also kept in
			// a field so Load can fill the sensor combo box.
			CEnumList oEnumList = new CEnumList(m_oEnv);
			m_oEnv.AttachObject(CEnvironmentClassKeys.SiTypes, oEnumList);
			m_oCountrySpSensors = new CCountrySpecificSensors(m_oEnv);
			m_oEnv.AttachObject(CEnvironmentClassKeys.SensorTypesClass, m_oCountrySpSensors);
			// Starts with the ENSensor type. The combo box handler replaces it when the user picks
			// another entry, and ShowProperListView passes it to GetListViewDetails.
			m_oSensorCountryType  = SensorCountryType.ENSensor;

			// Every id listed here gets its own language constant and the full resource, enum and
			// help-file load. Any other id, including an empty or null one, falls to English, and
			// only the type list and enums are read.
			if((sLangId == "1031") || // German		
				(sLangId == "1036") || // French
				(sLangId == "1034") || //Spanish
				(sLangId == "1040") || //Italian
				(sLangId == "1032") || //Greek
				(sLangId == "1049") || //Russian
				(sLangId == "1045") || //Polish
				(sLangId == "2070") || //Portugese
				(sLangId == "1043") || //Dutch
				(sLangId == "1055") || //Turkish
				(sLangId == "1029") || //Czech
				(sLangId == "1038") || //Hungarian
				(sLangId == "1030"))	//Danish
			{
				if(sLangId == "1031")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.DE;
				}
				else if(sLangId == "1036")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.FR;
				}
				else if(sLangId == "1034")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.ES;
				}
				else if(sLangId == "1040")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.IT;
				}
				else if(sLangId == "1032")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.EL;
				}
				else if(sLangId == "1049")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.RU;
				}				
				else if(sLangId == "1045")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.PL;
				}				
				else if(sLangId == "2070")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.PT;
				}				
				else if(sLangId == "1043")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.NL;
				}
				else if(sLangId == "1055")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.TR;
				}
				else if(sLangId == "1029")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.CS;
				}
				else if(sLangId == "1038")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.HU;
				}
				else if(sLangId == "1030")
				{
					m_oEnv.m_sLanguageUsed = CLanguageId.DA;
				}
				// These reads follow the language assignment. The English branch below skips the
				// resource and help-file reads.
				oEnumList.ReadSiTypes();
				m_oEnv.ReadEnums();
				m_oEnv.ReadRecources();
                m_oEnv.ReadLanguageSpecificHelpFile();
			}
			else
			{
				m_oEnv.m_sLanguageUsed = CLanguageId.EN;
				oEnumList.ReadSiTypes();
				m_oEnv.ReadEnums();
			}

			// The culture must be set before InitializeComponent. The designer code reads every
			// caption, size and font through a ResourceManager, which looks up the thread's
			// current UI culture, so reversing the two would build the form from the default
			// resources.
			SetNewUICulture(m_oEnv.m_sLanguageUsed);
			InitializeComponent();
			#endregion
		}
		#endregion
		
		#region Initialize variables for a new instance of the class
		/// <summary>
		/// Used to initialize variables for a new instance of the class
		/// </summary>
        protected virtual void InitClass()
		{
			// Resets every state field. The instance starts with nothing cut, copied, moved or
			// dragged, and with cut and copy both allowed.
			m_sBasicCaption				= "";
            m_bUpdateListView           = true;
            m_bAllowCutPasteOperation   = true;
            m_bAllowCopyPasteOperation  = true;
            m_oDisplayMessages          = null;

            m_oCutTreeNode          = null;
            m_oCopiedTreeNode       = null; 
			m_oMovedTreeNode        = null;
            m_oDroppedAt            = null; 
			m_bContextMenuShown		= false;
			m_bMoveOperation		= false;
			m_iListBoxSelectedIndex = 0;
			m_oNodeControl			= null;
			m_bDragOperationGoingOn	= false;
			m_oLastSelectedNode		= null;
			// SECURITY
            CSecuritySettings oSecySettings = CSecuritySettings.GetInstance();
			// A derived class can override this factory. It runs here during the base constructor,
			// so an override must not rely on its own constructor body having run, though its
			// field initializers already have.
			CreatePanelSpecificEnvironmentClass();

			// GetInstance may give null; the security level then stays as the new environment
			// object sets it.
			if(oSecySettings != null) 			m_oEnv.m_iSecurityLevel		= oSecySettings.SecurityLevel;
			// Attaches the form itself under PanelViewKey so objects sharing the environment can
			// reach this view.
			m_oEnv.AttachObject(CEnvironmentClassKeys.PanelViewKey, this);
            m_bForcedShutDown = false;
        }

		#endregion

        #region GetWindowsLanguageSpecifier

		/// <summary>
		/// function to get windowsLanguageSpecifier
		/// </summary>
        public virtual string GetWindowsLanguageSpecifier(string sLanguage)
        {
            // Maps language constants to two-letter culture names; for example DE gives "de". Any
            // other value, including EN, NL, TR, CS, HU and DA, leaves the empty string, which
            // CultureInfo takes as the invariant culture.
            string sWinLanguage = "";

			if(sLanguage == CLanguageId.DE)
			{
				sWinLanguage = "de";
			}
			else if(sLanguage == CLanguageId.FR)
			{
				sWinLanguage = "fr";
			}
			else if(sLanguage == CLanguageId.ES)
			{
				sWinLanguage = "es";
			}
			else if(sLanguage == CLanguageId.IT)
			{
				sWinLanguage = "it";
			}
			else if(sLanguage == CLanguageId.EL)
			{
				sWinLanguage = "el";
			}
			else if(sLanguage == CLanguageId.RU)
			{
				sWinLanguage = "ru";
			}
			else if(sLanguage == CLanguageId.PL)
			{
				sWinLanguage = "pl";
			}
			else if(sLanguage == CLanguageId.PT)
			{
				sWinLanguage = "pt";
			}
            return sWinLanguage;

        }
        #endregion

        #region SetNewUICulture
		/// <summary>
		/// Set new culture
		/// </summary>
        public virtual void SetNewUICulture(string sLanguage)
        {
            // Get the previously used culture
            m_oOldUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;

            // The thread's previous culture is saved first so Exit can put it back.
            // m_oCurrentUICulture is a separate object built from the same name and exposed
            // through CurrentUICulture.
            string sWinLanguage = GetWindowsLanguageSpecifier(sLanguage);
            // Set a new culture
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(sWinLanguage);
            m_oCurrentUICulture = new System.Globalization.CultureInfo(sWinLanguage);
        }

        /// <summary>
        /// Current UI Culture
        /// </summary>
        protected System.Globalization.CultureInfo m_oCurrentUICulture = null;
		/// <summary>
		///		Property to get CurrentUICulture
		/// </summary>
		public System.Globalization.CultureInfo CurrentUICulture {
			// Null until SetNewUICulture runs, which in this class only the language constructor
			// calls.
			get { return m_oCurrentUICulture;}
		}
        /// <summary>
        /// Old UI Culture
        /// </summary>
        private System.Globalization.CultureInfo m_oOldUICulture = null;
        #endregion

        #region Dispose method of CGenericFrmPanelView ... Releases all resources being used
		
		/// <summary>
		/// Releases all resources being used by CGenericFrmPanelView
		/// </summary>
		/// <param name="disposing"> Has value 1 if called from Destructor
		/// and 0 if called from Interface Function </param>
		protected override void Dispose( bool disposing )
		{
            // Exit runs first and releases the node control and environment. Because Exit checks
            // and nulls both, an earlier call from Closing does no harm here.
            if (disposing)
            {
                Exit();
                // The handler was attached in Load; removing it keeps a late selection change from
                // reaching released objects.
                if (m_ocmb_SensorType != null) m_ocmb_SensorType.SelectedIndexChanged -= new EventHandler(m_ocmb_SensorType_SelectedIndexChanged);

                if (components != null)
                {
                    components.Dispose();
                }
            }
			// The base class must release its own resources in both the disposing and the
			// finalizing case.
			base.Dispose( disposing );
		}

		#endregion

		#region InitializeComponent() method of CGenericFrmPanelView
		/// <summary>
		/// Initialize the components in this view
		/// forms' designer 
		/// </summary>
		private void InitializeComponent()
		{
			this.components				= new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CGenericFrmPanelView));
            this.m_otvMainTreeView = new BRATEZA.PanelConfig.Common.CCustomTreeViewClass();
			this.m_ogrpDetails = new System.Windows.Forms.GroupBox();
			this.m_oDetailsListBox = new System.Windows.Forms.ListBox();
			this.m_oMainMenu = new System.Windows.Forms.MainMenu();
			this.m_oStatusBar = new System.Windows.Forms.StatusBar();
			this.m_oToolBar = new System.Windows.Forms.ToolBar();
			this.m_oImageList = new System.Windows.Forms.ImageList(this.components);
			this.m_oHelpProvider = new System.Windows.Forms.HelpProvider();
			this.m_ogrpAvailableItems = new System.Windows.Forms.GroupBox();
            this.m_ogrp_SensorType = new System.Windows.Forms.GroupBox();
            this.m_ocmb_SensorType = new System.Windows.Forms.ComboBox();
			this.m_olblAvailable = new System.Windows.Forms.Label();
			this.m_otxtAvailable = new System.Windows.Forms.TextBox();
			this.m_otxtNoOfTimes = new System.Windows.Forms.TextBox();
			this.m_olblNoOfTimes = new System.Windows.Forms.Label();
			this.m_olstMainListView = new System.Windows.Forms.ListView();
			this.m_oGrpAvailablepanel = new System.Windows.Forms.Panel();
			this.m_oOK = new System.Windows.Forms.Button();
			this.m_oSave = new System.Windows.Forms.Button();
			this.m_oCancel = new System.Windows.Forms.Button();
			this.m_osplitter1 = new System.Windows.Forms.Splitter();
			this.m_oTreeviewPanel = new System.Windows.Forms.Panel();
			this.m_olblActualPanelName = new System.Windows.Forms.Label();
			this.m_olblAccountName = new System.Windows.Forms.Label();
			this.m_oToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_ogrpDetails.SuspendLayout();
			this.m_ogrpAvailableItems.SuspendLayout();
			this.m_ogrp_SensorType.SuspendLayout();
			this.m_oGrpAvailablepanel.SuspendLayout();
			this.m_oTreeviewPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_otvMainTreeView
			// 
			this.m_otvMainTreeView.AccessibleDescription = ((string)(resources.GetObject("m_otvMainTreeView.AccessibleDescription")));
			this.m_otvMainTreeView.AccessibleName = ((string)(resources.GetObject("m_otvMainTreeView.AccessibleName")));
			this.m_otvMainTreeView.AllowDrop = true;
			this.m_otvMainTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otvMainTreeView.Anchor")));
			this.m_otvMainTreeView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(233)), ((System.Byte)(244)));
			this.m_otvMainTreeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otvMainTreeView.BackgroundImage")));
			this.m_otvMainTreeView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otvMainTreeView.Dock")));
			this.m_otvMainTreeView.DoNotExpandCollapse = false;
			this.m_otvMainTreeView.Enabled = ((bool)(resources.GetObject("m_otvMainTreeView.Enabled")));
			this.m_otvMainTreeView.Font = ((System.Drawing.Font)(resources.GetObject("m_otvMainTreeView.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_otvMainTreeView, resources.GetString("m_otvMainTreeView.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_otvMainTreeView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_otvMainTreeView.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_otvMainTreeView, resources.GetString("m_otvMainTreeView.HelpString"));
			this.m_otvMainTreeView.HideSelection = false;
			this.m_otvMainTreeView.HotTracking = true;
			this.m_otvMainTreeView.ImageIndex = ((int)(resources.GetObject("m_otvMainTreeView.ImageIndex")));
			this.m_otvMainTreeView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otvMainTreeView.ImeMode")));
			this.m_otvMainTreeView.Indent = ((int)(resources.GetObject("m_otvMainTreeView.Indent")));
			this.m_otvMainTreeView.ItemHeight = ((int)(resources.GetObject("m_otvMainTreeView.ItemHeight")));
			this.m_otvMainTreeView.Location = ((System.Drawing.Point)(resources.GetObject("m_otvMainTreeView.Location")));
			this.m_otvMainTreeView.Name = "m_otvMainTreeView";
			this.m_otvMainTreeView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otvMainTreeView.RightToLeft")));
			this.m_otvMainTreeView.SelectedImageIndex = ((int)(resources.GetObject("m_otvMainTreeView.SelectedImageIndex")));
			this.m_oHelpProvider.SetShowHelp(this.m_otvMainTreeView, ((bool)(resources.GetObject("m_otvMainTreeView.ShowHelp"))));
			this.m_otvMainTreeView.Size = ((System.Drawing.Size)(resources.GetObject("m_otvMainTreeView.Size")));
			this.m_otvMainTreeView.TabIndex = ((int)(resources.GetObject("m_otvMainTreeView.TabIndex")));
			this.m_otvMainTreeView.Text = resources.GetString("m_otvMainTreeView.Text");
			this.m_oToolTip.SetToolTip(this.m_otvMainTreeView, resources.GetString("m_otvMainTreeView.ToolTip"));
			this.m_otvMainTreeView.Visible = ((bool)(resources.GetObject("m_otvMainTreeView.Visible")));
			this.m_otvMainTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_otvMainTreeView_KeyDown);
			this.m_otvMainTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_otvMainTreeView_BeforeExpand);
			this.m_otvMainTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_otvMainTreeView_MouseDown);
			this.m_otvMainTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.m_otvMainTreeView_DragOver);
			this.m_otvMainTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_otvMainTreeView_DragDrop);
			this.m_otvMainTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_otvMainTreeView_AfterSelect);
			this.m_otvMainTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_otvMainTreeView_BeforeCollapse);
			this.m_otvMainTreeView.Click += new System.EventHandler(this.m_otvMainTreeView_Click);
			this.m_otvMainTreeView.DoubleClick += new System.EventHandler(this.m_otvMainTreeView_DoubleClick);
			this.m_otvMainTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_otvMainTreeView_ItemDrag);
			this.m_otvMainTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_otvMainTreeView_DragEnter);
			this.m_otvMainTreeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_otvMainTreeView_KeyUp);
			this.m_otvMainTreeView.DragLeave += new System.EventHandler(this.m_otvMainTreeView_DragLeave);
			// 
			// m_ogrpDetails
			// 
			this.m_ogrpDetails.AccessibleDescription = ((string)(resources.GetObject("m_ogrpDetails.AccessibleDescription")));
			this.m_ogrpDetails.AccessibleName = ((string)(resources.GetObject("m_ogrpDetails.AccessibleName")));
			this.m_ogrpDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrpDetails.Anchor")));
			this.m_ogrpDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrpDetails.BackgroundImage")));
			this.m_ogrpDetails.Controls.Add(this.m_oDetailsListBox);
			this.m_ogrpDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrpDetails.Dock")));
			this.m_ogrpDetails.Enabled = ((bool)(resources.GetObject("m_ogrpDetails.Enabled")));
			this.m_ogrpDetails.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrpDetails.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrpDetails, resources.GetString("m_ogrpDetails.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrpDetails, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrpDetails.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrpDetails, resources.GetString("m_ogrpDetails.HelpString"));
			this.m_ogrpDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrpDetails.ImeMode")));
			this.m_ogrpDetails.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrpDetails.Location")));
			this.m_ogrpDetails.Name = "m_ogrpDetails";
			this.m_ogrpDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrpDetails.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrpDetails, ((bool)(resources.GetObject("m_ogrpDetails.ShowHelp"))));
			this.m_ogrpDetails.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrpDetails.Size")));
			this.m_ogrpDetails.TabIndex = ((int)(resources.GetObject("m_ogrpDetails.TabIndex")));
			this.m_ogrpDetails.TabStop = false;
			this.m_ogrpDetails.Text = resources.GetString("m_ogrpDetails.Text");
			this.m_oToolTip.SetToolTip(this.m_ogrpDetails, resources.GetString("m_ogrpDetails.ToolTip"));
			this.m_ogrpDetails.Visible = ((bool)(resources.GetObject("m_ogrpDetails.Visible")));
			// 
			// m_oDetailsListBox
			// 
			this.m_oDetailsListBox.AccessibleDescription = ((string)(resources.GetObject("m_oDetailsListBox.AccessibleDescription")));
			this.m_oDetailsListBox.AccessibleName = ((string)(resources.GetObject("m_oDetailsListBox.AccessibleName")));
			this.m_oDetailsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oDetailsListBox.Anchor")));
			this.m_oDetailsListBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(233)), ((System.Byte)(244)));
			this.m_oDetailsListBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oDetailsListBox.BackgroundImage")));
			this.m_oDetailsListBox.ColumnWidth = ((int)(resources.GetObject("m_oDetailsListBox.ColumnWidth")));
			this.m_oDetailsListBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDetailsListBox.Dock")));
			this.m_oDetailsListBox.Enabled = ((bool)(resources.GetObject("m_oDetailsListBox.Enabled")));
			this.m_oDetailsListBox.Font = ((System.Drawing.Font)(resources.GetObject("m_oDetailsListBox.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oDetailsListBox, resources.GetString("m_oDetailsListBox.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oDetailsListBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oDetailsListBox.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oDetailsListBox, resources.GetString("m_oDetailsListBox.HelpString"));
			this.m_oDetailsListBox.HorizontalExtent = ((int)(resources.GetObject("m_oDetailsListBox.HorizontalExtent")));
			this.m_oDetailsListBox.HorizontalScrollbar = ((bool)(resources.GetObject("m_oDetailsListBox.HorizontalScrollbar")));
			this.m_oDetailsListBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDetailsListBox.ImeMode")));
			this.m_oDetailsListBox.IntegralHeight = ((bool)(resources.GetObject("m_oDetailsListBox.IntegralHeight")));
			this.m_oDetailsListBox.ItemHeight = ((int)(resources.GetObject("m_oDetailsListBox.ItemHeight")));
			this.m_oDetailsListBox.Location = ((System.Drawing.Point)(resources.GetObject("m_oDetailsListBox.Location")));
			this.m_oDetailsListBox.Name = "m_oDetailsListBox";
			this.m_oDetailsListBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDetailsListBox.RightToLeft")));
			this.m_oDetailsListBox.ScrollAlwaysVisible = ((bool)(resources.GetObject("m_oDetailsListBox.ScrollAlwaysVisible")));
			this.m_oHelpProvider.SetShowHelp(this.m_oDetailsListBox, ((bool)(resources.GetObject("m_oDetailsListBox.ShowHelp"))));
			this.m_oDetailsListBox.Size = ((System.Drawing.Size)(resources.GetObject("m_oDetailsListBox.Size")));
			this.m_oDetailsListBox.TabIndex = ((int)(resources.GetObject("m_oDetailsListBox.TabIndex")));
			this.m_oToolTip.SetToolTip(this.m_oDetailsListBox, resources.GetString("m_oDetailsListBox.ToolTip"));
			this.m_oDetailsListBox.Visible = ((bool)(resources.GetObject("m_oDetailsListBox.Visible")));
			// 
			// m_oMainMenu
			// 
			this.m_oMainMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainMenu.RightToLeft")));
			// 
			// m_oStatusBar
			// 
			this.m_oStatusBar.AccessibleDescription = ((string)(resources.GetObject("m_oStatusBar.AccessibleDescription")));
			this.m_oStatusBar.AccessibleName = ((string)(resources.GetObject("m_oStatusBar.AccessibleName")));
			this.m_oStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oStatusBar.Anchor")));
			this.m_oStatusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oStatusBar.BackgroundImage")));
			this.m_oStatusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oStatusBar.Dock")));
			this.m_oStatusBar.Enabled = ((bool)(resources.GetObject("m_oStatusBar.Enabled")));
			this.m_oStatusBar.Font = ((System.Drawing.Font)(resources.GetObject("m_oStatusBar.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oStatusBar, resources.GetString("m_oStatusBar.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oStatusBar, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oStatusBar.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oStatusBar, resources.GetString("m_oStatusBar.HelpString"));
			this.m_oStatusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oStatusBar.ImeMode")));
			this.m_oStatusBar.Location = ((System.Drawing.Point)(resources.GetObject("m_oStatusBar.Location")));
			this.m_oStatusBar.Name = "m_oStatusBar";
			this.m_oStatusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oStatusBar.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oStatusBar, ((bool)(resources.GetObject("m_oStatusBar.ShowHelp"))));
			this.m_oStatusBar.Size = ((System.Drawing.Size)(resources.GetObject("m_oStatusBar.Size")));
			this.m_oStatusBar.TabIndex = ((int)(resources.GetObject("m_oStatusBar.TabIndex")));
			this.m_oStatusBar.Text = resources.GetString("m_oStatusBar.Text");
			this.m_oToolTip.SetToolTip(this.m_oStatusBar, resources.GetString("m_oStatusBar.ToolTip"));
			this.m_oStatusBar.Visible = ((bool)(resources.GetObject("m_oStatusBar.Visible")));
			// 
			// m_oToolBar
			// 
			this.m_oToolBar.AccessibleDescription = ((string)(resources.GetObject("m_oToolBar.AccessibleDescription")));
			this.m_oToolBar.AccessibleName = ((string)(resources.GetObject("m_oToolBar.AccessibleName")));
			this.m_oToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oToolBar.Anchor")));
			this.m_oToolBar.Appearance = ((System.Windows.Forms.ToolBarAppearance)(resources.GetObject("m_oToolBar.Appearance")));
			this.m_oToolBar.AutoSize = ((bool)(resources.GetObject("m_oToolBar.AutoSize")));
			this.m_oToolBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oToolBar.BackgroundImage")));
			this.m_oToolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("m_oToolBar.ButtonSize")));
			this.m_oToolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oToolBar.Dock")));
			this.m_oToolBar.DropDownArrows = ((bool)(resources.GetObject("m_oToolBar.DropDownArrows")));
			this.m_oToolBar.Enabled = ((bool)(resources.GetObject("m_oToolBar.Enabled")));
			this.m_oToolBar.Font = ((System.Drawing.Font)(resources.GetObject("m_oToolBar.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oToolBar, resources.GetString("m_oToolBar.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oToolBar, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oToolBar.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oToolBar, resources.GetString("m_oToolBar.HelpString"));
			this.m_oToolBar.ImageList = this.m_oImageList;
			this.m_oToolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oToolBar.ImeMode")));
			this.m_oToolBar.Location = ((System.Drawing.Point)(resources.GetObject("m_oToolBar.Location")));
			this.m_oToolBar.Name = "m_oToolBar";
			this.m_oToolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oToolBar.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oToolBar, ((bool)(resources.GetObject("m_oToolBar.ShowHelp"))));
			this.m_oToolBar.ShowToolTips = ((bool)(resources.GetObject("m_oToolBar.ShowToolTips")));
			this.m_oToolBar.Size = ((System.Drawing.Size)(resources.GetObject("m_oToolBar.Size")));
			this.m_oToolBar.TabIndex = ((int)(resources.GetObject("m_oToolBar.TabIndex")));
			this.m_oToolBar.TextAlign = ((System.Windows.Forms.ToolBarTextAlign)(resources.GetObject("m_oToolBar.TextAlign")));
			this.m_oToolTip.SetToolTip(this.m_oToolBar, resources.GetString("m_oToolBar.ToolTip"));
			this.m_oToolBar.Visible = ((bool)(resources.GetObject("m_oToolBar.Visible")));
			this.m_oToolBar.Wrappable = ((bool)(resources.GetObject("m_oToolBar.Wrappable")));
			// 
			// m_oImageList
			// 
			this.m_oImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_oImageList.ImageSize")));
			this.m_oImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_oHelpProvider
			// 
			this.m_oHelpProvider.HelpNamespace = resources.GetString("m_oHelpProvider.HelpNamespace");
			// 
			// m_ogrpAvailableItems
			// 
			this.m_ogrpAvailableItems.AccessibleDescription = ((string)(resources.GetObject("m_ogrpAvailableItems.AccessibleDescription")));
			this.m_ogrpAvailableItems.AccessibleName = ((string)(resources.GetObject("m_ogrpAvailableItems.AccessibleName")));
			this.m_ogrpAvailableItems.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrpAvailableItems.Anchor")));
			this.m_ogrpAvailableItems.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrpAvailableItems.BackgroundImage")));
			this.m_ogrpAvailableItems.Controls.Add(this.m_ogrp_SensorType);
			this.m_ogrpAvailableItems.Controls.Add(this.m_olblAvailable);
			this.m_ogrpAvailableItems.Controls.Add(this.m_otxtAvailable);
			this.m_ogrpAvailableItems.Controls.Add(this.m_otxtNoOfTimes);
			this.m_ogrpAvailableItems.Controls.Add(this.m_olblNoOfTimes);
			this.m_ogrpAvailableItems.Controls.Add(this.m_olstMainListView);
			this.m_ogrpAvailableItems.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrpAvailableItems.Dock")));
			this.m_ogrpAvailableItems.Enabled = ((bool)(resources.GetObject("m_ogrpAvailableItems.Enabled")));
			this.m_ogrpAvailableItems.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrpAvailableItems.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrpAvailableItems, resources.GetString("m_ogrpAvailableItems.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrpAvailableItems, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrpAvailableItems.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrpAvailableItems, resources.GetString("m_ogrpAvailableItems.HelpString"));
			this.m_ogrpAvailableItems.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrpAvailableItems.ImeMode")));
			this.m_ogrpAvailableItems.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrpAvailableItems.Location")));
			this.m_ogrpAvailableItems.Name = "m_ogrpAvailableItems";
			this.m_ogrpAvailableItems.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrpAvailableItems.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrpAvailableItems, ((bool)(resources.GetObject("m_ogrpAvailableItems.ShowHelp"))));
			this.m_ogrpAvailableItems.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrpAvailableItems.Size")));
			this.m_ogrpAvailableItems.TabIndex = ((int)(resources.GetObject("m_ogrpAvailableItems.TabIndex")));
			this.m_ogrpAvailableItems.TabStop = false;
			this.m_ogrpAvailableItems.Text = resources.GetString("m_ogrpAvailableItems.Text");
			this.m_oToolTip.SetToolTip(this.m_ogrpAvailableItems, resources.GetString("m_ogrpAvailableItems.ToolTip"));
			this.m_ogrpAvailableItems.Visible = ((bool)(resources.GetObject("m_ogrpAvailableItems.Visible")));
            // 
            // m_ogrp_SensorType
            // 
            this.m_ogrp_SensorType.AccessibleDescription = ((string)(resources.GetObject("m_ogrp_SensorType.AccessibleDescription")));
            this.m_ogrp_SensorType.AccessibleName = ((string)(resources.GetObject("m_ogrp_SensorType.AccessibleName")));
            this.m_ogrp_SensorType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_SensorType.Anchor")));
            this.m_ogrp_SensorType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_SensorType.BackgroundImage")));
            this.m_ogrp_SensorType.Controls.Add(this.m_ocmb_SensorType);
            this.m_ogrp_SensorType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_SensorType.Dock")));
            this.m_ogrp_SensorType.Enabled = ((bool)(resources.GetObject("m_ogrp_SensorType.Enabled")));
            this.m_ogrp_SensorType.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_SensorType.Font")));
            this.m_oHelpProvider.SetHelpKeyword(this.m_ogrp_SensorType, resources.GetString("m_ogrp_SensorType.HelpKeyword"));
            this.m_oHelpProvider.SetHelpNavigator(this.m_ogrp_SensorType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrp_SensorType.HelpNavigator"))));
            this.m_oHelpProvider.SetHelpString(this.m_ogrp_SensorType, resources.GetString("m_ogrp_SensorType.HelpString"));
            this.m_ogrp_SensorType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_SensorType.ImeMode")));
            this.m_ogrp_SensorType.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_SensorType.Location")));
            this.m_ogrp_SensorType.Name = "m_ogrp_SensorType";
            this.m_ogrp_SensorType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_SensorType.RightToLeft")));
            this.m_oHelpProvider.SetShowHelp(this.m_ogrp_SensorType, ((bool)(resources.GetObject("m_ogrp_SensorType.ShowHelp"))));
            this.m_ogrp_SensorType.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_SensorType.Size")));
            this.m_ogrp_SensorType.TabIndex = ((int)(resources.GetObject("m_ogrp_SensorType.TabIndex")));
            this.m_ogrp_SensorType.TabStop = false;
            this.m_ogrp_SensorType.Text = resources.GetString("m_ogrp_SensorType.Text");
            this.m_oToolTip.SetToolTip(this.m_ogrp_SensorType, resources.GetString("m_ogrp_SensorType.ToolTip"));
            this.m_ogrp_SensorType.Visible = ((bool)(resources.GetObject("m_ogrp_SensorType.Visible")));
            // 
            // m_ocmb_SensorType
            // 
            this.m_ocmb_SensorType.AccessibleDescription = ((string)(resources.GetObject("m_ocmb_SensorType.AccessibleDescription")));
            this.m_ocmb_SensorType.AccessibleName = ((string)(resources.GetObject("m_ocmb_SensorType.AccessibleName")));
            this.m_ocmb_SensorType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_SensorType.Anchor")));
            this.m_ocmb_SensorType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_SensorType.BackgroundImage")));
            this.m_ocmb_SensorType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_SensorType.Dock")));
            this.m_ocmb_SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ocmb_SensorType.Enabled = ((bool)(resources.GetObject("m_ocmb_SensorType.Enabled")));
            this.m_ocmb_SensorType.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_SensorType.Font")));
            this.m_oHelpProvider.SetHelpKeyword(this.m_ocmb_SensorType, resources.GetString("m_ocmb_SensorType.HelpKeyword"));
            this.m_oHelpProvider.SetHelpNavigator(this.m_ocmb_SensorType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ocmb_SensorType.HelpNavigator"))));
            this.m_oHelpProvider.SetHelpString(this.m_ocmb_SensorType, resources.GetString("m_ocmb_SensorType.HelpString"));
            this.m_ocmb_SensorType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_SensorType.ImeMode")));
            this.m_ocmb_SensorType.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_SensorType.IntegralHeight")));
            this.m_ocmb_SensorType.ItemHeight = ((int)(resources.GetObject("m_ocmb_SensorType.ItemHeight")));
            this.m_ocmb_SensorType.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_SensorType.Location")));
            this.m_ocmb_SensorType.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_SensorType.MaxDropDownItems")));
            this.m_ocmb_SensorType.MaxLength = ((int)(resources.GetObject("m_ocmb_SensorType.MaxLength")));
            this.m_ocmb_SensorType.Name = "m_ocmb_SensorType";
            this.m_ocmb_SensorType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_SensorType.RightToLeft")));
            this.m_oHelpProvider.SetShowHelp(this.m_ocmb_SensorType, ((bool)(resources.GetObject("m_ocmb_SensorType.ShowHelp"))));
            this.m_ocmb_SensorType.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_SensorType.Size")));
            this.m_ocmb_SensorType.TabIndex = ((int)(resources.GetObject("m_ocmb_SensorType.TabIndex")));
            this.m_ocmb_SensorType.Text = resources.GetString("m_ocmb_SensorType.Text");
            this.m_oToolTip.SetToolTip(this.m_ocmb_SensorType, resources.GetString("m_ocmb_SensorType.ToolTip"));
            this.m_ocmb_SensorType.Visible = ((bool)(resources.GetObject("m_ocmb_SensorType.Visible")));
			// 
			// m_olblAvailable
			// 
			this.m_olblAvailable.AccessibleDescription = ((string)(resources.GetObject("m_olblAvailable.AccessibleDescription")));
			this.m_olblAvailable.AccessibleName = ((string)(resources.GetObject("m_olblAvailable.AccessibleName")));
			this.m_olblAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olblAvailable.Anchor")));
			this.m_olblAvailable.AutoSize = ((bool)(resources.GetObject("m_olblAvailable.AutoSize")));
			this.m_olblAvailable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olblAvailable.Dock")));
			this.m_olblAvailable.Enabled = ((bool)(resources.GetObject("m_olblAvailable.Enabled")));
			this.m_olblAvailable.Font = ((System.Drawing.Font)(resources.GetObject("m_olblAvailable.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olblAvailable, resources.GetString("m_olblAvailable.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olblAvailable, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olblAvailable.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olblAvailable, resources.GetString("m_olblAvailable.HelpString"));
			this.m_olblAvailable.Image = ((System.Drawing.Image)(resources.GetObject("m_olblAvailable.Image")));
			this.m_olblAvailable.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblAvailable.ImageAlign")));
			this.m_olblAvailable.ImageIndex = ((int)(resources.GetObject("m_olblAvailable.ImageIndex")));
			this.m_olblAvailable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olblAvailable.ImeMode")));
			this.m_olblAvailable.Location = ((System.Drawing.Point)(resources.GetObject("m_olblAvailable.Location")));
			this.m_olblAvailable.Name = "m_olblAvailable";
			this.m_olblAvailable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olblAvailable.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olblAvailable, ((bool)(resources.GetObject("m_olblAvailable.ShowHelp"))));
			this.m_olblAvailable.Size = ((System.Drawing.Size)(resources.GetObject("m_olblAvailable.Size")));
			this.m_olblAvailable.TabIndex = ((int)(resources.GetObject("m_olblAvailable.TabIndex")));
			this.m_olblAvailable.Text = resources.GetString("m_olblAvailable.Text");
			this.m_olblAvailable.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblAvailable.TextAlign")));
			this.m_oToolTip.SetToolTip(this.m_olblAvailable, resources.GetString("m_olblAvailable.ToolTip"));
			this.m_olblAvailable.Visible = ((bool)(resources.GetObject("m_olblAvailable.Visible")));
			// 
			// m_otxtAvailable
			// 
			this.m_otxtAvailable.AccessibleDescription = ((string)(resources.GetObject("m_otxtAvailable.AccessibleDescription")));
			this.m_otxtAvailable.AccessibleName = ((string)(resources.GetObject("m_otxtAvailable.AccessibleName")));
			this.m_otxtAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxtAvailable.Anchor")));
			this.m_otxtAvailable.AutoSize = ((bool)(resources.GetObject("m_otxtAvailable.AutoSize")));
			this.m_otxtAvailable.BackColor = System.Drawing.SystemColors.Control;
			this.m_otxtAvailable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxtAvailable.BackgroundImage")));
			this.m_otxtAvailable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxtAvailable.Dock")));
			this.m_otxtAvailable.Enabled = ((bool)(resources.GetObject("m_otxtAvailable.Enabled")));
			this.m_otxtAvailable.Font = ((System.Drawing.Font)(resources.GetObject("m_otxtAvailable.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_otxtAvailable, resources.GetString("m_otxtAvailable.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_otxtAvailable, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_otxtAvailable.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_otxtAvailable, resources.GetString("m_otxtAvailable.HelpString"));
			this.m_otxtAvailable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxtAvailable.ImeMode")));
			this.m_otxtAvailable.Location = ((System.Drawing.Point)(resources.GetObject("m_otxtAvailable.Location")));
			this.m_otxtAvailable.MaxLength = ((int)(resources.GetObject("m_otxtAvailable.MaxLength")));
			this.m_otxtAvailable.Multiline = ((bool)(resources.GetObject("m_otxtAvailable.Multiline")));
			this.m_otxtAvailable.Name = "m_otxtAvailable";
			this.m_otxtAvailable.PasswordChar = ((char)(resources.GetObject("m_otxtAvailable.PasswordChar")));
			this.m_otxtAvailable.ReadOnly = true;
			this.m_otxtAvailable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxtAvailable.RightToLeft")));
			this.m_otxtAvailable.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxtAvailable.ScrollBars")));
			this.m_oHelpProvider.SetShowHelp(this.m_otxtAvailable, ((bool)(resources.GetObject("m_otxtAvailable.ShowHelp"))));
			this.m_otxtAvailable.Size = ((System.Drawing.Size)(resources.GetObject("m_otxtAvailable.Size")));
			this.m_otxtAvailable.TabIndex = ((int)(resources.GetObject("m_otxtAvailable.TabIndex")));
			this.m_otxtAvailable.Text = resources.GetString("m_otxtAvailable.Text");
			this.m_otxtAvailable.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxtAvailable.TextAlign")));
			this.m_oToolTip.SetToolTip(this.m_otxtAvailable, resources.GetString("m_otxtAvailable.ToolTip"));
			this.m_otxtAvailable.Visible = ((bool)(resources.GetObject("m_otxtAvailable.Visible")));
			this.m_otxtAvailable.WordWrap = ((bool)(resources.GetObject("m_otxtAvailable.WordWrap")));
			// 
			// m_otxtNoOfTimes
			// 
			this.m_otxtNoOfTimes.AccessibleDescription = ((string)(resources.GetObject("m_otxtNoOfTimes.AccessibleDescription")));
			this.m_otxtNoOfTimes.AccessibleName = ((string)(resources.GetObject("m_otxtNoOfTimes.AccessibleName")));
			this.m_otxtNoOfTimes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxtNoOfTimes.Anchor")));
			this.m_otxtNoOfTimes.AutoSize = ((bool)(resources.GetObject("m_otxtNoOfTimes.AutoSize")));
			this.m_otxtNoOfTimes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxtNoOfTimes.BackgroundImage")));
			this.m_otxtNoOfTimes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxtNoOfTimes.Dock")));
			this.m_otxtNoOfTimes.Enabled = ((bool)(resources.GetObject("m_otxtNoOfTimes.Enabled")));
			this.m_otxtNoOfTimes.Font = ((System.Drawing.Font)(resources.GetObject("m_otxtNoOfTimes.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_otxtNoOfTimes, resources.GetString("m_otxtNoOfTimes.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_otxtNoOfTimes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_otxtNoOfTimes.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_otxtNoOfTimes, resources.GetString("m_otxtNoOfTimes.HelpString"));
			this.m_otxtNoOfTimes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxtNoOfTimes.ImeMode")));
			this.m_otxtNoOfTimes.Location = ((System.Drawing.Point)(resources.GetObject("m_otxtNoOfTimes.Location")));
			this.m_otxtNoOfTimes.MaxLength = ((int)(resources.GetObject("m_otxtNoOfTimes.MaxLength")));
			this.m_otxtNoOfTimes.Multiline = ((bool)(resources.GetObject("m_otxtNoOfTimes.Multiline")));
			this.m_otxtNoOfTimes.Name = "m_otxtNoOfTimes";
			this.m_otxtNoOfTimes.PasswordChar = ((char)(resources.GetObject("m_otxtNoOfTimes.PasswordChar")));
			this.m_otxtNoOfTimes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxtNoOfTimes.RightToLeft")));
			this.m_otxtNoOfTimes.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxtNoOfTimes.ScrollBars")));
			this.m_oHelpProvider.SetShowHelp(this.m_otxtNoOfTimes, ((bool)(resources.GetObject("m_otxtNoOfTimes.ShowHelp"))));
			this.m_otxtNoOfTimes.Size = ((System.Drawing.Size)(resources.GetObject("m_otxtNoOfTimes.Size")));
			this.m_otxtNoOfTimes.TabIndex = ((int)(resources.GetObject("m_otxtNoOfTimes.TabIndex")));
			this.m_otxtNoOfTimes.Text = resources.GetString("m_otxtNoOfTimes.Text");
			this.m_otxtNoOfTimes.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxtNoOfTimes.TextAlign")));
			this.m_oToolTip.SetToolTip(this.m_otxtNoOfTimes, resources.GetString("m_otxtNoOfTimes.ToolTip"));
			this.m_otxtNoOfTimes.Visible = ((bool)(resources.GetObject("m_otxtNoOfTimes.Visible")));
			this.m_otxtNoOfTimes.WordWrap = ((bool)(resources.GetObject("m_otxtNoOfTimes.WordWrap")));
			this.m_otxtNoOfTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxtNoOfTimes_KeyPress);
			// 
			// m_olblNoOfTimes
			// 
			this.m_olblNoOfTimes.AccessibleDescription = ((string)(resources.GetObject("m_olblNoOfTimes.AccessibleDescription")));
			this.m_olblNoOfTimes.AccessibleName = ((string)(resources.GetObject("m_olblNoOfTimes.AccessibleName")));
			this.m_olblNoOfTimes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olblNoOfTimes.Anchor")));
			this.m_olblNoOfTimes.AutoSize = ((bool)(resources.GetObject("m_olblNoOfTimes.AutoSize")));
			this.m_olblNoOfTimes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olblNoOfTimes.Dock")));
			this.m_olblNoOfTimes.Enabled = ((bool)(resources.GetObject("m_olblNoOfTimes.Enabled")));
			this.m_olblNoOfTimes.Font = ((System.Drawing.Font)(resources.GetObject("m_olblNoOfTimes.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olblNoOfTimes, resources.GetString("m_olblNoOfTimes.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olblNoOfTimes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olblNoOfTimes.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olblNoOfTimes, resources.GetString("m_olblNoOfTimes.HelpString"));
			this.m_olblNoOfTimes.Image = ((System.Drawing.Image)(resources.GetObject("m_olblNoOfTimes.Image")));
			this.m_olblNoOfTimes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblNoOfTimes.ImageAlign")));
			this.m_olblNoOfTimes.ImageIndex = ((int)(resources.GetObject("m_olblNoOfTimes.ImageIndex")));
			this.m_olblNoOfTimes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olblNoOfTimes.ImeMode")));
			this.m_olblNoOfTimes.Location = ((System.Drawing.Point)(resources.GetObject("m_olblNoOfTimes.Location")));
			this.m_olblNoOfTimes.Name = "m_olblNoOfTimes";
			this.m_olblNoOfTimes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olblNoOfTimes.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olblNoOfTimes, ((bool)(resources.GetObject("m_olblNoOfTimes.ShowHelp"))));
			this.m_olblNoOfTimes.Size = ((System.Drawing.Size)(resources.GetObject("m_olblNoOfTimes.Size")));
			this.m_olblNoOfTimes.TabIndex = ((int)(resources.GetObject("m_olblNoOfTimes.TabIndex")));
			this.m_olblNoOfTimes.Text = resources.GetString("m_olblNoOfTimes.Text");
			this.m_olblNoOfTimes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblNoOfTimes.TextAlign")));
			this.m_oToolTip.SetToolTip(this.m_olblNoOfTimes, resources.GetString("m_olblNoOfTimes.ToolTip"));
			this.m_olblNoOfTimes.Visible = ((bool)(resources.GetObject("m_olblNoOfTimes.Visible")));
			// 
			// m_olstMainListView
			// 
			this.m_olstMainListView.AccessibleDescription = ((string)(resources.GetObject("m_olstMainListView.AccessibleDescription")));
			this.m_olstMainListView.AccessibleName = ((string)(resources.GetObject("m_olstMainListView.AccessibleName")));
			this.m_olstMainListView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_olstMainListView.Alignment")));
			this.m_olstMainListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olstMainListView.Anchor")));
			this.m_olstMainListView.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(233)), ((System.Byte)(244)));
			this.m_olstMainListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_olstMainListView.BackgroundImage")));
			this.m_olstMainListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olstMainListView.Dock")));
			this.m_olstMainListView.Enabled = ((bool)(resources.GetObject("m_olstMainListView.Enabled")));
			this.m_olstMainListView.Font = ((System.Drawing.Font)(resources.GetObject("m_olstMainListView.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olstMainListView, resources.GetString("m_olstMainListView.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olstMainListView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olstMainListView.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olstMainListView, resources.GetString("m_olstMainListView.HelpString"));
			this.m_olstMainListView.HideSelection = false;
			this.m_olstMainListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olstMainListView.ImeMode")));
			this.m_olstMainListView.LabelWrap = ((bool)(resources.GetObject("m_olstMainListView.LabelWrap")));
			this.m_olstMainListView.Location = ((System.Drawing.Point)(resources.GetObject("m_olstMainListView.Location")));
			this.m_olstMainListView.MultiSelect = false;
			this.m_olstMainListView.Name = "m_olstMainListView";
			this.m_olstMainListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olstMainListView.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olstMainListView, ((bool)(resources.GetObject("m_olstMainListView.ShowHelp"))));
			this.m_olstMainListView.Size = ((System.Drawing.Size)(resources.GetObject("m_olstMainListView.Size")));
			this.m_olstMainListView.TabIndex = ((int)(resources.GetObject("m_olstMainListView.TabIndex")));
			this.m_olstMainListView.Text = resources.GetString("m_olstMainListView.Text");
			this.m_oToolTip.SetToolTip(this.m_olstMainListView, resources.GetString("m_olstMainListView.ToolTip"));
			this.m_olstMainListView.Visible = ((bool)(resources.GetObject("m_olstMainListView.Visible")));
			this.m_olstMainListView.Click += new System.EventHandler(this.m_olstMainListView_Click);
			this.m_olstMainListView.DoubleClick += new System.EventHandler(this.m_olstMainListView_DoubleClick);
			this.m_olstMainListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_olstMainListView_KeyUp);
			this.m_olstMainListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_olstMainListView_ItemDrag);
			this.m_olstMainListView.SelectedIndexChanged += new System.EventHandler(this.m_olstMainListView_SelectedIndexChanged);
			// 
			// m_oGrpAvailablepanel
			// 
			this.m_oGrpAvailablepanel.AccessibleDescription = ((string)(resources.GetObject("m_oGrpAvailablepanel.AccessibleDescription")));
			this.m_oGrpAvailablepanel.AccessibleName = ((string)(resources.GetObject("m_oGrpAvailablepanel.AccessibleName")));
			this.m_oGrpAvailablepanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oGrpAvailablepanel.Anchor")));
			this.m_oGrpAvailablepanel.AutoScroll = ((bool)(resources.GetObject("m_oGrpAvailablepanel.AutoScroll")));
			this.m_oGrpAvailablepanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oGrpAvailablepanel.AutoScrollMargin")));
			this.m_oGrpAvailablepanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oGrpAvailablepanel.AutoScrollMinSize")));
			this.m_oGrpAvailablepanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oGrpAvailablepanel.BackgroundImage")));
			this.m_oGrpAvailablepanel.Controls.Add(this.m_oOK);
			this.m_oGrpAvailablepanel.Controls.Add(this.m_oSave);
			this.m_oGrpAvailablepanel.Controls.Add(this.m_oCancel);
			this.m_oGrpAvailablepanel.Controls.Add(this.m_ogrpAvailableItems);
			this.m_oGrpAvailablepanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oGrpAvailablepanel.Dock")));
			this.m_oGrpAvailablepanel.Enabled = ((bool)(resources.GetObject("m_oGrpAvailablepanel.Enabled")));
			this.m_oGrpAvailablepanel.Font = ((System.Drawing.Font)(resources.GetObject("m_oGrpAvailablepanel.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oGrpAvailablepanel, resources.GetString("m_oGrpAvailablepanel.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oGrpAvailablepanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oGrpAvailablepanel.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oGrpAvailablepanel, resources.GetString("m_oGrpAvailablepanel.HelpString"));
			this.m_oGrpAvailablepanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oGrpAvailablepanel.ImeMode")));
			this.m_oGrpAvailablepanel.Location = ((System.Drawing.Point)(resources.GetObject("m_oGrpAvailablepanel.Location")));
			this.m_oGrpAvailablepanel.Name = "m_oGrpAvailablepanel";
			this.m_oGrpAvailablepanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oGrpAvailablepanel.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oGrpAvailablepanel, ((bool)(resources.GetObject("m_oGrpAvailablepanel.ShowHelp"))));
			this.m_oGrpAvailablepanel.Size = ((System.Drawing.Size)(resources.GetObject("m_oGrpAvailablepanel.Size")));
			this.m_oGrpAvailablepanel.TabIndex = ((int)(resources.GetObject("m_oGrpAvailablepanel.TabIndex")));
			this.m_oGrpAvailablepanel.Text = resources.GetString("m_oGrpAvailablepanel.Text");
			this.m_oToolTip.SetToolTip(this.m_oGrpAvailablepanel, resources.GetString("m_oGrpAvailablepanel.ToolTip"));
			this.m_oGrpAvailablepanel.Visible = ((bool)(resources.GetObject("m_oGrpAvailablepanel.Visible")));
			// 
			// m_oOK
			// 
			this.m_oOK.AccessibleDescription = ((string)(resources.GetObject("m_oOK.AccessibleDescription")));
			this.m_oOK.AccessibleName = ((string)(resources.GetObject("m_oOK.AccessibleName")));
			this.m_oOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOK.Anchor")));
			this.m_oOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOK.BackgroundImage")));
			this.m_oOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOK.Dock")));
			this.m_oOK.Enabled = ((bool)(resources.GetObject("m_oOK.Enabled")));
			this.m_oOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oOK.FlatStyle")));
			this.m_oOK.Font = ((System.Drawing.Font)(resources.GetObject("m_oOK.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oOK, resources.GetString("m_oOK.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oOK, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oOK.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oOK, resources.GetString("m_oOK.HelpString"));
			this.m_oOK.Image = ((System.Drawing.Image)(resources.GetObject("m_oOK.Image")));
			this.m_oOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOK.ImageAlign")));
			this.m_oOK.ImageIndex = ((int)(resources.GetObject("m_oOK.ImageIndex")));
			this.m_oOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOK.ImeMode")));
			this.m_oOK.Location = ((System.Drawing.Point)(resources.GetObject("m_oOK.Location")));
			this.m_oOK.Name = "m_oOK";
			this.m_oOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOK.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oOK, ((bool)(resources.GetObject("m_oOK.ShowHelp"))));
			this.m_oOK.Size = ((System.Drawing.Size)(resources.GetObject("m_oOK.Size")));
			this.m_oOK.TabIndex = ((int)(resources.GetObject("m_oOK.TabIndex")));
			this.m_oOK.Tag = "OK";
			this.m_oOK.Text = resources.GetString("m_oOK.Text");
			this.m_oOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOK.TextAlign")));
			this.m_oToolTip.SetToolTip(this.m_oOK, resources.GetString("m_oOK.ToolTip"));
			this.m_oOK.Visible = ((bool)(resources.GetObject("m_oOK.Visible")));
			this.m_oOK.Click += new System.EventHandler(this.m_oOK_Click);
			// 
			// m_oSave
			// 
			this.m_oSave.AccessibleDescription = ((string)(resources.GetObject("m_oSave.AccessibleDescription")));
			this.m_oSave.AccessibleName = ((string)(resources.GetObject("m_oSave.AccessibleName")));
			this.m_oSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oSave.Anchor")));
			this.m_oSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oSave.BackgroundImage")));
			this.m_oSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oSave.Dock")));
			this.m_oSave.Enabled = ((bool)(resources.GetObject("m_oSave.Enabled")));
			this.m_oSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oSave.FlatStyle")));
			this.m_oSave.Font = ((System.Drawing.Font)(resources.GetObject("m_oSave.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oSave, resources.GetString("m_oSave.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oSave, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oSave.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oSave, resources.GetString("m_oSave.HelpString"));
			this.m_oSave.Image = ((System.Drawing.Image)(resources.GetObject("m_oSave.Image")));
			this.m_oSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oSave.ImageAlign")));
			this.m_oSave.ImageIndex = ((int)(resources.GetObject("m_oSave.ImageIndex")));
			this.m_oSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oSave.ImeMode")));
			this.m_oSave.Location = ((System.Drawing.Point)(resources.GetObject("m_oSave.Location")));
			this.m_oSave.Name = "m_oSave";
			this.m_oSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oSave.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oSave, ((bool)(resources.GetObject("m_oSave.ShowHelp"))));
			this.m_oSave.Size = ((System.Drawing.Size)(resources.GetObject("m_oSave.Size")));
			this.m_oSave.TabIndex = ((int)(resources.GetObject("m_oSave.TabIndex")));
			this.m_oSave.Tag = "SAVE";
			this.m_oSave.Text = resources.GetString("m_oSave.Text");
			this.m_oSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oSave.TextAlign")));
			this.m_oToolTip.SetToolTip(this.m_oSave, resources.GetString("m_oSave.ToolTip"));
			this.m_oSave.Visible = ((bool)(resources.GetObject("m_oSave.Visible")));
			this.m_oSave.Click += new System.EventHandler(this.m_oSave_Click);
			// 
			// m_oCancel
			// 
			this.m_oCancel.AccessibleDescription = ((string)(resources.GetObject("m_oCancel.AccessibleDescription")));
			this.m_oCancel.AccessibleName = ((string)(resources.GetObject("m_oCancel.AccessibleName")));
			this.m_oCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCancel.Anchor")));
			this.m_oCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCancel.BackgroundImage")));
			this.m_oCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCancel.Dock")));
			this.m_oCancel.Enabled = ((bool)(resources.GetObject("m_oCancel.Enabled")));
			this.m_oCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oCancel.FlatStyle")));
			this.m_oCancel.Font = ((System.Drawing.Font)(resources.GetObject("m_oCancel.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oCancel, resources.GetString("m_oCancel.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oCancel.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oCancel, resources.GetString("m_oCancel.HelpString"));
			this.m_oCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_oCancel.Image")));
			this.m_oCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCancel.ImageAlign")));
			this.m_oCancel.ImageIndex = ((int)(resources.GetObject("m_oCancel.ImageIndex")));
			this.m_oCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCancel.ImeMode")));
			this.m_oCancel.Location = ((System.Drawing.Point)(resources.GetObject("m_oCancel.Location")));
			this.m_oCancel.Name = "m_oCancel";
			this.m_oCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCancel.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oCancel, ((bool)(resources.GetObject("m_oCancel.ShowHelp"))));
			this.m_oCancel.Size = ((System.Drawing.Size)(resources.GetObject("m_oCancel.Size")));
			this.m_oCancel.TabIndex = ((int)(resources.GetObject("m_oCancel.TabIndex")));
			this.m_oCancel.Tag = "CANCEL";
			this.m_oCancel.Text = resources.GetString("m_oCancel.Text");
			this.m_oCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCancel.TextAlign")));
			this.m_oToolTip.SetToolTip(this.m_oCancel, resources.GetString("m_oCancel.ToolTip"));
			this.m_oCancel.Visible = ((bool)(resources.GetObject("m_oCancel.Visible")));
			this.m_oCancel.Click += new System.EventHandler(this.m_oCancel_Click);
			// 
			// m_osplitter1
			// 
			this.m_osplitter1.AccessibleDescription = ((string)(resources.GetObject("m_osplitter1.AccessibleDescription")));
			this.m_osplitter1.AccessibleName = ((string)(resources.GetObject("m_osplitter1.AccessibleName")));
			this.m_osplitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_osplitter1.Anchor")));
			this.m_osplitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_osplitter1.BackgroundImage")));
			this.m_osplitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_osplitter1.Dock")));
			this.m_osplitter1.Enabled = ((bool)(resources.GetObject("m_osplitter1.Enabled")));
			this.m_osplitter1.Font = ((System.Drawing.Font)(resources.GetObject("m_osplitter1.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_osplitter1, resources.GetString("m_osplitter1.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_osplitter1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_osplitter1.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_osplitter1, resources.GetString("m_osplitter1.HelpString"));
			this.m_osplitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_osplitter1.ImeMode")));
			this.m_osplitter1.Location = ((System.Drawing.Point)(resources.GetObject("m_osplitter1.Location")));
			this.m_osplitter1.MinExtra = ((int)(resources.GetObject("m_osplitter1.MinExtra")));
			this.m_osplitter1.MinSize = ((int)(resources.GetObject("m_osplitter1.MinSize")));
			this.m_osplitter1.Name = "m_osplitter1";
			this.m_osplitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_osplitter1.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_osplitter1, ((bool)(resources.GetObject("m_osplitter1.ShowHelp"))));
			this.m_osplitter1.Size = ((System.Drawing.Size)(resources.GetObject("m_osplitter1.Size")));
			this.m_osplitter1.TabIndex = ((int)(resources.GetObject("m_osplitter1.TabIndex")));
			this.m_osplitter1.TabStop = false;
			this.m_oToolTip.SetToolTip(this.m_osplitter1, resources.GetString("m_osplitter1.ToolTip"));
			this.m_osplitter1.Visible = ((bool)(resources.GetObject("m_osplitter1.Visible")));
			// 
			// m_oTreeviewPanel
			// 
			this.m_oTreeviewPanel.AccessibleDescription = ((string)(resources.GetObject("m_oTreeviewPanel.AccessibleDescription")));
			this.m_oTreeviewPanel.AccessibleName = ((string)(resources.GetObject("m_oTreeviewPanel.AccessibleName")));
			this.m_oTreeviewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oTreeviewPanel.Anchor")));
			this.m_oTreeviewPanel.AutoScroll = ((bool)(resources.GetObject("m_oTreeviewPanel.AutoScroll")));
			this.m_oTreeviewPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oTreeviewPanel.AutoScrollMargin")));
			this.m_oTreeviewPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oTreeviewPanel.AutoScrollMinSize")));
			this.m_oTreeviewPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oTreeviewPanel.BackgroundImage")));
			this.m_oTreeviewPanel.Controls.Add(this.m_olblActualPanelName);
			this.m_oTreeviewPanel.Controls.Add(this.m_olblAccountName);
			this.m_oTreeviewPanel.Controls.Add(this.m_otvMainTreeView);
			this.m_oTreeviewPanel.Controls.Add(this.m_ogrpDetails);
			this.m_oTreeviewPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oTreeviewPanel.Dock")));
			this.m_oTreeviewPanel.Enabled = ((bool)(resources.GetObject("m_oTreeviewPanel.Enabled")));
			this.m_oTreeviewPanel.Font = ((System.Drawing.Font)(resources.GetObject("m_oTreeviewPanel.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oTreeviewPanel, resources.GetString("m_oTreeviewPanel.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oTreeviewPanel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oTreeviewPanel.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oTreeviewPanel, resources.GetString("m_oTreeviewPanel.HelpString"));
			this.m_oTreeviewPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oTreeviewPanel.ImeMode")));
			this.m_oTreeviewPanel.Location = ((System.Drawing.Point)(resources.GetObject("m_oTreeviewPanel.Location")));
			this.m_oTreeviewPanel.Name = "m_oTreeviewPanel";
			this.m_oTreeviewPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oTreeviewPanel.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oTreeviewPanel, ((bool)(resources.GetObject("m_oTreeviewPanel.ShowHelp"))));
			this.m_oTreeviewPanel.Size = ((System.Drawing.Size)(resources.GetObject("m_oTreeviewPanel.Size")));
			this.m_oTreeviewPanel.TabIndex = ((int)(resources.GetObject("m_oTreeviewPanel.TabIndex")));
			this.m_oTreeviewPanel.Text = resources.GetString("m_oTreeviewPanel.Text");
			this.m_oToolTip.SetToolTip(this.m_oTreeviewPanel, resources.GetString("m_oTreeviewPanel.ToolTip"));
			this.m_oTreeviewPanel.Visible = ((bool)(resources.GetObject("m_oTreeviewPanel.Visible")));
			// 
			// m_olblActualPanelName
			// 
			this.m_olblActualPanelName.AccessibleDescription = ((string)(resources.GetObject("m_olblActualPanelName.AccessibleDescription")));
			this.m_olblActualPanelName.AccessibleName = ((string)(resources.GetObject("m_olblActualPanelName.AccessibleName")));
			this.m_olblActualPanelName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olblActualPanelName.Anchor")));
			this.m_olblActualPanelName.AutoSize = ((bool)(resources.GetObject("m_olblActualPanelName.AutoSize")));
			this.m_olblActualPanelName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olblActualPanelName.Dock")));
			this.m_olblActualPanelName.Enabled = ((bool)(resources.GetObject("m_olblActualPanelName.Enabled")));
			this.m_olblActualPanelName.Font = ((System.Drawing.Font)(resources.GetObject("m_olblActualPanelName.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olblActualPanelName, resources.GetString("m_olblActualPanelName.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olblActualPanelName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olblActualPanelName.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olblActualPanelName, resources.GetString("m_olblActualPanelName.HelpString"));
			this.m_olblActualPanelName.Image = ((System.Drawing.Image)(resources.GetObject("m_olblActualPanelName.Image")));
			this.m_olblActualPanelName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblActualPanelName.ImageAlign")));
			this.m_olblActualPanelName.ImageIndex = ((int)(resources.GetObject("m_olblActualPanelName.ImageIndex")));
			this.m_olblActualPanelName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olblActualPanelName.ImeMode")));
			this.m_olblActualPanelName.Location = ((System.Drawing.Point)(resources.GetObject("m_olblActualPanelName.Location")));
			this.m_olblActualPanelName.Name = "m_olblActualPanelName";
			this.m_olblActualPanelName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olblActualPanelName.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olblActualPanelName, ((bool)(resources.GetObject("m_olblActualPanelName.ShowHelp"))));
			this.m_olblActualPanelName.Size = ((System.Drawing.Size)(resources.GetObject("m_olblActualPanelName.Size")));
			this.m_olblActualPanelName.TabIndex = ((int)(resources.GetObject("m_olblActualPanelName.TabIndex")));
			this.m_olblActualPanelName.Text = resources.GetString("m_olblActualPanelName.Text");
			this.m_olblActualPanelName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblActualPanelName.TextAlign")));
			this.m_oToolTip.SetToolTip(this.m_olblActualPanelName, resources.GetString("m_olblActualPanelName.ToolTip"));
			this.m_olblActualPanelName.Visible = ((bool)(resources.GetObject("m_olblActualPanelName.Visible")));
			// 
			// m_olblAccountName
			// 
			this.m_olblAccountName.AccessibleDescription = ((string)(resources.GetObject("m_olblAccountName.AccessibleDescription")));
			this.m_olblAccountName.AccessibleName = ((string)(resources.GetObject("m_olblAccountName.AccessibleName")));
			this.m_olblAccountName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olblAccountName.Anchor")));
			this.m_olblAccountName.AutoSize = ((bool)(resources.GetObject("m_olblAccountName.AutoSize")));
			this.m_olblAccountName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olblAccountName.Dock")));
			this.m_olblAccountName.Enabled = ((bool)(resources.GetObject("m_olblAccountName.Enabled")));
			this.m_olblAccountName.Font = ((System.Drawing.Font)(resources.GetObject("m_olblAccountName.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olblAccountName, resources.GetString("m_olblAccountName.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olblAccountName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olblAccountName.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olblAccountName, resources.GetString("m_olblAccountName.HelpString"));
			this.m_olblAccountName.Image = ((System.Drawing.Image)(resources.GetObject("m_olblAccountName.Image")));
			this.m_olblAccountName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblAccountName.ImageAlign")));
			this.m_olblAccountName.ImageIndex = ((int)(resources.GetObject("m_olblAccountName.ImageIndex")));
			this.m_olblAccountName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olblAccountName.ImeMode")));
			this.m_olblAccountName.Location = ((System.Drawing.Point)(resources.GetObject("m_olblAccountName.Location")));
			this.m_olblAccountName.Name = "m_olblAccountName";
			this.m_olblAccountName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olblAccountName.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olblAccountName, ((bool)(resources.GetObject("m_olblAccountName.ShowHelp"))));
			this.m_olblAccountName.Size = ((System.Drawing.Size)(resources.GetObject("m_olblAccountName.Size")));
			this.m_olblAccountName.TabIndex = ((int)(resources.GetObject("m_olblAccountName.TabIndex")));
			this.m_olblAccountName.Text = resources.GetString("m_olblAccountName.Text");
			this.m_olblAccountName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblAccountName.TextAlign")));
			this.m_oToolTip.SetToolTip(this.m_olblAccountName, resources.GetString("m_olblAccountName.ToolTip"));
			this.m_olblAccountName.Visible = ((bool)(resources.GetObject("m_olblAccountName.Visible")));
			// 
			// CGenericFrmPanelView
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oTreeviewPanel);
			this.Controls.Add(this.m_osplitter1);
			this.Controls.Add(this.m_oGrpAvailablepanel);
			this.Controls.Add(this.m_oToolBar);
			this.Controls.Add(this.m_oStatusBar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.Menu = this.m_oMainMenu;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CGenericFrmPanelView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.m_oToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CGenericFrmPanelView_KeyDown);
			this.Resize += new System.EventHandler(this.CGenericFrmPanelView_Resize);
			this.EnabledChanged += new System.EventHandler(this.CGenericFrmPanelView_EnabledChanged);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CGenericFrmPanelView_Closing);
			this.Load += new System.EventHandler(this.CGenericFrmPanelView_Load);
			this.m_ogrpDetails.ResumeLayout(false);
			this.m_ogrpAvailableItems.ResumeLayout(false);
            this.m_ogrp_SensorType.ResumeLayout(false);
			this.m_oGrpAvailablepanel.ResumeLayout(false);
			this.m_oTreeviewPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Eventhandlers

		#region Eventhandlers of button controls
		// Tag values for Ok/Save/Cancel have been set in the InitializeComponent
		#region Event handler for button SAVE click
		/// <summary>
		/// Event handler for button SAVE click
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the button control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_oSave_Click(object sender, System.EventArgs e)
		{
			// The flag is cleared before the call, so afterwards it shows only whether the save
			// itself left changes behind. The "SAVE" tag comes from InitializeComponent.
			m_oEnv.m_bConfigFileChanged = false;
            m_oNodeControl.ProcessPanelViewButtonPress(m_oSave.Tag.ToString());
			// Save stays enabled if processing marked changes again or the file is still a new CMS
			// file. For example, a successful save of an existing file leaves both false and
			// disables the button.
			if((m_oEnv.m_bConfigFileChanged == false) && (m_oEnv.CMSNewFile == false))
			{
				m_oSave.Enabled = false;
			}
			else
			{
				m_oSave.Enabled = true;
			}
			// Cleared again so CheckForButtonEnabling, run by later handlers, starts without the
			// flag.
			m_oEnv.m_bConfigFileChanged = false;
		}
		#endregion

		#region Event handler for button CANCEL click
		/// <summary>
		/// Event handler for button CANCEL click
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the button control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_oCancel_Click(object sender, System.EventArgs e)
		{
			// Close raises Closing, which asks the user and decides whether the window really
			// closes.
			Close();
		}
		#endregion

		#region Event handler for button OK click
		/// <summary>
		/// Event handler for button OK click
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the button control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_oOK_Click(object sender, System.EventArgs e)
		{
			// Starts true, so with nothing to save the window closes at once.
			bool bReturnValue = true;
			if((m_oEnv.m_bConfigFileChanged == true) || (m_oEnv.CMSNewFile == true))
			{
				m_oEnv.m_bConfigFileChanged = false;
				// The node control's answer decides whether to close; false keeps the window open
				// with Save set from the flags.
				bReturnValue = m_oNodeControl.ProcessPanelViewButtonPress(m_oOK.Tag.ToString());
				if((m_oEnv.m_bConfigFileChanged == false) && (m_oEnv.CMSNewFile == false))
				{
					m_oSave.Enabled = false;
				}
				else
				{
					m_oSave.Enabled = true;
				}
				m_oEnv.m_bConfigFileChanged = false;
			}

			if(bReturnValue)
			{
				// Close still runs Closing, which shows its question unless m_bForcedShutDown is
				// set.
				Close();
			}
		}
		#endregion
		#endregion

		#region Eventhandlers of TreeView control
		#region Event handler for tree-view mouse-down
		/// <summary>
		/// Event handler for tree-view mouse-down
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the tree-view control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_otvMainTreeView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int iCount = 0;
			bool bRetValue    = false;
			bool bItemsToShow = false;

			TreeNode   oSelectedNode;
			Point      oPointToshow;

			MenuItem   oCutMenuItem    = null;
			MenuItem   oCopyMenuItem   = null;
			MenuItem   oPasteMenuItem  = null;
            MenuItem   oPasteBelowMenuItem = null;
			MenuItem   oLineMenuItem   = null;

            // Cleared on every press and set again only when a menu is shown. ItemDrag uses it to
            // ignore the drag that a right-button press can start.
            m_bContextMenuShown = false;
			// NotAClickWithinBounds comes from the custom tree view; a right click it rejects
			// shows nothing.
			if((e.Button == MouseButtons.Right ) && (!m_otvMainTreeView.NotAClickWithinBounds))
			{
				m_oContextMenuToDisplay = new ContextMenu();
				// MouseEventArgs already carries tree-view client coordinates, so no conversion is
				// needed here, unlike in the drag handlers.
				oSelectedNode = m_otvMainTreeView.GetNodeAt(new System.Drawing.Point(e.X, e.Y));
				
				if(oSelectedNode != null)
				{
					// The node under the pointer is selected first because AddDetailsToContextMenu
					// receives only the menu and builds its items for the current selection.
					m_otvMainTreeView.SelectedNode = oSelectedNode;
					// True when at least one node-specific item was added. Clicking empty space
					// leaves it false, and no menu appears.
					bItemsToShow = m_oNodeControl.AddDetailsToContextMenu(m_oContextMenuToDisplay);
				}
				if(bItemsToShow) // if at least one item is added to the context menu
				{
					// Cut needs write permission 3, the cut-paste switch and a node the control
					// lets move.
					bRetValue = m_oNodeControl.IsMovable(oSelectedNode, DragDropEffects.Move);
					// Adding the '-'
					oLineMenuItem = new MenuItem("-");
					oLineMenuItem.Enabled = false;

					// Menu labels come from the environment's resources, and the click handler
					// compares the clicked text against the same strings.
					oCutMenuItem = new MenuItem(m_oEnv.GetResource(90145));
					if(m_oEnv.GetReadWritePermission(3, false))
					{
						if((m_bAllowCutPasteOperation == false) || (bRetValue == false))
						{
							oCutMenuItem.Enabled = false;
						}
					}
					else
					{
						oCutMenuItem.Enabled = false;
					}
					// Copy follows the same pattern with permission 4 and a copy check.
					bRetValue = m_oNodeControl.IsMovable(oSelectedNode, DragDropEffects.Copy);
					oCopyMenuItem = new MenuItem(m_oEnv.GetResource(90146));
					if(m_oEnv.GetReadWritePermission(4, false))
					{
						if((m_bAllowCopyPasteOperation == false) || (bRetValue == false))
						{
							oCopyMenuItem.Enabled = false;
						}
					}
					else
					{
						oCopyMenuItem.Enabled = false;
					}
					oPasteMenuItem = new MenuItem(m_oEnv.GetResource(90147));
                    oPasteBelowMenuItem = new MenuItem(m_oEnv.GetResource(90352));
					// Both paste items are offered whenever a cut or copied node is waiting;
					// permission is checked only when one is clicked.
					if(m_oCopiedTreeNode == null && m_oCutTreeNode == null)
					{
						oPasteMenuItem.Enabled = false;
						oPasteBelowMenuItem.Enabled = false; 
					}
					else
					{
						oPasteMenuItem.Enabled = true;
						oPasteBelowMenuItem.Enabled = true; 
					}

					m_oContextMenuToDisplay.MenuItems.Add(oLineMenuItem);
					m_oContextMenuToDisplay.MenuItems.Add(oCutMenuItem);
					m_oContextMenuToDisplay.MenuItems.Add(oCopyMenuItem);
					m_oContextMenuToDisplay.MenuItems.Add(oPasteMenuItem);
                    m_oContextMenuToDisplay.MenuItems.Add(oPasteBelowMenuItem);
					

					// The menu opens 10 pixels right of and below the node's top-left corner, not
					// at the pointer.
					oPointToshow = new Point(m_otvMainTreeView.SelectedNode.Bounds.X + 10,  
						m_otvMainTreeView.SelectedNode.Bounds.Y + 10);

					// Only enabled items get the click handler, so the separator and any disabled
					// clipboard item never reach m_oContextMenuToDisplay_click. The node-specific
					// items added above are wired here too and end in that handler's last branch.
					for(iCount=0; iCount < m_oContextMenuToDisplay.MenuItems.Count; iCount++)
					{
						if(m_oContextMenuToDisplay.MenuItems[iCount].Enabled == true)
						{
							m_oContextMenuToDisplay.MenuItems[iCount].Click += new System.EventHandler(this.m_oContextMenuToDisplay_click);
						}
					}
					m_bContextMenuShown = true;
					m_oContextMenuToDisplay.Show(m_otvMainTreeView, oPointToshow);
				}
				else
				{
					// With no items, the empty menu is dropped so no unused menu stays referenced.
					m_oContextMenuToDisplay.MenuItems.Clear();
					m_oContextMenuToDisplay = null;
				}
			}
		}
		#endregion

		#region Event handler for tree-view double-click
		/// <summary>
		/// Event handler for tree-view double-click
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the tree-view control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_otvMainTreeView_DoubleClick(object sender, System.EventArgs e)
		{
			// Only a left double-click acts; LastPressedButton is tracked by the custom tree view.
			if(m_otvMainTreeView.LastPressedButton == MouseButtons.Left)
			{
				if((m_otvMainTreeView.SelectedNode != null  ) && (!m_otvMainTreeView.NotAClickWithinBounds))
				{
					m_oNodeControl.TreeViewDoubleClick();
					m_otvMainTreeView.Focus();

					// Calling the list handler with nulls refreshes the Available count, which the
					// double-click action may have changed.
					m_olstMainListView_SelectedIndexChanged(null, null);
				}
				// Runs for any left double-click, even outside a node, so Save follows the changed
				// flag.
				CheckForButtonEnabling();
                
			}
            // CallGarbageCollector ends this and several other editing handlers whatever path was
            // taken.
            m_oEnv.CallGarbageCollector();
		}
		#endregion

		#region Event handler for tree-view click
		/// <summary>
		/// Event handler for tree-view click
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the tree-view control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_otvMainTreeView_Click(object sender, System.EventArgs e)
		{
			// Rebuilds the list for the clicked node; ShowProperListView skips the work when the
			// same node is still selected.
			if(!m_otvMainTreeView.NotAClickWithinBounds)
			{
				ShowProperListView();
			}
		}
		#endregion

        #region Event handler for tree-view item-drag (CCustomTreeViewClass)
        /// <summary>
        /// Event handler for tree-view item-drag
        /// </summary>
        /// <param name="oSender"> Object that caused the event (This is the tree-view control) </param>
        /// <param name="oE"> Parameters </param>
        protected virtual void m_otvMainTreeView_ItemDrag(object oSender, ItemDragEventArgs oE)
        {
            // A right press that just opened the context menu sets m_bContextMenuShown. The drag
            // that follows is skipped once and the flag cleared, so the menu does not also start a
            // move.
            if (m_bContextMenuShown == false)
            {
                m_bDragOperationGoingOn = false;
                m_bMoveOperation = true;
                // DoDragDrop blocks until the drop ends. DragEnter and DragDrop read
                // m_bMoveOperation to treat the dragged node as a move rather than a list
                // insertion.
                m_otvMainTreeView.DoDragDrop((TreeNode)oE.Item, DragDropEffects.Move);
            }
            if (m_bContextMenuShown == true)
            {
                m_bContextMenuShown = false;
            }
        }
        #endregion

        #region Event handler for tree-view KeyUp (CCustomTreeViewClass)
        /// <summary>
        /// Event handler for tree-view KeyUp
        /// </summary>
        /// <param name="sender"> Object that caused the event (This is the tree-view control) </param>
        /// <param name="e"> Parameters </param>
        protected virtual void m_otvMainTreeView_KeyUp(object sender, KeyEventArgs e)
        {
            // Ends a Shift+arrow move: KeyDown marks the node and sets m_bMoveOperation, the
            // arrows change the selection, and releasing Shift moves the marked node to the
            // selected one. For example, marking node A, pressing Down twice to reach C and
            // releasing Shift calls ProcessMoveOperation with C as destination and A as source.
            if ((m_otvMainTreeView.SelectedNode != null) && (e.Shift == false) && (m_bMoveOperation == true))
            {
                if (m_oMovedTreeNode != null)
                {
                    // The grey mark is removed before the move, using the colour saved in KeyDown.
                    m_oMovedTreeNode.ForeColor = m_oCutNodeColor;

                    m_oNodeControl.ProcessMoveOperation(m_otvMainTreeView.SelectedNode, m_oMovedTreeNode,
                    DragDropEffects.Move);
                    m_oMovedTreeNode = null;
                }

                // Cleared even when no node was marked, as after a drag that set the flag without
                // m_oMovedTreeNode.
                m_bMoveOperation = false;
            }
        }
        #endregion

        #region Event handler for tree-view KeyDown
        /// <summary>
        /// Event handler for tree-view KeyDown
        /// </summary>
        /// <param name="sender"> Object that caused the event (This is the tree-view control) </param>
        /// <param name="e"> Parameters </param>
        protected virtual void m_otvMainTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            // bFlag holds the permission result for whichever key branch runs.
            bool bFlag = true;
			// Any key lifts the expand/collapse block that a right click leaves, so the keypad
			// plus and minus below can act.
			m_otvMainTreeView.DoNotExpandCollapse = false;
			
			// Keys are ignored while a list-view item is being dragged; this early return also
			// skips the button check and collection at the end.
			if(m_bDragOperationGoingOn == true)
			{
				return;
			}

			if(m_otvMainTreeView.SelectedNode != null)
			{
				// Keys.Add and Keys.Subtract are the numeric keypad plus and minus.
				if(e.KeyCode == System.Windows.Forms.Keys.Add)
				{
					m_otvMainTreeView.DoNotExpandCollapse = false;
					m_otvMainTreeView.SelectedNode.Expand();
				}
				else if(e.KeyCode == System.Windows.Forms.Keys.Subtract)
				{
					m_otvMainTreeView.DoNotExpandCollapse = false;
					m_otvMainTreeView.SelectedNode.Collapse();
				}
				else if((e.KeyCode == System.Windows.Forms.Keys.Delete)||
					(e.KeyCode == System.Windows.Forms.Keys.Insert) ||
					(e.KeyCode == System.Windows.Forms.Keys.Enter))
				{
                    // Insert, Delete and Enter need permission codes 1, 2 and 7 respectively; the
                    // node control hears of the key only when the permission is granted.
                    switch (e.KeyCode)
                    {
                        case Keys.Insert:
                            bFlag = m_oEnv.GetReadWritePermission(1, false);
                            break;
                        case Keys.Delete:
                            bFlag = m_oEnv.GetReadWritePermission(2, false);
                            break;
                        case Keys.Enter:
                            bFlag = m_oEnv.GetReadWritePermission(7, false);
                            break;
                        default:
                            bFlag = true;
                            break;
                    }
                    if (bFlag)
                    {
                        m_oNodeControl.ProcessKeyPress(e.KeyCode);
                    }
				}
				if(e.Control)
				{
					// Ctrl+C records the selected node for a later paste; nothing in the tree
					// changes until a paste.
					if(e.KeyCode == System.Windows.Forms.Keys.C)// control+C key is pressed
					{
						if(m_bAllowCopyPasteOperation == false)
						{
							return;
						}
						bFlag = m_oEnv.GetReadWritePermission(4, false);

						// Any pending cut is cancelled and its colour restored, so a cut and a
						// copy are not both waiting.
						if(m_oCutTreeNode != null)
						{
							m_oCutTreeNode.ForeColor = m_oCutNodeColor;
							m_oCutTreeNode = null;
						}

						if(bFlag)
						{
							// A node the control will not copy leaves m_oCopiedTreeNode as it was.
							if(m_oNodeControl.IsMovable(m_otvMainTreeView.SelectedNode, DragDropEffects.Copy))
							{
								m_oCopiedTreeNode = m_otvMainTreeView.SelectedNode;
							}
							e.Handled = true;
						}
						else
						{
							// Without copy permission both clipboard fields are emptied.
							m_oCopiedTreeNode  = null;
							m_oCutTreeNode     = null;
						}
					}
				
					if(e.KeyCode == System.Windows.Forms.Keys.X)// control+X key is pressed
					{
						if(m_bAllowCutPasteOperation == false)
						{
							return;
						}
						// Ctrl+X drops any copied node first, keeping cut and copy exclusive.
						m_oCopiedTreeNode  = null;
						bFlag = m_oEnv.GetReadWritePermission(3, false);
						if(bFlag)
						{
							if(m_oNodeControl.IsMovable(m_otvMainTreeView.SelectedNode, DragDropEffects.Move))
							{
								// An earlier cut node gets its colour back before the new one is
								// marked.
								if(m_oCutTreeNode != null)
								{
									m_oCutTreeNode.ForeColor = m_oCutNodeColor;
								}
                                m_oCutTreeNode = m_otvMainTreeView.SelectedNode;
								// The node's own colour is saved before it turns grey so a paste
								// or a new cut can restore it. Only one colour is kept, for the
								// current cut node.
								m_oCutNodeColor= m_oCutTreeNode.ForeColor;
								m_oCutTreeNode.ForeColor = Color.Gray;
                                e.Handled = true;
							}
						}
						else
						{
							m_oCutTreeNode     = null;
						}
					}
		
					if(e.KeyCode == System.Windows.Forms.Keys.V)// control+V key is pressed
					{
						if((m_bAllowCopyPasteOperation == false) && (m_bAllowCutPasteOperation == false))
						{
							return;
						}
						
						// A copied node stays recorded after pasting, so Ctrl+V can paste it again
						// at other nodes; a cut node is cleared after one paste.
						if(m_oCopiedTreeNode != null)
						{
							bFlag = m_oEnv.GetReadWritePermission(4, false);
							if(bFlag)
							{
								// m_oDroppedAt holds the destination only for the length of the
								// call.
								m_oDroppedAt = m_otvMainTreeView.SelectedNode;
								m_oNodeControl.ProcessMoveOperation(m_oDroppedAt, m_oCopiedTreeNode, DragDropEffects.Copy);
								m_oDroppedAt = null;
							}
                            e.Handled = true;
						}

						if(m_oCutTreeNode != null)
						{
							// The cut mark is removed before the move. The move and drag flags are
							// set as for a dragged move, then cleared afterwards.
							m_oCutTreeNode.ForeColor = m_oCutNodeColor;
							bFlag = m_oEnv.GetReadWritePermission(3, false);
							m_bDragOperationGoingOn = false;
							m_bMoveOperation = true;
							if(bFlag)
							{
                                m_oNodeControl.ProcessMoveOperation(m_otvMainTreeView.SelectedNode, m_oCutTreeNode,
                                    DragDropEffects.Move);
							}
                            // The cut node is released even when permission is refused, so a
                            // refused paste also cancels the cut.
                            m_oCutTreeNode     = null; 
							m_bMoveOperation = false;
                            e.Handled = true;
						}
					}
				}
				// Shift+Up or Shift+Down starts a keyboard move, which KeyUp completes when Shift
				// is released.
				if(e.Shift)
				{
					if((e.KeyCode == System.Windows.Forms.Keys.Up)
						||(e.KeyCode == System.Windows.Forms.Keys.Down))
					{
						bFlag = m_oEnv.GetReadWritePermission(3, false);
						if(bFlag)
						{
							// Only the first Shift+arrow press marks a node; further presses while
							// Shift is held just move the selection.
							if(m_bMoveOperation == false)
							{
								if(m_oNodeControl.IsMovable(m_otvMainTreeView.SelectedNode, DragDropEffects.Move))
								{
									if(m_oCutTreeNode != null)
									{
										m_oCutTreeNode.ForeColor = m_oCutNodeColor;
										m_oCutTreeNode = null;
									}
									// Starting a move cancels any cut and any copy.
									m_oCopiedTreeNode = null;
									m_bDragOperationGoingOn = false;
									m_bMoveOperation = true;
									m_oMovedTreeNode = m_otvMainTreeView.SelectedNode;
									// A node that is already grey does not have its colour saved,
									// so the grey mark is never stored as the colour to restore.
									if(m_oMovedTreeNode.ForeColor != Color.Gray)
									{
										m_oCutNodeColor = m_oMovedTreeNode.ForeColor;
									}
									m_oMovedTreeNode.ForeColor = Color.Gray;
								}
								else
								{
									// A node that cannot move clears the move flag and marks the
									// key as handled.
									m_bMoveOperation = false;
									e.Handled = true;
								}
							}
						}
						else
						{
							m_bMoveOperation = false;
						}
					}
				}
			}
			// Save is enabled or disabled after every key, because a key may have changed the
			// tree.
			CheckForButtonEnabling();
            m_oEnv.CallGarbageCollector();
		}
		#endregion

		#region Event handler for tree-view DragDrop
		/// <summary>
		/// Event handler for tree-view DragDrop
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the tree-view control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_otvMainTreeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			CDefaultNode oDefaultNode = null;
			// This TreeNode only supplies the type used to pull the dragged node out of the drag
			// data.
			TreeNode oSourceNode      = new TreeNode();

            // Drag events carry screen coordinates, so they are converted to tree-view client
            // coordinates before finding the node under the pointer. Dropping on empty space only
            // resets the state below.
            System.Drawing.Point oPoint = m_otvMainTreeView.PointToClient(new System.Drawing.Point(e.X, e.Y));
            TreeNode oDestinationNode = m_otvMainTreeView.GetNodeAt(oPoint);

			bool bHasPermission       = true;
			if(oDestinationNode != null)
			{
				if(m_bMoveOperation)
				{
					// A tree-node drag, started by the tree view's ItemDrag, is moved with
					// permission 3 onto the node under the pointer.
					bHasPermission = m_oEnv.GetReadWritePermission(3, false);
					if(bHasPermission)
					{
						oSourceNode = (TreeNode)e.Data.GetData(oSourceNode.GetType());
						m_oNodeControl.ProcessMoveOperation(oDestinationNode, oSourceNode, 
                            DragDropEffects.Move);
								
						oSourceNode = null;
					}
				}
				else if(m_bDragOperationGoingOn)
				{
					// A list-view drop inserts as many default nodes as the count box says; empty
					// text is read as 0, which inserts nothing.
					if(m_otxtNoOfTimes.Text == "" || m_otxtNoOfTimes.Text == null)
					{
						m_otxtNoOfTimes.Text = "0";
					}
					// The count box accepts only typed digits and backspace, so its text is
					// normally a plain number.
					int iNoOfTimes = Int32.Parse(m_otxtNoOfTimes.Text);
					bHasPermission = m_oEnv.GetReadWritePermission(5, false);
					if(bHasPermission && (oDestinationNode != null) && (iNoOfTimes != 0))
					{
                        string sNodeText = "";
						// The drag data is the default node's m_sNodeName string set in the list
						// view's ItemDrag; it is the key into m_oDefaultNodesTable.
						sNodeText = e.Data.GetData(sNodeText.GetType()).ToString();
						oDefaultNode = (CDefaultNode)m_oEnv.m_oDefaultNodesTable[sNodeText];
						m_oNodeControl.ProcessDragAndDrop(oDestinationNode, oDefaultNode, iNoOfTimes);
					}
				}
			}

			// Whatever happened, both flags are cleared, the list may rebuild again and the count
			// goes back to 1.
			m_bMoveOperation = false;
			m_bDragOperationGoingOn = false;
			m_bUpdateListView = true; 
            ShowProperListView(); 
            m_otxtNoOfTimes.Text = "1";

            // Refreshes the Available count for the list item that is still selected.
            m_olstMainListView_SelectedIndexChanged(null, null); 
			CheckForButtonEnabling();
            m_oEnv.CallGarbageCollector();
		}
		#endregion

		#region Event handler for tree-view DragLeave
		/// <summary>
		/// Event handler for tree-view DragLeave
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the tree-view control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_otvMainTreeView_DragLeave(object sender, System.EventArgs e)
		{
			// Leaving the tree cancels the drag state, so AfterSelect and the list view work
			// normally again.
			m_bDragOperationGoingOn = false;
			m_bMoveOperation = false;
			m_bUpdateListView = true;
			ShowProperListView();
		}
		#endregion

		#region Event handler for tree-view DragEnter
		/// <summary>
		/// Event handler for tree-view DragEnter
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the tree-view control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_otvMainTreeView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// List rebuilding is held off for the length of this handler and enabled again at the
			// end.
			m_bUpdateListView = false;
			// With no move pending the drag came from the list view, or from elsewhere with
			// m_bDragOperationGoingOn false; in the latter case this handler sets no effect.
			if(m_bMoveOperation == false)
			{
				bool bHasPermission = m_oEnv.GetReadWritePermission(5, false);
				if(bHasPermission)
				{
					if (m_bDragOperationGoingOn == true)
					{
						// The list view drags a string, which is present as DataFormats.Text.
						// Anything else is refused and ends the list drag.
						if(e.Data.GetDataPresent(DataFormats.Text))
						{
							e.Effect = DragDropEffects.Copy;
						}
						else
						{
							m_bDragOperationGoingOn = false;
							e.Effect = DragDropEffects.None;
						}
					}
				}
				else
				{
					m_bDragOperationGoingOn = false;
					e.Effect = DragDropEffects.None;
				}
			}
			else
			{
				// A tree-node drag is accepted as a move only with permission 3 and a node the
				// control lets move; otherwise the move is cancelled and no drop is allowed.
				bool bHasPermission = m_oEnv.GetReadWritePermission(3, false);
				if(bHasPermission)
				{
					TreeNode oTypeNode     = new TreeNode();
					TreeNode oSourceNode   = (TreeNode)e.Data.GetData(oTypeNode.GetType());
					oTypeNode = null;
					if(m_oNodeControl.IsMovable(oSourceNode, DragDropEffects.Move))
					{
						e.Effect = DragDropEffects.Move;
					}
					else
					{
						m_bMoveOperation = false;
						e.Effect = DragDropEffects.None;
					}
				}
				else
				{
					m_bMoveOperation = false;
					e.Effect = DragDropEffects.None;
				}

			}
			m_bUpdateListView = true;
		}
		#endregion

		#region Event handler for tree-view DragOver
		/// <summary>
		/// Event handler for tree-view DragOver
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the tree-view control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_otvMainTreeView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Selects the node under the pointer as it moves, which shows where the drop will
			// land.
			Point oPoint      = m_otvMainTreeView.PointToClient(new System.Drawing.Point(e.X, e.Y));
			TreeNode oDestinationNode = m_otvMainTreeView.GetNodeAt(oPoint);
			if(oDestinationNode != null)
			{
				// With m_bUpdateListView false, the AfterSelect this selection raises reaches
				// ShowProperListView but does nothing, so the list is not rebuilt for every node
				// passed.
				m_bUpdateListView = false;
				m_otvMainTreeView.SelectedNode = oDestinationNode;
				m_otvMainTreeView.Focus();
				m_bUpdateListView = true;
			}
		}
		#endregion
		#endregion

		#region Eventhandlers of ListView
		#region Event handler for ListView click
		/// <summary>
		/// Event handler for list-view click
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the list-view control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_olstMainListView_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Event handler for ListView item-drag
		/// <summary>
		/// Event handler for list-view item-drag
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the list-view control) </param>
		/// <param name="e"> Parameters </param>
		private void m_olstMainListView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// A list drag is never a move. m_bDragOperationGoingOn takes the permission result, so
			// DragEnter and DragDrop treat the drop as an insertion only when it is granted.
			m_bMoveOperation            = false;
			// Get a copy of the item to be dragged...
			bool bHasPermission = m_oEnv.GetReadWritePermission(5, false);
			m_bDragOperationGoingOn     = bHasPermission;

			if(bHasPermission)
			{
				Object oNodeToAdd = null;
				// Each list item's Tag holds its CDefaultNode, set in ShowProperListView; only the
				// node name travels as drag data.
				oNodeToAdd =(BRATEZA.PanelConfig.Common.CDefaultNode) ((ListViewItem)e.Item).Tag;
				m_olstMainListView.DoDragDrop((object)((CDefaultNode)oNodeToAdd).m_sNodeName, DragDropEffects.Copy);
			}
		}
		#endregion

		#region Event handler for ListView double-click
		/// <summary>
		/// Event handler for list-view double-click
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the list-view control) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void m_olstMainListView_DoubleClick(object sender, System.EventArgs e)
		{
			// Inserts the selected list item under the selected tree node as many times as the
			// count box says. Enter in the list view also calls this, with null arguments.
			int iNoOfTimes = 0;
			
			// Uses permission 1, the same one the Insert key needs.
			bool bHasPermission = m_oEnv.GetReadWritePermission(1, false);
			if(bHasPermission)
			{
                // Empty count text becomes 0, which skips the insertion; a count of 3, for
                // example, passes 3 to ProcessDragAndDrop.
                if (m_otxtNoOfTimes.Text == "" || m_otxtNoOfTimes.Text == null)
                {
                    m_otxtNoOfTimes.Text = "0";
                }
				iNoOfTimes = Int32.Parse(m_otxtNoOfTimes.Text);
				if((m_otvMainTreeView.SelectedNode != null)&& (iNoOfTimes != 0))
				{
					ListViewItem oItem=null;
                    try
                    {
                        // SelectedItems[0] throws when nothing is selected; the catch turns that
                        // into a null item, so the double-click does nothing.
                        oItem = m_olstMainListView.SelectedItems[0];
                    }
                    catch (Exception)
                    {
                        oItem = null;
                    }

					if(oItem != null)
					{
						m_oNodeControl.ProcessDragAndDrop(m_otvMainTreeView.SelectedNode, (CDefaultNode)oItem.Tag, iNoOfTimes);
					}
				}

				// The count goes back to 1 after every attempt with permission.
				m_otxtNoOfTimes.Text = "1";

				m_bDragOperationGoingOn    = false;
				m_otvMainTreeView.Focus(); 
				m_olstMainListView_SelectedIndexChanged(null, null);
			}
			CheckForButtonEnabling();
		}
		#endregion

		#region Event handler for ListView SelectedIndexChanged
		/// <summary>
		/// Event handler for ListView SelectedIndexChanged
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the list-view control) </param>
		/// <param name="e"> Parameters </param>
		private void m_olstMainListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Shows how many more of the selected list item can still be added below the selected
			// tree node; with nothing selected the box stays empty.
			m_otxtAvailable.Text = "";
			if(m_olstMainListView.SelectedItems.Count != 0)
			{
				int iNoOfAvailableNodes       = -1;
				// Only the first selected index is used; the list view allows a single selection.
				int iIndex = m_olstMainListView.SelectedIndices[0];
				if(iIndex >= 0)
				{
					m_iListBoxSelectedIndex = iIndex;
					string sNodeText        = m_olstMainListView.Items[iIndex].Text;
					// GetAvailable returns int.MinValue when no count applies, and the box stays
					// empty. For example, 4 shows "4", while -2 shows "0" and writes a log entry.
					iNoOfAvailableNodes     = m_oNodeControl.GetAvailable(m_otvMainTreeView.SelectedNode, sNodeText, 
						null, null, null);
					if(iNoOfAvailableNodes != int.MinValue)
					{
						if(iNoOfAvailableNodes >= 0)
						{
							m_otxtAvailable.Text = iNoOfAvailableNodes.ToString();
						}
						else
						{
							m_otxtAvailable.Text = "0";
							CExceptionLogger.WriteException(ToString() + "::m_olstMainListView_SelectedIndexChanged(...)", null, 
								"Availabel < 0 for " + sNodeText, false);
						}
					}
				}
			}
		}
		#endregion
		#endregion

		#region Eventhandlers of other controls
		#region Event handler for CGenericFrmPanelView Resize
		/// <summary>
		/// Event handler for CGenericFrmPanelView Resize
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the CGenericFrmPanelView instance) </param>
		/// <param name="e"> Parameters </param>
		private void CGenericFrmPanelView_Resize(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Event handler for CGenericFrmPanelView EnabledChanged
		/// <summary>
		/// Event handler for CGenericFrmPanelView EnabledChanged
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the CGenericFrmPanelView instance) </param>
		/// <param name="e"> Parameters </param>
		protected virtual void CGenericFrmPanelView_EnabledChanged(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Event handler for context menu items
		/// <summary>
		/// Event handler for context menu items
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the MenuItem instance) </param>
		/// <param name="e"> Parameters </param>
		public void m_oContextMenuToDisplay_click(object sender, EventArgs e)
		{
			string sTextOfMenuItem;
			MenuItem oMenuItemSelected;
            bool bHasPermission = true;
			// The item is identified by its text, so node-specific items must not share a label
			// with the four clipboard items read from resources 90145, 90146, 90147 and 90352.
			oMenuItemSelected = (MenuItem) sender;
			sTextOfMenuItem = oMenuItemSelected.Text;
			// The right click on a node's label blocked expand/collapse; a menu command lifts
			// that as a key does, so removing an open node can collapse it and select onwards.
			m_otvMainTreeView.DoNotExpandCollapse = false;
			// The paste destination is the node selected when the menu was opened, captured before
			// anything here changes the selection.
			TreeNode oLastNodeSelected = m_otvMainTreeView.SelectedNode;
			// Cut drops any copy and gives the previous cut node its colour back; with permission
			// 3 the selected node is then saved and greyed.
			if(sTextOfMenuItem == m_oEnv.GetResource(90145))
			{
				bHasPermission = m_oEnv.GetReadWritePermission(3, false);
				m_oCopiedTreeNode = null;
				if(m_oCutTreeNode != null)
				{
					m_oCutTreeNode.ForeColor = m_oCutNodeColor; 
				}
				if(bHasPermission)
				{
					m_oCutTreeNode = m_otvMainTreeView.SelectedNode;
					m_oCutNodeColor= m_oCutTreeNode.ForeColor;
					m_oCutTreeNode.ForeColor = Color.Gray;
				}
			}
			else if(sTextOfMenuItem == m_oEnv.GetResource(90146))
			{
				// Copy cancels any cut and, with permission 4, records the selected node.
				bHasPermission = m_oEnv.GetReadWritePermission(4, false);
                if (m_oCutTreeNode != null)
				{
					m_oCutTreeNode.ForeColor = m_oCutNodeColor; 
					m_oCutTreeNode = null;
				}
				if(bHasPermission)
				{
					m_oCopiedTreeNode = m_otvMainTreeView.SelectedNode;
				}
			}
            else if ((sTextOfMenuItem == m_oEnv.GetResource(90147))||(sTextOfMenuItem == m_oEnv.GetResource(90352)))
            {
                // The static PasteBelowCheckFirst is true only for the second paste item. It is
                // set for the node control to read during the paste and reset to false at the end
                // of this handler.
                CGenericNodeControl.PasteBelowCheckFirst = sTextOfMenuItem == m_oEnv.GetResource(90352);
				// A cut node is moved once and released, with the same flag handling as Ctrl+V.
				if(m_oCutTreeNode != null)
				{
					m_oCutTreeNode.ForeColor = m_oCutNodeColor;
					m_bDragOperationGoingOn = false;
					m_bMoveOperation = true;
					bHasPermission = m_oEnv.GetReadWritePermission(3, false);
					if(bHasPermission)
					{
                        m_oNodeControl.ProcessMoveOperation(oLastNodeSelected, m_oCutTreeNode,
                            DragDropEffects.Move);
					}
					m_bMoveOperation = false;
					m_oCutTreeNode = null;
				}
				// A copied node stays recorded for further pastes unless permission 4 is refused.
				if(m_oCopiedTreeNode != null)
				{
					bHasPermission = m_oEnv.GetReadWritePermission(4, false);
					if(bHasPermission)
					{
                        m_oNodeControl.ProcessMoveOperation(oLastNodeSelected, m_oCopiedTreeNode,
                            DragDropEffects.Copy);
					}
					else
					{
						m_oCopiedTreeNode = null;
					}
				}
			}
			else 
			{
                // Other items are node-specific and go to the node control, with
                // TypeOfAdditionOperationGoingOn set to ContextMenu for the call and reset to
                // NotDefined after it.
                CAddition.TypeOfAdditionOperationGoingOn = AdditionType.ContextMenu;
                m_oNodeControl.ProcessContextMenu(sTextOfMenuItem, sender);
                CAddition.TypeOfAdditionOperationGoingOn = AdditionType.NotDefined;
			}
			// The menu is used once: its items are removed and the reference dropped, and
			// MouseDown builds a new one next time.
			m_oContextMenuToDisplay.MenuItems.Clear();
			m_oContextMenuToDisplay = null;
			m_otvMainTreeView.Focus();
			m_otvMainTreeView.Refresh();

			CheckForButtonEnabling();
            m_oEnv.CallGarbageCollector();
            // Reset last so the paste-below setting never outlasts this click.
            CGenericNodeControl.PasteBelowCheckFirst = false;
		}
		#endregion

		#region Event handler for tv-collapse
		/// <summary>
		/// Event handler for tv-collapse
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the tree view control) </param>
		/// <param name="e"> Parameters </param>
		private void m_otvMainTreeView_BeforeCollapse(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// While the tree view's DoNotExpandCollapse flag is set, collapsing is refused;
			// KeyDown and the context-menu handler clear the flag.
			if(m_otvMainTreeView.DoNotExpandCollapse)
			{
				e.Cancel = true;
			}
		}
		#endregion

		#region Event handler for tv-expand
		/// <summary>
		/// Event handler for tv-expand
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the tree view control) </param>
		/// <param name="e"> Parameters </param>
		private void m_otvMainTreeView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Expanding is refused under the same flag as collapsing.
			if(m_otvMainTreeView.DoNotExpandCollapse)
			{
				e.Cancel = true;
			}
		}
		#endregion

		#region Event handler for ListView KeyUp
		/// <summary>
		/// Event handler for ListView KeyUp
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the ListView control) </param>
		/// <param name="e"> Parameters </param>
		private void m_olstMainListView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter in the list view acts like a double-click on the selected item.
			if(e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				m_olstMainListView_DoubleClick(null, null);
			}
		}
		#endregion

		#region Event handler for key press event of the control m_otxtNoOfTimes
		/// <summary>
		/// Event handler for key press event of the control m_otxtNoOfTimes
		/// </summary>
		/// <param name="sender"> Object that caused the event (This is the text box) </param>
		/// <param name="e"> Parameters </param>
		private void m_otxtNoOfTimes_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits and backspace (character 8) reach the count box; every other typed
			// character is swallowed.
			if((char.IsDigit(e.KeyChar) == true) || (e.KeyChar == 8))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}
		#endregion
        
        #region Event handler for key press event of the CGenericFrmPanelView
        /// <summary>
        /// Event handler for key press event of the CGenericFrmPanelView
        /// </summary>
        /// <param name="sender"> Object that caused the event (This is the form) </param>
        /// <param name="e"> Parameters </param>
        protected virtual void CGenericFrmPanelView_KeyDown(object sender, KeyEventArgs e)
        {
        }
		#endregion

		#endregion

		#endregion

        #region Event handlers for treeview

		/// <summary>
		/// The user clicked on the treeview
		/// </summary>
		protected virtual void m_otvMainTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// During a list-view drag the list is left unchanged, so selecting nodes while
			// dragging does not replace the items being dragged from.
			if(m_bDragOperationGoingOn == false)
			{
				m_otxtAvailable.Text = "";
				ShowProperListView();
			}
		}
		
		#region Event Handlers of CGenericFrmPanelView

		/// <summary>
		/// Form load ... Event handler
		/// </summary>
		protected virtual void CGenericFrmPanelView_Load(object sender, System.EventArgs e)
		{
			string sLastChangeDate = "";
			string sLastCommDate   = "";
			string sDetailString;
			CAccountData oAccountData = null;
            CBasicHelperClass oHelpClass = new CBasicHelperClass(); // <--- used for the correct conversion of the date-/timeformat of Microsoft´s .NET framework --->
			// The window opens maximized.
			WindowState = System.Windows.Forms.FormWindowState.Maximized;
			try
			{
                #region Close the blankmessage
                // The wait message shown by bModify InitOver is closed once the form loads.
                if (m_oBlankMessage != null)
				{
					m_oBlankMessage.Close();
					m_oBlankMessage = null;
				}
                #endregion

                #region Saving at first some read-only needed information
                // The account data was attached in bModify Init. If it is missing, the property
                // reads throw and the catch below closes the form.
                oAccountData   = (CAccountData)m_oEnv.GetObject(InterfaceModifiers.AccountInformation);
                sLastChangeDate= oAccountData.LastModified.ToString();
                sLastCommDate  = oAccountData.LastCommunication.ToString();

                // Panel view mode 3 is set in bModify for template accounts; their
                // last-communication line shows a resource text instead of a date.
                if (m_oEnv.m_iPanelViewMode == 3)
                {
                    sLastCommDate = m_oEnv.GetResource(90116); //  Does not Apply
                }
                #endregion

                #region Translation of the language-specific inscriptions
                CenterToScreen();

                m_olblAccountName.Text  = m_oEnv.GetResource(90062); //  Account:
                m_ogrpAvailableItems.Text = m_oEnv.GetResource(90063); //  Available Items
                m_olblNoOfTimes.Text      = m_oEnv.GetResource(90064); //  Nos
                m_olblAvailable.Text      = m_oEnv.GetResource(90065); // Available
                m_ogrpDetails.Text          = m_oEnv.GetResource(90067); //  Account Details

                m_oOK.Text     = m_oEnv.GetResource(40146); // OK     
                m_oCancel.Text = m_oEnv.GetResource(40147); // Cancel 
                m_oSave.Text   = m_oEnv.GetResource(40145); // Save

                m_ogrp_SensorType.Text = m_oEnv.GetResource(93680); //Select Functionality

                #endregion

                #region Initializing of the details under the tree-view
                // Selecting the first root node fills the list view. An empty tree makes Nodes[0]
                // throw, and the catch closes the form.
                m_otvMainTreeView.SelectedNode = m_otvMainTreeView.Nodes[0];
                ShowProperListView(); 

                // The modification date is shown only when it differs from both the default value
                // and the creation date, all formatted with the configuration format. For example,
                // an account not changed since creation shows the Last Modified label without a
                // date.
                if(oAccountData.LastModified.ToString(oHelpClass.DateTimeFormat(DateTimeFormatsToBeUsed.ForConfiguration)) != DateTimeDefaultValues.DateTimeDefaultValueFromMain)
                {
                    if(oAccountData.LastModified.ToString(oHelpClass.DateTimeFormat(DateTimeFormatsToBeUsed.ForConfiguration)) != 
                        oAccountData.CreateDate.ToString(oHelpClass.DateTimeFormat(DateTimeFormatsToBeUsed.ForConfiguration)))
                    {
                        sLastChangeDate = oAccountData.LastModified.ToString();
                        sDetailString   = m_oEnv.GetResource(90052)      + sLastChangeDate; // Last Modified 
                        m_oDetailsListBox.Items.Add((object)sDetailString);
                    }
                    else
                    {
                        sDetailString   = m_oEnv.GetResource(90052); // Last Modified 
                        m_oDetailsListBox.Items.Add((object)sDetailString);
                    }
                }
                else
                {
                    sDetailString   = m_oEnv.GetResource(90052); // Last Modified 
                    m_oDetailsListBox.Items.Add((object)sDetailString);
                }
                
                // The last-communication date is shown only for years from 1970 on and when it is
                // not the default value; otherwise the label appears alone. In template mode the
                // text appended is the resource set above.
                if (oAccountData.LastCommunication.Year >= 1970)
				{
                    // Because Datastore has only local datetime format!
					if(oAccountData.LastCommunication.ToString(oHelpClass.DateTimeFormat(DateTimeFormatsToBeUsed.ForConfiguration)) != DateTimeDefaultValues.DateTimeDefaultValueFromMain)
					{   
						sDetailString = m_oEnv.GetResource(90053) + sLastCommDate; // "Last communication: " 
						m_oDetailsListBox.Items.Add((object)sDetailString);
					}
					else
					{
						sDetailString = m_oEnv.GetResource(90053); // "Last communication: " 
						m_oDetailsListBox.Items.Add((object)sDetailString);
					}
				}
				else
				{
					sDetailString =      m_oEnv.GetResource(90053); // "Last communication: " 
					m_oDetailsListBox.Items.Add((object)sDetailString);
				}
                #endregion

                #region Setting the save button to enable/disable
				// Save starts enabled when changes are pending or the file is a new CMS file.
				if(m_oEnv.m_bConfigFileChanged == true || m_oEnv.CMSNewFile)
				{
					m_oSave.Enabled = true;
				}
				else
				{
					m_oSave.Enabled = false;
				}
                #endregion
                
                Focus();

                #region Reading sensor data and initializing the combobox
                // The selection handler is attached after the combo box is filled, so filling it
                // cannot trigger RefreshListView. The group then starts disabled, overriding what
                // ShowProperListView set above.
                if (m_ocmb_SensorType != null)
                {
                    m_oCountrySpSensors.PopulateComboBox(m_ocmb_SensorType, null);

                    m_ocmb_SensorType.SelectedIndexChanged += new EventHandler(m_ocmb_SensorType_SelectedIndexChanged);
                    m_ogrp_SensorType.EnabledChanged += new EventHandler(m_ogrp_SensorType_EnabledChanged);
                    m_ogrp_SensorType.Enabled = false;
                }
                #endregion
            }
			catch(Exception)
			{
				// Any failure while loading shows a message, shows the main application again and
				// closes with m_bForcedShutDown set, so Closing does not ask about saving.
				if(m_oDisplayMessages == null)
				{
					m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				m_oDisplayMessages.DisplayMessage(8, 11, 0, 1, null);
				((ICallBack)(m_oEnv.GetObject(InterfaceModifiers.CallbackBrateZaMain))).HideMainApp(false);
				m_bForcedShutDown = true;
				Close();
			}
		}

        #region ComboBox-Selection
        /// <summary>
        /// Reads the selection of the sensor type combobox
        /// </summary>
        /// <param name="sender"> Object that caused the event (This is the combobox instance) </param>
        /// <param name="e"> Parameters </param>
        private void m_ocmb_SensorType_SelectedIndexChanged(object sender, EventArgs e)
        {

            // SaveObject of the chosen entry carries its SensorCountryType. RefreshListView then
            // rebuilds the list for that type although the tree selection has not changed.
            m_oSensorCountryType = (SensorCountryType)((CComboBoxItemsClass)m_ocmb_SensorType.SelectedItem).SaveObject;
            RefreshListView();
        }

        /// <summary>
        /// Refills the sensor type combobox when its group box becomes enabled
        /// </summary>
        /// <param name="sender"> Object that caused the event (This is the group box instance) </param>
        /// <param name="e"> Parameters </param>
        private void m_ogrp_SensorType_EnabledChanged(object sender, EventArgs e)
        {
            // The combo box is refilled each time the group is enabled, which ShowProperListView
            // does when the helper finds the bus node for the selection.
            if (m_ogrp_SensorType.Enabled)
            {
                m_oCountrySpSensors.PopulateComboBox(m_ocmb_SensorType, null);
            }
        }
        #endregion
        #region Event handler for form closing
		/// <summary>
		/// Event handler for form closing
		/// </summary>
		/// <param name="sender"> The object sending this event </param>
		/// <param name="e"> Indicates that the event has been cancelled and normally the </param>
		/// <remarks> This is the place where we need to decide if there are any changes to be saved </remarks>
        protected virtual void CGenericFrmPanelView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The message object may still be unset and is fetched from the environment on first
			// use.
			if(m_oDisplayMessages == null)
			{
				m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
			}
			// A forced shutdown skips the question and closes at once.
			if(m_bForcedShutDown == false)
			{ 
				DialogResult oResult;
				// The question is shown whether or not there are changes. With nothing to save,
				// Yes closes and any other answer keeps the window open.
				oResult = m_oDisplayMessages.DisplayMessage(10, 6, 0, 1, null);
				if((m_oEnv.m_bConfigFileChanged == true) || (m_oEnv.CMSNewFile))
				{
					// NoNeedToShowConfirmation, and AskForCMSFileName for a new CMS file, stay
					// attached only while the answer is handled and are removed afterwards.
					m_oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
					if(m_oEnv.CMSNewFile == true)
					{
						m_oEnv.AttachObject(CEnvironmentClassKeys.AskForCMSFileName, CEnvironmentClassKeys.AskForCMSFileName);
					}
					// With changes, the answer is remapped to close or stay: Yes saves and closes
					// unless the save fails, No closes without saving, and any other answer stays.
					// For example, answering No turns oResult into Yes, so the window closes and
					// the changes are dropped.
					if(oResult == DialogResult.Yes)
					{
						if( ! m_oNodeControl.ProcessPanelViewButtonPress(m_oSave.Tag.ToString()))
						{
							oResult = DialogResult.No;
						}
					}
					else if(oResult == DialogResult.No)
					{
						oResult = DialogResult.Yes;
					}
					else
					{
						oResult = DialogResult.No;
					}
					m_oEnv.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
					m_oEnv.RemoveObject(CEnvironmentClassKeys.AskForCMSFileName);
				}
                
				if(oResult == DialogResult.Yes) 
				{
					// Closing passes the CANCEL tag to the node control and shows the main
					// application again outside CMS mode. The callback is read before Exit
					// disposes m_oEnv, which is why Exit comes last.
					m_oNodeControl.ProcessPanelViewButtonPress(m_oCancel.Tag.ToString());
					if(m_oEnv.IsInCMSMode == false)
					{
						((ICallBack)(m_oEnv.GetObject(InterfaceModifiers.CallbackBrateZaMain))).HideMainApp(false);
					}
                    Exit();
                    e.Cancel = false;
                    return;
				}
				else
				{
					e.Cancel = true;
					return;
				}
			}
			e.Cancel = false;
		}
		#endregion

        #region Event handler for the exit of the form CGenericFrmPanelView 
		/// <summary>
		/// Releases the node control and the environment of the form CGenericFrmPanelView 
		/// </summary>
		public virtual bool Exit()
		{
			// Both objects are disposed and nulled, so a second call, as from Dispose after
			// Closing, does nothing more.
			if(m_oNodeControl != null)
			{
				m_oNodeControl.Dispose();
				m_oNodeControl = null;
			}
			if(m_oEnv != null)
			{
				m_oEnv.Dispose();
				m_oEnv = null;
			}

			m_oLastSelectedNode = null; 
			// Setting culture to old Locale ...
			try
			{
				// reset the CurrentUICulture to its oldCultureInfo and message box language
				System.Threading.Thread.CurrentThread.CurrentUICulture = m_oOldUICulture;
				// The message box language is reset as well. If SetNewUICulture never saved a
				// culture, the assignment above throws and the empty catch skips this call too.
				BRATEZA.UTIL.CMessageBox.SetToDefaultLanguage();
			}
			catch(Exception)
			{
				;
			}
			// Always returns true.
			return true;
		}
		#endregion
		#endregion
		#endregion

		#region Interface functions of CGenericFrmPanelView
        #region System Interface functions
		/// <summary>
		/// Interface function to modify myAccount
		/// </summary>
		/// <param name="oCmdlineParam"> Contains command line param </param>
		/// <returns> true if the command line param is valid else false </returns>
		public virtual bool InCMSMode(SortedList oCmdlineParam)
		{
			// The base refuses CMS mode, so bModify Init fails for a CMS host unless a derived
			// view overrides this.
			return false;
		}

        /// <summary>
        /// Interface bModify
        /// </summary>
        /// <param name="Mode">Init, InitOver</param>
        /// <param name="Attributes">Different for Init and InitOver</param>
        /// <returns></returns>
		public virtual bool bModify(string Mode, SortedList Attributes)
		{
			CAccountData oAccountData;
			bool bRetValue = true;
			
			try
			{
				// Init records account and host data in the environment. It must come before
				// InitOver, which builds the node control on that data.
				if(Mode == InterfaceModifiers.Init) 
				{ 
					string sDataDirectory;
					// CMS mode needs a data directory, which gets a trailing backslash if it lacks
					// one, so "Data" becomes "Data\"; without the directory Init fails.
					if(Attributes.ContainsKey(InterfaceModifiers.IsInCMSMode))
					{
						m_oEnv.IsInCMSMode = true;
						if(Attributes.ContainsKey(InterfaceModifiers.CMSDataDirectory))
						{
							sDataDirectory = Attributes[InterfaceModifiers.CMSDataDirectory].ToString();
							if(!sDataDirectory.EndsWith("\\"))
							{
								sDataDirectory += "\\";
							}
							m_oEnv.m_sXMLSaveDirectory = sDataDirectory;
						}
						else
						{
							return false;
						}
						if(!InCMSMode(Attributes))
						{
							return false;
						}
					}
					// The host callback is required, and Init fails without it; later code uses it
					// to hide and show the main application.
					if(Attributes.ContainsKey(InterfaceModifiers.CallbackBrateZaMain))
					{
						m_oEnv.AttachObject(InterfaceModifiers.CallbackBrateZaMain, Attributes[InterfaceModifiers.CallbackBrateZaMain]);
					}
					else
					{
						return false;
					}
					if(Attributes.ContainsKey(InterfaceModifiers.AboutBox))
					{
						m_oEnv.AttachObject(InterfaceModifiers.AboutBox, Attributes[InterfaceModifiers.AboutBox]);
					}
					// m_iReadWriteOptions defaults to 0, which UpdateCaption shows with no mode
					// suffix.
					if(Attributes.ContainsKey(InterfaceModifiers.ReadWriteModeOfOperation))
					{
						m_oEnv.m_iReadWriteOptions = Convert.ToInt16(Attributes[InterfaceModifiers.ReadWriteModeOfOperation]);
					}
					else
					{
						m_oEnv.m_iReadWriteOptions = 0;
					}
					string sLanguageId;
					// Here only 1031 selects German and reads resources. Any other given id sets
					// English, and a missing id keeps the language chosen by the constructor.
					if(Attributes.ContainsKey(InterfaceModifiers.LanguageId))
					{
						sLanguageId = (string)Attributes[InterfaceModifiers.LanguageId];
						if(sLanguageId == "1031")
						{
							m_oEnv.m_sLanguageUsed = CLanguageId.DE;
							m_oEnv.ReadRecources();
						}
						else
						{
							m_oEnv.m_sLanguageUsed = CLanguageId.EN;
						}
					}
					if(Attributes.ContainsKey(InterfaceModifiers.SaveAsDelegate))
					{
						m_oEnv.AttachObject(InterfaceModifiers.SaveAsDelegate, Attributes[InterfaceModifiers.SaveAsDelegate]);
					}
					if(Attributes.ContainsKey(InterfaceModifiers.AccountInformation))
					{
						oAccountData = (CAccountData)Attributes[InterfaceModifiers.AccountInformation];
						// The templates path gets one subfolder per panel type: "PANELTYPE_" plus
						// the type's text, created when absent, then a trailing backslash. For
						// example, a type printing as 7 ends the path in PANELTYPE_7\. Any failure
						// sets the path to null.
						if(m_oEnv.TemplatesFullPath != null)
						{
							m_oEnv.TemplatesFullPath = m_oEnv.TemplatesFullPath + "PANELTYPE_" + oAccountData.PanelType.ToString();
							try
							{
								if(!System.IO.Directory.Exists(m_oEnv.TemplatesFullPath))
								{
									System.IO.Directory.CreateDirectory(m_oEnv.TemplatesFullPath);
								}
								if(!m_oEnv.TemplatesFullPath.EndsWith("\\"))
								{
									m_oEnv.TemplatesFullPath = m_oEnv.TemplatesFullPath + "\\";
								}
							}
							catch(Exception)
							{
								m_oEnv.TemplatesFullPath = null;
							}
						}
						// A CMS account without a data file is treated as a new file: it takes the
						// resource name as account name, and CMSNewFile is set, which keeps Save
						// enabled.
						if(m_oEnv.IsInCMSMode && (oAccountData.PifDataFile == null))
						{
							m_oEnv.m_sAccountName = m_oEnv.GetResource(93626);
							m_oEnv.CMSNewFile = true;
						}
						else
						{
							m_oEnv.m_sAccountName = oAccountData.PifDataFile;
						}
						// Template accounts use mode 3 and a template file name; others use mode 1
						// and a configuration file name. In both, a null or blank data file falls
						// back to the account name plus ".xml", trimmed; for example, name Site
						// with no file gives Site.xml.
						if(oAccountData.Category.Trim().ToUpper() == InterfaceModifiers.Template)
						{
							m_oEnv.m_iPanelViewMode = 3;
							m_oEnv.m_sTemplateXMLFileName = oAccountData.PifDataFile;
							if(m_oEnv.m_sTemplateXMLFileName == null)
							{
								m_oEnv.m_sTemplateXMLFileName = oAccountData.Name + ".xml";
							}
							else if(m_oEnv.m_sTemplateXMLFileName.Trim() == "")
							{
								m_oEnv.m_sTemplateXMLFileName = oAccountData.Name + ".xml";
							}
							m_oEnv.m_sTemplateXMLFileName = m_oEnv.m_sTemplateXMLFileName.Trim();
						}
						else
						{
							m_oEnv.m_iPanelViewMode = 1;
							if(m_oEnv.IsInCMSMode && (oAccountData.PifDataFile == null))
							{
								m_oEnv.m_sConfigurationXMLFileName = m_oEnv.GetResource(93626);
							}
							else
							{
								m_oEnv.m_sConfigurationXMLFileName = oAccountData.PifDataFile;
								if(m_oEnv.m_sConfigurationXMLFileName == null)
								{
									m_oEnv.m_sConfigurationXMLFileName = oAccountData.Name + ".xml";
								}
								else if(m_oEnv.m_sConfigurationXMLFileName.Trim() == "")
								{
									m_oEnv.m_sConfigurationXMLFileName = oAccountData.Name + ".xml";
								}
							}
							m_oEnv.m_sConfigurationXMLFileName = m_oEnv.m_sConfigurationXMLFileName.Trim();
						}
						// Attached for Load, which reads it back under the same key.
						m_oEnv.AttachObject(InterfaceModifiers.AccountInformation, oAccountData);
						if(m_oEnv.IsInCMSMode && (oAccountData.PifDataFile == null))
						{
							m_olblActualPanelName.Text = m_oEnv.GetResource(93626);
							Text = m_oEnv.GetResource(90066) + " - " + m_oEnv.GetResource(93626);
						}
						else
						{
							m_olblActualPanelName.Text = oAccountData.Name;
							Text = m_oEnv.GetResource(90066) + " - " + oAccountData.Name;
						}
						// UpdateCaption and UpdateAllCaptions build on these basic captions.
						m_sLabelBasicCaption = m_olblActualPanelName.Text;
						m_sBasicCaption      = Text;
						m_oEnv.m_sGeneralCaption = Text;
					}
					else
					{
						// Init without account information fails.
						bRetValue = false;
					}
				}
                else if (Mode == InterfaceModifiers.InitOver)
				{
                	// Set this for the basic environment class
					m_oEnv.AttachObject(CEnvironmentClassKeys.TreeViewKey, m_otvMainTreeView);
					// The node control is created by the virtual factory only now, once the tree
					// view is attached to the environment.
					CreatePanelSpecificNodeControl();
					#region Delegates
					// Each delegate is bound to this node control instance, and the Extern methods
					// work only after this point.
					m_oInitTreeViewDelegate =                   	
						new CDelegates.InitTreeView(m_oNodeControl.InitTreeView);
					m_oClearDelegate =
						new CDelegates.Clear(m_oNodeControl.Clear);
					m_oDeleteSubNodeDelegate = 
						new CDelegates.DeleteSubNode(m_oNodeControl.DeleteSubNodes);
					m_oDeleteNodeDelegate = 
						new CDelegates.DeleteNode(m_oNodeControl.DeleteNode);
					m_oAddNodeDelegate = 
						new CDelegates.AddNode(m_oNodeControl.AddNode);
					m_oShowMessageDelegate =
						new CDelegates.ShowMessage(m_oNodeControl.ShowMessage);
					m_oShowDataTableDelegate = 
						new CDelegates.ShowDataTable(m_oNodeControl.ShowDataTable);
					#endregion
					// A forced shutdown already requested ends InitOver with the main application
					// shown again; in CMS mode the code goes on.
					if(m_bForcedShutDown == true)
					{
						if(m_oEnv.IsInCMSMode == false)
						{
							((ICallBack)(m_oEnv.GetObject(InterfaceModifiers.CallbackBrateZaMain))).HideMainApp(false);
							return false;
						}
					}

					// Now show the blank message 
					m_oBlankMessage = new CBlankMessage();
					// The wait message stays until Load closes it, or the catch below does.
					m_oBlankMessage.m_oTextBox.Text = m_oEnv.GetResource(90128);
					m_oBlankMessage.Show();
					m_oBlankMessage.Refresh();


					if(m_oEnv.IsInCMSMode == false)
					{
						((ICallBack)(m_oEnv.GetObject(InterfaceModifiers.CallbackBrateZaMain))).HideMainApp(true);
					}

					// The caption gets the mode suffix from m_iReadWriteOptions.
					UpdateCaption();
				}
				// Modes other than Init and InitOver do nothing and return true.
				return bRetValue;
			}

			catch(Exception )
			{
				// Any exception closes the wait message, shows an error and returns false.
				if(m_oBlankMessage != null)
				{
					m_oBlankMessage.Close();
					m_oBlankMessage = null;
				}
				if(m_oDisplayMessages == null)
				{
					m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				m_oDisplayMessages.DisplayMessage(8, 7, 0, 1, null);
				return false;
			}
		}
        #endregion

        #region oModify (not used)
		/// <summary>
		/// Function to modify the Select SPI type panel based on the passed parameters
		/// Still not used
		/// </summary>
		/// <param name="Mode"> Mode of operation on the result</param>
		/// <param name="Attributes"> Attributes to be modified </param>
		/// <returns> May return a generic type </returns>
		public virtual object oModify(string Mode, SortedList Attributes)
		{
			// Returns null for every mode.
			return null;
		}
        #endregion

        #region ReleasePanel
		/// <summary>
		/// Saves pending changes if requested and switches the panel to read-only mode
		/// </summary>
		/// <param name="bSave"> If true the changes are saved first</param>
		/// <returns> true if the panel was released</returns>
		public virtual bool ReleasePanel(bool bSave)
		{
			try
			{
				if(bSave)
				{
					// Saves only when there is something to save, suppressing the confirmation
					// through the same environment key that Closing uses.
					if((m_oEnv.m_bConfigFileChanged == true) || (m_oEnv.CMSNewFile == true))
					{
						m_oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
						m_oNodeControl.ProcessPanelViewButtonPress(m_oSave.Tag.ToString());
						m_oEnv.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
					}
				}
				// The panel is then put in read-only mode 1 with Save disabled, whether or not
				// saving was asked for.
				m_oEnv.m_bConfigFileChanged = false;
				m_oSave.Enabled = false;
				m_oEnv.m_iReadWriteOptions = 1;
				UpdateCaption();
				return true;
			}
			catch(Exception)
			{
				// On an exception the mode falls back to 0, the plain caption, and false is
				// returned.
				m_oEnv.m_iReadWriteOptions = 0;
				UpdateCaption();
				return false;
			}
		}
        #endregion

		#endregion

		#region Miscellaneous functions of CGenericFrmPanelView
		#region UpdateCaption
		/// <summary>
		/// Updates the captions according to the read/write mode
		/// </summary>
		public virtual void UpdateCaption()
		{
			try
			{
				// Mode 0 shows the basic captions, 1 adds the read-only text and 2 the modify
				// text; any other value leaves both captions unchanged but still refreshes.
				// Exceptions, such as after Exit has released m_oEnv, are ignored.
				if(m_oEnv.m_iReadWriteOptions == 0)
				{
					Text = m_sBasicCaption;
					m_olblActualPanelName.Text = m_sLabelBasicCaption;
				}
				else if(m_oEnv.m_iReadWriteOptions == 1)
				{
					Text = m_sBasicCaption + " " + General.ReadOnlyMode;
					m_olblActualPanelName.Text = m_sLabelBasicCaption + " " + General.ReadOnlyMode;
				}
				else if(m_oEnv.m_iReadWriteOptions == 2)
				{
					Text = m_sBasicCaption + " " + General.ModifyMode;
					m_olblActualPanelName.Text = m_sLabelBasicCaption + " " + General.ModifyMode;
				}
				Refresh();
			}
			catch(Exception)
			{
			}
		}
		#endregion

		#region UpdateAllCaptions
		/// <summary>
		/// Updates all captions with a new file name
		/// </summary>
		/// <param name="sNewFileName"> New file name</param>
		public void UpdateAllCaptions(string sNewFileName)
		{
			// For example, Data\Site.xml gives account name Site.xml, label Site and a window
			// caption of resource 90066 followed by " - Site". The basic captions are replaced
			// too, so UpdateCaption keeps the new name.
			m_oEnv.m_sAccountName = System.IO.Path.GetFileName(sNewFileName);
			m_olblActualPanelName.Text = System.IO.Path.GetFileNameWithoutExtension(sNewFileName);
			Text = m_oEnv.GetResource(90066) + " - " + 
				System.IO.Path.GetFileNameWithoutExtension(sNewFileName);
			m_sLabelBasicCaption = m_olblActualPanelName.Text;
			m_sBasicCaption      = Text;
			m_oEnv.m_sGeneralCaption = Text;
		}
		#endregion

		#region FreeNode
		/// <summary>
		/// Releases all the stored tree nodes
		/// </summary>
		public void FreeNode()
		{
			// Drops the references only; a greyed cut or moved node keeps its grey colour.
			m_oCopiedTreeNode   = null;
			m_oMovedTreeNode    = null;
			m_oCutTreeNode      = null;
			m_oLastSelectedNode = null;
			m_oDroppedAt        = null;
		}

		/// <summary>
		/// Releases the copied or cut tree node if it is the node in question
		/// </summary>
		/// <param name="NodeinQuestion"> Node to be released</param>
		public void FreeNode(TreeNode NodeinQuestion)
		{
			// Releases the copied node or the cut node that equals the given node, without
			// restoring colour. After a copy match it returns, as the two are normally not both
			// set.
			if((m_oCopiedTreeNode != null) && (m_oCopiedTreeNode == NodeinQuestion))
			{
				m_oCopiedTreeNode = null;
				return;
			}
			if((m_oCutTreeNode != null) && (m_oCutTreeNode == NodeinQuestion))
			{
				m_oCutTreeNode = null;
			}
		}
		#endregion

        #region RefreshListView
		/// <summary>
		/// Forces the list view to be rebuilt
		/// </summary>
		public void RefreshListView()
		{
			m_bUpdateListView = true;
			// Clearing the last node makes ShowProperListView rebuild even when the selection is
			// unchanged.
			m_oLastSelectedNode = null;
			ShowProperListView();
		}
		#endregion
        
        #region ShowProperListView
		/// <summary>
        ///  Function to show proper list dependent on the selected tree node
		/// </summary>
		protected virtual void ShowProperListView()
		{
            // The SortedList orders its CDefaultNode keys with a CDefaultNode comparer.
            // GetListViewDetails fills it with each default node and, as value, the path of its
            // image file.
            CDefaultNode oToCompare = new CDefaultNode(m_oEnv);
			SortedList oItems = new SortedList(oToCompare);
			CDefaultNode oDefaultNode;
			Size oSize = new Size(20, 20);
			int iCount = 0;
			ListViewItem oItemToAdd = null;
            System.Drawing.Bitmap bmImageNode = null;

            CExtendedHelperClass oHelper = new CExtendedHelperClass();

			// Update the list view if the flag is set ... The flag is set to false during drag and drop section
            if ((m_bUpdateListView) && (m_otvMainTreeView.SelectedNode != null))
            {
                // Enter only if the last tree node that was clicked on is different from the current tree node
                if (m_oLastSelectedNode != m_otvMainTreeView.SelectedNode)
                {
                    // The sensor group is enabled only when the helper returns a node for
                    // CMagicPanelNodeNames.LsnBus, starting from the selected node's CTreeNode
                    // tag.
                    CTreeNode oCurrentNode = (CTreeNode)m_otvMainTreeView.SelectedNode.Tag;
                    CTreeNode oBusNode = oHelper.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.LsnBus, true);
                    if (oBusNode != null)
                    {
                        m_ogrp_SensorType.Enabled = true;
                    }
                    else
                    {
                        m_ogrp_SensorType.Enabled = false;
                    }
                    // Save the last selected node and populate the details in oItems variable
                    m_oLastSelectedNode = m_otvMainTreeView.SelectedNode;
                    oItems.Clear();
                    // The current sensor type is passed on, so it decides which items the node
                    // control returns.
                    m_oNodeControl.GetListViewDetails(oItems, m_otvMainTreeView.SelectedNode, true,m_oSensorCountryType);
                    // Hidden and in BeginUpdate while rebuilding, so the list does not repaint for
                    // each item.
                    m_olstMainListView.Visible = false;
                    m_olstMainListView.BeginUpdate();
                    // The image list is disposed and replaced with a new 20 by 20 one on every
                    // rebuild, so image indexes start at 0 for the new items.
                    m_oImageList.Images.Clear();
                    m_oImageList.Dispose();
                    m_oImageList = null;
                    m_oImageList = new ImageList();
                    m_oImageList.ImageSize = oSize;
                    // Reading Handle forces the native image list to be created before images are
                    // added.
                    if(m_oImageList.HandleCreated == false)
                    {
                        IntPtr Handle;
                        Handle = m_oImageList.Handle;
                    }
                    m_olstMainListView.Items.Clear();

                    // LargeImageList is cleared first, so the list view lets go of the disposed
                    // list before taking the new one.
                    m_olstMainListView.LargeImageList = null;
                    m_olstMainListView.LargeImageList = m_oImageList;
                    m_oImageList.TransparentColor = Color.White;

                    #region Loop to add Items to the list-view for drag-and-drop operation
                    if (oItems != null)
                    {
                        for(iCount = 0; iCount<oItems.Count; iCount++)
                        {
                            // Each image is loaded from its file and scaled to 20 by 20. The item
                            // at position iCount gets image index iCount, so image and item stay
                            // paired after the sort.
                            bmImageNode = new Bitmap(oItems.GetByIndex(iCount).ToString());
                            //Convert to a 20x20 image
                            bmImageNode = new Bitmap(bmImageNode, oSize);
                            m_oImageList.Images.Add((Image)bmImageNode);

                            oDefaultNode = (CDefaultNode)oItems.GetKey(iCount);
                            oItemToAdd = new ListViewItem(((CDefaultNode)oDefaultNode).m_sDefaultDisplayName, iCount);
                            oItemToAdd.Tag = (object)oDefaultNode;
                            m_olstMainListView.Items.Add(oItemToAdd);
                        }
                    
                        // Sorting happens once all items are in; the count box then becomes
                        // editable and is reset to 1.
                        m_olstMainListView.Sort();
                        m_otxtNoOfTimes.ReadOnly = false;
                        m_otxtNoOfTimes.Text     = "1";
                    }
                    else // if the Childnodes are empty then insert box will cope into a ReadOnly state
                    {
                        m_otxtNoOfTimes.Text     = "";
                        m_otxtNoOfTimes.ReadOnly = true;
                    }
                    #endregion

                    #region End update and show the list view
                    m_olstMainListView.EndUpdate();
                    m_olstMainListView.Visible = true;
                    #endregion
                }
                else
                {
                    // If a new treeview node is not selected then check which listview index was chosen and obtain values
                    m_olstMainListView_SelectedIndexChanged(null, null);
                }
            }
			oItems=null;
		}
		#endregion

		#region CreatePanelSpecificNodeControl
		/// <summary>
		/// Function to create the panel specific node control
		/// </summary>
		protected virtual void CreatePanelSpecificNodeControl()
		{
			// Derived views override this to supply their own node control; bModify InitOver calls
			// it.
			m_oNodeControl = new CGenericNodeControl(m_oEnv);
		}
		#endregion

		#region CreatePanelSpecificEnvironmentClass
		/// <summary>
		/// Function to create the panel specific environment control
		/// </summary>
		protected virtual void CreatePanelSpecificEnvironmentClass()
		{
			// Called from InitClass, so an override also runs during construction.
			m_oEnv = new CEnvironmentClass();
		}
		#endregion

		#region ExternalClear
		/// <summary>
		/// Clears the tree view within the main GUI thread
		/// </summary>
		public void ExternalClear()
		{
			// BeginInvoke followed at once by EndInvoke runs the delegate on the window's thread
			// and waits for it, so a worker thread can clear the tree.
			IAsyncResult aRes = BeginInvoke(ClearDelegate);
			EndInvoke(aRes);
		}
		#endregion

		#region ExternalInitTreeView
		/// <summary>
		/// Initializes the tree view within the main GUI thread
		/// </summary>
		/// <param name="sFileName"> File to be refreshed on screen</param>
		/// <param name="bReadFile"> If true file should be read from disk</param>
		/// <returns> Result of the initialization</returns>
		public bool ExternalInitTreeView(string sFileName, bool bReadFile)
		{
			bool bResult = true;
			// The arguments are packed in the order the InitTreeView delegate takes them, and its
			// bool result comes back through EndInvoke.
			Object[] objs = {sFileName, bReadFile};
			IAsyncResult aRes = BeginInvoke(InitTreeViewDelegate, objs);
			bResult           = (bool) EndInvoke(aRes);
			return bResult;
		}
		#endregion

		#region ShowMessage
		/// <summary>
		/// Can be called by the Delegate to allow the control in this main GUI app thread
		/// If it is not run in this thread, this is a explorer thread and the control will not allow this
		/// to be run.
		/// </summary>
		/// <param name="sMsg"> Message to be shown</param>
		/// <param name="sCaption"> Caption of the message pop-up</param>
		/// <param name="oBtns"> Buttons to be show on the message pop-up </param>
		/// <param name="oIcon"> Icon to be shown on the message pop-up</param>
		/// <returns></returns>
		public DialogResult ExternShowMessage(string sMsg, string sCaption, MessageBoxButtons oBtns, MessageBoxIcon oIcon)
		{
			// Same pattern as ExternalInitTreeView: the message box runs on the window's thread,
			// and its DialogResult is returned to the calling thread.
			CDelegates.ShowMessage oShowMessage = ShowMessageDelegate;
			DialogResult oResult;

			Object[] objs = {sMsg, sCaption, oBtns, oIcon};
			IAsyncResult aRes = BeginInvoke(oShowMessage, objs);
			oResult           = (DialogResult) EndInvoke(aRes);
			return oResult;
		}
		#endregion

		#region ShowDataTable
		/// <summary>
		/// Allows another method to display a data table
		/// </summary>
		/// <param name="oTable"> Table to be displayed</param>
		/// <param name="sMessage">Message to be displayed</param>
		/// <returns></returns>
		public DialogResult ExternShowDataTable(DataTable oTable, string sMessage)
		{
			// The table dialog runs on the window's thread, and the caller waits for its
			// DialogResult.
			CDelegates.ShowDataTable oShowDataTable = ShowDataTableDelegate;
			DialogResult oResult;

			Object[] objs = {oTable, sMessage};
			IAsyncResult aRes = BeginInvoke(oShowDataTable, objs);
			oResult           = (DialogResult) EndInvoke(aRes);
			return oResult;
			
		}
		#endregion
		#region DeleteSubNodes
		/// <summary>
		/// Delegate to allow deleting of Sub Nodes
		/// </summary>
		/// <param name="oNode"> Node where the request to delete the sub nodes is coming from</param>
		public void ExternDeleteSubNodes(CTreeNode oNode)
		{
			// Runs DeleteSubNodes on the window's thread and waits until it finishes.
			CDelegates.DeleteSubNode oDeleteSubNode = DeleteSubNodeDelegate;
			Object[] obj = {oNode};
			IAsyncResult aRes = BeginInvoke(oDeleteSubNode, obj);
			EndInvoke(aRes);
		}
		#endregion

		#region DeleteNode

		/// <summary>
		/// Delegate to allow deleting of Nodes
		/// </summary>
		/// <param name="oNode"> Node where the request to delete the node is coming from</param>
		public void ExternDeleteNode(CTreeNode oNode)
		{
			// Runs DeleteNode on the window's thread and waits until it finishes.
			CDelegates.DeleteNode oDeleteNode = DeleteNodeDelegate;
			Object[] obj = {oNode};
			IAsyncResult aRes = BeginInvoke(oDeleteNode, obj);
			EndInvoke(aRes);
		}
		#endregion

		#region ExternAddNode
		/// <summary>
		/// Binds the node title with the node safely withing the main thread and not another
		/// thread (like explorer)
		/// </summary>
		/// <param name="oNodeBelow"> Node below which the new node will be added</param>
		/// <param name="oNode">Node that needs to be added</param>
		/// <param name="iPosition"> Position where this node will be added</param>
		/// <returns> </returns>
		public bool ExternAddNode(CTreeNode oNodeBelow, CTreeNode oNode, int iPosition)
		{
			// The node control adds oNode below oNodeBelow at iPosition on the window's thread,
			// and its bool result is returned.
			CDelegates.AddNode oAddNode = AddNodeDelegate;
			Object[] objs = {oNodeBelow, oNode, iPosition};
			IAsyncResult aRes = BeginInvoke(oAddNode, objs);
			return ((bool) EndInvoke(aRes));
		}
		#endregion

        #region FindButton
        /// <summary>
        /// Returns the button that has the tag value passed
        /// </summary>
        /// <param name="sTagValue">Value to be found out</param>
        /// <returns></returns>
        public ToolBarButton FindButton(string sTagValue)
        {
            // Returns the first toolbar button whose Tag text equals sTagValue exactly, skipping
            // buttons without a tag; null when none matches.
            foreach (ToolBarButton oButton in m_oToolBar.Buttons)
            {
                if ((oButton.Tag != null)
                    && (oButton.Tag.ToString() == sTagValue))
                {
                    return oButton;
                }
            }
            return null;
        }
        #endregion
        #region FindMenuItem(string)
        /// <summary>
        /// Function to find a menu item based upon the displayed text
        /// Called from remote application
        /// </summary>
        /// <param name="sMenuItemText"> Displayed menu item text</param>
        /// <returns> MenuItem with the string matching</returns>
		public MenuItem FindMenuItem(string sMenuItemText)
		{
            // Searches the whole main menu, submenus included.
            MenuItem oMenuItem = FindMenuItem(this.m_oMainMenu, sMenuItemText);
            return oMenuItem;
		}
        #endregion
        #region FindMenuItem(Menu oMainMenu, string sMenuItemText)
        /// <summary>
        /// Function to find a menu item recursively
        /// </summary>
        /// <param name="oMainMenu"> Menu item to start search from</param>
        /// <param name="sMenuItemText"> Text to be searched for</param>
        /// <returns> MenuItem of the search text</returns>
        private MenuItem FindMenuItem(Menu oMainMenu, String sMenuItemText)
        {
            MenuItem oReturnValue = null;
            // Depth-first: an item's submenus are searched before its next sibling, and the first
            // exact, case-sensitive text match wins; null when nothing matches.
            foreach (MenuItem oMenuItem in oMainMenu.MenuItems)
            {
                if (oMenuItem.Text == sMenuItemText)
                {
                    oReturnValue = oMenuItem;
                    break;
                }
                else if (oMenuItem.MenuItems.Count > 0)
                    oReturnValue = FindMenuItem(oMenuItem, sMenuItemText);

                if (oReturnValue != null)
                    break;
            }
            return oReturnValue;
        }
        #endregion
		#region CheckForButtonEnabling
		/// <summary>
		/// Used to Check For Button Enabling
		/// </summary>
		protected void CheckForButtonEnabling()
		{
			// Save is enabled only when there are pending changes or a new CMS file, and
			// permission 7 is granted. Without that permission the changed flag is cleared as
			// well, so the pending state is dropped.
			if(m_oEnv.m_bConfigFileChanged == true || m_oEnv.CMSNewFile == true)
			{
				if(m_oEnv.GetReadWritePermission(7, false))
				{
					m_oSave.Enabled = true;
				}
				else
				{
					m_oSave.Enabled = false;
					m_oEnv.m_bConfigFileChanged = false;
				}
			}
			else
			{
				m_oSave.Enabled = false;
			}
		}
		#endregion
		#endregion

    }
}
