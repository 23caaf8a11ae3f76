/*
 * One Holiday row mapped by field name; Date starts as today.
 */
using System;

namespace BRATEZA.DataStorage
{
	public class CHolidayData
	{
		public int HolidayID;
		public int EntID;
		public string Name;
		public string Description;
		public DateTime Date = DateTime.Today;
		public bool YearlyRecursion;
	}
}
