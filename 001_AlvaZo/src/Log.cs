using System;
using System.IO;

namespace AlvaZo
{
    /// <summary>
    /// Writes the error log and the user log (who did what) under the program's log folder.
    /// </summary>
    static class Log
    {
        internal const string ERROR_LOG_FILE = "errorLog.txt";
        internal const string USER_LOG_FILE = "userLog.txt";

        private static object logLock = new object();

        internal static void WriteErrorLogEntry(string entry)
        {
            WriteEntry(ERROR_LOG_FILE, entry);
        }

        internal static void WriteUserLogEntry(string username, string entry)
        {
            WriteEntry(USER_LOG_FILE, username + ": " + entry);
        }

        private static void WriteEntry(string fileName, string entry)
        {
            lock (logLock)
            {
                try
                {
                    string path = Path.Combine(Program.COMMON_CLIENT_APP_FOLDER, FileIO.LOG, fileName);
                    File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "  " + entry + Environment.NewLine);
                }
                catch
                {
                    // A log entry that cannot be written is dropped; logging never stops the program.
                }
            }
        }
    }
}
