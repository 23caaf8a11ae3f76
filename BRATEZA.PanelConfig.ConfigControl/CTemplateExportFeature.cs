/*
 * A dialog that lists the configuration templates not marked for internal use, lets the user check
 * some and choose a target file, and then writes them into one XML file. Load fills the checked
 * list from the XML reader with long display names switched on, and Closing switches them back
 * off. Export writes an XML declaration and a header. Then, for each checked template, it writes
 * an element numbered by a running counter that holds metadata tags followed by the template
 * file's body. The list's mouse and key handlers and a 500 ms timer all run the same check, which
 * keeps Export enabled only while at least one item is checked.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;


using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;


namespace BRATEZA.PanelConfig.ConfigControl
{
	public class CTemplateExportFeature : CGeneralForm
	{
		/// <summary>
		/// Base of the default export file name; Load appends a timestamp and ".xml".
		/// </summary>
		private const string DefaultFileName = "ExportedTemplates";

		/// <summary>
		/// Root element name of the export file, opened by StartRoot and closed by EndRoot.
		/// </summary>
		public static string DefaultHeader		    = "TEMPLATES_EXPORT_FEATURE_RPS";

		/// <summary>
		/// Element that holds each template file's last write time, in ticks.
		/// </summary>
		public static string Tag_Update		    = "update";

		/// <summary>
		/// Prefix of each template element; the running count is appended, so the first one is
		/// TEMPLATE1.
		/// </summary>
		public static string Tag_TEMPLATE		= "TEMPLATE";

		/// <summary>
		/// Fetched from the environment on every access rather than cached.
		/// </summary>
		private CDisplayMessages DisplayMessages
		{
			get
			{
				return (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
			}
		}

		private GroupBox m_oManageTemplates;
		private CheckedListBox m_oAvailableTemplates;
		private GroupBox m_oGrp;
		private TextBox m_otxt_ExportTo;
		private Button m_obtn_browse;
		private Button m_obtn_SelectAll;
		private Button m_obtn_ClearAll;
		private Button m_obtn_Export;
		private Button m_oCancel;
		private System.Windows.Forms.Timer m_otimer;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Number of template elements written so far; StartNewTemplate and EndTemplate both read
		/// it, so each opening tag matches its closing tag.
		/// </summary>
		private int m_iTemplateCount;

		public CTemplateExportFeature()
			: base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public CTemplateExportFeature(CEnvironmentClass oEnv)
			: base(oEnv)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            m_iTemplateCount = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components				= new System.ComponentModel.Container();
			m_oManageTemplates		= new System.Windows.Forms.GroupBox();
			m_oAvailableTemplates	= new System.Windows.Forms.CheckedListBox();
			m_oGrp					= new System.Windows.Forms.GroupBox();
			m_obtn_browse			= new System.Windows.Forms.Button();
			m_otxt_ExportTo			= new System.Windows.Forms.TextBox();
			m_obtn_SelectAll		= new System.Windows.Forms.Button();
			m_obtn_ClearAll			= new System.Windows.Forms.Button();
			m_obtn_Export			= new System.Windows.Forms.Button();
			m_oCancel				= new System.Windows.Forms.Button();
			m_otimer				= new System.Windows.Forms.Timer(this.components);
			m_oManageTemplates.SuspendLayout();
			m_oGrp.SuspendLayout();
			SuspendLayout();
			// 
			// m_oManageTemplates
			// 
			m_oManageTemplates.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			m_oManageTemplates.Controls.Add(this.m_oAvailableTemplates);
			m_oManageTemplates.Location = new System.Drawing.Point(5, 144);
			m_oManageTemplates.Name = "m_oManageTemplates";
			m_oManageTemplates.Size = new System.Drawing.Size(440, 240);
			m_oManageTemplates.TabIndex = 0;
			m_oManageTemplates.TabStop = false;
			m_oManageTemplates.Text = "%rr93572";
			// 
			// m_oAvailableTemplates
			// 
			m_oAvailableTemplates.Dock = DockStyle.Fill;
			m_oAvailableTemplates.HorizontalScrollbar = true;
			m_oAvailableTemplates.Location = new System.Drawing.Point(3, 16);
			m_oAvailableTemplates.Name = "m_oAvailableTemplates";
			m_oAvailableTemplates.Size = new System.Drawing.Size(434, 214);
			m_oAvailableTemplates.TabIndex = 0;
			m_oAvailableTemplates.KeyDown += new KeyEventHandler(m_oAvailableTemplates_KeyDown);
			m_oAvailableTemplates.MouseDown += new MouseEventHandler(m_oAvailableTemplates_MouseDown);
			// 
			// m_oGrp
			// 
			m_oGrp.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			m_oGrp.Controls.Add(this.m_obtn_browse);
			m_oGrp.Controls.Add(this.m_otxt_ExportTo);
			m_oGrp.Location = new System.Drawing.Point(5, 8);
			m_oGrp.Name = "m_oGrp";
			m_oGrp.Size = new System.Drawing.Size(440, 128);
			m_oGrp.TabIndex = 1;
			m_oGrp.TabStop = false;
			m_oGrp.Text = "Export To";
			// 
			// m_obtn_browse
			// 
			m_obtn_browse.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			m_obtn_browse.Location = new System.Drawing.Point(352, 96);
			m_obtn_browse.Name = "m_obtn_browse";
			m_obtn_browse.Size = new System.Drawing.Size(80, 23);
			m_obtn_browse.TabIndex = 1;
			m_obtn_browse.Text = "%rr90859";
			m_obtn_browse.Click += new System.EventHandler(m_obtn_browse_Click);
			// 
			// m_otxt_ExportTo
			// 
			m_otxt_ExportTo.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			m_otxt_ExportTo.Location = new System.Drawing.Point(8, 24);
			m_otxt_ExportTo.Multiline = true;
			m_otxt_ExportTo.Name = "m_otxt_ExportTo";
			m_otxt_ExportTo.ReadOnly = true;
			m_otxt_ExportTo.Size = new System.Drawing.Size(424, 64);
			m_otxt_ExportTo.TabIndex = 0;
			m_otxt_ExportTo.Text = "";
			// 
			// m_obtn_SelectAll
			// 
			m_obtn_SelectAll.Location = new System.Drawing.Point(4, 392);
			m_obtn_SelectAll.Name = "m_obtn_SelectAll";
			m_obtn_SelectAll.Size = new System.Drawing.Size(128, 23);
			m_obtn_SelectAll.TabIndex = 2;
			m_obtn_SelectAll.Text = "%rr90340";
			m_obtn_SelectAll.Click += new System.EventHandler(m_obtn_SelectAll_Click);
			// 
			// m_obtn_ClearAll
			// 
			m_obtn_ClearAll.Location = new System.Drawing.Point(136, 392);
			m_obtn_ClearAll.Name = "m_obtn_ClearAll";
			m_obtn_ClearAll.Size = new System.Drawing.Size(128, 23);
			m_obtn_ClearAll.TabIndex = 3;
			m_obtn_ClearAll.Text = "%rr90341";
			m_obtn_ClearAll.Click += new System.EventHandler(m_obtn_ClearAll_Click);
			// 
			// m_obtn_Export
			// 
			m_obtn_Export.Enabled = false;
			m_obtn_Export.Location = new System.Drawing.Point(288, 392);
			m_obtn_Export.Name = "m_obtn_Export";
			m_obtn_Export.TabIndex = 4;
			m_obtn_Export.Text = "%rr93657";
			m_obtn_Export.Click += new System.EventHandler(this.m_obtn_Export_Click);
			// 
			// m_oCancel
			// 
			m_oCancel.DialogResult = DialogResult.Cancel;
			m_oCancel.Location = new System.Drawing.Point(368, 392);
			m_oCancel.Name = "m_oCancel";
			m_oCancel.Size = new System.Drawing.Size(76, 23);
			m_oCancel.TabIndex = 5;
			m_oCancel.Text = "%rr90003";
			m_oCancel.Click += new System.EventHandler(m_oCancel_Click);
			// 
			// m_otimer
			// 
			m_otimer.Enabled = true;
			m_otimer.Interval = 500;
			m_otimer.Tick += new EventHandler(m_otimer_Tick);
			// 
			// TemplateExportFeature
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			CancelButton = m_oCancel;
			ClientSize = new System.Drawing.Size(450, 423);
			Controls.Add(this.m_oCancel);
			Controls.Add(this.m_obtn_Export);
			Controls.Add(this.m_obtn_ClearAll);
			Controls.Add(this.m_obtn_SelectAll);
			Controls.Add(this.m_oGrp);
			Controls.Add(this.m_oManageTemplates);
			Name = "CTemplateExportFeature";
			StartPosition = FormStartPosition.CenterScreen;
			Closing += new CancelEventHandler(CTemplateExportFeature_Closing);
			Load += new EventHandler(TemplateExportFeature_Load);
			m_oManageTemplates.ResumeLayout(false);
			m_oGrp.ResumeLayout(false);
			ResumeLayout(false);

		}
		#endregion

		#region event handlers
		private void TemplateExportFeature_Load(object sender, EventArgs e)
		{
			int vi;
			// The culture is passed to the timestamp formatting below.
			CultureInfo oCultureInfo = CCultureRelated.GetSpecificCulture(Thread.CurrentThread.CurrentUICulture);

			// The installation path is joined directly to the name, then an underscore, the
			// current time as year_month_day_hour_minute_second, and ".xml".
			string sPath = m_oEnv.m_sInstallationPath + DefaultFileName + "_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss", oCultureInfo) + ".xml";
			CXMLReadWrite oXMLReadWrite = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);
			SortedList oAllTemplateList=null; 

			this.Text = m_oEnv.m_sGeneralCaption;

			m_otxt_ExportTo.Text = sPath;

			
			// Set before the templates are read and added, so the list shows long display names;
			// Closing sets it back to false.
			CConfigTemplateInfo.LongDisplayNameMode = true;
			oXMLReadWrite.GetAllTemplates(ref oAllTemplateList);
			for(vi = 0; vi < oAllTemplateList.Count; vi++)
			{
				CConfigTemplateInfo data = (CConfigTemplateInfo)oAllTemplateList.GetByIndex(vi);
				// Only templates not marked for internal use are offered. The items added are the
				// CConfigTemplateInfo objects themselves, which Export later enumerates back as
				// that type.
				if (data.InternalUSeOnly == false )
				{
					m_oAvailableTemplates.Items.Add(oAllTemplateList.GetByIndex(vi));
				}
			}
		}
		private void m_oCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Export is enabled only when the list has at least one item to check.
		/// </summary>
		private void m_obtn_SelectAll_Click(object sender, EventArgs e)
		{
			int vi=0;

			if(m_oAvailableTemplates.Items.Count > 0)
			{
				for(vi=0;vi<m_oAvailableTemplates.Items.Count;vi++)
				{
					m_oAvailableTemplates.SetItemChecked(vi, true);
				}
				m_obtn_Export.Enabled = true;
			}
		}

		/// <summary>
		/// Export is disabled even if the list is empty.
		/// </summary>
		private void m_obtn_ClearAll_Click(object sender, EventArgs e)
		{
			int vi=0;

	
			for(vi=0;vi<m_oAvailableTemplates.Items.Count;vi++)
			{
				m_oAvailableTemplates.SetItemChecked(vi, false);
			}
			m_obtn_Export.Enabled = false;

		}

		private void m_obtn_browse_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg;
			string validfile;

			dlg				= new SaveFileDialog();
			dlg.AddExtension	= true;
			dlg.CheckPathExists = true;
			dlg.CreatePrompt	= false;
			dlg.DefaultExt		= "xml";
			// The text box holds a file path, and its full form is used as the starting location.
			dlg.InitialDirectory= Path.GetFullPath(m_otxt_ExportTo.Text);
			dlg.OverwritePrompt = true;
			dlg.ShowHelp		= false;
			dlg.Title			= m_oEnv.m_sGeneralCaption;
			dlg.ValidateNames	= true;
			dlg.Filter			= "XML|*.xml";
			dlg.FilterIndex		=0;

			// The dialog result is not checked; the path changes only when FileName comes back
			// non-empty, so cancelling keeps the current path.
			dlg.ShowDialog();

			validfile = dlg.FileName;

			if(validfile!=null && validfile!="")
			{
				m_otxt_ExportTo.Text = validfile;
			}
		
		}



		/// <summary>
		/// The creation element holds the current time in ticks; the three reserved elements always
		/// hold the literal EMPTY.
		/// </summary>
		private void StartRoot(StreamWriter oWriter)
		{
			String VersionNumber = DateTime.Now.Ticks.ToString();

			oWriter.WriteLine("<" + DefaultHeader + ">");
			oWriter.WriteLine("<creation>" + VersionNumber + "</creation>");
			oWriter.WriteLine("<version>" + m_oEnv.m_sDefaultXMLFileVersionNumber + "</version>");
			oWriter.WriteLine("<reserved1>" + "EMPTY" + "</reserved1>");
			oWriter.WriteLine("<reserved2>" + "EMPTY" + "</reserved2>");
			oWriter.WriteLine("<reserved3>" + "EMPTY" + "</reserved3>");
		}
		private void EndRoot(StreamWriter oWriter)
		{
			oWriter.WriteLine("</" + DefaultHeader + ">");
		}

		/// <summary>
		/// The template's file path is the templates folder plus its relative name plus ".xml"; the
		/// same path is read again by CopyTemplate.
		/// </summary>
		private void StartNewTemplate(StreamWriter oWriter, CConfigTemplateInfo oTemplate)
		{
			String sPath = m_oEnv.TemplatesFullPath +  oTemplate.RelativeFileName + ".xml";

			FileInfo info = new FileInfo(sPath);

			// The counter is incremented before the tag is written, so numbering starts at 1.
			m_iTemplateCount++;

			oWriter.WriteLine("<" + Tag_TEMPLATE + m_iTemplateCount.ToString() + ">");
			oWriter.WriteLine("<" + Tag_Update + ">" + info.LastWriteTime.Ticks.ToString() +"</" + Tag_Update + ">");

			oWriter.WriteLine("<" + CConfigTemplateInfo.Tag_RelativeFileName + ">" + oTemplate.RelativeFileName + "</" + CConfigTemplateInfo.Tag_RelativeFileName + ">");
			oWriter.WriteLine("<" + CConfigTemplateInfo.Tag_ApplicableFor + ">" +  ((int)(oTemplate.ApplicableFor)).ToString() + "</" + CConfigTemplateInfo.Tag_ApplicableFor + ">");
			oWriter.WriteLine("<" + CConfigTemplateInfo.Tag_Description + ">" + oTemplate.Description + "</" + CConfigTemplateInfo.Tag_Description + ">");
			oWriter.WriteLine("<" + CConfigTemplateInfo.Tag_Modifier + ">" + oTemplate.Modifier + "</" + CConfigTemplateInfo.Tag_Modifier + ">");
			oWriter.WriteLine("<" + CConfigTemplateInfo.Tag_NodeNameOrNodeType + ">" + oTemplate.NodeNameOrNodeType + "</" + CConfigTemplateInfo.Tag_NodeNameOrNodeType + ">");
		}
		/// <summary>
		/// Uses the current count, so it must follow StartNewTemplate for the same template and
		/// come before the next one.
		/// </summary>
		private void EndTemplate(StreamWriter oWriter)
		{
			oWriter.WriteLine("</" + Tag_TEMPLATE + m_iTemplateCount.ToString() + ">");
		}

		/// <summary>
		/// Writes the template file's body inside the current element. If TemplatesFullPath is
		/// null, nothing is copied and the element holds only metadata.
		/// </summary>
		private void CopyTemplate(StreamWriter oWriter, CConfigTemplateInfo oTemplate)
		{
			String sBuffer = "";

			if (m_oEnv.TemplatesFullPath != null)
			{
				String sPath = m_oEnv.TemplatesFullPath + oTemplate.RelativeFileName + ".xml";

				StreamReader oReader = new StreamReader(sPath);

				// The export file already starts with its own declaration, so the template's first
				// line is read and dropped.
				sBuffer = oReader.ReadLine();		// to discard the first line that contains the encoding

				sBuffer = oReader.ReadToEnd();

				oReader.Close();

				oWriter.WriteLine(sBuffer);
			}
		}

		/// <summary>
		/// With nothing checked, the click does nothing and the form stays open.
		/// </summary>
		private void m_obtn_Export_Click(object sender, EventArgs e)
		{
			if(m_oAvailableTemplates.CheckedItems!=null && m_oAvailableTemplates.CheckedItems.Count > 0 )
			{
				try
				{
					int icount = 0;

					// Opens the text box path for writing; any failure from here on goes to the
					// catch below.
					StreamWriter oWriter = new StreamWriter(this.m_otxt_ExportTo.Text);
					String sEncoding = "UTF-8";
					String sSTR = "<?xml version=\"1.0\" encoding=\"" +  sEncoding + "\" ?>";
					
					oWriter.WriteLine(sSTR);
					
					DisplayMessages.DisplaySpecialMessage(CMessagesInfo.MESSAGE_PLEASE_WAIT  );
					
					// Order matters: header, then Start, Copy and End per template, then the root
					// close tag.
					StartRoot(oWriter);

					if(m_oAvailableTemplates.CheckedItems!=null)
					{
						foreach(CConfigTemplateInfo oTemplate in m_oAvailableTemplates.CheckedItems)
						{
							StartNewTemplate(oWriter, oTemplate); 
							CopyTemplate(oWriter, oTemplate);
							EndTemplate(oWriter); 
							icount++;
						}
					}

					EndRoot(oWriter);


					oWriter.Close();

					DisplayMessages.EndSpecialMessage();

					// Reports the number of templates written, appended to a resource message.
					CMessageBox.Show(m_oEnv.GetResource(93645) + " " + icount.ToString()
						,m_oEnv.m_sGeneralCaption
						,MessageBoxButtons.OK
						,MessageBoxIcon.Information);


				}
				catch(Exception)
				{
					// The wait message is ended on failure too, before the generic error resource
					// is shown.
					DisplayMessages.EndSpecialMessage();

					CMessageBox.Show(m_oEnv.GetResource(10460)
						,m_oEnv.m_sGeneralCaption
						,MessageBoxButtons.OK
						,MessageBoxIcon.Error);
				}
				// The form closes after both success and failure.
				Close();
			}
		}

		/// <summary>
		/// Reads only the list, so the key and timer handlers can call it with null arguments.
		/// </summary>
		private void m_oAvailableTemplates_MouseDown(object sender, MouseEventArgs e)
		{
			if(m_oAvailableTemplates.CheckedItems!=null && m_oAvailableTemplates.CheckedItems.Count>0 )
			{
				m_obtn_Export.Enabled= true;
			}
			else
			{
				m_obtn_Export.Enabled= false;
			}
		}


		private void m_oAvailableTemplates_KeyDown(object sender, KeyEventArgs e)
		{
			m_oAvailableTemplates_MouseDown(null, null);
		}

		private void CTemplateExportFeature_Closing(object sender, CancelEventArgs e)
		{
			//
			// i need to stop this timer as i get an exception saying that this object has already been disposed
			// in cconfigtemplateinfo because i reset the flag in that class to false when form closes also
			// 
			try
			{
				// The timer is stopped first so no tick runs while the form is closing.
				m_otimer.Enabled = false;
			}
			catch(Exception)
			{
			}

			//
			// this form will reset the property in sortedtemplatedatafromall
			// to detect new extra templates properly
			//
			CConfigTemplateInfo.LongDisplayNameMode = false;

			// Ends any wait message that is still shown.
			DisplayMessages.EndSpecialMessage();
		}

		/// <summary>
		/// Every 500 ms re-runs the checked-items test, so the Export button follows the list
		/// whatever changed it.
		/// </summary>
		private void m_otimer_Tick(object sender, EventArgs e)
		{
			m_oAvailableTemplates_MouseDown(null, null);
		}
		#endregion event handlers

	} // public class CTemplateExportFeature : CGeneralForm
} // namespace BRATEZA.PanelConfig.ConfigControl
