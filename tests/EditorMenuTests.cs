/*
 * Tests the editor's File > Save as XML, Help, About and Edit > Cut/Copy/Paste, each on a new
 * editor from CEditorRun that the using block disposes when the test ends. Menu items are clicked
 * by field name through CEditorRun.Click, but Save as XML calls the node control directly because
 * its file dialog would come first. The Help test puts in a shell script as the help viewer, and
 * the script records its arguments. The cut/copy/paste tests set the tree's selected node before
 * each click.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BRATEZA.DataStorage;
using BRATEZA.PanelConfig.Common;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The editor's File > Save as XML, Help, About and Edit > Cut/Copy/Paste.
	/// </summary>
	public class EditorMenuTests
	{
		[Fact]
		public void SaveAsXmlWritesTheWholeTreeOfANewPanel()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				string sFile = Path.Combine(oRun.Scratch, "Copy.xml");
				// What File > Save as XML does once its file dialog returns.
				Assert.True(oRun.NodeControl.SaveAsXML(sFile));
				string sXml = File.ReadAllText(sFile);
				Assert.Contains("<PANEL ", sXml);
				Assert.EndsWith("</CONFIGURATION>", sXml.Trim());
				// This checks that only the named file was written and nothing went to the
				// account's own XML save path.
				Assert.False(File.Exists(oRun.Env.m_sXMLSaveDirectory + oRun.Env.m_sAccountName + ".xml"));
			}
		}

		[Fact]
		public void HelpOpensTheHelpFileInTheHelpViewer()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				// Mono's Help.ShowHelp starts the viewer named by MONO_HELP_VIEWER on the file.
				string sViewer = Path.Combine(oRun.Scratch, "viewer.sh");
				string sShown = Path.Combine(oRun.Scratch, "shown.txt");
				// The script writes the arguments it was started with to shown.txt, so the test
				// can read which file the viewer was given.
				File.WriteAllText(sViewer, "#!/bin/sh\necho \"$@\" > '" + sShown + "'\n");
				System.Diagnostics.Process.Start("chmod", "+x " + sViewer).WaitForExit();
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", sViewer);
				CEditorRun.Click(oRun.View, "mnuHelp_GenHelp");
				// This waits up to 50 × 100 ms, or 5 seconds, for the viewer process to write its
				// file.
				for(int i = 0; i < 50 && !File.Exists(sShown); i++)
					Thread.Sleep(100);
				// The variable is cleared again so that it does not stay set for the rest of the
				// process.
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
				Assert.Contains(oRun.Env.m_sFileName, File.ReadAllText(sShown));
			}
		}

		[Fact]
		public void AboutRunsTheMainApplicationsAboutItem()
		{
			int iShown = 0;
			MenuItem oAbout = new MenuItem("About RPS", delegate { iShown++; });
			SortedList oAttributes = new SortedList();
			// The editor takes this item under ABOUT_BOX, so the view's About item should show its
			// text and run its handler once when clicked.
			oAttributes["ABOUT_BOX"] = oAbout;
			using(CEditorRun oRun = new CEditorRun(oAttributes))
			{
				Assert.Equal("About RPS", ((MenuItem)CEditorRun.Field(oRun.View, "mnuHelp_About")).Text);
				CEditorRun.Click(oRun.View, "mnuHelp_About");
				Assert.Equal(1, iShown);
			}
		}

		[Fact]
		public void CopyAndPasteFromTheEditMenuAddTheNodeAgain()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oGrouping = oRun.Node("NETWORK/PANEL/Logical_Grouping");
				// The PAS gets a RULE_EVENT child so the test can check that the paste copies its
				// subnodes too.
				CTreeNode oFire = oRun.Add(oGrouping, "PAS", 1);
				oRun.Add(oFire, "RULE_EVENT", 1);
				oRun.View.m_otvMainTreeView.SelectedNode = oFire.LinkedTreeNode;
				CEditorRun.Click(oRun.View, "mnuEdit_Copy");
				oRun.View.m_otvMainTreeView.SelectedNode = oGrouping.LinkedTreeNode;
				CEditorRun.Click(oRun.View, "mnuEdit_Paste");
				Assert.Equal(2, oRun.Count(oGrouping, "PAS"));
				CTreeNode oPasted = null;
				// With two PAS nodes under the grouping, the one that is not oFire is the pasted
				// copy.
				for(int i = 0; i < oGrouping.m_iNoOfSubNodes; i++)
					if(oGrouping.GetNode(i).GetNodeName() == "PAS" && oGrouping.GetNode(i) != oFire)
						oPasted = oGrouping.GetNode(i);
				Assert.Equal(1, oRun.Count(oPasted, "RULE_EVENT"));
			}
		}

		[Fact]
		public void CutAndPasteFromTheEditMenuMoveTheNode()
		{
			using(CEditorRun oRun = new CEditorRun())
			{
				CTreeNode oGrouping = oRun.Node("NETWORK/PANEL/Logical_Grouping");
				CTreeNode oFrom = oRun.Add(oGrouping, "STATUS_GROUP", 1);
				CTreeNode oTo = oRun.Add(oGrouping, "STATUS_GROUP", 1);
				// The STATUS starts under oFrom, and after the cut and paste it must be found only
				// under oTo.
				CTreeNode oStatus = oRun.Add(oFrom, "STATUS", 1);
				oRun.View.m_otvMainTreeView.SelectedNode = oStatus.LinkedTreeNode;
				CEditorRun.Click(oRun.View, "mnuEdit_Cut");
				oRun.View.m_otvMainTreeView.SelectedNode = oTo.LinkedTreeNode;
				CEditorRun.Click(oRun.View, "mnuEdit_Paste");
				Assert.Equal(0, oRun.Count(oFrom, "STATUS"));
				Assert.Equal(1, oRun.Count(oTo, "STATUS"));
			}
		}
	}
}
