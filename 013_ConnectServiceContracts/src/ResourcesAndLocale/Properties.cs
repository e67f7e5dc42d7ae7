namespace Connect.Shared.ResourcesAndLocale
{
    /// <summary>
    /// Ids of the property providers.
    /// </summary>
    public static class Providers
    {
        public const string SYSTEM_PROPERTY_PROVIDER_ID = "system";
        public const string ACAD_PROPERTY_PROVIDER_ID = "acad";
    }

    /// <summary>
    /// System property monikers, names and ids. An id joins moniker and provider as
    /// "moniker@provider", the form of PropertyId.Key.
    /// </summary>
    public static class Properties
    {
        public const string SysProp_Name_PropertyMoniker = "Name";
        public const string SysProp_Name_PropertyID = SysProp_Name_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_Class_PropertyMoniker = "Class";
        public const string SysProp_Class_PropertyID = SysProp_Class_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_SubClass_PropertyMoniker = "SubClass";
        public const string SysProp_SubClass_PropertyName = SysProp_SubClass_PropertyMoniker;
        public const string SysProp_SubClass_PropertyID = SysProp_SubClass_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_ApplicationData_PropertyMoniker = "ApplicationData";

        /// <summary>
        /// The id of the property that <paramref name="moniker"/> names at provider
        /// <paramref name="providerId"/>.
        /// </summary>
        public static string CreatePropertyDefId(string providerId, string moniker)
        {
            return moniker + "@" + providerId;
        }
    }
}
