namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the layout renamed event signature, taking a sender and LayoutRenamedEventArgs.
    /// </summary>
    public delegate void LayoutRenamedEventHandler(object sender, LayoutRenamedEventArgs e);
}
