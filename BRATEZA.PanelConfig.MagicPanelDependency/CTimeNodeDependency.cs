using System;
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for TimeNodeDependency.
	/// </summary>
	public class CTimeNodeDependency : CNodeDependency
	{
		// First displayname is 5 characters and seconds notations is 6 characters
		// So, totally it comes up to 11 characters.
		
		private const string m_sBlankTime = "--:--";

		#region Constructor

		public CTimeNodeDependency(CEnvironmentClass Env):base(Env)
		{
		}
		
		#endregion Constructor

		#region Method

		/// <summary> 
        /// Method to Update the DisplayName
        /// </summary>
        /// <param name="oCurrentNode"> TreeNode whose value is used.</param>
        /// <param name="oCurrentTreeNode">Tree node that need to be updated.</param>
        /// <returns>True= Success, False=Failure</returns>
        public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{	
			bool bReturn = base.UpdateDisplayNameOfNode (oCurrentNode, oCurrentTreeNode);
			if (oCurrentTreeNode == null)
			{
				return bReturn;
			}
		
			string sText = oCurrentTreeNode.Text;

			// A complete label is 11 characters; any other length means the time part is missing
			// and the blank time is added.
			if(sText.Length != 11)
			{
				// if time node is a prefix of rule.
				if(sText.StartsWith("/"))
				{
					sText = m_sBlankTime + sText;
				}
				else
				{
					sText = sText + m_sBlankTime;
				}			
				oCurrentTreeNode.Text = sText;
			}			
			return bReturn;
		}		
	
		/// <summary>
		/// Override of OnLoadFromSavedFile() method of CNodeDependency .This will just Update the DisplayName 
		/// to display the set time.
		/// </summary>
		/// <param name="oCurrentNode">The node to be Loaded.</param>
		/// <returns>True-Method call OK, False-Method call failed</returns>
		public override bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
		{
			bool bRetVal = base.OnLoadFromSavedFile (oCurrentNode);
			// The label is rebuilt after loading so the blank-time padding is applied to saved
			// nodes as well.
			this.UpdateDisplayNameOfNode(oCurrentNode, oCurrentNode.LinkedTreeNode);
			return bRetVal;
		}

		#endregion Method

	}
}
