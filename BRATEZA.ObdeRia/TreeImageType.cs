/*
 * Maps named categories to integer values, with some names sharing a value.
 */
using System.Windows.Forms;

namespace BRATEZA.ObdeRia
{
	public enum TreeImageType
	{
		/// <summary>
		/// Panel equals AvailablePanel (2) and Panels equals AvailablePanels (3), so each pair
		/// compares equal.
		/// </summary>
		Enterprise = 0, Enterprises = 1, AvailablePanel = 2, Panel = 2, AvailablePanels = 3, Panels = 3, Schedule = 4, Schedules = 5, User = 6, Users = 9, UserGroup = 7, UserGroups = 8, EnterpriseMgmt = 10, Holidays=11, Holiday = 12
	}
}
