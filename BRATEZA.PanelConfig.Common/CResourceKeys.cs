namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Resource ids of property names, grouped by the kind of value.
	/// </summary>
	public class CResourceKeys
	{
		public class String
		{
			/// <summary>
			/// The RS232 port a device or transfer node is connected to.
			/// </summary>
			public const int ComPort = 20065;
		}
	}
}
