/*! \defgroup Panel_Configuration_Utility Panel Configuration Utility
     @{
*/

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
        public class CTransformConfiguration : CToolBarButtonOperation
        {
            /// <summary>
            /// Temp folder path passed to the tool window, built from the installation path plus
            /// the communication handler's temp folder name.
            /// </summary>
            string m_sTempPath;
            string m_sToolExe;
            /// <summary>
            /// The one tool window this object has open; while it is non-null, ProcessButton
            /// focuses it instead of creating another.
            /// </summary>
            CTransformerToolEXE m_oToolExe;

            /// <summary>
            /// Write-only. Setting it to null makes the next button press open a fresh window.
            /// </summary>
            public CTransformerToolEXE ToolExeForm
            {
                set { m_oToolExe = value; }
            }

            public CTransformConfiguration(CEnvironmentClass Env)
                : base(Env)
            {
           
                m_sToolExe = null;  
                m_sTempPath = null;
                m_oToolExe = null;
                m_sTempPath = m_oEnv.m_sInstallationPath + MagicPanelCommunication.CMagicPanelCommunicationHandler.TempFolderName;

                try
                {
                    // If the key or value is missing, the null dereference throws. The catch
                    // leaves m_sToolExe null, which turns ProcessButton into a no-op.
                    Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.Registry.LocalMachine;
                    Microsoft.Win32.RegistryKey hkcu = hklm.OpenSubKey(@"SOFTWARE\Ixdalin\RPS\Communications");
                    m_sToolExe = hkcu.GetValue("TransformerToolExe").ToString();
                }
                catch (Exception)
                {
                    m_sToolExe = null;
                }
            }

            public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
            {
                bool bReturn = false;

                try
                {
                    // With no tool path configured, the button press is ignored.
                    if (m_sToolExe != null)
                    {
                        if (m_oToolExe == null)
                        {
                            // The new window gets the paths, the current file and a back-reference
                            // to this object before it is shown.
                            m_oToolExe = new CTransformerToolEXE(m_oEnv);
                            m_oToolExe.TempPath = m_sTempPath;
                            m_oToolExe.ToolEXE = m_sToolExe;
                            // The file name is read only when the window is created. Later presses
                            // only focus the window and keep the original file.
                            m_oToolExe.FileName = NodeControl.FullPathFileName;
                            m_oToolExe.TransformConfigurationObject = this;
                            m_oToolExe.Show();
                        }
                        else
                        {
                            m_oToolExe.Focus();
                        }
                    }
                }
                catch (Exception)
                {
                    bReturn = false;
                }
                return bReturn;
            }

            public override void Dispose()
            {
                // Errors from closing are swallowed so the reference is still cleared and the base
                // class still disposes.
                try
                {
                    if (m_oToolExe != null)
                    {
                        m_oToolExe.Close();
                    }
                }
                catch (Exception)
                {
                }
                m_oToolExe = null;
                base.Dispose();
            }
        }
    }

    /*! @} End of Panel_Configuration_Utility */
