namespace Connect.Client.ClientContract
{
    /// <summary>
    /// The ways a provider can show its results.
    /// </summary>
    public enum ViewIdentifierEnum
    {
        ThumbnailView,
        DetailsView,
        CheckedOutView,

        /// <summary>Another name of <see cref="DetailsView"/>, which some callers use.</summary>
        DetailView = DetailsView
    }
}
