/*
 * A read-only dialog that shows facts about one configuration. The caller fills nine text boxes
 * from a tree node through ConfigInfoNode and the index box through ConfigIndex, then shows the
 * form. The OK button is both the accept and the cancel button, so Enter and Escape both close the
 * dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CConfigInformation : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		private System.Windows.Forms.GroupBox m_ogrp_ConfogInfoGroupBox;
		private System.Windows.Forms.TextBox m_otxtr_GeneratedBy;
		private System.Windows.Forms.Label m_olbl_GeneratedBy;
		private System.Windows.Forms.TextBox m_otxtr_FlashRemaining;
		private System.Windows.Forms.TextBox m_otxtr_FlashUsed;
		private System.Windows.Forms.TextBox m_otxtr_LastActivation;
		private System.Windows.Forms.TextBox m_otxtr_LastUploaded;
		private System.Windows.Forms.TextBox m_otxtr_LastDownloaded;
		private System.Windows.Forms.TextBox m_otxtr_StreamFileName;
		private System.Windows.Forms.TextBox m_otxtr_LastGenerated;
		private System.Windows.Forms.TextBox m_otxtr_PanelDataVersion;
		private System.Windows.Forms.Label m_olbl_FlashRemaining;
		private System.Windows.Forms.Label m_olbl_FlashUsed;
		private System.Windows.Forms.Label m_olbl_LastActivation;
		private System.Windows.Forms.Label m_olbl_LastUploaded;
		private System.Windows.Forms.Label m_olbl_LastDownloaded;
		private System.Windows.Forms.Label m_olbl_StreamFileName;
		private System.Windows.Forms.Label m_olbl_LastGenerated;
		private System.Windows.Forms.Label m_olbl_PanelDataVersion;
		private System.Windows.Forms.Button m_obtn_ok;
		private System.Windows.Forms.Label m_oConfig_Index;
		private System.Windows.Forms.TextBox m_otxt_Index;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
				
		/// <summary>
		/// Passes the environment to the base form; ConfigInfoNode later looks up property names
		/// through the inherited m_oEnv.
		/// </summary>
		public CConfigInformation( CEnvironmentClass oEnv ) : base( oEnv )
		{			
			InitializeComponent();

		}

		/// <summary>
		/// Builds the controls without handing an environment to the base form.
		/// </summary>
		public CConfigInformation()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// The container is released only on an explicit dispose, while the base call runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Write-only. Each text box receives the node property named by the resource text for keys
		/// 67131 to 67139, taken in order. A null node throws NullReferenceException at the first
		/// lookup, before any box changes.
		/// </summary>
		public CTreeNode ConfigInfoNode
		{
			set
			{
				CTreeNode oNode = value;
				m_otxtr_PanelDataVersion.Text = oNode.GetPropertyValue(m_oEnv.GetResource(67131));
				m_otxtr_LastGenerated.Text = oNode.GetPropertyValue(m_oEnv.GetResource(67132));
				m_otxtr_StreamFileName.Text = oNode.GetPropertyValue(m_oEnv.GetResource(67133));
				m_otxtr_LastDownloaded.Text = oNode.GetPropertyValue(m_oEnv.GetResource(67134));
				m_otxtr_LastUploaded.Text = oNode.GetPropertyValue(m_oEnv.GetResource(67135));
				m_otxtr_LastActivation.Text = oNode.GetPropertyValue(m_oEnv.GetResource(67136));
				m_otxtr_FlashUsed.Text = oNode.GetPropertyValue(m_oEnv.GetResource(67137));
				m_otxtr_FlashRemaining.Text = oNode.GetPropertyValue(m_oEnv.GetResource(67138));
				m_otxtr_GeneratedBy.Text = oNode.GetPropertyValue(m_oEnv.GetResource(67139));
			}
		}

		/// <summary>
		/// Config Index.
		/// </summary>
		public byte ConfigIndex
		{
			// Shown in decimal, so the value 7 displays as "7" and any value stays within 0 to
			// 255.
			set
			{
				m_otxt_Index.Text = value.ToString();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_ogrp_ConfogInfoGroupBox = new System.Windows.Forms.GroupBox();
			this.m_otxtr_GeneratedBy = new System.Windows.Forms.TextBox();
			this.m_olbl_GeneratedBy = new System.Windows.Forms.Label();
			this.m_otxtr_FlashRemaining = new System.Windows.Forms.TextBox();
			this.m_otxtr_FlashUsed = new System.Windows.Forms.TextBox();
			this.m_otxtr_LastActivation = new System.Windows.Forms.TextBox();
			this.m_otxtr_LastUploaded = new System.Windows.Forms.TextBox();
			this.m_otxtr_LastDownloaded = new System.Windows.Forms.TextBox();
			this.m_otxtr_StreamFileName = new System.Windows.Forms.TextBox();
			this.m_otxtr_LastGenerated = new System.Windows.Forms.TextBox();
			this.m_otxtr_PanelDataVersion = new System.Windows.Forms.TextBox();
			this.m_olbl_FlashRemaining = new System.Windows.Forms.Label();
			this.m_olbl_FlashUsed = new System.Windows.Forms.Label();
			this.m_olbl_LastActivation = new System.Windows.Forms.Label();
			this.m_olbl_LastUploaded = new System.Windows.Forms.Label();
			this.m_olbl_LastDownloaded = new System.Windows.Forms.Label();
			this.m_olbl_StreamFileName = new System.Windows.Forms.Label();
			this.m_olbl_LastGenerated = new System.Windows.Forms.Label();
			this.m_olbl_PanelDataVersion = new System.Windows.Forms.Label();
			this.m_obtn_ok = new System.Windows.Forms.Button();
			this.m_oConfig_Index = new System.Windows.Forms.Label();
			this.m_otxt_Index = new System.Windows.Forms.TextBox();
			this.m_ogrp_ConfogInfoGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_ConfogInfoGroupBox
			// 
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxt_Index);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_oConfig_Index);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_GeneratedBy);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_GeneratedBy);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_FlashRemaining);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_FlashUsed);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_LastActivation);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_LastUploaded);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_LastDownloaded);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_StreamFileName);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_LastGenerated);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_otxtr_PanelDataVersion);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_FlashRemaining);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_FlashUsed);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_LastActivation);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_LastUploaded);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_LastDownloaded);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_StreamFileName);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_LastGenerated);
			this.m_ogrp_ConfogInfoGroupBox.Controls.Add(this.m_olbl_PanelDataVersion);
			this.m_ogrp_ConfogInfoGroupBox.Location = new System.Drawing.Point(8, 8);
			this.m_ogrp_ConfogInfoGroupBox.Name = "m_ogrp_ConfogInfoGroupBox";
			this.m_ogrp_ConfogInfoGroupBox.Size = new System.Drawing.Size(312, 336);
			this.m_ogrp_ConfogInfoGroupBox.TabIndex = 29;
			this.m_ogrp_ConfogInfoGroupBox.TabStop = false;
			this.m_ogrp_ConfogInfoGroupBox.Text = "%rr87030";
			// 
			// m_otxtr_GeneratedBy
			// 
			this.m_otxtr_GeneratedBy.Location = new System.Drawing.Point(128, 112);
			this.m_otxtr_GeneratedBy.Name = "m_otxtr_GeneratedBy";
			this.m_otxtr_GeneratedBy.ReadOnly = true;
			this.m_otxtr_GeneratedBy.Size = new System.Drawing.Size(176, 20);
			this.m_otxtr_GeneratedBy.TabIndex = 23;
			this.m_otxtr_GeneratedBy.Text = "";
			// 
			// m_olbl_GeneratedBy
			// 
			this.m_olbl_GeneratedBy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_olbl_GeneratedBy.Location = new System.Drawing.Point(8, 112);
			this.m_olbl_GeneratedBy.Name = "m_olbl_GeneratedBy";
			this.m_olbl_GeneratedBy.TabIndex = 22;
			this.m_olbl_GeneratedBy.Text = "%rr87039";
			// 
			// m_otxtr_FlashRemaining
			// 
			this.m_otxtr_FlashRemaining.Location = new System.Drawing.Point(128, 272);
			this.m_otxtr_FlashRemaining.Name = "m_otxtr_FlashRemaining";
			this.m_otxtr_FlashRemaining.ReadOnly = true;
			this.m_otxtr_FlashRemaining.Size = new System.Drawing.Size(176, 20);
			this.m_otxtr_FlashRemaining.TabIndex = 21;
			this.m_otxtr_FlashRemaining.TabStop = false;
			this.m_otxtr_FlashRemaining.Text = "";
			// 
			// m_otxtr_FlashUsed
			// 
			this.m_otxtr_FlashUsed.Location = new System.Drawing.Point(128, 240);
			this.m_otxtr_FlashUsed.Name = "m_otxtr_FlashUsed";
			this.m_otxtr_FlashUsed.ReadOnly = true;
			this.m_otxtr_FlashUsed.Size = new System.Drawing.Size(176, 20);
			this.m_otxtr_FlashUsed.TabIndex = 20;
			this.m_otxtr_FlashUsed.TabStop = false;
			this.m_otxtr_FlashUsed.Text = "";
			// 
			// m_otxtr_LastActivation
			// 
			this.m_otxtr_LastActivation.Location = new System.Drawing.Point(128, 208);
			this.m_otxtr_LastActivation.Name = "m_otxtr_LastActivation";
			this.m_otxtr_LastActivation.ReadOnly = true;
			this.m_otxtr_LastActivation.Size = new System.Drawing.Size(176, 20);
			this.m_otxtr_LastActivation.TabIndex = 19;
			this.m_otxtr_LastActivation.TabStop = false;
			this.m_otxtr_LastActivation.Text = "";
			// 
			// m_otxtr_LastUploaded
			// 
			this.m_otxtr_LastUploaded.Location = new System.Drawing.Point(128, 176);
			this.m_otxtr_LastUploaded.Name = "m_otxtr_LastUploaded";
			this.m_otxtr_LastUploaded.ReadOnly = true;
			this.m_otxtr_LastUploaded.Size = new System.Drawing.Size(176, 20);
			this.m_otxtr_LastUploaded.TabIndex = 18;
			this.m_otxtr_LastUploaded.TabStop = false;
			this.m_otxtr_LastUploaded.Text = "";
			// 
			// m_otxtr_LastDownloaded
			// 
			this.m_otxtr_LastDownloaded.Location = new System.Drawing.Point(128, 144);
			this.m_otxtr_LastDownloaded.Name = "m_otxtr_LastDownloaded";
			this.m_otxtr_LastDownloaded.ReadOnly = true;
			this.m_otxtr_LastDownloaded.Size = new System.Drawing.Size(176, 20);
			this.m_otxtr_LastDownloaded.TabIndex = 17;
			this.m_otxtr_LastDownloaded.TabStop = false;
			this.m_otxtr_LastDownloaded.Text = "";
			// 
			// m_otxtr_StreamFileName
			// 
			this.m_otxtr_StreamFileName.Location = new System.Drawing.Point(128, 80);
			this.m_otxtr_StreamFileName.Name = "m_otxtr_StreamFileName";
			this.m_otxtr_StreamFileName.ReadOnly = true;
			this.m_otxtr_StreamFileName.Size = new System.Drawing.Size(176, 20);
			this.m_otxtr_StreamFileName.TabIndex = 16;
			this.m_otxtr_StreamFileName.TabStop = false;
			this.m_otxtr_StreamFileName.Text = "";
			// 
			// m_otxtr_LastGenerated
			// 
			this.m_otxtr_LastGenerated.Location = new System.Drawing.Point(128, 48);
			this.m_otxtr_LastGenerated.Name = "m_otxtr_LastGenerated";
			this.m_otxtr_LastGenerated.ReadOnly = true;
			this.m_otxtr_LastGenerated.Size = new System.Drawing.Size(176, 20);
			this.m_otxtr_LastGenerated.TabIndex = 15;
			this.m_otxtr_LastGenerated.TabStop = false;
			this.m_otxtr_LastGenerated.Text = "";
			// 
			// m_otxtr_PanelDataVersion
			// 
			this.m_otxtr_PanelDataVersion.Location = new System.Drawing.Point(128, 16);
			this.m_otxtr_PanelDataVersion.Name = "m_otxtr_PanelDataVersion";
			this.m_otxtr_PanelDataVersion.ReadOnly = true;
			this.m_otxtr_PanelDataVersion.Size = new System.Drawing.Size(176, 20);
			this.m_otxtr_PanelDataVersion.TabIndex = 14;
			this.m_otxtr_PanelDataVersion.TabStop = false;
			this.m_otxtr_PanelDataVersion.Text = "";
			// 
			// m_olbl_FlashRemaining
			// 
			this.m_olbl_FlashRemaining.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_olbl_FlashRemaining.Location = new System.Drawing.Point(8, 272);
			this.m_olbl_FlashRemaining.Name = "m_olbl_FlashRemaining";
			this.m_olbl_FlashRemaining.Size = new System.Drawing.Size(112, 23);
			this.m_olbl_FlashRemaining.TabIndex = 7;
			this.m_olbl_FlashRemaining.Text = "%rr87038";
			// 
			// m_olbl_FlashUsed
			// 
			this.m_olbl_FlashUsed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_olbl_FlashUsed.Location = new System.Drawing.Point(8, 240);
			this.m_olbl_FlashUsed.Name = "m_olbl_FlashUsed";
			this.m_olbl_FlashUsed.Size = new System.Drawing.Size(112, 23);
			this.m_olbl_FlashUsed.TabIndex = 6;
			this.m_olbl_FlashUsed.Text = "%rr87037";
			// 
			// m_olbl_LastActivation
			// 
			this.m_olbl_LastActivation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_olbl_LastActivation.Location = new System.Drawing.Point(8, 208);
			this.m_olbl_LastActivation.Name = "m_olbl_LastActivation";
			this.m_olbl_LastActivation.Size = new System.Drawing.Size(112, 23);
			this.m_olbl_LastActivation.TabIndex = 5;
			this.m_olbl_LastActivation.Text = "%rr87036";
			// 
			// m_olbl_LastUploaded
			// 
			this.m_olbl_LastUploaded.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_olbl_LastUploaded.Location = new System.Drawing.Point(8, 176);
			this.m_olbl_LastUploaded.Name = "m_olbl_LastUploaded";
			this.m_olbl_LastUploaded.Size = new System.Drawing.Size(112, 23);
			this.m_olbl_LastUploaded.TabIndex = 4;
			this.m_olbl_LastUploaded.Text = "%rr87035";
			// 
			// m_olbl_LastDownloaded
			// 
			this.m_olbl_LastDownloaded.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_olbl_LastDownloaded.Location = new System.Drawing.Point(8, 144);
			this.m_olbl_LastDownloaded.Name = "m_olbl_LastDownloaded";
			this.m_olbl_LastDownloaded.Size = new System.Drawing.Size(112, 23);
			this.m_olbl_LastDownloaded.TabIndex = 3;
			this.m_olbl_LastDownloaded.Text = "%rr87034";
			// 
			// m_olbl_StreamFileName
			// 
			this.m_olbl_StreamFileName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_olbl_StreamFileName.Location = new System.Drawing.Point(8, 80);
			this.m_olbl_StreamFileName.Name = "m_olbl_StreamFileName";
			this.m_olbl_StreamFileName.Size = new System.Drawing.Size(112, 23);
			this.m_olbl_StreamFileName.TabIndex = 2;
			this.m_olbl_StreamFileName.Text = "%rr87033";
			// 
			// m_olbl_LastGenerated
			// 
			this.m_olbl_LastGenerated.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_olbl_LastGenerated.Location = new System.Drawing.Point(8, 48);
			this.m_olbl_LastGenerated.Name = "m_olbl_LastGenerated";
			this.m_olbl_LastGenerated.Size = new System.Drawing.Size(112, 23);
			this.m_olbl_LastGenerated.TabIndex = 1;
			this.m_olbl_LastGenerated.Text = "%rr87032";
			// 
			// m_olbl_PanelDataVersion
			// 
			this.m_olbl_PanelDataVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_olbl_PanelDataVersion.Location = new System.Drawing.Point(8, 16);
			this.m_olbl_PanelDataVersion.Name = "m_olbl_PanelDataVersion";
			this.m_olbl_PanelDataVersion.Size = new System.Drawing.Size(112, 23);
			this.m_olbl_PanelDataVersion.TabIndex = 0;
			this.m_olbl_PanelDataVersion.Text = "%rr87031";
			// 
			// m_obtn_ok
			// 
			this.m_obtn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_obtn_ok.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_obtn_ok.Location = new System.Drawing.Point(248, 352);
			this.m_obtn_ok.Name = "m_obtn_ok";
			this.m_obtn_ok.Size = new System.Drawing.Size(72, 24);
			this.m_obtn_ok.TabIndex = 30;
			this.m_obtn_ok.Text = "%rr90004";
			// 
			// m_oConfig_Index
			// 
			this.m_oConfig_Index.Location = new System.Drawing.Point(8, 304);
			this.m_oConfig_Index.Name = "m_oConfig_Index";
			this.m_oConfig_Index.TabIndex = 24;
			this.m_oConfig_Index.Text = "%rr87040";
			// 
			// m_otxt_Index
			// 
			this.m_otxt_Index.Location = new System.Drawing.Point(128, 304);
			this.m_otxt_Index.Name = "m_otxt_Index";
			this.m_otxt_Index.ReadOnly = true;
			this.m_otxt_Index.Size = new System.Drawing.Size(176, 20);
			this.m_otxt_Index.TabIndex = 25;
			this.m_otxt_Index.Text = "";
			// 
			// CConfigInformation
			// 
			this.AcceptButton = this.m_obtn_ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.m_obtn_ok;
			this.ClientSize = new System.Drawing.Size(330, 383);
			this.Controls.Add(this.m_obtn_ok);
			this.Controls.Add(this.m_ogrp_ConfogInfoGroupBox);
			this.Name = "CConfigInformation";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "%rr87030";
			this.m_ogrp_ConfogInfoGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
