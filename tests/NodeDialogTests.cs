using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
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
				string sShownValue = null;
				Timer oUser = new Timer();
				oUser.Interval = 200;
				oUser.Tick += delegate
				{
					foreach(Form oForm in Application.OpenForms)
					{
						if(oForm is CNodeDialog && oForm.Visible)
						{
							oUser.Stop();
							TextBox oBox = (TextBox)((SortedList)CEditorRun.Field(oForm, "m_oControlList"))["m_otxt_rr20005"];
							sShownValue = oBox.Text;
							oBox.Text = "7";
							((Button)oForm.AcceptButton).PerformClick();
							return;
						}
					}
				};
				oUser.Start();
				DialogResult oResult = oRun.NodeControl.ShowDialogFor(oNetwork);
				oUser.Stop();

				Assert.Equal("NETWORK.resx", oNetwork.UsedRESXfile);
				Assert.Equal("1", sShownValue);
				Assert.Equal(DialogResult.OK, oResult);
				Assert.Equal("7", oNetwork.GetPropertyValue(sNumber));
			}
		}
	}
}
