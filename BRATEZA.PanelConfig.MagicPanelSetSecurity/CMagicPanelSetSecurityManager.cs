/*
 * Maps a tree node name to the security dialog built for it. GLTPORT, FAT and TRANSFER each get
 * their own subclass, and every other name, null included, gets a plain CGenericSecurityDlg. All
 * of them share the manager's environment.
 */
using System;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
	/// <summary>
	/// Summary description for CMagicPanelSetSecurityManager.
	/// </summary>
	public class CMagicPanelSetSecurityManager
	{
		private CEnvironmentClass m_oEnv;

		public CMagicPanelSetSecurityManager(CEnvironmentClass  oEnv)
		{
			this.m_oEnv = oEnv;
		}

		public CGenericSecurityDlg GetSetSecurityObject(String sNodeName)
		{
			CGenericSecurityDlg oSetSecurity = null;
			switch(sNodeName)
			{			
				case "GLTPORT":
				{
					oSetSecurity = new CGLTZoneSetSecurityDlg(this.m_oEnv);
					break;
				}
				case "FAT":
				{
					oSetSecurity = new CFATSetSecurityDlg(this.m_oEnv);
					break;
				}
				case "TRANSFER":
				{
					oSetSecurity = new CCommunicationElementSecurityDlg(this.m_oEnv);
					break;
				}
				// Unmatched names fall through here, so the method never returns null.
				default:
				{
					oSetSecurity = new CGenericSecurityDlg(this.m_oEnv);
					break;
				}
			}
			return oSetSecurity;
		}
	}
}
