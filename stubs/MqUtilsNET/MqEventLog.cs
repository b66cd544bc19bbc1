// Stand-in for MqUtilsNET.MqEventLog, the maker's shared event-log helper, which can't be had
// here. Only the overloads the parts call; each writes a real entry through
// System.Diagnostics.EventLog (under Mono, MONO_EVENTLOG_TYPE=local:DIR makes them files).
using System;
using System.Diagnostics;

namespace MqUtilsNET
{
    public static class MqEventLog
    {
        #region "   Declarations    "
        /// <summary>
        /// The level an entry is logged at; it is written as the entry's event id.
        /// </summary>
        public enum EventLogLevel
        {
            ErrorLogLevelOne = 1,
            InformationLogLevel = 2,
            Debug = 3,
            Logging = 4
        }

        private const string EVENT_SOURCE = "MqUtilsNET";
        #endregion

        #region "   Methods    "
        public static void LogInformation(string strMessage)
        {
            LogInformation(strMessage, EventLogLevel.InformationLogLevel);
        }

        public static void LogInformation(string strMessage, EventLogLevel level)
        {
            Write(strMessage, EventLogEntryType.Information, level);
        }

        public static void LogWarning(string strMessage, EventLogLevel level)
        {
            Write(strMessage, EventLogEntryType.Warning, level);
        }

        public static void LogError(string strMessage)
        {
            LogError(strMessage, EventLogLevel.ErrorLogLevelOne);
        }

        public static void LogError(string strMessage, EventLogLevel level)
        {
            Write(strMessage, EventLogEntryType.Error, level);
        }

        public static void LogError(Exception oEx)
        {
            LogError(oEx, EventLogLevel.ErrorLogLevelOne);
        }

        public static void LogError(Exception oEx, EventLogLevel level)
        {
            Write(oEx.ToString(), EventLogEntryType.Error, level);
        }

        private static void Write(string strMessage, EventLogEntryType entryType, EventLogLevel level)
        {
            EventLog.WriteEntry(EVENT_SOURCE, strMessage, entryType, (int)level);
        }
        #endregion
    }
}
