namespace Connect.Client.ClientUI.Currencies
{
    /// <summary>
    /// Defines the constants used in the ClientControl for data binding
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// These strings must exactly match the bound property names used in PropertyChanged
        /// notifications, or bindings silently stop updating.
        /// </summary>
        public const string TotalHitsPropertyName = "TotalHits";
        public const string GroupByPropertyPropertyName = "GroupByProperty";
        public const string SearchingPropertyName = "Searching";
        public const string LastSearchStringPropertyName = "LastSearchString";
        public const string SearchScopePath = "SearchScopePath";
    }
}
