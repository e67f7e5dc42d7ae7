/*
 * Declares a logging contract of five severity levels, each taking a message object and optionally
 * an exception, so callers can log without depending on a concrete logger.
 */
using System;

namespace Connect.Logging
{
    /// <summary>
    ///     Logging wrapper
    /// </summary>
    public interface ILogger
    {
        void Debug(object message);
        void Debug(object message, Exception ex); 
        void Info(object message);
        void Info(object message, Exception ex);
        void Warn(object message);
        void Warn(object message, Exception ex);
        void Error(object message);
        void Error(object message, Exception ex);
        void Fatal(object message);
        void Fatal(object message, Exception ex);
    }
}
