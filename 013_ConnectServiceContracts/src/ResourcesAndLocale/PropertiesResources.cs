namespace Connect.Shared.ResourcesAndLocale.DoNotReferenceDirectly
{
    /// <summary>
    /// Names of system properties as the query text gives them, and the values of the index
    /// status the content service sets.
    /// </summary>
    public static class PropertiesResources
    {
        public const string SysProp_DateCreated_PropertyName = "DateCreated";
        public const string SysProp_DateModified_PropertyName = "DateModified";
        public const string SysProp_IndexStatusError_PropertyName = "IndexStatusError";

        public const string SysPropValue_IndexstatusCompleted = "Completed";
        public const string SysPropValue_IndexstatusDiscovered = "Discovered";
        public const string SysPropValue_IndexstatusPartial = "Partial";
    }
}
