/*
 * Holds property provider ids and system property ids as string constants, each id being a moniker
 * followed by "@" and a provider id. The fixed ids are assembled at compile time, while
 * CreatePropertyDefId builds the same form at run time. Because these are const fields, their
 * values are compiled into every caller, so changing one means recompiling its users.
 */
namespace Connect.Shared.ResourcesAndLocale
{
    /// <summary>
    /// Ids of the property providers.
    /// </summary>
    public static class Providers
    {
        /// <summary>
        /// The provider part of every system property id in Properties.
        /// </summary>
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
        /// <summary>
        /// Evaluates to "Name@system".
        /// </summary>
        public const string SysProp_Name_PropertyID = SysProp_Name_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_Class_PropertyMoniker = "Class";
        public const string SysProp_Class_PropertyID = SysProp_Class_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_SubClass_PropertyMoniker = "SubClass";
        /// <summary>
        /// For these properties the name is the same text as the moniker.
        /// </summary>
        public const string SysProp_SubClass_PropertyName = SysProp_SubClass_PropertyMoniker;
        public const string SysProp_SubClass_PropertyID = SysProp_SubClass_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_ApplicationData_PropertyMoniker = "ApplicationData";
        public const string SysProp_ApplicationData_PropertyID = SysProp_ApplicationData_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_Class_PropertyName = SysProp_Class_PropertyMoniker;

        /// <summary>
        /// These ids have no separate moniker constant, so the moniker is written inline before
        /// "@".
        /// </summary>
        public const string SysProp_Id_PropertyID = "Id@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;
        public const string SysProp_ParentId_PropertyID = "ParentId@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;
        public const string SysProp_PropertyProviderId_PropertyID = "PropertyProviderId@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;
        public const string SysProp_DateIndexed_PropertyID = "DateIndexed@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;
        public const string SysProp_IndexStatus_PropertyID = "IndexStatus@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;
        public const string SysProp_IndexStatusError_PropertyID = "IndexStatusError@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_Path_PropertyMoniker = "Path";
        public const string SysProp_Path_PropertyID = SysProp_Path_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_ParentFileName_PropertyMoniker = "ParentFileName";
        public const string SysProp_ParentFileName_PropertyID = SysProp_ParentFileName_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_DateCreated_PropertyMoniker = "DateCreated";
        public const string SysProp_DateCreated_PropertyID = SysProp_DateCreated_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_DateModified_PropertyMoniker = "DateModified";
        public const string SysProp_DateModified_PropertyID = SysProp_DateModified_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        public const string SysProp_Thumbnail_PropertyMoniker = "Thumbnail";
        public const string SysProp_Thumbnail_PropertyID = SysProp_Thumbnail_PropertyMoniker + "@" + Providers.SYSTEM_PROPERTY_PROVIDER_ID;

        /// <summary>
        /// The id of the property that <paramref name="moniker"/> names at provider
        /// <paramref name="providerId"/>.
        /// </summary>
        public static string CreatePropertyDefId(string providerId, string moniker)
        {
            // Takes the provider first but puts the moniker first, so
            // CreatePropertyDefId("system", "Path") gives "Path@system", the same value as
            // SysProp_Path_PropertyID.
            return moniker + "@" + providerId;
        }
    }
}
