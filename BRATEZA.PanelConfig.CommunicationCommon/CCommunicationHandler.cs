/*
 * Runs communication for a set of connection types on a repeating timer, keeping physical
 * connections, connection-type processors and received-message queues in sorted lists that share
 * the same type-name keys. Each tick first waits until every physical connection reports Init. It
 * then asks each processor to send init messages until all report InitOver, and then reads from
 * every initialized connection. Messages passed to ProcessMessage are either dispatched at once to
 * the matching processor or, when priority processing is off, queued and drained by
 * ProcessAllMessages at the end of each tick. StopCommunication and SocketDisposed set
 * BeingDisposed and tear everything down in a fixed order, after which ticks, lookups and message
 * processing return early.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Timers;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelConstants;
using System.Globalization;
using System.Threading;
using System.IO;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	public class CCommunicationHandler : CTimer
	{
		//Variables
		protected CBlankMessage m_oWaitMessage;
		protected bool m_bDummyObject;

		protected string	m_sLinkIdentifier;
		protected string	m_sOperatorId;
		protected string	m_sPassword;
		protected bool		m_bPriorityProcessing;
		protected bool		m_bStoreSequenceNumbers;
		protected bool		m_bBeingDisposed;

		private byte m_iConnectedNetwork;
		private byte m_iConnectedPanel;
		protected bool m_bLoggedIn;
		protected CTreeNode m_oPanelConnectedTo;
		
		/// <summary>
		/// Connection-type processors keyed by type name. TimerEvent passes physical-connection
		/// keys to ProcessAllMessages as type names, so the keys here, in m_oPhysicalConnection and
		/// in m_oAllReceivedMessages are meant to match.
		/// </summary>
		protected SortedList	m_oConnentionTypeProcessors;
		protected SortedList	m_oPhysicalConnection;
		/// <summary>
		/// Per-type ArrayList queues of CMessageRules waiting for ProcessAllMessages; the
		/// SortedList itself is also the lock object for every queue access.
		/// </summary>
		protected SortedList	m_oAllReceivedMessages;
		
		/// <summary>
		/// Latches to true in a tick where every physical connection reports Init, and is not
		/// checked again after that.
		/// </summary>
		protected bool m_bPhysicalConnectionsEstablished;
		protected bool m_bAllInitMessages;
		protected double m_iTimeOutCounter;
		/// <summary>
		/// Busy flag set while a queue is being added to or drained; every path out of the queue
		/// methods clears it again.
		/// </summary>
		protected bool m_bLockMessageProcessing;

		protected string m_sCommunicationObjectName;
		/// <summary>
		/// Paths handed out by GetTempFileName that SocketDisposed deletes. It starts null, so
		/// names are recorded only after a list has been assigned.
		/// </summary>
		protected ArrayList m_oTempFileCollection;
		protected string m_sTempPath;

		//Properties
		public CBlankMessage WaitMessage
		{
			set{m_oWaitMessage = value;}
			get{return m_oWaitMessage;}
		}
		
		public bool DummyObject
		{
			set{m_bDummyObject = value;}
			get{return m_bDummyObject;}
		}
		
		public string LinkIdentifier
		{
			set{m_sLinkIdentifier = value;}
			get{return m_sLinkIdentifier;}
		}
		
		public string OperatorId
		{
			set{m_sOperatorId = value;}
		}
		
		public string Password
		{
			set{m_sPassword = value;}
		}
		
		public bool PriorityProcessing
		{
			set{m_bPriorityProcessing = value;}
			get{return m_bPriorityProcessing;}
		}
		
		public bool StoreSequenceNumbers
		{
			set{m_bStoreSequenceNumbers = value;}
			get{return m_bStoreSequenceNumbers;}
		}

		public bool BeingDisposed
		{
			get{return m_bBeingDisposed;}
		}

		public byte ConnectedNetwork
		{
			set{m_iConnectedNetwork = value;}
			get{return m_iConnectedNetwork;}
		}

		public byte ConnectedPanel
		{
			set{m_iConnectedPanel = value;}
			get{return m_iConnectedPanel;}
		}	

		public bool LoggedIn
		{
			set{m_bLoggedIn = value;}
			get{return m_bLoggedIn;}
		}

		public CTreeNode PanelConnectedTo
		{
			set{m_oPanelConnectedTo = value;}
			// Finds the panel tree node lazily and caches it. The match is the node whose
			// panel-name property (the key read from resource 20005) equals ConnectedPanel as
			// text, e.g. ConnectedPanel 3 matches a node whose property reads "3". If nothing
			// matches, or the handler is not logged in, the value stays null and the search runs
			// again on the next read.
			get
			{
				if(m_oPanelConnectedTo == null)
				{
					int iLoop;
					CBasicHelperClass oHelperClass = new CBasicHelperClass();
					ArrayList oPanels = new ArrayList();
					CTreeNode oPanelCollection = null;
					string sPanelNameKey = m_oEnv.GetResource(20005);
					
					if(LoggedIn)
					{
						// Panels are gathered from under the first sub node of the environment.
						oPanelCollection = (CTreeNode)(m_oEnv.m_oSubNodes[0]);
						oPanels.Clear();
						oHelperClass.GetAllOfSpecificName(oPanels, oPanelCollection, CMagicPanelNodeNames.Panel, true);
					
						for(iLoop = 0;iLoop < oPanels.Count;iLoop++)
						{
							if(((CTreeNode)(oPanels[iLoop])).GetPropertyValue(sPanelNameKey) == m_iConnectedPanel.ToString())
							{
								m_oPanelConnectedTo = (CTreeNode)(oPanels[iLoop]);
								break;
							}
						}
						oPanels.Clear();
					}
					else
					{
						m_oPanelConnectedTo = null;
					}
					
					oHelperClass = null;
					oPanelCollection = null;
					oPanels = null;
				}

				return m_oPanelConnectedTo;
			}
		}

		public bool AllInitMessages
		{
			set{m_bAllInitMessages = value;}
			get{return m_bAllInitMessages;}
		}

		protected CGenericFrmPanelView m_oPanelView;

		//Constructors
		public CCommunicationHandler(CEnvironmentClass oEnv, double iDuration, string sName)
			: base(oEnv, sName, iDuration, false)
		{
			m_bDummyObject				= false;
			m_bPriorityProcessing		= true;
			m_bStoreSequenceNumbers		= false;
			m_oConnentionTypeProcessors = new SortedList();
			m_oPhysicalConnection		= new SortedList();
			m_oAllReceivedMessages		= new SortedList();
			m_bPhysicalConnectionsEstablished = false;
			m_bAllInitMessages			= false;
			m_bBeingDisposed			= false;
			m_bLockMessageProcessing	= false;
			m_oPanelConnectedTo			= null;
			m_bLoggedIn					= false;
			m_sCommunicationObjectName = sName;
			m_oTempFileCollection = null;
			m_sTempPath = null;
			// Registers this handler in the environment under its name; SocketDisposed removes it
			// again.
			m_oEnv.AttachObject(m_sCommunicationObjectName, this);
			m_oCultureInfoToUse = null;

			try
			{
				// If the panel view has a UI culture, it is applied to the constructing thread and
				// stored for SetProperThreadUICulture; any failure leaves no culture stored.
				m_oPanelView = (CGenericFrmPanelView)(m_oEnv.GetObject(CEnvironmentClassKeys.PanelViewKey));
				if(m_oPanelView != null && (m_oPanelView.CurrentUICulture != null))
				{
					m_oCultureInfoToUse = m_oPanelView.CurrentUICulture;
					Thread.CurrentThread.CurrentUICulture = m_oCultureInfoToUse;
				}
			}
			catch(Exception e1)
			{
				m_oCultureInfoToUse = null;
			}
		}

		protected CultureInfo m_oCultureInfoToUse;
		//Methods
		public string GetTempFileName(FileInfo oFileInfo)
		{
			DateTime oTime = DateTime.Now;
			String ret = null;

			string sPath = Path.GetDirectoryName(oFileInfo.FullName);
			string sFileName = Path.GetFileNameWithoutExtension(oFileInfo.FullName);

			// m_sTempPath must be set before this call. The result is temp folder + base name +
			// "_" + current tick count + extension, e.g. temp folder "C:\Temp", file "site.xml",
			// ticks 12345 gives "C:\Temp\site_12345.xml".
			string sTempFilePath = m_sTempPath;
			if(!sTempFilePath.EndsWith(@"\")) sTempFilePath = sTempFilePath + @"\"; 
			ret = sTempFilePath + sFileName + "_" + oTime.Ticks.ToString() + oFileInfo.Extension;
			if(m_oTempFileCollection != null) m_oTempFileCollection.Add(ret);

			return ret;
		}

		//Guiding Methods
		public virtual void CreateAllObjects()
		{}
		
		public virtual void StartCommunication()
		{}

		public virtual void StopCommunication(bool bKeepConnected)
		{
			// LoggedIn is always cleared; only a false argument also tears down connections,
			// processors and the timer through SocketDisposed.
			LoggedIn = false;
			if(!bKeepConnected)
				SocketDisposed();
		}

		public virtual void StopCommunication()
		{
			StopCommunication(false);
		}
		
		public virtual void Reset()
		{
			// Empties every queued message list but keeps the per-type entries, so later messages
			// can still be queued for those types.
			int iLoop = 0;

			//clear out each of the arraylists associated with each of the message objects
			if(m_oAllReceivedMessages != null)
			{
				lock(m_oAllReceivedMessages)
				{
					for(iLoop = 0;iLoop < m_oAllReceivedMessages.Count;iLoop++)
					{
						((ArrayList)(m_oAllReceivedMessages.GetByIndex(iLoop))).Clear();
					}
				}
			}

		}

		//event handlers

		public void SetProperThreadUICulture()
		{
			// System.Timers ticks run on pool threads, so each tick reapplies the stored culture
			// whenever the current thread's culture has a different name; errors are ignored.
			try
			{
				if((m_oCultureInfoToUse != null)
					&& (Thread.CurrentThread.CurrentUICulture != null)
					&& (m_oCultureInfoToUse.Name != Thread.CurrentThread.CurrentUICulture.Name))
				{
					Thread.CurrentThread.CurrentUICulture = m_oCultureInfoToUse;
				}
			}
			catch(Exception e)
			{}
		}

		protected override void TimerEvent(object source, ElapsedEventArgs e)
		{
			int iLoop = 0;

			if(BeingDisposed)
			{
				StopTimer();
				return;
			}
			SetProperThreadUICulture();

			//Send Init Messages
			//1. go through each of the physical connection objects
			//	 to see if they are connected or not.
			//2. if all of the connections have been made then go 
			//	 through each of the message types that have been 
			//   activated and get them to send out the init messages
			if(!m_bPhysicalConnectionsEstablished)
			{
				// The flag becomes true only if every connection reports Init; e.g. A ready and B
				// not ready gives false. An empty list leaves it false, so no init messages are
				// sent and no timeout reset happens.
				for(iLoop = 0;iLoop < m_oPhysicalConnection.Count;iLoop++)
				{
					if(!((CPhysicalConnection)(m_oPhysicalConnection.GetByIndex(iLoop))).Init)
					{
						m_bPhysicalConnectionsEstablished = false;
						break;
					}
					else
						m_bPhysicalConnectionsEstablished = true;
				}	
			}
			if(m_bPhysicalConnectionsEstablished)
			{
				if(!m_bAllInitMessages)
				{
					bool bInitRouteChanged = false;
					// The flag ends true only when every processor reports InitOver. Each
					// processor still initializing gets SendInitMessage this tick and keeps the
					// flag false, e.g. [over, not over] ends false. With no processors the flag
					// stays false.
					for(iLoop = 0;iLoop < m_oConnentionTypeProcessors.Count;iLoop++)
					{
						CConnectionTypeProcessor oTypeProcessor = (CConnectionTypeProcessor)(m_oConnentionTypeProcessors.GetByIndex(iLoop));
						if(!oTypeProcessor.InitOver)
						{
							oTypeProcessor.SendInitMessage();
							bInitRouteChanged = true;
							m_bAllInitMessages = false;
						}
						else if(bInitRouteChanged == false)
						{
							m_bAllInitMessages = true;
						}
					}
				
					// The counter is reset to the negative of the timer duration on every tick
					// until all init messages are done.
					m_iTimeOutCounter = (-1.0)*((double)m_dTimerDuration);
				}
			}

			//Read from Socket
			if(!BeingDisposed)
			{		
				// Every tick reads from each connection that has reached Init; connections that
				// are not ready are skipped.
				for(iLoop = 0;iLoop < m_oPhysicalConnection.Count;iLoop++)
				{
					CPhysicalConnection oConn = (CPhysicalConnection)(m_oPhysicalConnection.GetByIndex(iLoop));
					if((oConn != null)&&(oConn.Init))
					{
						oConn.ReadMessage();
					}
				}
			}
			if(!BeingDisposed)
			{	
				if (!m_bPriorityProcessing)
				{
					// Physical-connection keys are used as the message-type names when draining
					// the queues.
					for(iLoop = 0; iLoop < m_oPhysicalConnection.Count; iLoop++)
					{
						string sMessageTypeKey = m_oPhysicalConnection.GetKey(iLoop).ToString();
						ProcessAllMessages(sMessageTypeKey);
					}
				}
			}
		}
		/// <summary>
		/// Returns null once disposal has begun, for an unknown name, or if the lookup throws.
		/// </summary>
		public CConnectionTypeProcessor GetConnectionTypeProcessor(string sTypeName)
		{
			CConnectionTypeProcessor oRetCtp = null;
			try
			{
				if(!BeingDisposed)
				{
					if(m_oConnentionTypeProcessors.Contains(sTypeName))
					{
						oRetCtp = (CConnectionTypeProcessor)(m_oConnentionTypeProcessors[sTypeName]);
					}
				}
			}
			catch(Exception e1)
			{
				oRetCtp = null;
			}

			return oRetCtp;
		}

		/// <summary>
		/// Uses the same null rules as GetConnectionTypeProcessor, applied to physical connections.
		/// </summary>
		public CPhysicalConnection GetPhysicalConnection(string sTypeName)
		{
			CPhysicalConnection oRetPhyConn = null;
			try
			{
				if(!BeingDisposed)
				{
					if(m_oPhysicalConnection.Contains(sTypeName))
					{
						oRetPhyConn = (CPhysicalConnection)(m_oPhysicalConnection[sTypeName]);
					}
				}
			}
			catch(Exception e1)
			{
				oRetPhyConn = null;
			}

			return oRetPhyConn;
		}

		protected virtual void SocketDisposed()
		{
			int iLoop;
			string sKey = "";
			
			// BeingDisposed is set first so that ticks, lookups and message processing return
			// early during the teardown below. Each stage has its own catch, so a failure in one
			// stage does not stop the later ones.
			m_bBeingDisposed = true;
			StopTimer();
			try
			{
				if(m_oWaitMessage != null)
				{
					m_oWaitMessage.Close();
					m_oWaitMessage = null;
				}
			}
			catch(Exception e)
			{}
			
			try
			{
				if(m_oEnv != null)
					m_oEnv.RemoveObject(m_sCommunicationObjectName);
			}
			catch(Exception e2)
			{}
			
			try
			{
				if(m_oPhysicalConnection != null)
				{
					// Always works on index 0: each connection gets OnDisconnection with its key,
					// then its own SocketDisposed, then is removed, until the list is empty.
					while((m_oPhysicalConnection.Count) > 0)
					{
						if(m_oPhysicalConnection != null)
							sKey = (m_oPhysicalConnection.GetKey(0)).ToString();
						OnDisconnection(sKey);
						CPhysicalConnection oCPhyCon = (CPhysicalConnection)(m_oPhysicalConnection.GetByIndex(0));
						oCPhyCon.SocketDisposed();						
						m_oPhysicalConnection.RemoveAt(0);						
					}
				}
			}
			catch(Exception e)
			{
			}
			
			try
			{
				if(m_oConnentionTypeProcessors != null)
				{
					// Processors are disposed and removed one at a time from the front of the
					// list.
					while(m_oConnentionTypeProcessors.Count > 0)
					{
						CConnectionTypeProcessor ctp = (CConnectionTypeProcessor)m_oConnentionTypeProcessors.GetByIndex(0);
						ctp.Dispose();
						m_oConnentionTypeProcessors.RemoveAt(0);
					}
				}
			}
			catch(Exception e)
			{
			}
				
			m_oPhysicalConnection = null;
			m_oConnentionTypeProcessors = null;
			try
			{
				if(m_oAllReceivedMessages != null)
				{
					lock(m_oAllReceivedMessages)
					{
						m_oAllReceivedMessages.Clear();
					}
				}
				m_oAllReceivedMessages = null;
			}
			catch(Exception e)
			{
			}

			try
			{
				if(m_oTempFileCollection != null)
				{
					// Each temp file is deleted separately; a failed delete is skipped and the
					// loop continues.
					for(iLoop = 0;iLoop < m_oTempFileCollection.Count;iLoop++)
					{
						try
						{
							System.IO.File.Delete(m_oTempFileCollection[iLoop].ToString());
						}
						catch(Exception e2)
						{}
					}
				}
				m_oTempFileCollection = null;
			}
			catch(Exception e1)
			{
			}
			base.DisposeTimer();
			m_oEnv = null;
		}
		
		/// <summary>
		/// With priority processing on, the message goes straight to the processor registered for
		/// sTypeName, and nothing happens if there is none. Otherwise the message is appended to
		/// that type's queue for ProcessAllMessages. A type with no queue entry drops the message.
		/// </summary>
		public virtual void ProcessMessage(string sTypeName, CMessageRules oMessageRules)
		{
			try
			{
				if(!BeingDisposed)
				{
					if(!m_bPriorityProcessing)
					{
						//All messages processed later;
						lock(m_oAllReceivedMessages)
						{
						// Both branches add the message the same way; the else branch first waits
						// for the busy flag to clear.
						if(!m_bLockMessageProcessing)
						{
							m_bLockMessageProcessing = true;

							//adding message now
							if(m_oAllReceivedMessages.Contains(sTypeName))
							{
								((ArrayList)(m_oAllReceivedMessages[sTypeName])).Add(oMessageRules);
								((ArrayList)(m_oAllReceivedMessages[sTypeName])).TrimToSize();
							}
							m_bLockMessageProcessing = false;
						}
						else
						{
							do
							{

							}while(m_bLockMessageProcessing);

							//adding message now
							if(m_oAllReceivedMessages.Contains(sTypeName))
							{
								((ArrayList)(m_oAllReceivedMessages[sTypeName])).Add(oMessageRules);
								((ArrayList)(m_oAllReceivedMessages[sTypeName])).TrimToSize();
							}
							m_bLockMessageProcessing = false;
						}
						}
					}
					else
					{
						//Process Message immediately
						CConnectionTypeProcessor oTypeProcessor = (CConnectionTypeProcessor)(m_oConnentionTypeProcessors[sTypeName]);
						if(oTypeProcessor != null)
						{
							oTypeProcessor.ProcessMessage(oMessageRules);
						}
					}
				}
			}
			catch(Exception e)
			{
				// Any failure clears the busy flag so later calls are not held back by it.
				m_bLockMessageProcessing = false;
			}
		}

		
		/// <summary>
		/// Under the queue lock, takes a snapshot of the type's queue and empties it. It then
		/// dispatches the snapshot in arrival order to the type's processor and calls that
		/// processor's CheckTimeOut. An empty queue skips both the dispatch and CheckTimeOut. A
		/// type with no queue entry throws, and the catch only clears the busy flag.
		/// </summary>
		public virtual void ProcessAllMessages(string sTypeName)
		{
			try
			{
				if(!BeingDisposed)
				{
					lock(m_oAllReceivedMessages)
					{
					if(!m_bLockMessageProcessing)
					{
						m_bLockMessageProcessing = true;
					}
					else
					{
						do
						{
						}while(m_bLockMessageProcessing);
					}

					//adding message now
					ArrayList oReceived = (ArrayList)(m_oAllReceivedMessages[sTypeName]);
					CConnectionTypeProcessor oTypeProcessor = (CConnectionTypeProcessor)(m_oConnentionTypeProcessors[sTypeName]);
					ArrayList oCopyReceived = null;
					if(oReceived.Count > 0)
					{
						// The queue is emptied before dispatch, so the messages are removed even
						// if dispatching them fails.
						oCopyReceived = new ArrayList(oReceived);
						oReceived.Clear();
						oReceived.TrimToSize();
					}

					if(oCopyReceived != null && oTypeProcessor != null)
					{
						for(int i = 0; i < oCopyReceived.Count; i++)
						{
							CMessageRules MessageRules = (CMessageRules)oCopyReceived[i];
							oTypeProcessor.ProcessMessage(MessageRules);
						}
						oTypeProcessor.CheckTimeOut();
					}
					m_bLockMessageProcessing = false;
					}
				}
			}
			catch(Exception e)
			{
				m_bLockMessageProcessing = false;
			}
		}
		
		/// <summary>
		/// Hook that SocketDisposed calls with each physical connection's key before that
		/// connection is disposed; it does nothing here.
		/// </summary>
		public virtual void OnDisconnection(string sTypeOfConnection)
		{}
	}
}
