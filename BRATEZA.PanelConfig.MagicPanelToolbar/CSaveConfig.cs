using System.Collections;
using BRATEZA.PanelConfig.Common;

using System.Windows.Forms;


namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	public class CSaveConfig:CToolBarButtonOperation
	{
		public CSaveConfig(CEnvironmentClass Env):base(Env)
		{
		}

		// <summary>
		//This is the entry point to the object. This is called to
		// process the button. Each derived class should implement this
		// function to complete the button processing.
		// </summary>
		public override bool ProcessButton(string ButtonTag,SortedList DataToBePassed)
		{
            // The current node view decides what the tag means. This class passes it on and always
            // reports success.
            CGenericNodeControl oNodeControl = base.NodeControl;
            oNodeControl.ProcessPanelViewButtonPress(ButtonTag);
			return true;
		}
	}
}
