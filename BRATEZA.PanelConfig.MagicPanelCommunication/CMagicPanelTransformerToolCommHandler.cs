using System;
using System.IO;
using Microsoft.Win32;
using System.Net;
using System.Net.Sockets;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.TransferToolMessages;
using BRATEZA.PanelConfig.TransformerToolMessages;


namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	/// <summary>
	/// Handles the socket link to the transformer tool. It shares the registry key and the temp
	/// folder with the transfer tool handler.
	/// </summary>
	public class CMagicPanelTransformerToolCommHandler : CCommunicationHandler
	{

		#region MEMBER_VARIABLES

        private const string m_sCurrentIPAddress="<CURRENT>";
        private const string m_sLoopBackAddress="<LOOPBACK>";

		// Port number of the Transformer where we send the file
		private int m_iMagicPanelTransformerTool;

		// IP address of the Transformer Tool
		// sending e-ost based data to transformer tool
		private IPAddress m_oTransformerIPAddress;

		//List of Illegal Transformer Dlls,which is to be cleaned from Tools Dir.
		private string[] m_oIllegalTransformerDlls = {"Trafo1-1-1.dll", "Trafo1-1-2.dll"};

		#endregion


		#region SUPPORTING_FUNCTIONS

        public static string TransformerToolManager
        {
            get 
            {
                return "TRANSFORMERTOOLMANAGER";
            }
        }

        public static string TempFolderName 
        {
            get 
            {
                // Delegates to the transfer handler, so both tools use the same timestamped
                // folder.
                return CMagicPanelCommunicationHandler.TempFolderName;
            }
        }

        public string ExeFlags
        {
            set
            {
                // This throws if CreateAllObjects did not register the TransformerTool connection,
                // for example after a failed registry read.
                CTransformerToolPhysicalConnection oPhysicalConnection = null;
                //Need to update the Exe Flags to Transformer Tool of the recieved value.
                oPhysicalConnection =
                    (CTransformerToolPhysicalConnection)m_oPhysicalConnection[MessageHandlerTypes.TransformerTool];

                oPhysicalConnection.ExeFlags = value;
            }
        }

        public CMagicPanelTransformerToolCommHandler(CEnvironmentClass oEnv, double iDuration, string sName)
            :
			base(oEnv, iDuration, sName)
		{
			int iTemp = 0;
			string sFilePath = m_oEnv.m_sInstallationPath + "Tools\\";
			string sDllFullPath = null;
			
			//Delete DLLs which shouldn't be present in RPS Install Directory.
			if (m_oEnv.DeleteUnwantedDlls)
			{
				for (iTemp = 0;
					iTemp < m_oIllegalTransformerDlls.Length;
					iTemp++)
				{
					sDllFullPath = sFilePath + m_oIllegalTransformerDlls[iTemp];
					try
					{
						//Remove read-only attribute, before deleting the File.
						if (File.Exists(sDllFullPath))
						{
							File.SetAttributes(sDllFullPath, FileAttributes.Normal);
							File.Delete(sDllFullPath);
						}
					}
					catch(Exception)
					{
						//Ignore if not able to delete.
					}
				}
			}
		}

		private IPAddress ReadTransformerRegistryKeys ( ref int iTransformerToolSocket, 
												ref uint iDataVersion,
												ref string sToolExe )
		{
			string sTransformerToolReg=null;
			IPAddress oToolIP = null;
			try
			{
                RegistryKey oLocalMachineRegKey = Registry.LocalMachine;
                RegistryKey oLocalMachineSoftwareRegKey = oLocalMachineRegKey.OpenSubKey(@"SOFTWARE\Ixdalin\RPS\Communications");

				// The port number on which the Transformer tool receives is read from the registry
				sTransformerToolReg = oLocalMachineSoftwareRegKey.GetValue("MagicPanelTransformerToolSocket").ToString();
				iTransformerToolSocket = CBasicHelperClass.ConvertToInt(sTransformerToolReg);

				// The IP Address of the transforemr is read from the registry.
				sTransformerToolReg  = oLocalMachineSoftwareRegKey.GetValue("ToolsIPAddress").ToString();
                if (sTransformerToolReg == m_sCurrentIPAddress)
				{
					IPHostEntry iphostentry = Dns.Resolve(Dns.GetHostName());
					oToolIP  = iphostentry.AddressList[0];
				}
                else if (sTransformerToolReg == m_sLoopBackAddress)
                {
                    oToolIP = IPAddress.Parse("127.0.0.1");            
                }
				else
				{
					oToolIP	 = IPAddress.Parse(sTransformerToolReg);	
				}

				// The exe name of the transformer is read from the registry.
				sToolExe = oLocalMachineSoftwareRegKey.GetValue("TransformerToolExe").ToString();
				// The data version comes from the environment rather than the registry, but it is
				// only assigned if every registry read before it succeeded.
				iDataVersion = (uint)CBasicHelperClass.ConvertToInt(m_oEnv.m_sDefaultXMLFileVersionNumber);	
			}
			catch(Exception)
			{
				// Unlike the transfer handler, a port of zero or less is not rejected here, so a
				// valid address can be returned with an unusable port.
				oToolIP = null;
			}
			return(oToolIP);
		}

		#endregion

		
		#region IMPLEMENTATION

		public override void CreateAllObjects()
		{			string sTransformerToolExe="";
			uint iDataVersion = new uint();

			m_oTransformerIPAddress = ReadTransformerRegistryKeys(  ref m_iMagicPanelTransformerTool, 
																ref iDataVersion,
																ref sTransformerToolExe);

			if(m_oTransformerIPAddress != null)
			{
                //The Folaer in which temporary ART file is to be generated from ART XML files
                string sFilePath = m_oEnv.m_sInstallationPath + CMagicPanelCommunicationHandler.TempFolderName;

				if (!Directory.Exists(sFilePath))
					Directory.CreateDirectory(sFilePath);


				// Create the objects
				CTransformerToolPhysicalConnection oTransformerToolPhysicalConnection = 
					new CTransformerToolPhysicalConnection(this, MessageHandlerTypes.TransformerTool, m_oEnv);
                // Assign the Transformer Exe name.
				oTransformerToolPhysicalConnection.TransformerTool = sTransformerToolExe;

				CConnectionTypeProcessorTransformerTool oConnectionTypeProcessorTransformerTool = 
					new CConnectionTypeProcessorTransformerTool(this, MessageHandlerTypes.TransformerTool, m_oEnv);

				oConnectionTypeProcessorTransformerTool.DataVersionNumber	= iDataVersion;
				oConnectionTypeProcessorTransformerTool.TempPath = sFilePath;
				m_sTempPath = sFilePath;
				// Replaces the temporary file list on every call, as the transfer handler does.
				m_oTempFileCollection = new System.Collections.ArrayList();

				m_oPhysicalConnection.Add(MessageHandlerTypes.TransformerTool, oTransformerToolPhysicalConnection);
				m_oPhysicalConnection.TrimToSize();

				m_oConnentionTypeProcessors.Add(MessageHandlerTypes.TransformerTool, oConnectionTypeProcessorTransformerTool);
				m_oConnentionTypeProcessors.TrimToSize();
			}
		}


		public override void StartCommunication()
		{
			((CPhysicalConnection)m_oPhysicalConnection[MessageHandlerTypes.TransformerTool]).InitPhysicalConnection(m_iMagicPanelTransformerTool, m_oTransformerIPAddress);

            StartTimer();
		}


		public override void StopCommunication()
		{
            base.StopCommunication();
		}

		protected override void SocketDisposed()
		{
			base.SocketDisposed();
		}

		
		#endregion

	}
}
