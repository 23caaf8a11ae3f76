/*
 * Handles the security toolbar buttons after the base class has processed them. The set-security
 * button turns security mode on. The save button writes the default XML configuration file through
 * the environment's XML reader-writer and leaves security mode only if that save succeeds.
 */
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CSetSecurity.
	/// </summary>
	public class CSetSecurity : CToolBarButtonOperation
	{
		#region Constructor...
		public CSetSecurity(CEnvironmentClass Env) : base (Env)
		{
		}
		#endregion
		#region Method(s)
		public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
		{
			string sDefaultXMLFileName			= null;
			bool bReturn						= false;

			base.ProcessButton(ButtonTag, DataToBePassed);

			if (ButtonTag == MagicPanelSpecificButtonTags.SetSecurity)
			{
				m_oEnv.m_bSecurityMode			= true;
				bReturn							= true;
			}
			else if (ButtonTag == MagicPanelSpecificButtonTags.SaveSecurity)
			{
				// The path is the two environment strings joined as they are, with no separator
				// added.
				sDefaultXMLFileName				= m_oEnv.m_sDefaultXMLFile + m_oEnv.m_sDefaultConfigXMLFileName;
				bReturn							= ((CXMLReadWrite) m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite)).SaveDefaultXMLFile(sDefaultXMLFileName);

				if (bReturn)
				{
					m_oEnv.m_bSecurityMode		= false;
				}
			}

			return bReturn;
		}
		#endregion
	}
}
