using System.Data;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.TransferToolMessages;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The editor's communication dialogs (011).
	/// </summary>
	public class EditorCommunicationTests
	{
		class CTestEnvironment : CEnvironmentClass
		{
			protected override void ReadRegistryKeys()
			{
				base.ReadRegistryKeys();
				string sResx = Path.Combine(Path.GetTempPath(), "EditorCommunicationTests.resx");
				using (ResXResourceWriter oWriter = new ResXResourceWriter(sResx))
				{
					oWriter.AddResource("1", "x");
				}
				m_oApplicationResourcesFile = new string[] { sResx };
			}
		}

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
			CTestEnvironment oEnv = new CTestEnvironment();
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
	}
}
