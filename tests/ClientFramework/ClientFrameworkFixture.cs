using System;
using System.IO;
using Xunit;

namespace Tests.ClientFramework
{
    /// <summary>
    /// The client framework keeps process-wide state (the chosen configuration file, the command
    /// manager, the usage recorder, the exception handler), so its tests run one after another.
    /// </summary>
    [CollectionDefinition("ClientFramework")]
    public class ClientFrameworkCollection
    {
    }

    static class TempFiles
    {
        /// <summary>A new empty folder in the temporary folder.</summary>
        public static string Folder(string prefix)
        {
            string dir = Path.Combine(Path.GetTempPath(), prefix + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>A configuration file with the given appSettings and RuntimeService entries.</summary>
        public static string Config(string dir, string appSettings, string services)
        {
            string path = Path.Combine(dir, "Connect.Client.config");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>"
                + "<sectionGroup name=\"Connect.Runtime\"><section name=\"RuntimeService\" type=\"Connect.Client.ClientFramework.Core.Configuration.RuntimeServiceConfig, Connect.Client.ClientFramework.Core\" /></sectionGroup>"
                + "</configSections><Connect.Runtime><RuntimeService>" + services + "</RuntimeService></Connect.Runtime>"
                + "<appSettings>" + appSettings + "</appSettings></configuration>");
            return path;
        }
    }
}
