using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BRATEZA.PanelConfig.CMSIntegration;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.TransformerToolMessages;
using MessageTypes = BRATEZA.PanelConfig.TransformerToolMessages.MessageTypes;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The editor's TransformerTool (TransformerToolMessages) and CMS (CMSIntegration) classes against the stand-ins of those
	/// outside programs (stubs/TransformerTool, stubs/CMSServer), each started as a process.
	/// </summary>
	public class StandInJobsTests
	{
		const string TYPE_NAME = "TransformerTool";

		static string Scratch(string sName)
		{
			string sPath = Path.Combine(Path.GetTempPath(), "StandInJobsTests", sName);
			Directory.CreateDirectory(sPath);
			return sPath;
		}

		/// <summary>
		/// Registers the TransformerTool connection as the editor's CMagicPanelTransformerToolCommHandler
		/// does, with the tool and temp folder given instead of read from the registry.
		/// </summary>
		class CTestHandler : CCommunicationHandler
		{
			public CTestHandler(CEnvironmentClass oEnv) : base(oEnv, 50, "StandInJobsTests") { }

			public CConnectionTypeProcessor Processor
			{
				get { return GetConnectionTypeProcessor(TYPE_NAME); }
			}

			public override void CreateAllObjects()
			{
				CTransformerToolPhysicalConnection oConnection = new CTransformerToolPhysicalConnection(this, TYPE_NAME, m_oEnv);
				oConnection.TransformerTool = StandIn("TransformerTool.exe");
				m_oPhysicalConnection.Add(TYPE_NAME, oConnection);
				CConnectionTypeProcessorTransformerTool oProcessor = new CConnectionTypeProcessorTransformerTool(this, TYPE_NAME, m_oEnv);
				oProcessor.TempPath = Scratch("Temp");
				m_oConnentionTypeProcessors.Add(TYPE_NAME, oProcessor);
				m_oAllReceivedMessages.Add(TYPE_NAME, new ArrayList());
			}
		}

		static string StandIn(string sExe)
		{
			// Beside the test assembly (its CodeBase, not the runner's shadow copy).
			return Path.Combine(Path.GetDirectoryName(new Uri(typeof(StandInJobsTests).Assembly.CodeBase).LocalPath), sExe);
		}

		static int FreePort()
		{
			TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			int iPort = ((IPEndPoint)oListener.LocalEndpoint).Port;
			oListener.Stop();
			return iPort;
		}

		/// <summary>
		/// Starts the tool as the editor does ("<exe> -R -t -s- -p<port>") and returns the version
		/// list of its Init reply. With sFirstExe, the first start is tried with that program.
		/// </summary>
		static string StartTool(CTestHandler oHandler, string sFirstExe = null)
		{
			string sVersions = null;
			ManualResetEvent oInit = new ManualResetEvent(false);
			oHandler.CreateAllObjects();
			oHandler.Processor.GetMessageProcessor(((byte)MessageTypes.Init).ToString()).OnSuccessDelegate =
				delegate (CMessageProcessor oProcessor, object oData) { sVersions = (string)oData; oInit.Set(); };
			CTransformerToolPhysicalConnection oConnection = (CTransformerToolPhysicalConnection)oHandler.GetPhysicalConnection(TYPE_NAME);
			string sTool = oConnection.TransformerTool;
			oConnection.TransformerTool = sFirstExe ?? sTool;
			oConnection.InitPhysicalConnection(FreePort(), IPAddress.Loopback);
			// After a failed start, the connection's next attempt starts the tool.
			oConnection.TransformerTool = sTool;
			oHandler.StartTimer();
			Assert.True(oInit.WaitOne(30000));
			return sVersions;
		}

		/// <summary>
		/// Sends one transform request and waits for its final reply.
		/// </summary>
		static CFileInformation Transform(CTestHandler oHandler, MessageTypes eType, string sFile)
		{
			CFileInformation oResult = null;
			ManualResetEvent oDone = new ManualResetEvent(false);
			CToBinary oTransform = (CToBinary)oHandler.Processor.GetMessageProcessor(((byte)eType).ToString());
			oTransform.OnSuccessDelegate = delegate (CMessageProcessor oProcessor, object oData) { oResult = (CFileInformation)oData; oDone.Set(); };
			oTransform.OnErrorDelegate = delegate (CMessageProcessor oProcessor, byte iCode, object oData) { oDone.Set(); };
			oTransform.SendTransformMessage(sFile, eType == MessageTypes.ToBinary);
			Assert.True(oDone.WaitOne(20000));
			Assert.NotNull(oResult);
			return oResult;
		}

		[Fact]
		public void TransformerToolTurnsAnXmlIntoBinaryAndBack()
		{
			CTestHandler oHandler = new CTestHandler(CProgramEnvironment.Create());
			string sXml = Path.Combine(Scratch("Config"), "Site1.xml");
			File.WriteAllText(sXml, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<CONFIGURATION panelEncoding=\"1252\">\n  <HEADER rpsLanguage=\"en\" />\n"
				+ "  <NETWORK Name=\"Net &amp; 1\">\n    <PANEL Name=\"Panel 1\">Memo &lt;1&gt;</PANEL>\n  </NETWORK>\n</CONFIGURATION>");
			try
			{
				Assert.Contains("*", StartTool(oHandler).Split(';'));

				CFileInformation oBinary = Transform(oHandler, MessageTypes.ToBinary, sXml);
				Assert.False(oBinary.ErrorsWarningsGenerated);
				Assert.Equal((uint)new FileInfo(oBinary.FileName).Length, oBinary.SizeInFlash);
				Assert.True(File.Exists(oBinary.ErrorFileName));

				CFileInformation oBack = Transform(oHandler, MessageTypes.ToXML, oBinary.FileName);
				Assert.False(oBack.ErrorsWarningsGenerated);
			}
			finally
			{
				oHandler.StopCommunication();
			}
		}

		/// <summary>
		/// A file the tool cannot convert comes back finished with errors (status 7): the result
		/// carries both flags, the error and the tool's log, and no output file.
		/// </summary>
		[Fact]
		public void TransformFinishedWithErrorsIsFlaggedAsErrors()
		{
			CTestHandler oHandler = new CTestHandler(CProgramEnvironment.Create());
			string sXml = Path.Combine(Scratch("Config"), "Broken.xml");
			File.WriteAllText(sXml, "<CONFIGURATION><PANEL></CONFIGURATION>");
			try
			{
				StartTool(oHandler);
				CFileInformation oResult = Transform(oHandler, MessageTypes.ToBinary, sXml);
				Assert.True(oResult.ErrorsWarningsGenerated);
				Assert.True(oResult.Errors);
				Assert.NotEqual(0, oResult.ErrorNumber);
				Assert.Equal("", oResult.FileName);
				Assert.Contains(oResult.ErrorText, File.ReadAllText(oResult.ErrorFileName));
			}
			finally
			{
				oHandler.StopCommunication();
			}
		}

		/// <summary>
		/// A tool that cannot be started is started on the connection's next attempt, with its
		/// port given once.
		/// </summary>
		[Fact]
		public void TransformerToolStartsOnTheNextAttemptAfterAFailedStart()
		{
			CTestHandler oHandler = new CTestHandler(CProgramEnvironment.Create());
			try
			{
				Assert.Contains("*", StartTool(oHandler, StandIn("NoSuchTool.exe")).Split(';'));
			}
			finally
			{
				oHandler.StopCommunication();
			}
		}

		[Fact]
		public void CMSServerAnswersRPSStartAndLogsTheEditorsNotices()
		{
			int iPort = FreePort();
			string sLog = Path.Combine(Scratch(""), "CMSServer.log");
			File.Delete(sLog);
			string sLink = "ASYNC/COM:1,speed=115200,frame=8N1,flow=None,dtr=ON,rts=ON";
			Process oServer = Process.Start(new ProcessStartInfo(StandIn("CMSServer.exe"),
				iPort + " connected=1 user=CONNECT_DIALOG_DIRECT_ACCESS pwd=4711 link=" + sLink + " contract=C-12 cmsaddr=X400-9 email=site@example.org callback=0301234 log=" + sLog)
				{ UseShellExecute = false, RedirectStandardOutput = true });
			oServer.BeginOutputReadLine();
			CEnvironmentClass oEnv = CProgramEnvironment.Create();
			COptionFileParser oParser = new COptionFileParser();
			oParser.SetOption(CMSRelatedConstants.CMSAddress, "127.0.0.1:" + iPort);
			CMagicPanelCMSHandler oHandler = new CMagicPanelCMSHandler(oEnv, 1000, CMagicPanelCMSHandler.MagicPanelCMSCommHandler, oParser);
			try
			{
				// As PanelView InCMSMode does: RPS start goes out as the init message once connected.
				oHandler.CreateAllObjects();
				oHandler.StartCommunication();
				for (int i = 0; i < 300 && !oParser.CustomerInfoUpdated; i++)
					Thread.Sleep(100);

				CRPSStart oStart = oHandler.RPSStartMessage;
				Assert.True(oStart.CMSAlreadyConnected);
				Assert.Equal("CONNECT_DIALOG_DIRECT_ACCESS", oStart.UserName);
				Assert.Equal("4711", oStart.Password);
				Assert.Equal(sLink, oStart.LinkIdentifier);
				Assert.Equal("C-12", oParser.CMSOptionContractNumber);
				Assert.Equal("0301234", oParser.CMSOptionCallbackNumber);
				Assert.False(oParser.IsRemoteConnection);

				oHandler.StatusMessages.ConfigDownloaded();
				oHandler.StatusMessages.ConfigSwitched("2");
				// As PanelView Exit does: the connection is closed right after RPS stop.
				oHandler.RPSStopMessage.SendRPSStopMessage();
				oHandler.StopCommunication();
				string sReceived = "";
				for (int i = 0; i < 100 && !sReceived.Contains("RPS_STOP"); i++)
				{
					Thread.Sleep(100);
					sReceived = File.Exists(sLog) ? File.ReadAllText(sLog) : "";
				}
				Assert.Contains("RPS_START", sReceived);
				Assert.Contains("STATUS code=1 (CR_CONFIG_DOWNLOADED)", sReceived);
				Assert.Contains("STATUS code=3 (CR_CONFIG_SWITCHED) text=2", sReceived);
				Assert.Contains("RPS_STOP", sReceived);
			}
			finally
			{
				oHandler.StopCommunication();
				oServer.Kill();
			}
		}
	}
}
