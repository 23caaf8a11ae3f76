using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.TransferToolMessages;
using TransferTool;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The editor's communication dialogs (MagicPanelCommunication).
	/// </summary>
	public class EditorCommunicationTests
	{
		static object Field(object oObject, string sName)
		{
			return oObject.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oObject);
		}

		/// <summary>
		/// The switch chooser shows the configuration page for a configuration switch (GetConfigInfo,
		/// 8) and the firmware page for a firmware switch (GetFirmwareInfo, 24).
		/// </summary>
		[Theory]
		[InlineData(8, "m_oConfigInfoTabControl", "m_oFirmWareInfoTabControl")]
		[InlineData(24, "m_oFirmWareInfoTabControl", "m_oConfigInfoTabControl")]
		public void SwitchChooserShowsThePageOfTheInfoItWasGiven(byte iMessageType, string sShown, string sRemoved)
		{
			CEnvironmentClass oEnv = CProgramEnvironment.Create();
			CSwitchConfigFirmware oChooser = new CSwitchConfigFirmware(oEnv);
			oChooser.MessageProcessorUsed = new CGetConfigInfo(null, new CMessageType(iMessageType), oEnv);
			oChooser.DataTableToUse = new DataTable();

			oChooser.Show();
			TabControl oTabs = (TabControl)Field(oChooser, "m_oMainTabControl");
			bool bShown = oTabs.TabPages.Contains((TabPage)Field(oChooser, sShown));
			bool bRemoved = oTabs.TabPages.Contains((TabPage)Field(oChooser, sRemoved));
			oChooser.Close();

			Assert.True(bShown);
			Assert.False(bRemoved);
		}

		/// <summary>
		/// The modem settings of the connect dialog: what was typed for one modem type, a dial
		/// pause (',') in the prefix included, is there again after a switch to another type and
		/// back.
		/// </summary>
		[Fact]
		public void ModemParametersSurviveASwitchToAnotherModemAndBack()
		{
			using (CEditorRun oRun = new CEditorRun())
			using (CModemDialog oDialog = new CModemDialog(oRun.Env))
			{
				ComboBox oModemType = (ComboBox)Field(oDialog, "m_ocmb_ModemType");
				TextBox oInit = (TextBox)Field(oDialog, "m_otxt_Init");
				TextBox oPrefix = (TextBox)Field(oDialog, "m_otxt_Prefix");
				oModemType.SelectedIndex = 0;
				oInit.Text = "ATZ";
				oPrefix.Text = "0,";

				oModemType.SelectedIndex = 1;
				oModemType.SelectedIndex = 0;

				Assert.Equal("ATZ", oInit.Text);
				Assert.Equal("0,", oPrefix.Text);
			}
		}

		/// <summary>
		/// Connect as the editor's menu runs it (a new handler and its CConnect dialog) to the
		/// TransferTool stand-in: a wrong passcode is refused, the editor shows its login error and
		/// asks for the passcode again; the panel's passcode then logs in.
		/// </summary>
		[Fact]
		public void ConnectRefusesAWrongPasscodeAndLogsInWithThePanelsPasscode()
		{
			string sFolder = Path.Combine(Path.GetTempPath(), "EditorCommunicationTests" + Guid.NewGuid().ToString("N"));
			CTransferToolServer oServer = new CTransferToolServer(sFolder);
			Assert.True(oServer.Start(0));
			ErrorDialog oShown = null;
			string sPasscodeAfterError = null;
			using (CEditorRun oRun = new CEditorRun())
			{
				RegistryKey oKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\RPS\Communications", true);
				object oPort = oKey.GetValue("MagicPanelTransferToolSocket");
				oKey.SetValue("MagicPanelTransferToolSocket", oServer.Port.ToString());
				DateTime oGiveUp = DateTime.Now.AddSeconds(60);
				Timer oTimer = new Timer { Interval = 200 };
				oTimer.Tick += delegate
				{
					CConnect oConnect = Application.OpenForms.OfType<CConnect>().FirstOrDefault();
					ErrorDialog oError = Application.OpenForms.OfType<ErrorDialog>().FirstOrDefault();
					if (oConnect == null)
						return;
					TextBox oPasscode = (TextBox)Field(oConnect, "m_otxtPasscode");
					Button oButton = (Button)Field(oConnect, "m_obtn_connect");
					if (DateTime.Now > oGiveUp)
						oConnect.Close();
					else if (oError != null)
					{
						oShown = oError;
						oError.DialogResult = DialogResult.OK;
					}
					else if (oButton.Enabled && oShown == null)
					{
						oPasscode.Text = "0000";
						oButton.PerformClick();
					}
					else if (oButton.Enabled && sPasscodeAfterError == null)
					{
						sPasscodeAfterError = oPasscode.Text;
						oPasscode.Text = CPanel.DEFAULT_PASSCODE;
						oButton.PerformClick();
					}
				};
				oTimer.Start();
				oRun.NodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.Connect, oRun.View.Menu, (ToolBar)CEditorRun.Field(oRun.View, "m_oToolBar"));
				oTimer.Stop();
				oKey.SetValue("MagicPanelTransferToolSocket", oPort);
				CMagicPanelCommunicationHandler oHandler = (CMagicPanelCommunicationHandler)oRun.Env.GetObject(CEnvironmentClassKeys.CommunicationObject);
				bool bLoggedIn = oHandler.LoggedIn;
				oHandler.StopCommunication();
				oServer.Stop();
				Directory.Delete(sFolder, true);

				Assert.NotNull(oShown);
				Assert.Equal((int)BRATEZA.PanelConfig.TransferToolMessages.StatusTypeEnums.CMR_AUTH_FAILED, Field(oShown, "m_iErrorCode"));
				Assert.Equal(oRun.Env.GetResource(10306), Field(oShown, "m_sError"));
				Assert.Equal("", sPasscodeAfterError);
				Assert.True(bLoggedIn);
			}
		}
	}
}
