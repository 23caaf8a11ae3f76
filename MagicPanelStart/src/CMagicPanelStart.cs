using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using BRATEZA.DataStorage;
using BRATEZA.DataBaseManager;
using BRATEZA.GlobalSettings;
using BRATEZA.PanelConfig.PanelView;

namespace MagicPanelStart
{
	/// <summary>
	/// Starts the Magic Panel editor for one panel (account), doing the part of the main
	/// application the editor is a plug-in of: the registry values an installer sets, the
	/// account from the shared database and the ICallBack the editor calls back on.
	/// Usage: MagicPanelStart.exe PanelName [CMSAddr=ip:port CMSDataDirectory=folder]
	/// (both CMS values as the CMS passes them: the editor then runs in CMS mode)
	/// </summary>
	public class CMagicPanelStart : ICallBack
	{
		public const int MAGIC_PANEL = (int)PanelTypes.pnlMagicPanel;

		[STAThread]
		public static int Main(string[] args)
		{
			if(args.Length < 1)
			{
				Console.Error.WriteLine("Usage: MagicPanelStart.exe PanelName [CMSAddr=ip:port CMSDataDirectory=folder]");
				return 1;
			}
			Application.EnableVisualStyles();
			FillRegistry();
			StartTransferTool();
			CMagicPanelFrmPanelView oView = OpenView(GetAccount(args[0]), new CMagicPanelStart(), args);
			if(oView == null)
				return 2;
			Application.Run(oView);
			return 0;
		}

		/// <summary>
		/// Writes the values an installer would: the install folder is this checkout's data folder
		/// and the tools are this checkout's; the settings missing so far get their defaults, with
		/// the tools listening on this machine.
		/// </summary>
		public static void FillRegistry()
		{
			string sBin = AppDomain.CurrentDomain.BaseDirectory;
			string sComm = @"SOFTWARE\Ixdalin\RPS\Communications";
			using(RegistryKey oKey = Registry.LocalMachine.CreateSubKey(CGlobalSettings.SETUP_KEY))
				oKey.SetValue(CGlobalSettings.INSTALL_PATH, CGlobalSettings.GetShippedDataFolder());
			using(RegistryKey oKey = Registry.LocalMachine.CreateSubKey(sComm))
			{
				oKey.SetValue("ToolExe", Path.Combine(sBin, "TransferTool.exe"));
				oKey.SetValue("TransformerToolExe", Path.Combine(sBin, "TransformerTool.exe"));
			}
			SetMissing(@"SOFTWARE\Ixdalin\RPS\MagicPanel", "DataVersion", "1");
			SetMissing(@"SOFTWARE\Ixdalin\RPS\MagicPanel", "OperationMode", "0");
			SetMissing(sComm, "ToolsIPAddress", "127.0.0.1");
			SetMissing(sComm, "MagicPanelTransferToolSocket", "5101");
			SetMissing(sComm, "MagicPanelTransformerToolSocket", "5102");
			SetMissing(sComm, "BRATEZACommProtocolVersion", "1.0");
			SetMissing(sComm, "TimeOutValue", "30");
		}

		/// <summary>
		/// Starts the TransferTool, as the installed service would run, and waits until it listens
		/// on its port (the editor starts another one on each connect attempt while none does).
		/// </summary>
		public static void StartTransferTool()
		{
			using(RegistryKey oKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\RPS\Communications"))
			{
				int iPort = Convert.ToInt32(oKey.GetValue("MagicPanelTransferToolSocket"));
				for(int i = 0; i < 50; i++)
				{
					try
					{
						using(System.Net.Sockets.TcpClient oClient = new System.Net.Sockets.TcpClient("127.0.0.1", iPort))
							return;
					}
					catch(System.Net.Sockets.SocketException)
					{
						if(i == 0)
							System.Diagnostics.Process.Start(oKey.GetValue("ToolExe").ToString(), "-install");
						System.Threading.Thread.Sleep(200);
					}
				}
			}
		}

		private static void SetMissing(string sKey, string sName, string sValue)
		{
			using(RegistryKey oKey = Registry.LocalMachine.CreateSubKey(sKey))
			{
				if(oKey.GetValue(sName) == null)
					oKey.SetValue(sName, sValue);
			}
		}

		/// <summary>
		/// The panel account of that name from the database; a new one, with the name of its panel
		/// type, is created there when there is none.
		/// </summary>
		public static CAccountData GetAccount(string sName)
		{
			CDatabaseManager oDB = CDatabaseManager.GetInstance();
			DataTable oRows = oDB.Query("SELECT GUID FROM Panel WHERE Name = @p0 AND PanelType = @p1", sName, MAGIC_PANEL);
			if(oRows.Rows.Count > 0)
				return (CAccountData)oDB.GetRecord(DataType.ACCOUNT, oRows.Rows[0][0].ToString());
			CAccountData oAccount = CAccountData.Create();
			oAccount.Name = sName;
			oAccount.PanelType = MAGIC_PANEL;
			oAccount.Type = oDB.GetDataTable(TableType.PMTS_PANELTYPE, ConditionType.ENTERPRISE, MAGIC_PANEL).Rows[0]["Name"].ToString();
			oDB.InsertRecord(DataType.ACCOUNT, oAccount);
			return oAccount;
		}

		/// <summary>
		/// The editor of the account, initialised (INIT, INIT_OVER) and ready to show; null when
		/// the editor refuses to start.
		/// </summary>
		public static CMagicPanelFrmPanelView OpenView(CAccountData oAccount, ICallBack oCallBack, params string[] sOptions)
		{
			CMagicPanelFrmPanelView oView = new CMagicPanelFrmPanelView("1033");
			SortedList oAttributes = new SortedList();
			oAttributes["CallbackBrateZaMain"] = oCallBack;
			oAttributes["ACCOUNT_INFORMATION"] = oAccount;
			oAttributes["READ_WRITE_MODE_OF_OPERATION"] = (short)0;
			oAttributes["ABOUT_BOX"] = new MenuItem("About", new EventHandler(ShowAbout));
			foreach(string sOption in sOptions)
			{
				if(sOption.StartsWith("CMSAddr=") || sOption.StartsWith("CMSDataDirectory="))
				{
					oAttributes[sOption.Substring(0, sOption.IndexOf('='))] = sOption.Substring(sOption.IndexOf('=') + 1);
					oAttributes["IsInCMSMode"] = true;
				}
			}
			if(oView.bModify("INIT", oAttributes) && oView.bModify("INIT_OVER", oAttributes))
				return oView;
			oView.Dispose();
			return null;
		}

		/// <summary>
		/// The main application's Help > About, which the editor's About clicks: the names and
		/// versions of the program's parts.
		/// </summary>
		private static void ShowAbout(object sender, EventArgs e)
		{
			string sText = "";
			foreach(System.Reflection.Assembly oPart in AppDomain.CurrentDomain.GetAssemblies())
				if(oPart.GetName().Name.StartsWith("BRATEZA") || oPart.GetName().Name == "MagicPanelStart")
					sText += oPart.GetName().Name + " " + oPart.GetName().Version + "\n";
			MessageBox.Show(sText, ((MenuItem)sender).Text);
		}

		/// <summary>
		/// The start has no window of its own that the editor could hide or show again.
		/// </summary>
		public void HideMainApp(bool bHide)
		{
		}

		/// <summary>
		/// Shows the activity log rows of the panel.
		/// </summary>
		public void ShowHistory(string sGUID, string sName)
		{
			DataTable oRows = CDatabaseManager.GetInstance().Query(
				"SELECT ActivityDate, Operator, Description FROM Activity WHERE PanelGUID = @p0 ORDER BY ActivityDate", sGUID);
			using(Form oForm = new Form())
			{
				DataGrid oGrid = new DataGrid();
				oGrid.Dock = DockStyle.Fill;
				oGrid.ReadOnly = true;
				oGrid.DataSource = oRows;
				oForm.Text = sName;
				oForm.Size = new System.Drawing.Size(600, 400);
				oForm.Controls.Add(oGrid);
				oForm.ShowDialog();
			}
		}

		/// <summary>
		/// Offers the accounts of the panel type; -1 when cancelled, else the picked account's
		/// name, configuration file and data.
		/// </summary>
		public int ShowCompareList(int iPanelType, ref string sSuccess, ref string sAccountName, ref string sPanelConfigPath, ref object oAccount)
		{
			DataTable oRows = CDatabaseManager.GetInstance().Query("SELECT GUID, Name FROM Panel WHERE PanelType = @p0 ORDER BY Name", iPanelType);
			using(Form oForm = new Form())
			{
				ListBox oList = new ListBox();
				oList.Dock = DockStyle.Fill;
				oList.DataSource = oRows;
				oList.DisplayMember = "Name";
				Button oOK = new Button();
				oOK.Text = "OK";
				oOK.Dock = DockStyle.Bottom;
				oOK.DialogResult = DialogResult.OK;
				oForm.Text = "Compare with";
				oForm.Controls.Add(oList);
				oForm.Controls.Add(oOK);
				oForm.AcceptButton = oOK;
				if(oForm.ShowDialog() != DialogResult.OK || oList.SelectedIndex < 0)
					return -1;
				CAccountData oPicked = (CAccountData)CDatabaseManager.GetInstance().GetRecord(DataType.ACCOUNT, oRows.Rows[oList.SelectedIndex]["GUID"].ToString());
				string sFile = oPicked.PifDataFile == null || oPicked.PifDataFile.Trim() == "" ? oPicked.Name + ".xml" : oPicked.PifDataFile;
				sAccountName = oPicked.Name;
				sPanelConfigPath = Path.Combine(Path.Combine(CGlobalSettings.GetInstallPath(), "Configurations"), sFile);
				oAccount = oPicked;
				return oList.SelectedIndex;
			}
		}
	}
}
