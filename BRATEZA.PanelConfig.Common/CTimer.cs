using System;
using System.Timers;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// This class encapasulates a timer, and allows a generic
	/// start/stop interface to it. It can either rerun the Timer
	/// or not on completion
	/// </summary>
	public class CTimer : System.Timers.Timer  
	{
		#region Public Members

		public string								m_sTimerName;		//Name of this Timer. Used for identification

		#endregion Public Members

		#region Protected Members

		protected bool								m_bTimerRunning;	//is the timer already running?
		protected CEnvironmentClass					m_oEnv;				//The global environment object
		protected double							m_dTimerDuration;	//How long until the Timer expires?

		#endregion Protected Members

		#region Constructor

		/// <summary>
		/// Duration is the System.Timers.Timer interval in milliseconds. With ExecuteOnceOnly true,
		/// AutoReset is false and the timer fires once per start.
		/// </summary>
		public CTimer(CEnvironmentClass Env, string TimerName, double Duration, bool ExecuteOnceOnly) : base() 
		{
			m_sTimerName					= TimerName;
			m_oEnv							= Env;
			m_bTimerRunning					= false;
			m_dTimerDuration				= Duration;
			
			// BeginInit and EndInit group the property changes so they apply as one
			// initialisation.
			BeginInit();
			AutoReset						= !ExecuteOnceOnly;
			Interval						= m_dTimerDuration;
			// Elapsed is raised on a thread-pool thread unless SynchronizingObject is set, so
			// derived handlers touching UI must marshal to the UI thread.
			Elapsed							+= new System.Timers.ElapsedEventHandler(TimerEvent);
			Enabled							= false;
			EndInit();
		}//End of constructor

		#endregion Constructor

		#region Public Methods

		/// <summary>
		/// This virtual function starts the timer, and runs it
		/// at the specified interval. 
		/// </summary>
		/// <returns>Success or failure</returns>
		public virtual bool StartTimer()
		{
			// Starting a running timer stops it first, so the countdown restarts from the full
			// duration.
			if(m_bTimerRunning)
			{
				this.StopTimer();
			}
			m_bTimerRunning			= true;
			// Reapplied on each start so a duration changed by the overload takes effect.
			Interval				= m_dTimerDuration;
			if(AutoReset)
				Enabled					= true;
			else
				this.Start();
			return true;
		}//End of StartTimer

		/// <summary>
		/// This virtual function starts the timer, and runs it
		/// at the specified interval. Also changes the durtion
		/// </summary>
		/// <returns>Success or failure</returns>
		public virtual bool StartTimer(double NewDuration)
		{
			// The new duration is kept and used by every later StartTimer() call too.
			m_dTimerDuration					= NewDuration;
			return StartTimer();
		}//End of StartTimer

		/// <summary>
		/// This virtual method stops the timer
		/// </summary>
		/// <returns>Success or Failure</returns>
		public virtual bool StopTimer()
		{
			// The running flag is not cleared when a one-shot timer fires by itself. It stays set
			// until StopTimer or the next StartTimer.
			if(m_bTimerRunning)
			{
				if(AutoReset)
					Enabled					= false;
				else
					this.Stop();
			}
			m_bTimerRunning					= false;
			return true;
		}//End of StopTimer

		/// <summary>
		/// This is a virtual member which is called when the
		/// Timer actually goes off. UI is handled in derived
		/// classes
		/// </summary>
		protected virtual void TimerEvent(Object source, ElapsedEventArgs e)
		{
		}

		/// <summary>
		/// This method calls dispose explicitly
		/// to kill the system timer object
		/// </summary>
		public void DisposeTimer()
		{
			this.Dispose(true);
		}
		#endregion Public Methods
	}//End of CTimer
}//End of namespace
