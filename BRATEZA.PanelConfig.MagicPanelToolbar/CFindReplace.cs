/*
 * Handles a toolbar button by opening a find dialog modally, running the base button processing
 * first, and turning any failure into a user-facing configuration error.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	public class CFindReplace: CToolBarButtonOperation
	{
		public CFindReplace(CEnvironmentClass Env) : base(Env)
		{
		}

		public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
		{
			CFindDialog oFindDialog;
			try
			{
				oFindDialog = new CFindDialog(m_oEnv);
				// Runs after the dialog is built but before it is shown, and its return value is
				// ignored.
				base.ProcessButton(ButtonTag, DataToBePassed);
				oFindDialog.ShowDialog();				
				oFindDialog.Dispose();
				return true;
			}
			catch(Exception)
			{
				// Any exception from building, base processing or showing the dialog is reported
				// as a GUI error, and false is returned.
				CConfigurationException oConfigurationException = new CConfigurationException(ErrorType.enumGUIError, 10246, "CFindReplace::ProcessButton()", m_oEnv);
				oConfigurationException.ShowExceptionDialog();
				return false;
			}
		}
	}
}
