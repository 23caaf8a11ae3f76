/*
 * Relays activity callbacks to the activity-type settings singleton and stamps each entry with the
 * operator held in LoggedOperator, which should be set first or the entry carries null.
 */
using System.Runtime.InteropServices;

namespace ActivityLog
{
    public class CActivityLog
    {
        private string m_oLoggedOperator;

        public CActivityLog()
        {
        }

        /// <summary>
        /// The integer activity type is cast straight to the settings enum, and the method always
        /// returns 0.
        /// </summary>
        public int CallBack(ref int rsActivityType, ref string rsApplication, ref string rsActivityDesc,
            ref string rsPanelGUID, ref string rsPanelName, [Optional] [DefaultParameterValue("")] ref string rsAccountName)
        {
            BRATEZA.ConfigurationSettings.CActivityTypeSettings.GetInstance().WriteToActivity(
                (BRATEZA.ConfigurationSettings.eActivityTypesID)rsActivityType, m_oLoggedOperator, rsActivityDesc, rsPanelGUID);
            int result = 0;
            return result;
        }

        public string LoggedOperator
        {
            get => m_oLoggedOperator;
            set => m_oLoggedOperator = value;
        }
    }
}
