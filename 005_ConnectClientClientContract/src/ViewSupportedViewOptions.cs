namespace Connect.Client.ClientContract
{
    /// <summary>
    /// Represents a list of available options to show when the View Options is opened.
    /// </summary>
    public class ViewSupportedViewOptions
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewSupportedViewOptions"/> class.
        /// </summary>
        /// <param name="canChangeIconSizes">True if the icon sizes may be changed, else false.</param>
        /// <param name="viewIdentifiers">The view identifiers that will be enabled in the view options menu.</param>
        /// <param name="groupByOptions">The group by options.</param>
        /// <param name="isViewTextLabelsEnabled">if set to <c>true</c> view text labels can be toggled.</param>
        /// <param name="isViewColumnHeadersEnabled">if set to <c>true</c> view column headers can be toggled.</param>
        /// <param name="defaultSetting">The default view options setting.</param>
        public ViewSupportedViewOptions(
            bool canChangeIconSizes,
            ViewIdentifierEnum[] viewIdentifiers,
            GroupByOption[] groupByOptions,
            bool isViewTextLabelsEnabled,
            bool isViewColumnHeadersEnabled,
            ViewOptionsSetting defaultSetting)
        {
            this.CanChangeIconSizes = canChangeIconSizes;
            this.ViewIdentifiers = viewIdentifiers;
            this.GroupByOptions = groupByOptions;
            this.IsViewTextLabelsEnabled = isViewTextLabelsEnabled;
            this.IsViewColumnHeadersEnabled = isViewColumnHeadersEnabled;
            // Stored as given and not checked against the enabled options; it may be null.
            this.DefaultViewOptionsSetting = defaultSetting;
        }

        /// <summary>
        /// Gets a value indicating whether view options are enabled.
        /// </summary>
        /// <value><c>true</c> if view options are enabled; otherwise, <c>false</c>.</value>
        public bool ViewOptionsIsEnabled
        {
            get
            {
                // The arrays count as soon as they are non-null, so even an empty array enables
                // view options.
                return this.CanChangeIconSizes ||
                    this.ViewIdentifiers != null ||
                    this.GroupByOptions != null ||
                    this.IsViewTextLabelsEnabled ||
                    this.IsViewColumnHeadersEnabled;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can change icon sizes.
        /// </summary>
        /// <value><c>true</c> if this instance can change icon sizes; otherwise, <c>false</c>.</value>
        public bool CanChangeIconSizes { get; private set; }

        /// <summary>
        /// Gets the view identifiers.
        /// </summary>
        /// <value>The view identifiers.</value>
        public ViewIdentifierEnum[] ViewIdentifiers { get; private set; }

        /// <summary>
        /// Gets the group by options.
        /// </summary>
        /// <value>The group by options.</value>
        public GroupByOption[] GroupByOptions { get; private set; }

        /// <summary>
        /// Gets a value indicating whether text labels will be shown in the view-options popup.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [text labels enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool IsViewTextLabelsEnabled { get; private set; }

        /// <summary>
        /// Gets a value indicating whether ColumnHeaders option will be shown in the view-options popup.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [Column Headers enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool IsViewColumnHeadersEnabled { get; private set; }

        /// <summary>
        /// The default view switcher settings
        /// </summary>
        public ViewOptionsSetting DefaultViewOptionsSetting { get; set; }
    }
}
