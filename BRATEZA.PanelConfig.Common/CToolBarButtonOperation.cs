using System.Windows.Forms;
using System.Collections;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// This class is the base for a logical operation which is
	/// invoked when a toolbar button is clicked. The processing
	/// itself is defined in derived classes
	/// </summary>
	public class CToolBarButtonOperation
	{

		#region Public Members

		public CGenericNodeControl NodeControl
		{
			get
			{
				// The node control is fetched from the environment on first use and cached;
				// Dispose clears the cache.
				if(m_oNodeControl == null)
				{
					m_oNodeControl			= (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
				}
				return m_oNodeControl;
			}
		}

		#endregion Public Members

		#region Constructor

		/// <summary>
		/// The constructor sets up the reference to the environment object
		/// </summary>
		/// <param name="Env">The global environment object</param>
		public CToolBarButtonOperation(CEnvironmentClass Env)
		{
			m_oNodeControl				= null;
			m_oEnv						= Env;
		}//End of Constructor

		#endregion Constructor

		#region Public Methods

		/// <summary>
		/// The virtual defining process button. Returns the success
		/// or failure of the process, and is to be defined in
		/// derived classes
		/// </summary>
		/// <param name="ButtonTag">The tag for the button that was clicked</param>
		/// <param name="DataToBePassed">The arguments, if any, which go with this button</param>
		/// <returns>Success or failure of the process</returns>
		public virtual bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
		{
			// The base records the tag and arguments and reports failure. Derived classes can call
			// it to store them before doing their own work.
			m_sButtonTag				= ButtonTag;
			m_oDataToBePassed			= DataToBePassed;
			return false;
		}//End of ProcessButton

		/// <summary>
		/// This method discards of internal references to arguments, and the
		/// node control
		/// </summary>
		public virtual void Dispose()
		{
			// Clears references only; the objects themselves are not disposed here.
			m_oNodeControl				= null;
			m_oDataToBePassed			= null;
			m_oEnv						= null;
		}//End of Dispose

		#endregion Public Methods

		#region Protected Member variables

		protected CEnvironmentClass			m_oEnv;					// The global environment object		
		protected string					m_sButtonTag;			// The button tag
		protected SortedList				m_oDataToBePassed;		// The arguments sent along with the button
		protected CGenericNodeControl		m_oNodeControl;			// The application node control reference

		#endregion Protected Member variables

	}//End of CToolbarButtonOperation
}//End of namespace
