namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the system variable changing event signature, taking a sender and
    /// SystemVariableChangingEventArgs.
    /// </summary>
    public delegate void SystemVariableChangingEventHandler(object sender, SystemVariableChangingEventArgs e);
}
