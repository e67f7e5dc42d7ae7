/*
 * Checks that a warning written through LoggerImpl reaches a log4net rolling file appender
 * configured on the repository of Logger's assembly. It also checks that Logger.FilePath reports
 * that appender's file.
 */
using System;
using System.IO;
using Connect.Logging;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using Xunit;

namespace Tests.Logging
{
    public class LoggerTests
    {
        [Fact]
        public void MessageLandsInTheRollingLogFile()
        {
            var path = Path.Combine(Path.GetTempPath(), "connect-log-" + Guid.NewGuid().ToString("N") + ".log");
            var appender = new RollingFileAppender { Name = "RollingFileAppender", File = path, Layout = new PatternLayout("%level %message%newline") };
            appender.ActivateOptions();
            BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(Logger).Assembly), appender);

            new LoggerImpl().Warn("disk nearly full");
            Assert.Equal(path, Logger.FilePath);
            // Closing flushes the appender and releases its file so ReadAllText can open it. The
            // pattern layout makes the line read "WARN disk nearly full".
            appender.Close();

            Assert.Contains("WARN disk nearly full", File.ReadAllText(path));
        }
    }
}
