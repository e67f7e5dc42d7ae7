// Stand-in for the content server (README, "Stand-ins"): the program. It serves the content
// service on 127.0.0.1 until "quit" is typed, Ctrl+C or the process is ended:
//   mono ContentService.exe --port N --data DIR [--manage FOLDER]...
// DIR holds what the server keeps (ContentService.xml, its log ContentService.log, and, as the
// relative paths of ContentService.exe.config name them, the file types SupportedFileTypes.xml
// and the image store images/): the program runs in it. Each --manage FOLDER becomes a managed
// location, as SetManagedLocation would make it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Connect.Logging;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace ContentService
{
    public static class Program
    {
        public const int DefaultPort = 8732;

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            string data = null;
            var manage = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                if (args[i] == "--port")
                {
                    if (!int.TryParse(value, out port) || port <= 0 || port > 65535)
                        return Usage("--port takes a port number");
                    i++;
                }
                else if (args[i] == "--data" && value != null)
                    data = args[++i];
                else if (args[i] == "--manage" && value != null)
                    manage.Add(args[++i]);
                else
                    return Usage("unexpected argument " + args[i]);
            }
            if (data == null)
                return Usage("--data DIR is missing");

            Directory.CreateDirectory(data);
            data = Path.GetFullPath(data);
            Directory.SetCurrentDirectory(data);
            ConfigureLogging(Path.Combine(Path.GetFullPath(data), "ContentService.log"));

            using (var server = new ContentServer(port, data) { LogFilePath = Logger.FilePath })
            {
                try
                {
                    foreach (string folder in manage)
                        server.Store.SetLocation(folder, string.Empty, string.Empty);
                    server.Start();
                }
                catch (FaultException e)
                {
                    Console.Error.WriteLine("content service: can't manage {0}: {1}", string.Join(", ", ((FaultException<Connect.Service.Contracts.ServiceFault>)e).Detail.Params), e.Message);
                    return 1;
                }
                catch (Exception e)
                {
                    Logger.Fatal("the content service could not start", e);
                    Console.Error.WriteLine("content service: could not start: {0}", e.Message);
                    return 1;
                }

                Logger.Info("content service started at " + server.BaseAddress);
                Console.WriteLine("Content service at {0}{1} (information: {0}{2})", server.BaseAddress, ContentServer.ClientContentPath, ContentServer.InformationPath);
                Console.WriteLine("Data folder {0}; managed locations: {1}; {2}", server.Store.DataFolder, server.Store.Locations.Length,
                    string.Join(", ", server.Index.Statistics(0).Take(3).Select(s => s.Value + " " + s.Name.ToLowerInvariant())));
                Console.WriteLine("Type quit (or press Ctrl+C) to stop.");
                WaitForStop();
                Logger.Info("content service stopping");
            }
            Console.WriteLine("Content service stopped.");
            return 0;
        }

        /// <summary>
        /// Returns on "quit" (or "exit", "stop") typed at the console, or on Ctrl+C. The end of
        /// the input doesn't stop the server: it keeps serving when run without a console.
        /// </summary>
        private static void WaitForStop()
        {
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    line = line.Trim().ToLowerInvariant();
                    if (line == "quit" || line == "exit" || line == "stop")
                    {
                        stop.Set();
                        return;
                    }
                }
            }) { IsBackground = true };
            reader.Start();
            stop.WaitOne();
        }

        /// <summary>Logs through part 017 into the data folder (the file GetConfiguration reports).</summary>
        private static void ConfigureLogging(string file)
        {
            var appender = new RollingFileAppender
            {
                Name = "RollingFileAppender",
                File = file,
                AppendToFile = true,
                Layout = new PatternLayout("%date %-5level %message%newline%exception")
            };
            appender.ActivateOptions();
            BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(Logger).Assembly), appender);
        }

        private static int Usage(string problem)
        {
            Console.Error.WriteLine("content service: {0}", problem);
            Console.Error.WriteLine("usage: mono ContentService.exe [--port N] --data DIR [--manage FOLDER]...");
            Console.Error.WriteLine("  serves the content service on 127.0.0.1:N (default {0}); DIR keeps its state and log", DefaultPort);
            return 2;
        }
    }
}
