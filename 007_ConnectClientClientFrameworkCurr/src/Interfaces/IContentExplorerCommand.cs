namespace Connect.Client.ClientFramework.Currency.Interfaces
{
    /// <summary>
    /// A command of the content explorer: its name on menus and toolbars and the entity class and
    /// sub class it applies to (an empty sub class means every sub class of the class).
    /// </summary>
    public interface IContentExplorerCommand
    {
        string DisplayName { get; }

        string EntityClass { get; }

        string EntitySubClass { get; }
    }
}
