using System;
using System.Reflection;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The editor's tree jobs, each started the way the tree view, its context menu, the keyboard
	/// or the list view starts it, on an editor opened as MagicPanelStart opens it (CEditorRun):
	/// add, delete, cut/copy/paste, Shift+arrow move, expand/collapse, the sensor-type filter,
	/// split/merge and replace with.
	/// </summary>
	public class EditorTreeTests
	{
		/// <summary>
		/// The address numbering is a per-process singleton that keeps the first editor's
		/// environment; each test opens its own editor, so it starts without one.
		/// </summary>
		public EditorTreeTests()
		{
			CComAdrRelated.FinalDispose();
		}

		/// <summary>LSN 300 module with its bus and iSensors EN sensors; returns the bus.</summary>
		private static CTreeNode Bus(CEditorRun oRun, int iSensors)
		{
			CTreeNode oBus = oRun.Add(oRun.Add(oRun.Node("NETWORK/PANEL"), "LSN300_MODULE", 1), "LSN_BUS", 1);
			if(iSensors > 0)
				oRun.Add(oBus, "EN_SENSOR", iSensors);
			return oBus;
		}

		private static void Select(CEditorRun oRun, CTreeNode oNode)
		{
			oRun.View.m_otvMainTreeView.SelectedNode = oNode.LinkedTreeNode;
			oRun.NodeControl.TreeViewSingleClick();
		}

		/// <summary>Clicks the item the node's context menu shows with that text (or a sub-item of it).</summary>
		private static void ContextClick(CEditorRun oRun, CTreeNode oNode, string sText)
		{
			Select(oRun, oNode);
			ContextMenu oMenu = new ContextMenu();
			oRun.NodeControl.AddDetailsToContextMenu(oMenu);
			MenuItem oItem = Find(oMenu.MenuItems, sText);
			Assert.NotNull(oItem);
			Assert.True(oItem.Enabled);
			Click(oRun, oMenu, oItem);
		}

		private static MenuItem Find(Menu.MenuItemCollection oItems, string sText)
		{
			foreach(MenuItem oItem in oItems)
			{
				if(oItem.Text == sText)
					return oItem;
				MenuItem oSub = Find(oItem.MenuItems, sText);
				if(oSub != null)
					return oSub;
			}
			return null;
		}

		/// <summary>The cut/copy/paste entries the view appends to every context menu.</summary>
		private static void EditClick(CEditorRun oRun, CTreeNode oNode, int iResource)
		{
			Select(oRun, oNode);
			Click(oRun, new ContextMenu(), new MenuItem(oRun.Env.GetResource(iResource)));
		}

		/// <summary>The view's click handler, with the menu its mouse-down handler keeps open.</summary>
		private static void Click(CEditorRun oRun, ContextMenu oMenu, MenuItem oItem)
		{
			typeof(CGenericFrmPanelView).GetField("m_oContextMenuToDisplay", CEditorRun.ANY).SetValue(oRun.View, oMenu);
			oRun.View.m_oContextMenuToDisplay_click(oItem, EventArgs.Empty);
		}

		private static void Key(CEditorRun oRun, string sHandler, Keys eKeys)
		{
			typeof(CGenericFrmPanelView).GetMethod(sHandler, CEditorRun.ANY).Invoke(oRun.View, new object[] { null, new KeyEventArgs(eKeys) });
		}

		/// <summary>The text of the first message box that fAct shows, or null; the editor's own answering waits meanwhile.</summary>
		private static string BoxShownBy(CEditorRun oRun, Action fAct)
		{
			Timer oAnswer = (Timer)CEditorRun.Field(oRun, "m_oBoxTimer");
			oAnswer.Stop();
			string sShown = null;
			Timer oWatch = When("MessageBoxForm", oForm => { sShown = (string)CEditorRun.Field(oForm, "msgbox_text"); oForm.Close(); });
			fAct();
			oWatch.Stop();
			oAnswer.Start();
			return sShown;
		}

		/// <summary>The messages that the check of oNode's values gives.</summary>
		private static object[] VerifyErrors(CEditorRun oRun, CTreeNode oNode)
		{
			System.Collections.ArrayList oErrors = new System.Collections.ArrayList();
			((CDependencyManager)oRun.Env.GetObject(CEnvironmentClassKeys.DependencyManagerKey)).CheckForCorrectValues(oNode, oNode.LinkedTreeNode, oErrors, null, null);
			return oErrors.ToArray();
		}

		[Fact]
		public void ContextMenuAddsAChildAndTheCountBoxAddsThatManySensors()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oModule = oRun.Add(oRun.Node("NETWORK/PANEL"), "LSN300_MODULE", 1);
				ContextClick(oRun, oModule, oRun.Env.GetResource(90006) + " LSN BUS");
				CTreeNode oBus = oModule.GetNode("LSN_BUS");
				Assert.NotNull(oBus);

				// Double-click on the list view's EN sensor with 3 in the count box.
				Select(oRun, oBus);
				ListView oList = (ListView)CEditorRun.Field(oRun.View, "m_olstMainListView");
				foreach(ListViewItem oItem in oList.Items)
					oItem.Selected = ((CDefaultNode)oItem.Tag).m_sNodeName == "EN_SENSOR";
				((TextBox)CEditorRun.Field(oRun.View, "m_otxtNoOfTimes")).Text = "3";
				CEditorRun.Call(oRun.View, "m_olstMainListView_DoubleClick");
				Assert.Equal(3, oRun.Count(oBus, "EN_SENSOR"));
				Assert.Equal(3, oBus.LinkedTreeNode.Nodes.Count);
			}
		}

		[Fact]
		public void DeleteTakesTheModuleWithItsBusAndSensorsButRefusesAFixedNode()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oPanel = oRun.Node("NETWORK/PANEL");
				CTreeNode oModule = Bus(oRun, 2).m_oParent;
				int iShown = oPanel.LinkedTreeNode.Nodes.Count;
				// The module is open, and the right click on its label leaves expand/collapse blocked.
				oModule.LinkedTreeNode.Expand();
				oRun.View.m_otvMainTreeView.DoNotExpandCollapse = true;
				ContextClick(oRun, oModule, oRun.Env.GetResource(90008) + " LSN300 Module");
				Assert.Equal(0, oRun.Count(oPanel, "LSN300_MODULE"));
				Assert.Equal(iShown - 1, oPanel.LinkedTreeNode.Nodes.Count);
				// The selection moves to the next node under the panel, not into the deleted module.
				Assert.Same(oPanel.LinkedTreeNode, oRun.View.m_otvMainTreeView.SelectedNode.Parent);

				// The Del key on the panel's Onboard folder: not deletable, so it stays.
				CTreeNode oOnboard = oRun.Node("NETWORK/PANEL/ONBOARD");
				Select(oRun, oOnboard);
				Key(oRun, "m_otvMainTreeView_KeyDown", Keys.Delete);
				Assert.Same(oOnboard, oRun.Node("NETWORK/PANEL/ONBOARD"));
				Assert.NotNull(oOnboard.LinkedTreeNode.TreeView);
			}
		}

		[Fact]
		public void DeleteKeyRemovesASecondPanelFromTheNetwork()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oNetwork = oRun.Node("NETWORK");
				// A second panel, numbered 2: only panel 1 is kept from deletion.
				CTreeNode oPanel = oRun.Add(oNetwork, "PANEL", 1);
				oPanel.SetPropertyValue(oRun.Env.GetResource(20005), "2");
				Assert.Equal(2, oRun.Count(oNetwork, "PANEL"));
				Select(oRun, oPanel);
				Key(oRun, "m_otvMainTreeView_KeyDown", Keys.Delete);
				Assert.Equal(1, oRun.Count(oNetwork, "PANEL"));
				Assert.Null(oPanel.LinkedTreeNode);
			}
		}

		[Fact]
		public void CopyPasteAndCutPasteBetweenTwoBuses()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oBus1 = Bus(oRun, 3);
				CTreeNode oBus2 = Bus(oRun, 0);
				EditClick(oRun, oBus1.GetNode(0), 90146);
				EditClick(oRun, oBus2, 90147);
				Assert.Equal(3, oRun.Count(oBus1, "EN_SENSOR"));
				Assert.Equal(1, oRun.Count(oBus2, "EN_SENSOR"));

				CTreeNode oCut = oBus1.GetNode(2);
				EditClick(oRun, oCut, 90145);
				EditClick(oRun, oBus2, 90147);
				Assert.Equal(2, oRun.Count(oBus1, "EN_SENSOR"));
				Assert.Equal(2, oRun.Count(oBus2, "EN_SENSOR"));
				Assert.Same(oBus2, oCut.m_oParent);
			}
		}

		[Fact]
		public void CutPasteRefusesASensorForAFullLsn1500Module()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oPanel = oRun.Node("NETWORK/PANEL");
				CTreeNode oBus1 = oRun.Add(oRun.Add(oPanel, "LSN1500_MODULE", 1), "LSN_BUS", 1);
				CTreeNode oFull = oRun.Add(oPanel, "LSN1500_MODULE", 1);
				oFull.SetPropertyValue(oRun.Env.GetResource(20080), "LSN_CLASSIC");
				CTreeNode oBus2 = oRun.Add(oFull, "LSN_BUS", 1);
				oRun.Add(oBus1, "EN_SENSOR", 1);
				oRun.Add(oBus2, "EN_SENSOR", 127);

				EditClick(oRun, oBus1.GetNode(0), 90145);
				EditClick(oRun, oBus2, 90147);
				Assert.Equal(1, oRun.Count(oBus1, "EN_SENSOR"));
				Assert.Equal(127, oRun.Count(oBus2, "EN_SENSOR"));
			}
		}

		[Fact]
		public void PastedPrinterKeepsItsCopiedRulesAndGetsFourDefaultRulesAfterThem()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oModule = oRun.Add(oRun.Node("NETWORK/PANEL"), "IO_MODULE_RS232", 1);
				CTreeNode oPrinter = oRun.Add(oRun.Add(oModule, "RS232_PORT", 1), "PRINTER", 1);
				CTreeNode oPort = oRun.Add(oModule, "RS232_PORT", 1);
				string sEvent = oRun.Env.GetResource(64561), sResult = oRun.Env.GetResource(64562);
				oPrinter.GetNode(0).GetNode(0).SetPropertyValue(sEvent, "MP_ET_TROUBLE");
				EditClick(oRun, oPrinter, 90146);
				EditClick(oRun, oPort, 90147);
				CTreeNode oPasted = oPort.GetNode("PRINTER");
				CBasicHelperClass oHelper = new CBasicHelperClass();

				Assert.Equal(8, oRun.Count(oPasted, "RULE_EVENT"));
				Assert.Equal("MP_ET_TROUBLE", oHelper.GetSaveValue(sEvent, oPasted.GetNode(0).GetNode(0)));
				Assert.Equal("MP_ET_FIRE", oHelper.GetSaveValue(sEvent, oPasted.GetNode(4).GetNode(0)));
				Assert.Equal("MP_ET_TROUBLE", oHelper.GetSaveValue(sEvent, oPasted.GetNode(5).GetNode(0)));
				Assert.Equal("TRIGGER_ADMIN", oPasted.GetNode(6).GetNode(0).GetNodeName());
				Assert.Equal("OOT_ON", oHelper.GetSaveValue(sResult, oPasted.GetNode(6).GetNode(0)));
			}
		}

		[Fact]
		public void ShiftArrowPicksUpTheSensorAndReleasingShiftMovesIt()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oBus = Bus(oRun, 3);
				CTreeNode oFirst = oBus.GetNode(0);
				Select(oRun, oFirst);
				Key(oRun, "m_otvMainTreeView_KeyDown", Keys.Shift | Keys.Down);
				Select(oRun, oBus.GetNode(2));
				Key(oRun, "m_otvMainTreeView_KeyUp", Keys.Down);
				Assert.Equal(2, oBus.m_oSubNodes.IndexOf(oFirst));
				Assert.Same(oFirst.LinkedTreeNode, oBus.LinkedTreeNode.Nodes[2]);
			}
		}

		[Fact]
		public void PlusAndMinusExpandAndCollapseTheNode()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oPanel = oRun.Node("NETWORK/PANEL");
				Select(oRun, oPanel);
				Key(oRun, "m_otvMainTreeView_KeyDown", Keys.Add);
				Assert.True(oPanel.LinkedTreeNode.IsExpanded);
				Key(oRun, "m_otvMainTreeView_KeyDown", Keys.Subtract);
				Assert.False(oPanel.LinkedTreeNode.IsExpanded);
			}
		}

		[Fact]
		public void SensorTypeFilterShowsOnlyThatCountrysSensors()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				Select(oRun, Bus(oRun, 0));
				ComboBox oFilter = (ComboBox)CEditorRun.Field(oRun.View, "m_ocmb_SensorType");
				ListView oList = (ListView)CEditorRun.Field(oRun.View, "m_olstMainListView");
				oFilter.SelectedIndex = 2;	// UL sensors
				string sUL = Names(oList);
				oFilter.SelectedIndex = 1;	// EN sensors
				string sEN = Names(oList);
				Assert.Contains("|UL_SENSOR|", sUL);
				Assert.DoesNotContain("|EN_SENSOR|", sUL);
				Assert.Contains("|EN_SENSOR|", sEN);
				Assert.DoesNotContain("|UL_SENSOR|", sEN);
			}
		}

		private static string Names(ListView oList)
		{
			string sNames = "|";
			foreach(ListViewItem oItem in oList.Items)
				sNames += ((CDefaultNode)oItem.Tag).m_sNodeName + "|";
			return sNames;
		}

		[Fact]
		public void SplitMakesASecondBusAndMergeJoinsThemAgain()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oBus = Bus(oRun, 4);
				CTreeNode oModule = oBus.m_oParent;
				ContextClick(oRun, oBus.GetNode(1), oRun.Env.GetResource(90338));
				Assert.Equal(2, oRun.Count(oModule, "LSN_BUS"));
				CTreeNode oNewBus = null;
				for(int i = 0; i < oModule.m_iNoOfSubNodes; i++)
					if(oModule.GetNode(i).GetNodeName() == "LSN_BUS" && oModule.GetNode(i) != oBus)
						oNewBus = oModule.GetNode(i);
				Assert.Equal("2+2", oBus.m_iNoOfSubNodes + "+" + oNewBus.m_iNoOfSubNodes);

				// Split turned the loop into a stub, which offers merge only.
				ContextClick(oRun, oNewBus.GetNode(0), oRun.Env.GetResource(90339));
				Assert.Equal(1, oRun.Count(oModule, "LSN_BUS"));
				Assert.Equal(4, oModule.GetNode("LSN_BUS").m_iNoOfSubNodes);
			}
		}

		/// <summary>Runs fAct once on the first open form of that type (the modal dialogs a menu opens).</summary>
		private static Timer When(string sForm, Action<Form> fAct)
		{
			Timer oTimer = new Timer();
			oTimer.Interval = 100;
			oTimer.Tick += delegate
			{
				foreach(Form oForm in Application.OpenForms)
				{
					if(oForm.GetType().Name == sForm && oForm.Visible)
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

		[Fact]
		public void InsertBeforeAddsTheDialogsSensorsAheadOfTheChosenOne()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oBus = Bus(oRun, 2);
				CTreeNode oTarget = oBus.GetNode(1);
				When("CMagicPanelInsertDialog", delegate(Form oForm)
				{
					ListBox oPossible = (ListBox)CEditorRun.Field(oForm, "m_olstPossibleNodes");
					oPossible.SelectedIndex = oPossible.FindStringExact("Coupler");
					((TextBox)CEditorRun.Field(oForm, "m_otxtNoOfTimes")).Text = "2";
					((Button)CEditorRun.Field(oForm, "m_ocmdRight")).PerformClick();
					((Button)CEditorRun.Field(oForm, "m_ocmdOK")).PerformClick();
				});
				ContextClick(oRun, oTarget, oRun.Env.GetResource(40151));
				Assert.Equal(2, oRun.Count(oBus, "COUPLER"));
				Assert.Equal("COUPLER", oBus.GetNode(1).GetNodeName());
				Assert.Equal(3, oBus.m_oSubNodes.IndexOf(oTarget));
			}
		}

		[Fact]
		public void AddingRuleEventsAsksHowManyAndAddsThatMany()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oPAS = oRun.Add(oRun.Node("NETWORK/PANEL/Logical_Grouping"), "PAS", 1);
				When("CSelectNumber", delegate(Form oForm)
				{
					((NumericUpDown)CEditorRun.Field(oForm, "m_oNumericSelect")).Value = 3;
					((Button)CEditorRun.Field(oForm, "m_obtn_OK")).PerformClick();
				});
				ContextClick(oRun, oPAS, oRun.Env.GetResource(90006) + " " + ((CDefaultNode)oRun.Env.m_oDefaultNodesTable["RULE_EVENT"]).m_sDefaultDisplayName);
				Assert.Equal(3, oRun.Count(oPAS, "RULE_EVENT"));
				// A rule without a note is shown by its type's name alone.
				Assert.Equal(((CDefaultNode)oRun.Env.m_oDefaultNodesTable["RULE_EVENT"]).m_sDefaultDisplayName, oPAS.GetNode(0).LinkedTreeNode.Text);
			}
		}

		[Fact]
		public void DaysMenuAddsTheTickedWeekdaysAndHolidays()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oDays = oRun.Add(oRun.Node("NETWORK/PANEL/SCHEDULER"), "DAYS", 1);
				string sTicked = null;
				Action<Form> fTickTwo = delegate(Form oForm)
				{
					CheckedListBox oList = (CheckedListBox)CEditorRun.Field(oForm, "m_ochklst_Days");
					oList.SetItemChecked(0, true);
					oList.SetItemChecked(1, true);
					sTicked = oList.CheckedItems[0] + "|" + oList.CheckedItems[1];
					((Button)CEditorRun.Field(oForm, "m_obtn_OK")).PerformClick();
				};
				When("CAddDays", fTickTwo);
				ContextClick(oRun, oDays, oRun.Env.GetResource(93568));
				Assert.Equal(2, oRun.Count(oDays, "WEEKDAY"));
				Assert.Equal(sTicked, oDays.GetNode(0).GetPropertyValue(oRun.Env.GetResource(69704)) + "|" + oDays.GetNode(1).GetPropertyValue(oRun.Env.GetResource(69704)));

				When("CAddDays", fTickTwo);
				ContextClick(oRun, oDays, oRun.Env.GetResource(93569));
				Assert.Equal(2, oRun.Count(oDays, "HOLIDAY"));
				Assert.Equal(4, oDays.LinkedTreeNode.Nodes.Count);
			}
		}

		[Fact]
		public void MarkLastSensorOnATTapLoopStoresItsAddressOnTheModule()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oBus = Bus(oRun, 3);
				CTreeNode oModule = oBus.m_oParent;
				// The module's loop type set to T-tap, as its dialog does; the bus stays a loop.
				oModule.SetPropertyValue(oRun.Env.GetResource(20080), "LSN_TTAP");
				CTreeNode oSensor = oBus.GetNode(1);
				ContextClick(oRun, oSensor, oRun.Env.GetResource(90266));
				Assert.Equal(oSensor.GetPropertyValue(oRun.Env.GetResource(20011)), oModule.GetPropertyValue(oRun.Env.GetResource(20085)));
				Assert.Equal("2", oModule.GetPropertyValue(oRun.Env.GetResource(20085)));
				Assert.Equal(1, oSensor.LinkedTreeNode.ImageIndex);
			}
		}

		[Fact]
		public void ReplaceWithPutsTheChosenSensorTypeInThePlace()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oBus = Bus(oRun, 3);
				ContextClick(oRun, oBus.GetNode(1), "Coupler");
				Assert.Equal("COUPLER", oBus.GetNode(1).GetNodeName());
				Assert.Equal(2, oRun.Count(oBus, "EN_SENSOR"));
				Assert.Same(oBus.GetNode(1).LinkedTreeNode, oBus.LinkedTreeNode.Nodes[1]);
			}
		}

		[Fact]
		public void NavigateGoesFromTheHvacToItsRelayPortAndBack()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// Relay port 1 of an HV relay module set to drive HVAC 1, as its dialog sets it.
				CTreeNode oHvac = oRun.Add(oRun.Node("NETWORK/PANEL/Logical_Grouping"), "HVAC", 1);
				CTreeNode oRelay = oRun.Add(oRun.Add(oRun.Node("NETWORK/PANEL"), "HV_RELAY_MODULE", 1), "RELAY_PORT_HV", 1);
				oRelay.SetPropertyValue(oRun.Env.GetResource(20010), "MP_SI_HVAC");
				ContextClick(oRun, oHvac, oRun.Env.GetResource(90336));
				Assert.Same(oRelay.LinkedTreeNode, oRun.View.m_otvMainTreeView.SelectedNode);
				ContextClick(oRun, oRelay, oRun.Env.GetResource(90337));
				Assert.Same(oHvac.LinkedTreeNode, oRun.View.m_otvMainTreeView.SelectedNode);
			}
		}

		[Fact]
		public void AutoFillNextAvailableNumbersAnAddedSensorAboveItsPeers()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// A fill rule as the application XML gives one: the text "S?" numbered within the bus.
				CDefaultNode oSensor = (CDefaultNode)oRun.Env.m_oDefaultNodesTable["EN_SENSOR"];
				string sText = oRun.Env.GetResource(20003);
				oSensor.m_oProperties[oSensor.m_oPropertyNames.IndexOf(sText)] = "S?";
				oSensor.AddDefaultNodeProperty("Auto_FILL_rr20003", "FillUpWithNextAvailable,From/1,To/9,UniqueFor/NN,Scope/LSN_BUS");
				CTreeNode oBus = Bus(oRun, 1);
				oRun.Add(oBus, "EN_SENSOR", 1);
				Assert.Equal("S1", oBus.GetNode(0).GetPropertyValue(sText));
				Assert.Equal("S2", oBus.GetNode(1).GetPropertyValue(sText));
			}
		}

		[Fact]
		public void AutoFillNextAvailableLeavesAValueWithoutPlaceholderAsItIs()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// The fill rule of the test above, on the sensor's shipped text "-", which has no '?'.
				((CDefaultNode)oRun.Env.m_oDefaultNodesTable["EN_SENSOR"]).AddDefaultNodeProperty("Auto_FILL_rr20003", "FillUpWithNextAvailable,From/1,To/9,UniqueFor/NN,Scope/LSN_BUS");
				CTreeNode oBus = null;
				Assert.Null(BoxShownBy(oRun, () => oBus = Bus(oRun, 1)));
				Assert.Equal("-", oBus.GetNode(0).GetPropertyValue(oRun.Env.GetResource(20003)));
			}
		}

		[Fact]
		public void AnAdditionRuleWhoseAddressIsNotInTheTreeAddsNothing()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// The address starts with a node name, not "." or "..", so no part of it resolves.
				((CDefaultNode)oRun.Env.m_oDefaultNodesTable["EN_SENSOR"]).AddDefaultNodeProperty("OnAddition", "Logical_Grouping\\HVAC ADD/HVAC/rr20011=rr20011");
				Assert.Null(BoxShownBy(oRun, () => Bus(oRun, 1)));
				Assert.Equal(0, oRun.Count(oRun.Node("NETWORK/PANEL/Logical_Grouping"), "HVAC"));
			}
		}

		[Fact]
		public void AVerifyRuleAfterOneWithoutEndStillChecksItsRange()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// Verify rules as the application XML gives them: the first has no end, the second
				// wants an address from 5 to 9.
				CDefaultNode oSensor = (CDefaultNode)oRun.Env.m_oDefaultNodesTable["EN_SENSOR"];
				oSensor.AddDefaultNodeProperty("Verify_rr20005", "Start/1");
				oSensor.AddDefaultNodeProperty("Verify_rr20011", "Start/5,End/9,UniqueFor/NULL,ScopeOfUniqueness/NULL");
				CTreeNode oNode = Bus(oRun, 1).GetNode(0);
				// The lower limit of the second rule is reported: its address 1 is below 5.
				Assert.Contains(oRun.Env.GetResource(20011) + " -> " + oRun.Env.GetResource(90071) + " \"5\".", VerifyErrors(oRun, oNode));
			}
		}

		[Fact]
		public void ASecondCombinationVerifyRuleFindsItsOwnDuplicate()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// Verify rules as the application XML gives them, each unique on the bus: the number
				// with the sub number, then the address with the device id.
				CDefaultNode oSensor = (CDefaultNode)oRun.Env.m_oDefaultNodesTable["EN_SENSOR"];
				oSensor.AddDefaultNodeProperty("Verify_rr20005", "Start/1,End/255,UniqueFor/NN,ScopeOfUniqueness/LSN_BUS,CombinationPropertyName/rr20012");
				oSensor.AddDefaultNodeProperty("Verify_rr20011", "Start/1,End/255,UniqueFor/NN,ScopeOfUniqueness/LSN_BUS,CombinationPropertyName/rr20010");
				CTreeNode oBus = Bus(oRun, 2);
				CTreeNode oNode = oBus.GetNode(1);
				string sAddress = oRun.Env.GetResource(20011);
				// Both sensors have number 1 but sub numbers 1 and 2; the second gets the first's address.
				oNode.SetPropertyValue(sAddress, oBus.GetNode(0).GetPropertyValue(sAddress));
				// The second rule reports the address and device id as taken.
				Assert.Contains(VerifyErrors(oRun, oNode), oError => oError.ToString().StartsWith(oRun.Env.GetResource(10271) + " " + sAddress + ", "));
			}
		}

		[Fact]
		public void AddedModulesTakeFreeSlotsPastTheLsn1500sSecondSlotAndPassTheConflictCheck()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// Slots come from the modules' Auto_INCR_rr20008 on addition; an LSN 1500 holds two.
				CTreeNode oPanel = oRun.Node("NETWORK/PANEL");
				string sSlot = oRun.Env.GetResource(20008);
				CTreeNode[] oModules = { oRun.Add(oPanel, "LSN300_MODULE", 1), oRun.Add(oPanel, "LSN1500_MODULE", 1), oRun.Add(oPanel, "IO_MODULE_IOPORTS", 1) };
				Assert.Equal(new[] { "1", "2", "4" }, Array.ConvertAll(oModules, oModule => oModule.GetPropertyValue(sSlot)));
				// The check the last module's dialog OK runs: no "Communication address conflict".
				Assert.DoesNotContain(oRun.Env.GetResource(10282), VerifyErrors(oRun, oModules[2]));
			}
		}
	}
}
