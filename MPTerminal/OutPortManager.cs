/*
 * Keeps output port states keyed by integer index; an index never set, or cleared by Init or
 * Deinit, reads back as Off.
 */
using System.Collections;

namespace MPTerminal
{
	internal class OutPortManager
	{
		private Hashtable _ledStates = new Hashtable();

		public OutPortManager()
		{
			
		}

		public void Init()
		{
			_ledStates.Clear();
		}

		public void Deinit()
		{
			_ledStates.Clear();
		}


		public OutPortStatus this[ int index ]
		{
			get
			{
				OutPortStatus status = OutPortStatus.Off;
				if( _ledStates.ContainsKey( index ) )
					status = (OutPortStatus)_ledStates[ index ];
				return status;

			}
			set
			{
				// Writing an index again overwrites its stored state.
				_ledStates[ index ] = value;
			}
		}
	}
}
