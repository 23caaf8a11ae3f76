using System;

namespace BRATEZA.DataStorage
{
	/// <summary>
	/// What a plug-in (the panel editor) asks of the main application that started it.
	/// </summary>
	public interface ICallBack
	{
		/// <summary>Hides (true) or shows again (false) the main application's window.</summary>
		void HideMainApp(bool bHide);

		/// <summary>Shows the history of the account with this GUID and name.</summary>
		void ShowHistory(string sGUID, string sName);

		/// <summary>
		/// Shows the accounts of this panel type to pick one from. Returns -1 when the user cancels;
		/// else fills the picked account's name, configuration file path and CAccountData.
		/// </summary>
		int ShowCompareList(int iPanelType, ref string sSuccess, ref string sAccountName, ref string sPanelConfigPath, ref object oAccount);
	}
}
