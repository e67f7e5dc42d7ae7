/*
 * Stores image bytes on disk under a folder tree derived from an entity GUID, deletes that tree
 * again, and reads the store's folder, network path and output format from a configuration
 * section. StoreImage builds the folder from the entity's GUID hash and writes the image under a
 * fresh GUID file name. It returns a relative Uri that callers can combine with
 * GetClientVisableImageStorePath. DeleteImagesByEntity rebuilds the same folder from the same GUID
 * and removes it. CleanupImageStoreJob carries a list of entity GUIDs as a scheduler job property
 * and calls DeleteImagesByEntity for each one. The store location and the network path are cached
 * in static fields on first use.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Connect.Exceptions;
using Connect.Logging;
using Connect.Scheduler;
using Connect.Utilities;

namespace Connect.FileStore
{
    public static class ImageStore
    {
        /// <summary>
        /// Absolute store root, filled on the first call to GetImageStoreLocation and reused after
        /// that.
        /// </summary>
        private static string m_imagelocation = string.Empty;
        /// <summary>
        /// UNC path given to non-local callers; once set, it is never recomputed.
        /// </summary>
        private static string m_networkimagelocation = string.Empty;

        /// <summary>
        /// Returns a Uri relative to the store root, such as the entity folder plus a new GUID and
        /// the configured extension. It returns null when bytes is null, when both decoding
        /// attempts fail, or when any step throws, because the exception is logged rather than
        /// rethrown.
        /// </summary>
        public static Uri StoreImage(Guid entityId, byte[] bytes)
        {
            string imageStoreLocation = GetImageStoreLocation();

            string newPath = CreateStructredPath(entityId);

            string localpath = Path.Combine(imageStoreLocation, newPath);
            
            Uri retVal = null;
            try
            {
                Directory.CreateDirectory(localpath);

                string oidFilename = GuidHelper.NewGuid().ToString();
                // newPath becomes the relative part returned to the caller, while fullpath below
                // is the absolute file actually written; both must share the same file name.
                newPath = Path.Combine(newPath, oidFilename + GetImageStoreExtension());

                // Add the filename to the path.
                string fullpath = Path.Combine(localpath, oidFilename + GetImageStoreExtension());
                if (File.Exists(fullpath)) File.Delete(fullpath);
                if (bytes != null)
                {
                    // The relative Uri is set before saving and cleared again if SaveImage reports
                    // failure, so a non-null result means the file was written.
                    retVal = new Uri(newPath, UriKind.Relative);
                    if (!SaveImage(bytes, new Uri(fullpath))) retVal = null;
                }
            }
            catch (Exception e)
            {
                Logger.Error("ImageStore.StoreImage - " + Environment.NewLine +
                                         e.ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Six three-digit segments come from the absolute hash padded to 21 digits, followed by
        /// the full GUID. An int has at most 10 digits, so the first 11 padded digits are zeros.
        /// For example, hash 123456789 pads to 000000000000123456789 and gives
        /// 000\000\000\000\123\456\&lt;guid&gt;, and the last three digits are not used. Delete
        /// relies on getting the same path for the same GUID.
        /// </summary>
        private static string CreateStructredPath(Guid id)
        {
            // Construct a directory structure based off the whole number hash
            // of Guid. An example of the final output is:
            // 163\
            //      543
            //          \354062b2-ce36-4f21-8a32-00192aa7420c

            // Make a number from the guid hash
            string hashnumber = string.Format("{0,0:D21}", Math.Abs(id.GetHashCode()));
            // Go over the first 18 digits, 3 at a time
            string newpath = string.Empty;
            for (int i = 0; i < 6; i++)
            {
                newpath = Path.Combine(newpath, hashnumber.Substring(i * 3, 3));
            }
            // Add the guid to the path
            return Path.Combine(newpath, id.ToString());
        }

        /// <summary>
        /// Two attempts are made. First the bytes are decoded as a Bitmap, and any error there is
        /// silently ignored. Then GetImage is tried, and its save errors are logged. Exceptions
        /// thrown by GetImage itself are not caught here; they reach StoreImage's handler.
        /// </summary>
        private static bool SaveImage(byte[] bytes, Uri uripath)
        {
            bool retVal = false;
            using (var memoryStream = new MemoryStream(bytes))
            {
                try
                {
                    // The Bitmap is used and saved while the MemoryStream is still open, because
                    // GDI+ reads from the source stream for the whole life of the Bitmap.
                    using (var bitmap = new Bitmap(memoryStream))
                    {
                        // The encoder comes from GetImageStoreFormat, which can differ from the
                        // extension that StoreImage already put in the file name.
                        bitmap.Save(uripath.LocalPath, GetImageStoreFormat());
                    }
                    retVal = true;
                }
                catch
                {
                }
            }

            if (!retVal)
            {
                using (Image oImage = GetImage(bytes))
                {
                    try
                    {
                        oImage.Save(uripath.LocalPath, GetImageStoreFormat());
                        retVal = true;
                    }
                    catch (Exception e)
                    {
                        Logger.Error("ImageStore.StoreImage() -> " + e);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Tries a normal decode first. If GDI+ rejects the data with ArgumentException, the bytes
        /// are read as a prefixed metafile. It skips 6 bytes, reads two 16-bit values as width and
        /// height, skips 2 more, builds a Metafile from the remaining bytes, and returns a
        /// thumbnail of that size.
        /// </summary>
        private static Image GetImage(byte[] bytes)
        {
            using (var memoryStream = new MemoryStream(bytes))
            {
                var binaryReader = new BinaryReader(memoryStream);
                Image metafile = null;
                try
                {
                    metafile = Image.FromStream(binaryReader.BaseStream);
                }
                catch (ArgumentException)
                {
                    // These reads advance the shared stream position, so the Metafile constructor
                    // below starts 12 bytes in.
                    binaryReader.ReadInt32();
                    binaryReader.ReadInt16();
                    short width  = binaryReader.ReadInt16();
                    short height = binaryReader.ReadInt16();
                    binaryReader.ReadInt16();
                    using (var mf = new Metafile(binaryReader.BaseStream))
                    {
                        metafile = mf.GetThumbnailImage(width, height, GetThumbnailImageAbort, IntPtr.Zero);
                    }
                }
                return metafile;
            }
        }
        private static bool GetThumbnailImageAbort()
        {
            // Need to specify a Thumbnail Image Abort method although we do not need to use it.
            // This method will always return false
            return false;
        }

        /// <summary>
        /// Deletes only the entity's own GUID folder with all its files; the hash-segment parent
        /// folders are left in place. A missing folder is a no-op.
        /// </summary>
        public static void DeleteImagesByEntity(Guid entityId)
        {
            // Construct the immediate path
            string entityPath = Path.Combine(GetImageStoreLocation(), CreateStructredPath(entityId));
            if (Directory.Exists(entityPath))
            {
                // Remove the directory; recursively delete all files
                Directory.Delete(entityPath, true);
            }
        }
        /// <summary>
        /// The first call reads ImageStoreElement.Location, which can create the directory as a
        /// side effect. Later calls return the cached value and never read the configuration again.
        /// </summary>
        public static string GetImageStoreLocation()
        {
            if (string.IsNullOrEmpty(m_imagelocation))
            {
                // Made absolute: StoreImage's Uri of a relative path fails after the folder is made.
                m_imagelocation = Path.GetFullPath(FileStoreConfig.Instance.ImageStore.Location);
            }
            return m_imagelocation;
        }

        /// <summary>
        /// Local requests get the local disk path. Others get the configured NetworkLocation if it
        /// is non-empty. Otherwise the store folder is shared under its own folder name and
        /// \\machine\folder is returned, so a store at D:\Data\Images on host SRV1 becomes
        /// \\SRV1\Images.
        /// </summary>
        public static string GetClientVisableImageStorePath()
        {
            // If we are handling a local request -> return the local location
            if (!OperationContext.IsLocalRequest)
            {
                if (string.IsNullOrEmpty(m_networkimagelocation))
                {
                    // If it has been set manually, use that UNC path
                    if (!string.IsNullOrEmpty(FileStoreConfig.Instance.ImageStore.NetworkLocation))
                    {
                        m_networkimagelocation = FileStoreConfig.Instance.ImageStore.NetworkLocation;
                    }
                    // Otherwise, construct a UNC path to the local imagestore path (which must exist).
                    else
                    {
                        var dir = new DirectoryInfo(GetImageStoreLocation());
                        if (dir != null)
                        {
                            IOUtils.CreateSharedFolder(GetImageStoreLocation(), dir.Name, "Content Service Image Folder");
                            m_networkimagelocation = string.Format("\\\\{0}\\{1}", Environment.MachineName, dir.Name);
                        }
                    }
                }
                return m_networkimagelocation;
            }
            return GetImageStoreLocation();
        }

        /// <summary>
        /// Uses the configured Format text unchanged, so Format "jpg" gives the extension ".jpg"
        /// even though GetImageStoreFormat does not recognise "jpg".
        /// </summary>
        private static string GetImageStoreExtension()
        {
            string imageStoreFormat = FileStoreConfig.Instance.ImageStore.Format;

            return "." + imageStoreFormat;
        }

        /// <summary>
        /// Matching ignores case. An empty, missing or unknown value falls back to PNG, so "jpg" or
        /// "tif" produces PNG data.
        /// </summary>
        private static ImageFormat GetImageStoreFormat()
        {
            string imageStoreFormat = FileStoreConfig.Instance.ImageStore.Format;

            ImageFormat retVal = ImageFormat.Png;
            if (string.IsNullOrEmpty(imageStoreFormat) == false)
            {
                switch (imageStoreFormat.ToLower())
                {
                    case "png":
                        retVal = ImageFormat.Png;
                        break;
                    case "bmp":
                        retVal = ImageFormat.Bmp;
                        break;
                    case "gif":
                        retVal = ImageFormat.Gif;
                        break;
                    case "tiff":
                        retVal = ImageFormat.Tiff;
                        break;
                    case "wmf":
                        retVal = ImageFormat.Wmf;
                        break;
                    case "jpeg":
                        retVal = ImageFormat.Jpeg;
                        break;
                    default:
                        break;
                }
            }
            return retVal;
        }
    }

    /// <summary>
    /// Background job that deletes the image folders of a set of entities. The GUIDs are stored as
    /// one delimited string property so the job can be persisted and recreated by the scheduler.
    /// </summary>
    public class CleanupImageStoreJob : Job
    {
        private const string ENTITY_IDS_PROPERTY = "EntityIds";
        private const string DESCRIPTION = "Cleanup Imagestore";

        // Rules for the delimeter:
        // - It wont be used in a GUID or comma separated list
        // - It wont be used in standard Windows file path characters
        private const char ENTITY_ID_DELIMETER = '|'; 

        /// <summary>
        /// Used when the job is created. An empty or null array stores an empty string, which
        /// OnExecute turns into zero deletions.
        /// </summary>
        public CleanupImageStoreJob(Guid[] entityIds)
            : base(Job.JobPriority.Normal, DESCRIPTION)
        { 
            Properties.Add(ENTITY_IDS_PROPERTY, CreateEntityIdString(entityIds));
        }

        /// <summary>
        /// Used to rebuild a stored job; the properties dictionary must hold the EntityIds key, or
        /// OnExecute fails when it looks the key up.
        /// </summary>
        public CleanupImageStoreJob(Guid id, string description, JobPriority priority, DateTime createTime, 
                                    System.Collections.Generic.Dictionary<string, string> properties)
            : base(id, description, priority, createTime, properties)
        { }

        /// <summary>
        /// Each entity is deleted on its own, so one failure is logged as a warning and the
        /// remaining entities are still processed.
        /// </summary>
        protected override void OnExecute()
        {
            Guid[] entityIds = ParseEntityIdString(Properties[ENTITY_IDS_PROPERTY]);
            foreach (Guid entityId in entityIds)
            {
                try
                {
                    ImageStore.DeleteImagesByEntity(entityId);
                }
                catch (Exception ex)
                {
                    Logger.Warn(string.Format("Error deleting image store for Entity '{0}'", entityId), ex);
                }
                // This is a background operation; ignore other failures
            }
        }

        /// <summary>
        /// Joins the GUIDs with the delimiter and trims the last one, so two ids give "id1|id2".
        /// Duplicates are kept as they are.
        /// </summary>
        private string CreateEntityIdString(Guid[] entityIds)
        {
            if (entityIds == null || entityIds.Length == 0)
                return string.Empty;

            var builder = new System.Text.StringBuilder();
            foreach (Guid entityId in entityIds)
            {
                builder.AppendFormat("{0}{1}", entityId, ENTITY_ID_DELIMETER);
            }
            return builder.ToString().TrimEnd(ENTITY_ID_DELIMETER);
        }

        /// <summary>
        /// Splits on the delimiter and keeps only pieces that parse as GUIDs; malformed pieces are
        /// dropped without logging. For example, "id1||bad" yields just id1.
        /// </summary>
        private Guid[] ParseEntityIdString(string entityIdString)
        {
            if (string.IsNullOrEmpty(entityIdString))
                return new Guid[0];

            string[] entityIdStrings = entityIdString.Split(ENTITY_ID_DELIMETER);
            var ids = new System.Collections.Generic.List<Guid>();

            foreach (string idString in entityIdStrings)
            {
                try
                {
                    Guid id = new Guid(idString);
                    ids.Add(id);
                }
                catch { }
            }
            return ids.ToArray();
        }
    }

    /// <summary>
    /// Configuration section read from Connect/FileStore that gives the image and snapshot store
    /// settings.
    /// </summary>
    public class FileStoreConfig : ConfigurationSection
    {
        private const string FILESTORE_CONFIGURATION = "Connect/FileStore";
        private const string IMAGESTORE_ELEMENT_NAME = "ImageStore";
        private const string SNAPSHOTSTORE_ELEMENT_NAME = "SnapshotStore";

        /// <summary>
        /// Loaded once when the type is first used. The as-cast leaves Instance null if the section
        /// is missing or has another type, and every ImageStore method that reads the configuration
        /// then throws NullReferenceException.
        /// </summary>
        private static FileStoreConfig m_instance = ConfigurationManager.GetSection(FILESTORE_CONFIGURATION) as FileStoreConfig;
        public static FileStoreConfig Instance
        {
            get { return m_instance; }
        }

        [ConfigurationPropertyAttribute(IMAGESTORE_ELEMENT_NAME, IsDefaultCollection = true)]
        public ImageStoreElement ImageStore
        {
            get { return (ImageStoreElement)base[IMAGESTORE_ELEMENT_NAME]; }
        }

        [ConfigurationPropertyAttribute(SNAPSHOTSTORE_ELEMENT_NAME, IsDefaultCollection = true)]
        public ImageStoreElement SnapshotStore
        {
            get { return (ImageStoreElement)base[SNAPSHOTSTORE_ELEMENT_NAME]; }
        }
    }

    /// <summary>
    /// Store settings whose getters transform the raw configuration values on every read.
    /// </summary>
    public sealed class ImageStoreElement : ConfigurationElement
    {
        private const string IMAGESTORE_LOCATION = "Location";
        private const string IMAGESTORE_NETWORKLOCATION = "NetworkLocation";
        private const string IMAGESTORE_FORMAT = "Format";
        [ConfigurationPropertyAttribute(IMAGESTORE_LOCATION, IsKey = true, IsRequired = true)]
        public string Location
        {
            // Each read turns forward slashes into backslashes and creates the directory if
            // needed; a failure to create it is logged, not thrown. The path is translated through
            // ConfigUtils only after that.
            get
            {
                var retVal = ((string)base[IMAGESTORE_LOCATION]).Replace("/", "\\");
                if (!System.IO.Directory.Exists(retVal))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(retVal);
                    }
                    catch
                    {
                        Logger.Error(ServiceException.ConstructMessage(IndexingServiceError.ImageStoreLocationInvalid, retVal));
                    }
                }
                return ConfigUtils.TranslateConfigPathWithSpecialFolder(retVal);
            }
            set { base[IMAGESTORE_LOCATION] = value; }
        }

        [ConfigurationPropertyAttribute(IMAGESTORE_NETWORKLOCATION, IsKey = true, IsRequired = false)]
        public string NetworkLocation
        {
            // The stored value is treated as a format string with the machine name as argument 0,
            // so "\\\\{0}\\images" gives \\HOST\images on host HOST.
            get
            {
                string retVal = (string)base[IMAGESTORE_NETWORKLOCATION];
                retVal = string.Format(retVal, Environment.MachineName);
                return retVal;
            }
            set { base[IMAGESTORE_NETWORKLOCATION] = value; }
        }

        [ConfigurationPropertyAttribute(IMAGESTORE_FORMAT, IsKey = true, IsRequired = false)]
        public string Format
        {
            get
            {
                // The format name goes through the same ConfigUtils path translation as the
                // locations before ImageStore uses it.
                return ConfigUtils.TranslateConfigPathWithSpecialFolder((string)base[IMAGESTORE_FORMAT]);
            }
            set { base[IMAGESTORE_FORMAT] = value; }
        }
    }

    /// <summary>
    /// Snapshot location setting that only passes the value through ConfigUtils path translation;
    /// unlike ImageStoreElement, it neither changes slashes nor creates the directory.
    /// </summary>
    public sealed class SnapshotStoreElement : ConfigurationElement
    {
        private const string SNAPSHOTSTORE_LOCATION = "Location";
        [ConfigurationPropertyAttribute(SNAPSHOTSTORE_LOCATION, IsKey = true, IsRequired = true)]
        public string Location
        {
            get
            {
                return ConfigUtils.TranslateConfigPathWithSpecialFolder((string)base[SNAPSHOTSTORE_LOCATION]);
            }
            set { base[SNAPSHOTSTORE_LOCATION] = value; }
        }
    }
}
