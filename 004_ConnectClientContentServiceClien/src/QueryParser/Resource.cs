namespace Connect.Client.QueryParser
{
    /// <summary>
    /// The query texts of the predefined date ranges of the filters.
    /// </summary>
    internal static class Resource
    {
        public const string Past24Hours = "past24hours";
        public const string Past48Hours = "past48hours";
        public const string Past7Days = "past7days";
        public const string Past30Days = "past30days";
    }
}
