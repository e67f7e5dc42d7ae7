namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the proxy resurrection completed event signature, taking a sender and
    /// ProxyResurrectionCompletedEventArgs.
    /// </summary>
    public delegate void ProxyResurrectionCompletedEventHandler(object sender, ProxyResurrectionCompletedEventArgs e);
}
