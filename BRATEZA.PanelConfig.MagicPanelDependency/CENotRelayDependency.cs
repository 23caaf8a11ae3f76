using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// This class is the dependency class of ENotRelay node and extends <see cref="T:CStatusNodeDependency"></see> class.
	/// </summary>
	public class CENotRelayDependency : CStatusNodeDependency
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="T:CENotRelayDependency"/> class.
		/// </summary>
		/// <param name="Env"></param>
		public CENotRelayDependency(CEnvironmentClass Env):base(Env)
		{
		}

		/// <summary>
		/// Realizes the virtual base method.
		/// Marks the ENotRelay Node with a 'System Button' if it has a 'External Control/ Siren' property = Yes.
		/// </summary>
		/// <param name="oCurrentNode">The ENotRelay node, which is being tested and is to be updated.</param>
		/// <param name="oCurrentTreeNode">The TreeNode object handle of the Control.</param>
		/// <returns>true/ false</returns>
		public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			bool bRetVal = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
			CEnumList siTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

			// Only nodes whose external control/siren property equals the displayed Yes value get
			// the suffix.
			if (oCurrentNode.IsEqualTo(m_oEnv.GetResource(20071),
				siTypes.GetDisplayValue(MagicPanelConstants.COtherEnums.ST_YES), true))
			{
				bRetVal = true;
				// The suffix is appended to the name the base call just built; this relies on the
				// base rebuilding the name each call, otherwise it would stack.
				oCurrentNode.m_sDisplayName = oCurrentNode.m_sDisplayName + " " + 
					m_oEnv.GetResource(87907);

				// The tree text is only assigned when it differs, avoiding a needless repaint.
				if (oCurrentTreeNode.Text != oCurrentNode.m_sDisplayName)
				{
					oCurrentTreeNode.Text = oCurrentNode.m_sDisplayName;
				}//end of if
			}//end of if
			return bRetVal;
		}//end of function
		//---------------------------------------------------
	}//end of class
}//end of namesapce
