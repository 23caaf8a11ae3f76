using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

using System.Net;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    /// <summary>
    /// Clears the failure state and marks a tool start before the base connection is set up.
    /// </summary>
    public class CCMSPhysicalConnection : CPhysicalConnection
    {
		public CCMSPhysicalConnection(CCommunicationHandler oCommunicationHandler, string sTypeName, CEnvironmentClass oEnv)
            :base(oCommunicationHandler, sTypeName, oEnv)
        { }
        
        public override void InitPhysicalConnection(int iPortNumber, IPAddress oIPAddress)
        {
            m_bConnectionFailed = false;
            m_bToolStart = true; 

            base.InitPhysicalConnection(iPortNumber, oIPAddress);
        }
    }
}
