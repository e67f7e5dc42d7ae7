namespace Connect.Client.ClientFramework.Currency.Consts
{
    /// <summary>
    /// Names of the properties that the client framework itself reads from an entity. They hold
    /// no '@', so they never clash with a content property id ("moniker@provider").
    /// </summary>
    public static class SystemPropertyNames
    {
        /// <summary>The id of the provider the entity came from.</summary>
        public const string ProviderID = "System.ProviderID";

        /// <summary>The entity class, for example "connect.filesystem.file".</summary>
        public const string EntityClass = "System.EntityClass";

        public const string EntitySubClass = "System.EntitySubClass";

        /// <summary>The full path of the folder or file, or of the file holding an element.</summary>
        public const string FileSystemFullPath = "System.FileSystem.FullPath";

        /// <summary>The name of the folder or file.</summary>
        public const string FileSystemEntityName = "System.FileSystem.EntityName";

        /// <summary>The name of an element inside a file.</summary>
        public const string FileSystemElementName = "System.FileSystem.ElementName";

        /// <summary>Data that the application which made an element keeps with it.</summary>
        public const string ApplicationData = "System.ApplicationData";
    }
}
