/*
 * Tests the editor's CommunicationCommon layer against a TcpListener on a loopback port that plays
 * the TransformerTool. CTestHandler registers one TransformerTool physical connection and
 * processor, and Connect starts the handler's timer so that it connects and sends Init to the
 * listener. Str, Frame, ReadFrame and ReadBytes build and read the wire format by hand: a type
 * byte, a sequence byte, a two-byte big-endian body length, then the body. The tests check the
 * bytes the client sends, how it handles good, stray and failing replies, and how it hands out
 * sequence numbers under two threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.TransformerToolMessages;
using Xunit;

namespace Tests
{
	/// <summary>
	/// CommunicationCommon framing and rules, driven through the TransformerTool's own message classes (TransformerToolMessages): the
	/// client connects to a local listener that plays the TransformerTool.
	/// </summary>
	public class CommunicationTests
	{
		/// <summary>
		/// Key under which CreateAllObjects registers the physical connection, the processor and
		/// the received-message list, and under which Processor and GetPhysicalConnection look them
		/// up.
		/// </summary>
		const string TYPE_NAME = "TransformerTool";

		/// <summary>
		/// Registers one TransformerTool connection, as the editor's handlers do in CreateAllObjects.
		/// </summary>
		class CTestHandler : CCommunicationHandler
		{
			public CTestHandler(CEnvironmentClass oEnv) : base(oEnv, 50, "CommunicationTests") { }

			public CConnectionTypeProcessorTransformerTool Processor
			{
				get { return (CConnectionTypeProcessorTransformerTool)m_oConnentionTypeProcessors[TYPE_NAME]; }
			}

			public override void CreateAllObjects()
			{
				m_oPhysicalConnection.Add(TYPE_NAME, new CPhysicalConnection(this, TYPE_NAME, m_oEnv));
				CConnectionTypeProcessorTransformerTool oProcessor = new CConnectionTypeProcessorTransformerTool(this, TYPE_NAME, m_oEnv);
				// This path is the second string of the Init command, which the first test
				// compares byte for byte.
				oProcessor.TempPath = @"C:\Temp\1";
				m_oConnentionTypeProcessors.Add(TYPE_NAME, oProcessor);
				m_oAllReceivedMessages.Add(TYPE_NAME, new ArrayList());
			}
		}

		/// <summary>
		/// The prefix counts bytes of UTF-16BE text, not characters: "*" becomes 00 02 00 2A.
		/// </summary>
		static byte[] Str(string s)
		{
			List<byte> oBytes = new List<byte>();
			byte[] oText = Encoding.BigEndianUnicode.GetBytes(s);
			oBytes.Add((byte)(oText.Length >> 8));
			oBytes.Add((byte)oText.Length);
			oBytes.AddRange(oText);
			return oBytes.ToArray();
		}

		/// <summary>
		/// Example: Frame(0x81, 0, new byte[] { 0 }, Str("4.1")) has a body of 1 + 2 + 6 = 9 bytes,
		/// so it starts 81 00 00 09.
		/// </summary>
		static byte[] Frame(byte iType, byte iSeq, params byte[][] oParts)
		{
			List<byte> oBody = new List<byte>();
			foreach (byte[] oPart in oParts)
				oBody.AddRange(oPart);
			List<byte> oFrame = new List<byte> { iType, iSeq, (byte)(oBody.Count >> 8), (byte)oBody.Count };
			oFrame.AddRange(oBody);
			return oFrame.ToArray();
		}

		static byte[] ReadFrame(NetworkStream oStream)
		{
			byte[] oHeader = ReadBytes(oStream, 4);
			// Header bytes 2 and 3 hold the body length, high byte first, as Frame writes it.
			byte[] oBody = ReadBytes(oStream, (oHeader[2] << 8) | oHeader[3]);
			byte[] oFrame = new byte[4 + oBody.Length];
			oHeader.CopyTo(oFrame, 0);
			oBody.CopyTo(oFrame, 4);
			return oFrame;
		}

		static byte[] ReadBytes(NetworkStream oStream, int iCount)
		{
			byte[] oBuffer = new byte[iCount];
			int iRead = 0;
			while (iRead < iCount)
			{
				// Read may return fewer bytes than asked for, so the loop keeps reading until the
				// count is reached; a return of 0 means the peer closed the socket.
				int n = oStream.Read(oBuffer, iRead, iCount - iRead);
				if (n <= 0) throw new IOException("connection closed");
				iRead += n;
			}
			return oBuffer;
		}

		/// <summary>
		/// Connects the handler to a local listener and returns the accepted peer.
		/// </summary>
		static TcpClient Connect(CTestHandler oHandler, TcpListener oListener)
		{
			oHandler.CreateAllObjects();
			// The listener was started on port 0, so its real port is read back from the bound
			// endpoint.
			oHandler.GetPhysicalConnection(TYPE_NAME).InitPhysicalConnection(((IPEndPoint)oListener.LocalEndpoint).Port, IPAddress.Loopback);
			oHandler.StartTimer();
			TcpClient oPeer = oListener.AcceptTcpClient();
			// Without a timeout, ReadFrame would block forever if the client never sent its
			// command; with one, the failed read throws instead.
			oPeer.ReceiveTimeout = 10000;
			return oPeer;
		}

		[Fact]
		public void InitCommandIsFramedAndItsReplyParsedBack()
		{
			CEnvironmentClass oEnv = CProgramEnvironment.Create();
			CTestHandler oHandler = new CTestHandler(oEnv);
			// Port 0 lets the system pick a free port, so tests do not clash with each other or
			// with a running tool.
			TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			try
			{
				string sReceived = null;
				ManualResetEvent oDone = new ManualResetEvent(false);
				using (TcpClient oPeer = Connect(oHandler, oListener))
				{
					CMessageProcessor oInit = oHandler.Processor.GetMessageProcessor(((byte)MessageTypes.Init).ToString());
					oInit.OnSuccessDelegate = delegate (CMessageProcessor oProcessor, object oData) { sReceived = (string)oData; oDone.Set(); };
					NetworkStream oStream = oPeer.GetStream();

					// The timer sends Init once the socket is up: type 1, sequence 0, body length
					// big-endian, then four length-prefixed UTF-16BE strings.
					byte[] oCommand = ReadFrame(oStream);
					Assert.Equal(Frame(1, 0, Str("*"), Str(@"C:\Temp\1"), Str(oEnv.m_sDefaultXMLFileVersionNumber), Str(oEnv.m_sLanguageUsed.ToLower())), oCommand);

					// The reply carries the reply bit and the command's sequence number; status 0
					// then a string.
					byte[] oReply = Frame(0x81, oCommand[1], new byte[] { 0 }, Str("4.1;5.2"));
					oStream.Write(oReply, 0, oReply.Length);

					// The success delegate runs when the client processes the reply; waiting on
					// the event bounds this to 10 seconds.
					Assert.True(oDone.WaitOne(10000));
					Assert.Equal("4.1;5.2", sReceived);
					Assert.True(oHandler.Processor.InitOver);
					Assert.Equal(PhysicalConnectionErrorCodes.ConnectionSuccessful, oHandler.GetPhysicalConnection(TYPE_NAME).PhysicalConnectionStatus);
				}
			}
			finally
			{
				// Stopping in finally ends the handler's timer and socket even when an assertion
				// fails.
				oHandler.StopCommunication();
				oListener.Stop();
			}
		}
		[Fact]
		public void StrayReplyIsDroppedAndErrorStatusFailsTheConnection()
		{
			CTestHandler oHandler = new CTestHandler(CProgramEnvironment.Create());
			TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
			oListener.Start();
			try
			{
				bool bSuccess = false;
				byte iErrorCode = 0;
				ManualResetEvent oDone = new ManualResetEvent(false);
				using (TcpClient oPeer = Connect(oHandler, oListener))
				{
					CMessageProcessor oInit = oHandler.Processor.GetMessageProcessor(((byte)MessageTypes.Init).ToString());
					oInit.OnSuccessDelegate = delegate (CMessageProcessor oProcessor, object oData) { bSuccess = true; };
					oInit.OnErrorDelegate = delegate (CMessageProcessor oProcessor, byte iCode, object oData) { iErrorCode = iCode; oDone.Set(); };
					NetworkStream oStream = oPeer.GetStream();
					byte[] oCommand = ReadFrame(oStream);

					// A reply under a sequence number no command was sent with is not processed,
					// even with status OK.
					byte[] oStray = Frame(0x81, (byte)(oCommand[1] + 1), new byte[] { 0 }, Str("4.1"));
					// The TransformerTool rejects the temp path (status 3).
					byte[] oRejected = Frame(0x81, oCommand[1], new byte[] { (byte)BRATEZA.PanelConfig.TransformerToolMessages.StatusTypeEnums.TR_TEMPPATH_INVALID }, Str(""));
					oStream.Write(oStray, 0, oStray.Length);
					oStream.Write(oRejected, 0, oRejected.Length);

					Assert.True(oDone.WaitOne(10000));
					CPhysicalConnection oConnection = oHandler.GetPhysicalConnection(TYPE_NAME);
					// The connection may be marked failed only after the error delegate has
					// returned, so this polls up to 100 × 50 ms = 5 seconds.
					for (int i = 0; i < 100 && !oConnection.ConnectionFailed; i++)
						Thread.Sleep(50);
					Assert.False(bSuccess);
					Assert.Equal((byte)BRATEZA.PanelConfig.TransformerToolMessages.StatusTypeEnums.TR_TEMPPATH_INVALID, iErrorCode);
					Assert.True(oConnection.ConnectionFailed);
					Assert.Equal(PhysicalConnectionErrorCodes.ConnectionProblem, oConnection.PhysicalConnectionStatus);
					Assert.False(oHandler.Processor.InitOver);
				}
			}
			finally
			{
				oHandler.StopCommunication();
				oListener.Stop();
			}
		}

		/// <summary>
		/// A sending thread and the receive thread take sequence numbers at once: each number
		/// still comes round once in every 256.
		/// </summary>
		[Fact]
		public void SequenceNumbersTakenFromTwoThreadsAreNotRepeated()
		{
			CTestHandler oHandler = new CTestHandler(CProgramEnvironment.Create());
			oHandler.CreateAllObjects();
			int[] oCounts = new int[256];
			ThreadStart oTake = delegate
			{
				byte iNumber = 0;
				// Two threads each take 512000 numbers, 1024000 in all; 4000 for each of the 256
				// values means every value came up equally often.
				for (int i = 0; i < 256 * 2000; i++)
				{
					Assert.True(oHandler.Processor.GetFreeSequenceNumber(ref iNumber));
					// Both threads update the same counters, so the increment has to be atomic.
					Interlocked.Increment(ref oCounts[iNumber]);
				}
			};
			Thread oSender = new Thread(oTake);
			oSender.Start();
			// The test thread runs the same loop at the same time as oSender.
			oTake();
			oSender.Join();
			Assert.All(oCounts, n => Assert.Equal(4000, n));
		}
	}
}
