namespace Connect.Client.ClientFramework.Currency.Interfaces
{
    /// <summary>
    /// One named value of an entity.
    /// </summary>
    public interface IProperty
    {
        string Name { get; }

        object Value { get; }
    }
}
