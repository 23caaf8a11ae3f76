/*
 * Adapts the base node dialog by port number. Ports above m_iMaxPortNumberSwitchable are fixed:
 * the usage combo and battery backup checkbox are locked. Lower ports are switchable: a usage
 * combo handler enables the label, object number and battery backup only while the default usage
 * is selected. Controls the user may not both read and write are dropped from the fields before
 * the handler is wired, so it leaves them alone. DisposeDialogEvents detaches the handler only if
 * Load attached it and clears the control references.
 */
namespace BRATEZA.PanelConfig.MagicPanelGUI
{
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.MagicPanelConstants; 
using System;
	using System.Windows.Forms;

	/// <summary>
	/// Zusammenfassung für COutputDialog.
	/// </summary>
	public class COutputDialog : CDefaultDialog
	{
		#region "Variablendeklaration"
		/// <summary>
		/// True only while Load has attached m_oUsedFor_IndexChanged, so dispose removes it only in
		/// that case.
		/// </summary>
		bool m_bEventSet;
		int m_iMaxPortNumberSwitchable;
		int m_iCurrentPropertyValue;

		string m_sPortPropertyName;
		string m_sUsedForPropertyName;
		string m_sUsedForDefaultValue;

		ComboBox m_oUsedFor = null;
        TextBox m_oLabel = null;
        TextBox m_oObjectNumber = null;
        CheckBox m_oBatteryBackupRequired = null;
        string m_sObjectNumber;
        CExtendedHelperClass m_oHelperClass;
		#endregion
		#region "Konstruktoren"
		public COutputDialog(CEnvironmentClass Env) : base(Env)
		{
			// Port values up to 3 are switchable; for example port 3 is switchable and port 4 is
			// fixed.
			m_iMaxPortNumberSwitchable = 3;
			m_sObjectNumber = m_oEnv.GetResource(20005);
            m_sPortPropertyName = m_oEnv.GetResource(20016);
			m_sUsedForPropertyName = m_oEnv.GetResource(66751);
			m_sUsedForDefaultValue = m_oEnv.GetResource(90174);
            m_oHelperClass = new CExtendedHelperClass();
		}
		#endregion

		#region "Eventhandling"
		protected void m_oUsedFor_IndexChanged(object sender, System.EventArgs e)
		{
			// Does nothing while no item is selected. Fields that Load set to null are skipped, so
			// controls without read and write rights keep their state.
			if(m_oUsedFor.SelectedIndex < 0)
				return;
			string sUsedForValue = m_oUsedFor.SelectedItem.ToString();	

			// The default usage text comes from resource 90174; only that choice enables the three
			// dependent controls and their tab stops.
			if(sUsedForValue == m_sUsedForDefaultValue)
			{
				if (m_oLabel != null)
				{
					m_oLabel.Enabled = true;
					m_oLabel.TabStop = true;
				}
				if (m_oObjectNumber != null)
				{
					m_oObjectNumber.Enabled = true;
					m_oObjectNumber.TabStop = true;
				}
				if (m_oBatteryBackupRequired != null)
				{
					m_oBatteryBackupRequired.Enabled = true;
					m_oBatteryBackupRequired.TabStop = true;
				}
			}
			else
			{
				if (m_oLabel != null)
				{
					m_oLabel.Enabled = false;
					m_oLabel.TabStop = false;
				}
				if (m_oObjectNumber != null)
				{
					m_oObjectNumber.Enabled = false;
					m_oObjectNumber.TabStop = false;
				}
				if (m_oBatteryBackupRequired != null)
				{
					m_oBatteryBackupRequired.Enabled = false;
					m_oBatteryBackupRequired.TabStop = false;
				}
			}
		}

		public override void DisposeDialogEvents()
		{
			if (m_bEventSet && m_oUsedFor != null)
			{
				// Unhooked before the base dispose, and the fields are nulled only afterwards, so
				// the control reference is still valid here.
				m_oUsedFor.SelectedIndexChanged -= new System.EventHandler(m_oUsedFor_IndexChanged);
				m_bEventSet = false;
			}
			base.DisposeDialogEvents ();
            m_oBatteryBackupRequired = null;
            m_oObjectNumber = null;
            m_oLabel = null;
            m_oUsedFor = null;
		}
		#endregion

		#region "Custom-specific functions"
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			string sUsedFor_Tagname	= "m_ocmb_rr66751";
			string sBattBackup_TagNr = "m_ochk_rr66752";
            string sTextbox_Label = "m_otxt_rr20003";
            string sTextbox_ObjNo = "m_otxti_rr20005";
			string sPropertyValue;
			
			base.CNodeDialog_Load (sender,e);
			
			sPropertyValue = m_oTreeNode.GetPropertyValue(m_sPortPropertyName);
			try
			{
				// A port value that int.Parse rejects falls back to
				// CBasicHelperClass.ConvertToInt.
				m_iCurrentPropertyValue = int.Parse(sPropertyValue);
			}
			catch (Exception) 
			{
				m_iCurrentPropertyValue = CBasicHelperClass.ConvertToInt(sPropertyValue);
			}
			m_oUsedFor = (ComboBox) m_oControlList[sUsedFor_Tagname];
			m_oBatteryBackupRequired = (CheckBox) m_oControlList[sBattBackup_TagNr];
            m_oLabel = (TextBox) m_oControlList[sTextbox_Label];
            m_oObjectNumber = (TextBox)m_oControlList[sTextbox_ObjNo];

				//fixed objects
			if (m_iCurrentPropertyValue > m_iMaxPortNumberSwitchable)
			{
				if (m_oBatteryBackupRequired != null)
				{
					m_oBatteryBackupRequired.Enabled = false;
					m_oBatteryBackupRequired.TabStop = false;
					// Cleared after locking, so the field no longer points at the checkbox.
					m_oBatteryBackupRequired = null;
				}
				if (m_oUsedFor != null)
				{
					m_oUsedFor.Enabled = false;
					m_oUsedFor.TabStop = false;
					// The locked usage combo is tagged AlwaysSaveThisProperty.
					m_oUsedFor.Tag = AlwaysSaveThisProperty;
				}
				if (m_oLabel != null)
				{
					// Label and object number keep the enabled state the base dialog gave them;
					// only their tab stops follow it.
					m_oLabel.TabStop = m_oLabel.Enabled;
				}
				if (m_oObjectNumber != null)
				{
					m_oObjectNumber.TabStop = m_oObjectNumber.Enabled;
				}
			}
			else
			{	//switchable objects
				//check if user rights are set, if not remove this objects from dialog
				string sUserRightID;

				sUserRightID = m_oEnv.GetResource(20003);
				// A missing read or write right drops the field, so the usage handler will not
				// touch that control.
				if (!CheckForReadPermission(sUserRightID) || !CheckForWritePermission(sUserRightID))
				{
					m_oLabel = null;
				}
				sUserRightID = m_oEnv.GetResource(20005);
				if (!CheckForReadPermission(sUserRightID) || !CheckForWritePermission(sUserRightID))
				{
					m_oObjectNumber = null;
				}
				sUserRightID = m_oEnv.GetResource(66752);
				if (!CheckForReadPermission(sUserRightID) || !CheckForWritePermission(sUserRightID))
				{
					m_oBatteryBackupRequired = null;
				}
				//end of check!

				if (m_oUsedFor != null)
				{
					m_bEventSet = true;
					// Any tag is cleared in the switchable case, unlike the fixed case, which sets
					// AlwaysSaveThisProperty.
					m_oUsedFor.Tag = null;
					m_oUsedFor.TabStop = true;
					m_oUsedFor.SelectedIndexChanged += new System.EventHandler(m_oUsedFor_IndexChanged);
					// Called once with null arguments to apply the current usage before the user
					// changes anything.
					m_oUsedFor_IndexChanged(null,null);
				}
				else
				{
					m_bEventSet = false;
				}
			}
		}
		#endregion
	}
}
