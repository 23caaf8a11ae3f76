/*
 * Drives node dialogs end to end: each test builds nodes through CEditorRun, opens one node's
 * dialog with OkOn, sets some of its controls, presses OK and then reads back property values,
 * save values or the shape of the tree. OkOn works because a WinForms Timer ticks on the UI thread
 * and keeps ticking inside the modal loop of ShowDialogFor, so the edits run while the dialog is
 * open and OkOn returns only once it has closed. Controls are looked up by name in the dialog's
 * private m_oControlList. Several tests check what OK does beyond the edited field: nodes replaced
 * in place, values kept, or sensors moved into a zone.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Node dialogs: double-click (ShowDialogFor) builds the node's dialog from the RESX file its
	/// DialogFile names in data/Dialogs, and OK writes the edited value into the node.
	/// </summary>
	public class NodeDialogTests
	{
		[Fact]
		public void DialogIsBuiltFromItsResxAndOkSavesTheProperty()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oNetwork = oRun.Node("NETWORK");
				string sNumber = oRun.Env.GetResource(20005);
				// Filled inside the callback, while the dialog is open, so it holds the value the
				// dialog showed before the edit ("1"), not the saved one.
				string sShownValue = null;
				DialogResult oResult = OkOn(oRun, oNetwork, delegate(SortedList oControls)
				{
					TextBox oBox = (TextBox)oControls["m_otxt_rr20005"];
					sShownValue = oBox.Text;
					oBox.Text = "7";
				});

				// The RESX file the dialog was built from is recorded on the node once the dialog
				// has run.
				Assert.Equal("NETWORK.resx", oNetwork.UsedRESXfile);
				Assert.Equal("1", sShownValue);
				Assert.Equal(DialogResult.OK, oResult);
				Assert.Equal("7", oNetwork.GetPropertyValue(sNumber));
			}
		}

		/// <summary>Runs the dialog of a node, lets fUser set its controls, then presses OK.</summary>
		internal static DialogResult OkOn(CEditorRun oRun, CTreeNode oNode, Action<SortedList> fUser)
		{
			// A UI-thread timer rather than a thread: ShowDialogFor blocks in a modal message
			// loop, and only that loop's ticks can reach the dialog's controls.
			Timer oUser = new Timer();
			// Remembers the dialog already edited and OK'd, so a later tick can tell a refused OK
			// from a new dialog.
			Form oDialog = null;
			oUser.Interval = 200;
			// Each tick handles at most one dialog and then returns; with a 200 ms interval the OK
			// click has time to close an accepted dialog before the next tick looks.
			oUser.Tick += delegate
			{
				foreach(Form oForm in Application.OpenForms)
				{
					if(oForm is CNodeDialog && oForm.Visible)
					{
						// A dialog still open after OK refused the values: it is cancelled.
						if(oForm == oDialog)
						{
							oUser.Stop();
							// Closing a modal form with no result set gives DialogResult.Cancel,
							// which is how tests such as the DOW1171 one see a refused OK as "not
							// OK".
							oForm.Close();
							return;
						}
						oDialog = oForm;
						// The control list is private, so it is read by reflection; fUser may also
						// read values out of it, as several tests do.
						fUser((SortedList)CEditorRun.Field(oForm, "m_oControlList"));
						// BeginInvoke runs the click after this tick handler has returned, so the
						// OK handler never runs inside the timer callback.
						oForm.BeginInvoke((MethodInvoker)delegate { ((Button)oForm.AcceptButton).PerformClick(); });
						return;
					}
				}
			};
			// Started before ShowDialogFor because that call does not return until the dialog is
			// closed.
			oUser.Start();
			DialogResult oResult = oRun.NodeControl.ShowDialogFor(oNode);
			// Stopped at once so no tick can act on a dialog opened later in the same test.
			oUser.Stop();
			return oResult;
		}

		[Fact]
		public void OkOnAStateTriggerStoresTheChosenAdministrativeAndLogicalState()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// The new rule event already holds a STATUS_ACTION node, which the later tests
				// look up by name.
				CTreeNode oRule = StatusRule(oRun);
				oRun.Add(oRule, "STATUS_ACTION", 1);
				CTreeNode oTrigger = oRun.Add(oRule, "TRIGGER_STATE", 1);
				DialogResult oResult = OkOn(oRun, oTrigger, delegate(SortedList oControls)
				{
					((ComboBox)oControls["m_ocmb_NewAmin"]).SelectedItem = "Walktest";
					((ComboBox)oControls["m_ocmb_NewLogical"]).SelectedItem = "Alarm";
				});

				Assert.Equal(DialogResult.OK, oResult);
				// GetSaveValue gives the stored token, not the shown text: "Walktest" with "Alarm"
				// is saved as the one combined value MP_ET_ALARM_WALKTEST, and the other property
				// keeps MP_ET_NORMAL.
				Assert.Equal("MP_ET_ALARM_WALKTEST", new CBasicHelperClass().GetSaveValue(oRun.Env.GetResource(64561), oTrigger));
				Assert.Equal("MP_ET_NORMAL", new CBasicHelperClass().GetSaveValue(oRun.Env.GetResource(64560), oTrigger));
			}
		}

		[Fact]
		public void OkOnACounterWhoseStateTheUserMayNotReadSavesTheCounter()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oCounter = oRun.Add(oRun.Node("NETWORK/PANEL/Logical_Grouping"), "COUNTER", 1);
				string sState = oRun.Env.GetResource(67751);
				// Set security: reading the state needs a higher level, so its boxes stay empty.
				oCounter.m_oDefaultNode.m_oSecuritySetting[oCounter.GetPropertyPosition(sState)] = "0," + (oRun.Env.m_iSecurityLevel + 1);
				DialogResult oResult = OkOn(oRun, oCounter, delegate(SortedList oControls) { ((TextBox)oControls["m_otxt_rr20093"]).Text = "Doors"; });

				Assert.Equal(DialogResult.OK, oResult);
				Assert.Equal("Doors", oCounter.GetPropertyValue(oRun.Env.GetResource(20093)));
				// The state boxes were left empty because the user may not read them, yet OK keeps
				// the stored "Normal/Normal" instead of writing the empty boxes back.
				Assert.Equal("Normal/Normal", oCounter.GetPropertyValue(sState));
			}
		}

		[Fact]
		public void OkOnACounterConditionStoresTheComparatorAsItsValue()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// A new control's first child is its IF rule, and that rule's first child is its
				// counter condition.
				CTreeNode oCondition = oRun.Add(oRun.Node("NETWORK/PANEL/Logical_Grouping"), "CONTROL", 1).GetNode(0).GetNode(0);
				DialogResult oResult = OkOn(oRun, oCondition, delegate(SortedList oControls) { ((ComboBox)oControls["m_ocmb_Comp"]).SelectedItem = "Yes"; });

				Assert.Equal("CONDITION_COUNTER", oCondition.GetNodeName());
				Assert.Equal(DialogResult.OK, oResult);
				// Choosing "Yes" in the comparator box is stored as "1" in the condition's value
				// property, and the node stays a CONDITION_COUNTER.
				Assert.Equal("1", oCondition.GetPropertyValue(oRun.Env.GetResource(64611)));
			}
		}

		[Fact]
		public void OkOnTheCustomerInformationKeepsTheArchivedA6Entry()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oInfo = oRun.Node("NETWORK/PANEL/CUSTOMER_INFO");
				string sX400 = oRun.Env.GetResource(Resources.CustomerDialogX400Property);
				// The X400 property is a semicolon-separated list of KEY=value entries; PD-A4 is
				// the one the City box edits here, and PD-A6 is never touched by the dialog.
				oInfo.SetPropertyValue(sX400, "PD-O=ACME Corp;PD-A4=Springfield;PD-A6=Sector 7");
				DialogResult oResult = OkOn(oRun, oInfo, delegate(SortedList oControls) { ((TextBox)oControls["m_otxt_City"]).Text = "Shelbyville"; });
				SortedList oStored = new SortedList();
				// Parses the stored X400 string back into key/value pairs, so the check sees what
				// OK wrote, not what the boxes showed.
				new CMagicPanelSpecificHelperClass().GetCustomerDialogX400Information(oInfo, oStored);

				Assert.Equal(DialogResult.OK, oResult);
				Assert.Equal("Shelbyville", oStored["PD-A4"]);
				Assert.Equal("Sector 7", oStored["PD-A6"]);
			}
		}

		[Fact]
		public void OkOnAnRs232PortWithARemoteConnectionStoresATransferOnBoardOne()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				oRun.Add(oRun.Node("NETWORK/PANEL"), "IO_MODULE_RS232", 1);
				CTreeNode oPort = oRun.Add(oRun.Node("NETWORK/PANEL/IO_MODULE_RS232"), "RS232_PORT", 1);
				DialogResult oResult = OkOn(oRun, oPort, delegate(SortedList oControls)
				{
					((ComboBox)oControls["m_ocmb_ConnectedWith"]).SelectedItem = oRun.Env.GetResource(90331);
					((TextBox)oControls["m_otxti_ConnectionNumber"]).Text = "3";
				});

				Assert.Equal(DialogResult.OK, oResult);
				// The save value joins the SI type, the board ("1") and the connection number
				// typed in: "3" becomes MP_SI_TRANSFER.1.3.
				Assert.Equal("MP_SI_TRANSFER.1.3", new CBasicHelperClass().GetSaveValue(oRun.Env.GetResource(20065), oPort));
			}
		}

		[Fact]
		public void OkOnARemoteTransferSavesTheSubNumberTheUserEdits()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oTransfer = oRun.Add(oRun.Node("NETWORK/PANEL/Logical_Grouping/Panel_Communication"), "TRANSFER", 1);
				string sSubNumber = oRun.Env.GetResource(20012);
				oTransfer.SetPropertyValue(sSubNumber, "3");
				bool bEditable = false;
				DialogResult oResult = OkOn(oRun, oTransfer, delegate(SortedList oControls)
				{
					TextBox oBox = (TextBox)oControls["m_otxti_rr20012"];
					// Read while the dialog is open; a disabled box would mean the typed "4" could
					// not come from the user.
					bEditable = oBox.Enabled;
					oBox.Text = "4";
				});

				Assert.True(bEditable);
				Assert.Equal(DialogResult.OK, oResult);
				Assert.Equal("4", oTransfer.GetPropertyValue(sSubNumber));
			}
		}

		/// <summary>A rule event of a new status group under the panel's logical grouping.</summary>
		static CTreeNode StatusRule(CEditorRun oRun)
		{
			CTreeNode oLogical = oRun.Node("NETWORK/PANEL/Logical_Grouping");
			oRun.Add(oLogical, "STATUS_GROUP", 1);
			// The rule event is added under the status group found by name and then returned to
			// the caller.
			return oRun.Add(oLogical.GetNode("STATUS_GROUP"), "RULE_EVENT", 1);
		}

		[Fact]
		public void OkOnAGeneralAdministrationKeepsItForACommandAndMakesAnActivationOfASwitchOn()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oRule = StatusRule(oRun);
				CTreeNode oAdmin = oRun.Add(oRule, "GENERAL_ADMINISTRATION", 1);
				// Makes the node the tree's selected node and runs the single-click handling, as a
				// user click would, before its dialog is opened.
				oRun.View.m_otvMainTreeView.SelectedNode = oAdmin.LinkedTreeNode;
				oRun.NodeControl.TreeViewSingleClick();
				string sAction = oRun.Env.GetResource(20091);

				Assert.Equal(DialogResult.OK, OkOn(oRun, oAdmin, delegate(SortedList oControls) { ((ComboBox)oControls["m_ocmb_rr20091"]).SelectedItem = "Bypass"; }));
				// Keeping a command (Bypass) leaves the very same node object in the rule.
				Assert.Same(oAdmin, oRule.GetNode("GENERAL_ADMINISTRATION"));
				Assert.Equal("MP_CMD_BYPASS", oAdmin.GetPropertyValue(sAction));

				Assert.Equal(DialogResult.OK, OkOn(oRun, oAdmin, delegate(SortedList oControls) { ((ComboBox)oControls["m_ocmb_rr20091"]).SelectedItem = "Switchon"; }));
				// Switching to Switchon replaces the administration with an activation node, which
				// here ends up as the rule's last child.
				CTreeNode oAction = oRule.GetNode(oRule.m_iNoOfSubNodes - 1);
				Assert.Null(oRule.GetNode("GENERAL_ADMINISTRATION"));
				Assert.True(oAction.m_oDefaultNode.IsType("ACTIVATION_TYPE"));
				Assert.Equal("MP_ACT_SWITCHON", oAction.GetPropertyValue(sAction));
			}
		}

		[Fact]
		public void OkOnAStatusActionMadeAnAdministrationPutsTheAdministrationInItsPlace()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oRule = StatusRule(oRun);
				CTreeNode oAdmin = oRun.Add(oRule, "GENERAL_ADMINISTRATION", 1);
				CTreeNode oAction = oRule.GetNode("STATUS_ACTION");
				// Index recorded before OK, because the STATUS_ACTION node is replaced and can no
				// longer be looked up by name afterwards.
				int iPlace = oAction.m_iIndex;

				Assert.Equal(DialogResult.OK, OkOn(oRun, oAction, delegate(SortedList oControls) { ((ComboBox)oControls["m_ocmb_rr20091"]).SelectedItem = "Bypass"; }));
				Assert.Null(oRule.GetNode("STATUS_ACTION"));
				Assert.Equal("GENERAL_ADMINISTRATION", oRule.GetNode(iPlace).GetNodeName());
				// A new administration node takes the action's place; the administration added
				// earlier is not moved there.
				Assert.NotSame(oAdmin, oRule.GetNode(iPlace));
				// The view's tree node at the same index carries the new node as its Tag, so the
				// model and the TreeView agree after the swap.
				Assert.Same(oRule.GetNode(iPlace), oRule.LinkedTreeNode.Nodes[iPlace].Tag);
			}
		}

		[Fact]
		public void OkOnATriggerWhoseStatusActionIsMadeAnAdministrationPutsTheAdministrationInItsPlace()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oRule = StatusRule(oRun);
				CTreeNode oAdmin = oRun.Add(oRule, "GENERAL_ADMINISTRATION", 1);
				CTreeNode oTrigger = oRun.Add(oRule, "TRIGGER_STATE", 1);
				int iPlace = oRule.GetNode("STATUS_ACTION").m_iIndex;

				Assert.Equal(DialogResult.OK, OkOn(oRun, oTrigger, delegate(SortedList oControls)
				{
					ComboBox oAction = (ComboBox)oControls["m_ocmb_Action"];
					oAction.SelectedItem = "Bypass";
					// Setting SelectedItem from code does not raise SelectionChangeCommitted, so
					// the dialog's private handler is called directly to get the same follow-up as
					// a user's choice.
					CEditorRun.Call(oAction.FindForm(), "m_ocmb_Action_SelectionChangeCommitted");
				}));
				Assert.Null(oRule.GetNode("STATUS_ACTION"));
				Assert.Equal("GENERAL_ADMINISTRATION", oRule.GetNode(iPlace).GetNodeName());
				Assert.NotSame(oAdmin, oRule.GetNode(iPlace));
			}
		}

		[Fact]
		public void OkOnADow1171RefusesAMinimumOfZeroWhileItsCheckBoxIsTicked()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				oRun.Add(oRun.Node("NETWORK/PANEL"), "LSN300_MODULE", 1);
				oRun.Add(oRun.Node("NETWORK/PANEL/LSN300_MODULE"), "LSN_BUS", 1);
				CTreeNode oSensor = oRun.Add(oRun.Node("NETWORK/PANEL/LSN300_MODULE/LSN_BUS"), "DOW1171", 1);

				// With the box ticked and the minimum left at zero, OK is refused, the dialog
				// stays open and OkOn closes it, so the result is not OK.
				Assert.NotEqual(DialogResult.OK, OkOn(oRun, oSensor, delegate(SortedList oControls) { ((CheckBox)oControls["m_ochk_rr20048"]).Checked = true; }));
				// Nothing from the refused dialog is saved: the check box's property keeps ST_NO.
				Assert.Equal("ST_NO", new CBasicHelperClass().GetSaveValue(oRun.Env.GetResource(20048), oSensor));
				// The same tick with a minimum of 5 is accepted, and the minimum is stored.
				Assert.Equal(DialogResult.OK, OkOn(oRun, oSensor, delegate(SortedList oControls)
				{
					((CheckBox)oControls["m_ochk_rr20048"]).Checked = true;
					((TextBox)oControls["m_otxti_rr20018"]).Text = "5";
				}));
				Assert.Equal("5", oSensor.GetPropertyValue(oRun.Env.GetResource(20018)));
			}
		}

		[Fact]
		public void AFreeSensorAddedInTheZoneDialogJoinsTheZone()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				oRun.Add(oRun.Node("NETWORK/PANEL"), "LSN300_MODULE", 1);
				oRun.Add(oRun.Node("NETWORK/PANEL/LSN300_MODULE"), "LSN_BUS", 1);
				CTreeNode oSensor = oRun.Add(oRun.Node("NETWORK/PANEL/LSN300_MODULE/LSN_BUS"), "EN_SENSOR", 1);
				string sNumber = oRun.Env.GetResource(20005);
				// With number 0 the sensor is expected in the zone dialog's list of sensors not
				// assigned yet.
				oSensor.SetPropertyValue(sNumber, "0");
				CTreeNode oZone = oRun.Add(oRun.Node("NETWORK/PANEL/Logical_Grouping/Zones_Admin"), "Zone", 1);
				Control oListParent = null, oFrame = null;
				int iOffered = 0;
				DialogResult oResult = OkOn(oRun, oZone, delegate(SortedList oControls)
				{
					ListBox oFree = (ListBox)oControls["m_olst_NotAssigned"];
					oListParent = oFree.Parent;
					oFrame = (Control)oControls["m_ogrp_MainGroupBox"];
					// Only this sensor is expected on offer, so index 0 below is that sensor.
					iOffered = oFree.Items.Count;
					oFree.SelectedIndex = 0;
					((Button)oControls["m_obtn_Add"]).PerformClick();
				});
				ArrayList oPointOf = new ArrayList(), oCounted = new ArrayList();
				// Reads the sensors linked to the zone's POINT node, the way the zone's
				// connections are followed elsewhere.
				new CMagicPanelSpecificHelperClass().GetConnectedNodes(oZone.GetNode("POINT"), oPointOf, oRun.Env);
				// The overview report's count of the zone's sensors.
				new CMagicPanelSpecificHelperClass().GetListOfAssignedSensors(oZone, oCounted, false);

				// The lists sit in the frame the dialog enlarges, so they are drawn on top of it.
				Assert.Same(oFrame, oListParent);
				Assert.Equal(1, iOffered);
				Assert.Equal(DialogResult.OK, oResult);
				// Joining the zone gives the sensor the zone's number.
				Assert.Equal(oZone.GetPropertyValue(sNumber), oSensor.GetPropertyValue(sNumber));
				Assert.Same(oSensor, oPointOf[0]);
				Assert.Same(oSensor, Assert.Single(oCounted));
			}
		}

		[Fact]
		public void AnNsb100RelayShowsAndKeepsItsFeedbackWhenItsDialogIsOpenedAgain()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oModule = oRun.Add(oRun.Node("NETWORK/PANEL"), "NAK100", 1);
				// Two relays are added; the test works on the first one named NSB_RELAY.
				oRun.Add(oModule, "NSB_RELAY", 2);
				CTreeNode oRelay = oModule.GetNode("NSB_RELAY");
				string sFeedback = oRun.Env.GetResource(20089);
				bool bShown = false;
				Assert.Equal(DialogResult.OK, OkOn(oRun, oRelay, delegate(SortedList oControls) { ((CheckBox)oControls["m_ochk_rr20089"]).Checked = true; }));
				// The second run only reads the box and presses OK again, so it also shows that an
				// unchanged OK does not clear the feedback.
				Assert.Equal(DialogResult.OK, OkOn(oRun, oRelay, delegate(SortedList oControls) { bShown = ((CheckBox)oControls["m_ochk_rr20089"]).Checked; }));

				Assert.True(bShown);
				Assert.Equal("ST_YES", new CBasicHelperClass().GetSaveValue(sFeedback, oRelay));
			}
		}

		[Fact]
		public void ANacModuleOnTheUkMethodStaysASlaveWhenItsSlotNumberIsEdited()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oModule = oRun.Add(oRun.Node("NETWORK/PANEL"), "NAC_Module", 1);
				Assert.Equal(DialogResult.OK, OkOn(oRun, oModule, delegate(SortedList oControls)
				{
					((ComboBox)oControls["m_ocmb_rr62503"]).SelectedItem = "Uk";
					((TextBox)oControls["m_otxti_rr20008"]).Text = "3";
				}));

				// The slot number is saved while the other two properties keep ST_NO and "0" after
				// the Uk method is chosen.
				Assert.Equal("3", oModule.GetPropertyValue(oRun.Env.GetResource(20008)));
				Assert.Equal("ST_NO", new CBasicHelperClass().GetSaveValue(oRun.Env.GetResource(62506), oModule));
				Assert.Equal("0", oModule.GetPropertyValue(oRun.Env.GetResource(62504)));
			}
		}

		[Fact]
		public void ChannelActionsAreKeptHiddenSoReopeningTheDialogEditsThemInPlace()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oChannel = oRun.Add(oRun.Add(oRun.Node("NETWORK/PANEL/SCHEDULER"), "CHANNELS", 1), "CHANNEL", 1);
				CTreeNode oOn = oChannel.GetNode("ON_ACTION");
				string sShown = null;
				// Index 1 of the action box is the entry that reads "Ack", as the second dialog
				// shows.
				Assert.Equal(DialogResult.OK, OkOn(oRun, oChannel, delegate(SortedList oControls) { ((ComboBox)oControls["m_ocmb_Action"]).SelectedIndex = 1; }));
				Assert.Equal(DialogResult.OK, OkOn(oRun, oChannel, delegate(SortedList oControls) { sShown = ((ComboBox)oControls["m_ocmb_Action"]).Text; }));

				// The chosen action is held as a hidden sub node of ON_ACTION, so the visible
				// count stays 0.
				Assert.Equal(0, oOn.m_iNoOfSubNodes);
				// Still one hidden node after two OKs: reopening edits the existing action instead
				// of adding a second one.
				Assert.Equal(1, oOn.NoOfNonVisibleSubNodes);
				Assert.Equal("Ack", sShown);
			}
		}

		[Fact]
		public void GroupNumberingForwardLeavesASiblingOfAnotherSiTypeAlone()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oModule = oRun.Add(oRun.Node("NETWORK/PANEL"), "LED_MODULE", 1);
				oRun.Add(oModule, "LED_PORT_LED_MODULE", 3);
				int n = oModule.m_iNoOfSubNodes;
				string sType = oRun.Env.GetResource(20010), sNumber = oRun.Env.GetResource(20005);
				// The three ports just added are the last three sub nodes: current, a port of
				// another SI type, then the next port.
				CTreeNode oCurrent = oModule.GetNode(n - 3), oOther = oModule.GetNode(n - 2), oNext = oModule.GetNode(n - 1);
				oCurrent.SetPropertyValue(sType, "MP_SI_STATUS");
				oCurrent.SetPropertyValue(sNumber, "5");
				oOther.SetPropertyValue(sType, "MP_SI_HVAC");
				oOther.SetPropertyValue(sNumber, "7");
				oNext.SetPropertyValue(sType, "MP_SI_STATUS");
				oNext.SetPropertyValue(sNumber, "3");

				// Auto numbering from the current port: the next one element, by group address.
				BRATEZA.PanelConfig.MagicPanelGUI.CAutoNumber oAuto = new BRATEZA.PanelConfig.MagicPanelGUI.CAutoNumber(oRun.Env, null, oCurrent);
				oAuto.Show();
				((RadioButton)CEditorRun.Field(oAuto, "m_oradGroupAddress")).Checked = true;
				((RadioButton)CEditorRun.Field(oAuto, "m_orad_Next")).Checked = true;
				((CheckBox)CEditorRun.Field(oAuto, "m_ochk_AutoNumber")).Checked = true;
				ComboBox oCount = (ComboBox)CEditorRun.Field(oAuto, "m_ocmb_ElementCount");
				oCount.SelectedIndex = oCount.FindStringExact("1");
				// The private OK handler takes the options from the form's controls;
				// PerFormOperation then renumbers the nodes.
				CEditorRun.Call(oAuto, "m_obtn_Ok_Click");
				oAuto.PerFormOperation();

				Assert.Equal("7", oOther.GetPropertyValue(sNumber));
				Assert.Equal("6", oNext.GetPropertyValue(sNumber));
			}
		}
	}
}
