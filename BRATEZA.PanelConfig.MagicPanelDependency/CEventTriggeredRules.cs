using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// This class extends the CBaseRulesDependency and provides dependency for Event Triggered Rules.
	/// Only difference in this and CStatusTriggeredRules is the maintanece of the 'Cover Lifted' property.
	/// </summary>
	public class CEventTriggeredRules : CBaseRulesDependency
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:CEventTriggeredRules"/> class.
		/// Constructor.
		/// </summary>
		/// <param name="Env">CEnvironmentClass object.</param>
		public CEventTriggeredRules(CEnvironmentClass Env):base(Env)
		{
		}//end of function
		//---------------------------------------------------------

		/// <summary>Realizes the virtual base method by copying the pointer to leftnodes of all the conditions/actions under the rule and
		/// also remove the Tamper/ Cover lifted as it is always true for events.
		/// </summary>
		/// <param name="oCopiedNode">CTreeNode Object of the newly added node.</param>
		/// <param name="oCopiedTreeNode">TreeNode of the newly added node.</param>
		/// <returns>true/ false</returns>
		public override bool OnCopyOfMainNode(CTreeNode oCopiedNode, TreeNode oCopiedTreeNode)
		{
			base.OnCopyOfMainNode (oCopiedNode, oCopiedTreeNode);
			// Normalizing runs after the base copy so it works on the copied conditions and
			// actions and removes the tamper/cover-lifted setting, which is always true for
			// events.
			NormalizeMovedOrCopiedNode (oCopiedNode);
			return true;
		}//end of function
	}//end of class
}//end of namespace
