/*
 * Exposes SensorChecklist.rpt as a ReportClass subclass with a fixed resource name and typed
 * accessors for seven of its parameters. Each accessor returns DataDefinition.ParameterFields at a
 * constant index from 0 to 6. The index, not the name, decides which parameter comes back. The
 * .rpt must keep customer name, street, postal code, city, country, contract number and account
 * name in that order, or the accessors hand out the wrong fields.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;

namespace BRATEZA.PanelConfig.MagicPanelReports {
	/// <summary>
	/// Typed wrapper over the embedded SensorChecklist.rpt. Parameter accessors read by position, in the order
	/// of the parameters in the .rpt; SetCutomerInfo fills them by name.
	/// </summary>
	public class SensorChecklist : ReportClass {
		public SensorChecklist() {}

		public override string ResourceName {
			get { return "SensorChecklist.rpt"; }
			// An empty setter keeps the embedded resource name constant whatever a caller assigns.
			set {}
		}

		/// <summary>
		/// The accessors stay out of the property grid, and the designer does not serialize them.
		/// Only code reaches them.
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
