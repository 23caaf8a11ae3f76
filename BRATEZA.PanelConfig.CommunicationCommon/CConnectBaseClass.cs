using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Summary description for CConnectBaseClass.
	/// </summary>
	public class CConnectBaseClass : CGeneralForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Environment-aware form base. The parameterless constructor lets the Windows Forms
		/// designer create the form.
		/// </summary>
		public CConnectBaseClass(CEnvironmentClass oEnv):base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		public CConnectBaseClass()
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
			// The component container is disposed only on explicit disposal, not from a finaliser.
			if( disposing )
			{
				if(components != null)
				{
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
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
