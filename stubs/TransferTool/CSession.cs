// Stand-in for the TransferTool: one client session, framed by the stand-ins' CFrame
// (stubs/TransformerTool/CFrame.cs, as CommunicationCommon CMessageHeader frames). The session starts with the
// magic 29 06 19 70 both ways, then Init, Connect, Login; every request after that is carried out
// on the emulated panel (communication.md 2.3-2.4). A session whose Init names no temp folder is a
// remote terminal (MPTerminal): its replies carry the error block before the data, and it gets the
// panel's real-time data (terminal.md 2).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using StandIns;

namespace TransferTool
{
	internal class CSession
	{
		#region Message types and status codes
		private const byte INIT = 0, CONNECT = 1, DISCONNECT = 2, LOGIN = 3, LOGOUT = 4, TOPOLOGY = 5,
			MODULELIST = 6, PASSPORT = 7, GETCONFIGINFO = 8, UPLOADCONFIG = 9, DOWNLOADCONFIG = 10, REBOOT = 11,
			SWITCHCONFIG = 12, LSN_AD_START = 14, LSN_AD_STOP = 15, FK100_CONFIG = 16, FK100_PROG = 17,
			DOW1171 = 18, REQUEST_RTDATA = 0x13, RTDATA = 0x14, DOWNLOADFIRMWARE = 22, SWITCHFIRMWARE = 23,
			GETFIRMWARE = 24, ABORT = 26;
		internal const byte OK = 0, TEMPPATH_INVALID = 2, IN_PROGRESS = 5, OPERATOR_UNKNOWN = 8, AUTH_FAILED = 9,
			PANEL_UNKNOWN = 10, HANDLE_INVALID = 11, MODULE_NUMBER_INVALID = 12, FILE_ERROR = 13, NOT_CONNECTED = 15,
			NOT_INIT = 17, FORMAT_ERROR = 18, LSN_ERROR = 36;
		private static readonly byte[] MAGIC = { 0x29, 0x06, 0x19, 0x70 };
		private const byte TT_MAJOR = 1, TT_MINOR = 0;
		#endregion

		private readonly CTransferToolServer m_oServer;
		private readonly TcpClient m_oClient;
		private readonly NetworkStream m_oStream;
		private readonly CPanel m_oPanel;
		private readonly string m_sPeer;
		private bool m_bInit, m_bConnected, m_bLoggedIn, m_bTerminal, m_bRtEnabled, m_bCallingBack;
		private int m_iFirstCall = -1;				// the sequence of the Disconnect that dropped the call before a callback
		private string m_sTempPath = "", m_sLogin = "", m_sLink = "";
		private uint m_iDataVersion;
		private byte m_iCommandSequence;

		public CSession(CTransferToolServer oServer, TcpClient oClient)
		{
			m_oServer = oServer;
			m_oClient = oClient;
			m_oStream = oClient.GetStream();
			m_oPanel = oServer.Panel;
			m_sPeer = oClient.Client.RemoteEndPoint.ToString();
		}

		public void Close()
		{
			m_oClient.Close();
		}

		public void Run()
		{
			try
			{
				byte[] oMagic = CFrame.ReadBytes(m_oStream, 4);
				if (oMagic == null || oMagic[0] != MAGIC[0] || oMagic[1] != MAGIC[1] || oMagic[2] != MAGIC[2] || oMagic[3] != MAGIC[3])
					return;
				m_oStream.Write(MAGIC, 0, MAGIC.Length);
				CFrame oFrame;
				while ((oFrame = CFrame.Read(m_oStream)) != null)
				{
					Trace("<-", (byte)(oFrame.IsReply ? oFrame.Type | 0x80 : oFrame.Type), oFrame.Sequence, oFrame.Body);
					// Replies of a terminal to the panel's real-time data need no answer.
					if (oFrame.IsReply)
						continue;
					try
					{
						Process(oFrame.Type, oFrame.Sequence, oFrame);
					}
					catch (Exception e) when (e is IndexOutOfRangeException || e is ArgumentOutOfRangeException)
					{
						Reply(oFrame.Type, oFrame.Sequence, Status(FORMAT_ERROR));
					}
				}
			}
			catch (IOException) {}
			catch (ObjectDisposedException) {}
			finally
			{
				m_oServer.Remove(this);
				m_oClient.Close();
			}
		}

		#region Requests
		private void Process(byte iType, byte iSeq, CFrame oIn)
		{
			switch (iType)
			{
				case INIT:
				{
					byte iXmlMajor = oIn.GetByte(), iXmlMinor = oIn.GetByte();
					oIn.GetByte(); oIn.GetByte(); oIn.GetByte();			// protocol version, timeout
					m_sTempPath = oIn.GetString();
					m_bTerminal = m_sTempPath.Length == 0;
					if (!m_bTerminal && !Directory.Exists(Local(m_sTempPath)))
					{
						Reply(iType, iSeq, Status(TEMPPATH_INVALID));
						return;
					}
					m_bInit = true;
					m_iDataVersion = (uint)((iXmlMajor << 8) | iXmlMinor);
					// The editor reads the TransferTool version right after the status, the
					// terminal after the error block.
					Reply(iType, iSeq, (m_bTerminal ? Status(OK) : new CFrame().Add(OK)).Add(TT_MAJOR).Add(TT_MINOR));
					return;
				}
				case CONNECT:
					m_sLink = oIn.GetString();				// the emulated panel is on every link
					m_bConnected = m_bInit;
					Reply(iType, iSeq, Status(m_bInit ? OK : NOT_INIT));
					return;
				case LOGIN:
				{
					byte iPanel = oIn.GetByte(), iNet = oIn.GetByte();
					string sLogin = oIn.GetString();
					string sPasscode = oIn.GetString();
					string sCallback = oIn.GetString();
					byte iStatus = !m_bConnected ? NOT_CONNECTED : !m_oPanel.IsAddressed(iPanel, iNet) ? PANEL_UNKNOWN
						: sLogin.Length == 0 ? OPERATOR_UNKNOWN : sPasscode != m_oPanel.Passcode ? AUTH_FAILED : OK;
					m_bLoggedIn = iStatus == OK;
					m_sLogin = sLogin;
					// The login on the panel's call releases the first call (the final reply to the
					// Disconnect that dropped it) before it is answered, the order of
					// CConnect.CallBackSuccess: login, connect, disconnect, and the session stays logged in.
					if (m_bLoggedIn && m_iFirstCall >= 0)
					{
						Reply(DISCONNECT, (byte)m_iFirstCall, new CFrame().Add(OK));
						m_iFirstCall = -1;
					}
					// With a callback number the panel calls back once the client has dropped this call.
					m_bCallingBack = m_bLoggedIn && sCallback.Length > 0;
					CFrame oReply = Status(iStatus);
					if (m_bLoggedIn)
						oReply.Add(m_oPanel.PanelNumber).Add(m_oPanel.NetNumber);
					Reply(iType, iSeq, oReply);
					return;
				}
				case DISCONNECT:
					m_bLoggedIn = m_bRtEnabled = false;
					// The call to a panel that calls back is dropped (an interim reply) and the panel
					// calls back on the link; the client then logs in again without a callback number.
					if (m_bCallingBack)
					{
						m_bCallingBack = false;
						m_iFirstCall = iSeq;
						Reply(iType, iSeq, new CFrame().Add(IN_PROGRESS));
						SendCommand(CONNECT, new CFrame().Add(m_sLink));
						return;
					}
					m_bConnected = false;
					Reply(iType, iSeq, new CFrame().Add(OK));
					return;
				case ABORT:
					Reply(iType, iSeq, Status(OK));
					return;
			}
			if (!m_bLoggedIn)
			{
				Reply(iType, iSeq, Status(HANDLE_INVALID));
				return;
			}
			if (!m_oPanel.IsAddressed(oIn.GetByte(), oIn.GetByte()))
			{
				Reply(iType, iSeq, Status(PANEL_UNKNOWN));
				return;
			}
			switch (iType)
			{
				case LOGOUT:
					m_bLoggedIn = m_bRtEnabled = false;
					Reply(iType, iSeq, Status(OK));
					break;
				case GETCONFIGINFO:
					Reply(iType, iSeq, Status(OK).Add(m_oPanel.GetConfigRecords()));
					break;
				case GETFIRMWARE:
					Reply(iType, iSeq, Status(OK).Add(m_oPanel.GetFirmwareRecords()));
					break;
				case SWITCHCONFIG:
					Reply(iType, iSeq, Status(m_oPanel.SwitchConfig(oIn.GetByte()) ? OK : MODULE_NUMBER_INVALID));
					break;
				case SWITCHFIRMWARE:
					Reply(iType, iSeq, Status(m_oPanel.SwitchFirmware(oIn.GetByte()) ? OK : MODULE_NUMBER_INVALID));
					break;
				case REBOOT:
					oIn.GetUShort();							// the client's own wait
					Reply(iType, iSeq, Status(IN_PROGRESS));
					m_oPanel.Reboot();
					// The panel drops every remote terminal session when it restarts.
					foreach (CSession oSession in m_oServer.Sessions)
						if (oSession.m_bRtEnabled)
							oSession.SendLogout();
					Reply(iType, iSeq, Status(OK));
					// Over a modem the tool dials the restarted panel again and tells the client.
					if (m_sLink.StartsWith("ATMODEM"))
						SendCommand(CONNECT, new CFrame().Add(m_sLink));
					break;
				case DOWNLOADCONFIG:
				case DOWNLOADFIRMWARE:
				{
					string sName = oIn.GetString();
					string sFile = TempFile(sName);
					if (!File.Exists(sFile))
					{
						Reply(iType, iSeq, Status(FILE_ERROR));
						break;
					}
					byte[] oData = File.ReadAllBytes(sFile);
					SendProgress(iType, iSeq, oData.Length);
					if (iType == DOWNLOADCONFIG)
						m_oPanel.StoreConfig(sName, oData, m_iDataVersion, m_sLogin);
					else
						m_oPanel.StoreFirmware(sName, oData);
					Reply(iType, iSeq, Status(OK));
					break;
				}
				case UPLOADCONFIG:
				{
					string sFile = TempFile(oIn.GetString());
					byte[] oData = m_oPanel.ActiveConfigData();
					if (oData == null)
					{
						Reply(iType, iSeq, Status(FILE_ERROR));
						break;
					}
					SendProgress(iType, iSeq, oData.Length);
					File.WriteAllBytes(sFile, oData);
					Reply(iType, iSeq, Status(OK));
					break;
				}
				case TOPOLOGY:
					Reply(iType, iSeq, Status(OK).Add(m_oPanel.PanelNumber).Add(m_oPanel.NetNumber));
					break;
				case MODULELIST:
					Reply(iType, iSeq, Status(OK).Add(m_oPanel.GetModuleRecords()));
					break;
				case PASSPORT:
				{
					byte[] oPassport = m_oPanel.GetPassport(oIn.GetByte());
					Reply(iType, iSeq, oPassport == null ? Status(MODULE_NUMBER_INVALID) : Status(OK).Add(oPassport));
					break;
				}
				case LSN_AD_START:
					AutoDetect(iSeq, oIn.GetByte());
					break;
				case LSN_AD_STOP:
					oIn.GetByte();
					Reply(iType, iSeq, Status(OK));
					break;
				case FK100_CONFIG:
				case FK100_PROG:
				{
					byte iModuleType = oIn.GetByte(), iLsn = oIn.GetByte(), iBase = oIn.GetByte(), iCount = oIn.GetByte();
					Reply(iType, iSeq, Status(IN_PROGRESS));
					int iProgrammed = m_oPanel.ProgramElements(iModuleType, iLsn, iBase, iCount, false);
					Reply(iType, iSeq, iProgrammed < 0 ? Status(LSN_ERROR) : Status(OK).Add((byte)iProgrammed));
					break;
				}
				case DOW1171:
				{
					byte iModuleType = oIn.GetByte(), iLsn = oIn.GetByte(), iBase = oIn.GetByte();
					Reply(iType, iSeq, Status(m_oPanel.ProgramElements(iModuleType, iLsn, iBase, 0, true) < 0 ? LSN_ERROR : OK));
					break;
				}
				case REQUEST_RTDATA:
					m_bRtEnabled = oIn.GetByte() != 0;
					Reply(iType, iSeq, Status(OK));
					if (m_bRtEnabled)
						SendRtData(m_oPanel.GetScreen(true, CPanel.ACK_REPAINT));
					break;
				case RTDATA:
				{
					Reply(iType, iSeq, Status(OK));
					byte iAck = m_oPanel.Input(oIn.GetRest());
					if (iAck == CPanel.ACK_NONE)
						break;
					// The screen changed for every terminal; only this one waits for its acknowledge.
					foreach (CSession oSession in m_oServer.Sessions)
						if (oSession.m_bRtEnabled)
							oSession.SendRtData(m_oPanel.GetScreen(false, oSession == this ? iAck : CPanel.ACK_REPAINT));
					break;
				}
				default:
					Reply(iType, iSeq, Status(FORMAT_ERROR));
					break;
			}
		}

		/// <summary>
		/// LSN auto-detection: the elements of the bus go out in interim replies of at most four
		/// elements, each with the running counts; the final reply carries no element.
		/// </summary>
		private void AutoDetect(byte iSeq, byte iLsn)
		{
			List<byte[]> oElements = m_oPanel.GetLsnElements(iLsn);
			if (oElements == null)
			{
				Reply(LSN_AD_START, iSeq, Status(LSN_ERROR));
				return;
			}
			byte iHwType = m_oPanel.LsnHardwareType(iLsn);
			byte iLast = oElements.Count == 0 ? (byte)0 : oElements[oElements.Count - 1][0];
			int iSent = 0;
			do
			{
				int iCount = Math.Min(4, oElements.Count - iSent);
				CFrame oReply = Status(iCount > 0 ? IN_PROGRESS : OK).Add((byte)iCount).Add((byte)oElements.Count)
					.Add((byte)(iSent + iCount)).Add(0).Add(iHwType).Add(iLast).Add(0).Add(0);
				for (int i = 0; i < iCount; i++)
					oReply.Add(oElements[iSent + i]);
				iSent += iCount;
				Reply(LSN_AD_START, iSeq, oReply);
				if (iCount == 0)
					break;
			}
			while (true);
		}

		private void SendProgress(byte iType, byte iSeq, int iTotal)
		{
			int iStep = Math.Max(1024, iTotal / 4);
			for (int iSent = 0; iSent < iTotal; iSent += iStep)
			{
				Reply(iType, iSeq, Status(IN_PROGRESS).Add((uint)iSent).Add((uint)iTotal));
				Thread.Sleep(20);
			}
			Reply(iType, iSeq, Status(IN_PROGRESS).Add((uint)iTotal).Add((uint)iTotal));
		}

		/// <summary>
		/// A file in the client's temp folder, joined as the client joins it (TransferToolMessages CUpLoadConfig).
		/// </summary>
		private string TempFile(string sName)
		{
			return Local(m_sTempPath.EndsWith("\\") ? m_sTempPath + sName : m_sTempPath + "\\" + sName);
		}

		/// <summary>
		/// A client path as given, or with its backslashes as separators where only that exists
		/// (a client under Mono that maps them).
		/// </summary>
		private static string Local(string sPath)
		{
			string sMapped = sPath.Replace('\\', Path.DirectorySeparatorChar);
			return File.Exists(sPath) || Directory.Exists(sPath) || !(File.Exists(sMapped) || Directory.Exists(sMapped)) ? sPath : sMapped;
		}
		#endregion

		#region Commands to the client
		private void SendRtData(byte[] oPayload)
		{
			SendCommand(RTDATA, new CFrame().Add(m_oPanel.PanelNumber).Add(m_oPanel.NetNumber).Add(oPayload));
		}

		private void SendLogout()
		{
			m_bRtEnabled = false;
			SendCommand(LOGOUT, new CFrame().Add(m_oPanel.PanelNumber).Add(m_oPanel.NetNumber));
		}

		private void SendCommand(byte iType, CFrame oBody)
		{
			lock (this)
			{
				m_iCommandSequence++;
				Send(iType, m_iCommandSequence, oBody);
			}
		}
		#endregion

		#region Framing
		/// <summary>
		/// The status byte and the error block (i16 code, string) that the replies carry.
		/// </summary>
		private static CFrame Status(byte iStatus)
		{
			return new CFrame().Add(iStatus).Add((ushort)0).Add("");
		}

		private void Reply(byte iType, byte iSeq, CFrame oBody)
		{
			Send((byte)(iType | 0x80), iSeq, oBody);
		}

		private void Send(byte iType, byte iSeq, CFrame oBody)
		{
			Trace("->", iType, iSeq, oBody.ToArray());
			try
			{
				lock (m_oStream)
					oBody.Send(m_oStream, iType, iSeq);
			}
			catch (IOException) {}
			catch (ObjectDisposedException) {}
		}

		/// <summary>
		/// One line per frame on the server's log, if it has one: peer, direction, type, sequence, body.
		/// </summary>
		private void Trace(string sDirection, byte iType, byte iSeq, byte[] oBody)
		{
			if (m_oServer.Log != null)
				m_oServer.Log.WriteLine("{0} {1} {2:X2} seq {3}: {4}", m_sPeer, sDirection, iType, iSeq,
				BitConverter.ToString(oBody, 0, Math.Min(oBody.Length, 48)));
		}
		#endregion
	}
}
