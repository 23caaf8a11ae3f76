using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.PanelView;
using MagicPanelStart;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The editor's start (MagicPanelStart): a new panel opens with the default tree and Save writes
	/// its configuration file and its database row.
	/// </summary>
	public class EditorStartTests
	{
		[Fact]
		public void NewPanelOpensAndSaveWritesTheFileAndTheRow()
		{
			string sDatabase = Path.Combine(Path.GetTempPath(), "EditorStartTests-" + Guid.NewGuid() + ".db");
			CDatabaseManager.DatabasePath = sDatabase;
			string sName = "Test" + DateTime.Now.Ticks;
			CMagicPanelStart.FillRegistry();
			CAccountData oAccount = CMagicPanelStart.GetAccount(sName);
			CMagicPanelFrmPanelView oView = CMagicPanelStart.OpenView(oAccount, new CMagicPanelStart());
			Assert.NotNull(oView);

			// The save is made without its confirmation box, as the editor's own close-and-save does.
			CEnvironmentClass oEnv = (CEnvironmentClass)typeof(CGenericFrmPanelView).GetField("m_oEnv", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oView);
			oEnv.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
			oView.Show();
			int iNodes = oView.m_otvMainTreeView.Nodes.Count;
			oView.m_oSave.PerformClick();
			oView.Dispose();

			CAccountData oSaved = CMagicPanelStart.GetAccount(sName);
			string sFile = Path.Combine(Path.Combine(BRATEZA.GlobalSettings.CGlobalSettings.GetInstallPath(), "Configurations"), sName + ".xml");
			string sXml = File.ReadAllText(sFile);
			File.Delete(sFile);
			CDatabaseManager.DatabasePath = null;
			File.Delete(sDatabase);
			Assert.Equal(1, iNodes);
			Assert.Contains("<PANEL ", sXml);
			Assert.Equal(sName + ".xml", oSaved.PifDataFile);
			Assert.True(oSaved.LastModified > DateTime.Now.AddMinutes(-5));
		}
	}
}
