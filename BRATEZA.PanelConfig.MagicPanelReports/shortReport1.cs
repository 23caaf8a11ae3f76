/*
 * Pairs a typed Crystal Reports document with a cached wrapper. The document is tied to the
 * embedded layout "shortReport1.rpt" and exposes its nine sections and seven parameter fields by
 * position. The wrapper implements ICachedReport and builds a fresh document each time a report is
 * requested. All accessors index straight into ReportDefinition or DataDefinition, so the names
 * only hold while the layout keeps the same order of sections and parameters.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;
namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Summary description for shortReport1.
	/// </summary>
	public class shortReport1 : ReportClass
	{
		public shortReport1()
		{
		}
		public override string ResourceName
		{
			get
			{
				return "shortReport1.rpt";
			}
			// Assignments are ignored, so the resource name cannot be redirected to another
			// layout.
			set
			{
				// do nothing
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
		/// <summary>
		/// Names do not match positions here: Section9 is index 2 and Section8 is index 3, so
		/// choose sections by the index returned, not by the number in the name.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section9
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section8
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section6
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section7
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}
		/// <summary>
		/// Parameters are also looked up by position. CustomerName is index 0 and Country is index
		/// 6; if the fields are reordered in the layout, these properties return the wrong field.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_CustomerName
		{
			get
			{
				return this.DataDefinition.ParameterFields[0];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_ContractNumber
		{
			get
			{
				return this.DataDefinition.ParameterFields[1];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_Street
		{
			get
			{
				return this.DataDefinition.ParameterFields[2];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_PostalCode
		{
			get
			{
				return this.DataDefinition.ParameterFields[3];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_AccountName
		{
			get
			{
				return this.DataDefinition.ParameterFields[4];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_City
		{
			get
			{
				return this.DataDefinition.ParameterFields[5];
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.Shared.IParameterField Parameter_Country
		{
			get
			{
				return this.DataDefinition.ParameterFields[6];
			}
		}
	}
	/// <summary>
	/// Summary description for CachedshortReport1.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedshortReport1 : Component, ICachedReport
	{
		public CachedshortReport1()
		{
		}
		/// <summary>
		/// Caching is always reported as allowed. The setter discards its value, as do the setters
		/// of the next two properties.
		/// </summary>
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
			}
		}
		/// <summary>
		/// Always false, so database logon info is never marked as shared with other cached
		/// reports.
		/// </summary>
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		/// <summary>
		/// The timeout is always the library's DEFAULT_TIMEOUT, whatever a caller assigns.
		/// </summary>
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}
		public virtual ReportDocument CreateReport()
		{
			// A new document is created on every call, and the wrapper's own Site is given to it
			// so both sit in the same component container.
			shortReport1 rpt = new shortReport1();
			rpt.Site = this.Site;
			return rpt;
		}
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// No custom cache key is built; the method always returns null.
			string key = null;
			return key;
		}
	}
}
