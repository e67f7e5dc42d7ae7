namespace Connect.Client.ProviderFramework.Currency.Interfaces
{
    using System.Windows.Controls;

    /// <summary>
    /// This interface must be implemented by Content Explorer providers in order to have results be 
    /// shown in the Content Explorer host's results view to the user.
    /// </summary>
    public interface IResultsView
    {
        /// <summary>
        /// Get the nugget view
        /// </summary>
        Control Control { get; }
    }
}
