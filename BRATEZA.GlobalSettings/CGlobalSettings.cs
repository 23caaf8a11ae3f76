using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BRATEZA.GlobalSettings
{
	/// <summary>
	/// Folders the installer records; the folder of each type lies under the install path.
	/// </summary>
	public enum FolderType
	{
		DEVICE = 0,
		ApplicationIcon = 1
	}

	/// <summary>
	/// Product-wide settings: the install folders (HKLM\SOFTWARE\Ixdalin\RPS\Setup\InstallPath) and
	/// the help provider of the Enterprise program.
	/// </summary>
	public class CGlobalSettings
	{
		public const string SETUP_KEY = @"SOFTWARE\Ixdalin\RPS\Setup";
		public const string INSTALL_PATH = "InstallPath";

		public static HelpProvider ObdeRiaHelp = new HelpProvider();

		private CGlobalSettings()
		{
		}

		//
		// The install path written by the installer; without one, the data folder that ships
		// beside the binaries (<bin>/../data) is used.
		//
		public static string GetInstallPath()
		{
			RegistryKey oSetup = Registry.LocalMachine.OpenSubKey(SETUP_KEY);
			object oPath = oSetup == null ? null : oSetup.GetValue(INSTALL_PATH);
			if(oPath != null && Directory.Exists(oPath.ToString()))
			{
				return oPath.ToString();
			}
			return GetShippedDataFolder();
		}

		//
		// The data folder that ships beside the binaries: the first <folder>/data above them.
		//
		public static string GetShippedDataFolder()
		{
			DirectoryInfo oDir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while(oDir != null && !Directory.Exists(Path.Combine(oDir.FullName, "data")))
			{
				oDir = oDir.Parent;
			}
			return oDir == null ? AppDomain.CurrentDomain.BaseDirectory : Path.Combine(oDir.FullName, "data");
		}

		public static string GetResourcesFolder()
		{
			return Path.Combine(GetInstallPath(), "Resources");
		}

		public static string GetFolderValue(FolderType eFolder)
		{
			switch(eFolder)
			{
				case FolderType.ApplicationIcon:
					return Path.Combine(GetResourcesFolder(), "BRATEZA.ico");
				default:
					return GetInstallPath();
			}
		}
	}
}
