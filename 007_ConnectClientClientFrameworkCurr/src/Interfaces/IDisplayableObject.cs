namespace Connect.Client.ClientFramework.Currency.Interfaces
{
    /// <summary>
    /// An object shown to the user by its name, such as a saved or suggested search; the user may
    /// rename it.
    /// </summary>
    public interface IDisplayableObject
    {
        string Name { get; set; }
    }
}
