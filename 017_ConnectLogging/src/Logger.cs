using System;
using System.Reflection;

using log4net;

namespace Connect.Logging
{
    /// <summary>
    ///     Implementation of ILogger
    /// </summary>
    public class LoggerImpl : ILogger
    {
        /// <summary>
        /// Each instance method forwards to the static Logger, so every LoggerImpl writes to the
        /// same log.
        /// </summary>
        public void Debug(object message)
        {
            Logger.Debug(message);
        }

        /// <summary>
        /// Same forwarding as the single-argument overload, keeping the exception for log4net to
        /// render.
        /// </summary>
        public void Debug(object message, Exception ex)
        {
            Logger.Debug(message, ex);
        }
        public void Info(object message)
        {
            Logger.Info(message);
        }

        public void Info(object message, Exception ex)
        {
            Logger.Info(message, ex);
        }
        public void Warn(object message)
        {
            Logger.Warn(message);
        }

        public void Warn(object message, Exception ex)
        {
            Logger.Warn(message, ex);
        }
        public void Error(object message)
        {
            Logger.Error(message);
        }

        public void Error(object message, Exception ex)
        {
            Logger.Error(message, ex);
        }
        public void Fatal(object message)
        {
            Logger.Fatal(message);
        }

        public void Fatal(object message, Exception ex)
        {
            Logger.Fatal(message, ex);
        }
    }

    /// <summary>
    ///     Wrapper around log4net.
    /// </summary>
    public class Logger
    {
        #region Fields (1) 

        /// <summary>
        ///     Create a log4net logger based on the name of the entry module (of this module where
        ///     there is none, as under a test host)
        /// </summary>
        private static readonly ILog m_log = LogManager.GetLogger((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Name);

        #endregion Fields 

        #region Properties (1) 

        /// <summary>
        ///     Gets the file path of the System Log
        /// </summary>
        public static string FilePath
        {
            // Get the RollingFileAppender from log4net
            get
            {
                // The cast yields null when the repository is not a log4net Hierarchy, and the
                // next line then throws a NullReferenceException.
                var hierarchy = m_log.Logger.Repository as log4net.Repository.Hierarchy.Hierarchy;
                // Only an appender named "RollingFileAppender" attached to the root logger is
                // found; a missing appender throws here, and one of another type throws an
                // InvalidCastException.
                var appender = (log4net.Appender.RollingFileAppender)hierarchy.Root.GetAppender("RollingFileAppender");
                // The path is the one the appender was configured with, so reading it before
                // log4net is configured fails.
                return appender.File;
            }
        }

        #endregion Properties 

        #region Methods (10) 

        // Public Methods (10) 

        /// <summary>
        ///     Debug.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void Debug(object message)
        {
            // Checking the level first skips the log4net call when debug output is off; the
            // message object is still built by the caller.
            if (m_log.IsDebugEnabled)
                m_log.Debug(message);
        }
        /// <summary>
        /// The exception is passed to log4net separately so its stack trace is rendered with the
        /// message.
        /// </summary>
        public static void Debug(object message, Exception ex)
        {
            if(m_log.IsDebugEnabled)
                m_log.Debug(message, ex);
        }
        /// <summary>
        ///     Info.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void Info(object message)
        {
            if (m_log.IsInfoEnabled)
                m_log.Info(message);
        }
        public static void Info(object message, Exception ex)
        {
            if (m_log.IsInfoEnabled)
                m_log.Info(message, ex);
        }
        /// <summary>
        ///     Warn.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void Warn(object message)
        {
            if (m_log.IsWarnEnabled)
                m_log.Warn(message);
        }

        public static void Warn(object message, Exception ex)
        {
            if (m_log.IsWarnEnabled)
                m_log.Warn(message, ex);
        }
        /// <summary>
        ///     Error.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void Error(object message)
        {
            if (m_log.IsErrorEnabled)
                m_log.Error(message);
        }

        public static void Error(object message, Exception ex)
        {
            if (m_log.IsErrorEnabled)
                m_log.Error(message, ex);
        }

        /// <summary>
        ///     Fatal.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void Fatal(object message)
        {
            if (m_log.IsFatalEnabled)
                m_log.Fatal(message);
        }

        public static void Fatal(object message, Exception ex)
        {
            if (m_log.IsFatalEnabled)
                m_log.Fatal(message, ex);
        }

        #endregion Methods 
    }
}
