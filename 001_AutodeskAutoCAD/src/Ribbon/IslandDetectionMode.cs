namespace Autodesk.AutoCAD.Ribbon
{
    /// <summary>
    /// The island detection of hatches as the ribbon offers it: the three styles of
    /// HPISLANDDETECTION (their values) and no island detection (HPISLANDDETECTIONMODE 0).
    /// </summary>
    internal enum IslandDetectionMode : short
    {
        NormalIsland = 0,
        OuterIsland = 1,
        IgnoreIsland = 2,
        NoIsland = 3,
    }
}
