using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MPTerminal;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 012 remote terminal: the RT coder drawing the panel's LCD, and a terminal session against a
	/// local TCP listener that plays the TransferTool.
	/// </summary>
	public class TerminalTests
	{
		// Panel Init: 240x192, Magic Panel, timeout 10 s, "US".
		static readonly byte[] PANEL_INIT = { 0x10, 0x80, 0xF0, 0x80, 0xC0, 0x01, 0x0A, 0x02, 0x55, 0x53 };

		[Fact]
		public void RTCoderDrawsPanelCommandsIntoLcdBitmap()
		{
			Type[] types = typeof(RtForm).Assembly.GetTypes();
			object lcd = Activator.CreateInstance(types.First(t => t.Name == "LcdGraphics"), new Size(480, 384));
			object ports = Activator.CreateInstance(types.First(t => t.Name == "OutPortManager"));
			object coder = Activator.CreateInstance(types.First(t => t.Name == "RTCoder"), lcd, ports);

			List<byte> rt = new List<byte> { 0x01 };
			rt.AddRange(PANEL_INIT);
			rt.AddRange(new byte[] { 0x52, 10, 20, 100, 0 });				// line (10,20) 100 wide, foreground
			rt.AddRange(new byte[] { 0x72, 50, 50, 20, 10 });				// filled rectangle (50,50) 20x10
			rt.AddRange(new byte[] { 0x92, 0x80, 200, 100, 1, 8, 1, 0x81 });	// inline bitmap at (200,100): 8x1, 10000001
			rt.AddRange(new byte[] { 0xB2, 120, 90, 10 });					// filled circle (120,90) r 10
			rt.AddRange(new byte[] { 0x02 });								// acknowledge and repaint
			coder.GetType().GetMethod("ExecuteCmd").Invoke(coder, new object[] { new MemoryStream(rt.ToArray()) });

			Bitmap bmp = (Bitmap)lcd.GetType().GetProperty("LcdBitmap").GetValue(lcd);
			Func<int, int, bool> black = (x, y) => bmp.GetPixel(2 * x + 1, 2 * y + 1).ToArgb() == Color.Black.ToArgb();
			Assert.Equal(new Size(480, 384), bmp.Size);
			Assert.True(black(60, 20));
			Assert.False(black(60, 19));
			Assert.True(black(55, 55));
			Assert.False(black(75, 55));
			Assert.True(black(200, 100) && black(207, 100));
			Assert.False(black(203, 100));
			Assert.True(black(120, 90));
			Assert.False(black(120, 105));
			// A click on the 480x384 picture maps back to the panel's 240x192.
			Point p = (Point)lcd.GetType().GetMethod("MapCoordinates").Invoke(lcd, new object[] { 101, 50 });
			Assert.Equal(new Point(50, 25), p);
		}

		[Fact]
		public void RemoteTerminalRunsSessionWithTransferTool()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			BlockingCollection<byte[]> received = new BlockingCollection<byte[]>();
			Thread server = new Thread(() => ServeTransferTool(listener, received)) { IsBackground = true };
			server.Start();

			List<string> log = new List<string>();
			RemoteTerminal terminal = new RemoteTerminal(null, "en");
			terminal.LogEntry += (s, e) => { lock (log) log.Add(e.LogMessage); };
			terminal.Open("COM1", "op", "pw", 0xFE, 0x01, "127.0.0.1", port);
			try
			{
				Assert.Equal(new byte[] { 0x00, 0x00, 0x00, 0x07, 0x01, 0x00, 0x01, 0x00, 0x0A, 0x00, 0x00 }, Next(received));
				Assert.Equal(new byte[] { 0x01, 0x01, 0x00, 0x0A, 0x00, 0x08, 0x00, 0x43, 0x00, 0x4F, 0x00, 0x4D, 0x00, 0x31 }, Next(received));
				Assert.Equal(new byte[] { 0x03, 0x02, 0x00, 0x10, 0x01, 0xFE, 0x00, 0x04, 0x00, 0x6F, 0x00, 0x70,
					0x00, 0x04, 0x00, 0x70, 0x00, 0x77, 0x00, 0x00 }, Next(received));
				Assert.Equal(new byte[] { 0x13, 0x03, 0x00, 0x03, 0x00, 0x2A, 0x01 }, Next(received));
				// The terminal takes the panel's Init and drawing and answers the RT data.
				Assert.Equal(new byte[] { 0x94, 0x00, 0x00, 0x05, 0x00, 0x00, 0x00, 0x00, 0x00 }, Next(received));
				Assert.True(terminal.IsOpen);
			}
			finally
			{
				terminal.Close();
			}
			Assert.False(terminal.IsOpen);
			Assert.Equal(0x13, Next(received)[0]);		// RT disable, logout, disconnect
			Assert.Equal(0x04, Next(received)[0]);
			Assert.Equal(0x02, Next(received)[0]);
			lock (log)
			{
				Assert.Contains(log, m => m.StartsWith("Connecting") && m.Contains("\"op\"") && !m.Contains("pw"));
				Assert.Contains("Connected", log);
				Assert.Equal("Disconnected", log.Last());
			}
			listener.Stop();
		}

		static byte[] Next(BlockingCollection<byte[]> received)
		{
			byte[] frame;
			Assert.True(received.TryTake(out frame, 15000), "no message from the terminal");
			return frame;
		}

		/// <summary>
		/// Plays the TransferTool for one session: echoes the magic, answers every command with
		/// status OK (Login with handle 0x002A) and, once RT is enabled, sends the panel's Init and
		/// a drawing. Every message the terminal sends goes to received.
		/// </summary>
		static void ServeTransferTool(TcpListener listener, BlockingCollection<byte[]> received)
		{
			try
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					NetworkStream stream = client.GetStream();
					byte[] magic = ReadExactly(stream, 4);
					stream.Write(magic, 0, 4);
					byte[] header;
					while ((header = ReadExactly(stream, 4)) != null)
					{
						byte[] frame = header.Concat(ReadExactly(stream, header[2] << 8 | header[3])).ToArray();
						received.Add(frame);
						byte type = frame[0];
						if ((type & 0x80) != 0)
							continue;
						List<byte> reply = new List<byte> { (byte)(type | 0x80), frame[1], 0, 0, 0x00 };
						if (type != 0x02)
							reply.AddRange(new byte[] { 0, 0, 0, 0 });		// server error, empty connection id
						if (type == 0x00)
							reply.AddRange(new byte[] { 1, 0 });			// transfer version
						if (type == 0x03)
							reply.AddRange(new byte[] { 0x00, 0x2A });		// panel handle
						Send(stream, reply);
						if (type == 0x13 && frame[6] == 0x01)
						{
							List<byte> rt = new List<byte> { 0x14, 0x00, 0, 0, 0x00, 0x2A, 0x01 };
							rt.AddRange(PANEL_INIT);
							rt.AddRange(new byte[] { 0x52, 10, 20, 100, 0, 0x02 });
							Send(stream, rt);
						}
					}
				}
			}
			catch (IOException) {}		// the terminal dropped the connection
		}

		static void Send(NetworkStream stream, List<byte> message)
		{
			message[2] = (byte)((message.Count - 4) >> 8);
			message[3] = (byte)(message.Count - 4);
			stream.Write(message.ToArray(), 0, message.Count);
		}

		static byte[] ReadExactly(NetworkStream stream, int count)
		{
			byte[] buffer = new byte[count];
			for (int read = 0, n; read < count; read += n)
				if ((n = stream.Read(buffer, read, count - read)) <= 0)
					return null;
			return buffer;
		}
	}
}
