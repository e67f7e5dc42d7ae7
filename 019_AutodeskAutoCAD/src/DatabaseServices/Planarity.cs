/*
 * Classifies geometry as non-planar (0), planar (1) or linear (2).
 */
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDb::Planarity")]
    public enum Planarity
    {
        NonPlanar = 0,
        Planar = 1,
        Linear = 2,
    }
}
