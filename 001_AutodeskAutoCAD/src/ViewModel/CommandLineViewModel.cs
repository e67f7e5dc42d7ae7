namespace Autodesk.AutoCAD.ViewModel.CommandLine
{
    /// <summary>The command line's data that the UI binds to (DataSource.CommandLine).</summary>
    public interface ICommandLine
    {
    }

    /// <summary>The command line's view model, one for the application.</summary>
    public class CommandLineViewModel : ICommandLine
    {
        private static readonly CommandLineViewModel mInstance = new CommandLineViewModel();

        public static CommandLineViewModel Instance
        {
            get { return mInstance; }
        }
    }
}
