using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Tree look-ups shared by the reports.
	/// </summary>
	public class CReportHelper
	{
		public static CMagicPanelSpecificHelperClass m_oHelperObj = new CMagicPanelSpecificHelperClass();

		/// <summary>
		/// sValues[i] gets the value of the property named by resource iResIds[i]; a missing
		/// property gives "".
		/// </summary>
		public static void GetProperties( string[] sValues, CTreeNode oNode, int[] iResIds, CEnvironmentClass oEnv )
		{
			for( int i = 0; i < iResIds.Length; i++ )
			{
				sValues[i] = oNode.GetPropertyValue( oEnv.GetResource( iResIds[i] ) );
				if( sValues[i] == General.PropertyNotFound )
				{
					sValues[i] = "";
				}
			}
		}

		/// <summary>
		/// The direct sub-nodes counted by kind, one "name(n)" per line, e.g. "LSN bus(2)".
		/// </summary>
		public static string GetChildNodeInfo( CTreeNode oNode )
		{
			ArrayList alNames = new ArrayList();
			Hashtable htCounts = new Hashtable();
			if( oNode.m_oSubNodes != null )
			{
				foreach( CTreeNode oSubNode in oNode.m_oSubNodes )
				{
					string sName = oSubNode.m_oDefaultNode.m_sDefaultDisplayName;
					if( !htCounts.Contains( sName ) )
					{
						alNames.Add( sName );
						htCounts[sName] = 0;
					}
					htCounts[sName] = (int)htCounts[sName] + 1;
				}
			}
			string sInfo = "";
			foreach( string sName in alNames )
			{
				sInfo = sInfo + sName + "(" + htCounts[sName] + ")\n";
			}
			return sInfo.TrimEnd( '\n' );
		}

		/// <summary>
		/// Number of sensors assigned to the zone. Keeps the helper's sensor list between calls;
		/// FreeResources releases it.
		/// </summary>
		public static string GetNoOfSensors( CTreeNode oZone )
		{
			ArrayList alSensors = new ArrayList();
			m_oHelperObj.GetListOfAssignedSensors( oZone, alSensors, true );
			return alSensors.Count.ToString();
		}

		/// <summary>
		/// The set (Area) of the zone's panel whose assigned list (63902) holds the zone's logical
		/// address, or null.
		/// </summary>
		public static CTreeNode GetSetAssignedTo( CTreeNode oZone, CEnvironmentClass oEnv )
		{
			CTreeNode oPanel = m_oHelperObj.SetSelectedTreeNode( oZone, CMagicPanelNodeNames.Panel, true );
			string sAddress = m_oHelperObj.GetLogAddrFromNode( oZone, oEnv, m_oHelperObj.IsLogicalNode( oZone ), true );
			ArrayList alSets = new ArrayList();
			m_oHelperObj.GetAllOfSpecificName( alSets, oPanel, CMagicPanelNodeNames.Area, true );
			foreach( CTreeNode oSet in alSets )
			{
				ArrayList alAssigned = new ArrayList();
				oSet.GetMultiplePropertyValues( oEnv.GetResource( 63902 ), alAssigned );
				if( alAssigned.Contains( sAddress ) )
				{
					return oSet;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds columns of one type to a report data table (used by the typed report DataSets).
		/// </summary>
		internal static void AddColumns( System.Data.DataTable oTable, System.Type oType, params string[] sNames )
		{
			foreach( string sName in sNames )
			{
				oTable.Columns.Add( sName, oType );
			}
		}

		public static void FreeResources()
		{
			m_oHelperObj.FreeResources();
		}
	}
}
