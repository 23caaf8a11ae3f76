/*
 * One UserGroup row; Column maps UserGroupID to key UserGrpId.
 */
namespace BRATEZA.DataStorage
{
	public class CUserGroupData
	{
		public int UserGroupID;
		public int EntID;
		public int Authority;
		public string Name;
		public string Description;
	}
}
