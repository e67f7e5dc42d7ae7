/*
 * Picks which helix quantity is constrained, with the three codes 0, 1 and 2 set explicitly.
 */
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.AutoCAD.DatabaseServices
{
    [Wrapper("AcDbHelix::ConstrainType")]
    public enum ConstrainType
    {
        TurnHeight = 0,
        Turns = 1,
        Height = 2,
    }
}
