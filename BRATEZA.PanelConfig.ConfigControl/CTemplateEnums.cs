/*
 * Exposes two fixed integer codes, 1 and 2, through static properties of a class that cannot be
 * instantiated.
 */
namespace BRATEZA.PanelConfig.ConfigControl
{
	public class CTemplateEnums
	{
	
		private CTemplateEnums()
		{

		}

		public static int AddtoOldConfiguration
		{
			get {return 1;}
		}
		
		public static int DeleteOldConfiguration
		{
			get {return 2 ;}
		}
	}
}//namespace BRATEZA.PanelConfig.ConfigControl
