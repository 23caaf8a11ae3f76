/*
 * Finds the Magic Panel editor's installation folder in the registry, or falls back to a folder
 * beside the running assembly, and builds every data, resource and output path from it by joining
 * strings. Reading the registry, normalising the path and creating folders all happen in this one
 * override.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.PanelView
{
	/// <summary>
	/// Environment of the Magic Panel editor. Every folder and file lies under the installation
	/// folder, HKLM\SOFTWARE\Ixdalin\RPS\Setup\InstallPath; without that value (or folder) the
	/// data folder beside the program's folder is used (bin\..\data\).
	/// </summary>
	public class CMagicPanelEnvironmentClass : CEnvironmentClass
	{
		protected override void ReadRegistryKeys()
		{
			// The base runs first, so the assignments below overwrite any value it gives these
			// fields.
			base.ReadRegistryKeys();

			string sSep = Path.DirectorySeparatorChar.ToString();
			string sInstallPath = null;

			m_sRegistryKeyPath = @"SOFTWARE\Ixdalin\RPS\MagicPanel";
			// This default stays when DataVersion cannot be read.
			m_sDefaultXMLFileVersionNumber = "1";
			try
			{
				RegistryKey oSetup = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\RPS\Setup");
				// A missing key or value gives null, and the exception that follows is swallowed
				// below. The install path is read before the MagicPanel key, so a failure there
				// keeps the found path, while a failure here also skips DataVersion.
				sInstallPath = oSetup.GetValue("InstallPath").ToString();
				RegistryKey oMagicPanel = Registry.LocalMachine.OpenSubKey(m_sRegistryKeyPath);
				m_sDefaultXMLFileVersionNumber = oMagicPanel.GetValue("DataVersion").ToString();
			}
			catch (Exception)
			{
			}
			if (sInstallPath == null || !Directory.Exists(sInstallPath))
			{
				sInstallPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), ".." + sSep + "data");
			}
			// Resolves the "..", e.g. an assembly in C:\App\bin gives C:\App\data.
			sInstallPath = Path.GetFullPath(sInstallPath);
			// A trailing separator is required, because every path below is appended by plain
			// concatenation.
			if (!sInstallPath.EndsWith(sSep))
			{
				sInstallPath += sSep;
			}

			m_sInstallationPath = sInstallPath;
			m_sDefaultXMLFile = sInstallPath + "MagicPanel" + sSep;
			m_sDefaultConfigXMLFileName = "MagicPanelDefaultConfig.xml";
			m_sDefaultAppXMLFileName = "MagicPanelDefaultApp.xml";
			// Index 1 is the file a language folder overlays (Resources\<LANG>\MagicPanel.resx).
			m_oApplicationResourcesFile = new string[] { sInstallPath + "Resources" + sSep + "General.resx",
														   sInstallPath + "Resources" + sSep + "MagicPanel.resx" };
			m_sEnumsFile = sInstallPath + "Resources" + sSep + "MagicPanelEnums.resx";
			m_sSiTypesFile = sInstallPath + "Resources" + sSep + "SiTypes.resx";
			m_sIconFilesPath = sInstallPath + "Icons" + sSep;
			m_sDialogRESXFilesPath = sInstallPath + "Dialogs" + sSep;
			m_sOptionsFileName = sInstallPath + "MagicPanel.opt";
			m_sFileName = sInstallPath + "Help" + sSep + "MagicPanel.chm";
			m_sDatabaseDirectory = sInstallPath + "Database" + sSep;
			m_sXMLSaveDirectory = sInstallPath + "Configurations" + sSep;
			m_sTemplateSaveDirectory = sInstallPath + "Templates" + sSep;
			m_sTemplatesFullPath = sInstallPath + ConfigurationTemplateDirName + sSep;
			m_sRPSTempFolderPath = sInstallPath + "Temp" + sSep;

			// The folders the editor writes into are made when missing.
			Directory.CreateDirectory(m_sXMLSaveDirectory);
			Directory.CreateDirectory(m_sTemplateSaveDirectory);
			Directory.CreateDirectory(m_sRPSTempFolderPath);
		}
	}
}
