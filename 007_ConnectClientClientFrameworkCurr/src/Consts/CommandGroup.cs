namespace Connect.Client.ClientFramework.Currency.Consts
{
    /// <summary>
    /// Where a command is shown; a request for context-menu commands also gets the commands
    /// shown in both places.
    /// </summary>
    public enum CommandGroup
    {
        ToolbarAndContextMenu,
        ContextMenu,
        Toolbar
    }
}
