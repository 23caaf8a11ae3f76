/*
 * Starts the external transformer tool process with command-line flags and the port number, then
 * runs the shared connection setup. The process is started at most once while m_bToolStart stays
 * true.
 */
using System;
using System.Diagnostics;
using BRATEZA.PanelConfig.CommunicationCommon;
using System.Net;
using  BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.TransformerToolMessages
{
	/// <summary>
	/// Summary description for CTransformerToolPhysicalConnection.
	/// </summary>
	public class CTransformerToolPhysicalConnection : CPhysicalConnection
	{
		private string m_sFlags;
		private string m_sToolExe;
		public string ExeFlags
		{
			// The setter wraps the value: for example "-t" is stored as " -R -t -p".
			set{this.m_sFlags = " -R " + value + " -p";}
			get{return this.m_sFlags;}
		}

		public string TransformerTool
		{
			set{this.m_sToolExe = value;}
			get{return this.m_sToolExe;}
		}

		public CTransformerToolPhysicalConnection(CCommunicationHandler oCommunicationHandler, string sTypeName, CEnvironmentClass oEnv) : base(oCommunicationHandler, sTypeName, oEnv)
		{
			this.m_sToolExe = "";
			this.m_sFlags = " -R -t -s- -p";
		}

		public override void InitPhysicalConnection(int iPortNumber, IPAddress oIPAddress)
		{
			try
			{
				if (!this.m_bToolStart)
				{
					// The port goes after the flags for this start only, so a start after a failure
					// gives it once.
					this.m_oProcessInfor = new ProcessStartInfo(m_sToolExe, m_sFlags + iPortNumber.ToString());
					this.m_oProcessInfor.WindowStyle = ProcessWindowStyle.Minimized;
					this.m_oNewProcess = Process.Start(this.m_oProcessInfor);
					this.m_bToolStart = true;
				}
			}
			catch(Exception)
			{
				// A failed start clears m_bToolStart so the next call tries again; the base setup
				// still runs.
				this.m_bConnectionFailed = true;
				this.m_bToolStart = false;
			}
			base.InitPhysicalConnection (iPortNumber, oIPAddress);
		}
	}
}
