/*
 * Extends the generic panel view form with a menu bar, toolbar buttons and four status bar panels.
 * Most commands, from a toolbar click or a menu click alike, go to the node control as a button
 * tag string passed to ProcessToolBarButtonPress. The language constructor rewrites several enum
 * resource strings in the shared environment so that duplicate values show distinct text. On load
 * the form sets its images, icon and help, then enables or hides items by panel view mode,
 * security settings and security level. Select and MouseMove handlers fill the help status panel
 * through GetStatusBarText, while closing, Exit and InCMSMode start and shut down the CMS handler
 * kept in the environment.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Timers;
using System.IO;
using System.Runtime.Remoting;
using System.Globalization;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.CMSIntegration;
using BRATEZA.PanelConfig.ConfigControl;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanel.GeneralImages;
using BRATEZA.GlobalSettings;
using BRATEZA.ConfigurationSettings;

namespace BRATEZA.PanelConfig.PanelView
{
	/// <summary>
	/// Panel view form that adds menus, toolbar buttons and status bar panels to the generic panel
	/// view. Most commands are routed to the node control by button tag.
	/// </summary>
	public class CMagicPanelFrmPanelView : BRATEZA.PanelConfig.Common.CGenericFrmPanelView
	{

		#region variable_declaration
		/// <summary>
		/// Owns the toolbar image list created in InitializeComponent, so Dispose releases that
		/// list through this container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// At most one status dialog at a time, reused while it is shown.
		/// </summary>
		private CMSStatus m_oCMSStatusDialog;

		/// <summary>
		/// Created anew on every load, filled by CImages.FillUpImages and then handed to the main
		/// tree view. Unlike the toolbar list, it is not added to components.
		/// </summary>
		private System.Windows.Forms.ImageList m_oGeneralImageList;
		/// <summary>
		/// Holds the 32 by 32 toolbar images. Each button's ImageIndex points into it, and the
		/// three firmware buttons all share index 17.
		/// </summary>
		private System.Windows.Forms.ImageList m_oImageListToolBar;

		#region PanelSpecificObjects
		/// <summary>
		/// Spring-sized first status panel. Every Select and MouseMove handler writes to it, so the
		/// item most recently hovered or highlighted decides its text.
		/// </summary>
		protected System.Windows.Forms.StatusBarPanel m_oHelpOnOperation;
		/// <summary>
		/// Serves as the insert indicator: UpdateStatusBarText toggles it between blank and INS on
		/// each Insert press it sees.
		/// </summary>
		protected System.Windows.Forms.StatusBarPanel m_oOperationPerformed;
		/// <summary>
		/// Toggled between blank and CAPS by UpdateStatusBarText on each CapsLock press that
		/// reaches one of the handled KeyDown events.
		/// </summary>
		protected System.Windows.Forms.StatusBarPanel m_oCaps;
		private System.Windows.Forms.MenuItem mnuFile;
		private System.Windows.Forms.MenuItem mnuFile_Save;
		private System.Windows.Forms.MenuItem mnuFile_SaveAsXML;
		private System.Windows.Forms.MenuItem mnuFile_Transform;
		private System.Windows.Forms.MenuItem mnuFile_Compare;
		private System.Windows.Forms.MenuItem mnuFile_ExportTemplates;
		private System.Windows.Forms.MenuItem mnuFile_ImportTemplates;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem m_oFileOprnRelatedSeperator;
		private System.Windows.Forms.MenuItem m_oSaveRelatedSeperator;
		private System.Windows.Forms.MenuItem mnuEdit;
		private System.Windows.Forms.MenuItem mnuEdit_Cut;
		private System.Windows.Forms.MenuItem mnuEdit_Copy;
		private System.Windows.Forms.MenuItem mnuEdit_Paste;
		private System.Windows.Forms.MenuItem mnuOperations;
		private System.Windows.Forms.MenuItem mnuOp_NodeRelated;
		private System.Windows.Forms.MenuItem mnuOp_Nr_FindNode;
		private System.Windows.Forms.MenuItem mnuOp_Nr_SetSecurity;
		private System.Windows.Forms.MenuItem mnuOp_Nr_SaveSecurity;
		private System.Windows.Forms.MenuItem mnuOp_Communication;
		private System.Windows.Forms.MenuItem mnuOp_Comm_Connect;
		private System.Windows.Forms.MenuItem mnuOp_Comm_Disconnect;
		private System.Windows.Forms.MenuItem mnuOp_Comm_SendRecv;
		private System.Windows.Forms.MenuItem mnuOp_Comm_RemortTerminal;
		private System.Windows.Forms.MenuItem mnuOp_Comm_RebootPanel;
		private System.Windows.Forms.MenuItem mnuOp_ConsistencyCheck;
		private System.Windows.Forms.MenuItem mnuOp_ConsistencyCheck_Config;
		private System.Windows.Forms.MenuItem m_oCommunicationRelatedSeperator;
		private System.Windows.Forms.MenuItem m_oConnectionRelatedSeperator;
		private System.Windows.Forms.MenuItem m_oConfigRelatedSeperator;
		private System.Windows.Forms.MenuItem m_oAutoDetectionRelatedSeperator;
		private System.Windows.Forms.MenuItem m_oFirmwareRelatedSeperator;
		private System.Windows.Forms.MenuItem mnuOp_Comm_GetConfigInfo;
		private System.Windows.Forms.MenuItem mnuOp_Comm_SwitchConfig;
		private System.Windows.Forms.MenuItem mnuOp_Comm_DownloadFirmware;
		private System.Windows.Forms.MenuItem mnuOp_Comm_SwitchFirmware;
		private System.Windows.Forms.MenuItem mnuOp_Comm_GetFirmware;
		private System.Windows.Forms.MenuItem mnuOp_Comm_GetTopology;
		private System.Windows.Forms.MenuItem mnuOp_Comm_GetModulelist;
		private System.Windows.Forms.MenuItem mnuOp_Comm_CMSRelatedSeperator;
		private System.Windows.Forms.MenuItem mnuOp_Comm_CMSRPSCommunication;
		private System.Windows.Forms.MenuItem mnuOp_History;
		private System.Windows.Forms.MenuItem mnuOp_His_GetHistory;
		private System.Windows.Forms.MenuItem mnuOp_His_ViewHistory;
		private System.Windows.Forms.MenuItem mnuOp_Diagnostics;
		private System.Windows.Forms.MenuItem mnuOption;
		private System.Windows.Forms.MenuItem mnuOption_ConsistencyCheck;
		private System.Windows.Forms.MenuItem mnuOption_Color;
		private System.Windows.Forms.MenuItem mnuReport;
		private System.Windows.Forms.MenuItem mnuReport_Report;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.MenuItem mnuHelp_GenHelp;
		private System.Windows.Forms.MenuItem mnuHelp_PanelSpecHelp;
		private System.Windows.Forms.MenuItem mnuHelp_About;
		private System.Windows.Forms.MenuItem m_oHelpRelatedSeperator;
		/// <summary>
		/// Has no handlers of its own. Its Click and Select go to the Get Module List handlers, and
		/// the Click handler tells the two items apart by sender.
		/// </summary>
		private System.Windows.Forms.MenuItem mnuOp_Comm_FullAutoDetectionWithRLSN;
		/// <summary>
		/// Toggled between blank and NUM on each NumLock press, in the same way as the CAPS panel.
		/// </summary>
		protected System.Windows.Forms.StatusBarPanel m_oNum;
		/// <summary>
		/// Each command button's Tag holds a MagicPanelSpecificButtonTags value. OnButtonClick
		/// passes it to the node control as the command, and m_oToolBar_MouseMove turns it into
		/// status text.
		/// </summary>
		private System.Windows.Forms.ToolBarButton tlbCompare;
		private System.Windows.Forms.ToolBarButton tlbSave;
		private System.Windows.Forms.ToolBarButton tlbOp_FindNode;
		private System.Windows.Forms.ToolBarButton tlbSetSecurity;
		private System.Windows.Forms.ToolBarButton tlbSaveSecurity;
		private System.Windows.Forms.ToolBarButton tlbConnect;
		private System.Windows.Forms.ToolBarButton tlbDisconnect;
		private System.Windows.Forms.ToolBarButton tlbSendRecv;
		private System.Windows.Forms.ToolBarButton tlbGetHistory;
		private System.Windows.Forms.ToolBarButton tlbViewHistory;
		private System.Windows.Forms.ToolBarButton tlbGenHelp;
		private System.Windows.Forms.ToolBarButton tlbPanelSpecHelp;
		/// <summary>
		/// Separators get no Tag, which is how m_oToolBar_MouseMove recognises them when the cursor
		/// is over one.
		/// </summary>
		private System.Windows.Forms.ToolBarButton tlbSeparator;
		private System.Windows.Forms.ToolBarButton tlbSeparator1;
		private System.Windows.Forms.ToolBarButton tlbSeparator2;
		private System.Windows.Forms.ToolBarButton tlbSeparator3;
		private System.Windows.Forms.ToolBarButton tlbExit;
		private System.Windows.Forms.ToolBarButton tlbSeparator4;
		private System.Windows.Forms.ToolBarButton tlbDiagnostics;
		private System.Windows.Forms.ToolBarButton tlbSeparator5;
		private System.Windows.Forms.ToolBarButton tlbReport;
		private System.Windows.Forms.ToolBarButton tlbRemortTerminal;
		/// <summary>
		/// Hidden and disabled by the load handler, like the three firmware buttons declared after
		/// it.
		/// </summary>
		private System.Windows.Forms.ToolBarButton tlbSwitchConfig;
		private System.Windows.Forms.ToolBarButton tlbTransformConfig;
		private System.Windows.Forms.ToolBarButton tlbDownloadFirmware;
		private System.Windows.Forms.ToolBarButton tlbSwitchFirmware;
		private System.Windows.Forms.ToolBarButton tlbGetFirmware;
		private System.Windows.Forms.ToolBarButton tlbSeparator6;

		//MP-63MP Changes
		protected CDisplayMessages m_oDisplayMessagesObject = null;

		#endregion

		#endregion

		///<summary>
		///Constructor for the CMagicPanelFrmPanelView class 
		///Initializes the Form Elements
		///</summary>
		public CMagicPanelFrmPanelView()
		{
			// The messages object is created in CreatePanelSpecificEnvironmentClass.
			m_oDisplayMessagesObject = null;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		///<summary>
		///Constructor for the CMagicPanelFrmPanelView class With Language
		///Initializes the Form Elements
		///</summary>
		public CMagicPanelFrmPanelView(String sLanguage)
			: base(sLanguage)
		{
			m_oDisplayMessagesObject = null;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The three normalisations rewrite shared resource strings in place. A malformed
			// resource, such as one without a ';' separator, throws when its split is indexed. The
			// exception is dropped here so the form still opens. Resources normalised before the
			// failure keep their new text and the rest stay as they were.
			try{
			//Modified on 22.08.2006 for:
                            //New way of handling enums with negative values
                                //Step 1: Convert negative values to postive (easy to create

                                    //Operations performed when connected.

                                    //FATCP_COUNT_FEEDBACK = FATCP_COUNT_PROCEED.

                                //Step 2: Create a new resource (can make it part of reources that 
                                    // we already have) that just has the DECODE part

                                    //ReSea1;-3,-2,-1,0,1,2,3

                                    //with this, both Proceed and Feedback will have the same resource
                                NormalizeCommunicationEnum();
                                // Runs only if the communication normalisation returned without an
                                // exception, since all three calls share one try block. The same
                                // holds for the call after it.
                                NormalizeActionAdministrationEnums();//MP-107
                                NormalizeCmpdStateEnums();//MP-107

                            }catch(Exception e)
                            {
                                //Dont care if exception occures because the display may not be
                                //that right, but the program will surely work fine.
                            }

			// No status dialog exists until the CMS menu item is first used.
			m_oCMSStatusDialog = null;
		}//End of Constructor

		/// <summary>
		/// Appends every number from 0 to 99999 to both halves of resource 91159, the same pattern
		/// NormalizeActionAdministrationEnums applies to its keys with 0 to 99. A resource without
		/// ';' throws when index 1 is read. Any part after a second ';' is lost when the entry is
		/// rebuilt.
		/// </summary>
		private void NormalizeFATEnum()
		{
			int i = 0;
			string number=null;
			//Update the COMBO VALUE

			string sEnumEntry = m_oEnv.GetResource(91159);
			string[] strValueArray = sEnumEntry.Split(';');

			string onlyEncodeString = strValueArray[0];
			string onlyDecodeString = strValueArray[1];

			// The bound is inclusive, so 100000 numbers are added. Each pass builds a new, longer
			// string for both halves.
			for(i = 0; i <= 99999;i++)
			{
				number = i.ToString();
				onlyEncodeString = onlyEncodeString + "," + number;
				onlyDecodeString = onlyDecodeString + "," + number;
			}
			sEnumEntry = onlyEncodeString + ";" + onlyDecodeString;
			m_oEnv.SetResource(91159,sEnumEntry) ;
		}

		/// <summary>
		/// Appends the numbers 0 to 99 to both halves of each listed resource, so a raw numeric
		/// value decodes to itself. Each resource has the form "entries;decodes" with
		/// comma-separated items. Example: "A,B;Alpha,Beta" becomes
		/// "A,B,0,1,...,99;Alpha,Beta,0,1,...,99". Each call appends another run, so it must run
		/// only once per resource set.
		/// </summary>
		private void NormalizeActionAdministrationEnums()
		{
			int i = 0;
			//Update the COMBO VALUE
			int[] aiResourceKeys = new int[]{91152};

			// Adding a key to aiResourceKeys gives that resource the same treatment. Keys are
			// processed in array order, each read and written on its own.
			for(i = 0; i < aiResourceKeys.Length; i++)
			{
				int iCounter = 0;

				string sEnumEntry = m_oEnv.GetResource(aiResourceKeys[i]);
				// Only the first two parts are used. A resource without ';' makes index 1 throw,
				// and the constructor catches that.
				string[] strValueArray = sEnumEntry.Split(';');

				string onlyEncodeString = strValueArray[0];
				string onlyDecodeString = strValueArray[1];

				// The same numbers go to both halves, so the entry and decode lists keep equal
				// length and matching positions.
				for(iCounter = 0; iCounter < 100;iCounter++)
				{
					onlyEncodeString = onlyEncodeString + "," + iCounter.ToString();
					onlyDecodeString = onlyDecodeString + "," + iCounter.ToString();
				}
				// Only the first two parts are joined back, so any text after a second ';' is
				// dropped from the stored resource.
				sEnumEntry = onlyEncodeString + ";" + onlyDecodeString;
				m_oEnv.SetResource(aiResourceKeys[i],sEnumEntry) ;
			}
		}



		/// <summary>
		/// Used to Normalize the Communication Enum.
		/// This is required because there are duplicates:
		///		MP_FATCP_COUNT_FEEDBACK and MP_FATCP_COUNT_PROCEED
		///		MP_SI_TRANSFER and MP_SI_DUMMY
		/// </summary>
		private void NormalizeCommunicationEnum()
		{
			// Gives the first two MP_SI_TRANSFER entries their own decode texts from resources
			// 90330 and 90331, so the duplicate values no longer show the same text. A third or
			// later occurrence keeps its original decode. The entry half is written back unchanged
			// and only the decode half is rebuilt.
			string sCommunicationResourceKey = m_oEnv.GetResource(91077);

			// The resource is split on ';' once for each half. Only those first two parts survive,
			// because the rebuild below joins just the entry half and the new decodes.
			string sEnumEntries = sCommunicationResourceKey.Split(';')[0];
			string[] saEntries = sEnumEntries.Split(',');
			string sEnumDecodes = sCommunicationResourceKey.Split(';')[1];
			string[] saDecodes = sEnumDecodes.Split(',');
			string sUpdatedDecodes = null;

			int counter =0 ;
			int siTransferCounter = 0;
			string temp = null;

			// Positions in saEntries and saDecodes must line up, and a decode list shorter than
			// the entry list throws at saDecodes[counter]. Example: entries "X,T,T", where T is
			// MP_SI_TRANSFER, with decodes "a,b,c" give the decodes "a", then the text of 90330,
			// then the text of 90331.
			for (counter = 0 ; counter < saEntries.Length ;counter++)
			{
				if(	
					   (saEntries[counter] != CAllSiTypes.MP_SI_TRANSFER)
					)
				{
					temp = saDecodes[counter];
				}
				else
				{
					// siTransferCounter counts the MP_SI_TRANSFER entries seen so far, so the
					// switch chooses by occurrence and not by position in the list.
					switch(siTransferCounter)
					{
						case 0: temp = m_oEnv.GetResource(90330); break;
						case 1: temp = m_oEnv.GetResource(90331); break;
						default: temp = saDecodes[counter]; break;
					}
					siTransferCounter ++;
				}

				// Null marks the first item, so no leading comma is written. An empty entry half
				// still splits into one empty item, so the loop runs at least once.
				if(sUpdatedDecodes == null)
				{
					sUpdatedDecodes = temp;
				}
				else
				{
					sUpdatedDecodes = sUpdatedDecodes + "," + temp;
				}
			}

			// The entry half is stored exactly as it was read, so entry values and their order are
			// unchanged. Only the decode half is new.
			sCommunicationResourceKey = sEnumEntries + ";" + sUpdatedDecodes;

			m_oEnv.SetResource(91077,sCommunicationResourceKey ) ;
		}

		/// <summary>
		/// Used to Normalize the CMPD State. This will make sure that
		/// the duplicates MP_SI_COUPLER and MP_SI_FBF are treated 
		/// differently
		/// </summary>
		private void NormalizeCmpdStateEnums()
		{
			// Both resources are read before either is written. aiResources and aiResourceKeys
			// must stay in the same order, since the result for aiResources[j] is stored under
			// aiResourceKeys[j].
			string[] aiResources = new string[]{m_oEnv.GetResource(91061), m_oEnv.GetResource(91119)};

			int[] aiResourceKeys = new int[]{91061, 91119};
			// Dereferenced only when a coupler entry is found, so a missing SiTypes object only
			// matters in that case.
			CEnumList si_AllSiTypes = (CEnumList)m_oEnv.GetObject(CEnvironmentClassKeys.SiTypes);

			string[] allEntriesAndDecodesSplit = null;
			string[] decodes = null;
			string[] entries = null;

			for(int j = 0; j < aiResources.Length;j++)
			{
				// Each resource is split afresh, so a change made to one resource's arrays never
				// reaches the other.
				allEntriesAndDecodesSplit = aiResources[j].Split(';');

				entries = allEntriesAndDecodesSplit[0].Split(',');

				decodes = allEntriesAndDecodesSplit[1].Split(',');

				for(int i = 0; i < entries.Length;i++)
				{
					// Only the first MP_SI_COUPLER entry gets the display text of MP_SI_FBF, and
					// the break leaves any later coupler entry untouched. The entry itself is
					// kept, so the value stays distinct while its text changes. With no coupler
					// entry the resource is written back with its content unchanged.
					if(entries[i] == CAllSiTypes.MP_SI_COUPLER)
					{
						//Modify the Decode not the entry
						decodes[i] = si_AllSiTypes.GetDisplayValue(CAllSiTypes.MP_SI_FBF);
						break;
					}
				}

				// Rebuilds the decode half from the array. A decode list shorter than the
				// coupler's position throws at decodes[i] above.
				allEntriesAndDecodesSplit[1] = decodes[0];

				// Starts at 1 because decodes[0] is already in place. This keeps a leading comma
				// out of the rebuilt decode half.
				for(int i = 1; i < decodes.Length;i++)
				{
					allEntriesAndDecodesSplit[1] = allEntriesAndDecodesSplit[1] + "," + decodes[i];
				}
				
				// Only the entry half and the rebuilt decode half are stored, so any part after a
				// second ';' is not carried over.
				m_oEnv.SetResource(aiResourceKeys[j], allEntriesAndDecodesSplit[0] + ";" + allEntriesAndDecodesSplit[1]);
			}
		}



		///<summary>
		///Initializes the variables
		///</summary>
		protected override void InitClass()
		{
			//MP-78
			#region DesignModeCheck
			if(DesignMode == false)
			{
				// Skipped when the form is hosted by the designer, so the designer can show the
				// form without running the base initialisation.
				base.InitClass(); //MP-78
			}
			#endregion
		}//End of InitClass

		///<summary>
		///Dispose the components if the class has been disposed
		///</summary>
		#region CSharp_Dispose
		protected override void Dispose( bool disposing )
		{
			// components owns the toolbar image list, so an explicit dispose releases it here. The
			// base dispose runs whether disposing is true or false.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion CSharp_Dispose

		#region Windows_Form_Designer_generated_code
		///<summary>
		///Required method for Designer support - do not modify
		///the contents of this method with the code editor.
		///</summary>
		#region InitializeComponent
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CMagicPanelFrmPanelView));
            this.mnuFile = new System.Windows.Forms.MenuItem();
            this.mnuFile_Save = new System.Windows.Forms.MenuItem();
            this.mnuFile_SaveAsXML = new System.Windows.Forms.MenuItem();
            this.mnuFile_Compare = new System.Windows.Forms.MenuItem();
            this.mnuFile_Transform = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.mnuFile_ExportTemplates = new System.Windows.Forms.MenuItem();
            this.mnuFile_ImportTemplates = new System.Windows.Forms.MenuItem();
            this.m_oSaveRelatedSeperator = new System.Windows.Forms.MenuItem("-");
            this.m_oFileOprnRelatedSeperator = new System.Windows.Forms.MenuItem("-");
            this.mnuEdit = new System.Windows.Forms.MenuItem();
            this.mnuEdit_Copy = new System.Windows.Forms.MenuItem();
            this.mnuEdit_Cut = new System.Windows.Forms.MenuItem();
            this.mnuEdit_Paste = new System.Windows.Forms.MenuItem();
            this.mnuOperations = new System.Windows.Forms.MenuItem();
            this.mnuOp_NodeRelated = new System.Windows.Forms.MenuItem();
            this.mnuOp_ConsistencyCheck = new System.Windows.Forms.MenuItem();
            this.mnuOp_ConsistencyCheck_Config = new System.Windows.Forms.MenuItem();
            this.mnuOp_Nr_FindNode = new System.Windows.Forms.MenuItem();
            this.mnuOp_Nr_SetSecurity = new System.Windows.Forms.MenuItem();
            this.mnuOp_Nr_SaveSecurity = new System.Windows.Forms.MenuItem();
            this.mnuOp_Communication = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_Connect = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_Disconnect = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_SendRecv = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_RemortTerminal = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_GetConfigInfo = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_SwitchConfig = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_DownloadFirmware = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_SwitchFirmware = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_GetFirmware = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_RebootPanel = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_GetTopology = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_GetModulelist = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_FullAutoDetectionWithRLSN = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_CMSRPSCommunication = new System.Windows.Forms.MenuItem();
            this.mnuOp_Comm_CMSRelatedSeperator = new System.Windows.Forms.MenuItem("-");
            this.m_oCommunicationRelatedSeperator = new System.Windows.Forms.MenuItem("-");
            this.m_oConnectionRelatedSeperator = new System.Windows.Forms.MenuItem("-");
            this.m_oConfigRelatedSeperator = new System.Windows.Forms.MenuItem("-");
            this.m_oAutoDetectionRelatedSeperator = new System.Windows.Forms.MenuItem("-");
            this.m_oFirmwareRelatedSeperator = new System.Windows.Forms.MenuItem("-");
            this.mnuOp_History = new System.Windows.Forms.MenuItem();
            this.mnuOp_His_GetHistory = new System.Windows.Forms.MenuItem();
            this.mnuOp_His_ViewHistory = new System.Windows.Forms.MenuItem();
            this.mnuOp_Diagnostics = new System.Windows.Forms.MenuItem();
            this.mnuOption = new System.Windows.Forms.MenuItem();
            this.mnuOption_ConsistencyCheck = new System.Windows.Forms.MenuItem();
            this.mnuOption_Color = new System.Windows.Forms.MenuItem();
            this.mnuReport = new System.Windows.Forms.MenuItem();
            this.mnuReport_Report = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.mnuHelp_GenHelp = new System.Windows.Forms.MenuItem();
            this.mnuHelp_PanelSpecHelp = new System.Windows.Forms.MenuItem();
            this.mnuHelp_About = new System.Windows.Forms.MenuItem();
            this.m_oHelpRelatedSeperator = new System.Windows.Forms.MenuItem("-");
            this.tlbCompare = new System.Windows.Forms.ToolBarButton();
            this.tlbSave = new System.Windows.Forms.ToolBarButton();
            this.tlbOp_FindNode = new System.Windows.Forms.ToolBarButton();
            this.tlbSetSecurity = new System.Windows.Forms.ToolBarButton();
            this.tlbSaveSecurity = new System.Windows.Forms.ToolBarButton();
            this.tlbConnect = new System.Windows.Forms.ToolBarButton();
            this.tlbDisconnect = new System.Windows.Forms.ToolBarButton();
            this.tlbSendRecv = new System.Windows.Forms.ToolBarButton();
            this.tlbGetHistory = new System.Windows.Forms.ToolBarButton();
            this.tlbViewHistory = new System.Windows.Forms.ToolBarButton();
            this.tlbGenHelp = new System.Windows.Forms.ToolBarButton();
            this.tlbPanelSpecHelp = new System.Windows.Forms.ToolBarButton();
            this.tlbSeparator = new System.Windows.Forms.ToolBarButton();
            this.tlbSeparator1 = new System.Windows.Forms.ToolBarButton();
            this.tlbSeparator2 = new System.Windows.Forms.ToolBarButton();
            this.tlbSeparator3 = new System.Windows.Forms.ToolBarButton();
            this.tlbExit = new System.Windows.Forms.ToolBarButton();
            this.tlbSeparator4 = new System.Windows.Forms.ToolBarButton();
            this.tlbDiagnostics = new System.Windows.Forms.ToolBarButton();
            this.tlbSeparator5 = new System.Windows.Forms.ToolBarButton();
            this.tlbSeparator6 = new System.Windows.Forms.ToolBarButton();
            this.tlbReport = new System.Windows.Forms.ToolBarButton();
            this.tlbRemortTerminal = new System.Windows.Forms.ToolBarButton();
            this.tlbSwitchConfig = new System.Windows.Forms.ToolBarButton();
            this.tlbDownloadFirmware = new System.Windows.Forms.ToolBarButton();
            this.tlbSwitchFirmware = new System.Windows.Forms.ToolBarButton();
            this.tlbGetFirmware = new System.Windows.Forms.ToolBarButton();
            this.tlbTransformConfig = new System.Windows.Forms.ToolBarButton();

            this.m_oHelpOnOperation = new System.Windows.Forms.StatusBarPanel();
            this.m_oOperationPerformed = new System.Windows.Forms.StatusBarPanel();
            this.m_oCaps = new System.Windows.Forms.StatusBarPanel();
            this.m_oNum = new System.Windows.Forms.StatusBarPanel();

            ((System.ComponentModel.ISupportInitialize)(this.m_oHelpOnOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oOperationPerformed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oCaps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oNum)).BeginInit();

            this.m_oStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                    this.m_oHelpOnOperation,
                                                                                    this.m_oOperationPerformed,
                                                                                    this.m_oCaps,
                                                                                    this.m_oNum});

            this.m_oStatusBar.ShowPanels = true;

            // 
            // m_oImageListToolBar
            // 
            this.m_oImageListToolBar = new System.Windows.Forms.ImageList(this.components);

            // 
            // m_oHelpOnOperation
            // 
            this.m_oHelpOnOperation.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.m_oHelpOnOperation.Width = 508;

            this.m_oOperationPerformed.Width = 100;

            this.m_oCaps.Width = 100;

            this.m_oNum.Width = 100;


            // 
            // m_oImageListToolBar
            // 
            this.m_oImageListToolBar.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.m_oImageListToolBar.ImageSize = new System.Drawing.Size(32, 32);
            this.m_oImageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oImageListToolBar.ImageStream")));
            this.m_oImageListToolBar.TransparentColor = System.Drawing.Color.Transparent;

            // 
            // m_oToolBar
            // 
            this.m_oToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                      this.tlbSave,
                                                                                      this.tlbSeparator6,
                                                                                      this.tlbCompare,
                                                                                      this.tlbSeparator,
                                                                                      this.tlbOp_FindNode,
                                                                                      this.tlbSetSecurity,
                                                                                      this.tlbSaveSecurity,
                                                                                      this.tlbSeparator1,
                                                                                      this.tlbConnect,
                                                                                      this.tlbDisconnect,
                                                                                      this.tlbSendRecv,
                                                                                      this.tlbRemortTerminal,
                                                                                      this.tlbSwitchConfig,
                                                                                      this.tlbDownloadFirmware,
                                                                                      this.tlbSwitchFirmware,
                                                                                      this.tlbGetFirmware,
                                                                                      this.tlbSeparator2,
                                                                                      this.tlbGetHistory,
                                                                                      this.tlbViewHistory,
                                                                                      this.tlbSeparator3,
                                                                                      this.tlbDiagnostics,
                                                                                      this.tlbSeparator5,
                                                                                      this.tlbReport,
                                                                                      this.tlbGenHelp,
                                                                                      this.tlbPanelSpecHelp,
                                                                                      this.tlbSeparator4,
                                                                                      this.tlbTransformConfig,
                                                                                      this.tlbExit});

            this.m_oToolBar.DropDownArrows = true;
            this.m_oToolBar.ImageList = this.m_oImageListToolBar;
            this.m_oToolBar.Name = "m_oToolBar";
            this.m_oToolBar.ShowToolTips = true;
            this.m_oToolBar.Size = new System.Drawing.Size(824, 41);
            this.m_oToolBar.TabIndex = 11;
            this.m_oToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.m_oToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.OnButtonClick);
            // 
            // tlbCompare
            // 
            this.tlbCompare.ImageIndex = 0;
            this.tlbCompare.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.Compare;
            // 
            // tlbSave
            // 
            this.tlbSave.ImageIndex = 16;
            this.tlbSave.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.Save;
            // 
            // tlbSeparator6
            // 
            this.tlbSeparator6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbSeparator
            // 
            this.tlbSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbOp_FindNode
            // 
            this.tlbOp_FindNode.ImageIndex = 1;
            this.tlbOp_FindNode.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.FindNode;
            // 
            // tlbSetSecurity
            // 
            this.tlbSetSecurity.ImageIndex = 2;
            this.tlbSetSecurity.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.SetSecurity;
            this.tlbSetSecurity.Visible = false;
            this.tlbSetSecurity.Enabled = false; 
            // 
            // tlbSaveSecurity
            // 
            this.tlbSaveSecurity.ImageIndex = 3;
            this.tlbSaveSecurity.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.SaveSecurity;
            this.tlbSaveSecurity.Visible = false;
            this.tlbSaveSecurity.Enabled = false; 
            // 
            // tlbSeparator1
            // 
            this.tlbSeparator1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbConnect
            // 
            this.tlbConnect.ImageIndex = 4;
            this.tlbConnect.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.Connect;
            // 
            // tlbDisconnect
            // 
            this.tlbDisconnect.ImageIndex = 5;
            this.tlbDisconnect.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.Disconnect;
            // 
            // tlbSendRecv
            // 
            this.tlbSendRecv.ImageIndex = 6;
            this.tlbSendRecv.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.SendRecv;
            // 
            // tlbSeparator2
            // 
            this.tlbSeparator2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbGetHistory
            // 
            this.tlbGetHistory.ImageIndex = 7;
            this.tlbGetHistory.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.GetHistory;
            // 
            // tlbViewHistory
            // 
            this.tlbViewHistory.ImageIndex = 8;
            this.tlbViewHistory.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.ViewHistory;
            // 
            // tlbSeparator3
            // 
            this.tlbSeparator3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            
            this.tlbSeparator2.Visible = false;
            this.tlbGetHistory.Enabled = false;
            this.tlbGetHistory.Visible = false;
            this.tlbViewHistory.Enabled = false;
            this.tlbViewHistory.Visible = false;
            this.tlbSeparator3.Visible = false;

            // 
            // tlbDiagnostics
            // 
            this.tlbDiagnostics.ImageIndex = 9;
            this.tlbDiagnostics.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.Diagnostics;
            // 
            // tlbSeparator5
            // 
            this.tlbSeparator5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbGenHelp
            // 
            this.tlbGenHelp.ImageIndex = 10;
            this.tlbGenHelp.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.GeneralHelp;
            // 
            // tlbPanelSpecHelp
            // 
            this.tlbPanelSpecHelp.ImageIndex = 11;
            this.tlbPanelSpecHelp.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.PanelSpecificHelp;
            
            // 
            // tlbSeparator4
            // 
            this.tlbSeparator4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbExit
            // 
            this.tlbExit.ImageIndex = 12;
            tlbExit.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.Exit;

            // 
            // tlbReport
            // 
            this.tlbReport.ImageIndex = 13;
            this.tlbReport.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.Report;
            
			// 
            // tlbRemortTerminal
            // 
            this.tlbRemortTerminal.ImageIndex = 14;
            this.tlbRemortTerminal.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.RemortTerminal;

			// 
            // tlbSwitchConfig
            // 
            this.tlbSwitchConfig.ImageIndex = 18;
            this.tlbSwitchConfig.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.SwitchConfig;

            // 
            // tlbDownloadFirmware
            // 
            this.tlbDownloadFirmware.ImageIndex = 17;
            this.tlbDownloadFirmware.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.DownloadFirmware;

            // 
            // tlbSwitchFirmware
            // 
            this.tlbSwitchFirmware.ImageIndex = 17;
            this.tlbSwitchFirmware.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.SwitchFirmware;
            
            // 
            // tlbGetFirmware
            // 
            this.tlbGetFirmware.ImageIndex = 17;
            this.tlbGetFirmware.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.GetFirmware;

            // 
            // tlbTransformConfig
            // 
            this.tlbTransformConfig.ImageIndex = 15;
            this.tlbTransformConfig.Tag = BRATEZA.PanelConfig.MagicPanelDependency.MagicPanelSpecificButtonTags.Transform;
            
			// 
            // mnuMain
            // 
            this.m_oMainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.mnuFile,
                                                                                    this.mnuEdit,
                                                                                    this.mnuOperations,
                                                                                    this.mnuOption,
                                                                                    this.mnuReport,
                                                                                    this.mnuHelp});
            // 
            // mnuFile
            // 
            this.mnuFile.Index = 0;
            this.mnuFile.MdiList = true;
            this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                this.mnuFile_Save,
                                                                                this.mnuFile_SaveAsXML,
                                                                                this.m_oSaveRelatedSeperator,
                                                                                this.mnuFile_Compare,
                                                                                this.mnuFile_Transform,											
                                                                                this.m_oFileOprnRelatedSeperator,
																				this.mnuFile_ImportTemplates,
																				this.mnuFile_ExportTemplates,
                                                                                this.mnuExit
                                                                                });
            this.mnuFile.Select += new System.EventHandler(this.mnuFile_Select);
            // 
            // mnuFile_Save
            // 
            this.mnuFile_Save.Index = 0;
            this.mnuFile_Save.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.mnuFile_Save.Click += new System.EventHandler(this.mnuFile_Save_Click);
            this.mnuFile_Save.Select += new System.EventHandler(this.mnuFile_Save_Select);
            // 
            // mnuFile_SavesAsXML
            // 
            this.mnuFile_SaveAsXML.Index = 1;
            this.mnuFile_SaveAsXML.Click += new System.EventHandler(this.mnuFile_SaveAsXML_Click);
            // 
            // m_oSaveRelatedSeperator
            // 
            this.m_oSaveRelatedSeperator.Index = 2;
            // 
            // mnuFile_Compare
            // 
            this.mnuFile_Compare.Index = 3;
            this.mnuFile_Compare.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
            this.mnuFile_Compare.Click += new System.EventHandler(this.mnuFile_Compare_Click);
            this.mnuFile_Compare.Select += new System.EventHandler(this.mnuFile_Compare_Select);
            // 
            // mnuFile_Transform
            // 
            this.mnuFile_Transform.Index = 4;
            this.mnuFile_Transform.Click += new System.EventHandler(this.mnuFile_Transform_Click);
            this.mnuFile_Transform.Select += new System.EventHandler(this.mnuFile_Transform_Select);
            // 
            // mnuFile_ImportTemplates
            // 
            this.mnuFile_ImportTemplates.Index = 5;
          // 
			// mnuFile_ExportTemplates
            // 
            this.mnuFile_ExportTemplates.Index = 6;
			
			
			this.mnuFile_ImportTemplates.Click += new System.EventHandler(this.mnuFile_ImportTemplates_Click);
			this.mnuFile_ImportTemplates.Select += new System.EventHandler(this.mnuFile_ImportTemplates_Select);
            
			this.mnuFile_ExportTemplates.Click += new System.EventHandler(this.mnuFile_ExportTemplates_Click);
			this.mnuFile_ExportTemplates.Select += new System.EventHandler(this.mnuFile_ExportTemplates_Select);
            
			// 
            // m_oFileOprnRelatedSeperator
            // 
            this.m_oFileOprnRelatedSeperator.Index = 7;
			
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 8;
            this.mnuExit.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            this.mnuExit.Select += new System.EventHandler(this.mnuExit_Select);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Index = 1;
            this.mnuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                this.mnuEdit_Cut,
                                                                                this.mnuEdit_Copy,
                                                                                this.mnuEdit_Paste});
            this.mnuEdit.Select += new System.EventHandler(this.mnuEdit_Select);
            // 
            // mnuEdit_Cut
            // 
            this.mnuEdit_Cut.Index = 0;
            this.mnuEdit_Cut.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.mnuEdit_Cut.Click += new System.EventHandler(this.mnuEdit_Cut_Click);
            // 
            // mnuEdit_Copy
            // 
            this.mnuEdit_Copy.Index = 1;
            this.mnuEdit_Copy.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.mnuEdit_Copy.Click += new System.EventHandler(this.mnuEdit_Copy_Click);
            // 
            // mnuEdit_Paste
            // 
            this.mnuEdit_Paste.Index = 2;
            this.mnuEdit_Paste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.mnuEdit_Paste.Click += new System.EventHandler(this.mnuEdit_Paste_Click);
            // 
            // mnuOperations
            // 
            this.mnuOperations.Index = 2;
            this.mnuOperations.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.mnuOp_NodeRelated,
																					  this.mnuOp_ConsistencyCheck,
                                                                                      this.m_oCommunicationRelatedSeperator,
                                                                                      this.mnuOp_Communication,
                                                                                      this.mnuOp_History,
                                                                                      this.mnuOp_Diagnostics});

            this.mnuOperations.Select += new System.EventHandler(this.mnuOperations_Select);
            // 
            // mnuOp_Nr
            // 
            this.mnuOp_NodeRelated.Index = 0;
            this.mnuOp_NodeRelated.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                     this.mnuOp_Nr_FindNode,
                                                                                                     this.mnuOp_Nr_SetSecurity,
                                                                                                     this.mnuOp_Nr_SaveSecurity});
            this.mnuOp_NodeRelated.Select += new System.EventHandler(this.mnuOp_NodeRelated_Select);
            // 
            // mnuOp_Nr_FindNode
            // 
            this.mnuOp_Nr_FindNode.Index = 0;
            this.mnuOp_Nr_FindNode.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            this.mnuOp_Nr_FindNode.Click += new System.EventHandler(this.mnuOp_Nr_FindNode_Click);
            this.mnuOp_Nr_FindNode.Select += new System.EventHandler(this.mnuOp_Nr_FindNode_Select);
            // 
            // mnuOp_Nr_SetSecurity
            // 
            this.mnuOp_Nr_SetSecurity.Index = 1;
            this.mnuOp_Nr_SetSecurity.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.mnuOp_Nr_SetSecurity.Click += new System.EventHandler(this.mnuOp_Nr_SetSecurity_Click);
            this.mnuOp_Nr_SetSecurity.Select += new System.EventHandler(this.mnuOp_Nr_SetSecurity_Select);
            this.mnuOp_Nr_SetSecurity.Visible = false;
            this.mnuOp_Nr_SetSecurity.Enabled = false;
            // 
            // mnuOp_Nr_SaveSecurity
            // 
            this.mnuOp_Nr_SaveSecurity.Index = 2;
            this.mnuOp_Nr_SaveSecurity.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
            this.mnuOp_Nr_SaveSecurity.Click += new System.EventHandler(this.mnuOp_Nr_SaveSecurity_Click);
            this.mnuOp_Nr_SaveSecurity.Select += new System.EventHandler(this.mnuOp_Nr_SaveSecurity_Select);
            this.mnuOp_Nr_SaveSecurity.Visible = false;
            this.mnuOp_Nr_SaveSecurity.Enabled = false;
            // 
            // mnuOp_ConsistencyCheck
            // 
            this.mnuOp_ConsistencyCheck.Index = 1;
            this.mnuOp_ConsistencyCheck.MdiList = true;
            this.mnuOp_ConsistencyCheck.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mnuOp_ConsistencyCheck_Config});
            this.mnuOp_ConsistencyCheck.Select += new System.EventHandler(this.mnuOp_ConsistencyCheck_Select);
            // 
            // mnuOp_ConsistencyCheck_Config
            // 
            this.mnuOp_ConsistencyCheck_Config.Index = 0;
            this.mnuOp_ConsistencyCheck_Config.Click += new System.EventHandler(this.mnuOp_ConsistencyCheck_Config_Click);
            this.mnuOp_ConsistencyCheck_Config.Select += new System.EventHandler(this.mnuOp_ConsistencyCheck_Config_Select);
            // 
            // m_oCommunicationRelatedSeperator
            // 
            this.m_oCommunicationRelatedSeperator.Index = 2;
            // 
            // mnuOp_Communication
            // 
            this.mnuOp_Communication.Index = 3;
            this.mnuOp_Communication.MdiList = true;
            this.mnuOp_Communication.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                            this.mnuOp_Comm_Connect,											
																							this.mnuOp_Comm_RebootPanel,
                                                                                            this.mnuOp_Comm_Disconnect,
                                                                                            this.m_oConnectionRelatedSeperator,
                                                                                            this.mnuOp_Comm_SendRecv,
																							this.mnuOp_Comm_GetConfigInfo,
                                                                                            this.mnuOp_Comm_SwitchConfig,
                                                                                            this.m_oConfigRelatedSeperator,
                                                                                            this.mnuOp_Comm_GetTopology,
                                                                                            this.mnuOp_Comm_GetModulelist,
                                                                                            this.mnuOp_Comm_FullAutoDetectionWithRLSN,
                                                                                            this.m_oAutoDetectionRelatedSeperator,
																							this.mnuOp_Comm_DownloadFirmware,
																							this.mnuOp_Comm_GetFirmware,
																							this.mnuOp_Comm_SwitchFirmware,
                                                                                            this.m_oFirmwareRelatedSeperator,
																							this.mnuOp_Comm_RemortTerminal,
                                                                                            this.mnuOp_Comm_CMSRelatedSeperator,
																							this.mnuOp_Comm_CMSRPSCommunication});
            this.mnuOp_Communication.Select += new System.EventHandler(this.mnuOp_Communication_Select);
            // 
            // mnuOp_Comm_Connect
            // 
            this.mnuOp_Comm_Connect.Index = 0;
            this.mnuOp_Comm_Connect.Click += new System.EventHandler(this.mnuOp_Comm_Connect_Click);
            this.mnuOp_Comm_Connect.Select += new System.EventHandler(this.mnuOp_Comm_Connect_Select);
            // 
            // mnuOp_Comm_RebootPanel
            // 
            this.mnuOp_Comm_RebootPanel.Index = 1;
            this.mnuOp_Comm_RebootPanel.Click += new System.EventHandler (this.mnuOp_Comm_RebootPanel_Click);
            this.mnuOp_Comm_RebootPanel.Select += new System.EventHandler (this.mnuOp_Comm_RebootPanel_Select);
            // 
            // mnuOp_Comm_Disconnect
            // 
            this.mnuOp_Comm_Disconnect.Index = 2;
            this.mnuOp_Comm_Disconnect.Click += new System.EventHandler(this.mnuOp_Comm_Disconnect_Click);
            this.mnuOp_Comm_Disconnect.Select += new System.EventHandler(this.mnuOp_Comm_Disconnect_Select);
            // 
            // m_oConnectionRelatedSeperator
            // 
            this.m_oConnectionRelatedSeperator.Index = 3;
            // 
            // mnuOp_Comm_SendRecv
            // 
            this.mnuOp_Comm_SendRecv.Index = 4;
            this.mnuOp_Comm_SendRecv.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            this.mnuOp_Comm_SendRecv.Click += new System.EventHandler(this.mnuOp_Comm_SendRecv_Click);
            this.mnuOp_Comm_SendRecv.Select += new System.EventHandler(this.mnuOp_Comm_SendRecv_Select);
            // 
            // mnuOp_Comm_GetConfigInfo
            // 
            this.mnuOp_Comm_GetConfigInfo.Index = 5;
            this.mnuOp_Comm_GetConfigInfo.Click += new System.EventHandler(this.mnuOp_Comm_GetConfigInfo_Click);
            this.mnuOp_Comm_GetConfigInfo.Select += new System.EventHandler(this.mnuOp_Comm_GetConfigInfo_Select);
            // 
            // mnuOp_Comm_SwitchConfig
            // 
            this.mnuOp_Comm_SwitchConfig.Index = 6;
            this.mnuOp_Comm_SwitchConfig.Click += new System.EventHandler(this.mnuOp_Comm_SwitchConfig_Click);
            this.mnuOp_Comm_SwitchConfig.Select += new System.EventHandler(this.mnuOp_Comm_SwitchConfig_Select);
            // 
            // m_oConfigRelatedSeperator
            // 
            this.m_oConfigRelatedSeperator.Index = 7;
            // 
            // mnuOp_Comm_GetTopology
            // 
            this.mnuOp_Comm_GetTopology.Index = 8;
            this.mnuOp_Comm_GetTopology.Click += new System.EventHandler(this.mnuOp_Comm_GetTopology_Click);
            this.mnuOp_Comm_GetTopology.Select += new System.EventHandler(this.mnuOp_Comm_GetTopology_Select);
            // 
            // mnuOp_Comm_GetModulelist
            // 
            this.mnuOp_Comm_GetModulelist.Index = 9;
            this.mnuOp_Comm_GetModulelist.Click += new System.EventHandler(this.mnuOp_Comm_GetModulelist_Click);
            this.mnuOp_Comm_GetModulelist.Select += new System.EventHandler(this.mnuOp_Comm_GetModulelist_Select);
            // 
            // mnuOp_Comm_FullAutoDetectionWithRLSN
            // 
            this.mnuOp_Comm_FullAutoDetectionWithRLSN.Index = 10;
            this.mnuOp_Comm_FullAutoDetectionWithRLSN.Click += new System.EventHandler(this.mnuOp_Comm_GetModulelist_Click);
            this.mnuOp_Comm_FullAutoDetectionWithRLSN.Select += new System.EventHandler(this.mnuOp_Comm_GetModulelist_Select);			
            // 
            // m_oAutoDetectionRelatedSeperator
            // 
            this.m_oAutoDetectionRelatedSeperator.Index = 11;
            // 
            // mnuOp_Comm_DownloadFirmware
            // 
            this.mnuOp_Comm_DownloadFirmware.Index = 12;
            this.mnuOp_Comm_DownloadFirmware.Click += new System.EventHandler(this.mnuOp_Comm_DownloadFirmware_Click);
            this.mnuOp_Comm_DownloadFirmware.Select += new System.EventHandler(this.mnuOp_Comm_DownloadFirmware_Select);
            // 
            // mnuOp_Comm_GetFirmware
            // 
            this.mnuOp_Comm_GetFirmware.Index = 13;
            this.mnuOp_Comm_GetFirmware.Click += new System.EventHandler(this.mnuOp_Comm_GetFirmware_Click);
            this.mnuOp_Comm_GetFirmware.Select += new System.EventHandler(this.mnuOp_Comm_GetFirmware_Select);
            // 
            // mnuOp_Comm_SwitchFirmware
            // 
            this.mnuOp_Comm_SwitchFirmware.Index = 14;
            this.mnuOp_Comm_SwitchFirmware.Click += new System.EventHandler(this.mnuOp_Comm_SwitchFirmware_Click);
            this.mnuOp_Comm_SwitchFirmware.Select += new System.EventHandler(this.mnuOp_Comm_SwitchFirmware_Select);
            // 
            // m_oFirmwareRelatedSeperator
            // 
            this.m_oFirmwareRelatedSeperator.Index = 15;
            // 
            // mnuOp_Comm_RemortTerminal
            // 
            this.mnuOp_Comm_RemortTerminal.Index = 16;
            this.mnuOp_Comm_RemortTerminal.Click += new System.EventHandler(this.mnuOp_Comm_RemortTerminal_Click);
            this.mnuOp_Comm_RemortTerminal.Select += new System.EventHandler(this.mnuOp_Comm_RemortTerminal_Select);

			// 
            // m_oCMSCommunicationRelatedSeperator
            // 
            this.mnuOp_Comm_CMSRelatedSeperator.Index = 17;


			// 
            // CRRS Status
            // 
            this.mnuOp_Comm_CMSRPSCommunication.Index = 18;
            this.mnuOp_Comm_CMSRPSCommunication.Click += new System.EventHandler(this.mnuOp_Comm_CMSRPSCommunication_Click);
            this.mnuOp_Comm_CMSRPSCommunication.Select += new System.EventHandler(this.mnuOp_Comm_CMSRPSCommunication_Select);

            // 
            // mnuOp_History
            // 
            this.mnuOp_History.Index = 4;
            this.mnuOp_History.MdiList = true;
            this.mnuOp_History.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                      this.mnuOp_His_GetHistory,
                                                                                      this.mnuOp_His_ViewHistory});
            this.mnuOp_History.Select += new System.EventHandler(this.mnuOp_History_Select);
            // 
            // mnuOp_His_GetHistory
            // 
            this.mnuOp_His_GetHistory.Index = 0;
            this.mnuOp_His_GetHistory.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
            this.mnuOp_His_GetHistory.Click += new System.EventHandler(this.mnuOp_His_GetHistory_Click);
            this.mnuOp_His_GetHistory.Select += new System.EventHandler(this.mnuOp_His_GetHistory_Select);
            // 
            // mnuOp_His_ViewHistory
            // 

            this.mnuOp_His_ViewHistory.Index = 1;
            this.mnuOp_His_ViewHistory.Shortcut = System.Windows.Forms.Shortcut.CtrlH;
            this.mnuOp_His_ViewHistory.Click += new System.EventHandler(this.mnuOp_His_ViewHistory_Click);
            this.mnuOp_His_ViewHistory.Select += new System.EventHandler(this.mnuOp_His_ViewHistory_Select);
            
            this.mnuOp_History.Enabled = false;
            this.mnuOp_History.Visible = false;
            this.mnuOp_His_GetHistory.Enabled = false;
            this.mnuOp_His_GetHistory.Visible = false;
            this.mnuOp_His_ViewHistory.Enabled = false;
            this.mnuOp_His_ViewHistory.Visible = false;

            // 
            // mnuOp_Diagnostics
            // 
            this.mnuOp_Diagnostics.Index = 5;
            this.mnuOp_Diagnostics.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            this.mnuOp_Diagnostics.Click += new System.EventHandler(this.mnuOp_Diagnostics_Click);
            this.mnuOp_Diagnostics.Select += new System.EventHandler(this.mnuOp_Diagnostics_Select);
            // 
            // mnuOption
            // 
            this.mnuOption.Index = 3;
            this.mnuOption.MdiList = true;
            this.mnuOption.MenuItems.Add(0, this.mnuOption_ConsistencyCheck);
            this.mnuOption.MenuItems.Add(1, this.mnuOption_Color);
            this.mnuOption.Select += new System.EventHandler(this.mnuOption_Select);
            // 
            // mnuOption_ConsistencyCheck
            // 
            this.mnuOption_ConsistencyCheck.Index = 0;
            this.mnuOption_ConsistencyCheck.Select += new System.EventHandler(this.mnuOption_ConsistencyCheck_Select);
            this.mnuOption_ConsistencyCheck.Click += new System.EventHandler(this.mnuOption_ConsistencyCheck_Click);
            // 
            // mnuOption_Color
            // 
            this.mnuOption_Color.Index = 1;
            this.mnuOption_Color.Click += new System.EventHandler(this.mnuOption_Color_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Index = 5;
            this.mnuHelp.MdiList = true;
            this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                this.mnuHelp_GenHelp,
                                                                                this.mnuHelp_PanelSpecHelp,
                                                                                this.m_oHelpRelatedSeperator,
                                                                                this.mnuHelp_About});
            this.mnuReport.Index = 4;
            this.mnuReport.MdiList = true;
            this.mnuReport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                this.mnuReport_Report});

            this.mnuReport_Report.Click += new System.EventHandler(this.mnuReport_Report_Click);

            this.mnuHelp.Select += new System.EventHandler(this.mnuHelp_Select);
            // 
            // mnuHelp_GenHelp
            // 
            this.mnuHelp_GenHelp.Index = 0;
            this.mnuHelp_GenHelp.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            this.mnuHelp_GenHelp.Click += new System.EventHandler(this.mnuHelp_GenHelp_Click);
            this.mnuHelp_GenHelp.Select += new System.EventHandler(this.mnuHelp_GenHelp_Select);


            // 
            // mnuHelp_PanelSpecHelp
            // 
            this.mnuHelp_PanelSpecHelp.Index = 1;
            this.mnuHelp_PanelSpecHelp.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.mnuHelp_PanelSpecHelp.Click += new System.EventHandler(this.mnuHelp_PanelSpecHelp_Click);
            this.mnuHelp_PanelSpecHelp.Select += new System.EventHandler(this.mnuHelp_PanelSpecHelp_Select);
            // 
            // m_oHelpRelatedSeperator
            // 
            this.m_oHelpRelatedSeperator.Index = 2;
            // 
            // mnuHelp_About
            // 
            this.mnuHelp_About.Index = 3;
            this.mnuHelp_About.Click += new System.EventHandler(this.mnuHelp_About_Click);
            // 
            // CMagicPanelFrmPanelView
            // 
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CMagicPanelFrmPanelView_MouseMove);

            this.m_otvMainTreeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_otvMainTreeView_MouseMove);
            this.m_olstMainListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_olstMainListView_MouseMove);
            this.m_oDetailsListBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_oDetailsListBox_MouseMove);
            this.m_otxtNoOfTimes.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_otxtNoOfTimes_MouseMove);
            this.m_otxtAvailable.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_otxtAvailable_MouseMove);

            this.m_olstMainListView.KeyDown +=new KeyEventHandler(this.CGenericFrmPanelView_KeyDown);
            this.m_oDetailsListBox.KeyDown +=new KeyEventHandler(this.CGenericFrmPanelView_KeyDown);
            this.m_otxtAvailable.KeyDown +=new KeyEventHandler(this.CGenericFrmPanelView_KeyDown);
            this.m_otxtNoOfTimes.KeyDown +=new KeyEventHandler(this.CGenericFrmPanelView_KeyDown);
            this.m_oToolBar.KeyDown +=new KeyEventHandler(this.CGenericFrmPanelView_KeyDown);
            this.m_oCancel.KeyDown +=new KeyEventHandler(this.CGenericFrmPanelView_KeyDown);
            this.m_oOK.KeyDown +=new KeyEventHandler(this.CGenericFrmPanelView_KeyDown);
            this.m_oSave.KeyDown +=new KeyEventHandler(this.CGenericFrmPanelView_KeyDown);

            this.m_oToolBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_oToolBar_MouseMove);
            this.m_oCancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_oCancel_MouseMove);
            this.m_oOK.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_oOK_MouseMove);
            this.m_oSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_oSave_MouseMove);

            ((System.ComponentModel.ISupportInitialize)(this.m_oHelpOnOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oOperationPerformed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oCaps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_oNum)).EndInit();
        }
		#endregion
		#endregion

		///<summary>
		///Creates the node control used by this panel view
		///</summary>
		protected override void CreatePanelSpecificNodeControl()
		{
			// Built over m_oEnv, so the environment must already exist when this is called.
			m_oNodeControl = new CNodeControl(m_oEnv);
		}

		///<summary>
		///Creates the environment class and the messages object
		///</summary>
		protected override void CreatePanelSpecificEnvironmentClass()
		{
			// The messages object is built over this same instance and attached to it, so the
			// environment and the form's m_oDisplayMessagesObject refer to one object.
			m_oEnv = new CMagicPanelEnvironmentClass();
			// Attached under MessagesObject, so code holding only the environment reaches the same
			// instance as this form.
			m_oDisplayMessagesObject = new CDisplayMessages(m_oEnv);
			m_oEnv.AttachObject(CEnvironmentClassKeys.MessagesObject, m_oDisplayMessagesObject);
		}

		protected override void CGenericFrmPanelView_Load(object sender, System.EventArgs e)
		{
			// A new list is made on each load and filled before the base load runs. The tree view
			// receives it only afterwards.
			m_oGeneralImageList = new System.Windows.Forms.ImageList();
			CImages.FillUpImages(m_oGeneralImageList);

			string sIconPath = CGlobalSettings.GetFolderValue(FolderType.ApplicationIcon);
			System.Drawing.Icon oIcon;
			// The icon is taken only from an existing file whose path ends in ICO in any letter
			// case. The invariant culture keeps the upper-casing independent of the user's locale.
			// Otherwise the form keeps its current icon.
			if(File.Exists(sIconPath) && sIconPath.ToUpper(CultureInfo.InvariantCulture).EndsWith("ICO"))
			{
				oIcon = new System.Drawing.Icon(sIconPath);
				this.Icon = oIcon;
			}

			// Fetched once and queried below for the Compare and Connect operations only.
			CSecuritySettings oSecuritySettings = CSecuritySettings.GetInstance();

			// Help is attached to the form only when a help file name is set. A null, empty or
			// whitespace name leaves the help provider untouched.
			if(m_oEnv.m_sFileName != null && m_oEnv.m_sFileName.Trim() != "")
			{
				// The help file name also serves as the help namespace for F1 help on the form,
				// which opens at its index. The Help menu handlers check the same name before
				// calling Help.ShowHelp.
				m_oHelpProvider.HelpNamespace = m_oEnv.m_sFileName;
				m_oHelpProvider.SetHelpNavigator(this, HelpNavigator.AssociateIndex);
				m_oHelpProvider.SetShowHelp(this, true);
			}

			// The tree view image list is assigned only after the base load returns.
			base.CGenericFrmPanelView_Load(sender, e);

			m_otvMainTreeView.ImageList = m_oGeneralImageList;

			// Connect starts enabled, and the commands that need a connection start disabled, with
			// their toolbar buttons hidden. The checks that follow, up to the security-level test,
			// only turn items off.
			mnuOp_Communication.Enabled = true;
			// mnuOp_Communication is forced on here so its submenu can open, even though most
			// items in it are disabled below.
			mnuOp_Comm_Connect.Enabled = true;
			tlbConnect.Visible = true;
			tlbConnect.Enabled = true;

			tlbRemortTerminal.Visible = false;
			tlbRemortTerminal.Enabled = false;
			tlbSwitchConfig.Visible = false;
			tlbSwitchConfig.Enabled = false;
			tlbDownloadFirmware.Visible = false;
			tlbDownloadFirmware.Enabled = false;
			tlbSwitchFirmware.Visible = false;
			tlbSwitchFirmware.Enabled = false;
			tlbGetFirmware.Visible = false;
			tlbGetFirmware.Enabled = false;
			tlbSaveSecurity.Visible = false;
			tlbSaveSecurity.Enabled = false;
			tlbDisconnect.Visible = false;
			tlbDisconnect.Enabled = false;
			tlbSendRecv.Visible = false;
			tlbSendRecv.Enabled = false;
			tlbGetHistory.Visible = false;
			tlbGetHistory.Enabled = false;
			tlbDiagnostics.Visible = false;
			tlbDiagnostics.Enabled = false;
			// Panel-specific help is hidden on the toolbar here, and AssignResources hides it in
			// the Help menu.
			tlbPanelSpecHelp.Visible = false;
			tlbPanelSpecHelp.Enabled = false;

			// These menu items are only disabled, not hidden, so they stay visible but greyed out.
			// Their toolbar counterparts above are hidden.
			mnuOp_Nr_SaveSecurity.Enabled = false;
			mnuOp_Comm_RebootPanel.Enabled = false;
			mnuOp_Comm_Disconnect.Enabled = false;
			mnuOp_Comm_SendRecv.Enabled = false;
			mnuOp_His_GetHistory.Enabled = false;
			mnuOp_Comm_RemortTerminal.Enabled = false;
			mnuOp_Comm_SwitchConfig.Enabled = false;
			mnuOp_Comm_GetConfigInfo.Enabled = false;
			mnuOp_Diagnostics.Enabled = false;
			mnuOp_Comm_DownloadFirmware.Enabled = false;
			mnuOp_Comm_SwitchFirmware.Enabled = false;
			mnuOp_Comm_GetFirmware.Enabled = false;
			mnuOp_Comm_GetTopology.Enabled = false;
			mnuOp_Comm_GetModulelist.Enabled = false;
			mnuOp_Comm_FullAutoDetectionWithRLSN.Enabled = false;

			// Panel view modes other than 1 and 2 turn off Connect, security and history, whatever
			// the security settings below allow.
			if(m_oEnv.m_iPanelViewMode != 1 && m_oEnv.m_iPanelViewMode != 2)
			{
				tlbSetSecurity.Enabled = false;
				tlbSetSecurity.Visible = false;
				tlbViewHistory.Enabled = false;
				tlbViewHistory.Visible = false;
				tlbConnect.Enabled = false;
				tlbConnect.Visible = false;
				mnuOp_Nr_SetSecurity.Enabled = false;
				mnuOp_History.Enabled = false;
				mnuOp_His_GetHistory.Enabled = false;
				mnuOp_His_ViewHistory.Enabled = false;
				mnuOp_Comm_Connect.Enabled = false;
			}

			if(oSecuritySettings.OperationAllowed(SecuredOperations.Compare) == false)
			{
				tlbCompare.Enabled = false;
				tlbCompare.Visible = false;
				mnuFile_Compare.Enabled = false;
			}

			// A disallowed Connect is disabled but stays visible, unlike Compare, which is also
			// hidden.
			if(oSecuritySettings.OperationAllowed(SecuredOperations.Connect) == false)
			{
				tlbConnect.Enabled = false;
				mnuOp_Comm_Connect.Enabled = false;
			}

			// A security level below 15 hides Set Security. For example, level 14 hides it, while
			// level 15 keeps the state set above.
			if(m_oEnv.m_iSecurityLevel < 15)
			{
				tlbSetSecurity.Enabled = false;
				tlbSetSecurity.Visible = false;
				mnuOp_Nr_SetSecurity.Enabled = false;
			}

			if(m_otvMainTreeView.SelectedNode != null)
			{
				// Expands the node that is selected after the base load, so its children show at
				// once. With no selection, nothing is expanded.
				m_otvMainTreeView.SelectedNode.Expand();
			}

			// Paste stays off until a node is cut or copied, and mnuEdit_Select turns it back on.
			mnuEdit_Paste.Enabled = false;

			// Runs after the enable states are set. It then turns the panel-specific help item off
			// once more and takes the About text from the environment's About item when one is
			// attached.
			AssignResources();

			// Keeps tlbSave in step with m_oSave from here on. A null m_oSave leaves tlbSave at
			// its designer state.
			if(m_oSave != null)
			{
				m_oSave.EnabledChanged += new System.EventHandler(this.m_oSave_EnabledChanged);
			}

			// The CMS item and its separator are shown only in CMS mode.
			if(m_oEnv.IsInCMSMode == true)
			{
				mnuOp_Comm_CMSRPSCommunication.Visible = true;
				mnuOp_Comm_CMSRelatedSeperator.Visible = true;
			}
			else
			{
				mnuOp_Comm_CMSRPSCommunication.Visible = false;
				mnuOp_Comm_CMSRelatedSeperator.Visible = false;
			}
		}

		///<summary>
		///Assigns the texts and tooltips of menus and toolbar buttons
		///</summary>
		private void AssignResources()
		{
			// When the environment holds an About menu item, its text is reused. Otherwise
			// resource 92057 is used.
			MenuItem aboutBoxItem = (MenuItem)m_oEnv.GetObject(BRATEZA.PanelConfig.Common.InterfaceModifiers.AboutBox);

			// Tooltips are set first, then menu texts. Each number is a resource key read through
			// m_oEnv.GetResource, so the shown language follows the environment's resource table.
			tlbCompare.ToolTipText = m_oEnv.GetResource(92001);
			tlbSave.ToolTipText = m_oEnv.GetResource(90068);
			tlbOp_FindNode.ToolTipText = m_oEnv.GetResource(92002);
			tlbSetSecurity.ToolTipText = m_oEnv.GetResource(92003);
			tlbSaveSecurity.ToolTipText = m_oEnv.GetResource(92004);
			tlbConnect.ToolTipText = m_oEnv.GetResource(92005);
			tlbDisconnect.ToolTipText = m_oEnv.GetResource(92006);
			tlbSendRecv.ToolTipText = m_oEnv.GetResource(92007);
			tlbGetHistory.ToolTipText = m_oEnv.GetResource(92008);
			tlbViewHistory.ToolTipText = m_oEnv.GetResource(92009);
			tlbDiagnostics.ToolTipText = m_oEnv.GetResource(92010);
			tlbGenHelp.ToolTipText = m_oEnv.GetResource(92011);
			tlbPanelSpecHelp.ToolTipText = m_oEnv.GetResource(92012);
			tlbExit.ToolTipText = m_oEnv.GetResource(92013);
			tlbReport.ToolTipText = m_oEnv.GetResource(92042);
			tlbRemortTerminal.ToolTipText = m_oEnv.GetResource(92043);
			tlbTransformConfig.ToolTipText = m_oEnv.GetResource(92049);
			tlbSwitchConfig.ToolTipText = m_oEnv.GetResource(92047);
			tlbDownloadFirmware.ToolTipText = m_oEnv.GetResource(92051);
			tlbSwitchFirmware.ToolTipText = m_oEnv.GetResource(92053);
			tlbGetFirmware.ToolTipText = m_oEnv.GetResource(92055);

			mnuFile.Text = m_oEnv.GetResource(92014);
			mnuFile_Compare.Text = m_oEnv.GetResource(92015);
			mnuFile_Save.Text = m_oEnv.GetResource(92016);
			mnuFile_SaveAsXML.Text = m_oEnv.GetResource(90332);
			mnuExit.Text = m_oEnv.GetResource(92017);
			// Resource 92049 is shared with the Transform tooltip, and 92036 serves both
			// consistency check menus, so changing either text changes both places.
			mnuFile_Transform.Text = m_oEnv.GetResource(92049);
			mnuFile_ExportTemplates.Text = m_oEnv.GetResource(93658);
			mnuFile_ImportTemplates.Text = m_oEnv.GetResource(93659);
			mnuEdit.Text = m_oEnv.GetResource(92018);
			mnuEdit_Cut.Text = m_oEnv.GetResource(92019);
			mnuEdit_Copy.Text = m_oEnv.GetResource(92020);
			mnuEdit_Paste.Text = m_oEnv.GetResource(92021);
			mnuOperations.Text = m_oEnv.GetResource(92022);
			mnuOp_NodeRelated.Text = m_oEnv.GetResource(92023);
			mnuOp_Nr_FindNode.Text = m_oEnv.GetResource(92024);
			mnuOp_Nr_SetSecurity.Text = m_oEnv.GetResource(92025);
			mnuOp_Nr_SaveSecurity.Text = m_oEnv.GetResource(92026);
			mnuOp_Communication.Text = m_oEnv.GetResource(92027);
			mnuOp_Comm_Connect.Text = m_oEnv.GetResource(92028);
			mnuOp_Comm_Disconnect.Text = m_oEnv.GetResource(92029);
			mnuOp_Comm_SendRecv.Text = m_oEnv.GetResource(92030);
			mnuOp_Comm_RemortTerminal.Text = m_oEnv.GetResource(92044);
			mnuOp_Comm_GetConfigInfo.Text = m_oEnv.GetResource(92050);
			mnuOp_ConsistencyCheck.Text = m_oEnv.GetResource(92036);
			mnuOp_ConsistencyCheck_Config.Text = m_oEnv.GetResource(90311);
			mnuOp_Comm_SwitchConfig.Text = m_oEnv.GetResource(92048);
			mnuOp_Comm_DownloadFirmware.Text = m_oEnv.GetResource(92052);
			mnuOp_Comm_SwitchFirmware.Text = m_oEnv.GetResource(92054);
			mnuOp_Comm_GetFirmware.Text = m_oEnv.GetResource(92056);
			mnuOp_Comm_GetTopology.Text = m_oEnv.GetResource(92059);
			mnuOp_Comm_GetModulelist.Text = m_oEnv.GetResource(92061);
			mnuOp_Comm_FullAutoDetectionWithRLSN.Text = m_oEnv.GetResource(92062);
			mnuOp_Comm_RebootPanel.Text = m_oEnv.GetResource(92046);
			mnuOp_History.Text = m_oEnv.GetResource(92031);
			mnuOp_His_GetHistory.Text = m_oEnv.GetResource(92032);
			mnuOp_His_ViewHistory.Text = m_oEnv.GetResource(92033);
			mnuOp_Diagnostics.Text = m_oEnv.GetResource(92034);
			mnuOption.Text = m_oEnv.GetResource(92035);
			mnuOption_ConsistencyCheck.Text = m_oEnv.GetResource(92036);
			mnuOption_Color.Text = m_oEnv.GetResource(93667);
			mnuHelp.Text = m_oEnv.GetResource(92037);
			mnuHelp_GenHelp.Text = m_oEnv.GetResource(92038);
			mnuHelp_PanelSpecHelp.Text = m_oEnv.GetResource(92039);
			// The CMS menu text is assigned even though the item stays hidden outside CMS mode.
			mnuOp_Comm_CMSRPSCommunication.Text = m_oEnv.GetResource(93643);

			// Panel-specific help stays hidden and disabled in the Help menu each time resources
			// are assigned.
			mnuHelp_PanelSpecHelp.Enabled = false;
			mnuHelp_PanelSpecHelp.Visible = false;

			if(aboutBoxItem == null)
			{
				// With no About item attached to the environment, the menu falls back to resource
				// 92057. mnuHelp_About_Click then does nothing when clicked.
				mnuHelp_About.Text = m_oEnv.GetResource(92057);
			}
			else
			{
				mnuHelp_About.Text = aboutBoxItem.Text;
			}

			mnuReport.Text = m_oEnv.GetResource(92040);
			mnuReport_Report.Text = m_oEnv.GetResource(92041);
		}

		/// <summary>
		/// Toolbar clicks are dispatched on the button Tag, and ToString is called on it without a
		/// null check.
		/// </summary>
		private void OnButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			string sTag = e.Button.Tag.ToString();
			// Set and Save Security swap the enabled state of their menu items only when the node
			// control reports success. On failure both keep their state.
			if(sTag == MagicPanelSpecificButtonTags.SetSecurity)
			{
				// The same Tag string is passed on, so the node control receives exactly the
				// command the button carries. The boolean result is used only for the two security
				// commands.
				if(m_oNodeControl.ProcessToolBarButtonPress(e.Button.Tag.ToString(),m_oMainMenu,(ToolBar)m_oToolBar) == true)
				{
					mnuOp_Nr_SetSecurity.Enabled = false;
					mnuOp_Nr_SaveSecurity.Enabled = true;
				}
			}
			else if(sTag == MagicPanelSpecificButtonTags.SaveSecurity)
			{
				if(m_oNodeControl.ProcessToolBarButtonPress(e.Button.Tag.ToString(),m_oMainMenu,(ToolBar)m_oToolBar) == true)
				{
					mnuOp_Nr_SetSecurity.Enabled = true;
					mnuOp_Nr_SaveSecurity.Enabled = false;
				}
			}
			else if(sTag == MagicPanelSpecificButtonTags.GeneralHelp || sTag == MagicPanelSpecificButtonTags.PanelSpecificHelp)
			{
				// The result is ignored for both help tags, and the save-state update below still
				// runs.
				m_oNodeControl.ProcessToolBarButtonPress(e.Button.Tag.ToString(),m_oMainMenu,(ToolBar)m_oToolBar);
			}
			else if(sTag == MagicPanelSpecificButtonTags.Exit)
			{
				// Returns before the save-state update below, since the form is closing.
				Close();
				return;
			}
			else
			{
				// Every other tag, such as Compare, Connect, SendRecv or Report, goes to the node
				// control unchanged.
				m_oNodeControl.ProcessToolBarButtonPress(e.Button.Tag.ToString(),m_oMainMenu,(ToolBar)m_oToolBar);
			}

			// After any toolbar action, Save is enabled only when the configuration changed and
			// read-write permission 7 is granted. Without that permission the change flag is
			// cleared, so the change is no longer treated as unsaved.
			if(m_oEnv.m_bConfigFileChanged == true)
			{
				if(m_oEnv.GetReadWritePermission(7,false) == true)
				{
					// Only the form's Save button is set here. Its EnabledChanged handler then
					// copies the state to the toolbar Save button.
					m_oSave.Enabled = true;
				}
				else
				{
					m_oSave.Enabled = false;
					m_oEnv.m_bConfigFileChanged = false;
				}
			}
			else
			{
				m_oSave.Enabled = false;
			}
		}

		#region MainMenu_SelectHandlers

		#region File_Menu_Handlers
		private void mnuFile_Compare_Click(object sender, System.EventArgs e)
		{
			// Every menu Click handler checks this.Enabled first, so clicks and shortcuts do
			// nothing while the whole form is disabled.
			if(this.Enabled == true)
			{
				// Passes the same tag the Compare toolbar button carries, so menu and toolbar take
				// one path through the node control. Unlike the toolbar path, no save-state update
				// follows.
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.Compare,m_oMainMenu,(ToolBar)m_oToolBar);
			}
		}
		private void mnuFile_Save_Click(object sender, System.EventArgs e)
		{
			// m_oSave.Enabled is checked again because the menu item is synced only when the File
			// menu opens. Ctrl+S can fire without the menu being opened, so the item's own state
			// may be stale.
			if((this.Enabled == true) && m_oSave.Enabled)
			{
				// Calls the Save button's click handler directly and passes on the menu's sender
				// and arguments.
				m_oSave_Click(sender,e);
			}
		}
		private void mnuFile_SaveAsXML_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// Only XML files are offered. The chosen path goes to the node control's SaveAsXML
				// unchanged.
				SaveFileDialog fDialog = new SaveFileDialog();
				fDialog.Filter = "XML Document (*.xml)|*.xml";
				DialogResult result = fDialog.ShowDialog();
				// A cancelled dialog writes nothing.
				if(result == DialogResult.OK)
				{
					m_oNodeControl.SaveAsXML(fDialog.FileName);
				}
			}
		}



		private void mnuFile_Transform_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.Transform,m_oMainMenu,(ToolBar)m_oToolBar);
			}
		}
		private void mnuExit_Click(object sender, System.EventArgs e)
		{   
			if(this.Enabled == true)
			{
				// The same Close that the toolbar Exit button uses.
				Close();
			}
		}

		private void mnuFile_ImportTemplates_Click(object sender, System.EventArgs e)
		{   
			if(this.Enabled == true)
			{
				// Shown modally with the shared environment, so this form waits until the import
				// dialog closes.
				CTemplateImportFeature oTemplateImportFeature = new CTemplateImportFeature(m_oEnv);
				oTemplateImportFeature.ShowDialog();
			}
		}

		private void mnuFile_ExportTemplates_Click(object sender, System.EventArgs e)
		{   
			if(this.Enabled == true)
			{
				// Built like the import dialog and also shown modally over this form.
				CTemplateExportFeature oTemplateExportFeature = new CTemplateExportFeature(m_oEnv);
				oTemplateExportFeature.ShowDialog();
			}
		}
		#endregion


		#region Edit_Menu_Handlers
		private void mnuEdit_Cut_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// Cut, Copy and Paste build the matching Ctrl key event and pass it to the base
				// tree view handler, so the menu and the keyboard share one path. Because the base
				// handler is called directly, this class's indicator update is skipped, which has
				// no effect for these keys.
				KeyEventArgs args = new KeyEventArgs(Keys.Control | Keys.X);
				base.m_otvMainTreeView_KeyDown(this,args);
			}
		}
		private void mnuEdit_Select(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// Paste is enabled whenever a cut or copied node is held, whatever node is
				// selected now.
				if((m_oCutTreeNode != null) || (m_oCopiedTreeNode != null))
				{
					// Paste does not check the selected node's permissions; whether a paste is
					// valid is left to the base tree view handler.
					mnuEdit_Paste.Enabled = true;
				}
				else
				{
					mnuEdit_Paste.Enabled = false;
				}
			}
		}

		private void mnuEdit_Copy_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				KeyEventArgs args = new KeyEventArgs(Keys.Control | Keys.C);
				base.m_otvMainTreeView_KeyDown(this,args);
			}
		}

		private void mnuEdit_Paste_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				KeyEventArgs args = new KeyEventArgs(Keys.Control | Keys.V);
				base.m_otvMainTreeView_KeyDown(this,args);
			}
		}
		#endregion


		#region Operations_Menu_Handlers

		#region NodeRelated_Menu_Handlers
		private void mnuOp_Nr_FindNode_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.FindNode,m_oMainMenu,(ToolBar)m_oToolBar);
			}
		}
		private void mnuOp_Nr_SetSecurity_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{		
				// Follows the toolbar Set Security path: only a true result swaps the enabled
				// states of the two security items.
				if(m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.SetSecurity,m_oMainMenu,
					(ToolBar)m_oToolBar) == true)
				{
					mnuOp_Nr_SetSecurity.Enabled = false;
					mnuOp_Nr_SaveSecurity.Enabled = true;
				}
			}
		}
		private void mnuOp_Nr_SaveSecurity_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{		
				if(m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.SaveSecurity,m_oMainMenu,(ToolBar)m_oToolBar) == true)
				{
					mnuOp_Nr_SetSecurity.Enabled = true;
					mnuOp_Nr_SaveSecurity.Enabled = false;
				}
			}
		}
		#endregion

		#region Communication_Menu_Handlers

		private void mnuOp_Comm_Connect_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// Connect goes through the node control. Unlike SendRecv, GetConfig, SwitchConfig,
				// GetTopology and GetModulelist, no CheckForButtonEnabling call follows it here.
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.Connect,m_oMainMenu,(ToolBar)m_oToolBar);
			}
		}
		private void mnuOp_Comm_Disconnect_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.Disconnect,m_oMainMenu,(ToolBar)m_oToolBar);
			}
		}
		private void mnuOp_Comm_RemortTerminal_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.RemortTerminal,m_oMainMenu,(ToolBar)m_oToolBar);
			}
		}
		
        private void mnuOp_Comm_CMSRPSCommunication_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// Only one status dialog is kept. A new one is made when none exists or the
				// previous one reports it is no longer shown; otherwise the open one is brought to
				// the front.
				if(m_oCMSStatusDialog == null || CMSStatus.DialogShown == false)
				{
					// The new dialog is shown modeless with the environment. The form keeps the
					// reference so Exit can close it later.
					m_oCMSStatusDialog = new CMSStatus(m_oEnv);
					m_oCMSStatusDialog.Show();
				}
				else
				{
					m_oCMSStatusDialog.Activate();
					m_oCMSStatusDialog.Focus();
				}
			}
		}

		private void mnuOp_Comm_GetConfigInfo_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.GetConfig,m_oMainMenu,(ToolBar)m_oToolBar);
				// CheckForButtonEnabling runs after this operation so menu and toolbar states
				// follow its result.
				this.CheckForButtonEnabling();
			}
		}

		private void mnuOp_Comm_SwitchConfig_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.SwitchConfig,m_oMainMenu,(ToolBar)m_oToolBar);
				this.CheckForButtonEnabling();
			}
		}

		private void mnuOp_Comm_DownloadFirmware_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// The three firmware commands pass their tags with no later CheckForButtonEnabling
				// call.
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.DownloadFirmware,m_oMainMenu,(ToolBar)m_oToolBar);
			}
		}

		private void mnuOp_Comm_SwitchFirmware_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.SwitchFirmware,m_oMainMenu,(ToolBar)m_oToolBar);
			}
		}

		private void mnuOp_Comm_GetFirmware_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.GetFirmware,m_oMainMenu,(ToolBar)m_oToolBar);
			}
		}
		private void mnuOp_Comm_GetTopology_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.GetTopology,m_oMainMenu,(ToolBar)m_oToolBar);
				this.CheckForButtonEnabling();
			}
		}
		private void mnuOp_Comm_GetModulelist_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{			
				// This handler serves both Get Module List and Full Auto Detection, and the sender
				// chooses the tag passed to the node control.
				if(sender == mnuOp_Comm_FullAutoDetectionWithRLSN)
				{
					// Full Auto Detection sends its own tag but still shares the
					// CheckForButtonEnabling call made after both branches.
					m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.FullAutoDet_With_Redunt_LSN,m_oMainMenu,(ToolBar)m_oToolBar);
				}
				else
				{
					m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.GetModulelist,m_oMainMenu,(ToolBar)m_oToolBar);
				}
				this.CheckForButtonEnabling();
			}
		}		
		
        private void mnuOp_Comm_RebootPanel_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{						
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.Reboot, m_oMainMenu, (ToolBar)m_oToolBar);				
			}
		}
		
		private void mnuOp_Comm_SendRecv_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.SendRecv,m_oMainMenu,(ToolBar)m_oToolBar);
				this.CheckForButtonEnabling();
			}
		}

		#endregion

		#region History_Menu_Handlers
		private void mnuOp_His_GetHistory_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
			}
		}
		private void mnuOp_His_ViewHistory_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// Only View History calls the node control. The designer code hides and disables
				// the whole history menu, and the load handler disables it again outside panel
				// view modes 1 and 2.
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.ViewHistory,m_oMainMenu,(ToolBar)m_oToolBar);
			}
		}
		#endregion

		private void mnuOp_Diagnostics_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{					
			}
		}
		#endregion

		#region Option_Menu_Handlers
		private void mnuOption_ConsistencyCheck_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// A new options dialog is created on each click and shown modally over this form.
				CMagicPanelOptions oMagicPanelOptions = new CMagicPanelOptions(m_oEnv);
				// TabPagetoShowByDefault is static, so it is set just before each ShowDialog to
				// pick the tab for that dialog.
				CMagicPanelOptions.TabPagetoShowByDefault = CMagicPanelOptions.ConsistencyCheckTabPage;
				oMagicPanelOptions.ShowDialog();
			}
		}
		
        private void mnuOption_Color_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				CMagicPanelOptions oMagicPanelOptions = new CMagicPanelOptions(m_oEnv);
				// The same dialog as the consistency check option, opened on the colour tab
				// instead.
				CMagicPanelOptions.TabPagetoShowByDefault = CMagicPanelOptions.ColorTabPage;
				oMagicPanelOptions.ShowDialog();
			}
		}
		private void mnuOp_ConsistencyCheck_Config_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// The dependency manager is read from the environment under DependencyManagerKey
				// and cast without a null check.
				CDependencyManager oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
				// The static confirmation flag is switched on only for this menu-started check and
				// switched off again afterwards.
				CNodeDependency.DisplayConsistencyCheckConfirmation = true;
				oDependencyManager.PerformConsistencyCheck();
				CNodeDependency.DisplayConsistencyCheckConfirmation = false;
				// Menu and toolbar states are refreshed after the check, as they are after the
				// configuration commands.
				CheckForButtonEnabling();
			}
		}
		#endregion

		#region Help_Menu_Handlers
		private void mnuHelp_GenHelp_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// Help opens only when a help file name is set.
				if(m_oEnv.m_sFileName != null && m_oEnv.m_sFileName.Trim() != "")
					Help.ShowHelp(this,m_oEnv.m_sFileName);
			}
		}
		private void mnuHelp_PanelSpecHelp_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// Opens the same help file as the general help item.
				if(m_oEnv.m_sFileName != null && m_oEnv.m_sFileName.Trim() != "")
					Help.ShowHelp(this,m_oEnv.m_sFileName);
			}
		}
		private void mnuHelp_About_Click(object sender, System.EventArgs e)
		{
			if(this.Enabled == true)
			{
				// About is delegated to the environment's About menu item. Without one, nothing
				// happens.
				MenuItem aboutBoxItem = (MenuItem)m_oEnv.GetObject(BRATEZA.PanelConfig.Common.InterfaceModifiers.AboutBox);
				if(aboutBoxItem != null)
				{
					// PerformClick raises that item's own Click, so the About behaviour comes from
					// whatever the environment holds.
					aboutBoxItem.PerformClick();
				}
			}
		}

		private void mnuReport_Report_Click(object sender, System.EventArgs e)
		{
			if (this.Enabled == true)
			{
							
				// Report reaches the node control with the same tag as the Report toolbar button.
				m_oNodeControl.ProcessToolBarButtonPress(MagicPanelSpecificButtonTags.Report,m_oMainMenu,(ToolBar)m_oToolBar);
			}
		}

		#endregion

		#endregion

		#region MainMenu_SelectHandlers

		#region File_Menu_Handlers
		private void mnuFile_Compare_Select(object sender, System.EventArgs e)
		{
			// Select fires when a menu item is highlighted. Each of these handlers writes the text
			// that GetStatusBarText finds for the item's tag into the help panel.
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Compare);
		}
		private void mnuFile_Save_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Save);
		}
		private void mnuFile_Transform_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Transform);
		}
		private void mnuExit_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Exit);
		}



		private void mnuFile_ImportTemplates_Select(object sender, System.EventArgs e)
		{   
			// TEMPLATE_IMPORT maps to resource 93661 and TEMPLATE_EXPORT to 93660 in
			// GetStatusBarText.
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.TEMPLATE_IMPORT);
		}

		private void mnuFile_ExportTemplates_Select(object sender, System.EventArgs e)
		{   
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.TEMPLATE_EXPORT);
		}
		#endregion

			



		#region Operations_Menu_Handlers


		#region NodeRelated_Menu_Handlers
		private void mnuOp_Nr_FindNode_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.FindNode);
		}
		private void mnuOp_Nr_SetSecurity_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.SetSecurity);
		}
		private void mnuOp_Nr_SaveSecurity_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.SaveSecurity);
		}
		#endregion
		
		#region History_Menu_Handlers
		private void mnuOp_His_ViewHistory_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.ViewHistory);
		}
		#endregion

		#region Help_Menu_Handlers
		private void mnuHelp_GenHelp_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.GeneralHelp);
		}
		private void mnuHelp_PanelSpecHelp_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.PanelSpecificHelp);
		}


		#endregion


		private void mnuFile_Select(object sender, System.EventArgs e)
		{
			// Save in the File menu copies the state of m_oSave each time the menu opens.
			mnuFile_Save.Enabled = m_oSave.Enabled;
			// The File menu itself has no status text, so the panel is cleared.
			m_oHelpOnOperation.Text = "";
		}
		private void mnuOperations_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = "";
		}
		private void mnuOp_NodeRelated_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.NodeRelated);
		}
		private void mnuOp_Communication_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Communication);
		}
		private void mnuOp_Comm_Connect_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Connect);
		}
		private void mnuOp_Comm_Disconnect_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Disconnect);
		}
		private void mnuOp_Comm_SendRecv_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.SendRecv);
		}
		private void mnuOp_Comm_RemortTerminal_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.RemortTerminal);
		}

        private void mnuOp_Comm_CMSRPSCommunication_Select(object sender, System.EventArgs e)
		{
			// CMS_RPS_LOG maps to resource 93644 in GetStatusBarText.
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.CMS_RPS_LOG);
		}
		private void mnuOp_Comm_SwitchConfig_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.SwitchConfig);
		}
		
		private void mnuOp_Comm_DownloadFirmware_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.DownloadFirmware);
		}

		private void mnuOp_Comm_SwitchFirmware_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.SwitchFirmware);
		}

		private void mnuOp_Comm_GetFirmware_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.GetFirmware);
		}
		private void mnuOp_Comm_GetTopology_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.GetTopology);
		}
		private void mnuOp_Comm_GetModulelist_Select(object sender, System.EventArgs e)
		{
			// Also wired to the Full Auto Detection item, which therefore shows the module list
			// text while highlighted.
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.GetModulelist);
		}
		
		private void mnuOp_Comm_GetConfigInfo_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.GetConfig);
		}

        private void mnuOp_Comm_RebootPanel_Select(object sender, System.EventArgs e)
		{			
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Reboot);
		}

		private void mnuOp_History_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.History);
		}

		private void mnuOp_ConsistencyCheck_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.ConsistencyChecks);
		}

		private void mnuOp_ConsistencyCheck_Config_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.ConfigConsistencyCheck);
		}

		private void mnuOp_His_GetHistory_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.GetHistory);
		}

		private void mnuOp_Diagnostics_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Diagnostics);
		}
		#endregion

		private void mnuHelp_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Help);
		}
		#region Option_Menu_Handlers
		private void mnuOption_Select(object sender, System.EventArgs e)
		{
			// The Option menu itself has no status text, so the panel is cleared as for the File
			// and Operations menus.
			m_oHelpOnOperation.Text ="";
		}
		private void mnuOption_ConsistencyCheck_Select(object sender, System.EventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.ConsistencyCheck);
		}
		#endregion

		#endregion

		/// <summary>
		/// Maps a tag to its status bar text. Any tag not listed, such as Default, yields an empty
		/// string, which clears the status text.
		/// </summary>
		string GetStatusBarText(string Tag)
		{
			// Starts empty, so a tag that matches no branch returns an empty string.
			string returnString="";
			// Tags are compared by value in a fixed chain, and the first match wins. For example,
			// Save yields resource 90119 and Exit yields 90090.
			if(Tag == MagicPanelSpecificButtonTags.Compare){
				returnString = m_oEnv.GetResource(90089);
			}else if(Tag == MagicPanelSpecificButtonTags.Exit){
				returnString = m_oEnv.GetResource(90090);
			}else if(Tag == MagicPanelSpecificButtonTags.FindNode){
				returnString = m_oEnv.GetResource(90091);
			}else if(Tag == MagicPanelSpecificButtonTags.SetSecurity){
				returnString = m_oEnv.GetResource(90092);
			}else if(Tag == MagicPanelSpecificButtonTags.SaveSecurity){
				returnString = m_oEnv.GetResource(90093);
			}else if(Tag == MagicPanelSpecificButtonTags.ViewHistory){
				returnString = m_oEnv.GetResource(90094);
			}else if(Tag == MagicPanelSpecificButtonTags.GeneralHelp){
				returnString = m_oEnv.GetResource(90095);
			}else if(Tag == MagicPanelSpecificButtonTags.PanelSpecificHelp){
				returnString = m_oEnv.GetResource(90096);
			}else if(Tag == MagicPanelSpecificButtonTags.Connect){
				returnString = m_oEnv.GetResource(90101);
			}else if(Tag == MagicPanelSpecificButtonTags.Disconnect){
				returnString = m_oEnv.GetResource(90102);
			}else if(Tag == MagicPanelSpecificButtonTags.SendRecv){
				returnString = m_oEnv.GetResource(90103);
			}else if(Tag == MagicPanelSpecificButtonTags.GetHistory){
				returnString = m_oEnv.GetResource(90105);
			}else if(Tag == MagicPanelSpecificButtonTags.Diagnostics){
				returnString = m_oEnv.GetResource(90106);
			}else if(Tag == MagicPanelSpecificButtonTags.TreeView){
				returnString = m_oEnv.GetResource(90108);
			}else if(Tag == MagicPanelSpecificButtonTags.DetailsListbox){
				returnString = m_oEnv.GetResource(90110);
			}else if(Tag == MagicPanelSpecificButtonTags.NoOfTimes){
				returnString = m_oEnv.GetResource(90111);
			}else if(Tag == MagicPanelSpecificButtonTags.Available){
				returnString = m_oEnv.GetResource(90112);
			}else if(Tag == MagicPanelSpecificButtonTags.Cancel){
				returnString = m_oEnv.GetResource(90117);
			}else if(Tag == MagicPanelSpecificButtonTags.Ok){
				returnString = m_oEnv.GetResource(90118);
			}else if(Tag == MagicPanelSpecificButtonTags.Save){
				returnString = m_oEnv.GetResource(90119);
			}else if(Tag == MagicPanelSpecificButtonTags.File){
				returnString = m_oEnv.GetResource(90097);
			}else if(Tag == MagicPanelSpecificButtonTags.Operations){
				returnString = m_oEnv.GetResource(90098);
			}else if(Tag == MagicPanelSpecificButtonTags.NodeRelated){
				returnString = m_oEnv.GetResource(90099);
			}else if(Tag == MagicPanelSpecificButtonTags.Communication){
				returnString = m_oEnv.GetResource(90100);
			}else if(Tag == MagicPanelSpecificButtonTags.History){
				returnString = m_oEnv.GetResource(90104);
			}else if(Tag == MagicPanelSpecificButtonTags.Help){
				returnString = m_oEnv.GetResource(90107);
			}else if(Tag == MagicPanelSpecificButtonTags.ListView){
				returnString = m_oEnv.GetResource(90109);
			}else if(Tag == MagicPanelSpecificButtonTags.ConsistencyCheck){
				returnString = m_oEnv.GetResource(90168);			
			}else if(Tag == MagicPanelSpecificButtonTags.RemortTerminal){
				returnString = m_oEnv.GetResource(90238);
			}
			else if(Tag == MagicPanelSpecificButtonTags.Reboot){
				returnString = m_oEnv.GetResource(90257);
			}
			else if(Tag == MagicPanelSpecificButtonTags.Transform){
				returnString = m_oEnv.GetResource(90265);
			}
			else if(Tag == MagicPanelSpecificButtonTags.GetConfig){
				returnString = m_oEnv.GetResource(90268);
			}
			else if(Tag == MagicPanelSpecificButtonTags.ConsistencyChecks){
				// ConsistencyChecks, the Operations submenu, differs from the ConsistencyCheck
				// option tag, which maps to 90168.
				returnString = m_oEnv.GetResource(90309);
			}
			else if(Tag == MagicPanelSpecificButtonTags.ConfigConsistencyCheck){
				returnString = m_oEnv.GetResource(90310);
			}
            else if(Tag == MagicPanelSpecificButtonTags.CMS_RPS_LOG){
                returnString = m_oEnv.GetResource(93644);			
            }
			else if(Tag == MagicPanelSpecificButtonTags.TEMPLATE_EXPORT){
				returnString = m_oEnv.GetResource(93660);			
			}
			else if(Tag == MagicPanelSpecificButtonTags.TEMPLATE_IMPORT){
				returnString = m_oEnv.GetResource(93661);			
			}
			return returnString;
		}

		protected override void m_otvMainTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The base selection handling runs before Cut and Copy are judged for the new node.
			base.m_otvMainTreeView_AfterSelect (sender, e);
			if(this.m_otvMainTreeView.SelectedNode != null)
			{
				// Cut needs a node movable with Move and read-write permission 3, while Copy needs
				// Copy and permission 4. Without a selected node both are off.
				if(m_oNodeControl.IsMovable(m_otvMainTreeView.SelectedNode,DragDropEffects.Move))
				{
					if(m_oEnv.GetReadWritePermission(3,false) == true)
					{
						mnuEdit_Cut.Enabled = true;
					}
					else
					{
						mnuEdit_Cut.Enabled = false;
					}
				}
				else
				{
					mnuEdit_Cut.Enabled = false;
				}
				// Copy is judged on its own, so a node can be copyable without being movable, or
				// the other way round.
				if(m_oNodeControl.IsMovable(m_otvMainTreeView.SelectedNode,DragDropEffects.Copy))
				{
					if(m_oEnv.GetReadWritePermission(4,false) == true)
					{
						mnuEdit_Copy.Enabled = true;
					}
					else
					{
						mnuEdit_Copy.Enabled = false;
					}

				}
				else
				{
					mnuEdit_Copy.Enabled = false;
				}
			}
			else
			{
				mnuEdit_Cut.Enabled = false;
				mnuEdit_Copy.Enabled = false;
			}
		}

		#region Status Bar Messages Handlers
		private void m_oToolBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Rectangle itemRectangle;
			// Hit-tests each toolbar button rectangle against the cursor. A point on no button
			// leaves the text as it was.
			for(int count=0;count<m_oToolBar.Buttons.Count;count++)
			{
				// Button rectangles and the mouse position are both in toolbar client coordinates,
				// so they compare directly.
				itemRectangle = m_oToolBar.Buttons[count].Rectangle;
				// Edges count as inside, because all four comparisons are inclusive.
				if(e.X >= itemRectangle.Left && e.Y >= itemRectangle.Top && e.X <= itemRectangle.Right && e.Y <=itemRectangle.Bottom)
				{
					// Separators carry no Tag, so hovering one stops the search and leaves the
					// text unchanged.
					if(m_oToolBar.Buttons[count].Tag == null)break;
					// For a button tagged Connect, for example, this shows resource 90101.
					m_oHelpOnOperation.Text = GetStatusBarText(m_oToolBar.Buttons[count].Tag.ToString());
					return;
				}
			}
		}
		private void CMagicPanelFrmPanelView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Default matches no branch in GetStatusBarText, so moving over the bare form clears
			// the help panel.
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Default);
		}
		private void m_otvMainTreeView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.TreeView);
		}
		private void m_olstMainListView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.ListView);
		}
		private void m_oDetailsListBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.DetailsListbox);
		}
		private void m_otxtNoOfTimes_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.NoOfTimes);
		}
		private void m_oCancel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Cancel);
		}
		private void m_oOK_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Ok);
		}
		private void m_oSave_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Save);
		}
		private void m_otxtAvailable_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_oHelpOnOperation.Text = GetStatusBarText(MagicPanelSpecificButtonTags.Available);
		}

		


		protected override void m_otvMainTreeView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			
			// The base handler runs first, then the indicator update.
			base.m_otvMainTreeView_KeyDown (sender,e);
			// KeyData.ToString names the key and any modifiers. A plain CapsLock press gives
			// "Capital", which UpdateStatusBarText matches.
			UpdateStatusBarText(e.KeyData.ToString());
		}
		/// <summary>
		/// Replaces the base handler without calling it, so only the indicators are updated here.
		/// </summary>
		protected override void CGenericFrmPanelView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// This override is wired to the list view, details list, both text boxes, the toolbar
			// and the three buttons, so key presses there only update the indicators.
			UpdateStatusBarText(e.KeyData.ToString());
		}
		private void UpdateStatusBarText(string Key)
		{
			// Each indicator toggles on every press these handlers see, starting blank, so it
			// follows presses rather than the real key state. KeyData must match exactly:
			// Shift+CapsLock gives "Capital, Shift" and is ignored.
			switch(Key)
			{
				case "Capital" :
							// A blank panel becomes CAPS, and any other text becomes blank.
							if(m_oCaps.Text =="")
								m_oCaps.Text =  "CAPS";
							else
								m_oCaps.Text =  "";
					break;
                case "NumLock" :
							if(m_oNum.Text =="")
								m_oNum.Text =  "NUM";
							else
								m_oNum.Text =  "";
					break;
				case "Insert":
							if(m_oOperationPerformed.Text =="")
								m_oOperationPerformed.Text =  "INS";
							else
								m_oOperationPerformed.Text =  "";
					break;
			}
		}
		#endregion

		private void m_oSave_EnabledChanged(object sender, System.EventArgs e)
		{
			// Keeps the toolbar Save button in step with m_oSave.
			this.tlbSave.Enabled = m_oSave.Enabled;
		}

		#region CMS_CODE
		protected override void CGenericFrmPanelView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            CTreeNode oCustomerInformationNode = null;
			// Only done when the tree has at least one node, because the customer information node
			// is looked up under the first one.
			if(m_oEnv != null && m_oEnv.m_oSubNodes != null && m_oEnv.m_oSubNodes.Count > 0)
			{
                try
                {
                    // The CMS handler is looked up under its own key. When none is attached, as
                    // when InCMSMode found no address, nothing is reloaded.
                    CMagicPanelCMSHandler oCMSCommunicationHandler = 
                                (CMagicPanelCMSHandler)m_oEnv.GetObject(CMagicPanelCMSHandler.MagicPanelCMSCommHandler);
                    if(oCMSCommunicationHandler != null)
                    {
                        // Looked up by name under the first top-level node only.
                        oCustomerInformationNode = ((CTreeNode)m_oEnv.m_oSubNodes[0]).GetNode(CMagicPanelNodeNames.CustomerInformation);

                        if(oCustomerInformationNode != null)
                        {
                            CDependencyManager oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
                            // The dependency registered for the customer information node name is
                            // cast to CCustomerInfoDependency.
                            CCustomerInfoDependency oCustomerInfoDependency = (CCustomerInfoDependency)oDependencyManager.GetDependencyObject(
                                CMagicPanelNodeNames.CustomerInformation);
                            // Reloads the CMS customer data into the customer information node
                            // before the form closes.
                            oCustomerInfoDependency.LoadCMSData(oCustomerInformationNode);
                        }

                        // Reset whenever a CMS handler exists, even when no customer information
                        // node was found.
                        oCMSCommunicationHandler.OptionsFileParser.CustomerInfoUpdated = false;
                    }
                }
                catch (Exception ex)
                {
                }
			}
			// Base closing always runs, including when the CMS step throws.
			base.CGenericFrmPanelView_Closing (sender, e);
		}

		public override bool Exit()
		{
			// CMS shutdown order: the stop message is sent first, then communication stops, then
			// the status dialog closes. Separate try blocks mean a failure sending the stop
			// message still lets communication stop. A failure in either step still lets the
			// dialog close and base.Exit run.
			if(m_oEnv != null && m_oEnv.IsInCMSMode == true)
			{
				try
				{
					CMagicPanelCMSHandler oCMSCommunicationHandler = 
						(CMagicPanelCMSHandler)m_oEnv.GetObject(CMagicPanelCMSHandler.MagicPanelCMSCommHandler);
					if(oCMSCommunicationHandler != null)
					{
						try
						{
                            // Sent only when the handler holds a stop message object.
                            if (oCMSCommunicationHandler.RPSStopMessage != null)
                            {
                                oCMSCommunicationHandler.RPSStopMessage.SendRPSStopMessage();
                            }
						}
						catch(Exception e)
						{
						}
						oCMSCommunicationHandler.StopCommunication();    
					}
				}
				catch(Exception e)
				{    
				}
				try
				{
					// The dialog is closed only while it reports being shown. The reference is
					// then dropped, so the next use of the menu item creates a new one.
					if(m_oCMSStatusDialog != null && CMSStatus.DialogShown == true)
					{
                        m_oCMSStatusDialog.Close();
                        m_oCMSStatusDialog = null;
					}
				}
				catch(Exception e)
				{
				}
			}
			
            // Returns whatever the base Exit decides, after the CMS shutdown steps.
            return base.Exit();           
            
        }

		public override bool InCMSMode(System.Collections.SortedList oCmdLineParam)
		{
			// Starts true, so an exception after the address check is logged and the method still
			// returns true.
			bool inCMSMode = true;
			try
			{
				// A fresh parser is made on each call. It is attached to the environment only when
				// it reports no option file error.
				COptionFileParser oOptionParser = new COptionFileParser();

				// Without a CMS address on the command line the tool runs outside CMS mode.
				if(oCmdLineParam.Contains(InterfaceModifiers.CMSAddr) == true)
				{
					// Only the CMS address is copied from the command line into the parser, under
					// the CMSAddress option.
					oOptionParser.SetOption(CMSRelatedConstants.CMSAddress, oCmdLineParam[InterfaceModifiers.CMSAddr].ToString());	
				}
				else
				{
					return false;
				}
				// On an option file error no handler is created and false is returned.
				if(oOptionParser.OptionFileError == false)
				{
                    // Built with the environment and with the same handler key that Exit and the
                    // closing handler pass to GetObject. This method does not attach the handler
                    // to the environment.
                    CMagicPanelCMSHandler cMSHandler = new CMagicPanelCMSHandler(m_oEnv, 1000, CMagicPanelCMSHandler.MagicPanelCMSCommHandler, oOptionParser);
                    // The parser is attached before CreateAllObjects and StartCommunication run,
                    // so objects built there can reach it through the environment.
                    m_oEnv.AttachObject(CEnvironmentClassKeys.CMSOptionsParserObject, oOptionParser);
                    cMSHandler.CreateAllObjects();
                    // Communication starts last, after CreateAllObjects has built the handler's
                    // objects.
                    cMSHandler.StartCommunication();
				}
				else
				{
					inCMSMode = false;
				}
			}
			catch(Exception e)
			{
				// The message joins the form's ToString with the method name, so the log entry
				// shows where the exception arose.
				string sMessage = this.ToString() + "::InCMSMode()";
				CExceptionLogger.WriteException(sMessage,e,false);
			}
			return inCMSMode;
		}
		#endregion
	}
}
