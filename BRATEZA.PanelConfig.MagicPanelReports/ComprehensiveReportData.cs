/*
 * A typed DataSet of two tables: one row per tree node with its name, id, parent id and index, and
 * property rows carrying two name/value pairs each, tagged with a NodeId. The constructor
 * registers both tables under fixed names, and the readonly fields give typed access to the same
 * table instances.
 */
using System;
using System.Data;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Data of the comprehensive report (ComprehensiveRpt): the nodes of a subtree and their
	/// properties, two per row, filled by CCustomizableReport.
	/// </summary>
	public class ComprehensiveReportData : DataSet
	{
		public readonly NodeInfoDataTable		NodeInfo		= new NodeInfoDataTable();
		public readonly NodePropertyDataTable	NodeProperty	= new NodePropertyDataTable();

		public ComprehensiveReportData()
		{
			DataSetName = "ComprehensiveReportData";
			Tables.AddRange( new DataTable[] { NodeInfo, NodeProperty } );
		}

		public class NodeInfoDataTable : DataTable
		{
			public NodeInfoDataTable() : base( "NodeInfo" )
			{
				CReportHelper.AddColumns( this, typeof(string), "Name" );
				CReportHelper.AddColumns( this, typeof(int), "NodeId", "ParentId" );
				CReportHelper.AddColumns( this, typeof(string), "Index" );
			}
			public DataRow AddNodeInfoRow( string sName, int iNodeId, int iParentId, string sIndex )
			{
				// Rows.Add fills columns by position, so the arguments must keep the order the
				// constructor added the columns in: Name, NodeId, ParentId, Index.
				return Rows.Add( sName, iNodeId, iParentId, sIndex );
			}
		}

		public class NodePropertyDataTable : DataTable
		{
			public NodePropertyDataTable() : base( "NodeProperty" )
			{
				CReportHelper.AddColumns( this, typeof(string), "Name1", "Value1", "Name2", "Value2" );
				CReportHelper.AddColumns( this, typeof(int), "NodeId" );
			}
			public DataRow AddNodePropertyRow( string sName1, string sValue1, string sName2, string sValue2, int iNodeId )
			{
				// Each row holds two properties side by side. A node with an odd number of
				// properties would need the second pair left empty.
				return Rows.Add( sName1, sValue1, sName2, sValue2, iNodeId );
			}
		}
	}
}
