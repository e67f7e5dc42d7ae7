/*
 * Builds a lookup of supported entity class/subclass pairs from server metadata and serves icons
 * and images for them. Subclasses are numbered in order of their friendly names. Generic icons
 * live in one list of ImageData and are matched by class, subclass and width. The list is seeded
 * from server icons, filled lazily with shell icons per file extension and size for the file
 * class, and falls back to built-in resource bitmaps. Instance images are fetched by URL and
 * cached only when the fetch succeeds. Locks on each collection guard the lazy additions made
 * after construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Connect.Client.ClientContract.Helpers;
using Connect.Client.ContentServiceClient.Resources;
using Connect.Client.Utilities;
using Connectivity.Request.VDrive;
using Connectivity.Request.VDrive.Request;
using Connect.Service.Contracts.Currency;
using Drawing = System.Drawing;

namespace Connect.Client.ContentServiceClient.ViewModels
{
    class EntityInfoManager
    {
        /// <summary>
        /// Example: ("Connect.Folder", null) gives "connect.folder : ".
        /// </summary>
        private const string SUPPORTED_ENTITY_KEY_FORMAT = "{0} : {1}";

        /// <summary>
        /// Lowercases and trims both parts, so lookups ignore case and surrounding spaces, and a
        /// null subclass matches an empty one. A null class throws.
        /// </summary>
        private string GetSupportedEntityKey(string entityClass, string entitySubclass)
        {
            if (entityClass == null)
            {
                throw new ArgumentNullException("entityClass");
            }

            // NOTE: "Connect.Folder" has "" (empty) string for entity subclass.
            if (entitySubclass == null)
            {
                entitySubclass = string.Empty;
            }

            return String.Format(SUPPORTED_ENTITY_KEY_FORMAT, entityClass.ToLower().Trim(), entitySubclass.ToLower().Trim());
        }

        #region Fields

        /// <summary>
        /// Several widths can exist per class/subclass pair, and classes are stored lowercase.
        /// After construction, every access locks on this list.
        /// </summary>
        List<ImageData> _genericImages = new List<ImageData>();
        /// <summary>
        /// Keyed by image URL. Only fetches without an exception are stored.
        /// </summary>
        Dictionary<string, System.Windows.Media.ImageSource> _instanceImages = new Dictionary<string, System.Windows.Media.ImageSource>();
        Dictionary<string, SupportedEntityInfo> _supportedEntities = new Dictionary<string, SupportedEntityInfo>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Holds the extension+size strings already tried, such as "pdf" and 32 giving "pdf32". The
        /// shell is then queried once per combination, even when it returned nothing.
        /// </summary>
        List<string> _processedFileSubclassSizeCombinations = new List<string>();

        #endregion

        #region Constructor

        /// <summary>
        /// Dictionary.Add throws if the server sends the same class/subclass pair twice after
        /// lowercasing and trimming.
        /// </summary>
        internal EntityInfoManager(EntityClass[] serverEntityClasses)
        {
            var sortedSupportedEntities = new SortedList<string, SupportedEntityInfo>(StringComparer.OrdinalIgnoreCase);

            foreach (var serverEntityClass in serverEntityClasses)
            {
                foreach (var serverEntitySubclass in serverEntityClass.SubClasses)
                {
                    SupportedEntityInfo seInfo = new SupportedEntityInfo()
                    {
                        EntityClass         = serverEntityClass.SystemName,
                        EntitySubClass      = serverEntitySubclass.SystemName,
                        EntityClassName     = serverEntityClass.FriendlyName,
                        EntitySubClassName  = serverEntitySubclass.FriendlyName,
                        Category            = serverEntitySubclass.Category,
                        IsContainer         = serverEntitySubclass.IsContainer,
                    };

                    _supportedEntities.Add(GetSupportedEntityKey(serverEntityClass.SystemName, serverEntitySubclass.SystemName), seInfo);
                    
                    // NOTE: We have to sort on SUB-CLASS name (since that is displayed in UI for SubClasses), NOT the default "Connect.xxx" names in ServerEntityClasses list.
                    sortedSupportedEntities.Add(seInfo.EntitySubClassName + Guid.NewGuid().ToString(), seInfo);

                    // A subclass with null Icons contributes no images. Lowercased names match the
                    // lowered arguments of GetGenericImage.
                    foreach (Drawing.Bitmap icon in serverEntitySubclass.Icons ?? new Drawing.Bitmap[0])
                    {
                        _genericImages.Add(new ImageData()
                        {
                            EntityClass     = serverEntityClass.SystemName.ToLower(),
                            EntitySubClass  = serverEntitySubclass.SystemName.ToLower(),
                            Width           = icon.Width,
                            Image           = Connect.Client.ClientContract.Helpers.ImageUtil.CreateImageFromBitmap(icon, out _),
                        });
                    }
                }
            }

            {
                // Numbering follows friendly-name order from 100 upward, so "Assembly", "Drawing"
                // and "Part" get 100, 101 and 102. The infos are the same objects held in
                // _supportedEntities, so the lookup sees these values.
                int sortOrder = 100;
                foreach (var seInfo in sortedSupportedEntities.Values)
                {
                    seInfo.SortOrder = sortOrder++;
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns null for an unknown pair. A null entityClass throws from the key builder.
        /// </summary>
        internal SupportedEntityInfo GetSupportedEntityInfo(string entityClass, string entitySubclass)
        {
            _supportedEntities.TryGetValue(GetSupportedEntityKey(entityClass, entitySubclass), out var seInfo);
            return seInfo;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Checks loaded cache and returns the closest image
        /// </summary>
        internal ImageSource GetGenericImage(string entityClass, string entitySubclass, int size)
        {
            // Both arguments must be non-null. Lowercasing makes them match the stored lowercase
            // names.
            entityClass     = entityClass.ToLower();
            entitySubclass  = entitySubclass.ToLower();

            // Just for "Connect.FileSystem.File" we have file subclass specific icons, so get them lazily and cached them based on file extension.
            if (entityClass == "connect.filesystem.file")
            {
                // NOTE: Create icon file with specified size if we don't have that size
                TryToLoadFileOSIcon(entityClass, entitySubclass, size);
            }

            // If the pair has no image at any width, one default bitmap is added. The second
            // search then always finds an image, and later calls skip this branch.
            var imageData = GetClosestGenericImage(entityClass, entitySubclass, size);
            if (imageData == null)
            {
                LoadDefaultGenericImages(entityClass, entitySubclass);
                imageData = GetClosestGenericImage(entityClass, entitySubclass, size);
            }

            if (imageData != null)
            {
                return imageData.Image;
            }

            return null;
        }

        /// <summary>
        /// Each call appends one more entry. It runs only when the pair has no image at all.
        /// </summary>
        void LoadDefaultGenericImages(string entityClass, string entitySubclass)
        {
            Drawing.Bitmap defaultImage;
            switch (entityClass)
            {
                case "connect.filesystem.folder":      defaultImage = Resources.Resources.Folder_100;         break;
                case "connect.filesystem.file":        defaultImage = Resources.Resources.Loading_100;        break;    // File's specific icons come via shell API, support dynamic sizes.
                case "connect.filesystem.fileelement": defaultImage = Resources.Resources.FileElement;        break;
                default:                               defaultImage = Resources.Resources.NoImage;            break;
            }

            lock (_genericImages)
            {
                _genericImages.Add(new ImageData()
                {
                    EntityClass     = entityClass.ToLower(),
                    EntitySubClass  = entitySubclass.ToLower(),
                    Width           = defaultImage.Width,
                    Image           = Connect.Client.ClientContract.Helpers.ImageUtil.CreateImageFromBitmap(defaultImage, out _),
                });
            }
        }

        void TryToLoadFileOSIcon(string entityClass, string entitySubclass, int size)
        {
            // No extension means there is nothing for the shell to resolve.
            if (String.IsNullOrEmpty(entitySubclass))
            {
                return;
            }

            string fileIconKey = entitySubclass + size.ToString();
            // This unlocked check is a fast path for the common case. The check inside the lock
            // decides for real.
            if (_processedFileSubclassSizeCombinations.Contains(fileIconKey))
            {
                return;
            }

            lock (_processedFileSubclassSizeCombinations)
            {
                // Check again inside lock
                if (_processedFileSubclassSizeCombinations.Contains(fileIconKey))
                {
                    return;
                }

                // The key is marked before the fetch, so a failed or null result is not retried
                // for this size.
                _processedFileSubclassSizeCombinations.Add(fileIconKey);

                // Win7+: Its fast to get icons from OS (e.g. ~20ms per 48*48 icon)
                //
                System.Windows.Media.Imaging.BitmapSource source = null;

                // Choose the size
                //
                var sizeFlag = Utilities.IconReader.IconSize.Small;
                // Examples: 16 gives Small, 24 gives Large and 40 gives ExtraLarge. At 64 the
                // result is Jumbo on OS major version 6 or above, otherwise ExtraLarge.
                if (size <= 16)         { sizeFlag = Utilities.IconReader.IconSize.Small; }
                else if (size <= 32)    { sizeFlag = Utilities.IconReader.IconSize.Large; }
                else if (size <= 48 || Environment.OSVersion.Version.Major < 6)
                {
                    sizeFlag = Utilities.IconReader.IconSize.ExtraLarge;
                }
                else                    { sizeFlag = Utilities.IconReader.IconSize.Jumbo; }

                // A dummy file name with the extension lets the shell pick the icon by extension
                // alone.
                source = Utilities.IconReader.GetFileIcon("abc." + entitySubclass, sizeFlag, false);
                if (source != null)
                {
                    lock (_genericImages)
                    {
                        // Only an image whose width exactly equals the requested size is replaced.
                        // The new entry records the bitmap's own Width, which may differ from the
                        // requested size.
                        var closestGenericImage = GetClosestGenericImage(entityClass, entitySubclass, size, true);
                        if (closestGenericImage != null)
                        {
                            _genericImages.Remove(closestGenericImage);
                        }

                        _genericImages.Add(new ImageData() { EntityClass = entityClass, EntitySubClass = entitySubclass, Width = (int)source.Width, Image = source });
                    }
                }
            }
        }

        ImageData GetClosestGenericImage(string entityClass, string entitySubclass, int size)
        {
            return GetClosestGenericImage(entityClass, entitySubclass, size, false);
        }

        /// <summary>
        /// Tries an exact width first, then the smallest width above the requested size, then the
        /// widest available. With widths 16, 32 and 100, a request for 32 gives 32, 48 gives 100
        /// and 128 gives 100. exactSizeOnly stops after the exact search. String matching is
        /// case-sensitive, so callers pass lowercase names.
        /// </summary>
        ImageData GetClosestGenericImage(string entityClass, string entitySubclass, int size, bool exactSizeOnly)
        {
            lock (_genericImages)
            {
                // NOTE: Only searching based on WIDTH

                // FIND EXACT MATCH
                //
                var exactMatchImage = _genericImages.FirstOrDefault(i => i.EntityClass == entityClass && i.EntitySubClass == entitySubclass && i.Width == size);

                if (!exactSizeOnly)
                {
                    // FIND THE NEAREST MATCH FOR GIVEN ENTITY-CLASS and then ascending order by SIZE
                    //
                    if (exactMatchImage == null)
                    {
                        var imagesForEntityClass = _genericImages.FindAll(i => (i.EntityClass == entityClass && i.EntitySubClass == entitySubclass));
                        // Ascending width is what lets the first larger image and the last
                        // (widest) image be chosen below.
                        imagesForEntityClass.Sort(Compare);

                        exactMatchImage = imagesForEntityClass.FirstOrDefault(x => x.Width > size);
                        if (exactMatchImage == null)
                        {
                            exactMatchImage = imagesForEntityClass.LastOrDefault();
                        }
                    }
                }

                return exactMatchImage;
            }
        }

        int Compare(ImageData x, ImageData y)
        {
            if (x.Width == y.Width)
            {
                return 0;
            }
            else if (x.Width < y.Width)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// The cache is checked under the lock, but the request runs outside it, and its Result is
        /// read right after Execute returns. A failed fetch leaves the cache untouched, so the next
        /// call for the URL tries again.
        /// </summary>
        internal void GetInstanceImage(string imageURL, out System.Windows.Media.ImageSource image, out Exception ex)
        {
            lock (_instanceImages)
            {
                if (_instanceImages.TryGetValue(imageURL, out image))
                {
                    ex      = null;
                    return;
                }
            }

            var request = new GetImageByUriRequest(imageURL, null);
            VDriveRequestManager.Instance.Execute(request);

            image   = request.Result.ImageSource;
            ex      = request.Result.Exception;

            if (ex == null)
            {
                lock (_instanceImages)
                {
                    _instanceImages[imageURL] = image;
                }
            }
        }

        internal bool IsInstanceImageInCache(string imageURL)
        {
            lock (_instanceImages)
            {
                return _instanceImages.ContainsKey(imageURL);
            }
        }

        /// <summary>
        /// Returns all SupportedEntityInfo by className
        /// </summary>
        internal IEnumerable<SupportedEntityInfo> GetSupportedEntityInfos(string className)
        {
            // Compares classes case-insensitively through lowercasing. The query is lazy and
            // re-runs on each enumeration, and a null className throws when it is enumerated.
            return _supportedEntities.Values.Where(se => se.EntityClass.ToLowerInvariant() == className.ToLowerInvariant());
        }
        #endregion

        #region Local Classes

        [System.Diagnostics.DebuggerDisplay("EntityClass={EntityClass} EntitySubClass={EntitySubClass} Width={Width} Height={Height}")]
        class ImageData
        {
            internal string EntityClass;
            internal string EntitySubClass;
            internal int Width;

            internal ImageSource Image;
        }

        /// <summary>
        /// SortOrder is filled in after construction by the constructor's numbering pass.
        /// </summary>
        internal class SupportedEntityInfo
        {
            internal string EntityClass;
            internal string EntitySubClass;
            internal string EntityClassName;
            internal string EntitySubClassName;
            internal string Category;
            internal int SortOrder;
            internal bool IsContainer;
        }

        #endregion
    }
}
