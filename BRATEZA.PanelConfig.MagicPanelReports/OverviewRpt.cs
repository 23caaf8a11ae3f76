/*
 * Exposes the report OverviewRpt.rpt as a ReportClass subclass with a fixed resource name and
 * seven of its parameters as typed properties. Each property reads DataDefinition.ParameterFields
 * at a fixed index. It therefore names the right parameter only while the report keeps its
 * parameters in this order: customer name, street, postal code, city, country, contract number,
 * account name. Reordering or inserting a parameter in the .rpt silently shifts every later
 * accessor onto a different parameter.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;

namespace BRATEZA.PanelConfig.MagicPanelReports {
	/// <summary>
	/// Typed wrapper over the embedded OverviewRpt.rpt. Parameter accessors read by position, in the order
	/// of the parameters in the .rpt; SetCutomerInfo fills them by name.
	/// </summary>
	public class OverviewRpt : ReportClass {
		public OverviewRpt() {}

		public override string ResourceName {
			get { return "OverviewRpt.rpt"; }
			// Assignments are discarded, so the report always loads from the same embedded
			// resource name.
			set {}
		}

		/// <summary>
		/// These attributes hide each accessor from the property grid and keep the designer from
		/// writing it into generated code. The accessors are meant for code only.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CustomerName {
			get { return DataDefinition.ParameterFields[0]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Street {
			get { return DataDefinition.ParameterFields[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_PostalCode {
			get { return DataDefinition.ParameterFields[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_City {
			get { return DataDefinition.ParameterFields[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Country {
			get { return DataDefinition.ParameterFields[4]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_ContractNumber {
			get { return DataDefinition.ParameterFields[5]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_AccountName {
			get { return DataDefinition.ParameterFields[6]; }
		}
	}
}
