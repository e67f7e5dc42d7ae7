using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Connect.Logging;

namespace Connect.Utilities
{
    public static class HashHelper
    {
        /// <summary>Folds the value's hash into the seed; a null value counts as 0.</summary>
        public static int CombineHashCode(this int seed, object value)
        {
            unchecked
            {
                return seed * 31 + (value == null ? 0 : value.GetHashCode());
            }
        }

        /// <summary>The same for any order of the same items; 0 for a null collection.</summary>
        public static int GetHashCodeForOrderNoMatterCollection<T>(this IEnumerable<T> items)
        {
            int hash = 0;
            if (items != null)
            {
                foreach (T item in items)
                    hash ^= item == null ? 0 : item.GetHashCode();
            }
            return hash;
        }
    }
}

namespace Connect.Extraction
{
    public static class ThumbnailUtilties
    {
        /// <summary>
        /// Thumbnails come from the Windows shell, which isn't here: no file has one, so the
        /// answer is null (with null bytes and format), which callers take as "no thumbnail".
        /// </summary>
        public static Bitmap GenerateThumbnailFromOsShell(string filePath, int size, out byte[] bytes, out ImageFormat format)
        {
            Logger.Debug(string.Format("No shell thumbnail for '{0}': the Windows shell is not available", filePath));
            bytes = null;
            format = null;
            return null;
        }
    }
}

namespace Connect.Exceptions
{
    public enum IndexingServiceError
    {
        ConfigurationError_InvalidFileType,
        ImageStoreLocationInvalid
    }

    public class ServiceException : Exception
    {
        private static readonly Dictionary<IndexingServiceError, string> Messages = new Dictionary<IndexingServiceError, string>
        {
            { IndexingServiceError.ConfigurationError_InvalidFileType, "'{0}' is not a valid file type." },
            { IndexingServiceError.ImageStoreLocationInvalid, "The image store location '{0}' can't be created." }
        };

        public ServiceException(IndexingServiceError error, params object[] args) : base(ConstructMessage(error, args))
        {
            Error = error;
            Args = args;
        }

        public IndexingServiceError Error { get; private set; }
        public object[] Args { get; private set; }

        public static string ConstructMessage(IndexingServiceError error, params object[] args)
        {
            return string.Format(Messages[error], args);
        }
    }

    public class IndexingServiceException : ServiceException
    {
        public IndexingServiceException(IndexingServiceError error, params object[] args) : base(error, args)
        {
        }
    }
}
