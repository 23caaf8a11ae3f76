/*
 * Serial-line option lists, each paired with a writable static index that picks its default entry.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
	public class CommunicationConstants
	{
		public static string[] SPEEDOPTIONS = {"300","1200","2400","4800","9600","19200","38400","57600","115200"};
		public static int SPEEDSELECT = 8; //115200

		public static string[] FRAMEOPTIONS = {"5N1","5E1","5O1","5N2","5E2","5O2",
											  "6N1","6E1","6O1","6N2","6E2","6O2",
											  "7N1","7E1","7O1","7N2","7E2","7O2",
											  "8N1","8E1","8O1","8N2","8E2","8O2"};
		/// <summary>
		/// Index 18 skips three rows of six entries (5, 6 and 7 data bits) and lands on 8N1.
		/// </summary>
		public static int FRAMESELECT = 18; //8N1


		public static string[] FLOWOPTIONS = { "None","XONXOFF","RTSCTS","RTSToggle"};
		public static int FLOWSELECT = 0;


		public static string[] ONOFFOPTIONS = { "ON","OFF"};
		public static int DTRSELECT = 0;
		public static int RTSSELECT = 0;			
		
	}
}
