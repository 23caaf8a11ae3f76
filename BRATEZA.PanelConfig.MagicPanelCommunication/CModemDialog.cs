/*
 * Dialog for editing modem settings: modem type, init and deinit strings, a default-init flag,
 * dial mode, line type, dial prefix and an ISDN flag. Each modem type keeps its own values in the
 * environment settings, under a key made of a fixed prefix plus the type's internal name. Changing
 * the type first saves the previous type's fields, then loads the new type's stored values; if
 * none are stored, the init string is filled from CModemConstants. Combo items are display texts,
 * and CEnumsTranslater maps them to and from internal names whenever values are saved or loaded.
 * OK saves the current type, records it as the default type and writes the options file;
 * ConnectString turns the fields into a TAG=value list.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CMSIntegration;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;


namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Summary description for ModemDialog.
	/// </summary>
	public class CModemDialog : BRATEZA.PanelConfig.Common.CGeneralForm
	{


		#region Controls
		private System.Windows.Forms.GroupBox m_oModemConfiguration;
		private System.Windows.Forms.GroupBox m_ogrp_ModemType;
		private System.Windows.Forms.ComboBox m_ocmb_ModemType;
		private System.Windows.Forms.GroupBox m_oModemParameters;
		private System.Windows.Forms.CheckBox m_ochk_DefaultInit;
		private System.Windows.Forms.GroupBox m_oDefaultINITDeINIT;
		private System.Windows.Forms.Label m_olbl_Init;
		private System.Windows.Forms.TextBox m_otxt_Init;
		private System.Windows.Forms.Label m_olbl_DeInit;
		private System.Windows.Forms.TextBox m_otxt_DeInit;
		private System.Windows.Forms.Label m_olbl_DialMode;
		private System.Windows.Forms.ComboBox m_ocmb_DialMode;
		private System.Windows.Forms.Label m_olbl_Prefix;
		private System.Windows.Forms.TextBox m_otxt_Prefix;
		private System.Windows.Forms.Label m_olbl_Line;
		private System.Windows.Forms.ComboBox m_ocmb_Line;
		private CEnumsTranslater m_oEnumsTranslator;
		private System.Windows.Forms.Button m_oCanel;
		private System.Windows.Forms.Button m_oOK;
		private System.Windows.Forms.Button m_oDefaultConfiguration;

		//Constants
		public String ModemTypeEnum {get{return m_oEnv.GetResource(91158);}}
		/// <summary>
		/// Enum list for dial modes, used the same way for the dial-mode combo and for the DIALMODE
		/// value in ConnectString.
		/// </summary>
		public String DialModeEnum{get{return m_oEnv.GetResource(91140);}}
		/// <summary>
		/// Compared with the line combo's item text: only this line enables the prefix box, and it
		/// is the fallback line when nothing is selected.
		/// </summary>
		public String PBX{get{return "PBX";}}
		/// <summary>
		/// Display text of the "TONE" entry from the SiTypes list; it is the preferred dial mode
		/// whenever none is selected or no stored values exist.
		/// </summary>
		string m_sToneDialing;
		/// <summary>
		/// Settings key that holds the internal name of the last modem type confirmed with OK.
		/// </summary>
		private String DefaultModemSelected {get{return "COMM_DEFAULT_MODEM_DELECTED";}}
		/// <summary>
		/// Prefix of the per-modem settings key; for example, the internal name X is stored under
		/// COMM_MODEM_PARAMETERSX.
		/// </summary>
		private String ModemParameters  {get{return "COMM_MODEM_PARAMETERS";}}
		private String OFF{get{return "OFF";}}
		private String ON{get{return "ON";}}

		/// <summary>
		/// Shown only for the MT_OTHER modem type; when checked, it switches the parameter layout
		/// to the ISDN form.
		/// </summary>
		private System.Windows.Forms.CheckBox m_ochk_ISDN;

		public string ConnectString
		{
			get
			{
				// Passing null only forces a selection in the dial-mode and line combos, so the
				// SelectedItem reads below have a value when their lists are not empty; visibility
				// is not touched.
				CheckData(null);
				string strRes = null;

				string v_sValue = m_oEnumsTranslator.TranslateEnums(m_ocmb_DialMode.SelectedItem.ToString(), DialModeEnum, false);

				// Each part is keyed by the control's designer Tag. Text fields are single-quoted
				// and the flags are not, giving, for example,
				// INIT='ATZ',DEINIT='',DEFAULTINIT=ON,DIALMODE=...,LINE=PBX,DIALPREFIX='' when the
				// prefix is empty.
				strRes = (string)m_otxt_Init.Tag + "='" + m_oHelperClass.SafeTrim(m_otxt_Init.Text) + "',";
				strRes = strRes + (string)m_otxt_DeInit.Tag + "='" + m_oHelperClass.SafeTrim(m_otxt_DeInit.Text) + "',";

				if (!m_ochk_DefaultInit.Checked) 
					strRes = strRes + (string)m_ochk_DefaultInit.Tag + "=" + OFF + ",";
				else
					strRes = strRes + (string)m_ochk_DefaultInit.Tag + "=" + ON + ",";
			
				strRes = strRes + (string)m_ocmb_DialMode.Tag + "=" + v_sValue + ",";
				strRes = strRes + (string)m_ocmb_Line.Tag + "=" + m_ocmb_Line.SelectedItem.ToString() + ",";
				strRes = strRes + (string)m_otxt_Prefix.Tag + "='" + m_oHelperClass.SafeTrim(m_otxt_Prefix.Text) + "'";
				return strRes;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion Methods
		#region CTOR

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="oEnv"></param>
		public	CModemDialog(CEnvironmentClass oEnv) : base(oEnv)
		{
			// Read before InitializeComponent but used only after the combos are populated, to
			// find the tone-dialing display text.
			CEnumList oSiTypes=(CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_oEnumsTranslator = new CEnumsTranslater(m_oEnv);
			// Cleared before the combos are filled, so the first type-change event has no previous
			// modem to save.
			m_sOldModem = null;
			m_oEnumsTranslator.PopulateComboBox(m_ocmb_ModemType,ModemTypeEnum,true);
			m_oEnumsTranslator.PopulateComboBox(m_ocmb_DialMode,DialModeEnum,true);
			m_sToneDialing=oSiTypes.GetDisplayValue("TONE");
			// Selecting the stored default type raises the type combo's SelectedIndexChanged event
			// with a real sender, which loads that modem's parameters; the Load handler repeats
			// this once the form opens.
			LoadDefaultSetting();
			
		}
		/// <summary>
		/// Builds the controls only. The translator, combo contents and tone-dialing text stay
		/// unset here, and the members that use them depend on the other constructor.
		/// </summary>
		public  CModemDialog(): base()
		{
			InitializeComponent();
		}
		#endregion CTOR

		#region Implementation
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
			
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CModemDialog));
			this.m_oModemConfiguration = new System.Windows.Forms.GroupBox();
			this.m_oModemParameters = new System.Windows.Forms.GroupBox();
			this.m_ochk_ISDN = new System.Windows.Forms.CheckBox();
			this.m_ocmb_Line = new System.Windows.Forms.ComboBox();
			this.m_olbl_Line = new System.Windows.Forms.Label();
			this.m_otxt_Prefix = new System.Windows.Forms.TextBox();
			this.m_olbl_Prefix = new System.Windows.Forms.Label();
			this.m_ocmb_DialMode = new System.Windows.Forms.ComboBox();
			this.m_olbl_DialMode = new System.Windows.Forms.Label();
			this.m_oDefaultINITDeINIT = new System.Windows.Forms.GroupBox();
			this.m_otxt_DeInit = new System.Windows.Forms.TextBox();
			this.m_olbl_DeInit = new System.Windows.Forms.Label();
			this.m_otxt_Init = new System.Windows.Forms.TextBox();
			this.m_olbl_Init = new System.Windows.Forms.Label();
			this.m_ochk_DefaultInit = new System.Windows.Forms.CheckBox();
			this.m_ogrp_ModemType = new System.Windows.Forms.GroupBox();
			this.m_ocmb_ModemType = new System.Windows.Forms.ComboBox();
			this.m_oCanel = new System.Windows.Forms.Button();
			this.m_oOK = new System.Windows.Forms.Button();
			this.m_oDefaultConfiguration = new System.Windows.Forms.Button();
			this.m_oModemConfiguration.SuspendLayout();
			this.m_oModemParameters.SuspendLayout();
			this.m_oDefaultINITDeINIT.SuspendLayout();
			this.m_ogrp_ModemType.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oModemConfiguration
			// 
			this.m_oModemConfiguration.AccessibleDescription = resources.GetString("m_oModemConfiguration.AccessibleDescription");
			this.m_oModemConfiguration.AccessibleName = resources.GetString("m_oModemConfiguration.AccessibleName");
			this.m_oModemConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oModemConfiguration.Anchor")));
			this.m_oModemConfiguration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oModemConfiguration.BackgroundImage")));
			this.m_oModemConfiguration.Controls.Add(this.m_oModemParameters);
			this.m_oModemConfiguration.Controls.Add(this.m_ogrp_ModemType);
			this.m_oModemConfiguration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oModemConfiguration.Dock")));
			this.m_oModemConfiguration.Enabled = ((bool)(resources.GetObject("m_oModemConfiguration.Enabled")));
			this.m_oModemConfiguration.Font = ((System.Drawing.Font)(resources.GetObject("m_oModemConfiguration.Font")));
			this.m_oModemConfiguration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oModemConfiguration.ImeMode")));
			this.m_oModemConfiguration.Location = ((System.Drawing.Point)(resources.GetObject("m_oModemConfiguration.Location")));
			this.m_oModemConfiguration.Name = "m_oModemConfiguration";
			this.m_oModemConfiguration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oModemConfiguration.RightToLeft")));
			this.m_oModemConfiguration.Size = ((System.Drawing.Size)(resources.GetObject("m_oModemConfiguration.Size")));
			this.m_oModemConfiguration.TabIndex = ((int)(resources.GetObject("m_oModemConfiguration.TabIndex")));
			this.m_oModemConfiguration.TabStop = false;
			this.m_oModemConfiguration.Text = resources.GetString("m_oModemConfiguration.Text");
			this.m_oModemConfiguration.Visible = ((bool)(resources.GetObject("m_oModemConfiguration.Visible")));
			// 
			// m_oModemParameters
			// 
			this.m_oModemParameters.AccessibleDescription = resources.GetString("m_oModemParameters.AccessibleDescription");
			this.m_oModemParameters.AccessibleName = resources.GetString("m_oModemParameters.AccessibleName");
			this.m_oModemParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oModemParameters.Anchor")));
			this.m_oModemParameters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oModemParameters.BackgroundImage")));
			this.m_oModemParameters.Controls.Add(this.m_ochk_ISDN);
			this.m_oModemParameters.Controls.Add(this.m_ocmb_Line);
			this.m_oModemParameters.Controls.Add(this.m_olbl_Line);
			this.m_oModemParameters.Controls.Add(this.m_otxt_Prefix);
			this.m_oModemParameters.Controls.Add(this.m_olbl_Prefix);
			this.m_oModemParameters.Controls.Add(this.m_ocmb_DialMode);
			this.m_oModemParameters.Controls.Add(this.m_olbl_DialMode);
			this.m_oModemParameters.Controls.Add(this.m_oDefaultINITDeINIT);
			this.m_oModemParameters.Controls.Add(this.m_ochk_DefaultInit);
			this.m_oModemParameters.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oModemParameters.Dock")));
			this.m_oModemParameters.Enabled = ((bool)(resources.GetObject("m_oModemParameters.Enabled")));
			this.m_oModemParameters.Font = ((System.Drawing.Font)(resources.GetObject("m_oModemParameters.Font")));
			this.m_oModemParameters.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oModemParameters.ImeMode")));
			this.m_oModemParameters.Location = ((System.Drawing.Point)(resources.GetObject("m_oModemParameters.Location")));
			this.m_oModemParameters.Name = "m_oModemParameters";
			this.m_oModemParameters.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oModemParameters.RightToLeft")));
			this.m_oModemParameters.Size = ((System.Drawing.Size)(resources.GetObject("m_oModemParameters.Size")));
			this.m_oModemParameters.TabIndex = ((int)(resources.GetObject("m_oModemParameters.TabIndex")));
			this.m_oModemParameters.TabStop = false;
			this.m_oModemParameters.Text = resources.GetString("m_oModemParameters.Text");
			this.m_oModemParameters.Visible = ((bool)(resources.GetObject("m_oModemParameters.Visible")));
			// 
			// m_ochk_ISDN
			// 
			this.m_ochk_ISDN.AccessibleDescription = resources.GetString("m_ochk_ISDN.AccessibleDescription");
			this.m_ochk_ISDN.AccessibleName = resources.GetString("m_ochk_ISDN.AccessibleName");
			this.m_ochk_ISDN.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ochk_ISDN.Anchor")));
			this.m_ochk_ISDN.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_ochk_ISDN.Appearance")));
			this.m_ochk_ISDN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ochk_ISDN.BackgroundImage")));
			this.m_ochk_ISDN.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_ISDN.CheckAlign")));
			this.m_ochk_ISDN.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ochk_ISDN.Dock")));
			this.m_ochk_ISDN.Enabled = ((bool)(resources.GetObject("m_ochk_ISDN.Enabled")));
			this.m_ochk_ISDN.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ochk_ISDN.FlatStyle")));
			this.m_ochk_ISDN.Font = ((System.Drawing.Font)(resources.GetObject("m_ochk_ISDN.Font")));
			this.m_ochk_ISDN.Image = ((System.Drawing.Image)(resources.GetObject("m_ochk_ISDN.Image")));
			this.m_ochk_ISDN.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_ISDN.ImageAlign")));
			this.m_ochk_ISDN.ImageIndex = ((int)(resources.GetObject("m_ochk_ISDN.ImageIndex")));
			this.m_ochk_ISDN.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ochk_ISDN.ImeMode")));
			this.m_ochk_ISDN.Location = ((System.Drawing.Point)(resources.GetObject("m_ochk_ISDN.Location")));
			this.m_ochk_ISDN.Name = "m_ochk_ISDN";
			this.m_ochk_ISDN.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ochk_ISDN.RightToLeft")));
			this.m_ochk_ISDN.Size = ((System.Drawing.Size)(resources.GetObject("m_ochk_ISDN.Size")));
			this.m_ochk_ISDN.TabIndex = ((int)(resources.GetObject("m_ochk_ISDN.TabIndex")));
			this.m_ochk_ISDN.Text = resources.GetString("m_ochk_ISDN.Text");
			this.m_ochk_ISDN.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_ISDN.TextAlign")));
			this.m_ochk_ISDN.Visible = ((bool)(resources.GetObject("m_ochk_ISDN.Visible")));
			this.m_ochk_ISDN.VisibleChanged += new System.EventHandler(this.m_ochk_ISDN_VisibleChanged);
			this.m_ochk_ISDN.CheckedChanged += new System.EventHandler(this.m_ochk_ISDN_CheckedChanged);
			// 
			// m_ocmb_Line
			// 
			this.m_ocmb_Line.AccessibleDescription = resources.GetString("m_ocmb_Line.AccessibleDescription");
			this.m_ocmb_Line.AccessibleName = resources.GetString("m_ocmb_Line.AccessibleName");
			this.m_ocmb_Line.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_Line.Anchor")));
			this.m_ocmb_Line.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_Line.BackgroundImage")));
			this.m_ocmb_Line.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_Line.Dock")));
			this.m_ocmb_Line.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ocmb_Line.Enabled = ((bool)(resources.GetObject("m_ocmb_Line.Enabled")));
			this.m_ocmb_Line.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_Line.Font")));
			this.m_ocmb_Line.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_Line.ImeMode")));
			this.m_ocmb_Line.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_Line.IntegralHeight")));
			this.m_ocmb_Line.ItemHeight = ((int)(resources.GetObject("m_ocmb_Line.ItemHeight")));
			this.m_ocmb_Line.Items.AddRange(new object[] {
															  resources.GetString("m_ocmb_Line.Items"),
															  resources.GetString("m_ocmb_Line.Items1"),
															  resources.GetString("m_ocmb_Line.Items2")});
			this.m_ocmb_Line.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_Line.Location")));
			this.m_ocmb_Line.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_Line.MaxDropDownItems")));
			this.m_ocmb_Line.MaxLength = ((int)(resources.GetObject("m_ocmb_Line.MaxLength")));
			this.m_ocmb_Line.Name = "m_ocmb_Line";
			this.m_ocmb_Line.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_Line.RightToLeft")));
			this.m_ocmb_Line.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_Line.Size")));
			this.m_ocmb_Line.TabIndex = ((int)(resources.GetObject("m_ocmb_Line.TabIndex")));
			this.m_ocmb_Line.Tag = "LINE";
			this.m_ocmb_Line.Text = resources.GetString("m_ocmb_Line.Text");
			this.m_ocmb_Line.Visible = ((bool)(resources.GetObject("m_ocmb_Line.Visible")));
			this.m_ocmb_Line.SelectedIndexChanged += new System.EventHandler(this.m_ocmb_Line_SelectedIndexChanged);
			// 
			// m_olbl_Line
			// 
			this.m_olbl_Line.AccessibleDescription = resources.GetString("m_olbl_Line.AccessibleDescription");
			this.m_olbl_Line.AccessibleName = resources.GetString("m_olbl_Line.AccessibleName");
			this.m_olbl_Line.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Line.Anchor")));
			this.m_olbl_Line.AutoSize = ((bool)(resources.GetObject("m_olbl_Line.AutoSize")));
			this.m_olbl_Line.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Line.Dock")));
			this.m_olbl_Line.Enabled = ((bool)(resources.GetObject("m_olbl_Line.Enabled")));
			this.m_olbl_Line.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Line.Font")));
			this.m_olbl_Line.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Line.Image")));
			this.m_olbl_Line.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Line.ImageAlign")));
			this.m_olbl_Line.ImageIndex = ((int)(resources.GetObject("m_olbl_Line.ImageIndex")));
			this.m_olbl_Line.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Line.ImeMode")));
			this.m_olbl_Line.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Line.Location")));
			this.m_olbl_Line.Name = "m_olbl_Line";
			this.m_olbl_Line.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Line.RightToLeft")));
			this.m_olbl_Line.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Line.Size")));
			this.m_olbl_Line.TabIndex = ((int)(resources.GetObject("m_olbl_Line.TabIndex")));
			this.m_olbl_Line.Text = resources.GetString("m_olbl_Line.Text");
			this.m_olbl_Line.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Line.TextAlign")));
			this.m_olbl_Line.Visible = ((bool)(resources.GetObject("m_olbl_Line.Visible")));
			// 
			// m_otxt_Prefix
			// 
			this.m_otxt_Prefix.AccessibleDescription = resources.GetString("m_otxt_Prefix.AccessibleDescription");
			this.m_otxt_Prefix.AccessibleName = resources.GetString("m_otxt_Prefix.AccessibleName");
			this.m_otxt_Prefix.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Prefix.Anchor")));
			this.m_otxt_Prefix.AutoSize = ((bool)(resources.GetObject("m_otxt_Prefix.AutoSize")));
			this.m_otxt_Prefix.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Prefix.BackgroundImage")));
			this.m_otxt_Prefix.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Prefix.Dock")));
			this.m_otxt_Prefix.Enabled = ((bool)(resources.GetObject("m_otxt_Prefix.Enabled")));
			this.m_otxt_Prefix.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Prefix.Font")));
			this.m_otxt_Prefix.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Prefix.ImeMode")));
			this.m_otxt_Prefix.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Prefix.Location")));
			this.m_otxt_Prefix.MaxLength = ((int)(resources.GetObject("m_otxt_Prefix.MaxLength")));
			this.m_otxt_Prefix.Multiline = ((bool)(resources.GetObject("m_otxt_Prefix.Multiline")));
			this.m_otxt_Prefix.Name = "m_otxt_Prefix";
			this.m_otxt_Prefix.PasswordChar = ((char)(resources.GetObject("m_otxt_Prefix.PasswordChar")));
			this.m_otxt_Prefix.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Prefix.RightToLeft")));
			this.m_otxt_Prefix.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Prefix.ScrollBars")));
			this.m_otxt_Prefix.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Prefix.Size")));
			this.m_otxt_Prefix.TabIndex = ((int)(resources.GetObject("m_otxt_Prefix.TabIndex")));
			this.m_otxt_Prefix.Tag = "DIALPREFIX";
			this.m_otxt_Prefix.Text = resources.GetString("m_otxt_Prefix.Text");
			this.m_otxt_Prefix.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Prefix.TextAlign")));
			this.m_otxt_Prefix.Visible = ((bool)(resources.GetObject("m_otxt_Prefix.Visible")));
			this.m_otxt_Prefix.WordWrap = ((bool)(resources.GetObject("m_otxt_Prefix.WordWrap")));
			// 
			// m_olbl_Prefix
			// 
			this.m_olbl_Prefix.AccessibleDescription = resources.GetString("m_olbl_Prefix.AccessibleDescription");
			this.m_olbl_Prefix.AccessibleName = resources.GetString("m_olbl_Prefix.AccessibleName");
			this.m_olbl_Prefix.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Prefix.Anchor")));
			this.m_olbl_Prefix.AutoSize = ((bool)(resources.GetObject("m_olbl_Prefix.AutoSize")));
			this.m_olbl_Prefix.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Prefix.Dock")));
			this.m_olbl_Prefix.Enabled = ((bool)(resources.GetObject("m_olbl_Prefix.Enabled")));
			this.m_olbl_Prefix.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Prefix.Font")));
			this.m_olbl_Prefix.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Prefix.Image")));
			this.m_olbl_Prefix.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Prefix.ImageAlign")));
			this.m_olbl_Prefix.ImageIndex = ((int)(resources.GetObject("m_olbl_Prefix.ImageIndex")));
			this.m_olbl_Prefix.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Prefix.ImeMode")));
			this.m_olbl_Prefix.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Prefix.Location")));
			this.m_olbl_Prefix.Name = "m_olbl_Prefix";
			this.m_olbl_Prefix.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Prefix.RightToLeft")));
			this.m_olbl_Prefix.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Prefix.Size")));
			this.m_olbl_Prefix.TabIndex = ((int)(resources.GetObject("m_olbl_Prefix.TabIndex")));
			this.m_olbl_Prefix.Text = resources.GetString("m_olbl_Prefix.Text");
			this.m_olbl_Prefix.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Prefix.TextAlign")));
			this.m_olbl_Prefix.Visible = ((bool)(resources.GetObject("m_olbl_Prefix.Visible")));
			// 
			// m_ocmb_DialMode
			// 
			this.m_ocmb_DialMode.AccessibleDescription = resources.GetString("m_ocmb_DialMode.AccessibleDescription");
			this.m_ocmb_DialMode.AccessibleName = resources.GetString("m_ocmb_DialMode.AccessibleName");
			this.m_ocmb_DialMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_DialMode.Anchor")));
			this.m_ocmb_DialMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_DialMode.BackgroundImage")));
			this.m_ocmb_DialMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_DialMode.Dock")));
			this.m_ocmb_DialMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ocmb_DialMode.Enabled = ((bool)(resources.GetObject("m_ocmb_DialMode.Enabled")));
			this.m_ocmb_DialMode.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_DialMode.Font")));
			this.m_ocmb_DialMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_DialMode.ImeMode")));
			this.m_ocmb_DialMode.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_DialMode.IntegralHeight")));
			this.m_ocmb_DialMode.ItemHeight = ((int)(resources.GetObject("m_ocmb_DialMode.ItemHeight")));
			this.m_ocmb_DialMode.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_DialMode.Location")));
			this.m_ocmb_DialMode.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_DialMode.MaxDropDownItems")));
			this.m_ocmb_DialMode.MaxLength = ((int)(resources.GetObject("m_ocmb_DialMode.MaxLength")));
			this.m_ocmb_DialMode.Name = "m_ocmb_DialMode";
			this.m_ocmb_DialMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_DialMode.RightToLeft")));
			this.m_ocmb_DialMode.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_DialMode.Size")));
			this.m_ocmb_DialMode.Sorted = true;
			this.m_ocmb_DialMode.TabIndex = ((int)(resources.GetObject("m_ocmb_DialMode.TabIndex")));
			this.m_ocmb_DialMode.Tag = "DIALMODE";
			this.m_ocmb_DialMode.Text = resources.GetString("m_ocmb_DialMode.Text");
			this.m_ocmb_DialMode.Visible = ((bool)(resources.GetObject("m_ocmb_DialMode.Visible")));
			// 
			// m_olbl_DialMode
			// 
			this.m_olbl_DialMode.AccessibleDescription = resources.GetString("m_olbl_DialMode.AccessibleDescription");
			this.m_olbl_DialMode.AccessibleName = resources.GetString("m_olbl_DialMode.AccessibleName");
			this.m_olbl_DialMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_DialMode.Anchor")));
			this.m_olbl_DialMode.AutoSize = ((bool)(resources.GetObject("m_olbl_DialMode.AutoSize")));
			this.m_olbl_DialMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_DialMode.Dock")));
			this.m_olbl_DialMode.Enabled = ((bool)(resources.GetObject("m_olbl_DialMode.Enabled")));
			this.m_olbl_DialMode.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_DialMode.Font")));
			this.m_olbl_DialMode.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_DialMode.Image")));
			this.m_olbl_DialMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_DialMode.ImageAlign")));
			this.m_olbl_DialMode.ImageIndex = ((int)(resources.GetObject("m_olbl_DialMode.ImageIndex")));
			this.m_olbl_DialMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_DialMode.ImeMode")));
			this.m_olbl_DialMode.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_DialMode.Location")));
			this.m_olbl_DialMode.Name = "m_olbl_DialMode";
			this.m_olbl_DialMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_DialMode.RightToLeft")));
			this.m_olbl_DialMode.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_DialMode.Size")));
			this.m_olbl_DialMode.TabIndex = ((int)(resources.GetObject("m_olbl_DialMode.TabIndex")));
			this.m_olbl_DialMode.Text = resources.GetString("m_olbl_DialMode.Text");
			this.m_olbl_DialMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_DialMode.TextAlign")));
			this.m_olbl_DialMode.Visible = ((bool)(resources.GetObject("m_olbl_DialMode.Visible")));
			// 
			// m_oDefaultINITDeINIT
			// 
			this.m_oDefaultINITDeINIT.AccessibleDescription = resources.GetString("m_oDefaultINITDeINIT.AccessibleDescription");
			this.m_oDefaultINITDeINIT.AccessibleName = resources.GetString("m_oDefaultINITDeINIT.AccessibleName");
			this.m_oDefaultINITDeINIT.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oDefaultINITDeINIT.Anchor")));
			this.m_oDefaultINITDeINIT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oDefaultINITDeINIT.BackgroundImage")));
			this.m_oDefaultINITDeINIT.Controls.Add(this.m_otxt_DeInit);
			this.m_oDefaultINITDeINIT.Controls.Add(this.m_olbl_DeInit);
			this.m_oDefaultINITDeINIT.Controls.Add(this.m_otxt_Init);
			this.m_oDefaultINITDeINIT.Controls.Add(this.m_olbl_Init);
			this.m_oDefaultINITDeINIT.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDefaultINITDeINIT.Dock")));
			this.m_oDefaultINITDeINIT.Enabled = ((bool)(resources.GetObject("m_oDefaultINITDeINIT.Enabled")));
			this.m_oDefaultINITDeINIT.Font = ((System.Drawing.Font)(resources.GetObject("m_oDefaultINITDeINIT.Font")));
			this.m_oDefaultINITDeINIT.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDefaultINITDeINIT.ImeMode")));
			this.m_oDefaultINITDeINIT.Location = ((System.Drawing.Point)(resources.GetObject("m_oDefaultINITDeINIT.Location")));
			this.m_oDefaultINITDeINIT.Name = "m_oDefaultINITDeINIT";
			this.m_oDefaultINITDeINIT.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDefaultINITDeINIT.RightToLeft")));
			this.m_oDefaultINITDeINIT.Size = ((System.Drawing.Size)(resources.GetObject("m_oDefaultINITDeINIT.Size")));
			this.m_oDefaultINITDeINIT.TabIndex = ((int)(resources.GetObject("m_oDefaultINITDeINIT.TabIndex")));
			this.m_oDefaultINITDeINIT.TabStop = false;
			this.m_oDefaultINITDeINIT.Text = resources.GetString("m_oDefaultINITDeINIT.Text");
			this.m_oDefaultINITDeINIT.Visible = ((bool)(resources.GetObject("m_oDefaultINITDeINIT.Visible")));
			// 
			// m_otxt_DeInit
			// 
			this.m_otxt_DeInit.AccessibleDescription = resources.GetString("m_otxt_DeInit.AccessibleDescription");
			this.m_otxt_DeInit.AccessibleName = resources.GetString("m_otxt_DeInit.AccessibleName");
			this.m_otxt_DeInit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_DeInit.Anchor")));
			this.m_otxt_DeInit.AutoSize = ((bool)(resources.GetObject("m_otxt_DeInit.AutoSize")));
			this.m_otxt_DeInit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_DeInit.BackgroundImage")));
			this.m_otxt_DeInit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_DeInit.Dock")));
			this.m_otxt_DeInit.Enabled = ((bool)(resources.GetObject("m_otxt_DeInit.Enabled")));
			this.m_otxt_DeInit.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_DeInit.Font")));
			this.m_otxt_DeInit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_DeInit.ImeMode")));
			this.m_otxt_DeInit.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_DeInit.Location")));
			this.m_otxt_DeInit.MaxLength = ((int)(resources.GetObject("m_otxt_DeInit.MaxLength")));
			this.m_otxt_DeInit.Multiline = ((bool)(resources.GetObject("m_otxt_DeInit.Multiline")));
			this.m_otxt_DeInit.Name = "m_otxt_DeInit";
			this.m_otxt_DeInit.PasswordChar = ((char)(resources.GetObject("m_otxt_DeInit.PasswordChar")));
			this.m_otxt_DeInit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_DeInit.RightToLeft")));
			this.m_otxt_DeInit.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_DeInit.ScrollBars")));
			this.m_otxt_DeInit.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_DeInit.Size")));
			this.m_otxt_DeInit.TabIndex = ((int)(resources.GetObject("m_otxt_DeInit.TabIndex")));
			this.m_otxt_DeInit.Tag = "DEINIT";
			this.m_otxt_DeInit.Text = resources.GetString("m_otxt_DeInit.Text");
			this.m_otxt_DeInit.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_DeInit.TextAlign")));
			this.m_otxt_DeInit.Visible = ((bool)(resources.GetObject("m_otxt_DeInit.Visible")));
			this.m_otxt_DeInit.WordWrap = ((bool)(resources.GetObject("m_otxt_DeInit.WordWrap")));
			// 
			// m_olbl_DeInit
			// 
			this.m_olbl_DeInit.AccessibleDescription = resources.GetString("m_olbl_DeInit.AccessibleDescription");
			this.m_olbl_DeInit.AccessibleName = resources.GetString("m_olbl_DeInit.AccessibleName");
			this.m_olbl_DeInit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_DeInit.Anchor")));
			this.m_olbl_DeInit.AutoSize = ((bool)(resources.GetObject("m_olbl_DeInit.AutoSize")));
			this.m_olbl_DeInit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_DeInit.Dock")));
			this.m_olbl_DeInit.Enabled = ((bool)(resources.GetObject("m_olbl_DeInit.Enabled")));
			this.m_olbl_DeInit.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_DeInit.Font")));
			this.m_olbl_DeInit.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_DeInit.Image")));
			this.m_olbl_DeInit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_DeInit.ImageAlign")));
			this.m_olbl_DeInit.ImageIndex = ((int)(resources.GetObject("m_olbl_DeInit.ImageIndex")));
			this.m_olbl_DeInit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_DeInit.ImeMode")));
			this.m_olbl_DeInit.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_DeInit.Location")));
			this.m_olbl_DeInit.Name = "m_olbl_DeInit";
			this.m_olbl_DeInit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_DeInit.RightToLeft")));
			this.m_olbl_DeInit.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_DeInit.Size")));
			this.m_olbl_DeInit.TabIndex = ((int)(resources.GetObject("m_olbl_DeInit.TabIndex")));
			this.m_olbl_DeInit.Text = resources.GetString("m_olbl_DeInit.Text");
			this.m_olbl_DeInit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_DeInit.TextAlign")));
			this.m_olbl_DeInit.Visible = ((bool)(resources.GetObject("m_olbl_DeInit.Visible")));
			// 
			// m_otxt_Init
			// 
			this.m_otxt_Init.AccessibleDescription = resources.GetString("m_otxt_Init.AccessibleDescription");
			this.m_otxt_Init.AccessibleName = resources.GetString("m_otxt_Init.AccessibleName");
			this.m_otxt_Init.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Init.Anchor")));
			this.m_otxt_Init.AutoSize = ((bool)(resources.GetObject("m_otxt_Init.AutoSize")));
			this.m_otxt_Init.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Init.BackgroundImage")));
			this.m_otxt_Init.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Init.Dock")));
			this.m_otxt_Init.Enabled = ((bool)(resources.GetObject("m_otxt_Init.Enabled")));
			this.m_otxt_Init.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Init.Font")));
			this.m_otxt_Init.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Init.ImeMode")));
			this.m_otxt_Init.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Init.Location")));
			this.m_otxt_Init.MaxLength = ((int)(resources.GetObject("m_otxt_Init.MaxLength")));
			this.m_otxt_Init.Multiline = ((bool)(resources.GetObject("m_otxt_Init.Multiline")));
			this.m_otxt_Init.Name = "m_otxt_Init";
			this.m_otxt_Init.PasswordChar = ((char)(resources.GetObject("m_otxt_Init.PasswordChar")));
			this.m_otxt_Init.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Init.RightToLeft")));
			this.m_otxt_Init.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Init.ScrollBars")));
			this.m_otxt_Init.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Init.Size")));
			this.m_otxt_Init.TabIndex = ((int)(resources.GetObject("m_otxt_Init.TabIndex")));
			this.m_otxt_Init.Tag = "INIT";
			this.m_otxt_Init.Text = resources.GetString("m_otxt_Init.Text");
			this.m_otxt_Init.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Init.TextAlign")));
			this.m_otxt_Init.Visible = ((bool)(resources.GetObject("m_otxt_Init.Visible")));
			this.m_otxt_Init.WordWrap = ((bool)(resources.GetObject("m_otxt_Init.WordWrap")));
			this.m_otxt_Init.EnabledChanged += new System.EventHandler(this.m_otxt_Init_EnabledChanged);
			// 
			// m_olbl_Init
			// 
			this.m_olbl_Init.AccessibleDescription = resources.GetString("m_olbl_Init.AccessibleDescription");
			this.m_olbl_Init.AccessibleName = resources.GetString("m_olbl_Init.AccessibleName");
			this.m_olbl_Init.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Init.Anchor")));
			this.m_olbl_Init.AutoSize = ((bool)(resources.GetObject("m_olbl_Init.AutoSize")));
			this.m_olbl_Init.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Init.Dock")));
			this.m_olbl_Init.Enabled = ((bool)(resources.GetObject("m_olbl_Init.Enabled")));
			this.m_olbl_Init.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Init.Font")));
			this.m_olbl_Init.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Init.Image")));
			this.m_olbl_Init.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Init.ImageAlign")));
			this.m_olbl_Init.ImageIndex = ((int)(resources.GetObject("m_olbl_Init.ImageIndex")));
			this.m_olbl_Init.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Init.ImeMode")));
			this.m_olbl_Init.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Init.Location")));
			this.m_olbl_Init.Name = "m_olbl_Init";
			this.m_olbl_Init.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Init.RightToLeft")));
			this.m_olbl_Init.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Init.Size")));
			this.m_olbl_Init.TabIndex = ((int)(resources.GetObject("m_olbl_Init.TabIndex")));
			this.m_olbl_Init.Text = resources.GetString("m_olbl_Init.Text");
			this.m_olbl_Init.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Init.TextAlign")));
			this.m_olbl_Init.Visible = ((bool)(resources.GetObject("m_olbl_Init.Visible")));
			// 
			// m_ochk_DefaultInit
			// 
			this.m_ochk_DefaultInit.AccessibleDescription = resources.GetString("m_ochk_DefaultInit.AccessibleDescription");
			this.m_ochk_DefaultInit.AccessibleName = resources.GetString("m_ochk_DefaultInit.AccessibleName");
			this.m_ochk_DefaultInit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ochk_DefaultInit.Anchor")));
			this.m_ochk_DefaultInit.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_ochk_DefaultInit.Appearance")));
			this.m_ochk_DefaultInit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ochk_DefaultInit.BackgroundImage")));
			this.m_ochk_DefaultInit.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_DefaultInit.CheckAlign")));
			this.m_ochk_DefaultInit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ochk_DefaultInit.Dock")));
			this.m_ochk_DefaultInit.Enabled = ((bool)(resources.GetObject("m_ochk_DefaultInit.Enabled")));
			this.m_ochk_DefaultInit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_ochk_DefaultInit.FlatStyle")));
			this.m_ochk_DefaultInit.Font = ((System.Drawing.Font)(resources.GetObject("m_ochk_DefaultInit.Font")));
			this.m_ochk_DefaultInit.Image = ((System.Drawing.Image)(resources.GetObject("m_ochk_DefaultInit.Image")));
			this.m_ochk_DefaultInit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_DefaultInit.ImageAlign")));
			this.m_ochk_DefaultInit.ImageIndex = ((int)(resources.GetObject("m_ochk_DefaultInit.ImageIndex")));
			this.m_ochk_DefaultInit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ochk_DefaultInit.ImeMode")));
			this.m_ochk_DefaultInit.Location = ((System.Drawing.Point)(resources.GetObject("m_ochk_DefaultInit.Location")));
			this.m_ochk_DefaultInit.Name = "m_ochk_DefaultInit";
			this.m_ochk_DefaultInit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ochk_DefaultInit.RightToLeft")));
			this.m_ochk_DefaultInit.Size = ((System.Drawing.Size)(resources.GetObject("m_ochk_DefaultInit.Size")));
			this.m_ochk_DefaultInit.TabIndex = ((int)(resources.GetObject("m_ochk_DefaultInit.TabIndex")));
			this.m_ochk_DefaultInit.Tag = "DEFAULTINIT";
			this.m_ochk_DefaultInit.Text = resources.GetString("m_ochk_DefaultInit.Text");
			this.m_ochk_DefaultInit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_ochk_DefaultInit.TextAlign")));
			this.m_ochk_DefaultInit.Visible = ((bool)(resources.GetObject("m_ochk_DefaultInit.Visible")));
			this.m_ochk_DefaultInit.CheckedChanged += new System.EventHandler(this.m_ochk_DefaultInit_CheckedChanged);
			// 
			// m_ogrp_ModemType
			// 
			this.m_ogrp_ModemType.AccessibleDescription = resources.GetString("m_ogrp_ModemType.AccessibleDescription");
			this.m_ogrp_ModemType.AccessibleName = resources.GetString("m_ogrp_ModemType.AccessibleName");
			this.m_ogrp_ModemType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_ModemType.Anchor")));
			this.m_ogrp_ModemType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_ModemType.BackgroundImage")));
			this.m_ogrp_ModemType.Controls.Add(this.m_ocmb_ModemType);
			this.m_ogrp_ModemType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_ModemType.Dock")));
			this.m_ogrp_ModemType.Enabled = ((bool)(resources.GetObject("m_ogrp_ModemType.Enabled")));
			this.m_ogrp_ModemType.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_ModemType.Font")));
			this.m_ogrp_ModemType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_ModemType.ImeMode")));
			this.m_ogrp_ModemType.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_ModemType.Location")));
			this.m_ogrp_ModemType.Name = "m_ogrp_ModemType";
			this.m_ogrp_ModemType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_ModemType.RightToLeft")));
			this.m_ogrp_ModemType.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_ModemType.Size")));
			this.m_ogrp_ModemType.TabIndex = ((int)(resources.GetObject("m_ogrp_ModemType.TabIndex")));
			this.m_ogrp_ModemType.TabStop = false;
			this.m_ogrp_ModemType.Text = resources.GetString("m_ogrp_ModemType.Text");
			this.m_ogrp_ModemType.Visible = ((bool)(resources.GetObject("m_ogrp_ModemType.Visible")));
			// 
			// m_ocmb_ModemType
			// 
			this.m_ocmb_ModemType.AccessibleDescription = resources.GetString("m_ocmb_ModemType.AccessibleDescription");
			this.m_ocmb_ModemType.AccessibleName = resources.GetString("m_ocmb_ModemType.AccessibleName");
			this.m_ocmb_ModemType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ocmb_ModemType.Anchor")));
			this.m_ocmb_ModemType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ocmb_ModemType.BackgroundImage")));
			this.m_ocmb_ModemType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ocmb_ModemType.Dock")));
			this.m_ocmb_ModemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_ocmb_ModemType.Enabled = ((bool)(resources.GetObject("m_ocmb_ModemType.Enabled")));
			this.m_ocmb_ModemType.Font = ((System.Drawing.Font)(resources.GetObject("m_ocmb_ModemType.Font")));
			this.m_ocmb_ModemType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ocmb_ModemType.ImeMode")));
			this.m_ocmb_ModemType.IntegralHeight = ((bool)(resources.GetObject("m_ocmb_ModemType.IntegralHeight")));
			this.m_ocmb_ModemType.ItemHeight = ((int)(resources.GetObject("m_ocmb_ModemType.ItemHeight")));
			this.m_ocmb_ModemType.Location = ((System.Drawing.Point)(resources.GetObject("m_ocmb_ModemType.Location")));
			this.m_ocmb_ModemType.MaxDropDownItems = ((int)(resources.GetObject("m_ocmb_ModemType.MaxDropDownItems")));
			this.m_ocmb_ModemType.MaxLength = ((int)(resources.GetObject("m_ocmb_ModemType.MaxLength")));
			this.m_ocmb_ModemType.Name = "m_ocmb_ModemType";
			this.m_ocmb_ModemType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ocmb_ModemType.RightToLeft")));
			this.m_ocmb_ModemType.Size = ((System.Drawing.Size)(resources.GetObject("m_ocmb_ModemType.Size")));
			this.m_ocmb_ModemType.Sorted = true;
			this.m_ocmb_ModemType.TabIndex = ((int)(resources.GetObject("m_ocmb_ModemType.TabIndex")));
			this.m_ocmb_ModemType.Text = resources.GetString("m_ocmb_ModemType.Text");
			this.m_ocmb_ModemType.Visible = ((bool)(resources.GetObject("m_ocmb_ModemType.Visible")));
			this.m_ocmb_ModemType.SelectedIndexChanged += new System.EventHandler(this.m_ocmb_ModemType_SelectedIndexChanged);
			// 
			// m_oCanel
			// 
			this.m_oCanel.AccessibleDescription = resources.GetString("m_oCanel.AccessibleDescription");
			this.m_oCanel.AccessibleName = resources.GetString("m_oCanel.AccessibleName");
			this.m_oCanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCanel.Anchor")));
			this.m_oCanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCanel.BackgroundImage")));
			this.m_oCanel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_oCanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCanel.Dock")));
			this.m_oCanel.Enabled = ((bool)(resources.GetObject("m_oCanel.Enabled")));
			this.m_oCanel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oCanel.FlatStyle")));
			this.m_oCanel.Font = ((System.Drawing.Font)(resources.GetObject("m_oCanel.Font")));
			this.m_oCanel.Image = ((System.Drawing.Image)(resources.GetObject("m_oCanel.Image")));
			this.m_oCanel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCanel.ImageAlign")));
			this.m_oCanel.ImageIndex = ((int)(resources.GetObject("m_oCanel.ImageIndex")));
			this.m_oCanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCanel.ImeMode")));
			this.m_oCanel.Location = ((System.Drawing.Point)(resources.GetObject("m_oCanel.Location")));
			this.m_oCanel.Name = "m_oCanel";
			this.m_oCanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCanel.RightToLeft")));
			this.m_oCanel.Size = ((System.Drawing.Size)(resources.GetObject("m_oCanel.Size")));
			this.m_oCanel.TabIndex = ((int)(resources.GetObject("m_oCanel.TabIndex")));
			this.m_oCanel.Text = resources.GetString("m_oCanel.Text");
			this.m_oCanel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCanel.TextAlign")));
			this.m_oCanel.Visible = ((bool)(resources.GetObject("m_oCanel.Visible")));
			this.m_oCanel.Click += new System.EventHandler(this.m_oCanel_Click);
			// 
			// m_oOK
			// 
			this.m_oOK.AccessibleDescription = resources.GetString("m_oOK.AccessibleDescription");
			this.m_oOK.AccessibleName = resources.GetString("m_oOK.AccessibleName");
			this.m_oOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOK.Anchor")));
			this.m_oOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOK.BackgroundImage")));
			this.m_oOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_oOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOK.Dock")));
			this.m_oOK.Enabled = ((bool)(resources.GetObject("m_oOK.Enabled")));
			this.m_oOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oOK.FlatStyle")));
			this.m_oOK.Font = ((System.Drawing.Font)(resources.GetObject("m_oOK.Font")));
			this.m_oOK.Image = ((System.Drawing.Image)(resources.GetObject("m_oOK.Image")));
			this.m_oOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOK.ImageAlign")));
			this.m_oOK.ImageIndex = ((int)(resources.GetObject("m_oOK.ImageIndex")));
			this.m_oOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOK.ImeMode")));
			this.m_oOK.Location = ((System.Drawing.Point)(resources.GetObject("m_oOK.Location")));
			this.m_oOK.Name = "m_oOK";
			this.m_oOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOK.RightToLeft")));
			this.m_oOK.Size = ((System.Drawing.Size)(resources.GetObject("m_oOK.Size")));
			this.m_oOK.TabIndex = ((int)(resources.GetObject("m_oOK.TabIndex")));
			this.m_oOK.Text = resources.GetString("m_oOK.Text");
			this.m_oOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOK.TextAlign")));
			this.m_oOK.Visible = ((bool)(resources.GetObject("m_oOK.Visible")));
			this.m_oOK.Click += new System.EventHandler(this.OK_Click);
			// 
			// m_oDefaultConfiguration
			// 
			this.m_oDefaultConfiguration.AccessibleDescription = resources.GetString("m_oDefaultConfiguration.AccessibleDescription");
			this.m_oDefaultConfiguration.AccessibleName = resources.GetString("m_oDefaultConfiguration.AccessibleName");
			this.m_oDefaultConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oDefaultConfiguration.Anchor")));
			this.m_oDefaultConfiguration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oDefaultConfiguration.BackgroundImage")));
			this.m_oDefaultConfiguration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oDefaultConfiguration.Dock")));
			this.m_oDefaultConfiguration.Enabled = ((bool)(resources.GetObject("m_oDefaultConfiguration.Enabled")));
			this.m_oDefaultConfiguration.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oDefaultConfiguration.FlatStyle")));
			this.m_oDefaultConfiguration.Font = ((System.Drawing.Font)(resources.GetObject("m_oDefaultConfiguration.Font")));
			this.m_oDefaultConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("m_oDefaultConfiguration.Image")));
			this.m_oDefaultConfiguration.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oDefaultConfiguration.ImageAlign")));
			this.m_oDefaultConfiguration.ImageIndex = ((int)(resources.GetObject("m_oDefaultConfiguration.ImageIndex")));
			this.m_oDefaultConfiguration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oDefaultConfiguration.ImeMode")));
			this.m_oDefaultConfiguration.Location = ((System.Drawing.Point)(resources.GetObject("m_oDefaultConfiguration.Location")));
			this.m_oDefaultConfiguration.Name = "m_oDefaultConfiguration";
			this.m_oDefaultConfiguration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oDefaultConfiguration.RightToLeft")));
			this.m_oDefaultConfiguration.Size = ((System.Drawing.Size)(resources.GetObject("m_oDefaultConfiguration.Size")));
			this.m_oDefaultConfiguration.TabIndex = ((int)(resources.GetObject("m_oDefaultConfiguration.TabIndex")));
			this.m_oDefaultConfiguration.Text = resources.GetString("m_oDefaultConfiguration.Text");
			this.m_oDefaultConfiguration.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oDefaultConfiguration.TextAlign")));
			this.m_oDefaultConfiguration.Visible = ((bool)(resources.GetObject("m_oDefaultConfiguration.Visible")));
			this.m_oDefaultConfiguration.Click += new System.EventHandler(this.m_oDefaultConfiguration_Click);
			// 
			// CModemDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.m_oCanel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oDefaultConfiguration);
			this.Controls.Add(this.m_oCanel);
			this.Controls.Add(this.m_oOK);
			this.Controls.Add(this.m_oModemConfiguration);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CModemDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.CModemDialog_Load);
			this.m_oModemConfiguration.ResumeLayout(false);
			this.m_oModemParameters.ResumeLayout(false);
			this.m_oDefaultINITDeINIT.ResumeLayout(false);
			this.m_ogrp_ModemType.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Component Designer generated code
		private void m_ocmb_Line_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The line combo is a DropDownList filled from resources, so this compares the exact
			// item text with PBX.
			if(m_ocmb_Line.SelectedItem.ToString() == PBX)
			{
				m_otxt_Prefix.Enabled = true;
			}
			else
			{
				m_otxt_Prefix.Enabled = false;
			}
		}

		private void m_ochk_DefaultInit_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_ochk_DefaultInit.Checked)
			{
				// Changing Enabled on the init box raises its EnabledChanged event, which updates
				// the default-configuration button to match.
				m_otxt_DeInit.Enabled = false;
				m_otxt_Init.Enabled = false;
			}
			else
			{
				m_otxt_DeInit.Enabled = true;
				m_otxt_Init.Enabled = true;
			}
		}

		/// <summary>
		/// True for the two named ISDN modem types, or for any type whose ISDN box is in use and
		/// checked. The flag is tested next to Visible because Visible reads false while the form
		/// itself is not yet shown.
		/// </summary>
		private bool IsISDN(string sModemName)
		{
			if(sModemName == COtherEnums.MT_AT2000ISDN || 
				sModemName == COtherEnums.MT_ELSA_MICROLINK  || 
				((m_ochk_ISDN.Visible || m_bUseISDNCheckBox) && m_ochk_ISDN.Checked))
				return true;
			return false;
		}

		#region Control Events
		private void CheckData(string sModemName)
		{

			// Falls back to the tone-dialing entry, otherwise to the first item; an empty list
			// leaves the selection null.
			if (m_ocmb_DialMode.SelectedItem == null)
			{
				if (m_ocmb_DialMode.Items.Contains(m_sToneDialing))
					m_ocmb_DialMode.SelectedItem = m_sToneDialing;
				else
				{
					if (m_ocmb_DialMode.Items.Count>0)
						m_ocmb_DialMode.SelectedIndex=0;
				}

			}

			// Same fallback for the line, preferring PBX.
			if (m_ocmb_Line.SelectedItem == null)
			{
				if (m_ocmb_Line.Items.Contains(PBX))
					m_ocmb_Line.SelectedItem = PBX;
				else
				{
					if (m_ocmb_Line.Items.Count>0)
						m_ocmb_Line.SelectedIndex=0;
				}

			}

			// With a modem name, the layout follows IsISDN: ISDN hides the dial-mode and line rows
			// and makes the prefix visible and editable. A non-ISDN result leaves the prefix's
			// state as the line handler set it.
			if(sModemName != null)
			{
				// change format by ISDN modem
				bool bIsISDN = IsISDN(sModemName);

				m_olbl_DialMode.Visible = !bIsISDN;
				m_ocmb_DialMode.Visible = !bIsISDN;

				if(bIsISDN)
				{
					m_olbl_Prefix.Visible = true;
					m_otxt_Prefix.Visible = true;
					m_otxt_Prefix.Enabled = true;
				}

				m_olbl_Line.Visible = !bIsISDN;
				m_ocmb_Line.Visible = !bIsISDN;
			}
		}

		private void m_ocmb_ModemType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SetModemConfigString gets the list holding only the init box, plus the display text
			// of the type, not its internal name.
			CModemConstants oModemConst = new CModemConstants(m_oEnv);
			ArrayList oArrFieldsMaster = new ArrayList();
			oArrFieldsMaster.Clear();
			oArrFieldsMaster.Add(m_otxt_Init);

			string sModemName = m_oEnumsTranslator.TranslateEnums(m_ocmb_ModemType.SelectedItem.ToString(), ModemTypeEnum, false);
			// The fields still show the previous modem's values here, so they are saved under that
			// modem's key before the new modem's values replace them.
			if(m_sOldModem != null && m_sOldModem != sModemName)
			{
				OldModemParameters(m_sOldModem);
			}
			m_sOldModem = sModemName;

			// OK_Click calls with both arguments null. By then m_sOldModem already equals the
			// current name, so this saves the current fields once and skips reloading them.
			if(sender == null && e == null)
			{
				// first active
				OldModemParameters(sModemName);
				return;
			}
			else if(!LoadModemParameters(sModemName))
				oModemConst.SetModemConfigString(m_ocmb_ModemType.SelectedItem.ToString(), oArrFieldsMaster);

			// Re-evaluates the default-configuration button for the new type, because the init
			// box's Enabled may not have changed.
			m_otxt_Init_EnabledChanged(null, null);
		}

		private void CModemDialog_Load(object sender, System.EventArgs e)
		{
			// Replaces the resource caption with the environment's general caption.
			this.Text = m_oEnv.m_sGeneralCaption;
			LoadDefaultSetting();
			m_otxt_Init_EnabledChanged(null, null);
		}

		private void OldModemParameters(string sModemName)
		{
			try
			{
				// Writes only to the environment settings. The options file is written by
				// OK_Click, and any exception here is swallowed, so nothing is stored for that
				// modem.
				string sModemParameters = ModemParameters + sModemName;
				string sModemData = null;

				string sTemp = null;
				if(m_ochk_DefaultInit.Checked)
					sTemp = "TRUE";
				else
					sTemp = "FALSE";
				// Stored form is field/value pairs joined by commas, e.g.
				// "m_ochk_DefaultInit/TRUE,m_otxt_Init/ATZ,m_otxt_DeInit/,...,m_ochk_ISDN/FALSE".
				// Values are not escaped. A ',' inside a value is rejoined on load, but '/' is not supported.
				sModemData = "m_ochk_DefaultInit/" + sTemp + ",";

				sTemp = this.m_oHelperClass.SafeTrim(m_otxt_Init.Text);
				sModemData = sModemData + "m_otxt_Init/" + sTemp + ",";
				sTemp = this.m_oHelperClass.SafeTrim(m_otxt_DeInit.Text);
				sModemData = sModemData + "m_otxt_DeInit/" + sTemp + ",";

				// The dial mode is stored as its internal name, so it survives a change of display
				// language; the line is stored as its item text.
				sTemp = m_oEnumsTranslator.TranslateEnums(m_ocmb_DialMode.SelectedItem.ToString(), DialModeEnum, false);
				sModemData = sModemData + "m_ocmb_DialMode/" + sTemp + ",";
				
				sTemp = this.m_oHelperClass.SafeTrim(m_otxt_Prefix.Text);
				sModemData = sModemData + "m_otxt_Prefix/" + sTemp + ",";

				sTemp = this.m_oHelperClass.SafeTrim(m_ocmb_Line.SelectedItem.ToString());
				sModemData = sModemData + "m_ocmb_Line/" + sTemp + ",";

				if(m_ochk_ISDN.Checked)
					sTemp = "TRUE";
				else
					sTemp = "FALSE";
				sModemData = sModemData + "m_ochk_ISDN/" + sTemp;

				m_oEnv.UpdateSetting(sModemParameters, sModemData);
			}catch(Exception){}
		}

		/// <summary>
		/// Fills the fields from a parsed options file without touching the modem type or ISDN box.
		/// A dial mode or line that matches no combo item leaves the current selection unchanged.
		/// </summary>
		public void LoadCMSData(COptionFileParser oOptionsParser)
		{
			string sTemp = m_oEnumsTranslator.TranslateEnums(oOptionsParser.RemoteConnectionParams.DialModeValue, DialModeEnum, true);
			m_otxt_Init.Text = oOptionsParser.RemoteConnectionParams.InitValue;
			m_otxt_DeInit.Text = oOptionsParser.RemoteConnectionParams.DEINITValue;
			m_otxt_Prefix.Text = oOptionsParser.RemoteConnectionParams.DialPrefixValue;
			if(m_ocmb_DialMode.Items.Contains(sTemp))
				m_ocmb_DialMode.SelectedItem = sTemp;
			if(m_ocmb_Line.Items.Contains(oOptionsParser.RemoteConnectionParams.LineValue.ToUpper()))
				m_ocmb_Line.SelectedItem = oOptionsParser.RemoteConnectionParams.LineValue.ToUpper();
			// Only a value that upper-cases to OFF clears the default-init box; any other value,
			// including an empty one, checks it.
			if(oOptionsParser.RemoteConnectionParams.DefaultInitValue.ToUpper() == OFF)
				m_ochk_DefaultInit.Checked = false;
			else
				m_ochk_DefaultInit.Checked = true;
		}

		/// <summary>
		/// Returns true only when stored data was found and parsed. The caller treats false as a
		/// cue to fill the init string from the modem's defaults.
		/// </summary>
		private bool LoadModemParameters(string sModemName)
		{
			bool bRes = false;
			try
			{
				string sModemParameters = ModemParameters + sModemName;
				string sModemData = null;
				if(m_oEnv.GetSetting(sModemParameters) != null)
					sModemData = ((object)m_oEnv.GetSetting(sModemParameters)).ToString();

				// Set before parsing, so the ISDN box's CheckedChanged handler, which is raised
				// when the stored flag is applied, already sees whether the box is in use.
				if(sModemName == COtherEnums.MT_OTHER)
				{
					m_bUseISDNCheckBox = true;
					m_ochk_ISDN.Visible = true;
				}
				else
				{
					m_bUseISDNCheckBox = false;
					m_ochk_ISDN.Visible = false;
				}

				if(sModemData != null)
				{
					// Example: "m_otxt_Init/AT&F,S0=0,m_otxt_DeInit/" splits into three pieces;
					// "S0=0" has no '/', so it is joined back, giving m_otxt_Init = "AT&F,S0=0"
					// and m_otxt_DeInit = "".
					string[] oAllSetting = sModemData.Split(',');
					int iCounter = 0;		
					string[] oConfig;
					string sField,sValue;
					bRes = true;
					for(iCounter=0; iCounter< oAllSetting.Length; iCounter++)
					{
						// Pieces without '/' belong to the previous value, which contained a ','.
						string sEntry = oAllSetting[iCounter];
						while(iCounter + 1 < oAllSetting.Length && oAllSetting[iCounter + 1].IndexOf('/') < 0)
							sEntry = sEntry + "," + oAllSetting[++iCounter];
						oConfig = sEntry.Split('/');
						sField = this.m_oHelperClass.SafeTrim(oConfig[0]);
						sValue = this.m_oHelperClass.SafeTrim(oConfig[1]);
						string sTempValue = null;

						// Unknown field names are skipped. If the first piece has no '/', reading
						// oConfig[1] throws, and the catch resets every field.
						switch(sField)
						{
							case "m_ochk_ISDN":
								if(sValue == "TRUE")
									m_ochk_ISDN.Checked = true;
								else
									m_ochk_ISDN.Checked = false;
								break;
							case "m_ochk_DefaultInit":
								if(sValue == "TRUE")
									m_ochk_DefaultInit.Checked = true;
								else
									m_ochk_DefaultInit.Checked = false;
								break;
							case "m_otxt_Init":
								m_otxt_Init.Text = sValue;
								break;
							case "m_otxt_DeInit":
								m_otxt_DeInit.Text = sValue;
								break;
							case "m_ocmb_DialMode":
								// A stored dial mode that no longer maps to an item falls back to
								// the first item, as does an unknown line value.
								sTempValue = m_oEnumsTranslator.TranslateEnums(sValue, DialModeEnum, true);
								if(m_ocmb_DialMode.Items.Contains(sTempValue))
									m_ocmb_DialMode.SelectedItem = sTempValue;
								else
									m_ocmb_DialMode.SelectedIndex = 0;
								break;
							case "m_otxt_Prefix":
								m_otxt_Prefix.Text = sValue;
								break;
							case "m_ocmb_Line":
								if(m_ocmb_Line.Items.Contains(sValue))
									m_ocmb_Line.SelectedItem = sValue;
								else
									m_ocmb_Line.SelectedIndex = 0;
								break;
						}
					}
				}
				else
				{
					// No stored values: default init on, empty strings, tone dialing and PBX where
					// available.
					m_ochk_ISDN.Checked = false;
					m_ochk_DefaultInit.Checked = true;
					m_otxt_Init.Text = "";
					m_otxt_DeInit.Text = "";
					if (m_ocmb_DialMode.Items.Contains(m_sToneDialing))
						m_ocmb_DialMode.SelectedItem = m_sToneDialing;
					else
					{
						if (m_ocmb_DialMode.Items.Count>0)
							m_ocmb_DialMode.SelectedIndex=0;
					}
									
					if (m_ocmb_Line.Items.Contains(PBX))
						m_ocmb_Line.SelectedItem = PBX;
					else
					{
						if (m_ocmb_Line.Items.Count>0)
							m_ocmb_Line.SelectedIndex=0;
					}

					m_otxt_Prefix.Text = "";
				}
			}
			catch(Exception)
			{
				// Unlike the branch above, this picks the first items directly, without the tone
				// or PBX preference.
				m_ochk_ISDN.Checked = false;
				m_ochk_DefaultInit.Checked = true;
				m_otxt_Init.Text = "";
				m_otxt_DeInit.Text = "";				
				m_ocmb_DialMode.SelectedIndex = 0;
				m_ocmb_Line.SelectedIndex = 0;
				m_otxt_Prefix.Text = "";
				bRes = false;
			}

			// Runs on every path, so the combos always get a selection where possible and the ISDN
			// layout matches the loaded values.
			CheckData(sModemName);

			return bRes;
		}

		private void LoadDefaultSetting()
		{
			try
			{
				// If the lookup or its conversion throws, the catch selects the first modem type
				// instead.
				string sModemType = ((object)m_oEnv.GetSetting(DefaultModemSelected)).ToString();
				if(sModemType != null)
				{
					string v_sTemp = m_oEnumsTranslator.TranslateEnums(sModemType, ModemTypeEnum, true);
					// Changing the selection raises the type-change event, which saves the
					// previously shown modem and loads this one.
					if(m_ocmb_ModemType.Items.Contains(v_sTemp))
						m_ocmb_ModemType.SelectedItem = v_sTemp;
					else
						m_ocmb_ModemType.SelectedIndex = 0;
				}
			}
			catch(Exception)
			{
				m_ocmb_ModemType.SelectedIndex = 0;
			}
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			CXMLReadWrite oXMLRW = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);

			// Must run first, so the fields on screen are saved under the current modem's key
			// before the options file is written.
			m_ocmb_ModemType_SelectedIndexChanged(null, null);
			if(m_ocmb_ModemType.SelectedItem != null)
			{
				string v_sTemp = m_oEnumsTranslator.TranslateEnums(m_ocmb_ModemType.SelectedItem.ToString(), ModemTypeEnum, false);
				m_oEnv.UpdateSetting(DefaultModemSelected, v_sTemp);
			}
		    
			// Persists everything written through UpdateSetting, including values saved earlier
			// when switching modem types.
			oXMLRW.SavePanelOptionsFile(m_oEnv.m_sOptionsFileName);

			this.Close();
		}

		private void m_oCanel_Click(object sender, System.EventArgs e)
		{
			// Skips SavePanelOptionsFile; UpdateSetting calls made while switching types have
			// already run.
			this.Close();
		}

		private void m_oDefaultConfiguration_Click(object sender, System.EventArgs e)
		{
			CModemConstants oModemConst = new CModemConstants(m_oEnv);
			ArrayList oArrFieldsMaster = new ArrayList();
			oArrFieldsMaster.Clear();
			oArrFieldsMaster.Add(m_otxt_Init);
			// Overwrites the init string with the modem's default and clears deinit; the other
			// fields are kept.
			oModemConst.SetModemConfigString(m_ocmb_ModemType.SelectedItem.ToString(), oArrFieldsMaster);
			m_otxt_DeInit.Text = "";
		}

		private void m_otxt_Init_EnabledChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Any modem other than MT_OTHER gets the button only while the init box is
				// editable. If no type is selected, the ToString call throws and the catch uses
				// the init box's state alone.
				if(m_oEnumsTranslator.TranslateEnums(m_ocmb_ModemType.SelectedItem.ToString(),ModemTypeEnum, false) == COtherEnums.MT_OTHER)
					m_oDefaultConfiguration.Enabled = false;
				else
					m_oDefaultConfiguration.Enabled = m_otxt_Init.Enabled;
			}
			catch(Exception)
			{
				m_oDefaultConfiguration.Enabled = m_otxt_Init.Enabled;
			}
		}
		#endregion COntrol Event

		private void m_ochk_ISDN_CheckedChanged(object sender, System.EventArgs e)
		{
			// Acts only while the box is in use, so loading a stored flag for other modem types
			// does not rearrange the layout.
			if(m_ochk_ISDN.Visible || m_bUseISDNCheckBox)
			{
				m_olbl_DialMode.Visible = !m_ochk_ISDN.Checked;
				m_ocmb_DialMode.Visible = !m_ochk_ISDN.Checked;
				m_olbl_Line.Visible = !m_ochk_ISDN.Checked;
				m_ocmb_Line.Visible = !m_ochk_ISDN.Checked;

				if(m_ochk_ISDN.Checked)
				{
					m_olbl_Prefix.Visible = true;
					m_otxt_Prefix.Visible = true;
					m_otxt_Prefix.Enabled = true;
				}
				else
				{
					// Unchecking restores the dial-mode and line rows and lets the line handler
					// decide again whether the prefix is editable.
					m_ocmb_Line_SelectedIndexChanged(null, null);
				}
			}
		}

		private void m_ochk_ISDN_VisibleChanged(object sender, System.EventArgs e)
		{
			// Hiding the box clears its check, so IsISDN and the next save of the current modem's
			// parameters read it as off.
			if(!m_ochk_ISDN.Visible)
			{
				// not ISDN modem
				m_ochk_ISDN.Checked = false;
			}
		}
		#endregion Implementation

		/// <summary>
		/// Internal name of the modem whose values the fields currently show; its parameters are
		/// saved under this name before another modem is loaded.
		/// </summary>
		private string m_sOldModem;
		/// <summary>
		/// Tracks whether the ISDN box applies to the current type; it is tested together with
		/// Visible so the state holds before the form is displayed.
		/// </summary>
		private bool m_bUseISDNCheckBox;
	}
}
