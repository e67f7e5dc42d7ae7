/*
 * These Flags bits combine, for example Osnapped | Polar = 3; zero has no name.
 */
using System;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Flags]
    public enum MoveGripPointsFlags
    {
        Osnapped = 1,
        Polar = 2,
        ObjectTrack = 4,
        ZDir = 8,
        Keyboard = 0x10,
    }
}
