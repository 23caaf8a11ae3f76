/*
 * Typed wrapper for the Crystal layout GridViewDialogReport.rpt, plus a cache component that
 * creates it. Its Section properties return sections 0 to 6 by fixed index, and its two Parameter
 * properties return parameter fields 0 and 1. CachedGridViewDialogReport mirrors the comprehensive
 * report's cache class: cacheable, no shared logon, default timeout, and a null custom key.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	public class GridViewDialogReport : ReportClass
	{
		public GridViewDialogReport() : 
				base()
		{
		}

		/// <summary>
		/// Embedded layout name loaded by ReportClass; the setter ignores assignments.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "GridViewDialogReport.rpt";
			}
			set
			{
				// Do nothing
			}
		}

		/// <summary>
		/// Names do not follow index order: Section1, Section2 and Section6 are indexes 0, 1 and 2,
		/// and Section5 is index 6.
		/// </summary>
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section6
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}

		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section7
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}

		/// <summary>
		/// Report_Name is parameter 0 and Account_Name is parameter 1, so the layout must list its
		/// parameters in that order.
		/// </summary>
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_Report_Name
		{
			get
			{
				return this.DataDefinition.ParameterFields[0];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Account_Name
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}
	}
	
	/// <summary>
	/// Every property returns a fixed value and ignores assignments.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
	public class CachedGridViewDialogReport : Component, ICachedReport
	{
		public CachedGridViewDialogReport() : 
				base()
		{
		}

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
		/// Returns a new GridViewDialogReport that shares this component's Site.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			GridViewDialogReport rpt = new GridViewDialogReport();
			rpt.Site = this.Site;
			return rpt;
		}

		/// <summary>
		/// Always returns null; no custom cache key is given.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;

			return key;
		}
	}
}
