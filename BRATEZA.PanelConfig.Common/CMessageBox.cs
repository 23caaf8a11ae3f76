/*
 * Shows a modal message dialog built on a WinForms form, with an icon, a read-only rich text box
 * and up to three buttons. A constructor stores the environment object, the mode number and an
 * optional icon choice, then picks the caption and the icon bitmap path. A ShowMessage overload
 * fills the text box and calls ShowDialog. The Load handler then loads the icon, sets up the
 * buttons for the mode, and sizes the text box and form to fit the trimmed text. Because sizing
 * happens at load time, text must be set before the dialog is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// Summary description for CMessageBox.
	/// </summary>
	public class CMessageBox : System.Windows.Forms.Form
	{
		/// <summary>
		/// Compared with CMessageBoxSpecification values cast to int; a value that matches no case
		/// in the Load switch leaves every button hidden.
		/// </summary>
		private int m_iModeOfCreation;
		private CEnvironmentClass m_oEnv;

		public System.Windows.Forms.RichTextBox m_oRichTextBox;
		private System.Windows.Forms.Button m_ocmdButton1;
		private System.Windows.Forms.Button m_ocmdButton2;
		private System.Windows.Forms.Button m_ocmdButton3;
		private System.Windows.Forms.PictureBox m_oPictureBox;

		/// <summary>
		/// Chosen icon, and the full bitmap path that FormIconFileName builds from it; Load reads
		/// the path.
		/// </summary>
		private CMessageBoxIconToUse m_oIconToUse;
		private string				m_sIconFileToUse;

		/// <summary>
		/// Bounds, in pixels, for the text box width computed in Load.
		/// </summary>
		private int					m_iMaximumWidthPermitted;
		private int					m_iMinimumWidthPermitted;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// m_oEnv must be set before FormIconFileName runs, because that method reads the caption
		/// resources and the icon folder from it.
		/// </summary>
		public CMessageBox(CEnvironmentClass Env, int ModeOfCreation, CMessageBoxIconToUse Icon)
		{
			
			m_iMaximumWidthPermitted = 400;
			m_iMinimumWidthPermitted = 200;

			m_oEnv = Env;

			m_iModeOfCreation = ModeOfCreation;
			m_oIconToUse = Icon;
			InitializeComponent();
			FormIconFileName();
		}
		
		/// <summary>
		/// With the icon left as NoneSpecified, FormIconFileName derives the icon from the mode.
		/// </summary>
		public CMessageBox(CEnvironmentClass Env, int ModeOfCreation)
		{
			
			m_iMaximumWidthPermitted = 400;
			m_iMinimumWidthPermitted = 200;

			m_oEnv = Env;

			m_iModeOfCreation = ModeOfCreation;
			m_oIconToUse = CMessageBoxIconToUse.NoneSpecified;
			InitializeComponent();
			FormIconFileName();
		}
	
		private void FormIconFileName()
		{
			// OkWithIcon, OkCancelWithIcon and YesNoCancelWithIcon get Error, and YesNoWithIcon
			// gets Information; other modes, such as YesNoCancelHorizontal, keep NoneSpecified and
			// fall to the default branch below.
			if (m_oIconToUse == CMessageBoxIconToUse.NoneSpecified)
			{
				
				if (m_iModeOfCreation == (int)CMessageBoxSpecification.OkWithIcon 
					|| m_iModeOfCreation == (int)CMessageBoxSpecification.OkCancelWithIcon 
					|| m_iModeOfCreation == (int)CMessageBoxSpecification.YesNoCancelWithIcon)
				{
					m_oIconToUse = CMessageBoxIconToUse.Error;
				}

				if (m_iModeOfCreation == (int)CMessageBoxSpecification.YesNoWithIcon)
				{
					m_oIconToUse = CMessageBoxIconToUse.Information;
				}
			}
			
			this.SuspendLayout();
			// Only Error and Saved have their own caption and file. Information and NoneSpecified
			// both take the default branch. The folder path and file name are joined with no
			// separator added.
			switch (m_oIconToUse)
			{
				case CMessageBoxIconToUse.Error:
						this.Text = m_oEnv.GetResource(90113);
						m_sIconFileToUse = m_oEnv.m_sIconFilesPath + CMessageBoxIconFileNames.Error;
						break;

				case CMessageBoxIconToUse.Saved:
						this.Text = m_oEnv.GetResource(90114);
						m_sIconFileToUse = m_oEnv.m_sIconFilesPath + CMessageBoxIconFileNames.Saved;
						break;

				default:
						this.Text = m_oEnv.GetResource(90115);
						m_sIconFileToUse = m_oEnv.m_sIconFilesPath + CMessageBoxIconFileNames.Information;
						break;
			}
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				// Drops the reference to the shared environment object; this form does not dispose
				// it.
				m_oEnv = null;
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_oRichTextBox = new System.Windows.Forms.RichTextBox();
			this.m_ocmdButton1 = new System.Windows.Forms.Button();
			this.m_ocmdButton2 = new System.Windows.Forms.Button();
			this.m_ocmdButton3 = new System.Windows.Forms.Button();
			this.m_oPictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// m_oRichTextBox
			// 
			this.m_oRichTextBox.AutoSize = true;
			this.m_oRichTextBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_oRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_oRichTextBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.m_oRichTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.m_oRichTextBox.Location = new System.Drawing.Point(56, 5);
			this.m_oRichTextBox.Name = "m_oRichTextBox";
			this.m_oRichTextBox.ReadOnly = true;
			this.m_oRichTextBox.Size = new System.Drawing.Size(440, 56);
			this.m_oRichTextBox.TabIndex = 0;
			this.m_oRichTextBox.TabStop = false;
			this.m_oRichTextBox.Text = "";
			// 
			// m_ocmdButton1
			// 
			this.m_ocmdButton1.Location = new System.Drawing.Point(432, 67);
			this.m_ocmdButton1.Name = "m_ocmdButton1";
			this.m_ocmdButton1.Size = new System.Drawing.Size(64, 23);
			this.m_ocmdButton1.TabIndex = 3;
			this.m_ocmdButton1.Visible = false;
			// 
			// m_ocmdButton2
			// 
			this.m_ocmdButton2.Location = new System.Drawing.Point(360, 67);
			this.m_ocmdButton2.Name = "m_ocmdButton2";
			this.m_ocmdButton2.Size = new System.Drawing.Size(64, 23);
			this.m_ocmdButton2.TabIndex = 2;
			this.m_ocmdButton2.Visible = false;
			// 
			// m_ocmdButton3
			// 
			this.m_ocmdButton3.Location = new System.Drawing.Point(288, 67);
			this.m_ocmdButton3.Name = "m_ocmdButton3";
			this.m_ocmdButton3.Size = new System.Drawing.Size(64, 23);
			this.m_ocmdButton3.TabIndex = 1;
			this.m_ocmdButton3.Visible = false;
			// 
			// m_oPictureBox
			// 
			this.m_oPictureBox.Location = new System.Drawing.Point(12, 16);
			this.m_oPictureBox.Name = "m_oPictureBox";
			this.m_oPictureBox.Size = new System.Drawing.Size(32, 34);
			this.m_oPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.m_oPictureBox.TabIndex = 4;
			this.m_oPictureBox.TabStop = false;
			// 
			// CMessageBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(498, 95);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_oPictureBox,
                                                                          this.m_ocmdButton3,
                                                                          this.m_ocmdButton2,
                                                                          this.m_ocmdButton1,
                                                                          this.m_oRichTextBox});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CMessageBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.CMessageBox_Load);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Runs when ShowDialog first shows the form, so the text set by ShowMessage is already in
		/// the box.
		/// </summary>
		private void CMessageBox_Load(object sender, System.EventArgs e)
		{
			
		
			int		iFormWidth;

			// Pixel constants. iButtonsFromRightEdge is used below as the vertical distance of the
			// buttons from the bottom of the form.
			int		iButtonHorizontalGap		= 10;
			int		iButtonsFromRightEdge		= 30;
			int		iDialogBoxHeightAdjustment	= 59;
			int		iDialogBoxWidthAdjustment	= 8;
			int		iCharacterWidth				= 7;
			int		iTextBoxLineHeight			= 15;

			int		iLinesInTextBox		= 0;
			int		iNumberOfLinesInTheTextBox = 0;
			int		iMaxTextBoxLineWidth		= 0;

			Button	cmdButtonToFocus	= null;


			System.Drawing.Bitmap	oIconImage = new System.Drawing.Bitmap(m_sIconFileToUse);
			// White pixels of the bitmap become transparent.
			oIconImage.MakeTransparent(Color.White);

			m_oPictureBox.Image = oIconImage;


			// By layout, button 1 is rightmost, button 2 sits left of it and button 3 is leftmost.
			// Each case sets labels from resources and DialogResult values, and gives the focused
			// button TabIndex 0.
			switch(m_iModeOfCreation)
			{
				case (int)CMessageBoxSpecification.OkWithIcon:
					this.AcceptButton			= m_ocmdButton1;
					m_ocmdButton1.Text			= m_oEnv.GetResource(90004);
					m_ocmdButton1.DialogResult	= DialogResult.OK;
					m_ocmdButton1.Visible		= true;
					m_ocmdButton1.TabIndex		= 0;
					cmdButtonToFocus			= m_ocmdButton1;
					
					m_ocmdButton2.TabStop = false;
					m_ocmdButton3.TabStop = false;
					break;
				case (int)CMessageBoxSpecification.OkCancelWithIcon:
					this.AcceptButton			= m_ocmdButton2;
					this.CancelButton			= m_ocmdButton1;

					m_ocmdButton1.Text			= m_oEnv.GetResource(90003);
					m_ocmdButton1.DialogResult	= DialogResult.Cancel;
					m_ocmdButton1.Visible		= true;
					m_ocmdButton1.TabIndex		= 1;

					m_ocmdButton2.Text			= m_oEnv.GetResource(90004);
					m_ocmdButton2.DialogResult	= DialogResult.OK;
					m_ocmdButton2.Visible		= true;
					m_ocmdButton2.TabIndex		= 0;
					cmdButtonToFocus			= m_ocmdButton2;


					m_ocmdButton3.TabStop		= false;
					break;
				// Returns Abort, Retry or Ignore. No form-level AcceptButton or CancelButton is
				// bound, so Escape is not mapped to any button.
				case (int)CMessageBoxSpecification.YesNoCancelWithIcon:
					this.AcceptButton			= null;
					this.CancelButton			= null;

					m_ocmdButton1.Text			= m_oEnv.GetResource(90011);
					m_ocmdButton1.DialogResult	= DialogResult.Ignore;
					m_ocmdButton1.Visible		= true;

					m_ocmdButton2.Text			= m_oEnv.GetResource(90010);
					m_ocmdButton2.DialogResult	= DialogResult.Retry;
					m_ocmdButton2.Visible		= true;

					m_ocmdButton3.Text			= m_oEnv.GetResource(90009);
					m_ocmdButton3.DialogResult	= DialogResult.Abort;
					m_ocmdButton3.Visible		= true;
					cmdButtonToFocus			= m_ocmdButton3;

					m_ocmdButton3.TabIndex		= 0;
					m_ocmdButton2.TabIndex		= 1;
					m_ocmdButton1.TabIndex		= 2;
					break;
				case (int)CMessageBoxSpecification.YesNoWithIcon:
					this.AcceptButton			= m_ocmdButton2;
					this.CancelButton			= m_ocmdButton1;

					m_ocmdButton1.Text			= m_oEnv.GetResource(90013);
					m_ocmdButton1.DialogResult	= DialogResult.No;
					m_ocmdButton1.Visible		= true;

					m_ocmdButton2.Text			= m_oEnv.GetResource(90012);
					m_ocmdButton2.DialogResult	= DialogResult.Yes;
					m_ocmdButton2.Visible		= true;
					cmdButtonToFocus			= m_ocmdButton2;
					
					m_ocmdButton2.TabIndex		= 0;
					m_ocmdButton1.TabIndex		= 1;
					m_ocmdButton3.TabStop		= false;

					break;
				// From right to left the buttons read Cancel, No, Yes, with the leftmost Yes
				// focused first.
				case (int)CMessageBoxSpecification.YesNoCancelHorizontal:
					this.AcceptButton			= null;
					this.CancelButton			= null;

					m_ocmdButton1.Text			= m_oEnv.GetResource(90003);
					m_ocmdButton1.DialogResult	= DialogResult.Cancel;
					m_ocmdButton1.Visible		= true;

					m_ocmdButton2.Text			= m_oEnv.GetResource(90013);
					m_ocmdButton2.DialogResult	= DialogResult.No;
					m_ocmdButton2.Visible		= true;

					m_ocmdButton3.Text			= m_oEnv.GetResource(90012);
					m_ocmdButton3.DialogResult	= DialogResult.Yes;
					m_ocmdButton3.Visible		= true;
					cmdButtonToFocus			= m_ocmdButton3;

					m_ocmdButton3.TabIndex		= 0;
					m_ocmdButton2.TabIndex		= 1;
					m_ocmdButton1.TabIndex		= 2;
					break;
			}
			

			// First lets find out how many lines we need, and the length of the longest one
			string[] sLines = m_oRichTextBox.Lines;
			iNumberOfLinesInTheTextBox = sLines.Length;

			// Trim the white spaces around each of the lines
			for (iLinesInTextBox = 0; iLinesInTextBox < iNumberOfLinesInTheTextBox; iLinesInTextBox++)
			{
				// Widths are counted in characters after trimming. Empty text yields zero lines,
				// so the width falls to the minimum and the text box height to 0.
				if (sLines[iLinesInTextBox] != null)
				{
					sLines[iLinesInTextBox] = sLines[iLinesInTextBox].Trim();
					if (sLines[iLinesInTextBox].Length > iMaxTextBoxLineWidth)
					{
						iMaxTextBoxLineWidth = sLines[iLinesInTextBox].Length;
					}
				}
			}
			m_oRichTextBox.Lines = sLines;

			// Caps the height at 15 lines; any further lines lie past the visible area.
			if (iNumberOfLinesInTheTextBox >= 15)
			{
				iNumberOfLinesInTheTextBox = 15;
			}

			// Allows six pixels per character: 40 characters give 280 - 40 = 240, inside the
			// bounds, while 10 characters give 60, raised to 200.
			iFormWidth = ((iMaxTextBoxLineWidth * iCharacterWidth) - iMaxTextBoxLineWidth);
			
			if (iFormWidth <  m_iMinimumWidthPermitted)
			{
				iFormWidth = m_iMinimumWidthPermitted;
			}
			else if (iFormWidth > m_iMaximumWidthPermitted)
			{
			    // An over-wide text, such as 80 characters giving 480, is clamped to 400 and gets
			    // one extra line of height for the wrapped text, so up to 16 lines are possible.
			    iNumberOfLinesInTheTextBox = iNumberOfLinesInTheTextBox + 1;
				iFormWidth = m_iMaximumWidthPermitted;
			}


			// Gives 15 pixels per line: 3 lines give a height of 45.
			m_oRichTextBox.Size = new System.Drawing.Size(iFormWidth, (iNumberOfLinesInTheTextBox) * iTextBoxLineHeight);


			// Sets the outer Size, not ClientSize. With the box at (56,5), 240 wide and 45 high,
			// the form becomes 56 + 240 + 8 = 304 by 5 + 45 + 59 = 109.
			this.Size = new System.Drawing.Size((m_oRichTextBox.Location.X + m_oRichTextBox.Size.Width) + iDialogBoxWidthAdjustment
				, (m_oRichTextBox.Location.Y + m_oRichTextBox.Size.Height) + iDialogBoxHeightAdjustment); 


			if (m_ocmdButton1.Visible == true)
			{
				// For that 304 by 109 form, button 1 lands at x = 304 - 8 - 64 = 232 and y = 109 -
				// 23 - 30 = 56. Button 2 goes to 158 and button 3 to 84. The nesting relies on
				// buttons being shown in the order 1, 2, 3, which every case above keeps.
				m_ocmdButton1.Location = new System.Drawing.Point(this.Size.Width - iDialogBoxWidthAdjustment - m_ocmdButton1.Size.Width
					, this.Size.Height - m_ocmdButton1.Size.Height - iButtonsFromRightEdge);
			
				if (m_ocmdButton2.Visible == true)
				{
					m_ocmdButton2.Location = new System.Drawing.Point(m_ocmdButton1.Location.X - iButtonHorizontalGap - m_ocmdButton2.Size.Width, m_ocmdButton1.Location.Y);

					if (m_ocmdButton3.Visible == true)
					{
						m_ocmdButton3.Location = new System.Drawing.Point(m_ocmdButton2.Location.X - iButtonHorizontalGap - m_ocmdButton3.Size.Width, m_ocmdButton1.Location.Y);
					}
				}
			}

			// Re-centres because the size changed after the start position was applied.
			this.CenterToScreen();
			this.Focus();

			if (cmdButtonToFocus != null)
				cmdButtonToFocus.Focus();

			this.Refresh();


		}

		
		/// <summary>
		/// Blocks until the dialog closes and returns the DialogResult set on the form, normally
		/// the one carried by the clicked button.
		/// </summary>
		public DialogResult ShowMessage(string MessageToDisplay)
		{
			this.SuspendLayout();
			m_oRichTextBox.Text = MessageToDisplay;
			this.ResumeLayout(false);
			return (this.ShowDialog());
		}

		/// <summary>
		/// Calling Method has used (int)Message as the first argument to ShowMessage
		/// </summary>	
		public DialogResult ShowMessage(int MessageToDisplay)
		{
			// The number is a resource id; the displayed text is whatever the environment returns
			// for it.
			this.SuspendLayout();
			m_oRichTextBox.Text = m_oEnv.GetResource(MessageToDisplay);
			this.ResumeLayout(false);
			return (this.ShowDialog());
		}

		public DialogResult ShowMessage(int ErrorNumber, int OperationPerformed)
		{
			
			
			string[] sMessages			= new string[2]; 
			
			this.SuspendLayout();
		
			sMessages[1]		= m_oEnv.GetResource(ErrorNumber);
			
			// Operations 1 to 4 select a resource; any other value leaves the first entry null.
			switch (OperationPerformed)
			{
				case 1:	 
						sMessages[0] = m_oEnv.GetResource(50102);
						break;
				case 2:			
						sMessages[0] = m_oEnv.GetResource(50103);
						break;
				case 3:			
						sMessages[0] = m_oEnv.GetResource(50104);
						break;
				case 4:			
						sMessages[0] = m_oEnv.GetResource(50105);
						break;
			}
			

			m_oRichTextBox.Lines = sMessages;

			this.ResumeLayout(false);
			return (this.ShowDialog());
		}

	}
}
