/*
 * Implements a DataGrid column that paints values as text and edits them through one hidden
 * ComboBox laid over the cell being edited. Edit remembers the data source and row, positions the
 * list and selects the item whose text equals the cell. Commit writes the selection back and hides
 * the list. ConcedeFocus commits through the source that Edit remembered. m_iEditRow is -1 while
 * no edit is open. This keeps Commit from writing into a row that Edit never opened.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// Column edited with a drop-down list (comboBox, filled by the caller). Rows flagged true in
	/// SetReadOnlyStatus keep their value and open no list.
	/// </summary>
	public class CDataGridComboBoxColumn : DataGridColumnStyle
	{
		public ComboBox comboBox;
		private ArrayList m_oReadOnlyStatus = new ArrayList();
		private int m_iEditRow = -1;
		private CurrencyManager m_oSource = null;

		public CDataGridComboBoxColumn()
		{
			comboBox = new ComboBox();
			// DropDownList lets the user pick only listed items, never type free text.
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Visible = false;
		}

		/// <summary>
		/// One flag per row, in row order: true locks the row.
		/// </summary>
		public void SetReadOnlyStatus(ArrayList oReadOnlyStatus)
		{
			m_oReadOnlyStatus = oReadOnlyStatus == null ? new ArrayList() : oReadOnlyStatus;
		}

		private bool IsRowLocked(int iRowNum)
		{
			// Rows beyond the flag list count as unlocked. With three flags, row 5 is editable.
			// Entries must be booleans for the cast.
			return iRowNum < m_oReadOnlyStatus.Count && (bool)m_oReadOnlyStatus[iRowNum];
		}

		protected override void SetDataGridInColumn(DataGrid oGrid)
		{
			base.SetDataGridInColumn(oGrid);
			// The parent check adds the combo box once, even if the same grid is set again.
			if(oGrid != null && comboBox.Parent != oGrid)
				oGrid.Controls.Add(comboBox);
		}

		protected override void Abort(int iRowNum)
		{
			m_iEditRow = -1;
			comboBox.Visible = false;
		}

		protected override bool Commit(CurrencyManager oDataSource, int iRowNum)
		{
			if(m_iEditRow == iRowNum && comboBox.Visible && comboBox.SelectedIndex >= 0)
			{
				// SelectedValue is used when the list supplies one. Otherwise the item's displayed
				// text is stored.
				object oValue = comboBox.SelectedValue != null ? comboBox.SelectedValue : comboBox.Text;
				SetColumnValueAtRow(oDataSource, iRowNum, oValue);
			}
			m_iEditRow = -1;
			comboBox.Visible = false;
			// Always reports success, including when nothing was written.
			return true;
		}

		protected override void ConcedeFocus()
		{
			if(m_oSource != null && m_iEditRow >= 0)
				Commit(m_oSource, m_iEditRow);
			comboBox.Visible = false;
		}

		protected override void Edit(CurrencyManager oSource, int iRowNum, Rectangle oBounds, bool bReadOnly, string sInstantText, bool bCellIsVisible)
		{
			// A skipped edit leaves m_iEditRow unchanged and shows no list.
			if(bReadOnly || ReadOnly || IsRowLocked(iRowNum) || !bCellIsVisible)
				return;
			m_oSource	= oSource;
			m_iEditRow	= iRowNum;
			object oValue = GetColumnValueAtRow(oSource, iRowNum);
			comboBox.Bounds = oBounds;
			// FindStringExact gives -1 when no item matches, leaving nothing selected. Commit then
			// writes nothing unless the user picks an item.
			comboBox.SelectedIndex = comboBox.FindStringExact(oValue == null ? "" : oValue.ToString());
			comboBox.Visible = true;
			comboBox.BringToFront();
			comboBox.Focus();
		}

		protected override int GetMinimumHeight()
		{
			return comboBox.PreferredHeight;
		}

		protected override int GetPreferredHeight(Graphics g, object oValue)
		{
			return comboBox.PreferredHeight;
		}

		protected override Size GetPreferredSize(Graphics g, object oValue)
		{
			Size oSize = Size.Ceiling(g.MeasureString(oValue == null ? "" : oValue.ToString(), comboBox.Font));
			// The scroll-bar width is added to the text width to leave room for the drop-down
			// button.
			return new Size(oSize.Width + SystemInformation.VerticalScrollBarWidth, comboBox.PreferredHeight);
		}

		protected override void Paint(Graphics g, Rectangle oBounds, CurrencyManager oSource, int iRowNum)
		{
			Paint(g, oBounds, oSource, iRowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle oBounds, CurrencyManager oSource, int iRowNum, bool bAlignToRight)
		{
			Paint(g, oBounds, oSource, iRowNum, Brushes.White, Brushes.Black, bAlignToRight);
		}

		protected override void Paint(Graphics g, Rectangle oBounds, CurrencyManager oSource, int iRowNum, Brush oBackBrush, Brush oForeBrush, bool bAlignToRight)
		{
			// Locked rows get the control colour so they look different from editable ones.
			g.FillRectangle(IsRowLocked(iRowNum) ? SystemBrushes.Control : oBackBrush, oBounds);
			object oValue = GetColumnValueAtRow(oSource, iRowNum);
			string sText = (oValue == null || oValue is DBNull) ? NullText : oValue.ToString();
			g.DrawString(sText, comboBox.Font, oForeBrush, oBounds);
		}
	}
}
