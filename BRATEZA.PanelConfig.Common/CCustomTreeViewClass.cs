using System;
using System.Windows.Forms;
using System.Drawing;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// This class inherits from TreeView where OnMouseDown is overriden.
    /// It is used to potentially "stop" clicks within application which
    /// do not satisfy certain conditions such as falling outside the nodes bounds.
    /// </summary>
	public class CCustomTreeViewClass : TreeView
	{

		protected bool m_bDoNotExpandCollapse;
		protected bool m_bNotAClickWithinBounds;
		protected MouseButtons m_oLastPressedButton;

        /// <summary>
        /// Public read only property for protected member variable m_oLastPressedButton
        /// </summary>
        public MouseButtons LastPressedButton
        {
            get { return m_oLastPressedButton; }
        }

        /// <summary>
        ///  Public read only property for protected member variable m_bNotAClickWithinBounds
        /// </summary>
        public bool NotAClickWithinBounds
        {
            get { return m_bNotAClickWithinBounds; }
        }

        /// <summary>
        /// public read/write property for protected member variable m_bDoNotExpandCollapse.
        /// </summary>
        public bool DoNotExpandCollapse
        {
            get { return m_bDoNotExpandCollapse; }
            set { m_bDoNotExpandCollapse = value; }
        }


        /// <summary>
        /// Constructor
        /// </summary>
		public CCustomTreeViewClass()
		{
			m_bDoNotExpandCollapse = false;
			m_bNotAClickWithinBounds = false;
			// Zero equals MouseButtons.None, meaning no button has been pressed yet.
			m_oLastPressedButton = 0;
		}

        /// <summary>
        /// Overriden OnMouseDown()
        /// </summary>
        /// <param name="e">Mouse Arguments</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_oLastPressedButton = e.Button;

            // Both flags are reset on every press so that a click on empty space, where no node is
            // found, leaves them false rather than keeping the previous click's values.
            m_bDoNotExpandCollapse = false;

			m_bNotAClickWithinBounds = false;

            // GetNodeAt matches on the row, so a node can come back even when the point lies
            // outside its label rectangle; the Bounds test below separates these cases.
            TreeNode oNode = GetNodeAt(e.X, e.Y);
            if ( null != oNode )
            {
                Rectangle rRect = oNode.Bounds;
                bool bWithinBounds = rRect.Contains(e.X, e.Y);

                if (!bWithinBounds)
                {
					// The click was on the node's row but outside its label, so expand and
					// collapse stay allowed.
					m_bNotAClickWithinBounds = true;
					m_bDoNotExpandCollapse = false;
                }
                else
                {
					m_bNotAClickWithinBounds = false;
					// A click on the label itself asks that expand and collapse be suppressed.
					m_bDoNotExpandCollapse = true;
                }
            }

            // The flags and the button are set before the base call so handlers raised from it
            // already see this click's values.
            base.OnMouseDown(e);
        }

    }
}
