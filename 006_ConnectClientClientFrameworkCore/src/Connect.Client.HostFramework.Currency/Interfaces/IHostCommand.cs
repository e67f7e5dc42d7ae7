using Connect.Client.ClientFramework.Currency.Entities;
using Connect.Client.ClientFramework.Currency.Interfaces;

namespace Connect.Client.HostFramework.Currency.Interfaces
{
    /// <summary>
    /// A command of the host application. Unlike a provider command it gets the entity, not the
    /// provider's object: the client framework converts the object first, and for files, folders
    /// and file elements hands over a FileEntity, FolderEntity or FileElementEntity.
    /// </summary>
    public interface IHostCommand : IContentExplorerCommand
    {
        bool CanExecute(Entity entity);

        void Execute(Entity entity);
    }
}
