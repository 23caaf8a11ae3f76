/*
 * Supplies the default save, load, connect and compare hooks for panel configuration, all working
 * through the shared environment object. OnSave and OnConnect stamp the account record with a time
 * and an XML file name chosen by panel view mode, write it to the database unless IsInCMSMode is
 * set, and report exceptions through a message object fetched lazily and cached. OnDefaultLoad
 * folds each disabled default node with a found parent into the node it names. The other hooks
 * only return false or 0.
 */
using System;
using BRATEZA.PanelConfig.Common;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Summary description for CGeneralDependencies.
	/// </summary>
	public class CGeneralDependencies : BRATEZA.PanelConfig.Common.CBaseDependency
	{
		/// <summary>
		/// Both fields start null, are fetched from the environment on first use, and are cleared
		/// again in Dispose.
		/// </summary>
		protected CDisplayMessages	m_oDisplayMessages ;
		protected CGenericNodeControl m_oNodeControl ;

		public  CGeneralDependencies(CEnvironmentClass oEnv)
		{
			m_oEnv = oEnv ;
			m_oDisplayMessages = null ;
			m_oNodeControl = null ;
		}

		public virtual bool OnSave()
		{
			try
			{
				BRATEZA.DataStorage.CAccountData oAccData;
				CDatabaseManager oDBManager = CDatabaseManager.GetInstance();

				oAccData = (CAccountData) m_oEnv.GetObject(InterfaceModifiers.AccountInformation);

				// LastModified comes from the last write time of the saved XML file, not from the
				// current clock.
				oAccData.LastModified = m_oEnv.m_oSavedXMLFileInfo.LastWriteTime;
				// View modes 1 and 2 record the configuration XML file; any other mode records the
				// template file.
				if ( (m_oEnv.m_iPanelViewMode == 1) || (m_oEnv.m_iPanelViewMode == 2) )
				{
					oAccData.PifDataFile = m_oEnv.m_sConfigurationXMLFileName;
				}
				else
				{
					oAccData.PifDataFile = m_oEnv.m_sTemplateXMLFileName;
				}
                                if(!m_oEnv.IsInCMSMode)
				{
					oDBManager.SetRecord(DataType.ACCOUNT, oAccData);
				}
				return true;
			}
			catch(Exception ex)
			{
				// The message object is looked up only on the first failure and reused afterwards.
				if ( m_oDisplayMessages == null)
				{
					m_oDisplayMessages = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				m_oDisplayMessages.DisplayExceptionMessage(ex);
				return false;
			}
		}
		public virtual bool OnDefaultSave()
		{
			return false;
		}
		public virtual bool OnLoad()
		{
			return false;
		}
		public virtual bool OnDefaultLoad()
		{
			int iSubNodesCnt, iParentSubNodeCnt;
			if ( m_oNodeControl == null )
			{
				m_oNodeControl = (CGenericNodeControl) m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
			}
			// Every disabled node whose FindParent result is non-null records that parent's name,
			// merges its properties into the node keyed by m_sCopyDisabledPropertiesTo, hands over
			// all its subnodes, and is then removed from that parent. The method returns false in
			// every case.
			for ( int i=0; i < m_oEnv.m_oDefaultNodesTable.Count; i++)
			{
				CDefaultNode oDefaultNode = (CDefaultNode) m_oEnv.m_oDefaultNodesTable.GetByIndex(i);
				if ( !oDefaultNode.m_bEnabled ) //Disabled Node
				{
					CDefaultNode oParentNode = m_oNodeControl.FindParent(oDefaultNode);
					if ( oParentNode != null ) //Parent is enabled
					{
						oDefaultNode.m_sParentNode = oParentNode.m_sNodeName; //Saving the Parent
						CDefaultNode oEnabledNode = (CDefaultNode) m_oEnv.m_oDefaultNodesTable[oDefaultNode.m_sCopyDisabledPropertiesTo];
						if (oDefaultNode.m_oDisabledProperties != null )
						{
							for ( iSubNodesCnt = 0; iSubNodesCnt < oDefaultNode.m_oDisabledProperties.Count; iSubNodesCnt ++ )
							{
								// A key already present has its value replaced at the same index;
								// a new key is appended.
								if ( oEnabledNode.m_oDefaultProperties.Contains(oDefaultNode.m_oDisabledProperties.GetKey(iSubNodesCnt).ToString()) )
								{
									iParentSubNodeCnt = oEnabledNode.m_oDefaultProperties.IndexOfKey(oDefaultNode.m_oDisabledProperties.GetKey(iSubNodesCnt).ToString() );
									oEnabledNode.m_oDefaultProperties.SetByIndex(iParentSubNodeCnt, oDefaultNode.m_oDisabledProperties.GetByIndex(iSubNodesCnt)); //Copying the Properties to the Enabled Node
								}
								else
								{
									oEnabledNode.m_oDefaultProperties.Add(oDefaultNode.m_oDisabledProperties.GetKey(iSubNodesCnt).ToString(), oDefaultNode.m_oDisabledProperties.GetByIndex(iSubNodesCnt) );
								}//else of oEnabledNode.m_oDefaultProperties.Contains(oDefaultNode.m_oDisabledProperties.GetKey(iSubNodesCnt).ToString())
							}//for ( iSubNodesCnt = 0; iSubNodesCnt < oDefaultNode.m_oDisabledProperties.Count; iSubNodesCnt ++ )
						}//if (oDefaultNode.m_oDisabledProperties != null )
						// Index 0 is read each pass because RemoveSubNode(0) shifts the rest down;
						// with three subnodes the loop runs three times. Each moved subnode keeps
						// the disabled node's name in m_sActualParent.
						while(oDefaultNode.NoOfSubNodes > 0)
						{							
							oDefaultNode.GetSubNode(null, 0).m_sActualParent = oDefaultNode.m_sNodeName;
							oEnabledNode.AddSubNode(oDefaultNode.GetSubNode(null, 0));
							oDefaultNode.RemoveSubNode(0);
						}//while
						oParentNode.RemoveSubNode(oDefaultNode);
					}//if
				}//if
			}//for
			return false;
		}
		public virtual bool OnConnect()
		{
			try
			{
				CDatabaseManager oDBManager = CDatabaseManager.GetInstance();
				CAccountData oAccData = (CAccountData) m_oEnv.GetObject(InterfaceModifiers.AccountInformation);

				// Stamped with the current local time, which is also shown in the panel view
				// below.
				oAccData.LastCommunication = System.DateTime.Now;
				if ( (m_oEnv.m_iPanelViewMode == 1) || (m_oEnv.m_iPanelViewMode == 2) )
				{
					oAccData.PifDataFile = m_oEnv.m_sConfigurationXMLFileName;
				}
				else
				{
					oAccData.PifDataFile = m_oEnv.m_sTemplateXMLFileName;
				}
				if(!m_oEnv.IsInCMSMode)
				{
					oDBManager.SetRecord(DataType.ACCOUNT, oAccData);
				}
				
				// Failures while updating the panel view are swallowed, so OnConnect still returns
				// true once the record is stored.
				try 
				{
					CGenericFrmPanelView oFrmPanelView = (CGenericFrmPanelView) m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey);
					// Only the second list item changes, and only when it already starts with
					// resource 90053's text; it becomes that text followed by the new time.
					if (oFrmPanelView.m_oDetailsListBox.Items.Count >= 2)
					{
						if ( oFrmPanelView.m_oDetailsListBox.Items[1].ToString().StartsWith(m_oEnv.GetResource(90053)))
						{
							oFrmPanelView.m_oDetailsListBox.Items[1] = m_oEnv.GetResource(90053)+oAccData.LastCommunication.ToString();
						}
					}
				}
				catch( Exception )
				{
				}
				return true;
			}
			catch ( Exception ex)
			{
				if ( m_oDisplayMessages == null)
				{
					m_oDisplayMessages = (CDisplayMessages) m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				m_oDisplayMessages.DisplayExceptionMessage(ex);
				return false;
			}
		}
		public virtual bool OnCompare()
		{
			return false;
		}
		public virtual int CompareCTreeNodeObjects(CTreeNode oX, CTreeNode oY, ref bool bCompareDone)
		{
			// Clearing bCompareDone and returning 0 marks the nodes as not compared by this hook.
			bCompareDone = false ;
			return 0;
		}
		public override void Dispose()
		{
			m_oDisplayMessages = null ;
			m_oNodeControl = null ;
			base.Dispose ();
		}
	}
}
