/*
 * Keeps a panel's onboard RS232 node pointed at the right transfer node, and decides how transfer
 * nodes are added, deleted, edited and named. GetAssignedAndFreeNodes finds the RS232 node whose
 * stored address refers to this node's number. OnUpdateOfProperties and OnDeletion then rewrite
 * that address. GetSubNumber reads the number from the property named by resource 20012. Numbers
 * up to FixedSubNumbers count as fixed: those nodes cannot be deleted and open the
 * direct-connection dialog. Higher numbers are remote: they get a modem child when added and open
 * the remote dialog.
 */
using System;
using System.Collections;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CCommunicationElementDependency.
	/// </summary>
	public class CCommunicationElementDependency : CSingleLogicalClassBaseDependency
	{
		/// <summary>
		/// Address written back into the RS232 node when the transfer node it points at is deleted.
		/// </summary>
		private const string DirectConnectionAddress = "MP_SI_TRANSFER.1.1";
		public const string FixedRESXFile = "Transfer_DirectConnection.resx";
		public const string RemoteRESXFile = "Transfer_RemoteConnection.resx";
		public const string ExtendedRESXFile = "Transfer_BaseDialog.resx";
		/// <summary>
		/// Upper bound of the fixed range: sub numbers 2 and below count as fixed in
		/// IsFixedSubNumber.
		/// </summary>
		public int FixedSubNumbers
		{
			get
			{
				return 2;
			}
		}
		/// <summary>
		/// Equal to FixedSubNumbers, so sub number 2 is both fixed and IRDA;
		/// UpdateDisplayNameOfNode tests IRDA first for that reason.
		/// </summary>
		public int IRDASubNumber
		{
			get
			{
				return 2;
			}
		}
		public CCommunicationElementDependency(CEnvironmentClass Env) : base(Env)
		{
		}
		
		/// <summary>
		/// Re-targets the RS232 node when the transfer number changes. For example, old "3" and new
		/// "4" with RS232 at "MP_SI_TRANSFER.1.3" gives "MP_SI_TRANSFER.1.4"; a new value of "" or
		/// "0" gives MP_SI_INVALID instead.
		/// </summary>
		public override bool OnUpdateOfProperties(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode, System.Collections.ArrayList oOldProperties)
		{
			int i=0,iPropertyPosition=0;
			string sOldValue="",sNewValue="",sSIAddress="";
			ArrayList FreeNodes = new ArrayList();
			ArrayList AssignedNodes = new ArrayList();

			base.OnUpdateOfProperties (oCurrentNode, oCurrentTreeNode , oOldProperties);

			iPropertyPosition = oCurrentNode.GetPropertyPosition (m_oEnv.GetResource(20012));
			sOldValue = oOldProperties[iPropertyPosition].ToString();
			sNewValue= oCurrentNode.GetPropertyValue(iPropertyPosition);
			// An old value of "" or "0" cannot have been referenced by the RS232 node, so there is
			// nothing to re-target.
			if(sOldValue !="0" && sOldValue !="")
			{
				FreeNodes.Clear () ; AssignedNodes.Clear() ;
				// The old property list is passed so the match uses the number as it was before
				// the edit.
				GetAssignedAndFreeNodes(AssignedNodes, FreeNodes, oCurrentNode, oOldProperties);
				if(sNewValue=="0" || sNewValue=="")
					sSIAddress= CAllSiTypes.MP_SI_INVALID;
				else sSIAddress= CAllSiTypes.MP_SI_TRANSFER + ".1." + sNewValue;
				
				// At most one node can be found here, since GetAssignedAndFreeNodes only ever adds
				// the single RS232 node.
				for(i=0;i<AssignedNodes.Count;++i)
				{
					((CTreeNode) AssignedNodes[i]).SetPropertyValue (base.m_oEnv.GetResource(20065), sSIAddress); 
					base.DependencyManager.UpdateDisplayNameOfNode((CTreeNode)AssignedNodes[i], ((CTreeNode)AssignedNodes[i]).LinkedTreeNode );
				}
			}
			return true;
		}
		
		/// <summary>
		/// Points an RS232 node that referenced the deleted transfer node back to
		/// DirectConnectionAddress and refreshes its display name.
		/// </summary>
		public override bool OnDeletion(CTreeNode oNodeToBeDeleted, System.Windows.Forms.TreeNode oTreeNodeToBeDeleted)
		{
			int i=0;
			ArrayList FreeNodes = new ArrayList();
			ArrayList AssignedNodes = new ArrayList();
			
			base.OnDeletion (oNodeToBeDeleted,oTreeNodeToBeDeleted);
			
			FreeNodes.Clear () ; AssignedNodes.Clear() ;
			GetAssignedAndFreeNodes(AssignedNodes, FreeNodes, oNodeToBeDeleted);
			
			for(i=0;i<AssignedNodes.Count;++i)
			{
				((CTreeNode) AssignedNodes[i]).SetPropertyValue (base.m_oEnv.GetResource(20065), CCommunicationElementDependency.DirectConnectionAddress); 
				base.DependencyManager.UpdateDisplayNameOfNode((CTreeNode)AssignedNodes[i], ((CTreeNode)AssignedNodes[i]).LinkedTreeNode );
			}
			return true;
		}
		/// <summary>
		/// Walks from the node up to the Panel node, then down through ONBOARD to ONBOARD_RS232. If
		/// any step finds nothing, both lists stay untouched.
		/// </summary>
		public override void GetAssignedAndFreeNodes(System.Collections.ArrayList oAssignedNodes, System.Collections.ArrayList oFreeNodes, CTreeNode oNodeInQuestion, System.Collections.ArrayList oProperties)
		{
			CMagicPanelSpecificHelperClass oHelperClass = new CMagicPanelSpecificHelperClass();
			CTreeNode PanelNode = null,  PanelRS232 = null;
			string sSIAddress="",sSIType="" , sProtocol="",sSINumber="" ;//for example: MP_TRANSFER.1.1
			//find 'Panel' node whose parent is 'ConfigRoot'
			//and then find the  node 'RS232'

			PanelNode = oHelperClass.SetSelectedTreeNode ( oNodeInQuestion, CMagicPanelNodeNames.Panel, true);

			//ElementsOnboard type in a panel
			PanelNode = oHelperClass.SetSelectedTreeNode ( PanelNode, CMagicPanelNodeNames.ONBOARD, false);
			PanelRS232 = oHelperClass.SetSelectedTreeNode (PanelNode,CMagicPanelNodeNames.ONBOARD_RS232,false); 

			if(PanelRS232 != null)
			{
				// The node's number is read from oProperties rather than from the node, so callers
				// can pass the values before an edit.
				int iPropertyPos = oNodeInQuestion.GetPropertyPosition ( m_oEnv.GetResource(20012) );
				string sOldValue = oProperties[iPropertyPos].ToString() ;
				
				sSIAddress = PanelRS232.GetPropertyValue ( m_oEnv.GetResource(20065) ) ;

				// Splits the address on '.', so "MP_SI_TRANSFER.1.3" yields type MP_SI_TRANSFER
				// and number 3.
				oHelperClass.BreakUpConnectedWith ( sSIAddress, ref sSIType, ref sProtocol, ref sSINumber, '.'); 
				
				// An RS232 node with an invalid address is free for any transfer node. A transfer
				// address counts as assigned only when IsEqualTo accepts the old value against its
				// number part.
				if(sSIType == CAllSiTypes.MP_SI_INVALID )
				{
					oFreeNodes.Add(PanelRS232);
				}
				else if ((sSIType==CAllSiTypes.MP_SI_TRANSFER) &&
					(oNodeInQuestion.IsEqualTo (iPropertyPos,sOldValue,sSINumber,true) ) )
				{
					oAssignedNodes.Add(PanelRS232);
				}
			}
		}
		/// <summary>
		/// Falls back to CBasicHelperClass.ConvertToInt when int.Parse throws on the property text.
		/// </summary>
		private int GetSubNumber(CTreeNode oCurrentNode)
		{
			int iSubNumber=0;
			string sPropertyValue = "";

			sPropertyValue = oCurrentNode.GetPropertyValue( m_oEnv.GetResource(20012) );
            try
            {
                iSubNumber = int.Parse(sPropertyValue);
            }
            catch (Exception)
            {
                iSubNumber = CBasicHelperClass.ConvertToInt(sPropertyValue);
            }


			return iSubNumber;
		}
		public bool IsIRDASubNumber(CTreeNode oCurrentNode)
		{
			bool bResult =false;
			int iSubNumber ;

			iSubNumber= GetSubNumber(oCurrentNode);
			bResult = (iSubNumber == IRDASubNumber );

			return bResult;
		}
		/// <summary>
		/// Any number up to 2 counts as fixed, including 0 or negative results of the conversion.
		/// </summary>
		public bool IsFixedSubNumber(CTreeNode oCurrentNode)
		{
			bool bResult =false;
			int iSubNumber ;

			iSubNumber= GetSubNumber(oCurrentNode);
			bResult = (iSubNumber <= FixedSubNumbers );

			return bResult;
		}
		/// <summary>
		/// For a remote node (sub number above 2), the property named by resource 67055 is set to
		/// the SiTypes "yes" display text and a modem node is added beneath it.
		/// </summary>
		public override bool OnAddition(CTreeNode oNewAddedNode, System.Windows.Forms.TreeNode oNewAddedTreeNode)
		{
			CEnumList oSiTypesEnum = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);
			CDefaultNode oModemNode = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[CMagicPanelNodeNames.Modem];

			string sYes = oSiTypesEnum.GetDisplayValue ( COtherEnums.ST_YES ); 
			string sNo = oSiTypesEnum.GetDisplayValue ( COtherEnums.ST_NO); 


			base.OnAddition (oNewAddedNode, oNewAddedTreeNode);

			if(!IsFixedSubNumber(oNewAddedNode))
			{
				oNewAddedNode.SetPropertyValue ( m_oEnv.GetResource (67055) , sYes);

				//if remote connection, transfer has to get direct connection of modem(s)
				base.Addition.AddNodes ( oNewAddedNode, oNewAddedNode.LinkedTreeNode , oModemNode ,1,true,0);
			}
			

			return true; 
		}
		
		public override bool IsDeletionCheckingOverridden(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode )
		{
			return true;
		}
		
		/// <summary>
		/// Fixed transfer nodes (1 and 2) cannot be deleted; IsDeletionCheckingOverridden returning
		/// true routes the decision here.
		/// </summary>
		public override bool DeletionPossible(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
		{
			return !IsFixedSubNumber(oCurrentNode);
		}

		/// <summary>
		/// Only the dialog file changes; the same node is returned as the one to edit.
		/// </summary>
		public override CTreeNode OnDoubleClick(CTreeNode oNodeDoubleClickedUpon, ref string sDialogResourceFile)
		{
			CTreeNode oNodeToBeReturned = oNodeDoubleClickedUpon;
			
			if(IsFixedSubNumber ( oNodeDoubleClickedUpon))
			{
				//transfer with number 1,2
				sDialogResourceFile = "Transfer_DirectConnection.resx";
			}
			else
			{
				//transfer with number >2
				sDialogResourceFile = "Transfer_RemoteConnection.resx";
			}
			return oNodeToBeReturned;
		}
		
		/// <summary>
		/// Nothing is renamed while the node has no linked tree node. Otherwise the caption,
		/// display name and tree text all get the same resource string.
		/// </summary>
		public override bool UpdateDisplayNameOfNode(CTreeNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
		{
			string sDisplayName=null;
			
			if((oCurrentNode.LinkedTreeNode != null ) )
			{
				// Sub number 2 takes the IRDA name, 1 and below take the fixed name, and 3 or more
				// take the remote name.
				if(IsIRDASubNumber(oCurrentNode) )
					sDisplayName = m_oEnv.GetResource (86951);
				else if(IsFixedSubNumber(oCurrentNode) )
				{
					sDisplayName = m_oEnv.GetResource (86950);
				}
				else
				{
					sDisplayName = m_oEnv.GetResource (86952);
				}
				oCurrentNode.m_sDialogCaption = sDisplayName;
				oCurrentNode.m_sDisplayName = sDisplayName;
				
				if(oCurrentNode.LinkedTreeNode != null)
				{
					oCurrentNode.LinkedTreeNode.Text = sDisplayName;
				}
			}
			return true ; 
		}

	}
}
