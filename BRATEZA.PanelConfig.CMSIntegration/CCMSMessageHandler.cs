/*
 * Base for the CMS message handlers: it keeps the communication handler, cast to its CMS type, so
 * subclasses can write to the shared message log, and it reports no error text for any status
 * byte.
 */
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	public class CCMSMessageHandler : CMessageProcessor
	{
		protected CMagicPanelCMSHandler m_oCMSMessageHandler;

        public CCMSMessageHandler(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, CEnvironmentClass oEnv)
            : base(oConnectionTypeProcessor, oMessageType, oEnv)
        {
            // Throws InvalidCastException if the connection's handler is not a
            // CMagicPanelCMSHandler.
            m_oCMSMessageHandler = (CMagicPanelCMSHandler)oConnectionTypeProcessor.CommunicationHandler;
        }

        protected override bool GetErrorString(ref string sErrorString, ref bool bShowError, byte iStatus)
        {
			return false;/* CMS doenst have any error but will have limit of timming etc..*/
        }
    }
}
