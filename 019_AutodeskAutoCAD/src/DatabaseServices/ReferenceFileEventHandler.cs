namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares a reference-file event signature whose arguments are DatabaseIOEventArgs.
    /// </summary>
    public delegate void ReferenceFileEventHandler(object sender, DatabaseIOEventArgs e);
}
