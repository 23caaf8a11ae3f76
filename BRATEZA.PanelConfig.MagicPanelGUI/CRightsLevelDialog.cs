/*
 * Locks or unlocks five level-setting controls of a rights-level node, depending on whether the
 * level is one of the fixed ones. Load fetches the dependency manager from the environment if none
 * is cached, finds the dependency object by node name, and runs base setup so that the control
 * list is filled. It then compares the node's level number with FixedLevels. Fixed levels get
 * disabled controls tagged AlwaysSaveThisProperty; higher levels get enabled controls with the tag
 * cleared.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CRightsLevelDialog.
	/// </summary>
	public class CRightsLevelDialog : CDefaultDialog
	{
		#region private member variables
		/// <summary>
		/// Cached manager: null until the first load, and cleared again on dispose so the next load
		/// fetches it anew.
		/// </summary>
		CDependencyManager m_oDependencyManager;
		#endregion

		public CRightsLevelDialog(CEnvironmentClass Env):base (Env)
		{
			m_oDependencyManager = null;
		}

		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();
			m_oDependencyManager = null;
		}

		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{
			int iLevelNumber = 0;
			CRightsLevelDependency oRightsLevelDepObject = null;
			
			if(m_oDependencyManager == null)
			{
				m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			}
			oRightsLevelDepObject = (CRightsLevelDependency)m_oDependencyManager.GetDependencyObject(m_oTreeNode.GetNodeName());
			base.CNodeDialog_Load(sender, e);
			if (oRightsLevelDepObject != null)
			{
				iLevelNumber = oRightsLevelDepObject.GetLevelNumber(m_oTreeNode);
				// Example: with FixedLevels 2, levels 1 and 2 are locked and level 3 can be
				// edited. Clearing Tag removes the always-save marker from a control that was
				// locked before.
				if (iLevelNumber <= oRightsLevelDepObject.FixedLevels)
				{
					((Control)m_oControlList["m_ocmb_rr69454"]).Enabled = false;
					((Control)m_oControlList["m_ocmb_rr69454"]).Tag = base.AlwaysSaveThisProperty;
					((Control)m_oControlList["m_ocmb_rr69455"]).Enabled = false;
					((Control)m_oControlList["m_ocmb_rr69455"]).Tag = base.AlwaysSaveThisProperty;
					((Control)m_oControlList["m_ochk_rr69457"]).Enabled = false;
					((Control)m_oControlList["m_ochk_rr69457"]).Tag = base.AlwaysSaveThisProperty;
					((Control)m_oControlList["m_ochk_rr69458"]).Enabled = false;
					((Control)m_oControlList["m_ochk_rr69458"]).Tag = base.AlwaysSaveThisProperty;
					((Control)m_oControlList["m_ocmb_rr69456"]).Enabled = false;
					((Control)m_oControlList["m_ocmb_rr69456"]).Tag = base.AlwaysSaveThisProperty;
				}
				else
				{
					((Control)m_oControlList["m_ocmb_rr69454"]).Enabled = true;
					((Control)m_oControlList["m_ocmb_rr69454"]).Tag = null;
					((Control)m_oControlList["m_ocmb_rr69455"]).Enabled = true;
					((Control)m_oControlList["m_ocmb_rr69455"]).Tag = null;
					((Control)m_oControlList["m_ochk_rr69457"]).Enabled = true;
					((Control)m_oControlList["m_ochk_rr69457"]).Tag = null;
					((Control)m_oControlList["m_ochk_rr69458"]).Enabled = true;
					((Control)m_oControlList["m_ochk_rr69458"]).Tag = null;
					((Control)m_oControlList["m_ocmb_rr69456"]).Enabled = true;
					((Control)m_oControlList["m_ocmb_rr69456"]).Tag = null;
				}
			}
		}
	}
}
