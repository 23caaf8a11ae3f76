/*
 * Runs a modal dialog in which the user picks which child nodes to insert under the current tree
 * node, and how many times each. The caller builds it with an environment object, passes the node
 * with SetValue, then calls NodesToBeAdded with its own ArrayList, which the dialog fills in place
 * with internal node names while the right-hand list box shows the matching display names. Load
 * fills the left list from the node's possible sub nodes, filtered by the sensor type chosen in
 * the combo box. The Available box shows how many more of the selected node may be added, counting
 * what is already queued. Cancel, or any exception in the move handlers, empties the caller's list
 * and closes the dialog, and a timer keeps OK enabled only while a permission check passes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Summary description for CInsertDialog.
	/// </summary>
	public class CInsertDialog : System.Windows.Forms.Form
	{
		#region Declarations

		/// <summary>
		/// temporary list to hold all the possible sub nodes
		/// </summary>
		protected ArrayList m_oAllPossibleSubNodes = null;
		
		/// <summary>
		/// Object of type CCountrySpecificSensors to handle Sensor Type selection
		/// </summary>
		private CCountrySpecificSensors m_oSensorType = null;

		/// <summary>
		/// Enum to hold Selected Sensor Type
		/// </summary>
		private SensorCountryType m_oCountryTypeSelected = SensorCountryType.eNorthAmerica;//NA is default.

		/// <summary>
		/// Object of type CGenericNodeControl
		/// </summary>
		protected CGenericNodeControl m_oNodeControl = null;

		/// <summary>
		/// Object of type CDefaultNode.
		/// </summary>
		protected CDefaultNode m_oDefaultNode = null;

		/// <summary>
		/// Object of type CTreeNode
		/// </summary>
		protected CTreeNode m_oCurrentTreeNode = null;

		/// <summary>
		/// Object of type TreeNode
		/// </summary>
		protected TreeNode m_oCurrentTreeViewNode = null;

		/// <summary>
		/// Object of type GroupBox to hold the Possible Nodes and
		/// Nodes to be added.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrpAddBelow;

		/// <summary>
		/// Object of type GroupBox to hold the Possible Nodes.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrpPossibleNodes;

		/// <summary>
		/// Object of type GroupBox to hold the Nodes To Be Added.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrpNodesToBeAdded;

		/// <summary>
		/// Object of type Group Box. Addition options.
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrpAdditionOptions;

		/// <summary>
		/// Object of type Label. It will be a Label. No. Of Times. eg. 1, 2, 3.
		/// </summary>
		private System.Windows.Forms.Label m_olblNoOfTimes;

		/// <summary>
		/// Object of type TextBox. It is to Hold No Of Times.
		/// </summary>
		protected System.Windows.Forms.TextBox m_otxtNoOfTimes;

		/// <summary>
		/// Object of type Label. It is to hold the text Available.
		/// </summary>
		private System.Windows.Forms.Label m_olblAvailable;

		/// <summary>
		/// Object of type TextBox. It is to hold the Available No. Of Occurance.
		/// </summary>
		protected System.Windows.Forms.TextBox m_otxtAvailable;
		
		/// <summary>
		/// Object of type ListBox. consists of possible nodes that could be
		/// added.
		/// </summary>
		protected System.Windows.Forms.ListBox m_olstPossibleNodes;
		
		/// <summary>
		/// Object of type ListBox. consists of all the nodes that are to be added.
		/// </summary>
		protected System.Windows.Forms.ListBox m_olstNodesToBeAdded;
		
		/// <summary>
		/// Object of type Button. User will use this to move the component from the PossibleNodes
		/// box to the NodesToBeAddedBox.
		/// </summary>
		private System.Windows.Forms.Button m_ocmdRight;

		/// <summary>
		/// Object of type Button. User will user this to move the component from the NodesToBeAdded
		/// box to the PossibleNodesBox
		/// </summary>
		private System.Windows.Forms.Button m_cmdLeft;

		/// <summary>
		/// Object of type Button. User will click this for OK button.
		/// </summary>
		private System.Windows.Forms.Button m_ocmdOK;

		/// <summary>
		/// Object of type Button. User will click this when he presses the
		/// cancel button.
		/// </summary>
		private System.Windows.Forms.Button m_ocmdCancel;
		
		/// <summary>
		/// m_oEnv provides access to important objects with in the system
		/// </summary>
		protected CEnvironmentClass m_oEnv = null;

		/// <summary>
		/// Object of type ArrayList holds all the nodes that it about
		/// to be added.
		/// </summary>
		protected ArrayList m_oNodesToAdd = null;

		/// <summary>
		/// Object of type CAddition
		/// </summary>
		protected CAddition m_oAddition = null;

		/// <summary>
		/// Object of type Button for help.
		/// </summary>
		private System.Windows.Forms.Button m_ocmdHelp;

		/// <summary>
		/// Object of type HelpProvider.
		/// </summary>
		private System.Windows.Forms.HelpProvider m_oHelpProvider;

		/// <summary>
		/// Object of type CDisplayMessage used for Display messages 
		/// </summary>
		protected CDisplayMessages m_oDisplayMessages = null;

		/// <summary>
		/// object of type string to keep help keywords.
		/// </summary>
		protected string m_sHelpKeyWord;

		/// <summary>
		/// Timer used to check of Read write permissions is Turned off.
		/// </summary>
		private System.Windows.Forms.Timer m_oTimer;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Object of CExtendedHelperClass
		/// </summary>
		private CExtendedHelperClass m_oHelperClass;

		/// <summary>
		/// Object of type ComboBox
		/// </summary>
		private System.Windows.Forms.ComboBox m_ocmbSensorType;

		/// <summary>
		/// Object of type GroupBox
		/// </summary>
		private System.Windows.Forms.GroupBox m_ogrpSensorType;

		/// <summary>
		/// Set by the list boxes' KeyDown handlers when they act on a key, so the KeyPress that
		/// follows is swallowed; KeyUp clears it again. Both list boxes share this one flag.
		/// </summary>
		bool m_bKeyPressHandled = false;

		#endregion Declarations

		#region Constructor

		/// <summary>
		/// Only builds the controls; m_oEnv and the other collaborators stay null, so Load and the
		/// move handlers need the other constructor.
		/// </summary>
		public CInsertDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Pulls the addition, message and sensor-type objects out of the environment before
		/// InitializeComponent. The sensor type set here is only a starting value, because Load
		/// overwrites it from the combo box.
		/// </summary>
		public CInsertDialog(CEnvironmentClass Env)
		{
			this.m_oEnv = Env;
			this.m_oAddition = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
			this.m_oDisplayMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
			this.m_oAllPossibleSubNodes=new ArrayList();
			this.m_oAllPossibleSubNodes.Clear();
			m_oSensorType = (CCountrySpecificSensors)m_oEnv.GetObject(CEnvironmentClassKeys.SensorTypesClass);
			m_oCountryTypeSelected = SensorCountryType.eNorthAmerica;
			InitializeComponent();

			m_oHelperClass = new CExtendedHelperClass();
		}

		#endregion Constructor

		#region UserDefinedMethods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Only the sub-node list owned by this dialog is cleared; m_oNodesToAdd belongs to
				// the caller and is just released, so its entries survive disposal.
				if(this.m_oAllPossibleSubNodes != null)
				{
					this.m_oAllPossibleSubNodes.Clear();
				}
				this.m_oAllPossibleSubNodes = null;
				this.m_oNodesToAdd = null;
				this.m_oCurrentTreeNode = null;
				this.m_oCurrentTreeViewNode = null;
				this.m_oDefaultNode = null;
				this.m_oNodeControl = null;
				this.m_oDisplayMessages = null;

				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region EventHandlers

		/// <summary>
		/// Also called directly with null arguments by the move handlers to recompute the Available
		/// box after the queue changes.
		/// </summary>
		private void m_olstPossibleNodes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.m_olstPossibleNodes.SelectedIndex < 0)
				{
					m_otxtAvailable.Text = "";
					return;
				}
				CDefaultNode oCDCurrentAvailableNode;
				// The selection is resolved through its display text rather than its position, so
				// the sorted order of the list box does not affect the lookup.
				string sDCurrentAvailableNodeName = 
					m_oNodeControl.ConvertToNodeName(this.m_olstPossibleNodes.Items[this.m_olstPossibleNodes.SelectedIndex].ToString(),
					m_oCurrentTreeNode,true,false);

				oCDCurrentAvailableNode = (CDefaultNode)this.m_oEnv.m_oDefaultNodesTable[sDCurrentAvailableNodeName];

				// The queued m_oNodesToAdd list is passed in, so the count reflects nodes already
				// chosen in this dialog and not only those in the tree.
				int iAvailableCount = this.m_oNodeControl.GetAvailable(this.m_oCurrentTreeNode, oCDCurrentAvailableNode, null, null, this.m_oNodesToAdd);
				// int.MinValue is the no-count result; the box is then left empty, which
				// m_ocmdRight_Click reads as no limit.
				if(iAvailableCount != int.MinValue)
				{
					m_otxtAvailable.Text = iAvailableCount.ToString();
				}
				else
				{
					m_otxtAvailable.Text = "";
				}
			}
			catch(System.Exception Ex)
			{
				m_oDisplayMessages.DisplayExceptionMessage(Ex);
				// Any failure cancels the whole dialog, which also empties the caller's list of
				// nodes to add.
				this.m_ocmdCancel_Click(null,null);
			}
		}

		private void m_otxtNoOfTimes_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits and character code 8 reach the box; every other typed character is
			// discarded.
			if(char.IsDigit(e.KeyChar) || e.KeyChar == 8)
				e.Handled= false;
			else
				e.Handled= true;
		}

		private void CInsertDialog_Load(object sender, System.EventArgs e)
		{
			Icon oCMType;
			Bitmap oCMBitmap = null;

			this.m_ocmdHelp.Text = this.m_oEnv.GetResource(90005); //"&Help";
			this.m_ocmdOK.Text = this.m_oEnv.GetResource(90004); //"&OK";
			this.m_ocmdCancel.Text = this.m_oEnv.GetResource(90003); //"&Cancel";
			this.m_olblAvailable.Text = this.m_oEnv.GetResource(90065);// = "Available :";
			this.m_olblNoOfTimes.Text = this.m_oEnv.GetResource(90131); //"No of Times :";
			this.m_ogrpAdditionOptions.Text = this.m_oEnv.GetResource(90132); // = "Addition Options";
			this.m_ogrpPossibleNodes.Text = this.m_oEnv.GetResource(90133); // = "Possible Node(s)";
			this.m_ogrpNodesToBeAdded.Text = this.m_oEnv.GetResource(90134); // = "Selected Node(s)";
			this.m_ogrpSensorType.Text = this.m_oEnv.GetResource(93680);
			// Title
			this.Text = m_oEnv.GetResource(90135); //"Insert Node(s)";

			// Following 3 lines will be called only at the beginning of dialog display.
			m_oSensorType.PopulateComboBox(m_ocmbSensorType, m_oCurrentTreeNode);
			// Assumes PopulateComboBox leaves an item selected, since the selected item's
			// SaveObject is cast straight to the sensor type used by RefreshSensorType below.
			m_oCountryTypeSelected = (SensorCountryType)((CComboBoxItemsClass)m_ocmbSensorType.SelectedItem).SaveObject;

			m_sHelpKeyWord = m_oEnv.GetResource(1001);

			this.m_otxtAvailable.Text = "";
			this.m_otxtNoOfTimes.Text = "1";
			this.m_olstNodesToBeAdded.Items.Clear();
			// Sorting is switched on before the list is filled, so items are placed in order as
			// RefreshSensorType adds them.
			this.m_olstPossibleNodes.Sorted = true;

			// Passing true leaves the possible nodes list with no selection, so Available stays
			// empty until the user picks an item.
			RefreshSensorType(true);

			//VF6 range has got 2 sensor types
			CTreeNode oCTNode = this.m_oHelperClass.SetSelectedTreeNode(this.m_oCurrentTreeNode,
				(CMagicPanelNodeNames.LsnBus), true);
			// The sensor type box is usable only when the helper finds a node for the current tree
			// node and that node name constant; otherwise the filter chosen at load is fixed.
			if(oCTNode != null)
			{
				this.m_ogrpSensorType.Enabled = true;
			}
			else
			{
				this.m_ogrpSensorType.Enabled = false;
			}


			// Nothing is queued yet, so there is nothing to move back.
			this.m_cmdLeft.Enabled = false;

			// File name and key word is set in the main form load itself.
			if((this.m_oEnv.m_sFileName != "") && (m_sHelpKeyWord != ""))
			{
				m_oHelpProvider.HelpNamespace = m_oEnv.m_sFileName;
				m_oHelpProvider.SetHelpNavigator(this,HelpNavigator.Topic);
				m_oHelpProvider.SetHelpKeyword(this,m_sHelpKeyWord);
			}

			// These settings override the designer values, which had the maximize box turned off.
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.MinimizeBox = false;
			this.MaximizeBox = true;

			string sFile = this.m_oEnv.m_sIconFilesPath + "Insert.bmp";

			// The file extension decides whether the file is read as an icon or a bitmap; if
			// loading fails the icon from the designer stays.
			if(sFile.ToUpper().EndsWith("ICO"))
			{
				try
				{
					oCMType = new Icon(sFile);
					oCMBitmap = oCMType.ToBitmap();
				}
				catch(System.Exception)
				{
					oCMBitmap = null;
				}
			}
			else if(sFile.ToUpper().EndsWith("BMP"))
			{
				try
				{
					oCMBitmap = new Bitmap(sFile);
				}
				catch(System.Exception)
				{
					oCMBitmap = null;
				}
			}
			if(oCMBitmap != null)
			{
				// White pixels become transparent before the bitmap is turned into the form icon.
				oCMBitmap.MakeTransparent(Color.White);
				Icon oICM = Icon.FromHandle(oCMBitmap.GetHicon());
				this.Icon = oICM;
			}
			// The handler is attached only after Load, so layout is recalculated on later resizes
			// and not for the first display.
			this.Resize += new EventHandler(CInsertDialog_Resize);
			this.Refresh();

		}
		#endregion EventHandlers
		#endregion UserDeffined Methods
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CInsertDialog));
			this.m_ogrpAddBelow = new System.Windows.Forms.GroupBox();
			this.m_cmdLeft = new System.Windows.Forms.Button();
			this.m_ocmdRight = new System.Windows.Forms.Button();
			this.m_ogrpAdditionOptions = new System.Windows.Forms.GroupBox();
			this.m_ogrpSensorType = new System.Windows.Forms.GroupBox();
			this.m_ocmbSensorType = new System.Windows.Forms.ComboBox();
			this.m_otxtAvailable = new System.Windows.Forms.TextBox();
			this.m_olblAvailable = new System.Windows.Forms.Label();
			this.m_otxtNoOfTimes = new System.Windows.Forms.TextBox();
			this.m_olblNoOfTimes = new System.Windows.Forms.Label();
			this.m_ogrpNodesToBeAdded = new System.Windows.Forms.GroupBox();
			this.m_olstNodesToBeAdded = new System.Windows.Forms.ListBox();
			this.m_ogrpPossibleNodes = new System.Windows.Forms.GroupBox();
			this.m_olstPossibleNodes = new System.Windows.Forms.ListBox();
			this.m_ocmdOK = new System.Windows.Forms.Button();
			this.m_ocmdCancel = new System.Windows.Forms.Button();
			this.m_ocmdHelp = new System.Windows.Forms.Button();
			this.m_oHelpProvider = new System.Windows.Forms.HelpProvider();
			this.m_oTimer = new System.Windows.Forms.Timer(this.components);
			this.m_ogrpAddBelow.SuspendLayout();
			this.m_ogrpAdditionOptions.SuspendLayout();
			this.m_ogrpSensorType.SuspendLayout();
			this.m_ogrpNodesToBeAdded.SuspendLayout();
			this.m_ogrpPossibleNodes.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrpAddBelow
			// 
			this.m_ogrpAddBelow.AccessibleDescription = resources.GetString("m_ogrpAddBelow.AccessibleDescription");
			this.m_ogrpAddBelow.AccessibleName = resources.GetString("m_ogrpAddBelow.AccessibleName");
			this.m_ogrpAddBelow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrpAddBelow.Anchor")));
			this.m_ogrpAddBelow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrpAddBelow.BackgroundImage")));
			this.m_ogrpAddBelow.Controls.Add(this.m_cmdLeft);
			this.m_ogrpAddBelow.Controls.Add(this.m_ocmdRight);
			this.m_ogrpAddBelow.Controls.Add(this.m_ogrpAdditionOptions);
			this.m_ogrpAddBelow.Controls.Add(this.m_ogrpNodesToBeAdded);
			this.m_ogrpAddBelow.Controls.Add(this.m_ogrpPossibleNodes);
			this.m_ogrpAddBelow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrpAddBelow.Dock")));
			this.m_ogrpAddBelow.Enabled = ((bool)(resources.GetObject("m_ogrpAddBelow.Enabled")));
			this.m_ogrpAddBelow.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrpAddBelow.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrpAddBelow, resources.GetString("m_ogrpAddBelow.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrpAddBelow, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrpAddBelow.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrpAddBelow, resources.GetString("m_ogrpAddBelow.HelpString"));
			this.m_ogrpAddBelow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrpAddBelow.ImeMode")));
			this.m_ogrpAddBelow.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrpAddBelow.Location")));
			this.m_ogrpAddBelow.Name = "m_ogrpAddBelow";
			this.m_ogrpAddBelow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrpAddBelow.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrpAddBelow, ((bool)(resources.GetObject("m_ogrpAddBelow.ShowHelp"))));
			this.m_ogrpAddBelow.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrpAddBelow.Size")));
			this.m_ogrpAddBelow.TabIndex = ((int)(resources.GetObject("m_ogrpAddBelow.TabIndex")));
			this.m_ogrpAddBelow.TabStop = false;
			this.m_ogrpAddBelow.Text = resources.GetString("m_ogrpAddBelow.Text");
			this.m_ogrpAddBelow.Visible = ((bool)(resources.GetObject("m_ogrpAddBelow.Visible")));
			// 
			// m_cmdLeft
			// 
			this.m_cmdLeft.AccessibleDescription = resources.GetString("m_cmdLeft.AccessibleDescription");
			this.m_cmdLeft.AccessibleName = resources.GetString("m_cmdLeft.AccessibleName");
			this.m_cmdLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_cmdLeft.Anchor")));
			this.m_cmdLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_cmdLeft.BackgroundImage")));
			this.m_cmdLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_cmdLeft.Dock")));
			this.m_cmdLeft.Enabled = ((bool)(resources.GetObject("m_cmdLeft.Enabled")));
			this.m_cmdLeft.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_cmdLeft.FlatStyle")));
			this.m_cmdLeft.Font = ((System.Drawing.Font)(resources.GetObject("m_cmdLeft.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_cmdLeft, resources.GetString("m_cmdLeft.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_cmdLeft, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_cmdLeft.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_cmdLeft, resources.GetString("m_cmdLeft.HelpString"));
			this.m_cmdLeft.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdLeft.Image")));
			this.m_cmdLeft.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cmdLeft.ImageAlign")));
			this.m_cmdLeft.ImageIndex = ((int)(resources.GetObject("m_cmdLeft.ImageIndex")));
			this.m_cmdLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_cmdLeft.ImeMode")));
			this.m_cmdLeft.Location = ((System.Drawing.Point)(resources.GetObject("m_cmdLeft.Location")));
			this.m_cmdLeft.Name = "m_cmdLeft";
			this.m_cmdLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_cmdLeft.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_cmdLeft, ((bool)(resources.GetObject("m_cmdLeft.ShowHelp"))));
			this.m_cmdLeft.Size = ((System.Drawing.Size)(resources.GetObject("m_cmdLeft.Size")));
			this.m_cmdLeft.TabIndex = ((int)(resources.GetObject("m_cmdLeft.TabIndex")));
			this.m_cmdLeft.Text = resources.GetString("m_cmdLeft.Text");
			this.m_cmdLeft.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_cmdLeft.TextAlign")));
			this.m_cmdLeft.Visible = ((bool)(resources.GetObject("m_cmdLeft.Visible")));
			this.m_cmdLeft.Click += new System.EventHandler(this.m_cmdLeft_Click);
			// 
			// m_ocmdRight
			// 
			this.m_ocmdRight.AccessibleDescription = resources.GetString("m_ocmdRight.AccessibleDescription");
			this.m_ocmdRight.AccessibleName = resources.GetString("m_ocmdRight.AccessibleName");
			this.m_ocmdRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmdRight.Anchor")));
			this.m_ocmdRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmdRight.BackgroundImage")));
			this.m_ocmdRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmdRight.Dock")));
			this.m_ocmdRight.Enabled = ((bool)(resources.GetObject("m_ocmdRight.Enabled")));
			this.m_ocmdRight.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ocmdRight.FlatStyle")));
			this.m_ocmdRight.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmdRight.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ocmdRight, resources.GetString("m_ocmdRight.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ocmdRight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ocmdRight.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ocmdRight, resources.GetString("m_ocmdRight.HelpString"));
			this.m_ocmdRight.Image = ((System.Drawing.Image)(resources.GetObject("m_ocmdRight.Image")));
			this.m_ocmdRight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdRight.ImageAlign")));
			this.m_ocmdRight.ImageIndex = ((int)(resources.GetObject("m_ocmdRight.ImageIndex")));
			this.m_ocmdRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmdRight.ImeMode")));
			this.m_ocmdRight.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmdRight.Location")));
			this.m_ocmdRight.Name = "m_ocmdRight";
			this.m_ocmdRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmdRight.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ocmdRight, ((bool)(resources.GetObject("m_ocmdRight.ShowHelp"))));
			this.m_ocmdRight.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmdRight.Size")));
			this.m_ocmdRight.TabIndex = ((int)(resources.GetObject("m_ocmdRight.TabIndex")));
			this.m_ocmdRight.Text = resources.GetString("m_ocmdRight.Text");
			this.m_ocmdRight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ocmdRight.TextAlign")));
			this.m_ocmdRight.Visible = ((bool)(resources.GetObject("m_ocmdRight.Visible")));
			this.m_ocmdRight.Click += new System.EventHandler(this.m_ocmdRight_Click);
			// 
			// m_ogrpAdditionOptions
			// 
			this.m_ogrpAdditionOptions.AccessibleDescription = resources.GetString("m_ogrpAdditionOptions.AccessibleDescription");
			this.m_ogrpAdditionOptions.AccessibleName = resources.GetString("m_ogrpAdditionOptions.AccessibleName");
			this.m_ogrpAdditionOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrpAdditionOptions.Anchor")));
			this.m_ogrpAdditionOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrpAdditionOptions.BackgroundImage")));
			this.m_ogrpAdditionOptions.Controls.Add(this.m_ogrpSensorType);
			this.m_ogrpAdditionOptions.Controls.Add(this.m_otxtAvailable);
			this.m_ogrpAdditionOptions.Controls.Add(this.m_olblAvailable);
			this.m_ogrpAdditionOptions.Controls.Add(this.m_otxtNoOfTimes);
			this.m_ogrpAdditionOptions.Controls.Add(this.m_olblNoOfTimes);
			this.m_ogrpAdditionOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrpAdditionOptions.Dock")));
			this.m_ogrpAdditionOptions.Enabled = ((bool)(resources.GetObject("m_ogrpAdditionOptions.Enabled")));
			this.m_ogrpAdditionOptions.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrpAdditionOptions.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrpAdditionOptions, resources.GetString("m_ogrpAdditionOptions.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrpAdditionOptions, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrpAdditionOptions.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrpAdditionOptions, resources.GetString("m_ogrpAdditionOptions.HelpString"));
			this.m_ogrpAdditionOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrpAdditionOptions.ImeMode")));
			this.m_ogrpAdditionOptions.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrpAdditionOptions.Location")));
			this.m_ogrpAdditionOptions.Name = "m_ogrpAdditionOptions";
			this.m_ogrpAdditionOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrpAdditionOptions.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrpAdditionOptions, ((bool)(resources.GetObject("m_ogrpAdditionOptions.ShowHelp"))));
			this.m_ogrpAdditionOptions.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrpAdditionOptions.Size")));
			this.m_ogrpAdditionOptions.TabIndex = ((int)(resources.GetObject("m_ogrpAdditionOptions.TabIndex")));
			this.m_ogrpAdditionOptions.TabStop = false;
			this.m_ogrpAdditionOptions.Text = resources.GetString("m_ogrpAdditionOptions.Text");
			this.m_ogrpAdditionOptions.Visible = ((bool)(resources.GetObject("m_ogrpAdditionOptions.Visible")));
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
			// m_otxtAvailable
			// 
			this.m_otxtAvailable.AccessibleDescription = resources.GetString("m_otxtAvailable.AccessibleDescription");
			this.m_otxtAvailable.AccessibleName = resources.GetString("m_otxtAvailable.AccessibleName");
			this.m_otxtAvailable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxtAvailable.Anchor")));
			this.m_otxtAvailable.AutoSize = ((bool)(resources.GetObject("m_otxtAvailable.AutoSize")));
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
			this.m_otxtAvailable.Visible = ((bool)(resources.GetObject("m_otxtAvailable.Visible")));
			this.m_otxtAvailable.WordWrap = ((bool)(resources.GetObject("m_otxtAvailable.WordWrap")));
			// 
			// m_olblAvailable
			// 
			this.m_olblAvailable.AccessibleDescription = resources.GetString("m_olblAvailable.AccessibleDescription");
			this.m_olblAvailable.AccessibleName = resources.GetString("m_olblAvailable.AccessibleName");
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
			this.m_olblAvailable.Visible = ((bool)(resources.GetObject("m_olblAvailable.Visible")));
			// 
			// m_otxtNoOfTimes
			// 
			this.m_otxtNoOfTimes.AccessibleDescription = resources.GetString("m_otxtNoOfTimes.AccessibleDescription");
			this.m_otxtNoOfTimes.AccessibleName = resources.GetString("m_otxtNoOfTimes.AccessibleName");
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
			this.m_otxtNoOfTimes.Visible = ((bool)(resources.GetObject("m_otxtNoOfTimes.Visible")));
			this.m_otxtNoOfTimes.WordWrap = ((bool)(resources.GetObject("m_otxtNoOfTimes.WordWrap")));
			this.m_otxtNoOfTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxtNoOfTimes_KeyPress);
			// 
			// m_olblNoOfTimes
			// 
			this.m_olblNoOfTimes.AccessibleDescription = resources.GetString("m_olblNoOfTimes.AccessibleDescription");
			this.m_olblNoOfTimes.AccessibleName = resources.GetString("m_olblNoOfTimes.AccessibleName");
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
			this.m_olblNoOfTimes.Visible = ((bool)(resources.GetObject("m_olblNoOfTimes.Visible")));
			// 
			// m_ogrpNodesToBeAdded
			// 
			this.m_ogrpNodesToBeAdded.AccessibleDescription = resources.GetString("m_ogrpNodesToBeAdded.AccessibleDescription");
			this.m_ogrpNodesToBeAdded.AccessibleName = resources.GetString("m_ogrpNodesToBeAdded.AccessibleName");
			this.m_ogrpNodesToBeAdded.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrpNodesToBeAdded.Anchor")));
			this.m_ogrpNodesToBeAdded.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrpNodesToBeAdded.BackgroundImage")));
			this.m_ogrpNodesToBeAdded.Controls.Add(this.m_olstNodesToBeAdded);
			this.m_ogrpNodesToBeAdded.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrpNodesToBeAdded.Dock")));
			this.m_ogrpNodesToBeAdded.Enabled = ((bool)(resources.GetObject("m_ogrpNodesToBeAdded.Enabled")));
			this.m_ogrpNodesToBeAdded.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrpNodesToBeAdded.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrpNodesToBeAdded, resources.GetString("m_ogrpNodesToBeAdded.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrpNodesToBeAdded, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrpNodesToBeAdded.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrpNodesToBeAdded, resources.GetString("m_ogrpNodesToBeAdded.HelpString"));
			this.m_ogrpNodesToBeAdded.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrpNodesToBeAdded.ImeMode")));
			this.m_ogrpNodesToBeAdded.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrpNodesToBeAdded.Location")));
			this.m_ogrpNodesToBeAdded.Name = "m_ogrpNodesToBeAdded";
			this.m_ogrpNodesToBeAdded.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrpNodesToBeAdded.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrpNodesToBeAdded, ((bool)(resources.GetObject("m_ogrpNodesToBeAdded.ShowHelp"))));
			this.m_ogrpNodesToBeAdded.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrpNodesToBeAdded.Size")));
			this.m_ogrpNodesToBeAdded.TabIndex = ((int)(resources.GetObject("m_ogrpNodesToBeAdded.TabIndex")));
			this.m_ogrpNodesToBeAdded.TabStop = false;
			this.m_ogrpNodesToBeAdded.Text = resources.GetString("m_ogrpNodesToBeAdded.Text");
			this.m_ogrpNodesToBeAdded.Visible = ((bool)(resources.GetObject("m_ogrpNodesToBeAdded.Visible")));
			// 
			// m_olstNodesToBeAdded
			// 
			this.m_olstNodesToBeAdded.AccessibleDescription = resources.GetString("m_olstNodesToBeAdded.AccessibleDescription");
			this.m_olstNodesToBeAdded.AccessibleName = resources.GetString("m_olstNodesToBeAdded.AccessibleName");
			this.m_olstNodesToBeAdded.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olstNodesToBeAdded.Anchor")));
			this.m_olstNodesToBeAdded.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_olstNodesToBeAdded.BackgroundImage")));
			this.m_olstNodesToBeAdded.ColumnWidth = ((int)(resources.GetObject("m_olstNodesToBeAdded.ColumnWidth")));
			this.m_olstNodesToBeAdded.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olstNodesToBeAdded.Dock")));
			this.m_olstNodesToBeAdded.Enabled = ((bool)(resources.GetObject("m_olstNodesToBeAdded.Enabled")));
			this.m_olstNodesToBeAdded.Font = ((System.Drawing.Font)(resources.GetObject("m_olstNodesToBeAdded.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olstNodesToBeAdded, resources.GetString("m_olstNodesToBeAdded.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olstNodesToBeAdded, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olstNodesToBeAdded.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olstNodesToBeAdded, resources.GetString("m_olstNodesToBeAdded.HelpString"));
			this.m_olstNodesToBeAdded.HorizontalExtent = ((int)(resources.GetObject("m_olstNodesToBeAdded.HorizontalExtent")));
			this.m_olstNodesToBeAdded.HorizontalScrollbar = ((bool)(resources.GetObject("m_olstNodesToBeAdded.HorizontalScrollbar")));
			this.m_olstNodesToBeAdded.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olstNodesToBeAdded.ImeMode")));
			this.m_olstNodesToBeAdded.IntegralHeight = ((bool)(resources.GetObject("m_olstNodesToBeAdded.IntegralHeight")));
			this.m_olstNodesToBeAdded.ItemHeight = ((int)(resources.GetObject("m_olstNodesToBeAdded.ItemHeight")));
			this.m_olstNodesToBeAdded.Location = ((System.Drawing.Point)(resources.GetObject("m_olstNodesToBeAdded.Location")));
			this.m_olstNodesToBeAdded.Name = "m_olstNodesToBeAdded";
			this.m_olstNodesToBeAdded.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olstNodesToBeAdded.RightToLeft")));
			this.m_olstNodesToBeAdded.ScrollAlwaysVisible = ((bool)(resources.GetObject("m_olstNodesToBeAdded.ScrollAlwaysVisible")));
			this.m_oHelpProvider.SetShowHelp(this.m_olstNodesToBeAdded, ((bool)(resources.GetObject("m_olstNodesToBeAdded.ShowHelp"))));
			this.m_olstNodesToBeAdded.Size = ((System.Drawing.Size)(resources.GetObject("m_olstNodesToBeAdded.Size")));
			this.m_olstNodesToBeAdded.TabIndex = ((int)(resources.GetObject("m_olstNodesToBeAdded.TabIndex")));
			this.m_olstNodesToBeAdded.Visible = ((bool)(resources.GetObject("m_olstNodesToBeAdded.Visible")));
			this.m_olstNodesToBeAdded.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_olstNodesToBeAdded_KeyDown);
			this.m_olstNodesToBeAdded.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_olstNodesToBeAdded_KeyPress);
			this.m_olstNodesToBeAdded.DoubleClick += new System.EventHandler(this.m_olstNodesToBeAdded_DoubleClick);
			this.m_olstNodesToBeAdded.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_olstNodesToBeAdded_KeyUp);
			// 
			// m_ogrpPossibleNodes
			// 
			this.m_ogrpPossibleNodes.AccessibleDescription = resources.GetString("m_ogrpPossibleNodes.AccessibleDescription");
			this.m_ogrpPossibleNodes.AccessibleName = resources.GetString("m_ogrpPossibleNodes.AccessibleName");
			this.m_ogrpPossibleNodes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrpPossibleNodes.Anchor")));
			this.m_ogrpPossibleNodes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrpPossibleNodes.BackgroundImage")));
			this.m_ogrpPossibleNodes.Controls.Add(this.m_olstPossibleNodes);
			this.m_ogrpPossibleNodes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrpPossibleNodes.Dock")));
			this.m_ogrpPossibleNodes.Enabled = ((bool)(resources.GetObject("m_ogrpPossibleNodes.Enabled")));
			this.m_ogrpPossibleNodes.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrpPossibleNodes.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_ogrpPossibleNodes, resources.GetString("m_ogrpPossibleNodes.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_ogrpPossibleNodes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_ogrpPossibleNodes.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_ogrpPossibleNodes, resources.GetString("m_ogrpPossibleNodes.HelpString"));
			this.m_ogrpPossibleNodes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrpPossibleNodes.ImeMode")));
			this.m_ogrpPossibleNodes.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrpPossibleNodes.Location")));
			this.m_ogrpPossibleNodes.Name = "m_ogrpPossibleNodes";
			this.m_ogrpPossibleNodes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrpPossibleNodes.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this.m_ogrpPossibleNodes, ((bool)(resources.GetObject("m_ogrpPossibleNodes.ShowHelp"))));
			this.m_ogrpPossibleNodes.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrpPossibleNodes.Size")));
			this.m_ogrpPossibleNodes.TabIndex = ((int)(resources.GetObject("m_ogrpPossibleNodes.TabIndex")));
			this.m_ogrpPossibleNodes.TabStop = false;
			this.m_ogrpPossibleNodes.Text = resources.GetString("m_ogrpPossibleNodes.Text");
			this.m_ogrpPossibleNodes.Visible = ((bool)(resources.GetObject("m_ogrpPossibleNodes.Visible")));
			// 
			// m_olstPossibleNodes
			// 
			this.m_olstPossibleNodes.AccessibleDescription = resources.GetString("m_olstPossibleNodes.AccessibleDescription");
			this.m_olstPossibleNodes.AccessibleName = resources.GetString("m_olstPossibleNodes.AccessibleName");
			this.m_olstPossibleNodes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olstPossibleNodes.Anchor")));
			this.m_olstPossibleNodes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_olstPossibleNodes.BackgroundImage")));
			this.m_olstPossibleNodes.ColumnWidth = ((int)(resources.GetObject("m_olstPossibleNodes.ColumnWidth")));
			this.m_olstPossibleNodes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olstPossibleNodes.Dock")));
			this.m_olstPossibleNodes.Enabled = ((bool)(resources.GetObject("m_olstPossibleNodes.Enabled")));
			this.m_olstPossibleNodes.Font = ((System.Drawing.Font)(resources.GetObject("m_olstPossibleNodes.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this.m_olstPossibleNodes, resources.GetString("m_olstPossibleNodes.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this.m_olstPossibleNodes, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("m_olstPossibleNodes.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this.m_olstPossibleNodes, resources.GetString("m_olstPossibleNodes.HelpString"));
			this.m_olstPossibleNodes.HorizontalExtent = ((int)(resources.GetObject("m_olstPossibleNodes.HorizontalExtent")));
			this.m_olstPossibleNodes.HorizontalScrollbar = ((bool)(resources.GetObject("m_olstPossibleNodes.HorizontalScrollbar")));
			this.m_olstPossibleNodes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olstPossibleNodes.ImeMode")));
			this.m_olstPossibleNodes.IntegralHeight = ((bool)(resources.GetObject("m_olstPossibleNodes.IntegralHeight")));
			this.m_olstPossibleNodes.ItemHeight = ((int)(resources.GetObject("m_olstPossibleNodes.ItemHeight")));
			this.m_olstPossibleNodes.Location = ((System.Drawing.Point)(resources.GetObject("m_olstPossibleNodes.Location")));
			this.m_olstPossibleNodes.Name = "m_olstPossibleNodes";
			this.m_olstPossibleNodes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olstPossibleNodes.RightToLeft")));
			this.m_olstPossibleNodes.ScrollAlwaysVisible = ((bool)(resources.GetObject("m_olstPossibleNodes.ScrollAlwaysVisible")));
			this.m_oHelpProvider.SetShowHelp(this.m_olstPossibleNodes, ((bool)(resources.GetObject("m_olstPossibleNodes.ShowHelp"))));
			this.m_olstPossibleNodes.Size = ((System.Drawing.Size)(resources.GetObject("m_olstPossibleNodes.Size")));
			this.m_olstPossibleNodes.TabIndex = ((int)(resources.GetObject("m_olstPossibleNodes.TabIndex")));
			this.m_olstPossibleNodes.Visible = ((bool)(resources.GetObject("m_olstPossibleNodes.Visible")));
			this.m_olstPossibleNodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_olstPossibleNodes_KeyDown);
			this.m_olstPossibleNodes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_olstPossibleNodes_KeyPress);
			this.m_olstPossibleNodes.DoubleClick += new System.EventHandler(this.m_olstPossibleNodes_DoubleClick);
			this.m_olstPossibleNodes.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_olstPossibleNodes_KeyUp);
			this.m_olstPossibleNodes.SelectedIndexChanged += new System.EventHandler(this.m_olstPossibleNodes_SelectedIndexChanged);
			// 
			// m_ocmdOK
			// 
			this.m_ocmdOK.AccessibleDescription = resources.GetString("m_ocmdOK.AccessibleDescription");
			this.m_ocmdOK.AccessibleName = resources.GetString("m_ocmdOK.AccessibleName");
			this.m_ocmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmdOK.Anchor")));
			this.m_ocmdOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmdOK.BackgroundImage")));
			this.m_ocmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
			this.m_ocmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
			// m_oHelpProvider
			// 
			this.m_oHelpProvider.HelpNamespace = resources.GetString("m_oHelpProvider.HelpNamespace");
			// 
			// m_oTimer
			// 
			this.m_oTimer.Enabled = true;
			this.m_oTimer.Interval = 2000;
			this.m_oTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);
			// 
			// CInsertDialog
			// 
			this.AcceptButton = this.m_ocmdOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_ocmdCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_ocmdHelp);
			this.Controls.Add(this.m_ocmdCancel);
			this.Controls.Add(this.m_ocmdOK);
			this.Controls.Add(this.m_ogrpAddBelow);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.m_oHelpProvider.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.m_oHelpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.m_oHelpProvider.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.KeyPreview = true;
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CInsertDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.m_oHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CInsertDialog_Closing);
			this.Load += new System.EventHandler(this.CInsertDialog_Load);
			this.m_ogrpAddBelow.ResumeLayout(false);
			this.m_ogrpAdditionOptions.ResumeLayout(false);
			this.m_ogrpSensorType.ResumeLayout(false);
			this.m_ogrpNodesToBeAdded.ResumeLayout(false);
			this.m_ogrpPossibleNodes.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Windows Form Designer generated code

		/// <summary>
		/// Method to set value members to incoming data
		/// </summary>
		/// <param name="CurrentNode">CTreeNode object</param>
		/// <param name="CurrentTreeViewNode">TreeNode object of current node</param>
		public void SetValue(CTreeNode CurrentNode, TreeNode CurrentTreeViewNode)
		{
			// SetValue must run before the dialog is shown, because Load and every handler use the
			// node control and current tree node set here.
			m_oNodeControl = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
			m_oCurrentTreeNode = CurrentNode;
			m_oCurrentTreeViewNode = CurrentTreeViewNode;
			m_oDefaultNode = m_oCurrentTreeNode.m_oDefaultNode;
		}

		public DialogResult NodesToBeAdded(ArrayList AllNodes)
		{
			DialogResult oCDRDialogResult;
			// The caller's list is kept by reference; all adds and removes in the dialog change it
			// directly, and Cancel clears it.
			m_oNodesToAdd = AllNodes;
			oCDRDialogResult = ShowDialog();
			return oCDRDialogResult;
		}

		#region EventHandlers
		private void m_ocmdRight_Click(object sender, System.EventArgs e)
		{
			bool boolvalue = false;
			// Holds the node name passed to the over-limit message.
			SortedList oAdditionalParameters = new SortedList(1);
			oAdditionalParameters.Clear();
			try
			{
				if(this.m_olstPossibleNodes.SelectedIndex >= 0)
				{
					// Refreshes Available first so the check below uses a count that includes
					// everything already queued.
					this.m_olstPossibleNodes_SelectedIndexChanged(null,null);
					if(this.m_otxtNoOfTimes.Text == "")
					{
						this.m_otxtNoOfTimes.Text = "1";
					}
					int iValue;
					int iNoOfOccuarnces;
					if(this.m_otxtAvailable.Text != "")
					{
						// A value too large for int makes int.Parse throw, which lands in the
						// catch and cancels the dialog.
						iNoOfOccuarnces = int.Parse(this.m_otxtNoOfTimes.Text);
						iValue = int.Parse(this.m_otxtAvailable.Text);
						// Remaining capacity after this add: with Available 5 and 3 times, iValue
						// is 2 and the add goes ahead; with Available 2 and 3 times, iValue is -1
						// and the limit message is shown instead.
						iValue = iValue - iNoOfOccuarnces;
					}
					else
					{
						// An empty Available box means no count was given, so the sentinel lets
						// the add through whatever the number of times.
						iValue = int.MinValue;
						iNoOfOccuarnces = int.Parse(this.m_otxtNoOfTimes.Text);
					}
					string sNameOfTheNodeUnderConsideration = 
						m_oNodeControl.ConvertToNodeName(this.m_olstPossibleNodes.Items[this.m_olstPossibleNodes.SelectedIndex].ToString(),
						m_oCurrentTreeNode,true,false);
					if(iValue == int.MinValue)
					{
						boolvalue=true;
					}
					else if ( iValue >= 0)
					{
						boolvalue = true;
					}
						
					if(boolvalue)
					{
						//Loop to ensure that the node name gets added to Nodes to be added list for the numebr of times.
						for(int i = 0; i < iNoOfOccuarnces; i++)
						{
							//Array list will hold the node name in this format ex Object. Block. Program like that.
							this.m_oNodesToAdd.Add(sNameOfTheNodeUnderConsideration);
							// The internal name goes into m_oNodesToAdd and the display text into
							// the list box at the same position, keeping the two lists
							// index-aligned for m_cmdLeft_Click.
							m_olstNodesToBeAdded.Items.Add(this.m_olstPossibleNodes.Items[this.m_olstPossibleNodes.SelectedIndex].ToString());
							this.m_olstNodesToBeAdded.SelectedIndex = (this.m_olstNodesToBeAdded.Items.Count)-1;
						}
						// Recomputes Available now that the queue has grown.
						this.m_olstPossibleNodes_SelectedIndexChanged(null,null);
					}
					else
					{
						oAdditionalParameters.Add(CKeys.NodeNameUnderConsideration,sNameOfTheNodeUnderConsideration);
						this.m_oDisplayMessages.DisplayMessage((int)(MessageIndexes.VALIDATION_ERRORS),0,
							(int)(ValidationMessages.ERROR_SUB_NODE_MAX_COUNT_EXCEEDED),
							(int)(MessageType.Critical),oAdditionalParameters);
					}
					// The count resets to one after every attempt, whether or not it succeeded.
					this.m_otxtNoOfTimes.Text = "1";
				}
				if(this.m_olstNodesToBeAdded.Items.Count <= 0)
				{
					this.m_cmdLeft.Enabled = false;
				}
				else
				{
					this.m_cmdLeft.Enabled = true;
				}
			}
			catch(System.Exception Ex)
			{
				m_oDisplayMessages.DisplayExceptionMessage(Ex);
				this.m_ocmdCancel_Click(null,null);
			}
		}

		private void m_cmdLeft_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.m_olstNodesToBeAdded.SelectedIndex >= 0)
				{
					int iSelIndex = this.m_olstNodesToBeAdded.SelectedIndex;
					// Removes the same index from the caller's list and the list box, keeping them
					// aligned.
					this.m_oNodesToAdd.RemoveAt(this.m_olstNodesToBeAdded.SelectedIndex);
					this.m_olstNodesToBeAdded.Items.RemoveAt(this.m_olstNodesToBeAdded.SelectedIndex);
					// Keeps a selection for repeated removals: removing index 0 of 3 selects the
					// new index 0; removing index 2 of 3 selects index 1; removing the last item
					// leaves no selection.
					if(iSelIndex < this.m_olstNodesToBeAdded.Items.Count)
					{
						this.m_olstNodesToBeAdded.SelectedIndex = iSelIndex;
					}
					else if(this.m_olstNodesToBeAdded.Items.Count > 0)
					{
						this.m_olstNodesToBeAdded.SelectedIndex = this.m_olstNodesToBeAdded.Items.Count - 1;
					}
					this.m_olstPossibleNodes_SelectedIndexChanged(null,null);
				}
				if(this.m_olstNodesToBeAdded.Items.Count <= 0)
				{
					this.m_cmdLeft.Enabled = false;
				}
				else
				{
					this.m_cmdLeft.Enabled = true;
				}
			}
			catch(System.Exception Ex)
			{
				m_oDisplayMessages.DisplayExceptionMessage(Ex);
				this.m_ocmdCancel_Click(null,null);
			}
		}

		protected virtual void m_ocmdOK_Click(object sender, System.EventArgs e)
		{
			// The dialog result comes from the button's DialogResult set in the designer, and the
			// queued list is handed back unchanged.
			this.Close();
		}

		protected virtual void m_ocmdCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			// Emptying the caller's list means a cancelled dialog adds nothing, even if nodes had
			// been queued.
			this.m_oNodesToAdd.Clear();
			this.Close();
		}

		private void m_olstPossibleNodes_DoubleClick(object sender, System.EventArgs e)
		{
			this.m_ocmdRight_Click(null,null);
		}

		private void m_olstNodesToBeAdded_DoubleClick(object sender, System.EventArgs e)
		{
			this.m_cmdLeft_Click(null,null);
		}

		protected virtual void m_ocmdHelp_Click(object sender, System.EventArgs e)
		{
			// Help opens only when both a help file name and a keyword are present.
			if((m_oEnv.m_sFileName != "") && (m_sHelpKeyWord != ""))
			{
				Help.ShowHelp(this,m_oEnv.m_sFileName,HelpNavigator.Topic,m_sHelpKeyWord);
			}
		}

		private void m_oTimer_Tick(object sender, System.EventArgs e)
		{
			// Polled on each tick of the timer, whose interval is set in the designer, so OK
			// follows permission changes while the dialog is open.
			if(!m_oEnv.GetReadWritePermission((int)(UserLevel.ARTIST),false))
			{
				this.m_ocmdOK.Enabled = false;
			}
			else
			{
				this.m_ocmdOK.Enabled = true;
			}
		}

		private void CInsertDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The timer is stopped and unhooked so no tick runs against a closing form.
			this.m_oTimer.Enabled = false;
			this.m_oTimer.Stop();
			this.m_oTimer.Tick -= new System.EventHandler(this.m_oTimer_Tick);
		}

		/// <summary>
		/// Eventhandler to handle the resizing of the Dialog 
		/// </summary>
		/// <param name="sender">System.Object</param>
		/// <param name="e">System.EventArgs</param>
		private void CInsertDialog_Resize(object sender, System.EventArgs e)
		{
			// Setting the positons of the buttons
			int iXPos = this.Size.Width/2 - 35;
			// Both move buttons are centred on the form: at width 600 and height 400, iXPos is
			// 265, the right button goes to (265,165) and the left to (265,200).
			int iYPos = this.Size.Height/2;
			this.m_ocmdRight.Location = new Point(iXPos,iYPos-35);
			this.m_cmdLeft.Location = new Point(iXPos,iYPos);	

			//Resizing the Group Boxes
			int iWidthOfBothButtonsPlusSpace = this.m_ocmdRight.Location.X-20; // Getting the Width of button decreased 20 ie. Width of button and a space
			// The left group box fills from the top edge to the left of the buttons: with iXPos
			// 265 its width is 245, and its height fills the outer box less a 10 pixel margin.
			int iHeightOfGroupBoxes = this.m_ogrpAddBelow.Size.Height-this.m_ogrpPossibleNodes.Location.Y-10;
			this.m_ogrpPossibleNodes.Size = new Size(iWidthOfBothButtonsPlusSpace,iHeightOfGroupBoxes);

			// Setting the Location of the right group box.
			int iPossibleNodesLoc = this.m_ocmdRight.Location.X;
			// The right group box starts 74 pixels right of the buttons, at x 339 in the example
			// above.
			int iPossibleNodesLocNew = iPossibleNodesLoc+64+10;
			this.m_ogrpNodesToBeAdded.Location=new Point(iPossibleNodesLocNew,this.m_ogrpNodesToBeAdded.Location.Y);

			// Width for pssible nodes and right group box
			int iWidthOfRightHalf = this.m_ogrpAddBelow.Size.Width-this.m_ogrpNodesToBeAdded.Location.X-10;
			// The right group box takes the remaining width of the outer box less a 10 pixel
			// margin, with the same height as the left one.
			this.m_ogrpNodesToBeAdded.Size = new Size(iWidthOfRightHalf,iHeightOfGroupBoxes);

			// Resizing the list boxes in the group Boxes
			// 15 for more luck. 20 for size of space assigned for Group Box.
			int iHeighOfBothPossibleNodesAddList = this.m_ogrpPossibleNodes.Size.Height - 20;
			// The list boxes are shrunk 15 pixels in width and 20 in height to stay inside their
			// group boxes.
			this.m_olstPossibleNodes.Size = new Size(this.m_ogrpPossibleNodes.Size.Width-15,iHeighOfBothPossibleNodesAddList);
			this.m_olstNodesToBeAdded.Size = new Size(this.m_ogrpNodesToBeAdded.Size.Width-15,this.m_ogrpNodesToBeAdded.Size.Height-20);

			this.Refresh();
		}
		#endregion EventHandlers



		#region Callback Method
		/// <summary>
		/// To handle the Key Down events of the m_olstPossibleNodes list box.
		/// </summary>
		/// <param name="sender">System object</param>
		/// <param name="e">System.EventArgs</param>
		private void m_olstPossibleNodes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Every Ctrl combination is swallowed here, and only key value 65 also moves the
			// selected node to the queue.
			if(e.Control)
			{
				e.Handled = true;
				this.m_bKeyPressHandled = true;
				if(e.KeyValue == 65)
					this.m_ocmdRight_Click(null,null);
			}
			else if(e.KeyData ==Keys.Space)
			{
				// Space acts as a shortcut for the move button.
				e.Handled = true;
				this.m_bKeyPressHandled = true;
				this.m_ocmdRight_Click(null,null);
			}
		}

		/// <summary>
		/// To handle the Key Down events of the m_olstNodesToBeAdded list box.
		/// </summary>
		/// <param name="sender">System object</param>
		/// <param name="e">System.EventArgs</param>
		private void m_olstNodesToBeAdded_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Every Ctrl combination is swallowed here, and only key value 82 also removes the
			// selected queued node.
			if(e.Control)
			{
				e.Handled = true;
				this.m_bKeyPressHandled = true;
				if(e.KeyValue == 82)
					this.m_cmdLeft_Click(null,null);
			}
			else if(e.KeyData ==Keys.Space)
			{
				e.Handled = true;
				this.m_bKeyPressHandled = true;
				this.m_cmdLeft_Click(null,null);
			}
		}
		/// <summary>
		/// To handle the Key press events of the m_olstPossibleNodes list box.
		/// </summary>
		/// <param name="sender">System object</param>
		/// <param name="e">System.EventArgs</param>
		private void m_olstPossibleNodes_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Suppresses the character that follows a key already acted on in KeyDown.
			e.Handled = this.m_bKeyPressHandled;
		}
		/// <summary>
		/// To handle the Key up events of the m_olstPossibleNodes list box.
		/// </summary>
		/// <param name="sender">System object</param>
		/// <param name="e">System.EventArgs</param>
		private void m_olstPossibleNodes_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Clears the flag so later keys type normally.
			this.m_bKeyPressHandled = false;
		}

		/// <summary>
		/// To handle the Key press events of the m_olstNodesToBeAdded list box.
		/// </summary>
		/// <param name="sender">System object</param>
		/// <param name="e">System.EventArgs</param>
		private void m_olstNodesToBeAdded_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Same suppression as for the possible nodes list, using the shared flag.
			e.Handled = this.m_bKeyPressHandled;
		}

		/// <summary>
		/// To handle the Key up events of the m_olstNodesToBeAdded list box.
		/// </summary>
		/// <param name="sender">System object</param>
		/// <param name="e">System.EventArgs</param>
		private void m_olstNodesToBeAdded_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Clears the shared flag once the key is released.
			this.m_bKeyPressHandled = false;
		}
		#endregion End of Callback methods

		// This method will fillup the Listbox m_olstPossibleNodes with values that can be added
		// for the currently selected text based on the currently selected sensor type./
		#region New Methods..
		private void RefreshSensorType(bool bInitialLoad)
		{
			int iCounter;
			// Remembers the current selection by display text so it can be restored after the list
			// is rebuilt.
			string sCurSelectedNode = "";
			CDefaultNode oDefnNode = null;

			if( null == this.m_oAllPossibleSubNodes )
			{
				this.m_oAllPossibleSubNodes = new ArrayList();
			}
			if( null != this.m_olstPossibleNodes.SelectedItem )
			{
				sCurSelectedNode = this.m_olstPossibleNodes.SelectedItem.ToString();
			}

			// Clear the array list i.e "m_oAllPossibleSubNodes" first
			this.m_oAllPossibleSubNodes.Clear();
			// Clear the list box i.e "m_olstPossibleNodes" next
			this.m_olstPossibleNodes.Items.Clear();

			// Populate the array list based on current selected node.
			this.m_oCurrentTreeNode.GetAllPossibleSubNodes(this.m_oAllPossibleSubNodes);
			
			// Filter the sensor list. Go through the node collection and remove the
			// nodes that does not apply to selected "Sensor Type - not country type".
			this.m_oSensorType.FilterSensorList(this.m_oAllPossibleSubNodes, this.m_oCountryTypeSelected,false);

			// Get the list of possible nodes to be inserted into the list box.
			for( iCounter = 0; iCounter < this.m_oAllPossibleSubNodes.Count; iCounter++)
			{
				oDefnNode = (CDefaultNode)this.m_oAllPossibleSubNodes[iCounter];      
				// A node is offered only if the node control reports its name as deletable and it
				// allows user adds.
				if(this.m_oNodeControl.IsDeletable(oDefnNode.m_sNodeName)
					&& oDefnNode.IsUserAddPossible == true)
				{
					this.m_olstPossibleNodes.Items.Add(oDefnNode.m_sDefaultDisplayName);
				}
			}

			// We want to retain the selected node even after filtering list box
			// containing the possible add nodes. But this will not be the case
			// when this is called for the first time after opening the dialog
			if( bInitialLoad == false )
			{
				// Restores the earlier selection if the new filter kept it, otherwise selects the
				// first item; either change raises SelectedIndexChanged and updates Available.
				if( ("" != sCurSelectedNode) && (true == this.m_olstPossibleNodes.Items.Contains(sCurSelectedNode) ) )
				{
					//Retain the selected item 
					this.m_olstPossibleNodes.SelectedItem = sCurSelectedNode;
				}
				else	//Set to index 0 because previous selected node is not include in current list
				{
					if( 0 < this.m_olstPossibleNodes.Items.Count )
					{
						this.m_olstPossibleNodes.SelectedIndex = 0;
					}
				}
			}
		}

		private void m_ocmbSensorType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Reads the new sensor type from the chosen item and rebuilds the list while keeping
			// the selection where possible.
			m_oCountryTypeSelected = (SensorCountryType)((CComboBoxItemsClass)m_ocmbSensorType.SelectedItem).SaveObject;
			this.RefreshSensorType(false);
		}
		#endregion EndOf New Methods..
	}
}
