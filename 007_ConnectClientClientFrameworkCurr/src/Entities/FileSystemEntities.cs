using System.Collections.Generic;
using Connect.Client.ClientFramework.Currency.Interfaces;

namespace Connect.Client.ClientFramework.Currency.Entities
{
    /// <summary>
    /// An entity of class connect.filesystem.file; a host command for files gets one of these.
    /// </summary>
    public class FileEntity : Entity
    {
        public FileEntity(List<IProperty> properties) : base(properties) { }
    }

    /// <summary>
    /// An entity of class connect.filesystem.folder.
    /// </summary>
    public class FolderEntity : Entity
    {
        public FolderEntity(List<IProperty> properties) : base(properties) { }
    }

    /// <summary>
    /// An entity of class connect.filesystem.fileelement: an element inside a file.
    /// </summary>
    public class FileElementEntity : Entity
    {
        public FileElementEntity(List<IProperty> properties) : base(properties) { }
    }
}
