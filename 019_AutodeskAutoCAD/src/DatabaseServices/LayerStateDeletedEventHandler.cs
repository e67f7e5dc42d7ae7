namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the event signature for layer state deletion, taking a sender and
    /// LayerStateDeletedEventArgs.
    /// </summary>
    public delegate void LayerStateDeletedEventHandler(object sender, LayerStateDeletedEventArgs e);
}
