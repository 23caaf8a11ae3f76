/*
 * When an IO module is added outside a copy operation, it is filled with sixteen port nodes:
 * inputs on odd port numbers and outputs on even ones, with each odd/even pair sharing an output
 * point package number. On load from a saved file, that package number is recomputed from each
 * sub-node's port number with the same pairing, and display names are refreshed. The addition and
 * dependency manager objects are fetched from the environment the first time they are needed.
 */
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CIOModuleWithIOPorts.
	/// </summary>
	public class CIOModuleWithIOPorts : CGenericPanelModulesDependency
	{
		private const int MaximumNumberOfPorts = 16;

        public CIOModuleWithIOPorts(CEnvironmentClass oEnv) : base(oEnv)
        {
			m_oAddition = null;
		}

		public override bool OnAddition(CTreeNode oNewAddedNode, TreeNode oNewAddedTreeNode)
		{
			int						iPortNumber = 0, iOpp = 0, iSubNodeNumber = 0;
			string					n_sPNr		= m_oEnv.GetResource(20016);//port number
			string					n_sOPP		= m_oEnv.GetResource(20095);//output point package
			CDefaultNode			oIO_DI		= null;
			CDefaultNode			oIO_DO		= null;
			CTreeNode				oCurrNode	= null;
			base.OnAddition(oNewAddedNode,oNewAddedTreeNode);

			//first time from main or if not yet declared, and if the number of  sensors below the system has not reached limit
			if(m_oAddition == null)		m_oAddition			= (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
			if(m_oDependencyManager == null)	 m_oDependencyManager	= (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);


			// Ports are generated only when no copy operation is running, and only if both the
			// input and output default nodes exist.
			if(!CTreeNode.m_bCopyOperationGoingOn)
			{
				oIO_DI		= (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.IOModuleInput];
				oIO_DO		= (CDefaultNode)m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.IOModuleOutput];
				if(oIO_DI != null && oIO_DO != null)
				{
					// The progress bar is switched off for the sixteen single-node additions
					// below.
					m_oAddition.m_bToShowProgressBar		= false;
					
					// Odd ports 1, 3 … 15 become inputs. Port p gets package (p+1)/2 at sub-node
					// index package−1, so port 1 gets package 1 at index 0 and port 15 gets
					// package 8 at index 7.
					for(iPortNumber = 1; iPortNumber <= MaximumNumberOfPorts; iPortNumber += 2)
					{
						iOpp			= (int)((iPortNumber+1)/2);
						iSubNodeNumber	= (int)(iOpp - 1);
						if(m_oAddition.AddNodes(oNewAddedNode, oNewAddedTreeNode,oIO_DI,1,false,iSubNodeNumber))
						{
							// Properties are set only when the addition succeeded and the node is
							// found at the expected index.
							oCurrNode		= oNewAddedNode.GetNode(iSubNodeNumber);
							if(oCurrNode != null)
							{
								oCurrNode.SetPropertyValue(n_sPNr, iPortNumber.ToString());
								oCurrNode.SetPropertyValue(n_sOPP, iOpp.ToString());
								m_oDependencyManager.UpdateDisplayNameOfNode(oCurrNode,oCurrNode.LinkedTreeNode);
							}
						}

					}
					// Even ports 2 … 16 become outputs. Port p gets package p/2 at index
					// package+7, so port 2 gets package 1 at index 8 and port 16 gets package 8 at
					// index 15, which places all outputs after the eight inputs.
					for(iPortNumber = 2; iPortNumber <= MaximumNumberOfPorts; iPortNumber += 2)
					{
						iOpp			= (int)(iPortNumber/2);
						iSubNodeNumber	= iOpp + 7;
						if(m_oAddition.AddNodes(oNewAddedNode, oNewAddedTreeNode,oIO_DO,1,false,iSubNodeNumber))
						{
							oCurrNode		= oNewAddedNode.GetNode(iSubNodeNumber);
							if(oCurrNode != null)
							{
								oCurrNode.SetPropertyValue(n_sPNr, iPortNumber.ToString());
								oCurrNode.SetPropertyValue(n_sOPP, iOpp.ToString());
								m_oDependencyManager.UpdateDisplayNameOfNode(oCurrNode,oCurrNode.LinkedTreeNode);
							}
						}
					}
					//After all these Nodes are added, the focus is to be given to the start node
					m_oEnv.RemoveObject(CEnvironmentClassKeys.NewSelectedTreeNode);
					// Selection moves back to the new module node once all its ports exist.
					m_oEnv.AttachObject(CEnvironmentClassKeys.NewSelectedTreeNode,oNewAddedTreeNode);
				}

			}
			return true;
		}

		//loaded from saved version
		public override bool OnLoadFromSavedFile(CTreeNode oCurrentNode)
		{
			bool			bTemp		= base.OnLoadFromSavedFile(oCurrentNode);
			int				iPortNumber = 0, iOpp = 0;
			string			n_sPNr		= m_oEnv.GetResource(20016);//port number
			string			n_sOPP		= m_oEnv.GetResource(20095);//output point package
			CTreeNode		oModules;

			foreach(object oNode in oCurrentNode.m_oSubNodes)
			{
				oModules			= (CTreeNode)oNode;
				iPortNumber			= CBasicHelperClass.ConvertToInt(oModules.GetPropertyValue(n_sPNr));
				// Even port p gives p/2 and odd port p gives (p+1)/2, so ports 5 and 6 both give
				// package 3, matching what OnAddition assigned.
				if(iPortNumber % 2 == 0)//even
				{
					iOpp			= (int)(iPortNumber/2);
				}
				else //odd
				{
					iOpp			= (int)((iPortNumber+1)/2);
				}
				oModules.SetPropertyValue(n_sOPP,iOpp.ToString());
				m_oDependencyManager.UpdateDisplayNameOfNode(oModules,oModules.LinkedTreeNode);
			}
			return bTemp;
		}


		public override void Dispose()
		{
			base.Dispose();
		}
	}
}
