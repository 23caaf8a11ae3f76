/*
 * Gives typed access to the Crystal report layout ComprehensiveRpt.rpt and a cache wrapper for it.
 * ComprehensiveRpt's Section and Parameter properties each return the element at a fixed index of
 * the report's section or parameter collection, so they only fit a layout with that order.
 * CCustomizableReport fills this report from a node data set and sets its HeaderPrint parameter by
 * name. CachedComprehensiveRpt implements ICachedReport with fixed settings and creates a new
 * ComprehensiveRpt for each request.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	public class ComprehensiveRpt : ReportClass
	{
		public ComprehensiveRpt() : 
				base()
		{
		}

		/// <summary>
		/// Name of the embedded layout that ReportClass loads; assignments are ignored, so the name
		/// cannot be changed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "ComprehensiveRpt.rpt";
			}
			set
			{
				// Do nothing
			}
		}

		/// <summary>
		/// The Section properties follow collection order, not the number in their names: Section1
		/// is index 0, Section6 index 1, Section2 index 2, and so on up to Section5 at index 10.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section6
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section12
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section10
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section8
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section11
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section13
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[9];
			}
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[10];
			}
		}
		
        /// <summary>
        /// Parameter properties map to ParameterFields 0 to 8, from ContractNumber through
        /// HeaderPrint.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ContractNumber
        {
			get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_CustomerName
        {
			get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Account_Name
        {
			get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Street
        {
			get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_PostalCode
        {
			get
            {
                return this.DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_City
        {
			get
            {
                return this.DataDefinition.ParameterFields[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Country
        {
			get
            {
                return this.DataDefinition.ParameterFields[6];
            }
        }
        
        /// <summary>
        /// Both Account_Name (index 2) and AccountName (index 7) exist; each property returns its
        /// own index.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_AccountName
        {
			get
            {
                return this.DataDefinition.ParameterFields[7];
            }
        }
        
        /// <summary>
        /// CCustomizableReport.GetReport sets this parameter by name: true for a Panel_Cluster
        /// node, false otherwise.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_HeaderPrint
        {
			get
            {
                return this.DataDefinition.ParameterFields[8];
            }
        }
    }
	
	/// <summary>
	/// Cache wrapper for ComprehensiveRpt: every property returns a fixed value and ignores
	/// assignments.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
	public class CachedComprehensiveRpt : Component, ICachedReport
	{
		public CachedComprehensiveRpt() : 
				base()
		{
		}

		/// <summary>
		/// Always reports the document as cacheable.
		/// </summary>
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
				// Do nothing
			}
		}

		/// <summary>
		/// Always false, so database logon details are not shared between cached copies.
		/// </summary>
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
				// Do nothing
			}
		}

		/// <summary>
		/// Uses the library's default cache timeout.
		/// </summary>
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
				// Do nothing
			}
		}

		/// <summary>
		/// Each call builds a fresh ComprehensiveRpt and gives it this component's Site.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			ComprehensiveRpt rpt = new ComprehensiveRpt();
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Always returns null, so no custom cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;

			return key;
		}
	}
}
