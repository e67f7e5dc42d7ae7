namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the object erased event signature, taking a sender and ObjectErasedEventArgs.
    /// </summary>
    public delegate void ObjectErasedEventHandler(object sender, ObjectErasedEventArgs e);
}
