/*
 * Configuration error that carries an error type, a numeric code, the path where it occurred and
 * the environment. ShowExceptionDialog looks up the code's text through the environment, prefixes
 * the path and shows it in an error box. It returns false without showing anything when the lookup
 * yields General.PropertyNotFound. PerformExceptionExecution is empty here, for subclasses to
 * override.
 */
using System;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Exception raised for panel configuration errors.
	/// </summary>
	public class CConfigurationException : ApplicationException
	{
		public CConfigurationException(ErrorType oTypeOfError, int iErrorCode, string sPathOfOccurance, CEnvironmentClass oEnv)
		{
			m_iErrorCode		= iErrorCode;
			m_oErrorType		= oTypeOfError;
			m_sPathOfOccurance	= sPathOfOccurance;
			m_oEnv				= oEnv;
		}

		public bool ShowExceptionDialog()
		{
			string sErrorMessage	= "";
			CMessageBox oMessageBox	= new CMessageBox(m_oEnv, 1, CMessageBoxIconToUse.Error);
			new CBasicHelperClass();

			if (m_oEnv != null)
			{
				sErrorMessage = m_oEnv.GetResource(m_iErrorCode);
			}
			else
			{
				sErrorMessage = "Panel Configuration Error.";
			}

			if (sErrorMessage != General.PropertyNotFound)
			{
				// For example, a path "Loop1" gives "Loop1.\n" followed by the message.
				sErrorMessage	= m_sPathOfOccurance + ".\n" + sErrorMessage;
				// Show error message 
				oMessageBox.ShowMessage(sErrorMessage);
				return true;
			}
			// Should return false when error message was not displayed
			return false;
		}

		public int   m_iErrorCode;
		public ErrorType m_oErrorType;
		public string m_sPathOfOccurance;
		protected CEnvironmentClass m_oEnv;
		
		public virtual void PerformExceptionExecution()
		{

		}

	}
}
