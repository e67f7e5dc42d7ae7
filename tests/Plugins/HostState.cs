using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>
    /// Tests that use the host stand-in's process-wide state (its services, documents and command
    /// queue): they run alone, not beside other tests.
    /// </summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class HostState
    {
        public const string Name = "Host state";

        /// <summary>Opens a new empty drawing as the host's active document.</summary>
        public static Document OpenDrawing()
        {
            string path = Path.Combine(Path.GetTempPath(), "plugin-" + Guid.NewGuid().ToString("N") + ".dwg");
            using (var db = new Database(true, true))
                db.SaveAs(path);
            return Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.Open(path, false);
        }

        /// <summary>Runs what is queued, as the host's frame runs it: a command that finds no answer takes its default.</summary>
        public static void RunQueued()
        {
            TextReader input = Console.In;
            Console.SetIn(TextReader.Null);
            try
            {
                CadHost.CommandLine.RunQueued();
            }
            finally
            {
                Console.SetIn(input);
            }
        }

        /// <summary>Takes what is queued on the host's command line (what SendStringToExecute queued).</summary>
        public static List<string> TakeQueued()
        {
            var queue = (Queue<(string Word, bool Echo)>)typeof(Document).Assembly.GetType("CadHost.CommandLine")
                .GetField("s_queue", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            var words = queue.Select(queued => queued.Word).ToList();
            queue.Clear();
            return words;
        }
    }
}
