/*
 * Three fixed status key strings exposed as static getters; each read returns the same literal,
 * and the class holds no state.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
	public class CommunicationStatusKeys
	{    
		public static string AutoDetectionStarted
		{
			get
			{
				return "AUTODETECTION_STARTED";
			}
		}
		
		public static string AutoDetectionCanceled
		{
			get
			{
				return "AUTODETECTION_CANCELED";
			}
		}

		public static string GetModulelistStarted 
		{
			get
			{
				return "GET_MODULE_LIST_STARTED";
			}
		}
	}
}
