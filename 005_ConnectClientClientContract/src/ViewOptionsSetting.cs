using Connect.Client.ClientContract.Controls;

namespace Connect.Client.ClientContract
{
    /// <summary>
    /// Represents a set of options to use in the view
    /// </summary>
    public class ViewOptionsSetting
    {
        /// <summary>
        /// Gets or sets the size of the view icon.
        /// </summary>
        /// <value>The size of the view icon.</value>
        public double ViewIconSize { get; set; }

        /// <summary>
        /// Gets or sets the view identifier.
        /// </summary>
        /// <value>The view identifier.</value>
        public ViewIdentifierEnum ViewIdentifier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this ViewOptionsSetting uses column headers.
        /// </summary>
        public bool IsViewColumnHeadersOn { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this ViewOptionsSetting uses view text.
        /// </summary>
        /// <value><c>true</c> if this instance is view text on; otherwise, <c>false</c>.</value>
        public bool IsViewTextLabelsOn { get; set; }

        /// <summary>
        /// Gets or sets the group by.
        /// </summary>
        /// <value>The group by.</value>
        public string GroupBy { get; set; }
    }
}
