/*
 * Starts ContentService.exe under mono as a separate process with a port, a data folder and one
 * folder to manage. A ClientContent then checks that the server answers and manages that folder
 * and that its log file is in the data folder. Writing quit to standard input must end the process
 * with exit code 0, after which the log holds the Ping. The first output line is read before any
 * request is sent.
 */
using System;
using System.Diagnostics;
using System.IO;
using Connect.Client.Service;
using Xunit;

namespace Tests.ContentService
{
    public class ProgramTests
    {
        [Fact]
        public void ServerRunsByItselfAndStopsOnQuit()
        {
            string data = ContentServerRun.NewFolder(), drawings = Directory.CreateDirectory(Path.Combine(data, "drawings")).FullName;
            int port = ContentServerRun.FreePort();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ContentService.exe");
            var start = new ProcessStartInfo("mono", string.Format("\"{0}\" --port {1} --data \"{2}\" --manage \"{3}\"", exe, port, data, drawings))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process server = Process.Start(start))
            {
                try
                {
                    string first = server.StandardOutput.ReadLine();
                    Assert.StartsWith("Content service at http://127.0.0.1:" + port + "/ContentService/2013", first);

                    var client = new ClientContent("127.0.0.1:" + port);
                    Assert.True(client.Ping());
                    Assert.Equal(drawings, Assert.Single(client.GetManagedLocations()).LocalPath);
                    Assert.Equal(Path.Combine(data, "ContentService.log"), client.GetConfiguration().LogFilePath);

                    server.StandardInput.WriteLine("quit");
                    // The test waits up to 20 seconds for the exit; if an assert fails first,
                    // finally kills the server so that it does not outlive the test.
                    Assert.True(server.WaitForExit(20000));
                    Assert.Equal(0, server.ExitCode);
                    Assert.Contains("Ping (client culture", File.ReadAllText(Path.Combine(data, "ContentService.log")));
                }
                finally
                {
                    if (!server.HasExited)
                        server.Kill();
                }
            }
            Directory.Delete(data, true);
        }
    }
}
