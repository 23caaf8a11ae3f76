using System;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// A weekly schedule; DayOfWeek is a bit mask, Sunday 0x01 ... Saturday 0x40.
	/// </summary>
	public class CScheduleData
	{
		public int ScheduleID;
		public int EntID;
		public string Name;
		public string Description;
		public bool SingleSlot;
		public byte DayOfWeek;
		public DateTime MondayStartTime, MondayEndTime;
		public DateTime TuesdayStartTime, TuesdayEndTime;
		public DateTime WednesdayStartTime, WednesdayEndTime;
		public DateTime ThursdayStartTime, ThursdayEndTime;
		public DateTime FridayStartTime, FridayEndTime;
		public DateTime SaturdayStartTime, SaturdayEndTime;
		public DateTime SundayStartTime, SundayEndTime;
	}
}
