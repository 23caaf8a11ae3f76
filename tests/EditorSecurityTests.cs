/*
 * The tests open an editor per test through CEditorRun and build a node's security dialog, either
 * from CMagicPanelSetSecurityManager or from its bare constructor. They reach the dialog's grid by
 * reflection to set the Edit and Read cells, and run OK by invoking its click handler. Results are
 * read back from the node's security setting or from the saved default configuration XML.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelSetSecurity;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Field-level security: Set Security, the security grid of a node, Save Security into the
	/// default configuration (a copy made for the run, so the shipped file stays as it is).
	/// </summary>
	public class EditorSecurityTests
	{
		[Fact]
		public void LevelsSetInTheSecurityDialogAreSavedIntoTheDefaultConfiguration()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// Pointing the default configuration at the scratch folder lets the saved
				// MagicPanelDefaultConfig.xml be read back from there below, not from the shipped
				// file.
				oRun.Env.m_sDefaultXMLFile = oRun.Scratch + Path.DirectorySeparatorChar;
				CEditorRun.Click(oRun.View, "mnuOp_Nr_SetSecurity");
				Assert.True(oRun.Env.m_bSecurityMode);

				// The node dialog's Set Security button (rr90037) opens the dialog so.
				CTreeNode oPanel = oRun.Node("NETWORK/PANEL");
				// Only the field named by resource 20004 is mapped to a label, so the grid gets
				// exactly one row.
				SortedList oLabels = new SortedList();
				oLabels[oRun.Env.GetResource(20004)] = "Panel type";
				CGenericSecurityDlg oDialog = new CMagicPanelSetSecurityManager(oRun.Env).GetSetSecurityObject(oPanel.GetNodeName());
				oDialog.SetAttributes(oPanel, oLabels, new SortedList(), "Panel");
				oDialog.Show();
				DataView oRows = (DataView)((CSetSecurityDataGrid)CEditorRun.Field(oDialog, "m_oSetSecurityDataGrid")).SetSecurityDataGrid.DataSource;
				Assert.Equal(1, oRows.Count);
				// Edit 10 with Read 5 keeps the read level at or below the edit level, so OK
				// accepts it.
				oRows[0]["Edit"] = "10";
				oRows[0]["Read"] = "5";
				CEditorRun.Call(oDialog, "m_obtnOk_Click");
				oDialog.Close();
				CEditorRun.Click(oRun.View, "mnuOp_Nr_SaveSecurity");

				XmlDocument oSaved = new XmlDocument();
				oSaved.Load(Path.Combine(oRun.Scratch, "MagicPanelDefaultConfig.xml"));
				// The attribute holds the edit level, then the read level; P20005 had no grid row
				// and keeps "0,0".
				Assert.Equal("10,5", oSaved.SelectSingleNode("//PANEL/P20004/@fieldSecurity").Value);
				Assert.Equal("0,0", oSaved.SelectSingleNode("//PANEL/P20005/@fieldSecurity").Value);
				// Save Security also leaves security mode.
				Assert.False(oRun.Env.m_bSecurityMode);
			}
		}

		[Fact]
		public void AReadLevelAboveTheEditLevelIsRefusedAndNothingChanges()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CEditorRun.Click(oRun.View, "mnuOp_Nr_SetSecurity");
				CTreeNode oPanel = oRun.Node("NETWORK/PANEL");
				string sType = oRun.Env.GetResource(20004);
				SortedList oLabels = new SortedList();
				oLabels[sType] = "Panel type";
				CGenericSecurityDlg oDialog = new CMagicPanelSetSecurityManager(oRun.Env).GetSetSecurityObject(oPanel.GetNodeName());
				oDialog.SetAttributes(oPanel, oLabels, new SortedList(), "Panel");
				oDialog.Show();
				DataView oRows = (DataView)((CSetSecurityDataGrid)CEditorRun.Field(oDialog, "m_oSetSecurityDataGrid")).SetSecurityDataGrid.DataSource;
				oRows[0]["Edit"] = "5";
				oRows[0]["Read"] = "10";
				// Setting OK first lets the assert below show that the click handler reset it to
				// None, keeping the dialog open.
				oDialog.DialogResult = DialogResult.OK;
				CEditorRun.Call(oDialog, "m_obtnOk_Click");
				Assert.Equal(DialogResult.None, oDialog.DialogResult);
				// Read 10 above Edit 5 is refused, so the node's stored setting stays "0,0".
				Assert.Equal("0,0", oPanel.m_oDefaultNode.m_oSecuritySetting[oPanel.GetPropertyPosition(sType)]);
				oDialog.Close();
			}
		}

		[Fact]
		public void TheDialogBuiltWithoutEnvironmentShowsTheGridOfTheNode()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oPanel = oRun.Node("NETWORK/PANEL");
				SortedList oLabels = new SortedList();
				oLabels[oRun.Env.GetResource(20004)] = "Panel type";
				// Built without an environment, so no manager chooses the dialog type.
				CGenericSecurityDlg oDialog = new CGenericSecurityDlg();
				oDialog.SetAttributes(oPanel, oLabels, new SortedList(), "Panel");
				oDialog.Show();
				DataView oRows = (DataView)((CSetSecurityDataGrid)CEditorRun.Field(oDialog, "m_oSetSecurityDataGrid")).SetSecurityDataGrid.DataSource;
				// The label passed in the SortedList, not the resource name, fills the grid's
				// first column.
				Assert.Equal("Panel type", oRows[0]["Set Permisions for:"]);
				oDialog.Close();
			}
		}

		[Fact]
		public void TheGltPortSecurityDialogOffersTheFieldsOfItsAdvancedDialog()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oPort = oRun.Add(oRun.Node("NETWORK/PANEL/ONBOARD"), "GLTPORT", 1);
				CGenericSecurityDlg oDialog = new CMagicPanelSetSecurityManager(oRun.Env).GetSetSecurityObject(oPort.GetNodeName());
				// No field of the node's own form (GltPortDlg.resx) is mapped: GltPortAdvDlg.resx gives them.
				oDialog.SetAttributes(oPort, new SortedList(), new SortedList(), "GLT");
				oDialog.Show();
				DataView oRows = (DataView)((CSetSecurityDataGrid)CEditorRun.Field(oDialog, "m_oSetSecurityDataGrid")).SetSecurityDataGrid.DataSource;
				// For a GLT port the manager returns the GLT zone subclass.
				Assert.IsType<CGLTZoneSetSecurityDlg>(oDialog);
				Assert.Equal(1, oRows.Count);
				Assert.Equal(oRun.Env.GetResource(20016), oRows[0]["SaveName"]);
				oDialog.Close();
			}
		}
	}
}
