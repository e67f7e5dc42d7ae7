namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares the system variable changed event signature, taking a sender and
    /// SystemVariableChangedEventArgs.
    /// </summary>
    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);
}
