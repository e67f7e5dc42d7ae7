namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the general layout event signature, taking a sender and LayoutEventArgs.
    /// </summary>
    public delegate void LayoutEventHandler(object sender, LayoutEventArgs e);
}
