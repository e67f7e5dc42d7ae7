using System;

namespace Connect.Client.Utilities
{
    /// <summary>
    /// Process-wide state of the content explorer client that every layer reaches.
    /// </summary>
    public static class AppHelper
    {
        static AppHelper()
        {
            GlobalExceptionHandler = ClientLog.LogUnhandledException;
            BackgroundTasksAllowed = true;
        }

        /// <summary>
        /// Where a failure goes that no caller can report, such as one inside a command. The client
        /// application puts its own handler here when it starts; until then the failure goes to the
        /// client log.
        /// </summary>
        public static Action<Exception> GlobalExceptionHandler { get; set; }

        /// <summary>
        /// False while an error is shown to the user; background work waits for it to be true.
        /// </summary>
        public static bool BackgroundTasksAllowed { get; set; }
    }
}
