using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using BRATEZA.DataBaseManager;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelToolbar;
using BRATEZA.PanelConfig.PanelView;
using BRATEZA.PanelConfig.TransferToolMessages;
using MagicPanelStart;
using TransferTool;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The editor's communication jobs as its menu runs them (MagicPanelToolbar CCommunication through the
	/// operations manager, the MagicPanelCommunication dialogs) on an editor opened by the start, logged in to the
	/// TransferTool stand-in running in-process on a port of its own.
	/// </summary>
	public class EditorCommunicationJobTests : IDisposable
	{
		readonly string m_sFolder = Path.Combine(Path.GetTempPath(), "EditorCommunicationJobTests" + Guid.NewGuid().ToString("N"));
		readonly CTransferToolServer m_oServer;
		readonly CMagicPanelFrmPanelView m_oView;
		readonly CEnvironmentClass m_oEnv;
		readonly CMagicPanelCommunicationHandler m_oHandler;

		static object Field(object oObject, string sName)
		{
			return oObject.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oObject);
		}

		static CTreeNode FindNode(TreeNodeCollection oNodes, string sName)
		{
			foreach (TreeNode oNode in oNodes)
			{
				CTreeNode oFound = oNode.Tag is CTreeNode && ((CTreeNode)oNode.Tag).GetNodeName() == sName ? (CTreeNode)oNode.Tag : FindNode(oNode.Nodes, sName);
				if (oFound != null)
					return oFound;
			}
			return null;
		}

		/// <summary>
		/// A new panel opened as the start opens it, then what Connect does: the handler made and
		/// its objects created by CCommunication, the link, login and panel set as CConnect sets
		/// them for a direct link, and the TransferTool connection started on the stand-in's port.
		/// </summary>
		public EditorCommunicationJobTests()
		{
			m_oServer = new CTransferToolServer(Path.Combine(m_sFolder, "panel"));
			Assert.True(m_oServer.Start(0));
			CDatabaseManager.DatabasePath = Path.Combine(m_sFolder, "ObdeRia.db");
			CMagicPanelStart.FillRegistry();
			m_oView = CMagicPanelStart.OpenView(CMagicPanelStart.GetAccount("Jobs" + DateTime.Now.Ticks), new CMagicPanelStart());
			m_oEnv = (CEnvironmentClass)typeof(CGenericFrmPanelView).GetField("m_oEnv", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_oView);
			m_oView.Show();

			m_oHandler = new CMagicPanelCommunicationHandler(m_oEnv, 300, CEnvironmentClassKeys.CommunicationObject);
			m_oHandler.CreateAllObjects();
			CConnectionTypeProcessorTransferTool oProcessors = (CConnectionTypeProcessorTransferTool)m_oHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
			((CConnectMessageProcessor)oProcessors.GetMessageProcessor("1")).SetConnectString("ASYNC/COM:1,speed=115200,frame=8N1,flow=None,dtr=ON,rts=ON");
			CLoginMessageProcessor oLogin = (CLoginMessageProcessor)oProcessors.GetMessageProcessor("3");
			oLogin.LoginID = CTransferToolUserNodeHelperClass.DefaultIDDirect.ToString();
			oLogin.Passcode = CPanel.DEFAULT_PASSCODE;
			oLogin.CallBackNo = "";
			CMagicPanelCommunicationHandler.DirectConnection = true;
			m_oHandler.PanelConnectedTo = FindNode(m_oView.m_otvMainTreeView.Nodes, "PANEL");
			m_oHandler.GetPhysicalConnection(MessageHandlerTypes.TransferTool).InitPhysicalConnection(m_oServer.Port, IPAddress.Loopback);
			m_oHandler.StartTimer();
			for (int i = 0; i < 200 && !m_oHandler.LoggedIn; i++)
				System.Threading.Thread.Sleep(50);
			Assert.True(m_oHandler.LoggedIn);
			// The quiet GetConfigInfo that follows the login comes back before a job starts.
			System.Threading.Thread.Sleep(1000);
		}

		public void Dispose()
		{
			m_oHandler.StopCommunication();
			m_oView.Dispose();
			m_oServer.Stop();
			CDatabaseManager.DatabasePath = null;
			Directory.Delete(m_sFolder, true);
		}

		/// <summary>
		/// Presses the job's button; while its dialogs are open, oAct is called on each open form
		/// until it returns true (it closes or answers the dialog the job waits on); message boxes
		/// after that are acknowledged.
		/// </summary>
		void RunJob(string sTag, Func<Form, bool> oAct)
		{
			Run(sTag, () => ((CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl)).ProcessToolBarButtonPress(sTag, m_oView.Menu, (ToolBar)Field(m_oView, "m_oToolBar")), oAct);
		}

		/// <summary>
		/// Runs oStart (a job's button or a click in its window) with oAct watching its dialogs.
		/// </summary>
		void Run(string sWhat, Action oStart, Func<Form, bool> oAct)
		{
			bool bDone = false;
			Timer oWatch = new Timer();
			DateTime oGiveUp = DateTime.Now.AddSeconds(60);
			oWatch.Interval = 200;
			oWatch.Tick += delegate
			{
				if (DateTime.Now > oGiveUp)
				{
					foreach (Form oForm in Application.OpenForms.Cast<Form>().Where(f => f != m_oView).ToArray())
						oForm.Close();
					return;
				}
				foreach (Form oForm in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (!oForm.Visible || oForm == m_oView)
						continue;
					if (!bDone)
						bDone = oAct(oForm);
					else if (oForm.GetType().Name == "MessageBoxForm")
						oForm.DialogResult = DialogResult.OK;
				}
			};
			oWatch.Start();
			oStart();
			oWatch.Stop();
			Assert.True(bDone, sWhat + ": the job did not come to its end");
		}

		static void WaitFor(Func<bool> oCondition)
		{
			for (DateTime oGiveUp = DateTime.Now.AddSeconds(30); !oCondition() && DateTime.Now < oGiveUp; System.Threading.Thread.Sleep(50))
				Application.DoEvents();
			Assert.True(oCondition());
		}

		/// <summary>
		/// Get config info: the reply's table of the panel's configurations is shown in the
		/// information dialog (the connected panel's hidden ConfigInfo node takes the active one).
		/// </summary>
		[Fact]
		public void GetConfigInfoShowsTheConfigurationsOfThePanel()
		{
			DataTable oShown = null;
			RunJob(MagicPanelSpecificButtonTags.GetConfig, oForm =>
			{
				if (!(oForm is CConfigFirmwareInfo))
					return false;
				oShown = (DataTable)Field(oForm, "m_oDataTable");
				oForm.Close();
				return true;
			});
			Assert.Single(oShown.Rows.Cast<DataRow>());
			Assert.Contains("Factory default", oShown.Rows[0].ItemArray);
		}

		/// <summary>
		/// Full auto-detection: topology, module list, a passport per module and LSN detection per
		/// LSN module; OK puts the panel's modules into the tree.
		/// </summary>
		[Fact]
		public void FullAutoDetectionPutsThePanelsModulesIntoTheTree()
		{
			int iPassports = 0;
			RunJob(MagicPanelSpecificButtonTags.FullAutoDet_With_Redunt_LSN, oForm =>
			{
				if (oForm.GetType().Name == "MessageBoxForm")
				{
					oForm.DialogResult = DialogResult.OK;
					return false;
				}
				// Done when the form shows the end of the run: every LED green, nothing in progress.
				if (!(oForm is CAutoDetection) || ((Panel)Field(oForm, "m_oREDLED1")).BackColor != System.Drawing.Color.Green
					|| ((Panel)Field(oForm, "m_oREDLED4")).BackColor != System.Drawing.Color.Green || ((StatusBarPanel)Field(oForm, "m_oCurrentlyProcessing")).Text != "")
					return false;
				iPassports = ((System.Collections.ArrayList)Field(oForm, "m_oModulesWithPassport")).Count;
				((Button)Field(oForm, "m_oOk")).PerformClick();
				return true;
			});
			Assert.Equal(3, iPassports);
			Assert.NotNull(FindNode(m_oView.m_otvMainTreeView.Nodes, "LSN300_MODULE"));
			Assert.NotNull(FindNode(m_oView.m_otvMainTreeView.Nodes, "LSN1500_MODULE"));
		}
		/// <summary>
		/// Switch config: the chooser lists the panel's configurations; the one picked is active
		/// after the next reboot (no reboot asked for here).
		/// </summary>
		[Fact]
		public void SwitchConfigChoosesAmongThePanelsConfigurations()
		{
			m_oServer.Panel.StoreConfig("Site.bin", new byte[] { 1, 2, 3 }, 2, "op");
			int iChoices = 0;
			RunJob(MagicPanelSpecificButtonTags.SwitchConfig, oForm =>
			{
				if (oForm is CSwitchConfigFirmware)
				{
					ComboBox oSwitchTo = (ComboBox)Field(oForm, "m_oSwitchToComboBox");
					iChoices = oSwitchTo.Items.Count;
					oSwitchTo.SelectedIndex = oSwitchTo.Items.Count - 1;
					((CheckBox)Field(oForm, "m_oRebootPanel")).Checked = false;
					((Button)Field(oForm, "m_oOk")).PerformClick();
					return false;
				}
				// The success message ends the job.
				if (oForm.GetType().Name != "MessageBoxForm")
					return false;
				oForm.DialogResult = DialogResult.OK;
				return true;
			});
			Assert.Equal(2, iChoices);
			Assert.Equal("1", File.ReadAllLines(Path.Combine(Path.Combine(m_sFolder, "panel"), "panel.txt"))[0].Split('|')[4]);
		}

		/// <summary>
		/// Reboot with a timeout out of range: the error is shown and the dialog stays open for
		/// another value (cancelled here, so no reboot is sent).
		/// </summary>
		[Fact]
		public void RebootDialogStaysOpenAfterAnOutOfRangeTimeout()
		{
			bool bTyped = false, bError = false, bStayed = false;
			RunJob(MagicPanelSpecificButtonTags.Reboot, oForm =>
			{
				if (oForm is CRebootPanel && !bTyped)
				{
					bTyped = true;
					((TextBox)Field(oForm, "m_otxt_RebootTime")).Text = "70000";
					oForm.BeginInvoke((Action)((Button)Field(oForm, "m_ocmdOK")).PerformClick);
				}
				else if (oForm.GetType().Name == "MessageBoxForm")
				{
					bError = true;
					oForm.DialogResult = DialogResult.OK;
				}
				else if (oForm is CRebootPanel && bError)
				{
					bStayed = true;
					((Button)Field(oForm, "m_ocmdCancel")).PerformClick();
					return true;
				}
				return false;
			});
			Assert.True(bStayed);
		}

		/// <summary>
		/// Transform: once the TransformerTool's versions are in, OK saves the open configuration
		/// and turns it into the panel's binary form, listed as generated; a double-click on the
		/// row shows the tool's log.
		/// </summary>
		[Fact]
		public void TransformListsTheImageAndShowsItsLog()
		{
			((CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl)).ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.Transform, m_oView.Menu, (ToolBar)Field(m_oView, "m_oToolBar"));
			Form oTool = Application.OpenForms.Cast<Form>().First(f => f is CTransformerToolEXE);
			ListBox oResults = (ListBox)Field(oTool, "m_oResults");
			string sLog = null;
			try
			{
				WaitFor(() => ((Button)Field(oTool, "m_obtn_ok")).Enabled);
				m_oEnv.m_bConfigFileChanged = true;
				((Button)Field(oTool, "m_obtn_ok")).PerformClick();
				WaitFor(() => oResults.Items.Count > 0);
				oResults.SelectedIndex = 0;
				Run("log", () => oTool.GetType().GetMethod("m_oResults_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oTool, new object[] { null, null }), oForm =>
				{
					if (!(oForm is CFileViewer))
						return false;
					sLog = ((RichTextBox)Field(oForm, "m_oRichTextBox")).Text;
					oForm.Close();
					return true;
				});
			}
			finally
			{
				oTool.Close();
			}
			Assert.Equal(((CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl)).FullPathFileName + "\t" + m_oEnv.GetResource((int)ToolbarResource.RESOURCE.IMAGE_GENERATED), oResults.Items[0]);
			Assert.Contains("finished without errors", sLog);
		}

		/// <summary>
		/// Send/receive: the open configuration is sent (the TransformerTool turns it into the
		/// panel's binary form, which is downloaded) and, the panel restarted, received
		/// (uploaded, turned back into XML and, answered yes, loaded): the tree after the
		/// receive is the one that was sent.
		/// </summary>
		[Fact]
		public void ReceivedConfigurationIsTheOneSent()
		{
			CTreeNode oPanel = FindNode(m_oView.m_otvMainTreeView.Nodes, "PANEL");
			string sSent = Shape(m_oView.m_otvMainTreeView.Nodes);
			SendRecv("m_oRadio3");
			// What was sent becomes active when the panel restarts.
			m_oServer.Panel.Reboot();
			SendRecv("m_oRadio1");
			Assert.NotSame(oPanel, FindNode(m_oView.m_otvMainTreeView.Nodes, "PANEL"));
			Assert.Equal(sSent, Shape(m_oView.m_otvMainTreeView.Nodes));
		}

		static string Shape(TreeNodeCollection oNodes)
		{
			return string.Concat(oNodes.Cast<TreeNode>().Select(n => "(" + n.Text + Shape(n.Nodes) + ")"));
		}

		/// <summary>
		/// Send/receive with the option given (no reboot after it), once the TransformerTool's
		/// versions are in; the consistency check is taken as it is, the result dialogs are answered yes, and the
		/// job's message (or loading what was received) ends it.
		/// </summary>
		void SendRecv(string sOption)
		{
			bool bStarted = false;
			RunJob(MagicPanelSpecificButtonTags.SendRecv, oForm =>
			{
				if (oForm is CSendRecv && ((Button)Field(oForm, "m_oOK")).Enabled && !bStarted)
				{
					bStarted = true;
					((RadioButton)Field(oForm, sOption)).Checked = true;
					((CheckBox)Field(oForm, "m_oRebootAfterDownLoad")).Checked = false;
					// Clicked after this tick: the transfer's dialogs come up inside the click.
					oForm.BeginInvoke((Action)((Button)Field(oForm, "m_oOK")).PerformClick);
				}
				else if (oForm.GetType().Name == "CMagicPanelConsistencyCheckResults")
					((Button)Field(oForm, "m_oOK")).PerformClick();
				else if (oForm is CBinaryTransformResult || oForm is CXMLTransformResult)
				{
					oForm.DialogResult = DialogResult.Yes;
					return oForm is CXMLTransformResult;
				}
				else if (oForm.GetType().Name == "MessageBoxForm")
				{
					oForm.DialogResult = DialogResult.OK;
					return true;
				}
				return false;
			});
		}

		/// <summary>
		/// Disconnect, confirmed: Logout and Disconnect go out and the editor is no longer logged in.
		/// </summary>
		[Fact]
		public void DisconnectLogsOutOfThePanel()
		{
			RunJob(MagicPanelSpecificButtonTags.Disconnect, oForm =>
			{
				if (oForm.GetType().Name != "MessageBoxForm")
					return false;
				oForm.DialogResult = DialogResult.Yes;
				return !m_oHandler.LoggedIn;
			});
			Assert.False(m_oHandler.LoggedIn);
		}

		/// <summary>
		/// Disconnect when the logout is refused (the panel was given another number): after the
		/// confirmation one message, kept open past a countdown tick, ends the job; no second one.
		/// </summary>
		[Fact]
		public void RefusedLogoutShowsOneMessage()
		{
			m_oServer.Panel.PanelNumber = 2;
			// The TransferTool's error is not shown: its dialog would run on the receive thread.
			CConnectionTypeProcessorTransferTool oProcessors = (CConnectionTypeProcessorTransferTool)m_oHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool);
			((CTransferToolMessageProcessor)oProcessors.GetMessageProcessor(((byte)MessageTypes.Logout).ToString())).ShowErrors = false;
			List<Form> oMessages = new List<Form>();
			DateTime oShown = DateTime.MaxValue;
			RunJob(MagicPanelSpecificButtonTags.Disconnect, oForm =>
			{
				if (oForm.GetType().Name != "MessageBoxForm")
					return false;
				if (!oMessages.Contains(oForm))
					oMessages.Add(oForm);
				if (oMessages.Count == 1)
					oForm.DialogResult = DialogResult.Yes;
				else if (oShown == DateTime.MaxValue)
					oShown = DateTime.Now;
				else if (DateTime.Now > oShown.AddSeconds(2))
				{
					oForm.DialogResult = DialogResult.OK;
					return true;
				}
				return false;
			});
			Assert.Equal(2, oMessages.Count);
		}
	}
}
