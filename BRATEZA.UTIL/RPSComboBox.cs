using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// Combo box whose drop-down list widens to show its longest item.
	/// MaximumWidth caps that width (-1: no cap); ResizeDropDownList turns the widening on.
	/// </summary>
	public class RPSComboBox : ComboBox
	{
		private int m_iMaximumWidth = -1;
		private bool m_bResizeDropDownList = true;

		public int MaximumWidth
		{
			get { return m_iMaximumWidth; }
			set { m_iMaximumWidth = value; }
		}

		public bool ResizeDropDownList
		{
			get { return m_bResizeDropDownList; }
			set { m_bResizeDropDownList = value; }
		}

		protected override void OnDropDown(EventArgs e)
		{
			if(m_bResizeDropDownList)
			{
				int iWidth = Width;
				using(Graphics oGraphics = CreateGraphics())
				{
					foreach(object oItem in Items)
					{
						int iItemWidth = (int)oGraphics.MeasureString(GetItemText(oItem), Font).Width + SystemInformation.VerticalScrollBarWidth;
						if(iItemWidth > iWidth)
							iWidth = iItemWidth;
					}
				}
				if(m_iMaximumWidth > 0 && iWidth > m_iMaximumWidth)
					iWidth = Math.Max(m_iMaximumWidth, Width);
				DropDownWidth = iWidth;
			}
			base.OnDropDown(e);
		}
	}
}
