using System;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Holds the delegate types shared across the application.
	/// </summary>
	public class CDelegates	{
		/// <summary>
		/// Holds only nested delegate types; instances carry no state.
		/// </summary>
		public CDelegates()
		{
		}
		/// <summary>
		/// Used to tell a class to perform its context free functionality.
		/// </summary>
		public delegate void						ClickEvent(object sender,EventArgs e);

		/// <summary>
		/// Used to tell a class to perform its context free functionality.
		/// </summary>
		public delegate void						MouseDownEvent(object sender,MouseEventArgs e);

		/// <summary>
		/// Used to tell a class to perform its context free functionality.
		/// </summary>
		public delegate void						MouseUpEvent(object sender,MouseEventArgs e);

		/// <summary>
		/// Used to tell a class about a particular click event performed on a control area.
		/// </summary>
		public delegate void						DoubleClickEvent(object sender,EventArgs e);
		
		/// <summary>
		/// Used to tell a class to perform its context free functionality.
		/// </summary>
		public delegate bool						SaveAsNewMPAccount();
		
		/// <summary>
		/// Used to display messages
		/// </summary>
		public delegate System.Windows.Forms.DialogResult ShowMessage(string sMsg,string sCaption,System.Windows.Forms.MessageBoxButtons oBtns,System.Windows.Forms.MessageBoxIcon oIcon);
		
		/// <summary>
		/// Used to display a data table with a message
		/// </summary>
		public delegate System.Windows.Forms.DialogResult ShowDataTable(System.Data.DataTable oTable,string sMessage);

		/// <summary>
		/// Used to tell a class to perform its context free functionality.
		/// </summary>
		public delegate bool						InitTreeView(string sFileName,bool bReadFile);

		/// <summary>
		/// Used to tell a class to perform its context free functionality.
		/// </summary>
		public delegate void						DeleteNode(CTreeNode oNode);

		/// <summary>
		/// Used to tell a class to perform its context free functionality.
		/// </summary>
		public delegate void						DeleteSubNode(CTreeNode oNode);

		/// <summary>
		/// Used to tell a class to perform its context free functionality.
		/// </summary>
		public delegate bool						AddNode(CTreeNode oNodeBelow,CTreeNode oNode,int iPosition);

		/// <summary>
		/// Used to tell a class to perform its context free functionality.
		/// </summary>
		public delegate bool						Clear();
	}
}
