/*
 * A fixed, centred dialog with no window buttons and no taskbar entry that shows a line of text
 * above a progress bar. Callers set ProgressMax first, then move ProgressValue and ProgressText as
 * the work goes on. Each of those two setters repaints its control at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.BRATEZAControls
{
	/// <summary>
	/// A small window that shows how far a long operation has come.
	/// </summary>
	public class CProgress : Form
	{
		private Label lblProgress;
		private ProgressBar pbProgress;

		public CProgress()
		{
			this.lblProgress = new Label();
			this.pbProgress = new ProgressBar();
			this.lblProgress.Location = new Point(8, 8);
			this.lblProgress.Size = new Size(376, 32);
			this.pbProgress.Location = new Point(8, 44);
			this.pbProgress.Size = new Size(376, 20);
			this.ClientSize = new Size(392, 74);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.pbProgress);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
		}

		public int ProgressValue
		{
			get { return this.pbProgress.Value; }
			// Refresh repaints the bar at once, so it moves even while the caller's loop keeps the
			// UI thread busy. A value above ProgressMax or below the bar's minimum throws
			// ArgumentOutOfRangeException.
			set { this.pbProgress.Value = value; this.pbProgress.Refresh(); }
		}

		public int ProgressMax
		{
			get { return this.pbProgress.Maximum; }
			// If the new maximum is below the current value, the bar lowers the value to match.
			set { this.pbProgress.Maximum = value; }
		}

		public string ProgressText
		{
			get { return this.lblProgress.Text; }
			set { this.lblProgress.Text = value; this.lblProgress.Refresh(); }
		}
	}
}
