/*
 * Colours LED port nodes by port number each time their display name is refreshed. Odd ports get
 * the resource 83402 text and image 2, even ports get resource 83403 and image 3, and port 0
 * leaves the node as the base update drew it. Loading from a saved file clears DisplayNameComputed
 * before the inherited load.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// 1.	If the port number is odd then node is green,
	/// else node is red 
	/// </summary>
	public class CLedPortLedModuleDependency : CStatusNodeDependency
	{
		public CLedPortLedModuleDependency(CEnvironmentClass Env) : base(Env)
		{
			m_sPortNumber		= m_oEnv.GetResource(20016);
		}

		#region Overwritten Methods
		public override bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
		{
			oCurrentNode.DisplayNameComputed = false;
			return base.OnLoadFromSavedFile (oCurrentNode);
		}

		public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, TreeNode oCurrentTreeNode)
		{
			bool             bTemp         = false;
			int              iPortNumber   = 0;
			string           sColourStatus = "";
			bool             bTempFlag     = false;

			bTemp = base.UpdateDisplayNameOfNode(oCurrentNode,oCurrentTreeNode);

			try
			{
				// int.Parse is tried first, and any exception falls back to
				// CBasicHelperClass.ConvertToInt; both results are handled the same way
				// afterwards.
				iPortNumber = int.Parse(oCurrentNode.GetPropertyValue(m_sPortNumber));
			}
			catch(System.Exception)
			{
				iPortNumber = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(m_sPortNumber));
			}

			if(iPortNumber != 0)// port number has been defined
			{
				if(iPortNumber%2 != 0)// if odd
				{
					bTempFlag     = true;
					sColourStatus = m_oEnv.GetResource(83402);
				}
				else//if even
				{
					bTempFlag     = false;
					sColourStatus = m_oEnv.GetResource(83403);
				}

				// The status text is put in front of the caption the base update just produced.
				// For example, port 3 gives the resource 83402 text, a space, then that caption.
				oCurrentNode.m_sDialogCaption = sColourStatus +" "+ oCurrentNode.m_sDialogCaption;

				// Without a linked tree node, only the caption changes; the image indices are left
				// untouched.
				if(oCurrentTreeNode != null)
				{
					if(bTempFlag)// if odd ie bgrOK(Green Ok)
					{
						oCurrentTreeNode.SelectedImageIndex = 2;
						oCurrentTreeNode.ImageIndex         = 2;
					}
					else// if even ie bgrNotOK(Red Ok)
					{
						oCurrentTreeNode.SelectedImageIndex = 3;
						oCurrentTreeNode.ImageIndex         = 3;
					}
				}
			}
			return bTemp;
		}
		#endregion

		#region Members
		private string					m_sPortNumber;
		#endregion
	}
}
