namespace Connect.Client.ClientFramework.Currency.Enums
{
    /// <summary>
    /// The scope of a setting; each scope has its own settings file, named by the application
    /// setting ContentExplorer.{scope}SettingsFile.
    /// </summary>
    public enum SettingScope
    {
        User
    }
}
