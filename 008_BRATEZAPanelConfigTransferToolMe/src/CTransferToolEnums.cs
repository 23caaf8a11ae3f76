using BRATEZA.PanelConfig.CommunicationCommon;
namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Status interpretation for transfer-service replies: OK and OK_STAY_CONNECTED count as
	/// success, IN_PROGRESS as continue.
	/// </summary>
	public class CTransferToolEnums : CEnums
	{
		public CTransferToolEnums()
		{
		}

		public override bool IsOK(byte iByteInQuestion)
		{
			if (iByteInQuestion == (byte)StatusTypeEnums.CMR_OK ||
				iByteInQuestion == (byte)StatusTypeEnums.CMR_OK_STAY_CONNECTED)
			{
				return true;
			}
			return false;
		}
		public override bool IsContinue(byte iByteInQuestion)
		{
			if (iByteInQuestion == (byte)StatusTypeEnums.CMR_IN_PROGRESS)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True for any status that is either final success or still in progress.
		/// </summary>
		public override bool IsAllOK(byte iByteInQuestion)
		{
			if (this.IsOK(iByteInQuestion) ||
				this.IsContinue(iByteInQuestion))
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Always false, so no status byte is classed as an error by this check.
		/// </summary>
		public override bool IsError(byte iByteInQuestion)
		{
			return false;
		}
	}
}
