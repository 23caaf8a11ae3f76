/*
 * A CBaseDependency that keeps the environment object; its OnSave and OnLoad both return false
 * unless a derived class overrides them.
 */
namespace BRATEZA.PanelConfig.Common
{
    public class CSecurityDependency : CBaseDependency
    {
        #region Constructors

        public CSecurityDependency(CEnvironmentClass Env)
        {
            this.m_oEnv = Env;
        }
        #endregion

        #region Methods

        public virtual bool OnSave()
        {
            return false;
        }

        public virtual bool OnLoad()
        {
            return false;
        }
        #endregion
    }
}
