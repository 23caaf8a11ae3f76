using System;
using System.Windows.Forms;
using System.Collections;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// This class contains and controls starting and stopping of all
	/// active timers in the application. These could be start/stop
	/// timers mostly of the nature that they trigger a function to
	/// occur after their expiration
	/// </summary>
	public class CTimerOperationManager
	{

		#region Public Methods

		/// <summary>
		/// The virtual constructor. Sets up common references, and
		/// initializes the objects list
		/// </summary>
		/// <param name="Env">the environment object</param>
		public CTimerOperationManager(CEnvironmentClass Env)
		{
			m_oEnv				= Env;
			m_oDisplayMessages	= null;
			// Timers are kept by name; looking up a name that is absent yields null.
			m_oTimerObjects		= new SortedList(1);
		}//End of constructor

		/// <summary>
		/// This method releases all internal objects, member
		/// variables, etc., as part of the shutdown or reset process
		/// </summary>
		public void Dispose()
		{
			// Each timer's underlying system timer is disposed and the list is cleared. After
			// this, calling StartTimer or StopTimer throws.
			m_oEnv							= null;				
			for(int i = 0 ; i < m_oTimerObjects.Count ; ++i)
			{
				((CTimer)m_oTimerObjects.GetByIndex(i)).DisposeTimer();
			}
			m_oTimerObjects.Clear();
			m_oTimerObjects					= null;
		}//End of dispose

		/// <summary>
		/// Invokes the start method on the timer which matches
		/// this name.
		/// </summary>
		/// <param name="TimerName">the name of the timer to start</param>
		/// <returns>Success or failure of execution of start method</returns>
		public virtual bool StartTimer(string TimerName)
		{
			try
			{
				// A missing name returns false. A null name makes SortedList throw, which is
				// caught and shown through the messages object.
				CTimer StartTimer				= (CTimer )m_oTimerObjects[TimerName];
				if(StartTimer != null)
					return StartTimer.StartTimer();
				return false;
			}
			catch(Exception Ex)
			{
				if(m_oDisplayMessages == null)
				{
					// The messages object is fetched from the environment the first time an
					// exception is shown, then cached.
					m_oDisplayMessages	= (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				m_oDisplayMessages.DisplayExceptionMessage(Ex);
				return false;
			}
		}//End of StartTimer

		/// <summary>
		/// Starts the timer with new duration
		/// </summary>
		/// <param name="TimerName">Name of the timer</param>
		/// <param name="NewDuration">New duration for the timer</param>
		/// <returns>Success or failure of execution of start method</returns>
		public virtual bool StartTimer(string TimerName, double NewDuration)
		{
			// Unlike the single-argument overload, this one has no try block, so exceptions reach
			// the caller.
			CTimer StartTimer				= (CTimer)m_oTimerObjects[TimerName];
			if(StartTimer != null)
				return StartTimer.StartTimer(NewDuration);
			return false;
		}

		/// <summary>
		/// Invokes the stop method on the timer which matches
		/// this name.
		/// </summary>
		/// <param name="TimerName">the name of the timer to stop</param>
		/// <returns>Success or failure of execution of stop method</returns>
		public virtual bool StopTimer(string TimerName)
		{
			try
			{
				CTimer StopTimer		= (CTimer)m_oTimerObjects[TimerName];
				if(StopTimer != null)
					return StopTimer.StopTimer();
				return false;
			}
			catch(Exception Ex)
			{	
				if(m_oDisplayMessages == null)
				{
					m_oDisplayMessages	= (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
				}
				m_oDisplayMessages.DisplayExceptionMessage(Ex);
				return false;
			}
		}//End of StopTimer

		#endregion Public Methods

		#region Protected MEmber variables

		protected CEnvironmentClass					m_oEnv;				//Reference to the environment object
		protected SortedList						m_oTimerObjects;	//List of timer objects
		protected CDisplayMessages					m_oDisplayMessages;	//Common message class

		#endregion Protected MEmber variables
	}//End of CTimerOperationManager
}//End of namespace
