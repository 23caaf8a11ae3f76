using System.Reflection;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.PanelView;
using MagicPanelStart;

namespace Tests
{
	/// <summary>
	/// The editor's own environment (PanelView CMagicPanelEnvironmentClass) on the shipped data, where the
	/// start's registry values point it. It is the environment of an editor window that is not
	/// initialised: the panel view that message processors and dialogs look up.
	/// </summary>
	internal static class CProgramEnvironment
	{
		public static CEnvironmentClass Create()
		{
			CMagicPanelStart.FillRegistry();
			return (CEnvironmentClass)typeof(CGenericFrmPanelView).GetField("m_oEnv", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new CMagicPanelFrmPanelView());
		}
	}
}
