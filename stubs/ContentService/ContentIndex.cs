// Stand-in for the content server (README, "Stand-ins"): the index of the managed locations. A
// crawl walks each location: the location, its folders and its files of the enabled file types
// become entities with the system properties; a file's own properties and deep objects come from
// part 014's extraction manager for its type, its thumbnail goes into part 016's image store. An
// entity keeps its id while its path stays; the images of entities that are gone are removed by
// part 016's cleanup job on part 012's job queue. ContentIndex.Search.cs holds the search.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Connect.Extraction;
using Connect.FileStore;
using Connect.Logging;
using Connect.Service.Contracts.R2013;
using Connect.Shared.ResourcesAndLocale;
using Connectivity.Request.Runtime.Threading;
using Conversion = Connect.Service.Contracts.R2012.EntityClassConversionConstants;
using Property = Connect.Service.Contracts.R2013.Property;
using SystemProperties = Connect.Shared.ResourcesAndLocale.Properties;

namespace ContentService
{
    public partial class ContentIndex
    {
        public const string StatusCompleted = "Completed";
        public const string StatusFailed = "Failed";

        /// <summary>An indexed folder, file or file element; Key is its path (and object id).</summary>
        private class Entry
        {
            public Guid Id;
            public string Key, Path, Class, ProviderId;
            public readonly List<Property> Properties = new List<Property>();

            public object Get(string propertyId)
            {
                Property property = Properties.FirstOrDefault(p => string.Equals(p.Id, propertyId, StringComparison.OrdinalIgnoreCase));
                return property == null ? null : property.Value;
            }

            public void Set(string moniker, object value)
            {
                Properties.Add(new Property(SystemProperties.CreatePropertyDefId(Providers.SYSTEM_PROPERTY_PROVIDER_ID, moniker), moniker, value, true));
            }
        }

        private readonly IExtractionManager m_extraction;
        private readonly JobQueue m_jobs = new JobQueue();
        private readonly object m_crawlLock = new object();
        private Dictionary<Guid, Entry> m_entries = new Dictionary<Guid, Entry>();
        private Dictionary<string, Guid> m_ids = new Dictionary<string, Guid>();
        private int m_queued;

        public ContentIndex(IExtractionManager extraction)
        {
            m_extraction = extraction;
        }

        /// <summary>Jobs on the queue that have not finished.</summary>
        public int QueuedJobCount
        {
            get { return m_queued; }
        }

        /// <summary>The enabled file types, lower case without the dot.</summary>
        public string[] FileExtensions
        {
            get { return m_extraction.GetAllFileTypeExtractionSettings().Where(s => s.Enabled).Select(s => s.FileExtension.ToLowerInvariant()).OrderBy(e => e).ToArray(); }
        }

        private List<Entry> Entries
        {
            get { lock (m_crawlLock) return m_entries.Values.ToList(); }
        }

        #region Crawl

        /// <summary>Indexes the locations again, in place of what was indexed before.</summary>
        public void Crawl(string[] locations)
        {
            lock (m_crawlLock)
            {
                var entries = new Dictionary<Guid, Entry>();
                var ids = new Dictionary<string, Guid>();
                foreach (string location in locations)
                    AddFolder(new DirectoryInfo(location), Guid.Empty, entries, ids);
                Guid[] gone = m_entries.Keys.Where(id => !entries.ContainsKey(id)).ToArray();
                m_entries = entries;
                m_ids = ids;
                if (gone.Length > 0)
                    Queue(new CleanupImageStoreJob(gone));
                Logger.Info(string.Format("indexed {0} entities in {1} managed locations", entries.Count, locations.Length));
            }
        }

        private static Guid ParentOf(Entry entry)
        {
            string parent = (string)entry.Get(SystemProperties.CreatePropertyDefId(Providers.SYSTEM_PROPERTY_PROVIDER_ID, "ParentId"));
            return string.IsNullOrEmpty(parent) ? Guid.Empty : new Guid(parent);
        }

        private Entry NewEntry(string key, string path, Guid parentId, string entityClass, string subClass, string name, Dictionary<Guid, Entry> entries, Dictionary<string, Guid> ids)
        {
            var entry = new Entry { Id = IdOf(key, ids), Key = key, Path = path, Class = entityClass, ProviderId = Providers.SYSTEM_PROPERTY_PROVIDER_ID };
            entry.Set("Id", entry.Id.ToString());
            entry.Set("ParentId", parentId == Guid.Empty ? string.Empty : parentId.ToString());
            entry.Set("Class", entityClass);
            entry.Set("SubClass", subClass);
            entry.Set("Name", name);
            // A folder's Path is its own; a file's, and its elements', is the folder that holds the file.
            entry.Set("Path", entityClass == Conversion.CLASSNAME_FOLDER ? path : System.IO.Path.GetDirectoryName(path));
            entry.Set("DateIndexed", DateTime.UtcNow);
            entries.Add(entry.Id, entry);
            return entry;
        }

        /// <summary>The id the key had in the last crawl, else a new one.</summary>
        private Guid IdOf(string key, Dictionary<string, Guid> ids)
        {
            Guid id;
            if (!ids.TryGetValue(key, out id) && !m_ids.TryGetValue(key, out id))
                id = Guid.NewGuid();
            ids[key] = id;
            return id;
        }

        private void AddFolder(DirectoryInfo folder, Guid parentId, Dictionary<Guid, Entry> entries, Dictionary<string, Guid> ids)
        {
            Entry entry = NewEntry(folder.FullName, folder.FullName, parentId, Conversion.CLASSNAME_FOLDER, string.Empty, folder.Name, entries, ids);
            try
            {
                entry.Set("DateCreated", folder.CreationTimeUtc);
                entry.Set("DateModified", folder.LastWriteTimeUtc);
                foreach (DirectoryInfo child in folder.GetDirectories().OrderBy(d => d.Name, StringComparer.Ordinal))
                    AddFolder(child, entry.Id, entries, ids);
                foreach (FileInfo file in folder.GetFiles().OrderBy(f => f.Name, StringComparer.Ordinal))
                {
                    if (file.Extension.Length > 1 && m_extraction.IsFileTypeEnabled(file.Extension))
                        AddFile(file, entry.Id, entries, ids);
                }
                entry.Set("IndexStatus", StatusCompleted);
            }
            catch (Exception e)
            {
                Failed(entry, e);
            }
        }

        private void AddFile(FileInfo file, Guid parentId, Dictionary<Guid, Entry> entries, Dictionary<string, Guid> ids)
        {
            string extension = file.Extension.TrimStart('.');
            Entry entry = NewEntry(file.FullName, file.FullName, parentId, Conversion.CLASSNAME_FILE, extension.ToLowerInvariant(), file.Name, entries, ids);
            try
            {
                FileDataPackage data = m_extraction.ExtractFileData(file.FullName);
                entry.Set("DateCreated", data.DateCreated);
                entry.Set("DateModified", data.DateModified);
                entry.Set("Filesize", data.FileSize);
                entry.ProviderId = m_extraction.GetFileTypePropertyProviderId(extension);
                entry.Set("PropertyProviderId", entry.ProviderId);
                AddExtracted(entry, data.Properties, data.Thumbnail);

                if (m_extraction.IsFileTypeDeepIndexingEnabled(extension))
                {
                    foreach (DeepIndexObjectDataPackage item in m_extraction.ExtractDeepIndexObjects(file.FullName))
                    {
                        // An object's parent is another object of the file, or the file itself.
                        Guid parent = string.IsNullOrEmpty(item.ParentId) ? entry.Id : IdOf(file.FullName + "|" + item.ParentId, ids);
                        Entry element = NewEntry(file.FullName + "|" + item.Id, file.FullName, parent, Conversion.CLASSNAME_FILEELEMENT, item.ObjectTypeSystemName, item.Name, entries, ids);
                        element.ProviderId = entry.ProviderId;
                        element.Set("ParentFileName", file.Name);
                        element.Set("ApplicationData", item.ApplicationData);
                        element.Set("IndexStatus", StatusCompleted);
                        AddExtracted(element, item.Properties, item.Thumbnail);
                    }
                }
                entry.Set("IndexStatus", StatusCompleted);
            }
            catch (Exception e)
            {
                Failed(entry, e);
            }
        }

        private static void Failed(Entry entry, Exception e)
        {
            Logger.Warn(string.Format("could not index {0}", entry.Path), e);
            entry.Set("IndexStatus", StatusFailed);
            entry.Set("IndexStatusError", e.Message);
        }

        /// <summary>The extractor's properties under its provider id, and the thumbnail's address (a file URI) in the image store.</summary>
        private static void AddExtracted(Entry entry, Connect.Extraction.Property[] properties, byte[] thumbnail)
        {
            foreach (Connect.Extraction.Property property in properties ?? new Connect.Extraction.Property[0])
            {
                object value = property.Value;
                if (value != null && !(value is string || value is DateTime || value.GetType().IsPrimitive))
                    value = Convert.ToString(value, CultureInfo.InvariantCulture);
                entry.Properties.Add(new Property(SystemProperties.CreatePropertyDefId(entry.ProviderId, property.Moniker), property.DisplayName ?? property.Moniker, value, false));
            }
            if (thumbnail != null)
            {
                ImageStore.DeleteImagesByEntity(entry.Id);
                Uri image = ImageStore.StoreImage(entry.Id, thumbnail);
                if (image != null)
                    entry.Set("Thumbnail", new Uri(Path.Combine(ImageStore.GetImageStoreLocation(), image.OriginalString)).AbsoluteUri);
            }
        }

        #endregion

        #region Jobs

        /// <summary>Runs a job of part 016's scheduler on the queue, counted until it ends.</summary>
        private void Queue(Connect.Scheduler.Job job)
        {
            Interlocked.Increment(ref m_queued);
            m_jobs.Submit(new Counted(job, () => Interlocked.Decrement(ref m_queued)));
        }

        private class Counted : Job
        {
            private readonly Job m_job;

            public Counted(Job job, JobCompletedHandler done) : base(done, null)
            {
                m_job = job;
            }

            protected override void OnExecute(JobPercentCompleteHandler percentComplete)
            {
                m_job.Execute();
            }
        }

        /// <summary>Waits for the jobs on the queue and stops it.</summary>
        public void Stop()
        {
            m_jobs.Shutdown();
        }

        #endregion

        #region Folders, files and statistics

        /// <summary>The id of the indexed folder or file at path; Guid.Empty when there is none.</summary>
        public Guid IdOf(string path, string entityClass)
        {
            string full = ContentStore.FullPath(path ?? string.Empty);
            Entry entry;
            lock (m_crawlLock)
            {
                Guid id;
                if (full == null || !m_ids.TryGetValue(full, out id) || !m_entries.TryGetValue(id, out entry))
                    return Guid.Empty;
            }
            return entry.Class == entityClass ? entry.Id : Guid.Empty;
        }

        public Folder[] ChildFolders(string path)
        {
            Guid id = IdOf(path, Conversion.CLASSNAME_FOLDER);
            if (id == Guid.Empty)
                throw ServiceFaults.Create(ServiceFaults.FolderNotFound, path);
            return Entries.Where(e => e.Class == Conversion.CLASSNAME_FOLDER && ParentOf(e) == id).OrderBy(e => e.Path, StringComparer.Ordinal).Select(e => new Folder(e.Path)).ToArray();
        }

        /// <summary>Counts of the whole index.</summary>
        public Statistic[] Statistics(int managedLocations)
        {
            return Count(Entries).Concat(new[]
            {
                new Statistic { Name = "ManagedLocations", Value = managedLocations },
                new Statistic { Name = "QueuedJobs", Value = QueuedJobCount }
            }).ToArray();
        }

        /// <summary>Counts of what lies below the folder; FolderFound false when it isn't indexed.</summary>
        public Statistics FolderStatistics(Guid folderId)
        {
            List<Entry> entries = Entries;
            Entry folder = entries.FirstOrDefault(e => e.Id == folderId && e.Class == Conversion.CLASSNAME_FOLDER);
            var queued = new SearchResults(0, 0, new Entity[0], null);
            if (folder == null)
                return new Statistics(new Statistic[0], queued, null, false);
            return new Statistics(Count(entries.Where(e => ContentStore.Inside(e.Path, folder.Path))), queued, null, true);
        }

        private static Statistic[] Count(IEnumerable<Entry> entries)
        {
            List<Entry> list = entries.ToList();
            Func<string, long> count = c => list.LongCount(e => e.Class == c);
            return new[]
            {
                new Statistic { Name = "Folders", Value = count(Conversion.CLASSNAME_FOLDER) },
                new Statistic { Name = "Files", Value = count(Conversion.CLASSNAME_FILE) },
                new Statistic { Name = "FileElements", Value = count(Conversion.CLASSNAME_FILEELEMENT) },
                new Statistic { Name = "Errors", Value = list.LongCount(e => StatusFailed.Equals(e.Get("IndexStatus@system"))) }
            };
        }

        #endregion
    }
}
