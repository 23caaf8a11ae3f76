/*
 * Asks the main application, through a callback object held in the environment, to show the
 * history of the current account by its GUID and name. The manager maps both the get and view
 * history tags to this one handler, and it ignores the tag.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	/// <summary>
	/// Summary description for CHistory.
	/// </summary>
	public class CHistory : CToolBarButtonOperation
	{
        public CHistory( CEnvironmentClass Env ) : base(  Env ) {}

        public override bool ProcessButton ( string ButtonTag,SortedList DataToBePassed )
        {
            try
            {
                // Both objects come from the environment by key, so an absent or mistyped entry
                // makes the cast or member access throw.
                CAccountData  oAcctData = ( CAccountData  )m_oEnv.GetObject ( InterfaceModifiers.AccountInformation ) ;
                ( ( ICallBack  ) m_oEnv.GetObject(InterfaceModifiers.CallbackBrateZaMain)).ShowHistory(	 oAcctData.GUID , oAcctData.Name ) ;
                return true;
            }
            catch( Exception )
            {
                // Any exception, including one from ShowHistory itself, is shown as a critical
                // configuration error with code 10247, and false marks the click as not handled.
                CConfigurationException oPCE = new CConfigurationException( ErrorType.Critical, 10247 , "CHistory::ProcessButton()",m_oEnv);
                oPCE.ShowExceptionDialog();
                return false;
            }
        }

	}//End of class CHistory
}//End of namespace BRATEZA.PanelConfig.MagicPanelToolbar
