using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// Read-mostly DataGrid for result lists. DoubleClickPerformed tells a DoubleClick handler that
	/// the click landed on a row; with RowSelectionLogicEnabled a click selects the whole row instead
	/// of opening a cell editor. ResizeAllColums/ResizeAllRows fit the columns and rows to their text.
	/// </summary>
	public class CRPSGridView : DataGrid
	{
		private bool m_bDoubleClickPerformed = false;
		private bool m_bRowSelectionLogicEnabled = false;
		private const int m_iCELL_PADDING = 8;

		public bool DoubleClickPerformed
		{
			get { return m_bDoubleClickPerformed; }
			set { m_bDoubleClickPerformed = value; }
		}

		public bool RowSelectionLogicEnabled
		{
			get { return m_bRowSelectionLogicEnabled; }
			set { m_bRowSelectionLogicEnabled = value; }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			DataGrid.HitTestInfo oHit = HitTest(e.X, e.Y);
			bool bOnRow = (oHit.Type == DataGrid.HitTestType.Cell || oHit.Type == DataGrid.HitTestType.RowHeader) && oHit.Row >= 0;
			m_bDoubleClickPerformed = bOnRow && e.Button == MouseButtons.Left;
			base.OnMouseDown(e);
			if(m_bRowSelectionLogicEnabled && bOnRow)
			{
				// The row is selected as a whole and no cell editor stays open, so a second
				// click reaches the grid as a double click.
				CancelEditing();
				Select(oHit.Row);
			}
		}

		/// <summary>
		/// The table style the grid shows its current list with (made from the list when missing).
		/// </summary>
		private DataGridTableStyle GetTableStyle()
		{
			if(DataSource == null)
				return null;
			CurrencyManager oManager = (CurrencyManager)BindingContext[DataSource, DataMember];
			string sListName = "";
			if(oManager.List is DataView)
				sListName = ((DataView)oManager.List).Table.TableName;
			if(TableStyles.Contains(sListName))
				return TableStyles[sListName];
			DataGridTableStyle oStyle = new DataGridTableStyle(oManager);
			oStyle.MappingName = sListName;
			oStyle.ReadOnly = ReadOnly;
			oStyle.AllowSorting = AllowSorting;
			oStyle.RowHeaderWidth = RowHeaderWidth;
			oStyle.RowHeadersVisible = RowHeadersVisible;
			oStyle.HeaderForeColor = HeaderForeColor;
			TableStyles.Add(oStyle);
			return oStyle;
		}

		/// <summary>
		/// Widens every column to its header or its widest cell text.
		/// </summary>
		public void ResizeAllColums()
		{
			DataGridTableStyle oStyle = GetTableStyle();
			if(oStyle == null)
				return;
			CurrencyManager oManager = (CurrencyManager)BindingContext[DataSource, DataMember];
			using(Graphics oGraphics = CreateGraphics())
			{
				for(int iColumn = 0; iColumn < oStyle.GridColumnStyles.Count; iColumn++)
				{
					DataGridColumnStyle oColumn = oStyle.GridColumnStyles[iColumn];
					float fWidth = oGraphics.MeasureString(oColumn.HeaderText, HeaderFont).Width;
					for(int iRow = 0; iRow < oManager.Count; iRow++)
					{
						object oValue = this[iRow, iColumn];
						string sText = oValue == null ? "" : oValue.ToString();
						foreach(string sLine in sText.Split('\n'))
							fWidth = Math.Max(fWidth, oGraphics.MeasureString(sLine.TrimEnd('\r'), Font).Width);
					}
					oColumn.Width = (int)fWidth + m_iCELL_PADDING;
				}
			}
		}

		/// <summary>
		/// Makes the rows tall enough for the cell text with the most lines in the table.
		/// </summary>
		public void ResizeAllRows(DataTable oTable)
		{
			DataGridTableStyle oStyle = GetTableStyle();
			if(oStyle == null || oTable == null)
				return;
			int iLines = 1;
			foreach(DataRow oRow in oTable.Rows)
			{
				foreach(object oValue in oRow.ItemArray)
				{
					string sText = oValue == null ? "" : oValue.ToString().TrimEnd('\r', '\n');
					iLines = Math.Max(iLines, sText.Split('\n').Length);
				}
			}
			oStyle.PreferredRowHeight = iLines * Font.Height + 3;
			// The grid sizes its rows when it is bound, so it is bound anew.
			object oSource = DataSource;
			string sMember = DataMember;
			SetDataBinding(null, "");
			SetDataBinding(oSource, sMember);
		}
	}
}
