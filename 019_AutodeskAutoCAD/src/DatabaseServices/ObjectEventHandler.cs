namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the general object event signature, taking a sender and ObjectEventArgs.
    /// </summary>
    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
}
