/*
 * Opens an editor on a new panel inside a scratch folder made for each run, then drives its
 * configuration-template dialogs by reflection. The CEditorRun constructor sets the database path
 * and registry, starts a timer that answers message boxes, and runs INIT and then INIT_OVER on the
 * view. Only after that does it move the templates folder and options file into the scratch
 * folder. Tests add nodes through Add, run dialog handlers through Field and Call, and read
 * results back through the environment's XML reader. Dispose turns off the save confirmation and
 * clears the changed flag before disposing the view, then deletes the scratch folder.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BRATEZA.DataBaseManager;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.ConfigControl;
using BRATEZA.PanelConfig.PanelView;
using MagicPanelStart;
using Xunit;

namespace Tests
{
	/// <summary>
	/// An editor opened the way MagicPanelStart opens it, on a new panel, with its templates folder
	/// and options file moved to a scratch folder made for the run; message boxes are answered Yes/OK.
	/// </summary>
	internal class CEditorRun : IDisposable
	{
		/// <summary>
		/// Field and Call use these flags so that private, protected and public instance members
		/// can all be reached.
		/// </summary>
		public const BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
		public CMagicPanelFrmPanelView View;
		public CEnvironmentClass Env;
		public CGenericNodeControl NodeControl;
		/// <summary>
		/// A new GUID for each run keeps runs from sharing template files, the database or the
		/// options copy.
		/// </summary>
		public string Scratch = Path.Combine(Path.GetTempPath(), "EditorRun-" + Guid.NewGuid());
		/// <summary>
		/// This is a Windows Forms timer, so Tick runs on the UI thread and only while messages are
		/// pumped, such as inside a modal box's loop or Application.DoEvents.
		/// </summary>
		private Timer m_oBoxTimer = new Timer();

		public CEditorRun() : this(null)
		{
		}

		public CEditorRun(SortedList oExtraAttributes)
		{
			Directory.CreateDirectory(Scratch);
			// The path is set before FillRegistry and GetAccount so that the account row is
			// written to the scratch database.
			CDatabaseManager.DatabasePath = Path.Combine(Scratch, "ObdeRia.db");
			CMagicPanelStart.FillRegistry();
			// The timer starts before the view exists, so a box shown during INIT is also
			// answered, checking every 200 ms.
			m_oBoxTimer.Interval = 200;
			m_oBoxTimer.Tick += new EventHandler(AnswerBox);
			m_oBoxTimer.Start();
			View = new CMagicPanelFrmPanelView("1033");
			SortedList oAttributes = new SortedList();
			oAttributes["CallbackBrateZaMain"] = new CMagicPanelStart();
			// The Ticks suffix gives every run a new account name, so the panel always starts new.
			oAttributes["ACCOUNT_INFORMATION"] = CMagicPanelStart.GetAccount("J3_" + DateTime.Now.Ticks);
			// The cast makes the boxed value a short rather than an int.
			oAttributes["READ_WRITE_MODE_OF_OPERATION"] = (short)0;
			// Extra attributes are copied last, so an extra key that matches one of the three
			// above replaces it.
			if(oExtraAttributes != null)
				foreach(DictionaryEntry oEntry in oExtraAttributes)
					oAttributes[oEntry.Key] = oEntry.Value;
			// The && skips INIT_OVER when INIT returns false; in either failing case the assert
			// fails.
			Assert.True(View.bModify("INIT", oAttributes) && View.bModify("INIT_OVER", oAttributes));
			Env = (CEnvironmentClass)Field(View, "m_oEnv");
			NodeControl = (CGenericNodeControl)Field(View, "m_oNodeControl");
			// The path is redirected after INIT, so templates written in this run go to the
			// scratch folder; the folder itself is created a few steps below.
			Env.TemplatesFullPath = Path.Combine(Scratch, "PANELTYPE_48") + "\\";
			// The copy is taken from the file INIT chose, before the path is swapped, so the run
			// edits a copy and never the original file.
			File.Copy(Env.m_sOptionsFileName, Path.Combine(Scratch, "MagicPanel.opt"));
			Env.m_sOptionsFileName = Path.Combine(Scratch, "MagicPanel.opt");
			Directory.CreateDirectory(Path.Combine(Scratch, "PANELTYPE_48"));
			View.Show();
			// Lets the shown view handle its pending messages before the test drives it.
			Application.DoEvents();
		}

		/// <summary>
		/// Each tick closes at most one form, the first whose type name contains "MessageBox",
		/// setting its result to Yes. Forms with other names stay open.
		/// </summary>
		private void AnswerBox(object sender, EventArgs e)
		{
			foreach(Form oForm in Application.OpenForms)
			{
				if(oForm.GetType().Name.IndexOf("MessageBox") >= 0)
				{
					oForm.DialogResult = DialogResult.Yes;
					oForm.Close();
					return;
				}
			}
		}

		/// <summary>
		/// Walks from the runtime type up through its base types, because GetField with these flags
		/// does not return private fields declared on a base class. Returns null if no type in the
		/// chain declares the field.
		/// </summary>
		public static object Field(object o, string sName)
		{
			for(Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(sName, ANY);
				if(f != null)
					return f.GetValue(o);
			}
			return null;
		}

		/// <summary>
		/// Looks up the handler on the runtime type only and invokes it with a null sender. An
		/// unknown name ends in a NullReferenceException.
		/// </summary>
		public static void Call(object o, string sHandler)
		{
			o.GetType().GetMethod(sHandler, ANY).Invoke(o, new object[] { null, EventArgs.Empty });
		}

		public static void Click(object oForm, string sMenuItem)
		{
			((MenuItem)Field(oForm, sMenuItem)).PerformClick();
		}

		/// <summary>
		/// The path starts below the first entry of the node control's sub-node list. For example,
		/// "NETWORK/PANEL" takes two GetNode steps from that entry.
		/// </summary>
		public CTreeNode Node(string sPath)
		{
			CTreeNode oNode = (CTreeNode)((ArrayList)Field(NodeControl, "m_oSubNodes"))[0];
			foreach(string sName in sPath.Split('/'))
				oNode = oNode.GetNode(sName);
			return oNode;
		}

		/// <summary>Adds iCount nodes of a type below a node, as the list-view drop does.</summary>
		public CTreeNode Add(CTreeNode oBelow, string sNodeName, int iCount)
		{
			CAddition oAddition = (CAddition)Env.GetObject(CEnvironmentClassKeys.AdditionObject);
			ArrayList oAdded = new ArrayList();
			// New nodes are inserted at index m_iNoOfSubNodes, which is after the existing
			// children. oAdded collects every node the call creates, including children that the
			// new nodes bring with them.
			Assert.True(oAddition.AddNodes(oBelow, oBelow.LinkedTreeNode, (CDefaultNode)Env.m_oDefaultNodesTable[sNodeName], iCount, true, oBelow.m_iNoOfSubNodes, true, oAdded));
			// Scanning backwards returns the last added node of the requested type; with iCount 3,
			// that is the third. The loop has no lower bound, so it needs at least one match in
			// oAdded.
			for(int i = oAdded.Count - 1; ; i--)
				if(((CTreeNode)oAdded[i]).GetNodeName() == sNodeName)
					return (CTreeNode)oAdded[i];
		}

		/// <summary>
		/// Counts only direct children with that name, not deeper descendants.
		/// </summary>
		public int Count(CTreeNode oBelow, string sNodeName)
		{
			int iCount = 0;
			for(int i = 0; i < oBelow.m_iNoOfSubNodes; i++)
				if(oBelow.GetNode(i).GetNodeName() == sNodeName)
					iCount++;
			return iCount;
		}

		public void Dispose()
		{
			// These two settings are made before the view is disposed, so disposal is not held up
			// by a save confirmation.
			Env.AttachObject(CEnvironmentClassKeys.NoNeedToShowConfirmation, CEnvironmentClassKeys.NoNeedToShowConfirmation);
			Env.m_bConfigFileChanged = false;
			View.Dispose();
			m_oBoxTimer.Stop();
			// An IOException, such as one from a file still held open, is ignored so that it does
			// not change the test's result.
			try { Directory.Delete(Scratch, true); } catch(IOException) { }
		}
	}

	/// <summary>
	/// Configuration templates: rules copied from a logical node into a template, applied to
	/// another, exported and imported.
	/// </summary>
	public class EditorTemplateTests
	{
		[Fact]
		public void RulesCopiedToATemplateAreAppliedToAnotherLogicalNode()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oGrouping = oRun.Node("NETWORK/PANEL/Logical_Grouping");
				CTreeNode oSource = oRun.Add(oGrouping, "PAS", 1);
				oRun.Add(oSource, "RULE_EVENT", 2);
				CTreeNode oTarget = oRun.Add(oGrouping, "HVAC", 1);

				// Context menu "copy to template" (93570) on the source.
				CAddNewTemplate oCopy = new CAddNewTemplate(oRun.Env);
				// The dialog copies from MainTreeNode, so it must be set before Show.
				oCopy.MainTreeNode = oSource;
				oCopy.Show();
				((TextBox)CEditorRun.Field(oCopy, "m_otxt_TemplateName")).Text = "TWO EVENTS";
				((RadioButton)CEditorRun.Field(oCopy, "m_orad_WhereEverPossible")).Checked = true;
				CEditorRun.Call(oCopy, "m_oOk_Click");

				// Context menu "apply template" (93571) on the target.
				CManageTemplates oApply = new CManageTemplates(oRun.Env);
				oApply.MainTreeNode = oTarget;
				oApply.Show();
				// Exactly one template is listed, because the templates folder is the new, empty
				// scratch folder.
				Assert.Equal(1, ((ListBox)CEditorRun.Field(oApply, "m_olst_AvailableTemplates")).Items.Count);
				CEditorRun.Call(oApply, "m_oAdd_Click");
				oApply.Close();

				SortedList oTemplates = null;
				((CXMLReadWrite)oRun.Env.GetObject(CEnvironmentClassKeys.XMLReadWrite)).GetAllTemplates(ref oTemplates);
				Assert.Equal("TWO EVENTS", ((CConfigTemplateInfo)oTemplates["TWO EVENTS"]).RelativeFileName);
				// Two RULE_EVENT nodes match the two added under the source.
				Assert.Equal(2, oRun.Count(oTarget, "RULE_EVENT"));
				Assert.True(oRun.Env.m_bConfigFileChanged);
			}
		}

		[Fact]
		public void ExportedTemplatesImportIntoAnotherTemplatesFolder()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oSource = oRun.Add(oRun.Node("NETWORK/PANEL/Logical_Grouping"), "PAS", 1);
				oRun.Add(oSource, "RULE_STATE", 1);
				CXMLReadWrite oXML = (CXMLReadWrite)oRun.Env.GetObject(CEnvironmentClassKeys.XMLReadWrite);
				// The template holds only the source's last child, the RULE_STATE just added.
				oXML.AddNewTemplate("STATE RULE", ApplicableForAll(), "", "", "one state rule", oSource,
					new CTreeNode[] { oSource.GetNode(oSource.m_iNoOfSubNodes - 1) }, null);
				string sExport = Path.Combine(oRun.Scratch, "Exported.xml");

				CTemplateExportFeature oExport = new CTemplateExportFeature(oRun.Env);
				oExport.Show();
				((TextBox)CEditorRun.Field(oExport, "m_otxt_ExportTo")).Text = sExport;
				CEditorRun.Call(oExport, "m_obtn_SelectAll_Click");
				CEditorRun.Call(oExport, "m_obtn_Export_Click");

				// Another panel type's (empty) folder takes the import.
				oRun.Env.TemplatesFullPath = Path.Combine(oRun.Scratch, "Imported") + "\\";
				Directory.CreateDirectory(Path.Combine(oRun.Scratch, "Imported"));
				CTemplateImportFeature oImport = new CTemplateImportFeature(oRun.Env);
				oImport.Show();
				((TextBox)CEditorRun.Field(oImport, "textBox1")).Text = sExport;
				CEditorRun.Call(oImport, "m_obtn_Import_Click");

				SortedList oTemplates = null;
				oXML.GetAllTemplates(ref oTemplates);
				ArrayList oNodes = new ArrayList();
				oXML.ReadTemplate(oSource, oNodes, "STATE RULE");
				Assert.Contains("<TEMPLATES_EXPORT_FEATURE_RPS>", File.ReadAllText(sExport));
				Assert.Equal("one state rule", ((CConfigTemplateInfo)oTemplates["STATE RULE"]).Description);
				Assert.Equal("RULE_STATE", ((CTreeNode)oNodes[0]).GetNodeName());
			}
		}

		[Fact]
		public void ATemplateWhoseTriggerTargetIsNotInThePanelGoesThroughTheInvalidTemplatesDialog()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oGrouping = oRun.Node("NETWORK/PANEL/Logical_Grouping");
				CTreeNode oSource = oRun.Add(oGrouping, "PAS", 1);
				CTreeNode oRule = oRun.Add(oSource, "RULE_EVENT", 1);
				CTreeNode oTrigger = oRun.Add(oRule, "TRIGGER_STATE", 1);
				// The assertion at the end checks that this value, "77", reaches the target
				// unchanged.
				oTrigger.SetPropertyValue(oRun.Env.GetResource(64556), "77");
				CXMLReadWrite oXML = (CXMLReadWrite)oRun.Env.GetObject(CEnvironmentClassKeys.XMLReadWrite);
				oXML.AddNewTemplate("FOREIGN TRIGGER", ApplicableForAll(), "", "", "", oSource, new CTreeNode[] { oRule }, null);
				CTreeNode oTarget = oRun.Add(oGrouping, "HVAC", 1);

				// The invalid-templates dialog lists the trigger; OK takes the template as it is.
				int iListed = -1;
				// Checks every 100 ms for the invalid-templates dialog and reads its row count
				// before pressing OK. The CEditorRun timer keeps running but only closes
				// MessageBox forms.
				Timer oTimer = new Timer();
				oTimer.Interval = 100;
				oTimer.Tick += delegate
				{
					foreach(Form oForm in Application.OpenForms)
					{
						if(oForm is CInvalidTemplates)
						{
							oTimer.Stop();
							iListed = ((System.Data.DataView)CEditorRun.Field(oForm, "m_oDataView")).Count;
							CEditorRun.Call(oForm, "m_obtn_Ok_Click");
							return;
						}
					}
				};
				oTimer.Start();
				CManageTemplates oApply = new CManageTemplates(oRun.Env);
				oApply.MainTreeNode = oTarget;
				oApply.Show();
				CEditorRun.Call(oApply, "m_oAdd_Click");
				// Stopped once the handler returns, so no later dialog is touched.
				oTimer.Stop();
				oApply.Close();

				Assert.Equal(1, iListed);
				Assert.Equal(1, oRun.Count(oTarget, "RULE_EVENT"));
				Assert.Equal("77", oTarget.GetNode(oTarget.m_iNoOfSubNodes - 1).GetNode("TRIGGER_STATE").GetPropertyValue(oRun.Env.GetResource(64556)));
			}
		}

		[Fact]
		public void DeletingTheLastTemplateRemovesItsFileAndClosesTheDialog()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oSource = oRun.Add(oRun.Node("NETWORK/PANEL/Logical_Grouping"), "PAS", 1);
				CTreeNode oRule = oRun.Add(oSource, "RULE_EVENT", 1);
				CXMLReadWrite oXML = (CXMLReadWrite)oRun.Env.GetObject(CEnvironmentClassKeys.XMLReadWrite);
				oXML.AddNewTemplate("OLD", ApplicableForAll(), "", "", "", oSource, new CTreeNode[] { oRule }, null);
				// The file is named after the template and placed in the PANELTYPE_48 folder that
				// CEditorRun set up.
				string sFile = Path.Combine(Path.Combine(oRun.Scratch, "PANELTYPE_48"), "OLD.xml");
				Assert.True(File.Exists(sFile));

				CManageTemplates oManage = new CManageTemplates(oRun.Env);
				oManage.MainTreeNode = oSource;
				oManage.Show();
				CEditorRun.Call(oManage, "m_oDelete_Click");

				SortedList oTemplates = null;
				oXML.GetAllTemplates(ref oTemplates);
				Assert.Equal(0, oTemplates.Count);
				Assert.False(File.Exists(sFile));
				// Either disposing or hiding the dialog is accepted as closing it.
				Assert.True(oManage.IsDisposed || !oManage.Visible);
			}
		}

		private static BRATEZA.PanelConfig.Common.ConfigurationTemplates.ApplicableFor ApplicableForAll()
		{
			return BRATEZA.PanelConfig.Common.ConfigurationTemplates.ApplicableFor.AllPossiblePlacesIfApplicable;
		}
	}
}
