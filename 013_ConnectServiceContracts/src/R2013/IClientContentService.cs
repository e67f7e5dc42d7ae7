/*
 * Declares the WCF service contract a client uses to reach a content service and a small
 * ProcessState enum. The operations cover searching, managing locations and folders, looking up
 * folder and file ids, per-name user data, statistics, configuration, and file-type extraction
 * settings. Every operation pins its SOAP Action and ReplyAction under one shared namespace URI
 * and declares ServiceFault as its typed fault. The contract holds no state and sets no required
 * call order.
 */
using System;

namespace Connect.Service.Contracts.R2013
{
    /// <summary>
    /// The Namespace sets the XML namespace of the contract's messages and metadata, so a client
    /// and service built with different values won't match each other's messages.
    /// </summary>
    [System.ServiceModel.ServiceContract(Namespace = "http://Autodesk/ContentService/2013/")]
    public interface IClientContentContract
    {
        /// <summary>
        /// WCF routes an incoming message by its Action header, so these strings must be identical
        /// on both ends; renaming the C# method leaves the wire contract unchanged. The
        /// FaultContract lets an implementation throw FaultException&lt;ServiceFault&gt; and have
        /// the client receive that detail as a typed fault.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/Search", ReplyAction = "http://Autodesk/ContentService/2013/SearchResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        SearchResults Search(Query query);

        /// <summary>
        /// Has the same signature as Search but its own Action, so the two are separate operations
        /// on the wire.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/InternalSearch", ReplyAction = "http://Autodesk/ContentService/2013/InternalSearchResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        SearchResults InternalSearch(Query query);

        /// <summary>
        /// Returns an array, which reaches the client as a serialized copy, so changing it on the
        /// client doesn't touch the service's locations.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetManagedLocations", ReplyAction = "http://Autodesk/ContentService/2013/GetManagedLocationsResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        ManagedLocation[] GetManagedLocations();

        /// <summary>
        /// The path argument is the key that DeleteManagedLocation and UpdateManagedLocation take
        /// to refer to the same location.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/SetManagedLocation", ReplyAction = "http://Autodesk/ContentService/2013/SetManagedLocationResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        void SetManagedLocation(string path, string description, string mappeddrive);

        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/DeleteManagedLocation", ReplyAction = "http://Autodesk/ContentService/2013/DeleteManagedLocationResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        void DeleteManagedLocation(string path);

        /// <summary>
        /// By default WCF uses parameter names as message element names, so renaming path,
        /// networkpath, description or mappeddrive changes the wire format even though the C#
        /// signature still compiles.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/UpdateManagedLocation", ReplyAction = "http://Autodesk/ContentService/2013/UpdateManagedLocationResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        void UpdateManagedLocation(string path, string networkpath, string description, string mappeddrive);

        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetChildFolders", ReplyAction = "http://Autodesk/ContentService/2013/GetChildFoldersResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        Folder[] GetChildFolders(string path);

        /// <summary>
        /// System.Guid is a value type, so this reply can never be null, and a caller can't tell a
        /// missing folder from a null result.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetManagedFolderId", ReplyAction = "http://Autodesk/ContentService/2013/GetManagedFolderIdResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        System.Guid GetManagedFolderId(string path);

        /// <summary>
        /// Like GetManagedFolderId, it returns a non-nullable Guid, here looked up from a file
        /// path.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetManagedFileId", ReplyAction = "http://Autodesk/ContentService/2013/GetManagedFileIdResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        System.Guid GetManagedFileId(string path);

        /// <summary>
        /// User data is addressed by the pair of name and key, and SetUserData and DeleteUserData
        /// take the same pair.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetUserData", ReplyAction = "http://Autodesk/ContentService/2013/GetUserDataResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        string GetUserData(string name, string key);

        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/SetUserData", ReplyAction = "http://Autodesk/ContentService/2013/SetUserDataesponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        void SetUserData(string name, string key, string userdata);

        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/DeleteUserData", ReplyAction = "http://Autodesk/ContentService/2013/DeleteUserDataResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        void DeleteUserData(string name, string key);

        /// <summary>
        /// Returns an array of Statistic, while the by-path and by-id variants return a single
        /// Statistics object, so callers handle two different result types.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetStatistics", ReplyAction = "http://Autodesk/ContentService/2013/GetStatisticsResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        Statistic[] GetStatistics();

        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetStatisticsByPath", ReplyAction = "http://Autodesk/ContentService/2013/GetStatisticsByPathResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        Statistics GetStatisticsByPath(string folderpath);

        /// <summary>
        /// Takes a folder Guid in place of a path, so a caller can use the id returned by
        /// GetManagedFolderId.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetStatisticsById", ReplyAction = "http://Autodesk/ContentService/2013/GetStatisticsByIdResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        Statistics GetStatisticsById(System.Guid folderid);

        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetConfiguration", ReplyAction = "http://Autodesk/ContentService/2013/GetConfigurationResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        ContentSource GetConfiguration();

        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetSupportedEntityClasses", ReplyAction = "http://Autodesk/ContentService/2013/GetSupportedEntityClassesResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        EntityClass[] GetSupportedEntityClasses();

        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetBasicSearchProperties", ReplyAction = "http://Autodesk/ContentService/2013/GetBasicSearchPropertiesResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        string[] GetBasicSearchProperties();

        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/SetContentSourceDisplayName", ReplyAction = "http://Autodesk/ContentService/2013/SetContentSourceDisplayNameResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        void SetContentSourceDisplayName(string name);

        /// <summary>
        /// Returns a bool and can still fail with a ServiceFault, so a caller has to handle both a
        /// false reply and a fault.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/Ping", ReplyAction = "http://Autodesk/ContentService/2013/PingResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        bool Ping();

        /// <summary>
        /// The count is an int computed at the time of the call and can change before the caller
        /// acts on it.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetQueuedObjectJobCount", ReplyAction = "http://Autodesk/ContentService/2013/GetQueuedObjectJobCountResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        int GetQueuedObjectJobCount();

        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/GetCurrentFileTypeExtractionSettings", ReplyAction = "http://Autodesk/ContentService/2013/GetCurrentFileTypeExtractionSettingsResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        FileTypeExtractionSettings[] GetCurrentFileTypeExtractionSettings();

        /// <summary>
        /// Name replaces the wire operation name, so clients see
        /// GetAvailableFileTypeExtractionSettingsByExtension while C# code calls
        /// GetAllFileTypeExtractionSettingsByExtension; keep Name and Action together if either
        /// changes.
        /// </summary>
        [System.ServiceModel.OperationContract(Name = "GetAvailableFileTypeExtractionSettingsByExtension", Action = "http://Autodesk/ContentService/2013/GetAvailableFileTypeExtractionSettingsByExtension", ReplyAction = "http://Autodesk/ContentService/2013/GetAvailableFileTypeExtractionSettingsByExtensionResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        FileTypeExtractionSettings[] GetAllFileTypeExtractionSettingsByExtension(string fileExtension);

        /// <summary>
        /// Sends one whole settings object per call, so updating several file types takes one call
        /// for each.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/SetFileTypeExtractionSettings", ReplyAction = "http://Autodesk/ContentService/2013/SetFileTypeExtractionSettingsResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        void SetFileTypeExtractionSettings(FileTypeExtractionSettings settings);

        /// <summary>
        /// The file type is named only by its extension string, the same kind of argument
        /// GetAllFileTypeExtractionSettingsByExtension takes.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/RemoveFileType", ReplyAction = "http://Autodesk/ContentService/2013/RemoveFileTypeResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        void RemoveFileType(string fileExtension);

        /// <summary>
        /// Takes no arguments, so its answer covers the extraction settings as a whole and not any
        /// one extension.
        /// </summary>
        [System.ServiceModel.OperationContract(Action = "http://Autodesk/ContentService/2013/CanEditFileTypeExtractionSettings", ReplyAction = "http://Autodesk/ContentService/2013/CanEditFileTypeExtractionSettingsResponse")]
        [System.ServiceModel.FaultContract(typeof(ServiceFault))]
        bool CanEditFileTypeExtractionSettings();
    }

    /// <summary>
    /// The numbers are given explicitly, so reordering members doesn't change the value each name
    /// has when it is stored or compared as an int.
    /// </summary>
    public enum ProcessState
    {
        Properties = 0,
        Crawl = 1,
        DeepObjects = 2,
        FullContent = 3,
        Delete = 4
    }

}
