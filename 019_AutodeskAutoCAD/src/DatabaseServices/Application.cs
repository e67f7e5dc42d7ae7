namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Whether the host is in its ordinary state (Exterior) or inside its own processing
    /// (Interior), where object events are not taken.
    /// </summary>
    internal enum UIState
    {
        Exterior,
        Interior,
    }

    /// <summary>The host's state as the database layer sees it.</summary>
    internal static class Application
    {
        internal static UIState UIState => NativeMethods.HostUIState();
    }
}
