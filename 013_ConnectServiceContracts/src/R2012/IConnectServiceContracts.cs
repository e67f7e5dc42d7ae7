using System;
using System.ServiceModel;
using System.CodeDom.Compiler;
using System.IO;
using Connect.Service.Contracts.Currency;


namespace Connect.Service.Contracts.R2012
{
    #region Service Contract
    [ServiceContract(Namespace = "http://Autodesk/DataManagement/ContentExplorer/2012/")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IClientContentContract
    {
        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveAccess", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveAccessResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveAccessServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        ServiceAccess GetVDriveAccess();

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/Ping", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/PingResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/PingServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        bool Ping();

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/Manage", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/ManageResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/ManageServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        void Manage(string path, string description, string mappeddrive);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/UnManage", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/UnManageResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/UnManageServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        void UnManage(ManagedLocation location);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/Update", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/UpdateResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/UpdateServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        void Update(string path, ManagedLocation edited);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetManagedLocations", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetManagedLocationsResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetManagedLocationsServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        ManagedLocation[] GetManagedLocations();

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/Search", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SearchResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SearchServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        SearchResults Search(Query query);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/BackgroundSearch", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/BackgroundSearchResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/BackgroundSearchServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        SearchResults BackgroundSearch(Query query);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetRootFolders", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetRootFoldersResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetRootFoldersServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        Folder[] GetRootFolders();

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetChildFolders", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetChildFoldersResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetChildFoldersServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        Folder[] GetChildFolders(Folder parent);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFolder", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFolderResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFolderServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        Guid IsManagedFolder(string path);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFile", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFileResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFileServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        Guid IsManagedFile(string fullPath);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetImageByUri", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetImageByUriResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetImageByUriServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        Stream GetImageByUri(string path);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetUserData", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetUserDataResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetUserDataServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        string GetUserData(string userName, string key);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetUserData", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetUserDataResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetUserDataServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        void SetUserData(string userName, string key, string userData);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/DeleteUserData", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/DeleteUserDataResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/DeleteUserDataServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        void DeleteUserData(string userName, string key);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetSupportedEntityClasses", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetSupportedEntityClassesResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetSupportedEntityClassesServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        EntityClass[] GetSupportedEntityClasses();

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetQueuedObjectJobCount", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetQueuedObjectJobCountResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetQueuedObjectJobCountServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        int GetQueuedObjectJobCount();

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatistics", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatisticsResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatisticsServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        Statistic[] GetStatistics();

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatisticsByFolderLocalPath", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatisticsByFolderLocalPathResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatisticsByFolderLocalPathServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        Statistics GetStatisticsByFolderLocalPath(string localFolderPath);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatisticsByFolderId", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatisticsByFolderIdResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatisticsByFolderIdServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        Statistics GetStatisticsByFolderId(Guid folderId);

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetBasicSearchProperties", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetBasicSearchPropertiesResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetBasicSearchPropertiesServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        string[] GetBasicSearchProperties();

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveConfiguration", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveConfigurationResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveConfigurationServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        VDrive GetVDriveConfiguration();

        [OperationContract(Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetVDriveDisplayName", ReplyAction = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetVDriveDisplayNameResponse")]
        [FaultContract(typeof(ServiceFault), Action = "http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetVDriveDisplayNameServiceFaultFault", Name = "ServiceFault", Namespace = "http://schemas.datacontract.org/2004/07/Connect.Services")]
        void SetVDriveDisplayName(string name);
    }
    #endregion

    #region Data Contracts
    public enum ProcessState
    {
        Properties,

        Crawl,

        DeepObjects,

        FullContent,

        Delete,
    }
    public enum ServiceAccess
    {
        Private,
        Public
    }

    #endregion
}
