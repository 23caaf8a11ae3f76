// Stand-in for the outside TransformerTool, the converter that turns a panel configuration XML into
// the binary image sent to the panel and a binary read from the panel back into XML. The real tool is
// not available; this plain stand-in writes its own binary encoding of the XML (see CXmlImage), so a
// binary it wrote turns back into the same XML, and answers the editor's requests (TransformerToolMessages):
//   Init 1      [str version][str temp folder][str schema][str language]  -> [status][str version list]
//   ToBinary 3 [str XML file], ToXML 4 [str binary file]  -> [status][u32 image size]
//               [u32 remaining][str output][str log][u16 error no][u32 flags, always 0][str error text]
//   ShutDown 2  no body, no reply; the tool ends.
// Statuses: 0 OK, 2 version not supported, 3 temp folder invalid, 4 source invalid, 5 finished,
// 7 finished with errors. Output and log files are written into the temp folder given in Init.
// The editor starts it as "<TransformerToolExe> -R -t -s- [-x -w<temp>] -p<port>" (registry
// HKLM\SOFTWARE\Ixdalin\RPS\Communications, values TransformerToolExe and
// MagicPanelTransformerToolSocket). Options read: -p<port>, and -f<bytes>, the panel's flash size
// for the "remaining" figure (0 when not given); the others are accepted and ignored. It listens on
// 127.0.0.1, serves one editor session and ends when that session ends.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandIns
{
	public class CTransformerTool
	{
		const byte INIT = 1, SHUTDOWN = 2, TOBINARY = 3, TOXML = 4;
		const byte TR_OK = 0, TR_VERSION_NOT_SUPPORTED = 2, TR_TEMPPATH_INVALID = 3, TR_SOURCE_PATH_INVALID = 4,
			TR_FINISHED = 5, TR_FINISHED_WITH_ERRORS = 7;

		string m_sTempPath = null;
		string m_sVersion = "*";
		string m_sSchema = "";
		uint m_iFlashSize = 0;

		public static int Main(string[] sArgs)
		{
			int iPort = 0;
			CTransformerTool oTool = new CTransformerTool();
			foreach (string sArg in sArgs)
			{
				if (sArg.StartsWith("-p"))
					int.TryParse(sArg.Substring(2), out iPort);
				else if (sArg.StartsWith("-f"))
					uint.TryParse(sArg.Substring(2), out oTool.m_iFlashSize);
			}
			if (iPort <= 0)
			{
				Console.Error.WriteLine("usage: TransformerTool [-R -t -s- -x -w<temp>] [-f<flash bytes>] -p<port>");
				return 1;
			}
			TcpListener oListener = new TcpListener(IPAddress.Loopback, iPort);
			oListener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			// The editor starts a new tool for every use; the one before may still hold the port
			// for a moment.
			for (int i = 0; ; i++)
			{
				try
				{
					oListener.Start();
					break;
				}
				catch (SocketException)
				{
					if (i >= 100)
						throw;
					Thread.Sleep(100);
				}
			}
			using (TcpClient oClient = oListener.AcceptTcpClient())
			{
				oListener.Stop();
				oTool.Serve(oClient.GetStream());
			}
			return 0;
		}

		void Serve(NetworkStream oStream)
		{
			CFrame oFrame;
			while ((oFrame = CFrame.Read(oStream)) != null)
			{
				if (oFrame.Type == INIT)
					Init(oFrame);
				else if (oFrame.Type == TOBINARY || oFrame.Type == TOXML)
					Transform(oFrame, oFrame.Type == TOBINARY);
				else if (oFrame.Type == SHUTDOWN)
					return;
				else
					continue;
				oFrame.SendReply(oStream);
			}
		}

		void Init(CFrame oFrame)
		{
			string sVersion = oFrame.GetString();
			string sTempPath = oFrame.GetString();
			m_sSchema = oFrame.GetString();
			byte iStatus = TR_OK;
			// "*" is the newest encoding, ":<hex>" the version active in the panel; the stand-in
			// writes every version with its one encoding.
			if (!Directory.Exists(sTempPath))
				iStatus = TR_TEMPPATH_INVALID;
			else if (sVersion != "" && sVersion != "*" && !sVersion.StartsWith(":") && sVersion != CXmlImage.FormatVersion)
				iStatus = TR_VERSION_NOT_SUPPORTED;
			else
			{
				m_sTempPath = sTempPath;
				m_sVersion = sVersion;
			}
			oFrame.Add(iStatus).Add("*;" + CXmlImage.FormatVersion);
		}

		void Transform(CFrame oFrame, bool bToBinary)
		{
			string sSource = oFrame.GetString();
			string sBare = Path.GetFileNameWithoutExtension(sSource.Substring(sSource.LastIndexOfAny(new char[] { '\\', '/' }) + 1));
			// A Windows-style temp folder is joined to a bare name as the editor joins them (MagicPanelCommunication
			// CDownloadUpload), so the editor finds the output under the name it expects.
			string sName = m_sTempPath == null ? "" : m_sTempPath.Contains("\\") ? m_sTempPath.TrimEnd('\\') + "\\" + sBare : Path.Combine(m_sTempPath, sBare);
			string sOutput = m_sTempPath == null ? "" : sName + (bToBinary ? ".bin" : ".xml");
			string sLog = m_sTempPath == null ? "" : sName + ".log";
			byte iStatus = TR_FINISHED;
			ushort iErrorNo = 0;
			string sErrorText = "";
			uint iSize = 0;
			CXmlImage oImage = new CXmlImage();

			if (m_sTempPath == null || !File.Exists(sSource))
			{
				iStatus = m_sTempPath == null ? TR_TEMPPATH_INVALID : TR_SOURCE_PATH_INVALID;
				sErrorText = "cannot read " + sSource;
				sOutput = "";
			}
			else
			{
				try
				{
					if (bToBinary)
						oImage.ToBinary(sSource, sOutput, m_sVersion, m_sSchema);
					else
						oImage.ToXml(sSource, sOutput);
					iSize = (uint)new FileInfo(bToBinary ? sOutput : sSource).Length;
				}
				catch (Exception oException)
				{
					// A source that is no well-formed XML, or no image of this tool; a binary begun
					// is removed (an XML is written only at the end).
					iStatus = TR_FINISHED_WITH_ERRORS;
					iErrorNo = 1;
					sErrorText = oException.Message;
					if (bToBinary && File.Exists(sOutput))
						File.Delete(sOutput);
					sOutput = "";
				}
				using (StreamWriter oLog = new StreamWriter(sLog, false))
				{
					oLog.WriteLine("TransformerTool stand-in, " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
					oLog.WriteLine((bToBinary ? "XML to binary" : "binary to XML") + ", version " + m_sVersion + ", schema " + m_sSchema);
					oLog.WriteLine("source: " + sSource);
					oLog.WriteLine("output: " + sOutput);
					oLog.WriteLine("elements: " + oImage.Elements + ", attributes: " + oImage.Attributes + ", image size: " + iSize + " bytes");
					oLog.WriteLine(iErrorNo == 0 ? "finished without errors" : "error " + iErrorNo + ": " + sErrorText);
				}
			}
			uint iRemaining = m_iFlashSize > iSize ? m_iFlashSize - iSize : 0;
			oFrame.Add(iStatus).Add(iSize).Add(iRemaining).Add(sOutput).Add(File.Exists(sLog) ? sLog : "")
				.Add(iErrorNo).Add((uint)0).Add(sErrorText);
		}
	}
}
