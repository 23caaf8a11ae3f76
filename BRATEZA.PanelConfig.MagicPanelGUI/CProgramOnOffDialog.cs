namespace BRATEZA.PanelConfig.MagicPanelGUI {
using System;
using System.Windows.Forms;
using System.Collections;
using BRATEZA.PanelConfig.MagicPanelSetSecurity;
using BRATEZA.UTIL;
using CMessageBox = BRATEZA.UTIL.CMessageBox;
using BRATEZA.PanelConfig.Common;

public class CProgramOnOffDialog : CDefaultDialog
{
	private const string 				m_sBlankTime = "--:--";

	#region Member Variable/Fields

	private System.Windows.Forms.ComboBox 		m_ocmb_HH1;
	private System.Windows.Forms.ComboBox 		m_ocmb_HH2;
	private System.Windows.Forms.ComboBox 		m_ocmb_MM1;
	private System.Windows.Forms.ComboBox 		m_ocmb_MM2;
	private CProgramOnOffDlg 			m_oProgramOnOffDlg;
	private string 					m_sErrorDlgCaption;
	private string 					m_sErrorTime;
	#endregion

	#region Constructor

	public CProgramOnOffDialog( CEnvironmentClass Env ) : base( Env )
	{
		m_sErrorDlgCaption		= m_oEnv.GetResource( 90113 );
		m_sErrorTime			= m_oEnv.GetResource( 10296 );
	}

	#endregion

        /// <summary>
        /// On Load of Program On Off Dialog just load the Combo box date.
        /// and calls ProgramOn Off dialog class.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Arguments</param>
	protected override void CNodeDialog_Load(object sender, System.EventArgs e) 
	{
		base.CNodeDialog_Load( sender, e );

		// Built on load because it needs the tree node set up by the base load; the OK handler
		// depends on it.
		m_oProgramOnOffDlg		= new CProgramOnOffDlg( m_oEnv, m_oTreeNode );

		ArrayList 			ocmbList = new ArrayList();

		ocmbList.Clear();
		m_ocmb_HH1				= (ComboBox) m_oControlList[ "m_ocmb_HH1" ];
		ocmbList.Add( m_ocmb_HH1 );
		
		m_ocmb_HH2				= (ComboBox) m_oControlList[ "m_ocmb_HH2" ];
		ocmbList.Add( m_ocmb_HH2 );
		
		m_ocmb_MM1				= (ComboBox) m_oControlList[ "m_ocmb_MM1" ];
		ocmbList.Add( m_ocmb_MM1 );
		
		m_ocmb_MM2				= (ComboBox) m_oControlList[ "m_ocmb_MM2" ];
		ocmbList.Add( m_ocmb_MM2 );
		
		m_oProgramOnOffDlg.LoadComboBoxes( ocmbList );
	}

        /// <summary>
        /// On Ok Click Button Named value to Linkedtreenode text and Node Text.
        /// To Specify the correct time or entered finished time.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event Arguments</param>
	protected override void cmdOK_Click(object sender, System.EventArgs e) 
	{
		// Keep the base OK handler from closing the form, so this method can still reject the
		// entry and keep the dialog open; the flag is reset straight after.
		m_bDoNotCloseFormOnOK	= true;
		base.cmdOK_Click( sender, e );
		m_bDoNotCloseFormOnOK	= false;

		// check errors in controls
		if( m_oDialogResult == DialogResult.OK )
		{
			// concatenates the combobox values and store it into a single string
			string 				sFinishedTime1 = "";
			string 				sFinishedTime2 = "";
			string 				sFinishedTime = "";

			sFinishedTime1			= m_ocmb_HH1.SelectedItem.ToString() + ":" + m_ocmb_MM1.SelectedItem.ToString();
			sFinishedTime2			= m_ocmb_HH2.SelectedItem.ToString() + ":" + m_ocmb_MM2.SelectedItem.ToString();

			// Both lists left at their blank item give "--:--" for each time, so an entry with no
			// on time and no off time is refused here.
			if( sFinishedTime1 == m_sBlankTime && sFinishedTime2 == m_sBlankTime )
			{
				CMessageBox.Show( m_sErrorTime, m_sErrorDlgCaption, MessageBoxButtons.OK );
				// Setting DialogResult to None stops the form from closing, so the user can
				// correct the entry.
				DialogResult		= DialogResult.None;
				return;
			}

			if( m_oProgramOnOffDlg.ValidTime( sFinishedTime1 ) && m_oProgramOnOffDlg.ValidTime( sFinishedTime2 ) )
			{
				// to save the linkedtreenode text.
				sFinishedTime		= sFinishedTime1 + "/" + sFinishedTime2 ;
				// The linked node keeps the blank marker, e.g. "08:30/--:--", while the node text
				// below drops it and becomes "08:30/".
				m_oTreeNode.LinkedTreeNode.Text 
									= sFinishedTime ;
				
				// to save the treenode text.
				if( sFinishedTime1 == m_sBlankTime )
				{
					sFinishedTime1	= "";
				}

				if( sFinishedTime2 == m_sBlankTime )
				{
					sFinishedTime2	= "";
				}

				sFinishedTime	= sFinishedTime1 + "/" + sFinishedTime2 ;
				m_oTreeNode.NodeText 
								= sFinishedTime;

				// The display names are refreshed for this node and then for its parent, since
				// both show text taken from these times.
				m_oGUIManager.DependencyManager.UpdateDisplayNameOfNode( m_oTreeNode, m_oTreeNode.LinkedTreeNode );
				m_oGUIManager.DependencyManager.UpdateDisplayNameOfNode( m_oTreeNode.m_oParent, m_oTreeNode.m_oParent.LinkedTreeNode );
				
				m_oEnv.m_bConfigFileChanged		= true;


			if( m_oDialogResult == DialogResult.OK )
				{
				Close();
				return;
				}
			}
			else
			{
				// An invalid time clears the result, so the form stays open and nothing is saved.
				m_oDialogResult 	= DialogResult.None;
				return;
			}

		}
	}
}
}
