using System;
using System.Windows.Forms;
using System.ComponentModel;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using GeneralEnums = BRATEZA.PanelConfig.MagicPanelDependency.GeneralEnums;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// This is the class that holds the Insert Dialog Details.
	/// </summary>
	public class CMagicPanelInsertDialog : CInsertDialog
	{
		/// <summary>
		/// Gets the T tap.
		/// </summary>
		/// <value>The T tap.</value>
		protected string T_Tap
		{
			get
			{ 
				string sResource = m_oEnv.GetResource(91085);
				// Takes the third comma-separated item of the second semicolon-separated segment;
				// e.g. "a;b,c,d" gives "d". A resource with fewer parts throws
				// IndexOutOfRangeException.
				return sResource.Split(';')[1].Split(',')[2];
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="CMagicPanelInsertDialog"/> class.
		/// </summary>
		public CMagicPanelInsertDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CMagicPanelInsertDialog"/> class.
		/// </summary>
		/// <param name="Env">The Env.</param>
		public CMagicPanelInsertDialog(CEnvironmentClass Env) : base(Env)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Handles the Click event of the m_ocmdOK control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected override void m_ocmdOK_Click(object sender, System.EventArgs e)
		{
			CExtendedHelperClass hc					= new CExtendedHelperClass();
			CTreeNode LsnBus						= null;
			CTreeNode LsnDevice						= null;

			if (m_oNodesToAdd.Count > 1)			//shall only create dependency if more than 1 LSN device is added -> workaround for the LSN module (!devices)
			{
				// Both lookups may return null; the flags below are set only when an LSN bus and
				// an LSN module under it are found.
				LsnBus	= hc.SetSelectedTreeNode(m_oCurrentTreeNode, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.LsnBus, true);
				if (LsnBus != null)
				{
					LsnDevice = hc.SetSelectedPPTypeNode(LsnBus, BRATEZA.PanelConfig.MagicPanelConstants.CMagicPanelNodeNames.AllLSNModules, true);
					if (LsnDevice != null)
					{
						// The DoNotExecuteComAdrDependency flag is attached only when the found
						// module is not a T-tap, compared on the property named by resource 20080;
						// the same enum value serves as key and value.
						if (LsnDevice.IsEqualTo(m_oEnv.GetResource(20080), this.T_Tap, true) == false)
						{
							m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency, GeneralEnums.DoNotExecuteComAdrDependency);
						}
						// Set on the class, not this dialog, whether or not the module is a T-tap,
						// and not reset here.
						CCurrentChecker.SkipLSNModuleChecking = true;
						
					}
				}
			}

			// The base OK handler is not called; the dialog closes whether or not any flag was
			// set.
			this.Close();
		}

		/// <summary>
		/// Handles the Click event of the m_ocmdHelp control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected override void m_ocmdHelp_Click(object sender, System.EventArgs e)
		{
			// Help opens only when both the help file name and the topic keyword are non-empty.
			if(m_oEnv.m_sFileName!="")
			{
				m_sHelpKeyWord = m_oEnv.GetResource(1001);
	
				if(m_sHelpKeyWord != "")
				{
					Help.ShowHelp(this, m_oEnv.m_sFileName, HelpNavigator.Topic, m_sHelpKeyWord);		
				}
			}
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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
