/*
 * Base classifier for status bytes whose four checks return false for any byte; the checks are
 * virtual so a derived class can supply their meaning.
 */
namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Summary description for CEnums.
	/// </summary>
	public class CEnums
	{
		public CEnums()
		{
		}

		public virtual bool IsAllOK(byte iByteInQuestion)
		{
			return false;
		}

		public virtual bool IsOK(byte iByteInQuestion)
		{
			return false;
		}

		public virtual bool IsError(byte iByteInQuestion)
		{
			return false;
		}

		public virtual bool IsContinue(byte iByteInQuestion)
		{
			return false;
		}
	}
}
