// Stand-in for the outside CMS server, the monitoring centre's program that starts the editor in CMS
// mode (CMSAddr ip:port on the editor's command line) and is told what the editor does with the
// panel. The real server is not available; this plain stand-in listens on 127.0.0.1 on the given
// port, answers RPS start (48) with the answer the operator configures, and logs every message it
// receives with its decoded fields (CMSIntegration CCMSEnums, CMSLEnums):
//   48 RPS start, empty   -> [0, or 1 = already connected][str user][str password][str link]
//                            [str contract][str X.400 address][str e-mail][str log text][str callback]
//   49 RPS stop, 55 disconnection, 56 panel reset: empty; 50 status [u16 code][str text];
//   54 connection made [str user][str password][str link]; these get no reply.
// Usage: CMSServer <port> [key=value ...] [file=<file of key=value lines>]
//   keys of the answer: connected (0|1), user, pwd, link, contract, cmsaddr, email, logtext, callback
//   (with connected=1 the editor's Connect dialog takes user as the login type,
//   CONNECT_DIALOG_DIRECT_ACCESS or CONNECT_DIALOG_REMOTE_ACCESS, and link as the link identifier);
//   log=<file>: the log is also appended to that file. Unset strings are sent empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandIns
{
	public class CCMSServer
	{
		static readonly string[] ANSWER_KEYS = { "user", "pwd", "link", "contract", "cmsaddr", "email", "logtext", "callback" };
		static readonly string[] STATUS_CODES = { "CR_LOGTEXT", "CR_CONFIG_DOWNLOADED", "CR_CONFIG_UPLOADED", "CR_CONFIG_SWITCHED",
			"CR_SOFTWARE_DOWNLOADED", "CR_SOFTWARE_SWITCHED" };

		Dictionary<string, string> m_oSettings = new Dictionary<string, string>();
		object m_oLogLock = new object();

		public static int Main(string[] sArgs)
		{
			int iPort;
			if (sArgs.Length < 1 || !int.TryParse(sArgs[0], out iPort))
			{
				Console.Error.WriteLine("usage: CMSServer <port> [connected=0|1] [user=..] [pwd=..] [link=..] [contract=..] [cmsaddr=..] [email=..] [logtext=..] [callback=..] [log=<file>] [file=<key=value file>]");
				return 1;
			}
			CCMSServer oServer = new CCMSServer();
			for (int i = 1; i < sArgs.Length; i++)
				oServer.Set(sArgs[i]);
			TcpListener oListener = new TcpListener(IPAddress.Loopback, iPort);
			oListener.Start();
			oServer.Log("listening on 127.0.0.1:" + iPort);
			while (true)
			{
				TcpClient oClient = oListener.AcceptTcpClient();
				new Thread(delegate () { oServer.Serve(oClient); }) { IsBackground = true }.Start();
			}
		}

		void Set(string sSetting)
		{
			int iEquals = sSetting.IndexOf('=');
			if (iEquals <= 0)
				return;
			string sKey = sSetting.Substring(0, iEquals).Trim().ToLower();
			string sValue = sSetting.Substring(iEquals + 1).Trim();
			if (sKey == "file")
			{
				foreach (string sLine in File.ReadAllLines(sValue))
					Set(sLine);
			}
			else
				m_oSettings[sKey] = sValue;
		}

		string Setting(string sKey)
		{
			string sValue;
			return m_oSettings.TryGetValue(sKey, out sValue) ? sValue : "";
		}

		void Log(string sText)
		{
			string sLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + sText;
			lock (m_oLogLock)
			{
				Console.WriteLine(sLine);
				if (Setting("log") != "")
					File.AppendAllText(Setting("log"), sLine + Environment.NewLine);
			}
		}

		void Serve(TcpClient oClient)
		{
			string sPeer = oClient.Client.RemoteEndPoint.ToString();
			Log(sPeer + " connected");
			using (oClient)
			{
				NetworkStream oStream = oClient.GetStream();
				CFrame oFrame;
				try
				{
					while ((oFrame = CFrame.Read(oStream)) != null)
					{
						string sMessage = sPeer + " sequence " + oFrame.Sequence + " ";
						switch (oFrame.Type)
						{
							case 48:
								oFrame.Add((byte)(Setting("connected") == "1" ? 1 : 0));
								foreach (string sKey in ANSWER_KEYS)
									oFrame.Add(Setting(sKey));
								oFrame.SendReply(oStream);
								Log(sMessage + "RPS_START, answered connected=" + (Setting("connected") == "1" ? 1 : 0) + " user=" + Setting("user") + " link=" + Setting("link"));
								break;
							case 49:
								Log(sMessage + "RPS_STOP");
								break;
							case 50:
								ushort iCode = oFrame.GetUShort();
								Log(sMessage + "STATUS code=" + iCode + " (" + (iCode < STATUS_CODES.Length ? STATUS_CODES[iCode] : "?") + ") text=" + oFrame.GetString());
								break;
							case 54:
								Log(sMessage + "CONNECTION_MADE user=" + oFrame.GetString() + " pwd=" + oFrame.GetString() + " link=" + oFrame.GetString());
								break;
							case 55:
								Log(sMessage + "DISCONNECTION");
								break;
							case 56:
								Log(sMessage + "PANEL_RESET");
								break;
							default:
								Log(sMessage + "type " + oFrame.Type + " body " + BitConverter.ToString(oFrame.Body));
								break;
						}
					}
				}
				catch (Exception oException)
				{
					Log(sPeer + " " + oException.Message);
				}
			}
			Log(sPeer + " closed");
		}
	}
}
