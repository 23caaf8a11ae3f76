/*
 * Builds a management window around a tree that mirrors the enterprise database, where each
 * enterprise holds five folders: panels, users, user groups, schedules and holidays. A separate
 * branch lists available panels. Folder nodes carry one of the category constants as their Tag,
 * and item nodes carry an int ID or a GUID string. Selection, context-menu and key handlers
 * dispatch on those Tags to one of six detail views stacked in the right-hand panel. Every
 * selection change and window close first goes through PromptSave, which can save the active
 * view's edits or veto the move. An optional menu bar adds XML import and export, and each import
 * rebuilds the whole tree from the database.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using BRATEZA.UTIL;
using BRATEZA.Archive;
using BRATEZA.BRATEZAControls;



namespace BRATEZA.ObdeRia
{
	/// <summary>
	/// The form keeps this tree: the root tagged ENTERPRISE_MANAGEMENT has two children, the
	/// Enterprises folder and the Available Panels folder. Each enterprise node under Enterprises
	/// has five category folders, and the item nodes sit inside those folders. Handlers find an
	/// item's category at Parent.Tag and its enterprise ID at Parent.Parent.Tag.
	/// </summary>
	public class CEnterpriseMgmt : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// These values are the Tags of the folder nodes and the fallback text for their localized
		/// labels. Switches compare Tag.ToString() against them, so dispatch does not depend on the
		/// display language. Changing a value here changes which case a node matches.
		/// </summary>
		public const string ENTERPRISES = "Enterprises";
		public const string PANELS = "Panels";
		public const string AVAILABLE_PANELS = "Available Panels";
		public const string SCHEDULES = "Schedules";
		public const string USERS = "Users";
		public const string USER_GROUPS = "UserGroups";
		public const string HOLIDAY_LIST = "Holiday List";
		public const string ENTERPRISE_MANAGEMENT = "Enterprise Management";
        
		private System.Windows.Forms.TreeView tvwEnterprise;
		private System.Windows.Forms.Panel pnlDetails;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The six detail views are created once and reused for every selection. Their Newentry,
		/// HostNode, ID and Saved properties are overwritten each time a node is chosen, so they
		/// always describe the most recently selected node.
		/// </summary>
		private CEDV m_oEDV ;
		private CSDV m_oSDV ;
		private CUDV m_oUDV ;
		private CUGDV m_oUGDV ;
		private CPDV m_oPDV ;
		private CHDV m_oHDV ;
		private System.Windows.Forms.StatusBar sbEnterprise;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem m_oMINew ;
		private System.Windows.Forms.MenuItem m_oMIDelete ;
		private System.Windows.Forms.MenuItem m_oMIRefresh;
		private System.Windows.Forms.MenuItem m_oMISeparator;

		/// <summary>
		/// This is set from the constructor argument. When it is false, InitializeMenuBar never
		/// runs and m_oMIExit stays null, and the Closing handler then skips its exit confirmation.
		/// </summary>
		private bool m_bMenuAvailable;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem m_oMIFile;
		private System.Windows.Forms.MenuItem m_oMIHelp;
		private System.Windows.Forms.MenuItem m_oMIESolnHelp;
		private System.Windows.Forms.MenuItem m_oMIImport;
		private System.Windows.Forms.MenuItem m_oMIExport;
		private System.Windows.Forms.MenuItem menuItemSep;
		private System.Windows.Forms.MenuItem m_oMIExit;

		private System.Windows.Forms.StatusBarPanel statusBarPanel2;

		/// <summary>
		/// These are template nodes. Their Text, image indices and category Tag are copied with
		/// Clone for every enterprise built from the database and for every enterprise created
		/// through New.
		/// </summary>
		private System.Windows.Forms.TreeNode m_oEnterprise;
		private System.Windows.Forms.TreeNode m_oPanelsParent;
		private System.Windows.Forms.TreeNode m_oUsersParent;
		private System.Windows.Forms.TreeNode m_oUserGroupsParent;
		private System.Windows.Forms.TreeNode m_oSchedulesParent;
		private System.Windows.Forms.TreeNode m_oHolidaysParent;


		private System.Windows.Forms.ImageList imgEnterprise;
		/// <summary>
		/// This is true from New_Click until AddNewTreeNode, CancelNewEntry or a "No" answer in
		/// PromptSave. While it is set, the selected node is the folder that will receive the new
		/// item, so PromptSave reads the category from that node's own Tag instead of its parent's.
		/// </summary>
		private bool m_bNewEntry = false;
        private CResourceManger m_oResourceManger = null;

		//
		// Main window. Call InitializeComponent()
		// menu-true for Menubar
		// menu-false for no Menubar
		//
		
		public CEnterpriseMgmt(bool bMenuReq)
		{
			// The calls below must run in this order. InitalizeScreenText sets text on m_oMINew
			// and m_oMIDelete, which InitializeUserForms creates. BuildTreeFromDataBase assigns
			// m_oEDV.AvailablePanelsParentNode, so it must also run after the views exist.
			m_oResourceManger = CResourceManger.GetInstance();
			//
			// Required for Windows Form Designer support
			//
			this.m_bMenuAvailable = bMenuReq;

			InitializeComponent();
         
			if (m_bMenuAvailable)
			{
				InitializeMenuBar();
			}
			
			InitializeUserForms();
			InitalizeScreenText();
			BuildTreeFromDataBase();
            
			// The help file is looked up in the Help subfolder of the folder returned for
			// FolderType.DEVICE, and is shared through the global help provider.
			BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.HelpNamespace = BRATEZA.GlobalSettings.CGlobalSettings.GetFolderValue(BRATEZA.GlobalSettings.FolderType.DEVICE)+"\\Help\\EntSoln.chm";
			
			BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetShowHelp(this, true);
			// An empty keyword together with the TableOfContents navigator makes F1 on the form or
			// the tree open the help contents. The selection handlers later replace the tree's
			// keyword to match the chosen node.
			BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this,"");
			BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
			BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(tvwEnterprise, System.Windows.Forms.HelpNavigator.TableOfContents);

		}

		/// <summary>
		/// Discards the whole tree and rebuilds it from the database. It is called at construction,
		/// after an import and from Refresh. Any exception is reported through the error log and
		/// not rethrown, so a failure partway leaves a partly built tree.
		/// </summary>
		public void BuildTreeFromDataBase()
		{
			try 
			{
				tvwEnterprise.Nodes.Clear();
                
				// The templates are rebuilt on every pass so that they pick up the current
				// resource strings. The numbers are indices into imgEnterprise: the first is the
				// normal image, the second the selected image.
				m_oEnterprise     = new System.Windows.Forms.TreeNode("", 0,0);
				m_oPanelsParent   = new TreeNode( m_oResourceManger.GetResourceString("ENT_SOLN_9",PANELS), 3,3 ); m_oPanelsParent.Tag = PANELS;
				m_oUsersParent    = new TreeNode( m_oResourceManger.GetResourceString("ENT_SOLN_10",USERS), 9,9 ); m_oUsersParent.Tag = USERS;
				m_oUserGroupsParent = new TreeNode( m_oResourceManger.GetResourceString("ENT_SOLN_11",USER_GROUPS), 8,8 ); m_oUserGroupsParent.Tag = USER_GROUPS;
				m_oSchedulesParent  = new TreeNode( m_oResourceManger.GetResourceString("ENT_SOLN_12",SCHEDULES), 5,5 ); m_oSchedulesParent.Tag = SCHEDULES;
				m_oHolidaysParent   = new TreeNode( m_oResourceManger.GetResourceString("ENT_SOLN_13",HOLIDAY_LIST),11,11 ); m_oHolidaysParent.Tag = HOLIDAY_LIST;


				
				TreeNode oEnterprisesParent = new TreeNode(m_oResourceManger.GetResourceString("ENT_SOLN_14",ENTERPRISES), 1,1);
				oEnterprisesParent.Tag = ENTERPRISES;

				TreeNode oTreeNodeAPanell    = new TreeNode(m_oResourceManger.GetResourceString("ENT_SOLN_15",AVAILABLE_PANELS), 3,3);	//Tree Node for the available panels
				oTreeNodeAPanell.Tag = AVAILABLE_PANELS;

				TreeNode[] aTree ={oEnterprisesParent, oTreeNodeAPanell};
				// This overload creates the root with the two folders already attached. The tree
				// is Sorted, so siblings are shown in alphabetical order rather than the order
				// they are added.
				TreeNode oEntManagement = new TreeNode(m_oResourceManger.GetResourceString("ENT_SOLN_16",ENTERPRISE_MANAGEMENT),10,10,aTree);
				oEntManagement.Tag = ENTERPRISE_MANAGEMENT;
				tvwEnterprise.Nodes.Add(oEntManagement);

				//Build tree structure from enterprise database
				DataTable dataTable    = CDatabaseManager.GetInstance().GetDataTable(TableType.ENTERPRISE);
                
				foreach(DataRow dataRow in dataTable.Rows)
				{
					// A row whose EntID is 0 gets no enterprise node. Separately, the
					// available-panel lookup in AfterSelect queries panels with EntID = 0.
					if((int)dataRow["EntID"] != 0)
					{
						// The clone carries the empty text and image 0 of m_oEnterprise. Its Text
						// and Tag are replaced by the row's Name and its int EntID. Later handlers
						// cast this Tag straight to int, so it must stay an int.
						TreeNode  oEntNode    = (TreeNode)m_oEnterprise.Clone();
						oEntNode.Text = dataRow["Name"].ToString();
						
						int nEntID = (int)dataRow["EntID"];
						oEntNode.Tag = nEntID;

						

						// Each folder clone keeps its category constant as Tag. That Tag lets
						// AfterSelect, Delete and MouseUp tell which category a child item belongs
						// to.
						TreeNode  oPPanelNode  = (TreeNode)m_oPanelsParent.Clone();//Tree node for the panels
						TreeNode  oUPanelNode  = (TreeNode)m_oUsersParent.Clone();//Tree node for the Users
						TreeNode  oUGPanelNode = (TreeNode)m_oUserGroupsParent.Clone();//Tree node for the User Group
						TreeNode  oSPanelNode  = (TreeNode)m_oSchedulesParent.Clone();//Tree node for the schedules
						TreeNode  oHPanelNode  = (TreeNode)m_oHolidaysParent.Clone();//Tree node for the holidays



						//Tree structure for the PANELS
						DataTable PDataTable  = CDatabaseManager.GetInstance().GetDataTable(TableType.ENTERPRISE_PANEL, ConditionType.PARENT_ID,nEntID);
						// Each enterprise costs five child-table queries. For example, three
						// enterprises cost 1 + 3×5 + 1 = 17 GetDataTable calls in total, counting
						// the enterprise and available-panel tables.
						foreach(DataRow PDataRow in PDataTable.Rows)
						{
							TreeNode oPanelNode = new TreeNode(PDataRow["Name"].ToString(),2,2);
							// Panel nodes are tagged with their GUID as a string. Users, groups,
							// schedules and holidays are tagged with int IDs, which Delete_Click
							// and AfterSelect unbox with (int).
							oPanelNode.Tag = PDataRow["GUID"].ToString();
							oPPanelNode.Nodes.Add(oPanelNode);
						}
						oEntNode.Nodes.Add(oPPanelNode);

						//Tree structure for the USERS

						DataTable UDataTable  = CDatabaseManager.GetInstance().GetDataTable(TableType.USER,ConditionType.PARENT_ID,nEntID);
						foreach(DataRow UDataRow in UDataTable.Rows)
						{
							TreeNode oUserNode = new TreeNode(UDataRow["Name"].ToString(),6,6);
							oUserNode.Tag =   (int)UDataRow["UserID"];
							    
							oUPanelNode.Nodes.Add(oUserNode);
						}
						oEntNode.Nodes.Add(oUPanelNode);
                   
						//Tree structure for the USER GROUPS
						DataTable UGDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.USERGROUP,ConditionType.PARENT_ID,nEntID);
						foreach(DataRow UGDataRow in UGDataTable.Rows)
						{
							TreeNode oUserGroupNode = new TreeNode(UGDataRow["Name"].ToString(),7,7);
							oUserGroupNode.Tag = (int)UGDataRow["UserGrpId"] ;
							oUGPanelNode.Nodes.Add(oUserGroupNode);
						}
						oEntNode.Nodes.Add(oUGPanelNode);

						//Tree structure for the SCHEDULES
						DataTable SCHDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.SCHEDULE,ConditionType.PARENT_ID,nEntID);
						foreach(DataRow SCHDataRow in SCHDataTable.Rows)
						{
							TreeNode oScheduleNode = new TreeNode(SCHDataRow["Name"].ToString(),4,4);
							oScheduleNode.Tag     =  (int)SCHDataRow["SkdId"];
							oSPanelNode.Nodes.Add(oScheduleNode);
						}
						oEntNode.Nodes.Add(oSPanelNode);

						//Tree structure for the HOLIDAYS
						DataTable HDataTable  = CDatabaseManager.GetInstance().GetDataTable(TableType.HOLIDAY,ConditionType.PARENT_ID,nEntID);
						foreach(DataRow HDataRow in HDataTable.Rows)
						{
							TreeNode oHolidayNode = new TreeNode(HDataRow["Name"].ToString(),12,12);
							oHolidayNode.Tag = (int)HDataRow["HolidayId"];
							oHPanelNode.Nodes.Add(oHolidayNode);
						}
						oEntNode.Nodes.Add(oHPanelNode);
                        
						//Added the built enterprise tree node structure onto the main tree
						oEnterprisesParent.Nodes.Add(oEntNode);
					}
				}

				//Build tree structure from panel database for the available panels
				dataTable     = CDatabaseManager.GetInstance().GetDataTable(TableType.AVAILABLE_PANELS);
				
				foreach(DataRow dataRow in dataTable.Rows)
				{	
					TreeNode oPanelNode = new TreeNode(dataRow["Name"].ToString(),2,2);
					oPanelNode.Tag = dataRow["GUID"].ToString();
					oTreeNodeAPanell.Nodes.Add(oPanelNode);
				}
				// The enterprise view holds a reference to the live Available Panels node, not a
				// copy. Each rebuild hands it the new node.
				m_oEDV.AvailablePanelsParentNode = oTreeNodeAPanell;

			}
			catch(Exception e)
			{
                                
				CErrorLog.GetInstance().ShowMessage(e);
			}
		}
        
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container owns imgEnterprise, so disposing it releases the image
			// list. The controls are released by base.Dispose.
			if( disposing )
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CEnterpriseMgmt));
			this.tvwEnterprise = new System.Windows.Forms.TreeView();
			this.imgEnterprise = new System.Windows.Forms.ImageList(this.components);
			this.pnlDetails = new System.Windows.Forms.Panel();
			this.sbEnterprise = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.SuspendLayout();
			// 
			// tvwEnterprise
			// 
			this.tvwEnterprise.HideSelection = false;
			this.tvwEnterprise.ImageList = this.imgEnterprise;
			this.tvwEnterprise.Indent = 19;
			this.tvwEnterprise.Location = new System.Drawing.Point(0, 0);
			this.tvwEnterprise.Name = "tvwEnterprise";
			this.tvwEnterprise.Size = new System.Drawing.Size(248, 392);
			this.tvwEnterprise.Sorted = true;
			this.tvwEnterprise.TabIndex = 3;
			this.tvwEnterprise.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvwEnterprise_KeyDown);
			this.tvwEnterprise.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwEnterprise_MouseDown);
			this.tvwEnterprise.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvwEnterprise_MouseUp);
			this.tvwEnterprise.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwEnterprise_AfterSelect);
			this.tvwEnterprise.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvwEnterprise_BeforeSelect);
			// 
			// imgEnterprise
			// 
			this.imgEnterprise.ImageSize = new System.Drawing.Size(16, 16);
			this.imgEnterprise.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgEnterprise.ImageStream")));
			this.imgEnterprise.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pnlDetails
			// 
			this.pnlDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlDetails.Location = new System.Drawing.Point(252, 0);
			this.pnlDetails.Name = "pnlDetails";
			this.pnlDetails.Size = new System.Drawing.Size(408, 392);
			this.pnlDetails.TabIndex = 4;
			// 
			// sbEnterprise
			// 
			this.sbEnterprise.Location = new System.Drawing.Point(0, 393);
			this.sbEnterprise.Name = "sbEnterprise";
			this.sbEnterprise.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							this.statusBarPanel1,
																							this.statusBarPanel2});
			this.sbEnterprise.ShowPanels = true;
			this.sbEnterprise.Size = new System.Drawing.Size(662, 22);
			this.sbEnterprise.TabIndex = 5;
			this.sbEnterprise.Text = "Enterprise Solution - (c) 2003 Contoso Ltd";
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.Width = 250;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.Text = "BRATEZA Enterprise Solution - (C) 2003 Contoso Ltd";
			this.statusBarPanel2.Width = 500;
			// 
			// CEnterpriseMgmt
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(662, 415);
			this.Controls.Add(this.sbEnterprise);
			this.Controls.Add(this.pnlDetails);
			this.Controls.Add(this.tvwEnterprise);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "CEnterpriseMgmt";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "BRATEZA Enterprise Solution";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CEnterpriseMgmt_Closing);
			this.SizeChanged += new System.EventHandler(this.CEnterpriseMgmt_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion


		private void CEnterpriseMgmt_SizeChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs only when the constructor asks for a menu bar. Item Index values fix the order:
		/// Import 0, Export 1, separator 2, Exit 3 under File, and a single Help entry.
		/// </summary>
		private void InitializeMenuBar()
		{
			mainMenu1    = new System.Windows.Forms.MainMenu();
			m_oMIFile    = new System.Windows.Forms.MenuItem();
			m_oMIHelp    = new System.Windows.Forms.MenuItem();
			m_oMIESolnHelp = new System.Windows.Forms.MenuItem();
			m_oMIImport  = new System.Windows.Forms.MenuItem();
			m_oMIExport  = new System.Windows.Forms.MenuItem();
			m_oMIExit    = new System.Windows.Forms.MenuItem();
			menuItemSep  = new System.Windows.Forms.MenuItem();
			
			mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				 this.m_oMIFile,
																				 this.m_oMIHelp});
			// 
			// m_oMIFile
			// 
			this.m_oMIFile.Index = 0;
			this.m_oMIFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.m_oMIImport,
																					  this.m_oMIExport,
																					  this.menuItemSep,
																					  this.m_oMIExit});

			m_oResourceManger = CResourceManger.GetInstance();
			m_oMIFile.Text = m_oResourceManger.GetResourceString("ENT_SOLN_3","&File");

			this.m_oMIHelp.Index = 1;
			m_oMIHelp.Text = m_oResourceManger.GetResourceString("ENT_SOLN_4","&Help");

			this.m_oMIHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.m_oMIESolnHelp});
			// 
			// m_oMIESolnHelp
			// 
			this.m_oMIESolnHelp.Index = 0;
			this.m_oMIESolnHelp.Text = m_oResourceManger.GetResourceString("ENT_SOLN_37","&Enterprise Solution Help");
			this.m_oMIESolnHelp.Click += new System.EventHandler(this.ObdeRiaHelp_Click);
			// 
			// m_oMIImport
			// 
			this.m_oMIImport.Index = 0;
			m_oMIImport.Text = m_oResourceManger.GetResourceString("ENT_SOLN_5","&Import");
			this.m_oMIImport.Click += new System.EventHandler(this.Import_Click);
			// 
			// m_oMIExport
			// 
			this.m_oMIExport.Index = 1;
			m_oMIExport.Text = m_oResourceManger.GetResourceString("ENT_SOLN_6","&Export");
			this.m_oMIExport.Click += new System.EventHandler(this.Export_Click);
			// 
			// menuItemSep
			// 
			this.menuItemSep.Index = 2;
			// The resource lookup falls back to "-". A menu item whose text is "-" is drawn by
			// Windows Forms as a separator line.
			this.menuItemSep.Text = m_oResourceManger.GetResourceString("ENT_SOLN_7","-");
			// 
			// m_oMIExit
			// 
			this.m_oMIExit.Index = 3;
			m_oMIExit.Text = m_oResourceManger.GetResourceString("ENT_SOLN_8","E&xit");
			this.m_oMIExit.Click += new System.EventHandler(this.Exit_Click);
			// Assigning Menu is what attaches the menu bar to the form. Without it the items are
			// created but never shown.
			this.Menu = mainMenu1;
		}

		/// <summary>
		/// Replaces the designer's fixed strings with localized ones, keeping the designer text as
		/// the fallback. The Refresh item is not passed through the resource manager and keeps its
		/// literal text.
		/// </summary>
		private void InitalizeScreenText()
		{
			this.statusBarPanel2.Text = m_oResourceManger.GetResourceString("ENT_SOLN_32","BRATEZA Enterprise Solution - (C) 2003 Contoso Ltd");
			this.Text = m_oResourceManger.GetResourceString("ENT_SOLN_33","BRATEZA Enterprise Solution");

			this.m_oMINew.Text = m_oResourceManger.GetResourceString("ENT_SOLN_34","New");
			this.m_oMIDelete.Text = m_oResourceManger.GetResourceString("ENT_SOLN_35","Delete");
			
		}

		/// <summary>
		/// The popup items created here are not placed in contextMenu1 yet. tvwEnterprise_MouseUp
		/// adds whichever of them fit the right-clicked node each time the menu opens.
		/// </summary>
		private void InitializeUserForms()
		{
			//Initialize popup menu items	
			m_oMINew    = new System.Windows.Forms.MenuItem();
			m_oMIDelete = new System.Windows.Forms.MenuItem();
			m_oMISeparator = new System.Windows.Forms.MenuItem();
			m_oMIRefresh = new System.Windows.Forms.MenuItem();

			// 
			// m_oMINew
			// 
			this.m_oMINew.Index = 1;
			this.m_oMINew.Text = "New";
			this.m_oMINew.Click += new System.EventHandler(this.New_Click);
			// 
			// m_oMIDelete
			// 
			this.m_oMIDelete.Index = 2;
			this.m_oMIDelete.Text = "Delete";
			this.m_oMIDelete.Click += new System.EventHandler(this.Delete_Click);
			// 
			// m_oMISeparator
			// 
			this.m_oMISeparator.Index = 0;
			this.m_oMISeparator.Text = "-";
			// 
			// m_oMIRefresh
			// 
			this.m_oMIRefresh.Index = 3;
			this.m_oMIRefresh.Text = "Refresh";
			this.m_oMIRefresh.Click += new System.EventHandler(this.Refresh_Click);

			//Initialise User Control Forms
			m_oEDV = new CEDV(this);
			m_oSDV = new CSDV(this);
			m_oUDV = new CUDV(this);
			m_oUGDV = new CUGDV(this);
			m_oPDV = new CPDV(this);
			m_oHDV = new CHDV(this);

			// All six views share pnlDetails and are stacked on top of each other. Only one is
			// visible at a time because every selection calls HideAllUserForms before displaying
			// the view it needs.
			pnlDetails.Controls.Add(m_oEDV);
			pnlDetails.Controls.Add(m_oSDV);
			pnlDetails.Controls.Add(m_oUDV);
			pnlDetails.Controls.Add(m_oUGDV);
			pnlDetails.Controls.Add(m_oPDV);
			pnlDetails.Controls.Add(m_oHDV);

			HideAllUserForms();
		}

		private void HideAllUserForms()
		{
			m_oEDV.Hide();
			m_oSDV.Hide();
			m_oUDV.Hide();
			m_oUGDV.Hide();
			m_oPDV.Hide();
			m_oHDV.Hide();
		}
		
		#region Menu Item Clicks
		//
		//Import operation used to restore data from one or more XML export files
		//
		private void Import_Click(object sender, System.EventArgs e)
		{
			// The help keyword is set before the dialog so that F1 during the import opens the
			// Import topic.
			try
			{
				BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(this, this.m_oResourceManger.GetResourceString("R5M_HELP_36","Import"));
				CImport oImport = null;
				OpenFileDialog oOpenFileDialog = new OpenFileDialog();
				oOpenFileDialog.Filter = "Database Export File (*.XML)|*.XML";
				oOpenFileDialog.DefaultExt = "XML";
				oOpenFileDialog.Multiselect = true;
				if(oOpenFileDialog.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}

				// The progress maximum is the number of chosen files, and each completed file adds
				// one. For example, three files step the bar through 1, 2 and 3.
				CProgress oProgress = new CProgress();
				oProgress.Text = m_oResourceManger.GetResourceString("R5M_CRUX_23","Restore");
				oProgress.ProgressValue = 0;
				oProgress.ProgressMax = oOpenFileDialog.FileNames.GetLength(0);
				oProgress.Show();

				// A fresh importer is created for each file. The SkipAll choice made during one
				// file is copied into the next, so answering "skip all" once carries through the
				// remaining files.
				bool bSkipAll = false;
				foreach(string sFileName in oOpenFileDialog.FileNames)
				{
					oProgress.ProgressText = m_oResourceManger.GetResourceString("R5M_CRUX_24","Restoring ") + sFileName + "...";
					oImport = new CImportXML();
					oImport.SkipAll = bSkipAll;
					// A Cancel result from ImportData ends the loop early. The completion message
					// and the tree rebuild below still run, so files imported before the cancel
					// appear in the tree.
					if(oImport.ImportData(sFileName) == DialogResult.Cancel)
					{
						break;
					}
					bSkipAll = oImport.SkipAll;
					oProgress.ProgressValue = oProgress.ProgressValue + 1;
				}
				oProgress.Close();

				CMessageBox.Show(m_oResourceManger.GetResourceString("R5M_CRUX_25","Restore Complete"), m_oResourceManger.GetResourceString("R5M_CRUX_23","Restore"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				BuildTreeFromDataBase();
			}
			catch (Exception oException)
			{
				CErrorLog.GetInstance().ShowMessage(oException);
			}

		}
        
		//
		//Used to Export panels, templates and enterprises to an XML export file.
		//
		private void Export_Click(object sender, System.EventArgs e)
		{		
			try
			{
				// Panels and templates are gathered by their KeyValue into one list. The
				// enterprise table is queried with an empty parent ID, and its row count is only
				// used to decide whether an export happens at all.
				DataTable oPanelDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.PANEL);
				DataTable oTemplateDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.TEMPLATE);
				DataTable oEnterpriseDataTable = CDatabaseManager.GetInstance().GetDataTable(TableType.ENTERPRISE, ConditionType.PARENT_ID,"");
				if(oPanelDataTable.Rows.Count == 0 && oTemplateDataTable.Rows.Count == 0 && oEnterpriseDataTable.Rows.Count == 0)
				{
					CMessageBox.Show(m_oResourceManger.GetResourceString("R5M_CRUX_19","No Panels/Templates/Enterprises to Backup"), m_oResourceManger.GetResourceString("R5M_COMMON_10","BRATEZA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
                
				ArrayList oArrayList = new ArrayList();
				foreach(DataRow oDataRow in oPanelDataTable.Rows)
				{   
					oArrayList.Add(oDataRow["KeyValue"]);
				}

				foreach(DataRow oDataRow in oTemplateDataTable.Rows)
				{   
					oArrayList.Add(oDataRow["KeyValue"]);
				}
                
				// The save dialog opens if there is any panel or template key or any enterprise
				// row. For example, with 0 panels, 0 templates and 2 enterprises the list stays
				// empty but the export still runs. Only the key list and the BackUp flag are
				// passed to the exporter.
				if(oArrayList.Count > 0 || oEnterpriseDataTable.Rows.Count > 0)
				{
					SaveFileDialog oSaveFileDialog = new SaveFileDialog();
					oSaveFileDialog.Filter = "Database Export File (*.XML)|*.XML";
					oSaveFileDialog.DefaultExt = "XML";
					oSaveFileDialog.ShowDialog();
					// A cancelled SaveFileDialog leaves FileName empty, and this check is how
					// cancellation is detected, since the ShowDialog result is not read.
					if(oSaveFileDialog.FileName == "")
					{
						return;
					}

					CExport oExport;
                    
					oExport = new CExportXML();
					oExport.PanelList = oArrayList;
					oExport.BackUp = true;
					oExport.ExportData(oSaveFileDialog.FileName);
				}

                
			}
			catch(Exception oException)
			{                
				CErrorLog.GetInstance().ShowMessage(oException);
			}

		}


		//
		// Window will close
		//
		private void Exit_Click(object sender, System.EventArgs e)
		{
			
			try {
				// Close raises the Closing event, so the save prompt and exit confirmation in
				// CEnterpriseMgmt_Closing still run. Either one can keep the window open.
				this.Close();
			}
			catch(Exception oException)
			{                
				CErrorLog.GetInstance().ShowMessage(oException);
			}
		}

		//
		// ESolution Help invoked from the menu bar
		//
		private void ObdeRiaHelp_Click(object sender, System.EventArgs e)
		{
			// The navigator is reset to the table of contents before showing help. Selection
			// handlers may have changed the keyword, but this menu entry always opens the contents
			// page.
			BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
			System.Windows.Forms.Help.ShowHelp(this, 
				BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.HelpNamespace,
				BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.GetHelpNavigator(this));
		}

		//
		// New node for Enterprises, Schedules, Users, UserGroups
		//
		private void New_Click(object sender, System.EventArgs e)
		{
			// The flag is set before dispatch so that a PromptSave during the edit treats the
			// selected folder as the category. The switch reads the selected node's own Tag,
			// meaning the folder that was right-clicked. The context menu offers New only on the
			// Enterprises folder and the four folders whose names are in the cases below.
			try
			{
				this.m_bNewEntry = true;
				switch  (this.tvwEnterprise.SelectedNode.Tag.ToString()) 
				{
					case ENTERPRISES :
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_35","To create an enterprise"));
						// A new enterprise gets a complete node of its own: an enterprise clone
						// holding clones of all five folders. The node is not inserted into the
						// tree here; it is handed to the view as HostNode.
						TreeNode oPPanelNode  = (TreeNode)m_oPanelsParent.Clone();
						TreeNode oUPanelNode  = (TreeNode)m_oUsersParent.Clone();
						TreeNode oUGPanelNode = (TreeNode)m_oUserGroupsParent.Clone();
						TreeNode oSPanelNode  = (TreeNode)m_oSchedulesParent.Clone();
						TreeNode oHPanelNode  = (TreeNode)m_oHolidaysParent.Clone();
						TreeNode oEntNode    = (TreeNode)m_oEnterprise.Clone();
						oEntNode.Nodes.Add(oPPanelNode);
						oEntNode.Nodes.Add(oUPanelNode);
						oEntNode.Nodes.Add(oUGPanelNode);
						oEntNode.Nodes.Add(oSPanelNode);
						oEntNode.Nodes.Add(oHPanelNode);
						oEntNode.Text = "Untitled Enterprise";
						
						m_oEDV.Newentry = true;
						m_oEDV.HostNode = oEntNode;
						// An ID of 0 is passed when filling a new enterprise. The available-panel
						// list is then loaded so the new enterprise can pick from it.
						m_oEDV.FillEnterpriseData(0);
						m_oEDV.FillAvailablePanelData();
						HideAllUserForms();
						m_oEDV.DisplayDialog();
						m_oEDV.ShowEditableControls();
						break;

					case SCHEDULES :
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_37","To create a Schedule"));
						TreeNode oScheduleNode  = new TreeNode("Untitled Schedule",4,4);
                    
						m_oSDV.Newentry = true;
						m_oSDV.HostNode = oScheduleNode;
						// The folder's parent is the enterprise node, and its Tag is the int
						// EntID. The view therefore learns which enterprise the new schedule
						// belongs to. The user, group and holiday cases use the same lookup.
						m_oSDV.EntID = (int)tvwEnterprise.SelectedNode.Parent.Tag;
						m_oSDV.FillScheduleData(0);
						m_oSDV.FillAvailableHolidayData();
						HideAllUserForms();
						m_oSDV.DisplayDialog();
						m_oSDV.ShowEditableControls();
						break;

					case USERS :
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_38","To create a User"));
						TreeNode oUserNode   = new TreeNode("Untitled User",6,6);
						m_oUDV.Newentry = true;
						m_oUDV.HostNode = oUserNode;
						m_oUDV.EntID = (int)tvwEnterprise.SelectedNode.Parent.Tag;
						m_oUDV.FillUserData(0);
						m_oUDV.FillAvailableUserGroupsData();
						HideAllUserForms();
						m_oUDV.DisplayDialog();
						m_oUDV.ShowEditableControls();
						break;


					case USER_GROUPS :
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_39","To create a UserGroup"));
						TreeNode oUserGroupNode  = new TreeNode("Untitled UserGroup",7,7);
						m_oUGDV.Newentry = true;
						m_oUGDV.HostNode = oUserGroupNode;
						m_oUGDV.EntID = (int)tvwEnterprise.SelectedNode.Parent.Tag;
						m_oUGDV.FillUserGroupsData(0);
						m_oUGDV.FillAvailableData();
						HideAllUserForms();
						m_oUGDV.DisplayDialog();
						m_oUGDV.ShowEditableControls();
						break;

					
					case HOLIDAY_LIST :
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_40","To create a Holiday"));
						// Unlike the other cases, the holiday case calls no Fill method before
						// showing the view.
						TreeNode oHolidayNode    = new TreeNode("Untitled Holiday",12,12);
						m_oHDV.Newentry = true;
						m_oHDV.HostNode = oHolidayNode;
						m_oHDV.EntID = (int)tvwEnterprise.SelectedNode.Parent.Tag;
						HideAllUserForms();
						m_oHDV.DisplayDialog();
						m_oHDV.ShowEditableControls();
						break;
					default:
						break;
				}
			}
			catch(Exception oException)
			{
				CErrorLog.GetInstance().ShowMessage(oException);
			}
		}
        
		//
		// Delete the selected item (single item delete)
		//
		private void  Delete_Click(object sender, System.EventArgs e) 
		{
			try
			{
				string sCaption = m_oResourceManger.GetResourceString("ENT_SOLN_1","Delete");
				string sMessage = m_oResourceManger.GetResourceString("ENT_SOLN_2","You are about to permanently delete the selected item!") + "\n" + 
					m_oResourceManger.GetResourceString("R5M_COMMON_11","Are you sure you want to continue?");

				if(CMessageBox.Show(sMessage,sCaption,MessageBoxButtons.YesNo,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,MessageBoxOptions.DefaultDesktopOnly)== DialogResult.Yes)
				{
					// The category comes from the selected item's parent folder, and the item's
					// own Tag is its int ID. Panels have no case here, so deleting a panel does
					// nothing. For example, on a schedule node tagged 12 inside a Schedules
					// folder, m_oSDV.ScheduleID becomes 12 and DeleteScheduleData runs.
					switch (tvwEnterprise.SelectedNode.Parent.Tag.ToString()) 
					{
						case ENTERPRISES:
							m_oEDV.EntID = (int) tvwEnterprise.SelectedNode.Tag;
							m_oEDV.DeleteEnterpriseData();
							// The view is marked saved before the node is removed, so the next
							// PromptSave does not offer to save a record that no longer exists.
							m_oEDV.Saved = true;
							tvwEnterprise.SelectedNode.Remove();
							break;

						case SCHEDULES:
							m_oSDV.ScheduleID = (int) tvwEnterprise.SelectedNode.Tag;
							m_oSDV.DeleteScheduleData();	
							m_oSDV.Saved = true;
							tvwEnterprise.SelectedNode.Remove();
							break;

						case USERS:
							m_oUDV.UserID = (int) tvwEnterprise.SelectedNode.Tag;
							m_oUDV.DeleteUserData();
							m_oUDV.Saved = true;
							tvwEnterprise.SelectedNode.Remove();
							break;

						case USER_GROUPS:
							m_oUGDV.UserGroupID = (int) tvwEnterprise.SelectedNode.Tag;
							m_oUGDV.DeleteUserGroupData();
							m_oUGDV.Saved = true;
							tvwEnterprise.SelectedNode.Remove();
							break;

						case HOLIDAY_LIST:
							m_oHDV.HolidayID = (int) tvwEnterprise.SelectedNode.Tag;
							m_oHDV.DeleteHolidayData();
							m_oHDV.Saved = true;
							tvwEnterprise.SelectedNode.Remove();
							break;
						
						default:
							break;
					}		
				}	
			}
			catch(Exception oException)
			{                
                
				CErrorLog.GetInstance().ShowMessage(oException);
				
			}
		}
        
		//
		// Refresh Enterprise
		//
		private void  Refresh_Click(object sender, System.EventArgs e) 
		{
			try
			{
				// Only the root node triggers a rebuild. A Refresh on any other node falls through
				// to the default case and does nothing.
				switch (tvwEnterprise.SelectedNode.Tag.ToString()) 
				{
					case ENTERPRISE_MANAGEMENT:
						BuildTreeFromDataBase();
						break;
					
					default:
						break;
				}
			}
			catch(Exception oException)
			{
                
				CErrorLog.GetInstance().ShowMessage(oException);
				
			}
		}
		#endregion

		//
		// Handler for TreeView
		//
		#region TreeView Event Handler
		private void tvwEnterprise_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try
			{
				TreeView oTreeView = (System.Windows.Forms.TreeView)sender;

				// Every view is hidden first, so at most one view is left visible once the case
				// below has run.
				HideAllUserForms();
				
				CAccountData oPanelData;
				CAccountData oAvailPanelData;
				
				//
				// Enterprise folder has been selected
				//
				if(oTreeView.SelectedNode == oTreeView.Nodes[0])
				{
					BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_41","Introduction"));
					statusBarPanel1.Text = this.m_oResourceManger.GetResourceString("ENT_SOLN_17","List of Enterprises and Available Panels");
					return;
				}
				
				// This first switch handles item nodes, whose parent is a category folder. For a
				// folder node the parent is either the root or an enterprise node with an int Tag
				// such as "5", which matches no case here. The second switch handles folders.
				switch (oTreeView.SelectedNode.Parent.Tag.ToString()) 
				{
					case ENTERPRISES:

						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_35","To create an enterprise"));
						
						this.m_oEDV.Newentry = false;
						m_oEDV.FillAvailablePanelData();
                        m_oEDV.FillEnterpriseData((int)oTreeView.SelectedNode.Tag);
						

						m_oEDV.DisplayDialog();
						// After display, the node's Tag is overwritten with the view's EntID,
						// keeping the tree and the view in agreement about which enterprise this
						// node is.
						oTreeView.SelectedNode.Tag = m_oEDV.EntID;
						m_oEDV.HostNode = oTreeView.SelectedNode;
						
						statusBarPanel1.Text = this.m_oResourceManger.GetResourceString("ENT_SOLN_18","Enterprise") + " - " + e.Node.Text;

						break;

					case PANELS:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_42","Panel"));
						// The panel is fetched by name inside the grandparent enterprise's EntID
						// with Category 'U'. Single quotes in the name are doubled so it stays a
						// valid SQL string literal.
						oPanelData = (CAccountData)CDatabaseManager.GetInstance().GetRecord(DataType.PANEL," WHERE Panel.Name= '" + e.Node.Text.Replace("'","''") + " ' AND EntID = "+ oTreeView.SelectedNode.Parent.Parent.Tag.ToString() + " AND Category = 'U'"); 
						m_oPDV.HostNode = oTreeView.SelectedNode;
						m_oPDV.Data =oPanelData;
						m_oPDV.DisplayDialog();
						m_oPDV.EnableControlsForPanels();
						
						statusBarPanel1.Text = "[" + oTreeView.SelectedNode.Parent.Parent.Text + "] " + this.m_oResourceManger.GetResourceString("ENT_SOLN_19","Panel") + " - " + e.Node.Text;
						
						break;

					case AVAILABLE_PANELS:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_43","To add Available Panels to an Enterprise"));
						// Available panels are looked up with EntID = 0. The same panel view is
						// then shown read-only, whereas enterprise panels use
						// EnableControlsForPanels.
						oAvailPanelData =(CAccountData)CDatabaseManager.GetInstance().GetRecord(DataType.PANEL," WHERE Panel.Name= '" + e.Node.Text.Replace("'","''") + " ' AND EntID = 0 AND Category = 'U'"); 
						m_oPDV.HostNode = oTreeView.SelectedNode;
						m_oPDV.Data =oAvailPanelData;
						m_oPDV.DisplayDialog();
						m_oPDV.DisableControlsForAvailablePanels();
						statusBarPanel1.Text = this.m_oResourceManger.GetResourceString("ENT_SOLN_20","Available Panel") + " - " + e.Node.Text;

						break;
                        
					case SCHEDULES:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_37","To create a Schedule"));
						// Parent.Parent is the enterprise node whose Tag is the int EntID. The
						// item's own Tag is its record ID. The user, group and holiday cases read
						// the same two levels.
						m_oSDV.EntID = (int)oTreeView.SelectedNode.Parent.Parent.Tag;
						m_oSDV.ScheduleID = (int)oTreeView.SelectedNode.Tag;
						m_oSDV.Newentry = false;
						m_oSDV.HostNode = oTreeView.SelectedNode;
						m_oSDV.FillScheduleData((int)oTreeView.SelectedNode.Tag);
						m_oSDV.FillAvailableHolidayData();
						m_oSDV.DisplayDialog();
						statusBarPanel1.Text = "[" + oTreeView.SelectedNode.Parent.Parent.Text + "] " + this.m_oResourceManger.GetResourceString("ENT_SOLN_21","Schedule") + " - " + e.Node.Text;
						break;
                        
					case USERS:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_38","To create a User"));
						m_oUDV.EntID = (int)oTreeView.SelectedNode.Parent.Parent.Tag;
						m_oUDV.UserID = (int)oTreeView.SelectedNode.Tag;
						m_oUDV.Newentry = false;
						m_oUDV.HostNode = oTreeView.SelectedNode;
						m_oUDV.FillUserData((int)oTreeView.SelectedNode.Tag);
						m_oUDV.FillAvailableUserGroupsData();
						m_oUDV.DisplayDialog();
						statusBarPanel1.Text = "[" + oTreeView.SelectedNode.Parent.Parent.Text + "] " + this.m_oResourceManger.GetResourceString("ENT_SOLN_22","User") + " - " + e.Node.Text;
						break;
                        
					case USER_GROUPS:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_39","To create a UserGroup"));
						m_oUGDV.EntID = (int)oTreeView.SelectedNode.Parent.Parent.Tag;
						m_oUGDV.UserGroupID = (int)oTreeView.SelectedNode.Tag;
						m_oUGDV.Newentry = false;
						m_oUGDV.HostNode = oTreeView.SelectedNode;
						m_oUGDV.FillUserGroupsData((int)oTreeView.SelectedNode.Tag);
						m_oUGDV.FillAvailableData();
						m_oUGDV.DisplayDialog();
						statusBarPanel1.Text = "[" + oTreeView.SelectedNode.Parent.Parent.Text + "] " +  this.m_oResourceManger.GetResourceString("ENT_SOLN_23","UsersGroup") + " - " + e.Node.Text;
						break;
                        
					case HOLIDAY_LIST:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_40","To create a Holiday"));
						m_oHDV.EntID = (int)oTreeView.SelectedNode.Parent.Parent.Tag;
						m_oHDV.HolidayID = (int)oTreeView.SelectedNode.Tag;
						m_oHDV.Newentry = false;
						m_oHDV.HostNode = oTreeView.SelectedNode;
						m_oHDV.FillHolidayData((int)oTreeView.SelectedNode.Tag);
						m_oHDV.DisplayDialog();
						statusBarPanel1.Text = "[" + oTreeView.SelectedNode.Parent.Parent.Text + "] " + this.m_oResourceManger.GetResourceString("ENT_SOLN_24","Holiday") + " - " + e.Node.Text;
						break;
                        
					default:
						break;
				}


				// This second switch handles category folders by their own Tag. It sets only the
				// help keyword and the status text; no detail view is shown for a folder.
				// Parent.Text here is the enterprise name, except for the Enterprises and
				// Available Panels folders.
				switch (oTreeView.SelectedNode.Tag.ToString()) 
				{
					case ENTERPRISES:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_44","About Enterprises"));
						statusBarPanel1.Text = this.m_oResourceManger.GetResourceString("ENT_SOLN_25","List of Enterprises");
						break;
                        
					case PANELS:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_42","Panel"));
						statusBarPanel1.Text =this.m_oResourceManger.GetResourceString("ENT_SOLN_26","List of Panels subscribing ") + oTreeView.SelectedNode.Parent.Text;
						break;

					case AVAILABLE_PANELS:	
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_45","About Available Panels"));
						statusBarPanel1.Text = this.m_oResourceManger.GetResourceString("ENT_SOLN_27","List of Available Panels");
						break;
                        
					case SCHEDULES:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_46","Schedule"));
						statusBarPanel1.Text = this.m_oResourceManger.GetResourceString("ENT_SOLN_28","List of Schedules subscribing ") + oTreeView.SelectedNode.Parent.Text;
						break;
                        
					case USERS:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_47","User"));
						statusBarPanel1.Text = this.m_oResourceManger.GetResourceString("ENT_SOLN_29","List of Users subscribing ") + oTreeView.SelectedNode.Parent.Text;
						break;
                        
					case USER_GROUPS:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_48","User Group"));
						statusBarPanel1.Text = this.m_oResourceManger.GetResourceString("ENT_SOLN_30","List of UsersGroups subscribing ") + oTreeView.SelectedNode.Parent.Text;
						break;
                        
					case HOLIDAY_LIST:
						BRATEZA.GlobalSettings.CGlobalSettings.ObdeRiaHelp.SetHelpKeyword(tvwEnterprise, this.m_oResourceManger.GetResourceString("R5M_HELP_49","Holiday"));
						statusBarPanel1.Text = this.m_oResourceManger.GetResourceString("ENT_SOLN_31","List of Holidays for ") + oTreeView.SelectedNode.Parent.Text;
						break;
                        
					default:
						break;
				}
			}
			catch(Exception oException)
			{
				CErrorLog.GetInstance().ShowMessage(oException);
			}
		}

		//
		// Select node if highlighted in the panel
		//
		private void tvwEnterprise_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Mouse down selects the node under the pointer, including on a right click, so
				// the context menu built on mouse up acts on that node. Setting SelectedNode
				// raises BeforeSelect, so PromptSave can veto the change and leave the old node
				// selected.
				TreeView oTreeView = (System.Windows.Forms.TreeView)sender;
				TreeNode oTreeNode = oTreeView.GetNodeAt(e.X, e.Y);
				if(oTreeNode != null)
				{
					oTreeView.SelectedNode = oTreeNode;
				}
                
			}
			catch(Exception oException)
			{
				CErrorLog.GetInstance().ShowMessage(oException);
			}
		}

		//
		// Populate popup menu
		//
		private void tvwEnterprise_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				TreeView oTreeView = (System.Windows.Forms.TreeView)sender;
				bool bEnableMenus = false;
				// The popup is rebuilt from scratch on every right click so it offers only the
				// items that fit the selected node.
				if(e.Button == MouseButtons.Right && oTreeView.SelectedNode != null)
				{
					m_oMINew.MenuItems.Clear();
					contextMenu1.MenuItems.Clear();
					contextMenu1.Dispose();
                    
					// The root is skipped here because it has no Parent. It can only receive the
					// Refresh item below.
					if(oTreeView.SelectedNode != oTreeView.Nodes[0])
					{
						//Only for main entities: Delete
						switch (oTreeView.SelectedNode.Parent.Tag.ToString()) 
						{
							case ENTERPRISES:
								// MENU -> Delete...
								contextMenu1.MenuItems.Add(this.m_oMIDelete);
								bEnableMenus = true;
								break;

							case USERS:
								// MENU -> Delete...
								contextMenu1.MenuItems.Add(this.m_oMIDelete);
								bEnableMenus = true;
								break;

							case USER_GROUPS:
								// MENU -> Delete...
								contextMenu1.MenuItems.Add(this.m_oMIDelete);
								bEnableMenus = true;
								break;
                            
							case SCHEDULES:
								// MENU -> Delete...
								contextMenu1.MenuItems.Add(this.m_oMIDelete);
								bEnableMenus = true;
								break;
                        
							case HOLIDAY_LIST:
								// MENU -> Delete...
								contextMenu1.MenuItems.Add(this.m_oMIDelete);
								bEnableMenus = true;
								break;
							default:
								break;
						}

						//Re-used for multiple entities: New
						switch (oTreeView.SelectedNode.Tag.ToString()) 
						{

							case ENTERPRISES:
								// MENU -> New...
								contextMenu1.MenuItems.Add(this.m_oMINew);
								bEnableMenus = true;
								break;

							case USERS:
								// MENU -> New...
								contextMenu1.MenuItems.Add(this.m_oMINew);
								bEnableMenus = true;
								break;

							case USER_GROUPS:
								// MENU -> New...
								contextMenu1.MenuItems.Add(this.m_oMINew);
								bEnableMenus = true;
								break;
                            
							case SCHEDULES:
								// MENU -> New...
								contextMenu1.MenuItems.Add(this.m_oMINew);
								bEnableMenus = true;
								break;
                        
							case HOLIDAY_LIST:
								// MENU -> New...
								contextMenu1.MenuItems.Add(this.m_oMINew);
								bEnableMenus = true;
								break;
							default:
								break;
						}
					}

					//The ultimate Root
					if(oTreeView.SelectedNode.Tag.ToString() == ENTERPRISE_MANAGEMENT)
					{
						contextMenu1.MenuItems.Add(this.m_oMIRefresh);
						bEnableMenus = true;
					}


					// The popup is shown at the mouse position only when at least one item was
					// added. Otherwise the emptied menu stays hidden.
					if(bEnableMenus)
					{
						contextMenu1.Show(oTreeView,new System.Drawing.Point(e.X, e.Y));
					}
					else
					{
						m_oMINew.MenuItems.Clear();
						contextMenu1.MenuItems.Clear();
					}

				}
			}
			catch(Exception oException)
			{
				CErrorLog.GetInstance().ShowMessage(oException);
			}
		}

		//
		// Enterprises Could have been changed; prompt to save
		//
		private void tvwEnterprise_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			try
			{
				// PromptSave runs while the old node is still selected, because BeforeSelect fires
				// before the change. Returning false cancels the move so the user stays on the
				// unsaved node.
				e.Cancel = !PromptSave();
				
			}
			catch(Exception oException)
			{
				CErrorLog.GetInstance().ShowMessage(oException);
			}
		}

		#endregion
        
		public void AddNewTreeNode(System.Windows.Forms.TreeNode oTreeNode)
		{
			// The node goes under whatever is selected, which during a new entry is the folder New
			// was invoked on. The tree is Sorted, so the new node takes its alphabetical place.
			// Clearing the flag sends later PromptSave calls back to the parent-based category
			// lookup.
			this.tvwEnterprise.SelectedNode.Nodes.Add(oTreeNode);
			this.m_bNewEntry= false;
		}

		// A view's Cancel drops the pending new entry, so the next save prompt resolves the
		// category from the parent node again.
		public void CancelNewEntry()
		{
			this.m_bNewEntry = false;
		}

		private void CEnterpriseMgmt_Closing(object sender, System.ComponentModel.CancelEventArgs oCancelEventArgs)
		{
			// PromptSave decides first. When the menu bar exists, the exit question follows and
			// can only add a cancel; it does not clear a cancel set by PromptSave. Without a menu
			// bar, m_oMIExit is null and only PromptSave decides.
			oCancelEventArgs.Cancel = !PromptSave();
			if(m_oMIExit !=null)
			{
				if(CMessageBox.Show(m_oResourceManger.GetResourceString("R5M_CRUX_4","Are you sure you want to exit the application?"),m_oResourceManger.GetResourceString("R5M_COMMON_10","BRATEZA"),MessageBoxButtons.YesNo) != DialogResult.Yes)
				{
					oCancelEventArgs.Cancel = true;
					return;
				}
			}
		}


		//
		// Single item delete
		//
		private void tvwEnterprise_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
				
			{
				Keys oKey = e.KeyCode;
                
				switch (oKey) 
				{
					case Keys.Delete:
						// The root is excluded because it has no Parent. Only items under the five
						// deletable categories react to Delete.
						if(tvwEnterprise.SelectedNode != tvwEnterprise.Nodes[0])
						{
							switch (tvwEnterprise.SelectedNode.Parent.Tag.ToString())
							{
								case ENTERPRISES:
									// PerformClick raises the Delete item's Click event, so the
									// key goes through Delete_Click and its confirmation box like
									// the menu does.
									m_oMIDelete.PerformClick();
									break;
                                
								case SCHEDULES:
									m_oMIDelete.PerformClick();
									break;
                                
								case USERS:
									m_oMIDelete.PerformClick();
									break;
                                
								case USER_GROUPS:
									m_oMIDelete.PerformClick();
									break;
                                
								case HOLIDAY_LIST:
									m_oMIDelete.PerformClick();
									break;
								default:
									break;
							}
						}
						break;
					default:
						break;
				}
			}
			catch(Exception oException)
			{
                
				CErrorLog.GetInstance().ShowMessage(oException);
				
			}
		}

		//
		// Check for user field entries prior to quit.
		//
		private bool PromptSave()
		{
			TreeView oTreeView;
			DialogResult nAction;

			string sParent;

			try
			{
				oTreeView = this.tvwEnterprise;

				//If any of the user field entries are unsaved, ask whether to save them.
				if(this.m_oEDV.Saved == false || this.m_oHDV.Saved == false || this.m_oSDV.Saved == false || this.m_oUDV.Saved == false || this.m_oUGDV.Saved == false)
				{
					nAction = MessageBox.Show(m_oResourceManger.GetResourceString("ENT_SOLN_36","Data has been changed. Do you want to save the data?"),"Save",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Information);
                    
					switch(nAction)
					{
						case DialogResult.Yes:
							// During a new entry the selected node is the target folder, so its
							// own Tag names the category. Otherwise the selected node is an item,
							// and its parent folder's Tag does. For example, a new schedule reads
							// "Schedules" from the folder, and an existing user reads "Users" from
							// its parent.
							if(this.m_bNewEntry)
							{
								sParent = oTreeView.SelectedNode.Tag.ToString();
							}
							else
							{
								sParent = oTreeView.SelectedNode.Parent.Tag.ToString();
							}
							switch (sParent) 
							{
								case ENTERPRISES :
									if(!m_oEDV.Save())
										return false;
									break;

								// Panels and available panels have no save step, so choosing Yes
								// on them just continues as if saved.
								case PANELS:
									break;
                                
								case AVAILABLE_PANELS:
									break;

								case SCHEDULES :
									if(!m_oSDV.Save())
										return false;						
									break;

								case USERS :
									if(!m_oUDV.Save())
										return false;
									break;

								case USER_GROUPS :
									if(!m_oUGDV.Save())
										return false;
									break;

								case HOLIDAY_LIST :
									if(!m_oHDV.Save())
										return false;
									break;
								default:
									break;
							}
							break;

						case DialogResult.No:
							this.m_bNewEntry = false;
							break;
														
						case DialogResult.Cancel:
							return false;

						default:
							break;
					}
				}
				// All five saved flags are reset on every successful path, including No. Unsaved
				// edits in a view other than the one just saved stop being tracked.
				this.m_oEDV.Saved = true;
				this.m_oHDV.Saved = true;
				this.m_oSDV.Saved = true;
				this.m_oUDV.Saved = true;
				this.m_oUGDV.Saved = true;
				return true;
			}
			catch(Exception oException)
			{
                
				CErrorLog.GetInstance().ShowMessage(oException);
				
				// An exception during the prompt or the save returns false, which blocks the
				// selection change or the close.
				return false;
			}
			
		}
	}
}
