namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the object closed event signature, taking a sender and ObjectClosedEventArgs.
    /// </summary>
    public delegate void ObjectClosedEventHandler(object sender, ObjectClosedEventArgs e);
}
