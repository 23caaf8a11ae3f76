using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
	/// <summary>
	/// Summary description for CCommunicationElementSecurityDlg.
	/// </summary>
	public class CCommunicationElementSecurityDlg : CAdvDlgSetSecurityBaseClass
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public CCommunicationElementSecurityDlg():base()
		{
		}

		public CCommunicationElementSecurityDlg(CEnvironmentClass oEnv):base(oEnv)
		{
		}
		/// <summary>
		/// Event handler that is called, when the dialog is shown
		/// </summary>
		/// <param name="sender">the sender of this event, Not used</param>
		/// <param name="e">Event args, Not used</param>
		protected override void SetSecurityDlg_Load(System.Object sender, System.EventArgs e)
		{
			// The cast assumes the dependency object for this node name is a communication element
			// dependency; any other type throws here.
			CMagicPanelDependencyManager oDependencyManager = new CMagicPanelDependencyManager(m_oEnv);
			CCommunicationElementDependency oDependencyObject = (CCommunicationElementDependency)oDependencyManager.GetDependencyObject(m_oTreeNode.GetNodeName());

			// Fixed sub-number nodes use the direct connection form, all others use the remote
			// connection form.
			if(oDependencyObject.IsFixedSubNumber(this.m_oTreeNode) == true)
			{
				m_sMainDlgFileName = "Transfer_DirectConnection.resx";
			}
			else
			{
				m_sMainDlgFileName = "Transfer_RemoteConnection.resx";
			}

			// Both file names must be set before the base load, which reads them to pick the field
			// list.
			m_sAdvDlgFileName = "Transfer_BaseDialog.resx";
			base.SetSecurityDlg_Load(sender, e);
		}
	}
}
