/*
 * Reuses all of the CFK100InitMessage handling for the DOW1171 exchange message and changes only
 * its display name, which comes from resource 10342.
 */
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CXchangeDOW1171Msg : CFK100InitMessage
	{
		public CXchangeDOW1171Msg(CommunicationCommon.CConnectionTypeProcessor oConnectionTypeProcessor,
			CommunicationCommon.CMessageType oMessageType, Common.CEnvironmentClass oEnv) : base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
		}

		public override string ToString()
		{
			return m_oEnv.GetResource(10342);
		}
	}
}
