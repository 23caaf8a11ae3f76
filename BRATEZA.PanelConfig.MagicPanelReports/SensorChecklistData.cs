/*
 * Builds a DataSet named SensorChecklistData holding two tables created with the instance. The
 * reports bind to these tables by table and column name. Each table's constructor passes a column
 * type and names to CReportHelper.AddColumns. Its row method hands its arguments to Rows.Add,
 * which matches values to columns by position. The argument order of each row method must
 * therefore follow the order in which the columns are added.
 */
using System;
using System.Data;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Data of the sensor checklist (SensorChecklist) and of the non-blockable items report
	/// (NonBlockableItems).
	/// </summary>
	public class SensorChecklistData : DataSet
	{
		public readonly SensorCheckListDataTable		SensorCheckList		= new SensorCheckListDataTable();
		public readonly NonBlockablePointsDataTable		NonBlockablePoints	= new NonBlockablePointsDataTable();

		public SensorChecklistData()
		{
			DataSetName = "SensorChecklistData";
			// The tables exist as fields before this line, but only this call puts them into
			// Tables, where binding can find them.
			Tables.AddRange( new DataTable[] { SensorCheckList, NonBlockablePoints } );
		}

		public class SensorCheckListDataTable : DataTable
		{
			public SensorCheckListDataTable() : base( "SensorCheckList" )
			{
				CReportHelper.AddColumns( this, typeof(string), "Type" );
				CReportHelper.AddColumns( this, typeof(int), "Address" );
				// The calls run in row-method argument order: Type, Address, Bus, Name, Group,
				// Number, Text. Reordering the calls would store values under the wrong columns.
				CReportHelper.AddColumns( this, typeof(string), "Bus", "Name" );
				CReportHelper.AddColumns( this, typeof(int), "Group", "Number" );
				CReportHelper.AddColumns( this, typeof(string), "Text" );
			}
			public DataRow AddSensorCheckListRow( string sType, int iAddress, string sBus, string sName, int iGroup, int iNumber, string sText )
			{
				return Rows.Add( sType, iAddress, sBus, sName, iGroup, iNumber, sText );
			}
		}

		public class NonBlockablePointsDataTable : DataTable
		{
			public NonBlockablePointsDataTable() : base( "NonBlockablePoints" )
			{
				// Every column here is a string, so numbers such as address or group must arrive
				// already formatted.
				CReportHelper.AddColumns( this, typeof(string), "Name", "Type", "Number", "Group", "Address", "Text", "Panel", "Module" );
			}
			public DataRow AddNonBlockablePointsRow( string sName, string sType, string sNumber, string sGroup, string sAddress, string sText, string sPanel, string sModule )
			{
				return Rows.Add( sName, sType, sNumber, sGroup, sAddress, sText, sPanel, sModule );
			}
		}
	}
}
