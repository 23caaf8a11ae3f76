/*
 * Shows a borderless splash form with a background picture from the resources folder and a status
 * label, then hands over to the CEnterpriseMgmt form. Main shows the splash, posts two status
 * texts, then hides and disposes it before running the main window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BRATEZA.GlobalSettings;
using BRATEZA.ObdeRia;

namespace ObdeRiaApp
{
	/// <summary>
	/// Splash screen shown while the application launches.
	/// </summary>
	public class CESolnApp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCurrentOperation;
		
		//
		// Ctor...
		//
		public CESolnApp()
		{
			InitializeComponent();
			string sSplashGraphicNameAndPath = System.IO.Path.Combine(BRATEZA.GlobalSettings.CGlobalSettings.GetResourcesFolder()
				, "BRATEZA_ES_Splash.png");
			// Image.FromFile throws if the file is missing.
			this.BackgroundImage = System.Drawing.Image.FromFile(  sSplashGraphicNameAndPath );
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code

		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
			this.lblCurrentOperation = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblCurrentOperation
			// 
			this.lblCurrentOperation.BackColor = System.Drawing.Color.Transparent;
			this.lblCurrentOperation.ForeColor = System.Drawing.Color.White;
			this.lblCurrentOperation.Location = new System.Drawing.Point(4, 248);
			this.lblCurrentOperation.Name = "lblCurrentOperation";
			this.lblCurrentOperation.Size = new System.Drawing.Size(352, 20);
			this.lblCurrentOperation.TabIndex = 0;
			this.lblCurrentOperation.Text = "Launching...";
			// 
			// CESolnApp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 270);
			this.Controls.Add(this.lblCurrentOperation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "CESolnApp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}
		#endregion

		public void UpdateOperation( string sUpdateText )
		{
			this.lblCurrentOperation.Text  = sUpdateText;
			// Main has no message loop yet, so Refresh forces the repaint that queued paint
			// messages would never get.
			this.lblCurrentOperation.Refresh();
		}
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			CESolnApp Evaluator = new CESolnApp();
			// This is built before the splash is shown, so its constructor runs with no splash
			// visible.
			CEnterpriseMgmt Manager = new CEnterpriseMgmt(true);

			Evaluator.Show();
			Evaluator.UpdateOperation("Interacting with host...");
			Evaluator.UpdateOperation("Package delivered");
			Evaluator.Hide();
			Evaluator.Dispose();
			
			// This starts the message loop and returns when the Manager form closes.
			Application.Run(Manager);
		}

	}
}
