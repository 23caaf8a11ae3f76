/*
 * Runs hardware auto-detection as a modal form and merges the result into the main configuration
 * tree. In full, module-list or topology-only mode, Load sends a topology request and OnSuccess
 * chains the later stages. Those are a module list per panel, then a passport per module, then LSN
 * auto-detection per LSN module, each sent only after the previous reply. Replies arrive through
 * the External* wrappers, which marshal them onto the form's thread, and ProcessTempTree adds
 * every received node to a temporary tree view and attaches a state object to it. A tick countdown
 * closes the form when no progress arrives, Closing cancels any messages still outstanding, and
 * the OK button copies the detected data into the main tree according to the chosen mode.
 */
namespace BRATEZA.PanelConfig.MagicPanelCommunication
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Data;
	using System.Resources;
	using System.Windows.Forms;
	using BRATEZA.PanelConfig.Common;
	using BRATEZA.PanelConfig.CommunicationCommon;
	using BRATEZA.PanelConfig.TransferToolMessages;
	using BRATEZA.UTIL;
	using CMessageBox = BRATEZA.UTIL.CMessageBox;
	using BRATEZA.PanelConfig.MagicPanelConstants;
	using BRATEZA.PanelConfig.MagicPanelDependency;
	using GeneralEnums = BRATEZA.PanelConfig.MagicPanelDependency.GeneralEnums;

	/// <summary>
	/// Summary description for CAutoDetection.
	/// </summary>
	/// 
	public class CAutoDetection : CGeneralForm
	{
		#region Member Variables and Get/Set Properties

		//MESSAGE TYPES
		private const byte MSG_GET_TOPOLOGY			= 5;
		/// <summary>
		/// Each message type number has two uses: its ToString is the key passed to
		/// GetMessageProcessor, and OnSuccess and OnProcess compare a processor's MessageType with
		/// it to decide which stage has just reported.
		/// </summary>
		private const byte MSG_GET_MODULE_LIST		= 6;
		private const byte MSG_GET_MODULE_PASSPORT	= 7;
		private const byte MSG_LSN_AUTODETECTION	= 14;
		/// <summary>
		/// Used only to fetch the abort processor, which Closing uses when at least one outstanding
		/// message was cancelled.
		/// </summary>
		private const byte MSG_ABORT				= 26;

		//RESOURCE STRINGS
		private const int RES_FIND_HARDWARE_FAIL		= 10409;
		/// <summary>
		/// Resource keys are passed to m_oEnv.GetResource; several results are then used as
		/// property names with GetPropertyValue and SetPropertyValue rather than as display text.
		/// </summary>
		private const int RES_GETTING_MODULE_LIST		= 10410;
		private const int RES_GETTING_MODULE_PASSPORT	= 10411;
		private const int RES_TESTING_BUS				= 10412;
		private const int RES_COMPLETE_TEXT				= 10413;
		private const int RES_WRONG_MODULE_ID			= 10414;
		private const int RES_SI_NUMBER					= 20005;
		private const int RES_UNIQUE_ID					= 20008;
		private const int RES_COM_ADR					= 20009;
		private const int RES_COM_CMD_CTRL				= 20010;
		private const int RES_SENSOR_TYPE				= 20011;
		private const int RES_SUBADDRESS				= 20012;
		private const int RES_DEVICE_AUTOINCREMENT		= 20016;
		private const int RES_COM_NUMBER				= 20045;
		private const int RES_COM_TYPE					= 20080;
		private const int RES_LSN_PREVIOUS_ID			= 20081;
		private const int RES_LSN_AUTOINCREMENT			= 20085;
		private const int RES_FIRMWARE_VERSION			= 60508;
		private const int RES_TIMEOUT					= 90862;
		private const int RES_TIMEOUT_STRING			= 90863;
		/// <summary>
		/// RES_LOOP and RES_TAP are not shown directly; the Loop and T_Tap properties split their
		/// resource strings to pick out one element.
		/// </summary>
		private const int RES_LOOP						= 91006;
		private const int RES_TAP						= 91085;

		//NODE TYPES
		private const string SENSOR_CHILD_NODE_TYPE		= "DEFAULT_SENSOR_CHILD_NODE";
		/// <summary>
		/// Compared with the saved COM_CMD_CTRL value of an RLHVI's first sub-node in
		/// AddDeviceToLSNModule, and used as the search value when looking for nodes of the same
		/// kind under the panel.
		/// </summary>
		private const string RLHVI_TYPE_HVAC			= "MP_SI_HVAC";

		//GROUP BOXES
		private System.Windows.Forms.GroupBox 	m_oMainOperation;
		private System.Windows.Forms.GroupBox 	m_ogrp_ErrorsWarnings;
		private System.Windows.Forms.GroupBox 	m_ogrp_ReceivedConfiguration;
		private System.Windows.Forms.GroupBox 	m_oAutoDetectionProgress;	
		/// <summary>
		/// Its Maximum is reset to the size of each pending list at the start of every stage, and
		/// OnSuccess advances it by one per reply.
		/// </summary>
		private System.Windows.Forms.ProgressBar	m_oMainOperationProgressBar;

		//BUTTONS
		private System.Windows.Forms.Button	m_oCancel;
		/// <summary>
		/// OnSuccess enables OK and Restart once no further message is sent, and enables Passports
		/// only if at least one module passport matched; m_oRestart_Click disables all three again.
		/// </summary>
		private System.Windows.Forms.Button	m_oOk;
		private System.Windows.Forms.Button	m_oPassports;
		private System.Windows.Forms.Button	m_oRestart;

		//TEXTBOXES
		private System.Windows.Forms.TextBox                  m_oMainOperationBeingPerformed;
		/// <summary>
		/// These three read-only boxes carry Tag values "0", "2" and "1"; OnProcess uses the Tag as
		/// an index into the progress byte array, so the Tags must stay valid indexes.
		/// </summary>
		private System.Windows.Forms.TextBox		      m_otxt_ElementCounter;		
		private System.Windows.Forms.TextBox		      m_otxt_Processed;
		private System.Windows.Forms.TextBox		      m_otxt_Found;
		
		//LABELS
		private System.Windows.Forms.Label	      m_olbl_ElementCounter;
		private System.Windows.Forms.Label	      m_olbl_Processed;
		private System.Windows.Forms.Label	      m_olbl_Found;

		//TABCONTROLS
		private System.Windows.Forms.TabControl	      m_oLSNAutoDetection;
		private System.Windows.Forms.TabControl	      m_oErrorsWarnings;

		//TABPAGES
		private System.Windows.Forms.TabPage	      m_otabpage_LSNStatus;
		/// <summary>
		/// The status tab that OnProcess writes LSN progress into. It is null until the first LSN
		/// module is sent, then the template tab is reused, and later modules get copies made by
		/// CreateStatusTab.
		/// </summary>
		private System.Windows.Forms.TabPage	      m_oCurrentTabPageInUse;

		//PANELS--CALLED REDLEDS
		private System.Windows.Forms.Panel m_oREDLED1, 
		                                   m_oREDLED2, 
		                                   m_oREDLED3, 
		                                   m_oREDLED4;

		//TREEVIEW
		private System.Windows.Forms.TreeView m_oReceivedConfiguration;

		//CHECKBOX
		private System.Windows.Forms.CheckBox m_oAutoNumber;

		//STATUSBAR
		private System.Windows.Forms.StatusBar	      m_oStatusBar;
		private System.Windows.Forms.StatusBarPanel   m_oTimeOutPanel;
		/// <summary>
		/// Shows the display name of the node whose message is in flight; it is cleared when the
		/// whole chain completes.
		/// </summary>
		private System.Windows.Forms.StatusBarPanel   m_oCurrentlyProcessing;


		//OBJECTS
		private CMagicPanelCommunicationHandler m_oCommunicationHandler;
		/// <summary>
		/// Fetched lazily by the DependencyManager property; AddModuleToMainTree reads this field
		/// directly, so it relies on the property having been read first.
		/// </summary>
		private CDependencyManager			    m_oDependencyManager;
		/// <summary>
		/// Set by the OK handler; Closing ends the special message on it if it was set.
		/// </summary>
		private CDisplayMessages				m_oDisplayMessages;
		
		/// <summary>
		/// Cached after the first successful lookup; a later disposal of the communication handler
		/// does not clear it.
		/// </summary>
		private CConnectionTypeProcessorTransferTool    m_oTTMProcessor;
		//TRANSFERTOOLMESSAGES
		protected CConnectionTypeProcessorTransferTool	TransferToolMessagesProcessors
		{
			get
			{
				// Any failure here, including a null CommunicationHandler, yields null. The
				// processor properties below dereference the result without a check, so they throw
				// in that case.
				try
				{
					if (m_oTTMProcessor==null) //added to avoid continuous call to communicationhandler
						m_oTTMProcessor=(CConnectionTypeProcessorTransferTool)(CommunicationHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransferTool));
					return m_oTTMProcessor;
				}
				catch(Exception)
				{
					return null;
				}
			}	
		}

		//COMMUNICATIONHANDLER
		protected CMagicPanelCommunicationHandler CommunicationHandler
		{
			get
			{
				try
				{
					if (m_oCommunicationHandler==null)
					{
						// Fetched from the shared environment under the CommunicationObject key on
						// first use.
						m_oCommunicationHandler = (CMagicPanelCommunicationHandler)m_oEnv.GetObject(CEnvironmentClassKeys.CommunicationObject);
					}
					// A handler that is being disposed is dropped, so this access returns null and
					// the next access fetches it again. If the environment returned null, the
					// BeingDisposed check throws and the catch also returns null.
					if (m_oCommunicationHandler.BeingDisposed)
					{
						m_oCommunicationHandler = null;
					}
					return m_oCommunicationHandler;
				}
				catch(Exception)
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Fetched anew on each access, with no caching; null when the processor is missing or the
		/// lookup fails, which Closing checks before sending an abort.
		/// </summary>
		protected CAbortMessage AbortMessage
		{
			get
			{
				CAbortMessage oAbortMessage = null;
				try
				{
					oAbortMessage = (CAbortMessage)TransferToolMessagesProcessors.GetMessageProcessor(MSG_ABORT.ToString());
				}
				catch(Exception)
				{
					oAbortMessage = null;
				}
				return oAbortMessage;
			}
		}
	
		//GETTOPOLOGY
		private CGetTopologyMsgs TopologyMessageProcessor
		{
			// The message processor properties perform no caching and no null check: each access
			// looks the processor up by the message number string and casts it to the expected
			// type.
			get{return (CGetTopologyMsgs)TransferToolMessagesProcessors.
					GetMessageProcessor(MSG_GET_TOPOLOGY.ToString());}
		}

		//GETMODULELIST
		private CGetModulelistMsgs ModuleListMessageProcessor
		{
			get{return (CGetModulelistMsgs)TransferToolMessagesProcessors.
					GetMessageProcessor(MSG_GET_MODULE_LIST.ToString());}
		}

		//GETMODULEPASSPORT
		private CGetModulePassport ModulePassportProcessor
		{
			get{return (CGetModulePassport)TransferToolMessagesProcessors.
					GetMessageProcessor(MSG_GET_MODULE_PASSPORT.ToString());}
		}

		//LSNAUTODETECTION
		private CAutoDetectionMsgs AutoDetectionMessageProcessor
		{
			get{return (CAutoDetectionMsgs)TransferToolMessagesProcessors.
					GetMessageProcessor(MSG_LSN_AUTODETECTION.ToString());}
		}

		//FOR FORMATTING
		protected string Loop
		{
			// Takes the part after the first ';' and returns its first comma-separated element:
			// for a resource shaped like x;p,q,r this yields p. It throws if the resource has no
			// ';'.
			get{string[] sSplit            = (m_oEnv.GetResource(RES_LOOP).
																	Split(';')[1]).
																		Split(',');
				return sSplit[0];}
		}
		
		protected string T_Tap
		{
			// Same split as Loop but returns the third element, r for x;p,q,r, so the resource
			// must hold at least three comma-separated entries after the ';'.
			get{string[] sSplit	       = (m_oEnv.GetResource(RES_TAP).
																	Split(';')[1]).
																		Split(',');
				return sSplit[2];}
		}

		//static VARIABLES
		private string CommunicationStateObject
		{
			// Key under which ProcessTempTree stores each node's CAutoDectectionClassState. Send*,
			// Process*, Closing and the OK handler all read the state back through this key and
			// cast it.
			get{return "CommunicationStateObject";}
		}

		/// <summary>
		/// Key under which a panel node stores the ListBox of its error tab; AddErrorsWarnings
		/// looks it up on the panel ancestor.
		/// </summary>
		private string ListBoxToUse
		{
			get{return "ListBoxToUse";}
		}


		//SPECIAL TREATMENT VARIABLES
		bool m_bFullAutoDetection;
		/// <summary>
		/// The mode flags come from the constructor. Load checks them in a fixed order: full,
		/// module list or topology-only first, then LSN, then special passport handling. The first
		/// match decides which message goes out first.
		/// </summary>
		bool m_bGetModuleList;
		bool m_bLSNAutoDetection;
		bool m_bTopologyOnly;
		bool m_bSpecialModulePassportHandling;

		/// <summary>
		/// Must be set before the form loads, because Load only starts the passport chain when the
		/// other modes are off. When it is true, OnSuccess also clicks Passports automatically once
		/// the chain ends.
		/// </summary>
		public bool SpecialModulePassportHandling
		{
			set{m_bSpecialModulePassportHandling = value;}
			get{return m_bSpecialModulePassportHandling;}
		}



		/// <summary>
		/// Lazily loaded prefix for the countdown text shown in the status bar.
		/// </summary>
		string m_sTimeOutString;
		public string TimeOutString
		{
			get{if (m_sTimeOutString==null)
				{m_sTimeOutString = m_oEnv.GetResource(RES_TIMEOUT_STRING);}
				return m_sTimeOutString;}
		}
		

		//WHEN SHOWING DIALOGS TO USER...WHAT TO Do WHEN NO MESSAGES ARE APPASSING IN --
		//DEFINES THE TIMERVALUE
		int m_iMaxNoOfTimeTicks;
		/// <summary>
		/// Remaining ticks before timeout: each timer tick decrements it, and ResetTimeOut restores
		/// it to m_iMaxNoOfTimeTicks whenever progress or a new message occurs.
		/// </summary>
		int m_iTimeOutIn;

		//USED BY OTHER CLASSES
		public  int TimerValue
		{
			// Interval in milliseconds. InitializeComponent sets 1000, so with the default 10
			// ticks the form closes after about 10 seconds without progress.
			set{m_oTimer.Interval = value;}
			get{return m_oTimer.Interval;}
		}
		
		public int MaxNoOfTimeTicks
		{
			// Setting the maximum also restarts the countdown at the new value.
			set{m_iMaxNoOfTimeTicks = value; m_iTimeOutIn = m_iMaxNoOfTimeTicks;}
			get{return m_iMaxNoOfTimeTicks;}
		}

		public int TimeOutIn
		{
			get{return m_iTimeOutIn;}
		}

		
		private Timer m_oTimer;

		/// <summary>
		/// OnSuccess sets this for the duration of its work, so ticks arriving meanwhile update the
		/// text but leave the countdown unchanged.
		/// </summary>
		private bool m_bDoNotTimeOut;
		
		/*Communication Delegates*/
		//Delegates
		private CCommunicationDelegates.OnError	m_oOnError;
		/// <summary>
		/// These delegates point at the form's own handlers. The External* wrappers pass them to
		/// BeginInvoke, so OnError, OnSuccess and OnProcess always run on the form's thread.
		/// </summary>
		private CCommunicationDelegates.OnSuccess	m_oOnSuccess;
		private CCommunicationDelegates.OnProcessing m_oOnProcess;
		
		/// <summary>
		/// Modules whose passport type matched their node name; it feeds the Passports dialog and
		/// the special passport branch of OK.
		/// </summary>
		private ArrayList			m_oModulesWithPassport;
		/// <summary>
		/// Pending work queues. Send* always takes element 0, and the matching Process* removes it
		/// when its reply arrives, so one message per list is outstanding at a time. Closing walks
		/// these lists to cancel what is still pending.
		/// </summary>
		private ArrayList			m_oAllPanels;
		private ArrayList		    m_oAllModules;
		private ArrayList			m_oAllLSNModules;
		
		//ActualCTreeNode
		
		
		private CTreeNode			m_oActualCTreeNode;
		/// <summary>
		/// Original main-tree nodes in the same order as their clones under the panel clone; the
		/// LSN and passport branches of OK depend on that pairing.
		/// </summary>
		private ArrayList			m_oMainNodes;
		
		/*Communication Delegates End*/
		private bool			 m_bDisPlayTimeOutMessage;
		
		/// <summary>
		/// Arguments of the first SetNodes call, kept so Restart can rebuild the temporary tree.
		/// </summary>
		private CTreeNode m_oNetworkNodePassed;
		private CTreeNode m_oPanelNodePassed;
		private ArrayList m_oMainNodesPassed;
		
		/// <summary>
		/// When set before loading, each panel's error list starts with the lines of
		/// WaringToDisplay split on newline, followed by a separator.
		/// </summary>
		private bool      m_bDisplayAutoDetectionWarning;
		private string	  m_sWaringToDisplay;

		/// <summary>
		/// Property names resolved once at construction; AddDeviceToLSNModule uses them to reset or
		/// default sensor addressing.
		/// </summary>
		private string m_sSubAddress;
		private string m_sSiNumber;

		private System.ComponentModel.IContainer components = null;
		
		public bool DisplayAutoDetectionWarning
		{
			get{return m_bDisplayAutoDetectionWarning;}
			set{m_bDisplayAutoDetectionWarning = value;}
		}

		public string WaringToDisplay
		{
			get{return m_sWaringToDisplay;}
			set{m_sWaringToDisplay = value;}
		}

		public CDependencyManager DependencyManager
		{
			get
			{
				if (m_oDependencyManager==null)
				{
					m_oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
				}
				return m_oDependencyManager;
			}
		}
		#endregion 


		/// <summary>
		/// Stores the mode flags and creates the empty lists and callback delegates. It sends
		/// nothing; communication starts in CAutoDetection_Load.
		/// </summary>
		public CAutoDetection(CEnvironmentClass		oEnv,
							  CTreeNode				oMainTreeViewNode,
							  bool					bFullAutoDetection,
							  bool					bGetModuleList,
							  bool					bLSNAutoDetection,
							  bool					bTopologyOnly): base(oEnv)
		{
			InitializeComponent();
			// Default countdown of 10 ticks, to which StartTimer(true) and ResetTimeOut return.
			m_iMaxNoOfTimeTicks						= 10;
			m_iTimeOutIn							= m_iMaxNoOfTimeTicks;
			m_sTimeOutString						= null;
			m_bDisPlayTimeOutMessage				= true;
			
			m_bFullAutoDetection					= bFullAutoDetection;
			m_bGetModuleList						= bGetModuleList;
			m_bLSNAutoDetection						= bLSNAutoDetection;
			m_bTopologyOnly							= bTopologyOnly;
			m_bSpecialModulePassportHandling		= false;
			m_bDoNotTimeOut							= false;
			//SETTING THE COMMUNICATION DELEGATES
			m_oOnError								= new CCommunicationDelegates.OnError(OnError);
			m_oOnSuccess							= new CCommunicationDelegates.OnSuccess(OnSuccess);
			m_oOnProcess							= new CCommunicationDelegates.OnProcessing(OnProcess);
			
			m_oDependencyManager					= null;
			
			m_oAllPanels							= new ArrayList();
			m_oAllModules							= new ArrayList();
			m_oAllLSNModules						= new ArrayList();
			m_oModulesWithPassport					= new ArrayList();
			m_oMainNodes							= new ArrayList();
			
			// Kept as the target for the full and module-list merge in the OK handler.
			m_oActualCTreeNode						= oMainTreeViewNode;  
			
			m_oDisplayMessages						= null;

			m_oCurrentTabPageInUse					= null;

			m_oNetworkNodePassed                    = null;
			m_oPanelNodePassed                      = null;
			m_oMainNodesPassed                      = new ArrayList();
			// The list is created empty; SetNodes fills it only on its first call.
			m_oMainNodesPassed.Clear();
			
			m_bDisplayAutoDetectionWarning			= false;
			m_sWaringToDisplay						= null;
			m_sSubAddress							=	m_oEnv.GetResource(RES_SUBADDRESS);
			m_sSiNumber								=	m_oEnv.GetResource(RES_SI_NUMBER);
		}

		/// <summary>
		/// Builds the temporary tree for LSN and passport modes. It clones the network, puts the
		/// panel clone under it and places a clone of each main node under the panel. Each level
		/// goes through ProcessTempTree, which also queues panels, modules and LSN modules for Load
		/// to send.
		/// </summary>
		public void SetNodes(CTreeNode oNetwork, CTreeNode oPanel, ArrayList oMainNodes)
		{
			int i=0;
			System.Collections.ArrayList arlBegin = new System.Collections.ArrayList();
			// CTreeNode copies are made here so the temporary tree can be edited and cleared
			// without touching the caller's nodes.
			CTreeNode oPanelClone = new CTreeNode(oPanel, false);
			CTreeNode oNetworkClone = new CTreeNode(oNetwork, false);

			// Only the first call records the main nodes. Restart passes m_oMainNodesPassed itself
			// back in, and this guard keeps the list from being appended to itself.
			if(m_oMainNodesPassed.Count <= 0)
			{
				m_oMainNodesPassed.AddRange(oMainNodes);
			}
			m_oNetworkNodePassed = oNetwork;
			m_oPanelNodePassed = oPanel;
			arlBegin.Clear();
			arlBegin.Add(oNetworkClone);
			this.ProcessTempTree(arlBegin, null);

			arlBegin.Clear();
			arlBegin.Add(oPanelClone);
			// The parent link is set before ProcessTempTree so that the clone sits under the
			// network clone as the original does.
			oPanelClone.m_oParent = oNetworkClone;
			this.ProcessTempTree(arlBegin, oNetworkClone.LinkedTreeNode);
			
			// LinkedTreeNode is only assigned inside ProcessTempTree, so these Expand calls must
			// follow it.
			oNetworkClone.LinkedTreeNode.Expand();
			oPanelClone.LinkedTreeNode.Expand();

			arlBegin.Clear();
			
			for (i=0; i<oMainNodes.Count; i++)
			{
				CTreeNode oChild = new CTreeNode((CTreeNode)oMainNodes[i], false);
				// The original is stored at the same index as its clone in arlBegin; m_oOk_Click
				// pairs m_oMainNodes[i] with the i-th child of the panel clone.
				m_oMainNodes.Add((CTreeNode)oMainNodes[i]);
				arlBegin.Add(oChild);
				oChild.m_oParent = oPanelClone;
			}

			// m_oMainNodes is not cleared here, so a second call appends to it; Restart clears it
			// first.
			this.ProcessTempTree(arlBegin, oPanelClone.LinkedTreeNode);
		}
		
		#region Timer functions
		/// <summary>
		/// A true argument restarts the countdown from the maximum; false resumes with the ticks
		/// that remain.
		/// </summary>
		protected void StartTimer(bool bReset)
		{
			if (bReset)
			{
				m_iTimeOutIn = m_iMaxNoOfTimeTicks;
			}
			m_oTimer.Start();
		}

		protected void StopTimer()
		{
			m_oTimer.Stop();
		}

		/// <summary>
		/// Called on every progress report and whenever another message is sent, so only a silent
		/// stretch of MaxNoOfTimeTicks ticks causes a timeout.
		/// </summary>
		protected void ResetTimeOut()
		{
			m_iTimeOutIn = MaxNoOfTimeTicks;
		}
		#endregion

		/// <summary>
		/// Empty hook for derived forms. It runs on timeout and when the form closes with a result
		/// other than OK.
		/// </summary>
		protected virtual void CancelFunctionality()
		{
		}

		/// <summary>
		/// Parameterless constructor; only the designer layout runs, so the lists, flags and
		/// delegates stay unset.
		/// </summary>
		public CAutoDetection()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, which owns the timer, before the base class
			// disposes the form.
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
			#region COMPONENT INITIALIZATION
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources  = new System.Resources.ResourceManager(typeof(CAutoDetection));
			
			//GROUP BOXES
			m_oMainOperation							= new System.Windows.Forms.GroupBox();
			m_ogrp_ErrorsWarnings						= new System.Windows.Forms.GroupBox();
			m_ogrp_ReceivedConfiguration				= new System.Windows.Forms.GroupBox();
			m_oAutoDetectionProgress					= new System.Windows.Forms.GroupBox();
			m_oMainOperationProgressBar					= new System.Windows.Forms.ProgressBar();

			//BUTTONS
			m_oCancel								    = new System.Windows.Forms.Button();
			m_oOk								        = new System.Windows.Forms.Button();
			m_oPassports								= new System.Windows.Forms.Button();
			m_oRestart								    = new System.Windows.Forms.Button();

			//TEXTBOXES
			m_oMainOperationBeingPerformed				= new System.Windows.Forms.TextBox();
			m_otxt_ElementCounter						= new System.Windows.Forms.TextBox();		
			m_otxt_Processed							= new System.Windows.Forms.TextBox();
			m_otxt_Found								= new System.Windows.Forms.TextBox();
			
			//LABELS
			m_olbl_ElementCounter						= new System.Windows.Forms.Label();
			m_olbl_Processed							= new System.Windows.Forms.Label();
			m_olbl_Found								= new System.Windows.Forms.Label();

			//TABCONTROLS
			m_oLSNAutoDetection							= new System.Windows.Forms.TabControl();
			m_oErrorsWarnings							= new System.Windows.Forms.TabControl();

			//TABPAGES
			m_otabpage_LSNStatus						= new System.Windows.Forms.TabPage();
			//PANELS--CALLED REDLEDS
			m_oREDLED1									= new System.Windows.Forms.Panel();
			m_oREDLED2									= new System.Windows.Forms.Panel();
			m_oREDLED3									= new System.Windows.Forms.Panel();
			m_oREDLED4									= new System.Windows.Forms.Panel();

			//TREEVIEW
			m_oReceivedConfiguration					= new System.Windows.Forms.TreeView();

			//CHECKBOX
			m_oAutoNumber								= new System.Windows.Forms.CheckBox();

			//STATUSBAR
			m_oStatusBar								= new System.Windows.Forms.StatusBar();
			m_oTimeOutPanel								= new System.Windows.Forms.StatusBarPanel();
			m_oCurrentlyProcessing						=new System.Windows.Forms.StatusBarPanel();
			
			
			
			
			m_ogrp_ErrorsWarnings.SuspendLayout();
			m_ogrp_ReceivedConfiguration.SuspendLayout();
			m_oAutoDetectionProgress.SuspendLayout();
			m_oLSNAutoDetection.SuspendLayout();
			m_otabpage_LSNStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(m_oTimeOutPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(m_oCurrentlyProcessing)).BeginInit();

			m_oMainOperation.SuspendLayout();		
			this.SuspendLayout();
		
			m_oTimer		= new Timer(components);
			#endregion
			

			#region m_oMainOperationGroup

			#region accessibility properties for all
			m_oMainOperationBeingPerformed.AccessibleDescription = ((string)(resources.GetObject("m_oMainOperationBeingPerformed.AccessibleDescription")));
			m_oMainOperationBeingPerformed.AccessibleName = ((string)(resources.GetObject("m_oMainOperationBeingPerformed.AccessibleName")));
			m_oMainOperationBeingPerformed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainOperationBeingPerformed.Anchor")));
			m_oMainOperationBeingPerformed.AutoSize = ((bool)(resources.GetObject("m_oMainOperationBeingPerformed.AutoSize")));
			m_oMainOperationBeingPerformed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainOperationBeingPerformed.BackgroundImage")));
			m_oMainOperationBeingPerformed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oMainOperationBeingPerformed.Dock")));
			m_oMainOperationBeingPerformed.Enabled = ((bool)(resources.GetObject("m_oMainOperationBeingPerformed.Enabled")));
			m_oMainOperationBeingPerformed.Font = ((System.Drawing.Font)(resources.GetObject("m_oMainOperationBeingPerformed.Font")));
			m_oMainOperationBeingPerformed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oMainOperationBeingPerformed.ImeMode")));
			m_oMainOperationBeingPerformed.Location = ((System.Drawing.Point)(resources.GetObject("m_oMainOperationBeingPerformed.Location")));
			m_oMainOperationBeingPerformed.MaxLength = ((int)(resources.GetObject("m_oMainOperationBeingPerformed.MaxLength")));
			m_oMainOperationBeingPerformed.Multiline = ((bool)(resources.GetObject("m_oMainOperationBeingPerformed.Multiline")));
			m_oMainOperationBeingPerformed.Name = "m_oMainOperationBeingPerformed";		
			m_oMainOperationBeingPerformed.PasswordChar = ((char)(resources.GetObject("m_oMainOperationBeingPerformed.PasswordChar")));
			m_oMainOperationBeingPerformed.ReadOnly = true;                             
			m_oMainOperationBeingPerformed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainOperationBeingPerformed.RightToLeft")));
			m_oMainOperationBeingPerformed.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_oMainOperationBeingPerformed.ScrollBars")));
			m_oMainOperationBeingPerformed.Size = ((System.Drawing.Size)(resources.GetObject("m_oMainOperationBeingPerformed.Size")));
			m_oMainOperationBeingPerformed.TabIndex = ((int)(resources.GetObject("m_oMainOperationBeingPerformed.TabIndex")));
			m_oMainOperationBeingPerformed.Text = resources.GetString("m_oMainOperationBeingPerformed.Text");
			m_oMainOperationBeingPerformed.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oMainOperationBeingPerformed.TextAlign")));
			m_oMainOperationBeingPerformed.Visible = ((bool)(resources.GetObject("m_oMainOperationBeingPerformed.Visible")));
			m_oMainOperationBeingPerformed.WordWrap = ((bool)(resources.GetObject("m_oMainOperationBeingPerformed.WordWrap")));

			m_oMainOperationProgressBar.AccessibleDescription = ((string)(resources.GetObject("m_oMainOperationProgressBar.AccessibleDescription")));
			m_oMainOperationProgressBar.AccessibleName = ((string)(resources.GetObject("m_oMainOperationProgressBar.AccessibleName")));
			m_oMainOperationProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainOperationProgressBar.Anchor")));
			m_oMainOperationProgressBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainOperationProgressBar.BackgroundImage")));
			m_oMainOperationProgressBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oMainOperationProgressBar.Dock")));
			m_oMainOperationProgressBar.Enabled = ((bool)(resources.GetObject("m_oMainOperationProgressBar.Enabled")));
			m_oMainOperationProgressBar.Font = ((System.Drawing.Font)(resources.GetObject("m_oMainOperationProgressBar.Font")));
			m_oMainOperationProgressBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oMainOperationProgressBar.ImeMode")));
			m_oMainOperationProgressBar.Location = ((System.Drawing.Point)(resources.GetObject("m_oMainOperationProgressBar.Location")));
			m_oMainOperationProgressBar.Maximum = 1;
			m_oMainOperationProgressBar.Name = "m_oMainOperationProgressBar";
			m_oMainOperationProgressBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainOperationProgressBar.RightToLeft")));
			m_oMainOperationProgressBar.Size = ((System.Drawing.Size)(resources.GetObject("m_oMainOperationProgressBar.Size")));
			m_oMainOperationProgressBar.TabIndex = ((int)(resources.GetObject("m_oMainOperationProgressBar.TabIndex")));
			m_oMainOperationProgressBar.Text = resources.GetString("m_oMainOperationProgressBar.Text");
			m_oMainOperationProgressBar.Visible = ((bool)(resources.GetObject("m_oMainOperationProgressBar.Visible")));
			#endregion
	
			m_oMainOperation.AccessibleDescription = ((string)(resources.GetObject("m_oMainOperation.AccessibleDescription")));
			m_oMainOperation.AccessibleName = ((string)(resources.GetObject("m_oMainOperation.AccessibleName")));
			m_oMainOperation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oMainOperation.Anchor")));
			m_oMainOperation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oMainOperation.BackgroundImage")));
			m_oMainOperation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oMainOperation.Dock")));
			m_oMainOperation.Enabled = ((bool)(resources.GetObject("m_oMainOperation.Enabled")));
			m_oMainOperation.Font = ((System.Drawing.Font)(resources.GetObject("m_oMainOperation.Font")));
			m_oMainOperation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oMainOperation.ImeMode")));
			m_oMainOperation.Location = ((System.Drawing.Point)(resources.GetObject("m_oMainOperation.Location")));
			m_oMainOperation.Name = "m_oMainOperation";
			m_oMainOperation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oMainOperation.RightToLeft")));
			m_oMainOperation.Size = ((System.Drawing.Size)(resources.GetObject("m_oMainOperation.Size")));
			m_oMainOperation.TabIndex = ((int)(resources.GetObject("m_oMainOperation.TabIndex")));
			m_oMainOperation.TabStop = false;
			m_oMainOperation.Text = resources.GetString("m_oMainOperation.Text");
			m_oMainOperation.Visible = ((bool)(resources.GetObject("m_oMainOperation.Visible")));

			m_oMainOperation.Controls.Add(m_oMainOperationBeingPerformed);
			m_oMainOperation.Controls.Add(m_oMainOperationProgressBar);
			#endregion


			#region m_ogrp_ErrorsWarnings

			#region accessibility properties for all
			m_oErrorsWarnings.AccessibleDescription = ((string)(resources.GetObject("m_oErrorsWarnings.AccessibleDescription")));
			m_oErrorsWarnings.AccessibleName = ((string)(resources.GetObject("m_oErrorsWarnings.AccessibleName")));
			m_oErrorsWarnings.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("m_oErrorsWarnings.Alignment")));
			m_oErrorsWarnings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oErrorsWarnings.Anchor")));
			m_oErrorsWarnings.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("m_oErrorsWarnings.Appearance")));
			m_oErrorsWarnings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oErrorsWarnings.BackgroundImage")));
			m_oErrorsWarnings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oErrorsWarnings.Dock")));
			m_oErrorsWarnings.Enabled = ((bool)(resources.GetObject("m_oErrorsWarnings.Enabled")));
			m_oErrorsWarnings.Font = ((System.Drawing.Font)(resources.GetObject("m_oErrorsWarnings.Font")));
			m_oErrorsWarnings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oErrorsWarnings.ImeMode")));
			m_oErrorsWarnings.ItemSize = ((System.Drawing.Size)(resources.GetObject("m_oErrorsWarnings.ItemSize")));
			m_oErrorsWarnings.Location = ((System.Drawing.Point)(resources.GetObject("m_oErrorsWarnings.Location")));
			m_oErrorsWarnings.Name = "m_oErrorsWarnings";
			m_oErrorsWarnings.Padding = ((System.Drawing.Point)(resources.GetObject("m_oErrorsWarnings.Padding")));
			m_oErrorsWarnings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oErrorsWarnings.RightToLeft")));
			m_oErrorsWarnings.SelectedIndex = 0;
			m_oErrorsWarnings.ShowToolTips = ((bool)(resources.GetObject("m_oErrorsWarnings.ShowToolTips")));
			m_oErrorsWarnings.Size = ((System.Drawing.Size)(resources.GetObject("m_oErrorsWarnings.Size")));
			m_oErrorsWarnings.TabIndex = ((int)(resources.GetObject("m_oErrorsWarnings.TabIndex")));
			m_oErrorsWarnings.Text = resources.GetString("m_oErrorsWarnings.Text");
			m_oErrorsWarnings.Visible = ((bool)(resources.GetObject("m_oErrorsWarnings.Visible")));
			#endregion

			m_ogrp_ErrorsWarnings.AccessibleDescription = ((string)(resources.GetObject("m_ogrp_ErrorsWarnings.AccessibleDescription")));
			m_ogrp_ErrorsWarnings.AccessibleName = ((string)(resources.GetObject("m_ogrp_ErrorsWarnings.AccessibleName")));
			m_ogrp_ErrorsWarnings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_ErrorsWarnings.Anchor")));
			m_ogrp_ErrorsWarnings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_ErrorsWarnings.BackgroundImage")));
			m_ogrp_ErrorsWarnings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_ErrorsWarnings.Dock")));
			m_ogrp_ErrorsWarnings.Enabled = ((bool)(resources.GetObject("m_ogrp_ErrorsWarnings.Enabled")));
			m_ogrp_ErrorsWarnings.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_ErrorsWarnings.Font")));
			m_ogrp_ErrorsWarnings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_ErrorsWarnings.ImeMode")));
			m_ogrp_ErrorsWarnings.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_ErrorsWarnings.Location")));
			m_ogrp_ErrorsWarnings.Name = "m_ogrp_ErrorsWarnings";
			m_ogrp_ErrorsWarnings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_ErrorsWarnings.RightToLeft")));
			m_ogrp_ErrorsWarnings.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_ErrorsWarnings.Size")));
			m_ogrp_ErrorsWarnings.TabIndex = ((int)(resources.GetObject("m_ogrp_ErrorsWarnings.TabIndex")));
			m_ogrp_ErrorsWarnings.TabStop = false;
			m_ogrp_ErrorsWarnings.Text = resources.GetString("m_ogrp_ErrorsWarnings.Text");
			m_ogrp_ErrorsWarnings.Visible = ((bool)(resources.GetObject("m_ogrp_ErrorsWarnings.Visible")));

			m_ogrp_ErrorsWarnings.Controls.Add(m_oErrorsWarnings);
			#endregion


			#region m_oReceivedConfiguration

			#region accessibility properties for all
			m_oReceivedConfiguration.AccessibleDescription = ((string)(resources.GetObject("m_oReceivedConfiguration.AccessibleDescription")));
			m_oReceivedConfiguration.AccessibleName = ((string)(resources.GetObject("m_oReceivedConfiguration.AccessibleName")));
			m_oReceivedConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oReceivedConfiguration.Anchor")));
			m_oReceivedConfiguration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oReceivedConfiguration.BackgroundImage")));
			m_oReceivedConfiguration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oReceivedConfiguration.Dock")));
			m_oReceivedConfiguration.Enabled = ((bool)(resources.GetObject("m_oReceivedConfiguration.Enabled")));
			m_oReceivedConfiguration.Font = ((System.Drawing.Font)(resources.GetObject("m_oReceivedConfiguration.Font")));
			m_oReceivedConfiguration.ImageIndex = ((int)(resources.GetObject("m_oReceivedConfiguration.ImageIndex")));
			m_oReceivedConfiguration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oReceivedConfiguration.ImeMode")));
			m_oReceivedConfiguration.Indent = ((int)(resources.GetObject("m_oReceivedConfiguration.Indent")));
			m_oReceivedConfiguration.ItemHeight = ((int)(resources.GetObject("m_oReceivedConfiguration.ItemHeight")));
			m_oReceivedConfiguration.Location = ((System.Drawing.Point)(resources.GetObject("m_oReceivedConfiguration.Location")));
			m_oReceivedConfiguration.Name = "m_oReceivedConfiguration";
			m_oReceivedConfiguration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oReceivedConfiguration.RightToLeft")));
			m_oReceivedConfiguration.SelectedImageIndex = ((int)(resources.GetObject("m_oReceivedConfiguration.SelectedImageIndex")));
			m_oReceivedConfiguration.Size = ((System.Drawing.Size)(resources.GetObject("m_oReceivedConfiguration.Size")));
			m_oReceivedConfiguration.TabIndex = ((int)(resources.GetObject("m_oReceivedConfiguration.TabIndex")));
			m_oReceivedConfiguration.Text = resources.GetString("m_oReceivedConfiguration.Text");
			m_oReceivedConfiguration.Visible = ((bool)(resources.GetObject("m_oReceivedConfiguration.Visible")));
			#endregion

			m_ogrp_ReceivedConfiguration.AccessibleDescription = ((string)(resources.GetObject("m_ogrp_ReceivedConfiguration.AccessibleDescription")));
			m_ogrp_ReceivedConfiguration.AccessibleName = ((string)(resources.GetObject("m_ogrp_ReceivedConfiguration.AccessibleName")));
			m_ogrp_ReceivedConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_ogrp_ReceivedConfiguration.Anchor")));
			m_ogrp_ReceivedConfiguration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_ogrp_ReceivedConfiguration.BackgroundImage")));
			m_ogrp_ReceivedConfiguration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_ogrp_ReceivedConfiguration.Dock")));
			m_ogrp_ReceivedConfiguration.Enabled = ((bool)(resources.GetObject("m_ogrp_ReceivedConfiguration.Enabled")));
			m_ogrp_ReceivedConfiguration.Font = ((System.Drawing.Font)(resources.GetObject("m_ogrp_ReceivedConfiguration.Font")));
			m_ogrp_ReceivedConfiguration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_ogrp_ReceivedConfiguration.ImeMode")));
			m_ogrp_ReceivedConfiguration.Location = ((System.Drawing.Point)(resources.GetObject("m_ogrp_ReceivedConfiguration.Location")));
			m_ogrp_ReceivedConfiguration.Name = "m_ogrp_ReceivedConfiguration";
			m_ogrp_ReceivedConfiguration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_ogrp_ReceivedConfiguration.RightToLeft")));
			m_ogrp_ReceivedConfiguration.Size = ((System.Drawing.Size)(resources.GetObject("m_ogrp_ReceivedConfiguration.Size")));
			m_ogrp_ReceivedConfiguration.TabIndex = ((int)(resources.GetObject("m_ogrp_ReceivedConfiguration.TabIndex")));
			m_ogrp_ReceivedConfiguration.TabStop = false;
			m_ogrp_ReceivedConfiguration.Text = resources.GetString("m_ogrp_ReceivedConfiguration.Text");
			m_ogrp_ReceivedConfiguration.Visible = ((bool)(resources.GetObject("m_ogrp_ReceivedConfiguration.Visible")));

			m_ogrp_ReceivedConfiguration.Controls.Add(m_oAutoDetectionProgress);
			m_ogrp_ReceivedConfiguration.Controls.Add(m_oReceivedConfiguration);
			#endregion


			#region m_oAutoDetectionProgress

			#region accessibility properties for all
			m_oLSNAutoDetection.AccessibleDescription = ((string)(resources.GetObject("m_oLSNAutoDetection.AccessibleDescription")));
			m_oLSNAutoDetection.AccessibleName = ((string)(resources.GetObject("m_oLSNAutoDetection.AccessibleName")));
			m_oLSNAutoDetection.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("m_oLSNAutoDetection.Alignment")));
			m_oLSNAutoDetection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oLSNAutoDetection.Anchor")));
			m_oLSNAutoDetection.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("m_oLSNAutoDetection.Appearance")));
			m_oLSNAutoDetection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oLSNAutoDetection.BackgroundImage")));
			m_oLSNAutoDetection.Controls.Add(m_otabpage_LSNStatus);
			m_oLSNAutoDetection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oLSNAutoDetection.Dock")));
			m_oLSNAutoDetection.Enabled = ((bool)(resources.GetObject("m_oLSNAutoDetection.Enabled")));
			m_oLSNAutoDetection.Font = ((System.Drawing.Font)(resources.GetObject("m_oLSNAutoDetection.Font")));
			m_oLSNAutoDetection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oLSNAutoDetection.ImeMode")));
			m_oLSNAutoDetection.ItemSize = ((System.Drawing.Size)(resources.GetObject("m_oLSNAutoDetection.ItemSize")));
			m_oLSNAutoDetection.Location = ((System.Drawing.Point)(resources.GetObject("m_oLSNAutoDetection.Location")));
			m_oLSNAutoDetection.Name = "m_oLSNAutoDetection";
			m_oLSNAutoDetection.Padding = ((System.Drawing.Point)(resources.GetObject("m_oLSNAutoDetection.Padding")));
			m_oLSNAutoDetection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oLSNAutoDetection.RightToLeft")));
			m_oLSNAutoDetection.SelectedIndex = 0;
			m_oLSNAutoDetection.ShowToolTips = ((bool)(resources.GetObject("m_oLSNAutoDetection.ShowToolTips")));
			m_oLSNAutoDetection.Size = ((System.Drawing.Size)(resources.GetObject("m_oLSNAutoDetection.Size")));
			m_oLSNAutoDetection.TabIndex = ((int)(resources.GetObject("m_oLSNAutoDetection.TabIndex")));
			m_oLSNAutoDetection.Text = resources.GetString("m_oLSNAutoDetection.Text");
			m_oLSNAutoDetection.Visible = ((bool)(resources.GetObject("m_oLSNAutoDetection.Visible")));
			#endregion

			m_oAutoDetectionProgress.AccessibleDescription = ((string)(resources.GetObject("m_oAutoDetectionProgress.AccessibleDescription")));
			m_oAutoDetectionProgress.AccessibleName = ((string)(resources.GetObject("m_oAutoDetectionProgress.AccessibleName")));
			m_oAutoDetectionProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oAutoDetectionProgress.Anchor")));
			m_oAutoDetectionProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oAutoDetectionProgress.BackgroundImage")));
			m_oAutoDetectionProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oAutoDetectionProgress.Dock")));
			m_oAutoDetectionProgress.Enabled = ((bool)(resources.GetObject("m_oAutoDetectionProgress.Enabled")));
			m_oAutoDetectionProgress.Font = ((System.Drawing.Font)(resources.GetObject("m_oAutoDetectionProgress.Font")));
			m_oAutoDetectionProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oAutoDetectionProgress.ImeMode")));
			m_oAutoDetectionProgress.Location = ((System.Drawing.Point)(resources.GetObject("m_oAutoDetectionProgress.Location")));
			m_oAutoDetectionProgress.Name = "m_oAutoDetectionProgress";
			m_oAutoDetectionProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oAutoDetectionProgress.RightToLeft")));
			m_oAutoDetectionProgress.Size = ((System.Drawing.Size)(resources.GetObject("m_oAutoDetectionProgress.Size")));
			m_oAutoDetectionProgress.TabIndex = ((int)(resources.GetObject("m_oAutoDetectionProgress.TabIndex")));
			m_oAutoDetectionProgress.TabStop = false;
			m_oAutoDetectionProgress.Text = resources.GetString("m_oAutoDetectionProgress.Text");
			m_oAutoDetectionProgress.Visible = ((bool)(resources.GetObject("m_oAutoDetectionProgress.Visible")));
			m_oAutoDetectionProgress.EnabledChanged += new System.EventHandler(m_oAutoDetectionProgress_EnabledChanged);

			m_oAutoDetectionProgress.Controls.Add(m_oLSNAutoDetection);
			#endregion


			#region m_olbl_ElementCounter
			m_olbl_ElementCounter.AccessibleDescription = ((string)(resources.GetObject("m_olbl_ElementCounter.AccessibleDescription")));
			m_olbl_ElementCounter.AccessibleName = ((string)(resources.GetObject("m_olbl_ElementCounter.AccessibleName")));
			m_olbl_ElementCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_ElementCounter.Anchor")));
			m_olbl_ElementCounter.AutoSize = ((bool)(resources.GetObject("m_olbl_ElementCounter.AutoSize")));
			m_olbl_ElementCounter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_ElementCounter.Dock")));
			m_olbl_ElementCounter.Enabled = ((bool)(resources.GetObject("m_olbl_ElementCounter.Enabled")));
			m_olbl_ElementCounter.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_ElementCounter.Font")));
			m_olbl_ElementCounter.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_ElementCounter.Image")));
			m_olbl_ElementCounter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ElementCounter.ImageAlign")));
			m_olbl_ElementCounter.ImageIndex = ((int)(resources.GetObject("m_olbl_ElementCounter.ImageIndex")));
			m_olbl_ElementCounter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_ElementCounter.ImeMode")));
			m_olbl_ElementCounter.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_ElementCounter.Location")));
			m_olbl_ElementCounter.Name = "m_olbl_ElementCounter";
			m_olbl_ElementCounter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_ElementCounter.RightToLeft")));
			m_olbl_ElementCounter.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_ElementCounter.Size")));
			m_olbl_ElementCounter.TabIndex = ((int)(resources.GetObject("m_olbl_ElementCounter.TabIndex")));
			m_olbl_ElementCounter.Text = resources.GetString("m_olbl_ElementCounter.Text");
			m_olbl_ElementCounter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_ElementCounter.TextAlign")));
			m_olbl_ElementCounter.Visible = ((bool)(resources.GetObject("m_olbl_ElementCounter.Visible")));
			#endregion


			#region m_otxt_ElementCounter
			m_otxt_ElementCounter.AccessibleDescription = ((string)(resources.GetObject("m_otxt_ElementCounter.AccessibleDescription")));
			m_otxt_ElementCounter.AccessibleName = ((string)(resources.GetObject("m_otxt_ElementCounter.AccessibleName")));
			m_otxt_ElementCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_ElementCounter.Anchor")));
			m_otxt_ElementCounter.AutoSize = ((bool)(resources.GetObject("m_otxt_ElementCounter.AutoSize")));
			m_otxt_ElementCounter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_ElementCounter.BackgroundImage")));
			m_otxt_ElementCounter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_ElementCounter.Dock")));
			m_otxt_ElementCounter.Enabled = ((bool)(resources.GetObject("m_otxt_ElementCounter.Enabled")));
			m_otxt_ElementCounter.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_ElementCounter.Font")));
			m_otxt_ElementCounter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_ElementCounter.ImeMode")));
			m_otxt_ElementCounter.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_ElementCounter.Location")));
			m_otxt_ElementCounter.MaxLength = ((int)(resources.GetObject("m_otxt_ElementCounter.MaxLength")));
			m_otxt_ElementCounter.Multiline = ((bool)(resources.GetObject("m_otxt_ElementCounter.Multiline")));
			m_otxt_ElementCounter.Name = "m_otxt_ElementCounter";
			m_otxt_ElementCounter.PasswordChar = ((char)(resources.GetObject("m_otxt_ElementCounter.PasswordChar")));
			m_otxt_ElementCounter.ReadOnly = true;
			m_otxt_ElementCounter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_ElementCounter.RightToLeft")));
			m_otxt_ElementCounter.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_ElementCounter.ScrollBars")));
			m_otxt_ElementCounter.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_ElementCounter.Size")));
			m_otxt_ElementCounter.TabIndex = ((int)(resources.GetObject("m_otxt_ElementCounter.TabIndex")));
			m_otxt_ElementCounter.Tag = "0";
			m_otxt_ElementCounter.Text = resources.GetString("m_otxt_ElementCounter.Text");
			m_otxt_ElementCounter.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_ElementCounter.TextAlign")));
			m_otxt_ElementCounter.Visible = ((bool)(resources.GetObject("m_otxt_ElementCounter.Visible")));
			m_otxt_ElementCounter.WordWrap = ((bool)(resources.GetObject("m_otxt_ElementCounter.WordWrap")));
			#endregion


			#region m_olbl_Found
			m_olbl_Found.AccessibleDescription = ((string)(resources.GetObject("m_olbl_Found.AccessibleDescription")));
			m_olbl_Found.AccessibleName = ((string)(resources.GetObject("m_olbl_Found.AccessibleName")));
			m_olbl_Found.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Found.Anchor")));
			m_olbl_Found.AutoSize = ((bool)(resources.GetObject("m_olbl_Found.AutoSize")));
			m_olbl_Found.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Found.Dock")));
			m_olbl_Found.Enabled = ((bool)(resources.GetObject("m_olbl_Found.Enabled")));
			m_olbl_Found.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Found.Font")));
			m_olbl_Found.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Found.Image")));
			m_olbl_Found.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Found.ImageAlign")));
			m_olbl_Found.ImageIndex = ((int)(resources.GetObject("m_olbl_Found.ImageIndex")));
			m_olbl_Found.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Found.ImeMode")));
			m_olbl_Found.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Found.Location")));
			m_olbl_Found.Name = "m_olbl_Found";
			m_olbl_Found.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Found.RightToLeft")));
			m_olbl_Found.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Found.Size")));
			m_olbl_Found.TabIndex = ((int)(resources.GetObject("m_olbl_Found.TabIndex")));
			m_olbl_Found.Text = resources.GetString("m_olbl_Found.Text");
			m_olbl_Found.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Found.TextAlign")));
			m_olbl_Found.Visible = ((bool)(resources.GetObject("m_olbl_Found.Visible")));
			#endregion


			#region m_otxt_Found
			m_otxt_Found.AccessibleDescription = ((string)(resources.GetObject("m_otxt_Found.AccessibleDescription")));
			m_otxt_Found.AccessibleName = ((string)(resources.GetObject("m_otxt_Found.AccessibleName")));
			m_otxt_Found.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Found.Anchor")));
			m_otxt_Found.AutoSize = ((bool)(resources.GetObject("m_otxt_Found.AutoSize")));
			m_otxt_Found.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Found.BackgroundImage")));
			m_otxt_Found.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Found.Dock")));
			m_otxt_Found.Enabled = ((bool)(resources.GetObject("m_otxt_Found.Enabled")));
			m_otxt_Found.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Found.Font")));
			m_otxt_Found.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Found.ImeMode")));
			m_otxt_Found.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Found.Location")));
			m_otxt_Found.MaxLength = ((int)(resources.GetObject("m_otxt_Found.MaxLength")));
			m_otxt_Found.Multiline = ((bool)(resources.GetObject("m_otxt_Found.Multiline")));
			m_otxt_Found.Name = "m_otxt_Found";
			m_otxt_Found.PasswordChar = ((char)(resources.GetObject("m_otxt_Found.PasswordChar")));
			m_otxt_Found.ReadOnly = true;
			m_otxt_Found.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Found.RightToLeft")));
			m_otxt_Found.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Found.ScrollBars")));
			m_otxt_Found.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Found.Size")));
			m_otxt_Found.TabIndex = ((int)(resources.GetObject("m_otxt_Found.TabIndex")));
			m_otxt_Found.Tag = "1";
			m_otxt_Found.Text = resources.GetString("m_otxt_Found.Text");
			m_otxt_Found.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Found.TextAlign")));
			m_otxt_Found.Visible = ((bool)(resources.GetObject("m_otxt_Found.Visible")));
			m_otxt_Found.WordWrap = ((bool)(resources.GetObject("m_otxt_Found.WordWrap")));
			#endregion


			#region m_olbl_Processed
			m_olbl_Processed.AccessibleDescription = ((string)(resources.GetObject("m_olbl_Processed.AccessibleDescription")));
			m_olbl_Processed.AccessibleName = ((string)(resources.GetObject("m_olbl_Processed.AccessibleName")));
			m_olbl_Processed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_Processed.Anchor")));
			m_olbl_Processed.AutoSize = ((bool)(resources.GetObject("m_olbl_Processed.AutoSize")));
			m_olbl_Processed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_Processed.Dock")));
			m_olbl_Processed.Enabled = ((bool)(resources.GetObject("m_olbl_Processed.Enabled")));
			m_olbl_Processed.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_Processed.Font")));
			m_olbl_Processed.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_Processed.Image")));
			m_olbl_Processed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Processed.ImageAlign")));
			m_olbl_Processed.ImageIndex = ((int)(resources.GetObject("m_olbl_Processed.ImageIndex")));
			m_olbl_Processed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_Processed.ImeMode")));
			m_olbl_Processed.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_Processed.Location")));
			m_olbl_Processed.Name = "m_olbl_Processed";
			m_olbl_Processed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_Processed.RightToLeft")));
			m_olbl_Processed.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_Processed.Size")));
			m_olbl_Processed.TabIndex = ((int)(resources.GetObject("m_olbl_Processed.TabIndex")));
			m_olbl_Processed.Text = resources.GetString("m_olbl_Processed.Text");
			m_olbl_Processed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_Processed.TextAlign")));
			m_olbl_Processed.Visible = ((bool)(resources.GetObject("m_olbl_Processed.Visible")));
			#endregion

			#region m_otxt_Processed
			m_otxt_Processed.AccessibleDescription = ((string)(resources.GetObject("m_otxt_Processed.AccessibleDescription")));
			m_otxt_Processed.AccessibleName = ((string)(resources.GetObject("m_otxt_Processed.AccessibleName")));
			m_otxt_Processed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Processed.Anchor")));
			m_otxt_Processed.AutoSize = ((bool)(resources.GetObject("m_otxt_Processed.AutoSize")));
			m_otxt_Processed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Processed.BackgroundImage")));
			m_otxt_Processed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Processed.Dock")));
			m_otxt_Processed.Enabled = ((bool)(resources.GetObject("m_otxt_Processed.Enabled")));
			m_otxt_Processed.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Processed.Font")));
			m_otxt_Processed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Processed.ImeMode")));
			m_otxt_Processed.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Processed.Location")));
			m_otxt_Processed.MaxLength = ((int)(resources.GetObject("m_otxt_Processed.MaxLength")));
			m_otxt_Processed.Multiline = ((bool)(resources.GetObject("m_otxt_Processed.Multiline")));
			m_otxt_Processed.Name = "m_otxt_Processed";
			m_otxt_Processed.PasswordChar = ((char)(resources.GetObject("m_otxt_Processed.PasswordChar")));
			m_otxt_Processed.ReadOnly = true;
			m_otxt_Processed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Processed.RightToLeft")));
			m_otxt_Processed.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Processed.ScrollBars")));
			m_otxt_Processed.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Processed.Size")));
			m_otxt_Processed.TabIndex = ((int)(resources.GetObject("m_otxt_Processed.TabIndex")));
			m_otxt_Processed.Tag = "2";
			m_otxt_Processed.Text = resources.GetString("m_otxt_Processed.Text");
			m_otxt_Processed.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Processed.TextAlign")));
			m_otxt_Processed.Visible = ((bool)(resources.GetObject("m_otxt_Processed.Visible")));
			m_otxt_Processed.WordWrap = ((bool)(resources.GetObject("m_otxt_Processed.WordWrap")));
			#endregion


			#region $this
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.m_oAutoNumber);
			this.Controls.Add(this.m_oRestart);
			this.Controls.Add(this.m_oPassports);
			this.Controls.Add(this.m_oREDLED4);
			this.Controls.Add(this.m_oREDLED3);
			this.Controls.Add(this.m_oREDLED2);
			this.Controls.Add(this.m_oREDLED1);
			this.Controls.Add(this.m_oOk);
			this.Controls.Add(this.m_oCancel);
			this.Controls.Add(this.m_oStatusBar);
			this.Controls.Add(this.m_ogrp_ReceivedConfiguration);
			this.Controls.Add(this.m_ogrp_ErrorsWarnings);
			this.Controls.Add(this.m_oMainOperation);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CAutoDetection";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.CAutoDetection_Closing);
			this.Load += new System.EventHandler(this.CAutoDetection_Load);
			#endregion

		
			#region REDLEDS
			m_oREDLED1.AccessibleDescription = ((string)(resources.GetObject("m_oREDLED1.AccessibleDescription")));
			m_oREDLED1.AccessibleName = ((string)(resources.GetObject("m_oREDLED1.AccessibleName")));
			m_oREDLED1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oREDLED1.Anchor")));
			m_oREDLED1.AutoScroll = ((bool)(resources.GetObject("m_oREDLED1.AutoScroll")));
			m_oREDLED1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oREDLED1.AutoScrollMargin")));
			m_oREDLED1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oREDLED1.AutoScrollMinSize")));
			m_oREDLED1.BackColor = System.Drawing.Color.Green;
			m_oREDLED1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oREDLED1.BackgroundImage")));
			m_oREDLED1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oREDLED1.Dock")));
			m_oREDLED1.Enabled = ((bool)(resources.GetObject("m_oREDLED1.Enabled")));
			m_oREDLED1.Font = ((System.Drawing.Font)(resources.GetObject("m_oREDLED1.Font")));
			m_oREDLED1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oREDLED1.ImeMode")));
			m_oREDLED1.Location = ((System.Drawing.Point)(resources.GetObject("m_oREDLED1.Location")));
			m_oREDLED1.Name = "m_oREDLED1";
			m_oREDLED1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oREDLED1.RightToLeft")));
			m_oREDLED1.Size = ((System.Drawing.Size)(resources.GetObject("m_oREDLED1.Size")));
			m_oREDLED1.TabIndex = ((int)(resources.GetObject("m_oREDLED1.TabIndex")));
			m_oREDLED1.Text = resources.GetString("m_oREDLED1.Text");
			m_oREDLED1.Visible = ((bool)(resources.GetObject("m_oREDLED1.Visible")));

			m_oREDLED2.AccessibleDescription = ((string)(resources.GetObject("m_oREDLED2.AccessibleDescription")));
			m_oREDLED2.AccessibleName = ((string)(resources.GetObject("m_oREDLED2.AccessibleName")));
			m_oREDLED2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oREDLED2.Anchor")));
			m_oREDLED2.AutoScroll = ((bool)(resources.GetObject("m_oREDLED2.AutoScroll")));
			m_oREDLED2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oREDLED2.AutoScrollMargin")));
			m_oREDLED2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oREDLED2.AutoScrollMinSize")));
			m_oREDLED2.BackColor = System.Drawing.Color.Red;
			m_oREDLED2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oREDLED2.BackgroundImage")));
			m_oREDLED2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oREDLED2.Dock")));
			m_oREDLED2.Enabled = ((bool)(resources.GetObject("m_oREDLED2.Enabled")));
			m_oREDLED2.Font = ((System.Drawing.Font)(resources.GetObject("m_oREDLED2.Font")));
			m_oREDLED2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oREDLED2.ImeMode")));
			m_oREDLED2.Location = ((System.Drawing.Point)(resources.GetObject("m_oREDLED2.Location")));
			m_oREDLED2.Name = "m_oREDLED2";
			m_oREDLED2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oREDLED2.RightToLeft")));
			m_oREDLED2.Size = ((System.Drawing.Size)(resources.GetObject("m_oREDLED2.Size")));
			m_oREDLED2.TabIndex = ((int)(resources.GetObject("m_oREDLED2.TabIndex")));
			m_oREDLED2.Text = resources.GetString("m_oREDLED2.Text");
			m_oREDLED2.Visible = ((bool)(resources.GetObject("m_oREDLED2.Visible")));

			m_oREDLED3.AccessibleDescription = ((string)(resources.GetObject("m_oREDLED3.AccessibleDescription")));
			m_oREDLED3.AccessibleName = ((string)(resources.GetObject("m_oREDLED3.AccessibleName")));
			m_oREDLED3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oREDLED3.Anchor")));
			m_oREDLED3.AutoScroll = ((bool)(resources.GetObject("m_oREDLED3.AutoScroll")));
			m_oREDLED3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oREDLED3.AutoScrollMargin")));
			m_oREDLED3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oREDLED3.AutoScrollMinSize")));
			m_oREDLED3.BackColor = System.Drawing.Color.Red;
			m_oREDLED3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oREDLED3.BackgroundImage")));
			m_oREDLED3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oREDLED3.Dock")));
			m_oREDLED3.Enabled = ((bool)(resources.GetObject("m_oREDLED3.Enabled")));
			m_oREDLED3.Font = ((System.Drawing.Font)(resources.GetObject("m_oREDLED3.Font")));
			m_oREDLED3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oREDLED3.ImeMode")));
			m_oREDLED3.Location = ((System.Drawing.Point)(resources.GetObject("m_oREDLED3.Location")));
			m_oREDLED3.Name = "m_oREDLED3";
			m_oREDLED3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oREDLED3.RightToLeft")));
			m_oREDLED3.Size = ((System.Drawing.Size)(resources.GetObject("m_oREDLED3.Size")));
			m_oREDLED3.TabIndex = ((int)(resources.GetObject("m_oREDLED3.TabIndex")));
			m_oREDLED3.Text = resources.GetString("m_oREDLED3.Text");
			m_oREDLED3.Visible = ((bool)(resources.GetObject("m_oREDLED3.Visible")));

			m_oREDLED4.AccessibleDescription = ((string)(resources.GetObject("m_oREDLED4.AccessibleDescription")));
			m_oREDLED4.AccessibleName = ((string)(resources.GetObject("m_oREDLED4.AccessibleName")));
			m_oREDLED4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oREDLED4.Anchor")));
			m_oREDLED4.AutoScroll = ((bool)(resources.GetObject("m_oREDLED4.AutoScroll")));
			m_oREDLED4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oREDLED4.AutoScrollMargin")));
			m_oREDLED4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oREDLED4.AutoScrollMinSize")));
			m_oREDLED4.BackColor = System.Drawing.Color.Red;
			m_oREDLED4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oREDLED4.BackgroundImage")));
			m_oREDLED4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oREDLED4.Dock")));
			m_oREDLED4.Enabled = ((bool)(resources.GetObject("m_oREDLED4.Enabled")));
			m_oREDLED4.Font = ((System.Drawing.Font)(resources.GetObject("m_oREDLED4.Font")));
			m_oREDLED4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oREDLED4.ImeMode")));
			m_oREDLED4.Location = ((System.Drawing.Point)(resources.GetObject("m_oREDLED4.Location")));
			m_oREDLED4.Name = "m_oREDLED4";
			m_oREDLED4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oREDLED4.RightToLeft")));
			m_oREDLED4.Size = ((System.Drawing.Size)(resources.GetObject("m_oREDLED4.Size")));
			m_oREDLED4.TabIndex = ((int)(resources.GetObject("m_oREDLED4.TabIndex")));
			m_oREDLED4.Text = resources.GetString("m_oREDLED4.Text");
			m_oREDLED4.Visible = ((bool)(resources.GetObject("m_oREDLED4.Visible")));
			#endregion


			#region BUTTONS
			m_oCancel.AccessibleDescription = ((string)(resources.GetObject("m_oCancel.AccessibleDescription")));
			m_oCancel.AccessibleName = ((string)(resources.GetObject("m_oCancel.AccessibleName")));
			m_oCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oCancel.Anchor")));
			m_oCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oCancel.BackgroundImage")));
			m_oCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oCancel.Dock")));
			m_oCancel.Enabled = ((bool)(resources.GetObject("m_oCancel.Enabled")));
			m_oCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oCancel.FlatStyle")));
			m_oCancel.Font = ((System.Drawing.Font)(resources.GetObject("m_oCancel.Font")));
			m_oCancel.Image = ((System.Drawing.Image)(resources.GetObject("m_oCancel.Image")));
			m_oCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCancel.ImageAlign")));
			m_oCancel.ImageIndex = ((int)(resources.GetObject("m_oCancel.ImageIndex")));
			m_oCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oCancel.ImeMode")));
			m_oCancel.Location = ((System.Drawing.Point)(resources.GetObject("m_oCancel.Location")));
			m_oCancel.Name = "m_oCancel";
			m_oCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oCancel.RightToLeft")));
			m_oCancel.Size = ((System.Drawing.Size)(resources.GetObject("m_oCancel.Size")));
			m_oCancel.TabIndex = ((int)(resources.GetObject("m_oCancel.TabIndex")));
			m_oCancel.Text = resources.GetString("m_oCancel.Text");
			m_oCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oCancel.TextAlign")));
			m_oCancel.Visible = ((bool)(resources.GetObject("m_oCancel.Visible")));
			m_oCancel.Click += new System.EventHandler(this.m_oCancel_Click);
			
			
			m_oTimer.Interval = 1000;
			m_oTimer.Tick += new System.EventHandler(this.m_oTimer_Tick);
			
			
			m_oOk.AccessibleDescription = ((string)(resources.GetObject("m_oOk.AccessibleDescription")));
			m_oOk.AccessibleName = ((string)(resources.GetObject("m_oOk.AccessibleName")));
			m_oOk.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oOk.Anchor")));
			m_oOk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oOk.BackgroundImage")));
			m_oOk.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oOk.Dock")));
			m_oOk.Enabled = ((bool)(resources.GetObject("m_oOk.Enabled")));
			m_oOk.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oOk.FlatStyle")));
			m_oOk.Font = ((System.Drawing.Font)(resources.GetObject("m_oOk.Font")));
			m_oOk.Image = ((System.Drawing.Image)(resources.GetObject("m_oOk.Image")));
			m_oOk.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOk.ImageAlign")));
			m_oOk.ImageIndex = ((int)(resources.GetObject("m_oOk.ImageIndex")));
			m_oOk.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oOk.ImeMode")));
			m_oOk.Location = ((System.Drawing.Point)(resources.GetObject("m_oOk.Location")));
			m_oOk.Name = "m_oOk";
			m_oOk.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oOk.RightToLeft")));
			m_oOk.Size = ((System.Drawing.Size)(resources.GetObject("m_oOk.Size")));
			m_oOk.TabIndex = ((int)(resources.GetObject("m_oOk.TabIndex")));
			m_oOk.Text = resources.GetString("m_oOk.Text");
			m_oOk.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oOk.TextAlign")));
			m_oOk.Visible = ((bool)(resources.GetObject("m_oOk.Visible")));
			m_oOk.Click += new System.EventHandler(this.m_oOk_Click);

			m_oPassports.AccessibleDescription = ((string)(resources.GetObject("m_oPassports.AccessibleDescription")));
			m_oPassports.AccessibleName = ((string)(resources.GetObject("m_oPassports.AccessibleName")));
			m_oPassports.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oPassports.Anchor")));
			m_oPassports.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oPassports.BackgroundImage")));
			m_oPassports.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oPassports.Dock")));
			m_oPassports.Enabled = ((bool)(resources.GetObject("m_oPassports.Enabled")));
			m_oPassports.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oPassports.FlatStyle")));
			m_oPassports.Font = ((System.Drawing.Font)(resources.GetObject("m_oPassports.Font")));
			m_oPassports.Image = ((System.Drawing.Image)(resources.GetObject("m_oPassports.Image")));
			m_oPassports.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oPassports.ImageAlign")));
			m_oPassports.ImageIndex = ((int)(resources.GetObject("m_oPassports.ImageIndex")));
			m_oPassports.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oPassports.ImeMode")));
			m_oPassports.Location = ((System.Drawing.Point)(resources.GetObject("m_oPassports.Location")));
			m_oPassports.Name = "m_oPassports";
			m_oPassports.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oPassports.RightToLeft")));
			m_oPassports.Size = ((System.Drawing.Size)(resources.GetObject("m_oPassports.Size")));
			m_oPassports.TabIndex = ((int)(resources.GetObject("m_oPassports.TabIndex")));
			m_oPassports.Text = resources.GetString("m_oPassports.Text");
			m_oPassports.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oPassports.TextAlign")));
			m_oPassports.Visible = ((bool)(resources.GetObject("m_oPassports.Visible")));
			m_oPassports.Click += new System.EventHandler(this.m_oPassports_Click);

			m_oRestart.AccessibleDescription = ((string)(resources.GetObject("m_oRestart.AccessibleDescription")));
			m_oRestart.AccessibleName = ((string)(resources.GetObject("m_oRestart.AccessibleName")));
			m_oRestart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oRestart.Anchor")));
			m_oRestart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oRestart.BackgroundImage")));
			m_oRestart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oRestart.Dock")));
			m_oRestart.Enabled = ((bool)(resources.GetObject("m_oRestart.Enabled")));
			m_oRestart.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oRestart.FlatStyle")));
			m_oRestart.Font = ((System.Drawing.Font)(resources.GetObject("m_oRestart.Font")));
			m_oRestart.Image = ((System.Drawing.Image)(resources.GetObject("m_oRestart.Image")));
			m_oRestart.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRestart.ImageAlign")));
			m_oRestart.ImageIndex = ((int)(resources.GetObject("m_oRestart.ImageIndex")));
			m_oRestart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oRestart.ImeMode")));
			m_oRestart.Location = ((System.Drawing.Point)(resources.GetObject("m_oRestart.Location")));
			m_oRestart.Name = "m_oRestart";
			m_oRestart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oRestart.RightToLeft")));
			m_oRestart.Size = ((System.Drawing.Size)(resources.GetObject("m_oRestart.Size")));
			m_oRestart.TabIndex = ((int)(resources.GetObject("m_oRestart.TabIndex")));
			m_oRestart.Text = resources.GetString("m_oRestart.Text");
			m_oRestart.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oRestart.TextAlign")));
			m_oRestart.Visible = ((bool)(resources.GetObject("m_oRestart.Visible")));
			m_oRestart.Click += new System.EventHandler(this.m_oRestart_Click);
			#endregion

			#region TABCONTROL
			m_otabpage_LSNStatus.AccessibleDescription = ((string)(resources.GetObject("m_otabpage_LSNStatus.AccessibleDescription")));
			m_otabpage_LSNStatus.AccessibleName = ((string)(resources.GetObject("m_otabpage_LSNStatus.AccessibleName")));
			m_otabpage_LSNStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otabpage_LSNStatus.Anchor")));
			m_otabpage_LSNStatus.AutoScroll = ((bool)(resources.GetObject("m_otabpage_LSNStatus.AutoScroll")));
			m_otabpage_LSNStatus.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_otabpage_LSNStatus.AutoScrollMargin")));
			m_otabpage_LSNStatus.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_otabpage_LSNStatus.AutoScrollMinSize")));
			m_otabpage_LSNStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otabpage_LSNStatus.BackgroundImage")));
			m_otabpage_LSNStatus.Controls.Add(this.m_olbl_ElementCounter);
			m_otabpage_LSNStatus.Controls.Add(this.m_otxt_ElementCounter);
			m_otabpage_LSNStatus.Controls.Add(this.m_olbl_Found);
			m_otabpage_LSNStatus.Controls.Add(this.m_otxt_Found);
			m_otabpage_LSNStatus.Controls.Add(this.m_olbl_Processed);
			m_otabpage_LSNStatus.Controls.Add(this.m_otxt_Processed);
			m_otabpage_LSNStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otabpage_LSNStatus.Dock")));
			m_otabpage_LSNStatus.Enabled = ((bool)(resources.GetObject("m_otabpage_LSNStatus.Enabled")));
			m_otabpage_LSNStatus.Font = ((System.Drawing.Font)(resources.GetObject("m_otabpage_LSNStatus.Font")));
			m_otabpage_LSNStatus.ImageIndex = ((int)(resources.GetObject("m_otabpage_LSNStatus.ImageIndex")));
			m_otabpage_LSNStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otabpage_LSNStatus.ImeMode")));
			m_otabpage_LSNStatus.Location = ((System.Drawing.Point)(resources.GetObject("m_otabpage_LSNStatus.Location")));
			m_otabpage_LSNStatus.Name = "m_otabpage_LSNStatus";
			m_otabpage_LSNStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otabpage_LSNStatus.RightToLeft")));
			m_otabpage_LSNStatus.Size = ((System.Drawing.Size)(resources.GetObject("m_otabpage_LSNStatus.Size")));
			m_otabpage_LSNStatus.TabIndex = ((int)(resources.GetObject("m_otabpage_LSNStatus.TabIndex")));
			m_otabpage_LSNStatus.Text = resources.GetString("m_otabpage_LSNStatus.Text");
			m_otabpage_LSNStatus.ToolTipText = resources.GetString("m_otabpage_LSNStatus.ToolTipText");
			m_otabpage_LSNStatus.Visible = ((bool)(resources.GetObject("m_otabpage_LSNStatus.Visible")));
			#endregion


			#region CHECK BOX
			m_oAutoNumber.AccessibleDescription = ((string)(resources.GetObject("m_oAutoNumber.AccessibleDescription")));
			m_oAutoNumber.AccessibleName = ((string)(resources.GetObject("m_oAutoNumber.AccessibleName")));
			m_oAutoNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oAutoNumber.Anchor")));
			m_oAutoNumber.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("m_oAutoNumber.Appearance")));
			m_oAutoNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oAutoNumber.BackgroundImage")));
			m_oAutoNumber.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAutoNumber.CheckAlign")));
			m_oAutoNumber.Checked = true;
			m_oAutoNumber.CheckState = System.Windows.Forms.CheckState.Checked;
			m_oAutoNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oAutoNumber.Dock")));
			m_oAutoNumber.Enabled = ((bool)(resources.GetObject("m_oAutoNumber.Enabled")));
			m_oAutoNumber.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_oAutoNumber.FlatStyle")));
			m_oAutoNumber.Font = ((System.Drawing.Font)(resources.GetObject("m_oAutoNumber.Font")));
			m_oAutoNumber.Image = ((System.Drawing.Image)(resources.GetObject("m_oAutoNumber.Image")));
			m_oAutoNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAutoNumber.ImageAlign")));
			m_oAutoNumber.ImageIndex = ((int)(resources.GetObject("m_oAutoNumber.ImageIndex")));
			m_oAutoNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oAutoNumber.ImeMode")));
			m_oAutoNumber.Location = ((System.Drawing.Point)(resources.GetObject("m_oAutoNumber.Location")));
			m_oAutoNumber.Name = "m_oAutoNumber";
			m_oAutoNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oAutoNumber.RightToLeft")));
			m_oAutoNumber.Size = ((System.Drawing.Size)(resources.GetObject("m_oAutoNumber.Size")));
			m_oAutoNumber.TabIndex = ((int)(resources.GetObject("m_oAutoNumber.TabIndex")));
			m_oAutoNumber.Text = resources.GetString("m_oAutoNumber.Text");
			m_oAutoNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_oAutoNumber.TextAlign")));
			m_oAutoNumber.Visible = ((bool)(resources.GetObject("m_oAutoNumber.Visible")));
			#endregion

			#region STATUS BAR
			m_oStatusBar.AccessibleDescription = ((string)(resources.GetObject("m_oStatusBar.AccessibleDescription")));
			m_oStatusBar.AccessibleName = ((string)(resources.GetObject("m_oStatusBar.AccessibleName")));
			m_oStatusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oStatusBar.Anchor")));
			m_oStatusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oStatusBar.BackgroundImage")));
			m_oStatusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oStatusBar.Dock")));
			m_oStatusBar.Enabled = ((bool)(resources.GetObject("m_oStatusBar.Enabled")));
			m_oStatusBar.Font = ((System.Drawing.Font)(resources.GetObject("m_oStatusBar.Font")));
			m_oStatusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oStatusBar.ImeMode")));
			m_oStatusBar.Location = ((System.Drawing.Point)(resources.GetObject("m_oStatusBar.Location")));
			m_oStatusBar.Name = "m_oStatusBar";
			m_oStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																					   this.m_oTimeOutPanel,
																					   this.m_oCurrentlyProcessing});
			m_oStatusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oStatusBar.RightToLeft")));
			m_oStatusBar.ShowPanels = true;
			m_oStatusBar.Size = ((System.Drawing.Size)(resources.GetObject("m_oStatusBar.Size")));
			m_oStatusBar.SizingGrip = false;
			m_oStatusBar.TabIndex = ((int)(resources.GetObject("m_oStatusBar.TabIndex")));
			m_oStatusBar.Text = resources.GetString("m_oStatusBar.Text");
			m_oStatusBar.Visible = ((bool)(resources.GetObject("m_oStatusBar.Visible")));

			//// m_oTimeOutPanel
			m_oTimeOutPanel.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oTimeOutPanel.Alignment")));
			m_oTimeOutPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			m_oTimeOutPanel.Icon = ((System.Drawing.Icon)(resources.GetObject("m_oTimeOutPanel.Icon")));
			m_oTimeOutPanel.MinWidth = ((int)(resources.GetObject("m_oTimeOutPanel.MinWidth")));
			m_oTimeOutPanel.Text = resources.GetString("m_oTimeOutPanel.Text");
			m_oTimeOutPanel.ToolTipText = resources.GetString("m_oTimeOutPanel.ToolTipText");
			m_oTimeOutPanel.Width = ((int)(resources.GetObject("m_oTimeOutPanel.Width")));
			m_oCurrentlyProcessing.Alignment=((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_oCurrentlyProcessing.Alignment")));
			m_oCurrentlyProcessing.AutoSize= System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			m_oCurrentlyProcessing.Icon =((System.Drawing.Icon)(resources.GetObject("m_oCurrentlyProcessing.Icon")));
			m_oCurrentlyProcessing.MinWidth = ((int)(resources.GetObject("m_oCurrentlyProcessing.MinWidth")));
			m_oCurrentlyProcessing.Text = resources.GetString("m_oCurrentlyProcessing.Text");
			m_oCurrentlyProcessing.ToolTipText = resources.GetString("m_oCurrentlyProcessing.ToolTipText");
			m_oCurrentlyProcessing.Width = ((int)(resources.GetObject("m_oCurrentlyProcessing.Width")));
			#endregion

			#region RESUME LAYOUT
			m_oMainOperation.ResumeLayout(false);
			m_ogrp_ErrorsWarnings.ResumeLayout(false);
			m_ogrp_ReceivedConfiguration.ResumeLayout(false);
			m_oAutoDetectionProgress.ResumeLayout(false);
			m_oLSNAutoDetection.ResumeLayout(false);
			m_otabpage_LSNStatus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(m_oTimeOutPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(m_oCurrentlyProcessing)).EndInit();
			this.ResumeLayout(false);
			#endregion

		}
		#endregion

		/// <summary>
		/// Runs once per timer interval.
		/// </summary>
		private void m_oTimer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// While OnSuccess is working, the countdown is frozen but the display is still
				// refreshed.
				if (!m_bDoNotTimeOut)
				{
					m_iTimeOutIn--;
				}
				m_oTimeOutPanel.Text = (TimeOutString + TimeOutIn.ToString());
				// When the countdown reaches zero, the timer stops and the cancel hook runs. The
				// timeout message is shown only if enabled, and then the form closes, which
				// triggers the Closing cleanup.
				if (m_iTimeOutIn<=0)
				{
					StopTimer();
					CancelFunctionality();
					// User Is Out Of TIme
					if (m_bDisPlayTimeOutMessage)
					CMessageBox.Show(m_oEnv.GetResource(RES_TIMEOUT), 
									 m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.Close();
				}
				else if (this.CommunicationHandler == null ||
						 CommunicationHandler.BeingDisposed)
				{
					this.Close();
				}
			}
			catch(Exception oExc)
			{
				// Any failure in the tick is logged and also closes the form.
				CExceptionLogger.WriteException(this.ToString() + "::m_oTimer_Tick", oExc, false);
				this.Close();
			}
		}


		/// <summary>
		/// Also called by Restart with null arguments, so it must not use sender or e.
		/// </summary>
		private void CAutoDetection_Load(object sender, System.EventArgs e)
		{
			
			try
			{
				this.Text = m_oEnv.m_sGeneralCaption;
				// These three modes all start with a topology request. Its reply arrives in
				// ExternalOnSuccess and drives the rest of the chain.
				if (m_bFullAutoDetection || m_bGetModuleList || m_bTopologyOnly)
				{
					this.TopologyMessageProcessor.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(ExternalOnSuccess);
					this.TopologyMessageProcessor.OnErrorDelegate   = new CCommunicationDelegates.OnError(ExternalOnError);
					// Silent mode is set on each processor before sending.
					this.TopologyMessageProcessor.SilentMode        = true;
					m_oMainOperationBeingPerformed.Text = "Getting Topology";
					this.TopologyMessageProcessor.SendGetTopologyMsg();

					if (m_bFullAutoDetection)
					{
						// The auto-number check box only matters in full and LSN modes, where OK
						// copies detected devices with AddDeviceToLSNModule.
						m_oAutoNumber.Visible = true;
					}
				}
				else if (m_bLSNAutoDetection)
				{
					// LSN mode sends straight to the LSN modules that SetNodes queued through
					// ProcessTempTree, so SetNodes must run before the form loads.
					this.SendAutoDetectionMessages();
					m_oAutoNumber.Visible = true;
				}
				else if (m_bSpecialModulePassportHandling)
				{
					// Passport mode uses the modules queued by SetNodes in the same way.
					this.SendGetModulePassportMessages();
				}
				// The countdown starts from the maximum even when no mode matched and nothing was
				// sent, in which case the form times out.
				StartTimer(true);
			}
			catch (Exception)
			{
				// Any exception while starting closes the form.
				this.Close();
			}
		}

		private void CAutoDetection_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool bSendAbortCommand = false;
			// The timer is stopped first so a tick cannot close the form again during cleanup.
			StopTimer();
			if (m_oDisplayMessages!=null)
			{
				m_oDisplayMessages.EndSpecialMessage();
			}
			// Closing without an OK result runs the cancel hook.
			if (DialogResult!=DialogResult.OK)
			{
				this.CancelFunctionality();
			} 
			try
			{
				// Restores the static SkipFontChecking flag, which ProcessTempTree sets and clears
				// around its updates.
				CNodeDependency.SkipFontChecking = false;

			}
			catch(Exception )
			{
			}
			
			try
			{
				// clean up the various messages that are going on in the communication Handler.
				CAutoDectectionClassState	oNodeState				    = null;
				CTreeNode					oNodeBeingProcessed		    = null;
				int							iLoopCounter				= 0;
				// Cancellation only goes to a live handler. Each pending node whose state says a
				// message is outstanding is cancelled by its own processor with the stored message
				// number.
				if (this.CommunicationHandler!=null && !CommunicationHandler.BeingDisposed)
				{
					iLoopCounter=0;
					for(iLoopCounter=0;iLoopCounter<m_oAllLSNModules.Count;iLoopCounter++)
					{
						oNodeBeingProcessed = (CTreeNode)m_oAllLSNModules[iLoopCounter];
						oNodeState = (CAutoDectectionClassState)oNodeBeingProcessed.GetValueOfKey(CommunicationStateObject);
						// The state is cast without a null check; a node without a state object
						// throws, and the outer catch then skips the remaining cancellations.
						if (oNodeState.MessageToBeCancelled)
						{
							bSendAbortCommand |=this.AutoDetectionMessageProcessor.CancelFunction(oNodeBeingProcessed, oNodeState.MessageNumber);
						}
					}

					iLoopCounter=0;
					for(iLoopCounter=0;iLoopCounter<m_oAllModules.Count;iLoopCounter++)
					{
						oNodeBeingProcessed = (CTreeNode)m_oAllModules[iLoopCounter];
						oNodeState = (CAutoDectectionClassState)oNodeBeingProcessed.GetValueOfKey(CommunicationStateObject);
						if (oNodeState.MessageToBeCancelled)
						{
							bSendAbortCommand |= this.ModulePassportProcessor.CancelFunction(oNodeBeingProcessed, oNodeState.MessageNumber);
						}
					}

					iLoopCounter=0;
					for(iLoopCounter=0;iLoopCounter<m_oAllPanels.Count;iLoopCounter++)
					{
						oNodeBeingProcessed = (CTreeNode)m_oAllPanels[iLoopCounter];
						oNodeState = (CAutoDectectionClassState)oNodeBeingProcessed.GetValueOfKey(CommunicationStateObject);
						if (oNodeState.MessageToBeCancelled)
						{
							bSendAbortCommand |= this.ModuleListMessageProcessor.CancelFunction(oNodeBeingProcessed, oNodeState.MessageNumber);
						}
					}

					// The cancel results are OR-ed together, so a single abort command goes out if
					// any cancellation asked for one.
					if (bSendAbortCommand && AbortMessage!=null)
					{
						try
						{
							AbortMessage.SendAbortCommand();
						}
						catch(Exception)
						{
						}
					}
				}
			}
			catch(Exception)
			{
			}

			//clear all the lists
			try
			{
				// The lists are cleared so the node references do not outlive the dialog.
				m_oModulesWithPassport.Clear();
				m_oAllLSNModules.Clear();
				m_oAllModules.Clear();
				m_oAllPanels.Clear();
				m_oMainNodes.Clear();
				m_oMainNodesPassed.Clear();
				m_oNetworkNodePassed      = null;
				m_oPanelNodePassed        = null;
			}
			catch(Exception)
			{
			}

			try
			{
				//remove all the treenodes
				
				int	iLoopCounter = 0;
				// Each root's Tag is a clone made by ProcessTempTree; its sub-nodes are deleted
				// before the view nodes are dropped.
				for (iLoopCounter = 0; (iLoopCounter < m_oReceivedConfiguration.Nodes.Count); iLoopCounter= iLoopCounter+1)
				{  
					//INSIDE THE LOOP WE START DELETING THE RECEIVED NODES AND HERE WE DELETE THE CTREENODE AS WELL
					//WE NEED NOT CALL DELETE TREENODE AS WE ARE NOT SHOWING THE MESSAGE OR UPDATING THE INSTANCE 
					//DATA
					((CTreeNode)(m_oReceivedConfiguration.Nodes[iLoopCounter].Tag)).DeleteAllSubNodes();
				}

				m_oReceivedConfiguration.Nodes.Clear();
			}
			catch(Exception)
			{
			}

			try
			{
				// Detaching the delegates stops the shared processors from calling back into this
				// closed form; each block has its own try so one failure does not skip the others.
				this.TopologyMessageProcessor.OnErrorDelegate = null;
				this.TopologyMessageProcessor.OnSuccessDelegate  = null;
				this.TopologyMessageProcessor.OnProcessDelegate  = null;
			}
			catch(Exception)
			{
			}

			try
			{
				this.ModuleListMessageProcessor.OnErrorDelegate = null;
				this.ModuleListMessageProcessor.OnSuccessDelegate  = null;
				this.ModuleListMessageProcessor.OnProcessDelegate  = null;
			}
			catch(Exception)
			{
			}
		
			try
			{
				this.ModulePassportProcessor.OnErrorDelegate = null;
				this.ModulePassportProcessor.OnSuccessDelegate  = null;
				this.ModulePassportProcessor.OnProcessDelegate  = null;
			}
			catch(Exception)
			{
			}
		
			try
			{
				this.AutoDetectionMessageProcessor.OnErrorDelegate = null;
				this.AutoDetectionMessageProcessor.OnSuccessDelegate  = null;
				this.AutoDetectionMessageProcessor.OnProcessDelegate  = null;
			}
			catch(Exception)
			{
			}
		}
		
		#region Communication Delegate Functions

		/// <summary>
		/// Called by a message processor. BeginInvoke moves the call onto the form's thread, and
		/// EndInvoke blocks the caller until OnSuccess has finished, so replies are handled one at
		/// a time. Any exception, including one from a form whose handle is gone, is swallowed.
		/// </summary>
		public virtual void ExternalOnSuccess (CMessageProcessor oMessageProcessor, object oData) 
		{
			try
			{
				if (m_oOnSuccess!=null)
				{
					this.EndInvoke(
						this.BeginInvoke(m_oOnSuccess,new object[] {oMessageProcessor,oData}));
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Same marshalling as ExternalOnSuccess, for progress reports routed to OnProcess.
		/// </summary>
		public virtual void ExternalOnProcess (CMessageProcessor oMessageProcessor, object oData) 
		{
			try
			{
				if (m_oOnProcess!=null)
				{
					this.EndInvoke(
						this.BeginInvoke(m_oOnProcess,new object[] {oMessageProcessor,oData}));
				}
			}
			catch(Exception)
			{
			}
		}
		
		/// <summary>
		/// Walks oNodesToAdd depth-first. For each node it creates a view node and a state object
		/// stored under CommunicationStateObject, then queues the node by kind. Because it recurses
		/// before moving to the next sibling, the queues fill in tree pre-order, which is the order
		/// the Send* methods follow.
		/// </summary>
		protected virtual void ProcessTempTree(ArrayList oNodesToAdd, TreeNode oAddBelow)
		{
			int		                    iLoopCounter			     = 0;
			
			for (iLoopCounter = 0; (iLoopCounter < oNodesToAdd.Count); iLoopCounter= iLoopCounter+1)
			{
				TreeNode oTempTreeNode	= new TreeNode();
				CTreeNode oNodeInQuestion = (CTreeNode)oNodesToAdd[iLoopCounter];
				// The state object wraps the node and tells whether it is a panel, a module or an
				// LSN module; it later holds the outstanding message number and the passport.
				CAutoDectectionClassState oClassState = new CAutoDectectionClassState(oNodeInQuestion);
				
				/* Change the Display name of the node with the current AutoIncrement Value*/
				DependencyManager.UpdateDisplayNameOfNode(oNodeInQuestion , null);
				/*Change Ends*/
               
				oTempTreeNode.Text		= oClassState.NodeInQuestion.m_sDisplayName;
				// The Tag links the view node back to the CTreeNode; Closing, OK and the tab
				// renaming read it.
				oTempTreeNode.Tag		= oClassState.NodeInQuestion;
				oClassState.NodeInQuestion.LinkedTreeNode = oTempTreeNode;
				oClassState.NodeInQuestion.AddNewKeyValue(CommunicationStateObject, oClassState);
				// A panel gets its own error tab and ListBox, stored under ListBoxToUse. A node is
				// checked as a module only when it is not a panel, while the LSN check below
				// applies to either kind.
				if (oClassState.IsPanel)
				{
					TabPage		oPanelTabPage		= new TabPage(oClassState.NodeInQuestion.m_sDisplayName);
					ListBox		oErrorAndWarnings	= new ListBox();
					oErrorAndWarnings.Dock				= DockStyle.Fill;
					oErrorAndWarnings.HorizontalScrollbar= true;
					oErrorAndWarnings.ScrollAlwaysVisible= false;
					m_oAllPanels.Add(oClassState.NodeInQuestion);
					m_oErrorsWarnings.TabPages.Add(oPanelTabPage);
					oPanelTabPage.Controls.Add(oErrorAndWarnings);
					oClassState.NodeInQuestion.AddNewKeyValue(ListBoxToUse, oErrorAndWarnings);
					// Every panel in the temporary tree gets the firmware version of the panel the
					// communication handler is connected to.
					oClassState.NodeInQuestion.SetPropertyValue(m_oEnv.GetResource(RES_FIRMWARE_VERSION),
							this.CommunicationHandler.PanelConnectedTo.GetPropertyValue(m_oEnv.GetResource(RES_FIRMWARE_VERSION)));
					// Preloaded warnings are split on '\n', so a two-line warning gives two list
					// entries plus the separator.
					if(this.DisplayAutoDetectionWarning && this.WaringToDisplay != null)
					{
						int loop = 0;
						string[] warningMessages = this.WaringToDisplay.Split('\n');
						for( loop = 0; loop<warningMessages.Length; loop++)
						{
							oErrorAndWarnings.Items.Add(warningMessages[loop]);
						}
						oErrorAndWarnings.Items.Add("-----------------");
					}
				}
				else if (oClassState.IsModule)
				{
					m_oAllModules.Add(oClassState.NodeInQuestion);
				}
				//COMMON FOR PANEL AND MODULE
				if (oClassState.IsLSNModule)
				{
					m_oAllLSNModules.Add(oClassState.NodeInQuestion);
				}
				// A null oAddBelow puts the node at the root of the received-configuration view.
				if (oAddBelow==null)
				{
					//ADDING TO ROOT
					m_oReceivedConfiguration.Nodes.Add(oTempTreeNode); 
				}
				else
				{
					//ADDING TO SUBNODE
					oAddBelow.Nodes.Add(oTempTreeNode);
				}
				//RECURSIVE FUNCTION
				if (oClassState.NodeInQuestion.m_iNoOfSubNodes>0)
				{
					ProcessTempTree(oClassState.NodeInQuestion.m_oSubNodes, oTempTreeNode);
				}
			}
			/*	Method to find out the true name of the LSN if it is a Node */
			if(oAddBelow != null && oAddBelow.Tag != null)
			{
				if(((CTreeNode)oAddBelow.Tag).m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules))
				{
					// The communication address is recomputed unless the module's saved
					// communication type equals COtherEnums.LSN_TTAP.
					if(m_oHelperClass.GetSaveValue(m_oEnv.GetResource(RES_COM_TYPE), (CTreeNode)oAddBelow.Tag) != COtherEnums.LSN_TTAP)
					{
						CComAdrRelated oComAdr = CComAdrRelated.GetInstance();
						// SkipFontChecking is held true only around each dependency call and
						// cleared right after.
						CNodeDependency.SkipFontChecking = true;
						oComAdr.UpdateCommunicationAddress((CTreeNode)oAddBelow.Tag, null , m_oEnv);
						CNodeDependency.SkipFontChecking = false;
						oComAdr.Dispose();
						oComAdr = null;
					}
					if(((CTreeNode)oAddBelow.Tag).m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules))
					{
						CNodeDependency.SkipFontChecking = true;
						DependencyManager.UpdateDisplayNameOfNode((CTreeNode)oAddBelow.Tag, ((CTreeNode)oAddBelow.Tag).LinkedTreeNode);
						CNodeDependency.SkipFontChecking = false;
						// The status tab whose Tag is this module is renamed to match;
						// SendAutoDetectionMessages and CreateStatusTab set those Tags.
						foreach(TabPage oTemp in m_oLSNAutoDetection.TabPages)
						{ 
							if(oTemp.Tag == (CTreeNode)oAddBelow.Tag)
							{ 
								oTemp.Text = ((CTreeNode)oAddBelow.Tag).m_sDisplayName;
								oTemp.Invalidate(true);
								break;
							} 
						} 
					}
				}
			}
		}
		
		/// <summary>
		/// Writes a header and numbered lines into the ListBox of the node's panel ancestor. For
		/// two warnings A and B from a module M the list shows the message type with (M), then 1)
		/// A, 2) B and a separator.
		/// </summary>
		private void	AddErrorsWarnings(string sMessageType, CTreeNode oNodeInQuestion, ArrayList oWarnings)
		{
			CTreeNode oPanel = null;
			oPanel = m_oHelperClass.SetSelectedTreeNode(oNodeInQuestion, CMagicPanelNodeNames.Panel, true);
			// A null or empty list adds nothing, not even the header.
			if (oWarnings!=null)
			{
				if (oWarnings.Count<=0)
				{
					return;
				}
				if (oPanel!=null)
				{
					int   iLoopCounter = 1;
					ListBox oListBoxToUse = (ListBox)oPanel.GetValueOfKey(ListBoxToUse);
					// The node's name is added in brackets only when the warnings belong to a node
					// below the panel.
					if (oNodeInQuestion!=oPanel)
						oListBoxToUse.Items.Add(sMessageType+" ("+oNodeInQuestion.m_sDisplayName+")");
					else
						oListBoxToUse.Items.Add(sMessageType);
					foreach(object oError in oWarnings)
					{
						oListBoxToUse.Items.Add(iLoopCounter.ToString()+") "+oError.ToString());
						iLoopCounter++;
					}
					oListBoxToUse.Items.Add("-----------------");

					// The list is emptied after use; callers pass the processor's ErrorMessages,
					// so this stops the same errors from reappearing for the next node. It is not
					// cleared when no panel ancestor is found.
					oWarnings.Clear();
					oWarnings.TrimToSize();
				}
			}
			return;
		}


		/// <summary>
		/// Handles one module-list reply. The modules received under the panel are added to the
		/// view, which also queues them for passport and LSN stages, and the panel is marked done
		/// and removed from the pending list.
		/// </summary>
		private void ProcessGetModuleListMessage(string sMessageType, 
												 CTreeNode oPanel,
												 ArrayList oWarnings)
		{
			//respond to the call of the CGetModuleListMessage
			//GET THE MODULES THAT ARE THERE IN THE PANEL AND ADD THEM VISUALLY

			//NOW ADD ALL THE PANELS TO THE VIEW
			ProcessTempTree(oPanel.m_oSubNodes, oPanel.LinkedTreeNode); //ONLY THE MODULES ARE ADDED TO THE TREENODE
			((CAutoDectectionClassState)oPanel.GetValueOfKey(CommunicationStateObject)).AutoDetectionOver = true;
			((CAutoDectectionClassState)oPanel.GetValueOfKey(CommunicationStateObject)).MessageToBeCancelled = false;
			m_oAllPanels.Remove(oPanel);
			AddErrorsWarnings(sMessageType, oPanel, oWarnings);
			return;
		}

		/// <summary>
		/// Sends the module list request for the head of m_oAllPanels without removing it; the
		/// reply handler removes it. It returns false once the list is empty, which tells OnSuccess
		/// to move to the next stage.
		/// </summary>
		private bool SendModuleListMessages()
		{		
			bool	      bReturnValue			        = false;
			
			if (m_oAllPanels.Count>0)
			{
				// get the next one fromt the list
				CTreeNode oPanelBeingProcessed	        = null;
                byte      iMessageNumber				= 0;
				
				oPanelBeingProcessed					= (CTreeNode)m_oAllPanels[0];	
				
				//change the present operation
				m_oMainOperationBeingPerformed.Text     = m_oEnv.GetResource(RES_GETTING_MODULE_LIST)+ " ("+ oPanelBeingProcessed.ToString() +")";
				// The status bar shows the node being processed.
				m_oCurrentlyProcessing.Text             = oPanelBeingProcessed.m_sDisplayName;
				//Set the appropriate delegates and send the message
				this.ModuleListMessageProcessor.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(ExternalOnSuccess);
				this.ModuleListMessageProcessor.OnErrorDelegate   = new CCommunicationDelegates.OnError(ExternalOnError);
				this.ModuleListMessageProcessor.StoreCommunicationErrors = true;
				this.ModuleListMessageProcessor.SilentMode        = true;
				// The message number comes back by reference and is stored in the node's state so
				// Closing can cancel this exact message.
				this.ModuleListMessageProcessor.SendGetModulelistMsg(oPanelBeingProcessed, ref iMessageNumber);
				((CAutoDectectionClassState)oPanelBeingProcessed.GetValueOfKey(CommunicationStateObject)).MessageToBeCancelled = true;
				((CAutoDectectionClassState)oPanelBeingProcessed.GetValueOfKey(CommunicationStateObject)).MessageNumber       = iMessageNumber;
				bReturnValue = true;
			}
			return bReturnValue;		
		}
		/// <summary>
		/// Handles one passport reply: it removes the module from the pending list, marks the
		/// passport received, clears the cancel flag and files any warnings. The passport itself is
		/// checked in OnSuccess.
		/// </summary>
		private void ProcessGetModulePassportMessage(string sMessageType, 
													 CTreeNode oModule,
													 ArrayList oWarnings)
		{
			m_oAllModules.Remove(oModule);
			((CAutoDectectionClassState)(oModule.GetValueOfKey(CommunicationStateObject))).ModulePassportReceived = true;
			((CAutoDectectionClassState)(oModule.GetValueOfKey(CommunicationStateObject))).MessageToBeCancelled   = false;
			AddErrorsWarnings(sMessageType, oModule, oWarnings);
			return;
		}
		
		/// <summary>
		/// Same pattern as SendModuleListMessages, for the head of m_oAllModules; this stage also
		/// routes progress reports to OnProcess.
		/// </summary>
		private bool SendGetModulePassportMessages()
		{
			bool	      bReturnValue			    = false;
			
			if (m_oAllModules.Count>0)
			{
				// get the next one fromt the list
				CTreeNode oModuleBeingProcessed	    = null;
                byte      iMessageNumber=0;
				
				oModuleBeingProcessed					= (CTreeNode)m_oAllModules[0];
					
				//change the present operation
				m_oMainOperationBeingPerformed.Text     = m_oEnv.GetResource(RES_GETTING_MODULE_PASSPORT)+ " ("+ oModuleBeingProcessed.ToString() +")";
				m_oCurrentlyProcessing.Text             = oModuleBeingProcessed.m_sDisplayName;
				//Set the appropriate delegates and send the message
				this.ModulePassportProcessor.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(ExternalOnSuccess);
				this.ModulePassportProcessor.OnErrorDelegate   = new CCommunicationDelegates.OnError(ExternalOnError);
				this.ModulePassportProcessor.OnProcessDelegate = new CCommunicationDelegates.OnProcessing(ExternalOnProcess);
				this.ModulePassportProcessor.StoreCommunicationErrors    = true;
				this.ModulePassportProcessor.SilentMode                  = true;
				this.ModulePassportProcessor.SendGetPassport(oModuleBeingProcessed, ref iMessageNumber);
				((CAutoDectectionClassState)(oModuleBeingProcessed.GetValueOfKey(CommunicationStateObject))).MessageNumber       = iMessageNumber;
				((CAutoDectectionClassState)(oModuleBeingProcessed.GetValueOfKey(CommunicationStateObject))).MessageToBeCancelled = true;
				bReturnValue = true;
			}
			return bReturnValue;		
		}
		/// <summary>
		/// Handles one LSN auto-detection reply: the detected sensors and other sub-nodes are added
		/// under the module in the view, and the module leaves the pending list.
		/// </summary>
		private void ProcessAutoDetectionMessages(string sMessageType, 
												  CTreeNode oLSNModule,
												  ArrayList oWarnings)
									              
		{
			//respond to the call of the Auto Detection Message
			//PROCESS THE LSNMODULE NODE AND ADD THE SENSORS TO TH NODE.

			//NOW ADD ALL THE SENSORS AND OTHER NODES TO THE VIEW
			ProcessTempTree(oLSNModule.m_oSubNodes, oLSNModule.LinkedTreeNode); //ONLY THE MODULES ARE ADDED TO THE TREENODE
			((CAutoDectectionClassState)oLSNModule.GetValueOfKey(CommunicationStateObject)).AutoDetectionOver = true;
			((CAutoDectectionClassState)oLSNModule.GetValueOfKey(CommunicationStateObject)).MessageToBeCancelled = false;
			m_oAllLSNModules.Remove(oLSNModule);
			AddErrorsWarnings(sMessageType, oLSNModule, oWarnings);
			return;
		}


		/// <summary>
		/// Builds a status tab for another LSN module by copying the labels and text boxes of the
		/// template tab, including their positions, sizes and enabled state. Each text box keeps
		/// its Tag so OnProcess can still map it to a byte index, and the new tab becomes the
		/// current one.
		/// </summary>
		private void CreateStatusTab(CTreeNode oNodeInQuestion)
		{
			// read below to know the logic
			int		   iInnerLoopCounter		   = 0;
			TabPage    oNewTabPage				   = new TabPage(oNodeInQuestion.m_sDisplayName);
			
			for (iInnerLoopCounter=0; iInnerLoopCounter<m_otabpage_LSNStatus.Controls.Count; iInnerLoopCounter++)
			{
				Control oControlVIABase = m_otabpage_LSNStatus.Controls[iInnerLoopCounter];
				Control oControlToCreate= null;   
				//LABEL
				if (oControlVIABase.ToString().StartsWith("System.Windows.Forms.Label"))
				{
					oControlToCreate = new Label();
					oControlToCreate.Text = oControlVIABase.Text;
				}
				else if (oControlVIABase.ToString().StartsWith("System.Windows.Forms.TextBox"))
				{
					oControlToCreate = new TextBox();
					oControlToCreate.Tag = oControlVIABase.Tag;
					((TextBox)oControlToCreate).ReadOnly = ((TextBox)oControlVIABase).ReadOnly;
				}
				if (oControlToCreate!=null)
				{
					oControlToCreate.Location = new Point(oControlVIABase.Location.X,oControlVIABase.Location.Y);
					oControlToCreate.Size = new Size(oControlVIABase.Size.Width,oControlVIABase.Size.Height);
					oControlToCreate.Enabled=oControlVIABase.Enabled;
					oControlToCreate.Visible = true;
					oNewTabPage.Controls.Add(oControlToCreate);
				}
			}
			m_oLSNAutoDetection.TabPages.Add(oNewTabPage);
			this.m_oLSNAutoDetection.Invalidate(true);
			m_oLSNAutoDetection.SelectedTab = oNewTabPage;
			m_oCurrentTabPageInUse =oNewTabPage;
			// The Tag lets ProcessTempTree find and rename this tab after the module's display
			// name changes.
			oNewTabPage.Tag = oNodeInQuestion;
			/*
			 * What this function does, is it uses the pageTab status and
			 * creates a new tab control for the bus being processed.
			 */ 
		}
		/// <summary>
		/// Starts LSN auto-detection for the head of m_oAllLSNModules. The first module reuses the
		/// template tab and later ones get new tabs, so each bus keeps its own progress display.
		/// </summary>
		private bool SendAutoDetectionMessages()
		{
			bool	      bReturnValue			    = false;
			
			if (m_oAllLSNModules.Count>0)
			{
				// get the next one fromt the list
				CTreeNode oLSNBeingProcessed	    = null;
                byte      iMessageNumber            =0;
				oLSNBeingProcessed					= (CTreeNode)m_oAllLSNModules[0];
					
				//change the present operation
				m_oMainOperationBeingPerformed.Text     = m_oEnv.GetResource(RES_TESTING_BUS)+ " ("+ oLSNBeingProcessed.ToString() +")";
				m_oCurrentlyProcessing.Text             = oLSNBeingProcessed.m_sDisplayName;
				// Enabling the progress group fires its EnabledChanged handler, which shows the
				// tab control; OnProcess only writes progress while this group is enabled.
				m_oAutoDetectionProgress.Enabled        = true;
				//if this is the firstTime
				if (m_oCurrentTabPageInUse==null)
				{
					// this is the first tab page...so we just need to take this and rename it
					m_oCurrentTabPageInUse					= m_otabpage_LSNStatus;
					m_oCurrentTabPageInUse.Text				= oLSNBeingProcessed.m_sDisplayName;
					m_oCurrentTabPageInUse.Tag				= oLSNBeingProcessed;
				}
				else
				{
					this.CreateStatusTab(oLSNBeingProcessed);
				}
				
				//Set the appropriate delegates and send the message
				this.AutoDetectionMessageProcessor.OnProcessDelegate  = new CCommunicationDelegates.OnProcessing(ExternalOnProcess);
				this.AutoDetectionMessageProcessor.OnErrorDelegate    = new CCommunicationDelegates.OnError(ExternalOnError);
				this.AutoDetectionMessageProcessor.OnSuccessDelegate  = new CCommunicationDelegates.OnSuccess(ExternalOnSuccess);
				this.AutoDetectionMessageProcessor.StoreCommunicationErrors = true;
				this.AutoDetectionMessageProcessor.SilentMode         = true;
				this.AutoDetectionMessageProcessor.SendLSNAutodetectionMsg(oLSNBeingProcessed,ref iMessageNumber);
				((CAutoDectectionClassState)oLSNBeingProcessed.GetValueOfKey(CommunicationStateObject)).MessageNumber       = iMessageNumber;
				((CAutoDectectionClassState)oLSNBeingProcessed.GetValueOfKey(CommunicationStateObject)).MessageToBeCancelled = true;
				bReturnValue = true;
			}
			return bReturnValue;		
		}

		/// <summary>
		/// Moves the single green LED one step along the cycle 1, 2, 3, 4, 1. After completion all
		/// four are green, so the next call takes the first branch and leaves only LED 2 green. If
		/// none is green nothing changes.
		/// </summary>
		private void UpdateLeds()
		{
			if (m_oREDLED1.BackColor==Color.Green)
			{
				m_oREDLED1.BackColor=Color.Red;
				m_oREDLED2.BackColor=Color.Green;
				m_oREDLED3.BackColor=Color.Red;
				m_oREDLED4.BackColor=Color.Red;
			}
			else if (m_oREDLED2.BackColor==Color.Green)
			{
				m_oREDLED1.BackColor=Color.Red;
				m_oREDLED2.BackColor=Color.Red;
				m_oREDLED3.BackColor=Color.Green;
				m_oREDLED4.BackColor=Color.Red;
			}
			else if (m_oREDLED3.BackColor==Color.Green)
			{
				m_oREDLED1.BackColor=Color.Red;
				m_oREDLED2.BackColor=Color.Red;
				m_oREDLED3.BackColor=Color.Red;
				m_oREDLED4.BackColor=Color.Green;
			}
			else if (m_oREDLED4.BackColor==Color.Green)
			{
				m_oREDLED1.BackColor=Color.Green;
				m_oREDLED2.BackColor=Color.Red;
				m_oREDLED3.BackColor=Color.Red;
				m_oREDLED4.BackColor=Color.Red;
			}
		}

		/// <summary>
		/// Any progress report counts as activity and restarts the countdown.
		/// </summary>
		protected virtual void OnProcess(CMessageProcessor oMessageProcessor, object oData)
		{
			UpdateLeds();
			ResetTimeOut();
			if (oData!=null)
			{
				if (oMessageProcessor.MessageType.MessageType==MSG_LSN_AUTODETECTION)
				{
					// we need to update the auto-detection groupbox only of the 
					//autodetection group is enabled
					if (m_oAutoDetectionProgress.Enabled && m_oCurrentTabPageInUse!=null)
					{
  						int iInnerLoopCounter = 0;
						try
						{
							int							iPropertyIndex = 0;
							Byte[]						aMessageToBeSent=null;
							aMessageToBeSent							= (Byte[])oData;
							for (iInnerLoopCounter=0; iInnerLoopCounter<m_oCurrentTabPageInUse.Controls.Count; iInnerLoopCounter++)
							{
								if (((Control)m_oCurrentTabPageInUse.Controls[iInnerLoopCounter]) is TextBox)
								{
									// now from the aMessageToBeSent we need to take the value that is pertinent to that textbox 
									// for that we use the TAG property that stored us the index
									// this is a try catch as some texbboxes might not have a tag String
									try
									{
										iPropertyIndex = 0; 
										TextBox oTextBoxInQuestion = (TextBox)(m_oCurrentTabPageInUse.Controls[iInnerLoopCounter]);
										// A missing Tag or an index beyond the array throws, and
										// the inner catch skips only that text box.
										iPropertyIndex = CBasicHelperClass.ConvertToInt(oTextBoxInQuestion.Tag.ToString());
										if (aMessageToBeSent[iPropertyIndex]>=0)
										{
											oTextBoxInQuestion.Text = m_oHelperClass.SafeTrim(aMessageToBeSent[iPropertyIndex].ToString());
										}
									}
									catch(Exception )
									{
									}
								}
							}
							m_oAutoDetectionProgress.Invalidate(true);
						}
						catch(Exception )
						{
						}
					}
				}
			}
			this.Refresh();
			return;
		}

		/// <summary>
		/// Handles a finished message and decides the next one. oData is an object array: index 0
		/// is the completion status, 1 the node, 2 the topology node list, warnings or passport
		/// depending on the message, and 3 the warnings for LSN replies. With null data the status
		/// stays Fatal and the node stays null.
		/// </summary>
		protected virtual void OnSuccess(CMessageProcessor oMessageProcessor, object oData)
		{
			bool												bSendOtherMessage			    = false;
			ArrayList											oWarningsArrayList			    = null;
			MessageProcessorCompletionStatus					eCompletionStatus				= 
				                                                                                                 MessageProcessorCompletionStatus.Fatal;
			CTreeNode											oNodeInQuestion			 = null;
			object[]											aOnSuccessPassedParams			= null;
			UpdateLeds();
			if (oData!=null)
			{
				aOnSuccessPassedParams			= (object[])oData;
				eCompletionStatus				= (MessageProcessorCompletionStatus)aOnSuccessPassedParams[0];
				oNodeInQuestion			        = (CTreeNode)aOnSuccessPassedParams[1];
				try
				{
					oWarningsArrayList				= (ArrayList)aOnSuccessPassedParams[2];
				}
				catch(Exception)
				{
					oWarningsArrayList			= null;
				}
			}
			// The countdown is frozen until the end of this method.
			m_bDoNotTimeOut = true;
			if (oMessageProcessor.MessageType.MessageType==MSG_GET_TOPOLOGY)
			{
				m_oMainOperationProgressBar.Increment(1);
				// A fatal topology reply ends the session with the hardware-not-found message.
				if (eCompletionStatus==MessageProcessorCompletionStatus.Fatal)
				{
					StopTimer();
					CMessageBox.Show(m_oEnv.GetResource(RES_FIND_HARDWARE_FAIL), m_oEnv.m_sGeneralCaption);
					this.Close();
				}
				else
				{
					// Element 2 of a topology reply is the list of root nodes; adding them also
					// queues every panel for the module list stage.
					this.ProcessTempTree(oWarningsArrayList, null);
					m_oReceivedConfiguration.Nodes[0].Expand();
					// Topology-only mode sends nothing more, so the completion branch below runs.
					if (!m_bTopologyOnly)
					{
						m_oMainOperationProgressBar.Maximum = m_oAllPanels.Count;
						m_oMainOperationProgressBar.Value   = 0;
						if (m_bFullAutoDetection||m_bGetModuleList)
						{
							bSendOtherMessage = this.SendModuleListMessages();
						}
					}
				}
			}
			else if (oMessageProcessor.MessageType.MessageType==MSG_GET_MODULE_LIST)
			{
				m_oMainOperationProgressBar.Increment(1);
				// The processor's collected errors replace element 2 as the warnings list.
				oWarningsArrayList=((CSilentModeMsgProcessor)(oMessageProcessor)).ErrorMessages;
				this.ProcessGetModuleListMessage(oMessageProcessor.ToString(), oNodeInQuestion, oWarningsArrayList);
				oNodeInQuestion.LinkedTreeNode.Expand();
				bSendOtherMessage = SendModuleListMessages();
				// When no panels remain, full and module-list modes both go on to the passport
				// stage.
				if ( ((m_bFullAutoDetection)||(m_bGetModuleList)) && (!bSendOtherMessage))
				{
					m_oMainOperationProgressBar.Maximum = m_oAllModules.Count;
					m_oMainOperationProgressBar.Value   = 0;
					bSendOtherMessage = SendGetModulePassportMessages();
				}
			}
			else if (oMessageProcessor.MessageType.MessageType==MSG_GET_MODULE_PASSPORT)
			{
				m_oMainOperationProgressBar.Increment(1);
				oWarningsArrayList=((CSilentModeMsgProcessor)(oMessageProcessor)).ErrorMessages;
				this.ProcessGetModulePassportMessage(oMessageProcessor.ToString(), oNodeInQuestion, oWarningsArrayList);
				// Only a non-fatal reply carries a passport, so the check against the node is
				// skipped otherwise.
				if (eCompletionStatus!=MessageProcessorCompletionStatus.Fatal)
				{
					CModuleTypes oModuleList = CModuleTypes.GetModuleList();
					CAutoDectectionClassState oNodeClassState =null;
					oNodeClassState = (CAutoDectectionClassState)oNodeInQuestion.GetValueOfKey(CommunicationStateObject);
					oNodeClassState.Passport = (CPassport)aOnSuccessPassedParams[2];
					// The module is accepted only when the node name registered for the passport's
					// type equals this node's name; otherwise a wrong-module warning is filed
					// under its panel.
					if (oModuleList.GetModuleNodeName((int)oNodeClassState.Passport.m_iType)==oNodeInQuestion.GetNodeName())
					{
						m_oModulesWithPassport.Add(oNodeInQuestion);
					}
					else
					{
						ArrayList oList = new ArrayList();
						oList.Add(m_oEnv.GetResource(RES_WRONG_MODULE_ID));
						this.AddErrorsWarnings(oMessageProcessor.ToString(),oNodeInQuestion, oList);
						oList.Clear();
						oList=null;
					}
				}
				bSendOtherMessage = SendGetModulePassportMessages();
				// Only full mode goes on from passports to LSN auto-detection; module-list mode
				// and special passport mode end here.
				if (m_bFullAutoDetection && (!bSendOtherMessage))
				{
					m_oMainOperationProgressBar.Maximum = m_oAllLSNModules.Count;
					m_oMainOperationProgressBar.Value   = 0;
					bSendOtherMessage = SendAutoDetectionMessages();
				}
			}
			else if (oMessageProcessor.MessageType.MessageType==MSG_LSN_AUTODETECTION)
			{
				m_oMainOperationProgressBar.Increment(1);
				try
				{
					// LSN replies may carry their warnings at index 3; if not, the processor's
					// collected errors are used.
					oWarningsArrayList=(ArrayList)aOnSuccessPassedParams[3];
				}
				catch(Exception)
				{
					oWarningsArrayList=((CSilentModeMsgProcessor)(oMessageProcessor)).ErrorMessages;
				}
				this.ProcessAutoDetectionMessages(oMessageProcessor.ToString(), oNodeInQuestion, oWarningsArrayList);
				oNodeInQuestion.LinkedTreeNode.Expand();
				bSendOtherMessage = SendAutoDetectionMessages();
			}
			// When another message went out, the countdown restarts; otherwise the whole chain is
			// complete.
			if (bSendOtherMessage)
			{
				ResetTimeOut();
			}
			else
			{
				m_oREDLED1.BackColor=Color.Green;
				m_oREDLED2.BackColor=Color.Green;
				m_oREDLED3.BackColor=Color.Green;
				m_oREDLED4.BackColor=Color.Green;
				m_oCurrentlyProcessing.Text = "";
				m_oMainOperationBeingPerformed.Text = m_oEnv.GetResource(RES_COMPLETE_TEXT);
				// Increment clamps at Maximum, so adding Maximum always fills the bar: with
				// Maximum 3 and Value 1 the bar ends at 3.
				m_oMainOperationProgressBar.Increment(m_oMainOperationProgressBar.Maximum);
				StopTimer();
				// enable the dialog buttons once the total transfer is 
				// completed
				if (m_oAutoNumber.Visible)
				{
					m_oAutoNumber.Enabled = true;
				}
				m_oOk.Enabled = true;
				m_oRestart.Enabled = true;

				if (m_oModulesWithPassport.Count>0)
				{
					m_oPassports.Enabled = true;
					if (m_bSpecialModulePassportHandling)
					{
						// In special passport mode the passport dialog opens by itself once at
						// least one passport matched.
						m_oPassports.PerformClick();
					}
				}
			} 
			this.Refresh();
			m_bDoNotTimeOut  = false;
		}
		
		/// <summary>
		/// Marshals processor errors to OnError in the same way ExternalOnSuccess does.
		/// </summary>
		public virtual void ExternalOnError(CMessageProcessor oMessageProcessor, byte oErrorCode, object oData)
		{
			try
			{
				if (m_oOnError!=null)
				{
					this.EndInvoke(
						this.BeginInvoke(m_oOnError,new object[] {oMessageProcessor,oErrorCode,oData}));
				}
			}
			catch(Exception)
			{
			}
		}
		

		/// <summary>
		/// This method is the on error case of the communication.
		/// It stops the timer and closes the form.
		/// </summary>
		/// <param name="oMessageProcessor"></param>
		/// <param name="oErrorCode"></param>
		/// <param name="oData"></param>
		public virtual void OnError(CMessageProcessor oMessageProcessor, 
									byte oErrorCode, 
									object oData)
		{
			// Any communication error ends the session; closing then runs the Closing handler,
			// which cancels outstanding messages.
			StopTimer();
			this.Close();
		}
		#endregion

		#region ADD OR REMOVE PANEL FROM OLD NODE/NEW NODE
		/// <summary>
		/// Copies a detected device and its whole subtree under oBelow in the main tree, running
		/// the dependency steps for each node. It recurses for every sub-node, so the copies are
		/// built top-down.
		/// </summary>
		private void AddDeviceToLSNModule(CTreeNode oBelow, CTreeNode oToAdd)
		{
			int							iLoopCounter			= 0;
			// The copy is attached to oBelow first so the dependency calls can see its context.
			CTreeNode					oToBeAdded			    = new CTreeNode(oToAdd, false);
			string						sAutoIncrementProperty	= m_oEnv.GetResource(RES_DEVICE_AUTOINCREMENT);
			string                      sAutoIncrement			= null;
			bool						bShouldCheckAutoNum		= m_oAutoNumber.Checked;
			oToBeAdded.m_oParent = oBelow;
			//TO TAKE CARE OF PROPER COPY WITH AUTOINCR IN SENSOR,ACTUATOR & LSN_BUS
			if (oToBeAdded.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors) ||
				(oToBeAdded.m_oDefaultNode.IsType(SENSOR_CHILD_NODE_TYPE))
				||oToBeAdded.GetNodeName()==CMagicPanelNodeNames.LsnBus)
			{
				// Auto-increment dependencies run only for sensors, sensor child nodes and LSN
				// buses; other nodes set the flag so they are skipped during addition.
				DependencyManager.m_bLeaveOutAutoIncrDependency = false;
				if (oToBeAdded.GetNodeName() == CMagicPanelNodeNames.LsnBus)
				{
					// The detected auto-increment value is saved here and written back after
					// OnBeforeAddition, which may change it.
					sAutoIncrement						=  
						oToAdd.GetPropertyValue(sAutoIncrementProperty);
				}
				else if (oToBeAdded.m_oDefaultNode.IsType(SENSOR_CHILD_NODE_TYPE))
				{
					sAutoIncrement						=  
						oToAdd.GetPropertyValue(sAutoIncrementProperty);
				}
			}
			else
			{
				DependencyManager.m_bLeaveOutAutoIncrDependency =true;
			}
				
			// With auto-numbering on, an LSN NAC zone takes the default sub-address of its node
			// type instead of the detected one.
			if(bShouldCheckAutoNum && oToBeAdded.GetNodeName() == CMagicPanelNodeNames.LsnNacZone)
			{
				CPropertyModifiers oSubAddressModifier = 
					oToBeAdded.m_oDefaultNode.GetDefaultPropertyModifier(m_sSubAddress);
				if(oSubAddressModifier != null)
				{
					oToBeAdded.SetPropertyValue(m_sSubAddress,oSubAddressModifier.DefaultValue);
				}
			}
			DependencyManager.OnBeforeAddition(oToBeAdded);
			if (oToBeAdded.GetNodeName()==CMagicPanelNodeNames.LsnBus)
			{
				oToBeAdded.SetPropertyValue(sAutoIncrementProperty,
															   sAutoIncrement);
			}
			else if (oToBeAdded.m_oDefaultNode.IsType(SENSOR_CHILD_NODE_TYPE) &&
				sAutoIncrement!=General.PropertyNotFound)
			{
				oToBeAdded.SetPropertyValue(sAutoIncrementProperty,
															   sAutoIncrement);
			}
			// Non-bus devices keep their detected index, while an LSN bus is appended after the
			// existing sub-nodes.
			if (oToAdd.GetNodeName()!=CMagicPanelNodeNames.LsnBus)
			{
				m_oHelperClass.AddNode(oBelow, oToBeAdded, oToAdd.m_iIndex);
			}
			else
			{
				m_oHelperClass.AddNode(oBelow, oToBeAdded, oBelow.m_iNoOfSubNodes);
			}
			m_oHelperClass.AddToTree(oBelow.LinkedTreeNode, oToBeAdded, oToBeAdded.m_iIndex);
			DependencyManager.OnAddition(oToBeAdded, oToBeAdded.LinkedTreeNode);																	
			// The flag is cleared before OnAfterAddition, so that step always runs with
			// auto-increment dependencies included.
			DependencyManager.m_bLeaveOutAutoIncrDependency = false;
			DependencyManager.OnAfterAddition(oToBeAdded, oToBeAdded.LinkedTreeNode, DragDropEffects.None);
			// A RELAY_PORT_RLHVI copy takes the detected COM_CMD_CTRL value after the dependency
			// steps have run.
			if (oToBeAdded.GetNodeName()=="RELAY_PORT_RLHVI")
			{   
				string COM_CMD_CTRL=m_oEnv.GetResource(RES_COM_CMD_CTRL);
				oToBeAdded.SetPropertyValue(COM_CMD_CTRL,
					oToAdd.GetPropertyValue(COM_CMD_CTRL));
			}


			// With auto-numbering off, sensors and sensor children get SI number and sub-address
			// "0". The previous values are collected first so OnUpdateOfProperties can react to
			// the change.
			if ((!bShouldCheckAutoNum))
			{
				if ((oToBeAdded.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllSensors)||
					(oToBeAdded.m_oDefaultNode.IsType(SENSOR_CHILD_NODE_TYPE)))
					)
				{
					ArrayList oOld   = new ArrayList();
					ArrayList oNew   = new ArrayList();
					oToBeAdded.CopyAllProperties(oOld,oNew);
					oToBeAdded.SetPropertyValue(m_sSiNumber,"0");
					oToBeAdded.SetPropertyValue(m_sSubAddress,"0");
					DependencyManager.OnUpdateOfProperties(oToBeAdded,oToBeAdded.LinkedTreeNode,oOld);
				}
			}




			// The environment's node count grows by one for every copied node, including each
			// recursive call.
			m_oEnv.m_iNoOfNodes++;

			// Hidden sub-nodes are copied as invisible nodes before the visible sub-nodes are
			// added.
			if(oToAdd.m_oNonVisibleSubNodes != null && oToAdd.m_oNonVisibleSubNodes.Count > 0)
			{
				CTreeNode oTemp;
				foreach(CTreeNode oNode in oToAdd.m_oNonVisibleSubNodes)
				{
					oTemp = new CTreeNode(oNode);
					oTemp.Visible = false;
					oToBeAdded.AddNode(oTemp);
					
				}
			}
			for (iLoopCounter=0; (iLoopCounter<oToAdd.m_iNoOfSubNodes); iLoopCounter= iLoopCounter+1)
			{
				AddDeviceToLSNModule(oToBeAdded, oToAdd.GetNode(iLoopCounter));
			}
			// UPDATING TAP-INFORMATION IMPLEMENTATION
			if (oToBeAdded.GetNodeName()=="RLHVI")
			{   
				// For an RLHVI with auto-numbering, the first child is checked for the HVAC type.
				// If it matches, it gets the first free SI number among matching nodes under the
				// panel, and the second child copies every property except the auto-increment one.
				if (bShouldCheckAutoNum)
				{
					int iLoopCounterLocal=0;
					CTreeNode oNodeOne              = oToBeAdded.GetNode(0);
					CTreeNode oNodeTwo              = oToBeAdded.GetNode(1);
					string sRlhviType				= m_oEnv.GetResource(RES_COM_CMD_CTRL);
					string sSILabel					= m_oEnv.GetResource(RES_SI_NUMBER);
					//ModularAndIntegrated
					if (oNodeOne!=null && m_oHelperClass.GetSaveValue(sRlhviType, oNodeOne)==
						RLHVI_TYPE_HVAC)
					{
						int iPropertyPosition = 0;
						ArrayList oOld   = new ArrayList();
						ArrayList oNew   = new ArrayList();
						ArrayList oSearch= new ArrayList();
						CTreeNode oPanel = null;
						// The position of the auto-increment property is the one property the
						// second child does not copy.
						iPropertyPosition = oNodeOne.GetPropertyPosition(m_oEnv.GetResource(RES_DEVICE_AUTOINCREMENT));

						oPanel = m_oHelperClass.SetSelectedTreeNode(oToBeAdded , CMagicPanelNodeNames.Panel , true);

						oOld.Clear();
						oNew.Clear();
						oSearch.Clear();

						m_oHelperClass.SearchForNode(false, 
							                         true,
													 false,
													 null,
													 oSearch,
													 oPanel,
													 new string[]{sRlhviType},
													 new string[]{RLHVI_TYPE_HVAC});
					
						oNodeOne.CopyAllProperties(oOld,oNew);

						// Picks the first SI value not already used by the nodes found in oSearch,
						// within the bounds passed.
						m_oHelperClass.FillUpWithFirstAvailable(oNodeOne,oSearch,sSILabel,60000,1);
					

						DependencyManager.OnUpdateOfProperties(oNodeOne, oNodeOne.LinkedTreeNode,oOld);
						oOld.Clear();
						oNew.Clear();
						oSearch.Clear();

						for(iLoopCounterLocal=0;iLoopCounterLocal<oNodeOne.m_iNoOfProperties;iLoopCounterLocal++)
						{
							if (iPropertyPosition!=iLoopCounterLocal)
							{
								oNodeTwo.SetPropertyValue(iLoopCounterLocal , 
									oNodeOne.GetPropertyValue(iLoopCounterLocal));
							}
						}
						// The second child is excluded from validation checks.
						oNodeTwo.IncludeNodeInAllValidationChecks
							                        = false;
						DependencyManager.UpdateDisplayNameOfNode(oNodeTwo , oNodeTwo.LinkedTreeNode);
					}


				}
			}

		}
		
		
		/// <summary>
		/// Looks for an old module with the same unique id and node name. A match is removed from
		/// oOldModuleList and returned; with no match the new module itself comes back, and the
		/// caller uses that identity to mean "not found".
		/// </summary>
		private CTreeNode CheckAgainstOldModule(CTreeNode oNewModule, 
												ArrayList  oOldModuleList)
		{
			string CNet_ID        = m_oEnv.GetResource(RES_UNIQUE_ID);
			string Net_ID         = oNewModule.GetPropertyValue(CNet_ID);
			int    iLoopCounter   = 0;
			CTreeNode oModuleFound= oNewModule;
			for (iLoopCounter=0; iLoopCounter<oOldModuleList.Count; iLoopCounter++)
			{
				CTreeNode oOldEntity    = (CTreeNode)oOldModuleList[iLoopCounter];
				if (oOldEntity.IsEqualTo(CNet_ID, Net_ID, true) &&
					oOldEntity.GetNodeName()==oNewModule.GetNodeName())
				{
					oOldModuleList.Remove(oOldEntity);
					oModuleFound=oOldEntity;
					break;
				}
			}
			return oModuleFound;
		}
		
		/// <summary>
		/// Merges the modules detected under the temporary panel into the main panel. Matching old
		/// modules are reused and the others are created, and old modules left unmatched are
		/// deleted. Redundant LSN module pairs are then reconciled.
		/// </summary>
		private void AddModuleToMainTree(CTreeNode oMainPanelNode, CTreeNode oPanelNodeInTempTreeView)
		{
			int						        iLoopCounter					= 0;
			CTreeNode						oNewAddedNode					= null;
			CAddition						oAddition						= (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
			CDeletion						oDeletion						= (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
			CGenericNodeControl				oNodeControl					= (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
			ArrayList						oMainTreeViewModules			= new ArrayList();
			ArrayList						oAutoDetectedModules			= new ArrayList();
			CLSNDependency					LSNDependencyObj				= null;
			
			
			//1. populate node 1 with the curent modules in the Main Tree based on the required node
			oMainTreeViewModules.Clear();
			m_oHelperClass.GetAllOfSpecificType(oMainTreeViewModules, oMainPanelNode, CMagicPanelNodeNames.AllPanelModules, false);
			
			//2. populate node2 with the auto-detected modules based upon the main panel
			oAutoDetectedModules.Clear();
			for (iLoopCounter = 0; (iLoopCounter < oPanelNodeInTempTreeView.m_iNoOfSubNodes); iLoopCounter= iLoopCounter+1)
			{
				oAutoDetectedModules.Add(oPanelNodeInTempTreeView.GetNode(iLoopCounter));  
			}
			
			//3. for all the entries in the AutoDetectedPanel node...see if that node is there...
			// in the MainTreeViewNode MainPanelNode. If YES...reuse it.
			// (i.e) the following items are the same
			//       Node Name
			//		 Net_ID
			// otherwise add the module to the main tree
			// send this new module to be processed by the LSNModuleDependency
			while(oAutoDetectedModules.Count>0)
			{
				// The insert position starts at 0 for each module and is then adjusted by
				// AdjustInsertPosition.
				int					iLoopCounterLocalA				= 0;
				CTreeNode			oNodeInTemporaryTree			= null;
				string              sComAdr                         = m_oEnv.GetResource(RES_COM_ADR);
				string              sComType                        = m_oEnv.GetResource(RES_COM_TYPE);
				string              sComNumber                      = m_oEnv.GetResource(RES_COM_NUMBER);
				bool				bNodeAddedNow		            = false;
				oNodeInTemporaryTree				                = (CTreeNode)oAutoDetectedModules[0];
				oNewAddedNode										= CheckAgainstOldModule(oNodeInTemporaryTree, oMainTreeViewModules);
				// Same reference means CheckAgainstOldModule found no match, so a new main-tree
				// node is created; a different reference means an old module is reused.
				if(oNewAddedNode == oNodeInTemporaryTree) //if pointing to the same memory -- NewNode needs to be created.
				{
					oNewAddedNode = new CTreeNode(oNodeInTemporaryTree,false);
					oNewAddedNode.m_oParent				= oMainPanelNode; 
					bNodeAddedNow						= true;
					// Auto-increment dependencies are skipped while the new module is added and
					// turned back on before its sub-nodes are added.
					DependencyManager.m_bLeaveOutAutoIncrDependency = true;
					DependencyManager.OnBeforeAddition(oNewAddedNode);
					iLoopCounterLocalA = oAddition.AdjustInsertPosition(iLoopCounterLocalA , true , oMainPanelNode , oNewAddedNode,true,DragDropEffects.None);            
					m_oHelperClass.AddNode(oMainPanelNode, oNewAddedNode, iLoopCounterLocalA);
					m_oHelperClass.AddToTree(oMainPanelNode.LinkedTreeNode,oNewAddedNode,iLoopCounterLocalA);
					m_oEnv.m_iNoOfNodes++;
					DependencyManager.OnAddition(oNewAddedNode,oNewAddedNode.LinkedTreeNode);
					DependencyManager.m_bLeaveOutAutoIncrDependency = false;
					oAddition.AddSubNodes(oNewAddedNode, oNewAddedNode.LinkedTreeNode);
						
					#region NAC Updation
					// NAC modules and ENOT modules get their own after-addition step, and any
					// failure there is ignored.
					if (oNewAddedNode.GetNodeName()==CMagicPanelNodeNames.NAC_Module)
					{
						try
						{
							CNacModuleDependency oNacModuleDependency = (CNacModuleDependency)m_oDependencyManager.GetDependencyObject(CMagicPanelNodeNames.NAC_Module);
							oNacModuleDependency.OnAfterAddition(oNewAddedNode, oNewAddedNode.LinkedTreeNode , DragDropEffects.None);
						}
						catch(Exception )
						{
						}
					}
					#endregion
					#region ENOT Updation
					if (oNewAddedNode.GetNodeName()=="ENOT")
					{
						try
						{
							CENOTModuleDependency oENOTModuleDependency = (CENOTModuleDependency)m_oDependencyManager.GetDependencyObject("ENOT");
							oENOTModuleDependency.OnAfterAddition(oNewAddedNode, oNewAddedNode.LinkedTreeNode, DragDropEffects.None);
						}
						catch(Exception )
						{
						}
					}
					#endregion
				}
				else
				{
					// the node is identified and is being reused...do not make copies of the sensors.
					// just take over the communication address that was discovered
					oNewAddedNode.SetPropertyValue(sComAdr , oNodeInTemporaryTree.GetPropertyValue(sComAdr));
					// A reused LSN module also takes the detected communication type and number.
					if(oNewAddedNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules))
					{
						// these properties don't satisfy any dependency functions...
						// but need to be guarded in the add properties function call.
						oNewAddedNode.SetPropertyValue(sComType , oNodeInTemporaryTree.GetPropertyValue(sComType));
						oNewAddedNode.SetPropertyValue(sComNumber , oNodeInTemporaryTree.GetPropertyValue(sComNumber));
					}
					bNodeAddedNow = false;
				}
				if (oNewAddedNode.m_oDefaultNode.IsType(CMagicPanelNodeNames.AllLSNModules))
				{
					bool		bAssignComAdrCommand				= true;
					LSNDependencyObj								= (CLSNDependency)m_oDependencyManager.GetDependencyObject(oNewAddedNode.GetNodeName());
					// Sub-nodes are copied only when the module has no master module and devices
					// were detected under it.
					if (LSNDependencyObj.GetMasterModule(oNewAddedNode)!=null)
					{
						bAssignComAdrCommand						= false;
					}
					if (oNodeInTemporaryTree.m_iNoOfSubNodes>0)
					{
						if (bAssignComAdrCommand)
						{
							string sAutoIncrement                = null;
							CTreeNode oLsnBus					= null;
							// GetNode by name returns one LSN bus at a time, so the loop repeats
							// until none are left. A module created in this pass is cleaned
							// through the deletion object, a reused one through node control.
							while(true)
							{
								oLsnBus							= oNewAddedNode.GetNode(CMagicPanelNodeNames.LsnBus);
								if (oLsnBus==null)
								{
									break;
								}
								if (bNodeAddedNow)
								{
									oDeletion.DeleteNode(oLsnBus, oLsnBus.LinkedTreeNode);
								}
								else
								{
									oNodeControl.DeleteNode(oLsnBus);
								}
							}
							//BEFORE ADDDEVICETORLSNMODULE
							m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency,
								                GeneralEnums.DoNotExecuteComAdrDependency);
							//BEFORE ADDDEVICETORLSNMODULE
							for (iLoopCounterLocalA=0; iLoopCounterLocalA<oNodeInTemporaryTree.m_iNoOfSubNodes; iLoopCounterLocalA= iLoopCounterLocalA+1)
							{
								AddDeviceToLSNModule(oNewAddedNode , oNodeInTemporaryTree.GetNode(iLoopCounterLocalA));
							}
							//AFTER ADDDEVICETORLSNMODULE
							m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
							//AFTER ADDDEVICETORLSNMODULE
							sAutoIncrement= oNodeInTemporaryTree.GetPropertyValue(m_oEnv.GetResource(RES_LSN_AUTOINCREMENT));
							oNewAddedNode.SetPropertyValue(m_oEnv.GetResource(RES_LSN_AUTOINCREMENT) , sAutoIncrement);
							// The value is read back from the main-tree node, so the check below
							// uses what was actually stored there.
							sAutoIncrement= oNewAddedNode.GetPropertyValue(m_oEnv.GetResource(RES_LSN_AUTOINCREMENT));
							// An empty value or one of "0" or "255" means no sensor is looked up.
							if (sAutoIncrement!=""&&
								sAutoIncrement!="0"&&  
								sAutoIncrement!="255")
							{
								// Auto Increment contains a sensor
								CTreeNode oSensorNode = null;
								oSensorNode = ((CMagicPanelSpecificHelperClass)m_oHelperClass).GetSensor(oNewAddedNode,m_oEnv.GetResource(RES_SENSOR_TYPE),sAutoIncrement);
								// The sensor's icon is changed to image 1 only when the module's
								// communication type equals T_Tap and its communication number
								// equals Loop.
								if(oSensorNode != null && oNewAddedNode.IsEqualTo(m_oEnv.GetResource(RES_COM_TYPE),T_Tap,true) && oNewAddedNode.IsEqualTo(m_oEnv.GetResource(RES_COM_NUMBER),Loop,true))
								{
									oSensorNode.LinkedTreeNode.ImageIndex = 1;
									oSensorNode.LinkedTreeNode.SelectedImageIndex = 1;
								}
							}
						}
					} 
				}
				// Removing the head advances the loop; the loop ends when every detected module
				// has been handled.
				oAutoDetectedModules.RemoveAt(0);
			}// grand loop of while
			// Old modules still in the list had no detected counterpart and are deleted from the
			// main tree.
			while(oMainTreeViewModules.Count>0)
			{
				oNodeControl.DeleteNode((CTreeNode)oMainTreeViewModules[0]);
				oMainTreeViewModules.RemoveAt(0);
			}
			oMainTreeViewModules.Clear();
			// The list is refilled with the LSN modules now under the panel, to reconcile
			// redundant pairs.
			m_oHelperClass.GetAllOfSpecificType(oMainTreeViewModules,oMainPanelNode,CMagicPanelNodeNames.AllLSNModules,false);
			while(oMainTreeViewModules.Count>0)
			{
				CTreeNode oTempNode=null;
				CTreeNode oTempNode1=null;
				oTempNode = (CTreeNode)oMainTreeViewModules[0];
				LSNDependencyObj								= (CLSNDependency)m_oDependencyManager.GetDependencyObject(oTempNode.GetNodeName());
				oTempNode1=LSNDependencyObj.GetRedundantModule(oTempNode);
				if(oTempNode1!=null)
				{
					ArrayList oSensorList = new ArrayList();
					// The partner is removed from the list so each pair is handled once.
					oMainTreeViewModules.Remove(oTempNode1);
					oSensorList.Clear();
					m_oHelperClass.GetAllOfSpecificType(oSensorList,oTempNode1,CMagicPanelNodeNames.AllSensors,true);
					// If the redundant module has sensors, both modules get a previous-id of "0".
					// Otherwise the redundant module is emptied and takes over the other module's
					// properties, while keeping its own unique id and recording the other's id as
					// previous-id.
					if(oSensorList.Count>0)
					{
						oTempNode.SetPropertyValue(m_oEnv.GetResource(RES_LSN_PREVIOUS_ID), "0");
						oTempNode1.SetPropertyValue(m_oEnv.GetResource(RES_LSN_PREVIOUS_ID), "0");
					}
					else
					{
						// the redundant module has no sensors, so it takes over
						// the properties of the module while keeping its own id
						int iLoop=0;
						int iJ=0;
						string sTemp="0";
						string sPreviousUniqueId=oTempNode.GetPropertyValue(m_oEnv.GetResource(RES_UNIQUE_ID));

						// Sub-nodes are deleted from the last index down so the remaining indexes
						// stay valid.
						for(iLoop=oTempNode1.m_iNoOfSubNodes-1;iLoop>=0;iLoop--)
						{
							oNodeControl.DeleteNode(oTempNode1.GetNode(iLoop));
						}
						sTemp=oTempNode1.GetPropertyValue(m_oEnv.GetResource(RES_UNIQUE_ID));
						for(iJ=0;iJ<oTempNode.m_iNoOfProperties;iJ++)
						{
							oTempNode1.SetPropertyValue(iJ,oTempNode.GetPropertyValue(iJ));
						}

						oTempNode1.SetPropertyValue(m_oEnv.GetResource(RES_UNIQUE_ID) , sTemp);
						oTempNode1.SetPropertyValue(m_oEnv.GetResource(RES_LSN_PREVIOUS_ID),sPreviousUniqueId);
						m_oDependencyManager.UpdateDisplayNameOfNode(oTempNode1 , oTempNode1.LinkedTreeNode);
					}
					oSensorList.Clear();
				}
				oMainTreeViewModules.Remove(oTempNode);
			}
		}

		#endregion

		/// <summary>
		/// This form uses the panel-specific helper; the OK handler casts m_oHelperClass to it to
		/// call GetSensor.
		/// </summary>
		protected override void CreateHelperClass()
		{
			m_oHelperClass			= new CMagicPanelSpecificHelperClass();
		}
		/// <summary>
		/// Applies the detected data to the main tree according to the mode, then closes the form.
		/// </summary>
		private void m_oOk_Click(object sender, System.EventArgs e)
		{
			// Based on the Other state objects we need to see where we add the
			// Modules from the Autodetection screen.
          
			CTreeNode							  oNetworkChosen   = null;
			
			m_oDisplayMessages		  = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);

			CDeletion oDeletion       = (CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject);
			CGenericNodeControl oNodeControl = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);

			if (m_bFullAutoDetection||m_bGetModuleList)
			{
				m_oDisplayMessages.DisplaySpecialMessage(0);
				// The first child of the first root in the temporary view is passed as the
				// temporary panel whose modules are merged.
				oNetworkChosen=(CTreeNode)m_oReceivedConfiguration.Nodes[0].Nodes[0].Tag;

				// just add the module that is there
				AddModuleToMainTree(m_oActualCTreeNode, oNetworkChosen);
				m_oEnv.m_bConfigFileChanged = true;
			}
			else if (m_bLSNAutoDetection)
			{
				#region LSN_AUT0_DETECTION
				int				iLoopCounter				= 0;
				int				iInnerLoopCounter			= 0;
				TreeNode		oTempNode					= null; 
				CTreeNode		oAutoDetectedProxiedTreeNode= null;
				CTreeNode		oTempTreeNodeInQuestion		= null;
				string          sComAdr                     = m_oEnv.GetResource(RES_COM_ADR);
				string          sComType                    = m_oEnv.GetResource(RES_COM_TYPE);
				string          sComNumber                  = m_oEnv.GetResource(RES_COM_NUMBER);
				m_oDisplayMessages.DisplaySpecialMessage(0);
				// we wont have any node that is a panel or module...they
				// have no  way to be doing this.
				for (iLoopCounter=0; iLoopCounter<m_oMainNodes.Count;
					iLoopCounter++)
				{
					oTempNode							    = m_oReceivedConfiguration.Nodes[0].Nodes[0].Nodes[iLoopCounter];
					oAutoDetectedProxiedTreeNode            = (CTreeNode)oTempNode.Tag;
					oTempTreeNodeInQuestion				    = (CTreeNode)m_oMainNodes[iLoopCounter];
					CTreeNode  oLsnBus                      = null;
					oTempTreeNodeInQuestion.SetPropertyValue(sComAdr,
						                                     oAutoDetectedProxiedTreeNode.GetPropertyValue(sComAdr));
					oTempTreeNodeInQuestion.SetPropertyValue(sComType,
															 oAutoDetectedProxiedTreeNode.GetPropertyValue(sComType));
					oTempTreeNodeInQuestion.SetPropertyValue(sComNumber,
															 oAutoDetectedProxiedTreeNode.GetPropertyValue(sComNumber));
					if (oAutoDetectedProxiedTreeNode.m_iNoOfSubNodes>0)
					{
						string sTemp        = null;
						iInnerLoopCounter   = 0;
						// The index advances only when the node there is not an LSN bus, because
						// deleting a bus shifts the next node into the same index.
						while(iInnerLoopCounter<oTempTreeNodeInQuestion.m_iNoOfSubNodes)
						{  //remove the busses if present
							oLsnBus             = oTempTreeNodeInQuestion.GetNode(iInnerLoopCounter);
							if(oLsnBus.GetNodeName() == CMagicPanelNodeNames.LsnBus)
								oNodeControl.DeleteNode(oLsnBus);
							else
								iInnerLoopCounter++;
						}
						//BEFORE ADDDEVICETORLSNMODULE
						m_oEnv.AttachObject(GeneralEnums.DoNotExecuteComAdrDependency,
							GeneralEnums.DoNotExecuteComAdrDependency);
						//BEFORE ADDDEVICETORLSNMODULE
						for (iInnerLoopCounter=0; iInnerLoopCounter<oAutoDetectedProxiedTreeNode.m_iNoOfSubNodes; iInnerLoopCounter= iInnerLoopCounter+1)
						{
							AddDeviceToLSNModule(oTempTreeNodeInQuestion , oAutoDetectedProxiedTreeNode.GetNode(iInnerLoopCounter));
						}
						sTemp				    = oAutoDetectedProxiedTreeNode.GetPropertyValue(m_oEnv.GetResource(RES_LSN_AUTOINCREMENT));
						oTempTreeNodeInQuestion.SetPropertyValue(m_oEnv.GetResource(RES_LSN_AUTOINCREMENT),sTemp);
						// The same auto-increment and tap icon rule as in AddModuleToMainTree is
						// applied to the original node.
						if (sTemp!=""&&sTemp!="0" && sTemp!="255")
						{
							CTreeNode oSensorNode = null;
							oSensorNode = ((CMagicPanelSpecificHelperClass)m_oHelperClass).GetSensor(oTempTreeNodeInQuestion,m_oEnv.GetResource(RES_SENSOR_TYPE),sTemp);
							if(oSensorNode != null && oTempTreeNodeInQuestion.IsEqualTo(m_oEnv.GetResource(RES_COM_TYPE),T_Tap,true) && oTempTreeNodeInQuestion.IsEqualTo(m_oEnv.GetResource(RES_COM_NUMBER),Loop,true))
							{
								oSensorNode.LinkedTreeNode.ImageIndex = 1;
								oSensorNode.LinkedTreeNode.SelectedImageIndex = 1;
							}
						}
						//AFTER ADDDEVICETORLSNMODULE
						m_oEnv.RemoveObject(GeneralEnums.DoNotExecuteComAdrDependency);
						//AFTER ADDDEVICETORLSNMODULE
					}
				}
				m_oEnv.m_bConfigFileChanged = true;
				#endregion
			}
			else if (m_bSpecialModulePassportHandling)
			{
				int							iLoopCounter				= 0;
				int						    iInnerLoopCounter			= 0;
				CTreeNode					oActualCtreeNode			= null;
				CTreeNode                   oModule                     = null;
				CPassport					oPassportInfo				= null;
				string						sNetId						= m_oEnv.GetResource(RES_UNIQUE_ID);
				string						sComAdr						= m_oEnv.GetResource(RES_COM_ADR);
				// Each matched module's passport CAN id becomes the communication address of the
				// main node with the same unique id.
				for (iLoopCounter=0; iLoopCounter<m_oModulesWithPassport.Count; iLoopCounter++)
				{
					iInnerLoopCounter  = 0;
					oActualCtreeNode   = null;
					oModule            = (CTreeNode)m_oModulesWithPassport[iLoopCounter];
					oPassportInfo      = ((CAutoDectectionClassState)(oModule.GetValueOfKey(CommunicationStateObject))).Passport;
					for (iInnerLoopCounter=0; iInnerLoopCounter<m_oMainNodes.Count; iInnerLoopCounter++)
					{
						oActualCtreeNode=(CTreeNode)(m_oMainNodes[iInnerLoopCounter]);
						if (oActualCtreeNode.IsEqualTo(sNetId , 
							oModule.GetPropertyValue(sNetId),true)
							&& oPassportInfo!=null)
						{
							oActualCtreeNode.SetPropertyValue(sComAdr , oPassportInfo.CANID);
							m_oEnv.m_bConfigFileChanged = true;
							// Since we are already going thru the list..we just go ahead and remove the node
							m_oMainNodes.Remove(oActualCtreeNode);
							break;
						}
					}
				}
			}
			// Close runs the Closing handler, which cancels outstanding messages and detaches
			// delegates.
			this.Close();
		}

		private void m_oCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void m_oPassports_Click(object sender, System.EventArgs e)
		{
			// Opens a modal dialog over the modules whose passports matched.
			CModulePassports oModulePassportsDisplay = new CModulePassports(m_oEnv,m_oModulesWithPassport,false);
			oModulePassportsDisplay.ShowDialog();
		}

		private void m_oAutoDetectionProgress_EnabledChanged(object sender, System.EventArgs e)
		{
			// The LSN tab control is visible only while the progress group is enabled.
			this.m_oLSNAutoDetection.Visible = this.m_oAutoDetectionProgress.Enabled;
		}

		/// <summary>
		/// Clears the temporary view, queues and status tabs, rebuilds the tree from the nodes
		/// saved by the first SetNodes call, and runs the load logic again, which restarts the
		/// countdown from the maximum.
		/// </summary>
		private void m_oRestart_Click(object sender, System.EventArgs e)
		{
			// Index 0 is the template status tab, so only the tabs after it are removed.
			int	iStartIndex = 1;
			//RestartButton Should be disabled...to avoid any problems
			m_oRestart.Enabled = false;
			m_oOk.Enabled      = false;
			m_oPassports.Enabled = false;
			// Lets clear all the containers 

			m_bDoNotTimeOut = false;
			m_bDisPlayTimeOutMessage = true;

			m_oReceivedConfiguration.Nodes.Clear();
			// All error tabs are removed; ProcessTempTree creates a fresh one for each panel when
			// the tree is rebuilt.
			m_oErrorsWarnings.TabPages.Clear();
			m_oAllPanels.Clear();
			m_oAllModules.Clear();
			m_oAllLSNModules.Clear();
			m_oModulesWithPassport.Clear();
			m_oMainNodes.Clear();
			m_oCurrentTabPageInUse = null;

			// Removing LSN Busses
			while(iStartIndex<m_oLSNAutoDetection.TabPages.Count)
				m_oLSNAutoDetection.TabPages.RemoveAt(iStartIndex);
			m_otxt_ElementCounter.Text = "";
			m_otxt_Found.Text          = "";
			m_otxt_Processed.Text      = "";

			if(m_oNetworkNodePassed != null && 
				m_oPanelNodePassed != null)
			{
				// Without saved network and panel nodes nothing is rebuilt, so the reload only
				// sends to topology when the mode starts there.
				SetNodes(m_oNetworkNodePassed, m_oPanelNodePassed, m_oMainNodesPassed);
			}
			ResetTimeOut();
			CAutoDetection_Load(null,null);
		}
	}
}
