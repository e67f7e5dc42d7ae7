namespace Connect.Client.ContentServiceClient.ViewModels
{
    /// <summary>How the add-file-type wizard ended.</summary>
    public enum WizardResult
    {
        Finished,
        Canceled
    }

    public delegate void WizardReturnEventHandler(object sender, WizardReturnEventArgs e);

    /// <summary>
    /// Group-by categories of the search hits, in the order GroupByData adds them.
    /// </summary>
    enum TypeEnum
    {
        Type_Folders,
        Type_Files,
        Type_FileElements,
        Name_AH,
        Name_IP,
        Name_QZ,
        Name_09,
        Name_Other,
        Date_Today,
        Date_Yesterday,
        Date_EarlyWeek,
        Date_LastWeek,
        Date_EarlyMonth,
        Date_EarlyYear,
        Date_LongAgo
    }

    /// <summary>Whether the filter changes could be applied, and why not.</summary>
    public class ApplyFilterChangesErrorInfo
    {
        public bool ChangesAppliedSuccessfully { get; set; }

        public string ErrorText { get; set; }
    }

    /// <summary>What a file-system breadcrumb stands for.</summary>
    public enum FileSystemBreadcrumbDataType
    {
        Folder,
        File,
        FileElement
    }
}
