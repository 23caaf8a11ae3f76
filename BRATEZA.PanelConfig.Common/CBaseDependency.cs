namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// CBaseDependency is the base class for many of our clases.  (There is no special operations or
	/// dependencies in this class).
	/// </summary>
	public class CBaseDependency
	{
		/// <summary>
		/// Null until a derived class assigns it; derived code must handle null, including after
		/// Dispose.
		/// </summary>
		protected CEnvironmentClass m_oEnv;

		public CBaseDependency()
		{
		}

		/// <summary>
		/// Sets the environment object to null
		/// </summary>
		public virtual void Dispose()
		{
			// Dispose only drops the reference; the class does not implement IDisposable, so
			// callers must call it explicitly.
			m_oEnv = null;
		}
	}
}
