/*
 * Runs the magic panel consistency check and publishes its outcome in the shared environment. Init
 * fills the inherited node list once, with a fixed set of default nodes fetched by name plus every
 * default node typed as a sensor or as an admin node with rules. SpecificConsistencyCheck calls
 * Init, runs the base check, then shows the results form if errors were recorded, or an optional
 * confirmation if none were. Afterwards it clears the results and stores the dialog result under
 * ConsistencyCheckDialogResult for later readers.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public class CMagicPanelConsistencyCheck: CConsistencyCheck
	{
		#region member data
		/// <summary>
		/// Set once Init has filled the node list, so later checks on the same instance do not
		/// append the same nodes again.
		/// </summary>
		private bool m_bInit;
		#endregion
		#region constructor
		/// <param name="Env">CEnvironmentClass-&gt; to be attched to this instance and stored locally</param>
		public CMagicPanelConsistencyCheck(CEnvironmentClass Env): base(Env)
		{
			m_bInit=false;
		}
		#endregion
		#region methods
	
		private void Init()
		{
			if(!m_bInit)
			{
				// Each named node is looked up by key in the default nodes table and cast to
				// CDefaultNode before it is added.
				CDefaultNode tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.PAS]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);

				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Counter]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);

				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.DerivedCounter]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);

				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Lsn1500Module]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);

				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Lsn300Module]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);
				
				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.NAC_Module]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);
				
				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable["CITYTIE_MODULE"]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);
				
				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable["ENOT"]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);
				
				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Printer]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);

				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Dialer]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);

				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Fat]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);

				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Panel]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);

				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Panel_Communication]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);

				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Activity]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);

				tmpNode=(CDefaultNode)(m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Channel]);
				m_ConsistencyCheckToBeDoneFor.Add(tmpNode);
				
				// Scans every entry of the table by index, adding nodes whose type is in
				// AllSensors, or else in AllAdminNodesWithRules.
				for(int i=0;i<m_oEnv.m_oDefaultNodesTable.Count;++i)
				{
					tmpNode=(CDefaultNode)m_oEnv.m_oDefaultNodesTable.GetByIndex(i);

					if(tmpNode.IsType(CMagicPanelNodeNames.AllSensors))
					{
						m_ConsistencyCheckToBeDoneFor.Add(tmpNode);
					}
					else if(tmpNode.IsType(CMagicPanelNodeNames.AllAdminNodesWithRules))
					{
						m_ConsistencyCheckToBeDoneFor.Add(tmpNode);
					}
				}
				
				// The list is trimmed only after all nodes are added, and the flag is set last.
				m_ConsistencyCheckToBeDoneFor.TrimToSize();
				m_bInit=true;
			}
		}
		
		#region  Overridden Methods of Base class CConsistencyCheck
		/// <summary>
		/// Returns true or false based upon the result of consistency check and store the results of test performend
		/// in -> m_oConsistencyCheckResults... In case of not having consistency return false....
		/// </summary>
		/// <returns>Boolean</returns>
		public override bool SpecificConsistencyCheck()
		{
			// Starts as OK so that a check with no recorded errors still stores OK.
			System.Windows.Forms.DialogResult dlgResult=System.Windows.Forms.DialogResult.OK;
			// Init must run before the base check so the node list is already filled.
			Init();
			base.SpecificConsistencyCheck();

			if(m_oConsistencyCheckResults.Count>0)
			{
				CMagicPanelConsistencyCheckResults frm=
					new CMagicPanelConsistencyCheckResults((CEnvironmentClass)m_oEnv, this);
				frm.SetConsistencyCheckError(m_oConsistencyCheckResults);
				dlgResult=frm.ShowDialog();
				
				// A None result from the form is stored as Cancel, so readers of the stored value
				// get Cancel instead.
				if(dlgResult== DialogResult.None)
				{
					dlgResult=DialogResult.Cancel;
				}
				
				// Each result is disposed after the form closes and before the list is cleared.
				for(int i=0;i<m_oConsistencyCheckResults.Count;++i)
				{
					((CConsistencyCheckResult)m_oConsistencyCheckResults[i]).Dispose();
				}
			}
			else
			{
				// With no errors, a confirmation appears only when this global flag is set.
				if(CNodeDependency.DisplayConsistencyCheckConfirmation)
				{
					CMessageBox.Show(m_oEnv.GetResource(93553), m_oEnv.m_sGeneralCaption, 
						System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				}
			}
			
			m_oConsistencyCheckResults.Clear();
			m_oConsistencyCheckResults.TrimToSize();
			// The old entry is removed before the new one is attached, so the environment holds
			// only the latest result.
			m_oEnv.RemoveObject(GeneralEnums.ConsistencyCheckDialogResult);
			m_oEnv.AttachObject(GeneralEnums.ConsistencyCheckDialogResult, dlgResult);
			// Returns true in both branches, so callers learn the outcome from the stored dialog
			// result, not from this value.
			return true;
		}
		
		public override void Dispose()
		{
			base.Dispose ();
		}
		#endregion
		#endregion
	}

}
