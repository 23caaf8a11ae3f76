/*
 * A dialog that reads a template export file chosen by the user, lists each template in it as a
 * checkable item, and writes the checked ones into the templates folder along with a binary index.
 * Browse puts the path into the read-only text box, and its TextChanged handler calls
 * LoadExportedFile, which checks the header, reads the root block through ReadRoot and each
 * template block through ReadTemplates. Import either empties the existing templates (Delete) or
 * merges into the current index (Add), settling name clashes by the chosen option, then rewrites
 * the index and closes. A 500 ms timer, the list's mouse and key handlers, and the Select All and
 * Clear All buttons keep Import enabled only while something is checked. Load switches on a static
 * long display-name mode that Closing switches off.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Dialog for importing exported templates.
	/// </summary>
	public class CTemplateImportFeature : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		#region PRIVATE DATA MEMBERS
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox m_oImportDetails;
		/// <summary>
		/// Holds the path of the loaded export file. Its Tag carries the root holder built by
		/// ReadRoot for that file.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button m_obtn_browse;
		private System.Windows.Forms.GroupBox m_oAvailableTemplates;
		/// <summary>
		/// Each item is a CSingleImportedTemplateHolder added by ReadTemplates, and Import casts
		/// the checked items back to that type.
		/// </summary>
		private System.Windows.Forms.CheckedListBox m_olst_Available;
		private System.Windows.Forms.Button m_oCancel;
		private System.Windows.Forms.Button m_obtn_Import;
		private System.Windows.Forms.Button m_obtn_ClearAll;
		private System.Windows.Forms.Button m_obtn_SelectAll;
		private System.Windows.Forms.GroupBox m_ogrp_ConflictResolution;
		private System.Windows.Forms.RadioButton m_oDelete;
		private System.Windows.Forms.RadioButton m_oAdd;
		/// <summary>
		/// Enabled only while Add is checked (see m_oAdd_CheckedChanged). It starts disabled
		/// because Delete starts checked.
		/// </summary>
		private System.Windows.Forms.GroupBox m_oAdditionOptions;	
		private System.Windows.Forms.RadioButton m_oUpdateFromImport;
		private System.Windows.Forms.Label m_otxt_Question;
		private BRATEZA.PanelConfig.Common.CXMLReadWrite m_oXMLReadWrite;
		private System.Windows.Forms.RadioButton m_oUpdateFromConfiguration;
		private System.Windows.Forms.RadioButton m_oDecideBasedUponDataVersion;
		private System.Windows.Forms.RadioButton m_oDecideBasedOnFileTimeStamp;
		/// <summary>
		/// Starts enabled with a 500 ms interval, and each tick re-syncs Import with the checked
		/// items.
		/// </summary>
		private System.Windows.Forms.Timer m_oTimer;
		/// <summary>
		/// These four options read false whenever the addition group is disabled, which is whenever
		/// Delete is chosen. They only steer conflicts in Add mode.
		/// </summary>
		private bool UpdateFromImport
		{
			get
			{
				return m_oAdditionOptions.Enabled && m_oUpdateFromImport.Checked;
			}
		}

		private bool UpdateFromConfiguration
		{
			get
			{
				return m_oAdditionOptions.Enabled && m_oUpdateFromConfiguration.Checked;
			}
		}
		private bool DecideBasedUponDataVersion
		{
			get
			{
				return m_oAdditionOptions.Enabled && m_oDecideBasedUponDataVersion.Checked;
			}
		}
		private bool DecideBasedOnFileTimeStamp
		{
			get
			{
				return m_oAdditionOptions.Enabled && m_oDecideBasedOnFileTimeStamp.Checked;
			}
		}
		#endregion

		#region PROTECTED PROPERTIES
		/// <summary>
		/// Gets the XMLReadWrite object, initializing it on first use.
		/// </summary>
		protected BRATEZA.PanelConfig.Common.CXMLReadWrite XMLReadWrite
		{
			get
			{
				if ( m_oXMLReadWrite == null )
				{
					// Fetched from the environment on first use and cached for the form's
					// lifetime.
					m_oXMLReadWrite = (BRATEZA.PanelConfig.Common.CXMLReadWrite)m_oEnv.GetObject( Common.CEnvironmentClassKeys.XMLReadWrite );
				}
				return m_oXMLReadWrite;
			}
		}

		private BRATEZA.PanelConfig.Common.CDisplayMessages DisplayMessages
		{
			get
			{
				// Looked up from the environment on every access, not cached.
				return (BRATEZA.PanelConfig.Common.CDisplayMessages)m_oEnv.GetObject( Common.CEnvironmentClassKeys.MessagesObject );
			}
		}
		#endregion

		#region CONSTRUCTORS AND DESTRUCTORS
		public CTemplateImportFeature()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Every handler reads m_oEnv for captions, resources, paths and shared objects, and this
		/// overload hands the environment to the base form.
		/// </summary>
		public CTemplateImportFeature(BRATEZA.PanelConfig.Common.CEnvironmentClass oEnv):base(oEnv)
		{
			InitializeComponent();
			// Leaves the cache empty so the XMLReadWrite property fetches the object from the
			// environment on first access.
			m_oXMLReadWrite = null;
		}	
		#endregion

		#region OVERRIDEN FUNCTIONS
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region WINFORM DESIGNER GENERATED CODE
		/// <summary>
		/// Builds the layout. Delete starts checked, the addition options group and Import start
		/// disabled, and the timer starts running.
		/// </summary>
		private void InitializeComponent()
		{
            this.components =  new Container();
            this.m_oImportDetails =  new GroupBox();
            this.m_obtn_browse =  new Button();
            this.textBox1 =  new TextBox();
            this.m_oAvailableTemplates =  new GroupBox();
            this.m_olst_Available =  new CheckedListBox();
            this.m_oCancel =  new Button();
            this.m_obtn_Import =  new Button();
            this.m_obtn_ClearAll =  new Button();
            this.m_obtn_SelectAll =  new Button();
            this.m_ogrp_ConflictResolution =  new GroupBox();
            this.m_oAdditionOptions =  new GroupBox();
            this.m_oDecideBasedOnFileTimeStamp =  new RadioButton();
            this.m_oDecideBasedUponDataVersion =  new RadioButton();
            this.m_oUpdateFromConfiguration =  new RadioButton();
            this.m_otxt_Question =  new Label();
            this.m_oUpdateFromImport =  new RadioButton();
            this.m_oAdd =  new RadioButton();
            this.m_oDelete =  new RadioButton();
            this.m_oTimer =  new Timer(this.components);
            this.m_oImportDetails.SuspendLayout();
            this.m_oAvailableTemplates.SuspendLayout();
            this.m_ogrp_ConflictResolution.SuspendLayout();
            this.m_oAdditionOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_oImportDetails
            // 
            this.m_oImportDetails.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)  | AnchorStyles.Right)));
            this.m_oImportDetails.Controls.Add(this.m_obtn_browse);
            this.m_oImportDetails.Controls.Add(this.textBox1);
            this.m_oImportDetails.Location =  new System.Drawing.Point(8, 8);
            this.m_oImportDetails.Name = "m_oImportDetails";
            this.m_oImportDetails.Size =  new System.Drawing.Size(512, 144);
            this.m_oImportDetails.TabIndex = 0;
            this.m_oImportDetails.TabStop = false;
            this.m_oImportDetails.Text = "%rr93648";
            // 
            // m_obtn_browse
            // 
            this.m_obtn_browse.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.m_obtn_browse.Location =  new System.Drawing.Point(392, 112);
            this.m_obtn_browse.Name = "m_obtn_browse";
            this.m_obtn_browse.Size =  new System.Drawing.Size(112, 23);
            this.m_obtn_browse.TabIndex = 1;
            this.m_obtn_browse.Text = "%rr90859";
            this.m_obtn_browse.Click +=  new EventHandler(this.m_obtn_browse_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)  | AnchorStyles.Right)));
            this.textBox1.Location =  new System.Drawing.Point(7, 24);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size =  new System.Drawing.Size(496, 80);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
            this.textBox1.TextChanged +=  new EventHandler(this.textBox1_TextChanged);
            // 
            // m_oAvailableTemplates
            // 
            this.m_oAvailableTemplates.Controls.Add(this.m_olst_Available);
            this.m_oAvailableTemplates.Location =  new System.Drawing.Point(8, 160);
            this.m_oAvailableTemplates.Name = "m_oAvailableTemplates";
            this.m_oAvailableTemplates.Size =  new System.Drawing.Size(256, 264);
            this.m_oAvailableTemplates.TabIndex = 1;
            this.m_oAvailableTemplates.TabStop = false;
            this.m_oAvailableTemplates.Text = "%rr93649";
            // 
            // m_olst_Available
            // 
            this.m_olst_Available.Dock = DockStyle.Fill;
            this.m_olst_Available.Location =  new System.Drawing.Point(3, 16);
            this.m_olst_Available.Name = "m_olst_Available";
            this.m_olst_Available.Size =  new System.Drawing.Size(250, 244);
            this.m_olst_Available.TabIndex = 0;
            this.m_olst_Available.KeyDown +=  new KeyEventHandler(this.m_olst_Available_KeyDown);
            this.m_olst_Available.MouseDown +=  new MouseEventHandler(this.m_olst_Available_MouseDown);
            // 
            // m_oCancel
            // 
            this.m_oCancel.DialogResult = DialogResult.Cancel;
            this.m_oCancel.Location =  new System.Drawing.Point(440, 432);
            this.m_oCancel.Name = "m_oCancel";
            this.m_oCancel.TabIndex = 2;
            this.m_oCancel.Text = "%rr90003";
            this.m_oCancel.Click +=  new EventHandler(this.m_oCancel_Click);
            // 
            // m_obtn_Import
            // 
            this.m_obtn_Import.Enabled = false;
            this.m_obtn_Import.Location =  new System.Drawing.Point(352, 432);
            this.m_obtn_Import.Name = "m_obtn_Import";
            this.m_obtn_Import.TabIndex = 3;
            this.m_obtn_Import.Text = "%rr93647";
            this.m_obtn_Import.Click +=  new EventHandler(this.m_obtn_Import_Click);
            // 
            // m_obtn_ClearAll
            // 
            this.m_obtn_ClearAll.Location =  new System.Drawing.Point(144, 432);
            this.m_obtn_ClearAll.Name = "m_obtn_ClearAll";
            this.m_obtn_ClearAll.Size =  new System.Drawing.Size(128, 23);
            this.m_obtn_ClearAll.TabIndex = 5;
            this.m_obtn_ClearAll.Text = "%rr90341";
            this.m_obtn_ClearAll.Click +=  new EventHandler(this.m_obtn_ClearAll_Click);
            // 
            // m_obtn_SelectAll
            // 
            this.m_obtn_SelectAll.Location =  new System.Drawing.Point(8, 432);
            this.m_obtn_SelectAll.Name = "m_obtn_SelectAll";
            this.m_obtn_SelectAll.Size =  new System.Drawing.Size(128, 23);
            this.m_obtn_SelectAll.TabIndex = 4;
            this.m_obtn_SelectAll.Text = "%rr90340";
            this.m_obtn_SelectAll.Click +=  new EventHandler(this.m_obtn_SelectAll_Click);
            // 
            // m_ogrp_ConflictResolution
            // 
            this.m_ogrp_ConflictResolution.Controls.Add(this.m_oAdditionOptions);
            this.m_ogrp_ConflictResolution.Controls.Add(this.m_oAdd);
            this.m_ogrp_ConflictResolution.Controls.Add(this.m_oDelete);
            this.m_ogrp_ConflictResolution.Location =  new System.Drawing.Point(272, 160);
            this.m_ogrp_ConflictResolution.Name = "m_ogrp_ConflictResolution";
            this.m_ogrp_ConflictResolution.Size =  new System.Drawing.Size(248, 264);
            this.m_ogrp_ConflictResolution.TabIndex = 6;
            this.m_ogrp_ConflictResolution.TabStop = false;
            this.m_ogrp_ConflictResolution.Text = "%rr93650";
            // 
            // m_oAdditionOptions
            // 
            this.m_oAdditionOptions.Controls.Add(this.m_oDecideBasedOnFileTimeStamp);
            this.m_oAdditionOptions.Controls.Add(this.m_oDecideBasedUponDataVersion);
            this.m_oAdditionOptions.Controls.Add(this.m_oUpdateFromConfiguration);
            this.m_oAdditionOptions.Controls.Add(this.m_otxt_Question);
            this.m_oAdditionOptions.Controls.Add(this.m_oUpdateFromImport);
            this.m_oAdditionOptions.Enabled = false;
            this.m_oAdditionOptions.Location =  new System.Drawing.Point(8, 88);
            this.m_oAdditionOptions.Name = "m_oAdditionOptions";
            this.m_oAdditionOptions.Size =  new System.Drawing.Size(232, 168);
            this.m_oAdditionOptions.TabIndex = 2;
            this.m_oAdditionOptions.TabStop = false;
            // 
            // m_oDecideBasedOnFileTimeStamp
            // 
            this.m_oDecideBasedOnFileTimeStamp.Location =  new System.Drawing.Point(8, 128);
            this.m_oDecideBasedOnFileTimeStamp.Name = "m_oDecideBasedOnFileTimeStamp";
            this.m_oDecideBasedOnFileTimeStamp.Size =  new System.Drawing.Size(216, 32);
            this.m_oDecideBasedOnFileTimeStamp.TabIndex = 4;
            this.m_oDecideBasedOnFileTimeStamp.Text = "%rr93656";
            // 
            // m_oDecideBasedUponDataVersion
            // 
            this.m_oDecideBasedUponDataVersion.Location =  new System.Drawing.Point(8, 168);
            this.m_oDecideBasedUponDataVersion.Name = "m_oDecideBasedUponDataVersion";
            this.m_oDecideBasedUponDataVersion.Size =  new System.Drawing.Size(216, 24);
            this.m_oDecideBasedUponDataVersion.TabIndex = 3;
            this.m_oDecideBasedUponDataVersion.Text = "Decide based on data version.";
            this.m_oDecideBasedUponDataVersion.Visible = false;
            // 
            // m_oUpdateFromConfiguration
            // 
            this.m_oUpdateFromConfiguration.Location =  new System.Drawing.Point(8, 88);
            this.m_oUpdateFromConfiguration.Name = "m_oUpdateFromConfiguration";
            this.m_oUpdateFromConfiguration.Size =  new System.Drawing.Size(216, 32);
            this.m_oUpdateFromConfiguration.TabIndex = 2;
            this.m_oUpdateFromConfiguration.Text = "%rr93655";
            // 
            // m_otxt_Question
            // 
            this.m_otxt_Question.Location =  new System.Drawing.Point(8, 16);
            this.m_otxt_Question.Name = "m_otxt_Question";
            this.m_otxt_Question.Size =  new System.Drawing.Size(216, 23);
            this.m_otxt_Question.TabIndex = 1;
            this.m_otxt_Question.Text = "%rr93653";
            // 
            // m_oUpdateFromImport
            // 
            this.m_oUpdateFromImport.Checked = true;
            this.m_oUpdateFromImport.Location =  new System.Drawing.Point(8, 48);
            this.m_oUpdateFromImport.Name = "m_oUpdateFromImport";
            this.m_oUpdateFromImport.Size =  new System.Drawing.Size(216, 32);
            this.m_oUpdateFromImport.TabIndex = 0;
            this.m_oUpdateFromImport.TabStop = true;
            this.m_oUpdateFromImport.Tag = "";
            this.m_oUpdateFromImport.Text = "%rr93654";
            // 
            // m_oAdd
            // 
            this.m_oAdd.Location =  new System.Drawing.Point(8, 56);
            this.m_oAdd.Name = "m_oAdd";
            this.m_oAdd.Size =  new System.Drawing.Size(232, 24);
            this.m_oAdd.TabIndex = 1;
            this.m_oAdd.Text = "%rr93652";
            this.m_oAdd.CheckedChanged +=  new EventHandler(this.m_oAdd_CheckedChanged);
            // 
            // m_oDelete
            // 
            this.m_oDelete.Checked = true;
            this.m_oDelete.Location =  new System.Drawing.Point(8, 24);
            this.m_oDelete.Name = "m_oDelete";
            this.m_oDelete.Size =  new System.Drawing.Size(232, 24);
            this.m_oDelete.TabIndex = 0;
            this.m_oDelete.TabStop = true;
            this.m_oDelete.Tag = "";
            this.m_oDelete.Text = "%rr93651";
            // 
            // m_oTimer
            // 
            this.m_oTimer.Enabled = true;
            this.m_oTimer.Interval = 500;
            this.m_oTimer.Tick +=  new EventHandler(this.m_oTimer_Tick);
            // 
            // CTemplateImportFeature
            // 
            this.AutoScaleBaseSize =  new System.Drawing.Size(5, 13);
            this.CancelButton = this.m_oCancel;
            this.ClientSize =  new System.Drawing.Size(522, 463);
            this.Controls.Add(this.m_ogrp_ConflictResolution);
            this.Controls.Add(this.m_obtn_ClearAll);
            this.Controls.Add(this.m_obtn_SelectAll);
            this.Controls.Add(this.m_obtn_Import);
            this.Controls.Add(this.m_oCancel);
            this.Controls.Add(this.m_oAvailableTemplates);
            this.Controls.Add(this.m_oImportDetails);
            this.Name = "CTemplateImportFeature";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Closing +=  new CancelEventHandler(this.CTemplateImportFeature_Closing);
            this.Load +=  new EventHandler(this.CTemplateImportFeature_Load);
            this.m_oImportDetails.ResumeLayout(false);
            this.m_oAvailableTemplates.ResumeLayout(false);
            this.m_ogrp_ConflictResolution.ResumeLayout(false);
            this.m_oAdditionOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

		#region EVENT HANDLERS
		private void CTemplateImportFeature_Load(object sender, System.EventArgs e)
		{
            // This static flag changes how template infos display. Closing resets it, so it only
            // holds while this dialog is open.
            BRATEZA.PanelConfig.Common.CConfigTemplateInfo.LongDisplayNameMode = true;
			// The caption comes from the environment rather than from a designer string.
			this.Text = m_oEnv.m_sGeneralCaption;
		}

		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void m_obtn_SelectAll_Click(object sender, System.EventArgs e)
		{
			int iCount=0;
			// With an empty list nothing is checked, and Import is left as it was.
			if ( m_olst_Available.Items.Count > 0 )
			{
				for(iCount=0;iCount<m_olst_Available.Items.Count;iCount++)
				{
					m_olst_Available.SetItemChecked( iCount, true );
				}		
				m_obtn_Import.Enabled = true;
			}
		}

		private void m_obtn_ClearAll_Click(object sender, System.EventArgs e)
		{
			int iCount=0;
			for(iCount=0;iCount<m_olst_Available.Items.Count;iCount++)
			{
				m_olst_Available.SetItemChecked(iCount,false);
			}		
			// Disables Import even when the list was already empty.
			m_obtn_Import.Enabled = false;
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
            // A non-empty path means a new file was chosen, so the previous list is discarded
            // before loading.
            if ( textBox1.Text != "" )
            {
                m_olst_Available.Items.Clear();
                if ( LoadExportedFile ( textBox1.Text ) )
                {
                    // After a good load every template starts checked and Import is enabled.
                    m_obtn_SelectAll_Click(null,null);
                }
                else
                {
                    // Drops the root holder of a file that failed to load.
                    textBox1.Tag = null;
                    m_obtn_Import.Enabled = false;
                }
            }
            else
            {
                // Reached when LoadExportedFile clears the text after a failure, as well as on any
                // other clear.
                textBox1.Tag = null;
                m_olst_Available.Items.Clear();
                m_obtn_Import.Enabled = false;
            }
		}

		/// <summary>
		/// The root section is exactly five lines. The holder is kept in textBox1.Tag so it belongs
		/// to the currently loaded file.
		/// </summary>
		private void ReadRoot( System.IO.StreamReader oReader )
		{
			CImportedTemplateHolder oHolder =  new CImportedTemplateHolder();

			textBox1.Tag = null;
			textBox1.Tag = oHolder;

			// The holder receives the five lines in file order, and at end of file ReadLine yields
			// null, which is passed to SetValue.
			oHolder.SetValue( oReader.ReadLine() );
			oHolder.SetValue( oReader.ReadLine() );
			oHolder.SetValue( oReader.ReadLine() );
			oHolder.SetValue( oReader.ReadLine() );
			oHolder.SetValue( oReader.ReadLine() );

		}

		/// <summary>
		/// Reads one template block. It returns false at the first line that is not an opening
		/// template tag, which ends the caller's loop. The block is six fixed header lines, then
		/// body lines up to and including "&lt;/CONFIGURATION&gt;", then lines skipped up to the
		/// closing template tag.
		/// </summary>
		private bool ReadTemplates( System.IO.StreamReader oReader )
		{
			bool bRead = false;
			string sData = oReader.ReadLine();

			// Any other line, such as a closing root tag, returns false and stops
			// LoadExportedFile's loop.
			if ( sData.StartsWith( "<" + CTemplateExportFeature.Tag_TEMPLATE ) )
			{
				bRead = true;
			}
			if ( bRead )
			{
				CSingleImportedTemplateHolder oHolder =  new CSingleImportedTemplateHolder();

				// SetValue receives the six header lines in file order before the body starts.
				oHolder.SetValue( oReader.ReadLine() );
				oHolder.SetValue( oReader.ReadLine() );
				oHolder.SetValue( oReader.ReadLine() );
				oHolder.SetValue( oReader.ReadLine() );
				oHolder.SetValue( oReader.ReadLine() );
				oHolder.SetValue( oReader.ReadLine() );

				sData = oReader.ReadLine();

				// Body lines are stored one by one, and the closing configuration line is added
				// after the loop, so the stored text ends with it.
				while ( !sData.StartsWith( "</CONFIGURATION>" ) )
				{
					oHolder.AddActualTemplateText( sData );
					sData=oReader.ReadLine();
				}
				oHolder.AddActualTemplateText( sData );
				// The list shows the holder itself through its ToString, and Import reads it back
				// from CheckedItems.
				this.m_olst_Available.Items.Add( oHolder );
				// Lines between the configuration end and the template end tag are read and
				// dropped.
				while ( !sData.StartsWith( "</"+CTemplateExportFeature.Tag_TEMPLATE ) )
				{
					sData = oReader.ReadLine();
				}
				if ( sData == null )
				{
					bRead = false;
				}
			}

			return bRead;
		}

		/// <summary>
		/// The first line is skipped. The second must contain DefaultHeader anywhere in it. Any
		/// read failure clears the file name and shows the load error.
		/// </summary>
		private bool LoadExportedFile( string sFileName )
		{
			bool bReturn=false;

			string sHeader="";
			System.IO.StreamReader oReader =  new System.IO.StreamReader( sFileName );
			try
			{
				try
				{
					// read header tag
					sHeader = oReader.ReadLine();
					// read version tag
					sHeader = oReader.ReadLine();
					if ( (sHeader.IndexOf( CTemplateExportFeature.DefaultHeader) )>=0)
					{
						bReturn = true;
					}
				}
				catch ( Exception )
				{

				}
				// The inner catch leaves bReturn false, so a failure while reading the header
				// lands in the same error branch as a wrong header.
				if ( bReturn )
				{
					// ReadRoot must run first, because it consumes the five root lines so that
					// ReadTemplates starts at the first template tag.
					ReadRoot( oReader );

					while ( ReadTemplates( oReader ) );

				}
				else
				{
					bReturn = false;
					// Clearing the text raises TextChanged again, which empties the list, clears
					// the Tag and disables Import.
					this.textBox1.Text = "";
					BRATEZA.UTIL.CMessageBox.Show( m_oEnv.GetResource(10459), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error );
				}
			}
			catch ( Exception )
			{
				// Errors while reading the root or any template also end up here. Clearing the
				// text empties the list, so templates added before the failure are dropped.
				bReturn = false;
				this.textBox1.Text = "";
				BRATEZA.UTIL.CMessageBox.Show( m_oEnv.GetResource(10459), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			return bReturn;
		}

		private void m_oAdd_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking Delete unchecks Add and disables the group, which makes the four option
			// properties read false.
			this.m_oAdditionOptions.Enabled = this.m_oAdd.Checked;
		}

		private void DeleteAllTempaltes()
		{
			System.Collections.SortedList oList=null;
			// GetAllTemplates fills oList through ref, and a null result means there is nothing to
			// remove.
			this.XMLReadWrite.GetAllTemplates( ref oList );
			if ( oList != null )
			{
				// This loop ends only because RemoveTemplate drops the given key from oList. It
				// always removes the first key until none remain.
				while ( oList.Count >0 )
				{
					this.XMLReadWrite.RemoveTemplate( oList.GetKey(0).ToString(), oList );
				}
			}
		}

		private void m_obtn_Import_Click(object sender, System.EventArgs e)
		{
            // With nothing checked the click does nothing.
            if (m_olst_Available.CheckedItems != null && m_olst_Available.CheckedItems.Count > 0)
            {
                int iCountBefore = 0;
                int iCountAfter = 0;
                System.Collections.SortedList oList = null;
                bool bAccept = false;
                // Path of the binary index file that is rewritten at the end.
                string sFileName = this.m_oEnv.TemplatesFullPath + BRATEZA.PanelConfig.Common.CXMLReadWrite.TemplateControlFile;
                System.IO.FileInfo oFile = null;
                System.IO.FileStream oStream = null;
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter oFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // Every path out of the import ends this message, and Closing ends it again.
                DisplayMessages.DisplaySpecialMessage(0);

                // Delete mode empties the templates before anything is written and starts a fresh
                // index. Otherwise the current index is loaded and merged.
                if (m_oDelete.Checked)
                {
                    DeleteAllTempaltes();
                    oList = new System.Collections.SortedList();
                }
                else
                {
                    this.XMLReadWrite.GetAllTemplates(ref oList);
                }
                // iCountAfter is only the index over the checked items, and iCountBefore counts
                // the templates written.
                for (iCountAfter = 0; iCountAfter < m_olst_Available.CheckedItems.Count; iCountAfter++)
                {
                    CSingleImportedTemplateHolder oHolder = (CSingleImportedTemplateHolder)this.m_olst_Available.CheckedItems[iCountAfter];
                    // Entries whose relative name resolves outside the templates folder are
                    // skipped silently and not counted.
                    if (!IsInsideTemplatesFolder(m_oEnv.TemplatesFullPath + oHolder.BasicTemplateInfo.RelativeFileName + ".xml"))
                    {
                        continue;
                    }
                    // Index keys are the relative file name upper-cased in DefaultCulture, so
                    // names differing only in case collide.
                    if (oList.ContainsKey(oHolder.BasicTemplateInfo.RelativeFileName.ToUpper(BRATEZA.PanelConfig.Common.CultureRelated.PanelViewCultures.DefaultCulture)))
                    {
                        // The options are radio buttons in one group, so at most one of these
                        // properties reads true.
                        if (UpdateFromImport)
                        {
                            // The old entry must leave the index before the Add below, because
                            // SortedList.Add throws on a duplicate key.
                            this.XMLReadWrite.RemoveTemplate(oHolder.BasicTemplateInfo.RelativeFileName, oList);
                            bAccept = true;
                        }
                        else if (UpdateFromConfiguration)
                        {
                            // Keeps the existing template, so the imported one is neither written
                            // nor counted.
                            bAccept = false;
                        }
                        else if (DecideBasedOnFileTimeStamp)
                        {
                            System.IO.FileInfo oFileInfo = new System.IO.FileInfo(m_oEnv.TemplatesFullPath + oHolder.BasicTemplateInfo.RelativeFileName + ".xml");
                            if (oFileInfo.Exists)
                            {
                                // Import wins only when its Updation ticks are strictly later than
                                // the file on disk. Equal times keep the existing template.
                                bAccept = oFileInfo.LastWriteTime.Ticks < oHolder.Updation;
                                if (bAccept)
                                {
                                    this.XMLReadWrite.RemoveTemplate(oHolder.BasicTemplateInfo.RelativeFileName, oList);
                                }
                            }
                            else
                            {
                                // The index lists the name but no file exists, so the import is
                                // taken.
                                bAccept = true;
                            }
                        }
                        else if (DecideBasedUponDataVersion)
                        {
                        }
                    }
                    else
                    {
                        // Names not yet in the index are always accepted.
                        bAccept = true;
                    }

                    if (bAccept)
                    {
                        string sTempFileName = m_oEnv.TemplatesFullPath + oHolder.BasicTemplateInfo.RelativeFileName + ".xml";
                        System.IO.StreamWriter oWriter = null;
                        System.IO.FileInfo oFileInfo = new System.IO.FileInfo(sTempFileName);

                        // An old file of the same name is removed before writing.
                        if (oFileInfo.Exists)
                        {
                            oFileInfo.Delete();
                            oFileInfo = null;
                        }

                        try
                        {
                            // If opening the file or adding to the index throws, the empty catch
                            // swallows it and the template is not counted.
                            oWriter = new System.IO.StreamWriter(sTempFileName);

                            // The index entry is added before the file body is written, so the index
                            // written below lists every accepted template.
                            oList.Add(oHolder.BasicTemplateInfo.RelativeFileName.ToUpper(BRATEZA.PanelConfig.Common.CultureRelated.PanelViewCultures.DefaultCulture), oHolder.BasicTemplateInfo);

                            // DumptoStream writes the holder's content to the new file, and the
                            // finally block closes the writer.
                            oHolder.DumptoStream(oWriter);

                            // Counts written templates for the summary message.
                            iCountBefore++;
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            if (oWriter != null)
                            {
                                oWriter.Close();
                            }
                        }
                    }
                }

                // The index file is rewritten whole with BinaryFormatter, even when no template
                // was accepted.
                try
                {
                    // Deleting first and then creating with FileMode.Create leaves a file that
                    // holds only the new index.
                    oFile = new System.IO.FileInfo(sFileName);
                    if (oFile.Exists)
                    {
                        oFile.Delete();
                        oFile = null;
                    }
                    oStream = new System.IO.FileStream(sFileName, System.IO.FileMode.Create);
                    oFormatter.Serialize(oStream, oList);
                    oStream.Close();
                    DisplayMessages.EndSpecialMessage();
                    // The number shown counts templates actually written. For example, three
                    // checked items with one clash kept by UpdateFromConfiguration show 2.
                    BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(93646) + " " + Convert.ToString(iCountBefore), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception)
                {
                    // The index is not written here, but any template files already written stay
                    // on disk.
                    DisplayMessages.EndSpecialMessage();
                    BRATEZA.UTIL.CMessageBox.Show(m_oEnv.GetResource(10461), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The dialog closes whether or not the index was saved.
                this.Close();
            }
		}

		/// <summary>
		/// Checks that a full path resolves under the templates folder, so a relative name with
		/// ".." segments cannot write elsewhere. Any path error counts as outside.
		/// </summary>
		private bool IsInsideTemplatesFolder( string sPath )
		{
			try
			{
				// Assuming TemplatesFullPath ends in a separator, e.g. "C:\T\", appending "_"
				// gives "C:\T\_", and GetDirectoryName returns "C:\T".
				string sBase = System.IO.Path.GetDirectoryName( System.IO.Path.GetFullPath( m_oEnv.TemplatesFullPath + "_" ) );
				// The trailing separator keeps "C:\T" from matching a sibling such as
				// "C:\Tx\a.xml".
				if ( !sBase.EndsWith( System.IO.Path.DirectorySeparatorChar.ToString() ) )
				{
					sBase += System.IO.Path.DirectorySeparatorChar;
				}
				// Example: with TemplatesFullPath "C:\T\" and RelativeFileName "..\x", the path
				// "C:\T\..\x.xml" becomes "C:\x.xml" and fails the check.
				return System.IO.Path.GetFullPath( sPath ).StartsWith( sBase, StringComparison.OrdinalIgnoreCase );
			}
			catch ( Exception )
			{
				return false;
			}
		}

		private void m_obtn_browse_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog oDlg =  new OpenFileDialog(); 	//Displays dialog box to select an open file
			oDlg.CheckFileExists = true;
			oDlg.CheckPathExists = true;
			oDlg.AddExtension = true;
			oDlg.DefaultExt = "xml";
			// The dialog opens in the installation folder and offers only .xml files.
			oDlg.InitialDirectory = m_oEnv.m_sInstallationPath;
			oDlg.ShowHelp = false;
			oDlg.Title = m_oEnv.m_sGeneralCaption;
			oDlg.ValidateNames = true;
			oDlg.Filter = "XML|*.xml";
			oDlg.FilterIndex = 0;

			// The result is not checked, and the FileName test below handles a cancel.
			oDlg.ShowDialog();
			// FileName stays empty when the dialog is cancelled. Assigning a name loads the file
			// through TextChanged.
			if ( oDlg.FileName != null && oDlg.FileName !="")
			{
				this.textBox1.Text = oDlg.FileName;
                
			}
		}

		/// <summary>
		/// CheckedItems here still holds the state from before the click or key press toggles the
		/// item, so this can be one step behind. The timer calls this every 500 ms to bring the
		/// Import button back in line.
		/// </summary>
		private void m_olst_Available_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( this.m_olst_Available.CheckedItems.Count > 0 )
			{
				this.m_obtn_Import.Enabled = true;
			}
			else
			{
				this.m_obtn_Import.Enabled = false;
			}
		}

		private void m_olst_Available_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Runs the same check as a click. The handler ignores its arguments, so nulls are
			// passed.
			m_olst_Available_MouseDown( null, null );
		}

		/// <summary>
		/// The timer is stopped first so Tick does not touch controls while the form tears down.
		/// </summary>
		private void CTemplateImportFeature_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				m_oTimer.Enabled = false;
			}
			catch ( Exception )
			{
			}
            // Restores the display mode set in Load.
            BRATEZA.PanelConfig.Common.CConfigTemplateInfo.LongDisplayNameMode = false;
			// Ends the special message even when no import ran, although Import may already have
			// ended it.
			DisplayMessages.EndSpecialMessage();
		}

		private void m_oTimer_Tick(object sender, System.EventArgs e)
		{
			m_olst_Available_MouseDown( null, null );
		}
		#endregion
	}
}
