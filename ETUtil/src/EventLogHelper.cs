using System;
using System.Diagnostics;

namespace ETUtil
{
    /// <summary>
    /// Writes the program's events to the system event log under the source "ICCClient". Logging
    /// never throws: a log that cannot be written is skipped.
    /// </summary>
    public static class EventLogHelper
    {
        public const string source = "ICCClient";

        /// <summary>
        /// DebugLogEvent writes only entries whose level is at or below this value.
        /// </summary>
        public static int debuglevel = 100;

        public static void LogEvent(int id, EventLogEntryType type, string msg)
        {
            try
            {
                if (!EventLog.SourceExists(source))
                    EventLog.CreateEventSource(source, "Application");
                // Event ids are 16-bit; larger ids used by the program keep their low bits and the
                // full id goes in the text.
                EventLog.WriteEntry(source, $"[{id}] {msg}", type, id & 0xFFFF);
            }
            catch (Exception)
            {
            }
        }

        public static void DebugLogEvent(int level, int id, EventLogEntryType type, string msg)
        {
            if (level <= debuglevel)
                LogEvent(id, type, msg);
        }
    }
}
