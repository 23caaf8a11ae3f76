using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using Xunit;

namespace Tests
{
	/// <summary>
	/// OK on an IO module input's dialog: the usage type chosen in the dialog decides the input's
	/// SI type (CIOModuleInput.cmdOK_Click, then CIOModuleInputDependency on the update).
	/// </summary>
	public class NodeDialogDependencyTests
	{
		[Fact]
		public void OkWithUsageTypeInputMakesTheIoInputAnInput()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oIoModule = oRun.Add(oRun.Node("NETWORK/PANEL"), "IO_MODULE_IOPORTS", 1);
				CTreeNode oInput = oIoModule.GetNode("IO_MODULE_INPUT");
				string sSiType = oRun.Env.GetResource(20010);
				Assert.Equal("MP_SI_POINT", oInput.GetPropertyValue(sSiType));
				DialogResult oResult = NodeDialogTests.OkOn(oRun, oInput, delegate(SortedList oControls)
				{
					((ComboBox)oControls["m_ocmb_rr20059"]).SelectedItem = "Input";
				});

				Assert.Equal(DialogResult.OK, oResult);
				Assert.Equal("MP_SI_INPUT", oInput.GetPropertyValue(sSiType));
			}
		}

		/// <summary>
		/// A new control gets its default rule (CDefaultRules.CounterOneRule): an IF rule with a
		/// counter condition and the control's action, then the default ELSE rule with the action
		/// only (CStateDependentRules.OnAfterAddition).
		/// </summary>
		[Fact]
		public void AddingAControlBuildsItsDefaultIfAndElseRules()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oControl = oRun.Add(oRun.Node("NETWORK/PANEL/Logical_Grouping"), "CONTROL", 1);
				CTreeNode oIf = oControl.GetNode(0);
				CTreeNode oElse = oControl.GetNode(1);

				Assert.Equal(2, oRun.Count(oControl, "RULE_STATE"));
				Assert.Equal("CONDITION_COUNTER", oIf.GetNode(0).GetNodeName());
				Assert.Equal("1", oIf.GetNode(0).GetPropertyValue(oRun.Env.GetResource(64607)));
				Assert.Equal("CONTROL_ACTION", oIf.GetNode(1).GetNodeName());
				Assert.Equal(1, oElse.m_iNoOfSubNodes);
				Assert.Equal("CONTROL_ACTION", oElse.GetNode(0).GetNodeName());
				Assert.Equal(oRun.Env.GetResource(84618), oElse.m_sDisplayName);
			}
		}

		/// <summary>
		/// OK on a counter's dialog that gives the unnumbered counter (number 0) a number: condition
		/// counters that point at no counter (number 0) keep pointing at none
		/// (CGenericSIDependency.OnUpdateOfProperties).
		/// </summary>
		[Fact]
		public void NumberingACounterLeavesUnassignedConditionCountersAlone()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oGrouping = oRun.Node("NETWORK/PANEL/Logical_Grouping");
				CTreeNode oCounter = oRun.Add(oGrouping, "COUNTER", 1);
				CTreeNode oCondition = oRun.Add(oGrouping, "CONTROL", 1).GetNode(0).GetNode(0);
				string sTarget = oRun.Env.GetResource(64607);
				oCounter.SetPropertyValue(oRun.Env.GetResource(20005), "0");
				oCondition.SetPropertyValue(sTarget, "0");
				DialogResult oResult = NodeDialogTests.OkOn(oRun, oCounter, delegate(SortedList oControls)
				{
					((TextBox)oControls["m_otxti_rr20005"]).Text = "9";
				});

				Assert.Equal(DialogResult.OK, oResult);
				Assert.Equal("9", oCounter.GetPropertyValue(oRun.Env.GetResource(20005)));
				Assert.Equal("CONDITION_COUNTER", oCondition.GetNodeName());
				Assert.Equal("0", oCondition.GetPropertyValue(sTarget));
			}
		}
	}
}
