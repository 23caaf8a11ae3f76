/*
 * Classifies transformer tool status bytes for the shared message handling: which count as
 * finished-OK, which mean the request is still running, and none as errors.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
	/// <summary>
	/// Summary description for CTransformerToolEnums.
	/// </summary>
	public class CTransformerToolEnums : CEnums
	{
		public CTransformerToolEnums()
		{
		}
				
		#region Public Abstract Methods
		public override bool IsOK(byte iByteInQuestion)
		{
			// Finished with errors or warnings still counts as OK; CToBinary and CToXML read those
			// statuses from the reply afterwards to set the error flags.
			switch(iByteInQuestion)
			{
				case (byte)StatusTypeEnums.TR_OK:
				case (byte)StatusTypeEnums.TR_FINISHED:
				case (byte)StatusTypeEnums.TR_FINISHED_WITH_ERRORS:
				case (byte)StatusTypeEnums.TR_FINISHED_WITH_WARNINGS:
					return true;
				
			}
			return false;
		}

		public override bool IsContinue(byte iByteInQuestion)
		{
			if(iByteInQuestion == (byte)StatusTypeEnums.TR_IN_PROGRESS)
				return true;
			return false;
		}

		public override bool IsAllOK(byte iByteInQuestion)
		{
			if(IsOK(iByteInQuestion) || IsContinue(iByteInQuestion))
				return true;
			return false;
		}

		public override bool IsError(byte iByteInQuestion)
		{
			return false;
		}



		#endregion Public Abstract Methods

	}
}
