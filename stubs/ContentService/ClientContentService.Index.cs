// Stand-in for the content server (README, "Stand-ins"): the operations over the index of the
// managed locations (search, folders, statistics, queued jobs) and the file types' extraction
// settings. The server doesn't index yet, so each answers the "operation not supported" fault.
using Connect.Service.Contracts.R2013;

namespace ContentService
{
    public partial class ClientContentService
    {
        public SearchResults Search(Query query)
        {
            return Call<SearchResults>("Search", () => throw NotSupported("Search"));
        }

        public SearchResults InternalSearch(Query query)
        {
            return Call<SearchResults>("InternalSearch", () => throw NotSupported("InternalSearch"));
        }

        public Folder[] GetChildFolders(string path)
        {
            return Call<Folder[]>("GetChildFolders", () => throw NotSupported("GetChildFolders"));
        }

        public System.Guid GetManagedFolderId(string path)
        {
            return Call<System.Guid>("GetManagedFolderId", () => throw NotSupported("GetManagedFolderId"));
        }

        public System.Guid GetManagedFileId(string path)
        {
            return Call<System.Guid>("GetManagedFileId", () => throw NotSupported("GetManagedFileId"));
        }

        public Statistic[] GetStatistics()
        {
            return Call<Statistic[]>("GetStatistics", () => throw NotSupported("GetStatistics"));
        }

        public Statistics GetStatisticsByPath(string folderpath)
        {
            return Call<Statistics>("GetStatisticsByPath", () => throw NotSupported("GetStatisticsByPath"));
        }

        public Statistics GetStatisticsById(System.Guid folderid)
        {
            return Call<Statistics>("GetStatisticsById", () => throw NotSupported("GetStatisticsById"));
        }

        public int GetQueuedObjectJobCount()
        {
            return Call<int>("GetQueuedObjectJobCount", () => throw NotSupported("GetQueuedObjectJobCount"));
        }

        public FileTypeExtractionSettings[] GetCurrentFileTypeExtractionSettings()
        {
            return Call<FileTypeExtractionSettings[]>("GetCurrentFileTypeExtractionSettings", () => throw NotSupported("GetCurrentFileTypeExtractionSettings"));
        }

        public FileTypeExtractionSettings[] GetAllFileTypeExtractionSettingsByExtension(string fileExtension)
        {
            return Call<FileTypeExtractionSettings[]>("GetAvailableFileTypeExtractionSettingsByExtension", () => throw NotSupported("GetAvailableFileTypeExtractionSettingsByExtension"));
        }

        public void SetFileTypeExtractionSettings(FileTypeExtractionSettings settings)
        {
            Call("SetFileTypeExtractionSettings", () => throw NotSupported("SetFileTypeExtractionSettings"));
        }

        public void RemoveFileType(string fileExtension)
        {
            Call("RemoveFileType", () => throw NotSupported("RemoveFileType"));
        }

        public bool CanEditFileTypeExtractionSettings()
        {
            return Call<bool>("CanEditFileTypeExtractionSettings", () => throw NotSupported("CanEditFileTypeExtractionSettings"));
        }
    }
}
