/*
 * Gives any thread a one-call debug log. Each message is stamped with local time to the
 * millisecond and appended as one line. A shared lock serialises the append, and every exception
 * is swallowed, including one for a missing entry assembly.
 */
using System;
using System.IO;
using System.Reflection;

namespace ETUtil
{
    /// <summary>
    /// Appends timestamped lines to debug.log beside the entry assembly; never throws.
    /// </summary>
    public static class TxtLog
    {
        private static readonly object filelock = new object();

        public static void Debug(string msg)
        {
            try
            {
                string dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                lock (filelock)
                {
                    File.AppendAllText($@"{dir}\debug.log", $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {msg}{Environment.NewLine}");
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
