// Stand-in for the TransferTool program (installed as the Windows service "TransferTool", or run
// as ToolExe " -install" by TransferToolMessages CTransferToolPhysicalConnection when no service exists). It
// listens on 127.0.0.1 at the port of the registry value
// HKLM\SOFTWARE\Ixdalin\RPS\Communications\MagicPanelTransferToolSocket and plays one emulated
// panel whose state is kept in a folder of its own.
//
// Command line: TransferTool.exe [-install] [-p<port>] [-d<panel folder>] [-c<passcode>]
//   -install  accepted and ignored: there is no service to install, the tool just runs
//   -p        port (default: the registry value above)
//   -d        the panel's folder (default: TransferToolPanel beside the exe)
//   -c        the panel's passcode, kept in its folder (default: the one kept there; a new panel's is 4711)
// A second start while one is running finds the port taken and exits quietly.
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace TransferTool
{
	public class Program
	{
		public static int Main(string[] args)
		{
			int iPort = 0;
			string sPasscode = null;
			string sFolder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "TransferToolPanel");
			foreach (string sArg in args)
			{
				if (sArg.StartsWith("-p"))
					iPort = int.Parse(sArg.Substring(2));
				else if (sArg.StartsWith("-d"))
					sFolder = sArg.Substring(2);
				else if (sArg.StartsWith("-c"))
					sPasscode = sArg.Substring(2);
			}
			if (iPort == 0)
			{
				RegistryKey oKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\RPS\Communications");
				object oPort = oKey == null ? null : oKey.GetValue("MagicPanelTransferToolSocket");
				if (oPort == null)
				{
					Console.Error.WriteLine("TransferTool: no port (-p or registry MagicPanelTransferToolSocket)");
					return 1;
				}
				iPort = Convert.ToInt32(oPort);
			}
			CTransferToolServer oServer = new CTransferToolServer(sFolder, sPasscode);
			oServer.Log = Console.Out;
			if (!oServer.Start(iPort))
				return 0;
			Console.WriteLine("TransferTool: panel in " + sFolder + ", listening on 127.0.0.1:" + iPort);
			oServer.Wait();
			return 0;
		}
	}
}
