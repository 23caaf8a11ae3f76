using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using BRATEZA.GlobalSettings;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using MagicPanelStart;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The editor's checks and look-ups, each started the way its menu starts it, on an editor
	/// opened as MagicPanelStart opens it (CEditorRun): consistency check with its results dialog,
	/// find with Goto, compare with another panel, view history.
	/// </summary>
	public class EditorCheckTests
	{
		/// <summary>
		/// Runs fAct once on the first open form whose type is named sForm (the modal dialogs the
		/// menu opens are answered this way).
		/// </summary>
		private static Timer When(string sForm, Action<Form> fAct)
		{
			Timer oTimer = new Timer();
			oTimer.Interval = 100;
			oTimer.Tick += delegate
			{
				foreach(Form oForm in Application.OpenForms)
				{
					if(oForm.GetType().Name == sForm || oForm.Text == sForm)
					{
						oTimer.Stop();
						fAct(oForm);
						return;
					}
				}
			};
			oTimer.Start();
			return oTimer;
		}

		private static void Press(Form oForm, string sButton)
		{
			((Button)CEditorRun.Field(oForm, sButton)).PerformClick();
		}

		/// <summary>LSN module, bus and two EN sensors below the panel; returns the bus.</summary>
		private static CTreeNode AddSensors(CEditorRun oRun)
		{
			CTreeNode oBus = oRun.Add(oRun.Add(oRun.Node("NETWORK/PANEL"), "LSN1500_MODULE", 1), "LSN_BUS", 1);
			oRun.Add(oBus, "EN_SENSOR", 2);
			return oBus;
		}

		[Fact]
		public void ConsistencyCheckFromTheMenuListsTheFindingsAndAutoCorrects()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oSensor = AddSensors(oRun).GetNode(1);
				string sTest = oRun.Env.GetResource(62555);
				oSensor.SetPropertyValue(sTest, "ST_NO");
				string sSensorRow = null;
				int iWarnings = -1;
				When("CMagicPanelConsistencyCheckResults", delegate(Form oForm)
				{
					CMagicPanelConsistencyCheckResults oResults = (CMagicPanelConsistencyCheckResults)oForm;
					foreach(DataRow oRow in oResults.m_oMainTable.Rows)
						if(oRow[6] == oSensor)
							sSensorRow = oRow[2] + "|" + oRow[4];
					// The second filter entry shows warnings only: none of the findings is one.
					((ComboBox)CEditorRun.Field(oForm, "m_ocmb_TypeOfErrors")).SelectedIndex = 1;
					iWarnings = oResults.m_oMainTable.Rows.Count;
					((CheckBox)CEditorRun.Field(oForm, "m_oAuto")).Checked = true;
					Press(oForm, "m_oOK");
				});
				CEditorRun.Click(oRun.View, "mnuOp_ConsistencyCheck_Config");

				// An error the dialog offers to correct; OK with "auto" switches the test back on.
				Assert.Equal(oRun.Env.GetResource(90185) + "|" + oRun.Env.GetResource(90186), sSensorRow);
				Assert.Equal(0, iWarnings);
				Assert.Equal("ST_YES", oSensor.GetPropertyValue(sTest));
				Assert.Equal(DialogResult.OK, oRun.Env.GetObject(BRATEZA.PanelConfig.MagicPanelDependency.GeneralEnums.ConsistencyCheckDialogResult));
			}
		}

		[Fact]
		public void SaveRunsTheCheckWhenTheOptionsAskForIt()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				AddSensors(oRun);
				// What the options dialog sets for "check on save".
				oRun.NodeControl.m_bConsistencyCheckRequiredOnSave = true;
				bool bShown = false;
				When("CMagicPanelConsistencyCheckResults", delegate(Form oForm)
				{
					bShown = true;
					Press(oForm, "m_oCancel");
				});
				oRun.Env.m_bConfigFileChanged = true;
				oRun.View.m_oSave.Enabled = true;
				oRun.View.m_oSave.PerformClick();
				CAccountData oAccount = (CAccountData)oRun.Env.GetObject(InterfaceModifiers.AccountInformation);
				string sFile = Path.Combine(Path.Combine(CGlobalSettings.GetInstallPath(), "Configurations"), oAccount.Name + ".xml");
				bool bSaved = File.Exists(sFile);
				File.Delete(sFile);

				Assert.True(bShown);
				Assert.True(bSaved);
			}
		}

		/// <summary>
		/// Operations > Find: fOptions fills the find dialog, Find lists the nodes found and Goto
		/// selects the one at iRow (the first when it is below 0). Returns the number found.
		/// </summary>
		static int Find(CEditorRun oRun, Action<Form> fOptions, int iRow = -1)
		{
			int iFound = -1;
			When("CFindDialog", delegate(Form oFind)
			{
				fOptions(oFind);
				When("CFindResultsDialog", delegate(Form oResults)
				{
					iFound = ((DataTable)CEditorRun.Field(oResults, "m_oFoundNodes")).Rows.Count;
					if(iRow >= 0)
						((DataGrid)CEditorRun.Field(oResults, "m_oDataGrid")).CurrentRowIndex = iRow;
					Press(oResults, "m_obtn_Goto");
				});
				Press(oFind, "m_oFind");
			});
			CEditorRun.Click(oRun.View, "mnuOp_Nr_FindNode");
			return iFound;
		}

		[Fact]
		public void FindWithWildcardsListsTheSensorsAndGotoSelectsOne()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oBus = AddSensors(oRun);
				int iFound = Find(oRun, delegate(Form oFind)
				{
					((TextBox)CEditorRun.Field(oFind, "m_otxt_SearchString")).Text = "EN S?nsor";
				}, 1);

				Assert.Equal(2, iFound);
				Assert.Same(oBus.GetNode(1), oRun.View.m_otvMainTreeView.SelectedNode.Tag);
			}
		}

		[Fact]
		public void FindAboveSearchesTheParentChainOfTheSelectedNode()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oBus = AddSensors(oRun);
				oRun.View.m_otvMainTreeView.SelectedNode = oBus.LinkedTreeNode;
				int iFound = Find(oRun, delegate(Form oFind)
				{
					((RadioButton)CEditorRun.Field(oFind, "m_orad_SearchAbove")).Checked = true;
					((TextBox)CEditorRun.Field(oFind, "m_otxt_SearchString")).Text = "LSN*";
				});

				// The bus and its LSN module; the sensors below the bus are not searched.
				Assert.Equal(2, iFound);
			}
		}

		[Fact]
		public void FindByLogicalAddressMatchesTheSiTypeAndTheNumberPattern()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oSensor = AddSensors(oRun).GetNode(1);
				oSensor.SetPropertyValue(oRun.Env.GetResource(20005), "12");
				int iFound = Find(oRun, delegate(Form oFind)
				{
					((TabControl)CEditorRun.Field(oFind, "m_oMainTabControl")).SelectedIndex = 1;
					ComboBox oType = (ComboBox)CEditorRun.Field(oFind, "m_ocmb_siType");
					oType.SelectedIndex = oType.FindStringExact("Point");
					((TextBox)CEditorRun.Field(oFind, "m_otxt_SiNumber")).Text = "1#";
				});

				Assert.Equal(1, iFound);
				Assert.Same(oSensor, oRun.View.m_otvMainTreeView.SelectedNode.Tag);
			}
		}

		/// <summary>
		/// File > Compare with another panel, which is this one as saved before the sensors were
		/// added; fCompare gets the compare dialog.
		/// </summary>
		private static void CompareWithTheSavedPanel(CEditorRun oRun, Action<Form> fCompare)
		{
			oRun.Env.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
			oRun.View.m_oSave.PerformClick();
			oRun.Env.RemoveObject(CEnvironmentClassKeys.NoNeedToShowConfirmation);
			string sFolder = Path.Combine(CGlobalSettings.GetInstallPath(), "Configurations");
			string sOther = "J2_" + DateTime.Now.Ticks;
			CAccountData oAccount = (CAccountData)oRun.Env.GetObject(InterfaceModifiers.AccountInformation);
			File.Copy(Path.Combine(sFolder, oAccount.Name + ".xml"), Path.Combine(sFolder, sOther + ".xml"));
			CMagicPanelStart.GetAccount(sOther);
			AddSensors(oRun);
			When("Compare with", delegate(Form oList)
			{
				ListBox oBox = (ListBox)oList.Controls[0];
				oBox.SelectedIndex = oBox.FindStringExact(sOther);
				oList.DialogResult = DialogResult.OK;
				When("CCompareAccountsDialog", fCompare);
			});
			try
			{
				CEditorRun.Click(oRun.View, "mnuFile_Compare");
			}
			finally
			{
				File.Delete(Path.Combine(sFolder, sOther + ".xml"));
				File.Delete(Path.Combine(sFolder, oAccount.Name + ".xml"));
			}
		}

		[Fact]
		public void CompareWithAnotherPanelListsTheDifferences()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				ArrayList oRemarks = new ArrayList();
				CompareWithTheSavedPanel(oRun, delegate(Form oCompare)
				{
					Press(oCompare, "m_obtnBeginCompare");
					DataTable oDifferences = (DataTable)CEditorRun.Field(oCompare, "m_oDifferences");
					for(int i = 0; i < 100 && (oDifferences.Rows.Count == 0 || !((Button)CEditorRun.Field(oCompare, "m_obtnBeginCompare")).Enabled); i++)
					{
						Application.DoEvents();
						System.Threading.Thread.Sleep(100);
					}
					foreach(DataRow oRow in oDifferences.Rows)
						oRemarks.Add(oRow[0] + ": " + oRow[1]);
					Press(oCompare, "m_obtnDone");
				});

				Assert.Contains("EN Sensor: " + oRun.Env.GetResource(90303), (string[])oRemarks.ToArray(typeof(string)));
			}
		}

		[Fact]
		public void CompareClosedWhileRunningLeavesTheEditorRunning()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// Done right after Begin: the dialog closes while the compare still runs.
				CompareWithTheSavedPanel(oRun, delegate(Form oCompare)
				{
					Press(oCompare, "m_obtnBeginCompare");
					Press(oCompare, "m_obtnDone");
				});
				for(int i = 0; i < 20; i++)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}

				Assert.True(oRun.View.Visible);
			}
		}

		[Fact]
		public void ViewHistoryShowsThePanelsActivityRows()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CAccountData oAccount = (CAccountData)oRun.Env.GetObject(InterfaceModifiers.AccountInformation);
				CDatabaseManager.GetInstance().Execute("INSERT INTO Activity (ActivityType, Operator, Description, PanelGUID, ActivityDate) VALUES (1, 'J2', 'Configuration downloaded', @p0, @p1)", oAccount.GUID, DateTime.Now);
				DataTable oShown = null;
				string sCaption = null;
				When(oAccount.Name, delegate(Form oHistory)
				{
					sCaption = oHistory.Text;
					oShown = (DataTable)((DataGrid)oHistory.Controls[0]).DataSource;
					oHistory.Close();
				});
				// The menu item and button are hidden in this product; the program's path below them.
				oRun.NodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.ViewHistory, null, null);

				Assert.Equal(oAccount.Name, sCaption);
				Assert.Equal(1, oShown.Rows.Count);
				Assert.Equal("Configuration downloaded", oShown.Rows[0]["Description"]);
			}
		}
	}
}
