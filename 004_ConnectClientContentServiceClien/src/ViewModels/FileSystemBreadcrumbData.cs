/*
 * Describes one breadcrumb step for a file-system path. It keeps the path without trailing
 * separators and derives the containing folder and the last path segment from it. Equality and
 * hashing combine the Id, path and data type.
 */
using System;
using System.IO;
using System.Linq;
using Connect.Client.ContentServiceClient.Resources;

namespace Connect.Client.ContentServiceClient.ViewModels
{
    public class FileSystemBreadcrumbData
    {
        private string m_fullPath;

        public FileSystemBreadcrumbData(string fullPath, FileSystemBreadcrumbDataType dataType, Guid id)
        {
            // DataType must be set before FullPath because the FullPath setter picks its folder
            // rule from DataType. PathSegment is read last, once FullPath is normalized.
            DataType = dataType;
            Id = id;
            FullPath = fullPath;
            PathSegment = GetPathSegment();
        }

        /// <summary>
        /// Setting DataType later does not recompute FolderPath.
        /// </summary>
        public FileSystemBreadcrumbDataType DataType { get; set; }

        public Guid Id { get; private set; }

        public string PathSegment { get; private set; }

        public string FolderPath { get; private set; }

        public string FullPath
        {
            get
            {
                return m_fullPath;
            }
            private set
            {
                // The value must not be null, since TrimEnd runs on it before any check. A value
                // of only separators trims to empty, and FolderPath then stays empty.
                char[] trimChars = { System.IO.Path.DirectorySeparatorChar };

                m_fullPath = value;
                m_fullPath = m_fullPath.TrimEnd(trimChars);

                FolderPath = m_fullPath;

                if (!String.IsNullOrEmpty(m_fullPath))
                {
                    if (DataType == FileSystemBreadcrumbDataType.FileElement)
                    {
                        // The file name should have been appended on
                        FolderPath = (m_fullPath.Substring(0, m_fullPath.LastIndexOf('\\')));
                    }

                    if (DataType == FileSystemBreadcrumbDataType.File || DataType == FileSystemBreadcrumbDataType.FileElement)
                    {
                        // A File path such as C:\Docs\a.txt becomes C:\Docs. A path without an
                        // extension is kept as the folder.
                        if (Path.HasExtension(FolderPath))
                        {
                            FolderPath = Path.GetDirectoryName(FolderPath);
                        }
                    }
                }
            }
        }

        public string GetDisplayName() 
        {
            // This gives the same text as PathSegment. A path without a separator is returned
            // whole, and C:\Docs\a.txt gives a.txt.
            string displayName = FullPath;
            if (FullPath.Contains(Path.DirectorySeparatorChar))
            {
                displayName = FullPath.Substring(FullPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            }

            return displayName;
        }

        private string GetPathSegment()
        {
            // When there is no separator, LastIndexOf returns -1, so the start index is 0 and the
            // whole path is returned.
            var displayName = FullPath.Substring(FullPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            return displayName;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The types must match exactly, so a subclass instance never equals a base instance.
            if (GetType() != obj.GetType())
            {
                return false;
            }

            var objectToCheck = obj as FileSystemBreadcrumbData;
            // FullPath is compared case-sensitively here, so paths that differ only in case are
            // unequal.
            if (Id != objectToCheck.Id || FullPath != objectToCheck.FullPath || DataType != objectToCheck.DataType)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Lowercasing keeps equal objects on equal hashes. Paths that differ only in case hash
            // alike but still compare unequal.
            return string.Concat(FullPath.ToLower(), Id, DataType).GetHashCode();
        }
    }
}
