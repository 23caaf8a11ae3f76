/*
 * Lets the user lay out the sensors of one LSN bus as a row of slots, pick sensor types from
 * tabbed palettes, and place them by double-click or drag and drop; the result is applied to the
 * tree when OK is pressed. Load fills the lower list with one row per slot: existing sensors are
 * tagged with their CTreeNode and empty slots with the Dummy marker. RefreshSensorType and the tab
 * handler fill the palettes from the bus's possible sub nodes, filtered by the chosen country
 * type. Edits only rewrite list rows and the present and capacity counters, and placed types are
 * held as node-name strings in row Tags. m_ocmdOK_Click then deletes the tree nodes that no row
 * still references and adds the pending ones. When m_bTTap is set, rows follow address order, and
 * m_shComAdrImageIdxMap turns a row index back into the address written onto each added node.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.UTIL;

#endregion

namespace BRATEZA.PanelConfig.ConfigControl {
	/// <summary>
	/// Summary description for SpecialSensorInsertDialog.
	/// </summary>
	public class CSpecialSensorInsertDialog : System.Windows.Forms.Form {
		
		#region Constants..............
		
		/// <summary>
		/// File name, under m_oEnv.m_sIconFilesPath, of the bitmap drawn for empty rows; Load, the
		/// Delete key and resetEmptySlots each load it from disk every time they need it.
		/// </summary>
		private const string m_sEmptyIconName = "Empty.bmp";	// Icon to be shown for empty slot
		/// <summary>
		/// Tag and label that mark an empty slot row. A row of m_olstSensorsListView carries one of
		/// three Tags: this marker for an empty slot, another string holding the node name of a
		/// type placed in this dialog but not yet added, or the CTreeNode of a sensor already on
		/// the bus. Most handlers branch on which kind they find.
		/// </summary>
		private const string m_sEmptySlot = "Dummy";			// To indicate the empty slot
		private const string m_sFilledSlot = "Filled Slot";
		
		#endregion

		#region Private variables

		/// <summary>
		/// Candidate sensor types for the palettes. RefreshSensorType rebuilds it from the bus's
		/// possible sub nodes, filtered by the selected country type; the tab handler only reads
		/// it.
		/// </summary>
		private System.Collections.ArrayList m_oAllSubNodes;						// Contains all the possible sub nodes
		private CEnvironmentClass m_oEnv;											// Environment class object
		/// <summary>
		/// Taken from the environment's current tree node when the dialog is built; its direct sub
		/// nodes are the sensors the lower list starts from and the nodes OK compares the rows
		/// against.
		/// </summary>
		private CTreeNode m_oLSNBusInQuestion;										// LSN bus of which the panels are to be inserted
		private CDependencyManager m_oDependencyManager;							// Dependancy manager
		private CAddition m_oAddition;												// Addition object
		private CDeletion m_oDeletion;												// Delete object
		private TreeView m_oTreeView;												// Tree whose selection is to be handled
		/// <summary>
		/// Set by LSNSensorInsertBetween once a palette type is chosen and cleared by every mouse
		/// press on the slot list; while it is set, the next LSNSensorInsert call only clears it
		/// and returns.
		/// </summary>
		private bool m_bMouseDownExecuted;											// To indicate whether the mousedown has been executed. If mouse down has been executed then dragdrop need not be executed.
		/// <summary>
		/// Set by the drop handler just before it calls LSNSensorInsertBetween, telling that method
		/// its coordinates are screen coordinates to convert; that method clears it again.
		/// </summary>
		private bool m_bMouseUp;													// To indicate whether the mouseup has happened. For further processing it is needed.
		/// <summary>
		/// Palette entry picked last; while it is null, every insert attempt shows an error instead
		/// of changing a row.
		/// </summary>
		private CDefaultNode m_oSelectedDefaultNode;								// To contain the selected default node
		/// <summary>
		/// Running count of sensors the bus would hold with the edits made so far; it starts from
		/// CSensorCounter and inserts and deletes keep it in step.
		/// </summary>
		private int m_iNoAlreadyPresent;											// To contain the number of panels already present
		/// <summary>
		/// Capacity of the bus. An insert is refused when the predicted count would exceed it, and
		/// the empty-slot box shows this value minus m_iNoAlreadyPresent.
		/// </summary>
		private int m_iMaxPossible;													// To contain the maximum panels possible to insert
		private CGenericNodeControl m_oNodeControl;									// Instance of Nodecontrol
		private string m_sHelpString;												// Help string corresponding to this form
		private CCountrySpecificSensors m_oSensorType;								// Object of tree control
		/// <summary>
		/// Country filter applied to m_oAllSubNodes; it stays NoCountry until Load reads the combo
		/// box.
		/// </summary>
		private SensorCountryType m_oCountryTypeSelected;							// Country type currently selected
		/// <summary>
		/// Its m_bUpdateListView flag is held false around the temporary tree selections made by
		/// the right-click handler, then set back to true.
		/// </summary>
		private CGenericFrmPanelView m_oFrmPanelView;
		
		#endregion
		#region Controls............
		/// <summary>
		/// groupbox contains the complete detail  ( name of node ) ,and the no of slots availiblie, currenlty selected node.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrpLSNBusInQuestion;
		/// <summary>
		/// Text box contains The display name of the currenlty selected (panel view ) node. 
		/// </summary>
		private System.Windows.Forms.TextBox m_otxtLSNBusName;
		/// <summary>
		/// Read-only display of m_iNoAlreadyPresent.
		/// </summary>
		private System.Windows.Forms.TextBox m_otxtAlreadyAdded;
		private System.Windows.Forms.Label m_olblSensors;
		private System.Windows.Forms.Label m_olblLSNBusName;
		/// <summary>
		/// groupbox contains the LSN bus related details
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrpLSNBusSensors;
		/// <summary>
		/// The slot list being edited; it accepts drops and takes its icons from
		/// m_oSensorsAlreadyPresentImageList.
		/// </summary>
		private System.Windows.Forms.ListView m_olstSensorsListView;
		private System.Windows.Forms.Button m_ocmdOK;
		private System.Windows.Forms.Button m_ocmdCancel;
		private System.Windows.Forms.Button m_ocmdHelp;
		/// <summary>
		/// Icons of the palette currently shown; the tab handler replaces this list with a new one
		/// on every tab change.
		/// </summary>
		private System.Windows.Forms.ImageList m_oImageList;
		/// <summary>
		/// One icon per slot row, addressed by the row's ImageIndex, so changing how a row looks
		/// means overwriting its entry here.
		/// </summary>
		private System.Windows.Forms.ImageList m_oSensorsAlreadyPresentImageList;
		private System.Windows.Forms.Label m_olblCurrentSelection;
		private System.Windows.Forms.TextBox m_otxtCurrentSelection;
		private System.Windows.Forms.Label m_olblError;
		private System.Windows.Forms.GroupBox m_ogrpError;
		private System.Windows.Forms.HelpProvider m_oHelpProvider;
		private System.Windows.Forms.TabControl m_oTabControl;
		private System.Windows.Forms.TabPage m_oAllSensors;
		private System.Windows.Forms.ListView m_oAllSensorsListView;
		private System.Windows.Forms.TabPage m_oDetectors;
		private System.Windows.Forms.ListView m_oDectorsListView;
		private System.Windows.Forms.TabPage m_oSounders;
		private System.Windows.Forms.ListView m_oSoundersListView;
		private System.Windows.Forms.TabPage m_oCouplers;
		private System.Windows.Forms.ListView m_oCouplersListView;
		private System.Windows.Forms.Splitter m_oSptrSensors;
		/// <summary>
		/// Ticks every two seconds so that OK is enabled only while read permission is granted.
		/// </summary>
		private System.Windows.Forms.Timer m_ospecialSensorInsertTimer;
		private System.Windows.Forms.TextBox m_otxt_NumEmptySlots;
		private System.Windows.Forms.Label m_olbl_NumEmptySlot;
		private System.Windows.Forms.GroupBox m_ogrp_SensorsAvailable;
		/// <summary>
		/// Country types for this bus; a new selection resets m_oCountryTypeSelected and refreshes
		/// the palettes.
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmbSensorType;
		private System.Windows.Forms.GroupBox m_ogrpSensorType;
		private System.ComponentModel.IContainer components;


		#endregion


		/// <summary>
		/// Initializes a new instance of the <see cref="CSpecialSensorInsertDialog"/> class.
		/// </summary>
		/// <param name="Env">The Env.</param>
		public CSpecialSensorInsertDialog(BRATEZA.PanelConfig.Common.CEnvironmentClass Env) {
			//
			// Required for Windows Form Designer support
			//
			
			m_oLSNBusInQuestion = Env.m_oCurrentTreeNode;
			// Each collaborator is looked up by key in the environment and cast to its type here,
			// so every handler works on the instances the environment holds.
			m_oEnv = Env;
			m_oAllSubNodes = new System.Collections.ArrayList();

			m_oDependencyManager = (CDependencyManager) m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			m_oAddition = (CAddition) m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
			m_oDeletion = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
			m_oNodeControl = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
			m_oTreeView = (TreeView) m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);
			m_oFrmPanelView = (CGenericFrmPanelView) m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);

			// Help topic keyword, used both by the help provider set up in Load and by the Help
			// button.
			m_sHelpString = m_oEnv.GetResource(1132);
			m_iNoAlreadyPresent = 0;
			m_oSensorType = (CCountrySpecificSensors) m_oEnv.GetObject(CEnvironmentClassKeys.SensorTypesClass);
			m_oCountryTypeSelected = SensorCountryType.NoCountry;
			// InitializeComponent runs after the fields are set, and it wires up the Load handler
			// that does the real population.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CSpecialSensorInsertDialog));

			this.m_ogrpLSNBusInQuestion = new System.Windows.Forms.GroupBox();
			this.m_otxtCurrentSelection = new System.Windows.Forms.TextBox();
			this.m_olblCurrentSelection = new System.Windows.Forms.Label();
			this.m_olblLSNBusName = new System.Windows.Forms.Label();
			this.m_otxtLSNBusName = new System.Windows.Forms.TextBox();
			this.m_olblSensors = new System.Windows.Forms.Label();
			this.m_otxtAlreadyAdded = new System.Windows.Forms.TextBox();
			this.m_ogrpLSNBusSensors = new System.Windows.Forms.GroupBox();
			this.m_olstSensorsListView = new System.Windows.Forms.ListView();
			this.m_ocmdOK = new System.Windows.Forms.Button();
			this.m_ocmdCancel = new System.Windows.Forms.Button();
			this.m_ocmdHelp = new System.Windows.Forms.Button();
			this.m_oImageList = new System.Windows.Forms.ImageList(this.components);
			this.m_oSensorsAlreadyPresentImageList = new System.Windows.Forms.ImageList(this.components);
			this.m_olblError = new System.Windows.Forms.Label();
			this.m_ogrpError = new System.Windows.Forms.GroupBox();
			this.m_oHelpProvider = new System.Windows.Forms.HelpProvider();
			this.m_oCouplersListView = new System.Windows.Forms.ListView();
			this.m_oTabControl = new System.Windows.Forms.TabControl();
			this.m_oAllSensors = new System.Windows.Forms.TabPage();
			this.m_oAllSensorsListView = new System.Windows.Forms.ListView();
			this.m_oDetectors = new System.Windows.Forms.TabPage();
			this.m_oDectorsListView = new System.Windows.Forms.ListView();
			this.m_oSounders = new System.Windows.Forms.TabPage();
			this.m_oSoundersListView = new System.Windows.Forms.ListView();
			this.m_oCouplers = new System.Windows.Forms.TabPage();
			this.m_oSptrSensors = new System.Windows.Forms.Splitter();
			this.m_otxt_NumEmptySlots = new System.Windows.Forms.TextBox();
			this.m_olbl_NumEmptySlot = new System.Windows.Forms.Label();
			this.m_ogrp_SensorsAvailable = new System.Windows.Forms.GroupBox();
			this.m_ogrpSensorType = new System.Windows.Forms.GroupBox();
			this.m_ocmbSensorType = new System.Windows.Forms.ComboBox();
			this.m_ospecialSensorInsertTimer = new System.Windows.Forms.Timer(this.components);
			this.m_ogrpLSNBusInQuestion.SuspendLayout();
			this.m_ogrpLSNBusSensors.SuspendLayout();
			this.m_ogrpError.SuspendLayout();
			this.m_oTabControl.SuspendLayout();
			this.m_oAllSensors.SuspendLayout();
			this.m_oDetectors.SuspendLayout();
			this.m_oSounders.SuspendLayout();
			this.m_oCouplers.SuspendLayout();
			this.m_ogrp_SensorsAvailable.SuspendLayout();
			this.m_ogrpSensorType.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrpLSNBusInQuestion
			// 
			this.m_ogrpLSNBusInQuestion.AccessibleDescription = resources.GetString("m_ogrpLSNBusInQuestion.AccessibleDescription");
			this.m_ogrpLSNBusInQuestion.AccessibleName = resources.GetString("m_ogrpLSNBusInQuestion.AccessibleName");
			this.m_ogrpLSNBusInQuestion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrpLSNBusInQuestion.Anchor")));
			this.m_ogrpLSNBusInQuestion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrpLSNBusInQuestion.BackgroundImage")));
			this.m_ogrpLSNBusInQuestion.Controls.Add(this.m_otxtCurrentSelection);
			this.m_ogrpLSNBusInQuestion.Controls.Add(this.m_olblCurrentSelection);
			this.m_ogrpLSNBusInQuestion.Controls.Add(this.m_olblLSNBusName);
			this.m_ogrpLSNBusInQuestion.Controls.Add(this.m_otxtLSNBusName);
			this.m_ogrpLSNBusInQuestion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrpLSNBusInQuestion.Dock")));
			this.m_ogrpLSNBusInQuestion.Enabled = ((bool)(resources.GetObject("m_ogrpLSNBusInQuestion.Enabled")));
			this.m_ogrpLSNBusInQuestion.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrpLSNBusInQuestion.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrpLSNBusInQuestion, resources.GetString("m_ogrpLSNBusInQuestion.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrpLSNBusInQuestion, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrpLSNBusInQuestion.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrpLSNBusInQuestion, resources.GetString("m_ogrpLSNBusInQuestion.HelpString"));
			this.m_ogrpLSNBusInQuestion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrpLSNBusInQuestion.ImeMode")));
			this.m_ogrpLSNBusInQuestion.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrpLSNBusInQuestion.Location")));
			this.m_ogrpLSNBusInQuestion.Name = "m_ogrpLSNBusInQuestion";
			this.m_ogrpLSNBusInQuestion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrpLSNBusInQuestion.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrpLSNBusInQuestion, ((bool)(resources.GetObject("m_ogrpLSNBusInQuestion.ShowHelp"))));
			this.m_ogrpLSNBusInQuestion.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrpLSNBusInQuestion.Size")));
			this.m_ogrpLSNBusInQuestion.TabIndex = ((int)(resources.GetObject("m_ogrpLSNBusInQuestion.TabIndex")));
			this.m_ogrpLSNBusInQuestion.TabStop = false;
			this.m_ogrpLSNBusInQuestion.Text = resources.GetString("m_ogrpLSNBusInQuestion.Text");
			this.m_ogrpLSNBusInQuestion.Visible = ((bool)(resources.GetObject("m_ogrpLSNBusInQuestion.Visible")));
			// 
			// m_otxtCurrentSelection
			// 
			this.m_otxtCurrentSelection.AccessibleDescription = resources.GetString("m_otxtCurrentSelection.AccessibleDescription");
			this.m_otxtCurrentSelection.AccessibleName = resources.GetString("m_otxtCurrentSelection.AccessibleName");
			this.m_otxtCurrentSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxtCurrentSelection.Anchor")));
			this.m_otxtCurrentSelection.AutoSize = ((bool)(resources.GetObject("m_otxtCurrentSelection.AutoSize")));
			this.m_otxtCurrentSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxtCurrentSelection.BackgroundImage")));
			this.m_otxtCurrentSelection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxtCurrentSelection.Dock")));
			this.m_otxtCurrentSelection.Enabled = ((bool)(resources.GetObject("m_otxtCurrentSelection.Enabled")));
			this.m_otxtCurrentSelection.Font = ((System.Drawing.Font)(resources.GetObject("m_otxtCurrentSelection.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_otxtCurrentSelection, resources.GetString("m_otxtCurrentSelection.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_otxtCurrentSelection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_otxtCurrentSelection.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_otxtCurrentSelection, resources.GetString("m_otxtCurrentSelection.HelpString"));
			this.m_otxtCurrentSelection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxtCurrentSelection.ImeMode")));
			this.m_otxtCurrentSelection.Location = ((System.Drawing.Point)(resources.GetObject("m_otxtCurrentSelection.Location")));
			this.m_otxtCurrentSelection.MaxLength = ((int)(resources.GetObject("m_otxtCurrentSelection.MaxLength")));
			this.m_otxtCurrentSelection.Multiline = ((bool)(resources.GetObject("m_otxtCurrentSelection.Multiline")));
			this.m_otxtCurrentSelection.Name = "m_otxtCurrentSelection";
			this.m_otxtCurrentSelection.PasswordChar = ((char)(resources.GetObject("m_otxtCurrentSelection.PasswordChar")));
			this.m_otxtCurrentSelection.ReadOnly = true;
			this.m_otxtCurrentSelection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxtCurrentSelection.RightToLeft")));
			this.m_otxtCurrentSelection.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxtCurrentSelection.ScrollBars")));
			this.m_oHelpProvider.SetShowHelp(this.m_otxtCurrentSelection, ((bool)(resources.GetObject("m_otxtCurrentSelection.ShowHelp"))));
			this.m_otxtCurrentSelection.Size = ((System.Drawing.Size)(resources.GetObject("m_otxtCurrentSelection.Size")));
			this.m_otxtCurrentSelection.TabIndex = ((int)(resources.GetObject("m_otxtCurrentSelection.TabIndex")));
			this.m_otxtCurrentSelection.Text = resources.GetString("m_otxtCurrentSelection.Text");
			this.m_otxtCurrentSelection.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxtCurrentSelection.TextAlign")));
			this.m_otxtCurrentSelection.Visible = ((bool)(resources.GetObject("m_otxtCurrentSelection.Visible")));
			this.m_otxtCurrentSelection.WordWrap = ((bool)(resources.GetObject("m_otxtCurrentSelection.WordWrap")));
			// 
			// m_olblCurrentSelection
			// 
			this.m_olblCurrentSelection.AccessibleDescription = resources.GetString("m_olblCurrentSelection.AccessibleDescription");
			this.m_olblCurrentSelection.AccessibleName = resources.GetString("m_olblCurrentSelection.AccessibleName");
			this.m_olblCurrentSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olblCurrentSelection.Anchor")));
			this.m_olblCurrentSelection.AutoSize = ((bool)(resources.GetObject("m_olblCurrentSelection.AutoSize")));
			this.m_olblCurrentSelection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olblCurrentSelection.Dock")));
			this.m_olblCurrentSelection.Enabled = ((bool)(resources.GetObject("m_olblCurrentSelection.Enabled")));
			this.m_olblCurrentSelection.Font = ((System.Drawing.Font)(resources.GetObject("m_olblCurrentSelection.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olblCurrentSelection, resources.GetString("m_olblCurrentSelection.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olblCurrentSelection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olblCurrentSelection.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olblCurrentSelection, resources.GetString("m_olblCurrentSelection.HelpString"));
			this.m_olblCurrentSelection.Image = ((System.Drawing.Image)(resources.GetObject("m_olblCurrentSelection.Image")));
			this.m_olblCurrentSelection.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblCurrentSelection.ImageAlign")));
			this.m_olblCurrentSelection.ImageIndex = ((int)(resources.GetObject("m_olblCurrentSelection.ImageIndex")));
			this.m_olblCurrentSelection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olblCurrentSelection.ImeMode")));
			this.m_olblCurrentSelection.Location = ((System.Drawing.Point)(resources.GetObject("m_olblCurrentSelection.Location")));
			this.m_olblCurrentSelection.Name = "m_olblCurrentSelection";
			this.m_olblCurrentSelection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olblCurrentSelection.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olblCurrentSelection, ((bool)(resources.GetObject("m_olblCurrentSelection.ShowHelp"))));
			this.m_olblCurrentSelection.Size = ((System.Drawing.Size)(resources.GetObject("m_olblCurrentSelection.Size")));
			this.m_olblCurrentSelection.TabIndex = ((int)(resources.GetObject("m_olblCurrentSelection.TabIndex")));
			this.m_olblCurrentSelection.Text = resources.GetString("m_olblCurrentSelection.Text");
			this.m_olblCurrentSelection.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblCurrentSelection.TextAlign")));
			this.m_olblCurrentSelection.Visible = ((bool)(resources.GetObject("m_olblCurrentSelection.Visible")));
			// 
			// m_olblLSNBusName
			// 
			this.m_olblLSNBusName.AccessibleDescription = resources.GetString("m_olblLSNBusName.AccessibleDescription");
			this.m_olblLSNBusName.AccessibleName = resources.GetString("m_olblLSNBusName.AccessibleName");
			this.m_olblLSNBusName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olblLSNBusName.Anchor")));
			this.m_olblLSNBusName.AutoSize = ((bool)(resources.GetObject("m_olblLSNBusName.AutoSize")));
			this.m_olblLSNBusName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olblLSNBusName.Dock")));
			this.m_olblLSNBusName.Enabled = ((bool)(resources.GetObject("m_olblLSNBusName.Enabled")));
			this.m_olblLSNBusName.Font = ((System.Drawing.Font)(resources.GetObject("m_olblLSNBusName.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olblLSNBusName, resources.GetString("m_olblLSNBusName.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olblLSNBusName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olblLSNBusName.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olblLSNBusName, resources.GetString("m_olblLSNBusName.HelpString"));
			this.m_olblLSNBusName.Image = ((System.Drawing.Image)(resources.GetObject("m_olblLSNBusName.Image")));
			this.m_olblLSNBusName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblLSNBusName.ImageAlign")));
			this.m_olblLSNBusName.ImageIndex = ((int)(resources.GetObject("m_olblLSNBusName.ImageIndex")));
			this.m_olblLSNBusName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olblLSNBusName.ImeMode")));
			this.m_olblLSNBusName.Location = ((System.Drawing.Point)(resources.GetObject("m_olblLSNBusName.Location")));
			this.m_olblLSNBusName.Name = "m_olblLSNBusName";
			this.m_olblLSNBusName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olblLSNBusName.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olblLSNBusName, ((bool)(resources.GetObject("m_olblLSNBusName.ShowHelp"))));
			this.m_olblLSNBusName.Size = ((System.Drawing.Size)(resources.GetObject("m_olblLSNBusName.Size")));
			this.m_olblLSNBusName.TabIndex = ((int)(resources.GetObject("m_olblLSNBusName.TabIndex")));
			this.m_olblLSNBusName.Text = resources.GetString("m_olblLSNBusName.Text");
			this.m_olblLSNBusName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblLSNBusName.TextAlign")));
			this.m_olblLSNBusName.Visible = ((bool)(resources.GetObject("m_olblLSNBusName.Visible")));
			// 
			// m_otxtLSNBusName
			// 
			this.m_otxtLSNBusName.AccessibleDescription = resources.GetString("m_otxtLSNBusName.AccessibleDescription");
			this.m_otxtLSNBusName.AccessibleName = resources.GetString("m_otxtLSNBusName.AccessibleName");
			this.m_otxtLSNBusName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxtLSNBusName.Anchor")));
			this.m_otxtLSNBusName.AutoSize = ((bool)(resources.GetObject("m_otxtLSNBusName.AutoSize")));
			this.m_otxtLSNBusName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxtLSNBusName.BackgroundImage")));
			this.m_otxtLSNBusName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxtLSNBusName.Dock")));
			this.m_otxtLSNBusName.Enabled = ((bool)(resources.GetObject("m_otxtLSNBusName.Enabled")));
			this.m_otxtLSNBusName.Font = ((System.Drawing.Font)(resources.GetObject("m_otxtLSNBusName.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_otxtLSNBusName, resources.GetString("m_otxtLSNBusName.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_otxtLSNBusName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_otxtLSNBusName.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_otxtLSNBusName, resources.GetString("m_otxtLSNBusName.HelpString"));
			this.m_otxtLSNBusName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxtLSNBusName.ImeMode")));
			this.m_otxtLSNBusName.Location = ((System.Drawing.Point)(resources.GetObject("m_otxtLSNBusName.Location")));
			this.m_otxtLSNBusName.MaxLength = ((int)(resources.GetObject("m_otxtLSNBusName.MaxLength")));
			this.m_otxtLSNBusName.Multiline = ((bool)(resources.GetObject("m_otxtLSNBusName.Multiline")));
			this.m_otxtLSNBusName.Name = "m_otxtLSNBusName";
			this.m_otxtLSNBusName.PasswordChar = ((char)(resources.GetObject("m_otxtLSNBusName.PasswordChar")));
			this.m_otxtLSNBusName.ReadOnly = true;
			this.m_otxtLSNBusName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxtLSNBusName.RightToLeft")));
			this.m_otxtLSNBusName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxtLSNBusName.ScrollBars")));
			this.m_oHelpProvider.SetShowHelp(this.m_otxtLSNBusName, ((bool)(resources.GetObject("m_otxtLSNBusName.ShowHelp"))));
			this.m_otxtLSNBusName.Size = ((System.Drawing.Size)(resources.GetObject("m_otxtLSNBusName.Size")));
			this.m_otxtLSNBusName.TabIndex = ((int)(resources.GetObject("m_otxtLSNBusName.TabIndex")));
			this.m_otxtLSNBusName.Text = resources.GetString("m_otxtLSNBusName.Text");
			this.m_otxtLSNBusName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxtLSNBusName.TextAlign")));
			this.m_otxtLSNBusName.Visible = ((bool)(resources.GetObject("m_otxtLSNBusName.Visible")));
			this.m_otxtLSNBusName.WordWrap = ((bool)(resources.GetObject("m_otxtLSNBusName.WordWrap")));
			// 
			// m_olblSensors
			// 
			this.m_olblSensors.AccessibleDescription = resources.GetString("m_olblSensors.AccessibleDescription");
			this.m_olblSensors.AccessibleName = resources.GetString("m_olblSensors.AccessibleName");
			this.m_olblSensors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olblSensors.Anchor")));
			this.m_olblSensors.AutoSize = ((bool)(resources.GetObject("m_olblSensors.AutoSize")));
			this.m_olblSensors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olblSensors.Dock")));
			this.m_olblSensors.Enabled = ((bool)(resources.GetObject("m_olblSensors.Enabled")));
			this.m_olblSensors.Font = ((System.Drawing.Font)(resources.GetObject("m_olblSensors.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olblSensors, resources.GetString("m_olblSensors.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olblSensors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olblSensors.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olblSensors, resources.GetString("m_olblSensors.HelpString"));
			this.m_olblSensors.Image = ((System.Drawing.Image)(resources.GetObject("m_olblSensors.Image")));
			this.m_olblSensors.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblSensors.ImageAlign")));
			this.m_olblSensors.ImageIndex = ((int)(resources.GetObject("m_olblSensors.ImageIndex")));
			this.m_olblSensors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olblSensors.ImeMode")));
			this.m_olblSensors.Location = ((System.Drawing.Point)(resources.GetObject("m_olblSensors.Location")));
			this.m_olblSensors.Name = "m_olblSensors";
			this.m_olblSensors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olblSensors.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olblSensors, ((bool)(resources.GetObject("m_olblSensors.ShowHelp"))));
			this.m_olblSensors.Size = ((System.Drawing.Size)(resources.GetObject("m_olblSensors.Size")));
			this.m_olblSensors.TabIndex = ((int)(resources.GetObject("m_olblSensors.TabIndex")));
			this.m_olblSensors.Text = resources.GetString("m_olblSensors.Text");
			this.m_olblSensors.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblSensors.TextAlign")));
			this.m_olblSensors.Visible = ((bool)(resources.GetObject("m_olblSensors.Visible")));
			// 
			// m_otxtAlreadyAdded
			// 
			this.m_otxtAlreadyAdded.AccessibleDescription = resources.GetString("m_otxtAlreadyAdded.AccessibleDescription");
			this.m_otxtAlreadyAdded.AccessibleName = resources.GetString("m_otxtAlreadyAdded.AccessibleName");
			this.m_otxtAlreadyAdded.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxtAlreadyAdded.Anchor")));
			this.m_otxtAlreadyAdded.AutoSize = ((bool)(resources.GetObject("m_otxtAlreadyAdded.AutoSize")));
			this.m_otxtAlreadyAdded.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxtAlreadyAdded.BackgroundImage")));
			this.m_otxtAlreadyAdded.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxtAlreadyAdded.Dock")));
			this.m_otxtAlreadyAdded.Enabled = ((bool)(resources.GetObject("m_otxtAlreadyAdded.Enabled")));
			this.m_otxtAlreadyAdded.Font = ((System.Drawing.Font)(resources.GetObject("m_otxtAlreadyAdded.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_otxtAlreadyAdded, resources.GetString("m_otxtAlreadyAdded.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_otxtAlreadyAdded, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_otxtAlreadyAdded.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_otxtAlreadyAdded, resources.GetString("m_otxtAlreadyAdded.HelpString"));
			this.m_otxtAlreadyAdded.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxtAlreadyAdded.ImeMode")));
			this.m_otxtAlreadyAdded.Location = ((System.Drawing.Point)(resources.GetObject("m_otxtAlreadyAdded.Location")));
			this.m_otxtAlreadyAdded.MaxLength = ((int)(resources.GetObject("m_otxtAlreadyAdded.MaxLength")));
			this.m_otxtAlreadyAdded.Multiline = ((bool)(resources.GetObject("m_otxtAlreadyAdded.Multiline")));
			this.m_otxtAlreadyAdded.Name = "m_otxtAlreadyAdded";
			this.m_otxtAlreadyAdded.PasswordChar = ((char)(resources.GetObject("m_otxtAlreadyAdded.PasswordChar")));
			this.m_otxtAlreadyAdded.ReadOnly = true;
			this.m_otxtAlreadyAdded.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxtAlreadyAdded.RightToLeft")));
			this.m_otxtAlreadyAdded.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxtAlreadyAdded.ScrollBars")));
			this.m_oHelpProvider.SetShowHelp(this.m_otxtAlreadyAdded, ((bool)(resources.GetObject("m_otxtAlreadyAdded.ShowHelp"))));
			this.m_otxtAlreadyAdded.Size = ((System.Drawing.Size)(resources.GetObject("m_otxtAlreadyAdded.Size")));
			this.m_otxtAlreadyAdded.TabIndex = ((int)(resources.GetObject("m_otxtAlreadyAdded.TabIndex")));
			this.m_otxtAlreadyAdded.Text = resources.GetString("m_otxtAlreadyAdded.Text");
			this.m_otxtAlreadyAdded.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxtAlreadyAdded.TextAlign")));
			this.m_otxtAlreadyAdded.Visible = ((bool)(resources.GetObject("m_otxtAlreadyAdded.Visible")));
			this.m_otxtAlreadyAdded.WordWrap = ((bool)(resources.GetObject("m_otxtAlreadyAdded.WordWrap")));
			// 
			// m_ogrpLSNBusSensors
			// 
			this.m_ogrpLSNBusSensors.AccessibleDescription = resources.GetString("m_ogrpLSNBusSensors.AccessibleDescription");
			this.m_ogrpLSNBusSensors.AccessibleName = resources.GetString("m_ogrpLSNBusSensors.AccessibleName");
			this.m_ogrpLSNBusSensors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrpLSNBusSensors.Anchor")));
			this.m_ogrpLSNBusSensors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrpLSNBusSensors.BackgroundImage")));
			this.m_ogrpLSNBusSensors.Controls.Add(this.m_olstSensorsListView);
			this.m_ogrpLSNBusSensors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrpLSNBusSensors.Dock")));
			this.m_ogrpLSNBusSensors.Enabled = ((bool)(resources.GetObject("m_ogrpLSNBusSensors.Enabled")));
			this.m_ogrpLSNBusSensors.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrpLSNBusSensors.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrpLSNBusSensors, resources.GetString("m_ogrpLSNBusSensors.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrpLSNBusSensors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrpLSNBusSensors.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrpLSNBusSensors, resources.GetString("m_ogrpLSNBusSensors.HelpString"));
			this.m_ogrpLSNBusSensors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrpLSNBusSensors.ImeMode")));
			this.m_ogrpLSNBusSensors.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrpLSNBusSensors.Location")));
			this.m_ogrpLSNBusSensors.Name = "m_ogrpLSNBusSensors";
			this.m_ogrpLSNBusSensors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrpLSNBusSensors.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrpLSNBusSensors, ((bool)(resources.GetObject("m_ogrpLSNBusSensors.ShowHelp"))));
			this.m_ogrpLSNBusSensors.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrpLSNBusSensors.Size")));
			this.m_ogrpLSNBusSensors.TabIndex = ((int)(resources.GetObject("m_ogrpLSNBusSensors.TabIndex")));
			this.m_ogrpLSNBusSensors.TabStop = false;
			this.m_ogrpLSNBusSensors.Text = resources.GetString("m_ogrpLSNBusSensors.Text");
			this.m_ogrpLSNBusSensors.Visible = ((bool)(resources.GetObject("m_ogrpLSNBusSensors.Visible")));
			// 
			// m_olstSensorsListView
			// 
			this.m_olstSensorsListView.AccessibleDescription = resources.GetString("m_olstSensorsListView.AccessibleDescription");
			this.m_olstSensorsListView.AccessibleName = resources.GetString("m_olstSensorsListView.AccessibleName");
			this.m_olstSensorsListView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_olstSensorsListView.Alignment")));
			this.m_olstSensorsListView.AllowDrop = true;
			this.m_olstSensorsListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olstSensorsListView.Anchor")));
			this.m_olstSensorsListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_olstSensorsListView.BackgroundImage")));
			this.m_olstSensorsListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olstSensorsListView.Dock")));
			this.m_olstSensorsListView.Enabled = ((bool)(resources.GetObject("m_olstSensorsListView.Enabled")));
			this.m_olstSensorsListView.Font = ((System.Drawing.Font)(resources.GetObject("m_olstSensorsListView.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olstSensorsListView, resources.GetString("m_olstSensorsListView.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olstSensorsListView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olstSensorsListView.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olstSensorsListView, resources.GetString("m_olstSensorsListView.HelpString"));
			this.m_olstSensorsListView.HideSelection = false;
			this.m_olstSensorsListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olstSensorsListView.ImeMode")));
			this.m_olstSensorsListView.LabelWrap = ((bool)(resources.GetObject("m_olstSensorsListView.LabelWrap")));
			this.m_olstSensorsListView.Location = ((System.Drawing.Point)(resources.GetObject("m_olstSensorsListView.Location")));
			this.m_olstSensorsListView.MultiSelect = false;
			this.m_olstSensorsListView.Name = "m_olstSensorsListView";
			this.m_olstSensorsListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olstSensorsListView.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olstSensorsListView, ((bool)(resources.GetObject("m_olstSensorsListView.ShowHelp"))));
			this.m_olstSensorsListView.Size = ((System.Drawing.Size)(resources.GetObject("m_olstSensorsListView.Size")));
			this.m_olstSensorsListView.TabIndex = ((int)(resources.GetObject("m_olstSensorsListView.TabIndex")));
			this.m_olstSensorsListView.Text = resources.GetString("m_olstSensorsListView.Text");
			this.m_olstSensorsListView.Visible = ((bool)(resources.GetObject("m_olstSensorsListView.Visible")));
			this.m_olstSensorsListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_olstSensorsListView_KeyDown);
			this.m_olstSensorsListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_olstSensorsListView_MouseDown);
			this.m_olstSensorsListView.DoubleClick += new System.EventHandler(this.m_olstSensorsListView_DoubleClick);
			this.m_olstSensorsListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_olstSensorsListView_DragDrop);
			this.m_olstSensorsListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_olstSensorsListView_DragEnter);
			// 
			// m_ocmdOK
			// 
			this.m_ocmdOK.AccessibleDescription = resources.GetString("m_ocmdOK.AccessibleDescription");
			this.m_ocmdOK.AccessibleName = resources.GetString("m_ocmdOK.AccessibleName");
			this.m_ocmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmdOK.Anchor")));
			this.m_ocmdOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmdOK.BackgroundImage")));
			this.m_ocmdOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmdOK.Dock")));
			this.m_ocmdOK.Enabled = ((bool)(resources.GetObject("m_ocmdOK.Enabled")));
			this.m_ocmdOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ocmdOK.FlatStyle")));
			this.m_ocmdOK.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmdOK.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ocmdOK, resources.GetString("m_ocmdOK.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ocmdOK, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ocmdOK.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ocmdOK, resources.GetString("m_ocmdOK.HelpString"));
			this.m_ocmdOK.Image = ((System.Drawing.Image)(resources.GetObject("m_ocmdOK.Image")));
			this.m_ocmdOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdOK.ImageAlign")));
			this.m_ocmdOK.ImageIndex = ((int)(resources.GetObject("m_ocmdOK.ImageIndex")));
			this.m_ocmdOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmdOK.ImeMode")));
			this.m_ocmdOK.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmdOK.Location")));
			this.m_ocmdOK.Name = "m_ocmdOK";
			this.m_ocmdOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmdOK.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ocmdOK, ((bool)(resources.GetObject("m_ocmdOK.ShowHelp"))));
			this.m_ocmdOK.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmdOK.Size")));
			this.m_ocmdOK.TabIndex = ((int)(resources.GetObject("m_ocmdOK.TabIndex")));
			this.m_ocmdOK.Text = resources.GetString("m_ocmdOK.Text");
			this.m_ocmdOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdOK.TextAlign")));
			this.m_ocmdOK.Visible = ((bool)(resources.GetObject("m_ocmdOK.Visible")));
			this.m_ocmdOK.Click += new System.EventHandler(this.m_ocmdOK_Click);
			// 
			// m_ocmdCancel
			// 
			this.m_ocmdCancel.AccessibleDescription = resources.GetString("m_ocmdCancel.AccessibleDescription");
			this.m_ocmdCancel.AccessibleName = resources.GetString("m_ocmdCancel.AccessibleName");
			this.m_ocmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmdCancel.Anchor")));
			this.m_ocmdCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmdCancel.BackgroundImage")));
			this.m_ocmdCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmdCancel.Dock")));
			this.m_ocmdCancel.Enabled = ((bool)(resources.GetObject("m_ocmdCancel.Enabled")));
			this.m_ocmdCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ocmdCancel.FlatStyle")));
			this.m_ocmdCancel.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmdCancel.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ocmdCancel, resources.GetString("m_ocmdCancel.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ocmdCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ocmdCancel.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ocmdCancel, resources.GetString("m_ocmdCancel.HelpString"));
			this.m_ocmdCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_ocmdCancel.Image")));
			this.m_ocmdCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdCancel.ImageAlign")));
			this.m_ocmdCancel.ImageIndex = ((int)(resources.GetObject("m_ocmdCancel.ImageIndex")));
			this.m_ocmdCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmdCancel.ImeMode")));
			this.m_ocmdCancel.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmdCancel.Location")));
			this.m_ocmdCancel.Name = "m_ocmdCancel";
			this.m_ocmdCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmdCancel.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ocmdCancel, ((bool)(resources.GetObject("m_ocmdCancel.ShowHelp"))));
			this.m_ocmdCancel.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmdCancel.Size")));
			this.m_ocmdCancel.TabIndex = ((int)(resources.GetObject("m_ocmdCancel.TabIndex")));
			this.m_ocmdCancel.Text = resources.GetString("m_ocmdCancel.Text");
			this.m_ocmdCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdCancel.TextAlign")));
			this.m_ocmdCancel.Visible = ((bool)(resources.GetObject("m_ocmdCancel.Visible")));
			this.m_ocmdCancel.Click += new System.EventHandler(this.m_ocmdCancel_Click);
			// 
			// m_ocmdHelp
			// 
			this.m_ocmdHelp.AccessibleDescription = resources.GetString("m_ocmdHelp.AccessibleDescription");
			this.m_ocmdHelp.AccessibleName = resources.GetString("m_ocmdHelp.AccessibleName");
			this.m_ocmdHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmdHelp.Anchor")));
			this.m_ocmdHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmdHelp.BackgroundImage")));
			this.m_ocmdHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmdHelp.Dock")));
			this.m_ocmdHelp.Enabled = ((bool)(resources.GetObject("m_ocmdHelp.Enabled")));
			this.m_ocmdHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ocmdHelp.FlatStyle")));
			this.m_ocmdHelp.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmdHelp.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ocmdHelp, resources.GetString("m_ocmdHelp.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ocmdHelp, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ocmdHelp.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ocmdHelp, resources.GetString("m_ocmdHelp.HelpString"));
			this.m_ocmdHelp.Image = ((System.Drawing.Image)(resources.GetObject("m_ocmdHelp.Image")));
			this.m_ocmdHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdHelp.ImageAlign")));
			this.m_ocmdHelp.ImageIndex = ((int)(resources.GetObject("m_ocmdHelp.ImageIndex")));
			this.m_ocmdHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmdHelp.ImeMode")));
			this.m_ocmdHelp.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmdHelp.Location")));
			this.m_ocmdHelp.Name = "m_ocmdHelp";
			this.m_ocmdHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmdHelp.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ocmdHelp, ((bool)(resources.GetObject("m_ocmdHelp.ShowHelp"))));
			this.m_ocmdHelp.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmdHelp.Size")));
			this.m_ocmdHelp.TabIndex = ((int)(resources.GetObject("m_ocmdHelp.TabIndex")));
			this.m_ocmdHelp.Text = resources.GetString("m_ocmdHelp.Text");
			this.m_ocmdHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdHelp.TextAlign")));
			this.m_ocmdHelp.Visible = ((bool)(resources.GetObject("m_ocmdHelp.Visible")));
			this.m_ocmdHelp.Click += new System.EventHandler(this.m_ocmdHelp_Click);
			// 
			// m_oImageList
			// 
			this.m_oImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_oImageList.ImageSize")));
			this.m_oImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_oSensorsAlreadyPresentImageList
			// 
			this.m_oSensorsAlreadyPresentImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("m_oSensorsAlreadyPresentImageList.ImageSize")));
			this.m_oSensorsAlreadyPresentImageList.TransparentColor = System.Drawing.Color.White;
			// 
			// m_olblError
			// 
			this.m_olblError.AccessibleDescription = resources.GetString("m_olblError.AccessibleDescription");
			this.m_olblError.AccessibleName = resources.GetString("m_olblError.AccessibleName");
			this.m_olblError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olblError.Anchor")));
			this.m_olblError.AutoSize = ((bool)(resources.GetObject("m_olblError.AutoSize")));
			this.m_olblError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olblError.Dock")));
			this.m_olblError.Enabled = ((bool)(resources.GetObject("m_olblError.Enabled")));
			this.m_olblError.Font = ((System.Drawing.Font)(resources.GetObject("m_olblError.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olblError, resources.GetString("m_olblError.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olblError, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olblError.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olblError, resources.GetString("m_olblError.HelpString"));
			this.m_olblError.Image = ((System.Drawing.Image)(resources.GetObject("m_olblError.Image")));
			this.m_olblError.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblError.ImageAlign")));
			this.m_olblError.ImageIndex = ((int)(resources.GetObject("m_olblError.ImageIndex")));
			this.m_olblError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olblError.ImeMode")));
			this.m_olblError.Location = ((System.Drawing.Point)(resources.GetObject("m_olblError.Location")));
			this.m_olblError.Name = "m_olblError";
			this.m_olblError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olblError.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olblError, ((bool)(resources.GetObject("m_olblError.ShowHelp"))));
			this.m_olblError.Size = ((System.Drawing.Size)(resources.GetObject("m_olblError.Size")));
			this.m_olblError.TabIndex = ((int)(resources.GetObject("m_olblError.TabIndex")));
			this.m_olblError.Text = resources.GetString("m_olblError.Text");
			this.m_olblError.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olblError.TextAlign")));
			this.m_olblError.Visible = ((bool)(resources.GetObject("m_olblError.Visible")));
			// 
			// m_ogrpError
			// 
			this.m_ogrpError.AccessibleDescription = resources.GetString("m_ogrpError.AccessibleDescription");
			this.m_ogrpError.AccessibleName = resources.GetString("m_ogrpError.AccessibleName");
			this.m_ogrpError.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrpError.Anchor")));
			this.m_ogrpError.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrpError.BackgroundImage")));
			this.m_ogrpError.Controls.Add(this.m_olblError);
			this.m_ogrpError.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrpError.Dock")));
			this.m_ogrpError.Enabled = ((bool)(resources.GetObject("m_ogrpError.Enabled")));
			this.m_ogrpError.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrpError.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrpError, resources.GetString("m_ogrpError.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrpError, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrpError.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrpError, resources.GetString("m_ogrpError.HelpString"));
			this.m_ogrpError.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrpError.ImeMode")));
			this.m_ogrpError.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrpError.Location")));
			this.m_ogrpError.Name = "m_ogrpError";
			this.m_ogrpError.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrpError.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrpError, ((bool)(resources.GetObject("m_ogrpError.ShowHelp"))));
			this.m_ogrpError.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrpError.Size")));
			this.m_ogrpError.TabIndex = ((int)(resources.GetObject("m_ogrpError.TabIndex")));
			this.m_ogrpError.TabStop = false;
			this.m_ogrpError.Text = resources.GetString("m_ogrpError.Text");
			this.m_ogrpError.Visible = ((bool)(resources.GetObject("m_ogrpError.Visible")));
			// 
			// m_oHelpProvider
			// 
			this.m_oHelpProvider.HelpNamespace = resources.GetString("m_oHelpProvider.HelpNamespace");
			// 
			// m_oCouplersListView
			// 
			this.m_oCouplersListView.AccessibleDescription = resources.GetString("m_oCouplersListView.AccessibleDescription");
			this.m_oCouplersListView.AccessibleName = resources.GetString("m_oCouplersListView.AccessibleName");
			this.m_oCouplersListView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_oCouplersListView.Alignment")));
			this.m_oCouplersListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCouplersListView.Anchor")));
			this.m_oCouplersListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCouplersListView.BackgroundImage")));
			this.m_oCouplersListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCouplersListView.Dock")));
			this.m_oCouplersListView.Enabled = ((bool)(resources.GetObject("m_oCouplersListView.Enabled")));
			this.m_oCouplersListView.Font = ((System.Drawing.Font)(resources.GetObject("m_oCouplersListView.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oCouplersListView, resources.GetString("m_oCouplersListView.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oCouplersListView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oCouplersListView.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oCouplersListView, resources.GetString("m_oCouplersListView.HelpString"));
			this.m_oCouplersListView.HideSelection = false;
			this.m_oCouplersListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCouplersListView.ImeMode")));
			this.m_oCouplersListView.LabelWrap = ((bool)(resources.GetObject("m_oCouplersListView.LabelWrap")));
			this.m_oCouplersListView.Location = ((System.Drawing.Point)(resources.GetObject("m_oCouplersListView.Location")));
			this.m_oCouplersListView.MultiSelect = false;
			this.m_oCouplersListView.Name = "m_oCouplersListView";
			this.m_oCouplersListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCouplersListView.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oCouplersListView, ((bool)(resources.GetObject("m_oCouplersListView.ShowHelp"))));
			this.m_oCouplersListView.Size = ((System.Drawing.Size)(resources.GetObject("m_oCouplersListView.Size")));
			this.m_oCouplersListView.TabIndex = ((int)(resources.GetObject("m_oCouplersListView.TabIndex")));
			this.m_oCouplersListView.Tag = "";
			this.m_oCouplersListView.Text = resources.GetString("m_oCouplersListView.Text");
			this.m_oCouplersListView.Visible = ((bool)(resources.GetObject("m_oCouplersListView.Visible")));
			this.m_oCouplersListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_oAllSensorsListView_ItemDrag);
			this.m_oCouplersListView.SelectedIndexChanged += new System.EventHandler(this.ListViewSelectedIndexChanged);
			// 
			// m_oTabControl
			// 
			this.m_oTabControl.AccessibleDescription = resources.GetString("m_oTabControl.AccessibleDescription");
			this.m_oTabControl.AccessibleName = resources.GetString("m_oTabControl.AccessibleName");
			this.m_oTabControl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("m_oTabControl.Alignment")));
			this.m_oTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oTabControl.Anchor")));
			this.m_oTabControl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("m_oTabControl.Appearance")));
			this.m_oTabControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oTabControl.BackgroundImage")));
			this.m_oTabControl.Controls.Add(this.m_oAllSensors);
			this.m_oTabControl.Controls.Add(this.m_oDetectors);
			this.m_oTabControl.Controls.Add(this.m_oSounders);
			this.m_oTabControl.Controls.Add(this.m_oCouplers);
			this.m_oTabControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oTabControl.Dock")));
			this.m_oTabControl.Enabled = ((bool)(resources.GetObject("m_oTabControl.Enabled")));
			this.m_oTabControl.Font = ((System.Drawing.Font)(resources.GetObject("m_oTabControl.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oTabControl, resources.GetString("m_oTabControl.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oTabControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oTabControl.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oTabControl, resources.GetString("m_oTabControl.HelpString"));
			this.m_oTabControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oTabControl.ImeMode")));
			this.m_oTabControl.ItemSize = ((System.Drawing.Size)(resources.GetObject("m_oTabControl.ItemSize")));
			this.m_oTabControl.Location = ((System.Drawing.Point)(resources.GetObject("m_oTabControl.Location")));
			this.m_oTabControl.Name = "m_oTabControl";
			this.m_oTabControl.Padding = ((System.Drawing.Point)(resources.GetObject("m_oTabControl.Padding")));
			this.m_oTabControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oTabControl.RightToLeft")));
			this.m_oTabControl.SelectedIndex = 0;
			this.m_oHelpProvider.SetShowHelp(this.m_oTabControl, ((bool)(resources.GetObject("m_oTabControl.ShowHelp"))));
			this.m_oTabControl.ShowToolTips = ((bool)(resources.GetObject("m_oTabControl.ShowToolTips")));
			this.m_oTabControl.Size = ((System.Drawing.Size)(resources.GetObject("m_oTabControl.Size")));
			this.m_oTabControl.TabIndex = ((int)(resources.GetObject("m_oTabControl.TabIndex")));
			this.m_oTabControl.Text = resources.GetString("m_oTabControl.Text");
			this.m_oTabControl.Visible = ((bool)(resources.GetObject("m_oTabControl.Visible")));
			this.m_oTabControl.SelectedIndexChanged += new System.EventHandler(this.m_oTabControl_SelectedIndexChanged);
			// 
			// m_oAllSensors
			// 
			this.m_oAllSensors.AccessibleDescription = resources.GetString("m_oAllSensors.AccessibleDescription");
			this.m_oAllSensors.AccessibleName = resources.GetString("m_oAllSensors.AccessibleName");
			this.m_oAllSensors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oAllSensors.Anchor")));
			this.m_oAllSensors.AutoScroll = ((bool)(resources.GetObject("m_oAllSensors.AutoScroll")));
			this.m_oAllSensors.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oAllSensors.AutoScrollMargin")));
			this.m_oAllSensors.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oAllSensors.AutoScrollMinSize")));
			this.m_oAllSensors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oAllSensors.BackgroundImage")));
			this.m_oAllSensors.Controls.Add(this.m_oAllSensorsListView);
			this.m_oAllSensors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oAllSensors.Dock")));
			this.m_oAllSensors.Enabled = ((bool)(resources.GetObject("m_oAllSensors.Enabled")));
			this.m_oAllSensors.Font = ((System.Drawing.Font)(resources.GetObject("m_oAllSensors.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oAllSensors, resources.GetString("m_oAllSensors.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oAllSensors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oAllSensors.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oAllSensors, resources.GetString("m_oAllSensors.HelpString"));
			this.m_oAllSensors.ImageIndex = ((int)(resources.GetObject("m_oAllSensors.ImageIndex")));
			this.m_oAllSensors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oAllSensors.ImeMode")));
			this.m_oAllSensors.Location = ((System.Drawing.Point)(resources.GetObject("m_oAllSensors.Location")));
			this.m_oAllSensors.Name = "m_oAllSensors";
			this.m_oAllSensors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oAllSensors.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oAllSensors, ((bool)(resources.GetObject("m_oAllSensors.ShowHelp"))));
			this.m_oAllSensors.Size = ((System.Drawing.Size)(resources.GetObject("m_oAllSensors.Size")));
			this.m_oAllSensors.TabIndex = ((int)(resources.GetObject("m_oAllSensors.TabIndex")));
			this.m_oAllSensors.Text = resources.GetString("m_oAllSensors.Text");
			this.m_oAllSensors.ToolTipText = resources.GetString("m_oAllSensors.ToolTipText");
			this.m_oAllSensors.Visible = ((bool)(resources.GetObject("m_oAllSensors.Visible")));
			// 
			// m_oAllSensorsListView
			// 
			this.m_oAllSensorsListView.AccessibleDescription = resources.GetString("m_oAllSensorsListView.AccessibleDescription");
			this.m_oAllSensorsListView.AccessibleName = resources.GetString("m_oAllSensorsListView.AccessibleName");
			this.m_oAllSensorsListView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_oAllSensorsListView.Alignment")));
			this.m_oAllSensorsListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oAllSensorsListView.Anchor")));
			this.m_oAllSensorsListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oAllSensorsListView.BackgroundImage")));
			this.m_oAllSensorsListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oAllSensorsListView.Dock")));
			this.m_oAllSensorsListView.Enabled = ((bool)(resources.GetObject("m_oAllSensorsListView.Enabled")));
			this.m_oAllSensorsListView.Font = ((System.Drawing.Font)(resources.GetObject("m_oAllSensorsListView.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oAllSensorsListView, resources.GetString("m_oAllSensorsListView.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oAllSensorsListView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oAllSensorsListView.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oAllSensorsListView, resources.GetString("m_oAllSensorsListView.HelpString"));
			this.m_oAllSensorsListView.HideSelection = false;
			this.m_oAllSensorsListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oAllSensorsListView.ImeMode")));
			this.m_oAllSensorsListView.LabelWrap = ((bool)(resources.GetObject("m_oAllSensorsListView.LabelWrap")));
			this.m_oAllSensorsListView.Location = ((System.Drawing.Point)(resources.GetObject("m_oAllSensorsListView.Location")));
			this.m_oAllSensorsListView.MultiSelect = false;
			this.m_oAllSensorsListView.Name = "m_oAllSensorsListView";
			this.m_oAllSensorsListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oAllSensorsListView.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oAllSensorsListView, ((bool)(resources.GetObject("m_oAllSensorsListView.ShowHelp"))));
			this.m_oAllSensorsListView.Size = ((System.Drawing.Size)(resources.GetObject("m_oAllSensorsListView.Size")));
			this.m_oAllSensorsListView.TabIndex = ((int)(resources.GetObject("m_oAllSensorsListView.TabIndex")));
			this.m_oAllSensorsListView.Text = resources.GetString("m_oAllSensorsListView.Text");
			this.m_oAllSensorsListView.Visible = ((bool)(resources.GetObject("m_oAllSensorsListView.Visible")));
			this.m_oAllSensorsListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_oAllSensorsListView_ItemDrag);
			this.m_oAllSensorsListView.SelectedIndexChanged += new System.EventHandler(this.ListViewSelectedIndexChanged);
			// 
			// m_oDetectors
			// 
			this.m_oDetectors.AccessibleDescription = resources.GetString("m_oDetectors.AccessibleDescription");
			this.m_oDetectors.AccessibleName = resources.GetString("m_oDetectors.AccessibleName");
			this.m_oDetectors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oDetectors.Anchor")));
			this.m_oDetectors.AutoScroll = ((bool)(resources.GetObject("m_oDetectors.AutoScroll")));
			this.m_oDetectors.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oDetectors.AutoScrollMargin")));
			this.m_oDetectors.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oDetectors.AutoScrollMinSize")));
			this.m_oDetectors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oDetectors.BackgroundImage")));
			this.m_oDetectors.Controls.Add(this.m_oDectorsListView);
			this.m_oDetectors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDetectors.Dock")));
			this.m_oDetectors.Enabled = ((bool)(resources.GetObject("m_oDetectors.Enabled")));
			this.m_oDetectors.Font = ((System.Drawing.Font)(resources.GetObject("m_oDetectors.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oDetectors, resources.GetString("m_oDetectors.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oDetectors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oDetectors.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oDetectors, resources.GetString("m_oDetectors.HelpString"));
			this.m_oDetectors.ImageIndex = ((int)(resources.GetObject("m_oDetectors.ImageIndex")));
			this.m_oDetectors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDetectors.ImeMode")));
			this.m_oDetectors.Location = ((System.Drawing.Point)(resources.GetObject("m_oDetectors.Location")));
			this.m_oDetectors.Name = "m_oDetectors";
			this.m_oDetectors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDetectors.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oDetectors, ((bool)(resources.GetObject("m_oDetectors.ShowHelp"))));
			this.m_oDetectors.Size = ((System.Drawing.Size)(resources.GetObject("m_oDetectors.Size")));
			this.m_oDetectors.TabIndex = ((int)(resources.GetObject("m_oDetectors.TabIndex")));
			this.m_oDetectors.Text = resources.GetString("m_oDetectors.Text");
			this.m_oDetectors.ToolTipText = resources.GetString("m_oDetectors.ToolTipText");
			this.m_oDetectors.Visible = ((bool)(resources.GetObject("m_oDetectors.Visible")));
			// 
			// m_oDectorsListView
			// 
			this.m_oDectorsListView.AccessibleDescription = resources.GetString("m_oDectorsListView.AccessibleDescription");
			this.m_oDectorsListView.AccessibleName = resources.GetString("m_oDectorsListView.AccessibleName");
			this.m_oDectorsListView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_oDectorsListView.Alignment")));
			this.m_oDectorsListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oDectorsListView.Anchor")));
			this.m_oDectorsListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oDectorsListView.BackgroundImage")));
			this.m_oDectorsListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDectorsListView.Dock")));
			this.m_oDectorsListView.Enabled = ((bool)(resources.GetObject("m_oDectorsListView.Enabled")));
			this.m_oDectorsListView.Font = ((System.Drawing.Font)(resources.GetObject("m_oDectorsListView.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oDectorsListView, resources.GetString("m_oDectorsListView.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oDectorsListView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oDectorsListView.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oDectorsListView, resources.GetString("m_oDectorsListView.HelpString"));
			this.m_oDectorsListView.HideSelection = false;
			this.m_oDectorsListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDectorsListView.ImeMode")));
			this.m_oDectorsListView.LabelWrap = ((bool)(resources.GetObject("m_oDectorsListView.LabelWrap")));
			this.m_oDectorsListView.Location = ((System.Drawing.Point)(resources.GetObject("m_oDectorsListView.Location")));
			this.m_oDectorsListView.MultiSelect = false;
			this.m_oDectorsListView.Name = "m_oDectorsListView";
			this.m_oDectorsListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDectorsListView.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oDectorsListView, ((bool)(resources.GetObject("m_oDectorsListView.ShowHelp"))));
			this.m_oDectorsListView.Size = ((System.Drawing.Size)(resources.GetObject("m_oDectorsListView.Size")));
			this.m_oDectorsListView.TabIndex = ((int)(resources.GetObject("m_oDectorsListView.TabIndex")));
			this.m_oDectorsListView.Text = resources.GetString("m_oDectorsListView.Text");
			this.m_oDectorsListView.Visible = ((bool)(resources.GetObject("m_oDectorsListView.Visible")));
			this.m_oDectorsListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_oAllSensorsListView_ItemDrag);
			this.m_oDectorsListView.SelectedIndexChanged += new System.EventHandler(this.ListViewSelectedIndexChanged);
			// 
			// m_oSounders
			// 
			this.m_oSounders.AccessibleDescription = resources.GetString("m_oSounders.AccessibleDescription");
			this.m_oSounders.AccessibleName = resources.GetString("m_oSounders.AccessibleName");
			this.m_oSounders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oSounders.Anchor")));
			this.m_oSounders.AutoScroll = ((bool)(resources.GetObject("m_oSounders.AutoScroll")));
			this.m_oSounders.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oSounders.AutoScrollMargin")));
			this.m_oSounders.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oSounders.AutoScrollMinSize")));
			this.m_oSounders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oSounders.BackgroundImage")));
			this.m_oSounders.Controls.Add(this.m_oSoundersListView);
			this.m_oSounders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oSounders.Dock")));
			this.m_oSounders.Enabled = ((bool)(resources.GetObject("m_oSounders.Enabled")));
			this.m_oSounders.Font = ((System.Drawing.Font)(resources.GetObject("m_oSounders.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oSounders, resources.GetString("m_oSounders.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oSounders, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oSounders.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oSounders, resources.GetString("m_oSounders.HelpString"));
			this.m_oSounders.ImageIndex = ((int)(resources.GetObject("m_oSounders.ImageIndex")));
			this.m_oSounders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oSounders.ImeMode")));
			this.m_oSounders.Location = ((System.Drawing.Point)(resources.GetObject("m_oSounders.Location")));
			this.m_oSounders.Name = "m_oSounders";
			this.m_oSounders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oSounders.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oSounders, ((bool)(resources.GetObject("m_oSounders.ShowHelp"))));
			this.m_oSounders.Size = ((System.Drawing.Size)(resources.GetObject("m_oSounders.Size")));
			this.m_oSounders.TabIndex = ((int)(resources.GetObject("m_oSounders.TabIndex")));
			this.m_oSounders.Text = resources.GetString("m_oSounders.Text");
			this.m_oSounders.ToolTipText = resources.GetString("m_oSounders.ToolTipText");
			this.m_oSounders.Visible = ((bool)(resources.GetObject("m_oSounders.Visible")));
			// 
			// m_oSoundersListView
			// 
			this.m_oSoundersListView.AccessibleDescription = resources.GetString("m_oSoundersListView.AccessibleDescription");
			this.m_oSoundersListView.AccessibleName = resources.GetString("m_oSoundersListView.AccessibleName");
			this.m_oSoundersListView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("m_oSoundersListView.Alignment")));
			this.m_oSoundersListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oSoundersListView.Anchor")));
			this.m_oSoundersListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oSoundersListView.BackgroundImage")));
			this.m_oSoundersListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oSoundersListView.Dock")));
			this.m_oSoundersListView.Enabled = ((bool)(resources.GetObject("m_oSoundersListView.Enabled")));
			this.m_oSoundersListView.Font = ((System.Drawing.Font)(resources.GetObject("m_oSoundersListView.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oSoundersListView, resources.GetString("m_oSoundersListView.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oSoundersListView, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oSoundersListView.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oSoundersListView, resources.GetString("m_oSoundersListView.HelpString"));
			this.m_oSoundersListView.HideSelection = false;
			this.m_oSoundersListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oSoundersListView.ImeMode")));
			this.m_oSoundersListView.LabelWrap = ((bool)(resources.GetObject("m_oSoundersListView.LabelWrap")));
			this.m_oSoundersListView.Location = ((System.Drawing.Point)(resources.GetObject("m_oSoundersListView.Location")));
			this.m_oSoundersListView.MultiSelect = false;
			this.m_oSoundersListView.Name = "m_oSoundersListView";
			this.m_oSoundersListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oSoundersListView.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oSoundersListView, ((bool)(resources.GetObject("m_oSoundersListView.ShowHelp"))));
			this.m_oSoundersListView.Size = ((System.Drawing.Size)(resources.GetObject("m_oSoundersListView.Size")));
			this.m_oSoundersListView.TabIndex = ((int)(resources.GetObject("m_oSoundersListView.TabIndex")));
			this.m_oSoundersListView.Text = resources.GetString("m_oSoundersListView.Text");
			this.m_oSoundersListView.Visible = ((bool)(resources.GetObject("m_oSoundersListView.Visible")));
			this.m_oSoundersListView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_oAllSensorsListView_ItemDrag);
			this.m_oSoundersListView.SelectedIndexChanged += new System.EventHandler(this.ListViewSelectedIndexChanged);
			// 
			// m_oCouplers
			// 
			this.m_oCouplers.AccessibleDescription = resources.GetString("m_oCouplers.AccessibleDescription");
			this.m_oCouplers.AccessibleName = resources.GetString("m_oCouplers.AccessibleName");
			this.m_oCouplers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCouplers.Anchor")));
			this.m_oCouplers.AutoScroll = ((bool)(resources.GetObject("m_oCouplers.AutoScroll")));
			this.m_oCouplers.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oCouplers.AutoScrollMargin")));
			this.m_oCouplers.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oCouplers.AutoScrollMinSize")));
			this.m_oCouplers.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCouplers.BackgroundImage")));
			this.m_oCouplers.Controls.Add(this.m_oCouplersListView);
			this.m_oCouplers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCouplers.Dock")));
			this.m_oCouplers.Enabled = ((bool)(resources.GetObject("m_oCouplers.Enabled")));
			this.m_oCouplers.Font = ((System.Drawing.Font)(resources.GetObject("m_oCouplers.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oCouplers, resources.GetString("m_oCouplers.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oCouplers, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oCouplers.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oCouplers, resources.GetString("m_oCouplers.HelpString"));
			this.m_oCouplers.ImageIndex = ((int)(resources.GetObject("m_oCouplers.ImageIndex")));
			this.m_oCouplers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCouplers.ImeMode")));
			this.m_oCouplers.Location = ((System.Drawing.Point)(resources.GetObject("m_oCouplers.Location")));
			this.m_oCouplers.Name = "m_oCouplers";
			this.m_oCouplers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCouplers.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oCouplers, ((bool)(resources.GetObject("m_oCouplers.ShowHelp"))));
			this.m_oCouplers.Size = ((System.Drawing.Size)(resources.GetObject("m_oCouplers.Size")));
			this.m_oCouplers.TabIndex = ((int)(resources.GetObject("m_oCouplers.TabIndex")));
			this.m_oCouplers.Text = resources.GetString("m_oCouplers.Text");
			this.m_oCouplers.ToolTipText = resources.GetString("m_oCouplers.ToolTipText");
			this.m_oCouplers.Visible = ((bool)(resources.GetObject("m_oCouplers.Visible")));
			// 
			// m_oSptrSensors
			// 
			this.m_oSptrSensors.AccessibleDescription = resources.GetString("m_oSptrSensors.AccessibleDescription");
			this.m_oSptrSensors.AccessibleName = resources.GetString("m_oSptrSensors.AccessibleName");
			this.m_oSptrSensors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oSptrSensors.Anchor")));
			this.m_oSptrSensors.BackColor = System.Drawing.SystemColors.Control;
			this.m_oSptrSensors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oSptrSensors.BackgroundImage")));
			this.m_oSptrSensors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_oSptrSensors.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.m_oSptrSensors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oSptrSensors.Dock")));
			this.m_oSptrSensors.Enabled = ((bool)(resources.GetObject("m_oSptrSensors.Enabled")));
			this.m_oSptrSensors.Font = ((System.Drawing.Font)(resources.GetObject("m_oSptrSensors.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_oSptrSensors, resources.GetString("m_oSptrSensors.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_oSptrSensors, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_oSptrSensors.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_oSptrSensors, resources.GetString("m_oSptrSensors.HelpString"));
			this.m_oSptrSensors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oSptrSensors.ImeMode")));
			this.m_oSptrSensors.Location = ((System.Drawing.Point)(resources.GetObject("m_oSptrSensors.Location")));
			this.m_oSptrSensors.MinExtra = ((int)(resources.GetObject("m_oSptrSensors.MinExtra")));
			this.m_oSptrSensors.MinSize = ((int)(resources.GetObject("m_oSptrSensors.MinSize")));
			this.m_oSptrSensors.Name = "m_oSptrSensors";
			this.m_oSptrSensors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oSptrSensors.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_oSptrSensors, ((bool)(resources.GetObject("m_oSptrSensors.ShowHelp"))));
			this.m_oSptrSensors.Size = ((System.Drawing.Size)(resources.GetObject("m_oSptrSensors.Size")));
			this.m_oSptrSensors.TabIndex = ((int)(resources.GetObject("m_oSptrSensors.TabIndex")));
			this.m_oSptrSensors.TabStop = false;
			this.m_oSptrSensors.Visible = ((bool)(resources.GetObject("m_oSptrSensors.Visible")));
			this.m_oSptrSensors.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_oSptrSensors_SplitterMoved);
			// 
			// m_otxt_NumEmptySlots
			// 
			this.m_otxt_NumEmptySlots.AccessibleDescription = resources.GetString("m_otxt_NumEmptySlots.AccessibleDescription");
			this.m_otxt_NumEmptySlots.AccessibleName = resources.GetString("m_otxt_NumEmptySlots.AccessibleName");
			this.m_otxt_NumEmptySlots.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_NumEmptySlots.Anchor")));
			this.m_otxt_NumEmptySlots.AutoSize = ((bool)(resources.GetObject("m_otxt_NumEmptySlots.AutoSize")));
			this.m_otxt_NumEmptySlots.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_NumEmptySlots.BackgroundImage")));
			this.m_otxt_NumEmptySlots.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_NumEmptySlots.Dock")));
			this.m_otxt_NumEmptySlots.Enabled = ((bool)(resources.GetObject("m_otxt_NumEmptySlots.Enabled")));
			this.m_otxt_NumEmptySlots.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_NumEmptySlots.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_otxt_NumEmptySlots, resources.GetString("m_otxt_NumEmptySlots.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_otxt_NumEmptySlots, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_otxt_NumEmptySlots.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_otxt_NumEmptySlots, resources.GetString("m_otxt_NumEmptySlots.HelpString"));
			this.m_otxt_NumEmptySlots.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_NumEmptySlots.ImeMode")));
			this.m_otxt_NumEmptySlots.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_NumEmptySlots.Location")));
			this.m_otxt_NumEmptySlots.MaxLength = ((int)(resources.GetObject("m_otxt_NumEmptySlots.MaxLength")));
			this.m_otxt_NumEmptySlots.Multiline = ((bool)(resources.GetObject("m_otxt_NumEmptySlots.Multiline")));
			this.m_otxt_NumEmptySlots.Name = "m_otxt_NumEmptySlots";
			this.m_otxt_NumEmptySlots.PasswordChar = ((char)(resources.GetObject("m_otxt_NumEmptySlots.PasswordChar")));
			this.m_otxt_NumEmptySlots.ReadOnly = true;
			this.m_otxt_NumEmptySlots.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_NumEmptySlots.RightToLeft")));
			this.m_otxt_NumEmptySlots.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_NumEmptySlots.ScrollBars")));
			this.m_oHelpProvider.SetShowHelp(this.m_otxt_NumEmptySlots, ((bool)(resources.GetObject("m_otxt_NumEmptySlots.ShowHelp"))));
			this.m_otxt_NumEmptySlots.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_NumEmptySlots.Size")));
			this.m_otxt_NumEmptySlots.TabIndex = ((int)(resources.GetObject("m_otxt_NumEmptySlots.TabIndex")));
			this.m_otxt_NumEmptySlots.Text = resources.GetString("m_otxt_NumEmptySlots.Text");
			this.m_otxt_NumEmptySlots.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_NumEmptySlots.TextAlign")));
			this.m_otxt_NumEmptySlots.Visible = ((bool)(resources.GetObject("m_otxt_NumEmptySlots.Visible")));
			this.m_otxt_NumEmptySlots.WordWrap = ((bool)(resources.GetObject("m_otxt_NumEmptySlots.WordWrap")));
			// 
			// m_olbl_NumEmptySlot
			// 
			this.m_olbl_NumEmptySlot.AccessibleDescription = resources.GetString("m_olbl_NumEmptySlot.AccessibleDescription");
			this.m_olbl_NumEmptySlot.AccessibleName = resources.GetString("m_olbl_NumEmptySlot.AccessibleName");
			this.m_olbl_NumEmptySlot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_NumEmptySlot.Anchor")));
			this.m_olbl_NumEmptySlot.AutoSize = ((bool)(resources.GetObject("m_olbl_NumEmptySlot.AutoSize")));
			this.m_olbl_NumEmptySlot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_NumEmptySlot.Dock")));
			this.m_olbl_NumEmptySlot.Enabled = ((bool)(resources.GetObject("m_olbl_NumEmptySlot.Enabled")));
			this.m_olbl_NumEmptySlot.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_NumEmptySlot.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olbl_NumEmptySlot, resources.GetString("m_olbl_NumEmptySlot.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olbl_NumEmptySlot, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olbl_NumEmptySlot.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olbl_NumEmptySlot, resources.GetString("m_olbl_NumEmptySlot.HelpString"));
			this.m_olbl_NumEmptySlot.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_NumEmptySlot.Image")));
			this.m_olbl_NumEmptySlot.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_NumEmptySlot.ImageAlign")));
			this.m_olbl_NumEmptySlot.ImageIndex = ((int)(resources.GetObject("m_olbl_NumEmptySlot.ImageIndex")));
			this.m_olbl_NumEmptySlot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_NumEmptySlot.ImeMode")));
			this.m_olbl_NumEmptySlot.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_NumEmptySlot.Location")));
			this.m_olbl_NumEmptySlot.Name = "m_olbl_NumEmptySlot";
			this.m_olbl_NumEmptySlot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_NumEmptySlot.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_olbl_NumEmptySlot, ((bool)(resources.GetObject("m_olbl_NumEmptySlot.ShowHelp"))));
			this.m_olbl_NumEmptySlot.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_NumEmptySlot.Size")));
			this.m_olbl_NumEmptySlot.TabIndex = ((int)(resources.GetObject("m_olbl_NumEmptySlot.TabIndex")));
			this.m_olbl_NumEmptySlot.Text = resources.GetString("m_olbl_NumEmptySlot.Text");
			this.m_olbl_NumEmptySlot.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_NumEmptySlot.TextAlign")));
			this.m_olbl_NumEmptySlot.Visible = ((bool)(resources.GetObject("m_olbl_NumEmptySlot.Visible")));
			// 
			// m_ogrp_SensorsAvailable
			// 
			this.m_ogrp_SensorsAvailable.AccessibleDescription = resources.GetString("m_ogrp_SensorsAvailable.AccessibleDescription");
			this.m_ogrp_SensorsAvailable.AccessibleName = resources.GetString("m_ogrp_SensorsAvailable.AccessibleName");
			this.m_ogrp_SensorsAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_SensorsAvailable.Anchor")));
			this.m_ogrp_SensorsAvailable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_SensorsAvailable.BackgroundImage")));
			this.m_ogrp_SensorsAvailable.Controls.Add(this.m_olblSensors);
			this.m_ogrp_SensorsAvailable.Controls.Add(this.m_otxtAlreadyAdded);
			this.m_ogrp_SensorsAvailable.Controls.Add(this.m_olbl_NumEmptySlot);
			this.m_ogrp_SensorsAvailable.Controls.Add(this.m_otxt_NumEmptySlots);
			this.m_ogrp_SensorsAvailable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_SensorsAvailable.Dock")));
			this.m_ogrp_SensorsAvailable.Enabled = ((bool)(resources.GetObject("m_ogrp_SensorsAvailable.Enabled")));
			this.m_ogrp_SensorsAvailable.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_SensorsAvailable.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrp_SensorsAvailable, resources.GetString("m_ogrp_SensorsAvailable.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrp_SensorsAvailable, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrp_SensorsAvailable.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrp_SensorsAvailable, resources.GetString("m_ogrp_SensorsAvailable.HelpString"));
			this.m_ogrp_SensorsAvailable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_SensorsAvailable.ImeMode")));
			this.m_ogrp_SensorsAvailable.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_SensorsAvailable.Location")));
			this.m_ogrp_SensorsAvailable.Name = "m_ogrp_SensorsAvailable";
			this.m_ogrp_SensorsAvailable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_SensorsAvailable.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrp_SensorsAvailable, ((bool)(resources.GetObject("m_ogrp_SensorsAvailable.ShowHelp"))));
			this.m_ogrp_SensorsAvailable.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_SensorsAvailable.Size")));
			this.m_ogrp_SensorsAvailable.TabIndex = ((int)(resources.GetObject("m_ogrp_SensorsAvailable.TabIndex")));
			this.m_ogrp_SensorsAvailable.TabStop = false;
			this.m_ogrp_SensorsAvailable.Text = resources.GetString("m_ogrp_SensorsAvailable.Text");
			this.m_ogrp_SensorsAvailable.Visible = ((bool)(resources.GetObject("m_ogrp_SensorsAvailable.Visible")));
			// 
			// m_ogrpSensorType
			// 
			this.m_ogrpSensorType.AccessibleDescription = resources.GetString("m_ogrpSensorType.AccessibleDescription");
			this.m_ogrpSensorType.AccessibleName = resources.GetString("m_ogrpSensorType.AccessibleName");
			this.m_ogrpSensorType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrpSensorType.Anchor")));
			this.m_ogrpSensorType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrpSensorType.BackgroundImage")));
			this.m_ogrpSensorType.Controls.Add(this.m_ocmbSensorType);
			this.m_ogrpSensorType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrpSensorType.Dock")));
			this.m_ogrpSensorType.Enabled = ((bool)(resources.GetObject("m_ogrpSensorType.Enabled")));
			this.m_ogrpSensorType.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrpSensorType.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrpSensorType, resources.GetString("m_ogrpSensorType.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrpSensorType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrpSensorType.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrpSensorType, resources.GetString("m_ogrpSensorType.HelpString"));
			this.m_ogrpSensorType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrpSensorType.ImeMode")));
			this.m_ogrpSensorType.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrpSensorType.Location")));
			this.m_ogrpSensorType.Name = "m_ogrpSensorType";
			this.m_ogrpSensorType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrpSensorType.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrpSensorType, ((bool)(resources.GetObject("m_ogrpSensorType.ShowHelp"))));
			this.m_ogrpSensorType.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrpSensorType.Size")));
			this.m_ogrpSensorType.TabIndex = ((int)(resources.GetObject("m_ogrpSensorType.TabIndex")));
			this.m_ogrpSensorType.TabStop = false;
			this.m_ogrpSensorType.Text = resources.GetString("m_ogrpSensorType.Text");
			this.m_ogrpSensorType.Visible = ((bool)(resources.GetObject("m_ogrpSensorType.Visible")));
			// 
			// m_ocmbSensorType
			// 
			this.m_ocmbSensorType.AccessibleDescription = resources.GetString("m_ocmbSensorType.AccessibleDescription");
			this.m_ocmbSensorType.AccessibleName = resources.GetString("m_ocmbSensorType.AccessibleName");
			this.m_ocmbSensorType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmbSensorType.Anchor")));
			this.m_ocmbSensorType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmbSensorType.BackgroundImage")));
			this.m_ocmbSensorType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmbSensorType.Dock")));
			this.m_ocmbSensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ocmbSensorType.Enabled = ((bool)(resources.GetObject("m_ocmbSensorType.Enabled")));
			this.m_ocmbSensorType.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmbSensorType.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ocmbSensorType, resources.GetString("m_ocmbSensorType.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ocmbSensorType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ocmbSensorType.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ocmbSensorType, resources.GetString("m_ocmbSensorType.HelpString"));
			this.m_ocmbSensorType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmbSensorType.ImeMode")));
			this.m_ocmbSensorType.IntegralHeight = ((bool)(resources.GetObject("m_ocmbSensorType.IntegralHeight")));
			this.m_ocmbSensorType.ItemHeight = ((int)(resources.GetObject("m_ocmbSensorType.ItemHeight")));
			this.m_ocmbSensorType.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmbSensorType.Location")));
			this.m_ocmbSensorType.MaxDropDownItems = ((int)(resources.GetObject("m_ocmbSensorType.MaxDropDownItems")));
			this.m_ocmbSensorType.MaxLength = ((int)(resources.GetObject("m_ocmbSensorType.MaxLength")));
			this.m_ocmbSensorType.Name = "m_ocmbSensorType";
			this.m_ocmbSensorType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmbSensorType.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ocmbSensorType, ((bool)(resources.GetObject("m_ocmbSensorType.ShowHelp"))));
			this.m_ocmbSensorType.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmbSensorType.Size")));
			this.m_ocmbSensorType.TabIndex = ((int)(resources.GetObject("m_ocmbSensorType.TabIndex")));
			this.m_ocmbSensorType.Text = resources.GetString("m_ocmbSensorType.Text");
			this.m_ocmbSensorType.Visible = ((bool)(resources.GetObject("m_ocmbSensorType.Visible")));
			this.m_ocmbSensorType.SelectedIndexChanged += new System.EventHandler(this.m_ocmbSensorType_SelectedIndexChanged);
			// 
			// m_ospecialSensorInsertTimer
			// 
			this.m_ospecialSensorInsertTimer.Enabled = true;
			this.m_ospecialSensorInsertTimer.Interval = 2000;
			this.m_ospecialSensorInsertTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);
			// 
			// CSpecialSensorInsertDialog
			// 
			this.AcceptButton = this.m_ocmdOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_ogrpSensorType);
			this.Controls.Add(this.m_ogrp_SensorsAvailable);
			this.Controls.Add(this.m_oSptrSensors);
			this.Controls.Add(this.m_oTabControl);
			this.Controls.Add(this.m_ogrpError);
			this.Controls.Add(this.m_ocmdHelp);
			this.Controls.Add(this.m_ocmdCancel);
			this.Controls.Add(this.m_ocmdOK);
			this.Controls.Add(this.m_ogrpLSNBusSensors);
			this.Controls.Add(this.m_ogrpLSNBusInQuestion);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CSpecialSensorInsertDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Resize += new System.EventHandler(this.CSpecialSensorInsertDialog_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CSpecialSensorInsertDialog_Closing);
			this.Load += new System.EventHandler(this.CSpecialSensorInsertDialog_Load);
			this.m_ogrpLSNBusInQuestion.ResumeLayout(false);
			this.m_ogrpLSNBusSensors.ResumeLayout(false);
			this.m_ogrpError.ResumeLayout(false);
			this.m_oTabControl.ResumeLayout(false);
			this.m_oAllSensors.ResumeLayout(false);
			this.m_oDetectors.ResumeLayout(false);
			this.m_oSounders.ResumeLayout(false);
			this.m_oCouplers.ResumeLayout(false);
			this.m_ogrp_SensorsAvailable.ResumeLayout(false);
			this.m_ogrpSensorType.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private functions

		/// <summary>
		/// Gets the icon to show.
		/// </summary>
		/// <param name="oDefaultNode">The o default node.</param>
		/// <returns></returns>
		private Bitmap GetIconToShow(CDefaultNode oDefaultNode) {
			string sIconFile;
			Icon oSensorIconToBeShown = null;
			Bitmap bpicIconToBeShown = null;

			// A null or empty icon name falls back to the generic sensor bitmap in the same
			// folder.
			if(oDefaultNode.m_sIconFile != null && oDefaultNode.m_sIconFile != "")
				sIconFile = m_oEnv.m_sIconFilesPath + oDefaultNode.m_sIconFile;
			else
				sIconFile = m_oEnv.m_sIconFilesPath + "GENERAL_SENSOR.bmp";
			
			// The extension test ignores case and looks only at the end of the path. Any extension
			// other than ICO or BMP leaves the bitmap null.
			if(sIconFile.ToUpper().EndsWith("ICO")) {
				try {
					oSensorIconToBeShown = new Icon(sIconFile);
					bpicIconToBeShown = oSensorIconToBeShown.ToBitmap();
				} catch(Exception) {
					// A missing or unreadable file is not treated as an error here; it falls
					// through to the blank icon below.
					bpicIconToBeShown = null;
				}
			} else if(sIconFile.ToUpper().EndsWith("BMP")) {
				try {
					bpicIconToBeShown = new Bitmap(sIconFile);
				} catch(Exception) {
					bpicIconToBeShown = null;
				}
			}

			// Every result is 16 by 16 pixels: a loaded image is scaled, and a failed or
			// unsupported one becomes an empty bitmap, so callers always get an image they can add
			// to a list.
			if(bpicIconToBeShown != null)
				bpicIconToBeShown = new Bitmap(bpicIconToBeShown, 16, 16);
			else
				bpicIconToBeShown = new Bitmap(16, 16);
			return bpicIconToBeShown;
		}


		/// <summary>
		/// Loads the CSpecialSensorInsertDialog control.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void CSpecialSensorInsertDialog_Load(object sender, System.EventArgs e) {
			Bitmap sensorIcon = null;
			CTreeNode oSensor;
			int iCounter=0;
			string sEmptyIcon;
			ListViewItem oListViewItem = null;
			Bitmap bEmptyIcon;
			int i = 0;
			CDefaultNode oSensorDefaultNode = null;

			// Captions come from numbered resources. The tab pages and their list views get
			// matching Tags: the first gets the all-sensors caption and the rest get SI type
			// constants, which the tab handler compares each candidate against.
			this.SuspendLayout();
			this.Text = m_oEnv.GetResource(90137);
			m_oAllSensors.Tag = m_oEnv.GetResource(90042);
			m_oAllSensors.Text = m_oEnv.GetResource(90042);
			m_oAllSensorsListView.Tag = m_oEnv.GetResource(90042);
			m_oDetectors.Tag = CAllSiTypes.MP_SI_POINT;
			m_oDetectors.Text = m_oEnv.GetResource(90044);
			m_oDectorsListView.Tag = CAllSiTypes.MP_SI_POINT;
			m_oSounders.Tag = CAllSiTypes.MP_SI_NAC;
			m_oSounders.Text = m_oEnv.GetResource(90046);
			m_oSoundersListView.Tag = CAllSiTypes.MP_SI_NAC;
			m_oCouplers.Tag = CAllSiTypes.MP_SI_COUPLER;
			m_oCouplers.Text = m_oEnv.GetResource(90045);
			m_oCouplersListView.Tag = CAllSiTypes.MP_SI_COUPLER;
			m_ogrpLSNBusInQuestion.Text = m_oEnv.GetResource(90141);
			m_olblCurrentSelection.Text = m_oEnv.GetResource(90142);
			m_olblLSNBusName.Text = m_oEnv.GetResource(90143);
			m_olblSensors.Text = m_oEnv.GetResource(90144);
			m_ogrpLSNBusSensors.Text = m_oEnv.GetResource(90043);
			m_ocmdOK.Text = m_oEnv.GetResource(90004);
			m_ocmdCancel.Text = m_oEnv.GetResource(90003);
			m_ocmdHelp.Text = m_oEnv.GetResource(90005);
			m_olbl_NumEmptySlot.Text = m_oEnv.GetResource(40161);
			m_ogrp_SensorsAvailable.Text = m_oEnv.GetResource(40162);
			m_ogrpSensorType.Text = m_oEnv.GetResource(93680);
			// The combo is filled for this bus, and its selected item's SaveObject is cast at once
			// to the country filter, so PopulateComboBox must leave an item selected.
			m_oSensorType.PopulateComboBox(m_ocmbSensorType, m_oLSNBusInQuestion);
			m_oCountryTypeSelected = (SensorCountryType)((CComboBoxItemsClass)m_ocmbSensorType.SelectedItem).SaveObject;

			this.ResumeLayout(false);
			CMagicPanelSpecificHelperClass oMagicPanelHelper = new CMagicPanelSpecificHelperClass();

			// The slot list is disabled and frozen while its rows and images are rebuilt from
			// scratch.
			m_olstSensorsListView.Enabled = false;
			m_olstSensorsListView.BeginUpdate();

			m_oSensorsAlreadyPresentImageList.Images.Clear();
			m_olstSensorsListView.Items.Clear();

			m_olstSensorsListView.LargeImageList = m_oSensorsAlreadyPresentImageList;
			CTreeNode oParent = m_oLSNBusInQuestion.m_oParent;

			// The bus counts as TTap only when its parent is an LSN module node whose saved value
			// under resource 20080 equals LSN_TTAP. Every TTap branch in the dialog keys off this
			// flag.
			m_bTTap = false;
			if(oParent != null && oParent.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules)) {
				string sLSNModule = oMagicPanelHelper.GetSaveValue(m_oEnv.GetResource(20080), oParent);
				if(sLSNModule == COtherEnums.LSN_TTAP) {
					m_bTTap = true;
				}
			}

			bool[] bComAdrPresent = null;

			// Both arrays hold m_iMaxPossible+1 entries, so an address from 1 to m_iMaxPossible
			// indexes them directly. A sensor found anywhere below the bus whose parent is not the
			// bus itself marks its address as taken, and that address gets no row.
			if(m_bTTap) {
				bComAdrPresent = new bool[m_iMaxPossible+1];
				m_shComAdrImageIdxMap = new short[m_iMaxPossible+1];
				m_oAllTTapSensors = new ArrayList();
				oMagicPanelHelper.GetAllOfSpecificType(m_oAllTTapSensors, m_oLSNBusInQuestion, CMagicPanelNodeNames.AllSensors, true);
				foreach(var oObject in m_oAllTTapSensors) {
					var oNode = (CTreeNode)oObject;
					var iComAdr = CBasicHelperClass.ConvertToInt(oNode.GetPropertyValue(m_oEnv.GetResource(20011)));
					if(oNode.m_oParent != m_oLSNBusInQuestion) {
						bComAdrPresent[iComAdr] = true;
					}
				}
			}

			sEmptyIcon = m_oEnv.m_sIconFilesPath + m_sEmptyIconName;

			if(m_bTTap) {			
				oSensor = null;
				sensorIcon = null;
				// One row is built per address from 1 upward, skipping taken addresses. If a
				// sensor on the bus has that address, the row reads 'address - name' and is tagged
				// with its CTreeNode; otherwise the row is empty.
				for(i = 1; i <= m_iMaxPossible; i++) {
					oSensor = null;
					if(bComAdrPresent != null && bComAdrPresent[i]) {
						continue;
					}
					oSensor = GetSensor(m_oLSNBusInQuestion, i);

					if(oSensor != null) {
						oSensorDefaultNode = oSensor.m_oDefaultNode;
						if(oSensorDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
							sensorIcon = GetIconToShow(oSensorDefaultNode);

							m_oSensorsAlreadyPresentImageList.Images.Add(sensorIcon);
							oListViewItem = new ListViewItem(i.ToString() +" - " + oSensorDefaultNode.m_sDefaultDisplayName, iCounter++);
							// Rows and images advance together, so m_shComAdrImageIdxMap[row]
							// records the address each row stands for, and OK and later labels
							// read it back by row index. For example, if address 3 is taken
							// elsewhere, rows 0, 1 and 2 map to addresses 1, 2 and 4.
							m_shComAdrImageIdxMap[iCounter-1] = (short)i;
							oListViewItem.Tag = oSensor;
							m_olstSensorsListView.Items.Add(oListViewItem);
						}
					} else {
						bEmptyIcon = new Bitmap(sEmptyIcon);
						m_oSensorsAlreadyPresentImageList.Images.Add(bEmptyIcon);
					
						oListViewItem = new ListViewItem(i.ToString() +" - " + m_sEmptySlot, iCounter++);
						m_shComAdrImageIdxMap[iCounter-1] = (short)i;
						oListViewItem.Tag = m_sEmptySlot;
						m_olstSensorsListView.Items.Add(oListViewItem);
					}
				}
			} else {
				// iAdjust is how many counted sensors exceed the bus's direct sub nodes, and the
				// loop stops that many rows short of capacity. With capacity 10, 4 counted sensors
				// and 3 direct sub nodes, iAdjust is 1 and nine rows are built.
				int iAdjust = m_iNoAlreadyPresent - m_oLSNBusInQuestion.m_iNoOfSubNodes;
			
				oSensor = null;
				sensorIcon = null;
				for(i = 1; i <= m_iMaxPossible; i++) {
					if(i+iAdjust > m_iMaxPossible)
						break;
					// Rows follow sub node order. A null node is shown as an empty slot, and a sub
					// node that is not a sensor adds neither a row nor an image, so Load leaves
					// each row's image index equal to its row position.
					oSensor = m_oLSNBusInQuestion.GetNode(i-1);

					if(oSensor != null) {
						oSensorDefaultNode = oSensor.m_oDefaultNode;
						if(oSensorDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)) {
							sensorIcon = GetIconToShow(oSensorDefaultNode);

							m_oSensorsAlreadyPresentImageList.Images.Add(sensorIcon);
							oListViewItem = new ListViewItem(oSensor.m_sDisplayName, iCounter++);
							oListViewItem.Tag = oSensor;
							m_olstSensorsListView.Items.Add(oListViewItem);
						}
					} else {
						bEmptyIcon = new Bitmap(sEmptyIcon);
						m_oSensorsAlreadyPresentImageList.Images.Add(bEmptyIcon);
					
						oListViewItem = new ListViewItem(m_sEmptySlot, iCounter++);
						oListViewItem.Tag = m_sEmptySlot;
						m_olstSensorsListView.Items.Add(oListViewItem);
					}
				}
			}

			m_olstSensorsListView.EndUpdate();
			m_olstSensorsListView.Enabled = true;

			// Help is wired up only when a help file name is set.
			if(m_oEnv.m_sFileName != "") {
				m_oHelpProvider.HelpNamespace= m_oEnv.m_sFileName;
				m_oHelpProvider.SetHelpNavigator(this,HelpNavigator.Topic);
				m_oHelpProvider.SetHelpKeyword(this, m_sHelpString);
				m_oHelpProvider.SetShowHelp(this, true);
			}

			m_otxtLSNBusName.Text = m_oLSNBusInQuestion.m_sDisplayName;
			
			// RefreshSensorType sets both counters and fills the palettes from the current country
			// filter.
			RefreshSensorType();

			m_oTabControl.SelectedIndex = 0;

			// Called directly so the first palette is filled even when assigning SelectedIndex
			// raises no change event.
			m_oTabControl_SelectedIndexChanged(null, null);
		}


		/// <summary>
		/// Handles the SelectedIndexChanged event of the m_oTabControl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_oTabControl_SelectedIndexChanged(object sender, System.EventArgs e) {
			int i;
			ListView oListView;
			string sTag;
			CDefaultNode oDefaultNode;

			int iCount=0;
			Bitmap picIconToShow=null;
			ListViewItem oListViewItem=null;

			// Resource 20010 is passed to IsEqualTo as the 'all' value, alongside the tab's SI
			// type.
			string sAllStr = m_oEnv.GetResource(20010);

			// With no tab selected, or an index beyond the four known tabs, nothing is cleared or
			// filled.
			if(m_oTabControl.SelectedIndex < 0)
				return;

			switch(m_oTabControl.SelectedIndex) {
				case 0:
					oListView = m_oAllSensorsListView;
					break;
				case 1:
					oListView = m_oDectorsListView;
					break;
				case 2:
					oListView = m_oSoundersListView;
					break;
				case 3:
					oListView = m_oCouplersListView;
					break;
				default:
					return;
			}
			// Every palette that was filled before is emptied and detached from its image list, so
			// only the visible tab holds items and icons at any time.
			if(m_oAllSensorsListView.LargeImageList != null) {
				m_oAllSensorsListView.LargeImageList = null;
				m_oAllSensorsListView.Items.Clear();
			}
			
			if(m_oDectorsListView.LargeImageList != null) {
				m_oDectorsListView.LargeImageList = null;
				m_oDectorsListView.Items.Clear();
			}
			
			if(m_oSoundersListView.LargeImageList != null) {
				m_oSoundersListView.LargeImageList = null;
				m_oSoundersListView.Items.Clear();
			}
			
			if(m_oCouplersListView.LargeImageList != null) {
				m_oCouplersListView.LargeImageList = null;
				m_oCouplersListView.Items.Clear();
			}

			// Switching tabs also drops the chosen type and any error text.
			m_oSelectedDefaultNode = null;
			m_otxtCurrentSelection.Text = "";
			m_olblError.Text = "";

			sTag = oListView.Tag.ToString();
			oListView.BeginUpdate();
			oListView.Items.Clear();
			// The old palette image list is cleared and replaced by a fresh one, so item image
			// indexes restart at 0 for the new tab.
			m_oImageList.Images.Clear();
			m_oImageList = null;
			m_oImageList = new ImageList();
			oListView.LargeImageList = m_oImageList;

			for (i=0; i<m_oAllSubNodes.Count; i++) {
				oDefaultNode = (CDefaultNode) m_oAllSubNodes[i];
				// Only types the user is allowed to add are listed.
				if(!oDefaultNode.IsUserAddPossible)
					continue;

				// A type is listed when the tab is the all-sensors tab, when the type matches the
				// tab's SI type, or when it is an FBF type and the tab is the detectors tab, so
				// FBF types also appear under detectors.
				if (sTag == m_oEnv.GetResource(90042) ||
					oDefaultNode.IsEqualTo(null, sAllStr, sTag, true) ||
					(oDefaultNode.IsEqualTo(null, sAllStr, CAllSiTypes.MP_SI_FBF, true) && sTag == CAllSiTypes.MP_SI_POINT)) {

					picIconToShow = GetIconToShow(oDefaultNode);
						
					m_oImageList.Images.Add(picIconToShow);

					// iCount rises with each image added, keeping every item's image index equal
					// to its icon's position.
					oListViewItem = new ListViewItem(oDefaultNode.m_sDefaultDisplayName, iCount);
					oListViewItem.Tag = oDefaultNode;
					oListView.Items.Add(oListViewItem);
					iCount++;
				}
			}

			oListView.EndUpdate();
		}


		/// <summary>
		/// Listview selected index changed
		/// Functionality: Updates values to assiingd variables
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void ListViewSelectedIndexChanged(object sender, System.EventArgs e) {

			// Shared by all four palettes; each palette item's Tag is the CDefaultNode set by the
			// tab handler.
			ListView oListView = (ListView)sender;
			if(oListView.SelectedItems.Count != 0) {
				CDefaultNode oDefaultNode;

				int iIndex = oListView.SelectedIndices[0];

				oDefaultNode = (CDefaultNode) oListView.Items[iIndex].Tag;
				m_otxtCurrentSelection.Text = oDefaultNode.m_sDefaultDisplayName;
				m_oSelectedDefaultNode = oDefaultNode;
				m_olblError.Text = "";
			} else {
				// Clearing the palette selection also clears the chosen type, so the next insert
				// attempt reports the no-selection error.
				m_oSelectedDefaultNode = null;
				m_otxtCurrentSelection.Text = "";
				m_olblError.Text = "";
			}
		}

		
		/// <summary>
		/// Checks for number of nodes that will form.
		/// </summary>
		/// <param name="oDefaultNode">The o default node.</param>
		/// <param name="bDropOnEmptySlot">if set to <c>true</c> [b drop on empty slot].</param>
		/// <param name="sDroppedOn">The s dropped on.</param>
		/// <param name="oDroppedOnTreeNode">The o dropped on tree node.</param>
		/// <returns></returns>
		protected virtual int CheckForNumberOfNodesThatWillForm(CDefaultNode oDefaultNode, bool bDropOnEmptySlot, string sDroppedOn, CTreeNode oDroppedOnTreeNode) {
			// Predicts how many sensors the bus will count after oDefaultNode is placed on a row,
			// without changing anything. Sensors found below a dropped-on tree node are subtracted
			// first, because that row's node is replaced.
			CBasicHelperClass oBasicHelper = new CBasicHelperClass();
			System.Collections.ArrayList oArrayList = new ArrayList(1);

			int iNodeCountThatWillFormPost = 0;
			int iSensorLenghtDroppedOn = 0;

			if(oDroppedOnTreeNode != null) {
				oArrayList.Clear();
				oBasicHelper.GetAllOfSpecificType(oArrayList, oDroppedOnTreeNode, CMagicPanelNodeNames.AllSensors, true);
				iSensorLenghtDroppedOn = oArrayList.Count;
			}
			iNodeCountThatWillFormPost = m_iNoAlreadyPresent - iSensorLenghtDroppedOn;
			
			// An empty slot gains one sensor, or two for an FK100: placing an FK100 on an empty
			// slot with 5 present predicts 7.
			if(bDropOnEmptySlot) {
				if(oDefaultNode.m_sNodeName == CMagicPanelNodeNames.FK100)
					iNodeCountThatWillFormPost += 2;
				else
					iNodeCountThatWillFormPost ++;

			} else {
				// Replacing an FK100 row with another type lowers the count by one only when
				// nothing was subtracted above, as for an FK100 still pending as a name string: 5
				// present predicts 4. Replacing a non-FK100 row with an FK100 adds one: 5 present
				// predicts 6.
				if(sDroppedOn == CMagicPanelNodeNames.FK100) {
					if(oDefaultNode.m_sNodeName != CMagicPanelNodeNames.FK100 && iNodeCountThatWillFormPost == m_iNoAlreadyPresent) {
						iNodeCountThatWillFormPost = iNodeCountThatWillFormPost - 1;
					}
				} else if(oDefaultNode.m_sNodeName == CMagicPanelNodeNames.FK100) {
					iNodeCountThatWillFormPost = iNodeCountThatWillFormPost + 1;
				}
			}

			oArrayList.Clear();

			return iNodeCountThatWillFormPost;
		}


		/// <summary>
		/// Handles the DoubleClick event of the m_olstSensorsListView control.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void m_olstSensorsListView_DoubleClick(object sender, System.EventArgs e) {

		}


		/// <summary>
		/// Handles the MouseDown event of the m_olstSensorsListView control.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void m_olstSensorsListView_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			ListViewItem oNode = null;
			int i=0;
			Point oPoint;
			ItemBoundsPortion iIBP = System.Windows.Forms.ItemBoundsPortion.Icon;

			// Cleared on every press, so an earlier LSNSensorInsertBetween no longer blocks
			// LSNSensorInsert.
			m_bMouseDownExecuted = false;
			// A right click opens the sensor under the pointer. The first row whose whole bounds
			// contain the point is selected; empty and pending rows have no tree node yet and are
			// ignored.
			if(e.Button == MouseButtons.Right) {
				Rectangle oItemRectangle;
				bool bSigned = false;

				iIBP = System.Windows.Forms.ItemBoundsPortion.Entire;
				oPoint = new Point(e.X, e.Y);
				for (i = 0; i < m_olstSensorsListView.Items.Count ; i++) {
					oNode = m_olstSensorsListView.Items[i];
					oItemRectangle = oNode.GetBounds(iIBP);
					if (oItemRectangle.Y <= oPoint.Y && oItemRectangle.Y + oItemRectangle.Height >= oPoint.Y && oItemRectangle.X <= oPoint.X && oItemRectangle.X + oItemRectangle.Width >= oPoint.X) {
						bSigned = true;
						oNode.Selected = true;
						break;
					}
				}
				if (!bSigned)
					return;
				if (oNode.Tag is string)
					return;

				CTreeNode oSelectedNode;
				TreeNode oTreeNode;
				TreeNodeCollection oTreeNodeTemp;

				oSelectedNode =  (CTreeNode) oNode.Tag;
				// The bus's sub nodes are matched by index with the children of the environment's
				// selected TreeView node, so both must be in the same order.
				oTreeNodeTemp = m_oEnv.m_oCurrentSelectedNode.Nodes;
				for (i=0; i<m_oLSNBusInQuestion.m_iNoOfSubNodes; i++) {
					CTreeNode oCurNode = m_oLSNBusInQuestion.GetNode(i);
					oTreeNode = oTreeNodeTemp[i];
					if (oCurNode == oSelectedNode) {
						// The matching tree node is selected briefly so the node control's
						// double-click action runs on it. Then the earlier selection is put back
						// and the single-click action runs; m_bUpdateListView is held false during
						// these changes and set true after the loop.
						TreeNode oTemp = oTreeNode.TreeView.SelectedNode;

						oTreeNode.TreeView.BeginUpdate();
						m_oFrmPanelView.m_bUpdateListView = false;
						oTreeNode.TreeView.SelectedNode = oTreeNode;
						oTreeNode.TreeView.EndUpdate();
		
						m_oNodeControl.TreeViewDoubleClick();
						oTemp.TreeView.BeginUpdate();
						m_oFrmPanelView.m_bUpdateListView = false;
						oTemp.TreeView.SelectedNode = oTemp;
						m_oNodeControl.TreeViewSingleClick();
						oTemp.TreeView.EndUpdate();
					}
				}
				m_oFrmPanelView.m_bUpdateListView = true;
				return;
			} else if(e.Button == MouseButtons.Left && e.Clicks == 2) {

				// A left double click places the chosen type: onto the selected row if there is
				// one, otherwise into the gap under the pointer, using the client coordinates the
				// mouse event supplies.
				if(m_olstSensorsListView.SelectedItems.Count != 0) {
					LSNSensorInsert();
				} else {
					LSNSensorInsertBetween(e.X, e.Y);
				}
			}
		}


		/// <summary>
		/// Handles the Click event of the m_ocmdOK control.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void m_ocmdOK_Click(object sender, System.EventArgs e) {
			int i, j, k;
			string sNodeName;
			CDefaultNode oDefaultNode;

			SortedList oSortedListOfNodesToBeInserted = new SortedList(1);
			ArrayList oArrayOfNodesToBeDeleted = new ArrayList(1);
			ArrayList oTreeNodesOfNodesToBeDeleted = new ArrayList(1);

			
			TreeNodeCollection oTreeNodeTemp;
			ListViewItem oListViewItem;
			CTreeNode oTreeNode1, oTreeNode2;
			TreeNode oTreeNode;
			CProgressBar oPbar = new CProgressBar(m_oEnv);
			bool bToDelete = false;
			bool bReadPermission = true;
			bool bWritePermission = true;			

			//Check for the Read Permission
			bReadPermission = m_oEnv.GetReadWritePermission(1, false);
			
			//Check for the Write Permission
			bWritePermission = m_oEnv.GetReadWritePermission(2, false);

			// Permission 1 and permission 2 are read from the environment. Deletions and additions
			// run only with write permission, and additions also need read permission.
			oSortedListOfNodesToBeInserted.Clear();
			oArrayOfNodesToBeDeleted.Clear();
			oTreeNodesOfNodesToBeDeleted.Clear();

			//Updating Progress Bar
			oPbar.m_oProgressBar.Minimum = 0;
			// The bar covers both scans that follow: one step per row and one step per existing
			// sub node.
			oPbar.m_oProgressBar.Maximum = m_olstSensorsListView.Items.Count + m_oLSNBusInQuestion.m_iNoOfSubNodes;
			oPbar.Show();
			oPbar.m_oOperationToBePerformed.Text = m_oEnv.GetResource(90138);
			oPbar.Refresh();
			// Finding the nodes to be inserted
			for (i = m_olstSensorsListView.Items.Count-1; i >=0 ; i--) {
				// Rows are scanned from the end. Every string Tag other than the empty marker is a
				// pending addition, keyed by its row index, and the SortedList returns them in
				// ascending row order.
				oListViewItem = m_olstSensorsListView.Items[i];
				oPbar.m_oProgressBar.Increment(1);
				if (oListViewItem.Tag is String && oListViewItem.Tag.ToString() != m_sEmptySlot) {
					oSortedListOfNodesToBeInserted.Add(i, oListViewItem.Tag.ToString());
				}
			}

			if (bWritePermission) {
				if (m_oLSNBusInQuestion.m_iNoOfSubNodes > 0) {
					oTreeNodeTemp = m_oEnv.m_oCurrentSelectedNode.Nodes;
					// An existing sub node is kept when some row's Tag still refers to it, which
					// leaves bToDelete true. Otherwise the node and the TreeView child at the same
					// index are queued for deletion. Rows with String Tags are skipped in this
					// check.
					for (i=0; i<m_oLSNBusInQuestion.m_iNoOfSubNodes ;i++) {
						bToDelete = false;
						oTreeNode1 = m_oLSNBusInQuestion.GetNode(i);
						oTreeNode = oTreeNodeTemp[i];
						oPbar.m_oProgressBar.Increment(1);
						for (j=0; j<m_olstSensorsListView.Items.Count; j++) {
							oListViewItem = m_olstSensorsListView.Items[j];
							if (oListViewItem.Tag.GetType().ToString() == "System.String")
								continue;
							else {
								oTreeNode2 = (CTreeNode) oListViewItem.Tag;
								if (oTreeNode2 == oTreeNode1) {
									bToDelete = true;
									break;
								}
							}
						}
						if (!bToDelete) {
							oArrayOfNodesToBeDeleted.Add(oTreeNode1);
							oTreeNodesOfNodesToBeDeleted.Add(oTreeNode);
						}
					}
				}

				// Deleting the nodes 
				m_oTreeView.BeginUpdate();
				// All deletions run before any addition, each one after its deletion dependencies,
				// inside a single BeginUpdate/EndUpdate of the tree.
				for (i=0; i<oArrayOfNodesToBeDeleted.Count; i++) {
					oTreeNode1 = (CTreeNode) oArrayOfNodesToBeDeleted[i];
					oTreeNode = (TreeNode) oTreeNodesOfNodesToBeDeleted[i];

					m_oNodeControl.CallAllDeletionDependencies(oTreeNode1, oTreeNode);

					m_oDeletion.DeleteNode(oTreeNode1, oTreeNode);
				}

				//Inserting the nodes
				if(bReadPermission && oSortedListOfNodesToBeInserted.Count != 0) {
					// The bar is reused for the additions, and the addition object's own progress
					// bar is turned off for the batch and turned back on afterwards.
					oPbar.m_oProgressBar.Value = 0;
					oPbar.m_oProgressBar.Minimum = 0;
					oPbar.m_oProgressBar.Maximum = oSortedListOfNodesToBeInserted.Count;
					oPbar.m_oOperationToBePerformed.Text = m_oEnv.GetResource(90057);
					oPbar.Refresh();
					m_oAddition.m_bToShowProgressBar = false;
					for (i=0; i<oSortedListOfNodesToBeInserted.Count; i++) {
						oPbar.m_oProgressBar.Increment(1);
						// j is the row index of the pending type and is passed to AddNodes along
						// with the bus and the selected TreeView node; names missing from the
						// default nodes table are skipped.
						j = (int) oSortedListOfNodesToBeInserted.GetKey(i);
						sNodeName = oSortedListOfNodesToBeInserted.GetByIndex(i).ToString();
						oDefaultNode = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[sNodeName];
						if (oDefaultNode != null) {
							m_oAddition.AddNodes(m_oLSNBusInQuestion, m_oEnv.m_oCurrentSelectedNode, oDefaultNode, 1, false, j, true);
							// On a TTap bus, the new node's address property (resource 20011) is
							// set from the address mapped to row j, and its display name is
							// refreshed.
							if(m_bTTap) {
								int iComAdr = m_shComAdrImageIdxMap[j];
								if(m_oAddition.LastAddedCtreeNode != null) {
									m_oAddition.LastAddedCtreeNode.SetPropertyValue(m_oEnv.GetResource(20011), iComAdr.ToString());
									m_oDependencyManager.UpdateDisplayNameOfNode(m_oAddition.LastAddedCtreeNode, m_oAddition.LastAddedCtreeNode.LinkedTreeNode);
								}
							}
						}
					}
					m_oAddition.m_bToShowProgressBar = true;
				}
				
				m_oTreeView.EndUpdate();
			}

			// The dialog closes whatever the permissions were; without write permission nothing in
			// the tree changes.
			oPbar.Close();
			oSortedListOfNodesToBeInserted.Clear();
			oArrayOfNodesToBeDeleted.Clear();
			oTreeNodesOfNodesToBeDeleted.Clear();
			Close();
		}
		
		
		/// <summary>
		/// Handles the Click event of the m_ocmdCancel control.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void m_ocmdCancel_Click(object sender, System.EventArgs e) {
			
			// Discards every edit, since rows change nothing in the tree until OK is pressed.
			Close();
		}
		
		/// <summary>
		/// Handles the Click event of the m_ocmdHelp control.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void m_ocmdHelp_Click(object sender, System.EventArgs e) {
			// Opens the topic keyed by m_sHelpString, but only when a help file name is set.
			if(m_oEnv.m_sFileName != "")
				Help.ShowHelp(this, m_oEnv.m_sFileName, HelpNavigator.Topic, m_sHelpString);
		}


		/// <summary>
		/// Handles the Closing event of the CSpecialSensorInsertDialog control.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void CSpecialSensorInsertDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e) {

			// The timer is stopped and unhooked before the references are dropped, because its
			// tick handler reads m_oEnv.
			m_ospecialSensorInsertTimer.Enabled = false;
			m_ospecialSensorInsertTimer.Stop();
			m_ospecialSensorInsertTimer.Tick -= new System.EventHandler(this.m_oTimer_Tick);

			m_oFrmPanelView = null;
			m_oEnv = null;
			m_oLSNBusInQuestion = null;
			m_oDependencyManager = null;
			m_oAddition = null;
			m_oDeletion = null;
			m_oTreeView = null;
			m_oSelectedDefaultNode = null;
			m_oNodeControl = null;
			// Closing is never vetoed here.
			e.Cancel = false;
		}
		
		/// <summary>
		/// Handles the KeyDown event of the m_olstSensorsListView control.
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void m_olstSensorsListView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			ListViewItem oListViewItem;
			int iIndex, iComAdr;
			Bitmap picIconToShow = null;
			string sIconFile = m_oEnv.m_sIconFilesPath + m_sEmptyIconName;

			// Delete empties the selected row; a row that is already empty is left alone. The row
			// keeps its position and image index, and the running count drops by the sensors the
			// row stood for.
			if (e.KeyData == Keys.Delete && m_olstSensorsListView.SelectedItems.Count != 0) {
				iIndex = m_olstSensorsListView.SelectedIndices[0];

				oListViewItem = m_olstSensorsListView.Items[iIndex];
				
				string sNodeName = oListViewItem.Text;

				if (oListViewItem.Tag.ToString() != m_sEmptySlot) {
					// iComAdr is used only for the TTap label below.
					iComAdr = iIndex + 1;
					// A row whose Tag equals, or whose text ends with, resource 60950 counts as
					// its sub nodes plus the node itself; a pending string counts 1 sub node. That
					// many empty rows are appended, and the count drops by that number plus one.
					if( oListViewItem.Tag.ToString() == m_oEnv.GetResource(60950) || sNodeName.EndsWith(m_oEnv.GetResource(60950))) {
						int iLocalSensorLength = 1; //number of resets required
						if (oListViewItem.Tag.GetType() != typeof(string)){
							var oTreeNode = (CTreeNode)oListViewItem.Tag;
							iLocalSensorLength = oTreeNode.m_iNoOfSubNodes;
						}
						resetEmptySlots(iLocalSensorLength, true);
						m_iNoAlreadyPresent = m_iNoAlreadyPresent - iLocalSensorLength - 1; 
					} else if ( oListViewItem.Tag.ToString() == m_oEnv.GetResource(81250) || sNodeName.EndsWith(m_oEnv.GetResource(81250))) {
						int iLocalSensorLength = 0;
						if (oListViewItem.Tag.GetType() != typeof(string)){
							var oTreeNodeFk100 = (CTreeNode)oListViewItem.Tag;
							var oTreeNodeSg100 = (CTreeNode) oTreeNodeFk100.m_oSubNodes[0];
							iLocalSensorLength = oTreeNodeSg100.m_iNoOfSubNodes;
							resetEmptySlots(iLocalSensorLength, true);
						}
						m_iNoAlreadyPresent = m_iNoAlreadyPresent - iLocalSensorLength - 1; 
					} else {
						// Any other sensor row counts as one.
						m_iNoAlreadyPresent--;
					}

					m_olstSensorsListView.BeginUpdate();

					m_olstSensorsListView.Items[iIndex].Tag = m_sEmptySlot;
					if (m_bTTap) {
						m_olstSensorsListView.Items[iIndex].Text = iComAdr.ToString()+ " - "+ m_sEmptySlot.ToString();
					} else {
						m_olstSensorsListView.Items[iIndex].Text = m_sEmptySlot.ToString();
					}

					// The empty icon is loaded, scaled to the size of the image it replaces, and
					// written at the row's own image index.
					picIconToShow = new Bitmap(sIconFile);

					picIconToShow = new Bitmap(picIconToShow, m_oSensorsAlreadyPresentImageList.Images[oListViewItem.ImageIndex].Size);
					m_oSensorsAlreadyPresentImageList.Images[oListViewItem.ImageIndex] = picIconToShow;

					m_olstSensorsListView.EndUpdate();

					if (m_iNoAlreadyPresent == 0) {
						m_otxtAlreadyAdded.Text = "0";
					} else {
						m_otxtAlreadyAdded.Text = m_iNoAlreadyPresent.ToString();
					}
					// Example: with capacity 10 and 6 present, deleting a plain sensor leaves 5
					// present and shows 5 empty.
					m_otxt_NumEmptySlots.Text = (m_iMaxPossible - m_iNoAlreadyPresent).ToString();
				}
			}
		}


		/// <summary>
		/// Handles the resize event of the object
		/// Functionality: Resizes the dialog
		/// </summary>
		/// <param name="sender">Sender of the event.</param>
		/// <param name="e">Event arguments.</param>
		private void CSpecialSensorInsertDialog_Resize(object sender, System.EventArgs e) {

			int iResizeCtrl_2_WIDTH_DELTA_XTEND = 24;
			int iResizeCtrl_3_WIDTH_DELTA_XTEND = 32;
			int iResizeCtrl_0_WIDTH_DELTA = 18;
			
			int iResizeCtrl_8_LOC_DELTA_XTEND = 250;
			int iResizeCtrl_8_LOC_DELTA_YTEND = 66;
			int iResizeCtrl_9_LOC_DELTA = 72;
			int iResizeCtrl_10_LOC_DELTA = 80;
				
			int iResizeCtrl_6_WIDTH_DELTA = 258;
			
			int iResizeCtrl_7_WIDTH_DELTA_XTEND = 24;
			int iResizeCtrl_7_HEIGHT_DELTA = 32;
			int iSize, iScreenHeight;
			// Below 672 by 522 pixels the form is set back to that size and layout is skipped. The
			// size change raises Resize again, which then lays out.
			if(this.Size.Width < 672 || this.Size.Height < 522) {
				this.Width = 672;
				this.Height = 522;
				return;
			}
			
			// Controls follow the form width through fixed offsets: at a width of 800, the tab
			// control and palettes become 776 wide and the two bus group boxes 782.
			iSize = this.Size.Width - iResizeCtrl_2_WIDTH_DELTA_XTEND;
			m_oTabControl.Size = new Size(iSize, m_oTabControl.Size.Height);			
			m_oDectorsListView.Size = new Size(iSize, m_oDectorsListView.Size.Height);

			m_oSoundersListView.Size = new Size(iSize, m_oSoundersListView.Size.Height);
			m_oCouplersListView.Size = new Size(iSize, m_oCouplersListView.Size.Height);

			m_oAllSensorsListView.Size = new Size(iSize, m_oAllSensorsListView.Size.Height);


			iSize = this.Size.Width - iResizeCtrl_0_WIDTH_DELTA; 
			m_ogrpLSNBusInQuestion.Size = new Size(iSize, m_ogrpLSNBusInQuestion.Size.Height);

			iSize = this.Size.Width - iResizeCtrl_6_WIDTH_DELTA;			
			// The error group sits 72 pixels above the form's bottom edge and is 258 pixels
			// narrower than the form; its label is a further 24 pixels narrower.
			iScreenHeight = this.Size.Height - iResizeCtrl_9_LOC_DELTA;
			m_ogrpError.Size = new Size (iSize, m_ogrpError.Size.Height);
			m_ogrpError.Location = new Point (m_ogrpError.Location.X, iScreenHeight);
			iSize = this.Size.Width - iResizeCtrl_6_WIDTH_DELTA - iResizeCtrl_7_WIDTH_DELTA_XTEND;			
			m_olblError.Size = new Size(iSize, m_olblError.Size.Height);

			iSize = this.Size.Width - iResizeCtrl_0_WIDTH_DELTA;
			// The bus sensors group fills the height down to the sensor-type group. Its list is 32
			// pixels shorter than the group and 32 pixels narrower than the form.
			int iHeight = m_ogrpSensorType.Location.Y - m_ogrpLSNBusSensors.Location.Y;

			m_ogrpLSNBusSensors.Size = new Size(iSize, iHeight);
			iSize = this.Size.Width - iResizeCtrl_3_WIDTH_DELTA_XTEND;
			iScreenHeight = m_ogrpLSNBusSensors.Size.Height - iResizeCtrl_7_HEIGHT_DELTA;
			m_olstSensorsListView.Size = new Size (iSize, iScreenHeight);
			
			// OK, Cancel and Help sit 66 pixels above the bottom, starting 250 pixels from the
			// right edge and 80 pixels apart: at a width of 800 they land at x 550, 630 and 710.
			iSize = this.Size.Width - iResizeCtrl_8_LOC_DELTA_XTEND;
			iScreenHeight = this.Size.Height - iResizeCtrl_8_LOC_DELTA_YTEND;
			m_ocmdOK.Location = new Point(iSize, iScreenHeight);
			
			iSize = this.Size.Width - iResizeCtrl_8_LOC_DELTA_XTEND  + iResizeCtrl_10_LOC_DELTA;
			m_ocmdCancel.Location = new Point(iSize, iScreenHeight);
			
			iSize = this.Size.Width - iResizeCtrl_8_LOC_DELTA_XTEND  + iResizeCtrl_10_LOC_DELTA + iResizeCtrl_10_LOC_DELTA;
			m_ocmdHelp.Location = new Point(iSize, iScreenHeight);
		}
		/// <summary>
		/// Shared by all four palettes. The dragged text only lets the slot list's DragEnter accept
		/// the drop; the drop itself uses m_oSelectedDefaultNode, set from the palette selection,
		/// not the dragged text.
		/// </summary>
		private void m_oAllSensorsListView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e) {
			m_oAllSensorsListView.DoDragDrop(((ListViewItem) e.Item).Tag.ToString(), DragDropEffects.Copy);
		}

		/// <summary>
		/// Only text data is accepted, and only as a copy.
		/// </summary>
		private void m_olstSensorsListView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
			if(e.Data.GetDataPresent(DataFormats.Text))
				e.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// Drop coordinates are screen coordinates. They are converted here to find a row under the
		/// pointer; for a gap they are passed on unconverted with m_bMouseUp set, so
		/// LSNSensorInsertBetween converts them itself.
		/// </summary>
		private void m_olstSensorsListView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
			m_bMouseUp = false;
			Point oPoint = m_olstSensorsListView.PointToClient((new Point(e.X, e.Y)));
			ListViewItem oItem = m_olstSensorsListView.GetItemAt(oPoint.X, oPoint.Y);

			if(oItem != null) {
				oItem.Selected = true;
				LSNSensorInsert();
			} else {
				m_bMouseUp = true;
				LSNSensorInsertBetween(e.X, e.Y);
			}
		}

		/// <summary>
		/// After the splitter moves, each palette is made 40 pixels shorter than the tab control,
		/// and the bus sensors group and its list shrink by however much the palettes grew. For
		/// example, palettes growing from 140 to 160 pixels high shrink the group and the list by
		/// 20.
		/// </summary>
		private void m_oSptrSensors_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e) {
			int iSize, iSizeExtend;
			
			int iMyConstant = 40;
			int ictrl_Y_EXTEND_BY = 50;
			int ictrl_Y_BOUNDARY = 8;

			iSizeExtend = m_oAllSensorsListView.Height;
			iSize = m_oTabControl.Size.Height - iMyConstant;
			m_oAllSensorsListView.Size = new Size(m_oAllSensorsListView.Width, iSize);
			m_oDectorsListView.Size = new Size(m_oDectorsListView.Width, iSize);
			m_oSoundersListView.Size = new Size(m_oSoundersListView.Width, iSize);
			m_oCouplersListView.Size = new Size(m_oCouplersListView.Width, iSize);
			iSizeExtend = m_oAllSensorsListView.Height - iSizeExtend;
			// The bus sensors group is placed 50 pixels below the splitter, and the availability
			// group 8 pixels below it.
			m_ogrpLSNBusSensors.Location = new Point(m_ogrpLSNBusSensors.Location.X, m_oSptrSensors.Location.Y + ictrl_Y_EXTEND_BY);
			m_ogrpLSNBusSensors.Size = new Size(m_ogrpLSNBusSensors.Size.Width, m_ogrpLSNBusSensors.Size.Height - iSizeExtend);

			m_olstSensorsListView.Size = new Size(m_olstSensorsListView.Size.Width, m_olstSensorsListView.Size.Height - iSizeExtend);
	
			m_ogrp_SensorsAvailable.Location = new Point(m_ogrpLSNBusSensors.Location.X, m_oSptrSensors.Location.Y + ictrl_Y_BOUNDARY);
		}

		/// <summary>
		/// Places the chosen palette type on the selected slot row, replacing whatever the row
		/// showed, as long as the predicted count fits the capacity.
		/// </summary>
		private void LSNSensorInsert() {
			ListViewItem oListViewItem = null;
			int i, iExpectedPanels;
			Bitmap picIconToShow = null;
			bool bEmpty = false;
			string sNode = "";
			CTreeNode oDroppedOnTreeNode = null;

			m_olblError.Text = "";
			// A set m_bMouseDownExecuted swallows this one call and is cleared.
			if (m_bMouseDownExecuted == true) {
				m_bMouseDownExecuted = false;
				return;
			}
			if (m_oSelectedDefaultNode != null) {
				if(m_olstSensorsListView.SelectedItems.Count != 0) {
					i = m_olstSensorsListView.SelectedIndices[0];
					oListViewItem = m_olstSensorsListView.Items[i];

					//Check for modules, sensors and FK100

					if (oListViewItem.Tag != null && oListViewItem.Tag is string) {
						// An empty row sets bEmpty; a pending row passes its node name string and
						// no tree node; an existing row passes its tree node and that node's name.
						if(oListViewItem.Tag.ToString() == m_sEmptySlot)
							bEmpty = true;
						else {
							sNode = oListViewItem.Tag.ToString();
						}
					} else {
						oDroppedOnTreeNode = (CTreeNode) oListViewItem.Tag;
						sNode = oDroppedOnTreeNode.GetNodeName();
					}

					iExpectedPanels = CheckForNumberOfNodesThatWillForm(m_oSelectedDefaultNode, bEmpty, sNode, oDroppedOnTreeNode);

					// Once accepted, the row's image and text show the new type, and its Tag
					// becomes the type's node name, a pending addition for OK.
					if (iExpectedPanels <= m_iMaxPossible) {
						m_olstSensorsListView.BeginUpdate();

						picIconToShow = GetIconToShow(m_oSelectedDefaultNode);
						
						m_oSensorsAlreadyPresentImageList.Images[oListViewItem.ImageIndex] = picIconToShow;
						if (m_bTTap) {
							oListViewItem.Text = m_shComAdrImageIdxMap[i] +" - " + m_oSelectedDefaultNode.m_sDefaultDisplayName;
						} else {
							oListViewItem.Text = m_oSelectedDefaultNode.m_sDefaultDisplayName;
						}
						oListViewItem.Tag = m_oSelectedDefaultNode.m_sNodeName;

						m_olstSensorsListView.EndUpdate();

						// Empty rows are kept in step with the predicted change d, which is the
						// expected count minus the present count. On an empty row one slot is
						// already used, so only d-1 more are removed, as for an FK100 where d is
						// 2. On a filled row, d rows are removed when d is at least 1, and -d
						// empty rows are appended when d is negative.
						if (iExpectedPanels - m_iNoAlreadyPresent != 0) {

							// Empty slot dropped on
							if (bEmpty && iExpectedPanels - m_iNoAlreadyPresent > 1) {
								resetEmptySlots(iExpectedPanels - m_iNoAlreadyPresent - 1, false);
							} else if (!bEmpty && iExpectedPanels - m_iNoAlreadyPresent >= 1) {
								resetEmptySlots(iExpectedPanels - m_iNoAlreadyPresent, false);
							} else if (iExpectedPanels - m_iNoAlreadyPresent < 0) {
								resetEmptySlots((iExpectedPanels - m_iNoAlreadyPresent) * -1, true);
							}
						}
					
						// The running count then takes the prediction, and both counter boxes are
						// refreshed.
						m_iNoAlreadyPresent = iExpectedPanels;
						m_otxtAlreadyAdded.Text = m_iNoAlreadyPresent.ToString();
						m_otxt_NumEmptySlots.Text = (m_iMaxPossible - m_iNoAlreadyPresent).ToString();
					} else {
						// Show an error
						m_olblError.Text = m_oEnv.GetResource(10249);
					}
				}
			} else {
				// Show an error
				m_olblError.Text = m_oEnv.GetResource(10250);
			}
		}

		/// <summary>
		/// Inserts the chosen type into the gap under a point, shifting neighbouring rows toward
		/// the nearest empty slot so that the number of rows does not change.
		/// </summary>
		private void LSNSensorInsertBetween(int X, int Y) {

			ListViewItem oListViewItem = null;
			Bitmap picIconToShow;
			ListViewItem oDoubleClickedItem;
			int iCopyItem;
			int iDoubleClickedItem = -2, iExpectedPanels;
			bool bEmpty = false;
			string sTemp;
			Point oPoint;
			ItemBoundsPortion iIBP = System.Windows.Forms.ItemBoundsPortion.Icon;
			Rectangle oItemRectangle;
			bool bSaveAtStoredPos = false;
			Bitmap picCompleteEmptyIcon = null;
			ListViewItem oCopyListViewItem = null;
			int i = 0;

			m_bMouseDownExecuted = false;
			if (m_oSelectedDefaultNode == null) {
				m_olblError.Text = m_oEnv.GetResource(10250);
				return;
			}
			
			m_bMouseDownExecuted = true;

			// Drops pass screen coordinates and set m_bMouseUp; mouse clicks pass client
			// coordinates.
			if (m_bMouseUp) {
				oPoint = m_olstSensorsListView.PointToClient(new Point(X, Y));
				m_bMouseUp = false;
			} else {
				oPoint = new Point(X, Y);
			}

			// Among rows level with the point, iDoubleClickedItem becomes the last one whose icon
			// lies fully left of the point, or -1 when the point is left of row 0's icon. It stays
			// -2 when no level row's icon has been passed.
			for (i = 0; i < m_olstSensorsListView.Items.Count ; i++) {

				oListViewItem = m_olstSensorsListView.Items[i];
				
				oItemRectangle = oListViewItem.GetBounds(iIBP);
				if (oItemRectangle.Y <= oPoint.Y && oItemRectangle.Y + oItemRectangle.Height >= oPoint.Y) {
					if(i == 0 && oPoint.X <= oItemRectangle.X) {
						iDoubleClickedItem = -1;
						break;
					}
					if(oItemRectangle.X + oItemRectangle.Width > oPoint.X) {
						break;
					}
					iDoubleClickedItem = i;
				}
			}
			//Inserted in the last - Check for validity
			if (iDoubleClickedItem >= m_olstSensorsListView.Items.Count-1 || iDoubleClickedItem == -2) {
				// A point after the last row, or one matching no gap, inserts nothing.
				return;
			}

			// The prediction treats the gap like an empty slot, so an FK100 adds two.
			iExpectedPanels = CheckForNumberOfNodesThatWillForm(m_oSelectedDefaultNode, true, "", null);

			if (iExpectedPanels <= m_iMaxPossible) {
				m_olstSensorsListView.Enabled = false;
				m_olstSensorsListView.BeginUpdate();

				// The row after the gap is the target; if it is already empty, the type goes
				// straight into it.
				oListViewItem = m_olstSensorsListView.Items[iDoubleClickedItem+1];
				if (oListViewItem.Tag is string) {
					if (oListViewItem.Tag.ToString() == m_sEmptySlot) {
						bSaveAtStoredPos = false;
						bEmpty = false;
					} else {
						bEmpty = true;
					}
				} else {
					bEmpty = true;
				}

				// Otherwise the first empty row at or after the target is found, and every row
				// from the target up to it moves one place down, working backwards and overwriting
				// the empty row. Example: with rows A, B, empty and the gap after A
				// (iDoubleClickedItem 0), B moves to row 2 and the new type takes row 1.
				if (bEmpty) {
					//Find the next empty slot
					int iEmptySlot = -1;
					for (i = iDoubleClickedItem + 1; i < m_olstSensorsListView.Items.Count ; i++) {
						oListViewItem = m_olstSensorsListView.Items[i];
						if (oListViewItem.Tag is string && oListViewItem.Tag.ToString() == m_sEmptySlot) {
							iEmptySlot = i;
							break;
						}
					}
					
					iEmptySlot--;
					if (iEmptySlot >= iDoubleClickedItem + 1) {
						for (i=iEmptySlot; i>=iDoubleClickedItem + 1; i--) {
							oListViewItem = m_olstSensorsListView.Items[i];
							iCopyItem = i + 1;
							// Each copy keeps the text after the first hyphen, so TTap rows can be
							// relabelled with the address mapped to their new position; other rows
							// keep their text unchanged. The icon is copied into the image at the
							// destination index.
							sTemp = oListViewItem.Text.Remove(0, oListViewItem.Text.IndexOf('-') + 1);
							sTemp = sTemp.Trim();
							picCompleteEmptyIcon = new Bitmap(m_oSensorsAlreadyPresentImageList.Images[i], m_oSensorsAlreadyPresentImageList.Images[i].Size);
							m_oSensorsAlreadyPresentImageList.Images[iCopyItem] = picCompleteEmptyIcon;
							if (m_bTTap) {
								oCopyListViewItem = new ListViewItem(m_shComAdrImageIdxMap[iCopyItem] + " - " + sTemp, iCopyItem);
							} else {
								oCopyListViewItem = new ListViewItem(oListViewItem.Text, iCopyItem);
							}
							oCopyListViewItem.Tag = oListViewItem.Tag;
							m_olstSensorsListView.Items[iCopyItem] = oCopyListViewItem;
						}
						bSaveAtStoredPos = false;
						bEmpty = false;
					} else {
						bEmpty = true;
					}
				}

				// When no empty row exists after the gap, the row just before the gap is used if
				// it is empty.
				if (bEmpty && iDoubleClickedItem >= 0) {
					oListViewItem = m_olstSensorsListView.Items[iDoubleClickedItem];
					if (oListViewItem.Tag is string && oListViewItem.Tag.ToString() == m_sEmptySlot) {
						bSaveAtStoredPos = true;
						bEmpty = false;
					} 
				}

				if (bEmpty) {
					//Find the earlier empty slot
					int iEmptySlot = -1;
					// Failing that, the nearest empty row before the gap is found, and the rows
					// between it and the gap move one place up, freeing the row just before the
					// gap. If neither side has an empty row, nothing is inserted and no error is
					// shown.
					for (i = iDoubleClickedItem; i >= 0 ; i--) {
						oListViewItem = m_olstSensorsListView.Items[i];
						if (oListViewItem.Tag.GetType().ToString() == "System.String" && oListViewItem.Tag.ToString() == m_sEmptySlot) {
							iEmptySlot = i;
							break;
						}
					}
					if(iEmptySlot >= 0) {
						iEmptySlot++; 
						for (i=iEmptySlot; i<=iDoubleClickedItem; i++) {
							oListViewItem = m_olstSensorsListView.Items[i];
							iCopyItem = i - 1;
							sTemp = oListViewItem.Text.Remove(0, oListViewItem.Text.IndexOf('-') + 1);
							sTemp = sTemp.Trim();
							picCompleteEmptyIcon = new Bitmap(m_oSensorsAlreadyPresentImageList.Images[i], m_oSensorsAlreadyPresentImageList.Images[i].Size);
							m_oSensorsAlreadyPresentImageList.Images[iCopyItem] = picCompleteEmptyIcon;

							if (m_bTTap) {
								oCopyListViewItem = new ListViewItem(m_shComAdrImageIdxMap[iCopyItem] + " - " + sTemp, iCopyItem);
							} else {
								oCopyListViewItem = new ListViewItem(oListViewItem.Text, iCopyItem);
							}
							oCopyListViewItem.Tag = oListViewItem.Tag;
							m_olstSensorsListView.Items[iCopyItem] = oCopyListViewItem;
						}
						bSaveAtStoredPos = true;
						bEmpty = false;
					}
				}

				// bSaveAtStoredPos picks the row before the gap; otherwise the index moves to the
				// row after it. That row receives the type's icon, label and node-name Tag as a
				// pending addition.
				if (!bEmpty) {
					if(!bSaveAtStoredPos)
						iDoubleClickedItem++;
					picIconToShow = GetIconToShow(m_oSelectedDefaultNode);
					m_oSensorsAlreadyPresentImageList.Images[iDoubleClickedItem] = picIconToShow;
					if (m_bTTap) {
						oDoubleClickedItem = new ListViewItem(m_shComAdrImageIdxMap[iDoubleClickedItem] +" - " + m_oSelectedDefaultNode.m_sDefaultDisplayName, iDoubleClickedItem);
					} else {
						oDoubleClickedItem = new ListViewItem(m_oSelectedDefaultNode.m_sDefaultDisplayName, iDoubleClickedItem);
					}
					oDoubleClickedItem.Tag = m_oSelectedDefaultNode.m_sNodeName;
					m_olstSensorsListView.Items[iDoubleClickedItem] = oDoubleClickedItem;

					// Beyond the one slot the gap used, any extra predicted sensors, as for an
					// FK100, remove that many empty rows.
					if (iExpectedPanels - m_iNoAlreadyPresent > 1) {
						resetEmptySlots(iExpectedPanels - m_iNoAlreadyPresent - 1, false);
					}
					m_iNoAlreadyPresent = iExpectedPanels;
					m_otxtAlreadyAdded.Text = m_iNoAlreadyPresent.ToString();
					m_otxt_NumEmptySlots.Text = (m_iMaxPossible - m_iNoAlreadyPresent).ToString();
				}

				m_olstSensorsListView.EndUpdate();
				m_olstSensorsListView.Enabled = true;
				// The list was disabled during the shift; it is re-enabled here and the form is
				// repainted.
				this.Refresh();
			} else {
				// Show an error
				m_olblError.Text = m_oEnv.GetResource(10249);
			}
		}

		/// <summary>
		/// Runs on every tick: OK is enabled only while the environment grants permission 1.
		/// </summary>
		private void m_oTimer_Tick(object sender, System.EventArgs e) {
			// Check for createion and runtime mode of operation, if yes then disable
			if (m_oEnv.GetReadWritePermission(1, false)) {
				m_ocmdOK.Enabled = true;
			} else {
				m_ocmdOK.Enabled = false;
			}
		}

		/// <summary>
		/// With bAdd false, removes up to iExpected empty rows, searching from the end of the list;
		/// with bAdd true, appends iExpected empty rows with fresh empty icons.
		/// </summary>
		private void resetEmptySlots (int iExpected, bool bAdd) {
			int i;
			string sOldName = "", sNewName;
			string[] oSubString = new string[2];

			if (!bAdd) {
				// Removal stops once iExpected rows are gone, leaving i at the last removed
				// position.
				for (i=m_olstSensorsListView.Items.Count-1; i>=0; i--) {
					if (m_olstSensorsListView.Items[i].Tag.ToString() == m_sEmptySlot) {
						m_olstSensorsListView.Items.RemoveAt(i);
						iExpected--;
						if (iExpected == 0)
							break;
					}
				}

				int iCounter;
				oSubString = new string[2] ;
				// From that position on, the text before each row's first hyphen is replaced by
				// the row's one-based number, and the pieces are joined again with ' - ' after the
				// first piece only.
				for (iCounter = i; iCounter < m_olstSensorsListView.Items.Count; iCounter++) {
					sOldName = m_olstSensorsListView.Items[iCounter].Text;
					oSubString = sOldName.Split(new Char [] {'-'});
					sNewName = (iCounter + 1).ToString();
					oSubString[0] = sNewName;
					int iCounter2;
					m_olstSensorsListView.Items[iCounter].Text = "";
					for (iCounter2 = 0; iCounter2 < oSubString.Length; iCounter2++) {
						m_olstSensorsListView.Items[iCounter].Text += oSubString[iCounter2].Trim();
						if (iCounter2 == 0) {
							m_olstSensorsListView.Items[iCounter].Text += " - ";
						}
					}
				}
				return;
			} else {
				Bitmap picIconToShow = null;
				string sIconFile = m_oEnv.m_sIconFilesPath + m_sEmptyIconName;
				// Each appended row gets a new image at the end of the image list and uses that
				// image's index; in TTap mode, its label uses the address mapped at the image
				// count after the add.
				for (i=0; i<iExpected; i++) {
					picIconToShow = new Bitmap(sIconFile);
					m_oSensorsAlreadyPresentImageList.Images.Add(picIconToShow);
					ListViewItem oListViewItemLocal;
					if (m_bTTap) {
						oListViewItemLocal = new ListViewItem(m_shComAdrImageIdxMap[m_oSensorsAlreadyPresentImageList.Images.Count] + " - " + m_sEmptySlot, m_oSensorsAlreadyPresentImageList.Images.Count-1);
					} else {
						oListViewItemLocal = new ListViewItem(m_sEmptySlot, m_oSensorsAlreadyPresentImageList.Images.Count-1);
					}
					oListViewItemLocal.Tag = m_sEmptySlot;
					m_olstSensorsListView.Items.Add(oListViewItemLocal);
				}
			}
		}

		/// <summary>
		/// Returns the first direct sub node of oLSNBus that is a sensor and whose address property
		/// (resource 20011) reads exactly as iComAdr in decimal, or null if there is none. The
		/// match is on text, so a stored value such as '07' does not match 7.
		/// </summary>
		private CTreeNode GetSensor(CTreeNode oLSNBus, int iComAdr) {
			CTreeNode oSensor = null;
			
			for( int i=0; i<oLSNBus.m_iNoOfSubNodes; i++ ) {
				oSensor = oLSNBus.GetNode(i);
				if (!oSensor.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors))
					continue;

				string sComAdr = oSensor.GetPropertyValue(m_oEnv.GetResource(20011));

				if (sComAdr == iComAdr.ToString())
				{
					return oSensor;
				}
			}

			return null;
		}

		private void RefreshSensorType() {
			CDefaultNode oDefaultNode = null;
			int i;

			// Rebuilds the palette candidates from the bus and the country filter, then recomputes
			// the counters and refills the visible palette.
			if(m_oAllSubNodes == null)
				m_oAllSubNodes = new ArrayList();
			m_oAllSubNodes.Clear();

			m_oLSNBusInQuestion.GetAllPossibleSubNodes(m_oAllSubNodes);
			m_oSensorType.FilterSensorList(m_oAllSubNodes, m_oCountryTypeSelected, false);

			// The first candidate that is not FK100 is the type the dependency manager reports
			// availability for. If every entry is FK100, the loop leaves the last one; with no
			// candidates it stays null.
			for(i = 0; i < m_oAllSubNodes.Count; i++) {
				oDefaultNode = (CDefaultNode)m_oAllSubNodes[i];
				if(oDefaultNode != null && oDefaultNode.m_sNodeName != CMagicPanelNodeNames.FK100)
					break;
			}

			// Sensors already on the bus, as counted by CSensorCounter.
			m_iNoAlreadyPresent = CSensorCounter.GetCountOfSensors(m_oLSNBusInQuestion, false);
			if (m_bTTap) {
				m_iMaxPossible = CSensorCounter.GetMaxAllowed(m_oLSNBusInQuestion, false);
			} else {
				// Outside TTap, capacity is what is still available plus what is present: 6
				// available and 4 present give a capacity of 10, shown as 6 empty.
				m_iMaxPossible = m_oDependencyManager.GetAvailable(m_oLSNBusInQuestion, oDefaultNode, null, null, null)+ m_iNoAlreadyPresent;
			}

			m_otxtAlreadyAdded.Text = m_iNoAlreadyPresent.ToString();
			m_otxt_NumEmptySlots.Text = (m_iMaxPossible - m_iNoAlreadyPresent).ToString();
			// The chosen type is cleared because the palette is about to be rebuilt.
			m_oSelectedDefaultNode = null;
			m_oTabControl_SelectedIndexChanged(null, null);
			// After the palettes are rebuilt, capacity is taken from GetAvailable plus the present
			// count in either mode, and the empty-slot box follows this value.
			m_iMaxPossible = m_oDependencyManager.GetAvailable(m_oLSNBusInQuestion, oDefaultNode, null, null, null) + m_iNoAlreadyPresent;
			m_otxt_NumEmptySlots.Text = (m_iMaxPossible - m_iNoAlreadyPresent).ToString();
		}

		/// <summary>
		/// A new country type refilters the candidates and resets the counters; the slot rows
		/// themselves are not rebuilt.
		/// </summary>
		private void m_ocmbSensorType_SelectedIndexChanged(object sender, System.EventArgs e) {
			m_oCountryTypeSelected = (SensorCountryType)((CComboBoxItemsClass)m_ocmbSensorType.SelectedItem).SaveObject;
			RefreshSensorType();
		}
		#endregion

		#region Constants..............
		/// <summary>
		/// Every sensor found below the bus. Load fills it on a TTap bus to mark addresses used
		/// outside the bus's direct sub nodes.
		/// </summary>
		private System.Collections.ArrayList m_oAllTTapSensors = null;
		/// <summary>
		/// Set in Load from the parent module's saved value. It switches row labels to 'address -
		/// name' and makes OK write addresses onto added nodes.
		/// </summary>
		private bool m_bTTap = false;
		/// <summary>
		/// Maps a slot row index to its address on a TTap bus; Load sets its size.
		/// </summary>
		short[] m_shComAdrImageIdxMap = null;
		#endregion

		
	}
}
