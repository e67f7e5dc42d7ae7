using System;
using System.IO;

namespace Connect.Client.Utilities
{
    /// <summary>
    /// The log of the content explorer client: one text file per host application in the
    /// temporary folder, ContentExplorer.&lt;HostName&gt;.log. Messages and handled exceptions
    /// are written only when DoLogging is on; unhandled exceptions always are.
    /// </summary>
    public static class ClientLog
    {
        private static readonly object s_lock = new object();

        /// <summary>
        /// Name of the host application; it names the log file.
        /// </summary>
        public static string HostName { get; set; }

        public static bool DoLogging { get; set; }

        private static string LogFilePath
        {
            get { return Path.Combine(Path.GetTempPath(), "ContentExplorer." + (string.IsNullOrEmpty(HostName) ? "Client" : HostName) + ".log"); }
        }

        public static void LogMessage(string message)
        {
            if (DoLogging)
                Write("Message", message);
        }

        public static void LogException(Exception ex)
        {
            LogException(ex, null);
        }

        public static void LogException(Exception ex, string message)
        {
            if (DoLogging)
                Write("Exception", string.IsNullOrEmpty(message) ? Convert.ToString(ex) : message + Environment.NewLine + ex);
        }

        public static void LogUnhandledException(Exception ex)
        {
            Write("Unhandled exception", Convert.ToString(ex));
        }

        private static void Write(string kind, string text)
        {
            lock (s_lock)
            {
                File.AppendAllText(LogFilePath, string.Format("{0:u} {1}: {2}{3}", DateTime.Now, kind, text, Environment.NewLine));
            }
        }
    }
}
