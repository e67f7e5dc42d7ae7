namespace Connect.Client.ClientFramework.Currency.Interfaces
{
    /// <summary>
    /// A search the user ran, as the search box keeps it among its recent searches.
    /// </summary>
    public interface ISearchInfo
    {
        string SearchText { get; set; }

        bool IsTied { get; set; }
    }
}
