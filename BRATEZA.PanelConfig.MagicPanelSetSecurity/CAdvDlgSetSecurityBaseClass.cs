using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelSetSecurity
{
	/// <summary>
	/// Summary description for CAdvDlgSetSecurityBaseClass.
	/// Use this class for the install wizard dialogs where we
	/// have to filter out some controls, based on the node 
	/// for which this dialog is opened
	/// </summary>
	public class CAdvDlgSetSecurityBaseClass: CGenericSecurityDlg
	{
		protected CGUIManager m_oGUIManager;
		protected String m_sMainDlgFileName;
		protected string m_sAdvDlgFileName;

		public CAdvDlgSetSecurityBaseClass():base()
		{
		}


		public CAdvDlgSetSecurityBaseClass(CEnvironmentClass oEnv):base(oEnv)
		{
			m_oGUIManager = new CGUIManager(oEnv);
		}


		/// <summary>
		/// Event handler that is called, when the dialog is shown
		/// </summary>
		/// <param name="sender">the sender of this event, Not used</param>
		/// <param name="e">Event args, Not used</param>
		protected override void SetSecurityDlg_Load(System.Object sender, System.EventArgs e)
		{
			int iIndex;
			int iFoundIndex;
			SortedList oDesiredFields = new SortedList();
			String sFileName = this.m_oTreeNode.UsedRESXfile;
			string sPropertyName = "";

			try
			{
				// If the node already uses the main dialog file, the fields come from the advanced
				// file instead, so the dialog offers the properties the node's own form does not
				// show.
				if (String.Compare(sFileName, this.m_sMainDlgFileName)==0)
				{
					this.m_oGUIManager.FormDisplayNamePropertyNameMapping(oDesiredFields, this.m_sAdvDlgFileName);
				}
				else
				{
					this.m_oGUIManager.FormDisplayNamePropertyNameMapping(oDesiredFields,m_sMainDlgFileName);
				}
			}
			catch(Exception)
			{
				CConfigurationException oConfigurationException = new CConfigurationException(ErrorType.Error, 10248 /*CONFIGMGR_EXCEP_FORMNAMEPROPERTYMAPPINGFAILED*/, "CAdvDlgSetSecurityBaseClass::SetSecurityDlg_Load()", m_oEnv);

				oConfigurationException.ShowExceptionDialog();
				base.m_obtnCancel_Click(null, null);
			}
			// An empty field list leaves the display mapping unchanged, so only the fields set
			// before load are shown.
			if(oDesiredFields.Count>0)
			{
				for(iIndex=0; iIndex<m_oNodePropertyNames.Count; iIndex++)
				{
					sPropertyName = m_oNodePropertyNames[iIndex].ToString();
					// A property is added only if the chosen file maps it to a non-empty display
					// name and it is not already mapped, so the keys never repeat.
					if(oDesiredFields.Contains(sPropertyName) == true &&
						this.m_oDisplayAndPropertyMapping.Contains(sPropertyName) == false && oDesiredFields[sPropertyName].ToString()!="")
					{
						iFoundIndex = oDesiredFields.IndexOfKey(sPropertyName);
						this.m_oDisplayAndPropertyMapping.Add(oDesiredFields.GetKey(iFoundIndex), oDesiredFields.GetByIndex(iFoundIndex).ToString());
					}
				}
			}			
			// The base load runs last because it builds the grid from the mapping filled above.
			base.SetSecurityDlg_Load (sender, e);
		}
	}
}
