/*
 * Shows the progress of one auto-detection run: labels with counts, a progress bar, and Cancel and
 * Continue buttons that call back into the CAutodetection object given to the constructor. The
 * count setters are write-only and take preformatted strings. Closing is refused while m_bClose is
 * true, which is its initial value, so DontClose must be set to false before the form can close.
 * ShowSlotOccupiedError reveals the slot-conflict group and the Continue button by enlarging the
 * window. Continue stays disabled until EnableContinue is called.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using BRATEZA.PanelConfig.Common;


namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary> 
	///Automatic detection of the attached network components and establishes
	///the tree structure accordingly
	/// </summary>
	public class CAutodetectionProgressDlg : CGeneralForm
	{
		
		#region controls used
		
		// control that indicates progress of auto detection
		// control that shows different information acquired during automatic detection
		private System.Windows.Forms.ProgressBar m_oPrb_SensorsDetected;
		private System.Windows.Forms.Label m_olbl_NodeDispName;
		private System.Windows.Forms.Label m_olbl_SensorsFoundValue;
		private System.Windows.Forms.Label m_olbl_SensorsFound;
		private System.Windows.Forms.Label m_olbl_SensorsProcessedValue;
		private System.Windows.Forms.Label m_olbl_SensorsProcessed;
		private System.Windows.Forms.Label m_olbl_ErrorSensors;
		private System.Windows.Forms.Label m_olbl_ErrorSensorsValue;
		private System.Windows.Forms.Label m_olbl_SensorsInfoReceivedValue;
		private System.Windows.Forms.Label m_olbl_SensorsInfoReceived;
		private System.Windows.Forms.GroupBox m_ogrp_SlotNumConflict;
		private System.Windows.Forms.Button m_obtn_CancelAD;
		private System.Windows.Forms.Button m_obtn_ContinueAd;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		
		#endregion

		#region Data Members
        /// <summary>
        /// While true, the Closing handler cancels every close request, including one from the
        /// title bar.
        /// </summary>
        private bool m_bClose = true;

		private System.ComponentModel.Container components = null;
		private CAutodetection m_oAutodetection = null;
		#endregion
		
		#region constructor

		// simple constructor to initialise the control array
		public CAutodetectionProgressDlg(CEnvironmentClass oEnv,CAutodetection oAutodetection):base(oEnv)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
         

			//Autodetect progress bar properties initialization

            m_oPrb_SensorsDetected.Minimum = 0;
            

            // Continue stays off until EnableContinue. Clicking it calls CompleteAutodetection.
            m_obtn_ContinueAd.Enabled = false;
			m_oAutodetection = oAutodetection;
        }

        #endregion

        #region property access functions

        // to set LSN module name in LSN module name label
        public string LSNModuleDisplayName
		{
			set
			{
				m_olbl_NodeDispName.Text = value;
			}
		}
		
		// to set number of sensors found label
		public string NumberOfSensorsFound
		{
			set
			{
				m_olbl_SensorsFoundValue.Text = value;
			}
		}	

		// to set number of sensors processed label
		public string NumberOfSensorsProcessed
		{
			set
			{
				m_olbl_SensorsProcessedValue.Text = value;
			}
		}	

		// to set number of sensors info received label
		public string NumberOfSensorsInfoReceived
		{
			set
			{
				m_olbl_SensorsInfoReceivedValue.Text = value;
			}
		}	

			// to set number of sensors with error label
		public string NumberOfSensorsWithError
		{
			set
			{
				m_olbl_ErrorSensorsValue.Text = value;
			}
		}	
		
		// to set maximum limit of prbSensorDetection 
		public int MaxElementsForProgressBar
		{
			set
			{
				// The designer sets this to 255. Value must stay between Minimum (0) and Maximum,
				// or ProgressBar throws ArgumentOutOfRangeException.
				m_oPrb_SensorsDetected.Maximum = value;
			}
		}

		// to set current value of prbSensorDetection
		public int ValueForProgressBar
		{
			set
			{
				// Setting 300 when Maximum is 255 throws. Callers must set
				// MaxElementsForProgressBar first.
				m_oPrb_SensorsDetected.Value = value;
			}
		}
		
		#endregion

		#region method for clearing list
		// to clear all values in the dialog
		public void ClearAllValue()
		{
			// Resets all four count labels to "0" and the bar to 0. LSNModuleDisplayName keeps its
			// text.
			m_olbl_SensorsFoundValue.Text = 0.ToString();
			m_olbl_SensorsProcessedValue.Text = 0.ToString();
			m_olbl_SensorsInfoReceivedValue.Text = 0.ToString();
			m_olbl_ErrorSensorsValue.Text = 0.ToString();
			m_oPrb_SensorsDetected.Value = 0;
		}
		#endregion
		
		#region constructor

		#region resource clean up

		// dispose - to clean the variables declared and used
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion 

        /// <summary>
        /// A true value keeps the form open; false lets Close succeed.
        /// </summary>
        public bool DontClose
        {
            set
            {
                m_bClose = value;
            }
        }
		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.m_oPrb_SensorsDetected = new System.Windows.Forms.ProgressBar();
            this.m_olbl_SensorsFound = new System.Windows.Forms.Label();
            this.m_olbl_SensorsFoundValue = new System.Windows.Forms.Label();
            this.m_olbl_SensorsProcessedValue = new System.Windows.Forms.Label();
            this.m_olbl_SensorsProcessed = new System.Windows.Forms.Label();
            this.m_olbl_ErrorSensorsValue = new System.Windows.Forms.Label();
            this.m_olbl_ErrorSensors = new System.Windows.Forms.Label();
            this.m_olbl_SensorsInfoReceivedValue = new System.Windows.Forms.Label();
            this.m_olbl_SensorsInfoReceived = new System.Windows.Forms.Label();
            this.m_olbl_NodeDispName = new System.Windows.Forms.Label();
            this.m_ogrp_SlotNumConflict = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_obtn_CancelAD = new System.Windows.Forms.Button();
            this.m_obtn_ContinueAd = new System.Windows.Forms.Button();
            this.m_ogrp_SlotNumConflict.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_oPrb_SensorsDetected
            // 
            this.m_oPrb_SensorsDetected.Location = new System.Drawing.Point(8, 128);
            this.m_oPrb_SensorsDetected.Maximum = 255;
            this.m_oPrb_SensorsDetected.Name = "m_oPrb_SensorsDetected";
            this.m_oPrb_SensorsDetected.Size = new System.Drawing.Size(328, 16);
            this.m_oPrb_SensorsDetected.TabIndex = 0;
            // 
            // m_olbl_SensorsFound
            // 
            this.m_olbl_SensorsFound.Location = new System.Drawing.Point(104, 32);
            this.m_olbl_SensorsFound.Name = "m_olbl_SensorsFound";
            this.m_olbl_SensorsFound.Size = new System.Drawing.Size(128, 16);
            this.m_olbl_SensorsFound.TabIndex = 1;
            this.m_olbl_SensorsFound.Text = "%rr90839";
            this.m_olbl_SensorsFound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_olbl_SensorsFoundValue
            // 
            this.m_olbl_SensorsFoundValue.Location = new System.Drawing.Point(248, 32);
            this.m_olbl_SensorsFoundValue.Name = "m_olbl_SensorsFoundValue";
            this.m_olbl_SensorsFoundValue.Size = new System.Drawing.Size(88, 16);
            this.m_olbl_SensorsFoundValue.TabIndex = 2;
            this.m_olbl_SensorsFoundValue.Text = "0";
            this.m_olbl_SensorsFoundValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_olbl_SensorsProcessedValue
            // 
            this.m_olbl_SensorsProcessedValue.Location = new System.Drawing.Point(248, 56);
            this.m_olbl_SensorsProcessedValue.Name = "m_olbl_SensorsProcessedValue";
            this.m_olbl_SensorsProcessedValue.Size = new System.Drawing.Size(88, 16);
            this.m_olbl_SensorsProcessedValue.TabIndex = 4;
            this.m_olbl_SensorsProcessedValue.Text = "0";
            this.m_olbl_SensorsProcessedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_olbl_SensorsProcessed
            // 
            this.m_olbl_SensorsProcessed.Location = new System.Drawing.Point(104, 56);
            this.m_olbl_SensorsProcessed.Name = "m_olbl_SensorsProcessed";
            this.m_olbl_SensorsProcessed.Size = new System.Drawing.Size(128, 16);
            this.m_olbl_SensorsProcessed.TabIndex = 3;
            this.m_olbl_SensorsProcessed.Text = "%rr90840";
            this.m_olbl_SensorsProcessed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_olbl_ErrorSensorsValue
            // 
            this.m_olbl_ErrorSensorsValue.Location = new System.Drawing.Point(248, 80);
            this.m_olbl_ErrorSensorsValue.Name = "m_olbl_ErrorSensorsValue";
            this.m_olbl_ErrorSensorsValue.Size = new System.Drawing.Size(88, 16);
            this.m_olbl_ErrorSensorsValue.TabIndex = 6;
            this.m_olbl_ErrorSensorsValue.Text = "0";
            this.m_olbl_ErrorSensorsValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_olbl_ErrorSensors
            // 
            this.m_olbl_ErrorSensors.Location = new System.Drawing.Point(104, 80);
            this.m_olbl_ErrorSensors.Name = "m_olbl_ErrorSensors";
            this.m_olbl_ErrorSensors.Size = new System.Drawing.Size(128, 16);
            this.m_olbl_ErrorSensors.TabIndex = 5;
            this.m_olbl_ErrorSensors.Text = "%rr90841";
            this.m_olbl_ErrorSensors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_olbl_SensorsInfoReceivedValue
            // 
            this.m_olbl_SensorsInfoReceivedValue.Location = new System.Drawing.Point(248, 104);
            this.m_olbl_SensorsInfoReceivedValue.Name = "m_olbl_SensorsInfoReceivedValue";
            this.m_olbl_SensorsInfoReceivedValue.Size = new System.Drawing.Size(88, 16);
            this.m_olbl_SensorsInfoReceivedValue.TabIndex = 8;
            this.m_olbl_SensorsInfoReceivedValue.Text = "0";
            this.m_olbl_SensorsInfoReceivedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_olbl_SensorsInfoReceived
            // 
            this.m_olbl_SensorsInfoReceived.Location = new System.Drawing.Point(104, 104);
            this.m_olbl_SensorsInfoReceived.Name = "m_olbl_SensorsInfoReceived";
            this.m_olbl_SensorsInfoReceived.Size = new System.Drawing.Size(128, 16);
            this.m_olbl_SensorsInfoReceived.TabIndex = 7;
            this.m_olbl_SensorsInfoReceived.Text = "%rr90842";
            this.m_olbl_SensorsInfoReceived.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_olbl_NodeDispName
            // 
            this.m_olbl_NodeDispName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_olbl_NodeDispName.Location = new System.Drawing.Point(16, 8);
            this.m_olbl_NodeDispName.Name = "m_olbl_NodeDispName";
            this.m_olbl_NodeDispName.Size = new System.Drawing.Size(320, 16);
            this.m_olbl_NodeDispName.TabIndex = 9;
            this.m_olbl_NodeDispName.Text = "LSN Module";
            this.m_olbl_NodeDispName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_ogrp_SlotNumConflict
            // 
            this.m_ogrp_SlotNumConflict.Controls.Add(this.label4);
            this.m_ogrp_SlotNumConflict.Controls.Add(this.label3);
            this.m_ogrp_SlotNumConflict.Controls.Add(this.label2);
            this.m_ogrp_SlotNumConflict.Controls.Add(this.label1);
            this.m_ogrp_SlotNumConflict.Location = new System.Drawing.Point(16, 184);
            this.m_ogrp_SlotNumConflict.Name = "m_ogrp_SlotNumConflict";
            this.m_ogrp_SlotNumConflict.Size = new System.Drawing.Size(320, 184);
            this.m_ogrp_SlotNumConflict.TabIndex = 10;
            this.m_ogrp_SlotNumConflict.TabStop = false;
            this.m_ogrp_SlotNumConflict.Text = "%rr90845";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(16, 144);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(280, 32);
            this.label4.TabIndex = 6;
            this.label4.Text = "%rr10390";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(280, 24);
            this.label3.TabIndex = 5;
            this.label3.Text = "%rr10389";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(280, 24);
            this.label2.TabIndex = 4;
            this.label2.Text = "%rr10388";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 40);
            this.label1.TabIndex = 3;
            this.label1.Text = "%rr10387";
            // 
            // m_obtn_CancelAD
            // 
            this.m_obtn_CancelAD.Location = new System.Drawing.Point(200, 152);
            this.m_obtn_CancelAD.Name = "m_obtn_CancelAD";
            this.m_obtn_CancelAD.Size = new System.Drawing.Size(136, 24);
            this.m_obtn_CancelAD.TabIndex = 11;
            this.m_obtn_CancelAD.Text = "%rr90843";
            this.m_obtn_CancelAD.Click += new System.EventHandler(this.m_obtn_CancelAD_Click);
            // 
            // m_obtn_ContinueAd
            // 
            this.m_obtn_ContinueAd.Location = new System.Drawing.Point(24, 376);
            this.m_obtn_ContinueAd.Name = "m_obtn_ContinueAd";
            this.m_obtn_ContinueAd.Size = new System.Drawing.Size(136, 24);
            this.m_obtn_ContinueAd.TabIndex = 12;
            this.m_obtn_ContinueAd.Text = "%rr90844";
            this.m_obtn_ContinueAd.Click += new System.EventHandler(this.m_obtn_ContinueAd_Click);
            // 
            // CAutodetectionProgressDlg
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(346, 183);
            this.Controls.Add(this.m_obtn_ContinueAd);
            this.Controls.Add(this.m_obtn_CancelAD);
            this.Controls.Add(this.m_ogrp_SlotNumConflict);
            this.Controls.Add(this.m_olbl_NodeDispName);
            this.Controls.Add(this.m_olbl_SensorsInfoReceivedValue);
            this.Controls.Add(this.m_olbl_SensorsInfoReceived);
            this.Controls.Add(this.m_olbl_ErrorSensorsValue);
            this.Controls.Add(this.m_olbl_ErrorSensors);
            this.Controls.Add(this.m_olbl_SensorsProcessedValue);
            this.Controls.Add(this.m_olbl_SensorsProcessed);
            this.Controls.Add(this.m_olbl_SensorsFoundValue);
            this.Controls.Add(this.m_olbl_SensorsFound);
            this.Controls.Add(this.m_oPrb_SensorsDetected);
            this.MinimizeBox = true;
            this.Name = "CAutodetectionProgressDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "%rr90846";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CAutodetectionProgressDlg_Closing);
            this.m_ogrp_SlotNumConflict.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private void CAutodetectionProgressDlg_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = m_bClose;
        }


		#endregion
		public void ShowSlotOccupiedError()
		{
			// A height of 432 uncovers the group box at y=184 and the Continue button at y=376.
			// Cancel moves to y=376 beside Continue.
			Height = 432;
			m_obtn_CancelAD.Location = new Point(m_obtn_CancelAD.Location.X,376);
		}

		public void HideSlotOccupiedError()
		{
			// A height of 208 hides the conflict area again. Cancel returns to y=152, its designer
			// position.
			Height = 208;
			m_obtn_CancelAD.Location = new Point(m_obtn_CancelAD.Location.X,152);

		}

		/// <summary>
		/// The error area is hidden before detection resumes.
		/// </summary>
		private void m_obtn_ContinueAd_Click(object sender, System.EventArgs e)
		{
			HideSlotOccupiedError();
			m_oAutodetection.CompleteAutodetection();
		}

		public void EnableContinue()
		{
			m_obtn_ContinueAd.Enabled = true;
		}

		private void m_obtn_CancelAD_Click(object sender, System.EventArgs e)
		{
			m_oAutodetection.CancelAutodetection();
		}
	}
}
