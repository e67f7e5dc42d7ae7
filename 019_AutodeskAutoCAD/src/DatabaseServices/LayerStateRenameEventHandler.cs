namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the layer state rename event signature, taking a sender and
    /// LayerStateRenameEventArgs.
    /// </summary>
    public delegate void LayerStateRenameEventHandler(object sender, LayerStateRenameEventArgs e);
}
