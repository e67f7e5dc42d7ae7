namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>
    /// Unlike the sender-and-args handlers, this delegate takes only the changed
    /// PointCloudColorMap.
    /// </summary>
    public delegate void PointCloudColorSchemeChangedEventHandler(PointCloudColorMap colorMap);
}
