/*
 * Immutable record of one session log line: a message, its severity and the local time at which it
 * was created, read through get-only properties.
 */
using System;

namespace MPTerminal
{
	/// <summary>
	/// Summary description for SessionLogEntry.
	/// </summary>
	internal class SessionLogEntry
	{
    private string _logMessage;
    private SessionLogEntry.LogTypes _logType;
    private DateTime _logDateTime;

    /// <summary>
    /// SessionLog treats Error as most severe, then Warning, then Message; None marks an empty log.
    /// </summary>
    public enum LogTypes 
    {
      Error = 0,
      Warning = 1,
      Message = 2,
      None = 3
    }

    #region Construction
    public SessionLogEntry(LogTypes logType, string sLogMessage)
    {
      _logType = logType;
      _logMessage = sLogMessage;
      _logDateTime = DateTime.Now;
    }

    /// <summary>
    /// Shorthand for an entry of type Message.
    /// </summary>
    public SessionLogEntry(string sLogMessage)
    {
      _logType = LogTypes.Message;
      _logMessage = sLogMessage;
      _logDateTime = DateTime.Now;
    }
    #endregion

    #region Read only properties
    public LogTypes LogType 
    {
      get 
      {
        return _logType;
      }
    }

    public string LogMessage 
    {
      get 
      {
        return _logMessage;
      }
    }

    public DateTime LogTimestamp 
    {
      get 
      {
        return _logDateTime;
      }
    }
    #endregion
  }
}
