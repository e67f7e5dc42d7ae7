namespace Connect.Service.Contracts.R2012 {
    using System;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Autodesk/DataManagement/ContentExplorer/2012/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IClientContentContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveAccess" +
            "", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveAccessResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveAccessSer" +
            "viceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        Connect.Service.Contracts.R2012.ServiceAccess GetVDriveAccess();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/Ping", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/PingResponse" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/PingServiceFa" +
            "ultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        bool Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/Manage", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/ManageRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/ManageServiceF" +
            "aultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        void Manage(string path, string description, string mappeddrive);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/UnManage", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/UnManageResp" +
            "onse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/UnManageService" +
            "FaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        void UnManage(Connect.Service.Contracts.Currency.ManagedLocation location);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/Update", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/UpdateRespo" +
            "nse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/UpdateServiceF" +
            "aultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        void Update(string path, Connect.Service.Contracts.Currency.ManagedLocation edited);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetManagedLocati" +
            "ons", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetManagedLocation" +
            "sResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetManagedLocati" +
            "onsServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        Connect.Service.Contracts.Currency.ManagedLocation[] GetManagedLocations();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/Search", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SearchRespon" +
            "se")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SearchServiceFaul" +
            "tFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        Connect.Service.Contracts.Currency.SearchResults Search(Connect.Service.Contracts.Currency.Query query);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/BackgroundSearc" +
            "h", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/BackgroundSearchRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/BackgroundSearc" +
            "hServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        Connect.Service.Contracts.Currency.SearchResults BackgroundSearch(Connect.Service.Contracts.Currency.Query query);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetRootFolders", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetRootFoldersRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetRootFolders" +
            "ServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        Connect.Service.Contracts.Currency.Folder[] GetRootFolders();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetChildFolders" +
            "", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetChildFoldersRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetChildFolders" +
            "ServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        Connect.Service.Contracts.Currency.Folder[] GetChildFolders(Connect.Service.Contracts.Currency.Folder parent);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFolde" +
            "r", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFolderRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFolde" +
            "rServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        System.Guid IsManagedFolder(string path);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFile", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFileRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/IsManagedFileSe" +
            "rviceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        System.Guid IsManagedFile(string fullPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetImageByUri", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetImageByUriRe" +
            "sponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetImageByUriSe" +
            "rviceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        System.IO.Stream GetImageByUri(string path);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetUserData", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetUserDataRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetUserData" +
            "ServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        string GetUserData(string userName, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetUserData", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetUserDataRes" +
            "ponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetUserData" +
            "ServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        void SetUserData(string userName, string key, string userData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/DeleteUserData" +
            "", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/DeleteUserData" +
            "Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/DeleteUserDa" +
            "taServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        void DeleteUserData(string userName, string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetSupportedE" +
            "ntityClasses", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetSuppor" +
            "tedEntityClassesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetSuppor" +
            "tedEntityClassesServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        Connect.Service.Contracts.Currency.EntityClass[] GetSupportedEntityClasses();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetQueuedObject" +
            "JobCount", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetQueuedObject" +
            "JobCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetQueuedObject" +
            "JobCountServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        int GetQueuedObjectJobCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatistics", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatisticsR" +
            "esponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatistics" +
            "ServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        Connect.Service.Contracts.Currency.Statistic[] GetStatistics();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatisticsB" +
            "yFolderLocalPath", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatistics" +
            "ByFolderLocalPathResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatistics" +
            "ByFolderLocalPathServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        Connect.Service.Contracts.Currency.Statistics GetStatisticsByFolderLocalPath(string localFolderPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatisticsB" +
            "yFolderId", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatistics" +
            "ByFolderIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetStatistics" +
            "ByFolderIdServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        Connect.Service.Contracts.Currency.Statistics GetStatisticsByFolderId(System.Guid folderId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetBasicSearc" +
            "hProperties", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetBasicSearc" +
            "hPropertiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetBasicSearc" +
            "hPropertiesServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        string[] GetBasicSearchProperties();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveConfig" +
            "uration", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveConfig" +
            "urationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/GetVDriveConfig" +
            "urationServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        Connect.Service.Contracts.Currency.VDrive GetVDriveConfiguration();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetVDriveDispla" +
            "yName", ReplyAction="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetVDriveDispla" +
            "yNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Connect.Service.Contracts.Currency.ServiceFault), Action="http://Autodesk/DataManagement/ContentExplorer/2012/IIndexingService/SetVDriveDispla" +
            "yNameServiceFaultFault", Name="ServiceFault", Namespace="http://schemas.datacontract.org/2004/07/Connect.Services")]
        void SetVDriveDisplayName(string name);
    }
}
