using System.Windows.Forms;
using System.Collections;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// This class segregates the user interface from the logical
	/// processing. When a button is clicked, this class is contacted
	/// to invoke the logical operation registered for the button's tag
	/// </summary>
	public class CToolBarOperationsManager
	{
		#region Public Methods

		/// <summary>
		/// The virtual constructor, sets up references to common stuff
		/// and creates the list of logical process objects
		/// </summary>
		/// <param name="Env">The global environment object</param>
		public CToolBarOperationsManager(CEnvironmentClass Env)
		{
			m_oEnv				= Env;
			m_oObjects			= new SortedList(1);
			// Registers itself in the environment under OperationsManagerKey so other components
			// can find it.
			m_oEnv.AttachObject(CEnvironmentClassKeys.OperationsManagerKey , this);
		}//End of Constructor

		public virtual bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
		{
			// An unregistered tag returns false without calling any operation. Otherwise the
			// result is the operation's own return value.
			return (m_oObjects.ContainsKey(ButtonTag) && ((CToolBarButtonOperation )m_oObjects[ButtonTag ]).ProcessButton(ButtonTag , DataToBePassed));
		}//End of ProcessButton

		/// <summary>
		/// This virtual method sets up the toolbar configuration for
		/// the user interface, which depends on what mode (view/edit)
		/// that the Toolbar has been placed into
		/// </summary>
		/// <param name="Mode">The mode, (view/edit) when we need it</param>
		public virtual void FillUpToolBar(string Mode)
		{
		}

		/// <summary>
		/// This public method discards the internal sorted list of
		/// button objects as part the initialization and clean up process
		/// </summary>
		public virtual void Dispose()
		{
			m_oEnv							= null;
			// Disposes every registered operation before clearing the list. The environment
			// reference is dropped first, and the loop does not need it.
			for(int i = 0 ; i < m_oObjects.Count ; ++i)
			{
				((CToolBarButtonOperation )m_oObjects.GetByIndex(i)).Dispose();
			}
			m_oObjects.Clear();
			m_oObjects						= null;
		}//End of Dispose

		#endregion Public Methods

		#region Protected Member variables

		protected CEnvironmentClass			m_oEnv;			// The global environment object
		protected SortedList				m_oObjects;		// List of button operation objects

		#endregion Protected Member variables
	}//End of CToolBarOperationsManager
}//End of namespace
