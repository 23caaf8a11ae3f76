/*
 * Implements a text-only DataGrid column that never writes to its data. Edit only lays the
 * optional ColumnControl over the cell, and Abort, Commit and ConcedeFocus just hide it again.
 * Per-row text colours sit in a table keyed by row index and are applied while painting. Rows
 * without an entry use the brush the grid passes in.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// Text column whose rows may each have their own text colour (SetForeColor). When the column
	/// has a ColumnControl (a button, say) that control is laid over the cell being edited.
	/// </summary>
	public class CDataGridCustomColumn : DataGridColumnStyle
	{
		private Control m_oColumnControl = null;
		private Hashtable m_oRowForeColors = new Hashtable();

		public Control ColumnControl
		{
			get { return m_oColumnControl; }
			set
			{
				m_oColumnControl = value;
				// Hiding on assignment makes the control appear only while a cell is being edited.
				if(m_oColumnControl != null)
					m_oColumnControl.Visible = false;
			}
		}

		public void SetForeColor(int iRow, Color oColor)
		{
			// The key is the row position, not the data row, so a colour stays on that position
			// after sorting or deleting. Invalidate repaints the column with the new colour.
			m_oRowForeColors[iRow] = oColor;
			Invalidate();
		}

		protected override void Abort(int iRowNum)
		{
			HideColumnControl();
		}

		protected override bool Commit(CurrencyManager oDataSource, int iRowNum)
		{
			HideColumnControl();
			// Returns true without storing anything, so the cell value never changes through this
			// column.
			return true;
		}

		protected override void ConcedeFocus()
		{
			HideColumnControl();
		}

		protected override void Edit(CurrencyManager oSource, int iRowNum, Rectangle oBounds, bool bReadOnly, string sInstantText, bool bCellIsVisible)
		{
			// Without a control, editing shows nothing.
			if(m_oColumnControl == null || !bCellIsVisible)
				return;
			m_oColumnControl.Bounds = oBounds;
			m_oColumnControl.Visible = true;
			m_oColumnControl.BringToFront();
		}

		private void HideColumnControl()
		{
			if(m_oColumnControl != null)
				m_oColumnControl.Visible = false;
		}

		protected override int GetMinimumHeight()
		{
			// The height is the font height plus 3 pixels, so a 13-pixel font gives 16.
			return FontHeight + 3;
		}

		protected override int GetPreferredHeight(Graphics g, object oValue)
		{
			return FontHeight + 3;
		}

		protected override Size GetPreferredSize(Graphics g, object oValue)
		{
			// The column must belong to a table style attached to a grid, because the grid's font
			// is used to measure.
			Size oSize = Size.Ceiling(g.MeasureString(GetText(oValue), DataGridTableStyle.DataGrid.Font));
			return new Size(oSize.Width + 4, oSize.Height + 3);
		}

		private string GetText(object oValue)
		{
			if(oValue == null || oValue is DBNull)
				return NullText;
			return oValue.ToString();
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
			g.FillRectangle(oBackBrush, oBounds);
			string sText = GetText(GetColumnValueAtRow(oSource, iRowNum));
			StringFormat oFormat = new StringFormat();
			// Left alignment keeps the default near alignment of StringFormat.
			if(Alignment == HorizontalAlignment.Right)
				oFormat.Alignment = StringAlignment.Far;
			else if(Alignment == HorizontalAlignment.Center)
				oFormat.Alignment = StringAlignment.Center;
			if(bAlignToRight)
				oFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
			if(m_oRowForeColors.ContainsKey(iRowNum))
			{
				// A new brush is made and disposed for each coloured cell on every paint.
				using(Brush oBrush = new SolidBrush((Color)m_oRowForeColors[iRowNum]))
					g.DrawString(sText, DataGridTableStyle.DataGrid.Font, oBrush, oBounds, oFormat);
			}
			else
				g.DrawString(sText, DataGridTableStyle.DataGrid.Font, oForeBrush, oBounds, oFormat);
		}
	}
}
