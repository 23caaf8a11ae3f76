/*
 * A toolbar button operation that passes the environment to its base class and answers every
 * button request with false, ignoring the tag and passed data.
 */
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelCommunication;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	public class CDiagnostics : CToolBarButtonOperation
	{
		public CDiagnostics(CEnvironmentClass Env):base(Env)
		{
		}
		public override bool ProcessButton(string ButtonTag,SortedList DataToBePassed)
		{
			// Any tag, including null, gets false, and DataToBePassed is left unchanged.
			return false;
		}//End of Function ProcessButton
	}//End of Class CDiagnostics
}
