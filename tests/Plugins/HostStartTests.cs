/*
 * Invokes the host program's non-public static Main by reflection with console input FOO, QUIT,
 * NEVER. It checks that Main reports the unknown command, returns 0 at QUIT and never echoes
 * NEVER. The console streams and HostApplicationServices.Current are saved first and restored in
 * finally, so later tests in the collection see them as before.
 */
using System;
using System.IO;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Xunit;

namespace Tests.Plugins
{
    /// <summary>The host stand-in's start where WPF is missing: its console prompt.</summary>
    [Collection(HostState.Name)]
    public class HostStartTests
    {
        [Fact]
        public void HostReadsCommandsAtItsConsoleUntilQuit()
        {
            HostApplicationServices services = HostApplicationServices.Current;
            TextReader input = Console.In;
            TextWriter output = Console.Out;
            var written = new StringWriter();
            Console.SetIn(new StringReader("FOO\nQUIT\nNEVER\n"));
            Console.SetOut(written);
            try
            {
                MethodInfo main = typeof(CadHost.CommandLine).Assembly.GetType("CadHost.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                Assert.Equal(0, main.Invoke(null, new object[] { new string[0] }));
            }
            finally
            {
                Console.SetIn(input);
                Console.SetOut(output);
                HostApplicationServices.Current = services;
            }
            Assert.Contains("Command: Unknown command \"FOO\".", written.ToString());
            Assert.DoesNotContain("NEVER", written.ToString());
        }
    }
}
