using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BasicHelper = BRATEZA.PanelConfig.Common.CBasicHelperClass;

namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// This class is dedicated to handling the LSN Channel properties dialog.
	/// </summary>
	public class CLSNBusDialog : CDefaultDialog
	{
		private TextBox m_otxtr_NrElements;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="Env">Actual environment.</param>
		public CLSNBusDialog(CEnvironmentClass Env) : base(Env)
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
				if (components != null) 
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

		/// <summary>
		/// Findout number of LSN bus children.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void CNodeDialog_Load(object sender, System.EventArgs e)
		{ 
			ArrayList saSensorList = new ArrayList(1);
			BasicHelper oXMLModifier = new BasicHelper();
            // Runs before the lookup below, which reads m_oControlList and m_oTreeNode.
            base.CNodeDialog_Load(sender, e);
			saSensorList.Clear();
			m_otxtr_NrElements = (TextBox)m_oControlList["m_otxtr_NrElements"];
			// Counts nodes under this bus that match CMagicPanelNodeNames.AllSensors. The list
			// starts empty, so the count covers only this bus.
			oXMLModifier.GetAllOfSpecificType(saSensorList, m_oTreeNode, CMagicPanelNodeNames.AllSensors, true);
			// The count is recomputed on every load and reflects the tree as it is when the dialog
			// opens.
			m_otxtr_NrElements.Text = saSensorList.Count.ToString();
		}

		/// <summary>
		/// Free any used variables.
		/// </summary>
		public override void DisposeDialogEvents()
		{
			base.DisposeDialogEvents();

			m_otxtr_NrElements = null;
		}
	}
}
