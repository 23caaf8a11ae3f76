/*
 * Compares the current account's configuration with another account the user picks from a list
 * shown through the main-window callback. The list is shown again until the user either picks a
 * different account or cancels.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

using BRATEZA.PanelConfig.CMSIntegration;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.TransferToolMessages;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.PanelConfig.Common.CMessageBox;
namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    public class CCompare : CToolBarButtonOperation
    {
        public CCompare(CEnvironmentClass Env)
            : base(Env)
        {
        }

        public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
        {
			CAccountData oAccount = null;
			string strSucc = "";
			string strFail = "";
			int intPanelType = 0;
			string strAccName = "";
            string strPanelConfigPath = "";
			//Get current account details
            object oNewAccount = CAccountData.Create();
			try
			{
				oAccount = (CAccountData)m_oEnv.GetObject(InterfaceModifiers.AccountInformation);
				intPanelType = oAccount.PanelType;
				strAccName = oAccount.Name;
                // A return of -1 ends the loop as a cancel. The chosen account's name comes back
                // in strFail and is compared with the current account's name. Picking the same
                // account shows message 90127 and reopens the list.
                while ( ( (ICallBack)m_oEnv.GetObject(BRATEZA.PanelConfig.Common.InterfaceModifiers.CallbackBrateZaMain)).ShowCompareList(intPanelType,ref strSucc,ref strFail,ref strPanelConfigPath, ref oNewAccount) != -1)
				{
					//Check selected account
					if (strAccName!=strFail)
					{						
                        CCompareAccountsDialog dlgCompareAcc = new CCompareAccountsDialog(m_oEnv);
						dlgCompareAcc.DisplayDialog(strAccName,strFail,strPanelConfigPath);
						dlgCompareAcc.Dispose();
						break;
					}
					else
					{
						//Display an appropriate message
						CMessageBox oMsg = new CMessageBox(m_oEnv, 1, CMessageBoxIconToUse.Critical);
						oMsg.ShowMessage(90127);
					}
				}			
				// Returns true both after a comparison and after a cancel; any exception shows
				// error 10245 and returns false.
				return true;
			}
			catch (Exception)
			{
				CConfigurationException oException = new CConfigurationException(ErrorType.ProgrammerMistakeException, 10245, "CCompare::ProcessButton()", m_oEnv);
				oException.ShowExceptionDialog();
				return false;
			}
				
        }
    }
}
