using System.Collections.Generic;

namespace Connect.Client.ClientFramework.Currency.Interfaces
{
    /// <summary>
    /// An item of a provider as the client framework sees it: a list of properties, the entity
    /// class among them.
    /// </summary>
    public interface IEntity
    {
        string EntityClass { get; }

        List<IProperty> Properties { get; }
    }
}
