using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// The product's message box: shown over OwnerForm when one is set.
	/// </summary>
	public class CMessageBox
	{
		public static Form OwnerForm = null;

		public static DialogResult Show(string sText)
		{
			return Show(sText, "");
		}

		public static DialogResult Show(string sText, string sCaption)
		{
			return Show(sText, sCaption, MessageBoxButtons.OK);
		}

		public static DialogResult Show(string sText, string sCaption, MessageBoxButtons eButtons)
		{
			return Show(sText, sCaption, eButtons, MessageBoxIcon.None);
		}

		public static DialogResult Show(string sText, string sCaption, MessageBoxButtons eButtons, MessageBoxIcon eIcon)
		{
			return Show(sText, sCaption, eButtons, eIcon, MessageBoxDefaultButton.Button1, 0);
		}

		public static DialogResult Show(string sText, string sCaption, MessageBoxButtons eButtons, MessageBoxIcon eIcon,
			MessageBoxDefaultButton eDefaultButton, MessageBoxOptions eOptions)
		{
			// A desktop-only box can have no owner.
			if(OwnerForm != null && !OwnerForm.IsDisposed && eOptions == 0)
				return MessageBox.Show(OwnerForm, sText, sCaption, eButtons, eIcon, eDefaultButton, eOptions);
			return MessageBox.Show(sText, sCaption, eButtons, eIcon, eDefaultButton, eOptions);
		}

		/// <summary>
		/// Button texts follow the language the system was installed with again.
		/// </summary>
		public static void SetToDefaultLanguage()
		{
			Thread.CurrentThread.CurrentUICulture = CultureInfo.InstalledUICulture;
		}
	}
}
