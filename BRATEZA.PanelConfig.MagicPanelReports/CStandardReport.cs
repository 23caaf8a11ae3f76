/*
 * A base form for report dialogs: a docked report viewer fills it, and when the form loads it gets
 * a report object from the subclass's GetReport and gives it to the viewer. ShowReport shows the
 * form modally, which raises Load and with it GetReport. Two protected helpers let a subclass
 * prepare a ReportDocument before returning it: one replaces resource references in its text
 * objects, and the other sets customer parameters from the project tree and the environment.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Base of the report dialogs: a form filled by the report viewer. On Load the viewer gets the
	/// report that GetReport builds.
	/// </summary>
	public abstract class CStandardReport : CGeneralForm
	{
		protected CDisplayMessages		m_oDiplayMessage;
		protected CrystalReportViewer	m_oCrystalReportViewer;

		public CStandardReport( CEnvironmentClass oEnv ) : base( oEnv )
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_oCrystalReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// m_oCrystalReportViewer
			// 
			this.m_oCrystalReportViewer.ActiveViewIndex = -1;
			this.m_oCrystalReportViewer.DisplayGroupTree = false;
			this.m_oCrystalReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_oCrystalReportViewer.Name = "m_oCrystalReportViewer";
			this.m_oCrystalReportViewer.ReportSource = null;
			this.m_oCrystalReportViewer.TabIndex = 0;
			// 
			// CStandardReport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(778, 557);
			this.Controls.Add(this.m_oCrystalReportViewer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.Name = "CStandardReport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.CStandardReport_Load);
			this.ResumeLayout(false);
		}
		#endregion

		public virtual void ShowReport()
		{
			ShowDialog();
		}

		protected abstract object GetReport();

		protected abstract System.Data.DataSet GetData();

		protected virtual void CStandardReport_Load(object sender, System.EventArgs e)
		{
			// Runs on every Load and replaces any report source set earlier with a newly built
			// report from GetReport.
			m_oCrystalReportViewer.ReportSource = GetReport();
		}

		/// <summary>
		/// Resolves the resource references ("rrN", "%rrN") in the report's text objects, as
		/// CGeneralForm_Load does for the form's controls.
		/// </summary>
		protected void UpdateReportResources( Sections oSections, ReportDocument oReport )
		{
			foreach( Section oSection in oSections )
			{
				foreach( ReportObject oObject in oSection.ReportObjects )
				{
					TextObject oText = oObject as TextObject;
					if( oText != null )
					{
						string sText = m_oHelperClass.GetFormatValue( oText.Text, m_oEnv, null );
						// Texts the helper cannot resolve come back as DefaultPropertyNotFound and
						// are left as designed, so plain literal text is kept.
						if( sText != General.DefaultPropertyNotFound )
						{
							oText.Text = sText;
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills the customer parameters the report has from the project's customer information
		/// (X400 address and contract number) and the account name.
		/// </summary>
		protected void SetCutomerInfo( ReportDocument oReport )
		{
			SortedList slX400 = new SortedList();
			string sContractNumber = "";
			// The customer node is searched for below the environment's first top-level node. When
			// none is found, the X400 list stays empty, so every customer parameter becomes an
			// empty string.
			CTreeNode oCustomer = CReportHelper.m_oHelperObj.SetSelectedTreeNode( (CTreeNode)m_oEnv.m_oSubNodes[0], CMagicPanelNodeNames.CustomerInformation, false );
			if( oCustomer != null )
			{
				CReportHelper.m_oHelperObj.GetCustomerDialogX400Information( oCustomer, slX400 );
				sContractNumber = oCustomer.GetPropertyValue( m_oEnv.GetResource( Resources.ContactNumber ) );
				if( sContractNumber == General.PropertyNotFound )
				{
					sContractNumber = "";
				}
			}
			string sStreet = "";
			foreach( string sTag in new string[] { CX400Tags.PD_A1, CX400Tags.PD_A2, CX400Tags.PD_A3 } )
			{
				// Address lines A1 to A3 are joined with single spaces, and missing or empty lines
				// are skipped. For example, A1 "Main St 5", an empty A2 and A3 "Bldg B" give "Main
				// St 5 Bldg B".
				if( slX400[sTag] != null && slX400[sTag].ToString() != "" )
				{
					sStreet = ( sStreet + " " + slX400[sTag] ).Trim();
				}
			}
			Hashtable htInfo = new Hashtable();
			// Prepending "" turns a missing tag, which the SortedList returns as null, into an
			// empty string, so no parameter receives null.
			htInfo["CustomerName"]		= "" + slX400[CX400Tags.PD_O];
			htInfo["Street"]			= sStreet;
			htInfo["PostalCode"]		= "" + slX400[CX400Tags.PD_PC];
			htInfo["City"]				= "" + slX400[CX400Tags.PD_A4];
			htInfo["Country"]			= "" + slX400[CX400Tags.PD_C];
			htInfo["ContractNumber"]	= sContractNumber;
			htInfo["AccountName"]		= m_oEnv.m_sAccountName;
			// The account name is stored under both key spellings, so a report definition using
			// either parameter name gets it.
			htInfo["Account_Name"]		= m_oEnv.m_sAccountName;
			foreach( ParameterFieldDefinition oField in oReport.DataDefinition.ParameterFields )
			{
				// Only parameters the report defines are set. Table keys the report lacks are
				// ignored, and report parameters not in the table are left untouched.
				if( htInfo.Contains( oField.Name ) )
				{
					oReport.SetParameterValue( oField.Name, htInfo[oField.Name] );
				}
			}
		}
	}
}
