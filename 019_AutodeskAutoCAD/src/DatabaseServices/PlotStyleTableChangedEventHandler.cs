namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the plot style table changed event signature, taking a sender and
    /// PlotStyleTableChangedEventArgs.
    /// </summary>
    public delegate void PlotStyleTableChangedEventHandler(object sender, PlotStyleTableChangedEventArgs e);
}
