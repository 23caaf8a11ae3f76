using System;
using System.Windows.Forms;
using System.Threading;
using System.Resources;


namespace MPTerminal
{
	/// <summary>
	/// Provides details about log entries of the remote terminal. This class is employed by the
	/// LogEntry event of the RemoteTerminal class.
	/// </summary>
	public class LogEntryEventArgs : EventArgs
	{
		private string _logMessage;	
		private LogTypes _logType;
		private DateTime _logDateTime;

		/// <summary>
		/// Constructor of class LogEntryEventArgs.
		/// </summary>
		/// <param name="logType">Type of the log entry.</param>
		/// <param name="sLogMessage">Detailed log message.</param>
		public LogEntryEventArgs(LogTypes logType, string sLogMessage)
			: base()
		{
			_logType = logType;
			_logMessage = sLogMessage;
			// The timestamp is taken when the event args are built on the terminal thread, so it
			// is not delayed when OnLogEntry posts the event to the host's thread.
			_logDateTime = DateTime.Now;
		}

		/// <summary>
		/// Constructor of class LogEntryEventArgs.
		/// </summary>
		/// <param name="sLogMessage">Detailed log message.</param>
		public LogEntryEventArgs(string sLogMessage)
			: base()
		{
			_logType = LogTypes.Message;
			_logMessage = sLogMessage;
			_logDateTime = DateTime.Now;
		}

		/// <summary>
		/// Type of the log entry.
		/// </summary>
		public LogTypes LogType
		{
			get { return _logType; }
		}

		/// <summary>
		/// Detailed log message.
		/// </summary>
		public string LogMessage
		{
			get { return _logMessage; }
		}

		/// <summary>
		/// Date and time of the log entry.
		/// </summary>
		public DateTime LogTimestamp
		{
			get { return _logDateTime; }
		}

		/// <summary>
		///  Defines the possible log types.
		/// </summary>
		public enum LogTypes
		{ 
			///<summary>Log type error.</summary>
			Error = 0,
			///<summary>Log type warning.</summary>
			Warning,
			///<summary>Log type message.</summary>
			Message
		};
	}

	/// <summary>
	/// Provides functions to control the remote terminal.
	/// </summary>
	public class RemoteTerminal : IDisposable
	{
		// A timeout while wating on a thread for termination (ms)
		private const int CLOSE_TIMEOUT = 20000;
		/// <summary>
		/// Delegates a LogEntry event from the underlying RTForm to the parent.
		/// </summary>
		public event LogEntryEventHandler LogEntry; 
		/// <summary>
		/// Created and run on _rtThread; read and cleared under lock(this) so Close never sees a
		/// form that is half set up.
		/// </summary>
		private RtForm	_theForm	= null;

		private Thread	_rtThread	= null;

		private	Form	_mainForm	= null;

		private byte	_panelID	= 0;
		private byte	_netID		= 0;
		private string	_linkIdentifier;
		private string	_operatorId;
		private	string	_password;
		private string	_transferHost;
		private int		_transferPort;
        private string  _defaultCultureName;   //the default culture's name for the remote terminal thread

		/// <summary>
		/// Constructor of the class RemoteTerminal.
		/// </summary>
		public RemoteTerminal(Form mainForm, string defaultCultureName)
		{
			_mainForm = mainForm;
            // string.Copy throws on null, so a culture name must always be supplied.
            _defaultCultureName = string.Copy(defaultCultureName);
		}

		/// <summary>
		/// Destructor of the class RemoteTerminal.
		/// </summary>
		~RemoteTerminal() 
		{
			Dispose(false);
		}

		/// <summary>
		/// Provides clean-up functions for the class RemoteTerminal.
		/// </summary>
		public void Dispose() { Dispose(true); }
		/// <summary>
		/// Provides clean-up functions for the class RemoteTerminal.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
			}
		}


		/// <summary>
		/// Gets an indication if the remote terminal is open.
		/// </summary>
		public bool IsOpen 
		{
			get
			{
				bool retVal = false;
				// Open means the terminal thread is alive, not that a form is shown; false before
				// Open and once the message loop has ended.
				if (_rtThread != null)
					retVal = _rtThread.IsAlive;
					
				return retVal; 
			}
		}

		private delegate void ActivateDelegate();
		/// <summary>
		/// Activates the remote terminal.
		/// </summary>
		public void Activate()
		{
			// From another thread the call is posted to the form's thread and returns without
			// waiting.
			if (IsOpen && _theForm != null) 
			if (_theForm.InvokeRequired)
				_theForm.BeginInvoke(new ActivateDelegate(Activate),new object[] {});
			else
				_theForm.Activate();
		}

		/// <summary>
		/// Opens a new remote terminal with the specified panel address.
		/// </summary>
		/// <param name="linkIdentifier">The identifier of the serial port or null if USB will be used.</param>
		/// <param name="panelID">The ID of the panel.</param>
		/// <param name="netID">The ID of the network where the panel is ring connected or 0xFE if not used at all.</param>
		/// <param name="transferHost">The ethernet interface IP address of the pc (or virtual pc) where TL is running and accepts transfer message from the panels connectively.</param>
		/// <param name="transferPort">The ethernet interface port where the TL-listens for panel transfer messages.</param>
		public void Open(string linkIdentifier, string operatorId, string password, byte netID, byte panelID, string transferHost, int transferPort)
		{
			// A second Open while the thread is alive is ignored. The arguments are kept in fields
			// because RTMain takes none and reads them there.
			if (!IsOpen) 
			{
				_linkIdentifier	= linkIdentifier;
				_operatorId		= operatorId;
				_password		= password;
				_netID			= netID;
				_panelID		= panelID;
				_transferHost	= transferHost;
				_transferPort	= transferPort;

				_rtThread = new Thread(new ThreadStart(this.RTMain));
				// Windows Forms needs a single-threaded apartment on the thread that runs the
				// message loop.
				_rtThread.ApartmentState = System.Threading.ApartmentState.STA;
				// A foreground thread keeps the process alive until the terminal window closes.
				_rtThread.IsBackground = false;
				_rtThread.Start();
			}
		}

		private delegate void CloseDelegate();
		/// <summary>
		/// Closes an open remote terminal.
		/// </summary>
		public void Close()
		{
			bool join = true;

			lock(this) 
			{
			
				if (_theForm != null) 
				{
					if (_theForm.InvokeRequired)
					{ 
						// Called from another thread: the close is posted to the form's thread and
						// the join below waits for its loop to end.
						_theForm.BeginInvoke(new CloseDelegate(CloseForm),new object[] {});
						join = true;
					}
					else 
					{
						// Called on the form's own thread: joining here would wait on the thread
						// that is making this call, so the join is skipped.
						_theForm.Close(); 
						_theForm = null;
						join = false;
					}
				}
				else if (_rtThread != null) 
				{
					// The thread exists but no form is set, either not created yet or already
					// cleared.
					_rtThread.Abort(); 
				}
			}
			
			if (join && _rtThread != null) 	// wait for the tread to finish
			{
				// The reference is dropped whether or not the join timed out.
				_rtThread.Join(CLOSE_TIMEOUT);
				_rtThread = null;
			}
		}

		private void RTMain()
		{
			lock (this) 
			{
				// The form is built on this thread so that its window belongs to the message loop
				// started below.
				_theForm = new RtForm(_linkIdentifier,_operatorId,_password,_netID,_panelID,_transferHost,_transferPort,_defaultCultureName);
				_theForm.LogEntry +=new LogEntryEventHandler(RTForm_LogEntry);	
				// The window handle is created here so that Close always sees InvokeRequired
				// correctly from another thread.
				IntPtr formHandle = _theForm.Handle;
			}

			Application.Run(_theForm);

			lock (this)
			{
				// Cleared so that later Close and Activate calls skip the closed form.
				_theForm = null;
			}
		}

		private void RTForm_LogEntry(Object sender, LogEntryEventArgs e)
		{	
			OnLogEntry (e);
		}

		private void CloseForm()
		{
			if (_theForm != null) _theForm.Close();
		}

		private void OnLogEntry(LogEntryEventArgs e)
		{
			if (LogEntry != null)
			{
				// With a host form, the event is posted to the host's thread without waiting.
				// Without one, it is raised on the terminal thread.
				if (_mainForm != null) if (_mainForm.InvokeRequired)
					_mainForm.BeginInvoke(LogEntry, new object[] { this, e });
				else 
					LogEntry(this, e);
				else
					LogEntry(this, e);
			}
		}
	}
}
