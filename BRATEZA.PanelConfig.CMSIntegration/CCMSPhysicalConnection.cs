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

        /// <summary>
        /// RPS stop is sent just before the connection is closed (exit): the send is let finish
        /// first, because closing the socket drops a send that is still queued (Mono).
        /// </summary>
        public override void SocketDisposed()
        {
            if (m_oSendResult != null)
                m_oSendResult.AsyncWaitHandle.WaitOne(5000);
            base.SocketDisposed();
        }
    }
}
