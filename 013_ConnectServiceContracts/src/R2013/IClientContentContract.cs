/*
 * Declares the operations the 2013 content service offers clients. They cover searching, managing
 * indexed locations and folders, per-user key and value data, statistics, configuration, health
 * checks and per-extension extraction settings. Every operation sets an explicit wire Name, Action
 * and ReplyAction under one namespace, and every one declares ServiceFault as its fault. Renaming
 * a C# method therefore leaves its wire identity unchanged as long as these strings stay the same.
 */
using Connect.Service.Contracts.Currency;
using System;
using System.ServiceModel;

namespace Connect.Service.Contracts.R2013
{
    [ServiceContract(Namespace = "http://Autodesk/ContentService/2013/")]
    public interface IClientContentContract
    {
        /// <summary>
        /// Search and InternalSearch take the same Query and return the same SearchResults type; in
        /// this contract they differ only by operation name and action.
        /// </summary>
        [OperationContract(Name = "Search", Action = "http://Autodesk/ContentService/2013/Search", ReplyAction = "http://Autodesk/ContentService/2013/SearchResponse")]
        [FaultContract(typeof(ServiceFault))]
        SearchResults Search(Query query);
        [OperationContract(Name = "InternalSearch", Action = "http://Autodesk/ContentService/2013/InternalSearch", ReplyAction = "http://Autodesk/ContentService/2013/InternalSearchResponse")]
        [FaultContract(typeof(ServiceFault))]
        SearchResults InternalSearch(Query query);
        /// <summary>
        /// Managed locations are added with a path, description and mapped drive, and removed with
        /// the path alone.
        /// </summary>
        [OperationContract(Name = "GetManagedLocations", Action = "http://Autodesk/ContentService/2013/GetManagedLocations", ReplyAction = "http://Autodesk/ContentService/2013/GetManagedLocationsResponse")]
        [FaultContract(typeof(ServiceFault))]
        ManagedLocation[] GetManagedLocations();
        [OperationContract(Name = "SetManagedLocation", Action = "http://Autodesk/ContentService/2013/SetManagedLocation", ReplyAction = "http://Autodesk/ContentService/2013/SetManagedLocationResponse")]
        [FaultContract(typeof(ServiceFault))]
        void SetManagedLocation(string path, string description, string mappeddrive);
        [OperationContract(Name = "DeleteManagedLocation", Action = "http://Autodesk/ContentService/2013/DeleteManagedLocation", ReplyAction = "http://Autodesk/ContentService/2013/DeleteManagedLocationResponse")]
        [FaultContract(typeof(ServiceFault))]
        void DeleteManagedLocation(string path);
        /// <summary>
        /// This is the only location operation that takes a network path alongside the path.
        /// </summary>
        [OperationContract(Name = "UpdateManagedLocation", Action = "http://Autodesk/ContentService/2013/UpdateManagedLocation", ReplyAction = "http://Autodesk/ContentService/2013/UpdateManagedLocationResponse")]
        [FaultContract(typeof(ServiceFault))]
        void UpdateManagedLocation(string path, string networkpath, string description, string mappeddrive);
        [OperationContract(Name = "GetChildFolders", Action = "http://Autodesk/ContentService/2013/GetChildFolders", ReplyAction = "http://Autodesk/ContentService/2013/GetChildFoldersResponse")]
        [FaultContract(typeof(ServiceFault))]
        Folder[] GetChildFolders(string path);
        /// <summary>
        /// Folder and file identity comes back as a Guid; GetStatisticsById takes a Guid folder id,
        /// while GetStatisticsByPath takes a folder path string.
        /// </summary>
        [OperationContract(Name = "GetManagedFolderId", Action = "http://Autodesk/ContentService/2013/GetManagedFolderId", ReplyAction = "http://Autodesk/ContentService/2013/GetManagedFolderIdResponse")]
        [FaultContract(typeof(ServiceFault))]
        Guid GetManagedFolderId(string path);
        [OperationContract(Name = "GetManagedFileId", Action = "http://Autodesk/ContentService/2013/GetManagedFileId", ReplyAction = "http://Autodesk/ContentService/2013/GetManagedFileIdResponse")]
        [FaultContract(typeof(ServiceFault))]
        Guid GetManagedFileId(string path);
        /// <summary>
        /// User data is a string value addressed by user name and key; the three operations read,
        /// write and remove one such entry.
        /// </summary>
        [OperationContract(Name = "GetUserData", Action = "http://Autodesk/ContentService/2013/GetUserData", ReplyAction = "http://Autodesk/ContentService/2013/GetUserDataResponse")]
        [FaultContract(typeof(ServiceFault))]
        string GetUserData(string name, string key);
        [OperationContract(Name = "SetUserData", Action = "http://Autodesk/ContentService/2013/SetUserData", ReplyAction = "http://Autodesk/ContentService/2013/SetUserDataesponse")]
        [FaultContract(typeof(ServiceFault))]
        void SetUserData(string name, string key, string userdata);
        [OperationContract(Name = "DeleteUserData", Action = "http://Autodesk/ContentService/2013/DeleteUserData", ReplyAction = "http://Autodesk/ContentService/2013/DeleteUserDataResponse")]
        [FaultContract(typeof(ServiceFault))]
        void DeleteUserData(string name, string key);
        /// <summary>
        /// Takes no folder argument and returns an array of Statistic items, while the next two
        /// operations each return a single Statistics object for one folder.
        /// </summary>
        [OperationContract(Name = "GetStatistics", Action = "http://Autodesk/ContentService/2013/GetStatistics", ReplyAction = "http://Autodesk/ContentService/2013/GetStatisticsResponse")]
        [FaultContract(typeof(ServiceFault))]
        Connect.Service.Contracts.Currency.Statistic[] GetStatistics();
        [OperationContract(Name = "GetStatisticsByPath", Action = "http://Autodesk/ContentService/2013/GetStatisticsByPath", ReplyAction = "http://Autodesk/ContentService/2013/GetStatisticsByPathResponse")]
        [FaultContract(typeof(ServiceFault))]
        Connect.Service.Contracts.Currency.Statistics GetStatisticsByPath(string folderpath);
        [OperationContract(Name = "GetStatisticsById", Action = "http://Autodesk/ContentService/2013/GetStatisticsById", ReplyAction = "http://Autodesk/ContentService/2013/GetStatisticsByIdResponse")]
        [FaultContract(typeof(ServiceFault))]
        Connect.Service.Contracts.Currency.Statistics GetStatisticsById(Guid folderid);
        /// <summary>
        /// Returns the content source configuration as one ContentSource object.
        /// </summary>
        [OperationContract(Name = "GetConfiguration", Action = "http://Autodesk/ContentService/2013/GetConfiguration", ReplyAction = "http://Autodesk/ContentService/2013/GetConfigurationResponse")]
        [FaultContract(typeof(ServiceFault))]
        Connect.Service.Contracts.Currency.ContentSource GetConfiguration();
        /// <summary>
        /// These two return lookup lists: the supported entity classes and the names of the basic
        /// search properties.
        /// </summary>
        [OperationContract(Name = "GetSupportedEntityClasses", Action = "http://Autodesk/ContentService/2013/GetSupportedEntityClasses", ReplyAction = "http://Autodesk/ContentService/2013/GetSupportedEntityClassesResponse")]
        [FaultContract(typeof(ServiceFault))]
        EntityClass[] GetSupportedEntityClasses();
        [OperationContract(Name = "GetBasicSearchProperties", Action = "http://Autodesk/ContentService/2013/GetBasicSearchProperties", ReplyAction = "http://Autodesk/ContentService/2013/GetBasicSearchPropertiesResponse")]
        [FaultContract(typeof(ServiceFault))]
        string[] GetBasicSearchProperties();
        [OperationContract(Name = "SetContentSourceDisplayName", Action = "http://Autodesk/ContentService/2013/SetContentSourceDisplayName", ReplyAction = "http://Autodesk/ContentService/2013/SetContentSourceDisplayNameResponse")]
        [FaultContract(typeof(ServiceFault))]
        void SetContentSourceDisplayName(string name);
        /// <summary>
        /// Ping answers with a bool, but a declared fault or a transport failure reaches the client
        /// as an exception rather than as false.
        /// </summary>
        [OperationContract(Name = "Ping", Action = "http://Autodesk/ContentService/2013/Ping", ReplyAction = "http://Autodesk/ContentService/2013/PingResponse")]
        [FaultContract(typeof(ServiceFault))]
        bool Ping();
        /// <summary>
        /// Reports the count of queued object jobs as a single integer.
        /// </summary>
        [OperationContract(Name = "GetQueuedObjectJobCount", Action = "http://Autodesk/ContentService/2013/GetQueuedObjectJobCount", ReplyAction = "http://Autodesk/ContentService/2013/GetQueuedObjectJobCountResponse")]
        [FaultContract(typeof(ServiceFault))]
        int GetQueuedObjectJobCount();
        /// <summary>
        /// Extraction settings are kept per file extension: the current settings as a list, all
        /// available options for one extension, and setting or removing one extension's entry.
        /// </summary>
        [OperationContract(Name = "GetCurrentFileTypeExtractionSettings", Action = "http://Autodesk/ContentService/2013/GetCurrentFileTypeExtractionSettings", ReplyAction = "http://Autodesk/ContentService/2013/GetCurrentFileTypeExtractionSettingsResponse")]
        [FaultContract(typeof(ServiceFault))]
        FileTypeExtractionSettings[] GetCurrentFileTypeExtractionSettings();
        /// <summary>
        /// The wire name and action say GetAvailableFileTypeExtractionSettingsByExtension while the
        /// C# method is GetAllFileTypeExtractionSettingsByExtension; clients calling over the wire
        /// must use the attribute name.
        /// </summary>
        [OperationContract(Name = "GetAvailableFileTypeExtractionSettingsByExtension", Action = "http://Autodesk/ContentService/2013/GetAvailableFileTypeExtractionSettingsByExtension", ReplyAction = "http://Autodesk/ContentService/2013/GetAvailableFileTypeExtractionSettingsByExtensionResponse")]
        [FaultContract(typeof(ServiceFault))]
        FileTypeExtractionSettings[] GetAllFileTypeExtractionSettingsByExtension(string fileExtension);
        [OperationContract(Name = "SetFileTypeExtractionSettings", Action = "http://Autodesk/ContentService/2013/SetFileTypeExtractionSettings", ReplyAction = "http://Autodesk/ContentService/2013/SetFileTypeExtractionSettingsResponse")]
        [FaultContract(typeof(ServiceFault))]
        void SetFileTypeExtractionSettings(FileTypeExtractionSettings settings);
        [OperationContract(Name = "RemoveFileType", Action = "http://Autodesk/ContentService/2013/RemoveFileType", ReplyAction = "http://Autodesk/ContentService/2013/RemoveFileTypeResponse")]
        [FaultContract(typeof(ServiceFault))]
        void RemoveFileType(string fileExtension);
        /// <summary>
        /// Returns one bool about whether file type extraction settings can be edited; nothing in
        /// this contract ties it to the set and remove operations.
        /// </summary>
        [OperationContract(Name = "CanEditFileTypeExtractionSettings", Action = "http://Autodesk/ContentService/2013/CanEditFileTypeExtractionSettings", ReplyAction = "http://Autodesk/ContentService/2013/CanEditFileTypeExtractionSettingsResponse")]
        [FaultContract(typeof(ServiceFault))]
        bool CanEditFileTypeExtractionSettings();
    }
}
