using System;
using System.ServiceModel;
using System.CodeDom.Compiler;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using Connect.Service.Contracts;
using Connect.Service.Contracts.Currency;

namespace Connect.Client.Service
{
    /// <summary>
    /// Types registered with ServiceTranslatorManager are created through a constructor that takes
    /// a hostname string and are expected to implement this contract per service version. Search
    /// and BackgroundSearch have the same signature; the interface does not show how they differ.
    /// GetStatistics returns Statistic[], while the folder lookups return a single Statistics, so
    /// the two result shapes are distinct types. GetAllFileTypeExtractionSettingsByExtension may
    /// return several entries, and callers take the first. RemoveFileType accepts an extension with
    /// or without a leading dot. mappeddrive is carried in the calls but is not used on the server.
    /// GetChildFolders accepts null to list all roots. GetSupportedEntityClasses is kept separate
    /// from GetConfiguration so that the GetConfiguration result keeps its existing shape.
    /// </summary>
    public interface IClientContentTranslator
    {
        /// <summary>
        /// Gets the service uri
        /// using the current httpcontext
        /// </summary>
        /// <returns>Url of this content source</returns>
        Uri GetServiceUri();

        /// <summary>
        /// Sends a query to this content source
        /// </summary>
        /// <param name="query">the query you want to send</param>
        /// <returns>The results from the execution of the query</returns>
        SearchResults Search(Query query);

        /// <summary>
        /// Sends a query to this content source
        /// </summary>
        /// <param name="query">the query you want to send</param>
        /// <returns>The results from the execution of the query</returns>
        SearchResults BackgroundSearch(Query query);

        /// <summary>
        /// Gets managed locations in content space
        /// </summary>
        /// <returns>Folders</returns>
        Connect.Service.Contracts.Currency.ManagedLocation[] GetManagedLocations();
        /// <summary>
        /// Create or update managed location in content space
        /// </summary>
        /// <param name="path">UNC path</param>
        /// <param name="description">Folder description</param>
        /// <param name="mappeddrive">Drive letter [not used on server]</param>
        void SetManagedLocation(string path, string description, string mappeddrive);
        /// <summary>
        /// Delete managed location in content space
        /// </summary>
        /// <param name="path">UNC path</param>
        void DeleteManagedLocation(string path);
        /// <summary>
        /// Updates managed location path name and mapped location
        /// </summary>
        /// <param name="path">Original UNC path to the folder</param>
        /// <param name="networkpath">Network path of the folder</param>
        /// <param name="description">Description of folder</param>
        /// <param name="mappeddrive">Drive letter [not used on server]</param>
        void UpdateManagedLocation(string path, string networkpath, string description, string mappeddrive);
        /// <summary>
        /// Find child folders to a given path
        /// </summary>
        /// <param name="path">UNC path. Can be null to get all roots</param>
        /// <returns>Folders</returns>
        Connect.Service.Contracts.Currency.Folder[] GetChildFolders(string path);

        /// <summary>
        /// Returns the file id for the given path
        /// </summary>
        /// <param name="path">path from VFs root</param>
        /// <returns>Content List Item id</returns>
        Guid GetManagedFolderId(string path);
        /// <summary>
        /// Counterpart of GetManagedFolderId for a file, resolving a path from the VFs root to a
        /// Guid.
        /// </summary>
        Guid GetManagedFileId(string path);


        /// <summary>
        /// Gets the user data.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="key">The key.</param>
        /// <returns>user data</returns>
        string GetUserData(string name, string key);

        /// <summary>
        /// Sets the user data.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="key">The key.</param>
        /// <param name="userdata">The userdata.</param>
        void SetUserData(string name, string key, string userdata);
        /// <summary>
        /// Deletes the user data.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="key">The key.</param>
        void DeleteUserData(string name, string key);

        /// <summary>
        /// Purpose: Get Content source statistics. Return all managed views.
        /// </summary>
        /// <returns>Statistics</returns>
        Statistic[] GetStatistics();
        /// <summary>
        /// Find statistics for a given path
        /// </summary>
        /// <param name="path">UNC path of folder</param>
        /// <returns>Statistics</returns>
        Statistics GetStatisticsByFolderLocalPath(string path);
        /// <summary>
        /// Find statistics for a given folder id
        /// </summary>
        /// <param name="guid">Folder Guid</param>
        /// <returns>Statistics</returns>
        Statistics GetStatisticsByFolderId(Guid guid);

        /// <summary>
        /// Get information about a Content source,
        /// Also supposed to return Supported Entity classes,
        /// But because we want to maintain backward compatibility, 
        /// we've made a new separate method, GetSupportedEntityClasses.
        /// </summary>
        /// <returns>Content source</returns>
        ContentSource GetConfiguration();

        /// <summary>
        /// Get the entity classes that this content source supports from the
        /// server.
        /// </summary>
        /// <returns> the entity classes the CS supports.</returns>
        EntityClass[] GetSupportedEntityClasses();

        /// <summary>
        /// Get an array of what folder level fields can be used in basic search as search criteria.
        /// </summary>
        /// <returns>the array as a string</returns>
        string[] GetBasicSearchProperties();

        /// <summary>
        /// Set Content Source's Display Name
        /// </summary>
        /// <param name="name">Display name</param>
        void SetContentSourceDisplayName(string name);

        /// <summary>
        /// Can be called to make sure that the webservice is up and running.
        /// </summary>
        /// <returns>True</returns>
        bool Ping();

        /// <summary>
        /// Returns total number of queued background jobs for this content source
        /// </summary>
        /// <returns>Current number of queued jobs</returns>
        int GetQueuedObjectJobCount();

        /// <summary>
        /// Returns all supported file types with their current extraction settings.
        /// </summary>
        /// <returns>All currently supported file types</returns>
        FileTypeExtractionSettings[] GetCurrentFileTypeExtractionSettings();

        /// <summary>
        /// Purpose: Retrieve file type extraction settings for a spesific extension.
        /// </summary>
        /// <param name="fileExtension">The file extension to get settings for</param>
        /// <returns>One or more file extension settings. In case of more than one, the first should be used.</returns>        
        FileTypeExtractionSettings[] GetAllFileTypeExtractionSettingsByExtension(string fileExtension);

        /// <summary>
        /// Set metadata extraction options for a file type
        /// </summary>
        /// <param name="settings">File type value</param>
        void SetFileTypeExtractionSettings(FileTypeExtractionSettings settings);

        /// <summary>
        /// Delete file type
        /// </summary>
        /// <param name="fileExtension">File extension. . is not required i front of name</param>
        void RemoveFileType(string fileExtension);

        /// <summary>
        /// Returns wether the file type extraction settings can be edited on the server or not.
        /// </summary>
        /// <returns>True if extraction settings can be edited</returns>
        bool CanEditFileTypeExtractionSettings();

        /// <summary>
        /// Supported entity classes will report.  Some will always support the feature.
        /// </summary>
        bool CanSupportSubClassFiltering(string entityClass);

        /// <summary>
        /// This will return the table name of the sub class filter in
        /// question, if applicable.  CanSubClassFilter will return 
        /// false if the entity class doesn't support this, and this
        /// method has become depricated.
        /// </summary>
        string GetEntitySubClass(string entityClass, string entitySubClass);
    }
}
