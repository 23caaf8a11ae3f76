// Stand-in for the panel behind the TransferTool: one emulated Magic Panel. Its passcode,
// configurations and firmware images live in its folder (panel.txt plus config<n>.dat and
// firmware<n>.bin), so they survive a restart of the tool. Its hardware is fixed: the modules and LSN elements below. Its
// LCD (240x192) and LEDs are drawn for remote terminals as RT commands (terminal.md 2), and it
// reacts to their keys, characters and touches.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using StandIns;

namespace TransferTool
{
	public class CPanel
	{
		#region Constants
		public const byte ACK_OK = 0x00, ACK_NACK = 0x01, ACK_REPAINT = 0x02, ACK_NONE = 0xFF;
		private const int CONFIG_SLOTS = 4;
		private const uint FLASH_SIZE = 4 * 1024 * 1024;
		private const int LCD_WIDTH = 240, LCD_HEIGHT = 192, RT_TIMEOUT = 10;
		private const byte PANEL_TYPE_MAGIC_PANEL = 1, FK100 = 22, DOW1171 = 21, FBF100 = 170;
		private const string STATE_FILE = "panel.txt";
		public const string DEFAULT_PASSCODE = "4711";
		#endregion

		#region Hardware: {slot, module type, CAN id, on board} and the LSN elements
		// {commAddr, type, subtype, backPointer, branch, errorId, current}: back pointer 0 hangs
		// an element on the module's own bus.
		private static readonly uint[][] MODULES = {
			new uint[] { 0, 1, 0x100, 1 },		// battery controller, on board
			new uint[] { 1, 8, 0x101, 0 },		// LSN300 module
			new uint[] { 2, 9, 0x102, 0 },		// LSN1500 module
			new uint[] { 3, 4, 0x103, 0 } };	// LED module
		private static readonly Dictionary<byte, byte[][]> LSN_ELEMENTS = new Dictionary<byte, byte[][]> {
			{ 1, new byte[][] { new byte[] { 1, FBF100, 0, 0, 0, 0, 3 },
				new byte[] { 2, FBF100, 0, 0, 0, 0, 3 }, new byte[] { 3, FBF100, 0, 0, 0, 0, 3 }, new byte[] { 4, FK100, 0, 0, 0, 0, 5 } } },
			{ 2, new byte[][] { new byte[] { 1, FBF100, 0, 0, 0, 0, 4 },
				new byte[] { 2, FBF100, 0, 0, 0, 0, 4 }, new byte[] { 3, DOW1171, 0, 0, 0, 0, 6 } } } };
		#endregion

		private class CConfig
		{
			public byte m_iIndex;
			public string m_sName, m_sMemo;
			public uint m_iVersion;
			public long m_iGenerated, m_iWritten, m_iAccessed, m_iActivated;
		}

		private class CFirmware
		{
			public byte m_iSector;
			public ushort[] m_oVersion;
			public string m_sFile;
			public uint m_iSize;
			public long m_iBackup, m_iRestore;
			public bool m_bActive, m_bPending;
		}

		private readonly string m_sFolder;
		private readonly List<CConfig> m_oConfigs = new List<CConfig>();
		private readonly List<CFirmware> m_oFirmware = new List<CFirmware>();
		private int m_iActive = -1, m_iRebootActive = -1;
		private string m_sInput = "", m_sMessage = "System ready";
		private bool m_bBuzzer = true;

		public byte PanelNumber = 1, NetNumber = 1;
		/// <summary>
		/// The only passcode the panel logs an operator in with.
		/// </summary>
		public string Passcode = DEFAULT_PASSCODE;

		public CPanel(string sFolder, string sPasscode)
		{
			m_sFolder = sFolder;
			Directory.CreateDirectory(sFolder);
			Load();
			if (sPasscode != null)
			{
				Passcode = sPasscode;
				Save();
			}
		}

		/// <summary>
		/// Panel 0 on net 0 means the panel at the end of the link.
		/// </summary>
		public bool IsAddressed(byte iPanel, byte iNet)
		{
			return (iPanel == 0 && iNet == 0) || (iPanel == PanelNumber && iNet == NetNumber);
		}

		#region Configurations
		public byte[] GetConfigRecords()
		{
			lock (this)
			{
				CFrame oData = new CFrame();
				uint iUsed = 0;
				foreach (CConfig oConfig in m_oConfigs)
					iUsed += ConfigSize(oConfig);
				foreach (CConfig oConfig in m_oConfigs)
				{
					oData.Add((uint)oConfig.m_iGenerated).Add((uint)oConfig.m_iAccessed).Add((uint)oConfig.m_iWritten)
						.Add((uint)oConfig.m_iActivated).Add((ushort)0).Add(ConfigSize(oConfig))
						.Add(FLASH_SIZE - iUsed).Add(oConfig.m_iVersion).Add(oConfig.m_sName).Add(FirmwareVersion(1))
						.Add(oConfig.m_sMemo).Add(oConfig.m_iIndex)
						.Add((byte)((oConfig.m_iIndex == m_iActive ? 0x80 : 0) | (oConfig.m_iIndex == m_iRebootActive ? 0x40 : 0)));
				}
				return oData.ToArray();
			}
		}

		/// <summary>
		/// A downloaded configuration goes to a free slot, else over the oldest one that is not
		/// active, and becomes active at the next reboot.
		/// </summary>
		public void StoreConfig(string sName, byte[] oData, uint iVersion, string sMemo)
		{
			lock (this)
			{
				CConfig oConfig = null;
				for (byte i = 0; i < CONFIG_SLOTS && oConfig == null; i++)
					if (m_oConfigs.Find(c => c.m_iIndex == i) == null)
					{
						oConfig = new CConfig { m_iIndex = i };
						m_oConfigs.Add(oConfig);
						m_oConfigs.Sort((a, b) => a.m_iIndex.CompareTo(b.m_iIndex));
					}
				if (oConfig == null)
					foreach (CConfig oOld in m_oConfigs)
						if (oOld.m_iIndex != m_iActive && (oConfig == null || oOld.m_iWritten < oConfig.m_iWritten))
							oConfig = oOld;
				File.WriteAllBytes(ConfigFile(oConfig), oData);
				oConfig.m_sName = sName;
				oConfig.m_sMemo = sMemo;
				oConfig.m_iVersion = iVersion;
				oConfig.m_iGenerated = oConfig.m_iWritten = oConfig.m_iAccessed = Now();
				oConfig.m_iActivated = 0;
				m_iRebootActive = oConfig.m_iIndex;
				Save();
			}
		}

		public byte[] ActiveConfigData()
		{
			lock (this)
			{
				CConfig oConfig = m_oConfigs.Find(c => c.m_iIndex == m_iActive);
				if (oConfig == null || !File.Exists(ConfigFile(oConfig)))
					return null;
				oConfig.m_iAccessed = Now();
				Save();
				return File.ReadAllBytes(ConfigFile(oConfig));
			}
		}

		/// <summary>
		/// iRow is the row of the configuration table the client was given.
		/// </summary>
		public bool SwitchConfig(byte iRow)
		{
			lock (this)
			{
				if (iRow >= m_oConfigs.Count)
					return false;
				m_iRebootActive = m_oConfigs[iRow].m_iIndex;
				Save();
				return true;
			}
		}

		/// <summary>
		/// The configuration and firmware chosen for the next start become active; the display
		/// starts afresh.
		/// </summary>
		public void Reboot()
		{
			lock (this)
			{
				if (m_iRebootActive >= 0 && m_iRebootActive != m_iActive)
				{
					m_iActive = m_iRebootActive;
					m_oConfigs.Find(c => c.m_iIndex == m_iActive).m_iActivated = Now();
				}
				foreach (CFirmware oImage in m_oFirmware)
					if (oImage.m_bPending)
					{
						foreach (CFirmware oOther in m_oFirmware)
							if (oOther.m_iSector == oImage.m_iSector)
								oOther.m_bActive = false;
						oImage.m_bActive = true;
						oImage.m_bPending = false;
					}
				m_sInput = "";
				m_sMessage = "Restarted";
				m_bBuzzer = true;
				Save();
			}
		}

		private uint ConfigSize(CConfig oConfig)
		{
			return File.Exists(ConfigFile(oConfig)) ? (uint)new FileInfo(ConfigFile(oConfig)).Length : 0;
		}

		private string ConfigFile(CConfig oConfig)
		{
			return Path.Combine(m_sFolder, "config" + oConfig.m_iIndex + ".dat");
		}
		#endregion

		#region Firmware: sectors 0 boot, 1 application, 2 configuration, 3 graphics
		public byte[] GetFirmwareRecords()
		{
			lock (this)
			{
				CFrame oData = new CFrame();
				foreach (CFirmware oImage in m_oFirmware)
				{
					ushort[] v = oImage.m_oVersion;
					oData.Add(oImage.m_iSector).Add(v[0]).Add(v[1]).Add(v[2]).Add(v[3]).Add((uint)oImage.m_iBackup)
						.Add((uint)oImage.m_iRestore).Add((uint)((v[0] << 24) | (v[1] << 16) | (v[2] << 8) | (v[3] & 0xFF)))
						.Add(oImage.m_iSize).Add(oImage.m_sFile).Add((byte)(oImage.m_bActive ? 1 : oImage.m_bPending ? 2 : 0));
				}
				return oData.ToArray();
			}
		}

		/// <summary>
		/// A firmware file is kept as a new image of the sector its name tells (boot, graphics, else
		/// the application), with the version in its name or the next build of the active one.
		/// </summary>
		public void StoreFirmware(string sName, byte[] oData)
		{
			lock (this)
			{
				string sLower = sName.ToLower();
				byte iSector = (byte)(sLower.Contains("boot") ? 0 : sLower.Contains("gfx") || sLower.Contains("graphic") ? 3 : 1);
				ushort[] oVersion = (ushort[])m_oFirmware.Find(f => f.m_iSector == iSector && f.m_bActive).m_oVersion.Clone();
				oVersion[3]++;
				foreach (string sPart in Path.GetFileNameWithoutExtension(sName).Split('_', '-', ' '))
				{
					string[] oNumbers = sPart.Split('.');
					ushort[] oParsed = new ushort[4];
					bool bVersion = oNumbers.Length == 4;
					for (int i = 0; bVersion && i < 4; i++)
						bVersion = ushort.TryParse(oNumbers[i], out oParsed[i]);
					if (bVersion)
						oVersion = oParsed;
				}
				CFirmware oImage = new CFirmware { m_iSector = iSector, m_oVersion = oVersion, m_sFile = sName,
					m_iSize = (uint)oData.Length, m_iBackup = Now() };
				m_oFirmware.Add(oImage);
				File.WriteAllBytes(Path.Combine(m_sFolder, "firmware" + (m_oFirmware.Count - 1) + ".bin"), oData);
				Save();
			}
		}

		/// <summary>
		/// Boot, application and graphics images can be switched to; the switch takes effect at
		/// the next reboot.
		/// </summary>
		public bool SwitchFirmware(byte iRow)
		{
			lock (this)
			{
				if (iRow >= m_oFirmware.Count || m_oFirmware[iRow].m_iSector == 2 || m_oFirmware[iRow].m_bActive)
					return false;
				foreach (CFirmware oImage in m_oFirmware)
					if (oImage.m_iSector == m_oFirmware[iRow].m_iSector)
						oImage.m_bPending = false;
				m_oFirmware[iRow].m_bPending = true;
				m_oFirmware[iRow].m_iRestore = Now();
				Save();
				return true;
			}
		}

		private string FirmwareVersion(byte iSector)
		{
			CFirmware oImage = m_oFirmware.Find(f => f.m_iSector == iSector && f.m_bActive);
			return string.Join(".", Array.ConvertAll(oImage.m_oVersion, v => v.ToString()));
		}
		#endregion

		#region Modules and LSN
		public byte[] GetModuleRecords()
		{
			CFrame oData = new CFrame();
			foreach (uint[] oModule in MODULES)
				oData.Add((byte)oModule[0]).Add(oModule[1]).Add(oModule[2]).Add((byte)oModule[3]);
			return oData.ToArray();
		}

		/// <summary>
		/// The passport of the module in iSlot, null if the slot is empty.
		/// </summary>
		public byte[] GetPassport(byte iSlot)
		{
			uint[] oModule = Array.Find(MODULES, m => m[0] == iSlot);
			if (oModule == null)
				return null;
			ushort[] oVersion = m_oFirmware.Find(f => f.m_iSector == 1 && f.m_bActive).m_oVersion;
			return new CFrame().Add(oModule[2]).Add(0x20).Add(0x05).Add(0x14).Add(0x03)
				.Add(Encoding.ASCII.GetBytes(("PCB" + oModule[2].ToString("X")).PadRight(10)))
				.Add(Encoding.ASCII.GetBytes(("MOD" + oModule[1] + "-" + iSlot).PadRight(10)))
				.Add(0x02).Add(oModule[1]).Add((byte)oVersion[0]).Add((byte)oVersion[1]).Add((byte)oVersion[2]).Add(1)
				.Add((byte)oVersion[3]).Add((byte)(oVersion[3] >> 8)).Add(0).ToArray();
		}

		/// <summary>
		/// The elements on the LSN bus of the module in slot iLsn, null if that is no LSN module.
		/// </summary>
		public List<byte[]> GetLsnElements(byte iLsn)
		{
			byte[][] oElements;
			return LSN_ELEMENTS.TryGetValue(iLsn, out oElements) ? new List<byte[]>(oElements) : null;
		}

		/// <summary>
		/// The hardware type in an auto-detection reply: 8 for an LSN300 module, else 9.
		/// </summary>
		public byte LsnHardwareType(byte iLsn)
		{
			return (byte)(Array.Find(MODULES, m => m[0] == iLsn)[1] == 8 ? 8 : 9);
		}

		/// <summary>
		/// FK100 programming (at most iCount FK100 from address iBase on) or a DOW1171 exchange
		/// (every DOW1171 from iBase on) on data link line iLine of the LSN module of type
		/// iModuleType (each has one line, 1): the number of elements taken, -1 if there is no
		/// such line or a DOW1171 exchange finds none.
		/// </summary>
		public int ProgramElements(byte iModuleType, byte iLine, byte iBase, int iCount, bool bDow1171)
		{
			uint[] oModule = Array.Find(MODULES, m => m[1] == iModuleType);
			List<byte[]> oElements = oModule == null || iLine != 1 ? null : GetLsnElements((byte)oModule[0]);
			if (oElements == null)
				return -1;
			int iFound = oElements.FindAll(e => e[1] == (bDow1171 ? DOW1171 : FK100) && e[0] >= iBase).Count;
			return bDow1171 ? (iFound > 0 ? iFound : -1) : Math.Min(iFound, iCount);
		}
		#endregion

		#region Display and input (remote terminal)
		/// <summary>
		/// The RT payload that draws the panel's screen and LEDs: with bInit first the panel's Init
		/// (size, type, timeout, country), then iAck unless ACK_NONE.
		/// </summary>
		public byte[] GetScreen(bool bInit, byte iAck)
		{
			lock (this)
			{
				CFrame oData = new CFrame().Add(1);
				if (bInit)
					Number(Number(oData.Add(0x10), LCD_WIDTH), LCD_HEIGHT).Add(PANEL_TYPE_MAGIC_PANEL).Add(RT_TIMEOUT).Add(2).Add(Encoding.ASCII.GetBytes("US"));
				CConfig oActive = m_oConfigs.Find(c => c.m_iIndex == m_iActive);
				Rectangle(oData, 0x70, 0, 0, LCD_WIDTH, LCD_HEIGHT);			// clear
				Rectangle(oData, 0x62, 2, 2, LCD_WIDTH - 5, LCD_HEIGHT - 5);	// frame
				Text(oData, 8, "MAGIC PANEL " + PanelNumber + "." + NetNumber);
				Rectangle(oData, 0x52, 4, 28, LCD_WIDTH - 9, 0);				// line
				Text(oData, 40, oActive == null ? "No configuration" : "Config: " + oActive.m_sName);
				Text(oData, 70, m_sMessage);
				Text(oData, 110, "Input: " + m_sInput + "_");
				Rectangle(oData, 0xB2, 20, 160, 8, -1);							// filled circle: status
				oData.Add(0xD2).Add(0);												// LED 0 power on
				oData.Add((byte)(oActive == null || ConfigSize(oActive) == 0 ? 0xD8 : 0xD0)).Add(1);	// LED 1 fault: slow blink until a configuration is downloaded
				oData.Add((byte)(m_bBuzzer ? 0xD2 : 0xD0)).Add(11);					// buzzer
				if (iAck != ACK_NONE)
					oData.Add(iAck);
				return oData.ToArray();
			}
		}

		/// <summary>
		/// Takes a terminal's RT payload: a key (digits and * # go to the input line, back and
		/// arrow-left delete, Enter takes the input, Home clears, buzzer off silences), characters
		/// or a touch release. Returns the acknowledge to send, ACK_NONE for keep-alive and touch
		/// press, ACK_NACK for what the panel does not know.
		/// </summary>
		public byte Input(byte[] oPayload)
		{
			lock (this)
			{
				if (oPayload.Length < 2 || oPayload[0] != 1)
					return ACK_NONE;
				CFrame oIn = new CFrame { Body = oPayload };
				oIn.GetByte();
				try
				{
					switch (oIn.GetByte())
					{
						case 0xC4:
							for (int i = ReadNumber(oIn); i > 0; i--)
								if (!Key(oIn.GetByte()))
									return ACK_NACK;
							return ACK_REPAINT;
						case 0xC5:
							for (int i = ReadNumber(oIn); i > 0; i--)
							{
								char c = (char)oIn.GetByte();
								if (c < ' ' || c > '~')
									return ACK_NACK;
								m_sInput += c;
							}
							return ACK_REPAINT;
						case 0xC8:
							m_sMessage = "Touch at " + ReadNumber(oIn) + "," + ReadNumber(oIn);
							return ACK_REPAINT;
						case 0xCA:
							return ACK_NONE;
					}
				}
				catch (IndexOutOfRangeException) {}
				return ACK_NACK;
			}
		}

		private bool Key(byte iKey)
		{
			if (iKey >= 12 && iKey <= 21)
				m_sInput += (char)('0' + iKey - 12);
			else if (iKey == 38 || iKey == 39)
				m_sInput += iKey == 38 ? '*' : '#';
			else if (iKey == 29 || iKey == 31)
				m_sInput = m_sInput.Length > 0 ? m_sInput.Substring(0, m_sInput.Length - 1) : "";
			else if (iKey == 42)
			{
				m_sMessage = m_sInput.Length > 0 ? "Entered " + m_sInput : "System ready";
				m_sInput = "";
			}
			else if (iKey == 40)
			{
				m_sInput = "";
				m_sMessage = "System ready";
			}
			else if (iKey == 47)
				m_bBuzzer = false;
			else if (iKey == 35 || iKey == 37 || iKey == 44 || iKey == 45 || iKey == 46)
				m_sMessage = iKey == 35 ? "Enter code" : iKey == 44 ? "Panel network" : iKey == 46 ? "Support" : "Menu";
			else
				return false;
			if (m_sInput.Length > 20)
				m_sInput = m_sInput.Substring(m_sInput.Length - 20);
			return true;
		}

		private static void Text(CFrame oData, int y, string sText)
		{
			byte[] oText = Encoding.GetEncoding(1252).GetBytes(sText.Length > 34 ? sText.Substring(0, 34) : sText);
			Number(Number(Number(Number(oData.Add(0x80), 10), y), LCD_WIDTH - 20), 16);
			Number(oData, oText.Length).Add(oText);
		}

		/// <summary>
		/// A command with x, y and two sizes (a negative height is left out, as for a circle).
		/// </summary>
		private static void Rectangle(CFrame oData, byte iCommand, int x, int y, int w, int h)
		{
			Number(Number(Number(oData.Add(iCommand), x), y), w);
			if (h >= 0)
				Number(oData, h);
		}

		/// <summary>
		/// RT numbers: one byte below 0x80, else two bytes big-endian with 0x80 set.
		/// </summary>
		private static CFrame Number(CFrame oData, int i)
		{
			return i < 0x80 ? oData.Add((byte)i) : oData.Add((byte)(0x80 | (i >> 8))).Add((byte)i);
		}

		private static int ReadNumber(CFrame oIn)
		{
			byte i = oIn.GetByte();
			return (i & 0x80) == 0 ? i : ((i & 0x7F) << 8) | oIn.GetByte();
		}
		#endregion

		#region State file
		private static long Now()
		{
			return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
		}

		/// <summary>
		/// panel.txt: one line per setting, configuration or firmware image, fields split by |.
		/// Without it the panel is new: the factory configuration (active, with no data to upload)
		/// and the factory firmware.
		/// </summary>
		private void Load()
		{
			string sFile = Path.Combine(m_sFolder, STATE_FILE);
			if (!File.Exists(sFile))
			{
				m_oConfigs.Add(new CConfig { m_iIndex = 0, m_sName = "Factory default", m_sMemo = "", m_iVersion = 0x0100, m_iActivated = Now() });
				m_iActive = m_iRebootActive = 0;
				m_oFirmware.Add(new CFirmware { m_iSector = 0, m_oVersion = new ushort[] { 1, 0, 0, 12 }, m_sFile = "boot.bin", m_iSize = 65536, m_bActive = true });
				m_oFirmware.Add(new CFirmware { m_iSector = 1, m_oVersion = new ushort[] { 2, 1, 0, 305 }, m_sFile = "application.bin", m_iSize = 1048576, m_bActive = true });
				m_oFirmware.Add(new CFirmware { m_iSector = 2, m_oVersion = new ushort[] { 1, 0, 0, 0 }, m_sFile = "configuration", m_iSize = FLASH_SIZE, m_bActive = true });
				m_oFirmware.Add(new CFirmware { m_iSector = 3, m_oVersion = new ushort[] { 1, 2, 0, 7 }, m_sFile = "graphics.bin", m_iSize = 524288, m_bActive = true });
				Save();
				return;
			}
			foreach (string sLine in File.ReadAllLines(sFile))
			{
				string[] f = sLine.Split('|');
				if (f[0] == "panel")
				{
					PanelNumber = byte.Parse(f[1]);
					NetNumber = byte.Parse(f[2]);
					m_iActive = int.Parse(f[3]);
					m_iRebootActive = int.Parse(f[4]);
					if (f.Length > 5)
						Passcode = f[5];
				}
				else if (f[0] == "config")
					m_oConfigs.Add(new CConfig { m_iIndex = byte.Parse(f[1]), m_sName = f[2], m_sMemo = f[3], m_iVersion = uint.Parse(f[4]),
						m_iGenerated = long.Parse(f[5]), m_iWritten = long.Parse(f[6]), m_iAccessed = long.Parse(f[7]), m_iActivated = long.Parse(f[8]) });
				else if (f[0] == "firmware")
					m_oFirmware.Add(new CFirmware { m_iSector = byte.Parse(f[1]), m_oVersion = Array.ConvertAll(f[2].Split('.'), ushort.Parse),
						m_sFile = f[3], m_iSize = uint.Parse(f[4]), m_iBackup = long.Parse(f[5]), m_iRestore = long.Parse(f[6]),
						m_bActive = f[7] == "1", m_bPending = f[8] == "1" });
			}
		}

		private void Save()
		{
			List<string> oLines = new List<string> { string.Join("|", "panel", PanelNumber, NetNumber, m_iActive, m_iRebootActive, Passcode.Replace('|', '/')) };
			foreach (CConfig c in m_oConfigs)
				oLines.Add(string.Join("|", "config", c.m_iIndex, c.m_sName.Replace('|', '/'), c.m_sMemo.Replace('|', '/'), c.m_iVersion,
					c.m_iGenerated, c.m_iWritten, c.m_iAccessed, c.m_iActivated));
			foreach (CFirmware f in m_oFirmware)
				oLines.Add(string.Join("|", "firmware", f.m_iSector, string.Join(".", Array.ConvertAll(f.m_oVersion, v => v.ToString())),
					f.m_sFile.Replace('|', '/'), f.m_iSize, f.m_iBackup, f.m_iRestore, f.m_bActive ? 1 : 0, f.m_bPending ? 1 : 0));
			File.WriteAllLines(Path.Combine(m_sFolder, STATE_FILE), oLines.ToArray());
		}
		#endregion
	}
}
