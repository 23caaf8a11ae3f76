/*
 * A typed DataSet of nine tables for the overview report. Each table is a DataTable subclass whose
 * constructor fixes its name and columns, and whose Add…Row method appends one row with values in
 * column order. The DataSet constructor registers all nine, and the public readonly fields give
 * typed access to those same instances. Several tables repeat a column name such as NetworkNo,
 * ModuleId, BusId or Panel, but no DataRelation or constraint is declared, so nothing enforces
 * matching values between tables.
 */
using System;
using System.Data;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Data of the overview report (OverviewRpt), filled by COverviewReport.
	/// </summary>
	public class OverviewReportData : DataSet
	{
		public readonly NetworkDataTable				Network				= new NetworkDataTable();
		public readonly PanelDataTable					Panel				= new PanelDataTable();
		public readonly ModuleDataTable					Module				= new ModuleDataTable();
		public readonly LSNBusDataTable					LSNBus				= new LSNBusDataTable();
		public readonly SensorsDataTable				Sensors				= new SensorsDataTable();
		public readonly SetsDataTable					Sets				= new SetsDataTable();
		public readonly ZonesDataTable					Zones				= new ZonesDataTable();
		public readonly ConnectedGroupsDataTable		ConnectedGroups		= new ConnectedGroupsDataTable();
		public readonly SpecialLogicalNodesDataTable	SpecialLogicalNodes	= new SpecialLogicalNodesDataTable();

		public OverviewReportData()
		{
			DataSetName = "OverviewReportData";
			// Tables.AddRange attaches each table to this DataSet. A DataTable belongs to only one
			// DataSet, so these instances cannot also be added to another one.
			Tables.AddRange( new DataTable[] { Network, Panel, Module, LSNBus, Sensors, Sets, Zones, ConnectedGroups, SpecialLogicalNodes } );
		}

		public class NetworkDataTable : DataTable
		{
			public NetworkDataTable() : base( "Network" )
			{
				// NetworkNo is an int here and in Panel, so the two compare as numbers. The other
				// repeated columns, such as ModuleId and BusId, are strings and compare as text.
				CReportHelper.AddColumns( this, typeof(int), "NetworkNo" );
				CReportHelper.AddColumns( this, typeof(string), "Comment", "Supervised", "CheckDate" );
			}
			public DataRow AddNetworkRow( int iNetworkNo, string sComment, string sSupervised, string sCheckDate )
			{
				return Rows.Add( iNetworkNo, sComment, sSupervised, sCheckDate );
			}
		}

		public class PanelDataTable : DataTable
		{
			public PanelDataTable() : base( "Panel" )
			{
				CReportHelper.AddColumns( this, typeof(string), "Caption", "Comment", "Address" );
				// SupportedSystems is the only unsigned 64-bit column, so it can hold values above
				// the long maximum.
				CReportHelper.AddColumns( this, typeof(ulong), "SupportedSystems" );
				CReportHelper.AddColumns( this, typeof(int), "NetworkNo" );
			}
			public DataRow AddPanelRow( string sCaption, string sComment, string sAddress, ulong ulSupportedSystems, int iNetworkNo )
			{
				// Rows.Add assigns values by position: three strings, then the ulong, then
				// NetworkNo, in the constructor's column order.
				return Rows.Add( sCaption, sComment, sAddress, ulSupportedSystems, iNetworkNo );
			}
		}

		public class ModuleDataTable : DataTable
		{
			public ModuleDataTable() : base( "Module" )
			{
				// Every Module column is a string, Slot and Address included, so sorting on them
				// orders text, where "10" comes before "9".
				CReportHelper.AddColumns( this, typeof(string), "ModuleId", "Name", "Comment", "Address", "SubNodes", "Panel", "Slot" );
			}
			public DataRow AddModuleRow( string sModuleId, string sName, string sComment, string sAddress, string sSubNodes, string sPanel, string sSlot )
			{
				return Rows.Add( sModuleId, sName, sComment, sAddress, sSubNodes, sPanel, sSlot );
			}
		}

		public class LSNBusDataTable : DataTable
		{
			public LSNBusDataTable() : base( "LSNBus" )
			{
				CReportHelper.AddColumns( this, typeof(string), "BusId", "Name", "ModuleId" );
			}
			public DataRow AddLSNBusRow( string sBusId, string sName, string sModuleId )
			{
				return Rows.Add( sBusId, sName, sModuleId );
			}
		}

		public class SensorsDataTable : DataTable
		{
			public SensorsDataTable() : base( "Sensors" )
			{
				// Sensors has eight string columns, so swapping two arguments in an AddSensorsRow
				// call is not caught by type checks and lands the values in the wrong columns.
				CReportHelper.AddColumns( this, typeof(string), "SensorId", "Address", "Caption", "Group", "Name", "SubNodes", "NAKSensorId", "BusId" );
			}
			public DataRow AddSensorsRow( string sSensorId, string sAddress, string sCaption, string sGroup, string sName, string sSubNodes, string sNAKSensorId, string sBusId )
			{
				return Rows.Add( sSensorId, sAddress, sCaption, sGroup, sName, sSubNodes, sNAKSensorId, sBusId );
			}
		}

		public class SetsDataTable : DataTable
		{
			public SetsDataTable() : base( "Sets" )
			{
				// NoOfZones is text rather than a number, like NoOfSensors in Zones.
				CReportHelper.AddColumns( this, typeof(string), "Caption", "Comment", "NoOfZones", "Panel" );
			}
			public DataRow AddSetsRow( string sCaption, string sComment, string sNoOfZones, string sPanel )
			{
				return Rows.Add( sCaption, sComment, sNoOfZones, sPanel );
			}
		}

		public class ZonesDataTable : DataTable
		{
			public ZonesDataTable() : base( "Zones" )
			{
				// NoOfSensors is a string column, which fits the string
				// CReportHelper.GetNoOfSensors returns, for example "3".
				CReportHelper.AddColumns( this, typeof(string), "Caption", "Comment", "NoOfSensors", "Set", "Panel", "Type", "Rules" );
			}
			public DataRow AddZonesRow( string sCaption, string sComment, string sNoOfSensors, string sSet, string sPanel, string sType, string sRules )
			{
				return Rows.Add( sCaption, sComment, sNoOfSensors, sSet, sPanel, sType, sRules );
			}
		}

		public class ConnectedGroupsDataTable : DataTable
		{
			public ConnectedGroupsDataTable() : base( "ConnectedGroups" )
			{
				// ConnectedNodes is a single string column, so several connected nodes must be
				// joined into one text value per row.
				CReportHelper.AddColumns( this, typeof(string), "Type", "Caption", "ConnectedNodes", "Panel", "Rules" );
			}
			public DataRow AddConnectedGroupsRow( string sType, string sCaption, string sConnectedNodes, string sPanel, string sRules )
			{
				return Rows.Add( sType, sCaption, sConnectedNodes, sPanel, sRules );
			}
		}

		public class SpecialLogicalNodesDataTable : DataTable
		{
			public SpecialLogicalNodesDataTable() : base( "SpecialLogicalNodes" )
			{
				// Info is a single string, so multi-line text such as the "name(n)" list from
				// CReportHelper.GetChildNodeInfo fits in one cell.
				CReportHelper.AddColumns( this, typeof(string), "Name", "Info", "Group", "Panel" );
			}
			public DataRow AddSpecialLogicalNodesRow( string sName, string sInfo, string sGroup, string sPanel )
			{
				return Rows.Add( sName, sInfo, sGroup, sPanel );
			}
		}
	}
}
