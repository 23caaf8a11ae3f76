// Stand-in for the TransferTool: its listening socket. Every client (the editor's connection of
// TransferToolMessages, each remote terminal of MPTerminal) gets a CSession on a thread of its own; all of them talk to
// the one emulated CPanel.
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TransferTool
{
	public class CTransferToolServer
	{
		private TcpListener m_oListener;
		private readonly string m_sPanelFolder, m_sPasscode;
		private CPanel m_oPanel;
		private readonly List<CSession> m_oSessions = new List<CSession>();
		private readonly ManualResetEvent m_oStopped = new ManualResetEvent(false);

		/// <summary>
		/// The panel kept in sPanelFolder; a passcode given replaces the one it keeps.
		/// </summary>
		public CTransferToolServer(string sPanelFolder, string sPasscode = null)
		{
			m_sPanelFolder = sPanelFolder;
			m_sPasscode = sPasscode;
		}

		/// <summary>
		/// Where every frame is traced; null traces nothing.
		/// </summary>
		public System.IO.TextWriter Log;

		public CPanel Panel
		{
			get { return m_oPanel; }
		}

		public int Port
		{
			get { return ((IPEndPoint)m_oListener.LocalEndpoint).Port; }
		}

		/// <summary>
		/// Listens on 127.0.0.1:iPort (0 takes a free port). False if the port is taken, i.e. a
		/// TransferTool already runs there. The port is taken first and the panel loaded after, so
		/// that of many instances started at once (TransferToolMessages starts one on every connect retry) only
		/// the one that listens touches the panel's folder.
		/// </summary>
		public bool Start(int iPort)
		{
			try
			{
				m_oListener = new TcpListener(IPAddress.Loopback, iPort);
				m_oListener.Start();
			}
			catch (SocketException)
			{
				return false;
			}
			m_oPanel = new CPanel(m_sPanelFolder, m_sPasscode);
			Thread oThread = new Thread(AcceptLoop);
			oThread.IsBackground = true;
			oThread.Start();
			return true;
		}

		public void Wait()
		{
			m_oStopped.WaitOne();
		}

		public void Stop()
		{
			m_oListener.Stop();
			foreach (CSession oSession in Sessions)
				oSession.Close();
			m_oStopped.Set();
		}

		internal CSession[] Sessions
		{
			get { lock (m_oSessions) return m_oSessions.ToArray(); }
		}

		internal void Remove(CSession oSession)
		{
			lock (m_oSessions) m_oSessions.Remove(oSession);
		}

		private void AcceptLoop()
		{
			try
			{
				while (true)
				{
					TcpClient oClient = m_oListener.AcceptTcpClient();
					CSession oSession = new CSession(this, oClient);
					lock (m_oSessions) m_oSessions.Add(oSession);
					Thread oThread = new Thread(oSession.Run);
					oThread.IsBackground = true;
					oThread.Start();
				}
			}
			catch (SocketException) {}		// listener stopped
			catch (System.ObjectDisposedException) {}
		}
	}
}
