using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MPTerminal;
using TransferTool;
using Xunit;

namespace Tests
{
	/// <summary>
	/// MPTerminal remote terminal: the RT coder drawing the panel's LCD, and the terminal window in a
	/// session with the TransferTool stand-in (stubs/TransferTool) and its emulated panel.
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
			rt.AddRange(new byte[] { 0xB6, 30, 100, 10 });					// filled right top quadrant (30,100) r 10, foreground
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
			Assert.True(black(35, 95));
			Assert.False(black(35, 105));
		}

		[Fact]
		public void RemoteTerminalWindowDrivesTheTransferToolPanel()
		{
			string folder = Path.Combine(Path.GetTempPath(), "TerminalTests" + Guid.NewGuid().ToString("N"));
			CTransferToolServer server = new CTransferToolServer(folder);
			StringWriter trace = new StringWriter();
			server.Log = TextWriter.Synchronized(trace);
			Assert.True(server.Start(0));
			List<string> log = new List<string>();
			RemoteTerminal terminal = new RemoteTerminal(null, "en");
			terminal.LogEntry += (s, e) => { lock (log) log.Add(e.LogMessage); };
			// As the editor's Remote terminal button opens it, for panel 1 on net 1.
			terminal.Open("ASYNC/COM:1", "op", CPanel.DEFAULT_PASSCODE, 1, 1, "127.0.0.1", server.Port);
			try
			{
				RtForm form = null;
				WaitFor(() => (form = (RtForm)typeof(RemoteTerminal).GetField("_theForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(terminal)) != null
					&& form.IsHandleCreated, "no terminal window");
				Func<Func<object>, object> ui = f => form.Invoke(f);
				PictureBox lcd = (PictureBox)ui(() => form.Controls.Find("pictureBoxLcd", true)[0]);
				// The panel's Init names its type and country in the status bar.
				WaitFor(() => ((string)ui(() => form.Controls.OfType<StatusBar>().First().Panels[1].Text)).EndsWith("US"), "no panel Init");
				// The panel lights its LED 0 (power).
				object led = ((Array)ui(() => { Control leds = form.Controls.Find("ledPanel", true)[0]; return leds.GetType().GetField("ledControls", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(leds); })).GetValue(0);
				Assert.Equal("On", led.GetType().GetProperty("LedStatus").GetValue(led).ToString());
				Func<string> picture = () => (string)ui(() => { using (MemoryStream png = new MemoryStream()) { lcd.Image.Save(png, ImageFormat.Png); return Convert.ToBase64String(png.ToArray()); } });
				// Each input locks the window (wait cursor) until the panel acknowledges it with its new screen.
				Action<Action> input = send =>
				{
					string before = picture();
					Assert.True((bool)ui(() => { send(); return form.Cursor == Cursors.WaitCursor; }), "input not locked");
					WaitFor(() => (bool)ui(() => form.Cursor == Cursors.Default), "input not acknowledged");
					Assert.NotEqual(before, picture());
				};
				input(() => ((Button)form.Controls.Find("button_7", true)[0]).PerformClick());
				input(() =>
				{
					foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp" })
						typeof(Control).GetMethod(mouse, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lcd, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 101, 50, 0) });
				});
				input(() => typeof(RtForm).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyPressEventArgs('A') }));
			}
			finally
			{
				terminal.Close();
			}
			Assert.False(terminal.IsOpen);
			// Closing the window disconnects: RT disable, logout, disconnect.
			Assert.Matches("(?s)<- 13 seq \\d+: 01-01-00\\s.*<- 04 seq .*<- 02 seq ", trace.ToString());
			server.Stop();
			Directory.Delete(folder, true);
			lock (log)
			{
				Assert.Contains(log, m => m.StartsWith("Connecting") && m.Contains("\"op\"") && !m.Contains(CPanel.DEFAULT_PASSCODE));
				Assert.Contains("Connected", log);
				Assert.Equal("Disconnected", log.Last());
			}
		}

		static void WaitFor(Func<bool> condition, string what)
		{
			for (int i = 0; i < 200 && !condition(); i++)
				Thread.Sleep(50);
			Assert.True(condition(), what);
		}
	}
}
