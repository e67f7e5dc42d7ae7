/*
 * Checks the client log's gating. While DoLogging is off, LogMessage writes nothing but
 * LogUnhandledException still writes; once it is on, messages and exceptions with their context
 * text go to a temp file named after HostName. The fresh GUID host gives this run a file of its
 * own, and the finally resets the static DoLogging and HostName to false and null.
 */
using System;
using System.IO;
using Connect.Client.Utilities;
using Xunit;

namespace Tests.ClientFramework
{
    [Collection("ClientFramework")]
    public class ClientLogTests
    {
        [Fact]
        public void WritesMessagesOnlyWhenLoggingIsOnAndUnhandledExceptionsAlways()
        {
            string host = "TestHost" + Guid.NewGuid().ToString("N");
            string log = Path.Combine(Path.GetTempPath(), "ContentExplorer." + host + ".log");
            ClientLog.HostName = host;
            try
            {
                ClientLog.LogMessage("not written");
                ClientLog.LogUnhandledException(new InvalidOperationException("lost connection"));
                ClientLog.DoLogging = true;
                ClientLog.LogMessage("search started");
                ClientLog.LogException(new ArgumentException("bad filter"), "while searching");
            }
            finally
            {
                ClientLog.DoLogging = false;
                ClientLog.HostName = null;
            }

            // The file is read only after the finally, so all four calls must already have reached
            // the disk by then.
            string text = File.ReadAllText(log);
            Assert.DoesNotContain("not written", text);
            Assert.Contains("Unhandled exception: System.InvalidOperationException: lost connection", text);
            Assert.Contains("Message: search started", text);
            Assert.Contains("Exception: while searching" + Environment.NewLine + "System.ArgumentException: bad filter", text);
        }
    }
}
