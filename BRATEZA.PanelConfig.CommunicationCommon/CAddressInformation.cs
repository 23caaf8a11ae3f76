/*
 * Immutable holder for three address bytes (net, panel, service type), set only through the
 * constructors and readable afterwards.
 */
namespace BRATEZA.PanelConfig.CommunicationCommon
{
	public class CAddressInformation
	{
		private byte m_iNet;
		private byte m_iPanel;
		private byte m_iServiceType;
	
		public byte Net
		{
			get
			{return m_iNet;}
		}

		public byte Panel
		{
			get
			{return m_iPanel;}
		}
		
		public byte ServiceType
		{
			get
			{return m_iServiceType;}
		}
		
		public CAddressInformation(byte iNet, byte iPanel, byte iServiceType)
		{
			m_iNet = iNet;
			m_iPanel = iPanel;
			m_iServiceType = iServiceType;
		}
		
		/// <summary>
		/// Copy constructor; a null source gives an all-zero address (0, 0, 0) instead of throwing.
		/// </summary>
		public CAddressInformation(CAddressInformation oAddress)
		{
			if(oAddress != null)
			{
				m_iNet = oAddress.Net;
				m_iPanel = oAddress.Panel;
				m_iServiceType = oAddress.ServiceType;
			}
			else
			{
				m_iNet = 0;
				m_iPanel = 0;
				m_iServiceType = 0;
			}
		}
	}
}
