namespace Connect.Client.ClientContract
{
    /// <summary>
    /// A results view of a provider that says which view options it supports.
    /// </summary>
    public interface IClientView
    {
        ViewSupportedViewOptions SupportedViewOptions { get; }
    }
}
