// Stand-in for the content server (README, "Stand-ins"): what it keeps between runs: the content
// source's display name, the managed locations and the clients' user data, in one file
// (ContentService.xml) under the data folder, written again after every change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Connect.Service.Contracts.R2013;

namespace ContentService
{
    public class ContentStore
    {
        public const string FileName = "ContentService.xml";

        [DataContract(Name = "ContentServiceState", Namespace = "urn:content-service")]
        private class State
        {
            [DataMember] public string DisplayName { get; set; }
            [DataMember] public List<ManagedLocation> Locations { get; set; }
            [DataMember] public List<UserDataEntry> UserData { get; set; }
        }

        [DataContract(Name = "UserData", Namespace = "urn:content-service")]
        private class UserDataEntry
        {
            [DataMember] public string Name { get; set; }
            [DataMember] public string Key { get; set; }
            [DataMember] public string Value { get; set; }
        }

        /// <summary>Paths compare as the file system does: ignoring case only where the separator is a backslash.</summary>
        private static readonly StringComparison PathComparison = Path.DirectorySeparatorChar == '\\' ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;

        private readonly object m_lock = new object();
        private readonly string m_file;
        private readonly State m_state;

        public ContentStore(string dataFolder)
        {
            DataFolder = Path.GetFullPath(dataFolder);
            Directory.CreateDirectory(DataFolder);
            m_file = Path.Combine(DataFolder, FileName);
            m_state = File.Exists(m_file) ? Read(m_file) : new State { DisplayName = Environment.MachineName };
            m_state.Locations = m_state.Locations ?? new List<ManagedLocation>();
            m_state.UserData = m_state.UserData ?? new List<UserDataEntry>();
        }

        public string DataFolder { get; private set; }

        public string DisplayName
        {
            get { lock (m_lock) return m_state.DisplayName; }
        }

        public void SetDisplayName(string name)
        {
            if (string.IsNullOrEmpty(name))
                throw ServiceFaults.Create(ServiceFaults.ValueMissing, "name");
            lock (m_lock)
            {
                m_state.DisplayName = name;
                Save();
            }
        }

        #region Managed locations

        /// <summary>Copies, so that callers can't change what is stored.</summary>
        public ManagedLocation[] Locations
        {
            get { lock (m_lock) return m_state.Locations.Select(Copy).ToArray(); }
        }

        /// <summary>
        /// Adds the folder as a managed location, or changes the description and mapping of the
        /// location it already is. The folder must exist and must not lie inside or around
        /// another location.
        /// </summary>
        public void SetLocation(string path, string description, string mapping)
        {
            string full = ExistingFolder(path);
            lock (m_lock)
            {
                ManagedLocation location = Find(full);
                if (location == null)
                {
                    ManagedLocation other = m_state.Locations.FirstOrDefault(l => Inside(full, l.LocalPath) || Inside(l.LocalPath, full));
                    if (other != null)
                        throw ServiceFaults.Create(ServiceFaults.LocationOverlaps, path, other.LocalPath);
                    location = new ManagedLocation { Id = Guid.NewGuid(), LocalPath = full, NetworkPath = string.Empty };
                    m_state.Locations.Add(location);
                }
                location.Description = description;
                location.Mapping = mapping;
                Save();
            }
        }

        public void UpdateLocation(string path, string networkPath, string description, string mapping)
        {
            lock (m_lock)
            {
                ManagedLocation location = Managed(path);
                location.NetworkPath = networkPath;
                location.Description = description;
                location.Mapping = mapping;
                Save();
            }
        }

        public void DeleteLocation(string path)
        {
            lock (m_lock)
            {
                m_state.Locations.Remove(Managed(path));
                Save();
            }
        }

        private ManagedLocation Managed(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw ServiceFaults.Create(ServiceFaults.ValueMissing, "path");
            ManagedLocation location = Find(FullPath(path));
            if (location == null)
                throw ServiceFaults.Create(ServiceFaults.LocationNotManaged, path);
            return location;
        }

        private ManagedLocation Find(string fullPath)
        {
            return m_state.Locations.FirstOrDefault(l => string.Equals(l.LocalPath, fullPath, PathComparison));
        }

        private static string ExistingFolder(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw ServiceFaults.Create(ServiceFaults.ValueMissing, "path");
            string full = FullPath(path);
            if (full == null || !Directory.Exists(full))
                throw ServiceFaults.Create(ServiceFaults.FolderNotFound, path);
            return full;
        }

        /// <summary>The absolute form without a closing separator; null for a malformed path.</summary>
        public static string FullPath(string path)
        {
            string full;
            try
            {
                full = Path.GetFullPath(path);
            }
            catch (Exception e) when (e is ArgumentException || e is NotSupportedException || e is PathTooLongException)
            {
                return null;
            }
            string root = Path.GetPathRoot(full);
            return full.Length > root.Length ? full.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) : full;
        }

        /// <summary>True when path lies below folder (both full paths).</summary>
        public static bool Inside(string path, string folder)
        {
            string prefix = folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
            return path.StartsWith(prefix, PathComparison);
        }

        private static ManagedLocation Copy(ManagedLocation l)
        {
            return new ManagedLocation { Id = l.Id, LocalPath = l.LocalPath, NetworkPath = l.NetworkPath, Description = l.Description, Mapping = l.Mapping };
        }

        #endregion

        #region User data

        /// <summary>The data stored under name and key; null when there is none.</summary>
        public string GetUserData(string name, string key)
        {
            lock (m_lock)
            {
                UserDataEntry entry = FindUserData(name, key);
                return entry == null ? null : entry.Value;
            }
        }

        public void SetUserData(string name, string key, string data)
        {
            lock (m_lock)
            {
                UserDataEntry entry = FindUserData(name, key);
                if (entry == null)
                    m_state.UserData.Add(entry = new UserDataEntry { Name = name, Key = key });
                entry.Value = data;
                Save();
            }
        }

        public void DeleteUserData(string name, string key)
        {
            lock (m_lock)
            {
                UserDataEntry entry = FindUserData(name, key);
                if (entry != null)
                {
                    m_state.UserData.Remove(entry);
                    Save();
                }
            }
        }

        private UserDataEntry FindUserData(string name, string key)
        {
            if (string.IsNullOrEmpty(name))
                throw ServiceFaults.Create(ServiceFaults.ValueMissing, "name");
            if (key == null)
                throw ServiceFaults.Create(ServiceFaults.ValueMissing, "key");
            return m_state.UserData.FirstOrDefault(u => u.Name == name && u.Key == key);
        }

        #endregion

        private static State Read(string file)
        {
            using (FileStream stream = File.OpenRead(file))
                return (State)new DataContractSerializer(typeof(State)).ReadObject(stream);
        }

        /// <summary>Writes a new file beside the old one, then puts it in its place.</summary>
        private void Save()
        {
            string temporary = m_file + ".new";
            using (FileStream stream = File.Create(temporary))
                new DataContractSerializer(typeof(State)).WriteObject(stream, m_state);
            if (File.Exists(m_file))
                File.Delete(m_file);
            File.Move(temporary, m_file);
        }
    }
}
