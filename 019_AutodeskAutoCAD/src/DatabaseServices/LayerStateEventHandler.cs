namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the general layer state event signature, taking a sender and LayerStateEventArgs.
    /// </summary>
    public delegate void LayerStateEventHandler(object sender, LayerStateEventArgs e);
}
