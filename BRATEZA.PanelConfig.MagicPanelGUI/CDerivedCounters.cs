/*
 * Lets the user choose which counters a derived counter node refers to by moving tree nodes
 * between an available list and an assigned list. On load it gathers Counter and DerivedCounter
 * nodes under the selected node's parent into m_oAllNodes, drops the selected node and every
 * derived counter that already contains it, then fills the assigned list from the node's stored
 * counter property. AvailableList rebuilds the available list from that pool after every move. On
 * OK the assigned nodes go through ConvertToNodeIDs, are sorted and written back to the node's
 * multiple property. Handlers registered at the end of load are removed in DisposeDialogEvents.
 */
using System;
using System.Resources;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CDerivedCounters.
	/// </summary>
	public class CDerivedCounters : CCountersBaseDialog
	{

		/// <summary>
		/// Pool of candidate nodes that AvailableList filters. Remove adds nodes back into it, so
		/// it can grow after load.
		/// </summary>
		System.Collections.ArrayList m_oAllNodes;

		ListBox m_olst_AvailableCounters;
		ListBox m_olst_AssignedCounters;
		Button m_obtn_Add;
		Button m_obtn_Remove;

		/// <summary>
		/// Set by a KeyDown handler when it consumes a shortcut, so the KeyPress that follows is
		/// marked handled as well. It is cleared again on KeyUp.
		/// </summary>
		bool m_bKeyPressHandled = false;

		// Class cannot have static variable since multiple 
		// such classes will be used at the same time in 
		// different dialogs.
		// This deriving the class from CCountersBaseDialog 
		// would also not be a help.
		BRATEZA.PanelConfig.MagicPanelDependency.CMagicPanelSpecificHelperClass m_oHelperClass;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CDerivedCounters(CEnvironmentClass Env)  : base(Env)
		{
			m_oAllNodes = new ArrayList();
			m_oAllNodes.Clear();

			m_oHelperClass = new CMagicPanelSpecificHelperClass();

			// The controls are looked up from m_oControlList only during load. Until then they
			// stay null, which is why RegisterEventHandlers and DisposeDialogEvents check them
			// before use.
			m_olst_AvailableCounters = null;
			m_olst_AssignedCounters = null;
			m_obtn_Add = null;
			m_obtn_Remove = null;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		override protected void cmdOK_Click(object sender, System.EventArgs e)
		{
			// The flag is set only around the base call, so the base handler does not close the
			// form before the assigned counters are stored. Close is then called only when
			// m_oDialogResult is OK.
			m_bDoNotCloseFormOnOK = true;
			base.cmdOK_Click(sender, e);
			m_bDoNotCloseFormOnOK = false;

			if (m_oDialogResult == DialogResult.OK)
			{
				ArrayList values;

				// Copies the list box items, so converting and sorting do not touch the displayed
				// list.
				values = new ArrayList(m_olst_AssignedCounters.Items);

				// Remove the old property values
				m_oTreeNode.ClearMultipleProperties(DerivedCounterDependency.CounterPropertyName);

				DerivedCounterDependency.ConvertToNodeIDs(m_oTreeNode, 
					values);
				// Sorting after conversion makes the stored order independent of the order in
				// which items were added.
				values.Sort();
				m_oTreeNode.SetMultiplePropertyValues(DerivedCounterDependency.CounterPropertyName, values);

				Close();
			}
		}

		/// <summary>
		/// Rebuilds the available list from m_oAllNodes. A node is hidden if it is assigned, or if
		/// an assigned derived counter contains it at any depth, or if it is itself a derived
		/// counter that contains an assigned node. For example, with D1 assigned and D1 holding C1,
		/// C1 is hidden; a derived counter D2 holding an assigned C3 is hidden too.
		/// </summary>
		protected void AvailableList()
		{
			int i = 0, j = 0;
			bool bToAdd;

			CTreeNodeComparator oTreeNodeComparator = new CTreeNodeComparator(m_oEnv);
			CTreeNode oCurrentNode = null;
			CTreeNode oCurrentNode1 = null;

			// Repainting is suspended until EndUpdate, so the cleared and refilled list does not
			// flicker.
			m_olst_AvailableCounters.BeginUpdate();
			m_olst_AvailableCounters.Items.Clear();

			m_oAllNodes.Sort(oTreeNodeComparator);

			for (i = 0; i < m_oAllNodes.Count; i++)
			{
				bToAdd = true;
				oCurrentNode = (CTreeNode)(m_oAllNodes[i]);

				if (m_olst_AssignedCounters.Items.Contains(oCurrentNode) == true)
				{
					bToAdd = false;
				}
				else
				{
					for (j = 0; j < m_olst_AssignedCounters.Items.Count; j++)
					{
						oCurrentNode1 = (CTreeNode)(m_olst_AssignedCounters.Items[j]);
						if (oCurrentNode1.GetNodeName() ==
							CMagicPanelNodeNames.DerivedCounter)
							if (IsThisCounterPresent(oCurrentNode1, oCurrentNode) == true)
							{
								bToAdd = false;
								break;
							}
					}

					// Chck to see if any of the already available counters contain this node
					if (bToAdd == true && oCurrentNode.GetNodeName() == CMagicPanelNodeNames.DerivedCounter)
					{
						CTreeNode oCounter = null;
						for (j = 0; j < m_olst_AssignedCounters.Items.Count; j++)
						{
							oCounter = (CTreeNode)(m_olst_AssignedCounters.Items[j]);
							if (IsThisCounterPresent(oCurrentNode, oCounter) == true)
							{
								bToAdd = false;
								break;
							}
						}
					}

					if (bToAdd == true)
					{
						m_olst_AvailableCounters.Items.Add(oCurrentNode);
					}
				}
			}

			m_olst_AvailableCounters.EndUpdate();
		}

		/// <summary>
		/// First asks DerivedCounterDependency.Contains. If that fails, it reads the derived
		/// counter's stored counter property, converts it to node references and recurses into each
		/// nested derived counter, stopping at the first match. The result is true if the node is
		/// reached at any nesting depth.
		/// </summary>
		protected bool IsThisCounterPresent(CTreeNode oDerivedCounter,
			CTreeNode oCounterToCheckFor)
		{
			bool bReturn = false;

			bReturn = DerivedCounterDependency.Contains(oDerivedCounter, 
				oCounterToCheckFor, false);

			if (bReturn == false)
			{
				int i = 0;
				ArrayList arrCounters = new ArrayList();

				oDerivedCounter.GetMultiplePropertyValues(
						DerivedCounterDependency.CounterPropertyName,
						arrCounters);

				DerivedCounterDependency.ConvertToNodeReferences(
					oDerivedCounter, 
					arrCounters);

				for (i = 0; i < arrCounters.Count; i++)
				{
					if (((CTreeNode)(arrCounters[i])).GetNodeName() ==
						CMagicPanelNodeNames.DerivedCounter)
					{
						bReturn = IsThisCounterPresent(
							(CTreeNode)(arrCounters[i]), 
							oCounterToCheckFor);
						if (bReturn == true)
							break;
					}
				}

				arrCounters.Clear();
			}

			return bReturn;
		}

		override protected void CNodeDialog_Load(object sender, System.EventArgs e)
		{
			int i = 0;
			CTreeNode oCurrentNode = null;
			ArrayList values = new ArrayList();

			// The messages object is fetched from the environment only on the first load.
			if (m_oDisplayMessages == null)
			{
				m_oDisplayMessages = 
					(CDisplayMessages)(m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject));
			}

			// The special message covers the list building below and is ended once AvailableList
			// has run.
			m_oDisplayMessages.DisplaySpecialMessage(0);

			// The control lookups below read m_oControlList, so they come after the base load.
			base.CNodeDialog_Load(sender, e);

			m_olst_AvailableCounters = (ListBox)(m_oControlList["m_olst_AvailableCounters"]);
			// Multi-selection is allowed because Add and Remove both process every selected item.
			m_olst_AvailableCounters.SelectionMode = SelectionMode.MultiExtended;
			m_olst_AvailableCounters.Items.Clear();

			m_olst_AssignedCounters = (ListBox)(m_oControlList["m_olst_AssignedCounters"]);
			m_olst_AssignedCounters.SelectionMode = SelectionMode.MultiExtended;
			m_olst_AssignedCounters.Items.Clear();

			m_obtn_Remove = (Button)(m_oControlList["m_obtn_Remove"]);
			m_obtn_Add = (Button)(m_oControlList["m_obtn_Add"]);

			//Get all Nodes except Selected Node
			m_oHelperClass.GetAllOfSpecificName(m_oAllNodes, 
				m_oTreeNode.m_oParent , 
				CMagicPanelNodeNames.Counter, 
				false);
			m_oHelperClass.GetAllOfSpecificName(m_oAllNodes, 
				m_oTreeNode.m_oParent , 
				CMagicPanelNodeNames.DerivedCounter, 
				false);

			// Removing the selected node keeps a derived counter from referencing itself.
			m_oAllNodes.Remove(m_oTreeNode);

			// Remove the counters in which the current node would then
			// lead to circular referencing
			while (i < m_oAllNodes.Count)
			{
				oCurrentNode = (CTreeNode)(m_oAllNodes[i]);
				if (oCurrentNode.GetNodeName() == CMagicPanelNodeNames.DerivedCounter
					&& IsThisCounterPresent(oCurrentNode, m_oTreeNode) == true)
				{
					m_oAllNodes.Remove(oCurrentNode);
				}
				else
					i++;
			}

			// Now add the already existing counters
			m_oTreeNode.GetMultiplePropertyValues(
					DerivedCounterDependency.CounterPropertyName, 
					values);
			DerivedCounterDependency.ConvertToNodeReferences(
				m_oTreeNode, 
				values);

			// Counters read from the stored property are listed as they are, without the
			// circular-reference filtering applied to the pool.
			for (i = 0; i < values.Count; i++)
			{
				oCurrentNode = (CTreeNode)(values[i]);

				// Selected node remains in the assigned node list
				// even if logically you think that selected node
				// should not be visible at any state
				m_olst_AssignedCounters.Items.Add(oCurrentNode);
			}

			AvailableList();

			m_oDisplayMessages.EndSpecialMessage();

			RegisterEventHandlers();
		}

		/// <summary>
		/// The assigned list reuses the available list's KeyPress and KeyUp handlers, since those
		/// only read and reset the shared flag.
		/// </summary>
		private void RegisterEventHandlers()
		{
			if (m_obtn_Add != null)
				m_obtn_Add.Click += new System.EventHandler(m_obtn_Add_Click);

			if (m_obtn_Remove != null)
				m_obtn_Remove.Click += new System.EventHandler(m_obtn_Remove_Click);

			if (m_olst_AvailableCounters != null)
			{
				m_olst_AvailableCounters.DoubleClick += new System.EventHandler(m_olst_AvailableCounters_DoubleClick);
				m_olst_AvailableCounters.KeyDown += new KeyEventHandler(m_olst_AvailableCounters_KeyDown);
				m_olst_AvailableCounters.KeyPress += new KeyPressEventHandler(m_olst_AvailableCounters_KeyPress);
				m_olst_AvailableCounters.KeyUp += new KeyEventHandler(m_olst_AvailableCounters_KeyUp);
			}

			if (m_olst_AssignedCounters != null)
			{
				m_olst_AssignedCounters.DoubleClick += new System.EventHandler(m_olst_AssignedCounters_DoubleClick);
				m_olst_AssignedCounters.KeyDown += new KeyEventHandler(m_olst_AssignedCounters_KeyDown);
				m_olst_AssignedCounters.KeyPress += new KeyPressEventHandler(m_olst_AvailableCounters_KeyPress);
				m_olst_AssignedCounters.KeyUp += new KeyEventHandler(m_olst_AvailableCounters_KeyUp);
			}
		}

		private void m_olst_AvailableCounters_DoubleClick(object sender, System.EventArgs e)
		{
			m_obtn_Add_Click(null, null);
		}

		private void m_olst_AssignedCounters_DoubleClick(object sender, System.EventArgs e)
		{
			m_obtn_Remove_Click(null, null);
		}

		private void m_obtn_Add_Click(object sender, System.EventArgs e)
		{
			int i = 0;
			CTreeNode oCounter = null;

			if (m_olst_AvailableCounters.SelectedItems.Count > 0)
			{
				// The index is remembered so that after the rebuild the same position stays
				// selected. If the list has become shorter, the last item is selected instead. For
				// example, with index 4 of 5 selected, adding one item leaves 4 items, so index 3
				// is selected.
				int iCurrentIndex = m_olst_AvailableCounters.SelectedIndex;

				// The added nodes then disappear from the available list, because AvailableList
				// skips anything already assigned.
				for (i = 0; i < m_olst_AvailableCounters.SelectedItems.Count; i++)
				{
					oCounter = (CTreeNode)(m_olst_AvailableCounters.SelectedItems[i]);
					m_olst_AssignedCounters.Items.Add(oCounter);
				}

				AvailableList();

				if (iCurrentIndex < m_olst_AvailableCounters.Items.Count)
				{
					m_olst_AvailableCounters.SelectedIndex = iCurrentIndex;
				}
				else if (m_olst_AvailableCounters.Items.Count > 0)
				{
					m_olst_AvailableCounters.SelectedIndex = 
						m_olst_AvailableCounters.Items.Count - 1;
				}

				// Any change to the assignment marks the configuration as changed.
				m_oEnv.m_bConfigFileChanged = true;

				// When nothing is left to add, the selection moves to the assigned list so the
				// keyboard remains usable there.
				if (m_olst_AvailableCounters.Items.Count == 0 &&
					m_olst_AssignedCounters.Items.Count > 0)
				{
					m_olst_AssignedCounters.SelectedIndex = 0;
				}
			}
		}

		private void m_obtn_Remove_Click(object sender, System.EventArgs e)
		{
			CTreeNode oCounter = null;

			if (m_olst_AssignedCounters.SelectedItems.Count > 0)
			{
				int iCurrentIndex = m_olst_AssignedCounters.SelectedIndex;

				// The loop always takes SelectedItems[0], because removing an item also removes it
				// from SelectedItems; stepping through by index would skip entries.
				while (m_olst_AssignedCounters.SelectedItems.Count > 0)
				{
					oCounter = (CTreeNode)
						(m_olst_AssignedCounters.SelectedItems[0]);

					// Counters that came from the stored property may not be in the pool, so they
					// are added to it before AvailableList can offer them again.
					if (m_oAllNodes.Contains(oCounter) == false)
						m_oAllNodes.Add(oCounter);

					m_olst_AssignedCounters.Items.Remove(oCounter);
				}

				AvailableList();

				if (iCurrentIndex < m_olst_AssignedCounters.Items.Count)
				{
					m_olst_AssignedCounters.SelectedIndex = iCurrentIndex;
				}
				else if (m_olst_AssignedCounters.Items.Count > 0)
				{
					m_olst_AssignedCounters.SelectedIndex = 
						m_olst_AssignedCounters.Items.Count - 1;
				}

				m_oEnv.m_bConfigFileChanged = true;

				if (m_olst_AssignedCounters.Items.Count == 0 &&
					m_olst_AvailableCounters.Items.Count > 0)
				{
					m_olst_AvailableCounters.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Unsubscribing with new delegates works because delegates with the same target and method
		/// compare equal. The lists and the pool are then emptied and released.
		/// </summary>
		override public void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();

			if (m_obtn_Add != null)
				m_obtn_Add.Click -= new System.EventHandler(m_obtn_Add_Click);

			if (m_obtn_Remove != null)
				m_obtn_Remove.Click -= new System.EventHandler(m_obtn_Remove_Click);

			if (m_olst_AvailableCounters != null)
			{
				m_olst_AvailableCounters.DoubleClick -= new System.EventHandler(m_olst_AvailableCounters_DoubleClick);
				m_olst_AvailableCounters.KeyDown -= new KeyEventHandler(m_olst_AvailableCounters_KeyDown);
				m_olst_AvailableCounters.KeyPress -= new KeyPressEventHandler(m_olst_AvailableCounters_KeyPress);
				m_olst_AvailableCounters.KeyUp -= new KeyEventHandler(m_olst_AvailableCounters_KeyUp);
			}

			if (m_olst_AssignedCounters != null)
			{
				m_olst_AssignedCounters.DoubleClick -= new System.EventHandler(m_olst_AssignedCounters_DoubleClick);
				m_olst_AssignedCounters.KeyDown -= new KeyEventHandler(m_olst_AssignedCounters_KeyDown);
				m_olst_AssignedCounters.KeyPress -= new KeyPressEventHandler(m_olst_AvailableCounters_KeyPress);
				m_olst_AssignedCounters.KeyUp -= new KeyEventHandler(m_olst_AvailableCounters_KeyUp);
			}


			if (m_olst_AvailableCounters != null)
			{
				m_olst_AvailableCounters.Items.Clear();
				m_olst_AvailableCounters = null;
			}
			if (m_olst_AssignedCounters != null)
			{
				m_olst_AssignedCounters.Items.Clear();
				m_olst_AssignedCounters = null;
			}
			if (m_oAllNodes != null)
			{
				m_oAllNodes.Clear();
				m_oAllNodes = null;
			}

			m_obtn_Add = null;
			m_obtn_Remove = null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "DerivedCounters";
		}
		#endregion

		private void m_olst_AvailableCounters_KeyUp(object sender, KeyEventArgs e)
		{
			m_bKeyPressHandled = false;
		}

		private void m_olst_AvailableCounters_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = m_bKeyPressHandled;
		}

		private void m_olst_AvailableCounters_KeyDown(object sender, KeyEventArgs e)
		{
			// While Control is held, every key is consumed and KeyPress is suppressed. Only the
			// key with KeyValue 65 triggers Add.
			if (e.Control)
			{
				e.Handled = true;
				m_bKeyPressHandled = true;

				if (e.KeyValue == 65)
				{
					m_obtn_Add_Click(null, null);
				}
			}
			else
			{
				// Without Control, only Space triggers Add. Other keys, such as the arrow keys,
				// reach the list box unchanged.
				if (e.KeyData == Keys.Space)
				{
					e.Handled = true;
					m_bKeyPressHandled = true;
					m_obtn_Add_Click(null, null);
				}
			}
		}

		private void m_olst_AssignedCounters_KeyDown(object sender, KeyEventArgs e)
		{
			// Mirrors the available list's handler: while Control is held every key is consumed
			// and only KeyValue 82 triggers Remove, and Space alone also triggers Remove.
			if (e.Control)
			{
				e.Handled = true;
				m_bKeyPressHandled = true;

				if (e.KeyValue == 82)
				{
					m_obtn_Remove_Click(null, null);
				}
			}
			else
			{
				if (e.KeyData == Keys.Space)
				{
					e.Handled = true;
					m_bKeyPressHandled = true;
					m_obtn_Remove_Click(null, null);
				}
			}
		}
	}
}
