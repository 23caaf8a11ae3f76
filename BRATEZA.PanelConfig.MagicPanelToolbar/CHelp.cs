/*
 * Toolbar operation that opens the environment's help file over the panel view form; both help
 * tags map to this one handler, which ignores the tag.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{

/// <summary>
/// Summary description for CHelp.
/// </summary>
public class CHelp : CToolBarButtonOperation
{
    public CHelp (CEnvironmentClass oEnv) : base ( oEnv ) { }

    public override bool ProcessButton(string oButtonTag, SortedList oDataToBePassed)
    {
        CGenericFrmPanelView oPanelView = (CGenericFrmPanelView) m_oEnv.GetObject ( CEnvironmentClassKeys.PanelViewKey ) ;
        // A null, empty or whitespace-only file name skips the help call, yet true is still
        // returned.
        if (m_oEnv.m_sFileName != null && m_oEnv.m_sFileName.Trim() != "" )
        {
            Help.ShowHelp (oPanelView,m_oEnv.m_sFileName);
        }
        return true;
    }

}	//End of CHelp class

}	//End of namespace BRATEZA.PanelConfig.MagicPanelToolbar
