namespace BRATEZA.ConfigurationSettings
{
	/// <summary>
	/// Operations that need a minimum security level of the logged-in operator.
	/// </summary>
	public enum SecuredOperations
	{
		Compare,
		Connect
	}

	/// <summary>
	/// Security level (1 lowest .. 15 highest) of the operator the main application logged in,
	/// and what that level allows. One instance per process.
	/// </summary>
	public class CSecuritySettings
	{
		private const int MaximumSecurityLevel = 15;

		// Minimum level per SecuredOperations member, in enum order: Compare only reads, Connect
		// changes a live panel.
		private static readonly int[] m_iMinimumLevels = { 1, 8 };

		private static CSecuritySettings m_oInstance = null;
		private int m_iSecurityLevel = MaximumSecurityLevel;

		private CSecuritySettings()
		{
		}

		public static CSecuritySettings GetInstance()
		{
			if(m_oInstance == null)
				m_oInstance = new CSecuritySettings();
			return m_oInstance;
		}

		/// <summary>Level of the logged-in operator: the top one, as no main application logs one in.</summary>
		public int SecurityLevel
		{
			get { return m_iSecurityLevel; }
		}

		public bool OperationAllowed(SecuredOperations eOperation)
		{
			return m_iSecurityLevel >= m_iMinimumLevels[(int)eOperation];
		}
	}
}
