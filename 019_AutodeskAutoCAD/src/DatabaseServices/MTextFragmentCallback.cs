namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Declares a per-fragment callback that receives a fragment and a caller-supplied object and
    /// returns a status.
    /// </summary>
    public delegate MTextFragmentCallbackStatus MTextFragmentCallback(MTextFragment fragment, object userData);
}
