using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Net;
using System.Resources;

namespace MPTerminal
{
	/// <summary>
	/// Encapsulates a system TCP/IP port to send and receive data (Gateway).
	/// </summary>
	internal class Port
	{
		//----------------------------------------------------------------------------------------------------------------------
		/// Notification of physical-service about a new TCP/IP connection.
		public event EventHandler Connect;

		//----------------------------------------------------------------------------------------------------------------------
		/// Notification of physical-service about a received byte array to send to logic-service.
		public event ReceiveEventHandler Receive;

		//----------------------------------------------------------------------------------------------------------------------
		/// Notification of physical-service about a lost TCP/IP connection.
		public event EventHandler Disconnect;

		//----------------------------------------------------------------------------------------------------------------------
		/// Notification of physical-service about TCP/IP error
		public event RTErrorEventHandler Error;

		//----------------------------------------------------------------------------------------------------------------------

		private Socket _socket				= null;
		private string _hostname			= "";
		private int    _portNumber			= 0;
		private bool   _bConnected			= false;
		private ResourceManager _rm			= null;
		private Control	_marshalingControl	= null;

		//----------------------------------------------------------------------------------------------------------------------
		public Port(Control marshalingControl)
		{
			_marshalingControl	= marshalingControl;
			_rm = new System.Resources.ResourceManager("MPTerminal.MPTerminal", typeof(Port).Assembly);
		}
		
		//----------------------------------------------------------------------------------------------------------------------
		public Port()
		{
			_rm = new System.Resources.ResourceManager("MPTerminal.MPTerminal", typeof(Port).Assembly);
		}

		//----------------------------------------------------------------------------------------------------------------------
		/// Opens local TCP/IP connection to the server.
		/// Use hostname to specify localhost and "port0" to let system choose free port for communication.
		public void Open(string hostname, int portNumber)
		{
			try
			{
				_hostname   = hostname;
				_portNumber = portNumber;

				lock(this)
				{
					// Only the first resolved address is tried; IPv6 addresses cannot be used with
					// the InterNetwork socket below.
					IPHostEntry hostEntry = Dns.Resolve(_hostname);
					IPAddress address = hostEntry.AddressList[0];

					// While connected, Open does nothing; any leftover unconnected socket is
					// closed and replaced before a new attempt.
					if(!_bConnected)
					{
						if(_socket != null)
						{
							_socket.Close();
						}
						_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
						_socket.BeginConnect(new IPEndPoint(address, _portNumber), new AsyncCallback(ConnectCallback), null);
					}
				}
			}
			catch(SocketException e)
			{
				Trace.Write(e.ToString());
				OnError(new RTErrorEventArgs(e.Message, e.Message));
			}
		}

		//----------------------------------------------------------------------------------------------------------------------
		/// ConnectCallback after connection has been established.
		private void ConnectCallback(IAsyncResult ar)
		{
			try
			{
				bool bConnection        = false;
				RTErrorEventArgs errorEventArg = null;

				// The lock guards _socket against a Close running on another thread; events are
				// raised only after leaving it.
				lock(this)
				{
					// A null socket means Close ran before the connect finished, so the result is
					// dropped.
					if(_socket != null)
					{
						bool bConnectionOk = true;
						try
						{
							_socket.EndConnect(ar);
						}
						catch (Exception e)
						{
							bConnectionOk = false;
							Trace.Write(e.ToString());
							errorEventArg = new RTErrorEventArgs(e.Message, e.Message);
						}

						if (bConnectionOk)
						{
							if(!_bConnected)
							{
								_bConnected = true;
								bConnection = true;
							}
							ReceiveState state = new ReceiveState(_socket);
							// Starts the receive loop; each ReceiveCallback posts the next receive
							// with a fresh 1024-byte buffer.
							_socket.BeginReceive(state._buffer, 0, state._buffer.Length, 0, new AsyncCallback(ReceiveCallback), state);
						}
					}
				}

				if(bConnection)
				{
					OnConnect(EventArgs.Empty);
				}

				if (errorEventArg != null)
				{
					OnError(errorEventArg);
				}
			}
			catch(SocketException e)
			{
				Trace.Write(e.ToString());
				OnError(new RTErrorEventArgs(e.Message, e.Message));
			}
		}
		
		//----------------------------------------------------------------------------------------------------------------------
		/// Receives data from the server after TCP/IP connection has been established.
		private void ReceiveCallback(IAsyncResult ar)
		{
			bool bDisconnectOk = false;
			try
			{
				ReceiveEventArgs e = null;
				lock(this)
				{
					if(_socket != null)
					{
						// Retrieve the state object and the handler socket from the asynchronous
						// state object
						ReceiveState state = (ReceiveState)ar.AsyncState;
						Socket socket = state._workSocket;
					
						// Read data from the client socket. 
						int nBytes = 0;
						try
						{
							// Any failure here is treated as zero bytes, which leads to the
							// lost-connection check below.
							nBytes = socket.EndReceive(ar);
						}
						catch(Exception)
						{
						}

						if (nBytes > 0)
						{
							// send event
							e = new ReceiveEventArgs(state._buffer, nBytes);
					 
							// Get the rest of the data
							ReceiveState newState = new ReceiveState(_socket);
							_socket.BeginReceive(newState._buffer, 0, newState._buffer.Length, 0, new AsyncCallback(ReceiveCallback), newState);
						}
						else
						{	// check for lost connection
							// Zero bytes on the current socket is taken as the peer closing;
							// _bConnected is cleared first so Close raises no second
							// Disconnect.
							if(socket == _socket && _bConnected)
							{
								_bConnected = false;
								bDisconnectOk = true;
								Close();
							}
						}
					}
				}
				
				if(e != null)
				{
					OnReceive(e);
				}
				if(bDisconnectOk)
				{	// it is important to send the message outside the lock statement
					// because the UI thread will allow the user to call to close the connection.
					// The close method also uses the lock statement thus create a dead lock
					// with this thread.
					OnDisconnect(EventArgs.Empty);
				}
			}
			catch(SocketException e)
			{
				Trace.Write(e.ToString());
				OnError(new RTErrorEventArgs(e.Message, e.Message));
			}
		}
		
		//----------------------------------------------------------------------------------------------------------------------
		/// Closes the TCP/IP connection. It is possible to open a new connection by calling Open() afterwards.
		public void Close()
		{
			try
			{
				bool bDisconnected = false;
				lock(this)
				{
					try
					{
						// Shutdown is only called on a connected socket; the finally block always
						// closes and drops it, even if Shutdown throws.
						if(_bConnected)
						{
							_bConnected = false;
							bDisconnected = true;
							_socket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
						}
					}
					finally
					{
						if(_socket != null)
						{
							_socket.Close();
							_socket = null;
						}
					}
				}
				if(bDisconnected)
				{	// it is important to send the message outside the lock statement
					// because the UI thread will allow the user to call to close the connection.
					// The close method also uses the lock statement thus create a dead lock
					// with this thread.
					OnDisconnect(EventArgs.Empty);
				}
			}
			catch(SocketException e)
			{
				Trace.Write(e.ToString());
				OnError(new RTErrorEventArgs(e.Message, e.Message));
			}
		}

		//----------------------------------------------------------------------------------------------------------------------
		/// Sends a byte array.
		public void Send(byte[] bytes, int offset, int size)
		{
			try
			{
				lock(this)
				{
					if(_socket != null)
					{
						// While no socket exists, data is dropped without an error.
						_socket.BeginSend(bytes, offset, size, 0, new AsyncCallback(SendCallback), null);
					}
				}
			}
			catch(SocketException e)
			{
				Trace.Write(e.ToString());
				OnError(new RTErrorEventArgs(e.Message, e.Message));
			}
		}
		//----------------------------------------------------------------------------------------------------------------------
		/// Sends a byte array.
		public void Send(byte[] bytes)
		{
			Send(bytes, 0, bytes.Length);
		}

		//----------------------------------------------------------------------------------------------------------------------
		/// Terminates the asynchronous send.
		private void SendCallback(IAsyncResult ar)
		{
			try
			{
				int nBytesSent;
				lock(this)
				{
					// Send errors are only traced; a broken link is detected by the receive loop
					// instead.
					if(_socket != null)
						nBytesSent = _socket.EndSend(ar);
				}
			}
			catch(SocketException e)
			{
				Trace.Write(e.ToString());
			}
		}

		//----------------------------------------------------------------------------------------------------------------------
		/// Event is raised when TCP-port is connected.
		protected virtual void OnConnect(EventArgs e)
		{
			if (Connect != null)
				if (_marshalingControl != null)
				{
					// Invoke blocks the socket thread until the UI thread has run the handler, so
					// no lock may be held here.
					_marshalingControl.Invoke(Connect, new object[] { this, e });
				}
				else
				{
					Connect(this, e);	// trigger to upper levels
				}
		}
		
		//----------------------------------------------------------------------------------------------------------------------
		/// Event is raised when TCP-port received data.
		protected virtual void OnReceive(ReceiveEventArgs e)
		{            
			if (Receive != null)
				if (_marshalingControl != null)
				{
					_marshalingControl.Invoke(Receive, new object[] { this, e });
				}
				else
				{
					Receive(this, e);	// trigger to upper levels
				}
		}
		
		//----------------------------------------------------------------------------------------------------------------------
		/// Event is raised when TCP-port is disconnected.
		protected virtual void OnDisconnect(EventArgs e)
		{
			if (Disconnect != null)
				if (_marshalingControl != null)
				{
					_marshalingControl.Invoke(Disconnect, new object[] { this, e });
				}
				else
				{
					Disconnect(this, e);	// trigger to upper levels
				}
		}
	
		//----------------------------------------------------------------------------------------------------------------------
		/// Event is raised when an connect error to the Ram-V server was detected.
		protected virtual void OnError(RTErrorEventArgs e)
		{
			if (Error != null)
				if (_marshalingControl != null)
				{
					_marshalingControl.Invoke(Error, new object[] { this, e });
				}
				else
				{
					Error(this, e);	// trigger to upper levels
				}
		}

		//######################################################################################################################
		/// Object used for asynchronev data receiving.
		internal class ReceiveState 
		{
			/// <summary>
			/// Receive chunk size; larger messages arrive split over several Receive events.
			/// </summary>
			private const int BufferSize = 1024;
			public Socket _workSocket	= null;
			public byte[] _buffer		= new byte[ReceiveState.BufferSize];

			public ReceiveState(Socket workSocket) 
			{
				_workSocket = workSocket;
			}
        }
	}
}
