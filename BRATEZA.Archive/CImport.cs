using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.Archive
{
	/// <summary>
	/// Reads an archive file into the database. A record that is already there is overwritten or
	/// skipped as the user says; SkipAll skips all such records without asking.
	/// </summary>
	public abstract class CImport
	{
		private bool m_bSkipAll = false;

		public bool SkipAll
		{
			get { return m_bSkipAll; }
			set { m_bSkipAll = value; }
		}

		public abstract DialogResult ImportData(string sFileName);

		/// <summary>
		/// Yes: overwrite, No: skip, Ignore: skip this and all later ones, Cancel: stop.
		/// </summary>
		protected virtual DialogResult AskOverwrite(string sRecord)
		{
			using(Form oForm = new Form())
			{
				Label lblText = new Label();
				lblText.Text = "\"" + sRecord + "\" already exists. Overwrite it?";
				lblText.SetBounds(8, 8, 376, 40);
				oForm.Controls.Add(lblText);
				string[] aTexts = { "&Overwrite", "&Skip", "Skip &All", "Cancel" };
				DialogResult[] aResults = { DialogResult.Yes, DialogResult.No, DialogResult.Ignore, DialogResult.Cancel };
				for(int i = 0; i < aTexts.Length; i++)
				{
					Button btnChoice = new Button();
					btnChoice.Text = aTexts[i];
					btnChoice.DialogResult = aResults[i];
					btnChoice.SetBounds(8 + i * 94, 56, 88, 24);
					oForm.Controls.Add(btnChoice);
				}
				oForm.Text = "Restore";
				oForm.ClientSize = new Size(392, 88);
				oForm.FormBorderStyle = FormBorderStyle.FixedDialog;
				oForm.StartPosition = FormStartPosition.CenterScreen;
				oForm.ControlBox = false;
				return oForm.ShowDialog();
			}
		}
	}
}
