using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.TransferToolMessages;
using MPTerminal;
using TransferTool;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The editor's TransferTool messages (TransferToolMessages, registered as MagicPanelCommunication CMagicPanelCommunicationHandler
	/// does) and the remote terminal (MPTerminal) against the TransferTool stand-in (stubs/TransferTool),
	/// which runs in-process on a free port with a panel folder of its own.
	/// </summary>
	public class TransferToolTests : IDisposable
	{
		const string TYPE_NAME = "TRANSFERTOOL";
		readonly string m_sFolder = Path.Combine(Path.GetTempPath(), "TransferToolTests" + Guid.NewGuid().ToString("N"));
		readonly CTransferToolServer m_oServer;

		public TransferToolTests()
		{
			m_oServer = new CTransferToolServer(Path.Combine(m_sFolder, "panel"));
			Assert.True(m_oServer.Start(0));
		}

		public void Dispose()
		{
			m_oServer.Stop();
			Directory.Delete(m_sFolder, true);
		}

		/// <summary>
		/// Registers the TransferTool connection as CMagicPanelCommunicationHandler.CreateAllObjects
		/// does, with the values it would read from the registry.
		/// </summary>
		class CTestHandler : CCommunicationHandler
		{
			readonly string m_sTempPath;
			public CTestHandler(CEnvironmentClass oEnv, string sTempPath) : base(oEnv, 300, "TransferToolTests") { m_sTempPath = sTempPath; }

			public T Processor<T>(byte iType)
			{
				return (T)(object)((CConnectionTypeProcessor)m_oConnentionTypeProcessors[TYPE_NAME]).GetMessageProcessor(iType.ToString());
			}

			public override void CreateAllObjects()
			{
				m_oPhysicalConnection.Add(TYPE_NAME, new CTransferToolPhysicalConnection(this, TYPE_NAME, m_oEnv));
				CConnectionTypeProcessorTransferTool oProcessor = new CConnectionTypeProcessorTransferTool(this, TYPE_NAME, m_oEnv);
				oProcessor.TempPath = m_sTempPath;
				oProcessor.TimeOut = 10;
				oProcessor.ProtocolVersion = "1.0";
				m_oConnentionTypeProcessors.Add(TYPE_NAME, oProcessor);
				m_oAllReceivedMessages.Add(TYPE_NAME, new ArrayList());
			}
		}

		/// <summary>
		/// The editor's Connect: magic, Init, Connect, Login (panel 0 on net 0: the one on the link).
		/// </summary>
		CTestHandler ConnectEditor(string sTempPath, string sCallBackNo = "", Action<CTestHandler> oPrepare = null)
		{
			CEnvironmentClass oEnv = CProgramEnvironment.Create();
			Directory.CreateDirectory(sTempPath);
			CTestHandler oHandler = new CTestHandler(oEnv, sTempPath);
			oHandler.CreateAllObjects();
			oHandler.Processor<CConnectMessageProcessor>(1).SetConnectString("ASYNC/COM:1,speed=115200,frame=8N1,flow=None,dtr=ON,rts=ON");
			CLoginMessageProcessor oLogin = oHandler.Processor<CLoginMessageProcessor>(3);
			oLogin.LoginID = "op";
			oLogin.Passcode = CPanel.DEFAULT_PASSCODE;
			oLogin.CallBackNo = sCallBackNo;
			if (oPrepare != null)
				oPrepare(oHandler);
			oHandler.GetPhysicalConnection(TYPE_NAME).InitPhysicalConnection(m_oServer.Port, IPAddress.Loopback);
			oHandler.StartTimer();
			for (int i = 0; i < 200 && !oHandler.LoggedIn && oPrepare == null; i++)
				Thread.Sleep(50);
			return oHandler;
		}

		/// <summary>
		/// Runs one request and waits for its final reply: true on success, false with the status
		/// code on error.
		/// </summary>
		static bool Run(CTransferToolMessageProcessor oProcessor, Action oSend, out byte iError, Action<object> oOnData = null)
		{
			bool bSuccess = false;
			byte iCode = 0;
			ManualResetEvent oDone = new ManualResetEvent(false);
			oProcessor.ShowErrors = false;
			oProcessor.OnSuccessDelegate = delegate (CMessageProcessor p, object oData)
			{
				if (oData != null && oOnData != null) oOnData(oData);
				if (oData == null || oOnData == null) { bSuccess = true; oDone.Set(); }
			};
			oProcessor.OnErrorDelegate = delegate (CMessageProcessor p, byte c, object oData) { iCode = c; oDone.Set(); };
			oSend();
			Assert.True(oDone.WaitOne(15000), oProcessor.GetType().Name + ": no final reply");
			iError = iCode;
			return bSuccess;
		}

		[Fact]
		public void EditorConnectsDownloadsRebootsAndUploadsTheConfiguration()
		{
			string sTemp = Path.Combine(m_sFolder, "Temp");
			CTestHandler oHandler = ConnectEditor(sTemp);
			try
			{
				Assert.True(oHandler.LoggedIn);
				Assert.Equal(1, oHandler.ConnectedPanel);
				Assert.Equal(1, oHandler.ConnectedNetwork);
				Assert.Equal(PhysicalConnectionErrorCodes.ConnectionSuccessful, oHandler.GetPhysicalConnection(TYPE_NAME).PhysicalConnectionStatus);

				byte iError, iSeq = 0;
				CDownloadConfig oDownload = oHandler.Processor<CDownloadConfig>(10);
				// Only a file in the shared temp folder can be sent: CMR_FILE_ERROR.
				Assert.False(Run(oDownload, () => oDownload.SendDownloadMsg("Site.bin", ref iSeq), out iError));
				Assert.Equal((byte)BRATEZA.PanelConfig.TransferToolMessages.StatusTypeEnums.CMR_FILE_ERROR, iError);

				// Download: the file in the shared temp folder goes to the panel with progress.
				byte[] oData = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
				File.WriteAllBytes(sTemp + "\\" + "Site.bin", oData);
				int[] oLastProgress = null;
				Assert.True(Run(oDownload, () => oDownload.SendDownloadMsg("Site.bin", ref iSeq), out iError,
					o => oLastProgress = ((object[])o).Cast<int>().ToArray()));
				Assert.Equal(new[] { 5000, 5000 }, oLastProgress);

				// It becomes active with the reboot, and is then what an upload returns.
				CRebootMessage oReboot = oHandler.Processor<CRebootMessage>(11);
				Assert.True(Run(oReboot, () => oReboot.SendRebootMessage(10), out iError));
				CUpLoadConfig oUpload = oHandler.Processor<CUpLoadConfig>(9);
				Assert.True(Run(oUpload, () => oUpload.SendUpLoadMessage(ref iSeq), out iError));
				Assert.Equal(oData, File.ReadAllBytes(sTemp + "\\" + "DataFromPanel.dat"));
			}
			finally
			{
				oHandler.StopCommunication();
			}
		}

		/// <summary>
		/// A login with a callback number: the client drops the call (Disconnect, answered in
		/// progress), the panel calls back (Connect from the TransferTool), the client logs in again
		/// without one, and the first call is released (the Disconnect's final reply) before that
		/// login is answered, the order of CConnect.CallBackSuccess; the session ends logged in.
		/// </summary>
		[Fact]
		public void CallbackLoginIsAnsweredByTheCallOfThePanel()
		{
			ManualResetEvent oCalled = new ManualResetEvent(false);
			ManualResetEvent oReleased = new ManualResetEvent(false);
			CTestHandler oHandler = ConnectEditor(Path.Combine(m_sFolder, "Temp"), "5551234", h =>
			{
				CDisconnectMessage oDisconnect = h.Processor<CDisconnectMessage>(2);
				CConnectMessageProcessor oConnect = h.Processor<CConnectMessageProcessor>(1);
				oDisconnect.CallBackMode = oConnect.CallBackMode = true;
				oDisconnect.OnSuccessDelegate = delegate (CMessageProcessor p, object o) { oReleased.Set(); };
				oConnect.OnSuccessDelegate = delegate (CMessageProcessor p, object o) { oCalled.Set(); };
			});
			try
			{
				for (int i = 0; i < 200 && !oHandler.LoggedIn; i++)
					Thread.Sleep(50);
				Assert.False(oCalled.WaitOne(500));
				oHandler.Processor<CDisconnectMessage>(2).UserDisconnect(true);
				Assert.True(oCalled.WaitOne(10000), "no call back");
				Assert.False(oReleased.WaitOne(500));

				oCalled.Reset();
				CLoginMessageProcessor oLogin = oHandler.Processor<CLoginMessageProcessor>(3);
				oLogin.CallBackNo = "";
				Assert.True(oLogin.SendLoginMessage());
				Assert.True(oReleased.WaitOne(10000), "first call not released");
				Assert.False(oCalled.WaitOne(500));
				Assert.True(oHandler.LoggedIn);
			}
			finally
			{
				oHandler.StopCommunication();
			}
		}

		/// <summary>
		/// FK100 programming (16) on an LSN bus: the editor reads how many FK100 the panel reports
		/// it programmed; a data link line the LSN module does not have is refused with CMR_LSN_ERROR.
		/// </summary>
		[Fact]
		public void FK100ProgrammingReportsTheFK100OnTheBus()
		{
			CTestHandler oHandler = ConnectEditor(Path.Combine(m_sFolder, "Temp"));
			try
			{
				CFK100InitMessage oFK100 = oHandler.Processor<CFK100InitMessage>(16);
				Func<byte, byte, object> oProgram = (iLsn, iBase) =>
				{
					object oResult = null;
					ManualResetEvent oDone = new ManualResetEvent(false);
					byte iSeq = 0;
					oFK100.ShowErrors = false;
					oFK100.OnSuccessDelegate = delegate (CMessageProcessor p, object o) { oResult = o; oDone.Set(); };
					oFK100.OnErrorDelegate = delegate (CMessageProcessor p, byte c, object o) { oResult = "error " + c; oDone.Set(); };
					oFK100.SetParameters(new ArrayList { (byte)1, (byte)1, (byte)8, iLsn, iBase, (byte)5 });
					oFK100.SendFK100Message(ref iSeq);
					Assert.True(oDone.WaitOne(10000), "no FK100 reply");
					return oResult;
				};
				Assert.Equal((byte)m_oServer.Panel.ProgramElements(8, 1, 1, 5, false), oProgram(1, 1));
				Assert.Equal("error " + (byte)BRATEZA.PanelConfig.TransferToolMessages.StatusTypeEnums.CMR_LSN_ERROR, oProgram(3, 1));
			}
			finally
			{
				oHandler.StopCommunication();
			}
		}

		static Type TerminalType(string sName)
		{
			return typeof(RtForm).Assembly.GetTypes().First(t => t.Name == sName);
		}

		static object Call(object o, string sMethod, params object[] oArgs)
		{
			return o.GetType().GetMethod(sMethod).Invoke(o, oArgs);
		}

		static object Get(object o, string sProperty)
		{
			return o.GetType().GetProperty(sProperty).GetValue(o);
		}

		static void WaitFor(Func<bool> oCondition, string sWhat)
		{
			for (int i = 0; i < 300 && !oCondition(); i++)
				Thread.Sleep(50);
			Assert.True(oCondition(), sWhat);
		}

		/// <summary>
		/// The terminal's panel (MPTerminal PanelFacade, what RemoteTerminal's window drives) logged in to
		/// the emulated panel (panel 1 on net 1) with real-time data on.
		/// </summary>
		static object ConnectTerminal(int iPort)
		{
			object oFacade = Activator.CreateInstance(TerminalType("PanelFacade"), new Size(480, 384), null);
			Call(oFacade, "Connect", "ASYNC/COM:1", "op", CPanel.DEFAULT_PASSCODE, (byte)1, (byte)1, (byte)10, "127.0.0.1", iPort);
			WaitFor(() => (bool)Get(oFacade, "IsInputPermitted"), "no panel Init");
			return oFacade;
		}

		[Fact]
		public void PanelRebootDisconnectsTheTerminal()
		{
			object oFacade = ConnectTerminal(m_oServer.Port);
			CTestHandler oHandler = ConnectEditor(Path.Combine(m_sFolder, "Temp"));
			try
			{
				Assert.Equal("Connected", Get(oFacade, "StatusOfConnection").ToString());
				byte iError;
				CRebootMessage oReboot = oHandler.Processor<CRebootMessage>(11);
				Assert.True(Run(oReboot, () => oReboot.SendRebootMessage(10), out iError));
				// The panel logs the terminal out; the terminal disconnects itself.
				WaitFor(() => Get(oFacade, "StatusOfConnection").ToString() == "Disconnected", "terminal still connected");
			}
			finally
			{
				oHandler.StopCommunication();
				Call(oFacade, "Disconnect");
			}
		}

		[Fact]
		public void TransferToolClosingDisconnectsTheTerminal()
		{
			object oFacade = ConnectTerminal(m_oServer.Port);
			try
			{
				// The TransferTool ends its sessions: the terminal's socket is closed by the peer.
				m_oServer.Stop();
				WaitFor(() => Get(oFacade, "StatusOfConnection").ToString() == "Disconnected", "terminal still connected");
			}
			finally
			{
				Call(oFacade, "Disconnect");
			}
		}
	}
}
