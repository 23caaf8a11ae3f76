using System.Collections;
using System.Windows.Forms;


using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelReports;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    public class CReport : CToolBarButtonOperation
    {
        public CReport(CEnvironmentClass Env):base(Env)
        {
        }

        // <summary>
        // This is the entry point to the object. This is called to
        // process the button. Each derived class should implement this
        // function to complete the button processing.
        // </summary>
        public override bool ProcessButton(string ButtonTag,SortedList DataToBePassed)
        {
            
            // Shows the report manager modally. It ignores the tag, the passed data and the dialog
            // result, and always returns true.
            CReportManager obj = new CReportManager(m_oEnv);

            obj.ShowDialog();

            return true;
        }

       
    }
}
