/*
 * One Users row; SetRecord matches UserID to key column UserId.
 */
namespace BRATEZA.DataStorage
{
	public class CUserData
	{
		public int UserID;
		public int EntID;
		public string Name;
		public string Description;
		public string PassCode;
		public string AccessCardData;
		public string CheckSum = "";
	}
}
