/*
 * Shows a dialog that lists session log entries, with an icon chosen by log type, a timestamp and
 * a message. Hovering over a row repeats that row's text in a tooltip. Also defines a skin
 * resource lookup that tries a per-country resource set first and then a default set. Set
 * CountryCode before lookups if country resources should be used; until then only the default set
 * answers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Text;

namespace MPTerminal
{
	internal class SessionLogForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ColumnHeader columnHeaderTime;
		private System.Windows.Forms.ColumnHeader columnHeaderMessage;
		private System.Windows.Forms.ListView sessionEntrieslistView;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button okButton;
		private ArrayList	_logEntries;

		/// <summary>
		/// InitializeComponent must run first so the column headers exist before their captions are
		/// set. The designer leaves those captions empty, and the localized text replaces them.
		/// </summary>
		public SessionLogForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			//
			// MPTerminal Resources
			//
			ResourceManager resManager = new ResourceManager("MPTerminal.MPTerminalControl", 
													System.Reflection.Assembly.GetExecutingAssembly());

			//
			// Caption
			//
			this.Text = resManager.GetString("RT_SESSION_LOG_TITLE");
			
			//
			// Headers of the Listview
			//
			columnHeaderTime.Text = resManager.GetString("RT_SESSION_LOG_HEADER_TIME");
			columnHeaderMessage.Text = resManager.GetString("RT_SESSION_LOG_HEADER_MESSAGE");
		}
		//*************************************************************************
		public ArrayList LogEntries
		{
			// Write-only. It adds one row per entry, and every element must be a SessionLogEntry
			// or the foreach cast throws.
			set
			{
				_logEntries = value;
				foreach (SessionLogEntry logEntry in _logEntries)
				{
					ListViewItem	listItem = new ListViewItem();
					// The log type's numeric value picks the image; a value of 2 shows the third
					// image in imageList.
					listItem.ImageIndex = (int)Convert.ChangeType(logEntry.LogType, typeof(int));
					// The timestamp becomes the item text, which is SubItems[0]. The message is
					// added as SubItems[1].
					listItem.Text = logEntry.LogTimestamp.ToString();
					listItem.SubItems.Add(logEntry.LogMessage);
					this.sessionEntrieslistView.Items.Add(listItem);
				}
			}
		}
		//*************************************************************************
		protected override void Dispose( bool disposing )
		{
			// components owns imageList and toolTip, so disposing it releases both.
			if( disposing && components != null )
				components.Dispose();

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SessionLogForm));
            this.sessionEntrieslistView = new System.Windows.Forms.ListView();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // sessionEntrieslistView
            // 
            this.sessionEntrieslistView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sessionEntrieslistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTime,
            this.columnHeaderMessage});
            this.sessionEntrieslistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.sessionEntrieslistView.Location = new System.Drawing.Point(16, 16);
            this.sessionEntrieslistView.Name = "sessionEntrieslistView";
            this.sessionEntrieslistView.Size = new System.Drawing.Size(552, 192);
            this.sessionEntrieslistView.SmallImageList = this.imageList;
            this.sessionEntrieslistView.TabIndex = 0;
            this.sessionEntrieslistView.TabStop = false;
            this.sessionEntrieslistView.View = System.Windows.Forms.View.Details;
            this.sessionEntrieslistView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sessionEntrieslistView_MouseMove);
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "";
            this.columnHeaderTime.Width = 133;
            // 
            // columnHeaderMessage
            // 
            this.columnHeaderMessage.Text = "";
            this.columnHeaderMessage.Width = 415;
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(480, 224);
            this.okButton.Name = "okButton";
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            // 
            // SessionLogForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(584, 261);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.sessionEntrieslistView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(140, 80);
            this.Name = "SessionLogForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }
		#endregion

		//*************************************************************************
		private void sessionEntrieslistView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The x coordinate is fixed at 3, so the hit test always lands in the first column and
			// only the cursor's row matters.
			ListViewItem	listItem = sessionEntrieslistView.GetItemAt(3, e.Y);
			if (listItem != null)
			{
				StringBuilder	toolTipText = new StringBuilder();
				toolTipText.AppendFormat("{0}\n{1}", listItem.SubItems[0].Text, listItem.SubItems[1].Text);
				toolTip.SetToolTip(sessionEntrieslistView, toolTipText.ToString());
			}
			else
				toolTip.SetToolTip(sessionEntrieslistView, "");
		}
	}

	internal class SkinResourceManager
	{
		/// <summary>
		/// Country sets are named by appending the code to this base; "GB" gives
		/// "MPTerminal.PanelSkinGB".
		/// </summary>
		private	const	string		RES_BASE_NAME = "MPTerminal.PanelSkin";
		private	string				_countryCode;
        private ResourceManager _rmDefault = null;
        private ResourceManager _rmCountry = null;

		//*************************************************************************
		public SkinResourceManager()
		{
			//
			// The default resource manager
			//
			_rmDefault = new ResourceManager(RES_BASE_NAME, System.Reflection.Assembly.GetExecutingAssembly());
		}
		//*************************************************************************
		public string CountryCode
		{
			get {return _countryCode;}
			set
			{
				//
				// UK is represented as GB
				//
				if (value == "UK")
					_countryCode = "GB";
				else
					_countryCode = value;
				//
				// Resource manager for resources for this site
				//
				string	resFileName = String.Format("{0}{1}", RES_BASE_NAME, _countryCode);
				try
				{
					// Building a ResourceManager loads nothing. A missing resource set only shows
					// up at the first lookup, which is why the probe below is needed.
					_rmCountry = new ResourceManager(resFileName, System.Reflection.Assembly.GetExecutingAssembly());

					//
					// If the country-specific resources are missing, fall back to the US resources.
					//
					if (_rmCountry != null)
					{
						try
						{	//using a language specific resource that is guaranteed to exist
							// If this lookup throws MissingManifestResourceException, the country
							// set is treated as absent and the US set replaces it.
							_rmCountry.GetObject("RT_LED01_LABEL");
						}
						catch (MissingManifestResourceException)
						{
							resFileName = String.Format("{0}{1}", RES_BASE_NAME, "US");
							_rmCountry = new ResourceManager(resFileName, System.Reflection.Assembly.GetExecutingAssembly());
						}
					}
				}
				catch
				{
					// Any other failure leaves no country manager, so GetObject answers from the
					// default set alone.
					_rmCountry = null;
				}
			}
		}
		//*************************************************************************
		public object GetObject(string resName)
		{
			object	res = null;

			//
			// Try country-based resources first
			//
			if (_rmCountry != null)
			{
				try
				{
					// A key missing from the country set returns null, which sends the lookup on
					// to the default set.
					res = _rmCountry.GetObject(resName);
				}
				catch (MissingManifestResourceException)
				{
					res = null;
				}
			}
			//
			// Try the default ...
			//
			if (res == null)
				res = _rmDefault.GetObject(resName);

			return res;
		}
		//*************************************************************************
		public string GetString(string resName)
		{
			object	res = this.GetObject(resName);

			// A missing key or a non-string resource yields an empty string instead of null.
			string	ret = res as string;
			if (ret == null)
				ret = "";
			return ret;
		}
	}
}
