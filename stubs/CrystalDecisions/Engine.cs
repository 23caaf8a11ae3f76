// A plain stand-in for the outside report engine (Crystal Reports): CrystalDecisions.CrystalReports.Engine.
// There are no .rpt layouts here: a report's definition is read from its class, one Section per
// Section property and one parameter field per "Parameter_<Name>" property, in declaration order.
// A report holds the DataSet and the parameter values it is given; the viewer shows them.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument : Component
	{
		private ReportDefinition m_oReportDefinition;
		private DataDefinition m_oDataDefinition;
		internal DataSet m_oDataSource;

		public ReportDefinition ReportDefinition
		{
			get { LoadDefinition(); return m_oReportDefinition; }
		}

		public DataDefinition DataDefinition
		{
			get { LoadDefinition(); return m_oDataDefinition; }
		}

		public void SetDataSource(DataSet oDataSet)
		{
			m_oDataSource = oDataSet;
		}

		/// <summary>Sets the current value of the named parameter field; an unknown name throws, as in the engine.</summary>
		public void SetParameterValue(string sName, object oValue)
		{
			ParameterFieldDefinition oField = DataDefinition.ParameterFields[sName];
			if (oField == null)
				throw new ArgumentException("Invalid parameter field name: " + sName);
			oField.m_oValue = oValue;
		}

		private void LoadDefinition()
		{
			if (m_oReportDefinition != null)
				return;
			m_oReportDefinition = new ReportDefinition();
			m_oDataDefinition = new DataDefinition();
			foreach (PropertyInfo oProp in GetType().GetProperties())
			{
				if (oProp.PropertyType == typeof(Section))
					m_oReportDefinition.Sections.m_alItems.Add(new Section(oProp.Name));
				else if (oProp.PropertyType == typeof(IParameterField) && oProp.Name.StartsWith("Parameter_"))
					m_oDataDefinition.ParameterFields.m_alItems.Add(new ParameterFieldDefinition(oProp.Name.Substring(10)));
			}
		}
	}

	public class ReportClass : ReportDocument
	{
		private string m_sResourceName;

		public ReportClass()
		{
		}

		public virtual string ResourceName
		{
			get { return m_sResourceName; }
			set { m_sResourceName = value; }
		}
	}

	public class ReportDefinition
	{
		private Sections m_oSections = new Sections();

		public Sections Sections
		{
			get { return m_oSections; }
		}
	}

	public class Sections : IEnumerable
	{
		internal ArrayList m_alItems = new ArrayList();

		public Section this[int iIndex] { get { return (Section)m_alItems[iIndex]; } }
		public int Count { get { return m_alItems.Count; } }
		public IEnumerator GetEnumerator() { return m_alItems.GetEnumerator(); }
	}

	public class Section
	{
		private string m_sName;
		private ReportObjects m_oReportObjects = new ReportObjects();

		internal Section(string sName)
		{
			m_sName = sName;
		}

		public string Name { get { return m_sName; } }
		public ReportObjects ReportObjects { get { return m_oReportObjects; } }
	}

	public class ReportObjects : IEnumerable
	{
		internal ArrayList m_alItems = new ArrayList();

		public ReportObject this[int iIndex] { get { return (ReportObject)m_alItems[iIndex]; } }
		public int Count { get { return m_alItems.Count; } }
		public IEnumerator GetEnumerator() { return m_alItems.GetEnumerator(); }
	}

	public class ReportObject
	{
		public string Name { get; set; }
	}

	/// <summary>A static text of a section; the viewer shows it above the data.</summary>
	public class TextObject : ReportObject
	{
		public string Text { get; set; }
	}

	public class DataDefinition
	{
		private ParameterFieldDefinitions m_oParameterFields = new ParameterFieldDefinitions();

		public ParameterFieldDefinitions ParameterFields
		{
			get { return m_oParameterFields; }
		}
	}

	public class ParameterFieldDefinitions : IEnumerable
	{
		internal ArrayList m_alItems = new ArrayList();

		public ParameterFieldDefinition this[int iIndex] { get { return (ParameterFieldDefinition)m_alItems[iIndex]; } }

		/// <summary>The field of that name, or null.</summary>
		public ParameterFieldDefinition this[string sName]
		{
			get
			{
				foreach (ParameterFieldDefinition oField in m_alItems)
					if (oField.Name == sName)
						return oField;
				return null;
			}
		}

		public int Count { get { return m_alItems.Count; } }
		public IEnumerator GetEnumerator() { return m_alItems.GetEnumerator(); }
	}

	public class ParameterFieldDefinition : IParameterField
	{
		private string m_sName;
		internal object m_oValue;

		internal ParameterFieldDefinition(string sName)
		{
			m_sName = sName;
		}

		public string Name { get { return m_sName; } }
	}
}
