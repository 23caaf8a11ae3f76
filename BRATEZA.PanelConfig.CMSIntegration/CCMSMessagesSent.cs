/*
 * Keeps an in-memory, time-stamped log of CMS messages sent, with a read cursor so each
 * GetUnSeenLogs call returns only the entries added since the previous call. RecordLog appends,
 * GetUnSeenLogs copies the unread tail and moves the cursor, and ResetLog rewinds the cursor and
 * can also clear the list; all three lock on the list itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Collections;

using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	public class CCMSMessagesSent
	{
		private string m_sDateTimeFormat;
        /// <summary>
        /// Index of the last entry handed out by GetUnSeenLogs; -1 means none has been, so the next
        /// read starts at index 0.
        /// </summary>
        private int m_iLastMessageReported;
        private ArrayList m_oMessagesSent;
        private CultureInfo m_oUICulture;
		private int m_iMaxNoOfLogEntries;
		
		public int MaxNoOfLogEntries
		{
			get{return m_iMaxNoOfLogEntries;}
			set{m_iMaxNoOfLogEntries = value;}
		}

		public CCMSMessagesSent()
		{
			CBasicHelperClass oBasic = new CBasicHelperClass();

			m_iLastMessageReported = -1;

			// With 200, RecordLog lets the list reach 201 entries and wipes it on the next call.
			m_iMaxNoOfLogEntries = 200;
			m_oMessagesSent = new ArrayList(m_iMaxNoOfLogEntries);
			m_sDateTimeFormat = oBasic.DateTimeFormat(DateTimeFormatsToBeUsed.DTF_TIME24_HOURS);
			m_oUICulture = CCultureRelated.GetSpecificCulture(Thread.CurrentThread.CurrentUICulture);
		}

        public void ResetLog(bool bDeleteAllEntries)
        {
			// The monitor serialises access to the log.
			Monitor.Enter(m_oMessagesSent);
            m_iLastMessageReported = -1;

            if (bDeleteAllEntries)
                m_oMessagesSent.Clear();

			Monitor.Exit(m_oMessagesSent);
        }

        public string[] GetUnSeenLogs()
        {
            int iToBeReported = 0;
            string[] sLogsFound = null;

			Monitor.Enter(m_oMessagesSent);

            if (m_oMessagesSent.Count > 0)
            {
                // Example: 5 entries with the cursor at 2 gives 5 - 3 = 2, so indices 3 and 4 are
                // copied and the cursor moves to 4.
                if (m_iLastMessageReported < 0)
                    iToBeReported = m_oMessagesSent.Count;
                else
                    iToBeReported = m_oMessagesSent.Count - (m_iLastMessageReported+1);

                if (iToBeReported > 0)
                {
                    sLogsFound = new string[iToBeReported];

                    m_oMessagesSent.CopyTo(m_iLastMessageReported + 1, sLogsFound, 0, iToBeReported);

                    m_iLastMessageReported = m_oMessagesSent.Count - 1;
                }
            }

			Monitor.Exit(m_oMessagesSent);

            // Null, not an empty array, when nothing new has been logged.
            return sLogsFound;
        }

        public void RecordLog(string sLog)
        {
			// Once the count passes the cap, the whole log is wiped and the cursor goes back to
			// -1, so unread entries are lost. This runs before the monitor is taken, because ResetLog
			// takes it itself.
			if(m_oMessagesSent.Count > MaxNoOfLogEntries)
				ResetLog(true);

			Monitor.Enter(m_oMessagesSent);
            try
            {
				string sLogToKeep = null;
				string sTimeStamp = DateTime.Now.ToString(m_sDateTimeFormat, m_oUICulture);

                sLogToKeep = sTimeStamp + " : " + sLog;

                m_oMessagesSent.Add(sLogToKeep);
            }
            catch (Exception)
            { }

			Monitor.Exit(m_oMessagesSent);
        }
	}
}
