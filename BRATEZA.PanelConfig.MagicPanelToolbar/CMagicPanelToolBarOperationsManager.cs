/*
 * Routes Magic Panel toolbar button tags to handler objects and keeps the Set/Save security
 * buttons toggled. The constructor fills the inherited tag-to-handler map m_oObjects, with related
 * tags sharing one handler instance. ProcessButton caches the menu and toolbar from the data
 * passed in on the first call and hands the tag to the base ProcessButton. When that succeeds, it
 * calls FillUpToolBar with the tag so the security buttons swap. FindButton and FillUpToolBar rely
 * on the cached toolbar, so they only work after ProcessButton has run.
 */
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	/// <summary>
	/// Summary description for CMagicPanelToolBarOperationsManager.
	/// </summary>
	public class CMagicPanelToolBarOperationsManager : CToolBarOperationsManager
    {
        /// <summary>
        /// Taken from the first ProcessButton call's data under CKeys.MainMenu and cleared by
        /// Dispose.
        /// </summary>
        protected MainMenu m_oMainMenu;
        /// <summary>
        /// Toolbar that FindButton searches; until ProcessButton stores it, FindButton and
        /// FillUpToolBar throw a NullReferenceException.
        /// </summary>
        protected ToolBar m_oToolBar;

        public CMagicPanelToolBarOperationsManager(CEnvironmentClass Env ) : base ( Env )
        {
            // One instance per handler type is built up front, so tags that belong together, such
            // as SetSecurity and SaveSecurity, reach the same object.
            CSetSecurity  oSetSecurity = new CSetSecurity(Env ) ;
            CCommunication oCommunication = new CCommunication(Env ) ;
            CHistory oHistory = new CHistory (Env) ;
            CHelp oHelp = new CHelp (Env);
            m_oToolBar = null ;

            // FindNode, Compare, Diagnostics, Report, Transform and Save each get their own
            // instance, while every connection, firmware, configuration and detection tag shares
            // oCommunication.
            m_oObjects.Add(MagicPanelSpecificButtonTags.FindNode, new CFindReplace(Env));
            m_oObjects.Add(MagicPanelSpecificButtonTags.SetSecurity, oSetSecurity);
            m_oObjects.Add(MagicPanelSpecificButtonTags.SaveSecurity, oSetSecurity);
            m_oObjects.Add(MagicPanelSpecificButtonTags.Connect, oCommunication);
            m_oObjects.Add(MagicPanelSpecificButtonTags.Disconnect, oCommunication);
			m_oObjects.Add(MagicPanelSpecificButtonTags.SendRecv, oCommunication);
			m_oObjects.Add(MagicPanelSpecificButtonTags.RemortTerminal,oCommunication);
			m_oObjects.Add(MagicPanelSpecificButtonTags.Reboot, oCommunication);
            m_oObjects.Add(MagicPanelSpecificButtonTags.SwitchConfig, oCommunication);
            m_oObjects.Add(MagicPanelSpecificButtonTags.DownloadFirmware, oCommunication);
            m_oObjects.Add(MagicPanelSpecificButtonTags.SwitchFirmware, oCommunication);
            m_oObjects.Add(MagicPanelSpecificButtonTags.GetFirmware, oCommunication);
            m_oObjects.Add(MagicPanelSpecificButtonTags.GetConfig, oCommunication);
            m_oObjects.Add(MagicPanelSpecificButtonTags.GetTopology, oCommunication);
			m_oObjects.Add(MagicPanelSpecificButtonTags.GetModulelist, oCommunication);
			m_oObjects.Add(MagicPanelSpecificButtonTags.FullAutoDet_With_Redunt_LSN, oCommunication);
			m_oObjects.Add(MagicPanelSpecificButtonTags.Compare, new CCompare(Env));
			m_oObjects.Add(MagicPanelSpecificButtonTags.GetHistory, oHistory);
			m_oObjects.Add(MagicPanelSpecificButtonTags.ViewHistory, oHistory);
			m_oObjects.Add(MagicPanelSpecificButtonTags.Diagnostics, new CDiagnostics(Env));
			m_oObjects.Add(MagicPanelSpecificButtonTags.GeneralHelp, oHelp);
			m_oObjects.Add(MagicPanelSpecificButtonTags.PanelSpecificHelp, oHelp);
			m_oObjects.Add(MagicPanelSpecificButtonTags.Report, new CReport(Env));
            m_oObjects.Add(MagicPanelSpecificButtonTags.Transform, new CTransformConfiguration(Env));
            m_oObjects.Add(MagicPanelSpecificButtonTags.Save, new CSaveConfig(Env));
        }

        public override bool ProcessButton( string ButtonTag, SortedList DataToBePassed)
        {
            bool bSuccess = false ;

            // Only a null field is filled, so later calls keep the first references. A key missing
            // from the SortedList yields null, so the field stays empty and is tried again on the
            // next call.
            if ( m_oMainMenu == null ) { m_oMainMenu = ( MainMenu ) DataToBePassed [ CKeys.MainMenu ] ; }

            if ( m_oToolBar == null ) { m_oToolBar = ( ToolBar ) DataToBePassed [ CKeys.ToolBar ] ; }

            // CheckSecurity returns true for every tag, so each one goes on to the base class.
            if ( CheckSecurity(ButtonTag) )
            {
                bSuccess = base.ProcessButton(ButtonTag, DataToBePassed);
                // Only a successful operation updates the toolbar, and FillUpToolBar ignores all
                // tags except the two security ones.
                if (bSuccess ) { FillUpToolBar(ButtonTag); }
            }
            return bSuccess ;
        }

        /// <summary>
        /// Linear search that compares each button's Tag, via ToString, with the given string. It
        /// skips buttons with no tag and returns null when nothing matches.
        /// </summary>
        public ToolBarButton FindButton(string Tag)
        {
            foreach(ToolBarButton oButton in m_oToolBar.Buttons)
            {
                if(oButton.Tag != null && oButton.Tag.ToString() == Tag )
                {
                    return oButton ;
                }
            }
            return null ;
        }

        public override void FillUpToolBar(string Mode)
        {

            // After Save Security, Save is hidden and Set is shown, and the SetSecurity branch
            // does the reverse, so after either click only one of the pair is visible.
            if ( Mode == MagicPanelSpecificButtonTags.SaveSecurity )
            {
                ToolBarButton oButton ;

                // Both buttons must be on the toolbar, because a null from FindButton makes the
                // next property set throw.
                oButton = FindButton(MagicPanelSpecificButtonTags.SaveSecurity);
                oButton.Enabled = false ;
                oButton.Visible = false ;

                oButton = FindButton(MagicPanelSpecificButtonTags.SetSecurity);
                oButton.Enabled = true ;
                oButton.Visible = true ;
            }
            else if ( Mode == MagicPanelSpecificButtonTags.SetSecurity )
            {
                ToolBarButton oButton ;

                oButton = FindButton(MagicPanelSpecificButtonTags.SaveSecurity);
                oButton.Enabled = true ;
                oButton.Visible = true ;

                oButton = FindButton(MagicPanelSpecificButtonTags.SetSecurity);
                oButton.Enabled = false ;
                oButton.Visible = false ;
            }
        }

        private bool CheckSecurity(string ButtonTag)
        {
            bool bSuccess = true;

            return bSuccess ;
        }

        /// <summary>
        /// Base cleanup runs first, then the cached UI references are dropped, and a later
        /// ProcessButton call would cache them again from its data.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            m_oMainMenu = null ;
            m_oToolBar = null ;
        }

	}//End of class 	CMagicPanelToolBarOperationsManager
}//End of namespace BRATEZA.PanelConfig.MagicPanelToolbar
