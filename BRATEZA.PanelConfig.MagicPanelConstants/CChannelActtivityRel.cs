using System;
using System.Collections;

namespace BRATEZA.PanelConfig.MagicPanelConstants
{
	/// <summary>
	/// Maps a type name to the list of commands that type accepts. Several types share one
	/// ArrayList instance, so clearing the list for one type clears it for all types that share it.
	/// </summary>
	public class CChannelActtivityRel
	{
		private SortedList m_oTypeActionRelation ;
		public CChannelActtivityRel()
		{			
			ArrayList oPointList = new ArrayList ();
			oPointList.Clear ();
			ArrayList oControlDialerList = new ArrayList ();
			oControlDialerList.Clear ();
			ArrayList oSubDeviceList = new ArrayList ();
			oSubDeviceList.Clear ();
			ArrayList oStatusList = new ArrayList ();
			oStatusList.Clear ();
			ArrayList oAllNodesList = new ArrayList ();
			oAllNodesList.Clear ();
			ArrayList oHvacSubDeviceList = new ArrayList ();
			oHvacSubDeviceList.Clear ();
			ArrayList oPanelList = new ArrayList ();
			oPanelList.Clear ();
			ArrayList oGroupsList = new ArrayList ();
			oGroupsList.Clear ();

			// SortedList keys must be unique: Add throws ArgumentException if a type name is added
			// twice.
			m_oTypeActionRelation = new SortedList () ;
			m_oTypeActionRelation.Clear ();
			
			oSubDeviceList.Add ("MP_CMD_BYPASS") ;
			oSubDeviceList.Add ("MP_CMD_BLOCKED") ;
			oSubDeviceList.TrimToSize () ;
			// The same list object is stored under three keys, so later changes to it reach all
			// three types.
			m_oTypeActionRelation.Add ("MP_SI_CITYTIE", oSubDeviceList) ;
			m_oTypeActionRelation.Add ("MP_SI_FIREEXTINGUISHER", oSubDeviceList) ;
			m_oTypeActionRelation.Add ("MP_SI_KEYDEPOT", oSubDeviceList) ;
			
			oControlDialerList.Add ("MP_CMD_BYPASS") ;
			oControlDialerList.Add ("MP_CMD_BLOCKED") ;
			oControlDialerList.TrimToSize () ;
			m_oTypeActionRelation.Add ("MP_SI_CONTROL", oControlDialerList) ;
			m_oTypeActionRelation.Add ("MP_SI_DOORHOLDER", oControlDialerList) ;
			m_oTypeActionRelation.Add ("MP_SI_NAC", oControlDialerList) ;
			
			oHvacSubDeviceList.Add ("MP_CMD_BYPASS") ;
			oHvacSubDeviceList.Add ("MP_CMD_BLOCKED") ;
			oHvacSubDeviceList.TrimToSize () ;
			m_oTypeActionRelation.Add ("MP_SI_HVAC", oHvacSubDeviceList) ;
			
			oPointList.Add ("MP_CMD_ALTER_SENSITIVITY") ;
			oPointList.Add ("MP_CMD_BYPASS") ;
			oPointList.Add ("MP_CMD_BLOCKED") ;
			oPointList.Add ("MP_CMD_DAYMODE") ;
			oPointList.TrimToSize () ;
			m_oTypeActionRelation.Add ("MP_SI_POINT", oPointList) ;
			
			oStatusList.Add ("MP_CMD_BYPASS") ;
			oStatusList.TrimToSize () ;
			m_oTypeActionRelation.Add ("MP_SI_STATUS", oStatusList) ;
			
			oGroupsList.Add ("MP_CMD_BYPASS") ;
			oGroupsList.Add ("MP_CMD_BLOCKED") ;
			oGroupsList.Add ("MP_CMD_ALTER_SENSITIVITY") ;
			oGroupsList.Add ("MP_CMD_DAYMODE") ;
			oGroupsList.TrimToSize () ;
			m_oTypeActionRelation.Add ("MP_SI_SET", oGroupsList) ;
			// MP_SI_SET and the group types all share oGroupsList, so each of them accepts the
			// same four commands.
			m_oTypeActionRelation.Add ("MP_SI_OUTPUT_GROUP", oGroupsList) ;
			m_oTypeActionRelation.Add ("MP_SI_INPUT_GROUP", oGroupsList) ;
			m_oTypeActionRelation.Add ("MP_SI_WT_GROUP", oGroupsList) ;
            m_oTypeActionRelation.Add("MP_SI_BYPASS_GROUP", oGroupsList);
            m_oTypeActionRelation.Add("MP_SI_BLOCK_GROUP", oGroupsList);

			oPanelList.Add ("MP_CMD_DAYMODE") ;
			oPanelList.TrimToSize () ;
			m_oTypeActionRelation.Add ("MP_SI_PANEL", oPanelList) ;
						
			// "AllNodes" holds only the "Not Used" entry rather than a real command.
			oAllNodesList.Add ("Not Used") ;
			oAllNodesList.TrimToSize () ;
			m_oTypeActionRelation.Add ("AllNodes", oAllNodesList) ;			
		}
		
		/// <summary>
		/// The function make invalid state check for channel action.
		/// If the input state is not valid for the input list it return false. If the 
		/// input state is valid for the input list, it returns true.
		/// </summary>
		public bool IsValidState ( string sState, string sSiType)
		{
			// Returns false both when the type is unknown and when the state is not in that type's
			// list, so callers cannot tell the two cases apart.
			bool bReturnValue = false;
			
			ArrayList oList = new ArrayList ();
			oList.Clear ();

			// GetList fills a new local list, so the comparison never touches the shared lists
			// held in the map. Contains compares case-sensitively, so "mp_cmd_bypass" does not
			// match.
			if ( (true == this.GetList(sSiType, oList)) && oList.Contains(sState) == true )
			{
				bReturnValue = true;
			}

			oList.Clear ();
			oList = null;
			return bReturnValue;
		}

		/// <summary>
		/// The function returns the valid list of states to the input parameter
		/// passed as strings.
		/// </summary>
		/// <param name="sListForType">
		/// For which list of states are required
		/// </param>
		public bool GetList ( string sListForType, ArrayList oList )
		{
			// Appends to oList instead of replacing it, so a caller who passes a list that is not
			// empty gets the old entries and the new ones together. Returns false and leaves oList
			// unchanged when oList is null or the type is not a key.
			bool bReturnValue = false;

			// oList is the input from this functions
			// It wont be deleted within the function
			if ( null != oList 
				&& true == m_oTypeActionRelation.ContainsKey ( sListForType) )
			{
				// AddRange copies the element references into the caller's list, so the caller can
				// clear its own list without emptying the stored one.
				oList.AddRange( (ArrayList)(m_oTypeActionRelation[sListForType] ) );
				oList.TrimToSize ();
				bReturnValue = true;
			}

			return bReturnValue;
		}

		/// <summary>
		/// Function make the memory free of the ArrayList object.
		/// </summary>
		public void Dispose ()
		{
			// Calling Dispose twice is allowed because of the null check. Any other method called
			// after Dispose throws NullReferenceException.
			if ( null != m_oTypeActionRelation )
			{
				while ( m_oTypeActionRelation.Count > 0 )
				{
					try
					{
						((ArrayList)m_oTypeActionRelation.GetByIndex(0)).Clear ();
						// If Clear throws, this RemoveAt is skipped while Count stays the same, so
						// the loop would repeat on the same entry.
						m_oTypeActionRelation.RemoveAt ( 0 );
					}
					catch( Exception )
					{						
					}
				}
				m_oTypeActionRelation.Clear();
			}

			m_oTypeActionRelation = null ;
		}
	}
}
