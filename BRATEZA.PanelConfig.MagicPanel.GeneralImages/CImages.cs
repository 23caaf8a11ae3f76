using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanel.GeneralImages
{
	/// <summary>
	/// Each value is used directly as a position in the embedded image strip, so the order here
	/// must match the order of images in the resource. Position 0 has no member and GetImage never
	/// returns it.
	/// </summary>
	public enum ImageIndex
	{
		LSN_Bus_LastElement = 1,
		RED_LED             = 2,
		YELLOW_LED          = 3,
	}
	/// <summary>
	/// Summary description for CImages.
	/// </summary>
	public class CImages : System.Windows.Forms.Form
	{
		/// <summary>
		/// *** Live System ***
		/// This function fills up the cloned Image List coming from the calling code 
		///  with the images created in the Resource of the Class
		/// ****************** 
		/// </summary>
		public static void FillUpImages(System.Windows.Forms.ImageList oToFillUp)
		{
			int iIndex = 0;
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CImages));			
			System.Windows.Forms.ImageList m_oImageList = new System.Windows.Forms.ImageList();
			m_oImageList.ImageSize = new System.Drawing.Size(16, 16);
			m_oImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oImageList.ImageStream")));
			m_oImageList.TransparentColor = System.Drawing.Color.Transparent;

			// clone the parameter oToFillUp with our own m_oImageList
			oToFillUp.ImageSize = new System.Drawing.Size(16, 16);

			// Images are appended, not replaced, so ImageIndex positions match only if the
			// caller's list was empty. Calling twice duplicates them.
			for (iIndex = 0 ; iIndex < m_oImageList.Images.Count ; iIndex ++)
			{				
				oToFillUp.Images.Add(m_oImageList.Images[iIndex]);
			}			
		}
		/// <summary>
		/// This function returns the CImages.m_oImageList IMage stored under the corresponding Resource
		///  parameter is the enumeration ImageIndex
		/// </summary>
		public static System.Drawing.Image GetImage(ImageIndex oIndex)
		{
			int iIndex = (int)oIndex;			
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CImages));			
			System.Windows.Forms.ImageList m_oImageList = new System.Windows.Forms.ImageList();
			m_oImageList.ImageSize = new System.Drawing.Size(16, 16);
			m_oImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oImageList.ImageStream")));
			m_oImageList.TransparentColor = System.Drawing.Color.Transparent;

			// An enum value past the end of the strip throws ArgumentOutOfRangeException. Each
			// call reloads the strip from the resource.
			return m_oImageList.Images[iIndex];
		}

		private System.Windows.Forms.ListView m_oMainListView;
		private System.Windows.Forms.ImageList m_oImageList;
		private System.ComponentModel.IContainer components;

		public CImages()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// This also disposes m_oImageList, which is registered with components.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CImages));
			this.m_oMainListView = new System.Windows.Forms.ListView();
			this.m_oImageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_oMainListView
			// 
			this.m_oMainListView.LargeImageList = this.m_oImageList;
			this.m_oMainListView.Location = new System.Drawing.Point(8, 8);
			this.m_oMainListView.Name = "m_oMainListView";
			this.m_oMainListView.Size = new System.Drawing.Size(520, 256);
			this.m_oMainListView.TabIndex = 0;
			// 
			// m_oImageList
			// 
			this.m_oImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.m_oImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oImageList.ImageStream")));
			this.m_oImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// CImages
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(538, 273);
			this.Controls.Add(this.m_oMainListView);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CImages";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Images Available. Dialog to be used for debug only .";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
