using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelConstants;


namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CCityTieAct.
	/// </summary>
	public class CCityTieAct : CActivationAdministrationCommonDailog
	{
		#region Member Variables

		protected CDependencyManager m_oDependencyManager;
		protected CSingleLogicalClassDependency m_oDependency;
		private string m_sTrouble;
		protected CTreeNode m_oCurrentConnectedNode = null;

		#endregion 

		#region Constructor & Destructor
		//*************************************************
		//* Put here constructors and Destructors         *
		//*************************************************
		public CCityTieAct(CEnvironmentClass Env) : base(Env)
		{
			// Resolved once here so the text is ready before any load handling runs.
			m_sTrouble = m_oEnv.GetResource(40086);
		}

		#endregion // Constructor & Destructor
		#region Methods

		#region CLoad

		/// <summary>
		/// CLoad used to initialize the dialogs fields 
		/// </summary>
		/// <param name="sender">sender of the event</param>
		/// <param name="e">arguments of the Load event</param>
		/// <returns></returns>
		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{
			// All loading is done by the base dialog; nothing specific to this dialog is added.
			base.CNodeDialog_Load (sender, e);
		}

		#endregion // CLoad
		#endregion // Methods
	}
}
