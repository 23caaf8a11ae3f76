/*
 * Makes sure the TransferTool Windows service is running before the base class opens the
 * connection. InitPhysicalConnection looks for a service named "TransferTool". If it is stopped it
 * is started, and if it is paused it is resumed, waiting up to 10 seconds for Running. If no such
 * service is found, ToolExe is run with " -install". A failed lookup sets the connection retry
 * time to 20 seconds and a failed install sets it to 10. The base InitPhysicalConnection is called
 * afterwards in every case.
 */
using System;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using System.ServiceProcess;
using System.Diagnostics;
using System.Net;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	public class CTransferToolPhysicalConnection : CPhysicalConnection
	{
		protected string m_sToolExe;
		public string ToolExe
		{
			set
			{
				m_sToolExe = value;
			}
			get
			{
				return m_sToolExe;
			}
		}

		public CTransferToolPhysicalConnection(CommunicationCommon.CCommunicationHandler oCommunicationHandler,
			string sTypeName, Common.CEnvironmentClass oEnv) :
			base(oCommunicationHandler, sTypeName, oEnv)
		{
		}
		public override void InitPhysicalConnection(int iPortNumber, IPAddress oIPAddress)
		{
			try
			{
				int s = 0;
				string sServiceName = null;
				string sTransfertoolName = "TransferTool";
				// WaitForStatus throws a timeout exception if Running is not reached within these
				// 10 seconds, and the catch below then sets the retry time to 20.
				TimeSpan oTimeSpan = new TimeSpan(0,0,10);
				bool bTransferToolServiceExist = false;
				
				try
				{
					// find out if the TransferTool is already installed
					ServiceController[] oServices;
					oServices = ServiceController.GetServices();
					for (s=0; s<oServices.Length; s++)
					{
						sServiceName = oServices[s].ServiceName;
						if (sServiceName == sTransfertoolName)
						{
							bTransferToolServiceExist = true;
							if (oServices[s].Status == ServiceControllerStatus.Stopped)
							{
								// start  it
								oServices[s].Start();
								oServices[s].WaitForStatus(ServiceControllerStatus.Running, oTimeSpan);
							}
							else
							{
								if (oServices[s].Status == ServiceControllerStatus.Paused)
								{
									// resume it
									oServices[s].Continue();
									oServices[s].WaitForStatus(ServiceControllerStatus.Running, oTimeSpan);
								}
								// do nothing in other cases
							}
							// The loop stops at the first match; a service in any state other than
							// Stopped or Paused is left as it is.
							break;
						}
					}
				}
				catch(Exception)
				{
					// change shared MemoryTimeout
					m_iMaxSecondsToTryConnectionFor = 20;
				}

				try
				{
					// The flag is still false if the lookup threw before reaching the service, so
					// the install command also runs in that case.
					if (!bTransferToolServiceExist)
					{
						// Needs ToolExe set beforehand; if the start throws, the catch sets the
						// retry time to 10 seconds.
						ProcessStartInfo oProcessStartInfo = new ProcessStartInfo(m_sToolExe, " -install");
						Process oProcess = Process.Start(oProcessStartInfo);
					}
				}
				catch(Exception)
				{
					// change shared MemoryTimeout
					m_iMaxSecondsToTryConnectionFor = 10;
				}

				// Set even when one of the inner catches fired, because those catches only change
				// the retry time.
				m_bToolStart = true;
			}
			catch(Exception)
			{
				m_bConnectionFailed = true;
				m_bToolStart = false;
			}
			// Runs after both success and failure, so the base class sees m_bConnectionFailed and
			// m_bToolStart as set above.
			base.InitPhysicalConnection(iPortNumber, oIPAddress); 
		}
	}
}
