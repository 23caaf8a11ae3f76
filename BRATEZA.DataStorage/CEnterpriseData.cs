/*
 * One Enterprise row; EntID is its key in the record methods.
 */
namespace BRATEZA.DataStorage
{
	public class CEnterpriseData
	{
		public int EntID;
		public string Name;
		public string Description;
	}
}
