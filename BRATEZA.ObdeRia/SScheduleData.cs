/*
 * Holds a schedule name with its integer id; ToString returns just the name.
 */
using System.Windows.Forms;
using System.Data.Common;


namespace BRATEZA.ObdeRia
{
	internal struct	SScheduleData {
		public string sScheduleName;
		public int    nSkdId;
		public override string ToString() {
			return sScheduleName;
		}
	}
}
