namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the layout copied event signature, taking a sender and LayoutCopiedEventArgs.
    /// </summary>
    public delegate void LayoutCopiedEventHandler(object sender, LayoutCopiedEventArgs e);
}
