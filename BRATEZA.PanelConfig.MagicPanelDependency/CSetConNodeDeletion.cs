/*
 * Keeps the address lists of Area sets in step with tree nodes whose logical address changes or
 * which are deleted. CheckForAllSets compares the address built from a node's old properties with
 * the one built from its current properties. In every other set that lists the old address, it
 * then replaces or removes that address. OnDeletion removes a deleted node's address from every
 * set found under its panel. CheckForSiType decides whether a set's group type accepts an address,
 * judged by the part before the first dot. Lookups of panel, grouping and sets admin are cached in
 * fields and kept between calls only while StoreInformation is true.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CSetConNodeDeletion.
	/// </summary>
	public class CSetConNodeDeletion
	{
		#region Variable(s) and Constant(s)...
		/// <summary>
		/// Shared across all instances: while it is true, OnDeletion returns false at once and
		/// leaves every set untouched.
		/// </summary>
		public static bool  PropertiesBeingUpdated = false;
		private bool		m_bStoreInformation;
		/// <summary>
		/// When true, the cached panel, grouping, sets admin and set list survive between
		/// CheckForAllSets calls; when false they are cleared at the end of each call that reaches
		/// the end.
		/// </summary>
		public bool			StoreInformation
		{
			get { return m_bStoreInformation;}
			set { m_bStoreInformation = value;}
		}
		
		protected CEnvironmentClass				m_oEnv						= null;
		protected CMagicPanelSpecificHelperClass m_oMPHelper				= null;

		/// <summary>
		/// Area set nodes found under the sets admin; filled by CheckForAllSets and emptied only by
		/// ClearAllData.
		/// </summary>
		protected ArrayList						m_oAllSets;
		protected CTreeNode						m_oPanel					= null;
		protected CTreeNode						m_oLogicalGrouping			= null;
		protected CTreeNode						m_oSetsAdmin				= null;
		#endregion

		#region Constructor...
		public CSetConNodeDeletion(CEnvironmentClass oEnv)
		{
			m_oEnv							= oEnv;
			m_oMPHelper						= new CMagicPanelSpecificHelperClass();
			m_bStoreInformation				= false;

			m_oAllSets						= new ArrayList();
			m_oAllSets.Clear();

			m_oPanel						= null;
			m_oLogicalGrouping				= null;
			m_oSetsAdmin					= null;
		}
		#endregion

		#region Private Methods...
		public void ClearAllData()
		{
			m_oPanel						= null;
			m_oLogicalGrouping				= null;
			m_oSetsAdmin					= null;
			m_oAllSets.Clear();
		}

		/// <summary>
		/// Returns true when the set's group type accepts the address type; an address A.B.C is
		/// judged by A, and a string with no dot is taken whole. The WT group accepts every type, a
		/// set type not listed gives false, and any exception, such as from a null address, gives
		/// true.
		/// </summary>
		public bool CheckForSiType(CTreeNode oSetInQuestion, string sNewAddress)
		{
			bool bReturn			= false;
			try
			{
				string sAddress		= sNewAddress;
				string sTempAddress	= sAddress.Split('.')[0];

				string sSIAttri		= (string)m_oMPHelper.GetSaveValue(m_oEnv.GetResource(20010), oSetInQuestion);


				if (sSIAttri == CAllSiTypes.MP_SI_SET)
				{
					if(		sTempAddress == CAllSiTypes.MP_SI_CONTROL
						||	sTempAddress == CAllSiTypes.MP_SI_DOORHOLDER
						||	sTempAddress == CAllSiTypes.MP_SI_FIREEXTINGUISHER
						||	sTempAddress == CAllSiTypes.MP_SI_HVAC
						||	sTempAddress == CAllSiTypes.MP_SI_NAC
						||	sTempAddress == CAllSiTypes.MP_SI_STATUS
						||	sTempAddress == CAllSiTypes.MP_SI_CITYTIE
						||	sTempAddress == CAllSiTypes.MP_SI_POINT
						||	sTempAddress == CAllSiTypes.MP_SI_MODULE
						||	sTempAddress == CAllSiTypes.MP_SI_COUPLER
						||	sTempAddress == CAllSiTypes.MP_SI_INPUT
						||	sTempAddress == CAllSiTypes.MP_SI_AUXPOWER
						||	sTempAddress == CAllSiTypes.MP_SI_BATTERY
						||	sTempAddress == CAllSiTypes.MP_SI_MAINPOWER
						||	sTempAddress == CAllSiTypes.MP_SI_RAILPOWER
						||	sTempAddress == CAllSiTypes.MP_SI_GROUND
						||	sTempAddress == CAllSiTypes.MP_SI_FBF
						||	sTempAddress == CAllSiTypes.MP_SI_LOOP
						||	sTempAddress == CAllSiTypes.MP_SI_PANEL
						||	sTempAddress == CAllSiTypes.MP_SI_DIALER
						||	sTempAddress == CAllSiTypes.MP_SI_PRINTER
						||	sTempAddress == CAllSiTypes.MP_SI_FAT
						||	sTempAddress == CAllSiTypes.MP_SI_KEYDEPOT)
					{
						bReturn = true;
					}
				}
				else if (sSIAttri == CAllSiTypes.MP_SI_OUTPUT_GROUP)
				{
					if(		sTempAddress == CAllSiTypes.MP_SI_CONTROL
						||	sTempAddress == CAllSiTypes.MP_SI_DOORHOLDER
						||	sTempAddress == CAllSiTypes.MP_SI_FIREEXTINGUISHER
						||	sTempAddress == CAllSiTypes.MP_SI_HVAC
						||	sTempAddress == CAllSiTypes.MP_SI_NAC
						||	sTempAddress == CAllSiTypes.MP_SI_STATUS
						||	sTempAddress == CAllSiTypes.MP_SI_CITYTIE
						||	sTempAddress == CAllSiTypes.MP_SI_DIALER
						||	sTempAddress == CAllSiTypes.MP_SI_PRINTER
						||	sTempAddress == CAllSiTypes.MP_SI_FAT
						||	sTempAddress == CAllSiTypes.MP_SI_KEYDEPOT)
					{
						bReturn = true;
					}
				}
				else if (sSIAttri == CAllSiTypes.MP_SI_INPUT_GROUP)
				{
					if(		sTempAddress == CAllSiTypes.MP_SI_POINT
						||	sTempAddress == CAllSiTypes.MP_SI_MODULE
						||	sTempAddress == CAllSiTypes.MP_SI_COUPLER
						||	sTempAddress == CAllSiTypes.MP_SI_INPUT
						||	sTempAddress == CAllSiTypes.MP_SI_AUXPOWER
						||	sTempAddress == CAllSiTypes.MP_SI_BATTERY
						||	sTempAddress == CAllSiTypes.MP_SI_MAINPOWER
						||	sTempAddress == CAllSiTypes.MP_SI_RAILPOWER
						||	sTempAddress == CAllSiTypes.MP_SI_GROUND
						||	sTempAddress == CAllSiTypes.MP_SI_FBF
						||	sTempAddress == CAllSiTypes.MP_SI_LOOP
						||	sTempAddress == CAllSiTypes.MP_SI_PANEL)
					{
						bReturn = true;
					}
				}
				
				else if (sSIAttri == CAllSiTypes.MP_SI_WT_GROUP)
				{
					bReturn = true;
				}

				else if (sSIAttri == CAllSiTypes.MP_SI_BYPASS_GROUP)
				{
					if (sTempAddress == CAllSiTypes.MP_SI_POINT
						||sTempAddress  == CAllSiTypes.MP_SI_NAC
						||sTempAddress == CAllSiTypes.MP_SI_COUPLER
						||sTempAddress == CAllSiTypes.MP_SI_CONTROL
						||sTempAddress  == CAllSiTypes.MP_SI_INPUT
						||sTempAddress  == CAllSiTypes.MP_SI_CITYTIE
						||sTempAddress  == CAllSiTypes.MP_SI_FIREEXTINGUISHER
						||sTempAddress  == CAllSiTypes.MP_SI_DOORHOLDER
						||sTempAddress  == CAllSiTypes.MP_SI_KEYDEPOT
						||sTempAddress  == CAllSiTypes.MP_SI_DIALER
						||sTempAddress  == CAllSiTypes.MP_SI_STATUS
						||sTempAddress  == CAllSiTypes.MP_SI_HVAC)
					{
						bReturn = true;
					}
				}
				else if (sSIAttri == CAllSiTypes.MP_SI_BLOCK_GROUP)
				{
					if (sTempAddress == CAllSiTypes.MP_SI_POINT
						||sTempAddress  == CAllSiTypes.MP_SI_NAC
						||sTempAddress  == CAllSiTypes.MP_SI_CONTROL
						||sTempAddress  == CAllSiTypes.MP_SI_INPUT
						||sTempAddress  == CAllSiTypes.MP_SI_CITYTIE
						||sTempAddress  == CAllSiTypes.MP_SI_FIREEXTINGUISHER
						||sTempAddress  == CAllSiTypes.MP_SI_DOORHOLDER
						||sTempAddress  == CAllSiTypes.MP_SI_KEYDEPOT
						||sTempAddress  == CAllSiTypes.MP_SI_DIALER
						||sTempAddress  == CAllSiTypes.MP_SI_HVAC)
					{
						bReturn = true;
					}
				}
			}
			catch(Exception)
			{
				bReturn		= true;
			}

			return bReturn;
		}
		#endregion

		#region Public Method(s)...
		public void CheckForAllSets(CTreeNode oCurrentNode, ArrayList oOldProperties, bool bUpdate, bool bDelete)
		{
			// bDeleteOnly starts from the caller's flag and can only be switched on below, never
			// off.
			bool bDeleteOnly					= bDelete;
			string sOutputAttriResource			= m_oEnv.GetResource(20010);
			string sLogAddrResource				= m_oEnv.GetResource(20005);
			string sRelativeAddrResource		= m_oEnv.GetResource(20012);
			bool bPoint							= false;
			string sPreviousLogAddr				= null;
			string sNewLogAddr					= null;
			
			// Without old properties there is nothing to compare, so the call ends; this and the
			// other early returns skip ClearAllData, so any cached lookups stay.
			if (oOldProperties == null)
			{
				return;
			}

			// Panel modules keep their logical address under a different property name, chosen by
			// another resource key.
			if (oCurrentNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllPanelModules))
			{
				sLogAddrResource				= m_oEnv.GetResource(20008);
			}

			// Panel, logical grouping and sets admin are each looked up only when not already
			// cached, and a missing one ends the call.
			if (m_oPanel == null)
			{
				m_oPanel								= m_oMPHelper.SetSelectedTreeNode(oCurrentNode, CMagicPanelNodeNames.Panel, true);
			}

			if (m_oPanel == null)
			{
				return;
			}

			if (m_oLogicalGrouping == null)
			{
				m_oLogicalGrouping						= m_oMPHelper.SetSelectedTreeNode(m_oPanel, CMagicPanelNodeNames.LogicalGrouping, false);
			}

			if (m_oLogicalGrouping == null)
			{
				return;
			}

			if (m_oSetsAdmin == null)
			{
				m_oSetsAdmin							= m_oMPHelper.SetSelectedTreeNode(m_oLogicalGrouping, CMagicPanelNodeNames.AreasAdmin, false);
			}

			if (m_oSetsAdmin == null)
			{
				return;
			}

			m_oMPHelper.GetAllOfSpecificName(m_oAllSets, m_oSetsAdmin, CMagicPanelNodeNames.Area, false);

			// The node being edited is taken out of the list so that it is not updated as a set
			// itself.
			if (m_oAllSets.Contains(oCurrentNode))
			{
				m_oAllSets.Remove(oCurrentNode);
			}

			if (m_oAllSets.Count > 0)
			{
				int iLoop				= 0;
				string sOutputGroup		= m_oEnv.GetResource(63902);
				string sRelativeAddress = "";
				string sTempRelativeAddr= "";

				bPoint					= m_oMPHelper.IsLogicalNode(oCurrentNode);
				// The previous address is built from the old properties and also fills both
				// relative address values compared below; the new address comes from the current
				// properties.
				sPreviousLogAddr		= m_oMPHelper.GetLogAddrFromNode(oCurrentNode, m_oEnv, bPoint, true, oOldProperties,ref sRelativeAddress, ref sTempRelativeAddr);

				if (sPreviousLogAddr != null)
				{		
					string sIgnoreLSNTypeSensors= oCurrentNode.GetPropertyValue(sLogAddrResource);
					sNewLogAddr				= m_oMPHelper.GetLogAddrFromNode(oCurrentNode, m_oEnv, bPoint, true);

					// When the logical address property is 0, empty or absent, the old address is
					// removed instead of replaced, except on RS232 port nodes.
					if (sIgnoreLSNTypeSensors == "0" || sIgnoreLSNTypeSensors == "" || sIgnoreLSNTypeSensors == General.PropertyNotFound)
					{
						if (oCurrentNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllRS232Ports) == false)
						{
							bDeleteOnly			= true;
						}
					}

					// A new address with the invalid prefix is never written into a set; the old
					// one is removed instead.
					if (sNewLogAddr.StartsWith(CAllSiTypes.MP_SI_INVALID))
					{
						bDeleteOnly				= true;
					}

					// A change in only the relative address passes this test but fails the inner
					// check, so no set is edited in that case.
					if (sPreviousLogAddr != sNewLogAddr || sRelativeAddress != sTempRelativeAddr)
					{
						for (iLoop = 0; iLoop < m_oAllSets.Count; iLoop ++)
						{
							CTreeNode oSetInQuestion	= (CTreeNode) m_oAllSets[iLoop];
							ArrayList alTargetAddrAttri	= new ArrayList();
							alTargetAddrAttri.Clear();
							oSetInQuestion.GetMultiplePropertyValues(sOutputGroup, alTargetAddrAttri);

							if (alTargetAddrAttri.Contains(sPreviousLogAddr) && sPreviousLogAddr != sNewLogAddr)
							{
								// Replacement keeps the old entry's position in the list; removal
								// is used when deleting or when the set's type does not accept the
								// new address.
								if (bDeleteOnly || !CheckForSiType(oSetInQuestion, sNewLogAddr))
								{
									alTargetAddrAttri.Remove(sPreviousLogAddr);
								}
								else
								{
									int iIndex					= alTargetAddrAttri.IndexOf(sPreviousLogAddr);
									alTargetAddrAttri[iIndex]	= sNewLogAddr;
								}
								alTargetAddrAttri.TrimToSize();
								// The whole multi-value property is cleared and written back from
								// the edited list.
								oSetInQuestion.ClearMultipleProperties(sOutputGroup);
								oSetInQuestion.SetMultiplePropertyValues(sOutputGroup, alTargetAddrAttri);
							}
							alTargetAddrAttri = null;
						}
					}
				}
			}

			if (StoreInformation == false)
			{
				ClearAllData();
			}
		}


		/// <summary>
		/// Summary description for OnDeletion.
		/// </summary>
		/// <param name="oNodeToBeDeleted"></param>
		/// <param name="oTreeNodeToBeDeleted"></param>
		/// <returns></returns>
		public virtual bool OnDeletion(CTreeNode oNodeToBeDeleted, TreeNode oTreeNodeToBeDeleted)
		{
			if (PropertiesBeingUpdated)
			{
				return false;
			}
			
			string sRelativeAddrType			= "";
			string sTempAddrType				= "";
			string sLogAddress					= null; 
			bool bIsItPoint						= m_oMPHelper.IsLogicalNode(oNodeToBeDeleted);
			
			// The address is built from the node's current properties, as they stand before
			// deletion.
			sLogAddress							= m_oMPHelper.GetLogAddrFromNode(oNodeToBeDeleted, m_oEnv, bIsItPoint, true, oNodeToBeDeleted.GetProperties(),ref sRelativeAddrType, ref sTempAddrType);
			
			if (sLogAddress != null)
			{
				ArrayList alAllSets					= new ArrayList();
				CTreeNode oPanel					= m_oMPHelper.SetSelectedTreeNode(oNodeToBeDeleted, CMagicPanelNodeNames.Panel, true);

				// Sets are gathered starting from the panel node with the last flag true, instead
				// of from the cached sets admin used by CheckForAllSets.
				m_oMPHelper.GetAllOfSpecificName(alAllSets, oPanel, CMagicPanelNodeNames.Area, true);

				CTreeNode oASet						= null;
				string sTypeResource				= null;
				ArrayList alTypeList				= new ArrayList();

				foreach (object oSet in alAllSets)
				{
					oASet							= (CTreeNode) oSet;
					sTypeResource					= m_oEnv.GetResource(63902);
					alTypeList.Clear();
					oASet.GetMultiplePropertyValues(sTypeResource, alTypeList);

					// ArrayList.Remove drops only the first matching entry; the set's list is then
					// cleared and rewritten.
					if (alTypeList.Contains(sLogAddress))
					{
						alTypeList.Remove(sLogAddress);
						alTypeList.TrimToSize();
						oASet.ClearMultipleProperties(sTypeResource);
						oASet.SetMultiplePropertyValues(sTypeResource, alTypeList);
					}
				}
			}

			// Returns true whether or not any set listed the address, and also when the node had
			// no address.
			return true;
		}
		#endregion
	}
}
