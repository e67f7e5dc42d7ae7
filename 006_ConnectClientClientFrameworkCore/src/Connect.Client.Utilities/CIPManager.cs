using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Connect.Client.Utilities
{
    /// <summary>
    /// Records which commands the user ran and which steps of a wizard were reached, for the
    /// usage statistics of the installation's usage program. Nothing is recorded unless that
    /// program's information file is there; then each record is one line appended to the map
    /// file: time, kind, name, then the state and its details, separated by tabs. A record that
    /// can't be written is dropped: the usage log never stops its caller.
    /// </summary>
    public static class CIPManager
    {
        private static readonly object s_lock = new object();

        /// <summary>
        /// The usage program's information file of the installation.
        /// </summary>
        public static string UPIInfoFilePath { get; set; }

        /// <summary>
        /// The file that the usage lines are appended to; its folder is made when needed.
        /// </summary>
        public static string MapFilePath { get; set; }

        public static void RecordClientCommand(string commandName)
        {
            RecordClientCommand(commandName, null);
        }

        public static void RecordClientCommand(string commandName, Dictionary<string, string> stateDetails)
        {
            Record("Command", commandName, null, stateDetails);
        }

        public static void RecordWayPoint(string wayPointName, string statename, Dictionary<string, string> stateDetails)
        {
            Record("WayPoint", wayPointName, statename, stateDetails);
        }

        private static void Record(string kind, string name, string state, Dictionary<string, string> stateDetails)
        {
            string mapFile = MapFilePath;
            if (string.IsNullOrEmpty(UPIInfoFilePath) || !File.Exists(UPIInfoFilePath) || string.IsNullOrEmpty(mapFile))
                return;

            StringBuilder line = new StringBuilder();
            line.AppendFormat("{0:u}\t{1}\t{2}", DateTime.Now, kind, name);
            if (state != null)
                line.Append('\t').Append(state);
            if (stateDetails != null)
            {
                foreach (KeyValuePair<string, string> detail in stateDetails)
                    line.Append('\t').Append(detail.Key).Append('=').Append(detail.Value);
            }
            line.Append(Environment.NewLine);

            lock (s_lock)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(mapFile)));
                    File.AppendAllText(mapFile, line.ToString());
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is NotSupportedException || e is System.Security.SecurityException)
                {
                }
            }
        }
    }
}
