namespace Connect.Client.ClientContract
{
    /// <summary>
    /// Represents a way to group-by a dataview.
    /// </summary>
    public class GroupByOption
    {
        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <value>The tag.</value>
        public object Tag { get; set; }

        /// <summary>
        /// Not set by the constructor, so it is false until assigned.
        /// </summary>
        public bool IsSet { get; set; }
    }
}
